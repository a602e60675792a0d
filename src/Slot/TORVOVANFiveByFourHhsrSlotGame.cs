/*
 * Adds an optional paid mode to a five-by-four slot game. The mode (bHotHotModeActive) charges an
 * extra feature bet per line. In that mode, four clump symbols landing on reel 0 start a respin
 * sequence in which wild and special-symbol cells stay held under bracket sprites for two further
 * spins. InitAssetBundles runs as a queued coroutine and fills the raw textures and samples; the
 * later Init* overrides wrap them into textures, tilemaps, sprites and buttons in that order, and
 * the OnFocus overrides rebind the same objects. When each reel lands, HandleReelLandedEvent
 * passes it to CheckForAndUpdateHhsrStartOnReelsLanded, which starts the respins, writes held
 * symbols back onto the reels and sets brackets after reel 4; UpdateHhsrBonus then counts the
 * respins down. The fade levels of the bracket sprites act as the shared record of which cells are
 * held, and most respin methods read them.
 */
using System.Collections;
using System;
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Abstract game layer. GetClumpSymbol and GetHeldSymbolValue here only log and return -1, so
	/// the trigger test and AreAllSymbolsClump depend on a derived override. Nothing in this class
	/// assigns m_pStaticFSSymbolTilemap, m_pStaticHHSymbolTilemap, reelPlateHotHotTexture or
	/// freeSpinReelPlateHotHotTexture. They must be set before InitPhantomTextures and
	/// InitPhantomSprites use them.
	/// </summary>
	public abstract class TORVOVANFiveByFourHhsrSlotGame : TORVOVANFiveByFourSlotGame
	{
		/// <summary>
		/// Passed to bundle.Init in InitAssetBundles along with the resource path below. Both are
		/// static, so every instance shares them, and they must be set before the init coroutine
		/// queue runs.
		/// </summary>
		public static int TORVOVANFiveByFourHhsrSlotGameBundleVersion = 1;
		public static string TORVOVANFiveByFourHhsrSlotGameResourcePath = string.Empty;
		
		/// <summary>
		/// Read by CheckForMaxBetHHSRActivation, which toggles the mode on during DoMaxBet only if
		/// the mode is still off and every payline is bet.
		/// </summary>
		public static bool ActivateHHSROnMaxBet = false;
		/// <summary>
		/// Gates the HHSR button in HandleInput, RenderSlotCaseButtons and SetCaseButtonsEnabled.
		/// It also gates swapping in the HHSR slot case texture in InitPhantomTextures.
		/// </summary>
		public static bool CONFIG_ActivateHHSRButton = true;
		/// <summary>
		/// True while the paid mode is on. It adds m_iBetPerLine * m_iFeatureBet to the wager and
		/// deducted credits, shows the hot reel plate and meter flames, and makes
		/// GetCurrentSymbolSet return SET_HHSR outside free spins. Only ToggleHotHotMode flips it.
		/// </summary>
		protected bool bHotHotModeActive = false;
		/// <summary>
		/// Set when reel 0 lands four clump symbols in hot mode, and cleared only by EndHhsr. While
		/// true, every landed reel has its held cells rewritten, reel durations are fixed at 1900,
		/// and the message bar shows respin text.
		/// </summary>
		protected bool bDoingHotHotRespin = false;
		protected bool bHHSRHasBeenTriggered = false;
		/// <summary>
		/// Splits UpdateHhsrBonus into a waiting phase and a spinning phase. InitHhsrBonus resets
		/// it to false, and the first SetAllReelsToSpin call sets it to true.
		/// </summary>
		protected bool readyToStartSpins = false;
		/// <summary>
		/// Set to 2 by InitHhsrBonus and decremented by UpdateHhsrBonus each time reel 4 has
		/// stopped and the exit flame has finished. Reaching 0 ends the respin bonus.
		/// </summary>
		protected int m_iNumberRespinsToDo = 0;
		/// <summary>
		/// Counts how many of reels 0 and 1 showed at least one free spin symbol on this spin, so
		/// it ranges from 0 to 2. At 2, anticipation starts on reel 2. ResetSpinBasedVariables and
		/// InitPreAssetVariables reset it.
		/// </summary>
		protected int FsSymbolsLanded = 0;
		
		/// <summary>
		/// Bonus IDs compared with GetCurrentBonusID(). GAME_BONUS_HOT_HOT_RESPIN changes reel
		/// durations, suppresses the spin-started broadcast and selects the respin-count messages.
		/// </summary>
		public const int GAME_BONUS_DO_FREE_SPINS = 0;
		protected const int GAME_BONUS_HOT_HOT_RESPIN = 1;
		protected const int GAME_BONUS_INIT_FREE_SPINS = 2;
		protected const int GAME_BONUS_SHOW_FREE_SPINS_WINNINGS = 3;
		
		/// <summary>
		/// Values returned by GetCurrentSymbolSet. m_pHeldSymbolSprite has only two sets, indexed
		/// as set minus one, so SET_FS maps to index 0 and SET_HHSR to index 1. SET_BASE has no
		/// held-sprite slot.
		/// </summary>
		protected const int SET_BASE = 0;
		protected const int SET_FS = 1;
		protected const int SET_HHSR = 2;
		protected const int NUMBER_OF_SYMBOL_SETS = 3;
		
		/// <summary>
		/// Sentinel returned by the image-index-to-symbol lookups when no symbol matches.
		/// SetHeldSymbolsForScore checks for it before writing into a reel.
		/// </summary>
		protected const int INVALID_RETURN_INDEX = -1;

        /// <summary>
        /// Keys for GetHeldSymbolValue. The version in this class ignores the key and returns -1.
        /// </summary>
        protected enum HeldSymbols
        {
            WILD = 0,
            CLUMP = 1,
            WILD_FS = 2,
            CLUMP_FS = 3
        }
		
		#region Game Textures/Sprites/TileMaps
		// Textures
		protected PhantomTexture hotHotReelPlateTexture;
		protected PhantomTexture hotHotReelPlateTextureFS;
		protected PhantomTexture hotHotSuperRespinButtons;
		// new to HHSR slots
 		protected PhantomTileMap m_pSymbolBracketTilemap;
		/// <summary>
		/// Static symbol tilemaps for held cells. InitPhantomSprites gives the FS one to
		/// held-sprite set 0 and the HH one to set 1, and InitPhantomSpritesOnFocus repeats that
		/// mapping.
		/// </summary>
		protected PhantomTileMap m_pStaticSymbolTilemap;
		protected PhantomTileMap m_pStaticFSSymbolTilemap;
        protected PhantomTileMap m_pStaticHHSymbolTilemap;
		// sounds
		protected PhantomSample freeSpinIntroSample;
		protected PhantomSample freeSpinMusicSample;
		protected PhantomSample zBell;
		// textures for main game
		protected PhantomTileMap m_pRightMeterFlamesTilemap;
		/// <summary>
		/// Meter flame and character flame tilemaps. The meter ones are built from textures in
		/// InitPhantomTileMaps; the character and transition ones come from the JSON atlas pages in
		/// InitAssetBundles.
		/// </summary>
		protected PhantomTileMap m_pLeftMeterFlamesTilemap;
		protected PhantomTileMap m_pHotHotFlameEnterTilemap;
		protected PhantomTileMap m_pHotHotFlameIdleTilemap;
		protected PhantomTileMap m_pHotHotFlameExitTilemap;
		protected PhantomTileMap m_pHotHotFrameFlameTilemap;
		protected PhantomTileMap m_pHotHotModeTransitionTilemap;
		protected PhantomTileMap m_pRetriggerTilemap;
		// Particle Effect
		protected AnimatingTileMap m_pLeftMeterFlamesAnimTilemap;
		/// <summary>
		/// Animated wrappers over the two meter flame tilemaps. They are built in
		/// InitAnimatingTileMaps after the tilemaps exist and rebound in
		/// InitAnimatingTileMapsOnFocus.
		/// </summary>
		protected AnimatingTileMap m_pRightMeterFlamesAnimTilemap;
		

		// Texture Ids
		protected UnityEngine.Texture2D DashBoardButtons;
		protected UnityEngine.Texture2D fireMeterLeft;
		protected UnityEngine.Texture2D fireMeterRight;
		protected UnityEngine.Texture2D gfxBonusRetriggerAnim000;
		protected UnityEngine.Texture2D gfxTransitionsBlueOverlay;
		protected UnityEngine.Texture2D hotHotSuperRespinButtonPanel;
		protected UnityEngine.Texture2D textureHhsrSlotCase;
		
		// Texture Ids Free Spin
		protected UnityEngine.Texture2D freeSpinReelPlateHotHotTexture;  
		
		protected UnityEngine.Texture2D reelPlateHotHotTexture;
		
		// Sprites
		protected PhantomSprite hotHotReelPlateSprite;
		protected PhantomSprite hotHotReelPlateSpriteFS;
		protected PhantomSprite hotHotModeTransitionSprite;
		
		/// <summary>
		/// One bracket per reel and row, indexed [reel, row 0..3]. Row i corresponds to reel
		/// position i+1, because reels here are addressed from 1. A fade level of exactly 1 marks
		/// the cell as held.
		/// </summary>
		protected PhantomSprite[,] m_pSymbolBracketSprite = new PhantomSprite[5,4];
		/// <summary>
		/// Held-symbol overlays indexed [set-1, reel, row]. SetSymbolBrackets sets each tile to a
		/// symbol's static frame index, and SetHeldSymbolsForScore reads that tile back to rebuild
		/// the symbol.
		/// </summary>
		protected PhantomSprite[,,] m_pHeldSymbolSprite = new PhantomSprite[2,5,4];
		protected PhantomSprite m_pRightMeterFlamesSprite;
		protected PhantomSprite m_pLeftMeterFlamesSprite;
		protected PhantomSprite m_pHotHotFlameEnterSprite;
		protected PhantomSprite m_pHotHotFlameIdleSprite;
		protected PhantomSprite m_pHotHotFlameExitSprite;
		/// <summary>
		/// Four flame slots per reel, used by PlayFrameFlameAnimations. Slot 2 is for a full
		/// column, slot 1 for a run of three, slot 0 for a pair and slot 3 for a single locked
		/// cell.
		/// </summary>
		protected PhantomSprite[,] m_pHotHotFrameFlameSprite = new PhantomSprite[5,4];
		protected PhantomSprite m_pRetriggerSprite;
		protected PhantomSprite m_pTransitionBlueOverlaySprite;
		
		protected PhantomSprite pBetDownOC_Sprite;
		protected PhantomSprite pBetDownUnclickable_Sprite;
		protected PhantomSprite pBetUpOC_Sprite;
		protected PhantomSprite pBetUpUnclickable_Sprite;
		protected PhantomSprite pChangeDenomOC_Sprite;
		protected PhantomSprite pChangeDenomUnclickable_Sprite;
		protected PhantomSprite pHelpOC_Sprite;
		protected PhantomSprite pHelpUnclickable_Sprite;
		protected PhantomSprite m_pDummySprite;
		
		protected UnityEngine.Texture2D redHhsrBorderBrackets;
		protected PhantomTexture m_pTransitionBlueOverlayTexture;
		
		// Dashboard button textures
		protected PhantomTexture pBetDownOC_Texture;
		protected PhantomTexture pBetDownUnclickable_Texture;
		protected PhantomTexture pBetUpOC_Texture;
		protected PhantomTexture pBetUpUnclickable_Texture;
		protected PhantomTexture pChangeDenomOC_Texture;
		protected PhantomTexture pChangeDenomUnclickable_Texture;
		protected PhantomTexture pHelpOC_Texture;
		protected PhantomTexture pHelpUnclickable_Texture;
		
		protected PhantomSample bonusTrigger1v2PhantomSample;
		protected PhantomSample bonusTrigger2v2PhantomSample;
		protected PhantomSample bonusTrigger3v2PhantomSample;
		protected PhantomSample characterFlamePhantomSample;
		protected PhantomSample characterSpinv5PhantomSample;
		protected PhantomSample clumpHit1PhantomSample;
		protected PhantomSample clumpHit2PhantomSample;
		protected PhantomSample clumpHit3PhantomSample;
		protected PhantomSample clumpHit4PhantomSample;
		protected PhantomSample flameForReel2dash5PhantomSample;
		protected PhantomSample m_pAnticipationSound;
		protected PhantomSample m_pAnticipationSoundEnd;
		protected PhantomSample m_pSampleCymroll;
		protected PhantomSample m_pHotHotTriggeredSample;
		protected PhantomSample m_pHotHotRespinSample;
		
		/// <summary>
		/// Six atlas pages and their matching names, kept in parallel: JsonText[i] names the page
		/// in JsonTextures[i]. Both arrays must be filled before the tilemaps that take them are
		/// built.
		/// </summary>
		protected UnityEngine.Texture2D[] JsonTextures = new UnityEngine.Texture2D[6];
		protected string[] JsonText = new string[6];
		
		// Buttons
		protected PhantomButton HHSR_Button;
		#endregion

		#region Game Assets
		/// <summary>
		/// Held after loading so that FlushAllTextures can call Flush on it.
		/// </summary>
		private PhantomAssetBundle bundle;
		#endregion

		
		////////////////////////////////
		#region -Init Methods

		public override void InitPreAssetVariables()
		{
			// The base call runs first so the values set below override whatever it initialises.
			base.InitPreAssetVariables();
			
			FsSymbolsLanded = 0;
			m_iLinesPerBet = 2;	// Have to do this so the available lines are set properly in upgrade lines panel
			
			// Sets initial feature bet
			m_iFeatureBet = GetFeatureBet();
		}
		
		public override void AddInitAssetBundlesMethods()
		{
			base.AddInitAssetBundlesMethods();
			
			// Queued after the base bundles, so this game's assets load once those steps have
			// finished.
			InitCoroutineQueue.Add(InitAssetBundles());
		}
		
		/// <summary>
		/// Coroutine that loads this game's bundle. It waits until the bundle reports ready, loads
		/// assets with a yield between most loads to spread the work over frames, then unloads the
		/// bundle and calls EndInitCoroutine so the queue can continue.
		/// </summary>
		private IEnumerator InitAssetBundles()
		{
			// Create New AssetBundle and Initialize
			bundle = new PhantomAssetBundle();
			bundle.Init("TORVOVANFiveByFourHhsrSlotGame.unity3d", TORVOVANFiveByFourHhsrSlotGameBundleVersion, TORVOVANFiveByFourHhsrSlotGameResourcePath);
			
			// Suspend Coroutine until AssetBundle is Ready
			while(!bundle.ReadyForLoad())
			{
				yield return null;
			}
			
			// Load Sounds
			freeSpinIntroSample = new PhantomSample();
			freeSpinMusicSample = new PhantomSample();
			// Load Textures
			DashBoardButtons = bundle.Load<UnityEngine.Texture2D>("UI", "BundleAssets/Gfx/");
			yield return null;
			gfxBonusRetriggerAnim000 = bundle.Load<UnityEngine.Texture2D>("Retrigger", "BundleAssets/Gfx/");
			yield return null;
			gfxTransitionsBlueOverlay = bundle.Load<UnityEngine.Texture2D>("BlueOverlay", "BundleAssets/Gfx/");
			yield return null;
			JsonTextures[0] = bundle.Load<UnityEngine.Texture2D>("Transition_Text0", string.Empty);
			yield return null;
			JsonTextures[1] = bundle.Load<UnityEngine.Texture2D>("Transition_Text1", string.Empty);
			yield return null;
			JsonTextures[2] = bundle.Load<UnityEngine.Texture2D>("Transition_Text2", string.Empty);
			yield return null;
			JsonTextures[3] = bundle.Load<UnityEngine.Texture2D>("Transition_Text3", string.Empty);
			yield return null;
			JsonTextures[4] = bundle.Load<UnityEngine.Texture2D>("Transition_Text4", string.Empty);
			yield return null;
			JsonTextures[5] = bundle.Load<UnityEngine.Texture2D>("Transition_Text5", string.Empty);
			yield return null;
			// The names must be filled before the tilemap constructors below, which take JsonText
			// and JsonTextures together and look up the named animation across the six pages.
			JsonText[0] = "Transition_Text0";
			JsonText[1] = "Transition_Text1";
			JsonText[2] = "Transition_Text2";
			JsonText[3] = "Transition_Text3";
			JsonText[4] = "Transition_Text4";
			JsonText[5] = "Transition_Text5";
			m_pHotHotModeTransitionTilemap = new PhantomTileMap(bundle, JsonText, string.Empty, JsonTextures, "HHSR_Transition", 1280, 720, 1.8945312f, 2.34375f);
			m_pHotHotFlameEnterTilemap = new PhantomTileMap(bundle, JsonText, string.Empty, JsonTextures, "CharacterAppear", 1280, 720, 2f, 2f);
			m_pHotHotFlameExitTilemap = new PhantomTileMap(bundle, JsonText, string.Empty, JsonTextures, "CharacterRun", 1280, 720, 2f, 2.0597014f);
			m_pHotHotFlameIdleTilemap = new PhantomTileMap(bundle, JsonText, string.Empty, JsonTextures, "CharacterIdle", 1280, 720);
			m_pHotHotFrameFlameTilemap = new PhantomTileMap(bundle, JsonText, string.Empty, JsonTextures, "HHSR_HeldFrames", 1280, 720, 1.671875f, 2.3622048f);
			fireMeterLeft = bundle.Load<UnityEngine.Texture2D>("FireMeterL", "BundleAssets/Gfx/HHSR/");
			yield return null;
			fireMeterRight = bundle.Load<UnityEngine.Texture2D>("FireMeterR", "BundleAssets/Gfx/HHSR/");
			yield return null;
			hotHotSuperRespinButtonPanel = bundle.Load<UnityEngine.Texture2D>("CaseButtons", "BundleAssets/Gfx/HHSR/");
			yield return null;
			redHhsrBorderBrackets = bundle.Load<UnityEngine.Texture2D>("RedHhsrBorderBrackets.000", "BundleAssets/Gfx/HHSR/");
			yield return null;
			// The case texture is loaded only when case drawing is configured. InitPhantomTextures
			// reads it under this same flag, so it is never used while null on that path.
			if (SlotGame.CONFIG_drawCaseTexture)
			{
				textureHhsrSlotCase = bundle.Load<UnityEngine.Texture2D>("HHSR_SlotCase", "BundleAssets/Gfx/HHSR/");
			}
			yield return null;
			bonusTrigger1v2PhantomSample = new PhantomSample();
			bonusTrigger1v2PhantomSample.LoadSound(bundle, "BonusTrigger1v2", "BundleAssets/Sounds/");
			yield return null;
			bonusTrigger2v2PhantomSample = new PhantomSample();
			bonusTrigger2v2PhantomSample.LoadSound(bundle, "BonusTrigger2v2", "BundleAssets/Sounds/");
			yield return null;
			bonusTrigger3v2PhantomSample = new PhantomSample();
			bonusTrigger3v2PhantomSample.LoadSound(bundle, "BonusTrigger3v2", "BundleAssets/Sounds/");
			yield return null;
			m_pAnticipationSound = new PhantomSample();
			m_pAnticipationSound.LoadSound(bundle, "Anticipation_Enhanced", "BundleAssets/Sounds/");
			yield return null;
			m_pAnticipationSoundEnd = new PhantomSample();
			m_pAnticipationSoundEnd.LoadSound(bundle, "Anticipation_Enhanced_End", "BundleAssets/Sounds/");
			yield return null;
			m_pSampleCymroll = new PhantomSample();
			m_pSampleCymroll.LoadSound(bundle, "Cym_Roll", "BundleAssets/Sounds/");
			yield return null;
			// From here to zBell the samples load back to back with no yield between them, so they
			// all load in a single frame.
			characterFlamePhantomSample = new PhantomSample();
			characterFlamePhantomSample.LoadSound(bundle, "HHSR_BLAZE_MOVE", "BundleAssets/Sounds/HHSR/");
			characterSpinv5PhantomSample = new PhantomSample();
			characterSpinv5PhantomSample.LoadSound(bundle, "HHSR_BLAZE_APPEARS", "BundleAssets/Sounds/HHSR/");
			clumpHit1PhantomSample = new PhantomSample();
			clumpHit1PhantomSample.LoadSound(bundle, "CLUMP_HIT_1", "BundleAssets/Sounds/");
			clumpHit2PhantomSample = new PhantomSample();
			clumpHit2PhantomSample.LoadSound(bundle, "CLUMP_HIT_2", "BundleAssets/Sounds/");
			clumpHit3PhantomSample = new PhantomSample();
			clumpHit3PhantomSample.LoadSound(bundle, "CLUMP_HIT_3", "BundleAssets/Sounds/");
			clumpHit4PhantomSample = new PhantomSample();
			clumpHit4PhantomSample.LoadSound(bundle, "CLUMP_HIT_4", "BundleAssets/Sounds/");
			flameForReel2dash5PhantomSample = new PhantomSample();
			flameForReel2dash5PhantomSample.LoadSound(bundle, "HHSR_FLAME_FOR_REEL2-5", "BundleAssets/Sounds/HHSR/");
			m_pHotHotRespinSample = new PhantomSample();
			m_pHotHotRespinSample.LoadSound(bundle, "HHSR_RESPIN_11_sec", "BundleAssets/Sounds/HHSR/");
			m_pHotHotTriggeredSample = new PhantomSample();
			m_pHotHotTriggeredSample.LoadSound(bundle, "HHSR_ACTIVATE_POOF", "BundleAssets/Sounds/HHSR/");

			zBell = new PhantomSample();
			zBell.LoadSound(bundle, "ZBELL_03a2", "BundleAssets/Sounds/");
			yield return null;
			// Runs after every Load and LoadSound call. The loaded Texture2D and sample objects
			// are kept in fields for the Init* methods that follow.
			bundle.Unload();
			InitCoroutineQueue.EndInitCoroutine();
		}

		public override void InitPhantomTextures()
		{
			base.InitPhantomTextures();
			
			// Both hot plate textures use the same draw size as the normal plate for this slot
			// type, so the overlay lines up with reelPlateDrawable.
			hotHotReelPlateTexture = new PhantomTexture(reelPlateHotHotTexture, 
			                                            SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType), SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType));
			hotHotReelPlateTextureFS = new PhantomTexture(freeSpinReelPlateHotHotTexture, 
			                                              SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType), SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType));

			hotHotSuperRespinButtons = new PhantomTexture(hotHotSuperRespinButtonPanel);
			
			m_pTransitionBlueOverlayTexture = new PhantomTexture(gfxTransitionsBlueOverlay, 0.5640625f, 0.66805553f);

			// Eight button states cut from the single DashBoardButtons atlas. Each OC and
			// Unclickable pair shares a column and size but uses a different row. For example,
			// bet-down uses y 0.84375 for OC and y 0.703125 for Unclickable.
			pBetDownOC_Texture = new PhantomTexture(DashBoardButtons, 0.0265625f, 0.047222223f, new PhantomRect(0.1484375f, 0.84375f, 0.1328125f, 0.1328125f));
			pBetDownUnclickable_Texture = new PhantomTexture(DashBoardButtons, 0.0265625f, 0.047222223f, new PhantomRect(0.1484375f, 0.703125f, 0.1328125f, 0.1328125f));
			pBetUpOC_Texture = new PhantomTexture(DashBoardButtons, 0.0265625f, 0.047222223f, new PhantomRect(0.0078125f, 0.84375f, 0.1328125f, 0.1328125f));
			pBetUpUnclickable_Texture = new PhantomTexture(DashBoardButtons, 0.0265625f, 0.047222223f, new PhantomRect(0.0078125f, 0.703125f, 0.1328125f, 0.1328125f));
			pChangeDenomOC_Texture = new PhantomTexture(DashBoardButtons, 0.0671875f, 0.12083333f, new PhantomRect(0.3515625f, 0.35546875f, 0.3359375f, 0.33984375f));
			pChangeDenomUnclickable_Texture = new PhantomTexture(DashBoardButtons, 0.0671875f, 0.12083333f, new PhantomRect(0.3515625f, 0.0078125f, 0.3359375f, 0.33984375f));
			pHelpOC_Texture = new PhantomTexture(DashBoardButtons, 0.0671875f, 0.12083333f, new PhantomRect(0.0078125f, 0.35546875f, 0.3359375f, 0.33984375f));
			pHelpUnclickable_Texture = new PhantomTexture(DashBoardButtons, 0.0671875f, 0.12083333f, new PhantomRect(0.0078125f, 0.0078125f, 0.3359375f, 0.33984375f));
			
			// Replaces the base case drawable only when the HHSR button is enabled and case
			// drawing is on. Otherwise slotCaseDrawable keeps the value the base set.
			if (CONFIG_ActivateHHSRButton && SlotGame.CONFIG_drawCaseTexture)
			{
				slotCaseDrawable = new PhantomTexture(textureHhsrSlotCase, 1f, 1f);
			}
		}
		
		public override void InitPhantomTileMaps()
		{
			base.InitPhantomTileMaps();
			
			// Grids over the textures loaded in InitAssetBundles. The meter flame tilemaps must
			// exist before InitAnimatingTileMaps wraps them.
			m_pLeftMeterFlamesTilemap = new PhantomTileMap(fireMeterLeft, 0.0453125f, 0.15f, 58f, 108f, 17, 3, 1, 1024f, 512f);
			m_pRightMeterFlamesTilemap = new PhantomTileMap(fireMeterRight, 0.0375f, 0.15f, 48f, 108f, 5, 9, 1, 256f, 1024f);
			m_pRetriggerTilemap = new PhantomTileMap(gfxBonusRetriggerAnim000, 0.4f, 0.16944444f, 512f, 122f, 2, 7, 0, 1024f, 1024f);
			m_pSymbolBracketTilemap = new PhantomTileMap(redHhsrBorderBrackets, 0.1109375f, 0.16666667f, 142f, 120f, 7, 1, 1, 1024f, 128f);
		}

		public override void InitAnimatingTileMaps()
		{
			base.InitAnimatingTileMaps();

			// Both meter animations use the same frame arguments and rate.
			m_pLeftMeterFlamesAnimTilemap = new AnimatingTileMap(m_pLeftMeterFlamesTilemap, m_pLeftMeterFlamesTilemap, 0, 4, 43, 24f);
			m_pRightMeterFlamesAnimTilemap = new AnimatingTileMap(m_pRightMeterFlamesTilemap, m_pRightMeterFlamesTilemap, 0, 4, 43, 24f);
        }
		
		public override void InitPhantomFonts()
		{
			base.InitPhantomFonts();
		}
		
		public override void InitPhantomTexts()
		{
			base.InitPhantomTexts();
		}
		
		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();
			
			// Never drawn. InitHhsrBonus queues a 750 ms dummy action on it, RenderGameOverlay
			// updates it each frame, and UpdateHhsrBonus waits until its actions are complete, so
			// it works as a timer.
			m_pDummySprite = new PhantomSprite(hotHotReelPlateTexture);	// Use to wait
			
			hotHotReelPlateSprite = new PhantomSprite(hotHotReelPlateTexture);
			hotHotReelPlateSprite.SetMidPosition(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType));
			hotHotReelPlateSpriteFS = new PhantomSprite(hotHotReelPlateTextureFS);
			hotHotReelPlateSpriteFS.SetMidPosition(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType));
			hotHotModeTransitionSprite = new PhantomSprite(m_pHotHotModeTransitionTilemap);
			hotHotModeTransitionSprite.SetFadeLevel(0);
			hotHotModeTransitionSprite.SetMidPosition(0.5f, 0.44f);

			// Set 0 gets the FS static tilemap and set 1 the HH one, matching
			// GetCurrentSymbolSet()-1 for SET_FS and SET_HHSR. Each sprite sits over symbol (i,
			// k+1) and starts hidden until SetSymbolBrackets raises it.
			for (int j = 0; j < m_pHeldSymbolSprite.GetLength(0); j++)
			{
				for (int i = 0; i < 5; i++)
				{
					for (int k = 0; k < 4; k++)
					{
						if (j == SET_BASE)
                        {
                            m_pHeldSymbolSprite[j, i, k] = new PhantomSprite(m_pStaticFSSymbolTilemap);
                        }
						else
						{
                            m_pHeldSymbolSprite[j, i, k] = new PhantomSprite(m_pStaticHHSymbolTilemap);
                        }
						m_pHeldSymbolSprite[j, i, k].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(i, k+1, m_eSlotType));
						m_pHeldSymbolSprite[j, i, k].SetFadeLevel(0);
					}
				}
			}

			// The enter sprite is not faded to 0 because RenderGameOverlay draws it only while its
			// action queue is still running. The exit and idle sprites are drawn by fade level, so
			// they start at 0.
			m_pHotHotFlameEnterSprite = new PhantomSprite(m_pHotHotFlameEnterTilemap);
			m_pHotHotFlameEnterSprite.SetMidPosition(.271875f, .20277777f);
			m_pHotHotFlameExitSprite = new PhantomSprite(m_pHotHotFlameExitTilemap);
			m_pHotHotFlameExitSprite.SetFadeLevel(0);
			m_pHotHotFlameExitSprite.SetMidPosition(.4609375f, .20833333f);	
			m_pHotHotFlameIdleSprite = new PhantomSprite(m_pHotHotFlameIdleTilemap);
			m_pHotHotFlameIdleSprite.SetFadeLevel(0);
			m_pHotHotFlameIdleSprite.SetMidPosition(.2734375f, .18472221f);
			
			// All twenty flame slots start hidden. Only PlayFrameFlameAnimations queues the fades
			// that show them.
			for (int j=0;j<5;j++)
			{
				m_pHotHotFrameFlameSprite[j,0] = new PhantomSprite(m_pHotHotFrameFlameTilemap);
				m_pHotHotFrameFlameSprite[j,1] = new PhantomSprite(m_pHotHotFrameFlameTilemap);
				m_pHotHotFrameFlameSprite[j,2] = new PhantomSprite(m_pHotHotFrameFlameTilemap);
				m_pHotHotFrameFlameSprite[j,3] = new PhantomSprite(m_pHotHotFrameFlameTilemap);
				for (int i=0;i<4;i++)
				{
					m_pHotHotFrameFlameSprite[j,i].SetFadeLevel(0);
				}
			}
			
			// The meter flames start animating now but stay at fade 0. ToggleHotHotMode shows and
			// hides them by setting the fade level, so the animation is already running when they
			// appear.
			m_pLeftMeterFlamesSprite = new PhantomSprite(m_pLeftMeterFlamesAnimTilemap);
			m_pLeftMeterFlamesSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
			m_pLeftMeterFlamesSprite.SetFadeLevel(0);
			m_pLeftMeterFlamesSprite.SetMidPosition(.209375f, .775f);
			
			m_pRightMeterFlamesSprite = new PhantomSprite(m_pRightMeterFlamesAnimTilemap);
			m_pRightMeterFlamesSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
			m_pRightMeterFlamesSprite.SetFadeLevel(0);
			m_pRightMeterFlamesSprite.SetMidPosition(.7945312f, .775f);
			
			m_pRetriggerSprite = new PhantomSprite(m_pRetriggerTilemap);
			m_pRetriggerSprite.SetFadeLevel(0);
			m_pRetriggerSprite.SetMidPosition(.5f, .41666666f);
			
			// Brackets start at fade 0. Only SetSymbolBrackets raises a bracket to exactly 1, and
			// only FadeBrackets lowers it again.
			for (int j=0;j<5;j++)
			{
				for (int i=0;i<4;i++)
				{
					m_pSymbolBracketSprite[j,i] = new PhantomSprite(m_pSymbolBracketTilemap);
					m_pSymbolBracketSprite[j,i].SetFadeLevel(0);
					m_pSymbolBracketSprite[j,i].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(j, i+1, m_eSlotType));
				}
			}
			
			m_pTransitionBlueOverlaySprite = new PhantomSprite(m_pTransitionBlueOverlayTexture);
			m_pTransitionBlueOverlaySprite.SetFadeLevel(0);
			m_pTransitionBlueOverlaySprite.SetMidPosition(.5f, .3625f);
			
			// These press overlays get their fade level and position every frame in
			// RenderReelPlateLayer.
			pBetDownOC_Sprite = new PhantomSprite(pBetDownOC_Texture);
			pBetDownUnclickable_Sprite = new PhantomSprite(pBetDownUnclickable_Texture);
			pBetUpOC_Sprite = new PhantomSprite(pBetUpOC_Texture);
			pBetUpUnclickable_Sprite = new PhantomSprite(pBetUpUnclickable_Texture);
			pChangeDenomOC_Sprite = new PhantomSprite(pChangeDenomOC_Texture);
			pChangeDenomUnclickable_Sprite = new PhantomSprite(pChangeDenomUnclickable_Texture);
			pHelpOC_Sprite = new PhantomSprite(pHelpOC_Texture);
			pHelpUnclickable_Sprite = new PhantomSprite(pHelpUnclickable_Texture);
		}
		
		
		public override void InitButtons()
		{
			base.InitButtons();

			// Reused as out targets for each button in turn. Every button below gets freshly
			// written rects before its constructor reads them.
			PhantomRect regularRect, disabledRect, pressedRect, heightOffset, labelOffsetRect;
			
			// Cashout Button
			SlotUtilityFunctions.GetTORVOVANCollectButtonRects(out regularRect, out disabledRect, out heightOffset, out labelOffsetRect, m_eSlotType);
			// Every case button uses the hotHotSuperRespinButtons panel texture, so all of them
			// come from one loaded image.
			collectButton = new PhantomButton(regularRect, disabledRect, hotHotSuperRespinButtons, heightOffset, labelOffsetRect);
			collectButton.buttonEventHandler = HandleCashOutButtonEvent;
			collectButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
			collectButton.SetKeybind(UnityEngine.KeyCode.C);
			
			// Minus Button
			SlotUtilityFunctions.GetTORVOVANCreditsPerLineMinusButtonRects(out regularRect, out disabledRect, out heightOffset, out labelOffsetRect, m_eSlotType);
			creditsPerLineMinusButton = new PhantomButton(regularRect, disabledRect, hotHotSuperRespinButtons, heightOffset, labelOffsetRect);
			creditsPerLineMinusButton.buttonEventHandler = HandleBetPerLineMinusButtonEvent;
			creditsPerLineMinusButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
			
			// Plus Button
			SlotUtilityFunctions.GetTORVOVANCreditsPerLinePlusButtonRects(out regularRect, out disabledRect, out heightOffset, out labelOffsetRect, m_eSlotType);
			creditsPerLinePlusButton = new PhantomButton(regularRect, disabledRect, hotHotSuperRespinButtons, heightOffset, labelOffsetRect);
			creditsPerLinePlusButton.buttonEventHandler = HandleBetPerLineButtonEvent;
			creditsPerLinePlusButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
			creditsPerLinePlusButton.SetKeybind(UnityEngine.KeyCode.N);
			
			// Hot Hot Respin Button
			SlotUtilityFunctions.GetHotHotRespinButtonRects(out regularRect, out heightOffset, out labelOffsetRect, m_eSlotType);
			// The HHSR button gets regularRect for both its normal and disabled rects, so
			// disabling it does not change its image region.
			HHSR_Button = new PhantomButton(regularRect, regularRect, hotHotSuperRespinButtons, heightOffset, labelOffsetRect);
			HHSR_Button.buttonEventHandler = HandleHotHotSuperRespinButtonEvent;
			HHSR_Button.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
			
			// Reels Minus Button
			SlotUtilityFunctions.GetTORVOVANLinesPlayedMinusButtonRects(out regularRect, out disabledRect, out heightOffset, out labelOffsetRect, m_eSlotType);
			linesPlayedMinusButton = new PhantomButton(regularRect, disabledRect, hotHotSuperRespinButtons, heightOffset, labelOffsetRect);
			linesPlayedMinusButton.buttonEventHandler = HandleSelectLinesMinusButtonEvent;
			linesPlayedMinusButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
			
			// Reels Plus Button
			SlotUtilityFunctions.GetTORVOVANLinesPlayedPlusButtonRects(out regularRect, out disabledRect, out heightOffset, out labelOffsetRect, m_eSlotType);
			linesPlayedPlusButton = new PhantomButton(regularRect, disabledRect, hotHotSuperRespinButtons, heightOffset, labelOffsetRect);
			linesPlayedPlusButton.buttonEventHandler = HandleSelectLinesButtonEvent;
			linesPlayedPlusButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
			linesPlayedPlusButton.SetKeybind(UnityEngine.KeyCode.L);
			
			// Max Bet Button
			SlotUtilityFunctions.GetTORVOVANMaxBetButtonRects(out regularRect, out disabledRect, out pressedRect, out heightOffset, out labelOffsetRect, m_eSlotType);
			// Max bet, repeat and play all bind Space and use HandlePlayRepeatBetButtonEvent.
			torvovanMaxBetButton = new PhantomButton(regularRect, disabledRect, hotHotSuperRespinButtons, pressedRect, heightOffset, labelOffsetRect);
			torvovanMaxBetButton.buttonEventHandler = HandlePlayRepeatBetButtonEvent;
			torvovanMaxBetButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
			torvovanMaxBetButton.SetKeybind(UnityEngine.KeyCode.Space);
			
			// Repeat Button
			SlotUtilityFunctions.GetTORVOVANRepeatBetButtonRects(out regularRect, out disabledRect, out pressedRect, out heightOffset, out labelOffsetRect, m_eSlotType);
			torvovanRepeatBetButton = new PhantomButton(regularRect, disabledRect, hotHotSuperRespinButtons, pressedRect, heightOffset, labelOffsetRect);
			torvovanRepeatBetButton.buttonEventHandler = HandlePlayRepeatBetButtonEvent;
			torvovanRepeatBetButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
			torvovanRepeatBetButton.SetKeybind(UnityEngine.KeyCode.Space);
			
			// Play Button
			SlotUtilityFunctions.GetTORVOVANPlayButtonRects(out regularRect, out disabledRect, out pressedRect, out heightOffset, out labelOffsetRect, m_eSlotType);
			torvovanPlayButton = new PhantomButton(regularRect, disabledRect, hotHotSuperRespinButtons, pressedRect, heightOffset, labelOffsetRect);
			torvovanPlayButton.buttonEventHandler = HandlePlayRepeatBetButtonEvent;
			torvovanPlayButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
			torvovanPlayButton.SetKeybind(UnityEngine.KeyCode.Space);
			
			// Update Button Positions
			decreaseBetButton.SetMidPosition(new PhantomPoint(.53125f, .80625f));
			increaseBetButton.SetMidPosition(new PhantomPoint(.6171875f, .80625f));
			changeDenomButton.SetMidPosition(new PhantomPoint(.33046874f, .78508335f));
			changeDenomButton.SetLabelOffset(new PhantomRect(0f, .028f, 0f, 0f));
		}

		public override void InitAllOtherAssets()
		{
			base.InitAllOtherAssets();
		}

		#endregion

		///////////////////////////////
		#region -Unity/Phantom Overrides
		public override void Start()
		{
			base.Start();
			// Next draw denom
			for (int i=0;i<17;i++)
			{
				denomDrawRects[i].y += .011111111f;
			}
			
			// Lets other components request a mode toggle through the event dispatcher. OnDestroy
			// removes the same handler.
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_HOTHOT_EXTERNAL, HandleRequestHotHotExternal);
		}
		
		public override void OnDestroy()
		{
			base.OnDestroy();
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.REQUEST_HOTHOT_EXTERNAL, HandleRequestHotHotExternal);
		}
		#endregion
		
		///////////////////////////////
		#region -UpdateGame Methods


		public override void UpdateGame()
		{
			// The dashboard broadcast below reports the wager through GetTotalBetAmount().
			UpdateSlot();
			
			long iPaylinesWager = m_iBetPerLine * (m_iPaylinesBetCount / 2L);
			
			if (bHotHotModeActive)
			{
				iPaylinesWager = iPaylinesWager + (m_iBetPerLine * m_iFeatureBet);
			}
			
			// The two broadcasts differ only in the win value. With a free spin win offset, free
			// spins report m_i64FreeSpinWinAmount + iFreeSpinWinOffset; otherwise they report the
			// raw free spin total. Outside free spins, both report m_iWinAmount.
			if (bHasFreeSpinWinOffset)
			{
				SlotEventDispatcher.Broadcast(new SlotEventDashInfo(m_iPaylinesBetCount,
				                                                    m_iBetPerLine,
				                                                    GetTotalBetAmount(),
				                                                    m_iCredits,
				                                                    m_bDoingFreeSpins ? m_i64FreeSpinWinAmount + iFreeSpinWinOffset : m_iWinAmount,
				                                                    m_iNumberOfFreeSpins,
				                                                    !bInputDisabled && m_eRenderState == RenderStates.SHOWING_REELS,
				                                                    m_eRenderState == RenderStates.SHOWING_REELS,
				                                                    false,
				                                                    m_strEncouragementText,
				                                                    !m_bDoingSkillStop,
				                                                    (!bInputDisabled && OkToFireCashOut()) && m_eRenderState == RenderStates.SHOWING_REELS,
				                                                    m_eGameState == GameStates.SPINNING_REELS));
			}
			else
			{
				SlotEventDispatcher.Broadcast(new SlotEventDashInfo(m_iPaylinesBetCount,
				                                                    m_iBetPerLine,
				                                                    GetTotalBetAmount(),
				                                                    m_iCredits,
				                                                    m_bDoingFreeSpins ? m_i64FreeSpinWinAmount : m_iWinAmount,
				                                                    m_iNumberOfFreeSpins,
				                                                    !bInputDisabled && m_eRenderState == RenderStates.SHOWING_REELS,
				                                                    m_eRenderState == RenderStates.SHOWING_REELS,
				                                                    false,
				                                                    m_strEncouragementText,
				                                                    !m_bDoingSkillStop,
				                                                    (!bInputDisabled && OkToFireCashOut()) && m_eRenderState == RenderStates.SHOWING_REELS,
				                                                    m_eGameState == GameStates.SPINNING_REELS));
			}
		}
		
		/// <summary>
		/// Puts every line at the maximum bet per line and starts a spin. Outside free spins it
		/// also turns the paid mode on, so the feature cost is added to the deduction.
		/// </summary>
		public override void DoMaxBet()
		{
			m_eGameState = GameStates.SPINNING_REELS;
			
			m_iPaylinesBetCount = m_iNumberOfPaylines;
			m_iBetPerLine = GetMaxBetPerLine();		
			
			// Toggles only when the mode is off and free spins are not running. After this,
			// bHotHotModeActive is true in the base game, so the feature deduction below applies.
			if (!bHotHotModeActive && !m_bDoingFreeSpins)
			{
				ToggleHotHotMode();
			}
			
			CheckForMaxBetHHSRActivation();
			
			if (!m_bTournamentMode)
			{
				// Credits are charged per pair of lines, matching m_iLinesPerBet = 2. Example: 50
				// paylines and a bet of 3 per line give 25 * 3 = 75.
				m_iCredits = m_iCredits - ((m_iPaylinesBetCount / 2L) * m_iBetPerLine);
			}
			
			PreSpinCleanUp();
			SetAllReelsToSpin();
			
			// Feature cost uses the same bet per line. Continuing the example with GetFeatureBet()
			// = 15, another 15 * 3 = 45 is removed, for 120 in total. It runs after
			// ToggleHotHotMode, so the flag it tests is already current.
			m_iMaxRepeatPlayState = 2;
			
			playButtonParticleSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());

			if (bHotHotModeActive)
			{
				m_iCredits = m_iCredits - (m_iFeatureBet * m_iBetPerLine);
			}
			
			// Lines and bet per line were just set to their maximums, so outside free spins this
			// holds whenever GetMaxBetPerLine returns the same value on both calls.
			if ((m_iPaylinesBetCount * m_iBetPerLine) == (m_iNumberOfPaylines * GetMaxBetPerLine()) && (!m_bDoingFreeSpins))
			{
				m_pSampleMaxBet.Play();
			}
		}

		public override void DoReelAnticipation(int reel)
		{
			// Stopping first means a second anticipation restarts the sound instead of layering
			// it. During respins, the sound stays silent and the visuals still run.
			m_pAnticipationSound.Stop();
			
			if (!bDoingHotHotRespin)
			{
				m_pAnticipationSound.Play();
			}
			
			bDoingAnticipation = true;
			anticipationReel = reel;

			if (storyboardOn)
			{
				spinMusic.SetFadeOut(100f);
			}

			// Positions the glow at row 2's centre, offset by half a symbol height. It fades in
			// over 150 ms, and HandleReelLandedEvent fades it out again.
			m_pReelAnticipationSprite.SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel, 2, m_eSlotType).x,
			                            SlotUtilityFunctions.GetSymbolMidPosition(reel, 2, m_eSlotType).y + (SlotUtilityFunctions.GetSymbolHeight(m_eSlotType) / 2f));
			m_pReelAnticipationSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0f, 1f, 150f);
			m_pReelAnticipationSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
			m_pSampleCymroll.SetFadeIn(250f);
		}

		public override void FireAction(SlotActions action)
		{
			// Both wagers use the halved payline count, as in UpdateGame and DoMaxBet. They are
			// only used to decide whether to broadcast insufficient funds.
			long iTotalWager = GetMaxBetPerLine()*(m_iNumberOfPaylines / 2L);
			long iCurrentWager = m_iBetPerLine*(m_iNumberOfPaylines / 2L);


			// Feature cost is added to both figures at the current bet per line. Example: max bet
			// 5, current bet 2, 50 lines and feature 15 give total 125 + 30 = 155 and current 50 +
			// 30 = 80.
			if (bHotHotModeActive)
			{
				iCurrentWager = iCurrentWager + (m_iBetPerLine * m_iFeatureBet);
				iTotalWager = iTotalWager + (m_iBetPerLine * m_iFeatureBet);
			}

			switch ( action )
			{
				// Each case tries its branches in order and stops at the first that applies: fire
				// the action, skill stop, skip remaining payouts, or stop the five-of-a-kind
				// animation. During free spins, MAX_BET behaves like a repeat bet.
				case SlotActions.MAX_BET:
					if (m_bDoingFreeSpins)
					{
						if (OkToFireRepeatBet())
						{
							DoPlayRepeatBet();
						}
						else if ( OkayToDoSkillStop() )
						{
							DoSkillStop();
						}
						else if ( m_eGameState == GameStates.SHOWING_PAYOUTS )
						{
							//Insta-Skip all payqueue items.
							AwardRemainingCredits();
						}
						else if (m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
						{
							StopFiveOfAKindAnim();
							AwardRemainingCredits();
						}
					}
					else
					{
						if (OkToFireMaxBet())
						{
							DoMaxBet();
						}
						else if ( OkayToDoSkillStop() )
						{
							DoSkillStop();
						}
						else if ( m_eGameState == GameStates.SHOWING_PAYOUTS )
						{
							AwardRemainingCredits();
							if (m_iCredits < iTotalWager)
							{
								SlotEventDispatcher.Broadcast(new SlotEventInsufficientFundsBet());
							}

						}
						else if (m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
						{
							StopFiveOfAKindAnim();
							AwardRemainingCredits();
						}
						else if ((m_iCredits < iTotalWager) && (m_eGameState == GameStates.PLACING_BETS))
						{
							SlotEventDispatcher.Broadcast(new SlotEventInsufficientFundsBet());
						}
					}
					break;
				case SlotActions.PLAY_REPEAT_BET:
					if ( OkToFireRepeatBet() )
					{
						DoPlayRepeatBet();
					}
					else if ( OkayToDoSkillStop() )
					{
						DoSkillStop();
					}
					else if ( m_eGameState == GameStates.SHOWING_PAYOUTS )
					{
						//Insta-Skip all payqueue items.
						AwardRemainingCredits();
						// Repeat bet compares credits with the current wager, not the maximum, and
						// does not report insufficient funds during free spins.
						if (m_iCredits < iCurrentWager && !m_bDoingFreeSpins)
						{
							SlotEventDispatcher.Broadcast(new SlotEventInsufficientFundsBet());
						}

					}
					else if (m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
					{
						StopFiveOfAKindAnim();
						AwardRemainingCredits();
					}
					else if ((m_iCredits < iCurrentWager) && (m_eGameState == GameStates.PLACING_BETS))
					{
						SlotEventDispatcher.Broadcast(new SlotEventInsufficientFundsBet());
					}
					break;
				case SlotActions.BET_ONE_CREDIT:
					if ( OkToFireBetOneCredit() )
					{
						DoBetOneCredit();
					}
					else if ( m_eGameState == GameStates.SHOWING_PAYOUTS )
					{
						//Insta-Skip all payqueue items.
						AwardRemainingCredits();
					}
					else if (m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
					{
						StopFiveOfAKindAnim();
						AwardRemainingCredits();
					}
					break;
				case SlotActions.BET_ONE_PAYLINE:
					if ( OkToFireBetOnePayline() )
					{
						// If the last spin and its count-up are finished, the board returns to
						// PLACING_BETS with wins cleared before the payline count changes.
						if (IsCountupAndSpinCompleted())
						{
							m_eGameState = GameStates.PLACING_BETS;
							ClearWinningLines();
							SetAllSymbolsState(SymbolStates.IDLE);
							m_iWinAmount = 0;
						}
						DoBetOnePayline();
					}
					else if ( m_eGameState == GameStates.SHOWING_PAYOUTS )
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
					if ( OkToFireBetOneLessCredit() )
					{
						DoBetOneLessCredit();
					}
					else if ( m_eGameState == GameStates.SHOWING_PAYOUTS )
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
					if ( OkToFireBetOneLessPayline() )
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
					else if ( m_eGameState == GameStates.SHOWING_PAYOUTS )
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
					if ( OkToShowOrChangePaychart() )
					{
						DoShowPreviousPaychart();
					}
					break;
				// SHOW_PAYCHART opens the next chart like SHOW_NEXT_PAYCHART, and also skips
				// payouts when one is showing.
				case SlotActions.SHOW_PAYCHART:
					if ( OkToShowOrChangePaychart() )
					{
						DoShowNextPaychart();
					}
					else if ( m_eGameState == GameStates.SHOWING_PAYOUTS )
					{
						//Insta-Skip all payqueue items.
						AwardRemainingCredits();
					}
					else if (m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
					{
						StopFiveOfAKindAnim();
						AwardRemainingCredits();
					}
					break;
				case SlotActions.SHOW_NEXT_PAYCHART:
					if ( OkToShowOrChangePaychart() )
					{
						DoShowNextPaychart();
					}
					break;
				case SlotActions.CLOSE_PAYCHARTS:
					if ( OkToShowOrChangePaychart() )
					{
						DoClosePaycharts();
					}
					break;
				case SlotActions.SHOW_INSERT_MONEY:
					if ( OkToShowInsertMoneyDiaglogue() )
					{
						DoShowInsertMoney();
					}
					break;
				case SlotActions.FINISH_PAYOUTS:
					AwardRemainingCredits();
					break;
				case SlotActions.CASH_OUT:
					if ( OkToFireCashOut() )
					{
						DoCashOut();
					}
					else if ( m_eGameState == GameStates.SHOWING_PAYOUTS )
					{
						AwardRemainingCredits();
					}
					else if (m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
					{
						StopFiveOfAKindAnim();
						AwardRemainingCredits();
					}
					break;
				default:
					break;
			}
		}
		
		/// <summary>
		/// Returns -1, which means this game has no jackpot pay symbol.
		/// </summary>
		public override int GetJackpotPaySymbol()
		{
			return -1;
		}
		
		public override PhantomSample GetStoryboardMusicFilename()
		{
			return null;
		}
		
		public override PhantomSample GetFreeSpinMusicSoundFilename()
		{
			return freeSpinMusicSample;
		}
		
		public override void PlaySymbolLandingSound(int reel, int row)
        {
			base.PlaySymbolLandingSound(reel, row);
		}
		
		/// <summary>
		/// paylineIndex is shown as given. SetPaylinePayout passes payline + 1, so the text is
		/// 1-based.
		/// </summary>
		public override string GetLinePayText(int paylineIndex, long creditsWon)
		{
			return "Line " + paylineIndex + " Pays " + PhantomSlotUtil.GetCreditsString(creditsWon, m_eCurrentDenomination, m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine);
		}
		
		/// <summary>
		/// Builds a spin time by a random band, then applies adjustments in order, some of which
		/// overwrite earlier ones. Example for reel 0 with a roll of 40: 125 + 1000 = 1125, doubled
		/// to 2250 in the respin bonus, but replaced by 1900 while bDoingHotHotRespin is set.
		/// </summary>
		public override float GetNorvaTixDuration(int reel)
		{	// Override for custom reel spin durations
			float value = 0.0f;
			// Range(0,100) gives 0..99. Below 60 (60%) the time is 125; 60..89 (30%) gives
			// 125..200 because the int max is exclusive; the remaining 10% gives 200.
			int randomSpeed = UnityEngine.Random.Range(0,100);
			if (randomSpeed < 60)
			{
				value = 125f;
			}
			else if (randomSpeed < 90)
			{
				value = UnityEngine.Random.Range(125, 201);
			}
			else
			{
				value = 200f;
			}
			if (slotReels[reel].bDoingReelSlowDown)
			{
				value += 1500f;
			}
			// Reel 2 waits 2000 longer when reels 0 and 1 each hold a free spin symbol, giving the
			// anticipation time to play.
			if (reel == 2 && GetNumberOfSymbolsOnReel(0, GetFreeSpinSymbol(), false) > 0 &&
			    GetNumberOfSymbolsOnReel(1, GetFreeSpinSymbol(), false) > 0)
			{
				value += 2000f;
			}
			if (reel == 0)
			{
				value += 1000f;
			}
			if (GetCurrentBonusID() == GAME_BONUS_HOT_HOT_RESPIN)
			{
				value = value * 2f;
			}
			if (bDoingHotHotRespin)
			{
				value = 1900f;
			}
			// A reel whose four rows are all bracketed returns 0 before the anticipation override,
			// so a fully held reel stops at once even during anticipation.
			if (AreAllBracketsVisible(reel))
			{
				return 0;
			}
			// Anticipation discards everything above and uses the base duration plus 1500.
			if (bDoingAnticipation)
			{
				value = base.GetNorvaTixDuration(reel) + 1500f;
			}
			return value;
		}
		
		/// <summary>
		/// Only REEL_STOP has a sample in this game. Every other sound type returns null.
		/// </summary>
		public override PhantomSample GetSlotSoundFilename(SoundTypes eSoundType)
		{
			switch (eSoundType)
			{
				case SoundTypes.INTRO:
					return null;
				case SoundTypes.LARGE_JACKPOT:
					return null;
				case SoundTypes.LEVER_PULL:
					return null;
				case SoundTypes.REEL_STOP:
					return reelStopSample;
				case SoundTypes.SMALL_JACKPOT:
					return null;
				default:
					return null;
			}
		}
		#endregion
		
		///////////////////////////////
		#region -Renderer Methods
		
		public override void HandleInput()
		{
			base.HandleInput();
			
			// The HHSR button takes input only on the reel screen, and only when both menu buttons
			// and the HHSR button are configured on.
			if (CONFIG_NeedToDisplayMenuButtons && CONFIG_ActivateHHSRButton && m_eRenderState == RenderStates.SHOWING_REELS)
			{
				HHSR_Button.Update();
			}
		}
		
		public override void HandleReelLandedEvent(int reel, int row)
		{
			PlaySlotSoundEffect(SoundTypes.REEL_STOP);
			PlaySymbolLandingSound(reel,row);
			// Ends any anticipation: stops the tile animation, clears the flag, and fades the glow
			// from its current level to 0 over 150 ms before stopping its animation.
			anticipationAnimatingTileMap.StopAnimating();
			bDoingAnticipation = false;
			m_pReelAnticipationSprite.ClearActionsQueue();
			m_pReelAnticipationSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), m_pReelAnticipationSprite.GetFadeLevel(), 0f, 150f);
			m_pReelAnticipationSprite.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
			m_pSampleCymroll.Stop();
			
			if ( AreAllBracketsVisible(reel) )
			{
			}
			else
			{
				PlaySlotSoundEffect(SoundTypes.REEL_STOP);
			}
			
			PlaySymbolLandingSound(reel,row);
            bDoingAnticipation = false;
			// After reel 2, if fewer than three free spin symbols are showing, a still-playing
			// anticipation loop is replaced by its end sound.
			if (reel == 2 && GetTotalNumberOfSymbolsOnReels(GetFreeSpinSymbol()) < 3)
			{
				if (m_pAnticipationSound.IsPlaying())
				{
					m_pAnticipationSound.Stop();
					m_pAnticipationSoundEnd.Play();
				}
			}
            // Plays an escalating trigger sound as adjacent free spin symbols build up: reel 0
            // plays the first if the count is above 0, reel 1 the second if above 1, and reel 2
            // the third if above 2. Insta spins play none.
            int scatterCount = CountAdjacentFreeSpinSymbols(false);
			if (scatterCount > 0 && !bInstaSpinsEnabled)
			{
				if (reel == 0)	// trigger1v2
				{
					bonusTrigger1v2PhantomSample.Play();
				}
				if (reel == 1 && scatterCount > 1)	// trigger2v2
				{
					bonusTrigger2v2PhantomSample.Play();
				}
				if ((reel == 2 && scatterCount > 2))	// trigger3v2
				{
					bonusTrigger3v2PhantomSample.Play();
				}
			}

			// Handles respin start, held-symbol rewrites and brackets for this reel before the
			// free spin counting below.
			CheckForAndUpdateHhsrStartOnReelsLanded(reel);
			
			// Each of reels 0 and 1 adds at most one, so FsSymbolsLanded reaches 2 only when both
			// reels show a free spin symbol. Anticipation on reel 2 starts as soon as reel 1
			// lands.
			if (reel == 0)
			{
				if (GetNumberOfSymbolsOnReel(reel,GetFreeSpinSymbol(),false) > 0)
				{
					FsSymbolsLanded++;
				}
			}
			if (reel == 1)
			{
				if (GetNumberOfSymbolsOnReel(reel,GetFreeSpinSymbol(),false) > 0)
				{
					FsSymbolsLanded++;
				}
				if (FsSymbolsLanded >= 2 && !bInstaSpinsEnabled)
				{
					DoReelAnticipation(reel + 1);
				}
			}
		}
		
		public override void InitBonusTriggered()
		{
	        // Rings the bell only for the free spin init bonus. Other bonus IDs trigger nothing
	        // here, and the base is not called.
	        if (GetCurrentBonusID() == GAME_BONUS_INIT_FREE_SPINS)
	        {
	            zBell.Play();
	        }
		}
		#endregion
		
		///////////////////////////////
		#region -Renderer Draw Methods
		
		public override void RenderCreditAndBetInformation()
		{
			// Credits and bet are fitted into fixed widths, so long values shrink instead of
			// overflowing.
			creditsText.SetText(PhantomSlotUtil.GetCreditsString(m_iCredits, m_eCurrentDenomination, m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
			creditsText.DrawWithinWidth(0.15625f);
			// Bet
			betText.SetText(PhantomSlotUtil.GetCreditsString(GetTotalBetAmount(), m_eCurrentDenomination, m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
			betText.DrawWithinWidth(0.046875f);
			
			// Draw Win Animation Using Tilemap
			if (bShowingWinAnimation)
			{
				// Steps the 13-frame win animation once every 77 ms or more. The first full pass
				// fades in with alpha = frame/12 (frame 0 at 0, frame 6 at 0.5, frame 12 at 1);
				// after wrapping to 0 it draws fully opaque.
				if (PhantomUtil.PhantomGetTimeMS() - lastWinAnimUpdateTime > 77f)
				{
					if (++currentWinAnimFrame >= 13)
					{
						currentWinAnimFrame = 0;
						bWinAnimFirstLoop = false;
					}
					lastWinAnimUpdateTime = PhantomUtil.PhantomGetTimeMS();
				}
				
				if (bWinAnimFirstLoop)
				{
					RenderTransform rt = new RenderTransform();
					rt.color.a = ((float)currentWinAnimFrame) / 12f;
					m_pWinAnimationTilemap.DrawMid(currentWinAnimFrame, winAnimDrawRect.Center(), rt);
				}
				else
				{
					m_pWinAnimationTilemap.DrawMid(currentWinAnimFrame, winAnimDrawRect.Center(), (RenderTransform)null);
				}
				
			}
			else
			{
				miniCoinSpraySprite.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
			}
			
			miniCoinSpraySprite.Update();
			miniCoinSpraySprite.Draw();
			
			// Free spins show the accumulated free spin win instead of the last spin's win.
			long iWinAmount = m_iWinAmount;
			
			if (m_bDoingFreeSpins)
			{
				iWinAmount = m_i64FreeSpinWinAmount;
			}
			
			string valueFullString = PhantomSlotUtil.GetCreditsString(iWinAmount, m_eCurrentDenomination, m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine);
			
			// The font shrinks as the string grows. In credit mode, up to 3 characters use the
			// large font, 4 the medium and 5 or more the small. Cash mode uses thresholds two
			// higher: "12.50" (5 characters) stays large.
			if (!m_bShowAsCash)
			{
				if (valueFullString.Length <= 3)
					winText.SetFont(winMeterLargeFont);
				else if (valueFullString.Length <= 4)
					winText.SetFont(winMeterMediumFont);
				else
					winText.SetFont(winMeterSmallFont);
			}
			else
			{
				if (valueFullString.Length <= 5)
					winText.SetFont(winMeterLargeFont);
				else if (valueFullString.Length <= 6)
					winText.SetFont(winMeterMediumFont);
				else
					winText.SetFont(winMeterSmallFont);
			}
			
			winText.SetText(valueFullString);
			winText.DrawWithinWidth(0.1484375f);
		}
		

		public override void RenderDashboardInformationText()
		{
			if (!m_bDoingFreeSpins)
			{
				// The denomination is drawn only outside free spins. The loop draws the first of
				// the 17 values equal to the current denomination and draws nothing if none match.
				if (drawDenom)
				{
					if (denomFixedAtOneCent)
					{
						largeOneCent.DrawMid(0.33046874f, 0.77708334f);
					}
					else
					{
						for (int i=0;i<17;i++)
						{
							if (m_eCurrentDenomination == denomValues[i])
							{
								torvovanAtlas.Draw(denomDrawRects[i], denomUVRects[i]);
								break;
							}
						}
					}
				}
			}
			
			// The message moves slightly left when the paid mode carries into free spins.
			if (bHotHotModeActive && m_bDoingFreeSpins)
            {
                SetMessagePosition(0.46f, 0.7519444f);
            }
			else
			{
                SetMessagePosition(0.49f, 0.7519444f);
            }
			
			// The first matching state chooses the text: a winning line, bonus triggers, "Good
			// Luck!" while spinning in the base game, the free spin banner, or empty.
			if (m_eGameState == GameStates.SHOWING_PAYOUTS && currentWinningLines.Size() >= 1)
			{
				SetMessageText(currentWinningLines[m_iCurrentWinningLineIndex].text,
				               currentWinningLines[m_iCurrentWinningLineIndex].payboxColor);
			}
			else if (m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED)
			{
				SetMessageText("BONUS!", new PhantomColor(1, 1, 1, 1));
			}
			else if (m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED)
			{
				SetMessageText("BONUS!", new PhantomColor(1, 1, 1, 1));
			}
			else if (m_eGameState == GameStates.SPINNING_REELS && !m_bDoingFreeSpins)
			{
				SetMessageText("Good Luck!", new PhantomColor(1,1,1,1));
			}
			else if (m_bDoingFreeSpins)
			{
				SetMessageText("Bonus Reels In Play", new PhantomColor(1, 1, 1, 1));
			}
			else
			{
				SetMessageText("", new PhantomColor(1, 1, 1, 1));
			}

			// Respin text overrides everything above. On the triggering spin it reads "Respins
			// Awarded". During the respin bonus, m_iNumberRespinsToDo starts at 2, so values above
			// 1 show "2 Respins Remaining" and 1 or 0 show "Last Respin".
			if (bDoingHotHotRespin)
			{
                SetMessageText("Respins Awarded", new PhantomColor(1, 1, 1, 1));
				if (GetCurrentBonusID() == GAME_BONUS_HOT_HOT_RESPIN)
				{
					if (m_iNumberRespinsToDo > 1)
                    {
                        SetMessageText("2 Respins Remaining", new PhantomColor(1, 1, 1, 1));
                    }
					else
                    {
                        SetMessageText("Last Respin", new PhantomColor(1, 1, 1, 1));
                    }
				}
			}
			torvovanMessageStrokeText.Draw();
			torvovanMessageCenterText.Draw();
		}
		
		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();

			// The dummy sprite is updated so its timed action can complete, but it is never drawn.
			m_pDummySprite.Update();
			
			hotHotModeTransitionSprite.Update();
			hotHotModeTransitionSprite.Draw();

			// The enter animation is drawn only while its queue runs. The idle sprite is drawn
			// only after the enter animation finishes, so the two never overlap.
			m_pHotHotFlameEnterSprite.Update();
			if (!m_pHotHotFlameEnterSprite.ActionsComplete())
			{
				m_pHotHotFlameEnterSprite.Draw();
			}
			m_pHotHotFlameIdleSprite.Update();

			// Restarts the idle loop once the previous one has finished and the idle sprite has
			// fully faded in. This happens only during respins and not with insta spins.
			if (m_pHotHotFlameEnterSprite.ActionsComplete() && m_pHotHotFlameIdleSprite.ActionsComplete() &&
				bDoingHotHotRespin && m_pHotHotFlameIdleSprite.GetFadeLevel() == 1 && !bInstaSpinsEnabled)
			{
				m_pHotHotFlameIdleSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 33, 15f);
			}
			if (m_pHotHotFlameEnterSprite.ActionsComplete())
			{
				m_pHotHotFlameIdleSprite.Draw();
			}
			m_pHotHotFlameExitSprite.Update();
			m_pHotHotFlameExitSprite.Draw();

			// These overlays are drawn only when menu buttons are displayed, but
			// RenderReelPlateLayer sets their fade levels whether or not this runs.
			if (CONFIG_NeedToDisplayMenuButtons)
			{
				pHelpOC_Sprite.Update();
				pHelpOC_Sprite.Draw();
				pHelpUnclickable_Sprite.Update();
				pHelpUnclickable_Sprite.Draw();
				pBetUpUnclickable_Sprite.Update();
				pBetUpUnclickable_Sprite.Draw();
				pBetDownUnclickable_Sprite.Update();
				pBetDownUnclickable_Sprite.Draw();
				pBetDownOC_Sprite.Update();
				pBetDownOC_Sprite.Draw();
				pBetUpOC_Sprite.Update();
				pBetUpOC_Sprite.Draw();
				m_pRetriggerSprite.Update();
				m_pRetriggerSprite.Draw();
				m_pTransitionBlueOverlaySprite.Update();
				m_pTransitionBlueOverlaySprite.Draw();
			}
		}
		
		public override void RenderReelPlateButtons()
		{
			if (m_eRenderState == RenderStates.SHOWING_REELS)
			{
                // The menu button is disabled during free spins. The denomination button follows
                // OkToFireCashOut, and both bet buttons follow the same OkToFireBetOneCredit
                // check.
                if (!bInputDisabled && !m_bDoingFreeSpins)
                {
                    menuButton.SetEnabled(true);
                }
                else
                {
                    menuButton.SetEnabled(false);
                }

				if (!bInputDisabled && OkToFireCashOut())
				{
					changeDenomButton.SetEnabled(true);
				}
				else
				{
					changeDenomButton.SetEnabled(false);
				}
				
				if (!bInputDisabled && OkToFireBetOneCredit())
				{
					decreaseBetButton.SetEnabled(true);
				}
				else
				{
					decreaseBetButton.SetEnabled(false);
				}
				
				if (!bInputDisabled && OkToFireBetOneCredit())
				{
					increaseBetButton.SetEnabled(true);
				}
				else
				{
					increaseBetButton.SetEnabled(false);
				}
			}
			
			if (!m_bDoingFreeSpins)
			{
				if (bHotHotModeActive)
				{
					menuButton.Draw(false);
				}
				else
				{
					menuButton.Draw();
				}
				
				if (CONFIG_NeedToDisplayMenuButtons)
				{
					changeDenomButton.Draw(false);
				}
			}
		}

		public override void RenderReelPlateLayer()
		{
			if (SlotGame.CONFIG_drawCaseTexture)
			{
				slotCaseDrawable.DrawMid(.5f, .5f);
			}
			
			
			// Update sprites if there is a need
			hotHotReelPlateSprite.Update();
			hotHotReelPlateSpriteFS.Update();
			
			RenderTransform rt = new RenderTransform();
			rt.xScale = FiveReelSlotGame.reelPlateXScale;
			rt.yScale = FiveReelSlotGame.reelPlateYScale;
			
			// Only one plate pair is drawn: the normal plate with the hot overlay, or the free
			// spin plate with its hot overlay. Both overlay sprites are still updated every frame,
			// so their queued fades keep running.
			if (!m_bDoingFreeSpins)
			{
				reelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x + FiveReelSlotGame.reelPlateXOffset,
				                          SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y + FiveReelSlotGame.reelPlateYOffset, rt);
				
				// A new 250 ms fade is queued only after the previous one finishes. A toggle
				// during a fade is applied on the first frame after it completes. ToggleHotHotMode
				// clears these queues so the next frame can react at once.
				if (hotHotReelPlateSprite.ActionsComplete())
				{
					if (bHotHotModeActive && hotHotReelPlateSprite.GetFadeLevel() != 1)
					{
						hotHotReelPlateSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 1, 250f);
					}
					if (!bHotHotModeActive && hotHotReelPlateSprite.GetFadeLevel() != 0)
					{
						hotHotReelPlateSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0, 250f);
					}
				}
				
				hotHotReelPlateSprite.Draw();
			}
			else
			{
				freeSpinReelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x + FiveReelSlotGame.reelPlateXOffset,
				                                  SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y + FiveReelSlotGame.reelPlateYOffset, rt);
				
				if (hotHotReelPlateSpriteFS.ActionsComplete())
				{
					if (bHotHotModeActive && hotHotReelPlateSpriteFS.GetFadeLevel() != 1)
					{
						hotHotReelPlateSpriteFS.QueueFade(PhantomUtil.PhantomGetTimeMS(), 1, 250f);
					}
					if (!bHotHotModeActive && hotHotReelPlateSpriteFS.GetFadeLevel() != 0)
					{
						hotHotReelPlateSpriteFS.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0, 250f);
					}
				}
				hotHotReelPlateSpriteFS.Draw();
			}
			
			m_pLeftMeterFlamesSprite.Update();
			m_pLeftMeterFlamesSprite.Draw();
			
			m_pRightMeterFlamesSprite.Update();
			m_pRightMeterFlamesSprite.Draw();
			
			// Press overlays show while mouse button 0 is held over the matching button and are
			// nudged a few thousandths off the button centre. The bet overlays also require menu
			// buttons displayed and reels not spinning.
			if (UnityEngine.Input.GetMouseButton(0) && menuButton.isMousedOver() && !m_bDoingFreeSpins)
			{
				pHelpOC_Sprite.SetMidPosition(menuButton.GetMidPosition().x, menuButton.GetMidPosition().y + .003f);
				pHelpOC_Sprite.SetFadeLevel(1f);
			}
			else
			{
				pHelpOC_Sprite.SetFadeLevel(0f);
			}
			
			if (CONFIG_NeedToDisplayMenuButtons && UnityEngine.Input.GetMouseButton(0) 
			    && decreaseBetButton.isMousedOver() && m_eGameState != GameStates.SPINNING_REELS && !m_bDoingFreeSpins)
			{
				pBetDownOC_Sprite.SetMidPosition(decreaseBetButton.GetMidPosition().x + .001f, decreaseBetButton.GetMidPosition().y + .003f);
				pBetDownOC_Sprite.SetFadeLevel(1f);
			}
			else
			{
				pBetDownOC_Sprite.SetFadeLevel(0f);
			}
			
			if (CONFIG_NeedToDisplayMenuButtons && UnityEngine.Input.GetMouseButton(0) && increaseBetButton.isMousedOver()
			    && m_eGameState != GameStates.SPINNING_REELS && !m_bDoingFreeSpins)
			{
				pBetUpOC_Sprite.SetMidPosition(increaseBetButton.GetMidPosition().x - .001f, increaseBetButton.GetMidPosition().y + .003f);
				pBetUpOC_Sprite.SetFadeLevel(1f);
			}
			else
			{
				pBetUpOC_Sprite.SetFadeLevel(0f);
			}
			
			// While the base game spins, the unclickable overlays cover the help and bet buttons.
			// The bet ones are positioned only when menu buttons are displayed, but all three are
			// hidden again once spinning stops.
			if (m_eGameState == GameStates.SPINNING_REELS && !m_bDoingFreeSpins)
			{
				pHelpUnclickable_Sprite.SetMidPosition(menuButton.GetMidPosition().x, menuButton.GetMidPosition().y + .003f);
				pHelpUnclickable_Sprite.SetFadeLevel(1f);
				
				if (CONFIG_NeedToDisplayMenuButtons)
				{
					pBetDownUnclickable_Sprite.SetMidPosition(decreaseBetButton.GetMidPosition().x + .002f, decreaseBetButton.GetMidPosition().y + .003f);
					pBetDownUnclickable_Sprite.SetFadeLevel(1f);
					pBetUpUnclickable_Sprite.SetMidPosition(increaseBetButton.GetMidPosition().x - .001f, increaseBetButton.GetMidPosition().y + .003f);
					pBetUpUnclickable_Sprite.SetFadeLevel(1f);
				}
			}
			else
			{
				pHelpUnclickable_Sprite.SetFadeLevel(0f);
				pBetDownUnclickable_Sprite.SetFadeLevel(0f);
				pBetUpUnclickable_Sprite.SetFadeLevel(0f);
			}
		}

		/// <summary>
		/// The call order sets the layering, because each call draws over the ones before it.
		/// Changing the order changes which layers sit on top.
		/// </summary>
		public virtual void RenderReelStuff()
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
			RenderGameOverlay();
			RenderSkittles();
		}
		
		public override void RenderSlotCaseButtons()
		{
			base.RenderSlotCaseButtons();
			
			// Drawn after the base case buttons, so the HHSR button sits over them.
			if (CONFIG_ActivateHHSRButton)
			{
				HHSR_Button.Draw();
			}
		}
		#endregion
		
		///////////////////////////////
		#region -Symbol Graphics Override
		
		public override void RenderSymbolOverlayLayer()
		{
			base.RenderSymbolOverlayLayer();
			
			// Both held-symbol sets are drawn every frame. Only their fade levels hide the set not
			// in use. Held symbols are drawn first, brackets over them, and frame flames on top.
			for (int k = 0; k < m_pHeldSymbolSprite.GetLength(0); k++)
			{
				for (int j=0;j<5;j++) 
				{
					for (int i=0;i<4;i++)
					{
						if (m_pHeldSymbolSprite[k,j,i] != null)
						{
							m_pHeldSymbolSprite[k,j,i].Update();
							m_pHeldSymbolSprite[k,j,i].Draw();
						}
					}
				}
			}
			
			for (int j=0;j<5;j++)
			{
				for (int i=0;i<4;i++)
				{
					m_pSymbolBracketSprite[j,i].Update();
					m_pSymbolBracketSprite[j,i].Draw();
				}

				for (int i=0;i<4;i++)
				{
					m_pHotHotFrameFlameSprite[j,i].Update();
					m_pHotHotFrameFlameSprite[j,i].Draw();
				}
			}
		}
		
		#endregion
		
		///////////////////////////////
		#region -Reset Reels Methods
		
		public override void ResetSpinBasedVariables()
		{
			// Resets only the free spin counter and does not call the base.
			FsSymbolsLanded = 0;
		}
		
		public override void PreSpinCleanUp()
		{
			base.PreSpinCleanUp();
			
			// Free spins cycle winning lines every 1000 ms; the base game cycles every 2000 ms.
			if (m_bDoingFreeSpins)
			{
				m_fPaylineCycleRate = 1000f;
			}
			else
			{
				m_fPaylineCycleRate = 2000f;
			}

            bHHSRHasBeenTriggered = false;
		}
		#endregion
		
		///////////////////////////////
		#region -Game Specific Methods
		
		public override void SetAllReelsToSpin()
		{
			// Respins within the respin bonus do not broadcast SpinStarted. Every other spin
			// reports its bet, the feature bet and lines per bet.
			if (GetCurrentBonusID() != GAME_BONUS_HOT_HOT_RESPIN)
			{
				SlotEventDispatcher.Broadcast(new SlotEventSpinStarted( m_iPaylinesBetCount,
				                                                       m_iNumberOfPaylines,
				                                                       m_iBetPerLine,
				                                                       m_iMaxBetPerLine,
				                                                       GetTotalBetAmount(true),
				                                                       GetMaxBet(), (m_bDoingFreeSpins || !PaidForSpin()),
				                                                       GetTotalFeatureBet(),
				                                                       m_iLinesPerBet ));
			}
		
			// Insta spins pick a random stop and call HandleReelLandedEvent at once for each reel
			// in order. All respin and bracket logic therefore runs synchronously within this
			// call.
			if (bInstaSpinsEnabled)
			{
				int reel;
				for (reel = 0; reel < m_iNumberOfReels; reel++)
				{
					slotReels[reel].SetReelPosition(UnityEngine.Random.Range(0, slotReels[reel].GetNumberOfStops()));
					HandleReelLandedEvent(reel, 0);
				}
				
				SetAllReelsReadyToStop();
			}
			else
			{
				if (storyboardOn)
				{
					StartStoryboardMusic();
				}
				
				int reel;
				for (reel = 0; reel < m_iNumberOfReels; reel++)
				{
					if (bShouldNextSpinBeCheat)
					{
						// Reel starts are staggered by 150 ms, so reel 4 starts 600 ms after reel
						// 0. Cheat stops are used for one spin only and cleared below.
						slotReels[reel].SpinReel(PhantomUtil.PhantomGetTimeMS() + (150f * reel), GetNorvaTixDuration(reel), iCheatSymbols[reel], NorvaTixDirections.FORWARDS);
					}
					else
					{
						slotReels[reel].SpinReel(PhantomUtil.PhantomGetTimeMS() + (150f * reel), GetNorvaTixDuration(reel), UnityEngine.Random.Range(0, slotReels[reel].GetNumberOfStops()), NorvaTixDirections.FORWARDS);
					}
				}
				
				bShouldNextSpinBeCheat = false;
				PlaySlotSoundEffect(SoundTypes.LEVER_PULL);
			}

			// Sets the flag on five reels by fixed count, not m_iNumberOfReels.
			for (int i = 0; i < 5; i++)
			{
				slotReels[i].bAlwaysAdjustWhenStopping = true;
			}

			if (!m_bDoingFreeSpins)
			{
				if (storyboardOn)
				{
					if (spinMusic.IsPlaying())
						spinMusic.Stop();
					// Range's int max is exclusive, so this picks one of norvaTixSamples[0..8].
					spinMusic = norvaTixSamples[UnityEngine.Random.Range(0, 9)];
                    // During respins the newly chosen track is selected but not played, so the
                    // respin sample carries the sound.
                    if (!bDoingHotHotRespin)
                    {
					    spinMusic.Play();
                    }
				}
			}

			// Each respin replays the character entrance. The idle sprite is queued to fade in
			// about 1938 ms later, after the entrance animation.
			if (bDoingHotHotRespin && !bInstaSpinsEnabled)
			{
				characterSpinv5PhantomSample.Play();
				m_pHotHotFlameEnterSprite.SetCurrentTile(0);
				m_pHotHotFlameEnterSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 1f, 50f);
				m_pHotHotFlameEnterSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 35, 18f);
				m_pHotHotFlameIdleSprite.SetCurrentTile(0);
				m_pHotHotFlameIdleSprite.SetFadeLevel(0f);
				m_pHotHotFlameIdleSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 1937.845f, 1f, 66.667f);
			}
		}
		
		protected override void SetCaseButtonsEnabled(bool bEnabled)
		{
			base.SetCaseButtonsEnabled(bEnabled);
			
			if (CONFIG_ActivateHHSRButton)
			{
				// The HHSR button ignores bEnabled and follows bInputDisabled instead.
				HHSR_Button.SetEnabled(!bInputDisabled);
			}
		}
		
		/// <summary>
		/// Scores one payline from its leftmost symbol. The result is whichever pays more: the
		/// leading run of wilds as wilds, or the whole run as the first non-wild symbol. The
		/// winning result is recorded through AddWinningLine.
		/// </summary>
		public override void SetPaylinePayout(PhantomArrayList<int> paylineSymbols, int payline)
		{
			WinningLineInfo info = new WinningLineInfo();
			long iCurrentPayout = 0;
			int numWinningSymbols = 1;
			int wilds = 0;
			int wilds_on_payline = 0;
			int baseSymbol = paylineSymbols[0];
			int symbolToGet = 0;
			
			// wilds counts only the leading wild run. Once baseSymbol switches to a non-wild,
			// later wilds extend numWinningSymbols but not wilds.
			if ( SymbolIsWild(baseSymbol) )
			{
				wilds = 1;
				wilds_on_payline = 1;
			}
			
			// Trace for W W A W B when wilds count for A: j=1 makes num 2 and wilds 2; j=2
			// switches the base to A and makes num 3; j=3 makes num 4; j=4 breaks. The result is 4
			// of A with 2 leading wilds.
			for (int j=1;j<paylineSymbols.Size();j++)
			{
				if (paylineSymbols[j] == baseSymbol)
				{
					numWinningSymbols++;
					if (SymbolIsWild(baseSymbol))
					{
						wilds++;
						wilds_on_payline = 1;
					}
				}
				else if (SymbolIsWild(paylineSymbols[j]) && WildsCountForSymbol(baseSymbol))
				{
					numWinningSymbols++;
					wilds_on_payline = 1;
				}
				else if (SymbolIsWild(baseSymbol) && WildsCountForSymbol(paylineSymbols[j]))
				{
					baseSymbol = paylineSymbols[j];
					numWinningSymbols++;
					wilds_on_payline = 1;
				}
				else
				{
					break;
				}
			}
			
			// Scatter lines pay nothing here. A line that is entirely wild keeps a wild base, so
			// iBasePay stays 0 and only the wild pay can win.
			if (baseSymbol != GetScatterSymbol())
			{
				long iWildPay = 0;
				long iBasePay = 0;

				if ( !SymbolIsWild(baseSymbol) )
				{
					// Base pay is symbol pay × bet per line × line multiplier, multiplied again by
					// the wild multiplier when any wild helped.
					iBasePay = GetSymbolPayout(baseSymbol, numWinningSymbols) * m_iBetPerLine * GetMultiplierForPayline(payline);
					if (wilds_on_payline > 0)
					{
						iBasePay *= GetWildMultiplier(paylineSymbols, numWinningSymbols);
					}
				}
				
				if (wilds != 0)
				{
					iWildPay = GetSymbolPayout(GetWildSymbol(), wilds) * m_iBetPerLine * GetMultiplierForPayline(payline);
				}
				
				// The wild pay wins only if strictly greater; a tie goes to the base symbol. In
				// the trace above, pay(W,2) is compared with pay(A,4) × multipliers.
				if (iWildPay > iBasePay)
				{
					iCurrentPayout = iWildPay;
					info.AddWinningSymbol(GetWildSymbol());
					info.winningSymbolCount = wilds;
					symbolToGet = GetWildSymbol();
				}
				else if (iBasePay > 0)
				{
					if (wilds_on_payline > 0)
                    {
                        m_bNeedToPlayWinningWildSound = true;
                    } 
					iCurrentPayout = iBasePay;
					info.AddWinningSymbol(baseSymbol);
					info.winningSymbolCount = numWinningSymbols;
					symbolToGet = baseSymbol;
				}
				else
				{
					// Both the wild pay and payline pay are zero, do nothing
				}
			}
			
			if (iCurrentPayout > 0)
			{
				info.winningLineType = WinningLineTypes.NORMAL_PAYLINE;
				info.paylineIndex = payline;
				// The line multiplier was already applied above. The payout multiplier and power
				// multiplier are applied on top of it.
				info.creditsWon = iCurrentPayout * GetMultiplierForPayout() * m_iPowerMultiplier;
				info.text = GetLinePayText(payline + 1, info.creditsWon);
				info.payboxColor = SlotUtilityFunctions.GetPaylineColor(payline, m_eSlotType, m_iNumberOfPaylines);
				SlotEventDispatcher.Broadcast(new SlotEventLinePay(iSymbolRank[symbolToGet], info.winningSymbolCount, m_bDoingFreeSpins));
				
				AddWinningLine(info);
			}
		}
		
		/// <summary>
		/// Requires all four brackets at exactly 1. A bracket part-way through a fade does not
		/// count, and SetSymbolBrackets always sets brackets to exactly 1.
		/// </summary>
		protected bool AreAllBracketsVisible(int reel)
		{
			bool bRetValue = false;
			
			if (m_pSymbolBracketSprite[reel,0].GetFadeLevel() == 1f && m_pSymbolBracketSprite[reel,1].GetFadeLevel() == 1f &&
			    m_pSymbolBracketSprite[reel,2].GetFadeLevel() == 1f && m_pSymbolBracketSprite[reel,3].GetFadeLevel() == 1f)
			{
				bRetValue = true;
			}
			
			return bRetValue;
		}
		
		protected bool AreAllSymbolsClump()
		{
			bool bRetValue = false;
			
			// 20 is every cell of the 5×4 grid, so this is true only when every cell is a clump or
			// a wild.
			if ( (GetTotalNumberOfSymbolsOnReels(GetClumpSymbol()) + GetTotalNumberOfSymbolsOnReels(GetWildSymbol()) == 20) )
			{
				bRetValue = true;
			}
			
			return bRetValue;
		}

		protected void CheckForMaxBetHHSRActivation()
		{
			// Runs only while the mode is off and every payline is bet. It toggles the mode
			// through the button handler with a null event.
			if (!bHotHotModeActive && ActivateHHSROnMaxBet && m_iPaylinesBetCount == m_iNumberOfPaylines)
			{
				HandleHotHotSuperRespinButtonEvent(null);
			}
		}
		
		protected bool DoesSymbolLockOnRespin(int symbol)
		{
			bool bRetValue = false;
			
			// Special and wild symbols are the ones held between respins. Every bracket and flame
			// decision uses this test.
			if (symbol == GetOnReelsSpecialSymbol() || symbol == GetWildSymbol())
			{
				bRetValue = true;
			}
			
			return bRetValue;
		}
		
		/// <summary>
		/// Called by the reel 0 trigger test and AreAllSymbolsClump. The value here is -1, which
		/// matches no symbol count, so the respin trigger needs an override.
		/// </summary>
		protected virtual int GetClumpSymbol()
		{
			PhantomDebug.Log(PhantomDebug.DebugLevelEnum.MAJOR, "TORVOVANFiveByFourHhsrSlotGame - HHSR GetClumpSymbol should never be called");
			return -1;
		}
		
		protected virtual int GetHeldSymbolValue(HeldSymbols heldSymbolToLookup)
		{
			PhantomDebug.Log(PhantomDebug.DebugLevelEnum.MAJOR, "TORVOVANFiveByFourHhsrSlotGame - HHSR GetHeldSymbolValue should never be called");
			return -1;
		}

		protected void InitHhsrBonus()
		{
            // Restarting the sample from the beginning keeps respin audio in sync with each new
            // bonus. The 750 ms dummy action holds UpdateHhsrBonus in its waiting phase; with
            // insta spins it is skipped, so spinning can start on the first update.
            m_pHotHotRespinSample.Stop();
            m_pHotHotRespinSample.Play();
            readyToStartSpins = false;
            if (!bInstaSpinsEnabled)
            {
				m_pDummySprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 750);
			}
			m_iNumberRespinsToDo = 2;
		}
		
		protected void EndHhsr()
		{
			// Hides every held overlay and bracket, so a later spin starts with no cells held, and
			// hides the character sprites with their queues cleared.
			FadeBrackets();
			bDoingHotHotRespin = false;
			m_pHotHotRespinSample.SetFadeOut(125f);
			m_pHotHotFlameIdleSprite.SetFadeLevel(0f);
			m_pHotHotFlameIdleSprite.ClearActionsQueue();
			m_pHotHotFlameEnterSprite.SetFadeLevel(0f);
			m_pHotHotFlameEnterSprite.ClearActionsQueue();
		}
		
		protected void FadeBrackets()
		{
			for (int main = 0; main < m_pHeldSymbolSprite.GetLength(0); main++)
			{
				for (int j=0;j<5;j++)
				{
					for (int i=0;i<4;i++)
					{
						if (m_pHeldSymbolSprite[main, j, i] != null)
						{
							m_pHeldSymbolSprite[main, j, i].SetFadeLevel(0);
						}
						// Brackets are reset only on the pass for set 0, so each bracket is
						// cleared once rather than once per set.
						if (main == SET_BASE) // base game only
						{
							m_pSymbolBracketSprite[j,i].SetFadeLevel(0);
						}
					}
				}
			}
		}
		
		protected int GetCurrentSymbolSet()
		{
			// Free spins take precedence over the paid mode. SetHeldSymbolsForScore and
			// SetSymbolBrackets subtract one from this to index m_pHeldSymbolSprite, so they need
			// SET_FS or SET_HHSR.
			int ret = SET_BASE;
			if (m_bDoingFreeSpins)
			{
				ret = SET_FS;
			}
			else if (bHotHotModeActive)
			{
				ret = SET_HHSR;
			}
			return ret;
		}
		
		protected long GetHhsrAmount()
		{
			// Extra cost per spin from the paid mode: bet per line × feature bet. For example, 3 ×
			// 15 = 45; it is 0 when the mode is off.
			long iRepeatBetExtra = 0;
			
			if (bHotHotModeActive)
			{
				iRepeatBetExtra = m_iBetPerLine * m_iFeatureBet;
			}
			
			return iRepeatBetExtra;
		}
		private int GetSymbolFromImageIndex(int imageIndex)
		{
			int iRet = INVALID_RETURN_INDEX;
			
			// Only the paid mode resolves image indices to symbols, searching from
			// GetFirstSymbol(). Otherwise the result is INVALID_RETURN_INDEX.
			if (bHotHotModeActive)
			{
				iRet = GetSymbolFromAnimatingSymbolsImageIndex(GetFirstSymbol(), imageIndex);
			}
			
			return iRet;
		}
		
		protected void HandleHotHotSuperRespinButtonEvent( ButtonEvent e )
		{
			// Toggles only when one-payline betting is allowed, free spins are not running, the
			// last spin is finished and the transition animation is done. It sets every payline
			// first, so the mode is always played on all lines. The event argument is not read, so
			// null is accepted.
			if (OkToFireBetOnePayline() && !m_bDoingFreeSpins)
			{
				if ( IsCountupAndSpinCompleted() && hotHotModeTransitionSprite.ActionsComplete() && hotHotModeTransitionSprite.ActionsComplete() )
				{
					m_iPaylinesBetCount = m_iNumberOfPaylines;
					ToggleHotHotMode();
				}
			}
		}
		
		protected int GetNumberNewLockedSymbols(int reel)
		{
			int iRetValue = 0;
			
			// Counts cells on this reel that hold a lock symbol but have no bracket yet. For
			// example, wilds on rows 1 and 3 with row 1 already bracketed give 1.
			for (int j=0;j<4;j++)
			{
				if (DoesSymbolLockOnRespin(slotReels[reel].GetReelSymbol(j+1)) && m_pSymbolBracketSprite[reel,j].GetFadeLevel() == 0f)
				{
					iRetValue++;
				}
			}
			
			return iRetValue;
		}
		
		protected virtual int GetSymbolFromAnimatingSymbolsImageIndex(int startingIndex, int staticFrameIndex)
		{
			int iRet = INVALID_RETURN_INDEX;
			
			// Linear search returning the first symbol at or after startingIndex whose static
			// frame index matches, or -1 if none does.
			for (int j=startingIndex;j<animatingSymbols.Length;j++)
			{
				if (animatingSymbols[j].GetStaticFrameImageIndex() == staticFrameIndex)
				{
					iRet = j;
					break;
				}
			}
			
			return iRet;
		}
		
		public void HandleRequestHotHotExternal(SlotEvent e)
		{
			// An external request follows the same checks as pressing the HHSR button.
			HandleHotHotSuperRespinButtonEvent(null);
		}
		
		protected virtual void PlayClumpSound(int reel)
		{
			if (!bInstaSpinsEnabled)
			{
				// One clump sound per number of newly locked cells on the reel, from 1 to 4. A
				// count of 0 plays nothing.
				switch (GetNumberNewLockedSymbols(reel))
				{
				case 4:
					{
						clumpHit4PhantomSample.Play();
					} break;
				case 3:
					{
						clumpHit3PhantomSample.Play();
					} break;
				case 2:
					{
						clumpHit2PhantomSample.Play();
					} break;
				case 1:
					{
						clumpHit1PhantomSample.Play();
					} break;
				}
			}
		}
		
		protected void PlayFrameFlameAnimations(float waitTime)
		{
			// Converts the delay to an absolute time. Each reel's flames then start 125 ms later
			// than the previous reel's. This must run before SetSymbolBrackets, because every
			// branch flames only cells whose bracket is still hidden.
			waitTime = waitTime + PhantomUtil.PhantomGetTimeMS();
			
			for (int reel=0;reel<5;reel++)
			{
				// Counts wild and special cells on the reel. This count picks one flame shape per
				// reel: a full column, a run of three, pairs, or singles.
				int bottomColorsCounter = 0;
				bottomColorsCounter = bottomColorsCounter + GetNumberOfSymbolsOnReel(reel, GetWildSymbol(), false);
				bottomColorsCounter = bottomColorsCounter + GetNumberOfSymbolsOnReel(reel, GetOnReelsSpecialSymbol(), false);
				
				if (bottomColorsCounter == 4)
				{
					if (m_pSymbolBracketSprite[reel,0].GetFadeLevel() == 0f || 
					    m_pSymbolBracketSprite[reel,1].GetFadeLevel() == 0f || 
					    m_pSymbolBracketSprite[reel,2].GetFadeLevel() == 0f || 
					    m_pSymbolBracketSprite[reel,3].GetFadeLevel() == 0f)
					{
						m_pHotHotFrameFlameSprite[reel,2].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel,1, m_eSlotType).x, .43333334f);
						m_pHotHotFrameFlameSprite[reel,2].SetCurrentTile(0);
						m_pHotHotFrameFlameSprite[reel,2].QueueFade(waitTime + (reel * 125f), 0, 1f, 66.667f);
						m_pHotHotFrameFlameSprite[reel,2].QueueTileMapAnimation(waitTime + (reel * 125f), 0, 16, 15f);
						m_pHotHotFrameFlameSprite[reel,2].QueueFade(waitTime + (reel * 125f) + 1133.339f, 1f, 0, 66.667f);
					}
				}
				
				// Three locked cells flame as a run only if they are rows 1-3 or rows 2-4. Any
				// other three are demoted to 2 and handled by the pair and single checks below.
				if (bottomColorsCounter == 3)
				{
					if (DoesSymbolLockOnRespin(slotReels[reel].GetReelSymbol(1)) &&
					    DoesSymbolLockOnRespin(slotReels[reel].GetReelSymbol(2)) &&
                        DoesSymbolLockOnRespin(slotReels[reel].GetReelSymbol(3)))
					{
						if (m_pSymbolBracketSprite[reel,0].GetFadeLevel() == 0f ||
						    m_pSymbolBracketSprite[reel,1].GetFadeLevel() == 0f ||
						    m_pSymbolBracketSprite[reel,2].GetFadeLevel() == 0f)
						{
							m_pHotHotFrameFlameSprite[reel,1].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel,1, m_eSlotType).x, .26666668f);
							m_pHotHotFrameFlameSprite[reel,1].SetCurrentTile(17);
							m_pHotHotFrameFlameSprite[reel,1].QueueFade(waitTime + (reel * 125f), 0, 1f, 66.667f);
							m_pHotHotFrameFlameSprite[reel,1].QueueTileMapAnimation(waitTime + (reel * 125f), 17, 28, 15f);
							m_pHotHotFrameFlameSprite[reel,1].QueueFade(waitTime + (reel * 125f) + 1000.005f, 1f, 0, 66.667f);
						}
					}
					else if (DoesSymbolLockOnRespin(slotReels[reel].GetReelSymbol(2)) &&
					         DoesSymbolLockOnRespin(slotReels[reel].GetReelSymbol(3)) &&
                             DoesSymbolLockOnRespin(slotReels[reel].GetReelSymbol(4)))
					{
						if (m_pSymbolBracketSprite[reel,1].GetFadeLevel() == 0f ||
						    m_pSymbolBracketSprite[reel,2].GetFadeLevel() == 0f ||
						    m_pSymbolBracketSprite[reel,3].GetFadeLevel() == 0f)
						{
							m_pHotHotFrameFlameSprite[reel,1].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel,1, m_eSlotType).x, .43333334f);
							m_pHotHotFrameFlameSprite[reel,1].SetCurrentTile(17);
							m_pHotHotFrameFlameSprite[reel,1].QueueFade(waitTime + (reel * 125f), 0, 1f, 66.667f);
							m_pHotHotFrameFlameSprite[reel,1].QueueTileMapAnimation(waitTime + (reel * 125f), 17, 28, 15f);
							m_pHotHotFrameFlameSprite[reel,1].QueueFade(waitTime + (reel * 125f) + 1000.005f, 1f, 0, 66.667f);
						}
					}
					else
					{
						bottomColorsCounter = 2;
					}
				}
				
				// Example: rows 1, 2 and 4 locked are demoted to 2. The pair check flames rows 1-2
				// in slot 0, and the single check below flames row 4 in slot 3.
				if (bottomColorsCounter == 2)
				{
					if (DoesSymbolLockOnRespin(slotReels[reel].GetReelSymbol(1)) && 
					    DoesSymbolLockOnRespin(slotReels[reel].GetReelSymbol(2)))
					{
						if (m_pSymbolBracketSprite[reel,0].GetFadeLevel() == 0f || 
						    m_pSymbolBracketSprite[reel,1].GetFadeLevel() == 0f)
						{
							m_pHotHotFrameFlameSprite[reel,0].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel,1, m_eSlotType).x, .1f);
							m_pHotHotFrameFlameSprite[reel,0].SetCurrentTile(29);
							m_pHotHotFrameFlameSprite[reel,0].QueueFade(waitTime + (reel * 125f), 0, 1f, 66.667f);
							m_pHotHotFrameFlameSprite[reel,0].QueueTileMapAnimation(waitTime + (reel * 125f), 29, 41, 15f);
							m_pHotHotFrameFlameSprite[reel,0].QueueFade(waitTime + (reel * 125f) + 1000.005f, 1f, 0, 66.667f);
						}
					}
					else if (DoesSymbolLockOnRespin(slotReels[reel].GetReelSymbol(2)) &&
					         DoesSymbolLockOnRespin(slotReels[reel].GetReelSymbol(3)))
					{
						if (m_pSymbolBracketSprite[reel,1].GetFadeLevel() == 0f ||
						    m_pSymbolBracketSprite[reel,2].GetFadeLevel() == 0f)
						{
							m_pHotHotFrameFlameSprite[reel,0].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel,1, m_eSlotType).x, .26666668f);
							m_pHotHotFrameFlameSprite[reel,0].SetCurrentTile(29);
							m_pHotHotFrameFlameSprite[reel,0].QueueFade(waitTime + (reel * 125f), 0, 1f, 66.667f);
							m_pHotHotFrameFlameSprite[reel,0].QueueTileMapAnimation(waitTime + (reel * 125f), 29, 41, 15f);
							m_pHotHotFrameFlameSprite[reel,0].QueueFade(waitTime + (reel * 125f) + 1000.005f, 1f, 0, 66.667f);
						}
					}
					else if (DoesSymbolLockOnRespin(slotReels[reel].GetReelSymbol(3)) &&
					         DoesSymbolLockOnRespin(slotReels[reel].GetReelSymbol(4)))
					{
						if (m_pSymbolBracketSprite[reel,2].GetFadeLevel() == 0f ||
						    m_pSymbolBracketSprite[reel,3].GetFadeLevel() == 0f)
						{
							m_pHotHotFrameFlameSprite[reel,0].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel,1, m_eSlotType).x, .43333334f);
							m_pHotHotFrameFlameSprite[reel,0].SetCurrentTile(29);
							m_pHotHotFrameFlameSprite[reel,0].QueueFade(waitTime + (reel * 125f), 0, 1f, 66.667f);
							m_pHotHotFrameFlameSprite[reel,0].QueueTileMapAnimation(waitTime + (reel * 125f), 29, 41, 15f);
							m_pHotHotFrameFlameSprite[reel,0].QueueFade(waitTime + (reel * 125f) + 1000.005f, 1f, 0, 66.667f);
						}
					}
					else
					{
					}
					
					// Singles are locked cells whose neighbours do not lock. Every single on a
					// reel uses the one slot 3 sprite.
					if (DoesSymbolLockOnRespin(slotReels[reel].GetReelSymbol(1)) && 
					    !DoesSymbolLockOnRespin(slotReels[reel].GetReelSymbol(2)) && 
					    m_pSymbolBracketSprite[reel,0].GetFadeLevel() == 0f)
					{
						m_pHotHotFrameFlameSprite[reel,3].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel,1, m_eSlotType).x, SlotUtilityFunctions.GetSymbolMidPosition(reel,1, m_eSlotType).y - .18055555f);
						m_pHotHotFrameFlameSprite[reel,3].SetCurrentTile(42);
						m_pHotHotFrameFlameSprite[reel,3].QueueFade(waitTime + (reel * 125f), 0, 1f, 66.667f);
						m_pHotHotFrameFlameSprite[reel,3].QueueTileMapAnimation(waitTime + (reel * 125f), 42, 56, 15f);
						m_pHotHotFrameFlameSprite[reel,3].QueueFade(waitTime + (reel * 125f) + 1133.339f, 1f, 0, 66.667f);
					}
					
					if (DoesSymbolLockOnRespin(slotReels[reel].GetReelSymbol(2)) && 
					    !DoesSymbolLockOnRespin(slotReels[reel].GetReelSymbol(1)) && 
					    !DoesSymbolLockOnRespin(slotReels[reel].GetReelSymbol(3)) && 
					    m_pSymbolBracketSprite[reel,1].GetFadeLevel() == 0f)
					{
						m_pHotHotFrameFlameSprite[reel,3].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel,1, m_eSlotType).x, SlotUtilityFunctions.GetSymbolMidPosition(reel,2, m_eSlotType).y - .18055555f);
						m_pHotHotFrameFlameSprite[reel,3].SetCurrentTile(42);
						m_pHotHotFrameFlameSprite[reel,3].QueueFade(waitTime + (reel * 125f), 0, 1f, 66.667f);
						m_pHotHotFrameFlameSprite[reel,3].QueueTileMapAnimation(waitTime + (reel * 125f), 42, 56, 15f);
						m_pHotHotFrameFlameSprite[reel,3].QueueFade(waitTime + (reel * 125f) + 1133.339f, 1f, 0, 66.667f);
					}
					
					if (DoesSymbolLockOnRespin(slotReels[reel].GetReelSymbol(3)) && 
					    !DoesSymbolLockOnRespin(slotReels[reel].GetReelSymbol(2)) && 
					    !DoesSymbolLockOnRespin(slotReels[reel].GetReelSymbol(4)) && 
					    m_pSymbolBracketSprite[reel,2].GetFadeLevel() == 0f)
					{
						m_pHotHotFrameFlameSprite[reel,3].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel,1, m_eSlotType).x, SlotUtilityFunctions.GetSymbolMidPosition(reel,3, m_eSlotType).y - .18055555f);
						m_pHotHotFrameFlameSprite[reel,3].SetCurrentTile(42);
						m_pHotHotFrameFlameSprite[reel,3].QueueFade(waitTime + (reel * 125f), 0, 1f, 66.667f);
						m_pHotHotFrameFlameSprite[reel,3].QueueTileMapAnimation(waitTime + (reel * 125f), 42, 56, 15f);
						m_pHotHotFrameFlameSprite[reel,3].QueueFade(waitTime + (reel * 125f) + 1133.339f, 1f, 0, 66.667f);
					}
					
					if (DoesSymbolLockOnRespin(slotReels[reel].GetReelSymbol(4)) && 
					    !DoesSymbolLockOnRespin(slotReels[reel].GetReelSymbol(3)) && 
					    m_pSymbolBracketSprite[reel,3].GetFadeLevel() == 0f)
					{
						m_pHotHotFrameFlameSprite[reel,3].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel,1, m_eSlotType).x, SlotUtilityFunctions.GetSymbolMidPosition(reel,4, m_eSlotType).y - .18055555f);
						m_pHotHotFrameFlameSprite[reel,3].SetCurrentTile(42);
						m_pHotHotFrameFlameSprite[reel,3].QueueFade(waitTime + (reel * 125f), 0, 1f, 66.667f);
						m_pHotHotFrameFlameSprite[reel,3].QueueTileMapAnimation(waitTime + (reel * 125f), 42, 56, 15f);
						m_pHotHotFrameFlameSprite[reel,3].QueueFade(waitTime + (reel * 125f) + 1133.339f, 1f, 0, 66.667f);
					}
				}
				
				// With one locked cell, whichever row holds it gets the slot 3 flame, provided its
				// bracket is still hidden.
				if (bottomColorsCounter == 1)
				{
					if (DoesSymbolLockOnRespin(slotReels[reel].GetReelSymbol(1)) && m_pSymbolBracketSprite[reel,0].GetFadeLevel() == 0f)
					{
						m_pHotHotFrameFlameSprite[reel,3].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel,1, m_eSlotType).x, SlotUtilityFunctions.GetSymbolMidPosition(reel,1, m_eSlotType).y - .18055555f);
						m_pHotHotFrameFlameSprite[reel,3].SetCurrentTile(42);
						m_pHotHotFrameFlameSprite[reel,3].QueueFade(waitTime + (reel * 125f), 0, 1f, 66.667f);
						m_pHotHotFrameFlameSprite[reel,3].QueueTileMapAnimation(waitTime + (reel * 125f), 42, 56, 15f);
						m_pHotHotFrameFlameSprite[reel,3].QueueFade(waitTime + (reel * 125f) + 1133.339f, 1f, 0, 66.667f);
					}
					
					if (DoesSymbolLockOnRespin(slotReels[reel].GetReelSymbol(2)) && m_pSymbolBracketSprite[reel,1].GetFadeLevel() == 0f)
					{
						m_pHotHotFrameFlameSprite[reel,3].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel,1, m_eSlotType).x, SlotUtilityFunctions.GetSymbolMidPosition(reel,2, m_eSlotType).y - .18055555f);
						m_pHotHotFrameFlameSprite[reel,3].SetCurrentTile(42);
						m_pHotHotFrameFlameSprite[reel,3].QueueFade(waitTime + (reel * 125f), 0, 1f, 66.667f);
						m_pHotHotFrameFlameSprite[reel,3].QueueTileMapAnimation(waitTime + (reel * 125f), 42, 56, 15f);
						m_pHotHotFrameFlameSprite[reel,3].QueueFade(waitTime + (reel * 125f) + 1133.339f, 1f, 0, 66.667f);
					}
					
					if (DoesSymbolLockOnRespin(slotReels[reel].GetReelSymbol(3)) && m_pSymbolBracketSprite[reel,2].GetFadeLevel() == 0f)
					{
						m_pHotHotFrameFlameSprite[reel,3].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel,1, m_eSlotType).x, SlotUtilityFunctions.GetSymbolMidPosition(reel,3, m_eSlotType).y - .18055555f);
						m_pHotHotFrameFlameSprite[reel,3].SetCurrentTile(42);
						m_pHotHotFrameFlameSprite[reel,3].QueueFade(waitTime + (reel * 125f), 0, 1f, 66.667f);
						m_pHotHotFrameFlameSprite[reel,3].QueueTileMapAnimation(waitTime + (reel * 125f), 42, 56, 15f);
						m_pHotHotFrameFlameSprite[reel,3].QueueFade(waitTime + (reel * 125f) + 1133.339f, 1f, 0, 66.667f);
					}
					
					if (DoesSymbolLockOnRespin(slotReels[reel].GetReelSymbol(4)) && m_pSymbolBracketSprite[reel,3].GetFadeLevel() == 0f)
					{
						m_pHotHotFrameFlameSprite[reel,3].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel,1, m_eSlotType).x, SlotUtilityFunctions.GetSymbolMidPosition(reel,4, m_eSlotType).y - .18055555f);
						m_pHotHotFrameFlameSprite[reel,3].SetCurrentTile(42);
						m_pHotHotFrameFlameSprite[reel,3].QueueFade(waitTime + (reel * 125f), 0, 1f, 66.667f);
						m_pHotHotFrameFlameSprite[reel,3].QueueTileMapAnimation(waitTime + (reel * 125f), 42, 56, 15f);
						m_pHotHotFrameFlameSprite[reel,3].QueueFade(waitTime + (reel * 125f) + 1133.339f, 1f, 0, 66.667f);
					}
				}
			}
		}
		
		protected virtual void CheckForAndUpdateHhsrStartOnReelsLanded(int reel)
		{
			// During respins, each landed reel first has its held cells rewritten to their held
			// symbols, so spun symbols never replace a held one.
			if (bDoingHotHotRespin)
			{
				SetHeldSymbolsForScore(reel);
			}

            // Trigger: paid mode on, reel 0 landed with all four rows clump, and no respin already
            // running. Because the flag is set here, reel 0's own cells were not rewritten above
            // on this spin.
            if (bHotHotModeActive && reel == 0 && GetNumberOfSymbolsOnReel(reel, GetClumpSymbol(), false) == 4 && !bDoingHotHotRespin)
			{
				bDoingHotHotRespin = true;
				if (!bInstaSpinsEnabled)
				{
					m_pHotHotRespinSample.Play();
					characterSpinv5PhantomSample.Play();
					clumpHit4PhantomSample.Play();

					m_pHotHotFlameEnterSprite.SetCurrentTile(0);
					m_pHotHotFlameEnterSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 1f, 50f);
					m_pHotHotFlameEnterSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 35, 18f);
					m_pHotHotFlameIdleSprite.SetCurrentTile(0);
					m_pHotHotFlameIdleSprite.SetFadeLevel(0f);
					
					// The idle character is faded in only if some cell is not yet clump or wild.
					if (!AreAllSymbolsClump())
					{
						m_pHotHotFlameIdleSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 1937.845f, 1f, 66.667f);
					}
				}
			}
			
			if (bDoingHotHotRespin)
            {
                // Reels 0 to 3 start anticipation on the next reel unless that reel is already
                // fully held, since a fully held reel stops at once.
                if (reel != 4)
				{
					if (!AreAllBracketsVisible(reel+1) && !bInstaSpinsEnabled)
					{
						DoReelAnticipation(reel+1);
					}
				}
				else
				{
					if (!bInstaSpinsEnabled)
					{
						bool wasNewSymbol = false;
						// Only reels 1 to 4 are checked for new locks, which decides whether the
						// reel 2-5 flame sound plays.
						for (int i=1;i<5;i++)
						{
							if (GetNumberNewLockedSymbols(i) > 0)
							{
								wasNewSymbol = true;
							}
						}
						if (wasNewSymbol)
						{
							flameForReel2dash5PhantomSample.Play();
						}
						
						characterFlamePhantomSample.Play();
		                m_pHotHotFlameExitSprite.SetFadeLevel(1f);
		                m_pHotHotFlameExitSprite.SetCurrentTile(0);
		                m_pHotHotFlameExitSprite.ClearActionsQueue();
		                m_pHotHotFlameExitSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(),0,16,15f);
		                m_pHotHotFlameExitSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 1066.72f,1f,0,66.67f);
		                m_pHotHotFlameExitSprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS() + 533.36f, 500f);
		                m_pHotHotFlameIdleSprite.SetFadeLevel(0f);
		                
						// Flames are queued before SetSymbolBrackets raises the new brackets, so
						// only cells locked on this spin get flames.
						PlayFrameFlameAnimations(0f);
						m_pHotHotRespinSample.Stop();
					}
					// Brackets update after reel 4 even with insta spins, so held state advances
					// whether or not the animations play.
					SetSymbolBrackets();
				}
			}
		}
		
		protected virtual void RetriggerFreeSpins(int numberOfFreeSpins)
		{
			// Adds the spins, rings the bell, then shows the retrigger animation, which starts
			// fading out over 500 ms at 937.5 ms.
			AdjustNumberOfFreeSpins(numberOfFreeSpins, true);
			zBell.Play();
			if (!bInstaSpinsEnabled)
			{
				m_pRetriggerSprite.SetCurrentTile(0);
				m_pRetriggerSprite.SetFadeLevel(1);
				m_pRetriggerSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 13, 15);
				m_pRetriggerSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 937.5f, 0f, 500);
			}
		}
		
		protected virtual void SetHeldSymbolsForScore(int reel)
		{
			int symbolVal = INVALID_RETURN_INDEX;
			int j = 0;
			// Needs GetCurrentSymbolSet() to return SET_FS or SET_HHSR so that j is 0 or 1.
			j = GetCurrentSymbolSet()-1;
			for (int i=0;i<4;i++)
			{
				// For each bracketed row, the held sprite's tile is turned back into a symbol and
				// written to reel position i+1. If no symbol matches (for example with the paid
				// mode off), an error is logged and the spun symbol stays.
				if (m_pSymbolBracketSprite[reel, i].GetFadeLevel() == 1f)
				{
					symbolVal = GetSymbolFromImageIndex(m_pHeldSymbolSprite[j, reel, i].GetCurrentTile());
					if (symbolVal != INVALID_RETURN_INDEX)
					{
						slotReels[reel].SetSymbolType(i+1, symbolVal);
					}
					else
					{
						PhantomDebug.Log(PhantomDebug.DebugLevelEnum.MAJOR, "Error: Could not find Symbol Value from Index");
					}
				}
			}
			// Runs after the rewrite. Held rows already have brackets, so the sound counts only
			// newly landed lock symbols.
			PlayClumpSound(reel);
		}
		
		protected virtual void SetSymbolBrackets()
		{
			// Raises brackets but never lowers them. Cells held from earlier spins were rewritten
			// by SetHeldSymbolsForScore, still lock, and are raised again, so held cells
			// accumulate across respins.
			int j = GetCurrentSymbolSet()-1;
			int symbolImageIndex = 0;
			int bracketCode = 0;
			
			for (int k=0;k<5;k++)
			{
				bracketCode = 0;
				for (int i=0;i<4;i++)
				{
					symbolImageIndex = GetSymbolImageIndex(k, i+1);
					// The value from GetSymbolImageIndex is tested as a symbol and then used to
					// index animatingSymbols, whose static frame index becomes the held sprite's
					// tile.
					if (DoesSymbolLockOnRespin(symbolImageIndex))
					{
						symbolImageIndex = animatingSymbols[symbolImageIndex].GetStaticFrameImageIndex();

						m_pHeldSymbolSprite[j,k,i].SetCurrentTile(symbolImageIndex);
						m_pHeldSymbolSprite[j,k,i].SetFadeLevel(1f);
						m_pSymbolBracketSprite[k,i].SetFadeLevel(1f);
						// Builds a 4-bit mask of locked rows: row i adds 2^i. Example: rows 0 and
						// 1 give 3; rows 1, 2 and 3 give 14.
						bracketCode = bracketCode + (int)Math.Pow(2, i);
					}
				}
				
				// Bracket tiles depend on how the locked rows join up. An isolated row gets tile
				// 2; in a run, the top row gets 3, middle rows get 1 and the bottom row gets 0.
				// Masks 11 and 13 are not listed and keep their previous tiles.
				switch (bracketCode)
                {
                    case 1:
                        {
                            m_pSymbolBracketSprite[k, 0].SetCurrentTile(2);
                        } break;
                    case 2:
                        {
                            m_pSymbolBracketSprite[k, 1].SetCurrentTile(2);
                        } break;
                    case 4:
                        {
                            m_pSymbolBracketSprite[k, 2].SetCurrentTile(2);
                        } break;
                    case 8:
                        {
                            m_pSymbolBracketSprite[k, 3].SetCurrentTile(2);
                        } break;
                    case 5:
                        {
                            m_pSymbolBracketSprite[k, 0].SetCurrentTile(2);
                            m_pSymbolBracketSprite[k, 2].SetCurrentTile(2);
                        } break;
                    case 10:
                        {
                            m_pSymbolBracketSprite[k, 1].SetCurrentTile(2);
                            m_pSymbolBracketSprite[k, 3].SetCurrentTile(2);
                        } break;
                    case 3:
                        {
                            m_pSymbolBracketSprite[k, 0].SetCurrentTile(3);
                            m_pSymbolBracketSprite[k, 1].SetCurrentTile(0);
                        } break;
                    case 6:
                        {    
                            m_pSymbolBracketSprite[k, 1].SetCurrentTile(3);
                            m_pSymbolBracketSprite[k, 2].SetCurrentTile(0);
                        } break;
                    case 12:
                        {
                            m_pSymbolBracketSprite[k, 2].SetCurrentTile(3);
                            m_pSymbolBracketSprite[k, 3].SetCurrentTile(0);
                        } break;
                    case 9:
                        {
                            m_pSymbolBracketSprite[k, 0].SetCurrentTile(2);
                            m_pSymbolBracketSprite[k, 3].SetCurrentTile(2);
                        } break;
                    case 7:
                        {
                            m_pSymbolBracketSprite[k, 0].SetCurrentTile(3);
                            m_pSymbolBracketSprite[k, 1].SetCurrentTile(1);
                            m_pSymbolBracketSprite[k, 2].SetCurrentTile(0);
                        } break;
                    case 14:
                        {
                            m_pSymbolBracketSprite[k, 1].SetCurrentTile(3);
                            m_pSymbolBracketSprite[k, 2].SetCurrentTile(1);
                            m_pSymbolBracketSprite[k, 3].SetCurrentTile(0);
                        } break;
                    case 15:
                        {
                            m_pSymbolBracketSprite[k, 0].SetCurrentTile(3);
                            m_pSymbolBracketSprite[k, 1].SetCurrentTile(1);
                            m_pSymbolBracketSprite[k, 2].SetCurrentTile(1);
                            m_pSymbolBracketSprite[k, 3].SetCurrentTile(0);
                        } break;
                    default:
						break;
				}
			}
		}
		
		protected virtual void ToggleHotHotMode()
		{
			// Does nothing during free spins. Clearing the plate queues lets RenderReelPlateLayer
			// queue a fresh fade on the next frame.
			if (!m_bDoingFreeSpins)
			{
				bHotHotModeActive = !bHotHotModeActive;
				hotHotReelPlateSprite.ClearActionsQueue();
				hotHotReelPlateSpriteFS.ClearActionsQueue();
				
				if (bHotHotModeActive)
				{
					m_pHotHotTriggeredSample.Play();
					hotHotModeTransitionSprite.ClearActionsQueue();
					hotHotModeTransitionSprite.SetCurrentTile(0);
					hotHotModeTransitionSprite.SetFadeLevel(1f);
					// Plays transition frames 0-13, then fades the transition out over 66.6 ms
					// starting 865.8 ms later. The meter flames appear and the feature bet is
					// taken from GetFeatureBet().
					hotHotModeTransitionSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 13, 15f);
					hotHotModeTransitionSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 865.8f, 1, 0, 66.6f);

					m_pLeftMeterFlamesSprite.SetFadeLevel(1f);
					m_pRightMeterFlamesSprite.SetFadeLevel(1f);
					
					m_iFeatureBet = GetFeatureBet();
				}
				else
				{
					hotHotModeTransitionSprite.ClearActionsQueue();
					hotHotModeTransitionSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(),0, 250f);
					
					m_pLeftMeterFlamesSprite.SetFadeLevel(0f);
					m_pRightMeterFlamesSprite.SetFadeLevel(0f);
					
					// Switching off zeroes the feature bet as well as the flag, so
					// GetTotalFeatureBet-style readings drop too.
					m_iFeatureBet = 0;
				}
			}
		}

		protected virtual int GetFeatureBet()
		{
			// Feature units charged per unit of bet per line. With a bet of 2 per line, the paid
			// mode adds 30 to each spin.
			return 15;
		}
		
		public override void UpdateFreeSpinsTriggeredState()
		{
			// Once the bonus's fTimeToShowTriggered has elapsed since the state timer, moves to
			// SHOWING_PAYOUTS with free spins on and resets both timers. It does not call the
			// base.
			if ((PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer) > m_CurrentBonusStack.Last().fTimeToShowTriggered)
			{
				m_eGameState = GameStates.SHOWING_PAYOUTS;
				SetAllSymbolsState(SymbolStates.IDLE);
				ClearWinningLines();
				m_bDoingFreeSpins = true;
				SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsStarted());
				m_bShownAllWinningPaylines = true;
				m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
				m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
			}
		}
		
		public virtual void UpdateHhsrBonus()
		{
			// Phase one: wait for the dummy timer from InitHhsrBonus, then start the first respin
			// exactly once.
			if (m_pDummySprite.ActionsComplete() && !readyToStartSpins)
			{
                SetAllReelsToSpin();
                readyToStartSpins = true;
			}
			// Second, we spin.
			else if (readyToStartSpins)
			{
				
				if (m_pHotHotFlameEnterSprite.ActionsComplete() && m_pHotHotFlameIdleSprite.ActionsComplete())
				{
					// Ends the bonus only when no respins remain and the character animations are
					// done. With insta spins, payouts are computed here, stored in
					// m_i64BonusWinAmount and the lines cleared before the payout status is
					// checked.
					if (m_iNumberRespinsToDo == 0)
					{
						EndHhsr();
						if (bInstaSpinsEnabled)
						{
							DoPaylinePayouts();
							m_i64BonusWinAmount = GetTotalWinAmount();
							ClearWinningLines();
						}
						CheckPayoutStatus();
					}
                    else if (!bInstaSpinsEnabled)
					{
						m_pHotHotFlameIdleSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 33, 15f);	// gets overwritten multiple times.
					}
				}
				
				// Counts a respin when reel 4 has stopped and the exit flame has finished. Trace:
				// 2 becomes 1 and the reels spin again; after that respin 1 becomes 0. If reel 4
				// stays stopped on a later frame, 0 drops to -1 and the else branch sets it back
				// to 0.
				if (slotReels[4].IsDoneSpinning() && m_pHotHotFlameExitSprite.ActionsComplete())
				{
					m_iNumberRespinsToDo--;
					if (m_iNumberRespinsToDo > 0)
					{
						// Added to account for when all 20 symbols are clump or wilds
						if (GetTotalNumberOfSymbolsOnReels(GetOnReelsSpecialSymbol()) + GetTotalNumberOfSymbolsOnReels(GetWildSymbol()) == 20)
						{
							EndHhsr();
							if (bInstaSpinsEnabled)
							{
								DoPaylinePayouts();
								m_i64BonusWinAmount = GetTotalWinAmount();
								ClearWinningLines();
							}
							CheckPayoutStatus();
						}
						else
						{
							if (!bInstaSpinsEnabled)
							{
								m_pHotHotRespinSample.Play();
							}
							// Spins again only while some cell is still free. When all 20 cells
							// are special or wild, the bonus ends early with the same payout steps
							// as above.
							SetAllReelsToSpin();
						}
					}
					else
					{
						m_pHotHotRespinSample.SetFadeOut(125f);
						m_iNumberRespinsToDo = 0;
					}
				}
			}
		}
		
		/// <summary>
		/// Rebinds every sprite to the same texture or tilemap it got at creation, with held-sprite
		/// set 0 on the FS tilemap and set 1 on the HH tilemap. Positions and fade levels are left
		/// unchanged.
		/// </summary>
		public override void InitPhantomSpritesOnFocus()
		{
			base.InitPhantomSpritesOnFocus();
			
			// Textures
			m_pDummySprite.SetPhantomTexture(hotHotReelPlateTexture);
			hotHotReelPlateSprite.SetPhantomTexture(hotHotReelPlateTexture);
			hotHotReelPlateSpriteFS.SetPhantomTexture(hotHotReelPlateTextureFS);
			
			// TileMap
			hotHotModeTransitionSprite.SetPhantomTileMap(m_pHotHotModeTransitionTilemap);

			for (int cnt = 0; cnt < m_pHeldSymbolSprite.GetLength(0); cnt++)
			{
				for (int j = 0; j < 5; j++)
				{
					for (int i = 0; i < 4; i++)
						{
							if (cnt == SET_BASE)
							{
								m_pHeldSymbolSprite[cnt, j, i].SetPhantomTileMap(m_pStaticFSSymbolTilemap);
							}
							else
							{
								m_pHeldSymbolSprite[cnt, j, i].SetPhantomTileMap(m_pStaticHHSymbolTilemap);
							}
					}
				}
			}

			m_pHotHotFlameEnterSprite.SetPhantomTileMap(m_pHotHotFlameEnterTilemap);
			m_pHotHotFlameExitSprite.SetPhantomTileMap(m_pHotHotFlameExitTilemap);
			m_pHotHotFlameIdleSprite.SetPhantomTileMap(m_pHotHotFlameIdleTilemap);
			
			for (int j=0;j<5;j++)
			{
				m_pHotHotFrameFlameSprite[j,0].SetPhantomTileMap(m_pHotHotFrameFlameTilemap);
				m_pHotHotFrameFlameSprite[j,1].SetPhantomTileMap(m_pHotHotFrameFlameTilemap);
				m_pHotHotFrameFlameSprite[j,2].SetPhantomTileMap(m_pHotHotFrameFlameTilemap);
				m_pHotHotFrameFlameSprite[j,3].SetPhantomTileMap(m_pHotHotFrameFlameTilemap);
			}
			
			m_pLeftMeterFlamesSprite.SetAnimatingTileMap(m_pLeftMeterFlamesAnimTilemap);
			m_pRightMeterFlamesSprite.SetAnimatingTileMap(m_pRightMeterFlamesAnimTilemap);
			m_pRetriggerSprite.SetPhantomTileMap(m_pRetriggerTilemap);
			
			for (int j=0;j<5;j++)
			{
				for (int i=0;i<4;i++)
				{
					m_pSymbolBracketSprite[j,i].SetPhantomTileMap(m_pSymbolBracketTilemap);
				}
			}
			
			m_pTransitionBlueOverlaySprite.SetPhantomTexture(m_pTransitionBlueOverlayTexture);
			
			pBetDownOC_Sprite.SetPhantomTexture(pBetDownOC_Texture);
			pBetDownUnclickable_Sprite.SetPhantomTexture(pBetDownUnclickable_Texture);
			pBetUpOC_Sprite.SetPhantomTexture(pBetUpOC_Texture);
			pBetUpUnclickable_Sprite.SetPhantomTexture(pBetUpUnclickable_Texture);
			pChangeDenomOC_Sprite.SetPhantomTexture(pChangeDenomOC_Texture);
			pChangeDenomUnclickable_Sprite.SetPhantomTexture(pChangeDenomUnclickable_Texture);
			pHelpOC_Sprite.SetPhantomTexture(pHelpOC_Texture);
			pHelpUnclickable_Sprite.SetPhantomTexture(pHelpUnclickable_Texture);
		}

		public override void InitAnimatingTileMapsOnFocus()
		{
			base.InitAnimatingTileMapsOnFocus();

			// Rebinds each meter animation to its own tilemap, passed twice as in
			// InitAnimatingTileMaps.
			m_pLeftMeterFlamesAnimTilemap.SetPhantomTileMap(m_pLeftMeterFlamesTilemap, m_pLeftMeterFlamesTilemap);
            m_pRightMeterFlamesAnimTilemap.SetPhantomTileMap(m_pRightMeterFlamesTilemap, m_pRightMeterFlamesTilemap);
        }
        
		public override void KillAllParticleSystems()
		{
			base.KillAllParticleSystems();
		}

		public override void FlushAllTextures(float fTime) 
		{
			base.FlushAllTextures(fTime);
			
			// Flushes this game's bundle after the base flush.
			bundle.Flush();
		}
		#endregion
	}
}
