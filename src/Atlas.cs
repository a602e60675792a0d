using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

namespace RENNOTIA.Foundation
{
	public class Atlas : ILoader 
	{
		public List<PhantomAssetBundle> currentLoaded = new List<PhantomAssetBundle>();
        //Maybe change the key for the dictionary... use uniqueIdentifier or something....and the object holds paths, etc..
        //phantomlog all of these...for debugging purposes
		private Dictionary<AssetData,UnityEngine.Object> atlasObjectHolder;
		private PhantomArrayList<PhantomArrayList<AssetConfig>> assetConfigsLoaded;
		private PhantomArrayList<PhantomArrayList<AssetConfig>> assetConfigsToUnload;
		private object assetConfigsToUnloadLock = new object();
		public MemoryManager memoryManager{ get; private set; }
		
	    /* Constructor */
		public Atlas(MonoBehaviour coroutineParent)
	    {
			InitCoroutineQueue.Init(coroutineParent);
            this.atlasObjectHolder = new Dictionary<AssetData,UnityEngine.Object>();
            this.memoryManager = new MemoryManager();
            this.assetConfigsLoaded = new PhantomArrayList<PhantomArrayList<AssetConfig>>();
            this.assetConfigsToUnload = new PhantomArrayList<PhantomArrayList<AssetConfig>>();
	    }

		/// <summary>
		/// Load the specified loadable and doneLoadingAssetsCallBack.
		/// </summary>
		/// <param name="loadable">Loadable.</param>
		/// <param name="doneLoadingAssetsCallBack">Done loading assets call back.</param>
		public void Load(ILoadable loadable, Action doneLoadingAssetsCallBack)
		{
			foreach(AssetConfig assetConfig in loadable.assetConfigs)
			{
				assetConfigsLoaded.Add(loadable.assetConfigs);
				InitCoroutineQueue.Add(LoadAssetConfig(assetConfig,loadable.resourceHolder),assetConfig.GetFilesToLoad().Size());
			}
			InitCoroutineQueue.Add(DoneLoadingAssetMap(doneLoadingAssetsCallBack));
		}

		private IEnumerator DoneLoadingAssetMap(Action doneLoadingAssetsCallBack)
		{
			doneLoadingAssetsCallBack();
            InitCoroutineQueue.EndInitCoroutine();
            yield break; // to keep the compiler happy with "not all code path return a value"
		}

        /// <summary>
        /// Loads the asset config. 
        /// Calls the necessary methods to load an asset depending on it's AssetType. (i.e. LoadAsset<\T>, LoadWrappedAsset)
        /// NOTE: It this method is moved, make sure you move or changes references to AssetBundle! It is being used for LoadExtracts and AnimatingAEComposition.
        /// </summary>
        /// <returns>To keep the compiler happy.</returns>
        /// <param name="assetConfig">Asset config.</param>
        /// <param name="resourceHolder">Resource holder.</param>
        private IEnumerator LoadAssetConfig(AssetConfig assetConfig,ResourceHolder resourceHolder)
        {
            PhantomAssetBundle assetBundle = null;

            // If this AssetConfig has LoadingType as bundle, load the bundle. It will be used in the LoadAsset methods
            if (assetConfig.loadingType == LoadingType.LoadFromBundle && !assetConfig.isCanceled)
            {
                assetBundle = new PhantomAssetBundle();
                currentLoaded.Add(assetBundle);
                
                // This method will set the bundle's URL source.
                assetBundle.Init(assetConfig.bundleName);

                // yield until the bundle is loaded.
                while (!assetBundle.ReadyForLoad())
                {
                    yield return null;
                }

                // The loaded bundle will be used later to unloaded assets.
                assetConfig.assetBundleLoadedFrom = assetBundle;
            }

			foreach(AssetData assetData in assetConfig.GetFilesToLoad())
			{
                
				if(assetConfig.isCanceled)
				{
					break;
				}

				bool hadToLoadAsset = LoadAssetData(assetData, resourceHolder, assetBundle);

				if(hadToLoadAsset)
				{
					InitCoroutineQueue.Increment();
					yield return null;
				}
			}

            if (assetBundle != null)
            {
                currentLoaded.Remove(assetBundle);
                assetBundle.Unload();
            }

			InitCoroutineQueue.EndInitCoroutine();
		}
		
		private bool LoadAssetData(AssetData assetData, ResourceHolder resourceHolder, PhantomAssetBundle assetBundle)
		{
			bool hadToLoadAsset;

			if(assetData.assetType == AssetType.Texture || assetData.assetType == AssetType.TextureNonAlpha)
			{
				hadToLoadAsset = LoadAsset<Texture2D>(assetData,resourceHolder.textureHolder, assetBundle);

				if(assetData is JsonAssetData)
				{
					JsonAssetData jsonAssetData = (assetData as JsonAssetData);
					hadToLoadAsset = LoadAsset<TextAsset>(jsonAssetData.jsonTextFile,resourceHolder.textAssetHolder, assetBundle);

					resourceHolder.jsonData.Load(resourceHolder.textAssetHolder[assetData.uniqueIdentifier].text, resourceHolder.textureHolder[assetData.uniqueIdentifier]);
				}
			}
			else if(assetData.assetType == AssetType.Audio)
			{
				hadToLoadAsset = LoadAsset<AudioClip>(assetData,resourceHolder.audioClipHolder, assetBundle);
			}
			else if(assetData.assetType == AssetType.Text)
			{
				hadToLoadAsset = LoadAsset<TextAsset>(assetData,resourceHolder.textAssetHolder, assetBundle);
			}
			else
			{
                hadToLoadAsset = LoadWrappedAsset(assetData as WrappedAssetData, resourceHolder.wrappedAssetHolder, assetBundle, resourceHolder.jsonData);
			}
			
			return hadToLoadAsset;
		}

        private bool LoadWrappedAsset(WrappedAssetData wrappedAssetData, Dictionary<string, object> resourceHolder, PhantomAssetBundle assetBundle, PhantomJSONData jsonData)
        {
            bool hadToLoadAsset = false;
            if (wrappedAssetData.typeOfWrappedAsset == typeof(PhantomParticleSystem))
            {
                PhantomParticleSystem particleSystem = new PhantomParticleSystem();
                particleSystem.LoadFromEFXFile(assetBundle, wrappedAssetData.filePath);
                resourceHolder.Add(wrappedAssetData.uniqueIdentifier, particleSystem);
                hadToLoadAsset = true;
            }
            else if (wrappedAssetData.typeOfWrappedAsset == typeof(NewPhantomParticleSystem))
            {
                NewPhantomParticleSystem newPhantomParticleSystem = new NewPhantomParticleSystem();
                newPhantomParticleSystem.LoadFromEFXFile(assetBundle, wrappedAssetData.filePath);
                resourceHolder.Add(wrappedAssetData.uniqueIdentifier, newPhantomParticleSystem);
                hadToLoadAsset = true;
            }
            else if (wrappedAssetData.typeOfWrappedAsset == typeof(AnimatingAEComposition))
            {
                AnimatingAEComposition animatingAEComp = new AnimatingAEComposition();
                    // animatingAnimations json files paths don't update correctly when using AssetBundles, save the top path in the wrapped asset data instead.
                animatingAEComp.LoadFromFile(assetBundle, wrappedAssetData.filePath, string.Empty, jsonData, wrappedAssetData.viewWidth, wrappedAssetData.viewHeight);
                resourceHolder.Add(wrappedAssetData.uniqueIdentifier, animatingAEComp);
                hadToLoadAsset = true;
            }

            return hadToLoadAsset;
        }

		private bool LoadAsset<T>(AssetData assetData, Dictionary<string, T> resourceHolder, PhantomAssetBundle assetBundle)
            where T : UnityEngine.Object 
		{
			bool hadToLoadAsset;
			if(atlasObjectHolder.ContainsKey(assetData))
			{
				resourceHolder.Add(assetData.uniqueIdentifier, atlasObjectHolder[assetData] as T);
				
				PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "Atlas referencing: " + atlasObjectHolder[assetData].name + ", Type: " + assetData.assetType);
				
				hadToLoadAsset = false;
			}
			else
			{
                T resourceHolderLoadedAsset;

                if (assetBundle != null)
                {
                    resourceHolderLoadedAsset = assetBundle.Load<T>(assetData.filePath);
                }
                else
                {
                    resourceHolderLoadedAsset = Resources.Load<T>(assetData.filePath);
                }

                if (resourceHolderLoadedAsset == null)
                {
                    Debug.Log("Unable to load: " + assetData.filePath);
                }

				atlasObjectHolder.Add(assetData,resourceHolderLoadedAsset);
				resourceHolder.Add(assetData.uniqueIdentifier,resourceHolderLoadedAsset);
				
				hadToLoadAsset = true;
			}

			memoryManager.IncrementReferenceCount(atlasObjectHolder[assetData]);
			assetData.isLoaded = true;

			return hadToLoadAsset;
		}
		
		// "Unloading" means to queue the unloading of all the AssetDataList files in AssetConfig AssetDataLists.  
		// We will queue these because we need to load in hopefully unload previously asset configs before loading new asset configs based on the ref counts.
		public void QueueUnload(ILoadable loadable)
		{
			lock(assetConfigsToUnloadLock)
			{
				assetConfigsToUnload.Add(loadable.assetConfigs);
				PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "Atlas: Adding to queue to unload " + loadable.ToString());

			}
		}

		public void Update()
		{
			// process and remove any items if need from the queued to unload
			lock(assetConfigsToUnloadLock)
			{
				foreach(PhantomArrayList<AssetConfig> assetConfigList in assetConfigsToUnload)
				{
					PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "Atlas: Removing queued assetConfigList");
					UnloadListOfAssetConfigs(assetConfigList);
				}
				
				assetConfigsToUnload.Clear();
			}
		}

		// clear up any objects in the dictionary that has a ref count of 0...
		public void Unload(ILoadable loadable)
        {
            UnloadListOfAssetConfigs(loadable.assetConfigs);

            if (loadable.resourceHolder.textAssetHolder != null)
            {
                foreach (TextAsset textAsset in loadable.resourceHolder.textAssetHolder.Values)
                {
                    Resources.UnloadAsset(textAsset);
                }
            }
		}
		
		private void UnloadListOfAssetConfigs(PhantomArrayList<AssetConfig> assetConfigList)
		{
			foreach(AssetConfig assetConfig in assetConfigList)
			{
				UnloadAssetConfig(assetConfig);
			}
			
			assetConfigsLoaded.Remove(assetConfigList);
		}
		
		private void UnloadAssetConfig(AssetConfig assetConfig)
		{
            foreach (AssetData assetData in assetConfig.GetFilesToLoad())
            {
                if (assetData.isLoaded == true)
                {
                    UnloadAssetData(assetData);
                } 
            }

            CleanUpAssetBundleOfAssetConfig(assetConfig);
		}

        private void CleanUpAssetBundleOfAssetConfig(AssetConfig assetConfig)
        {
            if (assetConfig.assetBundleLoadedFrom != null)
            {
                assetConfig.assetBundleLoadedFrom.Flush();
            }
        }

		private void UnloadAssetData(AssetData assetData)
		{
			UnloadAsset(atlasObjectHolder[assetData],assetData);
			
			if(assetData is JsonAssetData)
			{
				JsonAssetData jsonAssetData = (assetData as JsonAssetData);
				UnloadAsset(atlasObjectHolder[jsonAssetData.jsonTextFile], jsonAssetData.jsonTextFile);
			}
			
			assetData.isLoaded = false;
		}

		private void UnloadAsset(UnityEngine.Object objectToUnload, AssetData assetData)
		{
			bool shouldRemoveFromMap = memoryManager.DecrementReferenceCount(objectToUnload);
			if(shouldRemoveFromMap)
			{
				if(objectToUnload.GetType() == typeof(Texture2D))
				{
                    DrawUtils.GetGameRenderer().RemoveSharedMaterial((Texture2D)objectToUnload);

					#if UNITY_EDITOR
					PhantomDebug.Log(PhantomDebug.DebugLevelEnum.VERBOSE, "Unloading texture: " + objectToUnload.name + ". This texture has a reference count of 0.");
					#endif
				}
				
				Resources.UnloadAsset(objectToUnload);
				atlasObjectHolder.Remove(assetData);
			}
		}


        /// <summary>
        /// Clean up the asset bundle when this monoBehaviour is destroyed. 
        /// IMPORTANT: This was added to address an logical memory leak when app is quit while scene(s) are loading!
        /// </summary>
        public void OnDestroy()
        {
            if (currentLoaded.Count > 0)
            {
                Debug.Log("Cleaning up asset bundles that are still loaded [Count:" + currentLoaded.Count + "]");

                foreach (PhantomAssetBundle bundle in currentLoaded)
                {
                    bundle.Unload();
                }

                currentLoaded.Clear();
            }
        }

	}
}
