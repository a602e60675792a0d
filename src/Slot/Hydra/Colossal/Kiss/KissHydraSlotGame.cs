/*
 * Runs a ten-reel slot on HydraColossalSlotGame: reels 0 to 4 form a four-row main set, reels 5 to
 * 9 a twelve-row colossal set, with 100 paylines and two reel sets whose weights come from
 * KissHydraMathClass. The Init overrides fill the asset map, data, sprites, dashboard and a
 * KissHydraFreeSpinBonus that then gets a call on every bonus init, update and trigger. When a
 * spin has reels queued for transfer, two extra rounds go ahead of the base pre-pay rounds: one
 * waits out the explosion animations and one swaps the transferred symbols. Animations are queued
 * sprite actions on millisecond timelines, and most are skipped or applied at once when
 * bInstaSpinsEnabled is set.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Colossal.Kiss
{
    public class KissHydraSlotGame : HydraColossalSlotGame
    {
        /// <summary>
        /// Holds symbol lists, the math model, the celebration manager and the set rectangles; it
        /// is built in InitializeAssetMaps, so that must run before InitSymbolLists, InitMathModel
        /// and InitCelebrations dereference it.
        /// </summary>
        KissHydraData data;
        KissHydraFreeSpinBonus freeSpinBonus;
        KissHydraAssetMap assetMap_Kiss;
        KissHydraLogo kissLogo;
        /// <summary>
        /// Picks storyboard tracks by index; InitPreAssetVariables gives it a placeholder range and
        /// InitPostAssetVariables rebuilds it with the length of pSamples_KissNorvaTixs, so the
        /// index always fits that array.
        /// </summary>
        RandomWithoutRepeat pRWR_Storyboard;
        /// <summary>
        /// One explosion sprite per main reel (index 0-4), each starting at fade level 0 and only
        /// shown while a transfer is animating.
        /// </summary>
        PhantomSprite[] pSprites_MainReelTransferExplosion;
        /// <summary>
        /// One explosion sprite per colossal reel, indexed 0-4 locally; its screen position comes
        /// from global reel index i + nNumberOfNormalReels.
        /// </summary>
        PhantomSprite[] pSprites_ColossalReelTransferExplosion;
        /// <summary>
        /// Counts transfers animated this spin; each one pushes the next main-reel explosion 250 ms
        /// later, and ResetSpinBasedVariables sets it back to 0 before each spin.
        /// </summary>
        int iTransferredReelCount;
        /// <summary>
        /// Set once PerformTransferOnSprites schedules a transfer; while true,
        /// AddPrePayBonusRoundsToQueue still queues the wait round after a skill stop so the
        /// scheduled explosions are not cut off.
        /// </summary>
        bool bDisableSkipTransferAnimation;
        /// <summary>
        /// Toggled by CheatTestHeatMeterMusic to alternate the free spin win-line sample between
        /// silent and full volume.
        /// </summary>
        bool cheatTestHeatMeterSync = false;

        /// <summary>
        /// One flag per bonus highlighter created, true when its reel is colossal; kept separately
        /// for the base game and free spins and read by index in RenderBonusSpritesAndHighlighters
        /// to choose the clip rectangle.
        /// </summary>
        PhantomArrayList<bool> pList_IsBonusTriggerAFrickingColossalBase;
        PhantomArrayList<bool> pList_IsBonusTriggerAFrickingColossalFS;

        /// <summary>
        /// Never drawn; used only to queue the transfer sounds and, through ActionsComplete, to
        /// tell whether earlier transfer sounds are still pending so they are not stacked.
        /// </summary>
        PhantomSprite pSprite_ExplosionHelper;

        #region CONSTANTS

        #region _FLOAT
        const float _FLOAT0 = 0.0f;
        const float _FLOAT1 = 1.0f;
        const float _FLOAT_HALF = 0.5f;
        #endregion

        #region _INT
        #endregion

        #region _TIME
        /// <summary>
        /// All timing in this class is in milliseconds; this turns one second into that unit.
        /// </summary>
        const float _SEC2MS = 1000.0f;
        #endregion

        #region _ANIM
        const float _STANDARD_FRAMERATE = 16.0f;
        const float _EXPLOSION_DELAY_FRAMECOUNT = 32.0f;
        #endregion

        #region _SND
        const float _STANDARD_FADE_DURATION = 250.0f;
        const float _MUSIC_FADEOUT_DURATION = 100.0f;
        #endregion

        #region _GEN
        const float _SPIN_DURATION = 50.0f;
        #endregion

        #region _GFX
        const float _REELSPLATE_SCALE = 1.02f;
        const float _SYMBOL_APPEAR_INTERVAL = 50.0f;
        const float _WILD_EXPLOSION_DELAY_FRAMECOUNT = 20.0f;
        const float _WILD_EXPLOSION_SCALE = .6744f;
        const float _PAYLINE_CYCLE_MULTIPLYER = 4.0f;
        #endregion

        #region _TIMING_SPECIFIC
        /// <summary>
        /// Length of the wait round that lets transfer explosions play;
        /// PlayColossalReelExplosionForTransfer also uses half of it, 1250 ms, as the gap before
        /// the row fades.
        /// </summary>
        const float _WILD_TRANSFER_WAIT_DURATION = 2500.0f;
        const float _FREESPINS_TRANSITION_OUT_DURATION = 2000.0f;
        const float _BONUS_TRIGGERED_SHOW_DURATION = 4000.0f;
        const float _SOUND_FIRE_DELAY = 500.0f;
        #endregion VOLUME
        const float _VOLUME_FULL = 100.0f;
        /// <summary>
        /// Delay after the nudge start time before nudged sprites fade in and move.
        /// </summary>
        public const float _REEL_NUDGE_DURATION = 1500.0f;

        #endregion CONSTANTS

        public KissHydraSlotGame()
            : base()
        {
        }
        public override string GetSlotName()
        {
            return "KISS HYDRA SLOT GAME";
        }
        /// <summary>
        /// kissLogo is created before the base call, and the reel, row and payline counts below
        /// must be set here because the reel-set and sprite setup later sizes its arrays from them.
        /// </summary>
        public override void InitPreAssetVariables()
        {
            kissLogo = new KissHydraLogo();
            base.InitPreAssetVariables();

            m_iNumberOfPaylines = 100;
            m_iPaylinesBetCount = m_iNumberOfPaylines;
            m_iNumberOfPaycharts = 7;

            nNumberOfNormalReels = 5;
            nNumberOfColossalReels = 5;
            // Ten reels in all: 0-4 are main and 5-9 colossal, the split that every reel >=
            // nNumberOfNormalReels test in this class relies on.
            nNumberOfTotalReels = nNumberOfNormalReels + nNumberOfColossalReels;

            pList_IsBonusTriggerAFrickingColossalBase = new PhantomArrayList<bool>();
            pList_IsBonusTriggerAFrickingColossalFS = new PhantomArrayList<bool>();

            nNumberOfNormalRows = 4;
            nNumberOfColossalRows = 12;

            // Placeholder range; the real range is only known once the sample array is loaded in
            // InitPostAssetVariables.
            pRWR_Storyboard = new RandomWithoutRepeat(0, 1);

            bDoTouchToStart = false;

            // The same 50 ms value drives the first spin timing and the base reel stop time.
            SetFirstNorvaTixDuration(_SPIN_DURATION);
            fBaseReelStopTime = _SPIN_DURATION;

            bPlayCelebrationsDuringFreeSpins = true;
        }

        public override PhantomSample GetIntroMusic()
        {
            return assetMap_Kiss.pSample_K_INTRO_SLOT;
        }

        #region INIT

        /// <summary>
        /// The asset map has to be built and registered before data, because data is constructed
        /// from it and from the colossal graphics map.
        /// </summary>
        protected override void InitializeAssetMaps()
        {
            base.InitializeAssetMaps();
            assetMap_Kiss = new KissHydraAssetMap(atlas);
            assetMapManager.Add(assetMap_Kiss);
            data = new KissHydraData(assetMap_Kiss, assetMap_Colossal_Graphics);
        }
        public override void InitPaycharts()
        {
            base.InitPaycharts();
            // Help page textures are appended after whatever pages the base call added, in array
            // order.
            foreach (PhantomTexture pTexture in assetMap_Kiss.pTexture_HelpPages)
            {
                m_pPaychartObject.AddPaychartPage(pTexture);
            }
        }
        public override void InitMathModel()
        {
            base.InitMathModel();
            // Replaces whatever model the base call set with the one from data; InitReelSets casts
            // this to KissHydraMathClass, so that model type is required.
            mathModel = data.GetMathModel();
        }
        protected override void InitSymbolLists()
        {
            data.InitalizePreSymbols();
            data.InitalizeSymbols();
        }
        protected override void InitReelSets()
        {
            // Reel sets 0 and 1 share the same symbol lists and payline shapes and differ only in
            // the reel weights taken from the math model for sets 0 and 1.
            base.InitReelSets();

            HydraColossalReelSet pRS;
            CoordLoader coordLoader = assetMap_Kiss.coordloader_Kiss;

            // Initialize the base game reel sets
            InitColossalReelSet(0, m_iBetPerLine, data.pSymbols_Main, data.pSymbols_Main, pPaylineConfiguration.GetPaylineShapes(), pPaylineConfiguration.GetPaylineColors(), ((KissHydraMathClass)mathModel).GetReelProbsForSet(0));
            InitColossalReelSet(1, m_iBetPerLine, data.pSymbols_Main, data.pSymbols_Main, pPaylineConfiguration.GetPaylineShapes(), pPaylineConfiguration.GetPaylineColors(), ((KissHydraMathClass)mathModel).GetReelProbsForSet(1));

            // Every reel set in the list, including any the base call created, gets the dashboard
            // message font and rectangle when the in-game dashboard is on.
            for (int i = 0; i < pListReelSets.Size(); i++)
            {
                pRS = (HydraColossalReelSet)pListReelSets.At(i);
                if (HydraReelSlotGame.CONFIG_UsingInGameDashboard)
                {
                    pRS.SetMessageFont(assetMap_Colossal_Graphics.pFont_MessageFont);
                    pRS.SetDashboardMessageRect(coordLoader.GetRect(4));
                    if (bDrawWithinWidthOnMessageBarFont)
                    {
                        pRS.SetDrawWithinWidthForMessageFont(coordLoader.GetRect(4).w);
                    }
                }
            }
        }
        #region texture
        /// <summary>
        /// The free spin reel plate is a separate texture; both plates are later scaled by
        /// InitPhantomSprites.
        /// </summary>
        public override void InitPhantomTextures()
        {
            base.InitPhantomTextures();

            reelPlateDrawable = assetMap_Kiss.pTexture_Reelplate;
            freeSpinReelPlateDrawable = assetMap_Kiss.pTexture_ReelplateFS;

            // Created here so it exists before any transfer schedules sounds on it or UpdateGame
            // updates it.
            pSprite_ExplosionHelper = new PhantomSprite();
        }
        #endregion
        #region dashboard
        protected override void InitDashboard()
        {
            base.InitDashboard();

            // Each element is registered under first argument 0 and again under 1 with the same
            // rectangle; the help button exists only under 0 and meter 4 only under 1.
            if (HydraReelSlotGame.CONFIG_UsingInGameDashboard)
            {
                pDashboard = new HydraDashboard();
                CoordLoader coordLoader = assetMap_Kiss.coordloader_Kiss;
                PhantomPoint center = coordLoader.GetMidPoint(3);

                pDashboard.ActivateDashElement(0, 0, assetMap_Kiss.pTexture_Dash, center);
                pDashboard.ActivateDashElement(1, 0, assetMap_Kiss.pTexture_FSDash, center);

                PhantomRect rect = coordLoader.GetRect(5);

                pDashboard.ActivateMeter(0, 2, assetMap_Kiss.pFont_Meter, rect);
                pDashboard.ActivateMeter(1, 2, assetMap_Kiss.pFont_Meter, rect);
                rect = coordLoader.GetRect(6);
                pDashboard.ActivateMeter(0, 3, assetMap_Kiss.pFont_Meter, rect);
                pDashboard.ActivateMeter(1, 3, assetMap_Kiss.pFont_Meter, rect);

                rect = coordLoader.GetRect(8);
                center = rect.Center();
                pDashboard.ActivateButton(0, 2, assetMap_Kiss.pTextures_HelpButton, rect, center);

                rect = coordLoader.GetRect(9);
                center = rect.Center();
                pDashboard.ActivateButton(0, 0, assetMap_Kiss.pTextures_SpinButton, rect, center);
                pDashboard.ActivateButton(1, 0, assetMap_Kiss.pTextures_SpinButton, rect, center);
                pDashboard.ActivateButton(0, 1, assetMap_Kiss.pTextures_StopButton, rect, center);
                pDashboard.ActivateButton(1, 1, assetMap_Kiss.pTextures_StopButton, rect, center);

                rect = coordLoader.GetRect(15);
                center = rect.Center();
                pDashboard.ActivateMeter(1, 4, assetMap_Kiss.pFont_Meter, rect);
            }
        }
        #endregion dashboard

        public override void InitCelebrations()
        {
            // Celebrations come from data; the code then reaches the manager through
            // data.celebrationManager, so GetCelebrationManager must leave that field set.
            pSlotCelebrationManager = data.GetCelebrationManager(m_bShowAsCash, pSprite_DummyTimer);

            data.celebrationManager.SetAdditiveSprites(useAdditiveSprites);

            if (HydraReelSlotGame.CONFIG_UsingInGameDashboard)
            {
                PhantomRect fontRect = assetMap_Kiss.coordloader_Kiss.GetRect(7);
                // The same meter font and rectangle are passed for both win font slots.
                pSlotCelebrationManager.InitWinFonts(assetMap_Kiss.pFont_Meter, assetMap_Kiss.pFont_Meter, fontRect, fontRect);
            }
        }
        #region sprites
        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();

            // Both reel plates are drawn 2 percent larger than their textures.
            spriteReelPlate.SetScale(_REELSPLATE_SCALE);
            spriteFreeSpinReelPlate.SetScale(_REELSPLATE_SCALE);

            pSprites_MainReelTransferExplosion = new PhantomSprite[nNumberOfNormalReels];
            for (int i = 0; i < nNumberOfNormalReels; ++i)
            {
                pSprites_MainReelTransferExplosion[i] = new PhantomSprite();
                // Each main reel gets its own clone of the full-wild tile map so the five
                // explosions can run at different times.
                pSprites_MainReelTransferExplosion[i].CreateFromAnimatingTileMap(assetMap_Kiss.pAnims_FullWildMain.Clone());
                pSprites_MainReelTransferExplosion[i].SetMidPosition(GetReelRectForNormalSet(i).Center());
                pSprites_MainReelTransferExplosion[i].SetFadeLevel(_FLOAT0);
            }

            pSprites_ColossalReelTransferExplosion = new PhantomSprite[nNumberOfColossalReels];
            for (int i = 0; i < nNumberOfColossalReels; ++i)
            {
                pSprites_ColossalReelTransferExplosion[i] = new PhantomSprite();
                // Unlike the main reels, the colossal sprites are given pAnims_FullWildColossal
                // itself rather than a clone.
                pSprites_ColossalReelTransferExplosion[i].CreateFromAnimatingTileMap(assetMap_Kiss.pAnims_FullWildColossal);
                pSprites_ColossalReelTransferExplosion[i].SetMidPosition(GetReelRectForColossalSet(i + nNumberOfNormalReels).Center());
                pSprites_ColossalReelTransferExplosion[i].SetFadeLevel(_FLOAT0);
            }
        }
        #endregion
        public override void InitPostAssetVariables()
        {
            base.InitPostAssetVariables();
            // Rebuilt with the real sample count now that assets are loaded, replacing the
            // placeholder from InitPreAssetVariables.
            pRWR_Storyboard = new RandomWithoutRepeat(0, assetMap_Kiss.pSamples_KissNorvaTixs.Length);

            freeSpinBonus = new KissHydraFreeSpinBonus(assetMap_Kiss, data, pSprite_DummyTimer, this);            
            freeSpinBonus.SetInstaSpinsEnabled(bInstaSpinsEnabled); //needed for testing slot games
            kissLogo.Initialize(assetMap_Kiss);
            kissLogo.SetAdditiveSprites(useAdditiveSprites);

            // Lets the logo react whenever a celebration starts or stops.
            data.celebrationManager.SetCelebrationStartedAndStoppedDelegates(kissLogo.HandleCelebrationsStarted, kissLogo.HandleCelebrationsStopped);

            // The set rectangles are copied into data after the base setup, when
            // GetRectForNormalSet and GetRectForColossalSet can return them.
            data.pRect_MainSet = GetRectForNormalSet();
            data.pRect_ColossalSet = GetRectForColossalSet();
            bReelsNudge = true;
        }

        #endregion

        #region RENDER

        public override void RenderGameLogoAndInfoBanners()
        {
            kissLogo.Draw();
        }
        public override void RenderSymbolOverlayLayer()
        {
            base.RenderSymbolOverlayLayer();

            freeSpinBonus.RenderBonusHits();

            //For testing slot game.
            freeSpinBonus.SetInstaSpinsEnabled(bInstaSpinsEnabled);
            // Drawn after the bonus hits, so bonus symbols and their highlighters sit on top of
            // them in this layer.
            RenderBonusSpritesAndHighlighters();
        }
        public override void RenderTouchToStartLayer()
        {
            base.RenderTouchToStartLayer();

            // The free spin super-game overlay is drawn above the base touch-to-start layer.
            freeSpinBonus.RenderSuperGameOverlay();
        }
        public override void RenderGameOverlay()
        {
            base.RenderGameOverlay();

            // All ten explosion sprites are drawn every frame; the ones not in a transfer are at
            // fade level 0.
            int i;
            for (i = 0; i < pSprites_MainReelTransferExplosion.Length; ++i)
            {
                pSprites_MainReelTransferExplosion[i].Draw();
            }
            for (i = 0; i < pSprites_ColossalReelTransferExplosion.Length; ++i)
            {
                pSprites_ColossalReelTransferExplosion[i].Draw();
            }
        }
        protected override void DrawRetriggerGraphics()
        {
            // Retrigger graphics from the free spin bonus go under the base retrigger drawing.
            freeSpinBonus.RenderRetriggerGraphics();
            base.DrawRetriggerGraphics();
        }

        #endregion

        #region INGAME_EVENTS

        /// <summary>
        /// Only the list for the current mode is cleared, so base-game flags survive a free spin
        /// round and the reverse; the highlighters are then rebuilt for that mode.
        /// </summary>
        public override void ClearOverlaysAndSetSymbolTypes()
        {
            freeSpinBonus.ClearOverlaysAndSetSymbolTypes();

            if (m_bDoingFreeSpins)
            {
                pList_IsBonusTriggerAFrickingColossalFS.Clear();
            }
            else
            {
                pList_IsBonusTriggerAFrickingColossalBase.Clear();
            }

            if (m_bDoingFreeSpins)
            {
                pList_BonusHighlighterSprites_Free = CreateBonusSymbolHighlighters();
            }
            else
            {
                pList_BonusHighlighterSprites_Main = CreateBonusSymbolHighlighters();
            }
        }

        public override void AddSlotEventListeners()
        {
            base.AddSlotEventListeners();

            kissLogo.AddSlotEventListeners();
            // Paired with the removal in RemoveSlotEventListeners so the heat meter handler is not
            // left registered.
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.BONUS_ENDED, HandleBonusEnded);
        }
        protected override void ResetSpinBasedVariables()
        {
            base.ResetSpinBasedVariables();
            // Resets the per-spin transfer state so explosion staggering starts at 0 ms and skill
            // stop can skip the wait round again.
            iTransferredReelCount = 0;
            bDisableSkipTransferAnimation = false;
        }
        public override void StartStoryboardMusic(float fFadeInTime)
        {
            if (!m_bDoingFreeSpins)  //just in case something bad happens.
            {
                // Each call draws a new track through pRWR_Storyboard.
                m_pSampleStoryBoardMusic = GetStoryboardMusicSample();

                if (m_pSampleStoryBoardMusic != null)
                {
                    // The track fades in over fFadeInTime and loops until StopStoryboardMusic
                    // fades it out.
                    m_pSampleStoryBoardMusic.SetFadeIn(
                            fFadeInTime,
                            (int)_MUSIC_FADEOUT_DURATION,
                            PhantomSample.PS_AUTO_LOOP);
                }

                // The intro is faded out with the same duration the storyboard track fades in
                // with.
                FadeOutIntro(fFadeInTime);
            }
        }
        /// <summary>
        /// Landing sounds play only on a normal spin (no skill stop or insta spins) for a reel
        /// holding a bonus symbol, with extra count limits on reels 7 and 9.
        /// </summary>
        public override bool CanPlayReelLanding(int iReelID)
        {
            if (!m_bDoingSkillStop && !bInstaSpinsEnabled && ReelHasBonusSymbol(iReelID))
            {
                // Counts are cumulative up to this reel: for reel 9 with 2 bonus symbols so far
                // the result is false, and with 3 it is true; reel 7 needs at least 2.
                int iNumBonusSymbols = GetNumberOfBonusSymbolsSoFar(iReelID);
                //Do not play the reel landing on the last reel.
                if (iReelID == 7 && iNumBonusSymbols < 2)
                {
                    return false;
                }
                if (iReelID == 9 && iNumBonusSymbols < 3)
                {
                    return false;
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        protected override void PlayBonusLanding(int iReelID, float fTime)
        {
            // The bonus count so far is passed on so the free spin bonus can vary the landing per
            // reel.
            freeSpinBonus.PlayBonusLanding(iReelID, fTime, GetNumberOfBonusSymbolsSoFar(iReelID));

        }

        public override void StopStoryboardMusic(float fFadeOutTime)
        {
            // Only fades a track that exists and is playing, so calling this with no music is
            // harmless.
            if (m_pSampleStoryBoardMusic != null && m_pSampleStoryBoardMusic.IsPlaying())
            {
                m_pSampleStoryBoardMusic.SetFadeOut(
                        fFadeOutTime,
                        -1,
                        8);
            }
        }

        /// <summary>
        /// Transfer rounds are queued before the base pre-pay rounds, with the wait round first so
        /// the explosions finish before symbols are swapped.
        /// </summary>
        protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            if (DidATransferOccurThisSpin())
            {
                // A skill stop skips the wait round unless a transfer animation was already
                // scheduled, and insta spins always skip it.
                if ((!m_bDoingSkillStop || bDisableSkipTransferAnimation) && !bInstaSpinsEnabled)
                {
                    AddWaitForTransferToFinishBonusToQueue(theQueue);
                }
                // The symbol swap round is queued whenever any reel is queued for transfer, even
                // when the wait is skipped.
                AddDoTransfersBonusToQueue(theQueue);
            }
            base.AddPrePayBonusRoundsToQueue(theQueue);
        }
        /// <summary>
        /// True as soon as any reel is flagged for transfer; an empty flag array gives false.
        /// </summary>
        bool DidATransferOccurThisSpin()
        {
            for (int i = 0; i < bReelIsQueuedToTurnToTransferedSymbol.Length; ++i)
            {
                if (bReelIsQueuedToTurnToTransferedSymbol[i]) return true;
            }

            return false;
        }
        /// <summary>
        /// The wait round has unique ID 300, no payline info, no triggered text and zero show and
        /// transition times.
        /// </summary>
        void AddWaitForTransferToFinishBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation pBonus = new BonusInformation();
            pBonus.bNeedsToShowPaylineInfo = false;
            pBonus.bNeedToShowTriggeredText = false;
            pBonus.eTaskType = BonusRoundTasks.BONUS;
            pBonus.iUniqueID = 300;
            pBonus.fTimeToShowTriggered = _FLOAT0;
            pBonus.fTimeToTransitionOutOf = _FLOAT0;
            AddBonusToQueue(pBonus, theQueue);
        }
        /// <summary>
        /// The swap round has unique ID 301 with show and transition times of 1.
        /// </summary>
        void AddDoTransfersBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation pBonus = new BonusInformation();
            pBonus.bNeedsToShowPaylineInfo = false;
            pBonus.bNeedToShowTriggeredText = false;
            pBonus.eTaskType = BonusRoundTasks.BONUS;
            pBonus.iUniqueID = 301;
            pBonus.fTimeToShowTriggered = _FLOAT1;
            pBonus.fTimeToTransitionOutOf = _FLOAT1;
            AddBonusToQueue(pBonus, theQueue);
        }

        protected override void PostSpinCleanup()
        {
            base.PostSpinCleanup();

            // Anticipation can still be playing after the spin ends, so it is faded out over 250
            // ms starting now.
            if (assetMap_Kiss.pSample_BonusAnticipation.IsPlaying())
            {
                pSprite_DummyTimer.QueueFadeOutSound(
                        PhantomUtil.PhantomGetTimeMS(),
                        _STANDARD_FADE_DURATION,
                        assetMap_Kiss.pSample_BonusAnticipation,
                        false);
            }
        }

        #endregion

        #region CHEAT

        protected override void InitCheatWindow()
        {
            base.InitCheatWindow();

            pCheatWindow.AddCustomCheat("Trigger Free Spins", new HydraPhantomButton.HandleButtonEvent(CheatRandomFreeSpins), true);
            pCheatWindow.AddCustomCheat("Trigger Wild Transfer", new HydraPhantomButton.HandleButtonEvent(CheatTriggerWildTransfer), true);
            pCheatWindow.AddCustomCheat("Kill Free Spins", new HydraPhantomButton.HandleButtonEvent(CheatKillFreeSpins), true);

            // Loads the fixed reel-stop tables into the cheat window right after the custom
            // buttons are added.
            CheatActivateFreeSpinCheat();
        }
        /// <summary>
        /// Only acts during free spins; each press flips the win-line sample between volume 0 and
        /// 100.
        /// </summary>
        void CheatTestHeatMeterMusic(ButtonEvent e)
        {
            if (!m_bDoingFreeSpins) return;

            if (cheatTestHeatMeterSync)
            {
                freeSpinBonus.pSample_WinLine.SetVolume(_FLOAT0);
            }
            else
            {
                freeSpinBonus.pSample_WinLine.SetVolume(_VOLUME_FULL);
            }
            cheatTestHeatMeterSync = !cheatTestHeatMeterSync;
        }

        /// <summary>
        /// Passed to both the celebration manager and the logo during setup.
        /// </summary>
        bool useAdditiveSprites = true;
        /// <summary>
        /// -10 means no test celebration is running; any other value is the one to end on the next
        /// call.
        /// </summary>
        int testCelibration = -10;
        void CheatTestCelebration2(ButtonEvent e)
        {
            CheatTestCelebration(2);
        }
        void CheatTestCelebration3(ButtonEvent e)
        {
            CheatTestCelebration(3);
        }
        void CheatTestCelebration4(ButtonEvent e)
        {
            CheatTestCelebration(4);
        }
        /// <summary>
        /// Alternate calls begin and end: calling with 3 begins celebration 3, and the next call
        /// ends 3 whatever target it is given.
        /// </summary>
        void CheatTestCelebration(int targetCelebration)
        {
            if (testCelibration == -10)
            {
                testCelibration = targetCelebration;
                data.celebrationManager.BeginCelebration(testCelibration);
            }
            else
            {
                data.celebrationManager.EndCelebration(testCelibration);
                testCelibration = -10;
            }
        }

        /// <summary>
        /// Sets m_iNumberOfFreeSpins to 1 and only while free spins are running.
        /// </summary>
        void CheatKillFreeSpins(ButtonEvent e)
        {
            if (m_bDoingFreeSpins)
            {
                m_iNumberOfFreeSpins = 1;
            }
        }

        /// <summary>
        /// Builds two fixed tables, one per index 0 and 1, each with one stop for every reel 0-9;
        /// the two differ only on reels 0, 2 and 4.
        /// </summary>
        void CheatActivateFreeSpinCheat()
        {
            int[][][] ppA = new int[2][][];
            for (int i = 0; i < ppA.Length; ++i)
            {
                ppA[i] = new int[10][];
                ppA[i][0] = new int[1];
                ppA[i][1] = new int[1];
                ppA[i][2] = new int[1];
                ppA[i][3] = new int[1];
                ppA[i][4] = new int[1];
                ppA[i][5] = new int[1];
                ppA[i][6] = new int[1];
                ppA[i][7] = new int[1];
                ppA[i][8] = new int[1];
                ppA[i][9] = new int[1];
                ppA[i][0][0] = (i == 0) ? 25 : 162;
                ppA[i][1][0] = 0;
                ppA[i][2][0] = (i == 0) ? 85 : 129;
                ppA[i][3][0] = 0;
                ppA[i][4][0] = (i == 0) ? 29 : 156;
                ppA[i][5][0] = 0;
                ppA[i][6][0] = 0;
                ppA[i][7][0] = 177;
                ppA[i][8][0] = 0;
                ppA[i][9][0] = 177;
            }

            pCheatWindow.ActivateFreeSpinCheat(ppA);
        }

        /// <summary>
        /// Targets symbol 17 on main reels 0, 2 and 4 and symbol 48 on colossal reels 5, 7 and 9 of
        /// the reel set in use, with random stops elsewhere.
        /// </summary>
        void CheatRandomFreeSpins(ButtonEvent e)
        {
            int mainReelSetToUse = GetAppropriateReelSet();
            HydraReelSet rs = pListReelSets.At(mainReelSetToUse);

            int i;
            int[][] ppA = new int[10][];
            ppA[0] = new int[1];
            ppA[1] = new int[1];
            ppA[2] = new int[1];
            ppA[3] = new int[1];
            ppA[4] = new int[1];
            ppA[5] = new int[1];
            ppA[6] = new int[1];
            ppA[7] = new int[1];
            ppA[8] = new int[1];
            ppA[9] = new int[1];
            ppA[0][0] = rs.GetReel(0).GetRandomReelStopForDesiredLandingSymbol(17);
            ppA[1][0] = rs.GetReel(1).GetRandomReelStop();
            ppA[2][0] = rs.GetReel(2).GetRandomReelStopForDesiredLandingSymbol(17);
            ppA[3][0] = rs.GetReel(3).GetRandomReelStop();
            ppA[4][0] = rs.GetReel(4).GetRandomReelStopForDesiredLandingSymbol(17);
            ppA[5][0] = rs.GetReel(5).GetRandomReelStopForDesiredLandingSymbol(48);
            ppA[6][0] = rs.GetReel(6).GetRandomReelStop(); // up to you what fun stops just don't let the wild symbol land
            ppA[7][0] = rs.GetReel(7).GetRandomReelStopForDesiredLandingSymbol(48);
            ppA[8][0] = rs.GetReel(8).GetRandomReelStop();
            ppA[9][0] = rs.GetReel(9).GetRandomReelStopForDesiredLandingSymbol(48);
            // Reels are moved to the chosen stops before the same table is handed to
            // CheatAllReels.
            for (i = 0; i < rs.GetNumberOfReels(); ++i)
            {
                rs.GetReel(i).SetReelPosition(ppA[i][0]);
            }

            rs.CheatAllReels(ppA);
            rs.SetReelsToCheat();
        }
        /// <summary>
        /// Targets symbol 0 on every main reel and symbol 23 on every colossal reel of the reel set
        /// in use.
        /// </summary>
        void CheatTriggerWildTransfer(ButtonEvent e)
        {
            int i;
            int[][] wild = new int[10][];
            int mainReelSetToUse = GetAppropriateReelSet();
            HydraReelSet rs = pListReelSets.At(mainReelSetToUse);

            wild[0] = new int[1];
            wild[1] = new int[1];
            wild[2] = new int[1];
            wild[3] = new int[1];
            wild[4] = new int[1];
            wild[5] = new int[1];
            wild[6] = new int[1];
            wild[7] = new int[1];
            wild[8] = new int[1];
            wild[9] = new int[1];
            wild[0][0] = rs.GetReel(0).GetRandomReelStopForDesiredLandingSymbol(0);
            wild[1][0] = rs.GetReel(1).GetRandomReelStopForDesiredLandingSymbol(0);
            wild[2][0] = rs.GetReel(2).GetRandomReelStopForDesiredLandingSymbol(0);
            wild[3][0] = rs.GetReel(3).GetRandomReelStopForDesiredLandingSymbol(0);
            wild[4][0] = rs.GetReel(4).GetRandomReelStopForDesiredLandingSymbol(0);
            wild[5][0] = rs.GetReel(5).GetRandomReelStopForDesiredLandingSymbol(23);
            wild[6][0] = rs.GetReel(6).GetRandomReelStopForDesiredLandingSymbol(23);
            wild[7][0] = rs.GetReel(7).GetRandomReelStopForDesiredLandingSymbol(23);
            wild[8][0] = rs.GetReel(8).GetRandomReelStopForDesiredLandingSymbol(23);
            wild[9][0] = rs.GetReel(9).GetRandomReelStopForDesiredLandingSymbol(23);
            for (i = 0; i < rs.GetNumberOfReels(); ++i)
            {
                rs.GetReel(i).SetReelPosition(wild[i][0]);
            }

            rs.CheatAllReels(wild);
            rs.SetReelsToCheat();
        }

        #endregion CHEAT

        /// <summary>
        /// These three overrides all return 23.
        /// </summary>
        protected override int GetColossalSymbolHeightIndex()
        {
            return 23;
        }
        protected override int GetFirstColossalSymbolImageIndex()
        {
            return 23;
        }
        protected override int GetNumberOfNormalSymbols()
        {
            return 23;
        }
        protected override PhantomTexture GetNormalReelFrameTexture()
        {
            return assetMap_Kiss.pTexture_MainReelframe;
        }
        protected override PhantomPoint GetNormalReelFrameMidPosition()
        {
            return assetMap_Kiss.coordloader_Kiss.GetMidPoint(1);
        }
        protected override PhantomTexture GetColossalReelFrameTexture()
        {
            return assetMap_Kiss.pTexture_ColossalReelframe;
        }
        protected override PhantomPoint GetColossalReelFrameMidPosition()
        {
            return assetMap_Kiss.coordloader_Kiss.GetMidPoint(2);
        }
        /// <summary>
        /// In free spins the win-line sample is brought to full volume instead of being started; in
        /// the base game the guitar sample is played.
        /// </summary>
        protected override void PlayHeatMeterSample()
        {
            if (m_bDoingFreeSpins)
            {
                freeSpinBonus.pSample_WinLine.SetVolume(_VOLUME_FULL);
            }
            else
            {
                assetMap_Kiss.pSample_Copy_of_guitar_winlines5.Play();
            }
        }

        /// <summary>
        /// Mirrors PlayHeatMeterSample: free spins mute the win-line sample, the base game stops
        /// the guitar sample.
        /// </summary>
        protected override void PlayHeatMeterEndSample()
        {
            if (m_bDoingFreeSpins)
            {
                freeSpinBonus.pSample_WinLine.SetVolume(_FLOAT0);
            }
            else
            {
                assetMap_Kiss.pSample_Copy_of_guitar_winlines5.Stop();
            }
        }
        /// <summary>
        /// The index comes from pRWR_Storyboard, whose range was set to the sample array length in
        /// InitPostAssetVariables.
        /// </summary>
        public override PhantomSample GetStoryboardMusicSample()
        {
            int iIndex = pRWR_Storyboard.GetNextIndex();
            return assetMap_Kiss.pSamples_KissNorvaTixs[iIndex];
        }
        /// <summary>
        /// Returning null means no triggered bell sample is given for this game.
        /// </summary>
        protected override PhantomSample GetTriggeredBellSample()
        {
            return null;
        }

        /// <summary>
        /// Storyboard music fades over 100 ms, and the anticipation sample is started only if it is
        /// not already playing, so later reels do not restart it.
        /// </summary>
        protected override void PlayAnticipationSample(int iReelID)
        {
            StopStoryboardMusic(_MUSIC_FADEOUT_DURATION);
            if (!assetMap_Kiss.pSample_BonusAnticipation.IsPlaying())
            {
                assetMap_Kiss.pSample_BonusAnticipation.Play();
            }
        }

        /// <summary>
        /// Anticipation stops only at the last reel: with 10 reels the test is iReelID &gt;= 9.
        /// </summary>
        protected override void StopAnticipationSample(int iReelID)
        {
            if (iReelID >= nNumberOfTotalReels - 1)
            {
                assetMap_Kiss.pSample_BonusAnticipation.Stop();
            }
        }

        protected override PhantomTexture GetRetriggerGraphic()
        {
            return assetMap_Kiss.pTexture_RetriggerText;
        }
        protected override PhantomFont GetRetriggerFont()
        {
            return assetMap_Kiss.pFont_Dropdown;
        }
        protected override PhantomPoint GetRetriggerTextLocation()
        {
            return assetMap_Kiss.coordloader_Kiss.GetMidPoint(18);
        }

        protected override void PlayBonusTallySound()
        {
            //do not play this sample
        }

        /// <summary>
        /// Marks the transfer as not skippable, queues the main and colossal explosions and
        /// advances the transfer count; the returned time is the colossal timeline's end, since the
        /// main one does not move fTime.
        /// </summary>
        protected override float PerformTransferOnSprites(float fTime, int iReelID)
        {
            bDisableSkipTransferAnimation = true;
            PlayMainReelExplosionForTransfer(fTime, iReelID);
            fTime = PlayColossalReelExplosionForTransfer(fTime, iReelID);
            iTransferredReelCount++;
            return fTime;
        }

        /// <summary>
        /// A zero duration makes nudge moves jump straight to their end point.
        /// </summary>
        protected override float GetNudgingDuration()
        {
            return 0f;
        }

        /// <summary>
        /// Explosions are staggered by transfer order: the first transfer starts at fTime, the
        /// third 500 ms later.
        /// </summary>
        float PlayMainReelExplosionForTransfer(float fTime, int iReelID)
        {
            // Example: with two transfers already animated, fInterval is 250 * 2 = 500 ms.
            float fInterval = _STANDARD_FADE_DURATION * iTransferredReelCount;

            float fStartTime = fTime + fInterval;

            if (!bInstaSpinsEnabled)
            {
                pSprites_MainReelTransferExplosion[iReelID].QueueFade(fStartTime, _FLOAT0, _FLOAT1, _FLOAT0);
                pSprites_MainReelTransferExplosion[iReelID].QueueStartAnimation(fStartTime);
                pSprite_DummyTimer.QueuePlaySound(fStartTime, assetMap_Kiss.pSample_GENE_EXPLODE);

                // The main explosion fades back out 2000 ms after it starts.
                pSprites_MainReelTransferExplosion[iReelID].QueueFade(fStartTime + _FREESPINS_TRANSITION_OUT_DURATION, _FLOAT1, _FLOAT0, _FLOAT0);
            }

            return fTime;
        }

        /// <summary>
        /// Schedules the colossal reel explosion, then fades in the transfer sprites row by row
        /// from the bottom, and returns when the explosion ends.
        /// </summary>
        float PlayColossalReelExplosionForTransfer(float fTime, int iReelID)
        {
            // Sound is queued only when the helper has nothing pending, so overlapping transfers
            // in one spin don't queue the same sounds twice.
            bool ret = pSprite_ExplosionHelper.ActionsComplete();

            // With 5 main reels this adds 1250 ms, just past the 1000 ms start of a fifth
            // staggered main explosion.
            fTime += _STANDARD_FADE_DURATION * nNumberOfNormalReels;	//Wait for main sprites to fade in.

            if (!bInstaSpinsEnabled)
            {
                pSprites_ColossalReelTransferExplosion[iReelID].QueueFade(fTime, _FLOAT0, _FLOAT1, _FLOAT0);
                pSprites_ColossalReelTransferExplosion[iReelID].QueueStartAnimation(fTime);
                if (ret)
                {
                    pSprite_ExplosionHelper.QueuePlaySound(fTime, assetMap_Kiss.pSample_GENE_BREATH);
                    pSprite_ExplosionHelper.QueuePlaySound(fTime + _SOUND_FIRE_DELAY, assetMap_Kiss.pSample_GENE_BACKGROUND_FIRE);
                }
            }
            // Rows start fading in 1250 ms after the colossal explosion starts.
            fTime += _WILD_TRANSFER_WAIT_DURATION * _FLOAT_HALF;

            //The explosion animates backwards.
            HydraReelSet pRS = pListReelSets.At(GetAppropriateReelSet());
            for (int iRow = pRS.GetNumberOfVisibleRowsForReel(nNumberOfNormalReels + iReelID) - 1; iRow > -1; --iRow)
            {
                // Lower rows go first: with 3 visible rows, rows 2, 1 and 0 get delays 0, 50 and
                // 100 ms.
                float fDelay = _SYMBOL_APPEAR_INTERVAL * (pRS.GetNumberOfVisibleRowsForReel(nNumberOfNormalReels + iReelID) - 1 - iRow);

                // The position is looked up with iRow + 1 while the transfer sprite list is
                // indexed with iRow.
                PhantomPoint position = GetSymbolMidPosition(GetAppropriateReelSet(), iReelID + nNumberOfNormalReels, (iRow + 1));
                PhantomSprite pSprite = pList_TransferSprites[iReelID][iRow];

                pSprite.SetMidPosition(position);
                pSprite.SetScale(_WILD_EXPLOSION_SCALE);

                if (!bInstaSpinsEnabled)
                {
                    pSprite.QueueFade(fTime + fDelay, _FLOAT0, _FLOAT1, _FLOAT0);
                    // The fire wipe sound is queued only once per call, on the first row, because
                    // ret is cleared afterwards.
                    if (ret)
                    {
                        pSprite_ExplosionHelper.QueuePlaySound(fTime + fDelay, assetMap_Kiss.pSample_GENE_FIRE_WIPE);
                        ret = false;
                    }
                }
            }
            fTime += _SEC2MS; //Should last for a second anyway.

            if (!bInstaSpinsEnabled)
            {
                // Example: called with fTime t, the explosion fades in at t + 1250, rows start at
                // t + 2500, and it fades out and returns at t + 3500.
                pSprites_ColossalReelTransferExplosion[iReelID].QueueFade(fTime, _FLOAT1, _FLOAT0, _FLOAT0);
            }

            return fTime;
        }
        protected override float GetTimeBetweenReelNudges()
        {
            return _STANDARD_FADE_DURATION;
        }
        /// <summary>
        /// Each duplicated sprite fades in and moves to its end point 1500 ms after fTime; with
        /// insta spins it is set at once. Example: fTime 0 returns 250, so the next reel's nudge
        /// starts 250 ms later.
        /// </summary>
        protected override float PerformReelNudge(float fTime, int iReelID)
        {
            PhantomArrayList<PhantomSprite> pSprites = pList_NudgingSprites[iReelID];
            for (int i = 0; i < pSprites.Size(); ++i)
            {
                PhantomPoint pptEnd = GetNudgingSpritesEndPosition(iReelID, i, GetNudgeDirection(iReelID));
                PhantomSprite pDuplicatedSprite = pSprites.At(i);
                if (!bInstaSpinsEnabled)
                {
                    pDuplicatedSprite.QueueFade(fTime + _REEL_NUDGE_DURATION, _FLOAT0, _FLOAT1, _FLOAT0);
                    // With GetNudgingDuration at 0, the move lands on pptEnd at the same moment as
                    // the fade-in.
                    pDuplicatedSprite.QueueMove(fTime + _REEL_NUDGE_DURATION, pSprites[i].GetMidPosition(), pptEnd, GetNudgingDuration());
                }
                else
                {
                    //Skipping reel nudges.
                    pDuplicatedSprite.SetFadeLevel(1.0f);
                    pDuplicatedSprite.SetMidPosition(pptEnd);
                }
            }
            // The gap between reels is the 250 ms from GetTimeBetweenReelNudges.
            fTime += GetTimeBetweenReelNudges();

            return fTime;
        }

        /// <summary>
        /// Builds one animated trigger sprite per bonus symbol, choosing colossal or main animation
        /// by reel index, and records whether that reel is colossal.
        /// </summary>
        protected override void FinalizeCreateBonusSymbolHighlighters(int reel, int row, HydraSymbol[] currentSlotSymbols, PhantomArrayList<PhantomSprite> pList_HighlighterBonusSprites, int symbolSize)
        {
            PhantomSprite phantomSprite = new PhantomSprite();
            PhantomPoint ptTrigger = GetBonusOverlayPoint(reel);

            PhantomPoint ptbonusHighlighter = new PhantomPoint(_FLOAT_HALF, _FLOAT_HALF);
            PhantomSprite highlighter = new PhantomSprite();
            if (m_bDoingFreeSpins)
            {
                // A flag is pushed on every call; RenderBonusSpritesAndHighlighters pairs flag i
                // with bonus sprite i.
                pList_IsBonusTriggerAFrickingColossalFS.PushBack(reel >= nNumberOfNormalReels);
            }
            else
            {
                pList_IsBonusTriggerAFrickingColossalBase.PushBack(reel >= nNumberOfNormalReels);
            }
            // Reels 5-9 are colossal; both branches take the sprite position from
            // GetBonusOverlayPoint.
            if (reel >= nNumberOfNormalReels)
            {
                ptbonusHighlighter = GetBonusOverlayPoint(reel);
                highlighter.CreateFromAnimatingTileMap(assetMap_Kiss.pAnims_ColossalBonusTrigger);

                if (bCreateSymbolHighlighters)
                {
                    phantomSprite.CreateFromAnimatingTileMap(assetMap_Colossal_Graphics.pAnimTileMap_BonusHighlighter_Colossal_Full);
                    ptTrigger.y += (assetMap_Colossal_Graphics.coordLoader_HydraColossal.GetRect(23).h * _FLOAT_HALF);
                }
            }
            else
            {
                ptbonusHighlighter = GetBonusOverlayPoint(reel);
                highlighter.CreateFromAnimatingTileMap(assetMap_Kiss.pAnims_MainBonusTrigger);

                if (bCreateSymbolHighlighters)
                {
                    phantomSprite.CreateFromAnimatingTileMap(assetMap_Colossal_Graphics.pAnimTileMap_BonusHighlighter_Normal_Full);
                    ptTrigger.y += (assetMap_Colossal_Graphics.coordLoader_HydraColossal.GetRect(17).h * _FLOAT_HALF);
                }
            }
            // The sprite and its position are stored only when the animation tile map exists, in
            // the free spin or main lists by current mode.
            if (highlighter.GetAnimatingTileMap() != null)
            {
                highlighter.SetFadeLevel(_FLOAT1);
                highlighter.SetMidPosition(ptbonusHighlighter);

                if (m_bDoingFreeSpins)
                {
                    pList_BonusSymbolPositions_Free.Add(ptbonusHighlighter);
                    pList_BonusSymbols_Free.Add(highlighter);
                }
                else
                {
                    pList_BonusSymbolPositions_Main.Add(ptbonusHighlighter);
                    pList_BonusSymbols_Main.Add(highlighter);
                }
            }
        }

        /// <summary>
        /// Draws bonus sprites and highlighters only while a free spin trigger or retrigger is
        /// shown or the shown winning line is a specific-symbol line.
        /// </summary>
        protected override void RenderBonusSpritesAndHighlighters()
        {
            //This renders AFTER bonus is done, but shouldn't cause errors.

            int i;
            PhantomArrayList<WinningLineInfo> lines = pListReelSets[GetAppropriateReelSet()].GetCurrentWinningLines();
            bool doAnimations = false;

            // Free spin trigger and retrigger always animate, whatever the winning lines hold.
            if (GetCurrentBonusID() == BONUSID_FREE_SPIN_TRIGGERED || GetCurrentBonusID() == BONUSID_FREE_SPIN_RETRIGGERED)
            {
                doAnimations = true;
            }
            else if (lines.Size() == 1 && (GetCurrentBonusID() != BONUSID_HEAT_METER_COUNTUP))
            {
                // With exactly one winning line outside the heat meter count-up, that line alone
                // decides.
                if (lines[0].winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
                {
                    doAnimations = true;
                }
            }
            else if (!doAnimations && lines.Size() > 0 && m_iCurrentWinningLineIndex >= 0 && m_iCurrentWinningLineIndex < lines.Size())
            {
                // Otherwise the line the payline cycle is showing decides, provided the index is
                // within the list.
                if (lines[m_iCurrentWinningLineIndex].winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
                {
                    doAnimations = true;
                }
            }

            if (doAnimations)
            {
                int numHighlighters = m_bDoingFreeSpins ? pList_BonusHighlighterSprites_Free.Size() : pList_BonusHighlighterSprites_Main.Size();
                int numBargainBinSprites = m_bDoingFreeSpins ? pList_BonusSymbols_Free.Size() : pList_BonusSymbols_Main.Size();

                PhantomRect r;
                r = new PhantomRect();

                // Flags for the current mode, kept in step with the bonus sprite list by
                // FinalizeCreateBonusSymbolHighlighters.
                PhantomArrayList<bool> qwer = m_bDoingFreeSpins ? pList_IsBonusTriggerAFrickingColossalFS : pList_IsBonusTriggerAFrickingColossalBase;

                for (i = 0; i < numBargainBinSprites; i++)
                {
                    // Each bonus sprite is clipped to the colossal or main set rectangle according
                    // to its flag.
                    r = qwer.At(i) ? GetRectForColossalSet() : GetRectForNormalSet();
                    DrawUtils.SetClipRect(r);

                    if (m_bDoingFreeSpins)
                    {
                        pList_BonusSymbols_Free[i].Update();
                        pList_BonusSymbols_Free[i].Draw();
                    }
                    else
                    {
                        pList_BonusSymbols_Main[i].Update();
                        pList_BonusSymbols_Main[i].Draw();
                    }
                    DrawUtils.UnSetClipRect();
                }

                // Highlighters reuse r as left by the last bonus sprite, or the empty new
                // PhantomRect when there were none.
                for (i = 0; i < numHighlighters; ++i)
                {
                    DrawUtils.SetClipRect(r);
                    if (m_bDoingFreeSpins)
                    {
                        pList_BonusHighlighterSprites_Free[i].Update();
                        pList_BonusHighlighterSprites_Free[i].Draw();
                    }
                    else
                    {
                        pList_BonusHighlighterSprites_Main[i].Update();
                        pList_BonusHighlighterSprites_Main[i].Draw();
                    }
                    DrawUtils.UnSetClipRect();
                }
            }
        }

        public override void UpdateGame()
        {
            base.UpdateGame();

            kissLogo.Update();
            // The helper must be updated each frame so its queued sounds fire and ActionsComplete
            // can turn true for later transfers.
            pSprite_ExplosionHelper.Update();

            int i;
            for (i = 0; i < pSprites_MainReelTransferExplosion.Length; ++i)
            {
                pSprites_MainReelTransferExplosion[i].Update();
            }

            for (i = 0; i < pSprites_ColossalReelTransferExplosion.Length; ++i)
            {
                pSprites_ColossalReelTransferExplosion[i].Update();
            }
        }
        public override void UpdateControlSprite()
        {
            //Nothing.
        }
        /// <summary>
        /// Advances payline display by time during payouts; with insta spins it does nothing.
        /// </summary>
        public override void UpdatePaylineLayer()
        {
            if (!bInstaSpinsEnabled)
            {
                float fTimer = m_fPaylineCycleRate;
                HydraReelSet pReelSetWinner = pListReelSets.At(GetAppropriateReelSet());
                PhantomArrayList<WinningLineInfo> lines = pReelSetWinner.GetCurrentWinningLines();

                if (m_eGameState == GameStates.SHOWING_PAYOUTS)
                {
                    // A line with paylineIndex -1 that is not the last one in the list is held 4
                    // times longer, e.g. a 1000 ms cycle rate becomes 4000 ms.
                    if (m_iCurrentWinningLineIndex >= 0 && lines.Size() > 0 && m_iCurrentWinningLineIndex + 1 < lines.Size())
                    {
                        WinningLineInfo pWinningLineInfo = lines.At(m_iCurrentWinningLineIndex);
                        if (pWinningLineInfo.paylineIndex == -1)
                        {
                            fTimer *= _PAYLINE_CYCLE_MULTIPLYER;
                        }
                    }

                    // The timer restarts only when a line is advanced, so the wait is measured
                    // from the last change.
                    if (PhantomUtil.PhantomGetTimeMS() - m_fPaylineChangedTimer > fTimer)
                    {
                        AdvanceWinningLines();

                        m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();
                    }
                }
            }
        }
        /// <summary>
        /// The free spin trigger is shown for 4000 ms, or for the free spin bonus's insta duration
        /// when insta spins are on.
        /// </summary>
        protected override float GetTimeToShowTriggeredForBonus(int iBonusID)
        {
            if (iBonusID == KissHydraFreeSpinBonus.BONUSID_FREE_SPIN_TRIGGERED)
            {
                return bInstaSpinsEnabled ? KissHydraFreeSpinBonus._BONUSID_FREE_SPIN_TRIGGERED_DURATION_INSTA : _BONUS_TRIGGERED_SHOW_DURATION;
            }
            else
            {
                return base.GetTimeToShowTriggeredForBonus(iBonusID);
            }
        }

        #region BONUSPROCESSING

        /// <summary>
        /// The base init runs first, then the transfer rounds, then the free spin bonus gets the ID
        /// whatever it is.
        /// </summary>
        public override void InitBonus()
        {
            base.InitBonus();

            switch (GetCurrentBonusID())
            {
                case BONUSID_WILD_TRANSFER_WHEEL_ANIMATIONS:
                    InitWaitForTransferAnimBonus();
                    break;
                case BONUSID_WILD_TRANSFER_DO_TRANSFER:
                    InitDoSwitchSymbolsBonus();
                    break;
            }

            freeSpinBonus.InitBonus(GetCurrentBonusID());
        }

        /// <summary>
        /// Sets a 2500 ms dummy action; UpdateWaitForTransferAnimBonus waits for it to finish. With
        /// insta spins nothing is queued, so the round ends on its first update.
        /// </summary>
        void InitWaitForTransferAnimBonus()
        {
            if (!bInstaSpinsEnabled)
                pSprite_DummyTimer.QueueDummyAction(PhantomUtil.PhantomGetTimeMS() + _WILD_TRANSFER_WAIT_DURATION, _FLOAT1);
        }
        /// <summary>
        /// Symbols are swapped as soon as the round starts, and its update then goes straight to
        /// the payout check.
        /// </summary>
        void InitDoSwitchSymbolsBonus()
        {
            ChangeTransferredSymbols();
        }

        void UpdateDoSwitchSymbolsBonus()
        {
            CheckPayoutStatus();
        }

        /// <summary>
        /// The retrigger frame's move time is added before the base computes its duration.
        /// </summary>
        protected override float InitRetriggerBonusAndReturnDuration(float fTime)
        {
            if (!bInstaSpinsEnabled)
            {
                fTime += freeSpinBonus.MoveRetriggerFrame(fTime, true);
            }

            return base.InitRetriggerBonusAndReturnDuration(fTime);
        }

        /// <summary>
        /// Once the dummy timer has no pending actions the frame is moved back, 250 ms after fTime.
        /// </summary>
        protected override void UpdateRetriggerBonus(float fTime)
        {
            if (pSprite_DummyTimer.ActionsComplete() && !bInstaSpinsEnabled)
            {
                freeSpinBonus.MoveRetriggerFrame(fTime + _STANDARD_FADE_DURATION, false);
            }

            base.UpdateRetriggerBonus(fTime);
        }

        /// <summary>
        /// The free spin bonus updates before the heat meter and transfer cases run.
        /// </summary>
        public override void UpdateBonus()
        {
            base.UpdateBonus();

            freeSpinBonus.Update(GetCurrentBonusID());

            switch (GetCurrentBonusID())
            {

                case BONUSID_HEAT_METER_COUNTUP:
                    UpdateHeatMeterCountupBonus();
                    break;
                case BONUSID_WILD_TRANSFER_WHEEL_ANIMATIONS:
                    UpdateWaitForTransferAnimBonus();
                    break;
                case BONUSID_WILD_TRANSFER_DO_TRANSFER:
                    UpdateDoSwitchSymbolsBonus();
                    break;
            }
        }

        /// <summary>
        /// Payouts are checked only after the dummy timer's queued wait ends.
        /// </summary>
        void UpdateWaitForTransferAnimBonus()
        {
            if (pSprite_DummyTimer.ActionsComplete())
            {
                CheckPayoutStatus();
            }
        }

        /// <summary>
        /// Bonus symbols animate on a free spin trigger or retrigger, the logo is told about the
        /// win on the heat meter count-up, and the free spin bonus is told in every case.
        /// </summary>
        public override void InitBonusTriggered()
        {
            base.InitBonusTriggered();

            switch (GetCurrentBonusID())
            {
                case KissHydraFreeSpinBonus.BONUSID_FREE_SPIN_RETRIGGERED:
                case KissHydraFreeSpinBonus.BONUSID_FREE_SPIN_TRIGGERED:
                    AnimateBonusTriggers();
                    break;
                case BONUSID_HEAT_METER_COUNTUP:
                    InformLogoOfPossibleWin();
                    break;
            }

            freeSpinBonus.Triggered(GetCurrentBonusID());
        }

        /// <summary>
        /// All bonus sprites for the current mode start together at the current time; with insta
        /// spins none start.
        /// </summary>
        void AnimateBonusTriggers()
        {
            int i;
            PhantomArrayList<PhantomSprite> pBonusSymbols = m_bDoingFreeSpins ? pList_BonusSymbols_Free : pList_BonusSymbols_Main;
            PhantomSprite pPhantomSprite;
            float fTime = PhantomUtil.PhantomGetTimeMS();
            for (i = 0; i < pBonusSymbols.Size(); i++)
            {
                pPhantomSprite = pBonusSymbols.At(i);
                if (!bInstaSpinsEnabled)
                {
                    pPhantomSprite.QueueStartAnimation(fTime);
                }
            }
        }

        /// <summary>
        /// Runs every frame of the count-up so the logo meter follows the heat meter timer's fade
        /// level.
        /// </summary>
        void UpdateHeatMeterCountupBonus()
        {
            kissLogo.UpdateHeatMeterFilling(GetClipRectFillPercentage());
        }

        /// <summary>
        /// Fill is fade level times the number of dummy paylines, divided by 100: fade 0.5 with 40
        /// lines gives 0.2.
        /// </summary>
        float GetClipRectFillPercentage()
        {
            HydraReelSet pReelSetWinner = pListReelSets.At(GetAppropriateReelSet());
            int iPaylinesWon = pReelSetWinner.GetDummyPaylines(GetTotalBetAmount(), m_iBetPerLine, m_bDoingFreeSpins).Size();

            return (pSprite_HeatMeterTimer.GetFadeLevel() * iPaylinesWon) / 100.0f;
        }

        /// <summary>
        /// Counts bonus symbols through the last reel, index 9, plus those counted before the
        /// transfer: 3 + 0 asks the math model for the awards for 3 symbols.
        /// </summary>
        protected override int GetNumberOfFreeSpinsAwarded()
        {
            return (mathModel.GetNumberOfInitialFreeSpins(GetNumberOfBonusSymbolsSoFar(nNumberOfTotalReels - 1) + iNumberOfBonusSymbolsBeforeTransfer));
        }

        /// <summary>
        /// Uses the same symbol count as the initial award, passed to the retrigger table instead.
        /// </summary>
        protected override int GetNumberOfRetriggerSpinsAwarded()
        {
            return (mathModel.GetNumberOfRetriggerFreeSpins(GetNumberOfBonusSymbolsSoFar(nNumberOfTotalReels - 1) + iNumberOfBonusSymbolsBeforeTransfer));
        }

        #endregion

        #region GETTERS

        /// <summary>
        /// Starts at the bonus symbol's mid position and shifts it by half a symbol height, using
        /// the main or colossal height by reel. Example with a 100-unit main symbol: a bonus in row
        /// 1 and row 2 adds 50, a bonus only in row 1 subtracts 50, and no bonus in row 1 adds 50.
        /// </summary>
        public PhantomPoint GetBonusOverlayPoint(int iReelID)
        {
            PhantomPoint bonusPoint = GetMidPositionForBonusSymbol(iReelID);

            float size;

            if (iReelID < nNumberOfNormalReels)
                size = data.pRect_MainSymbol.h * _FLOAT_HALF;
            else
                size = data.pRect_ColossalSymbol.h * _FLOAT_HALF;


            HydraReelSet pRS = pListReelSets.At(GetAppropriateReelSet());
            if (pRS.GetHydraSymbolImage(iReelID, 1).IsBonusSymbol())
            {
                if (pRS.GetHydraSymbolImage(iReelID, 2).IsBonusSymbol())
                {
                    bonusPoint.y += (size);
                }
                else
                {
                    bonusPoint.y -= (size);
                }
            }
            else
            {
                bonusPoint.y += (size);
            }

            return bonusPoint;
        }

        /// <summary>
        /// Returns the retrigger award when isRetrigger is true, otherwise the initial award.
        /// </summary>
        public virtual int GetNumberOfFreeSpinsWon(bool isRetrigger = false)
        {
            if (isRetrigger)
                return GetNumberOfRetriggerSpinsAwarded();
            else return GetNumberOfFreeSpinsAwarded();
        }
        public virtual long GetFreeSpinWinAmount()
        {
            return m_i64FreeSpinWinAmount;
        }
        public long GetFreeSpinWinOffset()
        {
            return iFreeSpinWinOffset;
        }
        public virtual long GetBetPerLine()
        {
            return m_iBetPerLine;
        }
        #endregion GETTERS

        protected override float GetTransitionOutOfFreeSpinsFadeDuration()
        {
            return _FREESPINS_TRANSITION_OUT_DURATION;
        }

        /// <summary>
        /// Replaces the base handler without calling it; if any winning symbol on any line in the
        /// event is wild, every winning wild is animated at once.
        /// </summary>
        protected override void HandleShowWinningLine(SlotEvent e)
        {
            SlotEventShowWinningLine pEvent = e as SlotEventShowWinningLine;
            for (int a = 0; a < pEvent.winningLines.Size(); a++)
            {
                //Prep data for the animations.
                WinningLineInfo pWinningLineInfo = pEvent.winningLines.At(a);
                int i;
                HydraSymbol pSlotSym;
                for (i = 0; i < pWinningLineInfo.winningSymbolCount; i++)
                {
                    pSlotSym = pWinningLineInfo.GetSymbolsInPayline().At(i);
                    if (pSlotSym.SymbolIsWild())
                    {
                        //Let's animate all the symbols. They actually did animate individually, it just looked confusing and glitchy.
                        AnimateAllWinningWildsSimultaneously();
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes the temporary winning lines and starts every wild in them with the normal
        /// payline animation, so wilds on different lines play together.
        /// </summary>
        void AnimateAllWinningWildsSimultaneously()
        {
            SetTempWinningLines();
            PhantomArrayList<PhantomArrayList<WinningLineInfo>> pTemp = GetTempWinningLines();
            for (int j = 0; j < pTemp.Size(); ++j)
            {
                int i;
                PhantomArrayList<WinningLineInfo> pList = pTemp.At(j);

                for (i = 0; i < pList.Size(); ++i)
                {
                    WinningLineInfo pWinningLineInfo = pList.At(i);
                    int k;
                    for (k = 0; k < pWinningLineInfo.winningSymbolCount; ++k)
                    {
                        HydraSymbol pSlotSym = pWinningLineInfo.GetSymbolsInPayline().At(k);

                        if (pSlotSym.SymbolIsWild())
                        {
                            pSlotSym.StartAnimation(WinningLineTypes.NORMAL_PAYLINE);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// On the end of the heat meter count-up the logo gets one final fill value.
        /// </summary>
        void HandleBonusEnded(SlotEvent e)
        {
            SlotEventBonusEnded pEvent = e as SlotEventBonusEnded;
            if ((pEvent.bonusID == BONUSID_HEAT_METER_COUNTUP))
            {
                kissLogo.UpdateHeatMeterFilling(GetClipRectFillPercentage());
            }
        }

        /// <summary>
        /// Win type for the logo: 0 for no lines, 1 for paylines only, 2 for a single line with
        /// paylineIndex -1, 3 for several lines where at least one has paylineIndex -1.
        /// </summary>
        void InformLogoOfPossibleWin()
        {
            HydraReelSet pReelSetWinner = pListReelSets.At(GetAppropriateReelSet());
            PhantomArrayList<WinningLineInfo> theList = pReelSetWinner.GetDummyPaylines(GetTotalBetAmount(), m_iBetPerLine, m_bDoingFreeSpins);
            int iWinType = 0;
            if (theList.Size() == 1)
            {
                WinningLineInfo pWinningLineInfo = theList.First();
                iWinType = (pWinningLineInfo.paylineIndex == -1) ? 2 : 1;
            }
            else if (theList.Size() > 1)
            {
                iWinType = 1;
                for (int i = 0; i < theList.Size(); i++)
                {
                    WinningLineInfo pWinningLineInfo = theList.At(i);
                    if (pWinningLineInfo.paylineIndex == -1)
                        iWinType = 3;
                }
            }
            kissLogo.SetHeatMeterWinBehavior(iWinType);
        }

        /// <summary>
        /// Undoes AddSlotEventListeners: the heat meter handler and the logo's listeners are
        /// removed.
        /// </summary>
        public override void RemoveSlotEventListeners()
        {
            base.RemoveSlotEventListeners();

            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.BONUS_ENDED, HandleBonusEnded);

            kissLogo.RemoveSlotEventListeners();
        }
    }
}
