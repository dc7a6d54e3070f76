#pragma warning disable
namespace ChatClientAndroid
{
    using global::System;
    using global::System.Buffers;
    using global::System.Collections.Generic;
    using global::System.Reflection;
    using global::System.Runtime.CompilerServices;
    using global::System.Text.Encodings.Web;
    using global::System.Text.Json;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Converters;
    using global::System.Text.Json.Serialization.Metadata;
    using global::ChatClientAndroid;

    internal sealed partial class AndroidJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext
    {

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::ChatClientAndroid.RefreshSessionRequest> Create_RefreshSessionRequest(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::ChatClientAndroid.RefreshSessionRequest>(options, out JsonTypeInfo<global::ChatClientAndroid.RefreshSessionRequest> jsonTypeInfo))
            {
                JsonObjectInfoValues<global::ChatClientAndroid.RefreshSessionRequest> objectInfo = new()
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::ChatClientAndroid.RefreshSessionRequest((string)args[0]),
                    PropertyMetadataInitializer = _ => RefreshSessionRequestPropInit(options),
                    ConstructorParameterMetadataInitializer = RefreshSessionRequestCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(ChatClientAndroid.RefreshSessionRequest).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, [typeof(string)], modifiers: null),
                    SerializeHandler = RefreshSessionRequestSerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static JsonPropertyInfo[] RefreshSessionRequestPropInit(JsonSerializerOptions options)
        {
            JsonPropertyInfo[] properties = new JsonPropertyInfo[1];

            var info0 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ChatClientAndroid.RefreshSessionRequest),
                Converter = null,
                Getter = static obj => ((global::ChatClientAndroid.RefreshSessionRequest)obj).RefreshToken,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "RefreshToken",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(ChatClientAndroid.RefreshSessionRequest).GetProperty("RefreshToken", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            return properties;
        }


        private void RefreshSessionRequestSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::ChatClientAndroid.RefreshSessionRequest? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteString(PropName_refreshToken, value.RefreshToken);
            writer.WriteEndObject();
        }

        private static JsonParameterInfoValues[] RefreshSessionRequestCtorParamInit() => new JsonParameterInfoValues[]
        {
            new()
            {
                Name = "RefreshToken",
                ParameterType = typeof(string),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            }
        };

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::ChatClientAndroid.RefreshSessionResponse> Create_RefreshSessionResponse(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::ChatClientAndroid.RefreshSessionResponse>(options, out JsonTypeInfo<global::ChatClientAndroid.RefreshSessionResponse> jsonTypeInfo))
            {
                JsonObjectInfoValues<global::ChatClientAndroid.RefreshSessionResponse> objectInfo = new()
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::ChatClientAndroid.RefreshSessionResponse((string)args[0], (string)args[1]),
                    PropertyMetadataInitializer = _ => RefreshSessionResponsePropInit(options),
                    ConstructorParameterMetadataInitializer = RefreshSessionResponseCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(ChatClientAndroid.RefreshSessionResponse).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, [typeof(string), typeof(string)], modifiers: null),
                    SerializeHandler = RefreshSessionResponseSerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static JsonPropertyInfo[] RefreshSessionResponsePropInit(JsonSerializerOptions options)
        {
            JsonPropertyInfo[] properties = new JsonPropertyInfo[2];

            var info0 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ChatClientAndroid.RefreshSessionResponse),
                Converter = null,
                Getter = static obj => ((global::ChatClientAndroid.RefreshSessionResponse)obj).AccessToken,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "AccessToken",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(ChatClientAndroid.RefreshSessionResponse).GetProperty("AccessToken", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            var info1 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ChatClientAndroid.RefreshSessionResponse),
                Converter = null,
                Getter = static obj => ((global::ChatClientAndroid.RefreshSessionResponse)obj).RefreshToken,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "RefreshToken",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(ChatClientAndroid.RefreshSessionResponse).GetProperty("RefreshToken", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            return properties;
        }


        private void RefreshSessionResponseSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::ChatClientAndroid.RefreshSessionResponse? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteString(PropName_accessToken, value.AccessToken);
            writer.WriteString(PropName_refreshToken, value.RefreshToken);
            writer.WriteEndObject();
        }

        private static JsonParameterInfoValues[] RefreshSessionResponseCtorParamInit() => new JsonParameterInfoValues[]
        {
            new()
            {
                Name = "AccessToken",
                ParameterType = typeof(string),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new()
            {
                Name = "RefreshToken",
                ParameterType = typeof(string),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            }
        };
        public JsonTypeInfo<global::ChatClientAndroid.RefreshSessionResponse> RefreshSessionResponse => _RefreshSessionResponse ??= (JsonTypeInfo<global::ChatClientAndroid.RefreshSessionResponse>)Options.GetTypeInfo(typeof(global::ChatClientAndroid.RefreshSessionResponse));

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::ChatClientAndroid.RegisterPushDeviceRequest> Create_RegisterPushDeviceRequest(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::ChatClientAndroid.RegisterPushDeviceRequest>(options, out JsonTypeInfo<global::ChatClientAndroid.RegisterPushDeviceRequest> jsonTypeInfo))
            {
                JsonObjectInfoValues<global::ChatClientAndroid.RegisterPushDeviceRequest> objectInfo = new()
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::ChatClientAndroid.RegisterPushDeviceRequest((string)args[0], (string)args[1], (string?)args[2]),
                    PropertyMetadataInitializer = _ => RegisterPushDeviceRequestPropInit(options),
                    ConstructorParameterMetadataInitializer = RegisterPushDeviceRequestCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(ChatClientAndroid.RegisterPushDeviceRequest).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, [typeof(string), typeof(string), typeof(string)], modifiers: null),
                    SerializeHandler = RegisterPushDeviceRequestSerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static JsonPropertyInfo[] RegisterPushDeviceRequestPropInit(JsonSerializerOptions options)
        {
            JsonPropertyInfo[] properties = new JsonPropertyInfo[3];

            var info0 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ChatClientAndroid.RegisterPushDeviceRequest),
                Converter = null,
                Getter = static obj => ((global::ChatClientAndroid.RegisterPushDeviceRequest)obj).Token,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Token",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(ChatClientAndroid.RegisterPushDeviceRequest).GetProperty("Token", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            var info1 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ChatClientAndroid.RegisterPushDeviceRequest),
                Converter = null,
                Getter = static obj => ((global::ChatClientAndroid.RegisterPushDeviceRequest)obj).Platform,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Platform",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(ChatClientAndroid.RegisterPushDeviceRequest).GetProperty("Platform", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            var info2 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ChatClientAndroid.RegisterPushDeviceRequest),
                Converter = null,
                Getter = static obj => ((global::ChatClientAndroid.RegisterPushDeviceRequest)obj).DeviceName,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DeviceName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(ChatClientAndroid.RegisterPushDeviceRequest).GetProperty("DeviceName", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);

            return properties;
        }


        private void RegisterPushDeviceRequestSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::ChatClientAndroid.RegisterPushDeviceRequest? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteString(PropName_token, value.Token);
            writer.WriteString(PropName_platform, value.Platform);
            writer.WriteString(PropName_deviceName, value.DeviceName);
            writer.WriteEndObject();
        }

        private static JsonParameterInfoValues[] RegisterPushDeviceRequestCtorParamInit() => new JsonParameterInfoValues[]
        {
            new()
            {
                Name = "Token",
                ParameterType = typeof(string),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new()
            {
                Name = "Platform",
                ParameterType = typeof(string),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new()
            {
                Name = "DeviceName",
                ParameterType = typeof(string),
                Position = 2,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = true,
            }
        };
        public JsonTypeInfo<global::ChatClientAndroid.RegisterPushDeviceRequest> RegisterPushDeviceRequest => _RegisterPushDeviceRequest ??= (JsonTypeInfo<global::ChatClientAndroid.RegisterPushDeviceRequest>)Options.GetTypeInfo(typeof(global::ChatClientAndroid.RegisterPushDeviceRequest));

        public JsonTypeInfo<global::ChatClientAndroid.RegisterRequest> RegisterRequest => _RegisterRequest ??= (JsonTypeInfo<global::ChatClientAndroid.RegisterRequest>)Options.GetTypeInfo(typeof(global::ChatClientAndroid.RegisterRequest));
    }
}
#pragma warning restore
