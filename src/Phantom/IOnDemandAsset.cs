/// <summary>
/// A file fetched when first asked for: loaded from the local cache when it is there, else
/// downloaded, cached and loaded. Update drives the download.
/// </summary>
public interface IOnDemandAsset
{
    void Load();
    void Update();
    void Unload();
    void ClearCache();
    bool ReadyToStart();
    OnDemandState GetCurrentState();
    float Progress();
}
