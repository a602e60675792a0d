namespace RENNOTIA.Foundation {
    /// <summary>
    /// The states an AssetMap moves through. None, Canceled and Unloaded may start loading;
    /// Loading and Loaded may unload; Canceling waits for the loader to finish.
    /// </summary>
    public enum LoadingState {
        None,
        Loading,
        Loaded,
        Canceling,
        Canceled,
        Unloaded
    }
}
