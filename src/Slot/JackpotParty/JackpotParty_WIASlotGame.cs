using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.JackpotParty
{
    /// <summary>
    /// Most members override hooks of TORVOVANWinItAgainFiveReelSlotGame. The symbol sprite grid,
    /// cascadeCount and the pick'em lists are shared by the spin, cascade and bonus paths, so a
    /// change to one path has to keep what the others expect of them.
    /// </summary>
    public class JackpotParty_WIASlotGame : TORVOVANWinItAgainFiveReelSlotGame
    {
        #region VARIABLES
        /// <summary>
        /// Version passed with the bundle name to bundle.Init in InitAssetBundles.
        /// </summary>
        public static int JackpotParty_WIABundleVersion = 1;

        public static bool displayReelplateSpinButton = true;
        
        /// <summary>
        /// Holds one of the JPP_WIA_SUBSTATE values; only the pick'em code reads or changes it.
        /// </summary>
        protected int m_iSubGameState;
        
        // words
        protected Texture2D pTex2D_Font;

        /// <summary>
        /// Opened in InitAssetBundles and unloaded there after the last load; OnDestroy and
        /// FlushAllTextures still call Flush on it.
        /// </summary>
        protected PhantomAssetBundle bundle;
        /// <summary>
        /// Atlas built from the 25 named textures; every later lookup of a texture or tile map by
        /// name goes through it.
        /// </summary>
        protected PhantomJSONData jsonData;

        // Paychart landscape textures
        protected PhantomTexture pPage1_Texture;
        /// <summary>
        /// Help pages one to eight; RenderPaycharts picks one by m_iCurrentPaychartIndex 0 to 7.
        /// </summary>
        protected PhantomTexture pPage2_Texture;
        protected PhantomTexture pPage3_Texture;
        protected PhantomTexture pPage4_Texture;
        protected PhantomTexture pPage5_Texture;
        protected PhantomTexture pPage6_Texture;
        protected PhantomTexture pPage7_Texture;
        protected PhantomTexture pPage8_Texture;

        // green arrows for the cascade
        protected PhantomTexture verticalArrowPhantomTexture;
        /// <summary>
        /// Arrow textures are cut from WIA_AssetsTexture2D in InitPhantomTextures. The vertical
        /// texture is shared by both columns; the left and right textures serve the horizontal rows
        /// on each side.
        /// </summary>
        protected PhantomTexture leftArrowPhantomTexture;
        protected PhantomTexture rightArrowPhantomTexture;

        // symbols
        protected PhantomTileMap staticSymbolsPhantomTileMap;

        // other tile maps
        protected PhantomTileMap pTileMap_HelpButtons;
        /// <summary>
        /// Animated overlay that bonusTriggerSprites play over scatter cells when a trigger or a
        /// scatter line is shown.
        /// </summary>
        protected PhantomTileMap pTileMap_ScatterSymbol;
        /// <summary>
        /// Burst sheet played over the horizontal arrows and reused by the award.
        /// </summary>
        protected PhantomTileMap winItAgainStreakyBurstSmallTileMap;

        // help sprites
        protected PhantomSprite pSprite_HelpButtons;

        // help buttons
        protected PhantomButton pButton_HelpPrevious;
        /// <summary>
        /// Help navigation buttons; their handlers are attached in InitPostAssetVariables.
        /// </summary>
        protected PhantomButton pButton_HelpNext;
        protected PhantomButton pButton_HelpExit;

        // cascade
        protected PhantomText pText_CascadeCount;

        /// <summary>
        /// True from SetAllReelsToSpin until every symbol sprite has finished moving. While it is
        /// set, RenderSymbolsLayer draws the sprites instead of the reel strip.
        /// </summary>
        protected bool spinning;

        // WIA Win
        protected bool bUseWinItAgainBangUp;

        // cascade
        protected bool m_bDoneACollapse;
        /// <summary>
        /// Number of collapses completed in this spin, reset per spin together with the collapse
        /// flag above. It picks the arrow level lit (0 to 2) and the win level sound, and three or
        /// more with a nonzero meter total earns the award.
        /// </summary>
        protected int cascadeCount;
        
    #endregion

        #region CONST
        /// <summary>
        /// Number of presents; the prize and credit lists, the button array and the position table
        /// all have this many entries.
        /// </summary>
        private const int	PRESENT_COUNT				= 26;

        /// <summary>
        /// Same values as the two private constants further down, which are the ones
        /// InitPreAssetVariables hands to the base.
        /// </summary>
        public const int		JPP_WIA_COUNTER_LOOPS_COUNT				= 3;
        public const int		JPP_WIA_SMALL_PAY_SOUNDS_COUNT			= 8;

        // pick'em substates
        private const int		JPP_WIA_SUBSTATE_INITIAL_STATE							= 0; // Undefined state, used at game start
        /// <summary>
        /// Pick'em substates. InitPickem sets TRANS_IN and then WAIT_FOR_CLICK. AwardPickemPrize
        /// moves to SHOW_WINNER when a character runs out of balloons, and DoShowWinnerProcess then
        /// picks BONUS_POOPER or TRANS_OUT. DoTransOutBeginProcess moves to TRANS_OUT_FILLS_SCREEN,
        /// and UpdatePickem returns to INITIAL_STATE when the bonus ends.
        /// </summary>
        private const int		JPP_WIA_SUBSTATE_TRANS_IN								= 1;
        private const int		JPP_WIA_SUBSTATE_WAIT_FOR_CLICK							= 2;
        private const int		JPP_WIA_SUBSTATE_SHOW_WINNER							= 3;
        private const int		JPP_WIA_SUBSTATE_BONUS_POOPER							= 4;
        private const int		JPP_WIA_SUBSTATE_TRANS_OUT								= 5;
        private const int		JPP_WIA_SUBSTATE_TRANS_OUT_FILLS_SCREEN 				= 6;

        // bonuses
        private const int		JPP_WIA_BONUS_WIN_IT_AGAIN								= 0;
        /// <summary>
        /// Bonus ids returned by GetCurrentBonusID, which InitBonus, UpdateBonus and
        /// RenderBonusRound switch on. WIN_IT_AGAIN closes every cascade chain, AWARD_WIN_IT_AGAIN
        /// pays the meters after three or more cascades, PICKEM is the present bonus and CASCADE is
        /// one collapse step.
        /// </summary>
        private const int		JPP_WIA_BONUS_AWARD_WIN_IT_AGAIN						= 1;
        private const int		JPP_WIA_BONUS_PICKEM									= 2;
        private const int		JPP_WIA_BONUS_CASCADE									= 3;

        // Bonus Group
        public const int		JPP_WIA_PICKEM_TRANS_IN									= 4;
        public const int		JPP_WIA_PICKEM_TRANS_OUT								= 5;

        // symbols
        private const int	JPP_WIA_SYMBOL_WILD					= 0;
        /// <summary>
        /// These rank constants share the numbers 0 to 8 with RegularReelSymbol, so
        /// JPP_WIA_SYMBOL_BONUS (8) equals SCATTER_PRESENT (8). The code compares reel symbols
        /// against either name for the same symbol.
        /// </summary>
        private const int	JPP_WIA_SYMBOL_JACKPOT				= 1;
        private const int	JPP_WIA_SYMBOL_PRESENT				= 2;
        private const int	JPP_WIA_SYMBOL_DISCOBALL			= 3;
        private const int	JPP_WIA_SYMBOL_LAVALAMP				= 4;
        private const int	JPP_WIA_SYMBOL_BALLOONS				= 5;
        private const int	JPP_WIA_SYMBOL_PLATFORMSHOE			= 6;
        private const int	JPP_WIA_SYMBOL_BOOMBOX				= 7;
        private const int	JPP_WIA_SYMBOL_BONUS				= 8;

        /// <summary>
        /// Nine symbol ids in all; the symbol tile map, animatingSymbols and indexToTile each hold
        /// nine entries.
        /// </summary>
        private const int JPP_WIA_SYMBOL_COUNT		= 9;

        /// <summary>
        /// The game's own symbol ids, in the 0 to 8 order of the symbol tiles (InitMathModel maps
        /// the math symbols to them, indexToTile maps them to tiles 0 to 8).
        /// </summary>
        protected enum RegularReelSymbol
        {
            WILD = 0,
            RED_ORANGE = 1,
            YELLOW = 2,
            GREEN = 3,
            LIGHT_BLUE = 4,
            OCEAN = 5,
            PURPLE = 6,
            BAD_WORD = 7,
            SCATTER_PRESENT = 8
        }

        /// <summary>
        /// All 27 paylines are always bet. InitPreAssetVariables sets the bet count to this, and
        /// DoBetOnePayline and DoBetOneLessPayline put it back after the base changes it.
        /// </summary>
        private const int NUMBER_OF_PAYLINES = 27;
        /// <summary>
        /// One page per help texture.
        /// </summary>
        private const int NUMBER_OF_PAYCHARTS = 8;

        /// <summary>
        /// Used only as the exclusive upper bound of the random index in GetEncouragementText, so
        /// it has to stay equal to that list's 13 entries.
        /// </summary>
        private const int	FEATURE_BET					= 13;
        
        /// <summary>
        /// Handed to the base as m_iNumberOfSmallPaySounds and m_iNumberOfNormalPayCounterLoops in
        /// InitPreAssetVariables.
        /// </summary>
        const int JPP_WIA_NUMBER_OF_SMALL_PAY_SOUNDS = 8;
        const int JPP_WIA_NUMBER_OF_COUNTER_LOOPS = 3;


        // Button Location Data
        private const float PREV_BUTTON_X = 0.3676527f;
        /// <summary>
        /// Help button rects as fractions of the 1280×720 screen. PREV and NEXT share y, width and
        /// height, while EXIT sits at a smaller y with its own size; for example, PREV starts at
        /// about 0.3677 × 1280 ≈ 471 px from the left.
        /// </summary>
        private const float EXIT_BUTTON_X = 0.4640186f;
        private const float NEXT_BUTTON_X = 0.5448102f;
        private const float PREV_NEXT_BUTTON_Y = 0.7736336f;
        private const float EXIT_BUTTON_Y = 0.7381366f;
        private const float PREV_NEXT_BUTTON_WIDTH = 0.092472434f;
        private const float EXIT_BUTTON_WIDTH = 0.07203111f;
        private const float PREV_NEXT_BUTTON_HEIGHT = 0.060851872f;
        private const float EXIT_BUTTON_HEIGHT = 0.09634888f;
        



        #region PICKEM_CONST

        // Balloons
        private const int   BLUE_BALLOON				= 0;
        /// <summary>
        /// Prize ids stored in pList_PrizesToPresents. Ids 0 to 4 are one balloon for the character
        /// with the same index (BLUE is GRANNY, YELLOW BOSS, GREEN ALIEN, RED SNOB, PURPLE
        /// BOUNCER). Ids 5 to 10 pop several balloons in AwardBalloons, and MULTIPLIER is the 2x
        /// present, which the shuffle always pairs with zero credits.
        /// </summary>
        private const int   YELLOW_BALLOON			= 1;
        private const int   GREEN_BALLOON			= 2;
        private const int   RED_BALLOON				= 3;
        private const int   PURPLE_BALLOON			= 4;
        private const int   GREEN_RED_PURPLE_BALLOONS	= 5;
        private const int   YELLOW_GREEN_RED_BALLOONS	= 6;
        private const int   BLUE_GREEN_RED_BALLOONS	= 7;
        private const int   YELLOW_RED_BALLOONS		= 8;
        private const int   BLUE_PURPLE_BALLOONS		= 9;
        private const int   ALL_BALLOONS				= 10;
        private const int   MULTIPLIER				= 11;
        private const int   PRIZE_COUNT				= 12;

        // Characters
        private const int GRANNY = 0;
        /// <summary>
        /// Character indexes 0 to 4 index every per-character array: balloon maps, meters, bubbles,
        /// quips and iNumberOfPicksLeft. Higher indexes carry larger pooper multipliers (1, 2, 3,
        /// 5, 10).
        /// </summary>
        private const int BOSS = 1;
        private const int ALIEN = 2;
        private const int SNOB = 3;
        private const int BOUNCER = 4;
        private const int CHARACTER_COUNT = 5;
        /// <summary>
        /// Starting balloon counts, 18 in all. Each pop takes one off, and the first character to
        /// reach zero ends the picking as a party pooper.
        /// </summary>
        private const int GRANNY_BALLOON_COUNT = 3;
        private const int BOSS_BALLOON_COUNT = 3;
        private const int ALIEN_BALLOON_COUNT = 3;
        private const int SNOB_BALLOON_COUNT = 4;
        private const int BOUNCER_BALLOON_COUNT = 5;

        // Small vs Big Balloon
        private const int		SMALL_BALLOON	= 0;
        /// <summary>
        /// Second index into pTileMaps_Balloons. SMALL serves the meter balloons and the balloons
        /// shown over unopened presents; BIG is the balloon that pops over a picked present.
        /// </summary>
        private const int		BIG_BALLOON		= 1;

        /// <summary>
        /// Present hit box size and downward nudge as screen fractions: 0.0546875 × 1280 = 70 px
        /// wide, 0.1111 × 720 = 80 px tall, and 0.020833 × 720 = 15 px added to the button's y.
        /// </summary>
        private const float PRESENT_BUTTON_WIDTH	=	0.0546875f;
        private const float PRESENT_BUTTON_HEIGHT	=	0.11111111f;
        private const float BUTTON_Y_OFFSET			=	0.020833334f;
        /// <summary>
        /// Tile every character sprite starts on; it is also the boss's resting frame for
        /// LONG_ENTER, PICK and IDLE.
        /// </summary>
        private const int	CHARACTER_TEST_FRAME	=	20;

        // Character Action Types
        private const int CHAR_ACTION_QUICK_ENTER = 0;
        /// <summary>
        /// Action ids for AnimateCharacter; each character maps them to its own frame ranges and
        /// durations.
        /// </summary>
        private const int CHAR_ACTION_LONG_ENTER = 1;
        private const int CHAR_ACTION_PICK = 2;
        private const int CHAR_ACTION_SPEAK = 3;
        private const int CHAR_ACTION_EXIT = 4;
        private const int CHAR_ACTION_IDLE = 5;

        /// <summary>
        /// Frame rate for the bonus and burst animations. Many fixed durations in this class are
        /// frame counts at this rate: 916.6667 ms is 22 frames (0 to 21) and 666.6667 ms is 16
        /// frames (0 to 15).
        /// </summary>
        private const float BONUS_TEST_FPS = 24f;
        /// <summary>
        /// Milliseconds for one bubble scale step. SwitchCharacterMultiplier shrinks and then
        /// regrows each bubble, 300 ms in all.
        /// </summary>
        private const float BUBBLE_SCALE_TIME = 150f;
        private const float PICK_TWO_SOUND_PERCENT_OFFSET = .5f;

        #endregion
        #endregion

        #region TORVOVAN VARIABLES
        /// <summary>
        /// Symbol sprites indexed [reel, row], with rows 0 to 2 standing for reel rows 1 to 3.
        /// During spins and cascades these sprites show the motion while slotReels already holds
        /// the final symbols.
        /// </summary>
        protected PhantomSprite[,] symbolSprites = new PhantomSprite[5,3];
        /// <summary>
        /// Arrow sprites indexed [side, level]: side 0 is left and 1 right, and the level is the
        /// cascade count 0 to 2 that lights them. InitPhantomSprites fills sides 0 and 1.
        /// </summary>
        protected PhantomSprite[,] verticalArrowSprites = new PhantomSprite[5, 3];
        protected PhantomSprite[,] horizontalArrowSprites = new PhantomSprite[5, 3];
        /// <summary>
        /// One three-cell array per reel, built in InitPhantomSprites. Each cell holds a scatter
        /// overlay kept at fade 0 until a trigger or a scatter line shows it.
        /// </summary>
        protected PhantomSprite[][] bonusTriggerSprites = new PhantomSprite[5][];
        /// <summary>
        /// Bursts placed on the horizontal arrows, indexed [side, level], hidden until a cascade or
        /// the award plays them.
        /// </summary>
        protected PhantomSprite[,] winItAgainStreakyBurstArrowSprites = new PhantomSprite[2, 3];
        #endregion

        #region CUSTOM VARIABLES
        /// <summary>
        /// Character sheets, filled by InitPhantomTileMaps.
        /// </summary>
        protected PhantomTileMap[] pTileMaps_Characters		= new PhantomTileMap[5];
        protected PhantomTileMap pTileMap_Transition;
        protected PhantomTileMap pTileMap_PickEmPresents				= null;
        protected PhantomTileMap pTileMap_DancerBackground;
        protected PhantomTileMap pTileMap_Dancers;
        /// <summary>
        /// Indexed [character][SMALL_BALLOON or BIG_BALLOON]. The two-element inner arrays come
        /// from InitBonusTileMapAndSpriteArrays, which has to run before InitPhantomTileMaps writes
        /// into them.
        /// </summary>
        protected PhantomTileMap[][] pTileMaps_Balloons				= new PhantomTileMap[5][];
        protected PhantomTileMap pTileMap_Multiplier2x;
        protected PhantomTileMap pTileMap_PickAPresentText;

        /// <summary>
        /// Animation wrappers over the tile maps above, built in InitAnimatingTileMaps.
        /// DoShowWinnerProcess sets pAnim_Dancers' frame directly to hold the dancers still.
        /// </summary>
        protected AnimatingTileMap pAnim_Transition;
        protected AnimatingTileMap pAnim_DancerBackground;
        protected AnimatingTileMap pAnim_Dancers;
        protected AnimatingTileMap pAnim_Multiplier2x;
        protected AnimatingTileMap pAnim_PickAPresentText;
        
        
        protected PhantomTexture pTexture_PickEmBackground;
        protected PhantomTexture pTexture_PickEmMeters;
        /// <summary>
        /// Indexed [character][0 = base multiplier, 1 = doubled], e.g. Blue1x and Blue2x for
        /// GRANNY. The doubled texture is swapped in when the 2x present is found, and
        /// ResetPickEmVariables restores the base one.
        /// </summary>
        protected PhantomTexture[][] pTextures_MultiplierBubbles		= new PhantomTexture[5][];

        /// <summary>
        /// All fonts are glyph sets on the Fonts sheet.
        /// </summary>
        protected PhantomFont pFont_PickEmCredits;
        protected PhantomFont pFont_Meters;
        protected PhantomFont pFont_Message;
        protected PhantomFont pFont_TallyCredits;
        protected PhantomFont pFont_TallyInfoBlue;
        protected PhantomFont pFont_TallyInfoYellow;
        protected PhantomFont pFont_WIABlue;
        protected PhantomFont pFont_WIARed;
        protected PhantomFont pFont_WinMeter; // Never used
        
        
        
        /// <summary>
        /// Tally sprites for the end of the pick'em; they stay at fade 0 until the tally or the
        /// pooper announcements fade them in.
        /// </summary>
        protected PhantomSprite pSprite_TallyCredits;
        protected PhantomSprite pSprite_PickAPresentText;
        protected PhantomSprite pSprite_BonusWonText;
        protected PhantomSprite pSprite_BlueBonusExplanationText;
        protected PhantomSprite pSprite_CreditsWordText;
        protected PhantomSprite pSprite_PartyPooperCountText;
        protected PhantomSprite pSprite_PartyPooperText;
        protected PhantomSprite pSprite_Transition;
        protected PhantomSprite pSprite_PickEmBackground;
        protected PhantomSprite pSprite_DancerBackground;
        protected PhantomSprite pSprite_Dancers;
        protected PhantomSprite pSprite_PickEmMeters;
        protected PhantomSprite pSprite_BalloonParticle;
        /// <summary>
        /// This class never draws it; its queued dummy actions act as the pick'em gate.
        /// HandlePickEmEvent ignores clicks, and UpdatePickem holds the substate, until its
        /// ActionsComplete returns true.
        /// </summary>
        private PhantomSprite pSprite_Timer;
        /// <summary>
        /// Only its fade level is used. RenderReelPlateLayer takes it as the alpha of the
        /// win-it-again total, and QueueWinItAgainTotalTextFadeEffect blinks it.
        /// </summary>
        private PhantomSprite pSprite_WinItAgainTextTurnerOffer;
        /// <summary>
        /// PlayPayingOutSound gives it a 2000 ms dummy action, so a count-up can end the payout
        /// state no sooner than two seconds after it began.
        /// </summary>
        private PhantomSprite pSprite_CreditCounterTimer;
        /// <summary>
        /// Idle timer for the pick-a-present prompt. Its dummy action ends 5000 ms after the last
        /// pick's animations, and then UpdatePickem turns the prompt on.
        /// </summary>
        private PhantomSprite pSprite_PickAPresentMessageTimer;
        /// <summary>
        /// Sound scheduler. Queued play and stop actions let sounds start at the absolute times the
        /// animation code computes, and UpdateGame updates it every frame.
        /// </summary>
        protected PhantomSprite pSprite_Sounds;

        /// <summary>
        /// Meter text slots: 0 credits, 1 total bet, 2 running present winnings, 3 final multiplier
        /// and 4 total bonus award.
        /// </summary>
        protected PhantomSprite[] pSprites_MeterText				= new PhantomSprite[5];
        protected PhantomSprite[] pSprites_MultiplierBubbles		= new PhantomSprite[5];
        protected PhantomSprite[] pSprites_Characters				= new PhantomSprite[5];
        /// <summary>
        /// Indexed [character][balloon]. The last remaining balloon pops first, because
        /// PopBalloonAndAnimateCharacter indexes it by the count left after the decrement.
        /// </summary>
        protected PhantomSprite[][] pSprites_BalloonMeters			= new PhantomSprite[5][];
        /// <summary>
        /// One big balloon per character, moved to the picked present and played once for each pop.
        /// </summary>
        protected PhantomSprite[] pSprites_PrizeBalloon				= new PhantomSprite[5];
        /// <summary>
        /// Balloons and 2x icons over every present, drawn at half fade over the boxes only when
        /// CONFIG_IsCheatingEnabled is set.
        /// </summary>
        private PhantomArrayList<PhantomSprite> pList_CheatSprites			= new PhantomArrayList<PhantomSprite>();
        /// <summary>
        /// One sprite per present; the list index equals the present and button index.
        /// </summary>
        protected PhantomArrayList<PhantomSprite> pList_PickEmPresentSprites	= new PhantomArrayList<PhantomSprite>();
        /// <summary>
        /// Credit texts, 2x icons and balloon reveals created during the bonus; RenderPickem draws
        /// them and UpdatePickem clears them when the bonus ends.
        /// </summary>
        protected PhantomArrayList<PhantomSprite> pList_PickemCreditsSprites	= new PhantomArrayList<PhantomSprite>();

        /// <summary>
        /// Each button's control name is its index as text.
        /// </summary>
        protected PhantomButton[] pButtons_PickEmPresents			= new PhantomButton[26];
        
        protected PhantomParticleSystem pParticle_Balloons;
        
        protected PhantomSample pSample_RecordScratch;
        protected PhantomSample pSample_PooperUp;
        protected PhantomSample pSample_PooperDown;
        protected PhantomSample pSample_PickPartOne;
        protected PhantomSample pSample_PickPartTwo;
        protected PhantomSample pSample_CashRegister;
        protected PhantomSample pSample_Poof;
        protected PhantomSample pSample_BonusMusic;
        protected PhantomSample pSample_Confetti;
        protected PhantomSample pSample_BonusTallyShort;
        protected PhantomSample pSample_BangUpLoop;
        protected PhantomSample pSample_WIABangUpLoop;
        protected PhantomSample pSample_Stinger;
        protected PhantomSample pSample_WIAStinger;
        protected PhantomSample pSample_2xReveal;
        protected PhantomSample pSample_2xMultiplier;
        protected PhantomSample pSample_ZBell;
        protected PhantomSample pSample_JackpotPartyShout;
        protected PhantomSample pSample_BonusPooperShout;
        /// <summary>
        /// Sixteen spin tracks played in turn by SetAllReelsToSpin; the three party horns cycle
        /// across landing scatters.
        /// </summary>
        protected PhantomSample[] pSamples_NorvaTixs				= new PhantomSample[16];
        protected PhantomSample[] pSamples_PartyHorns				= new PhantomSample[3];
        /// <summary>
        /// Three quips per character, one chosen at random by PlayQuip.
        /// </summary>
        protected PhantomSample[][] pSamples_CharacterQuips			= new PhantomSample[5][];
        protected PhantomSample[] pSample_Cascades					= new PhantomSample[2];
        protected PhantomSample[] pSamples_Balloons					= new PhantomSample[2];
        /// <summary>
        /// Shouts: 0 for two poopers, 1 for three, 2 for four or five.
        /// </summary>
        protected PhantomSample[] pSamples_PooperCountShouts		= new PhantomSample[3];

        
        
        /// <summary>
        /// Balloons still on each character's meter, reset to the starting counts at every pick'em
        /// start; a character at zero is a party pooper.
        /// </summary>
        protected int[] iNumberOfPicksLeft			= new int[5];
        
        /// <summary>
        /// Prize ids and credit values are parallel lists indexed by present, so entry i is what
        /// present i holds. ShufflePrizeAndCreditArrays reorders the two lists separately and then
        /// lines up the single zero-credit entry with the MULTIPLIER prize.
        /// </summary>
        protected PhantomArrayList<int> pList_PrizesToPresents		= new PhantomArrayList<int>();
        protected PhantomArrayList<int> pList_CreditsToPresents		= new PhantomArrayList<int>();
        /// <summary>
        /// Indexes of presents opened in this bonus; DoShowWinnerProcess reveals all the others.
        /// </summary>
        private PhantomArrayList<int> pList_PresentsOpened			= new PhantomArrayList<int>();
        /// <summary>
        /// Multipliers of the party poopers and of any bonus pooper, summed by
        /// DoTransOutBeginProcess.
        /// </summary>
        protected PhantomArrayList<int> pList_BonusMultipliers		= new PhantomArrayList<int>();
        
        
        
        /// <summary>
        /// Presents opened in this bonus, the 2x present included; IsThereABonusPooper allows the
        /// extra pooper only when this is 3 or less.
        /// </summary>
        protected int iCurrentNumberOfPicks				= 0;
        /// <summary>
        /// Set when the zero-credit present is opened; it doubles the summed multiplier.
        /// </summary>
        protected bool bIs2xMultiplierTriggered			= false;
        /// <summary>
        /// The sole party pooper when a bonus pooper follows, or -1 after ResetPickEmVariables.
        /// </summary>
        private int iPartyPooperCharacter				= 0;

        private const int NORVATIX_MUSIC_COUNT = 16;
        /// <summary>
        /// Copied from m_eGameState each time RenderPaylineLayer runs.
        /// </summary>
        public GameStates myGameState;
        /// <summary>
        /// Running index into pSamples_NorvaTixs, taken modulo 16 so the tracks loop.
        /// </summary>
        protected int iCurrentNorvaTix = 0;
        /// <summary>
        /// True while the pick-a-present text should draw; every pick clears it.
        /// </summary>
        private bool bShouldShowPickAPresent			= false;
        
        /// <summary>
        /// Created in InitPostAssetVariables and reset for each bonus. Each credit present adds its
        /// credits at the time its animations end, and the current value is the base amount at the
        /// tally.
        /// </summary>
        private CreditAccumulator pCredAccum_CurrentWinnings	= null;
        /// <summary>
        /// While true, the reveal helpers put new sprites in pList_CheatSprites instead of the
        /// credits list.
        /// </summary>
        private bool bCreatingCheatSprites						= false;
        
        /// <summary>
        /// Offsets from a present's centre for the small balloons over unopened presents, as screen
        /// fractions; negative y places a balloon above the centre. For example, the triple left
        /// balloon sits 0.01 × 1280 = 12.8 px left of the centre and 0.03 × 720 = 21.6 px above it.
        /// </summary>
        private PhantomPoint pPointBottomBalloon				= new PhantomPoint(0f, -0.02f);
        private PhantomPoint pPointDoubleBalloonLeft			= new PhantomPoint(-0.0075f, -0.02f);
        private PhantomPoint pPointDoubleBalloonRight			= new PhantomPoint(0.0075f, -0.02f);
        private PhantomPoint pPointTripleBalloonLeft			= new PhantomPoint(-0.01f, -0.03f);
        private PhantomPoint pPointTripleBalloonRight			= new PhantomPoint(0.01f, -0.03f);
        private PhantomPoint pPointQuintBalloonBottom			= new PhantomPoint(0f, -0.015f);
        private PhantomPoint pPointQuintBalloonBottomLeft		= new PhantomPoint(-0.01f, -0.02f);
        private PhantomPoint pPointQuintBalloonBottomRight		= new PhantomPoint(0.01f, -0.02f);
        private PhantomPoint pPointQuintBalloonTopLeft			= new PhantomPoint(-0.006f, -0.035f);
        private PhantomPoint pPointQuintBalloonTopRight			= new PhantomPoint(0.006f, -0.035f);

        /// <summary>
        /// Maps a symbol id to its tile in staticSymbolsPhantomTileMap; InitPreAssetVariables fills
        /// it so that ids 0 to 8 map to tiles 0 to 8.
        /// </summary>
        protected int[] indexToTile				= new int[9];
        
        /// <summary>
        /// Sets the slot type before base.Awake runs, then sets the payline cycle rate to 5 with
        /// insta spins and 1000 otherwise.
        /// </summary>
        public override void Awake() {
            m_eSlotType = SlotTypes.TORVOVAN_WIN_IT_AGAIN;
            
            base.Awake();


            m_fPaylineCycleRate = bInstaSpinsEnabled ? 5 : 1000;
        }

        /// <summary>
        /// Flushes the asset bundle after the base teardown.
        /// </summary>
        public override void OnDestroy()
        {
            base.OnDestroy();

            bundle.Flush();
        }

        #endregion
        /// <summary>
        /// Builds pays and reels, then sets each symbol sprite to the tile of its reel's visible
        /// rows 1 to 3, so the sprite grid matches the reels before the first draw.
        /// </summary>
        public override void Init()
        {

            base.Init();
            
            InitPaylineRenderer();
            InitSymbolPays();
            
            InitReels();
            // Calls the override below, which also gives every reel a random stop; SetSavedReels
            // runs after it.
            InitReelProbs();
            SetSavedReels();
            
            InitBonusCoords();
            
            for (int i = 0; i < 5; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    // Sprite row j shows reel row j + 1; the visible reel rows are 1 to 3.
                    symbolSprites[i, j].SetCurrentTile(indexToTile[(int)slotReels[i].GetReelSymbol(j + 1)]);
                }
            }
        }



        /// <summary>
        /// Sets the revision keyword string and logs, at TRIVIAL level, what GetLastRevInfo reads
        /// from it.
        /// </summary>
        protected override void InitRevInfo()
        {
            revKeywordSubstitionIdString = "$Id: ILoveLucySlotGame.cs 22195 2014-01-30 17:28:28Z dev $:";
            PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "File's Last Change: " + GetLastRevInfo());
        }

        #region INIT_MACHINE
        /// <summary>
        /// Runs the base reel setup, then lets the JackpotParty math model set the probabilities on
        /// slotReels; the cast requires mathModel to be a JackpotPartyMathClass.
        /// </summary>
        private void SetReelProbs()
        {
            base.InitReelProbs();
            ((JackpotPartyMathClass) mathModel).InitReelProbs(slotReels);
        }

        /// <summary>
        /// Sets the probabilities first, then gives each reel a random stop.
        /// </summary>
        public override void InitReelProbs()
        {
            SetReelProbs();
            RandomizeReelPositions();
        }

        private void RandomizeReelPositions()
        {
            for (int reel = 0; reel < m_iNumberOfReels; reel++)
            {
                // Random.Range with int arguments excludes the upper bound, so the position runs
                // from 0 to the stop count − 1.
                slotReels[reel].SetReelPosition(UnityEngine.Random.Range(0, slotReels[reel].GetNumberOfStops()));
            }
        }
        
        /// <summary>
        /// Builds the table from the math model's image indices to this game's symbol ids: image
        /// index 0 is WILD, 8 to 14 are the seven paying symbols in rank order, and 42 is the
        /// scatter. The table is handed over before InitMathVars is called.
        /// </summary>
        public override void InitMathModel()
        {
            int[] tempSymbols = new int[248];
            
                // these are indices wrt to slotImage array
            tempSymbols[0] = (int)RegularReelSymbol.WILD;
            tempSymbols[8] = (int)RegularReelSymbol.RED_ORANGE;
            tempSymbols[9] = (int)RegularReelSymbol.YELLOW;
            tempSymbols[10] = (int)RegularReelSymbol.GREEN;
            tempSymbols[11] = (int)RegularReelSymbol.LIGHT_BLUE;
            tempSymbols[12] = (int)RegularReelSymbol.OCEAN;
            tempSymbols[13] = (int)RegularReelSymbol.PURPLE;
            tempSymbols[14] = (int)RegularReelSymbol.BAD_WORD;
            tempSymbols[42] = (int)RegularReelSymbol.SCATTER_PRESENT;
                
            mathModel.SetSymbolImageIndices(tempSymbols);
            mathModel.InitMathVars();
        }

        /// <summary>
        /// Ranks each paying symbol. The rank constants and RegularReelSymbol share the numbers 0
        /// to 7, so every symbol's rank equals its id. The scatter gets no rank here, and the
        /// filled pay table then goes to the math model.
        /// </summary>
        public override void InitSymbolPays()
        {
            base.InitSymbolPays();


            iSymbolRank[(int)RegularReelSymbol.WILD			  ] = JPP_WIA_SYMBOL_WILD;
            iSymbolRank[(int)RegularReelSymbol.RED_ORANGE	  ] = JPP_WIA_SYMBOL_JACKPOT;
            iSymbolRank[(int)RegularReelSymbol.YELLOW		  ] = JPP_WIA_SYMBOL_PRESENT;
            iSymbolRank[(int)RegularReelSymbol.GREEN		  ] = JPP_WIA_SYMBOL_DISCOBALL;
            iSymbolRank[(int)RegularReelSymbol.LIGHT_BLUE	  ] = JPP_WIA_SYMBOL_LAVALAMP;
            iSymbolRank[(int)RegularReelSymbol.OCEAN		  ] = JPP_WIA_SYMBOL_BALLOONS;
            iSymbolRank[(int)RegularReelSymbol.PURPLE		  ] = JPP_WIA_SYMBOL_PLATFORMSHOE;
            iSymbolRank[(int)RegularReelSymbol.BAD_WORD		  ] = JPP_WIA_SYMBOL_BOOMBOX;

            mathModel.InitSymbolPays(symbolPays);
        }


        /// <summary>
        /// Queues this game's bundle loader on InitCoroutineQueue after the base's own loaders.
        /// </summary>
        public override void AddInitAssetBundlesMethods()
        {
            base.AddInitAssetBundlesMethods();
            InitCoroutineQueue.Add(InitAssetBundles());
        }

        /// <summary>
        /// Coroutine run by InitCoroutineQueue. It opens JackpotParty_WIA.unity3d at the version
        /// above, loads the atlas textures, and builds jsonData, the fonts, the sounds and the
        /// balloon particles. It then unloads the bundle and reports the step finished with
        /// EndInitCoroutine.
        /// </summary>
        private IEnumerator InitAssetBundles()
        {
            // Design resolution that the fonts are scaled against.
            const float SCREEN_WIDTH = 1280;
            const float SCREEN_HEIGHT = 720;

            bundle = new PhantomAssetBundle();
            bundle.Init("JackpotParty_WIA.unity3d", JackpotParty_WIABundleVersion);
            // Yields one frame at a time until the bundle is ready to load from.
            while (!bundle.ReadyForLoad())
            {
                yield return null;
            }

            // 25 atlas names. Their order fixes the texture indexes: Alpha1 to Alpha11 take 0 to
            // 10, so Fonts is index 11, which the font constructors below rely on.
            string[] jsonFilenameArray = {
                "Alpha1", "Alpha2", "Alpha3", "Alpha4", "Alpha5", "Alpha6", "Alpha7", "Alpha8", "Alpha9", "Alpha10", "Alpha11",
                "Fonts",
                "NonAlpha1", "NonAlpha2", "NonAlpha3", "NonAlpha4", "NonAlpha5","NonAlpha6", "NonAlpha7", "NonAlpha8", "NonAlpha9", "NonAlpha10",
                "Transition1", "Transition2", "Transition3"
            };

            // Parallel to the name array: texture i belongs to name i.
            Texture2D[] textureArray = new Texture2D[jsonFilenameArray.Length];

            for(int looper = 0; looper < jsonFilenameArray.Length; ++looper)
            {
                // Yields after each load, spreading the 25 loads over 25 frames.
                textureArray[looper] = bundle.Load<Texture2D>(jsonFilenameArray[looper], "");
                yield return null;
            }

            jsonData = new PhantomJSONData();
            // jsonData pairs each name with the texture at the same index; every later lookup by
            // name (Reelplate, HelpScreen01, tile prefixes) goes through it.
            jsonData.Load(bundle, jsonFilenameArray, "", textureArray);
            yield return null;

            // Each font is a glyph prefix on the Fonts sheet, textureArray[11].
            pFont_Meters = new PhantomFont(bundle, "Fonts", "", "MeterFont_", textureArray[11], (int)SCREEN_WIDTH, (int)SCREEN_HEIGHT);
            pFont_PickEmCredits = new PhantomFont(bundle, "Fonts", "", "PickEmFont_", textureArray[11], (int)SCREEN_WIDTH, (int)SCREEN_HEIGHT);
            pFont_Message = new PhantomFont(bundle, "Fonts", "", "MsgFont_", textureArray[11], (int)SCREEN_WIDTH, (int)SCREEN_HEIGHT);
            pFont_TallyCredits = new PhantomFont(bundle, "Fonts", "", "TallyCreditsFont_", textureArray[11], (int)SCREEN_WIDTH, (int)SCREEN_HEIGHT);
            pFont_WIABlue = new PhantomFont(bundle, "Fonts", "", "WIAFontBlue_", textureArray[11], (int)SCREEN_WIDTH, (int)SCREEN_HEIGHT);
            pFont_WIARed = new PhantomFont(bundle, "Fonts", "", "WIAFontRed_", textureArray[11], (int)SCREEN_WIDTH, (int)SCREEN_HEIGHT);
            pFont_TallyInfoBlue = new PhantomFont(bundle, "Fonts", "", "TallyInfoFontBlue_", textureArray[11], (int)SCREEN_WIDTH, (int)SCREEN_HEIGHT);
            pFont_TallyInfoYellow = new PhantomFont(bundle, "Fonts", "", "TallyInfoFontYellow_", textureArray[11], (int)SCREEN_WIDTH, (int)SCREEN_HEIGHT);

            yield return null;

            // Runs while the bundle is still loaded, since every sample loads from it by name.
            LoadSounds();

            yield return null;

            // Balloon confetti effect at 0.6 scale, started later by DoTransOutBeginProcess.
            pParticle_Balloons = new PhantomParticleSystem();
			pParticle_Balloons.LoadFromEFXFile(bundle, "Balloons");
			pParticle_Balloons.SetScale(0.6f, 0.6f);

			// Unloaded after the last load that reads from it.
			bundle.Unload();

            InitCoroutineQueue.EndInitCoroutine();
        }

        #region PHANTOM_INITS
        /// <summary>
        /// Builds textures by name from jsonData, so it relies on InitAssetBundles having finished.
        /// </summary>
        public override void InitPhantomTextures()
        {
            base.InitPhantomTextures();

			// Reel plate, drawn by the base.
			reelPlateDrawable = new PhantomTexture(jsonData, "Reelplate", 1280, 720);

            // help screens
			pPage1_Texture = new PhantomTexture(jsonData, "HelpScreen01", 1280, 720);
			pPage2_Texture = new PhantomTexture(jsonData, "HelpScreen02", 1280, 720);
			pPage3_Texture = new PhantomTexture(jsonData, "HelpScreen03", 1280, 720);
			pPage4_Texture = new PhantomTexture(jsonData, "HelpScreen04", 1280, 720);
			pPage5_Texture = new PhantomTexture(jsonData, "HelpScreen05", 1280, 720);
			pPage6_Texture = new PhantomTexture(jsonData, "HelpScreen06", 1280, 720);
			pPage7_Texture = new PhantomTexture(jsonData, "HelpScreen07", 1280, 720);
			pPage8_Texture = new PhantomTexture(jsonData, "HelpScreen08", 1280, 720);

            // Background Images
			pTexture_PickEmBackground = new PhantomTexture(jsonData, "FeatureBG", 1280, 720);
			pTexture_PickEmMeters = new PhantomTexture(jsonData, "BonusMeters", 1280, 720);

            // Character Bubble Images
			pTextures_MultiplierBubbles[GRANNY][0] = new PhantomTexture(jsonData, "Blue1x", 1280, 720);
			// Each character's bubble pair holds its multiplier and the doubled value, shown after
			// the 2x present. The inner arrays indexed here come from
			// InitBonusTileMapAndSpriteArrays.
			pTextures_MultiplierBubbles[GRANNY][1] = new PhantomTexture(jsonData, "Blue2x", 1280, 720);
			pTextures_MultiplierBubbles[BOSS][0] = new PhantomTexture(jsonData, "Yellow2x", 1280, 720);
			pTextures_MultiplierBubbles[BOSS][1] = new PhantomTexture(jsonData, "Yellow4x", 1280, 720);
			pTextures_MultiplierBubbles[ALIEN][0] = new PhantomTexture(jsonData, "Green3x", 1280, 720);
			pTextures_MultiplierBubbles[ALIEN][1] = new PhantomTexture(jsonData, "Green6x", 1280, 720);
			pTextures_MultiplierBubbles[SNOB][0] = new PhantomTexture(jsonData, "Pink5x", 1280, 720);
			pTextures_MultiplierBubbles[SNOB][1] = new PhantomTexture(jsonData, "Pink10x", 1280, 720);
			pTextures_MultiplierBubbles[BOUNCER][0] = new PhantomTexture(jsonData, "Purple10x", 1280, 720);
			pTextures_MultiplierBubbles[BOUNCER][1] = new PhantomTexture(jsonData, "Purple20x", 1280, 720);

            // Cascade Green Arrows
			verticalArrowPhantomTexture = new PhantomTexture(WIA_AssetsTexture2D, 0.0390625f, 0.15555556f, new PhantomRect(0.69921875f, 0.01171875f, 0.1953125f, 0.4375f));
			// Each arrow texture takes an on-screen size and a UV rect on the shared texture, both
			// as fractions.
			leftArrowPhantomTexture = new PhantomTexture(WIA_AssetsTexture2D, 0.0328125f, 0.05277778f, new PhantomRect(0.49609375f, 0.75390625f, 0.1640625f, 0.1484375f));
			rightArrowPhantomTexture = new PhantomTexture(WIA_AssetsTexture2D, 0.0328125f, 0.05277778f, new PhantomRect(0.69921875f, 0.46484375f, 0.1640625f, 0.1484375f));

        }

        public override void InitPhantomTileMaps()
        {
            base.InitPhantomTileMaps();

            const int SCREEN_WIDTH = 1280;
            const int SCREEN_HEIGHT = 720;

            // Each symbol has its own image
            string[] tempTiles = { "Wild", "H1", "H2", "M1", "M2", "L1", "L2", "L3", "Scatter" };
            // Nine separate images in id order, so tile i is symbol id i, as indexToTile expects.
            staticSymbolsPhantomTileMap = new PhantomTileMap(jsonData, tempTiles, SCREEN_WIDTH, SCREEN_HEIGHT, 1f, 1f);

            // help buttons
            pTileMap_HelpButtons				= new PhantomTileMap(jsonData, "HelpButtons", 1280, 720, 1f, 1f);

			// Burst sheet from StreakyBurstTexture2D, drawn 77 × 80 px on screen; the sprites play
			// frames 0 to 21 of it.
			winItAgainStreakyBurstSmallTileMap = new PhantomTileMap(StreakyBurstTexture2D, 77f / 1280f, 80f / 720f, 62, 62, 16, 2, 1, 1024, 128);

            // Bonus tile maps, loaded by name prefix at the 1280×720 design size.
            pTileMap_Transition					= new PhantomTileMap(jsonData, "Transition_", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTileMap_PickEmPresents				= new PhantomTileMap(jsonData, "GoldBox_", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTileMap_DancerBackground			= new PhantomTileMap(jsonData, "DancersBG_", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTileMap_Dancers					= new PhantomTileMap(jsonData, "Dancers_", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTileMaps_Characters[GRANNY]		= new PhantomTileMap(jsonData, "Granny_", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTileMaps_Characters[BOSS]			= new PhantomTileMap(jsonData, "Boss_", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTileMaps_Characters[ALIEN]			= new PhantomTileMap(jsonData, "Alien_", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTileMaps_Characters[SNOB]			= new PhantomTileMap(jsonData, "SnobGirl_", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTileMaps_Characters[BOUNCER]		= new PhantomTileMap(jsonData, "Bouncer_", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTileMap_ScatterSymbol				= new PhantomTileMap(jsonData, "Scatter_", SCREEN_WIDTH, SCREEN_HEIGHT);

            // Balloons
			pTileMaps_Balloons[GRANNY][SMALL_BALLOON]	= new PhantomTileMap(jsonData, "BlueSmall_", SCREEN_WIDTH, SCREEN_HEIGHT);
			// Small and big balloon maps per character; the BOUNCER's are the black ones.
			pTileMaps_Balloons[GRANNY][BIG_BALLOON]		= new PhantomTileMap(jsonData, "BlueBig_", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTileMaps_Balloons[BOSS][SMALL_BALLOON]		= new PhantomTileMap(jsonData, "YellowSmall_", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTileMaps_Balloons[BOSS][BIG_BALLOON]		= new PhantomTileMap(jsonData, "YellowBig_", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTileMaps_Balloons[ALIEN][SMALL_BALLOON]	= new PhantomTileMap(jsonData, "GreenSmall_", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTileMaps_Balloons[ALIEN][BIG_BALLOON]		= new PhantomTileMap(jsonData, "GreenBig_", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTileMaps_Balloons[SNOB][SMALL_BALLOON]		= new PhantomTileMap(jsonData, "RedSmall_", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTileMaps_Balloons[SNOB][BIG_BALLOON]		= new PhantomTileMap(jsonData, "RedBig_", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTileMaps_Balloons[BOUNCER][SMALL_BALLOON]	= new PhantomTileMap(jsonData, "BlackSmall_", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTileMaps_Balloons[BOUNCER][BIG_BALLOON]	= new PhantomTileMap(jsonData, "BlackBig_", SCREEN_WIDTH, SCREEN_HEIGHT);

			pTileMap_PickAPresentText			= new PhantomTileMap(jsonData, "PickAPresent_", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTileMap_Multiplier2x				= new PhantomTileMap(jsonData, "2xMultiplier_", SCREEN_WIDTH, SCREEN_HEIGHT);

        }

        /// <summary>
        /// Wraps the symbol tiles and the bonus maps in animations. animatingSymbols is indexed by
        /// symbol id and drawn by RenderSymbolsLayer and RenderSymbolAnimation.
        /// </summary>
        public override void InitAnimatingTileMaps()
        {
            base.InitAnimatingTileMaps();

            // symbols
            animatingSymbolCount = 9;
            // Nine entries, one per symbol id.
            animatingSymbols = new AnimatingTileMap[animatingSymbolCount];

            // Ids 0 to 7 each start on their own tile; the wild and the top symbol run at 30 fps,
            // the rest at 10.
            animatingSymbols[0] = new AnimatingTileMap(staticSymbolsPhantomTileMap, null, 0, 0, -1, 30f, false, 0f, 0, 0);
            animatingSymbols[1] = new AnimatingTileMap(staticSymbolsPhantomTileMap, null, 1, 0, -1, 30f, false, 0f, 0, 0);
            animatingSymbols[2] = new AnimatingTileMap(staticSymbolsPhantomTileMap, null, 2, 0, -1, 10f, false, 0f, 0, 0);
            animatingSymbols[3] = new AnimatingTileMap(staticSymbolsPhantomTileMap, null, 3, 0, -1, 10f, false, 0f, 0, 0);
            animatingSymbols[4] = new AnimatingTileMap(staticSymbolsPhantomTileMap, null, 4, 0, -1, 10f, false, 0f, 0, 0);
            animatingSymbols[5] = new AnimatingTileMap(staticSymbolsPhantomTileMap, null, 5, 0, -1, 10f, false, 0f, 0, 0);
            animatingSymbols[6] = new AnimatingTileMap(staticSymbolsPhantomTileMap, null, 6, 0, -1, 10f, false, 0f, 0, 0);
            animatingSymbols[7] = new AnimatingTileMap(staticSymbolsPhantomTileMap, null, 7, 0, -1, 10f, false, 0f, 0, 0);
            // The scatter (id 8) differs, with 24 as its end argument and the bonus frame rate.
            animatingSymbols[8] = new AnimatingTileMap(staticSymbolsPhantomTileMap, null, 8, 0, 24, BONUS_TEST_FPS, false, 0, 0, 0);

			// The dancer background loops all its frames at 24 fps.
			pAnim_DancerBackground = new AnimatingTileMap(pTileMap_DancerBackground, 0, pTileMap_DancerBackground.GetNumFrames() - 1, BONUS_TEST_FPS, true);
			// The dancers loop up to their second-last frame at 1 fps.
			pAnim_Dancers = new AnimatingTileMap(pTileMap_Dancers, pTileMap_Dancers, pTileMap_Dancers.GetNumFrames(), 0, pTileMap_Dancers.GetNumFrames() - 2, 1f, true, 0f, -1, 0);
			pAnim_PickAPresentText = new AnimatingTileMap(pTileMap_PickAPresentText, pTileMap_PickAPresentText, pTileMap_PickAPresentText.GetNumFrames(),
                                                                                 0, 3, 0.5f, true, 0.5f, 0, 0);
			// The transition plays once; InitPickem and DoTransOutBeginProcess restart it.
			pAnim_Transition = new AnimatingTileMap(pTileMap_Transition, 0, pTileMap_Transition.GetNumFrames(), BONUS_TEST_FPS, false);
        }

        public override void InitPhantomTexts()
        {
            base.InitPhantomTexts();

            // Cascade counter text, drawn every frame by RenderCreditAndBetInformation.
            pText_CascadeCount = new PhantomText(winItAgainWinFont);
			pText_CascadeCount.SetAnchorPosition(0.4546875f, 0.6597222f);
            
        }

        /// <summary>
        /// Creates the sprites once the textures, tile maps and animations exist. Most start at
        /// fade 0 or scale 0 and are revealed by queued actions.
        /// </summary>
        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();

            // start symbols
            for (int reel = 0; reel < 5; reel++)
            {
                for (int row = 0; row < 3; row++)
                {
                    // Tile taken from the reel's current symbol through indexToTile, positioned at
                    // the grid midpoint for reel rows 1 to 3.
                    symbolSprites[reel, row] = new PhantomSprite(staticSymbolsPhantomTileMap);
                    symbolSprites[reel, row].SetCurrentTile(indexToTile[(int)slotReels[reel].GetReelSymbol(row+1)]);
                    symbolSprites[reel, row].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel, row + 1, m_eSlotType));
                }
            }

            // feature trigger symbols
            for (int reel = 0; reel < 5; reel++)
            {
                // Trigger overlays sit over each visible cell at fade 0.
                bonusTriggerSprites[reel] = new PhantomSprite[3];
                for (int row = 0; row < 3; row++)
                {
                    bonusTriggerSprites[reel][row] = new PhantomSprite(pTileMap_ScatterSymbol);
                    PhantomPoint pos = SlotUtilityFunctions.GetSymbolMidPosition(reel, row+1, m_eSlotType);
                    bonusTriggerSprites[reel][row].SetMidPosition(pos);
                    bonusTriggerSprites[reel][row].SetFadeLevel(0f);
                }
            }


            // cascade arrows
            for (int side = 0; side < 2; side++)    //left(0) or right(1)
            {
                for (int i = 0; i < 3; i++)
                {
                    // Vertical arrows sit at x 265 px on the left and 265 + 752 = 1017 px on the
                    // right. Their y is 424 − 127 × level, so levels 0, 1 and 2 sit at 424, 297
                    // and 170 px, one step higher for each cascade.
                    float x = (265f + 752f * side) / 1280f;
                    float y = (424f - 127f * i) / 720;

                    verticalArrowSprites[side, i] = new PhantomSprite(verticalArrowPhantomTexture);
                    verticalArrowSprites[side, i].SetMidPosition(x, y);
                    verticalArrowSprites[side, i].SetFadeLevel(0f);

                    // Horizontal arrows sit at y 35 px. On the left x is 280, 335 and 390 px for
                    // levels 0 to 2, and on the right 825, 775 and 725 px, so each cascade lights
                    // a pair further inward.
                    x = ((side == 0 ? 280 + 55 * i : 825 - 50 * i)) / 1280f;
                    y = 35f / 720;

                    horizontalArrowSprites[side, i] = new PhantomSprite((side == 0 ? leftArrowPhantomTexture : rightArrowPhantomTexture));
                    horizontalArrowSprites[side, i].SetMidPosition(x, y);
                    horizontalArrowSprites[side, i].SetFadeLevel(0f);

                }
            }

            // paychart sprite for buttons
            float sX = (1280f / 2) / 1280;
            // Help button strip centred at 640 × 567 px.
            float sY = 567f / 720;

            pSprite_HelpButtons = new PhantomSprite(pTileMap_HelpButtons);
            pSprite_HelpButtons.SetMidPosition(sX, sY);


            // Arrow bursts

            for (int side = 0; side < 2; side++)    //left(0) or right(1)
            {
                for (int i = 0; i < 3; i++)
                {
                	// Each burst sits on the horizontal arrow of the same side and level.
                	winItAgainStreakyBurstArrowSprites[side, i] = new PhantomSprite(winItAgainStreakyBurstSmallTileMap);
                    winItAgainStreakyBurstArrowSprites[side, i].SetMidPosition(horizontalArrowSprites[side,i].GetMidPosition());
                    winItAgainStreakyBurstArrowSprites[side, i].SetVisible(false); // start burst off
                }
            }

			// Full-screen transition at double scale, drawn by RenderGameOverlay.
			pSprite_Transition = new PhantomSprite(pAnim_Transition);
			pSprite_Transition.SetMidPosition(new PhantomPoint(0.5f, 0.43333334f));
			pSprite_Transition.SetFadeLevel(0);
			pSprite_Transition.SetScale(2);

			pSprite_PickEmBackground = new PhantomSprite(pTexture_PickEmBackground);
			pSprite_PickEmBackground.SetMidPosition(new PhantomPoint(0.5f, 0.43333334f));
			pSprite_PickEmBackground.SetFadeLevel(0);

            pSprite_DancerBackground = new PhantomSprite(pAnim_DancerBackground);
			pSprite_DancerBackground.SetMidPosition(new PhantomPoint(0.5035156f, 0.27708334f));
			pSprite_DancerBackground.SetFadeLevel(0);

			pSprite_Dancers = new PhantomSprite(pAnim_Dancers);
			pSprite_Dancers.SetMidPosition(new PhantomPoint(0.50390625f, 0.27708334f));
			pSprite_Dancers.SetFadeLevel(0);

			// Bubbles start at scale 0; InitPickem grows them in.
			pSprites_MultiplierBubbles[GRANNY] = new PhantomSprite(pTextures_MultiplierBubbles[GRANNY][0]);
			pSprites_MultiplierBubbles[GRANNY].SetMidPosition(new PhantomPoint(0.2828125f, 0.6458333f));
			pSprites_MultiplierBubbles[GRANNY].SetScale(0);

			pSprites_MultiplierBubbles[BOSS] = new PhantomSprite(pTextures_MultiplierBubbles[BOSS][0]);
			pSprites_MultiplierBubbles[BOSS].SetMidPosition(new PhantomPoint(0.39414063f, 0.5777778f));
			pSprites_MultiplierBubbles[BOSS].SetScale(0);

			pSprites_MultiplierBubbles[ALIEN] = new PhantomSprite(pTextures_MultiplierBubbles[ALIEN][0]);
			pSprites_MultiplierBubbles[ALIEN].SetMidPosition(new PhantomPoint(0.50820315f, 0.6625f));
			pSprites_MultiplierBubbles[ALIEN].SetScale(0);

			pSprites_MultiplierBubbles[SNOB] = new PhantomSprite(pTextures_MultiplierBubbles[SNOB][0]);
			pSprites_MultiplierBubbles[SNOB].SetMidPosition(new PhantomPoint(0.54609376f, 0.56805557f));
			pSprites_MultiplierBubbles[SNOB].SetScale(0);

			pSprites_MultiplierBubbles[BOUNCER] = new PhantomSprite(pTextures_MultiplierBubbles[BOUNCER][0]);
			pSprites_MultiplierBubbles[BOUNCER].SetMidPosition(new PhantomPoint(0.66914064f, 0.6076389f));
			pSprites_MultiplierBubbles[BOUNCER].SetScale(0);

			pSprite_PickEmMeters = new PhantomSprite(pTexture_PickEmMeters);
			pSprite_PickEmMeters.SetMidPosition(new PhantomPoint(0.5f, 0.77847224f));
			pSprite_PickEmMeters.SetFadeLevel(0);

			// These five sprites hold the meter texture only so they exist. Nothing in this class
			// draws them; their action queues serve as timers, a fade holder and the sound
			// scheduler.
			pSprite_Timer = new PhantomSprite(pTexture_PickEmMeters);
			pSprite_CreditCounterTimer = new PhantomSprite(pTexture_PickEmMeters);
			pSprite_WinItAgainTextTurnerOffer = new PhantomSprite(pTexture_PickEmMeters);
			pSprite_Sounds = new PhantomSprite(pTexture_PickEmMeters);
			pSprite_PickAPresentMessageTimer = new PhantomSprite(pTexture_PickEmMeters);

            // 250 px measured against the 720 height, used as the fit width of the tally texts.
            float textWidth = 250/720f;
			pSprite_TallyCredits = new PhantomSprite("", pFont_TallyCredits);
			pSprite_TallyCredits.SetMidPosition(new PhantomPoint(0.4993421f, 0.27348486f));
			pSprite_TallyCredits.SetFadeLevel(0);
            pSprite_TallyCredits.SetDrawWithinWidth(textWidth);

	        PhantomFont font;
			for (int i = 0; i < 5; i++)
			{
                // Meters 0 and 1 use the blue font and 2 to 4 the red; positions come from
                // GetPointForBonusMeterFont with the meter index.
                font = i < 2 ? pFont_WIABlue : pFont_WIARed;
				pSprites_MeterText[i] = new PhantomSprite("", font);
				pSprites_MeterText[i].SetMidPosition(GetPointForBonusMeterFont(i));
				pSprites_MeterText[i].SetDrawWithinWidth(0.1f);
				pSprites_MeterText[i].SetFadeLevel(0);
			}

			// Tally labels start with placeholder text at fade 0; queued text changes replace the
			// pooper and explanation text later.
			pSprite_BonusWonText = new PhantomSprite("BONUS  WON", pFont_TallyInfoYellow);
			pSprite_BonusWonText.SetFadeLevel(0);

			pSprite_BlueBonusExplanationText = new PhantomSprite("BLAH", pFont_TallyInfoBlue);
			pSprite_BlueBonusExplanationText.SetFadeLevel(0);
			pSprite_BlueBonusExplanationText.SetDrawWithinWidth(textWidth);

			pSprite_CreditsWordText = new PhantomSprite("CREDITS", pFont_TallyInfoYellow);
			pSprite_CreditsWordText.SetFadeLevel(0);

			pSprite_PartyPooperCountText = new PhantomSprite("BONUS", pFont_TallyInfoYellow);
			pSprite_PartyPooperCountText.SetFadeLevel(0);

			pSprite_PartyPooperText = new PhantomSprite("POOPER", pFont_TallyInfoYellow);
			pSprite_PartyPooperText.SetFadeLevel(0);

			// The prompt's animation starts now, but it draws only while bShouldShowPickAPresent
			// is true.
			pSprite_PickAPresentText = new PhantomSprite(pAnim_PickAPresentText);
			pSprite_PickAPresentText.SetMidPosition(new PhantomPoint(0.5023438f, 0.34513888f));
			pSprite_PickAPresentText.SetFadeLevel(1);
			pSprite_PickAPresentText.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());

			// Particle emitter at the screen centre, hidden until the tally.
			pSprite_BalloonParticle = new PhantomSprite(pParticle_Balloons);
			pSprite_BalloonParticle.SetFadeLevel(0);
			pSprite_BalloonParticle.SetMidPosition(0.5f, 0.5f);

			// These helpers need the tile maps and textures above, and SetBonusTextSpritePositions
			// needs the text sprites just created.
			InitCharacterSprites();
			InitBalloonMeterSprites();
            InitPickEmPresentSprites();
            SetBonusTextSpritePositions();

			// Sparkle loop positions over the six win-it-again meter cells.
			winItAgainSparkleLoopSprites[0].SetMidPosition(0.2328125f, 0.093055554f);
			winItAgainSparkleLoopSprites[1].SetMidPosition(0.33203125f, 0.093055554f);
			winItAgainSparkleLoopSprites[2].SetMidPosition(0.4296875f, 0.093055554f);
			winItAgainSparkleLoopSprites[3].SetMidPosition(0.525f, 0.093055554f);
			winItAgainSparkleLoopSprites[4].SetMidPosition(0.621875f, 0.093055554f);
			winItAgainSparkleLoopSprites[5].SetMidPosition(0.74140626f, 0.09166667f);
        }

        /// <summary>
        /// Queues the default BONUS and POOPER labels now, so text from an earlier announcement
        /// such as DOUBLE POOPERS does not carry into the next bonus.
        /// </summary>
        private void ResetPartyPooperText()
        {
			float time = PhantomUtil.PhantomGetTimeMS();
			pSprite_PartyPooperText.QueueChangeText(time, "POOPER");
			pSprite_PartyPooperCountText.QueueChangeText(time, "BONUS");
        }

        /// <summary>
        /// Places the tally labels at once; the overload below queues the same positions for a
        /// given time.
        /// </summary>
        private void SetBonusTextSpritePositions()
        {
			pSprite_PartyPooperText.SetMidPosition(new PhantomPoint(0.5035156f, 0.27708334f));
			pSprite_PartyPooperCountText.SetMidPosition(new PhantomPoint(0.5035156f, 0.20763889f));
			pSprite_CreditsWordText.SetMidPosition(new PhantomPoint(0.61776316f, 0.4287879f));
			pSprite_BlueBonusExplanationText.SetMidPosition(new PhantomPoint(0.38092107f, 0.4287879f));
			pSprite_BlueBonusExplanationText.SetScale(1);
			pSprite_BonusWonText.SetMidPosition(new PhantomPoint(0.4993421f, 0.11060606f));
        }

        /// <summary>
        /// Same positions as the overload above, queued for fTime so the moves happen with the
        /// tally. It also returns the explanation text to scale 1 after SetupBlueBonusMathText
        /// shrank it to 0.65.
        /// </summary>
        private void SetBonusTextSpritePositions(float fTime)
        {
			pSprite_PartyPooperText.QueueMove(fTime, new PhantomPoint(0.5035156f, 0.27708334f), 0);
			pSprite_PartyPooperCountText.QueueMove(fTime, new PhantomPoint(0.5035156f, 0.20763889f), 0);
			pSprite_CreditsWordText.QueueMove(fTime, new PhantomPoint(0.61776316f, 0.4287879f), 0);
			pSprite_BlueBonusExplanationText.QueueMove(fTime, new PhantomPoint(0.38092107f, 0.4287879f), 0);
			pSprite_BlueBonusExplanationText.QueueScale(fTime, pSprite_BlueBonusExplanationText.GetScale(), 1, 0);
			pSprite_BonusWonText.QueueMove(fTime, new PhantomPoint(0.4993421f, 0.11060606f), 0);
        }

        /// <summary>
        /// Positions by meter slot 0 to 4 (the character constants share those numbers); any other
        /// index gets the screen centre.
        /// </summary>
        private PhantomPoint GetPointForBonusMeterFont(int iMeterFontIndex)
        {
            switch (iMeterFontIndex)
            {
                case GRANNY:
                    return new PhantomPoint(0.25585938f, 0.81041664f);
                case BOSS:
                    return new PhantomPoint(0.39101562f, 0.81041664f);
                case ALIEN:
                    return new PhantomPoint(0.5300781f, 0.81041664f);
                case SNOB:
                    return new PhantomPoint(0.6460937f, 0.81041664f);
                case BOUNCER:
                    return new PhantomPoint(0.7386719f, 0.81041664f);
                default:
                    return new PhantomPoint(0.5f, 0.5f);
            }
        }

        /// <summary>
        /// Adds the three help buttons and the 26 present buttons; the help button handlers are
        /// attached later in InitPostAssetVariables.
        /// </summary>
        public override void InitButtons()
        {
            base.InitButtons();          

            // Buttons for the paychart Previous, Exit and Next
            PhantomRect temp = new PhantomRect(PREV_BUTTON_X, PREV_NEXT_BUTTON_Y, PREV_NEXT_BUTTON_WIDTH, PREV_NEXT_BUTTON_HEIGHT);       // Button Location Data
            pButton_HelpPrevious = new PhantomButton(temp, temp);

            temp.Init(EXIT_BUTTON_X, EXIT_BUTTON_Y, EXIT_BUTTON_WIDTH, EXIT_BUTTON_HEIGHT);
            pButton_HelpExit = new PhantomButton(temp, temp);

            temp.Init(NEXT_BUTTON_X, PREV_NEXT_BUTTON_Y, PREV_NEXT_BUTTON_WIDTH, PREV_NEXT_BUTTON_HEIGHT);
            pButton_HelpNext = new PhantomButton(temp, temp);


            
			for (int i = 0; i < PRESENT_COUNT; i++)
			{
				// Each present button uses tile 3 of the present sheet as its texture.
				PhantomTexture texture = new PhantomTexture(pTileMap_PickEmPresents, 3);

				PhantomPoint midPos = GetPickemButtonMidPosition(i);
				// The hit box centre sits 15 px (0.020833 × 720) below the sprite's centre.
				midPos.y += BUTTON_Y_OFFSET;

				PhantomRect bounds = PhantomUtil.CreateRectFromCenterCoord(midPos, PRESENT_BUTTON_WIDTH, PRESENT_BUTTON_HEIGHT);
				pButtons_PickEmPresents[i] = new PhantomButton(bounds, bounds, texture, bounds, bounds);
				// All present buttons share HandlePickEmEvent, which works out the clicked button
				// itself.
				pButtons_PickEmPresents[i].buttonEventHandler = HandlePickEmEvent;
				pButtons_PickEmPresents[i].SetControlName(i + "");
				pButtons_PickEmPresents[i].SetEnabled(true);
			}

        }

        public override void InitAllOtherAssets()
        {
            base.InitAllOtherAssets();

            // Payline renderer for this slot type and all 27 lines.
            paylineRenderer = new TORVOVANPaylineRenderer(torvovanPayline, torvovanInnerPaybox, torvovanOuterPaybox, null, m_eSlotType, m_iNumberOfPaylines);
        }


        #endregion
        /// <summary>
        /// Runs after the assets exist. It wires the help buttons, creates the pick'em credit
        /// accumulator and places the win-it-again total, cashout area and meter values.
        /// </summary>
        public override void InitPostAssetVariables()
        {
            base.InitPostAssetVariables();
            
            pButton_HelpPrevious.buttonEventHandler = HelpPreviousButtonHandler;
            pButton_HelpExit.buttonEventHandler = HelpExitButtonHandler;
            pButton_HelpNext.buttonEventHandler = HelpNextButtonHandler;

            winItAgainTotalText.SetAnchorPosition(0.73828125f, 0.093055554f);
            // InitPickem resets this accumulator, so the pick'em relies on it having been created
            // here.
            pCredAccum_CurrentWinnings = new CreditAccumulator(null);

            // Cashout hit area as screen fractions.
            winItAgainCashoutButtonRect.Init(0.6820313f, 0.022222223f, 0.12109375f, 0.11666667f);

            for (int i = 0; i < winItAgainValues.Length; i++)
            {
                winItAgainValues[i].DrawAlt(0.08f);
            }

            for (int i = 0; i < winItAgainValues.Length; i++)
            {
                winItAgainValues[i].SetMysteryPosOffsetAtIndex(0.00390625f, 0, 0);
                winItAgainValues[i].SetMysteryPosOffsetAtIndex(0.0015625f, 0, 1);
                winItAgainValues[i].SetMysteryPosOffsetAtIndex(-0.00078125f, 0, 4);
            }

        }

        /// <summary>
        /// Sets game values before assets load: win-it-again plus and equals positions, 27 paylines
        /// all bet, the default bet per line, sound counts, the symbol-to-tile map, cascade state,
        /// the paychart rect, and the pick'em lists and jagged arrays.
        /// </summary>
        public override void InitPreAssetVariables()

        {
            base.InitPreAssetVariables();
            pRenterTransWIACashoutButton.xScale = 0.98f;
            // The pick'em starts idle.
            m_iSubGameState = JPP_WIA_SUBSTATE_INITIAL_STATE;
            animatingSymbolCount = 9;
            pPoint_WIAFirstPlus.Init(0.28164062f, 0.094444446f);
            pPoint_WIASecondPlus.Init(0.37929687f, 0.094444446f);
            pPoint_WIAThirdPlus.Init(0.47617188f, 0.094444446f);
            pPoint_WIAFourthPlus.Init(0.5746094f, 0.094444446f);
            pPoint_WIAEquals.Init(0.67148435f, 0.094444446f);

            m_iNumberOfPaylines = NUMBER_OF_PAYLINES;
            m_iNumberOfPaycharts = NUMBER_OF_PAYCHARTS;

            m_iFeatureBet = 23;

            m_iPaylinesBetCount = NUMBER_OF_PAYLINES;
            m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;

            m_iNumberOfSmallPaySounds = JPP_WIA_NUMBER_OF_SMALL_PAY_SOUNDS;
            m_iNumberOfNormalPayCounterLoops = JPP_WIA_NUMBER_OF_COUNTER_LOOPS;
            // map tile index so the tile map starts at symbol index 0

            indexToTile[(int)RegularReelSymbol.WILD]			= 0;
            // Identity mapping: each id points at the tile of the same number, matching the image
            // order in InitPhantomTileMaps.
            indexToTile[(int)RegularReelSymbol.RED_ORANGE]		= 1;
            indexToTile[(int)RegularReelSymbol.YELLOW]			= 2;
            indexToTile[(int)RegularReelSymbol.GREEN]			= 3;
            indexToTile[(int)RegularReelSymbol.LIGHT_BLUE]		= 4;
            indexToTile[(int)RegularReelSymbol.OCEAN]			= 5;
            indexToTile[(int)RegularReelSymbol.PURPLE]			= 6;
            indexToTile[(int)RegularReelSymbol.BAD_WORD]		= 7;
            indexToTile[(int)RegularReelSymbol.SCATTER_PRESENT] = 8; //scatter

            // Cascade state starts clear; ResetSpinBasedVariables clears it again for each spin.
            m_bDoneACollapse = false;

            cascadeCount = 0;

            // Paycharts draw over the reel plate area.
            paychartDrawRect = PhantomUtil.CreateRectFromCenterCoord(
                SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x,
                SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y,
                SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType),
                SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType));

            // Fills the present lists once; each bonus only reshuffles them.
            InitPresentPrizeAndCreditArrays();
            // Allocates the inner arrays that the texture, tile map and sprite setup writes into.
            InitBonusTileMapAndSpriteArrays();
        }


        #region GET_OVERRIDES
        /// <summary>
        /// Stats label for the pick'em id; every other id gets an empty string.
        /// </summary>
        public static string GetBonusStatsName(int iUniqueID)
        {
            if (iUniqueID == JPP_WIA_BONUS_PICKEM)
            {
                return "Bonus";
            }

            return string.Empty;
        }

        /// <summary>
        /// Beat interval per counter loop type, read by the base; unknown types fall back to 125,
        /// as for the generic ding.
        /// </summary>
        public override float GetCounterLoopBeatTime(CreditCounterLoopTypes eType)
        {
            switch (eType)
            {
                case CreditCounterLoopTypes.GENERIC_DING:
                    return 125;
                case CreditCounterLoopTypes.NORMAL:
                    return 545;
                case CreditCounterLoopTypes.SMALL_JACKPOT:
                    return 575;
                case CreditCounterLoopTypes.LARGE_JACKPOT:
                    return 526;
                default:
                    return 125;
            }
        }

        /// <summary>
        /// Large jackpot count-ups use this game's bang-up loop; other types keep the base sample.
        /// </summary>
        public override PhantomSample GetCounterLoopSFXFilename(CreditCounterLoopTypes eType)
        {
            if (eType == CreditCounterLoopTypes.LARGE_JACKPOT)
            {
                return pSample_BangUpLoop;
            }

            return base.GetCounterLoopSFXFilename(eType);
        }

        /// <summary>
        /// Symbol queries: the wild is id 0, the scatter is also the last id, 8, and there are nine
        /// ids.
        /// </summary>
        public override int GetWildSymbol()
        {
            return JPP_WIA_SYMBOL_WILD;
        }

        public override int GetScatterSymbol()
        {
            return JPP_WIA_SYMBOL_BONUS;
        }

        public override int GetLastSymbol()
        {
            return JPP_WIA_SYMBOL_BONUS;
        }

        public override int GetSymbolCount()
        {
            return JPP_WIA_SYMBOL_COUNT;
        }

        public override String GetEncouragementText()
        {
            // Random.Range over ints excludes FEATURE_BET, so rand is 0 to 12, a valid index into
            // the 13 entries.
            int rand = UnityEngine.Random.Range(0, FEATURE_BET);

            string[] list = {
                    "Good Luck",
                    "Good Luck",
                    "Good Luck",
                    "Good Luck",
                    "Good Luck",
                    "Good Luck",
                    "Good Luck",
                    "Good Luck",
                    "Good Luck",
                    "Good Luck",
                    "Good Luck",
                    "Good Luck",
                    "Good Luck"
        	};

            return list[rand];
        }

        public override void RenderGameLogoAndInfoBanners()
        {
            // Nothing to Render other than the base do
            base.RenderGameLogoAndInfoBanners();
        }

        /// <summary>
        /// Empty: this game needs no bonus coordinates, though Init still calls it.
        /// </summary>
        public override void InitBonusCoords()
        { }

        /// <summary>
        /// Award bonus wins get their own label; all other bonuses keep the base text.
        /// </summary>
        public override string GetBonusPaidText(long credits)
        {
            if (GetCurrentBonusID() == JPP_WIA_BONUS_AWARD_WIN_IT_AGAIN)
            {
                return "Win It Again Feature Pays " + credits;
            }
            else
            {
                return base.GetBonusPaidText(credits);
            }
        }

        #endregion
        #region URGSII_BONUS_STUFF
        /// <summary>
        /// Runs before the spin's payout: three or more bonus symbols anywhere on the visible grid
        /// queue the pick'em.
        /// </summary>
        protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> pQueue)
        {
            if (GetTotalNumberOfSymbolsOnReels(JPP_WIA_SYMBOL_BONUS) >= 3)
            {
                AddPickemBonusToQueue(pQueue);
            }
        }

        /// <summary>
        /// Builds the pick'em task with a SPECIFIC_SYMBOLS line listing every visible bonus cell,
        /// so the trigger display can mark them. UpdateCascade also calls it when a collapse lands
        /// three or more bonus symbols.
        /// </summary>
        private void AddPickemBonusToQueue(PhantomArrayList<BonusInformation> pQueue)
        {

            // Five or more bonus symbols also broadcast special event (0, 5).
            if (GetTotalNumberOfSymbolsOnReels(JPP_WIA_SYMBOL_BONUS) >= 5)
            {
                // Five of a kind
                SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(0, 5));
            }
            BonusInformation pickem = new BonusInformation();
            pickem.eTaskType = BonusRoundTasks.BONUS;
            pickem.iUniqueID = JPP_WIA_BONUS_PICKEM;
            pickem.bNeedsToShowPaylineInfo = true;
            pickem.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
            pickem.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            pickem.line.AddWinningSymbol(JPP_WIA_SYMBOL_BONUS);
            // The conditional gives 5 in insta spins and 3 × 1000 = 3000 otherwise.
            pickem.fTimeToShowTriggered = bInstaSpinsEnabled ? 5f : 3f * 1000f;
            pickem.fTimeToTransitionOutOf = 0;

            // Scans the visible reel rows 1 to 3.
            for (int reel = 0; reel < 5; reel++)
            {
                for (int row = 1; row < 4; row++)
                {
                    if (GetSymbolImageIndex(reel, row) == JPP_WIA_SYMBOL_BONUS)
                    {
                        pickem.line.AddSymbolOfInterest(reel, row);
                    }
                }
            }
		    AddBonusToQueue(pickem, pQueue);
        }
		
	    /// <summary>
	    /// Cascade task that keeps the HUD and shows no payline info; queued after each payout, it
	    /// makes the collapse follow the pay.
	    /// </summary>
	    private void AddCascadeBonusToQueue(PhantomArrayList<BonusInformation> pQueue)
	    {
		    BonusInformation cascade = new BonusInformation();
		    cascade.eTaskType = BonusRoundTasks.BONUS;
		    cascade.iUniqueID = JPP_WIA_BONUS_CASCADE;
		    // Five is passed as the time to show the trigger.
		    cascade.fTimeToShowTriggered = 5f;
		    cascade.bHideHUDItems = false;
		    cascade.bNeedsToShowPaylineInfo = false;
            AddBonusToQueue(cascade, pQueue);
	    }

        /// <summary>
        /// Payout task covering payline, scatter and bonus-only pays; UpdateCascade queues one
        /// before each new cascade.
        /// </summary>
        private void AddPayoutBonusToQueue(PhantomArrayList<BonusInformation> pQueue)
        {
            BonusInformation payout = new BonusInformation();
				payout.eTaskType = BonusRoundTasks.PAYOUT;
				payout.bAddPaylinePayoutsEvent = true;
				payout.bAddScatterPayoutsEvent = true;
				payout.bAddBonusOnlyPayoutEvent = true;
            AddBonusToQueue(payout, pQueue);
        }

	    /// <summary>
	    /// Runs after the spin's payout and starts the cascade chain.
	    /// </summary>
	    protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> pQueue)
	    {
            AddCascadeBonusToQueue(pQueue);
	    }

        #region INIT_BONUSES
        /// <summary>
        /// Dispatches on the bonus id after the base setup.
        /// </summary>
        public override void InitBonus()
        {
            base.InitBonus();

            switch (GetCurrentBonusID())
            {
                case JPP_WIA_BONUS_WIN_IT_AGAIN:
                    // Closing win-it-again round, preceded by special event (1, 1).
                    SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(1, 1));
        			InitWinItAgainBonus();
                    break;
                case JPP_WIA_BONUS_AWARD_WIN_IT_AGAIN:
                    // Makes the next count-up use the win-it-again bang-up sounds;
                    // PlayPayingOutSound clears the flag when it uses them.
                    bUseWinItAgainBangUp = true;
                    InitAwardWinItAgainBonus();
                    break;
                case JPP_WIA_BONUS_CASCADE: InitCascade(); break;
                case JPP_WIA_BONUS_PICKEM: InitPickem(); break;
                default:
                    break;
            }
        }

		/// <summary>
		/// One collapse step. It pays the current wins and, if any winning line remains, marks
		/// every winning cell, slides each reel's surviving symbols down into the lowest free rows
		/// and refills the rows left at the top with new cascade symbols, queuing the falling
		/// animations that UpdateCascade waits for. With no winning line the chain ends: the award
		/// is queued after three or more cascades with value, followed by the closing win-it-again
		/// bonus.
		/// </summary>
		public void InitCascade()
		{
            // pay this set of winning lines
            DoPaylinePayouts();
            // Pays this set before the grid changes.
            SetScatterPayout();

            // clear current feature trigger symbols
			for (int i = 4; i >= 0; i--)
			{
				for (int j = 2; j >= 0; j--)
				{
					// Hides every trigger overlay left from the previous payout display.
					bonusTriggerSprites[i][j].SetFadeLevel(0);
				}
			}

            for (int i = 0; i < 5; ++i)
            {
                for (int j = 0; j < 3; ++j)
                {
                    // Stops the scatter particles that RenderPaylineLayer started during the
                    // payout.
                    scatterParticleSystemSprites[i,j].QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
                }
            }
			// look to see if a new feature should be triggered
            if ( GetTotalNumberOfSymbolsOnReels(JPP_WIA_SYMBOL_BONUS) >= 3)
            {
                // Three or more scatters count as a winning group, so they are removed and
                // refilled like a payline win; the line lists every visible scatter cell.
                currentWinningLines.Add(new WinningLineInfo());
                currentWinningLines.Last().AddWinningSymbol((int)RegularReelSymbol.SCATTER_PRESENT);
                currentWinningLines.Last().winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                for (int reel = 0; reel < 5; reel++)
                {
                    for (int row = 1; row < 4; row++)
                    {
                        if (GetSymbolImageIndex(reel, row) == (int)RegularReelSymbol.SCATTER_PRESENT)
                        {
                            currentWinningLines.Last().AddSymbolOfInterest(reel, row);
                        }
                    }
                }
            }

            // Any winning line, the scatter group included, means another collapse.
            if (currentWinningLines.Size() > 0)
            {

                // pay for every symbol that pays off the screen
                bool[,] numWinningSymbols = new bool[5,3];
                // reelsToAdjust counts the removed cells per reel, which is also how many new
                // symbols that reel receives at the top.
                int[] reelsToAdjust = new int[5];
                int[] rowCeiling = new int[5];
                int symbol = 0;


                for (int reel = 0; reel < 5; reel++)
                {
                    for (int row = 0; row < 3; row++)
                        numWinningSymbols[reel,row] = false;

                    reelsToAdjust[reel] = 0;
                    rowCeiling[reel] = -1;
                }

                for (int i = 0; i < currentWinningLines.Size(); i++)
                {
                    WinningLineInfo currentLine = currentWinningLines[i];
                    // A payline win covers reels 0 to winningSymbolCount − 1 along the line's
                    // shape; three of a kind marks the line's cell on reels 0, 1 and 2.
                    if (currentLine.winningLineType == WinningLineTypes.NORMAL_PAYLINE)
                    {
                        for (int j = 0; j < currentLine.winningSymbolCount; j++)
                        {
                            // Shape rows are 1-based and the mask is 0-based, hence row − 1.
                            int row = SlotUtilityFunctions.GetPaylineShape(currentLine.paylineIndex, m_eSlotType).GetRowForReel(j);
                            numWinningSymbols[j, row - 1] = true;
                        }
                    }
                    else if (currentLine.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
                    {
                        // A symbol-group line marks every visible cell holding any of its symbol
                        // types, not only its listed positions.
                        for (int reel = 0; reel < 5; reel++)
                        {
                            for (int row = 1; row <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType); row++)
                            {
                                for (int winningSymbols = 0; winningSymbols < currentLine.winningSymbolTypes.Size(); winningSymbols++)
                                {
                                    if (GetSymbolImageIndex(reel, row) == currentLine.winningSymbolTypes[winningSymbols])
                                    {
                                        numWinningSymbols[reel,row - 1] = true;
                                    }
                                }
                            }
                        }
                    }
                }

                // see how many symbols need to be shifted down
                for (int reel = 0; reel < 5; reel++)
                {
                    // Counts the marked cells per reel; a reel with two wins gets two new symbols.
                    for (int row = 0; row < 3; row++)
                    {
                        if (numWinningSymbols[reel,row])
                        {
                            reelsToAdjust[reel]++;
                            if (rowCeiling[reel] < row) rowCeiling[reel] = row;
                        }
                    }
                }

                // Cycles the three horn samples across every scatter that lands in this step.
                int partyHornsTriggered = 0;

                float timeDelayStep = 100f;
                float delayMax = 100f;
                float rndTimeWindow = 50f;
                float animationTime = 1.25f;
                float endTime = 0;

                // we count from the bottom row of reels to the top
                for (int reel = 0; reel < 5; reel++)
                {
                    // rowIndex is the next free row from the bottom; each surviving symbol drops
                    // into it and it moves up one row. With rows 1 to 3 holding A, a win and B, B
                    // stays in row 3, A drops from row 1 to row 2, and row 1 is left for a new
                    // symbol.
                    int rowIndex = 3;
                    // Working bottom up keeps the in-place move correct: every row written to has
                    // already been read, so no unread symbol is overwritten.
                    for (int row = 3; row > 0; row--)
                    {
                        // if the reel is not a winning sym; animate that it's falling down
                        if (!numWinningSymbols[reel, row-1])
                        {
                            // The reel still holds this row's pre-collapse symbol, since only rows
                            // at or below rowIndex have been rewritten so far.
                            symbol = GetSymbolImageIndex(reel, row);

                            timeDelayStep = 100f;
                            delayMax = 100f;
                            rndTimeWindow = 50f;
                            animationTime = 1.25f;
                            endTime = 0;

                            if (!bInstaSpinsEnabled)
                            {
                                // The destination sprite jumps to the source cell and takes the
                                // survivor's tile, so the drop looks continuous; a symbol that
                                // does not move goes from its cell to itself.
                                symbolSprites[reel, rowIndex - 1].QueueMove(PhantomUtil.PhantomGetTimeMS(), SlotUtilityFunctions.GetSymbolMidPosition(reel, row, m_eSlotType), 
                                    SlotUtilityFunctions.GetSymbolMidPosition(reel, row, m_eSlotType), 0);
                                symbolSprites[reel, rowIndex - 1].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), indexToTile[symbol], indexToTile[symbol], 30f);

                                // Start delay is 100 ms per reel, plus 100 ms per row above the
                                // bottom, plus up to 50 ms at random; reel 2, row 1 therefore
                                // starts 200 + 200 + 0..50 = 400 to 450 ms from now.
                                endTime = PhantomUtil.PhantomGetTimeMS() + timeDelayStep * (float)reel + (float)(2 - (row - 1)) * delayMax +
                                          UnityEngine.Random.Range(0f, rndTimeWindow);

                                // QueueMoveAtSpeed returns the move's duration, so endTime becomes
                                // the landing time used for the horn.
                                endTime += symbolSprites[reel, rowIndex - 1].QueueMoveAtSpeed(endTime, SlotUtilityFunctions.GetSymbolMidPosition(reel, row, m_eSlotType),
                                                          SlotUtilityFunctions.GetSymbolMidPosition(reel, rowIndex, m_eSlotType), animationTime, PhantomSpriteInterpolationCurveTypes.EXPONENTIAL, 
                                                          2.0f, 0);

                                // Only scatters that actually moved get a horn.
                                if (symbol == (int)RegularReelSymbol.SCATTER_PRESENT 
                                    && rowIndex != row)
                                {
                                    pSprite_Sounds.QueuePlaySound(endTime, pSamples_PartyHorns[(partyHornsTriggered % 3)]);
                                    partyHornsTriggered++;
                                }
                            }

                            // Update the reel
                            slotReels[reel].SetSymbolType(rowIndex, symbol);
                            // The reel is updated whether or not animations run, so insta spins
                            // end with the same grid.
                            rowIndex--;
                        }
                    }
                }

                // Symbols were adjusted above; backfill the remaining open space
                for (int reel = 0; reel < 5; reel++)
                {
                    // Rows 1 to reelsToAdjust are the empty top rows after compaction; two removed
                    // cells refill rows 2 and 1. Together with the survivors, each of the reel's
                    // three sprites receives exactly one move.
                    for (int row = reelsToAdjust[reel]; row > 0; row--)
                    {
                        // New symbols come from the math model's cascade draw for this reel.
                        symbol = GetNewCascadeReelSymbol(reel);
                        timeDelayStep = 100f;
                        delayMax = 100f;
                        rndTimeWindow = 50f;
                        animationTime = 1.25f;
                        endTime = 0;

                        if (!bInstaSpinsEnabled)
                        {
                            // The sprite starts three symbol heights above its cell and falls into
                            // it with the same delay formula as the survivors.
                            symbolSprites[reel, row - 1].QueueMove(
                                PhantomUtil.PhantomGetTimeMS(), 
                                new PhantomPoint(SlotUtilityFunctions.GetSymbolMidPosition(reel, row, m_eSlotType).x,
                                SlotUtilityFunctions.GetSymbolMidPosition(reel, row, m_eSlotType).y - (SlotUtilityFunctions.GetSymbolHeight(m_eSlotType) * 3)), 0);
                            symbolSprites[reel, row - 1].QueueTileMapAnimation(
                                PhantomUtil.PhantomGetTimeMS(),
                                indexToTile[symbol], indexToTile[symbol], 30f);

                            endTime = PhantomUtil.PhantomGetTimeMS() + timeDelayStep * (float)reel + (float)(2 - (row - 1)) * delayMax +
                                      UnityEngine.Random.Range(0f, rndTimeWindow);

                            endTime += symbolSprites[reel, row - 1].QueueMoveAtSpeed(
                                endTime,
                                new PhantomPoint(SlotUtilityFunctions.GetSymbolMidPosition(reel, row, m_eSlotType).x,
                                SlotUtilityFunctions.GetSymbolMidPosition(reel, row, m_eSlotType).y - (SlotUtilityFunctions.GetSymbolHeight(m_eSlotType) * 3)),
                                SlotUtilityFunctions.GetSymbolMidPosition(reel, row, m_eSlotType),
                                animationTime, PhantomSpriteInterpolationCurveTypes.EXPONENTIAL, 2.0f, 0);

                            // Every new scatter gets a horn on landing.
                            if (symbol == (int)RegularReelSymbol.SCATTER_PRESENT)
                            {
                                pSprite_Sounds.QueuePlaySound(endTime, pSamples_PartyHorns[(partyHornsTriggered % 3)]);
                                partyHornsTriggered++;
                            }
                        }

                        // Update the reel
                        slotReels[reel].SetSymbolType(row, symbol);
                    }

                }

                // Lights the arrow pair and plays both side bursts for this cascade level; levels
                // 3 and above have no arrows. Each burst hides after 916.6667 ms, the length of
                // frames 0 to 21 at 24 fps.
                if (cascadeCount < 3 && !bInstaSpinsEnabled)
                {
                    verticalArrowSprites[0, cascadeCount].SetFadeLevel(1f);
                    verticalArrowSprites[1, cascadeCount].SetFadeLevel(1f);

                    horizontalArrowSprites[0, cascadeCount].SetFadeLevel(1f);
                    horizontalArrowSprites[1, cascadeCount].SetFadeLevel(1f);

                    winItAgainStreakyBurstArrowSprites[0, cascadeCount].QueueVisible(PhantomUtil.PhantomGetTimeMS(), true);
                    winItAgainStreakyBurstArrowSprites[0, cascadeCount].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 21, BONUS_TEST_FPS);
                    winItAgainStreakyBurstArrowSprites[0, cascadeCount].QueueVisible(PhantomUtil.PhantomGetTimeMS() + 916.6667f, false);

                    winItAgainStreakyBurstArrowSprites[1, cascadeCount].QueueVisible(PhantomUtil.PhantomGetTimeMS(), true);
                    winItAgainStreakyBurstArrowSprites[1, cascadeCount].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 21, BONUS_TEST_FPS);
                    winItAgainStreakyBurstArrowSprites[1, cascadeCount].QueueVisible(PhantomUtil.PhantomGetTimeMS() + 916.6667f, false);
                }

                // Play the win level sound for this cascade
                var iTemp = Mathf.Min(cascadeCount, 2);
                // The win level sound index is the cascade count capped at 2.
                pSprite_Sounds.QueuePlaySound(PhantomUtil.PhantomGetTimeMS(), winItAgainWinLevelsSamples[iTemp]);

                // Sparkle effect after cursor
                if (cascadeCount == 2 && CountTotalValue() > 0 && !bInstaSpinsEnabled)
                {
                    // On the third collapse (count 2) with a nonzero meter total, the sparkle
                    // loops start and all six bursts restart. Each level's dummy action ends 500
                    // ms after the previous level's, staggering them.
                    StartSparkleLoopSprites(PhantomUtil.PhantomGetTimeMS());

                    for (int side = 0; side < 2; side++)    //left(0) or right(1)
                    {
                        for (int i = 0; i < 3; i++)
                        {
                            winItAgainStreakyBurstArrowSprites[side, i].ClearActionsQueue();
						    winItAgainStreakyBurstArrowSprites[side, i].QueueVisible(PhantomUtil.PhantomGetTimeMS(), true);
						    winItAgainStreakyBurstArrowSprites[side, i].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 21, BONUS_TEST_FPS);
                            winItAgainStreakyBurstArrowSprites[side, i].QueueDummyAction(PhantomUtil.PhantomGetTimeMS() + 916.6667f + (i * 500), 0f);
                        }
                    }
                }

                // Lines are cleared so the next payout starts from the new grid.
                ClearWinningLines();
            }
            else
            {
                // No win is left, so the chain ends. Three or more cascades with value push the
                // award, then the closing win-it-again bonus is pushed after it.
                if (cascadeCount >= 3 && CountTotalValue() > 0)
                {
                    BonusInformation b = new BonusInformation();
					b.iUniqueID = JPP_WIA_BONUS_AWARD_WIN_IT_AGAIN;
					b.eTaskType = BonusRoundTasks.BONUS;
					b.m_bUsePayoutTaskQueue = false;
                    b.bHideHUDItems = false;
                    b.bNeedsToShowPaylineInfo = true;
                    b.fTimeToShowTriggered = 5;
                    b.fTimeToTransitionOutOf = 0;
	                b.bAddBonusOnlyPayoutEvent = true;
	                b.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			        GetRelevantTaskQueue().PushBack(b);
                }

                BonusInformation cascadeOver = new BonusInformation();
				cascadeOver.iUniqueID = JPP_WIA_BONUS_WIN_IT_AGAIN;
				cascadeOver.eTaskType = BonusRoundTasks.BONUS;
				cascadeOver.m_bUsePayoutTaskQueue = false;
                cascadeOver.bHideHUDItems = false;
                cascadeOver.bNeedsToShowPaylineInfo = false;
                cascadeOver.fTimeToShowTriggered = 5;
                cascadeOver.fTimeToTransitionOutOf = 0;
                GetRelevantTaskQueue().PushBack(cascadeOver);

                // Hands control back so the pushed tasks can run.
                CheckPayoutStatus();
            }
        }

        #endregion

        public override void HandleReelLandedEvent(int reel, int row)
        {
            base.HandleReelLandedEvent(reel, row);
        }
        #endregion
        /// <summary>
        /// Per-frame update, dispatched on the bonus id after the base update.
        /// </summary>
        public override void UpdateBonus()
        {
            base.UpdateBonus();

            switch (GetCurrentBonusID())
            {
                case JPP_WIA_BONUS_WIN_IT_AGAIN:
                    UpdateWinItAgainBonus();
                    break;
                case JPP_WIA_BONUS_AWARD_WIN_IT_AGAIN:
                    UpdateAwardWinItAgainBonus();
                    break;
                case JPP_WIA_BONUS_CASCADE:
                    UpdateCascade();
                    break;
                case JPP_WIA_BONUS_PICKEM:
                    UpdatePickem();
                    break;
                default:
                    break;

            }
        }

        /// <summary>
        /// Waits until every symbol sprite has finished its queued moves, then snaps all fifteen to
        /// their grid cells, counts the cascade and queues the next round: a pick'em if three or
        /// more bonus symbols landed, a payout of the new grid, and another cascade.
        /// </summary>
        public void UpdateCascade()
        {
            bool done = true;

            for (int reel = 0; reel < 5; reel++)
            {
                for (int row = 0; row < 3; row++)
                {
                    if (!symbolSprites[reel, row].ActionsComplete())
                        done = false;
                }
            }

            if (done)
            {
                for (int reel = 0; reel < 5; reel++)
                {
                    for (int row = 0; row < 3; row++)
                    {
                        symbolSprites[reel, row].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel, row+1, m_eSlotType));
                    }
                }

                // cascadeCount now equals the number of finished collapses, so the first collapse
                // makes it 1.
                cascadeCount++;
                // Makes PaidForSpin return false until ResetSpinBasedVariables; the spin and
                // payout events carry that flag.
                m_bDoneACollapse = true;
                ClearWinningLines();
                // Clears credits left from the previous pay, so the next payout starts from zero.
                m_i64CreditsToPayout = 0;
                if (GetTotalNumberOfSymbolsOnReels(JPP_WIA_SYMBOL_BONUS) >= 3)
                {
                    AddPickemBonusToQueue(GetRelevantTaskQueue());
                }
                // Payout goes before cascade, so each collapse pays before the next one runs.
                AddPayoutBonusToQueue(GetRelevantTaskQueue());
                AddCascadeBonusToQueue(GetRelevantTaskQueue());
                
                CheckPayoutStatus();
            }

        }

        /// <summary>
        /// False once a collapse has happened in this spin, true otherwise.
        /// </summary>
        public override bool PaidForSpin()
        {
            if (m_bDoneACollapse)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Draws the active bonus. The cascade case repeats RenderReelStuff's layers but draws the
        /// symbol sprites in place of RenderSymbolsLayer, so the falling sprites are shown.
        /// </summary>
        public override void RenderBonusRound()
        {

            switch (GetCurrentBonusID())
            {
                case JPP_WIA_BONUS_WIN_IT_AGAIN:
                    RenderWinItAgainBonus();
                    break;
                case JPP_WIA_BONUS_AWARD_WIN_IT_AGAIN:
                    RenderAwardWinItAgainBonus();
                    break;
                case JPP_WIA_BONUS_CASCADE:
                    RenderReelPlateLayer();
                    RenderCaseDenomination();
                    RenderGameLogoAndInfoBanners();
                    RenderSlotCaseButtons();
                    RenderPreSymbolLayer();
                    for (int reel = 0; reel < 5; reel++)
                    {
                        for (int row = 0; row < 3; row++)
                        {
                            // Each sprite is clipped to the reels window, hiding whatever part
                            // lies above or below it.
                            DrawUtils.SetClipRect(SlotUtilityFunctions.GetSlotReelsClipRect(m_eSlotType));
                            symbolSprites[reel, row].Update();
                            symbolSprites[reel, row].Draw();
                            DrawUtils.UnSetClipRect();
                        }
                    }
                    RenderSavedSymbolsLayer();
                    RenderSymbolOverlayLayer();
                    RenderPaylineLayer();
                    RenderPaylineOverlayLayer();
                    RenderSymbolsSecondLayer();
                    RenderCreditAndBetInformation();
                    RenderDashboardInformationText();
                    RenderSkittles();
                    RenderGameOverlay();

                    break;
                case JPP_WIA_BONUS_PICKEM:
                    RenderPickem();
                    break;
                default:
                    break;
            }
        }

        public override void RenderSymbolsSecondLayer()
        {
			base.RenderSymbolsSecondLayer();
			
			// Draws the trigger overlays above the symbols, from reel 4 to 0 and bottom row to
			// top.
			for (int reel = 4; reel >= 0; reel--)
			{
				for (int row = 2; row >= 0; row--)
				{
                    bonusTriggerSprites[reel][row].Update();
                    bonusTriggerSprites[reel][row].Draw();
				}
			}
			
        }

        /// <summary>
        /// Draws payline feedback by game state: every bet line while placing bets with solid lines
        /// shown, the current winning line during payouts, and payboxes around the trigger symbols
        /// while a bonus or free spins trigger is shown.
        /// </summary>
        public override void RenderPaylineLayer()
        {
            myGameState = m_eGameState;
            bool[,] drawBox = new bool[5, 3];
            for (int i = 0; i < 5; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    drawBox[i, j] = false;
                }
            }

            if (m_bShowingSolidPaylines && m_eGameState == GameStates.PLACING_BETS && m_iPaylinesBetCount > 0)
            {
                for (int i = 0; i < m_iPaylinesBetCount; i++)
                {
                    paylineRenderer.DrawPayline(i, 0, 0, true);
                }
            }
            else if ((m_eGameState == GameStates.SHOWING_PAYOUTS || m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND))
            {
                // AdvanceWinningLines steps m_iCurrentWinningLineIndex.
                if (m_iCurrentWinningLineIndex >= 0 && currentWinningLines.Size() > 0)
                {
                    WinningLineInfo line = currentWinningLines[m_iCurrentWinningLineIndex];
                    if (line.winningLineType == WinningLineTypes.NORMAL_PAYLINE)
                    {
                        paylineRenderer.DrawPayline(line.paylineIndex, line.winningSymbolCount, line.creditsWon);
                    }
                    else if (line.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
                    {
                        for (int i = 0; i < line.symbolsOfInterest.Size(); i++)
                        {
                            SlotSymbolPosition curSlotPos = line.symbolsOfInterest[i];
                            //If the particles are not playing
                            if (scatterParticleSystemSprites[curSlotPos.reel, curSlotPos.row - 1].ActionsComplete())
                            {
                                // Starts a cell's scatter particles only when they are idle, so
                                // the effect is not restarted every frame.
                                scatterParticleSystemSprites[curSlotPos.reel, curSlotPos.row - 1].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                            }
                            drawBox[curSlotPos.reel, curSlotPos.row - 1] = true;
                        }
                    }
                }
            }
            else if (m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED || m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED)
            {
                if (currentWinningLines.Size() > 0)
                {
                    WinningLineInfo line = currentWinningLines[0];
                    if (DrawPayboxesAroundSpecificSymbols(line.GetWinningSymbol()) && line.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
                    {
                        for (int i = 0; i < line.symbolsOfInterest.Size(); i++)
                        {
                            SlotSymbolPosition curSlotPos = line.symbolsOfInterest[i];
                            paylineRenderer.DrawPaybox(curSlotPos.reel, curSlotPos.row, line.creditsWon, line.payboxColor);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears the cascade state for each spin: the collapse flag, the arrow fades and the
        /// cascade count. The fades are skipped in insta spins, where the arrows are never lit.
        /// </summary>
        public override void ResetSpinBasedVariables()
        {
            base.ResetSpinBasedVariables();
            
            m_bDoneACollapse = false;
            if (!bInstaSpinsEnabled)
            {
                for (int side = 0; side < 2; side++)    //left(0) or right(1)
                {
                    for (int i = 0; i < 3; i++)
                    {
					    verticalArrowSprites[side,i].SetFadeLevel(0);
					    horizontalArrowSprites[side,i].SetFadeLevel(0);
                    }
                }
            }
            cascadeCount = 0;
        }


        /// <summary>
        /// Draws the reels over rows 0 to 5. While spinning, only the symbol sprites for rows 1 to
        /// 3 are drawn. Otherwise each reel row is drawn from its symbol id with an alpha taken
        /// from the reel's fade state, and animating winners go through RenderSymbolAnimation.
        /// </summary>
        public override void RenderSymbolsLayer()
        {
            int reel = 0;
            int row = 0;
            float x = 0.0f;
            float y = 0.0f;
            RenderTransform rt = new RenderTransform();
            
            for (reel = 0; reel < 5; reel++)
            {
                for (row = 0; row < 6; row++)
                {
                    // Sprites for rows 1 to 3 update every frame, drawn or not, so their queued
                    // actions keep advancing.
                    if (row > 0 && row < 4)
                    {
                        symbolSprites[reel, row - 1].Update();
                    }

                    if (spinning)
                    {
                        if (row > 0 && row < 4)
                        {
                            DrawUtils.SetClipRect(SlotUtilityFunctions.GetSlotReelsClipRect(m_eSlotType));
                            symbolSprites[reel, row - 1].Draw();
                            DrawUtils.UnSetClipRect();
                        }
                        continue;
                    }
                    else if (slotReels[reel].iFadeState == ReelFadeStates.INVISIBLE || slotReels[reel].slotSymbolAnimStates[row] == SymbolAnimStates.INVISIBLE)
                    {
                        continue; // nothing to draw
                    }
                    else
                    {
                        if (slotReels[reel].iFadeState == ReelFadeStates.FADE_IN)
                        {
                            // The fade-in alpha is elapsed time over fade length; 200 ms into a
                            // 400 ms fade gives 0.5.
                            rt.color.a = (PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength;
                        }
                        else if (slotReels[reel].iFadeState == ReelFadeStates.FADE_OUT)
                        {
                            rt.color.a = 1.0f - (PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength;
                        }
                        else // Standing still
                        {
                            rt.color.a = 1.0f;
                        }

                        // Clamped to 0..1, since the elapsed time can pass the fade length.
                        if (rt.color.a > 1.0f)
                        {
                            rt.color.a = 1.0f;
                        }
                        else if (rt.color.a < 0.0f)
                        {
                            rt.color.a = 0.0f;
                        }

                        PhantomPoint pt = SlotUtilityFunctions.GetSymbolMidPosition(reel, row, m_eSlotType);
                        x = pt.x;
                        // Adds the reel's current scroll offset to the row's y.
                        y = pt.y + slotReels[reel].fCurrentYOffset;

                        // Animating symbols on visible rows go through RenderSymbolAnimation
                        // unless the base draws them on the second layer.
                        if (slotReels[reel].slotSymbolAnimStates[row] == SymbolAnimStates.ANIMATING &&
                            row >= 1 && row <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType))
                        {
                            if (!SymbolAnimatesOnSecondLayer(slotReels[reel].slotSymbolTypes[row]))
                            {
                                RenderSymbolAnimation(slotReels[reel].slotSymbolTypes[row], reel, row);
                            }

                        }
                        else
                        {
                            DrawUtils.SetClipRect(SlotUtilityFunctions.GetSlotReelsClipRect(m_eSlotType));
                            // Static symbols are drawn from the animatingSymbols entry for the
                            // symbol id.
                            animatingSymbols[slotReels[reel].slotSymbolTypes[row]].DrawMid(x, y, false, rt);
                            DrawUtils.UnSetClipRect();
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Draws an animating symbol with the reel's fade alpha; a reel that is standing still
        /// draws at full alpha.
        /// </summary>
        public override void RenderSymbolAnimation(int symbolType, int reel, int row)
        {
            RenderTransform rt = new RenderTransform();
            if (slotReels[reel].iFadeState == ReelFadeStates.FADE_IN)
            {
                rt.color.a = (PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength;
            }
            else if (slotReels[reel].iFadeState == ReelFadeStates.FADE_OUT)
            {
                rt.color.a = 1.0f - ((PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength);
            }
            else // Shouldn't be hit
            {
                rt.color.a = 1.0f;
            }

            if (rt.color.a > 1.0f)
            {
                rt.color.a = 1.0f;
            }
            else if (rt.color.a < 0.0f)
            {
                rt.color.a = 0.0f;
            }

            PhantomPoint pt = SlotUtilityFunctions.GetSymbolMidPosition(reel, row, m_eSlotType);
            float x = pt.x;
            float y = pt.y + slotReels[reel].fCurrentYOffset;
            // The scatter art is moved 1 px right (0.00078125 × 1280) and 9 px up (0.0125 × 720).
            if (symbolType == (int)RegularReelSymbol.SCATTER_PRESENT)
            {
                y -= .0125f;
                x += .00078125f;
            }
            animatingSymbols[symbolType].DrawMid(x, y, true, rt);
        }

        public override void DoPaylinePayouts()
        {
            base.DoPaylinePayouts();
        }

        /// <summary>
        /// Only id 0 is wild.
        /// </summary>
        public override bool SymbolIsWild(int symbolType)
        {
            return symbolType == 0;
        }
        
        /// <summary>
        /// Full reel scene in the same layer order as the cascade render, but drawing the symbols
        /// through RenderSymbolsLayer.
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
            RenderSymbolsSecondLayer();
            RenderCreditAndBetInformation();
            RenderDashboardInformationText();
            RenderSkittles();
            RenderGameOverlay();
        }

        public override String GetFreeSpinsPaidText(long credits)
        {
            return "Bonus Pay " + credits;
        }

        public override void PreSpinCleanUp()
        {
            base.PreSpinCleanUp();
        }

        /// <summary>
        /// Steps to the next winning line, wrapping to 0 and flagging that all lines were shown,
        /// then restarts the symbol animations and stops the winning-symbol and wild samples.
        /// </summary>
        public override void AdvanceWinningLines()
        {

            int pCurrentWinningLineIndex = m_iCurrentWinningLineIndex;
            // With a single winning line the index wraps back to 0, so m_bChangedPaylines stays
            // false.
            if ((m_iCurrentWinningLineIndex += 1) >= currentWinningLines.Size())
            {
                m_iCurrentWinningLineIndex = 0;
                m_bShownAllWinningPaylines = true;
            }
            if (m_iCurrentWinningLineIndex != pCurrentWinningLineIndex)
            {
                m_bChangedPaylines = true;
            }
            paylineRenderer.SetLastPaylineChangedTime();

            SetAllWinningSymbolsToAnimate();
            RestartSymbolAnimations();
		    m_pSampleWinningSymbol.Stop();
	        m_pSampleWinningWild.Stop();
        }

        /// <summary>
        /// For a symbol-group line, each cell's trigger overlay fades in, plays frames 0 to 15 at
        /// 24 fps and fades out at 666.6667 ms, the length of those 16 frames. Payline wins get
        /// nothing here, and insta spins skip it.
        /// </summary>
        public override void SetAllWinningSymbolsToAnimate()
        {
            if (bInstaSpinsEnabled)
                return;

            float time = PhantomUtil.PhantomGetTimeMS();
            if (m_iCurrentWinningLineIndex >= 0 && m_iCurrentWinningLineIndex < currentWinningLines.Size())
            {
                WinningLineInfo pCurrentWinningLine = currentWinningLines[m_iCurrentWinningLineIndex];
                if (pCurrentWinningLine.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
                {
                    for (int i = 0; i < pCurrentWinningLine.symbolsOfInterest.Size(); i++)
                    {
                        SlotSymbolPosition slotPosition = pCurrentWinningLine.symbolsOfInterest[i];
                        bonusTriggerSprites[slotPosition.reel][slotPosition.row - 1].QueueFade(time, 1.0f, 0f);

                        bonusTriggerSprites[slotPosition.reel][slotPosition.row - 1].QueueTileMapAnimation(time, 0, 15, BONUS_TEST_FPS, 1, 16, 0, PhantomSpriteInterpolationCurveTypes.NONE, 0f, 0f);

                        bonusTriggerSprites[slotPosition.reel][slotPosition.row - 1].QueueFade(time + 666.6667f, 0f, 0f);
                    }
                }
            }

        }

        public override void UpdateGame()
        {

            base.UpdateGame();
            
			// The timer and sound sprites update every frame, whatever screen is showing.
			pSprite_Timer.Update();
			pSprite_CreditCounterTimer.Update();
			pSprite_WinItAgainTextTurnerOffer.Update();
			pSprite_Sounds.Update();

			// Screen fractions for the six win-it-again meter values, re-sent to every meter value
			// each frame.
			float[] xArr   = new float[] { 0.23125f, 0.33007812f, 0.42734376f, 0.521875f, 0.6203125f, 0.7015625f };
			float[] yArr   = new float[] { 0.10138889f, 0.10138889f, 0.10138889f, 0.10138889f, 0.10138889f, 0.10138889f };

			for (int i = 0; i < winItAgainValues.Length; i++)
			{
				winItAgainValues[i].SetWinValuePositions(xArr, yArr);
			}

        }

        #region RENDER OVERRIDES
        /// <summary>
        /// Overlay stack, drawn in order: anticipation, five-of-a-kind, the win-it-again effects
        /// and cashout popup, the server wait text only while waiting, then the transition and the
        /// balloon particles on top.
        /// </summary>
        public override void RenderGameOverlay()
        {
            if (bDoingAnticipation)
            {
                anticipationAnimatingTileMap.Update();
                anticipationAnimatingTileMap.DrawMid(SlotUtilityFunctions.GetSymbolMidPosition(anticipationReel, 2, m_eSlotType), null);
            }

            fiveOfAKindSprite.Draw();
            winItAgainMysteryBoostExplosionSprite.Update();
            winItAgainMysteryBoostExplosionSprite.Draw();
            winItAgainRetnaBurnSprite.Update();
            winItAgainRetnaBurnSprite.Draw();
            winItAgainSwipeFromWinMeterSprite.Update();
            winItAgainSwipeFromWinMeterSprite.Draw();
            winItAgainSwipeFromWIASprite.Update();
            winItAgainSwipeFromWIASprite.Draw();

            playButtonParticleSprite.Update();
            playButtonParticleSprite.Draw();

            winItAgainCashoutPopupSprite.Update();
            winItAgainCashoutPopupSprite.Draw();

            winItAgainCashoutSorryHeaderSprite.Update();
            winItAgainCashoutSorryHeaderSprite.Draw();

            winItAgainCashoutSorryFooterSprite.Update();
            winItAgainCashoutSorryFooterSprite.Draw();

            winItAgainCashoutWinHeaderSprite.Update();
            winItAgainCashoutWinHeaderSprite.Draw();

            winItAgainCashoutWinFooterSprite.Update();
            winItAgainCashoutWinFooterSprite.Draw();

            winItAgainCashoutTextSprite.Update();
            winItAgainCashoutTextSprite.Draw();

            if (waitingForServerOnWinItAgainCashout)
            {
                winItAgainServerText.Update();
                winItAgainServerText.Draw(null);
            }

			pSprite_Transition.Update();
			pSprite_Transition.Draw();
			
			// Balloon Particle Sprite
			pSprite_BalloonParticle.Update();
			pSprite_BalloonParticle.Draw();
        }

        // render the cascade arrows and bursts over the reel plate
        public override void RenderReelPlateLayer()
        {
            base.RenderReelPlateLayer();

            // Arrows update and draw every frame; unlit ones sit at fade 0.
            for (int side = 0; side < 2; side++)    //left(0) or right(1)
            {
                for (int i = 0; i < 3; i++)
                {
                    verticalArrowSprites[side,i].Update();
					verticalArrowSprites[side,i].Draw();
					
					horizontalArrowSprites[side,i].Update();
					horizontalArrowSprites[side,i].Draw();
                }
            }

            //render the green burst
            for (int side = 0; side < 2; side++)    //left(0) or right(1)
            {
                for (int i = 0; i < 3; i++)
                {
                    // While the base shows the streaky burst, any idle arrow burst restarts with
                    // 22 frames followed by a 1500 ms dummy, so each one loops every 1.5 s.
                    if (winItAgainShowingStreakyBurst && winItAgainStreakyBurstArrowSprites[side, i].ActionsComplete())
                    {
                        winItAgainStreakyBurstArrowSprites[side, i].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 21, BONUS_TEST_FPS);
                        winItAgainStreakyBurstArrowSprites[side, i].QueueDummyAction(PhantomUtil.PhantomGetTimeMS() + 1500f, 0f);
                    }

                    winItAgainStreakyBurstArrowSprites[side, i].Update();
                	winItAgainStreakyBurstArrowSprites[side, i].Draw();
                }
            }

			RenderTransform rt = new RenderTransform();
			// The total's alpha follows pSprite_WinItAgainTextTurnerOffer's fade, which the award
			// blinks off and on.
			rt.color.a = pSprite_WinItAgainTextTurnerOffer.GetFadeLevel();

			winItAgainTotalText.DrawWithinWidth(0.12f, rt);
        }

        /// <summary>
        /// Also hides every arrow burst at the same time.
        /// </summary>
        public override void StopSparkleLoopSprites(float time)
        {
            base.StopSparkleLoopSprites(time);

            for (int side = 0; side < 2; side++)    //left(0) or right(1)
            {
                for (int i = 0; i < 3; i++)
                {
                    winItAgainStreakyBurstArrowSprites[side, i].QueueVisible(time, false);
                }
            }
        }
        #endregion

        #region USEFUL FUNCTIONS
        /*=============================================================================
        FUNCTION: GetNewMainReelSymbol

        DESCRIPTION: Get New Main Reel Symbol

        INPUT: reel
        OUTPUT: spin result
        =============================================================================*/
        public int GetNewMainReelSymbol(int reel)
        {
            // Main reel draw for one cell; the cast requires a JackpotPartyMathClass model.
            return ((JackpotPartyMathClass)mathModel).GetMainReelSymbol(reel);
        }

        public int GetNewCascadeReelSymbol(int reel)
        {
            // Draw used to refill cells in a cascade.
            return ((JackpotPartyMathClass)mathModel).GetCascadeReelSymbol(reel);
        }

        #endregion

        #region HANDLE_SPINNING_REELS_EVENT
        /*=============================================================================
            FUNCTION: SetAllReelsToSpin

            DESCRIPTION: Set up the reels spin

            OUTPUT: none
        =============================================================================*/
        
        public override void SetAllReelsToSpin()
        {
            // Announces the spin; it counts as free during free spins or when a collapse has
            // already happened in this spin.
            SlotEventDispatcher.Broadcast(new SlotEventSpinStarted(m_iPaylinesBetCount, m_iNumberOfPaylines, m_iBetPerLine, m_iMaxBetPerLine,
                GetTotalBetAmount(true), GetMaxBet(), m_bDoingFreeSpins || !PaidForSpin(), GetTotalFeatureBet(), m_iLinesPerBet));

            if (!bInstaSpinsEnabled)
            {
                StartStoryboardMusic();
            }

            int partyHornsTriggered = 0;
            int symbolType;

            // Picks and animates every cell now: the reels hold the outcome at once, while the
            // sprites show it over time.
            for (int reel = 0; reel < 5; reel++)
            {
                for (int row = 0; row < 3; row++)
                {
                    // Each cell is drawn independently from the reel's main strip.
                    symbolType = GetNewMainReelSymbol(reel);
                    // A cheat spin keeps the symbol already on the reel row.
                    if (bShouldNextSpinBeCheat)
                    {
                        symbolType = slotReels[reel].GetReelSymbol(row + 1); //need to get middle symbols so add 1
                    }

                    float timeDelayStep = 100f;
                    float delayMax = 100f;
                    float rndTimeWindow = 50f;
                    float animationTime = 1.25f;
                    float endTime = 0;

                    if (!bInstaSpinsEnabled)
                    {
                        // Exit drop: the old symbol moves three symbol heights down after 100 ms
                        // per reel, 100 ms per row above the bottom and up to 50 ms at random.
                        // Reel 0's bottom row leaves at 0 to 50 ms, reel 4's top row at 600 to 650
                        // ms.
                        symbolSprites[reel, row].QueueMoveAtSpeed(PhantomUtil.PhantomGetTimeMS() + (timeDelayStep * (float)reel) + (float)(2 - row) * delayMax + UnityEngine.Random.Range(0f, rndTimeWindow),
                                              SlotUtilityFunctions.GetSymbolMidPosition(reel, row + 1, m_eSlotType), new PhantomPoint(SlotUtilityFunctions.GetSymbolMidPosition(reel, row + 1, m_eSlotType).x,
                                              SlotUtilityFunctions.GetSymbolMidPosition(reel, row + 1, m_eSlotType).y + SlotUtilityFunctions.GetSymbolHeight(m_eSlotType) * 3),
                                              animationTime, PhantomSpriteInterpolationCurveTypes.EXPONENTIAL, 2.0f, 0);
							// The tile changes at +1000 ms, while the sprite is outside the
							// window.
							symbolSprites[reel, row].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 1000f, indexToTile[symbolType], indexToTile[symbolType], 30f);
							
							// Entry drop: the same formula plus 1000 ms with a new random part,
							// falling from three symbol heights above into the cell; endTime ends
							// up as the landing time.
							endTime = PhantomUtil.PhantomGetTimeMS() + 1000f + timeDelayStep * (float)reel + (float)(2 - row) * delayMax + UnityEngine.Random.Range(0f, rndTimeWindow);
                            endTime += symbolSprites[reel, row].QueueMoveAtSpeed(endTime, new PhantomPoint(SlotUtilityFunctions.GetSymbolMidPosition(reel, row + 1, m_eSlotType).x,
                                              SlotUtilityFunctions.GetSymbolMidPosition(reel, row + 1, m_eSlotType).y - SlotUtilityFunctions.GetSymbolHeight(m_eSlotType) * 3),
                                              SlotUtilityFunctions.GetSymbolMidPosition(reel, row + 1, m_eSlotType), animationTime, PhantomSpriteInterpolationCurveTypes.EXPONENTIAL, 2.0f, 0);

                            // Each landing scatter gets the next horn.
                            if (symbolType == (int)RegularReelSymbol.SCATTER_PRESENT)
                            {
                                pSprite_Sounds.QueuePlaySound(endTime, pSamples_PartyHorns[(partyHornsTriggered % 3)]);
                                partyHornsTriggered++;
                            }
                        }
                        else // skip animations if skipping
                        {
                            // Insta spins set the tile and position at once; indexToTile maps each
                            // id to the same number, so the symbol type serves as the tile.
                            symbolSprites[reel, row].SetCurrentTile(symbolType);
                            symbolSprites[reel, row].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel, row + 1, m_eSlotType));
                        }
                        // Reel rows are 1-based, hence row + 1.
                        slotReels[reel].SetSymbolType(row + 1, symbolType);
                }
            }

            // RenderSymbolsLayer draws the sprites instead of the reel symbols until
            // UpdateSpinningReelsState sees every sprite settle.
            spinning = true;
            PlaySlotSoundEffect(SoundTypes.LEVER_PULL);

            for (int i = 0; i < 5; i++)
            {
                slotReels[i].bAlwaysAdjustWhenStopping = true;
            }

            // Takes the next of the 16 tracks in turn and starts it.
            spinMusic = pSamples_NorvaTixs[iCurrentNorvaTix++ % pSamples_NorvaTixs.Length];
            spinMusic.Play();
        }

        /// <summary>
        /// Ends the spin once every symbol sprite has finished. It clears the spinning flag, stops
        /// the storyboard music, moves to SHOWING_PAYOUTS, clears lines, checks payouts, blanks the
        /// message and fades the spin track over 100 ms.
        /// </summary>
        public override void UpdateSpinningReelsState()
        {
            bool allAnimationsDone = true;

            for (int i = 0; i < 5; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    if (!symbolSprites[i, j].ActionsComplete())
                    {
                        allAnimationsDone = false;
                    }
                }
            }

            if (allAnimationsDone)
            {
                spinning = false;
                StopStoryboardMusic();
                m_eGameState = GameStates.SHOWING_PAYOUTS;

                ClearWinningLines();
                CheckPayoutStatus();
                SetMessageText("", new PhantomColor(1, 1, 1, 1));
                spinMusic.SetFadeOut(100);
            }
        }
        #endregion

        #region SPECIAL_EVENTS
        /// <summary>
        /// Empty: trigger symbols animate through InitBonusTriggered instead.
        /// </summary>
        public override void SetTriggeredBonusSymbolsToAnimate(WinningLineInfo line)
        {}

        #endregion

        #region RENDER_INFO_CALLS

        /// <summary>
        /// Also draws the cascade count text, since the scene renders call this every frame.
        /// </summary>
        public override void RenderCreditAndBetInformation()
        {
            // Meter 0 shows credits and meter 1 the total bet, formatted for the denomination.
            pSprites_MeterText[0].SetText(PhantomSlotUtil.GetCreditsString(m_iCredits, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));
            pSprites_MeterText[1].SetText(PhantomSlotUtil.GetCreditsString(GetTotalBetAmount(), m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));
            pText_CascadeCount.SetText(cascadeCount.ToString());
            pText_CascadeCount.Update();
            pText_CascadeCount.Draw(null);
        }

        /// <summary>
        /// The help buttons need per-frame updates to register clicks while the paycharts show.
        /// </summary>
        public override void UpdatePaycharts()
        {
            base.UpdatePaycharts();

            pButton_HelpPrevious.Update();
            pButton_HelpExit.Update();
            pButton_HelpNext.Update();
        }

        #region RENDER_PAYCHARTS
        public override void RenderPaycharts()
        {
            // Page rect 240 px from the left and 10 px from the top, 800 × 600 px (0.1875 and
            // 0.625 of 1280 wide).
            PhantomRect rect = new PhantomRect(.1875f, 10 / 720f, 0.625f, 600 / 720f);

            switch (m_iCurrentPaychartIndex)
            {
                case 0: pPage1_Texture.Draw(rect); break;
                case 1: pPage2_Texture.Draw(rect); break;
                case 2: pPage3_Texture.Draw(rect); break;
                case 3: pPage4_Texture.Draw(rect); break;
                case 4: pPage5_Texture.Draw(rect); break;
                case 5: pPage6_Texture.Draw(rect); break;
                case 6: pPage7_Texture.Draw(rect); break;
                case 7: pPage8_Texture.Draw(rect); break;
                default: break;
            }
            // Render the buttons

            pSprite_HelpButtons.Draw();
        }
        #endregion


        /// <summary>
        /// Empty: this game draws no reel-plate buttons.
        /// </summary>
        public override void RenderReelPlateButtons()
        {}


        /// <summary>
        /// Empty: no dashboard text either.
        /// </summary>
        public override void RenderDashboardInformationText()
        {}
        #region PAYING_OUT_UPDATES

        /// <summary>
        /// Sets the count-up length from the win size and starts the bang-up loop. The win is
        /// measured in bets per line, mapped to a timing level 1 to 19, nudged by the total bet and
        /// clamped. The level then picks a length in ms that is stored in
        /// m_fFreeSpinsMusicFadeInDelay, which UpdatePayingOutState uses as the count-up time.
        /// </summary>
        public override void PlayPayingOutSound()
        {
            // Guarantees at least 2000 ms before the pay state may finish.
            pSprite_CreditCounterTimer.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 2000f);
            // Integer division: a 300-credit win at 2 per line gives 150, which passes the 129
            // threshold and yields level 9.
            long winMultiplier = GetTotalWinAmount() / m_iBetPerLine;
            int iTimingLevel = 0;
            if (winMultiplier > 10000000)
                iTimingLevel = 19;
            else if (winMultiplier > 1500)
                iTimingLevel = 18;
            else if (winMultiplier > 1250)
                iTimingLevel = 17;
            else if (winMultiplier > 1000)
                iTimingLevel = 16;
            else if (winMultiplier > 800)
                iTimingLevel = 15;
            else if (winMultiplier > 520)
                iTimingLevel = 14;
            else if (winMultiplier > 281)
                iTimingLevel = 13;
            else if (winMultiplier > 241)
                iTimingLevel = 12;
            else if (winMultiplier > 201)
                iTimingLevel = 11;
            else if (winMultiplier > 161)
                iTimingLevel = 10;
            else if (winMultiplier > 129)
                iTimingLevel = 9;
            else if (winMultiplier > 97)
                iTimingLevel = 8;
            else if (winMultiplier > 65)
                iTimingLevel = 7;
            else if (winMultiplier > 41)
                iTimingLevel = 6;
            else if (winMultiplier > 33)
                iTimingLevel = 5;
            else if (winMultiplier > 25)
                iTimingLevel = 4;
            else if (winMultiplier > 17)
                iTimingLevel = 3;
            else if (winMultiplier > 9)
                iTimingLevel = 2;
            else
                iTimingLevel = 1;
            // this is to artificially speed up low paying games, making them a bit more exciting
            if (m_iBetPerLine * m_iPaylinesBetCount > m_iNumberOfPaylines * m_iMaxBetPerLine * 2.0f / 3)
                iTimingLevel++;
            else if (m_iBetPerLine * m_iPaylinesBetCount < m_iNumberOfPaylines * m_iMaxBetPerLine * 1.0f / 3)
                iTimingLevel--;

            // The nudge above adds 1 when the total bet is over two thirds of the maximum and
            // subtracts 1 when it is under one third. For 27 lines at 2 with a maximum of 5 per
            // line, 54 falls between 45 and 90, so nothing changes. The result is then kept within
            // 1 to 19.
            if (iTimingLevel <= 0)
                iTimingLevel = 1;
            else if (iTimingLevel >= 20)
                iTimingLevel = 19;

            // Level to count-up length in ms: levels 1 and 2 give 0, which makes
            // UpdatePayingOutState pay everything at once; level 9 gives 3500 and level 19 gives
            // 48000.
            switch (iTimingLevel)
            {
                case 0:
                default:
                    m_fFreeSpinsMusicFadeInDelay = 0;
                    break;
                case 1:
                    m_fFreeSpinsMusicFadeInDelay = 0;
                    break;
                case 2:
                    m_fFreeSpinsMusicFadeInDelay = 0;
                    break;
                case 3:
                    m_fFreeSpinsMusicFadeInDelay = 450;
                    break;
                case 4:
                    m_fFreeSpinsMusicFadeInDelay = 900;
                    break;
                case 5:
                    m_fFreeSpinsMusicFadeInDelay = 1200;
                    break;
                case 6:
                    m_fFreeSpinsMusicFadeInDelay = 1500;
                    break;
                case 7:
                    m_fFreeSpinsMusicFadeInDelay = 2400;
                    break;
                case 8:
                    m_fFreeSpinsMusicFadeInDelay = 2800;
                    break;
                case 9:
                    m_fFreeSpinsMusicFadeInDelay = 3500;
                    break;
                case 10:
                    m_fFreeSpinsMusicFadeInDelay = 3700;
                    break;
                case 11:
                    m_fFreeSpinsMusicFadeInDelay = 5400;
                    break;
                case 12:
                    m_fFreeSpinsMusicFadeInDelay = 6800;
                    break;
                case 13:
                    m_fFreeSpinsMusicFadeInDelay = 9800;
                    break;
                case 14:
                    m_fFreeSpinsMusicFadeInDelay = 15500;
                    break;
                case 15:
                    m_fFreeSpinsMusicFadeInDelay = 22250;
                    break;
                case 16:
                    m_fFreeSpinsMusicFadeInDelay = 28000;
                    break;
                case 17:
                    m_fFreeSpinsMusicFadeInDelay = 34000;
                    break;
                case 18:
                    m_fFreeSpinsMusicFadeInDelay = 39500;
                    break;
                case 19:
                    m_fFreeSpinsMusicFadeInDelay = 48000;
                    break;
            }

            // The award's bang-up sounds are used for this one count-up only.
            if (bUseWinItAgainBangUp)
            {
                bUseWinItAgainBangUp = false;
                m_pSlotCounterLoop.Start(pSample_WIABangUpLoop, pSample_WIAStinger, 250);
            }
            else 
            {
                m_pSlotCounterLoop.Start(pSample_BangUpLoop, pSample_Stinger, 250);
            }
            // The start time, start credits and target amount let UpdatePayingOutState compute
            // where the meter should stand.
            m_fCreditCounterStartTime = PhantomUtil.PhantomGetTimeMS();
            if (m_bDoingFreeSpins)
            {
                // The count-up runs from the credit meter, which its passes raise in free spins too.
                m_iCreditCounterStartValue = m_iCredits;
            }
            else
            {
                m_iCreditCounterStartValue = m_iCredits;
            }
            m_iCreditCounterWinValue = GetTotalWinAmount();
            // Also starts the free spins music fade-in timer.
            m_fFreeSpinsMusicFadeInTimer = PhantomUtil.PhantomGetTimeMS();
            m_bShouldDoFreeSpinMusicFadeIn = true;

        }

        /// <summary>
        /// Begins showing a result. It broadcasts the payout, adds the win to the credits to pay,
        /// records the win or loss and session stats, and then chooses the state: SHOWING_PAYOUTS
        /// with line cycling when there is anything to pay or show, SHOWING_PAYOUTS without lines
        /// in free spins, and otherwise back to PLACING_BETS.
        /// </summary>
        public override void StartCountup()
		{

			if (m_bDoingFreeSpins && currentWinningLines.Size() > 0)
            {
                StopFreeSpinMusic();
            }
            
            //tell anyone who cares how much we've won and what paylines
	        SlotEventDispatcher.Broadcast( new SlotEventPayout(GetTotalWinAmount(), GetTotalBetAmount(),
		        (int)m_eCurrentDenomination, bDreamWorld, m_bDoingFreeSpins, PaidForSpin()) );
            long winAmount = GetTotalWinAmount();

            // Accumulates onto any credits still waiting; UpdateCascade zeroes this before each
            // new cascade pay.
            m_i64CreditsToPayout += winAmount;
            if (GetTotalWinAmount() > 0)
            {
                HandleWinningSpin();
            }
            else if (GetTotalWinAmount() == 0)
            {
                HandleLosingSpin();
            }
            // Session stats skip free spins and take the paid flag, which is false after a
            // collapse.
            if (!m_bDoingFreeSpins)
            {
                UpdateSessionStats(PaidForSpin());
            }

            if (m_i64CreditsToPayout > 0 || currentWinningLines.Size() > 0)
            {
                m_eGameState = GameStates.SHOWING_PAYOUTS;

                // The line display restarts from the first winning line.
                m_iCurrentWinningLineIndex = 0;
                
                m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
                m_bShownAllWinningPaylines = false;
                m_bChangedPaylines = true;
                m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();
                paylineRenderer.SetLastPaylineChangedTime();
		        SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(currentWinningLines, m_iCurrentWinningLineIndex, false));
                if (!bInstaSpinsEnabled)
                {
                    SetAllWinningSymbolsToAnimate();
                    RestartSymbolAnimations();
                    PlayWinningSymbolSound();
                }

                // The count-up starts only when there are credits to add.
                if (m_i64CreditsToPayout > 0)
                {
                    PlayPayingOutSound();
                }
            }
            else if (m_bDoingFreeSpins)//if no winning lines nothing to switch to , we just do it all at the same time
            {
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

            // Wins above 100 start the win animation from its first frame.
            if (winAmount > 100)
            {
                bShowingWinAnimation = true;
                bWinAnimFirstLoop = true;
                currentWinAnimFrame = 0;
            }
        }


        /// <summary>
        /// Stops the count-up loop and the coin spray.
        /// </summary>
        public override void StopCreditCounterLoop()
        {
            m_pSlotCounterLoop.Stop();
            pCoinSpray.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
        }

        /// <summary>
        /// Moves credits from m_i64CreditsToPayout onto the meter. Insta spins pay everything at
        /// once. Otherwise, at most every 15 ms, the meter is set to the start value plus the win
        /// times the elapsed fraction of the count-up length. When nothing is left it stops the
        /// effects and, once all lines were shown and the 2000 ms minimum has passed, checks payout
        /// status.
        /// </summary>
        public override void UpdatePayingOutState()
        {
            if (bInstaSpinsEnabled)
            {
                m_fCreditPaidOutTimer = 0;
                m_iWinAmount += m_i64CreditsToPayout;
                m_iCredits += m_i64CreditsToPayout;
                m_i64CreditsToPayout = 0;
                m_bShownAllWinningPaylines = true;
                m_fStateUpdateTimer = 0;

                CheckPayoutStatus();
            }
            else if (PhantomUtil.PhantomGetTimeMS() - m_fCreditPaidOutTimer > (float)(15))
            {
                if (m_i64CreditsToPayout > 0)
                {
                    long creditsThisPass = m_i64CreditsToPayout;
                    
                    double ratio = 0.0f;
                    if (m_fFreeSpinsMusicFadeInDelay > 0.0f)
                    {
                        // Fraction of the count-up elapsed; it stays 0 when the length is 0.
                        ratio = (PhantomUtil.PhantomGetTimeMS() - m_fCreditCounterStartTime) / m_fFreeSpinsMusicFadeInDelay;
                    }

                    if (ratio > 1)
                        ratio = 1;
                    else if (ratio < 0)
                        ratio = 0;

                    if (m_fFreeSpinsMusicFadeInDelay > 0.0f)
                    {
                        // Target minus the current meter. With start 1000, win 300 and 1750 ms
                        // into 3500, the ratio is 0.5 and the target 1150, so with 1100 on the
                        // meter this pass adds 50. With a zero length creditsThisPass keeps the
                        // whole remainder, so all of it is paid now.
                        creditsThisPass = (long)(ratio * m_iCreditCounterWinValue + m_iCreditCounterStartValue - m_iCredits);
                    }

                    // Never pays more than what remains.
                    if (m_i64CreditsToPayout >= creditsThisPass)
                    {
                        m_iWinAmount += creditsThisPass;
                        m_iCredits += creditsThisPass;
                        m_i64CreditsToPayout -= creditsThisPass;
                    }
                    else
                    {
                        m_iWinAmount += m_i64CreditsToPayout;
                        m_iCredits += m_i64CreditsToPayout;
                        m_i64CreditsToPayout = 0;
                    }

                    m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
                }
                if (m_i64CreditsToPayout == 0)
                {
                    pCoinSpray.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
                    bShowingWinAnimation = false;
                    StopCreditCounterLoop();
                    if (m_bDoingFreeSpins)
                    {
                        ContinueFreeSpinMusic();
                    }
                    // Keeps the state timer fresh while lines are still cycling.
                    if (!m_bShownAllWinningPaylines)
                    {
                        m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
                    }

                    // when final count ups are over and all paylines are shown we race to the game end
                    if (m_bNeedToCheckPayoutStatus && m_bShownAllWinningPaylines && pSprite_CreditCounterTimer.ActionsComplete())
                    {
                        CheckPayoutStatus();
                    }
                
                }
                // Rate-limit timer for the next pass.
                m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
            }

        }

        /// <summary>
        /// Sums meter values 0 to 4 wherever the math model says that meter is awarded.
        /// </summary>
        public override long AwardCashoutPopup()
        {
            long awardCashoutValue = 0;

            for (int i = 0; i < 5; i++)
            {
                if (mathModel.AwardCashoutAmount(i))
                {
                    awardCashoutValue += winItAgainValues[i].GetValue();
                }
            }

            return awardCashoutValue;
        }
        #endregion
        #region BUTTONS

        /// <summary>
        /// Keeps every line bet after the base changes the bet.
        /// </summary>
        public override void DoBetOnePayline()
        {
            base.DoBetOnePayline();
            // check paylines wasn't rolled over
            m_iPaylinesBetCount = m_iNumberOfPaylines;
        }

        public override void DoBetOneLessPayline()
        {
            base.DoBetOneLessPayline();
            m_iPaylinesBetCount = m_iNumberOfPaylines;
        }
        #endregion

        #region SKILLSTOPS
        /// <summary>
        /// Skill stops are never allowed.
        /// </summary>
        public override bool OkayToDoSkillStop()
        {
            return false;
        }
        #endregion

        #region NON_CALLED_GENERAL_OVERRIDES

        /// <summary>
        /// Reattaches the symbol tile map to all nine animations when focus returns.
        /// </summary>
        public override void InitAnimatingTileMapsOnFocus()
        {
            base.InitAnimatingTileMapsOnFocus();

            animatingSymbols[0].SetPhantomTileMap(staticSymbolsPhantomTileMap, null);
            animatingSymbols[1].SetPhantomTileMap(staticSymbolsPhantomTileMap, null);
            animatingSymbols[2].SetPhantomTileMap(staticSymbolsPhantomTileMap, null);
            animatingSymbols[3].SetPhantomTileMap(staticSymbolsPhantomTileMap, null);
            animatingSymbols[4].SetPhantomTileMap(staticSymbolsPhantomTileMap, null);
            animatingSymbols[5].SetPhantomTileMap(staticSymbolsPhantomTileMap, null);
            animatingSymbols[6].SetPhantomTileMap(staticSymbolsPhantomTileMap, null);
            animatingSymbols[7].SetPhantomTileMap(staticSymbolsPhantomTileMap, null);
            animatingSymbols[8].SetPhantomTileMap(staticSymbolsPhantomTileMap, null);
        }

        /// <summary>
        /// Restores the cascade text font when focus returns.
        /// </summary>
        public override void InitPhantomTextsOnFocus()
        {
            base.InitPhantomTextsOnFocus();
			for (int i = 0; i < 4; i++)
			{
				pText_CascadeCount.SetFont(winItAgainWinFont);
			}
        }

        /// <summary>
        /// Reattaches the symbol, arrow and burst sheets to their sprites when focus returns.
        /// </summary>
        public override void InitPhantomSpritesOnFocus()
        {
            base.InitPhantomSpritesOnFocus();

            for (int i = 0; i < 5; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    symbolSprites[i, j].SetPhantomTileMap(staticSymbolsPhantomTileMap);
                }
            }

            for (int i = 0; i < 2; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    verticalArrowSprites[i, j].SetPhantomTexture(verticalArrowPhantomTexture);
                    horizontalArrowSprites[i, j].SetPhantomTexture(i == 0 ? leftArrowPhantomTexture : rightArrowPhantomTexture);
                }
            }
            for (int i = 0; i < 2; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    winItAgainStreakyBurstArrowSprites[i, j].SetPhantomTileMap(winItAgainStreakyBurstSmallTileMap);
                }
            }

           
        }

        public override void KillAllParticleSystems()
        {
            base.KillAllParticleSystems();
        }

        /// <summary>
        /// Flushes the bundle after the base flush.
        /// </summary>
        public override void FlushAllTextures(float fTime)
        {
            base.FlushAllTextures(fTime);
            bundle.Flush();
        }
        #endregion NON_CALLED_GENERAL_OVERRIDES

        #region SPECIAL_EVENT_OVERRIDES
        /// <summary>
        /// For the pick'em trigger only, ambience is swapped for the bell, and each bonus symbol's
        /// overlay fades in, runs frames 0 to 15 and starts fading out after 666.6667 ms. Insta
        /// spins skip the sound and the overlays.
        /// </summary>
        public override void InitBonusTriggered()
		{
			float time = PhantomUtil.PhantomGetTimeMS();
			
            if (GetCurrentBonusID() == JPP_WIA_BONUS_PICKEM)
            {
                if (!bInstaSpinsEnabled)
                {
                    pSprite_Sounds.QueueStopSound(time, winItAgainAmbienceSample);
                    pSprite_Sounds.QueuePlaySound(time, pSample_ZBell);
                }
				for (int reel = 0; reel < 5; reel++)
				{
					for (int row = 1; row < 4; row++)
					{
						if (GetSymbolImageIndex(reel, row) == JPP_WIA_SYMBOL_BONUS && !bInstaSpinsEnabled)
						{
                            bonusTriggerSprites[reel][row - 1].QueueFade(time, 1f, 0f);
                            bonusTriggerSprites[reel][row - 1].QueueTileMapAnimation(time, 0, 15, BONUS_TEST_FPS, 2, 16, 0, PhantomSpriteInterpolationCurveTypes.NONE, 0f, 1f);
                            bonusTriggerSprites[reel][row - 1].QueueFade(time + 666.6667f, 1f, 0f, 33f);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// No big win presentation.
        /// </summary>
        public override bool DoesGameUseBigWins()
        {
            return false;
        }
        #endregion

        #region WIN_IT_AGAIN
        /// <summary>
        /// Award sequence. Bursts play over the six meter cells every 500 ms, each lasting 916.6667
        /// ms, and the meter values hide in the same order and all return at 3500 + 916.6667 ≈
        /// 4416.67 ms. Burst sounds, thunder and the swipe at 3500 ms go with it. The win is
        /// CountTotalValue; insta spins take it at once and skip the show.
        /// </summary>
        public override void InitAwardWinItAgainBonus()
        {
            if (bInstaSpinsEnabled)
            {
                m_i64BonusWinAmount = CountTotalValue();
                CheckPayoutStatus();
                return;
            }
			for (int i = 0; i < 6; i++)
			{
				winItAgainStreakyBurstMeterSprites[i].QueueVisible(PhantomUtil.PhantomGetTimeMS() + i * 500, true);
				winItAgainStreakyBurstMeterSprites[i].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + i * 500, 0, 21, BONUS_TEST_FPS);
				winItAgainStreakyBurstMeterSprites[i].QueueVisible(PhantomUtil.PhantomGetTimeMS() + i * 500 + 916.6667f, false);
			}
			
			for (int i = 0; i < 6; i++)
			{
                // Each value hides as its burst starts, staggered by GetIndex modulo 6.
                winItAgainValues[i].QueueVisible(PhantomUtil.PhantomGetTimeMS() + (winItAgainValues[i].GetIndex() % 6) * 500, false);
                winItAgainValues[i].QueueVisible(PhantomUtil.PhantomGetTimeMS() + 3500 + 916.6667f, true);
				// Meters 0 to 4 get their own burst sound; the sixth (the total) reuses sound 3 at
				// 2500 ms, adds thunder at 3500 ms and blinks the total text.
				if (i < 5)
				{
					winItAgainSwipeFromWIASprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + i * 500, winItAgainMeterBurstSamples[i]);
				}
				else
				{
					winItAgainSwipeFromWIASprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 2500, winItAgainMeterBurstSamples[3]);
					winItAgainSwipeFromWIASprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 3500, winItAgainThunderSFXSample);
					QueueWinItAgainTotalTextFadeEffect(PhantomUtil.PhantomGetTimeMS());
				}
			}

			winItAgainSwipeFromWIASprite.QueueVisible(PhantomUtil.PhantomGetTimeMS() + 3500, true);
			winItAgainSwipeFromWIASprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 3500, 0, 21, BONUS_TEST_FPS);
			winItAgainSwipeFromWIASprite.QueueVisible(PhantomUtil.PhantomGetTimeMS() + 3500 + 916.6667f, false);
			// Sparkles and arrow bursts stop when the swipe ends.
			StopSparkleLoopSprites(PhantomUtil.PhantomGetTimeMS() + 3500 + 916.6667f);
			m_i64BonusWinAmount = CountTotalValue();
        }

        /// <summary>
        /// Blinks the total text: its alpha holder fades to 0 at start + 3500 ms and back to 1
        /// after 916.6667 ms. Returns the time the blink starts.
        /// </summary>
        private float QueueWinItAgainTotalTextFadeEffect(float fStartTime)
        {
            float curTime = fStartTime + 3500;
			pSprite_WinItAgainTextTurnerOffer.QueueFade(curTime, 0, 0);
			pSprite_WinItAgainTextTurnerOffer.QueueFade(curTime + 916.6667f, 1, 0);
			return curTime;
        }
        #endregion

        #region EVENT LISTENERS
        /// <summary>
        /// Help navigation handlers, attached in InitPostAssetVariables.
        /// </summary>
        private void HelpPreviousButtonHandler(ButtonEvent e)
        {
            DoShowPreviousPaychart();
        }

        private void HelpNextButtonHandler(ButtonEvent e)
        {
            DoShowNextPaychart();
        }

        private void HelpExitButtonHandler(ButtonEvent e)
        {
            DoClosePaycharts();
        }
        #endregion

        #region PICKEM
        

        /// <summary>
        /// Handles a pick, which counts only when pSprite_Timer is idle and the bonus is waiting
        /// for a click. The first clicked button (or, in insta spins, the one named by eventID) is
        /// disabled, counted and awarded, and the timer is held until its animations end. In insta
        /// spins the handler then picks a random enabled present and calls itself again until a
        /// pick ends the picking.
        /// </summary>
        private void HandlePickEmEvent(ButtonEvent e)
        {
            if (pSprite_Timer.ActionsComplete())
            {
                if (m_iSubGameState == JPP_WIA_SUBSTATE_WAIT_FOR_CLICK)
                {
                    for (int i = 0; i < PRESENT_COUNT; i++)
                    {
                        if (pButtons_PickEmPresents[i].WasClicked() || (e.eventID == i && bInstaSpinsEnabled))
                        {
                            float timeOffset = PhantomUtil.PhantomGetTimeMS();

                            pButtons_PickEmPresents[i].SetEnabled(false);
                            iCurrentNumberOfPicks++;
                            // AwardPickemPrize returns the length of the award's animations, so
                            // timeOffset becomes the time they end.
                            timeOffset += AwardPickemPrize(timeOffset, i);

                            if (!bInstaSpinsEnabled)
                            {
                                pSprite_Timer.QueueDummyAction(timeOffset);
                            }
                            break;
                        }
                    }

                    // in insta spins, imitate clicking a random button
                    if (bInstaSpinsEnabled && m_iSubGameState != JPP_WIA_SUBSTATE_SHOW_WINNER)
                    {
                        // Synthetic click; the recursion stops once AwardPickemPrize sets
                        // SHOW_WINNER.
                        var e2 = new ButtonEvent();
                        int i = -1;
                        // Redraws until it hits an enabled button, so an opened present is never
                        // picked twice.
                        do
                        {
                            i = UnityEngine.Random.Range(0, PRESENT_COUNT);
                            e2.eventID = i;
                        } while (!pButtons_PickEmPresents[i].GetEnabled());
                        HandlePickEmEvent(e2);
                    }
                }
            }
        }

        /// <summary>
        /// Awards one present and returns its total animation time. A zero-credit present is the 2x
        /// multiplier: it shows the 2x icon, doubles every bubble and sets the flag. Any other
        /// present shows its credits, pops its balloons and adds the credits to the accumulator
        /// when the animations end. When a character's balloons are all gone the bonus moves to
        /// SHOW_WINNER; otherwise the prompt timer restarts.
        /// </summary>
        private float AwardPickemPrize(float fStartTime, int iButtonIndex)
        {
            float fTimeOffset = fStartTime;

            // Credits are per bet line: a 250-credit present at 2 per line awards 500.
            long lCreditsToAward = pList_CreditsToPresents[iButtonIndex] * m_iBetPerLine;
            int iPrizeIndex = pList_PrizesToPresents[iButtonIndex];

            bShouldShowPickAPresent = false;
            fTimeOffset += OpenBox(fTimeOffset, iButtonIndex);
            if (lCreditsToAward == 0)// Special Mult Event; Set a flag so it get's triggered later
            {
                if (!bInstaSpinsEnabled)
                {
                    pSprite_Sounds.QueuePlaySound(fTimeOffset, pSample_2xReveal);
                    fTimeOffset += CreateMultiplierSprite(fTimeOffset, iButtonIndex);
                    pSprite_Sounds.QueuePlaySound(fTimeOffset, pSample_2xMultiplier);
                    fTimeOffset += SwitchCharacterMultiplier(fTimeOffset);
                }

                bIs2xMultiplierTriggered = true;
            }
            else
            {
                if (!bInstaSpinsEnabled)
                {
                    fTimeOffset += CreateCreditSprite(fTimeOffset, iButtonIndex, lCreditsToAward);
                }

                fTimeOffset += AwardBalloons(fTimeOffset, iButtonIndex, (int)iPrizeIndex);
                // Insta spins add the credits at the current time instead of after the animations.
                pCredAccum_CurrentWinnings.Add(lCreditsToAward, 0f, bInstaSpinsEnabled ? PhantomUtil.PhantomGetTimeMS() : fTimeOffset); // in insta spins, don't accrue, straight dump it
            }
            if (!bInstaSpinsEnabled)
            {
                // The present settles on frame 27 after the award.
                pList_PickEmPresentSprites[iButtonIndex].QueueTileMapAnimation(fTimeOffset, 27, 27, BONUS_TEST_FPS);
            }

            if (IsPickEmReadyToEnd())
            {

                if (!bInstaSpinsEnabled)
                {
                    pSprite_Sounds.QueueStopSound(fTimeOffset, pSample_BonusMusic);
                    pSprite_Sounds.QueuePlaySound(fTimeOffset, pSample_RecordScratch);
                }

                m_iSubGameState = JPP_WIA_SUBSTATE_SHOW_WINNER;
            }
            else if (!bInstaSpinsEnabled)
            {
                pSprite_PickAPresentMessageTimer.ClearActionsQueue();
                // The prompt appears 5000 ms after this pick's animations end, unless another pick
                // comes first.
                pSprite_PickAPresentMessageTimer.QueueDummyAction(fTimeOffset + 5000f);
            }

            return fTimeOffset - fStartTime;
        }
        
        /// <summary>
        /// Opens a present: clears its idle loop, plays frames 4 to 26, queues the pick, spin and
        /// register sounds at 0, 250 and 1000 ms, records the present as opened and returns a fixed
        /// 1125 ms.
        /// </summary>
        private float OpenBox(float fStartTime, int iButtonIndex)
        {
            float fTimeOffset = fStartTime;

            if (!bInstaSpinsEnabled)
            {
                pList_PickEmPresentSprites[iButtonIndex].ClearActionsQueue();
                pList_PickEmPresentSprites[iButtonIndex].QueueTileMapAnimation(fStartTime, 4, 26, BONUS_TEST_FPS);

                pSprite_Sounds.QueuePlaySound(fTimeOffset, pSample_PickPartOne);
                pSprite_Sounds.QueuePlaySound(fTimeOffset + 250f, pSample_PickPartTwo);
                pSprite_Sounds.QueuePlaySound(fTimeOffset + 1000f, pSample_CashRegister);
            }

            fTimeOffset += 1125f;
            pList_PresentsOpened.Add(iButtonIndex);

            return fTimeOffset - fStartTime;
        }

        /// <summary>
        /// Adds a 2x icon over the present that fades in now and out after its animation; the icon
        /// stays in pList_PickemCreditsSprites until the bonus ends.
        /// </summary>
        private float CreateMultiplierSprite(float fStartTime, int iButtonIndex)
        {
            float fTimeOffset = fStartTime;

            PhantomSprite spriteMultiplier2x         = new PhantomSprite(pTileMap_Multiplier2x);
            spriteMultiplier2x.QueueTileMapAnimation(fTimeOffset, 0, pTileMap_Multiplier2x.GetNumFrames() - 1, BONUS_TEST_FPS);
            spriteMultiplier2x.SetMidPosition(GetPickemButtonMidPosition(iButtonIndex));
            spriteMultiplier2x.SetFadeLevel(0);

            spriteMultiplier2x.QueueFade(fTimeOffset, 1, 0);
            pList_PickemCreditsSprites.Add(spriteMultiplier2x);

            // For a 24-frame map this is (24000 − 1) / 24 ≈ 999.96 ms.
            fTimeOffset += (1000f * pTileMap_Multiplier2x.GetNumFrames() - 1) / BONUS_TEST_FPS;

            spriteMultiplier2x.QueueFade(fTimeOffset, 0, 0);

            return fTimeOffset - fStartTime;
        }

        /// <summary>
        /// Doubles every character's bubble: it shrinks over 150 ms, switches to the doubled
        /// texture and regrows over 150 ms. Returns 500 ms.
        /// </summary>
        private float SwitchCharacterMultiplier(float fStartTime)
        {
            float fTimeOffset = fStartTime;

            for (int i = 0; i < 5; i++)
            {
                pSprites_MultiplierBubbles[i].QueueScale(fTimeOffset, 1f, 0f, BUBBLE_SCALE_TIME);
                pSprites_MultiplierBubbles[i].QueueChangeTexture(fTimeOffset + BUBBLE_SCALE_TIME, pTextures_MultiplierBubbles[i][1]);
                pSprites_MultiplierBubbles[i].QueueScale(fTimeOffset + BUBBLE_SCALE_TIME, 0f, 1f, BUBBLE_SCALE_TIME);
            }
            fTimeOffset += 500f;

            return fTimeOffset - fStartTime;
        }

        /// <summary>
        /// Places the credit text 0.03 of the height below the present's centre, fitted to the
        /// present width, and fades it in. Returns 0, so it adds no time.
        /// </summary>
        private float CreateCreditSprite(float fStartTime, int iButtonIndex, long lCreditsToAward)
        {
            float fTimeOffset = fStartTime;

            PhantomPoint pButtonMidPosition = GetPickemButtonMidPosition(iButtonIndex);
            pButtonMidPosition.y += 0.03f;

            string sCreditsToAward = PhantomSlotUtil.GetCreditsString(lCreditsToAward, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine);
            PhantomSprite pCreditText = new PhantomSprite(sCreditsToAward, pFont_PickEmCredits);
            pCreditText.SetMidPosition(pButtonMidPosition);
            pCreditText.SetDrawWithinWidth(PRESENT_BUTTON_WIDTH);

            pCreditText.SetUseTransformObject(true);
            pCreditText.SetFadeLevel(0f);
            pCreditText.QueueFade(fTimeOffset, 1f, 0);
            pList_PickemCreditsSprites.Add(pCreditText);

            return fTimeOffset - fStartTime;
        }

        /// <summary>
        /// Pops one balloon for each character the prize names, each after the previous one
        /// finishes, and returns the total time. The sample index alternates the two balloon
        /// sounds: the first pop uses sample 0, the next sample 1, then 0 again.
        /// </summary>
        private float AwardBalloons(float fStartTime, int iButtonIndex, int iPrizeIndex)
        {
            int iSampleIndex = 0;
            float fTimeOffset = fStartTime;
            PhantomSample pSample1, pSample2;

            // Ids outside 0 to 10, such as MULTIPLIER, pop nothing and return 0.
            switch (iPrizeIndex)
            {
                case BLUE_BALLOON:
                    {
                        pSample1 = pSamples_Balloons[(iSampleIndex % 2)];
                        iSampleIndex++;

                        pSprite_Sounds.QueuePlaySound(fTimeOffset, pSample1);
                        fTimeOffset += PopBalloonAndAnimateCharacter(fTimeOffset, iButtonIndex, GRANNY);
                        break;
                    }
                case YELLOW_BALLOON:
                    {
                        pSample1 = pSamples_Balloons[(iSampleIndex % 2)];
                        iSampleIndex++;

                        pSprite_Sounds.QueuePlaySound(fTimeOffset, pSample1);
                        fTimeOffset += PopBalloonAndAnimateCharacter(fTimeOffset, iButtonIndex, BOSS);
                        break;
                    }
                case GREEN_BALLOON:
                    {
                        pSample1 = pSamples_Balloons[(iSampleIndex % 2)];
                        iSampleIndex++;

                        pSprite_Sounds.QueuePlaySound(fTimeOffset, pSample1);
                        fTimeOffset += PopBalloonAndAnimateCharacter(fTimeOffset, iButtonIndex, ALIEN);
                        break;
                    }
                case RED_BALLOON:
                    {
                        pSample1 = pSamples_Balloons[(iSampleIndex % 2)];
                        iSampleIndex++;

                        pSprite_Sounds.QueuePlaySound(fTimeOffset, pSample1);
                        fTimeOffset += PopBalloonAndAnimateCharacter(fTimeOffset, iButtonIndex, SNOB);
                        break;
                    }
                case PURPLE_BALLOON:
                    {
                        pSample1 = pSamples_Balloons[(iSampleIndex % 2)];
                        iSampleIndex++;

                        pSprite_Sounds.QueuePlaySound(fTimeOffset, pSample1);
                        fTimeOffset += PopBalloonAndAnimateCharacter(fTimeOffset, iButtonIndex, BOUNCER);
                        break;
                    }
                // Combined prizes pop in the order their colours are listed.
                case GREEN_RED_PURPLE_BALLOONS:
                    {
                        // Green
                        pSample1 = pSamples_Balloons[(iSampleIndex % 2)];
                        iSampleIndex++;

                        pSprite_Sounds.QueuePlaySound(fTimeOffset, pSample1);
                        fTimeOffset += PopBalloonAndAnimateCharacter(fTimeOffset, iButtonIndex, ALIEN);

                        // Red
                        pSample2 = pSamples_Balloons[(iSampleIndex % 2)];
                        iSampleIndex++;

                        pSprite_Sounds.QueuePlaySound(fTimeOffset, pSample2);
                        fTimeOffset += PopBalloonAndAnimateCharacter(fTimeOffset, iButtonIndex, SNOB);

                        // Purple
                        pSample2 = pSamples_Balloons[(iSampleIndex % 2)];
                        iSampleIndex++;
                        pSprite_Sounds.QueuePlaySound(fTimeOffset, pSample2);
                        fTimeOffset += PopBalloonAndAnimateCharacter(fTimeOffset, iButtonIndex, BOUNCER);
                        break;
                    }
                case YELLOW_GREEN_RED_BALLOONS:
                    {
                        // Yellow
                        pSample1 = pSamples_Balloons[(iSampleIndex % 2)];
                        iSampleIndex++;

                        pSprite_Sounds.QueuePlaySound(fTimeOffset, pSample1);
                        fTimeOffset += PopBalloonAndAnimateCharacter(fTimeOffset, iButtonIndex, BOSS);

                        // Green
                        pSample2 = pSamples_Balloons[(iSampleIndex % 2)];
                        iSampleIndex++;

                        pSprite_Sounds.QueuePlaySound(fTimeOffset, pSample2);
                        fTimeOffset += PopBalloonAndAnimateCharacter(fTimeOffset, iButtonIndex, ALIEN);

                        // Red
                        pSample2 = pSamples_Balloons[(iSampleIndex % 2)];
                        iSampleIndex++;
                        pSprite_Sounds.QueuePlaySound(fTimeOffset, pSample2);
                        fTimeOffset += PopBalloonAndAnimateCharacter(fTimeOffset, iButtonIndex, SNOB);
                        break;
                    }
                case BLUE_GREEN_RED_BALLOONS:
                    {
                        // Blue
                        pSample1 = pSamples_Balloons[(iSampleIndex % 2)];
                        iSampleIndex++;

                        pSprite_Sounds.QueuePlaySound(fTimeOffset, pSample1);
                        fTimeOffset += PopBalloonAndAnimateCharacter(fTimeOffset, iButtonIndex, GRANNY);

                        // Green
                        pSample2 = pSamples_Balloons[(iSampleIndex % 2)];
                        iSampleIndex++;

                        pSprite_Sounds.QueuePlaySound(fTimeOffset, pSample2);
                        fTimeOffset += PopBalloonAndAnimateCharacter(fTimeOffset, iButtonIndex, ALIEN);

                        // Red
                        pSample2 = pSamples_Balloons[(iSampleIndex % 2)];
                        iSampleIndex++;
                        pSprite_Sounds.QueuePlaySound(fTimeOffset, pSample2);
                        fTimeOffset += PopBalloonAndAnimateCharacter(fTimeOffset, iButtonIndex, SNOB);
                        break;
                    }
                case YELLOW_RED_BALLOONS:
                    {
                        // Yellow
                        pSample1 = pSamples_Balloons[(iSampleIndex % 2)];
                        iSampleIndex++;

                        pSprite_Sounds.QueuePlaySound(fTimeOffset, pSample1);
                        fTimeOffset += PopBalloonAndAnimateCharacter(fTimeOffset, iButtonIndex, BOSS);

                        // Red
                        pSample2 = pSamples_Balloons[(iSampleIndex % 2)];
                        iSampleIndex++;
                        pSprite_Sounds.QueuePlaySound(fTimeOffset, pSample2);
                        fTimeOffset += PopBalloonAndAnimateCharacter(fTimeOffset, iButtonIndex, SNOB);
                        break;
                    }
                case BLUE_PURPLE_BALLOONS:
                    {
                        // Blue
                        pSample1 = pSamples_Balloons[(iSampleIndex % 2)];
                        iSampleIndex++;

                        pSprite_Sounds.QueuePlaySound(fTimeOffset, pSample1);
                        fTimeOffset += PopBalloonAndAnimateCharacter(fTimeOffset, iButtonIndex, GRANNY);

                        // Purple
                        pSample2 = pSamples_Balloons[(iSampleIndex % 2)];
                        iSampleIndex++;
                        pSprite_Sounds.QueuePlaySound(fTimeOffset, pSample2);
                        fTimeOffset += PopBalloonAndAnimateCharacter(fTimeOffset, iButtonIndex, BOUNCER);
                        break;
                    }
                case ALL_BALLOONS:
                    {
                        // Blue
                        pSample1 = pSamples_Balloons[(iSampleIndex % 2)];
                        iSampleIndex++;

                        pSprite_Sounds.QueuePlaySound(fTimeOffset, pSample1);
                        fTimeOffset += PopBalloonAndAnimateCharacter(fTimeOffset, iButtonIndex, GRANNY);

                        //Yellow
                        pSample1 = pSamples_Balloons[(iSampleIndex % 2)];
                        iSampleIndex++;

                        pSprite_Sounds.QueuePlaySound(fTimeOffset, pSample1);
                        fTimeOffset += PopBalloonAndAnimateCharacter(fTimeOffset, iButtonIndex, BOSS);

                        // Green
                        pSample2 = pSamples_Balloons[(iSampleIndex % 2)];
                        iSampleIndex++;

                        pSprite_Sounds.QueuePlaySound(fTimeOffset, pSample2);
                        fTimeOffset += PopBalloonAndAnimateCharacter(fTimeOffset, iButtonIndex, ALIEN);

                        // Red
                        pSample2 = pSamples_Balloons[(iSampleIndex % 2)];
                        iSampleIndex++;

                        pSprite_Sounds.QueuePlaySound(fTimeOffset, pSample2);
                        fTimeOffset += PopBalloonAndAnimateCharacter(fTimeOffset, iButtonIndex, SNOB);

                        // Purple
                        pSample2 = pSamples_Balloons[(iSampleIndex % 2)];
                        iSampleIndex++;
                        pSprite_Sounds.QueuePlaySound(fTimeOffset, pSample2);
                        fTimeOffset += PopBalloonAndAnimateCharacter(fTimeOffset, iButtonIndex, BOUNCER);
                        break;
                    }
            }

            return fTimeOffset - fStartTime;
        }

        /// <summary>
        /// Pops one of a character's balloons over the given present and returns the big balloon's
        /// animation length. The meter's last remaining balloon starts its pop 600 ms into the big
        /// balloon and fades out afterwards, and the character plays its pick animation.
        /// </summary>
        private float PopBalloonAndAnimateCharacter(float fStartTime, int iButtonIndex, int iCharacterIndex)
        {
            PhantomPoint buttonPosition = GetPickemButtonMidPosition(iButtonIndex);
            float fTimeOffset = fStartTime;
            float fPopBalloonStartTime = 0;

            // Set Prize balloon and pop it
            if (!bInstaSpinsEnabled)
            {
                pSprites_PrizeBalloon[iCharacterIndex].QueueFade(fTimeOffset, 1, 0);
                pSprites_PrizeBalloon[iCharacterIndex].QueueTileMapAnimation(fTimeOffset, 0, pTileMaps_Balloons[iCharacterIndex][1].GetNumFrames(), BONUS_TEST_FPS);
                pSprites_PrizeBalloon[iCharacterIndex].SetMidPosition(buttonPosition);
                // Meter pop start, 600 ms after the big balloon begins.
                fPopBalloonStartTime = fTimeOffset + 600;

                // Full big-balloon length at 24 fps: frames × 1000 / 24 ms.
                fTimeOffset += (1000f * pTileMaps_Balloons[iCharacterIndex][1].GetNumFrames() / BONUS_TEST_FPS);
                pSprites_PrizeBalloon[iCharacterIndex].QueueFade(fTimeOffset, 0, 0);
            }

            // The count drops in insta spins too, since it decides the pooper.
            iNumberOfPicksLeft[iCharacterIndex]--;
            int iNumPicks = iNumberOfPicksLeft[iCharacterIndex];

            // A count below zero has no meter sprite, so the meter step is skipped.
            if (iNumPicks > -1 && !bInstaSpinsEnabled)
            {
                pSprites_BalloonMeters[iCharacterIndex][iNumPicks].QueueTileMapAnimation(fPopBalloonStartTime, 0, pTileMaps_Balloons[iCharacterIndex][0].GetNumFrames(), BONUS_TEST_FPS);

                // Meter fade time: the end of the big balloon plus the small balloon's animation
                // length.
                fPopBalloonStartTime = fTimeOffset + (1000 * pTileMaps_Balloons[iCharacterIndex][0].GetNumFrames() / BONUS_TEST_FPS);
                pSprites_BalloonMeters[iCharacterIndex][iNumPicks].QueueFade(fPopBalloonStartTime, 0f, 0);

                // The character animation starts when the big balloon ends; its length is not
                // added to the return value.
                AnimateCharacter(fTimeOffset, iCharacterIndex, CHAR_ACTION_PICK);
            }

            return fTimeOffset - fStartTime;
        }

        /// <summary>
        /// Queues one of six actions for a character and returns how long it takes; SPEAK adds no
        /// time. IDLE first clears the character's queue, then shows one frame for 1000 / 24 ms.
        /// </summary>
        private float AnimateCharacter(float fStartTime, int iCharacterIndex, int iActionType)
        {
            float fTimeOffset = fStartTime;

            if (iActionType == CHAR_ACTION_IDLE)
            {
                pSprites_Characters[iCharacterIndex].ClearActionsQueue();
            }

            switch (iCharacterIndex)
            {
                case GRANNY:
                    switch (iActionType)
                    {
                        case CHAR_ACTION_QUICK_ENTER:
                            pSprites_Characters[iCharacterIndex].QueueTileMapAnimation(fTimeOffset, 0, 15, BONUS_TEST_FPS);
                            fTimeOffset += 666.6667f;
                            break;
                        case CHAR_ACTION_LONG_ENTER:
                            pSprites_Characters[iCharacterIndex].QueueTileMapAnimation(fTimeOffset, 0, 23, BONUS_TEST_FPS);
                            fTimeOffset += 1000f;
                            break;
                        case CHAR_ACTION_PICK:
                            pSprites_Characters[iCharacterIndex].QueueTileMapAnimation(fTimeOffset, 24, 24, BONUS_TEST_FPS);
                            fTimeOffset += 500f;
                            pSprites_Characters[iCharacterIndex].QueueTileMapAnimation(fTimeOffset, 23, 23, BONUS_TEST_FPS);
                            break;
                        case CHAR_ACTION_SPEAK:
                            // Speech plays frames 24 to 30 with 9999 as its repeat argument and
                            // adds no time.
                            pSprites_Characters[iCharacterIndex].QueueTileMapAnimation(fTimeOffset, 24, 30, BONUS_TEST_FPS, 9999, 7, 24, PhantomSpriteInterpolationCurveTypes.NONE, 0, 1);
                            break;
                        case CHAR_ACTION_EXIT:
                            // The exit replays the entry frames backwards.
                            pSprites_Characters[iCharacterIndex].QueueBackwardsTileMapAnimation(fTimeOffset, 0, 15, BONUS_TEST_FPS);
                            fTimeOffset += 666.6667f;
                            break;
                        case CHAR_ACTION_IDLE:
                            pSprites_Characters[iCharacterIndex].QueueTileMapAnimation(fTimeOffset, 23, 23, BONUS_TEST_FPS);
                            fTimeOffset += 1000f / 24f;
                            break;
                    }
                    break;

                case BOSS:
                    switch (iActionType)
                    {
                        case CHAR_ACTION_QUICK_ENTER:
                            pSprites_Characters[iCharacterIndex].QueueTileMapAnimation(fTimeOffset, 0, 9, BONUS_TEST_FPS);
                            fTimeOffset += 416.66666f;
                            break;
                        case CHAR_ACTION_LONG_ENTER:
                            // The boss's long entry ends on CHARACTER_TEST_FRAME, which is also
                            // where his pick starts and his idle frame.
                            pSprites_Characters[iCharacterIndex].QueueTileMapAnimation(fTimeOffset, 0, CHARACTER_TEST_FRAME, BONUS_TEST_FPS);
                            fTimeOffset += 875f;
                            break;
                        case CHAR_ACTION_PICK:
                            pSprites_Characters[iCharacterIndex].QueueTileMapAnimation(fTimeOffset, CHARACTER_TEST_FRAME, 47, BONUS_TEST_FPS);
                            fTimeOffset += 1166.6666f;
                            break;
                        case CHAR_ACTION_SPEAK:
                            pSprites_Characters[iCharacterIndex].QueueTileMapAnimation(fTimeOffset, 48, 55, BONUS_TEST_FPS, 9999, 8, 48, PhantomSpriteInterpolationCurveTypes.NONE, 0, 1);
                            break;
                        case CHAR_ACTION_EXIT:
                            pSprites_Characters[iCharacterIndex].QueueBackwardsTileMapAnimation(fTimeOffset, 0, 9, BONUS_TEST_FPS);
                            fTimeOffset += 416.66666f;
                            break;
                        case CHAR_ACTION_IDLE:
                            pSprites_Characters[iCharacterIndex].QueueTileMapAnimation(fTimeOffset, CHARACTER_TEST_FRAME, CHARACTER_TEST_FRAME, BONUS_TEST_FPS);
                            fTimeOffset += 1000f / 24f;
                            break;
                    }
                    break;

                case ALIEN:
                    switch (iActionType)
                    {
                        case CHAR_ACTION_QUICK_ENTER:
                            pSprites_Characters[iCharacterIndex].QueueTileMapAnimation(fTimeOffset, 0, 16, BONUS_TEST_FPS);
                            fTimeOffset += 708.3333f;
                            break;
                        case CHAR_ACTION_LONG_ENTER:
                            pSprites_Characters[iCharacterIndex].QueueTileMapAnimation(fTimeOffset, 0, 32, BONUS_TEST_FPS);
                            fTimeOffset += 1333.3334f;
                            break;
                        case CHAR_ACTION_PICK:
                            // The alien's pick runs frames 17 to 32 backwards and then 17 to 38
                            // forwards: 666.6667 + 916.6667 ms.
                            pSprites_Characters[iCharacterIndex].QueueBackwardsTileMapAnimation(fTimeOffset, 17, 32, BONUS_TEST_FPS);
                            fTimeOffset += 666.6667f;
                            pSprites_Characters[iCharacterIndex].QueueTileMapAnimation(fTimeOffset, 17, 38, BONUS_TEST_FPS);
                            fTimeOffset += 916.6667f;
                            break;
                        case CHAR_ACTION_SPEAK:
                            pSprites_Characters[iCharacterIndex].QueueTileMapAnimation(fTimeOffset, 39, 45, BONUS_TEST_FPS, 9999, 6, 39, PhantomSpriteInterpolationCurveTypes.NONE, 0, 1);
                            break;
                        case CHAR_ACTION_EXIT:
                            pSprites_Characters[iCharacterIndex].QueueBackwardsTileMapAnimation(fTimeOffset, 0, 16, BONUS_TEST_FPS);
                            fTimeOffset += 708.3333f;
                            break;
                        case CHAR_ACTION_IDLE:
                            pSprites_Characters[iCharacterIndex].QueueTileMapAnimation(fTimeOffset, 32, 32, BONUS_TEST_FPS);
                            fTimeOffset += 1000f / 24f;
                            break;
                    }

                    break;

                case SNOB:
                    switch (iActionType)
                    {
                        case CHAR_ACTION_QUICK_ENTER:
                            pSprites_Characters[iCharacterIndex].QueueTileMapAnimation(fTimeOffset, 0, 16, BONUS_TEST_FPS);
                            fTimeOffset += 708.3333f;
                            break;
                        case CHAR_ACTION_LONG_ENTER:
                            pSprites_Characters[iCharacterIndex].QueueTileMapAnimation(fTimeOffset, 0, 39, BONUS_TEST_FPS);
                            fTimeOffset += 1625f;
                            break;
                        case CHAR_ACTION_PICK:
                            pSprites_Characters[iCharacterIndex].QueueTileMapAnimation(fTimeOffset, 39, 55, BONUS_TEST_FPS);
                            fTimeOffset += 708.3333f;
                            break;
                        case CHAR_ACTION_SPEAK:
                            pSprites_Characters[iCharacterIndex].QueueTileMapAnimation(fTimeOffset, 56, 63, BONUS_TEST_FPS, 9999, 8, 56, PhantomSpriteInterpolationCurveTypes.NONE, 0, 1);
                            break;
                        case CHAR_ACTION_EXIT:
                            pSprites_Characters[iCharacterIndex].QueueBackwardsTileMapAnimation(fTimeOffset, 0, 16, BONUS_TEST_FPS);
                            fTimeOffset += 708.3333f;
                            break;
                        case CHAR_ACTION_IDLE:
                            pSprites_Characters[iCharacterIndex].QueueTileMapAnimation(fTimeOffset, 39, 39, BONUS_TEST_FPS);
                            fTimeOffset += 1000f / 24f;
                            break;
                    }
                    break;

                case BOUNCER:
                    switch (iActionType)
                    {
                        case CHAR_ACTION_QUICK_ENTER:
                            pSprites_Characters[iCharacterIndex].QueueTileMapAnimation(fTimeOffset, 0, 17, BONUS_TEST_FPS);
                            fTimeOffset += 750f;
                            break;
                        case CHAR_ACTION_LONG_ENTER:
                            pSprites_Characters[iCharacterIndex].QueueTileMapAnimation(fTimeOffset, 0, 17, BONUS_TEST_FPS);
                            fTimeOffset += 750f;
                            break;
                        case CHAR_ACTION_PICK:
                            pSprites_Characters[iCharacterIndex].QueueTileMapAnimation(fTimeOffset, 18, 18, BONUS_TEST_FPS);
                            fTimeOffset += 500f;
                            pSprites_Characters[iCharacterIndex].QueueTileMapAnimation(fTimeOffset, 17, 17, BONUS_TEST_FPS);
                            break;
                        case CHAR_ACTION_SPEAK:
                            pSprites_Characters[iCharacterIndex].QueueTileMapAnimation(fTimeOffset, 18, 24, BONUS_TEST_FPS, 9999, 7, 18, PhantomSpriteInterpolationCurveTypes.NONE, 0, 1);
                            break;
                        case CHAR_ACTION_EXIT:
                            pSprites_Characters[iCharacterIndex].QueueBackwardsTileMapAnimation(fTimeOffset, 0, 17, BONUS_TEST_FPS);
                            fTimeOffset += 750f;
                            break;
                        case CHAR_ACTION_IDLE:
                            pSprites_Characters[iCharacterIndex].QueueTileMapAnimation(fTimeOffset, 17, 17, BONUS_TEST_FPS);
                            fTimeOffset += 1000f / 24f;
                            break;
                    }

                    break;
            }

            return fTimeOffset - fStartTime;
        }
        
        private int GetCurrentBalloonCountForCharacter(int iCharacterIndex)
        {
            return iNumberOfPicksLeft[iCharacterIndex];
        }

        private void DeductBalloonFromCharacter(int iCharacterIndex)
        {
            iNumberOfPicksLeft[iCharacterIndex]--;
        }

        /// <summary>
        /// Present centres in four rows on the 1280×720 screen: nine across the top (0 to 8), two
        /// at each side in the second and third rows (9 to 16), and nine along the fourth row (17
        /// to 25). Unknown indexes get (0, 0).
        /// </summary>
        private PhantomPoint GetPickemButtonMidPosition(int iIndex)
        {
            switch (iIndex)
            {
                case 0:		return new PhantomPoint(0.22382812f, 0.072222225f);
                case 1:		return new PhantomPoint(0.29101562f, 0.072222225f);
                case 2:		return new PhantomPoint(0.35429686f, 0.072222225f);
                case 3:		return new PhantomPoint(0.42617187f, 0.072222225f);
                case 4:		return new PhantomPoint(0.50039065f, 0.072222225f);
                case 5:		return new PhantomPoint(0.5746094f, 0.072222225f);
                case 6:		return new PhantomPoint(0.6503906f, 0.072222225f);
                case 7:		return new PhantomPoint(0.7167969f, 0.072222225f);
                case 8:		return new PhantomPoint(0.78085935f, 0.072222225f);
                case 9:		return new PhantomPoint(0.22382812f, 0.19722222f);
                case 10:	return new PhantomPoint(0.29101562f, 0.19722222f);
                case 11:	return new PhantomPoint(0.7167969f, 0.19722222f);
                case 12:	return new PhantomPoint(0.78085935f, 0.19722222f);
                case 13:	return new PhantomPoint(0.22382812f, 0.32083333f);
                case 14:	return new PhantomPoint(0.29101562f, 0.32083333f);
                case 15:	return new PhantomPoint(0.7167969f, 0.32083333f);
                case 16:	return new PhantomPoint(0.78085935f, 0.32083333f);
                case 17:	return new PhantomPoint(0.22382812f, 0.44583333f);
                case 18:	return new PhantomPoint(0.29101562f, 0.44583333f);
                case 19:	return new PhantomPoint(0.35429686f, 0.44583333f);
                case 20:	return new PhantomPoint(0.42617187f, 0.44583333f);
                case 21:	return new PhantomPoint(0.50039065f, 0.44583333f);
                case 22:	return new PhantomPoint(0.5746094f, 0.44583333f);
                case 23:	return new PhantomPoint(0.6503906f, 0.44583333f);
                case 24:	return new PhantomPoint(0.7167969f, 0.44583333f);
                case 25:	return new PhantomPoint(0.78085935f, 0.44583333f);
            }
            return new PhantomPoint(0, 0);
        }
        

        
        public int GetBonusTransInId()
        {
            return JPP_WIA_PICKEM_TRANS_IN;
        }

        public int GetBonusTransOutId()
        {
            return JPP_WIA_PICKEM_TRANS_OUT;
        }

        #endregion PICKEM

        /// <summary>
        /// Starts the pick'em: it shuffles prizes, resets counts and flags, and broadcasts the
        /// start. Unless insta spins are on, it then fades in the scene, brings on each character
        /// and its meter, starts every present's idle loop and opens clicks 333 ms later. In insta
        /// spins it goes straight to WAIT_FOR_CLICK and simulates the first click.
        /// </summary>
        public void InitPickem()
        {
            float time = PhantomUtil.PhantomGetTimeMS();
            ShufflePrizeAndCreditArrays();
            ResetPickEmVariables();
	        SlotEventDispatcher.Broadcast( new SlotEventBonusStarted(true, JPP_WIA_PICKEM_TRANS_IN) );
            
            m_iSubGameState = JPP_WIA_SUBSTATE_TRANS_IN;

            if (!bInstaSpinsEnabled)
            {
                pSprite_Transition.SetCurrentTile(0);
                pSprite_Transition.QueueFade(time, 0f, 1, 0);
                pSprite_Transition.QueueStartAnimation(time);
                pSprite_Sounds.QueuePlaySound(time, pSample_Poof);
                pSprite_Sounds.QueuePlaySound(time, pSample_JackpotPartyShout);
                // The scene fades in 166.67 ms after the poof, four frames at 24 fps.
                time += 166.66667f;
                // Bonus music loops (the true argument) until the final pick stops it.
                pSprite_Sounds.QueuePlaySound(time, pSample_BonusMusic, true);
                pSprite_PickEmBackground.QueueFade(time, 0, 1, 0);
                pSprite_DancerBackground.QueueFade(time, 0f, 1, 0);
                pSprite_DancerBackground.QueueStartAnimation(time);
                pSprite_Dancers.QueueFade(time, 0f, 1, 0);
                pSprite_Dancers.QueueStartAnimation(time);
                pSprite_PickEmMeters.QueueFade(time, 0f, 1, 0);

                for (int i = 0; i < 5; i++)
                {
                    pSprites_MultiplierBubbles[i].QueueScale(time, 0, 1, BUBBLE_SCALE_TIME);
                    pSprites_Characters[i].QueueFade(time, 0, 1, 0);
                    AnimateCharacter(time, i, CHAR_ACTION_LONG_ENTER);

                    // Shows every meter balloon full, starting on tile 0.
                    int iNumBalloons = GetBalloonCountForCharacter(i);
                    for (int j = 0; j < iNumBalloons; j++)
                    {
                        pSprites_BalloonMeters[i][j].SetCurrentTile(0);
                        pSprites_BalloonMeters[i][j].QueueFade(time, 1, 0);
                    }
                }

                ResetPartyPooperText();
            }

            // Enabled in every mode; the insta path relies on the enabled state to find unopened
            // presents.
            EnablePresentButtons();

            if (!bInstaSpinsEnabled)
            {
                for (int i = 0; i < PRESENT_COUNT; i++)
                {
                    pList_PickEmPresentSprites[i].SetCurrentTile(0);
                    pList_PickEmPresentSprites[i].QueueFade(time, 0, 1, 0);
                    pList_PickEmPresentSprites[i].QueueTileMapAnimation(time, 0, 4, BONUS_TEST_FPS);
                    // Each present plays frames 0 to 4, then from 208.33 ms (five frames) its idle
                    // loop on frames 29 to 52.
                    pList_PickEmPresentSprites[i].QueueTileMapAnimation(time + 208.33333f, 29, 52, BONUS_TEST_FPS, 9999, 24, 29, PhantomSpriteInterpolationCurveTypes.NONE, 0, 1);
                }
                
                // Only meters 0 to 2 fade in here; 3 and 4 appear at the tally.
                for (int i = 0; i < 3; i++)
                {
                    pSprites_MeterText[i].QueueFade(time, 0, 1, 0);
                }

                // Clicks are refused for the first 333.33 ms, eight frames at 24 fps.
                time += 333.33334f;
                pSprite_Timer.QueueDummyAction(time);
                m_iSubGameState = JPP_WIA_SUBSTATE_WAIT_FOR_CLICK;

                // Cheat sprites are rebuilt for the new shuffle.
                CreateCheatSprites();

                float cheatTime = 5000f;
                pSprite_PickAPresentMessageTimer.ClearActionsQueue();
                pSprite_PickAPresentMessageTimer.QueueDummyAction(time + cheatTime);
            }

            
            m_iSubGameState = JPP_WIA_SUBSTATE_WAIT_FOR_CLICK; // for if we're playing blind in real mode
            if (bInstaSpinsEnabled)
            {
                // in insta spins, imitate a click using the code that handles it
                var e = new ButtonEvent();
                // Any index works, since every button is enabled at this point.
                int i = UnityEngine.Random.Range(0, PRESENT_COUNT);
                e.eventID = i;
                HandlePickEmEvent(e);
            }
        }

        /// <summary>
        /// Draws the reel scene underneath, then the pick'em layers from back to front: background,
        /// dancers, bubbles and characters, meters and texts, meter balloons, presents, prize
        /// balloons, reveal sprites, cheat sprites, the prompt and the overlay.
        /// </summary>
        public void RenderPickem()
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
            RenderSymbolsSecondLayer();
            RenderCreditAndBetInformation();
            RenderDashboardInformationText();
            RenderSkittles();
			
			//Background / Dance Floor / Character Bubble
			pSprite_PickEmBackground.Update();
			pSprite_PickEmBackground.Draw();
			pSprite_DancerBackground.Update();
			pSprite_DancerBackground.Draw();
			pSprite_Dancers.Update();
			pSprite_Dancers.Draw();
			for (int i = 0; i < 5; i++)
			{
				pSprites_MultiplierBubbles[i].Update();
                pSprites_Characters[i].Update();
				pSprites_MultiplierBubbles[i].Draw();
                pSprites_Characters[i].Draw();
			}
            
			pSprite_PickEmMeters.Update();
			pSprite_PickEmMeters.Draw();

			for (int i = 0; i < 5; i++)
			{
				pSprites_MeterText[i].Update();
				pSprites_MeterText[i].Draw();
			}
			
			//Meter Text
			pSprite_TallyCredits.Update();
			pSprite_TallyCredits.Draw();
			pSprite_BonusWonText.Update();
			pSprite_BonusWonText.Draw();
			pSprite_PartyPooperCountText.Update();
			pSprite_PartyPooperCountText.Draw();
			pSprite_PartyPooperText.Update();
			pSprite_PartyPooperText.Draw();
			pSprite_BlueBonusExplanationText.Update();
			pSprite_BlueBonusExplanationText.Draw();
			pSprite_CreditsWordText.Update();
			pSprite_CreditsWordText.Draw();

			//Character Balloons Meter
			for (int i = 0; i < 5; i++)
			{
				for (int j = 0; j < pSprites_BalloonMeters[i].Length; j++)
				{
					pSprites_BalloonMeters[i][j].Update();
					pSprites_BalloonMeters[i][j].Draw();
				}
			}
			
			//Buttons
			RenderTransform renderTransform = new RenderTransform();
			renderTransform.xScale = PRESENT_BUTTON_WIDTH;
			renderTransform.yScale = PRESENT_BUTTON_HEIGHT;

			for (int i = 0; i < PRESENT_COUNT; i++)
			{
				pList_PickEmPresentSprites[i].Update();
				pList_PickEmPresentSprites[i].Draw();
			}
			
            // Prize balloons
			for (int i = 0; i < 5; i++)
			{
				pSprites_PrizeBalloon[i].Update();
				pSprites_PrizeBalloon[i].Draw();
			}

            // Present content sprites
			for (int i = 0; i < pList_PickemCreditsSprites.Size(); i++)
			{
				pList_PickemCreditsSprites[i].Update();
				pList_PickemCreditsSprites[i].Draw();
			}
			// Cheat sprites draw only when cheating is enabled in config.
			if (PhantomGame.CONFIG_IsCheatingEnabled)
			{
				for (int i = 0; i < pList_CheatSprites.Size(); i++)
				{
					pList_CheatSprites[i].Update();
					pList_CheatSprites[i].Draw();
				}
			}
            // Pick a present text
			if (bShouldShowPickAPresent)
			{
				pSprite_PickAPresentText.Update();
				pSprite_PickAPresentText.Draw();
			}
   
            RenderGameOverlay();
        }

        /// <summary>
        /// Steps the pick'em each frame. It updates the buttons and advances the substate when
        /// pSprite_Timer is idle (for TRANS_OUT, also once the accumulator has stopped adjusting).
        /// It then shows the prompt after the idle timer and updates the accumulator and its meter
        /// text.
        /// </summary>
        public void UpdatePickem()
        {
            float time = PhantomUtil.PhantomGetTimeMS();

			for (int i = 0; i < PRESENT_COUNT; i++)
			{
				// Buttons have to update for WasClicked to report clicks to HandlePickEmEvent.
				pButtons_PickEmPresents[i].Update();
			}

            if (m_iSubGameState == JPP_WIA_SUBSTATE_SHOW_WINNER && pSprite_Timer.ActionsComplete())
            {
                DoShowWinnerProcess(time);
            }
            else if (m_iSubGameState == JPP_WIA_SUBSTATE_TRANS_OUT && pSprite_Timer.ActionsComplete() && !pCredAccum_CurrentWinnings.IsAdjusting())
            {
                DoTransOutBeginProcess(time);
            }
			else if (m_iSubGameState == JPP_WIA_SUBSTATE_BONUS_POOPER && pSprite_Timer.ActionsComplete())
            {
                // Runs the bonus pooper sequence; TRANS_OUT then waits for that sequence's timer.
                SetupBonusPooperProcess();
                m_iSubGameState = JPP_WIA_SUBSTATE_TRANS_OUT;
            }
			else if (m_iSubGameState == JPP_WIA_SUBSTATE_TRANS_OUT_FILLS_SCREEN && pSprite_Timer.ActionsComplete()) 
			{

                // Continue the party
                if (cascadeCount >= 3 && CountTotalValue() > 0)
                {
                    // After three or more cascades with value, the win-it-again ambience resumes.
                    pSprite_Sounds.QueuePlaySound(time, winItAgainAmbienceSample);
                }

                // Clears the reveal sprites, announces the end and returns to idle before handing
                // back through CheckPayoutStatus.
                pList_PickemCreditsSprites.Clear();
                SlotEventDispatcher.Broadcast(new SlotEventBonusStarted(true, JPP_WIA_PICKEM_TRANS_OUT));
                m_iSubGameState = JPP_WIA_SUBSTATE_INITIAL_STATE;
                CheckPayoutStatus();
			}

			pSprite_PickAPresentMessageTimer.Update();
			// The prompt turns on once per idle period; IsPickAPresentInactive stops it from being
			// set again while it shows.
			if (pSprite_PickAPresentMessageTimer.ActionsComplete() && IsPickAPresentInactive() && m_iSubGameState == JPP_WIA_SUBSTATE_WAIT_FOR_CLICK)
			{
				bShouldShowPickAPresent = true;
			}

            // Updated every frame so the accumulator releases its queued credits at their times.
            pCredAccum_CurrentWinnings.Update();
            if (!bInstaSpinsEnabled)
            {
                SetCurrentWinningsText(time);
            }
        }
        
        private bool IsPickAPresentInactive()
        {
            return !bShouldShowPickAPresent;
        }

        /// <summary>
        /// Runs once a character is out of balloons. It stops clicks and the prompt timer, holds
        /// the dancers still, and reveals every unopened present's credits and prize. It then
        /// collects the multiplier of each character at zero and sends the others off, announces
        /// two or more poopers, lets the highest pooper speak, and chooses BONUS_POOPER or
        /// TRANS_OUT.
        /// </summary>
        private void DoShowWinnerProcess(float fTime)
        {
            if (!bInstaSpinsEnabled)
            {
                pSprite_PickAPresentMessageTimer.ClearActionsQueue();
            }

            DisablePresentButtons();

            if (!bInstaSpinsEnabled)
            {
                pSprite_DancerBackground.QueueFade(fTime, 0f, 0);

                pSprite_Dancers.ClearActionsQueue();
                pSprite_Dancers.QueueStopAnimation(fTime);
                pSprite_Dancers.Update();
                // Frame 8 becomes the dancers' still pose.
                pAnim_Dancers.SetCurrentFrame(8);
                
                for (int i = 0; i < PRESENT_COUNT; i++)
                {
                    if (!HasPresentBeenOpened(i))
                    {
                        pList_PickEmPresentSprites[i].ClearActionsQueue();
                        pList_PickEmPresentSprites[i].QueueTileMapAnimation(fTime, 28, 28, BONUS_TEST_FPS);
                        // Unopened credits are shown as credits × bet per line.
                        CreateCreditSprite(fTime, i, pList_CreditsToPresents[i] * m_iBetPerLine);
                        CreateUnopenedPresentPrizes(fTime, i);
                    }
                }
            }

            // At least one character is at zero here, since only that condition sets SHOW_WINNER.
            int iCurrentPartyPooper = FindHighestPartyPooperIndex();
            int iPartyPoopers = FindPartyPooperCount();

            for (int i = 0; i < 5; i++)
            {
                if (IsCharacterThePartyPooper(i))
                {
                    // Each pooper adds its multiplier; Snob and Bouncer together add 5 and 10.
                    pList_BonusMultipliers.Add(GetMultiplierForPartyPooper(i));
                }
                else if (!bInstaSpinsEnabled)
                {
                    pSprites_MultiplierBubbles[i].QueueScale(fTime, 1, 0, BUBBLE_SCALE_TIME);
                    pSprites_Characters[i].ClearActionsQueue();
                    AnimateCharacter(fTime, i, CHAR_ACTION_EXIT);
                }
            }
            if (!bInstaSpinsEnabled)
            {
                // The announcement comes 1500 ms after the exits begin.
                fTime += 1500;
                
                // Two poopers show DOUBLE / POOPERS, three show TRIPLE / POOPERS, and four or five
                // show POOPER / PARTY (count text first), each with its shout; a single pooper
                // keeps the default labels.
                if (iPartyPoopers > 1)
                {
                    int iSample = 0;
                    switch (iPartyPoopers)
                    {
                        case 2:
                            pSprite_PartyPooperCountText.QueueChangeText(fTime, "DOUBLE");
                            pSprite_PartyPooperText.QueueChangeText(fTime, "POOPERS");
                            break;
                        case 3:
                            pSprite_PartyPooperCountText.QueueChangeText(fTime, "TRIPLE");
                            pSprite_PartyPooperText.QueueChangeText(fTime, "POOPERS");
                            iSample = 1;
                            break;
                        default:
                            pSprite_PartyPooperCountText.QueueChangeText(fTime, "POOPER");
                            pSprite_PartyPooperText.QueueChangeText(fTime, "PARTY");
                            iSample = 2;
                            break;
                    }
                    pSprite_PartyPooperText.QueueFade(fTime, 1, 0);
                    pSprite_PartyPooperCountText.QueueFade(fTime, 1, 0);
                    pSprite_Sounds.QueuePlaySound(fTime, pSamples_PooperCountShouts[iSample]);
                    // Speech starts after the shout.
                    fTime += pSamples_PooperCountShouts[iSample].GetSampleLength();
                }
                
                // SPEAK returns 0, so the quip's length sets the wait.
                fTime += AnimateCharacter(fTime, iCurrentPartyPooper, CHAR_ACTION_SPEAK);
                fTime += PlayQuip(fTime, iCurrentPartyPooper);
                
                // With several poopers the multiplier sum is shown straight away.
                if (iPartyPoopers > 1)
                {
                    SetupBlueBonusMathText(fTime);
                }
            }
            // A sole low-value pooper earns a bonus pooper; the timer then covers both sequences.
            if (IsThereABonusPooper(iPartyPoopers, iCurrentPartyPooper))
            {
                SetPartyPooper(iCurrentPartyPooper);
                m_iSubGameState = JPP_WIA_SUBSTATE_BONUS_POOPER;
            }
            else
            {
                m_iSubGameState = JPP_WIA_SUBSTATE_TRANS_OUT;
            }

            if (!bInstaSpinsEnabled)
            {
                pSprite_Timer.QueueDummyAction(fTime);
            }
        }

        /// <summary>
        /// Bonus pooper show. The pooper goes idle and a shout plays. Then 2 or 3 random characters
        /// pop up and down: never the pooper, never the same one twice in a row, and the last one
        /// never the chosen bonus pooper. Finally the bonus pooper appears with its bubble, the sum
        /// text and a quip. Its multiplier is added in every mode.
        /// </summary>
        private void SetupBonusPooperProcess()
        {
            // Random.Range(2, 4) over ints gives 2 or 3.
            int iNumTimesToAnimate = UnityEngine.Random.Range(2, 4);
            // Any character but the pooper.
            int iBonusPooperCharacterIndex = GetBonusPooperCharacter(iPartyPooperCharacter);
            int iCharacterLastAnimated = iPartyPooperCharacter;
            float fTime = PhantomUtil.PhantomGetTimeMS();

            fTime += 500;

            if (!bInstaSpinsEnabled)
            {
                AnimateCharacter(fTime, iPartyPooperCharacter, CHAR_ACTION_IDLE);
                pSprite_PartyPooperCountText.QueueFade(fTime, 1, 0);
                pSprite_PartyPooperText.QueueFade(fTime, 1, 0);
                pSprite_Sounds.QueuePlaySound(fTime, pSample_BonusPooperShout);
                fTime += pSample_BonusPooperShout.GetSampleLength();
            }

            for (int i = 0; i < iNumTimesToAnimate; i++)
            {
                if (i < iNumTimesToAnimate - 1)
                {
                    iCharacterLastAnimated = GetCharacterForBonusPooperPopUp(iPartyPooperCharacter, iCharacterLastAnimated);
                }
                else
                {
                    // The last pop-up has to differ from both the bonus pooper and the pop-up
                    // before it, so the reveal is not given away by a repeat.
                    int iPreviousCharacter = iCharacterLastAnimated;
                    do
                    {
                        iCharacterLastAnimated = GetCharacterForBonusPooperPopUp(iPartyPooperCharacter, iCharacterLastAnimated);
                    } while (iCharacterLastAnimated == iBonusPooperCharacterIndex ||
                             iCharacterLastAnimated == iPreviousCharacter);
                }

                if (!bInstaSpinsEnabled)
                {
                    pSprite_Sounds.QueuePlaySound(fTime, pSample_PooperUp);
                    fTime += AnimateCharacter(fTime, iCharacterLastAnimated, CHAR_ACTION_QUICK_ENTER);
                    // Each pop-up goes up, pauses 500 ms, goes down and pauses 500 ms.
                    fTime += 500;
                    pSprite_Sounds.QueuePlaySound(fTime, pSample_PooperDown);
                    fTime += AnimateCharacter(fTime, iCharacterLastAnimated, CHAR_ACTION_EXIT);
                    fTime += 500;
                }
            }

            if (!bInstaSpinsEnabled)
            {
                pSprite_Sounds.QueuePlaySound(fTime, pSample_PooperUp);
                fTime += AnimateCharacter(fTime, iBonusPooperCharacterIndex, CHAR_ACTION_QUICK_ENTER);
                // The bubble grows after the bonus pooper's entry.
                pSprites_MultiplierBubbles[iBonusPooperCharacterIndex].QueueScale(fTime, 0, 1, BUBBLE_SCALE_TIME);
                SetupBlueBonusMathText(fTime);
                fTime += 1000;
                fTime += AnimateCharacter(fTime, iBonusPooperCharacterIndex, CHAR_ACTION_SPEAK);
                fTime += PlayQuip(fTime, iBonusPooperCharacterIndex);

                pSprite_Timer.QueueDummyAction(fTime);
            }

            // Added after the pooper's own multiplier, so the sum covers both.
            pList_BonusMultipliers.Add(GetMultiplierForPartyPooper(iBonusPooperCharacterIndex));
        }
		
		/// <summary>
		/// Starts the tally. After a pause (2000 ms with several poopers, leaving the bubbles up,
		/// 500 ms otherwise) it fades the dancers' background back in, starts the balloon particles
		/// and moves the labels. It computes the award as accumulated credits × summed multipliers,
		/// doubled by the 2x, and shows the breakdown and total. After 5000 ms it plays the poof
		/// and fades the scene out, holding the timer until then. The award is stored in
		/// m_i64BonusWinAmount in every mode.
		/// </summary>
		private void DoTransOutBeginProcess(float fTime)
		{
            if (!bInstaSpinsEnabled)
            {
                if (1 < FindPartyPooperCount())
                {
                    fTime += 2000; // extra time to see the bubbles
                }
                else
                {
                    fTime += 500;
                }
                pSprite_DancerBackground.QueueFade(fTime, 1, 0);
                pSprite_BalloonParticle.QueueStartAnimation(fTime);
                SetBonusTextSpritePositions(fTime);
                pSprite_BalloonParticle.QueueFade(fTime, 1, 0);
                pSprite_Dancers.QueueFade(fTime, 0f, 0);
                pSprite_PartyPooperCountText.QueueFade(fTime, 0f, 0);
                pSprite_PartyPooperText.QueueFade(fTime, 0f, 0);
            }
			
			long creditsToAward = pCredAccum_CurrentWinnings.GetCurrentValue();
			int iBubbleMultiplier = 0;
			
			for (int i = 0; i < pList_BonusMultipliers.Size(); i++)
			{
				iBubbleMultiplier += (int)pList_BonusMultipliers[i];
			}

            // Multipliers 5 and 10 sum to 15, which the 2x doubles to 30; 400 accumulated credits
            // then award 12000.
            if (Has2xMultiplierBeenTriggered())
            {
                iBubbleMultiplier *= 2;
            }

            creditsToAward *= iBubbleMultiplier;
            if (!bInstaSpinsEnabled)
            {
                for (int i = 0; i < PRESENT_COUNT; i++)
                {
                    pList_PickEmPresentSprites[i].QueueFade(fTime, 0, 0);
                }

                for (int i = 0; i < pList_PickemCreditsSprites.Size(); i++)
                {
                    pList_PickemCreditsSprites[i].QueueFade(fTime, 0, 0);
                }
            
                pSprite_BonusWonText.QueueFade(fTime, 1, 0);
                pSprite_TallyCredits.QueueFade(fTime, 1, 0);
            }
			String sTotalCreditsAwarded = PhantomSlotUtil.GetCreditsString(creditsToAward, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine);
            pSprite_TallyCredits.QueueChangeText(fTime, sTotalCreditsAwarded);
            m_i64BonusWinAmount = creditsToAward;
            pSprite_Sounds.QueuePlaySound(fTime, pSample_BonusTallyShort);

			String sCredAccumBase = PhantomSlotUtil.GetCreditsString(pCredAccum_CurrentWinnings.GetCurrentValue(), m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine);
			// Breakdown text: the accumulated credits string, then X and the summed multiplier.
			String sCredAccum = sCredAccumBase + "X" + iBubbleMultiplier;
			
            if (!bInstaSpinsEnabled)
            {
                pSprite_BlueBonusExplanationText.QueueFade(fTime, 1, 0);
                pSprite_BlueBonusExplanationText.QueueChangeText(fTime, sCredAccum);
                pSprite_CreditsWordText.QueueFade(fTime, 1, 0);
                
                pSprites_MeterText[3].QueueFade(fTime, 1f, 0);
                pSprites_MeterText[3].QueueChangeText(fTime, iBubbleMultiplier + "x");
                pSprites_MeterText[4].QueueFade(fTime, 1f, 0);
                pSprites_MeterText[4].QueueChangeText(fTime, sTotalCreditsAwarded);
            
                // The tally holds for 5000 ms before the exit transition.
                fTime += 5000f;
                pSprite_BalloonParticle.QueueStopAnimation(fTime);
                pSprite_BalloonParticle.QueueKillParticles(fTime);
                pSprite_Transition.QueueFade(fTime, 1, 0);
                pSprite_Transition.QueueStartAnimation(fTime);
                pSprite_Sounds.QueuePlaySound(fTime, pSample_Poof);
                
                // The scene fades 166.67 ms after the poof, as on entry.
                fTime += 166.66667f;
                
                pSprite_PickEmBackground.QueueFade(fTime, 0, 0);
                pSprite_DancerBackground.QueueFade(fTime, 0, 0);
                pSprite_Dancers.QueueFade(fTime, 0, 0);
                pSprite_BonusWonText.QueueFade(fTime, 0, 0);
                pSprite_TallyCredits.QueueFade(fTime, 0, 0);
                pSprite_BlueBonusExplanationText.QueueFade(fTime, 0, 0);
                pSprite_CreditsWordText.QueueFade(fTime, 0, 0);
                pSprite_PickEmMeters.QueueFade(fTime, 0, 0);

                for (int i = 0; i < 5; i++)
                {
                    AnimateCharacter(fTime, i, CHAR_ACTION_IDLE);
                    pSprites_MultiplierBubbles[i].QueueScale(fTime, 1, 0, 0);
                    pSprites_MeterText[i].QueueFade(fTime, 0, 0);
                    pSprites_Characters[i].QueueFade(fTime, 0, 0);
                    
                    int iNumMeters = GetBalloonCountForCharacter(i);
                    for (int j = 0; j < iNumMeters; j++)
                    {
                        pSprites_BalloonMeters[i][j].QueueFade(fTime, 0, 0);
                    }
                }

                // UpdatePickem waits on this before FILLS_SCREEN ends the bonus.
                pSprite_Timer.QueueDummyAction(fTime);
            }

            m_iSubGameState = JPP_WIA_SUBSTATE_TRANS_OUT_FILLS_SCREEN;
		}

        /// <summary>
        /// Builds the multiplier sum text. Multipliers 5 and 10 with the 2x found give "10X+20X+";
        /// the trailing "+" is removed and "=30X" added, giving "10X+20X=30X". The text is placed
        /// 0.075 of the height below the dancers' centre at 0.65 scale.
        /// </summary>
        private void SetupBlueBonusMathText(float fTime)
        {
            string sBlueText = string.Empty;
            int iTotalMultiplier = 0;
            int iMultiplier = 0;

            for (int i = 0; i < pList_BonusMultipliers.Size(); i++)
			{
                iMultiplier = pList_BonusMultipliers[i] * (Has2xMultiplierBeenTriggered() ? 2 : 1);
                sBlueText += iMultiplier + "X+";
                iTotalMultiplier += iMultiplier;

            }
            PhantomPoint dancerTransform = pSprite_Dancers.GetMidPosition();
            dancerTransform.y += .075f;
            // Both callers run this only after at least one multiplier is listed, so there is
            // always a trailing "+" to drop.
            sBlueText = sBlueText.Remove(sBlueText.Length - 1);
            sBlueText += "=" + iTotalMultiplier + "X";
            
            pSprite_BlueBonusExplanationText.QueueChangeText(fTime, sBlueText);
            pSprite_BlueBonusExplanationText.QueueFade(fTime, 1, 0);
            pSprite_BlueBonusExplanationText.SetMidPosition(dancerTransform);
            pSprite_BlueBonusExplanationText.SetScale(0.65f); // horizontal scale
        }

        private void SetPartyPooper(int iCharacter)
        {
            iPartyPooperCharacter = iCharacter;
        }

        /// <summary>
        /// Both checks compare iPartyPooperCharacter with the -1 reset value.
        /// </summary>
        private bool WasABonusPooperPresent()
        {
            return !(iPartyPooperCharacter == -1);
        }

        private bool WasABonusPooperNotPresent()
        {
            return (iPartyPooperCharacter == -1);
        }

        /// <summary>
        /// Rebuilds the cheat view: each present's reveal sprites go into the cheat list, and all
        /// of them fade to half at m_fStateUpdateTimer.
        /// </summary>
        private void CreateCheatSprites()
        {
            pList_CheatSprites.Clear();

            float time = PhantomUtil.PhantomGetTimeMS();

            for (int i = 0; i < PRESENT_COUNT; i++)
            {
                // The flag redirects only these calls.
                bCreatingCheatSprites = true;
                CreateUnopenedPresentPrizes(time, i);
                bCreatingCheatSprites = false;
            }

            for (int i = 0; i < pList_CheatSprites.Size(); i++)
            {
                pList_CheatSprites[i].QueueFade(m_fStateUpdateTimer, 0.5f, 0);
            }
        }

        /// <summary>
        /// Adds the small balloons (or the 2x icon) a present holds over its position, into
        /// whichever list the cheat flag selects.
        /// </summary>
        private void CreateUnopenedPresentPrizes(float fTime, int iPresentIndex)
        {
            int iCreditIndex = pList_PrizesToPresents[iPresentIndex];
            PhantomPoint pOriginalPosition = GetPickemButtonMidPosition(iPresentIndex);

            switch (iCreditIndex)
            {
                case BLUE_BALLOON:
                    AddNewBalloonToUnopenedPresent(fTime, GRANNY, pOriginalPosition, pPointBottomBalloon);
                    break;
                case YELLOW_BALLOON:
                    AddNewBalloonToUnopenedPresent(fTime, BOSS, pOriginalPosition, pPointBottomBalloon);
                    break;
                case GREEN_BALLOON:
                    AddNewBalloonToUnopenedPresent(fTime, ALIEN, pOriginalPosition, pPointBottomBalloon);
                    break;
                case RED_BALLOON:
                    AddNewBalloonToUnopenedPresent(fTime, SNOB, pOriginalPosition, pPointBottomBalloon);
                    break;
                case PURPLE_BALLOON:
                    AddNewBalloonToUnopenedPresent(fTime, BOUNCER, pOriginalPosition, pPointBottomBalloon);
                    break;
                // Multi-balloon layouts add the bottom balloon first; each balloon is pushed to
                // the list front, so later ones draw first and the bottom one ends up on top.
                case GREEN_RED_PURPLE_BALLOONS:
                    AddNewBalloonToUnopenedPresent(fTime, BOUNCER, pOriginalPosition, pPointBottomBalloon);
                    AddNewBalloonToUnopenedPresent(fTime, SNOB, pOriginalPosition, pPointTripleBalloonRight);
                    AddNewBalloonToUnopenedPresent(fTime, ALIEN, pOriginalPosition, pPointTripleBalloonLeft);
                    break;
                case YELLOW_GREEN_RED_BALLOONS:
                    AddNewBalloonToUnopenedPresent(fTime, SNOB, pOriginalPosition, pPointBottomBalloon);
                    AddNewBalloonToUnopenedPresent(fTime, ALIEN, pOriginalPosition, pPointTripleBalloonRight);
                    AddNewBalloonToUnopenedPresent(fTime, BOSS, pOriginalPosition, pPointTripleBalloonLeft);
                    break;
                case BLUE_GREEN_RED_BALLOONS:
                    AddNewBalloonToUnopenedPresent(fTime, SNOB, pOriginalPosition, pPointBottomBalloon);
                    AddNewBalloonToUnopenedPresent(fTime, ALIEN, pOriginalPosition, pPointTripleBalloonRight);
                    AddNewBalloonToUnopenedPresent(fTime, GRANNY, pOriginalPosition, pPointTripleBalloonLeft);
                    break;
                case YELLOW_RED_BALLOONS:
                    AddNewBalloonToUnopenedPresent(fTime, SNOB, pOriginalPosition, pPointDoubleBalloonRight);
                    AddNewBalloonToUnopenedPresent(fTime, BOSS, pOriginalPosition, pPointDoubleBalloonLeft);
                    break;
                case BLUE_PURPLE_BALLOONS:
                    AddNewBalloonToUnopenedPresent(fTime, BOUNCER, pOriginalPosition, pPointDoubleBalloonRight);
                    AddNewBalloonToUnopenedPresent(fTime, GRANNY, pOriginalPosition, pPointDoubleBalloonLeft);
                    break;
                case ALL_BALLOONS:
                    AddNewBalloonToUnopenedPresent(fTime, BOUNCER, pOriginalPosition, pPointQuintBalloonBottom);
                    AddNewBalloonToUnopenedPresent(fTime, SNOB, pOriginalPosition, pPointQuintBalloonBottomRight);
                    AddNewBalloonToUnopenedPresent(fTime, ALIEN, pOriginalPosition, pPointQuintBalloonBottomLeft);
                    AddNewBalloonToUnopenedPresent(fTime, BOSS, pOriginalPosition, pPointQuintBalloonTopRight);
                    AddNewBalloonToUnopenedPresent(fTime, GRANNY, pOriginalPosition, pPointQuintBalloonTopLeft);
                    break;
                case MULTIPLIER:
                    PhantomSprite spriteMultiplier       = new PhantomSprite(pTileMap_Multiplier2x);
                    spriteMultiplier.QueueTileMapAnimation(fTime, 36, 36, BONUS_TEST_FPS);
                    // The 2x icon sits 0.01 of the height lower, on frame 36.
                    pOriginalPosition.y += 0.01f;
                    spriteMultiplier.SetMidPosition(pOriginalPosition);

                    if (bCreatingCheatSprites)
                    {
                        pList_CheatSprites.Add(spriteMultiplier);
                    }
                    else
                    {
                        pList_PickemCreditsSprites.Add(spriteMultiplier);
                    }
                    break;

            }

        }

        private void AddNewBalloonToUnopenedPresent(float fTime, int iCharacterIndex, PhantomPoint pOriginal, PhantomPoint pOffset)
        {
            PhantomPoint pMidPoint = new PhantomPoint(pOriginal.x + pOffset.x, pOriginal.y + pOffset.y);
            
            PhantomSprite pSpriteBalloon    = new PhantomSprite(pTileMaps_Balloons[iCharacterIndex][SMALL_BALLOON]);
            pSpriteBalloon.SetMidPosition(pMidPoint);
            
            if (bCreatingCheatSprites)
            {
                pList_CheatSprites.PushFront(pSpriteBalloon);
            }
            else
            {
                pList_PickemCreditsSprites.PushFront(pSpriteBalloon);
            }
        }

        /// <summary>
        /// Counts the characters with zero balloons left.
        /// </summary>
        private int FindPartyPooperCount()
        {
            int iPartyPooperCount = 0;
            for (int i = 0; i < 5; i++)
            {
                if (iNumberOfPicksLeft[i] == 0) iPartyPooperCount++;
            }
            return iPartyPooperCount;
        }

        /// <summary>
        /// The highest index wins, the one with the largest multiplier; returns -1 if none is at
        /// zero.
        /// </summary>
        private int FindHighestPartyPooperIndex()
        {
            for (int i = 4; i >= 0; i--)
            {
                if (iNumberOfPicksLeft[i] == 0)
                {
                    return i;
                }
            }

            return -1;
        }

        private bool IsCharacterThePartyPooper(int iCharacterIndex)
        {
            return (iNumberOfPicksLeft[iCharacterIndex] == 0);
        }

        /// <summary>
        /// A bonus pooper follows only when exactly one character ran out, that character is
        /// Granny, Boss or Alien (multiplier 1, 2 or 3), and at most three presents were opened, as
        /// when Granny's three balloons come from three picks.
        /// </summary>
        private bool IsThereABonusPooper(int iPartyPooperCount, int iHighestPartyPooper)
        {
            return ((iPartyPooperCount == 1) && (iHighestPartyPooper < 3) && (iCurrentNumberOfPicks <= 3));
        }

        /// <summary>
        /// Rejection sampling: redraws until the index differs from the excluded one; four
        /// candidates remain.
        /// </summary>
        private int GetBonusPooperCharacter(int iCharacterIndexToDisregard)
        {
            int iRandomCharacterIndex = iCharacterIndexToDisregard;

            do
            {
                iRandomCharacterIndex = UnityEngine.Random.Range(0, 5);
            }
            while (iRandomCharacterIndex == iCharacterIndexToDisregard);
            return iRandomCharacterIndex;
        }

        /// <summary>
        /// Redraws until the index matches neither exclusion; at least three candidates remain.
        /// </summary>
        private int GetCharacterForBonusPooperPopUp(int iCharacterToDisregard, int iCharacterLastPoppedUp)
        {
            int iRandomCharacterIndex = iCharacterToDisregard;

            do
            {
                iRandomCharacterIndex = UnityEngine.Random.Range(0, 5);
            }
            while (iRandomCharacterIndex == iCharacterToDisregard ||
                   iRandomCharacterIndex == iCharacterLastPoppedUp);

            return iRandomCharacterIndex;
        }

		/// <summary>
		/// Allocates the jagged inner arrays: two bubble textures and two balloon maps per
		/// character, plus meter sprite arrays sized by each balloon count.
		/// </summary>
		private void InitBonusTileMapAndSpriteArrays()
		{
			for (int i = 0; i < 5; i++)
			{
				pTextures_MultiplierBubbles[i] = new PhantomTexture[2];
			}

            pTileMaps_Balloons[GRANNY] = new PhantomTileMap[2];
            pSprites_BalloonMeters[GRANNY] = new PhantomSprite[GRANNY_BALLOON_COUNT];

            pTileMaps_Balloons[BOSS] = new PhantomTileMap[2];
            pSprites_BalloonMeters[BOSS] = new PhantomSprite[BOSS_BALLOON_COUNT];

            pTileMaps_Balloons[ALIEN] = new PhantomTileMap[2];
            pSprites_BalloonMeters[ALIEN] = new PhantomSprite[ALIEN_BALLOON_COUNT];

            pTileMaps_Balloons[SNOB] = new PhantomTileMap[2];
            pSprites_BalloonMeters[SNOB] = new PhantomSprite[SNOB_BALLOON_COUNT];

            pTileMaps_Balloons[BOUNCER] = new PhantomTileMap[2];
            pSprites_BalloonMeters[BOUNCER] = new PhantomSprite[BOUNCER_BALLOON_COUNT];
		}

        /// <summary>
        /// Fixed present contents in matching order, so prize i pairs with credits i until the
        /// shuffle; each list has 26 entries.
        /// </summary>
        private void InitPresentPrizeAndCreditArrays()
        {
            pList_PrizesToPresents.Clear();
            pList_CreditsToPresents.Clear();

            #region PRESENT_ARRAY
            // Prizes to Presents
            pList_PrizesToPresents.Add(BLUE_BALLOON);                  // Blue
            pList_PrizesToPresents.Add(BLUE_BALLOON);                  // Blue
            pList_PrizesToPresents.Add(YELLOW_BALLOON);                // Yellow
            pList_PrizesToPresents.Add(YELLOW_BALLOON);                // Yellow
            pList_PrizesToPresents.Add(YELLOW_BALLOON);                // Yellow
            pList_PrizesToPresents.Add(YELLOW_BALLOON);                // Yellow
            pList_PrizesToPresents.Add(YELLOW_BALLOON);                // Yellow
            pList_PrizesToPresents.Add(GREEN_BALLOON);                 // Green
            pList_PrizesToPresents.Add(GREEN_BALLOON);                 // Green
            pList_PrizesToPresents.Add(GREEN_BALLOON);                 // Green
            pList_PrizesToPresents.Add(GREEN_BALLOON);                 // Green
            pList_PrizesToPresents.Add(RED_BALLOON);                   // Red
            pList_PrizesToPresents.Add(RED_BALLOON);                   // Red
            pList_PrizesToPresents.Add(RED_BALLOON);                   // Red
            pList_PrizesToPresents.Add(RED_BALLOON);                   // Red
            pList_PrizesToPresents.Add(PURPLE_BALLOON);                // Purple
            pList_PrizesToPresents.Add(PURPLE_BALLOON);                // Purple
            pList_PrizesToPresents.Add(PURPLE_BALLOON);                // Purple
            pList_PrizesToPresents.Add(PURPLE_BALLOON);                // Purple
            pList_PrizesToPresents.Add(GREEN_RED_PURPLE_BALLOONS);     // Green + Red + Purple 
            pList_PrizesToPresents.Add(YELLOW_GREEN_RED_BALLOONS);     // Yellow + Green + Red
            pList_PrizesToPresents.Add(BLUE_GREEN_RED_BALLOONS);       // Blue + Green + Red
            pList_PrizesToPresents.Add(YELLOW_RED_BALLOONS);           // Yellow + Red
            pList_PrizesToPresents.Add(BLUE_PURPLE_BALLOONS);          // BLUE + PURPLE
            pList_PrizesToPresents.Add(ALL_BALLOONS);                  // ALL THE BALLOONS
            pList_PrizesToPresents.Add(MULTIPLIER);                    // Prize MULTIPLIER

            // Credits to Presents
            pList_CreditsToPresents.Add(250);   // Blue            
            // Credits are per bet line; the single 0 marks the 2x present.
            pList_CreditsToPresents.Add(100);   // Blue            
            pList_CreditsToPresents.Add(100);   // Yellow          
            pList_CreditsToPresents.Add(75);    // Yellow          
            pList_CreditsToPresents.Add(50);    // Yellow          
            pList_CreditsToPresents.Add(50);    // Yellow          
            pList_CreditsToPresents.Add(50);    // Yellow          
            pList_CreditsToPresents.Add(25);    // Green           
            pList_CreditsToPresents.Add(25);    // Green           
            pList_CreditsToPresents.Add(25);    // Green           
            pList_CreditsToPresents.Add(10);    // Green      
            pList_CreditsToPresents.Add(10);    // Red        
            pList_CreditsToPresents.Add(10);    // Red        
            pList_CreditsToPresents.Add(10);    // Red        
            pList_CreditsToPresents.Add(10);    // Red        
            pList_CreditsToPresents.Add(10);    // Purple     
            pList_CreditsToPresents.Add(10);    // Purple     
            pList_CreditsToPresents.Add(10);    // Purple     
            pList_CreditsToPresents.Add(10);    // Purple     
            pList_CreditsToPresents.Add(10);    // Green + Red + Purple
            pList_CreditsToPresents.Add(10);    // Yellow + Green + Red
            pList_CreditsToPresents.Add(10);    // Blue + Green + Red
            pList_CreditsToPresents.Add(10);    // Yellow + Red
            pList_CreditsToPresents.Add(10);    // Blue + Purple
            pList_CreditsToPresents.Add(10);    // ALL THE BALLOONS
            pList_CreditsToPresents.Add(0);   // 2X Multiplier
            #endregion PRESENTS
        }

        /// <summary>
        /// Shuffles both lists separately 3 to 6 times (Random.Range(3, 7) over ints), so prizes
        /// and credits are matched at random. It then moves the zero-credit entry to the
        /// multiplier's index, so the 2x present always awards zero credits.
        /// </summary>
        private void ShufflePrizeAndCreditArrays()
        {
            int iMultiplierSprite = 0;
            int iIterations = UnityEngine.Random.Range(3, 7);

            for (int i = 0; i < iIterations; i++)
            {
                pList_PrizesToPresents.Shuffle();
                pList_CreditsToPresents.Shuffle();
            }
            
            for (int i = 0; i < pList_PrizesToPresents.Size(); i++)
            {
                if (pList_PrizesToPresents[i] == MULTIPLIER)
                {
                    iMultiplierSprite = i;
                    break;
                }
            }

            for (int i = 0; i < pList_CreditsToPresents.Size(); i++)
            {
                if (pList_CreditsToPresents[i] == 0)
                {
                    // Removing then inserting keeps 26 entries. With the multiplier at 7 and the
                    // zero at 12, the zero is taken out, entries 7 to 11 shift to 8 to 12, and the
                    // zero goes in at 7.
                    pList_CreditsToPresents.RemoveAt(i);
                    pList_CreditsToPresents.Insert(iMultiplierSprite, 0);
                    break;
                }
            }
        }

        /// <summary>
        /// Balloon counts at the start of each bonus.
        /// </summary>
        private void ResetCharacterBalloonCounts()
        {
            iNumberOfPicksLeft[GRANNY] = GRANNY_BALLOON_COUNT;    // Granny
            iNumberOfPicksLeft[BOSS] = BOSS_BALLOON_COUNT;        // Boss
            iNumberOfPicksLeft[ALIEN] = ALIEN_BALLOON_COUNT;      // Party Alien
            iNumberOfPicksLeft[SNOB] = SNOB_BALLOON_COUNT;        // Trust Fund Snob
            iNumberOfPicksLeft[BOUNCER] = BOUNCER_BALLOON_COUNT;  // Bouncer
        }

        /// <summary>
        /// Creates each character's meter balloons at their slots and a hidden big prize balloon,
        /// then replaces the meter arrays with these new ones.
        /// </summary>
        private void InitBalloonMeterSprites()
        {
            PhantomPoint pPositionArray;
            PhantomSprite[] pSpriteArray;

            for (int i = 0; i < 5; i++)
            {
                pSpriteArray = new PhantomSprite[GetBalloonCountForCharacter(i)];

                for (int j = 0; j < pSpriteArray.Length; j++)
                {
                    pSpriteArray[j] = new PhantomSprite(pTileMaps_Balloons[i][SMALL_BALLOON]);
                    pPositionArray = GetPositionForBalloon(i, j);
                    pSpriteArray[j].SetMidPosition(pPositionArray);
                    pSpriteArray[j].SetFadeLevel(0);
                }

                pSprites_PrizeBalloon[i] = new PhantomSprite(pTileMaps_Balloons[i][BIG_BALLOON]);
                pSprites_PrizeBalloon[i].SetFadeLevel(0);

                pSprites_BalloonMeters[i] = pSpriteArray;
            }
        }
        
        /// <summary>
        /// Returns 0 for indexes outside 0 to 4.
        /// </summary>
        private int GetBalloonCountForCharacter(int iCharacter)
        {
            int iCount = 0;
            switch (iCharacter)
            {
                case GRANNY:    iCount = GRANNY_BALLOON_COUNT;
                    break;
                case BOSS:      iCount = BOSS_BALLOON_COUNT;
                    break;
                case ALIEN:      iCount = ALIEN_BALLOON_COUNT;
                    break;
                case SNOB:      iCount = SNOB_BALLOON_COUNT;
                    break;
                case BOUNCER:   iCount = BOUNCER_BALLOON_COUNT;
                    break;
                    
                default:
                    break;
            }
            return iCount;
        }

        /// <summary>
        /// One present sprite per position, with its animation started but hidden until InitPickem
        /// fades it in.
        /// </summary>
        private void InitPickEmPresentSprites()
        {
            pList_PickEmPresentSprites.Clear();

            PhantomSprite pSpriteTemp = null;
            for (int i = 0; i < PRESENT_COUNT; i++)
            {
                pSpriteTemp = new PhantomSprite(pTileMap_PickEmPresents);
                pSpriteTemp.SetMidPosition(GetPickemButtonMidPosition(i));
                pSpriteTemp.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                pSpriteTemp.SetFadeLevel(0);

                pList_PickEmPresentSprites.Add(pSpriteTemp);
            }
        }

		/// <summary>
		/// Character positions along the dance floor; every character starts on tile
		/// CHARACTER_TEST_FRAME at fade 0.
		/// </summary>
		private void InitCharacterSprites()
		{
			PhantomPoint position;
			
			for (int i = 0; i < 5; i++)
			{
				position = new PhantomPoint(0, 0);
				switch (i)
				{
					case GRANNY:	position.Init(0.24296875f, 0.62569445f);	break;
					case BOSS:		position.Init(0.3453125f, 0.61875f);		break;
					case ALIEN:		position.Init(0.46328124f, 0.6326389f);		break;
					case SNOB:		position.Init(0.5925781f, 0.6090278f);		break;
					case BOUNCER:	position.Init(0.7375f, 0.62569445f);		break;
					default: break;
				}

                pSprites_Characters[i] = new PhantomSprite(pTileMaps_Characters[i]);
                pSprites_Characters[i].SetCurrentTile(CHARACTER_TEST_FRAME);
                pSprites_Characters[i].SetMidPosition(position);
                pSprites_Characters[i].SetFadeLevel(0);
			}
		}
        

        /// <summary>
        /// Meter slot positions on one row at y 0.7306; an index beyond a character's count falls
        /// back to the screen centre.
        /// </summary>
        private PhantomPoint GetPositionForBalloon(int iCharacterIndex, int iBalloonIndex)
        {
            switch (iCharacterIndex)
            {
                case GRANNY:
                    switch (iBalloonIndex)
                    {
                        case 0: return new PhantomPoint(.21367188f, 0.73055553f);
                        case 1: return new PhantomPoint(.23632812f, 0.73055553f);
                        case 2: return new PhantomPoint(.2589844f, 0.73055553f);
                    }
                    break;

                case BOSS:
                    switch (iBalloonIndex)
                    {
                        case 0: return new PhantomPoint(.33007812f, 0.73055553f);
                        case 1: return new PhantomPoint(.3527344f, 0.73055553f);
                        case 2: return new PhantomPoint(.37539062f, 0.73055553f);
                    }
                    break;

                case ALIEN:
                    switch (iBalloonIndex)
                    {
                        case 0: return new PhantomPoint(.44570312f, 0.73055553f);
                        case 1: return new PhantomPoint(.46914062f, 0.73055553f);
                        case 2: return new PhantomPoint(.49257812f, 0.73055553f);
                    }
                    break;

                case SNOB:
                    switch (iBalloonIndex)
                    {
                        case 0: return new PhantomPoint(.5605469f, 0.73055553f);
                        case 1: return new PhantomPoint(.5847656f, 0.73055553f);
                        case 2: return new PhantomPoint(.60898435f, 0.73055553f);
                        case 3: return new PhantomPoint(.63242185f, 0.73055553f);
                    }
                    break;

                case BOUNCER:
                    switch (iBalloonIndex)
                    {
                        case 0: return new PhantomPoint(.7011719f, 0.73055553f);
                        case 1: return new PhantomPoint(.7230469f, 0.73055553f);
                        case 2: return new PhantomPoint(.74492186f, 0.73055553f);
                        case 3: return new PhantomPoint(.7667969f, 0.73055553f);
                        case 4: return new PhantomPoint(.78867185f, 0.73055553f);
                    }
                    break;
                default:
                    break;
            }

            return new PhantomPoint(0.5f, 0.5f);
        }

        private void EnablePresentButtons()
        {
            SetPresentButtonsEnabledStatus(true);
        }

        private void DisablePresentButtons()
        {
            SetPresentButtonsEnabledStatus(false);
        }

        /// <summary>
        /// Applies the same state to all 26 buttons.
        /// </summary>
        private void SetPresentButtonsEnabledStatus(bool bIsEnabled)
        {
            for (int i = 0; i < PRESENT_COUNT; i++)
            {
                pButtons_PickEmPresents[i].SetEnabled(bIsEnabled);
            }
        }

        /// <summary>
        /// Any character at zero ends the picking.
        /// </summary>
        private bool IsPickEmReadyToEnd()
        {
            for (int i = 0; i < 5; i++)
            {
                if (iNumberOfPicksLeft[i] == 0) return true;
            }
            return false;
        }

        /// <summary>
        /// Per-bonus reset: balloon counts, base bubble textures, flags, the accumulator, the pick
        /// count, the pooper index (-1) and both lists.
        /// </summary>
        private void ResetPickEmVariables()
        {
            ResetCharacterBalloonCounts();

            for (int i = 0; i < 5; i++)
            {
                pSprites_MultiplierBubbles[i].SetPhantomTexture(pTextures_MultiplierBubbles[i][0]);
            }

            bIs2xMultiplierTriggered = false;
            bShouldShowPickAPresent = false;
            pCredAccum_CurrentWinnings.Reset();
            iCurrentNumberOfPicks = 0;
            iPartyPooperCharacter = -1;
            pList_PresentsOpened.Clear();
            pList_BonusMultipliers.Clear();
        }

        /// <summary>
        /// Linear search of the opened list.
        /// </summary>
        private bool HasPresentBeenOpened(int iPresentIndex)
        {
            return pList_PresentsOpened.Contains(iPresentIndex);
        }
        
        /// <summary>
        /// Multipliers 1, 2, 3, 5 and 10 by character index; 0 for anything else.
        /// </summary>
        private int GetMultiplierForPartyPooper(int iCharacterIndex)
        {
            int iResult = 0;

            switch (iCharacterIndex)
            {
                case GRANNY:    iResult = 1;
                    break;
                case BOSS:      iResult = 2;
                    break;
                case ALIEN:     iResult = 3;
                    break;
                case SNOB:      iResult = 5;
                    break;
                case BOUNCER:   iResult = 10;
                    break;

                default:
                    break;
            }
            return iResult;
        }

        private bool Has2xMultiplierBeenTriggered()
        {
            return bIs2xMultiplierTriggered;
        }

        #endregion PICKEM

        #region RENDER_HELPERS

        /// <summary>
        /// Loads every sample from the bundle by name; InitAssetBundles calls it before unloading
        /// the bundle.
        /// </summary>
        private void LoadSounds()
        {
            string soundFilename = string.Empty;

            // Reel Spin
            for (int i = 0; i < NORVATIX_MUSIC_COUNT; i++)
            {
                // The file names are padded to two digits, NORVATIX_01 to NORVATIX_16.
                soundFilename = "NORVATIX_" + (i < 9 ? "0" : string.Empty) + (i+1);
                pSamples_NorvaTixs[i] = new PhantomSample();
                pSamples_NorvaTixs[i].LoadSound(bundle, soundFilename);
            }

            // Pickem Sounds
            pSample_RecordScratch = new PhantomSample();
            pSample_RecordScratch.LoadSound(bundle, "RecordScratch");

            // Bonus Pooper Game Sounds
            pSample_PooperUp = new PhantomSample();
            pSample_PooperUp.LoadSound(bundle, "POOPER_UP");

            pSample_PooperDown = new PhantomSample();
            pSample_PooperDown.LoadSound(bundle, "POOPER_DOWN");

            // Pick Present Sounds
            pSample_PickPartOne = new PhantomSample();
            pSample_PickPartOne.LoadSound(bundle, "PICK_SFX");

            pSample_PickPartTwo = new PhantomSample();
            pSample_PickPartTwo.LoadSound(bundle, "PRIZESPIN");

            pSample_Poof = new PhantomSample();
            pSample_Poof.LoadSound(bundle, "POOF_SFX");

            // Party Horn Sounds
            for (int i = 0; i < 3; i++)
            {
                // Horn files numbered 1 to 3.
                soundFilename = "PARTY_HORN" + (i+1);
                pSamples_PartyHorns[i] = new PhantomSample();
                pSamples_PartyHorns[i].LoadSound(bundle, soundFilename);
            }

            // Pickem Background Music
            pSample_BonusMusic = new PhantomSample();
            pSample_BonusMusic.LoadSound(bundle, "NEWBonusMusic");

            // Character Quip Sounds
            for (int i = 0; i < 5; i++)
            {
                // Three quips per character, with file names numbered 1 to 3 after a prefix for
                // each character.
                pSamples_CharacterQuips[i] = new PhantomSample[3];

                for (int j = 0; j < 3; j++)
                { 
                    switch (i)
                    {
                        case GRANNY:
                            soundFilename = "en_US_OLD_LADY" + (j+1);
                            break;
                        case BOSS:
                            soundFilename = "en_US_BOSS" + (j+1);
                            break;
                        case ALIEN:
                            soundFilename = "en_US_ALIEN" + (j+1);
                            break;
                        case SNOB:
                            soundFilename = "en_US_HEIRESS" + (j+1);
                            break;
                        case BOUNCER:
                            soundFilename = "en_US_BOUNCER" + (j+1);
                            break;
                    }
                    pSamples_CharacterQuips[i][j] = new PhantomSample();
                    pSamples_CharacterQuips[i][j].LoadSound(bundle, soundFilename);
                }
            }

            // Confetti Sound
            pSample_Confetti = new PhantomSample();
            pSample_Confetti.LoadSound(bundle, "CONFETTI");

            // Cascade Sounds
            for (int i = 0; i < 2; i++)
            {
                soundFilename = "CASCADE_" + (i+1);
                pSample_Cascades[i] = new PhantomSample();
                pSample_Cascades[i].LoadSound(bundle, soundFilename);
            }

            pSample_BonusTallyShort = new PhantomSample();
            pSample_BonusTallyShort.LoadSound(bundle, "BONUS_TALLY_SHORT");

            pSample_BangUpLoop = new PhantomSample();
            pSample_BangUpLoop.LoadSound(bundle, "ILLBangUp1NEW");

            pSample_WIABangUpLoop = new PhantomSample();
            pSample_WIABangUpLoop.LoadSound(bundle, "WIA_BANGUP");

            pSample_Stinger = new PhantomSample();
            pSample_Stinger.LoadSound(bundle, "ILLStinger");

            pSample_WIAStinger = new PhantomSample();
            pSample_WIAStinger.LoadSound(bundle, "WIA_BANGUP_STINGER");

            // Balloon Sounds
            for (int i = 0; i < 2; i++)
            {
                soundFilename = "Balloon" + (i+1);
                pSamples_Balloons[i] = new PhantomSample();
                pSamples_Balloons[i].LoadSound(bundle, soundFilename);
            }

            // 2x Multiplier Sounds
            pSample_2xReveal = new PhantomSample();
            pSample_2xReveal.LoadSound(bundle, "2X_REVEAL");

            pSample_2xMultiplier = new PhantomSample();
            pSample_2xMultiplier.LoadSound(bundle, "2X_MULTIPLIER");

            pSample_CashRegister = new PhantomSample();
            pSample_CashRegister.LoadSound(bundle, "CASHREG");

            pSample_ZBell = new PhantomSample();
            pSample_ZBell.LoadSound(bundle, "ZBELL_03a2");

            // Pooper Party & Double Pooper sounds
            pSamples_PooperCountShouts[0] = new PhantomSample();
            pSamples_PooperCountShouts[0].LoadSound(bundle, "DOUBLE_POOPER_SHOUT");

            pSamples_PooperCountShouts[1] = new PhantomSample();
            pSamples_PooperCountShouts[1].LoadSound(bundle, "TRIPLE_POOPER_SHOUT");

            pSamples_PooperCountShouts[2] = new PhantomSample();
            pSamples_PooperCountShouts[2].LoadSound(bundle, "POOPER_PARTY_SHOUT");

            pSample_BonusPooperShout = new PhantomSample();
            pSample_BonusPooperShout.LoadSound(bundle, "BONUS_POOPER_SHOUT");

            pSample_JackpotPartyShout = new PhantomSample();
            pSample_JackpotPartyShout.LoadSound(bundle, "JPP_SHOUT");
        }

        /// <summary>
        /// Plays one of three quips at random (Random.Range(0, 3) gives 0 to 2) at the given time
        /// and returns its length so callers can wait for it.
        /// </summary>
        private float PlayQuip(float fStartTime, int iCharacter)
        {
            int iQuipIndex = UnityEngine.Random.Range(0, 3);
            pSprite_Sounds.QueuePlaySound(fStartTime, pSamples_CharacterQuips[iCharacter][iQuipIndex]);
            return pSamples_CharacterQuips[iCharacter][iQuipIndex].GetSampleLength();
        }
        /// <summary>
        /// Queues the running present total into meter 2 every frame.
        /// </summary>
        private void SetCurrentWinningsText(float fTime)
        {
            string sCurrentWin = PhantomSlotUtil.GetCreditsString(pCredAccum_CurrentWinnings.GetCurrentValue(), m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine);
            pSprites_MeterText[2].QueueChangeText(fTime, sCurrentWin);
        }

        public override string GetSlotName()
        {
            return "Jackpot Party";
        }

        #endregion RENDER HELPERS
        #endregion RENDER INFO CALLS

    }
}
