/*
 * Encrypts and decrypts attachment bytes with AES-GCM under a 32-byte key that the caller holds.
 * EncryptWithKey draws a fresh random nonce on each call and returns it with the tag, and
 * DecryptWithKey needs both back unchanged with the same key.
 */
using System.Security.Cryptography;

namespace ChatClientAndroid;

/// <summary>AES-256-GCM with a 12-byte nonce and a 16-byte tag, both carried as base64.</summary>
internal static class AttachmentCrypto
{
    public static byte[] NewKey() => RandomNumberGenerator.GetBytes(32);

    public static (byte[] Cipher, string Nonce, string Tag) EncryptWithKey(byte[] plain, byte[] key)
    {
        var nonce = RandomNumberGenerator.GetBytes(12);
        var tag = new byte[16];
        var cipher = new byte[plain.Length];
        using var aes = new AesGcm(key, tag.Length);
        aes.Encrypt(nonce, plain, cipher, tag);
        return (cipher, Convert.ToBase64String(nonce), Convert.ToBase64String(tag));
    }

    public static byte[] DecryptWithKey(byte[] cipher, byte[] key, string nonce, string tag)
    {
        var tagBytes = Convert.FromBase64String(tag);
        var plain = new byte[cipher.Length];
        using var aes = new AesGcm(key, tagBytes.Length);
        // Decrypt throws a CryptographicException when the tag doesn't match the key, nonce and
        // ciphertext.
        aes.Decrypt(Convert.FromBase64String(nonce), cipher, tagBytes, plain);
        return plain;
    }
}
