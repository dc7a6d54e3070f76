/*
 * Supplies a data key as a byte array for a given user id and device id pair.
 */
namespace LanroVex.LocalCache;

public interface ICacheKeyProvider
{
    byte[] GetOrCreateDataKey(string userId, string deviceId);
}
