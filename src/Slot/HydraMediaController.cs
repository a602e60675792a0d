using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
    /// <summary>
    /// Hydra media controller.
    /// </summary>
    public class HydraMediaController
    {
        #region VARIALBES

        /// <summary>
        /// A reference to the hydra base asset map.
        /// </summary>
        protected HydraBaseAssetMap pAssetMap_HydraBase;

        #endregion

        #region METHODS

        /// <summary>
        /// Hydra media controller.
        /// </summary>
        public HydraMediaController()
        {

        }

        /// <summary>
        /// Attaches the controller specific asset map.
        /// </summary>
        /// <param name="pAssetMap">P asset map.</param>
        public virtual void AttachControllerSpecificAssetMap(AssetMap pAssetMap)
        {
        }

        /// <summary>
        /// This function should called via PhantomSlotGame.InitAssets() during the function call. 
        /// </summary>
        /// <param name="pAssetMap">P asset map.</param>
        public virtual void AttachHydraBaseAssetMap(HydraBaseAssetMap pAssetMap)
        {
            // The map is only stored here; subclasses read it through pAssetMap_HydraBase, which
            // stays null until this is called.
            pAssetMap_HydraBase = pAssetMap;
        }

        /// <summary>
        /// this function should be called by the PhantomSlotGame during it's Initialize() function call. 
        /// </summary>
        public virtual void InitializeMediaController()
        {

        }

        /// <summary>
        /// This function should be called every frame so that all sprites can be drawn. 
        /// </summary>
        public virtual void UpdateAllSprites()
        {

        }
        #endregion
    }
}
