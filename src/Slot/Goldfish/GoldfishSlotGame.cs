/*
 * Holds the setup and shared state of a five-reel slot game: symbol and bonus id constants, plus
 * the sprites, tilemaps, fonts, samples, buttons and state fields used by its bonus rounds.
 * InitPreAssetVariables reads the static CONFIG_useMobileOffset flag and builds screen positions
 * from it, so the flag must be set before that call. InitMathModel, InitSymbolPays and
 * InitReelProbs each forward data to mathModel, which must already be assigned.
 * AddInitAssetBundlesMethods queues InitAssetBundles after the base class has queued its own
 * methods.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Goldfish
{
	public partial class GoldfishSlotGame : TORVOVANFiveReelSlotGame
	{
		/// <summary>
		/// Read only in InitPreAssetVariables. When true, the static Y offsets become -75 and -60
		/// pixels before any position is computed, so setting it after that call has no effect on
		/// this instance's points.
		/// </summary>
		public static bool CONFIG_useMobileOffset;
		public static bool CONFIG_useButtonScale;

		/// <summary>
		/// InitMathModel, InitSymbolPays and InitReelProbs all call into this field with no null
		/// check, so it must be assigned before any of them runs.
		/// </summary>
		public GoldfishMathClass mathModel;

		/// <summary>
		/// Symbol ids run from 0 to 10. They index tileMapSymbols and tileMapSymbolAnimations, and
		/// InitSymbolPays uses each id as that symbol's rank, so the wild at 0 ranks first.
		/// </summary>
		protected const int GOLDFISH_SYMBOL_WILD = 0;
		protected const int GOLDFISH_SYMBOL_RED_FISH = 1;
		protected const int GOLDFISH_SYMBOL_PURPLE_FISH = 2;
		protected const int GOLDFISH_SYMBOL_BLUE_FISH = 3;
		protected const int GOLDFISH_SYMBOL_GREEN_FISH = 4;
		protected const int GOLDFISH_SYMBOL_TURTLE = 5;
		protected const int GOLDFISH_SYMBOL_CRAB = 6;
		protected const int GOLDFISH_SYMBOL_CORAL = 7;
		protected const int GOLDFISH_SYMBOL_NET = 8;
		protected const int GOLDFISH_SYMBOL_SEAWEED = 9;
		protected const int GOLDFISH_SYMBOL_BONUS = 10;

		/// <summary>
		/// Equals the highest symbol id plus one. It sizes the two symbol tilemap arrays and bounds
		/// the rank loop in InitSymbolPays, so a new symbol id needs this count raised too.
		/// </summary>
		protected const int GOLDFISH_SYMBOL_COUNT = 11;

		/// <summary>
		/// Kept separate from animatingSymbolCount, which InitPreAssetVariables sets to 11.
		/// </summary>
		protected const int animatedSymbolTilemapCount = 8;

		/// <summary>
		/// Each array has one slot per symbol id. Slots start as null and are indexed by the
		/// GOLDFISH_SYMBOL constants.
		/// </summary>
		protected PhantomTileMap[] tileMapSymbols = new PhantomTileMap[GOLDFISH_SYMBOL_COUNT];
		protected PhantomTileMap[] tileMapSymbolAnimations = new PhantomTileMap[GOLDFISH_SYMBOL_COUNT];

		/// <summary>
		/// Bonus ids: -1 means no bonus and 0 to 19 name each stage. Only the public ones can be
		/// read from outside the class hierarchy. GetFishFoodScaleOutID exists to expose the
		/// protected value 18.
		/// </summary>
		protected const int GOLDFISH_BONUS_NONE = -1;
		protected const int GOLDFISH_BONUS_GOLD_FREESPINS = 0;
		protected const int GOLDFISH_BONUS_GOLD_TRANS_IN = 1;
		protected const int GOLDFISH_BONUS_GOLD_PICKEM = 2;
		protected const int GOLDFISH_BONUS_GOLD_TRANS_OUT = 3;
		protected const int GOLDFISH_BONUS_GOLD_SPIN_MULTIPLIER = 4;
		protected const int GOLDFISH_BONUS_RED_TRANS_IN = 5;
		public const int GOLDFISH_BONUS_RED_PICKEM_KISSEM = 6;
		protected const int GOLDFISH_BONUS_RED_TRANS_OUT = 7;
		protected const int GOLDFISH_BONUS_PURPLE_TRANS_IN = 8;
		public const int GOLDFISH_BONUS_PURPLE_MULTIPLIER_BUBBLES = 9;
		protected const int GOLDFISH_BONUS_PURPLE_TRANS_OUT = 10;
		protected const int GOLDFISH_BONUS_BLUE_TRANS_IN = 11;
		public const int GOLDFISH_BONUS_BLUE_SUPERSCATTER = 12;
		protected const int GOLDFISH_BONUS_BLUE_TRANS_OUT = 13;
		public const int GOLDFISH_BONUS_GREEN_PICKEM = 14;
		protected const int GOLDFISH_BONUS_FISHFOOD_TRANS_IN = 15;
		public const int GOLDFISH_BONUS_FISHFOOD_PICKEM = 16;
		protected const int GOLDFISH_BONUS_FISHFOOD_TRANS_OUT = 17;
		protected const int GOLDFISH_BONUS_FISHFOOD_TRANS_OUT_SCALE = 18;
		protected const int GOLDFISH_BONUS_FISH_FEATURE_TRIGGERED = 19;
		protected int bonusSymbolsLanded;

		protected int iCurrentFishBonusSet;
		/// <summary>
		/// These fish-set values are instance fields, not constants, with values 1 to 6.
		/// CURRENT_FISH_NONE has no initializer, so it holds 0, below all of them.
		/// </summary>
		protected int CURRENT_FISH_FOOD = 1;
		protected int CURRENT_FISH_GOLD = 2;
		protected int CURRENT_FISH_RED = 3;
		protected int CURRENT_FISH_BLUE = 4;
		protected int CURRENT_FISH_GREEN = 5;
		protected int CURRENT_FISH_PURPLE = 6;
		protected int CURRENT_FISH_NONE;

		/// <summary>
		/// Starts at -1, which lies outside the 0 to 5 range of the GOLDFISH_TEST ids below.
		/// </summary>
		protected int iNextCheat = -1;
		protected const int GOLDFISH_TEST_GREEN = 0;
		protected const int GOLDFISH_TEST_RED = 1;
		protected const int GOLDFISH_TEST_GOLD = 2;
		protected const int GOLDFISH_TEST_BLUE = 3;
		protected const int GOLDFISH_TEST_PURPLE = 4;
		protected const int GOLDFISH_TEST_FISHFOOD = 5;
		/// <summary>
		/// Sizes bTestBonusRoundPayouts and pCheatButtons, giving one entry per test id 0 to 5.
		/// </summary>
		protected const int GOLDFISH_TEST_COUNT = 6;
		private bool[] bTestBonusRoundPayouts = new bool[GOLDFISH_TEST_COUNT];
		/// <summary>
		/// Both info-text arrays hold four entries each, and every element is null until filled.
		/// </summary>
		protected PhantomTexture[] pTextureInfoTexts = new PhantomTexture[4];
		protected PhantomSprite[] pSprInfoTexts = new PhantomSprite[4];
		protected PhantomButton[] pCheatButtons = new PhantomButton[GOLDFISH_TEST_COUNT];
		protected int iInfoTextSpinTracker;
		protected int iInfoTextSpriteTracker;

		protected PhantomTexture pTexturePreviousDraw;
		protected PhantomTexture pTexturePreviousMO;
		protected PhantomTexture pTextureNextDraw;
		protected PhantomTexture pTextureNextMO;
		protected PhantomTexture pTextureReturnDraw;
		protected PhantomTexture pTextureReturnMO;
		protected PhantomButton pButtonPrevious;
		protected PhantomButton pButtonNext;
		protected PhantomButton pButtonReturn;
		private PhantomSprite pSprTimer;
		private PhantomSprite pSprFishBonusTriggeredBanner;

		private PhantomSprite psBowl;
		private PhantomTileMap pTilemapRipple;
		private PhantomSprite psRipple;
		private PhantomSprite psTable;

		/// <summary>
		/// Both offsets are static, so every instance shares them. They default to 0 and are
		/// assigned only when CONFIG_useMobileOffset is true. Nothing here resets them, so once set
		/// to -75 and -60 they keep those values for any later instance.
		/// </summary>
		static float mobileYPixelOffset;
		static float redFishYPixelOffset;

		/// <summary>
		/// These points are filled in InitPreAssetVariables as fractions of a 720-pixel-high
		/// layout.
		/// </summary>
		private PhantomPoint RippleLeft;
		private PhantomPoint RippleCenter;
		private PhantomPoint RippleRight;
		private PhantomPoint BowlLeft;
		private PhantomPoint BowlCenter;
		private PhantomPoint BowlRight;
		private PhantomPoint TableUp;
		private PhantomPoint TableDown;

		private PhantomSprite pSprite_DropBubbles;

		protected PhantomFont pFontArialNarrowYellow;
		protected PhantomFont pFontArialBoldYellow;
		protected PhantomFont pFontAwardMedium;
		protected PhantomFont pFontAwardMediumGray;
		protected PhantomFont pFontAwardLarge;
		protected PhantomFont pFontAwardSmall;
		protected PhantomFont pFontBonus;
		protected PhantomFont pFontBonusFontGray;
		protected PhantomFont pFontBowlDigits;
		protected PhantomFont pFontCreditMeter;
		protected PhantomFont pFontCreditMeterThin;
		protected PhantomFont pFontDigitsGold;
		protected PhantomFont pFontDigitsGray;
		protected PhantomFont pFontDigitsTeal;
		protected PhantomFont pFontDigitsWhite;
		protected PhantomFont pFontDigitsYellow;
		protected PhantomFont pFontLargeTallyNumbers;
		protected PhantomFont pFontArialBoldWhite;
		protected PhantomFont pFontPurpleFish;
		protected PhantomFont pFontRedFish;
		protected RandomWithoutRepeat rworSpinMusic;
		protected RandomWithoutRepeat rworWinningWild;

		/// <summary>
		/// Does nothing; all setup happens in the Init overrides.
		/// </summary>
		public GoldfishSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "GoldFish";
		}

		/// <summary>
		/// Only id 0 has a label. Every other id, negative ones included, returns an empty string,
		/// so for example 1 gives "".
		/// </summary>
		public static string GetBonusStatsName(int iUniqueID)
		{
			switch (iUniqueID)
			{
				case 0:
					return "Free Spins";
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Returns bonus id 16, the fish food pick stage.
		/// </summary>
		public int GetFishFoodID()
		{
			return GOLDFISH_BONUS_FISHFOOD_PICKEM;
		}

		/// <summary>
		/// Returns bonus id 18. Its constant is protected, so this method is how code outside the
		/// class hierarchy gets the value.
		/// </summary>
		public int GetFishFoodScaleOutID()
		{
			return GOLDFISH_BONUS_FISHFOOD_TRANS_OUT_SCALE;
		}

		private bool bGoldFreeSpins;
		private bool bGoldGotConsolation;

		private GoldFishBonusStates m_iGoldBonusSubGameState;

		protected PhantomPoint pPoint_GoldFish_Mid;
		protected PhantomPoint pPoint_GoldFish_OffScreen;
		protected PhantomPoint pPoint_GoldFish_Idle;
		protected PhantomPoint pPoint_GoldFish_DropInBubbles;
		protected PhantomPoint pPoint_GoldFish_MultiBubble;
		protected PhantomPoint pPoint_GoldFish_PickABubText;
		protected PhantomPoint pPoint_GoldFish_WinsMultiByOverlay;
		protected PhantomPoint pPoint_GoldFish_TransGF_Right;
		protected PhantomPoint pPoint_GoldFish_TransGF_Mid;
		protected PhantomPoint pPoint_GoldFish_TransGF_Left;

		protected PhantomTileMap pTilemap_GoldFish_Enters;
		protected PhantomSprite pSprite_GoldFish_Enters;

		protected PhantomTileMap pTilemap_GoldFish_Idle;
		protected AnimatingTileMap pAnimTilemap_GoldFish_Idle;
		protected PhantomSprite pSprite_GoldFish_Idle;
		protected PhantomTileMap pTilemap_GoldFish_Celeb;
		protected PhantomSprite pSprite_GoldFish_Celeb;
		protected PhantomTileMap pTilemap_GoldFish_PopMyBubbles;
		protected PhantomSprite[] pSprite_GoldFish_MultiplierAwarded = new PhantomSprite[5];
		protected PhantomSprite[] pSprite_GoldFish_PopMyBubbles = new PhantomSprite[5];
		protected PhantomSprite pSprite_GoldFish_MultiBubble;
		protected PhantomSprite[] pSprite_GoldFish_MyFreeSpins = new PhantomSprite[5];
		protected PhantomSprite[] pSprite_GoldFish_MyFreeSpinsGrey = new PhantomSprite[5];
		protected PhantomSprite pSprite_GoldFish_Dummy;
		protected PhantomSprite pSprite_GoldFish_WinsMultiByText;
		protected PhantomSprite[] pSprite_GoldFish_Overlay = new PhantomSprite[5];

		protected PhantomButton[] pButtons_Gold_Pickem = new PhantomButton[5];
		protected PhantomButtonPalette pPalette_GoldFish;

		/// <summary>
		/// This field is null until assigned, so it must be set before any read.
		/// </summary>
		protected int[] iGoldFish_StoredPrizeValues;

		protected int iGoldFreeSpins;

		/// <summary>
		/// Both multipliers start at 1, the identity for multiplication, rather than the default 0.
		/// </summary>
		protected int iGoldCurrentMultiplier = 1;
		protected int iGoldFishMultiplier = 1;
		/// <summary>
		/// Both start at -2, a value outside every index of the five-element gold pick arrays.
		/// </summary>
		protected int numGoldPicked = -2;
		protected int iGF_PrizePick = -2;
		/// <summary>
		/// The consolation amounts are stored as long values, 2 for the gold round and 10 for the
		/// blue round.
		/// </summary>
		private long iGoldFishConsolationPrize = 2;
		private long iBlueFishConsolationPrize = 10;

		protected float numGoldFTime;
		protected bool bGold_BubblesBeenPicked;

		protected PhantomSample[] pSampleSpinMusic = new PhantomSample[8];
		protected PhantomSample[] pSampleFFGoldFishTally = new PhantomSample[4];
		protected PhantomSample[] pSampleFFRedFishTally = new PhantomSample[4];
		protected PhantomSample[] pSampleFFPurpleFishTally = new PhantomSample[4];
		protected PhantomSample[] pSampleFFGreenFishTally = new PhantomSample[4];
		protected PhantomSample[] pSampleFishFoodTrigs = new PhantomSample[3];

		/// <summary>
		/// The blue bonus stages are plain ints stored in m_eBlueBonusState, not enum values.
		/// </summary>
		protected const int GOLDFISH_BLUE_Initial = 0;
		protected const int GOLDFISH_BLUE_DropInFish = 1;
		protected const int GOLDFISH_BLUE_WaitingForPlayerToPick = 2;

		protected int m_eBlueBonusState;

		private int iNumberOfSpinsAwarded;

		private PhantomTileMap pTileMap_BlueFishEnters;
		private PhantomTileMap pTileMap_SuperScaterSpin;
		private PhantomTileMap pTileMap_BonusCredits;
		private PhantomTexture pTexture_Awarded;
		private PhantomTexture pTexture_BonusComplete;
		private PhantomTexture pTexture_Spin;
		private PhantomTexture pTexture_Spins;
		private PhantomTexture pTexture_SuperScatterTop;

		private PhantomSprite pSprite_BlueFishEnters;
		private PhantomSprite pSprite_SuperScaterSpin;
		private PhantomSprite pSprite_BonusCredits;
		private PhantomSprite pSprite_Awarded;
		private PhantomSprite pSprite_BonusComplete;
		private PhantomSprite pSprite_Spin;
		private PhantomSprite pSprite_Spins;
		private PhantomSprite pSprite_NumberOfSpins;
		private PhantomSprite pSprite_CreditsWon;
		private PhantomSprite pSprBlueFishTimer;
		private PhantomSprite pSprBlueFishFadeoutTimer;
		private PhantomSprite pSprBlueFishPalleteTimer;
		private PhantomSprite pSprite_SuperScatterTop;
		private PhantomSprite pSprite_TextMultiplier;
		protected PhantomText pTextMultiplier;
		protected bool bShowBlueFishReelAssets = false;

		protected PhantomSample pSample_CymRoll;
		protected PhantomSample pSample_BonusBrass;
		protected PhantomSample pSample_TimpRoll;
		protected PhantomSample pSample_TimpHit;
		protected PhantomSample pSample_FishDive;
		protected PhantomSample pSample_BowlSlideIn;
		protected PhantomSample pSample_BowlSlideOut;
		protected PhantomSample pSample_RedGreenIntro;
		protected PhantomSample pSample_RedGreenMusic;
		protected PhantomSample pSample_BubblePop;
		protected PhantomSample pSamplePickATurtle;
		protected PhantomSample pSampleFishFoodMusic;
		protected PhantomSample pSampleTurtleSpin;
		protected PhantomSample pSampleTurtleAward;

		protected PhantomSample pSampleFishFoodExplosion;
		protected PhantomSample pSampleFishFoodIntro;

		protected PhantomSample pSampleffBlueFishTally;
		protected PhantomSample pSampleTurtleTally;
		protected PhantomSample pSampleFishFoodPick;
		protected PhantomSample pSampleTurtlePooper;
		protected PhantomSample pSampleFishFoodBangup;
		protected PhantomSample pSampleFishFoodStinger;

		protected PhantomSample pSample_GoldFishMusicLoop;
		protected PhantomSample pSample_GoldFishMusicIntro;
		protected PhantomSample pSample_GoldFishBubbleRise;
		protected PhantomSample pSample_GoldFishStretchPop;
		protected PhantomSample pSampleFishKiss;
		protected PhantomSample pSampleFishBangup;
		protected PhantomSample pSampleFishBangupEnd;

		protected PhantomSample[] pSample_PurpleFishBubbleAppear = new PhantomSample[3];
		protected PhantomSample pSample_PurpleFishIntro;
		protected PhantomSample pSample_PurpleFishMusic;
		protected PhantomSample pSample_PurpleFishCreditAwards;

		protected PhantomSample pSampleSalsaLoop;
		protected PhantomSample pSampleSalsaIntro;
		protected PhantomSample pSampleSuperScatterSpinSound;

		private PhantomButtonPalette pPalette_CheatButtons;

		protected PhantomTileMap pTileMap_DropBubbles;
		protected PhantomTileMap pTileMap_PickABubble;
		protected PhantomSprite pSprPickABubble;

		protected PhantomArrayList<PhantomRect> pList_SharedBonusCoords = new PhantomArrayList<PhantomRect>();

		/// <summary>
		/// Sizes the green bubble, award font and button arrays, so each green button index from 0
		/// to 8 lines up across all four.
		/// </summary>
		protected const int NUM_OF_GREEN_FISH_BUTTONS = 9;
		private int m_iGreenBonusSubGameState;

		protected PhantomTexture pTexture_StaticBubbleGlow;
		protected PhantomTexture pTexture_AwardAll;
		protected PhantomTexture pTexture_AwardAllGray;
		protected PhantomTileMap pTileMap_GreenFishEnters;
		protected PhantomTileMap pTileMap_GreenFishIdles;
		protected PhantomTileMap pTileMap_GreenFishBubblePop;
		protected PhantomTileMap pTileMap_GreenFishBonusCreditsAwarded;

		protected AnimatingTileMap pAnimTileMap_GreenFishIdles;

		protected PhantomSprite pSpr_GreenFishEnters;
		protected PhantomSprite pSpr_GreenFishIdles;
		protected PhantomSprite pSpr_GreenFishBonusCreditsAwarded;
		protected PhantomSprite pSpr_GreenFishBonusCreditsFont;
		protected PhantomSprite pSpr_GreenFishAwardAll;
		protected PhantomSprite pSpr_GreenFishAwardAllGray;
		protected PhantomSprite[] pSpr_GreenFishBubblePop = new PhantomSprite[NUM_OF_GREEN_FISH_BUTTONS];
		protected PhantomSprite[] pSpr_GreenFishAwardFont = new PhantomSprite[NUM_OF_GREEN_FISH_BUTTONS];
		protected PhantomSprite[] pSpr_GreenFishAwardFontGray = new PhantomSprite[NUM_OF_GREEN_FISH_BUTTONS];
		protected PhantomButton[] pButton_GreenFishButton = new PhantomButton[NUM_OF_GREEN_FISH_BUTTONS];
		/// <summary>
		/// Starts at -1, outside the 0 to 8 button range.
		/// </summary>
		protected int iIndexHoldingSelectedPrize = -1;
		/// <summary>
		/// Two separate lists of winning lines, both created empty.
		/// </summary>
		protected PhantomArrayList<WinningLineInfo> pListSavedWinningLines = new PhantomArrayList<WinningLineInfo>();
		protected PhantomArrayList<WinningLineInfo> pListFSSavedWinningLines = new PhantomArrayList<WinningLineInfo>();

		protected PhantomButtonPalette pPalette_GreenFishGame;

		protected PhantomPoint pPoint_GreenFishStartIdlePosition;
		protected PhantomPoint pPoint_GreenFishOffScreenIdlePosition;
		protected PhantomPoint pPoint_GreenFishEntersPosition;

		protected int iGreenFishBubblePopStartFrame;
		protected int iGreenFishBubblePopIdleFrame;
		protected int iGreenFishBubblePopEndFrame;

		private PhantomTileMap pTilemapKissHeart = new PhantomTileMap();
		/// <summary>
		/// The red fish idle tilemaps and sprites have two entries each, while the red bubble, font
		/// and button arrays below have three.
		/// </summary>
		private PhantomTileMap[] pTilemapRedFishIdle = new PhantomTileMap[2];
		private AnimatingTileMap[] pAnimRedFishIdle = new AnimatingTileMap[2];
		private PhantomTileMap pTilemapBlueFishIdle;
		private PhantomTileMap pTilemapBlueFishKiss;
		private PhantomTileMap pTilemapGoldFishIdle;
		private PhantomTileMap pTilemapGoldFishKiss;
		private PhantomTileMap pTilemapGreenFishIdle;
		private PhantomTileMap pTilemapGreenFishKiss;
		private PhantomTileMap pTilemapPurpleFishIdle;
		private PhantomTileMap pTilemapPurpleFishKiss;
		private PhantomTileMap pTilemapTreasureChest;
		private PhantomTileMap pTilemapPearl;
		private PhantomTileMap pTilemapCastle;
		private PhantomTileMap pTilemapRedBubblePop;
		private AnimatingTileMap pAnimBlueFishIdle;
		private AnimatingTileMap pAnimGoldFishIdle;
		private AnimatingTileMap pAnimGreenFishIdle;
		private AnimatingTileMap pAnimPurpleFishIdle;
		private PhantomSprite pSprRedTimer;
		private PhantomSprite[] pSprRedFish = new PhantomSprite[2];
		private PhantomSprite pSprBlueFish;
		private PhantomSprite pSprBlueFishIdle;
		private PhantomSprite pSprGoldFish;
		private PhantomSprite pSprGoldFishIdle;
		private PhantomSprite pSprGreenFish;
		private PhantomSprite pSprGreenFishIdle;
		private PhantomSprite pSprPurpleFish;
		private PhantomSprite pSprPurpleFishIdle;
		private PhantomSprite[] pSprRedFishButtonImage = new PhantomSprite[3];
		private PhantomSprite pSprSecondScreenBackground;
		private PhantomSprite pSprKissHeart;
		private PhantomSprite pSprRedFishFont;
		private PhantomSprite pSprFishFeatureTallyScreen;
		private PhantomSprite[] pSprRedFishBubblePop = new PhantomSprite [3];
		private PhantomSprite[] pSprRedFishAwardFont = new PhantomSprite[3];
		private PhantomSprite[] pSprRedFishAwardFontGray = new PhantomSprite[3];
		private PhantomButton[] pButton_RedFishButton = new PhantomButton[3];
		private PhantomButtonPalette pPalette_RedFishGame;
		private CreditAccumulator pRedFishCreditAccumulator;
		/// <summary>
		/// Red fish interaction codes run from -1 to 3 and are public, so code outside the class
		/// can compare against them.
		/// </summary>
		public const int RED_FISH_GOLD_FISH_TWO_X = -1;
		public const int RED_FISH_GREEN_INTERACTION = 0;
		public const int RED_FISH_BLUE_INTERACTION = 1;
		public const int RED_FISH_PURPLE_INTERACTION = 2;
		public const int RED_FISH_GOLD_INTERACTION = 3;

		private RedFishBonusStates m_eRedBonusState;

		protected PhantomParticleSystem psFishFoodParticle;
		protected PhantomSample pSampleReelStop;
		protected PhantomSample pSampleWild1;
		protected PhantomSample pSampleWild2;
		protected PhantomSample pSampleWild3;
		protected PhantomSample pSampleRsClown;
		protected PhantomSample pSampleRsDiscus;
		protected PhantomSample pSampleRsChiclide;
		protected PhantomSample pSampleRsAngelFish;
		protected PhantomSample pSampleBangup1;
		protected PhantomSample pSampleBangup3;
		protected PhantomSample pSampleBangup4;
		protected PhantomSample pSampleBangup5;
		protected PhantomSample pSampleBangup6;
		protected PhantomSample pSampleBlueBangup;
		protected PhantomSample pSampleGoldfishBangup;
		protected PhantomSample pSampleBangup1End;
		protected PhantomSample pSampleBangup2End;
		protected PhantomSample pSampleBangup5End;
		protected PhantomSample pSampleBangup6End;
		protected PhantomSample pSampleBlueBangupEnd;
		protected PhantomSample pSampleGoldFishBangupEnd;

		/// <summary>
		/// Its 25 entries match the 25 fish food pick buttons declared further down.
		/// </summary>
		protected PhantomSprite[] pSprPickemAnimations = new PhantomSprite[25];

		protected PhantomTileMap[] pTilemapPickemAnims = new PhantomTileMap[7];

		protected PhantomSprite[] pSprPickemTurtles = new PhantomSprite[3];

		protected PhantomSprite[] pSprPickemSpinTurtles = new PhantomSprite[3];

		protected PhantomSprite[] pSprTurtlePrizeTexts = new PhantomSprite[3];

		protected PhantomSprite[] pSprGrayTurtles = new PhantomSprite[3];

		protected PhantomTileMap[] pTilemapTurtle = new PhantomTileMap[4];

		protected AnimatingTileMap[] pAnimTurtles = new AnimatingTileMap[4];

		protected CreditAccumulator pCredAccPickemWinnings;

		protected PhantomPoint pPoint_PurpleFishOffScreen;
		protected PhantomPoint pPoint_PurpleFishLanding;
		protected PhantomPoint pPoint_PurpleFishTally;
		protected PhantomPoint pPoint_PurpleFishNumStart;
		protected PhantomPoint pPoint_PurpleFishSecondPoint;
		protected PhantomPoint[] pPoint_NumEnd = new PhantomPoint[3];

		protected PhantomTexture pTexture_PurpleMultipliesLineBet;

		protected PhantomTileMap pTilemap_PurpleFishEnters;
		protected PhantomTileMap pTilemap_PurpleFishNumberBlow;
		protected PhantomTileMap pTilemap_PurpleFishToTally;
		protected PhantomTileMap pTilemap_PurpleFishTallyLoop;
		protected PhantomTileMap pTilemap_PurpleCreditsTally;
		protected AnimatingTileMap pAnimTileMap_PurplefishTallyLoop;

		protected PhantomSprite pSpr_PurpleFishEnters;
		protected PhantomSprite[] pSpr_PurpleFishNum = new PhantomSprite[3];
		protected PhantomSprite pSpr_PurpleFishNumberBlow;
		protected PhantomSprite pSpr_PurpleFishToTally;
		protected PhantomSprite pSpr_PurpleFishTallyLoop;
		protected PhantomSprite pSpr_PurpleTallyText;
		protected PhantomSprite pSpr_PurpleMultipliesLineBet;
		protected PhantomSprite pSpr_PurpleCreditsAnim;
		protected PhantomSprite[] pSpr_PurpleFishDummyNumber = new PhantomSprite[3];

		protected int iPurpleWin;
		protected float[] fPurpleNumYScaleTime = new float[3];
		protected int[] iRandomizerIndex = new int[3];
		protected bool numTwoBumpRight;
		protected bool numThreeBumpRight;

		private int m_iPurpleBonusSubGameState;

		protected FishFoodStates m_eFishFoodState;

		protected PhantomTexture[] pTextureUnpickedFoods = new PhantomTexture[6];
		protected PhantomTexture[] pTextureFishFoodMeters = new PhantomTexture[2];
		protected PhantomTexture pTextureFishFoodIcon;
		protected PhantomTexture pTextureFishFoodShadow;
		protected PhantomTexture pTextureCharacterHighlighter;
		protected PhantomTexture pTexturePickATurtle;
		protected PhantomTexture pTextureTurtleGray;

		/// <summary>
		/// Both character grids have 5 rows and 2 columns, one tilemap and one animator per cell.
		/// </summary>
		protected PhantomTileMap[,] pTilemapCharacters = new PhantomTileMap[5,2];
		protected PhantomTileMap pTileMap_FishFoodBonusTriggerAnims;

		protected PhantomSprite pSprFFSoundDummy;
		protected PhantomSprite pSprFishFoodParticle;
		protected PhantomSprite pSprFishFoodBackground;
		protected PhantomSprite pSprPickATurtle;
		protected PhantomSprite pSprScaleTimer = new PhantomSprite();
		protected bool bNeedsToScale;

		protected AnimatingTileMap[,] pAnimCharacters = new AnimatingTileMap[5,2];

		protected PhantomArrayList<PhantomSprite> pListSprUnpickedFishFoods = new PhantomArrayList<PhantomSprite>();
		protected PhantomArrayList<PhantomSprite> pListSprCheat = new PhantomArrayList<PhantomSprite>();
		protected PhantomArrayList<PhantomSprite> pListSprUnpickedPrizeHighlights = new PhantomArrayList<PhantomSprite>();

		protected PhantomSprite[] pSprBonusTriggerAnimations = new PhantomSprite[5];
		protected PhantomSprite[] pSprCharacters = new PhantomSprite[6];
		/// <summary>
		/// It has 6 rows, matching iNumberOfPrizesPicked and pSprCharacters, with 4 highlights per
		/// row.
		/// </summary>
		protected PhantomSprite[,] pSprPickedPrizeHighlights = new PhantomSprite[6, 4];
		protected PhantomSprite[] pSprCharacterHighlighter = new PhantomSprite[5];
		protected PhantomSprite[,] pSpr1xOr2x = new PhantomSprite[5,2];
		protected PhantomSprite[] pSprFishPrizeTexts = new PhantomSprite[5];
		protected PhantomSprite[] pSprFishFoodMeters = new PhantomSprite[2];
		protected PhantomSprite[] pSprMeterTexts = new PhantomSprite[2];

		protected PhantomButton[] pButtonsFishFoodPicks = new PhantomButton[25];
		protected PhantomButton[] pButtonsTurtlePicks = new PhantomButton[3];

		protected int[] iNumberOfPrizesPicked = new int[6];
		private int bowlPosition = 1;
		private int tablePosition = 1;

		/// <summary>
		/// Calls the base method first, so any value the base assigns to the same fields is
		/// replaced by this game's values below.
		/// </summary>
		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();

			// Set to 11, one animating symbol per symbol id.
			animatingSymbolCount = 11;

			m_iFeatureBet = 10L;

			// The game uses 11 paycharts and 25 paylines, and its payline bet count is also 25.
			m_iNumberOfPaycharts = 11;
			m_iNumberOfPaylines = 25;
			m_iPaylinesBetCount = 25L;

			// When the flag is false, the offsets keep whatever value they already hold, which is
			// 0 unless an earlier call set them.
			if (CONFIG_useMobileOffset)
			{
				mobileYPixelOffset = -75f;
				redFishYPixelOffset = -60f;
			}

			// Each Y value is (pixel row + offset) / 720. The offset is a float, so this is float
			// division, not integer division. For the bowl, 336 / 720 ≈ 0.467 without the offset
			// and (336 - 75) / 720 = 0.3625 with it. The left and right X values, -0.404 and
			// 1.402, lie outside 0 to 1.
			RippleLeft = new PhantomPoint(-0.40390627f, (200 + mobileYPixelOffset) / 720);
			RippleCenter = new PhantomPoint(0.50273436f, (200 + mobileYPixelOffset) / 720);
			RippleRight = new PhantomPoint(1.4023438f, (200 + mobileYPixelOffset) / 720);
			BowlLeft = new PhantomPoint(-0.40390627f, (336 + mobileYPixelOffset) / 720);
			BowlCenter = new PhantomPoint(0.5f, (336 + mobileYPixelOffset) / 720);
			BowlRight = new PhantomPoint(1.4023438f, (336 + mobileYPixelOffset) / 720);
			TableUp = new PhantomPoint(0.5f, (480 + mobileYPixelOffset) / 720);
			// TableDown's Y is 817 / 720 ≈ 1.135 without the offset, which is past the bottom of
			// the 720-pixel range.
			TableDown = new PhantomPoint(0.5f, (817 + mobileYPixelOffset)/ 720);
		}

		public override void InitMathModel()
		{
			// Maps math-model symbol codes, from 0 to 247, to image indices. Entries left unset
			// stay 0, the wild's image index. Codes 8 to 16 map to images 1 to 9, and code 42 maps
			// to 10. For example, code 12 maps to image 5, the value of GOLDFISH_SYMBOL_TURTLE.
			int[] symbolImageIndices = new int[248];

			symbolImageIndices[8] = 1;
			symbolImageIndices[9] = 2;
			symbolImageIndices[10] = 3;
			symbolImageIndices[11] = 4;
			symbolImageIndices[12] = 5;
			symbolImageIndices[13] = 6;
			symbolImageIndices[14] = 7;
			symbolImageIndices[15] = 8;
			symbolImageIndices[16] = 9;
			symbolImageIndices[GOLDFISH_SYMBOL_WILD] = 0;
			symbolImageIndices[42] = 10;

			// The index table is handed over before InitMathVars, so the math variables are set up
			// with this mapping in place.
			mathModel.SetSymbolImageIndices(symbolImageIndices);
			mathModel.InitMathVars();
		}

		/// <summary>
		/// Symbols rank by their ids: the wild first, then the five fish, then the rest.
		/// </summary>
		public override void InitSymbolPays()
		{
			// Base setup runs first, then ranks 0 to 10 are overwritten. iSymbolRank must hold at
			// least 11 entries.
			base.InitSymbolPays();
			for (int i = 0; i < GOLDFISH_SYMBOL_COUNT; i++)
				iSymbolRank[i] = i;
			// symbolPays is passed to the math model only after the ranks are set.
			mathModel.InitSymbolPays(symbolPays);
		}

		public override void InitReelProbs()
		{
			// Base reel setup runs first, then the math model receives slotReels.
			base.InitReelProbs();
			mathModel.InitReelProbs(slotReels);
		}

		public override void AddInitAssetBundlesMethods()
		{
			base.AddInitAssetBundlesMethods();
			// InitAssetBundles is added to the queue after every method the base class queues,
			// together with the value 94.
			InitCoroutineQueue.Add(InitAssetBundles(), 94);
		}

		/// <summary>
		/// The bundle, JSON data and font texture are null until assigned.
		/// </summary>
		protected PhantomAssetBundle bundle;
		protected PhantomJSONData jsonData;
		protected Texture2D t2dGoldfishFont;
	}
}
