/*
 * Defines the abstract base for a slot game with five reel sets: a large main set, three small
 * sets stacked on the right, and a free-spin set that replaces them all during free spins.
 * InitAssetBundles runs as a queued coroutine that reads two asset bundles into the texture, font
 * and sample fields, and the Init overrides then build textures, tile maps, fonts, texts, sprites
 * and buttons from those fields, each step using what the one before it made. InitReelSet builds
 * each reel set with per-reel clip rects and a landed handler that stops the next reel, so one
 * stop on reel 0 settles the whole set. The anticipation methods set flags and queue sprite
 * effects that the render overrides draw each frame, and PostSpinCleanup resets them.
 * CalibrateFreeSpins and CalibrateNormalSpins swap which sets are active and visible, and move the
 * dashboard between its two layouts.
 */
namespace RENNOTIA.Foundation.Slot.ValiantKnight
{
	using System.Collections;
	using UnityEngine;
	using RENNOTIA.Foundation.Slot;
	using RENNOTIA.Foundation.Slot.ValiantKnight;

	/*
	 * The Super Multi Pay game is made of a main 5 reel set, three mini 5 reel sets (for the top, middle and bottom mini set)
	 * and a free game 5 reel set that is only shown during free spins.
	 * */
	public abstract class VKWMSSuperMultiPaySlotGame : VKHydraReelSlotGame
	{
		/// <summary>
		/// Built at the end of InitAssetBundles from the eight AlphaAssets textures. Every texture
		/// and tile map that the Init methods create from a name string reads its region from here,
		/// so it must be loaded before InitPhantomTextures and InitPhantomTileMaps run.
		/// </summary>
		private PhantomJSONData jsonData;
		/// <summary>
		/// Second bundle. It is unloaded once its assets have been read, but the reference is kept
		/// so FlushAllTextures can still call Flush on it.
		/// </summary>
		private PhantomAssetBundle bundle;
		/// <summary>
		/// First bundle, read before the second. It holds the payline overlays, message fonts, help
		/// panel and nearly all the sounds.
		/// </summary>
		protected PhantomAssetBundle bundle_TORVOVANFiveReel;
		public VKWMSSuperMultiPayMathClass mathModel = null; //custom math class

		/// <summary>
		/// Passed with the bundle file name to PhantomAssetBundle.Init. Both are static, so every
		/// game instance in the process uses the same value.
		/// </summary>
		public static int SuperMultiPayBundleVersion = 1;
		public static int TORVOVANFiveReelBundleVersion = 2;
		/// <summary>
		/// When false, InitButtons creates no pButton_Paychart, the Calibrate methods leave that
		/// button alone, and the dashboard sprite and dashboard texts are not drawn. The big win
		/// controller is still updated with the same flag.
		/// </summary>
		public static bool CONFIG_bUseSuperMultiPayDashboardUI = true;

		// reel set constants for the multipay
		protected const int REEL_SET_MAIN = 0; // the main reel
		protected const int REEL_SET_MINI_TOP = 1; // the top pop out reel
		protected const int REEL_SET_MINI_MID = 2; // the middle pop out reel
		protected const int REEL_SET_MINI_BOT = 3; // the bottom peek out reel
		protected const int REEL_SET_FREE = 4; // the free spin reel

		/// <summary>
		/// Sizes every per-set array here. The set IDs are also used as indexes into pListReelSets,
		/// which only lines up when InitReelSet is called for IDs 0 to 4 in that order, because
		/// each call appends.
		/// </summary>
		protected const int REEL_SET_MAX = 5; // total reel sets

		// storyboard reel spin sounds
		protected const int STORYBOARD_MAIN = 0; // the main storyboard
		protected const int STORYBOARD_MINI_1 = 1; // the top pop out storyboard
		protected const int STORYBOARD_MINI_2 = 2; // the middle pop out storyboard
		protected const int STORYBOARD_MINI_3 = 3; // the bottom pop out storyboard
		/// <summary>
		/// Written by PlayNorvaTixningSoundForMinis just before StartStoryboardMusic. Only the
		/// values 0, 1 and 2 are ever stored here.
		/// </summary>
		protected int STORYBOARD_TRACKER; // track what reel set is currently visible, mainset or one of the minisets

		//for multi pay
		protected Texture2D torvovanMessageCenterFontTexture;
		protected Texture2D torvovanMessageStrokeFontTexture;
		protected Texture2D torvovanRollupNumbersFontTexture;

		protected Texture2D torvovanPaylineSurroundTexture;
		protected Texture2D texture2dCanvas_CreditsBetFont;
		protected Texture2D fontWinMeterFontL;

		// paycharts
		protected Texture2D t2d_helpButton;
		protected Texture2D t2d_helpButtonMO;
		protected Texture2D t2d_helpButtonDis;

		protected Texture2D t2d_Retrigger;

		//storyboard stuff
		protected Texture2D t2d_paychartPanel;

		// Textures
		protected PhantomTexture[] pTexture_GotoPaycharts_Textures = new PhantomTexture[3];
		/// <summary>
		/// Index 0 is the left button, 1 is return and 2 is right. All three are regions cut from
		/// the help panel texture in InitPhantomTextures.
		/// </summary>
		protected PhantomTexture[] pTexture_PaychartButtons = new PhantomTexture[3];
		protected PhantomTexture pTexture_UI_Dash;
		protected PhantomTexture torvovanInnerPaybox;
		protected PhantomTexture torvovanOuterPaybox;
		protected PhantomTexture torvovanPaylineSurround;
		protected PhantomTexture pTexture_Bigwin;
		protected PhantomTexture pTexture_FSRemaining;
		protected PhantomTexture pTexture_CreditsWon;
		protected PhantomTexture pTexture_paychartPanel;

		// TileMaps
		protected PhantomTileMap pTilemap_BonusAwarded;
		protected PhantomTileMap pTilemap_FreeSpinsAwarded;

		protected PhantomTileMap pTilemap_TouchToStartBonus;
		protected PhantomTileMap pTilemap_WinEffect;
		protected PhantomTileMap pTilemap_Transfer1High;
		protected PhantomTileMap pTilemap_Transfer2High;
		protected PhantomTileMap pTilemap_Transfer3High;

		protected PhantomSprite pSprite_UI_Dash;
		protected PhantomSprite pSprite_FS_Remaining;
		/// <summary>
		/// Has no texture. DoAnticipationOnSymbol uses its action queue only as a timer, and
		/// RenderReelPlateLayer updates it every frame so queued actions run and finish.
		/// </summary>
		protected PhantomSprite pSprTimerDummy;

		protected PhantomFont torvovanMessageStrokeFont;
		protected PhantomFont torvovanMessageCenterFont;
		protected PhantomFont torvovanRollupNumbersFont;

		//storyboard stuff
		protected PhantomSprite pSprite_PaychartButtonUI;

		// Textures
		protected Texture2D paychartButtonPanelTexture;

		// Button
		protected PhantomButton pButton_PaychartLeft;
		protected PhantomButton pButton_PaychartRight;
		protected PhantomButton pButton_PaychartReturn;

		/// <summary>
		/// Turns drawing of the single reel anticipation sprite on and off. DoAnticipationOnReel
		/// sets it, and StopReelAnticipation and PostSpinCleanup clear it.
		/// </summary>
		protected bool bDoingAnticipation = false;
		/// <summary>
		/// Turns on drawing of the set glow in RenderReelSetAnticipation and of all five dim
		/// sprites in RenderSymbolAndReelAnticipation. Only PostSpinCleanup clears it.
		/// </summary>
		protected bool bDoingAnticipationOnSets = false;

		// phantom points
		protected PhantomPoint[] pPoint_ReelSetMidPos = new PhantomPoint[REEL_SET_MAX];
		protected PhantomPoint pPoint_GlowTop;
		protected PhantomPoint pPoint_GlowMid;
		protected PhantomPoint pPoint_GlowBot;

		protected PhantomPoint pPoint_DimTop;
		protected PhantomPoint pPoint_DimMid;
		protected PhantomPoint pPoint_DimBot;
		/// <summary>
		/// Dashboard position in normal play. pPoint_DashMid_FS is the position during free spins,
		/// and the two Calibrate methods move pSprite_UI_Dash between them.
		/// </summary>
		protected PhantomPoint pPoint_DashMid;
		protected PhantomPoint pPoint_DashMid_FS;
		protected PhantomPoint pPoint_BigWinBanMid;

		//AddAnimateTileMaps
		protected PhantomTileMap pTilemap_ReelAnticipation;
		protected AnimatingTileMap pAnimTilemap_ReelAnticipation;
		/// <summary>
		/// There is only one reel anticipation sprite. Each DoAnticipationOnReel call moves it to
		/// the new reel, so only one reel shows the effect at a time.
		/// </summary>
		protected PhantomSprite pSprite_ReelAnticipation;

		protected PhantomTileMap pTilemap_SymbolAnticipation;
		protected AnimatingTileMap pAnimTilemap_SymbolAnticipation;

		// list of symbol anticipations per reel set
		protected PhantomArrayList<PhantomSprite>[] pList_SymbolAnticipations = new PhantomArrayList<PhantomSprite>[5];

		// black box texture for anticipation dims
		protected Texture2D t2d_blackBox;
		protected PhantomTexture pTexture_ReelSetGlow;
		protected PhantomTexture pTexture_ReelSetDim;

		protected PhantomSprite pSprite_ReelSetGlow;
		/// <summary>
		/// One black-box dim per reel set, placed on that set's mid point. They are drawn only
		/// while bDoingAnticipationOnSets is true.
		/// </summary>
		protected PhantomSprite[] pSprite_ReelSetDim = new PhantomSprite[REEL_SET_MAX];

		//paylines
		protected Texture2D torvovanPaylineTexture;

		/// <summary>
		/// This one payline texture is shared by the payline renderer of every reel set that
		/// InitReelSet creates.
		/// </summary>
		protected PhantomTexture torvovanPayline;

		//wmspaylines animations
		protected Texture2D torvovanInnerPayboxTexture;

		protected Texture2D torvovanOuterPayboxTexture;
		protected Texture2D torvovanPaylineAnimation1Texture;
		protected Texture2D torvovanPaylineAnimation2Texture;

		/// <summary>
		/// Built from two animation sheets, where the second sheet's frames are appended with
		/// AddTexture. It is passed to every set's payline renderer.
		/// </summary>
		protected PhantomTileMap torvovanPaylineAnimationTileMap;

		//clip rectangles, for drawing reelsets
		protected PhantomTexture pTexture_LargeReelFrame;
		protected PhantomTexture pTexture_SmallReelFrame;
		/// <summary>
		/// Indexes 0 and 4 (main and free) use the large frame and 1 to 3 use the small frame. The
		/// free frame starts at fade 0 and is shown by CalibrateFreeSpins.
		/// </summary>
		protected PhantomSprite[] pSprite_ReelFrames = new PhantomSprite[REEL_SET_MAX];

		//handler
		public VKWiReelSet.DelegateHandleReelLandedEvent handler;

		//for sounds
		protected PhantomSample pSample_Zbell;

		protected PhantomSample anticipationSound;
		protected PhantomSample bigWinSound;
		protected PhantomSample fiveOfAKindSample;

		// menu sounds
		protected PhantomSample m_pDenomSound;

		protected PhantomSample m_pMenuButtonSound;
		protected PhantomSample m_pMenuExitButtonSound;
		protected PhantomSample m_pMenuNextButtonSound;
		protected PhantomSample m_pMenuPreviousButtonSound;

		protected PhantomSample maxBetSample;
		protected PhantomSample mouseOverSample;
		protected PhantomSample mousePressSample;
		protected PhantomSample mouseReleaseSample;
		/// <summary>
		/// Thirty samples, loaded as line01 to line30. Every entry gets a PhantomSample, so no
		/// index in the array is null once loading has passed this loop.
		/// </summary>
		protected PhantomSample[] lineSamples = new PhantomSample[30];

		//TORVOVAN ADDITIONS
		protected PhantomSample[] norvaTixSamples = new PhantomSample[9];
		/// <summary>
		/// Five samples, loaded as linemech1 to linemech5.
		/// </summary>
		protected PhantomSample[] linemechSamples = new PhantomSample[5];

		/// <summary>
		/// Allocates the message text arrays with one slot per reel set. The slots stay null until
		/// InitPhantomTexts fills them, so nothing may draw these texts before that step.
		/// </summary>
		public VKWMSSuperMultiPaySlotGame()
		{
			torvovanMessageCenterText = new PhantomText[REEL_SET_MAX];
			torvovanMessageStrokeText = new PhantomText[REEL_SET_MAX];
		}

		/*
		 * You must implement this method and add it to the game's AddInitAssetBundlesMethods() method
		 * Loads all slot asset to be used for this kind of slot game
		 */
		public override void AddInitAssetBundlesMethods()
		{
			// Calls base first so the base class's own load methods stay registered as well as
			// this one.
			base.AddInitAssetBundlesMethods();

			// Queues InitAssetBundles with 155 as the queue's second argument. When the coroutine
			// actually runs is up to InitCoroutineQueue.
			InitCoroutineQueue.Add(InitAssetBundles(), (150 + 5));
		}

		/// <summary>
		/// Reads all assets of this game. It waits for the first bundle to be ready, loads from it
		/// and unloads it, then does the same with the second bundle, building the JSON data and
		/// the rollup font along the way. After most loads it calls InitCoroutineQueue.Increment
		/// and yields one frame only when that returns true, so the queue decides how the work is
		/// spread over frames. EndInitCoroutine marks the end.
		/// </summary>
		private IEnumerator InitAssetBundles()
		{
			// Runs first, before any yield, so the set mid points exist before InitPhantomSprites
			// places frames and dims on them. It is virtual, so a subclass's positions are the
			// ones used.
			InitPhantomPoints();
			
			bundle_TORVOVANFiveReel = new PhantomAssetBundle();
			bundle_TORVOVANFiveReel.Init("TORVOVANFiveReelSlotGame.unity3d", TORVOVANFiveReelBundleVersion);
			// Checks once per frame and has no timeout. If the bundle never reports ready, the
			// coroutine stays in this loop and nothing after it loads.
			while (!bundle_TORVOVANFiveReel.ReadyForLoad())
				yield return null;

			//storyboard
			t2d_paychartPanel = bundle_TORVOVANFiveReel.Load<Texture2D>("HelpInterface");
			// This pattern repeats after each load: the coroutine yields only when Increment
			// returns true, and otherwise goes straight on to the next asset in the same frame.
			if (InitCoroutineQueue.Increment())
				yield return null;
			
			// The inner and outer paybox textures become the paybox PhantomTextures in
			// InitPhantomTextures. Each is sized 146 by 134 reference pixels.
			torvovanInnerPayboxTexture = bundle_TORVOVANFiveReel.Load<Texture2D>("TORVOVANOverlayInner");
			if (InitCoroutineQueue.Increment())
				yield return null;
			torvovanOuterPayboxTexture = bundle_TORVOVANFiveReel.Load<Texture2D>("TORVOVANOverlayOuter");
			if (InitCoroutineQueue.Increment())
				yield return null;
			// The two payline animation sheets are combined into torvovanPaylineAnimationTileMap
			// in InitPhantomTileMaps.
			torvovanPaylineAnimation1Texture = bundle_TORVOVANFiveReel.Load<Texture2D>("PayboxAnim.000");
			if (InitCoroutineQueue.Increment())
				yield return null;
			torvovanPaylineAnimation2Texture = bundle_TORVOVANFiveReel.Load<Texture2D>("PayboxAnim.001");
			if (InitCoroutineQueue.Increment())
				yield return null;

			// The white and stroke message font textures back two fonts that use the same glyph
			// layout in InitPhantomFonts.
			torvovanMessageCenterFontTexture = bundle_TORVOVANFiveReel.Load<Texture2D>("Message_Font_White");
			if (InitCoroutineQueue.Increment())
				yield return null;

			torvovanMessageStrokeFontTexture = bundle_TORVOVANFiveReel.Load<Texture2D>("Message_Font_Stroke");
			if (InitCoroutineQueue.Increment())
				yield return null;
			// This overload is given a folder path as well as the asset name.
			texture2dCanvas_CreditsBetFont = bundle_TORVOVANFiveReel.Load<Texture2D>("Canvas_CreditsBetFont", "BundleAssets/Fonts/");
			if (InitCoroutineQueue.Increment())
				yield return null;

			fontWinMeterFontL = bundle_TORVOVANFiveReel.Load<Texture2D>("WinMeterLarge_New");
			if (InitCoroutineQueue.Increment())
				yield return null;
			// Loads bang1 to bang19 into indexes 0 to 18. Every stinger index gets a sample
			// object, but a sound is loaded only for i greater than 2, which gives stinger4 to
			// stinger19. Indexes 0 to 2 hold samples with no sound loaded.
			for (int i = 0; i < 19; i++)
			{
				bangSamples[i] = new PhantomSample();
				bangSamples[i].LoadSound(bundle_TORVOVANFiveReel, "bang" + (i + 1).ToString());
				if (InitCoroutineQueue.Increment())
					yield return null;

				stingerSamples[i] = new PhantomSample();
				if (i > 2)
				{
					stingerSamples[i].LoadSound(bundle_TORVOVANFiveReel, "stinger" + (i + 1).ToString());
					if (InitCoroutineQueue.Increment())
						yield return null;
				}
			}
			//paycharts assets
			paychartButtonPanelTexture = bundle_TORVOVANFiveReel.Load<Texture2D>("HelpInterface");
			if (InitCoroutineQueue.Increment())
				yield return null;

			torvovanPaylineSurroundTexture = bundle_TORVOVANFiveReel.Load<Texture2D>("TORVOVANPaylineSurround");
			if (InitCoroutineQueue.Increment())
				yield return null;

			//for sounds
			anticipationSound = new PhantomSample();
			bigWinSound = new PhantomSample();
			fiveOfAKindSample = new PhantomSample();

			// menu sounds
			m_pDenomSound = new PhantomSample();

			m_pMenuButtonSound = new PhantomSample();
			m_pMenuExitButtonSound = new PhantomSample();
			m_pMenuNextButtonSound = new PhantomSample();
			m_pMenuPreviousButtonSound = new PhantomSample();

			maxBetSample = new PhantomSample();
			mouseOverSample = new PhantomSample();
			mousePressSample = new PhantomSample();
			mouseReleaseSample = new PhantomSample();

			// Replaces payoutMusic with this game's counter loop object before any sound loads.
			payoutMusic = new TORVOVANSlotCounterLoop();

			// now do the LoadSound bit
			anticipationSound.LoadSound(bundle_TORVOVANFiveReel, "anticipation");
			if (InitCoroutineQueue.Increment())
				yield return null;

			bigWinSound.LoadSound(bundle_TORVOVANFiveReel, "BigWin2");
			if (InitCoroutineQueue.Increment())
				yield return null;

			fiveOfAKindSample.LoadSound(bundle_TORVOVANFiveReel, "SymbolTransition");
			if (InitCoroutineQueue.Increment())
				yield return null;

			// menu sounds
			m_pDenomSound.LoadSound(bundle_TORVOVANFiveReel, "denom");
			if (InitCoroutineQueue.Increment())
				yield return null;

			m_pMenuButtonSound.LoadSound(bundle_TORVOVANFiveReel, "help");
			if (InitCoroutineQueue.Increment())
				yield return null;
			m_pMenuExitButtonSound.LoadSound(bundle_TORVOVANFiveReel, "helpexit");
			if (InitCoroutineQueue.Increment())
				yield return null;
			m_pMenuNextButtonSound.LoadSound(bundle_TORVOVANFiveReel, "helpforward");
			if (InitCoroutineQueue.Increment())
				yield return null;
			m_pMenuPreviousButtonSound.LoadSound(bundle_TORVOVANFiveReel, "helpback");
			if (InitCoroutineQueue.Increment())
				yield return null;

			maxBetSample.LoadSound(bundle_TORVOVANFiveReel, "maxbet");
			if (InitCoroutineQueue.Increment())
				yield return null;
			mouseOverSample.LoadSound(bundle_TORVOVANFiveReel, "MouseOver");
			if (InitCoroutineQueue.Increment())
				yield return null;
			mousePressSample.LoadSound(bundle_TORVOVANFiveReel, "MousePress");
			if (InitCoroutineQueue.Increment())
				yield return null;
			mouseReleaseSample.LoadSound(bundle_TORVOVANFiveReel, "MouseRelease");
			if (InitCoroutineQueue.Increment())
				yield return null;

			// for lineSamples
			for (int i = 0; i < 30; i++)
			{
				lineSamples[i] = new PhantomSample();
				// Zero-pads the single-digit names. For example, i = 0 gives line01 and i = 8
				// gives line09, while i = 9 takes the else branch and gives line10, up to line30
				// at i = 29. These loops yield every pass whatever Increment returns, so this one
				// alone takes at least 30 frames.
				if (i < 9)
				{
					lineSamples[i].LoadSound(bundle_TORVOVANFiveReel, "line0" + (i + 1).ToString());
					InitCoroutineQueue.Increment();
					yield return null;
				}
				else
				{
					lineSamples[i].LoadSound(bundle_TORVOVANFiveReel, "line" + (i + 1).ToString());
					InitCoroutineQueue.Increment();
					yield return null;
				}
			}

			// for reel spin sounds
			for (int i = 0; i < 9; i++)
			{
				norvaTixSamples[i] = new PhantomSample();
				// Indexes 0..8 give the names norvatix1..norvatix9. This overload receives an
				// extra argument of 1, which the other sound loads here do not pass.
				norvaTixSamples[i].LoadSound(bundle_TORVOVANFiveReel, "norvatix" + (i + 1).ToString(), 1);
				// Yields every pass, so this loop takes nine frames.
				InitCoroutineQueue.Increment();
				yield return null;
			}

			// for bang and stinger sounds
			for (int i = 0; i < 19; i++)
			{
				// Puts new sample objects in bang and stinger indexes 0 to 18, replacing the
				// objects from the earlier loop, and loads bang1 to bang19 again. Each pass yields
				// twice, which makes 38 frames. Stingers are still loaded only from index 3.
				bangSamples[i] = new PhantomSample();
				bangSamples[i].LoadSound(bundle_TORVOVANFiveReel, "bang" + (i + 1).ToString());
				InitCoroutineQueue.Increment();
				yield return null;
				stingerSamples[i] = new PhantomSample();

				if (i > 2)
					stingerSamples[i].LoadSound(bundle_TORVOVANFiveReel, "stinger" + (i + 1).ToString());
				InitCoroutineQueue.Increment();
				yield return null;
			}

			// Each pass yields one frame, so this takes five frames.
			for (int i = 0; i < 5; i++)
			{
				linemechSamples[i] = new PhantomSample();
				linemechSamples[i].LoadSound(bundle_TORVOVANFiveReel, "linemech" + (i + 1).ToString());
				InitCoroutineQueue.Increment();
				yield return null;
			}

			// Called after the last load from the first bundle. Later, FlushAllTextures flushes
			// this bundle through the same field.
			bundle_TORVOVANFiveReel.Unload();
			
			bundle = new PhantomAssetBundle();
			bundle.Init("VKWMSSuperMultiPaySlotGame.unity3d", SuperMultiPayBundleVersion);
			while (!bundle.ReadyForLoad())
				yield return null;
			
			// load json file too
			string[] jsonFilenameArray = { "AlphaAssets1", "AlphaAssets2", "AlphaAssets3", "AlphaAssets4", "AlphaAssets5", "AlphaAssets6", "AlphaAssets7", "AlphaAssets8" };
			// Has the same length as the name array, so textureArray[i] is always the texture
			// loaded under jsonFilenameArray[i].
			Texture2D[] textureArray = new Texture2D[jsonFilenameArray.Length];

			for (int i = 0; i < jsonFilenameArray.Length; i++)
			{
				textureArray[i] = bundle.Load<Texture2D>(jsonFilenameArray[i]);
				if (InitCoroutineQueue.Increment())
					yield return null;
			}

			jsonData = new PhantomJSONData();
			// Must come after the loop above, because it receives the loaded textures together
			// with their names.
			jsonData.Load(bundle, jsonFilenameArray, string.Empty, textureArray);
			if (InitCoroutineQueue.Increment())
				yield return null;

			// The black box texture behind every dim sprite. pTexture_ReelSetDim is made directly
			// from it.
			t2d_blackBox = bundle.Load<Texture2D>("blackBox");
			if (InitCoroutineQueue.Increment())
				yield return null;

			torvovanRollupNumbersFontTexture = bundle.Load<Texture2D>("RollupNumbers");
			// The font is given a reference size twice the 1280 by 720 layout, so it receives 2560
			// by 1440.
			int fontScale = 2;
			torvovanRollupNumbersFont = new PhantomFont(bundle, "RollupNumbers", string.Empty, "RollupFont_", torvovanRollupNumbersFontTexture, 1280 * fontScale, 720 * fontScale);
			if (InitCoroutineQueue.Increment())
				yield return null;

			//for multipay overlays
			torvovanPaylineTexture = bundle.Load<Texture2D>("SMP_PaylineColors_100");
			if (InitCoroutineQueue.Increment())
				yield return null;

			//paycharts assets
			t2d_helpButton = bundle.Load<Texture2D>("MenuButton");
			if (InitCoroutineQueue.Increment())
				yield return null;

			t2d_helpButtonMO = bundle.Load<Texture2D>("MenuMO");
			if (InitCoroutineQueue.Increment())
				yield return null;

			t2d_helpButtonDis = bundle.Load<Texture2D>("MenuGrey");
			if (InitCoroutineQueue.Increment())
				yield return null;

			t2d_Retrigger = bundle.Load<Texture2D>("Retrigger");
			if (InitCoroutineQueue.Increment())
				yield return null;

			pSample_Zbell = new PhantomSample();
			// Loaded without an Increment call, just before the bundle is unloaded.
			pSample_Zbell.LoadSound(bundle, "ZBELL_03a2");

			bundle.Unload();
			// Tells the queue this coroutine is done, and yields once more if the queue asks for
			// it.
			if (InitCoroutineQueue.EndInitCoroutine())
				yield return null;
		}

		/*
		 * You must override this method to initialize all variables of a game
		 */
		public override void InitPreAssetVariables()
		{
			// Calls base first, then creates one empty anticipation list per reel set. The lists
			// must exist before DoAnticipationOnSymbol adds to them and before PostSpinCleanup
			// clears them.
			base.InitPreAssetVariables();

			for (int i = 0; i < REEL_SET_MAX; i++)
				pList_SymbolAnticipations[i] = new PhantomArrayList<PhantomSprite>();
		}

		public virtual void InitPhantomPoints()
		{
			// Positions are fractions of the screen. The main set's centre 0.375 and 0.40694445 is
			// 480 by 293 on a 1280 by 720 screen.
			pPoint_ReelSetMidPos[REEL_SET_MAIN] = new PhantomPoint(0.375f, 0.40694445f);
			// The three minis share x 0.7464844, which is 955.5 pixels. Only y changes: 114.5,
			// 307.5 and 501.5 pixels from the top.
			pPoint_ReelSetMidPos[REEL_SET_MINI_TOP] = new PhantomPoint(0.7464844f, 0.1590278f);
			pPoint_ReelSetMidPos[REEL_SET_MINI_MID] = new PhantomPoint(0.7464844f, 0.42708334f);
			pPoint_ReelSetMidPos[REEL_SET_MINI_BOT] = new PhantomPoint(0.7464844f, 0.6965278f);

			// The free set is centred horizontally at 640 pixels, at the same height as the main
			// set.
			pPoint_ReelSetMidPos[REEL_SET_FREE] = new PhantomPoint(0.5f, 0.40694445f);

			pPoint_GlowTop = new PhantomPoint(0.7398437f, 0.15555556f);
			pPoint_GlowMid = new PhantomPoint(0.7398437f, 0.41666666f);
			pPoint_GlowBot = new PhantomPoint(0.7398437f, 0.6944444f);

			// The two dashboard positions differ only in x: 479 pixels normally and 640 pixels in
			// free spins.
			pPoint_DashMid = new PhantomPoint(0.37421876f, 0.74444443f);
			pPoint_DashMid_FS = new PhantomPoint(0.5f, 0.74444443f);
		}

		/*
		 * You must override this method to initialize PhantomTextures
		 */
		public override void InitPhantomTextures()
		{
			// Calls base first. Textures are sized against a 1280 by 720 reference, and the ones
			// built from a name need jsonData, so this must run after InitAssetBundles.
			base.InitPhantomTextures();

			int iWidth = 1280;
			int iHeight = 720;
			
			pTexture_ReelSetGlow = new PhantomTexture(jsonData, "SmallReelGlow", iWidth, iHeight);
			pTexture_ReelSetDim = new PhantomTexture(t2d_blackBox);

			pTexture_LargeReelFrame = new PhantomTexture(jsonData, "LargeReelFrame", iWidth, iHeight);
			pTexture_SmallReelFrame = new PhantomTexture(jsonData, "SmallReelFrame", iWidth, iHeight);

			pTexture_UI_Dash = new PhantomTexture(jsonData, "Dash", iWidth, iHeight);

			// The normal, mouse-over and disabled help button images are drawn 72 by 70 reference
			// pixels, which is 0.05625 by about 0.0972 of the screen.
			pTexture_GotoPaycharts_Textures[0] = new PhantomTexture(t2d_helpButton, 72f / iWidth, 70f / iHeight);
			pTexture_GotoPaycharts_Textures[1] = new PhantomTexture(t2d_helpButtonMO, 72f / iWidth, 70f / iHeight);
			pTexture_GotoPaycharts_Textures[2] = new PhantomTexture(t2d_helpButtonDis, 72f / iWidth, 70f / iHeight);

			//paylines
			torvovanPayline = new PhantomTexture(torvovanPaylineTexture);

			//wmspaylines animations
			torvovanInnerPaybox = new PhantomTexture(torvovanInnerPayboxTexture, 146f / iWidth, 134f / iHeight);
			torvovanOuterPaybox = new PhantomTexture(torvovanOuterPayboxTexture, 146f / iWidth, 134f / iHeight);

			// An 18 by 18 reference-pixel surround texture that each set's highlighter uses.
			torvovanPaylineSurround = new PhantomTexture(torvovanPaylineSurroundTexture, 18f / iWidth, 18f / iHeight);
			
			//paycharts assets
			pTexture_PaychartButtons[0] = new PhantomTexture(paychartButtonPanelTexture, 55f / iWidth, 26f / iHeight, new PhantomRect(926f / 1024f, 4f / 512f, 96f / 1024f, 88f / 512f));
			pTexture_PaychartButtons[1] = new PhantomTexture(paychartButtonPanelTexture, 176f / iWidth, 31f / iHeight, new PhantomRect(4f / 1024f, 192f / 512f, 294f / 1024f, 100f / 512f));
			pTexture_PaychartButtons[2] = new PhantomTexture(paychartButtonPanelTexture, 55f / iWidth, 26f / iHeight, new PhantomRect(926f / 1024f, 100f / 512f, 96f / 1024f, 88f / 512f));

			pTexture_Bigwin = new PhantomTexture(jsonData, "Bigwin", iWidth, iHeight);
			pTexture_FSRemaining = new PhantomTexture(jsonData, "FSRemaining", iWidth, iHeight);
			pTexture_CreditsWon = new PhantomTexture(jsonData, "CreditsWon", iWidth, iHeight);
			// Cuts the 838 by 176 pixel strip at 0 by 4 from the 1024 by 512 help sheet and draws
			// it at 418 by 43 reference pixels. InitPhantomSprites then scales it by 1.2.
			pTexture_paychartPanel = new PhantomTexture(t2d_paychartPanel, 418f / iWidth, 43f / iHeight, new PhantomRect(0f, 4f / 512f, 838f / 1024f, 176f / 512f));
		}

		/*
		 * You must override this method to initialize PhantomTileMaps
		 */
		public override void InitPhantomTileMaps()
		{
			// Calls base first. Every tile map here except the payline animation is looked up by
			// name prefix in jsonData against a 1280 by 720 reference.
			base.InitPhantomTileMaps();

			int iWidth = 1280;
			int iHeight = 720;

			pTilemap_BonusAwarded = new PhantomTileMap(jsonData, "BonusAwarded_", iWidth, iHeight, 1f, 1f);
			pTilemap_FreeSpinsAwarded = new PhantomTileMap(jsonData, "FreeSpinsAwarded_", iWidth, iHeight, 1f, 1f);
			pTilemap_ReelAnticipation = new PhantomTileMap(jsonData, "ReelAnticipation_", iWidth, iHeight, 1f, 1f);
			pTilemap_SymbolAnticipation = new PhantomTileMap(jsonData, "SymbolAnticipation_", iWidth, iHeight, 1f, 1f);
			pTilemap_TouchToStartBonus = new PhantomTileMap(jsonData, "TouchToStart_", iWidth, iHeight, 1f, 1f);
			pTilemap_WinEffect = new PhantomTileMap(jsonData, "WinEffect_", iWidth, iHeight, 1f, 1f);

			pTilemap_BonusAwarded = new PhantomTileMap(jsonData, "BonusAwarded_", iWidth, iHeight, 1f, 1f);
			pTilemap_FreeSpinsAwarded = new PhantomTileMap(jsonData, "FreeSpinsAwarded_", iWidth, iHeight, 1f, 1f);

			// Transfer tile maps for sets one, two and three symbols high, built the same way as
			// the maps above.
			pTilemap_Transfer1High = new PhantomTileMap(jsonData, "Transfer1High_", iWidth, iHeight, 1f, 1f);
			pTilemap_Transfer2High = new PhantomTileMap(jsonData, "Transfer2High_", iWidth, iHeight, 1f, 1f);
			pTilemap_Transfer3High = new PhantomTileMap(jsonData, "Transfer3High_", iWidth, iHeight, 1f, 1f);

			//wmspaylines animations
			torvovanPaylineAnimationTileMap = new PhantomTileMap(torvovanPaylineAnimation1Texture, 191f / 1280f, 177f / 720f, 128f, 128f, 8, 8, 0, 1024f, 1024f);
			torvovanPaylineAnimationTileMap.AddTexture(torvovanPaylineAnimation2Texture, 8, 4, 1024, 512);
		}

		/*
		 * You must override this method to initialize AnimatingTileMap
		 */
		public override void InitAnimatingTileMaps()
		{
			// Calls base first. Both animated maps are built from their own tile map, passed
			// twice, with the same settings. They need InitPhantomTileMaps to have run already.
			base.InitAnimatingTileMaps();

			pAnimTilemap_ReelAnticipation = new AnimatingTileMap(pTilemap_ReelAnticipation, pTilemap_ReelAnticipation, 0, 0, 6, 16f, true, 0, 0, 0);
			pAnimTilemap_SymbolAnticipation = new AnimatingTileMap(pTilemap_SymbolAnticipation, pTilemap_SymbolAnticipation, 0, 0, 6, 16f, true, 0, 0, 0);
		}

		/*
		 * You must override this method to initialize PhantomFonts
		 */
		public override void InitPhantomFonts()
		{
			base.InitPhantomFonts();

			// The credits and bet font sits on a 256 by 32 sheet. Digits are 14 pixels wide on a
			// 15-pixel stride, so digit n starts at 15n pixels: for example, '3' starts at 45 out
			// of 256.
			torvovanDashboardCreditsFont = new PhantomFont(texture2dCanvas_CreditsBetFont, 256f, 32f);
			torvovanDashboardCreditsFont.AddCharacter('0', new PhantomRect(0.0f / 256f, 0, 14f / 256f, 32f / 32f));
			torvovanDashboardCreditsFont.AddCharacter('1', new PhantomRect(15f / 256f, 0, 14f / 256f, 32f / 32f));
			torvovanDashboardCreditsFont.AddCharacter('2', new PhantomRect(30f / 256f, 0, 14f / 256f, 32f / 32f));
			torvovanDashboardCreditsFont.AddCharacter('3', new PhantomRect(45f / 256f, 0, 14f / 256f, 32f / 32f));
			torvovanDashboardCreditsFont.AddCharacter('4', new PhantomRect(60f / 256f, 0, 14f / 256f, 32f / 32f));
			torvovanDashboardCreditsFont.AddCharacter('5', new PhantomRect(75f / 256f, 0, 14f / 256f, 32f / 32f));
			torvovanDashboardCreditsFont.AddCharacter('6', new PhantomRect(90f / 256f, 0, 14f / 256f, 32f / 32f));
			torvovanDashboardCreditsFont.AddCharacter('7', new PhantomRect(105f / 256f, 0, 14f / 256f, 32f / 32f));
			torvovanDashboardCreditsFont.AddCharacter('8', new PhantomRect(120f / 256f, 0, 14f / 256f, 32f / 32f));
			torvovanDashboardCreditsFont.AddCharacter('9', new PhantomRect(135f / 256f, 0, 14f / 256f, 32f / 32f));
			// The punctuation glyphs keep the 15-pixel stride but are narrower: '$' is 9 pixels
			// wide, ',' is 7 and '.' is 6.
			torvovanDashboardCreditsFont.AddCharacter('$', new PhantomRect(150f / 256f, 0, 9f / 256f, 32f / 32f));
			torvovanDashboardCreditsFont.AddCharacter(',', new PhantomRect(165f / 256f, 0, 7f / 256f, 32f / 32f));
			torvovanDashboardCreditsFont.AddCharacter('.', new PhantomRect(180f / 256f, 0, 6f / 256f, 32f / 32f));

			// Here AddCharacter takes a pixel width per glyph instead of a rect. Digits, '+' and
			// 'x' share a width of 51, and '$', '.' and ',' are narrower.
			winMeterFont = new PhantomFont(fontWinMeterFontL, 54, 128, 15, 1024, 128);
			winMeterFont.SetPixelPerScreenDimensions(1280f, 720f);
			winMeterFont.AddCharacter('$', 37);
			winMeterFont.AddCharacter('.', 25);
			winMeterFont.AddCharacter('0', 51);
			winMeterFont.AddCharacter('1', 51);
			winMeterFont.AddCharacter('2', 51);
			winMeterFont.AddCharacter('3', 51);
			winMeterFont.AddCharacter('4', 51);
			winMeterFont.AddCharacter('5', 51);
			winMeterFont.AddCharacter('6', 51);
			winMeterFont.AddCharacter('7', 51);
			winMeterFont.AddCharacter('8', 51);
			winMeterFont.AddCharacter('9', 51);
			winMeterFont.AddCharacter('+', 51);
			winMeterFont.AddCharacter('x', 51);
			winMeterFont.AddCharacter(',', 26);

			// The sheet is 1024 by 96 with three glyph rows at y 0, 32 and 64 pixels. Each glyph
			// is 0.28126666 of the sheet tall, which is 27 of 96 pixels.
			torvovanMessageStrokeFont = new PhantomFont(torvovanMessageStrokeFontTexture, 1024, 96);
			torvovanMessageStrokeFont.SetPixelPerScreenDimensions(1280f, 720f);
			torvovanMessageStrokeFont.SetOverlap(12, 0);
			// Glyphs run in ASCII order, and each x is the previous x plus the previous width: '!'
			// starts at 0 with width 0.0264, so '"' starts at 0.0264. The first row ends at 'G',
			// 'H' starts the second row and 'm' starts the third.
			torvovanMessageStrokeFont.AddCharacter('!', new PhantomRect(0f, 0f / 96f, 0.0264f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('\"', new PhantomRect(0.0264f, 0f / 96f, 0.0254f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('#', new PhantomRect(0.0518f, 0f / 96f, 0.0234f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('$', new PhantomRect(0.0752f, 0f / 96f, 0.0264f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('%', new PhantomRect(0.1016f, 0f / 96f, 0.0283f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('&', new PhantomRect(0.1299f, 0f / 96f, 0.0273f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('\'', new PhantomRect(0.1572f, 0f / 96f, 0.0166f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('(', new PhantomRect(0.1738f, 0f / 96f, 0.0234f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter(')', new PhantomRect(0.1973f, 0f / 96f, 0.0234f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('*', new PhantomRect(0.2207f, 0f / 96f, 0.0205f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('+', new PhantomRect(0.2412f, 0f / 96f, 0.0234f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter(',', new PhantomRect(0.2646f, 0f / 96f, 0.0205f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('-', new PhantomRect(0.2852f, 0f / 96f, 0.0195f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('.', new PhantomRect(0.3047f, 0f / 96f, 0.0186f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('/', new PhantomRect(0.3232f, 0f / 96f, 0.0205f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('0', new PhantomRect(0.3438f, 0f / 96f, 0.0254f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('1', new PhantomRect(0.3691f, 0f / 96f, 0.0225f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('2', new PhantomRect(0.3916f, 0f / 96f, 0.0264f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('3', new PhantomRect(0.418f, 0f / 96f, 0.0264f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('4', new PhantomRect(0.4443f, 0f / 96f, 0.0273f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('5', new PhantomRect(0.4717f, 0f / 96f, 0.0273f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('6', new PhantomRect(0.499f, 0f / 96f, 0.0264f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('7', new PhantomRect(0.5254f, 0f / 96f, 0.0273f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('8', new PhantomRect(0.5527f, 0f / 96f, 0.0264f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('9', new PhantomRect(0.5791f, 0f / 96f, 0.0254f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter(':', new PhantomRect(0.6045f, 0f / 96f, 0.0234f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter(';', new PhantomRect(0.6279f, 0f / 96f, 0.0234f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('<', new PhantomRect(0.6514f, 0f / 96f, 0.0254f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('=', new PhantomRect(0.6768f, 0f / 96f, 0.0254f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('>', new PhantomRect(0.7021f, 0f / 96f, 0.0264f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('?', new PhantomRect(0.7285f, 0f / 96f, 0.0254f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('@', new PhantomRect(0.7539f, 0f / 96f, 0.0283f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('A', new PhantomRect(0.7822f, 0f / 96f, 0.0283f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('B', new PhantomRect(0.8105f, 0f / 96f, 0.0293f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('C', new PhantomRect(0.8398f, 0f / 96f, 0.0273f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('D', new PhantomRect(0.8672f, 0f / 96f, 0.0293f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('E', new PhantomRect(0.8965f, 0f / 96f, 0.0293f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('F', new PhantomRect(0.9258f, 0f / 96f, 0.0283f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('G', new PhantomRect(0.9541f, 0f / 96f, 0.0264f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('H', new PhantomRect(0f, 32f / 96f, 0.0303f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('I', new PhantomRect(0.0303f, 32f / 96f, 0.0234f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('J', new PhantomRect(0.0537f, 32f / 96f, 0.0273f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('K', new PhantomRect(0.0811f, 32f / 96f, 0.0303f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('L', new PhantomRect(0.1113f, 32f / 96f, 0.0254f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('M', new PhantomRect(0.1367f, 32f / 96f, 0.0332f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('N', new PhantomRect(0.1699f, 32f / 96f, 0.0313f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('O', new PhantomRect(0.2012f, 32f / 96f, 0.0283f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('P', new PhantomRect(0.2295f, 32f / 96f, 0.0283f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('Q', new PhantomRect(0.2578f, 32f / 96f, 0.0283f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('R', new PhantomRect(0.2861f, 32f / 96f, 0.0303f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('S', new PhantomRect(0.3164f, 32f / 96f, 0.0273f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('T', new PhantomRect(0.3438f, 32f / 96f, 0.0273f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('U', new PhantomRect(0.3711f, 32f / 96f, 0.0303f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('V', new PhantomRect(0.4014f, 32f / 96f, 0.0283f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('W', new PhantomRect(0.4297f, 32f / 96f, 0.0332f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('X', new PhantomRect(0.4629f, 32f / 96f, 0.0332f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('Y', new PhantomRect(0.4961f, 32f / 96f, 0.0283f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('Z', new PhantomRect(0.5244f, 32f / 96f, 0.0293f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('[', new PhantomRect(0.5537f, 32f / 96f, 0.0264f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('\\', new PhantomRect(0.5801f, 32f / 96f, 0.0166f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter(']', new PhantomRect(0.5967f, 32f / 96f, 0.0264f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('^', new PhantomRect(0.623f, 32f / 96f, 0.0234f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('_', new PhantomRect(0.6465f, 32f / 96f, 0.0234f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('`', new PhantomRect(0.6699f, 32f / 96f, 0.0166f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('a', new PhantomRect(0.6865f, 32f / 96f, 0.0254f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('b', new PhantomRect(0.7119f, 32f / 96f, 0.0264f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('c', new PhantomRect(0.7383f, 32f / 96f, 0.0254f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('d', new PhantomRect(0.7637f, 32f / 96f, 0.0283f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('e', new PhantomRect(0.792f, 32f / 96f, 0.0254f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('f', new PhantomRect(0.8174f, 32f / 96f, 0.0244f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('g', new PhantomRect(0.8418f, 32f / 96f, 0.0273f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('h', new PhantomRect(0.8691f, 32f / 96f, 0.0264f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('i', new PhantomRect(0.8955f, 32f / 96f, 0.0215f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('j', new PhantomRect(0.917f, 32f / 96f, 0.0254f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('k', new PhantomRect(0.9424f, 32f / 96f, 0.0273f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('l', new PhantomRect(0.9697f, 32f / 96f, 0.0215f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('m', new PhantomRect(0f, 64f / 96f, 0.0322f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('n', new PhantomRect(0.0322f, 64f / 96f, 0.0264f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('o', new PhantomRect(0.0586f, 64f / 96f, 0.0254f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('p', new PhantomRect(0.084f, 64f / 96f, 0.0273f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('q', new PhantomRect(0.1113f, 64f / 96f, 0.0264f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('r', new PhantomRect(0.1377f, 64f / 96f, 0.0244f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('s', new PhantomRect(0.1621f, 64f / 96f, 0.0254f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('t', new PhantomRect(0.1875f, 64f / 96f, 0.0215f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('u', new PhantomRect(0.209f, 64f / 96f, 0.0264f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('v', new PhantomRect(0.2354f, 64f / 96f, 0.0244f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('w', new PhantomRect(0.2598f, 64f / 96f, 0.0303f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('x', new PhantomRect(0.29f, 64f / 96f, 0.0283f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('y', new PhantomRect(0.3184f, 64f / 96f, 0.0283f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('z', new PhantomRect(0.3467f, 64f / 96f, 0.0254f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('{', new PhantomRect(0.3721f, 64f / 96f, 0.0225f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('|', new PhantomRect(0.3945f, 64f / 96f, 0.0186f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('}', new PhantomRect(0.4131f, 64f / 96f, 0.0225f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('~', new PhantomRect(0.4355f, 64f / 96f, 0.5635f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter(' ', new PhantomRect(0.555f, 64f / 96f, 0.0203f, 0.28126666f));

			// Uses the same row layout, glyph widths and overlap as the stroke font, applied to
			// the white texture. A stroke text and a centre text with the same string therefore
			// lay out the same way.
			torvovanMessageCenterFont = new PhantomFont(torvovanMessageCenterFontTexture, 1024, 96);
			torvovanMessageCenterFont.SetPixelPerScreenDimensions(1280f, 720f);
			torvovanMessageCenterFont.SetOverlap(12, 0);
			torvovanMessageCenterFont.AddCharacter('!', new PhantomRect(0f, 0f / 96f, 0.0264f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('\"', new PhantomRect(0.0264f, 0f / 96f, 0.0254f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('#', new PhantomRect(0.0518f, 0f / 96f, 0.0234f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('$', new PhantomRect(0.0752f, 0f / 96f, 0.0264f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('%', new PhantomRect(0.1016f, 0f / 96f, 0.0283f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('&', new PhantomRect(0.1299f, 0f / 96f, 0.0273f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('\'', new PhantomRect(0.1572f, 0f / 96f, 0.0166f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('(', new PhantomRect(0.1738f, 0f / 96f, 0.0234f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter(')', new PhantomRect(0.1973f, 0f / 96f, 0.0234f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('*', new PhantomRect(0.2207f, 0f / 96f, 0.0205f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('+', new PhantomRect(0.2412f, 0f / 96f, 0.0234f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter(',', new PhantomRect(0.2646f, 0f / 96f, 0.0205f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('-', new PhantomRect(0.2852f, 0f / 96f, 0.0195f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('.', new PhantomRect(0.3047f, 0f / 96f, 0.0186f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('/', new PhantomRect(0.3232f, 0f / 96f, 0.0205f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('0', new PhantomRect(0.3438f, 0f / 96f, 0.0254f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('1', new PhantomRect(0.3691f, 0f / 96f, 0.0225f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('2', new PhantomRect(0.3916f, 0f / 96f, 0.0264f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('3', new PhantomRect(0.418f, 0f / 96f, 0.0264f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('4', new PhantomRect(0.4443f, 0f / 96f, 0.0273f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('5', new PhantomRect(0.4717f, 0f / 96f, 0.0273f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('6', new PhantomRect(0.499f, 0f / 96f, 0.0264f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('7', new PhantomRect(0.5254f, 0f / 96f, 0.0273f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('8', new PhantomRect(0.5527f, 0f / 96f, 0.0264f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('9', new PhantomRect(0.5791f, 0f / 96f, 0.0254f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter(':', new PhantomRect(0.6045f, 0f / 96f, 0.0234f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter(';', new PhantomRect(0.6279f, 0f / 96f, 0.0234f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('<', new PhantomRect(0.6514f, 0f / 96f, 0.0254f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('=', new PhantomRect(0.6768f, 0f / 96f, 0.0254f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('>', new PhantomRect(0.7021f, 0f / 96f, 0.0264f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('?', new PhantomRect(0.7285f, 0f / 96f, 0.0254f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('@', new PhantomRect(0.7539f, 0f / 96f, 0.0283f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('A', new PhantomRect(0.7822f, 0f / 96f, 0.0283f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('B', new PhantomRect(0.8105f, 0f / 96f, 0.0293f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('C', new PhantomRect(0.8398f, 0f / 96f, 0.0273f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('D', new PhantomRect(0.8672f, 0f / 96f, 0.0293f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('E', new PhantomRect(0.8965f, 0f / 96f, 0.0293f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('F', new PhantomRect(0.9258f, 0f / 96f, 0.0283f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('G', new PhantomRect(0.9541f, 0f / 96f, 0.0264f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('H', new PhantomRect(0f, 32f / 96f, 0.0303f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('I', new PhantomRect(0.0303f, 32f / 96f, 0.0234f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('J', new PhantomRect(0.0537f, 32f / 96f, 0.0273f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('K', new PhantomRect(0.0811f, 32f / 96f, 0.0303f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('L', new PhantomRect(0.1113f, 32f / 96f, 0.0254f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('M', new PhantomRect(0.1367f, 32f / 96f, 0.0332f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('N', new PhantomRect(0.1699f, 32f / 96f, 0.0313f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('O', new PhantomRect(0.2012f, 32f / 96f, 0.0283f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('P', new PhantomRect(0.2295f, 32f / 96f, 0.0283f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('Q', new PhantomRect(0.2578f, 32f / 96f, 0.0283f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('R', new PhantomRect(0.2861f, 32f / 96f, 0.0303f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('S', new PhantomRect(0.3164f, 32f / 96f, 0.0273f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('T', new PhantomRect(0.3438f, 32f / 96f, 0.0273f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('U', new PhantomRect(0.3711f, 32f / 96f, 0.0303f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('V', new PhantomRect(0.4014f, 32f / 96f, 0.0283f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('W', new PhantomRect(0.4297f, 32f / 96f, 0.0332f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('X', new PhantomRect(0.4629f, 32f / 96f, 0.0332f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('Y', new PhantomRect(0.4961f, 32f / 96f, 0.0283f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('Z', new PhantomRect(0.5244f, 32f / 96f, 0.0293f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('[', new PhantomRect(0.5537f, 32f / 96f, 0.0264f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('\\', new PhantomRect(0.5801f, 32f / 96f, 0.0166f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter(']', new PhantomRect(0.5967f, 32f / 96f, 0.0264f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('^', new PhantomRect(0.623f, 32f / 96f, 0.0234f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('_', new PhantomRect(0.6465f, 32f / 96f, 0.0234f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('`', new PhantomRect(0.6699f, 32f / 96f, 0.0166f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('a', new PhantomRect(0.6865f, 32f / 96f, 0.0254f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('b', new PhantomRect(0.7119f, 32f / 96f, 0.0264f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('c', new PhantomRect(0.7383f, 32f / 96f, 0.0254f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('d', new PhantomRect(0.7637f, 32f / 96f, 0.0283f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('e', new PhantomRect(0.792f, 32f / 96f, 0.0254f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('f', new PhantomRect(0.8174f, 32f / 96f, 0.0244f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('g', new PhantomRect(0.8418f, 32f / 96f, 0.0273f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('h', new PhantomRect(0.8691f, 32f / 96f, 0.0264f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('i', new PhantomRect(0.8955f, 32f / 96f, 0.0215f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('j', new PhantomRect(0.917f, 32f / 96f, 0.0254f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('k', new PhantomRect(0.9424f, 32f / 96f, 0.0273f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('l', new PhantomRect(0.9697f, 32f / 96f, 0.0215f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('m', new PhantomRect(0f, 64f / 96f, 0.0322f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('n', new PhantomRect(0.0322f, 64f / 96f, 0.0264f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('o', new PhantomRect(0.0586f, 64f / 96f, 0.0254f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('p', new PhantomRect(0.084f, 64f / 96f, 0.0273f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('q', new PhantomRect(0.1113f, 64f / 96f, 0.0264f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('r', new PhantomRect(0.1377f, 64f / 96f, 0.0244f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('s', new PhantomRect(0.1621f, 64f / 96f, 0.0254f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('t', new PhantomRect(0.1875f, 64f / 96f, 0.0215f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('u', new PhantomRect(0.209f, 64f / 96f, 0.0264f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('v', new PhantomRect(0.2354f, 64f / 96f, 0.0244f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('w', new PhantomRect(0.2598f, 64f / 96f, 0.0303f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('x', new PhantomRect(0.29f, 64f / 96f, 0.0283f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('y', new PhantomRect(0.3184f, 64f / 96f, 0.0283f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('z', new PhantomRect(0.3467f, 64f / 96f, 0.0254f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('{', new PhantomRect(0.3721f, 64f / 96f, 0.0225f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('|', new PhantomRect(0.3945f, 64f / 96f, 0.0186f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('}', new PhantomRect(0.4131f, 64f / 96f, 0.0225f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('~', new PhantomRect(0.4355f, 64f / 96f, 0.5635f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter(' ', new PhantomRect(0.5355f, 64f / 96f, 0.0203f, 0.28126666f));
		}

		/*
		 * You must override this method to initialize PhantomTexts
		 */
		public override void InitPhantomTexts()
		{
			// Calls base first. There is one centre text and one stroke text per reel set, so each
			// set can show its own message. The fonts must already exist from InitPhantomFonts.
			base.InitPhantomTexts();

			for (int i = 0; i < REEL_SET_MAX; i++)
			{
				torvovanMessageCenterText[i] = new PhantomText(torvovanMessageCenterFont);
				torvovanMessageStrokeText[i] = new PhantomText(torvovanMessageStrokeFont);
			}
			// Credits and bet use the narrow dashboard digit font, while the win and
			// free-spins-remaining texts use the win meter font.
			creditsText = new PhantomText(torvovanDashboardCreditsFont);
			betText = new PhantomText(torvovanDashboardCreditsFont);

			freeSpinsRemainingText = new PhantomText(winMeterFont);
			winText = new PhantomText(winMeterFont);
		}

		/*
		 * You must override this method to initialize PhantomSprites
		 */
		public override void InitPhantomSprites()
		{
			// Calls base first. It needs the animated tile map, the textures and the mid points
			// already built, so it must run after InitAnimatingTileMaps, InitPhantomTextures and
			// InitPhantomPoints.
			base.InitPhantomSprites();

			// Starts on tile 0 and fully faded in. It is only drawn while bDoingAnticipation is
			// true.
			pSprite_ReelAnticipation = new PhantomSprite(pAnimTilemap_ReelAnticipation);
			pSprite_ReelAnticipation.SetCurrentTile(0);
			pSprite_ReelAnticipation.SetFadeLevel(1f);

			pSprite_ReelFrames[0] = new PhantomSprite(pTexture_LargeReelFrame);
			pSprite_ReelFrames[1] = new PhantomSprite(pTexture_SmallReelFrame);
			pSprite_ReelFrames[2] = new PhantomSprite(pTexture_SmallReelFrame);
			pSprite_ReelFrames[3] = new PhantomSprite(pTexture_SmallReelFrame);
			pSprite_ReelFrames[4] = new PhantomSprite(pTexture_LargeReelFrame);
			// The free set's frame starts at fade 0. CalibrateFreeSpins raises it to 1 and
			// CalibrateNormalSpins sets it back to 0.
			pSprite_ReelFrames[4].SetFadeLevel(0f);

			// The glow starts at fade 0, slightly narrowed and stretched. DoAnticipationOnSet
			// moves it onto a mini set and fades it in.
			pSprite_ReelSetGlow = new PhantomSprite(pTexture_ReelSetGlow);
			pSprite_ReelSetGlow.SetFadeLevel(0f);
			pSprite_ReelSetGlow.SetXScale(0.98f);
			pSprite_ReelSetGlow.SetYScale(1.05f);

			// Gives every set a dim at fade 0 and scale 0.23, and centres each set's dim and frame
			// on that set's mid point.
			for (int i = 0; i < REEL_SET_MAX; i++)
			{
				pSprite_ReelSetDim[i] = new PhantomSprite(pTexture_ReelSetDim);
				pSprite_ReelSetDim[i].SetFadeLevel(0f);
				pSprite_ReelSetDim[i].SetXScale(0.23f);
				pSprite_ReelSetDim[i].SetYScale(0.23f);
				// in the json files the pivot point is in the middle
				pSprite_ReelSetDim[i].SetMidPosition(pPoint_ReelSetMidPos[i]);
				pSprite_ReelFrames[i].SetMidPosition(pPoint_ReelSetMidPos[i]);
			}

			pSprite_UI_Dash = new PhantomSprite(pTexture_UI_Dash);
			pSprite_UI_Dash.SetMidPosition(pPoint_DashMid);
			pSprite_UI_Dash.SetFadeLevel(1);

			pSprite_PaychartButtonUI = new PhantomSprite(pTexture_paychartPanel);
			pSprite_PaychartButtonUI.SetMidPosition(0.5f, .88f);
			pSprite_PaychartButtonUI.SetScale(1.2f);
			pSprite_PaychartButtonUI.SetFadeLevel(1);

			pSprite_FS_Remaining = new PhantomSprite(pTexture_FSRemaining);
			pSprite_FS_Remaining.SetMidPositionXY(0.3359375f, 0.74444443f);
			pSprite_FS_Remaining.SetFadeLevel(1);

			// Changes the loop's setting for the free set only, raising its dim scale from 0.23 to
			// 3 because the free set is the large one.
			pSprite_ReelSetDim[REEL_SET_FREE].SetFadeLevel(0);
			pSprite_ReelSetDim[REEL_SET_FREE].SetXScale(3f);
			pSprite_ReelSetDim[REEL_SET_FREE].SetYScale(3f);

			// A sprite with no texture. It is only ever updated and given queued actions, never
			// drawn.
			pSprTimerDummy = new PhantomSprite();
		}

		/*
		 * You must override this method to initialize Buttons
		 */
		public override void InitButtons()
		{
			// Calls base first. Rects are in 1280 by 720 reference pixels: the help button is 72
			// by 72 at 235 by 498, and the three paychart buttons sit in one row near y 616.
			base.InitButtons();

			PhantomRect pRect_PaychartButton = new PhantomRect((235f / 1280f), (498f / 720f), 72f / 1280f, 72f / 720f);
			PhantomRect pRect_PaychartLeftButton = new PhantomRect((407f / 1280f), (616f / 720f), 50f / 1280f, 25f / 720f);
			PhantomRect pRect_PaychartReturnButton = new PhantomRect((565f / 1280f), (617f / 720f), 150f / 1280f, 25f / 720f);
			PhantomRect pRect_PaychartRightButton = new PhantomRect((823f / 1280f), (616f / 720f), 50f / 1280f, 25f / 720f);

			// When the flag is false, pButton_Paychart is not created here.
			if (CONFIG_bUseSuperMultiPayDashboardUI)
			{
				pButton_Paychart = new PhantomButton(pRect_PaychartButton, pRect_PaychartButton, pTexture_GotoPaycharts_Textures[0], pTexture_GotoPaycharts_Textures[1], pTexture_GotoPaycharts_Textures[2], pTexture_GotoPaycharts_Textures[2]);
				pButton_Paychart.buttonEventHandler = new PhantomButton.HandleButtonEvent(HandleMenuButton);
			}

			// The first two texture slots are null, so only the last two images (the panel
			// regions) are given to each paychart button.
			pButton_PaychartLeft = new PhantomButton(pRect_PaychartLeftButton, pRect_PaychartLeftButton, null, null, pTexture_PaychartButtons[0], pTexture_PaychartButtons[0]);
			pButton_PaychartLeft.buttonEventHandler = new PhantomButton.HandleButtonEvent(HandlePreviousButtonEvent);
			pButton_PaychartReturn = new PhantomButton(pRect_PaychartReturnButton, pRect_PaychartReturnButton, null, null, pTexture_PaychartButtons[1], pTexture_PaychartButtons[1]);
			pButton_PaychartReturn.buttonEventHandler = new PhantomButton.HandleButtonEvent(HandleReturnButtonEvent);
			pButton_PaychartRight = new PhantomButton(pRect_PaychartRightButton, pRect_PaychartRightButton, null, null, pTexture_PaychartButtons[2], pTexture_PaychartButtons[2]);
			pButton_PaychartRight.buttonEventHandler = new PhantomButton.HandleButtonEvent(HandleNextButtonEvent);
		}

		/// <summary>
		/// The null checks let these menu sounds be called before InitAssetBundles has created the
		/// sample objects.
		/// </summary>
		public override void PlayMenuOpenSound()
		{
			if (m_pMenuButtonSound != null)
				m_pMenuButtonSound.Play();
		}

		public override void PlayMenuCloseSound()
		{
			if (m_pMenuExitButtonSound != null)
				m_pMenuExitButtonSound.Play();
		}

		public override void PlayMenuNextSound()
		{
			if (m_pMenuNextButtonSound != null)
				m_pMenuNextButtonSound.Play();
		}

		public override void PlayMenuOPreviousSound()
		{
			if (m_pMenuPreviousButtonSound != null)
				m_pMenuPreviousButtonSound.Play();
		}

		/*
		 * You must override this method to initialize the extra game assets excluding what's already defined in the Super Class (Overrideable function).
		 *  (make sure you call the initialization functions of the anticipation on the subclass)
		 */
		public override void InitAllOtherAssets()
		{
			// Calls base first. BigWinController needs jsonData and the rollup numbers font, which
			// both come from the second bundle.
			base.InitAllOtherAssets();

			//this is a TORVOVAN thing
			pBigWinController = new BigWinController(jsonData, torvovanRollupNumbersFont);
		}

		/*
		 * Creates a reel set and adds it to the reel set list.
		 */
		public void InitReelSet(int reelSetID, PhantomArrayList<VKWiSymbol> symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			// Builds one complete reel set and appends it to pListReelSets. The landed handler,
			// pay-text delegate and multiplier delegate are attached before the reels are added.
			VKWiReelSet reelSet = new VKWiReelSet();
			reelSet.AttachHandleReelLandedEventDelegate(GetHandlerFunctionForReelSet(reelSetID));
			reelSet.AttachGetLinePayTextForPaylineDelegate(GetLinePayTextForPayline);
			reelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);

			// assign id of the set
			reelSet.SetReelSetID(reelSetID);

			// attach the paylines
			reelSet.AttachPaylineShapes(paylines);

			// attach the payline colors
			reelSet.AttachPaylineColors(paylineColors);

			// Every set has five reels with three visible rows, and each reel is clipped to its
			// own rect from GetClipRectForReelOnSet. reelProbs needs at least five rows, one per
			// reel.
			for (int a = 0; a < 5; a++)
			{
				VKWiSlotReel newSlotReel = new VKWiSlotReel(a, symbols, reelProbs[a], 3, GetClipRectForReelOnSet(reelSetID, a));
				reelSet.Add(newSlotReel);
			}

			// instantiate a new paylineRenderer where the maximum reels = number of reels in the set above, and the total vertical symbols = number of symbols per reel
			VKHydraPaylineRenderer paylineRenderer = new VKHydraPaylineRenderer(torvovanPayline, torvovanInnerPaybox, torvovanOuterPaybox, torvovanPaylineAnimationTileMap);
			VKHydraPaylineHighlighter highlighter = new VKHydraPaylineHighlighter(torvovanPaylineSurround);
			highlighter.SetRowCount(3);

			// attach it to the set
			if (IsMiniSet(reelSetID))
				paylineRenderer.SetPaylineThickness(8.5f / 1280f);

			// Mini sets get a thinner payline of 8.5 reference pixels before the renderer is
			// attached. Other sets keep the renderer's default thickness.
			reelSet.AttachPaylineRenderer(paylineRenderer);
			paylineRenderer.AttachHighlighter(highlighter);

			// the free set stays hidden until free spins start
			if (reelSetID == REEL_SET_FREE)
			{
				// The free set starts inactive and hidden. CalibrateFreeSpins turns it on.
				reelSet.SetIsActive(false);
				reelSet.SetIsVisible(false);

				//hack to set the freemath to only do numbercounting and not play count up
				reelSet.SetBroadcastLineInfoToSlotBar(true);

			}

			// don't forget to put it in the reelset list for bookkeeping
			pListReelSets.Add(reelSet);
		}

		/*
		 * This method returns what appropriate function to handle reels landed in multipay.
		 */
		public VKWiReelSet.DelegateHandleReelLandedEvent GetHandlerFunctionForReelSet(int reelSetID)
		{
			// Stores the chosen delegate in the public handler field and returns it. For an ID
			// outside 0 to 4 the switch changes nothing, so the call returns whatever an earlier
			// call stored, or null if there was none.
			switch (reelSetID)
			{
				case REEL_SET_MAIN:
					handler = new VKWiReelSet.DelegateHandleReelLandedEvent(HandleReelLandedEventForMainSet);
					break;
				case REEL_SET_MINI_TOP:
					handler = new VKWiReelSet.DelegateHandleReelLandedEvent(HandleReelLandedEventForMiniTopSet);
					break;
				case REEL_SET_MINI_MID:
					handler = new VKWiReelSet.DelegateHandleReelLandedEvent(HandleReelLandedEventForMiniMidSet);
					break;
				case REEL_SET_MINI_BOT:
					handler = new VKWiReelSet.DelegateHandleReelLandedEvent(HandleReelLandedEventForMiniBotSet);
					break;
				case REEL_SET_FREE:
					handler = new VKWiReelSet.DelegateHandleReelLandedEvent(HandleReelLandedEventForFreeSet);
					break;
				default:
					break;
			}

			return handler;
		}

		/*
		 * This method returns the clip rect of a reel on a reel set
		 */
		public PhantomRect GetClipRectForReelOnSet(int reelSetID, int reelID)
		{
			// Rects are fractions of 1280 by 720, stepping along x by reel. For example, main reel
			// 2 starts at (184 + 2 × 118) = 420 pixels, which is 0.328125, and is 118 by 324
			// pixels. Mini reel 4 starts at 807 + 4 × 59 = 1043 pixels.
			switch (reelSetID)
			{
				case REEL_SET_MAIN: return new PhantomRect((184f + (reelID * 118f)) / 1280f, 131f / 720f, 118f / 1280f, 324f / 720f);
				case REEL_SET_MINI_TOP: return new PhantomRect((807f + (reelID * 59f)) / 1280f, 34f / 720f, 59f / 1280f, 160f / 720f);
				case REEL_SET_MINI_MID: return new PhantomRect((807f + (reelID * 59f)) / 1280f, 227f / 720f, 59f / 1280f, 160f / 720f);
				case REEL_SET_MINI_BOT: return new PhantomRect((807f + (reelID * 59f)) / 1280f, 421f / 720f, 59f / 1280f, 160f / 720f);
				// Free reels are 118 pixels wide on a 119-pixel stride, so free reel 4 starts at
				// 343 + 476 = 819 pixels. Any unknown set ID gets a zero rect.
				case REEL_SET_FREE: return new PhantomRect((343f + (reelID * 119f)) / 1280f, 131f / 720f, 118f / 1280f, 324f / 720f);

				default: return new PhantomRect(0f, 0f, 0f, 0f);
			}
		}

		/*
		 * These methods stop the next reel of a set once a reel has landed
		 */

		public virtual void HandleReelLandedEventForMainSet(int iSetID, int iReelId)
		{

			// Chains the stops: when reel k lands, reel k + 1 is stopped with 250, and the chain
			// ends after reel 4. The first stop on reel 0 has to come from elsewhere, such as the
			// StopReel(0, 500) in DoAnticipationOnSet.
			if (iReelId < 4)
				pListReelSets[iSetID].StopReel(iReelId + 1, 250f);
		}

		/// <summary>
		/// Same chain as the main set. Each set has its own virtual method, so a subclass can
		/// change one set's behaviour without affecting the others.
		/// </summary>
		public virtual void HandleReelLandedEventForMiniTopSet(int iSetID, int iReelId)
		{
			if (iReelId < 4)
				pListReelSets[iSetID].StopReel(iReelId + 1, 250f);
		}

		public virtual void HandleReelLandedEventForMiniMidSet(int iSetID, int iReelId)
		{
			if (iReelId < 4)
				pListReelSets[iSetID].StopReel(iReelId + 1, 250f);
		}

		public virtual void HandleReelLandedEventForMiniBotSet(int iSetID, int iReelId)
		{
			if (iReelId < 4)
				pListReelSets[iSetID].StopReel(iReelId + 1, 250f);
		}

		/// <summary>
		/// The free set follows the same reel-by-reel chain, for reels 0 to 4.
		/// </summary>
		public virtual void HandleReelLandedEventForFreeSet(int iSetID, int iReelID)
		{
			if (iReelID < 4)
				pListReelSets[iSetID].StopReel(iReelID + 1, 250f);
		}

		/// <summary>
		/// Does nothing while insta spins are on. Otherwise it moves the single anticipation sprite
		/// to the middle symbol (row 2) of the reel, starts its animation and fade, and stops that
		/// reel with 1500 instead of the 250 the landed handlers use.
		/// </summary>
		public virtual void DoAnticipationOnReel(int iReelSet, int reel)
		{
			if (bInstaSpinsEnabled)
				return;

			pSprite_ReelAnticipation.SetMidPosition(pListReelSets[iReelSet].GetSymbolMidPosition(reel, 2));

			// The main and free sets are large, so they use a scale of about 0.8. The minis use
			// about 0.4.
			if (iReelSet == REEL_SET_MAIN || iReelSet == REEL_SET_FREE)
			{
				pSprite_ReelAnticipation.SetXScale(0.82f);
				pSprite_ReelAnticipation.SetYScale(0.85f);
			}
			else
			{
				pSprite_ReelAnticipation.SetXScale(0.4f);
				pSprite_ReelAnticipation.SetYScale(0.42f);
				// On the minis the sprite is also moved left by one reference pixel, which is
				// 1/1280 of the screen.
				pSprite_ReelAnticipation.SetMidPositionXY((pSprite_ReelAnticipation.GetMidPosition().x) - (1f / 1280f), pSprite_ReelAnticipation.GetMidPosition().y);
			}

			pSprite_ReelAnticipation.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
			pSprite_ReelAnticipation.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0f, 1f, 1f);
			bDoingAnticipation = true;
			pListReelSets[iReelSet].StopReel(reel, 1500f);
			// Stop followed by Play restarts the sound from the start if it was already playing.
			anticipationSound.Stop();
			anticipationSound.Play();
		}

		/// <summary>
		/// Stops the animation and hides the sprite right away by setting its fade level to 0, then
		/// clears the flag so RenderSymbolAndReelAnticipation stops drawing it.
		/// </summary>
		protected virtual void StopReelAnticipation()
		{
			pSprite_ReelAnticipation.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
			pSprite_ReelAnticipation.SetFadeLevel(0);
			bDoingAnticipation = false;
		}

		/// <summary>
		/// Does nothing while insta spins are on. Otherwise it creates a new animated sprite on the
		/// given symbol and adds it to that set's list, where it is drawn every frame until
		/// PostSpinCleanup clears the list.
		/// </summary>
		public virtual void DoAnticipationOnSymbol(int iReelSet, int reel, int row, float fBounceDelay)
		{
			if (bInstaSpinsEnabled)
				return;

			float fTime = PhantomUtil.PhantomGetTimeMS();
			PhantomSprite anticSprite = new PhantomSprite(pAnimTilemap_SymbolAnticipation);
			anticSprite.SetFadeLevel(0f);
			anticSprite.SetMidPosition(pListReelSets[iReelSet].GetSymbolMidPosition(reel, row));

			//give it a small delay for the queue to complete, this is so that the audio is not played 15 times
			if(pSprTimerDummy.ActionsComplete())
			{
				pSprTimerDummy.QueuePlaySound(fTime, GetBonusTrigSound(reel));
				pSprTimerDummy.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 250f);
				pSprTimerDummy.Update();
			}

			// Same size split as the reel anticipation: 0.77 on the large sets and 0.39 on the
			// minis.
			if (iReelSet == REEL_SET_MAIN || iReelSet == REEL_SET_FREE)
			{
				anticSprite.SetScale(0.77f);
			}
			else
			{
				anticSprite.SetScale(0.39f);
			}
			// The fade starts fBounceDelay after now, while the animation is queued to start now.
			anticSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + fBounceDelay, 0f, 1f, 0f);
			anticSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
			pList_SymbolAnticipations[iReelSet].Add(anticSprite);
		}

		/// <summary>
		/// This base version always returns null, so the sound queued in DoAnticipationOnSymbol is
		/// null unless a subclass overrides this method to give a sample per reel.
		/// </summary>
		public virtual PhantomSample GetBonusTrigSound(int reel)
		{
			return null;
		}

		/// <summary>
		/// Does nothing while insta spins are on. Otherwise it turns on set-level drawing, moves
		/// the glow onto the given mini set, queues fades on the middle and bottom dims, starts the
		/// glow pulse, stops reel 0 of that set with 500, and switches the storyboard music.
		/// </summary>
		public virtual void DoAnticipationOnSet(int iReelSet)
		{
			if (bInstaSpinsEnabled)
				return;

			float fTime = PhantomUtil.PhantomGetTimeMS();
			bDoingAnticipationOnSets = true;

			// Only the three mini IDs have cases. For the main or free set, the glow keeps its
			// last position and no dim fades are queued.
			switch (iReelSet)
			{
				case REEL_SET_MINI_TOP:
					pSprite_ReelSetGlow.SetMidPosition(pPoint_ReelSetMidPos[REEL_SET_MINI_TOP]);
					pSprite_ReelSetDim[REEL_SET_MINI_MID].QueueFade(fTime, 0f, 0.6f, 0f);
					pSprite_ReelSetDim[REEL_SET_MINI_BOT].QueueFade(fTime, 0f, 0.6f, 0f);
					break;
				case REEL_SET_MINI_MID:
					pSprite_ReelSetGlow.SetMidPosition(pPoint_ReelSetMidPos[REEL_SET_MINI_MID]);
					pSprite_ReelSetDim[REEL_SET_MINI_MID].QueueFade(fTime, 0.6f, 0f, 0f);
					pSprite_ReelSetDim[REEL_SET_MINI_BOT].QueueFade(fTime, 0f, 0.6f, 0f);
					break;
				case REEL_SET_MINI_BOT:
					pSprite_ReelSetGlow.SetMidPosition(pPoint_ReelSetMidPos[REEL_SET_MINI_BOT]);
					pSprite_ReelSetDim[REEL_SET_MINI_MID].QueueFade(fTime, 0.6f, 0f, 0f);
					pSprite_ReelSetDim[REEL_SET_MINI_BOT].QueueFade(fTime, 0.6f, 0f, 0f);
					break;
			}

			// Whatever the case, the glow gets its pulse and fade from the same start time as the
			// dims.
			pSprite_ReelSetGlow.SetPulseFade(fTime, 1f, 0.4f, 500f, 3000f);
			pSprite_ReelSetGlow.QueueFade(fTime, 0f, 1f, 1f);

			//queue the stop of reelset spin
			pListReelSets[iReelSet].StopReel(0, 500);

			// play the norvatixning sound for minis
			PlayNorvaTixningSoundForMinis(iReelSet);
		}

		/// <summary>
		/// Stops and restarts the storyboard music around the tracker update. The top mini (1)
		/// gives 1 and the middle mini (2) gives 2. Every other ID, including the bottom mini (3),
		/// gives 0.
		/// </summary>
		public virtual void PlayNorvaTixningSoundForMinis(int iReelSetID)
		{
			StopStoryboardMusic();

			if(iReelSetID == 1)
				STORYBOARD_TRACKER = 1;
			else if (iReelSetID == 2)
				STORYBOARD_TRACKER = 2;
			else
				STORYBOARD_TRACKER = 0;

			StartStoryboardMusic();
		}

		/// <summary>
		/// Sets the credits and bet texts each frame from the current credits, denomination and
		/// bet.
		/// </summary>
		public override void RenderCreditAndBetInformation()
		{
			string creditString = PhantomSlotUtil.GetCreditsString(m_iCredits, m_eCurrentDenomination, m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine);
			creditsText.SetText(creditString);
			creditsText.SetAnchorPosition(GetCreditsTextMidposition());
			betText.SetText(PhantomSlotUtil.GetCreditsString(GetTotalBetAmount(), m_eCurrentDenomination, m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
			betText.SetAnchorPosition(GetBetTextMidposition());
			// In normal play the win shown is m_iWinAmount plus the offset. During free spins it
			// is the free-spin total plus the offset: for example, a total of 500 with an offset
			// of 20 shows 520.
			long iWinAmount = m_iWinAmount + iFreeSpinWinOffset;

			if (m_bDoingFreeSpins)
			{
				iWinAmount = m_i64FreeSpinWinAmount + iFreeSpinWinOffset;
			}
			string winString = PhantomSlotUtil.GetCreditsString(iWinAmount, m_eCurrentDenomination, m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine);
			winText.SetText(winString);


			// show a zero win while leaving free spins
			if (m_eGameState == GameStates.TRANSITION_OUT_OF_FREE_SPINS)
			{
				winText.SetText(PhantomSlotUtil.GetCreditsString(0, m_eCurrentDenomination, m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
			}

			// scale win text
			RenderTransform rotatesUp = new RenderTransform();
			rotatesUp.yScale = this.GetWinTextDrawHeightScale();
			winText.SetAnchorPosition(GetWinTextMidposition());

			// render bigwin stuff here
			if (pBigWinController != null)
				pBigWinController.Update(winString, CONFIG_bUseSuperMultiPayDashboardUI);

			if (CONFIG_bUseSuperMultiPayDashboardUI)
			{
				// The free-spins count is drawn only between CalibrateFreeSpins and
				// CalibrateNormalSpins, which set and clear bShowFreeSpinsRemText.
				if (bShowFreeSpinsRemText)
				{
					RenderTransform rotatesRight = new RenderTransform();
					rotatesRight.yScale = GetFreeSpinsTextHeightScale();

					freeSpinsRemainingText.SetText(m_iNumberOfFreeSpins.ToString());
					freeSpinsRemainingText.SetAnchorPosition(GetFreeSpinsTextMidposition());
					freeSpinsRemainingText.DrawWithinWidth(GetFreeSpinsTextDrawWidth(), rotatesRight);
				}

				// Each text is fitted into its own width from the getters below. The win text also
				// gets the height scale set earlier.
				betText.DrawWithinWidth(GetBetTextDrawWidth());
				winText.DrawWithinWidth(GetWinTextDrawWidth(), rotatesUp);
				creditsText.DrawWithinWidth(GetCreditsTextDrawWidth());
			}
		}

		public override void RenderDashboardInformationText()
		{
			// Leaves out the base dashboard information text for the whole of free spins.
			if(!m_bDoingFreeSpins)
				base.RenderDashboardInformationText();
		}

		/*
		 * Renders the entity one above the symbols, which must commonly be:
		 * a) Animations
		 * b) Anticipations (entities that suggest/ amplify the probability of a win on the next few spins)
		 * c) Bonus, and 
		 * d) Special Effects
		 */
		public override void RenderGameOverlay()
		{
			/*
			 * Put the base method first so that it gets layered at the bottom
			 * */
			base.RenderGameOverlay();

			// Called after base so the dims, the reel anticipation and the symbol anticipations
			// are drawn on top of the base overlay.
			RenderSymbolAndReelAnticipation();
		}

		public override void RenderPaycharts()
		{
			// The panel and its three buttons are updated and drawn after the base paycharts, so
			// they sit on top. Update comes before Draw so each one shows its state for this
			// frame.
			base.RenderPaycharts();

			// USE this for the paycharts

			pSprite_PaychartButtonUI.Update();
			pSprite_PaychartButtonUI.Draw();

			pButton_PaychartLeft.Update();
			pButton_PaychartLeft.Draw();
			pButton_PaychartReturn.Update();
			pButton_PaychartReturn.Draw();
			pButton_PaychartRight.Update();
			pButton_PaychartRight.Draw();
		}

		public override void RenderReelPlateLayer()
		{
			// The reel plate is drawn at 635 by 337 pixels, scaled 0.83 by 0.7. During free spins
			// the free-spin plate is drawn instead.
			RenderTransform rotated = new RenderTransform();
			rotated.xScale = 0.83f;
			rotated.yScale = 0.7f;
			PhantomPoint midPoint = new PhantomPoint(0.49609375f, 0.46805555f);

			if (m_bDoingFreeSpins)
				freeSpinReelPlateDrawable.DrawMid(midPoint, rotated);
			else
				reelPlateDrawable.DrawMid(midPoint, rotated);

			// Updated every frame here so the 250 dummy action from DoAnticipationOnSymbol
			// finishes and symbol sounds can be queued again.
			pSprTimerDummy.Update();

			if (CONFIG_bUseSuperMultiPayDashboardUI)
			{
				pSprite_UI_Dash.Update();
				pSprite_UI_Dash.Draw();
				// The free-spins-remaining sprite is only drawn with the dashboard, and only while
				// free spins are running.
				if (m_bDoingFreeSpins)
				{
					pSprite_FS_Remaining.Update();
					pSprite_FS_Remaining.Draw();
				}
			}

			// The glow is drawn before the frames, so all five frames appear on top of it.
			RenderReelSetAnticipation();

			for (int i = 0; i < REEL_SET_MAX; i++)
			{
				pSprite_ReelFrames[i].Update();
				pSprite_ReelFrames[i].Draw();
			}
		}

		/// <summary>
		/// Called from RenderGameOverlay. It draws the dims of all five sets while set anticipation
		/// is on, then the reel anticipation sprite, then every symbol anticipation sprite still in
		/// the lists.
		/// </summary>
		public virtual void RenderSymbolAndReelAnticipation()
		{
			// render dim
			if (bDoingAnticipationOnSets)
			{
				for (int i = 0; i < REEL_SET_MAX; i++)
				{
					pSprite_ReelSetDim[i].Update();
					pSprite_ReelSetDim[i].Draw();
				}
			}

			if (bDoingAnticipation)
			{
				pSprite_ReelAnticipation.Update();
				pSprite_ReelAnticipation.Draw();
			}

			for (int i = 0; i < REEL_SET_MAX; i++)
			{
				for (int j = 0; j < pList_SymbolAnticipations[i].Size(); j++)
				{
					pList_SymbolAnticipations[i][j].Update();
					pList_SymbolAnticipations[i][j].Draw();
				}
			}
		}

		/// <summary>
		/// Called from RenderReelPlateLayer, so the glow is drawn under the symbols and the
		/// overlay, unlike the dims.
		/// </summary>
		public virtual void RenderReelSetAnticipation()
		{
			if (bDoingAnticipationOnSets)
			{
				pSprite_ReelSetGlow.Update();
				pSprite_ReelSetGlow.Draw();
			}
		}

		/// <summary>
		/// Heights are fractions of 360. The main set's 238.5/360 is 0.6625, the same height as the
		/// free set's info text. The three minis step down by about 96 of 360.
		/// </summary>
		public override PhantomPoint GetDashboardInfoTextMidPosForSet(int reelSetID)
		{
			switch (reelSetID)
			{
				case REEL_SET_MAIN: return new PhantomPoint(0.375f, (238.5f / 360f));
				case REEL_SET_MINI_TOP: return new PhantomPoint(0.73828125f, 106f / 360f);
				case REEL_SET_MINI_MID: return new PhantomPoint(0.73828125f, 203f / 360f);
				case REEL_SET_MINI_BOT: return new PhantomPoint(0.73828125f, (299f / 360f));
				case REEL_SET_FREE: return new PhantomPoint(0.5f, 0.6625f);
				default: return new PhantomPoint(0f, 0f);
			}
		}

		//dashboard scaling for width
		public override float GetCreditsTextDrawWidth() { return 0.10234375f; }
		/// <summary>
		/// Both widths are 0.10234375 of 1280, which is 131 reference pixels. The win width is
		/// 0.15625, which is 200 pixels.
		/// </summary>
		public override float GetBetTextDrawWidth() { return 0.10234375f; }
		public override float GetWinTextDrawWidth() { return 0.15625f; }
		public override PhantomPoint GetCreditsTextMidposition()
		{
			// During free spins the credits move right from 677.5 to 838.5 pixels, a shift of 161,
			// at the same height. The bet and win texts move by the same 161 pixels.
			if (m_bDoingFreeSpins)
				return new PhantomPoint((838.5f / 1280f), (560f / 720f));
			else
				return new PhantomPoint((677.5f / 1280f), (560f / 720f));
		}
		public override PhantomPoint GetBetTextMidposition()
		{
			if (m_bDoingFreeSpins)
				return new PhantomPoint((838.5f / 1280f), (518f / 720f));
			else
				return new PhantomPoint((677.5f / 1280f), (518f / 720f));
		}
		public override PhantomPoint GetWinTextMidposition()
		{
			if (m_bDoingFreeSpins)
				return new PhantomPoint(638 / 1280f, 532f / 720f);
			else
				return new PhantomPoint(477 / 1280f, 532f / 720f);
		}
		public override PhantomPoint GetFreeSpinsTextMidposition()
		{
			// The free-spins count is centred at 430 by 536 pixels, fitted in 0.04296875 of the
			// screen width (55 pixels) with a height scale of 0.8.
			return new PhantomPoint(430 / 1280f, 536f / 720f);
		}

		public override float GetFreeSpinsTextDrawWidth() { return 0.04296875f; }
		public override float GetFreeSpinsTextHeightScale() { return 0.8f; }

		private bool IsMiniSet(int reelSetID)
		{
			// True only for IDs 1, 2 and 3. InitReelSet uses it to choose the thinner payline.
			return reelSetID == REEL_SET_MINI_TOP || reelSetID == REEL_SET_MINI_MID || reelSetID == REEL_SET_MINI_BOT;
		}

		/// <summary>
		/// Looping up to REEL_SET_FREE covers sets 0 to 3, which are hidden and made inactive
		/// together with their frames. The free set is then shown and its reels randomised. When
		/// the dashboard flag is true, pButton_Paychart must already exist.
		/// </summary>
		public override void CalibrateFreeSpins()
		{
			// disable all reel sets
			for (int i = 0; i < REEL_SET_FREE; i++)
			{
				pListReelSets[i].SetIsActive(false);
				pListReelSets[i].SetIsVisible(false);
				pSprite_ReelFrames[i].SetFadeLevel(0f);
			}

			bShowFreeSpinsRemText = true;
			if (CONFIG_bUseSuperMultiPayDashboardUI)
			{
				pButton_Paychart.SetEnabled(false);
				pButton_Paychart.SetVisible(false);
			}
			// Moves the dashboard to its free-spin position at 640 pixels.
			pSprite_UI_Dash.SetMidPosition(pPoint_DashMid_FS);

			// enable free spins reelset
			pListReelSets[REEL_SET_FREE].SetIsActive(true);
			pListReelSets[REEL_SET_FREE].SetIsVisible(true);
			pSprite_ReelFrames[REEL_SET_FREE].SetFadeLevel(1f);
			pListReelSets[REEL_SET_FREE].RandomizeReels();
		}

		/// <summary>
		/// The reverse of CalibrateFreeSpins: it shows sets 0 to 3, brings the help button and
		/// dashboard back, and hides the free set.
		/// </summary>
		public override void CalibrateNormalSpins()
		{
			// enable all reel sets
			for (int i = 0; i < REEL_SET_FREE; i++)
			{
				pListReelSets[i].SetIsActive(true);
				pListReelSets[i].SetIsVisible(true);
				pSprite_ReelFrames[i].SetFadeLevel(1f);
			}

			bShowFreeSpinsRemText = false;
			if (CONFIG_bUseSuperMultiPayDashboardUI)
			{
				pButton_Paychart.SetEnabled(true);
				pButton_Paychart.SetVisible(true);
			}
			pSprite_UI_Dash.SetMidPosition(pPoint_DashMid);

			// disable the free spins reelset
			pListReelSets[REEL_SET_FREE].EndPaylineCycle();
			pListReelSets[REEL_SET_FREE].SetIsActive(false);
			pListReelSets[REEL_SET_FREE].SetIsVisible(false);
			pSprite_ReelFrames[REEL_SET_FREE].SetFadeLevel(0f);

			//necesarry for now otherwise could get free spin total being added to new win singleton wintrackerdata until a change in win has been detected
			ClearFreeSpinWinOffset();
		}

		//for multipays so this is the free game's payout
		protected override void AddFreeSpinWinInfoToRelevantPaylineList(WinningLineInfo line)
		{
			// Ignores its line argument and instead rewrites the first winning line of the main
			// set. The main set needs at least one current winning line.
			WinningLineInfo freeLine = pListReelSets[REEL_SET_MAIN].GetCurrentWinningLines()[0];
			// Stores the free-spin total per line: for example, 600 won at a bet of 30 per line
			// stores 20. The text comes from GetFreeSpinsPaidText with the full total.
			freeLine.creditsWon = (m_i64FreeSpinWinAmount / m_iBetPerLine);
			freeLine.text = GetFreeSpinsPaidText(m_i64FreeSpinWinAmount);
		}

		protected override void PostSpinCleanup()
		{
			// Empties every set's symbol anticipation list and clears both anticipation flags, so
			// nothing from the last spin is drawn again. StopReelAnticipation then also stops the
			// reel sprite's animation and hides it.
			for (int i = 0; i < REEL_SET_MAX; i++)
				pList_SymbolAnticipations[i].Clear();

			bDoingAnticipation = false;
			bDoingAnticipationOnSets = false;
			StopReelAnticipation();
		}

		public override void FlushAllTextures(float fTime)
		{
			// Calls base first, then flushes both bundle fields. Both are assigned in
			// InitAssetBundles, so this has to run after loading.
			base.FlushAllTextures(fTime);
			bundle.Flush(); //for json assets
			bundle_TORVOVANFiveReel.Flush();
		}
	}


}
