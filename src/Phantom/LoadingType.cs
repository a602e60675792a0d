namespace RENNOTIA.Foundation {
    /// <summary>
    /// Where an AssetConfig loads its files from: None until a config stamps it, then from the
    /// Resources folder (LoadFromFile) or from a named asset bundle (LoadFromBundle).
    /// </summary>
    public enum LoadingType {
        None,
        LoadFromFile,
        LoadFromBundle
    }
}
