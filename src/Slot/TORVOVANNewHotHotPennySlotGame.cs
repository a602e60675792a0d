/*
 * Runs a five-reel slot with a switchable feature mode that adds a feature bet. While the mode is
 * on, two to four bonus symbols respin the reels that hold none of them. Outside free spins, five
 * bonus symbols, or three or more after that respin, open a 25-tile pick board that adds spins to
 * a free spins round. Assets load from one bundle in a coroutine before the Init overrides build
 * fonts, sprites, buttons and movie clips from them. InitBonus starts a queued bonus round, and
 * UpdateBonus advances it each frame through hhpSubGameState, with a dummy-action sprite as the
 * timer that gates each step.
 */
using UnityEngine;
using System.Collections;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The virtual getters further down return null in this class, and other code calls through
	/// their results, as in GetMathModel().GetRandomOrderOfPickemPrizes() and
	/// GetGameSpecificLogoBannerSprite().QueueFade(). A concrete game therefore has to override
	/// them before those calls run.
	/// </summary>
	public abstract class TORVOVANNewHotHotPennySlotGame : TORVOVANFiveReelSlotGame 
	{
		//---------------------------------------
		// Bundle data
		//---------------------------------------
		private PhantomAssetBundle bundle;

		/// <summary>
		/// Passed to bundle.Init together with the bundle file name. The bundle field above is
		/// created in InitAssetBundles, and FlushAllTextures calls Flush on it, so a flush needs
		/// that coroutine to have started first.
		/// </summary>
		public static int TORVOVANNewHotHotPennySlotGameBundleVersion = 1;
		public static string TORVOVANNewHotHotPennySlotGameResourcePath = string.Empty;

		//---------------------------------------
		// Class memebers
		//---------------------------------------
		// game specifics
		public static bool CONFIG_usingJPSCFormat = false;
		
		// Sub-Game states
		protected const int FREE_SPINS = 0;
		/// <summary>
		/// Bonus IDs 0 to 3, FREE_SPINS included, are written into BonusInformation.iUniqueID when
		/// a round is queued. They are compared with GetCurrentBonusID() to pick the branch taken
		/// in InitBonus, UpdateBonus, PaidForSpin, HandleInput and the reel-timing overrides.
		/// </summary>
		protected const int BONUS_HOT_HOT_PENNY_RESPIN = 1;
		protected const int BONUS_HOT_HOT_PENNY_PICKEM = 2;
		protected const int BONUS_FREE_SPINS_RETRIGGER = 3;
		/// <summary>
		/// Sub-states of the pick round, held in hhpSubGameState. They reuse the values 0 to 4 but
		/// are a separate set from the bonus IDs. UpdateBonus steps them 1, 2, 3, 4 and then back
		/// to 0, and InitBonus enters 1 from 0.
		/// </summary>
		protected const int HHP_INITIAL_STATE = 0;
		protected const int HHP_PICKEM_POPUP_APPEARS_AND_EXPLODES = 1; // the tally popup is shown, then explodes into the pickem board.
		protected const int HHP_WAITING_FOR_PICK = 2; // the player picks tiles.
		protected const int HHP_FINAL_POPUP_APPEARS_AND_EXPLODES = 3; // shows the final popup before tallying and returning to the game.
		protected const int HHP_END_PICKEM = 4;

		// Movie clips!
		protected const int POPUP_EXPLODES = 0; 
		/// <summary>
		/// Indexes 0 to 15, POPUP_EXPLODES included, used both for m_pHHPMovieClipSprite and as the
		/// clipNum argument of GetHHPMovieEndFrame. Adding a clip needs a new index here, a larger
		/// HHP_MOVIE_COUNT, a sprite in InitPhantomSprites and an end frame in GetHHPMovieEndFrame.
		/// </summary>
		protected const int POPUP_FIRE_TOP = 1;
		protected const int POPUP_FIRE_MID = 2;
		protected const int POPUP_FIRE_BOT = 3;
		protected const int EMPTY_POPUP_APPEARS = 4;
		protected const int RESPIN_TEXT = 5;
		protected const int RESPIN_REELS_FIRE = 6;
		protected const int PICKED_SPINS = 7;
		protected const int PICKED_COIN = 8;
		protected const int PENNY_AND_POPUP_APPEARS = 9;
		protected const int PENNY_CIRCLES_PICK = 10;
		protected const int PENNY_IDLE_ON_POPUP = 11;
		protected const int PENNY_IDLE_ON_REELS = 12;
		protected const int PENNY_IDLE_ON_PICK = 13;
		protected const int HOT_HOT_MODE_ACTIVATE_REELS = 14;
		protected const int HOT_HOT_MODE_ACTIVATE_LOGO = 15;
		/// <summary>
		/// Sizes m_pHHPMovieClipSprite. InitHotHotPennyMovieClips and UpdateGameOverlayLayer loop
		/// over every index below it, so each index from 0 to 15 must hold a sprite by the time
		/// they run.
		/// </summary>
		protected const int HHP_MOVIE_COUNT = 16; // this tells us the numberof movie clips to put aside for this game.
		
		// JSON stuff
		protected Texture2D[] JsonTexture = new Texture2D[10];
		/// <summary>
		/// Ten sheet names, paired by index with the ten textures in JsonTexture. The
		/// PhantomTileMap constructors take both whole arrays, and the single PhantomTextures take
		/// one matching pair, so InitAssetBundles fills both arrays before it builds any of them.
		/// </summary>
		protected string[] JsonText = new string[10];
		
		// Textures and movie clips
		protected PhantomTexture psprite1; // these are the +spins stamps which need to go on top of the picks.
		/// <summary>
		/// Textures rather than sprites: the pick handler and the board reveal create a fresh
		/// PhantomSprite from one of these for each stamp, so a single texture backs any number of
		/// tiles.
		/// </summary>
		protected PhantomTexture psprite2;
		protected PhantomTexture psprite3;
		protected PhantomTexture GreyCoin; // this is the gray penny shown for pennies that were not picked
		protected PhantomTexture GreySpinsPickAsset; // this is the gray spins tile
		protected PhantomTexture PickAsset; // this is the spins tile for the Pick Menu itself.
		protected PhantomTexture CoinAsset; // this is the penny tile
		/// <summary>
		/// Font sheets loaded in InitAssetBundles. InitPhantomFonts builds pFontRed and pFontBlue
		/// from the red and blue ones, while pFontWhite comes from GetGameSpecificWhiteFont instead
		/// of this white sheet.
		/// </summary>
		protected Texture2D t2d_RedFont;
		protected Texture2D t2d_WhiteFont;
		protected Texture2D t2d_BlueFont;
		protected Texture2D t2d_HHP_Background;
		protected Texture2D[] t2d_HHPMovies_PennyCirclePopup; // the popup flame graphic and penny popup.
		protected PhantomTexture pTextureEmptyPopup; // the popup itself, with no additional graphics.
		protected PhantomTileMap pTilemapPopupExplodes ; // popup explodes
		protected PhantomTileMap pTilemapPopupFire ;// popup fire
		protected PhantomTileMap pTilemapEmptyPopup ;// empty popup appears
		protected PhantomTileMap pTilemapRespinText ;// respin text
		protected PhantomTileMap pTilemapRespinReelFire;// flames on the held reels
		protected PhantomTileMap pTilemapPickedSpins;// picked spins, stamping the shield.
		protected PhantomTileMap pTilemapPickedCoin;// picked coins, vacuum swirlage.
		protected PhantomTileMap pTilemapPennyCirclePopup;// circle cluster forming...
		protected PhantomTileMap pTilemapPennyIdleOnPopup;// penny idle on the popup
		protected PhantomTileMap pTilemapPennyIdleOnReels;// penny idle on the reels
		protected PhantomTileMap pTilemapPennyIdleOnPicks;// penny idle on the pickem board
		protected PhantomTileMap pTilemapActivateReels;// these two are scripted stuff for animations.
		protected PhantomTileMap pTilemapActivateLogo;
		
		/// <summary>
		/// Red is used for spin counts and the tallies, blue for the picks count on the intro
		/// popup, and white for the bonus meters, the penny row labels and the popup credits line.
		/// </summary>
		protected PhantomFont pFontRed;
		protected PhantomFont pFontWhite;
		protected PhantomFont pFontBlue;
		
		/// <summary>
		/// Only DoSkillStop reads this, and it null-checks it before clearing its queue and
		/// stopping its animation.
		/// </summary>
		protected PhantomSprite m_pAnticipationSprite;
		/// <summary>
		/// Never drawn; only updated in UpdateGameOverlayLayer. Its queued dummy actions serve as a
		/// timer: HandleHotHotPickemEvent and UpdateBonus wait on ActionsComplete() between pick
		/// round steps. The next field does the same job for the feature-mode toggle.
		/// </summary>
		protected PhantomSprite pSprHHPTimerDummy;
		protected PhantomSprite pSprHHModeTimerSprite;
		protected PhantomSprite pSprPopupFreeSpins;
		protected PhantomSprite pSprPopupPicks;
		protected PhantomSprite pSprPopupCredits;
		protected PhantomSprite pSprHHPReelFrameGlow;
		protected PhantomSprite[] m_pHHPMovieClipSprite = new PhantomSprite[HHP_MOVIE_COUNT]; // each movie clip has its own PhantomSprite to apply the tileMap to
		/// <summary>
		/// Filled in InitHotHotPennyMovieClips, not in InitPhantomSprites, and indexed by reel 0 to
		/// 4. Each flame is centred on the middle row of its reel.
		/// </summary>
		protected PhantomSprite[] m_pHHPRespinFlamesSprite = new PhantomSprite[5]; // one flame sprite per reel.
		
		// Tally screen sprites.
		protected PhantomSprite m_pTallyScreenSpins_Sprite;
		/// <summary>
		/// Faded in one after another by the pick round intro in InitBonus, each at the moment one
		/// of the three fire clips starts, and faded out together after the pause.
		/// </summary>
		protected PhantomSprite m_pTallyScreenAndPicks_Sprite;
		protected PhantomSprite m_pTallyScreenPlusBox_Sprite;
		protected PhantomSprite m_pTallyScreenBonusSymbol_Sprite;
		/// <summary>
		/// First index is the penny row, 0 to 2, which is the penny number minus one. Second index
		/// picks the image: 0 red, 1 gray and 2 lit. All three are drawn every frame, and fades
		/// decide which one shows.
		/// </summary>
		protected PhantomSprite[,] pSprCoinRewardsBackground = new PhantomSprite[3,3];
		
		// This shows the results of the pickem game, revealing a * X = Y when multiple choices are selected.
		protected PhantomSprite[,] pSprCoinRewardsEquals = new PhantomSprite[3,2];
		/// <summary>
		/// For this array and pSprCoinRewardsEquals, second index 0 is the normal image and 1 the
		/// gray one. The rows line up with the three penny tallies in pSprCoinRewardsBackground.
		/// </summary>
		protected PhantomSprite[,] pSprCoinRewardsCoins = new PhantomSprite[3,2];
		
		// Bonus background and meter sprites.
		protected PhantomSprite pSprBonusBackground;
		protected PhantomSprite m_pPickTilesTopOverlay_Sprite;
		protected PhantomSprite m_pHHPBonusMeterPickSprite;
		protected PhantomSprite m_pHHPBonusMeterSpinSprite;
		protected PhantomSprite m_pHHPBonusMeterBetSprite;
		protected PhantomSprite m_pHHPBonusMeterWonSprite;
		/// <summary>
		/// Fixed labels "5", "10" and "30" set once in InitPhantomSprites and drawn beside the
		/// three penny rows. Nothing here updates them from the math model.
		/// </summary>
		protected PhantomSprite hhpFirstPennyFont_Sprite;
		protected PhantomSprite hhpSecondPennyFont_Sprite;
		protected PhantomSprite hhpThirdPennyFont_Sprite;
		protected PhantomSprite m_pHHPTallyFSLabelSprite;
		protected PhantomSprite m_pHHPTallyFSLabelTextSprite;
		protected PhantomSprite pSprMoreFreeSpins;
		protected PhantomSprite pSprMoreFreeSpinsText;
		protected PhantomSprite pSprBonusWon;
		protected PhantomSprite pSprBonusWonText;
		protected PhantomSprite[] pSprPickedSpins = new PhantomSprite[2]; // Spot for the picked spins, with two seperate because we can have two appear at a time.
		
		// Audio elements that are used in numerous places.
		protected PhantomSample pSample_hhpMusicLoop;
		/// <summary>
		/// Loaded from the bundle in InitAssetBundles. Each sample is played, stopped or queued on
		/// a sprite by the bonus and feature-mode code below.
		/// </summary>
		protected PhantomSample pSample_hhpEnUsOutro_01;
		protected PhantomSample pSample_hhpRespin2;
		protected PhantomSample pSample_hhpSlam3;
		protected PhantomSample pSample_hhpTransition;
		protected PhantomSample pSample_hhpEnUsInstruct3;
		protected PhantomSample pSample_hhpEnUsInstruct6;
		protected PhantomSample pSample_hhpEnUsInstruct4;
		protected PhantomSample pSample_hhpEnUsInstruct5;
		protected PhantomSample pSample_hhpPoof;
		protected PhantomSample pSample_hhpTouch;
		protected PhantomSample pSample_Douse1;
		protected PhantomSample pSample_IntroMusic;
		protected PhantomSample pSample_OutroMusic;
		protected PhantomSample pSample_ReelStop;

		// PickEmArrays. We set up the pickemButons, tiles, then prizes we'll awards.
		protected Texture2D textureHelpButtonsAtlas; // keep this one locally.
		/// <summary>
		/// Paytable navigation buttons, built in InitButtons from the textures below. They are
		/// updated in HandleInput and drawn in RenderPaycharts, both inside the help sub-region
		/// when one is in use.
		/// </summary>
		protected PhantomButton prevButton;
		protected PhantomButton exitButton;
		protected PhantomButton nextButton;
		protected PhantomTexture[] prevButtonTextures = new PhantomTexture[5];
		protected PhantomTexture[] exitButtonTextures = new PhantomTexture[5];
		protected PhantomTexture[] nextButtonTextures = new PhantomTexture[5];
		/// <summary>
		/// Always 25 entries after SetupPickemButtons. Index i of the buttons, tiles, prizes and
		/// rHotHotPennyBonusTileRect all refer to the same board position.
		/// </summary>
		protected PhantomArrayList<PhantomButton> pListPickemButtons = new PhantomArrayList<PhantomButton>();
		protected PhantomArrayList<PhantomSprite> pListPickemTiles = new PhantomArrayList<PhantomSprite>(); // we need to stamp these with the spins, hide them, what have you.
		protected PhantomArrayList<PhantomSprite> pListPickemPrizeSprites = new PhantomArrayList<PhantomSprite>(); // we need to stamp these with the spins, hide them, what have you.
		/// <summary>
		/// Prize codes: 0, 1 and 2 add one, two and three spins; 3 is a penny, valued by the math
		/// model according to how many pennies came before it. Index i is the prize under tile i.
		/// </summary>
		protected PhantomArrayList<int> pListPickemPrizes = new PhantomArrayList<int>(); // we need to build these out at the beginning of the sequence
		/// <summary>
		/// Built in InitPostAssetVariables as RandomWithoutRepeat(0, 2). GetNextIndex() indexes the
		/// two-entry pSprPickedSpins, so the results must stay at 0 or 1.
		/// </summary>
		protected RandomWithoutRepeat rwrPickedSpins; // fun little object that does what it says, used a few places.
		/// <summary>
		/// Indexed [reel, row - 1] for rows 1 to 3. The value -1 marks a position that is not held,
		/// and SetSymbolTypesAndRemoveOverlays writes back only entries other than -1.
		/// </summary>
		protected int[,] iSymbolTypes = new int[5,3]; // this is the set of symbols we're going to use in the bonus as well.
		/// <summary>
		/// Static copies of the held symbols, drawn over the respinning reels. The list is cleared
		/// when a respin starts and again when SetSymbolTypesAndRemoveOverlays restores the reels.
		/// </summary>
		protected PhantomArrayList<PhantomSprite> pListOverlaySprites = new PhantomArrayList<PhantomSprite>();

		// instance variables
		protected int hhpSubGameState;
		/// <summary>
		/// Set to the number of bonus symbols when a pick round starts and decremented by one per
		/// pick. Once it reaches 0, HandleHotHotPickemEvent ignores taps and UpdateBonus reveals
		/// the rest of the board.
		/// </summary>
		protected int iNumberOfPicks; // self explanatory
		/// <summary>
		/// Spins earned on top of the fixed 8 that the meter and the final tally show. At the end
		/// of the round the total goes to AdjustNumberOfFreeSpins.
		/// </summary>
		protected int iNumberOfExtraSpins; // self explanatory
		/// <summary>
		/// Pennies found so far. The count is passed to GetRedHotFSAdditionalPennyValue to value
		/// each new penny, and it picks which tally row lights up.
		/// </summary>
		protected int iNumberOfPenniesPicked; // self explanatory
		/// <summary>
		/// Set when a free spins retrigger is queued, either directly or after a respin, and
		/// cleared in PreSpinCleanUp.
		/// </summary>
		protected bool bRetriggered = false;
		/// <summary>
		/// Read by RenderCreditAndBetInformation to decide whether the remaining free spins count
		/// is drawn or faded out.
		/// </summary>
		protected bool bShowFreeSpinsRemainingText = false;
		/// <summary>
		/// Written only by ToggleHotHotMode. Every bonus queued by AddPrePayBonusRoundsToQueue and
		/// AddPostPayBonusRoundsToQueue requires it to be true.
		/// </summary>
		protected bool bHotHotModeActive = false;
		
		// testing variables
		public bool bTestingHHPPickemGame = false; // used for the game test of the pickem game


		// defines
		protected const float SCREEN_WIDTH = 1280.0f;
		/// <summary>
		/// Pixel positions are divided by these to get screen fractions; for example, the first
		/// pick tile at x 300 px becomes 300/1280 ≈ 0.234. The tile rects below form a 5 by 5 grid,
		/// with columns 90 px apart starting at x 300 and rows 80 px apart starting at y 80, each
		/// tile 80 by 74 px. They are listed row by row, so tile 7 is row 1, column 2, at (480,
		/// 160).
		/// </summary>
		protected const float SCREEN_HEIGHT = 720.0f;
		
		// Hot penny bonus tile rectangles, these are the actual pickem selection tiles, not the spot for the pop up!!!!
		protected PhantomRect[] rHotHotPennyBonusTileRect = new PhantomRect[]{
			new PhantomRect(300.0f/SCREEN_WIDTH, 80.0f/SCREEN_HEIGHT, 80.0f/SCREEN_WIDTH, 74.0f/SCREEN_HEIGHT),
			new PhantomRect(390.0f/SCREEN_WIDTH, 80.0f/SCREEN_HEIGHT, 80.0f/SCREEN_WIDTH, 74.0f/SCREEN_HEIGHT),
			new PhantomRect(480.0f/SCREEN_WIDTH, 80.0f/SCREEN_HEIGHT, 80.0f/SCREEN_WIDTH, 74.0f/SCREEN_HEIGHT),
			new PhantomRect(570.0f/SCREEN_WIDTH, 80.0f/SCREEN_HEIGHT, 80.0f/SCREEN_WIDTH, 74.0f/SCREEN_HEIGHT),
			new PhantomRect(660.0f/SCREEN_WIDTH, 80.0f/SCREEN_HEIGHT, 80.0f/SCREEN_WIDTH, 74.0f/SCREEN_HEIGHT),
			new PhantomRect(300.0f/SCREEN_WIDTH, 160.0f/SCREEN_HEIGHT, 80.0f/SCREEN_WIDTH, 74.0f/SCREEN_HEIGHT),
			new PhantomRect(390.0f/SCREEN_WIDTH, 160.0f/SCREEN_HEIGHT, 80.0f/SCREEN_WIDTH, 74.0f/SCREEN_HEIGHT),
			new PhantomRect(480.0f/SCREEN_WIDTH, 160.0f/SCREEN_HEIGHT, 80.0f/SCREEN_WIDTH, 74.0f/SCREEN_HEIGHT),
			new PhantomRect(570.0f/SCREEN_WIDTH, 160.0f/SCREEN_HEIGHT, 80.0f/SCREEN_WIDTH, 74.0f/SCREEN_HEIGHT),
			new PhantomRect(660.0f/SCREEN_WIDTH, 160.0f/SCREEN_HEIGHT, 80.0f/SCREEN_WIDTH, 74.0f/SCREEN_HEIGHT),
			new PhantomRect(300.0f/SCREEN_WIDTH, 240.0f/SCREEN_HEIGHT, 80.0f/SCREEN_WIDTH, 74.0f/SCREEN_HEIGHT),
			new PhantomRect(390.0f/SCREEN_WIDTH, 240.0f/SCREEN_HEIGHT, 80.0f/SCREEN_WIDTH, 74.0f/SCREEN_HEIGHT),
			new PhantomRect(480.0f/SCREEN_WIDTH, 240.0f/SCREEN_HEIGHT, 80.0f/SCREEN_WIDTH, 74.0f/SCREEN_HEIGHT),
			new PhantomRect(570.0f/SCREEN_WIDTH, 240.0f/SCREEN_HEIGHT, 80.0f/SCREEN_WIDTH, 74.0f/SCREEN_HEIGHT),
			new PhantomRect(660.0f/SCREEN_WIDTH, 240.0f/SCREEN_HEIGHT, 80.0f/SCREEN_WIDTH, 74.0f/SCREEN_HEIGHT),
			new PhantomRect(300.0f/SCREEN_WIDTH, 320.0f/SCREEN_HEIGHT, 80.0f/SCREEN_WIDTH, 74.0f/SCREEN_HEIGHT),
			new PhantomRect(390.0f/SCREEN_WIDTH, 320.0f/SCREEN_HEIGHT, 80.0f/SCREEN_WIDTH, 74.0f/SCREEN_HEIGHT),
			new PhantomRect(480.0f/SCREEN_WIDTH, 320.0f/SCREEN_HEIGHT, 80.0f/SCREEN_WIDTH, 74.0f/SCREEN_HEIGHT),
			new PhantomRect(570.0f/SCREEN_WIDTH, 320.0f/SCREEN_HEIGHT, 80.0f/SCREEN_WIDTH, 74.0f/SCREEN_HEIGHT),
			new PhantomRect(660.0f/SCREEN_WIDTH, 320.0f/SCREEN_HEIGHT, 80.0f/SCREEN_WIDTH, 74.0f/SCREEN_HEIGHT),
			new PhantomRect(300.0f/SCREEN_WIDTH, 400.0f/SCREEN_HEIGHT, 80.0f/SCREEN_WIDTH, 74.0f/SCREEN_HEIGHT),
			new PhantomRect(390.0f/SCREEN_WIDTH, 400.0f/SCREEN_HEIGHT, 80.0f/SCREEN_WIDTH, 74.0f/SCREEN_HEIGHT),
			new PhantomRect(480.0f/SCREEN_WIDTH, 400.0f/SCREEN_HEIGHT, 80.0f/SCREEN_WIDTH, 74.0f/SCREEN_HEIGHT),
			new PhantomRect(570.0f/SCREEN_WIDTH, 400.0f/SCREEN_HEIGHT, 80.0f/SCREEN_WIDTH, 74.0f/SCREEN_HEIGHT),
			new PhantomRect(660.0f/SCREEN_WIDTH, 400.0f/SCREEN_HEIGHT, 80.0f/SCREEN_WIDTH, 74.0f/SCREEN_HEIGHT)
		};

		// Cleared while a respin is pending, so the scatter payout isn't paid twice.
		protected bool bNeedsToDoScatterPayout = true;
		
		protected TORVOVANNewHotHotPennySlotGame() 
		{
		}
		/// <summary>
		/// Drops the first character and the last two when the string is longer than four
		/// characters. For example, a 10-character string yields its characters 1 through 7. A
		/// string of four characters or fewer gives an empty result.
		/// </summary>
		public override string GetLastRevInfo()
		{
			string lastRev = string.Empty;
			
			if (revKeywordSubstitionIdString.Length > 4)
			{
				lastRev = revKeywordSubstitionIdString.Substring(1, revKeywordSubstitionIdString.Length - 3);
			}
			
			return lastRev;
		}
		
		/// <summary>
		/// The base class flushes first and then this game's own bundle, so bundle must already
		/// have been created by InitAssetBundles.
		/// </summary>
		public override void FlushAllTextures(float fTime)
		{
			// The parent handles flushing the asset bundle.
			base.FlushAllTextures(fTime);
			
			bundle.Flush();
		}
		
		/// <summary>
		/// Sets the revision keyword string and then logs the trimmed form that GetLastRevInfo
		/// produces, at the trivial debug level.
		/// </summary>
		protected override void InitRevInfo()
		{
			revKeywordSubstitionIdString = "$Id: TORVOVANNewHotHotPennySlotGame.cs 16039 2013-08-07 23:09:26Z devuser $";
			
			// query rev
			PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, ("File's Last Change: " + GetLastRevInfo()));
		}
		
		/// <summary>
		/// Records revision info only after base.Awake() has run.
		/// </summary>
		public override void Awake() 
		{
			base.Awake();

			InitRevInfo();
		}
		
		public override void Start()
		{
			base.Start();
		}
		
		/// <summary>
		/// Adds this game's bundle coroutine to the init queue after the base class has added its
		/// own.
		/// </summary>
		public override void AddInitAssetBundlesMethods()
		{
			base.AddInitAssetBundlesMethods();
			
			InitCoroutineQueue.Add(InitAssetBundles());
		}
		
		public override void Init()
		{
			base.Init();
		}
		
		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			// Starts with no pick round in progress, so UpdateBonus takes none of the pick
			// branches until InitBonus moves the state to 1.
			hhpSubGameState = HHP_INITIAL_STATE;
		}

		/// <summary>
		/// A coroutine that loads every asset this class needs from one bundle. It yields a frame
		/// between loads, then unloads the bundle and reports completion to the init queue.
		/// Anything built from bundle contents later must be loaded here before the Unload call.
		/// </summary>
		private System.Collections.IEnumerator InitAssetBundles()
		{
			bundle = new PhantomAssetBundle();
			bundle.Init("TORVOVANNewHotHotPennyBaseClass.unity3d", TORVOVANNewHotHotPennySlotGameBundleVersion, string.Empty);

			// Waits one frame at a time until the bundle can serve loads; any Load before this
			// point would come too early.
			while (!bundle.ReadyForLoad())
			{
				yield return null;
			}
				
			// Normal textures
			JsonTexture[0] = bundle.Load<Texture2D>("TORVOVANHotHotPennySlotGame0");
			// Each texture load is followed by a one-frame yield, which spreads the loading across
			// frames.
			yield return null;
			JsonTexture[1] = bundle.Load<Texture2D>("TORVOVANHotHotPennySlotGame1");
			yield return null;
			JsonTexture[2] = bundle.Load<Texture2D>("TORVOVANHotHotPennySlotGame2");
			yield return null;
			JsonTexture[3] = bundle.Load<Texture2D>("TORVOVANHotHotPennySlotGame3");
			yield return null;
			JsonTexture[4] = bundle.Load<Texture2D>("TORVOVANHotHotPennySlotGame4");
			yield return null;
			JsonTexture[5] = bundle.Load<Texture2D>("TORVOVANHotHotPennySlotGame5");
			yield return null;
			JsonTexture[6] = bundle.Load<Texture2D>("TORVOVANHotHotPennySlotGame6");
			yield return null;
			JsonTexture[7] = bundle.Load<Texture2D>("TORVOVANHotHotPennySlotGame7");
			yield return null;
			JsonTexture[8] = bundle.Load<Texture2D>("TORVOVANHotHotPennySlotGame8");
			yield return null;
			JsonTexture[9] = bundle.Load<Texture2D>("TORVOVANHotHotPennySlotGame9");
			yield return null;
			
			// These names must be filled in before the tile maps and textures below are
			// constructed, since each constructor receives them together with the texture array.
			JsonText[0] = "TORVOVANHotHotPennySlotGame0";
			JsonText[1] = "TORVOVANHotHotPennySlotGame1";
			JsonText[2] = "TORVOVANHotHotPennySlotGame2";
			JsonText[3] = "TORVOVANHotHotPennySlotGame3";
			JsonText[4] = "TORVOVANHotHotPennySlotGame4";
			JsonText[5] = "TORVOVANHotHotPennySlotGame5";
			JsonText[6] = "TORVOVANHotHotPennySlotGame6";
			JsonText[7] = "TORVOVANHotHotPennySlotGame7";
			JsonText[8] = "TORVOVANHotHotPennySlotGame8";
			JsonText[9] = "TORVOVANHotHotPennySlotGame9";
			
			// TileMaps.
			pTilemapActivateReels = new PhantomTileMap(bundle, JsonText, string.Empty, JsonTexture, "HotBet_Reel_Flame", 1280, 720); // onScreen, we'll run backwards to turn it off.
			pTilemapActivateLogo = new PhantomTileMap(bundle, JsonText, string.Empty, JsonTexture, "HotBet_Title", 1280, 720); // onScreen, we'll run backwards to turn it off.

			pTilemapPickedSpins = new PhantomTileMap(bundle, JsonText, string.Empty, JsonTexture, "Picked_Spins", 1280, 720); // no text, plays on the pick, and plays to completion
			pTilemapPickedCoin = new PhantomTileMap(bundle, JsonText, string.Empty, JsonTexture, "Picked_Coins", 1280, 720); // no text, plays on the pick, plays to completion
			pTilemapRespinText = new PhantomTileMap(bundle, JsonText, string.Empty, JsonTexture, "Respin_Text_Anim", 1280, 720);
			pTilemapPopupFire = new PhantomTileMap(bundle, JsonText, string.Empty, JsonTexture, "Tally_Fire", 1280, 720);

			// Text information for our totals.
			m_pTallyScreenSpins_Sprite = new PhantomSprite(new PhantomTexture(bundle, JsonText[3], string.Empty, JsonTexture[3], "mhhp_tallySpinsTexture", 1280, 720));
			pSprMoreFreeSpins = new PhantomSprite(new PhantomTexture(bundle, JsonText[3], string.Empty, JsonTexture[3], "mhhp_tallyMoreFsAwardedTexture", 1280, 720));
			m_pTallyScreenPlusBox_Sprite = new PhantomSprite(new PhantomTexture(bundle, JsonText[5], string.Empty, JsonTexture[5], "mhhp_tallyPlusTexture", 1280, 720));
			m_pHHPTallyFSLabelSprite = new PhantomSprite(new PhantomTexture(bundle, JsonText[2], string.Empty, JsonTexture[2], "mhhp_tallyFsAwardedTexture", 1280, 720));
			pSprBonusWon = new PhantomSprite(new PhantomTexture(bundle, JsonText[0], string.Empty, JsonTexture[0], "mhhp_tallyBonusWonTexture", 1280, 720));
			m_pPickTilesTopOverlay_Sprite = new PhantomSprite(new PhantomTexture(bundle, JsonText[0], string.Empty, JsonTexture[0], "mhhp_pickemTopBannerTexture", 1280, 720));
			m_pTallyScreenAndPicks_Sprite = new PhantomSprite(new PhantomTexture(bundle, JsonText[1], string.Empty, JsonTexture[1], "mhhp_tallyAndPicksAwardedTexture", 1280, 720));
			// Equate placeholders for the various pickem screen text bits.
			for(int i = 0; i < 3; i++)
			{
				// Background Boxes, red and gray.
				pSprCoinRewardsBackground[i, 0] = new PhantomSprite(new PhantomTexture(bundle, JsonText[1], string.Empty, JsonTexture[1], "mhhp_collectedPenniesBoxTexture", 1280, 720));
				// For each row, the background goes red at index 0, gray at 1 and lit at 2, and
				// the equals sign normal at 0 and gray at 1. All three rows share the same images
				// and differ only by the positions set in InitPhantomSprites.
				pSprCoinRewardsBackground[i, 1] = new PhantomSprite(new PhantomTexture(bundle, JsonText[0], string.Empty, JsonTexture[0], "mhhp_collectedPenniesBoxTexture_Gray", 1280, 720));
				pSprCoinRewardsBackground[i, 2] = new PhantomSprite(new PhantomTexture(bundle, JsonText[0], string.Empty, JsonTexture[0], "mhhp_collectedPenniesBoxTexture_Lit", 1280, 720));
				pSprCoinRewardsEquals[i, 1] = new PhantomSprite(new PhantomTexture(bundle, JsonText[2], string.Empty, JsonTexture[2], "mhhp_equalFsTexture_Gray", 1280, 720));
				pSprCoinRewardsEquals[i, 0] = new PhantomSprite(new PhantomTexture(bundle, JsonText[3], string.Empty, JsonTexture[3], "mhhp_equalFsTexture", 1280, 720));
			}
			// Gray and lit coins
			pSprCoinRewardsCoins[0, 1] = new PhantomSprite(new PhantomTexture(bundle, JsonText[1], string.Empty, JsonTexture[1], "mhhp_coinTexture_1_Gray", 1280, 720));
			// Unlike the backgrounds, each coin row has its own image, while index 0 is lit and 1
			// is gray, as in the other reward arrays.
			pSprCoinRewardsCoins[0, 0] = new PhantomSprite(new PhantomTexture(bundle, JsonText[1], string.Empty, JsonTexture[1], "mhhp_coinTexture_1", 1280, 720));
			pSprCoinRewardsCoins[1, 1] = new PhantomSprite(new PhantomTexture(bundle, JsonText[0], string.Empty, JsonTexture[0], "mhhp_coinTexture_2_Gray", 1280, 720));
			pSprCoinRewardsCoins[1, 0] = new PhantomSprite(new PhantomTexture(bundle, JsonText[2], string.Empty, JsonTexture[2], "mhhp_coinTexture_2", 1280, 720));
			pSprCoinRewardsCoins[2, 1] = new PhantomSprite(new PhantomTexture(bundle, JsonText[0], string.Empty, JsonTexture[0], "mhhp_coinTexture_3_Gray", 1280, 720));
			pSprCoinRewardsCoins[2, 0] = new PhantomSprite(new PhantomTexture(bundle, JsonText[0], string.Empty, JsonTexture[0], "mhhp_coinTexture_3", 1280, 720));
			
			// PhantomTextures shared by the pickem tiles and prizes.
			psprite1 = new PhantomTexture(bundle, JsonText[0], string.Empty, JsonTexture[0], "mhhp_spinsPlusTexture1", 1280, 720);
			// The three spins stamps match prize codes 0, 1 and 2, and both the pick handler and
			// the end-of-round reveal select them in that order.
			psprite2 = new PhantomTexture(bundle, JsonText[0], string.Empty, JsonTexture[0], "mhhp_spinsPlusTexture2", 1280, 720);
			psprite3 = new PhantomTexture(bundle, JsonText[0], string.Empty, JsonTexture[0], "mhhp_spinsPlusTexture3", 1280, 720);
			CoinAsset = new PhantomTexture(bundle, JsonText[2], string.Empty, JsonTexture[2], "mhhp_pennyTileTexture", 1280, 720);
			GreyCoin = new PhantomTexture(bundle, JsonText[2], string.Empty, JsonTexture[2], "mhhp_pennyTileTexture_Gray", 1280, 720);
			GreySpinsPickAsset = new PhantomTexture(bundle, JsonText[4], string.Empty, JsonTexture[4], "mhhp_spinsTileTexture_Gray", 1280, 720);
			PickAsset = new PhantomTexture(bundle, JsonText[4], string.Empty, JsonTexture[4], "mhhp_spinsTileTexture", 1280, 720);
			pSprHHPReelFrameGlow = new PhantomSprite(new PhantomTexture(bundle, JsonText[2], string.Empty, JsonTexture[2], "HotBet_ReelFrames", 1280, 720));

			// Idle TileMaps for this game specifically.
			pTilemapPennyIdleOnPicks = new PhantomTileMap(bundle, JsonText, string.Empty, JsonTexture, "Penny_Idle_Loop_Pick", 1280, 720);
			// The idle and popup tile maps loaded here are wrapped in sprites by
			// InitPhantomSprites, which must therefore run after this coroutine completes.
			pTilemapPennyIdleOnReels = new PhantomTileMap(bundle, JsonText, string.Empty, JsonTexture, "Penny_Idle_Loop_Reels", 1280, 720);
			pTilemapRespinReelFire = new PhantomTileMap(bundle, JsonText, string.Empty, JsonTexture, "Respin_Reel_Fire", 1280, 720);
			pTilemapPopupExplodes = new PhantomTileMap(bundle, JsonText, string.Empty, JsonTexture, "Tally_Explode", 1280, 720);
			pTextureEmptyPopup = new PhantomTexture(bundle, JsonText[4], string.Empty, JsonTexture[4], "tallyboard", 1280, 720);
			pTilemapPennyIdleOnPopup = new PhantomTileMap(bundle, JsonText, string.Empty, JsonTexture, "Penny_Idle_Loop_Tally", 1280, 720);
			pTilemapPennyCirclePopup = new PhantomTileMap(bundle, JsonText, string.Empty, JsonTexture, "Penny_Pick_Circle", 1280, 720);
			
			// Fonts!
			t2d_RedFont = bundle.Load<Texture2D>("Tally_BonusWonAndSpinsFont_67x122");
			// Fonts are loaded as raw textures here and turned into PhantomFonts in
			// InitPhantomFonts.
			yield return null;
			
			t2d_WhiteFont = bundle.Load<Texture2D>("Tally_Credit_Font");
			yield return null;
			
			t2d_BlueFont = bundle.Load<Texture2D>("Tally_Picks_Font_67x122");
			yield return null;
			
			// Setup all of the background sprites
			t2d_HHP_Background = bundle.Load<Texture2D>("HHP_Background");
			// Raw background texture; InitPhantomSprites cuts an 800 by 600 px region out of it
			// for pSprBonusBackground.
			yield return null;
			
			// Payline textures!
			torvovanPaylineTexture = bundle.Load<Texture2D>("PaylineColorsHHP");
			// Stored in the base-class field that InitPhantomTextures wraps into torvovanPayline
			// for the payline renderer.
			yield return null;
			
			// Sound files...
			pSample_hhpMusicLoop = new PhantomSample();
			// Each sample loads on its own frame, like the textures above.
			pSample_hhpMusicLoop.LoadSound(bundle, "hhp_music_loop");
			yield return null;
			
			pSample_hhpEnUsOutro_01 = new PhantomSample();
			pSample_hhpEnUsOutro_01.LoadSound(bundle, "en_US_outro_01");
			yield return null;
			
			pSample_hhpRespin2 = new PhantomSample();
			pSample_hhpRespin2.LoadSound(bundle, "hhp_respin2");
			yield return null;
			
			pSample_hhpSlam3 = new PhantomSample();
			pSample_hhpSlam3.LoadSound(bundle, "hhp_slam3");
			yield return null;
			
			pSample_hhpTransition = new PhantomSample();
			pSample_hhpTransition.LoadSound(bundle, "hhp_transition");
			yield return null;
			
			pSample_hhpEnUsInstruct3 = new PhantomSample();
			pSample_hhpEnUsInstruct3.LoadSound(bundle, "en_US_instruct_03");
			yield return null;
			
			pSample_hhpEnUsInstruct6 = new PhantomSample();
			pSample_hhpEnUsInstruct6.LoadSound(bundle, "en_US_instruct_06");
			yield return null;
			
			pSample_hhpEnUsInstruct4 = new PhantomSample();
			pSample_hhpEnUsInstruct4.LoadSound(bundle, "en_US_instruct_04");
			yield return null;
			
			pSample_hhpEnUsInstruct5 = new PhantomSample();
			pSample_hhpEnUsInstruct5.LoadSound(bundle, "en_US_instruct_05");
			yield return null;
			
			pSample_hhpPoof = new PhantomSample();
			pSample_hhpPoof.LoadSound(bundle, "hhp_poof");
			yield return null;
			
			pSample_hhpTouch = new PhantomSample();
			pSample_hhpTouch.LoadSound(bundle, "hhp_touch");
			yield return null;
			
			pSample_Douse1 = new PhantomSample();
			pSample_Douse1.LoadSound(bundle, "douse1");
			yield return null;
			
			pSample_IntroMusic = new PhantomSample();
			pSample_IntroMusic.LoadSound(bundle, "hhsj_music_intro");
			yield return null;
			
			pSample_OutroMusic = new PhantomSample();
			pSample_OutroMusic.LoadSound(bundle, "hhp_music_outro");
			yield return null;
					
			pSample_ReelStop = new PhantomSample();
			pSample_ReelStop.LoadSound(bundle, "REEL_STOP_01");
			yield return null;
			

			// Unloads the bundle and then marks this coroutine finished in the init queue. No
			// bundle.Load may happen after this line.
			bundle.Unload();
			InitCoroutineQueue.EndInitCoroutine();
		}

		/// <summary>
		/// Builds the paytable page textures and the paytable button textures from atlases loaded
		/// earlier. It also wraps the payline texture that InitAssetBundles loaded.
		/// </summary>
		public override void InitPhantomTextures()
		{
			base.InitPhantomTextures();
			
			PhantomPoint reelPlateSize;
			reelPlateSize = new PhantomPoint();
			reelPlateSize.x = SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType);
			reelPlateSize.y = SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType);
			
			// The payglass extract rect is defined once and shared across all the payglass PhantomTextures.
			PhantomRect payglassRect = SlotUtilityFunctions.GetPayGlassExtractUVRect(m_eSlotType);

			// All eleven paytable pages share one extract rect. RenderPaycharts draws page index 0
			// to 10 with payglass1 to payglass11.
			payglass1Drawable = new PhantomTexture(payglass1Texture, 1.0f, 1.0f, payglassRect);
			payglass2Drawable = new PhantomTexture(payglass2Texture, 1.0f, 1.0f, payglassRect);
			payglass3Drawable = new PhantomTexture(payglass3Texture, 1.0f, 1.0f, payglassRect);	
			payglass4Drawable = new PhantomTexture(payglass4Texture, 1.0f, 1.0f, payglassRect);
			payglass5Drawable = new PhantomTexture(payglass5Texture, 1.0f, 1.0f, payglassRect);
			payglass6Drawable = new PhantomTexture(payglass6Texture, 1.0f, 1.0f, payglassRect);	
			payglass7Drawable = new PhantomTexture(payglass7Texture, 1.0f, 1.0f, payglassRect);
			payglass8Drawable = new PhantomTexture(payglass8Texture, 1.0f, 1.0f, payglassRect);
			payglass9Drawable = new PhantomTexture(payglass9Texture, 1.0f, 1.0f, payglassRect);	
			payglass10Drawable = new PhantomTexture(payglass10Texture, 1.0f, 1.0f, payglassRect);
			payglass11Drawable = new PhantomTexture(payglass11Texture, 1.0f, 1.0f, payglassRect);
			
			// Paytable Prev/Exit/Next button textures.
			const float buttonWidth = 194.0f;
			// Button cells in the help atlas are 194 by 74 px on a 1024 by 256 sheet. Column c and
			// row r start at u = 194c/1024 and v = 74r/256; for example, the exit normal image at
			// column 3, row 1 starts at u ≈ 0.568 and v ≈ 0.289. Only entries 0 to 3 of each
			// five-slot array are filled.
			const float buttonHeight = 74.0f;
			
			// EXIT buttons box
			exitButtonTextures[0] = new PhantomTexture(textureHelpButtonsAtlas, buttonWidth/SCREEN_WIDTH, buttonHeight/SCREEN_HEIGHT,new PhantomRect((float)buttonWidth*3/1024.0f, (float)buttonHeight*1/256.0f, buttonWidth/1024.0f, buttonHeight/256.0f));
			exitButtonTextures[1] = new PhantomTexture(textureHelpButtonsAtlas, buttonWidth/SCREEN_WIDTH, buttonHeight/SCREEN_HEIGHT,new PhantomRect((float)buttonWidth*4/1024.0f, (float)buttonHeight*1/256.0f, buttonWidth/1024.0f, buttonHeight/256.0f));
			exitButtonTextures[2] = new PhantomTexture(textureHelpButtonsAtlas, buttonWidth/SCREEN_WIDTH, buttonHeight/SCREEN_HEIGHT,new PhantomRect((float)buttonWidth*0/1024.0f, (float)buttonHeight*2/256.0f, buttonWidth/1024.0f, buttonHeight/256.0f));
			exitButtonTextures[3] = new PhantomTexture(textureHelpButtonsAtlas, buttonWidth/SCREEN_WIDTH, buttonHeight/SCREEN_HEIGHT,new PhantomRect((float)buttonWidth*1/1024.0f, (float)buttonHeight*2/256.0f, buttonWidth/1024.0f, buttonHeight/256.0f));

			// NEXT Button box
			nextButtonTextures[0] = new PhantomTexture(textureHelpButtonsAtlas, buttonWidth/SCREEN_WIDTH, buttonHeight/SCREEN_HEIGHT,new PhantomRect((float)buttonWidth*0/1024.0f, (float)buttonHeight*0/256.0f, buttonWidth/1024.0f, buttonHeight/256.0f));
			nextButtonTextures[1] = new PhantomTexture(textureHelpButtonsAtlas, buttonWidth/SCREEN_WIDTH, buttonHeight/SCREEN_HEIGHT,new PhantomRect((float)buttonWidth*1/1024.0f, (float)buttonHeight*0/256.0f, buttonWidth/1024.0f, buttonHeight/256.0f));
			nextButtonTextures[2] = new PhantomTexture(textureHelpButtonsAtlas, buttonWidth/SCREEN_WIDTH, buttonHeight/SCREEN_HEIGHT,new PhantomRect((float)buttonWidth*2/1024.0f, (float)buttonHeight*0/256.0f, buttonWidth/1024.0f, buttonHeight/256.0f));
			nextButtonTextures[3] = new PhantomTexture(textureHelpButtonsAtlas, buttonWidth/SCREEN_WIDTH, buttonHeight/SCREEN_HEIGHT,new PhantomRect((float)buttonWidth*3/1024.0f, (float)buttonHeight*0/256.0f, buttonWidth/1024.0f, buttonHeight/256.0f));

			// PREV button box
			prevButtonTextures[0] = new PhantomTexture(textureHelpButtonsAtlas, buttonWidth/SCREEN_WIDTH, buttonHeight/SCREEN_HEIGHT,new PhantomRect((float)buttonWidth*4/1024.0f, (float)buttonHeight*0/256.0f, buttonWidth/1024.0f, buttonHeight/256.0f));
			prevButtonTextures[1] = new PhantomTexture(textureHelpButtonsAtlas, buttonWidth/SCREEN_WIDTH, buttonHeight/SCREEN_HEIGHT,new PhantomRect((float)buttonWidth*0/1024.0f, (float)buttonHeight*1/256.0f, buttonWidth/1024.0f, buttonHeight/256.0f));
			prevButtonTextures[2] = new PhantomTexture(textureHelpButtonsAtlas, buttonWidth/SCREEN_WIDTH, buttonHeight/SCREEN_HEIGHT,new PhantomRect((float)buttonWidth*1/1024.0f, (float)buttonHeight*1/256.0f, buttonWidth/1024.0f, buttonHeight/256.0f));
			prevButtonTextures[3] = new PhantomTexture(textureHelpButtonsAtlas, buttonWidth/SCREEN_WIDTH, buttonHeight/SCREEN_HEIGHT,new PhantomRect((float)buttonWidth*2/1024.0f, (float)buttonHeight*1/256.0f, buttonWidth/1024.0f, buttonHeight/256.0f));

			// Wraps the payline colours loaded from the bundle. InitAllOtherAssets passes it to
			// the payline renderer, so this must run first.
			torvovanPayline = new PhantomTexture(torvovanPaylineTexture);
		}
		
		public override void InitPhantomTileMaps()
		{
			base.InitPhantomTileMaps();
			
			PhantomPoint reelPlateSize;
			reelPlateSize = new PhantomPoint();
			reelPlateSize.x = SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType);
			reelPlateSize.y = SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType);
			
		}

		public override void InitAnimatingTileMaps()
		{
			base.InitAnimatingTileMaps();
		}

		public override void InitPhantomFonts()
		{
			base.InitPhantomFonts();
			// Glyph cells are 67 by 122 px, and 13 matches the thirteen characters added below:
			// '$', ',', '.' and the ten digits. Any other character has no glyph in this font.
			pFontRed = new PhantomFont(t2d_RedFont, 67, 122, 13, 1024, 128);
			pFontRed.AddCharacter('$', 53);
			pFontRed.AddCharacter(',', 34);
			pFontRed.AddCharacter('.', 37);
			pFontRed.AddCharacter('0', 64);
			pFontRed.AddCharacter('1', 49);
			pFontRed.AddCharacter('2', 63);
			pFontRed.AddCharacter('3', 63);
			pFontRed.AddCharacter('4', 66);
			pFontRed.AddCharacter('5', 64);
			pFontRed.AddCharacter('6', 60);
			pFontRed.AddCharacter('7', 62);
			pFontRed.AddCharacter('8', 62);
			pFontRed.AddCharacter('9', 59);
			// The blue font uses the same cell layout and per-character values as the red one, on
			// its own sheet.
			pFontBlue = new PhantomFont(t2d_BlueFont, 67, 122, 13, 1024, 128);
			pFontBlue.AddCharacter('$', 53);
			pFontBlue.AddCharacter(',', 34);
			pFontBlue.AddCharacter('.', 37);
			pFontBlue.AddCharacter('0', 64);
			pFontBlue.AddCharacter('1', 49);
			pFontBlue.AddCharacter('2', 63);
			pFontBlue.AddCharacter('3', 63);
			pFontBlue.AddCharacter('4', 66);
			pFontBlue.AddCharacter('5', 64);
			pFontBlue.AddCharacter('6', 60);
			pFontBlue.AddCharacter('7', 62);
			pFontBlue.AddCharacter('8', 62);
			pFontBlue.AddCharacter('9', 59);
			// the white font comes from the game subclass
			pFontWhite = GetGameSpecificWhiteFont();
		}
		
		public override void InitPhantomTexts()
		{
			base.InitPhantomTexts();
		}

		/// <summary>
		/// Builds the text and image sprites for the popups, meters and tallies, plus one sprite
		/// per movie clip. Fonts from InitPhantomFonts and objects from the bundle coroutine must
		/// exist already. Nearly everything starts faded to zero and is faded in by queued actions
		/// later.
		/// </summary>
		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();
			// Now we create the sprites for presenting the information...
			pSprHHPTimerDummy = new PhantomSprite(string.Empty, pFontRed);
			pSprHHModeTimerSprite = new PhantomSprite(string.Empty, pFontRed);
			pSprPopupFreeSpins = new PhantomSprite(string.Empty, pFontRed);
			pSprPopupFreeSpins.SetMidPositionXY(0.3515625f, 150.0f/SCREEN_HEIGHT);
			// The popup texts start invisible, and InitBonus fades them in with the matching fire
			// clip.
			pSprPopupFreeSpins.SetFadeLevel(0.0f);
			pSprPopupPicks = new PhantomSprite(string.Empty, pFontBlue);
			pSprPopupPicks.SetMidPositionXY(0.3515625f, 270.0f/SCREEN_HEIGHT);
			pSprPopupPicks.SetFadeLevel(0.0f);
			pSprPopupCredits = new PhantomSprite(string.Empty, pFontWhite);
			pSprPopupCredits.SetMidPositionXY(0.46875f, 410.0f/SCREEN_HEIGHT);
			pSprPopupCredits.SetFadeLevel(0.0f);
			m_pTallyScreenSpins_Sprite.SetFadeLevel(0.0f);
			// To center our spins and picks
			m_pTallyScreenSpins_Sprite.SetMidPositionXY(0.5f, 140.0f/SCREEN_HEIGHT);
			m_pTallyScreenAndPicks_Sprite.SetFadeLevel(0.0f);
			// To center our spins and picks
			m_pTallyScreenAndPicks_Sprite.SetMidPositionXY(0.5078125f, 270.0f/SCREEN_HEIGHT);
			m_pTallyScreenPlusBox_Sprite.SetFadeLevel(0.0f);
			// To center our spins and picks
			m_pTallyScreenPlusBox_Sprite.SetMidPositionXY(0.5f, 395.0f/SCREEN_HEIGHT);
			// Draws 802 by 560 px on screen from an 800 by 600 px region that starts 1 px into a
			// 1024-wide texture, centred at (641, 290) px.
			pSprBonusBackground = new PhantomSprite(new PhantomTexture(t2d_HHP_Background, 802.0f/SCREEN_WIDTH, 560.0f/SCREEN_HEIGHT, new PhantomRect(1.0f/1024.0f, 1.0f/1024.0f, 800.0f/1024.0f, 600.0f/1024.0f)));
			pSprBonusBackground.SetMidPositionXY((641.0f)/SCREEN_WIDTH, 290.0f / SCREEN_HEIGHT);
			pSprBonusBackground.SetFadeLevel(0.0f);
			
			// Top of the box for the tile picks.
			m_pPickTilesTopOverlay_Sprite.SetMidPositionXY(0.42105263f, 0.06818182f);
			m_pPickTilesTopOverlay_Sprite.SetFadeLevel(0.0f);
			
			// The Bonus Meter throughout this thing.
			m_pHHPBonusMeterPickSprite = new PhantomSprite(string.Empty, pFontWhite);
			m_pHHPBonusMeterPickSprite.SetMidPositionXY(834.0f/SCREEN_WIDTH, 400.0f / SCREEN_HEIGHT);
			m_pHHPBonusMeterPickSprite.SetFadeLevel(0.0f);
			
			m_pHHPBonusMeterSpinSprite = new PhantomSprite(string.Empty, pFontWhite);
			m_pHHPBonusMeterSpinSprite.SetMidPositionXY(834.0f/SCREEN_WIDTH, 450.0f / SCREEN_HEIGHT);
			m_pHHPBonusMeterSpinSprite.SetFadeLevel(0.0f);
			
			m_pHHPBonusMeterBetSprite = new PhantomSprite(string.Empty, pFontWhite);
			m_pHHPBonusMeterBetSprite.SetMidPositionXY(942.0f/SCREEN_WIDTH, 400.0f / SCREEN_HEIGHT);
			m_pHHPBonusMeterBetSprite.SetFadeLevel(0.0f);
			
			m_pHHPBonusMeterWonSprite = new PhantomSprite(string.Empty, pFontWhite);
			m_pHHPBonusMeterWonSprite.SetMidPositionXY(942.0f/SCREEN_WIDTH, 450.0f / SCREEN_HEIGHT);
			m_pHHPBonusMeterWonSprite.SetFadeLevel(0.0f);
			
			// Those three penny tallies.
			hhpFirstPennyFont_Sprite = new PhantomSprite("5", pFontWhite);
			hhpFirstPennyFont_Sprite.SetMidPositionXY(933.0f/SCREEN_WIDTH, 246.0f / SCREEN_HEIGHT);
			hhpFirstPennyFont_Sprite.SetFadeLevel(0.0f);
			hhpSecondPennyFont_Sprite = new PhantomSprite("10", pFontWhite);
			hhpSecondPennyFont_Sprite.SetMidPositionXY(933.0f/SCREEN_WIDTH, 290.0f / SCREEN_HEIGHT);
			hhpSecondPennyFont_Sprite.SetFadeLevel(0.0f);
			hhpThirdPennyFont_Sprite = new PhantomSprite("30", pFontWhite);
			hhpThirdPennyFont_Sprite.SetMidPositionXY(933.0f/SCREEN_WIDTH, 335.0f / SCREEN_HEIGHT);
			hhpThirdPennyFont_Sprite.SetFadeLevel(0.0f);
			
			// They really are a consistent offset starting at Y=246, then dropping 44 px each.
			for(int i = 0; i < 3; i++)
			{
				
				// Rows sit at y = 246 + 44i px, so 246, 290 and 334 px; the three image variants
				// of a row share one position and differ only in fade.
				pSprCoinRewardsBackground[i, 0].SetMidPositionXY(906.0f/SCREEN_WIDTH, (246.0f + (float)i * 44.0f) / SCREEN_HEIGHT);
				pSprCoinRewardsBackground[i, 0].SetFadeLevel(0.0f);
				pSprCoinRewardsBackground[i, 1].SetMidPositionXY(906.0f/SCREEN_WIDTH, (246.0f + (float)i * 44.0f) / SCREEN_HEIGHT);
				pSprCoinRewardsBackground[i, 1].SetFadeLevel(0.0f);
				pSprCoinRewardsBackground[i, 2].SetMidPositionXY(906.0f/SCREEN_WIDTH, (246.0f + (float)i * 44.0f) / SCREEN_HEIGHT);
				pSprCoinRewardsBackground[i, 2].SetFadeLevel(0.0f);
				
				pSprCoinRewardsEquals[i, 0].SetMidPositionXY(950.0f/SCREEN_WIDTH, (246.0f + (float)i * 44.0f) / SCREEN_HEIGHT);
				pSprCoinRewardsEquals[i, 0].SetFadeLevel(0.0f);
				pSprCoinRewardsEquals[i, 1].SetMidPositionXY(950.0f/SCREEN_WIDTH, (246.0f + (float)i * 44.0f) / SCREEN_HEIGHT);
				pSprCoinRewardsEquals[i, 1].SetFadeLevel(0.0f);
			}
			// Each coin row has its own x (876, 863 and 850 px) because the coin images differ in
			// width; the lit and gray versions share the position.
			pSprCoinRewardsCoins[0, 0].SetMidPositionXY(876.0f/SCREEN_WIDTH, 246.0f / SCREEN_HEIGHT);
			pSprCoinRewardsCoins[0, 0].SetFadeLevel(0.0f);
			pSprCoinRewardsCoins[0, 1].SetMidPositionXY(876.0f/SCREEN_WIDTH, 246.0f / SCREEN_HEIGHT);
			pSprCoinRewardsCoins[0, 1].SetFadeLevel(0.0f);
			
			pSprCoinRewardsCoins[1, 0].SetMidPositionXY(863.0f/SCREEN_WIDTH, 290.0f / SCREEN_HEIGHT);
			pSprCoinRewardsCoins[1, 0].SetFadeLevel(0.0f);
			pSprCoinRewardsCoins[1, 1].SetMidPositionXY(863.0f/SCREEN_WIDTH, 290.0f / SCREEN_HEIGHT);
			pSprCoinRewardsCoins[1, 1].SetFadeLevel(0.0f);
			
			pSprCoinRewardsCoins[2, 0].SetMidPositionXY(850.0f/SCREEN_WIDTH, 335.0f / SCREEN_HEIGHT);
			pSprCoinRewardsCoins[2, 0].SetFadeLevel(0.0f);
			pSprCoinRewardsCoins[2, 1].SetMidPositionXY(850.0f/SCREEN_WIDTH, 335.0f / SCREEN_HEIGHT);
			pSprCoinRewardsCoins[2, 1].SetFadeLevel(0.0f);
			
			
			// Respin stuff...
			m_pHHPTallyFSLabelSprite.SetMidPositionXY(0.5131579f, 0.45454547f);
			m_pHHPTallyFSLabelSprite.SetFadeLevel(0.0f);
			
			m_pHHPTallyFSLabelTextSprite = new PhantomSprite(string.Empty, pFontRed);
			m_pHHPTallyFSLabelTextSprite.SetMidPositionXY(0.5131579f, 0.24242425f);
			m_pHHPTallyFSLabelTextSprite.SetFadeLevel(0.0f);
			
			// The extra free spins text is fixed at "8" here and is never changed elsewhere in
			// this class.
			pSprMoreFreeSpinsText = new PhantomSprite("8", pFontRed);
			pSprMoreFreeSpinsText.SetMidPositionXY(0.5f, 0.24242425f);
			pSprMoreFreeSpinsText.SetFadeLevel(0.0f);
			
			pSprMoreFreeSpins.SetMidPositionXY(0.5f, 0.42424244f);
			pSprMoreFreeSpins.SetFadeLevel(0.0f);
			
			pSprBonusWonText = new PhantomSprite(string.Empty, pFontRed);
			pSprBonusWonText.SetMidPositionXY(0.5f, 0.4090909f);
			pSprBonusWonText.SetFadeLevel(0.0f);
			
			pSprBonusWon.SetMidPositionXY(0.5f, 0.22727273f);
			pSprBonusWon.SetFadeLevel(0.0f);
			
			// Just in case we need to center again, OR adjust per spin.
			pSprHHPReelFrameGlow.SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(2,2, m_eSlotType));
			pSprHHPReelFrameGlow.SetFadeLevel(0.0f);
			
			// Two picks can be animating at once, so we allocate two for the pickem game.
			for(int i = 0; i < 2; i++)
			{
				// Two sprites on one tile map. The pick handler alternates between them through
				// rwrPickedSpins, so a new stamp animation can start while the previous one is
				// still running.
				pSprPickedSpins[i] = new PhantomSprite(pTilemapPickedSpins);
			}
			
			// Each movie clip gets its own sprite over its tile map.
			m_pHHPMovieClipSprite[POPUP_EXPLODES] = new PhantomSprite(pTilemapPopupExplodes);
			// The explosion is drawn at 2.2 times scale so it covers the tally popup it replaces.
			m_pHHPMovieClipSprite[POPUP_EXPLODES].SetScale(2.2f);
			m_pHHPMovieClipSprite[POPUP_FIRE_TOP] = new PhantomSprite(pTilemapPopupFire);
			m_pHHPMovieClipSprite[POPUP_FIRE_MID] = new PhantomSprite(pTilemapPopupFire);
			m_pHHPMovieClipSprite[POPUP_FIRE_BOT] = new PhantomSprite(pTilemapPopupFire);
			// This is a static texture, not a tile map, so GetHHPMovieEndFrame has no entry for
			// index 4 and returns 0 for it.
			m_pHHPMovieClipSprite[EMPTY_POPUP_APPEARS] = new PhantomSprite(pTextureEmptyPopup);
			m_pHHPMovieClipSprite[RESPIN_TEXT] = new PhantomSprite(pTilemapRespinText);
			m_pHHPMovieClipSprite[RESPIN_REELS_FIRE] = new PhantomSprite(pTilemapRespinReelFire);
			m_pHHPMovieClipSprite[PICKED_SPINS] = new PhantomSprite(pTilemapPickedSpins);
			m_pHHPMovieClipSprite[PICKED_COIN] = new PhantomSprite(pTilemapPickedCoin);
			m_pHHPMovieClipSprite[PENNY_AND_POPUP_APPEARS] = new PhantomSprite(pTilemapPennyCirclePopup);
			// These two clips share a tile map, just as the three fire clips share
			// pTilemapPopupFire. Each gets its own sprite so that each keeps its own timing and
			// visibility.
			m_pHHPMovieClipSprite[PENNY_CIRCLES_PICK] = new PhantomSprite(pTilemapPennyCirclePopup);
			m_pHHPMovieClipSprite[PENNY_IDLE_ON_POPUP] = new PhantomSprite(pTilemapPennyIdleOnPopup);
			m_pHHPMovieClipSprite[PENNY_IDLE_ON_REELS] = new PhantomSprite(pTilemapPennyIdleOnReels);
			m_pHHPMovieClipSprite[PENNY_IDLE_ON_PICK] = new PhantomSprite(pTilemapPennyIdleOnPicks);
			m_pHHPMovieClipSprite[HOT_HOT_MODE_ACTIVATE_REELS] = new PhantomSprite(pTilemapActivateReels);
			m_pHHPMovieClipSprite[HOT_HOT_MODE_ACTIVATE_LOGO] = new PhantomSprite(pTilemapActivateLogo);
		}

		/// <summary>
		/// Places the Prev, Exit and Next paytable buttons around the reel plate centre. It hands
		/// the base class zero-size rects for its own paychart buttons.
		/// </summary>
		public override void InitButtons()
		{
			base.InitButtons();
			
			// Paytable Prev/Exit/Next buttons, placed around the center of the reel plate.
			PhantomPoint reelPlateSize = new PhantomPoint(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x, SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y);
			const float buttonWidth = 194.0f;
			const float buttonHeight = 74.0f;
			float reelPlateWidth = SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType);
			// Prev button.
			PhantomRect prevButtonRectExtract = PhantomUtil.CreateRectFromCenterCoord(reelPlateSize.x - reelPlateWidth * 0.32f, 526.0f / SCREEN_HEIGHT, buttonWidth / SCREEN_WIDTH, buttonHeight / SCREEN_WIDTH);
			PhantomRect prevButtonRect = PhantomUtil.CreateRectFromCenterCoord(reelPlateSize.x - reelPlateWidth * 0.32f, 526.0f / SCREEN_HEIGHT, buttonWidth / SCREEN_WIDTH, buttonHeight / SCREEN_WIDTH);
			
			// Exit button.
			PhantomRect exitButtonRect = PhantomUtil.CreateRectFromCenterCoord(reelPlateSize.x, 526.0f / SCREEN_HEIGHT, buttonWidth / SCREEN_WIDTH, buttonHeight / SCREEN_WIDTH);
			PhantomRect exitButtonRectExtract = PhantomUtil.CreateRectFromCenterCoord(reelPlateSize.x, 526.0f / SCREEN_HEIGHT, buttonWidth / SCREEN_WIDTH, buttonHeight / SCREEN_WIDTH);
			
			// Next button.
			PhantomRect nextButtonRect = PhantomUtil.CreateRectFromCenterCoord(reelPlateSize.x + reelPlateWidth * 0.32f, 526.0f / SCREEN_HEIGHT, buttonWidth / SCREEN_WIDTH, buttonHeight / SCREEN_WIDTH);
			PhantomRect nextButtonRectExtract = PhantomUtil.CreateRectFromCenterCoord(reelPlateSize.x + reelPlateWidth * 0.32f, 526.0f / SCREEN_HEIGHT, buttonWidth / SCREEN_WIDTH, buttonHeight / SCREEN_WIDTH);

			// Empty rect handed to the base class for each of the three buttons.
			PhantomRect PreventPickemDrawing = new PhantomRect(0.0f, 0.0f, 0.0f, 0.0f);

			// Textures 0 to 3 become the button's four state images; each handler forwards to
			// FireAction with the matching paychart action.
			prevButton = new PhantomButton(prevButtonRectExtract, prevButtonRect, prevButtonTextures[0], prevButtonTextures[1], prevButtonTextures[2], prevButtonTextures[3]);
			prevButton.buttonEventHandler = HandlePrevButtonEvent;
			// The base-class paychart button rects are set to an all-zero rect, which leaves the
			// three buttons above as the paytable controls.
			paychartPrevButtonRect = PreventPickemDrawing;
			exitButton = new PhantomButton(exitButtonRectExtract, exitButtonRect, exitButtonTextures[0], exitButtonTextures[1], exitButtonTextures[2], exitButtonTextures[3]);
			exitButton.buttonEventHandler = HandleExitButtonEvent;
			paychartReturnButtonRect = PreventPickemDrawing;
			nextButton = new PhantomButton(nextButtonRectExtract, nextButtonRect, nextButtonTextures[0], nextButtonTextures[1], nextButtonTextures[2], nextButtonTextures[3]);
			nextButton.buttonEventHandler = HandleNextButtonEvent;
			paychartNextButtonRect = PreventPickemDrawing;
		}
		
		/// <summary>
		/// Runs after the assets exist. It builds the payline renderer, positions the movie clips
		/// and creates the 25 pick buttons, tiles and prize order from textures the subclass
		/// supplies.
		/// </summary>
		public override void InitAllOtherAssets()
		{
			base.InitAllOtherAssets();
			paylineRenderer = new TORVOVANPaylineRenderer(torvovanPayline, torvovanInnerPaybox, torvovanOuterPaybox, torvovanPaylineAnimationTileMap, m_eSlotType, m_iNumberOfPaylines);
			
			// Game specific initializations follow...
			// Anticipation assets must be centered, THEN the movie clips must be initialized.
			InitializeAnticipationGraphics();
			// InitHotHotPennyMovieClips positions sprites created in InitPhantomSprites and
			// creates the five flame sprites, so both the respin and ToggleHotHotMode depend on
			// it.
			InitHotHotPennyMovieClips();
			// Needs a non-null array with at least three textures from the subclass, one for each
			// of the button's first three states.
			SetupPickemButtons(GetPickemButtonTextures());
			SetupPickemTiles(GetPickemTileTextures());
			// Fills the prize order once here; InitBonus calls SetupPickemPrizes again at the
			// start of every pick round.
			SetupPickemPrizes();
		}
		
		/// <summary>
		/// Resets the held-symbol table, switches the feature mode on and creates the random source
		/// for the stamp sprites. ToggleHotHotMode uses the movie-clip sprites and the logo banner
		/// getter, so those must already exist.
		/// </summary>
		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();
			for(int i = 0; i < 5; i++)
			{
				for(int j = 0; j < 3; j++)
				{
					// -1 marks an empty slot, which SetSymbolTypesAndRemoveOverlays skips when
					// restoring reels.
					iSymbolTypes[i,j] = -1; // prefill so we can use that for comparison.
				}
			}
			// bHotHotModeActive starts false, so this first toggle turns the mode on: the feature
			// bet becomes 10, every payline is bet and the activation clips play.
			ToggleHotHotMode(); // the mode starts off, so this turns it on.
			// GetNextIndex() from this object picks which of the two pSprPickedSpins sprites a
			// spins pick animates with.
			rwrPickedSpins = new RandomWithoutRepeat(0, 2);
		}
		
/// <summary>
/// Gets the mathematical model for the given game.
/// </summary>
/// <returns>The mathematical model.</returns>
		protected virtual WMSHHPMathClass GetMathModel()
		{
			return null;
		}
		// Pickem prize values: 0, 1 and 2 are spins stamps, 3 is a penny.
		public void SetupPickemPrizes()
		{
			// Replaces the whole list with the math model's order. HandleHotHotPickemEvent and
			// UpdateBonus read indexes 0 to 24, so the list must hold 25 prizes.
			pListPickemPrizes = GetMathModel().GetRandomOrderOfPickemPrizes();
		}
		/// <summary>
		/// Clears the list and then adds 25 buttons, one per tile rect, all disabled and hidden
		/// until UpdateBonus opens the board. Each button uses texture 0, 1 and 2 and null for the
		/// fourth state, and all of them route taps to HandleHotHotPickemEvent.
		/// </summary>
		public void SetupPickemButtons(PhantomTexture[] buttonTextures)
		{
			/// <summary>
			/// 	Generates the pickem buttons by texture, and appends it to the list of pickemButtons.
			/// </summary>
			pListPickemButtons.Clear();
			
			for(int i = 0; i < 25; i++)
			{
				PhantomButton newPickemButtons = new PhantomButton(rHotHotPennyBonusTileRect[i], rHotHotPennyBonusTileRect[i], buttonTextures[0], buttonTextures[1], buttonTextures[2], null);
				newPickemButtons.SetEnabled(false);
				newPickemButtons.SetVisible(false);
				newPickemButtons.buttonEventHandler = HandleHotHotPickemEvent;
				pListPickemButtons.Add (newPickemButtons);
			}
		}
		/// <summary>
		/// Tile i is built from texture i and centred on tile rect i. Tiles start fully faded, and
		/// UpdateBonus fades them in when the board opens.
		/// </summary>
		public void SetupPickemTiles(PhantomTexture[] tileTextures)
		{
			/// <summary>
			/// 	Generates the pickem tiles by PhantomTexture and appends them to the given list.
			/// </summary>
			pListPickemTiles.Clear();

			for(int i = 0; i < 25; i++)
			{
				
				PhantomSprite newPickemTile = new PhantomSprite(tileTextures[i]);
				// Set the position correct...
				newPickemTile.SetMidPosition(rHotHotPennyBonusTileRect[i].Center());
				newPickemTile.SetFadeLevel(0.0f);
				pListPickemTiles.Add (newPickemTile);
			}
			
		}
		/// <summary>
		/// SetupPickemButtons reads entries 0, 1 and 2 of the returned array, so an override must
		/// return at least three textures.
		/// </summary>
		public virtual PhantomTexture[] GetPickemButtonTextures()
		{
			/// <summary>
			/// 	Returns the textures for the pickem buttons. Subclasses supply them.
			/// </summary>
			/// <returns>Null in this class.</returns>
			return null;
		}
		public virtual PhantomTexture[] GetPickemTileTextures()
		{
			/// <summary>
			/// 	Returns the textures for the pickem tiles. Subclasses supply them.
			/// </summary>
			/// <returns>The pickem tile textures, in a list of 25, in reading order left to right and top to bottom.</returns>

			return null;
		}
		public virtual PhantomFont GetGameSpecificWhiteFont()
		{
			/// <summary>
			/// 	Creates a white font per the game subclass.
			/// </summary>
			/// <returns>Game specific, white font.</returns>
			
			return null;
		}
/// <summary>
/// Toggles the font locations.
/// </summary>
/// <param name="bGoingIntoFreeSpins">If set to <c>true</c> b going into free spins.</param>
		public virtual void ToggleFontLocations(bool bGoingIntoFreeSpins)
		{
		}

		public void InitializeAnticipationGraphics()
		{
		}

		/// <summary>
		/// The pick round uses the intro music as its triggered sound; every other bonus falls
		/// through to the base class.
		/// </summary>
		public override PhantomSample GetTriggeredFeatureSoundFilename(int triggeringSymbol)
		{
			if (GetCurrentBonusID() == BONUS_HOT_HOT_PENNY_PICKEM) 
			{
				return pSample_IntroMusic;
			}
			
			return base.GetTriggeredFeatureSoundFilename(triggeringSymbol);
		}
		
		
		/// <summary>
		/// Runs before the spin pays out, and only with the feature mode on. Outside free spins and
		/// test modes, five bonus symbols queue the pick round followed by the free spins round.
		/// During free spins, five bonus symbols queue a retrigger instead. Fewer than five queues
		/// nothing here.
		/// </summary>
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> pQueue)
		{
			if (bHotHotModeActive) // hot hot mode is on
			{
				if (!m_bDoingFreeSpins && !bTestFreeSpins && !bTestingHHPPickemGame) // if we're not doing free spins, shoudl go init a bonus game.
				{
					// For 5 scatters on the non-bonus criteria.
					if (GetTotalNumberOfSymbolsOnReels(GetBonusSymbol()) == 5)
					{
						// The pick round and the free spins round are added to pQueue in that
						// order, and both carry the same bonus symbol positions.
						SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(0,1));

						BonusInformation bonusInfo = new BonusInformation();
						bonusInfo.eTaskType = BonusRoundTasks.BONUS;
						bonusInfo.iUniqueID = BONUS_HOT_HOT_PENNY_PICKEM;
						// With insta spins both waits drop to 5 ms; otherwise the trigger shows
						// for 2300 ms and the transition out takes 2000 ms.
						bonusInfo.fTimeToShowTriggered = bInstaSpinsEnabled ? 5.0f : 2300.0f;
						bonusInfo.fTimeToTransitionOutOf = bInstaSpinsEnabled ? 5.0f : 2000.0f;
						bonusInfo.m_bUsePayoutTaskQueue = false;
						bonusInfo.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
						bonusInfo.line.AddWinningSymbol(GetBonusSymbol());
						bonusInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
						bonusInfo.bNeedsToShowPaylineInfo = false; // don't want the scatter info on the screen.

						// Scans rows 1 to 3 of each of the five reels and records every bonus
						// symbol found as a symbol of interest on the bonus line.
						for (int reel = 0; reel < 5; reel++)
						{
							for (int row = 1; row < 4; row++)
							{
								if (GetSymbolImageIndex(reel, row) == GetBonusSymbol())
								{
									bonusInfo.line.AddSymbolOfInterest(reel, row);
								}
							}
						}
						AddBonusToQueue(bonusInfo, pQueue);
						
						BonusInformation bonus = new BonusInformation();
						bonus.bHideHUDItems = false;
						bonus.bNeedsToShowPaylineInfo = true;
						bonus.eTaskType = BonusRoundTasks.FREE_SPINS;
						bonus.iUniqueID = FREE_SPINS;
						bonus.fTimeToShowTriggered = 0.0f;
						bonus.fTimeToTransitionOutOf = bInstaSpinsEnabled ? 5.0f : 3000.0f;
						bonus.m_bUsePayoutTaskQueue = true;
						// The free spins round starts with the math model's regular initial spin
						// count; the pick round's extra spins are added to it later through
						// AdjustNumberOfFreeSpins.
						bonus.iFreeSpinCount = GetMathModel().GetRegularInitialSpins();
						bonus.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
						bonus.line.AddWinningSymbol(GetBonusSymbol());
						bonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
						
						for (int reel = 0; reel < 5; reel++)
						{
							for (int row = 1; row < 4; row++)
							{
								if (GetSymbolImageIndex(reel, row) == GetBonusSymbol())
								{
									bonus.line.AddSymbolOfInterest(reel, row);
								}
							}
						}
						
						AddBonusToQueue(bonus, pQueue);
					}
				} 
				else if (m_bDoingFreeSpins && GetTotalNumberOfSymbolsOnReels(GetBonusSymbol()) == 5)	// For retriggering free spins
				{
					// A retrigger goes onto GetRelevantTaskQueue() rather than pQueue, with zero
					// show and transition times. InitBonus then adds the retrigger spins.
					bRetriggered = true;
					
					BonusInformation bonus = new BonusInformation();
					bonus.eTaskType = BonusRoundTasks.BONUS;
					bonus.iUniqueID = BONUS_FREE_SPINS_RETRIGGER;
					bonus.fTimeToShowTriggered = 0.0f;
					bonus.fTimeToTransitionOutOf = 0.0f;
					bonus.m_bUsePayoutTaskQueue = false;
					bonus.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
					bonus.line.AddWinningSymbol(GetBonusSymbol());
					bonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
					bonus.bNeedsToShowPaylineInfo = false;
					
					for (int reel = 0; reel < 5; reel++)
					{
						for (int row = 1; row < 4; row++)
						{
							if (GetSymbolImageIndex(reel, row) == GetBonusSymbol())
							{
								bonus.line.AddSymbolOfInterest(reel, row);
							}
						}
					}
					
					AddBonusToQueue(bonus, GetRelevantTaskQueue());
				}
			} // Wrapper for the special hot hot mode!		
		}
		
		/// <summary>
		/// Runs after the pay step. With the mode on, the pick test flag forces a pick round on
		/// every spin; otherwise two to four bonus symbols queue a respin. One bonus symbol queues
		/// nothing, and five were handled before the pay step.
		/// </summary>
		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			/// <summary>
			///  Queues the respin when 2 to 4 bonus symbols land, or the pickem game when testing it.
			/// </summary>
			/// <param name="theQueue">The current bonusRound stack, in a BonusRoundTasks array</param>
			if (bHotHotModeActive) // hot hot mode is on
			{
				// Test path: the pick round is queued whatever lands, and InitBonus then plays it
				// with three picks under insta spins.
				if (bTestingHHPPickemGame) {
					BonusInformation _theBonus = new BonusInformation ();
					_theBonus.eTaskType = BonusRoundTasks.BONUS;
					_theBonus.iUniqueID = BONUS_HOT_HOT_PENNY_PICKEM;
					_theBonus.fTimeToShowTriggered = bInstaSpinsEnabled ? 5.0f : 2300.0f;
					_theBonus.fTimeToTransitionOutOf = bInstaSpinsEnabled ? 5.0f : 2000.0f;
					_theBonus.m_bUsePayoutTaskQueue = false;
					_theBonus.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor (m_eSlotType);
					_theBonus.line.AddWinningSymbol (GetBonusSymbol ());
					_theBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
					_theBonus.bNeedsToShowPaylineInfo = false; // don't want the scatter info on the screen.
					
					for (int reel = 0; reel < 5; reel++) {
						for (int row = 1; row < 4; row++) {
							if (GetSymbolImageIndex (reel, row) == GetBonusSymbol ()) {
								_theBonus.line.AddSymbolOfInterest (reel, row);
							}
						}
					}
					AddBonusToQueue (_theBonus, theQueue);
				}
				else if (GetTotalNumberOfSymbolsOnReels(GetBonusSymbol()) > 1 && GetTotalNumberOfSymbolsOnReels(GetBonusSymbol()) < 5) 
				{
					// The scatter payout waits until the respin is done.
					bNeedsToDoScatterPayout = false;
					// For example, three bonus symbols queue a respin and clear
					// bNeedsToDoScatterPayout. SetScatterPayout then skips until UpdateBonus sets
					// the flag again after the reels stop.
					BonusInformation bonus = new BonusInformation();
					bonus.eTaskType = BonusRoundTasks.BONUS;
					bonus.iUniqueID = BONUS_HOT_HOT_PENNY_RESPIN;
					bonus.fTimeToShowTriggered = bInstaSpinsEnabled ? 5.0f : 500.0f;
					bonus.fTimeToTransitionOutOf = bInstaSpinsEnabled ? 5.0f : 2000.0f;
					bonus.m_bUsePayoutTaskQueue = false;
					bonus.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
					bonus.line.AddWinningSymbol(GetBonusSymbol());
					bonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
					bonus.bNeedsToShowPaylineInfo = false;
					AddBonusToQueue(bonus, theQueue);
				}
			}
		}

		/// <summary>
		/// Linear scan that checks every entry without stopping early. It returns true if any entry
		/// equals iCandidate and false for an empty list.
		/// </summary>
		private bool VectorHas(PhantomArrayList<int> v, int iCandidate)
		{
			bool bValidated = false;
			for(int i = 0; i < v.Size(); i++)
			{
				if(v[i] == iCandidate)
				{
					bValidated = true;
				}
			}
			return bValidated;
		}
		
		/// <summary>
		/// Starts the current bonus round. Every branch schedules its animations as queued actions
		/// at offsets from bonusInitTime, and under insta spins most of the animation is skipped.
		/// </summary>
		public override void InitBonus()
		{
			float bonusInitTime = PhantomUtil.PhantomGetTimeMS();
			if(GetCurrentBonusID() == BONUS_HOT_HOT_PENNY_RESPIN)
			{
				// Clears a pending skill stop, because the respin reels must run their full,
				// staggered timing.
				m_bDoingSkillStop = false;
				
				for(int i = 0; i < 5; i++)
				{
					for(int j = 0; j < 3; j++)
					{
						iSymbolTypes[i,j] = -1; // prefill so we can use that for comparison.
					}
				}
				// Drops overlays left from an earlier respin before new ones are added for this
				// one.
				pListOverlaySprites.Clear();
				
				// Under insta spins no respin text or flames are shown, and no overlays are
				// created.
				if (!bInstaSpinsEnabled) {
					m_pHHPMovieClipSprite[RESPIN_TEXT].SetVisible(true);
					m_pHHPMovieClipSprite[RESPIN_TEXT].QueueTileMapAnimation(bonusInitTime, 0, GetHHPMovieEndFrame(RESPIN_TEXT), 16.0f);
				}

				// Any reel showing at least one bonus symbol is held whole, all three rows. For
				// example, with bonus symbols on reels 0 and 2, those two reels are recorded and
				// overlaid, and reels 1, 3 and 4 respin.
				for(int i = 0; i < 5; i++)
				{
					if (GetNumberOfSymbolsOnReel(i, GetBonusSymbol(), false) > 0) 
					{
						if (!bInstaSpinsEnabled) {
							m_pHHPRespinFlamesSprite[i].SetVisible(true);
							m_pHHPRespinFlamesSprite[i].QueueTileMapAnimation(bonusInitTime, 0, GetHHPMovieEndFrame(RESPIN_REELS_FIRE), 16.0f);
						}
						for(int j = 1; j < 4; j++)
						{
							iSymbolTypes[i,j-1] = slotReels[i].GetReelSymbol(j); // store every symbol on the held reel, so the re-spins don't replace it
							if (!bInstaSpinsEnabled) {
								// Overlay the held symbol so it stays visible while the reel spins underneath.
								PhantomSprite oldSymbol = new PhantomSprite(GetStaticSymbolTilemap());
								oldSymbol.SetCurrentTile(GetStaticTileForSymbol(slotReels[i].GetReelSymbol(j)));
								oldSymbol.SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(i,j, m_eSlotType));
								pListOverlaySprites.Add(oldSymbol);
							}

						}
					}
				}
				
				// Recolours the scatter symbols before spinning; UpdateBonus calls
				// SetSymbolsToNormal once the respin stops.
				SetSymbolsToBlue();

				// The override further down spins only the reels with no bonus symbol, so the held
				// reels stay put.
				SetAllReelsToSpin();
				pSample_hhpRespin2.Play();
			
			}
			else if(GetCurrentBonusID() == BONUS_HOT_HOT_PENNY_PICKEM)
			{
				// Each pick round reshuffles the prizes and clears the stamps left from the
				// previous round.
				SetupPickemPrizes();
				pListPickemPrizeSprites.Clear();
				iNumberOfExtraSpins = 0;
				// One pick per bonus symbol on the reels, so four bonus symbols give four picks.
				iNumberOfPicks = GetTotalNumberOfSymbolsOnReels(GetBonusSymbol());
				iNumberOfPenniesPicked = 0;
				
				if (bInstaSpinsEnabled) // insta-spins makes the picks automatically
				{
					// Insta spins choose picks at random, redrawing any tile already taken, so no
					// tile is picked twice.
					PhantomArrayList<int> buttonsPicked = new PhantomArrayList<int>();
					if (bTestingHHPPickemGame) {
						// The test forces three picks whatever the reels show.
						iNumberOfPicks = 3;
					}
					while (iNumberOfPicks > 0)
					{
						int thisPickMade = 0;
						do {
							thisPickMade = Random.Range(0, 25);
						} while (buttonsPicked.Size() > 0 && VectorHas(buttonsPicked, thisPickMade));
						
						buttonsPicked.Add(thisPickMade);
						// Scores the pick the same way HandleHotHotPickemEvent does: pennies are
						// valued by count, and codes 0, 1 and 2 add 1, 2 and 3 spins.
						if (pListPickemPrizes[thisPickMade] == 3)
						{
							// Add a penny and its spins
							iNumberOfPenniesPicked++;
							// The penny's value depends on its position in order: the first penny
							// found asks the math model for value 1, the second for value 2, and
							// so on.
							iNumberOfExtraSpins = iNumberOfExtraSpins + GetMathModel().GetRedHotFSAdditionalPennyValue(iNumberOfPenniesPicked);
							
						}
						else
						{
							switch (pListPickemPrizes[thisPickMade])
							{
							case 0: iNumberOfExtraSpins = iNumberOfExtraSpins + 1; break;
							case 1: iNumberOfExtraSpins = iNumberOfExtraSpins + 2; break;
							case 2: iNumberOfExtraSpins = iNumberOfExtraSpins + 3; break;
							}
						}
						iNumberOfPicks--;
					}
					if (bTestingHHPPickemGame) {
						// In the test the spins total is stored as the bonus win amount so it can
						// be read back, and the free spins count is left alone.
						m_i64BonusWinAmount = iNumberOfExtraSpins;
					}
					
					// The state returns to idle at once, since no board animation will run.
					hhpSubGameState = HHP_INITIAL_STATE;
					CheckPayoutStatus();
					if (!bTestingHHPPickemGame) {
						AdjustNumberOfFreeSpins(iNumberOfExtraSpins, true);
					}
				}
				else // we got a whole lot of animation comin'
				{
					// This I have to do to start up the music.
					m_pHHPMovieClipSprite[PENNY_IDLE_ON_REELS].QueuePlaySound(bonusInitTime, pSample_hhpMusicLoop, true);
					// Only one idle penny may run at a time, so the reels penny is hidden while
					// the popup penny plays.
					m_pHHPMovieClipSprite[PENNY_IDLE_ON_REELS].SetVisible(false); // can't have TWO idle pennies running at the same time.
					m_pHHPMovieClipSprite[PENNY_AND_POPUP_APPEARS].SetVisible(true);
					m_pHHPMovieClipSprite[PENNY_AND_POPUP_APPEARS].QueueTileMapAnimation(bonusInitTime, 0, GetHHPMovieEndFrame(PENNY_AND_POPUP_APPEARS), 16.0f);
					// Each wait is the clip's end frame divided by 16 frames per second; this clip
					// ends at frame 12, giving 750 ms. Adding the steps below gives 750 + 500 + 3
					// × 625 + 2500 + 500 + 812 = 6937 ms before the board switch, plus a 500 ms
					// dummy, so the board opens about 7.4 s after the start.
					float wait = 1000.0f * GetHHPMovieEndFrame(PENNY_AND_POPUP_APPEARS) / 16.0f;
					bonusInitTime += wait;
					// we have to hide this, or it has an issue
					m_pHHPMovieClipSprite[PENNY_AND_POPUP_APPEARS].QueueFade(bonusInitTime, 1.0f, 0.0f);
					// The empty popup was already faded to zero in InitHotHotPennyMovieClips, and
					// this queued fade keeps it at zero.
					m_pHHPMovieClipSprite[EMPTY_POPUP_APPEARS].QueueFade(bonusInitTime, 1.0f, 0.0f); // hide the empty popup
					// show the idle popup penny
					m_pHHPMovieClipSprite[PENNY_IDLE_ON_POPUP].QueueVisible(bonusInitTime, true);
					m_pHHPMovieClipSprite[PENNY_IDLE_ON_POPUP].QueueTileMapAnimation(bonusInitTime, 0, GetHHPMovieEndFrame(PENNY_IDLE_ON_POPUP), 16.0f);
					// okay, now that that's animated, fan out the popups
					bonusInitTime += 500.0f; // wait 0.5 seconds....
					// Each fire clip ends at frame 10, so 625 ms passes before the next one
					// starts; each start also plays the slam sound and fades in one line of the
					// tally.
					m_pHHPMovieClipSprite[POPUP_FIRE_TOP].QueuePlaySound(bonusInitTime, pSample_hhpSlam3, false);
					m_pHHPMovieClipSprite[POPUP_FIRE_TOP].QueueVisible(bonusInitTime, true);
					m_pHHPMovieClipSprite[POPUP_FIRE_TOP].QueueTileMapAnimation(bonusInitTime, 0, GetHHPMovieEndFrame(POPUP_FIRE_TOP), 16.0f); 
					// Now we have to show the text for the spins
					m_pTallyScreenSpins_Sprite.QueueFade(bonusInitTime, 0.0f, 1.0f, 500.0f);
					// The base spins figure on the popup is the fixed text "8", which matches the
					// 8 added to the extra spins on the meter and the final tally.
					pSprPopupFreeSpins.SetText("8");
					pSprPopupFreeSpins.QueueFade(bonusInitTime, 0.0f, 1.0f, 500.0f);
					bonusInitTime += 1000.0f * GetHHPMovieEndFrame(POPUP_FIRE_TOP) / 16.0f;
					// then hide the popup and animate the other image...
					m_pHHPMovieClipSprite[POPUP_FIRE_MID].QueuePlaySound(bonusInitTime, pSample_hhpSlam3, false);
					m_pHHPMovieClipSprite[POPUP_FIRE_TOP].QueueVisible(bonusInitTime, false);
					m_pHHPMovieClipSprite[POPUP_FIRE_MID].QueueVisible(bonusInitTime, true);
					m_pHHPMovieClipSprite[POPUP_FIRE_MID].QueueTileMapAnimation(bonusInitTime, 0, GetHHPMovieEndFrame(POPUP_FIRE_MID), 16.0f);
					// don't forget the picks
					m_pTallyScreenAndPicks_Sprite.QueueFade(bonusInitTime, 0.0f, 1.0f, 500.0f);
					// The picks figure is the current bonus symbol count, which equals
					// iNumberOfPicks for this round.
					pSprPopupPicks.SetText(GetTotalNumberOfSymbolsOnReels(GetBonusSymbol()).ToString());
					pSprPopupPicks.QueueFade(bonusInitTime, 0.0f, 1.0f, 500.0f);
					bonusInitTime += 1000.0f * GetHHPMovieEndFrame(POPUP_FIRE_MID) / 16.0f;
					// then hide the popup and animate the other image...
					m_pHHPMovieClipSprite[POPUP_FIRE_BOT].QueuePlaySound(bonusInitTime, pSample_hhpSlam3, false);
					m_pHHPMovieClipSprite[POPUP_FIRE_MID].QueueVisible(bonusInitTime, false);
					m_pHHPMovieClipSprite[POPUP_FIRE_BOT].QueueVisible(bonusInitTime, true);
					m_pHHPMovieClipSprite[POPUP_FIRE_BOT].QueueTileMapAnimation(bonusInitTime, 0, GetHHPMovieEndFrame(POPUP_FIRE_BOT), 16.0f);
					// plus sign, and then the total.
					m_pTallyScreenPlusBox_Sprite.QueueFade(bonusInitTime, 0.0f, 1.0f, 500.0f);
					m_pTallyScreenBonusSymbol_Sprite.QueueFade(bonusInitTime, 0.0f, 1.0f, 500.0f);
					// The credits figure is the scatter payout for the current bonus symbol count,
					// formatted by the slot's credit settings.
					string pWon = PhantomSlotUtil.GetCreditsString(GetScatterPayout(), m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, (m_iBetPerLine < 100), SlotGame.CONFIG_usingCredits, m_iBetPerLine);
					pSprPopupCredits.SetText(GetTotalNumberOfSymbolsOnReels(GetBonusSymbol()).ToString() + " S  = " + pWon + " C");
					// Moves the bonus symbol image 9 px left for each character of the win text
					// beyond six. A 9-character win string therefore puts it at (548 − 27) px.
					m_pTallyScreenBonusSymbol_Sprite.SetMidPosition(548.0f / SCREEN_WIDTH - (pWon.Length - 6) * 9.0f / SCREEN_WIDTH, (410.0f ) / SCREEN_HEIGHT);
					pSprPopupCredits.QueueFade(bonusInitTime, 0.0f, 1.0f, 500.0f);
					bonusInitTime += 1000.0f * GetHHPMovieEndFrame(POPUP_FIRE_BOT) / 16.0f;
					m_pHHPMovieClipSprite[POPUP_FIRE_BOT].QueueVisible(bonusInitTime, false);
					// Let's now wait for about 2.5 seconds on this page.
					bonusInitTime += 2500.0f;
					// After the 2500 ms hold, every tally line fades out over 500 ms before the
					// explosion begins.
					m_pTallyScreenSpins_Sprite.QueueFade(bonusInitTime, 1.0f, 0.0f, 500.0f);
					m_pTallyScreenAndPicks_Sprite.QueueFade(bonusInitTime, 1.0f, 0.0f, 500.0f);
					m_pTallyScreenPlusBox_Sprite.QueueFade(bonusInitTime, 1.0f, 0.0f, 500.0f);
					m_pTallyScreenBonusSymbol_Sprite.QueueFade(bonusInitTime, 1.0f, 0.0f, 500.0f);
					pSprPopupCredits.QueueFade(bonusInitTime, 1.0f, 0.0f, 500.0f);
					pSprPopupPicks.QueueFade(bonusInitTime, 1.0f, 0.0f, 500.0f);
					pSprPopupFreeSpins.QueueFade(bonusInitTime, 1.0f, 0.0f, 500.0f);
					bonusInitTime += 500.0f;
					// set up the pickem popups
					m_pHHPMovieClipSprite[EMPTY_POPUP_APPEARS].QueueFade(bonusInitTime, 0.0f, 0.0f);
					// run our explosion sound over the top of the pennies
					m_pHHPMovieClipSprite[POPUP_EXPLODES].QueueVisible(bonusInitTime, true);
					// The explosion clip ends at frame 5, about 312 ms, and its transition sound
					// starts 500 ms after the explosion begins.
					m_pHHPMovieClipSprite[POPUP_EXPLODES].QueueTileMapAnimation(bonusInitTime, 0, GetHHPMovieEndFrame(POPUP_EXPLODES), 16.0f);
					m_pHHPMovieClipSprite[POPUP_EXPLODES].QueuePlaySound(bonusInitTime + 500.0f, pSample_hhpTransition, false);
					// The board switch is scheduled 812 ms after the explosion starts. The dummy
					// action queued next adds 500 ms, and UpdateBonus waits for it before enabling
					// the tiles.
					bonusInitTime += 812.0f;
					// The dummy action waits till the end of the popup transition, then the pickem board opens
					pSprHHPTimerDummy.QueueDummyAction(bonusInitTime, 500.0f);
					// The state is set now although the board opens later: UpdateBonus stays in
					// this state until the dummy timer queue is empty and complete.
					hhpSubGameState = HHP_PICKEM_POPUP_APPEARS_AND_EXPLODES; // this sets down the rest of the gameplay.
					m_pHHPMovieClipSprite[PENNY_IDLE_ON_POPUP].QueueVisible(bonusInitTime, false);
					// set up the gui per game...
					pSprBonusBackground.QueueFade(bonusInitTime, 0.0f, 1.0f, 0.0f);
					// Zero-length fades make the board frame, meters and penny rows appear all at
					// once, at the switch time.
					m_pPickTilesTopOverlay_Sprite.QueueFade(bonusInitTime, 0.0f, 1.0f, 0.0f);
					m_pHHPBonusMeterPickSprite.QueueFade(bonusInitTime, 0.0f, 1.0f, 0.0f);
					m_pHHPBonusMeterSpinSprite.QueueFade(bonusInitTime, 0.0f, 1.0f, 0.0f);
					m_pHHPBonusMeterBetSprite.QueueFade(bonusInitTime, 0.0f, 1.0f, 0.0f);
					m_pHHPBonusMeterWonSprite.QueueFade(bonusInitTime, 0.0f, 1.0f, 0.0f);
					hhpFirstPennyFont_Sprite.QueueFade(bonusInitTime, 0.0f, 1.0f, 0.0f);
					hhpSecondPennyFont_Sprite.QueueFade(bonusInitTime, 0.0f, 1.0f, 0.0f);
					hhpThirdPennyFont_Sprite.QueueFade(bonusInitTime, 0.0f, 1.0f, 0.0f);
					// Each penny row starts in its red, normal form; taps later swap in the lit or
					// gray versions.
					for (int i = 0; i < 3; i++)
					{
						pSprCoinRewardsBackground[i, 0].QueueFade(bonusInitTime, 0.0f, 1.0f, 0.0f);
						pSprCoinRewardsEquals[i, 0].QueueFade(bonusInitTime, 0.0f, 1.0f, 0.0f);
						pSprCoinRewardsCoins[i, 0].QueueFade(bonusInitTime, 0.0f, 1.0f, 0.0f);
					}
					
					// Turn on the pickem idle penny.
					m_pHHPMovieClipSprite[PENNY_IDLE_ON_PICK].QueueVisible(bonusInitTime, true);
					// The idle penny on the board loops by hand in RenderBonusRound whenever it
					// reaches its last frame.
					m_pHHPMovieClipSprite[PENNY_IDLE_ON_PICK].QueueTileMapAnimation(bonusInitTime, 0, GetHHPMovieEndFrame(PENNY_IDLE_ON_PICK), 16.0f);

				} // End of InstaSpins logic
			} // end Pickem game initialization
			
			else if (GetCurrentBonusID() == BONUS_FREE_SPINS_RETRIGGER)
			{
				// A retrigger adds the math model's red-hot retrigger spins when the mode is on
				// and the regular retrigger spins when it is off.
				int _rSpins = GetMathModel().GetRedHotRetriggerSpins ();
				if (!bHotHotModeActive)
				{
					_rSpins = GetMathModel().GetRegularRetriggerSpins ();
				}
				AdjustNumberOfFreeSpins(_rSpins, true);
				// if we have insta-spins turned on, we need to skip the rest of the animation.
				if (bInstaSpinsEnabled) {
					// Under insta spins the round finishes at once; otherwise UpdateBonus finishes
					// it when the dummy timer completes.
					CheckPayoutStatus();
				}
				else 
				{
					// The popup appears at once; the text fades in over 500 ms, holds for 2000 ms,
					// and then fades out with the popup.
					m_pHHPMovieClipSprite[EMPTY_POPUP_APPEARS].SetFadeLevel(1.0f);
					pSprMoreFreeSpins.QueueFade(bonusInitTime, 0.0f, 1.0f, 500.0f);
					pSprMoreFreeSpinsText.QueueFade(bonusInitTime, 0.0f, 1.0f, 500.0f);
					bonusInitTime += 2000.0f;
					pSprMoreFreeSpins.QueueFade(bonusInitTime, 1.0f, 0.0f, 500.0f);
					pSprMoreFreeSpinsText.QueueFade(bonusInitTime, 1.0f, 0.0f, 500.0f);
					m_pHHPMovieClipSprite[EMPTY_POPUP_APPEARS].QueueFade(bonusInitTime, 1.0f, 0.0f, 500.0f);
					// hide the popups and wrap it up.
					m_pHHPMovieClipSprite[EMPTY_POPUP_APPEARS].QueueFade(bonusInitTime, 1.0f, 0.0f);
					// This 1 ms dummy action, queued after the hold, is what UpdateBonus waits on
					// before ending the retrigger.
					pSprHHPTimerDummy.QueueDummyAction(bonusInitTime, 1.0f);
				}
			}
		}
		
		/// <summary>
		/// Handles taps on the 25 board buttons. Taps are ignored while the dummy timer is running
		/// or when no picks remain. After a pick the timer locks input for 1000 ms, or for 2000 ms
		/// after the last pick, and a voice prompt plays while picks remain.
		/// </summary>
		public void HandleHotHotPickemEvent(ButtonEvent e)
		{
			/// <summary>
			///  Handles any button event from touching a tile on the pickem board.
			/// </summary>
			if (pSprHHPTimerDummy.ActionsComplete() && iNumberOfPicks != 0)
			{
				// All animations for this tap are queued relative to one timestamp, so they start
				// together.
				float thisTime = PhantomUtil.PhantomGetTimeMS();
				// The event carries no index, so every button is polled through WasClicked() to
				// find the one that was tapped.
				for(int i = 0; i < pListPickemButtons.Size(); i++)
				{
					if(pListPickemButtons[i].WasClicked()) // if it was clicked...do the necessary actions to update the state
					{
						// This one has a poof sound right away, but needs a delay on the start of the overlay animation
						pSample_hhpTouch.Play();
						// The tap sound plays at once, and the poof is queued 100 ms later on the
						// coin clip sprite.
						m_pHHPMovieClipSprite[PICKED_COIN].QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 100.0f, pSample_hhpPoof, false);
						// Disabling the button keeps it from being counted again. It also marks
						// the tile as picked, since the end-of-round reveal treats any button
						// still enabled as unpicked.
						pListPickemButtons[i].SetEnabled(false);
						pListPickemButtons[i].SetVisible(false);
						// The cover tile fades over 500 ms, uncovering the prize sprites added
						// below.
						pListPickemTiles[i].QueueFade(thisTime, 1.0f, 0.0f, 500.0f);
						if(pListPickemPrizes[i] == 3) // we've pulled the penny in the bonus game
						{
							// A penny plays the coin clip at the tile centre at 0.85 scale, and
							// the penny image fades in 437 ms later.
							PhantomPoint midPostOnCoin = rHotHotPennyBonusTileRect[i].Center();
							m_pHHPMovieClipSprite[PICKED_COIN].SetMidPosition(midPostOnCoin);
							m_pHHPMovieClipSprite[PICKED_COIN].SetScale(0.85f);
							m_pHHPMovieClipSprite[PICKED_COIN].SetFadeLevel(1.0f);
							m_pHHPMovieClipSprite[PICKED_COIN].QueueTileMapAnimation(thisTime, 0, GetHHPMovieEndFrame(PICKED_COIN), 16.0f);

							//Finally we'll configure the result of the picken over-layer...
							PhantomSprite newCoin = new PhantomSprite(CoinAsset);
							newCoin.SetFadeLevel(0.0f);
							newCoin.SetScale(0.85f);
							newCoin.SetMidPosition(midPostOnCoin);
							newCoin.QueueFade(thisTime + 437.0f, 0.0f, 1.0f, 0.0f);
							pListPickemPrizeSprites.Add(newCoin);
							
							iNumberOfPenniesPicked++;
							// Adds the value of this penny, looked up by its position in order.
							iNumberOfExtraSpins += GetMathModel().GetRedHotFSAdditionalPennyValue(iNumberOfPenniesPicked);
							
							// Time to enable our tallies, and show our progress!
							pSprCoinRewardsBackground[iNumberOfPenniesPicked - 1, 0].QueueFade(thisTime, 1.0f, 0.0f, 0.0f);
							// Lights the row for this penny: the red box for the same row was
							// faded out on the line above, and the lit box replaces it. The three
							// rows correspond to the first, second and third penny.
							pSprCoinRewardsBackground[iNumberOfPenniesPicked - 1, 2].QueueFade(thisTime, 0.0f, 1.0f, 0.0f);
						}
						else // we pulled a spins tile
						{
							PhantomPoint midPostOnCoin = rHotHotPennyBonusTileRect[i].Center();
							// Points the PICKED_SPINS slot at one of the two stamp sprites, so
							// RenderBonusRound and UpdateGameOverlayLayer act on whichever sprite
							// this pick used.
							m_pHHPMovieClipSprite[PICKED_SPINS] = pSprPickedSpins[rwrPickedSpins.GetNextIndex()];
							m_pHHPMovieClipSprite[PICKED_SPINS].SetMidPosition(midPostOnCoin);
							m_pHHPMovieClipSprite[PICKED_SPINS].SetScale(0.85f);
							m_pHHPMovieClipSprite[PICKED_SPINS].SetFadeLevel(1.0f);
							// The stamp animation starts 100 ms after the tap, in step with the
							// delayed poof sound.
							m_pHHPMovieClipSprite[PICKED_SPINS].QueueTileMapAnimation(thisTime + 100.0f, 0, GetHHPMovieEndFrame(PICKED_SPINS), 16.0f);
							
							// Finally we'll configure the result of the picken over-layer...
							PhantomSprite newSpin = new PhantomSprite(PickAsset);
							// The spins tile image fades in 437.5 ms after the tap, under the
							// stamp added below.
							newSpin.SetFadeLevel(0.0f);
							newSpin.SetScale(0.85f);
							newSpin.SetMidPosition(midPostOnCoin);
							newSpin.QueueFade(thisTime + 437.5f, 0.0f, 1.0f, 0.0f);
							pListPickemPrizeSprites.Add(newSpin);
							
							
							// The newSpin variable is reused for the stamp matching the prize
							// code; the tile sprite is already in the list.
							switch(pListPickemPrizes[i])
							{
							case 0: // one extra spin
								newSpin = new PhantomSprite(psprite1);
								iNumberOfExtraSpins++;
								break;
							case 1: // two extra spins
								newSpin = new PhantomSprite(psprite2);
								iNumberOfExtraSpins += 2;
								break;
							case 2: // three extra spins
								newSpin = new PhantomSprite(psprite3);
								iNumberOfExtraSpins += 3;
								break;
							}
							newSpin.SetFadeLevel(0.0f);
							// The stamp is 15 px above the tile centre, above the spins tile
							// image.
							newSpin.SetMidPosition(midPostOnCoin.x, midPostOnCoin.y - 15.0f / SCREEN_HEIGHT); // stamp sits 15 px above the tile center.
							newSpin.SetScale(0.85f);
							// The stamp fades in over the length of the stamp clip: 21 frames at
							// 16 fps, 1312.5 ms.
							newSpin.QueueFade(thisTime, 0.0f, 1.0f, 1000.0f * GetHHPMovieEndFrame(PICKED_SPINS) / 16.0f);
							pListPickemPrizeSprites.Add(newSpin);
						}
						// Counted after scoring, so the check below sees the picks still
						// available.
						iNumberOfPicks--;
						
						// Gray out the penny rows that can no longer be reached with the picks left.
						if (iNumberOfPicks + iNumberOfPenniesPicked < 3) {
							// Row picks + pennies can no longer be reached and is grayed. For
							// example, with three picks, a first spins pick leaves 2 + 0 = 2, so
							// row 2 (the third penny) turns gray. A later penny pick keeps the sum
							// at 2 and grays that row again.
							pSprCoinRewardsBackground[iNumberOfPicks + iNumberOfPenniesPicked, 0].QueueFade(thisTime, 1.0f, 0.0f, 0.0f);
							pSprCoinRewardsBackground[iNumberOfPicks + iNumberOfPenniesPicked, 1].QueueFade(thisTime, 0.0f, 1.0f, 0.0f);
							pSprCoinRewardsEquals[iNumberOfPicks + iNumberOfPenniesPicked, 0].QueueFade(thisTime, 1.0f, 0.0f, 0.0f);
							pSprCoinRewardsEquals[iNumberOfPicks + iNumberOfPenniesPicked, 1].QueueFade(thisTime, 0.0f, 1.0f, 0.0f);
							pSprCoinRewardsCoins[iNumberOfPicks + iNumberOfPenniesPicked, 0].QueueFade(thisTime, 1.0f, 0.0f, 0.0f);
							pSprCoinRewardsCoins[iNumberOfPicks + iNumberOfPenniesPicked, 1].QueueFade(thisTime, 0.0f, 1.0f, 0.0f);
						}
					}
				}
				// Taps are locked for 1000 ms between picks and for 2000 ms after the last pick;
				// UpdateBonus also waits for this timer before revealing the board.
				if (iNumberOfPicks > 0) {
					pSprHHPTimerDummy.QueueDummyAction(thisTime, 1000.0f);
				} else { // how long do we want to pause here on the total.
					pSprHHPTimerDummy.QueueDummyAction(thisTime, 2000.0f);
				}
				// One pick left plays a single fixed prompt; more than one left plays one of three
				// prompts at random.
				if(iNumberOfPicks == 1)
				{
					pSample_hhpEnUsInstruct6.Play();
				}
				else if(iNumberOfPicks > 1)
				{
					switch(Random.Range(0, 3))
					{
					case 0: pSample_hhpEnUsInstruct3.Play(); break;
					case 1: pSample_hhpEnUsInstruct4.Play(); break;
					case 2: pSample_hhpEnUsInstruct5.Play(); break;
					}
				}
			}
		}
		
		/// <summary>
		/// Draws the pick board and its intro and outro from back to front, so later sprites cover
		/// earlier ones. It also writes the current pick, spin, bet and win values into the meter
		/// texts each frame.
		/// </summary>
		public override void RenderBonusRound()
		{
			// Update and draw the background...
			pSprBonusBackground.Update();
			pSprBonusBackground.Draw();
			// All image variants of each reward row are drawn each frame; their fade levels decide
			// which one is visible.
			for(int i = 0; i < 3; i++)
			{
				for(int j = 0; j < 3; j++)
				{
					pSprCoinRewardsBackground[i, j].Update();
					pSprCoinRewardsBackground[i, j].Draw();
				}
				for(int j = 0; j < 2; j++)
				{
					pSprCoinRewardsEquals[i, j].Update();
					pSprCoinRewardsEquals[i, j].Draw();
					pSprCoinRewardsCoins[i, j].Update();
					pSprCoinRewardsCoins[i, j].Draw();
				}
			}
			
			m_pPickTilesTopOverlay_Sprite.Update();
			m_pPickTilesTopOverlay_Sprite.Draw();
			
			// The meters are refreshed from the counters every frame, so taps show up on the next
			// draw.
			m_pHHPBonusMeterPickSprite.SetText(iNumberOfPicks.ToString());
			m_pHHPBonusMeterPickSprite.Update();
			m_pHHPBonusMeterPickSprite.Draw();
			
			// The spins meter shows the fixed 8 plus the extra spins earned so far.
			m_pHHPBonusMeterSpinSprite.SetText((8 + iNumberOfExtraSpins).ToString());
			m_pHHPBonusMeterSpinSprite.Update();
			m_pHHPBonusMeterSpinSprite.Draw();
			
			m_pHHPBonusMeterBetSprite.SetText(PhantomSlotUtil.GetCreditsString(GetTotalBetAmount(), m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, (m_iBetPerLine < 100), SlotGame.CONFIG_usingCredits, m_iBetPerLine));
			// Text wider than 5.0 units is squeezed horizontally to fit; a width of 6.25, for
			// example, gets an x scale of 0.8. Narrower text is reset to scale 1.
			if (m_pHHPBonusMeterBetSprite.GetCurrentTextWidth() > 5.0f) {
				m_pHHPBonusMeterBetSprite.SetXScale(5.0f/m_pHHPBonusMeterBetSprite.GetCurrentTextWidth());
			} else {
				m_pHHPBonusMeterBetSprite.SetXScale(1.0f);
			}
			m_pHHPBonusMeterBetSprite.Update();
			m_pHHPBonusMeterBetSprite.Draw();
			
			// The won meter shows the scatter payout for the current bonus symbol count.
			m_pHHPBonusMeterWonSprite.SetText(PhantomSlotUtil.GetCreditsString(GetScatterPayout(), m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, (m_iBetPerLine < 100), SlotGame.CONFIG_usingCredits, m_iBetPerLine));
			if (m_pHHPBonusMeterWonSprite.GetCurrentTextWidth() > 5.0f) {
				m_pHHPBonusMeterWonSprite.SetXScale(5.0f/m_pHHPBonusMeterWonSprite.GetCurrentTextWidth());
			} else {
				m_pHHPBonusMeterWonSprite.SetXScale(1.0f);
			}
			m_pHHPBonusMeterWonSprite.Update();
			m_pHHPBonusMeterWonSprite.Draw();
			
			
			// Well, the penny boxes...
			hhpFirstPennyFont_Sprite.Update();
			hhpFirstPennyFont_Sprite.Draw();
			hhpSecondPennyFont_Sprite.Update();
			hhpSecondPennyFont_Sprite.Draw();
			hhpThirdPennyFont_Sprite.Update();
			hhpThirdPennyFont_Sprite.Draw();
			
			// Okay, now let's process the prizes...and draw them.
			for(int i = 0; i < pListPickemPrizeSprites.Size(); i++)
			{
				// Prize sprites are drawn beneath the buttons and cover tiles, so a prize is seen
				// only once its tile has faded.
				pListPickemPrizeSprites[i].Update();
				pListPickemPrizeSprites[i].Draw();
			}
			// Buttons are drawn after the prizes and before the tiles, so a hidden button leaves
			// its tile showing until the tile's own fade ends.
			for(int i = 0; i < pListPickemButtons.Size(); i++)
			{
				pListPickemButtons[i].Update();
				pListPickemButtons[i].Draw();
			}
			for(int i = 0; i < pListPickemTiles.Size(); i++)
			{
				pListPickemTiles[i].Update();
				pListPickemTiles[i].Draw();
			}
			// looping manually
			m_pHHPMovieClipSprite[PENNY_IDLE_ON_PICK].Update();
			// This clip loops by hand: when it reaches its end frame, 14, it is queued again from
			// frame 0.
			if (m_pHHPMovieClipSprite[PENNY_IDLE_ON_PICK].GetCurrentTile() == GetHHPMovieEndFrame(PENNY_IDLE_ON_PICK))
			{
				m_pHHPMovieClipSprite[PENNY_IDLE_ON_PICK].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, GetHHPMovieEndFrame(PENNY_IDLE_ON_PICK), 16.0f);
			}
			m_pHHPMovieClipSprite[PENNY_IDLE_ON_PICK].Draw();
			// The explosion and popup clips draw over the board, which lets them hide the switch
			// between tally and board.
			m_pHHPMovieClipSprite[POPUP_EXPLODES].Update();
			m_pHHPMovieClipSprite[POPUP_EXPLODES].Draw();
			m_pHHPMovieClipSprite[PENNY_AND_POPUP_APPEARS].Update();
			m_pHHPMovieClipSprite[PENNY_AND_POPUP_APPEARS].Draw();
			m_pHHPMovieClipSprite[EMPTY_POPUP_APPEARS].Update();
			m_pHHPMovieClipSprite[EMPTY_POPUP_APPEARS].Draw();
			m_pHHPMovieClipSprite[PENNY_IDLE_ON_POPUP].Update();
			if (m_pHHPMovieClipSprite[PENNY_IDLE_ON_POPUP].GetCurrentTile() == GetHHPMovieEndFrame(PENNY_IDLE_ON_POPUP))
			{
				m_pHHPMovieClipSprite[PENNY_IDLE_ON_POPUP].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, GetHHPMovieEndFrame(PENNY_IDLE_ON_POPUP), 16.0f);
			}
			m_pHHPMovieClipSprite[PENNY_IDLE_ON_POPUP].Draw();
			m_pTallyScreenSpins_Sprite.Update();
			m_pTallyScreenSpins_Sprite.Draw();
			m_pTallyScreenAndPicks_Sprite.Update();
			m_pTallyScreenAndPicks_Sprite.Draw();
			m_pTallyScreenPlusBox_Sprite.Update();
			m_pTallyScreenPlusBox_Sprite.Draw();
			m_pTallyScreenBonusSymbol_Sprite.Update();
			m_pTallyScreenBonusSymbol_Sprite.Draw();
			pSprPopupCredits.Update();
			pSprPopupCredits.Draw();
			pSprPopupFreeSpins.Update();
			pSprPopupFreeSpins.Draw();
			pSprPopupPicks.Update();
			pSprPopupPicks.Draw();
			m_pHHPMovieClipSprite[POPUP_FIRE_TOP].Update();
			m_pHHPMovieClipSprite[POPUP_FIRE_TOP].Draw();
			m_pHHPMovieClipSprite[POPUP_FIRE_MID].Update();
			m_pHHPMovieClipSprite[POPUP_FIRE_MID].Draw();
			m_pHHPMovieClipSprite[POPUP_FIRE_BOT].Update();
			m_pHHPMovieClipSprite[POPUP_FIRE_BOT].Draw();
			m_pHHPMovieClipSprite[PICKED_COIN].Update();
			m_pHHPMovieClipSprite[PICKED_COIN].Draw();
			m_pHHPMovieClipSprite[PICKED_SPINS].Update();
			m_pHHPMovieClipSprite[PICKED_SPINS].Draw();
			
			// The free spins tally goes over the picks, so it renders last.
			m_pHHPTallyFSLabelSprite.Update();
			// The free spins tally is drawn last so it sits above every other layer of the board.
			m_pHHPTallyFSLabelSprite.Draw();
			m_pHHPTallyFSLabelTextSprite.Update();
			m_pHHPTallyFSLabelTextSprite.Draw();
		}

		public virtual void SetBonusSymbolPlaybackInfo()
		{
			/// <summary>
			///  Called from UpdateBonus when the respin has triggered the pickem bonus.
			/// </summary>
			
		}
		/// <summary>
		/// Advances the current bonus round each frame. A respin waits for all reels to stop and
		/// then decides what comes next. The pick round steps through hhpSubGameState, and a
		/// retrigger waits on the dummy timer.
		/// </summary>
		public override void UpdateBonus()
		{
			// The overlay layer is updated here because, while the bonus render state is active,
			// UpdateGameState calls only UpdateBonus.
			UpdateGameOverlayLayer();
			float timeNow = PhantomUtil.PhantomGetTimeMS();
			if(GetCurrentBonusID() == BONUS_HOT_HOT_PENNY_RESPIN)
			{
				// Nothing happens until every reel has stopped.
				if(AllReelsDoneSpinning())
				{
					pSample_hhpRespin2.Stop();
					m_pHHPMovieClipSprite[RESPIN_TEXT].SetVisible(false);
					// Held symbols are written back before bonus symbols are counted, so the count
					// includes the reels that did not spin.
					SetSymbolTypesAndRemoveOverlays();
					SetSymbolsToNormal();
					// Outside free spins, three or more bonus symbols lead to the pick round, free
					// spins and a payout. Fewer lets the respin itself pay the scatter.
					if (!m_bDoingFreeSpins && !bTestFreeSpins)
					{
						// For example, two held bonus symbols plus one new one makes three, so the
						// pick round is queued.
						if(GetTotalNumberOfSymbolsOnReels(GetBonusSymbol()) > 2)
						{
							SetBonusSymbolPlaybackInfo();
							BonusInformation bonusInfo = new BonusInformation();
							bonusInfo.eTaskType = BonusRoundTasks.BONUS;
							bonusInfo.iUniqueID = BONUS_HOT_HOT_PENNY_PICKEM;
							bonusInfo.fTimeToShowTriggered = bInstaSpinsEnabled ? 5.0f : 2300.0f;
							bonusInfo.fTimeToTransitionOutOf = bInstaSpinsEnabled ? 5.0f : 2000.0f;
							bonusInfo.m_bUsePayoutTaskQueue = false;
							bonusInfo.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
							bonusInfo.line.AddWinningSymbol(GetBonusSymbol());
							bonusInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
							bonusInfo.bNeedsToShowPaylineInfo = false; // don't want the scatter info on the screen.
							
							for (int reel = 0; reel < 5; reel++)
							{
								for (int row = 1; row < 4; row++)
								{
									if (GetSymbolImageIndex(reel, row) == GetBonusSymbol())
									{
										bonusInfo.line.AddSymbolOfInterest(reel, row);
									}
								}
							}
							// Follow-on rounds go onto GetRelevantTaskQueue(), behind the respin
							// that is running now.
							AddBonusToQueue(bonusInfo, GetRelevantTaskQueue());
							
							if(GetTotalNumberOfSymbolsOnReels(GetBonusSymbol()) == 5)
							{
								SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(0,1));
							}

							
							// The free spins round starts with the regular initial spins; the pick
							// round later adds its extra spins.
							BonusInformation bonus = new BonusInformation();
							bonus.bHideHUDItems = false;
							bonus.bNeedsToShowPaylineInfo = true;
							bonus.eTaskType = BonusRoundTasks.FREE_SPINS;
							bonus.iUniqueID = FREE_SPINS;
							bonus.fTimeToShowTriggered = 0.0f;
							bonus.fTimeToTransitionOutOf = bInstaSpinsEnabled ? 5.0f : 3000.0f;
							bonus.m_bUsePayoutTaskQueue = true;
							bonus.iFreeSpinCount = GetMathModel().GetRegularInitialSpins();
							bonus.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
							bonus.line.AddWinningSymbol(GetBonusSymbol());
							bonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
							
							for (int reel = 0; reel < 5; reel++)
							{
								for (int row = 1; row < 4; row++)
								{
									if (GetSymbolImageIndex(reel, row) == GetBonusSymbol())
									{
										bonus.line.AddSymbolOfInterest(reel, row);
									}
								}
							}							
							AddBonusToQueue(bonus, GetRelevantTaskQueue());
							// let's stick a payout in here at the tail end of the pickem
							BonusInformation bonustoo = new BonusInformation();
							// A payout task at the tail pays the scatter and bonus-only wins, with
							// payline payouts left off, after the pick and free spins rounds.
							bonustoo.eTaskType = BonusRoundTasks.PAYOUT;
							bonustoo.bAddPaylinePayoutsEvent = false;
							bonustoo.bAddScatterPayoutsEvent = true;
							bonustoo.bAddBonusOnlyPayoutEvent = true;
							AddBonusToQueue(bonustoo, GetRelevantTaskQueue());
						} 
						else 
						{
							// no bonus, so the scatter payout happens at the end of this one.
							m_CurrentBonusStack.Last().bAddScatterPayoutsEvent = true;
						}
					} 
					else if (!bTestFreeSpins)
					{
						// During free spins, three or more bonus symbols after the respin queue a
						// retrigger, which carries the scatter payout itself.
						if(GetTotalNumberOfSymbolsOnReels(GetBonusSymbol()) > 2)
						{
							
							bRetriggered = true;
							BonusInformation bonus = new BonusInformation();
							bonus.eTaskType = BonusRoundTasks.BONUS;
							bonus.iUniqueID = BONUS_FREE_SPINS_RETRIGGER;
							bonus.fTimeToShowTriggered = 0.0f;
							bonus.fTimeToTransitionOutOf = 0.0f;
							bonus.m_bUsePayoutTaskQueue = false;
							bonus.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
							bonus.line.AddWinningSymbol(GetBonusSymbol());
							bonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
							bonus.bNeedsToShowPaylineInfo = false;
							bonus.bAddScatterPayoutsEvent = true;
							
							for (int reel = 0; reel < 5; reel++)
							{
								for (int row = 1; row < 4; row++)
								{
									if (GetSymbolImageIndex(reel, row) == GetBonusSymbol())
									{
										bonus.line.AddSymbolOfInterest(reel, row);
									}
								}
							}
							
							AddBonusToQueue(bonus, GetRelevantTaskQueue());					
						}
						else
						{
							// no retrigger, so the scatter payout happens at the end of this one.
							m_CurrentBonusStack.Last().bAddScatterPayoutsEvent = true;
						}
					}
					else
					{
						// the scatter payout happens at the end of this one.
						m_CurrentBonusStack.Last().bAddScatterPayoutsEvent = true;
					}

					// Scatter payouts are allowed again now that the respin is settled.
					bNeedsToDoScatterPayout = true;

					// Removes every queued task whose ID equals GetTransOutBonusID(); stepping i
					// back after RemoveAt keeps the next entry from being skipped.
					PhantomArrayList<BonusInformation> taskQueue = GetRelevantTaskQueue ();
					for (int i = 0; i < taskQueue.Size(); i++) {
						if (taskQueue [i].iUniqueID == GetTransOutBonusID ()) {
							taskQueue.RemoveAt (i);
							i--;
						}
					}
					CheckPayoutStatus();
				}
			}
			else if(GetCurrentBonusID() == BONUS_HOT_HOT_PENNY_PICKEM)
			{
				// State 1: the intro is running. Once the dummy queue is empty and complete, the
				// tiles fade in and all 25 buttons are enabled.
				if (hhpSubGameState == HHP_PICKEM_POPUP_APPEARS_AND_EXPLODES) // the initial popup is being revealed.
				{
					if(pSprHHPTimerDummy.ActionsQueueEmpty() && pSprHHPTimerDummy.ActionsComplete()) // we have waited for the screen to switch, now we run the pickemGame
					{
						for(int i = 0; i < pListPickemTiles.Size(); i++)
						{

							pListPickemTiles[i].QueueFade(timeNow, 0.0f, 1.0f, 500.0f);

						}
						for(int i = 0; i < pListPickemButtons.Size(); i++)
						{
							pListPickemButtons[i].SetEnabled(true);
							pListPickemButtons[i].SetVisible(true);
						}

						
						// From here taps go to HandleHotHotPickemEvent, and this method waits for
						// the picks to run out.
						hhpSubGameState = HHP_WAITING_FOR_PICK;
					}
				}
				else if(hhpSubGameState == HHP_WAITING_FOR_PICK) // clicks are handled by HandleHotHotPickemEvent.
				{
					// Waits for the last pick's 2000 ms lock before revealing anything.
					if(pSprHHPTimerDummy.ActionsComplete() && iNumberOfPicks == 0) // all picks made, reveal the rest of the board.
					{
						for(int i = 0; i < pListPickemButtons.Size(); i++)
						{
							// A button still enabled at this point was never tapped, so its prize
							// is revealed in gray.
							if(pListPickemButtons[i].GetEnabled() == true) // if one of the buttons is ENABLED, and we're here, then it didn't get clicked.
							{
								pListPickemButtons[i].SetEnabled(false);
								pListPickemButtons[i].SetVisible(false);
								pListPickemTiles[i].QueueFade(timeNow, 1.0f, 0.0f, 500.0f);
								if(pListPickemPrizes[i] == 3) // an unpicked penny
								{
									PhantomPoint midPostOnCoin = rHotHotPennyBonusTileRect[i].Center();
									// An unpicked penny is shown as the gray coin at 0.85 scale,
									// fading in over 500 ms.
									PhantomSprite thePennyWon = new PhantomSprite(GreyCoin);
									thePennyWon.SetFadeLevel(0.0f);
									thePennyWon.SetScale(0.85f);
									thePennyWon.SetMidPosition(midPostOnCoin);
									thePennyWon.QueueFade(timeNow, 0.0f, 1.0f, 500.0f);
									pListPickemPrizeSprites.Add(thePennyWon);
								}
								else
								{
									PhantomPoint midPostOnCoin = rHotHotPennyBonusTileRect[i].Center();
									// We have to draw our grays first because we're queuing it.
									PhantomSprite theGrayTicket = new PhantomSprite(GreySpinsPickAsset);
									// The gray spins tile goes in first, so the stamp added after
									// it draws on top.
									theGrayTicket.SetFadeLevel(0.0f);
									theGrayTicket.SetMidPosition(midPostOnCoin);
									theGrayTicket.QueueFade(timeNow, 0.0f, 1.0f, 500.0f);
									pListPickemPrizeSprites.Add(theGrayTicket);
									// Picks the stamp for the prize code, as in the tap handler,
									// and reuses the variable for it.
									switch(pListPickemPrizes[i])
									{
									case 0:
										theGrayTicket = new PhantomSprite(psprite1);
										break;
									case 1:
										theGrayTicket = new PhantomSprite(psprite2);
										break;
									case 2:
										theGrayTicket = new PhantomSprite(psprite3);
										break;
									}
									theGrayTicket.SetFadeLevel(0.0f);
									theGrayTicket.SetScale(0.85f);
									theGrayTicket.SetMidPosition(midPostOnCoin.x, midPostOnCoin.y - 15.0f / SCREEN_HEIGHT);
									theGrayTicket.QueueFade(timeNow, 0.0f, 1.0f, 500.0f);
									pListPickemPrizeSprites.Add(theGrayTicket);
									
								}
							}
						}
						
						// Leaves the revealed board on screen for 1500 ms before the final tally.
						pSprHHPTimerDummy.QueueDummyAction(timeNow, 1500.0f);
						hhpSubGameState = HHP_FINAL_POPUP_APPEARS_AND_EXPLODES;
						
					}
					
				}
				else if(hhpSubGameState == HHP_FINAL_POPUP_APPEARS_AND_EXPLODES) // this is the transition where we swipe away the pickgame and reveal the basic one.
				{
					// State 3: the final tally shows the total spins, and the popup explodes back
					// to the reels.
					if(pSprHHPTimerDummy.ActionsComplete())
					{
						
						pSample_hhpEnUsOutro_01.Play();
						m_pHHPMovieClipSprite[EMPTY_POPUP_APPEARS].SetFadeLevel(1.0f);
						// The music loop fades out over 100 ms while the outro music starts.
						m_pHHPMovieClipSprite[EMPTY_POPUP_APPEARS].QueueFadeOutSound(timeNow, 100.0f, pSample_hhpMusicLoop, false);
						m_pHHPMovieClipSprite[EMPTY_POPUP_APPEARS].QueuePlaySound(timeNow, pSample_OutroMusic, false); // fading in the outro music.
						// Show the free spins tally.
						m_pHHPTallyFSLabelTextSprite.SetText((8 + iNumberOfExtraSpins).ToString());
						// The tally shows the fixed 8 plus the extra spins, for example 13 after
						// picking +2 and +3.
						m_pHHPTallyFSLabelTextSprite.QueueFade(timeNow, 0.0f, 1.0f, 500.0f);
						m_pHHPTallyFSLabelSprite.QueueFade(timeNow, 0.0f, 1.0f, 500.0f);
						// The tally holds for 2500 ms, then takes 500 ms to fade.
						timeNow += 2500.0f;
						m_pHHPTallyFSLabelTextSprite.QueueFade(timeNow, 1.0f, 0.0f, 500.0f);
						m_pHHPTallyFSLabelSprite.QueueFade(timeNow, 1.0f, 0.0f, 500.0f);
						timeNow += 500.0f;
						// The explosion starts 3000 ms after this step began, timed as in the
						// intro.
						m_pHHPMovieClipSprite[EMPTY_POPUP_APPEARS].QueueFade(timeNow, 0.0f, 0.0f);
						m_pHHPMovieClipSprite[POPUP_EXPLODES].QueueVisible(timeNow, true);
						m_pHHPMovieClipSprite[POPUP_EXPLODES].QueueTileMapAnimation(timeNow, 0, GetHHPMovieEndFrame(POPUP_EXPLODES), 16.0f);
						m_pHHPMovieClipSprite[POPUP_EXPLODES].QueuePlaySound(timeNow + 500.0f, pSample_hhpTransition, false);
						// A 1 ms dummy action 600 ms into the explosion is what the end state
						// waits on.
						pSprHHPTimerDummy.QueueDummyAction(timeNow + 600.0f, 1.0f);	
						// The board is hidden with zero-length fades 812 ms into the explosion, as
						// the intro did in reverse.
						timeNow += 812.0f;
						
						// State 4 waits for the dummy timer and then hands over to free spins.
						hhpSubGameState = HHP_END_PICKEM; // should transition us back out.
						
						// The idle penny moves back from the board to the reels.
						m_pHHPMovieClipSprite[PENNY_IDLE_ON_PICK].QueueVisible(timeNow, false);
						m_pHHPMovieClipSprite[PENNY_IDLE_ON_REELS].QueueVisible(timeNow, true);
						// GUI hide - undo the picks
						pSprBonusBackground.QueueFade(timeNow, 1.0f, 0.0f, 0.0f);
						m_pPickTilesTopOverlay_Sprite.QueueFade(timeNow, 1.0f, 0.0f, 0.0f);
						m_pHHPBonusMeterPickSprite.QueueFade(timeNow, 1.0f, 0.0f, 0.0f);
						m_pHHPBonusMeterSpinSprite.QueueFade(timeNow, 1.0f, 0.0f, 0.0f);
						m_pHHPBonusMeterBetSprite.QueueFade(timeNow, 1.0f, 0.0f, 0.0f);
						m_pHHPBonusMeterWonSprite.QueueFade(timeNow, 1.0f, 0.0f, 0.0f);
						hhpFirstPennyFont_Sprite.QueueFade(timeNow, 1.0f, 0.0f, 0.0f);
						hhpSecondPennyFont_Sprite.QueueFade(timeNow, 1.0f, 0.0f, 0.0f);
						hhpThirdPennyFont_Sprite.QueueFade(timeNow, 1.0f, 0.0f, 0.0f);
						for (int i = 0; i < 3; i++)
						{
							for (int j = 0; j < 3; j++)
							{
								pSprCoinRewardsBackground[i, j].QueueFade(timeNow, 1.0f, 0.0f, 0.0f);
							}
							for (int j = 0; j < 2; j++)
							{
								pSprCoinRewardsEquals[i, j].QueueFade(timeNow, 1.0f, 0.0f, 0.0f);
								pSprCoinRewardsCoins[i, j].QueueFade(timeNow, 1.0f, 0.0f, 0.0f);
							}
						}
						// Fade out the coin clips, too...
						for(int i = 0; i < pListPickemPrizeSprites.Size(); i++)
						{
							pListPickemPrizeSprites[i].QueueFade(timeNow, 1.0f, 0.0f, 0.0f);
						}
						
						
					}
				}
				else if(hhpSubGameState == HHP_END_PICKEM) // ends the pickem and hands over to the free spins.
				{
					if(pSprHHPTimerDummy.ActionsComplete() && pSprHHPTimerDummy.ActionsQueueEmpty())
					{
						// Stops the music loop and resets the state to 0, so the next pick round
						// starts from the intro.
						pSample_hhpMusicLoop.Stop();
						hhpSubGameState = HHP_INITIAL_STATE;
						CheckPayoutStatus();
						// The extra spins from the picks are added to the free spins round queued
						// with this pick round.
						AdjustNumberOfFreeSpins(iNumberOfExtraSpins, true);
					}
				}
			}
			else if(GetCurrentBonusID() == BONUS_FREE_SPINS_RETRIGGER)
			{
				if(pSprHHPTimerDummy.ActionsComplete())
				{
					// The retrigger ends as soon as the 1 ms dummy queued in InitBonus has run.
					CheckPayoutStatus();
				}
			}
		}
		/// <summary>
		/// After a respin, UpdateBonus removes every queued task whose iUniqueID equals the value
		/// returned here.
		/// </summary>
		public virtual int GetTransOutBonusID()
		{
			return 0;
		}
		// Convenience method to check whether every reel has stopped:
		public bool AllReelsDoneSpinning()
		{
			// Checks all five reels without stopping early; any reel still spinning makes the
			// result false.
			bool brt = true;
			for(int i = 0; i < 5; i++)
			{
				if(slotReels[i].IsSpinning()) 
				{
					brt = false;
				}
			}
			return brt;
		}
		
		public virtual void SetSymbolsToBlue()
		{
			/// <summary>
			///  Sets the scatter symbols to blue when we enter the respin.
			/// </summary>
		}
		
		public virtual void SetSymbolsToNormal()
		{
			/// <summary>
			///  Sets the scatter symbols back to normal when we leave the respin.
			/// </summary>
			
		}
		
		/// <summary>
		/// Writes every held symbol back onto its reel row, hides the five respin flames and drops
		/// the overlays. The respin's random stops on held reels are thus replaced by the symbols
		/// they showed before.
		/// </summary>
		public void SetSymbolTypesAndRemoveOverlays()
		{
			/// <summary>
			///  Restores the held symbols onto the reels and removes the overlay sprites put up for the respin.
			/// </summary>
			for(int i = 0; i < 5; i++)
			{
				for(int j = 1; j < 4; j++)
				{
					if(iSymbolTypes[i, j - 1] != -1) // if the symbol was actually held
					{
						slotReels[i].SetSymbolType(j, iSymbolTypes[i, j - 1]);
					}
				}
				// Every flame is hidden here, held or not; only held reels had shown one.
				m_pHHPRespinFlamesSprite[i].SetVisible(false);
			}
			pListOverlaySprites.Clear();
		}
		public virtual int GetStaticTileForSymbol(int symbol)
		{
			/// <summary>
			///  Returns the tile to draw over a held symbol during a respin.
			/// </summary>
			/// <returns>The static tile for symbol as an int.</returns>
			/// <param name="symbol">The symbol type.</param>
			return -1;
		}
		public virtual PhantomTileMap GetStaticSymbolTilemap()
		{
			/// <summary>
			///  This method must be overloaded for this class to work correctly, as these sprites are not created by default.
			/// </summary>
			/// 
			/// <returns>Null - this will cause failure if not overloaded.</returns>
			return null;
		}
		
		/// <summary>
		/// A respin is free to the player, so it does not count as a paid spin; everything else
		/// defers to the base class.
		/// </summary>
		public override bool PaidForSpin()
		{
			if(GetCurrentBonusID() == BONUS_HOT_HOT_PENNY_RESPIN)
			{
				return false;
			}
			else
			{
				return base.PaidForSpin();
			}
		}
		
		/// <summary>
		/// Switches the feature mode on or off, unless free spins are running. Off sets the feature
		/// bet to 0 and plays the activation clips backwards. On sets it to 10, bets every payline
		/// and plays them forwards. In both cases a 1000 ms dummy on the mode timer locks the
		/// toggle button.
		/// </summary>
		protected void ToggleHotHotMode()
		{
			// Every queued action in this toggle is timed from this moment.
			float wait = PhantomUtil.PhantomGetTimeMS();
			if(m_bDoingFreeSpins)
			{
				// the mode can't change during free spins.
				return;
			}
			if(bHotHotModeActive) // if ON, shut down HHM toggle
			{
				bHotHotModeActive = false;
				// With the mode off, the feature bet is zero, and FireAction's minimum credits
				// drop by 10 times the max bet per line.
				m_iFeatureBet = 0;
				// The reels clip plays backwards from frame 8 and is hidden 8/16 s = 500 ms later;
				// the logo clip ends at frame 10 and is hidden after 625 ms.
				m_pHHPMovieClipSprite[HOT_HOT_MODE_ACTIVATE_REELS].QueueBackwardsTileMapAnimation(wait, 0, GetHHPMovieEndFrame(HOT_HOT_MODE_ACTIVATE_REELS), 16.0f);
				m_pHHPMovieClipSprite[HOT_HOT_MODE_ACTIVATE_REELS].QueueVisible(wait + 1000.0f * GetHHPMovieEndFrame(HOT_HOT_MODE_ACTIVATE_REELS) / 16.0f, false);
				m_pHHPMovieClipSprite[HOT_HOT_MODE_ACTIVATE_LOGO].QueueBackwardsTileMapAnimation(wait, 0, GetHHPMovieEndFrame(HOT_HOT_MODE_ACTIVATE_LOGO), 16.0f);
				m_pHHPMovieClipSprite[HOT_HOT_MODE_ACTIVATE_LOGO].QueueVisible(wait + 1000.0f * GetHHPMovieEndFrame(HOT_HOT_MODE_ACTIVATE_LOGO) / 16.0f, false);
				// The banner fades out over half of the logo clip's length, 312.5 ms.
				GetGameSpecificLogoBannerSprite().QueueFade(wait, 1.0f, 0.0f, 500.0f * GetHHPMovieEndFrame(HOT_HOT_MODE_ACTIVATE_LOGO) / 16.0f);
				pSprHHPReelFrameGlow.QueueFade(wait, 1.0f, 0.0f, 1000.0f * GetHHPMovieEndFrame(HOT_HOT_MODE_ACTIVATE_REELS) / 16.0f);
				m_pHHPMovieClipSprite[PENNY_IDLE_ON_REELS].SetVisible(false);
				pSample_Douse1.Play();
			}
			else
			{
				bHotHotModeActive = true;
				m_iFeatureBet = 10;
				// Turning the mode on forces every payline to be bet, which matches
				// DoBetOnePayline, where reaching the last payline turns the mode on.
				m_iPaylinesBetCount = m_iNumberOfPaylines;
				m_pHHPMovieClipSprite[HOT_HOT_MODE_ACTIVATE_REELS].SetVisible(true);
				m_pHHPMovieClipSprite[HOT_HOT_MODE_ACTIVATE_REELS].QueueTileMapAnimation(wait, 0, GetHHPMovieEndFrame(HOT_HOT_MODE_ACTIVATE_REELS), 16.0f);
				m_pHHPMovieClipSprite[HOT_HOT_MODE_ACTIVATE_LOGO].SetVisible(true);
				m_pHHPMovieClipSprite[HOT_HOT_MODE_ACTIVATE_LOGO].QueueTileMapAnimation(wait, 0, GetHHPMovieEndFrame(HOT_HOT_MODE_ACTIVATE_LOGO), 16.0f);
				GetGameSpecificLogoBannerSprite().QueueFade(wait, 0.0f, 1.0f, 500.0f);
				// The reels idle penny appears 500 ms after the activation clips start, and
				// UpdateGameOverlayLayer keeps it looping.
				m_pHHPMovieClipSprite[PENNY_IDLE_ON_REELS].QueueVisible(wait + 500.0f, true);
				m_pHHPMovieClipSprite[PENNY_IDLE_ON_REELS].QueueTileMapAnimation(wait + 500.0f, 0, GetHHPMovieEndFrame(PENNY_IDLE_ON_REELS), 16.0f);
				pSprHHPReelFrameGlow.QueueFade(wait, 0.0f, 1.0f, 1000.0f * GetHHPMovieEndFrame(HOT_HOT_MODE_ACTIVATE_REELS) / 16.0f);
				pSample_hhpPoof.Play();
			}
			// HandleHotHotPennyButtonEvent only toggles once this 1000 ms dummy is complete.
			pSprHHModeTimerSprite.QueueDummyAction(wait, 1000.0f);
		}
		
/// <summary>
/// Gets the game specific logo banner sprite.
/// </summary>
/// <returns>The game specific logo banner sprite.</returns>
		public virtual PhantomSprite GetGameSpecificLogoBannerSprite()
		{
			/// <summary>
			/// 	The logo banner used by this game, toggled along with the Hot Hot Mode.
			/// </summary>
			/// <returns>The game specific logo banner sprite.</returns>
			return null;
		}
		public virtual PhantomSprite GetGameSpecificFreeSpinsRemainingSprite()
		{
			/// <summary>
			/// 	The free spins remaining sprite, supplied per game.
			/// </summary>
			/// <returns></returns>
			return null;
		}
		
		public long GetScatterPayout()
		{
			// Looks up the bonus symbol's pay for the current count and multiplies it by the total
			// bet. With three bonus symbols, column 2 of the bonus symbol's row is used.
			return symbolPays[GetBonusSymbol(), GetTotalNumberOfSymbolsOnReels(GetBonusSymbol()) - 1] * GetTotalBetAmount(false);
		}

		public override void UpdateSlot()
		{
			base.UpdateSlot();
		}
		
		public bool ShouldFreeSpinMusicLoopOnEnd()
		{
			return true;
		}

		public override void RenderSlotCaseButtons()
		{
			/// <summary>
			///  The case buttons are not rendered in this game.
			/// </summary>
			
		}

		/// <summary>
		/// For the pick round, the scatter win is recorded as the free spins win offset before the
		/// base class shows the trigger.
		/// </summary>
		public override void InitBonusTriggered()
		{
			if(GetCurrentBonusID() == BONUS_HOT_HOT_PENNY_PICKEM)
			{
				SetFreeSpinWinOffset();
			}
			base.InitBonusTriggered();
		}
		public override void RenderCreditAndBetInformation()
		{
			/// <summary>
			///  Only the free spins remaining text is drawn here.
			/// </summary>
			if(bShowFreeSpinsRemainingText){
				// The remaining free spins count is drawn within a fixed width, with its fade set
				// to full or zero by the flag.
				freeSpinsRemainingText.SetText(m_iNumberOfFreeSpins.ToString());
				freeSpinsRemainingText.DrawWithinWidth(0.065789476f);
				freeSpinsRemainingText.SetFadeLevel(1.0f);
			}
			else
			{
				freeSpinsRemainingText.SetFadeLevel(0.0f);
			}
		}

		/// <summary>
		/// Checks are in priority order: winning line text while paying out, then trigger banners,
		/// then the spin message, then the free spins message, and otherwise an empty message.
		/// </summary>
		public override void RenderDashboardInformationText()
		{
			if (m_eGameState == GameStates.SHOWING_PAYOUTS && currentWinningLines.Size() >= 1) 
			{
				// Shows the text and colour of whichever winning line is current as the lines
				// cycle.
				SetMessageText(currentWinningLines[m_iCurrentWinningLineIndex].text, currentWinningLines[m_iCurrentWinningLineIndex].payboxColor);
			}
			else if (m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED)
			{
				SetMessageText("BONUS!", new PhantomColor (1.0f, 1.0f, 1.0f, 1.0f));
			}
			else if (m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED)
			{
				SetMessageText("BONUS!", new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));		
			}
			else if (m_eGameState == GameStates.SPINNING_REELS && !m_bDoingFreeSpins) 
			{
				SetMessageText("Good Luck!", new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
			}
			else if (m_bDoingFreeSpins)
			{
				// in a free spin!...
				SetMessageText("Bonus Reels In Play", new PhantomColor (1.0f, 1.0f, 1.0f, 1.0f));
			}
			else 
			{
				SetMessageText(string.Empty, new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
			}
		}
		
		public override string GetFreeSpinsPaidText(long credits)
		{
			return "Free Spins Pay "
				+ PhantomSlotUtil.GetCreditsString(credits, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits,
			                                   (m_iBetPerLine < 100), SlotGame.CONFIG_usingCredits, m_iBetPerLine);
		}
		
		public override string GetBonusPaidText(long credits)
		{
			return "Bonus Pay "
				+ PhantomSlotUtil.GetCreditsString(credits, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits,
			                                   (m_iBetPerLine < 100), SlotGame.CONFIG_usingCredits, m_iBetPerLine);
		}
		
		/// <summary>
		/// Uses the same credit formatting as the free spins and bonus pay texts above.
		/// </summary>
		public override string GetLinePayText(int paylineIndex, long creditsWon)
		{
			return "Line " + paylineIndex + " Pays " + 
								PhantomSlotUtil.GetCreditsString(creditsWon, m_eCurrentDenomination, 
				                                                 !SlotGame.CONFIG_usingCredits, 
				                                                 (m_iBetPerLine < 100), SlotGame.CONFIG_usingCredits, 
				                                                 m_iBetPerLine);
		}

		/// <summary>
		/// Advances the timers and every movie clip, restarts the clips that loop by hand, and
		/// snaps the logo banner and reels penny to the current mode once their fades end.
		/// </summary>
		public override void UpdateGameOverlayLayer()
		{
			float timeNow = PhantomUtil.PhantomGetTimeMS();
			pSprHHModeTimerSprite.Update();
			pSprHHPTimerDummy.Update();
			pSprHHPReelFrameGlow.Update();
			// Once the stamp animation finishes, the sprite is faded out so it stops covering the
			// board.
			if(m_pHHPMovieClipSprite[PICKED_SPINS].ActionsComplete())
			{
				m_pHHPMovieClipSprite[PICKED_SPINS].SetFadeLevel(0.0f); // hide it once the stamp is done, so it doesn't render on top of everything.
			}
			
			// Update all of the movieclips.
			for(int i = 0; i < HHP_MOVIE_COUNT; i++)
			{
				// Every movie clip is updated each frame, whether or not it is drawn.
				m_pHHPMovieClipSprite[i].Update();
			}
			
			// Update each flame sprite. If we reach the end of the loop, we re-initialize it's loops.
			for(int i = 0; i < 5; i++)
			{
				// Each respin flame loops by hand: when it reaches end frame 8, it is queued again
				// from frame 0.
				m_pHHPRespinFlamesSprite[i].Update();
				if(m_pHHPRespinFlamesSprite[i].GetCurrentTile() == GetHHPMovieEndFrame(RESPIN_REELS_FIRE))
				{
					m_pHHPRespinFlamesSprite[i].QueueTileMapAnimation(timeNow, 0, GetHHPMovieEndFrame(RESPIN_REELS_FIRE), 16.0f);
				}
			}
			// Loop the idle penny two frames before its end.
			if(m_pHHPMovieClipSprite[PENNY_IDLE_ON_REELS].GetCurrentTile() == GetHHPMovieEndFrame(PENNY_IDLE_ON_REELS) - 2)
			{
				// The reels penny restarts two frames before its end frame of 15, at frame 13.
				m_pHHPMovieClipSprite[PENNY_IDLE_ON_REELS].QueueTileMapAnimation(timeNow, 0, GetHHPMovieEndFrame(PENNY_IDLE_ON_REELS), 16.0f);
			}
			
			// The respin text loops the same way, restarting when it reaches its end frame of 8.
			if(m_pHHPMovieClipSprite[RESPIN_TEXT].GetCurrentTile() == GetHHPMovieEndFrame(RESPIN_TEXT))
			{
				// If the respin PhantomSprite is complete, re-initialize it's movie looping.
				m_pHHPMovieClipSprite[RESPIN_TEXT].QueueTileMapAnimation(timeNow, 0, GetHHPMovieEndFrame(RESPIN_TEXT), 16.0f);
			}

			// Update symbol overlays of the old symbols...
			for(int i = 0; i < pListOverlaySprites.Size(); i++)
			{
				pListOverlaySprites[i].Update();
			}
			// the logo banner object is per game, so we have to update it here.
			if(GetGameSpecificLogoBannerSprite().ActionsComplete())
			{
				// When no banner fade is running, the banner and the reels penny are set fully on
				// or off to match the mode.
				if(bHotHotModeActive)
				{
					GetGameSpecificLogoBannerSprite().SetFadeLevel(1.0f);
					m_pHHPMovieClipSprite[PENNY_IDLE_ON_REELS].SetFadeLevel(1.0f);
				}
				else
				{
					GetGameSpecificLogoBannerSprite().SetFadeLevel(0.0f);
					m_pHHPMovieClipSprite[PENNY_IDLE_ON_REELS].SetFadeLevel(0.0f);
				}
			}
			// The banner and the free spins remaining sprite come from the subclass, so they are
			// updated here rather than in this class's init code.
			GetGameSpecificLogoBannerSprite().Update();
			GetGameSpecificFreeSpinsRemainingSprite().Update();
		}

		/// <summary>
		/// Draws the anticipation effect, the held symbol overlays, flames and respin text, and
		/// then the popups shown over the reels. It also restores the payout music after a big win.
		/// </summary>
		public override void RenderGameOverlay()
		{
			int i = 0;
			
			if (bDoingAnticipation) //delay transform for anticipation
			{
				// The anticipation tile map is drawn at 0.88 vertical scale over row 2 of the
				// anticipating reel.
				RenderTransform transform = new RenderTransform();
				transform.yScale = 0.88f;
				anticipationAnimatingTileMap.Update();
				anticipationAnimatingTileMap.DrawMid(SlotUtilityFunctions.GetSymbolMidPosition(anticipationReel, 2, m_eSlotType), transform);
			}
			
			// Render symbol Overlay...
			i = 0;
			// The held symbols are drawn over the spinning reels so they appear still during a
			// respin.
			for(;i < pListOverlaySprites.Size(); i++)
			{
				pListOverlaySprites[i].Draw();
			}
			// Flames go over the held symbols.
			i = 0;
			// Flames for all five reels are drawn; only the reels held in this respin have been
			// made visible.
			for(;i < 5;i++)
			{
				m_pHHPRespinFlamesSprite[i].Draw();
			}
			m_pHHPMovieClipSprite[RESPIN_TEXT].Draw(); // re-spins on top of the flames...
			
			fiveOfAKindSprite.Draw();
			// Fade the payout music back in once the big win sound has had its time.
			if (bShowingBigWin) {
				// The payout music fades back in once, whichever of these checks passes first;
				// each requires at least 7000 ms since the big win started.
				if (bigWinTimer + 8000f < PhantomUtil.PhantomGetTimeMS() && bigWinSound.IsPlaying() && !bigWinSoundDone) {
					bigWinSoundDone = true;
					payoutMusic.SetFadeIn (250.0f);
				}
				if (bigWinTimer + 7000.0f < PhantomUtil.PhantomGetTimeMS() && !bigWinSoundDone) {
					bigWinSoundDone = true;
					payoutMusic.SetFadeIn (250.0f);
				}
				if (bigWinTimer + 37000.0f < PhantomUtil.PhantomGetTimeMS() && !bigWinSoundDone)
				{
					bigWinSoundDone = true;
					payoutMusic.SetFadeIn(250.0f);
				}
			}
			// The retrigger popup and its explosion are drawn here, as they appear over the reels,
			// not on the pick board.
			m_pHHPMovieClipSprite[EMPTY_POPUP_APPEARS].Update();
			m_pHHPMovieClipSprite[EMPTY_POPUP_APPEARS].Draw();
			
			m_pHHPMovieClipSprite[POPUP_EXPLODES].Update();
			m_pHHPMovieClipSprite[POPUP_EXPLODES].Draw();
			pSprMoreFreeSpinsText.Update();
			pSprMoreFreeSpinsText.Draw();
			pSprMoreFreeSpins.Update();
			pSprMoreFreeSpins.Draw();
			pSprBonusWonText.Update();
			pSprBonusWonText.Draw();
			pSprBonusWon.Update();
			pSprBonusWon.Draw();
			m_pHHPMovieClipSprite[POPUP_FIRE_MID].Update();
			m_pHHPMovieClipSprite[POPUP_FIRE_MID].Draw();
		}

		/// <summary>
		/// Draws the reel frame glow and the activation clip under the logo, then either the logo
		/// or the free spins remaining sprite, then the reels penny.
		/// </summary>
		public override void RenderReelPlateLayer()
		{
			base.RenderReelPlateLayer();
			pSprHHPReelFrameGlow.Draw();
			// This is so it's behind the lettering.
			m_pHHPMovieClipSprite[HOT_HOT_MODE_ACTIVATE_REELS].Draw();
			// Outside free spins the logo banner and its clip are drawn; during free spins the
			// remaining spins sprite takes their place.
			if (!m_bDoingFreeSpins) {
				GetGameSpecificLogoBannerSprite().Draw();
				m_pHHPMovieClipSprite[HOT_HOT_MODE_ACTIVATE_LOGO].Draw();
			}
			else
			{
				GetGameSpecificFreeSpinsRemainingSprite().Draw();
			}
			m_pHHPMovieClipSprite[PENNY_IDLE_ON_REELS].Draw();
		}
		
		/// <summary>
		/// Input is ignored for the whole respin. Otherwise the base handler runs first, and the
		/// paytable buttons are updated only while paycharts are shown.
		/// </summary>
		public override void HandleInput()
		{
			/// <summary>
			/// No input during the respin; otherwise the base handler plus the paytable buttons.
			/// </summary>
			
			if (GetCurrentBonusID() == BONUS_HOT_HOT_PENNY_RESPIN)
			{
				return;
			}
			
			base.HandleInput();
			
			if (m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
			{
				// The buttons are updated inside the same help sub-region that Draw uses for
				// RenderPaycharts, so tap areas match where they are drawn; the previous region is
				// restored afterwards.
				PhantomRect tempRect = DrawUtils.GetDrawRegionRect();
				if (TORVOVANFiveReelSlotGame.useHelpScreenSubRegion) {
					DrawUtils.SetDrawRegion(TORVOVANFiveReelSlotGame.helpScreenSubRegion);
				}
				prevButton.Update();
				exitButton.Update();
				nextButton.Update();
				if (TORVOVANFiveReelSlotGame.useHelpScreenSubRegion) {
					DrawUtils.SetDrawRegion(tempRect);
				}
			}
		}
		
		/// <summary>
		/// Draws one of eleven paytable pages over the reel plate, selected by
		/// m_iCurrentPaychartIndex 0 to 10, then the three buttons. Any other index draws buttons
		/// only.
		/// </summary>
		public override void RenderPaycharts ()
		{
			/// <summary>
			///  Draws the current paytable page over a shortened reel plate, plus the Prev/Exit/Next buttons.
			/// </summary>
			
			PhantomRect reelPlateRect = SlotUtilityFunctions.GetReelPlateDrawRect(m_eSlotType);
			// The page is 0.0555555556 of the screen height shorter, which is 40 px at 720 px,
			// leaving room at the bottom for the buttons.
			reelPlateRect.h = reelPlateRect.h - (0.0555555556f);
			if (m_iCurrentPaychartIndex == 0)
			{
				payglass1Drawable.Draw(reelPlateRect, (RenderTransform)null);
			}
			else if (m_iCurrentPaychartIndex == 1)
			{
				payglass2Drawable.Draw(reelPlateRect, (RenderTransform)null);
			}
			else if (m_iCurrentPaychartIndex == 2)
			{
				payglass3Drawable.Draw(reelPlateRect, (RenderTransform)null);
			}
			else if (m_iCurrentPaychartIndex == 3)
			{
				payglass4Drawable.Draw(reelPlateRect, (RenderTransform)null);
			}
			else if (m_iCurrentPaychartIndex == 4)
			{
				payglass5Drawable.Draw(reelPlateRect, (RenderTransform)null);
			}
			else if (m_iCurrentPaychartIndex == 5)
			{
				payglass6Drawable.Draw(reelPlateRect, (RenderTransform)null);
			}
			else if (m_iCurrentPaychartIndex == 6)
			{
				payglass7Drawable.Draw(reelPlateRect, (RenderTransform)null);
			}
			else if (m_iCurrentPaychartIndex == 7)
			{
				payglass8Drawable.Draw(reelPlateRect, (RenderTransform)null);
			}
			else if (m_iCurrentPaychartIndex == 8)
			{
				payglass9Drawable.Draw(reelPlateRect, (RenderTransform)null);
			}
			else if (m_iCurrentPaychartIndex == 9)
			{
				payglass10Drawable.Draw(reelPlateRect, (RenderTransform)null);
			}
			else if (m_iCurrentPaychartIndex == 10)
			{
				payglass11Drawable.Draw(reelPlateRect, (RenderTransform)null);
			}
			prevButton.Draw();
			exitButton.Draw();
			nextButton.Draw();
		}
		
		/// <summary>
		/// Clears the per-spin flags and fades out any winning sounds still playing over 250 ms
		/// before a new spin.
		/// </summary>
		public override void PreSpinCleanUp ()
		{
			base.PreSpinCleanUp ();
			bRetriggered = false;
			m_bDoingSkillStop = false;
			bShowingBigWin = false;
			if (m_pSampleWinningWild != null && m_pSampleWinningWild.IsPlaying())
			{
				m_pSampleWinningWild.SetFadeOut(250.0f);
			}
			if (m_pSampleWinningSymbol != null && m_pSampleWinningSymbol.IsPlaying()) {
				m_pSampleWinningSymbol.SetFadeOut(250.0f);
			}

			// resetting the scatter payout flag for the new spin
			bNeedsToDoScatterPayout = true;
		}
		/// <summary>
		/// Each reel landing ends the current anticipation. During a respin, the anticipation moves
		/// to the first reel to the right that is still spinning; for example, if reels 1, 3 and 4
		/// respin and reel 1 lands, reel 3 anticipates next.
		/// </summary>
		public override void HandleReelLandedEvent(int reel, int row)
		{
			base.HandleReelLandedEvent(reel, row);
			
			{
				bDoingAnticipation = false;
				
				if (anticipationSound != null && !bInstaSpinsEnabled) {
					anticipationSound.Stop();
				}
				
				// Reel 4 has no reel to its right, so it is excluded, and insta spins skip
				// anticipation entirely.
				if (GetCurrentBonusID() == BONUS_HOT_HOT_PENNY_RESPIN && reel < 4 && !bInstaSpinsEnabled) {
					for (int i = reel + 1; i < 5; ++i) {
						if (slotReels[i].IsSpinning()) {
							DoReelAnticipation(i);
							break;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Max bet turns the mode on before the base handler places the bet; it never turns the
		/// mode off.
		/// </summary>
		public override void HandleMaxBetButtonEvent (ButtonEvent e)
		{
			if (!bHotHotModeActive)
			{
				ToggleHotHotMode ();
			}
			base.HandleMaxBetButtonEvent (e);
		}
		
		/// <summary>
		/// Toggles only once the previous toggle's 1000 ms lock has passed, so rapid taps cannot
		/// start overlapping animations.
		/// </summary>
		public void HandleHotHotPennyButtonEvent (ButtonEvent e)
		{
			if (pSprHHModeTimerSprite.ActionsComplete ()) {
				ToggleHotHotMode ();
			}
		}
		
		/// <summary>
		/// A skill stop is refused during a respin, outside the spinning state, and while one is
		/// already running.
		/// </summary>
		public override bool OkayToDoSkillStop ()
		{
			if (GetCurrentBonusID () == BONUS_HOT_HOT_PENNY_RESPIN) {
				return false;
			}
			
			bool runIt = true;
			
			//Can't do skill stop if not spinning reels, or doing skill stop already.
			if (m_eGameState != GameStates.SPINNING_REELS || m_bDoingSkillStop) {
				runIt = false;
			}
			
			return runIt;
		}
		
		/// <summary>
		/// Sends every reel to its final stop plus the slot's adjust count and lets it stop now. It
		/// also stops any anticipation sprite.
		/// </summary>
		public override void DoSkillStop()
		{
			if (OkayToDoSkillStop()) {
				m_bDoingSkillStop = true;
				for (int i = 0; i < 5; ++i) {
					// The target wraps modulo the reel's max stop; for example, final stop 48 plus
					// adjust 2 on a 50-stop reel gives stop 0.
					slotReels[i].iNextReelStop = (slotReels[i].iFinalReelStop + SlotUtilityFunctions.GetSlotAdjustCount(m_eSlotType)) % slotReels[i].iMaxReelStop;
					slotReels[i].bOKToStopSpinning = true;
					slotReels[i].fNorvaTixEndTime = PhantomUtil.PhantomGetTimeMS();
				}
				
				if (m_pAnticipationSprite != null) {
					m_pAnticipationSprite.ClearActionsQueue();
					m_pAnticipationSprite.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
				}
			}
		}
		
		// Mouse and keyboard input is squelched in this game.
		public virtual void OnMouseMove() {/*no-op*/}
		public virtual void OnMouseButtonUp() {/*no-op*/}
		public virtual void OnMouseButtonDown(){/*no-op*/}
		public virtual void OnKeyPressed(uint keyCode, bool bShift, bool bCtrl, bool bAlt){/*no-op*/}
		
		/// <summary>
		/// Centres every clip and hides it, creates the five respin flames when the loop reaches
		/// RESPIN_REELS_FIRE, and then moves the clips that sit elsewhere to their own positions.
		/// </summary>
		public void InitHotHotPennyMovieClips()
		{
			for(int i = 0; i < HHP_MOVIE_COUNT; i++)
			{
				m_pHHPMovieClipSprite[i].SetMidPositionXY((0.5f), (0.5f));
				m_pHHPMovieClipSprite[i].SetVisible(false);
				// The flames are created here, inside the clip loop, so they exist before any
				// respin calls SetVisible on them.
				if (i == RESPIN_REELS_FIRE)
				{
					for(int j = 0; j < 5; j++)
					{
						m_pHHPRespinFlamesSprite[j] = new PhantomSprite(pTilemapRespinReelFire);
						
						// Center each flame on its reel.
						PhantomPoint midPostOnFire = SlotUtilityFunctions.GetSymbolMidPosition(j, 2, m_eSlotType);
						// Each flame is centred on row 2 of its reel, the middle visible row.
						m_pHHPRespinFlamesSprite[j].SetMidPosition(midPostOnFire);
						m_pHHPRespinFlamesSprite[j].SetVisible(false);
					}
				}
			}
			////////////////////////////////////////////////////////////////////////////////////////////
			// Hot mode activation clips.
			m_pHHPMovieClipSprite[HOT_HOT_MODE_ACTIVATE_REELS].SetMidPosition(635.0f/SCREEN_WIDTH, 285.0f/SCREEN_HEIGHT);
			m_pHHPMovieClipSprite[HOT_HOT_MODE_ACTIVATE_LOGO].SetMidPosition(0.5f, 0.121212125f);
			////////////////////////////////////////////////////////////////////////////////////////////
			// Idle pennies.
			m_pHHPMovieClipSprite[PENNY_IDLE_ON_REELS].SetMidPosition(0.7105263f, 0.09848485f);
			m_pHHPMovieClipSprite[PENNY_IDLE_ON_PICK].SetMidPosition(870.0f/SCREEN_WIDTH, 75.0f/SCREEN_HEIGHT);
			////////////////////////////////////////////////////////////////////////////////////////////
			// Popups.
			m_pHHPMovieClipSprite[EMPTY_POPUP_APPEARS].SetMidPosition(0.5f, 275.0f/SCREEN_HEIGHT);
			// The empty popup stays visible at fade 0, so later fades alone control it.
			m_pHHPMovieClipSprite[EMPTY_POPUP_APPEARS].SetVisible(true);
			m_pHHPMovieClipSprite[EMPTY_POPUP_APPEARS].SetFadeLevel(0.0f);
			m_pHHPMovieClipSprite[POPUP_FIRE_TOP].SetMidPosition(0.5f, 125.0f/SCREEN_HEIGHT);
			m_pHHPMovieClipSprite[POPUP_FIRE_MID].SetMidPosition(0.5f, 250.0f/SCREEN_HEIGHT);
			m_pHHPMovieClipSprite[POPUP_FIRE_BOT].SetMidPosition(0.5f, 360.0f/SCREEN_HEIGHT);
			////////////////////////////////////////////////////////////////////////////////////////////	
			// Respin text.
			m_pHHPMovieClipSprite[RESPIN_TEXT].SetMidPosition(0.5f, 75.0f/SCREEN_HEIGHT);
			////////////////////////////////////////////////////////////////////////////////////////////
			// Pickem intro penny and popup penny.
			m_pHHPMovieClipSprite[PENNY_AND_POPUP_APPEARS].SetMidPosition(750.0f/SCREEN_WIDTH, 180.0f/SCREEN_HEIGHT);
			m_pHHPMovieClipSprite[PENNY_IDLE_ON_POPUP].SetMidPosition(840.0f/SCREEN_WIDTH, 160.0f/SCREEN_HEIGHT);
		}
		
		/// <summary>
		/// Returns the last frame index of a clip; the 16 fps playback used everywhere turns this
		/// into a duration, for example 10 frames = 625 ms. Any clip number not listed, including
		/// 4, EMPTY_POPUP_APPEARS, returns 0.
		/// </summary>
		public int GetHHPMovieEndFrame(int clipNum)
		{
			int returnValue = 0;
			switch(clipNum)
			{
			case 0: returnValue = 5; break;
			case 1: returnValue = 10; break;
			case 2: returnValue = 10; break;
			case 3: returnValue = 10; break;
			case 5: returnValue = 8; break;
			case 6: returnValue = 8; break;
			case 7: returnValue = 21; break;
			case 8: returnValue = 17; break;
			case 9: returnValue = 12; break;
			case 10: returnValue = 11; break;
			case 11: returnValue = 14; break;
			case 12: returnValue = 15; break;
			case 13: returnValue = 14; break;
			case 14: returnValue = 8; break;
			case 15: returnValue = 10; break;
			}
			return returnValue;
		}

		/// <summary>
		/// Maps a slot action onto the game. Bet changes and paycharts are gated by their OkTo
		/// checks, while taps during payouts or five-of-a-kind award the remaining credits at once.
		/// MAX_BET during free spins works as repeat bet, skill stop or award.
		/// </summary>
		public override void FireAction(SlotActions action)
		{
			long _betPerSpin = GetTotalBetAmount();
			// The minimum to spin includes the feature bet. For example, a max bet per line of 5,
			// 30 paylines, 1 line per bet and feature bet 10 give 150 + 50 = 200 credits.
			long _minCreditsToSpin = (GetMaxBetPerLine() * m_iPaylinesBetCount ) / m_iLinesPerBet + m_iFeatureBet * GetMaxBetPerLine();
			switch (action) 
			{
			case SlotActions.MAX_BET:
				// During free spins MAX_BET never changes the bet; it starts the next spin, stops
				// the reels, or finishes the count-up.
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
					else if (m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
					{
						StopFiveOfAKindAnim();
						AwardRemainingCredits();
					}
				}
				else if (OkToFireMaxBet())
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
					// After awarding, the game reports insufficient funds when the credits fall
					// below the minimum needed to spin.
					if (m_iCredits < _minCreditsToSpin) {
						SlotEventDispatcher.Broadcast(new SlotEventInsufficientFundsBet());
					}
				}
				else if (m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
				{
					StopFiveOfAKindAnim();
					AwardRemainingCredits();
				}
				else if (m_iCredits < (GetMaxBetPerLine() * m_iNumberOfPaylines))
				{
					if (m_eGameState == GameStates.PLACING_BETS || m_eGameState == GameStates.SHOWING_PAYOUTS)
					{
						SlotEventDispatcher.Broadcast(new SlotEventInsufficientFundsBet());
					}
				}
				break;
			case SlotActions.PLAY_REPEAT_BET:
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
					// Insufficient funds is reported only outside free spins, since free spins
					// cost nothing.
					if (m_iCredits < _betPerSpin && !m_bDoingFreeSpins) {
						SlotEventDispatcher.Broadcast(new SlotEventInsufficientFundsBet());
					}
				}
				else if (m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
				{
					StopFiveOfAKindAnim();
					AwardRemainingCredits();
				}
				else if (m_iCredits < GetTotalBetAmount() && m_eGameState == GameStates.PLACING_BETS) {
					SlotEventDispatcher.Broadcast(new SlotEventInsufficientFundsBet());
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
				else if (m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
				{
					StopFiveOfAKindAnim();
					AwardRemainingCredits();
				}
			break;
			case SlotActions.BET_ONE_PAYLINE:
				if (OkToFireBetOnePayline()) 
				{
					// Winning lines and the win are cleared only when the count-up and spin are
					// finished, so a fast bet change does not cut a payout short.
					if (IsCountupAndSpinCompleted()) 
					{
					// These can't happen when fast spinning...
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
				else if (m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
				{
					StopFiveOfAKindAnim();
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
				else if (m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
				{
					StopFiveOfAKindAnim();
					AwardRemainingCredits();
				}
				break;
			case SlotActions.BET_ONE_LESS_PAYLINE:
				if (OkToFireBetOneLessPayline()) 
				{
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
				else if (m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
				{
					StopFiveOfAKindAnim();
					AwardRemainingCredits();
				}
				break;	
			case SlotActions.SHOW_PREVIOUS_PAYCHART:
				if (OkToShowOrChangePaychart()) 
				{
					DoShowPreviousPaychart();
				}
				break;
			// SHOW_PAYCHART opens the first page by advancing, the same as SHOW_NEXT_PAYCHART.
			case SlotActions.SHOW_PAYCHART:
				if (OkToShowOrChangePaychart()) 
				{
					DoShowNextPaychart();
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
			case SlotActions.FINISH_PAYOUTS:
				AwardRemainingCredits();
				break;
			case SlotActions.CASH_OUT:
				if (OkToFireCashOut()) 
				{
					DoCashOut();
				}
				break;
			default:
				break;
			}
		}
		/// <summary>
		/// Updates animating symbols, runs the handler for the current game state, and then updates
		/// the layers for the current render state. With the bonus render state, only UpdateBonus
		/// runs.
		/// </summary>
		public override void UpdateGameState()
		{
			int animatingSlotNumIterator = 0;
			// Insta spins skip symbol animation updates and, below, the reel layer updates as
			// well.
			if (!bInstaSpinsEnabled) {
				for(animatingSlotNumIterator = 0; animatingSlotNumIterator < animatingSymbolCount; ++animatingSlotNumIterator)
				{
					animatingSymbols[animatingSlotNumIterator].Update();
				}	
			}
			
			switch (m_eGameState) {
			case GameStates.INSERTING_MONEY:
				break;
			case GameStates.PLACING_BETS:
				UpdatePlacingBetsState();
				break;
			case GameStates.SHOWING_PAYOUTS:
				if (m_bDoingFreeSpins)
				{
					UpdateFreeSpinsPayingOutState();
				}
				else
				{
					UpdatePayingOutState();
				}
				break;
			case GameStates.SHOWING_FIVE_OF_A_KIND:
				UpdateFiveOfAKindState();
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
			default:
				break;
			}
			switch (m_eRenderState) {
			case RenderStates.SHOWING_REELS:
				if (!bInstaSpinsEnabled) {
					UpdateReelPlateLayer();
					UpdatePreSymbolLayer();
					UpdateSymbolsLayer();
					UpdateSavedSymbolsLayer();
					UpdateSymbolOverlayLayer();
					UpdatePaylineLayer();
					UpdatePaylineOverlayLayer();
					UpdateGameOverlayLayer();
				}
				break;
			// While paycharts are shown, every layer is updated except the game overlay.
			case RenderStates.SHOWING_PAYCHARTS:
				UpdateReelPlateLayer();
				UpdatePreSymbolLayer();
				UpdateSymbolsLayer();
				UpdateSavedSymbolsLayer();
				UpdateSymbolOverlayLayer();
				UpdatePaylineLayer();
				UpdatePaylineOverlayLayer();
				// No game over layer for this one!
				UpdatePaycharts();
				break;
			case RenderStates.SHOWING_BONUS:
				UpdateBonus();
				break;
			default:
				break;
			}
		}
		
		/// <summary>
		/// Ends free spins after 3000 ms in this state, or 5 ms with insta spins. It reports the
		/// win, restores the saved reels and clears the payout totals before checking payout
		/// status.
		/// </summary>
		public override void UpdateTransitionOutOfFreeSpinMode()
		{
			float wait = bInstaSpinsEnabled ? 5.0f : 3000.0f;
			if ((PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer) > wait)
			{
				// Clearing the free spins flag first means the calls after it run in normal play.
				m_bDoingFreeSpins = false;
				AdjustFreeSpinStats();
				SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsEnded(m_i64FreeSpinWinAmount, (int)m_eCurrentDenomination, bDreamWorld, m_iLastFreeSpinsID));
				ClearWinningLines();
				InitReelProbs();
				RestoreSavedReels();
				m_i64CreditsToPayout = 0L;
				m_iWinAmount = 0;
				ClearFreeSpinWinOffset();
				StopFreeSpinMusic();
				m_bPaidOutThisSpin = false;
				CheckPayoutStatus();
			}
		}
		
		
		/// <summary>
		/// Marks the reel as anticipating and fades the spin music out over 100 ms; the
		/// anticipation sound is skipped during a respin.
		/// </summary>
		public override void DoReelAnticipation(int reel)
		{
			base.DoReelAnticipation(reel);
			if(GetCurrentBonusID() != BONUS_HOT_HOT_PENNY_RESPIN) // no sounds during the respin...
			{
				if (anticipationSound != null)
				{
					anticipationSound.Play();
				}
			}
			bDoingAnticipation = true;
			anticipationReel = reel;
			PhantomPoint reelCenter = SlotUtilityFunctions.GetSymbolMidPosition(reel, 3, m_eSlotType);
			reelCenter.y -= 0.060606062f;
			// We need to pause the normal music when anticipation occurs, it sounds horrid.
			if (spinMusic != null)
			{
				// Spin music fades out during anticipation and is not restarted here.
				spinMusic.SetFadeOut(100.0f);
			}
		}

		/// <summary>
		/// Draws all six symbol positions of each reel with the reel's fade applied. Animating
		/// symbols in rows 1 to the row count go through RenderSymbolAnimation unless they animate
		/// on the second layer; everything else is drawn clipped to the reel window.
		/// </summary>
		public override void RenderSymbolsLayer()
		{
			int i = 0;
			int j = 0;
			float absoluteCenterOfSymbolX = 0.0f;
			float absoluteCenterOfSymbolY = 0.0f;
			RenderTransform transform = new RenderTransform();
			
			for (; i < 5; ++i) {
				for (j = 0; j < 6; ++j) {
					// Reels whose fade state is the enum's zero value are skipped entirely, and so
					// are invisible symbols.
					if ((int)slotReels[i].iFadeState == 0 || slotReels[i].slotSymbolAnimStates[j] == SymbolAnimStates.INVISIBLE)
						continue;
					if (slotReels[i].iFadeState == ReelFadeStates.FADE_IN) {
						// Alpha follows the fade timer: 150 ms into a 300 ms fade gives 0.5 when
						// fading in and 0.5 when fading out, clamped below to 0 to 1.
						transform.color.a = (PhantomUtil.PhantomGetTimeMS() - slotReels[i].fFadeTimer) / slotReels[i].fFadeLength;
					}
					else if (slotReels[i].iFadeState == ReelFadeStates.FADE_OUT) {
						transform.color.a = 1.0f - ((PhantomUtil.PhantomGetTimeMS() - slotReels[i].fFadeTimer) / slotReels[i].fFadeLength);
					}
					else
					{
						transform.color.a = 1.0f;
					}
					
					if (transform.color.a > 1.0f)
					{
						transform.color.a = 1.0f;
					}
					else if (transform.color.a < 0.0f)
					{
						transform.color.a = 0.0f;
					}
					PhantomPoint pSymbolOffset= SlotUtilityFunctions.GetSymbolMidPosition(i, j, m_eSlotType);
					absoluteCenterOfSymbolX = pSymbolOffset.x;
					// The symbol rides the reel's current scroll offset vertically.
					absoluteCenterOfSymbolY = pSymbolOffset.y + slotReels[i].fCurrentYOffset;
					if (slotReels[i].slotSymbolAnimStates[j] == SymbolAnimStates.ANIMATING) {
						// Only rows 1 through the row count use the animation path; positions
						// outside that range are drawn as static symbols.
						if (j >= 1 && j <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType)) {
							if (SymbolAnimatesOnSecondLayer(slotReels[i].slotSymbolTypes[j])) {
								continue;
							}
							else {
								RenderSymbolAnimation(slotReels[i].slotSymbolTypes[j], i, j);
							}
						}
						else {
							// Clipping is set before each draw and cleared after it, so symbols
							// never spill outside the reel window.
							DrawUtils.SetClipRect(SlotUtilityFunctions.GetSlotReelsClipRect(m_eSlotType));
							
							animatingSymbols[slotReels[i].slotSymbolTypes[j]].DrawMidWithAnimationOverride(absoluteCenterOfSymbolX, absoluteCenterOfSymbolY, false, transform);
							
							DrawUtils.UnSetClipRect();
						}
					}
					else {
						DrawUtils.SetClipRect(SlotUtilityFunctions.GetSlotReelsClipRect(m_eSlotType));
						
						animatingSymbols[slotReels[i].slotSymbolTypes[j]].DrawMidWithAnimationOverride(absoluteCenterOfSymbolX, absoluteCenterOfSymbolY, false, transform);
						
						DrawUtils.UnSetClipRect();
					}
				}
			}
		}
		
		public virtual void HandlePrevButtonEvent (ButtonEvent e)
		{
			FireAction(SlotActions.SHOW_PREVIOUS_PAYCHART);
		}
		
		public virtual void HandleExitButtonEvent (ButtonEvent e)
		{
			FireAction(SlotActions.CLOSE_PAYCHARTS);
		}
		
		public void HandleNextButtonEvent (ButtonEvent e)
		{
			FireAction(SlotActions.SHOW_NEXT_PAYCHART);
		}

		/// <summary>
		/// Any payline change first turns the mode off; the count then rises by one and wraps from
		/// the last payline to 1. Landing on the last payline turns the mode back on, so going from
		/// N − 1 to N leaves it on and going from N to 1 leaves it off.
		/// </summary>
		public override void DoBetOnePayline()
		{
			if (bHotHotModeActive)
			{
				ToggleHotHotMode();
			}
			if (m_eGameState != GameStates.PLACING_BETS) {
				m_eGameState = GameStates.PLACING_BETS;
			}

			// The bet count moves only after the mode is off, since turning the mode off does not
			// alter it.
			m_iPaylinesBetCount++;
			
			if (m_iPaylinesBetCount > m_iNumberOfPaylines)
			{
				m_iPaylinesBetCount = 1;
			}
			
			m_bIncreasedPaylineBetCount = true;
			m_bShowingSolidPaylines = true;
			SetAllSymbolsState(SymbolStates.IDLE);
			m_iMaxRepeatPlayState = 1;
			// Reaching every payline turns the mode on again, in line with ToggleHotHotMode, which
			// forces every payline on.
			if (m_iPaylinesBetCount == m_iNumberOfPaylines && !bHotHotModeActive)
			{
				ToggleHotHotMode();
			}
		}

		/// <summary>
		/// Mirrors DoBetOnePayline: the count falls by one and wraps from 1 to the last payline,
		/// which turns the mode back on.
		/// </summary>
		public override void DoBetOneLessPayline()
		{
			if (bHotHotModeActive)
			{
				ToggleHotHotMode();
			}			
			if (m_eGameState != GameStates.PLACING_BETS) {
				m_eGameState = GameStates.PLACING_BETS;
			}
			m_iPaylinesBetCount--;
			if (m_iPaylinesBetCount < 1) {
				m_iPaylinesBetCount = m_iNumberOfPaylines;
			}
			
			m_bIncreasedPaylineBetCount = true;
			m_bShowingSolidPaylines = true;
			SetAllSymbolsState(SymbolStates.IDLE);
			m_iMaxRepeatPlayState = 1;
			if (m_iPaylinesBetCount == m_iNumberOfPaylines && !bHotHotModeActive)
			{
				ToggleHotHotMode();
			}
		}
		
		/// <summary>
		/// Sets the symbols of the current winning line animating after returning every symbol to
		/// idle; insta spins skip it.
		/// </summary>
		public override void SetAllWinningSymbolsToAnimate()
		{

			if (bInstaSpinsEnabled) {
				return;
			}
			SetAllSymbolsState(SymbolStates.IDLE);
			
			if (m_iCurrentWinningLineIndex >= 0 && m_iCurrentWinningLineIndex < currentWinningLines.Size()) {
				int i;
				int index;
				SlotSymbolPosition ssp;
				
				WinningLineInfo wli = currentWinningLines[m_iCurrentWinningLineIndex];
				// For a payline win, each position along the line animates if it matches the
				// winning symbol or is wild, up to the winning symbol count.
				if (wli.winningLineType == WinningLineTypes.NORMAL_PAYLINE) {
					for (i = 0; i < wli.winningSymbolCount; ++i) {
						index = SlotUtilityFunctions.GetPaylineShape(wli.paylineIndex, m_eSlotType).paylineIndexes[i];
						if (wli.IsWinningSymbolType(slotReels[i].GetReelSymbol(index)) || slotReels[i].GetReelSymbol(index) == GetWildSymbol()) {
							slotReels[i].SetSymbolToAnimate(index);
						}
					}
				}
				
				else if (wli.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS) {
					// Scatter and bonus lines animate exactly the positions recorded as symbols of
					// interest.
					for (int j = 0; j < wli.symbolsOfInterest.Size(); ++j) {
						ssp = wli.symbolsOfInterest[j];
						slotReels[ssp.reel].SetSymbolToAnimate(ssp.row);
					}
				}
			}
		}
		
		/// <summary>
		/// Moves to the next winning line, wrapping to 0 and marking every line shown after the
		/// last. It restarts the animations and plays the symbol sound only on the first pass
		/// through the lines.
		/// </summary>
		public override void AdvanceWinningLines()
		{
			int oldIndex = m_iCurrentWinningLineIndex;
			if (++m_iCurrentWinningLineIndex >= currentWinningLines.Size()) {
				m_iCurrentWinningLineIndex = 0;
				m_bShownAllWinningPaylines = true;
			}
			
			if (m_iCurrentWinningLineIndex != oldIndex) {
				m_bChangedPaylines = true;
			}
			paylineRenderer.SetLastPaylineChangedTime();
			
			SetAllWinningSymbolsToAnimate();
			RestartSymbolAnimations();
			m_pSampleWinningSymbol.Stop();
			if (!m_bShownAllWinningPaylines) {
				PlayWinningSymbolSound();
			}
		}
		
		/// <summary>
		/// While payouts or five-of-a-kind are showing, the next line is shown once the cycle rate
		/// has passed and no non-looping symbol animation is still playing. With no lines, all are
		/// marked shown.
		/// </summary>
		public override void UpdatePaylineLayer()
		{
			if (m_eGameState == GameStates.SHOWING_PAYOUTS || m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND) {
				if (currentWinningLines.Size() < 1) {
					m_bShownAllWinningPaylines = true;
					return;
				}
				
				bool animating = false;
				for (int i = 0; i < m_iNumberOfReels; ++i) {
					for (int j = 0; j < 6; ++j) {
						if (slotReels[i].slotSymbolAnimStates[j] == SymbolAnimStates.ANIMATING &&
						    !animatingSymbols[GetSymbolImageIndex(i, j)].Loops() &&
						    animatingSymbols[GetSymbolImageIndex(i, j)].IsAnimating()) {
							animating = true;
							break;
						}
					}
				}
				
				// Both conditions must hold, so a long one-shot animation delays the switch past
				// the cycle rate.
				if (!animating && (PhantomUtil.PhantomGetTimeMS() - m_fPaylineChangedTimer) > m_fPaylineCycleRate) {
					AdvanceWinningLines();
					m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();
					
					SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(currentWinningLines, m_iCurrentWinningLineIndex, false));
				}
			}
		}

		public override void PlayWinningSymbolSound()
		{
			base.PlayWinningSymbolSound();
		}
		
		/// <summary>
		/// Pays everything still counting up at once, into the free spins win during free spins and
		/// into credits otherwise. With nothing left to pay, it checks payout status instead.
		/// </summary>
		public override void AwardRemainingCredits ()
		{
			m_pSampleWinningSymbol.Stop();
			m_pSampleWinningWild.Stop();
			StopCreditCounterLoop();
			bigWinSound.SetFadeOut(100.0f);
			// During free spins the music returns to its bangup volume rather than fading in
			// later.
			if (m_bDoingFreeSpins)
			{
				m_bShouldDoFreeSpinMusicFadeIn = false;
				ContinueFreeSpinMusic();
				PhantomSample sample = GetFreeSpinMusicSoundFilename();
				if (sample != null)
				{
					sample.SetFade(250, GetFreeSpinMusicVolumeDuringBangup(), 100);
				}
			}
			if (m_i64CreditsToPayout > 0)
			{
				if (m_bDoingFreeSpins)
				{
					m_i64FreeSpinWinAmount += m_i64CreditsToPayout;
					m_bShownAllWinningPaylines = true;
				}
				else
				{
					m_iCredits += m_i64CreditsToPayout;
				}
				m_iWinAmount += m_i64CreditsToPayout;
				m_i64CreditsToPayout = 0L;
				m_bShownAllWinningPaylines = true;
			}
			else
			{
				CheckPayoutStatus();
			}
		}
		
		/// <summary>
		/// Picks how long a reel spins. Sixty percent of the time it is 125 ms, thirty percent a
		/// whole number from 125 to 200 ms, and ten percent 200 ms. Slowdown, reel 0, anticipation
		/// and respins each add time, and a skill stop returns 0.
		/// </summary>
		public override float GetNorvaTixDuration(int reel)
		{
			float ret = 0.0f;
			
			// For example, reel 0 in a respin with a draw of 70 that yields 160 ms gets 160 + 1000
			// + 1500 = 2660 ms.
			int rand = Random.Range(0, 100);
			if (rand < 60) {
				ret = 125.0f;
			}
			else if (rand < 90) {
				ret = Random.Range(125, 201);
			}
			else {
				ret = 200.0f;
			}
			
			if (slotReels[reel].bDoingReelSlowDown) {
				ret += 1500.0f;
			}
			
			if (reel == 0) {
				ret += 1000.0f;
			}
			
			// A skill stop returns 0 after the additions above, so none of them apply.
			if (m_bDoingSkillStop) {
				return 0.0f;
			}
			
			if (bDoingAnticipation || GetCurrentBonusID() == BONUS_HOT_HOT_PENNY_RESPIN) {
				ret += 1500.0f;
			}
			return ret;
		}
		
		/// <summary>
		/// Updates reels and saved reels, then sets which reels may stop. Normally reel i + 1 may
		/// stop once reel i is done, so reels stop left to right. In a respin, a reel may stop only
		/// when no reel to its left is still spinning.
		/// </summary>
		public override void UpdateGameObjects()
		{
			{
				int i;
				if (!bInstaSpinsEnabled) {
					for (i = 0; i < 5; ++i) {
						if (slotReels[i] != null) {	//make sure nothing has gone wrong on init.
							slotReels[i].Update();
						}
                    
						if (m_SavedReels[i] != null) {
							m_SavedReels[i].Update();//same as above.
						}
					}
				}
				
				// Reel 0 is always allowed to stop.
				slotReels[0].SetOKToStopSpinning(true);
				if (GetCurrentBonusID() == BONUS_HOT_HOT_PENNY_RESPIN) {
					// During a respin, held reels do not spin, so a reel checks every reel to its
					// left rather than only its neighbour; a skill stop releases all of them.
					for (i = m_iNumberOfReels - 1; i >= 1; --i) {
						bool should_be_spinning = false;
						
						for (int j = i - 1; j >= 0; --j) {
							if (slotReels[j].IsSpinning() && !m_bDoingSkillStop) {
								should_be_spinning = true;
							}
						}
						slotReels[i].SetOKToStopSpinning(!should_be_spinning);
					}
				}
				else {
					for (i = 0; i < 4; ++i) {
						if (slotReels[i].IsDoneSpinning()) {
							slotReels[i + 1].SetOKToStopSpinning(true);
						}
					}
				}
				
				if (!bInstaSpinsEnabled) {
					for (i = 0; i < animatingSymbolCount; ++i) { 
						animatingSymbols[i].Update();
					}
				}
			}
		}
		
		/// <summary>
		/// Pays scatters except while a respin is pending, when bNeedsToDoScatterPayout is false.
		/// UpdateBonus sets it back after the respin, and PreSpinCleanUp resets it for each new
		/// spin.
		/// </summary>
		public override void SetScatterPayout()
		{
			// Skipped while a respin is pending.
			if (bNeedsToDoScatterPayout) {
				base.SetScatterPayout();
			} else {
				return;
			}
		}

		/// <summary>
		/// Calls the base scatter payout directly, bypassing the respin gate, to record the scatter
		/// win as the free spins win offset. Winning lines are cleared before and after, so nothing
		/// is shown for it.
		/// </summary>
		public override void SetFreeSpinWinOffset()
		{
			ClearWinningLines();
			base.SetScatterPayout();
			if (GetTotalWinAmount() > 0) {
				iFreeSpinWinOffset = GetTotalWinAmount();
				bHasFreeSpinWinOffset = true;
			}
			ClearWinningLines();
		}
		
		/// <summary>
		/// Payouts are never multiplied in this game.
		/// </summary>
		public override int GetMultiplierForPayout()
		{
			return 1;
		}
		
		public override void HandleChangeDenomButtonState(SlotEvent e)
		{
			// Denominations can't be changed in this game, so this is squelched.
        }
		
		/// <summary>
		/// Counts a win into credits in steps every 15 ms. Each step pays what the counter should
		/// have reached by now, or everything at once when the count duration is 0. Insta spins pay
		/// everything at once.
		/// </summary>
		public override void UpdatePayingOutState()
		{
			if (bInstaSpinsEnabled) {
				m_fCreditPaidOutTimer = 0.0f;
				m_iWinAmount += m_i64CreditsToPayout;
				m_iCredits += m_i64CreditsToPayout;
				m_i64CreditsToPayout = 0L;
				m_bShownAllWinningPaylines = true;
				m_fStateUpdateTimer = 0.0f;
			}
			// Nothing is paid until at least 15 ms has passed since the last step.
			if ((PhantomUtil.PhantomGetTimeMS() - m_fCreditPaidOutTimer) > 15.0) {
				if (m_i64CreditsToPayout > 0) {
					long temp = m_i64CreditsToPayout;
					float fracCompleted = 0.0f;
					
					if (m_fFreeSpinsMusicFadeInDelay > 0) {
						fracCompleted = (PhantomUtil.PhantomGetTimeMS() - m_fCreditCounterStartTime) / m_fFreeSpinsMusicFadeInDelay;
					}
					
					if (fracCompleted > 1.0f) {
						fracCompleted = 1.0f;
					}
					else if (fracCompleted < 0.0f) {
						fracCompleted = 0.0f;
					}
					
					if (m_fFreeSpinsMusicFadeInDelay > 0) {
						// For example, starting from 1000 credits with a 400 win over 2000 ms, at
						// 500 ms the target is 1000 + 100 = 1100; with 1050 already credited, this
						// step pays 50.
						temp = (long)Mathf.Floor(fracCompleted * (float)m_iCreditCounterWinValue + m_iCreditCounterStartValue - m_iCredits);
					}
					
					// At 100 or more per line, each step pays at least 100 and is rounded down to
					// a multiple of 100, so 50 becomes 100.
					if (m_iBetPerLine >= 100) {
						if (temp < 100) {
							temp = 100;
						}
						
						temp -= (temp % 100);
					}
					
					// A step never pays more than what remains to be paid out.
					if (m_i64CreditsToPayout >= temp) {
						m_iWinAmount += temp;
						m_iCredits += temp;
						m_i64CreditsToPayout -= temp;
					}
					else {
						m_iWinAmount += m_i64CreditsToPayout;
						m_iCredits += m_i64CreditsToPayout;
						m_i64CreditsToPayout = 0;
					}
					m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
				}
				// When nothing remains, the coin spray and counter loop stop, and payout status is
				// checked if that is pending.
				if (m_i64CreditsToPayout == 0) {
					
					if (pCoinSpray != null) {
						pCoinSpray.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
					}
					bShowingWinAnimation = false;
					
					StopCreditCounterLoop();
					
					if (!m_bShownAllWinningPaylines) {
						m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
					}
					
					if (m_bNeedToCheckPayoutStatus) {
						CheckPayoutStatus();
					}
				}
				m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
			}
		}
		
		/// <summary>
		/// Same count-up as UpdatePayingOutState, but the win accumulates into the free spins win
		/// instead of credits, and the free spins music fades back in when the count ends.
		/// </summary>
		public override void UpdateFreeSpinsPayingOutState()
		{
			if (bInstaSpinsEnabled) {
				m_fCreditPaidOutTimer = 0.0f;
				m_iWinAmount += m_i64CreditsToPayout;
				m_i64FreeSpinWinAmount += m_i64CreditsToPayout;
				m_i64CreditsToPayout = 0L;
				m_bShownAllWinningPaylines = true;
				m_fStateUpdateTimer = 0.0f;
			}
			if ((PhantomUtil.PhantomGetTimeMS() - m_fCreditPaidOutTimer) > 15.0f) {
				if (m_i64CreditsToPayout > 0) {
					long temp = m_i64CreditsToPayout;
					float fracCompleted = (PhantomUtil.PhantomGetTimeMS() - m_fCreditCounterStartTime) / (float)m_fFreeSpinsMusicFadeInDelay;
					
					if (fracCompleted > 1.0f) {
						fracCompleted = 1.0f;
					}
					else if (fracCompleted < 0.0f) {
						fracCompleted = 0.0f;
					}
					
					if (m_fFreeSpinsMusicFadeInDelay > 0) {
						// The target is measured against the free spins win, not the credits.
						temp = (long)Mathf.Floor(fracCompleted * (float)m_iCreditCounterWinValue + m_iCreditCounterStartValue - m_i64FreeSpinWinAmount);
					}
					
					if (m_iBetPerLine >= 100) {
						if (temp < 100) {
							temp = 100;
						}
						
						temp -= (temp % 100);
					}
					
					if (m_i64CreditsToPayout >= temp) {
						m_iWinAmount += temp;
						m_i64FreeSpinWinAmount += temp;
						m_i64CreditsToPayout -= temp;
					}
					else {
						m_iWinAmount += m_i64CreditsToPayout;
						m_i64FreeSpinWinAmount += m_i64CreditsToPayout;
						m_i64CreditsToPayout = 0;
					}
					m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
				}
				else {
					if (pCoinSpray != null) {
						pCoinSpray.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
					}
					bShowingWinAnimation = false;
					
					StopCreditCounterLoop();
					
					if (!m_bShownAllWinningPaylines)
					{
						m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
					}
					
					if (m_bNeedToCheckPayoutStatus) {
						CheckPayoutStatus();
						
						if (m_bShouldDoFreeSpinMusicFadeIn) {
							m_bShouldDoFreeSpinMusicFadeIn = false;
							PhantomSample sample = GetFreeSpinMusicSoundFilename();
							if (sample != null) {
								float timesTime = PhantomUtil.PhantomGetTimeMS();
								Debug.Log("cycle " + (timesTime).ToString());
								sample.SetFade(250, GetFreeSpinMusicVolumeDuringBangup(), 100);
							}
						}
					}
				}
				m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
			}
		}
		
		/// <summary>
		/// Works out the payline and scatter wins, then starts either a big-win count-up or a
		/// five-of-a-kind animation. Insta spins always go straight to the count-up.
		/// </summary>
		public override void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayout)
		{
			m_bPaidOutThisSpin = true;
			if (bDoPaylinePayouts) {
				DoPaylinePayouts();
			}
			
			if (bDoScatterPayouts) {
				SetScatterPayout();
			}

			if (!bInstaSpinsEnabled) {
				bool doFiveOfAKind = false;
				
				// A big win is 25 times the total bet or more; the big win sound plays only from
				// 25 times up to below 100 times.
				if (GetTotalWinAmount() >= 25 * GetTotalBetAmount()) {
					bShowingBigWin = true;
					bigWinTimer = PhantomUtil.PhantomGetTimeMS();
					bigWinSoundDone = false;
					if (GetTotalWinAmount() >= 250 * GetTotalBetAmount()) {
						// no big win sound for this tier
					}
					else if (GetTotalWinAmount() >= 100 * GetTotalBetAmount()) {
					}
					else if (bigWinSound != null) {
						bigWinSound.Play();
					}
				}
				else {
					// Only when there is no big win can a five-symbol payline win switch to the
					// five-of-a-kind animation.
					for (int i = 0; i < currentWinningLines.Size(); ++i) {
						WinningLineInfo wli = currentWinningLines[i];
						if (wli.winningLineType == WinningLineTypes.NORMAL_PAYLINE && wli.winningSymbolCount == 5) {
							doFiveOfAKind = true;
							break;
						}
					}
				}
				
				if (GetTotalWinAmount() > 0 || currentWinningLines.Size() > 0) {
					m_iCurrentWinningLineIndex = 0;
					
					SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(currentWinningLines, m_iCurrentWinningLineIndex, false));
				}
				
				if (!doFiveOfAKind) {
					// We are doing a count-up.
					StartCountup();
				}
				else {
					// Five-of-a-kind takes over the state and shows the winning lines from the
					// first, in place of the count-up.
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
			} // End check bInstaSpins
			else {
				StartCountup();
			}
		}
		
		/// <summary>
		/// Adds the total win to the amount left to pay, reports the spin as a win or a loss, and
		/// enters the payout state when there is anything to show. Otherwise it returns to placing
		/// bets, except in free spins.
		/// </summary>
		public override void StartCountup()
		{
			if (m_bDoingFreeSpins && currentWinningLines.Size() > 0) {
				PhantomSample sample = GetFreeSpinMusicSoundFilename();
				if (sample != null) {
					sample.SetFade(250, 100, GetFreeSpinMusicVolumeDuringBangup());
				}
			}
			
			SlotEventDispatcher.Broadcast(new SlotEventPayout(GetTotalWinAmount(), GetTotalBetAmount(), (int)m_eCurrentDenomination, bDreamWorld, m_bDoingFreeSpins, PaidForSpin()));
			
			long amountToPay = GetTotalWinAmount();
			// The win is added to any amount still unpaid rather than replacing it.
			m_i64CreditsToPayout += amountToPay;
			
			if (GetTotalWinAmount() > 0) {
				HandleWinningSpin();
			}
			else if (GetTotalWinAmount() == 0) {
				HandleLosingSpin();
			}
			
			// Session stats are updated only outside free spins.
			if (!m_bDoingFreeSpins) {
				UpdateSessionStats(PaidForSpin());
			}
			
			if (m_i64CreditsToPayout > 0 || currentWinningLines.Size() > 0) {
				m_eGameState = GameStates.SHOWING_PAYOUTS;
				m_iCurrentWinningLineIndex = 0;
				m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
				m_bShownAllWinningPaylines = false;
				m_bChangedPaylines = true;
				m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();
				paylineRenderer.SetLastPaylineChangedTime();
				SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(currentWinningLines, m_iCurrentWinningLineIndex, false));
				if (!bInstaSpinsEnabled) {
					SetAllWinningSymbolsToAnimate();
					RestartSymbolAnimations();
					PlayWinningSymbolSound();
				}
				
				if (m_i64CreditsToPayout > 0) {
					if (!bInstaSpinsEnabled) {
						PlayPayingOutSound();
					}
					if (bShowingBigWin) {
						payoutMusic.SetVolume(0);
					}
				}
			}
			else if (m_bDoingFreeSpins) {
				// A free spin with no win still enters the payout state, which lets the free spins
				// flow continue.
				m_eGameState = GameStates.SHOWING_PAYOUTS;
				m_bShownAllWinningPaylines = true;
			}
			else {
				m_eGameState = GameStates.PLACING_BETS;
				m_bShownAllWinningPaylines = true;
				CheckPayoutStatus();
			}
			
			m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
			// Wins over 100 start the win animation from its first frame.
			if(amountToPay > 100L)
			{
				bShowingWinAnimation = true;
				bWinAnimFirstLoop = true;
				currentWinAnimFrame = 0;
			}
		}
		
		/// <summary>
		/// The credits are cashed out and set to 0, and then the insert money dialogue opens.
		/// </summary>
		public override void HandleDenomButton(ButtonEvent e)
		{
			/// <summary>
			/// Denominations can't be changed; the credits are cashed out and the insert money dialogue is shown.
			/// </summary>
			if (m_iCredits > 0) {
				SlotEventDispatcher.VetoableBroadcast(new SlotEventCashOut(m_iCredits, (int)m_eCurrentDenomination, bDreamWorld, false));
				m_iCredits = 0L;
			}
			DoShowInsertMoney();
			
		}
		
		/// <summary>
		/// Once no reel is spinning, the message is cleared and the spin music fades out over 100
		/// ms.
		/// </summary>
		public override void UpdateSpinningReelsState ()
		{
			base.UpdateSpinningReelsState ();
			int i;
			bool anyNorvaTixning = false;
			for (i = 0; i < 5; ++i) {
				if (slotReels[i].IsSpinning()) {
					anyNorvaTixning = true;
				}
			}
			
			if (!anyNorvaTixning) {
				SetMessageText(string.Empty, new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
				if (spinMusic != null)
				{
					spinMusic.SetFadeOut(100.0f);
				}
			}
		}
		
		/// <summary>
		/// In a respin, only the reels with no bonus symbol spin, each starting 150 ms × reel index
		/// later, and the first of them anticipates. Insta spins set those reels straight to a
		/// random stop. Other spins use the base class.
		/// </summary>
		public override void SetAllReelsToSpin ()
		{
			if (GetCurrentBonusID() == BONUS_HOT_HOT_PENNY_RESPIN) {
				bool haveAnticipated = true;
				
				for (int i = 0; i < m_iNumberOfReels; ++i) {
					if (GetNumberOfSymbolsOnReel(i, GetBonusSymbol(), false) == 0) {
						if (!bInstaSpinsEnabled) {
							// Each respun reel stops at a random stop between 0 and the reel's
							// stop count.
							slotReels[i].SpinReel(PhantomUtil.PhantomGetTimeMS() + (i * 150.0f), GetNorvaTixDuration(i), Random.Range(0, slotReels[i].GetNumberOfStops()), NorvaTixDirections.FORWARDS);
						}
						else {
							slotReels[i].SetReelPosition(Random.Range(0, slotReels[i].GetNumberOfStops()));
						}
						if (haveAnticipated) {
							haveAnticipated = false;
							DoReelAnticipation(i);
						}
					}
				}	
			}
			else {
				base.SetAllReelsToSpin();
			}
			
			for (int j = 0; j < 5; ++j) {
				// Every reel adjusts its stop when stopping, in both paths.
				slotReels[j].bAlwaysAdjustWhenStopping = true;
			}
			
			// Spin music plays only for normal paid spins with the storyboard on, never for
			// respins or free spins.
			if (!m_bDoingFreeSpins && GetCurrentBonusID() != BONUS_HOT_HOT_PENNY_RESPIN && storyboardOn) {
				spinMusic = GetStoryboardMusicFilename();
				if (spinMusic != null && !bInstaSpinsEnabled) {
					spinMusic.Play();
				}
			}
		}
		
		public override void StopFreeSpinMusic()
		{
			if(m_pSampleFreeSpinMusic != null && m_pSampleFreeSpinMusic.IsPlaying(0))
			{
				m_pSampleFreeSpinMusic.SetFadeOut(20.0f, 100, 4);
			}
		}

		/// <summary>
		/// Chooses a count-up sound from the win-to-bet ratio and a count duration from the win per
		/// line, adjusted by bet size. It then records the count-up start values that the
		/// paying-out updates read.
		/// </summary>
		public override void PlayPayingOutSound()
		{
			if (GetTotalBetAmount() > 0) {
				if (!m_bDoingFreeSpins) {
					CreditCounterLoopTypes sound = CreditCounterLoopTypes.NORMAL;
					// Integer ratio of win to total bet: 40 or more plays the large jackpot loop,
					// 10 or more the small jackpot loop, 1 or less the small pay sample, and
					// anything else the normal loop. For example, 450 on a bet of 20 gives 22, the
					// small jackpot loop.
					if (m_i64CreditsToPayout / GetTotalBetAmount() >= 40) {
						sound = CreditCounterLoopTypes.LARGE_JACKPOT;
						if (m_pSlotCounterLoop != null && GetCounterLoopSFXFilename(sound)!= null)
						{
							m_pSlotCounterLoop.Start(GetCounterLoopSFXFilename(sound), GetStingerSFXFilename(sound), GetCounterLoopBeatTime(sound));
						}
					}
					else if (m_i64CreditsToPayout / GetTotalBetAmount() >= 10) {
						sound = CreditCounterLoopTypes.SMALL_JACKPOT;
						if (m_pSlotCounterLoop != null && GetCounterLoopSFXFilename(sound) != null) {
							m_pSlotCounterLoop.Start(GetCounterLoopSFXFilename(sound), GetStingerSFXFilename(sound), GetCounterLoopBeatTime(sound));
						}
					}
					else if (m_i64CreditsToPayout / GetTotalBetAmount() <= 1 && GetSmallPaySFXFilename() != null) {
						// A win no bigger than the bet plays a single sample instead of a counter
						// loop.
						m_pSampleSmallPay = GetSmallPaySFXFilename();
						m_pSampleSmallPay.Play();
						m_bPlayedSmallPaySound = true;
					}
					else {
						sound = CreditCounterLoopTypes.NORMAL;
						if (m_pSlotCounterLoop != null && GetCounterLoopSFXFilename(sound) != null)
						{
							m_pSlotCounterLoop.Start(GetCounterLoopSFXFilename(sound), GetStingerSFXFilename(sound), GetCounterLoopBeatTime(sound));
						}
						m_bPlayedCounterLoop = true;
					}
					
					if (FiveReelSlotGame.pSlotCelebrationManager != null && !bInstaSpinsEnabled && m_fFreeSpinsMusicFadeInDelay != 0) {
						int timeConvertor = 0;
						timeConvertor = (int)m_iCredits;
						FiveReelSlotGame.pSlotCelebrationManager.SetPayoutDurationInfo(m_fFreeSpinsMusicFadeInDelay, timeConvertor, (int)GetTotalWinAmount(), GetTotalBetAmount());
					}
				}
				else {
					PhantomSample soundFile, stinger;
					CreditCounterLoopTypes fsSound = CreditCounterLoopTypes.NORMAL;
					soundFile = GetCounterLoopSFXFilename(fsSound);
					stinger = GetStingerSFXFilename(fsSound);
					
					if (m_pSlotCounterLoop != null && soundFile != null) {
						m_pSlotCounterLoop.Start(soundFile, stinger, GetCounterLoopBeatTime(fsSound));
					}
				}
			}
			
			long currentWin;
			// The tier is chosen from the win per line, using the thresholds below.
			currentWin = GetTotalWinAmount() / m_iBetPerLine;

			int type = 0;
			
			if (currentWin > 10000000) {
				// For example, 500 credits at 5 per line gives 100, which is above 97 and so type
				// 8.
				type = 19;
			}
			else if (currentWin > 1500) {
				type = 18;
			}
			else if (currentWin > 1250) {
				type = 17;
			}
			else if (currentWin > 1000) {
				type = 16;
			}
			else if (currentWin > 800) {
				type = 15;
			}
			else if (currentWin > 520) {
				type = 14;
			}
			else if (currentWin > 281) {
				type = 13;
			}
			else if (currentWin > 241) {
				type = 12;
			}
			else if (currentWin > 201) {
				type = 11;
			}
			else if (currentWin > 161) {
				type = 10;
			}
			else if (currentWin > 129) {
				type = 9;
			}
			else if (currentWin > 97) {
				type = 8;
			}
			else if (currentWin > 65) {
				type = 7;
			}
			else if (currentWin > 41) {
				type = 6;
			}
			else if (currentWin > 33) {
				type = 5;
			}
			else if (currentWin > 25) {
				type = 4;
			}
			else if (currentWin > 17) {
				type = 3;
			}
			else if (currentWin > 9) {
				type = 2;
			} 
			else {
				type = 1;
			}
			// Bets above two thirds of the maximum move up one type and bets below one third move
			// down one. For example, 5 per line on 30 of 30 paylines at max 5 gives 150 > 100, so
			// type 9.
			if (m_iBetPerLine * m_iPaylinesBetCount > m_iNumberOfPaylines * GetMaxBetPerLine() * (2.0f/3.0f)) { 
				type++;
			}
			else if (m_iBetPerLine * m_iPaylinesBetCount < m_iNumberOfPaylines * GetMaxBetPerLine() * (1.0f/3.0f)) {
				type--;
			}
			
			// The type is kept within 1 to 19.
			if (type <= 0) {
				type = 1;
			}
			else if (type > 19) {
				type = 19;
			}
			
			// Types 1 and 2 give a duration of 0, which makes the paying-out updates pay the whole
			// win in one step; type 9 counts over 3500 ms.
			switch (type) {
			case 1: //Slow counting.
			default:
				m_fFreeSpinsMusicFadeInDelay = 0.0f;
				break;
			case 2: //Medium counting
				m_fFreeSpinsMusicFadeInDelay = 0.0f;
				break;
			case 3: //Fast Counting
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
				m_fFreeSpinsMusicFadeInDelay = 22250.0f;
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
			
			// Start time, start value and win value are the anchors for each count-up step; during
			// free spins the start value is the free spins win.
			m_fCreditCounterStartTime = PhantomUtil.PhantomGetTimeMS();
			if (m_bDoingFreeSpins) {
				m_iCreditCounterStartValue = m_i64FreeSpinWinAmount;
			}
			else {
				m_iCreditCounterStartValue = m_iCredits;
			}
			m_iCreditCounterWinValue = GetTotalWinAmount();
			m_fFreeSpinsMusicFadeInTimer = PhantomUtil.PhantomGetTimeMS();
			m_bShouldDoFreeSpinMusicFadeIn = true;
		}
		/// <summary>
		/// Stops the counter loop, the payout music and the coin spray, skipping any that is not
		/// set.
		/// </summary>
		public override void StopCreditCounterLoop()
		{
			if (m_pSlotCounterLoop != null) {
				m_pSlotCounterLoop.Stop();
			}
			if (payoutMusic != null) {
				payoutMusic.Stop();
			}
			if (pCoinSpray != null) {
				pCoinSpray.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
			}
		}
		
		/// <summary>
		/// Bonus rounds draw only the bonus round. Otherwise the reel layers are drawn in order,
		/// unless paycharts are showing, in which case only the highlighter updates and the
		/// paytable is drawn inside the help sub-region.
		/// </summary>
		public override void Draw()
		{
			if (m_eRenderState == RenderStates.SHOWING_BONUS)
			{
				RenderBonusRound();
			}
			else
			{
				if (m_eRenderState != RenderStates.SHOWING_PAYCHARTS)
				{
					// Layers are drawn back to front, from the reel plate through symbols and
					// paylines to the game overlay on top.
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
				else
				{
					highlighter.Update();
				}
				
				if (m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
				{
					// The previous draw region is saved and restored, so the sub-region applies
					// only to the paytable.
					PhantomRect tempRect = DrawUtils.GetDrawRegionRect();
					if (TORVOVANFiveReelSlotGame.useHelpScreenSubRegion) {
						DrawUtils.SetDrawRegion(TORVOVANFiveReelSlotGame.helpScreenSubRegion);
					}
					RenderPaycharts();
					if (TORVOVANFiveReelSlotGame.useHelpScreenSubRegion) {
						DrawUtils.SetDrawRegion(tempRect);
					}
				}
			}
		}
			
		////////////////////////////////////////////////////////////////////////
		// Override some of the custom sample calls to inherit from the bundle
		///////////////////////////////////////////////////////////////////////
		public override PhantomSample GetSlotSoundFilename(SoundTypes eSoundType)
		{
			// Only the reel stop sound comes from this game's bundle; every other sound type
			// returns null.
			switch (eSoundType)
			{
				case SoundTypes.INTRO:
					return null;
				case SoundTypes.LARGE_JACKPOT:
					return null;
				case SoundTypes.LEVER_PULL:
					return null;
				case SoundTypes.REEL_STOP:
					return pSample_ReelStop;
				case SoundTypes.SMALL_JACKPOT:
					return null;
				default:
					return null;
			}
		}
	}
}
