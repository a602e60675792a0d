/*
 * Runs the free-spin entry and exit transitions of a five-reel slot game on top of
 * HydraGPlusSlotGame, and hands much of the drawing, sound and paytable setup to one media
 * controller built from asset maps chosen by graphics mode. A shared control sprite carries the
 * reel scale and mid position; UpdateGame advances it and copies its values into rt_ControlSprite
 * and the controller each frame. Timed steps are queued on dummy sprites at absolute millisecond
 * times, and the Update methods poll ActionsComplete before moving m_eHydraGPlusDeluxeSubGameState
 * on. Reel set 0 serves normal spins and reel set 1 free spins, and the calibrate and transition
 * methods switch which one is active and visible. With insta spins enabled, most animations and
 * sounds are skipped while the state steps still advance.
 */
using System;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe{
    public abstract partial class HydraGPlusDeluxeHDSlotGame : HydraGPlusSlotGame
    {
        /// <summary>
        /// Static, so its value is shared by every instance; OnDestroy sets it back to true.
        /// </summary>
        public static bool CONFIG_UsingBrandedGraphics = true;


        //
        // Members
        //
        protected HydraGPlusDeluxeAssetMap assetMap_GPlusDeluxe;
        protected HydraGPlusDeluxeBrandAssetMap assetMap_GPlusDeluxeBrand;
        protected HydraGPlusDeluxeHDAssetMap assetMap_GPlusDeluxeHD;
        protected HydraGPlusDeluxeSoundAssetMap assetMap_GPlusDeluxeSounds;
        protected HydraGPlusDeluxeBrandSoundHDAssetMap assetMap_GPlusDeluxeBrandSoundsHD;

        /// <summary>
        /// Holds the int value of an EHydraGPlusDeluxeSubGameState entry; the click-to-continue and
        /// transition-out code both drive it, and both leave it at FS_CLICKTOCONTINUE_INITIAL when
        /// they finish.
        /// </summary>
        protected int m_eHydraGPlusDeluxeSubGameState;
        /// <summary>
        /// Created in CreateMediaControllers and used by most methods here, so those calls depend
        /// on it having been created first.
        /// </summary>
        protected HydraGPlusDeluxeMediaController pGPDMediaController;

        /// <summary>
        /// Fractions of screen height set from pixels in InitPreAssetVariables: 330.35 / 720 ≈
        /// 0.4588 is the y the reels move to when scaled down, and 12 / 720 ≈ 0.0167 is the tally
        /// offset before reel scaling.
        /// </summary>
        private float fTransitionScaleMinYPosition;                         
        private float fTransitionTallyOffset;                               


        /// <summary>
        /// The click-to-continue and deluxe timer sprites only hold queued dummy actions;
        /// RenderGameOverlay advances them and their ActionsComplete gates the state steps.
        /// pControlSprite_ReelScaling holds the real reel scale and mid position and is advanced in
        /// UpdateControlSprite.
        /// </summary>
        protected PhantomSprite pSprite_ClickToContinueDummy = new PhantomSprite();
        protected PhantomSprite pControlSprite_ReelScaling = new PhantomSprite();
        protected PhantomSprite pSprite_GPlusDeluxeDummyTimer = new PhantomSprite();
        //
        // Methods
        //
        public override void InitPreAssetVariables()
        {
            // iNumberOfReels, set to 5 below, sizes the per-reel loops in Init and the controller
            // built in CreateMediaControllers.
            base.InitPreAssetVariables();

            // Both pixel values are divided by a 720-pixel screen height; see the fields for the
            // results.
            SetTransitionMinScaleYPosition(330.35f, 720f);
            SetTransitionTallyYOffset(12f, 720f);

            iNumberOfReels = 5;
        }

        protected override void InitializeAssetMaps()
        {
            // This bundle name goes only to the sound asset map, which is built after the switch
            // whatever the graphics mode.
            string text = "HydraGPlusDeluxe.unity3d";
            base.InitializeAssetMaps();

            // Low and medium modes build the standard and brand maps; high mode builds the HD and
            // HD brand-sound maps. A mode not listed adds neither pair.
            switch(HydraGPlusDeluxeHDSlotGame.CONFIG_GraphicsMode)
            {
                case GraphicsMode.MODE_LOW:
                case GraphicsMode.MODE_MED:
                    this.assetMap_GPlusDeluxe = new HydraGPlusDeluxeAssetMap(this.atlas);
                    this.assetMap_GPlusDeluxeBrand = new HydraGPlusDeluxeBrandAssetMap(this.atlas);

                    this.assetMapManager.Add(this.assetMap_GPlusDeluxe);
                    this.assetMapManager.Add(this.assetMap_GPlusDeluxeBrand);
                    break;

                case GraphicsMode.MODE_HIGH:
                    this.assetMap_GPlusDeluxeHD = new HydraGPlusDeluxeHDAssetMap(this.atlas);
                    this.assetMap_GPlusDeluxeBrandSoundsHD = new HydraGPlusDeluxeBrandSoundHDAssetMap(this.atlas);

                    this.assetMapManager.Add(this.assetMap_GPlusDeluxeHD);
                    this.assetMapManager.Add(this.assetMap_GPlusDeluxeBrandSoundsHD);
                break;
            }

            this.assetMap_GPlusDeluxeSounds = new HydraGPlusDeluxeSoundAssetMap(this.atlas, text);

            this.assetMapManager.Add(this.assetMap_GPlusDeluxeSounds);
        }


        protected override void CreateMediaControllers()
        {
            base.CreateMediaControllers();

            // The controller takes the HD brand-sound and HD asset map fields as
            // InitializeAssetMaps left them, then gets the sound map and the base Hydra map;
            // anticipation scale is 1 on both axes. It is added to pList_MediaControllers after
            // the base controllers.
            this.pGPDMediaController = new HDHydraGPlusDeluxeMediaController(this.iNumberOfReels, this.assetMap_GPlusDeluxeBrandSoundsHD);

            pGPDMediaController.GPDAssetMap = this.assetMap_GPlusDeluxeHD;
            pGPDMediaController.AnticipationXScale = 1.0f;
            pGPDMediaController.AnticipationYScale = 1.0f;
            pGPDMediaController.GPDSoundAssetMap = this.assetMap_GPlusDeluxeSounds;

            pGPDMediaController.AttachHydraBaseAssetMap(this.assetMap_HydraBase);
            this.pList_MediaControllers.Add(this.pGPDMediaController);
        }

        public override void Init()
        {
            for (int i = 0; i < iNumberOfReels; i++)
            {
                // Each reel's rectangle in the reel set from GetAppropriateReelSet is given to the
                // controller before base.Init runs.
                pGPDMediaController.SetRectForReel(i, GetRectForReel(GetAppropriateReelSet(), i));
            }
            base.Init();

        }

        public override void InitPhantomSprites()
        {

            base.InitPhantomSprites();
            pSprites_FullReelAnticipation = new PhantomSprite[iNumberOfReels];

            // The scaling sprite starts at the reel frame centre, the same point ScaleUpReels
            // returns it to.
            pControlSprite_ReelScaling.SetMidPosition(pGPDMediaController.ReelFrameRect.Center());

            foreach (HydraReelSet current in this.pListReelSets)
            {
                HydraGPlusDeluxePaylineRenderer hydraGPlusDeluxePaylineRenderer =
                                                    (current.GetPaylineRenderer() as HydraGPlusDeluxePaylineRenderer);
                
                // Only Deluxe payline renderers get the scaling sprite; any other renderer type
                // gives null from the cast and is skipped.
                if(hydraGPlusDeluxePaylineRenderer != null)
                {
                    hydraGPlusDeluxePaylineRenderer.SetScaleSprite(pControlSprite_ReelScaling);
                }
            }

        }



        public override void AddSlotEventListeners()
        {
            base.AddSlotEventListeners();
            // Four paytable events share one handler that picks the sound by event type; OnDestroy
            // removes the same four.
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SHOW_PAYCHARTS,
				                                     new SlotEventDispatcher.EventHandler(PaychartSound));
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.CLOSE_PAYCHARTS,
													 new SlotEventDispatcher.EventHandler(PaychartSound));
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_PAYGLASS_NEXT_PAGE_EXTERNAL,
									 				 new SlotEventDispatcher.EventHandler(PaychartSound));
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_PAYGLASS_PREVIOUS_PAGE_EXTERNAL,
									 				 new SlotEventDispatcher.EventHandler(PaychartSound));
        }

		private void PaychartSound(SlotEvent e)
		{
			// Each paytable event plays its help sound; return, next and previous use element 1 of
			// their sample arrays. Other event types play nothing.
			switch(e.eventType)
			{
				case SlotEventTypes.SHOW_PAYCHARTS :
					assetMap_HydraBase.pSample_help.Play();
					break;
				case SlotEventTypes.CLOSE_PAYCHARTS :
					assetMap_HydraBase.pSample_helpReturnToGame[1].Play();
					break;
				case SlotEventTypes.REQUEST_PAYGLASS_NEXT_PAGE_EXTERNAL :
					assetMap_HydraBase.pSample_helpNext[1].Play();
					break;
				case SlotEventTypes.REQUEST_PAYGLASS_PREVIOUS_PAGE_EXTERNAL :
					assetMap_HydraBase.pSample_helpPrevious[1].Play();
					break;
			}
        }

        protected override HydraPaylineRenderer GetPaylineRenderer()
        {
            return pGPDMediaController.CreatePaylineRenderer(pControlSprite_ReelScaling);
        }

        public override void InitPaycharts()
        {
            // Replaces the base paychart setup without calling it: a new HydraPaychart is created
            // and the controller fills it.
            this.m_pPaychartObject = new HydraPaychart();

            pGPDMediaController.InitPaycharts(this.m_pPaychartObject);
        }

        protected override void InitDashboard()
        {
            base.InitDashboard();
            
            // The controller adds its dashboard parts only when the in-game dashboard is on.
            if(CONFIG_UsingInGameDashboard == true)
            {
                pGPDMediaController.InitDashboard(pDashboard);
            }
        }

        /// <summary>
        /// An override with no body and no base call, so nothing runs at this step.
        /// </summary>
        protected override void InitCelebrationCoords()
        {
                
        }

        public override void InitCelebrations()
        {
            base.InitCelebrations();

            // Overwrites whatever base.InitCelebrations assigned with the controller's manager,
            // which receives the dashboard flag, the scaling sprite and the cash-display flag.
            this.pSlotCelebrationManager =
                    pGPDMediaController.InitCelebrations(CONFIG_UsingInGameDashboard,
                                                        this.pControlSprite_ReelScaling,
                                                        m_bShowAsCash);
        }

        public override void InitPostAssetVariables()
        {
            base.InitPostAssetVariables();

            int i;

            // The bottom centre of the all-reels rect becomes every reel set's minimum-scale
            // point; with x 100, w 800, y 50, h 400 it is (500, 450). The free-spin transitions
            // move this point to three quarters of the height and later put it back here.
            PhantomRect rectForAllReels = this.GetRectForAllReels(GetAppropriateReelSet());

            for (i = 0; i < this.pListReelSets.Size(); i++)
            {
                this.pListReelSets.At(i).SetMinimumScalePositionForAllReels(new PhantomPoint(rectForAllReels.x + rectForAllReels.w / 2f,
                                                                                             rectForAllReels.y + rectForAllReels.h));

                if(CONFIG_UsingInGameDashboard == true)
                {
                    // Each reel set gets a dashboard message from the controller, only when the
                    // in-game dashboard is on.
                    pGPDMediaController.InitDashboardMessage(this.pListReelSets.At(i));
                }
            }
        }

        public override void InitFreeSpinsTriggered()
        {
            base.InitFreeSpinsTriggered();

            // Sets the free-spin win offset that InitFSTransOut adds to the shown total and
            // UpdateFSTransOut clears.
            SetFreeSpinWinOffset();
        }


        protected override void UpdateFSTransIn()
        {

            // Entry into free spins waits only for the scaling sprite's queued actions before
            // checking payout status.
            if (pControlSprite_ReelScaling.ActionsComplete() == true)
            {
                this.CheckPayoutStatus();
            }
        }

        /// <summary>
        /// Hook called with the start time when click-to-continue begins; empty here.
        /// </summary>
        protected virtual void PlayFSIntroLoop(float fTime)
        {

        }

        /// <summary>
        /// Hook called with the click time when the player continues; empty here.
        /// </summary>
        protected virtual void StopFSIntroLoop(float fTime)
        {

        }

        protected override void InitFSClickToContinue()
        {
            float fParamTime = PhantomUtil.PhantomGetTimeMS();
            // Before the base call, the minimum-scale point moves three quarters down the reels
            // (for y 50, h 400 that is y 350); it stays there until FS_FINISH2 restores the bottom
            // point. The time read before the base call is passed to the intro loop.
            PhantomRect rectForAllReels = GetRectForAllReels(GetAppropriateReelSet());
            for (int i = 0; i < pListReelSets.Size(); i++)
            {
                pListReelSets.At(i).SetMinimumScalePositionForAllReels(new PhantomPoint(rectForAllReels.x + rectForAllReels.w / 2f, rectForAllReels.y + rectForAllReels.h * 0.75f));
            }
            
            base.InitFSClickToContinue();

            PlayFSIntroLoop(fParamTime);

            this.m_eHydraGPlusDeluxeSubGameState = (int)HydraGPlusDeluxeHDSlotGame.EHydraGPlusDeluxeSubGameState.FS_CLICKTOCONTINUE_INITIAL;
        }


        protected override void UpdateFSClickToContinue()
        {
            // Does nothing until the click-to-continue sprite's queued action is done, then runs
            // one step per frame: INITIAL shrinks the reels and waits; WAITFORMOUSE proceeds on
            // mouse-up, or at once under insta spins; CLICKED swaps to the free-spin reel set and
            // grows it; FINISH waits for that growth; FINISH2 restores the scale point, resets to
            // INITIAL and checks payout status. The steps from CLICKED on also wait on the deluxe
            // timer inside their helpers.
            if(pSprite_ClickToContinueDummy.ActionsComplete() == true)
            {
                if(this.m_eHydraGPlusDeluxeSubGameState == (int)HydraGPlusDeluxeHDSlotGame.EHydraGPlusDeluxeSubGameState.FS_CLICKTOCONTINUE_INITIAL)
                {
                    // This queues a dummy at the end of the 350 ms shrink on the click-to-continue
                    // sprite, holding the next frames until the shrink ends.
                    DoClickToStartInitial();

                    this.m_eHydraGPlusDeluxeSubGameState = (int)HydraGPlusDeluxeHDSlotGame.EHydraGPlusDeluxeSubGameState.FS_CLICKTOCONTINUE_WAITFORMOUSE;
                }
                else if(this.m_eHydraGPlusDeluxeSubGameState == (int)HydraGPlusDeluxeHDSlotGame.EHydraGPlusDeluxeSubGameState.FS_CLICKTOCONTINUE_WAITFORMOUSE)
                {
                    if((PhantomUtil.IsMouseButtonUp() == true) ||
                       (bInstaSpinsEnabled == true))
                    {
                        DoClickToStartMouseButtonUp();

                        this.m_eHydraGPlusDeluxeSubGameState = (int)HydraGPlusDeluxeHDSlotGame.EHydraGPlusDeluxeSubGameState.FS_CLICKTOCONTINUE_CLICKED;
                    }
                }
                else if(this.m_eHydraGPlusDeluxeSubGameState == (int)HydraGPlusDeluxeHDSlotGame.EHydraGPlusDeluxeSubGameState.FS_CLICKTOCONTINUE_CLICKED)
                {
                    // Called every frame in this state; it acts only once its own timer is done.
                    DoClickToStartClicked();
                }
                else if(this.m_eHydraGPlusDeluxeSubGameState == (int)HydraGPlusDeluxeHDSlotGame.EHydraGPlusDeluxeSubGameState.FS_FINISH)
                {
                    SwitchSymbolsAndFinish();
                }
                else if(this.m_eHydraGPlusDeluxeSubGameState == (int)HydraGPlusDeluxeHDSlotGame.EHydraGPlusDeluxeSubGameState.FS_FINISH2)
                {
                    PhantomRect rectForAllReels = GetRectForAllReels(GetAppropriateReelSet());
                    for (int i = 0; i < pListReelSets.Size(); i++)
                    {
                        pListReelSets.At(i).SetMinimumScalePositionForAllReels(new PhantomPoint(rectForAllReels.x + rectForAllReels.w / 2f, rectForAllReels.y + rectForAllReels.h));
                    }
                    // Reset so the next free-spin entry starts again from the first step.
                    this.m_eHydraGPlusDeluxeSubGameState = (int)HydraGPlusDeluxeHDSlotGame.EHydraGPlusDeluxeSubGameState.FS_CLICKTOCONTINUE_INITIAL;
                    CheckPayoutStatus();
                }
            }
        }

        protected override void InitFSRetrigger()
        {
            base.InitFSRetrigger();

            // The controller's retrigger animation returns its length in ms, which pushes back the
            // base dummy timer; under insta spins the timer is queued at the current time.
            // UpdateFSRetrigger polls that same timer.
            float fParamTime = PhantomUtil.PhantomGetTimeMS();

            if(bInstaSpinsEnabled == false)
            {
                fParamTime += pGPDMediaController.DoRetrigger(fParamTime,
                                                              GetNumberOfRetriggerSpinsAwarded());
            }
            pSprite_DummyTimer.QueueDummyAction(fParamTime, 1.0f);
        }

        protected override void UpdateFSRetrigger()
        {
            if(pSprite_DummyTimer.ActionsComplete() == true)
            {
                this.CheckPayoutStatus();
            }
        }
        

        protected virtual void DoClickToStartInitial()
        {
            // Shrinks the reels to 0.54 scale over 350 ms from now, then queues the gate timer at
            // the end; started at t = 1000 the timer sits at 1350. Under insta spins nothing is
            // queued.
            float fParamTime        = PhantomUtil.PhantomGetTimeMS();
            float fScaleDuration    = 350.0f;

            if(bInstaSpinsEnabled == false)
            {
                pGPDMediaController.DoClickToStartInitial(fParamTime,
                                                          m_iNumberOfFreeSpins);
            }
            if(bInstaSpinsEnabled == false)
            {
                ScaleDownReels(fParamTime, fScaleDuration);
                fParamTime += fScaleDuration;

                pSprite_ClickToContinueDummy.QueueDummyAction(fParamTime, 1.0f);
            }
        }

        protected virtual void DoClickToStartMouseButtonUp()
        {
            // Plays the start sound and collapses the reel X scale from 1 to 0 over 500 ms, then
            // queues the deluxe timer at +500 ms, which DoClickToStartClicked waits on.
            float fParamTime = PhantomUtil.PhantomGetTimeMS();

            if(bInstaSpinsEnabled == false)
            {
                this.assetMap_GPlusDeluxeSounds.pSample_StartButton.Play();

                pGPDMediaController.DoClickToStartMouseButtonUp(fParamTime);
            }

            if(bInstaSpinsEnabled == false)
            {
                StopFSIntroLoop(fParamTime);

                pControlSprite_ReelScaling.QueueXScale(fParamTime, 1.0f, 0.0f, 500.0f);
                fParamTime += 500.0f;

                pSprite_GPlusDeluxeDummyTimer.QueueDummyAction(fParamTime, 1.0f);
            }
        }


        protected virtual void DoClickToStartClicked()
        {
            // After the click timer is done: starts free-spin music unless there is no manager or
            // insta spins are on, hides reel set 0 and shows set 1, then opens the X scale 0 to 1
            // over 350 ms and grows the reels over the next 350 ms. Started at t, the X scale runs
            // t to t+350, growth t+350 to t+700, and the timer sits at t+700. The state moves to
            // FS_FINISH in either mode.
            float fParamTime        = PhantomUtil.PhantomGetTimeMS();
            float fScaleDuration    = 350.0f;

            if(pSprite_GPlusDeluxeDummyTimer.ActionsComplete() == true)
            {
                if (this.pSlotCelebrationManager != null && bInstaSpinsEnabled == false)
                {
                    this.pSlotCelebrationManager.StartFreeSpinMusic();
                }


                this.pListReelSets.At(0).SetIsVisible(false);
                this.pListReelSets.At(1).SetIsVisible(true);

                if (bInstaSpinsEnabled == false)
                {
                    //reels stuff
                    pControlSprite_ReelScaling.QueueXScale(fParamTime, 0.0f, 1.0f, fScaleDuration);
                    fParamTime += fScaleDuration;

                    ScaleUpReels(fParamTime, fScaleDuration);
                    fParamTime += fScaleDuration;

                    pSprite_GPlusDeluxeDummyTimer.QueueDummyAction(fParamTime, 1.0f);
                }

                this.m_eHydraGPlusDeluxeSubGameState = (int)HydraGPlusDeluxeHDSlotGame.EHydraGPlusDeluxeSubGameState.FS_FINISH;
            }
        }


        protected virtual void SwitchSymbolsAndFinish()
        {
            // Moves on to FS_FINISH2 only once the growth timer queued in DoClickToStartClicked is
            // done.
            if(pSprite_GPlusDeluxeDummyTimer.ActionsComplete() == true)
            {
                this.m_eHydraGPlusDeluxeSubGameState = (int)HydraGPlusDeluxeHDSlotGame.EHydraGPlusDeluxeSubGameState.FS_FINISH2;
            }
        }


        /// <summary>
        /// Hook started in InitFSTransOut and stopped when the transition out ends; empty here, as
        /// is its stop hook.
        /// </summary>
        protected virtual void PlayFSOutroLoop(float fTime)
        {

        }

        protected virtual void StopFSOutroLoop(float fTime)
        {

        }

        protected virtual void ScaleDownReels(float fTime, float fScaleDuration)
        {
            // The scale always starts from 1, not the current value, and the mid position moves
            // from the reel frame centre to (0.5, fTransitionScaleMinYPosition) ≈ (0.5, 0.4588)
            // over the same duration.
            pControlSprite_ReelScaling.QueueScale(fTime, 1.0f, 0.54f, fScaleDuration);
            pControlSprite_ReelScaling.QueueMove(fTime, pGPDMediaController.ReelFrameRect.Center(), new PhantomPoint(0.5f, fTransitionScaleMinYPosition), fScaleDuration);
        }

        protected virtual void ScaleUpReels(float fTime, float fScaleDuration)
        {
            // Starts from the current scale and mid position, so it returns to scale 1 at the reel
            // frame centre from wherever ScaleDownReels left it.
            pControlSprite_ReelScaling.QueueScale(fTime, pControlSprite_ReelScaling.GetScale(), 1.0f, fScaleDuration);
            pControlSprite_ReelScaling.QueueMove(fTime, pControlSprite_ReelScaling.GetMidPosition(), pGPDMediaController.ReelFrameRect.Center(), fScaleDuration);
        }

        protected override void InitFSTransOut()
        {
            base.InitFSTransOut();

            // Queues the exit as one chain: the controller's transition out (its returned length,
            // given 700 ms as a scale duration), a 350 ms shrink, a 350 ms X collapse, then the
            // deluxe timer. At t = 0 with the controller returning 2000: shrink 2000 to 2350,
            // collapse 2350 to 2700, timer at 2700. Under insta spins the timer sits at the
            // current time.
            float fParamTime        = PhantomUtil.PhantomGetTimeMS();
            float fScaleDuration    = 350.0f;

            PhantomRect rectForAllReels = this.GetRectForAllReels(GetAppropriateReelSet());
            for (int i = 0; i < this.pListReelSets.Size(); i++)
            {
                this.pListReelSets.At(i).SetMinimumScalePositionForAllReels(new PhantomPoint(rectForAllReels.x + rectForAllReels.w / 2f,
                                                                                             rectForAllReels.y + rectForAllReels.h * 0.75f));
            }

            // Music fades over GetFreeSpinMusicFadeOutDuration, 150 here.
            this.pSlotCelebrationManager.StopFreeSpinMusic(GetFreeSpinMusicFadeOutDuration());

            PlayFSOutroLoop(fParamTime);

            // The shown total is the win offset plus the free-spin win in pennies; the two flags
            // from m_iBetPerLine are always opposite, chosen by whether the bet per line reaches
            // 100.
            string moneyString = HydraUtil.GetMoneyStringFromPennies(this.iFreeSpinWinOffset + this.m_i64FreeSpinWinAmount,
                                                                     true,
                                                                     this.m_iBetPerLine >= 100,
                                                                     this.m_iBetPerLine < 100,
                                                                     1);
            if(bInstaSpinsEnabled == false)
            {
                fParamTime += pGPDMediaController.DoFSTransOut(fParamTime, fScaleDuration * 2.0f, moneyString);
            }
            if(bInstaSpinsEnabled == false)
            {
                ScaleDownReels(fParamTime, fScaleDuration);
                fParamTime += fScaleDuration;
                pControlSprite_ReelScaling.QueueXScale(fParamTime, 1.0f, 0.0f, fScaleDuration);
                fParamTime += fScaleDuration;
            }

            pSprite_GPlusDeluxeDummyTimer.QueueDummyAction(fParamTime, 1.0f);

            this.m_eHydraGPlusDeluxeSubGameState = (int)HydraGPlusDeluxeHDSlotGame.EHydraGPlusDeluxeSubGameState.FS_FINISH;
        }

        protected override void UpdateFSTransOut()
        {
            // After the base update, runs two steps, each gated on the deluxe timer: FS_FINISH
            // shows reel set 0 again, ends the controller's exit, clears the win offset, reopens
            // the X scale and grows the reels over 700 ms, then moves to
            // FS_CLICKTOCONTINUE_INITIAL; that state, once its timer is done, restores the bottom
            // scale point, stops the outro loop, enables fireworks and checks payout status.
            base.UpdateFSTransOut();

            float fParamTime        = PhantomUtil.PhantomGetTimeMS();
            float fScaleDuration    = 350.0f;

            if(this.m_eHydraGPlusDeluxeSubGameState == (int)HydraGPlusDeluxeHDSlotGame.EHydraGPlusDeluxeSubGameState.FS_FINISH &&
               pSprite_GPlusDeluxeDummyTimer.ActionsComplete() == true)
            {
                this.pListReelSets.At(0).SetIsVisible(true);
                this.pListReelSets.At(1).SetIsVisible(false);

                if(bInstaSpinsEnabled == false)
                {
                    pGPDMediaController.DoEndFSTransOut(fParamTime);
                }
                if(bInstaSpinsEnabled == false)
                {
                    ClearFreeSpinWinOffset();
                    pControlSprite_ReelScaling.QueueXScale(fParamTime, 0.0f, 1.0f, fScaleDuration);
                    fParamTime += fScaleDuration;

                    ScaleUpReels(fParamTime, fScaleDuration);
                    fParamTime += fScaleDuration;

                    pSprite_GPlusDeluxeDummyTimer.QueueDummyAction(fParamTime, 1.0f);
                }

                this.m_eHydraGPlusDeluxeSubGameState = (int)HydraGPlusDeluxeHDSlotGame.EHydraGPlusDeluxeSubGameState.FS_CLICKTOCONTINUE_INITIAL;
            }
            else if(this.m_eHydraGPlusDeluxeSubGameState == (int)HydraGPlusDeluxeHDSlotGame.EHydraGPlusDeluxeSubGameState.FS_CLICKTOCONTINUE_INITIAL &&
                    pSprite_GPlusDeluxeDummyTimer.ActionsComplete() == true)
            {

                PhantomRect rectForAllReels = GetRectForAllReels(GetAppropriateReelSet());
                for (int i = 0; i < pListReelSets.Size(); i++)
                {
                    pListReelSets.At(i).SetMinimumScalePositionForAllReels(new PhantomPoint(rectForAllReels.x + rectForAllReels.w / 2f, rectForAllReels.y + rectForAllReels.h));
                }

                StopFSOutroLoop(fParamTime);

                (this.pSlotCelebrationManager as HydraGPlusDeluxeSlotCelebrationsHD).EnableFireworks(true);
                this.CheckPayoutStatus();
            }
        }

        public override void RenderReelPlateLayer()
        {
            // Draw order sets layering: base reel plate, then the big-win objects meant to sit
            // before the reel frame, then the controller's reel plate layer.
            base.RenderReelPlateLayer();

            if (pSlotCelebrationManager != null)
            {
                (pSlotCelebrationManager as HydraGPlusDeluxeSlotCelebrationsHD).DrawBigWinPreReelFrameLayerObjects();
            }

            pGPDMediaController.RenderReelplateLayer();
        }

        public override void RenderGameOverlay()
        {
            base.RenderGameOverlay();

            // The two gate timers are advanced here, so the free-spin steps waiting on them move
            // only while this overlay is rendered.
            pSprite_GPlusDeluxeDummyTimer.Update();
            pSprite_ClickToContinueDummy.Update();

            pGPDMediaController.RenderGameOverlay();
        }


        public override void UpdateGame()
        {
            base.UpdateGame();

            // After the base update, the control sprite's values reach the controller before it
            // updates its own sprites.
            UpdateControlSprite();
            pGPDMediaController.UpdateAllSprites();
        }

        protected override PhantomSample GetAnticipationSound()
        {
            return pGPDMediaController.AnticipationSound;
        }

        protected override void StopAllAnticipationSounds()
        {
            pGPDMediaController.StopAllAnticipationSounds();
        }

        protected override float GetTransitionOutOfBonusRoundDuration()
        {
            // Four fixed transition durations of 10 for the base class's timing.
            return 10.0f;
        }

        public override float GetTransitionIntoFreeSpinsFadeDuration()
        {
            return 10.0f;
        }

        protected override float GetTransitionOutOfFreeSpinModeDuration()
        {
            return 10.0f;
        }

        protected override float GetTransitionOutOfFreeSpinsFadeDuration()
        {
            return 10.0f;
        }


        protected override void PlayBonusLanding(int iSetID,int iReelID)
        {
            base.PlayBonusLanding(iSetID, iReelID);

            // An anticipation hit plays only while an anticipation is running; the bonus trigger
            // gets the count of bonus symbols landed so far.
            if(m_bDoingAnticipation == true)
            {
                this.PlayAnticipationHit(iSetID, iReelID);
            }
            if(bInstaSpinsEnabled == false)
            {
                pGPDMediaController.PlayBonusTrigger(this.iNumberOfBonusSymbolsLanded);
            }
        }

        protected override void DoReelAnticipation(int iSetID, int iReelID)
        {
            // Ignored under insta spins, during a skill stop, or for a reel index past the last
            // one (5 or more with five reels). Otherwise it marks anticipation active, which
            // PlayBonusLanding reads, delays that reel's stop by GetAnticipationStopDelay, and
            // starts the controller's effect.
            if(bInstaSpinsEnabled == true || m_bDoingSkillStop == true || iReelID > iNumberOfReels - 1)
                return;

            this.m_bDoingAnticipation = true;
            if(this.m_bDoingAnticipation == true)
            {
                this.pListReelSets[iSetID].StopReel(iReelID, this.GetAnticipationStopDelay());
                
                pGPDMediaController.DoReelAnticipation(iSetID, iReelID);
            }
        }

        protected virtual void PlayAnticipationHit(int iSetID, int iReelID)
        {
            float fParamTime = PhantomUtil.PhantomGetTimeMS();

            if(bInstaSpinsEnabled == false)
            {
                pGPDMediaController.DoAnticipationHit(fParamTime, iSetID, iReelID);
            }
        }

        protected override void StopReelAnticipation(int iSetID, int iReelID)
        {
            // Both indices are unused; the controller stops its anticipation without them.
            pGPDMediaController.StopReelAnticipation();
        }

        protected override void StopAllAnticipations()
        {
            pGPDMediaController.StopAllAnticipations();
        }

        protected override void RenderAnticipationLayer()
        {
            pGPDMediaController.RenderAnticipationLayer();
        }

        public virtual void UpdateControlSprite()
        {

            // Copies the sprite's X, Y and overall scale into rt_ControlSprite, then passes them
            // with the mid position and the scaled tally offset to the controller.
            if (pControlSprite_ReelScaling != null)
            {
                pControlSprite_ReelScaling.Update();
                rt_ControlSprite.xScale = pControlSprite_ReelScaling.GetXScale();
                rt_ControlSprite.yScale = pControlSprite_ReelScaling.GetYScale();
                rt_ControlSprite.globalScale = pControlSprite_ReelScaling.GetScale();
            }

            // scale the tally relative to the reel scale
            float fReelPlateTallyOffset = pControlSprite_ReelScaling.GetYScale()
                                        * pControlSprite_ReelScaling.GetScale()
                                        * fTransitionTallyOffset;

            pGPDMediaController.DoControlSpriteDependentUpdates(    pControlSprite_ReelScaling.GetXScale(),
                                                                    pControlSprite_ReelScaling.GetYScale(),
                                                                    pControlSprite_ReelScaling.GetScale(),
                                                                    new PhantomPoint(   pControlSprite_ReelScaling.GetMidPosition().x,
                                                                                        pControlSprite_ReelScaling.GetMidPosition().y),
                                                                    fReelPlateTallyOffset);
        }

        public override void CalibrateFreeSpins()
        {
            // Reel set 1 is randomized before it is activated, and set 0 stops broadcasting line
            // info so only the active set reports lines.
            this.pListReelSets.At(0).SetIsActive(false);
            this.pListReelSets.At(0).SetDoBroadcastLineInfo(false);
            this.pListReelSets.At(1).RandomizeReels();
            this.pListReelSets.At(1).SetIsActive(true);
            this.pListReelSets.At(1).SetDoBroadcastLineInfo(true);
        }

        public override void CalibrateNormalSpins()
        {
            this.pListReelSets.At(0).SetIsActive(true);
            this.pListReelSets.At(0).SetDoBroadcastLineInfo(true);
            // Reel set 1 ends its payline cycle before it is deactivated and stops broadcasting.
            this.pListReelSets.At(1).EndPaylineCycle(true);
            this.pListReelSets.At(1).SetIsActive(false);
            this.pListReelSets.At(1).SetDoBroadcastLineInfo(false);
        }

        /// <summary>
        /// Empty overrides with no base call, so nothing is added to either queue.
        /// </summary>
        protected override void AddAfterTransitionBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {

        }

        protected override void AddTallyBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {

        }

        protected override void SetWinningLinesForBonus(BonusInformation pBonusInfo, int iSetIDToQuery)
        {
            // Builds a SPECIFIC_SYMBOLS line from bonus symbols in the queried reel set, reading
            // rows 1 through the visible-row count of each reel. With adjacent triggers, a bonus
            // symbol on reel i counts only when
            // GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonusThroughReel returns i for that
            // reel, e.g. 2 on reel 2; otherwise every visible bonus symbol counts.
            PhantomArrayList<HydraSymbol> pGroupSymbols     = new PhantomArrayList<HydraSymbol>();
            HydraSymbol pSymbol                             = null;
            int iThisSetID                                  = iSetIDToQuery;
            HydraReelSet pReelSetToQuery                    = this.pListReelSets.At(iThisSetID);
            WinningLineInfo pWinningLine                    = new WinningLineInfo();
            
            pWinningLine.winningLineType                    = WinningLineTypes.SPECIFIC_SYMBOLS;

            for(int i = 0; i < pReelSetToQuery.GetNumberOfReels(); i++)
            {
                int iNumberOfBonusSymbols                   = GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonusThroughReel(iThisSetID, i);

                for(int j = 1; j < pReelSetToQuery.GetNumberOfVisibleRowsForReel(i) + 1; j++)
                {
                    pSymbol = pReelSetToQuery.GetHydraSymbolImage(i, j);
    
                    if(pSymbol.IsBonusSymbol() == true)
                    {                    
                        if(GameDoesAdjacentBonusTriggers() == false || iNumberOfBonusSymbols == i)
                        {
                            pWinningLine.AddSymbolOfInterest(i, j);
    
                            pWinningLine.SetWinningHydraSymbol(pSymbol);
    
                            pGroupSymbols.Add(pSymbol);
                        }
                    }
                }
            }
            // The symbol count is the number of symbols collected above, zero if none matched.
            pWinningLine.winningSymbolCount = pGroupSymbols.Size();

            pWinningLine.SetSymbolsInPayline(pGroupSymbols);

            pWinningLine.payboxColor = new PhantomColor(0.99215686f, 0.54901963f, 0.0f, 1.0f);//THIS IS ORANGE!

            // The line is added to the reel set only when payline info must be shown, but it is
            // stored on pBonusInfo in every case.
            if(pBonusInfo.bNeedsToShowPaylineInfo == true)
            {
                pReelSetToQuery.AddWinningLine(pWinningLine);
            }

            pBonusInfo.line = pWinningLine;
        }

        protected override void InitBaseGameCoords()
        {
            base.InitBaseGameCoords();
            
            // After the base fills the list, its first entry is replaced by the controller's reel
            // plate rectangle.
            this.pList_HydraBaseCoords[0] = pGPDMediaController.ReelPlateRect;
        }


        protected override PhantomSample GetTriggeredBellSample()
        {
            // Returns null under insta spins instead of the controller's bell sample.
            if(bInstaSpinsEnabled == false)
            {
                return pGPDMediaController.TriggeredBell;
            }
            else
            {
                return null;
            }
        }

        public override void OnDestroy()
        {
            // Restores the static flag and removes the four listeners added in
            // AddSlotEventListeners, using new delegates for the same handler, before the base
            // cleanup.
            HydraGPlusDeluxeHDSlotGame.CONFIG_UsingBrandedGraphics = true;

            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SHOW_PAYCHARTS,
                                                        new SlotEventDispatcher.EventHandler(PaychartSound));
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.CLOSE_PAYCHARTS,
													    new SlotEventDispatcher.EventHandler(PaychartSound));
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.REQUEST_PAYGLASS_NEXT_PAGE_EXTERNAL,
									                    new SlotEventDispatcher.EventHandler(PaychartSound));
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.REQUEST_PAYGLASS_PREVIOUS_PAGE_EXTERNAL,
									                    new SlotEventDispatcher.EventHandler(PaychartSound));
            

            base.OnDestroy();
        }

        protected virtual float GetFreeSpinMusicFadeOutDuration()
        {
            // Fade length passed to StopFreeSpinMusic in InitFSTransOut.
            return 150f;
        }

        protected void SetTransitionMinScaleYPosition(float pPosInPixels, float fScreenHeight)
        {
            // Pixels divided by screen height; 330.35 / 720 ≈ 0.4588.
            fTransitionScaleMinYPosition = pPosInPixels / fScreenHeight;
        }

        protected void SetTransitionTallyYOffset(float fOffsetInPixels, float fScreenHeight)
        {
            fTransitionTallyOffset = fOffsetInPixels / fScreenHeight;
        }
    }
}
