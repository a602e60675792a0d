namespace RENNOTIA.Foundation {
    /// <summary>
    /// Something a loader can fill: the configs naming its files and the holder the loaded
    /// resources go into.
    /// </summary>
    public interface ILoadable {
        PhantomArrayList<AssetConfig> assetConfigs { get; }
        ResourceHolder resourceHolder { get; }
    }
}
