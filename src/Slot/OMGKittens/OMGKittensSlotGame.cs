/*
 * Declares the constants, shared state and asset handles of a five-reel slot game built on
 * TORVOVANFiveReelSlotGame, plus its start-up sequence. Start builds two parallel reel sets,
 * hiding one of them, and only then calls the base Start. Init runs the base Init and then a fixed
 * chain of payline, pay, reel, probability and bonus-coordinate setup. InitMathModel fills a table
 * that maps grid slots to symbol IDs, passes it to mathModel, and then has mathModel build its
 * variables, multiplier weights and scatter pays. The many sprite, texture, tile map and sample
 * fields hold state that the class's members share.
 */
using UnityEngine;
namespace RENNOTIA.Foundation.Slot.OMGKittens
{
	public partial class OMGKittensSlotGame : TORVOVANFiveReelSlotGame
	{
		/// <summary>
		/// InitMathModel calls this object with no null check, so it must be assigned before
		/// InitMathModel runs.
		/// </summary>
		public OMGKittensMathClass mathModel;
		
		#region Cheat Constants
		/// <summary>
		/// Cheat IDs run from 0 to 20. Reels zero to four get four IDs each, in the order tiger,
		/// bubbles, whiskers, NOCAT, so reel r's tiger cheat is r × 4 (reel three gives 12). The
		/// extra bonus cheat for reel four takes the last ID, 20.
		/// </summary>
		protected const int REEL_ZERO_TIGER_CHEAT		 =  0;
		protected const int REEL_ZERO_BUBBLES_CHEAT		 =  1;
		protected const int REEL_ZERO_WHISKERS_CHEAT	 =  2;
		protected const int REEL_ZERO_NOCAT_CHEAT			 =  3;
		protected const int REEL_ONE_TIGER_CHEAT		 =  4;
		protected const int REEL_ONE_BUBBLES_CHEAT		 =  5;
		protected const int REEL_ONE_WHISKERS_CHEAT		 =  6;
		protected const int REEL_ONE_NOCAT_CHEAT			 =  7;
		protected const int REEL_TWO_TIGER_CHEAT		 =  8;
		protected const int REEL_TWO_BUBBLES_CHEAT		 =  9;
		protected const int REEL_TWO_WHISKERS_CHEAT		 = 10;
		protected const int REEL_TWO_NOCAT_CHEAT			 = 11;
		protected const int REEL_THREE_TIGER_CHEAT		 = 12;
		protected const int REEL_THREE_BUBBLES_CHEAT	 = 13;
		protected const int REEL_THREE_WHISKERS_CHEAT	 = 14;
		protected const int REEL_THREE_NOCAT_CHEAT		 = 15;
		protected const int REEL_FOUR_TIGER_CHEAT			 = 16;
		protected const int REEL_FOUR_BUBBLES_CHEAT		 = 17;
		protected const int REEL_FOUR_WHISKERS_CHEAT	 = 18;
		protected const int REEL_FOUR_NOCAT_CHEAT			 = 19;
		protected const int REEL_FOUR_BONUS_CHEAT		 	 = 20;
		
		/// <summary>
		/// Cat IDs 0 to 2 follow the same tiger, bubbles, whiskers order as the per-reel cheat
		/// offsets, so a reel's cheat for cat c is its tiger cheat plus c. For example, reel one
		/// bubbles is 4 + 1 = 5. BONUS_ID 3 lines up with the NOCAT offset.
		/// </summary>
		protected const int TIGER_ID = 0;
		protected const int BUBBLES_ID = 1;
		protected const int WHISKERS_ID = 2;
		protected const int BONUS_ID = 3;
		
		protected PhantomButtonPalette pPalette_CheatPalette;
		protected PhantomButton pButton_CheatButton_Bonus;
		
		/// <summary>
		/// Holds one cheat selection for each of the five reels; every entry starts at zero.
		/// </summary>
		protected int[] iReelCheat = new int[5];
		/// <summary>
		/// Sized 21 so that every cheat ID from 0 to 20 indexes its button directly; the rect array
		/// below has the same length.
		/// </summary>
		protected PhantomButton[] pButton_CheatButtons = new PhantomButton[21];
		private PhantomRect[] pRect_CheatRects = new PhantomRect[21];
		private PhantomTexture[] pTexture_CheatTextures = new PhantomTexture[6];
		#endregion
		
		#region SymbolConstants
		/// <summary>
		/// Blank (35), dummy wild (36) and mixed kittens (37) come after the regular IDs 0 to 34.
		/// </summary>
		protected const int OMGK_SYMBOL_DUMMY_WILD								= 36;
		protected const int OMGK_SYMBOL_BLANK											= 35;
		protected const int OMGK_SYMBOL_MIXED_KITTENS							= 37;
		
		/// <summary>
		/// Each cat has four plain variants, A to D, in consecutive blocks of four: tiger 0–3,
		/// bubbles 4–7, whiskers 8–11.
		/// </summary>
		protected const int OMGK_SYMBOL_OMG_TIGER_A								=  0;
		protected const int OMGK_SYMBOL_OMG_TIGER_B								=  1;
		protected const int OMGK_SYMBOL_OMG_TIGER_C								=  2;
		protected const int OMGK_SYMBOL_OMG_TIGER_D								=  3;
		
		protected const int OMGK_SYMBOL_OMG_BUBBLES_A							=  4;
		protected const int OMGK_SYMBOL_OMG_BUBBLES_B							=  5;
		protected const int OMGK_SYMBOL_OMG_BUBBLES_C							=  6;
		protected const int OMGK_SYMBOL_OMG_BUBBLES_D							=  7;
		
		protected const int OMGK_SYMBOL_OMG_WHISKERS_A						=  8;
		protected const int OMGK_SYMBOL_OMG_WHISKERS_B						=  9;
		protected const int OMGK_SYMBOL_OMG_WHISKERS_C						= 10;
		protected const int OMGK_SYMBOL_OMG_WHISKERS_D						= 11;
		
		/// <summary>
		/// IDs 12 to 15 cover the milk, yarn and collar symbols and the fishbowl scatter. The bonus
		/// variants A to D follow at 16 to 19.
		/// </summary>
		protected const int OMGK_SYMBOL_MILKSYMBOL								= 12;
		protected const int OMGK_SYMBOL_YARNSYMBOL								= 13;
		protected const int OMGK_SYMBOL_COLLARSYMBOL							= 14;
		protected const int OMGK_SYMBOL_SCATTER_CATFISHBOWL				= 15;
		
		protected const int OMGK_SYMBOL_OMG_BONUS_SYMBOL_A				= 16;
		protected const int OMGK_SYMBOL_OMG_BONUS_SYMBOL_B				= 17;
		protected const int OMGK_SYMBOL_OMG_BONUS_SYMBOL_C				= 18;
		protected const int OMGK_SYMBOL_OMG_BONUS_SYMBOL_D				= 19;
		
		/// <summary>
		/// Multiplier symbols come in blocks of five per cat, in the order 2x, 3x, 5x, 10x, 100x:
		/// tiger 20–24, bubbles 25–29, whiskers 30–34. A cat's first multiplier is therefore 20 + 5
		/// × its cat ID (whiskers gives 30).
		/// </summary>
		protected const int OMGK_SYMBOL_OMG_TIGER_2X_MULTI				= 20;
		protected const int OMGK_SYMBOL_OMG_TIGER_3X_MULTI				= 21;
		protected const int OMGK_SYMBOL_OMG_TIGER_5X_MULTI				= 22;
		protected const int OMGK_SYMBOL_OMG_TIGER_10X_MULTI				= 23;
		protected const int OMGK_SYMBOL_OMG_TIGER_100X_MULTI			= 24;
		
		protected const int OMGK_SYMBOL_OMG_BUBBLES_2X_MULTI			= 25;
		protected const int OMGK_SYMBOL_OMG_BUBBLES_3X_MULTI			= 26;
		protected const int OMGK_SYMBOL_OMG_BUBBLES_5X_MULTI			= 27;
		protected const int OMGK_SYMBOL_OMG_BUBBLES_10X_MULTI			= 28;
		protected const int OMGK_SYMBOL_OMG_BUBBLES_100X_MULTI		= 29;
		
		protected const int OMGK_SYMBOL_OMG_WHISKERS_2X_MULTI			= 30;
		protected const int OMGK_SYMBOL_OMG_WHISKERS_3X_MULTI			= 31;
		protected const int OMGK_SYMBOL_OMG_WHISKERS_5X_MULTI			= 32;
		protected const int OMGK_SYMBOL_OMG_WHISKERS_10X_MULTI		= 33;
		protected const int OMGK_SYMBOL_OMG_WHISKERS_100X_MULTI		= 34;
		
		/// <summary>
		/// Equals 37, so IDs 0 to 36 fall below it, but OMGK_SYMBOL_MIXED_KITTENS, which is also
		/// 37, does not.
		/// </summary>
		protected const int OMGK_SYMBOL_BASE_COUNT								= 37;
		#endregion
		
		#region Bonus Constants
		/// <summary>
		/// Bonus IDs run from 0 to 6; GetBonusStatsName gives a name to the free spins ID only.
		/// </summary>
		protected const int OMGK_BONUS_FREE_SPINS							= 0;
		protected const int OMGK_BONUS_TRANS_IN_A							= 1;
		protected const int OMGK_BONUS_TRANS_IN_B							= 2;
		protected const int OMGK_BONUS_PICTUREPAY							= 3;
		protected const int OMGK_BONUS_WHISKERSCOUNTUP_FREESPINS	= 4;
		protected const int OMGK_BONUS_TRANS_OUT							= 5;
		protected const int OMGK_BONUS_TRANS_OUT_B						= 6;
		#endregion
		
		#region State Constants
		/// <summary>
		/// These values are stored in eSubGameState, which is a plain int.
		/// </summary>
		protected const int OMGK_STATE_INITIAL						= 0;
		protected const int OMGK_STATE_WAIT_FOR_CLICK			= 1;
		protected const int OMGK_STATE_CHANGE_TO_NORMAL		= 2;
		protected const int OMGK_START_FREESPINS					= 3;
		protected const int OMGK_STATE_IDLE								= 4;
		protected const int OMGK_STATE_SPINNING_FREESPINS	= 5;
		#endregion
		
		#region Constants
		protected const int OMGK_TIGER_STOP										= 23;
		protected const int OMGK_BUBBLES_STOP									= 7;
		protected const int OMGK_WHISKERS_STOP								= 15;
		
		protected const float WINNING_SYMBOL_MAX_SCALE_INCREMENT	= 0.05f;
		#endregion
		
		/// <summary>
		/// Start builds one reel of each set per reel position. The saved set is hidden at creation
		/// and the cat set is left as created.
		/// </summary>
		protected SlotReel[] pSlotReels_Cats;
		protected SlotReel[] pSlotReels_SavedCats;
		
		/// <summary>
		/// Holds one of the OMGK_STATE values. Because it is an int, nothing limits it to that
		/// range.
		/// </summary>
		protected int eSubGameState;
		/// <summary>
		/// Starts at -1, outside the cat IDs 0 to 2; iLastCat and iFifthCatMultiplier start at -1
		/// as well.
		/// </summary>
		protected int iCatThatisMultiplier = -1;
		
		protected int iShowThisBorder;
		protected int iLastCat = -1;
		/// <summary>
		/// Free spins start with a multiplier of 1 and a base count of 5.
		/// </summary>
		protected int iFreeSpinMultiplier = 1;
		protected int iBaseNumberOfFreeSpins = 5;
		protected int iNumberOfFreeSpins;
		
		protected int iTriggeredNumberOfWhiskers;
		
		protected PhantomColor[] pColor_PaylineColors = new PhantomColor[40];
		protected PhantomPoint[] pPoint_SmallPawCoords = new PhantomPoint[4];
		protected PhantomTexture[] pTextures_FiveOfACat_Particles = new PhantomTexture[3];
		protected PhantomColor[] pColor_BorderColors = new PhantomColor[6];
		
		protected bool bShowBaseReels = true;
		protected long i64WhiskersBonusCredits;
		protected bool bScaleUp;
		protected bool bScalingDown;
		public float fXOffsetClose;
		protected float fXOffsetFar = 0.1f;
			
		#region Phantom Items
		#region Phantom Points
		protected PhantomPoint pPoint_ReelPlateCenter;
		protected PhantomPoint pPoint_WinningSymbolScaleCenter;
		
		protected PhantomPoint pPoint_ClipRectMaxPos;
		protected PhantomPoint pPoint_ReelFrameMaxPos;
		protected PhantomPoint pPoint_ReelFrameMinPos;
		protected PhantomPoint pPoint_CatAndBGCenter;
		protected PhantomPoint pPoint_FiveOfACat_BorderCenter;
		protected PhantomPoint pPoint_PicturePay3Center;
		protected PhantomPoint pPoint_PicturePay4Center;
		protected PhantomPoint pPoint_FiveOfACat_SparksCenter;
		protected PhantomPoint pPoint_FiveOfACat_MultiplierAndBGCenter;
		protected PhantomPoint pPoint_AnticipationCenter;
		#endregion
		#region Phantom Sprites
		protected PhantomSprite pSprite_WinningSymbolScaler;
		protected PhantomSprite pSprite_ClipRect;
		protected PhantomSprite pSprite_AnticipationEffect;
		#endregion
		#region Phantom Textures
		protected PhantomTexture pTexture_ReelFrame;
		protected PhantomTexture pTexture_WinstackPanel;
		protected PhantomTexture pTexture_LinePanel;
		protected PhantomTexture pTexture_FortyLines;
		protected PhantomTexture pTexture_FiveOfACat_MPBackground;
		protected PhantomTexture pTexture_FiveOfACat_Border3PP;
		protected PhantomTexture pTexture_FiveOfACat_Border4PP;
		protected PhantomTexture pTexture_FiveOfACat_Border;
		
		protected PhantomTexture pTexture_FiveOfACat_TigerBG;
		protected PhantomTexture pTexture_FiveOfACat_BubblesBG;
		protected PhantomTexture pTexture_FiveOfACat_WhiskersBG;
		
		protected PhantomTexture pTexture_FiveOfACat_Tiger;
		protected PhantomTexture pTexture_FiveOfACat_Bubbles;
		protected PhantomTexture pTexture_FiveOfACat_Whiskers;
		
		protected PhantomTexture pTexture_FiveOfACat_TigerFlower;
		protected PhantomTexture pTexture_FiveOfACat_BubblesBubble;
		protected PhantomTexture pTexture_FiveOfACat_WhiskersFlower;
		
		protected PhantomTexture pTexture_FiveOfACat_SmallPawContainer;
		protected PhantomTexture pTexture_FiveOfACat_SmallPaw;
		#endregion
		#region Phantom Tilemaps
		protected PhantomTileMap pTileMap_FiveOfACat_ColorSparks;
		protected PhantomTileMap pTileMap_FiveOfACat_WhiteSparks;
		protected PhantomTileMap pTileMap_FiveOfACat_Multiplier;
		protected PhantomTileMap pTileMap_PPBorders;
		#endregion
		#region Phantom Animating Tilemaps
		protected AnimatingTileMap pAnimTileMap_FiveOfACat_ColorSparks;
		protected AnimatingTileMap pAnimTileMap_FiveOfACat_WhiteSparks;
		protected AnimatingTileMap pAnimTileMap_FiveOfACat_Multipliers;
		#endregion
		protected PhantomTileMap pTileMap_Logo;
		protected PhantomSprite pSprite_Logo;
		protected PhantomTileMap pTileMap_Anticipation;
		#region Omg Animation Tilemaps
		protected PhantomTileMap pTileMap_OMGAnimation;
		protected AnimatingTileMap pAnimTileMap_OMGAnimation;
		#endregion
		protected PhantomSprite pSprite_ReelFrame;
		protected PhantomSprite pSprite_WinstackPanel;
		protected PhantomSprite pSprite_LeftLinePanel;
		protected PhantomSprite pSprite_RightLinePanel;
		protected PhantomSprite pSprite_LeftLineText;
		protected PhantomSprite pSprite_RightLineText;
		
		protected PhantomSprite pSprite_ColorSparks;
		protected PhantomSprite pSprite_WhiteSparks;
		
		protected PhantomSprite pSprite_FiveOfACat_Multiplier;
		protected PhantomSprite pSprite_FiveOfACat_MPBackground;
		protected PhantomSprite pSprite_FiveOfACat_Border5PP_Underlay;
		protected PhantomSprite pSprite_FiveOfACat_Border5PP;
		protected PhantomSprite pSprite_FiveOfACat_Border4PP_Underlay;
		protected PhantomSprite pSprite_FiveOfACat_Border4PP;
		protected PhantomSprite pSprite_FiveOfACat_Border3PP;
		
		protected PhantomSprite pSprite_FiveOfACat_TigerBG;
		protected PhantomSprite pSprite_FiveOfACat_BubblesBG;
		protected PhantomSprite pSprite_FiveOfACat_WhiskersBG;
		
		protected PhantomSprite pSprite_FiveOfACat_Tiger;
		protected PhantomSprite pSprite_FiveOfACat_Bubbles;
		protected PhantomSprite pSprite_FiveOfACat_Whiskers;

		protected PhantomSprite[] pSprite_FiveOfACat_TigerFlowers;
		protected PhantomSprite[] pSprite_FiveOfACat_BubblesBubbles;
		protected PhantomSprite[] pSprite_FiveOfACat_WhiskersFlowers;

		/// <summary>
		/// The small paw sprite and container arrays hold four entries, matching the length of
		/// pPoint_SmallPawCoords.
		/// </summary>
		protected PhantomSprite[] pSprite_FiveOfACat_SmallPaw = new PhantomSprite[4];
		protected PhantomSprite[] pSprite_FiveOfACat_SmallPawContainer = new PhantomSprite[4];

		protected PhantomArrayList<PhantomSprite> pSprites_ParticleList;
		/// <summary>
		/// The particle rotation flag, spawn point, end point and speed arrays all have a length of
		/// seven.
		/// </summary>
		protected bool[] bThisParticleRotates = new bool[7];
		protected PhantomPoint[] pPoints_ParticleSpawns = new PhantomPoint[7];
		protected PhantomPoint[] pPoints_ParticleEnds = new PhantomPoint[7];
		protected float[] fParticleSpeed = new float[7];
		#region Feature Stuff
		#region Feature Font
		protected PhantomSprite pSprite_MixedBackgroundHider;
		protected UnityEngine.Texture2D t2d_FeatureFont;
		
		protected PhantomFont pFont_FeatureFont;
		protected PhantomFont pFont_LetteredFont;
		#endregion
		#region Textures/Sprites
		protected PhantomSprite pSprite_BonusFont;
		protected PhantomTexture pTexture_TouchToStart;
		protected PhantomTexture pTexture_WhiteSquareFade;
		
		protected PhantomSprite pSprite_TouchToStart;
		protected PhantomSprite pSprite_WhiteSquareFade;
		#endregion
		#region Tilemaps
		protected PhantomTileMap pTileMap_Fireball;
		protected PhantomTileMap pTileMap_FeatureOverlays;
		
		protected PhantomTexture pTexture_FeatureTopOverlayFlash;
		#endregion
		#region Sprites
		protected PhantomSprite[] pSprite_FeatureReelOverlays;
		protected PhantomSprite[] pSprite_FeatureTopOverlays;
		protected PhantomSprite pSprite_FeatureTopFlash;

		/// <summary>
		/// Fireball sprites and their underlays hold four entries, while the feature font array
		/// holds three.
		/// </summary>
		protected PhantomSprite[] pSprite_FeatureFont = new PhantomSprite[3];

		protected PhantomSprite[] pSprite_Fireball = new PhantomSprite[4];
		protected PhantomSprite[] pSprite_Fireball_Underlay = new PhantomSprite[4];
		#endregion
		#region Colors
		protected PhantomColor[] pColor_Fireball_Colors = new PhantomColor[3];
		#endregion
		#region Points
		protected PhantomPoint[] pPoint_FeatureTopOverlays = new PhantomPoint[4];
		protected PhantomPoint[] pPoint_FeatureReelPosition = new PhantomPoint[4];
		protected PhantomPoint[] pPoint_FeatureReelPositionOffScreen = new PhantomPoint[4];

		/// <summary>
		/// Reels zero to three each get separate scale, rotation and center arrays of three
		/// entries; there are none for reel four.
		/// </summary>
		protected float[] fReelZero_FireballScale = new float[3];
		protected float[] fReelOne_FireballScale = new float[3];
		protected float[] fReelTwo_FireballScale = new float[3];
		protected float[] fReelThree_FireballScale = new float[3];
		protected float[] fReelZero_FireballRotation = new float[3];
		protected float[] fReelOne_FireballRotation = new float[3];
		protected float[] fReelTwo_FireballRotation = new float[3];
		protected float[] fReelThree_FireballRotation = new float[3];
		protected PhantomPoint[] pPoint_ReelZero_FireballCenter = new PhantomPoint[3];
		protected PhantomPoint[] pPoint_ReelOne_FireballCenter = new PhantomPoint[3];
		protected PhantomPoint[] pPoint_ReelTwo_FireballCenter = new PhantomPoint[3];
		protected PhantomPoint[] pPoint_ReelThree_FireballCenter = new PhantomPoint[3];
		#endregion
		#endregion
		#region Whiskers
		/// <summary>
		/// A five-by-five grid of mini-symbol centers, alongside five-entry arrays of cat centers
		/// and midpoints.
		/// </summary>
		protected PhantomSprite[] pSprite_GridBlocks = new PhantomSprite[5];
		protected PhantomSprite[] pSprite_CatGridBlocks = new PhantomSprite[5];
		
		protected PhantomPoint[,] pPoint_MiniGridCenters = new PhantomPoint[5, 5];
		protected PhantomPoint[] pPoint_MiniGridCatCenters = new PhantomPoint[5];
		
		protected PhantomPoint[] pPoint_MiniSymbols_Mids = new PhantomPoint[5];
		protected PhantomPoint[] pPoint_MiniCat_Mids = new PhantomPoint[5];
		#endregion
		#endregion
		#region Large Uninitialized Bools
		protected PhantomArrayList<PhantomSprite> pSprites_WinningSymbolOverlay;
		protected PhantomArrayList<PhantomSprite> pSprites_WinningSymbolShadowOverlay;
		protected PhantomArrayList<PhantomSprite> pSprites_WinningSymbolShadowOutlineOverlay;
		protected PhantomTexture pTexture_Shadow;
		protected PhantomTexture pTexture_ShadowOutline;
		protected PhantomArrayList<PhantomPoint> pPoints_WinningSymbolPoints;
		/// <summary>
		/// Both per-symbol arrays share a five-by-six shape, so one pair of indices addresses a
		/// scale flag and its render transform together.
		/// </summary>
		protected bool[,] bScaleWinningSymbol = new bool[5,6];
		protected RenderTransform[,] pRT_SymbolOffsets = new RenderTransform[5,6];
		#endregion
		#region Misc Non-Phantom Classes
		protected int iCurrentSpinTrack;
		#endregion
		#region Sounds
		protected PhantomSample pSample_ReelStop;
		/// <summary>
		/// Bang-up and stinger samples hold 21 entries each, the meow samples hold eight, and the
		/// NorvaTix samples hold nine.
		/// </summary>
		protected PhantomSample[] pSample_BangUpSamples = new PhantomSample[21];
		protected PhantomSample[] pSample_StingerSamples = new PhantomSample[21];
		protected PhantomSample[] pSample_NorvaTixSamples = new PhantomSample[9];
		protected PhantomSample pSample_Anticipation;
		protected PhantomSample pSample_AnticipationStop;
		protected PhantomSample pSample_TigerRoar;
		protected PhantomSample[] pSample_WhiskersMeow = new PhantomSample[8];
		
		protected PhantomSample pSample_Reel4KittenHit;
		protected PhantomSample pSample_Reel5KittenHit;
		
		protected PhantomSample[] pSample_FireballFire;
		protected PhantomSample[] pSample_FireballHit;
		
		protected PhantomSample pSample_FreeSpinIntro;
		protected PhantomSample pSample_FreeSpinMusic;
		protected PhantomSample pSample_FreeSpinOutro;
		protected PhantomSample pSample_FreeSpinBangup;
		protected PhantomSample pSample_FreeSpinStinger;
		protected PhantomSample pSample_BonusBell;
		protected bool bStartFreeSpinMusic;
		#endregion
		#region Phantom Animations
		#region Multiplier Animations
		protected PhantomTileMap pTileMap_AnimatedMultipliers_2x;
		protected PhantomTileMap pTileMap_AnimatedMultipliers_3x;
		protected PhantomTileMap pTileMap_AnimatedMultipliers_5x;
		protected PhantomTileMap pTileMap_AnimatedMultipliers_10x;
		protected PhantomTileMap pTileMap_AnimatedMultipliers_100x;
		
		protected AnimatingTileMap pAnimTileMap_AnimatedMultipliers_2x;
		protected AnimatingTileMap pAnimTileMap_AnimatedMultipliers_3x;
		protected AnimatingTileMap pAnimTileMap_AnimatedMultipliers_5x;
		protected AnimatingTileMap pAnimTileMap_AnimatedMultipliers_10x;
		protected AnimatingTileMap pAnimTileMap_AnimatedMultipliers_100x;
		
		protected AnimatingTileMap[] pAnimTileMap_TigerMultiplierBottoms = new AnimatingTileMap[5];
		protected AnimatingTileMap[] pAnimTileMap_BubblesMultiplierBottoms = new AnimatingTileMap[5];
		protected AnimatingTileMap[] pAnimTileMap_WhiskersMultiplierBottoms = new AnimatingTileMap[5];
		protected AnimatingTileMap[] pAnimTileMap_NormalCatBottoms = new AnimatingTileMap[3];
		#endregion
		#endregion

		#region Pay Transition Items
		protected bool bAddCatMultiplier;
		/// <summary>
		/// Static, so this vault transition setting is shared by every instance rather than held
		/// per game.
		/// </summary>
		public static PhantomRect CONFIG_VaultTransitionSubRegion;
		public static bool	CONFIG_UseVaultTransitionSubRegion;
		protected bool bShowingPicturePay;
		
		protected bool bShowingMixedPay;
		protected bool bAddGuaranteedBonus;
		#endregion

		#region Whiskers Items
		protected PhantomFont pFontTallyFont;
		protected PhantomRect pRect_WinstackClipRect;
		
		private bool bThereIsWhiskers;
		
		protected PhantomTileMap pTileMap_MiniCats;
		protected PhantomArrayList<PhantomSprite> pSprites_MiniCats;
		protected PhantomArrayList<PhantomSprite> pSprites_MiniSprites;
		
		protected PhantomTexture pTexture_PaysText;
		protected PhantomSprite pSprite_PaysText;
		protected PhantomSprite pSprite_AmountPaidText;
		protected PhantomRect pRect_PaysTextDrawWithin;
		
		protected PhantomTexture pTexture_Grid;
		protected PhantomSprite pSprite_Grid;
		protected PhantomPoint pPoint_GridText;
		protected PhantomTileMap pTileMap_GridText;
		protected PhantomSprite pSprite_GridText;
		protected PhantomSprite pSprite_GridLineText;
		protected PhantomRect pRect_LineTextDrawWithin;
		
		protected PhantomTileMap pTileMapStaticSymbols;		
		
		protected PhantomTileMap pTileMap_TigerMultiplierBottoms;
		protected PhantomTileMap pTileMap_BubblesMultiplierBottoms;
		protected PhantomTileMap pTileMap_WhiskersMultiplierBottoms;
		
		protected PhantomSprite pSprite_DummyTimer;
		protected PhantomSprite pSpriteSounds;
		
		protected PhantomSprite pSprite_FifthReelChanger;
		#endregion

		protected bool[] bReelsLandedThisSpin = new bool[10];
		#region Whiskers Variables
		protected int iFifthCatMultiplier = -1;
		#endregion

		private PhantomJSONData jsonData;
		protected bool bWaitForNextSpin;
		private PhantomAssetBundle bundle;

		public OMGKittensSlotGame(): base() {}

		public override string GetSlotName() { return "OMG Kittens"; }
		
		/// <summary>
		/// Maps a bonus ID to a display name. Only OMGK_BONUS_FREE_SPINS (0) is named; any other
		/// ID, including the other bonus constants, returns an empty string.
		/// </summary>
		public static string GetBonusStatsName(int iUniqueID)
		{
			switch (iUniqueID)
			{
        case OMGK_BONUS_FREE_SPINS:
          return "Free Spins";
			}
			return string.Empty;
		}
		
		public override void Awake()
		{
			base.Awake();
		}
		
		public override void Start()
		{
			// Custom settings are applied before m_iNumberOfReels is read below to size the reel
			// arrays.
			SetCustomGameSettings();
			
			pSlotReels_Cats = new SlotReel[m_iNumberOfReels];
			pSlotReels_SavedCats = new SlotReel[m_iNumberOfReels];
			for (int a = 0; a < m_iNumberOfReels; a++)
			{
				// Both reels for position a get a as their index, 0 as their second argument and
				// this game as owner; only the saved copy is then hidden.
				pSlotReels_Cats[a] = new SlotReel(a, 0, this);
				pSlotReels_SavedCats[a] = new SlotReel(a, 0, this);
				pSlotReels_SavedCats[a].SetInvisible();
			}
			
			// The base Start runs last, after both reel arrays are fully populated.
			base.Start();
		}
		
		public override void Init()
		{
			// Base setup runs first, and the game-specific steps then follow in a fixed order.
			base.Init();
			InitPaylineRenderer();
			InitSymbolPays();
			InitReels();
			InitReelProbs();
			// Cat reel probabilities are set up, with the flag true, after the main reel
			// probabilities. SetSavedReels runs only after both reel setups have finished.
			InitCatReelProbs(true);
			SetSavedReels();
			InitBonusCoords();
		}

		protected override void InitRevInfo()
		{
	#pragma warning disable 0162
			// Stores the version-control keyword string and logs the last-change text from
			// GetLastRevInfo at TRIVIAL level.
			revKeywordSubstitionIdString = "$Id: OMGKittensSlotGame.cs 15400 2014-05-20 14:48:43Z dev $:"; PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "File's Last Change: " + GetLastRevInfo());
	#pragma warning restore 162
		}

		public override void InitMathModel() {
			// The table has 248 slots, and every slot not written below stays zero. Each written
			// slot is addressed as row × 16 + column; for example, (3 × 16) + 12 = 60 holds 0, and
			// (6 × 16) + 9 = 105, the highest slot written, holds 19.
			int[] imageIndicies = new int[248];

			// Slot 0 holds the dummy wild (36), and slot (2 × 16) + 9 = 41 holds the blank (35).
			imageIndicies[( 0*16)+0] = OMGK_SYMBOL_DUMMY_WILD;
			imageIndicies[( 2*16)+9] = OMGK_SYMBOL_BLANK;
			
			// Each value written from here on equals a symbol constant: 0–3 are tiger A–D, 4–7
			// bubbles, 8–11 whiskers, 12–14 milk, yarn and collar, 15 the fishbowl scatter, and
			// 16–19 bonus A–D. No multiplier ID from 20 to 34 is written.
			imageIndicies[(3 * 16) + 12] = 0;
			imageIndicies[(3 * 16) + 13] = 1;
			imageIndicies[(3 * 16) + 14] = 2;
			imageIndicies[(3 * 16) + 15] = 3;
						
			imageIndicies[(4 * 16) + 0] = 4;
			imageIndicies[(4 * 16) + 1] = 5;
			imageIndicies[(4 * 16) + 2] = 6;
			imageIndicies[(4 * 16) + 3] = 7;
			
			imageIndicies[(5 * 16) + 10] = 8;
			imageIndicies[(5 * 16) + 11] = 9;
			imageIndicies[(5 * 16) + 12] = 10;
			imageIndicies[(5 * 16) + 13] = 11;
			
			imageIndicies[(0 * 16) + 8] = 12;
			imageIndicies[(0 * 16) + 9] = 13;
			imageIndicies[(0 * 16) + 10] = 14;
			
			imageIndicies[(3 * 16) + 3] = 15;
						
			imageIndicies[(6 * 16) + 6] = 16;
			imageIndicies[(6 * 16) + 7] = 17;
			imageIndicies[(6 * 16) + 8] = 18;
			imageIndicies[(6 * 16) + 9] = 19;
			
			// The table goes to mathModel first, ahead of InitMathVars and the weight, scatter and
			// whiskers setup calls that follow.
			mathModel.SetSymbolImageIndices(imageIndicies);
			mathModel.InitMathVars();
			// Fifth-cat multiplier weights are set up separately for the base game and for free
			// spins, before the scatter pays and the whiskers scatter payout.
			mathModel.InitFifthCatMultiplierWeights();
			mathModel.InitFreeSpinFifthCatMultiplierWeights();
			mathModel.InitScatterPays();
			mathModel.InitializeWhiskersScatterPayout();
		}
	}
}
