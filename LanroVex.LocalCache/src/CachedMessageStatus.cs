/*
 * Three status values for a cached message; an unset field defaults to Sending, the zero value.
 */
namespace LanroVex.LocalCache;

public enum CachedMessageStatus
{
    Sending,
    Sent,
    Failed
}
