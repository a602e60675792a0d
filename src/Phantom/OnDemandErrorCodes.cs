/// <summary>
/// The failures an on-demand asset reports through its error event.
/// </summary>
public enum OnDemandErrorCodes
{
    WebError,
    LocalFileReadError,
    LocalFileWriteError,
    LoadIntoTextureError
}
