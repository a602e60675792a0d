using UnityEngine;
using System.Collections.Generic;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Modules;

namespace RENNOTIA.Foundation
{
    /// <summary>
    /// Holds the asset configs and loaded resources for one screen. It moves through the
    /// LoadingState values: None/Canceled/Unloaded may load, while Loading/Loaded may unload.
    /// </summary>
    [System.Serializable]
    public class AssetMap : ILoadable, ITimeAccessor
    {
        public ResourceHolder resourceHolder { get; protected set; }
        public PhantomArrayList<AssetConfig> assetConfigs { get; protected set; }
        private ILoader loader { get; set; } // only AssetMap and AssetMapManager should be able to use the Loader

        public LoadingState loadingState { get; protected set; }
        public System.Action doneLoadingAssetMapCallBack { get; set; }
        public int viewWidth { get; private set; } // The screen width of the view, used to place asset the correct position.
        public int viewHeight { get; private set; } // The screen height of the view, used to place asset the correct position.
        /// <summary>
        /// Once set, Load skips InitAssetConfigs, so a reload after Unload reuses the same configs
        /// instead of adding duplicates.
        /// </summary>
        public bool assetConfigsInitialized { get; set; } // Used to initialize the asset config once, so asset configs are not redefined even if asset is unloaded and loaded

        // for getting assets, there should be helper methods instead of these: 
        protected CoordLoader assetMapCoordLoader;

        protected Dictionary<string, IModule> modules_InAssetMap;
        private Dictionary<string, AssetPool> assetPoolDictionary;
        protected Dictionary<string, string> aeCompSpecialInstructions;
        protected Dictionary<int, string> pDict_ReelSetData; // This dictionary keeps track of the data for each reel set.
        protected Dictionary<string, SymbolLoader> symbolLoaders;
        protected Dictionary<string, IPlayableSequence> playableSequences_InAssetMap;
        AECompLoader pAeLoader;

        public CoordLoader Coords
        {
            get
            {
                return assetMapCoordLoader;
            }
        }

        public AssetMap(ILoader loader) : this(loader, 0, 0)
        {
        }

        public AssetMap(ILoader loader, int viewWidth, int viewHeight)
        {
            this.loader = loader;
            this.resourceHolder = new ResourceHolder();
            this.assetConfigs = new PhantomArrayList<AssetConfig>();
            this.loadingState = LoadingState.None;
            this.viewWidth = viewWidth;
            this.viewHeight = viewHeight;
            this.assetConfigsInitialized = false;
            this.assetPoolDictionary = new Dictionary<string, AssetPool>();
            this.aeCompSpecialInstructions = new Dictionary<string, string>();
            this.pDict_ReelSetData = new Dictionary<int, string>();
            this.modules_InAssetMap = new Dictionary<string, IModule>();
            this.playableSequences_InAssetMap = new Dictionary<string, IPlayableSequence>();
            this.symbolLoaders = new Dictionary<string, SymbolLoader>();

            this.pAeLoader = new AECompLoader( this );
        }

        /// <summary>
        /// Does nothing unless the state is None, Canceled or Unloaded, so a second Load while
        /// loading or loaded is ignored.
        /// </summary>
        public void Load()
        {
            if (AbleToStartLoading())
            {
                this.InitAssetConfigsIfNeeded();
                this.StartLoading();
            }
        }

        private void InitAssetConfigsIfNeeded()
        {
            if (assetConfigsInitialized == false)
            {
                this.InitAssetConfigs();
                this.assetConfigsInitialized = true;
            }
        }

        /// <summary>
        /// Overridable Method.
        /// This method fills in the Asset Configs with the object to load.
        /// </summary>
        protected virtual void InitAssetConfigs()
        {

        }

        /// <summary>
        /// Passed to the loader and run once the queued loads finish. If Unload ran meanwhile, the
        /// state is Canceling and the assets are neither initialized nor reported.
        /// </summary>
        private void DoneLoadingAssetsCallBack()
        {
            if (loadingState == LoadingState.Canceling)
            {
                loadingState = LoadingState.Canceled;
            }
            else
            {
                // InitializeAssets runs before the state becomes Loaded and before the manager is
                // told, so the manager's all-loaded check sees fully set-up assets.
                InitializeAssets();
                loadingState = LoadingState.Loaded;
                
                if(doneLoadingAssetMapCallBack != null)
                {
                    doneLoadingAssetMapCallBack();
                }
            }
        }

        /// <summary>
        /// Overridable Method.
        /// 
        /// This method populates asset map with asset objects, such as setting up sounds, templates, configurations, etc.
        /// This method is called after Asset Configs have been loaded.
        /// </summary>
        protected virtual void InitializeAssets()
        {
            
        }

        /// <summary>
        /// Samples are stopped first because they play clips held by the resource holder. Release
        /// is then immediate, not queued, and the holder is cleared last.
        /// </summary>
        public virtual void Unload()
        {
            if (AbleToUnload())
            {
                PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "Unloading: " + this);
                StopAndNullAllSamples();
                this.HandleCanceling();
                loader.Unload(this);
                resourceHolder.Clear();
            }
        }

        /// <summary>
        /// A finalizer does not run on Unity's main thread, so unloading is only queued here and
        /// done later by the loader's Update, which takes a lock.
        /// </summary>
        ~AssetMap()
        {
            if (AbleToUnload())
            {
                this.StopAndNullAllSamples();
                this.HandleCanceling();
                loader.QueueUnload(this);
            }
        }

        private bool AbleToStartLoading()
        {
            return (loadingState == LoadingState.None || loadingState == LoadingState.Canceled || loadingState == LoadingState.Unloaded);
        }

        protected bool AbleToUnload()
        {
            return (loadingState == LoadingState.Loading || loadingState == LoadingState.Loaded);
        }

        /// <summary>
        /// A map unloaded before it finished loading is marked Canceling, and its configs are
        /// flagged so the pending coroutines stop early. A fully loaded map goes straight to
        /// Unloaded.
        /// </summary>
        private void HandleCanceling()
        {
            if (loadingState != LoadingState.Loaded)
            {
                CancelLoading();
            }
            else
            {
                loadingState = LoadingState.Unloaded;
            }
        }

        private void CancelLoading()
        {
            loadingState = LoadingState.Canceling;
            
            foreach (AssetConfig assetConfig in this.assetConfigs)
            {
                assetConfig.isCanceled = true;
            }
        }

        /// <summary>
        /// Cancel flags left over from an earlier canceled load are cleared before queuing,
        /// otherwise the new load would stop at once.
        /// </summary>
        private void StartLoading()
        {
            PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "Loading " + this);
            this.loadingState = LoadingState.Loading;
            this.ResetAssetConfigs();
            loader.Load(this, DoneLoadingAssetsCallBack);
        }

        private void ResetAssetConfigs()
        {
            foreach (AssetConfig config in assetConfigs)
            {
                config.isCanceled = false;
            }
        }

        /// <summary>
        /// Used by AssetMapManager to set applicable view properties for the AssetMap.
        /// </summary>
        /// <param name="viewWidth">View width.</param>
        /// <param name="viewHeight">View height.</param>
        public void SetViewDimensions(int viewWidth, int viewHeight)
        {
            this.viewWidth = viewWidth;
            this.viewHeight = viewHeight;
        }

        #region Helper Methods to Get Assets 
        //helper methods for the scriptable object...
        // finding art, returning a phantom texture...hydra art

        public Texture2D GetTexture2D(string uniqueIdentifier)
        {
            return resourceHolder.textureHolder[uniqueIdentifier];
        }

        /// <summary>
        /// All texture getters use the dictionary indexer, so an unknown identifier throws
        /// KeyNotFoundException rather than returning null.
        /// </summary>
        public PhantomTexture GetPhantomTexture(string uniqueIdentifier, float drawWidth, float drawHeight)
        {
            Texture2D texture2D = GetTexture2D(uniqueIdentifier);
            return new PhantomTexture(texture2D, drawWidth, drawHeight);
        }

        public PhantomTexture GetPhantomTexture(string uniqueIdentifier, float drawWidth, float drawHeight, PhantomRect uvRect)
        {
            Texture2D texture2D = GetTexture2D(uniqueIdentifier);
            return new PhantomTexture(texture2D, drawWidth, drawHeight, uvRect);
        }

        public AudioClip GetAudioClip(string uniqueIdentifier)
        {
            return resourceHolder.audioClipHolder[uniqueIdentifier];
        }

        public TextAsset GetTextAsset(string uniqueIdentifier)
        {
            return resourceHolder.textAssetHolder[uniqueIdentifier];
        }

        public string GetTextAssetData(string uniqueIdentifier)
        {
            return GetTextAsset(uniqueIdentifier).text;
        }

        public CoordLoader GetCoordLoader(string uniqueIdentifier)
        {
            TextAsset coordTextAsset = GetTextAsset(uniqueIdentifier);
            CoordLoader coords = new CoordLoader();
            //textureScale is not used in the coord loader currently..Will need to be updated when the hard-coding is fixed
            coords.Load(coordTextAsset.text, 0f, 0f);
            return coords;
        }

        public MathLoader GetMathLoader(string uniqueIdentifier, bool bUseOptimizedLoader = false, bool bCompareResults = false )
        {
            TextAsset coordTextAsset = GetTextAsset(uniqueIdentifier);
            MathLoader pMath = new MathLoader(coordTextAsset.text, bUseOptimizedLoader, bCompareResults );
            return pMath;
        }

		private List<PhantomSample> _samples_SamplesCreated = new List<PhantomSample>();

        /// <summary>
        /// Every sample handed out is tracked so that Unload can stop and release it. The list
        /// grows with each call until StopAndNullAllSamples clears it.
        /// </summary>
        public virtual PhantomSample GetPhantomSample(string string_SoundName, bool bUseNewSoundFunctionality = true)
        {
            //##########################################################################
            //Creates the sound from the Asset Map's resource holder
            PhantomSample sample = new PhantomSample(resourceHolder.audioClipHolder[string_SoundName], string_SoundName );
            //##########################################################################
            //Sets sound to behave accordingly
            sample.bUseNewSoundFunctionality = bUseNewSoundFunctionality;

            //##########################################################################
            _samples_SamplesCreated.Add(sample);
            return sample;
        }

        /// <summary>
        /// The forms some maps call by name: a preserved sample persists across scene loads, and a
        /// looping one loops when started as an asset.
        /// </summary>
        public PhantomSample GetPhantomSample(string string_SoundName, bool preserved, bool looping = false)
        {
            return GetPhantomSample(string_SoundName, looping, preserved, true);
        }

        public PhantomSample GetPhantomSample(string string_SoundName, bool looping, bool preserved = false, bool bUseNewSoundFunctionality = true)
        {
            PhantomSample sample = GetPhantomSample(string_SoundName, bUseNewSoundFunctionality);
            if (preserved)
                sample.Persist();
            sample.SetLoops(looping);
            return sample;
        }

        public void StopAndNullAllSamples()
        {
            int iIndex = 0;

            if (this._samples_SamplesCreated != null)
            {
                for (iIndex = 0; iIndex < this._samples_SamplesCreated.Count; iIndex++)
                {
                    ((PhantomSample)this._samples_SamplesCreated[iIndex]).Stop();
                    ((PhantomSample)this._samples_SamplesCreated[iIndex]).Unload();

                    this._samples_SamplesCreated[iIndex] = null;
                }
                this._samples_SamplesCreated.Clear();
            }


        }

        //shouldn't this only be used when there is no other size info..changed art sometimes comes back with different sizes

        public PhantomTexture GetPhantomTextureFromJSON( string textureExtractName, int viewWidth, int viewHeight )
        {
            PhantomJSONData jsonData = resourceHolder.jsonData;
            return new PhantomTexture(jsonData, textureExtractName, viewWidth, viewHeight);
        }

        public PhantomTexture GetPhantomTextureFromJSON(string textureExtractName)
        {
            return GetPhantomTextureFromJSON(textureExtractName, viewWidth, viewHeight);
        }

        public PhantomTileMap GetPhantomTileMap(string[] frameNames, int viewWidth, int viewHeight)
        {
            PhantomJSONData jsonData = resourceHolder.jsonData; 

            return new PhantomTileMap(jsonData, frameNames, viewWidth, viewHeight, 1f, 1f);
        }

        public PhantomTileMap GetPhantomTileMap(params string[] frameNames)
        {
            return GetPhantomTileMap(frameNames,viewWidth,viewHeight);
        }

        public PhantomFont GetPhantomFont(string uniqueIdentifier, float textureWidth, float textureHeight)
        {
            return new PhantomFont(resourceHolder.textureHolder[uniqueIdentifier], textureWidth, textureHeight);
        }

        public PhantomFont GetPhantomFont(string uniqueIdentifier, int gridWidth, int charHeight, int charsPerLine, float textureWidth, float textureHeight)
        {
            return new PhantomFont(resourceHolder.textureHolder[uniqueIdentifier],gridWidth,charHeight,charsPerLine, textureWidth, textureHeight);
        }

        public PhantomFont GetPhantomFont(string uniqueIdentifier, string filenamePrefix, int viewWidth, int viewHeight) 
        {
            return new PhantomFont(resourceHolder.textureHolder[uniqueIdentifier], resourceHolder.textAssetHolder[uniqueIdentifier], filenamePrefix, viewWidth, viewHeight);
        }

		public PhantomFont GetPhantomFont(string uniqueIdentifier, string filenamePrefix)
		{
			return GetPhantomFont(uniqueIdentifier, filenamePrefix, viewWidth, viewHeight);
		}
		
		public PhantomParticleSystem GetParticleSystem(string uniqueIdentifier)
        {
            return GetWrappedAsset<PhantomParticleSystem>(uniqueIdentifier);
        }

        public NewPhantomParticleSystem GetNewParticleSystem(string uniqueIdentifier)
        {
            return GetWrappedAsset<NewPhantomParticleSystem>(uniqueIdentifier);
        }

        public AnimatingAEComposition GetAeComposition( string uniqueIdentifier )
        {
            return GetWrappedAsset<AnimatingAEComposition>( uniqueIdentifier );
        }

        /// <summary>
        /// Use this method to get wrapped assets, which wrap ScriptableObjects so they are serializable when AssetBundles are being used. 
        /// NOTE: Make sure you init() this wrapped asset before you use it.
        /// </summary>
        /// <param name="uniqueIdentifier">Unique Identifier.</param>
        /// <typeparam name="T">The class of the wrappedAsset.</typeparam>
        public T GetWrappedAsset<T>(string uniqueIdentifier) where T : class
        {
            object wrappedAsset = resourceHolder.wrappedAssetHolder[uniqueIdentifier];
            return (T)wrappedAsset;
        }

        #endregion

        #region Helper Methods to Get Slot Data

        // Method to get a reelset's data given a specific id. 
        public string GetReelSetData(int iSetID)
        {
            // Just to be safe we'll check for containment first.
            if (pDict_ReelSetData.ContainsKey(iSetID))
            {
                return pDict_ReelSetData[iSetID];
            }
            else
            {
                Debug.LogWarning("The reel set ID: " + iSetID + " does not exist in the data collection.");
                return string.Empty;
            }
        }

        //to grab the symbol loader for a specific set ID (example: "nostate")
        public SymbolLoader GetSymbolLoader(string setID)
        {
            if(symbolLoaders.ContainsKey(setID))
            {
                return symbolLoaders[setID];
            }
            else
            {
                Debug.LogWarning("Symbol loader for set ID: "+setID+" does not exist in collection.");
                return null;
            }
        }

        #endregion

        #region Methods for "New Art/Sound" ... Not Yet Used

        //helper method to return textures to use in the new asset pool approach
        public IAsset GetIAsset(string uniqueIdentifier)
        {
            return FindIAsset(uniqueIdentifier, string.Empty);
        }

        //helper method to load assets - used in arrays with asset pools
        public List<IAsset> GetIAssetCollection(string baseIdentifier, int startVal, int endValInclusive)
        {
            List<IAsset> assets = new List<IAsset>();
            for (int i = startVal; i <= endValInclusive; ++i)
            {
                assets.Add(FindIAsset(baseIdentifier + i.ToString(), string.Empty));
            }
            return assets;

        }

        //why do we need to make an array??....change this to take variable "frames" rather than an array. It would be easier
        //to read when calling from the game controller
        public AnimatingTileMap GetSymbolAnimTileMapFromString(string uniqueIdentifier)
        {
            return GetAnimatingTileMapForSymbol(new string[] { uniqueIdentifier });
        }

        //why do we need to make an array??....and also one of each, singular...when we can just pass in array with ne element
        public AnimatingTileMap GetSymbolAnimTileMapFromStringArray(string[] frames)
        {
            return GetAnimatingTileMapForSymbol(frames);
        }


        /// <summary>
        /// returns array of animating tileMaps....framesPerSymbol , could be a single string for symbol holding the elements in it?????
        /// </summary>
        /// <returns>The animating tile map.</returns>
        /// <param name="framesPerSymbol">Frames per symbol.</param>
        /// <param name="symbolCount">Symbol count.</param>
        public AnimatingTileMap[] GetSymbolAnimatingTileMaps(string[][] framesPerSymbol, int symbolCount)
        {
            AnimatingTileMap[] animTileMaps = new AnimatingTileMap[symbolCount];

            for (int i = 0; i < animTileMaps.Length; ++i)
            {
                animTileMaps[i] = GetAnimatingTileMapForSymbol(framesPerSymbol[i]);
            }
            return animTileMaps;
        }



        /// <summary>
        /// Pools are cached by name, so repeated calls for the same asset share one pool.
        /// </summary>
        public AssetPool GetAssetPoolForAsset(string assetName)
        {
            //return existing pool if it exists
            if (assetPoolDictionary.ContainsKey(assetName))
            {
                return assetPoolDictionary[assetName];
                
            }
            // FindIAsset may itself add a pool under this name for AE compositions, which is why
            // the add below is guarded.
            AssetPool pool = new AssetPool(FindIAsset(assetName));

            if (!assetPoolDictionary.ContainsKey(assetName))
            {
                assetPoolDictionary.Add(assetName, pool);    
            }
            return pool;
        }


        #region AnimatingTileMap Creation Handling

        private AnimatingTileMap GetAnimatingTileMapForSymbol(string[] frames)
        {
            //we should use a map to store these so we aren't keep making these from the PhantomJSONData ...!!!!!!!!!
           // what happens if we only want 1/2 of these....? what if we want just the 2nd one??... 
            return new AnimatingTileMap(GetPhantomTileMap(frames), null, 0, 0, 0, 16);
        }

        #endregion

        public IAsset GetHydraText(string textureName, string uniqueIdentifier, float fDrawWithinWidth = 1f)
        {
            IAsset asset = null;
            
            if( textureName == string.Empty )
            {
                throw new System.Exception("Please supply a texture for which to grab the font.");
            }
            asset = new HydraText(GetPhantomFont(textureName, uniqueIdentifier), fDrawWithinWidth);
            
            return asset;
        }

        //helper method to return textures to expose through this asset map (only supports things we have asset configs for)
        //we should breakout these methods and just call PhantomFont(...,...,jsonData, textureextractname) with the strings
        private IAsset FindIAsset(string uniqueIdentifier, string textureName = "")
        {
            IAsset asset = null;

            //make sure to remove __ from the front of uniqueIdentifier when getting the art!
            if (resourceHolder.jsonData.dataMap.ContainsKey(GetNonNumericName(uniqueIdentifier)))
            {
                asset = GetPhantomTextureFromJSON(uniqueIdentifier);
            }
            else if (resourceHolder.wrappedAssetHolder.ContainsKey(uniqueIdentifier))
            {
                // Gets the same wrapped instance twice, so the offset and clipping switches apply
                // to the object that is returned.
                if (typeof(NewPhantomParticleSystem).IsAssignableFrom(resourceHolder.wrappedAssetHolder[uniqueIdentifier].GetType()))
                {
                    NewPhantomParticleSystem p = (NewPhantomParticleSystem)GetNewParticleSystem(uniqueIdentifier);
                    p.ActivateFullOffset();
                    p.ActivateNewStyleClipping();
                    asset = ((NewPhantomParticleSystem)GetNewParticleSystem(uniqueIdentifier));

                }
                else if( typeof( AnimatingAEComposition ).IsAssignableFrom( resourceHolder.wrappedAssetHolder[ uniqueIdentifier ].GetType( ) ) )
                {
                    //make a pool...
                    if (!assetPoolDictionary.ContainsKey(uniqueIdentifier))
                    {
                      
                        // IS THERE SPECIAL INSTRUCTIONS FOR THIS ASSET?
                        if (aeCompSpecialInstructions.ContainsKey(uniqueIdentifier))
                        {
                            assetPoolDictionary.Add
                            (
                                uniqueIdentifier,
                                pAeLoader.GetAEComp( GetAeComposition( uniqueIdentifier ), GetTextAssetData(aeCompSpecialInstructions[uniqueIdentifier])  )
                            );
                        }
                        else
                        {
                            assetPoolDictionary.Add
                            (
                                uniqueIdentifier,
                                new AssetPool(GetAeComposition(uniqueIdentifier),3)
                            );
                        }
                    }
                    //give him that asset instance
                    AnimatingAEComposition ani = (AnimatingAEComposition)assetPoolDictionary[uniqueIdentifier].GetAvailableAsset();
                    // Each instance taken from the pool is re-initialized before it is handed out.
                    ani.InitReplacements( );
                    asset = ani;
                }
            }
            else if (resourceHolder.audioClipHolder.ContainsKey(uniqueIdentifier))
            {
                asset = GetPhantomSample(uniqueIdentifier);
            }
            else
            {
                throw new System.Exception("Asset named: "+ uniqueIdentifier + " does not exist in asset map.");
            }

            return asset;

        }
        //helper methods used to get an asset for an AssetPool that is 
        private string GetNonNumericName(string sFullName)
        {
            string goodName;
            int i = sFullName.Length - 1;
            while (i >= 0 && 
                (sFullName[i] == '0' || sFullName[i] == '1' || sFullName[i] == '2' || sFullName[i] == '3' || sFullName[i] == '4' || sFullName[i] == '5' || sFullName[i] == '6' || sFullName[i] == '7' || sFullName[i] == '8' || sFullName[i] == '9')) {  
                i--;
            }
            goodName = sFullName.Substring(0, i+1);
            return goodName;
        }

        public List<string> GetAllAECompNames()
        {
            List<string> retVal = new List<string>();
            
            foreach (string strUniqueIdentifier in this.resourceHolder.wrappedAssetHolder.Keys)
            {
                if( typeof( AnimatingAEComposition ).IsAssignableFrom( this.resourceHolder.wrappedAssetHolder[ strUniqueIdentifier ].GetType() ) )
                {
                    retVal.Add(strUniqueIdentifier);
                }
            }

            return retVal;
        }

        public List<string> GetAllSoundNames()
        {
            List<string> retVal = new List<string>();
            foreach (string strUniqueIdentifier in this.resourceHolder.audioClipHolder.Keys)
            {
                retVal.Add(strUniqueIdentifier);
            }
            return retVal;
        }

        public List<string> GetAllParticleNames()
        {
            List<string> retVal = new List<string>();
            foreach (string strUniqueIdentifier in this.resourceHolder.wrappedAssetHolder.Keys)
            {
                if (typeof(NewPhantomParticleSystem).IsAssignableFrom(this.resourceHolder.wrappedAssetHolder[strUniqueIdentifier].GetType()))
                {
                    retVal.Add(strUniqueIdentifier);
                }
            }

            return retVal;
        }

        #endregion

        #region ITimeAccessor

        public float GetTime()
        {
            return HydraTime.Time;
        }

        #endregion

        public IModule GetModule(string sModuleName)
        {
            if (this.modules_InAssetMap.ContainsKey(sModuleName))
            {
                return this.modules_InAssetMap[sModuleName];
            }
            else
            {
                Debug.LogWarning("Module: "+ sModuleName + " does not exist in asset map.");
                // Returns a NullModule rather than null, so callers can call it without a null
                // check.
                return new NullModule();
            }
            
        }


        public IPlayableSequence GetPlayableSequence(string sSequenceName)
        {
            if (this.playableSequences_InAssetMap.ContainsKey(sSequenceName))
            {
                return this.playableSequences_InAssetMap[sSequenceName];
            }
            else
            {
                Debug.LogWarning( "Playable Sequence: " + sSequenceName + " does not exist in asset map.");
                // Returns a NullSequence rather than null, so callers can call it without a null
                // check.
                return new NullSequence();
            }
        }
    }
}
