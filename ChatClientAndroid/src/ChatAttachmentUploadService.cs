using System.Net.Http.Headers;

namespace ChatClientAndroid;

/// <summary>Sends a message with one file as multipart/form-data to /api/messages/send-attachment.</summary>
internal sealed class ChatAttachmentUploadService
{
    private readonly ApiClient _api;
    private readonly string _serverUrl;

    public ChatAttachmentUploadService(ApiClient api, string serverUrl, int myUserId)
    {
        _api = api;
        _serverUrl = serverUrl;
    }

    /// <summary>
    /// The form carries the given fields, the sending device and the file; what is uploaded is the
    /// encrypted bytes, under the original file name and its content type.
    /// </summary>
    public Task<SendMessageResponse> SendAsync(
        IEnumerable<KeyValuePair<string, string>> fields,
        byte[] encryptedBytes,
        byte[] originalBytes,
        string fileName,
        uint deviceId)
    {
        var form = new MultipartFormDataContent();
        foreach (var (name, value) in fields)
            form.Add(new StringContent(value), name);
        form.Add(new StringContent(deviceId.ToString()), "senderDeviceId");
        var file = new ByteArrayContent(encryptedBytes);
        file.Headers.ContentType = new MediaTypeHeaderValue(ChatAttachmentMedia.GetContentType(fileName));
        form.Add(file, "file", fileName);
        return _api.PostAsync<SendMessageResponse>(_serverUrl, "/api/messages/send-attachment", form);
    }
}
