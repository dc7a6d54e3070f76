#pragma warning disable CS1591
namespace ChatClientAndroid
{
    internal sealed partial class AndroidJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] MessageItemCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
        {
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "MessageId",
                ParameterType = typeof(int),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = default,
                IsNullable = false
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "SenderId",
                ParameterType = typeof(int?),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = default,
                IsNullable = true
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "RecipientId",
                ParameterType = typeof(int?),
                Position = 2,
                HasDefaultValue = false,
                DefaultValue = default,
                IsNullable = true
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "SenderName",
                ParameterType = typeof(string),
                Position = 3,
                HasDefaultValue = false,
                DefaultValue = default,
                IsNullable = true
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "MessageContent",
                ParameterType = typeof(string),
                Position = 4,
                HasDefaultValue = false,
                DefaultValue = default,
                IsNullable = false
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "IsEncrypted",
                ParameterType = typeof(bool),
                Position = 5,
                HasDefaultValue = false,
                DefaultValue = default,
                IsNullable = false
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "EncryptionProtocol",
                ParameterType = typeof(string),
                Position = 6,
                HasDefaultValue = false,
                DefaultValue = default,
                IsNullable = true
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "SenderDeviceId",
                ParameterType = typeof(long),
                Position = 7,
                HasDefaultValue = false,
                DefaultValue = default,
                IsNullable = false
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "SentAt",
                ParameterType = typeof(global::System.DateTime?),
                Position = 8,
                HasDefaultValue = false,
                DefaultValue = default,
                IsNullable = true
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "Attachments",
                ParameterType = typeof(global::System.Collections.Generic.List<global::ChatClientAndroid.MessageAttachmentItem>),
                Position = 9,
                HasDefaultValue = false,
                DefaultValue = default,
                IsNullable = true
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "IsRead",
                ParameterType = typeof(bool?),
                Position = 10,
                HasDefaultValue = false,
                DefaultValue = default,
                IsNullable = true
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "ReadAt",
                ParameterType = typeof(global::System.DateTime?),
                Position = 11,
                HasDefaultValue = false,
                DefaultValue = default,
                IsNullable = true
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "ContentAvailable",
                ParameterType = typeof(bool),
                Position = 12,
                HasDefaultValue = true,
                DefaultValue = true,
                IsNullable = false
            }
        };
        
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::ChatClientAndroid.OutgoingGroupInvitationItem> OutgoingGroupInvitationItem
        {
            get => _OutgoingGroupInvitationItem ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::ChatClientAndroid.OutgoingGroupInvitationItem>)Options.GetTypeInfo(typeof(global::ChatClientAndroid.OutgoingGroupInvitationItem));
        }
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::ChatClientAndroid.OutgoingGroupInvitationItem> Create_OutgoingGroupInvitationItem(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::ChatClientAndroid.OutgoingGroupInvitationItem>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::ChatClientAndroid.OutgoingGroupInvitationItem> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::ChatClientAndroid.OutgoingGroupInvitationItem> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::ChatClientAndroid.OutgoingGroupInvitationItem>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::ChatClientAndroid.OutgoingGroupInvitationItem((int)args[0], (int)args[1], (string)args[2], (int)args[3], (string)args[4], (string)args[5], (global::System.DateTime)args[6], (string)args[7]),
                    PropertyMetadataInitializer = _ => OutgoingGroupInvitationItemPropInit(options),
                    ConstructorParameterMetadataInitializer = OutgoingGroupInvitationItemCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::ChatClientAndroid.OutgoingGroupInvitationItem).GetConstructor(global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Default, null, new global::System.Type[]{typeof(int), typeof(int), typeof(string), typeof(int), typeof(string), typeof(string), typeof(global::System.DateTime), typeof(string)}, null),
                    SerializeHandler = OutgoingGroupInvitationItemSerializeHandler
                };
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::ChatClientAndroid.OutgoingGroupInvitationItem>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] OutgoingGroupInvitationItemPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[8];
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ChatClientAndroid.OutgoingGroupInvitationItem),
                Converter = null,
                Getter = static obj => ((global::ChatClientAndroid.OutgoingGroupInvitationItem)obj).InvitationId,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "InvitationId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::ChatClientAndroid.OutgoingGroupInvitationItem).GetProperty("InvitationId", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Default, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info0);
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ChatClientAndroid.OutgoingGroupInvitationItem),
                Converter = null,
                Getter = static obj => ((global::ChatClientAndroid.OutgoingGroupInvitationItem)obj).GroupId,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "GroupId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::ChatClientAndroid.OutgoingGroupInvitationItem).GetProperty("GroupId", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Default, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info1);
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ChatClientAndroid.OutgoingGroupInvitationItem),
                Converter = null,
                Getter = static obj => ((global::ChatClientAndroid.OutgoingGroupInvitationItem)obj).GroupName,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "GroupName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::ChatClientAndroid.OutgoingGroupInvitationItem).GetProperty("GroupName", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Default, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info2);
            properties[2].IsGetNullable = false;
            properties[2].IsSetNullable = false;
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ChatClientAndroid.OutgoingGroupInvitationItem),
                Converter = null,
                Getter = static obj => ((global::ChatClientAndroid.OutgoingGroupInvitationItem)obj).InviteeUserId,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "InviteeUserId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::ChatClientAndroid.OutgoingGroupInvitationItem).GetProperty("InviteeUserId", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Default, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info3);
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ChatClientAndroid.OutgoingGroupInvitationItem),
                Converter = null,
                Getter = static obj => ((global::ChatClientAndroid.OutgoingGroupInvitationItem)obj).InviteeName,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "InviteeName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::ChatClientAndroid.OutgoingGroupInvitationItem).GetProperty("InviteeName", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Default, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info4);
            properties[4].IsGetNullable = false;
            properties[4].IsSetNullable = false;
            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ChatClientAndroid.OutgoingGroupInvitationItem),
                Converter = null,
                Getter = static obj => ((global::ChatClientAndroid.OutgoingGroupInvitationItem)obj).InviteeEmail,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "InviteeEmail",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::ChatClientAndroid.OutgoingGroupInvitationItem).GetProperty("InviteeEmail", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Default, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info5);
            properties[5].IsGetNullable = false;
            properties[5].IsSetNullable = false;
            var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.DateTime>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ChatClientAndroid.OutgoingGroupInvitationItem),
                Converter = null,
                Getter = static obj => ((global::ChatClientAndroid.OutgoingGroupInvitationItem)obj).InvitedAt,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "InvitedAt",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::ChatClientAndroid.OutgoingGroupInvitationItem).GetProperty("InvitedAt", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Default, null, typeof(global::System.DateTime), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.DateTime>(options, info6);
            var info7 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ChatClientAndroid.OutgoingGroupInvitationItem),
                Converter = null,
                Getter = static obj => ((global::ChatClientAndroid.OutgoingGroupInvitationItem)obj).Message,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Message",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::ChatClientAndroid.OutgoingGroupInvitationItem).GetProperty("Message", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Default, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[7] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info7);
            properties[7].IsGetNullable = false;
            properties[7].IsSetNullable = false;
            return properties;
        }
        private void OutgoingGroupInvitationItemSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::ChatClientAndroid.OutgoingGroupInvitationItem? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartObject();
            writer.WriteNumber(PropName_invitationId, value.InvitationId);
            writer.WriteNumber(PropName_groupId, value.GroupId);
            writer.WriteString(PropName_groupName, value.GroupName);
            writer.WriteNumber(PropName_inviteeUserId, value.InviteeUserId);
            writer.WriteString(PropName_inviteeName, value.InviteeName);
            writer.WriteString(PropName_inviteeEmail, value.InviteeEmail);
            writer.WriteString(PropName_invitedAt, value.InvitedAt);
            writer.WriteString(PropName_message, value.Message);
            writer.WriteEndObject();
        }
        private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] OutgoingGroupInvitationItemCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
        {
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "InvitationId",
                ParameterType = typeof(int),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = default,
                IsNullable = false
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "GroupId",
                ParameterType = typeof(int),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = default,
                IsNullable = false
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "GroupName",
                ParameterType = typeof(string),
                Position = 2,
                HasDefaultValue = false,
                DefaultValue = default,
                IsNullable = false
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "InviteeUserId",
                ParameterType = typeof(int),
                Position = 3,
                HasDefaultValue = false,
                DefaultValue = default,
                IsNullable = false
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "InviteeName",
                ParameterType = typeof(string),
                Position = 4,
                HasDefaultValue = false,
                DefaultValue = default,
                IsNullable = false
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "InviteeEmail",
                ParameterType = typeof(string),
                Position = 5,
                HasDefaultValue = false,
                DefaultValue = default,
                IsNullable = false
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "InvitedAt",
                ParameterType = typeof(global::System.DateTime),
                Position = 6,
                HasDefaultValue = false,
                DefaultValue = default,
                IsNullable = false
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "Message",
                ParameterType = typeof(string),
                Position = 7,
                HasDefaultValue = false,
                DefaultValue = default,
                IsNullable = false
            }
        };
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::ChatClientAndroid.OutgoingGroupRequestItem> OutgoingGroupRequestItem
        {
            get => _OutgoingGroupRequestItem ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::ChatClientAndroid.OutgoingGroupRequestItem>)Options.GetTypeInfo(typeof(global::ChatClientAndroid.OutgoingGroupRequestItem));
        }
    }
}
#pragma warning restore CS1591
