namespace RENNOTIA.Foundation {
    /// <summary>
    /// The kind of file an AssetData names; Atlas picks the loader for it from this.
    /// Anything that is not a texture, a sound or a text is loaded as a wrapped asset.
    /// </summary>
    public enum AssetType {
        Texture,
        TextureNonAlpha,
        Audio,
        Text,
        Wrapped
    }
}
