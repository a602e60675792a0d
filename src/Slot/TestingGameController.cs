/*
 * Runs a slot game in a test harness. Awake fixes the display setup, turns the cheat flag on and
 * subscribes four slot-event handlers, which OnDestroy removes again. Each Update refreshes text
 * and particles and starts rendering. It then either runs the game's update, input and draw,
 * optionally inside subRegionRect, or shows a looping loading bar until assets finish.
 * Insert-money requests are answered with a fixed credit broadcast, and special data round-trips
 * through PlayerPrefs.
 */
using UnityEngine;
using System;

namespace RENNOTIA.Foundation.Slot
{
    public class TestingGameController : GameController
    {
        private float loadingTimer = 0.0f;

        protected bool bIsUsingGameSubRegion = false;
        protected PhantomRect subRegionRect = new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f); 
        protected int totalSessionSpins = 0;

        public override void Awake()
        {
            base.Awake();
            DrawUtils.SetAspectRatio(1.7777778f);
            DrawUtils.SetStretchMode(StretchMode.NONE);
            PhantomGame.CONFIG_IsCheatingEnabled = true;
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SHOW_INSERT_MONEY, HandleShowInsertMoney, VetoShowInsertMoney);
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SAVE_SPECIAL_DATA, HandleSaveSpecialData);
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FINISHED_LOADING, HandleFinishedLoading);
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, OnReadyForNewSpin);
        }

        public override void Start()
        {
            // Stamped before base.Start, so the loading bar in Update measures from this point.
            loadingTimer = PhantomUtil.PhantomGetTimeMS();
            base.Start();

        }

        public override void Update()
        {
            PhantomText.UpdateAllObjects();
            NewPhantomParticleSystem.UpdateAllObjects();
            DrawUtils.StartRender();
            // Captured before any sub-region switch, so the full draw region can be restored after
            // the game draws.
            PhantomRect originalRenderRegion = DrawUtils.GetDrawRegionRect();

            if (myGame.doneLoadingAssets)
            {
                if (bIsUsingGameSubRegion)
                {
                    DrawUtils.SetDrawRegion(subRegionRect);
                }
                myGame.UpdateGame();
                myGame.HandleInput();
                myGame.Draw();
                if (bIsUsingGameSubRegion)
                {
                    DrawUtils.SetDrawRegion(originalRenderRegion);
                }
            }
            else
            {
                // The bar's width cycles once per second: 2350 ms after Start it spans 0.35 of the
                // width.
                gameRenderer.DrawQuad(new PhantomColor(1, 1, 1, 1), new PhantomRect(0, 0, ((PhantomUtil.PhantomGetTimeMS() - loadingTimer) % 1000.0f) / 1000.0f, 1.0f));
            }
        }

        public override void OnDestroy()
        {
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SHOW_INSERT_MONEY, HandleShowInsertMoney, VetoShowInsertMoney);
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SAVE_SPECIAL_DATA, HandleSaveSpecialData);
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FINISHED_LOADING, HandleFinishedLoading);
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, OnReadyForNewSpin);
            base.OnDestroy();
        }

        public void HandleShowInsertMoney(SlotEvent e)
        {
            SlotEventDispatcher.Broadcast(new SlotEventInsertMoney(100000000, 0, true));
        }

        /// <summary>
        /// Answers the request itself with the same broadcast as HandleShowInsertMoney, then denies
        /// the original event.
        /// </summary>
        public VetoVote VetoShowInsertMoney(SlotEvent e)
        {
            SlotEventDispatcher.Broadcast(new SlotEventInsertMoney(100000000, 0, true));
            return VetoVote.DENY;
        }

        public void HandleSaveSpecialData(SlotEvent e)
        {
            SlotEventSaveSpecialData cast = (SlotEventSaveSpecialData)e;
            // A null array writes nothing, leaving any earlier save under the scene-named key.
            if (cast.byteArray != null)
            {
                PlayerPrefs.SetString(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name + "TestSave", System.Convert.ToBase64String(cast.byteArray));
            }
        }

        public void HandleFinishedLoading(SlotEvent e)
        {
            // Reads back the string that HandleSaveSpecialData stored under the same scene-based
            // key and broadcasts its decoded bytes.
            SlotEventDispatcher.Broadcast(new SlotEventLoadSpecialData(System.Convert.FromBase64String(PlayerPrefs.GetString(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name + "TestSave"))));
        }

        /// <summary>
        /// Unity calls this on quit, and it broadcasts a cashout event.
        /// </summary>
        public void OnApplicationQuit()
        {
            SlotEventDispatcher.Broadcast(new SlotEventDoCashout());
        }

        public virtual void OnReadyForNewSpin(SlotEvent se)
        {
            SubmitSpinData();
        }

        /// <summary>
        /// Here this only counts the session's spins.
        /// </summary>
        protected void SubmitSpinData()
        {
            totalSessionSpins++;

        }

        /// <summary>
        /// Empty hook for subclasses.
        /// </summary>
        public virtual void AdjustOdds()
        {

        }

    }
}
