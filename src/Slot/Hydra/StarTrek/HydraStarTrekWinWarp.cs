/*
 * Runs the slot game's "win warp" animations, each a subclass that queues timed sprite and sound
 * actions. The static side keeps every created warp in WinWarpList and one active index, and
 * forwards start, per-frame update, render and reset calls to that warp. Factory must fill the
 * list before the asset map loads, because the asset map asks every listed warp for its sound
 * files and later hands each warp its loaded samples. A run goes InitWinWarp, then UpdateWinWarp
 * and the two render calls each frame until UpdateWinWarp returns false, then ResetWinWarp.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.StarTrek
{
    public abstract class HydraStarTrekWinWarp
    {
        /// <summary>
        /// Gates every static forwarder below. InitWinWarp sets it to true and ResetWinWarp sets it
        /// back to false.
        /// </summary>
        public static bool WinWarpActive { set; get; }
        /// <summary>
        /// Holds warps in creation order. InitWinWarp selects a warp by its position in this list,
        /// not by its WINWARP id.
        /// </summary>
        public static PhantomArrayList<HydraStarTrekWinWarp> WinWarpList = new PhantomArrayList<HydraStarTrekWinWarp>();
        /// <summary>
        /// Stays -1 until the first InitWinWarp. It is read only while WinWarpActive is true.
        /// </summary>
        static int s_ActiveWarp = -1;

        //
        // helpers
        //
        protected HydraStarTrekAssetMap assetMap_Base
        {
            get
            {
                return HydraStarTrekAssetMap.Instance;
            }
        }
        protected HydraStarTrekWinWarpAssetMap assetMap_Warps
        {
            get
            {
                return HydraStarTrekWinWarpAssetMap.Instance;
            }
        }

        public string WinWarpName = string.Empty;

                /// <summary>
                /// Each subclass constructor sets this. The base InitAssetConfigs and
                /// InitializeAssets walk its map, so a subclass that leaves it null fails there.
                /// </summary>
                protected SampleLoader sl_Samples;
                /// <summary>
                /// Has no image and serves only as a timer. Its last queued dummy action marks the
                /// end of the run, which Update polls.
                /// </summary>
                protected PhantomSprite pSprite_Dummy = new PhantomSprite();
        /// <summary>
        /// Timeline cursor in milliseconds. Base Init leaves it at the end of the intro, and
        /// subclass Init keeps queuing actions from there.
        /// </summary>
        protected float fTime;

        /// <summary>
        /// Appends one new warp for a known id. Unknown ids add nothing. Returns null, so the
        /// created warp is only reached through WinWarpList.
        /// </summary>
        public static HydraStarTrekWinWarp Factory(int warpId)
        {
            switch (warpId)
            {
                case HydraStarTrekWinWarpEnums.WINWARP_KIRK:
                    WinWarpList.Add(new WinWarpKirk());
                    break;
                case HydraStarTrekWinWarpEnums.WINWARP_SPOCK:
                    WinWarpList.Add(new WinWarpSpock());
                    break;
                case HydraStarTrekWinWarpEnums.WINWARP_SCOTTY:
                    WinWarpList.Add(new WinWarpScotty());
                    break;
                case HydraStarTrekWinWarpEnums.WINWARP_DILITHIUM:
                    WinWarpList.Add(new WinWarpDilithium());
                    break;
                case HydraStarTrekWinWarpEnums.WINWARP_ENTERPRISE:
                    WinWarpList.Add(new WinWarpEnterprise());
                    break;
                case HydraStarTrekWinWarpEnums.WINWARP_ROCK:
                    WinWarpList.Add(new WinWarpRock());
                    break;
                case HydraStarTrekWinWarpEnums.WINWARP_UPGRADE:
                    WinWarpList.Add(new WinWarpUpgrade());
                    break;
                default:
                    break;
            }
            return null;
        }

        /// <summary>
        /// Empties the registry, so a later asset load sees no warps until Factory runs again.
        /// </summary>
        public static void OnDestroy()
        {
            // Clear the list.
            WinWarpList.Clear();
        }

        /// <summary>
        /// selected is a WinWarpList position. It equals the WINWARP id only when Factory was
        /// called in id order.
        /// </summary>
        public static void InitWinWarp(int selected)
        {
            // A call while a warp is running is ignored, so the running warp is not restarted or
            // replaced.
            if (WinWarpActive == false)
            {
                // Listeners get special event 101 when a warp starts; ResetWinWarp sends 100 when
                // it ends.
                SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(101, 1));
                WinWarpActive = true;
                s_ActiveWarp = selected;
                WinWarpList[s_ActiveWarp].Init();
            }
        }
        
        public static bool UpdateWinWarp()
        {
            // Returns false when no warp is active, so a caller polling this stops. Otherwise it
            // returns true while the active warp's timeline is still running.
            return WinWarpActive ? WinWarpList[s_ActiveWarp].Update() : false;
        }

        public static void ResetWinWarp()
        {
            // Resetting twice, or with nothing active, does nothing and sends no event.
            if (WinWarpActive == true)
            {
                WinWarpList[s_ActiveWarp].Reset();
                WinWarpActive = false;
                SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(100, 1));
            }
        }

        /// <summary>
        /// Drawn before the reel symbols, so anything drawn here sits underneath them.
        /// </summary>
        public static void RenderPreSymbolLayer()
        {
            if (WinWarpActive)
            {
                WinWarpList[s_ActiveWarp].RenderPreSymbol();
            }
        }

        /// <summary>
        /// Drawn after the reel symbols, on top of them.
        /// </summary>
        public static void RenderGameOverlay()
        {
            if (WinWarpActive)
            {
                WinWarpList[s_ActiveWarp].RenderOverlay();
            }
        }
        
//
// Base implementation.
//

 
        //
        // It's important to use an asset registering order consistent with Atlas/HST enum ordering
        // IDs derived from registration orders are expected to equal asdIndex values from Atlas/HST jsons
        //
        public virtual void InitAssetConfigs(AssetConfig config)
        {
            // Queues every sample name of this warp as an audio file into the shared warp bundle
            // config.
            foreach(KeyValuePair<int, string> kvp in sl_Samples.Map)
            {
                config.AddFileToLoad(new AssetData(kvp.Value, AssetType.Audio));
            } 
        }

        public virtual void InitializeAssets()
        {
            foreach (KeyValuePair<int, string> kvp in sl_Samples.Map)
            {
                // Looks up each loaded sample by its file name and stores it under its sample id.
                // SetSample uses Dictionary.Add, so running this twice on the same warp throws on
                // the duplicate id.
                sl_Samples.SetSample(kvp.Key, assetMap_Warps.GetPhantomSample(kvp.Value, true));
            }
        }

        /// <summary>
        /// Queues the shared intro: the intro sprite fades in and animates from now, then fades out
        /// when its animation ends. The dummy action at that moment ends a warp that queues nothing
        /// more.
        /// </summary>
        protected virtual void Init()
        {
            Debug.Log("******************************************   WinWarp Triggered - " + WinWarpName);
            // Clearing both queues first drops actions left over from an earlier run, which would
            // otherwise fire again.
            assetMap_Warps.pSprite_WarpIntro.ClearActionsQueue();
            pSprite_Dummy.ClearActionsQueue();
            fTime = PhantomUtil.PhantomGetTimeMS();
            float duration = assetMap_Warps.pSprite_WarpIntro.GetAnimatingTileMap().GetAnimationDuration();
            assetMap_Warps.pSprite_WarpIntro.QueueFade(fTime, 0, 1, 0);
            assetMap_Warps.pSprite_WarpIntro.QueueStartAnimation(fTime);
            // For example, started at time T with an intro animation duration of D, the fade-out
            // and end marker land at T + D, and subclasses continue from T + D.
            fTime += duration;
            assetMap_Warps.pSprite_WarpIntro.QueueFade(fTime, 1, 0, 0);
            pSprite_Dummy.QueueDummyAction(fTime, 1);
        }

        /// <summary>
        /// Returns true until every action queued on the dummy sprite has completed.
        /// </summary>
        protected virtual bool Update()
        {
            return !pSprite_Dummy.ActionsComplete();
        }

        /// <summary>
        /// The base warp keeps no per-run state to undo.
        /// </summary>
        protected virtual void Reset()
        {
        }

        /// <summary>
        /// Updates the dummy sprite whose queue Update polls, then advances and draws the intro
        /// sprite.
        /// </summary>
        protected virtual void RenderPreSymbol()
        {
            pSprite_Dummy.Update();
            assetMap_Warps.pSprite_WarpIntro.Update();
            assetMap_Warps.pSprite_WarpIntro.Draw();
        }

        protected virtual void RenderOverlay()
        {
        }
    }
} // RENNOTIA.Foundation.Slot.Hydra.StarTrek
