using UnityEngine;
using System.Collections.Generic;

namespace RENNOTIA.Foundation
{
    // Should contain: 
    // 1) A stack of asset maps that we will need to be loading... ex: 
    //	mainMenuAssets
    //  mainChallengeAssets
    //  + rest of games...

    //The idea here is to maintain local context state so the human doesn't have to, AND to help the combinatorial explosion we would end up with otherwise. 
    //Ex: Scenes : FreeSpin0, FreeSpin1, PlayerScene_FreeSpin0, PlayerScene_FreeSpin1, CastScene_FreeSpin0, CastScene_FreeSpin1.... etc...
    //Asset maps (Obviously you could crunch these together, but I don't think it is practical):  FreeSpin (0 or 1), PlayerScene, CastScene

    //If you just have a scene's art/resources being loaded when the scene is loaded (i.e. the asset map approach), you reduce the number of scenario required to represent/load the game....
    //Ex: Scenes (Where you can't just have the necessary things be loaded in in a given "scene", without making 2^(n-1) scenes/scenarios): FreeSpin(0 or 1), PlayerScene, CastScene (which ultimately means loading both all of FreeSpin's resources & all of CastScene's resources i.e. many versions/levels of the game wasted space/loading time/non-memory conscious, etc...)  

    // 2) Methods to start loading these asset maps, all at once? or a current one, etc...
    public class AssetMapManager 
    {

        protected PhantomArrayList<AssetMap> assetMaps;
        protected System.Action allAssetMapsLoadedCallBack;
        protected int viewWidth;
        protected int viewHeight;
        private bool needToSetViewValues;

        public AssetMapManager(System.Action allAssetMapsLoadedCallBack, int viewWidth, int viewHeight) : this(allAssetMapsLoadedCallBack)
        {
            this.viewWidth = viewWidth;
            this.viewHeight = viewHeight;
            this.needToSetViewValues = true;
        }

        public AssetMapManager(System.Action allAssetMapsLoadedCallBack)
        {

            this.allAssetMapsLoadedCallBack = allAssetMapsLoadedCallBack;
            this.assetMaps = new PhantomArrayList<AssetMap>();
            this.needToSetViewValues = false;
        }

        /// <summary>
        /// Overwrites any done callback already on the map, so the map reports only to this
        /// manager.
        /// </summary>
        public void Add(AssetMap assetMap)
        {
            assetMap.doneLoadingAssetMapCallBack = CheckIfAllAssetMapsLoaded;

            if (needToSetViewValues)
            {
                assetMap.SetViewDimensions(viewWidth, viewHeight);
            }

            assetMaps.Add(assetMap);
        }

        /// <summary>
        /// Runs after each map finishes and fires the callback only when every map in the list is
        /// Loaded at that moment. A map that was never loaded, or was removed, can keep it from
        /// firing.
        /// </summary>
        private void CheckIfAllAssetMapsLoaded()
        {
            int loadedCounter = 0;
            foreach (AssetMap assetMap in assetMaps)
            {
                if (assetMap.loadingState == LoadingState.Loaded)
                {
                    loadedCounter++;
                }
            }

            if (loadedCounter == assetMaps.Count)
            {
                allAssetMapsLoadedCallBack();
            }
        }

        public void Remove(AssetMap assetMap)
        {
            assetMaps.Remove(assetMap);
        }

        

        public void LoadAssetMaps()
        {
            foreach (AssetMap assetMap in assetMaps)
            {
                assetMap.Load();
            }
        }

        public void UnloadAssetMaps()
        {
            foreach (AssetMap assetMap in assetMaps)
            {
                assetMap.Unload();
            }
        }

        public int Size(){
            return assetMaps.Count;
        }
    }
}
