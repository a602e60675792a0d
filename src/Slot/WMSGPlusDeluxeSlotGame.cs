/*
 * Holds the shared behaviour of a family of five-reel slot games. A coroutine pulls the big-win
 * graphics, fonts, reel plate sheets and sound samples from one asset bundle, one asset per frame.
 * The Init overrides then wrap those textures and build fonts, sprites and dashboard buttons from
 * them, so sprites need the textures and fonts to exist first. Each frame the render overrides
 * draw the reel plate, the dashboard meters and the overlay sprites, and HandleInput routes clicks
 * and keys into FireAction. A queue-driven animator scales, moves and flips the reel area, and the
 * free-spin entry and exit updates poll its sub-state to swap reels at the flip's midpoint.
 * Payouts add right-to-left line wins, choose big-win or five-of-a-kind presentation, and pick a
 * bang-up track from the win-to-bet ratio.
 */
namespace RENNOTIA.Foundation.Slot
{
    using UnityEngine;

    /// <summary>
    /// A subclass decides two things here. GetFreeSpinValue sets which bonus ID shows the
    /// click-to-start prompt; its default of 0 matches whenever GetCurrentBonusID returns 0.
    /// SymbolPaysBackwards sets which symbols also pay from the right; its default of false makes
    /// SetBackwardsPaylinePayout add nothing.
    /// </summary>
    public abstract class WMSGPlusDeluxeSlotGame : TORVOVANFiveReelSlotGame
    {
        #region Fields

        /// <summary>
        /// Passed to PhantomAssetBundle.Init together with the bundle file name in
        /// InitAssetBundles. It is public and static, so every instance and any outside code read
        /// and write the same value.
        /// </summary>
        public static int WMSGPlusDeluxeSlotGameBundleVersion = 1;

        /// <summary>
        /// The ranks the family's games give their line symbols, named by the card they stand
        /// for: the ace ranks highest (0), the seven lowest.
        /// </summary>
        protected const int WM_SYMBOL_RANK_A = 0;
        protected const int WM_SYMBOL_RANK_K = 1;
        protected const int WM_SYMBOL_RANK_Q = 2;
        protected const int WM_SYMBOL_RANK_J = 3;
        protected const int WM_SYMBOL_RANK_10 = 4;
        protected const int WM_SYMBOL_RANK_9 = 5;
        protected const int WM_SYMBOL_RANK_8 = 6;
        protected const int WM_SYMBOL_RANK_7 = 7;

        /// <summary>
        /// The ints of one entry of a game's symbol pairs table (its symbol, then the math's
        /// number for it), as the games' InitMathModel lay them out.
        /// </summary>
        protected const int SLOT_REEL_MODEL_INT_PAIRS_SIZE = 2;

        #region Textures

        /// <summary>
        /// Raw textures that InitAssetBundles fills from the bundle. They stay null until that
        /// coroutine has reached their load step, and InitPhantomTextures wraps them, so it must
        /// run after loading has finished.
        /// </summary>
        protected Texture2D Big_Win_Exclam_Magnificent;
        protected Texture2D Big_Win_Exclam_Outstanding;
        protected Texture2D Big_Win_Exclam_Terrific;
        protected Texture2D Big_Win_Exclam_Unbelievable;
        protected Texture2D Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz01;
        protected Texture2D Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz02;
        protected Texture2D Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz03;
        protected Texture2D Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz04;
        protected Texture2D Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz05;
        protected Texture2D Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz06;
        protected Texture2D Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz07;
        protected Texture2D Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz08;
        protected Texture2D Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz09;
        protected Texture2D Big_Win_GP_AwardText_FreeSpins;
        protected Texture2D Big_Win_KronosFreeSpinsAwardedFixedWidthFont80x109;
        protected Texture2D Big_Win_TallyAwardOverlay;
        protected Texture2D Big_Win_Title_BigWin;
        protected Texture2D Big_Win_Title_MegaWin;
        protected Texture2D Big_Win_Title_SuperBigWin;
        protected Texture2D KronosFreeSpinsAwardedFixedWidthFont80x109;
        /// <summary>
        /// Both prompt sheets are always loaded. InitPhantomTextures cuts the three button states
        /// from ClickToStartButton, or from TouchToStartButton instead when CONFIG_UseTouchToStart
        /// is set.
        /// </summary>
        protected Texture2D ClickToStartButton;
        protected Texture2D TouchToStartButton;
        protected Texture2D MoreSpinsAwardedOval;
        protected Texture2D PaylineColors_100;
        protected Texture2D t2d_PaylineColors_50;
        protected Texture2D t2d_MoreFreeSpinsAwardedBanner;
        protected Texture2D t2d_MoreFreeSpinsFont;
        /// <summary>The reel anticipation sheet; each game cuts its own tile map from it.</summary>
        protected Texture2D anticipationTexture;
        protected PhantomTileMap anticipationTileMap;
        #endregion

        #region Phantom Texture Fields

        /// <summary>
        /// Wrappers built in InitPhantomTextures. The matching sprites get them at creation and get
        /// them again in InitPhantomSpritesOnFocus.
        /// </summary>
        protected PhantomTexture ptBig_Win_Exclam_Magnificent;
        protected PhantomTexture ptBig_Win_Exclam_Outstanding;
        protected PhantomTexture ptBig_Win_Exclam_Terrific;
        protected PhantomTexture ptBig_Win_Exclam_Unbelievable;
        protected PhantomTexture ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz01;
        protected PhantomTexture ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz02;
        protected PhantomTexture ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz03;
        protected PhantomTexture ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz04;
        protected PhantomTexture ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz05;
        protected PhantomTexture ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz06;
        protected PhantomTexture ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz07;
        protected PhantomTexture ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz08;
        protected PhantomTexture ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz09;
        protected PhantomTexture ptBig_Win_GP_AwardText_FreeSpins;
        protected PhantomTexture ptBig_Win_KronosFreeSpinsAwardedFixedWidthFont80x109;
        protected PhantomTexture ptBig_Win_TallyAwardOverlay;
        protected PhantomTexture ptBig_Win_Title_BigWin;
        protected PhantomTexture ptBig_Win_Title_MegaWin;
        protected PhantomTexture ptBig_Win_Title_SuperBigWin;
        protected PhantomTexture ptKronosFreeSpinsAwardedFixedWidthFont80x109;
        /// <summary>
        /// These three states are cut from one sheet. They use the same draw size and differ only
        /// in their extract rectangle: the basic, hover and click columns of the sheet.
        /// </summary>
        protected PhantomTexture ptClickToStartButtonBasic;
        protected PhantomTexture ptClickToStartButtonHover;
        protected PhantomTexture ptClickToStartButtonClick;
        protected PhantomTexture ptPaylineColors_100;
        protected PhantomTexture ptPaylineColors_50;
        /// <summary>
        /// The banner texture and its proportional digit font, used by pSprite_MoreFreeSpinsBanner
        /// and pSprite_TextMoreFreeSpins for the retrigger popup.
        /// </summary>
        protected PhantomTexture pTexture_MoreFreeSpinsBanner;
        protected PhantomFont pFont_MoreFreeSpinsFont;
        #endregion

        #region Textures

        /// <summary>
        /// Static switches shared by every game of the family. The render, input and overlay code
        /// read three of them every frame, so a change shows on the next frame.
        /// </summary>
        public static bool CONFIG_UseRetailDashBoardInformationText = true;
        public static bool CONFIG_UseRetailDashBoardButtons = true;
        public static bool CONFIG_UseRetailSpinButtonParticle = true;
        /// <summary>
        /// Read only inside InitPhantomTextures, so a change made after that call has no effect on
        /// the prompt textures already built.
        /// </summary>
        public static bool CONFIG_UseTouchToStart = false;
        protected Texture2D t2d_ReelPlateAssets;

        /// <summary>
        /// Denomination labels, indexed by (int)m_eCurrentDenomination in
        /// RenderDashboardInformationText. InitPhantomTextures fills all 18 slots, 0 to 17, so a
        /// denomination value outside that range would index past the array.
        /// </summary>
        protected PhantomTexture[] ptDenoms;
        protected PhantomTexture pTexture_BottomMeter;
        protected PhantomTexture pTexture_BubbleOff;
        protected PhantomTexture pTexture_BubbleOn;
        protected PhantomTexture pTexture_DenomHilite;
        protected PhantomTexture pTexture_DownArrow1;
        protected PhantomTexture pTexture_DownArrow2;
        protected PhantomTexture pTexture_DownArrow3;
        protected PhantomTexture pTexture_FreeSpinMeter;
        protected PhantomTexture pTexture_UpArrow1;
        protected PhantomTexture pTexture_UpArrow2;
        protected PhantomTexture pTexture_UpArrow3;
        protected Texture2D t2d_HotHotCaseButtons;
        #endregion

        #region Phantom Sprite Fields

        /// <summary>
        /// Shared by SetupSymbolScaling and AdjustPos. It is the start time of the current scaling
        /// step, taken from a queue entry, and may lie in the future when steps were queued back to
        /// back.
        /// </summary>
        protected float scaleStartTime;

        protected PhantomSprite psBig_Win_Exclam_Magnificent;
        protected PhantomSprite psBig_Win_Exclam_Outstanding;
        protected PhantomSprite psBig_Win_Exclam_Terrific;
        protected PhantomSprite psBig_Win_Exclam_Unbelievable;
        protected PhantomSprite psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz01;
        protected PhantomSprite psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz02;
        protected PhantomSprite psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz03;
        protected PhantomSprite psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz04;
        protected PhantomSprite psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz05;
        protected PhantomSprite psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz06;
        protected PhantomSprite psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz07;
        protected PhantomSprite psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz08;
        protected PhantomSprite psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz09;
        protected PhantomSprite psBig_Win_GP_AwardText_FreeSpins;
        protected PhantomSprite psBig_Win_KronosFreeSpinsAwardedFixedWidthFont80x109;
        protected PhantomSprite psBig_Win_TallyAwardOverlay;
        protected PhantomSprite psBig_Win_Title_BigWin;
        protected PhantomSprite psBig_Win_Title_MegaWin;
        protected PhantomSprite psBig_Win_Title_SuperBigWin;
        protected PhantomSprite psKronosFreeSpinsAwardedFixedWidthFont80x109;
        protected PhantomSprite psClickToStartButtonBasic;
        protected PhantomSprite psClickToStartButtonHover;
        protected PhantomSprite psClickToStartButtonClick;
        /// <summary>
        /// A fixed-width digit font shared by psFreeSpinsAwarded, psFreeSpinWinAmount and
        /// bonusRetriggerTextSprite. InitPhantomSpritesOnFocus hands it to all three again.
        /// </summary>
        protected PhantomFont pfFreeSpinsAwardedFont;
        protected PhantomSprite psFreeSpinsAwarded;
        protected PhantomSprite psFreeSpinWinAmount;
        protected PhantomTexture bonusRetriggerOvalTexture;
        protected PhantomSprite bonusRetriggerOvalSprite;
        protected PhantomSprite bonusRetriggerTextSprite;
        protected PhantomSprite pSprite_MoreFreeSpinsBanner;
        protected PhantomSprite pSprite_TextMoreFreeSpins;
        #endregion

        #region Sounds

        /// <summary>
        /// The sixteen bang-up tracks that PlayPayingOutSound chooses from by level: Bangup1 to
        /// Bangup5 for levels 1 to 5, and the tempo-named ones for levels 6 to 16.
        /// </summary>
        protected PhantomSample Bangup1;
        protected PhantomSample Bangup2;
        protected PhantomSample Bangup3;
        protected PhantomSample Bangup4;
        protected PhantomSample Bangup5;
        protected PhantomSample Bangup10Tempo159;
        protected PhantomSample Bangup11_7_743Tempo155;
        protected PhantomSample Bangup12_10_838Tempo155;
        protected PhantomSample Bangup13_15_486Tempo155;
        protected PhantomSample Bangup14_19_742Tempo155;
        protected PhantomSample Bangup15_31_561Tempo152;
        protected PhantomSample Bangup16_46_561Tempo152;
        protected PhantomSample Bangup6Tempo140;
        protected PhantomSample Bangup7Tempo143;
        protected PhantomSample Bangup8Tempo147;
        protected PhantomSample Bangup9Tempo147;
        /// <summary>
        /// After loading, these five are also copied in order into bonusLandSamples.
        /// </summary>
        protected PhantomSample BONUS_TRIGGER_1;
        protected PhantomSample BONUS_TRIGGER_2;
        protected PhantomSample BONUS_TRIGGER_3;
        protected PhantomSample BONUS_TRIGGER_4;
        protected PhantomSample BONUS_TRIGGER_5;
        protected PhantomSample BW_ExplosionFXAt15225;
        protected PhantomSample DummyFileForGraphicExplosionSync;
        protected PhantomSample Explosion1;
        protected PhantomSample Explosion2;
        protected PhantomSample Explosion3;
        protected PhantomSample ExplosionCoinsGlitter;
        protected PhantomSample ExplosionGlitter;
        protected PhantomSample ExplosionGlitter2;
        protected PhantomSample freespinstart;
        protected PhantomSample GPlus2Anticipation2;
        protected PhantomSample GPlus2Anticipation2SymbolLands;
        protected PhantomSample GPlus2AnticStretched;
        protected PhantomSample GPlus2ProgressiveHit;
        protected PhantomSample launchSparkle;
        protected PhantomSample MBW_ExplosionFXAt34049;
        /// <summary>
        /// Played from HandleReelLandedEvent each time a reel lands.
        /// </summary>
        protected PhantomSample reelstop;
        protected PhantomSample REVISEDBigWinwFX;
        protected PhantomSample REVISEDMegaWinwFX;
        protected PhantomSample REVISEDSuperWinwFX;
        protected PhantomSample RocketLaunch1wWhistle;
        protected PhantomSample RocketLaunch2;
        protected PhantomSample RocketLaunch2wWhistle;
        protected PhantomSample RocketLaunch3wWhistle;
        protected PhantomSample SBW_ExplosionFXAt24638;
        protected PhantomSample Stinger11to14;
        protected PhantomSample Stinger15;
        protected PhantomSample Stinger16;
        protected PhantomSample Stinger2to10;
        protected PhantomSample SymbolTransition;
        protected PhantomSample TrophyAward1;
        protected PhantomSample ZBELL_03a2;
        /// <summary>
        /// Played on mouse-down while the click-to-start prompt is active.
        /// </summary>
        protected PhantomSample StartButton;
        /// <summary>
        /// Played from AwardRemainingCredits when credits are awarded before the big-win sound has
        /// been marked done.
        /// </summary>
        protected PhantomSample BigWinStinger;
        #endregion

        /// <summary>
        /// This class's own dashboard buttons. InitButtons sets the base's denom, menu and bet
        /// buttons to null and builds these instead.
        /// </summary>
        protected PhantomButton pbChangeDenomButton;
        protected PhantomButton pbHelpScreenButton;
        protected PhantomButton pbIncreaseBetButton;
        protected PhantomButton pbDecreaseBetButton;
        /// <summary>
        /// The one bundle object used for all loads. It is unloaded at the end of InitAssetBundles
        /// and flushed later in FlushAllTextures.
        /// </summary>
        private PhantomAssetBundle bundle;
        /// <summary>
        /// Gates the click-to-start prompt. InitFreeSpinsTriggered sets it to true; a mouse-up in
        /// HandleInput clears it and starts the reel flip. While it is true, UpdateGameOverlayLayer
        /// keeps the prompt blinking.
        /// </summary>
        protected bool clickable;
        /// <summary>
        /// Blink timing for the prompt. lit flips each time more than blinkLength ms (1000) have
        /// passed since blinkStartTime.
        /// </summary>
        protected float blinkStartTime;
        protected bool lit = true;
        protected float blinkLength = 1000f;
        /// <summary>
        /// The screen point on which RenderCreditAndBetInformation centres the bottom meter or the
        /// free-spin meter.
        /// </summary>
        protected PhantomPoint ppDashboardMid = new PhantomPoint(0.50078124f, 0.79097223f);
        protected RenderTransform rtDashboardTrans = new RenderTransform();
        /// <summary>
        /// Where RenderDashboardInformationText draws the current ptDenoms entry.
        /// </summary>
        protected PhantomRect prDenomDrawRect = new PhantomRect(0.2890625f, 0.76111114f, 0.0375f, 0.033333335f);
        /// <summary>
        /// Five slots filled from BONUS_TRIGGER_1 to BONUS_TRIGGER_5 at the end of sound loading.
        /// They stay null until then.
        /// </summary>
        protected PhantomSample[] bonusLandSamples = new PhantomSample[5];
        /// <summary>
        /// Only the width and height of this rect are read in InitPhantomTextures, as the draw size
        /// of the three prompt textures. InitPhantomSprites assigns a new rect later, which does
        /// not resize textures already built.
        /// </summary>
        private PhantomRect ctsbDrawRect = PhantomUtil.CreateRectFromCenterCoord(0.5f, 0.4f, 0.22890624f, 0.23333333f);
        /// <summary>
        /// Three columns of the prompt sheet, each 0.28808594 wide, starting at x = 0, 0.28808594
        /// and 0.5761719 (twice the width). The touch variant in InitPhantomTextures keeps the
        /// columns and uses a height of 0.33203125.
        /// </summary>
        private PhantomRect ctsbExtrRectBasic = new PhantomRect(0f, 0f, 0.28808594f, 0.34179688f);
        private PhantomRect ctsbExtrRectHover = new PhantomRect(0.28808594f, 0f, 0.28808594f, 0.34179688f);
        private PhantomRect ctsbExtrRectClick = new PhantomRect(0.5761719f, 0f, 0.28808594f, 0.34179688f);
        #endregion

        #region Methods

        /// <summary>
        /// Queues InitAssetBundles after the base's loaders. The weight of 84 equals the number of
        /// InitCoroutineQueue.Increment calls the coroutine makes: 28 in the texture part, 54 for
        /// the sounds and 2 for the reel plate sheets. Adding or removing a load step changes that
        /// count.
        /// </summary>
        public override void AddInitAssetBundlesMethods()
        {
            base.AddInitAssetBundlesMethods();

            InitCoroutineQueue.Add(InitAssetBundles(), 84);
        }

        private System.Collections.IEnumerator InitAssetBundles()
        {
            // A fresh bundle object on every run. The loop after Init yields one frame per check
            // until ReadyForLoad is true, so no Load call runs before that.
            bundle = new PhantomAssetBundle();
            bundle.Init("WMSGPlusDeluxeSlotGame.unity3d", WMSGPlusDeluxeSlotGameBundleVersion);
            while (!bundle.ReadyForLoad()) yield return null;

            // The case texture is loaded only when the static case-drawing switch is set;
            // otherwise slotCaseTexture keeps whatever value it already had.
            if (SlotGame.CONFIG_drawCaseTexture)
            {
                slotCaseTexture = bundle.Load<Texture2D>("SlotCase_HHSJ", string.Empty);
            }
            anticipationTexture = bundle.Load<Texture2D>("ReelAnticipation", string.Empty);

            // A single Increment covers both the case and anticipation loads. Each later asset
            // gets its own Increment and yield, which spreads the work to one asset per frame.
            InitCoroutineQueue.Increment();
            yield return null;

            // From here on, each texture load is followed by an Increment and a one-frame yield.
            // The field names match the asset names except where noted, and InitPhantomTextures
            // reads them later.
            Big_Win_Exclam_Magnificent = bundle.Load<Texture2D>("Big_Win_Exclam_Magnificent", string.Empty);
            InitCoroutineQueue.Increment();
            yield return null;
            Big_Win_Exclam_Outstanding = bundle.Load<Texture2D>("Big_Win_Exclam_Outstanding", string.Empty);
            InitCoroutineQueue.Increment();
            yield return null;
            Big_Win_Exclam_Terrific = bundle.Load<Texture2D>("Big_Win_Exclam_Terrific", string.Empty);
            InitCoroutineQueue.Increment();
            yield return null;
            Big_Win_Exclam_Unbelievable = bundle.Load<Texture2D>("Big_Win_Exclam_Unbelievable", string.Empty);
            InitCoroutineQueue.Increment();
            yield return null;
            Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz01 = bundle.Load<Texture2D>("Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz01", string.Empty);
            InitCoroutineQueue.Increment();
            yield return null;
            Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz02 = bundle.Load<Texture2D>("Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz02", string.Empty);
            InitCoroutineQueue.Increment();
            yield return null;
            Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz03 = bundle.Load<Texture2D>("Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz03", string.Empty);
            InitCoroutineQueue.Increment();
            yield return null;
            Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz04 = bundle.Load<Texture2D>("Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz04", string.Empty);
            InitCoroutineQueue.Increment();
            yield return null;
            Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz05 = bundle.Load<Texture2D>("Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz05", string.Empty);
            InitCoroutineQueue.Increment();
            yield return null;
            Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz06 = bundle.Load<Texture2D>("Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz06", string.Empty);
            InitCoroutineQueue.Increment();
            yield return null;
            Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz07 = bundle.Load<Texture2D>("Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz07", string.Empty);
            InitCoroutineQueue.Increment();
            yield return null;
            Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz08 = bundle.Load<Texture2D>("Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz08", string.Empty);
            InitCoroutineQueue.Increment();
            yield return null;
            Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz09 = bundle.Load<Texture2D>("Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz09", string.Empty);
            InitCoroutineQueue.Increment();
            yield return null;
            Big_Win_GP_AwardText_FreeSpins = bundle.Load<Texture2D>("Big_Win_GP_AwardText_FreeSpins", string.Empty);
            InitCoroutineQueue.Increment();
            yield return null;
            Big_Win_KronosFreeSpinsAwardedFixedWidthFont80x109 = bundle.Load<Texture2D>("Big_Win_KronosFreeSpinsAwardedFixedWidthFont80x109", string.Empty);
            InitCoroutineQueue.Increment();
            yield return null;
            Big_Win_TallyAwardOverlay = bundle.Load<Texture2D>("Big_Win_TallyAwardOverlay", string.Empty);
            InitCoroutineQueue.Increment();
            yield return null;
            Big_Win_Title_BigWin = bundle.Load<Texture2D>("Big_Win_Title_BigWin", string.Empty);
            InitCoroutineQueue.Increment();
            yield return null;
            Big_Win_Title_MegaWin = bundle.Load<Texture2D>("Big_Win_Title_MegaWin", string.Empty);
            InitCoroutineQueue.Increment();
            yield return null;
            Big_Win_Title_SuperBigWin = bundle.Load<Texture2D>("Big_Win_Title_SuperBigWin", string.Empty);
            InitCoroutineQueue.Increment();
            yield return null;
            KronosFreeSpinsAwardedFixedWidthFont80x109 = bundle.Load<Texture2D>("KronosFreeSpinsAwardedFixedWidthFont80x109", string.Empty);
            InitCoroutineQueue.Increment();
            yield return null;
            // The prompt sheets are stored under names ending in ".000".
            ClickToStartButton = bundle.Load<Texture2D>("ClickToStartButton.000", string.Empty);
            InitCoroutineQueue.Increment();
            yield return null;
            TouchToStartButton = bundle.Load<Texture2D>("TouchToStartButton.000", string.Empty);
            InitCoroutineQueue.Increment();
            yield return null;
            MoreSpinsAwardedOval = bundle.Load<Texture2D>("MoreSpinsAwardedOval", string.Empty);
            InitCoroutineQueue.Increment();
            yield return null;
            PaylineColors_100 = bundle.Load<Texture2D>("PaylineColors_100", string.Empty);
            InitCoroutineQueue.Increment();
            yield return null;
            // The 50 variant is stored in a t2d_ field. It is read from t2d_PaylineColors_50 when
            // ptPaylineColors_50 is built.
            t2d_PaylineColors_50 = bundle.Load<Texture2D>("PaylineColors_50", string.Empty);
            InitCoroutineQueue.Increment();
            yield return null;
            t2d_MoreFreeSpinsAwardedBanner = bundle.Load<Texture2D>("MoreFreeSpinsBanner", string.Empty);
            InitCoroutineQueue.Increment();
            yield return null;
            t2d_MoreFreeSpinsFont = bundle.Load<Texture2D>("MoreFreeSpinsAwardedFont", string.Empty);
            InitCoroutineQueue.Increment();
            yield return null;


            // sounds

            Bangup1 = new PhantomSample();
            // Sounds follow the same pattern: a new PhantomSample loads by name from the same
            // bundle, then Increment and yield. Every load here must stay before bundle.Unload
            // below.
            Bangup1.LoadSound(bundle, "Bangup1");
            InitCoroutineQueue.Increment();
            yield return null;
            Bangup2 = new PhantomSample();
            Bangup2.LoadSound(bundle, "Bangup2");
            InitCoroutineQueue.Increment();
            yield return null;
            Bangup3 = new PhantomSample();
            Bangup3.LoadSound(bundle, "Bangup3");
            InitCoroutineQueue.Increment();
            yield return null;
            Bangup4 = new PhantomSample();
            Bangup4.LoadSound(bundle, "Bangup4");
            InitCoroutineQueue.Increment();
            yield return null;
            Bangup5 = new PhantomSample();
            Bangup5.LoadSound(bundle, "Bangup5");
            InitCoroutineQueue.Increment();
            yield return null;
            Bangup10Tempo159 = new PhantomSample();
            Bangup10Tempo159.LoadSound(bundle, "Bangup10Tempo159");
            InitCoroutineQueue.Increment();
            yield return null;
            Bangup11_7_743Tempo155 = new PhantomSample();
            Bangup11_7_743Tempo155.LoadSound(bundle, "Bangup11_7_743Tempo155");
            InitCoroutineQueue.Increment();
            yield return null;
            Bangup12_10_838Tempo155 = new PhantomSample();
            Bangup12_10_838Tempo155.LoadSound(bundle, "Bangup12_10_838Tempo155");
            InitCoroutineQueue.Increment();
            yield return null;
            Bangup13_15_486Tempo155 = new PhantomSample();
            Bangup13_15_486Tempo155.LoadSound(bundle, "Bangup13_15_486Tempo155");
            InitCoroutineQueue.Increment();
            yield return null;
            Bangup14_19_742Tempo155 = new PhantomSample();
            Bangup14_19_742Tempo155.LoadSound(bundle, "Bangup14_19_742Tempo155");
            InitCoroutineQueue.Increment();
            yield return null;
            Bangup15_31_561Tempo152 = new PhantomSample();
            Bangup15_31_561Tempo152.LoadSound(bundle, "Bangup15_31_561Tempo152");
            InitCoroutineQueue.Increment();
            yield return null;
            Bangup16_46_561Tempo152 = new PhantomSample();
            Bangup16_46_561Tempo152.LoadSound(bundle, "Bangup16_46_561Tempo152");
            InitCoroutineQueue.Increment();
            yield return null;
            Bangup6Tempo140 = new PhantomSample();
            Bangup6Tempo140.LoadSound(bundle, "Bangup6Tempo140");
            InitCoroutineQueue.Increment();
            yield return null;
            Bangup7Tempo143 = new PhantomSample();
            Bangup7Tempo143.LoadSound(bundle, "Bangup7Tempo143");
            InitCoroutineQueue.Increment();
            yield return null;
            Bangup8Tempo147 = new PhantomSample();
            Bangup8Tempo147.LoadSound(bundle, "Bangup8Tempo147");
            InitCoroutineQueue.Increment();
            yield return null;
            Bangup9Tempo147 = new PhantomSample();
            Bangup9Tempo147.LoadSound(bundle, "Bangup9Tempo147");
            InitCoroutineQueue.Increment();
            yield return null;
            BONUS_TRIGGER_1 = new PhantomSample();
            BONUS_TRIGGER_1.LoadSound(bundle, "BONUS_TRIGGER_1");
            InitCoroutineQueue.Increment();
            yield return null;
            BONUS_TRIGGER_2 = new PhantomSample();
            BONUS_TRIGGER_2.LoadSound(bundle, "BONUS_TRIGGER_2");
            InitCoroutineQueue.Increment();
            yield return null;
            BONUS_TRIGGER_3 = new PhantomSample();
            BONUS_TRIGGER_3.LoadSound(bundle, "BONUS_TRIGGER_3");
            InitCoroutineQueue.Increment();
            yield return null;
            BONUS_TRIGGER_4 = new PhantomSample();
            BONUS_TRIGGER_4.LoadSound(bundle, "BONUS_TRIGGER_4");
            InitCoroutineQueue.Increment();
            yield return null;
            BONUS_TRIGGER_5 = new PhantomSample();
            BONUS_TRIGGER_5.LoadSound(bundle, "BONUS_TRIGGER_5");
            InitCoroutineQueue.Increment();
            yield return null;
            BW_ExplosionFXAt15225 = new PhantomSample();
            BW_ExplosionFXAt15225.LoadSound(bundle, "BW_ExplosionFXAt15225");
            InitCoroutineQueue.Increment();
            yield return null;
            DummyFileForGraphicExplosionSync = new PhantomSample();
            DummyFileForGraphicExplosionSync.LoadSound(bundle, "DummyFileForGraphicExplosionSync");
            InitCoroutineQueue.Increment();
            yield return null;
            Explosion1 = new PhantomSample();
            Explosion1.LoadSound(bundle, "Explosion1");
            InitCoroutineQueue.Increment();
            yield return null;
            Explosion2 = new PhantomSample();
            Explosion2.LoadSound(bundle, "Explosion2");
            InitCoroutineQueue.Increment();
            yield return null;
            Explosion3 = new PhantomSample();
            Explosion3.LoadSound(bundle, "Explosion3");
            InitCoroutineQueue.Increment();
            yield return null;
            ExplosionCoinsGlitter = new PhantomSample();
            ExplosionCoinsGlitter.LoadSound(bundle, "ExplosionCoinsGlitter");
            InitCoroutineQueue.Increment();
            yield return null;
            ExplosionGlitter = new PhantomSample();
            ExplosionGlitter.LoadSound(bundle, "ExplosionGlitter");
            InitCoroutineQueue.Increment();
            yield return null;
            ExplosionGlitter2 = new PhantomSample();
            ExplosionGlitter2.LoadSound(bundle, "ExplosionGlitter2");
            InitCoroutineQueue.Increment();
            yield return null;
            freespinstart = new PhantomSample();
            freespinstart.LoadSound(bundle, "freespinstart");
            InitCoroutineQueue.Increment();
            yield return null;
            GPlus2Anticipation2 = new PhantomSample();
            GPlus2Anticipation2.LoadSound(bundle, "GPlus2Anticipation2");
            InitCoroutineQueue.Increment();
            yield return null;
            GPlus2Anticipation2SymbolLands = new PhantomSample();
            GPlus2Anticipation2SymbolLands.LoadSound(bundle, "GPlus2Anticipation2SymbolLands");
            InitCoroutineQueue.Increment();
            yield return null;
            GPlus2AnticStretched = new PhantomSample();
            GPlus2AnticStretched.LoadSound(bundle, "GPlus2AnticStretched");
            InitCoroutineQueue.Increment();
            yield return null;
            GPlus2ProgressiveHit = new PhantomSample();
            GPlus2ProgressiveHit.LoadSound(bundle, "GPlus2ProgressiveHit");
            InitCoroutineQueue.Increment();
            yield return null;
            launchSparkle = new PhantomSample();
            launchSparkle.LoadSound(bundle, "launchSparkle");
            InitCoroutineQueue.Increment();
            yield return null;
            MBW_ExplosionFXAt34049 = new PhantomSample();
            MBW_ExplosionFXAt34049.LoadSound(bundle, "MBW_ExplosionFXAt34049");
            InitCoroutineQueue.Increment();
            yield return null;
            reelstop = new PhantomSample();
            reelstop.LoadSound(bundle, "reelstop");
            InitCoroutineQueue.Increment();
            yield return null;
            REVISEDBigWinwFX = new PhantomSample();
            REVISEDBigWinwFX.LoadSound(bundle, "REVISEDBigWinwFX");
            InitCoroutineQueue.Increment();
            yield return null;
            REVISEDMegaWinwFX = new PhantomSample();
            REVISEDMegaWinwFX.LoadSound(bundle, "REVISEDMegaWinwFX");
            InitCoroutineQueue.Increment();
            yield return null;
            REVISEDSuperWinwFX = new PhantomSample();
            REVISEDSuperWinwFX.LoadSound(bundle, "REVISEDSuperWinwFX");
            InitCoroutineQueue.Increment();
            yield return null;
            RocketLaunch1wWhistle = new PhantomSample();
            RocketLaunch1wWhistle.LoadSound(bundle, "RocketLaunch1wWhistle");
            InitCoroutineQueue.Increment();
            yield return null;
            RocketLaunch2 = new PhantomSample();
            RocketLaunch2.LoadSound(bundle, "RocketLaunch2");
            InitCoroutineQueue.Increment();
            yield return null;
            RocketLaunch2wWhistle = new PhantomSample();
            RocketLaunch2wWhistle.LoadSound(bundle, "RocketLaunch2wWhistle");
            InitCoroutineQueue.Increment();
            yield return null;
            RocketLaunch3wWhistle = new PhantomSample();
            RocketLaunch3wWhistle.LoadSound(bundle, "RocketLaunch3wWhistle");
            InitCoroutineQueue.Increment();
            yield return null;
            SBW_ExplosionFXAt24638 = new PhantomSample();
            SBW_ExplosionFXAt24638.LoadSound(bundle, "SBW_ExplosionFXAt24638");
            InitCoroutineQueue.Increment();
            yield return null;
            Stinger11to14 = new PhantomSample();
            Stinger11to14.LoadSound(bundle, "Stinger11to14");
            InitCoroutineQueue.Increment();
            yield return null;
            Stinger15 = new PhantomSample();
            Stinger15.LoadSound(bundle, "Stinger15");
            InitCoroutineQueue.Increment();
            yield return null;
            Stinger16 = new PhantomSample();
            Stinger16.LoadSound(bundle, "Stinger16");
            InitCoroutineQueue.Increment();
            yield return null;
            Stinger2to10 = new PhantomSample();
            Stinger2to10.LoadSound(bundle, "Stinger2to10");
            InitCoroutineQueue.Increment();
            yield return null;
            SymbolTransition = new PhantomSample();
            SymbolTransition.LoadSound(bundle, "SymbolTransition");
            InitCoroutineQueue.Increment();
            yield return null;
            TrophyAward1 = new PhantomSample();
            TrophyAward1.LoadSound(bundle, "TrophyAward1");
            InitCoroutineQueue.Increment();
            yield return null;
            ZBELL_03a2 = new PhantomSample();
            ZBELL_03a2.LoadSound(bundle, "ZBELL_03a2");
            InitCoroutineQueue.Increment();
            yield return null;
            StartButton = new PhantomSample();
            StartButton.LoadSound(bundle, "StartButton");
            InitCoroutineQueue.Increment();
            yield return null;

            BigWinStinger = new PhantomSample();
            BigWinStinger.LoadSound(bundle, "BigWinStinger");
            InitCoroutineQueue.Increment();
            yield return null;

            // Filled only after all five trigger samples exist. Index 0 holds BONUS_TRIGGER_1 and
            // index 4 holds BONUS_TRIGGER_5.
            bonusLandSamples[0] = BONUS_TRIGGER_1;
            bonusLandSamples[1] = BONUS_TRIGGER_2;
            bonusLandSamples[2] = BONUS_TRIGGER_3;
            bonusLandSamples[3] = BONUS_TRIGGER_4;
            bonusLandSamples[4] = BONUS_TRIGGER_5;

            // The reel plate sheet feeds the denomination labels, meters, bubbles and arrows in
            // InitPhantomTextures. HotHotCaseButtons feeds the case buttons in InitButtons.
            t2d_ReelPlateAssets = bundle.Load<Texture2D>("ReelPlateAssets", string.Empty);
            InitCoroutineQueue.Increment();
            yield return null;
            t2d_HotHotCaseButtons = bundle.Load<Texture2D>("HotHotCaseButtons", string.Empty);
            InitCoroutineQueue.Increment();
            yield return null;

            // Runs after the last Load. Any asset added later in the coroutine must be loaded
            // before this line.
            bundle.Unload();

            // Signals the queue that this loader is finished; nothing after this point loads from
            // the bundle.
            InitCoroutineQueue.EndInitCoroutine();
        }

        /// <summary>
        /// Builds every PhantomTexture from the loaded Texture2D fields, after the base has built
        /// its own. All textures used here must already be loaded.
        /// </summary>
        public override void InitPhantomTextures()
        {
            base.InitPhantomTextures();

            ptBig_Win_Exclam_Magnificent = new PhantomTexture(Big_Win_Exclam_Magnificent);
            ptBig_Win_Exclam_Outstanding = new PhantomTexture(Big_Win_Exclam_Outstanding);
            ptBig_Win_Exclam_Terrific = new PhantomTexture(Big_Win_Exclam_Terrific);
            ptBig_Win_Exclam_Unbelievable = new PhantomTexture(Big_Win_Exclam_Unbelievable);
            ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz01 = new PhantomTexture(Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz01);
            ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz02 = new PhantomTexture(Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz02);
            ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz03 = new PhantomTexture(Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz03);
            ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz04 = new PhantomTexture(Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz04);
            ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz05 = new PhantomTexture(Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz05);
            ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz06 = new PhantomTexture(Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz06);
            ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz07 = new PhantomTexture(Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz07);
            ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz08 = new PhantomTexture(Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz08);
            ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz09 = new PhantomTexture(Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz09);
            // The award text and the tally overlay get explicit draw sizes and a full 0..1 extract
            // rect. The *1 factors leave the sizes unchanged.
            ptBig_Win_GP_AwardText_FreeSpins = new PhantomTexture(Big_Win_GP_AwardText_FreeSpins,
                        .39296874f*1, .08888889f*1, new PhantomRect(0f, 0f, 1f, 1f));
            ptBig_Win_KronosFreeSpinsAwardedFixedWidthFont80x109 = new PhantomTexture(Big_Win_KronosFreeSpinsAwardedFixedWidthFont80x109);
            ptBig_Win_TallyAwardOverlay = new PhantomTexture(Big_Win_TallyAwardOverlay,
                        .48203126f*1, .47083333f*1, new PhantomRect(0f, 0f, 1f, 1f));
            ptBig_Win_Title_BigWin = new PhantomTexture(Big_Win_Title_BigWin);
            ptBig_Win_Title_MegaWin = new PhantomTexture(Big_Win_Title_MegaWin);
            ptBig_Win_Title_SuperBigWin = new PhantomTexture(Big_Win_Title_SuperBigWin);
            ptPaylineColors_100 = new PhantomTexture(PaylineColors_100);
            ptPaylineColors_50 = new PhantomTexture(t2d_PaylineColors_50);

            // All three states take their draw width and height from ctsbDrawRect as its field
            // initializer set it, since InitPhantomSprites has not yet replaced it.
            ptClickToStartButtonBasic = new PhantomTexture(ClickToStartButton, ctsbDrawRect.w, ctsbDrawRect.h, ctsbExtrRectBasic);
            ptClickToStartButtonHover = new PhantomTexture(ClickToStartButton, ctsbDrawRect.w, ctsbDrawRect.h, ctsbExtrRectHover);
            ptClickToStartButtonClick = new PhantomTexture(ClickToStartButton, ctsbDrawRect.w, ctsbDrawRect.h, ctsbExtrRectClick);

            // In touch mode the three extract rects are replaced with a shorter height (0.33203125
            // instead of 0.34179688). The textures are rebuilt from the touch sheet over the click
            // versions, and the new rects stay in the fields.
            if (CONFIG_UseTouchToStart)
            {
                ctsbExtrRectBasic = new PhantomRect(0f, 0f, 0.28808594f, 0.33203125f);
                ctsbExtrRectHover = new PhantomRect(0.28808594f, 0f, 0.28808594f, 0.33203125f);
                ctsbExtrRectClick = new PhantomRect(0.5761719f, 0f, 0.28808594f, 0.33203125f);

                ptClickToStartButtonBasic = new PhantomTexture(TouchToStartButton, ctsbDrawRect.w, ctsbDrawRect.h, ctsbExtrRectBasic);
                ptClickToStartButtonHover = new PhantomTexture(TouchToStartButton, ctsbDrawRect.w, ctsbDrawRect.h, ctsbExtrRectHover);
                ptClickToStartButtonClick = new PhantomTexture(TouchToStartButton, ctsbDrawRect.w, ctsbDrawRect.h, ctsbExtrRectClick);
            }

            // The retrigger oval is drawn at a fixed size of 0.62437505 by 0.46 of the screen.
            bonusRetriggerOvalTexture = new PhantomTexture(MoreSpinsAwardedOval, 0.62437505f, 0.46f);
            pTexture_MoreFreeSpinsBanner = new PhantomTexture(t2d_MoreFreeSpinsAwardedBanner);

            // Eighteen label textures, one per denomination value. Each is cut from a 0.047851562
            // by 0.09375 area of the reel plate sheet, except index 4, which is cut below.
            ptDenoms = new PhantomTexture[18];
            // The sizes below are pixels of a 1280 by 720 reference screen, divided into screen
            // fractions. For example, 49 / 1280 ≈ 0.0383 wide and 24 / 720 ≈ 0.0333 high for each
            // label.
            float x = 1280;
            float y = 720;
            ptDenoms[8] = new PhantomTexture(t2d_ReelPlateAssets, 49 / x, 24 / y,
                                            new PhantomRect(.15136719f, .89453125f, .047851562f, .09375f));
            ptDenoms[11] = new PhantomTexture(t2d_ReelPlateAssets, 49 / x, 24 / y,
                                            new PhantomRect(.15136719f, .79296875f, .047851562f, .09375f));
            ptDenoms[15] = new PhantomTexture(t2d_ReelPlateAssets, 49 / x, 24 / y,
                                            new PhantomRect(.1015625f, .89453125f, .047851562f, .09375f));
            ptDenoms[9] = new PhantomTexture(t2d_ReelPlateAssets, 49 / x, 24 / y,
                                            new PhantomRect(.1015625f, .79296875f, .047851562f, .09375f));
            ptDenoms[12] = new PhantomTexture(t2d_ReelPlateAssets, 49 / x, 24 / y,
                                            new PhantomRect(.051757812f, .89453125f, .047851562f, .09375f));
            ptDenoms[16] = new PhantomTexture(t2d_ReelPlateAssets, 49 / x, 24 / y,
                                             new PhantomRect(.051757812f, .79296875f, .047851562f, .09375f));
            ptDenoms[13] = new PhantomTexture(t2d_ReelPlateAssets, 49 / x, 24 / y,
                                            new PhantomRect(.001953125f, .89453125f, .047851562f, .09375f));
            ptDenoms[10] = new PhantomTexture(t2d_ReelPlateAssets, 49 / x, 24 / y,
                                            new PhantomRect(.001953125f, .79296875f, .047851562f, .09375f));
            ptDenoms[14] = new PhantomTexture(t2d_ReelPlateAssets, 49 / x, 24 / y,
                                             new PhantomRect(.93359375f, .67578125f, .047851562f, .09375f));
            ptDenoms[17] = new PhantomTexture(t2d_ReelPlateAssets, 49 / x, 24 / y,
                                             new PhantomRect(.8613281f, .69140625f, .047851562f, .09375f));
            ptDenoms[0] = new PhantomTexture(t2d_ReelPlateAssets, 49 / x, 24 / y,
                                             new PhantomRect(.9433594f, .57421875f, .047851562f, .09375f));
            ptDenoms[5] = new PhantomTexture(t2d_ReelPlateAssets, 49 / x, 24 / y,
                                             new PhantomRect(.8613281f, .58984375f, .047851562f, .09375f));
            ptDenoms[6] = new PhantomTexture(t2d_ReelPlateAssets, 49 / x, 24 / y,
                                             new PhantomRect(.9433594f, .47265625f, .047851562f, .09375f));
            ptDenoms[1] = new PhantomTexture(t2d_ReelPlateAssets, 49 / x, 24 / y,
                                             new PhantomRect(.8613281f, .48828125f, .047851562f, .09375f));
            ptDenoms[2] = new PhantomTexture(t2d_ReelPlateAssets, 49 / x, 24 / y,
                                             new PhantomRect(.9433594f, .37109375f, .047851562f, .09375f));
            ptDenoms[7] = new PhantomTexture(t2d_ReelPlateAssets, 49 / x, 24 / y,
                                             new PhantomRect(.8613281f, .38671875f, .047851562f, .09375f));
            ptDenoms[3] = new PhantomTexture(t2d_ReelPlateAssets, 49 / x, 24 / y,
                                             new PhantomRect(.8613281f, .28515625f, .047851562f, .09375f));
            // Index 4 is cut from a slightly smaller area (0.045898438 by 0.08984375) and drawn at
            // 47 by 23 reference pixels instead of 49 by 24.
            ptDenoms[4] = new PhantomTexture(t2d_ReelPlateAssets, 47 / x, 23 / y,
                                             new PhantomRect(.8623047f, .78515625f, .045898438f, .08984375f));

            // The bottom meter and the free-spin meter share the 878 by 87 pixel draw size (about
            // 0.686 by 0.121) and differ only in the row they cut. RenderCreditAndBetInformation
            // draws one of them depending on m_bDoingFreeSpins.
            pTexture_BottomMeter = new PhantomTexture(t2d_ReelPlateAssets, 878f / x, 87f / y,
                                            new PhantomRect(.001953125f, .35546875f, .8574219f, .33984375f));
            // The bubble off and on images share one column of the sheet and differ only in their
            // y offset.
            pTexture_BubbleOff = new PhantomTexture(t2d_ReelPlateAssets, 21 / x, 13 / y,
                                             new PhantomRect(.9111328f, .6953125f, .020507812f, .05078125f));
            pTexture_BubbleOn = new PhantomTexture(t2d_ReelPlateAssets, 21 / x, 13 / y,
                                            new PhantomRect(.9111328f, .63671875f, .020507812f, .05078125f));
            // Used as the hover image of the help and denomination buttons in InitButtons; those
            // buttons have no basic image.
            pTexture_DenomHilite = new PhantomTexture(t2d_ReelPlateAssets, 94 / x, 69 / y,
                                            new PhantomRect(.8613281f, .0078125f, .091796875f, .26953125f));

            // Three states of each arrow, passed in this order as the three textures of the
            // decrease and increase bet buttons.
            pTexture_DownArrow1 = new PhantomTexture(t2d_ReelPlateAssets, 31 / x, 28 / y,
                                            new PhantomRect(.9111328f, .51953125f, .030273438f, .109375f));
            pTexture_DownArrow2 = new PhantomTexture(t2d_ReelPlateAssets, 31 / x, 28 / y,
                                            new PhantomRect(.9111328f, .40234375f, .030273438f, .109375f));
            pTexture_DownArrow3 = new PhantomTexture(t2d_ReelPlateAssets, 31 / x, 28 / y,
                                            new PhantomRect(.9111328f, .28515625f, .030273438f, .109375f));
            pTexture_FreeSpinMeter = new PhantomTexture(t2d_ReelPlateAssets, 878f / x, 87f / y,
                                            new PhantomRect(.001953125f, .0078125f, .8574219f, .33984375f));

            pTexture_UpArrow1 = new PhantomTexture(t2d_ReelPlateAssets, 31 / x, 29 / y,
                                            new PhantomRect(.9550781f, .25f, .030273438f, .11328125f));
            pTexture_UpArrow2 = new PhantomTexture(t2d_ReelPlateAssets, 31 / x, 29 / y,
                                            new PhantomRect(.9550781f, .12890625f, .030273438f, .11328125f));
            pTexture_UpArrow3 = new PhantomTexture(t2d_ReelPlateAssets, 31 / x, 29 / y,
                                            new PhantomRect(.9550781f, .0078125f, .030273438f, .11328125f));

        }

        /// <summary>
        /// Builds two glyph fonts from sheets loaded by InitAssetBundles. This must run before
        /// InitPhantomSprites, which creates text sprites with these fonts.
        /// </summary>
        public override void InitPhantomFonts()
        {
            base.InitPhantomFonts();

            // A fixed-width sheet of 1024 by 128. Digit n starts at x = n × 0.078125, and each
            // digit is 0.078125 × 1024 = 80 px wide and 0.8515625 × 128 = 109 px high. '$', ','
            // and '.' sit in slots 10, 11 and 12 with narrower widths.
            pfFreeSpinsAwardedFont = new PhantomFont(KronosFreeSpinsAwardedFixedWidthFont80x109, 1024f, 128f);
            pfFreeSpinsAwardedFont.AddCharacter('0', new PhantomRect(0f, 0f, 0.078125f, 0.8515625f));
            pfFreeSpinsAwardedFont.AddCharacter('1', new PhantomRect(0.078125f, 0f, 0.078125f, 0.8515625f));
            pfFreeSpinsAwardedFont.AddCharacter('2', new PhantomRect(0.15625f, 0f, 0.078125f, 0.8515625f));
            pfFreeSpinsAwardedFont.AddCharacter('3', new PhantomRect(0.234375f, 0f, 0.078125f, 0.8515625f));
            pfFreeSpinsAwardedFont.AddCharacter('4', new PhantomRect(0.3125f, 0f, 0.078125f, 0.8515625f));
            pfFreeSpinsAwardedFont.AddCharacter('5', new PhantomRect(0.390625f, 0f, 0.078125f, 0.8515625f));
            pfFreeSpinsAwardedFont.AddCharacter('6', new PhantomRect(0.46875f, 0f, 0.078125f, 0.8515625f));
            pfFreeSpinsAwardedFont.AddCharacter('7', new PhantomRect(0.546875f, 0f, 0.078125f, 0.8515625f));
            pfFreeSpinsAwardedFont.AddCharacter('8', new PhantomRect(0.625f, 0f, 0.078125f, 0.8515625f));
            pfFreeSpinsAwardedFont.AddCharacter('9', new PhantomRect(0.703125f, 0f, 0.078125f, 0.8515625f));
            pfFreeSpinsAwardedFont.AddCharacter('$', new PhantomRect(0.78125f, 0f, 0.055664062f, 0.8515625f));
            pfFreeSpinsAwardedFont.AddCharacter(',', new PhantomRect(0.859375f, 0f, 0.026367188f, 0.8515625f));
            pfFreeSpinsAwardedFont.AddCharacter('.', new PhantomRect(0.9375f, 0f, 0.026367188f, 0.8515625f));

            // Proportional glyphs. Each one starts where the previous one ends, for example '0' at
            // .2695 ≈ .2158 + .0537, and all are 0.9375 × 128 = 120 px high. Only these sixteen
            // characters are registered.
            pFont_MoreFreeSpinsFont = new PhantomFont(t2d_MoreFreeSpinsFont, 1024, 128f);

            pFont_MoreFreeSpinsFont.AddCharacter('$', new PhantomRect(.0000f, .0000f, .0674f, .9375f));
            pFont_MoreFreeSpinsFont.AddCharacter('+', new PhantomRect(.0674f, .0000f, .0625f, .9375f));
            pFont_MoreFreeSpinsFont.AddCharacter(',', new PhantomRect(.1299f, .0000f, .0234f, .9375f));
            pFont_MoreFreeSpinsFont.AddCharacter('-', new PhantomRect(.1533f, .0000f, .0381f, .9375f));
            pFont_MoreFreeSpinsFont.AddCharacter('.', new PhantomRect(.1914f, .0000f, .0244f, .9375f));
            pFont_MoreFreeSpinsFont.AddCharacter('/', new PhantomRect(.2158f, .0000f, .0537f, .9375f));
            pFont_MoreFreeSpinsFont.AddCharacter('0', new PhantomRect(.2695f, .0000f, .0654f, .9375f));
            pFont_MoreFreeSpinsFont.AddCharacter('1', new PhantomRect(.3350f, .0000f, .0645f, .9375f));
            pFont_MoreFreeSpinsFont.AddCharacter('2', new PhantomRect(.3994f, .0000f, .0654f, .9375f));
            pFont_MoreFreeSpinsFont.AddCharacter('3', new PhantomRect(.4648f, .0000f, .0645f, .9375f));
            pFont_MoreFreeSpinsFont.AddCharacter('4', new PhantomRect(.5293f, .0000f, .0654f, .9375f));
            pFont_MoreFreeSpinsFont.AddCharacter('5', new PhantomRect(.5947f, .0000f, .0645f, .9375f));
            pFont_MoreFreeSpinsFont.AddCharacter('6', new PhantomRect(.6592f, .0000f, .0654f, .9375f));
            pFont_MoreFreeSpinsFont.AddCharacter('7', new PhantomRect(.7246f, .0000f, .0654f, .9375f));
            pFont_MoreFreeSpinsFont.AddCharacter('8', new PhantomRect(.7900f, .0000f, .0645f, .9375f));
            pFont_MoreFreeSpinsFont.AddCharacter('9', new PhantomRect(.8545f, .0000f, .0645f, .9375f));

        }

        /// <summary>
        /// Creates the overlay sprites from the textures and fonts built before. Nearly all start
        /// at fade level 0, so they stay hidden until other code fades them in or sets them
        /// visible.
        /// </summary>
        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();

            psBig_Win_Exclam_Magnificent = new PhantomSprite(ptBig_Win_Exclam_Magnificent);
            psBig_Win_Exclam_Outstanding = new PhantomSprite(ptBig_Win_Exclam_Outstanding);
            psBig_Win_Exclam_Terrific = new PhantomSprite(ptBig_Win_Exclam_Terrific);
            psBig_Win_Exclam_Unbelievable = new PhantomSprite(ptBig_Win_Exclam_Unbelievable);
            psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz01 = new PhantomSprite(ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz01);
            psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz02 = new PhantomSprite(ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz02);
            psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz03 = new PhantomSprite(ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz03);
            psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz04 = new PhantomSprite(ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz04);
            psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz05 = new PhantomSprite(ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz05);
            psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz06 = new PhantomSprite(ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz06);
            psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz07 = new PhantomSprite(ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz07);
            psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz08 = new PhantomSprite(ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz08);
            psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz09 = new PhantomSprite(ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz09);
            psBig_Win_Title_BigWin = new PhantomSprite(ptBig_Win_Title_BigWin);
            psBig_Win_Title_MegaWin = new PhantomSprite(ptBig_Win_Title_MegaWin);
            psBig_Win_Title_SuperBigWin = new PhantomSprite(ptBig_Win_Title_SuperBigWin);
            psBig_Win_KronosFreeSpinsAwardedFixedWidthFont80x109 = new PhantomSprite(ptBig_Win_KronosFreeSpinsAwardedFixedWidthFont80x109);
            // A text sprite with empty text, placed at (0.5, 0.15); HandleInput hides it again
            // when the prompt is clicked.
            psFreeSpinsAwarded = new PhantomSprite(string.Empty, pfFreeSpinsAwardedFont);
            psFreeSpinsAwarded.SetMidPosition(0.5f, 0.15f);
            psFreeSpinsAwarded.SetFadeLevel(0f);

            psBig_Win_GP_AwardText_FreeSpins = new PhantomSprite(ptBig_Win_GP_AwardText_FreeSpins);
            psBig_Win_GP_AwardText_FreeSpins.SetMidPosition(0.5f, 0.3f);
            psBig_Win_GP_AwardText_FreeSpins.SetFadeLevel(0f);
            psBig_Win_TallyAwardOverlay = new PhantomSprite(ptBig_Win_TallyAwardOverlay);
            psBig_Win_TallyAwardOverlay.SetMidPosition(0.5f, 0.5f);
            psBig_Win_TallyAwardOverlay.SetFadeLevel(0f);
            // The tally overlay is drawn at 0.8 of its texture size, centred at (0.5, 0.5).
            psBig_Win_TallyAwardOverlay.SetScale(.8f);
            psFreeSpinWinAmount = new PhantomSprite(string.Empty, pfFreeSpinsAwardedFont);
            // Placed at the overlay's centre plus 0.05 in y, which gives (0.5, 0.55).
            // TransitionOutOfFreeSpins sets its text and shows it.
            psFreeSpinWinAmount.SetMidPosition(psBig_Win_TallyAwardOverlay.GetMidPosition().x, psBig_Win_TallyAwardOverlay.GetMidPosition().y + 0.05f);
            psFreeSpinWinAmount.SetFadeLevel(0f);

            // Replaces the prompt rect with a 0.41203123 by 0.42 rect centred at (0.5, 0.5). The
            // prompt textures were already built from the earlier size, so this does not change
            // them.
            ctsbDrawRect = PhantomUtil.CreateRectFromCenterCoord(0.5f, 0.5f, 0.41203123f, 0.42f);
            psClickToStartButtonBasic = new PhantomSprite(ptClickToStartButtonBasic);
            psClickToStartButtonBasic.SetMidPosition(0.5f, 0.5f);
            psClickToStartButtonBasic.SetFadeLevel(0f);
            psClickToStartButtonHover = new PhantomSprite(ptClickToStartButtonHover);
            psClickToStartButtonHover.SetMidPosition(0.5f, 0.5f);
            psClickToStartButtonHover.SetFadeLevel(0f);
            psClickToStartButtonClick = new PhantomSprite(ptClickToStartButtonClick);
            psClickToStartButtonClick.SetMidPosition(0.5f, 0.5f);
            psClickToStartButtonClick.SetFadeLevel(0f);

            bonusRetriggerOvalSprite = new PhantomSprite(bonusRetriggerOvalTexture);
            bonusRetriggerOvalSprite.SetMidPosition(0.5f, 0.33f);
            bonusRetriggerOvalSprite.SetFadeLevel(0f);

            // Starts with the text "10"; the oval and text stay hidden at fade 0.
            bonusRetriggerTextSprite = new PhantomSprite("10", pfFreeSpinsAwardedFont);
            bonusRetriggerTextSprite.SetMidPositionXY(0.5f, 0.25f);
            bonusRetriggerTextSprite.SetFadeLevel(0f);

            // The particle sprite comes from the base; it is drawn in RenderGameOverlay only when
            // CONFIG_UseRetailSpinButtonParticle is set.
            playButtonParticleSprite.SetMidPosition(0.85f, 0.92f);

            // The retrigger banner is stretched to 0.91 by 0.8 and centred at (0.63, 0.55).
            pSprite_MoreFreeSpinsBanner = new PhantomSprite(pTexture_MoreFreeSpinsBanner);
            pSprite_MoreFreeSpinsBanner.SetXScale(.91f);
            pSprite_MoreFreeSpinsBanner.SetYScale(.8f);
            pSprite_MoreFreeSpinsBanner.SetMidPosition(.63f, .55f);
            pSprite_MoreFreeSpinsBanner.SetFadeLevel(.0f);
            // Starts with the text "10"; PlayRetriggerAnimation overwrites it with the count it is
            // given.
            pSprite_TextMoreFreeSpins = new PhantomSprite("10", pFont_MoreFreeSpinsFont);
            pSprite_TextMoreFreeSpins.SetMidPositionXY(.50f, .25f);
            pSprite_TextMoreFreeSpins.SetFadeLevel(.0f);
        }

        /// <summary>
        /// Unlike the other Init overrides, this one does not call the base version. It sets the
        /// base's four dashboard buttons to null and builds its own, so code that uses those base
        /// fields must handle null.
        /// </summary>
        public override void InitButtons()
        {
            denomButton = null;
            menuButton = null;
            decreaseBetButton = null;
            increaseBetButton = null;

            PhantomRect drawRect;

            // Help button: the same rect serves for drawing and for hits, and its only image is
            // the highlight shown on hover. The Period key also triggers it.
            drawRect = new PhantomRect(.20078126f, .7430556f, .0734375f, .09583333f);
            pbHelpScreenButton = new PhantomButton(drawRect, drawRect, null, pTexture_DenomHilite,null,null);
            pbHelpScreenButton.buttonEventHandler = HandleMenuButton;
            pbHelpScreenButton.SetEventSounds(mousePressSample,
                                              mouseReleaseSample,
                                              mouseOverSample);
            pbHelpScreenButton.SetKeybind(KeyCode.Period);

            drawRect = new PhantomRect(.27109376f, .7430556f, .0734375f, .09583333f);
            pbChangeDenomButton = new PhantomButton(drawRect, drawRect, null, pTexture_DenomHilite,null,null);
            pbChangeDenomButton.buttonEventHandler = HandleDenomButton;
            pbChangeDenomButton.SetEventSounds(mousePressSample,
                                              mouseReleaseSample,
                                              mouseOverSample);
            pbChangeDenomButton.SetKeybind(KeyCode.I);

            // The bet arrow buttons use the three arrow images and have no key binding.
            drawRect = new PhantomRect(.54296875f, .7861111f, .02421875f, .04027778f);
                pbDecreaseBetButton = new PhantomButton( drawRect, drawRect, pTexture_DownArrow1,pTexture_DownArrow2,pTexture_DownArrow3, null);
            pbDecreaseBetButton.buttonEventHandler = HandleDecreaseBetButton;
            pbDecreaseBetButton.SetEventSounds(mousePressSample,
                                              mouseReleaseSample,
                                              mouseOverSample);

            drawRect = new PhantomRect(.6226562f, .7861111f, .02421875f, .04027778f);
            pbIncreaseBetButton = new PhantomButton( drawRect, drawRect, pTexture_UpArrow1,pTexture_UpArrow2,pTexture_UpArrow3, null);
            pbIncreaseBetButton.buttonEventHandler = HandleIncreaseBetButton;
            pbIncreaseBetButton.SetEventSounds(mousePressSample,
                                              mouseReleaseSample,
                                              mouseOverSample);

            // One wrapper around the whole case-button sheet. Each case button below takes its
            // draw, hit and image rects from SlotUtilityFunctions for the current m_eSlotType.
            PhantomTexture ptCaseButtons = new PhantomTexture(t2d_HotHotCaseButtons);

            PhantomRect yRect;
            PhantomRect extraRect;
            PhantomRect gRect;
            PhantomRect rRect;

            SlotUtilityFunctions.GetTORVOVANCollectButtonRects(out drawRect, out yRect, out gRect, out rRect, m_eSlotType);
            collectButton = new PhantomButton(drawRect, yRect, ptCaseButtons, gRect, rRect);
            collectButton.buttonEventHandler = HandleCashOutButtonEvent;
            collectButton.SetEventSounds(mousePressSample,
                                         mouseReleaseSample,
                                         mouseOverSample);
            collectButton.SetKeybind(KeyCode.C);

            SlotUtilityFunctions.GetTORVOVANCreditsPerLineMinusButtonRects(out drawRect, out yRect, out gRect, out rRect, m_eSlotType);
            creditsPerLineMinusButton = new PhantomButton(drawRect, yRect, ptCaseButtons, gRect, rRect);
            creditsPerLineMinusButton.buttonEventHandler = HandleBetPerLineMinusButtonEvent;
            creditsPerLineMinusButton.SetEventSounds(mousePressSample,
                                                     mouseReleaseSample,
                                                     mouseOverSample);

            SlotUtilityFunctions.GetTORVOVANCreditsPerLinePlusButtonRects(out drawRect, out yRect, out gRect, out rRect, m_eSlotType);
            creditsPerLinePlusButton = new PhantomButton(drawRect, yRect, ptCaseButtons, gRect, rRect);
            creditsPerLinePlusButton.buttonEventHandler = HandleBetPerLineButtonEvent;
            creditsPerLinePlusButton.SetEventSounds(mousePressSample,
                                                    mouseReleaseSample,
                                                    mouseOverSample);
            creditsPerLinePlusButton.SetKeybind(KeyCode.N);

            SlotUtilityFunctions.GetTORVOVANLinesPlayedMinusButtonRects(out drawRect, out yRect, out gRect, out rRect, m_eSlotType);
            linesPlayedMinusButton = new PhantomButton(drawRect, yRect, ptCaseButtons, gRect, rRect);
            linesPlayedMinusButton.buttonEventHandler = HandleSelectLinesMinusButtonEvent;
            linesPlayedMinusButton.SetEventSounds(mousePressSample,
                                                          mouseReleaseSample,
                                                          mouseOverSample);

            SlotUtilityFunctions.GetTORVOVANLinesPlayedPlusButtonRects(out drawRect, out yRect, out gRect, out rRect, m_eSlotType);
            linesPlayedPlusButton = new PhantomButton(drawRect, yRect, ptCaseButtons, gRect, rRect);
            linesPlayedPlusButton.buttonEventHandler = HandleSelectLinesButtonEvent;
            linesPlayedPlusButton.SetEventSounds(mousePressSample,
                                                 mouseReleaseSample,
                                                 mouseOverSample);
            linesPlayedPlusButton.SetKeybind(KeyCode.L);

            // The max-bet, play and repeat-bet buttons all call HandlePlayRepeatBetButtonEvent and
            // all bind Space.
            SlotUtilityFunctions.GetTORVOVANMaxBetButtonRects(out drawRect, out yRect, out extraRect, out gRect, out rRect, m_eSlotType);
            torvovanMaxBetButton = new PhantomButton(drawRect, yRect, ptCaseButtons, extraRect, gRect, rRect);
            torvovanMaxBetButton.buttonEventHandler = HandlePlayRepeatBetButtonEvent;
            torvovanMaxBetButton.SetEventSounds(mousePressSample,
                                           mouseReleaseSample,
                                           mouseOverSample);
            torvovanMaxBetButton.SetKeybind(KeyCode.Space);

            SlotUtilityFunctions.GetTORVOVANPlayButtonRects(out drawRect, out yRect, out extraRect, out gRect, out rRect, m_eSlotType);
            torvovanPlayButton = new PhantomButton(drawRect, yRect, ptCaseButtons, extraRect, gRect, rRect);
            torvovanPlayButton.buttonEventHandler = HandlePlayRepeatBetButtonEvent;
            torvovanPlayButton.SetEventSounds(mousePressSample,
                                         mouseReleaseSample,
                                         mouseOverSample);
            torvovanPlayButton.SetKeybind(KeyCode.Space);

            SlotUtilityFunctions.GetTORVOVANRepeatBetButtonRects(out drawRect, out yRect, out extraRect, out gRect, out rRect, m_eSlotType);
            torvovanRepeatBetButton = new PhantomButton(drawRect,yRect, ptCaseButtons,extraRect, gRect, rRect);
            torvovanRepeatBetButton.buttonEventHandler = HandlePlayRepeatBetButtonEvent;
            torvovanRepeatBetButton.SetEventSounds(mousePressSample,
                                          mouseReleaseSample,
                                          mouseOverSample);
            torvovanRepeatBetButton.SetKeybind(KeyCode.Space);

            // An image-less hit area over the win meter. HandleInput updates it only when
            // CONFIG_allowCashCreditsToggle is set.
            winAreaCreditsOrCashToggleButton = new PhantomButton(winAreaCashCreditsToggleRect, winAreaCashCreditsToggleRect, null, null, null, null);
            winAreaCreditsOrCashToggleButton.buttonEventHandler =
                HandleCreditsOrCashButtonEvent;
        }

        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();

            // Sets the scaling step length to 500 ms, the same as the field's initial value. Each
            // ScaleReels step lasts this long, and each half of a flip lasts half of it.
            scaleLength = 500;
        }

        /// <summary>
        /// Moves the base's bet, credits, free-spins-remaining and win texts onto this dashboard,
        /// and gives the remaining-spins text the small win-meter font.
        /// </summary>
        public override void InitPhantomTexts()
        {

            base.InitPhantomTexts();


            betText.SetAnchorPosition(SlotUtilityFunctions.GetTotalBetTextAnchorPoint(m_eSlotType));
            creditsText.SetAnchorPosition(SlotUtilityFunctions.GetCreditsTextAnchorPoint(m_eSlotType));
            freeSpinsRemainingText.SetFont(winMeterSmallFont);
            freeSpinsRemainingText.SetAnchorPosition(new PhantomPoint(.23789063f, .7972222f));
            winText.SetAnchorPosition(new PhantomPoint(.7453125f, .79097223f));
        }

        /// <summary>
        /// Fades the banner and its count in over 250 ms starting now, then out over 250 ms
        /// starting 1900 ms later. Both are fully hidden again about 2150 ms after the call.
        /// </summary>
        public void PlayRetriggerAnimation(int numberOfFreeSpinsWon)
        {
            int retriggerAmount = numberOfFreeSpinsWon;
            float t = PhantomUtil.PhantomGetTimeMS();
            pSprite_MoreFreeSpinsBanner.QueueFade(t, 0f, 1f, 250f);
            pSprite_MoreFreeSpinsBanner.QueueFade(t + 1900, 1f, 0f, 250f);
            pSprite_TextMoreFreeSpins.SetText(retriggerAmount.ToString());
            pSprite_TextMoreFreeSpins.QueueFade(t, 0f, 1f, 250f);
            pSprite_TextMoreFreeSpins.QueueFade(t + 1900, 1f, 0f, 250f);
        }

        /// <summary>
        /// Bonus ID that enables the click-to-start prompt in HandleInput and
        /// UpdateGameOverlayLayer.
        /// </summary>
        public virtual int GetFreeSpinValue()
        {
            return 0;
        }

        /// <summary>
        /// Keeps the credit counter loop running while a big win is shown and its sound is not yet
        /// marked done; otherwise the base stops it as usual.
        /// </summary>
        public override void StopCreditCounterLoop()
        {
            if (bigWinSoundDone || !bShowingBigWin)
                base.StopCreditCounterLoop();
        }

        /// <summary>
        /// Enabling happens only in SHOWING_REELS; in other states the buttons keep their last
        /// enabled flag. Drawing depends only on free spins and the dashboard text switch.
        /// </summary>
        public override void RenderReelPlateButtons()
        {
            if (m_eRenderState == RenderStates.SHOWING_REELS)
            {
                pbHelpScreenButton.SetEnabled(!bInputDisabled && OkToFireCashOut() && CONFIG_UseRetailDashBoardButtons);
                pbChangeDenomButton.SetEnabled(!bInputDisabled && OkToFireCashOut() && CONFIG_UseRetailDashBoardButtons);
                pbDecreaseBetButton.SetEnabled(!bInputDisabled && OkToFireBetOneCredit() && CONFIG_UseRetailDashBoardButtons);
                pbIncreaseBetButton.SetEnabled(!bInputDisabled && OkToFireBetOneCredit() && CONFIG_UseRetailDashBoardButtons);
            }

            //Handle reel plate buttons
            if ((!m_bDoingFreeSpins) && CONFIG_UseRetailDashBoardInformationText)
            {
                pbHelpScreenButton.Draw();
                // The denomination button is drawn only when denominations are shown and not fixed
                // at one cent; HandleInput uses the same test for the repeat-bet button.
                if (drawDenom && !denomFixedAtOneCent)
                {
                    pbChangeDenomButton.Draw();
                }
                pbDecreaseBetButton.Draw();
                pbIncreaseBetButton.Draw();
            }
        }

        /// <summary>
        /// Dashboard and case buttons are updated only while the reels are shown and the
        /// dashboard-button switch is on. Cheat input, bonus input, paychart navigation, free-spin
        /// clicks, the M key and the click-to-start prompt are checked on every call.
        /// </summary>
        public override void HandleInput()
        {
            //Handle reel plate buttons
            if (m_eRenderState == RenderStates.SHOWING_REELS && CONFIG_UseRetailDashBoardButtons)
            {
                collectButton.Update();
                linesPlayedPlusButton.Update();
                creditsPerLinePlusButton.Update();
                torvovanMaxBetButton.Update();
                if (drawDenom && !denomFixedAtOneCent)
                {
                    torvovanRepeatBetButton.Update();
                }
                torvovanPlayButton.Update();

                pbHelpScreenButton.Update();
                pbChangeDenomButton.Update();
                pbDecreaseBetButton.Update();
                pbIncreaseBetButton.Update();

                linesPlayedMinusButton.Update();
                creditsPerLineMinusButton.Update();

                if (CONFIG_allowCashCreditsToggle)
                {
                    winAreaCreditsOrCashToggleButton.Update();
                }
            }

            // Sampled once for the first paychart checks. It is read again further down after the
            // help-screen draw region has been set.
            PhantomPoint currentCoord = PhantomUtil.GetCurrentMouseCoord();


            HandleCheatInput();

            if (m_eRenderState == RenderStates.SHOWING_BONUS)
            {
                HandleBonusInput();
            }
            else if (m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
            {
                // A mouse-up on one of the three paychart rects fires the matching action; the
                // first rect that contains the point wins.
                if (Input.GetMouseButtonUp(0))
                {
                    if (PhantomUtil.IsPointInRect(currentCoord, nextPaychartRect))
                    {
                        FireAction(SlotActions.SHOW_NEXT_PAYCHART);
                    }
                    else if (PhantomUtil.IsPointInRect(currentCoord, previousPaychartRect))
                    {
                        FireAction(SlotActions.SHOW_PREVIOUS_PAYCHART);
                    }
                    else if (PhantomUtil.IsPointInRect(currentCoord, closePaychartRect))
                    {
                        FireAction(SlotActions.CLOSE_PAYCHARTS);
                    }
                }
            }
            else if (m_bDoingFreeSpins)
            {
                // During free spins, any mouse release fires the next spin, unless the cheat
                // window is pausing between free spins.
                if (Input.GetMouseButtonUp(0)
                    && !CheatWindow.IsPausedBetweenFreeSpins())
                {
                    FireAction(SlotActions.PLAY_REPEAT_BET);
                }
            }

            // The help-screen arrow rects are tested against the mouse position in the
            // sub-region's coordinates. The draw region is switched before the coordinate is read
            // and restored afterwards, so later drawing uses the old region.
            if (m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
            {
                PhantomRect oldRegion = DrawUtils.GetDrawRegionRect();
                if (useHelpScreenSubRegion)
                {
                    DrawUtils.SetDrawRegion(helpScreenSubRegion);
                }
                currentCoord = PhantomUtil.GetCurrentMouseCoord();
                if (helpScreenLeftArrowRect.Contains(currentCoord))
                {
                    if (Input.GetMouseButtonUp(0))
                    {
                        FireAction(SlotActions.SHOW_PREVIOUS_PAYCHART);
                    }
                }
                else if (helpScreenCloseRect.Contains(currentCoord))
                {
                    if (Input.GetMouseButtonUp(0))
                    {
                        FireAction(SlotActions.CLOSE_PAYCHARTS);
                    }
                }
                else if (helpScreenRightArrowRect.Contains(currentCoord))
                {
                    if (Input.GetMouseButtonUp(0))
                    {
                        FireAction(SlotActions.SHOW_NEXT_PAYCHART);
                    }
                }

                if (useHelpScreenSubRegion)
                {
                    DrawUtils.SetDrawRegion(oldRegion);
                }
            }

            // M requests max bet in every render state.
            if (Input.GetKeyUp(KeyCode.M))
            {
                FireAction(SlotActions.MAX_BET);
            }

            if (m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
            {
                // On the paychart screen, Comma steps back one chart, or closes the charts when
                // already on index 0; Period steps forward.
                if (Input.GetKeyUp(KeyCode.Comma))
                {
                    if (m_iCurrentPaychartIndex != 0)
                    {
                        FireAction(SlotActions.SHOW_PREVIOUS_PAYCHART);
                    }
                    else
                    {
                        FireAction(SlotActions.CLOSE_PAYCHARTS);
                    }
                }
                if (Input.GetKeyUp(KeyCode.Period))
                {
                    FireAction(SlotActions.SHOW_NEXT_PAYCHART);
                }
            }

            // While the prompt is active: mouse-down plays the start sound, and mouse-up hides the
            // prompt and award text, clears clickable and queues a flip followed by a scale to 1
            // at the reel plate centre. UpdateFreeSpinsTriggeredState waits for that flip's second
            // half.
            if (GetCurrentBonusID() == GetFreeSpinValue() && clickable && clickable)
            {
                if (Input.GetMouseButtonDown(0))
                {
                    StartButton.Play();
                }
                if (Input.GetMouseButtonUp(0))
                {
                    psClickToStartButtonHover.SetFadeLevel(0f);
                    psClickToStartButtonBasic.SetFadeLevel(0f);
                    psClickToStartButtonClick.SetFadeLevel(0f);
                    psBig_Win_GP_AwardText_FreeSpins.SetFadeLevel(0f);
                    psFreeSpinsAwarded.SetFadeLevel(0f);
                    clickable = false;
                    FlipReels();
                    ScaleReels(1f, 1f, SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType));
                }
            }
        }

        public override void UpdateGameOverlayLayer()
        {
            base.UpdateGameOverlayLayer();
            // Toggles lit once more than blinkLength ms have passed. With blinkStartTime 0 and
            // blinkLength 1000, the first toggle happens on the first update after 1000 ms. The
            // lit phase shows the basic image; the other phase shows the click and hover images.
            if (GetCurrentBonusID() == GetFreeSpinValue() && clickable && clickable)
            {
                if (PhantomUtil.PhantomGetTimeMS() > blinkStartTime + blinkLength)
                {
                    lit = !lit;
                    blinkStartTime = PhantomUtil.PhantomGetTimeMS();
                }

                if (lit)
                {
                    psClickToStartButtonBasic.SetFadeLevel(1f);
                    psClickToStartButtonClick.SetFadeLevel(0f);
                    psClickToStartButtonHover.SetFadeLevel(0f);
                }
                else
                {
                    psClickToStartButtonBasic.SetFadeLevel(0f);
                    psClickToStartButtonClick.SetFadeLevel(1f);
                    psClickToStartButtonHover.SetFadeLevel(1f);
                }
            }
        }

        /// <summary>
        /// Draws the meter for the current mode, then the credits, bet and win texts, then the reel
        /// plate buttons. Only the buttons are drawn when the dashboard text switch is off.
        /// </summary>
        public override void RenderCreditAndBetInformation()
        {
            if (CONFIG_UseRetailDashBoardInformationText)
            {
                if (!m_bDoingFreeSpins)
                {
                    pTexture_BottomMeter.DrawMid(ppDashboardMid, rtDashboardTrans);
                }
                else
                {
                    pTexture_FreeSpinMeter.DrawMid(ppDashboardMid, rtDashboardTrans);
                }

                bShowingWinAnimation = false;

                // Credits are formatted from m_iCredits in the current denomination and cash or
                // credit mode, and squeezed into a 0.12890625-wide area.
                creditsText.SetText(PhantomSlotUtil.GetCreditsString(m_iCredits, m_eCurrentDenomination, m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
                creditsText.DrawWithinWidth(.12890625f);

                RenderTransform rt = new RenderTransform();
                rt.xScale = 0.8f;
                betText.SetText(PhantomSlotUtil.GetCreditsString(GetTotalBetAmount(), m_eCurrentDenomination, m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
                betText.DrawWithinWidth(.0406250f);
                if (bShowingWinAnimation)
                {
                    if (PhantomUtil.PhantomGetTimeMS() - lastWinAnimUpdateTime > 77)
                    {
                        currentWinAnimFrame++;
                        if (currentWinAnimFrame >= 13)
                        {
                            currentWinAnimFrame = 0;
                            bWinAnimFirstLoop = false;
                        }
                        lastWinAnimUpdateTime = PhantomUtil.PhantomGetTimeMS();
                    }

                    if (bWinAnimFirstLoop)
                    {
                        RenderTransform rtLeft = new RenderTransform();
                        rtLeft.color.a = ((float)currentWinAnimFrame) / 12;
                        torvovanAtlas.Draw(winAnimDrawRect, winAnimUVRects[currentWinAnimFrame], rtLeft);
                    }
                    else
                    {
                        torvovanAtlas.Draw(winAnimDrawRect, winAnimUVRects[currentWinAnimFrame], null);
                    }
                }

                // During free spins the meter shows the amount won so far in the feature, not the
                // last spin's win.
                long winAmount = m_iWinAmount;
                if (m_bDoingFreeSpins)
                {
                    winAmount = m_i64FreeSpinWinAmount;
                }
                string winAmountText = PhantomSlotUtil.GetCreditsString(winAmount, m_eCurrentDenomination, m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine);
                // The font follows the formatted length. Under 6 characters uses the large font
                // (for example "1,234"), 6 or 7 the medium one ("$12.34"), and 8 or more the small
                // one ("1,234,567").
                if (winAmountText.Length < 6)
                {
                    winText.SetFont(winMeterLargeFont);
                }
                else if (winAmountText.Length < 8)
                {
                    winText.SetFont(winMeterMediumFont);
                }
                else
                {
                    winText.SetFont(winMeterSmallFont);
                }

                winText.SetText(winAmountText);
                winText.DrawWithinWidth(.160156250f);
            }

            // Called after the meters so the buttons are drawn over them, and called even when the
            // dashboard text is switched off.
            RenderReelPlateButtons();
        }

        /// <summary>
        /// The skittles are rebuilt every frame from the lines bet and the bet-per-line index plus
        /// one. They are drawn only when xTransScale is exactly 1, which hides them while the reel
        /// area is scaled or flipped.
        /// </summary>
        public override void RenderSkittles()
        {
            skittleRenderer.CreateSkittles(m_iPaylinesBetCount, GetBetPerLineRestrictedIndex()+1);
            skittleRenderer.Update();

            if (xTransScale == 1)
            {
                skittleRenderer.Draw();
            }

        }
        /// <summary>
        /// Draws the optional case frame, then one or both reel plates. rt carries the fading alpha
        /// for the free-spin plate; rt2 draws the other plate unfaded.
        /// </summary>
        public override void RenderReelPlateLayer()
        {
            //draw slot case frame
            if (SlotGame.CONFIG_drawCaseTexture)
            {
                slotCaseDrawable.DrawMid(.5f, .5f, null);
            }

            // Both transforms stretch the plate's y scale by 1.008, and every plate is drawn 1/16
            // = 0.0625 lower in y than the reel plate centre plus its offsets.
            float reelScale = 1.008f;
            float yOffsetFix = 1f / 16f;

            RenderTransform rt = new RenderTransform();
            rt.xScale = reelPlateXScale;
            rt.yScale = reelPlateYScale * reelScale;
            RenderTransform rt2 = new RenderTransform();
            rt2.xScale = reelPlateXScale;
            rt2.yScale = reelPlateYScale * reelScale;

            if (m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED)
            {
                // Mathf.Max with one value returns that value, so alpha is min(elapsed / 2000, 1).
                // For example, 500 ms in state gives 0.25, and the free-spin plate fades in over
                // the normal plate in 2 s.
                rt.color.a = Mathf.Min(Mathf.Max(GetLastStateUpdateTimeMS() / 2000f), 1f);
                if (reelPlateDrawable != null)
                {
                    reelPlateDrawable.DrawMid(
                        SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x + reelPlateXOffset,
                        SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y + reelPlateYOffset + yOffsetFix, rt2);
                }
                if (freeSpinReelPlateDrawable != null)
                {
                    freeSpinReelPlateDrawable.DrawMid(
                        SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x + reelPlateXOffset,
                        SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y + reelPlateYOffset + yOffsetFix, rt);
                }
            }
            else if (m_eGameState == GameStates.TRANSITION_OUT_OF_FREE_SPINS)
            {
                // The reverse of the triggered case: the free-spin plate's alpha falls from 1 to 0
                // over 2000 ms while the normal plate stays opaque underneath.
                rt.color.a = 1f - Mathf.Min(Mathf.Max(GetLastStateUpdateTimeMS() / 2000f), 1f);
                if (reelPlateDrawable != null)
                {
                    reelPlateDrawable.DrawMid(
                        SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x + reelPlateXOffset,
                        SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y + reelPlateYOffset + yOffsetFix, rt2);
                }
                if (freeSpinReelPlateDrawable != null)
                {
                    freeSpinReelPlateDrawable.DrawMid(
                        SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x + reelPlateXOffset,
                        SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y + reelPlateYOffset + yOffsetFix, rt);
                }
            }
            else if (m_bDoingFreeSpins)
            {
                // During free spins the free-spin plate is drawn if it exists; otherwise the
                // normal plate is drawn.
                if (freeSpinReelPlateDrawable != null)
                {
                    freeSpinReelPlateDrawable.DrawMid(
                        SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x + reelPlateXOffset,
                        SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y + reelPlateYOffset + yOffsetFix
                        , rt2);
                }
                else if (reelPlateDrawable != null)
                {
                    reelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x + reelPlateXOffset,
                                              SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y + reelPlateYOffset + yOffsetFix,
                                              rt2);
                }
            }
            else
            {
                // Outside free spins and both transitions, only the normal plate is drawn, if it
                // exists.
                if (reelPlateDrawable != null)
                {
                    reelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x + reelPlateXOffset,
                                              SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y + reelPlateYOffset + yOffsetFix,
                                              rt2);
                }
            }
        }

        public override void StartCountup()
        {
            base.StartCountup();
        }

        /// <summary>
        /// Sets the free-spin music volume during the bang-up to 0;
        /// UpdateMusicFreeSpinsPayingOutState fades it back later.
        /// </summary>
        public override int GetFreeSpinMusicVolumeDuringBangup()
        {
            return 0;
        }

        public override void HandleReelLandedEvent(int reel, int row)
        {

            // The base runs first, then the reel-stop sound plays, once per landed reel.
            base.HandleReelLandedEvent(reel, row);

            reelstop.Play();
        }

        /// <summary>
        /// Reel 2 and row 2 sit at the animated centre. Each reel step is 176/1280 = 0.1375 and
        /// each row 161/720 ≈ 0.2236, both multiplied by the current scale. At scale 1, reel 0 row
        /// 2 lies 0.275 left of xTransPos, plus the symbol offset. When xTransScale reaches 0
        /// mid-flip, all reels collapse onto one x.
        /// </summary>
        public virtual PhantomPoint GetScalableSymbolMidPosition(int reel, int idx, SlotTypes slotType)
        {
            return new PhantomPoint(
                xTransPos + (reel - 2) * 176f / 1280f * xTransScale + SlotUtilityFunctions.GetSymbolOffset().x,
                yTransPos + (idx - 2) * 161f / 720f * yTransScale + SlotUtilityFunctions.GetSymbolOffset().y);
        }

        public virtual PhantomRect GetScalableSlotReelsClipRect(SlotTypes slotType)
        {
            // 0.6875 is 5 × 0.1375, five reel widths, and 0.67083335 is 483/720, three rows of 161
            // px. The clip therefore follows the same scale and centre as the symbol positions.
            PhantomRect temp = PhantomUtil.CreateRectFromCenterCoord(xTransPos, yTransPos,
                                                                     0.6875f * xTransScale, 0.67083335f * yTransScale);
            return temp;
        }

        public override void RenderSymbolsLayer()
        {
            //Calculations done in Update stage

            base.RenderSymbolsLayer();
            
        }

        public override void UpdateSymbolsLayer()
        {
            // Runs the base update first, then advances the reel animation one step. The animation
            // moves only while this update runs, and RenderSymbolsLayer just draws the result.
            base.UpdateSymbolsLayer();
            SetupSymbolScaling();
        }

        #region Symbol Scaling Code

        /// <summary>
        /// Main states of the reel animator; SetupSymbolScaling takes a new queue entry only in
        /// NEUTRAL.
        /// </summary>
        protected const int REEL_STATE_NEUTRAL = 0;
        protected const int REEL_STATE_SHRINKING = 1;
        protected const int REEL_STATE_GROWING = 2;
        protected const int REEL_STATE_FLIPPING = 3;

        /// <summary>
        /// Sub-states of a flip. INHALE narrows x to 0 and EXHALE widens it back.
        /// UpdateFreeSpinsTriggeredState and UpdateTransitionOutOfFreeSpinMode watch for EXHALE to
        /// swap reel sets while the reels are edge-on.
        /// </summary>
        protected const int REEL_SUB_STATE_NEUTRAL = 0;
        protected const int REEL_SUB_STATE_INHALE = 1;
        protected const int REEL_SUB_STATE_EXHALE = 2;

        /// <summary>
        /// Length of one ScaleReels step in ms. The start times of queued entries are also spaced
        /// by this amount.
        /// </summary>
        protected float scaleLength = 500f;

        protected float xTransOriginScale = 1f;
        protected float yTransOriginScale = 1f;

        protected float xTransScale = 1f;
        protected float yTransScale = 1f;

        protected float xTransTargetScale = 1f;
        protected float yTransTargetScale = 1f;

        protected int reelState = REEL_STATE_NEUTRAL;
        /// <summary>
        /// Starts at INHALE, not NEUTRAL. After the first completed flip it stays NEUTRAL until the
        /// next flip entry sets it to INHALE again.
        /// </summary>
        protected int reelSubState = REEL_SUB_STATE_INHALE;

        /// <summary>
        /// The starting centre uses this family's fixed slot type, not m_eSlotType. Calls in this
        /// class that pass the reel plate centre for m_eSlotType move it from there.
        /// </summary>
        protected float xTransOriginPos = SlotUtilityFunctions.GetReelPlateMidCoord(SlotTypes.TORVOVAN_G_PLUS_DELUXE).x;
        protected float yTransOriginPos = SlotUtilityFunctions.GetReelPlateMidCoord(SlotTypes.TORVOVAN_G_PLUS_DELUXE).y;

        protected float xTransPos = SlotUtilityFunctions.GetReelPlateMidCoord(SlotTypes.TORVOVAN_G_PLUS_DELUXE).x;
        protected float yTransPos = SlotUtilityFunctions.GetReelPlateMidCoord(SlotTypes.TORVOVAN_G_PLUS_DELUXE).y;

        protected float xTransTargetPos = SlotUtilityFunctions.GetReelPlateMidCoord(SlotTypes.TORVOVAN_G_PLUS_DELUXE).x;
        protected float yTransTargetPos = SlotUtilityFunctions.GetReelPlateMidCoord(SlotTypes.TORVOVAN_G_PLUS_DELUXE).y;

        /// <summary>
        /// Each entry holds 8 floats: [state, targetXScale, targetYScale, targetXPos, targetYPos,
        /// originXScale, originYScale, startTimeMs]. Origin scales are recorded when the entry is
        /// queued, not when it starts.
        /// </summary>
        protected PhantomArrayList<float[]> scalingQueue = new PhantomArrayList<float[]>();

        protected void SetupSymbolScaling()
        {
            // Position is advanced on every call, including in NEUTRAL, using the current entry's
            // start time, so moves finish over the same scaleLength as the scale change.
            AdjustPos();

            switch (reelState)
            {
                case REEL_STATE_NEUTRAL:
                    // Only one entry runs at a time. The next one is taken when the previous step
                    // has returned to NEUTRAL, and the origin position is copied from the current
                    // position, not from the entry.
                    if (scalingQueue.Size() > 0)
                    {
                        float[] arr = scalingQueue.PopFront();
                        reelState = (int)arr[0];
                        xTransTargetScale = arr[1];
                        yTransTargetScale = arr[2];
                        xTransTargetPos = arr[3];
                        yTransTargetPos = arr[4];
                        xTransOriginScale = arr[5];
                        yTransOriginScale = arr[6];
                        scaleStartTime = arr[7];
                        xTransOriginPos = xTransPos;
                        yTransOriginPos = yTransPos;
                        if (reelState == REEL_STATE_FLIPPING)
                        {
                            reelSubState = REEL_SUB_STATE_INHALE;
                        }
                    }
                    break;
                case REEL_STATE_SHRINKING:
                    // Linear interpolation from origin to target. The fraction is clamped to 0..1,
                    // so an entry whose start time is still in the future holds at its origin. For
                    // example, origin 1 and target 0.5, 250 ms into 500 ms, gives 0.75.
                    xTransScale = Mathf.Clamp((PhantomUtil.PhantomGetTimeMS() - scaleStartTime) / scaleLength, 0f, 1f)
                            * (xTransTargetScale - xTransOriginScale) + xTransOriginScale;
                    yTransScale = Mathf.Clamp((PhantomUtil.PhantomGetTimeMS() - scaleStartTime) / scaleLength, 0f, 1f)
                            * (yTransTargetScale - yTransOriginScale) + yTransOriginScale;
                    // The step ends when both axes are at or below their targets; the scales then
                    // snap exactly to the targets.
                    if (xTransScale <= xTransTargetScale && yTransScale <= yTransTargetScale)
                    {
                        reelState = REEL_STATE_NEUTRAL;
                        xTransScale = xTransTargetScale;
                        yTransScale = yTransTargetScale;
                    }
                    break;
                case REEL_STATE_GROWING:
                        xTransScale = Mathf.Clamp((PhantomUtil.PhantomGetTimeMS() - scaleStartTime) / scaleLength, 0f, 1f)
                            * (xTransTargetScale - xTransOriginScale) + xTransOriginScale;
                        yTransScale = Mathf.Clamp((PhantomUtil.PhantomGetTimeMS() - scaleStartTime) / scaleLength, 0f, 1f)
                            * (yTransTargetScale - yTransOriginScale) + yTransOriginScale;
                        // The same interpolation for growing; it ends when both axes reach or pass
                        // their targets. An entry whose target equals its origin ends on its first
                        // update.
                        if (xTransScale >= xTransTargetScale && yTransScale >= yTransTargetScale)
                        {
                            reelState = REEL_STATE_NEUTRAL;
                            xTransScale = xTransTargetScale;
                            yTransScale = yTransTargetScale;
                        }
                    break;
                case REEL_STATE_FLIPPING:
                    switch (reelSubState)
                    {
                        case REEL_SUB_STATE_NEUTRAL:
                            break;
                        case REEL_SUB_STATE_INHALE:
                            // The first half of a flip: x goes from its recorded origin to the
                            // target 0 in scaleLength/2 ms (250 with the default); y is left
                            // alone.
                            xTransScale = Mathf.Clamp((PhantomUtil.PhantomGetTimeMS() - scaleStartTime) / (scaleLength / 2f), 0f, 1f)
                                * (xTransTargetScale - xTransOriginScale) + xTransOriginScale;
                            // When x reaches 0, the timer restarts and the second half is set to
                            // widen x from 0 back to the current y scale.
                            if (xTransScale <= 0)
                            {
                                scaleStartTime = PhantomUtil.PhantomGetTimeMS();
                                reelSubState = REEL_SUB_STATE_EXHALE;
                                xTransTargetScale = yTransScale;
                                xTransOriginScale = 0f;
                            }
                            break;
                        case REEL_SUB_STATE_EXHALE:
                            float timeCounter = PhantomUtil.PhantomGetTimeMS();
                            // The second half takes another scaleLength/2 ms. At its end both
                            // states return to NEUTRAL and x is set equal to y.
                            xTransScale = Mathf.Clamp((timeCounter - scaleStartTime) / (scaleLength / 2f), 0f, 1f)
                                * (xTransTargetScale - xTransOriginScale) + xTransOriginScale;
                            if (xTransScale >= xTransTargetScale)
                            {
                                reelSubState = REEL_SUB_STATE_NEUTRAL;
                                reelState = REEL_STATE_NEUTRAL;
                                xTransScale = yTransScale;
                            }
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Moves the reel centre from the origin toward the target position over scaleLength ms
        /// from scaleStartTime. The direction of this frame's move decides whether overshoot is
        /// detected with &gt;= or &lt;=, and overshoot snaps to the target.
        /// </summary>
        private void AdjustPos()
        {
            float oldXPos = xTransPos;
            xTransPos = Mathf.Clamp((PhantomUtil.PhantomGetTimeMS() - scaleStartTime) / scaleLength, 0f, 1f)
                        * (xTransTargetPos - xTransOriginPos) + xTransOriginPos;
            if ((xTransPos - oldXPos) >= 0f)
            {
                if (xTransPos >= xTransTargetPos)
                {
                    xTransPos = xTransTargetPos;
                }
            }
            else
            {
                if (xTransPos <= xTransTargetPos)
                {
                    xTransPos = xTransTargetPos;
                }
            }

            float oldYPos = yTransPos;

            yTransPos = Mathf.Clamp((PhantomUtil.PhantomGetTimeMS() - scaleStartTime) / scaleLength, 0f, 1f)
                        * (yTransTargetPos - yTransOriginPos) + yTransOriginPos;
            if ((yTransPos - oldYPos) >= 0f)
            {
                if (yTransPos >= yTransTargetPos)
                {
                    yTransPos = yTransTargetPos;
                }
            }
            else
            {
                if (yTransPos <= yTransTargetPos)
                {
                    yTransPos = yTransTargetPos;
                }
            }
        }

        #region Methods - Calls

        /// <summary>
        /// These overloads queue a scale step that keeps the current centre or moves to the given
        /// point; the last overload does the work.
        /// </summary>
        public virtual void ScaleReels(float xScale, float yScale)
        {
            ScaleReels(xScale, yScale, xTransPos, yTransPos);
        }

        public virtual void ScaleReels(float xScale, float yScale, PhantomPoint pos)
        {
            ScaleReels(xScale, yScale, pos.x, pos.y);
        }

        public virtual void ScaleReels(float xScale, float yScale, float xPos, float yPos)
        {
            // Only the x scale decides whether the step shrinks or grows, and it is compared with
            // the current scale, not with targets still waiting in the queue.
            if (xScale < xTransScale)
            {
                // The start time is now plus one step length per entry already queued. With two
                // entries waiting and the 500 ms default, this step starts 1000 ms from now.
                scalingQueue.PushBack(new float[] {REEL_STATE_SHRINKING, xScale, yScale, xPos, yPos, xTransScale, yTransScale,
                    PhantomUtil.PhantomGetTimeMS() + scaleLength * (scalingQueue.Size())});
            }
            else
            {
                scalingQueue.PushBack(new float[] {REEL_STATE_GROWING, xScale, yScale, xPos, yPos, xTransScale, yTransScale,
                    PhantomUtil.PhantomGetTimeMS() + scaleLength * (scalingQueue.Size())});
            }
        }

        public virtual void FlipReels()
        {
            FlipReels(xTransPos, yTransPos);
        }

        public virtual void FlipReels(PhantomPoint pos)
        {
            FlipReels(pos.x, pos.y);
        }

        public virtual void FlipReels(float xPos, float yPos)
        {
            // A flip entry's x target is 0 and its y target is the current y scale; its start time
            // is delayed by the queue length like a scale entry.
            scalingQueue.PushBack(new float[] {REEL_STATE_FLIPPING, 0f, yTransScale, xPos, yPos, xTransScale, yTransScale,
                PhantomUtil.PhantomGetTimeMS() + scaleLength * (scalingQueue.Size())});
        }

        #endregion

        #endregion Symbol Scaling Code

        public override void UpdateMusicFreeSpinsPayingOutState()
        {
            // Runs once per bang-up. Once the delay chosen in PlayPayingOutSound has passed since
            // the bang-up started, the flag is cleared and a fade is started on the free-spin
            // music, if that sample exists.
            if (PhantomUtil.PhantomGetTimeMS() - m_fFreeSpinsMusicFadeInTimer > m_fFreeSpinsMusicFadeInDelay &&
                    m_bShouldDoFreeSpinMusicFadeIn)
            {
                m_bShouldDoFreeSpinMusicFadeIn = false;
                if (m_pSampleFreeSpinMusic != null)
                {
                    m_pSampleFreeSpinMusic.SetFade(1000, 0, 100);
                }
            }
        }

        public override void UpdateFreeSpinsTriggeredState()
        {
            // Waits for the second half of the flip queued by the prompt click. The switch into
            // free spins, the saved reels and the free-spin reel probabilities therefore take
            // effect while the reels are edge-on.
            if (reelSubState == REEL_SUB_STATE_EXHALE)
            {
                m_eGameState = GameStates.SHOWING_PAYOUTS;
                SetAllSymbolsState(SymbolStates.IDLE);
                ClearWinningLines();

                m_bDoingFreeSpins = true;
                SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsStarted());
                m_bShownAllWinningPaylines = true;
                m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
                m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
                StartFreeSpinMusic();
                SetSavedReels();
                InitFreeSpinReelProbs();
            }
        }

        public override void DoSkillStop()
        {
            base.DoSkillStop();
            // The base skill stop runs first; then anticipation is switched off, so
            // RenderGameOverlay stops drawing the anticipation tiles.
            bDoingAnticipation = false;
        }

        public override void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayouts)
        {
            m_bPaidOutThisSpin = true;
            m_bDoingSkillStop = false;

            // With anti-cheat on, the tracked bet per line is compared with the live value and the
            // result is recorded before any payout is worked out.
            if (SlotGame.CONFIG_AntiCheatEnabled)
            {
                valueTracker.DoComparisonOnValue(betPerLineTrackerHandle, m_iBetPerLine);
                slotAnalytics.RecordIsSpinClean(betPerLineTrackerHandle.GetIsSecure());
            }

            if (bDoPaylinePayouts)
            {
                // Backward line wins are added before the forward ones, so they come first in the
                // winning-lines list.
                DoBackwardPaylinePayouts();
                DoPaylinePayouts();
            }
            if (bDoScatterPayouts)
            {
                SetScatterPayout();
            }

            bool fiveInLine = false;

            if (!bInstaSpinsEnabled)
            {
                // A big win is a total win over 25 times the total bet. For example, 2 per line on
                // 20 lines needs more than 1000. The 25L keeps the product in long arithmetic.
                if (GetTotalWinAmount() > 25L * m_iBetPerLine * m_iPaylinesBetCount)
                {
                    bShowingBigWin = true;
                    bigWinSound.Play();
                    bigWinTimer = PhantomUtil.PhantomGetTimeMS();
                    bigWinSoundDone = false;
                    pCoinSpray.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                }
                else
                {
                    // Looks for the first normal payline win of five symbols; a big win skips this
                    // search, so it always goes to the countup.
                    for (int i = 0; i < currentWinningLines.Size(); i++)
                    {
                        if (currentWinningLines[i].winningLineType == WinningLineTypes.NORMAL_PAYLINE &&
                            currentWinningLines[i].winningSymbolCount == 5)
                        {
                            fiveInLine = true;
                            break;
                        }
                    }
                }

                // Without a five-symbol line the countup starts straight away. With one, the
                // five-of-a-kind state and its payline cycling start from the first winning line.
                if (!fiveInLine)
                {
                    StartCountup();
                }
                else
                {
                    StartFiveOfAKindAnim();
                    m_eGameState = GameStates.SHOWING_FIVE_OF_A_KIND;
                    m_iCurrentWinningLineIndex = 0;
                    m_bShownAllWinningPaylines = false;
                    m_bChangedPaylines = true;
                    m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();
                    paylineRenderer.SetLastPaylineChangedTime();
                    SetAllWinningSymbolsToAnimate();
                    RestartSymbolAnimations();
                    PlayWinningSymbolSound();
                }

                // Any win, or any winning line even with zero credits, announces the first winning
                // line to listeners.
                if (GetTotalWinAmount() > 0 || currentWinningLines.Size() > 0)
                {
                    m_iCurrentWinningLineIndex = 0;
                    SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(currentWinningLines, m_iCurrentWinningLineIndex, false));
                }
            }
            else
            {
                // Insta-spins skip all presentation and go straight to the countup.
                StartCountup();
            }
        }

        /// <summary>
        /// For each bet payline, reads the symbol on every reel at the row the payline shape gives,
        /// then scores the line from the right. The same list object is cleared and reused for each
        /// payline.
        /// </summary>
        public void DoBackwardPaylinePayouts()
        {
            int paylineIndex;
            int reelIndex;
            PhantomArrayList<int> paylineSymbols = new PhantomArrayList<int>();

            for (paylineIndex = 0; paylineIndex < m_iPaylinesBetCount; paylineIndex++)
            {
                paylineSymbols.Clear();
                for (reelIndex = 0; reelIndex < m_iNumberOfReels; reelIndex++)
                {
                    paylineSymbols.PushBack(GetSymbolImageIndex(reelIndex,
                                            SlotUtilityFunctions.GetPaylineShape(paylineIndex, m_eSlotType).GetRowForReel(reelIndex)));
                }
                SetBackwardsPaylinePayout(paylineSymbols, paylineIndex);
            }
        }

        public virtual bool SymbolPaysBackwards(int symbol)
        {
            return false;
        }
        
        /// <summary>
        /// Scores one payline read right to left. It indexes paylineSymbols[4] directly, so it
        /// needs at least five symbols, and it reads the symbols from index 4 down to 0.
        /// </summary>
        public void SetBackwardsPaylinePayout(PhantomArrayList<int> paylineSymbols, int payline)
        {
            WinningLineInfo newWinningLine = new WinningLineInfo();
            float winAmount = 0;
            int tentativeWinCount = 1;
            int wildMatch = 0;
            int tentativeWinWildCount = 0;
            int winSymbol = paylineSymbols[4];
            int saveSym = 0;

            if (SymbolIsWild(winSymbol))
            {
                tentativeWinWildCount++;
                wildMatch = 1;
            }

            // Walks left until a symbol breaks the run. Trace of [Q, K, K, W, W] with W wild and
            // wilds allowed for K: W, W counts 2 wilds, then K becomes the line symbol (count 3),
            // K makes 4, and Q stops the walk.
            for (int i = 3; i >= 0; i--)
            {
                // While the line symbol is still wild, a matching wild also lengthens the
                // wild-only run used for the wild payout.
                if (paylineSymbols[i] == winSymbol)
                {
                    tentativeWinCount++;
                    if (SymbolIsWild(winSymbol))
                    {
                        tentativeWinWildCount++;
                        wildMatch = 1;
                    }
                }
                else if (SymbolIsWild(paylineSymbols[i]) && WildsCountForSymbol(winSymbol))
                {
                    // A wild stands in for the current non-wild symbol when WildsCountForSymbol
                    // allows it; this marks the line as wild-assisted.
                    tentativeWinCount++;
                    wildMatch = 1;
                }
                else if (SymbolIsWild(winSymbol) && WildsCountForSymbol(paylineSymbols[i]))
                {
                    // A run that began with wilds takes the first non-wild symbol that wilds may
                    // substitute for; later symbols are compared with it.
                    winSymbol = paylineSymbols[i];
                    tentativeWinCount++;
                    wildMatch = 1;
                }
                else
                {
                    break;
                }
            }

            // Scatter runs are never scored here.
            if (winSymbol != GetScatterSymbol())
            {
                float wildWinAmount = 0;
                float normalWinAmount = 0;
                // A non-wild run pays symbol payout × bet per line × payline multiplier, times the
                // wild multiplier when any wild helped.
                if (!SymbolIsWild(winSymbol))
                {
                    normalWinAmount = GetSymbolPayout(winSymbol, tentativeWinCount) * m_iBetPerLine * GetMultiplierForPayline(payline);
                    if (wildMatch > 0)
                    {
                        normalWinAmount *= GetWildMultiplier(paylineSymbols, tentativeWinCount);
                    }
                }

                if (tentativeWinWildCount > 0)
                {
                    // The leading wild-only run is priced as the wild symbol with its own count;
                    // it competes with the normal amount.
                    wildWinAmount = GetSymbolPayout(GetWildSymbol(), tentativeWinWildCount) * m_iBetPerLine * GetMultiplierForPayline(payline);
                }

                // The higher amount wins. On a tie a positive normal amount is kept, and saveSym
                // records which symbol was paid.
                if (wildWinAmount > normalWinAmount)
                {
                    winAmount = wildWinAmount;
                    newWinningLine.AddWinningSymbol(GetWildSymbol());
                    newWinningLine.winningSymbolCount = tentativeWinWildCount;
                    saveSym = GetWildSymbol();
                }
                else if (normalWinAmount > 0)
                {
                    winAmount = normalWinAmount;
                    newWinningLine.AddWinningSymbol(winSymbol);
                    newWinningLine.winningSymbolCount = tentativeWinCount;
                    saveSym = winSymbol;
                }

            }

            // Only symbols the subclass marks as paying backwards are added, and only runs shorter
            // than five. A five-symbol run also reads left to right, so it is not added again
            // here.
            if (winAmount > 0 && SymbolPaysBackwards(saveSym) && tentativeWinCount < 5)
            {
                newWinningLine.winningLineType = WinningLineTypes.NORMAL_PAYLINE;
                newWinningLine.paylineIndex = payline;
                newWinningLine.isBackwardPayline = true;
                // The float amount is truncated to whole credits before the payout multiplier and
                // the power multiplier are applied.
                newWinningLine.creditsWon = ((long)winAmount) * GetMultiplierForPayout() * m_iPowerMultiplier;
                newWinningLine.text = GetLinePayText(payline + 1, newWinningLine.creditsWon);
                newWinningLine.payboxColor = SlotUtilityFunctions.GetPaylineColor(payline, m_eSlotType, m_iNumberOfPaylines);
                // Listeners get the paid symbol's rank from iSymbolRank, the count and whether
                // free spins are running, before the line is stored.
                SlotEventDispatcher.Broadcast(new SlotEventLinePay(iSymbolRank[saveSym], newWinningLine.winningSymbolCount, m_bDoingFreeSpins));
                AddWinningLine(newWinningLine);
            }
        }

        public override void InitFreeSpinsTriggered()
        {
            // Turns on the click-to-start prompt. From here UpdateGameOverlayLayer blinks it and
            // HandleInput waits for the click that flips the reels.
            clickable = true;
        }

        public override void TransitionOutOfFreeSpins()
        {
            m_eGameState = GameStates.TRANSITION_OUT_OF_FREE_SPINS;
            ClearWinningLines();

            if (!bInstaSpinsEnabled)
            {
                // Shrinks the reels to half size at the reel plate's x and y 0.53, making room for
                // the tally overlay; insta-spins skip the animation.
                ScaleReels(0.5f, 0.5f, SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x, 0.5f + 0.03f);
            }
            m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
            if (!bInstaSpinsEnabled)
            {
                psBig_Win_TallyAwardOverlay.SetFadeLevel(1f);
                string winAmountText = PhantomSlotUtil.GetCreditsString(m_i64FreeSpinWinAmount + iFreeSpinWinOffset, m_eCurrentDenomination, m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine);
                // Long amounts are squeezed in x so they keep the width of five characters. For
                // example, an 8-character string gets 5/8 = 0.625.
                if (winAmountText.Length > 5)
                {
                    psFreeSpinWinAmount.SetXScale(5f / winAmountText.Length);
                }
                else
                {
                    psFreeSpinWinAmount.SetXScale(1f);
                }
                psFreeSpinWinAmount.SetText(winAmountText);
                psFreeSpinWinAmount.SetFadeLevel(1f);
            }
        }

        /// <summary>
        /// Waits 3000 ms (5 ms with insta-spins), then hides the tally and queues a flip and a grow
        /// back to full size. It ends free spins once the reels are back at scale 1 with an empty
        /// queue.
        /// </summary>
        public override void UpdateTransitionOutOfFreeSpinMode()
        {
            float delay = 3000f;
            if (bInstaSpinsEnabled)
            {
                delay = 5f;
            }

            if (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > delay)
            {
                // The overlay's fade level also acts as a once-only guard: it is set to 0 here, so
                // the flip and scale are queued on the first passing update only. With
                // insta-spins, only the winning lines are cleared on each update.
                if (psBig_Win_TallyAwardOverlay.GetFadeLevel() == 1f || bInstaSpinsEnabled)
                {
                    if (!bInstaSpinsEnabled)
                    {
                        psBig_Win_TallyAwardOverlay.SetFadeLevel(0f);
                        psFreeSpinWinAmount.SetFadeLevel(0f);
                        FlipReels();
                        ScaleReels(1f, 1f, SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType));
                    }
                    ClearWinningLines();
                }
            }

            // Restores the base reel probabilities and the reels saved when free spins began,
            // while the flip is edge-on. This repeats on each call for as long as the sub-state
            // stays EXHALE.
            if (reelSubState == REEL_SUB_STATE_EXHALE)
            {
                InitReelProbs();
                RestoreSavedReels();
            }

            // Ends the feature only after the delay, with the x scale exactly back at 1 and no
            // scaling steps left. It then reports the free-spin total, resets the win values,
            // stops the free-spin music and re-checks the payout state.
            if (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > delay && xTransScale == 1f &&
                scalingQueue.Size() == 0)
            {
                m_bDoingFreeSpins = false;
                AdjustFreeSpinStats();
                SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsEnded(m_i64FreeSpinWinAmount,
                    (int)m_eCurrentDenomination, bDreamWorld, m_iLastFreeSpinsID));
                ClearFreeSpinWinOffset();
                m_i64CreditsToPayout = 0;
                m_iWinAmount = 0;
                StopFreeSpinMusic();
                m_bPaidOutThisSpin = false;
                CheckPayoutStatus();
            }
        }

        public override void RenderDashboardInformationText()
        {
            if (CONFIG_UseRetailDashBoardInformationText)
            {
                if (TORVOVANFiveReelSlotGame.drawDenom && !m_bDoingFreeSpins)
                {
                    // Outside free spins the label is either the one-cent image or ptDenoms at the
                    // current denomination's index.
                    if (TORVOVANFiveReelSlotGame.denomFixedAtOneCent)
                        largeOneCent.DrawMid(.33046874f, .77708334f, null);
                    else
                        ptDenoms[(int)m_eCurrentDenomination].Draw(prDenomDrawRect, null);
                }

                //Update measage box
                if (m_eGameState == GameStates.SHOWING_PAYOUTS && currentWinningLines.Size() >= 1)
                {
                    // The message shows, in order of precedence: the current winning line's text
                    // in its payline colour during payouts, "BONUS!" for either trigger state,
                    // "Good Luck!" while spinning in base play, "Bonus Reels In Play" during free
                    // spins, and empty otherwise.
                    SetMessageText(currentWinningLines[m_iCurrentWinningLineIndex].text, currentWinningLines[m_iCurrentWinningLineIndex].payboxColor);
                }
                else if (m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED)
                {
                    SetMessageText("BONUS!", new PhantomColor(1f, 1f, 1f, 1f));
                }
                else if (m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED)
                {
                    SetMessageText("BONUS!", new PhantomColor(1f, 1f, 1f, 1f));
                }
                else if (m_eGameState == GameStates.SPINNING_REELS && !m_bDoingFreeSpins)
                {
                    SetMessageText("Good Luck!", new PhantomColor(1f, 1f, 1f, 1f));
                }
                else if (m_bDoingFreeSpins)
                {
                    SetMessageText("Bonus Reels In Play", new PhantomColor(1f, 1f, 1f, 1f));
                }
                else
                {
                    SetMessageText(string.Empty, new PhantomColor(1f, 1f, 1f, 1f));
                }

                if (m_bDoingFreeSpins)
                {
                    SetMessagePosition(.5f, .758f);
                }
                else
                {
                    SetMessagePosition(.5f, .758f);
                }

                if (TORVOVANFiveReelSlotGame.CONFIG_drawingRetailMessageText)
                {
                    DrawMessageCenterText();
                }

                if (m_bDoingFreeSpins)
                {
                    // The free spins left are drawn only during free spins, in a 0.0416666679-wide
                    // area.
                    freeSpinsRemainingText.SetText(m_iNumberOfFreeSpins.ToString());
                    freeSpinsRemainingText.DrawWithinWidth(0.0416666679f);
                }

            }
        }

        /// <summary>
        /// Draws, in this order, the anticipation tiles, the five-of-a-kind sprite, the big-win
        /// panel and coin spray, the spin-button particles, and then the tally, award, prompt and
        /// retrigger sprites.
        /// </summary>
        public override void RenderGameOverlay()
        {
            if (bDoingAnticipation)
            {
                RenderAnticipationTileMap();
            }
            fiveOfAKindSprite.Draw();

            // The big-win panel shows only while a big win is flagged and the game uses big wins;
            // the default panel and text are skipped when a custom big win is used.
            if (bShowingBigWin && DoesGameUseBigWins())
            {
                if (!bUsesCustomBigWin)
                {
                    string winAmountText = PhantomSlotUtil.GetCreditsString(m_iWinAmount, m_eCurrentDenomination, m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine);
                    bigWinDrawable.Draw(bigWinDrawRect, null);
                    bigWinText.SetText(winAmountText);
                    bigWinText.DrawWithinWidth(.3125f);
                }
                pCoinSpray.Update();
                pCoinSpray.Draw();

                // Once the big-win sound's length has passed, the sound is marked done and the
                // payout music fades back in over 500 ms.
                if (!bigWinSoundDone && PhantomUtil.PhantomGetTimeMS() - bigWinTimer >= GetBigWinSoundDuration())
                {
                    bigWinSoundDone = true;
                    payoutMusic.SetFadeIn(500f);
                }
            }

            if (CONFIG_UseRetailSpinButtonParticle)
            {
                playButtonParticleSprite.Update();
                playButtonParticleSprite.Draw();
            }

            psBig_Win_TallyAwardOverlay.Update();
            psBig_Win_TallyAwardOverlay.Draw();

            psBig_Win_GP_AwardText_FreeSpins.Update();
            psBig_Win_GP_AwardText_FreeSpins.Draw();

            psFreeSpinsAwarded.Update();
            psFreeSpinsAwarded.Draw();

            psFreeSpinWinAmount.Update();
            psFreeSpinWinAmount.Draw();

            psClickToStartButtonClick.Draw();
            psClickToStartButtonClick.Update();
            psClickToStartButtonHover.Draw();
            psClickToStartButtonHover.Update();
            psClickToStartButtonBasic.Draw();
            psClickToStartButtonBasic.Update();

            bonusRetriggerOvalSprite.Update();
            bonusRetriggerOvalSprite.Draw();
            bonusRetriggerTextSprite.Update();
            bonusRetriggerTextSprite.Draw();

            pSprite_MoreFreeSpinsBanner.Update();
            pSprite_TextMoreFreeSpins.Update();
            pSprite_MoreFreeSpinsBanner.Draw();
            pSprite_TextMoreFreeSpins.Draw();

            // A second limit: 7000 ms after the big win started, the sound is marked done even if
            // its own length is longer.
            if (bShowingBigWin && !bigWinSoundDone && PhantomUtil.PhantomGetTimeMS() - bigWinTimer >= 7000f)
            {
                bigWinSoundDone = true;
                payoutMusic.SetFadeIn(500f);
            }
        }

        public override void InitAnimatingTileMapsOnFocus()
        {
            base.InitAnimatingTileMapsOnFocus();
        }

        public override void InitPhantomTextsOnFocus()
        {
            base.InitPhantomTextsOnFocus();

        }

        public override void InitPhantomSpritesOnFocus()
        {
            base.InitPhantomSpritesOnFocus();
            // Hands each sprite its texture and font wrappers again when the game regains focus,
            // using the objects built in InitPhantomTextures and InitPhantomFonts.
            psBig_Win_Exclam_Magnificent.SetPhantomTexture(ptBig_Win_Exclam_Magnificent);
            psBig_Win_Exclam_Outstanding.SetPhantomTexture(ptBig_Win_Exclam_Outstanding);
            psBig_Win_Exclam_Terrific.SetPhantomTexture(ptBig_Win_Exclam_Terrific);
            psBig_Win_Exclam_Unbelievable.SetPhantomTexture(ptBig_Win_Exclam_Unbelievable);
            psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz01.SetPhantomTexture(ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz01);
            psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz02.SetPhantomTexture(ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz02);
            psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz03.SetPhantomTexture(ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz03);
            psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz04.SetPhantomTexture(ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz04);
            psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz05.SetPhantomTexture(ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz05);
            psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz06.SetPhantomTexture(ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz06);
            psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz07.SetPhantomTexture(ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz07);
            psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz08.SetPhantomTexture(ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz08);
            psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz09.SetPhantomTexture(ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz09);
            psBig_Win_Title_BigWin.SetPhantomTexture(ptBig_Win_Title_BigWin);
            psBig_Win_Title_MegaWin.SetPhantomTexture(ptBig_Win_Title_MegaWin);
            psBig_Win_Title_SuperBigWin.SetPhantomTexture(ptBig_Win_Title_SuperBigWin);
            psBig_Win_KronosFreeSpinsAwardedFixedWidthFont80x109.SetPhantomTexture(ptBig_Win_KronosFreeSpinsAwardedFixedWidthFont80x109);
            psFreeSpinsAwarded.SetFont(pfFreeSpinsAwardedFont);
            psBig_Win_GP_AwardText_FreeSpins.SetPhantomTexture(ptBig_Win_GP_AwardText_FreeSpins);
            psBig_Win_TallyAwardOverlay.SetPhantomTexture(ptBig_Win_TallyAwardOverlay);
            psFreeSpinWinAmount.SetFont(pfFreeSpinsAwardedFont);
            psClickToStartButtonBasic.SetPhantomTexture(ptClickToStartButtonBasic);
            psClickToStartButtonHover.SetPhantomTexture(ptClickToStartButtonHover);
            psClickToStartButtonClick.SetPhantomTexture(ptClickToStartButtonClick);
            bonusRetriggerOvalSprite.SetPhantomTexture(bonusRetriggerOvalTexture);
            bonusRetriggerTextSprite.SetFont(pfFreeSpinsAwardedFont);
        }

        public override void KillAllParticleSystems()
        {

            base.KillAllParticleSystems();

        }

        public override void FlushAllTextures(float fTime)
        {
            // The base flushes first, then this class's own bundle.
            base.FlushAllTextures(fTime);
            // Everything has been loaded in Phantom Textures
            bundle.Flush();
        }

        public override void AwardRemainingCredits()
        {
            base.AwardRemainingCredits();
            // If a big win is still showing when the remaining credits are awarded, the stinger
            // plays once unless the sound was already done. The big win is then cleared, the coin
            // spray is stopped and a still-playing big-win sound fades out over 250 ms.
            if (bShowingBigWin)
            {
                if (!bigWinSoundDone)
                {
                    BigWinStinger.Play();
                    bigWinSoundDone = true;
                }
                bShowingBigWin = false;
                pCoinSpray.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());

                // Cut bang sound short if you cash out.
                if (bigWinSound.IsPlaying())
                {
                    bigWinSound.SetFadeOut(250f);
                }
            }
        }

        public override void ContinueFreeSpinMusic()
        {
            if (m_pSampleFreeSpinMusic != null)
            {
                // Music that is stopped, fading or silent is faded back in; a missing sample is
                // started fresh instead.
                if (!m_pSampleFreeSpinMusic.IsPlaying() || m_pSampleFreeSpinMusic.IsFading() || m_pSampleFreeSpinMusic.GetVolume() <= 0)
                {
                    m_pSampleFreeSpinMusic.SetFadeIn(1000, 100, 2);
                }
            }
            else
            {
                StartFreeSpinMusic();
            }
        }

        public override void PlayPayingOutSound()
        {
            // The win-to-bet ratio uses integer division by the bet per line. For example, 1000
            // won at 5 per line gives 200, which falls in the > 161 band, level 6.
            long multiple = GetTotalWinAmount() / m_iBetPerLine;
            int bangAmount = 0;
            float fadeInDelay = 0f;

            // Level 7 has no band of its own; it comes only from the bet adjustment below, as 6 +
            // 1 or 8 − 1.
            if (multiple > 10000000)
            {
                bangAmount = 16;
            }
            else if (multiple > 1500)
            {
                bangAmount = 15;
            }
            else if (multiple > 1250)
            {
                bangAmount = 14;
            }
            else if (multiple > 1000)
            {
                bangAmount = 13;
            }
            else if (multiple > 800)
            {
                bangAmount = 12;
            }
            else if (multiple > 520)
            {
                bangAmount = 11;
            }
            else if (multiple > 281)
            {
                bangAmount = 10;
            }
            else if (multiple > 241)
            {
                bangAmount = 9;
            }
            else if (multiple > 201)
            {
                bangAmount = 8;
            }
            else if (multiple > 161)
            {
                bangAmount = 6;
            }
            else if (multiple > 129)
            {
                bangAmount = 5;
            }
            else if (multiple > 97)
            {
                bangAmount = 4;
            }
            else if (multiple > 65)
            {
                bangAmount = 3;
            }
            else if (multiple > 41)
            {
                bangAmount = 2;
            }
            else
            {
                bangAmount = 1;
            }

            // A total bet above two thirds of the maximum raises the level by one, and one below a
            // third lowers it. With 20 lines and a max of 10 per line, the bounds are 133.3 and
            // 66.7, so 100 (5 × 20) leaves the level unchanged.
            if (m_iBetPerLine * m_iPaylinesBetCount > m_iNumberOfPaylines * GetMaxBetPerLine() * .66666666666666666666666666)
            {
                bangAmount += 1;
            }
            else if (m_iBetPerLine * m_iPaylinesBetCount < m_iNumberOfPaylines * GetMaxBetPerLine() * .33333333333333333333333333)
            {
                bangAmount -= 1;
            }

            // The level is clamped to 1..16, so only bang-up levels 1 to 16 are used below.
            if (bangAmount <= 0)
                bangAmount = 1;
            if (bangAmount > 16)
                bangAmount = 16;

            Debug.Log("Temp index: " + bangAmount);

            // Sets how long after the bang-up starts the free-spin music fade begins, per level.
            // Level 1 uses 0, so the fade can start on the next paying-out update.
            switch (bangAmount)
            {
                case 1:
                    m_fFreeSpinsMusicFadeInDelay = 0f;
                    break;
                case 2:
                    m_fFreeSpinsMusicFadeInDelay = 567f;
                    break;
                case 3:
                    m_fFreeSpinsMusicFadeInDelay = 754f;
                    break;
                case 4:
                    m_fFreeSpinsMusicFadeInDelay = 1126f;
                    break;
                case 5:
                    m_fFreeSpinsMusicFadeInDelay = 1500f;
                    break;
                case 6:
                    m_fFreeSpinsMusicFadeInDelay = 2123f;
                    break;
                case 7:
                    m_fFreeSpinsMusicFadeInDelay = 2492f;
                    break;
                case 8:
                    m_fFreeSpinsMusicFadeInDelay = 3244f;
                    break;
                case 9:
                    m_fFreeSpinsMusicFadeInDelay = 4074f;
                    break;
                case 10:
                    m_fFreeSpinsMusicFadeInDelay = 6037f;
                    break;
                case 11:
                    m_fFreeSpinsMusicFadeInDelay = 7441f;
                    break;
                case 12:
                    m_fFreeSpinsMusicFadeInDelay = 10838f;
                    break;
                case 13:
                    m_fFreeSpinsMusicFadeInDelay = 15483f;
                    break;
                case 14:
                    m_fFreeSpinsMusicFadeInDelay = 19741f;
                    break;
                case 15:
                    m_fFreeSpinsMusicFadeInDelay = 31562f;
                    break;
                case 16:
                    m_fFreeSpinsMusicFadeInDelay = 46562f;
                    break;
                case 17:
                    m_fFreeSpinsMusicFadeInDelay = 34000f;
                    break;
                case 18:
                    m_fFreeSpinsMusicFadeInDelay = 39500f;
                    break;
                case 19:
                    m_fFreeSpinsMusicFadeInDelay = 48000f;
                    break;
                case 20:
                    m_fFreeSpinsMusicFadeInDelay = 15090f;
                    break;
            }

            // The third argument to payoutMusic.Start. It is 0 for level 1 and a few hundred ms
            // for the other levels.
            switch (bangAmount)
            {
                default:
                    fadeInDelay = 0;
                    break;
                case 2:
                    fadeInDelay = 382f;
                    break;
                case 3:
                    fadeInDelay = 382f;
                    break;
                case 4:
                    fadeInDelay = 382f;
                    break;
                case 5:
                    fadeInDelay = 382f;
                    break;
                case 6:
                    fadeInDelay = 428f;
                    break;
                case 7:
                    fadeInDelay = 419f;
                    break;
                case 8:
                    fadeInDelay = 408f;
                    break;
                case 9:
                    fadeInDelay = 408;
                    break;
                case 10:
                    fadeInDelay = 377f;
                    break;
                case 11:
                    fadeInDelay = 387f;
                    break;
                case 12:
                    fadeInDelay = 387f;
                    break;
                case 13:
                    fadeInDelay = 387f;
                    break;
                case 14:
                    fadeInDelay = 387f;
                    break;
                case 15:
                    fadeInDelay = 394f;
                    break;
                case 16:
                    fadeInDelay = 394f;
                    break;
                case 20:
                    fadeInDelay = 387f;
                    break;
            }


            // Each level starts its bang-up track with a stinger group: none for level 1,
            // Stinger2to10 for 2 to 10, Stinger11to14 for 11 to 14, and its own stinger for 15 and
            // 16.
            switch (bangAmount)
            {
                case 1:
                    payoutMusic.Start(Bangup1, null, fadeInDelay);
                    break;
                case 2:
                    payoutMusic.Start(Bangup2, Stinger2to10, fadeInDelay);
                    break;
                case 3:
                    payoutMusic.Start(Bangup3, Stinger2to10, fadeInDelay);
                    break;
                case 4:
                    payoutMusic.Start(Bangup4, Stinger2to10, fadeInDelay);
                    break;
                case 5:
                    payoutMusic.Start(Bangup5, Stinger2to10, fadeInDelay);
                    break;
                case 6:
                    payoutMusic.Start(Bangup6Tempo140, Stinger2to10, fadeInDelay);
                    break;
                case 7:
                    payoutMusic.Start(Bangup7Tempo143, Stinger2to10, fadeInDelay);
                    break;
                case 8:
                    payoutMusic.Start(Bangup8Tempo147, Stinger2to10, fadeInDelay);
                    break;
                case 9:
                    payoutMusic.Start(Bangup9Tempo147, Stinger2to10, fadeInDelay);
                    break;
                case 10:
                    payoutMusic.Start(Bangup10Tempo159, Stinger2to10, fadeInDelay);
                    break;
                case 11:
                    payoutMusic.Start(Bangup11_7_743Tempo155, Stinger11to14, fadeInDelay);
                    break;
                case 12:
                    payoutMusic.Start(Bangup12_10_838Tempo155, Stinger11to14, fadeInDelay);
                    break;
                case 13:
                    payoutMusic.Start(Bangup13_15_486Tempo155, Stinger11to14, fadeInDelay);
                    break;
                case 14:
                    payoutMusic.Start(Bangup14_19_742Tempo155, Stinger11to14, fadeInDelay);
                    break;
                case 15:
                    payoutMusic.Start(Bangup15_31_561Tempo152, Stinger15, fadeInDelay);
                    break;
                case 16:
                    payoutMusic.Start(Bangup16_46_561Tempo152, Stinger16, fadeInDelay);
                    break;
                case 20:
                    payoutMusic.Start(null, null, fadeInDelay);
                    break;
            }


            // The credit counter runs from the free-spin total during free spins and from the
            // credit meter otherwise, up by the total win of this spin.
            m_fCreditCounterStartTime = PhantomUtil.PhantomGetTimeMS();
            if (m_bDoingFreeSpins)
            {
                m_iCreditCounterStartValue = m_i64FreeSpinWinAmount;
            }
            else
            {
                m_iCreditCounterStartValue = m_iCredits;
            }

            m_iCreditCounterWinValue = GetTotalWinAmount();
            // Arms the one-time free-spin music fade that UpdateMusicFreeSpinsPayingOutState
            // checks against m_fFreeSpinsMusicFadeInDelay.
            m_fFreeSpinsMusicFadeInTimer = PhantomUtil.PhantomGetTimeMS();
            m_bShouldDoFreeSpinMusicFadeIn = true;
        }

        public override void DoBetOneCredit()
        {
            if (m_eGameState != GameStates.PLACING_BETS)
            {
                m_eGameState = GameStates.PLACING_BETS;
            }
            // Moves to the next bet per line and puts all symbols back to idle. The bet-change
            // sound is chosen from the restricted index, and index 5 wraps to sample 0.
            m_iBetPerLine = GetNextBetPerLineAmount();
            int restrictedIndex = GetBetPerLineRestrictedIndex();
            SetAllSymbolsState(SymbolStates.IDLE);
            if (restrictedIndex == 5)
            {
                restrictedIndex = 0;
            }
            m_iMaxRepeatPlayState = 1;

            if (FiveReelSlotGame.CONFIG_playBetChangeSamples)
            {
                m_pBetPerLineSound = linemechSamples[restrictedIndex];
                m_pBetPerLineSound.Play();
            }
        }

        public override void DoBetOneLessCredit()
        {
            if (m_eGameState != GameStates.PLACING_BETS)
            {
                m_eGameState = GameStates.PLACING_BETS;
            }
            // Moves to the previous bet per line. When the new bet per line is exactly 5, sample 4
            // is used regardless of the restricted index.
            m_iBetPerLine = GetPreviousBetPerLineAmount();
            int restrictedIndex = GetBetPerLineRestrictedIndex();
            SetAllSymbolsState(SymbolStates.IDLE);
            if (m_iBetPerLine == 5)
            {
                restrictedIndex = 4;
            }
            m_iMaxRepeatPlayState = 1;

            if (FiveReelSlotGame.CONFIG_playBetChangeSamples)
            {
                m_pBetPerLineSound = linemechSamples[restrictedIndex];
                m_pBetPerLineSound.Play();
            }
        }
        #endregion Methods
    }
}
