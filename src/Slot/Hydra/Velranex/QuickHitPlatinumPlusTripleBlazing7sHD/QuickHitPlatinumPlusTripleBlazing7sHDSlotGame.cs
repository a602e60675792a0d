//This module deals with the initiation of phantom sprites, reelsets, symbols, and
//loading ids for corresponding locations for things like paylines.  This module also
//handles events that must take place for the bonus round animations.
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.QuickHitPlatinumPlusTripleBlazing7sHD
{
    /// <summary>
    /// Slot game with two reel sets that share one symbol list: set 0 for base play, set 1 for free
    /// spins. It counts bonus and scatter symbols as each reel lands and queues the wheel, pickem,
    /// press-spin-to-start, free-spin tally and retrigger bonus rounds. Each round runs as a small
    /// substate machine timed by dummy actions on pSprite_Timer.
    /// </summary>
    public class QuickHitPlatinumPlusTripleBlazing7sHDSlotGame : HydraReelSlotGame
    {
        /// <summary>
        /// Holds nearly every asset this game reads: sprites, samples, coordinates, math loader and
        /// text assets. It must exist before any Init method below that dereferences it.
        /// </summary>
        private QuickHitPlatinumPlusTripleBlazing7sHDAssetMap assetMap_QH;
        /// <summary>
        /// Used only for the two glow-coin particle systems handed to the celebration manager in
        /// InitCelebrations.
        /// </summary>
        private HydraVelranexAssetMap assetMap_Velranex;
        /// <summary>
        /// Built once in InitSymbolLists and passed to both InitReelSet calls, so both reel sets
        /// share the same HydraSymbol objects. The array index equals the symbol ID used
        /// throughout: 10 and 11 are the per-mode scatters, 12 the jackpot, 13 and 14 the per-mode
        /// bonus symbols.
        /// </summary>
        private HydraSymbol[] pSymbols;
        /// <summary>
        /// These sprites are created without assets and are never drawn. pSprite_Timer gates bonus
        /// substates through queued dummy actions and ActionsComplete. pSprite_SoundTimer schedules
        /// sounds at future times. The two tracker sprites only carry positions that
        /// RenderGameOverlay turns into a clip rectangle.
        /// </summary>
        private PhantomSprite pSprite_Timer,
        pSprite_MovingClipRectTrackerTopLeft,
        pSprite_MovingClipRectTrackerBotRight,
        pSprite_SoundTimer;
        /// <summary>
        /// The free-spin background is created at fade 0 and faded in only when the player starts
        /// free spins in UpdatePressSpinToStart.
        /// </summary>
        private PhantomSprite pSprite_Backgrounds_Bkg,
        pSprite_Backgrounds_FGBkg;
        /// <summary>
        /// Each of these four arrays holds three sprites, one per bonus symbol on a line or one per
        /// anticipating reel 1 to 3. They are all updated and drawn every frame.
        /// </summary>
        private PhantomSprite[] pSprite_BonusSpinSymbolParticles;
        private PhantomSprite[] pSprite_BonusSpinSymbolAnticipation;
        private PhantomSprite[] pSprite_RetriggerSymbolParticles;
        private PhantomSprite[] pSprite_RetriggerSymbolAnticipation;
        /// <summary>
        /// Holds a dummy action scheduled at the end of the current anticipation animation.
        /// AreAnyReelsSpinning reads it through IsBonusHitAnimationFinished.
        /// </summary>
        private PhantomSprite pSprite_AnticipationAnimTimer;
        private PhantomSprite pSprite_FOAK;
        private PhantomSprite pSprite_Wheel;
        private PhantomSprite pSprite_WheelCap;
        private PhantomSprite pSprite_WheelPressSpinToStart;
        private PhantomSprite pSprite_WheelIndicator;
        private PhantomSprite pSprite_WheelCreditWinParticle;
        private PhantomSprite pSprite_Tally,
        pSprite_TallyFont;
        private PhantomSprite pSprite_PickemTransIn;
        private PhantomSprite pSprite_PressSpinToStartIntro;
        private PhantomSprite pSprite_PressSpinToStartOutro;
        private PhantomSprite pSprite_TransitionLogo;
        private PhantomSprite pSprite_Retrigger,
        pSprite_Retrigger_Font;
        private PhantomSprite pSprite_TopProgWinner,
        pSprite_TopProgWinnerFont;
        private PhantomSprite pSprite_ReelCover;
        private PhantomSprite pSprite_MultiplierParticle;
        private PhantomSprite pSprite_FSBnsReelsTxt;

        /// <summary>
        /// Times in milliseconds. 150 is the normal gap between consecutive reel stops. 2000 delays
        /// reel 3 during anticipation and is also reused as the wheel tally count-up length and the
        /// retrigger hold.
        /// </summary>
        private const float _REEL_STOP_TIME = 150,
        _REEL_STOP_TIME_ANTC = 2000,
        _REEL_BOUNCE_TIME = 150;
        /// <summary>
        /// Pay multiple for a five-jackpot win, read from the math model in InitPostAssetVariables.
        /// HandleStartPayoutsEvent multiplies it by the total bet for the displayed amount.
        /// </summary>
        private int topJackpotAmount;
        /// <summary>
        /// These flags let ClearWinningLines and ResetAnticipationAnims skip resetting sprite
        /// arrays that were never started. bRetriggeredSpin keeps the tally bonus off the queue on
        /// a spin that retriggered.
        /// </summary>
        private bool bBonusSpinSymParticlesAnimating,
        bBonusSpinSymAnticipating,
        bRetriggerSpinSymParticlesAnimating,
        bShowingPaychart,
        bRetriggeredSpin;
        /// <summary>
        /// Per-spin counters, filled reel by reel in HandleReelLandedEvent and zeroed in
        /// ResetSpinBasedVariables. A value of exactly 3 in iNumBonusSymbolLanded triggers a bonus
        /// in AddPrePayBonusRoundsToQueue.
        /// </summary>
        private int iNumBonusSymbolLanded;
        private int iTotalNumQHSymbolLanded;
        private int iTotalNumQPHSymbolLanded;
        /// <summary>
        /// Index into pSamples_Norvatix. It advances each time base-game storyboard music stops,
        /// wrapping to 0 after the last track.
        /// </summary>
        private int iCurrentNorvaTixSoundTrack;
        /// <summary>
        /// Bounding rectangle of all five reels, computed in InitBaseGameCoords. It sizes the black
        /// box, is passed to unclipped symbols, clips symbol particles and seeds the free-spin
        /// reveal trackers.
        /// </summary>
        private PhantomRect pRect_AllReels;
        private HydraWheelv2 bonusWheel;
        /// <summary>
        /// Wedge ID the wheel spins to, and its credit value as a multiple of total bet. Both are
        /// read from the math model when the wheel bonus is queued. A value of -1 sends the round
        /// to the pickem path instead of a credit award.
        /// </summary>
        private int wheelStop;
        private long wheelValue;
        /// <summary>
        /// Cheat-window button indices captured right after each button is added, so the two wheel
        /// cheats can recolor and relabel each other.
        /// </summary>
        private int wheelStopCheatButtonIndex,
        wheelStopFSCheatButtonIndex;
        /// <summary>
        /// Substate shared by the wheel, press-spin-to-start and free-spin tally updates. Each of
        /// their Init methods sets it to 0, and the wheel and tally machines both finish in state
        /// 7.
        /// </summary>
        private int m_eBonusSubstate = -1;
        /// <summary>
        /// Start time and length in milliseconds for CountupTallyFont. InitWheelBonus's update and
        /// InitFSTally set them before each count-up begins.
        /// </summary>
        private float tallyCounupStartTime,
        tallyCounupDuration;

        private HydraPickemBonus pickemBonus;
        private IPickemBonusMediaController mc_Pickem;
        /// <summary>
        /// Set when the wheel result is -1. It skips the credit award in InitWheelBonus and routes
        /// the wheel from substate 3 straight to 7.
        /// </summary>
        private bool bShouldDoPickem;
        /// <summary>
        /// -1 means the cheat is off; 0 to 21 select one of the 22 wheel wedges.
        /// </summary>
        private int wheelStopCheat = -1;

        /// <summary>
        /// Key for the HydraTime timer started in CalibrateFreeSpins and stopped in InitFSTally.
        /// Both calls must use this same value.
        /// </summary>
        private int multiplierTimerId = 12341234;

        #region IntiailizingAssets

        public QuickHitPlatinumPlusTripleBlazing7sHDSlotGame()
            : base()
        {
        }

        public override string GetSlotName()
        {
            // Display name returned to the framework.
            return "Quick Hit Platinum Plus Triple Blazing 7s";
        }

        public override bool CollectablesEnabled()
        {
            // Enables collectables; the reel-set details are given in SetupCollectablesInfo.
            return true;
        }

        protected override void SetupCollectablesInfo(CollectablesSlotInfo collectableInfo)
        {
            base.SetupCollectablesInfo(collectableInfo);
            // Registers both reel sets (IDs 0 and 1) with 15 each; only the third argument differs
            // between them.
            collectableInfo.SetReelSetInfo(0, 15, -1);
            collectableInfo.SetReelSetInfo(1, 15, 14);
        }

        public override PhantomSample GetIntroMusic()
        {
            // Intro music comes from the game's own asset map rather than the shared base map.
            return assetMap_QH.pSample_QHP_Game_Intro;
        }

        protected override void InitializeAssetMaps()
        {
            base.InitializeAssetMaps();
            assetMap_QH = new QuickHitPlatinumPlusTripleBlazing7sHDAssetMap(atlas);
            // Adding the map to assetMapManager lets the framework manage its assets along with
            // the base maps.
            assetMapManager.Add(assetMap_QH);

            assetMap_Velranex = new HydraVelranexAssetMap(atlas);
            assetMapManager.Add(assetMap_Velranex);
        }

        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();
            // Thirty paylines exist and the bet always covers all thirty.
            m_iNumberOfPaylines = 30;
            m_iPaylinesBetCount = 30;
        }

        public override void StartStoryboardMusic(float fFadeInTime)
        {
            base.StartStoryboardMusic(fFadeInTime);

            // Base-game tracks rotate only outside free spins; free-spin music is started and
            // stopped through the celebration manager.
            if (!m_bDoingFreeSpins)
                assetMap_QH.pSamples_Norvatix[iCurrentNorvaTixSoundTrack].Play();
        }

        public override void StopStoryboardMusic(float fFadeOutTime)
        {
            base.StopStoryboardMusic(fFadeOutTime);

            if (!m_bDoingFreeSpins)
            {
                // The null and IsPlaying checks keep the fade from being applied to a missing or
                // silent track.
                PhantomSample currentSample = assetMap_QH.pSamples_Norvatix[iCurrentNorvaTixSoundTrack];
                if (currentSample != null && currentSample.IsPlaying())
                    currentSample.SetFadeOut(fFadeOutTime, -1, 8);

                // Rotates to the next track for the next start. With three tracks the index runs
                // 0, 1, 2, 0.
                if (iCurrentNorvaTixSoundTrack == assetMap_QH.pSamples_Norvatix.Length - 1)
                    iCurrentNorvaTixSoundTrack = 0;
                else
                    iCurrentNorvaTixSoundTrack++;
            }
        }

        public override void InitPaycharts()
        {
            // Each page is one After Effects composition sprite, centered, in the order of
            // ae_paycharts.
            m_pPaychartObject = new HydraPaychart();

            int iNumPaycharts = assetMap_QH.ae_paycharts.Length;
            for (int ind = 0; ind < iNumPaycharts; ++ind)
            {

                // Created at fade 1; the paychart object decides which page is drawn.
                PhantomSprite paychartSprite = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_QH.ae_paycharts[ind], new PhantomPoint(0.5f, 0.5f), 1.0f);
                m_pPaychartObject.AddPaychartPageSprite(paychartSprite);
            }
        }

        public override void HandleShowPaycharts(SlotEvent e)
        {
            assetMap_HydraBase.pSample_ButtonClick.Play();
            // Hides the infotext banners in RenderGameLogoAndInfoBanners while the paychart is
            // open.
            bShowingPaychart = true;
        }

        public override void HandleNextPaychart(SlotEvent e)
        {
            // Page turns only play the click sound; paging itself is left to the base paychart
            // handling.
            assetMap_HydraBase.pSample_ButtonClick.Play();
        }

        public override void HandlePreviousPaychart(SlotEvent e)
        {
            assetMap_HydraBase.pSample_ButtonClick.Play();
        }

        public override void HandleReturnToGamePaychart(SlotEvent e)
        {
            assetMap_HydraBase.pSample_ButtonClick.Play();
            // Restores the infotext banners.
            bShowingPaychart = false;
        }
        protected override void InitBaseGameCoords()
        {
            base.InitBaseGameCoords();
            // Computed here so that the sprite and symbol setup that follows can read the reel
            // bounds.
            pRect_AllReels = CalculateRectForAllReels();
        }

        /// <summary>
        /// NOTE - All sprites must be created before this function is called.
        /// /// </summary>
        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();

            // These five are plain sprites with no asset, used only for their action queues or
            // positions.
            pSprite_Timer = new PhantomSprite();
            pSprite_MovingClipRectTrackerTopLeft = new PhantomSprite();
            pSprite_MovingClipRectTrackerBotRight = new PhantomSprite();
            pSprite_SoundTimer = new PhantomSprite();
            pSprite_AnticipationAnimTimer = new PhantomSprite();

            // The base background is visible from the start (fade 1); the free-spin background
            // starts hidden (fade 0).
            pSprite_Backgrounds_Bkg = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_QH.ae_Backgrounds_Bkg, new PhantomPoint(0.5f, 0.5f), 1f);
            pSprite_Backgrounds_FGBkg = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_QH.ae_Backgrounds_FGBkg, new PhantomPoint(0.5f, 0.5f), 0f);

            //BonusSpin Symbol
            pSprite_BonusSpinSymbolParticles = new PhantomSprite[3];
            // Each particle gets its own cloned system, so the three can run at different
            // positions at the same time.
            for (int i = 0; i < pSprite_BonusSpinSymbolParticles.Length; i++)
                pSprite_BonusSpinSymbolParticles[i] = PhantomSpriteFactory.CreateParticleSprite(assetMap_QH.pPart_ATTACH_Bonus.Clone(),
                    new PhantomPoint(0f, 0.0f), 0, true, true);

            pSprite_BonusSpinSymbolAnticipation = new PhantomSprite[3];
            for (int i = 0; i < pSprite_BonusSpinSymbolAnticipation.Length; i++)
            {
                // The composition and its particle are cloned per element. Otherwise all three
                // anticipation sprites would share one animation state.
                pSprite_BonusSpinSymbolAnticipation[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_QH.ae_SYM_BONUS_SPIN_anticipation.Clone() as AnimatingAEComposition);
                PhantomSprite particle = PhantomSpriteFactory.CreateParticleSprite(assetMap_QH.pPart_ATTACH_BonusAntic.Clone(),
                    new PhantomPoint(0f, 0.0f), 1f);
                // Layer 1 of the base-game anticipation composition is replaced by a live particle
                // sprite.
                pSprite_BonusSpinSymbolAnticipation[i].GetAEComp().ReplaceLayerWithPhantomSprite(1, particle, false);
            }
            //Retrigger
            pSprite_RetriggerSymbolParticles = new PhantomSprite[3];
            for (int i = 0; i < pSprite_RetriggerSymbolParticles.Length; i++)
                pSprite_RetriggerSymbolParticles[i] = PhantomSpriteFactory.CreateParticleSprite(assetMap_QH.pPart_ATTACH_FGBonus.Clone(),
                    new PhantomPoint(0f, 0.0f), 0, true, true);

            pSprite_RetriggerSymbolAnticipation = new PhantomSprite[3];
            for (int i = 0; i < pSprite_RetriggerSymbolAnticipation.Length; i++)
            {
                // Free-spin version of the anticipation above, with its particle inserted on layer
                // 4 instead of layer 1.
                pSprite_RetriggerSymbolAnticipation[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_QH.ae_SYM_FS_BONUS_FG_anticipation.Clone() as AnimatingAEComposition);
                PhantomSprite particle = PhantomSpriteFactory.CreateParticleSprite(assetMap_QH.pPart_ATTACH_FGBonusAntic.Clone(),
                    new PhantomPoint(0f, 0.0f), 1f);
                pSprite_RetriggerSymbolAnticipation[i].GetAEComp().ReplaceLayerWithPhantomSprite(4, particle, false);
            }
            //FiveaKind
            {
                // The five-of-a-kind composition from the asset map is modified in place, not
                // cloned, so only one such celebration can show at a time.
                PhantomSprite particle = PhantomSpriteFactory.CreateParticleSprite(assetMap_QH.pPart_ATTACH_FiveofaKind.Clone(),
                    new PhantomPoint(0f, 0.0f), 1f);
                assetMap_QH.ae_FiveOfAKind.ReplaceLayerWithPhantomSprite(3, particle, false);
                // Makes the inserted particle layer run in step with the composition's own
                // timeline.
                assetMap_QH.ae_FiveOfAKind.SetAttachedLayersToAnimateSimultaneously(true);
                pSprite_FOAK = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_QH.ae_FiveOfAKind, new PhantomPoint(0.5f, 0.5f), 0f);
            }
            //Wheel
            pSprite_Wheel = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_QH.ae_Wheel, new PhantomPoint(0.5f, 0.5f), 0f);

            PhantomSprite wheelBonusParticle;
            wheelBonusParticle = PhantomSpriteFactory.CreateParticleSprite(assetMap_QH.pPart_ATTACH_BonusSpin.Clone(),
                    new PhantomPoint(0f, 0.0f), 1f);
            // The press-spin intro composition for the wheel gets a particle on layer 3 before its
            // sprite is built from it.
            assetMap_QH.ae_Wheel_BonusSpin_AECompData.ReplaceLayerWithPhantomSprite(3, wheelBonusParticle, false);
            assetMap_QH.ae_Wheel_BonusSpin_AECompData.SetAttachedLayersToAnimateSimultaneously(true);
            pSprite_WheelPressSpinToStart = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_QH.ae_Wheel_BonusSpin_AECompData, new PhantomPoint(0.5f, 0.5f), 0f);
            pSprite_WheelCap = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_QH.ae_WheelCap, new PhantomPoint(0.5f, 0.5f), 0f);

            {
                // The indicator starts hidden and is faded in with the wheel in UpdateWheelBonus.
                pSprite_WheelIndicator = PhantomSpriteFactory.CreateParticleSprite(assetMap_QH.pPart_WheelIndicator,
                    new PhantomPoint(0.5f, 0.5f), 0f);
                // The shared black box is resized to cover exactly the reel area, so fading it to
                // 0.6 dims only the reels.
                pSprite_BlackBox.SetScale(1);
                pSprite_BlackBox.SetDesiredDimensions(pRect_AllReels.w, pRect_AllReels.h);
                pSprite_BlackBox.SetMidPosition(pRect_AllReels.Center());
            }

            //Wheel win credit particle
            pSprite_WheelCreditWinParticle = PhantomSpriteFactory.CreateParticleSprite(assetMap_QH.pPart_WHEEL_Win,
                new PhantomPoint(0.5f, 0.5f), 0f);

            //Tally
            pSprite_TallyFont = PhantomSpriteFactory.CreateFontSprite(assetMap_QH.pFont_Tally, default(PhantomPoint), 1f, string.Empty, assetMap_QH.cl_QH.GetRect(38).w);
            // The tally font sits in layer 9 of the tally composition, with its width taken from
            // coordinate rectangle 38. SetTallyFont and CountupTallyFont change its text while the
            // composition plays.
            assetMap_QH.ae_Tally.ReplaceLayerWithPhantomSprite(9, pSprite_TallyFont, false);
            {
                PhantomSprite particle = PhantomSpriteFactory.CreateParticleSprite(assetMap_QH.pPart_ATTACH_Tally,
                    new PhantomPoint(0f, 0.0f), 1f);
                // The tally particle goes on layer 1; the same particle asset is used for the
                // retrigger banner below.
                assetMap_QH.ae_Tally.ReplaceLayerWithPhantomSprite(1, particle, false);
                assetMap_QH.ae_Tally.SetAttachedLayersToAnimateSimultaneously(true);
                pSprite_Tally = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_QH.ae_Tally, new PhantomPoint(0.5f, 0.5f), 0f);
            }
            //Pickem TransIn
            {
                PhantomSprite particle = PhantomSpriteFactory.CreateParticleSprite(assetMap_QH.pPart_ATTACH_Bonus.Clone(),
                    new PhantomPoint(0f, 0.0f), 1f);
                // The pickem transition composition uses a clone of the bonus attach particle on
                // layer 23.
                assetMap_QH.ae_Pickem_Transin.ReplaceLayerWithPhantomSprite(23, particle, false);
                assetMap_QH.ae_Pickem_Transin.SetAttachedLayersToAnimateSimultaneously(true);
                pSprite_PickemTransIn = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_QH.ae_Pickem_Transin, new PhantomPoint(0.5f, 0.5f), 0f);
            }

            //Press Spin To Start
            {
                PhantomSprite particle = PhantomSpriteFactory.CreateParticleSprite(assetMap_QH.pPart_ATTACH_BonusSpin.Clone(),
                    new PhantomPoint(0f, 0.0f), 1f);
                // Intro and outro of the press-spin-to-start banner each get their own particle
                // clone on layer 7. The wheel bonus and the free-spin start both play these two
                // sprites.
                assetMap_QH.ae_Infotext_PressStartIntro.ReplaceLayerWithPhantomSprite(7, particle, false);
                assetMap_QH.ae_Infotext_PressStartIntro.SetAttachedLayersToAnimateSimultaneously(true);
                pSprite_PressSpinToStartIntro = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_QH.ae_Infotext_PressStartIntro, new PhantomPoint(0.5f, 0.5f), 0f);

                PhantomSprite particle2 = PhantomSpriteFactory.CreateParticleSprite(assetMap_QH.pPart_ATTACH_BonusSpinOutro.Clone(),
                    new PhantomPoint(0f, 0.0f), 1f);
                assetMap_QH.ae_Infotext_PressStartOutro.ReplaceLayerWithPhantomSprite(7, particle2, false);
                assetMap_QH.ae_Infotext_PressStartOutro.SetAttachedLayersToAnimateSimultaneously(true);
                pSprite_PressSpinToStartOutro = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_QH.ae_Infotext_PressStartOutro, new PhantomPoint(0.5f, 0.5f), 0f);
            }
            //TransitionLogo
            pSprite_TransitionLogo = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_QH.ae_Transition_Logo, new PhantomPoint(0.5f, 0.5f), 0f);

            //Retrigger
            {
                // Starts at fade 0; InitRetrigger sets its text to the awarded free-spin count and
                // fades it in 300 ms after the banner.
                pSprite_Retrigger_Font = PhantomSpriteFactory.CreateFontSprite(assetMap_QH.pFont_Tally, default(PhantomPoint), 0, string.Empty, assetMap_QH.cl_QH.GetRect(42).w);
                assetMap_QH.ae_Infotext_Retrigger.ReplaceLayerWithPhantomSprite(9, pSprite_Retrigger_Font, false);

                PhantomSprite particle = PhantomSpriteFactory.CreateParticleSprite(assetMap_QH.pPart_ATTACH_Tally,
                    new PhantomPoint(0f, 0.0f), 1f);
                assetMap_QH.ae_Infotext_Retrigger.ReplaceLayerWithPhantomSprite(1, particle, false);
                assetMap_QH.ae_Infotext_Retrigger.SetAttachedLayersToAnimateSimultaneously(true);
                pSprite_Retrigger = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_QH.ae_Infotext_Retrigger, new PhantomPoint(0.5f, 0.5f), 0f);
            }
            //TopProgWinner
            {
                // The progressive-win composition gets its particle on layer 0 and the amount font
                // on layer 3, positioned and width-limited by coordinate rectangle 43.
                PhantomSprite particle = PhantomSpriteFactory.CreateParticleSprite(assetMap_QH.pPart_ATTACH_QHProgressive_Won.Clone(),
                    new PhantomPoint(0f, 0.0f), 1f);
                assetMap_QH.ae_TopProgressive_Win.ReplaceLayerWithPhantomSprite(0, particle, false);
                assetMap_QH.ae_TopProgressive_Win.SetAttachedLayersToAnimateSimultaneously(true);
                pSprite_TopProgWinner = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_QH.ae_TopProgressive_Win, new PhantomPoint(0.5f, 0.5f), 1f);

                pSprite_TopProgWinnerFont = PhantomSpriteFactory.CreateFontSprite(assetMap_QH.pFont_Progressive, assetMap_QH.cl_QH.GetMidPoint(43), 1f, string.Empty, assetMap_QH.cl_QH.GetRect(43).w);
                pSprite_TopProgWinnerFont.SetColor(new PhantomColor(1f, 0.149019608f, 0.070588235f, 1f));   // R: 255,G: 38, B: 18, A: 255

                pSprite_TopProgWinner.GetAEComp().ReplaceLayerWithPhantomSprite(3, pSprite_TopProgWinnerFont, false);
            }
            // The reel cover is drawn only during bonus ID 3, inside the shrinking clip rectangle.
            pSprite_ReelCover = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_QH.ae_ReelCover, new PhantomPoint(0.5f, 0.5f), 0f);

            // This particle is drawn in RenderGameOverlay; CalibrateFreeSpins starts it and
            // InitFSTally stops it.
            pSprite_MultiplierParticle = PhantomSpriteFactory.CreateParticleSprite(assetMap_QH.pPart_Multiplier, new PhantomPoint(0.5f, 0.5f), 1f);
            // Texture sprite centered on coordinate point 41, faded in at free-spin start and out
            // at the tally.
            pSprite_FSBnsReelsTxt = PhantomSpriteFactory.CreateTextureSprite(assetMap_QH.pTexture_FSBnsReelsTxt, assetMap_QH.cl_QH.GetMidPoint(41));
        }
        #endregion

        #region VARIABLES_AND_INSTANCES

        public override void InitCelebrations()
        {
            base.InitCelebrations();

            // Eighteen count-up durations in milliseconds, one per celebration tier, in the same
            // order as taskSamples.
            float[] taskWinDurations = { 1260, 1260, 1260, 1260,
                                         2100, 2100,
                                         3260, 3260, 3260,
                                         5050, 5050,
                                         10080, 10080,
                                         26855, 26855,
                                         33564, 
                                         80555,161125};

            // One bangup sample per tier. Neighbouring tiers share a sample: tiers 0 to 3 use
            // bangup 0, 4 and 5 use bangup 1, and from tier 15 on each tier has its own.
            PhantomSample[] taskSamples = new PhantomSample[taskWinDurations.Length];
            {
                taskSamples[0] = assetMap_QH.pSamples_Base_Bangups[0];

                taskSamples[1] = assetMap_QH.pSamples_Base_Bangups[0];

                taskSamples[2] = assetMap_QH.pSamples_Base_Bangups[0];

                taskSamples[3] = assetMap_QH.pSamples_Base_Bangups[0];

                taskSamples[4] = assetMap_QH.pSamples_Base_Bangups[1];

                taskSamples[5] = assetMap_QH.pSamples_Base_Bangups[1];

                taskSamples[6] = assetMap_QH.pSamples_Base_Bangups[2];

                taskSamples[7] = assetMap_QH.pSamples_Base_Bangups[2];

                taskSamples[8] = assetMap_QH.pSamples_Base_Bangups[2];

                taskSamples[9] = assetMap_QH.pSamples_Base_Bangups[3];

                taskSamples[10] = assetMap_QH.pSamples_Base_Bangups[3];

                taskSamples[11] = assetMap_QH.pSamples_Base_Bangups[4];

                taskSamples[12] = assetMap_QH.pSamples_Base_Bangups[4];

                taskSamples[13] = assetMap_QH.pSamples_Base_Bangups[5];

                taskSamples[14] = assetMap_QH.pSamples_Base_Bangups[5];

                taskSamples[15] = assetMap_QH.pSamples_Base_Bangups[6];
                taskSamples[16] = assetMap_QH.pSamples_Base_Bangups[7];
                taskSamples[17] = assetMap_QH.pSamples_Base_Bangups[8];
            }

            // A fresh manager is built here, replacing whatever base.InitCelebrations set up.
            pSlotCelebrationManager = new HydraSlotCelebrations(m_bShowAsCash);
            // Only durations are given; the win amounts are passed as null.
            pSlotCelebrationManager.SetWinAmountsAndCountupDurations(null, taskWinDurations);
            pSlotCelebrationManager.InitBaseSamples(taskSamples, null);
            pSlotCelebrationManager.SetPlayTrailingAudioForBangups(true);

            // Three thresholds, indices 0 to 2, passed straight to the manager.
            pSlotCelebrationManager.SetThreshold(0, 10f);
            pSlotCelebrationManager.SetThreshold(1, 100f);
            pSlotCelebrationManager.SetThreshold(2, 150f);

            // Both glow particles loop so they last as long as the celebration that uses them.
            assetMap_Velranex.pParticle_GlowCoins.SetLoopFlag(true);
            assetMap_Velranex.pParticle_GlowCoinsAndGems.SetLoopFlag(true);

            // The particle systems are registered against levels 1 and 2.
            pSlotCelebrationManager.AddMainParticleSystem(assetMap_Velranex.pParticle_GlowCoins, 1);
            pSlotCelebrationManager.AddMainParticleSystem(assetMap_Velranex.pParticle_GlowCoinsAndGems, 2);

            pSlotCelebrationManager.InitFreeSpinSamples(assetMap_QH.pSample_FS_Music, assetMap_QH.pSample_FS_Bangup, assetMap_QH.pSample_FS_Stringer);
            // A fade-in of 0 starts free-spin music at full volume when StartFreeSpinMusic is
            // called.
            pSlotCelebrationManager.SetFreeSpinMusicFadeInDuration(0);
        }

        /// <summary>
        /// NOTE - The game has to be constructed before we can set the math model since many of the variables are dependant
        /// on the subclass of the game.
        /// </summary>
        public override void InitMathModel()
        {
            // InitSymbolLists, InitReelSets, InitPostAssetVariables and the bonus code all cast or
            // call this model, so it has to exist before them.
            mathModel = new QuickHitPlatinumPlusTripleBlazing7sHDMathModel();
            mathModel.SetMathLoader(assetMap_QH.ml_QH);
            mathModel.InitMathVars();
        }

        protected override void InitSymbolLists()
        {
            //QH+ Triple Blazing 7's HD has 2 reel sets, one for regular play and one for free spins.
            //We can save a lot of time if we init all the symbols here at once so that we
            //can reuse them in the two different reel sets
            PhantomRect referenceCoords = assetMap_QH.cl_QH.GetRect(5);

            // All 15 symbols are sized from coordinate rectangle 5, so every symbol cell has one
            // shared width and height.
            pSymbols = new HydraSymbol[15];
            HydraSymbol hydraSymbol = null;
            for (int sym = 0; sym < 15; ++sym)
            {
                // The listed symbols are built as HydraSymbolUnclipped bound to pRect_AllReels;
                // all others use the plain HydraSymbol.
                if (sym == 0 || //B7 r1
                    sym == 1 || //B7 r2
                    sym == 2 || //B7 r3
                    sym == 3 || //B7 r4
                    sym == 13 || //Wild b7
                    sym == 12 || //Broad Jackpot
                    sym == 14)//Wild FS Bonus FG
                    hydraSymbol = new HydraSymbolUnclipped(sym, null, referenceCoords.w, referenceCoords.h, true, pRect_AllReels);
                else
                    hydraSymbol = new HydraSymbol(sym, null, referenceCoords.w, referenceCoords.h);

                // Pays come from the math model by symbol index, so the math model's symbol order
                // must match this list.
                hydraSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays(sym));

                // Symbols without a composition in ae_Symbols are left without a symbol animation.
                if (assetMap_QH.ae_Symbols[sym] != null)
                {
                    hydraSymbol.SetAECompAsSymbolAnimation(assetMap_QH.ae_Symbols[sym]);
                }
                pSymbols[sym] = hydraSymbol;
            }
            //Set flags for regular special case symbols
            pSymbols[0].SetWildBehavior(true, true);
            // Symbols 0 and 1 both get SetWildBehavior(true, true). The scatter and bonus symbols
            // below set at least one of these flags to false.
            pSymbols[1].SetWildBehavior(true, true);

            //Set up Any Seven special cases
            {
                // Mixed-pay groups: symbols 2 and 3 each accept 4 and 5, symbol 4 accepts 2, 3 and
                // 5, and symbol 5 accepts 2, 3 and 4, all at the mixed-sevens pay. Symbols 6 and 7
                // accept each other at the mixed-bars pay.
                QuickHitPlatinumPlusTripleBlazing7sHDMathModel myMathModel = mathModel as QuickHitPlatinumPlusTripleBlazing7sHDMathModel;
                pSymbols[2].SetAnySymbolPay(myMathModel.GetMixedSevensPay());
                pSymbols[2].AddAnyPaySymbol(4);
                pSymbols[2].AddAnyPaySymbol(5);

                pSymbols[3].SetAnySymbolPay(myMathModel.GetMixedSevensPay());
                pSymbols[3].AddAnyPaySymbol(4);
                pSymbols[3].AddAnyPaySymbol(5);

                pSymbols[4].SetAnySymbolPay(myMathModel.GetMixedSevensPay());
                pSymbols[4].AddAnyPaySymbol(2);
                pSymbols[4].AddAnyPaySymbol(3);
                pSymbols[4].AddAnyPaySymbol(5);

                pSymbols[5].SetAnySymbolPay(myMathModel.GetMixedSevensPay());
                pSymbols[5].AddAnyPaySymbol(2);
                pSymbols[5].AddAnyPaySymbol(3);
                pSymbols[5].AddAnyPaySymbol(4);

                pSymbols[6].SetAnySymbolPay(myMathModel.GetMixedBarsPay());
                pSymbols[6].AddAnyPaySymbol(7);

                pSymbols[7].SetAnySymbolPay(myMathModel.GetMixedBarsPay());
                pSymbols[7].AddAnyPaySymbol(6);
            }
            //Scatters
            pSymbols[10].SetIsScatterSymbol(true);//For normal spins
            // Symbols 10, 11 and 12 are scatters with no wild behavior. HandleReelLandedEvent
            // counts 10 in the base game, 11 in free spins and 12 in both.
            pSymbols[10].SetWildBehavior(false, false);

            pSymbols[11].SetIsScatterSymbol(true);//For FreeSpin spins
            pSymbols[11].SetWildBehavior(false, false);

            pSymbols[12].SetIsScatterSymbol(true);//For normal and free spins
            pSymbols[12].SetWildBehavior(false, false);

            //Wild Triplebar7 Blazing 7 and FS Bonus Bonus
            pSymbols[13].SetIsBonusSymbol(true);
            // Symbol 13 is the base-game bonus symbol counted toward the wheel trigger. The bonus
            // flag is what SetWinningLinesForBonus looks for.
            pSymbols[13].SetWildBehavior(false, true);
            pSymbols[13].SetRenderBehavior(true, true);//Make's we don't draw this as part of paylines

            pSymbols[14].SetIsBonusSymbol(true);//For FG Free Spins
            // Symbol 14 is the free-spin counterpart of 13, counted toward a retrigger. It is both
            // a bonus symbol and a scatter.
            pSymbols[14].SetWildBehavior(false, false);
            pSymbols[14].SetIsScatterSymbol(true);
            pSymbols[14].SetRenderBehavior(true, true);//Make's we don't draw this as part of paylines
        }

        protected override void InitPaylineConfigData()
        {
            // Payline shapes and colors are parsed from a text asset and then shared by both reel
            // sets.
            pPaylineConfigData = new PaylineConfigData(assetMap_QH.GetTextAsset("QHPPTB7PaylineConfig").text);
        }

        protected override void InitReelSets()
        {
            base.InitReelSets();

            int[][] m_iaBaseReelProbs = (mathModel as QuickHitPlatinumPlusTripleBlazing7sHDMathModel).GetReelProbsForSet(0);
            // Reel probabilities come from math set 0 for the base game and set 1 for free spins.
            // They are passed to reel sets 0 and 1 in that order.
            int[][] m_iaFreeSpinsReelProbs = (mathModel as QuickHitPlatinumPlusTripleBlazing7sHDMathModel).GetReelProbsForSet(1);

            //Init Test Reel set
            InitReelSet(0, m_iBetPerLine, pSymbols, pPaylineConfigData.GetPaylineShapes(), pPaylineConfigData.GetPaylineColors(), m_iaBaseReelProbs);
            //Init Full Reel Set
            InitReelSet(1, m_iBetPerLine, pSymbols, pPaylineConfigData.GetPaylineShapes(), pPaylineConfigData.GetPaylineColors(), m_iaFreeSpinsReelProbs);
        }

        protected override void InitReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
        {
            // Only set 0 starts active and visible; CalibrateFreeSpins and CalibrateNormalSpins
            // swap the sets later.
            bool bIsActive = (iSetID == 0);
            HydraReelSet reelset = new QuickHitPlatinumPlusTripleBlazing7sHDReelSet(true);
            // Landing callbacks and the payout multiplier come back into this class, so each reel
            // set uses the game's counting and free-spin multiplier.
            reelset.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
            reelset.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
            reelset.SetShouldStopAnimationsWhenCyclingPaylines(true);
            reelset.SetReelSetID(iSetID);
            reelset.SetBetPerLine(m_iBetPerLine);
            reelset.SetPaylinesBetCount(m_iPaylinesBetCount);
            reelset.AttachPaylineShapes(paylines);
            reelset.AttachPaylineColors(paylineColors);

            // Five reels, each given its own column of reelProbs, the value 3 and its screen
            // rectangle from GetReelRect.
            for (int reel = 0; reel < 5; ++reel)
            {
                HydraSlotReel currSlotReel = new HydraSlotReel(reel, symbols, reelProbs[reel],
                    3,
                    GetReelRect(reel), true);
                currSlotReel.fBouncePixelsPerSecond = 0.0005f;
                reelset.Add(currSlotReel);
            }

            HydraPaylineRenderer hpr = new HydraPaylineRendererHD(null, null);
            // Payline thickness of 9 applies to both reel sets, since each gets its own renderer
            // here.
            hpr.SetPaylineThickness(9);
            reelset.AttachPaylineRenderer(hpr);
            reelset.SetDoBroadcastLineInfo(true);
            reelset.SetIsActive(bIsActive);
            reelset.SetIsVisible(bIsActive);

            // Init runs after all configuration. The list append order gives pListReelSets.At(0)
            // and At(1) matching set IDs, because InitReelSets calls set 0 first.
            reelset.Init();

            pListReelSets.Add(reelset);
        }

        /// <summary>
        /// Reels 0 to 4 map to coordinate rectangles 0 to 4. Any other index returns an empty
        /// PhantomRect.
        /// </summary>
        private PhantomRect GetReelRect(int reel)
        {
            PhantomRect reelRect = new PhantomRect();
            switch (reel)
            {
                case 0:
                    reelRect = assetMap_QH.cl_QH.GetRect(0);
                    break;
                case 1:
                    reelRect = assetMap_QH.cl_QH.GetRect(1);
                    break;
                case 2:
                    reelRect = assetMap_QH.cl_QH.GetRect(2);
                    break;
                case 3:
                    reelRect = assetMap_QH.cl_QH.GetRect(3);
                    break;
                case 4:
                    reelRect = assetMap_QH.cl_QH.GetRect(4);
                    break;
            }
            return reelRect;
        }

        /// <summary>
        /// Spans from reel 0's top-left to reel 4's bottom-right. Example: reel 0 at (100, 50) and
        /// reel 4 at x 800 with size 150 × 450 give (100, 50, 850, 450).
        /// </summary>
        private PhantomRect CalculateRectForAllReels()
        {
            int numReels = 5;
            PhantomPoint ul = new PhantomPoint(GetReelRect(0).x, GetReelRect(0).y);
            PhantomPoint lr = new PhantomPoint(GetReelRect(numReels - 1).x + GetReelRect(numReels - 1).w,
                GetReelRect(numReels - 1).y + GetReelRect(numReels - 1).h);
            return new PhantomRect(ul.x, ul.y, lr.x - ul.x, lr.y - ul.y);
        }

        public override int GetMultiplierForPayout()
        {
            // During free spins, payouts use the multiplier set from the pickem result in
            // AddPrePayBonusRoundsToQueue; otherwise they use 1.
            if (m_bDoingFreeSpins)
                return m_iFreeSpinMultiplier;
            return 1;
        }

        public override void InitInfotexts()
        {
            base.InitInfotexts();
            // The manager gets the starting total bet and bet per line; later bet changes reach it
            // through SetBetPerLine.
            pInfotextManager = new QuickHitPlatinumPlusTripleBlazing7sHDInfotextManager(3, mathModel, GetTotalBetAmount(), m_iBetPerLine);
            pInfotextManager.InitAssets(assetMap_QH);
            // The infotext manager rechecks its state on every SPIN_STARTED event.
            pInfotextManager.SetUpdateCheckSlotEvent(SlotEventTypes.SPIN_STARTED);
        }

        public override void InitAllOtherAssets()
        {
            base.InitAllOtherAssets();
            // InitWheel must run after InitPhantomSprites, because it attaches pSprite_Wheel as
            // the wheel's control sprite.
            InitWheel();
            {
                HydraPhantomButtonPalette buttonPalette = new HydraPhantomButtonPalette();
                // Twenty pick buttons with event IDs 0 to 19. Their rectangles come from
                // GetPickemButtonRect, which the media controller also receives as a delegate.
                for (int ind = 0; ind < 20; ind++)
                {
                    PhantomRect buttonRect = GetPickemButtonRect(ind);
                    HydraPhantomButton button = new HydraPhantomButton(buttonRect, buttonRect.Center(), null, null, null, null);
                    button.SetEventID(ind);
                    buttonPalette.AddButton(button);
                }

                mc_Pickem = new QuickHitPlatinumPlusTripleBlazing7sHDMediaController(assetMap_QH, mathModel as QuickHitPlatinumPlusTripleBlazing7sHDMathModel);
                (mc_Pickem as QuickHitPlatinumPlusTripleBlazing7sHDMediaController).AttachGetPickemButtonRectDelegate(GetPickemButtonRect);
                (mc_Pickem as QuickHitPlatinumPlusTripleBlazing7sHDMediaController).InitializeGrapihcs(assetMap_HydraBase.pTexture_coloredBox);
                // The pickem bonus owns the palette and controller. InitPickem resets it and
                // UpdatePickem drives it.
                pickemBonus = new HydraPickemBonus(mc_Pickem, buttonPalette);
            }
        }

        /// <summary>
        /// Button IDs map to coordinate rectangles by adding 18: button 7 uses rectangle 25 and
        /// button 19 uses 37. IDs outside 0 to 19 get an empty rectangle.
        /// </summary>
        private PhantomRect GetPickemButtonRect(int buttonID)
        {
            PhantomRect buttonRect; CoordLoader cl = assetMap_QH.cl_QH;
            switch (buttonID)
            {
                case 0: buttonRect = cl.GetRect(18); break;
                case 1: buttonRect = cl.GetRect(19); break;
                case 2: buttonRect = cl.GetRect(20); break;
                case 3: buttonRect = cl.GetRect(21); break;
                case 4: buttonRect = cl.GetRect(22); break;
                case 5: buttonRect = cl.GetRect(23); break;
                case 6: buttonRect = cl.GetRect(24); break;
                case 7: buttonRect = cl.GetRect(25); break;
                case 8: buttonRect = cl.GetRect(26); break;
                case 9: buttonRect = cl.GetRect(27); break;
                case 10: buttonRect = cl.GetRect(28); break;
                case 11: buttonRect = cl.GetRect(29); break;
                case 12: buttonRect = cl.GetRect(30); break;
                case 13: buttonRect = cl.GetRect(31); break;
                case 14: buttonRect = cl.GetRect(32); break;
                case 15: buttonRect = cl.GetRect(33); break;
                case 16: buttonRect = cl.GetRect(34); break;
                case 17: buttonRect = cl.GetRect(35); break;
                case 18: buttonRect = cl.GetRect(36); break;
                case 19: buttonRect = cl.GetRect(37); break;
                default: buttonRect = new PhantomRect(); break;
            }
            return buttonRect;
        }

        protected virtual void InitWheel()
        {
            // The wheel rotates pSprite_Wheel and plays the spin sound when a spin starts.
            bonusWheel = new HydraWheelv2();
            bonusWheel.AttachControlSprite(pSprite_Wheel);
            bonusWheel.SetSpinStartedSound(assetMap_QH.pSample_QHCW_WheelSpin);
            bonusWheel.SetControlVariables(500, 1000, 8000, 270);
            bonusWheel.SlowDownInterpParam = 1.5f;
            // With insta spins enabled the default control values are replaced, so the wheel
            // finishes almost at once.
            if (bInstaSpinsEnabled)
                bonusWheel.SetControlVariables(1f, 1f, 1f, 360.0f * 1000.0f);
            int wedgeIndex;
            // 22 wedges of 360/22 ≈ 16.36° each. Wedge 0 starts at 360 − 8.18 = 351.82° and wraps
            // to end at 8.18°, so it is centered on 0°. Each next wedge starts where the previous
            // one ended.
            int wedgeCount = 22;
            float degreesPerWedge = 360f / wedgeCount;
            float halfADegreesPerWedge = degreesPerWedge / 2;
            float wedgeStart = 360 - halfADegreesPerWedge;
            float wedgeEnd;
            for (wedgeIndex = 0; wedgeIndex < wedgeCount; wedgeIndex++)
            {
                wedgeEnd = GetWheelWedgeEnd(wedgeStart, degreesPerWedge);
                bonusWheel.AddWedge(new HydraWheelWedge(wedgeStart, wedgeEnd, wedgeIndex, 0));
                wedgeStart = wedgeEnd;
            }
            // The drawing is offset by 4.5 wedges, 4.5 × 16.36 ≈ 73.64°, to line the artwork up
            // with the logical wedge angles.
            bonusWheel.SetGraphicalRotationOffset(4.5f * degreesPerWedge);
        }

        #endregion

        #region UPDATED_GAME

        private float GetWheelWedgeEnd(float fStart, float fWidth)
        {
            // Wraps the end angle into [0, 360). Example: 351.82 + 16.36 = 368.18 becomes 8.18.
            float fEnd = fStart + fWidth;
            if (fEnd >= 360) fEnd -= 360;
            return fEnd;
        }

        public override void InitPostAssetVariables()
        {
            base.InitPostAssetVariables();
            // The fifth entry of the jackpot symbol's pay table, read once after assets load and
            // reused for every top-progressive display.
            topJackpotAmount = mathModel.GetHydraSymbolPays(12)[4];
        }

        protected override void ResetSpinBasedVariables()
        {
            //Call the normal ResetSpinBased variables before anything else.
            base.ResetSpinBasedVariables();

            // These resets must follow the base reset and come before the reels land, because
            // HandleReelLandedEvent adds to these counters from zero.
            bRetriggeredSpin = false;
            iNumBonusSymbolLanded = 0;
            iTotalNumQPHSymbolLanded = iTotalNumQHSymbolLanded = 0;
            //We reset here in case we have turned off showing wins after freespins
            ResetAnticipationAnims();
        }

        /// <summary>
        /// Stops and hides whichever anticipation set matches the current mode. The check uses the
        /// mode at the time of the reset, not at the time the animation started.
        /// </summary>
        private void ResetAnticipationAnims()
        {
            if (bBonusSpinSymAnticipating)
            {
                bBonusSpinSymAnticipating = false;
                if (m_bDoingFreeSpins)
                {
                    for (int i = 0; i < pSprite_RetriggerSymbolAnticipation.Length; i++)
                    {
                        pSprite_RetriggerSymbolAnticipation[i].ClearActionsQueue();
                        pSprite_RetriggerSymbolAnticipation[i].SetFadeLevel(0);
                        pSprite_RetriggerSymbolAnticipation[i].StopAnimation();
                    }
                }
                else
                {
                    for (int i = 0; i < pSprite_BonusSpinSymbolAnticipation.Length; i++)
                    {
                        pSprite_BonusSpinSymbolAnticipation[i].ClearActionsQueue();
                        pSprite_BonusSpinSymbolAnticipation[i].SetFadeLevel(0);
                        pSprite_BonusSpinSymbolAnticipation[i].StopAnimation();
                    }
                }
                // Clearing the timer drops its pending end action, which is what
                // IsBonusHitAnimationFinished reads.
                pSprite_AnticipationAnimTimer.ClearActionsQueue();
            }
        }

        #endregion

        #region Cheat Methods

        protected override void InitCheatWindow()
        {
            base.InitCheatWindow();
            // Builds a free-spin cheat with one stop per reel for both reel sets: index 0 is the
            // base set and index 1 is the free-spin set.
            int[][][] personalCheat = HydraUtil.CreateActiveReelStops(2, 5);
            personalCheat[0][0][0] = 0;
            personalCheat[0][1][0] = 34;
            personalCheat[0][2][0] = 3;
            personalCheat[0][3][0] = 18;
            personalCheat[0][4][0] = 7;
            personalCheat[1][0][0] = 116;
            personalCheat[1][1][0] = 62;
            personalCheat[1][2][0] = 71;
            personalCheat[1][3][0] = 102;
            personalCheat[1][4][0] = 103;
            pCheatWindow.ActivateFreeSpinCheat(personalCheat);
            // Custom cheats are added in button order; the index of each wheel cheat is read
            // immediately after it is added.
            pCheatWindow.AddCustomCheat("Top Jackpot", CheatTopJackpot);
            pCheatWindow.AddCustomCheat("Quick Hit Jackpot", CheatQuickHitJackpot);
            pCheatWindow.AddCustomCheat("Wheel Stop", CheatWheelStop);
            wheelStopCheatButtonIndex = pCheatWindow.GetLastCustomButtonIndex();
            pCheatWindow.SetCheatTextColor(wheelStopCheatButtonIndex, false);
            pCheatWindow.AddCustomCheat("Wheel Stop To FS", CheatWheelStopToFS);
            wheelStopFSCheatButtonIndex = pCheatWindow.GetLastCustomButtonIndex();
            pCheatWindow.SetCheatTextColor(wheelStopFSCheatButtonIndex, false);
            pCheatWindow.AddCustomCheat("Kill FS", CheatKillFS);
            pCheatWindow.AddCustomCheat("Kill Bankroll", CheatKillBankRoll, false);
        }

        private void CheatWheelStop(ButtonEvent e)
        {
            QuickHitPlatinumPlusTripleBlazing7sHDMathModel myMathModel = mathModel as QuickHitPlatinumPlusTripleBlazing7sHDMathModel;
            // Each press cycles the target wedge -1, 0, 1 … 21, -1. Example: at 21 the next press
            // turns the cheat off and restores the label "Wheel Stop"; at 4 it becomes 5 and reads
            // "Wheel Stop 5".
            if (wheelStopCheat == 21)
            {
                wheelStopCheat = -1;
                pCheatWindow.SetCheatTextColor(wheelStopCheatButtonIndex, false);
                pCheatWindow.SetCheatText(wheelStopCheatButtonIndex, "Wheel Stop");
            }
            else
            {
                wheelStopCheat++;
                pCheatWindow.SetCheatTextColor(wheelStopCheatButtonIndex, true);
                pCheatWindow.SetCheatText(wheelStopCheatButtonIndex, "Wheel Stop " + wheelStopCheat);
            }
            myMathModel.iCHEATBonusWheelStop = wheelStopCheat;
            // A specific wedge and the free-spin wedge cheat cannot both be set: choosing a wedge
            // turns the free-spin cheat off.
            if (myMathModel.bCHEATSetWheelToFreeSpins)
            {
                myMathModel.bCHEATSetWheelToFreeSpins = false;
                pCheatWindow.SetCheatTextColor(wheelStopFSCheatButtonIndex, myMathModel.bCHEATSetWheelToFreeSpins);
            }
        }

        private void CheatWheelStopToFS(ButtonEvent e)
        {
            QuickHitPlatinumPlusTripleBlazing7sHDMathModel myMathModel = mathModel as QuickHitPlatinumPlusTripleBlazing7sHDMathModel;
            // Toggles the free-spin wedge cheat and clears any wedge cheat, the reverse of the
            // rule in CheatWheelStop.
            myMathModel.bCHEATSetWheelToFreeSpins = !myMathModel.bCHEATSetWheelToFreeSpins;
            pCheatWindow.SetCheatTextColor(wheelStopFSCheatButtonIndex, myMathModel.bCHEATSetWheelToFreeSpins);
            if (myMathModel.iCHEATBonusWheelStop != -1)
            {
                wheelStopCheat = -1;
                myMathModel.iCHEATBonusWheelStop = -1;
                pCheatWindow.SetCheatTextColor(wheelStopCheatButtonIndex, false);
                pCheatWindow.SetCheatText(wheelStopCheatButtonIndex, "Wheel Stop");
            }
        }

        private void CheatTopJackpot(ButtonEvent e)
        {
            // Picks a stop showing jackpot symbol 12 on every reel of the current reel set and
            // applies it as a one-shot cheat.
            HydraReelSet currentReelSet = GetAppropriateReelSet();
            int iReel;
            int[][] cheat = new int[currentReelSet.GetNumberOfReels()][];

            for (iReel = 0; iReel < currentReelSet.GetNumberOfReels(); iReel++)
            {
                cheat[iReel] = new int[1];
                cheat[iReel][0] = currentReelSet.GetReel(iReel).GetRandomReelStopForDesiredLandingSymbol(12);
                currentReelSet.GetReel(iReel).SetReelPosition(cheat[iReel][0]);
            }
            currentReelSet.CheatAllReels(cheat);
            currentReelSet.SetReelsToCheat();
        }

        private void CheatQuickHitJackpot(ButtonEvent e)
        {
            HydraReelSet currentReelSet = GetAppropriateReelSet();
            int iReel;
            int[][] cheat = new int[currentReelSet.GetNumberOfReels()][];

            for (iReel = 0; iReel < currentReelSet.GetNumberOfReels(); iReel++)
            {
                cheat[iReel] = new int[1];
                // Same as the top jackpot cheat, but with the scatter for the current mode: 11 in
                // free spins, 10 otherwise.
                cheat[iReel][0] = currentReelSet.GetReel(iReel).GetRandomReelStopForDesiredLandingSymbol(m_bDoingFreeSpins ?
                    11 : 10);
                currentReelSet.GetReel(iReel).SetReelPosition(cheat[iReel][0]);
            }

            currentReelSet.CheatAllReels(cheat);
            currentReelSet.SetReelsToCheat();
        }

        private void CheatKillFS(ButtonEvent e)
        {
            // Leaves one free spin, so the current round ends after the next spin.
            if (FreeSpinsRemain())
                SetNumberOfFreeSpins(1);
        }

        private void CheatKillBankRoll(ButtonEvent e)
        {
            // Sets credits to the maximum total bet, so only one maximum-bet spin can be afforded.
            m_iCredits = GetMaxTotalBetAmount(true);
        }
        #endregion

        #region Bonus Methods
        //ALL BONUS QUEUE METHODS
        protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            base.AddPrePayBonusRoundsToQueue(theQueue);

            // Exactly three bonus symbols trigger. In free spins this is a retrigger; in the base
            // game it is the wheel.
            if (iNumBonusSymbolLanded == 3)
            {
                if (m_bDoingFreeSpins)
                {
                    AddRetriggerBonusToQueue(theQueue);
                    // Marks the spin so AddPostPayBonusRoundsToQueue does not queue the tally on
                    // it.
                    bRetriggeredSpin = true;
                }
                else
                {
                    AddWheelBonusToQueue(theQueue);
                    QuickHitPlatinumPlusTripleBlazing7sHDMathModel myMathModel = mathModel as QuickHitPlatinumPlusTripleBlazing7sHDMathModel;
                    bShouldDoPickem = false;
                    // The wheel result is fetched now, before InitWheelBonus reads wheelStop,
                    // wheelValue and bShouldDoPickem.
                    wheelStop = myMathModel.GetBonusWheelStop();
                    wheelValue = myMathModel.GetBonusWheelValue();
                    // A wheel value of -1 queues the pickem path after the wheel: pickem (ID 2),
                    // then press-spin-to-start (ID 3), then free spins with the pickem's spin
                    // count. The free-spin multiplier is set here before those spins pay.
                    if (wheelValue == -1)
                    {
                        bShouldDoPickem = true;
                        m_iFreeSpinMultiplier = myMathModel.GetPickemPrizeResultingMultiplier();
                        // Winning lines are cleared before the free-spin bonus adds its own line
                        // of bonus symbols.
                        GetAppropriateReelSet().ClearWinningLines();
                        AddPickemBonusToQueue(theQueue);
                        AddPressSpinToStartBonusToQueue(theQueue);
                        AddFreeSpinsBonusToQueue(theQueue, myMathModel.GetPickemPrizeResultingFreeSpins());
                    }
                }
            }
        }

        protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            base.AddPostPayBonusRoundsToQueue(theQueue);

            // The tally is queued only on the last free spin, and not when that spin retriggered.
            if (m_bDoingFreeSpins && !FreeSpinsRemain() && !bRetriggeredSpin)
                AddFSTallyBonusToQueue(theQueue);
        }

        /// <summary>
        /// Bonus ID 1 (wheel). Its line holds every bonus symbol on the reels and is added to the
        /// reel set so those symbols animate as a win.
        /// </summary>
        private void AddWheelBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation bonus = new BonusInformation();
            bonus.bHideHUDItems = false;
            bonus.bNeedsToShowPaylineInfo = true;
            bonus.bNeedToShowTriggeredText = false;
            bonus.eTaskType = BonusRoundTasks.BONUS;
            bonus.iUniqueID = 1;
            bonus.fTimeToShowTriggered = 0;
            bonus.fTimeToTransitionOutOf = 0;
            bonus.line.winningLineType = WinningLineTypes.BONUS;
            SetWinningLinesForBonus(bonus);
            GetAppropriateReelSet().AddWinningLine(bonus.line);
            AddBonusToQueue(bonus, theQueue);
        }

        /// <summary>
        /// Bonus ID 2 (pickem), with no line or triggered text.
        /// </summary>
        private void AddPickemBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation bonus = new BonusInformation();
            bonus.bHideHUDItems = false;
            bonus.bNeedsToShowPaylineInfo = false;
            bonus.bNeedToShowTriggeredText = false;
            bonus.eTaskType = BonusRoundTasks.BONUS;
            bonus.iUniqueID = 2;
            bonus.fTimeToShowTriggered = 0;
            bonus.fTimeToTransitionOutOf = 0;
            AddBonusToQueue(bonus, theQueue);
        }

        /// <summary>
        /// Bonus ID 3 (press spin to start the free spins).
        /// </summary>
        private void AddPressSpinToStartBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation bonus = new BonusInformation();
            bonus.bHideHUDItems = false;
            bonus.bNeedsToShowPaylineInfo = false;
            bonus.bNeedToShowTriggeredText = false;
            bonus.eTaskType = BonusRoundTasks.BONUS;
            bonus.iUniqueID = 3;
            bonus.fTimeToShowTriggered = 0;
            bonus.fTimeToTransitionOutOf = 0;
            AddBonusToQueue(bonus, theQueue);
        }

        /// <summary>
        /// Bonus ID 5 (retrigger). It is typed as a bonus line but has no symbols added.
        /// </summary>
        private void AddRetriggerBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation bonus = new BonusInformation();
            bonus.bHideHUDItems = false;
            bonus.bNeedsToShowPaylineInfo = false;
            bonus.bNeedToShowTriggeredText = false;
            bonus.eTaskType = BonusRoundTasks.BONUS;
            bonus.iUniqueID = 5;
            bonus.fTimeToShowTriggered = 0;
            bonus.fTimeToTransitionOutOf = 0;
            bonus.line.winningLineType = WinningLineTypes.BONUS;
            AddBonusToQueue(bonus, theQueue);
        }

        /// <summary>
        /// Free spins with the awarded count. Payouts go through the payout task queue, and the
        /// bonus symbols are shown as a specific-symbols line.
        /// </summary>
        private void AddFreeSpinsBonusToQueue(PhantomArrayList<BonusInformation> theQueue, int freeSpinsAwarded)
        {
            BonusInformation bonus = new BonusInformation();
            bonus.bHideHUDItems = false;
            bonus.bNeedsToShowPaylineInfo = true;
            bonus.bNeedToShowTriggeredText = false;
            bonus.eTaskType = BonusRoundTasks.FREE_SPINS;
            bonus.fTimeToShowTriggered = 0;
            bonus.fTimeToTransitionOutOf = 0;
            bonus.m_bUsePayoutTaskQueue = true;
            bonus.iFreeSpinCount = freeSpinsAwarded;
            bonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            SetWinningLinesForBonus(bonus);
            GetAppropriateReelSet().AddWinningLine(bonus.line);
            AddBonusToQueue(bonus, theQueue);
        }

        /// <summary>
        /// Bonus ID 4 (free-spin tally).
        /// </summary>
        private void AddFSTallyBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation bonus = new BonusInformation();
            bonus.bHideHUDItems = false;
            bonus.bNeedsToShowPaylineInfo = false;
            bonus.bNeedToShowTriggeredText = false;
            bonus.eTaskType = BonusRoundTasks.BONUS;
            bonus.iUniqueID = 4;
            bonus.fTimeToShowTriggered = 0;
            bonus.fTimeToTransitionOutOf = 0;
            AddBonusToQueue(bonus, theQueue);
        }

        protected override float GetTransitionOutOfFreeSpinModeDuration()
        {
            // No extra wait when leaving free-spin mode; UpdateFSTally already runs its own
            // transition logo.
            return 0;
        }

        public override void InitBonus()
        {
            base.InitBonus();
            // Bonus IDs map to the Init and Update pairs: 1 wheel, 2 pickem, 3 press spin to
            // start, 4 tally, 5 retrigger. Any other ID does nothing here.
            switch (GetCurrentBonusID())
            {
                case 1:
                    InitWheelBonus();
                    break;
                case 2:
                    InitPickem();
                    break;
                case 3:
                    InitPressSpinToStart();
                    break;
                case 4:
                    InitFSTally();
                    break;
                case 5:
                    InitRetrigger();
                    break;
            }
        }

        public override void UpdateBonus()
        {
            base.UpdateBonus();
            switch (GetCurrentBonusID())
            {
                case 1:
                    UpdateWheelBonus();
                    break;
                case 2:
                    UpdatePickem();
                    break;
                case 3:
                    UpdatePressSpinToStart();
                    break;
                case 4:
                    UpdateFSTally();
                    break;
                case 5:
                    UpdateRetrigger();
                    break;
            }
        }

        private void InitWheelBonus()
        {
            float cTime = PhantomUtil.PhantomGetTimeMS();
            // The base reels are deactivated and hidden for the whole wheel round and come back in
            // substate 7.
            GetAppropriateReelSet().SetIsActive(false);
            GetAppropriateReelSet().SetIsVisible(false);

            // The credit prize is the wheel multiple times the total bet. Example: 5 × 300 = 1500,
            // in pennies as SetTallyFont formats it. The pickem path awards no credits here.
            if (!bShouldDoPickem)
                m_i64BonusWinAmount = wheelValue * GetTotalBetAmount();
            (pInfotextManager as QuickHitPlatinumPlusTripleBlazing7sHDInfotextManager).ShowWheelInfotext(cTime);
            if (!bInstaSpinsEnabled)
            {
                // The intro chain runs in order: dim the reels, play the wheel intro and its
                // sound, start the loop sound when the intro sample ends, then play the press-spin
                // banner. The timer completes when the banner animation ends.
                pSprite_BlackBox.QueueFadeFromCurrent(cTime, 0.6f, 500);
                pSprite_WheelPressSpinToStart.QueueFadeFromCurrent(cTime, 1, 0);
                pSprite_WheelPressSpinToStart.QueueStartAnimation(cTime);

                pSprite_SoundTimer.QueuePlaySound(cTime, assetMap_QH.pSample_QHP_Wheel_TransIn, false);
                pSprite_SoundTimer.QueuePlaySound(cTime + assetMap_QH.pSample_QHP_Wheel_TransIn.GetSampleLength(), assetMap_QH.pSample_QHP_Wheel_Loop, true);
                // cTime advances by each animation length, so each step is scheduled after the
                // previous one ends.
                cTime += pSprite_WheelPressSpinToStart.GetAEComp().GetAnimationDuration();

                pSprite_PressSpinToStartIntro.QueueFadeFromCurrent(cTime, 1, 0);
                pSprite_PressSpinToStartIntro.QueueStartAnimation(cTime);

                cTime += pSprite_PressSpinToStartIntro.GetAEComp().GetAnimationDuration();
                pSprite_Timer.QueueDummyAction(cTime, 0);
            }
            // With insta spins no timer action is queued, so substate 0 proceeds as soon as
            // UpdateWheelBonus runs.
            m_eBonusSubstate = 0;
        }

        private void UpdateWheelBonus()
        {
            float cTime = PhantomUtil.PhantomGetTimeMS();

            // Substates: 0 waits for a click, 1 starts the spin, 2 waits for the wheel to stop, 3
            // plays the hit sound, 4 and 5 run the credit tally, 6 plays the transition logo, and
            // 7 restores the reels. Every step waits for pSprite_Timer except the count-up in 5.
            if (m_eBonusSubstate == 0 && pSprite_Timer.ActionsComplete())
            {
                // Any mouse button press starts the wheel once the intro timer has run out.
                bool bKeyDown = PhantomUtil.IsMouseButtonDown();
                if (bKeyDown || bInstaSpinsEnabled)
                {
                    if (!bInstaSpinsEnabled)
                    {

                        pSprite_PressSpinToStartIntro.QueueFadeFromCurrent(cTime, 0, 0);
                        pSprite_PressSpinToStartIntro.QueueStopAnimation(cTime);

                        pSprite_PressSpinToStartOutro.QueueFadeFromCurrent(cTime, 1, 0);
                        pSprite_PressSpinToStartOutro.QueueStartAnimation(cTime);

                        pSprite_Wheel.QueueFadeFromCurrent(cTime, 1, 1000);
                        pSprite_WheelCap.QueueFadeFromCurrent(cTime, 1, 1000);
                        pSprite_WheelIndicator.QueueFadeFromCurrent(cTime, 1, 1000);
                        pSprite_WheelIndicator.QueueStartAnimation(cTime);

                        // The wheel fades in over 1000 ms, and the spin starts only after that
                        // fade.
                        cTime += 1000;
                        pSprite_Timer.QueueDummyAction(cTime, 0);
                    }
                    else
                    {
                        pSprite_Wheel.QueueFadeFromCurrent(cTime, 1, 0);
                    }

                    m_eBonusSubstate = 1;
                }
            }
            else if (m_eBonusSubstate == 1 && pSprite_Timer.ActionsComplete())
            {
                // Spins to the wedge chosen by the math model when the bonus was queued.
                bonusWheel.SpinToWedgeID(wheelStop, true);
                m_eBonusSubstate = 2;
            }
            else if (m_eBonusSubstate == 2 && pSprite_Timer.ActionsComplete())
            {
                // The timer is rearmed with an immediate dummy action, so substate 3 starts on a
                // later frame.
                if (bonusWheel.IsStopped())
                {
                    if (!bInstaSpinsEnabled)
                        pSprite_Timer.QueueDummyAction(cTime, 0);
                    m_eBonusSubstate = 3;
                }
            }
            else if (m_eBonusSubstate == 3 && pSprite_Timer.ActionsComplete())
            {
                if (!bInstaSpinsEnabled)
                {
                    pSprite_SoundTimer.QueueStopSound(cTime, assetMap_QH.pSample_QHP_Wheel_Loop);
                    pSprite_WheelCreditWinParticle.QueueFadeFromCurrent(cTime, 1, 0);
                    pSprite_WheelCreditWinParticle.QueueStartAnimation(cTime);
                }
                // The free-spin hit sound routes to substate 7, skipping the credit tally.
                // Otherwise the plain hit sound leads to the tally in substate 4. The timer holds
                // until the sample ends.
                if (bShouldDoPickem)
                {
                    pSprite_SoundTimer.QueuePlaySound(cTime, assetMap_QH.pSample_QHCW_WheelHit_WithBellForFG);
                    cTime += assetMap_QH.pSample_QHCW_WheelHit_WithBellForFG.GetSampleLength();
                    m_eBonusSubstate = 7; // Going to pickem
                }
                else
                {
                    pSprite_SoundTimer.QueuePlaySound(cTime, assetMap_QH.pSample_QHCW_WheelHit);
                    cTime += assetMap_QH.pSample_QHCW_WheelHit.GetSampleLength();
                    m_eBonusSubstate = 4; // Not going to pickem
                }
                if (!bInstaSpinsEnabled)
                    pSprite_Timer.QueueDummyAction(cTime, 0);
            }
            else if (m_eBonusSubstate == 4 && pSprite_Timer.ActionsComplete())
            {
                if (!bInstaSpinsEnabled)
                {
                    // The count-up starts 1000 ms after the tally appears and runs for 2000 ms.
                    tallyCounupStartTime = cTime + 1000;
                    tallyCounupDuration = _REEL_STOP_TIME_ANTC;

                    pSprite_SoundTimer.QueuePlaySound(cTime, assetMap_QH.pSample_QHP_Wheel_TransOut);
                    pSprite_Wheel.QueueFadeFromCurrent(cTime, 0, 200);
                    pSprite_WheelIndicator.QueueFadeFromCurrent(cTime, 0, 200);
                    pSprite_WheelIndicator.QueueStopAnimation(cTime);
                    pSprite_WheelCap.QueueFadeFromCurrent(cTime, 0, 0);
                    pSprite_WheelCreditWinParticle.QueueFadeFromCurrent(cTime, 0, 200);
                    pSprite_WheelCreditWinParticle.QueueStopAnimation(cTime);

                    pSprite_Tally.QueueFadeFromCurrent(cTime, 1, 0);
                    pSprite_Tally.QueueStartAnimation(cTime);
                    pSprite_TallyFont.QueueFadeFromCurrent(cTime + 100, 1, 0);
                    // The tally shows 0 until the count-up begins.
                    SetTallyFont(0);
                }
                else
                {
                    pSprite_Wheel.QueueFadeFromCurrent(cTime, 0, 0);
                }
                m_eBonusSubstate = 5;
                if (!bInstaSpinsEnabled)
                {
                    // The tally stays up for 10 × 920 = 9200 ms in total, well past the 3000 ms
                    // the count-up needs.
                    cTime += 10 * 920;
                    pSprite_Timer.QueueDummyAction(cTime, 0);
                }
            }
            else if (m_eBonusSubstate == 5)
            {
                // Runs every frame regardless of the timer, so the amount animates while the tally
                // is held.
                CountupTallyFont(m_i64BonusWinAmount);
                if (pSprite_Timer.ActionsComplete())
                {
                    if (!bInstaSpinsEnabled)
                    {
                        pSprite_TallyFont.QueueFadeFromCurrent(cTime, 0, 0);
                        pSprite_BlackBox.QueueFadeFromCurrent(cTime, 0, 0);
                        pSprite_Tally.QueueFadeFromCurrent(cTime, 0, 0);
                        pSprite_Tally.QueueStopAnimation(cTime);

                        pSprite_TransitionLogo.QueueFadeFromCurrent(cTime, 1, 0);
                        pSprite_TransitionLogo.QueueStartAnimation(cTime);

                        cTime += pSprite_TransitionLogo.GetAEComp().GetAnimationDuration();
                        pSprite_Timer.QueueDummyAction(cTime, 0);
                    }
                    // The transition logo plays out fully before substate 6 removes it and the
                    // wheel infotext.
                    m_eBonusSubstate = 6;
                }
            }
            else if (m_eBonusSubstate == 6 && pSprite_Timer.ActionsComplete())
            {
                pSprite_TransitionLogo.QueueFadeFromCurrent(cTime, 0, 0);
                pSprite_TransitionLogo.QueueStopAnimation(cTime);
                (pInfotextManager as QuickHitPlatinumPlusTripleBlazing7sHDInfotextManager).ExitWheelInfotext(cTime);

                m_eBonusSubstate = 7;
            }
            else if (m_eBonusSubstate == 7 && pSprite_Timer.ActionsComplete())
            {
                // Substate 7 is reached from the tally and from the pickem branch. It brings the
                // reels back and hands control back with CheckPayoutStatus on every frame it is
                // reached.
                GetAppropriateReelSet().SetIsVisible(true);
                GetAppropriateReelSet().SetIsActive(true);
                CheckPayoutStatus();
            }
        }

        private void CountupTallyFont(long winAmount)
        {
            float currentTime = PhantomUtil.PhantomGetTimeMS();
            // Linear count-up clamped to [0, winAmount]. Example: start at t0 + 1000 and duration
            // 2000; at t0 + 2000, progress is 0.5 and half the amount shows; before t0 + 1000 it
            // shows 0.
            float progress = (currentTime - tallyCounupStartTime) / tallyCounupDuration;
            long currentValue;
            if (progress > 1)
                currentValue = winAmount;
            else if (progress < 0)
                currentValue = 0;
            else
                currentValue = (long)(winAmount * progress);

            SetTallyFont(currentValue);
        }

        private void SetTallyFont(long value)
        {
            // Formats pennies as money; the third flag switches on when the bet per line is 100 or
            // more.
            pSprite_TallyFont.SetText(HydraUtil.GetMoneyStringFromPennies(value, true, m_iBetPerLine >= 100, true));
        }

        private void InitRetrigger()
        {
            float cTime = PhantomUtil.PhantomGetTimeMS();
            if (!bInstaSpinsEnabled)
            {
                pSprite_SoundTimer.QueuePlaySound(cTime, assetMap_QH.pSample_FS_Retrigger);
                pSprite_Retrigger.QueueFadeFromCurrent(cTime, 1, 0);
                pSprite_Retrigger.QueueStartAnimation(cTime);
                cTime += 300;
                // Shows the free-spin count from the pickem result; UpdateRetrigger adds that same
                // count.
                pSprite_Retrigger_Font.SetText((mathModel as QuickHitPlatinumPlusTripleBlazing7sHDMathModel).GetPickemPrizeResultingFreeSpins().ToString());
                pSprite_Retrigger_Font.QueueFadeFromCurrent(cTime, 1, 0);
                // The banner holds for 300 + 2000 = 2300 ms before UpdateRetrigger fades it out.
                cTime += _REEL_STOP_TIME_ANTC;
                pSprite_Timer.QueueDummyAction(cTime, 0);
            }
        }

        private void UpdateRetrigger()
        {
            if (pSprite_Timer.ActionsComplete())
            {
                float cTime = PhantomUtil.PhantomGetTimeMS();
                pSprite_Retrigger.QueueFadeFromCurrent(cTime, 0, 100);
                pSprite_Retrigger.QueueStopAnimation(cTime);
                pSprite_Retrigger_Font.QueueFadeFromCurrent(cTime, 0, 50);
                // The spins are added only after the banner has shown, then control returns with
                // CheckPayoutStatus.
                AdjustNumberOfFreeSpins((mathModel as QuickHitPlatinumPlusTripleBlazing7sHDMathModel).GetPickemPrizeResultingFreeSpins(), true);
                CheckPayoutStatus();
            }
        }

        private void InitPickem()
        {
            float cTime = PhantomUtil.PhantomGetTimeMS();
            // Hides the reels and resets the pickem state so a second pickem starts clean.
            GetAppropriateReelSet().SetIsActive(false);
            GetAppropriateReelSet().SetIsVisible(false);
            pickemBonus.ResetState();
            if (!bInstaSpinsEnabled)
            {
                pSprite_PickemTransIn.QueueFadeFromCurrent(cTime, 1, 0);
                pSprite_PickemTransIn.QueueStartAnimation(cTime);

                // The wheel loop sound starts again here, and the wheel, its indicator, cap, win
                // particle and black box are faded out under the transition.
                pSprite_SoundTimer.QueuePlaySound(cTime, assetMap_QH.pSample_QHP_Wheel_Loop, true);
                float bigTransInAnimationDuration = pSprite_PickemTransIn.GetAEComp().GetAnimationDuration();
                pSprite_PickemTransIn.QueueFadeFromCurrent(cTime + bigTransInAnimationDuration, 0, 0);
                pSprite_PickemTransIn.QueueStopAnimation(cTime + bigTransInAnimationDuration);

                pSprite_Wheel.QueueFadeFromCurrent(cTime, 0, 200);
                pSprite_WheelIndicator.QueueFadeFromCurrent(cTime, 0, 200);
                pSprite_WheelIndicator.QueueStopAnimation(cTime + 200);
                pSprite_WheelCap.QueueFadeFromCurrent(cTime, 0, 0);
                pSprite_WheelCreditWinParticle.QueueFadeFromCurrent(cTime, 0, 200);
                pSprite_WheelCreditWinParticle.QueueStopAnimation(cTime + 200);
                pSprite_BlackBox.QueueFadeFromCurrent(cTime, 0, 100);

                (pInfotextManager as QuickHitPlatinumPlusTripleBlazing7sHDInfotextManager).ShowPickemInfotext(cTime);
                // The timer blocks pickem input until the transition animation has ended.
                cTime += bigTransInAnimationDuration;
                pSprite_Timer.QueueDummyAction(cTime, 0);
            }
            else
            {
                pSprite_Wheel.QueueFadeFromCurrent(cTime, 0, 0);
            }
        }

        private void UpdatePickem()
        {
            float cTime = PhantomUtil.PhantomGetTimeMS();

            if (pSprite_Timer.ActionsComplete())
            {
                // Picks are processed only after the transition timer completes. With insta spins
                // the round ends after one update.
                pickemBonus.UpdateBonus();
                if (pickemBonus.IsFinished() || bInstaSpinsEnabled)
                {
                    // The controller is de-initialized before the pickem infotext is removed and
                    // control is returned.
                    mc_Pickem.DeInit();
                    (pInfotextManager as QuickHitPlatinumPlusTripleBlazing7sHDInfotextManager).ExitPickemInfotext(cTime);
                    CheckPayoutStatus();
                }
            }
        }

        private void InitPressSpinToStart()
        {
            float cTime = PhantomUtil.PhantomGetTimeMS();

            (pInfotextManager as QuickHitPlatinumPlusTripleBlazing7sHDInfotextManager).StartFreeSpinInfotext(cTime, m_iFreeSpinMultiplier);

            // Trackers start at the top-left and bottom-right corners of the reels, so the first
            // overlay clip covers the full reel area.
            pSprite_MovingClipRectTrackerTopLeft.SetMidPositionXY(pRect_AllReels.x, pRect_AllReels.y);
            pSprite_MovingClipRectTrackerBotRight.SetMidPositionXY(pRect_AllReels.x + pRect_AllReels.w, pRect_AllReels.y + pRect_AllReels.h);

            if (!bInstaSpinsEnabled)
            {
                // The reels are dimmed and covered while the banner and wait loop play; the timer
                // blocks input until the intro banner ends.
                pSprite_BlackBox.QueueFadeFromCurrent(cTime, 0.6f, 100);
                pSprite_PressSpinToStartIntro.QueueFadeFromCurrent(cTime, 1, 0);
                pSprite_FSBnsReelsTxt.QueueFadeFromCurrent(cTime, 1, 0);
                pSprite_PressSpinToStartIntro.QueueStartAnimation(cTime);
                pSprite_ReelCover.QueueFadeFromCurrent(cTime, 1, 0);

                pSprite_SoundTimer.QueuePlaySound(cTime, assetMap_QH.pSample_QHP_FG_WaitLoop, true);

                cTime += pSprite_PressSpinToStartIntro.GetAEComp().GetAnimationDuration();
                pSprite_Timer.QueueDummyAction(cTime, 0);
            }

            // Adds one total bet to iFreeSpinWinOffset at the start of free spins.
            iFreeSpinWinOffset += GetTotalBetAmount();

            m_eBonusSubstate = 0;
        }

        private void UpdatePressSpinToStart()
        {
            if (pSprite_Timer.ActionsComplete())
            {
                float cTime = PhantomUtil.PhantomGetTimeMS();
                if (m_eBonusSubstate == 0)
                {
                    bool bKeyDown = PhantomUtil.IsMouseButtonDown();
                    if (bKeyDown || bInstaSpinsEnabled)
                    {
                        // The free-spin reel set is taken directly by index, because free-spin
                        // mode may not yet be active for GetAppropriateReelSet.
                        HydraReelSet FSReelSet = pListReelSets.At(1);
                        FSReelSet.RandomizeReels();
                        FSReelSet.SetIsVisible(true);
                        {
                            if (!bInstaSpinsEnabled)
                            {
                                pSprite_SoundTimer.QueueStopSound(cTime, assetMap_QH.pSample_QHP_FG_WaitLoop);
                                pSlotCelebrationManager.StartFreeSpinMusic();
                                pSprite_Backgrounds_FGBkg.QueueFadeFromCurrent(cTime, 1, 0);

                                pSprite_PressSpinToStartIntro.QueueFadeFromCurrent(cTime, 0, 0);
                                pSprite_PressSpinToStartIntro.QueueStopAnimation(cTime);

                                pSprite_PressSpinToStartOutro.QueueFadeFromCurrent(cTime, 1, 0);
                                pSprite_PressSpinToStartOutro.QueueStartAnimation(cTime);

                                // Both trackers slide vertically to the reel center over 1000 ms.
                                // The clip rectangle in RenderGameOverlay shrinks from top and
                                // bottom toward the middle and uncovers the free-spin reels.
                                PhantomPoint center = pRect_AllReels.Center();
                                pSprite_MovingClipRectTrackerTopLeft.QueueMoveFromCurrentPosition(cTime,
                                    new PhantomPoint(pSprite_MovingClipRectTrackerTopLeft.GetMidPosition().x, center.y), 1000);
                                pSprite_MovingClipRectTrackerBotRight.QueueMoveFromCurrentPosition(cTime,
                                    new PhantomPoint(pSprite_MovingClipRectTrackerBotRight.GetMidPosition().x, center.y), 1000);
                            }
                        }
                        m_eBonusSubstate = 1;

                        // The reveal waits 2000 ms before substate 1 clears the cover and ends the
                        // round.
                        if (!bInstaSpinsEnabled)
                            pSprite_Timer.QueueDummyAction(cTime + _REEL_STOP_TIME_ANTC, 0);
                    }
                }
                else if (m_eBonusSubstate == 1)
                {
                    // Fades are set directly, not queued, so the cover, black box and outro vanish
                    // on the same frame as CheckPayoutStatus.
                    pSprite_BlackBox.SetFadeLevel(0);
                    pSprite_ReelCover.SetFadeLevel(0);

                    pSprite_PressSpinToStartOutro.SetFadeLevel(0);
                    pSprite_PressSpinToStartOutro.StopAnimation();

                    CheckPayoutStatus();
                }
            }
        }

        private void InitFSTally()
        {
            float cTime = PhantomUtil.PhantomGetTimeMS();
            // Clears leftover anticipation and payline cycling before the free-spin reels are
            // hidden.
            ResetAnticipationAnims();
            EndPaylineCycling();
            GetAppropriateReelSet().SetIsVisible(false);
            // Adds one total bet to the free-spin win before the tally counts it up.
            m_i64FreeSpinWinAmount += GetTotalBetAmount();

            if (!bInstaSpinsEnabled)
            {
                tallyCounupStartTime = cTime + 500;
                // The count-up starts 500 ms in and lasts 2000 × 1.395 = 2790 ms, ending about
                // 3290 ms after the tally starts.
                tallyCounupDuration = _REEL_STOP_TIME_ANTC * 1.395f;

                pSlotCelebrationManager.StopFreeSpinMusic(0);
                pSprite_SoundTimer.QueuePlaySound(cTime, assetMap_QH.pSample_FS_Tally);

                pSprite_Backgrounds_FGBkg.QueueFadeFromCurrent(cTime, 0, 100);
                pSprite_FSBnsReelsTxt.QueueFadeFromCurrent(cTime, 0, 100);
                pSprite_BlackBox.QueueFadeFromCurrent(cTime, 0.6f, 100);
                pSprite_Tally.QueueFadeFromCurrent(cTime, 1, 0);
                pSprite_Tally.QueueStartAnimation(cTime);
                pSprite_TallyFont.QueueFadeFromCurrent(cTime + 100, 1, 0);
                SetTallyFont(0);

                // Stops the repeating multiplier particle timer and its animation started in
                // CalibrateFreeSpins.
                HydraTime.StopTimer(multiplierTimerId, false);
                pSprite_MultiplierParticle.StopAnimation();
            }

            m_eBonusSubstate = 0;
            if (!bInstaSpinsEnabled)
            {
                // The tally is held for 7700 ms in total.
                cTime += 7700;
                pSprite_Timer.QueueDummyAction(cTime, 0);
            }
        }

        private void UpdateFSTally()
        {
            float cTime = PhantomUtil.PhantomGetTimeMS();
            if (m_eBonusSubstate == 0)
            {
                CountupTallyFont(m_i64FreeSpinWinAmount);
                if (pSprite_Timer.ActionsComplete())
                {
                    // Sets the exact final amount, in case the last count-up frame stopped short
                    // of it.
                    SetTallyFont(m_i64FreeSpinWinAmount);
                    if (!bInstaSpinsEnabled)
                    {
                        // _REEL_STOP_TIME × 2 / 3 = 100 ms for each fade, with the tally fading
                        // after the font.
                        pSprite_TallyFont.QueueFadeFromCurrent(cTime, 0, _REEL_STOP_TIME * 2 / 3);
                        cTime += _REEL_STOP_TIME * 2 / 3;
                        pSprite_Tally.QueueFadeFromCurrent(cTime, 0, _REEL_STOP_TIME * 2 / 3);
                        pSprite_Tally.QueueStopAnimation(cTime);
                        (pInfotextManager as QuickHitPlatinumPlusTripleBlazing7sHDInfotextManager).StopFreeSpinInfotext(cTime);
                        pSprite_Timer.QueueDummyAction(cTime, 0);
                    }
                    m_eBonusSubstate = 1;
                }
            }
            else if (m_eBonusSubstate == 1 && pSprite_Timer.ActionsComplete())
            {
                if (!bInstaSpinsEnabled)
                {
                    pSprite_TransitionLogo.QueueFadeFromCurrent(cTime, 1, 0);
                    pSprite_TransitionLogo.QueueStartAnimation(cTime);

                    cTime += pSprite_TransitionLogo.GetAEComp().GetAnimationDuration();
                    pSprite_Timer.QueueDummyAction(cTime, 0);
                }
                // Jumps straight to 7, sharing the end-state number used by the wheel machine.
                m_eBonusSubstate = 7;
            }
            else if (m_eBonusSubstate == 7 && pSprite_Timer.ActionsComplete())
            {
                pSprite_BlackBox.QueueFadeFromCurrent(cTime, 0, 100);
                pSprite_TransitionLogo.QueueFadeFromCurrent(cTime, 0, 0);
                pSprite_TransitionLogo.QueueStopAnimation(cTime);
                // The black box and logo are removed as control returns.
                CheckPayoutStatus();
            }
        }

        #endregion

        #region CALIBRATION
        public override void CalibrateFreeSpins()
        {
            // Activates the free-spin set and deactivates the base set. Visibility of the
            // free-spin set is left to UpdatePressSpinToStart.
            HydraReelSet testReelset = pListReelSets.At(0);
            HydraReelSet fullreelSet = pListReelSets.At(1);

            testReelset.SetIsActive(false);
            fullreelSet.SetIsActive(true);
            PlayParticle();
            // Plays the multiplier particle now and again from a 15000 ms timer keyed by
            // multiplierTimerId until InitFSTally stops it.
            HydraTime.StartTimer(15000f, true, multiplierTimerId, PlayParticle);
        }

        private void PlayParticle()
        {
            pSprite_MultiplierParticle.StartAnimation();
        }

        public override void CalibrateNormalSpins()
        {
            // Reactivates and shows the base set and ends payline cycling on the free-spin set
            // before deactivating it.
            base.CalibrateNormalSpins();
            HydraReelSet testReelset = pListReelSets.At(0);
            HydraReelSet fullreelSet = pListReelSets.At(1);

            testReelset.SetIsActive(true);
            testReelset.SetIsVisible(true);
            fullreelSet.EndPaylineCycle();
            fullreelSet.SetIsActive(false);
        }

        #endregion

        #region Slot Event Listeners
        public override void AddSlotEventListeners()
        {
            base.AddSlotEventListeners();

            // Every listener added here must be removed with the same handler in
            // RemoveSlotEventListeners.
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.START_PAYOUTS, HandleStartPayoutsEvent);
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FINISHED_PAYOUT, HandleFinishedPayoutEvent);
        }

        public override void RemoveSlotEventListeners()
        {
            base.RemoveSlotEventListeners();

            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.START_PAYOUTS, HandleStartPayoutsEvent);
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FINISHED_PAYOUT, HandleFinishedPayoutEvent);
        }

        public void HandleStartPayoutsEvent(SlotEvent se)
        {
            float cTime = PhantomUtil.PhantomGetTimeMS();
            bool bFoundQuickHit = false;
            bool bFoundTopProgressive = false;
            PhantomArrayList<WinningLineInfo> winList = GetAppropriateReelSet().GetCurrentWinningLines();
            // Walks the current winning lines from last to first. bFoundQuickHit allows only one
            // progressive celebration per payout, and continue skips the remaining checks for that
            // line.
            for (int i = winList.Size() - 1; i >= 0; i--)
            {
                WinningLineInfo pCurrentWinLine = winList.At(i);
                int iCurrentSymbol = pCurrentWinLine.GetWinningSymbol();
                // In the base game, a scatter line of five or more plays the regular progressive
                // animation, sized by the count.
                if (!m_bDoingFreeSpins && !bFoundQuickHit)
                    if (iCurrentSymbol == 10 || iCurrentSymbol == 11)
                    {
                        if (pCurrentWinLine.winningSymbolCount >= 5)
                        {
                            (pInfotextManager as QuickHitPlatinumPlusTripleBlazing7sHDInfotextManager).PlayRegularProgWinAnim(pCurrentWinLine.winningSymbolCount, cTime);
                            // Nine scatters also loop the jackpot bangup sound and switch the
                            // celebration to counter-loop mode until HandleFinishedPayoutEvent.
                            if (!m_bDoingFreeSpins)
                                if (pCurrentWinLine.winningSymbolCount == 9)
                                {
                                    pSprite_SoundTimer.QueuePlaySound(cTime, assetMap_QH.pSample_JackpotBangup, true);
                                    pSlotCelebrationManager.SetUsesCounterloop(true);
                                }
                            bFoundQuickHit = true;
                            continue;
                        }
                    }

                // Five jackpot symbols in the base game show the top progressive banner with the
                // looping bangup.
                if (!m_bDoingFreeSpins && !bFoundQuickHit)
                    if (iCurrentSymbol == 12)
                        if (pCurrentWinLine.winningSymbolCount == 5)
                        {
                            pSprite_SoundTimer.QueuePlaySound(cTime, assetMap_QH.pSample_JackpotBangup, true);
                            pSlotCelebrationManager.SetUsesCounterloop(true);
                            // Amount shown is the pay multiple times the total bet. Example: 1000
                            // × 300 = 300000 pennies.
                            pSprite_TopProgWinnerFont.SetText(HydraUtil.GetMoneyStringFromPennies(topJackpotAmount * GetTotalBetAmount(), true, m_iBetPerLine >= 100, false));
                            pSprite_TopProgWinner.QueueStartAnimation(cTime);
                            pSprite_TopProgWinner.QueueFadeFromCurrent(cTime, 1, 0);
                            bFoundQuickHit = true;
                            continue;
                        }

                if (!bFoundTopProgressive)
                {
                    // Any five-symbol line of symbols 0 to 5 plays the five-of-a-kind overlay.
                    if (iCurrentSymbol == 0
                        || iCurrentSymbol == 1
                        || iCurrentSymbol == 2
                        || iCurrentSymbol == 3
                        || iCurrentSymbol == 4
                        || iCurrentSymbol == 5)
                    {
                        if (pCurrentWinLine.winningSymbolCount == 5)
                        {
                            pSprite_FOAK.QueueFadeFromCurrent(cTime, 1, 0);
                            pSprite_FOAK.QueueStartAnimation(cTime);
                        }
                    }
                }
            }
        }

        public void HandleFinishedPayoutEvent(SlotEvent se)
        {
            // Undoes every celebration the start handler may have started. The bangup fade is
            // queued only if the sample is still playing.
            float cTime = PhantomUtil.PhantomGetTimeMS();
            (pInfotextManager as QuickHitPlatinumPlusTripleBlazing7sHDInfotextManager).ResetCelebration(PhantomUtil.PhantomGetTimeMS());
            pSlotCelebrationManager.SetUsesCounterloop(false);
            pSprite_TopProgWinner.QueueStopAnimation(cTime);
            pSprite_TopProgWinner.QueueFadeFromCurrent(cTime, 0, 100);
            if (assetMap_QH.pSample_JackpotBangup.IsPlaying())
                pSprite_SoundTimer.QueueFadeOutSound(cTime, 500, assetMap_QH.pSample_JackpotBangup, false);
            pSprite_FOAK.QueueFadeFromCurrent(cTime, 0, 0);
            pSprite_FOAK.QueueStopAnimation(cTime);
        }
        #endregion

        public override void HandleReelLandedEvent(int iSetID, int iReelID)
        {
            float cTime = PhantomUtil.PhantomGetTimeMS();
            HydraReelSet currReelSet = GetReelSet(iSetID);
            //Count how many QuickHit vs SuperQuickHit symbols get hit for predramatic sounds
            int landedScatterCountForThisReel = currReelSet.GetNumberOfSymbolsOnReel(iReelID, m_bDoingFreeSpins ? 11 : 10);
            // Counts scatters for the current mode (11 in free spins, 10 otherwise) and jackpot
            // symbols on the reel that just stopped, adding to the spin totals.
            iTotalNumQHSymbolLanded += landedScatterCountForThisReel;
            int landedJackpotCountForThisReel = currReelSet.GetNumberOfSymbolsOnReel(iReelID, 12);
            iTotalNumQPHSymbolLanded += landedJackpotCountForThisReel;

            //Count how many QPH Wild Bonus/Friggen Bonus symbols got hit for the predramatic sounds.
            //Also pick the row for which to play the dramatic effects, based on where the bonus spin symbol is (or retrigger symbol)
            int landedBonusSymbolRow = -1;
            // Row of the mode's bonus symbol on this reel, or -1 if none. The counter assumes at
            // most one bonus symbol per reel.
            landedBonusSymbolRow = currReelSet.GetSymbolRowOnReel(iReelID, m_bDoingFreeSpins ? 14 : 13);

            if (landedBonusSymbolRow != -1)
                iNumBonusSymbolLanded++;

            bool bPlayedLandingSound = false;
            // Anticipation fires only while bonus symbols have landed on consecutive reels: one by
            // reel 1, two by reel 2, three by reel 3. Example: bonus symbols on reels 0 and 1 give
            // count 1 at reel 0 and count 2 at reel 1, which matches neither pair.
            if ((iNumBonusSymbolLanded == 1 && iReelID == 1)
                || (iNumBonusSymbolLanded == 2 && iReelID == 2)
                || (iNumBonusSymbolLanded == 3 && iReelID == 3))
            {
                if (!bInstaSpinsEnabled)
                {
                    float iBaseGameAnimationLength;
                    if (m_bDoingFreeSpins)
                    {
                        // The sound index is count − 1 (0 to 2), and the sprite index is reel − 1
                        // (0 to 2).
                        pSprite_SoundTimer.QueuePlaySound(cTime, assetMap_QH.pSamples_SYM_FS_BONUS_FG_anticipation[iNumBonusSymbolLanded - 1]);
                        iBaseGameAnimationLength = assetMap_QH.ae_SYM_FS_BONUS_FG_anticipation.GetAnimationDuration();
                        // The anticipation sprite is placed on the landed bonus symbol, starts 150
                        // ms later and hides itself when the composition ends.
                        pSprite_RetriggerSymbolAnticipation[iReelID - 1].SetMidPosition(currReelSet.GetSymbolMidPosition(iReelID, landedBonusSymbolRow));
                        pSprite_RetriggerSymbolAnticipation[iReelID - 1].QueueFadeFromCurrent(cTime + 150, 1, 0);
                        pSprite_RetriggerSymbolAnticipation[iReelID - 1].QueueStartAnimation(cTime + 150);
                        pSprite_RetriggerSymbolAnticipation[iReelID - 1].QueueFadeFromCurrent(cTime + 150 + iBaseGameAnimationLength, 0, 0);
                        pSprite_RetriggerSymbolAnticipation[iReelID - 1].QueueStopAnimation(cTime + 150 + iBaseGameAnimationLength);
                    }
                    else
                    {
                        pSprite_SoundTimer.QueuePlaySound(cTime, assetMap_QH.pSamples_SYM_BONUS_SPIN_anticipation[iNumBonusSymbolLanded - 1]);
                        iBaseGameAnimationLength = assetMap_QH.ae_SYM_BONUS_SPIN_anticipation.GetAnimationDuration();
                        pSprite_BonusSpinSymbolAnticipation[iReelID - 1].SetMidPosition(currReelSet.GetSymbolMidPosition(iReelID, landedBonusSymbolRow));
                        pSprite_BonusSpinSymbolAnticipation[iReelID - 1].QueueFadeFromCurrent(cTime + 150, 1, 0);
                        pSprite_BonusSpinSymbolAnticipation[iReelID - 1].QueueStartAnimation(cTime + 150);
                        pSprite_BonusSpinSymbolAnticipation[iReelID - 1].QueueFadeFromCurrent(cTime + 150 + iBaseGameAnimationLength, 0, 0);
                        pSprite_BonusSpinSymbolAnticipation[iReelID - 1].QueueStopAnimation(cTime + 150 + iBaseGameAnimationLength);
                    }
                    // The anticipation timer's dummy action ends with the animation. Until then
                    // AreAnyReelsSpinning stays true when three bonus symbols landed.
                    pSprite_AnticipationAnimTimer.QueueDummyAction(cTime + 150 + iBaseGameAnimationLength, 1);
                    bBonusSpinSymAnticipating = true;
                    bPlayedLandingSound = true;
                }
            }

            // The scatter landing sound plays on reels 0 to 2 whenever a scatter lands. On reel 3
            // it needs at least 2 in total so far, and on reel 4 at least 3.
            if (!bPlayedLandingSound && landedScatterCountForThisReel > 0)
            {
                if (iReelID == 3)
                    bPlayedLandingSound = iTotalNumQHSymbolLanded >= 2;
                else if (iReelID == 4)
                    bPlayedLandingSound = iTotalNumQHSymbolLanded >= 3;
                else
                    bPlayedLandingSound = true;

                if (bPlayedLandingSound)
                    pSprite_SoundTimer.QueuePlaySound(cTime, assetMap_QH.pSample_SYM_QH_Landing);
            }

            // A plain reel-stop sound plays only when neither the anticipation nor the scatter
            // sound did. The last reel uses its own sample.
            if (!bPlayedLandingSound)
            {
                if (iReelID == currReelSet.GetNumberOfReels() - 1)
                    assetMap_QH.pSample_5thReelstop.Play();
                else
                    assetMap_QH.pSample_1to4Reelstop.Play();
            }

            //This is called if we are doing skill stop and it is the third time we are hitting a bonus spin symbol
            //and we are stopping the second reel.  We do this to fade out the audio that plays the second predramatic sound
            if (iNumBonusSymbolLanded >= 2 && iReelID == 3 && m_bDoingSkillStop)
                if (m_bDoingFreeSpins)
                    pSprite_SoundTimer.QueueFadeOutSound(cTime + 150, 100, assetMap_QH.pSamples_SYM_FS_BONUS_FG_anticipation[1]);
                else
                    pSprite_SoundTimer.QueueFadeOutSound(cTime + 150, 100, assetMap_QH.pSamples_SYM_BONUS_SPIN_anticipation[1]);

            // Reel stops chain: each landing stops the next reel 150 ms later, and the last reel
            // stops nothing. When two bonus symbols have landed by reel 2, reel 3 waits 2000 ms so
            // the anticipation can play.
            if (iNumBonusSymbolLanded == 2 && iReelID == 2)//Stop reel 3 at a modified time based on anticipation animation, we do this regardless if not doing QSS
                currReelSet.StopReel(iReelID + 1, _REEL_STOP_TIME_ANTC);
            else if (iReelID < currReelSet.GetNumberOfReels() - 1)
                currReelSet.StopReel(iReelID + 1, _REEL_STOP_TIME);
        }

        protected override void HandleShowWinningLine(SlotEvent e)
        {
            base.HandleShowWinningLine(e);
            float cTime = PhantomUtil.PhantomGetTimeMS();
            SlotEventShowWinningLine showWinLine = e as SlotEventShowWinningLine;
            int ind;
            // Only the line currently being shown is processed.
            WinningLineInfo currWinningLine = showWinLine.winningLines.At(showWinLine.currentShowingIndex);
            PhantomArrayList<HydraSymbol> symbolsToAnimate = currWinningLine.GetSymbolsInPayline();
            // Particles are assigned in the order bonus symbols appear on the line. Bonus symbols
            // land on reels 1 to 3 only, so a line holds at most three, one per particle.
            int bonusSlot = 0, retriggerSlot = 0;
            for (ind = 0; ind < currWinningLine.winningSymbolCount; ind++)
            {
                HydraSymbol currSym = symbolsToAnimate.At(ind);
                int symIndex = currSym.GetIndex();
                if (symIndex == 13)
                {
                    pSprite_BonusSpinSymbolParticles[bonusSlot].SetMidPosition(currSym.GetMidPosition());
                    pSprite_BonusSpinSymbolParticles[bonusSlot].QueueFadeFromCurrent(cTime, 1, 0);
                    pSprite_BonusSpinSymbolParticles[bonusSlot++].QueueStartAnimation(cTime);
                    bBonusSpinSymParticlesAnimating = true;
                }
                else if (symIndex == 14)
                {
                    pSprite_RetriggerSymbolParticles[retriggerSlot].SetMidPosition(currSym.GetMidPosition());
                    pSprite_RetriggerSymbolParticles[retriggerSlot].QueueFadeFromCurrent(cTime, 1, 0);
                    pSprite_RetriggerSymbolParticles[retriggerSlot++].QueueStartAnimation(cTime);
                    bRetriggerSpinSymParticlesAnimating = true;
                }
            }
        }

        /// <summary>
        /// Stops and hides both bonus-particle arrays, but only those flagged as running, and
        /// clears the flags.
        /// </summary>
        public override void ClearWinningLines()
        {
            base.ClearWinningLines();
            float cTime = PhantomUtil.PhantomGetTimeMS();

            if (bBonusSpinSymParticlesAnimating)
            {
                bBonusSpinSymParticlesAnimating = false;
                for (int i = 0; i < pSprite_BonusSpinSymbolParticles.Length; i++)
                {
                    pSprite_BonusSpinSymbolParticles[i].ClearActionsQueue();
                    pSprite_BonusSpinSymbolParticles[i].QueueFadeFromCurrent(cTime, 0, 0);
                    pSprite_BonusSpinSymbolParticles[i].QueueStopAnimation(cTime);
                }
            }
            if (bRetriggerSpinSymParticlesAnimating)
            {
                bRetriggerSpinSymParticlesAnimating = false;
                for (int i = 0; i < pSprite_RetriggerSymbolParticles.Length; i++)
                {
                    pSprite_RetriggerSymbolParticles[i].ClearActionsQueue();
                    pSprite_RetriggerSymbolParticles[i].QueueFadeFromCurrent(cTime, 0, 0);
                    pSprite_RetriggerSymbolParticles[i].QueueStopAnimation(cTime);
                }
            }
        }

        protected override bool AreAnyReelsSpinning()
        {
            // Keeps reporting spinning after the reels stop while the anticipation animation is
            // pending and three or more bonus symbols landed, which holds the game until the
            // effect ends.
            return base.AreAnyReelsSpinning() || (!IsBonusHitAnimationFinished() && iNumBonusSymbolLanded >= 3);
        }

        public override void SetBetPerLine(long lNewBetPerLineAmount)
        {
            base.SetBetPerLine(lNewBetPerLineAmount);

            // The null check skips the update when the bet changes before InitInfotexts has
            // created the manager.
            if (pInfotextManager != null)
                (pInfotextManager as QuickHitPlatinumPlusTripleBlazing7sHDInfotextManager).ChangeBet(GetTotalBetAmount(), lNewBetPerLineAmount);
        }

        private bool IsBonusHitAnimationFinished()
        {
            // True once the anticipation timer's queued end action has run or been cleared by
            // ResetAnticipationAnims.
            return pSprite_AnticipationAnimTimer.ActionsComplete();
        }

        public override void UpdateGame()
        {
            base.UpdateGame();
            // The action-queue timers are updated each frame, which makes their queued actions run
            // and ActionsComplete advance.
            pSprite_Timer.Update();
            pSprite_SoundTimer.Update();
            pSprite_AnticipationAnimTimer.Update();
            pSprite_Backgrounds_Bkg.Update();
            pSprite_Backgrounds_FGBkg.Update();

            for (int i = 0; i < pSprite_BonusSpinSymbolParticles.Length; i++)
                pSprite_BonusSpinSymbolParticles[i].Update();
            for (int i = 0; i < pSprite_BonusSpinSymbolAnticipation.Length; i++)
                pSprite_BonusSpinSymbolAnticipation[i].Update();
            for (int i = 0; i < pSprite_RetriggerSymbolParticles.Length; i++)
                pSprite_RetriggerSymbolParticles[i].Update();
            for (int i = 0; i < pSprite_RetriggerSymbolAnticipation.Length; i++)
                pSprite_RetriggerSymbolAnticipation[i].Update();

            pSprite_FOAK.Update();
            pSprite_WheelPressSpinToStart.Update();
            bonusWheel.Update();
            pSprite_WheelCap.Update();
            pSprite_BlackBox.Update();
            pSprite_WheelIndicator.Update();
            pSprite_WheelCreditWinParticle.Update();
            pSprite_Tally.Update();
            pSprite_PickemTransIn.Update();
            pickemBonus.Update();
            pSprite_PressSpinToStartIntro.Update();
            pSprite_PressSpinToStartOutro.Update();
            pSprite_TransitionLogo.Update();
            pSprite_Retrigger.Update();
            pSprite_TopProgWinner.Update();

            // Trackers move only during bonus ID 3, matching the only place RenderGameOverlay
            // reads them.
            if (GetCurrentBonusID() == 3)
            {
                pSprite_MovingClipRectTrackerTopLeft.Update();
                pSprite_MovingClipRectTrackerBotRight.Update();
            }
            pSprite_ReelCover.Update();
            pSprite_MultiplierParticle.Update();
            pSprite_FSBnsReelsTxt.Update();
        }

        public override void RenderBonusRound()
        {
            // Bonus rounds render through the same game layers as normal play; bonus visuals come
            // from the overlay methods.
            RenderGameLayers();
        }

        public override void RenderReelPlateLayer()
        {
            base.RenderReelPlateLayer();
            // The free-spin background is drawn after the base one, so fading it in covers the
            // base background.
            pSprite_Backgrounds_Bkg.Draw();
            pSprite_Backgrounds_FGBkg.Draw();
            pSprite_FSBnsReelsTxt.Draw();
        }

        public override void RenderGameLogoAndInfoBanners()
        {
            // Infotexts are hidden while the paychart is shown.
            if (pInfotextManager != null && !bShowingPaychart)
            {
                pInfotextManager.Draw();
            }
        }

        public override void RenderSymbolsLayer()
        {
            base.RenderSymbolsLayer();
            // Symbol particles and anticipation effects are clipped to the reel area.
            DrawUtils.SetClipRect(pRect_AllReels);
            for (int i = 0; i < pSprite_BonusSpinSymbolParticles.Length; i++)
                pSprite_BonusSpinSymbolParticles[i].Draw();
            for (int i = 0; i < pSprite_BonusSpinSymbolAnticipation.Length; i++)
                pSprite_BonusSpinSymbolAnticipation[i].Draw();
            for (int i = 0; i < pSprite_RetriggerSymbolParticles.Length; i++)
                pSprite_RetriggerSymbolParticles[i].Draw();
            for (int i = 0; i < pSprite_RetriggerSymbolAnticipation.Length; i++)
                pSprite_RetriggerSymbolAnticipation[i].Draw();
            DrawUtils.UnSetClipRect();
        }

        public override void RenderPaylineOverlayLayer()
        {
            base.RenderPaylineOverlayLayer();
            // The top-progressive and retrigger banners draw above paylines but below the game
            // overlay.
            pSprite_TopProgWinner.Draw();
            pSprite_Retrigger.Draw();
        }

        public override void RenderGameOverlay()
        {
            base.RenderGameOverlay();

            pSprite_FOAK.Draw();
            // During bonus ID 3 the reel cover and black box are clipped to the rectangle between
            // the two trackers. This produces the closing reveal toward the reel center.
            if (GetCurrentBonusID() == 3)
            {
                PhantomPoint topLeft = pSprite_MovingClipRectTrackerTopLeft.GetMidPosition();
                PhantomPoint botRight = pSprite_MovingClipRectTrackerBotRight.GetMidPosition();
                // Width and height come from the tracker difference. Example: with corners at y 50
                // and 500 moving to y 275, the height shrinks from 450 to 0.
                PhantomRect clippingRect = new PhantomRect(topLeft.x, topLeft.y, botRight.x - topLeft.x, botRight.y - topLeft.y);
                DrawUtils.SetClipRect(clippingRect);
                pSprite_ReelCover.Draw();
                pSprite_BlackBox.Draw();
                DrawUtils.UnSetClipRect();
            }
            else
                pSprite_BlackBox.Draw();

            // Later draws appear above earlier ones, so the wheel parts, pickem, banners, tally
            // and transition logo all sit above the black box.
            bonusWheel.Draw();
            pSprite_WheelCreditWinParticle.Draw();
            pSprite_WheelIndicator.Draw();
            pSprite_WheelCap.Draw();
            pSprite_WheelPressSpinToStart.Draw();
            pickemBonus.Draw();
            pSprite_PressSpinToStartIntro.Draw();
            pSprite_PressSpinToStartOutro.Draw();
            pSprite_PickemTransIn.Draw();
            pSprite_Tally.Draw();
            pSprite_TransitionLogo.Draw();
            pSprite_MultiplierParticle.Draw();
        }

        #region HELPER_FUNCTIONS

        private HydraReelSet GetAppropriateReelSet()
        {
            // Picks the reel set for the current mode: At(1) in free spins, At(0) otherwise.
            if (m_bDoingFreeSpins)
                return pListReelSets.At(1);
            return pListReelSets.At(0);
        }

        private void SetWinningLinesForBonus(BonusInformation pBonusInfo)
        {
            PhantomArrayList<HydraSymbol> bonusSymbols = new PhantomArrayList<HydraSymbol>();
            HydraSymbol symbol = null;
            HydraReelSet currentReelSet = GetAppropriateReelSet();
            int reel, row;
            WinningLineInfo line = pBonusInfo.line;
            // Scans every visible cell, rows 1 up to the visible row count. Every bonus symbol (13
            // or 14) becomes a symbol of interest, the last one found is the line's winning
            // symbol, and the count equals the number found.
            for (reel = 0; reel < currentReelSet.GetNumberOfReels(); reel++)
                for (row = 1; row < currentReelSet.GetNumberOfVisibleRowsForReel(reel) + 1; row++)
                {
                    symbol = currentReelSet.GetHydraSymbolImage(reel, row);
                    if (symbol.IsBonusSymbol())
                    {
                        line.AddSymbolOfInterest(reel, row);
                        line.SetWinningHydraSymbol(symbol);
                        bonusSymbols.Add(symbol);
                    }
                }
            line.winningSymbolCount = bonusSymbols.Size();
            line.SetSymbolsInPayline(bonusSymbols);
        }
        #endregion
    }
}
