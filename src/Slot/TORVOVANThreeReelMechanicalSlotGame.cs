/*
 * Runs a three-reel, nine-line slot on top of the five reel game. Awake fixes the reel, line and
 * bet limits. A queued coroutine loads textures and sounds from one asset bundle, and the Init
 * overrides turn them into textures, fonts, meters and buttons. Each frame, UpdateGameState steps
 * the game state machine and the layer updates, HandleInput polls the case buttons, and Draw
 * renders the reels, meters and skittles. Draw then shows either the case controls or the pays,
 * top-glass or denomination screen that payglassState picks. Wins count into credits, or into the
 * free-spin total, in jumps paced by the clock.
 */
namespace RENNOTIA.Foundation.Slot
{
    using UnityEngine;

    public abstract class TORVOVANThreeReelMechanicalSlotGame : FiveReelSlotGame
    {
        // Asset Bundle Version Number
        public static int TORVOVANThreeReelMechanicalSlotGameBundleVersion = 1;

        // Assets
        protected Texture2D slotCaseTexture;
        protected Texture2D torvovanAtlasTexture;
        protected Texture2D torvovanAtlasTexture2;
        protected Texture2D paychartButtonPanelTexture;
        protected Texture2D ThreeReelHelpAtlasTexture;
        protected Texture2D LED_REDTexture;
        protected Texture2D TopGlassTexture;
        protected Texture2D TopGlassInsertTexture;
        protected Texture2D paysAssetsTexture;
        protected Texture2D ThreeReelBB_AtlasTexture;
        protected Texture2D denomSelectTitleTexture;

        // Phantom Textures
        protected PhantomTexture slotCaseDrawable;
        protected PhantomTexture torvovanAtlas;
        protected PhantomTexture paychartButtonPanelDrawable;
        protected PhantomTexture winLinesTitlePhantomTexture;
        protected PhantomTexture winLinesDiagramPhantomTexture;
        protected PhantomTexture additionalInfoTitlePhantomTexture;
        protected PhantomTexture additionalInfoParagraphPhantomTexture;
        protected PhantomTexture helpAtlasTexture;
        protected PhantomTexture linesMeterPhantomTexture;
        protected PhantomTexture lineBetMeterPhantomTexture;
        protected PhantomTexture totalBetMeterPhantomTexture;
        protected PhantomTexture winMeterPhantomTexture;
        protected PhantomTexture creditsMeterPhantomTexture;
        protected PhantomTexture topglassFramePhantomTexture;
        protected PhantomTexture topglassPhantomTexture;
        protected PhantomTexture atlasTexture;
        protected PhantomTexture reelOverlay;
        protected PhantomTexture[] returnToGameButtonTextures = new PhantomTexture[5];
        protected PhantomTexture selectDenomInactivePhantomTexture;
        protected PhantomTexture denomSelectTitle;
        protected PhantomTexture paylineHighlightPhantomTexture;
        protected PhantomTexture[] skittlePhantomTextures;
        protected PhantomTexture[] selectedDenomPhantomTextures;
	    protected PhantomTexture[] symbolTextures;

        // Phantom Fonts
        protected PhantomFont torvovanLinesPlayedFont;
        protected PhantomFont torvovanCreditsPerLineFont;
        protected PhantomFont ledFont;
        protected PhantomFont torvovanDashboardCreditsFont;

        // Phantom Texts
        protected PhantomText torvovanLinesPlayedText;
        protected PhantomText torvovanCreditsPerLineText;
        protected PhantomText linesMeterText;
        protected PhantomText linesBetMeterText;
        protected PhantomText totalBetMeterText;
        protected PhantomText winMeterText;
        protected PhantomText creditsMeterText;

        // Phantoms Buttons
        protected PhantomButton collectButton;
        protected PhantomButton linesPlayedMinusButton;
        protected PhantomButton linesPlayedPlusButton;
        protected PhantomButton creditsPerLineMinusButton;
        protected PhantomButton creditsPerLinePlusButton;
        protected PhantomButton torvovanMaxBetButton;
        protected PhantomButton torvovanRepeatBetButton;
        protected PhantomButton torvovanPlayButton;
        protected PhantomButton paysButton;
        protected PhantomButton paysPageLeftButton;
        protected PhantomButton paysPageRightButton;
        protected PhantomButton paysReturnButton;
        protected PhantomButton topglassButton;
        protected PhantomButton returnFromTopglassButton;
        protected PhantomButton returnToGameButton;
        protected PhantomButton selectDenomButton;
        protected PhantomButton selectDenomReturnButton;
        protected PhantomButton[] denomSelectButtons;
        protected RENNOTIA.Foundation.PhantomSample m_pMenuButtonSound;
        protected RENNOTIA.Foundation.PhantomSample m_pMenuExitButtonSound;
        protected RENNOTIA.Foundation.PhantomSample m_pMenuNextButtonSound;
        protected RENNOTIA.Foundation.PhantomSample m_pMenuPreviousButtonSound;
        protected RENNOTIA.Foundation.PhantomSample m_pDenomSound;
        protected RENNOTIA.Foundation.PhantomSample jackpotIntroSound;
        protected RENNOTIA.Foundation.PhantomSample jackpotLoopSound;

        protected RENNOTIA.Foundation.PhantomSample[] bonusTrigSounds;
        protected RENNOTIA.Foundation.PhantomSample[] m_pLineBetSound;
        protected RENNOTIA.Foundation.PhantomSample[] m_pBetPerLineSound;
        protected RENNOTIA.Foundation.PhantomSample[] spinMusic;
        protected RENNOTIA.Foundation.PhantomSample mousePressSample;
        protected RENNOTIA.Foundation.PhantomSample mouseReleaseSample;
        protected RENNOTIA.Foundation.PhantomSample mouseOverSample;
        protected RENNOTIA.Foundation.PhantomSample sample_reelStop;
        protected RENNOTIA.Foundation.PhantomSample threeReelBangupSample;
        protected RENNOTIA.Foundation.PhantomSample SndEvtBangupFastLoop40Sample;
        protected RENNOTIA.Foundation.PhantomSample pSample_RODTrigger1;
        protected RENNOTIA.Foundation.PhantomSample pSample_RODTrigger2;
        protected RENNOTIA.Foundation.PhantomSample pSample_RODTrigger3;
        
        /// <summary>
        /// The three values payglassState takes. Draw and RenderPaycharts use it to choose what to
        /// show while the render state is SHOWING_PAYCHARTS. Every return handler sets it back to
        /// PAYGLASS_STATE_TOPGLASS.
        /// </summary>
        protected const int PAYGLASS_STATE_TOPGLASS = 0;
        protected const int PAYGLASS_STATE_PAYS = 1;
        protected const int PAYGLASS_STATE_SELECT_DENOM = 2;

        // general
        protected int m_iMaxRepeatPlayState;

        // Paylines
        protected PhantomPoint[] skittleDrawCoords;

        // general
        protected int m_iLinesPlayedSoundToPlay;
        protected float m_fFreeSpinsMusicFadeInTimer;
        protected float m_fCreditCounterStartTime;
        protected int payglassState;
        /// <summary>
        /// Pays page shown while payglassState is PAYGLASS_STATE_PAYS. Page 0 shows the win-lines
        /// title and diagram, and page 1 shows the additional-info title and paragraph.
        /// HandlePaysButton resets it to 0, and the left and right buttons set it to 0 or 1.
        /// </summary>
        protected int paysPageIndex;
        protected int m_iCreditCounterStartValue;
        protected int m_iCreditCounterWinValue;
        protected bool m_bShouldDoFreeSpinMusicFadeIn;

        /// <summary>
        /// Which reel of the current winning line gets the highlight box. UpdatePaylineLayer
        /// increments it every paylineSymbolCycleRate ms, and RenderPaylineLayer draws only while
        /// it is below m_iNumberOfReels, so the box walks across the reels once per line.
        /// </summary>
        protected int paylineSymbolIndex;
        protected float paylineSymbolTimer;
        protected float paylineSymbolCycleRate;

        /// <summary>
        /// bonusBlinkState flips whenever at least bonusBlinkRate ms have passed since
        /// bonusBlinkTimer. RenderPaylineLayer runs this check during SPINNING_REELS and uses the
        /// state to flash the marked cells.
        /// </summary>
        protected float bonusBlinkTimer;
        protected float bonusBlinkRate;

        /// <summary>
        /// Per-reel sideways jitter for symbol drawing, all set randomly in Awake.
        /// RenderSymbolsLayer offsets each symbol's x by amplitude * sin(fAmountMoved * rate +
        /// offset), so each reel sways at its own speed and phase as it moves.
        /// </summary>
        protected float[] reelWiggleRates;
        protected float[] reelWiggleAmplitudes; // in normalized units
        protected float[] reelWiggleOffsets;

        /// <summary>
        /// The time in ms at which the jackpot intro sound started. UpdateSlot compares it against
        /// the clock to start the loop sound, and only while jackpotSoundPlaying is set.
        /// </summary>
        protected float jackpountSoundTimer;
        protected bool jackpotSoundPlaying;

        // buttons
        protected PhantomRect paychartDrawRect = new PhantomRect(0.1f, 0.1166666667f, 0.8f, 0.71111111f);

        protected PhantomRect paychartButtonPanelDrawRect = new PhantomRect(0.3359375f, 0.7541666667f, 0.32734375f, 0.06111111111f);
        protected PhantomRect paychartPrevButtonMODrawRect = new PhantomRect(0.3453125f, 0.7638888889f, 0.0375f, 0.03055555556f);
        protected PhantomRect paychartPrevButtonDisabledDrawRect = new PhantomRect(0.3453125f, 0.7638888889f, 0.0375f, 0.03055555556f);
        protected PhantomRect paychartReturnButtonMODrawRect = new PhantomRect(0.4421875f, 0.7625f, 0.11484374999999999f, 0.03333333333f);
        protected PhantomRect paychartReturnButtonDisabledDrawRect = new PhantomRect(0.4421875f, 0.7625f, 0.11484374999999999f, 0.03333333333f);
        protected PhantomRect paychartNextButtonMODrawRect = new PhantomRect(0.61640625f, 0.7638888889f, 0.0375f, 0.03055555556f);
        protected PhantomRect paychartNextButtonDisabledDrawRect = new PhantomRect(0.61640625f, 0.7638888889f, 0.0375f, 0.03055555556f);

        protected PhantomRect paychartButtonPanelUVRect = new PhantomRect(0.0f, 0.0078125f, 0.8183593750f, 0.34375f);
        protected PhantomRect paychartPrevButtonMOUVRect = new PhantomRect(0.9042968750f, 0.0078125f, 0.09375f, 0.171875f);
        protected PhantomRect paychartPrevButtonDisabledUVRect = new PhantomRect(0.9042968750f, 0.3828125f, 0.09375f, 0.171875f);
        protected PhantomRect paychartReturnButtonMOUVRect = new PhantomRect(0.00390625f, 0.375f, 0.287109375f, 0.1953125f);
        protected PhantomRect paychartReturnButtonDisabledUVRect = new PhantomRect(0.2968750f, 0.375f, 0.287109375f, 0.1953125f);
        protected PhantomRect paychartNextButtonMOUVRect = new PhantomRect(0.9042968750f, 0.1953125f, 0.09375f, 0.171875f);
        protected PhantomRect paychartNextButtonDisabledUVRect = new PhantomRect(0.9042968750f, 0.5703125f, 0.09375f, 0.171875f);

        protected GameObject PlayButtonParticleGameObject;
        protected PhantomParticleSystem playButtonParticleSystem;

        /// <summary>
        /// The asset bundle opened by InitAssetBundles. It is kept after Unload because
        /// FlushAllTextures calls bundle.Flush, so that call needs the coroutine to have run first.
        /// </summary>
        private PhantomAssetBundle bundle;

        // STORYBOARD VARIABLES
        public bool storyboardOn = true;
        /// <summary>
        /// Per reel and per visible row (three rows), marks cells whose highlight flashes during
        /// spins. Awake and PreSpinCleanUp clear every cell.
        /// </summary>
        protected bool[,] bonusBlinkOn;
        protected bool bonusBlinkState;

        /// <summary>
        /// When set, Draw narrows the draw region to helpScreenSubRegion only while RenderPaycharts
        /// runs, then restores the previous region. bUsingMobileUILayout, below it, switches meter,
        /// text and pays-button positions and drops every denomination-selection control.
        /// </summary>
        public static bool useHelpScreenSubRegion = false;
        public static PhantomRect helpScreenSubRegion = new PhantomRect(0, 0, 1, 1);

        // Class Layering
        public static bool bUsingMobileUILayout = false;

        protected TORVOVANThreeReelMechanicalSlotGame() { }

        /// <summary>
        /// Calls base.Awake first and then overwrites the reel, line and bet limits. It sizes every
        /// per-reel array from those limits, so any later array use relies on m_iNumberOfReels
        /// being 3 here.
        /// </summary>
        public override void Awake()
        {
            base.Awake();

            // These must come before the arrays below are allocated. The wiggle and blink arrays
            // take their length from m_iNumberOfReels, and InitAssetBundles later sizes sound
            // arrays from both counts.
            m_iNumberOfReels = 3;
            m_iNumberOfPaylines = 9;
            m_iMaxBetPerLine = 10;

            // full paytable cycle is 3 seconds
            m_fPaylineCycleRate = 3000f;
            // Worked value: 3000 / 2 / 3 = 500 ms per step. The highlight sits on reels 0, 1 and 2
            // for 500 ms each, from 0 to 1500 ms. It is then hidden, because the index is 3, until
            // AdvanceWinningLines resets the index at the 3000 ms line change.
            paylineSymbolCycleRate = m_fPaylineCycleRate / 2 / 3; // 2 blinks and there are 3 symbols per payline

            // init reel wiggle
            reelWiggleAmplitudes = new float[m_iNumberOfReels];
            reelWiggleOffsets = new float[m_iNumberOfReels];
            reelWiggleRates = new float[m_iNumberOfReels];
            // The float Random.Range overload is used. Rates fall in 3 to 4, amplitudes in 0 to 5
            // divided by 1280 (at most about 0.0039 of the width), and offsets in 0 to 6.14, about
            // one sine period. Each reel therefore gets its own random sway.
            for (int i = 0; i < m_iNumberOfReels; i++)
            {
                reelWiggleRates[i] = UnityEngine.Random.Range(3.0f, 4.0f);
                reelWiggleAmplitudes[i] = (UnityEngine.Random.Range(0.0f, 5.0f)) / 1280;
                reelWiggleOffsets[i] = UnityEngine.Random.Range(0.0f, 6.14f);
            }

            // bonus symbol blink rate
            bonusBlinkRate = 50f;
            // One flag per reel for each of three rows, matching the j + 1 row lookup in
            // RenderPaylineLayer.
            bonusBlinkOn = new bool[m_iNumberOfReels, 3];
            bonusBlinkState = false;
            for (int i = 0; i < m_iNumberOfReels; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    bonusBlinkOn[i, j] = false;
                }
            }

            // skittle draw coords
            skittleDrawCoords = new PhantomPoint[9];
            // Nine fixed points share one x. The y values follow the payline order used as the
            // index, not top-to-bottom order.
            skittleDrawCoords[0] = new PhantomPoint(0.16875f, 0.425f);
            skittleDrawCoords[1] = new PhantomPoint(0.168750f, 0.2652777778f);
            skittleDrawCoords[2] = new PhantomPoint(0.16875f, 0.5833333333f);
            skittleDrawCoords[3] = new PhantomPoint(0.16875f, 0.2277777778f);
            skittleDrawCoords[4] = new PhantomPoint(0.16875f, 0.6208333333f);
            skittleDrawCoords[5] = new PhantomPoint(0.16875f, 0.3902777778f);
            skittleDrawCoords[6] = new PhantomPoint(0.16875f, 0.4597222222f);
            skittleDrawCoords[7] = new PhantomPoint(0.16875f, 0.3027777778f);
            skittleDrawCoords[8] = new PhantomPoint(0.16875f, 0.5458333333f);
        }

        public override void Start()
        {
            base.Start();
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
        }

        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();
            // The classic count-up loop the family and its games start with their bang-up sounds,
            // as the five reel family makes it.
            m_pSlotCounterLoop = new TORVOVANClassicSlotCounterLoop();
        }

        /// <summary>
        /// Appends this class's loader after whatever base.AddInitAssetBundlesMethods queued, so
        /// the base bundles are requested first.
        /// </summary>
        public override void AddInitAssetBundlesMethods()
        {
            base.AddInitAssetBundlesMethods();

            // Calling InitAssetBundles only creates the iterator. No loading happens until
            // InitCoroutineQueue steps it, and the coroutine must end with EndInitCoroutine for
            // the queue to move on.
            InitCoroutineQueue.Add(this.InitAssetBundles());
        }

    /**
     * Loads in necessary assets.
     */
        private System.Collections.IEnumerator InitAssetBundles()
        {
            // The bundle is created and initialised inside the coroutine, so bundle stays null
            // until the queue starts this step.
            bundle = new PhantomAssetBundle();
            bundle.Init("TORVOVANThreeReelSlotGame.unity3d", TORVOVANThreeReelMechanicalSlotGameBundleVersion, string.Empty);

            // Yields one frame at a time until the bundle reports it can load. No Load or
            // LoadSound call may run before this loop exits.
            while (!bundle.ReadyForLoad())
            {
                yield return null;
            }

            // Every sample object is created before any loading. Later code that plays them
            // therefore never meets a null field, even if a LoadSound finds nothing.
            m_pMenuButtonSound = new RENNOTIA.Foundation.PhantomSample();
            m_pMenuExitButtonSound = new RENNOTIA.Foundation.PhantomSample();
            m_pMenuNextButtonSound = new RENNOTIA.Foundation.PhantomSample();
            m_pMenuPreviousButtonSound = new RENNOTIA.Foundation.PhantomSample();
            m_pDenomSound = new RENNOTIA.Foundation.PhantomSample();
            jackpotIntroSound = new RENNOTIA.Foundation.PhantomSample();
            jackpotLoopSound = new RENNOTIA.Foundation.PhantomSample();

            // Array sizes: one trigger sound per reel (3), ten bet-per-line slots, one line-bet
            // sound per payline (9) and three spin tracks. The loops below fill only the first
            // nine bet-per-line slots, so slot 9 stays null.
            bonusTrigSounds = new RENNOTIA.Foundation.PhantomSample[m_iNumberOfReels];
            m_pBetPerLineSound = new RENNOTIA.Foundation.PhantomSample[10];
            m_pLineBetSound = new RENNOTIA.Foundation.PhantomSample[m_iNumberOfPaylines];
            spinMusic = new RENNOTIA.Foundation.PhantomSample[3];

            mouseOverSample = new RENNOTIA.Foundation.PhantomSample();
            mousePressSample = new RENNOTIA.Foundation.PhantomSample();
            mouseReleaseSample = new RENNOTIA.Foundation.PhantomSample();

            threeReelBangupSample = new RENNOTIA.Foundation.PhantomSample();
            SndEvtBangupFastLoop40Sample = new RENNOTIA.Foundation.PhantomSample();
            sample_reelStop = new RENNOTIA.Foundation.PhantomSample();

            pSample_RODTrigger1 = new RENNOTIA.Foundation.PhantomSample();
            pSample_RODTrigger2 = new RENNOTIA.Foundation.PhantomSample();
            pSample_RODTrigger3 = new RENNOTIA.Foundation.PhantomSample();

            // The case texture is loaded only when the case is configured to draw.
            // InitPhantomTextures and RenderReelPlateLayer check the same flag before touching it.
            if (SlotGame.CONFIG_drawCaseTexture)
            {
                slotCaseTexture = bundle.Load<Texture2D>("ThreeReelCase");
            }
            // A yield after each load spreads the bundle reads over frames, one asset per frame,
            // instead of stalling one frame with all of them.
            yield return null;

            torvovanAtlasTexture = bundle.Load<Texture2D>("New_ThreeReelBB_Atlas");
            yield return null;

            torvovanAtlasTexture2 = bundle.Load<Texture2D>("TORVOVANBaseAtlas");
            yield return null;

            paychartButtonPanelTexture = bundle.Load<Texture2D>("HelpInterface");
            yield return null;

            ThreeReelHelpAtlasTexture = bundle.Load<Texture2D>("ThreeReelHelpAtlas");
            yield return null;

            LED_REDTexture = bundle.Load<Texture2D>("LED_RED");
            yield return null;

            TopGlassTexture = bundle.Load<Texture2D>("TopGlassFrame");
            yield return null;

            TopGlassInsertTexture = bundle.Load<Texture2D>("TopGlassInsert");
            yield return null;

            paysAssetsTexture = bundle.Load<Texture2D>("DoubleWildAssets");
            yield return null;

            ThreeReelBB_AtlasTexture = bundle.Load<Texture2D>("New_ThreeReelBB_Atlas");
            yield return null;

            denomSelectTitleTexture = bundle.Load<Texture2D>("DoubleWildAssets");
            yield return null;

            m_pMenuButtonSound.LoadSound(bundle, "help");
            yield return null;

            m_pMenuExitButtonSound.LoadSound(bundle, "helpexit");
            yield return null;

            m_pMenuNextButtonSound.LoadSound(bundle, "helpforward");
            yield return null;

            m_pMenuPreviousButtonSound.LoadSound(bundle, "helpback");
            yield return null;

            m_pDenomSound.LoadSound(bundle, "denom");
            yield return null;

            jackpotIntroSound.LoadSound(bundle, "SIGSFX16");
            yield return null;

            jackpotLoopSound.LoadSound(bundle, "MoversJackpot");
            yield return null;

            mouseOverSample.LoadSound(bundle, "MouseOver");
            yield return null;

            mousePressSample.LoadSound(bundle, "MousePress");
            yield return null;

            mouseReleaseSample.LoadSound(bundle, "MouseRelease");
            yield return null;

            sample_reelStop.LoadSound(bundle, "REEL_STOP_01");
            yield return null;
            
            threeReelBangupSample.LoadSound(bundle, "3ReelerBangUp");
            yield return null;
            
            SndEvtBangupFastLoop40Sample.LoadSound(bundle, "SndEvtBangupFastLoop40");
            yield return null;

            // Uses the reel count for the spin music array, which has a fixed length of 3. With
            // m_iNumberOfReels at 3, this fills every entry.
            for ( int i = 0; i < m_iNumberOfReels; i++)
            {
                bonusTrigSounds[i] = new RENNOTIA.Foundation.PhantomSample();
                spinMusic[i] = new RENNOTIA.Foundation.PhantomSample();

                // The spin tracks are NorvaTix1 to NorvaTix3. The trigger sounds use odd numbers:
                // Trigger1, Trigger3 and Trigger5.
                spinMusic[i].LoadSound(bundle, "NorvaTix" + (i + 1));
                yield return null;

                bonusTrigSounds[i].LoadSound(bundle, "Trigger" + (i * 2 + 1));
                yield return null;
            }

            // Names are "line0" plus the line number, giving line01 to line09 for the nine
            // paylines. Index i matches lines bet minus one, which is how the bet handlers pick
            // the sound.
            for ( int i = 0; i < m_iNumberOfPaylines; i++)
            {
                m_pLineBetSound[i] = new RENNOTIA.Foundation.PhantomSample();
                m_pLineBetSound[i].LoadSound(bundle, "line0" + (i + 1));
                yield return null;
            }

            // Fills slots 0 to 8 with linemech1 to linemech9. GetBetPerLineSounds only ever picks
            // indexes 0 to 4 from these.
            for ( int i = 0; i < 9; i++)
            {
                m_pBetPerLineSound[i] = new RENNOTIA.Foundation.PhantomSample();
                m_pBetPerLineSound[i].LoadSound(bundle, "linemech" + (i + 1));
                yield return null;
            }

            pSample_RODTrigger1.LoadSound(bundle, "RODtrigger1");
            yield return null;

            pSample_RODTrigger2.LoadSound(bundle, "RODtrigger2");
            yield return null;

            pSample_RODTrigger3.LoadSound(bundle, "RODtrigger3");
            yield return null;

            // Unload runs only after every texture and sample above has been pulled from the
            // bundle. The bundle object itself is kept for FlushAllTextures.
            bundle.Unload();

            // Tells the init queue this coroutine is finished. Without it, the queued startup
            // would not advance past this loader.
            InitCoroutineQueue.EndInitCoroutine();
        }

        /// <summary>
        /// Builds drawable textures from the raw Texture2D assets loaded by InitAssetBundles, so it
        /// must run after that coroutine has finished. Sizes are pixel values divided by 1280 and
        /// 720 for screen size and by 1024 for atlas rectangles.
        /// </summary>
        public override void InitPhantomTextures()
        {
            base.InitPhantomTextures();

            if (SlotGame.CONFIG_drawCaseTexture)
            {
                slotCaseDrawable = new PhantomTexture(slotCaseTexture, 1.0f, 1.0f); // foundation's temp bg
            }
            torvovanAtlas = new PhantomTexture(torvovanAtlasTexture,1,1);

            // set up texture used to draw the meters
            linesMeterPhantomTexture = new PhantomTexture(ThreeReelBB_AtlasTexture, 79f / 1280f, 65f / 720f, PhantomUtil.CreateRectFromCenterCoord(40.5f / 1024f, 705f / 1024f, 79f / 1024f, 130f / 1024f));
            // The five meter backgrounds share a y of 705 on the atlas and differ only in x centre
            // and width. Lines and bet meters are narrower (79 and 123), and win and credits are
            // 199 wide.
            lineBetMeterPhantomTexture = new PhantomTexture(ThreeReelBB_AtlasTexture, 123f / 1280f, 65f / 720f, PhantomUtil.CreateRectFromCenterCoord(142.5f / 1024f, 705f / 1024f, 123f / 1024f, 130f / 1024f));
            totalBetMeterPhantomTexture = new PhantomTexture(ThreeReelBB_AtlasTexture, 123f / 1280f, 65f / 720f, PhantomUtil.CreateRectFromCenterCoord(266.5f / 1024f, 705f / 1024f, 123f / 1024f, 130f / 1024f));
            winMeterPhantomTexture = new PhantomTexture(ThreeReelBB_AtlasTexture, 199f / 1280f, 65f / 720f, PhantomUtil.CreateRectFromCenterCoord(428.5f / 1024f, 705f / 1024f, 199f / 1024f, 130f / 1024f));
            creditsMeterPhantomTexture = new PhantomTexture(ThreeReelBB_AtlasTexture, 199f / 1280f, 65f / 720f, PhantomUtil.CreateRectFromCenterCoord(628.5f / 1024f, 705f / 1024f, 199f / 1024f, 130f / 1024f));

            // The frame is drawn at its own size. The insert is scaled to 962 by 702 out of 1280
            // by 720 and goes inside the frame in RenderPaycharts.
            topglassFramePhantomTexture = new PhantomTexture(TopGlassTexture);
            topglassPhantomTexture = new PhantomTexture(TopGlassInsertTexture, 962.0f / 1280.0f, 702.0f / 720.0f);

            // The four pays-screen pieces come from one texture: two are drawn on pays page 0 and
            // two on page 1.
            winLinesTitlePhantomTexture = new PhantomTexture(paysAssetsTexture, 698f / 1280f, 122f / 720f, PhantomUtil.CreateRectFromCenterCoord(350f / 1024f, 640f / 1024f, 698f / 1024f, 244f / 1024f));
            winLinesDiagramPhantomTexture = new PhantomTexture(paysAssetsTexture, 332f / 1280f, 86f / 720f, PhantomUtil.CreateRectFromCenterCoord(167f / 1024f, 850f / 1024f, 332f / 1024f, 172f / 1024f));
            additionalInfoTitlePhantomTexture = new PhantomTexture(paysAssetsTexture, 422f / 1280f, 89f / 720f, PhantomUtil.CreateRectFromCenterCoord(545f / 1024f, 853f / 1024f, 422f / 1024f, 178f / 1024f));
            additionalInfoParagraphPhantomTexture = new PhantomTexture(paysAssetsTexture, 673f / 1280f, 40f / 720f, PhantomUtil.CreateRectFromCenterCoord(337.5f / 1024f, 984f / 1024f, 673f / 1024f, 80f / 1024f));

            // Denom Select Options
            this.selectedDenomPhantomTextures = new PhantomTexture[5];

            // Five highlight textures indexed by denomination: penny, nickel, dime, quarter and
            // dollar, in the order that Draw's switch uses.
            this.selectedDenomPhantomTextures[0] = new PhantomTexture(ThreeReelBB_AtlasTexture, 82.0f / 1280.0f, 79.0f / 720.0f, PhantomUtil.CreateRectFromCenterCoord(42.0f / 1024.0f, 851.0f / 1024.0f, 82.0f / 1024.0f, 158.0f / 1024.0f));

            this.selectedDenomPhantomTextures[1] = new PhantomTexture(ThreeReelBB_AtlasTexture, 82f / 1280f, 79f / 720f, PhantomUtil.CreateRectFromCenterCoord(125f / 1024f, 851f / 1024f, 82f / 1024f, 158f / 1024f));
            this.selectedDenomPhantomTextures[2] = new PhantomTexture(ThreeReelBB_AtlasTexture, 82f / 1280f, 79f / 720f, PhantomUtil.CreateRectFromCenterCoord(208f / 1024f, 851f / 1024f, 82f / 1024f, 158f / 1024f));
            this.selectedDenomPhantomTextures[3] = new PhantomTexture(ThreeReelBB_AtlasTexture, 82f / 1280f, 79f / 720f, PhantomUtil.CreateRectFromCenterCoord(291f / 1024f, 851f / 1024f, 82f / 1024f, 158f / 1024f));
            this.selectedDenomPhantomTextures[4] = new PhantomTexture(ThreeReelBB_AtlasTexture, 82f / 1280f, 79f / 720f, PhantomUtil.CreateRectFromCenterCoord(579f / 1024f, 851f / 1024f, 82f / 1024f, 158f / 1024f));

            // The title is drawn rotated by 90 degrees in RenderPaycharts, which is why its
            // on-screen size is narrow and tall here.
            this.denomSelectTitle = new PhantomTexture(this.denomSelectTitleTexture, 36f / 1280f, (450f / 720f), PhantomUtil.CreateRectFromCenterCoord(1005f / 1024f, 452f / 1024f, 36f / 1024f, 900f / 1024f));

            // Skittles
            this.skittlePhantomTextures = new PhantomTexture[9];
            // The skittles are a strip on the atlas with a 35 px step. Skittle i is centred at x =
            // 19 + 35 * i, so skittle 8 sits at 19 + 280 = 299 px.
            for (int i = 0; i < 9; i++)
            {
                this.skittlePhantomTextures[i] = new PhantomTexture(ThreeReelBB_AtlasTexture, (34f / 1280f), 24f / (720f) , PhantomUtil.CreateRectFromCenterCoord((19f + 35f * i) / (1024f), 958f / (1024f), 34f / 1024f, 48f / (1024f) ));
            }

            // Paylines
            paylineHighlightPhantomTexture = new PhantomTexture(ThreeReelBB_AtlasTexture, 203f / 1280f, 88f / (720f), PhantomUtil.CreateRectFromCenterCoord(972.5f / 1024f, 0.4140625f , 101f / 1024f, 88f / (1024f)));
            // Four button-state images for returnToGameButton. Entries 0 and 2 share one atlas
            // region, as do 1 and 3, with the first pair slightly smaller than the second.
            returnToGameButtonTextures[0] = new PhantomTexture(ThreeReelBB_AtlasTexture, 92f / 1280f, 59f / 720f, new PhantomRect(338f / 1024f, 906f / 1024f, 92f / 1024f, 118f / 1024f));
            returnToGameButtonTextures[1] = new PhantomTexture(ThreeReelBB_AtlasTexture, 98f / 1280f, 63f / 720f, new PhantomRect(704f / 1024f, 816f / 1024f, 98f / 1024f, 126f / 1024f));
            returnToGameButtonTextures[2] = new PhantomTexture(ThreeReelBB_AtlasTexture, 92f / 1280f, 59f / 720f, new PhantomRect(338f / 1024f, 906f / 1024f, 92f / 1024f, 118f / 1024f));
            returnToGameButtonTextures[3] = new PhantomTexture(ThreeReelBB_AtlasTexture, 98f / 1280f, 63f / 720f, new PhantomRect(704f / 1024f, 816f / 1024f, 98f / 1024f, 126f / 1024f));
        }

        public override void InitPhantomTileMaps()
        {
            base.InitPhantomTileMaps();
        }

        public override void InitAnimatingTileMaps()
        {
            base.InitAnimatingTileMaps();
        }

        /// <summary>
        /// Builds four bitmap fonts from atlas rectangles. Only characters added here can be drawn,
        /// so any text containing other characters relies on PhantomFont's handling of unknown
        /// glyphs.
        /// </summary>
        public override void InitPhantomFonts()
        {
            base.InitPhantomFonts();

            // Digit glyphs for the lines-played counter sit in one row with a step of about 0.0254
            // in u. Each glyph has its own width so that narrow digits like 1 do not leave gaps.
            torvovanLinesPlayedFont = new PhantomFont(torvovanAtlasTexture, 1024f, 512f);
            torvovanLinesPlayedFont.AddCharacter('0', new PhantomRect(0.719726562f, 0.16015625f, 24f / 1024f, 46f / 1024f));
            torvovanLinesPlayedFont.AddCharacter('1', new PhantomRect(0.745117187f, 0.16015625f, 16f / 1024f, 46f / 1024f));
            torvovanLinesPlayedFont.AddCharacter('2', new PhantomRect(0.770507812f, 0.16015625f, 25f / 1024f, 46f / 1024f));
            torvovanLinesPlayedFont.AddCharacter('3', new PhantomRect(0.795898437f, 0.16015625f, 23f / 1024f, 46f / 1024f));
            torvovanLinesPlayedFont.AddCharacter('4', new PhantomRect(0.821289062f, 0.16015625f, 24f / 1024f, 46f / 1024f));
            torvovanLinesPlayedFont.AddCharacter('5', new PhantomRect(0.846679687f, 0.16015625f, 24f / 1024f, 46f / 1024f));
            torvovanLinesPlayedFont.AddCharacter('6', new PhantomRect(0.872070312f, 0.16015625f, 24f / 1024f, 46f / 1024f));
            torvovanLinesPlayedFont.AddCharacter('7', new PhantomRect(0.897460937f, 0.16015625f, 23f / 1024f, 46f / 1024f));
            torvovanLinesPlayedFont.AddCharacter('8', new PhantomRect(0.922851562f, 0.16015625f, 23f / 1024f, 46f / 1024f));
            torvovanLinesPlayedFont.AddCharacter('9', new PhantomRect(0.948242187f, 0.16015625f, 24f / 1024f, 46f / 1024f));

            torvovanLinesPlayedText = new PhantomText(torvovanLinesPlayedFont);
            torvovanLinesPlayedText.SetAnchorPosition(0.3984375f, 0.9354166667f);

            torvovanCreditsPerLineFont = new PhantomFont(torvovanAtlasTexture, 1024f, 512f);
            torvovanCreditsPerLineFont.AddCharacter('0', new PhantomRect(0.719726562f, 0.212890625f, 23f / 1024f, 40f / 1024f));
            torvovanCreditsPerLineFont.AddCharacter('1', new PhantomRect(0.744140625f, 0.212890625f, 15f / 1024f, 40f / 1024f));
            torvovanCreditsPerLineFont.AddCharacter('2', new PhantomRect(0.768554687f, 0.212890625f, 23f / 1024f, 40f / 1024f));
            torvovanCreditsPerLineFont.AddCharacter('3', new PhantomRect(0.792968750f, 0.212890625f, 22f / 1024f, 40f / 1024f));
            torvovanCreditsPerLineFont.AddCharacter('4', new PhantomRect(0.817382812f, 0.212890625f, 23f / 1024f, 40f / 1024f));
            torvovanCreditsPerLineFont.AddCharacter('5', new PhantomRect(0.841796875f, 0.212890625f, 22f / 1024f, 40f / 1024f));
            torvovanCreditsPerLineFont.AddCharacter('6', new PhantomRect(0.866210937f, 0.212890625f, 24f / 1024f, 40f / 1024f));
            torvovanCreditsPerLineFont.AddCharacter('7', new PhantomRect(0.890625f, 0.212890625f, 21f / 1024f, 40f / 1024f));
            torvovanCreditsPerLineFont.AddCharacter('8', new PhantomRect(0.915039062f, 0.212890625f, 23f / 1024f, 40f / 1024f));
            torvovanCreditsPerLineFont.AddCharacter('9', new PhantomRect(0.939453125f, 0.212890625f, 23f / 1024f, 40f / 1024f));

            torvovanCreditsPerLineText = new PhantomText(torvovanCreditsPerLineFont);
            torvovanCreditsPerLineText.SetAnchorPosition(0.5925781f, 0.9291666667f);

            // LED font for the five meters. It has ten digits plus $, '.' and ',', the characters
            // GetCreditsString can produce for credits or currency. The punctuation glyphs are
            // narrower than the 0.0742 digit cells.
            ledFont = new PhantomFont(LED_REDTexture, 256.0f, 64.0f);
            ledFont.AddCharacter('0', new PhantomRect(0, 0, 0.0742f, 0.625f));
            ledFont.AddCharacter('1', new PhantomRect(0.0742f, 0, 0.0742f, 0.625f));
            ledFont.AddCharacter('2', new PhantomRect(0.1484f, 0, 0.0742f, 0.625f));
            ledFont.AddCharacter('3', new PhantomRect(0.2227f, 0, 0.0742f, 0.625f));
            ledFont.AddCharacter('4', new PhantomRect(0.2969f, 0, 0.0742f, 0.625f));
            ledFont.AddCharacter('5', new PhantomRect(0.3711f, 0, 0.0742f, 0.625f));
            ledFont.AddCharacter('6', new PhantomRect(0.4453f, 0, 0.0742f, 0.625f));
            ledFont.AddCharacter('7', new PhantomRect(0.5195f, 0, 0.0742f, 0.625f));
            ledFont.AddCharacter('8', new PhantomRect(0.5938f, 0, 0.0742f, 0.625f));
            ledFont.AddCharacter('9', new PhantomRect(0.668f, 0, 0.0742f, 0.625f));
            ledFont.AddCharacter('$', new PhantomRect(0.7422f, 0, 0.0742f, 0.625f));
            ledFont.AddCharacter('.', new PhantomRect(0.8164f, 0, 0.0195f, 0.625f));
            ledFont.AddCharacter(',', new PhantomRect(0.8359f, 0, 0.0234f, 0.625f));

            // Fixed 16 by 25 px cells with a 17 px step (0.0166 in u) for the dashboard credits
            // digits and comma.
            torvovanDashboardCreditsFont = new PhantomFont(torvovanAtlasTexture2, 1024f, 1024f);
            torvovanDashboardCreditsFont.AddCharacter('0', new PhantomRect(0.3154296875f, 0.349609375f, 16f / 1024f, 25f / 1024f));
            torvovanDashboardCreditsFont.AddCharacter('1', new PhantomRect(0.3320312500f, 0.349609375f, 16f / 1024f, 25f / 1024f));
            torvovanDashboardCreditsFont.AddCharacter('2', new PhantomRect(0.3486328125f, 0.349609375f, 16f / 1024f, 25f / 1024f));
            torvovanDashboardCreditsFont.AddCharacter('3', new PhantomRect(0.3652343750f, 0.349609375f, 16f / 1024f, 25f / 1024f)); // 0.365234375
            torvovanDashboardCreditsFont.AddCharacter('4', new PhantomRect(0.3818359375f, 0.349609375f, 16f / 1024f, 25f / 1024f));
            torvovanDashboardCreditsFont.AddCharacter('5', new PhantomRect(0.3984375000f, 0.349609375f, 16f / 1024f, 25f / 1024f));
            torvovanDashboardCreditsFont.AddCharacter('6', new PhantomRect(0.4150390625f, 0.349609375f, 16f / 1024f, 25f / 1024f));
            torvovanDashboardCreditsFont.AddCharacter('7', new PhantomRect(0.4316406250f, 0.349609375f, 16f / 1024f, 25f / 1024f));
            torvovanDashboardCreditsFont.AddCharacter('8', new PhantomRect(0.4482421875f, 0.349609375f, 16f / 1024f, 25f / 1024f));
            torvovanDashboardCreditsFont.AddCharacter('9', new PhantomRect(0.4648437500f, 0.349609375f, 16f / 1024f, 25f / 1024f));
            torvovanDashboardCreditsFont.AddCharacter(',', new PhantomRect(0.4814453125f, 0.349609375f, 16f / 1024f, 25f / 1024f)); // 0.481445313
        }

        /// <summary>
        /// The five meter texts all use the LED font. Right and middle alignment make the anchor
        /// the right edge at the vertical centre, so numbers grow leftward inside their meter.
        /// </summary>
        public override void InitPhantomTexts()
        {
            base.InitPhantomTexts();

            linesMeterText = new PhantomText(ledFont);
            linesMeterText.SetRightAligned();
            linesMeterText.SetMiddleAligned();

            linesBetMeterText = new PhantomText(ledFont);
            linesBetMeterText.SetRightAligned();
            linesBetMeterText.SetMiddleAligned();

            totalBetMeterText = new PhantomText(ledFont);
            totalBetMeterText.SetRightAligned();
            totalBetMeterText.SetMiddleAligned();

            winMeterText = new PhantomText(ledFont);
            winMeterText.SetRightAligned();
            winMeterText.SetMiddleAligned();

            creditsMeterText = new PhantomText(ledFont);
            creditsMeterText.SetRightAligned();
            creditsMeterText.SetMiddleAligned();

            // The mobile layout moves the meters and swaps the credits and win positions relative
            // to desktop. RenderReelPlateLayer mirrors this split when drawing the meter
            // backgrounds.
            if( bUsingMobileUILayout )
            {
                linesMeterText.SetAnchorPosition(370f / 1280f, 566.5f / 720f);
                linesBetMeterText.SetAnchorPosition(0.386718739f, 566.5f / 720f);
                totalBetMeterText.SetAnchorPosition(0.484375f, 566.5f / 720f);
                winMeterText.SetAnchorPosition(0.80703125f, 566.5f / 720f);
                creditsMeterText.SetAnchorPosition(829f / 1280f, 566.5f / 720f);
            }
            else
            {
                linesMeterText.SetAnchorPosition(0.24453124f /*313f / 1280f*/, 566.5f / 720f);
                linesBetMeterText.SetAnchorPosition(0.342187494f /*438f / 1280f*/, 566.5f / 720f);
                totalBetMeterText.SetAnchorPosition(0.43984374f /*563f / 1280f*/, 566.5f / 720f);
                winMeterText.SetAnchorPosition(0.8515625f /*1090f / 1280f*/, 566.5f / 720f);
                creditsMeterText.SetAnchorPosition(0.68906248f /*882f / 1280f*/, 566.5f / 720f);
            }
        }

        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();
        }

        /// <summary>
        /// Creates every button and assigns its handler, sounds and keys. It relies on
        /// torvovanAtlas, the help and BB atlas textures and the mouse samples already existing.
        /// Button fields stay null until this runs, and Draw and HandleInput assume they are set.
        /// </summary>
        public override void InitButtons()
        {
            base.InitButtons();

            PhantomRect up;
            PhantomRect release;
            PhantomRect pressed;
            PhantomRect MO;
            PhantomRect disabled;

            // Each SlotUtilityFunctions call fills the shared out rectangles for the current slot
            // type. Each button is built before the next call overwrites those locals.
            SlotUtilityFunctions.GetTORVOVANCollectButtonRects(out up, out release, out MO, out disabled, m_eSlotType);
            collectButton = new PhantomButton(up, release, torvovanAtlas, MO, disabled);
            collectButton.buttonEventHandler = this.HandleCashOutButtonEvent;
            collectButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
            collectButton.SetKeybind(KeyCode.C);

            SlotUtilityFunctions.GetTORVOVANLinesPlayedMinusButtonRects(out up, out release, out MO, out disabled, m_eSlotType);
            linesPlayedMinusButton = new PhantomButton(up, release, torvovanAtlas, MO, disabled);
            linesPlayedMinusButton.buttonEventHandler = this.HandleSelectLinesMinusButtonEvent;
            linesPlayedMinusButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);

            SlotUtilityFunctions.GetTORVOVANLinesPlayedPlusButtonRects(out up, out release, out MO, out disabled, m_eSlotType);
            linesPlayedPlusButton = new PhantomButton(up, release, torvovanAtlas, MO, disabled);
            linesPlayedPlusButton.buttonEventHandler = this.HandleSelectLinesButtonEvent;
            linesPlayedPlusButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
            linesPlayedPlusButton.SetKeybind(KeyCode.L);

            SlotUtilityFunctions.GetTORVOVANCreditsPerLineMinusButtonRects(out up, out release, out MO, out disabled, m_eSlotType);
            creditsPerLineMinusButton = new PhantomButton(up, release, torvovanAtlas, MO, disabled);
            creditsPerLineMinusButton.buttonEventHandler = this.HandleBetPerLineMinusButtonEvent;
            creditsPerLineMinusButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
            SlotUtilityFunctions.GetTORVOVANCreditsPerLinePlusButtonRects(out up, out release, out MO, out disabled, m_eSlotType);
            creditsPerLinePlusButton = new PhantomButton(up, release, torvovanAtlas, MO, disabled);
            creditsPerLinePlusButton.buttonEventHandler = this.HandleBetPerLineButtonEvent;
            creditsPerLinePlusButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
            creditsPerLinePlusButton.SetKeybind(KeyCode.N);

            // Max Bet, Repeat Bet and Play all run HandlePlayRepeatBetButtonEvent and all bind
            // Space. SetCaseButtonsEnabled enables and shows only one of them for states 0, 1 and
            // 2.
            SlotUtilityFunctions.GetTORVOVANMaxBetButtonRects(out up, out release, out pressed, out MO, out disabled, m_eSlotType);
            torvovanMaxBetButton = new PhantomButton(up, release, torvovanAtlas, pressed, MO, disabled);
            torvovanMaxBetButton.buttonEventHandler = this.HandlePlayRepeatBetButtonEvent;
            torvovanMaxBetButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
            torvovanMaxBetButton.SetKeybind(KeyCode.Space);
            SlotUtilityFunctions.GetTORVOVANRepeatBetButtonRects(out up, out release, out pressed, out MO, out disabled, m_eSlotType);
            torvovanRepeatBetButton = new PhantomButton(up, release, torvovanAtlas, pressed, MO, disabled);
            torvovanRepeatBetButton.buttonEventHandler = this.HandlePlayRepeatBetButtonEvent;
            torvovanRepeatBetButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
            torvovanRepeatBetButton.SetKeybind(KeyCode.Space);
            SlotUtilityFunctions.GetTORVOVANPlayButtonRects(out up, out release, out pressed, out MO, out disabled, m_eSlotType);
            torvovanPlayButton = new PhantomButton(up, release, torvovanAtlas, pressed, MO, disabled);
            torvovanPlayButton.buttonEventHandler = this.HandlePlayRepeatBetButtonEvent;
            torvovanPlayButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
            torvovanPlayButton.SetKeybind(KeyCode.Space);

            // These textures are created here rather than in InitPhantomTextures because the
            // buttons below draw from atlasTexture.
            paychartButtonPanelDrawable = new PhantomTexture(paychartButtonPanelTexture);
            PhantomRect reelOverlayRect = new PhantomRect(817.0f / 1024.0f, 472.0f / 1024.0f, 205f / 1024f, 528f / 1024f);
            reelOverlay = new PhantomTexture(ThreeReelBB_AtlasTexture, 205f / 1280f, 264f / 720f, reelOverlayRect);
            atlasTexture = new PhantomTexture(ThreeReelBB_AtlasTexture);
            // The two layouts differ only in the pays button's x centre. Its four atlas regions
            // are the same in both, and a disabled region is added afterwards.
            if ( bUsingMobileUILayout )
            {
                paysButton = new PhantomButton(PhantomUtil.CreateRectFromCenterCoord(0.20664063f, 568.5f / 720f, 77f / 1280, 57f / 720), PhantomUtil.CreateRectFromCenterCoord(0.20664063f, 568.5f / 720f, 77f / 1280, 57f / 720), atlasTexture, PhantomUtil.CreateRectFromCenterCoord(591.5f / 1024, 527f / 1024, 77f / 1024, 114f / 1024), PhantomUtil.CreateRectFromCenterCoord(669.5f / 1024, 527f / 1024, 77f / 1024, 114f / 1024), PhantomUtil.CreateRectFromCenterCoord(669.5f / 1024, 527f / 1024, 77f / 1024, 114f / 1024));
            }
            else
            {
                paysButton = new PhantomButton(PhantomUtil.CreateRectFromCenterCoord(0.16210938f, 568.5f / 720f, 77f / 1280, 57f / 720), PhantomUtil.CreateRectFromCenterCoord(0.16210938f, 568.5f / 720f, 77f / 1280, 57f / 720), atlasTexture, PhantomUtil.CreateRectFromCenterCoord(591.5f / 1024, 527f / 1024, 77f / 1024, 114f / 1024), PhantomUtil.CreateRectFromCenterCoord(669.5f / 1024, 527f / 1024, 77f / 1024, 114f / 1024), PhantomUtil.CreateRectFromCenterCoord(669.5f / 1024, 527f / 1024, 77f / 1024, 114f / 1024));
            }

            paysButton.buttonEventHandler = this.HandlePaysButton;
            paysButton.AddDisabledUVRect(PhantomUtil.CreateRectFromCenterCoord(747.5f / 1024, 527f / 1024, 77f / 1024, 114f / 1024));
            paysButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
            paysButton.SetKeybind(KeyCode.Comma);
            PhantomRect topGlassButtonRect = PhantomUtil.CreateRectFromCenterCoord(1084f / 1280f, 514f / 720f, 102f / 1280f, 68f / 720f);

            PhantomRect topGlassButtonUp = PhantomUtil.CreateRectFromCenterCoord(383f / 1024f, 840f / 1024f, 102f / 1024f, 136f / 1024f);
            PhantomRect topGlassButtonRelease = PhantomUtil.CreateRectFromCenterCoord(486f / 1024f, 840f / 1024f, 102f / 1024f, 136f / 1024f);
            PhantomRect topGlassButtonMo = PhantomUtil.CreateRectFromCenterCoord(486f / 1024f, 840f / 1024f, 102f / 1024f, 136f / 1024f);

            PhantomRect returnToGameButtonRect = PhantomUtil.CreateRectFromCenterCoord(1070f / 1280f, 455f / 720f, 102f / 1280f, 68f / 720f);

            // The top-glass button opens the top-glass screen. Its up image comes from one region,
            // and its release and mouse-over images share another.
            topglassButton = new PhantomButton(topGlassButtonRect, topGlassButtonRect, atlasTexture, topGlassButtonUp, topGlassButtonRelease, topGlassButtonMo);
            topglassButton.buttonEventHandler = this.HandleTopglassButton;
            
            returnToGameButton = new PhantomButton(returnToGameButtonRect, returnToGameButtonRect  , returnToGameButtonTextures[0], returnToGameButtonTextures[1], returnToGameButtonTextures[2], returnToGameButtonTextures[3]);
            returnToGameButton.buttonEventHandler = this.HandleReturnFromTopglassButton;
            
            helpAtlasTexture = new PhantomTexture(ThreeReelHelpAtlasTexture);
            
            PhantomRect paysPageLeftButtonRect = PhantomUtil.CreateRectFromCenterCoord(224f / 1280f, 580.5f / 720.0f, 92f / 1280f, 65f / 720f);
            PhantomRect paysPageLeftUp = PhantomUtil.CreateRectFromCenterCoord(94f / 1024f, 134.0f / 1024.0f, 184.0f / 1024.0f, 260.0f / 1024.0f);
            PhantomRect paysPageLeftRelease = PhantomUtil.CreateRectFromCenterCoord(94f / 1024f, 134.0f / 1024.0f, 184.0f / 1024.0f, 260.0f / 1024.0f);
            PhantomRect paysPageLeftMo = PhantomUtil.CreateRectFromCenterCoord(94f / 1024f, 398.0f / 1024.0f, 184.0f / 1024.0f, 260.0f / 1024.0f);
            PhantomRect paysPageLeftDisabled = PhantomUtil.CreateRectFromCenterCoord(94f / 1024f, 660f / 1024f, 184f / 1024f, 260f / 1024f);
            
            PhantomRect paysPageRightButtonRect = PhantomUtil.CreateRectFromCenterCoord(1060.0f / 1280.0f, 580.5f / 720.0f, 92.0f / 1280.0f, 65.0f / 720.0f);
            PhantomRect paysPageRightUp = PhantomUtil.CreateRectFromCenterCoord(280.0f / 1024.0f, 134.0f / 1024.0f, 184.0f / 1024.0f, 260.0f / 1024.0f);
            PhantomRect paysPageRightRelease = PhantomUtil.CreateRectFromCenterCoord(280.0f / 1024.0f, 134.0f / 1024.0f, 184.0f / 1024.0f, 260.0f / 1024.0f);
            PhantomRect paysPageRightMo = PhantomUtil.CreateRectFromCenterCoord(280.0f / 1024.0f, 398.0f / 1024.0f, 184.0f / 1024.0f, 260.0f / 1024.0f);
            PhantomRect paysPageRightDisabled = PhantomUtil.CreateRectFromCenterCoord(280.0f / 1024.0f, 660f / 1024f, 184f / 1024f, 260f / 1024f);
            
            PhantomRect paysReturnButtonRect = PhantomUtil.CreateRectFromCenterCoord(639.5f / 1280f, 579.5f / 720f, 95f / 1280f, 67f / 720f);
            PhantomRect paysReturnUp = PhantomUtil.CreateRectFromCenterCoord(469f / 1024f, 658f / 1024f, 190f / 1024f, 268f / 1024f);
            PhantomRect paysReturnRelease = PhantomUtil.CreateRectFromCenterCoord(469f / 1024f, 658f / 1024f, 190f / 1024f, 268f / 1024f);
            PhantomRect paysReturnMo = PhantomUtil.CreateRectFromCenterCoord(469f / 1024f, 658f / 1024f, 190f / 1024f, 268f / 1024f);
            
            // The pays page buttons bind Comma and Period. Comma is also the pays button's key,
            // but HandleInput updates the pays button only outside the paychart state and these
            // only inside it.
            paysPageLeftButton = new PhantomButton(paysPageLeftButtonRect, paysPageLeftButtonRect, helpAtlasTexture, paysPageLeftUp, paysPageLeftRelease, paysPageLeftMo);
            paysPageLeftButton.buttonEventHandler = this.HandlePaysPageLeftButton;
            paysPageLeftButton.AddDisabledUVRect(paysPageLeftDisabled);
            paysPageLeftButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
            paysPageLeftButton.SetKeybind(KeyCode.Comma);
            
            paysPageRightButton = new PhantomButton(paysPageRightButtonRect, paysPageRightButtonRect, helpAtlasTexture, paysPageRightUp, paysPageRightRelease, paysPageRightMo);
            paysPageRightButton.buttonEventHandler = this.HandlePaysPageRightButton;
            paysPageRightButton.AddDisabledUVRect(paysPageRightDisabled);
            paysPageRightButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
            paysPageRightButton.SetKeybind(KeyCode.Period);
            
            paysReturnButton = new PhantomButton(paysReturnButtonRect, paysReturnButtonRect, helpAtlasTexture, paysReturnUp, paysReturnRelease, paysReturnMo);
            paysReturnButton.buttonEventHandler = this.HandlePaysReturnButton;
            paysReturnButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);

            PhantomRect selectDenomReturnButtonRect = PhantomUtil.CreateRectFromCenterCoord(639.5f / 1280.0f, 579.5f / 720f, 95 / 1280.0f, 67 / 720.0f);
            PhantomRect selectDenomReturnUp = PhantomUtil.CreateRectFromCenterCoord(469.0f / 1024.0f, 658.0f / 1024.0f, 190.0f / 1024.0f, 268.0f / 1024.0f);
            PhantomRect selectDenomReturnRelease = PhantomUtil.CreateRectFromCenterCoord(469.0f / 1024.0f, 658.0f / 1024.0f, 190.0f / 1024.0f, 268.0f / 1024.0f);
            PhantomRect selectDenomReturnMo = PhantomUtil.CreateRectFromCenterCoord(469.0f / 1024.0f, 658.0f / 1024.0f, 190.0f / 1024.0f, 268.0f / 1024.0f);

            selectDenomReturnButton = new PhantomButton(selectDenomReturnButtonRect, selectDenomReturnButtonRect, helpAtlasTexture, selectDenomReturnUp, selectDenomReturnRelease, selectDenomReturnMo);
            selectDenomReturnButton.buttonEventHandler = this.HandleSelectDenomReturnButton;

            // Four denomination buttons, for penny, nickel, dime and quarter, placed 110 px apart
            // at x = 477, 587, 697 and 807. Draw puts the current-denomination highlight at the
            // same points.
            this.denomSelectButtons = new PhantomButton[4];

            this.denomSelectButtons[0] = new PhantomButton(PhantomUtil.CreateRectFromCenterCoord(477f / 1280f, 122f / 720f, 82f / 1280f, 78f / 720f), PhantomUtil.CreateRectFromCenterCoord(477f / 1280f, 122f / 720f, 82f / 1280f, 78f / 720f), helpAtlasTexture, PhantomUtil.CreateRectFromCenterCoord(456f / 1024f, 160f / 1024f, 164f / 1024f, 312f / 1024f), PhantomUtil.CreateRectFromCenterCoord(456f / 1024f, 160f / 1024f, 164f / 1024f, 312f / 1024f), PhantomUtil.CreateRectFromCenterCoord(456f / 1024f, 160f / 1024f, 164f / 1024f, 312f / 1024f));
            this.denomSelectButtons[0].buttonEventHandler = this.HandleDenomSelectButton1;
            this.denomSelectButtons[1] = new PhantomButton(PhantomUtil.CreateRectFromCenterCoord(587 / 1280f, 122 / 720f, 82f / 1280f, 78f / 720f), PhantomUtil.CreateRectFromCenterCoord(587 / 1280f, 122 / 720f, 82f / 1280f, 78f / 720f), helpAtlasTexture, PhantomUtil.CreateRectFromCenterCoord(622 / 1024f, 160 / 1024f, 164 / 1024f, 312 / 1024f), PhantomUtil.CreateRectFromCenterCoord(622 / 1024f, 160 / 1024f, 164 / 1024f, 312 / 1024f), PhantomUtil.CreateRectFromCenterCoord(622 / 1024f, 160 / 1024f, 164 / 1024f, 312 / 1024f));
            this.denomSelectButtons[1].buttonEventHandler = this.HandleDenomSelectButton2;
            this.denomSelectButtons[2] = new PhantomButton(PhantomUtil.CreateRectFromCenterCoord(697 / 1280f, 122 / 720f, 82f / 1280f, 78f / 720f), PhantomUtil.CreateRectFromCenterCoord(697 / 1280f, 122 / 720f, 82f / 1280f, 78f / 720f), helpAtlasTexture, PhantomUtil.CreateRectFromCenterCoord(788 / 1024f, 160 / 1024f, 164 / 1024f, 312 / 1024f), PhantomUtil.CreateRectFromCenterCoord(788 / 1024f, 160 / 1024f, 164 / 1024f, 312 / 1024f), PhantomUtil.CreateRectFromCenterCoord(788 / 1024f, 160 / 1024f, 164 / 1024f, 312 / 1024f));
            this.denomSelectButtons[2].buttonEventHandler = this.HandleDenomSelectButton3;
            this.denomSelectButtons[3] = new PhantomButton(PhantomUtil.CreateRectFromCenterCoord(807 / 1280f, 122 / 720f, 82f / 1280f, 78f / 720f), PhantomUtil.CreateRectFromCenterCoord(807 / 1280f, 122 / 720f, 82f / 1280f, 78f / 720f), helpAtlasTexture, PhantomUtil.CreateRectFromCenterCoord(648 / 1024f, 476 / 1024f, 164 / 1024f, 312 / 1024f), PhantomUtil.CreateRectFromCenterCoord(648 / 1024f, 476 / 1024f, 164 / 1024f, 312 / 1024f), PhantomUtil.CreateRectFromCenterCoord(648 / 1024f, 476 / 1024f, 164 / 1024f, 312 / 1024f));
            this.denomSelectButtons[3].buttonEventHandler = this.HandleDenomSelectButton4;

            // Select Denom moved to Bottom
            this.selectDenomButton = new PhantomButton(PhantomUtil.CreateRectFromCenterCoord(641.0f / 1280f, 568f / 720.0f, 104f / 1280f, (77) / 720.0f), PhantomUtil.CreateRectFromCenterCoord(641.0f / 1280f, 596.5f / 720.0f, 104f / 1280f, 17 / 720.0f), atlasTexture, PhantomUtil.CreateRectFromCenterCoord(53f / 1024f, 1003f / 1024f, 104f / 1024f, 34f / 1024f), PhantomUtil.CreateRectFromCenterCoord(158f / 1024f, 1003f / 1024f, 104f / 1024f, 34f / 1024f), PhantomUtil.CreateRectFromCenterCoord(263f / 1024f, 1003f / 1024f, 104f / 1024f, 34f / 1024f));
            // Its enabled and visible state is then driven by HandleChangeDenomButtonState events
            // and by Draw or HandleInput each frame.
            this.selectDenomButton.buttonEventHandler = this.HandleSelectDenomButton;
            this.selectDenomButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
        }

        public override void InitAllOtherAssets()
        {
            base.InitAllOtherAssets();
        }

        /// <summary>
        /// Draws the optional case, the base reel plate and then, only on the reel screen, the five
        /// meter backgrounds and LED meter texts. The text strings are rebuilt every frame from the
        /// current bet and credit values.
        /// </summary>
        public override void RenderReelPlateLayer()
        {
            // Must be drawn before base.RenderReelPlateLayer so the case sits underneath the reel
            // plate.
            if (SlotGame.CONFIG_drawCaseTexture)
            {
                slotCaseDrawable.DrawMid(0.5f, 0.5f);
            }

            base.RenderReelPlateLayer();
            
            // Meters are skipped while the paychart or bonus screens are up. With the mobile
            // layout, the credits meter sits left of the win meter, and with the desktop layout it
            // sits right of it.
            if (m_eRenderState == RenderStates.SHOWING_REELS)
            {
                if( bUsingMobileUILayout )
                {
                    //*M// positional placement values for UI
                    linesMeterPhantomTexture.DrawMid(350.5f / 1280f, 571.5f / 720f);
                    lineBetMeterPhantomTexture.DrawMid(453.5f / 1280f, 571.5f / 720f);
                    totalBetMeterPhantomTexture.DrawMid(578.5f / 1280f, 571.5f / 720f);
                    creditsMeterPhantomTexture.DrawMid(745.5f / 1280f, 571.5f / 720f);
                    winMeterPhantomTexture.DrawMid(953.5f / 1280f, 571.5f / 720f);
                }
                else
                {
                    //*M// positional placement values for UI
                    linesMeterPhantomTexture.DrawMid(293.5f / 1280f, 571.5f / 720f);
                    lineBetMeterPhantomTexture.DrawMid(396.5f / 1280f, 571.5f / 720f);
                    totalBetMeterPhantomTexture.DrawMid(521.5f / 1280f, 571.5f / 720f);
                    creditsMeterPhantomTexture.DrawMid(802.5f / 1280f, 571.5f / 720f);
                    winMeterPhantomTexture.DrawMid(1010.5f / 1280f, 571.5f / 720f);
                }
                // Worked example: 9 lines at 10 per line shows 9 on the lines meter and 90 on the
                // total bet meter. The total is passed through GetCreditsString, formatted
                // according to CONFIG_usingCredits.
                linesMeterText.SetText(m_iPaylinesBetCount.ToString());
                linesBetMeterText.SetText(PhantomSlotUtil.GetCreditsString(m_iBetPerLine, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));
                totalBetMeterText.SetText(PhantomSlotUtil.GetCreditsString(m_iBetPerLine * m_iPaylinesBetCount, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));

                // During free spins, the win meter shows the accumulated free-spin total instead
                // of the current spin's win.
                if (!this.m_bDoingFreeSpins)
                {
                    winMeterText.SetText(PhantomSlotUtil.GetCreditsString(m_iWinAmount, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));
                }
                else
                {
                    winMeterText.SetText(PhantomSlotUtil.GetCreditsString(m_i64FreeSpinWinAmount, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));
                }

                creditsMeterText.SetText(PhantomSlotUtil.GetCreditsString(m_iCredits, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));

                // On mobile each text is drawn within a fixed width. Lines gets 20 px, the bet
                // meters 80 and win and credits 150, so long values fit their meters. Desktop
                // draws them at their natural size.
                if( bUsingMobileUILayout )
                {
                    linesMeterText.DrawWithinWidth(20f / 1280f);
                    linesBetMeterText.DrawWithinWidth(80f / 1280f);
                    totalBetMeterText.DrawWithinWidth(80f / 1280f);
                    winMeterText.DrawWithinWidth(150f / 1280f);
                    creditsMeterText.DrawWithinWidth(150f / 1280f);
                }
                else
                {
                    linesMeterText.Draw(null);
                    linesBetMeterText.Draw(null);
                    totalBetMeterText.Draw(null);
                    winMeterText.Draw(null);
                    creditsMeterText.Draw(null);
                }
            }
        }

        /// <summary>
        /// Starts the jackpot loop once the intro has had time to play. jackpotSoundPlaying is
        /// cleared at the same moment, so the fade-in is requested only once per jackpot.
        /// </summary>
        public override void UpdateSlot()
        {
            base.UpdateSlot();

            // Threshold is 5500 + 350 = 5850 ms after PlayPayingOutSound started the jackpot
            // intro.
            if( jackpotSoundPlaying && PhantomUtil.PhantomGetTimeMS() - jackpountSoundTimer >= 5500f + 350f )
            {
                jackpotSoundPlaying = false;
                jackpotLoopSound.SetFadeIn(100f, 100, 2);
            }
        }

        /// <summary>
        /// Maps an abstract slot action to the matching Do* call when its OkTo* check passes. When
        /// a payout is still counting, most actions instead finish it at once with
        /// AwardRemainingCredits, and bet actions may also broadcast an insufficient-funds event.
        /// </summary>
        public override void FireAction(SlotActions action)
        {

            switch (action)
            {
                case SlotActions.MAX_BET:
                    // The credits needed for a max bet. Example with m_iFeatureBet 0 and
                    // m_iLinesPerBet 1: 0 * 10 + 9 * 10 / 1 = 90. The division applies only to the
                    // paylines term.
                    long totalRawPNB = m_iFeatureBet * GetMaxBetPerLine() + m_iNumberOfPaylines * GetMaxBetPerLine() / m_iLinesPerBet;

                    // In free spins, the max-bet key acts as repeat bet, then skill stop, then
                    // finish payout, in that priority. No funds check is made because free spins
                    // are not paid from credits here.
                    if (m_bDoingFreeSpins)
                    {
                        if (OkToFireRepeatBet())
                        {
                            DoPlayRepeatBet();
                        }
                        else if (OkayToDoSkillStop())
                        {
                            DoSkillStop();
                        }
                        else if (m_eGameState == GameStates.SHOWING_PAYOUTS)
                        {
                            AwardRemainingCredits();
                        }
                    }
                    else
                    {
                        // The first passing branch wins. The insufficient-funds event is sent only
                        // after a payout is finished with too few credits, or while placing bets
                        // with too few credits.
                        if (OkToFireMaxBet())
                        {
                            DoMaxBet();
                        }
                        else if (OkayToDoSkillStop())
                        {
                            DoSkillStop();
                        }
                        else if (m_eGameState == GameStates.SHOWING_PAYOUTS)
                        {
                            AwardRemainingCredits();

                            // The check comes after AwardRemainingCredits, so the just-won credits
                            // count towards the max bet.
                            if (m_iCredits < totalRawPNB)
                            {
                                SlotEventDispatcher.Broadcast(new SlotEventInsufficientFundsBet());
                            }
                        }
                        else if (m_iCredits < totalRawPNB && m_eGameState == GameStates.PLACING_BETS)
                        {
                            SlotEventDispatcher.Broadcast(new SlotEventInsufficientFundsBet());
                        }
                    }
                    break;

                // Same pattern as MAX_BET but checked against GetTotalBetAmount, the current bet
                // rather than the maximum.
                case SlotActions.PLAY_REPEAT_BET:
                    if (OkToFireRepeatBet())
                    {
                        DoPlayRepeatBet();
                    }
                    else if (m_eGameState == GameStates.SHOWING_PAYOUTS)
                    {
                        AwardRemainingCredits();

                        // Free spins never trigger the insufficient-funds event after a payout.
                        if (m_iCredits < GetTotalBetAmount() && !m_bDoingFreeSpins)
                        {
                            SlotEventDispatcher.Broadcast(new SlotEventInsufficientFundsBet());
                        }
                    }
                    else if (m_iCredits < GetTotalBetAmount())
                    {
                        if (m_eGameState == GameStates.PLACING_BETS || m_eGameState == GameStates.SHOWING_PAYOUTS)
                        {
                            SlotEventDispatcher.Broadcast(new SlotEventInsufficientFundsBet());
                        }
                    }
                    break;

                case SlotActions.BET_ONE_CREDIT:
                    if (OkToFireBetOneCredit())
                    {
                        DoBetOneCredit();
                    }
                    else if (m_eGameState == GameStates.SHOWING_PAYOUTS)
                    {
                        AwardRemainingCredits();
                    }
                    break;

                case SlotActions.BET_ONE_PAYLINE:
                    if (OkToFireBetOnePayline())
                    {
                        // A line change after a finished spin first clears the previous result.
                        // The state moves back to placing bets, and winning lines, symbol
                        // animations and the win meter are reset before the line count changes.
                        if (IsCountupAndSpinCompleted())
                        {
                            m_eGameState = GameStates.PLACING_BETS;
                            ClearWinningLines();
                            SetAllSymbolsState(SymbolStates.IDLE);
                            m_iWinAmount = 0;
                        }

                        DoBetOnePayline();
                    }
                    else if (m_eGameState == GameStates.SHOWING_PAYOUTS)
                    {
                        AwardRemainingCredits();
                    }
                    break;

                case SlotActions.BET_ONE_LESS_CREDIT:
                    if (OkToFireBetOneLessCredit())
                    {
                        DoBetOneLessCredit();
                    }
                    else if (m_eGameState == GameStates.SHOWING_PAYOUTS)
                    {
                        AwardRemainingCredits();
                    }
                    break;

                case SlotActions.BET_ONE_LESS_PAYLINE:
                    if (OkToFireBetOneLessPayline())
                    {
                        // Same reset as BET_ONE_PAYLINE, so lowering lines after a spin also
                        // clears the shown win.
                        if (IsCountupAndSpinCompleted())
                        {
                            m_eGameState = GameStates.PLACING_BETS;
                            ClearWinningLines();
                            SetAllSymbolsState(SymbolStates.IDLE);
                            m_iWinAmount = 0;
                        }

                        DoBetOneLessPayline();
                    }
                    else if (m_eGameState == GameStates.SHOWING_PAYOUTS)
                    {
                        AwardRemainingCredits();
                    }
                    break;

                case SlotActions.SHOW_PREVIOUS_PAYCHART:
                    if (OkToShowOrChangePaychart())
                    {
                        DoShowPreviousPaychart();
                    }
                    break;

                // When the paychart cannot open because a payout or five-of-a-kind display is
                // running, the key finishes the payout instead.
                case SlotActions.SHOW_PAYCHART:
                    if (OkToShowOrChangePaychart())
                    {
                        DoShowNextPaychart();
                    }
                    else if (m_eGameState == GameStates.SHOWING_PAYOUTS)
                    {
                        AwardRemainingCredits();
                    }
                    else if (m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
                    {
                        AwardRemainingCredits();
                    }
                    break;

                case SlotActions.SHOW_NEXT_PAYCHART:
                    if (OkToShowOrChangePaychart())
                    {
                        DoShowNextPaychart();
                    }
                    break;

                case SlotActions.CLOSE_PAYCHARTS:
                    if (OkToShowOrChangePaychart())
                    {
                        DoClosePaycharts();
                    }
                    break;

                case SlotActions.SHOW_INSERT_MONEY:
                    if (OkToShowInsertMoneyDiaglogue())
                    {
                        DoShowInsertMoney();
                    }
                    break;

                // Awards the rest of the pending payout without any state check.
                case SlotActions.FINISH_PAYOUTS:
                    AwardRemainingCredits();
                    break;
                case SlotActions.CASH_OUT:
                    if( OkToFireCashOut() )
                    {
                        DoCashOut();
                    }
                    break;
            }
        }

        /// <summary>
        /// After a repeat bet, the case keeps showing Repeat Bet until a bet change sets the state
        /// to 1.
        /// </summary>
        public override void DoPlayRepeatBet()
        {
            base.DoPlayRepeatBet();

            m_iMaxRepeatPlayState = 2;
        }

        /// <summary>
        /// A max bet also switches the case to the Repeat Bet button.
        /// </summary>
        public override void DoMaxBet()
        {
            base.DoMaxBet();

            m_iMaxRepeatPlayState = 2;
        }

        /// <summary>
        /// First advances the game state machine, then updates the layers for the current render
        /// state. The paychart state updates the same layers as the reel view, except that it
        /// updates the paycharts instead of the game overlay. The bonus state updates only the
        /// bonus.
        /// </summary>
        public override void UpdateGameState()
        {
            switch (m_eGameState)
            {
                case GameStates.INSERTING_MONEY:
                    break;
                case GameStates.PLACING_BETS:
                    UpdatePlacingBetsState();
                    break;
                case GameStates.SHOWING_PAYOUTS:
                    // A payout counts into the free-spin total during free spins and into credits
                    // otherwise.
                    if (this.m_bDoingFreeSpins)
                    {
                        UpdateFreeSpinsPayingOutState();
                    }
                    else
                    {
                        UpdatePayingOutState();
                    }
                    break;
                case GameStates.SPINNING_REELS:
                    UpdateSpinningReelsState();
                    break;
                case GameStates.SHOWING_FREE_SPINS_TRIGGERED:
                    UpdateFreeSpinsTriggeredState();
                    break;
                case GameStates.TRANSITION_OUT_OF_FREE_SPINS:
                    UpdateTransitionOutOfFreeSpinMode();
                    break;
                case GameStates.TRANSITION_OUT_OF_BONUS:
                    UpdateTransitionOutOfBonusRound();
                    break;
                case GameStates.SHOWING_BONUS_TRIGGERED:
                    UpdateBonusTriggeredState();
                    break;
            }

            // The render state is read after the game state update, so a state change made this
            // frame already picks the layers updated below.
            switch (m_eRenderState)
            {
                case RenderStates.SHOWING_REELS:
                    UpdateReelPlateLayer();
                    UpdatePreSymbolLayer();
                    UpdateSymbolsLayer();
                    UpdateSavedSymbolsLayer();
                    UpdateSymbolOverlayLayer();
                    UpdatePaylineLayer();
                    UpdatePaylineOverlayLayer();
                    UpdateGameOverlayLayer();
                    break;
                case RenderStates.SHOWING_PAYCHARTS:
                    UpdateReelPlateLayer();
                    UpdatePreSymbolLayer();
                    UpdateSymbolsLayer();
                    UpdateSavedSymbolsLayer();
                    UpdateSymbolOverlayLayer();
                    UpdatePaylineLayer();
                    UpdatePaylineOverlayLayer();
                    UpdatePaycharts();
                    break;
                case RenderStates.SHOWING_BONUS:
                    UpdateBonus();
                    break;
            }
        }

        /// <summary>
        /// An empty hook that RenderSlotCaseButtons calls before drawing the case buttons, so
        /// overriding it draws extra plate buttons underneath them.
        /// </summary>
        public virtual void RenderReelPlateButtons()
        {
        }

        /// <summary>
        /// Button enabling is refreshed only on the reel screen. The buttons and the two counter
        /// texts are drawn in every render state Draw passes through, with whatever enabled state
        /// they last had.
        /// </summary>
        public override void RenderSlotCaseButtons()
        {
            if (m_eRenderState == RenderStates.SHOWING_REELS)
            {
                SetCaseButtonsEnabled(!this.bInputDisabled);
            }

            RenderReelPlateButtons();

            collectButton.Draw();

            this.linesPlayedMinusButton.Draw();
            this.linesPlayedPlusButton.Draw();

            torvovanLinesPlayedText.SetText(m_iPaylinesBetCount.ToString());
            torvovanLinesPlayedText.Draw(null);

            this.creditsPerLineMinusButton.Draw();
            this.creditsPerLinePlusButton.Draw();

            // Shows the bet per line either as a raw credit count or formatted by GetCreditsString
            // for the current denomination.
            if (FiveReelSlotGame.CONFIG_bShouldDisplayBetPerLineAsCredit)
            {
                torvovanCreditsPerLineText.SetText(m_iBetPerLine.ToString());
            }
            else
            {
                torvovanCreditsPerLineText.SetText(PhantomSlotUtil.GetCreditsString(m_iBetPerLine, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));
            }

            torvovanCreditsPerLineText.Draw(null);

            this.torvovanMaxBetButton.Draw();
            this.torvovanRepeatBetButton.Draw();
            this.torvovanPlayButton.Draw();
        }

        /// <summary>
        /// Enables the case buttons against bInputDisabled and shows exactly one of Max Bet, Play
        /// and Repeat Bet based on m_iMaxRepeatPlayState. Any other state value leaves those three
        /// unchanged.
        /// </summary>
        protected virtual void SetCaseButtonsEnabled(bool bEnabled)
        {
            // The bEnabled argument applies only to the one button shown. The two hidden ones are
            // always disabled so their Space binding is not live.
            if (m_iMaxRepeatPlayState == 0)
            {
                this.torvovanMaxBetButton.SetEnabled(bEnabled);
                this.torvovanMaxBetButton.SetVisible(true);

                this.torvovanRepeatBetButton.SetEnabled(false);
                this.torvovanRepeatBetButton.SetVisible(false);

                this.torvovanPlayButton.SetEnabled(false);
                this.torvovanPlayButton.SetVisible(false);
            }
            else if (m_iMaxRepeatPlayState == 1)
            {
                this.torvovanMaxBetButton.SetEnabled(false);
                this.torvovanMaxBetButton.SetVisible(false);

                this.torvovanRepeatBetButton.SetEnabled(false);
                this.torvovanRepeatBetButton.SetVisible(false);

                this.torvovanPlayButton.SetEnabled(bEnabled);
                this.torvovanPlayButton.SetVisible(true);
            }
            else if (m_iMaxRepeatPlayState == 2)
            {
                this.torvovanMaxBetButton.SetEnabled(false);
                this.torvovanMaxBetButton.SetVisible(false);

                this.torvovanRepeatBetButton.SetEnabled(bEnabled);
                this.torvovanRepeatBetButton.SetVisible(true);

                this.torvovanPlayButton.SetEnabled(false);
                this.torvovanPlayButton.SetVisible(false);
            }

            // Collect also requires OkToFireCashOut, unlike the line and credit buttons, which
            // follow input only.
            collectButton.SetEnabled(!this.bInputDisabled && OkToFireCashOut());

            this.linesPlayedMinusButton.SetEnabled(!this.bInputDisabled);
            this.linesPlayedPlusButton.SetEnabled(!this.bInputDisabled);

            this.creditsPerLineMinusButton.SetEnabled(!this.bInputDisabled);
            this.creditsPerLinePlusButton.SetEnabled(!this.bInputDisabled);
        }

        /// <summary>
        /// This override and the empty ones below replace the base versions with nothing. Draw
        /// still calls them every frame and they draw nothing.
        /// </summary>
        public override void RenderCreditAndBetInformation()
        {
        }

        public override void RenderDashboardInformationText()
        {
        }

        public void SetMessageText(string text, PhantomColor color)
        {
        }

        public void SetMessagePosition(float x, float y)
        {
        }

        public override void RenderGameOverlay()
        {
        }

        /// <summary>
        /// During payouts, it draws one highlight box on the current winning line's cell for the
        /// reel at paylineSymbolIndex. While spinning, it flashes the boxes for cells marked in
        /// bonusBlinkOn.
        /// </summary>
        public override void RenderPaylineLayer()
        {
            if (m_eGameState == GameStates.SHOWING_PAYOUTS && m_iCurrentWinningLineIndex >= 0)
            {
                // The row comes from the payline shape for that reel. Once the index reaches 3,
                // nothing is drawn until the next winning line resets it.
                if (paylineSymbolIndex < m_iNumberOfReels)
                {
                    this.paylineHighlightPhantomTexture.DrawMid(SlotUtilityFunctions.GetSymbolMidPosition(paylineSymbolIndex, SlotUtilityFunctions.
                        GetPaylineShape(currentWinningLines[m_iCurrentWinningLineIndex].paylineIndex, m_eSlotType).
                            GetRowForReel(paylineSymbolIndex), m_eSlotType));
                }
            }
            else if (m_eGameState == GameStates.SPINNING_REELS)
            {
                // Marked cells are drawn only on the "on" half of the blink, giving a 50 ms on, 50
                // ms off flash.
                for (int i = 0; i < m_iNumberOfReels; i++)
                {
                    for (int j = 0; j < 3; j++)
                    {
                        if (bonusBlinkOn[i, j] && bonusBlinkState)
                        {
                            // render payline
                            this.paylineHighlightPhantomTexture.DrawMid(SlotUtilityFunctions.GetSymbolMidPosition(i, j + 1, m_eSlotType));
                        }
                    }
                }

                // The blink timer advances only while this branch runs, which is only while the
                // reels spin, so the flash pauses otherwise.
                if (PhantomUtil.PhantomGetTimeMS() - bonusBlinkTimer >= bonusBlinkRate)
                {
                    bonusBlinkState = !bonusBlinkState;
                    bonusBlinkTimer = PhantomUtil.PhantomGetTimeMS();
                }
            }
        }

        /// <summary>
        /// During payouts, it draws only the skittle of the current winning line's payline.
        /// Otherwise it draws skittles 0 up to the number of lines bet.
        /// </summary>
        public override void RenderSkittles()
        {
            // The payline index both picks the texture and the position, so it must stay below 9,
            // the length of both arrays.
            if (m_eGameState == GameStates.SHOWING_PAYOUTS && m_iCurrentWinningLineIndex >= 0)
            {
                this.skittlePhantomTextures[currentWinningLines[m_iCurrentWinningLineIndex].paylineIndex].DrawMid(this.skittleDrawCoords[currentWinningLines[m_iCurrentWinningLineIndex].paylineIndex]);
            }
            else
            {
                for (int i = 0; i < m_iPaylinesBetCount; i++)
                {
                    this.skittlePhantomTextures[i].DrawMid(this.skittleDrawCoords[i]);
                }
            }
        }
        /// <summary>
        /// Polls the case buttons only on the reel screen, the pays paging buttons only on the
        /// paychart screen and the pays button otherwise. The M key is routed to FireAction
        /// regardless of screen.
        /// </summary>
        public override void HandleInput()
        {
            base.HandleInput();

            if (m_eRenderState == RenderStates.SHOWING_REELS)
            {
                this.collectButton.Update();

                this.linesPlayedPlusButton.Update();

                this.creditsPerLinePlusButton.Update();

                this.torvovanMaxBetButton.Update();
                this.torvovanRepeatBetButton.Update();
                this.torvovanPlayButton.Update();

                this.linesPlayedMinusButton.Update();

                this.creditsPerLineMinusButton.Update();

                // The denomination button needs input enabled, cash-out allowed and the button
                // visible. Visibility is set by HandleChangeDenomButtonState.
                if( !bUsingMobileUILayout )
                {
                    this.selectDenomButton.SetEnabled(!bInputDisabled && OkToFireCashOut() && this.selectDenomButton.GetVisible());
                    this.selectDenomButton.Update();
                }
            }

            if (m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
            {
                this.paysPageLeftButton.Update();
                this.paysPageRightButton.Update();
            }
            else
            {
                this.paysButton.Update();
            }

            // GetKeyUp fires once per release, so holding M does not repeat the max bet.
            if (Input.GetKeyUp(KeyCode.M))
            {
                FireAction(SlotActions.MAX_BET);
            }
        }

        /// <summary>
        /// Moves pending winnings into the win meter and credits in jumps, at most one jump per
        /// tick, with ticks at least 15 ms apart. When nothing is left, it stops the count-up sound
        /// and may check the payout status.
        /// </summary>
        public override void UpdatePayingOutState()
        {
            // Insta-spins pay everything at once. Zeroing m_fCreditPaidOutTimer makes the timed
            // block below run in the same call, where the zero remainder goes straight to the
            // completion steps.
            if (bInstaSpinsEnabled)
            {
                m_fCreditPaidOutTimer = 0;
                m_iWinAmount += m_i64CreditsToPayout;
                m_iCredits += m_i64CreditsToPayout;
                m_i64CreditsToPayout = 0;
                m_bShownAllWinningPaylines = true;
                m_fStateUpdateTimer = 0;
            }
            if (PhantomUtil.PhantomGetTimeMS() - m_fCreditPaidOutTimer > 15)
            {
                if (m_i64CreditsToPayout > 0)
                {
                    // The default jump is 1/100 of the win, so a payout takes about 100 ticks.
                    long iJump = this.GetTotalWinAmount() / 100;

                    // Jackpot example: 10 per line on 9 lines, so the threshold is 5000. A win of
                    // 30000 gives 30000 / 365.8 = 82.01, truncated to 82, about 366 ticks of at
                    // least 15 ms each, roughly 5.5 s.
                    if (GetTotalWinAmount() >= GetJackpotThreshold())
                    {
                        iJump = (long)(GetTotalWinAmount() / 365.8);
                    }

                    // a non-jackpot fast spin payout will take longer than the countdown loop occasionally, dependent upon how small the win is
                    if (GetTotalWinAmount() < GetTotalBetAmount() * 250 && m_iBetPerLine < 50000)
                    {
                        // this should pretty much place the jump amt to 1/5
                        iJump = GetTotalWinAmount() / 5;
                    }

                    // Guarantees progress for small wins. A win of 40 gives 40 / 100 = 0 under the
                    // default rule, which becomes 1 per tick.
                    if (iJump == 0)
                    {
                        iJump = 1;
                    }

                    // The last jump is capped at what remains, so credits never receive more than
                    // the win.
                    if (m_i64CreditsToPayout >= iJump)
                    {
                        m_iWinAmount += iJump;
                        m_iCredits += iJump;
                        m_i64CreditsToPayout -= iJump;
                    }
                    else
                    {
                        m_iWinAmount += m_i64CreditsToPayout;
                        m_iCredits += m_i64CreditsToPayout;
                        m_i64CreditsToPayout = 0;
                    }

                    // refactor for legacy pendulum support, reset the state timer because the win increase is counting above
                    m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
                }

                // Checked in the same tick as the final jump, so the loop stops as soon as the
                // count reaches zero.
                if (m_i64CreditsToPayout == 0)
                {
                    StopCreditCounterLoop();

                    if (this.m_bDoingFreeSpins)
                    {
                        ContinueFreeSpinMusic();
                    }

                    // Until every winning line has been shown, the state timer keeps being pushed
                    // forward, which holds back whatever times the payout state from it.
                    if( !m_bShownAllWinningPaylines )
                    {
                        // refactor for legacy pendulum support, reset the state timer because the win increase is counting above
                        m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
                    }

                    // CheckPayoutStatus runs here only when a caller has set
                    // m_bNeedToCheckPayoutStatus.
                    if (m_bNeedToCheckPayoutStatus)
                    {
                        CheckPayoutStatus();
                    }
                }

                m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
            }
        }

        /// <summary>
        /// The free-spin counterpart of UpdatePayingOutState. Jumps go into m_iWinAmount and
        /// m_i64FreeSpinWinAmount instead of credits, jackpots use 1/250 of the win, and there is
        /// no small-win speed-up.
        /// </summary>
        public override void UpdateFreeSpinsPayingOutState()
        {
            if (bInstaSpinsEnabled)
            {
                m_fCreditPaidOutTimer = 0;
                m_iWinAmount += m_i64CreditsToPayout;
                m_i64FreeSpinWinAmount += m_i64CreditsToPayout;
                m_i64CreditsToPayout = 0;
                m_bShownAllWinningPaylines = true;
                m_fStateUpdateTimer = 0;
            }

            if (PhantomUtil.PhantomGetTimeMS() - m_fCreditPaidOutTimer > 15)
            {
                if (m_i64CreditsToPayout > 0)
                {
                    // Example: a 1000 win pays 10 per tick. A jackpot-sized 30000 pays 30000 / 250
                    // = 120 per tick, which is 250 ticks.
                    long iJump = this.GetTotalWinAmount() / 100;

                    if (this.GetTotalWinAmount() >= GetJackpotThreshold())
                    {
                        iJump = this.GetTotalWinAmount() / 250;
                    }

                    if (iJump == 0)
                    {
                        iJump = 1;
                    }

                    if (m_i64CreditsToPayout >= iJump)
                    {
                        m_iWinAmount += iJump;
                        m_i64FreeSpinWinAmount += iJump;
                        m_i64CreditsToPayout -= iJump;
                    }
                    else
                    {
                        m_iWinAmount += m_i64CreditsToPayout;
                        m_i64FreeSpinWinAmount += m_i64CreditsToPayout;
                        m_i64CreditsToPayout = 0;
                    }

                    // refactor for legacy pendulum support, reset the state timer because the win increase is counting above
                    m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
                }
                else
                {
                    // This branch runs on every tick once the count is finished, not just the
                    // first.
                    StopCreditCounterLoop();

                    if( !m_bShownAllWinningPaylines )
                    {
                        // refactor for legacy pendulum support, reset the state timer because the win increase is counting above
                        m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
                    }

                    // Because the state timer keeps resetting until all lines are shown, this
                    // waits 2000 ms after the line display completes before checking the payout
                    // status.
                    if (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > 2000)
                    {
                        CheckPayoutStatus();
                    }
                }

                m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
            }
        }

        /// <summary>
        /// Turns the spin result into a pending payout. It computes line and scatter wins,
        /// broadcasts the payout event, adds the total to m_i64CreditsToPayout, and then enters
        /// SHOWING_PAYOUTS or goes straight back to betting.
        /// </summary>
        public override void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayouts)
        {
            // Marked before anything else, so later code can tell this spin has already been
            // settled.
            m_bPaidOutThisSpin = true;

            // With anti-cheat on, the current bet per line is compared against its tracked value,
            // and whether that value is still secure is recorded for analytics.
            if (CONFIG_AntiCheatEnabled)
            {
                valueTracker.DoComparisonOnValue(betPerLineTrackerHandle, m_iBetPerLine);
                slotAnalytics.RecordIsSpinClean(betPerLineTrackerHandle.GetIsSecure());
            }

            // paylines
            if (bDoPaylinePayouts)
            {
                DoPaylinePayouts();
            }

            // scatters
            if (bDoScatterPayouts)
            {
                SetScatterPayout();
            }

            // Broadcast after the payouts are computed but before the count-up starts, so
            // listeners see the final win with m_iCredits unchanged.
            SlotEventDispatcher.Broadcast(new SlotEventPayout(GetTotalWinAmount(), GetTotalBetAmount(), (int)this.m_eCurrentDenomination, bDreamWorld, m_bDoingFreeSpins, PaidForSpin()));

            // total the winnings up
            long totalWin = GetTotalWinAmount();

            // take whatever wins are left and start counting up
            m_i64CreditsToPayout += totalWin;

            if (GetTotalWinAmount() > 0)
            {
                HandleWinningSpin();
            }
            else if (GetTotalWinAmount() == 0)
            {
                HandleLosingSpin();
            }

            if (!m_bDoingFreeSpins)
            {
                UpdateSessionStats(PaidForSpin());
            }

            // The payout display starts when there is money to count or any winning line to show.
            // A winning line worth nothing still gets its line display.
            if (m_i64CreditsToPayout > 0 || currentWinningLines.Size() > 0)
            {
                ReSortWinningLines();

                m_eGameState = GameStates.SHOWING_PAYOUTS;

                // Starts the line display at the first winning line, with fresh timers for the
                // count-up, the per-reel highlight and the line change.
                m_iCurrentWinningLineIndex = 0;

                m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();

                paylineSymbolIndex = 0;
                paylineSymbolTimer = PhantomUtil.PhantomGetTimeMS();

                m_bShownAllWinningPaylines = false;
                m_bChangedPaylines = true;
                m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS(); // timer for winning lines

                SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(currentWinningLines, m_iCurrentWinningLineIndex, false));

                SetAllWinningSymbolsToAnimate();
                RestartSymbolAnimations();

                PlayWinningSymbolSound();

                if (m_i64CreditsToPayout > 0)
                {
                    PlayPayingOutSound();
                }
            }
            else if (this.m_bDoingFreeSpins)
            {
                // Free spins with no win still pass through SHOWING_PAYOUTS.
                // UpdateFreeSpinsPayingOutState then finds nothing to pay and calls
                // CheckPayoutStatus after 2000 ms.
                m_eGameState = GameStates.SHOWING_PAYOUTS;
                m_bShownAllWinningPaylines = true;
            }
            else
            {
                // A paid spin with no win returns to betting and checks the payout status
                // immediately.
                m_eGameState = GameStates.PLACING_BETS;

                m_bShownAllWinningPaylines = true;

                CheckPayoutStatus();
            }

            m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
        }

        /// <summary>
        /// Moves the bet to the next fixed tier above the current total, always at 5 per line. The
        /// line count is then clamped to the nine available.
        /// </summary>
        public void HandleIncreaseBetButton(ButtonEvent e)
        {
            long totalBet = m_iBetPerLine * m_iPaylinesBetCount;
            // Example: a total bet of 30 falls in the below-100 tier and becomes 5 x 20, which the
            // clamp then reduces to 5 x 9. Totals of 200 or more change nothing.
            if (totalBet < 5)
            {
                m_iBetPerLine = 5;
                m_iPaylinesBetCount = 1;
            }
            else if (totalBet < 25)
            {
                m_iBetPerLine = 5;
                m_iPaylinesBetCount = 5;
            }
            else if (totalBet < 100)
            {
                m_iBetPerLine = 5;
                m_iPaylinesBetCount = 20;
            }
            else if (totalBet < 125)
            {
                m_iBetPerLine = 5;
                m_iPaylinesBetCount = 25;
            }
            else if (totalBet < 150)
            {
                m_iBetPerLine = 5;
                m_iPaylinesBetCount = 30;
            }
            else if (totalBet < 200)
            {
                m_iBetPerLine = 5;
                m_iPaylinesBetCount = 40;
            }

            // The clamp keeps the line count within 1 to 9, so count - 1 below is a valid index
            // into the nine line sounds.
            if (m_iPaylinesBetCount > m_iNumberOfPaylines)
            {
                m_iPaylinesBetCount = m_iNumberOfPaylines;
            }

            // Creates an empty sample in a missing slot so Play can be called on it.
            if (m_pLineBetSound[m_iPaylinesBetCount - 1] == null)
            {
                m_pLineBetSound[m_iPaylinesBetCount - 1] = new RENNOTIA.Foundation.PhantomSample();
            }
            m_pLineBetSound[m_iPaylinesBetCount - 1].Play();
        }

        /// <summary>
        /// Steps the bet down to the next fixed tier, always at 5 per line. Example: a total of 130
        /// becomes 5 x 25, and a total of 50 becomes 5 x 5. Totals of 5 or less are left as they
        /// are.
        /// </summary>
        public void HandleDecreaseBetButton(ButtonEvent e)
        {
            long totalBet = m_iBetPerLine * m_iPaylinesBetCount;
            if (totalBet > 125)
            {
                m_iBetPerLine = 5;
                m_iPaylinesBetCount = 25;
            }
            else if (totalBet > 100)
            {
                m_iBetPerLine = 5;
                m_iPaylinesBetCount = 20;
            }
            else if (totalBet > 25)
            {
                m_iBetPerLine = 5;
                m_iPaylinesBetCount = 5;
            }
            else if (totalBet > 5)
            {
                m_iBetPerLine = 5;
                m_iPaylinesBetCount = 1;
            }

            if (m_pLineBetSound[m_iPaylinesBetCount] == null)
            {
                m_pLineBetSound[m_iPaylinesBetCount] = new RENNOTIA.Foundation.PhantomSample();
            }
            m_pLineBetSound[m_iPaylinesBetCount].Play();
        }

        /// <summary>
        /// Opens the pays screen on page 0. It switches the render state to SHOWING_PAYCHARTS and
        /// enables only the paging and return buttons, and on desktop it disables the denomination
        /// controls.
        /// </summary>
        public void HandlePaysButton(ButtonEvent e)
        {
            paysButton.SetEnabled(false);
            topglassButton.SetEnabled(false);
            returnToGameButton.SetEnabled(false);
            paysPageLeftButton.SetEnabled(true);
            paysPageRightButton.SetEnabled(true);
            paysReturnButton.SetEnabled(true);
            if( !bUsingMobileUILayout )
            {
                selectDenomButton.SetEnabled(false);
                selectDenomReturnButton.SetEnabled(false);
                for (int i = 0; i < 4; i++)
                {
                    denomSelectButtons[i].SetEnabled(false);
                }
            }
            // Draw reads these values on its next pass, so the screen changes on the same frame it
            // is drawn.
            m_eRenderState = RenderStates.SHOWING_PAYCHARTS;
            payglassState = PAYGLASS_STATE_PAYS;
            paysPageIndex = 0;
            m_pMenuButtonSound.Play();
        }

        /// <summary>
        /// Opens the top-glass screen with only the return-to-game button enabled. It uses the same
        /// render state as the pays screen, and payglassState tells them apart.
        /// </summary>
        public virtual void HandleTopglassButton(ButtonEvent e)
        {
            paysButton.SetEnabled(false);
            topglassButton.SetEnabled(false);
            returnToGameButton.SetEnabled(true);
            paysPageLeftButton.SetEnabled(false);
            paysPageRightButton.SetEnabled(false);
            paysReturnButton.SetEnabled(false);

            if( !bUsingMobileUILayout )
            {
                selectDenomButton.SetEnabled(false);
                selectDenomReturnButton.SetEnabled(false);
                for (int i = 0; i < 4; i++)
                {
                    denomSelectButtons[i].SetEnabled(false);
                }
            }
            m_eRenderState = RenderStates.SHOWING_PAYCHARTS;
            payglassState = PAYGLASS_STATE_TOPGLASS;
            m_pMenuButtonSound.Play();
        }

        /// <summary>
        /// Closes the top-glass screen back to the reels and re-enables the pays and top-glass
        /// buttons. On desktop, the denomination button is re-enabled only if it is visible.
        /// </summary>
        public virtual void HandleReturnFromTopglassButton(ButtonEvent e)
        {
            paysButton.SetEnabled(true);
            topglassButton.SetEnabled(true);
            returnToGameButton.SetEnabled(false); 
            paysPageLeftButton.SetEnabled(false);
            paysPageRightButton.SetEnabled(false);
            paysReturnButton.SetEnabled(false);
            if( !bUsingMobileUILayout )
            {
                selectDenomButton.SetEnabled(selectDenomButton.GetVisible());
                selectDenomReturnButton.SetEnabled(false);
                for (int i = 0; i < 4; i++)
                {
                    denomSelectButtons[i].SetEnabled(false);
                }
            }
            m_eRenderState = RenderStates.SHOWING_REELS;
            payglassState = PAYGLASS_STATE_TOPGLASS;
            m_pMenuExitButtonSound.Play();
        }

        /// <summary>
        /// There are only two pages, so left always returns to page 0.
        /// </summary>
        public void HandlePaysPageLeftButton(ButtonEvent e)
        {
            paysPageIndex = 0;
            m_pMenuPreviousButtonSound.Play();
        }

        /// <summary>
        /// Right always goes to page 1. Draw disables each paging button when its page is already
        /// shown.
        /// </summary>
        public void HandlePaysPageRightButton(ButtonEvent e)
        {
            paysPageIndex = 1;
            m_pMenuNextButtonSound.Play();
        }

        /// <summary>
        /// Closes the pays screen, with the same button restoration as returning from the top
        /// glass.
        /// </summary>
        public void HandlePaysReturnButton(ButtonEvent e)
        {
            paysButton.SetEnabled(true);
            topglassButton.SetEnabled(true);
            returnToGameButton.SetEnabled(false);
            paysPageLeftButton.SetEnabled(false);
            paysPageRightButton.SetEnabled(false);
            paysReturnButton.SetEnabled(false);
            if( !bUsingMobileUILayout )
            {
                selectDenomButton.SetEnabled(selectDenomButton.GetVisible());
                selectDenomReturnButton.SetEnabled(false);
                for (int i = 0; i < 4; i++)
                {
                    denomSelectButtons[i].SetEnabled(false);
                }
            }
            m_eRenderState = RenderStates.SHOWING_REELS;
            payglassState = PAYGLASS_STATE_TOPGLASS;
            m_pMenuExitButtonSound.Play();
        }

        /// <summary>
        /// Closes the denomination screen back to the reels with the same button restoration as the
        /// other return handlers. Unlike them, it plays no exit sound.
        /// </summary>
        public void HandleSelectDenomReturnButton(ButtonEvent e)
        {
            paysButton.SetEnabled(true);
            topglassButton.SetEnabled(true);
            returnFromTopglassButton.SetEnabled(false);
            returnToGameButton.SetEnabled(false);
            paysPageLeftButton.SetEnabled(false);
            paysPageRightButton.SetEnabled(false);
            paysReturnButton.SetEnabled(false);
            if( !bUsingMobileUILayout )
            {
                selectDenomButton.SetEnabled(selectDenomButton.GetVisible());
                selectDenomReturnButton.SetEnabled(false);
                for (int i = 0; i < 4; i++)
                {
                    denomSelectButtons[i].SetEnabled(false);
                }
            }
            m_eRenderState = RenderStates.SHOWING_REELS;
            payglassState = PAYGLASS_STATE_TOPGLASS;
        }

        /// <summary>
        /// Cashes out the whole balance and then opens the insert-money flow.
        /// </summary>
        public void HandleSelectDenomButton(ButtonEvent e)
        {
            // With zero credits, no cash-out event is sent. Otherwise a vetoable cash-out event is
            // broadcast and the balance is zeroed.
            if (m_iCredits > 0)
            {
                SlotEventDispatcher.VetoableBroadcast(new SlotEventCashOut(m_iCredits, (int)this.m_eCurrentDenomination, bDreamWorld, false));
                m_iCredits = 0;
            }
            DoShowInsertMoney();
        }

        /// <summary>
        /// The conversion must run before the denomination changes, because
        /// ConvertCreditsToNewDenom reads the current denomination as the source.
        /// </summary>
        public void HandleDenomSelectButton1(ButtonEvent e)
        {
            ConvertCreditsToNewDenom(SlotMachineDenominations.PENNY);
            this.m_eCurrentDenomination = SlotMachineDenominations.PENNY;
        }

        public void HandleDenomSelectButton2(ButtonEvent e)
        {
            ConvertCreditsToNewDenom(SlotMachineDenominations.NICKEL);
            this.m_eCurrentDenomination = SlotMachineDenominations.NICKEL;
        }

        public void HandleDenomSelectButton3(ButtonEvent e)
        {
            ConvertCreditsToNewDenom(SlotMachineDenominations.DIME);
            this.m_eCurrentDenomination = SlotMachineDenominations.DIME;
        }

        public void HandleDenomSelectButton4(ButtonEvent e)
        {
            ConvertCreditsToNewDenom(SlotMachineDenominations.QUARTER);
            this.m_eCurrentDenomination = SlotMachineDenominations.QUARTER;
        }

        /// <summary>
        /// Converts the credit balance through pennies. It first multiplies by the old
        /// denomination's cent value, then divides by the new one. Denominations other than these
        /// four are passed through unchanged.
        /// </summary>
        public void ConvertCreditsToNewDenom(SlotMachineDenominations newDenom)
        {
            // Step one: 7 nickel credits become 7 * 5 = 35 penny credits.
            switch (m_eCurrentDenomination)
            {
                case SlotMachineDenominations.PENNY:
                    //1c, no conversion needed
                    break;
                case SlotMachineDenominations.NICKEL:
                    m_iCredits = m_iCredits * 5;
                    break;
                case SlotMachineDenominations.DIME:
                    m_iCredits = m_iCredits * 10;
                    break;
                case SlotMachineDenominations.QUARTER:
                    m_iCredits = m_iCredits * 25;
                    break;
            }

            // Step two, with integer division: 35 pennies become 35 / 25 = 1 quarter credit, and
            // the remaining 10 pennies are dropped. Going back from quarters to pennies multiplies
            // exactly.
            switch (newDenom)
            {
                case SlotMachineDenominations.PENNY:
                    //1c, no conversion needed
                    break;
                case SlotMachineDenominations.NICKEL:
                    m_iCredits = m_iCredits / 5;
                    break;
                case SlotMachineDenominations.DIME:
                    m_iCredits = m_iCredits / 10;
                    break;
                case SlotMachineDenominations.QUARTER:
                    m_iCredits = m_iCredits / 25;
                    break;
            }
        }

        /// <summary>
        /// After the base update, fades out all three spin tracks and clears the message once no
        /// reel reports IsSpinning.
        /// </summary>
        public override void UpdateSpinningReelsState()
        {
            base.UpdateSpinningReelsState();

            int i;
            bool bAllReelsStopped = false;

            // The flag ends up true if any reel is still spinning, so the block below runs only
            // when every reel has stopped.
            for (i = 0; i < m_iNumberOfReels; i++)
            {
                if (slotReels[i].IsSpinning())
                {
                    bAllReelsStopped = true;
                }
            }

            // The fade is requested on every update after the reels stop, not only once.
            if (!bAllReelsStopped)
            {
                SetMessageText(string.Empty, new PhantomColor(1.0f, 1.0f, 1.0f));

                spinMusic[0].SetFadeOut(100f);
                spinMusic[1].SetFadeOut(100f);
                spinMusic[2].SetFadeOut(100f);
            }
        }

        /// <summary>
        /// Starts a spin. It broadcasts the spin event, then either places reels at their stops
        /// instantly (insta-spins) or starts each reel with a staggered start. It then plays the
        /// lever sound and, outside free spins, starts one random spin track.
        /// </summary>
        public override void SetAllReelsToSpin()
        {
            // The free-spin flag in the event is also set for any spin that was not paid for.
            SlotEventDispatcher.Broadcast(new SlotEventSpinStarted(m_iPaylinesBetCount, m_iNumberOfPaylines, m_iBetPerLine,
                m_iMaxBetPerLine, GetTotalBetAmount(true), GetMaxBet(), m_bDoingFreeSpins || !PaidForSpin(), GetTotalFeatureBet(), m_iLinesPerBet));

            StartStoryboardMusic();

            int i;
            // Insta-spins skip the animation: each unlocked reel jumps to its stop, and every
            // reel, locked or not, is reported as landed at row 0 right away.
            if ( bInstaSpinsEnabled )
            {
                for ( i = 0; i < m_iNumberOfReels; i++ )
                {
                    if (!IsReelLocked(i))
                    {
                        slotReels[i].SetReelPosition(GetNewReelStop(i));
                    }

                    //Broadcast the landing event
                    HandleReelLandedEvent(i,0);
                }
            }
            else
            {
                // Reel i starts 150 * i ms from now, so the starts are at 0, 150 and 300 ms. Each
                // runs for GetNorvaTixDuration. A pending cheat spin uses iCheatSymbols as the
                // stops.
                for (i = 0; i < m_iNumberOfReels; i++)
                {
                    if (bShouldNextSpinBeCheat)
                    {
                        slotReels[i].SpinReel(PhantomUtil.PhantomGetTimeMS() + 150 * i, GetNorvaTixDuration(i), iCheatSymbols[i], NorvaTixDirections.FORWARDS);
                    }
                    else
                    {
                        slotReels[i].SpinReel(PhantomUtil.PhantomGetTimeMS() + 150 * i, GetNorvaTixDuration(i), GetNewReelStop(i), NorvaTixDirections.FORWARDS);
                    }
                }
            }

            // The cheat flag is cleared after every spin, so it affects only one spin.
            bShouldNextSpinBeCheat = false;

            PlaySlotSoundEffect(SoundTypes.LEVER_PULL);

            // Set on every reel at each spin start.
            for (int j = 0; j < m_iNumberOfReels; j++)
            {
                slotReels[j].bAlwaysAdjustWhenStopping = true;
            }

            // All three tracks are stopped first so that spin music never overlaps.
            // Random.Range(0, 3) uses the int overload and picks index 0, 1 or 2. No track plays
            // when storyboards are off or insta-spins are on.
            if (!m_bDoingFreeSpins)
            {
                spinMusic[0].Stop();
                spinMusic[1].Stop();
                spinMusic[2].Stop();

                if (this.storyboardOn && !bInstaSpinsEnabled)
                {
                    this.spinMusic[UnityEngine.Random.Range(0, 3)].Play();
                }
            }
        }

        /// <summary>
        /// Re-spins one reel with no start delay, using the usual random duration and a stop from
        /// GetNewReelStop.
        /// </summary>
        public override void SetReelToSpin(int iReel)
        {
            slotReels[iReel].SpinReel(PhantomUtil.PhantomGetTimeMS(), GetNorvaTixDuration(iReel), GetNewReelStop(iReel), NorvaTixDirections.FORWARDS);
        }

        /// <summary>
        /// Fades out free-spin music only when a sample exists and is playing.
        /// </summary>
        public override void StopFreeSpinMusic()
        {
            if (m_pSampleFreeSpinMusic != null && m_pSampleFreeSpinMusic.IsPlaying(0))
            {
                m_pSampleFreeSpinMusic.SetFadeOut(20f, 100, 4);
            }
        }

        /// <summary>
        /// Chooses the count-up sound: the jackpot intro for wins at or above the jackpot
        /// threshold, otherwise the bang-up loop through the counter-loop helper.
        /// </summary>
        public override void PlayPayingOutSound()
        {
            // The jackpot branch also starts the timer that UpdateSlot uses to bring in the
            // jackpot loop 5850 ms later.
            if (GetTotalWinAmount() >= GetJackpotThreshold())
            {
                this.jackpotIntroSound.Play();
                this.jackpotSoundPlaying = true;
                this.jackpountSoundTimer = PhantomUtil.PhantomGetTimeMS();
            }
            else if ((m_iPaylinesBetCount * m_iBetPerLine) > 0)
            {
                // The counter loop is started only when the total bet is above zero.
                this.m_pSlotCounterLoop.Start(this.threeReelBangupSample, this.SndEvtBangupFastLoop40Sample, 40f);
            }
        }

        /// <summary>
        /// Example: 10 per line gives a threshold of 5000. The threshold depends on the bet per
        /// line, not on the number of lines.
        /// </summary>
        public virtual long GetJackpotThreshold()
        {
            return 500 * m_iBetPerLine;
        }

        public override void StopCreditCounterLoop()
        {
            base.StopCreditCounterLoop();
        }

        /// <summary>
        /// Steps back one paychart, wrapping from the first chart to the last.
        /// </summary>
        public override void DoShowPreviousPaychart()
        {
            if ((--m_iCurrentPaychartIndex) < 0)
            {
                m_iCurrentPaychartIndex = m_iNumberOfPaycharts - 1;
            }

            m_pMenuPreviousButtonSound.Play();
        }

        /// <summary>
        /// Opens the paycharts at chart 0 if they are closed, otherwise advances one chart and
        /// wraps to 0 after the last.
        /// </summary>
        public override void DoShowNextPaychart()
        {
            if (m_eRenderState != RenderStates.SHOWING_PAYCHARTS)
            {
                m_eRenderState = RenderStates.SHOWING_PAYCHARTS;
                m_iCurrentPaychartIndex = 0;
                m_pMenuButtonSound.Play();
            }
            else
            {
                if ((++m_iCurrentPaychartIndex) >= m_iNumberOfPaycharts)
                {
                    m_iCurrentPaychartIndex = 0;
                }
                m_pMenuNextButtonSound.Play();
            }
        }

        /// <summary>
        /// Returns to the reels and resets the chart index, so the next opening starts at chart 0.
        /// </summary>
        public override void DoClosePaycharts()
        {
            m_eRenderState = RenderStates.SHOWING_REELS;
            m_iCurrentPaychartIndex = 0;
            m_pMenuExitButtonSound.Play();
        }

        /// <summary>
        /// Renders one frame. The bonus screen replaces everything. Otherwise, the reel layers are
        /// drawn bottom to top, then either the paychart, top-glass or denomination screen with its
        /// buttons, or the reel-view buttons and denomination badge.
        /// </summary>
        public override void Draw()
        {
            if (m_eRenderState == RenderStates.SHOWING_BONUS)
            {
                RenderBonusRound();
            }
            else
            {
                // The call order is the layer order. Symbols draw over the reel plate and case
                // buttons, and paylines, skittles and the overlay draw over the symbols.
                RenderReelPlateLayer();
                RenderCaseDenomination();
                RenderGameLogoAndInfoBanners();
                RenderSlotCaseButtons();
                RenderPreSymbolLayer();
                RenderSymbolsLayer();
                RenderSavedSymbolsLayer();
                RenderSymbolOverlayLayer();
                RenderPaylineLayer();
                RenderPaylineOverlayLayer();
                RenderCreditAndBetInformation();
                RenderDashboardInformationText();
                RenderSkittles();
                RenderGameOverlay();

                if (m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
                {
                    // The current region is saved before narrowing it, so the rest of the frame
                    // draws to the full region again.
                    PhantomRect currentViewport = DrawUtils.GetDrawRegionRect();

                    if (useHelpScreenSubRegion)
                    {
                        DrawUtils.SetDrawRegion(helpScreenSubRegion);
                    }

                    RenderPaycharts();

                    if (useHelpScreenSubRegion)
                    {
                        DrawUtils.SetDrawRegion(currentViewport);
                    }

                    // While any paychart screen is up, the reel-view buttons are forced off every
                    // frame, whatever a handler set.
                    this.topglassButton.SetEnabled(false);

                    this.paysButton.SetEnabled(false);

                    this.selectDenomButton.SetEnabled(false);

                    this.returnToGameButton.SetEnabled(payglassState == PAYGLASS_STATE_TOPGLASS);
                    this.returnToGameButton.Update();
                    if (payglassState == PAYGLASS_STATE_TOPGLASS)
                    {
                        this.returnToGameButton.Draw();
                    }

                    // Left is enabled only on page 1 and right only on page 0, so each paging
                    // button works only when there is another page in its direction.
                    this.paysPageLeftButton.SetEnabled(payglassState == PAYGLASS_STATE_PAYS && paysPageIndex == 1);
                    this.paysPageRightButton.SetEnabled(payglassState == PAYGLASS_STATE_PAYS && paysPageIndex == 0);
                    this.paysReturnButton.SetEnabled(payglassState == PAYGLASS_STATE_PAYS);
                    this.paysReturnButton.Update();
                    if (payglassState == PAYGLASS_STATE_PAYS)
                    {
                        this.paysPageLeftButton.Draw();
                        this.paysPageRightButton.Draw();
                        this.paysReturnButton.Draw();
                    }

                    // The denomination screen and its buttons exist only in the desktop layout.
                    // The mobile layout never updates or draws them.
                    if( !bUsingMobileUILayout )
                    {
                        this.selectDenomReturnButton.SetEnabled(payglassState == PAYGLASS_STATE_SELECT_DENOM);
                        this.selectDenomReturnButton.Update();
                        for (int i = 0; i < 4; i++)
                        {
                            this.denomSelectButtons[i].SetEnabled(payglassState == PAYGLASS_STATE_SELECT_DENOM);
                            this.denomSelectButtons[i].Update();
                        }
                    }

                    if (payglassState == PAYGLASS_STATE_SELECT_DENOM && !bUsingMobileUILayout)
                    {
                        this.selectDenomReturnButton.Draw();

                        for (int i = 0; i < 4; i++)
                        {
                            this.denomSelectButtons[i].Draw();
                        }

                        // Highlights the current denomination's button. Penny, two cents, three
                        // cents and anything unlisted share the penny badge, and DOLLAR uses the
                        // fifth texture at the quarter position.
                        switch (this.m_eCurrentDenomination)
                        {
                            case SlotMachineDenominations.PENNY:
                            case SlotMachineDenominations.TWO_CENTS:
                            case SlotMachineDenominations.THREE_CENTS:
                            default:
                                this.selectedDenomPhantomTextures[0].DrawMid(477f / 1280f, 122f / 720f);
                                break;
                            case SlotMachineDenominations.NICKEL:
                                this.selectedDenomPhantomTextures[1].DrawMid(587f / 1280f, 122f / 720f);
                                break;
                            case SlotMachineDenominations.DIME:
                                this.selectedDenomPhantomTextures[2].DrawMid(697f / 1280f, 122f / 720f);
                                break;
                            case SlotMachineDenominations.QUARTER:
                                this.selectedDenomPhantomTextures[3].DrawMid(807f / 1280f, 122f / 720f);
                                break;
                            case SlotMachineDenominations.DOLLAR:
                                this.selectedDenomPhantomTextures[4].DrawMid(807f / 1280f, 122f / 720f);
                                break;
                        }
                    }
                }
                else
                {
                    // Back on the reels, all screen-only buttons are disabled. The top-glass and
                    // pays buttons follow input and cash-out permission.
                    this.returnToGameButton.SetEnabled(false);

                    this.paysPageLeftButton.SetEnabled(false);
                    this.paysPageRightButton.SetEnabled(false);
                    this.paysReturnButton.SetEnabled(false);

                    if( !bUsingMobileUILayout )
                    {
                        this.selectDenomReturnButton.SetEnabled(false);
                    }

                    this.topglassButton.SetEnabled(!bInputDisabled && OkToFireCashOut());
                    this.topglassButton.Update();
                    this.topglassButton.Draw();

                    this.paysButton.SetEnabled(!bInputDisabled && OkToFireCashOut());
                    this.paysButton.Draw();

                    if( !bUsingMobileUILayout )
                    {
                        this.selectDenomButton.SetEnabled(!bInputDisabled && OkToFireCashOut() && this.selectDenomButton.GetVisible());
                        this.selectDenomButton.Update();

                        // Draws the current denomination badge at the button position before the
                        // button itself, so the button is drawn over the badge.
                        switch (this.m_eCurrentDenomination)
                        {
                            case SlotMachineDenominations.PENNY:
                            case SlotMachineDenominations.TWO_CENTS:
                            case SlotMachineDenominations.THREE_CENTS:
                            default:
                                this.selectedDenomPhantomTextures[0].DrawMid(641f / 1280f, 565.5f / 720f);
                                break;
                            case SlotMachineDenominations.NICKEL:
                                this.selectedDenomPhantomTextures[1].DrawMid(641f / 1280f, 565.5f / 720f);
                                break;
                            case SlotMachineDenominations.DIME:
                                this.selectedDenomPhantomTextures[2].DrawMid(641f / 1280f, 565.5f / 720f);
                                break;
                            case SlotMachineDenominations.QUARTER:
                                this.selectedDenomPhantomTextures[3].DrawMid(641f / 1280f, 565.5f / 720f);
                                break;
                            case SlotMachineDenominations.DOLLAR:
                                this.selectedDenomPhantomTextures[4].DrawMid(641f / 1280f, 565.5f / 720f);
                                break;
                        }

                        this.selectDenomButton.Draw();
                    }
                }
            }
        }

        /// <summary>
        /// Draws the content of whichever overlay payglassState selects. Draw adds that overlay's
        /// buttons after this returns.
        /// </summary>
        public override void RenderPaycharts()
        {
            if (payglassState == PAYGLASS_STATE_PAYS)
            {
                if (paysPageIndex == 0)
                {
                    winLinesTitlePhantomTexture.DrawMid(639f / 1280f, 100f / 720f);
                    winLinesDiagramPhantomTexture.DrawMid(639f / 1280f, 499f / 720f);
                }
                else
                {
                    additionalInfoTitlePhantomTexture.DrawMid(636f / 1280f, 83.5f / 720);
                    additionalInfoParagraphPhantomTexture.DrawMid(639.5f / 1280f, 482f / 720f);
                }
            }
            else if (payglassState == PAYGLASS_STATE_TOPGLASS)
            {
                // The mobile layout draws only the insert, with a unit-scale transform, vertically
                // centred. Desktop draws the frame, then the insert at 369 px.
                if( bUsingMobileUILayout )
                {
                    RenderTransform topglassTransform = new RenderTransform();
                    topglassTransform.xScale = 1.0f;
                    topglassTransform.yScale = 1.0f;
                    topglassPhantomTexture.DrawMid(638f /1280, 0.5f, topglassTransform);
                }
                else
                {
                    topglassFramePhantomTexture.DrawMid(0.5f, 0.5f);
                    topglassPhantomTexture.DrawMid(638f /1280, 369f/720);
                }
            }
            else if (payglassState == PAYGLASS_STATE_SELECT_DENOM)
            {
                // The denomination title is drawn rotated by 90 degrees and only on desktop. With
                // the mobile layout this state draws nothing here.
                RenderTransform rt = new RenderTransform();

                rt.rotate = 90.0f;

                if( !bUsingMobileUILayout )
                {
                    denomSelectTitle.DrawMid(639f / 1280f, 62f / 720f, rt);
                }
            }
        }

        /// <summary>
        /// Clears the previous spin's sounds and blink marks before the next spin. The jackpot flag
        /// is cleared too, so UpdateSlot will not start the loop after the intro is cut.
        /// </summary>
        public override void PreSpinCleanUp()
        {
            base.PreSpinCleanUp();

            jackpotSoundPlaying = false;
            jackpotIntroSound.Stop();
            jackpotLoopSound.Stop();

            threeReelBangupSample.Stop();

            if (jackpotLoopSound.IsPlaying())
            {
                jackpotLoopSound.SetFadeOut(100f, 100, 8);
            }

            // Every bonus blink cell is reset, so no flashing carries over into the new spin.
            for (int i = 0; i < m_iNumberOfReels; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    bonusBlinkOn[i, j] = false;
                }
            }
        }

        /// <summary>
        /// Fades the free-spin music back in over 1000 ms if it is silent or fading. If no sample
        /// exists yet, free-spin music is started instead.
        /// </summary>
        public void ContinueFreeSpinMusic()
        {
            if (m_pSampleFreeSpinMusic != null)
            {
                if (!m_pSampleFreeSpinMusic.IsPlaying() || m_pSampleFreeSpinMusic.IsFading())
                {
                    this.m_pSampleFreeSpinMusic.SetFadeIn(1000f, 100, 2);
                }
            }
            else
            {
                StartFreeSpinMusic();
            }
        }

        /// <summary>
        /// After the base handling, plays a per-reel trigger sound when the landed reel shows a
        /// bonus symbol, and then plays the reel-stop sound for every landing.
        /// </summary>
        public override void HandleReelLandedEvent(int reel, int row)
        {
            base.HandleReelLandedEvent(reel, row);

            // Reels 0, 1 and 2 each have their own trigger sound, so a bonus symbol on successive
            // reels plays a rising sequence.
            if (reel == 0 && GetNumberOfSymbolsOnReel(reel, GetBonusSymbol(), false) > 0)
            {
                pSample_RODTrigger1.Play();
            }

            if (reel == 1 && GetNumberOfSymbolsOnReel(reel, GetBonusSymbol(), false) > 0)
            {
                pSample_RODTrigger2.Play();
            }

            if (reel == 2 && GetNumberOfSymbolsOnReel(reel, GetBonusSymbol(), false) > 0)
            {
                pSample_RODTrigger3.Play();
            }

            sample_reelStop.Play();
        }

        /// <summary>
        /// Fades out all three spin tracks when a reel starts anticipation. Overrides can add to
        /// this.
        /// </summary>
        public virtual void DoReelAnticipation(int reel)
        {
            this.spinMusic[0].SetFadeOut(100.0f);
            this.spinMusic[1].SetFadeOut(100.0f);
            this.spinMusic[2].SetFadeOut(100.0f);
        }

        /// <summary>
        /// Draws every visible symbol of every reel inside the reel clip rectangle. Each symbol is
        /// shifted down by the reel's scroll offset and sideways by the reel's wiggle.
        /// </summary>
        public override void RenderSymbolsLayer()
        {
            int i = 0;
            int j = 0;
            float x = 0;
            float y = 0;
            // Everything drawn until UnSetClipRect is clipped to the reel window. The two calls
            // must stay paired, or later layers would also be clipped.
            DrawUtils.SetClipRect(SlotUtilityFunctions.GetSlotReelsClipRect(m_eSlotType));

            for (i = 0; i < m_iNumberOfReels; i++)
            {
                for (j = 0; j < m_iNumReelSymbols; j++)
                {
                    // Reels that are fading out and symbols marked invisible are skipped.
                    if (slotReels[i].iFadeState != ReelFadeStates.FADE_OUT && slotReels[i].slotSymbolAnimStates[j] != SymbolAnimStates.INVISIBLE)
                    {
                        PhantomPoint midPoint = SlotUtilityFunctions.GetSymbolMidPosition(i, j, m_eSlotType);
                        x = midPoint.x;
                        y = midPoint.y + slotReels[i].fCurrentYOffset;

                        // The symbol type picks its texture. The sideways shift is at most the
                        // reel's amplitude, at most about 0.0039 of the screen width, and changes
                        // as fAmountMoved grows during a spin.
                        symbolTextures[slotReels[i].slotSymbolTypes[j]].DrawMid(x + reelWiggleAmplitudes[i] * (float)System.Math.Sin(slotReels[i].fAmountMoved * reelWiggleRates[i] +
                                                                        reelWiggleOffsets[i]), y);
                    }
                }
            }

            DrawUtils.UnSetClipRect();
        }

        /// <summary>
        /// After the base adds a line, the case switches to the Play button and plays the sound for
        /// the new line count.
        /// </summary>
        public override void DoBetOnePayline()
        {
            base.DoBetOnePayline();

            m_iMaxRepeatPlayState = 1;

            // Example: going from 4 to 5 lines plays m_pLineBetSound[4], which was loaded as
            // line05.
            if (m_pLineBetSound[m_iPaylinesBetCount - 1] == null)
            {
                m_pLineBetSound[m_iPaylinesBetCount - 1] = new RENNOTIA.Foundation.PhantomSample();
            }

            m_pLineBetSound[m_iPaylinesBetCount - 1].Play();
        }

        public override void DoBetOneLessPayline()
        {
            base.DoBetOneLessPayline();

            m_iMaxRepeatPlayState = 1;

            if (m_pLineBetSound[m_iPaylinesBetCount - 1] == null)
            {
                m_pLineBetSound[m_iPaylinesBetCount - 1] = new RENNOTIA.Foundation.PhantomSample();
            }

            m_pLineBetSound[m_iPaylinesBetCount - 1].Play();
        }

        /// <summary>
        /// After the base adds a credit per line, the case switches to the Play button and the next
        /// rotating bet sound plays.
        /// </summary>
        public override void DoBetOneCredit()
        {
            base.DoBetOneCredit();
            m_iMaxRepeatPlayState = 1;
            // The return value is not needed because the method also updates
            // m_iLinesPlayedSoundToPlay, which is used below.
            GetBetPerLineSounds();
            if (m_pBetPerLineSound[m_iLinesPlayedSoundToPlay] == null)
            {
                m_pBetPerLineSound[m_iLinesPlayedSoundToPlay] = new RENNOTIA.Foundation.PhantomSample();
            }
            m_pBetPerLineSound[m_iLinesPlayedSoundToPlay].Play();
        }

        /// <summary>
        /// Advances the rotating sound index: 0 → 1 → 2 → 3 → 4 → 0. The first call after startup
        /// returns 1, and the value never leaves 0 to 4.
        /// </summary>
        public int GetBetPerLineSounds()
        {
            if (m_iLinesPlayedSoundToPlay >= 4)
            {
                m_iLinesPlayedSoundToPlay = 0;
            }
            else
            {
                m_iLinesPlayedSoundToPlay++;
            }

            return m_iLinesPlayedSoundToPlay;
        }

        /// <summary>
        /// After the base removes a credit per line, the case switches to the Play button.
        /// </summary>
        public override void DoBetOneLessCredit()
        {
            base.DoBetOneLessCredit();

            m_iMaxRepeatPlayState = 1;

            m_pBetPerLineSound[(int)UnityEngine.Mathf.Min(0, m_iBetPerLine - 1)].Play();
        }

        /// <summary>
        /// Stops all symbol animations, then animates only the symbols of the current winning line.
        /// For a payline, these are its matching or wild symbols. For a specific-symbols win, these
        /// are the listed positions.
        /// </summary>
        public override void SetAllWinningSymbolsToAnimate()
        {
            SetAllSymbolsState(SymbolStates.IDLE);

            if (m_iCurrentWinningLineIndex >= 0)
            {
                int i, j;
                SlotSymbolPosition tempSymbolPosition;
                WinningLineInfo wli = currentWinningLines[m_iCurrentWinningLineIndex];

                // Walks the first winningSymbolCount reels from left to right, taking the row from
                // the payline shape. A symbol animates if it is the winning type or the wild.
                if (wli.winningLineType == WinningLineTypes.NORMAL_PAYLINE)
                {
                    for (i = 0; i < wli.winningSymbolCount; i++)
                    {
                        j = SlotUtilityFunctions.GetPaylineShape(wli.paylineIndex, m_eSlotType).paylineIndexes[i];

                        if (wli.IsWinningSymbolType(slotReels[i].GetReelSymbol(j)) || slotReels[i].GetReelSymbol(j) == GetWildSymbol())
                        {
                            slotReels[i].SetSymbolToAnimate(j);
                        }
                    }
                }
                else if (wli.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
                {
                    // Specific-symbol wins, such as scatters, carry their own reel and row list,
                    // so no payline shape is needed.
                    for (int n = 0; n < wli.symbolsOfInterest.Size(); n++)
                    {
                        tempSymbolPosition = wli.symbolsOfInterest[n];
                        slotReels[tempSymbolPosition.reel].SetSymbolToAnimate(tempSymbolPosition.row);
                    }
                }
            }
        }

        /// <summary>
        /// Moves to the next winning line and restarts its highlight walk and animations. Wrapping
        /// past the last line marks that all lines have been shown.
        /// </summary>
        public override void AdvanceWinningLines()
        {
            int iOldWinningLine = m_iCurrentWinningLineIndex;

            // Example with two lines: index 0 → 1, then 1 → 2, which wraps to 0 and sets
            // m_bShownAllWinningPaylines.
            if ((++m_iCurrentWinningLineIndex) >= currentWinningLines.Size())
            {
                m_iCurrentWinningLineIndex = 0;

                m_bShownAllWinningPaylines = true;
            }

            // With a single winning line, the index wraps back to itself, so m_bChangedPaylines is
            // not set.
            if (m_iCurrentWinningLineIndex != iOldWinningLine)
            {
                m_bChangedPaylines = true;
            }

            // Restarts the per-reel highlight at reel 0 for the new line.
            paylineSymbolIndex = 0;
            paylineSymbolTimer = PhantomUtil.PhantomGetTimeMS();

            SetAllWinningSymbolsToAnimate();
            RestartSymbolAnimations();

            m_pSampleWinningSymbol.Stop();
            m_pSampleWinningWild.Stop();

            // After one full pass through all lines, later changes are silent.
            if (!m_bShownAllWinningPaylines)
            {
                PlayWinningSymbolSound();
            }
        }

        /// <summary>
        /// Advances the per-reel highlight every paylineSymbolCycleRate ms and the winning line
        /// every m_fPaylineCycleRate ms, broadcasting each line change.
        /// </summary>
        public override void UpdatePaylineLayer()
        {
            if (m_eGameState == GameStates.SHOWING_PAYOUTS || m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
            {
                // Without winning lines, there is nothing to cycle, and both timers are left
                // alone.
                if (currentWinningLines.Size() < 1)
                {
                    return;
                }

                // With the 500 ms rate, the index reaches 3 after 1500 ms and stops the highlight
                // for the rest of the line's 3000 ms.
                if ((PhantomUtil.PhantomGetTimeMS() - paylineSymbolTimer) > paylineSymbolCycleRate)
                {
                    paylineSymbolIndex++;
                    paylineSymbolTimer = PhantomUtil.PhantomGetTimeMS();
                }

                // The line changes after more than 3000 ms. The timer resets only here, so each
                // line gets a full cycle from the moment it became current.
                if ((PhantomUtil.PhantomGetTimeMS() - m_fPaylineChangedTimer) > m_fPaylineCycleRate)
                {
                    AdvanceWinningLines();
                    m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();

                    SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(currentWinningLines, m_iCurrentWinningLineIndex, false));
                }
            }
        }

        /// <summary>
        /// Winning-symbol sounds play only outside free spins.
        /// </summary>
        public override void PlayWinningSymbolSound()
        {
            if (!this.m_bDoingFreeSpins)
            {
                base.PlayWinningSymbolSound();
            }
        }

        public override void AwardRemainingCredits()
        {
            base.AwardRemainingCredits();
        }

        /// <summary>
        /// Picks the spin length in ms before a reel may stop. There is a base of 400, plus 1500 if
        /// the reel is slowing down, plus a random extra.
        /// </summary>
        public override float GetNorvaTixDuration(int reel)
        {
            float milliDuration = 0.0f;

            // randGen 0 to 59 adds nothing, 60 to 89 adds a random 0 to 75 (int overload, upper
            // bound 76 excluded), and 90 to 99 adds 75. Example: randGen 72 with a draw of 30
            // gives 30 + 400 = 430 ms.
            int randGen = UnityEngine.Random.Range(0, 100);
            if (randGen < 60)
            {
                milliDuration = 0.0f;
            }
            else if (randGen < 90)
            {
                milliDuration = UnityEngine.Random.Range(0, 90 - 14);
            }
            else
            {
                milliDuration = 75;
            }

            // Reels marked for slow-down spin 1500 ms longer.
            if (slotReels[reel].bDoingReelSlowDown)
            {
                milliDuration += 1500;
            }

            milliDuration += 400;

            return milliDuration;
        }

        /// <summary>
        /// Updates each reel and saved reel, then allows reels to stop strictly left to right.
        /// </summary>
        public override void UpdateGameObjects()
        {
            int i = 0;

            for (i = 0; i < m_iNumberOfReels; i++)
            {
                if (slotReels[i] != null)
                {
                    slotReels[i].Update();
                }

                if (m_SavedReels[i] != null)
                {
                    m_SavedReels[i].Update();
                }
            }

            // Reel 0 may always stop. Reel i + 1 may stop only once reel i is done, so reel 2
            // never lands before reel 1.
            slotReels[0].SetOKToStopSpinning(true);

            for (i = 0; i < (m_iNumberOfReels - 1); i++)
            {
                if (slotReels[i].IsDoneSpinning())
                {
                    slotReels[i + 1].SetOKToStopSpinning(true);
                }
            }
        }

        /// <summary>
        /// After the base overlay, draws the same overlay texture centred on each reel, 253 px
        /// apart: 387.5, 640.5 and 893.5 px across.
        /// </summary>
        public override void RenderSymbolOverlayLayer()
        {
            base.RenderSymbolOverlayLayer();

            if (reelOverlay != null)
            {
                for (int i = 0; i < m_iNumberOfReels; i++)
                {
                    // The overlay is drawn only if it has been created, which happens in
                    // InitButtons.
                    reelOverlay.DrawMid((387.5f + (253 * i)) / 1280f, 307f / 720f);
                }
            }
        }

        /// <summary>
        /// Handles only IDLE, which stops every symbol animation on every reel. All other states do
        /// nothing here.
        /// </summary>
        public override void SetAllSymbolsState(SymbolStates symState)
        {
            if (symState == SymbolStates.IDLE)
            {
                for (int i = 0; i < m_iNumberOfReels; i++)
                {
                    slotReels[i].StopAllSymbolAnimations();
                }
            }
        }

        public override void SetPaylinePayout(PhantomArrayList<int> paylineSymbols, int payline)
        {
            base.SetPaylinePayout(paylineSymbols, payline);
        }

        public override void RestartSymbolAnimations()
        {
        }

        /// <summary>
        /// Returns stop 0 for every reel. SetAllReelsToSpin and SetReelToSpin take their stops from
        /// this method.
        /// </summary>
        protected override int GetNewReelStop(int reel)
        {
            return 0;
        }

        /// <summary>
        /// Every sound type maps to null in this class.
        /// </summary>
        public override PhantomSample GetSlotSoundFilename(SoundTypes eSoundType)
        {
            switch (eSoundType)
            {
                case SoundTypes.INTRO:
                    return null;
                case SoundTypes.LEVER_PULL:
                    return null;
                case SoundTypes.REEL_STOP:
                    return null;
                case SoundTypes.SMALL_JACKPOT:
                    return null;
                case SoundTypes.LARGE_JACKPOT:
                    return null;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Payout multiplier is fixed at 1.
        /// </summary>
        public override int GetMultiplierForPayout()
        {
            return 1;
        }

        /// <summary>
        /// Applies the event's visible flag to both the visibility and the enabled state of the
        /// denomination button. The mobile layout ignores the event.
        /// </summary>
        public override void HandleChangeDenomButtonState(SlotEvent e)
        {
            // Select Denom
            if(!bUsingMobileUILayout)
            {
                this.selectDenomButton.SetVisible(((SlotEventChangeDenomButtonState)e).visible);
                this.selectDenomButton.SetEnabled(((SlotEventChangeDenomButtonState)e).visible);
            }
        }

        /// <summary>
        /// The bundle is flushed after the base flush, so it must have been created by
        /// InitAssetBundles before any flush call.
        /// </summary>
        public override void FlushAllTextures(float fTime)
        {
            base.FlushAllTextures(fTime);

            bundle.Flush();
        }
    }
    // end ThreeReelMechanicalSlotGame
}    // end namespace RENNOTIA.Foundation.Slot
