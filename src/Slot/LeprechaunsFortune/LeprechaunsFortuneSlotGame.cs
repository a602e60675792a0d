/*
 * Runs a five-reel, four-row slot game with 13 symbols, 50 paylines bet two at a time, and a
 * free-spin feature in which wilds stay stuck in place until the feature ends. An init coroutine
 * loads the asset bundle, the atlas JSON and the sounds, and the other Init overrides build
 * textures, tile maps, fonts, sprites and buttons from those assets. A nested abstract math model
 * supplies the pay table and the reel probabilities. Three or more bonus symbols outside free
 * spins queue an intro bonus (ID 1) and a 10-spin free-spin bonus (ID 2), and during free spins
 * one retrigger (ID 3) per round adds five spins. Reel-landed events drive scatter sounds,
 * anticipation and sticky-wild activation. SetSlotToPayout picks a big-win tier and hands over to
 * StartCountup, and the free-spin win meter adds the triggering spin's scatter win, which
 * SetFreeSpinWinOffset stores as an offset.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.LeprechaunsFortune
{
    /// <summary>
    /// Overrides the hooks of TORVOVANFiveByFourSlotGame to give this game its assets, symbol set,
    /// bet stepping, bonus queueing and free-spin presentation; most state lives in inherited
    /// fields that these overrides read and write.
    /// </summary>
    public class LeprechaunsFortuneSlotGame : TORVOVANFiveByFourSlotGame
    {

        #region Unity Implementations

        /// <summary>
        /// These Unity lifecycle methods only forward to the base class; all game-specific setup
        /// happens in the Init* overrides further down.
        /// </summary>
        public override void Awake () {
            base.Awake ();
        }

        public override void Start () {
            base.Start ();
        }

        public override void OnDestroy () {
            base.OnDestroy ();
        }

        #endregion

        #region Slot Game Overrides
        /// <summary>
        /// Switches the layout and rules between two variants. When set, the free-spin box is moved
        /// and shown during free spins and the denomination is hidden then, the paychart rect is
        /// set to the reel plate rect, the retrigger bonus hides payline info, and skill stops are
        /// refused during free spins.
        /// </summary>
        public bool bUseRetailVersion = false;
        /// <summary>
        /// A concrete subclass fills the base-game reel probabilities, the free-spin reel
        /// probabilities and the symbol pay table; the game reaches it only through the mathModel
        /// field.
        /// </summary>
        public abstract class LeprechaunsFortuneMathClass : PhantomMathModel
        {
            public abstract void InitReelProbs(SlotReel[] slotReels);
            public abstract void InitFreeSpinReelProbs(SlotReel[] slotReels);
            public abstract void InitSymbolPays(int[,] symbolPays);
        }

        /// <summary>
        /// Every math call (InitMathModel, InitSymbolPays, InitReelProbs, InitFreeSpinReelProbs)
        /// dereferences this field with no null check, so it must be assigned before those Init
        /// steps run.
        /// </summary>
        public LeprechaunsFortuneMathClass mathModel;

        /// <summary>
        /// Maps a bonus unique ID to a stats label. Only ID 2, the free-spin bonus queued in
        /// AddPrePayBonusRoundsToQueue, has a name; ID 1 (trigger display), ID 3 (retrigger) and
        /// any other ID give an empty string.
        /// </summary>
        public static string GetBonusStatsName(int iUniqueID)
        {
            switch (iUniqueID)
            {
            case 2:
                return "Free Spins";

            default:
                return string.Empty;
            }
        }

        /// <summary>
        /// Passed together with the bundle file name to PhantomAssetBundle.Init in
        /// InitAssetBundles.
        /// </summary>
        static public int LeprechaunsFortuneSlotGameBundleVersion = 1;

        // symbol numbers
        protected const int LF_SYMBOL_RAINBOW = 0;
        /// <summary>
        /// Symbol numbers index animatingSymbols and iSymbolRank and are the values stored in the
        /// reels' slotSymbolTypes, so each constant must match its slot in InitAnimatingTileMaps
        /// and in the table built by InitMathModel.
        /// </summary>
        protected const int LF_SYMBOL_FAIRY = 1;
        protected const int LF_SYMBOL_CLOVER = 2;
        protected const int LF_SYMBOL_MUSHROOM = 3;
        protected const int LF_SYMBOL_FIDDLE = 4;
        protected const int LF_SYMBOL_ACE = 5;
        protected const int LF_SYMBOL_KING = 6;
        protected const int LF_SYMBOL_QUEEN = 7;
        protected const int LF_SYMBOL_JACK = 8;
        protected const int LF_SYMBOL_TEN = 9;
        protected const int LF_SYMBOL_NINE = 10;
        protected const int LF_SYMBOL_BONUS = 11;
        protected const int LF_SYMBOL_WILD = 12;
        /// <summary>
        /// Used to size animatingSymbols. It also serves as the frame count at which the win
        /// animation wraps in RenderCreditAndBetInformation, and as an argument to the small
        /// big-win tile animation.
        /// </summary>
        protected const int LF_SYMBOL_COUNT = 13;

        protected const int animatedSymbolTilemapCount = 8;
        /// <summary>
        /// These three counts are copied into base-class settings in InitPreAssetVariables.
        /// </summary>
        public const int LF_NUMBER_OF_COUNTER_LOOPS = 4;
        public const int LF_NUMBER_OF_SMALL_PAY_SOUNDS = 0;
        public const int LF_NUMBER_OF_BONUS_TRIGGERS = 0;

        public const int LF_INITIAL_STATE = 0;
        public const int LF_BONUS_FS_SETUP = 1;
        public const int LF_BONUS_FREE_SPIN = 2;
        public const int LF_BONUS_RETRIGGER = 3;

        // font
        protected UnityEngine.Texture2D t2dTallyAwardFont69x116;
        /// <summary>
        /// Two info banners; iCurrentInfoBanner alternates between 0 and 1 in PreSpinCleanUp, which
        /// keeps it inside this array.
        /// </summary>
        protected PhantomTexture[] lf_InfoBanners_Texture =  new PhantomTexture[2];

        // drawables & sprites
        protected UnityEngine.Texture2D pressToStartBonusButton000;


        protected UnityEngine.Texture2D t2dTally;
        protected UnityEngine.Texture2D t2dOrionPaylineColors;
        protected UnityEngine.Texture2D t2dOrionSkittles;

        private PhantomJSONData jsonData;

        protected PhantomTexture Help1;
        protected PhantomTexture Help2;
        protected PhantomTexture Help3;
        protected PhantomTexture Help4;

        protected PhantomTileMap[] m_pFreeSpinSpinsAwardedTilemap = new PhantomTileMap[4];
        protected PhantomSprite[] m_pFreeSpinSpinsAwardedSprite = new PhantomSprite[4];

        protected PhantomFont pfTallyAwardFont69x116;

        protected PhantomTexture ptTenFreeSpinsAwarded;
        protected PhantomTexture ptRetrigger;
        protected PhantomTexture ptLeprechaunsFortuneFeature;
        protected PhantomTexture ptGreenSquare;
        protected PhantomTexture ptTotalWin;
        protected PhantomTexture ptTally;
        protected PhantomTexture ptOrionPaylineColors;
        protected PhantomTexture ptOrionSkittles;

        protected PhantomTexture ptHelpButtonAssets0;
        protected PhantomTexture ptHelpButtonAssets1;
        protected PhantomTexture ptHelpButtonAssets2;
        protected PhantomTexture ptHelpButtonAssets3;
        protected PhantomTexture ptHelpButtonAssets4;
        protected PhantomTexture ptHelpButtonAssets5;
        protected PhantomTexture ptHelpButtonAssets6;
        protected PhantomTexture ptHelpButtonAssets7;
        protected PhantomTexture ptHelpButtonAssets8;
        protected PhantomTexture ptHelpButtonAssets9;
        protected PhantomTexture ptHelpButtonAssets10;
        protected PhantomTexture ptHelpButtonAssets11;

        protected PhantomTexture ptDownArrow;
        protected PhantomTexture ptUpArrow;
        protected PhantomTexture ptChangeDenomStandard;
        protected PhantomTexture ptChangeDenomClicked;
        protected PhantomTexture ptFreeSpinBox;
        protected PhantomTexture ptHelpStandard;
        protected PhantomTexture ptInfoText1;
        protected PhantomTexture ptInfoText2;

        protected PhantomSprite psTenFreeSpinsAwarded;
        protected PhantomSprite psRetrigger;
        protected PhantomSprite psLeprechaunsFortuneFeature;
        protected PhantomSprite psGreenSquare;
        protected PhantomSprite psTotalWin;
        protected PhantomSprite psTally;

        protected PhantomSprite psDownArrow;
        protected PhantomSprite psUpArrow;
        protected PhantomSprite psChangeDenomStandard;
        protected PhantomSprite psChangeDenomClicked;
        protected PhantomSprite psFreeSpinBox;
        protected PhantomSprite psHelpStandard;
        protected PhantomSprite psInfoText1;
        protected PhantomSprite psInfoText2;


        protected PhantomTexture m_pHelpBackgroundTexture;



        protected PhantomTileMap m_pStaticSymbolTilemap;

        protected PhantomTexture lf_FreeSpinsCounter_Texture;

        protected PhantomTexture lf_HelpButtonMO_Texture;

        protected PhantomFont lf_TallyText_Font;
        protected PhantomSprite lf_TallyText_Sprite;
        protected PhantomTexture lf_TallyScreen_Texture;
        protected PhantomSprite lf_TallyScreen_Sprite;
        protected PhantomTexture lf_RetriggerTally_Texture;
        protected PhantomSprite lf_RetriggerTally_Sprite;
        protected PhantomTexture lf_TallyTotalWin_Texture;
        protected PhantomSprite lf_TallyTotalWin_Sprite;

        

        /// <summary>
        /// Flips between 0 and 1 on every spin in PreSpinCleanUp.
        /// </summary>
        protected int iCurrentInfoBanner;

        protected PhantomTileMap m_pFreeSpinStartButtonTilemap;
        protected PhantomSprite m_pFreeSpinStartButtonSprite;

        // free spins awarded
        protected PhantomTexture m_pAwardedTexture;
        protected PhantomSprite m_pAwardedSprite;

        protected PhantomTexture m_pWinsDoubledTexture;
        protected PhantomSprite m_pWinsDoubledSprite;

        protected PhantomSprite m_pFreeSpinsRemainTextSprite;

        protected PhantomTileMap m_pCreditsWonTilemap;
        protected PhantomSprite m_pCreditsWonSprite;
        protected PhantomSprite m_pCreditsWonTextSprite;

        // meters
        protected PhantomTexture winFSMeterSmallFontTexture;
        protected PhantomTexture winFSMeterMediumFontTexture;
        protected PhantomTexture winFSMeterLargeFontTexture;

        protected PhantomTexture m_pTransitionBlueOverlayTexture;
        protected PhantomSprite m_pTransitionBlueOverlaySprite;

        protected PhantomFont winFSMeterSmallFont;
        protected PhantomFont winFSMeterMediumFont;
        protected PhantomFont winFSMeterLargeFont;

        protected PhantomTileMap m_pBonusStartButtonTilemap;
        protected PhantomSprite m_pStartButtonSprite;

        //buttons
        protected PhantomButton lfDecreaseBetButton;
        protected PhantomButton lfIncreaseBetButton;
        protected PhantomButton lfChangeDenom;
        protected PhantomButton lfMenuButton;

        #region ALL SOUNDS TO BE GETTING LOADED!!
        protected PhantomSample m_pSampleBase2Bonus;
        protected PhantomSample m_pSampleBonusTally;
        protected PhantomSample m_pSampleBonus2Base;
        protected PhantomSample m_pSampleCymroll;
        protected PhantomSample m_pSampleFreeSpinIntro;
        protected PhantomSample[] lfBangSamples = new PhantomSample[25];

        protected PhantomSample[] m_pBonusSampleTrigger = new PhantomSample[5];

        protected PhantomSample sampleAlert;

        protected PhantomSample sampleB_Trigger1;
        protected PhantomSample sampleB_Trigger2;
        protected PhantomSample sampleB_Trigger3;

        protected PhantomSample sampleBangUp_Fast;
        protected PhantomSample sampleBangUp_Loop;
        protected PhantomSample sampleBangUp_Single;

        protected PhantomSample sampleBig_Win;

        protected PhantomSample sampleBill_In;

        protected PhantomSample sampleChange_Btn;

        protected PhantomSample sampleCoin_In;

        protected PhantomSample sampleCoin_Reject;

        protected PhantomSample sampleCoinDrop;

        protected PhantomSample sampleDenom;

        protected PhantomSample sampleDenom_Pick;

        protected PhantomSample sampleDummy_Signal;

        protected PhantomSample sampleH_Back;

        protected PhantomSample sampleH_Exit;

        protected PhantomSample sampleH_Forward;

        protected PhantomSample sampleHelp;

        protected PhantomSample sampleHit2;

        protected PhantomSample sampleJP_Music_Loop;

        protected PhantomSample sampleJP_SFX;

        protected PhantomSample sampleLine_Bet1;

        protected PhantomSample sampleLine_Bet2;

        protected PhantomSample sampleLine_Bet3;

        protected PhantomSample sampleLine_Bet4;

        protected PhantomSample sampleLine_Bet5;

        protected PhantomSample sampleLine1;

        protected PhantomSample sampleLine2;

        protected PhantomSample sampleLine3;

        protected PhantomSample sampleLine4;

        protected PhantomSample sampleLine5;

        protected PhantomSample sampleMoversJackpot;

        protected PhantomSample sampleRe_Spin;

        protected PhantomSample sampleReel_Stop;

        protected PhantomSample sampleNorvaTix1;

        protected PhantomSample sampleNorvaTix2;

        protected PhantomSample sampleNorvaTix3;

        protected PhantomSample sampleSpin_Btn;

        protected PhantomSample sampleVolume;
        #endregion

        protected PhantomSprite[,] m_pWildFreezeOverlaySprite = new PhantomSprite[5,4];
        protected PhantomSprite m_pTransitionToFreeSpinsSprite;

        protected PhantomSprite m_pAnticipationSprite;

        protected PhantomSprite waitingSprite;

        protected bool bPlayRainbow = false;

        /// <summary>
        /// Counts bonus symbols seen in landing order on reels 0 to 2 during the current spin.
        /// ResetSpinBasedVariables clears it, and HandleReelLandedEvent uses it to decide whether
        /// the next scatter sound and the anticipation may start.
        /// </summary>
        protected int bonusesLanded = 0;
        protected int betNum = 0;
        /// <summary>
        /// Set when a retrigger is queued and cleared only when a new free-spin round starts, so
        /// each round can be retriggered at most once and gain five extra spins.
        /// </summary>
        protected bool bHasRetriggeredOnceThisRound = false;

        protected bool[,] bStickyWild = new bool[5,4];

        /// <summary>
        /// One sticky wild per reel cell, indexed [reel, row - 1] because symbol rows are 1-based
        /// (rows 1 to 4 map to indices 0 to 3). The objects are built in InitAssetBundles and only
        /// activated while free spins run.
        /// </summary>
        protected StickyWild[,] swStickyWild = new StickyWild[5,4];

        protected PhantomTileMap m_pWildFreezeOverlayTileMap;

        /// <summary>
        /// The bundle object is kept after Unload so that FlushAllTextures can still call Flush on
        /// it.
        /// </summary>
        PhantomAssetBundle bundle;

        /// <summary>
        /// The reference resolution. Positions and sizes in this class are written as pixel values
        /// divided by 1280 or 720, giving fractions of the screen.
        /// </summary>
        protected float SCREEN_WIDTH = 1280f;
        protected float SCREEN_HEIGHT = 720f;

        public LeprechaunsFortuneSlotGame() : base()
        {
        }
        /// <summary>
        /// Sets the bet layout before assets load: 50 paylines that are bet two at a time, four
        /// paycharts, and the default bet per line from configuration.
        /// </summary>
        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();

            animatingSymbolCount = LF_SYMBOL_COUNT;

            m_iNumberOfPaylines = 50;
            m_iLinesPerBet = 2;
            m_iNumberOfPaycharts = 4;
            m_iPaylinesBetCount = 50;
            m_iBetPerLine = CONFIG_defaultBetPerLine;
            m_iNumberOfSmallPaySounds = LF_NUMBER_OF_SMALL_PAY_SOUNDS;
            m_iNumberOfNormalPayCounterLoops = LF_NUMBER_OF_COUNTER_LOOPS;

            // Shifts all 17 denomination rects up and left by 0.01 in place. Each call shifts them
            // again, so this step relies on running once per instance; the 17 entries match the
            // denomination loop in RenderDashboardInformationText.
            for( int i = 0; i < 17; ++i )
            {
                denomDrawRects[ i ].x -= 0.01f;
                denomDrawRects[ i ].y -= 0.01f;
            }
        }

        /// <summary>
        /// Appends this game's loading coroutine after the ones the base class adds, so it runs as
        /// one step of the shared init queue.
        /// </summary>
        public override void AddInitAssetBundlesMethods()
        {
            base.AddInitAssetBundlesMethods();
            InitCoroutineQueue.Add( InitAssetBundles() );
        }

        /// <summary>
        /// Loads everything from the game's asset bundle, yielding between heavy steps so the work
        /// is spread across frames. The textures, tile maps and sticky wilds built from jsonData
        /// elsewhere depend on it having run. The final EndInitCoroutine call reports to the init
        /// queue that this step has finished.
        /// </summary>
        private IEnumerator InitAssetBundles()
        {
            bundle = new PhantomAssetBundle();
            bundle.Init( "LeprechaunsFortune.unity3d", LeprechaunsFortuneSlotGameBundleVersion );
            // Polls once per frame until the bundle reports that it can be loaded from.
            while( !bundle.ReadyForLoad() ){ yield return null; }

            // Five atlas pages are loaded one per frame and then handed together to
            // PhantomJSONData, so named images such as "Symbols", "Help1" or "Symbols067" resolve
            // to a region on one of these pages.
            string[] jsonFilenameArray = {
                "LeprechaunsFortune_A0",
                "LeprechaunsFortune_A1",
                "LeprechaunsFortune_A2",
                "LeprechaunsFortune_A3",
                "LeprechaunsFortune_A4"};
            UnityEngine.Texture2D[] textureArray = new UnityEngine.Texture2D[jsonFilenameArray.Length];
            for( int looper = 0; looper < jsonFilenameArray.Length; ++looper )
            {
                textureArray[looper] = bundle.Load<UnityEngine.Texture2D>( jsonFilenameArray[looper] );
                yield return null;
            }
            jsonData = new PhantomJSONData();
            jsonData.Load( bundle, jsonFilenameArray, "", textureArray );
            yield return null;

            // Builds 5 x 4 = 20 sticky wilds, one per visible cell. Each is placed at symbol row y
            // + 1, because row 0 is outside the visible grid, and starts deactivated.
            for( int x = 0; x < 5; ++x )
            {
                for( int y = 0; y < 4; ++y )
                {
                    swStickyWild[x,y] = new StickyWild(m_eSlotType, x, y, false, true);
                    swStickyWild[x,y].SetTexture(new PhantomTexture(jsonData, "Symbols067", 1280, 720));
                    swStickyWild[x,y].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(x,y + 1,m_eSlotType));
                    swStickyWild[x,y].DeActivate(PhantomUtil.PhantomGetTimeMS());
                }
            }

            // The free-spin reel plate reuses the base reel plate texture.
            reelPlateTexture = bundle.Load<Texture2D>( "Reelplate" );
            freeSpinReelPlateTexture = reelPlateTexture;

            t2dTallyAwardFont69x116 = bundle.Load<UnityEngine.Texture2D>( "TallyAwardFont69x116" );

            t2dTally = bundle.Load<UnityEngine.Texture2D>( "tally" );
            t2dOrionPaylineColors = bundle.Load<UnityEngine.Texture2D>( "OrionPaylineColors_50" );
            t2dOrionSkittles = bundle.Load<UnityEngine.Texture2D>( "OrionSkittles" );
            pressToStartBonusButton000 = bundle.Load<Texture2D>( "FreeSpins_StartBonus" );

            sampleAlert = new PhantomSample();
            sampleAlert.LoadSound( bundle, "Alert" );

            sampleB_Trigger1 = new PhantomSample();
            sampleB_Trigger1.LoadSound( bundle, "Reel_Scatter1" );
            sampleB_Trigger2 = new PhantomSample();
            sampleB_Trigger2.LoadSound( bundle, "Reel_Scatter2" );
            sampleB_Trigger3 = new PhantomSample();
            sampleB_Trigger3.LoadSound( bundle, "Reel_Scatter3" );

            sampleBangUp_Fast = new PhantomSample();
            sampleBangUp_Fast.LoadSound( bundle, "BangUp_Fast" );
            sampleBangUp_Loop = new PhantomSample();
            sampleBangUp_Loop.LoadSound( bundle, "BangUp_Loop" );
            sampleBangUp_Single = new PhantomSample();
            sampleBangUp_Single.LoadSound( bundle, "BangUp_Single" );

            // The big-win sound, the free-spin music and the free-spin intro loop (further down)
            // are inherited sample fields that are filled here from this game's bundle.
            bigWinSound = new PhantomSample();
            bigWinSound.LoadSound( bundle, "Big_Win" );

            sampleBill_In = new PhantomSample();
            sampleBill_In.LoadSound( bundle, "Bill_In" );

            m_pSampleFreeSpinMusic = new PhantomSample();
            m_pSampleFreeSpinMusic.LoadSound( bundle, "bonus_lvl_3" );

            sampleChange_Btn = new PhantomSample();
            sampleChange_Btn.LoadSound( bundle, "Change_Btn" );

            sampleCoin_In = new PhantomSample();
            sampleCoin_In.LoadSound( bundle, "Coin_In" );

            sampleCoin_Reject = new PhantomSample();
            sampleCoin_Reject.LoadSound( bundle, "Coin_Reject" );

            sampleCoinDrop = new PhantomSample();
            sampleCoinDrop.LoadSound( bundle, "CoinDrop" );

            sampleDenom = new PhantomSample();
            sampleDenom.LoadSound( bundle, "Denom" );

            sampleDenom_Pick = new PhantomSample();
            sampleDenom_Pick.LoadSound( bundle, "Denom_Pick" );

            sampleH_Back = new PhantomSample();
            sampleH_Back.LoadSound( bundle, "H_Back" );

            sampleH_Exit = new PhantomSample();
            sampleH_Exit.LoadSound( bundle, "H_Exit" );

            sampleH_Forward = new PhantomSample();
            sampleH_Forward.LoadSound( bundle, "H_Forward" );

            sampleHelp = new PhantomSample();
            sampleHelp.LoadSound( bundle, "Help" );

            sampleHit2 = new PhantomSample();
            sampleHit2.LoadSound( bundle, "Hit2" );

            sampleJP_Music_Loop = new PhantomSample();
            sampleJP_Music_Loop.LoadSound( bundle, "JP_Music_Loop" );

            sampleJP_SFX = new PhantomSample();
            sampleJP_SFX.LoadSound( bundle, "JP_SFX" );

            sampleLine_Bet1 = new PhantomSample();
            sampleLine_Bet1.LoadSound( bundle, "Line_Bet1" );

            sampleLine_Bet2 = new PhantomSample();
            sampleLine_Bet2.LoadSound( bundle, "Line_Bet2" );

            sampleLine_Bet3 = new PhantomSample();
            sampleLine_Bet3.LoadSound( bundle, "Line_Bet3" );

            sampleLine_Bet4 = new PhantomSample();
            sampleLine_Bet4.LoadSound( bundle, "Line_Bet4" );

            sampleLine_Bet5 = new PhantomSample();
            sampleLine_Bet5.LoadSound( bundle, "Line_Bet5" );

            sampleLine1 = new PhantomSample();
            sampleLine1.LoadSound( bundle, "Line1" );

            sampleLine2 = new PhantomSample();
            sampleLine2.LoadSound( bundle, "Line2" );

            sampleLine3 = new PhantomSample();
            sampleLine3.LoadSound( bundle, "Line3" );

            sampleLine4 = new PhantomSample();
            sampleLine4.LoadSound( bundle, "Line4" );

            sampleLine5 = new PhantomSample();
            sampleLine5.LoadSound( bundle, "Line5" );

            sampleMoversJackpot = new PhantomSample();
            sampleMoversJackpot.LoadSound( bundle, "MoversJackpot" );

            sampleRe_Spin = new PhantomSample();
            sampleRe_Spin.LoadSound( bundle, "Re_Spin" );

            sampleReel_Stop = new PhantomSample();
            sampleReel_Stop.LoadSound( bundle, "Reel_Stop" );

            sampleNorvaTix1 = new PhantomSample();
            sampleNorvaTix1.LoadSound( bundle, "NorvaTix1" );

            sampleNorvaTix2 = new PhantomSample();
            sampleNorvaTix2.LoadSound( bundle, "NorvaTix2" );

            sampleNorvaTix3 = new PhantomSample();
            sampleNorvaTix3.LoadSound( bundle, "NorvaTix3" );

            sampleSpin_Btn = new PhantomSample();
            sampleSpin_Btn.LoadSound( bundle, "Spin_Btn" );

            sampleVolume = new PhantomSample();
            sampleVolume.LoadSound( bundle, "Volume" );

            m_pSampleFreeSpinIntro = new PhantomSample();
            m_pSampleFreeSpinIntro.LoadSound( bundle, "BonusIntroLoop" );

            // Releases the bundle after the last load. The bundle object itself stays referenced
            // for FlushAllTextures.
            bundle.Unload();

            InitCoroutineQueue.EndInitCoroutine();
        }

        /// <summary>
        /// Creates the named atlas textures from jsonData, so it needs InitAssetBundles to have
        /// completed; 1280 x 720 is the reference size the atlas regions are measured against.
        /// </summary>
        public override void InitPhantomTextures()
        {
            base.InitPhantomTextures();

            ptDownArrow = new PhantomTexture(jsonData, "DownArrow", 1280, 720);
            Help1 = new PhantomTexture(jsonData, "Help1", 1280, 720);
            Help2 = new PhantomTexture(jsonData, "Help2", 1280, 720);
            Help3 = new PhantomTexture(jsonData, "Help3", 1280, 720);
            Help4 = new PhantomTexture(jsonData, "Help4", 1280, 720);
            ptInfoText1 = new PhantomTexture(jsonData, "InfoText1", 1280, 720);
            ptInfoText2 = new PhantomTexture(jsonData, "InfoText2", 1280, 720);
            ptLeprechaunsFortuneFeature = new PhantomTexture(jsonData, "LeprechaunsFortuneFeature", 1280, 720);
            ptRetrigger = new PhantomTexture(jsonData, "Retrigger", 1280, 720);
            ptTotalWin = new PhantomTexture(jsonData, "TotalWin", 1280, 720);
            ptUpArrow = new PhantomTexture(jsonData, "UpArrow", 1280, 720);
            ptTenFreeSpinsAwarded = new PhantomTexture(jsonData, "TenFreeSpinsAwarded", 1280, 720);
            ptChangeDenomStandard = new PhantomTexture(jsonData, "ChangeDenomStandard", 1280, 720);
            ptGreenSquare = new PhantomTexture(jsonData, "GreenSquare", 1280, 720);
            ptChangeDenomClicked = new PhantomTexture(jsonData, "ChangeDenomClicked", 1280, 720);
            ptHelpStandard = new PhantomTexture(jsonData, "HelpStandard", 1280, 720);
            ptFreeSpinBox = new PhantomTexture(jsonData, "FreeSpinBox", 1280, 720);

            // A custom one-cent denomination image sized 68 x 68 pixels at the reference
            // resolution, drawn on the denomination button when the denomination is fixed at one
            // cent.
            largeOneCent = new PhantomTexture( largeOneCentTexture, 68.0f/1280.0f, 68.0f/720.0f ); // custom large 1c

            // The tally texture is sized to the reel plate so the end-of-feature tally covers the
            // reel area.
            float width = SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType);
            float height = SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType);
            ptTally = new PhantomTexture(t2dTally, width, height);
            ptOrionPaylineColors = new PhantomTexture( t2dOrionPaylineColors );
            ptOrionSkittles = new PhantomTexture( t2dOrionSkittles );
            // The first four paychart drawables point at the help pages, so paychart indexes 0 to
            // 3 in RenderPaycharts show Help1 to Help4.
            payglass1Drawable = Help1 ;
            payglass2Drawable = Help2 ;
            payglass3Drawable = Help3 ;
            payglass4Drawable = Help4 ;
        }

        /// <summary>
        /// The symbol tile map comes from the atlas JSON, while the start-bonus button tile map is
        /// cut from its own texture loaded in InitAssetBundles.
        /// </summary>
        public override void InitPhantomTileMaps()
        {
            base.InitPhantomTileMaps();
            m_pStaticSymbolTilemap = new PhantomTileMap(jsonData, "Symbols", 1280, 720);
            m_pBonusStartButtonTilemap = new PhantomTileMap(pressToStartBonusButton000, 260/512.0f, 105/720.0f, 510, 100, 2, 5, 1, 1024, 512);
        }

        /// <summary>
        /// Builds one AnimatingTileMap per symbol on the shared "Symbols" tile map, using it for
        /// both layers. The array index must equal the symbol number, because RenderSymbolsLayer
        /// indexes this array with the reels' slotSymbolTypes values; only the integer arguments
        /// differ from entry to entry.
        /// </summary>
        public override void InitAnimatingTileMaps()
        {
            base.InitAnimatingTileMaps();
            #region Animating
            animatingSymbols = new AnimatingTileMap[LF_SYMBOL_COUNT];
            animatingSymbols[0] = new AnimatingTileMap( m_pStaticSymbolTilemap, m_pStaticSymbolTilemap, 116, 116, 139, 16.0f ); // RAINBOW
            animatingSymbols[1] = new AnimatingTileMap( m_pStaticSymbolTilemap, m_pStaticSymbolTilemap,  15,  15,  21, 16.0f ); // FAIRY
            animatingSymbols[2] = new AnimatingTileMap( m_pStaticSymbolTilemap, m_pStaticSymbolTilemap,   8,   8,  14, 16.0f ); // CLOVER
            animatingSymbols[3] = new AnimatingTileMap( m_pStaticSymbolTilemap, m_pStaticSymbolTilemap, 148, 148, 154, 16.0f ); // MUSHROOM
            animatingSymbols[4] = new AnimatingTileMap( m_pStaticSymbolTilemap, m_pStaticSymbolTilemap,  22,  22,  28, 16.0f ); // FIDDLE
            animatingSymbols[5] = new AnimatingTileMap( m_pStaticSymbolTilemap, m_pStaticSymbolTilemap,   0,   0,   6, 16.0f ); // ACE
            animatingSymbols[6] = new AnimatingTileMap( m_pStaticSymbolTilemap, m_pStaticSymbolTilemap,  37,  37,  43, 16.0f ); // KING
            animatingSymbols[7] = new AnimatingTileMap( m_pStaticSymbolTilemap, m_pStaticSymbolTilemap, 109, 109, 115, 16.0f ); // QUEEN
            animatingSymbols[8] = new AnimatingTileMap( m_pStaticSymbolTilemap, m_pStaticSymbolTilemap,  30,  30,  36, 16.0f ); // JACK
            animatingSymbols[9] = new AnimatingTileMap( m_pStaticSymbolTilemap, m_pStaticSymbolTilemap, 142, 142, 142, 16.0f ); // TEN
            animatingSymbols[LF_SYMBOL_NINE] = new AnimatingTileMap( m_pStaticSymbolTilemap, m_pStaticSymbolTilemap,  78,  78,  84, 16.0f ); // NINE
            animatingSymbols[LF_SYMBOL_BONUS] = new AnimatingTileMap( m_pStaticSymbolTilemap, m_pStaticSymbolTilemap,  85,  85, 108, 16.0f ); // BONUS
            animatingSymbols[LF_SYMBOL_WILD] = new AnimatingTileMap( m_pStaticSymbolTilemap, m_pStaticSymbolTilemap,  44,  44,  67, 16.0f ); // WILD
            #endregion
        }

        /// <summary>
        /// Registers glyph rects, given as fractions of the 1024 x 128 font texture, for the tally
        /// award font. Only 13 characters are registered: '$', ',', '.' and the digits 0 to 9. This
        /// font draws the total-win amount shown by m_pCreditsWonSprite.
        /// </summary>
        public override void InitPhantomFonts()
        {
            base.InitPhantomFonts();

            pfTallyAwardFont69x116 = new PhantomFont( t2dTallyAwardFont69x116, 1024, 128 );
            pfTallyAwardFont69x116.AddCharacter( '$', new PhantomRect( 0.000000f, 0.000000f, 0.0625f, 0.90625f ) );
            pfTallyAwardFont69x116.AddCharacter( ',', new PhantomRect( 0.06738281f, 0.000000f, 0.033203125f, 0.90625f ) );
            pfTallyAwardFont69x116.AddCharacter( '.', new PhantomRect( 0.13476562f, 0.000000f, 0.032226562f, 0.90625f ) );
            pfTallyAwardFont69x116.AddCharacter( '0', new PhantomRect( 0.20214844f, 0.000000f, 0.0625f, 0.90625f ) );
            pfTallyAwardFont69x116.AddCharacter( '1', new PhantomRect( 0.26953125f, 0.000000f, 0.048828125f, 0.90625f ) );
            pfTallyAwardFont69x116.AddCharacter( '2', new PhantomRect( 0.33691406f, 0.000000f, 0.06347656f, 0.90625f ) );
            pfTallyAwardFont69x116.AddCharacter( '3', new PhantomRect( 0.40429688f, 0.000000f, 0.06347656f, 0.90625f ) );
            pfTallyAwardFont69x116.AddCharacter( '4', new PhantomRect( 0.4716797f, 0.000000f, 0.06640625f, 0.90625f ) );
            pfTallyAwardFont69x116.AddCharacter( '5', new PhantomRect( 0.5390625f, 0.000000f, 0.06347656f, 0.90625f ) );
            pfTallyAwardFont69x116.AddCharacter( '6', new PhantomRect( 0.6064453f, 0.000000f, 0.0625f, 0.90625f ) );
            pfTallyAwardFont69x116.AddCharacter( '7', new PhantomRect( 0.6738281f, 0.000000f, 0.06347656f, 0.90625f ) );
            pfTallyAwardFont69x116.AddCharacter( '8', new PhantomRect( 0.74121094f, 0.000000f, 0.06347656f, 0.90625f ) );
            pfTallyAwardFont69x116.AddCharacter( '9', new PhantomRect( 0.80859375f, 0.000000f, 0.06347656f, 0.90625f ) );
        }

        /// <summary>
        /// Recolours and repositions the inherited credit, bet and win texts; anchors are fractions
        /// of the screen, and the win text is centred on the given rect.
        /// </summary>
        public override void InitPhantomTexts()
        {
            base.InitPhantomTexts();

            creditsText.SetColor( new PhantomColor( 0.07058824f, 0.3647059f, 0.007843138f, 1.0f ) );
            creditsText.SetAnchorPosition( new PhantomPoint( 0.45117188f, 0.8111111f ) );

            betText.SetAnchorPosition( new PhantomPoint( 0.5726563f, 0.8034722f ) );

            winText.SetAnchorPosition( new PhantomRect( 0.63828125f, 0.7f, 0.134375f, 0.12638889f ).Center() );
        }

        /// <summary>
        /// Creates and positions the overlay sprites. Every feature sprite starts at fade level 0
        /// and becomes visible only through fades queued later in InitBonus,
        /// AddPrePayBonusRoundsToQueue, HandleInput or TransitionOutOfFreeSpins.
        /// </summary>
        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();

            m_pBigWinSprite[0].SetMidPosition(0.5f, 0.18472221f);
            m_pBigWinSprite[1].SetMidPosition(0.5f, 0.28611112f);
            m_pBigWinSprite[2].SetMidPosition(0.5f, 0.23194444f);

            psTally = new PhantomSprite(ptTally);
            
            psTally.SetMidPosition(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType));
            psTally.SetFadeLevel(0.0f);

            m_pCreditsWonSprite = new PhantomSprite( string.Empty, pfTallyAwardFont69x116 );
            m_pCreditsWonSprite.SetMidPosition(0.5f,0.5f);
            m_pCreditsWonSprite.SetDrawWithinWidth( 0.546875f );

            psTenFreeSpinsAwarded = new PhantomSprite(ptTenFreeSpinsAwarded);
            psRetrigger = new PhantomSprite(ptRetrigger);
            psLeprechaunsFortuneFeature = new PhantomSprite(ptLeprechaunsFortuneFeature);
            psGreenSquare = new PhantomSprite(ptGreenSquare);
            psTotalWin = new PhantomSprite(ptTotalWin);

            psDownArrow = new PhantomSprite(ptDownArrow);
            psUpArrow = new PhantomSprite(ptUpArrow);
            psChangeDenomStandard = new PhantomSprite(ptChangeDenomStandard);
            psChangeDenomClicked = new PhantomSprite(ptChangeDenomClicked);
            psFreeSpinBox = new PhantomSprite(ptFreeSpinBox);
            psHelpStandard = new PhantomSprite(ptHelpStandard);
            psInfoText1 = new PhantomSprite(ptInfoText1);
            psInfoText2 = new PhantomSprite(ptInfoText2);

            // The green square is scaled from its texture size to span the reel area and is
            // centred on the reel plate; InitBonus fades it to half opacity behind the feature
            // banners.
            psGreenSquare.SetXScale(6.275f);
            psGreenSquare.SetYScale(4.7f);

            psTenFreeSpinsAwarded.SetFadeLevel(0.0f);
            psRetrigger.SetFadeLevel(0.0f);
            psLeprechaunsFortuneFeature.SetFadeLevel(0.0f);
            psGreenSquare.SetFadeLevel(0.0f);
            psTotalWin.SetFadeLevel(0.0f);

            psDownArrow.SetFadeLevel(0.0f);
            psUpArrow.SetFadeLevel(0.0f);
            psChangeDenomStandard.SetFadeLevel(0.0f);
            psChangeDenomClicked.SetFadeLevel(0.0f);
            psFreeSpinBox.SetFadeLevel(0.0f);
            psHelpStandard.SetFadeLevel(0.0f);
            psInfoText1.SetFadeLevel(0.0f);
            psInfoText2.SetFadeLevel(0.0f);

            psTenFreeSpinsAwarded.SetMidPosition(0.5f,0.4f);
            psRetrigger.SetMidPosition(0.5f,0.4f);
            psLeprechaunsFortuneFeature.SetMidPosition(0.5f,0.4f);
            psGreenSquare.SetMidPosition(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType));
            psTotalWin.SetMidPosition(0.5f, 0.3f);

            psDownArrow.SetMidPosition(0.5f, 0.6f);
            psUpArrow.SetMidPosition(0.5f,0.6f);
            psChangeDenomStandard.SetMidPosition(0.5f, 0.6f);
            psChangeDenomClicked.SetMidPosition(0.5f, 0.6f);
            psFreeSpinBox.SetMidPosition(0.5f, 0.6f);
            // The retail variant overrides the default position set just above.
            if (bUseRetailVersion)
            {
                psFreeSpinBox.SetMidPosition(0.3203125f, 0.76944444f);
            }
            psHelpStandard.SetMidPosition(0.5f, 0.6f);
            psInfoText1.SetMidPosition(0.5f, 0.6f);
            psInfoText2.SetMidPosition(0.5f, 0.6f);

            m_pStartButtonSprite = new PhantomSprite(m_pBonusStartButtonTilemap);
            m_pStartButtonSprite.SetFadeLevel(0.0f);
            m_pStartButtonSprite.SetMidPosition(0.5f, 0.4f);
            
            // Shows the remaining free spins in the large win-meter font at half scale.
            // RenderCreditAndBetInformation refreshes its text every frame from
            // m_iNumberOfFreeSpins, and RenderGameOverlay draws it only while free spins run.
            m_pFreeSpinsRemainTextSprite = new PhantomSprite( "", winMeterLargeFont );
            m_pFreeSpinsRemainTextSprite.SetScale( 0.5f );
            m_pFreeSpinsRemainTextSprite.SetMidPosition( 410 / 1280f, 557f / 720.0f );
            m_pFreeSpinsRemainTextSprite.SetFadeLevel( 1.0f );
        }

        /// <summary>
        /// Builds the on-reel-plate buttons. The first two rects are screen rects in fractions of
        /// 1280 x 720, and the three UV rects select states on a 1024-square atlas page. The
        /// increase button sits above the decrease button (y 547 against 579), and both use the
        /// same atlas page with different columns (x 950 against 986).
        /// </summary>
        public override void InitButtons()
        {
            base.InitButtons();

            // LEPRECHAUN'S FORTUNE - BUTTONS
            lfDecreaseBetButton = new PhantomButton(new PhantomRect(769.0f / 1280f, 579.0f / 720f, 17.0f / 1280.0f, 24.0f / 720f),
                                                    new PhantomRect(769.0f / 1280f, 579.0f / 720f, 17.0f / 1280.0f, 24.0f / 720f),
                                                    ptDownArrow,
                                                    new PhantomRect( 986.0f / 1024f, 4.0f / 1024f, 34.0f / 1024f, 96.0f / 1024f ),
                                                    new PhantomRect( 986.0f / 1024f, 4.0f / 1024f, 34.0f / 1024f, 96.0f / 1024f ),
                                                    new PhantomRect( 986.0f / 1024f, 104.0f / 1024f, 34.0f / 1024f, 96.0f / 1024f ));

            lfDecreaseBetButton.buttonEventHandler = HandleDecreaseBetButton;

            lfIncreaseBetButton = new PhantomButton(new PhantomRect(769.0f / 1280f, 547.0f / 720f, 17.0f / 1280.0f, 24.0f / 720f),
                                                    new PhantomRect(769.0f / 1280f, 547.0f / 720f, 17.0f / 1280.0f, 24.0f / 720f),
                                                    ptDownArrow,
                                                    new PhantomRect( 950.0f / 1024f, 4.0f / 1024f, 34.0f / 1024f, 96.0f / 1024f ),
                                                    new PhantomRect( 950.0f / 1024f, 4.0f / 1024f, 34.0f / 1024f, 96.0f / 1024f ),
                                                    new PhantomRect( 950.0f / 1024f, 104.0f / 1024f, 34.0f / 1024f, 96.0f / 1024f ));

            lfIncreaseBetButton.buttonEventHandler = HandleIncreaseBetButton;

            // The denomination button uses whole textures instead of UV rects and swaps between
            // the standard and clicked images across its states.
            lfChangeDenom = new PhantomButton(new PhantomRect(367.0f / 1280f, 511.0f / 720f, 86.0f / 1280.0f, 86.0f / 720.0f),
                                              new PhantomRect(367.0f / 1280f, 511.0f / 720f, 86.0f / 1280.0f, 86.0f / 720.0f),
                                              ptChangeDenomStandard,
                                              ptChangeDenomClicked,
                                              ptChangeDenomClicked,
                                              ptChangeDenomStandard);

            lfChangeDenom.buttonEventHandler = HandleDenomButton;
            lfChangeDenom.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);

            // The menu button is built from hit rects only and can also be fired with the period
            // key.
            lfMenuButton = new PhantomButton(new PhantomRect(268.0f / 1280f, 513.0f / 720f, 86.0f / 1280.0f, 86.0f / 720.0f),
                                             new PhantomRect(268.0f / 1280f, 513.0f / 720f, 86.0f / 1280.0f, 86.0f / 720.0f));

            lfMenuButton.buttonEventHandler = HandleMenuButton;
            lfMenuButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);

            lfMenuButton.SetKeybind(KeyCode.Period);
        }

        // Pay Chart 
        public void HandlePrevButtonEvent(ButtonEvent e)
        {
            // The paychart navigation handlers only fire slot actions; moving between pages and
            // closing the charts is done wherever FireAction handles these actions.
            FireAction(SlotActions.SHOW_PREVIOUS_PAYCHART);
        }

        public void HandleExitButtonEvent(ButtonEvent e)
        {
            FireAction(SlotActions.CLOSE_PAYCHARTS);
        }

        public void HandleNextButtonEvent(ButtonEvent e)
        {
            FireAction(SlotActions.SHOW_NEXT_PAYCHART);
        }

        /// <summary>
        /// Creates the payline and skittle renderers with this game's payline colour and skittle
        /// textures and with the payline count of 50 set in InitPreAssetVariables.
        /// </summary>
        public override void InitAllOtherAssets()
        {
            base.InitAllOtherAssets();
            paylineRenderer = new TORVOVANPaylineRenderer(ptOrionPaylineColors, torvovanInnerPaybox, torvovanOuterPaybox, torvovanPaylineAnimationTileMap, m_eSlotType, m_iNumberOfPaylines);
            skittleRenderer = new TORVOVANSkittleRenderer(ptOrionSkittles, m_eSlotType, m_iNumberOfPaylines, CONFIG_drawSkittles);
        }

        /// <summary>
        /// The denomination is drawn by default. In the retail variant HandleInput hides it once
        /// free spins start and TransitionOutOfFreeSpins shows it again, and the retail paychart
        /// uses the reel plate rect.
        /// </summary>
        public override void InitPostAssetVariables()
        {
            base.InitPostAssetVariables();
            drawDenom = true;

            if (bUseRetailVersion)
            {
                paychartDrawRect = SlotUtilityFunctions.GetReelPlateDrawRect(m_eSlotType);
            }
        }

        /// <summary>
        /// Builds a reverse lookup from table index to symbol number. Each game symbol s has table
        /// index reelSymbolToTableMap[s], so symbolImageIndices[8] = 0 (RAINBOW),
        /// symbolImageIndices[42] = 11 (BONUS) and symbolImageIndices[0] = 12 (WILD). Every other
        /// one of the 248 entries keeps the default 0.
        /// </summary>
        public override void InitMathModel()
        {
            int[] reelSymbolToTableMap = { 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 42, 0};
            int[] symbolImageIndices = new int[248];
            for (int symbol = 0; symbol < reelSymbolToTableMap.Length; ++symbol)
            {
                symbolImageIndices[reelSymbolToTableMap[symbol]] = symbol;
            }
            mathModel.SetSymbolImageIndices(symbolImageIndices);
        }

        /// <summary>
        /// The order matters. Pays are set before the reels and their probabilities, and the saved
        /// reels are set last, after the math model has filled the strips.
        /// </summary>
        public override void Init()
        {
            base.Init();

            InitPaylineRenderer();
            InitSymbolPays();
            InitReels();
            InitReelProbs();
            SetSavedReels();

            InitBonusCoords();
        }

        protected override void InitRevInfo()
        {
            revKeywordSubstitionIdString = "$Id: LeprechaunsFortuneSlotGame.cs 10932 2013-04-17 14:31:52Z devuser $:";
            PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "File's Last Change: " + GetLastRevInfo());
        }

        /// <summary>
        /// Sets ranks for the eight highest symbols (RAINBOW to QUEEN, ranks 0 to 7) after the base
        /// initialisation; the remaining symbols keep whatever rank the base left. The math model
        /// then fills the pay table.
        /// </summary>
        public override void InitSymbolPays()
        {
            base.InitSymbolPays();

            /** INIT SYMBOL RANKS **/
            iSymbolRank[LF_SYMBOL_RAINBOW] = 0;
            iSymbolRank[LF_SYMBOL_FAIRY] = 1;
            iSymbolRank[LF_SYMBOL_CLOVER] = 2;
            iSymbolRank[LF_SYMBOL_MUSHROOM] = 3;
            iSymbolRank[LF_SYMBOL_FIDDLE] = 4;
            iSymbolRank[LF_SYMBOL_ACE] = 5;
            iSymbolRank[LF_SYMBOL_KING] = 6;
            iSymbolRank[LF_SYMBOL_QUEEN] = 7;

            mathModel.InitSymbolPays(symbolPays);
        }

        /// <summary>
        /// Base-game reel probabilities come entirely from the math model.
        /// UpdateTransitionOutOfFreeSpinMode calls this again to leave free-spin strips.
        /// </summary>
        public override void InitReelProbs()
        {
            mathModel.InitReelProbs(slotReels);
        }

        /// <summary>
        /// Free-spin probabilities are written into the same slotReels array that the base game
        /// uses, replacing its strips until InitReelProbs runs again.
        /// </summary>
        public override void InitFreeSpinReelProbs()
        {
            mathModel.InitFreeSpinReelProbs(slotReels);
        }

        /// <summary>
        /// Draws the paychart background and then the page for the current index into a rect
        /// shifted 0.12 to the right and stretched to 1.215 of the height. With four paycharts
        /// configured, indexes 0 to 3 show Help1 to Help4.
        /// </summary>
        public override void RenderPaycharts()
        {
            paychartBackgroundTexture.Draw(paychartBackgroundDrawRect);

            PhantomRect pr = new PhantomRect( 0.12f, 0.0f, 1.0f, 1.215f );

            if( m_iCurrentPaychartIndex == 0) { payglass1Drawable.Draw(pr); }
            else if (m_iCurrentPaychartIndex == 1) { payglass2Drawable.Draw(pr); }
            else if (m_iCurrentPaychartIndex == 2) { payglass3Drawable.Draw(pr); }
            else if (m_iCurrentPaychartIndex == 3) { payglass4Drawable.Draw(pr); }
            else if (m_iCurrentPaychartIndex == 4) { payglass5Drawable.Draw(pr); }
            else if (m_iCurrentPaychartIndex == 5) { payglass6Drawable.Draw(pr); }
            else if (m_iCurrentPaychartIndex == 6) { payglass7Drawable.Draw(pr); }
        }

        /// <summary>
        /// Only the reel-stop sound type gets a sample (the inherited reelStopSample); every other
        /// type, including unknown ones, gets null.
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
                return reelStopSample;
            case SoundTypes.SMALL_JACKPOT:
                return null;
            case SoundTypes.LARGE_JACKPOT:
                return null;
            default:
                return null;
            }
        }


        public override PhantomSample GetStoryboardMusicFilename()
        {
            return null;
        }

        public override PhantomSample GetTriggeredFeatureSoundFilename(int triggeringSymbol)
        {
            return null;
        }

        /// <summary>
        /// Beat time per credit counter loop type: 125 for the generic ding and any unlisted type,
        /// and 500 for the normal and both jackpot loops.
        /// </summary>
        public override float GetCounterLoopBeatTime(CreditCounterLoopTypes eType)
        {
            switch (eType)
            {
            case CreditCounterLoopTypes.GENERIC_DING:
                return 125.0f;
            case CreditCounterLoopTypes.NORMAL:
                return (500);
            case CreditCounterLoopTypes.SMALL_JACKPOT:
                return (500);
            case CreditCounterLoopTypes.LARGE_JACKPOT:
                return (500);
            default:
                return 125.0f;
            }
        }

        /// <summary>
        /// Runs before each spin so the landed-bonus count used by the scatter sounds starts from
        /// zero.
        /// </summary>
        public override void ResetSpinBasedVariables()
        {
            bonusesLanded = 0;
        }

        /*** phantom games ***/
        public override int GetWildSymbol()
        {
            return LF_SYMBOL_WILD;
        }

        public override int GetScatterSymbol()
        {
            // The scatter query and the bonus query both return LF_SYMBOL_BONUS, so one symbol
            // serves both roles.
            return LF_SYMBOL_BONUS;
        }

        public override int GetBonusSymbol()
        {
            return LF_SYMBOL_BONUS;
        }

        public override int GetFreeSpinSymbol()
        {
            // -1 matches no symbol number; free spins are triggered by the bonus symbol count
            // instead.
            return -1;
        }

        public override int GetLastSymbol()
        {
            // WILD is the highest symbol number (12).
            return LF_SYMBOL_WILD;
        }

        public override int GetSymbolCount()
        {
            return LF_SYMBOL_COUNT;
        }

        /// <summary>
        /// Queues feature bonuses before line pays are shown. With three or more bonus symbols
        /// outside free spins it queues a trigger display (ID 1) and the 10-spin free-spin bonus
        /// (ID 2). With three or more during free spins, and no retrigger yet this round, it adds
        /// five spins and queues a retrigger display (ID 3). Fewer than three bonus symbols queue
        /// nothing.
        /// </summary>
        protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> pQueue)
        {
            int i = 0;
            int j = 0;

            // The bonus symbols are counted anywhere on the reels, not along paylines, so for
            // example three bonus symbols on reels 0, 2 and 4 also trigger.
            if( GetTotalNumberOfSymbolsOnReels(GetBonusSymbol()) >= 3 && ( !m_bDoingFreeSpins ) )
            {
                // A new round starts with its retrigger still available, and the free-spin win
                // resets to zero.
                bHasRetriggeredOnceThisRound = false;

                m_i64FreeSpinWinAmount = 0;
                BonusInformation newBonus = new BonusInformation();
                newBonus.bHideHUDItems = true;
                newBonus.bNeedsToShowPaylineInfo = false;
                newBonus.eTaskType = BonusRoundTasks.BONUS;
                newBonus.iUniqueID = 1;

                // Display time for the trigger bonus: 100 under insta spins, 3000 otherwise.
                newBonus.fTimeToShowTriggered = bInstaSpinsEnabled ? 100.0f : 3000.0f;
                newBonus.fTimeToTransitionOutOf = 0.0f;

                newBonus.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
                newBonus.line.AddWinningSymbol(LF_SYMBOL_BONUS);
                newBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

                // Marks every visible bonus symbol (rows 1 to the row count) as a symbol of
                // interest so the trigger display highlights them.
                for (i = 0; i < 5; ++i)
                {
                    for (j = 1; j < SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) + 1; ++j)
                    {
                        if (GetSymbolImageIndex(i, j) == GetBonusSymbol())
                        {
                            newBonus.line.AddSymbolOfInterest(i, j);
                        }
                    }
                }

                // Under insta spins the trigger display is skipped, but the free-spin bonus below
                // is still queued.
                if (!bInstaSpinsEnabled)
                {
                    AddBonusToQueue(newBonus, pQueue);
                }

                {//Add Freespin Intro
                BonusInformation freeSpinBonus = new BonusInformation();
                freeSpinBonus.bHideHUDItems = false;
                freeSpinBonus.bNeedsToShowPaylineInfo = true;
                freeSpinBonus.eTaskType = BonusRoundTasks.FREE_SPINS;
                freeSpinBonus.iUniqueID = 2;
                freeSpinBonus.fTimeToShowTriggered = 0.0f;
                freeSpinBonus.fTimeToTransitionOutOf = bInstaSpinsEnabled ? 100.0f : 3000.0f;
                // The round starts with 10 spins, and the remaining-spins text is preset to match
                // before the first free spin renders.
                freeSpinBonus.iFreeSpinCount = 10;

                freeSpinBonus.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
                freeSpinBonus.line.AddWinningSymbol(LF_SYMBOL_BONUS);
                freeSpinBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

                m_pFreeSpinsRemainTextSprite.SetText( "10" );

                for (i = 0; i<5; ++i)
                {
                    for (j = 1; j < SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) + 1; ++j)
                    {
                        if (GetSymbolImageIndex(i, j) == GetBonusSymbol())
                        {
                            freeSpinBonus.line.AddSymbolOfInterest(i, j);
                        }

                        // Clears any sticky wilds still active from an earlier round. The [i, j -
                        // 1] index stays inside the 5 x 4 array only while the row count is at
                        // most 4.
                        swStickyWild[i,j - 1].DeActivate(PhantomUtil.PhantomGetTimeMS());
                    }
                }
                // The bell sample plays once, at the moment the free-spin round is queued.
                zBellSample.Play();

                AddBonusToQueue(freeSpinBonus, pQueue);
                }
            }
            else if( GetTotalNumberOfSymbolsOnReels(GetBonusSymbol()) >= 3 && ( m_bDoingFreeSpins ) && !bHasRetriggeredOnceThisRound)
            {
                // Blocks any further retrigger until a new round resets this flag.
                bHasRetriggeredOnceThisRound = true;

                SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(0,1));
                // Adds five spins to the running free-spin count straight away, before the
                // retrigger display is shown.
                AdjustNumberOfFreeSpins(5,true);

                BonusInformation newBonus = new BonusInformation();
                newBonus.bHideHUDItems = false;
                newBonus.bNeedsToShowPaylineInfo = true;
                // The retail variant suppresses payline info for the retrigger display.
                if (bUseRetailVersion)
                {
                    newBonus.bNeedsToShowPaylineInfo = false;
                }
                newBonus.eTaskType = BonusRoundTasks.BONUS;
                newBonus.iUniqueID = 3;
                // Display time for the retrigger: 100 under insta spins, 1000 otherwise.
                newBonus.fTimeToShowTriggered = bInstaSpinsEnabled ? 100.0f : 1000.0f;

                for (i = 0; i<5; ++i)
                {
                    for (j = 1; j < SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) + 1; ++j)
                    {
                        if (GetSymbolImageIndex(i, j) == GetBonusSymbol())
                        {
                            newBonus.line.AddSymbolOfInterest(i, j);
                        }
                    }
                }
                SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(0,1));

                AddBonusToQueue(newBonus, pQueue);

                // The retrigger banner fades in over 250 ms and starts fading out 3000 ms later.
                psRetrigger.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, 1.0f, 250.0f);
                psRetrigger.QueueFade(PhantomUtil.PhantomGetTimeMS() + 3000.0f, 1.0f, 0.0f, 250.0f);
            }
        }

        /// <summary>
        /// During bonuses the normal reel scene is drawn; the feature visuals are sprites drawn in
        /// RenderGameOverlay.
        /// </summary>
        public override void RenderBonusRound()
        {
            RenderReelStuff();
        }

        public override void UpdateGameOverlayLayer()
        {
        }

        /// <summary>
        /// Pushes the dashboard state every frame. During free spins the win shown is the free-spin
        /// total plus the scatter offset when one was recorded; for example, a 200 offset and a 500
        /// free-spin win show 700.
        /// </summary>
        public override void UpdateGame()
        {
            UpdateSlot();

        if (bHasFreeSpinWinOffset)
        {
            SlotEventDispatcher.Broadcast(new SlotEventDashInfo(m_iPaylinesBetCount, m_iBetPerLine, GetTotalBetAmount(), m_iCredits, m_bDoingFreeSpins ? m_i64FreeSpinWinAmount + iFreeSpinWinOffset : m_iWinAmount, m_iNumberOfFreeSpins, ( !bInputDisabled && m_eRenderState == RenderStates.SHOWING_REELS ), ( m_eRenderState == RenderStates.SHOWING_REELS ), false, m_strEncouragementText, !m_bDoingSkillStop, ( !bInputDisabled && OkToFireCashOut() && m_eRenderState == RenderStates.SHOWING_REELS ), ( m_eGameState == GameStates.SPINNING_REELS )));
        }
        else
        {
            SlotEventDispatcher.Broadcast(new SlotEventDashInfo(m_iPaylinesBetCount, m_iBetPerLine, GetTotalBetAmount(), m_iCredits, m_bDoingFreeSpins ? m_i64FreeSpinWinAmount : m_iWinAmount, m_iNumberOfFreeSpins, ( !bInputDisabled && m_eRenderState == RenderStates.SHOWING_REELS ), ( m_eRenderState == RenderStates.SHOWING_REELS ), false, m_strEncouragementText, !m_bDoingSkillStop, ( !bInputDisabled && OkToFireCashOut() && m_eRenderState == RenderStates.SHOWING_REELS ), ( m_eGameState == GameStates.SPINNING_REELS )));
        }
        }

        public override void HandleBonusInput()
        {

        }

        public override PhantomSample GetFreeSpinMusicSoundFilename()
        {
            return m_pSampleFreeSpinMusic; 
        }

        /// <summary>
        /// Button updates happen only while the reels are showing and menu buttons are configured.
        /// A mouse release then starts the free spins if the intro bonus (ID 1) is current.
        /// </summary>
        public override void HandleInput()
        {
            base.HandleInput();            

            if( TORVOVANFiveByFourSlotGame.CONFIG_NeedToDisplayMenuButtons && m_eRenderState == RenderStates.SHOWING_REELS)
            {
                lfDecreaseBetButton.Update();
                lfIncreaseBetButton.Update();
                lfChangeDenom.Update();
                lfMenuButton.Update();

                menuButton.Update();
                menuButton.Draw();
            }

            // The fade level must be exactly 1.0, so clicks during the start button's fade-in
            // (before InitBonus's 3200 ms mark) are ignored.
            if( UnityEngine.Input.GetMouseButtonUp(0) && GetCurrentBonusID() == 1 &&
                m_pStartButtonSprite.GetFadeLevel() == 1.0f )
            {
                m_pStartButtonSprite.QueueFade( PhantomUtil.PhantomGetTimeMS(), 1.0f, 0.0f, 250.0f );
                m_pStartButtonSprite.QueueStopAnimation( PhantomUtil.PhantomGetTimeMS() );

                // Fades out the looping intro sound over 500 ms; the fade is queued on the
                // retrigger sprite's action queue.
                psRetrigger.QueueFadeOutSound(PhantomUtil.PhantomGetTimeMS(), 500.0f, m_pSampleFreeSpinIntro, true);

                if ( bUseRetailVersion )
                {
                    drawDenom = false;
                    psFreeSpinBox.QueueFade( PhantomUtil.PhantomGetTimeMS(), 0.0f, 1.0f, 500.0f );
                }

                // Lets the payout and bonus flow continue past the intro bonus.
                CheckPayoutStatus();
            }
        }

        /// <summary>
        /// Draws the denomination marker and the message line. The message depends on the game
        /// state: the current winning line's text and colour while showing payouts, "Bonus Trigger"
        /// while showing a trigger, "Good Luck!" while base reels spin, "Bonus Reels In Play"
        /// during free spins, and an empty string otherwise.
        /// </summary>
        public override void RenderDashboardInformationText()
        {
            if (TORVOVANFiveByFourSlotGame.CONFIG_NeedToDisplayMenuButtons && drawDenom)
            {
                // When the denomination is fixed at one cent, the custom large image is drawn at
                // the centre of the denomination button instead of an atlas entry.
                if (denomFixedAtOneCent )
                {
                    largeOneCent.DrawMid( lfChangeDenom.GetDrawRect().Center().x, lfChangeDenom.GetDrawRect().Center().y );
                }
                else
                {
                    // Draws the atlas entry of the first of the 17 denominations equal to the
                    // current one; if none matches, nothing is drawn.
                    for( int l = 0; l < 17; ++l )
                    {
                        if( m_eCurrentDenomination == denomValues[ l ] )
                        {
                            torvovanAtlas.Draw (denomDrawRects[l],
                                           denomUVRects[l]);
                            break;
                        }
                    }
                }
            }

            if( m_eGameState == GameStates.SHOWING_PAYOUTS && currentWinningLines.Size() >= 1 )
            {
                // The index is cast from the current winning line index, which StartCountup and
                // SetSlotToPayout reset to 0 or to the five-of-a-kind line.
                SetMessageText(currentWinningLines[(int)m_iCurrentWinningLineIndex].text, currentWinningLines[(int)m_iCurrentWinningLineIndex].payboxColor);
            }
            else if( m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED )
            {
                SetMessageText("Bonus Trigger", new PhantomColor(1,1, 1, 1));
            }
            else if( m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED)
            {
                SetMessageText("Bonus Trigger", new PhantomColor(1,1, 1, 1));
            }
            else if( m_eGameState == GameStates.SPINNING_REELS && !m_bDoingFreeSpins )
            {
                SetMessageText("Good Luck!", new PhantomColor(1,1, 1, 1));
            }
            else if( m_bDoingFreeSpins )
            {
                SetMessageText("Bonus Reels In Play", new PhantomColor(1,1, 1, 1));
            }
            else
            {
                SetMessageText(string.Empty, new PhantomColor(1,1, 1, 1));
            }

            // The message sits at (624, 526) on the reference screen and is squashed to 0.65 x
            // 0.90; the stroke text is drawn before the centre text so the centre stays on top.
            SetMessagePosition( 624.0f / 1280f, 526.0f / 720f );

            RenderTransform transform = new RenderTransform();
            transform.xScale = 0.65f;
            transform.yScale = 0.90f;

            torvovanMessageStrokeText.Draw(transform);
            torvovanMessageCenterText.Draw(transform);
        }

        /// <summary>
        /// Raises the lines bet by two and wraps past the maximum. For example, 48 becomes 50, and
        /// 50 becomes 52, which exceeds 50 and wraps to 2. The line sound index is (count - 1) %
        /// 30, so 2 plays sound 1 and 32 plays sound 1 as well.
        /// </summary>
        public override void DoBetOnePayline()
        {
            if (m_eGameState != GameStates.PLACING_BETS)
            {
                m_eGameState = GameStates.PLACING_BETS;
            }
            m_iPaylinesBetCount += 2;
            if (m_iPaylinesBetCount > ((long)m_iNumberOfPaylines))
            {
                m_iPaylinesBetCount = 2;
            }
            m_bIncreasedPaylineBetCount = true;
            m_bShowingSolidPaylines = true;
            SetAllSymbolsState(SymbolStates.IDLE);
            m_iMaxRepeatPlayState = 1;
            // A placeholder sample is created only if none exists; it is replaced by a line sample
            // in the next step.
            if (m_pLineBetSound == null)
            {
                m_pLineBetSound = new PhantomSample();
            }
            if (m_iPaylinesBetCount > 50)
            {
                m_pLineBetSound = lineSamples[(m_iPaylinesBetCount - 50 - 1) % 30];
            }
            else
            {
            m_pLineBetSound = lineSamples[(m_iPaylinesBetCount - 1) % 30];
            }
            m_pLineBetSound.Play();
        }

        /// <summary>
        /// Lowers the lines bet by two and wraps below 1 to the maximum. For example, 4 becomes 2,
        /// and 2 becomes 0, which wraps to 50. The sound is picked with the same (count - 1) % 30
        /// rule as DoBetOnePayline.
        /// </summary>
        public override void DoBetOneLessPayline()
        {
            if (m_eGameState != GameStates.PLACING_BETS)
            {
                m_eGameState = GameStates.PLACING_BETS;
            }
            m_iPaylinesBetCount -= 2;
            if (m_iPaylinesBetCount < 1)
            {
                m_iPaylinesBetCount = m_iNumberOfPaylines;
            }
            m_bIncreasedPaylineBetCount = true;
            m_bShowingSolidPaylines = true;
            SetAllSymbolsState(SymbolStates.IDLE);
            m_iMaxRepeatPlayState = 1;
            if (m_pLineBetSound == null)
            {
                m_pLineBetSound = new PhantomSample();
            }
            if (m_iPaylinesBetCount > 50)
            {
                m_pLineBetSound = lineSamples[(m_iPaylinesBetCount - 50 - 1) % 30];
            }
            else
            {
            m_pLineBetSound = lineSamples[(m_iPaylinesBetCount - 1) % 30];
            }
            m_pLineBetSound.Play();
        }

        /// <summary>
        /// Returns the base result unchanged. Callers here pass 1-based rows, matching the row + 1
        /// offset used for sticky-wild positions.
        /// </summary>
        public override int GetSymbolImageIndex(int reel, int row)
        {
            int iResult = base.GetSymbolImageIndex(reel, row);
            return iResult;
        }

        /// <summary>
        /// Sets up the intro bonus (ID 1) timeline. The intro loop starts and payline info is
        /// turned off. The feature banner then scales 0→1→0.8→1→0.1 over 0 to 1600 ms and vanishes.
        /// The "ten free spins" banner repeats the same pattern from 1600 to 3200 ms. The start
        /// button appears at 3200 ms, and the green square fades to half opacity at once and back
        /// out at 4000 ms.
        /// </summary>
        public override void InitBonus()
        {
            base.InitBonus();
            if (GetCurrentBonusID() == 1)
            {
                m_pSampleFreeSpinIntro.Loop();
                m_CurrentBonusStack.Last().bNeedsToShowPaylineInfo = false;

                // One step of the banner animation in milliseconds; each scale segment lasts one
                // step, so four steps make 1600 ms per banner.
                float wait = 400.0f;

                psGreenSquare.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, 0.5f, 250.0f);
                psGreenSquare.QueueFade(PhantomUtil.PhantomGetTimeMS() + (wait * 10.0f), 0.5f, 0.0f, 250.0f);

                psLeprechaunsFortuneFeature.SetFadeLevel(1.0f);
                psLeprechaunsFortuneFeature.QueueScale(PhantomUtil.PhantomGetTimeMS() + ( wait * 0.0f ), 0.0f, 1.0f, wait);
                psLeprechaunsFortuneFeature.QueueScale(PhantomUtil.PhantomGetTimeMS() + ( wait * 1.0f ), 1.0f, 0.8f, wait);
                psLeprechaunsFortuneFeature.QueueScale(PhantomUtil.PhantomGetTimeMS() + ( wait * 2.0f ), 0.8f, 1.0f, wait);
                psLeprechaunsFortuneFeature.QueueScale(PhantomUtil.PhantomGetTimeMS() + ( wait * 3.0f ), 1.0f, 0.1f, wait);
                psLeprechaunsFortuneFeature.QueueFade(PhantomUtil.PhantomGetTimeMS() + ( wait * 4.0f ), 1.0f, 0.0f, 0.0f );


                psTenFreeSpinsAwarded.QueueFade(PhantomUtil.PhantomGetTimeMS() + (wait * 4.0f) + ( wait * 0.0f ), 0.0f, 1.0f, 0.0f);
                psTenFreeSpinsAwarded.QueueScale(PhantomUtil.PhantomGetTimeMS() + (wait * 4.0f) + ( wait * 0.0f ), 0.0f, 1.0f, wait);
                psTenFreeSpinsAwarded.QueueScale(PhantomUtil.PhantomGetTimeMS() + (wait * 4.0f) + ( wait * 1.0f ), 1.0f, 0.8f, wait);
                psTenFreeSpinsAwarded.QueueScale(PhantomUtil.PhantomGetTimeMS() + (wait * 4.0f) + ( wait * 2.0f ), 0.8f, 1.0f, wait);
                psTenFreeSpinsAwarded.QueueScale(PhantomUtil.PhantomGetTimeMS() + (wait * 4.0f) + ( wait * 3.0f ), 1.0f, 0.1f, wait);
                psTenFreeSpinsAwarded.QueueFade(PhantomUtil.PhantomGetTimeMS() + (wait * 4.0f) + ( wait * 4.0f ), 1.0f, 0.0f, 0.0f );

                // At 3200 ms the start button becomes fully visible and plays tiles 0 to 9, after
                // which RenderGameOverlay keeps looping tiles 4 to 9. Being fully visible is what
                // makes it clickable in HandleInput.
                m_pStartButtonSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + (wait * 4.0f) + ( wait * 4.0f ), 0.0f, 1.0f, 0.0f );
                m_pStartButtonSprite.QueueTileMapAnimation( PhantomUtil.PhantomGetTimeMS() + (wait * 4.0f) + ( wait * 4.0f ), 0, 9, 16.0f );
            }
        }

        /// <summary>
        /// Restarts the free-spin music with a one-second fade-in only when it is not already
        /// playing, so repeated calls during the round do not restart the track.
        /// </summary>
        public override void StartFreeSpinMusic()
        {
            if (GetFreeSpinMusicSoundFilename() != null)
            {
                if (m_pSampleFreeSpinMusic == null || !m_pSampleFreeSpinMusic.IsPlaying(0))
                {
                    m_pSampleFreeSpinMusic.Stop();
                    m_pSampleFreeSpinMusic = GetFreeSpinMusicSoundFilename();
                    m_pSampleFreeSpinMusic.SetFadeIn(1000, 100, 2);
                }
            }
        }
        
        /// <summary>
        /// Fades the free-spin music out over 1500; StartCountup also calls this when a free spin
        /// has winning lines.
        /// </summary>
        public override void StopFreeSpinMusic()
        {
            m_pSampleFreeSpinMusic.SetFadeOut(1500, 100, 8);
        }

        /// <summary>
        /// A retrigger bonus (ID 3) needs no input and hands control back through CheckPayoutStatus
        /// on its first update. The intro bonus (ID 1) instead waits for the click handled in
        /// HandleInput.
        /// </summary>
        public override void UpdateBonus()
        {
            base.UpdateBonus();

            if (GetCurrentBonusID() == 1)
            {
            }
            else if (GetCurrentBonusID() == 3)
            {
                    CheckPayoutStatus();
            }
        }

        /// <summary>
        /// Draws the reel scene back to front: plate and case first, then the symbols, the
        /// paylines, the meters and text, and finally the overlay sprites on top.
        /// </summary>
        public void RenderReelStuff()
        {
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
        }

        /// <summary>
        /// Draws the credit, bet and win meters and advances the small win animation. The
        /// remaining-spins text is also refreshed here every frame, whether or not it is drawn.
        /// </summary>
        public override void RenderCreditAndBetInformation()
        {
            if (TORVOVANFiveByFourSlotGame.CONFIG_NeedToDisplayMenuButtons)
            {
                creditsText.SetText(PhantomSlotUtil.GetCreditsString(m_iCredits, m_eCurrentDenomination, m_bShowAsCash, false, CONFIG_usingCredits, m_iBetPerLine));
                creditsText.DrawWithinWidth(0.15625f);

                betText.SetText(PhantomSlotUtil.GetCreditsString(GetTotalBetAmount(), m_eCurrentDenomination, m_bShowAsCash, false, CONFIG_usingCredits, m_iBetPerLine));
                betText.DrawWithinWidth(0.0468750f);
            }

            if (bShowingWinAnimation)
            {
                // The win animation advances one frame each time more than 77 ms have passed. It
                // wraps after frame 12 (LF_SYMBOL_COUNT is 13), and the first wrap ends the
                // fade-in loop.
                if (PhantomUtil.PhantomGetTimeMS() - lastWinAnimUpdateTime > 77.0f)
                {
                    if (++currentWinAnimFrame >= LF_SYMBOL_COUNT)
                    {
                        currentWinAnimFrame = 0;
                        bWinAnimFirstLoop = false;
                    }
                    lastWinAnimUpdateTime = PhantomUtil.PhantomGetTimeMS();
                }
                
                if (bWinAnimFirstLoop)
                {
                    RenderTransform rt = new RenderTransform();
                    // During the first loop alpha grows with the frame number: frame 0 is
                    // invisible, frame 6 is at 0.5 and frame 12 is fully opaque.
                    rt.color.a = ((float)currentWinAnimFrame / 12.0f);
                    
                    m_pWinAnimationTilemap.DrawMid(currentWinAnimFrame, winAnimDrawRect.Center(), rt);
                }
                else
                {
                    m_pWinAnimationTilemap.DrawMid(currentWinAnimFrame, winAnimDrawRect.Center());
                }
            }
            else
            {
                // Without a win animation the mini coin spray is told to stop, but it is still
                // updated and drawn below so it can finish its queued actions.
                miniCoinSpraySprite.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
            }

            miniCoinSpraySprite.Update();
            miniCoinSpraySprite.Draw();

            if (TORVOVANFiveByFourSlotGame.CONFIG_NeedToDisplayMenuButtons)
            {
                // During free spins the meter shows the free-spin total plus the scatter offset
                // from the triggering spin.
                long lWinAmount = m_iWinAmount;
                if (m_bDoingFreeSpins)
                {
                    lWinAmount = m_i64FreeSpinWinAmount + iFreeSpinWinOffset;
                }

                string strWinAmount = PhantomSlotUtil.GetCreditsString(lWinAmount, m_eCurrentDenomination, m_bShowAsCash, false, CONFIG_usingCredits, m_iBetPerLine);
                // Picks the win font by string length so longer amounts use smaller glyphs. In
                // credits mode up to 3 characters use the large font, 4 the medium and 5 or more
                // the small. In cash mode the limits are 5 and 6, so a 6-character amount uses the
                // medium font.
                if (!m_bShowAsCash)
                {
                    if (strWinAmount.Length <= 3)
                    {
                        winText.SetFont(winMeterLargeFont);
                    }
                    else if (strWinAmount.Length <= 4)
                    {
                        winText.SetFont(winMeterMediumFont);
                    }
                    else
                    {
                        winText.SetFont(winMeterSmallFont);
                    }
                }
                else
                {
                    if (strWinAmount.Length <= 5)
                    {
                        winText.SetFont(winMeterLargeFont);
                    }
                    else if (strWinAmount.Length <= 6)
                    {
                        winText.SetFont(winMeterMediumFont);
                    }
                    else
                    {
                        winText.SetFont(winMeterSmallFont);
                    }
                }

                winText.SetText(strWinAmount);
                winText.DrawWithinWidth(0.1484375f);
            }

            m_pFreeSpinsRemainTextSprite.SetText (m_iNumberOfFreeSpins.ToString());
        }

        /// <summary>
        /// Bet and denomination buttons are enabled only while input is allowed and a bet may be
        /// placed, and the case buttons are hidden for the whole free-spin round.
        /// </summary>
        public override void RenderReelPlateButtons()
        {
            if (m_eRenderState == RenderStates.SHOWING_REELS)
            {
                lfDecreaseBetButton.SetEnabled( ( !bInputDisabled && OkToFireBetOneCredit() ) );
                lfIncreaseBetButton.SetEnabled( ( !bInputDisabled && OkToFireBetOneCredit() ) );
                lfChangeDenom.SetEnabled( ( !bInputDisabled && OkToFireBetOneCredit() ) );
            }

            if (!m_bDoingFreeSpins)
            {
                if (TORVOVANFiveByFourSlotGame.CONFIG_NeedToDisplayMenuButtons)
                {
                lfDecreaseBetButton.Draw();
                lfIncreaseBetButton.Draw();
                lfChangeDenom.Draw();
                lfMenuButton.Draw();
                }
            }
        }

        public override void RenderPreSymbolLayer()
        {
        }

        /// <summary>
        /// Draws each reel's six symbol rows with per-reel fade alpha. Rows 0 and 5 lie outside the
        /// visible grid but are still drawn through the clip rect while reels scroll. Cells in an
        /// animating state on visible rows go through RenderSymbolAnimation, except symbols that
        /// animate on the second layer, which are not drawn here.
        /// </summary>
        public override void RenderSymbolsLayer()
        {
            int reelLoopIndex = 0, rowLoopIndex = 0;
            float symbolX = 0.0f, symbolY = 0.0f;
            RenderTransform slotTransform = new RenderTransform();
            for (reelLoopIndex = 0; reelLoopIndex < 5; ++reelLoopIndex)
            {
                for (rowLoopIndex = 0; rowLoopIndex < 6; ++rowLoopIndex)
                {
                    // Invisible reels and invisible cells are skipped.
                    if ((slotReels[reelLoopIndex].iFadeState == ReelFadeStates.INVISIBLE) || (slotReels[reelLoopIndex].slotSymbolAnimStates[rowLoopIndex] == SymbolAnimStates.INVISIBLE))
                    {
                        continue;
                    }
                    else if (slotReels[reelLoopIndex].iFadeState == ReelFadeStates.FADE_IN)
                    {
                        // Fade-in alpha is the elapsed fraction of the fade. For example, with a
                        // fade timer of 1000, a length of 500 and a current time of 1250, alpha is
                        // 0.5. Fade-out uses 1 minus that fraction, and the clamp below keeps
                        // overshoot within 0 to 1.
                        slotTransform.color.a = (PhantomUtil.PhantomGetTimeMS() - slotReels[reelLoopIndex].fFadeTimer) / slotReels[reelLoopIndex].fFadeLength;
                    }
                    else if (slotReels[reelLoopIndex].iFadeState == ReelFadeStates.FADE_OUT)
                    {
                        slotTransform.color.a = 1.0f - ((PhantomUtil.PhantomGetTimeMS() - slotReels[reelLoopIndex].fFadeTimer) / slotReels[reelLoopIndex].fFadeLength);
                    }
                    else
                    {
                        slotTransform.color.a = 1.0f;
                    }
                    if (slotTransform.color.a > 1.0f)
                    {
                        slotTransform.color.a = 1.0f;
                    }
                    else if (slotTransform.color.a < 0.0f)
                    {
                        slotTransform.color.a = 0.0f;
                    }

                    PhantomPoint symbolMidPos = SlotUtilityFunctions.GetSymbolMidPosition(reelLoopIndex, rowLoopIndex, m_eSlotType);
                    symbolX = symbolMidPos.x;
                    // The reel's scroll offset moves every symbol of that reel vertically.
                    symbolY = symbolMidPos.y + slotReels[reelLoopIndex].fCurrentYOffset;
                    if (slotReels[reelLoopIndex].slotSymbolAnimStates[rowLoopIndex] == SymbolAnimStates.ANIMATING && rowLoopIndex >= 1 && rowLoopIndex <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType))
                    {
                        if (!SymbolAnimatesOnSecondLayer(slotReels[reelLoopIndex].slotSymbolTypes[rowLoopIndex]))
                        {
                            RenderSymbolAnimation(slotReels[reelLoopIndex].slotSymbolTypes[rowLoopIndex], reelLoopIndex, rowLoopIndex);
                        }
                    }
                    else
                    {
                        // The clip rect confines drawn symbols to the reel window; it is set and
                        // cleared around each single draw.
                        PhantomRect clipRect = SlotUtilityFunctions.GetSlotReelsClipRect(m_eSlotType);
                        DrawUtils.SetClipRect(clipRect);
                        animatingSymbols[slotReels[reelLoopIndex].slotSymbolTypes[rowLoopIndex]].DrawMidWithAnimationOverride( symbolX, symbolY, false, slotTransform );
                        DrawUtils.UnSetClipRect();
                    }
                }
            }
        }

        /// <summary>
        /// A skill stop is allowed only while the reels spin, no skill stop is already running and
        /// skill stops are enabled in configuration; the retail variant also refuses it during free
        /// spins.
        /// </summary>
        public override bool OkayToDoSkillStop()
        {
            bool bResult = true;
            if ((m_eGameState != GameStates.SPINNING_REELS) ||
                (m_bDoingSkillStop) ||
                (!CONFIG_enableSkillStops) ||
                ((m_bDoingFreeSpins) && (bUseRetailVersion)))
            {
                bResult = false;
            }
            return bResult;
        }

        /// <summary>
        /// Alternates the info banner index on every spin.
        /// </summary>
        public override void PreSpinCleanUp()
        {
            base.PreSpinCleanUp();

            if(iCurrentInfoBanner == 0)
            {
                iCurrentInfoBanner = 1;
            }
            else
            {
                iCurrentInfoBanner = 0;
            }

        }

        /// <summary>
        /// Updates and draws all overlay sprites each frame, from anticipation and five-of-a-kind
        /// sprites through big wins and feature banners to the tally, which goes last.
        /// </summary>
        public override void RenderGameOverlay()
        {
            m_pReelAnticipationSprite.Update();
            m_pReelAnticipationSprite.Draw();

            m_pFiveKindNumberSprite.Update();
            m_pFiveKindNumberSprite.Draw();

            fiveOfAKindSprite[0].Draw();
            fiveOfAKindSprite[1].Draw();

            for( int loopIndex = 0; loopIndex < 3; ++loopIndex )
            {
                m_pBigWinSprite[loopIndex].Update();
                m_pBigWinSprite[loopIndex].Draw();
                pCoinSpray[loopIndex].Update();
                pCoinSpray[loopIndex].Draw();
            }
            // Each big-win tier (0, 1 or 2) places the amount text at its own height over its tier
            // sprite.
            if (bShowingBigWin)
            {
                switch (iBigWinType)
                {
                case 0:
                    bigWinText.SetAnchorPosition(0.5f, 0.14583333f);
                    break;
                case 1:
                    bigWinText.SetAnchorPosition(0.5f, 0.21666667f);
                    break;
                case 2:
                    bigWinText.SetAnchorPosition(0.5f, 0.16111112f);
                    break;
                }

                bigWinText.SetText(PhantomSlotUtil.GetCreditsString(m_iWinAmount, m_eCurrentDenomination, m_bShowAsCash, false, CONFIG_usingCredits, m_iBetPerLine));
                bigWinText.DrawWithinWidth(0.4296875f);

                // Time before the payout music fades in after a big win: 4000, 7000 or 36000 ms
                // for tiers 0, 1 and 2; bigWinSoundDone makes this happen once per big win.
                float bigWinTime = 0.0f;
                switch (iBigWinType)
                {
                case 0:
                    bigWinTime = 4000.0f;
                    break;
                case 1:
                    bigWinTime = 7000.0f;
                    break;
                case 2:
                    bigWinTime = 36000.0f;
                    break;
                }

                if (!bigWinSoundDone && (PhantomUtil.PhantomGetTimeMS() - bigWinTimer) >= bigWinTime)
                {
                    bigWinSoundDone = true;
                    payoutMusic.SetFadeIn(500);
                }
            }

            playButtonParticleSprite.Update();
            playButtonParticleSprite.Draw();


            // All feature sprites are updated before any are drawn, so queued fades take effect in
            // the same frame.
            psTally.Update();
            m_pCreditsWonSprite.Update();
            psGreenSquare.Update();
            psTenFreeSpinsAwarded.Update();
            psRetrigger.Update();
            psLeprechaunsFortuneFeature.Update();
            psTotalWin.Update();

            psDownArrow.Update();
            psUpArrow.Update();
            psChangeDenomStandard.Update();
            psChangeDenomClicked.Update();
            psFreeSpinBox.Update();
            psHelpStandard.Update();
            psInfoText1.Update();
            psInfoText2.Update();

            psGreenSquare.Draw();
            psTenFreeSpinsAwarded.Draw();
            psRetrigger.Draw();
            psLeprechaunsFortuneFeature.Draw();

            psDownArrow.Draw();
            psUpArrow.Draw();
            psChangeDenomStandard.Draw();
            psChangeDenomClicked.Draw();
            psFreeSpinBox.Draw();
            psHelpStandard.Draw();
            psInfoText1.Draw();
            psInfoText2.Draw();

            m_pStartButtonSprite.Update();
            m_pStartButtonSprite.Draw();
            // Once the start button's queued actions finish while it is still visible, it loops
            // tiles 4 to 9 until the click in HandleInput fades it out.
            if( m_pStartButtonSprite.ActionsComplete() && m_pStartButtonSprite.GetFadeLevel() != 0.0f )
            {
                m_pStartButtonSprite.QueueTileMapAnimation( PhantomUtil.PhantomGetTimeMS(), 4, 9, 16.0f );
            }

            if (m_bDoingFreeSpins)
            {
                m_pFreeSpinsRemainTextSprite.Update();
                m_pFreeSpinsRemainTextSprite.Draw();
            }


            // The tally panel, the total-win banner and the credits-won amount are drawn last so
            // they sit above everything else, in that order.
            psTally.Draw();
            psTotalWin.Draw();
            m_pCreditsWonSprite.Draw();
        }

        /// <summary>
        /// Draws sticky wilds over the symbols only during free spins and only for cells whose
        /// sticky wild is active.
        /// </summary>
        public override void RenderSymbolOverlayLayer()
        {
            base.RenderSymbolOverlayLayer();

            int reelCounter = 0, rowCount = 0;
            for (reelCounter = 0; reelCounter < 5; ++reelCounter)
            {
                for (rowCount = 0; rowCount < 4; ++rowCount)
                {
                    if ( (swStickyWild[reelCounter , rowCount].IsActive()) && m_bDoingFreeSpins)
                    {
                        swStickyWild[reelCounter ,rowCount ].Update();
                        swStickyWild[reelCounter , rowCount].Draw();
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only for LF_SYMBOL_WILD, since GetWildSymbol returns that same symbol.
        /// </summary>
        public override bool SymbolIsWild(int symbolType)
        {
            if (symbolType == LF_SYMBOL_WILD)
            {
                return true;
            }
            else if (symbolType == LF_SYMBOL_WILD)
            {
                return true;
            }
            else
            {
                return (symbolType == GetWildSymbol());
            }
        }

        public override string GetTriggeredBonusText()
        {
            return string.Empty;
        }

        /// <summary>
        /// When the intro bonus (ID 1) is triggered, the triggering spin's scatter win is stored as
        /// the free-spin offset.
        /// </summary>
        public override void InitBonusTriggered()
        {
            if( GetCurrentBonusID() == 1 )
            {
                SetFreeSpinWinOffset();
            }
        }

        /// <summary>
        /// Computes the scatter payout of the current reels, stores a positive total as
        /// iFreeSpinWinOffset with bHasFreeSpinWinOffset set, and then clears the winning lines
        /// again so the computed scatter lines are not left behind. A total of zero leaves the
        /// offset and the flag unchanged.
        /// </summary>
        public override void SetFreeSpinWinOffset()
        {
ClearWinningLines();
            SetScatterPayout();
            if (GetTotalWinAmount() > 0)
            {
                iFreeSpinWinOffset = GetTotalWinAmount();
                bHasFreeSpinWinOffset = true;
            }
            ClearWinningLines();
        }

        /// <summary>
        /// Reacts as each reel lands. Bonus symbols on reels 0 to 2 play rising scatter sounds only
        /// when they keep a run going: reel 1 counts only if exactly one bonus landed on reel 0,
        /// and reel 2 only if exactly two have landed so far. For example, two bonus symbols on
        /// reel 0 make the count 2, which then blocks reel 1's sounds and anticipation.
        /// </summary>
        public override void HandleReelLandedEvent(int reel, int row)
        {
            base.HandleReelLandedEvent(reel, row);

            int rowLooper = 0;
            int counter = 0;

            if (reel == 0)
            {
                rowLooper = 1;
                while( rowLooper < 5 )
                {
                    // Rows 1 to 4 are checked; a bonus symbol in a cell with an active sticky wild
                    // is not counted.
                    if( GetSymbolImageIndex( reel, rowLooper ) == GetBonusSymbol() && !swStickyWild[reel, rowLooper - 1].IsActive())
                    {
                        sampleB_Trigger1.Play();
                        bonusesLanded++;
                    }
                    rowLooper++;
                }
            }
            else if (reel == 1)
            {
                rowLooper = 1;
                if (bonusesLanded == 1)
                {
                    while(rowLooper < 5)
                    {
                     if( GetSymbolImageIndex( reel, rowLooper ) == GetBonusSymbol() && !swStickyWild[reel, rowLooper - 1].IsActive())
                        {
                            sampleB_Trigger2.Play();
                            bonusesLanded++;
                            // A second bonus symbol on reel 1 starts anticipation for reel 2,
                            // which DoReelAnticipation turns into anticipationSound[1].
                            DoReelAnticipation(reel+1);
                        }
                        rowLooper++;
                    }
                }
            }
            else if (reel == 2)
            {
                rowLooper = 1;
                if (bonusesLanded == 2)
                {
                    while(rowLooper < 5)
                    {
                     if( GetSymbolImageIndex( reel, rowLooper ) == GetBonusSymbol() && !swStickyWild[reel, rowLooper - 1].IsActive())
                        {
                            sampleB_Trigger3.Play();
                            bonusesLanded++;
                        }
                        rowLooper++;
                    }
                }
            }

            // When reel 2 lands, all four anticipation sounds stop, whether or not anticipation
            // ran.
            if (reel == 2)
            {
                counter = 0;
                while( counter < 4 )
                {
                    anticipationSound[counter].Stop();
                    counter++;
                }
            }

            // After the last reel lands during free spins, every wild on the 5 x 4 grid activates
            // a sticky wild, and every cell with an active sticky wild is forced back to the wild
            // symbol. Here rowLooper walks reels and counter walks rows 0 to 3, read as symbol
            // rows counter + 1.
            if( reel == 4 && m_bDoingFreeSpins )
            {
                rowLooper = 0;
                while( rowLooper < 5 )
                {
                    counter = 0;
                    while( counter < 4 )
                    {
                        if (GetSymbolImageIndex(rowLooper, counter + 1) == GetWildSymbol() && !swStickyWild[rowLooper ,counter ].IsActive())
                        {
                            swStickyWild[ rowLooper, counter ].Activate(PhantomUtil.PhantomGetTimeMS(), 0);
                        }

                        if (swStickyWild[rowLooper ,counter ].IsActive())
                        {
                            // Writing the wild into the reel keeps earlier sticky wilds in the
                            // symbol data the win evaluation reads, not only on screen.
                            slotReels[rowLooper].SetSymbolType(counter+1, GetWildSymbol());
                        }

                        counter++;
                    }
                    rowLooper++;
                }
            }
        }

        /// <summary>
        /// The reel argument is 1-based, so reel 2 plays anticipationSound[1]. All four
        /// anticipation sounds are stopped first so that only one plays, and the spin music fades
        /// out over 100.
        /// </summary>
        public override void DoReelAnticipation(int reel)
        {
            for( int counter = 0; counter < 4; ++counter )
            {
                anticipationSound[ counter ].Stop();
            }

            anticipationSound[reel - 1].Play();
            
            bDoingAnticipation = true;
            
            anticipationReel = reel;
            
            spinMusic.SetFadeOut(100);
        }

        /// <summary>
        /// Lengthens the reel spin sound by 1500 while anticipation is active.
        /// </summary>
        public override float GetNorvaTixDuration(int reel)
        {
            float fDuration = base.GetNorvaTixDuration(reel);

            if (bDoingAnticipation)
            {
                fDuration += 1500.0f;
            }

            return fDuration;
        }

        /// <summary>
        /// Starts leaving free spins. The total-win banner, the credits-won amount (free-spin total
        /// plus offset) and the tally panel fade in over 250 and start fading out after the wait:
        /// 1000, or 10 under insta spins. All sticky wilds are deactivated so none carry into the
        /// base game.
        /// </summary>
        public override void TransitionOutOfFreeSpins()
        {
            m_eGameState = GameStates.TRANSITION_OUT_OF_FREE_SPINS;
            ClearWinningLines();
            m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();


            float wait = bInstaSpinsEnabled ? 10 : 1000.0f;
            psTotalWin.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, 1.0f, 250.0f );
            psTotalWin.QueueFade(PhantomUtil.PhantomGetTimeMS() + ( wait ), 1.0f, 0.0f, 250.0f );

            m_pCreditsWonSprite.SetText(PhantomSlotUtil.GetCreditsString(m_i64FreeSpinWinAmount + iFreeSpinWinOffset, m_eCurrentDenomination, m_bShowAsCash, false, CONFIG_usingCredits, m_iBetPerLine));
            m_pCreditsWonSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, 1.0f, 250.0f );
            m_pCreditsWonSprite.QueueFade( PhantomUtil.PhantomGetTimeMS() + ( wait ), 1.0f, 0.0f, 250.0f );

            psTally.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, 1.0f, 250.0f);
            psTally.QueueFade(PhantomUtil.PhantomGetTimeMS() + (wait), 1.0f, 0.0f, 250.0f);


            if (bUseRetailVersion)
            {
                psFreeSpinBox.QueueFade(PhantomUtil.PhantomGetTimeMS(), 1.0f, 0.0f, 500.0f);
                drawDenom = true;
            }

            for( int loopIndex = 0; loopIndex < 5; ++loopIndex )
            {
                for( int bLoop = 0; bLoop < 4; ++bLoop )
                {
                    swStickyWild[ loopIndex, bLoop ].DeActivate( PhantomUtil.PhantomGetTimeMS() );
                }
            }
        }

        /// <summary>
        /// After 750 ms (5 under insta spins) in the transition state, this ends free spins. It
        /// records stats, broadcasts the end event with the free-spin total, restores the base reel
        /// probabilities and saved reels, zeroes pending payout and win, fades the music and hands
        /// control back through CheckPayoutStatus.
        /// </summary>
        public override void UpdateTransitionOutOfFreeSpinMode()
        {
            float fDelay = 750.0f;
            if (bInstaSpinsEnabled)
            {
                fDelay = 5.0f;
            }

            if ((PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer) > fDelay)
            {
                m_bDoingFreeSpins = false;
                AdjustFreeSpinStats();
                SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsEnded(m_i64FreeSpinWinAmount, (int)m_eCurrentDenomination, bDreamWorld, m_iLastFreeSpinsID));
                ClearWinningLines();
                InitReelProbs();
                RestoreSavedReels();
                m_i64CreditsToPayout = 0;
                m_iWinAmount = 0;
                StopFreeSpinMusic();
                m_bPaidOutThisSpin = false;
                CheckPayoutStatus();
            }
        }

        /// <summary>
        /// Rebinds every animating symbol to the static symbol tile map when focus returns; it
        /// covers the same 13 entries created in InitAnimatingTileMaps.
        /// </summary>
        public override void InitAnimatingTileMapsOnFocus()
        {
            base.InitAnimatingTileMapsOnFocus();

            #region Animating
            animatingSymbols[0].SetPhantomTileMap( m_pStaticSymbolTilemap, m_pStaticSymbolTilemap ); // RAINBOW
            animatingSymbols[1].SetPhantomTileMap( m_pStaticSymbolTilemap, m_pStaticSymbolTilemap ); // FAIRY
            animatingSymbols[2].SetPhantomTileMap( m_pStaticSymbolTilemap, m_pStaticSymbolTilemap ); // CLOVER
            animatingSymbols[3].SetPhantomTileMap( m_pStaticSymbolTilemap, m_pStaticSymbolTilemap ); // MUSHROOM
            animatingSymbols[4].SetPhantomTileMap( m_pStaticSymbolTilemap, m_pStaticSymbolTilemap ); // FIDDLE
            animatingSymbols[5].SetPhantomTileMap( m_pStaticSymbolTilemap, m_pStaticSymbolTilemap ); // ACE
            animatingSymbols[6].SetPhantomTileMap( m_pStaticSymbolTilemap, m_pStaticSymbolTilemap ); // KING
            animatingSymbols[7].SetPhantomTileMap( m_pStaticSymbolTilemap, m_pStaticSymbolTilemap ); // QUEEN
            animatingSymbols[8].SetPhantomTileMap( m_pStaticSymbolTilemap, m_pStaticSymbolTilemap ); // JACK
            animatingSymbols[9].SetPhantomTileMap( m_pStaticSymbolTilemap, m_pStaticSymbolTilemap ); // TEN
            animatingSymbols[LF_SYMBOL_NINE].SetPhantomTileMap( m_pStaticSymbolTilemap, m_pStaticSymbolTilemap ); // NINE
            animatingSymbols[LF_SYMBOL_BONUS].SetPhantomTileMap( m_pStaticSymbolTilemap, m_pStaticSymbolTilemap ); // BONUS
            animatingSymbols[LF_SYMBOL_WILD].SetPhantomTileMap( m_pStaticSymbolTilemap, m_pStaticSymbolTilemap ); // WILD
            #endregion
        }

        public override void InitPhantomTextsOnFocus()
        {
            base.InitPhantomTextsOnFocus();
        }

        /// <summary>
        /// Reattaches textures, fonts and tile maps to the existing sprites when focus returns,
        /// without resetting their positions or fades.
        /// </summary>
        public override void InitPhantomSpritesOnFocus()
        {
            base.InitPhantomSpritesOnFocus();

            psTally.SetPhantomTexture(ptTally);
            
            m_pCreditsWonSprite.SetFont( pfTallyAwardFont69x116 );

            psTenFreeSpinsAwarded.SetPhantomTexture(ptTenFreeSpinsAwarded);
            psRetrigger.SetPhantomTexture(ptRetrigger);
            psLeprechaunsFortuneFeature.SetPhantomTexture(ptLeprechaunsFortuneFeature);
            psGreenSquare.SetPhantomTexture(ptGreenSquare);
            psTotalWin.SetPhantomTexture(ptTotalWin);

            psDownArrow.SetPhantomTexture(ptDownArrow);
            psUpArrow.SetPhantomTexture(ptUpArrow);
            psChangeDenomStandard.SetPhantomTexture(ptChangeDenomStandard);
            psChangeDenomClicked.SetPhantomTexture(ptChangeDenomClicked);
            psFreeSpinBox.SetPhantomTexture(ptFreeSpinBox);
            psHelpStandard.SetPhantomTexture(ptHelpStandard);
            psInfoText1.SetPhantomTexture(ptInfoText1);
            psInfoText2.SetPhantomTexture(ptInfoText2);

            m_pStartButtonSprite.SetPhantomTileMap( m_pBonusStartButtonTilemap );

            m_pFreeSpinsRemainTextSprite.SetFont( winMeterLargeFont );
        }

        public override void KillAllParticleSystems()
        {
            base.KillAllParticleSystems();
        }

        /// <summary>
        /// Besides the base textures, the bundle's cached assets are also flushed.
        /// </summary>
        public override void FlushAllTextures(float fTime)
        {
            base.FlushAllTextures(fTime);
            bundle.Flush();
        }

        /// <summary>
        /// Starts paying out the current spin's win. Under insta spins the win goes straight to the
        /// free-spin total or to credits and the game returns to placing bets. Otherwise, with
        /// credits to pay or lines to show, it enters SHOWING_PAYOUTS. A free spin with nothing to
        /// show also enters SHOWING_PAYOUTS, with all lines marked as shown, and a losing base spin
        /// goes back to placing bets.
        /// </summary>
        public override void StartCountup()
        {
            if (m_bDoingFreeSpins && currentWinningLines.Size() > 0)
            {
                StopFreeSpinMusic();
            }

            SlotEventDispatcher.Broadcast(new SlotEventPayout(GetTotalWinAmount(), GetTotalBetAmount(), (int)m_eCurrentDenomination, bDreamWorld, m_bDoingFreeSpins, PaidForSpin()));

            long iWinAmount = GetTotalWinAmount();
            // Adds the win to any payout still pending, so the amount paid out below can include
            // more than this spin's win.
            m_i64CreditsToPayout += iWinAmount;

            if (GetTotalWinAmount() > 0)
            {
                HandleWinningSpin();
            }
            else if (GetTotalWinAmount() == 0)
            {
                HandleLosingSpin();
            }

            // Session stats are updated only for base-game spins.
            if (!m_bDoingFreeSpins)
            {
                UpdateSessionStats(PaidForSpin());
            }

            if (bInstaSpinsEnabled)
            {
                if (m_bDoingFreeSpins)
                {
                    // During free spins the payout accumulates in the free-spin total rather than
                    // in credits; TransitionOutOfFreeSpins later shows that total with the offset.
                    m_i64FreeSpinWinAmount += m_i64CreditsToPayout;
                }
                else
                {
                    m_iCredits += m_i64CreditsToPayout;
                }
                m_i64CreditsToPayout = 0;

                ClearWinningLines();
                m_eGameState = GameStates.PLACING_BETS;
                m_bShownAllWinningPaylines = true;

                CheckPayoutStatus();
                return;
            }
            else if ((m_i64CreditsToPayout > 0) || (currentWinningLines.Size() > 0))
            {
                // Shows the first winning line, animates its symbols and plays the pay sound.
                // During a big win the payout music volume is set to 0 so the big-win sound
                // carries on alone.
                m_eGameState = GameStates.SHOWING_PAYOUTS;
                m_iCurrentWinningLineIndex = 0;
                m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
                m_bShownAllWinningPaylines = false;
                m_bChangedPaylines = true;
                m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();
                paylineRenderer.SetLastPaylineChangedTime();
                SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(currentWinningLines, m_iCurrentWinningLineIndex, false));
                SetAllWinningSymbolsToAnimate();

                RestartSymbolAnimations();
                PlayWinningSymbolSound();

                if (m_i64CreditsToPayout > 0)
                {
                    PlayPayingOutSound();
                    if (bShowingBigWin)
                    {
                        payoutMusic.SetVolume(0);
                    }
                }
            }
            else if (m_bDoingFreeSpins)
            {
                // A free spin with no win still goes through SHOWING_PAYOUTS with everything
                // marked as shown.
                m_eGameState = GameStates.SHOWING_PAYOUTS;
                m_bShownAllWinningPaylines = true;
            }
            else
            {
                m_eGameState = GameStates.PLACING_BETS;
                m_bShownAllWinningPaylines = true;

                CheckPayoutStatus();
            }
            m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
        }

        /// <summary>
        /// Computes the pays and picks the presentation. A win of at least 250 times the total bet
        /// gives big-win tier 2, at least 100 times tier 1 and at least 25 times tier 0. Below 25
        /// times, the code looks for five-of-a-kind payline wins instead. None of this happens
        /// under insta spins.
        /// </summary>
        public override void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayouts)
        {
            m_bPaidOutThisSpin = true;
            m_bDoingSkillStop = false;

            if (bDoPaylinePayouts)
            {
                DoPaylinePayouts();
            }
            if (bDoScatterPayouts)
            {
                SetScatterPayout();
            }

            bool bFiveOfAKind = false;
            int iFiveOfAKindPaylineIndex = 0;
            iFiveKindCount = 0;
            if (!bInstaSpinsEnabled)
            {
                float fTotalWin = GetTotalWinAmount();

                // For example, with a total bet of 100 a win of 3000 is 30 times the bet, which is
                // at least 2500 and below 10000, so it shows tier 0.
                if (fTotalWin >= (25 * GetTotalBetAmount()))
                {
                    if (fTotalWin >= (250 * GetTotalBetAmount()))
                    {
                        iBigWinType = 2;

                        m_pBigWinSprite[2].ClearActionsQueue();
                        m_pBigWinSprite[2].SetFadeLevel(1.0f);

                        // With static super and mega wins configured, the tier sprite shows its
                        // first tile instead of animating.
                        if (CONFIG_StaticSuperAndMegaBigWin)
                        {
                            m_pBigWinSprite[2].SetCurrentTile(0);
                        }
                        else
                        {
                            m_pBigWinSprite[2].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 55, 15.0f, 99, 35, 20, PhantomSpriteInterpolationCurveTypes.NONE, 0.0f, 0.0f);
                        }

                        m_pSampleMegaBigWin.Play();
                        pCoinSpray[2].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                    }
                    else if (fTotalWin >= (100 * GetTotalBetAmount()))
                    {
                        iBigWinType = 1;

                        m_pBigWinSprite[1].ClearActionsQueue();
                        m_pBigWinSprite[1].SetFadeLevel(1.0f);

                        if (CONFIG_StaticSuperAndMegaBigWin)
                        {
                            m_pBigWinSprite[1].SetCurrentTile(0);
                        }
                        else
                        {
                            m_pBigWinSprite[1].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 26, 15.0f, 99, 14, 12, PhantomSpriteInterpolationCurveTypes.NONE, 0.0f, 0.0f);
                        }

                        m_pSampleSuperBigWin.Play();
                        pCoinSpray[1].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                    }
                    else
                    {
                        iBigWinType = 0;

                        m_pBigWinSprite[0].ClearActionsQueue();
                        m_pBigWinSprite[0].SetFadeLevel(1.0f);
                        m_pBigWinSprite[0].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 28, 15.0f, 99, 15, LF_SYMBOL_COUNT, PhantomSpriteInterpolationCurveTypes.NONE, 0.0f, 0.0f);
                        bigWinSound.Play();
                    }
                    pCoinSpray[iBigWinType].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());

                    // The timer and the sound flag start here; RenderGameOverlay uses them to fade
                    // in the payout music after the tier's delay.
                    bShowingBigWin = true;
                    bigWinTimer = PhantomUtil.PhantomGetTimeMS();
                    bigWinSoundDone = false;
                }
                else
                {
                    // Counts normal payline wins with all five symbols and remembers the index of
                    // the last one, which becomes the line shown first.
                    iFiveKindCount = 0;
                    for (int loopIndex = 0; loopIndex < currentWinningLines.Size(); ++loopIndex)
                    {
                        if (currentWinningLines[loopIndex].winningLineType == WinningLineTypes.NORMAL_PAYLINE && currentWinningLines[loopIndex].winningSymbolCount == 5)
                        {
                            bFiveOfAKind = true;
                            iFiveOfAKindPaylineIndex = loopIndex;
                            iFiveKindCount++;
                        }
                    }
                }
            }

            // During free spins with winning lines, the music is lowered to the bang-up volume
            // while the win counts up.
            if (m_bDoingFreeSpins && currentWinningLines.Size() > 0)
            {
                m_pSampleFreeSpinMusic.SetFade(250, 100, GetFreeSpinMusicVolumeDuringBangup());
            }

            if (GetTotalWinAmount() > 0 || currentWinningLines.Size() > 0)
            {
                m_iCurrentWinningLineIndex = 0;
                SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(currentWinningLines, m_iCurrentWinningLineIndex, false));
            }

            // Without a five-of-a-kind the countup starts at once; otherwise the five-of-a-kind
            // animation plays first from the SHOWING_FIVE_OF_A_KIND state, with its payline shown.
            if (!bFiveOfAKind)
            {
                StartCountup();
            }
            else
            {
                StartFiveOfAKindAnim();

                m_eGameState = GameStates.SHOWING_FIVE_OF_A_KIND;

                m_iCurrentWinningLineIndex = iFiveOfAKindPaylineIndex;
                m_bShownAllWinningPaylines = false;
                m_bChangedPaylines = true;
                m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();
                paylineRenderer.SetLastPaylineChangedTime();

                SetAllWinningSymbolsToAnimate();

                RestartSymbolAnimations();
                PlayWinningSymbolSound();
            }
        }

        /// <summary>
        /// The display name of this game.
        /// </summary>
        public override string GetSlotName()
        {
            return "Leprechaun's Fortune";
        }
    }

    #endregion
}
