/*
 * Wraps one HttpClient for the chat server's REST calls. Every public method builds its request
 * URL from the server URL, with trailing slashes trimmed, plus the path, and passes the request
 * through SendAsync. The body is then read either as bytes or as JSON, using the
 * AndroidJsonContext type info for T. SendAsync adds the bearer header whenever Token is set, so
 * Token has to be assigned after login before later calls carry it.
 */
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization.Metadata;

namespace ChatClientAndroid;

/// <summary>
/// JSON over HTTP to the chat server through AndroidJsonContext, with the bearer token once signed in.
/// A failed call throws InvalidOperationException carrying the server's error text.
/// </summary>
internal sealed class ApiClient
{
    private readonly HttpClient _http = new();

    public string? Token { get; set; }

    public async Task<T> GetAsync<T>(string serverUrl, string path) =>
        await ReadAsync<T>(await SendAsync(new HttpRequestMessage(HttpMethod.Get, serverUrl.TrimEnd('/') + path)));

    public async Task<byte[]> GetBytesAsync(string serverUrl, string path) =>
        await (await SendAsync(new HttpRequestMessage(HttpMethod.Get, serverUrl.TrimEnd('/') + path))).Content.ReadAsByteArrayAsync();

    public async Task<T> PostAsync<T>(string serverUrl, string path, object body) =>
        await ReadAsync<T>(await SendAsync(new HttpRequestMessage(HttpMethod.Post, serverUrl.TrimEnd('/') + path) { Content = Json(body) }));

    public async Task<T> PostAsync<T>(string serverUrl, string path, HttpContent content) =>
        await ReadAsync<T>(await SendAsync(new HttpRequestMessage(HttpMethod.Post, serverUrl.TrimEnd('/') + path) { Content = content }));

    /// <summary>
    /// The response body is discarded; only a failed status surfaces, as the exception thrown by
    /// SendAsync.
    /// </summary>
    public async Task PutAsync(string serverUrl, string path, object body) =>
        await SendAsync(new HttpRequestMessage(HttpMethod.Put, serverUrl.TrimEnd('/') + path) { Content = Json(body) });

    private async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request)
    {
        if (Token is not null)
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", Token);
        var response = await _http.SendAsync(request);
        if (response.IsSuccessStatusCode)
            return response;
        var error = await response.Content.ReadAsStringAsync();
        // An empty or whitespace error body falls back to the status code and reason, e.g. "404
        // Not Found".
        throw new InvalidOperationException(string.IsNullOrWhiteSpace(error) ? $"{(int)response.StatusCode} {response.ReasonPhrase}" : error);
    }

    /// <summary>
    /// The type info is looked up by the runtime type of body, not the declared object type, so
    /// AndroidJsonContext must register that concrete type.
    /// </summary>
    private static StringContent Json(object body) =>
        new(JsonSerializer.Serialize(body, AndroidJsonContext.Default.GetTypeInfo(body.GetType())!), Encoding.UTF8, "application/json");

    /// <summary>
    /// A body that deserializes to null, such as the JSON literal null, becomes an
    /// InvalidOperationException rather than a null result.
    /// </summary>
    private static async Task<T> ReadAsync<T>(HttpResponseMessage response) =>
        JsonSerializer.Deserialize(await response.Content.ReadAsStringAsync(), (JsonTypeInfo<T>)AndroidJsonContext.Default.GetTypeInfo(typeof(T))!)
        ?? throw new InvalidOperationException("The server sent an empty answer.");
}
