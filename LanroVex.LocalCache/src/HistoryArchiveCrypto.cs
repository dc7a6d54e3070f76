/*
 * Encrypts a byte array into a stream and reads it back. Both directions derive the key the same
 * way from the passphrase and the stored salt. Each encryption draws a fresh salt and nonce, so
 * two exports of the same data give different files. Decryption buffers the whole stream, splits
 * it at fixed offsets and lets AES-GCM verify the tag. JsonOptions carries the web serializer
 * defaults: camelCase names and case-insensitive property matching.
 */
using System.Security.Cryptography;
using System.Text.Json;

namespace LanroVex.LocalCache;

/// <summary>
/// Passphrase encryption of a history archive: PBKDF2-SHA256 derives an AES-256-GCM key. The file
/// is salt (16 bytes), nonce (12), tag (16), then the ciphertext; a wrong passphrase or a changed
/// byte fails the tag check.
/// </summary>
public static class HistoryArchiveCrypto
{
    private const int SaltSize = 16;
    private const int NonceSize = 12;
    private const int TagSize = 16;
    /// <summary>
    /// Both directions must use this count; changing it would make archives written with the old
    /// value fail the tag check.
    /// </summary>
    private const int Iterations = 200_000;

    public static JsonSerializerOptions JsonOptions { get; } = new(JsonSerializerDefaults.Web);

    public static async Task EncryptToAsync(byte[] plain, Stream destination, string passphrase, CancellationToken cancellationToken = default)
    {
        var salt = RandomNumberGenerator.GetBytes(SaltSize);
        var nonce = RandomNumberGenerator.GetBytes(NonceSize);
        var tag = new byte[TagSize];
        // GCM adds no padding, so the ciphertext is as long as the input: 1,000 plain bytes give a
        // 1,044-byte file.
        var cipher = new byte[plain.Length];
        using (var aes = new AesGcm(DeriveKey(passphrase, salt), TagSize))
            aes.Encrypt(nonce, plain, cipher, tag);

        await destination.WriteAsync(salt, cancellationToken);
        await destination.WriteAsync(nonce, cancellationToken);
        await destination.WriteAsync(tag, cancellationToken);
        await destination.WriteAsync(cipher, cancellationToken);
        await destination.FlushAsync(cancellationToken);
    }

    public static async Task<byte[]> DecryptFromAsync(Stream source, string passphrase, CancellationToken cancellationToken = default)
    {
        using var buffer = new MemoryStream();
        await source.CopyToAsync(buffer, cancellationToken);
        var data = buffer.ToArray();
        // 44 bytes is the header alone; a 44-byte file holds an empty archive and decrypts to an
        // empty array.
        if (data.Length < SaltSize + NonceSize + TagSize)
            throw new InvalidDataException("This is not a history archive.");

        var salt = data.AsSpan(0, SaltSize);
        var nonce = data.AsSpan(SaltSize, NonceSize);
        var tag = data.AsSpan(SaltSize + NonceSize, TagSize);
        var cipher = data.AsSpan(SaltSize + NonceSize + TagSize);
        var plain = new byte[cipher.Length];
        using var aes = new AesGcm(DeriveKey(passphrase, salt), TagSize);
        // Throws a CryptographicException when the tag does not match, so the return below is
        // reached only for an intact archive and the right passphrase.
        aes.Decrypt(nonce, cipher, tag, plain);
        return plain;
    }

    /// <summary>
    /// 32 bytes is the AES-256 key length.
    /// </summary>
    private static byte[] DeriveKey(string passphrase, ReadOnlySpan<byte> salt) =>
        Rfc2898DeriveBytes.Pbkdf2(passphrase, salt, Iterations, HashAlgorithmName.SHA256, 32);
}
