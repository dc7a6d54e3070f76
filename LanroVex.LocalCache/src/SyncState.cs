/*
 * Four synchronization states; an uninitialized value defaults to Ok, the zero value.
 */
namespace LanroVex.LocalCache;

public enum SyncState
{
    Ok,
    Syncing,
    GapDetected,
    NeedsRepair
}
