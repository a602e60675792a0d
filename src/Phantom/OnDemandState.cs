/// <summary>
/// Where an on-demand asset stands: UNDEFINED before it is set up, Idle when ready to load,
/// Downloading while the request runs, then Loaded, Error or Cancelled.
/// </summary>
public enum OnDemandState
{
    UNDEFINED,
    Idle,
    Downloading,
    Loaded,
    Error,
    Cancelled
}
