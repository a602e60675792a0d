using System;

namespace RENNOTIA.Foundation {
    /// <summary>
    /// Loads the files of an ILoadable and calls back once they are all in; unloads them again,
    /// at once or queued for the loader's next Update.
    /// </summary>
    public interface ILoader {
        void Load(ILoadable loadable, Action doneLoadingAssetsCallBack);
        void Unload(ILoadable loadable);
        void QueueUnload(ILoadable loadable);
    }
}
