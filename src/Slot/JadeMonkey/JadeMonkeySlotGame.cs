/*
 * Runs a five-reel, three-row, twenty-line slot in which a bonus symbol on three or more reels
 * starts a tile-picking round that sets up free spins. Setup runs in stages. First come geometry
 * and constants. A queued coroutine then loads the atlas, standalone textures and sounds from one
 * asset bundle, and textures, tile maps, fonts, sprites and buttons are built from them. The math
 * model and reels come last. AddPrePayBonusRoundsToQueue queues bonus entries by id; InitBonus
 * starts each one and UpdateBonus advances it, mostly by polling a timer sprite's action queue.
 * Pick results kept in fields later steer wild checks, payouts and on-screen text.
 */
namespace RENNOTIA.Foundation.Slot.JadeMonkey
{
    using System;
    using UnityEngine;

    /// <summary>
    /// State is per instance except the static configuration and bundle-version fields. Field
    /// initializers give the pick'em fields their first values, and InitBonus resets them at the
    /// start of every pick round, so a round starts from 5 spins, 3 picks, 1x and no wilds rather
    /// than from the previous round's results.
    /// </summary>
    public class JadeMonkeySlotGame : TORVOVANFiveReelSlotGame
    {
        /// <summary>
        /// Assigned from outside this class. InitMathModel, InitSymbolPays, InitReelProbs,
        /// InitFreeSpinReelProbs and SetupPickemPrizes all call into it with no null check, so it
        /// has to be set before the init sequence reaches any of them.
        /// </summary>
        public JadeMonkeyMathClass mathModel;

        /// <summary>
        /// Symbol ids as the reels report them. InitSymbolPays ranks them, InitMathModel maps the
        /// math model's indices onto them, and the first nine frames of both static symbol tile
        /// maps follow the same order. The bonus id 7 is also returned as the scatter and on-reels
        /// special symbol, so one symbol drives the trigger, the scatter check and the paybox rule.
        /// </summary>
        protected const Int32 JMONK_SYMBOL_KITTY = 0;
        protected const Int32 JMONK_SYMBOL_SKYLINE = 1;
        protected const Int32 JMONK_SYMBOL_DIAMOND = 2;
        protected const Int32 JMONK_SYMBOL_BOAT = 3;
        protected const Int32 JMONK_SYMBOL_PEARLS = 4;
        protected const Int32 JMONK_SYMBOL_FAN = 5;
        protected const Int32 JMONK_SYMBOL_LANTERN = 6;
        protected const Int32 JMONK_SYMBOL_BONUS = 7;
        /// <summary>
        /// Base wild id. During free spins SymbolIsWild also treats kitty, skyline and diamond as
        /// wild once their wild tiles have been picked, but SetAllWinningSymbolsToAnimate compares
        /// against this id directly.
        /// </summary>
        protected const Int32 JMONK_SYMBOL_WILD = 8;
        /// <summary>
        /// Number of symbol ids, 0 to 8. It sizes both animating symbol arrays and is what
        /// GetLastSymbol returns, so it is one past the highest id.
        /// </summary>
        protected const Int32 JADE_ELEPHANT_SYMBOL_COUNT = 9;
        protected const Int32 animatedSymbolTilemapCount = 4;

        //Tables
        public const Int32 JADE_MONKEY_MY_FS_BONUS = 0;
        /// <summary>
        /// Bonus ids placed in BonusInformation.iUniqueID and compared with GetCurrentBonusID in
        /// RenderBonusRound, InitBonus and UpdateBonus. The free-spin bonus above is id 0. A
        /// base-game trigger adds the transition-in, pick'em and free-spin entries to the queue in
        /// that order.
        /// </summary>
        public const Int32 JADE_MONKEY_MY_ON_REELS = 1;
        /// <summary>
        /// Lead-in that fades the reel cover over the reels before the pick round;
        /// PlayTriggeredFeatureSound adds its own trigger sample only while this id is current.
        /// </summary>
        public const Int32 JADE_MONKEY_PICKEM_TRANSIN = 2;
        /// <summary>
        /// The tile-picking round; its steps run through m_eSubGameState inside UpdateBonus, and
        /// GetPickemBonusID exposes this value.
        /// </summary>
        public const Int32 JADE_MONKEY_PICKEM = 3;
        /// <summary>
        /// Queued after pay on the free spin that leaves zero spins without a retrigger. It shows
        /// the win tally, then restores base reel geometry and symbol frames.
        /// </summary>
        public const Int32 JADE_MONKEY_TRANS_OUT = 4;
        /// <summary>
        /// Queued, instead of a new pick round, when three or more reels show the bonus symbol
        /// during free spins; its InitBonus adds 5 spins plus those won from tiles.
        /// </summary>
        public const Int32 JADE_MONKEY_RETRIGGER = 5;
        /// <summary>
        /// Queued before pay on every free spin while at least one bonus-prize tile was picked; its
        /// InitBonus adds total bet times that count to the free-spin win.
        /// </summary>
        public const Int32 JADE_MONKEY_BONUS_PRIZE = 6;

        /// <summary>
        /// Holds a BONUS_STATES value cast to Int32. UpdateBonus branches on it during pick'em, and
        /// HandlePickEmButtonEvent accepts a click only while it equals Waiting_For_Click, so
        /// clicks during the intro, evaluation or reveal are dropped.
        /// </summary>
        protected Int32 m_eSubGameState;

        protected static Int32 JadeMonkeySlotGameBundleVersionShared = 1;
        /// <summary>
        /// Version number handed to bundle.Init together with the bundle file name in
        /// InitAssetBundles.
        /// </summary>
        protected static Int32 JadeMonkeySlotGameBundleVersionMobile = 1;

        /// <summary>
        /// When true, DrawOverSlotBar switches drawing to the sub-region below and then puts the
        /// previous region back; the default rect (0, 0, 1, 1) spans the whole normalized screen.
        /// </summary>
        public static bool CONFIG_UseDoorTransitionScreenSubRegion = true;
        public static PhantomRect CONFIG_DoorTransitionScreenSubRegion = new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f);

        /// <summary>
        /// Atlas data built from the sixteen packed textures. Every PhantomTexture and
        /// PhantomTileMap made from a frame name looks that name up here, so InitAssetBundles has
        /// to finish before InitPhantomTextures and InitPhantomTileMaps run.
        /// </summary>
        PhantomJSONData jsonData;

        /// <summary>
        /// Kept after Unload because FlushAllTextures calls Flush on it; that method needs
        /// InitAssetBundles to have created the object first.
        /// </summary>
        protected PhantomAssetBundle bundle;

        /// <summary>
        /// Reference resolution passed to every jsonData tile map. The jsonData textures in
        /// InitPhantomTextures pass the same 1280 by 720 as literals rather than reading these
        /// fields.
        /// </summary>
        protected int SCREEN_WIDTH = 1280;
        protected int SCREEN_HEIGHT = 720;

        protected int bonusSymbolsLanded;
        protected bool bElephantsHaveBeenCreated;

        //Textures
        protected Texture2D t2d_PickemBonusBG;
        protected Texture2D t2d_torvovanPaylineTexture;
        protected Texture2D t2d_MonkeyFontSmall;
        protected Texture2D t2d_MonkeyFontLarge;
        protected Texture2D t2d_MonkeyFontFixedWidth;
        protected Texture2D t2d_BonusBkgd;

        //PhantomTextures
        protected PhantomTexture pTexture_torvovanPayline_JM;
        protected PhantomTexture pTexture_Logo;
        protected PhantomTexture pTexture_InfoText1;
        protected PhantomTexture pTexture_InfoText2;
        protected PhantomTexture pTexture_ReelCover;
        protected PhantomTexture pTexture_PickemButt_Norm;
        protected PhantomTexture pTexture_PickemButt_MO;
        protected PhantomTexture pTexture_PickemBonusBG;
        protected PhantomTexture pTexture_BridgeForFS;
        protected PhantomTexture pTexture_Retrig_Box;
        protected PhantomTexture pTexture_TallyBG;
        protected PhantomTexture pTexture_Tally_BonusAwarded;

        /// <summary>
        /// One text texture per bonus-prize count, ordered 1x to 4x total bet. Callers index it
        /// with iBaseConsolationPrize - 1, so those accesses need that count to be between 1 and 4.
        /// </summary>
        protected PhantomTexture[] pTexture_Bridge_PrizeInfoText = new PhantomTexture[4];

        //PhantomTileMaps
        protected PhantomTileMap pTilemap_StaticSymbols;
        protected PhantomTileMap pTilemap_FS_StaticSymbols;
        protected PhantomTileMap pTilemap_Logo;
        protected PhantomTileMap pTilemap_Skyline;
        protected PhantomTileMap pTilemap_Kitty;
        protected PhantomTileMap pTilemap_Bonus;
        protected PhantomTileMap pTilemap_Pickem_Kitty;
        protected PhantomTileMap pTilemap_Pickem_JumpingKitty;
        protected PhantomTileMap pTilemap_Pickem_MonkeySparkles;
        protected PhantomTileMap pTilemap_Retrig_Monkey;
        protected PhantomTileMap pTileMap_Anticipation;

        /// <summary>
        /// Base and free-spin sets of symbol animators. The inherited animatingSymbols is pointed
        /// at one or the other: the free-spin set in InitFreeSpinsTriggered, the base set in
        /// TransitionOutOfFreeSpins and at init unless bTestFreeSpins is set.
        /// </summary>
        protected AnimatingTileMap[] animatingSymbolsBase;
        protected AnimatingTileMap[] animatingSymbolsFS;
        /// <summary>
        /// Sparkle burst shown over a picked tile. HandlePickEmButtonEvent moves and starts it, and
        /// Evaluate_Pick waits for its queued fade to finish before applying the prize.
        /// </summary>
        protected AnimatingTileMap pAnimTilemap_MonkeySparkles;

        //Fonts
        protected PhantomFont pFont_MonkeyFontSmall;
        protected PhantomFont pFont_MonkeyFontLarge;
        protected PhantomFont pFont_MonkeyFontFixedWidth;

        //PhantomSprites
        protected PhantomSprite pSprite_Logo;
        protected PhantomSprite pSprite_InfoText1;
        protected PhantomSprite pSprite_InfoText2;
        protected PhantomSprite pSprite_Dummy;
        protected PhantomSprite pSprite_PickemBonusBG;
        protected PhantomSprite pSprite_ReelCover;
        protected PhantomSprite pSprite_BridgeForFS;
        protected PhantomSprite pSprite_Bridge_FSRemText;
        protected PhantomSprite pSprite_Bridge_CreditsText;
        protected PhantomSprite pSprite_Bridge_MultiplierText;
        protected PhantomSprite pSprite_Bridge_PrizeInfoNumbers;
        protected PhantomSprite pSprite_Pickem_CreditsText;
        protected PhantomSprite pSprite_Pickem_TotalBetText;
        protected PhantomSprite pSprite_Pickem_BonusWonText;
        protected PhantomSprite pSprite_Pickem_FSWonText;
        protected PhantomSprite pSprite_Pickem_MultiplierText;
        protected PhantomSprite pSprite_Pickem_BonusPrizeText;
        protected PhantomSprite pSprite_Pickem_WildPicksText;
        protected PhantomSprite pSprite_Pickem_MessageBar;
        protected PhantomSprite pSprite_Pickem_MonkeySparkles;
        protected PhantomSprite pSprite_Retrig_Monkey;
        protected PhantomSprite pSprite_Retrig_Box;
        protected PhantomSprite pSprite_Retrig_FreeSpinsWonText;
        protected PhantomSprite pSprite_Retrig_FSNumText;
        protected PhantomSprite pSprite_TallyBG;
        protected PhantomSprite pSprite_Tally_BonusAwarded;
        protected PhantomSprite pSprite_Tally_Box;
        protected PhantomSprite pSprite_Tally_Text;
        protected PhantomSprite pSprite_Kitty;
        protected PhantomSprite pSprite_JumpingKitty;

        /// <summary>
        /// Sprites for pTexture_Bridge_PrizeInfoText, all sharing one midpoint. In this class the
        /// only entry faded in is the one at iBaseConsolationPrize - 1, by ResetSpinBasedVariables
        /// and the pick'em wrap-up.
        /// </summary>
        protected PhantomSprite[] pSprite_Bridge_PrizeInfoText = new PhantomSprite[4];

        //Buttons
        protected PhantomButton[] pButton_PickemButtons = new PhantomButton[20];

        //ButtonPalettes
        protected PhantomButtonPalette pPalette_MonkeyPickem;

        //PhantomSamples
        protected PhantomSample pSample_BuddaTrigger;
        protected PhantomSample pSample_ButtonClick;
        protected PhantomSample pSample_JadeMonkeyBonusMusic;
        protected PhantomSample pSample_JMBangup;
        protected PhantomSample pSample_JMBangupEnd;
        protected PhantomSample pSample_JMBetPerLine1;
        protected PhantomSample pSample_JMBetPerLine2;
        protected PhantomSample pSample_JMBetPerLine3;
        protected PhantomSample pSample_JMBetPerLine4;
        protected PhantomSample pSample_JMBetPerLine5;
        protected PhantomSample pSample_JMBetPerLine6;
        protected PhantomSample pSample_JMBonusBangup;
        protected PhantomSample pSample_JMBonusBangupEnd;
        /// <summary>
        /// GetTriggerSound returns this sample whatever trigger count it is given.
        /// </summary>
        protected PhantomSample pSample_JMBonusTrigger1;
        protected PhantomSample pSample_JMBonusTrigger3;
        protected PhantomSample pSample_JMLine1;
        protected PhantomSample pSample_JMLine2;
        protected PhantomSample pSample_JMLine3;
        protected PhantomSample pSample_JMLine4;
        protected PhantomSample pSample_JMLine6;
        protected PhantomSample pSample_JMLine8;
        protected PhantomSample pSample_JMLine10;
        protected PhantomSample pSample_JMLine12;
        protected PhantomSample pSample_JMLine14;
        protected PhantomSample pSample_JMLine15;
        protected PhantomSample pSample_JMLine16;
        protected PhantomSample pSample_JMLine18;
        protected PhantomSample pSample_JMLogoAnim;
        protected PhantomSample pSample_JMNorvaTix2;
        protected PhantomSample pSample_JMNorvaTix2a;
        protected PhantomSample pSample_JMNorvaTix3;
        protected PhantomSample pSample_JMNorvaTix4;
        protected PhantomSample pSample_JMNorvaTixs4a;
        protected PhantomSample pSample_JMRetrigger;
        protected PhantomSample pSample_JMRetrigger_old;
        protected PhantomSample pSample_JMSBReelStop;
        /// <summary>
        /// Voice lines. 01 and 02 greet at pick'em start, and 05 and 06 answer wild tiles. 07 plays
        /// for extra picks, 08 for multipliers, 09 for free spins and 10 for bonus prizes. 11 to
        /// 15, 17 and 20 are the farewells, and 16 plays with the end tally.
        /// </summary>
        protected PhantomSample pSample_JMSP01;
        protected PhantomSample pSample_JMSP02;
        protected PhantomSample pSample_JMSP03;
        protected PhantomSample pSample_JMSP04;
        protected PhantomSample pSample_JMSP05;
        protected PhantomSample pSample_JMSP06;
        protected PhantomSample pSample_JMSP07;
        protected PhantomSample pSample_JMSP08;
        protected PhantomSample pSample_JMSP09;
        protected PhantomSample pSample_JMSP10;
        protected PhantomSample pSample_JMSP11;
        protected PhantomSample pSample_JMSP12;
        protected PhantomSample pSample_JMSP13;
        protected PhantomSample pSample_JMSP14;
        protected PhantomSample pSample_JMSP15;
        protected PhantomSample pSample_JMSP16;
        protected PhantomSample pSample_JMSP17;
        protected PhantomSample pSample_JMSP20;
        protected PhantomSample pSample_JMSpinReels;
        protected PhantomSample pSample_JMTilePick;
        /// <summary>
        /// Faded in when the transition-in starts and faded out when pick'em wraps up, so it spans
        /// the whole pick round.
        /// </summary>
        protected PhantomSample pSample_PickemMusicLOOP;
        protected PhantomSample pSample_KittyAnim;
        protected PhantomSample pSample_SkylineAnim;
        /// <summary>
        /// Looped wheel sound for free spins. SetAllReelsToSpin queues it on the bridge sprite with
        /// looping on, and HandleReelLandedEvent stops it when reel 4 lands.
        /// </summary>
        protected PhantomSample pSample_bonusnorvatixwheel;
        /// <summary>
        /// Played on every reel landing unless insta-spins are enabled; its bundle clip is named
        /// plain reelstop.
        /// </summary>
        protected PhantomSample pSample_Generic_reelstop;
        protected PhantomSample pSample_JMFreeSpinsMusic;

        /// <summary>
        /// Ten-slot array handed by reference to m_pNorvaTixSamples in InitAllOtherAssets; its
        /// length matches m_iNumberOfNorvaTixSamples set in InitPreAssetVariables.
        /// </summary>
        private PhantomSample[] pSample_NorvaTixs = new PhantomSample[10];

        protected int iPicksLeft;
        protected int iSpinsForInfoText;
        protected int iCurrentTileInfoText;
        /// <summary>
        /// Keeps DoReelAnticipation from restarting the anticipation sound for each later reel of
        /// the same spin; ResetSpinBasedVariables clears it for the next spin.
        /// </summary>
        protected bool bAlreadyStartedAnticipationSound;

        protected RandomWithoutRepeat rwrGoodLuck;

        private Int64 iTotalScatterPaidOutThisSpin;

        // Point positions
        protected PhantomPoint pPoint_Logo;
        protected PhantomPoint pPoint_ReelCover;
        protected PhantomPoint pPoint_PickemBG;
        protected PhantomPoint pPoint_BridgeFS;
        protected PhantomPoint pPoint_Bridge_FSRem;
        protected PhantomPoint pPoint_Bridge_Credits;
        protected PhantomPoint pPoint_Bridge_Multi;
        protected PhantomPoint pPoint_Bridge_PrizeInfoText;
        protected PhantomPoint pPoint_PickemCredits;
        protected PhantomPoint pPoint_PickemTotalBet;
        protected PhantomPoint pPoint_PickemBonusWon;
        protected PhantomPoint pPoint_PickemFSWon;
        protected PhantomPoint pPoint_PickemMulti;
        protected PhantomPoint pPoint_PickemBonusPrize;
        protected PhantomPoint pPoint_PickemWildText;
        protected PhantomPoint pPoint_PickemMessageBar;
        protected PhantomPoint pPoint_Retrig_Monkey;
        protected PhantomPoint pPoint_Retrig_Box;
        protected PhantomPoint pPoint_Retrig_FSNum;
        protected PhantomPoint pPoint_Retrig_FSWords;
        protected PhantomPoint pPoint_TallyBG;
        protected PhantomPoint pPoint_Tally_BonusAwarded;
        protected PhantomPoint pPoint_Tally_Box;
        protected PhantomPoint pPoint_Tally_Text;
        protected PhantomPoint pPoint_PickemKitty;
        protected PhantomPoint pPoint_PickemJumpKitty;

        //Clickable PickBox Rects
        protected PhantomArrayList<PhantomRect> pList_PickemRectsJadeMonkey = new PhantomArrayList<PhantomRect>();

        /// <summary>
        /// True from the pick'em InitBonus until the Initial sub-state wraps up. RenderGameOverlay
        /// draws the pick'em layer only while it is set, which also keeps the kitties, wild text
        /// and buttons hidden, since SetPickemAssetsToFadeInOrOut does not fade them.
        /// </summary>
        protected bool bDoingPickem;
        /// <summary>
        /// Prize value of the last accepted pick: a tile index 0 to 9 in the prize tile maps, or -1
        /// if no button matched. A value of -1 falls through every case of the Evaluate_Pick switch
        /// and awards nothing, though the pick is still spent.
        /// </summary>
        protected Int32 iCurrentlyPickedPrize = -1;
        /// <summary>
        /// Picks remaining. It is reset to 3 and lowered by one on each accepted click before the
        /// prize is known, and the extra-picks tile raises it by 2. For example, 3 picks with one
        /// extra-picks tile among them give 5 picks in all: 3 - 1 + 2 = 4 left after that pick.
        /// </summary>
        protected Int32 iNumberOfPicksLeft = 3;
        /// <summary>
        /// Free spins won so far: 5 after the pick'em reset, plus 3, 5 or 10 per free-spin tile. It
        /// is copied into m_iNumberOfFreeSpins when pick'em ends. AddPrePayBonusRoundsToQueue reads
        /// it when it builds the free-spin entry, which happens before the pick round runs.
        /// </summary>
        protected Int32 iBaseNumberOfFreeSpins = 1;
        /// <summary>
        /// Free-spin pay multiplier: 1 at pick'em start, +2 for the 2x tile and +1 for the 1x tile,
        /// so picking both gives 1 + 2 + 1 = 4. GetMultiplierForPayout returns it during free spins
        /// and 1 in the base game.
        /// </summary>
        protected Int32 iBaseMultiplier = 1;
        /// <summary>
        /// Number of bonus-prize tiles picked. Each free spin then queues BONUS_PRIZE, which adds
        /// total bet times this count. At a total bet of 40 with two such tiles, every free spin
        /// adds 80 to the free-spin win before line pays.
        /// </summary>
        protected Int32 iBaseConsolationPrize = 0;
        /// <summary>
        /// Free spins added by tiles only, without the starting 5. A retrigger awards 5 plus this,
        /// so tiles of 3 and 10 make every retrigger worth 18.
        /// </summary>
        protected Int32 iNumberOfFSAwardedInPickem = 0;
        /// <summary>
        /// Wild tiles picked, indexed 0 kitty, 1 skyline, 2 diamond. They make those symbols wild
        /// in SymbolIsWild during free spins, select the wild art in SwitchSymbolsToFSVersions and
        /// the glyphs in SetWildPrizeText; all three together broadcast special event 2 at wrap-up.
        /// </summary>
        protected bool[] bActivatedWilds = new bool[3];
        /// <summary>
        /// Selects the first-wild voice line once per pick round; KittySpeakWild clears it after
        /// the first wild and InitBonus sets it again.
        /// </summary>
        protected bool bFirstWild = true;

        /// <summary>
        /// Count passed to SetNumberOfFreeSpins each time TriggerFreeSpins runs; the pick'em
        /// wrap-up later overwrites the inherited m_iNumberOfFreeSpins with iBaseNumberOfFreeSpins.
        /// </summary>
        protected Int32 iNumberOfFreeSpins = 5;

        /// <summary>
        /// Greyed and coloured copies of the same ten prize tiles. A prize value is the tile index
        /// in both maps: 0 to 2 wilds, 3 extra picks, 4 to 6 free spins, 7 and 8 multipliers, 9
        /// bonus prize, in the same order as the Evaluate_Pick switch.
        /// </summary>
        protected PhantomTileMap pTilemap_PrizesDisabled;
        protected PhantomTileMap pTilemap_PrizesEnabled;
        /// <summary>
        /// Prize value per pick'em button, indexed like the buttons and hit rects.
        /// SetupPickemPrizes replaces it each round, and code reads all 20 indices, so the math
        /// model has to supply at least 20 entries.
        /// </summary>
        protected PhantomArrayList<Int32> pList_PrizeValues = new PhantomArrayList<Int32>();
        /// <summary>
        /// Tiles revealed over the grid: coloured ones added by picks, greyed ones for the
        /// remaining buttons at End_Pickem. The list is cleared when a pick round starts.
        /// </summary>
        protected PhantomArrayList<PhantomSprite> pList_PrizeSprites = new PhantomArrayList<PhantomSprite>();
        /// <summary>
        /// Faint previews of every prize, rebuilt each round by SetCheatSprites and drawn by
        /// RenderPickemAssets only when CONFIG_IsCheatingEnabled is set.
        /// </summary>
        protected PhantomArrayList<PhantomSprite> pList_CheatSprites = new PhantomArrayList<PhantomSprite>();

        /// <summary>
        /// Position of the next base-spin music sample in pList_NorvaTixSampleList. After the last
        /// entry the list is reshuffled and this goes back to 0.
        /// </summary>
        protected int m_iSpinSampleIndex;
        protected PhantomArrayList<PhantomSample> pList_NorvaTixSampleList = new PhantomArrayList<PhantomSample>();
        protected bool bNeedToShowAllPrizes = true;
        protected Int32 iLineCounter = -1;
        /// <summary>
        /// Previous random kitty reaction. Evaluate_Pick draws again until the new one differs, so
        /// the same reaction does not run twice in a row; -1 at start lets any first draw through.
        /// </summary>
        protected Int32 iLastRandom = -1;

        /// <summary>
        /// Which base-game banner shows: 0 logo, 1 first info text, 2 second info text. The value
        /// -1 is the reset after the second text, and the next increment brings it back to 0.
        /// </summary>
        protected int iInfoTextSpriteTracker = 0;
        /// <summary>
        /// Spin counter that cycles 1, 2, 0. The banner index advances each time it returns to 0,
        /// that is every third spin.
        /// </summary>
        protected int iInfoTextSpinTracker = 0;

        /// <summary>
        /// Set when this spin queues a retrigger, so AddPostPayBonusRoundsToQueue skips the
        /// transition-out entry even if the spin count has reached 0. PreSpinCleanUp clears it at
        /// the next spin.
        /// </summary>
        protected bool bRetriggered = false;

        /// <summary>
        /// Pick'em sub-states in UpdateBonus. Intro comes first, then Waiting_For_Click and
        /// Evaluate_Pick alternate until no picks remain. End_Pickem reveals the remaining tiles
        /// and Farewell waits. Initial, the value 0, performs the wrap-up. COUNT is not a state.
        /// </summary>
        protected enum BONUS_STATES
        {
            Initial = 0,
            Intro = 1,
            Waiting_For_Click = 2,
            Evaluate_Pick = 3,
            End_Pickem = 4,
            Farewell = 5,
            COUNT = 6
        };

        protected enum BUTTON_STATES
        {
            Base = 0,
            MO = 1,
            Clicked = 2,
            Disabled = 3,
            COUNT = 4
        };

        /// <summary>
        /// Kitty animations; the values are passed as KittyAction's action. Evaluate_Pick draws one
        /// from 2 to 4 (JUMP, POINT, SHOW). SHOW has no case in KittyAction, so for that value the
        /// call only clears both kitty queues.
        /// </summary>
        protected enum KITTY_ACTIONS
        {
            WALK = 0,
            WAVE = 1,
            JUMP = 2,
            POINT = 3,
            SHOW = 4,
            COUNT = 5
        };

        protected enum PickemSquares
        {
            Square1 = 0,
            Square2 = 1,
            Square3 = 2,
            Square4 = 3,
            Square5 = 4,
            Square6 = 5,
            Square7 = 6,
            Square8 = 7,
            Square9 = 8,
            Square10 = 9,
            Square11 = 10,
            Square12 = 11,
            Square13 = 12,
            Square14 = 13,
            Square15 = 14,
            Square16 = 15,
            Square17 = 16,
            Square18 = 17,
            Square19 = 18,
            Square20 = 19,
            Count = 20
        };

        public JadeMonkeySlotGame()
            : base()
        { }

        public override string GetSlotName()
        {
            return "Jade Monkey";
        }

        /// <summary>
        /// Only the free-spin bonus id has a stats name; every other id, including the pick'em and
        /// transition ids, gets String.Empty.
        /// </summary>
        public static string GetBonusStatsName(Int32 iUniqueID)
        {
            switch (iUniqueID)
            {
                case JADE_MONKEY_MY_FS_BONUS:
                    return "Free Spins";
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Returns the pick'em bonus id, 3.
        /// </summary>
        public Int32 GetPickemBonusID()
        {
            return JadeMonkeySlotGame.JADE_MONKEY_PICKEM;
        }

        /// <summary>
        /// Sets the payline counts before base.InitPreAssetVariables so the base runs with 20
        /// lines. The assignments after that call run later, so they take precedence over any
        /// values the base gives the same fields.
        /// </summary>
        public override void InitPreAssetVariables()
        {
            m_iNumberOfPaylines = 20;
            m_iPaylinesBetCount = m_iNumberOfPaylines;

            base.InitPreAssetVariables();

            animatingSymbolCount = JadeMonkeySlotGame.JADE_ELEPHANT_SYMBOL_COUNT;
            // Seven paychart pages. DoShowNextPaychart and DoShowPreviousPaychart wrap on this
            // count, and InitAssetBundles loads exactly seven page textures for
            // InitPhantomTextures to wrap.
            m_iNumberOfPaycharts = 7;
            m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;

            // Paychart pages draw over the reel plate's own rect for this slot type.
            paychartDrawRect = SlotUtilityFunctions.GetReelPlateDrawRect(m_eSlotType);
            // Paychart button rects in normalized screen units. The plain *Rect fields are the hit
            // areas that RenderPaycharts tests the mouse against; the *MODrawRect fields are where
            // the hover image is drawn.
            paychartButtonPanelDrawRect = new PhantomRect(0.3359375f, 0.7708333f, 0.32734376f, 0.06111111f);

            paychartPrevButtonMODrawRect = new PhantomRect(0.3796875f, 0.78194445f, 0.03671875f, 0.030555556f);
            paychartPrevButtonRect = new PhantomRect(0.3421875f, 0.78194445f, 0.07421875f, 0.030555556f);
            paychartPrevButtonDisabledDrawRect = new PhantomRect(0.0671875f, 0.78194445f, 0.03671875f, 0.030555556f);
            paychartReturnButtonMODrawRect = new PhantomRect(0.4421875f, 0.78055555f, 0.11484375f, 0.034722224f);
            paychartReturnButtonRect = new PhantomRect(0.4421875f, 0.78055555f, 0.11484375f, 0.033333335f);
            paychartReturnButtonDisabledDrawRect = new PhantomRect(0.4421875f, 0.78055555f, 0.11484375f, 0.033333335f);
            paychartNextButtonMODrawRect = new PhantomRect(0.5828125f, 0.78194445f, 0.0375f, 0.030555556f);
            paychartNextButtonRect = new PhantomRect(0.5828125f, 0.78194445f, 0.075f, 0.030555556f);
            paychartNextButtonDisabledDrawRect = new PhantomRect(0.5828125f, 0.78194445f, 0.0375f, 0.030555556f);

            // Matches the ten slots of pSample_NorvaTixs, which InitAllOtherAssets hands to the
            // base.
            m_iNumberOfNorvaTixSamples = 10;

            rwrGoodLuck = new RandomWithoutRepeat(0, 6);

            // Fills the first 13 win-animation UV rects with one identical small rect, so the
            // inherited array must hold at least 13 entries.
            for (int i = 0; i < 13; ++i)
            {
                winAnimUVRects[i] = new PhantomRect(0.99435544f, 0.9962891f, 0.00578125f, 0.008632813f);
            }
        }

        /// <summary>
        /// Base-game reel geometry and payline table, in normalized screen units. UpdateBonus calls
        /// it again at the end of free spins to undo SetCustomGameSettingsForFS, which moves the
        /// symbol grid. RecalibrateCustomClassicClipRect runs after all the size and position
        /// setters.
        /// </summary>
        public override void SetCustomGameSettings()
        {
            // The plate size 0.625 by 0.8333333 is the same size InitPhantomTextures gives the
            // tally and pick'em backgrounds.
            SlotUtilityFunctions.SetCustomClassicReelPlateWidth(0.625f);
            SlotUtilityFunctions.SetCustomClassicReelPlateHeight(0.8333333f);
            SlotUtilityFunctions.SetCustomClassicDistanceBetweenReels(0.109375f);
            SlotUtilityFunctions.SetCustomClassicReelCount(5);
            SlotUtilityFunctions.SetCustomClassicRowCount(3);
            SlotUtilityFunctions.SetCustomClassicSymbolHeight(0.15555556f);
            SlotUtilityFunctions.SetCustomClassicSymbolWidth(0.096875f);
            SlotUtilityFunctions.SetCustomClassicPayboxHeight(0.15972222f);
            SlotUtilityFunctions.SetCustomClassicPayboxWidth(0.09921875f);
            // Midpoint of the top-left symbol; the free-spin settings change only its y value.
            SlotUtilityFunctions.SetCustomClassicTopLeftSymbolMidposition(new PhantomPoint(0.28125f, 0.225f));
            SlotUtilityFunctions.RecalibrateCustomClassicClipRect();

            // Each shape lists a row, 1 to 3, for reels 0 to 4. For example, line index 3 (1, 2,
            // 3, 2, 1) goes from row 1 to row 3 at the middle reel and back.
            // SetAllWinningSymbolsToAnimate reads these rows back through GetPaylineShape, so the
            // array order is the payline index used in wins.
            PaylineShape[] paylineShapes = new PaylineShape[m_iNumberOfPaylines];
            paylineShapes[0] = new PaylineShape(2, 2, 2, 2, 2);
            paylineShapes[1] = new PaylineShape(1, 1, 1, 1, 1);
            paylineShapes[2] = new PaylineShape(3, 3, 3, 3, 3);
            paylineShapes[3] = new PaylineShape(1, 2, 3, 2, 1);
            paylineShapes[4] = new PaylineShape(3, 2, 1, 2, 3);
            paylineShapes[5] = new PaylineShape(2, 1, 2, 3, 2);
            paylineShapes[6] = new PaylineShape(2, 3, 2, 1, 2);
            paylineShapes[7] = new PaylineShape(1, 1, 2, 3, 3);
            paylineShapes[8] = new PaylineShape(3, 3, 2, 1, 1);
            paylineShapes[9] = new PaylineShape(1, 2, 1, 2, 1);
            paylineShapes[10] = new PaylineShape(3, 2, 3, 2, 3);
            paylineShapes[11] = new PaylineShape(2, 1, 1, 1, 2);
            paylineShapes[12] = new PaylineShape(2, 3, 3, 3, 2);
            paylineShapes[13] = new PaylineShape(1, 2, 2, 2, 1);
            paylineShapes[14] = new PaylineShape(3, 2, 2, 2, 3);
            paylineShapes[15] = new PaylineShape(2, 2, 1, 2, 2);
            paylineShapes[16] = new PaylineShape(2, 2, 3, 2, 2);
            paylineShapes[17] = new PaylineShape(1, 3, 1, 3, 1);
            paylineShapes[18] = new PaylineShape(3, 1, 3, 1, 3);
            paylineShapes[19] = new PaylineShape(3, 1, 2, 1, 3);
            SlotUtilityFunctions.SetCustomClassicPaylineShapes(paylineShapes);

            // One colour per payline, RGBA from 0 to 1, indexed like the shapes; SetPaylinePayout
            // fetches the win paybox colour through GetPaylineColor.
            PhantomColor[] paylineColors = new PhantomColor[m_iNumberOfPaylines];
            paylineColors[0] = new PhantomColor(1f, 1f, 0.5058824f, 1f);
            paylineColors[1] = new PhantomColor(1f, 0.7647059f, 0.34509805f, 1f);
            paylineColors[2] = new PhantomColor(0.4627451f, 0.9490196f, 0.4745098f, 1f);
            paylineColors[3] = new PhantomColor(0.78431374f, 0.1764706f, 0.26666668f, 1f);
            paylineColors[4] = new PhantomColor(0.48235294f, 0.9098039f, 0.9019608f, 1f);
            paylineColors[5] = new PhantomColor(0.44705883f, 0.9490196f, 0.4745098f, 1f);
            paylineColors[6] = new PhantomColor(0.92941177f, 0.96862745f, 0.59607846f, 1f);
            paylineColors[7] = new PhantomColor(0.9490196f, 0.60784316f, 0.4509804f, 1f);
            paylineColors[8] = new PhantomColor(0.3764706f, 0.9137255f, 0.92156863f, 1f);
            paylineColors[9] = new PhantomColor(0.38039216f, 0.59607846f, 0.79607844f, 1f);
            paylineColors[10] = new PhantomColor(0.93333334f, 0.46666667f, 0.7176471f, 1f);
            paylineColors[11] = new PhantomColor(0.7882353f, 0.6f, 0.9490196f, 1f);
            paylineColors[12] = new PhantomColor(0.9019608f, 0.48235294f, 0.69411767f, 1f);
            paylineColors[13] = new PhantomColor(0.5058824f, 0.5686275f, 0.8784314f, 1f);
            paylineColors[14] = new PhantomColor(0.91764706f, 0.6901961f, 0.75686276f, 1f);
            paylineColors[15] = new PhantomColor(0.6392157f, 0.5294118f, 0.91764706f, 1f);
            paylineColors[16] = new PhantomColor(0.9137255f, 0.45882353f, 0.9098039f, 1f);
            paylineColors[17] = new PhantomColor(0.24313726f, 0.68235296f, 0.85882354f, 1f);
            paylineColors[18] = new PhantomColor(0.99607843f, 0.49803922f, 0.6745098f, 1f);
            paylineColors[19] = new PhantomColor(0.6156863f, 0.84705883f, 0.20784314f, 1f);
            SlotUtilityFunctions.SetCustomClassicPaylineColors(paylineColors);
        }

        /// <summary>
        /// Free-spin geometry. It uses the same sizes and spacing as the base settings, but moves
        /// the top-left symbol midpoint from y 0.225 to 0.33055556. Plate width and height, payline
        /// shapes and colours stay as SetCustomGameSettings left them. InitFreeSpinsTriggered calls
        /// it.
        /// </summary>
        public void SetCustomGameSettingsForFS()
        {
            SlotUtilityFunctions.SetCustomClassicDistanceBetweenReels(0.109375f);
            SlotUtilityFunctions.SetCustomClassicReelCount(5);
            SlotUtilityFunctions.SetCustomClassicRowCount(3);
            SlotUtilityFunctions.SetCustomClassicSymbolHeight(0.15555556f);
            SlotUtilityFunctions.SetCustomClassicSymbolWidth(0.096875f);
            SlotUtilityFunctions.SetCustomClassicPayboxHeight(0.15972222f);
            SlotUtilityFunctions.SetCustomClassicPayboxWidth(0.09921875f);
            SlotUtilityFunctions.SetCustomClassicTopLeftSymbolMidposition(new PhantomPoint(0.28125f, 0.33055556f));
            SlotUtilityFunctions.RecalibrateCustomClassicClipRect();
        }

        /// <summary>
        /// Normalized midpoints for the game's sprites. InitAssetBundles runs this first, well
        /// ahead of InitPhantomSprites, which passes these points to SetMidPosition.
        /// </summary>
        public void InitPhantomPoints()
        {
            pPoint_Logo = new PhantomPoint(0.5f, 0.090277776f);
            pPoint_ReelCover = new PhantomPoint(0.5f, 0.38055557f);
            pPoint_BridgeFS = new PhantomPoint(0.5f, 0.15277778f);
            pPoint_Bridge_FSRem = new PhantomPoint(0.5882813f, 0.14861111f);
            pPoint_Bridge_Credits = new PhantomPoint(0.42421874f, 0.14861111f);
            pPoint_Bridge_Multi = new PhantomPoint(0.27109376f, 0.16527778f);
            pPoint_Bridge_PrizeInfoText = new PhantomPoint(0.728125f, 0.17083333f);
            // The pick'em background is centred on the reel plate midpoint for this slot type.
            pPoint_PickemBG = SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType);
            pPoint_PickemCredits = new PhantomPoint(0.2984375f, 0.075f);
            pPoint_PickemTotalBet = new PhantomPoint(0.49765626f, 0.075f);
            pPoint_PickemBonusWon = new PhantomPoint(0.6984375f, 0.075f);
            pPoint_PickemFSWon = new PhantomPoint(0.3109375f, 0.14722222f);
            pPoint_PickemMulti = new PhantomPoint(0.46484375f, 0.14722222f);
            pPoint_PickemBonusPrize = new PhantomPoint(0.6070312f, 0.14722222f);
            pPoint_PickemWildText = new PhantomPoint(0.76171875f, 0.14722222f);
            pPoint_PickemMessageBar = new PhantomPoint(0.41015625f, 0.8125f);
            pPoint_Retrig_Monkey = new PhantomPoint(0.5f, 0.44444445f);
            pPoint_Retrig_Box = new PhantomPoint(0.5f, 0.5833333f);
            pPoint_Retrig_FSNum = new PhantomPoint(0.3671875f, 0.5833333f);
            pPoint_Retrig_FSWords = new PhantomPoint(0.5390625f, 0.5833333f);
            pPoint_TallyBG = new PhantomPoint(0.5f, 0.44444445f);
            pPoint_Tally_BonusAwarded = new PhantomPoint(0.5f, 0.3611111f);
            pPoint_Tally_Box = new PhantomPoint(0.5f, 0.5694444f);
            pPoint_Tally_Text = new PhantomPoint(0.5f, 0.5694444f);
            pPoint_PickemKitty = new PhantomPoint(0.72265625f, 0.59305555f);
            pPoint_PickemJumpKitty = new PhantomPoint(0.72265625f, 0.55833334f);
        }

        /// <summary>
        /// Twenty pick'em hit rects, 5 per row over 4 rows, added row by row, so index = row × 5 +
        /// column. The second tile of the third row is 2 × 5 + 1 = 11. That index also selects the
        /// button and the prize value. The list is appended to without clearing, so this must run
        /// once.
        /// </summary>
        public void InitPhantomRects()
        {
            pList_PickemRectsJadeMonkey.Add(new PhantomRect(0.21640626f, 0.20833333f, 0.06875f, 0.12083333f));
            pList_PickemRectsJadeMonkey.Add(new PhantomRect(0.29453126f, 0.20833333f, 0.06875f, 0.12083333f));
            pList_PickemRectsJadeMonkey.Add(new PhantomRect(0.37265626f, 0.20833333f, 0.06875f, 0.12083333f));
            pList_PickemRectsJadeMonkey.Add(new PhantomRect(0.45f, 0.20833333f, 0.06875f, 0.12083333f));
            pList_PickemRectsJadeMonkey.Add(new PhantomRect(0.5289062f, 0.20833333f, 0.06875f, 0.12083333f));
            pList_PickemRectsJadeMonkey.Add(new PhantomRect(0.21640626f, 0.3472222f, 0.06875f, 0.12083333f));
            pList_PickemRectsJadeMonkey.Add(new PhantomRect(0.29453126f, 0.3472222f, 0.06875f, 0.12083333f));
            pList_PickemRectsJadeMonkey.Add(new PhantomRect(0.37265626f, 0.3472222f, 0.06875f, 0.12083333f));
            pList_PickemRectsJadeMonkey.Add(new PhantomRect(0.45078126f, 0.3472222f, 0.06875f, 0.12083333f));
            pList_PickemRectsJadeMonkey.Add(new PhantomRect(0.5289062f, 0.3472222f, 0.06875f, 0.12083333f));
            pList_PickemRectsJadeMonkey.Add(new PhantomRect(0.21640626f, 0.4861111f, 0.06875f, 0.12083333f));
            pList_PickemRectsJadeMonkey.Add(new PhantomRect(0.29453126f, 0.4861111f, 0.06875f, 0.12083333f));
            pList_PickemRectsJadeMonkey.Add(new PhantomRect(0.37265626f, 0.4861111f, 0.06875f, 0.12083333f));
            pList_PickemRectsJadeMonkey.Add(new PhantomRect(0.45078126f, 0.4861111f, 0.06875f, 0.12083333f));
            pList_PickemRectsJadeMonkey.Add(new PhantomRect(0.5289062f, 0.4861111f, 0.06875f, 0.12083333f));
            pList_PickemRectsJadeMonkey.Add(new PhantomRect(0.21640626f, 0.625f, 0.06875f, 0.12083333f));
            pList_PickemRectsJadeMonkey.Add(new PhantomRect(0.29453126f, 0.625f, 0.06875f, 0.12083333f));
            pList_PickemRectsJadeMonkey.Add(new PhantomRect(0.37265626f, 0.625f, 0.06875f, 0.12083333f));
            pList_PickemRectsJadeMonkey.Add(new PhantomRect(0.45078126f, 0.625f, 0.06875f, 0.12083333f));
            pList_PickemRectsJadeMonkey.Add(new PhantomRect(0.5289062f, 0.625f, 0.06875f, 0.12083333f));
        }

        // Start the preload thing right now
        public override void AddInitAssetBundlesMethods()
        {
            // After the base methods are added, InitAssetBundles joins the init queue with the
            // argument 94.
            base.AddInitAssetBundlesMethods();
            InitCoroutineQueue.Add(InitAssetBundles(), 94);
        }

        /// <summary>
        /// Init coroutine that builds points and rects, opens the bundle and waits for it. It then
        /// loads the atlas textures, the atlas data, the standalone textures and every sample, and
        /// unloads the bundle. After each load InitCoroutineQueue.Increment() decides whether to
        /// yield null, which spreads the loading over several steps.
        /// </summary>
        private System.Collections.IEnumerator InitAssetBundles()
        {
            // Points and rects need no assets, so they are built before the bundle is touched.
            InitPhantomPoints();
            InitPhantomRects();
            // Pre bundle load stuff here....
            bundle = new PhantomAssetBundle();
            // The version number goes with the file name; the loop below polls ReadyForLoad before
            // any Load call.
            bundle.Init("JadeMonkey.unity3d", JadeMonkeySlotGameBundleVersionMobile);

            // Yields on every poll, so waiting for the bundle does not block whoever steps this
            // enumerator.
            while (!bundle.ReadyForLoad())
            {
                yield return null;
            }
            // Names of the atlas textures. jsonData.Load below receives this array with
            // textureArray and pairs names and textures by index, so both must keep the same order
            // and length.
            string[] jsonFilenameArray = new string[]
			{
				"AlphaAssets1",
				"AlphaAssets2",
				"AlphaAssets3",
				"AlphaAssets4",
				"AlphaAssets5",
				"AlphaAssets6",
				"AlphaAssets7",
				"AlphaAssets8",
				"AlphaAssets9",
				"AlphaAssets10",
				"AlphaAssets11",
				"AlphaAssets12",
				"AlphaAssets13",
				"NonAlphaAssets1",
				"NonAlphaAssets2",
				"NonAlphaAssets3"
			};

            // Parallel to jsonFilenameArray: the texture at each index belongs to the name at the
            // same index.
            Texture2D[] textureArray = new Texture2D[jsonFilenameArray.Length];

            for (int looper = 0; looper < jsonFilenameArray.Length; ++looper)
            {
                textureArray[looper] = bundle.Load<Texture2D>(jsonFilenameArray[looper]);

                // check for the init coroutine queue exception
                if (InitCoroutineQueue.Increment()) yield return null;
            }// end of sequential json loading

            // Built only after every atlas texture is loaded, since Load takes the whole texture
            // array at once.
            jsonData = new PhantomJSONData();
            jsonData.Load(bundle, jsonFilenameArray, string.Empty, textureArray);
            if (InitCoroutineQueue.Increment()) yield return null;

            // Standalone textures: base and free-spin reel plates, tally and pick'em backgrounds,
            // the three font sheets and the payline colour sheet.
            reelPlateTexture = bundle.Load<Texture2D>("BaseReelPlate");
            if (InitCoroutineQueue.Increment()) yield return null;
            freeSpinReelPlateTexture = bundle.Load<Texture2D>("FSReelPlate");
            if (InitCoroutineQueue.Increment()) yield return null;
            t2d_BonusBkgd = bundle.Load<Texture2D>("JM_Bns_Bckgrnd");
            if (InitCoroutineQueue.Increment()) yield return null;
            t2d_PickemBonusBG = bundle.Load<Texture2D>("PickemBonus");
            if (InitCoroutineQueue.Increment()) yield return null;
            t2d_MonkeyFontSmall = bundle.Load<Texture2D>("JMChnsTkwyFontREVISED");
            if (InitCoroutineQueue.Increment()) yield return null;
            t2d_MonkeyFontLarge = bundle.Load<Texture2D>("JM_Chns_Tkwy_Fonts_Lrg");
            if (InitCoroutineQueue.Increment()) yield return null;
            t2d_MonkeyFontFixedWidth = bundle.Load<Texture2D>("JMChnsTkwyFontFixedWidth_Numbers");
            if (InitCoroutineQueue.Increment()) yield return null;
            t2d_torvovanPaylineTexture = bundle.Load<Texture2D>("PaylineColors_JadeMonk");
            if (InitCoroutineQueue.Increment()) yield return null;
            // Seven paychart pages, one for each page m_iNumberOfPaycharts allows;
            // InitPhantomTextures wraps each at the reel plate size.
            payglass1Texture = bundle.Load<Texture2D>("JM_PH_Page_01");
            if (InitCoroutineQueue.Increment()) yield return null;
            payglass2Texture = bundle.Load<Texture2D>("JM_PH_Page_02");
            if (InitCoroutineQueue.Increment()) yield return null;
            payglass3Texture = bundle.Load<Texture2D>("JM_PH_Page_03");
            if (InitCoroutineQueue.Increment()) yield return null;
            payglass4Texture = bundle.Load<Texture2D>("JM_PH_Page_04");
            if (InitCoroutineQueue.Increment()) yield return null;
            payglass5Texture = bundle.Load<Texture2D>("JM_PH_Page_05");
            if (InitCoroutineQueue.Increment()) yield return null;
            payglass6Texture = bundle.Load<Texture2D>("JM_PH_Page_06");
            if (InitCoroutineQueue.Increment()) yield return null;
            payglass7Texture = bundle.Load<Texture2D>("JM_PH_Page_07_20Line");
            if (InitCoroutineQueue.Increment()) yield return null;

            //SOUNDS
            pSample_BuddaTrigger = new PhantomSample();
            // Every sample object is created before any clip is loaded; each LoadSound below names
            // a clip in the bundle, mostly matching the field name.
            pSample_ButtonClick = new PhantomSample();
            pSample_JadeMonkeyBonusMusic = new PhantomSample();
            pSample_JMBangup = new PhantomSample();
            pSample_JMBangupEnd = new PhantomSample();
            pSample_JMBetPerLine1 = new PhantomSample();
            pSample_JMBetPerLine2 = new PhantomSample();
            pSample_JMBetPerLine3 = new PhantomSample();
            pSample_JMBetPerLine4 = new PhantomSample();
            pSample_JMBetPerLine5 = new PhantomSample();
            pSample_JMBetPerLine6 = new PhantomSample();
            pSample_JMBonusBangup = new PhantomSample();
            pSample_JMBonusBangupEnd = new PhantomSample();
            pSample_JMBonusTrigger1 = new PhantomSample();
            pSample_JMBonusTrigger3 = new PhantomSample();
            pSample_JMLine1 = new PhantomSample();
            pSample_JMLine2 = new PhantomSample();
            pSample_JMLine3 = new PhantomSample();
            pSample_JMLine4 = new PhantomSample();
            pSample_JMLine6 = new PhantomSample();
            pSample_JMLine8 = new PhantomSample();
            pSample_JMLine10 = new PhantomSample();
            pSample_JMLine12 = new PhantomSample();
            pSample_JMLine14 = new PhantomSample();
            pSample_JMLine15 = new PhantomSample();
            pSample_JMLine16 = new PhantomSample();
            pSample_JMLine18 = new PhantomSample();
            pSample_JMLogoAnim = new PhantomSample();
            pSample_JMNorvaTix2 = new PhantomSample();
            pSample_JMNorvaTix2a = new PhantomSample();
            pSample_JMNorvaTix3 = new PhantomSample();
            pSample_JMNorvaTix4 = new PhantomSample();
            pSample_JMNorvaTixs4a = new PhantomSample();
            pSample_JMRetrigger = new PhantomSample();
            pSample_JMRetrigger_old = new PhantomSample();
            pSample_JMSBReelStop = new PhantomSample();
            pSample_JMSP01 = new PhantomSample();
            pSample_JMSP02 = new PhantomSample();
            pSample_JMSP03 = new PhantomSample();
            pSample_JMSP04 = new PhantomSample();
            pSample_JMSP05 = new PhantomSample();
            pSample_JMSP06 = new PhantomSample();
            pSample_JMSP07 = new PhantomSample();
            pSample_JMSP08 = new PhantomSample();
            pSample_JMSP09 = new PhantomSample();
            pSample_JMSP10 = new PhantomSample();
            pSample_JMSP11 = new PhantomSample();
            pSample_JMSP12 = new PhantomSample();
            pSample_JMSP13 = new PhantomSample();
            pSample_JMSP14 = new PhantomSample();
            pSample_JMSP15 = new PhantomSample();
            pSample_JMSP16 = new PhantomSample();
            pSample_JMSP17 = new PhantomSample();
            pSample_JMSP20 = new PhantomSample();
            pSample_JMSpinReels = new PhantomSample();
            pSample_JMTilePick = new PhantomSample();
            pSample_PickemMusicLOOP = new PhantomSample();
            pSample_KittyAnim = new PhantomSample();
            pSample_SkylineAnim = new PhantomSample();
            pSample_bonusnorvatixwheel = new PhantomSample();
            pSample_Generic_reelstop = new PhantomSample();
            pSample_JMFreeSpinsMusic = new PhantomSample();

            //JadeMonkey Sounds that need to be made specific to this game
            pSample_BuddaTrigger.LoadSound(bundle, "BuddaTrigger");
            // Each clip load is followed by the same Increment check, so a long run of sounds can
            // be split across steps.
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_ButtonClick.LoadSound(bundle, "ButtonClick");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_JadeMonkeyBonusMusic.LoadSound(bundle, "JadeMonkeyBonusMusic");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_JMBangup.LoadSound(bundle, "JMBangup");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_JMBangupEnd.LoadSound(bundle, "JMBangupEnd");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_JMBetPerLine1.LoadSound(bundle, "JMBetPerLine1");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_JMBetPerLine2.LoadSound(bundle, "JMBetPerLine2");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_JMBetPerLine3.LoadSound(bundle, "JMBetPerLine3");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_JMBetPerLine4.LoadSound(bundle, "JMBetPerLine4");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_JMBetPerLine5.LoadSound(bundle, "JMBetPerLine5");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_JMBetPerLine6.LoadSound(bundle, "JMBetPerLine6");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_JMBonusBangup.LoadSound(bundle, "JMBonusBangup");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_JMBonusBangupEnd.LoadSound(bundle, "JMBonusBangupEnd");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_JMBonusTrigger1.LoadSound(bundle, "JMBonusTrigger1");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_JMBonusTrigger3.LoadSound(bundle, "JMBonusTrigger3");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_JMLine1.LoadSound(bundle, "JMLine1");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_JMLine2.LoadSound(bundle, "JMLine2");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_JMLine3.LoadSound(bundle, "JMLine3");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_JMLine4.LoadSound(bundle, "JMLine4");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_JMLine6.LoadSound(bundle, "JMLine6");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_JMLine8.LoadSound(bundle, "JMLine8");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_JMLine10.LoadSound(bundle, "JMLine10");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_JMLine12.LoadSound(bundle, "JMLine12");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_JMLine14.LoadSound(bundle, "JMLine14");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_JMLine15.LoadSound(bundle, "JMLine15");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_JMLine16.LoadSound(bundle, "JMLine16");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_JMLine18.LoadSound(bundle, "JMLine18");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_JMLogoAnim.LoadSound(bundle, "JMLogoAnim");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_JMNorvaTix2.LoadSound(bundle, "JMNorvaTix2");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_JMNorvaTix2a.LoadSound(bundle, "JMNorvaTix2a");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_JMNorvaTix3.LoadSound(bundle, "JMNorvaTix3");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_JMNorvaTix4.LoadSound(bundle, "JMNorvaTix4");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_JMNorvaTixs4a.LoadSound(bundle, "JMNorvaTixs4a");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_JMRetrigger.LoadSound(bundle, "JMRetrigger");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_JMRetrigger_old.LoadSound(bundle, "JMRetrigger_old");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_JMSBReelStop.LoadSound(bundle, "JMSBReelStop");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_JMSP01.LoadSound(bundle, "JMSP01");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_JMSP02.LoadSound(bundle, "JMSP02");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_JMSP03.LoadSound(bundle, "JMSP03");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_JMSP04.LoadSound(bundle, "JMSP04");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_JMSP05.LoadSound(bundle, "JMSP05");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_JMSP06.LoadSound(bundle, "JMSP06");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_JMSP07.LoadSound(bundle, "JMSP07");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_JMSP08.LoadSound(bundle, "JMSP08");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_JMSP09.LoadSound(bundle, "JMSP09");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_JMSP10.LoadSound(bundle, "JMSP10");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_JMSP11.LoadSound(bundle, "JMSP11");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_JMSP12.LoadSound(bundle, "JMSP12");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_JMSP13.LoadSound(bundle, "JMSP13");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_JMSP14.LoadSound(bundle, "JMSP14");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_JMSP15.LoadSound(bundle, "JMSP15");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_JMSP16.LoadSound(bundle, "JMSP16");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_JMSP17.LoadSound(bundle, "JMSP17");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_JMSP20.LoadSound(bundle, "JMSP20");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_JMSpinReels.LoadSound(bundle, "JMSpinReels");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_JMTilePick.LoadSound(bundle, "JMTilePick");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_PickemMusicLOOP.LoadSound(bundle, "PickemMusicLOOP");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_KittyAnim.LoadSound(bundle, "KittyAnim");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_SkylineAnim.LoadSound(bundle, "SkylineAnim");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_bonusnorvatixwheel.LoadSound(bundle, "bonusnorvatixwheel");
            if (InitCoroutineQueue.Increment()) yield return null;
            // The clip name here is plain reelstop, unlike the field name.
            pSample_Generic_reelstop.LoadSound(bundle, "reelstop");
            if (InitCoroutineQueue.Increment()) yield return null;
            pSample_JMFreeSpinsMusic.LoadSound(bundle, "JMFreeSpinsMusic");
            if (InitCoroutineQueue.Increment()) yield return null;

            // Unload
            bundle.Unload();

            // Signals the end of this init step once the bundle has been unloaded.
            if (InitCoroutineQueue.EndInitCoroutine()) yield return null;

        }// end of InitAssetBundles

        /// <summary>
        /// Wraps the loaded textures for drawing. The reel plates and the seven paychart pages
        /// share the reel plate draw size and the UV rect (0, 0, 0.78125, 0.5859375), so every page
        /// draws at the same size as the plate it covers.
        /// </summary>
        public override void InitPhantomTextures()
        {
            base.InitPhantomTextures();

            PhantomPoint reelplatedrawsize = new PhantomPoint();
            reelplatedrawsize.x = SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType);
            reelplatedrawsize.y = SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType);

            reelPlateDrawable = new PhantomTexture(reelPlateTexture, reelplatedrawsize.x, reelplatedrawsize.y, new PhantomRect(0.0f, 0.0f, 0.78125f, 0.5859375f));
            freeSpinReelPlateDrawable = new PhantomTexture(freeSpinReelPlateTexture, reelplatedrawsize.x, reelplatedrawsize.y, new PhantomRect(0.0f, 0.0f, 0.78125f, 0.5859375f));
            payglass1Drawable = new PhantomTexture(payglass1Texture, reelplatedrawsize.x, reelplatedrawsize.y, new PhantomRect(0.0f, 0.0f, 0.78125f, 0.5859375f));
            payglass2Drawable = new PhantomTexture(payglass2Texture, reelplatedrawsize.x, reelplatedrawsize.y, new PhantomRect(0.0f, 0.0f, 0.78125f, 0.5859375f));
            payglass3Drawable = new PhantomTexture(payglass3Texture, reelplatedrawsize.x, reelplatedrawsize.y, new PhantomRect(0.0f, 0.0f, 0.78125f, 0.5859375f));
            payglass4Drawable = new PhantomTexture(payglass4Texture, reelplatedrawsize.x, reelplatedrawsize.y, new PhantomRect(0.0f, 0.0f, 0.78125f, 0.5859375f));
            payglass5Drawable = new PhantomTexture(payglass5Texture, reelplatedrawsize.x, reelplatedrawsize.y, new PhantomRect(0.0f, 0.0f, 0.78125f, 0.5859375f));
            payglass6Drawable = new PhantomTexture(payglass6Texture, reelplatedrawsize.x, reelplatedrawsize.y, new PhantomRect(0.0f, 0.0f, 0.78125f, 0.5859375f));
            payglass7Drawable = new PhantomTexture(payglass7Texture, reelplatedrawsize.x, reelplatedrawsize.y, new PhantomRect(0.0f, 0.0f, 0.78125f, 0.5859375f));

            // JadeMonkey Specific Textures
            pTexture_torvovanPayline_JM = new PhantomTexture(t2d_torvovanPaylineTexture);
            // The tally and pick'em backgrounds get the same UV rect with an explicit size of
            // 0.625 by 0.8333333, the custom plate width and height set in SetCustomGameSettings.
            pTexture_TallyBG = new PhantomTexture(t2d_BonusBkgd, 0.625f, 0.8333333f, new PhantomRect(0.0f, 0.0f, 0.78125f, 0.5859375f));
            // Atlas frames fetched from jsonData by name and sized against a 1280 by 720
            // reference; the logo and two info banners are rotated by ResetSpinBasedVariables.
            pTexture_Logo = new PhantomTexture(jsonData, "Infotext_Logo", 1280, 720);
            pTexture_InfoText1 = new PhantomTexture(jsonData, "Infotext_Bonus", 1280, 720);
            pTexture_InfoText2 = new PhantomTexture(jsonData, "Infotext_Wild", 1280, 720);
            pTexture_ReelCover = new PhantomTexture(jsonData, "BonusTransition", 1280, 720);
            // Normal and mouse-over images shared by all twenty pick'em buttons.
            pTexture_PickemButt_Norm = new PhantomTexture(jsonData, "MonkeySparksOne_12", 1280, 720);
            pTexture_PickemButt_MO = new PhantomTexture(jsonData, "MonkeyTile_MO", 1280, 720);
            pTexture_PickemBonusBG = new PhantomTexture(t2d_PickemBonusBG, 0.625f, 0.8333333f, new PhantomRect(0.0f, 0.0f, 0.78125f, 0.5859375f));
            pTexture_BridgeForFS = new PhantomTexture(jsonData, "JM_Brdg_4_M.C.S.B", 1280, 720);
            pTexture_Retrig_Box = new PhantomTexture(jsonData, "RetriggerFrame", 1280, 720);
            pTexture_Tally_BonusAwarded = new PhantomTexture(jsonData, "BonusAwarded", 1280, 720);

            // Prize info text for 1x to 4x total bet; the order must match the
            // iBaseConsolationPrize - 1 indexing used wherever these are shown.
            pTexture_Bridge_PrizeInfoText[ 0 ] = new PhantomTexture(jsonData, "JM_4Br_Total_Bet_1x", 1280, 720);
            pTexture_Bridge_PrizeInfoText[ 1 ] = new PhantomTexture(jsonData, "JM_4Br_Total_Bet_2x", 1280, 720);
            pTexture_Bridge_PrizeInfoText[ 2 ] = new PhantomTexture(jsonData, "JM_4Br_Total_Bet_3x", 1280, 720);
            pTexture_Bridge_PrizeInfoText[ 3 ] = new PhantomTexture(jsonData, "JM_4Br_Total_Bet_4x", 1280, 720);
        }

        /// <summary>
        /// Builds tile maps from atlas frame names. The order of each name array sets the tile
        /// indices that other code uses, so new entries go at the end and existing ones keep their
        /// positions.
        /// </summary>
        public override void InitPhantomTileMaps()
        {
            base.InitPhantomTileMaps();

            // Static (and base animated symbols) symbols
            String[] symNames = {
            "JM_Base_Symb_Kitty",
			"JM_Base_Symb_Skyline",
			"JM_Base_Symb_Diamond",
			"JM_Base_Symb_Boat",
			"JM_Base_Symb_Pearls",
			"JM_Base_Symb_Fan",
			"JM_Base_Symb_Lantern",
            "JM_Base_Symb_JadeMonkey",
            "JM_Base_Symb_Logo",
            "JMYrsWildKittyLarge",
            "JMYrsWildSkylineLarge",
            "JMYrsWildDiamondLarge"
		};

            // Tiles 0 to 8 follow the symbol ids. Tiles 9 to 11 are the wild kitty, skyline and
            // diamond art that SwitchSymbolsToFSVersions selects with frames 9, 10 and 11.
            pTilemap_StaticSymbols = new PhantomTileMap(jsonData, symNames, SCREEN_WIDTH, SCREEN_HEIGHT);

            // Free-spin art in the same layout, so the same tile indices work on both maps,
            // including the three wild frames at the end.
            String[] fSymNames = {
            "JMYfsKitty",
			"JMYfsSkyline",
			"JMYfsDiamond",
			"JMYfsJunk",
			"JMYfsPearls",
			"JMYfsFan",
			"JMYfsLantern",
            "JMYfsJadeMonkey",
            "JMYfsLogo",
            "JMYrsWildKittyLarge",
            "JMYrsWildSkylineLarge",
            "JMYrsWildDiamondLarge"
		};

            pTilemap_FS_StaticSymbols = new PhantomTileMap(jsonData, fSymNames, SCREEN_WIDTH, SCREEN_HEIGHT);

            // Prize tiles. The tile index is the prize value: 0 to 2 wild kitty, skyline and
            // diamond, 3 extra picks, 4 to 6 three, five and ten free spins, 7 and 8 the
            // multipliers, 9 the bonus prize.
            String[] PrizeNames ={
            "JMYrsWildKitty",
            "JMYrsWildSkyline",
            "JMYrsWildDiamond",
            "2extra_picks",
            "3free_spins",
            "5free_spins",
            "10free_spins",
            "2xmult",
            "1xmult",
            "1Bonus_Prz"
        };

            pTilemap_PrizesEnabled = new PhantomTileMap(jsonData, PrizeNames, SCREEN_WIDTH, SCREEN_HEIGHT);

            // Greyed set in the same order, used for tiles revealed at the end of a round and for
            // cheat previews.
            String[] PrizeNamesDisabled ={
            "JMYrsWildKittyGrey",
            "JMYrsWildSkylineGrey",
            "JMYrsWildDiamondGrey",
            "2extra_picks_gray",
            "3free_spins_gray",
            "5free_spins_gray",
            "10free_spins_gray",
            "2xmult_gray",
            "1xmult_gray",
            "1Bonus_Prz_gray"
        };

            pTilemap_PrizesDisabled = new PhantomTileMap(jsonData, PrizeNamesDisabled, SCREEN_WIDTH, SCREEN_HEIGHT);

            // Kitty frame ranges used by KittyAction: 0 to 36 walk ending on a still frame, 37 to
            // 69 wave, and 93 to 135 point, which starts and ends on still frames. Tile 36, the
            // still after the walk, is where Intro leaves the kitty. Adding or removing names
            // shifts every later range.
            String[] kittyFrames ={
            "KittyWalk_01",
            "KittyWalk_02",
            "KittyWalk_03",
            "KittyWalk_04",
            "KittyWalk_05",
            "KittyWalk_06",
            "KittyWalk_07",
            "KittyWalk_08",
            "KittyWalk_09",
            "KittyWalk_10",
            "KittyWalk_11",
            "KittyWalk_12",
            "KittyWalk_13",
            "KittyWalk_14",
            "KittyWalk_15",
            "KittyWalk_16",
            "KittyWalk_17",
            "KittyWalk_18",
            "KittyWalk_19",
            "KittyWalk_20",
            "KittyWalk_21",
            "KittyWalk_22",
            "KittyWalk_23",
            "KittyWalk_24",
            "KittyWalk_25",
            "KittyWalk_26",
            "KittyWalk_27",
            "KittyWalk_28",
            "KittyWalk_29",
            "KittyWalk_30",
            "KittyWalk_31",
            "KittyWalk_32",
            "KittyWalk_33",
            "KittyWalk_34",
            "KittyWalk_35",
            "KittyWalk_36",
            "KittyStill_01",
            "KittyWave_01",
            "KittyWave_02",
            "KittyWave_03",
            "KittyWave_04",
            "KittyWave_05",
            "KittyWave_06",
            "KittyWave_07",
            "KittyWave_08",
            "KittyWave_09",
            "KittyWave_10",
            "KittyWave_11",
            "KittyWave_12",
            "KittyWave_13",
            "KittyWave_14",
            "KittyWave_15",
            "KittyWave_16",
            "KittyWave_17",
            "KittyWave_18",
            "KittyWave_19",
            "KittyWave_20",
            "KittyWave_21",
            "KittyWave_22",
            "KittyWave_23",
            "KittyWave_24",
            "KittyWave_25",
            "KittyWave_26",
            "KittyWave_27",
            "KittyWave_28",
            "KittyWave_29",
            "KittyWave_30",
            "KittyWave_31",
            "KittyWave_32",
            "KittyWave_33",
            "KittyStill_01",
            "KittyJump_01",
            "KittyJump_02",
            "KittyJump_03",
            "KittyJump_04",
            "KittyJump_05",
            "KittyJump_06",
            "KittyJump_07",
            "KittyJump_08",
            "KittyJump_09",
            "KittyJump_10",
            "KittyJump_11",
            "KittyJump_12",
            "KittyJump_13",
            "KittyJump_14",
            "KittyJump_15",
            "KittyJump_16",
            "KittyJump_17",
            "KittyJump_18",
            "KittyJump_19",
            "KittyJump_20",
            "KittyJump_21",
            "KittyStill_01",
            "KittyStill_01",
            "KittyFacingGrid_01",
            "KittyFacingGrid_02",
            "KittyFacingGrid_03",
            "KittyFacingGrid_04",
            "KittyFacingGrid_05",
            "KittyFacingGrid_06",
            "KittyFacingGrid_07",
            "KittyFacingGrid_08",
            "KittyFacingGrid_09",
            "KittyFacingGrid_10",
            "KittyFacingGrid_11",
            "KittyFacingGrid_12",
            "KittyFacingGrid_13",
            "KittyFacingGrid_14",
            "KittyPoint_02",
            "KittyPoint_03",
            "KittyPoint_04",
            "KittyPoint_05",
            "KittyPoint_06",
            "KittyPoint_07",
            "KittyPoint_08",
            "KittyPoint_07",
            "KittyPoint_06",
            "KittyPoint_05",
            "KittyPoint_04",
            "KittyPoint_03",
            "KittyPoint_02",
            "KittyFacingGrid_14",
            "KittyFacingGrid_13",
            "KittyFacingGrid_12",
            "KittyFacingGrid_11",
            "KittyFacingGrid_10",
            "KittyFacingGrid_09",
            "KittyFacingGrid_08",
            "KittyFacingGrid_07",
            "KittyFacingGrid_06",
            "KittyFacingGrid_05",
            "KittyFacingGrid_04",
            "KittyFacingGrid_03",
            "KittyFacingGrid_02",
            "KittyFacingGrid_01",
            "KittyStill_01",
            "KittyStill_01",
            "KittyShow_01",
            "KittyShow_02",
            "KittyShow_03",
            "KittyShow_04",
            "KittyShow_05",
            "KittyShow_06",
            "KittyShow_07",
            "KittyShow_08",
            "KittyShow_09",
            "KittyShow_08",
            "KittyShow_07",
            "KittyShow_06",
            "KittyShow_05",
            "KittyShow_04",
            "KittyShow_03",
            "KittyShow_02",
            "KittyShow_01",
            "KittyStill_01"
        };

            pTilemap_Pickem_Kitty = new PhantomTileMap(jsonData, kittyFrames, SCREEN_WIDTH, SCREEN_HEIGHT);

            // Separate 21-frame jump, played 0 to 20 by KittyAction's JUMP case on a second sprite
            // with its own midpoint.
            String[] jkittyFrames ={
            "KittyJump_01",
            "KittyJump_02",
            "KittyJump_03",
            "KittyJump_04",
            "KittyJump_05",
            "KittyJump_06",
            "KittyJump_07",
            "KittyJump_08",
            "KittyJump_09",
            "KittyJump_10",
            "KittyJump_11",
            "KittyJump_12",
            "KittyJump_13",
            "KittyJump_14",
            "KittyJump_15",
            "KittyJump_16",
            "KittyJump_17",
            "KittyJump_18",
            "KittyJump_19",
            "KittyJump_20",
            "KittyJump_21"
        };

            pTilemap_Pickem_JumpingKitty = new PhantomTileMap(jsonData, jkittyFrames, SCREEN_WIDTH, SCREEN_HEIGHT);

            // Animating symbols

            pTilemap_Logo = new PhantomTileMap(jsonData, "Logo_", SCREEN_WIDTH, SCREEN_HEIGHT, 1.0f, 1.0f);

            // Animation maps built from the frames named by each prefix, used by the animating
            // symbols, the retrigger monkey and the pick sparkles.
            pTilemap_Skyline = new PhantomTileMap(jsonData, "Skyline_", SCREEN_WIDTH, SCREEN_HEIGHT, 1.0f, 1.0f);

            pTilemap_Kitty = new PhantomTileMap(jsonData, "KittySymbol_", SCREEN_WIDTH, SCREEN_HEIGHT, 1.0f, 1.0f);

            pTilemap_Bonus = new PhantomTileMap(jsonData, "JadeMonkeySymbol_", SCREEN_WIDTH, SCREEN_HEIGHT, 1.0f, 1.0f);

            pTilemap_Retrig_Monkey = new PhantomTileMap(jsonData, "RetriggerBonusTwo_", SCREEN_WIDTH, SCREEN_HEIGHT, 1.0f, 1.0f);
            pTilemap_Pickem_MonkeySparkles = new PhantomTileMap(jsonData, "MonkeySparksTwo_", SCREEN_WIDTH, SCREEN_HEIGHT, 1.0f, 1.0f);
        }

        /// <summary>
        /// Pairs each symbol id with its static tile and, for kitty, skyline, bonus and wild, an
        /// animation map. The free-spin set has no animation maps. The third argument is the
        /// symbol's static tile, which SwitchSymbolsToFSVersions later changes. animatingSymbols
        /// starts on the base set unless bTestFreeSpins is on.
        /// </summary>
        public override void InitAnimatingTileMaps()
        {
            base.InitAnimatingTileMaps();

            animatingSymbolsBase = new AnimatingTileMap[JadeMonkeySlotGame.JADE_ELEPHANT_SYMBOL_COUNT];
            // Kitty runs animation frames 0 to 23, skyline 0 to 29, bonus 0 to 19 and wild 0 to
            // 24, all at the rate 16.
            animatingSymbolsBase[0] = new AnimatingTileMap(pTilemap_StaticSymbols, pTilemap_Kitty, 0, 0, 23, 16f, false, 0, 0, 0);
            animatingSymbolsBase[1] = new AnimatingTileMap(pTilemap_StaticSymbols, pTilemap_Skyline, 1, 0, 29, 16f, false, 0, 0, 0);
            // Symbols 2 to 6 pass a null animation map, so they stay static when they win.
            animatingSymbolsBase[2] = new AnimatingTileMap(pTilemap_StaticSymbols, null, 2, 0, 0, 16f);
            animatingSymbolsBase[3] = new AnimatingTileMap(pTilemap_StaticSymbols, null, 3, 0, 0, 16f);
            animatingSymbolsBase[4] = new AnimatingTileMap(pTilemap_StaticSymbols, null, 4, 0, 0, 16f);
            animatingSymbolsBase[5] = new AnimatingTileMap(pTilemap_StaticSymbols, null, 5, 0, 0, 16f);
            animatingSymbolsBase[6] = new AnimatingTileMap(pTilemap_StaticSymbols, null, 6, 0, 0, 16f);
            animatingSymbolsBase[7] = new AnimatingTileMap(pTilemap_StaticSymbols, pTilemap_Bonus, 7, 0, 19, 16f, false, 0, 0, 0);
            animatingSymbolsBase[8] = new AnimatingTileMap(pTilemap_StaticSymbols, pTilemap_Logo, 8, 0, 24, 16f, false, 0, 0, 0);

            // Free-spin animators, all static; index 8 keeps the wild's static frame from the
            // free-spin map.
            animatingSymbolsFS = new AnimatingTileMap[JadeMonkeySlotGame.JADE_ELEPHANT_SYMBOL_COUNT];
            animatingSymbolsFS[0] = new AnimatingTileMap(pTilemap_FS_StaticSymbols, null, 0, 0, 0, 16f, false, 0, 0, 0);
            animatingSymbolsFS[1] = new AnimatingTileMap(pTilemap_FS_StaticSymbols, null, 1, 0, 0, 16f, false, 0, 0, 0);
            animatingSymbolsFS[2] = new AnimatingTileMap(pTilemap_FS_StaticSymbols, null, 2, 0, 0, 16f);
            animatingSymbolsFS[3] = new AnimatingTileMap(pTilemap_FS_StaticSymbols, null, 3, 0, 0, 16f);
            animatingSymbolsFS[4] = new AnimatingTileMap(pTilemap_FS_StaticSymbols, null, 4, 0, 0, 16f);
            animatingSymbolsFS[5] = new AnimatingTileMap(pTilemap_FS_StaticSymbols, null, 5, 0, 0, 16f);
            animatingSymbolsFS[6] = new AnimatingTileMap(pTilemap_FS_StaticSymbols, null, 6, 0, 0, 16f);
            animatingSymbolsFS[7] = new AnimatingTileMap(pTilemap_FS_StaticSymbols, null, 7, 0, 0, 16f);
            animatingSymbolsFS[8] = new AnimatingTileMap(pTilemap_FS_StaticSymbols, null, 8, 0, 0, 16f, false, 0, 0, 0);

            animatingSymbols = animatingSymbolsBase;

            if (bTestFreeSpins)
            {
                animatingSymbols = animatingSymbolsFS;
            }

            // Anticipation animator with no static map; DoReelAnticipation starts it, and
            // InitAnimatingTileMapsOnFocus reattaches its map.
            anticipationAnimatingTileMap = new AnimatingTileMap(null, pTileMap_Anticipation, -1, 0, 22, 16f, true, 0, 0, 0);

            // Sparkles use one tile map as both static and animation source, frames 0 to 26; the
            // pick handler's 1687.5 ms fade timing follows from that frame count.
            pAnimTilemap_MonkeySparkles = new AnimatingTileMap(pTilemap_Pickem_MonkeySparkles, pTilemap_Pickem_MonkeySparkles, 0, 0, 26, 16f, false, 0, 0, 0);
        }

        /// <summary>
        /// Three bitmap fonts. Each glyph rect is in normalized coordinates of its sheet, whose
        /// pixel size is passed to the constructor. The small font maps '*', '(' and ')' to the
        /// glyphs that SetWildPrizeText uses for picked wilds.
        /// </summary>
        public override void InitPhantomFonts()
        {
            base.InitPhantomFonts();

            pFont_MonkeyFontSmall = new PhantomFont(t2d_MonkeyFontSmall, 2048.0f, 128.0f);

            pFont_MonkeyFontSmall.AddCharacter(',', new PhantomRect(0.0f, 0.0f, 0.0083f, 0.5156f));
            pFont_MonkeyFontSmall.AddCharacter('!', new PhantomRect(0.0083f, 0.0f, 0.0112f, 0.5156f));
            pFont_MonkeyFontSmall.AddCharacter('.', new PhantomRect(0.0195f, 0.0f, 0.0098f, 0.5156f));
            pFont_MonkeyFontSmall.AddCharacter('$', new PhantomRect(0.0293f, 0.0f, 0.0166f, 0.5156f));
            pFont_MonkeyFontSmall.AddCharacter('0', new PhantomRect(0.0459f, 0.0f, 0.0293f, 0.5156f));
            pFont_MonkeyFontSmall.AddCharacter('1', new PhantomRect(0.0752f, 0.0f, 0.0220f, 0.5156f));
            pFont_MonkeyFontSmall.AddCharacter('2', new PhantomRect(0.0972f, 0.0f, 0.0298f, 0.5156f));
            pFont_MonkeyFontSmall.AddCharacter('3', new PhantomRect(0.1270f, 0.0f, 0.0239f, 0.5156f));
            pFont_MonkeyFontSmall.AddCharacter('4', new PhantomRect(0.1509f, 0.0f, 0.0283f, 0.5156f));
            pFont_MonkeyFontSmall.AddCharacter('5', new PhantomRect(0.1792f, 0.0f, 0.0259f, 0.5156f));
            pFont_MonkeyFontSmall.AddCharacter('6', new PhantomRect(0.2051f, 0.0f, 0.0269f, 0.5156f));
            pFont_MonkeyFontSmall.AddCharacter('7', new PhantomRect(0.2319f, 0.0f, 0.0249f, 0.5156f));
            pFont_MonkeyFontSmall.AddCharacter('8', new PhantomRect(0.2568f, 0.0f, 0.0283f, 0.5156f));
            pFont_MonkeyFontSmall.AddCharacter('9', new PhantomRect(0.2852f, 0.0f, 0.0244f, 0.5156f));
            pFont_MonkeyFontSmall.AddCharacter('A', new PhantomRect(0.3096f, 0.0f, 0.0181f, 0.5156f));
            pFont_MonkeyFontSmall.AddCharacter('B', new PhantomRect(0.3276f, 0.0f, 0.0176f, 0.5156f));
            pFont_MonkeyFontSmall.AddCharacter('C', new PhantomRect(0.3452f, 0.0f, 0.0215f, 0.5156f));
            pFont_MonkeyFontSmall.AddCharacter('D', new PhantomRect(0.3667f, 0.0f, 0.0190f, 0.5156f));
            pFont_MonkeyFontSmall.AddCharacter('E', new PhantomRect(0.3857f, 0.0f, 0.0225f, 0.5156f));
            pFont_MonkeyFontSmall.AddCharacter('F', new PhantomRect(0.4082f, 0.0f, 0.0249f, 0.5156f));
            pFont_MonkeyFontSmall.AddCharacter('G', new PhantomRect(0.4331f, 0.0f, 0.0220f, 0.5156f));
            pFont_MonkeyFontSmall.AddCharacter('H', new PhantomRect(0.4551f, 0.0f, 0.0200f, 0.5156f));
            pFont_MonkeyFontSmall.AddCharacter('I', new PhantomRect(0.4751f, 0.0f, 0.0103f, 0.5156f));
            pFont_MonkeyFontSmall.AddCharacter('J', new PhantomRect(0.4854f, 0.0f, 0.0190f, 0.5156f));
            pFont_MonkeyFontSmall.AddCharacter('K', new PhantomRect(0.5044f, 0.0f, 0.0181f, 0.5156f));
            pFont_MonkeyFontSmall.AddCharacter('L', new PhantomRect(0.5225f, 0.0f, 0.0166f, 0.5156f));
            pFont_MonkeyFontSmall.AddCharacter('M', new PhantomRect(0.5391f, 0.0f, 0.0220f, 0.5156f));
            pFont_MonkeyFontSmall.AddCharacter('N', new PhantomRect(0.561f, 0.0f, 0.0181f, 0.5156f));
            pFont_MonkeyFontSmall.AddCharacter('O', new PhantomRect(0.5791f, 0.0f, 0.0205f, 0.5156f));
            pFont_MonkeyFontSmall.AddCharacter('P', new PhantomRect(0.5996f, 0.0f, 0.0166f, 0.5156f));
            pFont_MonkeyFontSmall.AddCharacter('Q', new PhantomRect(0.6162f, 0.0f, 0.0195f, 0.5156f));
            pFont_MonkeyFontSmall.AddCharacter('R', new PhantomRect(0.6357f, 0.0f, 0.0176f, 0.5156f));
            pFont_MonkeyFontSmall.AddCharacter('S', new PhantomRect(0.6533f, 0.0f, 0.0200f, 0.5156f));
            pFont_MonkeyFontSmall.AddCharacter('T', new PhantomRect(0.6733f, 0.0f, 0.0195f, 0.5156f));
            pFont_MonkeyFontSmall.AddCharacter('U', new PhantomRect(0.6929f, 0.0f, 0.0220f, 0.5156f));
            pFont_MonkeyFontSmall.AddCharacter('V', new PhantomRect(0.7148f, 0.0f, 0.0249f, 0.5156f));
            pFont_MonkeyFontSmall.AddCharacter('W', new PhantomRect(0.7397f, 0.0f, 0.0332f, 0.5156f));
            pFont_MonkeyFontSmall.AddCharacter('X', new PhantomRect(0.7729f, 0.0f, 0.0186f, 0.5156f));
            pFont_MonkeyFontSmall.AddCharacter('Y', new PhantomRect(0.7915f, 0.0f, 0.0176f, 0.5156f));
            pFont_MonkeyFontSmall.AddCharacter('Z', new PhantomRect(0.8091f, 0.0f, 0.0283f, 0.5156f));
            pFont_MonkeyFontSmall.AddCharacter('*', new PhantomRect(0.8374f, 0.0f, 0.0361f, 0.5156f));
            pFont_MonkeyFontSmall.AddCharacter('(', new PhantomRect(0.8735f, 0.0f, 0.0371f, 0.5156f));
            pFont_MonkeyFontSmall.AddCharacter(')', new PhantomRect(0.9106f, 0.0f, 0.0342f, 0.5156f));
            // Space is the last glyph in the small sheet, so multi-word messages such as the pick
            // prompts can be drawn with it.
            pFont_MonkeyFontSmall.AddCharacter(' ', new PhantomRect(0.9526367f, 0.0f, 0.0122f, 0.5156f));

            // The large font has only ',', '!', '.', '$' and digits, so the retrigger count and
            // tally text drawn with it must be built from those characters.
            pFont_MonkeyFontLarge = new PhantomFont(t2d_MonkeyFontLarge, 512.0f, 64.0f);

            pFont_MonkeyFontLarge.AddCharacter(',', new PhantomRect(0.0f, 0.0f, 0.0195f, 0.5313f));
            pFont_MonkeyFontLarge.AddCharacter('!', new PhantomRect(0.0195f, 0.0f, 0.0215f, 0.5313f));
            pFont_MonkeyFontLarge.AddCharacter('.', new PhantomRect(0.0410f, 0.0f, 0.0166f, 0.5313f));
            pFont_MonkeyFontLarge.AddCharacter('$', new PhantomRect(0.0576f, 0.0f, 0.0303f, 0.5313f));
            pFont_MonkeyFontLarge.AddCharacter('0', new PhantomRect(0.0879f, 0.0f, 0.0586f, 0.5313f));
            pFont_MonkeyFontLarge.AddCharacter('1', new PhantomRect(0.1465f, 0.0f, 0.0254f, 0.5313f));
            pFont_MonkeyFontLarge.AddCharacter('2', new PhantomRect(0.1719f, 0.0f, 0.0469f, 0.5313f));
            pFont_MonkeyFontLarge.AddCharacter('3', new PhantomRect(0.2188f, 0.0f, 0.0322f, 0.5313f));
            pFont_MonkeyFontLarge.AddCharacter('4', new PhantomRect(0.2510f, 0.0f, 0.0439f, 0.5313f));
            pFont_MonkeyFontLarge.AddCharacter('5', new PhantomRect(0.2970f, 0.0f, 0.0400f, 0.5313f));
            pFont_MonkeyFontLarge.AddCharacter('6', new PhantomRect(0.3379f, 0.0f, 0.0449f, 0.5313f));
            pFont_MonkeyFontLarge.AddCharacter('7', new PhantomRect(0.3840f, 0.0f, 0.0380f, 0.5313f));
            pFont_MonkeyFontLarge.AddCharacter('8', new PhantomRect(0.4219f, 0.0f, 0.0498f, 0.5313f));
            pFont_MonkeyFontLarge.AddCharacter('9', new PhantomRect(0.4717f, 0.0f, 0.0470f, 0.5313f));

            // Every glyph in the fixed-width font is 0.0664 wide except '.', so digits keep equal
            // spacing while the bridge credits count up.
            pFont_MonkeyFontFixedWidth = new PhantomFont(t2d_MonkeyFontFixedWidth, 1024.0f, 128.0f);

            pFont_MonkeyFontFixedWidth.AddCharacter(',', new PhantomRect(0.0f, 0.0f, 0.0664f, 0.5156f));
            pFont_MonkeyFontFixedWidth.AddCharacter('!', new PhantomRect(0.0664f, 0.0f, 0.0664f, 0.5156f));
            pFont_MonkeyFontFixedWidth.AddCharacter('.', new PhantomRect(0.1328f, 0.0f, 0.0464f, 0.5156f));
            pFont_MonkeyFontFixedWidth.AddCharacter('$', new PhantomRect(0.1992f, 0.0f, 0.0664f, 0.5156f));
            pFont_MonkeyFontFixedWidth.AddCharacter('0', new PhantomRect(0.2656f, 0.0f, 0.0664f, 0.5156f));
            pFont_MonkeyFontFixedWidth.AddCharacter('1', new PhantomRect(0.3320f, 0.0f, 0.0664f, 0.5156f));
            pFont_MonkeyFontFixedWidth.AddCharacter('2', new PhantomRect(0.3984f, 0.0f, 0.0664f, 0.5156f));
            pFont_MonkeyFontFixedWidth.AddCharacter('3', new PhantomRect(0.4648f, 0.0f, 0.0664f, 0.5156f));
            pFont_MonkeyFontFixedWidth.AddCharacter('4', new PhantomRect(0.5313f, 0.0f, 0.0664f, 0.5156f));
            pFont_MonkeyFontFixedWidth.AddCharacter('5', new PhantomRect(0.5977f, 0.0f, 0.0664f, 0.5156f));
            pFont_MonkeyFontFixedWidth.AddCharacter('6', new PhantomRect(0.6641f, 0.0f, 0.0664f, 0.5156f));
            pFont_MonkeyFontFixedWidth.AddCharacter('7', new PhantomRect(0.7305f, 0.0f, 0.0664f, 0.5156f));
            pFont_MonkeyFontFixedWidth.AddCharacter('8', new PhantomRect(0.7969f, 0.0f, 0.0664f, 0.5156f));
            pFont_MonkeyFontFixedWidth.AddCharacter('9', new PhantomRect(0.8633f, 0.0f, 0.0664f, 0.5156f));
        }

        public override void InitPhantomTexts()
        {
            base.InitPhantomTexts();

        }

        /// <summary>
        /// Builds all sprites from the textures, fonts, tile maps and points made earlier, so it
        /// must follow those init steps. Most overlays start at fade 0 and are revealed by fades
        /// queued in InitBonus.
        /// </summary>
        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();

            // Timer sprite. UpdateBonus updates it every frame and polls ActionsComplete on it,
            // while InitBonus and the pick'em states queue waits and sounds on it; this class
            // never draws it.
            pSprite_Dummy = new PhantomSprite(pTexture_torvovanPayline_JM);

            // Base Game Text Popups
            pSprite_Logo = new PhantomSprite(pTexture_Logo);
            // Logo starts visible and the two info banners hidden, all at the same point;
            // ResetSpinBasedVariables rotates which one shows.
            pSprite_Logo.SetFadeLevel(1.0f);
            pSprite_Logo.SetMidPosition(pPoint_Logo);
            pSprite_InfoText1 = new PhantomSprite(pTexture_InfoText1);
            pSprite_InfoText1.SetFadeLevel(0.0f);
            pSprite_InfoText1.SetMidPosition(pPoint_Logo);
            pSprite_InfoText2 = new PhantomSprite(pTexture_InfoText2);
            pSprite_InfoText2.SetFadeLevel(0.0f);
            pSprite_InfoText2.SetMidPosition(pPoint_Logo);

            // Transition between base and bonus
            pSprite_ReelCover = new PhantomSprite(pTexture_ReelCover);
            // The reel cover is scaled slightly past its texture size and starts transparent; the
            // transition-in fades it over the reels.
            pSprite_ReelCover.SetMidPosition(pPoint_ReelCover);
            pSprite_ReelCover.SetYScale(1.05f);
            pSprite_ReelCover.SetXScale(1.03f);
            pSprite_ReelCover.SetFadeLevel(0f);

            // Pickem
            pSprite_PickemBonusBG = new PhantomSprite(pTexture_PickemBonusBG);
            // Starts transparent; SetPickemAssetsToFadeInOrOut makes it opaque when pick'em
            // begins.
            pSprite_PickemBonusBG.SetMidPosition(pPoint_PickemBG);
            pSprite_PickemBonusBG.SetFadeLevel(0.0f);

            // Bridge For FS

            pSprite_BridgeForFS = new PhantomSprite(pTexture_BridgeForFS);
            // The free-spin bridge is opaque from the start, but RenderGameOverlay draws it only
            // during free spins.
            pSprite_BridgeForFS.SetMidPosition(pPoint_BridgeFS);
            pSprite_BridgeForFS.SetFadeLevel(1.0f);

            // Bridge texts start empty; RenderGameOverlay sets the remaining-spins, credits and
            // multiplier texts every frame during free spins.
            pSprite_Bridge_FSRemText = new PhantomSprite(String.Empty, pFont_MonkeyFontSmall);
            pSprite_Bridge_FSRemText.SetMidPosition(pPoint_Bridge_FSRem);
            pSprite_Bridge_FSRemText.SetScale(0.5f);
            pSprite_Bridge_FSRemText.SetFadeLevel(1.0f);

            // Credits on the bridge use the fixed-width font so the number does not jitter while
            // the win counts up.
            pSprite_Bridge_CreditsText = new PhantomSprite(String.Empty, pFont_MonkeyFontFixedWidth);
            pSprite_Bridge_CreditsText.SetMidPosition(pPoint_Bridge_Credits);
            pSprite_Bridge_CreditsText.SetScale(0.5f);
            pSprite_Bridge_CreditsText.SetFadeLevel(1.0f);
            pSprite_Bridge_CreditsText.SetDrawWithinWidth(0.234375f);
            pSprite_Bridge_CreditsText.SetUseTransformObject(true);

            pSprite_Bridge_MultiplierText = new PhantomSprite(String.Empty, pFont_MonkeyFontSmall);
            pSprite_Bridge_MultiplierText.SetMidPosition(pPoint_Bridge_Multi);
            pSprite_Bridge_MultiplierText.SetScale(0.45f);
            pSprite_Bridge_MultiplierText.SetFadeLevel(1.0f);
            pSprite_Bridge_MultiplierText.SetDrawWithinWidth(0.1171875f);
            pSprite_Bridge_MultiplierText.SetUseTransformObject(true);

            // Bonus-prize amount on the bridge. Its text is set when pick'em ends, and on later
            // free spins it trades places with the matching prize info text.
            pSprite_Bridge_PrizeInfoNumbers = new PhantomSprite(String.Empty, pFont_MonkeyFontSmall);
            pSprite_Bridge_PrizeInfoNumbers.SetMidPosition(pPoint_Bridge_PrizeInfoText);
            pSprite_Bridge_PrizeInfoNumbers.SetScale(0.45f);
            pSprite_Bridge_PrizeInfoNumbers.SetFadeLevel(1.0f);
            pSprite_Bridge_PrizeInfoNumbers.SetDrawWithinWidth(0.1171875f);
            pSprite_Bridge_PrizeInfoNumbers.SetUseTransformObject(true);

            // All four prize info sprites start hidden at the same point; code here fades in at
            // most the one for the picked count.
            for (int looper = 0; looper < 4; ++looper)
            {
                pSprite_Bridge_PrizeInfoText[ looper ] = new PhantomSprite(pTexture_Bridge_PrizeInfoText[ looper ]);
                pSprite_Bridge_PrizeInfoText[ looper ].SetFadeLevel(0.0f);
                pSprite_Bridge_PrizeInfoText[ looper ].SetMidPosition(pPoint_Bridge_PrizeInfoText);
                pSprite_Bridge_PrizeInfoText[ looper ].SetScale(0.83f);
            }

            // Pickem Text Overlay

            pSprite_Pickem_CreditsText = new PhantomSprite(String.Empty, pFont_MonkeyFontSmall);
            // Pick'em counters, all empty at first; RenderPickemAssets rewrites credits, bet,
            // bonus won, spins, multiplier and bonus prize each frame.
            pSprite_Pickem_CreditsText.SetMidPosition(pPoint_PickemCredits);
            pSprite_Pickem_CreditsText.SetScale(0.4f);
            pSprite_Pickem_CreditsText.SetFadeLevel(1.0f);
            pSprite_Pickem_CreditsText.SetDrawWithinWidth(0.390625f);
            pSprite_Pickem_CreditsText.SetUseTransformObject(true);

            pSprite_Pickem_TotalBetText = new PhantomSprite(String.Empty, pFont_MonkeyFontSmall);
            pSprite_Pickem_TotalBetText.SetMidPosition(pPoint_PickemTotalBet);
            pSprite_Pickem_TotalBetText.SetScale(0.4f);
            pSprite_Pickem_TotalBetText.SetFadeLevel(1.0f);
            pSprite_Pickem_TotalBetText.SetDrawWithinWidth(0.390625f);
            pSprite_Pickem_TotalBetText.SetUseTransformObject(true);

            pSprite_Pickem_BonusWonText = new PhantomSprite(String.Empty, pFont_MonkeyFontSmall);
            pSprite_Pickem_BonusWonText.SetMidPosition(pPoint_PickemBonusWon);
            pSprite_Pickem_BonusWonText.SetScale(0.4f);
            pSprite_Pickem_BonusWonText.SetFadeLevel(1.0f);
            pSprite_Pickem_BonusWonText.SetDrawWithinWidth(0.390625f);
            pSprite_Pickem_BonusWonText.SetUseTransformObject(true);

            pSprite_Pickem_FSWonText = new PhantomSprite(String.Empty, pFont_MonkeyFontSmall);
            pSprite_Pickem_FSWonText.SetMidPosition(pPoint_PickemFSWon);
            pSprite_Pickem_FSWonText.SetScale(0.42f);
            pSprite_Pickem_FSWonText.SetFadeLevel(1.0f);

            pSprite_Pickem_MultiplierText = new PhantomSprite(String.Empty, pFont_MonkeyFontSmall);
            pSprite_Pickem_MultiplierText.SetMidPosition(pPoint_PickemMulti);
            pSprite_Pickem_MultiplierText.SetScale(0.42f);
            pSprite_Pickem_MultiplierText.SetFadeLevel(1.0f);

            pSprite_Pickem_BonusPrizeText = new PhantomSprite(String.Empty, pFont_MonkeyFontSmall);
            pSprite_Pickem_BonusPrizeText.SetMidPosition(pPoint_PickemBonusPrize);
            pSprite_Pickem_BonusPrizeText.SetScale(0.42f);
            pSprite_Pickem_BonusPrizeText.SetFadeLevel(1.0f);

            // Wild picks text is not refreshed per frame; SetWildPrizeText sets it after each pick
            // and InitBonus clears it.
            pSprite_Pickem_WildPicksText = new PhantomSprite(String.Empty, pFont_MonkeyFontSmall);
            pSprite_Pickem_WildPicksText.SetMidPosition(pPoint_PickemWildText);
            pSprite_Pickem_WildPicksText.SetScale(0.3f);
            pSprite_Pickem_WildPicksText.SetFadeLevel(1.0f);

            // Message bar, rewritten at each pick'em step: the intro award, the pick prompts, then
            // GOOD LUCK!
            pSprite_Pickem_MessageBar = new PhantomSprite(String.Empty, pFont_MonkeyFontSmall);
            pSprite_Pickem_MessageBar.SetMidPosition(pPoint_PickemMessageBar);
            pSprite_Pickem_MessageBar.SetScale(0.6f);
            pSprite_Pickem_MessageBar.SetFadeLevel(1.0f);
            pSprite_Pickem_MessageBar.SetDrawWithinWidth(0.625f);
            pSprite_Pickem_MessageBar.SetUseTransformObject(true);

            //Pickem Monkey Sparkles

            pSprite_Pickem_MonkeySparkles = new PhantomSprite(pAnimTilemap_MonkeySparkles);
            // Hidden until a pick moves it onto the chosen tile.
            pSprite_Pickem_MonkeySparkles.SetFadeLevel(0.0f);

            // Retrigger
            pSprite_Retrig_Monkey = new PhantomSprite(pTilemap_Retrig_Monkey);
            // Retrigger overlay pieces start hidden; the retrigger InitBonus queues their fades
            // and the monkey's frames 0 to 12.
            pSprite_Retrig_Monkey.SetMidPosition(pPoint_Retrig_Monkey);
            pSprite_Retrig_Monkey.SetCurrentTile(0);
            pSprite_Retrig_Monkey.SetFadeLevel(0.0f);

            pSprite_Retrig_Box = new PhantomSprite(pTexture_Retrig_Box);
            pSprite_Retrig_Box.SetMidPosition(pPoint_Retrig_Box);
            pSprite_Retrig_Box.SetFadeLevel(0.0f);

            // The retrigger count uses the large digits-only font; InitBonus writes the award into
            // it.
            pSprite_Retrig_FSNumText = new PhantomSprite(String.Empty, pFont_MonkeyFontLarge);
            pSprite_Retrig_FSNumText.SetMidPosition(pPoint_Retrig_FSNum);
            pSprite_Retrig_FSNumText.SetScale(1.1f);
            pSprite_Retrig_FSNumText.SetFadeLevel(0.0f);

            // Fixed caption built once with the small font; only the number beside it changes per
            // retrigger.
            pSprite_Retrig_FreeSpinsWonText = new PhantomSprite("FREE SPINS WON!", pFont_MonkeyFontSmall);
            pSprite_Retrig_FreeSpinsWonText.SetMidPosition(pPoint_Retrig_FSWords);
            pSprite_Retrig_FreeSpinsWonText.SetScale(0.48f);
            pSprite_Retrig_FreeSpinsWonText.SetFadeLevel(0.0f);

            // End Tally
            pSprite_TallyBG = new PhantomSprite(pTexture_TallyBG);
            // The tally background starts hidden. TRANS_OUT fades it in with InitBonus and fades
            // it out in UpdateBonus.
            pSprite_TallyBG.SetMidPosition(pPoint_TallyBG);
            pSprite_TallyBG.SetFadeLevel(0.0f);

            pSprite_Tally_BonusAwarded = new PhantomSprite(pTexture_Tally_BonusAwarded);
            pSprite_Tally_BonusAwarded.SetMidPosition(pPoint_Tally_BonusAwarded);
            pSprite_Tally_BonusAwarded.SetFadeLevel(0.0f);

            // The tally box reuses the retrigger frame texture.
            pSprite_Tally_Box = new PhantomSprite(pTexture_Retrig_Box);
            pSprite_Tally_Box.SetMidPosition(pPoint_Tally_Box);
            pSprite_Tally_Box.SetFadeLevel(0.0f);

            // Tally amount at twice the large font's size; the transition-out InitBonus sets it to
            // the formatted free-spin win.
            pSprite_Tally_Text = new PhantomSprite(String.Empty, pFont_MonkeyFontLarge);
            pSprite_Tally_Text.SetMidPosition(pPoint_Tally_Text);
            pSprite_Tally_Text.SetScale(2.0f);
            pSprite_Tally_Text.SetFadeLevel(0.0f);
            pSprite_Tally_Text.SetDrawWithinWidth(0.1953125f);
            pSprite_Tally_Text.SetUseTransformObject(true);

            // Pickem Kitty Animations
            pSprite_Kitty = new PhantomSprite(pTilemap_Pickem_Kitty);
            // The walking kitty starts visible and the jumping kitty hidden; KittyAction's JUMP
            // case swaps them and swaps back after the jump.
            pSprite_Kitty.SetMidPosition(pPoint_PickemKitty);
            pSprite_Kitty.SetFadeLevel(1.0f);
            pSprite_JumpingKitty = new PhantomSprite(pTilemap_Pickem_JumpingKitty);
            pSprite_JumpingKitty.SetMidPosition(pPoint_PickemJumpKitty);
            pSprite_JumpingKitty.SetFadeLevel(0.0f);
        }

        /// <summary>
        /// Creates 20 pick'em buttons in one palette that starts inactive and hidden. The pick'em
        /// InitBonus makes it visible and leaving Intro makes it active. All buttons share
        /// HandlePickEmButtonEvent, which finds the pressed button through WasClicked.
        /// </summary>
        public override void InitButtons()
        {
            base.InitButtons();

            #region Buttons

            // Pickem Buttons
            pPalette_MonkeyPickem = new PhantomButtonPalette();
            pPalette_MonkeyPickem.SetActive(false);
            pPalette_MonkeyPickem.SetVisible(false);
            for (int looper = 0; looper < 20; ++looper)
            {
                // Both rect arguments receive the same hit rect from the list, so button index,
                // rect index and prize index all line up.
                PhantomRect rect = pList_PickemRectsJadeMonkey[ looper ];
                PhantomRect rect2 = pList_PickemRectsJadeMonkey[ looper ];
                pButton_PickemButtons[ looper ] = new PhantomButton(rect2, rect, pTexture_PickemButt_Norm, pTexture_PickemButt_MO, null, null);
                pButton_PickemButtons[ looper ].SetEnabled(true);
                pButton_PickemButtons[ looper ].SetVisible(true);
                // One handler for all twenty buttons; it does not use the sender, only the
                // buttons' clicked state or the event id.
                pButton_PickemButtons[ looper ].buttonEventHandler = HandlePickEmButtonEvent;
                pPalette_MonkeyPickem.AddButton(pButton_PickemButtons[ looper ]);
            }

            #endregion //Buttons
        }

        protected void InitElephantButtons()
        {

        }

        /// <summary>
        /// Builds the payline highlighter, skittle renderer and payline renderer for 20 lines with
        /// this game's payline texture, and hands the NorvaTix sample array to the base field.
        /// </summary>
        public override void InitAllOtherAssets()
        {
            highlighter = new TORVOVANPaylineHighlighter(torvovanPaylineSurround, m_eSlotType, m_iNumberOfPaylines);
            skittleRenderer = new TORVOVANSkittleRenderer(torvovanSkittles, m_eSlotType, m_iNumberOfPaylines, SlotGame.CONFIG_drawSkittles);
            paylineRenderer = new TORVOVANPaylineRenderer(pTexture_torvovanPayline_JM, torvovanInnerPaybox, torvovanOuterPaybox, null, m_eSlotType, m_iNumberOfPaylines);
            m_pNorvaTixSamples = pSample_NorvaTixs;
        }

        /// <summary>
        /// Runs once assets exist. It points every menu sound at the spin sample, prepares the
        /// shuffled spin-music list and sets its first entry as spinMusic.
        /// </summary>
        public override void InitPostAssetVariables()
        {
            base.InitPostAssetVariables();

            m_pMenuPreviousButtonSound = pSample_JMSpinReels;
            m_pMenuNextButtonSound = pSample_JMSpinReels;
            m_pMenuExitButtonSound = pSample_JMSpinReels;
            m_pMenuButtonSound = pSample_JMSpinReels;

            m_iSpinSampleIndex = 0;

            // Cleared first so a repeated call does not add the five samples twice.
            pList_NorvaTixSampleList.Clear();
            pList_NorvaTixSampleList.Add(pSample_JMNorvaTix2);
            pList_NorvaTixSampleList.Add(pSample_JMNorvaTix2a);
            pList_NorvaTixSampleList.Add(pSample_JMNorvaTix3);
            pList_NorvaTixSampleList.Add(pSample_JMNorvaTix4);
            pList_NorvaTixSampleList.Add(pSample_JMNorvaTixs4a);
            // Shuffled once here; SetAllReelsToSpin reshuffles after each full pass through the
            // list.
            pList_NorvaTixSampleList.Shuffle();

            spinMusic = pList_NorvaTixSampleList[m_iSpinSampleIndex];

            // The message-centre font textures are cleared here, after the base post-asset setup
            // has run.
            torvovanMessageCenterFontTexture = null;
            torvovanMessageStrokeFontTexture = null;

            winText.SetAnchorPosition(new PhantomPoint(0.0f, 0.0f));
        }

        /// <summary>
        /// Tells the math model which symbol id each of its 248 indices draws as, then initializes
        /// its variables; the indices are set before InitMathVars runs. Indices 8 to 14 map to ids
        /// 0 to 6, index 0 to the wild and 42 to the bonus. Every index left unassigned reads 0,
        /// the kitty id.
        /// </summary>
        public override void InitMathModel()
        {
            Int32[] symList = new Int32[248];
            symList[8] = 0;
            symList[9] = 1;
            symList[10] = 2;
            symList[11] = 3;
            symList[12] = 4;
            symList[13] = 5;
            symList[14] = 6;
            symList[0] = 8;
            symList[42] = 7;

            mathModel.SetSymbolImageIndices(symList);

            mathModel.InitMathVars();
        }

        /// <summary>
        /// InitReels builds slotReels before InitReelProbs hands them to the math model, and
        /// SetSavedReels follows both, so this order must be kept.
        /// </summary>
        public override void Init()
        {
            base.Init();

            InitPaylineRenderer();

            // This is for updating the symbol pays
            InitSymbolPays();

            InitReels();        //this initializes the virtual reels for the game

            InitReelProbs();    //this initializes the symbol probabilities for all the reels

            SetSavedReels();

            InitBonusCoords();
        }

        /// <summary>
        /// Reattaches tile maps when focus returns. Every symbol, base and free-spin, gets its
        /// static map with a null animation map. The kitty, skyline, bonus and wild animations set
        /// in InitAnimatingTileMaps are therefore not restored here.
        /// </summary>
        public override void InitAnimatingTileMapsOnFocus()
        {
            base.InitAnimatingTileMapsOnFocus();

            animatingSymbolsBase[7].SetPhantomTileMap(pTilemap_StaticSymbols, null);
            animatingSymbolsBase[6].SetPhantomTileMap(pTilemap_StaticSymbols, null);
            animatingSymbolsBase[1].SetPhantomTileMap(pTilemap_StaticSymbols, null);
            animatingSymbolsBase[5].SetPhantomTileMap(pTilemap_StaticSymbols, null);
            animatingSymbolsBase[4].SetPhantomTileMap(pTilemap_StaticSymbols, null);
            animatingSymbolsBase[0].SetPhantomTileMap(pTilemap_StaticSymbols, null);
            animatingSymbolsBase[3].SetPhantomTileMap(pTilemap_StaticSymbols, null);
            animatingSymbolsBase[2].SetPhantomTileMap(pTilemap_StaticSymbols, null);
            animatingSymbolsBase[8].SetPhantomTileMap(pTilemap_StaticSymbols, null);

            animatingSymbolsFS[7].SetPhantomTileMap(pTilemap_FS_StaticSymbols, null);
            animatingSymbolsFS[6].SetPhantomTileMap(pTilemap_FS_StaticSymbols, null);
            animatingSymbolsFS[1].SetPhantomTileMap(pTilemap_FS_StaticSymbols, null);
            animatingSymbolsFS[5].SetPhantomTileMap(pTilemap_FS_StaticSymbols, null);
            animatingSymbolsFS[4].SetPhantomTileMap(pTilemap_FS_StaticSymbols, null);
            animatingSymbolsFS[0].SetPhantomTileMap(pTilemap_FS_StaticSymbols, null);
            animatingSymbolsFS[3].SetPhantomTileMap(pTilemap_FS_StaticSymbols, null);
            animatingSymbolsFS[2].SetPhantomTileMap(pTilemap_FS_StaticSymbols, null);
            animatingSymbolsFS[8].SetPhantomTileMap(pTilemap_FS_StaticSymbols, null);

            // The anticipation animator gets its animation map back with no static map, as at
            // creation.
            anticipationAnimatingTileMap.SetPhantomTileMap(null, pTileMap_Anticipation);
        }

        public override void InitPhantomTextsOnFocus()
        {
            base.InitPhantomTextsOnFocus();
        }

        public override void InitPhantomSpritesOnFocus()
        {
            base.InitPhantomSpritesOnFocus();
        }

        public override void KillAllParticleSystems()
        {
            base.KillAllParticleSystems();
        }

        /// <summary>
        /// Flushes the base textures, then the whole bundle; bundle must already have been created
        /// by InitAssetBundles.
        /// </summary>
        public override void FlushAllTextures(float fTime)
        {
            base.FlushAllTextures(fTime);
            // Flush whole bundle
            bundle.Flush();
        }

        /// <summary>
        /// Stores the keyword-substitution id string and logs the revision it reports at trivial
        /// debug level.
        /// </summary>
        protected override void InitRevInfo()
        {
            revKeywordSubstitionIdString = "$Id: JadeMonkeySlotGame.cs 10932 2014-4-1 4:30:00Z devuser $:";
            PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "File's Last Change: " + GetLastRevInfo());
        }//end of InitRevInfo

        #region Payline-related

        /// <summary>
        /// Ranks symbols for the line-pay events sent from SetPaylinePayout: wild 0, then kitty 1
        /// through lantern 7. The bonus id gets no rank here and keeps whatever the base set. The
        /// pay table then goes to the math model.
        /// </summary>
        public override void InitSymbolPays()
        {
            base.InitSymbolPays();

            iSymbolRank[8] = 0;
            iSymbolRank[0] = 1;
            iSymbolRank[1] = 2;
            iSymbolRank[2] = 3;
            iSymbolRank[3] = 4;
            iSymbolRank[4] = 5;
            iSymbolRank[5] = 6;
            iSymbolRank[6] = 7;

            mathModel.InitSymbolPays(symbolPays);
        }//end of InitSymbolPays

        #endregion //Payline-related

        #region Reel Functions

        public override void InitReelProbs()
        {
            base.InitReelProbs();

            // After the base setup, the math model applies the base-game probabilities to
            // slotReels.
            mathModel.InitReelProbs(slotReels);
        }//end of InitReelProbs

        public override void InitFreeSpinReelProbs()
        {
            base.InitFreeSpinReelProbs();

            // Free-spin probabilities; UpdateFreeSpinsTriggeredState calls this when free spins
            // begin.
            mathModel.InitFreeSpinReelProbs(slotReels);
        }//end of InitFreeSpinReelProbs

        #endregion //Reel Functions

        #region Slot Sound-related

        /// <summary>
        /// No per-type slot sounds: every type gets null.
        /// </summary>
        public override PhantomSample GetSlotSoundFilename(SoundTypes eSoundType)
        {
            return null;
        }//end of GetSlotSoundFilename

        public override PhantomSample GetStoryboardMusicFilename()
        {
            // Returns whichever spin music SetAllReelsToSpin last chose, or the first shuffled
            // entry before the first spin.
            return spinMusic;
        }//end of GetStoryboardMusicFilename

        public override PhantomSample GetTriggeredFeatureSoundFilename(int triggeringSymbol)
        {
            return null;
        }//end of GetTriggeredFeatureSoundFilename

        public override PhantomSample GetFreeSpinMusicSoundFilename()
        {
            return pSample_JMFreeSpinsMusic;
        }//end of GetFreeSpinMusicSoundFilename

        /// <summary>
        /// Beat lengths in milliseconds: 125 for the generic ding and any unlisted type, 500 for
        /// the others. PlayPayingOutSound always asks for NORMAL, so its loop runs at 500.
        /// </summary>
        public override float GetCounterLoopBeatTime(CreditCounterLoopTypes eType)
        {
            switch (eType)
            {
                case CreditCounterLoopTypes.GENERIC_DING:
                    return 125.0f;
                case CreditCounterLoopTypes.NORMAL:
                    return 500.0f;
                case CreditCounterLoopTypes.SMALL_JACKPOT:
                    return 500.0f;
                case CreditCounterLoopTypes.LARGE_JACKPOT:
                    return 500.0f;
                default:
                    return 125.0f;
            }
        }

        #endregion

        private Int64 GetTotalScatterCoinPayout()
        {
            return iTotalScatterPaidOutThisSpin;
        }

        public override void PreSpinCleanUp()
        {
            base.PreSpinCleanUp();
            // Cleared before each spin, so only a retrigger on the current spin blocks the
            // transition-out.
            bRetriggered = false;
        }

        /// <summary>
        /// Per-spin bookkeeping. It rotates the base banners every third spin and, during free
        /// spins with a bonus prize, swaps the bridge from the prize amount back to the 1x to 4x
        /// text.
        /// </summary>
        public override void ResetSpinBasedVariables()
        {
            base.ResetSpinBasedVariables();

            // Trace from 0, 0: spins 1 and 2 keep the logo. Spin 3 wraps the counter and shows
            // info text 1. Spin 6 shows info text 2 and sets the index to -1. Spin 9 brings it
            // back to 0 and shows the logo, so each banner lasts three spins.
            ++iInfoTextSpinTracker;

            if (iInfoTextSpinTracker == 3)
            {
                iInfoTextSpinTracker = 0;
            }

            if (iInfoTextSpinTracker % 3 == 0)
            {
                ++iInfoTextSpriteTracker;
            }

            // Banner fades change only outside free spins, but both counters keep advancing during
            // them, so the rotation resumes where the count stands.
            if (!m_bDoingFreeSpins)
            {
                if (iInfoTextSpriteTracker == 0)
                {
                    pSprite_Logo.SetFadeLevel(1.0f);
                    pSprite_InfoText1.SetFadeLevel(0.0f);
                    pSprite_InfoText2.SetFadeLevel(0.0f);
                }
                else if (iInfoTextSpriteTracker == 1)
                {
                    pSprite_Logo.SetFadeLevel(0.0f);
                    pSprite_InfoText1.SetFadeLevel(1.0f);
                    pSprite_InfoText2.SetFadeLevel(0.0f);
                }
                else if (iInfoTextSpriteTracker == 2)
                {
                    pSprite_Logo.SetFadeLevel(0.0f);
                    pSprite_InfoText1.SetFadeLevel(0.0f);
                    pSprite_InfoText2.SetFadeLevel(1.0f);
                    iInfoTextSpriteTracker = -1;
                }
            }

            float fTime = PhantomUtil.PhantomGetTimeMS();

            // Reverses what the BONUS_PRIZE InitBonus did on the previous spin: the amount fades
            // out and the 1x to 4x text fades back in over 100 ms. With insta-spins the queues are
            // only cleared.
            if (m_bDoingFreeSpins && iBaseConsolationPrize > 0)
            {
                pSprite_Bridge_PrizeInfoNumbers.ClearActionsQueue();
                if (!bInstaSpinsEnabled)
                {
                    pSprite_Bridge_PrizeInfoNumbers.QueueFadeFromCurrent(fTime, 0.0f, 100.0f);
                }
                pSprite_Bridge_PrizeInfoText[ iBaseConsolationPrize - 1 ].ClearActionsQueue();
                if (!bInstaSpinsEnabled)
                {
                    pSprite_Bridge_PrizeInfoText[ iBaseConsolationPrize - 1 ].QueueFadeFromCurrent(fTime, 1.0f, 100.0f);
                }
            }

            // Lets the next spin's first anticipation start the sound again.
            bAlreadyStartedAnticipationSound = false;
        }

        public override int GetWildSymbol()
        {
            return JadeMonkeySlotGame.JMONK_SYMBOL_WILD;
        }//end of GetWildSymbol

        public override int GetFreeSpinSymbol()
        {
            // -1 means no dedicated free-spin symbol; free spins come from the bonus symbol
            // through the pick'em route.
            return -1;
        }//end of GetFreeSpinSymbol

        public override int GetBonusSymbol()
        {
            // The bonus id serves as bonus, scatter and on-reels special symbol.
            return JadeMonkeySlotGame.JMONK_SYMBOL_BONUS;
        }//end of GetBonusSymbol

        public override int GetScatterSymbol()
        {
            return JadeMonkeySlotGame.JMONK_SYMBOL_BONUS;
        }//end of GetScatterSymbol

        public override int GetOnReelsSpecialSymbol()
        {
            return JadeMonkeySlotGame.JMONK_SYMBOL_BONUS;
        }

        public override int GetLastSymbol()
		{
			// Returns the symbol count 9, one past the highest id.
			return JadeMonkeySlotGame.JADE_ELEPHANT_SYMBOL_COUNT;
		}

        /// <summary>
        /// Counts reels, not symbols, that show at least one bonus symbol, so two on one reel count
        /// once. The result overwrites m_nBonusTriggerSoundsPlayed, which HandleReelLandedEvent
        /// uses as a running counter while reels land.
        /// </summary>
        protected void FindNumberOfBonusTrigs()
        {
            Int32 ReelCount = 0;

            this.m_nBonusTriggerSoundsPlayed = 0;

            for (ReelCount = 0; ReelCount < 5; ++ReelCount)
            {
                if (GetNumberOfSymbolsOnReel(ReelCount, GetBonusSymbol()) > 0)
                {
                    m_nBonusTriggerSoundsPlayed++;
                }
            }
        }

        /// <summary>
        /// Queues bonus entries before line pays. Three or more reels with the bonus symbol trigger
        /// pick'em in the base game, or a retrigger during free spins. Separately, each free spin
        /// with a bonus prize then queues BONUS_PRIZE, so a retriggering spin gets both, retrigger
        /// first.
        /// </summary>
        protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            FindNumberOfBonusTrigs();

            // More than 2 means at least three reels with the bonus symbol.
            if (this.m_nBonusTriggerSoundsPlayed > 2)
            {
                Int32 ReelCount;

                if (!m_bDoingFreeSpins)
                {
                    // Five reels with the bonus symbol also broadcast a special event tagged with
                    // the free-spin bonus id.
                    if (this.m_nBonusTriggerSoundsPlayed >= 5)
                    {
                        SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(JadeMonkeySlotGame.JADE_MONKEY_MY_FS_BONUS, 1));
                    }

                    // Transition-in entry that shows the triggered bonus symbols for 1500 ms, or 5
                    // ms with insta-spins. It marks one position per reel that has the symbol,
                    // since GetSymbolRowOnReel returns one row.
                    BonusInformation fiveLandScatPreBonus = new BonusInformation();
                    fiveLandScatPreBonus.eTaskType = BonusRoundTasks.BONUS;
                    fiveLandScatPreBonus.iUniqueID = JadeMonkeySlotGame.JADE_MONKEY_PICKEM_TRANSIN;
                    fiveLandScatPreBonus.fTimeToShowTriggered = bInstaSpinsEnabled ? 5.0f : 1500.0f;
                    fiveLandScatPreBonus.fTimeToTransitionOutOf = 0.0f;
                    fiveLandScatPreBonus.m_bUsePayoutTaskQueue = false;
                    fiveLandScatPreBonus.bNeedsToShowPaylineInfo = false;

                    fiveLandScatPreBonus.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
                    fiveLandScatPreBonus.line.AddWinningSymbol(GetBonusSymbol());
                    fiveLandScatPreBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                    for (ReelCount = 0; ReelCount < 5; ++ReelCount)
                    {
                        if (GetNumberOfSymbolsOnReel(ReelCount, GetBonusSymbol()) > 0)
                        {
                            fiveLandScatPreBonus.line.AddSymbolOfInterest(ReelCount, GetSymbolRowOnReel(ReelCount, GetBonusSymbol()));
                        }
                    }

                    AddBonusToQueue(fiveLandScatPreBonus, theQueue);

                    // Pick'em entry with no show or transition time; its pacing comes from
                    // UpdateBonus's sub-states.
                    BonusInformation bonusPickemTransitionIn = new BonusInformation();
                    bonusPickemTransitionIn.eTaskType = BonusRoundTasks.BONUS;
                    bonusPickemTransitionIn.iUniqueID = JadeMonkeySlotGame.JADE_MONKEY_PICKEM;
                    bonusPickemTransitionIn.fTimeToShowTriggered = 0.0f;
                    bonusPickemTransitionIn.fTimeToTransitionOutOf = 0.0f;
                    bonusPickemTransitionIn.m_bUsePayoutTaskQueue = false;
                    bonusPickemTransitionIn.bNeedsToShowPaylineInfo = false;

                    AddBonusToQueue(bonusPickemTransitionIn, theQueue);

                    // Free-spin entry. Its spin count is iBaseNumberOfFreeSpins as it stands now,
                    // before the pick round runs; pick'em later writes the real count to
                    // m_iNumberOfFreeSpins. It uses the payout task queue and a 25 ms transition,
                    // 5 ms with insta-spins.
                    BonusInformation freeSpinsBonus = new BonusInformation();
                    freeSpinsBonus.bHideHUDItems = false;
                    freeSpinsBonus.bNeedsToShowPaylineInfo = true;
                    freeSpinsBonus.eTaskType = BonusRoundTasks.FREE_SPINS;
                    freeSpinsBonus.iUniqueID = JadeMonkeySlotGame.JADE_MONKEY_MY_FS_BONUS;
                    freeSpinsBonus.fTimeToShowTriggered = 0.0f;
                    freeSpinsBonus.fTimeToTransitionOutOf = bInstaSpinsEnabled ? 5.0f : 25.0f;
                    freeSpinsBonus.m_bUsePayoutTaskQueue = true;
                    freeSpinsBonus.iFreeSpinCount = this.iBaseNumberOfFreeSpins;

                    freeSpinsBonus.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
                    freeSpinsBonus.line.AddWinningSymbol(GetBonusSymbol());
                    freeSpinsBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                    for (ReelCount = 0; ReelCount < 5; ++ReelCount)
                    {
                        if (GetNumberOfSymbolsOnReel(ReelCount, GetBonusSymbol()) > 0)
                        {
                            freeSpinsBonus.line.AddSymbolOfInterest(ReelCount, GetSymbolRowOnReel(ReelCount, GetBonusSymbol()));
                        }
                    }

                    AddBonusToQueue(freeSpinsBonus, theQueue);
                }
                else
                {
                    // Retrigger path: special event 1, and the flag that keeps the transition-out
                    // off this spin.
                    SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(1, 1));
                    bRetriggered = true;

                    BonusInformation retrigBonus = new BonusInformation();
                    retrigBonus.eTaskType = BonusRoundTasks.BONUS;
                    retrigBonus.iUniqueID = JadeMonkeySlotGame.JADE_MONKEY_RETRIGGER;
                    retrigBonus.fTimeToShowTriggered = 0.0f;
                    retrigBonus.fTimeToTransitionOutOf = 0.0f;
                    retrigBonus.m_bUsePayoutTaskQueue = false;
                    retrigBonus.bNeedsToShowPaylineInfo = false;

                    retrigBonus.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
                    retrigBonus.line.AddWinningSymbol(GetBonusSymbol());
                    retrigBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                    for (ReelCount = 0; ReelCount < 5; ++ReelCount)
                    {
                        if (GetNumberOfSymbolsOnReel(ReelCount, GetBonusSymbol()) > 0)
                        {
                            retrigBonus.line.AddSymbolOfInterest(ReelCount, GetSymbolRowOnReel(ReelCount, GetBonusSymbol()));
                        }
                    }

                    AddBonusToQueue(retrigBonus, theQueue);
                }

            }//end of if three or more bonus symbols landed

            // Runs on every free spin with a picked bonus prize, whether or not a trigger happened
            // above.
            if (m_bDoingFreeSpins && iBaseConsolationPrize > 0)
            {
                BonusInformation showBonusPayout = new BonusInformation();
                showBonusPayout.eTaskType = BonusRoundTasks.BONUS;
                showBonusPayout.iUniqueID = JadeMonkeySlotGame.JADE_MONKEY_BONUS_PRIZE;
                showBonusPayout.fTimeToShowTriggered = 0.0f;
                showBonusPayout.fTimeToTransitionOutOf = 0.0f;
                showBonusPayout.m_bUsePayoutTaskQueue = false;
                showBonusPayout.bNeedsToShowPaylineInfo = false;
                AddBonusToQueue(showBonusPayout, theQueue);
            }

        }//end of AddPrePayBonusRoundsToQueue

        public override bool DrawPayboxesAroundSpecificSymbols(int winningSymbolType)
        {
            // No payboxes around the bonus symbol; every other winning symbol gets them.
            return !(winningSymbolType == GetOnReelsSpecialSymbol());
        }

        /// <summary>
        /// Adds the end-of-free-spins tally after pay, once the last spin is used and this spin did
        /// not retrigger; TRANS_OUT then restores the base game.
        /// </summary>
        protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            base.AddPostPayBonusRoundsToQueue(theQueue);

            if (m_bDoingFreeSpins && !bRetriggered && m_iNumberOfFreeSpins == 0)
            {
                BonusInformation transOutOfPickem = new BonusInformation();
                transOutOfPickem.eTaskType = BonusRoundTasks.BONUS;
                transOutOfPickem.iUniqueID = JadeMonkeySlotGame.JADE_MONKEY_TRANS_OUT;
                transOutOfPickem.fTimeToShowTriggered = 0.0f;
                transOutOfPickem.fTimeToTransitionOutOf = 0.0f;
                transOutOfPickem.m_bUsePayoutTaskQueue = false;
                transOutOfPickem.bNeedsToShowPaylineInfo = false;
                AddBonusToQueue(transOutOfPickem, theQueue);
            }
        }

        #region Game Action Functions

        #region Game Render/Update Functions

        #region Render-related

        /// <summary>
        /// For this game's seven bonus ids it draws the full reel scene, back to front, except
        /// during pick'em, when only the overlay is drawn over the pick'em background. Any other id
        /// draws nothing here.
        /// </summary>
        public override void RenderBonusRound()
        {
            if (GetCurrentBonusID() == JadeMonkeySlotGame.JADE_MONKEY_MY_ON_REELS ||
                GetCurrentBonusID() == JadeMonkeySlotGame.JADE_MONKEY_PICKEM_TRANSIN ||
                GetCurrentBonusID() == JadeMonkeySlotGame.JADE_MONKEY_PICKEM ||
                GetCurrentBonusID() == JadeMonkeySlotGame.JADE_MONKEY_RETRIGGER ||
                GetCurrentBonusID() == JadeMonkeySlotGame.JADE_MONKEY_MY_FS_BONUS ||
                GetCurrentBonusID() == JadeMonkeySlotGame.JADE_MONKEY_BONUS_PRIZE ||
                GetCurrentBonusID() == JadeMonkeySlotGame.JADE_MONKEY_TRANS_OUT)
            {
                if (GetCurrentBonusID() != JadeMonkeySlotGame.JADE_MONKEY_PICKEM)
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

                    // Symbols on the payline
                    RenderPaylineOverlayLayer();

                    // Render Overlays
                    RenderCreditAndBetInformation();

                    // Slot Bar Stuff
                    RenderDashboardInformationText();
                    RenderSkittles();
                }

                // The overlay comes last, so pick'em, bridge, retrigger and tally sprites sit
                // above the reels.
                RenderGameOverlay();
            }
        }

        public void UpdatePickemAssets()
        {

        }

        /// <summary>
        /// Draws the pick'em layer back to front: background, counter texts, kitties, buttons,
        /// revealed tiles, optional cheat previews, sparkles and the message bar on top. Credits,
        /// bet and won amounts are re-formatted from live values every frame.
        /// </summary>
        public void RenderPickemAssets()
        {
            pSprite_PickemBonusBG.Update();
            pSprite_PickemBonusBG.Draw();

            pSprite_Pickem_CreditsText.SetText(PhantomSlotUtil.GetCreditsString(m_iCredits, m_eCurrentDenomination, m_bShowAsCash, false, CONFIG_usingCredits, m_iBetPerLine));
            pSprite_Pickem_CreditsText.Update();
            pSprite_Pickem_CreditsText.Draw();
            pSprite_Pickem_TotalBetText.SetText(PhantomSlotUtil.GetCreditsString(GetTotalBetAmount(), m_eCurrentDenomination, m_bShowAsCash, false, CONFIG_usingCredits, m_iBetPerLine));
            pSprite_Pickem_TotalBetText.Update();
            pSprite_Pickem_TotalBetText.Draw();
            // Bonus won includes iFreeSpinWinOffset, as on the bridge and in the tally, so all
            // three show the same figure.
            pSprite_Pickem_BonusWonText.SetText(PhantomSlotUtil.GetCreditsString(m_i64FreeSpinWinAmount + iFreeSpinWinOffset, m_eCurrentDenomination, m_bShowAsCash, false, CONFIG_usingCredits, m_iBetPerLine));
            pSprite_Pickem_BonusWonText.Update();
            pSprite_Pickem_BonusWonText.Draw();
            pSprite_Pickem_FSWonText.SetText(iBaseNumberOfFreeSpins.ToString());
            pSprite_Pickem_FSWonText.Update();
            pSprite_Pickem_FSWonText.Draw();
            pSprite_Pickem_MultiplierText.SetText(iBaseMultiplier.ToString() + "X");
            pSprite_Pickem_MultiplierText.Update();
            pSprite_Pickem_MultiplierText.Draw();
            pSprite_Pickem_BonusPrizeText.SetText(iBaseConsolationPrize.ToString());
            pSprite_Pickem_BonusPrizeText.Update();
            pSprite_Pickem_BonusPrizeText.Draw();
            pSprite_Pickem_WildPicksText.Update();
            pSprite_Pickem_WildPicksText.Draw();
            pSprite_Kitty.Update();
            pSprite_Kitty.Draw();
            pSprite_JumpingKitty.Update();
            pSprite_JumpingKitty.Draw();
            pPalette_MonkeyPickem.Draw();

            // Revealed prize tiles come after the palette, so they sit above the button grid.
            for (int looper = 0; looper < pList_PrizeSprites.Size(); ++looper)
            {
                pList_PrizeSprites[ looper ].Update();
                pList_PrizeSprites[ looper ].Draw();
            }

            if (CONFIG_IsCheatingEnabled)
            {
                for (int looper = 0; looper < pList_CheatSprites.Size(); ++looper)
                {
                    pList_CheatSprites[ looper ].Update();
                    pList_CheatSprites[ looper ].Draw();
                }
            }
            pSprite_Pickem_MonkeySparkles.Update();
            pSprite_Pickem_MonkeySparkles.Draw();
            pSprite_Pickem_MessageBar.Update();
            pSprite_Pickem_MessageBar.Draw();
        }

        public override void UpdateSymbolOverlayLayer()
        {
            base.UpdateSymbolOverlayLayer();
        }

        /// <summary>
        /// The reel cover is drawn after the symbols, so its fade-in during the transition-in hides
        /// them.
        /// </summary>
        public override void RenderSymbolOverlayLayer()
        {
            base.RenderSymbolOverlayLayer();
            pSprite_ReelCover.Update();
            pSprite_ReelCover.Draw();
        }

        public override void UpdateGameOverlayLayer()
        {
            base.UpdateGameOverlayLayer();
            // Updates the pick'em palette every frame, including while it is inactive and hidden.
            pPalette_MonkeyPickem.Update();
        }

        /// <summary>
        /// Pick'em assets draw only while bDoingPickem is set. Bridge and retrigger sprites draw
        /// throughout free spins, the retrigger ones kept invisible by fade between retriggers. The
        /// tally sprites draw every frame and stay unseen while faded to 0.
        /// </summary>
        public override void RenderGameOverlay()
        {
            base.RenderGameOverlay();

            if (bDoingPickem)
            {
                RenderPickemAssets();
            }

            if (m_bDoingFreeSpins)
            {
                pSprite_BridgeForFS.Update();
                pSprite_BridgeForFS.Draw();

                // Remaining spins, running free-spin win and current multiplier are set from live
                // values every frame, so no other code has to refresh them.
                pSprite_Bridge_FSRemText.SetText(m_iNumberOfFreeSpins.ToString());
                pSprite_Bridge_FSRemText.Update();
                pSprite_Bridge_FSRemText.Draw();

                pSprite_Bridge_CreditsText.SetText(PhantomSlotUtil.GetCreditsString(m_i64FreeSpinWinAmount + iFreeSpinWinOffset, m_eCurrentDenomination, m_bShowAsCash, false, CONFIG_usingCredits, m_iBetPerLine));
                pSprite_Bridge_CreditsText.Update();
                pSprite_Bridge_CreditsText.Draw();
                pSprite_Bridge_MultiplierText.SetText(GetMultiplierForPayout().ToString() + "X");
                pSprite_Bridge_MultiplierText.Update();
                pSprite_Bridge_MultiplierText.Draw();
                pSprite_Bridge_PrizeInfoNumbers.Update();
                pSprite_Bridge_PrizeInfoNumbers.Draw();

                // All four prize info sprites draw; fade level decides which, if any, is visible.
                for (int looper = 0; looper < 4; ++looper)
                {
                    pSprite_Bridge_PrizeInfoText[ looper ].Update();
                    pSprite_Bridge_PrizeInfoText[ looper ].Draw();
                }
            }

            if (m_bDoingFreeSpins)
            {
                pSprite_Retrig_Monkey.Update();
                pSprite_Retrig_Monkey.Draw();
                pSprite_Retrig_Box.Update();
                pSprite_Retrig_Box.Draw();
                pSprite_Retrig_FSNumText.Update();
                pSprite_Retrig_FSNumText.Draw();
                pSprite_Retrig_FreeSpinsWonText.Update();
                pSprite_Retrig_FreeSpinsWonText.Draw();
            }

            pSprite_TallyBG.Update();
            pSprite_TallyBG.Draw();
            pSprite_Tally_BonusAwarded.Update();
            pSprite_Tally_BonusAwarded.Draw();
            pSprite_Tally_Box.Update();
            pSprite_Tally_Box.Draw();
            pSprite_Tally_Text.Update();
            pSprite_Tally_Text.Draw();

        }

        /// <summary>
        /// Banner sprites update in every mode but are drawn only outside free spins.
        /// </summary>
        public override void UpdateReelPlateLayer()
        {
            base.UpdateReelPlateLayer();

            pSprite_Logo.Update();
            pSprite_InfoText1.Update();
            pSprite_InfoText2.Update();
        }

        public override void RenderReelPlateLayer()
        {
            base.RenderReelPlateLayer();

            if (!m_bDoingFreeSpins)
            {
                pSprite_Logo.Draw();
                pSprite_InfoText1.Draw();
                pSprite_InfoText2.Draw();
            }
        }

        public override Int32 GetSymbolImageIndex(Int32 reel, Int32 row)
        {
            return base.GetSymbolImageIndex(reel, row);
        }//end of GetSymbolImageIndex

        #endregion //Render-related

        public override void HandleBonusInput()
        {
            if (GetCurrentBonusID() == JadeMonkeySlotGame.JADE_MONKEY_MY_ON_REELS)
            {

            }
        }//end of HandleBonusInput

        /// <summary>
        /// Fades the background and the counter, message and sparkle sprites together. The kitties,
        /// wild text and buttons are not included; they stay hidden outside pick'em because
        /// RenderGameOverlay skips the whole layer.
        /// </summary>
        public void SetPickemAssetsToFadeInOrOut(float fadeLevel)
        {
            pSprite_PickemBonusBG.SetFadeLevel(fadeLevel);
            pSprite_Pickem_CreditsText.SetFadeLevel(fadeLevel);
            pSprite_Pickem_TotalBetText.SetFadeLevel(fadeLevel);
            pSprite_Pickem_BonusWonText.SetFadeLevel(fadeLevel);
            pSprite_Pickem_FSWonText.SetFadeLevel(fadeLevel);
            pSprite_Pickem_MultiplierText.SetFadeLevel(fadeLevel);
            pSprite_Pickem_BonusPrizeText.SetFadeLevel(fadeLevel);
            pSprite_Pickem_MessageBar.SetFadeLevel(fadeLevel);
            pSprite_Pickem_MonkeySparkles.SetFadeLevel(fadeLevel);
        }

        /// <summary>
        /// Takes the math model's shuffled prize list for the new round; the Clear only empties the
        /// old list before the field is pointed at the new one.
        /// </summary>
        public void SetupPickemPrizes()
        {
            pList_PrizeValues.Clear();
            pList_PrizeValues = mathModel.GetShuffledSpinPrizes();
        }

        /// <summary>
        /// One greyed preview per button at fade 0.25, placed at the rect centre. pList_PrizeValues
        /// must already be filled, which InitBonus does by calling SetupPickemPrizes first.
        /// </summary>
        public void SetCheatSprites()
        {
            pList_CheatSprites.Clear();
            for (int looper = 0; looper < 20; ++looper)
            {
                PhantomSprite cheatSprite = new PhantomSprite(pTilemap_PrizesDisabled);
                cheatSprite.SetMidPosition(pList_PickemRectsJadeMonkey[ looper ].Center());
                cheatSprite.SetCurrentTile(pList_PrizeValues[ looper ]);
                cheatSprite.SetFadeLevel(0.25f);
                pList_CheatSprites.Add(cheatSprite);
            }
        }

        /// <summary>
        /// Starts a kitty animation at the given time after clearing both kitty sprites' queues, so
        /// a new action replaces anything still pending, including a jump swap-back.
        /// </summary>
        public void KittyAction(float time, Int32 action)
        {
            float fTime = time;
            pSprite_Kitty.ClearActionsQueue();
            pSprite_JumpingKitty.ClearActionsQueue();

            switch (action)
            {
                case (int)KITTY_ACTIONS.WALK:
                    pSprite_Kitty.QueueTileMapAnimation(fTime, 0, 36, 16.0f);
                    break;
                case (int)KITTY_ACTIONS.WAVE:
                    pSprite_Kitty.QueueTileMapAnimation(fTime, 37, 69, 16.0f);
                    break;
                // Hides the walking kitty and plays the separate jump sprite. 1312.5 ms is 21
                // frames at the rate 16 passed to QueueTileMapAnimation (21 / 16 s). After it, two
                // zero-length fades swap the sprites back.
                case (int)KITTY_ACTIONS.JUMP:
                    pSprite_Kitty.SetFadeLevel(0.0f);
                    pSprite_JumpingKitty.SetCurrentTile(0);
                    pSprite_JumpingKitty.SetFadeLevel(1.0f);
                    pSprite_JumpingKitty.QueueTileMapAnimation(fTime, 0, 20, 16.0f);
                    fTime += 1312.5f;
                    pSprite_JumpingKitty.QueueFade(fTime, 1.0f, 0.0f, 0.0f);
                    pSprite_Kitty.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
                    break;
                case (int)KITTY_ACTIONS.POINT:
                    // Point runs frames 93 to 135, which start and end on still frames.
                    pSprite_Kitty.QueueTileMapAnimation(fTime, 93, 135, 16.0f);
                    break;
            }
        }

        /// <summary>
        /// Waves and plays one of seven farewell lines; Random.Range with int bounds excludes the
        /// upper one, so the switch sees 0 to 6.
        /// </summary>
        public void KittySpeakFarewell()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();
            KittyAction(fTime, (int)KITTY_ACTIONS.WAVE);

            switch (UnityEngine.Random.Range(0, 7))
            {
                case 0:
                    pSample_JMSP11.Play(); break;
                case 1:
                    pSample_JMSP12.Play(); break;
                case 2:
                    pSample_JMSP13.Play(); break;
                case 3:
                    pSample_JMSP14.Play(); break;
                case 4:
                    pSample_JMSP15.Play(); break;
                case 5:
                    pSample_JMSP17.Play(); break;
                case 6:
                    pSample_JMSP20.Play(); break;
            }
        }

        /// <summary>
        /// The first wild of the round plays JMSP05, and later ones play JMSP06.
        /// </summary>
        public void KittySpeakWild()
        {
            if (bFirstWild)
            {
                bFirstWild = false;
                pSample_JMSP05.Play();
            }
            else
            {
                pSample_JMSP06.Play();
            }

        }

        /// <summary>
        /// Builds the wild-picks text from the glyphs for each activated wild, in kitty, skyline,
        /// diamond order; kitty and diamond give "*)".
        /// </summary>
        public void SetWildPrizeText()
        {
            string wildString = String.Empty;
            string[] wilds = { "*", "(", ")" };
            for (int looper = 0; looper < 3; ++looper)
            {
                if (bActivatedWilds[ looper ])
                {
                    wildString += wilds[ looper ];
                }
            }
            pSprite_Pickem_WildPicksText.SetText(wildString);
        }

        public override bool NeedToShowFiveOfAKind()
        {
            return false;
        }

        /// <summary>
        /// Starts the current bonus. Start times are offsets from now, and each branch that must
        /// pause queues an action on pSprite_Dummy, which UpdateBonus polls. With insta-spins most
        /// queued effects are skipped, so the polled queues finish at once.
        /// </summary>
        public override void InitBonus()
        {
            base.InitBonus();
            float fStartTime = PhantomUtil.PhantomGetTimeMS();

            if (GetCurrentBonusID() == JadeMonkeySlotGame.JADE_MONKEY_PICKEM_TRANSIN)
            {
                // The reel cover fades in at once over 250 ms. The timer action is queued at +3300
                // ms for 500, and the cover's fade-out at +4300 ms.
                if (!bInstaSpinsEnabled)
                {
                    pSample_PickemMusicLOOP.SetFadeIn(500.0f);
                    pSprite_ReelCover.QueueFade(fStartTime, 0.0f, 1.0f, 250.0f);
                    fStartTime += 3300.0f;
                    pSprite_ReelCover.QueueFade(fStartTime + 1000.0f, 1.0f, 0.0f, 250.0f);
                    pSprite_Dummy.QueueDummyAction(fStartTime, 500.0f);
                }
            }
            else if (GetCurrentBonusID() == JadeMonkeySlotGame.JADE_MONKEY_PICKEM)
            {
                // Pick'em reset. Buttons hidden last round are re-enabled and a new prize layout
                // is drawn. Spins, picks, multiplier, bonus prize and wild flags go back to 5, 3,
                // 1, 0 and none, matching the message text set below.
                bDoingPickem = true;
                SetPickemAssetsToFadeInOrOut(1.0f);

                pList_PrizeSprites.Clear();

                pSprite_Pickem_MonkeySparkles.SetFadeLevel(0.0f);

                for (int looper = 0; looper < 20; ++looper)
                {
                    if (!pButton_PickemButtons[ looper ].GetEnabled())
                    {
                        pButton_PickemButtons[ looper ].SetEnabled(true);
                        pButton_PickemButtons[ looper ].SetVisible(true);
                    }
                }
                pSprite_Pickem_WildPicksText.SetText(String.Empty);
                // Stops any pulse left on the bridge amount from a previous free-spin run, at full
                // fade.
                pSprite_Bridge_PrizeInfoNumbers.EndPulseFade(1.0f);

                SetupPickemPrizes();
                iNumberOfPicksLeft = 3;
                iBaseNumberOfFreeSpins = 5;
                iNumberOfFSAwardedInPickem = 0;
                iBaseMultiplier = 1;
                iBaseConsolationPrize = 0;
                bActivatedWilds[ 0 ] = false;
                bActivatedWilds[ 1 ] = false;
                bActivatedWilds[ 2 ] = false;
                bFirstWild = true;

                // Cheat previews are rebuilt after SetupPickemPrizes so they show this round's
                // layout.
                SetCheatSprites();

                pSprite_Pickem_MessageBar.SetText("YOU HAVE BEEN AWARDED 5 FREE SPINS AT 1X");
                pPalette_MonkeyPickem.SetVisible(true);

                // The kitty walks from +500 ms for 2312.5 ms, 37 frames at rate 16. Greetings are
                // queued on the background at +2812.5 ms and +4912.5 ms, and the timer action at
                // +2812.5 ms.
                fStartTime += 500.0f;
                pSprite_Kitty.SetCurrentTile(0);

                if (!bInstaSpinsEnabled)
                {
                    KittyAction(fStartTime, (int)KITTY_ACTIONS.WALK);
                    fStartTime += 2312.5f;

                    pSprite_PickemBonusBG.QueuePlaySound(fStartTime, pSample_JMSP01, false);
                    pSprite_PickemBonusBG.QueuePlaySound(fStartTime + 2100.0f, pSample_JMSP02, false);
                    pSprite_Dummy.QueueDummyAction(fStartTime, 1.0f);
                }

                // Intro runs until UpdateBonus sees the timer or the kitty finish, or a mouse
                // press.
                m_eSubGameState = (Int32)(BONUS_STATES.Intro);
            }
            else if (GetCurrentBonusID() == JadeMonkeySlotGame.JADE_MONKEY_BONUS_PRIZE)
            {
                // Bonus prize: hides the 1x to 4x text, pulses the amount, and adds total bet
                // times the picked count to the free-spin win, then hands control back at once. A
                // total bet of 25 with a count of 3 adds 75.
                pSprite_Bridge_PrizeInfoText[ iBaseConsolationPrize - 1 ].ClearActionsQueue();
                if (!bInstaSpinsEnabled)
                {
                    pSprite_Bridge_PrizeInfoText[ iBaseConsolationPrize - 1 ].QueueFadeFromCurrent(fStartTime, 0.0f, 100.0f);
                }
                pSprite_Bridge_PrizeInfoNumbers.ClearActionsQueue();
                if (!bInstaSpinsEnabled)
                {
                    pSprite_Bridge_PrizeInfoNumbers.SetPulseFade(fStartTime, 0.0f, 1.0f, 1000.0f, 1.0f);
                }
                m_i64FreeSpinWinAmount += (GetTotalBetAmount(false) * iBaseConsolationPrize);
                CheckPayoutStatus();
            }
            else if (GetCurrentBonusID() == JadeMonkeySlotGame.JADE_MONKEY_RETRIGGER)
            {
                if (!bInstaSpinsEnabled)
                {
                    pSample_JMRetrigger.Play();
                }
                // The award is 5 plus the spins won from tiles, so tiles of 3 and 5 give 13. The
                // count is added immediately; the overlay only displays it.
                Int32 iRetrigAward = 5 + iNumberOfFSAwardedInPickem;
                pSprite_Retrig_FSNumText.SetText(iRetrigAward.ToString());
                // Overlay timeline from now: the monkey at +1400 ms, box and texts at +2700 ms,
                // all fading out at +4700 ms, where the timer action is queued for 350 ms.
                fStartTime += 1400.0f;
                if (!bInstaSpinsEnabled)
                {
                    pSprite_Retrig_Monkey.QueueFade(fStartTime, 0.0f, 1.0f, 250.0f);
                    pSprite_Retrig_Monkey.QueueTileMapAnimation(fStartTime, 0, 12, 10.0f);

                    fStartTime += 1300.0f;
                    pSprite_Retrig_Box.QueueFade(fStartTime, 0.0f, 1.0f, 250.0f);
                    pSprite_Retrig_FSNumText.QueueFade(fStartTime, 0.0f, 1.0f, 250.0f);
                    pSprite_Retrig_FreeSpinsWonText.QueueFade(fStartTime, 0.0f, 1.0f, 250.0f);

                    fStartTime += 2000.0f;
                    pSprite_Retrig_Box.QueueFade(fStartTime, 1.0f, 0.0f, 250.0f);
                    pSprite_Retrig_Monkey.QueueFade(fStartTime, 1.0f, 0.0f, 250.0f);
                    pSprite_Retrig_FSNumText.QueueFade(fStartTime, 1.0f, 0.0f, 250.0f);
                    pSprite_Retrig_FreeSpinsWonText.QueueFade(fStartTime, 1.0f, 0.0f, 250.0f);
                }

                AdjustNumberOfFreeSpins(iRetrigAward, true);
                if (!bInstaSpinsEnabled)
                {
                    pSprite_Dummy.QueueDummyAction(fStartTime, 350.0f);
                }
            }
            else if (GetCurrentBonusID() == JadeMonkeySlotGame.JADE_MONKEY_TRANS_OUT)
            {
                // Tally: the background fades in at once. At +250 ms the contents fade in, with
                // the caption scaling from 2.5 to 1, the win amount shown and JMSP16 playing. The
                // contents fade at +2250 ms, where the 500 ms timer action goes. The background
                // stays until UpdateBonus fades it.
                if (!bInstaSpinsEnabled)
                {
                    pSprite_TallyBG.QueueFade(fStartTime, 0.0f, 1.0f, 250.0f);
                    fStartTime += 250.0f;
                    pSprite_Tally_BonusAwarded.QueueFade(fStartTime, 0.0f, 1.0f, 250.0f);
                    pSprite_Tally_BonusAwarded.QueueScale(fStartTime, 2.5f, 1.0f, 250.0f);
                    pSprite_Tally_Box.QueueFade(fStartTime, 0.0f, 1.0f, 250.0f);
                    pSprite_Tally_Text.SetText((PhantomSlotUtil.GetCreditsString(m_i64FreeSpinWinAmount + iFreeSpinWinOffset, m_eCurrentDenomination, m_bShowAsCash, false, CONFIG_usingCredits, m_iBetPerLine)));
                    pSprite_Tally_Text.QueueFade(fStartTime, 0.0f, 1.0f, 250.0f);
                    pSprite_Dummy.QueuePlaySound(fStartTime, pSample_JMSP16, false);

                    fStartTime += 2000.0f;
                    pSprite_Tally_BonusAwarded.QueueFade(fStartTime, 1.0f, 0.0f, 250.0f);
                    pSprite_Tally_Box.QueueFade(fStartTime, 1.0f, 0.0f, 250.0f);
                    pSprite_Tally_Text.QueueFade(fStartTime, 1.0f, 0.0f, 250.0f);
                    pSprite_Dummy.QueueDummyAction(fStartTime, 500.0f);
                }
            }
            else if (GetCurrentBonusID() == JadeMonkeySlotGame.JADE_MONKEY_MY_ON_REELS)
            {
            }
        }

        /// <summary>
        /// Per-frame bonus driver. The timer sprite and overlays update first, so the
        /// ActionsComplete checks below see this frame's progress; then the current bonus advances.
        /// </summary>
        public override void UpdateBonus()
        {
            pSprite_Dummy.Update();
            UpdateSymbolOverlayLayer();
            UpdateGameOverlayLayer();
            float fTime = PhantomUtil.PhantomGetTimeMS();

            if (GetCurrentBonusID() == JadeMonkeySlotGame.JADE_MONKEY_PICKEM_TRANSIN)
            {
                // The transition-in ends when its timer action is done; CheckPayoutStatus hands
                // control on.
                if (pSprite_Dummy.ActionsComplete())
                {
                    CheckPayoutStatus();
                }
            }
            else if (GetCurrentBonusID() == JadeMonkeySlotGame.JADE_MONKEY_PICKEM)
            {
                if (m_eSubGameState == (Int32)(BONUS_STATES.Intro))
                {
                    // Intro ends on whichever comes first: timer done, kitty done, or a mouse
                    // press. JMSP01 is stopped, but JMSP02 stays queued on the background until
                    // the first pick clears that queue.
                    if (pSprite_Dummy.ActionsComplete() || pSprite_Kitty.ActionsComplete() || UnityEngine.Input.GetMouseButtonDown(0))
                    {
                        pSprite_Dummy.ClearActionsQueue();
                        pSprite_Kitty.ClearActionsQueue();
                        // Tile 36 is the still frame after the walk, so a skipped walk still ends
                        // in place.
                        pSprite_Kitty.SetCurrentTile(36);
                        pSample_JMSP01.Stop();
                        pSprite_Pickem_MessageBar.SetText("PICK 3 TILES");
                        pPalette_MonkeyPickem.SetActive(true);
                        m_eSubGameState = (Int32)(BONUS_STATES.Waiting_For_Click);
                        // With insta-spins, random buttons are drawn until an enabled one is
                        // found, and the handler is called directly with its index as eventID.
                        if (bInstaSpinsEnabled)
                        {
                            Int32 buttonIndex;
                            do
                            {
                                buttonIndex = UnityEngine.Random.Range(0, pButton_PickemButtons.Length);
                            }
                            while (!pButton_PickemButtons[ buttonIndex ].GetEnabled());
                            ButtonEvent evt = new ButtonEvent();
                            evt.eventID = buttonIndex;
                            HandlePickEmButtonEvent(evt);
                        }
                    }
                }
                else if (m_eSubGameState == (Int32)(BONUS_STATES.Evaluate_Pick))
                {

                    // Waits for the sparkle fade queued by the pick; with insta-spins none was
                    // queued, so the prize applies at once.
                    if (pSprite_Pickem_MonkeySparkles.ActionsComplete())
                    {
                        // Applies the prize value chosen in HandlePickEmButtonEvent; voice lines
                        // play only without insta-spins.
                        switch (iCurrentlyPickedPrize)
                        {
                            case 0:// Wild Kitty Tile
                                if (!bInstaSpinsEnabled)
                                {
                                    KittySpeakWild();
                                }
                                bActivatedWilds[ 0 ] = true; break;
                            case 1:// Wild Skyline Tile
                                if (!bInstaSpinsEnabled)
                                {
                                    KittySpeakWild();
                                }
                                bActivatedWilds[ 1 ] = true; break;
                            case 2:// Wild Diamond Tile
                                if (!bInstaSpinsEnabled)
                                {
                                    KittySpeakWild();
                                }
                                bActivatedWilds[ 2 ] = true; break;
                            case 3:// 2 More Tile
                                // The extra picks are added after the click already spent one, so
                                // net picks rise by one.
                                iNumberOfPicksLeft += 2;
                                if (!bInstaSpinsEnabled)
                                {
                                    pSample_JMSP07.Play(); break;
                                }
                                break;
                            case 4:// 3 FS Tile
                                // Free-spin tiles raise both the total and the tile-only count
                                // that a retrigger adds to its base 5.
                                iBaseNumberOfFreeSpins += 3;
                                iNumberOfFSAwardedInPickem += 3;
                                if (!bInstaSpinsEnabled)
                                {
                                    pSample_JMSP09.Play(); break;
                                }
                                break;
                            case 5:// 5 FS Tile
                                iBaseNumberOfFreeSpins += 5;
                                iNumberOfFSAwardedInPickem += 5;
                                if (!bInstaSpinsEnabled)
                                {
                                    pSample_JMSP09.Play(); break;
                                }
                                break;
                            case 6:// 10 FS Tile
                                iBaseNumberOfFreeSpins += 10;
                                iNumberOfFSAwardedInPickem += 10;
                                if (!bInstaSpinsEnabled)
                                {
                                    pSample_JMSP09.Play(); break;
                                }
                                break;
                            case 7:// 2x Tile
                                // Multiplier tiles add to the running value rather than multiply
                                // it.
                                iBaseMultiplier += 2;
                                if (!bInstaSpinsEnabled)
                                {
                                    pSample_JMSP08.Play(); break;
                                }
                                break;
                            case 8:// 1x Tile
                                iBaseMultiplier += 1;
                                if (!bInstaSpinsEnabled)
                                {
                                    pSample_JMSP08.Play(); break;
                                }
                                break;
                            case 9:// BonusPrize Tile
                                iBaseConsolationPrize += 1;
                                if (!bInstaSpinsEnabled)
                                {
                                    pSample_JMSP10.Play(); break;
                                }
                                break;
                        }

                        // Random.Range(2, 5) gives 2, 3 or 4 (JUMP, POINT, SHOW), drawn again
                        // until it differs from the previous reaction.
                        Int32 rand = -1;
                        do
                        {
                            rand = UnityEngine.Random.Range(2, 5);
                        } while (rand == iLastRandom);
                        iLastRandom = rand;

                        if (!bInstaSpinsEnabled)
                        {
                            KittyAction(fTime, rand);
                        }
                        pSprite_Pickem_FSWonText.SetText(iBaseNumberOfFreeSpins.ToString());
                        pSprite_Pickem_MultiplierText.SetText(iBaseMultiplier.ToString() + "X");
                        pSprite_Pickem_BonusPrizeText.SetText(iBaseConsolationPrize.ToString());
                        // Rebuilds the wild glyph text from all flags, not just the newest pick.
                        SetWildPrizeText();

                        // With 2 left the message is "PICK 2 ADDITIONAL TILES"; with 1 left the S
                        // is dropped.
                        if (iNumberOfPicksLeft > 0)
                        {
                            String messageString = "PICK " + iNumberOfPicksLeft.ToString() + " ADDITIONAL TILE";
                            if (iNumberOfPicksLeft > 1)
                            {
                                messageString += "S";
                            }
                            pSprite_Pickem_MessageBar.SetText(messageString);
                            m_eSubGameState = (int)(BONUS_STATES.Waiting_For_Click);
                            // Insta-spins chain straight into the next pick, so a whole round can
                            // finish inside one call.
                            if (bInstaSpinsEnabled)
                            {
                                Int32 buttonIndex;
                                do
                                {
                                    buttonIndex = UnityEngine.Random.Range(0, pButton_PickemButtons.Length);
                                }
                                while (!pButton_PickemButtons[ buttonIndex ].GetEnabled());
                                ButtonEvent evt = new ButtonEvent();
                                evt.eventID = buttonIndex;
                                HandlePickEmButtonEvent(evt);
                            }
                        }
                        else
                        {
                            // No picks left: a 1000 ms wait before End_Pickem starts revealing.
                            pSprite_Pickem_MessageBar.SetText("GOOD LUCK!");
                            if (!bInstaSpinsEnabled)
                            {
                                pSprite_Dummy.QueueDummyAction(fTime, 1000.0f);
                            }
                            m_eSubGameState = (int)(BONUS_STATES.End_Pickem);
                        }

                    }
                }
                else if (m_eSubGameState == (Int32)(BONUS_STATES.End_Pickem))
                {
                    // Reveals the unpicked tiles greyed. Without insta-spins the loop stops after
                    // one reveal and waits 100 ms, so tiles appear one by one; with insta-spins
                    // all are revealed in one pass.
                    if (pSprite_Dummy.ActionsComplete())
                    {
                        Boolean bButtonsDone = false;

                        for (Int32 looper = 0; looper < 20; ++looper)
                        {
                            if (pButton_PickemButtons[ looper ].GetEnabled())
                            {
                                pButton_PickemButtons[ looper ].SetEnabled(false);
                                pButton_PickemButtons[ looper ].SetVisible(false);
                                PhantomSprite prizeSprite = new PhantomSprite(pTilemap_PrizesDisabled);
                                prizeSprite.SetMidPosition(pList_PickemRectsJadeMonkey[ looper ].Center());
                                prizeSprite.SetCurrentTile(pList_PrizeValues[ looper ]);
                                prizeSprite.SetFadeLevel(1.0f);
                                pList_PrizeSprites.Add(prizeSprite);
                                if (!bInstaSpinsEnabled)
                                {
                                    break;
                                }
                            }

                            // bButtonsDone is set only when the loop reaches index 19 without
                            // breaking. Without insta-spins that takes a pass with nothing left to
                            // reveal, the one after the last reveal; with insta-spins the reveal
                            // pass itself reaches 19.
                            if (looper == 19)
                            {
                                bButtonsDone = true;
                            }

                        }

                        if (!bButtonsDone)
                        {
                            if (!bInstaSpinsEnabled)
                            {
                                pSprite_Dummy.QueueDummyAction(fTime, 100.0f);
                            }
                        }
                        else
                        {
                            if (!bInstaSpinsEnabled)
                            {
                                // A farewell line, then timer actions at now and now + 3000 ms, so
                                // the Farewell wait lasts until the second action.
                                KittySpeakFarewell();
                                pSprite_Dummy.QueueDummyAction(fTime, 1.0f);
                                fTime += 3000.0f;
                                pSprite_Dummy.QueueDummyAction(fTime, 1.0f);
                            }
                            m_eSubGameState = (int)(BONUS_STATES.Farewell);
                        }
                    }
                }
                else if (m_eSubGameState == (Int32)(BONUS_STATES.Farewell))
                {
                    if (pSprite_Dummy.ActionsComplete())
                    {
                        // Initial is the enum's 0 value, but here it serves as the wrap-up step
                        // after Farewell.
                        m_eSubGameState = (Int32)(BONUS_STATES.Initial);
                    }
                }
                else if (m_eSubGameState == (Int32)(BONUS_STATES.Initial))
                {
                    // Wrap-up. It hides pick'em and sets the bridge amount to total bet times the
                    // count (40 × 2 = 80). It swaps in the wild art and fades the music. If all
                    // three wilds were picked it broadcasts special event 2. It then hands control
                    // back and sets the free-spin count.
                    if (pSprite_Dummy.ActionsComplete())
                    {
                        SetPickemAssetsToFadeInOrOut(0.0f);
                        pPalette_MonkeyPickem.SetActive(false);
                        pPalette_MonkeyPickem.SetVisible(false);
                        bDoingPickem = false;
                        highlighter.ResetCurrentPayline();
                        pSprite_Bridge_PrizeInfoNumbers.SetText(PhantomSlotUtil.GetCreditsString(GetTotalBetAmount(false) * iBaseConsolationPrize, m_eCurrentDenomination, m_bShowAsCash, false, CONFIG_usingCredits, m_iBetPerLine));
                        if (iBaseConsolationPrize > 0)
                        {
                            pSprite_Bridge_PrizeInfoNumbers.ClearActionsQueue();
                            pSprite_Bridge_PrizeInfoNumbers.SetFadeLevel(0.0f);
                            pSprite_Bridge_PrizeInfoNumbers.EndPulseFade(0.0f);
                            // The amount sprite is hidden and the matching 1x to 4x text shown; on
                            // later free spins ResetSpinBasedVariables and BONUS_PRIZE trade
                            // places between them.
                            pSprite_Bridge_PrizeInfoText[ iBaseConsolationPrize - 1 ].SetFadeLevel(1.0f);
                        }
                        pSample_PickemMusicLOOP.SetFadeOut(250.0f);
                        // Puts the wild frames on the free-spin animators now, before free spins
                        // start drawing them.
                        SwitchSymbolsToFSVersions(true);
                        Boolean bTriggerAchivement = true;
                        if (!bActivatedWilds[ 2 ])
                        {
                            bTriggerAchivement = false;
                        }
                        if (!bActivatedWilds[ 0 ])
                        {
                            bTriggerAchivement = false;
                        }
                        if (!bActivatedWilds[ 1 ])
                        {
                            bTriggerAchivement = false;
                        }

                        if (bTriggerAchivement)
                        {
                            SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(2, 1));
                        }

                        CheckPayoutStatus();
                        // The spin count is written from the pick'em total after CheckPayoutStatus
                        // returns.
                        m_iNumberOfFreeSpins = iBaseNumberOfFreeSpins;
                    }
                }
            }
            else if (GetCurrentBonusID() == JadeMonkeySlotGame.JADE_MONKEY_RETRIGGER)
            {
                // The retrigger ends when both the timer and the box's fades are done.
                if (pSprite_Dummy.ActionsComplete() && pSprite_Retrig_Box.ActionsComplete())
                {
                    CheckPayoutStatus();
                }
            }
            else if (GetCurrentBonusID() == JadeMonkeySlotGame.JADE_MONKEY_TRANS_OUT)
            {
                // Transition-out: restores base geometry, fades the tally background, puts frames
                // 0 to 8 back on whichever set animatingSymbols points to now, then hands control
                // back.
                if (pSprite_Dummy.ActionsComplete())
                {
                    SetCustomGameSettings();
                    if (!bInstaSpinsEnabled)
                    {
                        pSprite_TallyBG.QueueFade(fTime, 1.0f, 0.0f, 250.0f);
                    }
                    SwitchSymbolsToFSVersions(false);
                    CheckPayoutStatus();
                }
            }
        }

        public override string GetTriggeredBonusText()
        {
            return String.Empty;
        }

        #endregion //Game Render/Update Functions

        #region User Input Handling

        #endregion //User Input Handling

        /// <summary>
        /// On each reel landing: a trigger sound when the reel shows the bonus symbol and three can
        /// still be reached, the wheel sound stopped on the last free-spin reel, and a reel-stop
        /// click.
        /// </summary>
        public override void HandleReelLandedEvent(Int32 reel, Int32 row)
        {
            base.HandleReelLandedEvent(reel, row);

            // reel - count < 3 means enough reels remain for three. Reel 3 with none so far fails
            // (3 < 3 is false). Reel 3 with one passes (2 < 3). Reel 4 needs two already.
            if (reel - m_nBonusTriggerSoundsPlayed < 3 && GetNumberOfSymbolsOnReel(reel, GetBonusSymbol()) > 0)
            {
                if (!bInstaSpinsEnabled)
                {
                    GetTriggerSound(m_nBonusTriggerSoundsPlayed).Play();
                }
                ++m_nBonusTriggerSoundsPlayed;
            }

            if (m_bDoingFreeSpins && reel == 4)
            {
                pSample_bonusnorvatixwheel.Stop();
            }
            if (!bInstaSpinsEnabled)
            {
                pSample_Generic_reelstop.Play();
            }
        }

        public PhantomSample GetTriggerSound(int bonusTrigsPlayed)
        {
            return pSample_JMBonusTrigger1;
        }

        /// <summary>
        /// Skipped during skill stop. It starts the anticipation sound once per spin, marks the
        /// reel, starts the anticipation animation and fades spin music over 100 ms.
        /// </summary>
        public override void DoReelAnticipation(Int32 reel)
        {
            if (!m_bDoingSkillStop)
            {
                if (!bAlreadyStartedAnticipationSound)
                {
                    anticipationSound.Play();
                    bAlreadyStartedAnticipationSound = true;
                }
                bDoingAnticipation = true;
                anticipationReel = reel;
                anticipationAnimatingTileMap.StartAnimating();
                if (spinMusic != null)
                {
                    spinMusic.SetFadeOut(100);
                }
            }
        }

        /// <summary>
        /// Adds 1500 ms to the base duration while anticipation is running.
        /// </summary>
        public override float GetNorvaTixDuration(int reel)
        {
            float duration = base.GetNorvaTixDuration(reel);
            if (bDoingAnticipation)
            {
                duration += 1500.0f;
            }
            return duration;
        }

        #region Custom Gameplay-related functions

        /// <summary>
        /// Draws the page for m_iCurrentPaychartIndex, then the button panel at 0.75 scale and one
        /// hover image, tested in the order previous, return, next. The Next and Previous handlers
        /// wrap at 7, so the index stays within 0 to 6.
        /// </summary>
        public override void RenderPaycharts()
        {
            if (useBaseClassFunctionality)
            {
                base.RenderPaycharts();
            }
            else
            {
                if (m_iCurrentPaychartIndex == 0)
                {
                    payglass1Drawable.Draw(paychartDrawRect, null);
                }
                else if (m_iCurrentPaychartIndex == 1)
                {
                    payglass2Drawable.Draw(paychartDrawRect, null);
                }
                else if (m_iCurrentPaychartIndex == 2)
                {
                    payglass3Drawable.Draw(paychartDrawRect, null);
                }
                else if (m_iCurrentPaychartIndex == 3)
                {
                    payglass4Drawable.Draw(paychartDrawRect, null);
                }
                else if (m_iCurrentPaychartIndex == 4)
                {
                    payglass5Drawable.Draw(paychartDrawRect, null);
                }
                else if (m_iCurrentPaychartIndex == 5)
                {
                    payglass6Drawable.Draw(paychartDrawRect, null);
                }
                else if (m_iCurrentPaychartIndex == 6)
                {
                    payglass7Drawable.Draw(paychartDrawRect, null);
                }
                else if (m_iCurrentPaychartIndex == 7)
                {
                    payglass8Drawable.Draw(paychartDrawRect, null);
                }
                else if (m_iCurrentPaychartIndex == 8)
                {
                    payglass9Drawable.Draw(paychartDrawRect, null);
                }
                else if (m_iCurrentPaychartIndex == 9)
                {
                    payglass10Drawable.Draw(paychartDrawRect, null);
                }
                else if (m_iCurrentPaychartIndex == 10)
                {
                    payglass11Drawable.Draw(paychartDrawRect, null);
                }

                RenderTransform rt = new RenderTransform();
                rt.globalScale = 0.75f;
                paychartButtonPanelDrawable.Draw(paychartButtonPanelDrawRect, this.paychartButtonPanelUVRect, rt);

                PhantomPoint MousePos = PhantomUtil.GetCurrentMouseCoord();

                if (paychartPrevButtonRect.Contains(MousePos))
                {
                    paychartButtonPanelDrawable.Draw(paychartPrevButtonMODrawRect, paychartPrevButtonMOUVRect, rt);
                }
                else if (paychartReturnButtonRect.Contains(MousePos))
                {
                    paychartButtonPanelDrawable.Draw(paychartReturnButtonMODrawRect, paychartReturnButtonMOUVRect, rt);
                }
                else if (paychartNextButtonRect.Contains(MousePos))
                {
                    paychartButtonPanelDrawable.Draw(paychartNextButtonMODrawRect, paychartNextButtonMOUVRect, rt);
                }

            }
        }

        #region Reel Framework

        /// <summary>
        /// Saves the current draw region and, when the config flag is on, switches to the
        /// sub-region and then restores the saved one.
        /// </summary>
        public override void DrawOverSlotBar()
        {
            PhantomRect orig = DrawUtils.GetDrawRegionRect();
            if (CONFIG_UseDoorTransitionScreenSubRegion)
            {
                DrawUtils.SetDrawRegion(CONFIG_DoorTransitionScreenSubRegion);
            }

            if (CONFIG_UseDoorTransitionScreenSubRegion)
            {
                DrawUtils.SetDrawRegion(orig);
            }
        }

        /// <summary>
        /// Free-spin trigger: after the base, moves the symbol grid to free-spin geometry and
        /// switches to the free-spin animators.
        /// </summary>
        public override void InitFreeSpinsTriggered()
        {
            base.InitFreeSpinsTriggered();

            SetCustomGameSettingsForFS();

            animatingSymbols = animatingSymbolsFS;
        }

        /// <summary>
        /// Does not call the base version. It sets the state, resets free-spin variables, clears
        /// win lines, restarts the state timer and returns to the base animators.
        /// </summary>
        public override void TransitionOutOfFreeSpins()
        {
            m_eGameState = GameStates.TRANSITION_OUT_OF_FREE_SPINS;
            ResetFreeSpinSpecificVariables();
            ClearWinningLines();
            m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
            animatingSymbols = animatingSymbolsBase;
        }

        #endregion //Reel Framework

        #region InfoText-Related

        #endregion InfoText-Related

        #region CinPickemBonus-Related

        #region Events

        /// <summary>
        /// Handles a pick for any button. The greetings and the background queue are cut on every
        /// call. The pick is accepted only when the timer is idle and the state is
        /// Waiting_For_Click. An accepted pick moves to Evaluate_Pick and spends one pick before
        /// the prize is known.
        /// </summary>
        public void HandlePickEmButtonEvent(ButtonEvent e)
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();
            Int32 index = 0;

            if (pSample_JMSP01.IsPlaying())
            {
                pSample_JMSP01.Stop();
            }
            if (pSample_JMSP02.IsPlaying())
            {
                pSample_JMSP02.Stop();
            }

            pSprite_PickemBonusBG.ClearActionsQueue();

            if (pSprite_Dummy.ActionsComplete() && m_eSubGameState == (Int32)(BONUS_STATES.Waiting_For_Click))
            {
                iCurrentlyPickedPrize = -1;
                m_eSubGameState = (int)(BONUS_STATES.Evaluate_Pick);
                --iNumberOfPicksLeft;

                for (index = 0; index < 20; ++index)
                {
                    // && binds tighter than ||, so a normal click is found through WasClicked with
                    // the event id ignored, while insta-spins match on e.eventID.
                    if (pButton_PickemButtons[ index ].WasClicked() && !bInstaSpinsEnabled ||
                        (bInstaSpinsEnabled && e.eventID == index))
                    {
                        iCurrentlyPickedPrize = pList_PrizeValues[ index ];
                        pButton_PickemButtons[ index ].SetEnabled(false);
                        pButton_PickemButtons[ index ].SetVisible(false);

                        // Sparkles play over the tile with the pick sound and fade after 1687.5
                        // ms, 27 frames at rate 16; Evaluate_Pick waits for that fade. The
                        // coloured prize tile is added at once.
                        pSprite_Pickem_MonkeySparkles.SetMidPosition(pList_PickemRectsJadeMonkey[ index ].Center());
                        if (!bInstaSpinsEnabled)
                        {
                            pSprite_Pickem_MonkeySparkles.QueueStartAnimation(fTime);
                        }
                        pSprite_Pickem_MonkeySparkles.SetFadeLevel(1.0f);
                        if (!bInstaSpinsEnabled)
                        {
                            pSprite_Pickem_MonkeySparkles.QueuePlaySound(fTime, pSample_JMTilePick, false);
                            pSprite_Pickem_MonkeySparkles.QueueFade(fTime + 1687.5f, 1.0f, 0.0f, 1.0f);
                        }
                        PhantomSprite prizeSprite = new PhantomSprite(pTilemap_PrizesEnabled);
                        prizeSprite.SetMidPosition(pList_PickemRectsJadeMonkey[ index ].Center());
                        prizeSprite.SetCurrentTile(pList_PrizeValues[ index ]);
                        prizeSprite.SetFadeLevel(1.0f);
                        pList_PrizeSprites.Add(prizeSprite);
                    }
                }// end of for

            }//end of if queued Actions for bonus button press are complete
        }

        #endregion

        #endregion CinPickemBonus-Related

        /// <summary>
        /// During the transition-in, adds the trigger sample before the base sound.
        /// </summary>
        public override void PlayTriggeredFeatureSound(int triggeringSymbol)
        {
            if (GetCurrentBonusID() == JadeMonkeySlotGame.JADE_MONKEY_PICKEM_TRANSIN)
            {
                if (!bInstaSpinsEnabled)
                {
                    pSample_BuddaTrigger.Play();
                }
            }
            base.PlayTriggeredFeatureSound(triggeringSymbol);
        }

        /// <summary>
        /// Does not call the base version. Once the last stacked bonus's show time has passed (0
        /// for the free-spin entry), it switches to paying out with free-spin reel probabilities,
        /// fades the reels, starts the music and marks free spins started.
        /// </summary>
        public override void UpdateFreeSpinsTriggeredState()
        {
            if ((PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer) > m_CurrentBonusStack.Last().fTimeToShowTriggered)
            {
                m_eGameState = GameStates.SHOWING_PAYOUTS;

                SetAllSymbolsState(SymbolStates.IDLE);
                ClearWinningLines();
                SetSavedReels();
                InitFreeSpinReelProbs();
                SetSavedReelsToFadeOut(0.0f);
                SetReelsToFadeIn(0.0f);

                StartFreeSpinMusic();

                m_bDoingFreeSpins = true;
                SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsStarted());

                m_bShownAllWinningPaylines = true;
                m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
                m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
            }
        }//end of UpdateFreeSpinsTriggeredState

        /// <summary>
        /// After the base trigger, sets the count from iNumberOfFreeSpins, 5.
        /// </summary>
        public override void TriggerFreeSpins()
        {
            base.TriggerFreeSpins();
            SetNumberOfFreeSpins(iNumberOfFreeSpins);
        }

        #region Symbol-Animation

        /// <summary>
        /// Animates the symbols of the current win line; with insta-spins nothing is animated.
        /// Normal lines animate along the payline shape up to the win count wherever the symbol
        /// matches or is wild id 8. Specific-symbol lines animate their listed positions.
        /// </summary>
        public override void SetAllWinningSymbolsToAnimate()
        {
            if (bInstaSpinsEnabled)
            {
                return;
            }
            SetAllSymbolsState(SymbolStates.IDLE);

            if (m_iCurrentWinningLineIndex >= 0 &&
                m_iCurrentWinningLineIndex < currentWinningLines.Size())
            {
                WinningLineInfo currentLine = currentWinningLines[ m_iCurrentWinningLineIndex ];
                int reel, row;
                SlotSymbolPosition slotPosition;

                if ((currentLine.winningLineType == WinningLineTypes.NORMAL_PAYLINE))
                {
                    for (reel = 0; reel < currentLine.winningSymbolCount; ++reel)
                    {
                        row = SlotUtilityFunctions.GetPaylineShape(currentLine.paylineIndex, m_eSlotType).paylineIndexes[ reel ];

                        if (currentLine.IsWinningSymbolType(slotReels[ reel ].GetReelSymbol(row)) ||
                            slotReels[ reel ].GetReelSymbol(row) == GetWildSymbol())
                        {
                            slotReels[ reel ].SetSymbolToAnimate(row);
                        }
                    }
                }
                else if (currentLine.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
                {
                    for (Int32 i = 0; i < currentLine.symbolsOfInterest.Size(); ++i)
                    {
                        slotPosition = currentLine.symbolsOfInterest[ i ];
                        slotReels[ slotPosition.reel ].SetSymbolToAnimate(slotPosition.row);
                    }
                }

            }//end of if not showing all paylines and display line is valid
        }//end of SetAllWinningSymbolsToAnimate

        #endregion //Symbol-Animation

        public override bool DoesGameUseBigWins()
        {
            return false;
        }//end of DoesGameUseBigWins

        /// <summary>
        /// Scores one payline three ways and keeps the best: a wild-only run, a run of the leading
        /// symbol with wild substitution, and an any-symbol run using SymbolCountsAsSymbol. The
        /// winner is multiplied by GetMultiplierForPayout and m_iPowerMultiplier and added as a win
        /// line. Lines led by the scatter symbol pay nothing here.
        /// </summary>
        public override void SetPaylinePayout(PhantomArrayList<int> paylineSymbols, int payline)
        {
            WinningLineInfo currLine = new WinningLineInfo();

            // Start by assuming the current symbol is not wild
            long creditsWon = 0;
            Int32 wildCount = 0;
            Int32 wildCountForSym = 0;
            Int32 symbolCount = 1;
            // The list must be non-empty; its first entry seeds both scans, and every count starts
            // at 1.
            Int32 symbolMainType = paylineSymbols.First();
            Int32 symbolAnyType = paylineSymbols.First();
            Int32 symbolRankIndex = 0;
            Boolean bUsedAnyRule = false;
            Boolean bPaidByAnyRule = false;
            Int32 iSymbolCountWithAny = 1;

            if (SymbolIsWild(symbolMainType))
            {
                wildCount = 1;
                wildCountForSym = 1;
            }

            // Main scan example: W W K K D, where W is wild and wilds count for kitty K. Two wilds
            // come first, then K takes over as main type, giving kitty × 4 with wildCount 2 and
            // wildCountForSym 1; D stops the run.
            for (Int32 symbolIndex = 1; symbolIndex < paylineSymbols.Size(); ++symbolIndex)
            {
                //If they match continue the payline
                if (paylineSymbols[ symbolIndex ] == symbolMainType)
                {
                    ++symbolCount;
                    if (SymbolIsWild(symbolMainType))
                    {
                        ++wildCount;
                        wildCountForSym = 1;
                    }
                }
                else if (SymbolIsWild(paylineSymbols[ symbolIndex ]) && WildsCountForSymbol(symbolMainType))
                {
                    ++symbolCount;
                    wildCountForSym = 1;
                    if (SymbolIsWild(symbolMainType))
                    {
                        ++wildCount;
                    }
                }
                else if ((SymbolIsWild(symbolMainType)) && WildsCountForSymbol(paylineSymbols[ symbolIndex ]))
                {
                    // A leading wild run hands the main type to the first symbol wilds can stand
                    // in for; wildCount stops growing from here.
                    symbolMainType = paylineSymbols[ symbolIndex ];
                    ++symbolCount;
                    wildCountForSym = 1;
                }
                else
                {
                    break;
                }
            }//end of for each symbol on the payline

            // Any-symbol scan from the same first symbol. A wild in the run sets bUsedAnyRule,
            // which later applies the wild multiplier to the any pay.
            for (Int32 pSymbolIndex = 1; pSymbolIndex < paylineSymbols.Size(); ++pSymbolIndex)
            {
                //If they match continue the payline
                if (SymbolCountsAsSymbol(symbolAnyType, paylineSymbols[ pSymbolIndex ]) ||
                    SymbolIsWild(paylineSymbols[ pSymbolIndex ]) ||
                    symbolAnyType == paylineSymbols[ pSymbolIndex ])
                {
                    ++iSymbolCountWithAny;
                    if (SymbolIsWild(paylineSymbols[ pSymbolIndex ]))
                    {
                        bUsedAnyRule = true;
                    }
                }
                else if (SymbolIsWild(symbolAnyType) && WildsCountForSymbol(paylineSymbols[ pSymbolIndex ]))
                {
                    ++iSymbolCountWithAny;
                    symbolAnyType = paylineSymbols[ pSymbolIndex ];
                    bUsedAnyRule = true;
                }
                else
                {
                    break;
                }
            }



            //Scatter Face Symbol
            if (symbolMainType != GetScatterSymbol())
            {
                long symbolPayout = 0;
                long BigSymbolPayout = 0;
                // The any pay and the main pay use bet per line and the payline multiplier; each
                // gets the wild multiplier only if a wild took part.
                long creditsWonAny = GetAnySymbolPay(symbolAnyType, iSymbolCountWithAny) * m_iBetPerLine * GetMultiplierForPayline(payline);
                if (bUsedAnyRule)
                {
                    creditsWonAny *= GetWildMultiplier(paylineSymbols, iSymbolCountWithAny);
                }
                if (!SymbolIsWild(symbolMainType))
                {
                    BigSymbolPayout = GetSymbolPayout(symbolMainType, symbolCount) * m_iBetPerLine * GetMultiplierForPayline(payline);
                    if (wildCountForSym > 0)
                    {
                        BigSymbolPayout *= GetWildMultiplier(paylineSymbols, symbolCount);
                    }
                }

                if (wildCount != 0)
                {
                    // Five wilds pay without the payline multiplier; fewer wilds include it.
                    if (wildCount == 5)
                    {
                        symbolPayout = GetSymbolPayout(GetWildSymbol(), wildCount) * m_iBetPerLine;
                    }
                    else
                    {
                        symbolPayout = GetSymbolPayout(GetWildSymbol(), wildCount) * m_iBetPerLine * GetMultiplierForPayline(payline);
                    }

                    if (wildCountForSym > 0)
                    {
                        symbolPayout *= GetWildOnlyMultiplier(paylineSymbols, symbolCount);
                    }
                }
                //Do this because the winner has to pay a symbol for the line.
                if (symbolPayout > BigSymbolPayout && symbolPayout > creditsWonAny)
                {
                    // Reached only when the wild pay beats both others strictly; ties fall to the
                    // later branches.
                    creditsWon = symbolPayout;
                    currLine.AddWinningSymbol(GetWildSymbol());
                    currLine.winningSymbolCount = wildCount;
                    symbolRankIndex = GetWildSymbol();
                }
                else if (BigSymbolPayout > 0 && BigSymbolPayout > creditsWonAny)
                {
                    // The main symbol pay wins when positive and strictly above the any pay. A
                    // wild in the run also marks the line with the wild symbol and, outside free
                    // spins, asks for the winning-wild sound.
                    if (DoesGamePlayWinningWildSounds() && wildCountForSym == 1)
                    {
                        m_bNeedToPlayWinningWildSound = true;
                    }
                    creditsWon = BigSymbolPayout;
                    currLine.AddWinningSymbol(symbolMainType);
                    if (wildCountForSym == 1)
                    {
                        currLine.AddWinningSymbol(GetWildSymbol());
                    }
                    currLine.winningSymbolCount = symbolCount;
                    symbolRankIndex = symbolMainType;
                }
                else if (creditsWonAny > 0)
                {
                    // The any pay is the fallback; bPaidByAnyRule switches the rank lookup below.
                    creditsWon = creditsWonAny;
                    currLine.AddWinningSymbol(symbolAnyType);
                    currLine.winningSymbolCount = iSymbolCountWithAny;
                    symbolRankIndex = symbolAnyType;
                    bPaidByAnyRule = true;
                }
                else
                {
                    //if we wanted to store all symbols that couldn't pay be sure to add them in here
                }
            }
            if (creditsWon > 0)
            {
                currLine.winningLineType = WinningLineTypes.NORMAL_PAYLINE;
                currLine.paylineIndex = payline;
                // For example, 15 credits with a free-spin multiplier of 4 and a power multiplier
                // of 1 give 60; the text shows the 1-based line number.
                currLine.creditsWon = creditsWon * GetMultiplierForPayout(paylineSymbols, currLine.winningSymbolCount) * m_iPowerMultiplier;   // Payout times multipliers
                currLine.text = GetLinePayText(payline + 1, currLine.creditsWon);
                currLine.payboxColor = SlotUtilityFunctions.GetPaylineColor(payline, m_eSlotType, m_iNumberOfPaylines);
                // Indexes iSymbolRank by the paid symbol, or asks GetAnyPaySymbolRank when the any
                // rule paid; the rank and count go out in the line-pay event.
                int symbolRank = iSymbolRank[ symbolRankIndex ];
                if (bPaidByAnyRule)
                {
                    symbolRank = GetAnyPaySymbolRank(symbolRankIndex);
                }
                SlotEventDispatcher.Broadcast(new SlotEventLinePay(symbolRank, currLine.winningSymbolCount, m_bDoingFreeSpins));
                AddWinningLine(currLine);
            }

        }//end of SetPaylinePayout

        /// <summary>
        /// Line pay multiplier: iBaseMultiplier during free spins or test free spins, else 1. The
        /// five-wild check assigns the same value, so the result is iBaseMultiplier whether or not
        /// the line is all wild.
        /// </summary>
        public override int GetMultiplierForPayout(PhantomArrayList<int> paylineSymbols, int winningSymbolCount)
        {
            Int32 multi = 1;
            if (m_bDoingFreeSpins || bTestFreeSpins)
            {
                multi = iBaseMultiplier;

                if (winningSymbolCount == 5)
                {
                    Boolean allWild = true;

                    for (int reel = 0; allWild && reel < m_iNumberOfReels; reel++)
                        if (paylineSymbols[ reel ] != GetWildSymbol())
                            allWild = false;

                    if (allWild)
                    {
                        multi = iBaseMultiplier;
                    }
                }
            }

            return multi;
        }

        /// <summary>
        /// Display multiplier for the bridge; unlike the overload above, it ignores bTestFreeSpins.
        /// </summary>
        public override int GetMultiplierForPayout()
        {
            if (m_bDoingFreeSpins)
            {
                return iBaseMultiplier;
            }
            return 1;
        }

        /// <summary>
        /// Moves to the next win line, wrapping to 0 and marking all lines shown. With a single win
        /// line the index stays 0, so m_bChangedPaylines is not set.
        /// </summary>
        public override void AdvanceWinningLines()
        {
            Int32 oldWinLine = m_iCurrentWinningLineIndex;
            if (++m_iCurrentWinningLineIndex >= currentWinningLines.Size())
            {
                m_iCurrentWinningLineIndex = 0;
                m_bShownAllWinningPaylines = true;
            }
            if (m_iCurrentWinningLineIndex != oldWinLine)
            {
                m_bChangedPaylines = true;
            }
            paylineRenderer.SetLastPaylineChangedTime();
            SetAllWinningSymbolsToAnimate();

            RestartSymbolAnimations();
        }

        public override bool DoesGamePlayWinningWildSounds()
        {
            // Winning-wild sounds play only outside free spins.
            if (m_bDoingFreeSpins)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public override PhantomSample GetWinningWildSoundFilename()
        {
            return pSample_JMLogoAnim;
        }

        #region Coin_Payout_Sounds

        /// <summary>
        /// The bang-up loop and stinger depend only on free-spin mode; the type argument is
        /// ignored.
        /// </summary>
        public override PhantomSample GetCounterLoopSFXFilename(CreditCounterLoopTypes eType)
        {
            if (!m_bDoingFreeSpins)
            {
                return pSample_JMBangup;
            }
            else
            {
                return pSample_JMBonusBangup;
            }
        }

        public override PhantomSample GetStingerSFXFilename(CreditCounterLoopTypes eType)
        {
            if (!m_bDoingFreeSpins)
            {
                return pSample_JMBangupEnd;
            }
            else
            {
                return pSample_JMBonusBangupEnd;
            }
        }

        /// <summary>
        /// Picks a symbol sound from the highest-paying normal win line, taking that line's lowest
        /// winning symbol id; only kitty and skyline have sounds. Returns null during free spins or
        /// when a winning-wild sound is pending. Ties keep the earlier line, since the test is
        /// strictly greater.
        /// </summary>
        public override PhantomSample GetWinningSymbolSoundFilename()
        {
            if (m_bDoingFreeSpins || m_bNeedToPlayWinningWildSound) { return null; }
            int symbol = -1;
            long largestPay = -1;
            for (Int32 i = 0; i < currentWinningLines.Size(); ++i)
            {
                if ((int)(currentWinningLines[ i ].winningLineType) == ((int)WinningLineTypes.NORMAL_PAYLINE))
                {
                    for (Int32 j = 0; j < MAX_SYMBOL_COUNT; ++j)
                    {
                        if (currentWinningLines[ i ].IsWinningSymbolType(j))
                        {
                            if (currentWinningLines[ i ].creditsWon > largestPay)
                            {
                                largestPay = currentWinningLines[ i ].creditsWon;
                                symbol = j;
                            }
                            break;
                        }
                    }
                }
            }
            if (largestPay > 0)
            {
                switch (symbol)
                {
                    case JMONK_SYMBOL_KITTY:
                        return pSample_KittyAnim;
                    case JMONK_SYMBOL_SKYLINE:
                        return pSample_SkylineAnim;
                }
            }
            return null;
        }

        /// <summary>
        /// Starts the bang-up loop when there is a bet, then picks a bang-up length tier from the
        /// win in bet-per-line units, adjusted by bet size. It records the counter start values
        /// that the paying-out updates count up from.
        /// </summary>
        public override void PlayPayingOutSound()
        {
            PhantomSample stinger = new PhantomSample();
            PhantomSample loop = new PhantomSample();

            // Only play it if they just spun, not if doing freespins
            if (GetTotalBetAmount() > 0)
            {
                CreditCounterLoopTypes eType = CreditCounterLoopTypes.NORMAL;
                loop = GetCounterLoopSFXFilename(eType);
                stinger = GetStingerSFXFilename(eType);
                if (m_pSlotCounterLoop != null && loop != null)
                {
                    m_pSlotCounterLoop.Start(loop, stinger, (Int32)GetCounterLoopBeatTime(eType));
                }
            }


            // Integer division, so bet per line must be nonzero. A win of 1000 at 10 per line
            // gives 100, which is over 97: tier 8.
            Int64 win = GetTotalWinAmount() / m_iBetPerLine;
            Int32 msMultipliers = 0;

            if (win > 10000000)
            { msMultipliers = 19; }
            else if (win > 1500)
            { msMultipliers = 18; }
            else if (win > 1250)
            { msMultipliers = 17; }
            else if (win > 1000)
            { msMultipliers = 16; }
            else if (win > 800)
            { msMultipliers = 15; }
            else if (win > 520)
            { msMultipliers = 14; }
            else if (win > 281)
            { msMultipliers = 13; }
            else if (win > 241)
            { msMultipliers = 12; }
            else if (win > 201)
            { msMultipliers = 11; }
            else if (win > 161)
            { msMultipliers = 10; }
            else if (win > 129)
            { msMultipliers = 9; }
            else if (win > 97)
            { msMultipliers = 8; }
            else if (win > 65)
            { msMultipliers = 7; }
            else if (win > 41)
            { msMultipliers = 6; }
            else if (win > 33)
            { msMultipliers = 5; }
            else if (win > 25)
            { msMultipliers = 4; }
            else if (win > 17)
            { msMultipliers = 3; }
            else if (win > 9)
            { msMultipliers = 2; }
            else
            { msMultipliers = 1; }

            // Total bet above two thirds of the maximum adds a tier, and below a third removes
            // one. The result is clamped to 1 to 19, so tier 8 at a high bet becomes 9.
            if (m_iBetPerLine * m_iPaylinesBetCount > m_iNumberOfPaylines * GetMaxBetPerLine() * 0.6666667f)
            {
                msMultipliers += 1;
            }
            else if (m_iBetPerLine * m_iPaylinesBetCount < m_iNumberOfPaylines * GetMaxBetPerLine() * 0.33333334f)
            {
                msMultipliers -= 1;
            }
            if (msMultipliers <= 0)
            {
                msMultipliers = 1;
            }
            else if (msMultipliers > 19)
            {
                msMultipliers = 19;
            }

            // Maps the tier to a bang-up length in ms, stored in m_fFreeSpinsMusicFadeInDelay,
            // which the paying-out updates use as the count-up duration: tier 8 takes 2800 ms,
            // tier 19 48000 ms.
            switch (msMultipliers)
            {
                case 1:
                default:
                    m_fFreeSpinsMusicFadeInDelay = 450.0f;
                    break;
                case 2:
                    m_fFreeSpinsMusicFadeInDelay = 450.0f;
                    break;
                case 3:
                    m_fFreeSpinsMusicFadeInDelay = 450.0f;
                    break;
                case 4:
                    m_fFreeSpinsMusicFadeInDelay = 900.0f;
                    break;
                case 5:
                    m_fFreeSpinsMusicFadeInDelay = 1200.0f;
                    break;
                case 6:
                    m_fFreeSpinsMusicFadeInDelay = 1500.0f;
                    break;
                case 7:
                    m_fFreeSpinsMusicFadeInDelay = 2400.0f;
                    break;
                case 8:
                    m_fFreeSpinsMusicFadeInDelay = 2800.0f;
                    break;
                case 9:
                    m_fFreeSpinsMusicFadeInDelay = 3500.0f;
                    break;
                case 10:
                    m_fFreeSpinsMusicFadeInDelay = 3700.0f;
                    break;
                case 11:
                    m_fFreeSpinsMusicFadeInDelay = 5400.0f;
                    break;
                case 12:
                    m_fFreeSpinsMusicFadeInDelay = 6800.0f;
                    break;
                case 13:
                    m_fFreeSpinsMusicFadeInDelay = 9800.0f;
                    break;
                case 14:
                    m_fFreeSpinsMusicFadeInDelay = 15500.0f;
                    break;
                case 15:
                    m_fFreeSpinsMusicFadeInDelay = 22250f;
                    break;
                case 16:
                    m_fFreeSpinsMusicFadeInDelay = 28000.0f;
                    break;
                case 17:
                    m_fFreeSpinsMusicFadeInDelay = 34000.0f;
                    break;
                case 18:
                    m_fFreeSpinsMusicFadeInDelay = 39500.0f;
                    break;
                case 19:
                    m_fFreeSpinsMusicFadeInDelay = 48000.0f;
                    break;
            }


            m_fCreditCounterStartTime = PhantomUtil.PhantomGetTimeMS();
            // The start value is the free-spin win in free spins and credits otherwise, matching
            // what each paying-out update counts up.
            if (m_bDoingFreeSpins)
            {
                m_iCreditCounterStartValue = m_i64FreeSpinWinAmount;
            }
            else
            {
                m_iCreditCounterStartValue = m_iCredits;
            }
            m_iCreditCounterWinValue = GetTotalWinAmount();
            m_fFreeSpinsMusicFadeInTimer = PhantomUtil.PhantomGetTimeMS();
            m_bShouldDoFreeSpinMusicFadeIn = true;
        }

        #endregion

        /// <summary>
        /// Credits count-up. Every 15 ms it pays the gap between the interpolated target and the
        /// credits already shown, capped by what remains. With insta-spins everything is paid
        /// before the timer check, which then passes at once.
        /// </summary>
        public override void UpdatePayingOutState()
        {
            if (bInstaSpinsEnabled)
            {
                m_fCreditPaidOutTimer = 0.0f;
                m_iWinAmount += m_i64CreditsToPayout;
                m_iCredits += m_i64CreditsToPayout;
                m_i64CreditsToPayout = 0;
                m_bShownAllWinningPaylines = true;
                m_fStateUpdateTimer = 0.0f;
            }
            float creaditPerIterationTime = 15.0f;
            if ((PhantomUtil.PhantomGetTimeMS() - m_fCreditPaidOutTimer) > creaditPerIterationTime)
            {
                if (m_i64CreditsToPayout > 0)
                {
                    Int64 successfullyPayCredits = m_i64CreditsToPayout;
                    double dPercent = 0;

                    if (m_fFreeSpinsMusicFadeInDelay > 0)
                    {
                        // Fraction of the bang-up elapsed, clamped to 0 to 1; with a zero duration
                        // the whole remainder is paid in one step.
                        dPercent = ((PhantomUtil.PhantomGetTimeMS() - m_fCreditCounterStartTime) / m_fFreeSpinsMusicFadeInDelay);
                    }

                    if (dPercent > 1)
                    {
                        dPercent = 1;
                    }
                    else if (dPercent < 0)
                    {
                        dPercent = 0;
                    }

                    if (m_fFreeSpinsMusicFadeInDelay > 0)
                    {
                        // For example, start 1000, win 500, duration 2000 ms: at 1000 ms the
                        // target is 1250, so with credits at 1200 it pays 50.
                        successfullyPayCredits = (Int64)(dPercent * m_iCreditCounterWinValue + m_iCreditCounterStartValue - m_iCredits);
                    }

                    if (m_i64CreditsToPayout >= successfullyPayCredits)
                    {
                        m_iWinAmount += successfullyPayCredits;
                        m_iCredits += successfullyPayCredits;

                        m_i64CreditsToPayout -= successfullyPayCredits;
                    }
                    else
                    {
                        m_iWinAmount += m_i64CreditsToPayout;
                        m_iCredits += m_i64CreditsToPayout;
                        m_i64CreditsToPayout = 0;
                    }
                    m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
                }

                // Finishes in the same tick as the last payment. It stops the coin spray and loop,
                // restarts the state timer if lines remain to be shown, and checks payout status
                // when flagged.
                if (m_i64CreditsToPayout == 0)
                {
                    pCoinSpray.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
                    bShowingWinAnimation = false;
                    StopCreditCounterLoop();
                    if (!m_bShownAllWinningPaylines)
                    {
                        m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
                    }
                    if (m_bNeedToCheckPayoutStatus)
                    {
                        CheckPayoutStatus();
                    }
                }
                m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
            }
        }

        /// <summary>
        /// Free-spin version of the count-up, moving the free-spin win instead of credits.
        /// Finishing is an else branch, so it runs on the tick after the last payment. It also
        /// waits 2000 ms from the last state-timer update before CheckPayoutStatus.
        /// </summary>
        public override void UpdateFreeSpinsPayingOutState()
        {
            // Insta-spins pay at once and zero the state timer, so the 2000 ms wait passes
            // immediately.
            if (bInstaSpinsEnabled)
            {
                m_fCreditPaidOutTimer = 0.0f;
                m_iWinAmount += m_i64CreditsToPayout;
                m_i64FreeSpinWinAmount += m_i64CreditsToPayout;
                m_i64CreditsToPayout = 0;
                m_bShownAllWinningPaylines = true;
                m_fStateUpdateTimer = 0.0f;
            }
            float creaditPerIterationTime = 15.0f;

            if ((PhantomUtil.PhantomGetTimeMS() - m_fCreditPaidOutTimer) > creaditPerIterationTime)
            {
                if (m_i64CreditsToPayout > 0)
                {
                    Int64 successfullyPayCredits = m_i64CreditsToPayout;
                    double dPercent = 0;

                    if (m_fFreeSpinsMusicFadeInDelay > 0)
                    {
                        dPercent = ((PhantomUtil.PhantomGetTimeMS() - m_fCreditCounterStartTime) / m_fFreeSpinsMusicFadeInDelay);
                    }

                    if (dPercent > 1)
                    {
                        dPercent = 1;
                    }
                    else if (dPercent < 0)
                    {
                        dPercent = 0;
                    }

                    if (m_fFreeSpinsMusicFadeInDelay > 0)
                    {
                        successfullyPayCredits = (Int64)(dPercent * m_iCreditCounterWinValue + m_iCreditCounterStartValue - m_i64FreeSpinWinAmount);
                    }

                    if (m_i64CreditsToPayout >= successfullyPayCredits)
                    {
                        m_iWinAmount += successfullyPayCredits;
                        m_i64FreeSpinWinAmount += successfullyPayCredits;

                        m_i64CreditsToPayout -= successfullyPayCredits;
                    }
                    else
                    {
                        m_iWinAmount += m_i64CreditsToPayout;
                        m_i64FreeSpinWinAmount += m_i64CreditsToPayout;
                        m_i64CreditsToPayout = 0;
                    }

                    m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
                }
                else
                {
                    pCoinSpray.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
                    bShowingWinAnimation = false;
                    StopCreditCounterLoop();
                    if (!m_bShownAllWinningPaylines)
                    {
                        m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
                    }
                    if ((PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer) > 2000.0f)
                    {
                        CheckPayoutStatus();
                    }
                }
                m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
            }
            UpdateMusicFreeSpinsPayingOutState();
        }

        public override void StopCreditCounterLoop()
        {
            // Does nothing when there is no counter loop.
            if (m_pSlotCounterLoop != null)
            {
                m_pSlotCounterLoop.Stop();
            }
        }

        public override void DoShowPreviousPaychart()
        {
            // Steps back, wrapping from page 0 to the last page, 6.
            if (--m_iCurrentPaychartIndex < 0)
            {
                m_iCurrentPaychartIndex = m_iNumberOfPaycharts - 1;
            }
            mousePressSample.Play();
            m_pMenuPreviousButtonSound.Play();
        }//end of DoShowPreviousPaychart

        public override void DoShowNextPaychart()
        {
            // The first call opens the paycharts at page 0; later calls step forward, wrapping
            // after page 6.
            if (m_eRenderState != RenderStates.SHOWING_PAYCHARTS)
            {
                SlotEventDispatcher.Broadcast(new SlotEventShowPaycharts());
                m_eRenderState = RenderStates.SHOWING_PAYCHARTS;
                m_iCurrentPaychartIndex = 0;
                m_pMenuButtonSound.Play();
            }
            else
            {
                if (++m_iCurrentPaychartIndex >= m_iNumberOfPaycharts)
                {
                    m_iCurrentPaychartIndex = 0;
                }
                mousePressSample.Play();
                m_pMenuNextButtonSound.Play();
            }
        }//end of DoShowNextPaychart

        public override void DoClosePaycharts()
        {
            // Returns to the reels and resets the page to 0 for the next opening.
            SlotEventDispatcher.Broadcast(new SlotEventClosePaycharts());
            this.m_eRenderState = RenderStates.SHOWING_REELS;
            m_iCurrentPaychartIndex = 0;
            mousePressSample.Play();
            m_pMenuExitButtonSound.Play();
        }//end of DoClosePaychart

        public override float GetTransitionOutOfFreeSpinsDuration()
        {
            // No extra wait when leaving free spins.
            return 0.0f;
        }

        /// <summary>
        /// storyboardOn is cleared first, so the base-game branch depends only on free-spin mode.
        /// Free spins loop the wheel sound and end the bonus-prize amount's pulse. Base spins play
        /// the next shuffled music sample and reshuffle after the fifth.
        /// </summary>
        public override void SetAllReelsToSpin()
        {
            storyboardOn = false;
            if (m_bDoingFreeSpins)
            {
                pSample_JMBetPerLine1.Play();
                pSample_bonusnorvatixwheel.SetVolume(100.0f);
                pSprite_BridgeForFS.QueuePlaySound(PhantomUtil.PhantomGetTimeMS(), pSample_bonusnorvatixwheel, true);
                if (iBaseConsolationPrize > 0)
                {
                    pSprite_Bridge_PrizeInfoNumbers.ClearActionsQueue();
                    pSprite_Bridge_PrizeInfoNumbers.EndPulseFade(0.0f);
                }
            }

            if (!m_bDoingFreeSpins && !storyboardOn)
            {
                spinMusic = pList_NorvaTixSampleList[ m_iSpinSampleIndex ];
                ++m_iSpinSampleIndex;
                if (m_iSpinSampleIndex >= pList_NorvaTixSampleList.Size())
                {
                    pList_NorvaTixSampleList.Shuffle();
                    m_iSpinSampleIndex = 0;
                }
                if (spinMusic != null)
                {
                    spinMusic.Play();
                }
            }
            base.SetAllReelsToSpin();
        }

        /// <summary>
        /// Adds a line, wrapping 20 to 1. Counts below 10 and from 10 to 20 both index lineSamples
        /// with count - 1, so it needs 20 entries. The branches for 40 and for above 30 are not
        /// reached with 20 lines.
        /// </summary>
        public override void DoBetOnePayline()
        {
            if (m_eGameState != GameStates.PLACING_BETS)
            {
                m_eGameState = GameStates.PLACING_BETS;
            }
            if (++m_iPaylinesBetCount > m_iNumberOfPaylines)
            {
                m_iPaylinesBetCount = 1;
            }

            m_bIncreasedPaylineBetCount = true;
            m_bShowingSolidPaylines = true;
            SetAllSymbolsState(SymbolStates.IDLE);
            m_iMaxRepeatPlayState = 1;

            if (m_iPaylinesBetCount < 10)
            {
                m_pLineBetSound = lineSamples[ m_iPaylinesBetCount - 1 ];
            }
            else if (m_iPaylinesBetCount == 40)
            {
                m_pLineBetSound = lineSamples[ 9 ];
            }
            else if (m_iPaylinesBetCount > 30)
            {
                m_pLineBetSound = lineSamples[ (m_iPaylinesBetCount - 30) - 1 ];
            }
            else
            {
                m_pLineBetSound = lineSamples[ m_iPaylinesBetCount - 1 ];
            }
            GetBetPaylineSound(m_iPaylinesBetCount).Play();

        }//end of DoBetOnePayline

        public override void DoBetOneLessPayline()
        {
            if (m_eGameState != GameStates.PLACING_BETS)
            {
                m_eGameState = GameStates.PLACING_BETS;
            }
            // Removes a line, wrapping 1 to 20; sound selection is the same as in DoBetOnePayline.
            if (--m_iPaylinesBetCount < 1)
            {
                m_iPaylinesBetCount = m_iNumberOfPaylines;
            }

            m_bIncreasedPaylineBetCount = true;
            m_bShowingSolidPaylines = true;
            SetAllSymbolsState(SymbolStates.IDLE);
            m_iMaxRepeatPlayState = 1;

            if (m_iPaylinesBetCount < 10)
            {
                m_pLineBetSound = lineSamples[ m_iPaylinesBetCount - 1 ];
            }
            else if (m_iPaylinesBetCount == 40)
            {
                m_pLineBetSound = lineSamples[ 9 ];
            }
            else if (m_iPaylinesBetCount > 30)
            {
                m_pLineBetSound = lineSamples[ (m_iPaylinesBetCount - 30) - 1 ];
            }
            else
            {
                m_pLineBetSound = lineSamples[ m_iPaylinesBetCount - 1 ];
            }
            GetBetPaylineSound(m_iPaylinesBetCount).Play();
        }//end of DoBetOneLessPayline

        /// <summary>
        /// Maps the line count modulo 12 to a sample: 5 gives JMLine6, 12 gives 0 and JMLine18, 20
        /// gives 8 and JMLine12. A negative count leaves a negative remainder and returns null.
        /// </summary>
        public PhantomSample GetBetPaylineSound(long paylinesBet)
        {
            long paylineIndex = paylinesBet % 12;
            if (paylineIndex >= 0 && paylineIndex <= 11)
            {
                switch (paylineIndex)
                {
                    case 1: return pSample_JMLine1;
                    case 2: return pSample_JMLine2;
                    case 3: return pSample_JMLine3;
                    case 4: return pSample_JMLine4;
                    case 5: return pSample_JMLine6;
                    case 6: return pSample_JMLine8;
                    case 7: return pSample_JMLine10;
                    case 8: return pSample_JMLine12;
                    case 9: return pSample_JMLine14;
                    case 10: return pSample_JMLine15;
                    case 11: return pSample_JMLine16;
                    case 0: return pSample_JMLine18;

                }
            }
            return null;
        }

        /// <summary>
        /// During free spins a symbol whose wild tile was picked counts as wild. After the kitty
        /// tile, kitty substitutes in free spins but not in the base game.
        /// </summary>
        public override Boolean SymbolIsWild(int symbolType)
        {
            if (m_bDoingFreeSpins)
            {
                if ((bActivatedWilds[ 0 ] && symbolType == JadeMonkeySlotGame.JMONK_SYMBOL_KITTY)
                    || (bActivatedWilds[ 1 ] && symbolType == JadeMonkeySlotGame.JMONK_SYMBOL_SKYLINE)
                    || (bActivatedWilds[ 2 ] && symbolType == JadeMonkeySlotGame.JMONK_SYMBOL_DIAMOND))
                {
                    return true;
                }
            }

            return base.SymbolIsWild(symbolType);
        }

        public override string GetScatterPaidText(long credits)
        {
            // The multiplier appears in the text only when the free-spin multiplier is above 1.
            if (m_bDoingFreeSpins && iBaseMultiplier > 1)
            {
                return "Scatter Pays: " + iBaseMultiplier.ToString() + "x At " + PhantomSlotUtil.GetCreditsString(credits, m_eCurrentDenomination, m_bShowAsCash, false, CONFIG_usingCredits, m_iBetPerLine);
            }
            return "Scatter Paid: " + PhantomSlotUtil.GetCreditsString(credits, m_eCurrentDenomination, m_bShowAsCash, false, CONFIG_usingCredits, m_iBetPerLine);
        }

        public override string GetLinePayText(Int32 paylineIndex, long creditsWon)
        {

            // paylineIndex arrives 1-based from SetPaylinePayout; base and 1x free-spin text are
            // identical.
            if (!m_bDoingFreeSpins)
            {
                return "Line " + paylineIndex.ToString() + " Pays " + PhantomSlotUtil.GetCreditsString(creditsWon, m_eCurrentDenomination, m_bShowAsCash, false, CONFIG_usingCredits, m_iBetPerLine);
            }
            else if (m_bDoingFreeSpins && iBaseMultiplier > 1)
            {
                return "Line " + paylineIndex.ToString() + " Pays " + this.iBaseMultiplier.ToString() + "x At " + PhantomSlotUtil.GetCreditsString(creditsWon, m_eCurrentDenomination, m_bShowAsCash, false, CONFIG_usingCredits, m_iBetPerLine);
            }
            return "Line " + paylineIndex.ToString() + " Pays " + PhantomSlotUtil.GetCreditsString(creditsWon, m_eCurrentDenomination, m_bShowAsCash, false, CONFIG_usingCredits, m_iBetPerLine);
        }

        /// <summary>
        /// Entering free spins sets frames 9, 10 and 11, the wild art, on the free-spin animators
        /// for the picked wilds. Leaving sets frames 0 to 8 on whichever set animatingSymbols
        /// points to.
        /// </summary>
        public void SwitchSymbolsToFSVersions(Boolean bGoingIntoFS)
        {
            if (bGoingIntoFS)
            {
                if (bActivatedWilds[ 0 ])
                {
                    animatingSymbolsFS[ 0 ].SetStaticFrame(9);
                }
                if (bActivatedWilds[ 1 ])
                {
                    animatingSymbolsFS[ 1 ].SetStaticFrame(10);
                }
                if (bActivatedWilds[ 2 ])
                {
                    animatingSymbolsFS[ 2 ].SetStaticFrame(11);
                }
            }
            else
            {
                animatingSymbols[ 0 ].SetStaticFrame(0);
                animatingSymbols[ 1 ].SetStaticFrame(1);
                animatingSymbols[ 2 ].SetStaticFrame(2);
                animatingSymbols[ 3 ].SetStaticFrame(3);
                animatingSymbols[ 4 ].SetStaticFrame(4);
                animatingSymbols[ 5 ].SetStaticFrame(5);
                animatingSymbols[ 6 ].SetStaticFrame(6);
                animatingSymbols[ 7 ].SetStaticFrame(7);
                animatingSymbols[ 8 ].SetStaticFrame(8);
            }
        }

        public override Int32 GetFreeSpinMusicVolumeDuringBangup()
        {
            // Returns 100 for free-spin music volume during the bang-up.
            return 100;
        }

        #endregion

        #endregion
    }
}
