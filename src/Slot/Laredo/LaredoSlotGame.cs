/*
 * Runs a five-reel, fifty-line slot game with a free-spin bonus on top of a shared deluxe base
 * class. Assets are loaded from one packed bundle by a queued coroutine, and the overridden Init*
 * hooks then build textures, tile maps, sprites and renderers from what it loaded. Reel weights,
 * pays and free-spin counts come from the attached math model. During play, bonus symbols drive
 * anticipation, hit animations and the queued free-spin or retrigger bonus. The render hooks draw
 * the reels in two symbol layers and swap symbol art between the base and free-spin sets when the
 * reels enter or leave free spins.
 */
using System;
using System.Collections;
using UnityEngine;
using RENNOTIA.Foundation.Slot;


namespace RENNOTIA.Foundation.Slot.Laredo
{
	public class LaredoSlotGame: WMSGPlusDeluxeSlotGame
	{
		//custom classes
		public LaredoMathClass mathModel;
		
		//symbol constants
		protected const int SYMBOL_WILD = 0;
		protected const int SYMBOL_A = 1;
		protected const int SYMBOL_B = 2;
		protected const int SYMBOL_C = 3;
		protected const int SYMBOL_D = 4;		
		protected const int SYMBOL_E = 5;
		protected const int SYMBOL_F = 6;
		protected const int SYMBOL_G = 7;	
		protected const int SYMBOL_H = 8;
		protected const int SYMBOL_I = 9;
		protected const int SYMBOL_WILD_MULTI = 10;
		protected const int SYMBOL_BONUS = 11;
		/// <summary>
		/// Sizes the symbol tile-map arrays and animatingSymbols; every symbol constant above (0 to
		/// 11) is an index into them.
		/// </summary>
		protected const int SYMBOL_COUNT = 12;
		
		//bonus number constants
		public const int BONUS_FREE_SPINS = 0;
		public const int BONUS_TRANS_IN = 1;
		public const int BONUS_TRANS_OUT = 2;
		/// <summary>
		/// These ids are stored in BonusInformation.iUniqueID and compared against
		/// GetCurrentBonusID to pick what InitBonus and UpdateBonus do; only BONUS_FREE_SPINS and
		/// BONUS_RETRIGGER are queued in this class.
		/// </summary>
		public const int BONUS_RETRIGGER = 3;

		//static int
		protected static int LaredoSlotGameBundleVersion = 1;
		
		//slot state vars
		protected int bonusSymbolsLanded;
		/// <summary>
		/// Free spins added by the latest retrigger, kept so InitBonus can pass the count to the
		/// retrigger animation after the queue step has already added them.
		/// </summary>
		protected int extraFreeSpins;		
		/// <summary>
		/// Passed with SCREEN_HEIGHT to every texture and tile-map constructor built from the JSON
		/// atlas data.
		/// </summary>
		protected int SCREEN_WIDTH = 1280;
		protected int SCREEN_HEIGHT = 720;
		/// <summary>
		/// Counts bonus-hit sounds played during the current spin; GetCurrentBonusTrigSound reads
		/// it to choose the next sound, and ResetSpinBasedVariables zeroes it.
		/// </summary>
		protected int iNumberBonusTriggers;
		/// <summary>
		/// One-shot guard for UpdateFreeSpinsTriggeredState so the scale-down and award display run
		/// once per trigger; TransitionOutOfFreeSpins sets it back to true for the next trigger.
		/// </summary>
		protected bool once = true;
			
		//slot packed asset bundle
		protected  PhantomAssetBundle bundle;
		
		//phantom textures
		protected PhantomTexture pTexture_ReelFrame;
		
		//phantom tile maps
		protected PhantomTileMap[] pTileMap_Symbols = new PhantomTileMap[SYMBOL_COUNT];
		/// <summary>
		/// Free-spin versions of the symbol art, indexed like pTileMap_Symbols;
		/// ToggleReelAndSymbolVersions swaps them into animatingSymbols.
		/// </summary>
		protected PhantomTileMap[] pTileMap_SymbolsFS = new PhantomTileMap[SYMBOL_COUNT];
		protected PhantomTileMap pTileMap_BonusHit;
		
		//phantom sprites
		protected PhantomSprite pSprite_ReelFrame;
		/// <summary>
		/// One bonus-hit sprite per reel, indexed by reel number 0 to 4.
		/// </summary>
		protected PhantomSprite[] pSprite_BonusHit = new PhantomSprite[5];
		protected PhantomSprite pSpr_DummySprite;
		/// <summary>
		/// Holds no image; its queued dummy action acts as a timer that keeps the free-spin start
		/// click disabled until it completes.
		/// </summary>
		protected PhantomSprite pTimerDummy;
		
		//phantom audio components
		public PhantomSample pSample_StartButton = new PhantomSample();
		public PhantomSample pSample_BonusIntro = new PhantomSample();
		public PhantomSample pSample_BonusLoop = new PhantomSample();
		public PhantomSample pSample_BonusEnd = new PhantomSample();
		
		//member variables
		protected int iCurrentNumberOfBonusSymbols;
		
		//JSON texture data
		private PhantomJSONData jsonData;
		
		//public methods---------------------------------------------------------------------------------------
		public static string GetBonusStatsName(int iUniqueID)
		{
			// Only BONUS_FREE_SPINS has a stats name; every other id falls through to an empty
			// string.
			switch(iUniqueID)
			{
				case BONUS_FREE_SPINS:
					return "Free Spins";
					
				default:
					break;
			}
			return string.Empty;
		}
		
		
		//initialization methods-------------------------------------------------------------------------------
		public override void InitPreAssetVariables()
		{
			// The base values are set first so the assignments below replace them.
			base.InitPreAssetVariables();
			
			animatingSymbolCount = SYMBOL_COUNT;
			
			//style info
			m_iNumberOfPaycharts = 5;
			m_iNumberOfPaylines = 50;
			// All 50 lines are bet by default.
			m_iPaylinesBetCount = m_iNumberOfPaylines;
			
			//default bet per line
			m_iBetPerLine = CONFIG_defaultBetPerLine;

			//set the bonus text
			SlotUtilityFunctions.SetUniqueIdentifierID(BONUS_FREE_SPINS);
			
			// Area the paychart pages are drawn into in RenderPaycharts.
			paychartDrawRect = new PhantomRect(0.125f, 0.016666668f, 0.75f, 0.8333333333333334f);
			
			// The three paychart button rects below are hit-tested with Contains against the mouse
			// position in HandleInput.
			paychartPrevButtonRect = new PhantomRect(0.33828125f,
			                     0.6333333f,
			                     0.0984375f,
			                     0.0722222250f);
	
			paychartReturnButtonRect = new PhantomRect(0.45f,
			                     0.6222222400f,
			                     0.1000000000f,
			                     0.0916666700f);
        
			paychartNextButtonRect = new PhantomRect(0.56406250f,
			                     0.6319444f,
			                     0.0984375f,
			                     0.0722222500f);
		}
		
		
		public override void AddInitAssetBundlesMethods ()
		{
			// The base bundle loaders are queued first, so this game's InitAssetBundles runs after
			// them.
			base.AddInitAssetBundlesMethods();
			
			InitCoroutineQueue.Add(InitAssetBundles());
		}
		
		/// <summary>
		/// Coroutine that loads every game-specific asset from the Laredo bundle, yielding a frame
		/// between heavy loads so loading is spread out. InitPhantomTextures, InitPhantomTileMaps,
		/// InitAnimatingTileMaps and InitPhantomSprites all read jsonData or the tile maps and
		/// textures it creates, so this coroutine has to finish first; EndInitCoroutine at the end
		/// tells the queue it is done.
		/// </summary>
		IEnumerator InitAssetBundles()
		{
			bundle = new PhantomAssetBundle();
			
			bundle.Init("Laredo.unity3d", LaredoSlotGameBundleVersion);
			
			// Waits one frame at a time until the bundle reports it can be loaded from.
			while(!bundle.ReadyForLoad()) { yield return null; }				
				
			//load json file based data
			string[] jsonFilenameArray = {
				"NonAlphaAssets1",
				"NonAlphaAssets2",
				"AlphaAssets1",
				"AlphaAssets2",
				"AlphaAssets3",
				"AlphaAssets4",
				"AlphaAssets5",
				"AlphaAssets6"
				};
				
			//load json generated textures here
			Texture2D[] textureArray = new Texture2D[jsonFilenameArray.Length];
			
			// Each name is loaded as a texture here and then reused as a JSON file name, so
			// textureArray[i] lines up with jsonFilenameArray[i] when both are passed to
			// jsonData.Load.
			for(int looper = 0; looper < jsonFilenameArray.Length; looper++)
			{
				textureArray[looper] = bundle.Load<Texture2D>(jsonFilenameArray[looper], string.Empty);
				yield return null;
			}
				
			//create the json data object
			jsonData = new PhantomJSONData();
			jsonData.Load(bundle, jsonFilenameArray, string.Empty, textureArray);
	
			yield return null;
			
			//load the reelplate texture here because the 4 part slot return needs it to stay in memory throughout the entire game session
			reelPlateTexture = bundle.Load<Texture2D>("ReelPlate", string.Empty);
			yield return null;
			
			// Free spins reuse the same reel plate texture rather than loading a separate one.
			freeSpinReelPlateTexture = reelPlateTexture;
			
			yield return null;
			
			//slot game unique textures-----------------------------------------------------------------------------
			pTexture_ReelFrame = new PhantomTexture(jsonData, "ReelFrame", SCREEN_WIDTH, SCREEN_HEIGHT);
			
			//slot game tile maps
			string[] symbolNames = new string[SYMBOL_COUNT];
			
			// These strings are the prefixes the JSON atlas is searched with; the wild and bonus
			// names are the same in both sets, so those two symbols look the same in free spins.
			symbolNames[SYMBOL_WILD] = ("Wild_");
			symbolNames[SYMBOL_A] = ("Sheriff");
			symbolNames[SYMBOL_B] = ("Girl");
			symbolNames[SYMBOL_C] = ("Train");
			symbolNames[SYMBOL_D] = ("Bags");
			symbolNames[SYMBOL_E] = ("Gun");
			symbolNames[SYMBOL_F] = ("Spade");
			symbolNames[SYMBOL_G] = ("Diamond");
			symbolNames[SYMBOL_H] = ("Club");
			symbolNames[SYMBOL_I] = ("Heart");
			symbolNames[SYMBOL_WILD_MULTI] = ("Wild5X_");
			symbolNames[SYMBOL_BONUS] = ("Bonus_");
			
			string[] symbolNamesFS = new string[SYMBOL_COUNT];
			
			symbolNamesFS[SYMBOL_WILD] = ("Wild_");
			symbolNamesFS[SYMBOL_A] = ("FS_Sheriff");
			symbolNamesFS[SYMBOL_B] = ("FS_Girl");
			symbolNamesFS[SYMBOL_C] = ("FS_Train");
			symbolNamesFS[SYMBOL_D] = ("FS_Bags");
			symbolNamesFS[SYMBOL_E] = ("FS_Gun");
			symbolNamesFS[SYMBOL_F] = ("FS_Spade");
			symbolNamesFS[SYMBOL_G] = ("FS_Diamond");
			symbolNamesFS[SYMBOL_H] = ("FS_Club");
			symbolNamesFS[SYMBOL_I] = ("FS_Heart");
			symbolNamesFS[SYMBOL_WILD_MULTI] = ("FS_WildMultiplier10x");
			symbolNamesFS[SYMBOL_BONUS] = ("Bonus_");
			
			// Each map is built from the symbol name at the same index, so the order of
			// symbolNames must match the symbol constants.
			pTileMap_Symbols[SYMBOL_WILD] = new PhantomTileMap(jsonData, symbolNames[SYMBOL_WILD], SCREEN_WIDTH, SCREEN_HEIGHT);
			pTileMap_Symbols[SYMBOL_A] = new PhantomTileMap(jsonData, symbolNames[SYMBOL_A], SCREEN_WIDTH, SCREEN_HEIGHT);
			pTileMap_Symbols[SYMBOL_B] = new PhantomTileMap(jsonData, symbolNames[SYMBOL_B], SCREEN_WIDTH, SCREEN_HEIGHT);
			pTileMap_Symbols[SYMBOL_C] = new PhantomTileMap(jsonData, symbolNames[SYMBOL_C], SCREEN_WIDTH, SCREEN_HEIGHT);
			pTileMap_Symbols[SYMBOL_D] = new PhantomTileMap(jsonData, symbolNames[SYMBOL_D], SCREEN_WIDTH, SCREEN_HEIGHT);
			pTileMap_Symbols[SYMBOL_E] = new PhantomTileMap(jsonData, symbolNames[SYMBOL_E], SCREEN_WIDTH, SCREEN_HEIGHT);
			pTileMap_Symbols[SYMBOL_F] = new PhantomTileMap(jsonData, symbolNames[SYMBOL_F], SCREEN_WIDTH, SCREEN_HEIGHT);
			pTileMap_Symbols[SYMBOL_G] = new PhantomTileMap(jsonData, symbolNames[SYMBOL_G], SCREEN_WIDTH, SCREEN_HEIGHT);
			pTileMap_Symbols[SYMBOL_H] = new PhantomTileMap(jsonData, symbolNames[SYMBOL_H], SCREEN_WIDTH, SCREEN_HEIGHT);
			pTileMap_Symbols[SYMBOL_I] = new PhantomTileMap(jsonData, symbolNames[SYMBOL_I], SCREEN_WIDTH, SCREEN_HEIGHT);
			pTileMap_Symbols[SYMBOL_WILD_MULTI] = new PhantomTileMap(jsonData, symbolNames[SYMBOL_WILD_MULTI], SCREEN_WIDTH, SCREEN_HEIGHT);
			pTileMap_Symbols[SYMBOL_BONUS] = new PhantomTileMap(jsonData, symbolNames[SYMBOL_BONUS], SCREEN_WIDTH, SCREEN_HEIGHT);
			
			pTileMap_SymbolsFS[SYMBOL_WILD] = new PhantomTileMap(jsonData, symbolNamesFS[SYMBOL_WILD], SCREEN_WIDTH, SCREEN_HEIGHT);
			pTileMap_SymbolsFS[SYMBOL_A] = new PhantomTileMap(jsonData, symbolNamesFS[SYMBOL_A], SCREEN_WIDTH, SCREEN_HEIGHT);
			pTileMap_SymbolsFS[SYMBOL_B] = new PhantomTileMap(jsonData, symbolNamesFS[SYMBOL_B], SCREEN_WIDTH, SCREEN_HEIGHT);
			pTileMap_SymbolsFS[SYMBOL_C] = new PhantomTileMap(jsonData, symbolNamesFS[SYMBOL_C], SCREEN_WIDTH, SCREEN_HEIGHT);
			pTileMap_SymbolsFS[SYMBOL_D] = new PhantomTileMap(jsonData, symbolNamesFS[SYMBOL_D], SCREEN_WIDTH, SCREEN_HEIGHT);				
			pTileMap_SymbolsFS[SYMBOL_E] = new PhantomTileMap(jsonData, symbolNamesFS[SYMBOL_E], SCREEN_WIDTH, SCREEN_HEIGHT);
			pTileMap_SymbolsFS[SYMBOL_F] = new PhantomTileMap(jsonData, symbolNamesFS[SYMBOL_F], SCREEN_WIDTH, SCREEN_HEIGHT);
			pTileMap_SymbolsFS[SYMBOL_G] = new PhantomTileMap(jsonData, symbolNamesFS[SYMBOL_G], SCREEN_WIDTH, SCREEN_HEIGHT);
			pTileMap_SymbolsFS[SYMBOL_H] = new PhantomTileMap(jsonData, symbolNamesFS[SYMBOL_H], SCREEN_WIDTH, SCREEN_HEIGHT);
			pTileMap_SymbolsFS[SYMBOL_I] = new PhantomTileMap(jsonData, symbolNamesFS[SYMBOL_I], SCREEN_WIDTH, SCREEN_HEIGHT);
			pTileMap_SymbolsFS[SYMBOL_WILD_MULTI] = new PhantomTileMap(jsonData, symbolNamesFS[SYMBOL_WILD_MULTI], SCREEN_WIDTH, SCREEN_HEIGHT);
			pTileMap_SymbolsFS[SYMBOL_BONUS] = new PhantomTileMap(jsonData, symbolNamesFS[SYMBOL_BONUS], SCREEN_WIDTH, SCREEN_HEIGHT);
			
			//-----------------------------------------------------------------------------------------------------------

			//slot game unqiue sounds
			pSample_StartButton.LoadSound(bundle, "StartButton");
			pSample_BonusIntro.LoadSound(bundle, "outlaw_INTRO");
			pSample_BonusLoop.LoadSound(bundle, "outlaw_LOOP");
			pSample_BonusEnd.LoadSound(bundle, "outlaw_END");
			
			//close the asset bundle
			bundle.Unload();

			// Signals the init queue that this coroutine has finished; if it were skipped, the
			// queue would not be told this step is done.
			InitCoroutineQueue.EndInitCoroutine();
		}
		
		public override void InitPhantomTextures()
		{
			// Builds textures from assets the loading coroutine left in memory: reelPlateTexture
			// and jsonData.
			base.InitPhantomTextures();
			
			//torvovan winning paybox backgrounds-----------------------------------------------------------------------------------------------------------
			torvovanInnerPaybox = new PhantomTexture(torvovanInnerPayboxTexture, 0.140625f, 0.22916667f);
			// Both paybox textures are fed to the payline renderer created in InitAllOtherAssets.
			torvovanOuterPaybox = new PhantomTexture(torvovanOuterPayboxTexture, 0.140625f, 0.22916667f);
			
			PhantomPoint pReelPlateDrawSize;
			
			pReelPlateDrawSize = new PhantomPoint();
			// The draw size depends on the slot type, so the same code works for any layout
			// m_eSlotType selects.
			pReelPlateDrawSize.x = SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType);
			pReelPlateDrawSize.y = SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType);
			
			reelPlateDrawable = new PhantomTexture(reelPlateTexture,
													pReelPlateDrawSize.x,
													pReelPlateDrawSize.y,
													new PhantomRect(0.0f, 0.0f, 0.93750000f, 0.58593750f));
														
			// Built the same way as reelPlateDrawable, from the same texture and source rect,
			// because free spins reuse the base reel plate.
			freeSpinReelPlateDrawable = new PhantomTexture(reelPlateTexture,
													pReelPlateDrawSize.x,
													pReelPlateDrawSize.y,
													new PhantomRect(0.0f, 0.0f, 0.93750000f, 0.58593750f));	
			
			
			// Only the first five paychart pages are built here, matching m_iNumberOfPaycharts =
			// 5.
			payglass1Drawable = new PhantomTexture(jsonData, "Page1", SCREEN_WIDTH, SCREEN_HEIGHT);
			payglass2Drawable = new PhantomTexture(jsonData, "Page2", SCREEN_WIDTH, SCREEN_HEIGHT);
			payglass3Drawable = new PhantomTexture(jsonData, "Page3", SCREEN_WIDTH, SCREEN_HEIGHT);
			payglass4Drawable = new PhantomTexture(jsonData, "Page4", SCREEN_WIDTH, SCREEN_HEIGHT);
			payglass5Drawable = new PhantomTexture(jsonData, "Page5", SCREEN_WIDTH, SCREEN_HEIGHT);
		}
		
		public override void InitPhantomTileMaps()
		{
			// The anticipation tile map built here is shared by all five pSprite_BonusHit sprites
			// created in InitPhantomSprites.
			base.InitPhantomTileMaps();
			
			//slot game unique tile maps
			pTileMap_BonusHit = new PhantomTileMap(jsonData, "BonusAnticipation_", SCREEN_WIDTH, SCREEN_HEIGHT);
		}
		
		public override void InitAnimatingTileMaps()
		{
			// Builds one animator per symbol from the base-game tile maps;
			// ToggleReelAndSymbolVersions later swaps the maps without rebuilding these objects.
			base.InitAnimatingTileMaps();
			
			//slot game symbols-----------------------------------------------------------------------------------------------------------
			animatingSymbols = new AnimatingTileMap[SYMBOL_COUNT];
			
			// The wild, wild multiplier and bonus get their own map as the animation source, with
			// frames 0 to 17 (14 for the bonus) at 16.0; the plain symbols pass null and are drawn
			// from a single map.
			animatingSymbols[SYMBOL_WILD] = new AnimatingTileMap(pTileMap_Symbols[SYMBOL_WILD], pTileMap_Symbols[SYMBOL_WILD], 0, 0, 17, 16.0f, false);		
			animatingSymbols[SYMBOL_A] = new AnimatingTileMap(pTileMap_Symbols[SYMBOL_A], null);
			animatingSymbols[SYMBOL_B] = new AnimatingTileMap(pTileMap_Symbols[SYMBOL_B], null);
			animatingSymbols[SYMBOL_C] = new AnimatingTileMap(pTileMap_Symbols[SYMBOL_C], null);
			animatingSymbols[SYMBOL_D] = new AnimatingTileMap(pTileMap_Symbols[SYMBOL_D], null);		
			animatingSymbols[SYMBOL_E] = new AnimatingTileMap(pTileMap_Symbols[SYMBOL_E], null);
			animatingSymbols[SYMBOL_F] = new AnimatingTileMap(pTileMap_Symbols[SYMBOL_F], null);
			animatingSymbols[SYMBOL_G] = new AnimatingTileMap(pTileMap_Symbols[SYMBOL_G], null);
			animatingSymbols[SYMBOL_H] = new AnimatingTileMap(pTileMap_Symbols[SYMBOL_H], null);
			animatingSymbols[SYMBOL_I] = new AnimatingTileMap(pTileMap_Symbols[SYMBOL_I], null);			
			animatingSymbols[SYMBOL_WILD_MULTI] = new AnimatingTileMap(pTileMap_Symbols[SYMBOL_WILD_MULTI], pTileMap_Symbols[SYMBOL_WILD_MULTI], 0, 0, 17, 16.0f, false);	
			
			animatingSymbols[SYMBOL_BONUS] = new AnimatingTileMap(pTileMap_Symbols[SYMBOL_BONUS], pTileMap_Symbols[SYMBOL_BONUS], 0, 0, 14, 16.0f, false);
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
			// Needs pTexture_ReelFrame from the loading coroutine and pTileMap_BonusHit from
			// InitPhantomTileMaps.
			base.InitPhantomSprites();
			
			//slot game sprites-----------------------------------------------------------------------------------------------------------
			pSprite_ReelFrame = new PhantomSprite(pTexture_ReelFrame);
			
			// The hit sprites start fully faded out and slightly enlarged at 1.02;
			// HandleReelLandedEvent fades them in when a bonus symbol lands.
			for(int looper = 0; looper < 5; looper++)
			{ 
				pSprite_BonusHit[looper] = new PhantomSprite(pTileMap_BonusHit);
				pSprite_BonusHit[looper].SetFadeLevel(0);
				pSprite_BonusHit[looper].SetScale(1.02f);		
			}
			
			// The dummy sprites have no image and stay faded out; they are only updated each frame
			// in UpdateGameOverlayLayer.
			pSpr_DummySprite = new PhantomSprite();
			pSpr_DummySprite.SetFadeLevel(0);
			
			pTimerDummy = new PhantomSprite();
			pTimerDummy.SetFadeLevel(0);
		}
		
		public override void InitButtons()
		{
			base.InitButtons();
		}
		
		public override void InitAllOtherAssets()
		{
			// Uses the paybox textures built in InitPhantomTextures, so those must already exist
			// when this runs.
			base.InitAllOtherAssets();
			
			//torvovan winning animation objects-----------------------------------------------------------------------------------------------------------
			highlighter = new TORVOVANPaylineHighlighter(torvovanPaylineSurround, m_eSlotType, m_iNumberOfPaylines);
			skittleRenderer = new TORVOVANSkittleRenderer(torvovanSkittles, m_eSlotType, m_iNumberOfPaylines, SlotGame.CONFIG_drawSkittles);
			
			
			// Uses the 50-line color table, matching m_iNumberOfPaylines.
			paylineRenderer = new TORVOVANPaylineRenderer(ptPaylineColors_50, torvovanInnerPaybox, torvovanOuterPaybox, null, m_eSlotType, m_iNumberOfPaylines);			
		}
		
		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();
	
			// Centres the coin spray horizontally on screen.
			pCoinSpray.SetMidPosition(0.5f, 0.515f);			
		}
		
		/// <summary>
		/// The mapping tells the math model which game symbol each reel-strip image index stands
		/// for.
		/// </summary>
		public override void InitMathModel()
		{
			// Entries that are not assigned below keep the default value 0, which equals
			// SYMBOL_WILD.
			int[] symbolImageIndexMappings = new int[248];

			symbolImageIndexMappings[0] = SYMBOL_WILD;
			symbolImageIndexMappings[8] = SYMBOL_A;
			symbolImageIndexMappings[9] = SYMBOL_B;
			symbolImageIndexMappings[10] = SYMBOL_C;
			symbolImageIndexMappings[11] = SYMBOL_D;
			symbolImageIndexMappings[12] = SYMBOL_E;
			symbolImageIndexMappings[13] = SYMBOL_F;
			symbolImageIndexMappings[14] = SYMBOL_G;
			symbolImageIndexMappings[15] = SYMBOL_H;
			symbolImageIndexMappings[16] = SYMBOL_I;
			symbolImageIndexMappings[1] = SYMBOL_WILD_MULTI;
			symbolImageIndexMappings[42] = SYMBOL_BONUS;
			
			// The mappings have to be set before InitMathVars runs.
			mathModel.SetSymbolImageIndices(symbolImageIndexMappings);
			mathModel.InitMathVars();
		}
		
		//run game initializations
		public override void Init()
		{
			// Runs after the base initialisation; the calls below depend on one another's results,
			// so their order matters.
			base.Init();
			
			//TORVOVAN paybox/payline init
			InitPaylineRenderer();
			
			//init symbol pay map based on system dollars and cents input
			InitSymbolPays();
			
			//init reels
			InitReels();
			
			//we have to call this in order to fill the reel map index mapping array before the random reels are generated and set
			InitReelProbs();
			
			//set the saved reels
			SetSavedReels();
			
			//init bonus coordinates
			InitBonusCoords();
		}
		
		/// <summary>
		/// Runs when the game regains focus and rebinds the listed animators to the base-game tile
		/// maps.
		/// </summary>
		public override void InitAnimatingTileMapsOnFocus()
		{
			base.InitAnimatingTileMapsOnFocus();
			
			animatingSymbols [SYMBOL_WILD].SetPhantomTileMap(pTileMap_Symbols [SYMBOL_WILD], pTileMap_Symbols [SYMBOL_WILD]);
			animatingSymbols [SYMBOL_A].SetPhantomTileMap(pTileMap_Symbols [SYMBOL_A], null);
			animatingSymbols [SYMBOL_B].SetPhantomTileMap(pTileMap_Symbols [SYMBOL_B], null);
			animatingSymbols [SYMBOL_C].SetPhantomTileMap(pTileMap_Symbols [SYMBOL_C], null);
			animatingSymbols [SYMBOL_D].SetPhantomTileMap(pTileMap_Symbols [SYMBOL_D], null);
			animatingSymbols [SYMBOL_E].SetPhantomTileMap(pTileMap_Symbols [SYMBOL_E], null);
			animatingSymbols [SYMBOL_G].SetPhantomTileMap(pTileMap_Symbols [SYMBOL_G], null);
			animatingSymbols [SYMBOL_H].SetPhantomTileMap(pTileMap_Symbols [SYMBOL_H], null);
			animatingSymbols [SYMBOL_I].SetPhantomTileMap(pTileMap_Symbols [SYMBOL_I], null);
			animatingSymbols [SYMBOL_BONUS].SetPhantomTileMap(pTileMap_Symbols [SYMBOL_BONUS], pTileMap_Symbols [SYMBOL_BONUS]);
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
		
		public override void FlushAllTextures(float fTime)
		{
			// The bundle is kept after Unload so that it can be flushed here alongside the base
			// textures.
			base.FlushAllTextures(fTime);
			
			bundle.Flush();
		}
		
		protected override void InitRevInfo()
		{
			// The keyword string is set before GetLastRevInfo is called, and the result is logged
			// at trivial level.
			revKeywordSubstitionIdString = "$Id: LaredoSlotGame.cs 10932 2013-04-17 14:31:52Z jsmith $:";
			PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "File's Last Change: " + GetLastRevInfo());
		}

		//start all the slot game custom functions-------------------------------------------------------------------------------
		
		public override void InitSymbolPays()
		{
			// The base pays are set up first and then handed to the math model, which fills them
			// in.
			base.InitSymbolPays();
		
			//init pretty map
			iSymbolRank[SYMBOL_WILD] = 0;
			iSymbolRank[SYMBOL_A] = 1;
			iSymbolRank[SYMBOL_B] = 2;
			iSymbolRank[SYMBOL_C] = 3;
			iSymbolRank[SYMBOL_D] = 4;
			iSymbolRank[SYMBOL_E] = 5;
			iSymbolRank[SYMBOL_F] = 6;
			iSymbolRank[SYMBOL_G] = 7;
			
			mathModel.InitSymbolPays(symbolPays);
		}
		
		public override void InitReelProbs()
		{
			base.InitReelProbs();
			
			// Each of these four wrappers hands slotReels to the math model, which does the work.
			// The two Init versions run once during start-up, while SetReelProbs and
			// SetFreeSpinReelProbs are picked before each spin in ResetSpinBasedVariables.
			mathModel.InitReelProbs(slotReels);
		}
		
		public override void InitFreeSpinReelProbs()
		{
			base.InitFreeSpinReelProbs();
			
			mathModel.InitFreeSpinReelProbs(slotReels);
		}
		
		void SetReelProbs()
		{
			mathModel.SetReelProbs(slotReels);
		}

		void SetFreeSpinReelProbs()
		{
			mathModel.SetFreeSpinReelProbs(slotReels);
		}

		//event sounds to load
		public override PhantomSample GetSlotSoundFilename(SoundTypes eSoundType)
		{
			// No branch returns a game-specific sample, so every sound type yields null here.
			switch(eSoundType)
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
		
		public override PhantomSample GetStoryboardMusicFilename()
		{
			// Returns null, so this game supplies no storyboard music.
			return null;
		}
		
		public override PhantomSample GetTriggeredFeatureSoundFilename(int triggeringSymbol)
		{
			//play the bonus start sound
			if(GetCurrentBonusID() == BONUS_FREE_SPINS)
			{
				return null;
			}
				
			return null;
		}
		
		public override float GetCounterLoopBeatTime(CreditCounterLoopTypes eType)
		{
			// Generic dings use a 125 beat, the normal and jackpot loops use 500, and any other
			// type falls back to 125.
			switch(eType)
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
		
		/// <summary>
		/// Called before each spin; it restarts the bonus-hit sound sequence, loads the reel
		/// weights for the current mode, and hides any hit sprites left from the last spin.
		/// </summary>
		public override void ResetSpinBasedVariables()
		{			
			//custom vars
			iNumberBonusTriggers = 0;
				
			if(m_bDoingFreeSpins)
			{
				SetFreeSpinReelProbs();
			}
			else
			{
				SetReelProbs();
			}
			
			//reset all spin based state vars here
			for(int looper = 0; looper < 5; looper++)
			{
				pSprite_BonusHit[looper].SetFadeLevel(0);
			}
		}
		
		/// <summary>
		/// The base wild is also the wild used in free spins; SymbolIsWild adds the multiplier
		/// wild.
		/// </summary>
		public override int GetWildSymbol()
		{
			return SYMBOL_WILD;
		}
		
		public int GetFSWildSymbol()
		{
			return SYMBOL_WILD;
		}
		
		public override void InitFreeSpinsTriggered() 
		{
			for(int looper = 0; looper < 5; looper++)
			{
				pSprite_BonusHit[looper].SetFadeLevel(0);
			}	
			
			ZBELL_03a2.Play();	
		}
		
		public override void InitBonusTriggered()
		{
			base.InitBonusTriggered();
		}
		
		public override int GetFreeSpinSymbol() 
		{
			// Returns -1, a value outside the symbol range 0 to 11, so no symbol is reported as a
			// free-spin symbol; free spins come from the bonus symbol instead.
			return -1;
		}
		
		public override int GetScatterSymbol()
		{
			// The bonus symbol serves as scatter, bonus and highest symbol index (11).
			return SYMBOL_BONUS;
		}
		
		public override int GetBonusSymbol() 
		{
			return SYMBOL_BONUS;
		}
		
		public override int GetLastSymbol()
		{
			return SYMBOL_BONUS;
		}
		
		public override int GetSymbolCount()
		{
			return SYMBOL_COUNT;
		}
		
		public override PhantomSample GetWinningWildSoundFilename()
		{
			return null;
		}

		public override PhantomSample GetFreeSpinMusicSoundFilename()
		{
			// Only the free-spin loop sample is supplied; the intro and end samples are played
			// directly by the free-spin state methods.
			return pSample_BonusLoop;
		}
		
		/// <summary>
		/// The initial count is always fetched first and then replaced by the retrigger count while
		/// free spins are running. For example, with 3 bonus symbols in the base game the result is
		/// GetNumberOfInitialFreeSpins(3), and during free spins it is
		/// GetNumberOfRetriggerFreeSpins(3).
		/// </summary>
		protected int GetFreeSpinsAwarded(int bonusSymbols)
		{
			int iFreeSpins = mathModel.GetNumberOfInitialFreeSpins(bonusSymbols);
			
			if(m_bDoingFreeSpins)
			{
				iFreeSpins = mathModel.GetNumberOfRetriggerFreeSpins(bonusSymbols);
			}
			return iFreeSpins;
		}
		
		/// <summary>
		/// Called before payouts to queue at most one bonus. In the base game, 3 or more bonus
		/// symbols anywhere queue the free-spin bonus; during free spins, 3 or more queue a
		/// retrigger that adds spins straight away. Fewer than 3 queues nothing.
		/// </summary>
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{		
			int bonusSymbols = GetTotalNumberOfSymbolsOnReels(SYMBOL_BONUS);
			
			//create the Transition into Free Spins bonus event
			if(!m_bDoingFreeSpins && (bonusSymbols >= 3))
			{		
				// Five or more bonus symbols also broadcast special event 1.
				if(bonusSymbols >= 5)
				{
					SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(1, 1));
					UnityEngine.Debug.Log("Achievement Broadcast: #Hit the 40 Free Spins Bonus Round. Special Event, ID = 1, Incr. = 1");
				}
				
				SetFreeSpinWinOffset();
				
				BonusInformation newBonus = new BonusInformation();
				newBonus.eTaskType = BonusRoundTasks.FREE_SPINS;
				newBonus.iUniqueID = BONUS_FREE_SPINS;
				// With insta-spins the triggered display lasts 10 instead of 3000;
				// UpdateFreeSpinsTriggeredState waits for this time before it shows the award.
				newBonus.fTimeToShowTriggered = bInstaSpinsEnabled ? 10.0f : 3000.0f;
				newBonus.m_bUsePayoutTaskQueue = true;
				newBonus.bHideHUDItems = false;
				newBonus.bNeedsToShowPaylineInfo = false;
				
				//set the number of free spins			
				newBonus.iFreeSpinCount = GetFreeSpinsAwarded(bonusSymbols);
				
				//setup for displaying the triggered arrows
				newBonus.line.winningSymbolCount = GetTotalNumberOfSymbolsOnReels(SYMBOL_BONUS);
				newBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

				// Adds one position per reel that holds a bonus symbol, using the row
				// GetSymbolRowOnReel reports; SetAllWinningSymbolsToAnimate then animates exactly
				// these positions.
				for(int looper = 0; looper < 5; looper++)
				{
					if(GetNumberOfSymbolsOnReel(looper, SYMBOL_BONUS) > 0)
					{
						newBonus.line.AddSymbolOfInterest(looper, GetSymbolRowOnReel(looper, SYMBOL_BONUS));
					}
				}
			
				newBonus.line.AddWinningSymbol(SYMBOL_BONUS);
				
				newBonus.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
				
				AddBonusToQueue(newBonus, theQueue);
		
				
				// With insta-spins on, the trigger bell is skipped here.
				if(!bInstaSpinsEnabled)
				{
					ZBELL_03a2.Play();
				}
			}
			else if(m_bDoingFreeSpins && (bonusSymbols >= 3))
			{
				extraFreeSpins = GetFreeSpinsAwarded(bonusSymbols);
				// Spins are added here, before the retrigger bonus runs, so the total already
				// includes them when InitBonus plays the animation with extraFreeSpins.
				m_iNumberOfFreeSpins += extraFreeSpins;
				
				BonusInformation newBonus = new BonusInformation();
				newBonus.eTaskType = BonusRoundTasks.BONUS;
				newBonus.iUniqueID = BONUS_RETRIGGER;
				// Zero show and transition times let the retrigger pass straight through without a
				// triggered display.
				newBonus.fTimeToShowTriggered = 0.0f;

				newBonus.fTimeToTransitionOutOf = 0.0f;
				newBonus.m_bUsePayoutTaskQueue = false;
				newBonus.bHideHUDItems = false;
				newBonus.bNeedsToShowPaylineInfo = false;
				
				AddBonusToQueue(newBonus, theQueue);	
			}
		}

		//state driven render functions
		public override void RenderBonusRound()
		{
			// While a bonus is showing, the same reel scene is drawn as in normal play.
			RenderReelStuff();
		}
		
		private void RenderReelStuff()
		{
			RenderReelPlateLayer();
			//draw the denomination of the case
			RenderCaseDenomination();
			//logo and banners for right hand side
			RenderGameLogoAndInfoBanners();
			
			// The layers are drawn in the order they are called, so later ones appear on top; in
			// this path the second symbol layer comes before the symbol overlay.
			RenderSlotCaseButtons();
			
			RenderPreSymbolLayer();
			RenderSymbolsLayer();
			RenderSavedSymbolsLayer();

			RenderSymbolsSecondLayer();
			
			RenderSymbolOverlayLayer();

			// Paylines are drawn only at full scale, so they are hidden while the reels are scaled
			// down for the free-spin intro or outro.
			if(FiveReelSlotGame.xTransScale == 1.0f && FiveReelSlotGame.yTransScale == 1.0f)
			{
				RenderPaylineLayer();
				RenderPaylineOverlayLayer();
			}
			
			RenderCreditAndBetInformation();
			
			RenderDashboardInformationText();
			RenderSkittles();
			
			RenderGameOverlay();
		}
		
		//slot specific render functions------------------------------------------------------------------------------------
		public override void UpdateReelPlateLayer()
		{
			base.UpdateReelPlateLayer();
		
		}
		
		public override void RenderReelPlateLayer()
		{
			base.RenderReelPlateLayer();
		
			// The frame follows the reels' current transform: it is centred on xTransPos and
			// yTransPos with a fixed x nudge, and its scale is the reel scale times a fixed
			// factor, so it shrinks and grows with the reels.
			pSprite_ReelFrame.SetMidPosition(xTransPos + 0.001171875f, yTransPos);
			pSprite_ReelFrame.SetXScale(xTransScale * 0.99296874f);
			pSprite_ReelFrame.SetYScale(yTransScale * 0.99296874f);
			pSprite_ReelFrame.Draw();
		}
		
		public override void UpdateGameOverlayLayer()
		{
			// Blinks the click-to-start button while the free-spin bonus is current and the click
			// is enabled; the clickable condition appears twice, so it is the same as testing it
			// once.
			if(GetCurrentBonusID() == GetFreeSpinValue() && clickable == true && clickable == true)
			{
				// Flips the lit state once every blinkLength since the last flip. For example,
				// with blinkLength 500 the button changes state about twice a second.
				if(PhantomUtil.PhantomGetTimeMS() > blinkStartTime + blinkLength)
				{
					lit = !lit;
					blinkStartTime = PhantomUtil.PhantomGetTimeMS();
				}
				
				if(lit)
				{
					psClickToStartButtonBasic.SetFadeLevel(1.0f);
					psClickToStartButtonClick.SetFadeLevel(0.0f);
					psClickToStartButtonHover.SetFadeLevel(0.0f);
				}
				else
				{
					psClickToStartButtonBasic.SetFadeLevel(0.0f);
					psClickToStartButtonClick.SetFadeLevel(1.0f);
					psClickToStartButtonHover.SetFadeLevel(1.0f);
				}			
			}
			
			// The dummy sprites are updated here every frame, which lets pTimerDummy's queued
			// action count down so ActionsComplete can become true.
			pSpr_DummySprite.Update();
			pTimerDummy.Update();
		}
		
		public override void RenderAnticipationTileMap() 
		{
			// The anticipation animation is drawn at row 2 of anticipationReel and stretched 1.2
			// wide by 1.25 high.
			RenderTransform rt = new RenderTransform();
			rt.xScale = 1.2f;
			rt.yScale = 1.25f;
			
			anticipationAnimatingTileMap.Update();
			anticipationAnimatingTileMap.DrawMid(SlotUtilityFunctions.GetSymbolMidPosition(anticipationReel, 2, m_eSlotType), rt);
		}
		
		public override void HandleBonusInput()
		{
			// The transition-in bonus has no input handling.
			if(GetCurrentBonusID() == BONUS_TRANS_IN)
			{
			}
		}
		
		public override void HandleInput()
		{
			// The dashboard buttons are updated only while the reels are shown; the repeat-bet
			// button only when a denomination is drawn and it is not fixed at one cent.
			if(m_eRenderState == RenderStates.SHOWING_REELS)
			{
				//set the global values
				collectButton.Update();
				
				linesPlayedPlusButton.Update();
				creditsPerLinePlusButton.Update();
				torvovanMaxBetButton.Update();
				if(TORVOVANFiveReelSlotGame.drawDenom == true && TORVOVANFiveReelSlotGame.denomFixedAtOneCent == false)
				{
					torvovanRepeatBetButton.Update();
				}
				
				torvovanPlayButton.Update();
				
				
				pbHelpScreenButton.Update();
				pbChangeDenomButton.Update();
				pbDecreaseBetButton.Update();
				pbIncreaseBetButton.Update();
				
				linesPlayedMinusButton.Update();
				creditsPerLineMinusButton.Update();

				if(CONFIG_allowCashCreditsToggle)
				{
					winAreaCreditsOrCashToggleButton.Update();
				}
			}
			
			PhantomPoint currentMousePos = PhantomUtil.GetCurrentMouseCoord();
			
			// Cheat input is checked on every call, whatever the render state.
			HandleCheatInput();
			
		    // This chain takes the first matching state, so the free-spin click below is handled
		    // only when neither a bonus nor the paycharts are showing.
		    if(m_eRenderState == RenderStates.SHOWING_BONUS)
			{
				HandleBonusInput();
			}
			else if(m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
			{
		        // A mouse release is tested against three paychart rects; only the first rect that
		        // holds the pointer fires an action.
		        if(Input.GetMouseButtonUp(0))
				{
					if(PhantomUtil.IsPointInRect(currentMousePos, nextPaychartRect))  
					{
						FireAction(SlotActions.SHOW_NEXT_PAYCHART);
					}
					else if(PhantomUtil.IsPointInRect(currentMousePos, previousPaychartRect)) 
					{
						FireAction(SlotActions.SHOW_PREVIOUS_PAYCHART);				
					}
					else if(PhantomUtil.IsPointInRect(currentMousePos, closePaychartRect))
					{
						FireAction(SlotActions.CLOSE_PAYCHARTS);				
					}
				}
			}
			else if(m_bDoingFreeSpins) //free spin state
			{
			    // Each mouse release during free spins starts the next spin unless the cheat
			    // window has paused between spins.
			    if(Input.GetMouseButtonUp(0) != false && !CheatWindow.IsPausedBetweenFreeSpins())
				{
				    FireAction(SlotActions.PLAY_REPEAT_BET);
				}
			}
			
			// A second hit test against the paychart button rects from InitPreAssetVariables. When
			// a help-screen sub-region is in use, it is set as the draw region for the test and
			// the previous region is restored afterwards.
			if(m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
			{
				PhantomRect originalDrawRect = DrawUtils.GetDrawRegionRect();
				if(TORVOVANFiveReelSlotGame.useHelpScreenSubRegion)
				{
					DrawUtils.SetDrawRegion(TORVOVANFiveReelSlotGame.helpScreenSubRegion);
				}
				
				currentMousePos = PhantomUtil.GetCurrentMouseCoord();
				
				if(paychartPrevButtonRect.Contains(currentMousePos))
				{
					if(Input.GetMouseButtonUp(0))
					{
						FireAction(SlotActions.SHOW_PREVIOUS_PAYCHART);
					}
				}
				else if(paychartReturnButtonRect.Contains(currentMousePos))
				{
					if(Input.GetMouseButtonUp(0))
					{
						FireAction(SlotActions.CLOSE_PAYCHARTS);				    
					}
				}
				else if(paychartNextButtonRect.Contains(currentMousePos)) 
				{
					if(Input.GetMouseButtonUp(0))
					{
						FireAction(SlotActions.SHOW_NEXT_PAYCHART);
					}
				}
				
				if(TORVOVANFiveReelSlotGame.useHelpScreenSubRegion)
				{
					DrawUtils.SetDrawRegion(originalDrawRect);
				}
			}
			
			// The M key fires max bet in every state.
			if(Input.GetKeyUp(KeyCode.M)) //m key
			{
				FireAction(SlotActions.MAX_BET);
			}
			
			if(m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
			{
				if(Input.GetKeyUp(KeyCode.Comma)) //comma key
				{
					// On the first page, comma closes the paycharts instead of going back.
					if(m_iCurrentPaychartIndex != 0)
					{
						FireAction(SlotActions.SHOW_PREVIOUS_PAYCHART);
					}
					else
					{
						FireAction(SlotActions.CLOSE_PAYCHARTS);
					}
				}
				if(Input.GetKeyUp(KeyCode.Period)) //period key
				{
					FireAction(SlotActions.SHOW_NEXT_PAYCHART);
				}
			}
			
			// Starts free spins from the award screen. It needs the free-spin bonus to be current,
			// the click to be enabled, a mouse release, and the 1500 wait queued on pTimerDummy to
			// have ended.
			if(GetCurrentBonusID() == GetFreeSpinValue() && clickable && Input.GetMouseButtonUp(0) && pTimerDummy.ActionsComplete())
			{
				pSample_StartButton.Play();
				pSample_BonusIntro.SetFadeOut(250.0f);
				psClickToStartButtonHover.SetFadeLevel(0);
				psClickToStartButtonBasic.SetFadeLevel(0);
				psClickToStartButtonClick.SetFadeLevel(0);
				psBig_Win_GP_AwardText_FreeSpins.SetFadeLevel(0);
				psFreeSpinsAwarded.SetFadeLevel(0);
				
				//turn click off
				clickable = false;
					
				//move down
				FlipReels();
					
				//scale back up
				ScaleReels(1.0f, 1.0f, SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType));
			}
		}
		
		public override void InitBonus()
		{
			base.InitBonus();
			
			// Only the retrigger needs setup; the transition-in and free-spin branches are empty.
			if(GetCurrentBonusID() == BONUS_TRANS_IN)
			{
					
			}
			else if(GetCurrentBonusID() ==  BONUS_FREE_SPINS)
			{
			
			}
			else if(GetCurrentBonusID() == BONUS_RETRIGGER)
			{				
				// Each retrigger broadcasts special event 0 and plays the bell and the animation
				// for the spins already added in AddPrePayBonusRoundsToQueue.
				SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(0, 1));
				UnityEngine.Debug.Log("Achievement Broadcast: #Retrigger the Bonus Round 5 Times. Special Event, ID = 0, Incr. = 1");
				
				ZBELL_03a2.Play();	
				PlayRetriggerAnimation(extraFreeSpins);
			}
		}
		
		public override void UpdateBonus()
		{
			// Keeps the start button blinking and the dummy timers ticking while a bonus is
			// showing.
			UpdateGameOverlayLayer();
			
			if(GetCurrentBonusID() == BONUS_TRANS_IN)
			{
			}
			else if(GetCurrentBonusID() ==  BONUS_FREE_SPINS)
			{
			}
			else if(GetCurrentBonusID() == BONUS_RETRIGGER)
			{
				// The retrigger bonus waits until the retrigger oval animation has finished before
				// payouts are checked.
				if(bonusRetriggerOvalSprite.ActionsComplete())
				{
					CheckPayoutStatus();
				}
			}
		}
		
		//in-game text methods
		public override string GetTriggeredBonusText()
		{
			
			// Returns an empty string, so no triggered-bonus text is shown.
			return string.Empty;
		} 
		
		public PhantomSample GetCurrentBonusTrigSound()
		{
			// The first five bonus hits in a spin get sounds 1 to 5; a sixth or later hit returns
			// null, so no sound is queued for it.
			switch(iNumberBonusTriggers)
			{
			case 1:
				return BONUS_TRIGGER_1;
				
			case 2:
				return BONUS_TRIGGER_2;
				
			case 3:
				return BONUS_TRIGGER_3;
				
			case 4:
				return BONUS_TRIGGER_4;
				
			case 5:
				return BONUS_TRIGGER_5;
				
			default:
				return null;
			}
		}
		
		/// <summary>
		/// Called as each reel stops, in reel order. It starts anticipation on the next reel when
		/// enough bonus reels have landed, then plays the hit animation and sound for this reel's
		/// bonus symbol.
		/// </summary>
		public override void HandleReelLandedEvent(int reel, int row)
		{
			base.HandleReelLandedEvent(reel, row);
			
			//handle slot anticipation
			float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
			int iNumReelBonus = 0;
			bool bAnticipate = false;
				
			// Counts how many of reels 0 up to this one hold a bonus symbol, this reel included.
			for(int i = 0; i < reel + 1; ++i)
			{
				if(GetNumberOfSymbolsOnReel(i, SYMBOL_BONUS) > 0)
				{
					++iNumReelBonus;
				}
			}

			// Two or more bonus reels so far start anticipation on the next reel; reel 4 is the
			// last reel, so it never starts one.
			if(iNumReelBonus > 1 && reel < 4)
			{
				bAnticipate = true;
			}
				
			if(bAnticipate == true)
			{
				DoReelAnticipation(reel + 1);
			}
			
			// The row passed in is replaced by the row of the bonus symbol on this reel; -1 means
			// the reel has none, and the method stops there.
			row = GetSymbolRowOnReel(reel, GetBonusSymbol());
			
			if(row == -1)
			{
				return;
			}
				
			bool bPlaySound = false;
			
			// Reels 0 to 2 always play the hit. Reel 3 needs at least 2 bonus reels so far and
			// reel 4 at least 4, counting the reel itself. For example, bonus symbols on reels 0
			// and 3 give a count of 2 at reel 3, so the hit plays.
			if(reel < 3)
			{
				bPlaySound = true;
			}
			else if(reel == 3 && iNumReelBonus > 1)
			{
				bPlaySound = true;
			}
			else if(reel == 4 && iNumReelBonus > 3)
			{
				bPlaySound = true;
			}
				
			if(bPlaySound == true)
			{
				pSprite_BonusHit[reel].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel, row, m_eSlotType));
				// Plays frames 0 to 20 at 16.0, shows the sprite fully at once, and fades it out
				// after fAnimationLength.
				pSprite_BonusHit[reel].QueueTileMapAnimation(fCurrentTime, 
				                                           0, 
				                                           20,
				                                           16.0f);
															
				float fAnimationLength = 1312.5f;
				pSprite_BonusHit[reel].QueueFadeFromCurrent(fCurrentTime, 1.0f, 0.0f);
				pSprite_BonusHit[reel].QueueFadeFromCurrent(fCurrentTime + fAnimationLength, 0.0f, 0.0f);
				
				// The counter is raised before the sound is chosen, so the first hit in a spin
				// uses BONUS_TRIGGER_1.
				++iNumberBonusTriggers;

				pSprite_BonusHit[reel].QueuePlaySound(fCurrentTime, GetCurrentBonusTrigSound(), false);
			}
		}
		
		public override float GetNorvaTixDuration(int reel)
		{
			// Adds 1500 to the base duration while anticipation is running, which gives the
			// anticipating reel time to play its animation.
			float fAnimationLength = base.GetNorvaTixDuration(reel);
			
			if(bDoingAnticipation == true)
			{
				fAnimationLength += 1500.0f;
			}
			
			return fAnimationLength;
		}
		
		//paycharts
		public override void RenderPaycharts()
		{
			// When the flag is set, the base renderer is used instead. Otherwise page index 0 to
			// 10 picks a drawable, and any other index draws nothing.
			if(useBaseClassFunctionality)
			{
				base.RenderPaycharts();
				return;
			}
			else if(m_iCurrentPaychartIndex == 0)
			{
				payglass1Drawable.Draw(paychartDrawRect);
			}
			else if(m_iCurrentPaychartIndex == 1)
			{
				payglass2Drawable.Draw(paychartDrawRect);
			}
			else if(m_iCurrentPaychartIndex == 2)
			{
				payglass3Drawable.Draw(paychartDrawRect);
			}
			else if(m_iCurrentPaychartIndex == 3)
			{
				payglass4Drawable.Draw(paychartDrawRect);
			}
			else if(m_iCurrentPaychartIndex == 4)
			{
				payglass5Drawable.Draw(paychartDrawRect);
			}
			else if(m_iCurrentPaychartIndex == 5)
			{
				payglass6Drawable.Draw(paychartDrawRect);
			}
			else if(m_iCurrentPaychartIndex == 6)
			{
				payglass7Drawable.Draw(paychartDrawRect);
			}
			else if(m_iCurrentPaychartIndex == 7)
			{
				payglass8Drawable.Draw(paychartDrawRect);
			}
			else if(m_iCurrentPaychartIndex == 8)
			{
				payglass9Drawable.Draw(paychartDrawRect);
			}
			else if(m_iCurrentPaychartIndex == 9)
			{
				payglass10Drawable.Draw(paychartDrawRect);
			}
			else if(m_iCurrentPaychartIndex == 10)
			{
				payglass11Drawable.Draw(paychartDrawRect);
			}
		}

		public override bool SymbolAnimatesOnSecondLayer(int symbolType)
		{
			// Bonus and wild-multiplier symbols are drawn on the second layer, so they appear
			// above symbols on the first layer.
			if(symbolType == SYMBOL_BONUS || symbolType == SYMBOL_WILD_MULTI)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
	
		public override void UpdateSymbolsLayer()
		{
			// Keeps each reel's hit sprite on the row that holds that reel's bonus symbol, offset
			// by the reel's current scroll so the sprite moves with it.
			base.UpdateSymbolsLayer();
			
			for(int i = 0; i < 5; i++)
			{
				int iBonusSpriteRow = GetSymbolRowOnReel(i, GetBonusSymbol());
				PhantomPoint updateMid = SlotUtilityFunctions.GetSymbolMidPosition(i, iBonusSpriteRow, m_eSlotType);
		
				pSprite_BonusHit[i].SetMidPosition(updateMid.x, updateMid.y + slotReels[i].fCurrentYOffset);
				
				pSprite_BonusHit[i].Update();
			}
		}
		
		/// <summary>
		/// Draws every visible cell of the 5 reels by 6 rows except second-layer symbols. The
		/// bIsOverSymbolOverlayLayer argument is not read.
		/// </summary>
		public override void RenderSymbolsLayer(bool bIsOverSymbolOverlayLayer)
		{
			int currentReel = 0;
			int currentRow = 0;
			
			float renderX = 0.0f;
			float renderY = 0.0f;
			
			for(currentReel = 0; currentReel < 5; ++currentReel)
			{
				for(currentRow = 0; currentRow < 6; ++currentRow)
				{
					// Invisible reels and invisible cells are skipped.
					if(slotReels[currentReel].iFadeState == ReelFadeStates.INVISIBLE || slotReels[currentReel].slotSymbolAnimStates[currentRow] == SymbolAnimStates.INVISIBLE)
					{
						continue;
					}
					
					RenderTransform rt = new RenderTransform();
					
					// During a fade the alpha is the elapsed share of fFadeLength, clamped to 0 to
					// 1 below. For example, 150 elapsed of a 300 fade-in gives 0.5, and the same
					// point in a fade-out gives 0.5 as well.
					if(slotReels[currentReel].iFadeState == ReelFadeStates.FADE_IN)
					{
						rt.color.a = (PhantomUtil.PhantomGetTimeMS() - slotReels[currentReel].fFadeTimer) / slotReels[currentReel].fFadeLength;
					}
					else if(slotReels[currentReel].iFadeState == ReelFadeStates.FADE_OUT)
					{
						rt.color.a = 1.0f - (PhantomUtil.PhantomGetTimeMS() - slotReels[currentReel].fFadeTimer) / slotReels[currentReel].fFadeLength;
					}
					else
					{
						rt.color.a = 1.0f;
					}
					
					if(rt.color.a > 1.0f)
					{
						rt.color.a = 1.0f;
					}
					else if(rt.color.a < 0.0f)
					{
						rt.color.a = 0.0f;
					}
					
					// The first-layer symbols are scaled to 1.025 of the reel transform, while the
					// second layer and RenderSymbolAnimation use 1.02.
					rt.xScale = xTransScale * 1.025f;
					rt.yScale = yTransScale * 1.025f;
	
					PhantomPoint thisMid = GetScalableSymbolMidPosition(currentReel, currentRow, m_eSlotType);
					
					renderX = thisMid.x;
					
					renderY = thisMid.y + slotReels[currentReel].fCurrentYOffset;
	
					if(SymbolAnimatesOnSecondLayer(slotReels[currentReel].slotSymbolTypes[currentRow]) == false)
					{
						//only play it if it is playable
						if(slotReels[currentReel].slotSymbolAnimStates[currentRow] == SymbolAnimStates.ANIMATING && currentRow >= 1 && currentRow <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType))
						{
							RenderSymbolAnimation(slotReels[currentReel].slotSymbolTypes[currentRow], currentReel, currentRow);
						}
						else
						{
							DrawUtils.SetClipRect(GetScalableSlotReelsClipRect(m_eSlotType)); 
							animatingSymbols[slotReels[currentReel].slotSymbolTypes[currentRow]].DrawMid(renderX, renderY, false, rt);	
							DrawUtils.UnSetClipRect();
						}
					}
				}			
			}
		}
		
		/// <summary>
		/// Draws the bonus and wild-multiplier symbols above the first layer, then the five
		/// bonus-hit sprites above them, all clipped to the reel area.
		/// </summary>
		public override void RenderSymbolsSecondLayer()
		{
			int currentReel = 0;
			int currentRow = 0;
			
			float renderX = 0.0f;
			float renderY = 0.0f;
			
			for(currentReel = 0; currentReel < 5; ++currentReel)
			{
				for(currentRow = 0; currentRow < 6; ++currentRow)
				{
					if(slotReels[currentReel].iFadeState == ReelFadeStates.INVISIBLE || slotReels[currentReel].slotSymbolAnimStates[currentRow] == SymbolAnimStates.INVISIBLE)
					{
						continue;
					}
					
					RenderTransform rt = new RenderTransform();
					if(slotReels[currentReel].iFadeState == ReelFadeStates.FADE_IN)
					{
						rt.color.a = (PhantomUtil.PhantomGetTimeMS() - slotReels[currentReel].fFadeTimer) / slotReels[currentReel].fFadeLength;
					}
					else if(slotReels[currentReel].iFadeState == ReelFadeStates.FADE_OUT)
					{
						rt.color.a = 1.0f - (PhantomUtil.PhantomGetTimeMS() - slotReels[currentReel].fFadeTimer) / slotReels[currentReel].fFadeLength;
					}
					else
					{
						rt.color.a = 1.0f;
					}
					
					if(rt.color.a > 1.0f)
					{
						rt.color.a = 1.0f;
					}
					else if(rt.color.a < 0.0f)
					{
						rt.color.a = 0.0f;
					}
					
					rt.xScale = xTransScale * 1.02f;
					rt.yScale = yTransScale * 1.02f;
	
					PhantomPoint thisMid = GetScalableSymbolMidPosition(currentReel, currentRow, m_eSlotType);
					
					renderX = thisMid.x;
					
					renderY = thisMid.y + slotReels[currentReel].fCurrentYOffset;
					
					DrawUtils.SetClipRect(GetScalableSlotReelsClipRect(m_eSlotType));
					
					// An animating cell in the visible rows is drawn only when it is a
					// second-layer symbol, because the first layer already drew the others; for
					// every other cell, only second-layer symbols are drawn as static frames.
					if(slotReels[currentReel].slotSymbolAnimStates[currentRow] == SymbolAnimStates.ANIMATING && currentRow >= 1 && currentRow <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType))
					{
						if(SymbolAnimatesOnSecondLayer(slotReels[currentReel].slotSymbolTypes[currentRow]))
						{
							RenderSymbolAnimation(slotReels[currentReel].slotSymbolTypes[currentRow], currentReel, currentRow);
						}
					}
					else
					{
						if(SymbolAnimatesOnSecondLayer(slotReels[currentReel].slotSymbolTypes[currentRow]) == true)
						{
							animatingSymbols[slotReels[currentReel].slotSymbolTypes[currentRow]].DrawMid(renderX, renderY, false, rt);
						}
					}
					
					DrawUtils.UnSetClipRect();
				}			
			}
			
			DrawUtils.SetClipRect(GetScalableSlotReelsClipRect(m_eSlotType));
			for(int bonusIndex = 0; bonusIndex < 5; bonusIndex++)
			{
				pSprite_BonusHit[bonusIndex].Draw();
			}
			DrawUtils.UnSetClipRect();
		}
		public override void RenderSymbolOverlayLayer()
		{
			base.RenderSymbolOverlayLayer();
		}
		
		/// <summary>
		/// Uses the same clamped fade alpha and 1.02 scale as the second layer, and draws the
		/// animator with its animation flag set to true instead of false.
		/// </summary>
		public override void RenderSymbolAnimation(int symbolType, int reel, int row)
		{
			RenderTransform renderTransform = new RenderTransform();
			
			if(slotReels[reel].iFadeState == ReelFadeStates.FADE_IN)
			{
				renderTransform.color.a = (PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength;
			}
			else if(slotReels[reel].iFadeState == ReelFadeStates.FADE_OUT)
			{
				renderTransform.color.a = 1.0f - (PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength;
			}
			else
			{
				renderTransform.color.a = 1.0f;
			}
			
			if(renderTransform.color.a > 1.0f)
			{
				renderTransform.color.a = 1.0f;
			}
			else if(renderTransform.color.a < 0.0f)
			{
				renderTransform.color.a = 0.0f;
			}
			
			renderTransform.xScale = xTransScale * 1.02f;
			renderTransform.yScale = yTransScale * 1.02f;

			PhantomPoint thisMid = GetScalableSymbolMidPosition(reel, row, m_eSlotType);
			
			float renderX = thisMid.x;
			
			float renderY = thisMid.y + slotReels[reel].fCurrentYOffset;

			animatingSymbols[symbolType].DrawMid(renderX, 
			                                     renderY, 
			                                     true, 
			                                     renderTransform);
		}
		
		public override void UpdateFreeSpinsTriggeredState()
		{
			// Runs every frame while the free-spin trigger is showing. Nothing happens until the
			// current bonus's fTimeToShowTriggered has passed since m_fStateUpdateTimer; after
			// that the award setup runs once, followed by the base update.
			float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
			
			// The bonus being shown is the last entry on m_CurrentBonusStack.
			if(PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > m_CurrentBonusStack[m_CurrentBonusStack.Size() - 1].fTimeToShowTriggered)
			{
				if(once == true)
				{
					if(!bInstaSpinsEnabled)
					{
						// The reels shrink to half size around the reel plate's x centre and a
						// fixed y. The award text appears, the intro sample fades in, and a 1500
						// wait is queued on pTimerDummy before the click can start free spins.
						ScaleReels(0.5f, 0.5f, SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x, 0.53f);
						
						psBig_Win_GP_AwardText_FreeSpins.SetFadeLevel(1);
						psFreeSpinsAwarded.SetText(m_iNumberOfFreeSpins.ToString());
						psFreeSpinsAwarded.SetFadeLevel(1);
						
						pSample_BonusIntro.SetFadeIn(250.0f);
						
						clickable = true;
						
						pTimerDummy.QueueDummyAction(fCurrentTime, 1500.0f);
					}
					else
					{
						// With insta-spins, no award screen is shown and reelSubState is set to 2
						// directly.
						reelSubState = 2;
					}
					
					once = false;
				}
			
				for(int looper = 0; looper < 5; looper++)
				{
					pSprite_BonusHit[looper].SetFadeLevel(0);
				}				
				
				base.UpdateFreeSpinsTriggeredState();
				// Once reelSubState reaches 2, the free-spin symbol art is switched in. The loop
				// calls the toggle once for each non-bonus symbol, and every call sets the same
				// mapping, so the result is the same as a single call.
				if (reelSubState == 2)
				{
					for(int symbol = 0; symbol < SYMBOL_COUNT; symbol++)
					{
						if(symbol != GetBonusSymbol())
						{
							ToggleReelAndSymbolVersions(true);
						}
					}
				}
			}
			
			// The click is enabled only while the reels are at exactly half scale; once
			// HandleInput scales them back to 1.0, it is disabled again.
			if(xTransScale == 0.5f)
			{
				psClickToStartButtonBasic.SetFadeLevel(0);
				psClickToStartButtonClick.SetFadeLevel(0);
				psClickToStartButtonHover.SetFadeLevel(0);
				clickable = true;
			}
			else
			{
				psClickToStartButtonBasic.SetFadeLevel(0);
				psClickToStartButtonClick.SetFadeLevel(0);
				psClickToStartButtonHover.SetFadeLevel(0);
				clickable = false;
			}
		}

		public override void TransitionOutOfFreeSpins()
		{
			// Sets the state first, then clears lines, switches the music, shrinks the reels and
			// shows the total win unless insta-spins are on.
			m_eGameState = GameStates.TRANSITION_OUT_OF_FREE_SPINS;
			
			ClearWinningLines();
			StopFreeSpinMusic();
			pSample_BonusEnd.Play();
			
			if(!bInstaSpinsEnabled)
			{
				ScaleReels(0.5f, 0.5f, SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x, 0.53f);
			}
				
			// Restarts the state timer from the start of the outro.
			m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
			
			if(!bInstaSpinsEnabled)
			{
				psBig_Win_TallyAwardOverlay.SetFadeLevel(1);
				
				StopFreeSpinMusic(250.0f);
				
				string formattedString = PhantomUtil.GetFormattedCreditsString(m_i64FreeSpinWinAmount + iFreeSpinWinOffset);
				
				// Strings longer than 5 characters are squeezed to fit the space of 5. For
				// example, an 8-character amount gets an x scale of 5/8 = 0.625.
				if(formattedString.Length > 5)
				{
					psFreeSpinWinAmount.SetXScale(5.0f / formattedString.Length);
				}
				else
				{
					psFreeSpinWinAmount.SetXScale(1.0f);
				}
				
				psFreeSpinWinAmount.SetText(formattedString);
				psFreeSpinWinAmount.SetFadeLevel(1);
			}
			
			// Re-arms the one-shot award setup for the next free-spin trigger.
			once = true;
		}

		public override void UpdateTransitionOutOfFreeSpinMode()
		{
			//reset all sprites
			for(int looper = 0; looper < 5; looper++)
			{
				pSprite_BonusHit[looper].SetFadeLevel(0);
			}
			
			// Once the base transition reaches reelSubState 2, the base-game symbol art is
			// restored; this is the reverse of the switch in UpdateFreeSpinsTriggeredState.
			base.UpdateTransitionOutOfFreeSpinMode();
			if(reelSubState == 2)
			{
		    	for(int symbol = 0; symbol < SYMBOL_COUNT; symbol++)
				{
					if(symbol != GetBonusSymbol())
					{
						ToggleReelAndSymbolVersions(false);
					}
				}
			}
		}
		
		//draw-----------------------------------------------------------------------------------------
		public override void Draw()
		{
			// Draws the reel scene when a bonus is showing, and otherwise unless the paycharts are
			// showing with drawSlotInPaycharts off; in that case only the skittle renderer and
			// highlighter are updated.
			if(m_eRenderState == RenderStates.SHOWING_BONUS)
			{
				RenderBonusRound();
			}
			else
			{
				if(TORVOVANFiveReelSlotGame.drawSlotInPaycharts || m_eRenderState != RenderStates.SHOWING_PAYCHARTS)
				{
					RenderReelPlateLayer();
					
					//draw the denomination of the case
					RenderCaseDenomination();
					//logo and banners for right hand side
					RenderGameLogoAndInfoBanners();
					
					RenderSlotCaseButtons();
					
					RenderPreSymbolLayer();
					RenderSymbolsLayer();
					RenderSavedSymbolsLayer();
					
					// Here the symbol overlay is drawn before the second layer, so the bonus and
					// multiplier symbols and the hit sprites appear above it.
					RenderSymbolOverlayLayer();
					
					RenderSymbolsSecondLayer();

					if(FiveReelSlotGame.xTransScale == 1.0f && FiveReelSlotGame.yTransScale == 1.0f)
					{
						RenderPaylineLayer();
						RenderPaylineOverlayLayer();
					}
					
					RenderCreditAndBetInformation();
				
					RenderDashboardInformationText();
					RenderSkittles();
					
					RenderGameOverlay();
				}
				else
				{
					skittleRenderer.Update();
					highlighter.Update();
				}

				
				// The paycharts are drawn last, on top of the scene, inside the help-screen
				// sub-region when one is used; the previous draw region is restored afterwards.
				if(m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
				{
					PhantomRect originalDrawRect = DrawUtils.GetDrawRegionRect();
					if(TORVOVANFiveReelSlotGame.useHelpScreenSubRegion)
					{
						DrawUtils.SetDrawRegion(TORVOVANFiveReelSlotGame.helpScreenSubRegion);
					}
					RenderPaycharts();
					if(TORVOVANFiveReelSlotGame.useHelpScreenSubRegion)
					{
						DrawUtils.SetDrawRegion(originalDrawRect);
					}
				}
			}
		}
		
		//highlight winning symbol animation function
		public override void RenderPaylineLayer()
		{
			// Nothing is drawn with insta-spins on.
			if(bInstaSpinsEnabled)
			{
				return;
			}
			
			WinningLineInfo theLine;

			// While bets are placed, every bet line from 0 to m_iPaylinesBetCount-1 is drawn solid
			// with no symbol count or win.
			if(m_bShowingSolidPaylines && m_eGameState == GameStates.PLACING_BETS && m_iPaylinesBetCount > 0)
			{
				for(int looper = 0; looper < m_iPaylinesBetCount; looper++)
				{
			    	paylineRenderer.DrawPayline(looper, 0, 0, true);
				}
			}
			else if((m_eGameState == GameStates.SHOWING_PAYOUTS || m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND))
			{
				// During payouts, only the current winning line is drawn, and only when it is a
				// normal payline; scatter-style wins such as the bonus trigger get no line.
				if(m_iCurrentWinningLineIndex >= 0 && currentWinningLines.Size() > 0)
				{
					theLine = currentWinningLines[m_iCurrentWinningLineIndex];
					if(theLine.winningLineType == WinningLineTypes.NORMAL_PAYLINE)
					{
						paylineRenderer.DrawPayline(theLine.paylineIndex, theLine.winningSymbolCount, theLine.creditsWon, false);
					}
				}
			}
			else if(m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED || 
					m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED)
			{
				if(currentWinningLines.Size() > 0)
				{
					theLine = currentWinningLines[0];
				}
			}
			
			//highlight drawing
			highlighter.Update();
			
			// The line read in the triggered states is not drawn; only the payout states below
			// create and draw a highlight.
			if(m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED || 
					m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED)
			{
				if(currentWinningLines.Size() > 0)
				{
					theLine = currentWinningLines[0];
				}
			}
	
			if(m_eGameState == GameStates.SHOWING_PAYOUTS || m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
			{
				if(m_iCurrentWinningLineIndex >= 0 && currentWinningLines.Size() > 0)
				{
					theLine = currentWinningLines[m_iCurrentWinningLineIndex];
					if(theLine.winningLineType == WinningLineTypes.NORMAL_PAYLINE)
					{
					    // The highlight covers the first winningSymbolCount positions of the
					    // winning payline.
					    highlighter.CreateHighlight(theLine.paylineIndex, theLine.winningSymbolCount);
				    	highlighter.Draw();
					}
				}
			}
		}
		
		public override void SetSavedReels()
		{
			base.SetSavedReels();
		}
		
		public override void SetSavedReelsToFadeIn(float fFadeDuration)
		{
			base.SetSavedReelsToFadeIn(fFadeDuration);
		}
		
		public void ToggleReelAndSymbolVersions(bool goingIntoFreeSpins)
		{
			if(goingIntoFreeSpins)
			{
				animatingSymbols[SYMBOL_A].SetPhantomTileMap(pTileMap_SymbolsFS[SYMBOL_A], null);
				animatingSymbols[SYMBOL_B].SetPhantomTileMap(pTileMap_SymbolsFS[SYMBOL_B], null);
				animatingSymbols[SYMBOL_C].SetPhantomTileMap(pTileMap_SymbolsFS[SYMBOL_C], null);
				animatingSymbols[SYMBOL_D].SetPhantomTileMap(pTileMap_SymbolsFS[SYMBOL_D], null);
				animatingSymbols[SYMBOL_E].SetPhantomTileMap(pTileMap_SymbolsFS[SYMBOL_E], null);
				animatingSymbols[SYMBOL_F].SetPhantomTileMap(pTileMap_SymbolsFS[SYMBOL_F], null);
				animatingSymbols[SYMBOL_G].SetPhantomTileMap(pTileMap_SymbolsFS[SYMBOL_G], null);
				animatingSymbols[SYMBOL_H].SetPhantomTileMap(pTileMap_SymbolsFS[SYMBOL_H], null);
				animatingSymbols[SYMBOL_I].SetPhantomTileMap(pTileMap_SymbolsFS[SYMBOL_I], null);
				animatingSymbols[SYMBOL_WILD_MULTI].SetPhantomTileMap(pTileMap_SymbolsFS[SYMBOL_WILD_MULTI], null);
			}
			else
			{
				animatingSymbols[SYMBOL_A].SetPhantomTileMap(pTileMap_Symbols[SYMBOL_A], null);
				animatingSymbols[SYMBOL_B].SetPhantomTileMap(pTileMap_Symbols[SYMBOL_B], null);
				animatingSymbols[SYMBOL_C].SetPhantomTileMap(pTileMap_Symbols[SYMBOL_C], null);
				animatingSymbols[SYMBOL_D].SetPhantomTileMap(pTileMap_Symbols[SYMBOL_D], null);
				animatingSymbols[SYMBOL_E].SetPhantomTileMap(pTileMap_Symbols[SYMBOL_E], null);
				animatingSymbols[SYMBOL_F].SetPhantomTileMap(pTileMap_Symbols[SYMBOL_F], null);
				animatingSymbols[SYMBOL_G].SetPhantomTileMap(pTileMap_Symbols[SYMBOL_G], null);
				animatingSymbols[SYMBOL_H].SetPhantomTileMap(pTileMap_Symbols[SYMBOL_H], null);
				animatingSymbols[SYMBOL_I].SetPhantomTileMap(pTileMap_Symbols[SYMBOL_I], null);
				animatingSymbols[SYMBOL_WILD_MULTI].SetPhantomTileMap(pTileMap_Symbols[SYMBOL_WILD_MULTI], pTileMap_Symbols[SYMBOL_WILD_MULTI]);
			}
		}
		
		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();
		}
		
		//set all winning symbols to animate
		public override void SetAllWinningSymbolsToAnimate()
		{
			if(bInstaSpinsEnabled)
			{
				return;
			}
			
			// Every symbol is set to idle first, so only the current winning line's symbols
			// animate.
			SetAllSymbolsState(SymbolStates.IDLE);
			
			// An index out of range leaves all symbols idle.
			if(m_iCurrentWinningLineIndex >= 0 && m_iCurrentWinningLineIndex < currentWinningLines.Size())
			{
				WinningLineInfo theLine = currentWinningLines[m_iCurrentWinningLineIndex];
				
				if(theLine.winningLineType == WinningLineTypes.NORMAL_PAYLINE)
				{
					// Walks from reel 0 across the win's length, taking each reel's row from the
					// payline shape; cells holding the winning symbol or any wild are animated.
					for(int reelIndex = 0; reelIndex < theLine.winningSymbolCount; ++reelIndex)
					{
						int symbolIndex = SlotUtilityFunctions.GetPaylineShape(theLine.paylineIndex, m_eSlotType).paylineIndexes[reelIndex];
						
						if((theLine.IsWinningSymbolType(slotReels[reelIndex].GetReelSymbol(symbolIndex)) || SymbolIsWild(slotReels[reelIndex].GetReelSymbol(symbolIndex))))
						{
							slotReels[reelIndex].SetSymbolToAnimate(symbolIndex);
						}
					}
				}
				else if(theLine.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
				{
					// Scatter-style wins such as the bonus trigger animate exactly the positions
					// collected as symbols of interest.
					for(int looper = 0; looper < theLine.symbolsOfInterest.Size(); looper++)
					{
						SlotSymbolPosition thePosition = theLine.symbolsOfInterest[looper];
						
						slotReels[thePosition.reel].SetSymbolToAnimate(thePosition.row);
					}
				}
			}
		}
	
		public override bool SymbolIsWild(int symbolType)
		{
			// The multiplier wild counts as wild in addition to whatever the base class treats as
			// wild.
			if(symbolType == SYMBOL_WILD_MULTI)
			{
				return true;
			}
			else
			{
				return base.SymbolIsWild(symbolType);
			}
		}

		public override int GetMultiplierForPayline(int payline)
		{
			// The multiplier depends only on the symbol where the payline crosses reel 2, the
			// middle of the five reels. If that cell holds the multiplier wild, the line pays 5
			// times in the base game or 10 times in free spins; otherwise the base multiplier
			// applies.
			PaylineShape thePaylineShape = SlotUtilityFunctions.GetPaylineShape(payline, m_eSlotType);

			int wildReel = 2;
			int wildMultiplier = m_bDoingFreeSpins ? 10 : 5;

			if(GetSymbolImageIndex(wildReel, thePaylineShape.GetRowForReel(wildReel)) == SYMBOL_WILD_MULTI)
			{
				return wildMultiplier;
			}
			else
			{
				return base.GetMultiplierForPayline(payline);
			}
		}
		
		public override string GetLinePayText(int paylineIndex, long creditsWon)
		{
			// paylineIndex is treated as one-based here, hence the minus one, while
			// GetMultiplierForPayline takes a zero-based index. The same reel-2 test is applied.
			PaylineShape thePaylineShape = SlotUtilityFunctions.GetPaylineShape(paylineIndex - 1, m_eSlotType);
			int wildReel = 2;
			int wildMultiplier = m_bDoingFreeSpins ? 10 : 5;
			
			if(GetSymbolImageIndex(wildReel, thePaylineShape.GetRowForReel(wildReel)) == SYMBOL_WILD_MULTI)
			{
				return "Line " + paylineIndex + " Pays: " + PhantomUtil.GetAbbreviatedMoneyStringFromPennies(creditsWon / wildMultiplier, (m_iBetPerLine >= 100)) + " x " + wildMultiplier + " = " + PhantomUtil.GetAbbreviatedMoneyStringFromPennies(creditsWon, (m_iBetPerLine >= 100));
			}
			else
			{
				return base.GetLinePayText(paylineIndex, creditsWon);
			}
		}
		
		public override void DrawMessageCenterText()
		{
			// The message centre text is drawn only when cheating is enabled.
			if (PhantomGame.CONFIG_IsCheatingEnabled == true)
			{
				base.DrawMessageCenterText();
		    }
		}
		
		//new message position function-----------------------------------------------------------
		public override void SetMessagePosition(float x, float y)
		{
			// The x and y arguments are ignored; the message is always placed at 0.5, 0.0.
			base.SetMessagePosition(0.5f, 0.0f);
		}
		
		public override string GetSlotName()
		{
			return "Laredo";
		}
	}
}
