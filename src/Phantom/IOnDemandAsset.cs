/// <summary>
/// A file fetched when first asked for: loaded from the local cache when it is there, else
/// downloaded, cached and loaded. Error listeners get the asset that failed as this.
/// </summary>
public interface IOnDemandAsset
{
}
