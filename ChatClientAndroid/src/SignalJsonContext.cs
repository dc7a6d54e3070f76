using System.Text.Json.Serialization;

namespace ChatClientAndroid;

[JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, PropertyNameCaseInsensitive = true)]
[JsonSerializable(typeof(SignalStore))]
[JsonSerializable(typeof(SignalCipherEnvelope))]
[JsonSerializable(typeof(SenderArchiveEnvelope))]
[JsonSerializable(typeof(Dictionary<int, string>))]
[JsonSerializable(typeof(Dictionary<string, string>))]
internal sealed partial class SignalJsonContext : JsonSerializerContext { }
