using RENNOTIA.Foundation;

namespace RENNOTIA.Foundation {
    /// <summary>
    /// AssetConfig collects the AssetData objects that should be loaded.
    /// The key thing to understand about AssetConfig is that
    /// you add AssetData objects to it and ask it for its LoadingType;
    /// every added AssetData takes over the config's LoadingType and bundle name.
    /// </summary>
    public class AssetConfig
    {
        public string bundleName { get; protected set; }
        public LoadingType loadingType { get; protected set; }        

        public PhantomAssetBundle assetBundleLoadedFrom;
        
        public bool isCanceled {get; set;}

        protected PhantomArrayList<AssetData> filesToLoad = new PhantomArrayList<AssetData>();

        public AssetConfig() {
            isCanceled = false;
            bundleName = string.Empty;
            // Without a bundle name, files load from disk.
            loadingType = LoadingType.LoadFromFile;
        }

        public AssetConfig(string bundleName)
        {
            isCanceled = false;
            this.bundleName = bundleName;
            loadingType = LoadingType.LoadFromBundle;
        }

        public virtual void AddFileToLoad(AssetData assetDataToLoad)
        {
            // Loading info is stamped first, overwriting whatever the item carried. This changes
            // its equality and hash.
            UpdateAssetDataLoadingInfo(assetDataToLoad);
            filesToLoad.Add(assetDataToLoad);
        }

        /// <summary>
        /// The form some asset maps call, always with false as the flag: the file is added as
        /// the one-argument form adds it.
        /// </summary>
        public void AddFileToLoad(AssetData assetDataToLoad, bool bFlag)
        {
            AddFileToLoad(assetDataToLoad);
        }

        protected virtual void UpdateAssetDataLoadingInfo(AssetData assetDataToLoad)
        {
            assetDataToLoad.loadingType = loadingType;
            assetDataToLoad.bundleToLoadFrom = bundleName;
            // The inner JSON text file must load the same way as its wrapper.
            if (assetDataToLoad is JsonAssetData) {
                JsonAssetData jad = assetDataToLoad as JsonAssetData;
                jad.jsonTextFile.loadingType = loadingType;
                jad.jsonTextFile.bundleToLoadFrom = bundleName;
            }
        }

        public PhantomArrayList<AssetData> GetFilesToLoad()
        {
           // This returns the live list, so changes by callers affect this config.
           return filesToLoad;
        }
       
       /// <summary>
       /// Adds the json files to asset config.
       /// </summary>
       /// <param name="sFileNamePattern">Prefix of the json file names.</param>
       /// <param name="iNumFiles">Number of files, numbered from 1.</param>
        public void AddJsonFilesToAssetConfig(string sFileNamePattern, int iNumFiles = 1)
        {
            // Files are numbered from 1. For example, "level" with 3 adds level1 to level3. Zero
            // or less adds nothing.
            for (int i = 1; i <= iNumFiles; i++) {
                AddFileToLoad(new JsonAssetData(sFileNamePattern + i.ToString()));
            }
        }

        public void AddAECompositionToAssetConfig(string[] animationFileNames, int width, int height)
        {
            foreach (string animationFileName in animationFileNames) {
                 AddFileToLoad(new WrappedAssetData(animationFileName, typeof(AnimatingAEComposition), width, height));
            }
        }

        public void AddParticlesToAssetConfig(string[] particleFileNames)
        {
            foreach(string particleFileName in particleFileNames) {
                AddFileToLoad(new WrappedAssetData(particleFileName, typeof(NewPhantomParticleSystem)));
            }
        }

        public void AddSoundsToAssetConfig(string[] soundFilenames)
        {
            foreach (string soundFilename in soundFilenames) {
                // The file path doubles as the unique identifier.
                AddFileToLoad(new AssetData(soundFilename, soundFilename, AssetType.Audio));
            }
        }
    }
}
