/*
 * Runs a 5-by-4 reel slot game with a mystery reveal symbol, a bonus scatter that awards free
 * spins, and a five-page help screen, by overriding hooks of TORVOVANFiveByFourSlotGame. Assets
 * come from one asset bundle in a queued init coroutine, and the Init* overrides then build
 * textures, tile maps, a font, sprites and buttons from them. After a spin,
 * AddPrePayBonusRoundsToQueue draws the reveal result from mathModel and queues a reveal bonus,
 * then either the free spin intro and the free spins or a retrigger. InitBonus, UpdateBonus and
 * HandleBonusInput drive those bonuses, and TransitionOutOfFreeSpins with
 * UpdateTransitionOutOfFreeSpinMode shows the tally and restores the saved reels.
 */
using System.IO;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.CrystalBallCash
{
	/// <summary>
	/// Most sprites are created once in InitPhantomSprites and rebound to their fonts, textures or
	/// tile maps in the OnFocus overrides. A new sprite added here therefore needs an entry in both
	/// places, and must also be updated and drawn by one of the render methods to be seen.
	/// </summary>
	public class CrystalBallCash : TORVOVANFiveByFourSlotGame
	{
		/// <summary>
		/// When true, InitPhantomTexts leaves the per-line and lines-played anchors alone. The free
		/// spin intro also hides the denomination, and leaving free spins shows it again. The
		/// remaining-spins text sits at y 0.779 instead of 0.799, and the intro no longer forces
		/// that text to "10".
		/// </summary>
		public bool bUseRetailVersion = false;
		
		/// <summary>
		/// Supplies symbol pays, reel probabilities, weight tables and the symbol each reveal turns
		/// into. InitMathModel, InitSymbolPays, InitReelProbs and AddPrePayBonusRoundsToQueue call
		/// it without a null check, so it must be assigned before any of them run.
		/// </summary>
		public GorillaChiefMathClass mathModel;
		
		/// <summary>
		/// Bonus ids stored in BonusInformation.iUniqueID and compared with GetCurrentBonusID in
		/// InitBonus, UpdateBonus, the render methods and HandleBonusInput; no id here has the
		/// value 3.
		/// </summary>
		protected const int GAME_BONUS_DO_FREE_SPINS = 0;
		protected const int GAME_BONUS_INIT_FREE_SPINS = 1;
		protected const int GAME_BONUS_SHOW_FREE_SPINS_WINNINGS = 2;
		protected const int GAME_BONUS_MYSTERY_SYMBOL_REVEAL = 4;
		
		/// <summary>
		/// Codes sent in SlotEventSlotSpecialEvent; AddPrePayBonusRoundsToQueue broadcasts the
		/// retrigger code, with a value of 1, whenever bonus symbols re-award spins during free
		/// spins.
		/// </summary>
		protected const int SPECIAL_EVENT_TRIGGER_RESPIN = 0;
		protected const int SPECIAL_EVENT_RETRIGGER_FREESPINS = 1;
		
		/// <summary>
		/// Reference resolution handed to the free spins font so that its pixel sizes map to screen
		/// fractions.
		/// </summary>
		private const float SCREEN_WIDTH = 1280f;
        private const float SCREEN_HEIGHT = 720f;
		
		protected const int SLOTGAME_INITIAL_STATE = 0;
		
		/// <summary>
		/// Set back to SLOTGAME_INITIAL_STATE in InitPreAssetVariables before any asset loading.
		/// </summary>
		protected int m_eSubGameState = 0;
		protected bool bCollapsedSymbols = false;
		protected int iConsecutiveCollapse = 0;
		
		/// <summary>
		/// Symbol type ids as they appear on the reels, from 0 to 12. SYMBOL_FIRST and SYMBOL_BONUS
		/// share the value 0, and SYMBOL_REVEAL is the mystery symbol that InitBonus overwrites
		/// with newSymbol. GAME_SYMBOL_COUNT sizes animatingSymbols, so adding a symbol means
		/// raising the count and adding its entry in InitAnimatingTileMaps and
		/// InitAnimatingTileMapsOnFocus.
		/// </summary>
		protected const int SYMBOL_FIRST			= 0;
		protected const int SYMBOL_BONUS			= 0;
		protected const int SYMBOL_WILD 			= 1;
		protected const int SYMBOL_GORILLA 			= 2;
		protected const int SYMBOL_BABY 			= 3;		
		protected const int SYMBOL_CHEETAH 			= 4;
		protected const int SYMBOL_ZEBRA 			= 5;
		protected const int SYMBOL_LIZARD 			= 6;
		protected const int SYMBOL_BIRD 			= 7;
		protected const int SYMBOL_BUTTERFLY 	 	= 8;
		protected const int SYMBOL_BANANA 			= 9;
		protected const int SYMBOL_FLOWER	 		= 10;
		protected const int SYMBOL_DRAGONFRUIT		= 11;
		protected const int SYMBOL_REVEAL			= 12;
		protected const int SYMBOL_LAST				= 12;
		protected const int SYMBOL_BASE_COUNT 		= 13;
		
		protected const int GAME_SYMBOL_COUNT 		= 13;
		
		/// <summary>
		/// Copied into the base class counters in InitPreAssetVariables.
		/// </summary>
		private const int NUMBER_OF_COUNTER_LOOPS 	= 3;
		private const int NUMBER_OF_SMALL_PAY_SOUNDS = 8;
		private const int NUMBER_OF_BONUS_TRIGGERS  = 3;
		
		/// <summary>
		/// The symbol every reveal symbol on the current spin becomes. It is drawn from
		/// mathModel.GetSymbolToReveal only when reveal symbols land, and otherwise keeps its last
		/// value. While it equals the bonus symbol, every reveal symbol on the reels counts as a
		/// bonus symbol in GetNumberOfSymbolsOnReel, and so in TriggeredBonusSymbolCount,
		/// NeedToDoBonus and the scatter and free spin highlights.
		/// </summary>
		private int newSymbol;
		
		/// <summary>
		/// Reel and zero-based row of the reveal symbol InitBonus reaches last, scanning reel by
		/// reel and then row by row. UpdateBonus polls the sprite at this spot to learn when the
		/// reveal animation has finished; all reveal sprites get the same queue at the same start
		/// time.
		/// </summary>
		private SlotSymbolPosition lastMysteryPosition;
		
		/// <summary>
		/// Milliseconds. It serves as the free spins bonus fTimeToTransitionOutOf, as the window in
		/// which a playing winning wild sound holds the payline cycle, and, together with
		/// tallyOvalMoveDuration, as the length of the closing tally: 4000 + 1000 = 5000 ms.
		/// </summary>
		private const float tallyDisplayDuration = 4000f;
		
		/// <summary>
		/// Screen fractions for the centre of the credits won text; psTallyBubble is placed
		/// relative to it in InitPhantomSprites.
		/// </summary>
		private const float tallyOvalY = 0.24513888f;
		private const float tallyOvalOnScreenX = 0.5015625f;
		private const float tallyOvalMoveDuration = 1000f;
		
		/// <summary>
		/// Filled in InitPreAssetVariables from the slot type, and read later for the paychart rect
		/// and the help button positions in InitButtons.
		/// </summary>
		private float reelplateWidth;
		private float reelplateHeight;
		private PhantomPoint reelplateCoord;
		
		protected override void InitRevInfo()
		{
			revKeywordSubstitionIdString = "$Id: CrystalBallCash.cs 10451 2013-04-04 14:34:49Z devuser $:";
			PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "File's Last Change: " + GetLastRevInfo());
		}
		
		/// <summary>
		/// Loaded from the bundle in InitAssetBundles. The help pages, the button states and the
		/// symbol tile maps are then looked up from it by name.
		/// </summary>
		protected PhantomJSONData jsonData = new PhantomJSONData();
		
		/// <summary>
		/// Slots 0 to 3 hold the normal, mouseover, pressed and disabled textures passed in that
		/// order to PhantomButton; slot 4 is never filled.
		/// </summary>
		protected PhantomTexture[] prevButtonTextures = new PhantomTexture[5];
		protected PhantomTexture[] exitButtonTextures = new PhantomTexture[5];
		protected PhantomTexture[] nextButtonTextures = new PhantomTexture[5];
		
		/// <summary>
		/// The symbol tile maps below are separate PhantomTileMap instances built over the same
		/// "Symbols" data in InitAssetBundles.
		/// </summary>
		protected PhantomTileMap m_pSymbolBaseWildAnimationsTilemap;
		protected PhantomTileMap m_pSymbolBaseScatterAnimationsTilemap;
		
		protected PhantomTileMap m_pSymbolHotWildAnimationsTilemap;
		protected PhantomTileMap m_pSymbolHotScatterAnimationsTilemap;
		
		protected PhantomTileMap m_pSymbolFsWildAnimationsTilemap;
		protected PhantomTileMap m_pSymbolFsScatterAnimationsTilemap;
		
		protected PhantomTileMap m_pFSSymbolAnimationsTilemap;
		protected PhantomTileMap m_pBonusStartButtonTilemap;
		
		protected PhantomTileMap m_pFsTransitionTileMap;
		protected PhantomTileMap m_pLightningTransitionTopTileMap;
		protected PhantomTileMap m_pLightningTransitionCenterTileMap;
		protected PhantomTileMap m_pLightningTransitionBottomTileMap;
		protected PhantomTileMap ptmTallyBubble;
		
		protected AnimatingTileMap m_pBonusStartButtonAnimTilemap;
		
		protected PhantomTexture m_pStartButtonTexture;
		protected PhantomSprite m_pFsTransitionTileMapSprite;
		protected PhantomSprite m_pFreeSpinsAwardedSprite;
		protected PhantomSprite m_pCreditsWonValueTextSprite;
		protected PhantomSprite m_pStartButtonSprite;
		protected PhantomTexture pFreeSpinsAwarded;
		protected PhantomSprite numFreeSpinsSprite;
		protected PhantomSprite moreFreeSpinsSprite;
		protected PhantomSprite m_pDummySprite;
		protected PhantomTexture pMoreFreeSpins;
		protected PhantomSprite psTallyBubble;
		protected PhantomSprite m_pFreeSpinsRemainTextSprite;
		
		protected PhantomButton prevButton;
		protected PhantomButton exitButton;
		protected PhantomButton nextButton;
		
		protected Texture2D textureTransition000;
		protected Texture2D textureTransition001;
		protected Texture2D font5x4DynamicCreditsL;
		protected Texture2D font5x4DynamicCreditsM;
		protected Texture2D font5x4DynamicCreditsS;
		protected Texture2D reelplate_FreeSpins;
		protected Texture2D textureSymbols000;
		protected Texture2D textureSymbols001;
		protected Texture2D FreeSpinsFont_58x95;
		
		/// <summary>
		/// Indexed [set, reel, row], where row 0 to 3 stands for reel row row + 1. The set index
		/// comes from GetCurrentSymbolSet and selects the matching entry of
		/// m_pRevealMysteryAnimationsTilemap.
		/// </summary>
		protected PhantomSprite[,,] m_pRevealMysteryAnimSprite = new PhantomSprite[3,5,4];
		protected PhantomTileMap[] m_pRevealMysteryAnimationsTilemap = new PhantomTileMap[3];
		
		protected PhantomTileMap m_pStaticSymbolTilemap;
		protected PhantomTexture Help1;
		protected PhantomTexture Help2;
		protected PhantomTexture Help3;
		protected PhantomTexture Help4;
		protected PhantomTexture Help5;
		
		protected PhantomFont FreeSpinsFont_58x95Font;
		
		protected PhantomSample baseToBonusTransitionPhantomSample;
		protected PhantomSample freeSpinTallySample;
		protected PhantomSample sampleTallyGong;
		protected PhantomSample freeSpinIntroSample;
		protected PhantomSample mysteryRevealPhantomSample;
		protected PhantomSample m_pBonusTally;
		protected PhantomSample wildAnimationv2Sample;
		/// <summary>
		/// One landing sound per reel. HandleReelLandedEvent indexes this array by reel number, so
		/// reels 0 to 4 map to entries 0 to 4.
		/// </summary>
		protected PhantomSample[] bonusTrigger = new PhantomSample[5];
		
		/// <summary>
		/// Parallel arrays: JsonText[i] names the data that goes with JsonTexture[i], and the two
		/// are always passed together to the bundle loaders.
		/// </summary>
		protected Texture2D[] JsonTexture = new Texture2D[8];
		protected string[] JsonText = new string[8];
		private PhantomAssetBundle bundle;
		/// <summary>
		/// Versions passed to PhantomAssetBundle.Init; only CrystalBallCashBundleVersion is read in
		/// this class.
		/// </summary>
		public static int CrystalBallCashBundleVersion = 1;
		public static int CrystalBallCashIIBundleVersion = 1;
		
		public override string GetSlotName()
		{
			return "Crystalball Cash";
		}
		
		/// <summary>
		/// Returns "Free Spins" for GAME_BONUS_DO_FREE_SPINS and an empty string for every other
		/// id.
		/// </summary>
		public static string GetBonusStatsName( int iUniqueID )
		{
			switch (iUniqueID)
			{
			case GAME_BONUS_DO_FREE_SPINS:
				return "Free Spins";
			default:
				return string.Empty;
			}
		}
		
		
		/// <summary>
		/// Runs the base init first, then pays, reels and reel probabilities. InitReelProbs hands
		/// slotReels to mathModel, so it runs after InitReels, and SetSavedReels comes after both.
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
		
		/// <summary>
		/// Sets fixed game settings before any asset exists: 50 paylines all bet, 5 paycharts to
		/// match the five help pages, and the default bet per line.
		/// </summary>
		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			bDreamWorld = false;
			
			m_eSubGameState = SLOTGAME_INITIAL_STATE;
			
			animatingSymbolCount = GAME_SYMBOL_COUNT;
			
			m_iNumberOfPaylines 		= 50;
			m_iNumberOfPaycharts 		= 5;
			m_iPaylinesBetCount 		= 50;
			m_iBetPerLine 		= 	FiveReelSlotGame.CONFIG_defaultBetPerLine;
			
			m_iNumberOfSmallPaySounds 	= NUMBER_OF_SMALL_PAY_SOUNDS;
			m_iNumberOfNormalPayCounterLoops	= NUMBER_OF_COUNTER_LOOPS;
			
			// The mid coordinate is fetched twice so that the game keeps its own PhantomPoint
			// rather than the one returned.
			this.reelplateCoord = new PhantomPoint(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x, SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y);
			this.reelplateWidth 	= SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType);
			this.reelplateHeight 	= SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType);

            // The paychart area is the full reel plate, built from its centre and size.
            paychartDrawRect = PhantomUtil.CreateRectFromCenterCoord(reelplateCoord.x, reelplateCoord.y, reelplateWidth, reelplateHeight);
		}
		
		/// <summary>
		/// Hides the free spin transition overlay at the start of each spin, so a half-faded
		/// transition never carries into the next spin.
		/// </summary>
		public override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
			m_pFsTransitionTileMapSprite.SetFadeLevel(0f);
		}
		
		public override void InitBonusCoords()
		{
			
		}
		
		/// <summary>
		/// Builds a 248-entry table from the math model's image positions to this game's symbol ids
		/// and passes it to the model before the weight tables are built. Entries not set here stay
		/// 0, the same value as SYMBOL_BONUS.
		/// </summary>
		public override void InitMathModel()
		{
			int[] symbolIndices = new int[248];
			symbolIndices[0] = SYMBOL_WILD;
			symbolIndices[8] = SYMBOL_GORILLA;
			symbolIndices[9] = SYMBOL_BABY;
			symbolIndices[10] = SYMBOL_CHEETAH;
			symbolIndices[11] = SYMBOL_ZEBRA;
			symbolIndices[12] = SYMBOL_LIZARD;
			symbolIndices[13] = SYMBOL_BIRD;
			symbolIndices[14] = SYMBOL_BUTTERFLY;
			symbolIndices[15] = SYMBOL_BANANA;
			symbolIndices[16] = SYMBOL_FLOWER;
			symbolIndices[17] = SYMBOL_DRAGONFRUIT;
			symbolIndices[42] = SYMBOL_BONUS;
			symbolIndices[47] = SYMBOL_REVEAL;
			
			mathModel.SetSymbolImageIndices(symbolIndices);
			mathModel.InitWeightTables();
		}
		
		
		/// <summary>
		/// Ranks wild highest at 0, then the higher symbols down to butterfly at 7; banana, flower,
		/// dragonfruit, bonus and reveal keep whatever the base class gave them. The pay table
		/// itself is filled by mathModel.
		/// </summary>
		public override void InitSymbolPays()
		{
			base.InitSymbolPays();
			
			this.iSymbolRank[SYMBOL_WILD]		= 0;
			this.iSymbolRank[SYMBOL_GORILLA] 	= 1;
			this.iSymbolRank[SYMBOL_BABY] 		= 2;
			this.iSymbolRank[SYMBOL_CHEETAH] 	= 3;
			this.iSymbolRank[SYMBOL_ZEBRA] 		= 4;
			this.iSymbolRank[SYMBOL_LIZARD] 	= 5;
			this.iSymbolRank[SYMBOL_BIRD] 		= 6;
			this.iSymbolRank[SYMBOL_BUTTERFLY] 	= 7;
			
			mathModel.InitSymbolPays(symbolPays);
		}
		
		/// <summary>
		/// Reel probabilities always come from mathModel. UpdateBonus and the insta-spin branch of
		/// InitBonus call this again as free spins start, right after SetSavedReels.
		/// </summary>
		public override void InitReelProbs()
		{
			mathModel.InitReelProbs(this.slotReels);
		}
		
		/// <summary>
		/// Queues InitAssetBundles after the base class's own loading coroutines.
		/// </summary>
		public override void AddInitAssetBundlesMethods()
		{
			base.AddInitAssetBundlesMethods();
			InitCoroutineQueue.Add(InitAssetBundles());
		}
		
		/// <summary>
		/// Loads every bundled asset this game needs, waiting a frame at a time until the bundle is
		/// ready. It ends by unloading the bundle and signalling the coroutine queue; without
		/// EndInitCoroutine the init queue does not move on.
		/// </summary>
		private IEnumerator InitAssetBundles()
		{
			bundle = new PhantomAssetBundle();
			bundle.Init("CrystalBallCash.unity3d", CrystalBallCashBundleVersion);
			
			// Yields one frame per check, so loading never blocks the main thread.
			while (!bundle.ReadyForLoad())
			{
				yield return null;
			}
			
			JsonTexture[0] = bundle.Load<Texture2D>("CrystalBallCash_1");
			JsonTexture[1] = bundle.Load<Texture2D>("CrystalBallCash_2");
			JsonTexture[2] = bundle.Load<Texture2D>("CrystalBallCash_3");
			JsonTexture[3] = bundle.Load<Texture2D>("CrystalBallCash_4");
			JsonTexture[4] = bundle.Load<Texture2D>("CrystalBallCash_5");
			JsonTexture[5] = bundle.Load<Texture2D>("CrystalBallCash_6");
			JsonTexture[6] = bundle.Load<Texture2D>("CrystalBallCash_7");
            JsonTexture[7] = bundle.Load<Texture2D>("CrystalBallCash_8");

            JsonText[0] = "CrystalBallCash_1";
            JsonText[1] = "CrystalBallCash_2";
            JsonText[2] = "CrystalBallCash_3";
            JsonText[3] = "CrystalBallCash_4";
            JsonText[4] = "CrystalBallCash_5";
            JsonText[5] = "CrystalBallCash_6";
            JsonText[6] = "CrystalBallCash_7";
            JsonText[7] = "CrystalBallCash_8";
			// Reads all eight data sheets with their textures in one call; the texture and tile
			// map lookups by name below depend on it.
			jsonData.Load(bundle, JsonText, string.Empty, JsonTexture);
			
			// The tally bubble and the free spins awarded texture are built straight from the
			// bundle data, and not through jsonData.
			ptmTallyBubble = new PhantomTileMap(bundle, JsonText, string.Empty, JsonTexture, "CreditsWon_Window", 1280, 720, 1f, 1f);
			
			pFreeSpinsAwarded = new PhantomTexture(bundle, JsonText[0], string.Empty, JsonTexture[0], "FreeSpinsAwarded00", 1280, 720);
			
			Help1 = new PhantomTexture(jsonData, "Help1", 1280, 720);
			Help2 = new PhantomTexture(jsonData, "Help2", 1280, 720);
			Help3 = new PhantomTexture(jsonData, "Help3", 1280, 720);
			Help4 = new PhantomTexture(jsonData, "Help4", 1280, 720);
			Help5 = new PhantomTexture(jsonData, "Help6", 1280, 720);
			
			//This is a button. These button names should all match up perfectly through the whole hierarchy.
			exitButtonTextures[0] = new PhantomTexture(jsonData, "HelpButtons_ReturnNormal", 1280, 720);
			exitButtonTextures[1] = new PhantomTexture(jsonData, "HelpButtons_ReturnMouseover", 1280, 720);
			exitButtonTextures[2] = new PhantomTexture(jsonData, "HelpButtons_ReturnPressed", 1280, 720);
			exitButtonTextures[3] = new PhantomTexture(jsonData, "HelpButtons_ReturnDisabled", 1280, 720);
			
			//This is a button. These button names should all match up perfectly through the whole hierarchy.
			nextButtonTextures[0] = new PhantomTexture(jsonData, "HelpButtons_NextNormal", 1280, 720);
			nextButtonTextures[1] = new PhantomTexture(jsonData, "HelpButtons_NextMouseover", 1280, 720);
			nextButtonTextures[2] = new PhantomTexture(jsonData, "HelpButtons_NextPressed", 1280, 720);
			nextButtonTextures[3] = new PhantomTexture(jsonData, "HelpButtons_NextDisabled", 1280, 720);
			
			//This is a button. These button names should all match up perfectly through the whole hierarchy.
			prevButtonTextures[0] = new PhantomTexture(jsonData, "HelpButtons_PreviousNormal", 1280, 720);
			prevButtonTextures[1] = new PhantomTexture(jsonData, "HelpButtons_PreviousMouseover", 1280, 720);
			prevButtonTextures[2] = new PhantomTexture(jsonData, "HelpButtons_PreviousPressed", 1280, 720);
			prevButtonTextures[3] = new PhantomTexture(jsonData, "HelpButtons_PreviousDisabled", 1280, 720);
			
			pMoreFreeSpins = new PhantomTexture(jsonData, "MoreFreeSpins", 1280, 720);
			
			
			m_pSymbolHotWildAnimationsTilemap = new PhantomTileMap(jsonData, "Symbols", 1280, 750);
			m_pSymbolFsWildAnimationsTilemap = new PhantomTileMap(jsonData, "Symbols", 1280, 750);
			m_pSymbolFsScatterAnimationsTilemap = new PhantomTileMap(jsonData, "Symbols", 1280, 750);
			m_pSymbolHotScatterAnimationsTilemap = new PhantomTileMap(jsonData, "Symbols", 1280, 750);
			m_pSymbolBaseWildAnimationsTilemap = new PhantomTileMap(jsonData, "Symbols", 1280, 750);
			m_pStaticSymbolTilemap = new PhantomTileMap(jsonData, "Symbols", 1280, 750);
			m_pSymbolBaseScatterAnimationsTilemap = new PhantomTileMap(jsonData, "Symbols", 1280, 720);
			m_pRevealMysteryAnimationsTilemap[0] = new PhantomTileMap(jsonData, "Symbols", 1280, 750);
			m_pRevealMysteryAnimationsTilemap[1] = new PhantomTileMap(jsonData, "Symbols", 1280, 750);
			m_pRevealMysteryAnimationsTilemap[2] = new PhantomTileMap(jsonData, "Symbols", 1280, 750);
			m_pBonusStartButtonTilemap = new PhantomTileMap(jsonData, "FreeSpins_StartBonus", 1280, 720);
			
			// Kept as raw textures; InitPhantomTileMaps turns them into the free spin transition
			// tile map.
			textureTransition000 = bundle.Load<Texture2D>("Transition001");
			textureTransition001 = bundle.Load<Texture2D>("Transition002");
			
			this.reelPlateTexture = bundle.Load<Texture2D>("Reelplate");
			
			this.reelplate_FreeSpins = bundle.Load<Texture2D>("Reelplate_FS");
			this.FreeSpinsFont_58x95 = bundle.Load<Texture2D>("FreeSpinsFont_58x95");

			baseToBonusTransitionPhantomSample = new PhantomSample();
			baseToBonusTransitionPhantomSample.LoadSound(bundle, "GC_Transition");
			
			mysteryRevealPhantomSample = new PhantomSample();
			mysteryRevealPhantomSample.LoadSound(bundle, "MYSTERY_SYMBOL");
			
			// Loads BONUS_TRIGGER_1 to BONUS_TRIGGER_5, one for each reel index 0 to 4.
			for (int i = 0; i < 5; i++)
			{
				bonusTrigger[i] = new PhantomSample();
				bonusTrigger[i].LoadSound(bundle, "BONUS_TRIGGER_" + (i+1));
			}
			
			sampleTallyGong = new PhantomSample();
			sampleTallyGong.LoadSound(bundle, "GONG");
			
			freeSpinIntroSample = new PhantomSample();
			freeSpinIntroSample.LoadSound(bundle, "PUSH_TO_START_AMBIENCE");
			
			(m_pSampleFreeSpinMusic = new PhantomSample()).LoadSound(bundle, "BONUS_TUNE_W_AMBIENCE");
			
			// Everything needed has been loaded by this point, so the bundle can be unloaded
			// before the init queue is released.
			bundle.Unload();
			
			InitCoroutineQueue.EndInitCoroutine();
		}
		
		/// <summary>
		/// Builds the base and free spin reel plates at the reel plate's draw size, and points the
		/// five paychart pages at Help1 to Help5, which RenderPaycharts draws by index 0 to 4.
		/// </summary>
		public override void InitPhantomTextures()
		{
			base.InitPhantomTextures();
			
			PhantomPoint reelplateDrawSizes;
			reelplateDrawSizes = new PhantomPoint();
			reelplateDrawSizes.x = SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType);
			reelplateDrawSizes.y = SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType);
			
			// The last argument picks the part of the texture used for drawing, as fractions of
			// its width and height.
			reelPlateDrawable = new PhantomTexture( 
				reelPlateTexture,
				reelplateDrawSizes.x,
				reelplateDrawSizes.y,
				new PhantomRect(0f, 0f, 0.9375f, 0.5859375f));
				
			freeSpinReelPlateDrawable = new PhantomTexture( 
				reelplate_FreeSpins,
				SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType),
				SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType),
				new PhantomRect(0f, 0f, 0.9375f, 0.5859375f));
			
			payglass1Drawable = Help1;
			payglass2Drawable = Help2;
			payglass3Drawable = Help3;
			payglass4Drawable = Help4;
			payglass5Drawable = Help5;
		}
		
		/// <summary>
		/// The transition tile map is made from two texture sheets of 512 by 512 with a 2, 2 layout
		/// each, and the transition animations step through tiles 0 to 7.
		/// </summary>
		public override void InitPhantomTileMaps()
		{
			base.InitPhantomTileMaps();
			
			m_pFsTransitionTileMap = new PhantomTileMap( 
				textureTransition000,
				0.75f,
				0.8333333f,
				512f, 512f, //Size of tex
				2, 2, 0,
				1024, 1024 );
			
			m_pFsTransitionTileMap.AddTexture(textureTransition001, 2, 2, 1024, 1024);
		}
		
		/// <summary>
		/// Builds the large digit font for the free spin count. Each glyph's x and width are
		/// fractions of the 812-pixel-wide sheet, and glyphs start at multiples of 1/14; for
		/// example '4' starts at 7/14 = 0.5.
		/// </summary>
		public override void InitPhantomFonts()
		{
			base.InitPhantomFonts();
				
			FreeSpinsFont_58x95Font = new PhantomFont(FreeSpinsFont_58x95, 812.0f, 95.0f);
			FreeSpinsFont_58x95Font.SetPixelPerScreenDimensions(SCREEN_WIDTH, SCREEN_HEIGHT);
			
			FreeSpinsFont_58x95Font.AddCharacter('$',new PhantomRect(			0.0f,					0.0f, 0.05541872f, 1.0f));
			FreeSpinsFont_58x95Font.AddCharacter(',',new PhantomRect(			0.071428575f, 					0.0f, 0.02955665f, 1.0f));
			FreeSpinsFont_58x95Font.AddCharacter('.',new PhantomRect(			0.14285715f, 					0.0f, 0.02955665f, 1.0f));
			FreeSpinsFont_58x95Font.AddCharacter('0',new PhantomRect(			0.21428572f, 					0.0f, 0.06403941f, 1.0f));
			FreeSpinsFont_58x95Font.AddCharacter('1',new PhantomRect(			0.2857143f, 					0.0f, 0.03448276f, 1.0f));
			FreeSpinsFont_58x95Font.AddCharacter('2',new PhantomRect(			0.35714287f, 					0.0f, 0.057881773f, 1.0f));
			FreeSpinsFont_58x95Font.AddCharacter('3',new PhantomRect(			0.42857143f, 					0.0f, 0.054187194f, 1.0f));
			FreeSpinsFont_58x95Font.AddCharacter('4',new PhantomRect(			0.5f, 					0.0f, 0.06403941f, 1.0f));
			FreeSpinsFont_58x95Font.AddCharacter('5',new PhantomRect(			0.5714286f, 					0.0f, 0.054187194f, 1.0f));
			FreeSpinsFont_58x95Font.AddCharacter('6',new PhantomRect(			0.64285713f, 					0.0f, 0.057881773f, 1.0f));
			FreeSpinsFont_58x95Font.AddCharacter('7',new PhantomRect(			0.71428573f, 					0.0f, 0.061576355f, 1.0f));
			FreeSpinsFont_58x95Font.AddCharacter('8',new PhantomRect(			0.78571427f, 					0.0f, 0.060344826f, 1.0f));
			FreeSpinsFont_58x95Font.AddCharacter('9',new PhantomRect(			0.85714287f, 					0.0f, 0.060344826f, 1.0f));
			
		}
		
		/// <summary>
		/// Anchors the big win text near the top centre, then nudges the bet, credits and win
		/// anchors relative to wherever the base class put them.
		/// </summary>
		public override void InitPhantomTexts()
		{
			base.InitPhantomTexts();
			
			this.bigWinText								= new PhantomText(this.winMeterLargeFont);
			this.bigWinText.SetMiddleAligned();
			this.bigWinText.SetCenterAligned();
			this.bigWinText.SetAnchorPosition(0.5f, 0.11805555f);
			
	        if (!bUseRetailVersion)
			{
				torvovanCreditsPerLineText.SetAnchorPosition(0.5109375f,   0.9298611f);
	
				
				this.torvovanLinesPlayedText.SetAnchorPosition(0.328125f,   0.93472224f);
			}
			
	        // These are small offsets added to the base positions, so changing base layouts moves
	        // these texts too.
	        this.betText.SetAnchorPosition(this.betText.GetAnchorPosition().x + 0.0015625f, this.betText.GetAnchorPosition().y);
			this.creditsText.SetAnchorPosition(this.creditsText.GetAnchorPosition().x - 0.00234375f, this.creditsText.GetAnchorPosition().y);
			this.winText.SetAnchorPosition(this.winText.GetAnchorPosition().x - 0.003125f, this.winText.GetAnchorPosition().y + 0.0055555557f);
		}
		
		/// <summary>
		/// Creates every overlay sprite invisible (fade 0) so that bonus code can show them later
		/// through queued fades. The reveal sprites are placed over each symbol cell.
		/// </summary>
		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();
			
			this.m_pCreditsWonValueTextSprite 				= new PhantomSprite(string.Empty, winMeterLargeFont);
			this.m_pCreditsWonValueTextSprite.SetFadeLevel(0.0f);
			this.m_pCreditsWonValueTextSprite.SetMidPosition(tallyOvalOnScreenX, tallyOvalY);
			this.m_pCreditsWonValueTextSprite.SetTextOrientation(PhantomText.PHANTOM_TEXT_ALIGN_CENTER);
			this.m_pCreditsWonValueTextSprite.SetDrawWithinWidth(0.3671875f);
			
			this.psTallyBubble 								= new PhantomSprite(ptmTallyBubble);
			this.psTallyBubble.SetMidPosition(this.m_pCreditsWonValueTextSprite.GetMidPosition().x, this.m_pCreditsWonValueTextSprite.GetMidPosition().y - 0.02f); //Nudged up a bit to center the output text.
			this.psTallyBubble.SetFadeLevel(0.0f);
			
			this.m_pFreeSpinsRemainTextSprite 				= new PhantomSprite(string.Empty, winMeterLargeFont);
			this.m_pFreeSpinsRemainTextSprite.SetScale(0.9f);
			
			this.m_pFreeSpinsAwardedSprite 					= new PhantomSprite(pFreeSpinsAwarded);
			this.m_pFreeSpinsAwardedSprite.SetFadeLevel(0.0f);
			
			this.m_pFreeSpinsAwardedSprite.SetScale(0.8f);
			this.m_pFreeSpinsAwardedSprite.SetMidPosition(0.5f, 0.30555555f);
			
			// "10" is only a starting text; AddPrePayBonusRoundsToQueue sets the real award count
			// before the sprite fades in.
			this.numFreeSpinsSprite 						= new PhantomSprite("10", FreeSpinsFont_58x95Font);
			this.numFreeSpinsSprite.SetFadeLevel(0.0f);
			this.numFreeSpinsSprite.SetScale(0.8f);
			this.numFreeSpinsSprite.SetMidPosition(0.5f, 0.30555555f);
			
			this.moreFreeSpinsSprite 						= new PhantomSprite(pMoreFreeSpins);
			this.moreFreeSpinsSprite.SetFadeLevel(0.0f);
			this.moreFreeSpinsSprite.SetScale(0.8f);
			this.moreFreeSpinsSprite.SetMidPosition(0.53125f, 0.30555555f);

			this.m_pDummySprite 							= new PhantomSprite(this.reelPlateDrawable);
			
			
			// Placed relative to the reel plate's mid point, so the transition overlay follows the
			// slot type's layout.
			this.m_pFsTransitionTileMapSprite 				= new PhantomSprite(this.m_pFsTransitionTileMap);
			this.m_pFsTransitionTileMapSprite.SetFadeLevel(0.0f);
			this.m_pFsTransitionTileMapSprite.SetMidPosition(
				SlotUtilityFunctions.GetReelPlateMidCoord(GetSlotType()).Add(new PhantomPoint(0f, -0.1f))
			);
			
			this.m_pStartButtonSprite 						= new PhantomSprite(this.m_pBonusStartButtonTilemap);
			this.m_pStartButtonSprite.SetFadeLevel(0.0f);
			this.m_pStartButtonSprite.SetMidPosition(0.5f, 0.6f);
			
			// 3 sets × 5 reels × 4 rows = 60 reveal sprites. Reel rows are 1-based, so row + 1 is
			// used for the symbol position.
			for (int set = 0; set < 3; set++){
				for (int reel = 0; reel < 5; reel++) {
					for (int row = 0; row < 4; row++) {
						this.m_pRevealMysteryAnimSprite[set, reel, row] 	= new PhantomSprite(m_pRevealMysteryAnimationsTilemap[set]);
						this.m_pRevealMysteryAnimSprite[set, reel, row].SetMidPosition( SlotUtilityFunctions.GetSymbolMidPosition(reel, row + 1, m_eSlotType) );
						this.m_pRevealMysteryAnimSprite[set, reel, row].SetFadeLevel(0f);
					}
				}
			}
		}
		
		/// <summary>
		/// Places the previous, return and next buttons on one row at y 0.805, a quarter of the
		/// reel plate width either side of its centre; with a width of 0.8 they sit 0.2 left and
		/// right of the centre.
		/// </summary>
		public override void InitButtons()
		{
			base.InitButtons();
			
			float iconCenterOffset = reelplateWidth * 0.25f;
			
			prevButton = new PhantomButton(
				PhantomUtil.CreateRectFromCenterCoord(reelplateCoord.x - iconCenterOffset, 0.8048611f, 0.142968741f, 0.0515625f),
				PhantomUtil.CreateRectFromCenterCoord(reelplateCoord.x - iconCenterOffset, 0.8048611f, 0.142968741f, 0.0515625f),
				prevButtonTextures[0],
				prevButtonTextures[1],
				prevButtonTextures[2],
				prevButtonTextures[3] );
				
			prevButton.buttonEventHandler		= new PhantomButton.HandleButtonEvent(HandlePrevButtonEvent);
			
			
			
			exitButton = new PhantomButton(
				PhantomUtil.CreateRectFromCenterCoord(reelplateCoord.x, 0.8048611f, 0.142968741f, 0.0515625f),
				PhantomUtil.CreateRectFromCenterCoord(reelplateCoord.x, 0.8048611f, 0.142968741f, 0.0515625f),
				exitButtonTextures[0],
				exitButtonTextures[1],
				exitButtonTextures[2],
				exitButtonTextures[3] );
				
			exitButton.buttonEventHandler		= new PhantomButton.HandleButtonEvent(HandleExitButtonEvent);
			
			
			nextButton = new PhantomButton(
				PhantomUtil.CreateRectFromCenterCoord(reelplateCoord.x + iconCenterOffset, 0.8048611f, 0.142968741f, 0.0515625f),
				PhantomUtil.CreateRectFromCenterCoord(reelplateCoord.x + iconCenterOffset, 0.8048611f, 0.142968741f, 0.0515625f),
				nextButtonTextures[0],
				nextButtonTextures[1],
				nextButtonTextures[2],
				nextButtonTextures[3] );
				
			nextButton.buttonEventHandler		= new PhantomButton.HandleButtonEvent(HandleNextButtonEvent);
		}
		
		/// <summary>
		/// Sets x to -1 on the base paychart button rects and panel, outside the 0 to 1 range the
		/// other positions use. This class draws its own three help buttons in RenderPaycharts.
		/// </summary>
		public override void InitAllOtherAssets()
		{
			base.InitAllOtherAssets();
			
			// INIT BUTTON INFO.
			this.paychartPrevButtonMODrawRect		= new PhantomRect(-1f, 0.76111114f, 0.0375f, 0.030555556f);
			this.paychartPrevButtonMORect			= new PhantomRect(-1f, 0.73333335f, 0.075f, 0.06111111f);
			this.paychartPrevButtonDisabledDrawRect	= new PhantomRect(-1f, 0.8638889f, 0.0375f, 0.030555556f);
			
			this.paychartReturnButtonMODrawRect		= new PhantomRect(-1f, 0.75972223f, 0.11484375f, 0.034722224f);
			this.paychartReturnButtonMORect			= new PhantomRect(-1f, 0.7291666f, 0.11484375f, 0.06666667f);
			this.paychartReturnButtonDisabledDrawRect	= new PhantomRect(-1f, 0.7625f, 0.21484375f, 0.033333335f);
			
			this.paychartNextButtonMODrawRect		= new PhantomRect(-1f, 0.76111114f, 0.0375f, 0.030555556f);
			this.paychartNextButtonMORect			= new PhantomRect(-1f, 0.73333335f, 0.075f, 0.06111111f);
			this.paychartNextButtonDisabledDrawRect	= new PhantomRect(-1f, 0.8638889f, 0.0375f, 0.030555556f);
			
			this.paychartButtonPanelDrawRect.x		= -1f;
		}
		
		/// <summary>
		/// lastMysteryPosition must exist before any bonus runs, because UpdateBonus reads it.
		/// </summary>
		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();
			
			lastMysteryPosition = new SlotSymbolPosition(0,0);
			
			// Shifts the first coin spray down by 0.05 from its base position.
			this.pCoinSpray[0].SetMidPosition(this.pCoinSpray[0].GetMidPosition().Add(new PhantomPoint(0f, 0.05f)));
			
		}
		
		/// <summary>
		/// Animating tile maps are indexed by symbol id. Bonus (index 0), wild and reveal get the
		/// static symbol tile map twice plus two extra tile indices, while the others pass null and
		/// zeros. The reveal entry uses tiles 57 and 73, the same range as GetFirstRevealTile and
		/// GetLastRevealTile.
		/// </summary>
		public override void InitAnimatingTileMaps()
		{
			base.InitAnimatingTileMaps();
			
			animatingSymbols = new AnimatingTileMap[GAME_SYMBOL_COUNT];
			
			animatingSymbols[0] = 										new AnimatingTileMap(m_pStaticSymbolTilemap, m_pStaticSymbolTilemap,  0,  1, 45, 16f );
			animatingSymbols[SYMBOL_WILD] = 							new AnimatingTileMap(m_pStaticSymbolTilemap, m_pStaticSymbolTilemap, 76, 76, 93, 16f );
			animatingSymbols[SYMBOL_GORILLA] = 							new AnimatingTileMap(m_pStaticSymbolTilemap, null, 46,  0,  0, 16f );
			animatingSymbols[SYMBOL_BABY] = 							new AnimatingTileMap(m_pStaticSymbolTilemap, null, 47,  0,  0, 16f );
			animatingSymbols[SYMBOL_CHEETAH] = 							new AnimatingTileMap(m_pStaticSymbolTilemap, null, 48, 0, 0,  16f );
			animatingSymbols[SYMBOL_ZEBRA] = 							new AnimatingTileMap(m_pStaticSymbolTilemap, null, 49, 0, 0,  16f );
			animatingSymbols[SYMBOL_LIZARD] = 							new AnimatingTileMap(m_pStaticSymbolTilemap, null, 55,  0,  0, 16f );
			animatingSymbols[SYMBOL_BIRD] = 							new AnimatingTileMap(m_pStaticSymbolTilemap, null, 56,  0,  0, 16f );
			animatingSymbols[SYMBOL_BUTTERFLY] = 						new AnimatingTileMap(m_pStaticSymbolTilemap, null, 50,  0,  0, 16f );
			animatingSymbols[SYMBOL_BANANA] = 							new AnimatingTileMap(m_pStaticSymbolTilemap, null, 51,  0,  0, 16f );
			animatingSymbols[SYMBOL_FLOWER] = 							new AnimatingTileMap(m_pStaticSymbolTilemap, null, 52,  0,  0, 16f );
			animatingSymbols[SYMBOL_DRAGONFRUIT] = 						new AnimatingTileMap(m_pStaticSymbolTilemap, null, 53,  0,  0, 16f );
			animatingSymbols[SYMBOL_REVEAL] = 							new AnimatingTileMap(m_pStaticSymbolTilemap, m_pStaticSymbolTilemap, 57,  57,  73, 16f );

		}
		
		/// <summary>
		/// Queues bonuses before payouts in a fixed order: the mystery reveal, then either the free
		/// spin intro plus free spins, or a retrigger while in free spins. The reveal block sets
		/// newSymbol before the free spin checks run, so a reveal that lands on the bonus symbol
		/// already counts toward the trigger.
		/// </summary>
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> pQueue)
		{
			// Any reveal symbol anywhere on the reels starts a reveal bonus, with no show or
			// transition time.
			if(GetTotalNumberOfSymbolsOnReels(GetOnReelsSpecialSymbol()) > 0)
			{
				BonusInformation bonusInfo = new BonusInformation();
				bonusInfo.eTaskType 					= BonusRoundTasks.BONUS;
				bonusInfo.iUniqueID 					= GAME_BONUS_MYSTERY_SYMBOL_REVEAL;
				bonusInfo.fTimeToShowTriggered 			= 0.0f;
				bonusInfo.fTimeToTransitionOutOf 		= 0.0f;
				bonusInfo.m_bUsePayoutTaskQueue 		= false;

				bonusInfo.line.payboxColor 				= SlotUtilityFunctions.GetBonusPayboxColor(this.m_eSlotType);
				bonusInfo.line.AddWinningSymbol(GetOnReelsSpecialSymbol());
				bonusInfo.line.winningLineType 			= WinningLineTypes.SPECIFIC_SYMBOLS;
				bonusInfo.bNeedsToShowPaylineInfo  		= false;
				bonusInfo.bHideHUDItems					= false;

				AddBonusToQueue(bonusInfo, pQueue);
				// Every reveal symbol on this spin becomes this one symbol; InitBonus writes it
				// onto the reels.
				newSymbol = mathModel.GetSymbolToReveal();
				for(int i = 0; i < 4; i++)
				{
					anticipationSound[i].Stop();
				}
			}
			
			// Initial award, only in the base game.
			if (NeedToDoBonus() && !m_bDoingFreeSpins)
			{
				int initialAwardCount = 0;
				// Five symbols award 5 spins, and each extra symbol adds 5: 6 gives 10 and 7 gives
				// 5 + 2 × 5 = 15.
				initialAwardCount = 5 + (TriggeredBonusSymbolCount() - 5) * 5;
				
				numFreeSpinsSprite.SetMidPosition(0.5f, 0.15972222f);
				numFreeSpinsSprite.SetText(initialAwardCount.ToString());
				m_pFreeSpinsRemainTextSprite.SetText(initialAwardCount.ToString());
				
				BonusInformation bonusInfo 				= new BonusInformation();
				
				bonusInfo.eTaskType 					= BonusRoundTasks.BONUS;
				bonusInfo.iUniqueID 					= GAME_BONUS_INIT_FREE_SPINS;
				bonusInfo.fTimeToShowTriggered 			= 2000f;
				// With insta spins the trigger is shown for 10 ms instead of 2000 ms.
				if (this.bInstaSpinsEnabled) 
				{
					bonusInfo.fTimeToShowTriggered = 10.0f;
				}
				
				
				bonusInfo.fTimeToTransitionOutOf 		= 0.0f;
				bonusInfo.m_bUsePayoutTaskQueue 		= false;

				bonusInfo.line.payboxColor 				= SlotUtilityFunctions.GetBonusPayboxColor(this.m_eSlotType);
				bonusInfo.line.AddWinningSymbol(GetBonusSymbol());
				bonusInfo.line.winningLineType 			= WinningLineTypes.SPECIFIC_SYMBOLS;
				bonusInfo.bNeedsToShowPaylineInfo  		= false;
				bonusInfo.bHideHUDItems					= false;
				
				// Highlights the bonus symbols, and reveal symbols that became bonus, on
				// consecutive reels from reel 0. The loop stops at the first reel without one,
				// matching how TriggeredBonusSymbolCount counts.
				for(int reel = 0; reel < 5; reel++)
				{
					if(GetNumberOfSymbolsOnReel(reel, GetBonusSymbol(), false) == 0){break;}
					for(int row = 1; row < SlotUtilityFunctions.GetSlotRowCount(this.m_eSlotType) + 1; row++)
					{
						if( GetSymbolImageIndex(reel, row) == GetBonusSymbol()
						|| (GetSymbolImageIndex(reel, row) == GetOnReelsSpecialSymbol() && this.newSymbol == GetBonusSymbol()))
						{
							bonusInfo.line.AddSymbolOfInterest(reel, row);
						}
					}
				}
				
				AddBonusToQueue(bonusInfo, pQueue);
				
				// The free spins bonus itself. It carries the award count, uses the payout task
				// queue, and holds the closing tally for tallyDisplayDuration, or 10 ms with insta
				// spins.
				BonusInformation bonusInfo2 				= new BonusInformation();
				
				bonusInfo2.bHideHUDItems					= false;
				bonusInfo2.bNeedsToShowPaylineInfo			= true;
				bonusInfo2.eTaskType 						= BonusRoundTasks.FREE_SPINS;
				bonusInfo2.iUniqueID 						= GAME_BONUS_DO_FREE_SPINS;
				bonusInfo2.fTimeToShowTriggered 			= 0.0f;
				bonusInfo2.fTimeToTransitionOutOf 			= tallyDisplayDuration;
				if (this.bInstaSpinsEnabled) 
				{
					bonusInfo2.fTimeToTransitionOutOf 			= 10.0f;
				}
				bonusInfo2.m_bUsePayoutTaskQueue 			= true;
				bonusInfo2.iFreeSpinCount 					= initialAwardCount;

				bonusInfo2.line.payboxColor 				= SlotUtilityFunctions.GetBonusPayboxColor(this.m_eSlotType);
				bonusInfo2.line.AddWinningSymbol(GetBonusSymbol());
				bonusInfo2.line.winningLineType 			= WinningLineTypes.SPECIFIC_SYMBOLS;
				bonusInfo2.bNeedsToShowPaylineInfo  		= true;
				
				for(int reel = 0; reel < 5; reel++)
				{
					if(GetNumberOfSymbolsOnReel(reel, GetBonusSymbol(), false) == 0){break;}
					for(int row = 1; row < SlotUtilityFunctions.GetSlotRowCount(this.m_eSlotType) + 1; row++)
					{
						if( GetSymbolImageIndex(reel, row) == GetBonusSymbol()
						|| (GetSymbolImageIndex(reel, row) == GetOnReelsSpecialSymbol() && this.newSymbol == GetBonusSymbol()))
						{
							bonusInfo2.line.AddSymbolOfInterest(reel, row);
						}
					}
				}
									
				AddBonusToQueue(bonusInfo2, pQueue);
				
				for(int i = 0; i < 4; i++)
				{
					anticipationSound[i].Stop();
				}
				
				// When a reveal also happened, the bell waits 1500 ms, which matches the length of
				// the reveal animation's queued dummy action.
				numFreeSpinsSprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS()+(GetTotalNumberOfSymbolsOnReels(GetOnReelsSpecialSymbol()) > 0 ? 1500: 0), zBellSample);
			}
			
			// During free spins the same formula adds spins to the running count. The number and
			// the "more free spins" art fade in over 500 ms and start fading out 1250 ms later.
			if (NeedToDoBonus() && m_bDoingFreeSpins)
			{
				int amount = 0;
				amount = 5 + (TriggeredBonusSymbolCount() - 5) * 5;
				RetriggerFreeSpins(amount);
				
				numFreeSpinsSprite.SetText(amount.ToString());
				numFreeSpinsSprite.SetMidPosition(0.5f, 0.22222222f);
				numFreeSpinsSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(),0.0f,1.0f,500f);
				numFreeSpinsSprite.QueueFade(PhantomUtil.PhantomGetTimeMS()+1250f,1.0f,0.0f,500f);
				
				
				moreFreeSpinsSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(),0.0f,1.0f,500f);
				moreFreeSpinsSprite.QueueFade(PhantomUtil.PhantomGetTimeMS()+1250f,1.0f,0.0f,500f);
				
				
				
				SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(SPECIAL_EVENT_RETRIGGER_FREESPINS, 1));
			}


		}
		
		/// <summary>
		/// Counts bonus symbols reel by reel from reel 0 and stops at the first reel that has none.
		/// For example, with 2, 1, 0 and 3 on reels 0 to 3, the result is 3. Reveal symbols count
		/// too while newSymbol is the bonus symbol.
		/// </summary>
		public int TriggeredBonusSymbolCount()
		{
			int count = 0;
			for(int reel = 0; reel < 5; reel++)
			{
				if(GetNumberOfSymbolsOnReel(reel, GetBonusSymbol(), false) > 0)
				{
					count += GetNumberOfSymbolsOnReel(reel, GetBonusSymbol(), false);
				}
				else
				{
					break;
				}
			}
			return count;
		}
		
		/// <summary>
		/// Counts matches in rows 1 to the row count. Wilds count only when bCountWild is set, and
		/// a reveal symbol counts for any symbolType while newSymbol equals the bonus symbol.
		/// </summary>
		public override int GetNumberOfSymbolsOnReel(int reel, int symbolType, bool bCountWild)
		{
			int count = 0;
			
			for(int row = 1; row < SlotUtilityFunctions.GetSlotRowCount(this.m_eSlotType) + 1; row++)
			{
				int index = GetSymbolImageIndex(reel, row);
				
				if(index == symbolType
				|| (bCountWild && SymbolIsWild(index))
				|| (index == GetOnReelsSpecialSymbol() && this.newSymbol == GetBonusSymbol())
				)
				{
					count++;
				}
			}
			return count;
		}
		
		public override PhantomSample GetFreeSpinMusicSoundFilename()
		{
			return (m_pSampleFreeSpinMusic);
		}
		
		/// <summary>
		/// Five or more bonus symbols on consecutive reels from reel 0 trigger or retrigger free
		/// spins.
		/// </summary>
		public bool NeedToDoBonus()
		{
			return TriggeredBonusSymbolCount() >= 5;
		}
		
		
		public override int GetWildSymbol()
		{
			return SYMBOL_WILD;
		}
		
		
		public override int GetScatterSymbol()
		{
			return SYMBOL_BONUS;
		}
		
		
		public override int GetBonusSymbol()
		{
			return SYMBOL_BONUS;
		}
		
		public override int GetOnReelsSpecialSymbol()
		{
			return SYMBOL_REVEAL;
		}
		
		public override int GetFreeSpinSymbol()
		{
			return SYMBOL_BONUS;
		}
		
		
		public override int GetFirstSymbol()
		{
			return SYMBOL_FIRST;
		}
		
		
		public override int GetLastSymbol()
		{
			return SYMBOL_LAST;
		}
		
		public override int GetSymbolCount()
		{
			return GAME_SYMBOL_COUNT;
		}
		
		/// <summary>
		/// Returns 0 in the base game and 1 in free spins; it selects the reveal sprite set and
		/// tile map.
		/// </summary>
		protected int GetCurrentSymbolSet()
		{
			int result = 0;
			if (this.m_bDoingFreeSpins)
			{
				//base set = 0;
				result = 1;
			}
			return result;
		}
		
		
		/// <summary>
		/// For the reveal bonus, queues the reveal animation on every reveal cell (skipped with
		/// insta spins) and always writes newSymbol onto those reel cells. For the free spin intro,
		/// either switches straight into free spins with insta spins, or starts the transition, the
		/// start button and the awarded art.
		/// </summary>
		public override void InitBonus()
		{
			base.InitBonus();
			
			if( GetCurrentBonusID() == GAME_BONUS_MYSTERY_SYMBOL_REVEAL)
			{
				int set = GetCurrentSymbolSet();
				int startRevealTile = GetFirstRevealTile(set);
				int endRevealTile = GetLastRevealTile(set);
				
				float currentTime = PhantomUtil.PhantomGetTimeMS();
	
				for(int reel = 0; reel < 5; reel++)
				{
					for(int row = 0; row < 4; row++)
					{
						// Reel rows are 1-based while the sprite array's rows start at 0, hence
						// row + 1 here.
						if( slotReels[reel].GetReelSymbol(row + 1) == GetOnReelsSpecialSymbol() )
						{
							if(!bInstaSpinsEnabled)
							{
								this.m_pRevealMysteryAnimSprite[set, reel, row].SetCurrentTile(startRevealTile);
								this.m_pRevealMysteryAnimSprite[set, reel, row].SetFadeLevel(1.0f);
								this.m_pRevealMysteryAnimSprite[set, reel, row].QueueTileMapAnimation(currentTime, startRevealTile, endRevealTile, 16f);
								this.m_pRevealMysteryAnimSprite[set, reel, row].QueueFade(currentTime+1312.5f, 1.0f, 0.0f, 62.5f);
								this.m_pRevealMysteryAnimSprite[set, reel, row].QueueDummyAction(currentTime, 1500f);								
							}
							
							// The reel symbol is replaced at once, even while the animation still
							// shows the reveal, so paylines are evaluated on the new symbol.
							slotReels[reel].SetSymbolType(row+1, newSymbol);
							lastMysteryPosition.reel = reel;
							lastMysteryPosition.row = row;
						}
					}
				}
			    mysteryRevealPhantomSample.Play();
			}
			
			// Start FreeSpin Transition.
			else if( GetCurrentBonusID() == GAME_BONUS_INIT_FREE_SPINS)
			{
				float currentTime = PhantomUtil.PhantomGetTimeMS();
				
				// Insta spins skip all animation: saved reels and free spin probabilities are set
				// and the bonus moves on in the same call.
				if(bInstaSpinsEnabled)
				{
					SetSavedReels();
					InitReelProbs();
					m_bDoingFreeSpins = true;
					
					CheckPayoutStatus();
				}
				else
				{
					this.baseToBonusTransitionPhantomSample.Play();
			    	this.m_pCreditsWonValueTextSprite.SetFadeLevel(0.0f);				
					m_pFsTransitionTileMapSprite.SetCurrentTile(0);
					
					//The animation that converts reels into FS reels
					m_pFsTransitionTileMapSprite.QueueFade(currentTime, 0.0f,1.0f,0f);
					// Transition tiles 0 to 7 start now. The start button and the awarded count
					// appear 500 ms later, with the dummy sprite covering that 500 ms gap.
					m_pFsTransitionTileMapSprite.QueueTileMapAnimation(currentTime, 0, 7, 16f);
					
					m_pDummySprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS (),500.0f);
					
					//This is the show for the FS, takes place before the FS reel probs go into effect.
					m_pStartButtonSprite.QueueFade(currentTime+500.0f, 0.0f,1.0f,0f);
					m_pStartButtonSprite.QueueTileMapAnimation(currentTime+500.0f, 0, 9, 16f);
					
					m_pFreeSpinsAwardedSprite.QueueFade(PhantomUtil.PhantomGetTimeMS()+500.0f, 0.0f,1.0f,0f);
					numFreeSpinsSprite.QueueFade(PhantomUtil.PhantomGetTimeMS()+500.0f, 0.0f,1.0f,0f);
					
					// Loops until the player presses start, where HandleBonusInput fades it out.
					freeSpinIntroSample.Loop();

					if (bUseRetailVersion)
						TORVOVANFiveByFourSlotGame.drawDenom = false;
				}
			}
		}
		
		/// <summary>
		/// Draws the whole reel view in layer order, from the plate up to the skittles, for bonus
		/// rounds that still show the reels.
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
			RenderGameOverlay();
			RenderSkittles();
		}
		
		
		/// <summary>
		/// The transition overlay is drawn after the skittles, so it covers them.
		/// </summary>
		public override void RenderSkittles()
		{
			skittleRenderer.CreateSkittles(m_iPaylinesBetCount, m_iBetPerLine);
			skittleRenderer.Update();
			skittleRenderer.Draw();
			
			m_pFsTransitionTileMapSprite.Update();
			m_pFsTransitionTileMapSprite.Draw();
		}
		
		/// <summary>
		/// Draws the case texture if configured, then the free spin plate while in free spins,
		/// falling back to the base plate when no free spin plate was built.
		/// </summary>
		public override void RenderReelPlateLayer()
		{
			if (FiveReelSlotGame.CONFIG_drawCaseTexture)
			{
				slotCaseDrawable.DrawMid( 0.5f, 0.5f );
			}
			
			RenderTransform reelPlateRenderTransform = new RenderTransform();
			reelPlateRenderTransform.xScale = FiveReelSlotGame.reelPlateXScale;
			reelPlateRenderTransform.yScale = FiveReelSlotGame.reelPlateYScale;
			
			RenderTransform reelPlateRenderTransformFixed = new RenderTransform();
			reelPlateRenderTransformFixed.xScale = FiveReelSlotGame.reelPlateXScale;
			reelPlateRenderTransformFixed.yScale = FiveReelSlotGame.reelPlateYScale;
			
			if (m_bDoingFreeSpins)
			{
				if (freeSpinReelPlateDrawable != null)
				{
					freeSpinReelPlateDrawable.DrawMid(
						SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x + FiveReelSlotGame.reelPlateXOffset,
						SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y + FiveReelSlotGame.reelPlateYOffset,
						reelPlateRenderTransformFixed
					);
				}
				else
				{
					if (reelPlateDrawable != null)
					{
						reelPlateDrawable.DrawMid(
							SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x + FiveReelSlotGame.reelPlateXOffset,
							SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y + FiveReelSlotGame.reelPlateYOffset,
							reelPlateRenderTransformFixed
						);
					}
				}
			}
			else
			{
				if (reelPlateDrawable != null)
				{
					reelPlateDrawable.DrawMid(
						SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x + FiveReelSlotGame.reelPlateXOffset,
						SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y + FiveReelSlotGame.reelPlateYOffset,
						reelPlateRenderTransformFixed
					);
				}
			}
		}
		
		/// <summary>
		/// During the reveal and the free spin intro the reels are drawn here. The start button
		/// also loops its tiles 4 to 9 once it is fully shown and its queue has run to tile 9.
		/// </summary>
		public override void RenderBonusRound()
		{
			base.RenderBonusRound();
			
			if( GetCurrentBonusID() == GAME_BONUS_MYSTERY_SYMBOL_REVEAL || GetCurrentBonusID() == GAME_BONUS_INIT_FREE_SPINS )
			{
				RenderReelStuff();
				if (m_pStartButtonSprite.GetFadeLevel() == 1.0f && m_pStartButtonSprite.ActionsComplete() && m_pStartButtonSprite.GetCurrentTile() >= 9)
				{
					m_pStartButtonSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 4, 9, 16f);
				}
			}
		}
		
		/// <summary>
		/// Moves the reveal and the free spin intro forward each frame. Each calls
		/// CheckPayoutStatus once its animations allow, and the intro also swaps in the free spin
		/// reels halfway through its transition.
		/// </summary>
		public override void UpdateBonus()
		{
			base.UpdateBonus();
			
			if( GetCurrentBonusID() == GAME_BONUS_MYSTERY_SYMBOL_REVEAL)
			{
				int set = GetCurrentSymbolSet();
				if(m_pRevealMysteryAnimSprite[set, lastMysteryPosition.reel, lastMysteryPosition.row].ActionsComplete())
				{
					CheckPayoutStatus();
				}
			}
			else if( GetCurrentBonusID() == GAME_BONUS_INIT_FREE_SPINS )
			{
				// The intro ends only after both sprites have finished their queues and faded to
				// 0. The start button fades only when the player clicks it in HandleBonusInput, so
				// without insta spins the intro waits for that click.
				if (m_pFsTransitionTileMapSprite.ActionsComplete() && m_pStartButtonSprite.ActionsComplete()
				&& m_pStartButtonSprite.GetFadeLevel() == 0.0f && m_pFsTransitionTileMapSprite.GetFadeLevel() == 0.0f
				)
				{
					CheckPayoutStatus();					
				}
				
				
				// At transition tile 7 the reels are covered: the animation is reversed, free spin
				// reels and probabilities are set, and m_bDoingFreeSpins is set, which keeps this
				// block from running again.
				if (!this.m_bDoingFreeSpins && m_pFsTransitionTileMapSprite.GetCurrentTile() >= 7)
				{
					m_pFsTransitionTileMapSprite.QueueBackwardsTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 7, 16f);
					m_pFsTransitionTileMapSprite.QueueFade(PhantomUtil.PhantomGetTimeMS()+562.5f, 1.0f,0.0f,0f);
					SetSavedReels();
					InitReelProbs();
					this.m_bDoingFreeSpins = true;
				}
			}
		}
		
		/// <summary>
		/// Once the current bonus's fTimeToShowTriggered has passed since m_fStateUpdateTimer, free
		/// spins start: symbols go idle, lines clear, free spin probabilities and music start, and
		/// both timers reset to now.
		/// </summary>
		public override void UpdateFreeSpinsTriggeredState()
		{
			if(PhantomUtil.PhantomGetTimeMS() - this.m_fStateUpdateTimer > m_CurrentBonusStack.Last().fTimeToShowTriggered )
			{
				this.m_eGameState = GameStates.SHOWING_PAYOUTS;
				SetAllSymbolsState(SymbolStates.IDLE);
				ClearWinningLines();
				InitFreeSpinReelProbs();
				StartFreeSpinMusic();
				this.m_bDoingFreeSpins = true;
				SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsStarted());
				this.m_bShownAllWinningPaylines = true;
				this.m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
				this.m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
			}
		}
		
		/// <summary>
		/// Draws the help page for the current paychart index over the reel plate's rect, whose
		/// top-left is the plate centre minus half its size, then the three help buttons.
		/// </summary>
		public override void RenderPaycharts()
		{
			base.RenderPaycharts();
			
			PhantomPoint reelplateMidCoord = SlotUtilityFunctions.GetReelPlateMidCoord(GetSlotType());
			float reelplateDrawWidth = SlotUtilityFunctions.GetReelPlateDrawWidth(GetSlotType());
			float reelplateDrawHeight = SlotUtilityFunctions.GetReelPlateDrawHeight(GetSlotType());
			float fCenterOffsetX = reelplateMidCoord.x - reelplateDrawWidth / 2;
			float fCenterOffsetY = reelplateMidCoord.y - reelplateDrawHeight / 2;
			
			PhantomRect rextParchment = new PhantomRect(fCenterOffsetX, fCenterOffsetY, reelplateDrawWidth, reelplateDrawHeight);
			
			if(m_iCurrentPaychartIndex == 0)
			{
				payglass1Drawable.Draw(rextParchment);
			}
			else if(m_iCurrentPaychartIndex == 1)
			{
				payglass2Drawable.Draw(rextParchment);
			}
			else if(m_iCurrentPaychartIndex == 2)
			{
				payglass3Drawable.Draw(rextParchment);
			}
			else if(m_iCurrentPaychartIndex == 3)
			{
				payglass4Drawable.Draw(rextParchment);
			}
			else if(m_iCurrentPaychartIndex == 4)
			{
				payglass5Drawable.Draw(rextParchment);
			}
			prevButton.Draw();
			exitButton.Draw();
			nextButton.Draw();
		}
		
		/// <summary>
		/// Draws credits, bet and win, plus the win animation and the remaining free spin count. In
		/// free spins the win meter shows the free spin win, and whenever a free spin win offset is
		/// set it shows that win plus the offset.
		/// </summary>
		public override void RenderCreditAndBetInformation()
		{
			long winAmount = m_iWinAmount;
			// We use the actual paid out value for the display. iWinAmmount
			// Will be the total of the payouts, where the player collects in steps.
			if (m_bDoingFreeSpins)
			{
				winAmount = m_i64FreeSpinWinAmount;
			}
			if (this.bHasFreeSpinWinOffset)
			{
				// These wins are paid out immediately after the trigger win.
				winAmount = this.m_i64FreeSpinWinAmount + this.iFreeSpinWinOffset;
			}
			
			string strWinText = null;
			
			strWinText = PhantomSlotUtil.GetCreditsString(winAmount, m_eCurrentDenomination, m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine);
			
			// A one-character win string sits at y 0.779, and longer strings sit slightly lower at
			// 0.781.
			if (strWinText.Length <= 1)
			{
				winText.SetAnchorPosition(winText.GetAnchorPosition().x, 0.77916664f);
			}
			else
			{
				winText.SetAnchorPosition(winText.GetAnchorPosition().x, 0.78055555f);
			}
			
			creditsText.SetText(PhantomSlotUtil.GetCreditsString(m_iCredits, m_eCurrentDenomination, m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
			creditsText.DrawWithinWidth(0.15625f);
			
			betText.SetText(PhantomSlotUtil.GetCreditsString(GetTotalBetAmount(), m_eCurrentDenomination, m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
			betText.DrawWithinWidth(0.046875f);
			
			// Advances the 13-frame win animation every 77 ms, wrapping after frame 12. The first
			// pass fades in with alpha frame / 12, so frame 6 draws at 0.5; later passes draw at
			// full alpha.
			if(bShowingWinAnimation)
			{
				if (PhantomUtil.PhantomGetTimeMS() - lastWinAnimUpdateTime > 77f)
				{
					currentWinAnimFrame++;
					if (currentWinAnimFrame >= 13){
						currentWinAnimFrame = 0;
						bWinAnimFirstLoop = false;
					}
					
					lastWinAnimUpdateTime = PhantomUtil.PhantomGetTimeMS();
				}
				
				if (bWinAnimFirstLoop)
				{
					RenderTransform winAnimRenderTransform = new RenderTransform();
					winAnimRenderTransform.color.a = currentWinAnimFrame / 12f;
					m_pWinAnimationTilemap.DrawMid(currentWinAnimFrame, winAnimDrawRect.Center(), winAnimRenderTransform);
				}
				else
				{
					m_pWinAnimationTilemap.DrawMid(currentWinAnimFrame, winAnimDrawRect.Center());
				}
			}
			
			else
			{
				miniCoinSpraySprite.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
			}
			
			
			miniCoinSpraySprite.Update();
			miniCoinSpraySprite.Draw();
			
			
			if (m_bDoingFreeSpins)
			{
				winAmount = m_i64FreeSpinWinAmount;
			}
			
			// Picks a smaller font as the string grows. In credits, up to 3 characters use the
			// large font, 4 the medium one and more the small one. In cash the limits are 5 and 6,
			// so "$12.50" (6 characters) uses the medium font.
			if (!m_bShowAsCash)
			{
				if (strWinText.Length <= 3)
				{
					winText.SetFont(winMeterLargeFont);
				}
				else if (strWinText.Length <= 4)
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
				if (strWinText.Length <= 5)
				{
					winText.SetFont(winMeterLargeFont);
				}
				else if (strWinText.Length <= 6)
				{
					winText.SetFont(winMeterMediumFont);
				}
				else
				{
					winText.SetFont(winMeterSmallFont);
				}
			}
			
			winText.SetText(strWinText);
			winText.DrawWithinWidth(0.1484375f);
			
			// During the free spin intro the count shows "10" unless retail is set; after that it
			// shows m_iNumberOfFreeSpins.
			if (this.m_bDoingFreeSpins)
			{
				if (GetCurrentBonusID() == GAME_BONUS_INIT_FREE_SPINS)
				{
					if (!bUseRetailVersion)
						m_pFreeSpinsRemainTextSprite.SetText("10");
				}
				else
					m_pFreeSpinsRemainTextSprite.SetText(m_iNumberOfFreeSpins.ToString());
				
				if (bUseRetailVersion)
				{
					m_pFreeSpinsRemainTextSprite.SetMidPosition(0.29296875f, 0.77916664f);
				}
				else
				{
					m_pFreeSpinsRemainTextSprite.SetMidPosition(0.29296875f, 0.7986111f);
				}
				m_pFreeSpinsRemainTextSprite.Update();
				m_pFreeSpinsRemainTextSprite.Draw();
			}
		}

		/// <summary>
		/// Only the free spin intro records the trigger spin's scatter win as an offset.
		/// </summary>
		public override void InitBonusTriggered()
		{
			if (GetCurrentBonusID() == GAME_BONUS_INIT_FREE_SPINS)
			{
				SetFreeSpinWinOffset();
			}
		}
		
		// This can be overridden.
		public override void SetFreeSpinWinOffset()
		{
			// Adds the scatter win as a line only to read GetTotalWinAmount, stores a positive
			// result as iFreeSpinWinOffset, then clears the lines again. Clearing first keeps
			// earlier lines out of the offset.
			ClearWinningLines();
			SetScatterPayout();
			if (GetTotalWinAmount() > 0)
			{
				this.iFreeSpinWinOffset = GetTotalWinAmount();
				this.bHasFreeSpinWinOffset = true;
			}
			ClearWinningLines();
		}
		
		/// <summary>
		/// Runs the slot update, then broadcasts dashboard info every frame. The win shown is the
		/// free spin win (plus offset when set) during free spins, and m_iWinAmount otherwise.
		/// Input and cash out are reported as enabled only while the reels are shown and input is
		/// not disabled.
		/// </summary>
		public override void UpdateGame()
		{
			UpdateSlot();
			long winAmount;
			// We use the actual paid out value for the display. iWinAmmount
			// Will be the total of the payouts, where the player collects in steps.
			if (this.bHasFreeSpinWinOffset)
			{
				// These wins are paid out immediately after the trigger win.
				winAmount = this.m_bDoingFreeSpins ? this.m_i64FreeSpinWinAmount+this.iFreeSpinWinOffset : this.m_iWinAmount;
			}
			else
			{
				winAmount = this.m_bDoingFreeSpins ? this.m_i64FreeSpinWinAmount : this.m_iWinAmount;
			}
			SlotEventDispatcher.Broadcast(new SlotEventDashInfo(
				m_iPaylinesBetCount,
				m_iBetPerLine,
				GetTotalBetAmount(),
				m_iCredits,
				winAmount,
				m_iNumberOfFreeSpins,
				!this.bInputDisabled && (this.m_eRenderState == RenderStates.SHOWING_REELS),
				(this.m_eRenderState == RenderStates.SHOWING_REELS),
				false,
				m_strEncouragementText,
				!this.m_bDoingSkillStop,
				!this.bInputDisabled && OkToFireCashOut() && (this.m_eRenderState == RenderStates.SHOWING_REELS),
				this.m_eGameState == GameStates.SPINNING_REELS)
			);
		}
		
		/// <summary>
		/// Stops all anticipation sounds as each reel lands. If this reel and every earlier one
		/// hold a bonus symbol, it plays that reel's trigger sound and, when reel 1, 2 or 3 landed
		/// and no skill stop is active, starts anticipation on the next reel.
		/// </summary>
		public override void HandleReelLandedEvent(int reel, int row)
		{
			base.HandleReelLandedEvent(reel, row);
			
			for(int i = 0; i < 4; i++)
				anticipationSound[i].Stop();
			
			if(GetNumberOfSymbolsOnReel(reel, GetBonusSymbol(), false) >= 1
			&& AllPreviousReelsHaveSymbol(reel, GetBonusSymbol(), false)
			)
			{
				bonusTrigger[reel].Play();
				if(reel > 0 && reel < 4 && !m_bDoingSkillStop)
				{
					DoReelAnticipation(reel+1);
				}
			}
		}
		
		/// <summary>
		/// Anticipation stretches the reel's duration by 1500 ms.
		/// </summary>
		public override float GetNorvaTixDuration(int reel)
		{
			float result = base.GetNorvaTixDuration(reel);
			if (bDoingAnticipation)
			{
				result += 1500f;
			}
			return result;
		}
		
		/// <summary>
		/// True when every reel before currReel holds at least one bonus symbol (or a reveal symbol
		/// counted as one); currReel 0 gives true.
		/// </summary>
		public bool AllPreviousReelsHaveSymbol(int currReel, int symbol, bool countsAsWild)
		{
			for(int reel = 0; reel < currReel; reel++)
			{
				if(GetNumberOfSymbolsOnReel(reel, GetBonusSymbol(), countsAsWild) == 0){return false;}
			}
			return true;
		}
		
		/// <summary>
		/// Updates and draws all 60 reveal sprites every frame; hidden ones stay at fade 0.
		/// </summary>
		public override void RenderSymbolOverlayLayer()
		{
			base.RenderSymbolOverlayLayer();
			
			for(int set = 0; set < 3; set++)
			{
				for(int reel = 0; reel < 5; reel++) {
					for(int row = 0; row < 4; row++) {
						this.m_pRevealMysteryAnimSprite[set, reel, row].Update();
						this.m_pRevealMysteryAnimSprite[set, reel, row].Draw();
					}
				}	
			}

		}
		
		
		/// <summary>
		/// Draws the free spin award art, the retrigger art, the tally bubble, the credits won text
		/// and the start button above everything else, and keeps the start button looping tiles 4
		/// to 9 once it is fully shown.
		/// </summary>
		public override void RenderGameOverlay()
		{
		
		    base.RenderGameOverlay();   
			m_pFreeSpinsAwardedSprite.Update();
			m_pFreeSpinsAwardedSprite.Draw();
			numFreeSpinsSprite.Update();
			numFreeSpinsSprite.Draw();
			moreFreeSpinsSprite.Update();
			moreFreeSpinsSprite.Draw();
			psTallyBubble.Update();
			psTallyBubble.Draw();
			m_pCreditsWonValueTextSprite.Update();
			m_pCreditsWonValueTextSprite.Draw();
			m_pStartButtonSprite.Update();
			m_pStartButtonSprite.Draw();
			if (m_pStartButtonSprite.GetFadeLevel() == 1.0f && m_pStartButtonSprite.ActionsComplete() && m_pStartButtonSprite.GetCurrentTile() >= 9)
			{
				m_pStartButtonSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 4, 9, 16f);
			}
				
			
		}
		
		/// <summary>
		/// While payouts or a five-of-a-kind are shown, steps to the next winning line every
		/// m_fPaylineCycleRate. It holds back while a non-looping symbol animation is running, or
		/// while the winning wild sound plays within tallyDisplayDuration of the last change. With
		/// no winning lines it marks all lines shown and returns.
		/// </summary>
		public override void UpdatePaylineLayer()
		{	
			if(this.m_eGameState == GameStates.SHOWING_PAYOUTS
			  || this.m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
			{
				if (currentWinningLines.Size() < 1)
				{
					this.m_bShownAllWinningPaylines = true;
					return;
				}

				bool newStyleAnimating = false;
				
				for(int reel = 0; reel < m_iNumberOfReels; reel++)
				{
					for(int row = 0; row < 6; row++) // 6 rows to the 5-4-5
					{
						if(slotReels[reel].slotSymbolAnimStates[row] == SymbolAnimStates.ANIMATING
						   && animatingSymbols[GetSymbolImageIndex(reel, row)].Loops() == false
						   && animatingSymbols[GetSymbolImageIndex(reel, row)].IsAnimating())
						{
							newStyleAnimating = true;
							break;
						}				
					}
				}
				
				// Holds the cycle for at most 4000 ms after a line change, even if the wild sound
				// keeps playing.
				if (m_pSampleWinningWild.IsPlaying(0) && PhantomUtil.PhantomGetTimeMS () - m_fPaylineChangedTimer < tallyDisplayDuration)
				{
					newStyleAnimating = true;
				}
				
				// Broadcasts the new line index so listeners show the same line that is drawn.
				if (!newStyleAnimating && PhantomUtil.PhantomGetTimeMS () - m_fPaylineChangedTimer > m_fPaylineCycleRate)
				{
					AdvanceWinningLines();
					m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS ();
					SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(currentWinningLines, m_iCurrentWinningLineIndex, false));
				}
				
			}
			
		}
		
		/// <summary>
		/// A left mouse release while the start button is fully shown starts free spins. It fades
		/// out the intro loop and starts the music, hides the transition overlay, and replaces the
		/// queues of the button and the award art with 250 ms fades.
		/// </summary>
		public override void HandleBonusInput()
		{
			if(GetCurrentBonusID() == GAME_BONUS_INIT_FREE_SPINS)
			{
				if(m_pStartButtonSprite.GetFadeLevel() != 0.0f && Input.GetMouseButtonUp(0) && m_pStartButtonSprite.GetFadeLevel() == 1.0f)
				{
					if (freeSpinIntroSample.IsPlaying())
					{
						// The first reveal sprite only carries the queued sound fade; its own
						// visuals are not changed.
						m_pRevealMysteryAnimSprite[0,0,0].QueueFadeOutSound(PhantomUtil.PhantomGetTimeMS(), 500.0f, freeSpinIntroSample);
						StartFreeSpinMusic();
					}
						
					m_pStartButtonSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 1.0f, 0.0f, 250.0f);
					m_pStartButtonSprite.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
					m_pFsTransitionTileMapSprite.SetFadeLevel(0.0f);
					m_pFreeSpinsAwardedSprite.ClearActionsQueue();
					m_pFreeSpinsAwardedSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, 250.0f);
					numFreeSpinsSprite.ClearActionsQueue();
					numFreeSpinsSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, 250.0f);
				}
			}
		}
		
		
		/// <summary>
		/// Ignored while the menu button is being clicked, so one click does not act on both.
		/// </summary>
		public void HandlePrevButtonEvent(ButtonEvent e)
		{ 
			if(!menuButton.IsBeingClicked())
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
		/// The help buttons only take input while paycharts are shown. When a help sub-region is in
		/// use, the draw region is switched to it for the button updates and then restored.
		/// </summary>
		public override void HandleInput()
		{
			base.HandleInput();
			
			if(this.m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
			{
				PhantomRect drawRegionRectHolder;
				drawRegionRectHolder = DrawUtils.GetDrawRegionRect();
				
				if (TORVOVANFiveByFourSlotGame.useHelpScreenSubRegion)
				{
					DrawUtils.SetDrawRegion(TORVOVANFiveByFourSlotGame.helpScreenSubRegion);
				}
				
				this.prevButton.Update();
				this.exitButton.Update();
				this.nextButton.Update();
				
				if (TORVOVANFiveByFourSlotGame.useHelpScreenSubRegion)
				{
					DrawUtils.SetDrawRegion(drawRegionRectHolder);
				}
			}
		}
		
		/// <summary>
		/// Builds this spin's payouts, then chooses the celebration. Without insta spins, a big win
		/// starts when the total win exceeds 25 times the total bet. Otherwise, any five-symbol
		/// normal payline starts the five-of-a-kind animation on the last such line. In every other
		/// case the count-up starts directly.
		/// </summary>
		public override void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayouts)
		{
			m_bPaidOutThisSpin = true;
			this.m_bDoingSkillStop = false;
			
			if (SlotGame.CONFIG_AntiCheatEnabled)
			{
				valueTracker.DoComparisonOnValue(betPerLineTrackerHandle, m_iBetPerLine);
				slotAnalytics.RecordIsSpinClean(betPerLineTrackerHandle.GetIsSecure());
			}
			
			if (bDoPaylinePayouts)
			{
				DoPaylinePayouts();
			}
			
			if (bDoScatterPayouts)
			{
				SetScatterPayout();
			}
			bool playedBigWinFlag = false;
			int bigWinIndex = 0;
			
			this.iFiveKindCount = 0;
			
			if(!bInstaSpinsEnabled)
			{
				// With 1 per line on 50 lines the total bet is 50, so a win above 1250 is a big
				// win.
				if (GetTotalWinAmount() > 25 * (m_iBetPerLine * m_iPaylinesBetCount))
				{
				 	iBigWinType = 0;

					this.m_pBigWinSprite[0].ClearActionsQueue();
					this.m_pBigWinSprite[0].SetFadeLevel(1.0f);
					this.m_pBigWinSprite[0].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 28, 15f, 99,
																			15, 13, PhantomSpriteInterpolationCurveTypes.NONE);										
					
					bigWinSound.Play();
					
					this.pCoinSpray[iBigWinType].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
					this.bShowingBigWin	= true;
					this.bigWinTimer = PhantomUtil.PhantomGetTimeMS();

					this.bigWinSoundDone = false;
				}
				else
				{
					// bigWinIndex keeps the last five-of-a-kind line, and iFiveKindCount counts
					// them all.
					this.iFiveKindCount = 0;
					for (int i = 0; i < this.currentWinningLines.Size(); i++)
					{
	                 	if(this.currentWinningLines[i].winningLineType == WinningLineTypes.NORMAL_PAYLINE
	                 	  && this.currentWinningLines[i].winningSymbolCount == 5)
						{
							playedBigWinFlag = true;
							bigWinIndex = i;
							this.iFiveKindCount++;
						}
					}
				}
			}

			if (GetTotalWinAmount() > 0 || this.currentWinningLines.Size() > 0)
			{
				this.m_iCurrentWinningLineIndex = 0;
				SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(currentWinningLines, m_iCurrentWinningLineIndex, false));
			}
			
			// Don't want to do a 5 of a kind animation if we've just done a big win.
			if (!playedBigWinFlag)
			{
				StartCountup();
			}
			else
			{
				StartFiveOfAKindAnim();
				
				m_eGameState = GameStates.SHOWING_FIVE_OF_A_KIND;
				
				this.m_iCurrentWinningLineIndex = bigWinIndex;
				this.m_bShownAllWinningPaylines = false;
				this.m_bChangedPaylines = true;
				this.m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS ();
				paylineRenderer.SetLastPaylineChangedTime();
				
				SetAllWinningSymbolsToAnimate();
				
				RestartSymbolAnimations();
				PlayWinningSymbolSound();
			}
		}
		
		/// <summary>
		/// Outside free spins each count-up clears the free spin win offset, so an offset lasts
		/// from the intro until the first count-up after free spins end.
		/// </summary>
		public override void StartCountup()
		{
			base.StartCountup();
			if (!m_bDoingFreeSpins)
			{
				ClearFreeSpinWinOffset();
			}
		}
		
		/// <summary>
		/// The help buttons follow bInputDisabled, whatever bEnabled is.
		/// </summary>
		protected override void SetCaseButtonsEnabled(bool bEnabled)
		{
			base.SetCaseButtonsEnabled(bEnabled);
			prevButton.SetEnabled(!bInputDisabled);
			exitButton.SetEnabled(!bInputDisabled);
			nextButton.SetEnabled(!bInputDisabled);
		}
		
		/// <summary>
		/// Rebinds every symbol's animating tile map to the static symbol tile map, with the same
		/// second maps InitAnimatingTileMaps gave them; the reveal entry is not rebound here.
		/// </summary>
		public override void InitAnimatingTileMapsOnFocus()
		{
			base.InitAnimatingTileMapsOnFocus();
			
			// Tile maps are rebound on focus, presumably because textures may be reloaded. Wild
			// keeps its second tile map here, as InitAnimatingTileMaps gave it one.
			animatingSymbols[0].SetPhantomTileMap(m_pStaticSymbolTilemap, m_pStaticSymbolTilemap);
			animatingSymbols[SYMBOL_WILD].SetPhantomTileMap(m_pStaticSymbolTilemap, m_pStaticSymbolTilemap);
			animatingSymbols[SYMBOL_GORILLA].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
			animatingSymbols[SYMBOL_BABY].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
			animatingSymbols[SYMBOL_CHEETAH].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
			animatingSymbols[SYMBOL_ZEBRA].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
			animatingSymbols[SYMBOL_LIZARD].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
			animatingSymbols[SYMBOL_BIRD].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
			animatingSymbols[SYMBOL_BUTTERFLY].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
			animatingSymbols[SYMBOL_BANANA].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
			animatingSymbols[SYMBOL_FLOWER].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
			animatingSymbols[SYMBOL_DRAGONFRUIT].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
			animatingSymbols[0].SetPhantomTileMap(m_pStaticSymbolTilemap, m_pStaticSymbolTilemap);
			animatingSymbols[0].SetPhantomTileMap(m_pStaticSymbolTilemap, m_pStaticSymbolTilemap);
			animatingSymbols[SYMBOL_WILD].SetPhantomTileMap(m_pStaticSymbolTilemap, m_pStaticSymbolTilemap);
			animatingSymbols[SYMBOL_GORILLA].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
			animatingSymbols[SYMBOL_BABY].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
			animatingSymbols[SYMBOL_CHEETAH].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
			animatingSymbols[SYMBOL_ZEBRA].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
			animatingSymbols[SYMBOL_LIZARD].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
			animatingSymbols[SYMBOL_BIRD].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
			animatingSymbols[SYMBOL_BUTTERFLY].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
			animatingSymbols[SYMBOL_BANANA].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
			animatingSymbols[SYMBOL_FLOWER].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
			animatingSymbols[SYMBOL_DRAGONFRUIT].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
			animatingSymbols[0].SetPhantomTileMap(m_pStaticSymbolTilemap, m_pStaticSymbolTilemap);
		}
		
		public override void InitPhantomTextsOnFocus()
		{
			base.InitPhantomTextsOnFocus();
			
			bigWinText.SetFont(winMeterLargeFont);
		}
		
		/// <summary>
		/// Rebinds each sprite created in InitPhantomSprites to its font, texture or tile map,
		/// including all 60 reveal sprites by set.
		/// </summary>
		public override void InitPhantomSpritesOnFocus()
		{
			base.InitPhantomSpritesOnFocus();
			
			m_pCreditsWonValueTextSprite.SetFont(this.winMeterLargeFont);
			psTallyBubble.SetPhantomTileMap(ptmTallyBubble);
			m_pFreeSpinsRemainTextSprite.SetFont(winMeterLargeFont);
			
			m_pFreeSpinsAwardedSprite.SetPhantomTexture(pFreeSpinsAwarded);
			numFreeSpinsSprite.SetFont(FreeSpinsFont_58x95Font);
			moreFreeSpinsSprite.SetPhantomTexture(pMoreFreeSpins);
			m_pDummySprite.SetPhantomTexture(reelPlateDrawable);
			
			m_pFsTransitionTileMapSprite.SetPhantomTileMap(m_pFsTransitionTileMap);
			m_pStartButtonSprite.SetPhantomTileMap(m_pBonusStartButtonTilemap);
			
			for (int set = 0; set < 3; set++){
				for(int reel = 0; reel < 5; reel++) {
					for(int row = 0; row < 4; row++) {
						this.m_pRevealMysteryAnimSprite[set, reel, row].SetPhantomTileMap(m_pRevealMysteryAnimationsTilemap[set]);
					}
				}	
			}
		}
		
		/// <summary>
		/// Pays the bonus scatter on the number of bonus symbols on consecutive reels, capped at 5
		/// for the pay lookup, times the total bet, then times the free spin multiplier and
		/// m_iPowerMultiplier. It adds a line only when the base pay is positive.
		/// </summary>
		public override void SetScatterPayout()
		{
			WinningLineInfo currentWin = new WinningLineInfo();
			
			bool go = true;
			int bonusSymbolsCount = TriggeredBonusSymbolCount();
			// The count can exceed 5 (up to 20 on a 5-by-4 grid), and the pay table is read with
			// at most 5; 7 symbols pay as 5.
			if(bonusSymbolsCount < 0) bonusSymbolsCount = 0;
			else if(bonusSymbolsCount > 5) bonusSymbolsCount = 5;
			
			
			// If the pay for 5 were 2 with 1 per line on 50 lines, payout would be 100, and
			// creditsWon 200 in free spins with a power multiplier of 1.
			long payout = GetSymbolPayout(GetScatterSymbol(), bonusSymbolsCount) * (m_iBetPerLine * m_iPaylinesBetCount);
			if (payout > 0)
			{
				currentWin.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
				currentWin.paylineIndex = -1;
				currentWin.creditsWon = payout * GetMultiplierForPayout() * m_iPowerMultiplier;
				currentWin.winningSymbolCount = bonusSymbolsCount;
		
				currentWin.ClearWinningSymbols();
	        	currentWin.AddWinningSymbol(GetScatterSymbol());
				
				// Highlights bonus symbols, and reveal symbols that became bonus, on reels from 0
				// up to the first reel without one.
				for (int j = 0; j < m_iNumberOfReels && go == true; j++)
				{
					
					if (GetNumberOfSymbolsOnReel(j, GetBonusSymbol(), false) > 0)
					{
							for(int k = 1; k <= SlotUtilityFunctions.GetSlotRowCount(this.m_eSlotType); k++)
							{
								if(GetSymbolImageIndex(j,k) == GetScatterSymbol()
								|| (GetSymbolImageIndex(j,k) == GetOnReelsSpecialSymbol() && this.newSymbol == GetBonusSymbol()) )
								{
									currentWin.AddSymbolOfInterest(j,k);
								}
							}
						
					}
					else
					{
						go = false;
					}
				}
				
				currentWin.text = "Scatter Pays " + PhantomSlotUtil.GetCreditsString(currentWin.creditsWon, m_eCurrentDenomination, m_bShowAsCash, true, SlotGame.CONFIG_usingCredits, m_iBetPerLine);
				this.AddWinningLine(currentWin);	
			}
		}

		/// <summary>
		/// Adds to the running free spin count; AddPrePayBonusRoundsToQueue calls it with the award
		/// formula's result.
		/// </summary>
		protected void RetriggerFreeSpins(int numberOfFreeSpins)
		{
			AdjustNumberOfFreeSpins(numberOfFreeSpins, true);
		}
		
		/// <summary>
		/// Free spin wins are doubled; base game wins are not.
		/// </summary>
		public override int GetMultiplierForPayout()
		{
			if (this.m_bDoingFreeSpins)
			{
				return 2;
			}
			else
			{
				return 1;
			}
		}
		
		/// <summary>
		/// Starts leaving free spins. With insta spins it only sets the state, clears lines and
		/// resets the timer. Otherwise it also stops the music and runs a 5-second tally: it shows
		/// the free spin win (plus offset when set) in the bubble, and brings the transition
		/// overlay in just before the end.
		/// </summary>
		public override void TransitionOutOfFreeSpins()
		{
			float currTime = PhantomUtil.PhantomGetTimeMS();
			
			skittleRenderer.SetDrawRectOffsetL(0f, 0f);
			skittleRenderer.SetDrawRectOffsetR(0f, 0f);
			
			bShowingBigWin = false;
			
			if(bInstaSpinsEnabled)
			{
				m_eGameState = GameStates.TRANSITION_OUT_OF_FREE_SPINS; 
				ClearWinningLines();
				this.m_fStateUpdateTimer = currTime;
			}
			else
			{
				long amount = m_i64FreeSpinWinAmount;
				
				if(this.bHasFreeSpinWinOffset)
				{
					amount = this.m_i64FreeSpinWinAmount+this.iFreeSpinWinOffset;
				}
				StopFreeSpinMusic();
				
				m_pDummySprite.QueueDummyAction(currTime, 5000.0f);
				
				if (spinMusic.IsPlaying())
				{
					spinMusic.Stop();
				}
				
				m_eGameState = GameStates.TRANSITION_OUT_OF_FREE_SPINS; // Sets thr reels to go back to that saved reels at the end.
				ClearWinningLines();
				this.m_fStateUpdateTimer = currTime;
				// 4000 + 1000 ms from now; the text fades out at this time, and
				// UpdateTransitionOutOfFreeSpinMode ends the state after the same 5000 ms.
				float stateEndTimer = PhantomUtil.PhantomGetTimeMS() + tallyDisplayDuration + tallyOvalMoveDuration;

				string strWinText = PhantomSlotUtil.GetCreditsString(amount, m_eCurrentDenomination, m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine);
				
				//Tally at the end of the FSs
				m_pCreditsWonValueTextSprite.SetText(strWinText);
				m_pCreditsWonValueTextSprite.QueueFade(currTime + 125, 0.0f, 1.0f, 250f);
				m_pCreditsWonValueTextSprite.QueueFade(stateEndTimer, 1.0f, 0.0f, 0f);
				sampleTallyGong.Play();
				// The bubble plays tiles 0 to 10 (the value of SYMBOL_FLOWER), then repeats tiles
				// 5 to 10 every 312.5 ms from 562.5 ms to 4625 ms, and hides at 4937.5 ms.
				psTallyBubble.SetCurrentTile(0);
				psTallyBubble.SetFadeLevel(1.0f);
				psTallyBubble.QueueTileMapAnimation(currTime, 0, SYMBOL_FLOWER, 16f);
				psTallyBubble.QueueTileMapAnimation(currTime+562.5f, 5, SYMBOL_FLOWER, 16f);
				psTallyBubble.QueueTileMapAnimation(currTime+875f, 5, SYMBOL_FLOWER, 16f);
				psTallyBubble.QueueTileMapAnimation(currTime+1187.5f, 5, SYMBOL_FLOWER, 16f);
				psTallyBubble.QueueTileMapAnimation(currTime+1500.0f, 5, SYMBOL_FLOWER, 16f);
				psTallyBubble.QueueTileMapAnimation(currTime+1812.5f, 5, SYMBOL_FLOWER, 16f);
				psTallyBubble.QueueTileMapAnimation(currTime+2125f, 5, SYMBOL_FLOWER, 16f);
				psTallyBubble.QueueTileMapAnimation(currTime+2437.5f, 5, SYMBOL_FLOWER, 16f);
				psTallyBubble.QueueTileMapAnimation(currTime+2750.0f, 5, SYMBOL_FLOWER, 16f);
				psTallyBubble.QueueTileMapAnimation(currTime+3062.5f, 5, SYMBOL_FLOWER, 16f);
				psTallyBubble.QueueTileMapAnimation(currTime+3375.0f, 5, SYMBOL_FLOWER, 16f);
				psTallyBubble.QueueTileMapAnimation(currTime+3687.5f, 5, SYMBOL_FLOWER, 16f);
				psTallyBubble.QueueTileMapAnimation(currTime+4000f, 5, SYMBOL_FLOWER, 16f);
				psTallyBubble.QueueTileMapAnimation(currTime+4312.5f, 5, SYMBOL_FLOWER, 16f);
				psTallyBubble.QueueTileMapAnimation(currTime+4625.0f, 5, SYMBOL_FLOWER, 16f);
				
				psTallyBubble.QueueFade(currTime+4937.5f, 1.0f, 0.0f, 0f);
				
				// Starts at 4437.5 ms, 562.5 ms before the end, so the overlay covers the reels
				// when they are restored.
				m_pFsTransitionTileMapSprite.QueueFade(stateEndTimer-562.5f, 0.0f,1.0f,0f);
				m_pFsTransitionTileMapSprite.QueueTileMapAnimation(stateEndTimer-562.5f, 0, 7, 16f);
			}
		}
		
		
		/// <summary>
		/// Plays the transition sound after 4500 ms and ends free spins after 5000 ms (5 ms with
		/// insta spins, well before the sound check could pass). Ending means clearing the flag and
		/// payouts, restoring the saved reels, broadcasting the end event and reversing the
		/// overlay.
		/// </summary>
		public override void UpdateTransitionOutOfFreeSpinMode()
		{

			float endWinTime = 5000f;
			
			if (this.bInstaSpinsEnabled)
			{
				endWinTime = 5.0f;
			}
			
			// Wait for count up.
			if(PhantomUtil.PhantomGetTimeMS() - this.m_fStateUpdateTimer > 4500f)
			{
				// Checked each frame, and started only when not already playing, so the sound does
				// not restart.
				if(!this.baseToBonusTransitionPhantomSample.IsPlaying())
				{
					this.baseToBonusTransitionPhantomSample.Play();
				}
			}
	
			// If we've waited long enough.
			if(PhantomUtil.PhantomGetTimeMS() - this.m_fStateUpdateTimer > endWinTime)
			{
				
				// m_bDoingFreeSpins is cleared before the stats and the broadcast, so anything
				// reading it from here on sees the base game.
				m_bDoingFreeSpins = false;
	
				AdjustFreeSpinStats();
				SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsEnded(this.m_i64FreeSpinWinAmount, (int)m_eCurrentDenomination,
					this.bDreamWorld,
					this.m_iLastFreeSpinsID));
				ClearWinningLines();
				// Brings back the reels saved when free spins began.
				RestoreSavedReels();
				m_i64CreditsToPayout = 0;
				this.m_iWinAmount = 0;
		        StopFreeSpinMusic();
		        m_bPaidOutThisSpin = false;
				
				if (bUseRetailVersion)
					TORVOVANFiveByFourSlotGame.drawDenom = true;
				
				CheckPayoutStatus();
				
				// Reverses the transition started by TransitionOutOfFreeSpins and fades it out
				// 562.5 ms later.
				m_pFsTransitionTileMapSprite.QueueBackwardsTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 7, 16f);
				m_pFsTransitionTileMapSprite.QueueFade(PhantomUtil.PhantomGetTimeMS()+562.5f, 1.0f, 0.0f, 0f);
			}
		}
		
		/// <summary>
		/// Formats a line win as "Line &lt;index&gt; Pays &lt;amount&gt;" in the current
		/// denomination.
		/// </summary>
		public override string GetLinePayText(int paylineIndex, long creditsWon)
		{
			return ("Line " + paylineIndex + " Pays " + PhantomSlotUtil.GetCreditsString(creditsWon, m_eCurrentDenomination, m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
		}

		
		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
		}
		
		
		/// <summary>
		/// Only the reel stop has a sample; intro, lever pull and both jackpots return null.
		/// </summary>
		public override PhantomSample GetSlotSoundFilename(SoundTypes eSoundType)
		{
			PhantomSample filename = null;
			
			switch(eSoundType)
			{
				case SoundTypes.INTRO:
					filename = null; 
					break;
					
				case SoundTypes.LEVER_PULL:
					filename = null;
					break;
					
				case SoundTypes.REEL_STOP:
					filename = reelStopSample;
					break;
					
				case SoundTypes.SMALL_JACKPOT:
					filename = null;
					break;
					
				case SoundTypes.LARGE_JACKPOT:
					filename = null;
					break;
			}
			
			return filename;
		}
		
		/// <summary>
		/// The same tile range serves every set; it matches the reveal entry in
		/// InitAnimatingTileMaps.
		/// </summary>
		private int GetFirstRevealTile(int set)
		{
			return( 57 );
		}
		
		private int GetLastRevealTile(int set)
		{
			return( 73 );
		}
		
		public override void KillAllParticleSystems()
		{
			base.KillAllParticleSystems();
		}
		
		
		
		/// <summary>
		/// Flushes the game's bundle after the base textures.
		/// </summary>
		public override void FlushAllTextures( float fTime )
		{
			base.FlushAllTextures( fTime );
			bundle.Flush();
		}
		
		/// <summary>
		/// Math model contract for this game. It fills reel probabilities and the pay table, and
		/// gives the symbol that all reveal symbols turn into on a spin.
		/// </summary>
		public abstract class GorillaChiefMathClass : PhantomMathModel
		{
			protected GorillaChiefMathClass()
			{
			}

			public abstract void InitReelProbs(SlotReel[] slotReels);
			
			public abstract void InitSymbolPays(int[,] symbolPays);
			
			public abstract int GetSymbolToReveal();
		}
		
		/// <summary>
		/// Names four steps of leaving free spins, valued 0 to 3.
		/// </summary>
		private enum LeavingFreeSpinsEnum
		{
			START_TRANSITION = 0,
			SHOWING_TRANSITION = 1,
			HIDE_FS_DATA = 2,
			EXIT_TRANSITION = 3,
		}
	}
}
