/// <summary>
/// Where an on-demand asset stands: holding nothing and ready to load (new, or unloaded), then
/// Downloading while the request runs, then Loaded, Error or Cancelled. UNDEFINED and Idle name the
/// same state: the on-demand paychart starts its page list when it is Idle (ReadyToStart) and each
/// page, new or unloaded since it was shown, when it is UNDEFINED.
/// </summary>
public enum OnDemandState
{
    UNDEFINED,
    Idle = UNDEFINED,
    Downloading,
    Loaded,
    Error,
    Cancelled
}
