/*
 * Runs a three-reel, five-row mechanical slot with a chase-themed free-spin feature. A bonus
 * symbol (image index 6) on the last reel in the base game starts the feature. During free spins,
 * more bonus hits enter turbo and then overboost modes, and image index 7 on row 3 leads toward
 * the closing tally screen. Setup overrides build asset maps, sprites, the math model and the reel
 * set. After each spin, AddPostPayBonusRoundsToQueue queues bonus tasks by id (100 to 104), which
 * InitBonus and UpdateBonus dispatch. Image-less timer sprites decide when each stage calls
 * CheckPayoutStatus.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Runtime.InteropServices;

namespace RENNOTIA.Foundation.Slot.Hydra.HighSpeedTurbo
{
    /// <summary> A slot game for High Speed Turbo Hydra. </summary>
    public class HighSpeedTurboSlotGame : HydraReelSlotGame
    {
        #region Private Member Variables
        /// <summary>
        /// Millisecond step used for fades, tally timing and bonus transition times; every time
        /// value here comes from PhantomGetTimeMS, so all durations in this class are in
        /// milliseconds.
        /// </summary>
        private const float _ONE_SECOND = 1000.0f;
        private const float CONST_ONE = 1.0f;
        /// <summary>
        /// Delay handed to StopReel when one reel lands and the next reel is told to stop, so it
        /// spaces out the three reel stops.
        /// </summary>
        private float fBaseStopDelay;
        private PhantomSprite[] pSprites_SymbolOverlay;
        private PhantomSprite[] pSprites_HelpPages;
        private PhantomSprite pSprite_ReelOverlay;
        private HighSpeedTurboAssetMap assetMap_HST;
        private ThreeReelMechTORVOVANAssetMap assetMap_Mech;
        /// <summary>
        /// Nine base symbols built in InitSymbolLists; the array position equals the symbol image
        /// index that the reel checks compare against, so position 6 is the bonus symbol and
        /// position 7 is the symbol the cop checks look for.
        /// </summary>
        private HydraSymbol[] pSymbolBase;
        /// <summary>
        /// One rect per reel, filled in InitCoords and handed to each mechanical reel in
        /// InitReelSet.
        /// </summary>
        private PhantomRect[] pRects_Reels;
        /// <summary>
        /// Picks reel-spin samples for StartStoryboardMusic; its index is kept in
        /// iNorvaTixSampleTracker and the chosen sample in pSample_CurrentNorvaTix so
        /// StopStoryboardMusic can stop the same one.
        /// </summary>
        private HydraRandomWithoutRepeat rwor_NorvaTixMusic;
        private HydraPaylineRendererMechanical paylineRenderer;
        private PhantomSample pSample_CurrentNorvaTix;
        /// <summary>
        /// These four sprites never get an image. They serve as queues for timed sound fades and as
        /// timers whose ActionsComplete tells the bonus update methods when a stage has finished.
        /// They are updated every frame in UpdateGameObjects so their queued actions run.
        /// </summary>
        private PhantomSprite pSprite_FreeSpinLoopMusic;
        private PhantomSprite pSprite_DummyFreeSpinMusic;
        private PhantomSprite pSprite_DummyFreeSpinTimer;
        private PhantomSprite pSprite_DummyFontSwitchTimer;
        
        /// <summary>
        /// Current FSTallyStates value of the tally bonus, stored as an int; InitTally sets
        /// ENTERING and UpdateTally moves it to STAYING and then EXITING.
        /// </summary>
        private int m_eSubGameState;
        
        /// <summary>
        /// Four chase backgrounds. Indices 0 to 2 are picked at random for a tally. Index 3, whose
        /// composition hosts tallyParticle, is used only when a bonus symbol was hit during the
        /// free spins.
        /// </summary>
        private PhantomSprite[] tallyBackgrounds;
        private PhantomSprite tallyParticle;
        private PhantomSprite tallyCopSprite;
        private PhantomRect tallyBackgroundClipRect;
        /// <summary>
        /// Refers to whichever tallyBackgrounds entry InitTally chose. It starts as an empty hidden
        /// sprite so the render and update calls made before the first tally have an object to act
        /// on.
        /// </summary>
        private PhantomSprite activeTallyBackground;
        private PhantomSprite tallyScreenEnter;
        private PhantomSprite tallyScreenStay;
        private PhantomSprite tallyScreenExit;
        private PhantomSprite tallyFontSprite;
        /// <summary>
        /// Counter for the tally text colour cycle; taken modulo 6 it indexes winTallyColors, so
        /// the values 1, 2, ..., 6, 7 give indices 1, 2, ..., 0, 1.
        /// </summary>
        private int iTallyFontSwitcher;
        private PhantomSprite totalSpinsFontSprite;
        
        private PhantomSprite pSprite_TurboAnim;
        private PhantomSprite pSprite_OverboostAnim;
        private PhantomSprite pSprite_TurboParticle;
        private PhantomSprite pSprite_OverBoostParticle;
        private PhantomSprite pSprite_FreeSpinTurboMusic;
        private PhantomSprite pSprite_FreeSpinOverboostMusic;
        /// <summary>
        /// Six colours the tally amount cycles through when turbo was hit; winTallyWhite is used
        /// instead when it was not.
        /// </summary>
        private PhantomColor[] winTallyColors;
        private PhantomColor winTallyWhite;
        private HydraRandomWithoutRepeat rwor_WinTallyBackground;
        /// <summary>
        /// Toggles between 0 and 1 before each near-miss call-out, so the two near-miss speech
        /// samples alternate.
        /// </summary>
        private int iNearMissSoundSelector;
        /// <summary>
        /// Reset to 0 when the feature begins and incremented before each turbo. With two chatter
        /// samples, the first turbo of a feature plays index 1, the next index 0, and so on.
        /// </summary>
        private int iCopChatterSelector;
        /// <summary>
        /// Incremented before each tally; taken modulo 2 it alternates the two bonus-end speech
        /// samples, starting with index 1.
        /// </summary>
        private int iBonusSelector;
        private int iMediumWinSounds;
        private HydraRandomWithoutRepeat rwor_CBStatic;
        private HydraRandomWithoutRepeat rwor_BonusTrigger;
        private HydraRandomWithoutRepeat rwor_OverboostCopChatter;
        
        private HydraPaylineRendererMechanical myPaylineRenderer;
        
        int iNumberOfReels = 3;
        int iNumberOfRows = 5;
        /// <summary>
        /// Number of free spins played in the current feature. It is reset to 0 on the trigger,
        /// raised by one at every post-pay step during free spins, and printed on the tally screen.
        /// </summary>
        int iNumOfFreeSpins;
        /// <summary>
        /// Sum of the line pays from the latest base-game spin, filled by
        /// SetFreeSpinOffsetFromMathModel.
        /// </summary>
        long iTempFreeSpinWinOffset;
        /// <summary>
        /// Modes of the free-spin feature. InitTurbo sets turbo and InitOverboost sets overboost.
        /// The post-pay logic clears both when turbo spins run out, and KillFreeSpins clears them
        /// as well.
        /// </summary>
        bool bInTurboMode;
        bool bInOverboostMode;
        int iNorvaTixSampleTracker = -1;
        /// <summary>
        /// Set when a bonus symbol lands during free spins. It makes the tally use background 3
        /// with its particle and the cycling text colours.
        /// </summary>
        bool bWasTurboHit;
        /// <summary>
        /// Stops UpdateTally's colour cycling once the exit sequence has begun.
        /// </summary>
        bool bTallyFinished;
        
        /// <summary>
        /// Three pages of overlay sprites, each page holding one draw-order array of 22 sprites,
        /// filled by InitMechSpriteOverlays.
        /// </summary>
        private PhantomSprite[][][] pSprite_MechOverlays = new PhantomSprite[3][][];
        
        #endregion

        #region Public Member Variables

        #endregion

        #region Constructors
        #endregion

        #region Core Slot Game Methods
        // Return the Slot Name
        public override string GetSlotName()
        {
            return "High Speed Turbo";
        }

        // Load All Assets Into An Asset Map
        protected override void InitializeAssetMaps()
        {
            base.InitializeAssetMaps();

            // Both maps are built from the same atlas and registered with the manager. Later init
            // methods read coordinates, compositions and feature sounds from assetMap_HST and
            // shared mechanical sounds from assetMap_Mech, so this must run before them.
            assetMap_HST = new HighSpeedTurboAssetMap(this.atlas);
            this.assetMapManager.Add(assetMap_HST);

            assetMap_Mech = new ThreeReelMechTORVOVANAssetMap(this.atlas);
            this.assetMapManager.Add(assetMap_Mech);
        }

        protected override void InitCheatWindow()
        {
            base.InitCheatWindow();

            // Builds stops for one reel set of three reels, each with one stop value; stop 9 on
            // every reel is the combination handed to the free-spin cheat.
            int[][][] reelStops = HydraUtil.CreateActiveReelStops(1, 3);

            // all free spins
            reelStops[0][0][0] = 9;
            reelStops[0][1][0] = 9;
            reelStops[0][2][0] = 9;

            this.pCheatWindow.ActivateFreeSpinCheat(reelStops);
        }

        /// <summary>
        /// Cheat handler that ends the feature early. It does nothing outside free spins, during
        /// turbo or overboost, or when the math model reports state 1. Otherwise it forces stop 1
        /// on all three reels of the active set 0 and pauses between free spins. It then tells the
        /// math model to end the feature, adds one free spin and clears both modes.
        /// </summary>
        private void KillFreeSpins(ButtonEvent e)
        {
            if (this.m_bDoingFreeSpins)
            {
                int state = (this.mathModel as HighSpeedTurboMathModel).GetGameState();
                int stateFreeSpins = 1;

                // You can't end the feature if you're already in an end feature scenario
                if (this.bInTurboMode || this.bInOverboostMode || state == stateFreeSpins)
                {
                    return;
                }

                int[][][] reelStops = HydraUtil.CreateActiveReelStops(1, 3);
                // all no free spins
                reelStops[0][0][0] = 1;
                reelStops[0][1][0] = 1;
                reelStops[0][2][0] = 1;
                if (this.pListReelSets[0] != null && this.pListReelSets[0].GetIsActive())
                {
                    this.pListReelSets[0].CheatAllReels(reelStops[0]);
                    this.pListReelSets[0].SetReelsToCheat();
                }

                this.m_bPauseBetweenFreeSpins = true;
                this.pCheatWindow.SetFreeSpinsPaused(true);
                (this.mathModel as HighSpeedTurboMathModel).KillFreeSpins();

                this.AdjustNumberOfFreeSpins(1, true);
                this.bInTurboMode = false;
                this.bInOverboostMode = false;
            }
        }
        
        protected override void InitCoords()
        {
            base.InitCoords();

            CoordLoader pCoords = this.assetMap_HST.pCoords;
            // The array length is the element count of the first payline shape, one entry per reel
            // position in a line; coordinate entries 1 to 3 give the three reel rects used by
            // InitReelSet.
            this.pRects_Reels = new PhantomRect[assetMap_HST.pPaylines.GetPaylineShapes()[0].Length];
            this.pRects_Reels[0] = pCoords.GetRect(1);
            this.pRects_Reels[1] = pCoords.GetRect(2);
            this.pRects_Reels[2] = pCoords.GetRect(3);
            
        }

        // Initialize Sprites
        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();
            
            // The reel plate and the overlay are centred at (0.5, 0.5); the overlay starts fully
            // visible and RenderGameOverlay draws it over the reels.
            this.spriteReelPlate = new PhantomSprite();
            this.spriteReelPlate.CreateFromAnimatingTileMap(this.assetMap_HST.pAEComp_ReelFrameComp_ReelFrameBG_AECompData);
            this.spriteReelPlate.SetMidPositionXY(0.5f, 0.5f);
            
            this.pSprite_ReelOverlay = new PhantomSprite();
            this.pSprite_ReelOverlay.CreateFromAnimatingTileMap(this.assetMap_HST.pAEComp_HighSpeedOverlay_Overlay_AECompData);
            this.pSprite_ReelOverlay.SetMidPositionXY(0.5f, 0.5f);
            this.pSprite_ReelOverlay.SetFadeLevel(1.0f);
            
            // Created without an image: these sprites only carry queued sound fades and dummy
            // timer actions.
            this.pSprite_DummyFreeSpinMusic = new PhantomSprite();
            this.pSprite_DummyFreeSpinTimer = new PhantomSprite();
            this.pSprite_FreeSpinTurboMusic = new PhantomSprite();
            
            this.pSprite_FreeSpinLoopMusic = new PhantomSprite();
            this.pSprite_FreeSpinOverboostMusic = new PhantomSprite();
            this.pSprite_DummyFontSwitchTimer = new PhantomSprite();
            
            // Both particle sprites sit at coordinate midpoint 9, the shared anchor for the
            // feature animations and tally scenes.
            this.pSprite_TurboParticle = new PhantomSprite();
            this.pSprite_TurboParticle.CreateFromParticleSystem(this.assetMap_HST.pParticle_TurboFlame);
            this.pSprite_TurboParticle.SetMidPosition(this.assetMap_HST.pCoords.GetMidPoint(9));
            
            this.pSprite_OverBoostParticle = new PhantomSprite();
            this.pSprite_OverBoostParticle.CreateFromParticleSystem(this.assetMap_HST.pParticle_OverBoostEffect);
            this.pSprite_OverBoostParticle.SetMidPosition(this.assetMap_HST.pCoords.GetMidPoint(9));
            
            // The turbo flame particle replaces layer 3 of the turbo composition before the sprite
            // is built, so it plays inside that animation. The overboost particle replaces layer 5
            // of its composition in the same way. Both animations start hidden and are shown by
            // InitTurbo and InitOverboost.
            AnimatingAEComposition animatingAEComposition = this.assetMap_HST.pAEComp_TurboFontAnimation_TurboMode_AECompData;
            animatingAEComposition.ReplaceLayerWithPhantomSprite(3, this.pSprite_TurboParticle, false);
            this.pSprite_TurboAnim = new PhantomSprite();
            this.pSprite_TurboAnim.CreateFromAnimatingTileMap(animatingAEComposition);
            this.pSprite_TurboAnim.SetMidPosition(this.assetMap_HST.pCoords.GetMidPoint(9));
            this.pSprite_TurboAnim.SetFadeLevel(0);
            
            animatingAEComposition = this.assetMap_HST.pAEComp_TurboFontAnimation_OverBoost_AECompData;
            animatingAEComposition.ReplaceLayerWithPhantomSprite(5, this.pSprite_OverBoostParticle, false);
            this.pSprite_OverboostAnim = new PhantomSprite();
            this.pSprite_OverboostAnim.CreateFromAnimatingTileMap(animatingAEComposition);
            this.pSprite_OverboostAnim.SetMidPosition(this.assetMap_HST.pCoords.GetMidPoint(9));
            this.pSprite_OverboostAnim.SetFadeLevel(0);

            InitTallySprites();
        }
        
        private void InitTallySprites()
        {
            // Index 3 is filled last because its composition first has layer 20 replaced by
            // tallyParticle; indices 0 to 2 are plain chase scenes. All four start hidden at fade
            // level 0.
            this.tallyBackgrounds = new PhantomSprite[4];
            
            this.tallyBackgrounds[0] = new PhantomSprite();
            this.tallyBackgrounds[0].CreateFromAnimatingTileMap(assetMap_HST.pAEComp_CityChasingScene_TurboTally_AECompData);
            this.tallyBackgrounds[0].SetMidPosition(assetMap_HST.pCoords.GetMidPoint(9));
            this.tallyBackgrounds[0].SetFadeLevel(0);
            
            this.tallyBackgrounds[1] = new PhantomSprite();
            this.tallyBackgrounds[1].CreateFromAnimatingTileMap(assetMap_HST.pAEComp_DesertChasingScene_TurboTally_AECompData);
            this.tallyBackgrounds[1].SetMidPosition(assetMap_HST.pCoords.GetMidPoint(9));
            this.tallyBackgrounds[1].SetFadeLevel(0);
            
            this.tallyBackgrounds[2] = new PhantomSprite();
            this.tallyBackgrounds[2].CreateFromAnimatingTileMap(assetMap_HST.pAEComp_SnowChasingScene_TurboTally_AECompData);
            this.tallyBackgrounds[2].SetMidPosition(assetMap_HST.pCoords.GetMidPoint(9));
            this.tallyBackgrounds[2].SetFadeLevel(0);
            
            this.tallyParticle = new PhantomSprite();
            this.tallyParticle.CreateFromParticleSystem(assetMap_HST.pParticle_OverDriveBackground);
            this.tallyParticle.SetMidPosition(assetMap_HST.pCoords.GetMidPoint(9));
            
            AnimatingAEComposition animatingAEComposition = assetMap_HST.pAEComp_OverdriveChasingScene_TurboTally_AECompData;
            animatingAEComposition.ReplaceLayerWithPhantomSprite(20, this.tallyParticle, false);
            
            // The cop scene is drawn over the chosen background inside the tally clip rect and is
            // started with it in InitTally.
            this.tallyCopSprite = new PhantomSprite();
            this.tallyCopSprite.CreateFromAnimatingTileMap(assetMap_HST.pAEComp_CopScene_TurboTally_AECompData);
            this.tallyCopSprite.SetMidPosition(assetMap_HST.pCoords.GetMidPoint(9));
            this.tallyCopSprite.SetFadeLevel(0);
            
            this.tallyBackgrounds[3] = new PhantomSprite();
            this.tallyBackgrounds[3].CreateFromAnimatingTileMap(animatingAEComposition);
            this.tallyBackgrounds[3].SetMidPosition(assetMap_HST.pCoords.GetMidPoint(9));
            this.tallyBackgrounds[3].SetFadeLevel(0);
            
            // Coordinate rect 8 clips the tally background, its particle and the cop scene when
            // they are drawn in RenderGameOverlay.
            this.tallyBackgroundClipRect = assetMap_HST.pCoords.GetRect(8);
            // Starts as a blank placeholder; InitTally replaces this reference with one of the
            // four tallyBackgrounds.
            this.activeTallyBackground = new PhantomSprite();
            this.activeTallyBackground.SetMidPosition(assetMap_HST.pCoords.GetMidPoint(9));
            this.activeTallyBackground.SetFadeLevel(0);
            
            // Enter, stay and exit screens all start hidden. InitTally fades in the enter screen,
            // and UpdateTally shows the exit screen and plays its animation.
            this.tallyScreenEnter = new PhantomSprite();
            this.tallyScreenEnter.CreateFromAnimatingTileMap(assetMap_HST.pAEComp_HighSpeedTally_tallyEnter_AECompData);
            this.tallyScreenEnter.SetMidPosition(assetMap_HST.pCoords.GetMidPoint(9));
            this.tallyScreenEnter.SetFadeLevel(0);
            
            this.tallyScreenStay = new PhantomSprite();
            this.tallyScreenStay.CreateFromAnimatingTileMap(assetMap_HST.pAEComp_HighSpeedTally_tallyStay_AECompData);
            this.tallyScreenStay.SetMidPosition(assetMap_HST.pCoords.GetMidPoint(9));
            this.tallyScreenStay.SetFadeLevel(0);
            
            this.tallyScreenExit = new PhantomSprite();
            this.tallyScreenExit.CreateFromAnimatingTileMap(assetMap_HST.pAEComp_HighSpeedTally_tallyExit_AECompData);
            this.tallyScreenExit.SetMidPosition(assetMap_HST.pCoords.GetMidPoint(9));
            this.tallyScreenExit.SetFadeLevel(0);
            
            // White is the tally colour when turbo was not hit; otherwise the six colours in
            // winTallyColors are cycled by UpdateTally.
            this.winTallyWhite = new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f);
            this.winTallyColors = new PhantomColor[6];
            this.winTallyColors[0] = new PhantomColor(1.0f, 0.0f, 0.0f, 1.0f);
            this.winTallyColors[1] = new PhantomColor(1.0f, 0.6117647f, 0.0f, 1.0f);
            this.winTallyColors[2] = new PhantomColor(1.0f, 0.9411765f, 0.0f, 1.0f);
            this.winTallyColors[3] = new PhantomColor(0.1686275f, 1.0f, 0.003921569f, 1.0f);
            this.winTallyColors[4] = new PhantomColor(0.0f, 0.4f, 1.0f, 1.0f);
            this.winTallyColors[5] = new PhantomColor(0.8235294f, 0.0f, 1.0f, 1.0f);
            
            // Both text sprites start empty and hidden, and InitTally later fills and fades them
            // in. Each is centred in and kept within the width of its coordinate rect: 6 for the
            // win amount, 7 for the spin count.
            CoordLoader pCoords = assetMap_HST.pCoords;
            this.tallyFontSprite = new PhantomSprite();
            PhantomRect rect = pCoords.GetRect(6);
            this.tallyFontSprite.CreateFromText(string.Empty, assetMap_HST.pFont_HighSpeedFont);
            this.tallyFontSprite.SetMidPosition(rect.Center());
            this.tallyFontSprite.SetDrawWithinWidth(rect.w);
            this.tallyFontSprite.SetColor(this.winTallyWhite);
            this.tallyFontSprite.SetFadeLevel(0);
            
            this.totalSpinsFontSprite = new PhantomSprite();
            PhantomRect rect2 = pCoords.GetRect(7);
            this.totalSpinsFontSprite.CreateFromText(string.Empty, assetMap_HST.pFont_HighSpeedFont);
            this.totalSpinsFontSprite.SetMidPosition(rect2.Center());
            this.totalSpinsFontSprite.SetDrawWithinWidth(rect2.w);
            PhantomColor color = new PhantomColor(0.0f, 0.09411765f, 1.0f, 1.0f);
            this.totalSpinsFontSprite.SetColor(color);
            this.totalSpinsFontSprite.SetFadeLevel(0);
        }

        public override void InitCelebrations()
        {
            base.InitCelebrations();

            // Eighteen ascending count-up lengths in milliseconds, from 225 to 48000, handed to
            // the celebration manager with null in place of win amounts.
            float[] bangupDurations = { 225.0f, 450.0f, 900.0f, 1200.0f, 1500.0f, 2400.0f, 2800.0f, 3500.0f, 3700.0f, 5400.0f, 6800.0f, 9800.0f, 15500.0f, 22250.0f, 28000.0f, 34000.0f, 39500.0f, 48000.0f };

            // Wire up a Slot Celebration manager, with the win thresholds and celebration lengths for this game
            this.pSlotCelebrationManager = new HighSpeedTurboSlotCelebrations(m_bShowAsCash, assetMap_HST);
            // Threshold slot 1 is set to 10.0. The base game and free spins both use the slow
            // bang-up loop and the stinger from the mechanical asset map, and the bang-up loops.
            this.pSlotCelebrationManager.SetThreshold(1, 10.0f);

            // Set the celebrations for base game
            this.pSlotCelebrationManager.InitBaseSamples(new PhantomSample[] { assetMap_Mech.pSample_Bangup_Loop_Slow }, new PhantomSample[] { assetMap_Mech.pSample_Stinger });

            this.pSlotCelebrationManager.SetDoesBangupLoop(true);

            this.pSlotCelebrationManager.SetWinAmountsAndCountupDurations(null, bangupDurations);

            // Set the celebrations for free spins (We don't have any for HST)
            this.pSlotCelebrationManager.InitFreeSpinSamples(new PhantomSample(), assetMap_Mech.pSample_Bangup_Loop_Slow, assetMap_Mech.pSample_Stinger);
        }
        
        // Load Coordinates
        public override void InitPreAssetVariables()
        {
            // The first spin-music hold is set to 600 ms, and the near-miss selector starts at 0
            // so the first call-out plays index 1.
            base.InitPreAssetVariables();

            // Set the count-up hold first reel stop time
            this.fFirstNorvaTixDuration = 600.0f;

            // Set up which near miss sample to play if we have a near miss
            iNearMissSoundSelector = 0;
        }

        public override void InitPostAssetVariables()
        {
            base.InitPostAssetVariables();

            // Draws reel-spin samples without repeating the previous one; its range covers every
            // sample in pSamples_NorvaTix.
            this.rwor_NorvaTixMusic = new HydraRandomWithoutRepeat(0, this.assetMap_Mech.pSamples_NorvaTix.Length);
            // CB static draws from a range of 10 samples. Tally background, trigger speech and
            // overboost chatter each draw from a range of 3. Under the same upper-bound convention
            // as the line above, rwor_WinTallyBackground yields only indices 0 to 2, the random
            // chase backgrounds.
            this.rwor_CBStatic = new HydraRandomWithoutRepeat(0, 10);
            this.rwor_WinTallyBackground = new HydraRandomWithoutRepeat(0, 3);
            this.rwor_BonusTrigger = new HydraRandomWithoutRepeat(0, 3);
            this.rwor_OverboostCopChatter = new HydraRandomWithoutRepeat(0, 3);
            
            // Set up which bonus stinger to play
            iBonusSelector = 0;
        }
        
        /// <summary>
        /// Queues a fade from 0 to 1 starting at fStartTime and returns its length: 5 ms with insta
        /// spins on, 1000 ms otherwise. A caller can use the returned length to chain the next
        /// step.
        /// </summary>
        private float FadeIn(PhantomSprite pSprite, float fStartTime, int nIndex)
        {
            float fTimeToFadeIn = fStartTime;
            float fFadeInDuration = bInstaSpinsEnabled ? 5 : _ONE_SECOND;

            pSprite.QueueFade(fTimeToFadeIn, 0, 1, fFadeInDuration);

            return fFadeInDuration;
        }

        /// <summary>
        /// Mirror of FadeIn: queues a fade from 1 to 0 at fStartTime with the same 5 ms or 1000 ms
        /// length and returns that length.
        /// </summary>
        private float FadeOut(PhantomSprite pSprite, float fStartTime, int nIndex)
        {
            float fTimeToFadeOut = fStartTime;
            float fFadeOutDuration = bInstaSpinsEnabled ? 5 : _ONE_SECOND;

            pSprite.QueueFade(fTimeToFadeOut, 1, 0, fFadeOutDuration);

            return fFadeOutDuration;
        }
        
        #region Paylines/Helpscreen        
        
        public override void InitPaycharts()
        {
            // The payglass draws inside coordinate rect 9, and four help page compositions are
            // added in page order. No open sound is set, since HandleShowPaycharts plays the help
            // sample itself.
            base.InitPaycharts();
            PhantomSprite pSprite = new PhantomSprite();
            m_pPaychartObject.SetPayglassDrawRect(this.assetMap_HST.pCoords.GetRect(9));
            pSprite.CreateFromAnimatingTileMap(this.assetMap_HST.pAEComp_HelpPages_Page01_AECompData);
            m_pPaychartObject.AddPaychartPageSprite(pSprite);
            pSprite = new PhantomSprite();
            pSprite.CreateFromAnimatingTileMap(this.assetMap_HST.pAEComp_HelpPages_Page02_AECompData);
            m_pPaychartObject.AddPaychartPageSprite(pSprite);
            pSprite = new PhantomSprite();
            pSprite.CreateFromAnimatingTileMap(this.assetMap_HST.pAEComp_HelpPages_Page03_AECompData);
            m_pPaychartObject.AddPaychartPageSprite(pSprite);
            pSprite = new PhantomSprite();
            pSprite.CreateFromAnimatingTileMap(this.assetMap_HST.pAEComp_HelpPages_Page04_AECompData);
            m_pPaychartObject.AddPaychartPageSprite(pSprite);
            m_pPaychartObject.SetPaychartOpenSound(null);
        }
        
        /// <summary>
        /// The help screen handlers only play sounds. Next, previous and return each play entry 1
        /// of their matching help sample arrays.
        /// </summary>
        public override void HandleShowPaycharts(SlotEvent e)
        {
            this.assetMap_HydraBase.pSample_help.Play();
        }
        
        public override void HandleNextPaychart(SlotEvent e)
        {
            this.assetMap_HydraBase.pSample_helpNext[1].Play();
        }
        
        public override void HandlePreviousPaychart(SlotEvent e)
        {
            this.assetMap_HydraBase.pSample_helpPrevious[1].Play();
        }
        
        public override void HandleReturnToGamePaychart(SlotEvent e)
        {
            this.assetMap_HydraBase.pSample_helpReturnToGame[1].Play();
        }
        
        #endregion
        
        public override PhantomSample GetIntroMusic()
        {
            return this.assetMap_HST.pSample_HSTGameIntro;
        }

        public override void InitMathModel()
        {
            // The math model is created, given its loader and initialised before the payline
            // configs are added. Payouts are then evaluated in the math model, and its
            // base-game-only test flag follows this game's flag.
            base.InitMathModel();

            this.mathModel = new HighSpeedTurboMathModel();
            this.mathModel.SetMathLoader(this.assetMap_HST.pMaths);

            this.mathModel.InitMathVars();

            // Set up the paylines, same payline set apply to all this game config rows.s
            (this.mathModel as HydraPhantomMathModel).AddPaylineConfig(this.assetMap_HST.pPaylines);
            (this.mathModel as HydraPhantomMathModel).AddPaylineConfig(this.assetMap_HST.pPaylines);
            (this.mathModel as HydraPhantomMathModel).AddPaylineConfig(this.assetMap_HST.pPaylines);
            (this.mathModel as HydraPhantomMathModel).AddPaylineConfig(this.assetMap_HST.pPaylines);

            this.bEvaluatePayoutsInMathModel = true;
            (this.mathModel as HighSpeedTurboMathModel).bTestBaseGameOnly = this.bTestBaseGameOnly;
        }

        protected override void InitInterpreters()
        {
            base.InitInterpreters();
            // Registers SetFreeSpinOffsetFromMathModel so each incoming result also passes through
            // it.
            this.dResultInterpreter.Add(new ResultInterpreter(this.SetFreeSpinOffsetFromMathModel));
        }

        /// <summary>
        /// Outside free spins, resets the offset and, for a ReelSetPayResult, adds every line pay;
        /// line pays of 20 and 50 give an offset of 70. During free spins the offset is left
        /// unchanged, so the value from the triggering spin remains.
        /// </summary>
        protected void SetFreeSpinOffsetFromMathModel(IResult rIn)
        {
            if (!this.m_bDoingFreeSpins)
            {
                this.iTempFreeSpinWinOffset = 0;
                // If we won that spin, temporarily add it into the game's free spins cumulative win offset
                // This is so that if it's a symbol payout that triggers free spins, it shows up on the reel strips
                if (rIn is ReelSetPayResult)
                {
                    foreach (HydraPhantomPay pPay in (rIn as ReelSetPayResult).GetLinePay())
                    {
                        this.iTempFreeSpinWinOffset += pPay.pay;
                    }
                }
            }
        }

        protected override void InitSymbolLists()
        {
            base.InitSymbolLists();

            // BASE SYMBOLS
            PhantomRect rect = this.assetMap_HST.pCoords.GetRect(4);
            // Nine symbols are built from clones of the base animations, each sized to coordinate
            // rect 4 and set to animate once. Index 8 keeps its default render behaviour, and
            // index 6 is marked as the bonus symbol that IsBonusSymbolOnReel looks for.
            this.pSymbolBase = new HydraSymbol[9];
            for (int i = 0; i < 9; ++i)
            {
                this.pSymbolBase[i] = new HydraSymbol(
                    i,
                    this.assetMap_HST.pAnims_Base[i].Clone(),
                    rect.w,
                    rect.h
                );
                this.pSymbolBase[i].SetToAnimateOnce();
                if (i != (8))
                {
                    this.pSymbolBase[i].SetRenderBehavior(true, true);
                }
            }
            this.pSymbolBase[6].SetIsBonusSymbol(true);
        }

        protected override void InitReelSets()
        {
            base.InitReelSets();

            // Set 0 uses the base symbols, the payline shapes and colours stored by
            // InitPaylineRenderer, and reel probabilities from the math model's set 0. So
            // InitPaylineRenderer and InitMathModel must have run before this.
            this.InitReelSet(
                0,
                m_iBetPerLine,
                this.pSymbolBase,
                this.pPaylineConfigData.GetPaylineShapes(),
                this.pPaylineConfigData.GetPaylineColors(),
                    ((this.mathModel as HighSpeedTurboMathModel)).GetReelProbsForSet(0)
            );
        }

        protected override void InitReelSet(
            int iSetID,
            long betPerLine,
            HydraSymbol[] symbols,
            int[][] paylines,
            PhantomColor[] paylineColors,
            int[][] reelProbs
        )
        {
            base.InitReelSet(
                iSetID,
                betPerLine,
                symbols,
                paylines,
                paylineColors,
                reelProbs
            );

            // After the base call, a separate HydraReelSet is built here; the overlay sprites are
            // created first.
            this.InitMechSpriteOverlays();
            HydraReelSet pReelSetToConfigure = new HydraReelSet();
            HydraSlotReelMechanical pReel;
            int iReel = 0;
            // The symbol height sets the bounce heights below and is passed to the overlay
            // settings.
            float fImageHeight = symbols[0].GetSymbolHeight();

            pReelSetToConfigure.SetNumberOfReels(this.iNumberOfReels);
            pReelSetToConfigure.AttachHandleReelLandedEventDelegate(new HydraReelSet.DelegateHandleReelLandedEvent(this.HandleReelLandedEvent));
            pReelSetToConfigure.AttachGetMultiplierForPayoutDelegate(new HydraReelSet.DelegateGetMultiplierForPayout(this.GetMultiplierForPayout));
            pReelSetToConfigure.SetReelSetID(iSetID);
            pReelSetToConfigure.AttachPaylineShapes(paylines);
            pReelSetToConfigure.AttachPaylineColors(paylineColors);
            pReelSetToConfigure.SetBetPerLine(betPerLine);
            pReelSetToConfigure.SetPaylinesBetCount(this.m_iPaylinesBetCount);
            pReelSetToConfigure.SetUseCustomMessageColor(true, new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
            pReelSetToConfigure.SetShouldAnimateAllWinningSymbolsAtOnce(true);

            // The settings derive per-reel strip overlays and a per-reel vertical offset from the
            // overlay compositions and seam options; each reel reads its own entry by reel index
            // in the loop.
            InitMechSlotGameAdvancedSettings settings = new InitMechSlotGameAdvancedSettings(
                symbols[0].GetSymbolHeight(),
                this.assetMap_HST.aeComp_MechOverlays,
                this.assetMap_HST.pList_SeamOptions,
                true,
                -1.0f);
            for (; iReel < this.iNumberOfReels; ++iReel)
            {
                // Each reel gets the shared symbols, its own probability strip, iNumberOfRows rows
                // and its rect from InitCoords, so pRects_Reels must hold an entry for every reel.
                pReel = new HydraSlotReelMechanical(
                    iReel,
                    symbols,
                    reelProbs[iReel],
                    this.iNumberOfRows,
                    this.pRects_Reels[iReel]);

                pReel.SetReelStripOverlays( settings.ReturnAlteredMechanicalOverlays()[iReel], 0);
                
                pReel.RandYOffsetForReel = settings.GetReelOffsetAmount(iReel);

                pReel.SetDoesReelWindUpBeforeSpinning(false);
                pReel.SetStandardNorvaTixSpeed(0.008f);
                // Bounce heights are 10%, 9% and 8% of the symbol height; for a 200-unit symbol
                // that is 20, 18 and 16.
                pReel.SetBounceHeight(0.1f * fImageHeight, 0.09f * fImageHeight, 0.08f * fImageHeight);
                pReel.SetUseDirectSymbolSizeOption(true);
                pReel.SetReelStopSound(this.assetMap_Mech.pSample_REEL_STOP_01);
                // Reels adjust their stops and always do so while stopping, and each landing plays
                // the mechanical reel stop sample.
                pReel.SetDoesAdjustReelStops(true);
                pReel.SetAlwaysAdjustReelWhenStopping(true);

                pReelSetToConfigure.Add(pReel);

            }

            // Delegates, the payline renderer and the math model are attached before Init. The set
            // is marked active and visible, evaluates payouts in the math model and is then
            // appended to pListReelSets.
            pReelSetToConfigure.AttachResortWinningLinesDelegate(new HydraReelSet.DelegateResortWinningLines(this.ResortWinningLines));
            pReelSetToConfigure.AttachHandleReelLandedEventDelegate(new HydraReelSet.DelegateHandleReelLandedEvent(this.HandleReelLandedEvent));
            pReelSetToConfigure.AttachPaylineRenderer(this.GetPaylineRenderer(pReelSetToConfigure));
            pReelSetToConfigure.SetIsActive(true);
            pReelSetToConfigure.SetIsVisible(true);
            pReelSetToConfigure.SetDoBroadcastLineInfo(true);
            pReelSetToConfigure.SetMathModel(this.mathModel as HighSpeedTurboMathModel);
            pReelSetToConfigure.EvaluatePayoutsInMathModel = true;
            pReelSetToConfigure.Init();
            this.pListReelSets.Add(pReelSetToConfigure);
        }
        
        /// <summary>
        /// Builds one dim sprite per reel from the symbol-dim texture, hidden at fade level 0, and
        /// a mechanical payline renderer around them. The renderer is kept in both fields so
        /// GetPaylineCycleInterval can read it later.
        /// </summary>
        private HydraPaylineRenderer GetPaylineRenderer(HydraReelSet pSet)
        {
            PhantomSprite[] pSymbolDims = new PhantomSprite[iNumberOfReels];
            for (int i = 0; i < pSymbolDims.Length; ++i)
            {
                pSymbolDims[i] = new PhantomSprite();
                pSymbolDims[i].CreateFromPhantomTexture(this.assetMap_HST.pTexture_SymbolDim);
                pSymbolDims[i].SetFadeLevel(0.0f);
            }
            paylineRenderer =
                new HydraPaylineRendererMechanical(
                    pSymbolDims,
                    null,
                    null,
                    null,
                    new PhantomRect());
            this.myPaylineRenderer = paylineRenderer;
            this.myPaylineRenderer.FadeDuration = 100.0f;
            this.myPaylineRenderer.TimesToHighlightLine = 3;
            // Cycle interval is the fade duration times 3 per highlight, times the highlight
            // count, plus 750: 100 × 3 × 3 + 750 = 1650 ms.
            this.myPaylineRenderer.PaylineCycleInterval = (this.myPaylineRenderer.FadeDuration * 3.0f) * this.myPaylineRenderer.TimesToHighlightLine + 750;
            this.myPaylineRenderer.ScaleOfPaylineOverlay = 4.0f;
            this.myPaylineRenderer.FlashTogetherThreshold = 1;
            return this.myPaylineRenderer;
        }

        /// <summary>
        /// Returns the interval computed in GetPaylineRenderer, so it depends on the reel set
        /// having been built.
        /// </summary>
        public override float GetPaylineCycleInterval()
        {
            return this.myPaylineRenderer.PaylineCycleInterval;
        }

        /// <summary>
        /// Returns one second whatever the value of isFreeSpin.
        /// </summary>
        private float GetPaylineCycleIntervals(bool isFreeSpin)
        {
            if (isFreeSpin)
            {
                return _ONE_SECOND;
            }
            return _ONE_SECOND;
        }
        
        /// <summary>
        /// Fills 3 pages × 1 draw-order array × 22 sprites from the asset map's overlay
        /// compositions at the same indices, so those compositions must have at least these
        /// dimensions.
        /// </summary>
        private void InitMechSpriteOverlays()
        {
            for (int pageNum = 0; pageNum < this.pSprite_MechOverlays.Length; ++pageNum)
            {
                this.pSprite_MechOverlays[pageNum] = new PhantomSprite[1][];
                for (int reelDrawOrderArrayNum = 0; reelDrawOrderArrayNum < this.pSprite_MechOverlays[pageNum].Length; ++reelDrawOrderArrayNum)
                {
                    this.pSprite_MechOverlays[pageNum][reelDrawOrderArrayNum] = new PhantomSprite[22];
                    for (int overlayNum = 0; overlayNum < this.pSprite_MechOverlays[pageNum][reelDrawOrderArrayNum].Length; ++overlayNum)
                    {
                        this.pSprite_MechOverlays[pageNum][reelDrawOrderArrayNum][overlayNum] = new PhantomSprite();
                        this.pSprite_MechOverlays[pageNum][reelDrawOrderArrayNum][overlayNum].CreateFromAnimatingTileMap(this.assetMap_HST.aeComp_MechOverlays[pageNum][reelDrawOrderArrayNum][overlayNum]);
                    }
                }
            }
        }

        public override void InitPaylineRenderer()
        {
            base.InitPaylineRenderer();
            // The payline config comes from the HST asset map, and every payline counts as bet:
            // with N shapes, both the payline count and the bet count become N.
            this.pPaylineConfigData = this.assetMap_HST.pPaylines;
            this.m_iNumberOfPaylines = this.pPaylineConfigData.GetPaylineShapes().Length;
            this.m_iPaylinesBetCount = this.m_iNumberOfPaylines;
        }
        #endregion
        
        #region Rendering/Updating Methods
        // Render The Game 
        public override void RenderGameOverlay()
        {
            base.RenderGameOverlay();
            // Draw order sets the layering: the overlay over the reels, then the clipped tally
            // scene, then the turbo and overboost animations, the tally screens and the two text
            // sprites on top.
            this.pSprite_ReelOverlay.Draw();
            
            // The clip to rect 8 covers only the tally background, particle and cop scene, and is
            // unset before anything else is drawn.
            DrawUtils.SetClipRect(this.tallyBackgroundClipRect);
            this.activeTallyBackground.Draw();
            this.tallyParticle.Draw();
            this.tallyCopSprite.Draw();
            DrawUtils.UnSetClipRect();

            this.pSprite_TurboAnim.Draw();
            this.pSprite_OverboostAnim.Draw();
            this.pSprite_TurboParticle.Draw();
            this.pSprite_OverBoostParticle.Draw();
            this.tallyScreenEnter.Draw();
            this.tallyScreenStay.Draw();
            this.tallyScreenExit.Draw();
            this.tallyFontSprite.Draw();
            this.totalSpinsFontSprite.Draw();
        }

        public override void RenderBonusRound()
        {
            this.RenderGameLayers();
        }

        // Update Objects In The Game.
        public override void UpdateGameObjects()
        {
            // Every sprite drawn in RenderGameOverlay is updated here, along with the image-less
            // music and timer sprites, so queued fades, sounds and dummy actions advance each
            // frame.
            base.UpdateGameObjects();
            this.pSprite_ReelOverlay.Update();
            this.pSprite_DummyFreeSpinMusic.Update();
            this.pSprite_DummyFreeSpinTimer.Update();
            this.pSprite_FreeSpinTurboMusic.Update();
            
            this.pSprite_FreeSpinLoopMusic.Update();
            this.pSprite_FreeSpinOverboostMusic.Update();
            this.pSprite_DummyFontSwitchTimer.Update();

            this.pSprite_TurboAnim.Update();
            this.pSprite_OverboostAnim.Update();
            this.pSprite_TurboParticle.Update();
            this.pSprite_OverBoostParticle.Update();
            this.activeTallyBackground.Update();
            this.tallyParticle.Update();
            this.tallyCopSprite.Update();
            this.tallyScreenEnter.Update();
            this.tallyScreenStay.Update();
            this.tallyScreenExit.Update();
            this.tallyFontSprite.Update();
            this.totalSpinsFontSprite.Update();
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Called by the reel set each time a reel lands. A non-final reel tells the set to stop
        /// the next one after fBaseStopDelay, so reels 0, 1 and 2 stop in order. Only the last
        /// reel's landing runs the bonus and near-miss checks.
        /// </summary>
        public override void HandleReelLandedEvent(int iSetID, int iReelID)
        {
            HydraReelSet pSet = this.pListReelSets.At(iSetID);
            bool bLastReel = iReelID == this.iNumberOfReels - (1);

            // Tell the reel set to wait a bit of time then stop the next reel
            if (bLastReel == false)
            {
                pSet.StopReel(iReelID + 1, this.fBaseStopDelay);
            }
            else
            {
                if (this.IsBonusSymbolOnReel(pSet, iReelID) == true)
                {
                    // In the base game, a bonus symbol on the last reel starts the trigger audio.
                    // The free-spin loop fades in now and the free-spin bonus speech 4040 ms later
                    // (40.40 × 100). The car-start effect plays now, random trigger speech at 700
                    // ms, and the car-appear effect once the car-start sample's length has passed.
                    this.assetMap_HST.pSample_HighSpeedTriggerHit.Play();

                    // Start the right music being played when the CarFront lands on reel three
                    if (m_bDoingFreeSpins == false)
                    {
                        float msTime = PhantomUtil.PhantomGetTimeMS();
                        float fTempTime = PhantomUtil.PhantomGetTimeMS();
                        pSprite_FreeSpinLoopMusic.QueueFadeInSound(msTime, 10.0f, assetMap_HST.pSample_HighSpeedFSLoop, true, 100);
                        pSprite_FreeSpinTurboMusic.QueueFadeInSound((fTempTime + 40.40f*100.0f), 10.0f, assetMap_HST.pSample_en_US_HS_FreeSpinBonus, false, 100);

                        pSprite_DummyFreeSpinMusic.QueueFadeInSound(fTempTime, 10.0f, assetMap_HST.pSample_HighSpeedTriggerCarStart, false, 100);
                        pSprite_DummyFreeSpinMusic.QueueFadeInSound((fTempTime + 7.0f*100.0f), 10.0f, assetMap_HST.pSamples_en_US_Speech_BonusTrigger[this.rwor_BonusTrigger.GetNextIndex()], false, 100);

                        // Actually add the amount of time we need to wait
                        fTempTime = fTempTime + assetMap_HST.pSample_HighSpeedTriggerCarStart.GetSampleLength();
                        pSprite_DummyFreeSpinMusic.QueueFadeInSound(fTempTime, 10.0f, assetMap_HST.pSample_HighSpeedCarAppear, false, 100);
                    }
                }

                // Have the Cop call out to the Car if he saw him, but isn't directly in the middle of the reels
                if (IsCopSymbolNotCenteredOnReel(pSet, iReelID) == true && m_bDoingFreeSpins == true && this.bInTurboMode == false)
                {
                    // Fires during free spins outside turbo when image 7 is in rows 2 to count-1
                    // but not row 3. The selector flips before playing, so call-outs go index 1,
                    // 0, 1, and so on.
                    if (iNearMissSoundSelector >= 1)
                    {
                        iNearMissSoundSelector = 0;
                    }
                    else
                    {
                        iNearMissSoundSelector++;
                    }

                    assetMap_HST.pSamples_en_US_Speech_CopNearMiss[iNearMissSoundSelector].Play();
                }
            }
        }


        /// <summary>Sets the state of the game to one where we are showing payouts on win lines and sending out messaging.</summary>
        public override void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayout)
        {
            // Marks the spin as paid and ends any skill stop before payouts are computed, so later
            // checks of these flags see this spin's state.
            m_bPaidOutThisSpin = true;
            m_bDoingSkillStop = false;

            #region Do Slot Game Payouts
            if (bDoPaylinePayouts)
            {
                this.DoPaylinePayouts();
            }

            if (bDoScatterPayouts)
            {
                this.SetScatterPayout();
            }

            if (bDoPaylinePayouts == false
                && bDoScatterPayouts == false
                && bDoBonusOnlyPayout == true)
            {
            }
            #endregion
            
            #region Anti-Cheat
            // With anti-cheat on, the tracked bet per line is compared with the current value and
            // the result is recorded in analytics before the payout event is built.
            if (CONFIG_AntiCheatEnabled)
            {
                this.valueTracker.DoComparisonOnValue(this.betPerLineTrackerHandle, this.m_iBetPerLine);
                this.slotAnalytics.RecordIsSpinClean(this.betPerLineTrackerHandle.GetIsSecure());
            }
            #endregion

            // The payout event carries the win, the total bet (40 × bet per line), the
            // denomination and the free-spin flag. Temporary winning lines are set, when needed,
            // before the event is broadcast.
            long lWinAmountLocal = this.GetTotalWinAmount();
            SlotEventPayout pPayoutEvent = new SlotEventPayout(lWinAmountLocal, this.GetTotalBetAmount(true), m_eCurrentDenomination, bDreamWorld, this.m_bDoingFreeSpins, PaidForSpin());

            if (bDoWeNeedToSetTempWinningLines)
            {
                SetTempWinningLines();
            }
            SlotEventDispatcher.Broadcast(pPayoutEvent);

            // Only update session stats if it isn't free spins
            if (!m_bDoingFreeSpins)
            {
                UpdateSessionStats(this.PaidForSpin());
            }

            // A spin counts as winning when it paid, or when it paid nothing but a base-game bonus
            // symbol sits on the last reel. For example, a win of 0 with the bonus symbol there in
            // the base game still calls HandleWinningSpin(0), so the trigger animates.
            if (lWinAmountLocal > 0)
            {
                this.HandleWinningSpin(lWinAmountLocal);
            }
            else
            {
                // We can still win with the bonus symbol on the last reel, and should be treated as being in a "state where we need to show payouts" for purposes of animation
                HydraReelSet pSet = this.pListReelSets.At(0);
                int iReelID = this.iNumberOfReels - 1;
                if (IsBonusSymbolOnReel(pSet, iReelID) && !m_bDoingFreeSpins)
                {
                    this.HandleWinningSpin(lWinAmountLocal);
                }
                else
                {
                    this.HandleLosingSpin();
                }
            }

            // Stamps the state timer after the win or loss handling so the next state's timing
            // starts from the end of this payout step.
            m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
        }

        /// <summary>
        /// Repeats the same test as SetSlotToPayout. It resets the payout flags, enters
        /// SHOWING_PAYOUTS, starts payline cycling on every active reel set and plays the winning
        /// symbol sound. If neither condition holds it does nothing.
        /// </summary>
        protected override void HandleWinningSpin(long lWinAmount)
        {
            HydraReelSet pSet = this.pListReelSets.At(0);
            int iReelID = this.iNumberOfReels - 1;
            if (lWinAmount > 0 || (IsBonusSymbolOnReel(pSet, iReelID) && !m_bDoingFreeSpins))
            {
                m_bBroadcastedFinishedPayout = false;
                m_bShownAllWinningPaylines = false;
                this.AdvanceGameToShowingPayouts();

                // Start paylines cycling after announcing total win.
                for (int i = 0; i < pListReelSets.Size(); ++i)
                {
                    if (this.pListReelSets[i].GetIsActive())
                    {
                        this.StartPaylineCycling(i);
                    }
                }

                PlayWinningSymbolSound();
            }
        }

        /// <summary>
        /// The count-up starts only for a positive total, so a zero-win bonus trigger shows payouts
        /// without counting up.
        /// </summary>
        public override void AdvanceGameToShowingPayouts()
        {
            this.m_eGameState = GameStates.SHOWING_PAYOUTS;
            long lWinAmountLocal = this.GetTotalWinAmount();
            if (lWinAmountLocal > 0)
            {
                this.StartCountup(lWinAmountLocal);
            }
        }

        /// <summary>
        /// Scans rows 2 to count-1 of one reel for image index 6 and returns true on any match.
        /// With 5 visible rows that means rows 2, 3 and 4; row 1 is not checked.
        /// </summary>
        private bool IsBonusSymbolOnReel(HydraReelSet pSet, int reelID)
        {
            bool reelHasBonusSymbol = false;
            for (int i = 2; i <= pSet.GetNumberOfVisibleRowsForReel(reelID) - 1; i++)
            {
                if (pSet.GetSymbolImageIndex(reelID, i) == 6)
                {
                    reelHasBonusSymbol = true;
                }
            }
            return reelHasBonusSymbol;
        }

        /// <summary>
        /// Checks row 3 alone for image index 7.
        /// </summary>
        private bool IsCopSymbolCenteredOnReel(HydraReelSet pSet, int reelID)
        {
            bool reelHasCopSymbolCentered = false;
            int copSymbolIndex = 3;
            int i = copSymbolIndex;
            if (pSet.GetSymbolImageIndex(reelID, i) == 7)
            {
                reelHasCopSymbolCentered = true;
            }
            return reelHasCopSymbolCentered;
        }

        /// <summary>
        /// Uses the same rows as IsBonusSymbolOnReel but returns true only for image 7 in a row
        /// other than 3. A reel with image 7 in both row 2 and row 3 is therefore true for both
        /// this check and IsCopSymbolCenteredOnReel.
        /// </summary>
        private bool IsCopSymbolNotCenteredOnReel(HydraReelSet pSet, int reelID)
        {
            bool reelHasCopSymbolCentered = false;
            int copSymbolIndex = 3;
            for (int i = 2; i <= pSet.GetNumberOfVisibleRowsForReel(reelID) - 1; i++)
            {
                if (pSet.GetSymbolImageIndex(reelID, i) == 7 && i != copSymbolIndex)
                {
                    reelHasCopSymbolCentered = true;
                    break;
                }
            }
            return reelHasCopSymbolCentered;
        }

        public override void StartStoryboardMusic(float fFadeInTime)
        {  
            // The next index is drawn on every call, even during free spins when nothing is
            // played, so the no-repeat sequence still advances. Outside free spins the sample
            // plays and the intro music fades out.
            iNorvaTixSampleTracker = rwor_NorvaTixMusic.GetNextIndex();
            if (m_bDoingFreeSpins == false)
            {
                this.pSample_CurrentNorvaTix = assetMap_Mech.pSamples_NorvaTix[iNorvaTixSampleTracker];
                this.pSample_CurrentNorvaTix.Play();
                FadeOutIntro(fFadeInTime);
            }
        }

        public override void StopStoryboardMusic(float fFadeOutTime)
        {
            // Stops the sample chosen by the latest StartStoryboardMusic if it is still playing.
            if (this.pSample_CurrentNorvaTix.IsPlaying())
            {                
                this.pSample_CurrentNorvaTix.Stop();
            }
        }

        /// <summary>Get the total amount the player has bet.</summary>
        /// <param name="includeFeatureBet">Should feature bets be included?</param>
        public override long GetTotalBetAmount(bool includeFeatureBet)
        {
            // Total bet is fixed at 40 × bet per line whatever includeFeatureBet is; a bet per
            // line of 5 gives 200.
            return 40 * this.m_iBetPerLine;
        }

        /// <summary>Sets scatter payouts. This is a misleading name, as the game doesn't use scatter symbols.
        /// This method is intended to result in payouts associated with the bonus symbol.</summary>
        public override void SetScatterPayout()
        {
            // The multiplier is 1 in the base game and comes from the math model during free
            // spins. With a bet per line of 10 and a multiplier of 2, the reel set receives 10 and
            // 20.
            int multiplier = 1;
            if (m_bDoingFreeSpins)
            {
                multiplier = (this.mathModel as HighSpeedTurboMathModel).GetCurrentMultiplier();
            }
            this.pListReelSets.At(0).SetScatterPayout(this.m_iBetPerLine, this.m_iBetPerLine * multiplier, this.m_bDoingFreeSpins);
        }
        #endregion
        #region Bonus Handling
        /// <summary>
        /// Queues bonus id 100, handled by InitTransIn and UpdateTransIn. Its line is built by
        /// SetWinningLinesForBonus from every image-6 symbol visible on reel set 0.
        /// </summary>
        private void AddTransInBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            // You're allowed to new this up here because BonusInformation is a struct
            BonusInformation pBonusInfo = new BonusInformation();
            pBonusInfo.bNeedToShowTriggeredText = false;
            pBonusInfo.bNeedToShowFreeSpinsRemainText = false;
            // We handle the payline win text in the FS task type because it needs to hide before free spins start.
            pBonusInfo.bNeedsToShowPaylineInfo = true;
            // We need this `100` for InitBonuses, where we currently have specific payline info for each unique ID
            pBonusInfo.iUniqueID = 100;
            pBonusInfo.eTaskType = BonusRoundTasks.BONUS;
            pBonusInfo.fTimeToShowTriggered = 0.0f;
            SetWinningLinesForBonus(pBonusInfo, this.pListReelSets.At(0), 6);
            this.AddBonusToQueue(pBonusInfo, theQueue);
        }
        
        /// <summary>
        /// Scans rows 1 to the visible count inclusive on every reel, a wider range than
        /// IsBonusSymbolOnReel's rows 2 to count-1. It records each position of the given image
        /// index, the last match as the winning symbol, and the match count. The line type is
        /// copied from the incoming bonus info.
        /// </summary>
        private void SetWinningLinesForBonus(BonusInformation pBonusInfo, HydraReelSet pSet, int iSymbolType)
        {
            PhantomArrayList<HydraSymbol> pSymbols = new PhantomArrayList<HydraSymbol>();
            HydraSymbol pS = null;
            int i, j;

            WinningLineInfo pLine = new WinningLineInfo();
            pLine.winningLineType = pBonusInfo.line.winningLineType;
            for (i = 0; i < pSet.GetNumberOfReels(); i++)
            {
                for (j = 1; j < pSet.GetNumberOfVisibleRowsForReel(i) + 1; j++)
                {
                    pS = pSet.GetHydraSymbolImage(i, j);
                    if (pS.GetIndex() == iSymbolType)
                    {
                        pLine.AddSymbolOfInterest(i, j);
                        pLine.SetWinningHydraSymbol(pS);
                        pSymbols.Add(pS);
                    }
                }
            }
            pLine.winningSymbolCount = pSymbols.Size();
            pLine.SetSymbolsInPayline(pSymbols);
            pLine.payboxColor = new PhantomColor((253.0f / 255.0f), (140.0f / 255.0f), (0.0f), (1.0f));    // Gold
            // The line is added to the reel set's winning lines only when the bonus asks to show
            // payline info.
            if (pBonusInfo.bNeedsToShowPaylineInfo == true)
            {
                pSet.AddWinningLine(pLine);
            }
            pBonusInfo.line = pLine;
        }

        /// <summary>
        /// Queues bonus id 102, the turbo stage run by InitTurbo and UpdateTurbo, with no triggered
        /// text and no delay before it is shown.
        /// </summary>
        private void AddTurboBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            // You're allowed to new this up here because BonusInformation is a struct
            BonusInformation pBonusInfo = new BonusInformation();
            pBonusInfo.bNeedToShowTriggeredText = false;
            pBonusInfo.bNeedToShowFreeSpinsRemainText = false;
            // We handle the payline win text in the FS task type because it needs to hide before free spins start.
            pBonusInfo.bNeedsToShowPaylineInfo = true;
            // We need this `102` for InitBonuses, where we currently have specific payline info for each unique ID
            pBonusInfo.iUniqueID = 102;
            pBonusInfo.eTaskType = BonusRoundTasks.BONUS;
            pBonusInfo.fTimeToShowTriggered = 0.0f;
            this.AddBonusToQueue(pBonusInfo, theQueue);
        }

        /// <summary>
        /// Queues bonus id 103, the overboost stage run by InitOverboost and UpdateOverboost, with
        /// the same settings as the turbo bonus.
        /// </summary>
        private void AddOverboostBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            // You're allowed to new this up here because BonusInformation is a struct
            BonusInformation pBonusInfo = new BonusInformation();
            pBonusInfo.bNeedToShowTriggeredText = false;
            pBonusInfo.bNeedToShowFreeSpinsRemainText = false;
            // We handle the payline win text in the FS task type because it needs to hide before free spins start.
            pBonusInfo.bNeedsToShowPaylineInfo = true;
            // We need this `103` for InitBonuses, where we currently have specific payline info for each unique ID
            pBonusInfo.iUniqueID = 103;
            pBonusInfo.eTaskType = BonusRoundTasks.BONUS;
            pBonusInfo.fTimeToShowTriggered = 0.0f;
            this.AddBonusToQueue(pBonusInfo, theQueue);
        }

        /// <summary>
        /// Queues bonus id 104, the tally run by InitTally and UpdateTally. Its show and
        /// transition-out times are 1 ms with insta spins on and 1000 ms otherwise.
        /// </summary>
        private void AddTallyBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            // You're allowed to new this up here because BonusInformation is a struct
            BonusInformation pBonusInfo = new BonusInformation();
            pBonusInfo.bNeedsToShowPaylineInfo = true;
            pBonusInfo.bNeedToShowTriggeredText = false;
            pBonusInfo.bNeedToShowFreeSpinsRemainText = false;
            pBonusInfo.eTaskType = BonusRoundTasks.BONUS;
            pBonusInfo.fTimeToShowTriggered = this.bInstaSpinsEnabled ? 1 : _ONE_SECOND;
            pBonusInfo.fTimeToTransitionOutOf = this.bInstaSpinsEnabled ? 1 : _ONE_SECOND;
            // We need this `104` for InitBonuses, where we currently have specific payline info for each unique ID
            pBonusInfo.iUniqueID = 104;
            this.AddBonusToQueue(pBonusInfo, theQueue);
        }

        /// <summary>
        /// Queues id 101 as a FREE_SPINS task with a single free spin that uses the payout task
        /// queue and carries a BONUS line type. InitBonus and UpdateBonus have no case for 101, so
        /// this class adds nothing to it.
        /// </summary>
        private void AddFreeSpinBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            // You're allowed to new this up here because BonusInformation is a struct
            BonusInformation pBonusInfo = new BonusInformation();
            pBonusInfo.bNeedsToShowPaylineInfo = true;
            pBonusInfo.bNeedToShowTriggeredText = false;
            pBonusInfo.bNeedToShowFreeSpinsRemainText = false;
            pBonusInfo.eTaskType = BonusRoundTasks.FREE_SPINS;
            pBonusInfo.fTimeToShowTriggered = 0.0f;
            pBonusInfo.fTimeToTransitionOutOf = 0.0f;
            // We need this `101` for InitBonuses, where we currently have specific payline info for each unique ID
            pBonusInfo.iUniqueID = 101;
            pBonusInfo.m_bUsePayoutTaskQueue = true;
            pBonusInfo.iFreeSpinCount = 1;
            pBonusInfo.line.winningLineType = WinningLineTypes.BONUS;
            this.AddBonusToQueue(pBonusInfo, theQueue);
        }

        /// <summary>A funtion for adding a special kind of special payout event. This is necessary to avoid a situation
        /// where a freespin win at the end of hydra freespins would happen later than it should.
        /// This function is a patch to faciliate merging of HST back to native Hydra, and eventually the goal is to have
        /// all compatible games be subclasses of Hydra.
        /// Do NOT add a PayoutTask to the queue, as that has been removed in TEST_HST_BASE.
        /// This function performs the following actions:
        /// * Adds payout line and scatter event to a bonus object
        /// * Adds the bonus object to the queue.</summary>
        protected void AddPostPayFreeSpinPayoutEventToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            // A PAYOUT task with the payline, scatter and bonus-only payout events all switched
            // off. It is queued after the free-spin task on a trigger.
            BonusInformation pBonusInfo = new BonusInformation();
            pBonusInfo.eTaskType = BonusRoundTasks.PAYOUT;
            pBonusInfo.bNeedToShowTriggeredText = false;
            pBonusInfo.bNeedToShowFreeSpinsRemainText = false;
            pBonusInfo.bAddPaylinePayoutsEvent = false;
            pBonusInfo.bAddScatterPayoutsEvent = false;
            pBonusInfo.bAddBonusOnlyPayoutEvent = false;

            AddBonusToQueue(pBonusInfo, theQueue);
        }

        protected override void AddFreeSpinWinInfoToRelevantPaylineList(WinningLineInfo line)
        {
            base.AddFreeSpinWinInfoToRelevantPaylineList(line);
            // The base call runs first; the line is then also added to reel set 0 through
            // GetReelSet(0).
            HydraReelSet pSet = GetReelSet(0);
            // We have to call AddWinningLine here so that when we evaluate pCurrentWinningLines and clear the list
            // return the event, we actually have something written to pStore
            pSet.AddWinningLine(line);
        }

        protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            // Runs after the base queueing on every spin. The branches below form one else-if
            // chain checked in order, so the first match wins. For example, during free spins
            // outside turbo, with image 7 on row 3 and no bonus symbol, only the last two branches
            // can match, chosen by whether free spins remain.
            base.AddPostPayBonusRoundsToQueue(theQueue);

            // Base-game-only test runs skip all feature logic after the base call.
            if (bTestBaseGameOnly)
            {
                return;
            }

            if (m_bDoingFreeSpins)
            {
                // Counts every free spin played, including the final one, for the tally display.
                iNumOfFreeSpins+= 1;
            }

            HydraReelSet pSet = this.pListReelSets.At(0);
            int iReelID = this.iNumberOfReels - 1;
            float fTempTime = PhantomUtil.PhantomGetTimeMS();
            (this.pSlotCelebrationManager as HighSpeedTurboSlotCelebrations).ResetCopLaneded();

            // Base-game trigger: the spin counter and all mode flags are reset. Then ids 100 and
            // 101 and the payout-only task are queued in that order.
            if ((m_bDoingFreeSpins == false) && (IsBonusSymbolOnReel(pSet, iReelID) == true))
            {
                iNumOfFreeSpins = 0;

                bInTurboMode = false;
                bInOverboostMode = false;
                bWasTurboHit = false;

                AddTransInBonusToQueue(theQueue);
                AddFreeSpinBonusToQueue(theQueue);
                // Setting up this event needs to happen. This fixes a problem where the event would be broadcast during free spins, which is incorrect behavior.
                // This is centered around the bonus task. Essentially, we artifically extend fs but having separate events to take care of payouts.
                AddPostPayFreeSpinPayoutEventToQueue(theQueue);
            }
            else if (m_bDoingFreeSpins == true && IsCopSymbolCenteredOnReel(pSet, iReelID) == false &&
                     IsBonusSymbolOnReel(pSet, iReelID) == false && bInTurboMode == false)
            {
                this.AdjustNumberOfFreeSpins(1, true);

                pSprite_FreeSpinLoopMusic.QueueFadeOutSound(fTempTime, 10.0f, assetMap_HST.pSample_HighSpeedFSLoopTurbo, false);
            }
            else if (m_bDoingFreeSpins == true && IsBonusSymbolOnReel(pSet, iReelID) == true)
            {
                // A bonus hit during free spins marks bWasTurboHit and sets the spin count to 3.
                // The first hit outside turbo queues id 102; a hit while already in turbo queues
                // id 103.
                bWasTurboHit = true;
                if (IsBonusSymbolOnReel(pSet, iReelID) == true)
                {
                    if (this.bInTurboMode == false)
                    {
                        this.assetMap_HST.pSample_HighSpeedTriggerHit.Play();
                        this.AddTurboBonusToQueue(theQueue);
                        //Attempt to fix issue with free spins not incrementing 3 times.
                        SetNumberOfFreeSpins(3);
                    }
                    else
                    {
                        this.bInTurboMode = true;
                        this.assetMap_HST.pSample_HighSpeedTriggerHit.Play();
                        this.AddOverboostBonusToQueue(theQueue);
                        //Attempt to fix issue with free spins not incrementing 3 times.
                        SetNumberOfFreeSpins(3);
                    }
                }
            }
            else if (this.m_iNumberOfFreeSpins == 0 && bInTurboMode == true && IsCopSymbolCenteredOnReel(pSet, iReelID) == false)
            {
                // Turbo spins have run out without image 7 on row 3. The game goes back to one
                // free spin, leaves both modes, and swaps the turbo and overdrive loops for the
                // base free-spin loop.
                SetNumberOfFreeSpins(1);
                bInTurboMode = false;
                bInOverboostMode = false;

                pSprite_FreeSpinLoopMusic.QueueFadeOutSound(fTempTime, 10.0f, assetMap_HST.pSample_HighSpeedFSLoopTurbo, false);
                pSprite_FreeSpinLoopMusic.QueueFadeOutSound(fTempTime, 10.0f, assetMap_HST.pSample_HighSpeedFSLoopOverdrive, false);
                pSprite_FreeSpinLoopMusic.QueueFadeInSound(fTempTime, 10.0f, assetMap_HST.pSample_HighSpeedFSLoop, true, 100);
            }
            else if (this.m_iNumberOfFreeSpins == 0 && bInTurboMode == true && IsCopSymbolCenteredOnReel(pSet, iReelID) == true)
            {
                // Turbo spins have run out with image 7 on row 3. Both modes are cleared, one free
                // spin is added and the music returns to the base free-spin loop.
                bInTurboMode = false;
                bInOverboostMode = false;

                this.AdjustNumberOfFreeSpins(1, true);

                pSprite_FreeSpinLoopMusic.QueueFadeInSound(fTempTime, 10.0f, assetMap_HST.pSample_HighSpeedFSLoop, true, 100);
                pSprite_FreeSpinLoopMusic.QueueFadeOutSound(fTempTime, 10.0f, assetMap_HST.pSample_HighSpeedFSLoopTurbo, false);
                pSprite_FreeSpinLoopMusic.QueueFadeOutSound(fTempTime, 10.0f, assetMap_HST.pSample_HighSpeedFSLoopOverdrive, false);
            }
            else if (m_bDoingFreeSpins == true && IsCopSymbolCenteredOnReel(pSet, iReelID) == true && this.bInTurboMode == false &&
                     this.m_iNumberOfFreeSpins == 0)
            {
                (this.pSlotCelebrationManager as HighSpeedTurboSlotCelebrations).SetCopLanded();

                assetMap_HST.pSample_HighSpeedGetawaySiren.Play();

                iBonusSelector = iBonusSelector + 1;
                assetMap_HST.pSamples_en_US_Speech_BonusEnd[iBonusSelector % 2].Play();

                this.AddTallyBonusToQueue(theQueue);
                this.pSprite_FreeSpinTurboMusic.QueueFadeInSound((fTempTime + 20.0f*100.0f), 10.0f, this.assetMap_HST.pSample_BigWinSFXHighSpeed, true, 100);
            }
            else if (m_bDoingFreeSpins == true && IsCopSymbolCenteredOnReel(pSet, iReelID) == true)
            {
                (this.pSlotCelebrationManager as HighSpeedTurboSlotCelebrations).SetCopLanded();
            }
        }
        #endregion


        #region BonusHandling
        public override void InitBonus()
        {
            // Dispatches on the current bonus id: 100 trans-in, 104 tally, 102 turbo, 103
            // overboost. Any other id gets nothing from this class; UpdateBonus below uses the
            // same mapping.
            base.InitBonus();

            switch (GetCurrentBonusID())
            {
                case 100:
                    InitTransIn();
                    break;
                case 104:
                    InitTally();
                    break;
                case 102:                 
                    InitTurbo();
                    break;
                case 103:
                    InitOverboost();
                    break;
                default:
                    break;
            }
        }

        public override void UpdateBonus()
        {
            base.UpdateBonus();
            switch (GetCurrentBonusID())
            {
                case 100:
                    UpdateTransIn();
                    break;
                case 104:
                    UpdateTally();
                    break;
                case 102:
                    UpdateTurbo();
                    break;
                case 103:
                    UpdateOverboost();
                    break;
                default:
                    break;
            }
        }

        void InitTransIn()
        {
            float msTime = PhantomUtil.PhantomGetTimeMS();
            // The trans-in lasts the intro loop's length minus 4000 ms; a 10000 ms loop gives 6000
            // ms. The turbo chatter selector is reset here for the new feature.
            this.pSprite_DummyFreeSpinTimer.QueueDummyAction(msTime, assetMap_HST.pSample_HighSpeedFSIntroLoop.GetSampleLength() - 4000);

            iCopChatterSelector = 0;
        }

        void UpdateTransIn()
        {
            // Once the timer is done, payout status is checked and free-spin music starts; this
            // repeats on every update call while the timer stays complete.
            if (this.pSprite_DummyFreeSpinTimer.ActionsComplete())
            {
                this.CheckPayoutStatus();
                (this.pSlotCelebrationManager as HighSpeedTurboSlotCelebrations).StartFreeSpinMusic();
            }
        }

        void InitTurbo()
        {
            // The turbo animation and its particle become visible and start. The loop music
            // switches from the base free-spin loop to the turbo loop only if turbo was not
            // already active.
            pSprite_TurboAnim.SetFadeLevel(1.0f);
            pSprite_TurboAnim.StartAnimation();
            pSprite_TurboParticle.SetFadeLevel(1.0f);
            pSprite_TurboParticle.StartAnimation();
            float fTimeLocal = PhantomUtil.PhantomGetTimeMS();

            if (bInTurboMode == false)
            {
                pSprite_FreeSpinLoopMusic.QueueFadeOutSound(fTimeLocal, 10.0f, assetMap_HST.pSample_HighSpeedFSLoop, false);
                pSprite_FreeSpinLoopMusic.QueueFadeInSound(fTimeLocal, 10.0f, assetMap_HST.pSample_HighSpeedFSLoopTurbo, true, 100);
            }

            // The stage lasts as long as the turbo animation. The explosion and turbo speech fade
            // in now.
            pSprite_DummyFreeSpinTimer.QueueDummyAction(fTimeLocal, pSprite_TurboAnim.GetAEComp().GetAnimationDuration());
            pSprite_FreeSpinTurboMusic.QueueFadeInSound(fTimeLocal, 10.0f, assetMap_HST.pSample_TurboExplosion, false, 100);
            pSprite_FreeSpinTurboMusic.QueueFadeInSound(fTimeLocal, 10.0f, assetMap_HST.pSample_en_US_HS_Turbo, false, 100);

            // The second wave begins after the explosion sample's length: the car escape effect
            // and the alternating cop chatter.
            fTimeLocal = fTimeLocal + assetMap_HST.pSample_TurboExplosion.GetSampleLength();
            pSprite_FreeSpinTurboMusic.QueueFadeInSound(fTimeLocal, 10.0f, assetMap_HST.pSample_HighSpeedCarEscape, false, 100);

            iCopChatterSelector = iCopChatterSelector + 1;
            int iNumCopChatterSounds = 2;
            pSprite_FreeSpinTurboMusic.QueueFadeInSound(fTimeLocal, 10.0f, assetMap_HST.pSamples_en_US_Speech_TurboCopChatter[iCopChatterSelector % iNumCopChatterSounds], false, 100);

            // A random CB static sample follows once the chatter sample has finished.
            int iCBStaticTaskSound = this.rwor_CBStatic.GetNextIndex();
            float fSampleLength = assetMap_HST.pSamples_en_US_Speech_TurboCopChatter[iCopChatterSelector % iNumCopChatterSounds].GetSampleLength();
            pSprite_FreeSpinTurboMusic.QueueFadeInSound((fTimeLocal + fSampleLength), 10.0f, assetMap_HST.pSamples_CBStatic[iCBStaticTaskSound], false, 100);

            // The flags are set last, so the music check above sees whether turbo was already
            // active before this stage.
            bInTurboMode = true;
            bInOverboostMode = false;
        }

        void UpdateTurbo()
        {
            // When the timer completes, payout status is checked and the turbo animation and
            // particle are hidden.
            if (pSprite_DummyFreeSpinTimer.ActionsComplete())
            {
                this.CheckPayoutStatus();
                pSprite_TurboAnim.SetFadeLevel(0);
                pSprite_TurboParticle.SetFadeLevel(0);
            }
        }

        void InitOverboost()
        {
            // The overboost animation and particle become visible and start. The loop switches
            // from turbo to overdrive only on the first overboost, while bInOverboostMode is still
            // false.
            pSprite_OverboostAnim.SetFadeLevel(1.0f);
            pSprite_OverboostAnim.StartAnimation();
            pSprite_OverBoostParticle.SetFadeLevel(1.0f);
            pSprite_OverBoostParticle.StartAnimation();
            float fTimeLocal = PhantomUtil.PhantomGetTimeMS();
            if (bInOverboostMode == false)
            {
                pSprite_FreeSpinLoopMusic.QueueFadeOutSound(fTimeLocal, 10.0f, assetMap_HST.pSample_HighSpeedFSLoopTurbo, false);
                pSprite_FreeSpinLoopMusic.QueueFadeInSound(fTimeLocal, 10.0f, assetMap_HST.pSample_HighSpeedFSLoopOverdrive, true, 100);
            }
            pSprite_FreeSpinTurboMusic.QueueFadeInSound(fTimeLocal, 10.0f, assetMap_HST.pSample_TurboExplosion, false, 100);
            // The first overboost plays the overboost speech and repeats play the more-overboost
            // speech. The timer uses the overboost sample's length in both cases.
            if (bInOverboostMode == true)
            {
                pSprite_FreeSpinTurboMusic.QueueFadeInSound(fTimeLocal, 10.0f, assetMap_HST.pSample_en_US_HS_MoreOverboost, false, 100);
            }
            else
            {
                pSprite_FreeSpinTurboMusic.QueueFadeInSound(fTimeLocal, 10.0f, assetMap_HST.pSample_en_US_HS_Overboost, false, 100);
            }
            pSprite_DummyFreeSpinTimer.QueueDummyAction(fTimeLocal, assetMap_HST.pSample_en_US_HS_Overboost.GetSampleLength());

            // Car escape follows the explosion, and random overboost chatter plays after an
            // overboost sample's length on top of that.
            fTimeLocal = fTimeLocal + assetMap_HST.pSample_TurboExplosion.GetSampleLength();
            pSprite_FreeSpinTurboMusic.QueueFadeInSound(fTimeLocal, 10.0f, assetMap_HST.pSample_HighSpeedCarEscape, false, 100);

            float fSampleLength = assetMap_HST.pSample_en_US_HS_Overboost.GetSampleLength();

            pSprite_FreeSpinTurboMusic.QueueFadeInSound((fTimeLocal + fSampleLength), 10.0f, assetMap_HST.pSamples_en_US_Speech_OverboostCopChatter[this.rwor_OverboostCopChatter.GetNextIndex()], false, 100);

            bInOverboostMode = true;
        }

        void UpdateOverboost()
        {
            // When the timer completes, payout status is checked and the overboost animation and
            // particle are hidden.
            if (pSprite_DummyFreeSpinTimer.ActionsComplete())
            {
                this.CheckPayoutStatus();
                pSprite_OverboostAnim.SetFadeLevel(0);
                pSprite_OverBoostParticle.SetFadeLevel(0);
            }
        }

        void InitTally()
        {
            float msTime = PhantomUtil.PhantomGetTimeMS();
            // Every tally starts in ENTERING with colour cycling allowed.
            m_eSubGameState = (int)FSTallyStates.ENTERING;
            
            // A feature with a bonus hit uses background 3 with its particle; otherwise one of
            // backgrounds 0 to 2 is drawn without repeating the last pick. The cop scene starts in
            // both cases.
            if (this.bWasTurboHit)
            {
                activeTallyBackground = tallyBackgrounds[3];
                tallyParticle.SetFadeLevel(1.0f);
                tallyParticle.StartAnimation();
            }
            else
            {
                activeTallyBackground = tallyBackgrounds[this.rwor_WinTallyBackground.GetNextIndex()];
            }
            bTallyFinished = false;
            activeTallyBackground.SetFadeLevel(1.0f);
            activeTallyBackground.StartAnimation();
            tallyCopSprite.SetFadeLevel(1.0f);
            tallyCopSprite.StartAnimation();
            // Without insta spins, the enter screen appears at +3000 ms and the text at +4200 ms.
            // The timer ends at +4450 ms, and the first colour switch comes at +4510 ms. With
            // insta spins none of this is queued.
            if (!bInstaSpinsEnabled)
            {
                msTime = msTime + 3000;
                tallyScreenEnter.QueueFade(msTime, 0, 1.0f, 0);
                tallyScreenEnter.QueueStartAnimation(msTime);
                msTime = msTime + 1200;
                // The counter starts at 1, so a turbo tally opens with colour index 1 and white is
                // used otherwise.
                iTallyFontSwitcher = 1;
                if (this.bWasTurboHit)
                {
                    tallyFontSprite.SetColor(this.winTallyColors[iTallyFontSwitcher % 6]);
                }
                else
                {
                    tallyFontSprite.SetColor(winTallyWhite);
                }
                tallyFontSprite.SetFadeLevel(0);
                tallyFontSprite.QueueFade(msTime, 0, 1.0f, 0);
                // The feature win is shown as money from pennies; the third argument is true when
                // the bet per line is at least 100.
                tallyFontSprite.SetText(HydraUtil.GetMoneyStringFromPennies(m_i64FreeSpinWinAmount, true, m_iBetPerLine >= 100L, true, 1));
                totalSpinsFontSprite.QueueFade(msTime, 0, 1.0f, 0);
                // Shows the number of free spins counted during this feature.
                totalSpinsFontSprite.SetText(iNumOfFreeSpins.ToString());
                pSprite_DummyFreeSpinTimer.QueueDummyAction(msTime, 250);
                pSprite_DummyFontSwitchTimer.ClearActionsQueue();
                pSprite_DummyFontSwitchTimer.QueueDummyAction((msTime+310.0f), 10);
            }
        }

        void UpdateTally()
        {
            float fTimeLocal = PhantomUtil.PhantomGetTimeMS();

            // While the tally is not finished, each completed font timer advances the counter and
            // re-arms for 100 ms. A turbo tally therefore changes colour every 100 ms, and a plain
            // tally stays white.
            if (pSprite_DummyFontSwitchTimer.ActionsComplete() && bTallyFinished == false)
            {
                iTallyFontSwitcher = iTallyFontSwitcher + 1;
                if (this.bWasTurboHit)
                {
                    tallyFontSprite.SetColor(this.winTallyColors[iTallyFontSwitcher % 6]);
                }
                else
                {
                    tallyFontSprite.SetColor(winTallyWhite);
                }
                pSprite_DummyFontSwitchTimer.QueueDummyAction(fTimeLocal, 100);
            }

            if ((FSTallyStates)m_eSubGameState == FSTallyStates.ENTERING)
            {
                // After the enter timing finishes, the stay timer is set to 3000 ms and the state
                // moves to STAYING.
                if (pSprite_DummyFreeSpinTimer.ActionsComplete())
                {
                    pSprite_DummyFreeSpinTimer.QueueDummyAction(fTimeLocal, 3000);
                    m_eSubGameState = (int)FSTallyStates.STAYING;
                }
            }
            else if ((FSTallyStates)m_eSubGameState == FSTallyStates.STAYING)
            {
                // The stay ends after those 3000 ms, or at once with insta spins on, and the state
                // moves to EXITING.
                if (pSprite_DummyFreeSpinTimer.ActionsComplete() || this.bInstaSpinsEnabled)
                {
                    bool bDoingEndFSPayouts = false;
                    bDoingEndFSPayouts = true;

                    m_eSubGameState = (int)FSTallyStates.EXITING;
                    // The exit screen shows now. At +1000 ms it starts its animation while the
                    // enter screen, background, particle, cop scene and both texts fade out over
                    // 10 ms and their animations stop.
                    tallyScreenExit.SetFadeLevel(1.0f);
                    tallyScreenEnter.QueueFade(fTimeLocal + _ONE_SECOND, 0, 10);
                    activeTallyBackground.QueueStopAnimation(fTimeLocal + _ONE_SECOND);
                    activeTallyBackground.QueueFade(fTimeLocal + _ONE_SECOND, 0, 10);
                    tallyParticle.QueueStopAnimation(fTimeLocal + _ONE_SECOND);
                    tallyParticle.QueueFade(fTimeLocal + _ONE_SECOND, 0, 10);
                    tallyCopSprite.QueueStopAnimation(fTimeLocal + _ONE_SECOND);
                    tallyCopSprite.QueueFade(fTimeLocal + _ONE_SECOND, 0, 10);
                    tallyScreenExit.QueueStartAnimation(fTimeLocal + _ONE_SECOND);
                    tallyFontSprite.QueueFade(fTimeLocal + _ONE_SECOND, 0, 10);
                    // Colour cycling stops here and its timer queue is cleared, so the text keeps
                    // its last colour while fading.
                    bTallyFinished = true;
                    this.pSprite_DummyFontSwitchTimer.ClearActionsQueue();
                    totalSpinsFontSprite.QueueFade(fTimeLocal + _ONE_SECOND, 0, 10);

                    // Free-spin music stops with a 100 ms (1000 / 10) fade, and the base, turbo
                    // and overdrive loops all fade out over the same time.
                    this.pSlotCelebrationManager.StopFreeSpinMusic(1000 / 10);
                    
                    pSprite_DummyFreeSpinMusic.QueueFadeOutSound(fTimeLocal, 1000 / 10, assetMap_HST.pSample_HighSpeedFSLoopTurbo, false);
                    pSprite_DummyFreeSpinMusic.QueueFadeOutSound(fTimeLocal, 1000 / 10, assetMap_HST.pSample_HighSpeedFSLoop, false);
                    pSprite_DummyFreeSpinMusic.QueueFadeOutSound(fTimeLocal, 1000 / 10, assetMap_HST.pSample_HighSpeedFSLoopOverdrive, false);

                    // The end and car escape effects play now, and the big-win loop fades out over
                    // 500 ms starting at +1000 ms.
                    pSprite_FreeSpinTurboMusic.QueueFadeInSound(fTimeLocal, 10.0f, assetMap_HST.pSample_HighSpeedFSEnd, false, 100);

                    pSprite_FreeSpinTurboMusic.QueueFadeInSound(fTimeLocal, 10.0f, assetMap_HST.pSample_HighSpeedCarEscape, false, 100);

                    pSprite_FreeSpinTurboMusic.QueueFadeOutSound((fTimeLocal + _ONE_SECOND), 500.0f, assetMap_HST.pSample_BigWinSFXHighSpeed, false);

                    if (bDoingEndFSPayouts)
                    {
                        if (!bInstaSpinsEnabled)
                        {
                        }
                    }
                    else
                    {
                        if (!bInstaSpinsEnabled)
                        {
                        }
                    }
                }
            }
            else if((FSTallyStates)m_eSubGameState == FSTallyStates.EXITING)
            {
                // Once the timer is done, payout status is checked and the text fade is queued
                // again at +1260 ms.
                if (pSprite_DummyFreeSpinTimer.ActionsComplete())
                {
                    this.CheckPayoutStatus();

                    fTimeLocal = PhantomUtil.PhantomGetTimeMS();
                    this.tallyFontSprite.QueueFade(fTimeLocal + 1260, 0, 10);

                    PhantomArrayList<WinningLineInfo> winningLines = this.pListReelSets.At(0).GetCurrentWinningLines();
                    WinningLineInfo foundLine = null;
                    // The first BONUS-type winning line gets the feature total and its paid text.
                    // The reel set's winning lines are then replaced by that line alone.
                    for (int i = 0; i < winningLines.Size(); i++)
                    {
                        if (winningLines[i].winningLineType == WinningLineTypes.BONUS)
                        {
                            foundLine = winningLines[i];
                            foundLine.creditsWon = m_i64FreeSpinWinAmount;
                            foundLine.text = GetFreeSpinsPaidText(m_i64FreeSpinWinAmount);
                            break;
                        }
                    }

                    this.pListReelSets.At(0).ClearWinningLines();
                    this.pListReelSets.At(0).AddWinningLine(foundLine);
                }
            }
        }
        #endregion
    }
}
