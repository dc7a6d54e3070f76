/*
 * Two conversation kinds; an uninitialized value defaults to Direct, the zero value.
 */
namespace LanroVex.LocalCache;

public enum ConversationType
{
    Direct,
    Group
}
