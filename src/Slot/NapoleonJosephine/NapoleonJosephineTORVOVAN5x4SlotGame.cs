/*
 * Runs a five-reel, four-row slot game in which a Napoleon-head symbol expands over two to four
 * rows, and bonus scatters, some labelled +2 to +50, award and retrigger free spins. A loading
 * coroutine pulls textures, atlas data and sounds from one asset bundle, and the later Init
 * overrides build tile maps, animations and sprites from that data. Each reel stop passes through
 * HandleReelLandedEvent, which counts bonus symbols, starts next-reel anticipation and, after the
 * fifth reel, sets the expansion flags that RenderSymbolOverlayLayer draws.
 * AddPrePayBonusRoundsToQueue turns the final bonus count into a free-spin or retrigger entry
 * sized by GetFreeSpinNum.
 */
using System;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.NapoleonJosephine
{
	/// <summary>
	/// Most members override hooks of the 5x4 base game, which calls them while loading, on each
	/// spin, on each frame and on each input poll; the class adds only the expansion flags, bonus
	/// labels and free-spin sizing on top.
	/// </summary>
	public class NapoleonJosephineTORVOVAN5x4SlotGame : TORVOVAN5x4GPlusDeluxeSlotGame
	{
		/// <summary>
		/// Receives the reel probabilities, symbol pays and symbol image table from this class;
		/// every method that reaches it dereferences it, so it has to be assigned before
		/// InitMathModel, InitSymbolPays or any reel-probability call runs.
		/// </summary>
		public NapoleonJosephineMathClass mathModel;
		
		//Napoleon & Josephine Symbology
		protected const int NAPOLEON_SYMBOL_NAPOLEON_HEAD = 0;
		/// <summary>
		/// Symbol IDs used on the reels and as indexes into animatingSymbols and iSymbolRank; each
		/// free-spin ID is its base ID plus 17, e.g. NAPOLEON_SYMBOL_FS_GARDEN 18 is
		/// NAPOLEON_SYMBOL_GARDEN 1 plus 17.
		/// </summary>
		protected const int NAPOLEON_SYMBOL_GARDEN = 1;
		protected const int NAPOLEON_SYMBOL_CARRIAGE = 2;
		protected const int NAPOLEON_SYMBOL_CROWN = 3;
		protected const int NAPOLEON_SYMBOL_BADGE = 4;
		protected const int NAPOLEON_SYMBOL_NECKLACE = 5;
		protected const int NAPOLEON_SYMBOL_SPADE = 6;
		protected const int NAPOLEON_SYMBOL_HEART = 7;
		protected const int NAPOLEON_SYMBOL_CLUB = 8;
		protected const int NAPOLEON_SYMBOL_DIAMOND = 9;
		protected const int NAPOLEON_SYMBOL_WILD = 10;
		protected const int NAPOLEON_SYMBOL_BONUS = 11;
		/// <summary>
		/// Variants 12 to 16 count as bonus symbols everywhere bonuses are counted, and each adds
		/// 2, 5, 10, 20 or 50 spins in GetFreeSpinNum; several methods compare against the bare
		/// literals 11 to 16, which equal NAPOLEON_SYMBOL_BONUS through
		/// NAPOLEON_SYMBOL_BONUS_FIFTY.
		/// </summary>
		protected const int NAPOLEON_SYMBOL_BONUS_TWO = 12;
		protected const int NAPOLEON_SYMBOL_BONUS_FIVE = 13;
		protected const int NAPOLEON_SYMBOL_BONUS_TEN = 14;
		protected const int NAPOLEON_SYMBOL_BONUS_TWENTY = 15;
		protected const int NAPOLEON_SYMBOL_BONUS_FIFTY = 16;
		/// <summary>
		/// The free-spin block repeats the base block in the same order, so the bonus variants 28
		/// to 33 line up with 11 to 16 and are counted alongside them.
		/// </summary>
		protected const int NAPOLEON_SYMBOL_FS_NAPOLEON_HEAD = 17;
		protected const int NAPOLEON_SYMBOL_FS_GARDEN = 18;
		protected const int NAPOLEON_SYMBOL_FS_CARRIAGE = 19;
		protected const int NAPOLEON_SYMBOL_FS_CROWN = 20;
		protected const int NAPOLEON_SYMBOL_FS_BADGE = 21;
		protected const int NAPOLEON_SYMBOL_FS_NECKLACE = 22;
		protected const int NAPOLEON_SYMBOL_FS_SPADE = 23;
		protected const int NAPOLEON_SYMBOL_FS_HEART = 24;
		protected const int NAPOLEON_SYMBOL_FS_CLUB = 25;
		protected const int NAPOLEON_SYMBOL_FS_DIAMOND = 26;
		protected const int NAPOLEON_SYMBOL_FS_WILD = 27;
		protected const int NAPOLEON_SYMBOL_FS_BONUS = 28;
		protected const int NAPOLEON_SYMBOL_FS_BONUS_TWO = 29;
		protected const int NAPOLEON_SYMBOL_FS_BONUS_FIVE = 30;
		protected const int NAPOLEON_SYMBOL_FS_BONUS_TEN = 31;
		protected const int NAPOLEON_SYMBOL_FS_BONUS_TWENTY = 32;
		protected const int NAPOLEON_SYMBOL_FS_BONUS_FIFTY = 33;
		
		/// <summary>
		/// Size of animatingSymbols and the value given to animatingSymbolCount; it equals the
		/// highest symbol ID, 33, plus one.
		/// </summary>
		protected const int NAPOLEON_SYMBOL_COUNT = 34;
		
		/// <summary>
		/// Reference resolution handed to every PhantomTileMap and PhantomTexture built from the
		/// atlas data.
		/// </summary>
		private const int SCREEN_WIDTH = 1280;
		private const int SCREEN_HEIGHT = 720;
		
		//Bonus and Reel Definitions
		protected int bonusSymbolsLanded = 0;
		/// <summary>
		/// bonusSymbolsLanded grows reel by reel in HandleReelLandedEvent and is then overwritten
		/// with the whole-screen total in AddPrePayBonusRoundsToQueue; bonusModifierCount is
		/// rebuilt on every GetFreeSpinNum call. ResetSpinBasedVariables zeroes both.
		/// </summary>
		protected int bonusModifierCount = 0;
		
		//Game related constants
		public const int NAPOLEON_FREE_SPIN_IDENTIFIER = 0;
		/// <summary>
		/// Bonus IDs compared with GetCurrentBonusID(): 0 is the free-spin award, 1 draws the
		/// normal reels inside a bonus, and 3 is the retrigger queued while free spins are running.
		/// </summary>
		public const int NAPOLEON_NORMAL_REELS_IDENTIFIER = 1;
		public const int NAPOLEON_RETRIGGER_IDENTIFIER = 3;
		
		// type mapping enum for textures that need to have json compilations pulled
		public enum NapoleonSymbolEnum
		{
			/// <summary>
			/// Mirrors the symbol ID constants one for one, so
			/// (int)NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_WILD is 27; reordering it would shift
			/// every comparison and count that casts it.
			/// </summary>
			NAPOLEON_SYMBOL_NAPOLEON_HEAD,
			NAPOLEON_SYMBOL_GARDEN,
			NAPOLEON_SYMBOL_CARRIAGE,
			NAPOLEON_SYMBOL_CROWN,
			NAPOLEON_SYMBOL_BADGE,
			NAPOLEON_SYMBOL_NECKLACE,
			NAPOLEON_SYMBOL_SPADE,
			NAPOLEON_SYMBOL_HEART,
			NAPOLEON_SYMBOL_CLUB,
			NAPOLEON_SYMBOL_DIAMOND,
			NAPOLEON_SYMBOL_WILD,
			NAPOLEON_SYMBOL_BONUS,
			NAPOLEON_SYMBOL_BONUS_TWO,
			NAPOLEON_SYMBOL_BONUS_FIVE,
			NAPOLEON_SYMBOL_BONUS_TEN,
			NAPOLEON_SYMBOL_BONUS_TWENTY,
			NAPOLEON_SYMBOL_BONUS_FIFTY,
			
			NAPOLEON_SYMBOL_FS_NAPOLEON_HEAD,
			NAPOLEON_SYMBOL_FS_GARDEN,
			NAPOLEON_SYMBOL_FS_CARRIAGE,
			NAPOLEON_SYMBOL_FS_CROWN,
			NAPOLEON_SYMBOL_FS_BADGE,
			NAPOLEON_SYMBOL_FS_NECKLACE,
			NAPOLEON_SYMBOL_FS_SPADE,
			NAPOLEON_SYMBOL_FS_HEART,
			NAPOLEON_SYMBOL_FS_CLUB,
			NAPOLEON_SYMBOL_FS_DIAMOND,
			NAPOLEON_SYMBOL_FS_WILD,
			NAPOLEON_SYMBOL_FS_BONUS,
			NAPOLEON_SYMBOL_FS_BONUS_TWO,
			NAPOLEON_SYMBOL_FS_BONUS_FIVE,
			NAPOLEON_SYMBOL_FS_BONUS_TEN,
			NAPOLEON_SYMBOL_FS_BONUS_TWENTY,
			NAPOLEON_SYMBOL_FS_BONUS_FIFTY,

			/// <summary>
			/// COUNT is 34, the same as NAPOLEON_SYMBOL_COUNT.
			/// </summary>
			COUNT,
			
		}
		
		/// <summary>
		/// Orders the static graphics as tempStringArray and tileMapSymbols are laid out; it leaves
		/// out the five multiplier variants, so its free-spin entries start at 12, e.g.
		/// NAPOLEON_SYMBOL_FS_GARDEN is 13 here but 18 as a symbol ID.
		/// </summary>
		public enum Napoleon_SymbolGraphicEnumsForJSONLoading //should match JSON file
		{
			NAPOLEON_SYMBOL_NAPOLEON_HEAD,
			NAPOLEON_SYMBOL_GARDEN,
			NAPOLEON_SYMBOL_CARRIAGE,
			NAPOLEON_SYMBOL_CROWN,
			NAPOLEON_SYMBOL_BADGE,
			NAPOLEON_SYMBOL_NECKLACE,
			NAPOLEON_SYMBOL_SPADE,
			NAPOLEON_SYMBOL_HEART,
			NAPOLEON_SYMBOL_CLUB,
			NAPOLEON_SYMBOL_DIAMOND,
			NAPOLEON_SYMBOL_WILD,
			NAPOLEON_SYMBOL_BONUS,
			
			NAPOLEON_SYMBOL_FS_NAPOLEON_HEAD,
			NAPOLEON_SYMBOL_FS_GARDEN,
			NAPOLEON_SYMBOL_FS_CARRIAGE,
			NAPOLEON_SYMBOL_FS_CROWN,
			NAPOLEON_SYMBOL_FS_BADGE,
			NAPOLEON_SYMBOL_FS_NECKLACE,
			NAPOLEON_SYMBOL_FS_SPADE,
			NAPOLEON_SYMBOL_FS_HEART,
			NAPOLEON_SYMBOL_FS_CLUB,
			NAPOLEON_SYMBOL_FS_DIAMOND,
			NAPOLEON_SYMBOL_FS_WILD,
			NAPOLEON_SYMBOL_FS_BONUS,
			
			/// <summary>
			/// COUNT is 24, matching the 24 names in tempStringArray and the length given to
			/// tileMapSymbols.
			/// </summary>
			COUNT,
		}
		
		/// <summary>
		/// Version number passed with the bundle name to bundle.Init.
		/// </summary>
		protected static int NapoleonJosephineTORVOVAN5x4SlotGameBundleVersion = 1;
		
		/// <summary>
		/// Per reel, the row at which the bonus-hit animation was last started;
		/// Render5x4SymbolsLayer draws pAnimTileMapBonusHit[reel] only while it is drawing that
		/// row.
		/// </summary>
		protected int[] i_BonusRow;
		/// <summary>
		/// Per reel, set once that reel stops in the current spin; HandleReelLandedEvent runs the
		/// payline and expansion pass only after all five are true, and ResetSpinBasedVariables
		/// clears them.
		/// </summary>
		protected bool[] b_ReelsLanded;
		
		/// <summary>
		/// Base-game expansion flags indexed [reel, row], marking the top row of an expanded head:
		/// a double covers the row and the one after it, a triple covers three rows from it, and a
		/// quadruple is always set at row 3 and drawn between rows 2 and 3. Only rows 1 to 4 are
		/// ever set or cleared.
		/// </summary>
		protected bool[,] b_UseDoubleNapoleon;
		protected bool[,] b_UseTripleNapoleon;		
		protected bool[,] b_UseQuadrupleNapoleon;
		
		/// <summary>
		/// Free-spin copies of the flags above. During free spins only these are cleared each spin,
		/// so base-game expansions stay set for when the overlay switches back to the base flags on
		/// leaving free spins.
		/// </summary>
		protected bool[,] b_UseFSDoubleNapoleon;
		protected bool[,] b_UseFSTripleNapoleon;		
		protected bool[,] b_UseFSQuadrupleNapoleon;
		
		/// <summary>
		/// When true, an expansion on a reel also needs that reel's entry in
		/// binNapoleonCanPayNextReel, which requires heads on three consecutive reels including it.
		/// </summary>
		protected bool bUseBigFatNapoleon = false;
		/// <summary>
		/// Set when the next reel is anticipated for a Napoleon line rather than for bonus symbols;
		/// it picks the anticipation sound and is read once more by the REEL_STOP sound lookup
		/// before HandleReelLandedEvent clears it.
		/// </summary>
		protected bool bAnticipationNapoleon = false;
		/// <summary>
		/// True when the reel that just stopped shows a Napoleon head of either kind; paired with
		/// bAnticipationNapoleon it switches the reel-stop sound.
		/// </summary>
		protected bool bNapoleonJustLanded = false;
		
		// Art Assets
		protected PhantomAssetBundle bundle = null;
		protected Texture2D[] texture2DJsonCompilations = null;
		/// <summary>
		/// Glyph texture for pFontBonusMult, which draws the +N labels on multiplier bonus symbols.
		/// </summary>
		protected Texture2D texture2DBonusFont = null;
		
		// Textures
		protected PhantomTexture pTextMainReelFrame = null;
		/// <summary>
		/// Both frames load the same ReelBackground image; the free-spin one is drawn again over
		/// the main one only while free spins are running.
		/// </summary>
		protected PhantomTexture pTextFSReelFrame = null;
		protected PhantomTexture pTexture_ReelPlateCash = null;
		protected PhantomTexture pTexture_ReelPlateCredits = null;
		protected PhantomTexture pTexture_HelpScreenCash = null;
		protected PhantomTexture pTexture_HelpScreenCredits = null;
		
		// Texture Subdivisions
		protected PhantomTileMap[] tileMapSymbols = null;
		protected PhantomTileMap tileMapAnimatedSymbols = null;
		protected PhantomTileMap tileMapWildAnim = null;
		protected PhantomTileMap tileMapBonusAnim = null;
		protected PhantomTileMap tileMapBonusHit = null;
		/// <summary>
		/// Art for heads spanning two, three and four rows; the per-reel animations below are built
		/// from these.
		/// </summary>
		protected PhantomTileMap tileMapDoubleNapoleonAnimIn = null;
		protected PhantomTileMap tileMapTripleNapoleonAnimIn = null;
		protected PhantomTileMap tileMapQuadrupleNapoleonAnimIn = null;
		/// <summary>
		/// One hit animation per reel, started in HandleReelLandedEvent when a bonus variant lands
		/// and drawn at i_BonusRow.
		/// </summary>
		protected AnimatingTileMap[] pAnimTileMapBonusHit = null;
		/// <summary>
		/// Index [reel, 0] plays the expansion intro and [reel, 1] holds the static expanded head
		/// shown once the intro stops; RenderSymbolOverlayLayer advances all of them every frame.
		/// </summary>
		protected AnimatingTileMap[,] pAnimTileMapDoubleNapoleon = null;
		protected AnimatingTileMap[,] pAnimTileMapTripleNapoleon = null;
		protected AnimatingTileMap[,] pAnimTileMapQuadrupleNapoleon = null;
		
		// Rects
		protected PhantomRect pRectFSReelFrame;
		protected PhantomRect pRectMainReelFrame;
		/// <summary>
		/// Area in which a press or release counts for the free-spin click-to-start prompt in
		/// HandleInput.
		/// </summary>
		protected PhantomRect pRectFullScreen;
		/// <summary>
		/// Draw rect used only for the first paychart page, slightly higher than paychartDrawRect.
		/// </summary>
		protected PhantomRect paychartDrawRectSpec;

		// Samples
		protected PhantomSample pSampleBonusTally = null;
		protected PhantomSample pSampleExpandingNapoleon = null;
		/// <summary>
		/// The loaded free-spin music; GetFreeSpinMusicSoundFilename returns this object, and
		/// m_pSampleFreeSpinMusic is pointed at it after loading.
		/// </summary>
		protected PhantomSample pSampleFreeSpinMusic = null;
		protected PhantomSample pSampleFreeSpinIntro = null;
		protected PhantomSample pSampleStartButton = null;

		// Sprites
		protected PhantomSprite pSpriteDummyTimer;

		// Array of Sprites
		protected PhantomSprite[] pSpriteBonusFont = null;

		// JSON Data
		private PhantomJSONData jsonData;
		
		// Font
		protected PhantomFont pFontBonusMult = null;
		
		/// <summary>
		/// Maps a bonus ID to a display label: only NAPOLEON_FREE_SPIN_IDENTIFIER has one, and
		/// every other ID, the retrigger included, gets an empty string.
		/// </summary>
		public static string GetBonusStatsName(int iUniqueID) 
		{
			switch(iUniqueID)
			{
				
			case NAPOLEON_FREE_SPIN_IDENTIFIER:
				return "Free Spins";
				
			default:
				break;
			}
			
			return string.Empty;
		}
		
		/// <summary>
		/// Sets counts, rects and flag arrays needed before assets load; the base call runs first,
		/// so these assignments come after anything it sets.
		/// </summary>
		public override void InitPreAssetVariables()
		{
		    base.InitPreAssetVariables();
			
			// Matches the 34 entries InitAnimatingTileMaps puts into animatingSymbols.
			animatingSymbolCount = NAPOLEON_SYMBOL_COUNT;
			
			// initialize number of paycharts
			m_iNumberOfPaycharts = 5;
			
			// initialize number of paylines
			m_iNumberOfPaylines = 50;
			// The payline count and the bet count both start at 50, so a new session begins with
			// every line bet; DoBetOnePayline wraps the bet count back to 1 past this number.
			m_iPaylinesBetCount = 50;
			
			// initialize feature bet
			m_iFeatureBet = 0;
			
			// Rects are x, y, width, height as fractions of the screen; the first paychart page is
			// drawn 0.003 higher than the others.
			paychartDrawRectSpec = new PhantomRect(0.045f, 0.147f, .99f, .74f);			
			paychartDrawRect = new PhantomRect(0.045f, 0.150f, .99f, .74f);
			
			// Both reel frames share one rect, so the free-spin frame lands exactly on top of the
			// main frame.
			pRectMainReelFrame = new PhantomRect(0.154f, 0.033f, 0.692f, 0.69f);
			pRectFSReelFrame = new PhantomRect(0.154f, 0.033f, 0.692f, 0.69f);
			
			// Covers the full width and 0.85 of the height starting 0.05 down.
			pRectFullScreen = new PhantomRect(0f, 0.05f, 1f, 0.85f);
			
			// initialize booleans
			b_ReelsLanded = new bool[5] {false, false, false, false, false};
			// Flag arrays are [reel, row] with five rows, leaving room for row indexes 0 to 4
			// although only rows 1 to 4 are touched.
			b_UseDoubleNapoleon = new bool[5, 5] {
				{false, false, false, false, false}, 
				{false, false, false, false, false},
				{false, false, false, false, false},
				{false, false, false, false, false},
				{false, false, false, false, false} };
			b_UseTripleNapoleon = new bool[5, 5] {
				{false, false, false, false, false}, 
				{false, false, false, false, false},
				{false, false, false, false, false},
				{false, false, false, false, false},
				{false, false, false, false, false} };
			b_UseQuadrupleNapoleon = new bool[5, 5] {
				{false, false, false, false, false}, 
				{false, false, false, false, false},
				{false, false, false, false, false},
				{false, false, false, false, false},
				{false, false, false, false, false} };
				
			b_UseFSDoubleNapoleon = new bool[5, 5] {
				{false, false, false, false, false}, 
				{false, false, false, false, false},
				{false, false, false, false, false},
				{false, false, false, false, false},
				{false, false, false, false, false} };
			b_UseFSTripleNapoleon = new bool[5, 5] {
				{false, false, false, false, false}, 
				{false, false, false, false, false},
				{false, false, false, false, false},
				{false, false, false, false, false},
				{false, false, false, false, false} };
			b_UseFSQuadrupleNapoleon = new bool[5, 5] {
				{false, false, false, false, false}, 
				{false, false, false, false, false},
				{false, false, false, false, false},
				{false, false, false, false, false},
				{false, false, false, false, false} };
				
			// initialize int arrays
			i_BonusRow = new int[5];
			
		}
		
		/// <summary>
		/// Adds this game's bundle loading after the base class's own loading steps.
		/// </summary>
		public override void AddInitAssetBundlesMethods()
		{
			base.AddInitAssetBundlesMethods();
			
			InitCoroutineQueue.Add(InitAssetBundles());
		}
		
		/// <summary>
		/// Loads every asset this game needs from one bundle, yielding between loads so the init
		/// queue can resume it later; the work finishes with the bundle unloaded and the queue told
		/// this step is over.
		/// </summary>
		private System.Collections.IEnumerator InitAssetBundles()
		{
            bundle = new PhantomAssetBundle();
			
            bundle.Init("NapoleonJosephine.unity3d", NapoleonJosephineTORVOVAN5x4SlotGameBundleVersion);
			
            // Polls until the bundle reports it is ready, yielding each time rather than blocking.
            while (!bundle.ReadyForLoad())
			{
				yield return null;
			}
			
			// Atlas names: each is loaded as a texture, and the same name array is passed to
			// jsonData.Load with the textures, so textureArray[i] pairs with jsonFilenameArray[i].
			string[] jsonFilenameArray = 
			{
				"HelpScreens1",
				"HelpScreens2",
				"HelpScreens3",
				"Symbols1",
				"Symbols2",
				"Symbols3",
				"Symbols4",
				"Symbols5",
				"Symbols6",
				"Symbols7",
				"Symbols8",
				"Symbols9",
				"Symbols10",
				"Symbols11",
				"Symbols12",
				"Symbols13",
				"Symbols14",
				"Symbols15",
				"Symbols16",
				"Symbols17",
				"Symbols18"
			};
			
			Texture2D[] textureArray = new Texture2D[jsonFilenameArray.Length];

			for( int looper = 0; looper < jsonFilenameArray.Length; looper++ )
			{
				textureArray[looper] = bundle.Load<Texture2D>(jsonFilenameArray[looper]);
				yield return null;
			}
			
			// jsonData has to be filled before the tile maps below and the textures and tile maps
			// built in InitPhantomTextures and InitPhantomTileMaps, all of which look up named
			// regions in it.
			jsonData = new PhantomJSONData();
			
			jsonData.Load(bundle, jsonFilenameArray, "", textureArray);
			yield return null;
			
			// Texture behind pFontBonusMult; InitPhantomFonts reads it, so it must load here
			// first.
			texture2DBonusFont = bundle.Load<Texture2D>("MultiplierFont");
			
			texture2DJsonCompilations = new Texture2D[NAPOLEON_SYMBOL_FS_BADGE];
			
			// texture scale adjustment based on aspect
			pTextMainReelFrame = new PhantomTexture(bundle.Load<Texture2D>("ReelBackground"), 0.584375f, 0.5611111f);
			pTextFSReelFrame = new PhantomTexture(bundle.Load<Texture2D>("ReelBackground"), 0.584375f, 0.5611111f);
			// Base and free-spin reel plates also share one image and one source rect.
			reelPlateDrawable = new PhantomTexture(bundle.Load<Texture2D>("NapoleonandJosephineReelPlate"), 0.75f, 0.69444444f, new PhantomRect(0, 0f, 0.9375f, 0.5859375f));
			freeSpinReelPlateDrawable = new PhantomTexture(bundle.Load<Texture2D>("NapoleonandJosephineReelPlate"), 0.75f, 0.69444444f, new PhantomRect(0, 0f, 0.9375f, 0.5859375f));
			
			// Length NAPOLEON_SYMBOL_FS_HEART is used only as the number 24, matching
			// tempStringArray; this array is indexed by Napoleon_SymbolGraphicEnumsForJSONLoading,
			// not by symbol IDs.
			tileMapSymbols = new PhantomTileMap[NAPOLEON_SYMBOL_FS_HEART];
			
			// Names of the static symbol images in graphic order; the free-spin head, wild and
			// bonus at 12, 22 and 23 reuse the base image names.
			string[] tempStringArray =
			{
				"NapoleonHead",
				"Garden",
				"Carriage",
				"Crown",
				"Badge",
				"Necklace",
				"Spade",
				"Heart",
				"Club",
				"Diamond",
				"Wild",
				"Bonus",
				"NapoleonHead",
				"GardenFS",
				"CarriageFS",
				"CrownFS",
				"BadgeFS",
				"NecklaceFS",
				"SpadeFS",
				"HeartFS",
				"ClubFS",
				"DiamondFS",
				"Wild",
				"Bonus"
			};
			
			// Builds one tile map per graphic, choosing the scale by graphic index.
			for (int a = 0; a < tileMapSymbols.Length; ++a)
			{
				switch (a)
				{
				// Head, wild and bonus graphics, base and free-spin alike, keep scale 1; every
				// other symbol is stretched by 1.024 horizontally and 1.034 vertically.
				case (int)Napoleon_SymbolGraphicEnumsForJSONLoading.NAPOLEON_SYMBOL_NAPOLEON_HEAD:
				case (int)Napoleon_SymbolGraphicEnumsForJSONLoading.NAPOLEON_SYMBOL_WILD:
				case (int)Napoleon_SymbolGraphicEnumsForJSONLoading.NAPOLEON_SYMBOL_BONUS:
				case (int)Napoleon_SymbolGraphicEnumsForJSONLoading.NAPOLEON_SYMBOL_FS_NAPOLEON_HEAD:
				case (int)Napoleon_SymbolGraphicEnumsForJSONLoading.NAPOLEON_SYMBOL_FS_WILD:
				case (int)Napoleon_SymbolGraphicEnumsForJSONLoading.NAPOLEON_SYMBOL_FS_BONUS:
					tileMapSymbols[a] = new PhantomTileMap(jsonData, tempStringArray[a], SCREEN_WIDTH, SCREEN_HEIGHT, 1, 1);
					
					break;
					
				default:
					tileMapSymbols[a] = new PhantomTileMap(jsonData, tempStringArray[a], SCREEN_WIDTH, SCREEN_HEIGHT, 1.024f, 1.034f);
					
					break;
				}
			}
			
			// Each sample is created and then loaded by its name from the same bundle.
			pSampleBonusTally = new PhantomSample();
			pSampleBonusTally.LoadSound(bundle, "BONUS_TALLY");
			pSampleExpandingNapoleon = new PhantomSample();
			pSampleExpandingNapoleon.LoadSound(bundle, "EXPANDING_SYMBOL");
			pSampleFreeSpinIntro = new PhantomSample();
			pSampleFreeSpinIntro.LoadSound(bundle, "FREESPIN_INTRO");
			pSampleStartButton = new PhantomSample();
			pSampleStartButton.LoadSound(bundle, "StartButton");
			pSampleFreeSpinMusic = new PhantomSample();
			pSampleFreeSpinMusic.LoadSound(bundle, "FREESPIN");
			// Points the shared free-spin music field at the sample just loaded, so
			// ResetSpinBasedVariables and StartFreeSpinMusic can use it.
			m_pSampleFreeSpinMusic = GetFreeSpinMusicSoundFilename();
			
			// Called after the last load from the bundle; FlushAllTextures still calls
			// bundle.Flush later.
			bundle.Unload();
			
			// Signals the init queue that this loading step has finished.
			InitCoroutineQueue.EndInitCoroutine();
		}
		
		/// <summary>
		/// Builds the five help pages from the atlas data, matching the five paycharts set in
		/// InitPreAssetVariables.
		/// </summary>
		public override void InitPhantomTextures()
		{
			base.InitPhantomTextures();
			payglass1Drawable = new PhantomTexture(jsonData, "HelpScreen1", SCREEN_WIDTH, SCREEN_HEIGHT);
			payglass2Drawable = new PhantomTexture(jsonData, "HelpScreen2", SCREEN_WIDTH, SCREEN_HEIGHT);
			payglass3Drawable = new PhantomTexture(jsonData, "HelpScreen3", SCREEN_WIDTH, SCREEN_HEIGHT);
			payglass4Drawable = new PhantomTexture(jsonData, "HelpScreen4", SCREEN_WIDTH, SCREEN_HEIGHT);
			payglass5Drawable = new PhantomTexture(jsonData, "HelpScreen5", SCREEN_WIDTH, SCREEN_HEIGHT);
			
		}
		
		public override void InitPhantomTileMaps()
		{
			base.InitPhantomTileMaps();
			// Animation tile maps are found by name prefix in the atlas data and reused by every
			// animation built from them.
			tileMapWildAnim = new PhantomTileMap(jsonData, "Wild_", SCREEN_WIDTH, SCREEN_HEIGHT, 1, 1);
			tileMapBonusAnim = new PhantomTileMap(jsonData, "Bonus01Trigger_", SCREEN_WIDTH, SCREEN_HEIGHT, 1, 1);
			tileMapBonusHit = new PhantomTileMap(jsonData, "Bonus01Hit_", SCREEN_WIDTH, SCREEN_HEIGHT, 1, 1);
			// Expanded-head art is scaled down to about 0.837 by 0.815 to fit the reel column.
			tileMapDoubleNapoleonAnimIn = new PhantomTileMap(jsonData, "H1_2SymbolsHigh_", SCREEN_WIDTH, SCREEN_HEIGHT, 0.837f, 0.817f);
			tileMapTripleNapoleonAnimIn = new PhantomTileMap(jsonData, "H1_3SymbolsHigh_", SCREEN_WIDTH, SCREEN_HEIGHT, 0.837f, 0.815f);
			tileMapQuadrupleNapoleonAnimIn = new PhantomTileMap(jsonData, "H1_4SymbolsHigh_", SCREEN_WIDTH, SCREEN_HEIGHT, 0.837f, 0.815f);
		}
		
		/// <summary>
		/// Needs tileMapSymbols from InitAssetBundles and the animation tile maps from
		/// InitPhantomTileMaps, so it has to run after both.
		/// </summary>
		public override void InitAnimatingTileMaps()
		{
			base.InitAnimatingTileMaps();
			
			// One hit animation and one intro/static pair per expansion size for each of the five
			// reels, so overlapping expansions on different reels animate separately.
			pAnimTileMapBonusHit = new AnimatingTileMap[5];
			pAnimTileMapDoubleNapoleon = new AnimatingTileMap[5, 2];
			pAnimTileMapTripleNapoleon = new AnimatingTileMap[5, 2];
			pAnimTileMapQuadrupleNapoleon = new AnimatingTileMap[5, 2];
			
			for (int a = 0; a < pAnimTileMapBonusHit.Length; ++a)
			{
				// Bonus-hit and expansion-intro animations share one set of timing arguments.
				pAnimTileMapBonusHit[a] = new AnimatingTileMap(tileMapBonusHit, tileMapBonusHit, 0, 0, NAPOLEON_SYMBOL_BONUS, 16, false, .5f, NAPOLEON_SYMBOL_BONUS, 0);
				
				pAnimTileMapDoubleNapoleon[a, 0] = new AnimatingTileMap(tileMapDoubleNapoleonAnimIn, tileMapDoubleNapoleonAnimIn, 0, 0, NAPOLEON_SYMBOL_FS_BONUS_TWO, 16, false, .5f, NAPOLEON_SYMBOL_FS_BONUS_TWO, 0);
				pAnimTileMapTripleNapoleon[a, 0] = new AnimatingTileMap(tileMapTripleNapoleonAnimIn, tileMapTripleNapoleonAnimIn, 0, 0, NAPOLEON_SYMBOL_FS_BONUS_TWO, 16, false, .5f, NAPOLEON_SYMBOL_FS_BONUS_TWO, 0);
				pAnimTileMapQuadrupleNapoleon[a, 0] = new AnimatingTileMap(tileMapQuadrupleNapoleonAnimIn, tileMapQuadrupleNapoleonAnimIn, 0, 0, NAPOLEON_SYMBOL_FS_BONUS_TWO, 16, false, .5f, NAPOLEON_SYMBOL_FS_BONUS_TWO, 0);
				
				// The [reel, 1] entries take a null second map and serve as the static picture
				// drawn after the intro finishes.
				pAnimTileMapDoubleNapoleon[a, 1] = new AnimatingTileMap(tileMapDoubleNapoleonAnimIn, null, NAPOLEON_SYMBOL_FS_BONUS_TWO, 0, 0, 16);
				pAnimTileMapTripleNapoleon[a, 1] = new AnimatingTileMap(tileMapTripleNapoleonAnimIn, null, NAPOLEON_SYMBOL_FS_BONUS_TWO, 0, 0, 16);
				pAnimTileMapQuadrupleNapoleon[a, 1] = new AnimatingTileMap(tileMapQuadrupleNapoleonAnimIn, null, NAPOLEON_SYMBOL_FS_BONUS_TWO, 0, 0, 16);
			}

			// Indexed by symbol ID 0 to 33, but each entry picks its tile map by graphic index, so
			// the two index spaces differ from 12 upward.
			animatingSymbols = new AnimatingTileMap[NAPOLEON_SYMBOL_COUNT];

			// Base symbols 0 to 9 sit at the same index in both spaces and have no animation map.
			animatingSymbols[NAPOLEON_SYMBOL_NAPOLEON_HEAD] = new AnimatingTileMap(tileMapSymbols[NAPOLEON_SYMBOL_NAPOLEON_HEAD], null, 0, 0, 0, 16);
			animatingSymbols[NAPOLEON_SYMBOL_GARDEN] = new AnimatingTileMap(tileMapSymbols[NAPOLEON_SYMBOL_GARDEN], null, 0, 0, 0, 16);
			animatingSymbols[NAPOLEON_SYMBOL_CARRIAGE] = new AnimatingTileMap(tileMapSymbols[NAPOLEON_SYMBOL_CARRIAGE], null, 0, 0, 0, 16);
			animatingSymbols[NAPOLEON_SYMBOL_CROWN] = new AnimatingTileMap(tileMapSymbols[NAPOLEON_SYMBOL_CROWN], null, 0, 0, 0, 16);
			animatingSymbols[NAPOLEON_SYMBOL_BADGE] = new AnimatingTileMap(tileMapSymbols[NAPOLEON_SYMBOL_BADGE], null, 0, 0, 0, 16);
			animatingSymbols[NAPOLEON_SYMBOL_NECKLACE] = new AnimatingTileMap(tileMapSymbols[NAPOLEON_SYMBOL_NECKLACE], null, 0, 0, 0, 16);
			animatingSymbols[NAPOLEON_SYMBOL_SPADE] = new AnimatingTileMap(tileMapSymbols[NAPOLEON_SYMBOL_SPADE], null, 0, 0, 0, 16);
			animatingSymbols[NAPOLEON_SYMBOL_HEART] = new AnimatingTileMap(tileMapSymbols[NAPOLEON_SYMBOL_HEART], null, 0, 0, 0, 16);
			animatingSymbols[NAPOLEON_SYMBOL_CLUB] = new AnimatingTileMap(tileMapSymbols[NAPOLEON_SYMBOL_CLUB], null, 0, 0, 0, 16);
			animatingSymbols[NAPOLEON_SYMBOL_DIAMOND] = new AnimatingTileMap(tileMapSymbols[NAPOLEON_SYMBOL_DIAMOND], null, 0, 0, 0, 16);
			// Wild and plain bonus pair their static tile with a trigger animation.
			animatingSymbols[NAPOLEON_SYMBOL_WILD] = new AnimatingTileMap(tileMapSymbols[NAPOLEON_SYMBOL_WILD], tileMapWildAnim, 0, 1, NAPOLEON_SYMBOL_FS_BONUS_TEN, 16, false, .5f, 1, NAPOLEON_SYMBOL_FS_BONUS_TEN);
			animatingSymbols[NAPOLEON_SYMBOL_BONUS] = new AnimatingTileMap(tileMapSymbols[NAPOLEON_SYMBOL_BONUS], tileMapBonusAnim, 0, 1, 37, 16, false, .5f, 1, 37);
			// The five multiplier variants all draw the plain bonus graphic; their +N labels are
			// added in Render5x4SymbolsLayer.
			animatingSymbols[NAPOLEON_SYMBOL_BONUS_TWO] = new AnimatingTileMap(tileMapSymbols[NAPOLEON_SYMBOL_BONUS], tileMapBonusAnim, 0, 1, 37, 16, false, .5f, 1, 37);
			animatingSymbols[NAPOLEON_SYMBOL_BONUS_FIVE] = new AnimatingTileMap(tileMapSymbols[NAPOLEON_SYMBOL_BONUS], tileMapBonusAnim, 0, 1, 37, 16, false, .5f, 1, 37);
			animatingSymbols[NAPOLEON_SYMBOL_BONUS_TEN] = new AnimatingTileMap(tileMapSymbols[NAPOLEON_SYMBOL_BONUS], tileMapBonusAnim, 0, 1, 37, 16, false, .5f, 1, 37);
			animatingSymbols[NAPOLEON_SYMBOL_BONUS_TWENTY] = new AnimatingTileMap(tileMapSymbols[NAPOLEON_SYMBOL_BONUS], tileMapBonusAnim, 0, 1, 37, 16, false, .5f, 1, 37);
			animatingSymbols[NAPOLEON_SYMBOL_BONUS_FIFTY] = new AnimatingTileMap(tileMapSymbols[NAPOLEON_SYMBOL_BONUS], tileMapBonusAnim, 0, 1, 37, 16, false, .5f, 1, 37);
			
			// Free-spin IDs are offset from graphic indexes, so the constants here serve only as
			// numbers: symbol 17, the free-spin head, takes tileMapSymbols[12], the
			// NAPOLEON_SYMBOL_FS_NAPOLEON_HEAD graphic, and symbol 18 takes tileMapSymbols[13],
			// the GardenFS image.
			animatingSymbols[NAPOLEON_SYMBOL_FS_NAPOLEON_HEAD] = new AnimatingTileMap(tileMapSymbols[NAPOLEON_SYMBOL_BONUS_TWO], null, 0, 0, 0, 16);
			animatingSymbols[NAPOLEON_SYMBOL_FS_GARDEN] = new AnimatingTileMap(tileMapSymbols[NAPOLEON_SYMBOL_BONUS_FIVE], null, 0, 0, 0, 16);
			animatingSymbols[NAPOLEON_SYMBOL_FS_CARRIAGE] = new AnimatingTileMap(tileMapSymbols[NAPOLEON_SYMBOL_BONUS_TEN], null, 0, 0, 0, 16);
			animatingSymbols[NAPOLEON_SYMBOL_FS_CROWN] = new AnimatingTileMap(tileMapSymbols[NAPOLEON_SYMBOL_BONUS_TWENTY], null, 0, 0, 0, 16);
			animatingSymbols[NAPOLEON_SYMBOL_FS_BADGE] = new AnimatingTileMap(tileMapSymbols[NAPOLEON_SYMBOL_BONUS_FIFTY], null, 0, 0, 0, 16);
			animatingSymbols[NAPOLEON_SYMBOL_FS_NECKLACE] = new AnimatingTileMap(tileMapSymbols[NAPOLEON_SYMBOL_FS_NAPOLEON_HEAD], null, 0, 0, 0, 16);
			animatingSymbols[NAPOLEON_SYMBOL_FS_SPADE] = new AnimatingTileMap(tileMapSymbols[NAPOLEON_SYMBOL_FS_GARDEN], null, 0, 0, 0, 16);
			animatingSymbols[NAPOLEON_SYMBOL_FS_HEART] = new AnimatingTileMap(tileMapSymbols[NAPOLEON_SYMBOL_FS_CARRIAGE], null, 0, 0, 0, 16);
			animatingSymbols[NAPOLEON_SYMBOL_FS_CLUB] = new AnimatingTileMap(tileMapSymbols[NAPOLEON_SYMBOL_FS_CROWN], null, 0, 0, 0, 16);
			animatingSymbols[NAPOLEON_SYMBOL_FS_DIAMOND] = new AnimatingTileMap(tileMapSymbols[NAPOLEON_SYMBOL_FS_BADGE], null, 0, 0, 0, 16);
			// Symbol 27, the free-spin wild, takes tileMapSymbols[22], the free-spin wild graphic,
			// with the same wild animation as the base game.
			animatingSymbols[NAPOLEON_SYMBOL_FS_WILD] = new AnimatingTileMap(tileMapSymbols[NAPOLEON_SYMBOL_FS_NECKLACE], tileMapWildAnim, 0, 1, NAPOLEON_SYMBOL_FS_BONUS_TEN, 16, false, .5f, 1, NAPOLEON_SYMBOL_FS_BONUS_TEN);
			// All six free-spin bonus variants draw tileMapSymbols[23], the free-spin bonus
			// graphic.
			animatingSymbols[NAPOLEON_SYMBOL_FS_BONUS] = new AnimatingTileMap(tileMapSymbols[NAPOLEON_SYMBOL_FS_SPADE], tileMapBonusAnim, 0, 1, 37, 16, false, .5f, 1, 37);
			animatingSymbols[NAPOLEON_SYMBOL_FS_BONUS_TWO] = new AnimatingTileMap(tileMapSymbols[NAPOLEON_SYMBOL_FS_SPADE], tileMapBonusAnim, 0, 1, 37, 16, false, .5f, 1, 37);
			animatingSymbols[NAPOLEON_SYMBOL_FS_BONUS_FIVE] = new AnimatingTileMap(tileMapSymbols[NAPOLEON_SYMBOL_FS_SPADE], tileMapBonusAnim, 0, 1, 37, 16, false, .5f, 1, 37);
			animatingSymbols[NAPOLEON_SYMBOL_FS_BONUS_TEN] = new AnimatingTileMap(tileMapSymbols[NAPOLEON_SYMBOL_FS_SPADE], tileMapBonusAnim, 0, 1, 37, 16, false, .5f, 1, 37);
			animatingSymbols[NAPOLEON_SYMBOL_FS_BONUS_TWENTY] = new AnimatingTileMap(tileMapSymbols[NAPOLEON_SYMBOL_FS_SPADE], tileMapBonusAnim, 0, 1, 37, 16, false, .5f, 1, 37);
			animatingSymbols[NAPOLEON_SYMBOL_FS_BONUS_FIFTY] = new AnimatingTileMap(tileMapSymbols[NAPOLEON_SYMBOL_FS_SPADE], tileMapBonusAnim, 0, 1, 37, 16, false, .5f, 1, 37);
			
		}
		
		/// <summary>
		/// Builds the label font from the multiplier texture; the texture must already be loaded by
		/// InitAssetBundles.
		/// </summary>
		public override void InitPhantomFonts()
		{
			base.InitPhantomFonts();
			pFontBonusMult = new PhantomFont(texture2DBonusFont, 1024f, 64);
			
			// Glyph rects are slices laid edge to edge along the texture: '1' starts at 0.0508,
			// exactly where '0' ends, and '2' at 0.0938 = 0.0508 + 0.0430. Only digits and '+'
			// exist, which covers every label from +2 to +50.
			pFontBonusMult.AddCharacter('0', new PhantomRect(0,      0, 0.0508f, 0.9688f));
			pFontBonusMult.AddCharacter('1', new PhantomRect(0.0508f,0, 0.0430f, 0.9688f));
			pFontBonusMult.AddCharacter('2', new PhantomRect(0.0938f,0, 0.0625f, 0.9688f));
			pFontBonusMult.AddCharacter('3', new PhantomRect(0.1563f,0, 0.0547f, 0.9688f));
			pFontBonusMult.AddCharacter('4', new PhantomRect(0.2109f,0, 0.0645f, 0.9688f));
			pFontBonusMult.AddCharacter('5', new PhantomRect(0.2754f,0, 0.0576f, 0.9688f));
			pFontBonusMult.AddCharacter('6', new PhantomRect(0.3330f,0, 0.0527f, 0.9688f));
			pFontBonusMult.AddCharacter('7', new PhantomRect(0.3857f,0, 0.0674f, 0.9688f));
			pFontBonusMult.AddCharacter('8', new PhantomRect(0.4531f,0, 0.0537f, 0.9688f));
			pFontBonusMult.AddCharacter('9', new PhantomRect(0.5068f,0, 0.0537f, 0.9688f));
			pFontBonusMult.AddCharacter('+', new PhantomRect(0.5605f,0, 0.0400f, 0.9688f));
		
		}
		
		public override void InitPhantomTexts()
		{
			base.InitPhantomTexts();
		
		}
		
		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();

			pSpriteBonusFont = new PhantomSprite[5];
			// This sprite serves only as a timer through QueueDummyAction and ActionsComplete; the
			// head tile map just gives it something to be built from.
			pSpriteDummyTimer = new PhantomSprite(tileMapSymbols[NAPOLEON_SYMBOL_NAPOLEON_HEAD]);
			
			for(int a = 0; a < 5; ++a) {
				// One label sprite per reel, reused for each multiplier symbol drawn on that reel.
				pSpriteBonusFont[a] = new PhantomSprite("+", pFontBonusMult);
			}
		}
		
		public override void InitButtons()
		{
			base.InitButtons();
			
			
			// this position is centered
			paychartPrevButtonMORect = new PhantomRect(0.215f, 0.8493f, 0.08f, 0.154f);
			paychartReturnButtonMORect = new PhantomRect(0.38f, 0.8493f, 0.24f, 0.154f);
			paychartNextButtonMORect = new PhantomRect(0.705f, 0.8493f, 0.08f, 0.154f);
			
			// Draw rects sit inside the hover rects above; RenderPaycharts draws a highlight here
			// when the pointer is inside the matching hover rect, and HandleInput fires the button
			// on release there.
			paychartPrevButtonMODrawRect = new PhantomRect(0.216f, 0.8983f, 0.07f, 0.049f);
			paychartReturnButtonMODrawRect = new PhantomRect(0.395f, 0.89629996f, 0.21f, 0.052f);
			paychartNextButtonMODrawRect = new PhantomRect(0.714f, 0.8983f, 0.07f, 0.049f);
			// Panel background drawn under the three paychart buttons.
			paychartButtonPanelDrawRect = new PhantomRect(0.2f, .88416666f, .6f, .09111111f);

		}
		
		public override void InitAllOtherAssets()
		{
			base.InitAllOtherAssets();
		}
		
		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();
		
		}
		
		/// <summary>
		/// InitReels runs before InitReelProbs, which passes slotReels to the math model;
		/// SetSavedReels then snapshots the reels just built.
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
		/// Builds the symbol image table the math model reads; by position, slot 52 holds
		/// NAPOLEON_SYMBOL_BONUS and slot 143 NAPOLEON_SYMBOL_FS_NAPOLEON_HEAD, and every slot not
		/// listed holds 0.
		/// </summary>
		public override void InitMathModel()
		{
			int[] dictionary = new int[248]
			{
				NAPOLEON_SYMBOL_WILD,	0,	0,	0,	0,	0,	0,	0,	// 0-7
				NAPOLEON_SYMBOL_NAPOLEON_HEAD,	NAPOLEON_SYMBOL_GARDEN,	NAPOLEON_SYMBOL_CARRIAGE,	NAPOLEON_SYMBOL_CROWN,	NAPOLEON_SYMBOL_BADGE,	NAPOLEON_SYMBOL_NECKLACE,	NAPOLEON_SYMBOL_SPADE,	NAPOLEON_SYMBOL_HEART,	// 8-15
				NAPOLEON_SYMBOL_CLUB,	NAPOLEON_SYMBOL_DIAMOND,	0,	0,	0,	0,	0,	0,	// 16-23
				0,	0,	0,	0,	0,	0,	0,	0,	// 24-31
				0,	0,	0,	0,	0,	0,	0,	0,	// 32-39
				0,	0,	NAPOLEON_SYMBOL_BONUS,	0,	0,	0,	0,	0,	// 40-47
				0,	0,	0,	0,	NAPOLEON_SYMBOL_BONUS,	NAPOLEON_SYMBOL_BONUS_TWO,	NAPOLEON_SYMBOL_BONUS_TWO,	0,	// 48-55
				NAPOLEON_SYMBOL_BONUS_FIVE,	NAPOLEON_SYMBOL_BONUS_TEN,	NAPOLEON_SYMBOL_BONUS_TWENTY,	NAPOLEON_SYMBOL_BONUS_FIFTY,	0,	0,	0,	0,	// 56-63
				0,	0,	0,	0,	0,	0,	0,	0,	// 64-71
				0,	0,	0,	0,	0,	0,	0,	0,	// 72-79
				0,	0,	0,	0,	0,	0,	0,	0,	// 80-87
				0,	0,	0,	0,	0,	0,	0,	0,	// 88-95
				0,	0,	0,	0,	0,	0,	0,	0,	// 96-103
				0,	0,	0,	0,	0,	0,	0,	0,	// 104-111
				0,	0,	0,	0,	0,	0,	0,	0,	// 112-119
				0,	0,	0,	0,	0,	0,	0,	0,	// 120-127
				0,	0,	0,	0,	0,	0,	0,	NAPOLEON_SYMBOL_FS_WILD,	// 128-135
				0,	0,	0,	0,	0,	0,	0,	NAPOLEON_SYMBOL_FS_NAPOLEON_HEAD,	// 136-143
				NAPOLEON_SYMBOL_FS_GARDEN,	NAPOLEON_SYMBOL_FS_CARRIAGE,	NAPOLEON_SYMBOL_FS_CROWN,	NAPOLEON_SYMBOL_FS_BADGE,	NAPOLEON_SYMBOL_FS_NECKLACE,	NAPOLEON_SYMBOL_FS_SPADE,	NAPOLEON_SYMBOL_FS_HEART,	NAPOLEON_SYMBOL_FS_CLUB,	// 144-151
				NAPOLEON_SYMBOL_FS_DIAMOND,	0,	0,	0,	0,	0,	0,	0,	// 152-159
				0,	0,	0,	0,	0,	NAPOLEON_SYMBOL_FS_BONUS,	0,	0,	// 160-167
				0,	0,	0,	0,	0,	0,	NAPOLEON_SYMBOL_FS_BONUS,	NAPOLEON_SYMBOL_FS_BONUS_TWO,	// 168-175
				NAPOLEON_SYMBOL_FS_BONUS_TWO,	0,	NAPOLEON_SYMBOL_FS_BONUS_FIVE,	NAPOLEON_SYMBOL_FS_BONUS_TEN,	NAPOLEON_SYMBOL_FS_BONUS_TWENTY,	NAPOLEON_SYMBOL_FS_BONUS_FIFTY,	0,	0,	// 176-183
				0,	0,	0,	0,	0,	0,	0,	0,	// 184-191
				0,	0,	0,	0,	0,	0,	0,	0,	// 192-199
				0,	0,	0,	0,	0,	0,	0,	0,	// 200-207
				0,	0,	0,	0,	0,	0,	0,	0,	// 208-215
				0,	0,	0,	0,	0,	0,	0,	0,	// 216-223
				0,	0,	0,	0,	0,	0,	0,	0,	// 224-231
				0,	0,	0,	0,	0,	0,	0,	0,	// 232-239
				0,	0,	0,	0,	0,	0,	0,	0,	// 240-247
			};
			
			// The table is handed over before InitMathVars runs.
			mathModel.SetSymbolImageIndices(dictionary);
			mathModel.InitMathVars();
		}
		
		/// <summary>
		/// Rebinds every animating symbol to the same static tile map chosen in
		/// InitAnimatingTileMaps, using the same graphic-index offsets for the free-spin IDs, with
		/// a null second map.
		/// </summary>
		public override void InitAnimatingTileMapsOnFocus()
		{
			base.InitAnimatingTileMapsOnFocus();
			
			animatingSymbols[NAPOLEON_SYMBOL_NAPOLEON_HEAD].SetPhantomTileMap(tileMapSymbols[NAPOLEON_SYMBOL_NAPOLEON_HEAD], null);
			animatingSymbols[NAPOLEON_SYMBOL_GARDEN].SetPhantomTileMap(tileMapSymbols[NAPOLEON_SYMBOL_GARDEN], null);
			animatingSymbols[NAPOLEON_SYMBOL_CARRIAGE].SetPhantomTileMap(tileMapSymbols[NAPOLEON_SYMBOL_CARRIAGE], null);
			animatingSymbols[NAPOLEON_SYMBOL_CROWN].SetPhantomTileMap(tileMapSymbols[NAPOLEON_SYMBOL_CROWN], null);
			animatingSymbols[NAPOLEON_SYMBOL_BADGE].SetPhantomTileMap(tileMapSymbols[NAPOLEON_SYMBOL_BADGE], null);
			animatingSymbols[NAPOLEON_SYMBOL_NECKLACE].SetPhantomTileMap(tileMapSymbols[NAPOLEON_SYMBOL_NECKLACE], null);
			animatingSymbols[NAPOLEON_SYMBOL_SPADE].SetPhantomTileMap(tileMapSymbols[NAPOLEON_SYMBOL_SPADE], null);
			animatingSymbols[NAPOLEON_SYMBOL_HEART].SetPhantomTileMap(tileMapSymbols[NAPOLEON_SYMBOL_HEART], null);
			animatingSymbols[NAPOLEON_SYMBOL_CLUB].SetPhantomTileMap(tileMapSymbols[NAPOLEON_SYMBOL_CLUB], null);
			animatingSymbols[NAPOLEON_SYMBOL_DIAMOND].SetPhantomTileMap(tileMapSymbols[NAPOLEON_SYMBOL_DIAMOND], null);
			animatingSymbols[NAPOLEON_SYMBOL_WILD].SetPhantomTileMap(tileMapSymbols[NAPOLEON_SYMBOL_WILD], null);
			animatingSymbols[NAPOLEON_SYMBOL_BONUS].SetPhantomTileMap(tileMapSymbols[NAPOLEON_SYMBOL_BONUS], null);
			animatingSymbols[NAPOLEON_SYMBOL_BONUS_TWO].SetPhantomTileMap(tileMapSymbols[NAPOLEON_SYMBOL_BONUS], null);
			animatingSymbols[NAPOLEON_SYMBOL_BONUS_FIVE].SetPhantomTileMap(tileMapSymbols[NAPOLEON_SYMBOL_BONUS], null);
			animatingSymbols[NAPOLEON_SYMBOL_BONUS_TEN].SetPhantomTileMap(tileMapSymbols[NAPOLEON_SYMBOL_BONUS], null);
			animatingSymbols[NAPOLEON_SYMBOL_BONUS_TWENTY].SetPhantomTileMap(tileMapSymbols[NAPOLEON_SYMBOL_BONUS], null);
			animatingSymbols[NAPOLEON_SYMBOL_BONUS_FIFTY].SetPhantomTileMap(tileMapSymbols[NAPOLEON_SYMBOL_BONUS], null);
			
			animatingSymbols[NAPOLEON_SYMBOL_FS_NAPOLEON_HEAD].SetPhantomTileMap(tileMapSymbols[NAPOLEON_SYMBOL_BONUS_TWO], null);
			animatingSymbols[NAPOLEON_SYMBOL_FS_GARDEN].SetPhantomTileMap(tileMapSymbols[NAPOLEON_SYMBOL_BONUS_FIVE], null);
			animatingSymbols[NAPOLEON_SYMBOL_FS_CARRIAGE].SetPhantomTileMap(tileMapSymbols[NAPOLEON_SYMBOL_BONUS_TEN], null);
			animatingSymbols[NAPOLEON_SYMBOL_FS_CROWN].SetPhantomTileMap(tileMapSymbols[NAPOLEON_SYMBOL_BONUS_TWENTY], null);
			animatingSymbols[NAPOLEON_SYMBOL_FS_BADGE].SetPhantomTileMap(tileMapSymbols[NAPOLEON_SYMBOL_BONUS_FIFTY], null);
			animatingSymbols[NAPOLEON_SYMBOL_FS_NECKLACE].SetPhantomTileMap(tileMapSymbols[NAPOLEON_SYMBOL_FS_NAPOLEON_HEAD], null);
			animatingSymbols[NAPOLEON_SYMBOL_FS_SPADE].SetPhantomTileMap(tileMapSymbols[NAPOLEON_SYMBOL_FS_GARDEN], null);
			animatingSymbols[NAPOLEON_SYMBOL_FS_HEART].SetPhantomTileMap(tileMapSymbols[NAPOLEON_SYMBOL_FS_CARRIAGE], null);
			animatingSymbols[NAPOLEON_SYMBOL_FS_CLUB].SetPhantomTileMap(tileMapSymbols[NAPOLEON_SYMBOL_FS_CROWN], null);
			animatingSymbols[NAPOLEON_SYMBOL_FS_DIAMOND].SetPhantomTileMap(tileMapSymbols[NAPOLEON_SYMBOL_FS_BADGE], null);
			animatingSymbols[NAPOLEON_SYMBOL_FS_WILD].SetPhantomTileMap(tileMapSymbols[NAPOLEON_SYMBOL_FS_NECKLACE], null);
			animatingSymbols[NAPOLEON_SYMBOL_FS_BONUS].SetPhantomTileMap(tileMapSymbols[NAPOLEON_SYMBOL_FS_SPADE], null);
			animatingSymbols[NAPOLEON_SYMBOL_FS_BONUS_TWO].SetPhantomTileMap(tileMapSymbols[NAPOLEON_SYMBOL_FS_SPADE], null);
			animatingSymbols[NAPOLEON_SYMBOL_FS_BONUS_FIVE].SetPhantomTileMap(tileMapSymbols[NAPOLEON_SYMBOL_FS_SPADE], null);
			animatingSymbols[NAPOLEON_SYMBOL_FS_BONUS_TEN].SetPhantomTileMap(tileMapSymbols[NAPOLEON_SYMBOL_FS_SPADE], null);
			animatingSymbols[NAPOLEON_SYMBOL_FS_BONUS_TWENTY].SetPhantomTileMap(tileMapSymbols[NAPOLEON_SYMBOL_FS_SPADE], null);
			animatingSymbols[NAPOLEON_SYMBOL_FS_BONUS_FIFTY].SetPhantomTileMap(tileMapSymbols[NAPOLEON_SYMBOL_FS_SPADE], null);
			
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
		/// Besides the base flush, flushes the asset bundle kept in the bundle field.
		/// </summary>
		public override void FlushAllTextures(float fTime)
		{
			base.FlushAllTextures(fTime);

			bundle.Flush();
		}
		
		/// <summary>
		/// Stores the revision keyword string and logs its last-change text at TRIVIAL debug level.
		/// </summary>
		protected override void InitRevInfo()
		{
			revKeywordSubstitionIdString = "$Id: NapoleonJosephineTORVOVAN5x4SlotGame.cs 10932 2013-04-17 14:31:52Z devuser $:";
			PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "File's Last Change: " + GetLastRevInfo());
		}
		
		public override void InitSymbolPays()
		{
			base.InitSymbolPays();
			
			// Ranks 0 to 7 go to the first eight symbol IDs, and each free-spin twin gets its base
			// symbol's rank; club, diamond, wild and bonus entries keep whatever the base call
			// left.
			iSymbolRank[NAPOLEON_SYMBOL_NAPOLEON_HEAD]				= 0;
			iSymbolRank[NAPOLEON_SYMBOL_GARDEN]						= 1;
			iSymbolRank[NAPOLEON_SYMBOL_CARRIAGE]					= 2;
			iSymbolRank[NAPOLEON_SYMBOL_CROWN]						= 3;
			iSymbolRank[NAPOLEON_SYMBOL_BADGE]						= 4;
			iSymbolRank[NAPOLEON_SYMBOL_NECKLACE]					= 5;
			iSymbolRank[NAPOLEON_SYMBOL_SPADE]						= 6;
			iSymbolRank[NAPOLEON_SYMBOL_HEART]						= 7;
			
			
			iSymbolRank[NAPOLEON_SYMBOL_FS_NAPOLEON_HEAD]			= 0;
			iSymbolRank[NAPOLEON_SYMBOL_FS_GARDEN]					= 1;
			iSymbolRank[NAPOLEON_SYMBOL_FS_CARRIAGE]				= 2;
			iSymbolRank[NAPOLEON_SYMBOL_FS_CROWN]					= 3;
			iSymbolRank[NAPOLEON_SYMBOL_FS_BADGE]					= 4;
			iSymbolRank[NAPOLEON_SYMBOL_FS_NECKLACE]				= 5;
			iSymbolRank[NAPOLEON_SYMBOL_FS_SPADE]					= 6;
			iSymbolRank[NAPOLEON_SYMBOL_FS_HEART]					= 7;
			
			// Ranks are set before symbolPays goes to the math model.
			mathModel.InitSymbolPays(symbolPays);
		}

		public override void InitReelProbs()
		{
			base.InitReelProbs();
			
			// The math model fills slotReels after the base class prepares them.
			mathModel.InitReelProbs(slotReels);
		}
		
		public override void InitFreeSpinReelProbs()
		{
			base.InitFreeSpinReelProbs();
			
			mathModel.InitFreeSpinReelProbs(slotReels);
		}
		
		public void SetReelProbs()
		{
			// Called for every base-game spin from ResetSpinBasedVariables.
			mathModel.SetReelProbs(slotReels);
		}
		
		public void SetFreeSpinReelProbs()
		{
			// Called for every free spin from ResetSpinBasedVariables.
			mathModel.SetFreeSpinReelProbs(slotReels);
		}
		
		/// <summary>
		/// Only REEL_STOP returns a sound; it switches to the Napoleon landing sound when the reel
		/// was anticipated for a Napoleon line and a head has just landed on it.
		/// </summary>
		public override PhantomSample GetSlotSoundFilename( SoundTypes eSoundType  )
		{
			switch (eSoundType)
			{
			case SoundTypes.INTRO:
				return null;
			case SoundTypes.LEVER_PULL:
				return null;
			case SoundTypes.REEL_STOP:
				if(bAnticipationNapoleon && bNapoleonJustLanded )
				{
					return GPlus2Anticipation2SymbolLands;
				}
				return reelstop;
			case SoundTypes.SMALL_JACKPOT:
				return null;
			case SoundTypes.LARGE_JACKPOT:
				return null;
			}
			return null;
		}
		
		public override PhantomSample GetStoryboardMusicFilename()
		{
			return null;
		}
		
		public override PhantomSample GetTriggeredFeatureSoundFilename( int triggeringSymbol )
		{
			// Both paths return null, so a triggered feature plays no sound from here.
			if( GetCurrentBonusID() == NAPOLEON_FREE_SPIN_IDENTIFIER )
			{
				return null;
			}
			
			return null;
		}
		
		/// <summary>
		/// Loop beat per counter type: 125 for the generic ding and any unlisted type, 500 for
		/// normal and both jackpot loops.
		/// </summary>
		public override float GetCounterLoopBeatTime( CreditCounterLoopTypes eType )
		{
			switch( eType )
			{
				case CreditCounterLoopTypes.GENERIC_DING:
				{
					return 125.0f;
				}

				case CreditCounterLoopTypes.NORMAL:
				{
					return 500.0f;
				}

				case CreditCounterLoopTypes.SMALL_JACKPOT:
				{
					return 500.0f;
				}

				case CreditCounterLoopTypes.LARGE_JACKPOT:
				{
					return 500.0f;
				}
			}
			
			return 125.0f;
		}

		// RESET_ALL_SPIN_BASED_VARIABLES_BEFORE_EACH_GAME_ID_MARKER
		public override void ResetSpinBasedVariables()
		{
			// Runs before each game: clears the bonus counters and landed flags, clears expansion
			// flags according to mode and loads the matching reel probabilities.
			bonusSymbolsLanded = 0;
			bonusModifierCount = 0;
			
			for(int i = 0; i < 5; i++) {
				b_ReelsLanded[i] = false;
			}
			// Outside free spins, stops any free-spin music still playing and clears every
			// expansion flag, base and free-spin.
			if(!m_bDoingFreeSpins) {
				if (m_pSampleFreeSpinMusic.IsPlaying()) {
					m_pSampleFreeSpinMusic.Stop();
				}
				for(int i = 0; i < 5; i++) {
					// Rows start at 1 because row 0 is never set.
					for( int j = 1; j < 5; j++ ) {
						b_UseDoubleNapoleon[i, j] = false;
						b_UseTripleNapoleon[i, j] = false;
						b_UseQuadrupleNapoleon[i, j] = false;
						b_UseFSDoubleNapoleon[i, j] = false;
						b_UseFSTripleNapoleon[i, j] = false;
						b_UseFSQuadrupleNapoleon[i, j] = false;
					}
				}
			} else {
				// During free spins only the free-spin flags are cleared, so the base-game
				// expansions stay set for when the base reels return.
				for (int i = 0; i < 5; i++) {
					for (int j = 1; j < 5; j++) {
						b_UseFSDoubleNapoleon[i, j] = false;
						b_UseFSTripleNapoleon[i, j] = false;
						b_UseFSQuadrupleNapoleon[i, j] = false;
					}
				}
			}
			// Picks base or free-spin reel probabilities to match the current mode.
			if (!m_bDoingFreeSpins) {
				SetReelProbs();
			} else {
				SetFreeSpinReelProbs();
			}
		}

		public override bool SymbolIsWild( int symbolType )
		{
			// Both the base wild (10) and the free-spin wild (27) count as wild.
			return ( symbolType == (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_WILD || symbolType == (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_WILD );
		}
		
		public override int GetWildSymbol()
		{
			return (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_WILD;
		}
		
		/// <summary>
		/// Free-spin wild, used alongside GetWildSymbol in win animation and Napoleon line checks.
		/// </summary>
		public int GetFSWildSymbol()
		{
			return (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_WILD;
		}

		public override int GetScatterSymbol()
		{
			// Scatter, free-spin and bonus symbol all report the plain base bonus, 11; the
			// multiplier and free-spin variants are counted through GetBonusNum instead.
			return (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_BONUS;
		}
		
		public override int GetFreeSpinSymbol()
		{
			return (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_BONUS;
		}
		
		public override int GetBonusSymbol()
		{
			return (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_BONUS;
		}

		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			// Recounts from the final screen, replacing the running total built reel by reel in
			// HandleReelLandedEvent.
			bonusSymbolsLanded = GetBonusNum();
			
			// Three or more bonuses outside free spins start free spins; during free spins the
			// branch below queues a retrigger instead.
			if (!m_bDoingFreeSpins && bonusSymbolsLanded >= 3)
			{
				// Awards of 50 or more broadcast a special event, e.g. five bonuses with a +20
				// give 50 + 20 = 70.
				if (GetFreeSpinNum(bonusSymbolsLanded) >= 50)
				{
					SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(0, GetFreeSpinNum(bonusSymbolsLanded)));
				}
				
				// Set before the free-spin entry is queued.
				SetFreeSpinWinOffset();
				
				BonusInformation freeSpinBonus = new BonusInformation();
				freeSpinBonus.eTaskType = BonusRoundTasks.FREE_SPINS;
				freeSpinBonus.iUniqueID = NAPOLEON_FREE_SPIN_IDENTIFIER;
				freeSpinBonus.fTimeToShowTriggered = 3000f;
				freeSpinBonus.m_bUsePayoutTaskQueue = true;
				freeSpinBonus.bHideHUDItems = false;
				freeSpinBonus.bNeedsToShowPaylineInfo = false;
				freeSpinBonus.iFreeSpinCount = GetFreeSpinNum(bonusSymbolsLanded);
				freeSpinBonus.line.winningSymbolCount = bonusSymbolsLanded;
				freeSpinBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
				
				// Scans the four visible rows and marks every base bonus variant for highlighting;
				// the retrigger branch also matches the free-spin variants.
				for (int reel = 0; reel < 5; reel++)
				{
					for (int row = 1; row < 5; row++)
					{
						if (GetSymbolImageIndex(reel, row) == NAPOLEON_SYMBOL_BONUS ||
						    GetSymbolImageIndex(reel, row) == NAPOLEON_SYMBOL_BONUS_TWO ||
						    GetSymbolImageIndex(reel, row) == NAPOLEON_SYMBOL_BONUS_FIVE ||
						    GetSymbolImageIndex(reel, row) == NAPOLEON_SYMBOL_BONUS_TEN ||
						    GetSymbolImageIndex(reel, row) == NAPOLEON_SYMBOL_BONUS_TWENTY ||
						    GetSymbolImageIndex(reel, row) == NAPOLEON_SYMBOL_BONUS_FIFTY)
						{
							freeSpinBonus.line.AddSymbolOfInterest(reel, row);
						}
					}
				}
				
				// All six base variants count as winning symbols for this entry.
				freeSpinBonus.line.AddWinningSymbol(NAPOLEON_SYMBOL_BONUS);
				freeSpinBonus.line.AddWinningSymbol(NAPOLEON_SYMBOL_BONUS_TWO);
				freeSpinBonus.line.AddWinningSymbol(NAPOLEON_SYMBOL_BONUS_FIVE);
				freeSpinBonus.line.AddWinningSymbol(NAPOLEON_SYMBOL_BONUS_TEN);
				freeSpinBonus.line.AddWinningSymbol(NAPOLEON_SYMBOL_BONUS_TWENTY);
				freeSpinBonus.line.AddWinningSymbol(NAPOLEON_SYMBOL_BONUS_FIFTY);
				freeSpinBonus.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
				
				AddBonusToQueue(freeSpinBonus, theQueue);
			}
			else if (m_bDoingFreeSpins && bonusSymbolsLanded >= 3)
			{
				// The retrigger chime plays as soon as it is queued.
				ZBELL_03a2.Play();
				
				BonusInformation retriggerBonus = new BonusInformation();
				retriggerBonus.eTaskType = BonusRoundTasks.BONUS;
				retriggerBonus.iUniqueID = NAPOLEON_RETRIGGER_IDENTIFIER;
				// Insta spins shorten the trigger display from 1500 to 10.
				retriggerBonus.fTimeToShowTriggered = bInstaSpinsEnabled ? 10f : 1500f;
				retriggerBonus.m_bUsePayoutTaskQueue = false;
				retriggerBonus.bHideHUDItems = false;
				retriggerBonus.bNeedsToShowPaylineInfo = false;
				// The spin count is also recomputed in InitBonus, which passes it to
				// AdjustNumberOfFreeSpins.
				retriggerBonus.iFreeSpinCount += GetFreeSpinNum(bonusSymbolsLanded);
				retriggerBonus.line.winningSymbolCount = bonusSymbolsLanded;
				retriggerBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
				
				for (int reel = 0; reel < 5; reel++)
				{
					for (int row = 1; row < 5; row++)
					{
						if (GetSymbolImageIndex(reel, row) == NAPOLEON_SYMBOL_BONUS ||
						    GetSymbolImageIndex(reel, row) == NAPOLEON_SYMBOL_BONUS_TWO ||
						    GetSymbolImageIndex(reel, row) == NAPOLEON_SYMBOL_BONUS_FIVE ||
						    GetSymbolImageIndex(reel, row) == NAPOLEON_SYMBOL_BONUS_TEN ||
						    GetSymbolImageIndex(reel, row) == NAPOLEON_SYMBOL_BONUS_TWENTY ||
						    GetSymbolImageIndex(reel, row) == NAPOLEON_SYMBOL_BONUS_FIFTY ||
						    GetSymbolImageIndex(reel, row) == NAPOLEON_SYMBOL_FS_BONUS ||
						    GetSymbolImageIndex(reel, row) == NAPOLEON_SYMBOL_FS_BONUS_TWO ||
						    GetSymbolImageIndex(reel, row) == NAPOLEON_SYMBOL_FS_BONUS_FIVE ||
						    GetSymbolImageIndex(reel, row) == NAPOLEON_SYMBOL_FS_BONUS_TEN ||
						    GetSymbolImageIndex(reel, row) == NAPOLEON_SYMBOL_FS_BONUS_TWENTY ||
						    GetSymbolImageIndex(reel, row) == NAPOLEON_SYMBOL_FS_BONUS_FIFTY)
						{
							retriggerBonus.line.AddSymbolOfInterest(reel, row);
						}
					}
				}
				
				retriggerBonus.line.AddWinningSymbol(NAPOLEON_SYMBOL_BONUS);
				retriggerBonus.line.AddWinningSymbol(NAPOLEON_SYMBOL_BONUS_TWO);
				retriggerBonus.line.AddWinningSymbol(NAPOLEON_SYMBOL_BONUS_FIVE);
				retriggerBonus.line.AddWinningSymbol(NAPOLEON_SYMBOL_BONUS_TEN);
				retriggerBonus.line.AddWinningSymbol(NAPOLEON_SYMBOL_BONUS_TWENTY);
				retriggerBonus.line.AddWinningSymbol(NAPOLEON_SYMBOL_BONUS_FIFTY);
				retriggerBonus.line.AddWinningSymbol(NAPOLEON_SYMBOL_FS_BONUS);
				retriggerBonus.line.AddWinningSymbol(NAPOLEON_SYMBOL_FS_BONUS_TWO);
				retriggerBonus.line.AddWinningSymbol(NAPOLEON_SYMBOL_FS_BONUS_FIVE);
				retriggerBonus.line.AddWinningSymbol(NAPOLEON_SYMBOL_FS_BONUS_TEN);
				retriggerBonus.line.AddWinningSymbol(NAPOLEON_SYMBOL_FS_BONUS_TWENTY);
				retriggerBonus.line.AddWinningSymbol(NAPOLEON_SYMBOL_FS_BONUS_FIFTY);
				retriggerBonus.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
				
				AddBonusToQueue(retriggerBonus, theQueue);
			}
		}
		
		public override void SetAllWinningSymbolsToAnimate()
		{
			// Every symbol returns to idle first, so only the current winning line animates.
			SetAllSymbolsState(SymbolStates.IDLE);
			
			// Guards against an index left over from a list that has since shrunk or been cleared.
			if (m_iCurrentWinningLineIndex >= 0 && m_iCurrentWinningLineIndex < currentWinningLines.Size())
			{
				WinningLineInfo winningLine = currentWinningLines[m_iCurrentWinningLineIndex];
				
				if (winningLine.isBackwardPayline)
				{
					if (winningLine.winningLineType == WinningLineTypes.PAYLINE)
					{
						// A backward line is counted from reel 4 leftward: with winningSymbolCount
						// 3 the loop visits reels 4, 3 and 2.
						for (int reel = 4; reel > 4 - winningLine.winningSymbolCount; reel--)
						{
							int row = SlotUtilityFunctions.GetPaylineShape(winningLine.paylineIndex, m_eSlotType).paylineIndexes[reel];
							int symbol = slotReels[reel].GetReelSymbol(row);
							
							// A position animates if the line pays its symbol type and the line
							// does not pay either head, or if it holds a wild; on a head line only
							// the wilds animate.
							if ((winningLine.IsWinningSymbolType(symbol) && !winningLine.IsWinningSymbolType(NAPOLEON_SYMBOL_NAPOLEON_HEAD) && !winningLine.IsWinningSymbolType(NAPOLEON_SYMBOL_FS_NAPOLEON_HEAD)) ||
							    symbol == GetWildSymbol() || symbol == GetFSWildSymbol())
							{
								slotReels[reel].SetSymbolToAnimate(row);
							}
						}
					}
					else if (winningLine.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
					{
						// Scatter-style wins animate each stored position directly.
						for (int i = 0; i < winningLine.symbolsOfInterest.Size(); i++)
						{
							SlotSymbolPosition position = winningLine.symbolsOfInterest[i];
							slotReels[position.reel].SetSymbolToAnimate(position.row);
						}
					}
				}
				else if (winningLine.winningLineType == WinningLineTypes.PAYLINE)
				{
					// A forward line is counted from reel 0 rightward over winningSymbolCount
					// reels.
					for (int reel = 0; reel < winningLine.winningSymbolCount; reel++)
					{
						int row = SlotUtilityFunctions.GetPaylineShape(winningLine.paylineIndex, m_eSlotType).paylineIndexes[reel];
						int symbol = slotReels[reel].GetReelSymbol(row);
						
						if ((winningLine.IsWinningSymbolType(symbol) && !winningLine.IsWinningSymbolType(NAPOLEON_SYMBOL_NAPOLEON_HEAD) && !winningLine.IsWinningSymbolType(NAPOLEON_SYMBOL_FS_NAPOLEON_HEAD)) ||
						    symbol == GetWildSymbol() || symbol == GetFSWildSymbol())
						{
							slotReels[reel].SetSymbolToAnimate(row);
						}
					}
				}
				else if (winningLine.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
				{
					for (int i = 0; i < winningLine.symbolsOfInterest.Size(); i++)
					{
						SlotSymbolPosition position = winningLine.symbolsOfInterest[i];
						slotReels[position.reel].SetSymbolToAnimate(position.row);
					}
				}
			}
		}

		protected int GetBonusNum()
		{
			// Totals all twelve bonus variants, base and free-spin, across the whole screen.
			return (GetTotalNumberOfSymbolsOnReels((int)NapoleonSymbolEnum.NAPOLEON_SYMBOL_BONUS) +
			        GetTotalNumberOfSymbolsOnReels((int)NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS) +
			        GetTotalNumberOfSymbolsOnReels((int)NapoleonSymbolEnum.NAPOLEON_SYMBOL_BONUS_TWO) +
			        GetTotalNumberOfSymbolsOnReels((int)NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS_TWO) +
			        GetTotalNumberOfSymbolsOnReels((int)NapoleonSymbolEnum.NAPOLEON_SYMBOL_BONUS_FIVE) +
			        GetTotalNumberOfSymbolsOnReels((int)NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS_FIVE) +
			        GetTotalNumberOfSymbolsOnReels((int)NapoleonSymbolEnum.NAPOLEON_SYMBOL_BONUS_TEN) +
			        GetTotalNumberOfSymbolsOnReels((int)NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS_TEN) + 
			        GetTotalNumberOfSymbolsOnReels((int)NapoleonSymbolEnum.NAPOLEON_SYMBOL_BONUS_TWENTY) +
			        GetTotalNumberOfSymbolsOnReels((int)NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS_TWENTY) +
			        GetTotalNumberOfSymbolsOnReels((int)NapoleonSymbolEnum.NAPOLEON_SYMBOL_BONUS_FIFTY) +
			        GetTotalNumberOfSymbolsOnReels((int)NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS_FIFTY));
		}
		
		/// <summary>
		/// Same count limited to reels before curReel: curReel 3 sums reels 0, 1 and 2, and curReel
		/// 0 gives 0.
		/// </summary>
		protected int GetBonusNum(int curReel)
		{
			int bonusNum = 0;
			for (int i = 0; i < curReel; ++i)
			{
				bonusNum += (GetNumberOfSymbolsOnReel(i, (int)NapoleonSymbolEnum.NAPOLEON_SYMBOL_BONUS, false) + 
				             GetNumberOfSymbolsOnReel(i, (int)NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS, false) +
				             GetNumberOfSymbolsOnReel(i, (int)NapoleonSymbolEnum.NAPOLEON_SYMBOL_BONUS_TWO, false) +
				             GetNumberOfSymbolsOnReel(i, (int)NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS_TWO, false) +
				             GetNumberOfSymbolsOnReel(i, (int)NapoleonSymbolEnum.NAPOLEON_SYMBOL_BONUS_FIVE, false) +
				             GetNumberOfSymbolsOnReel(i, (int)NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS_FIVE, false) +
				             GetNumberOfSymbolsOnReel(i, (int)NapoleonSymbolEnum.NAPOLEON_SYMBOL_BONUS_TEN, false) +
				             GetNumberOfSymbolsOnReel(i, (int)NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS_TEN, false) + 
				             GetNumberOfSymbolsOnReel(i, (int)NapoleonSymbolEnum.NAPOLEON_SYMBOL_BONUS_TWENTY, false) +
				             GetNumberOfSymbolsOnReel(i, (int)NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS_TWENTY, false) +
				             GetNumberOfSymbolsOnReel(i, (int)NapoleonSymbolEnum.NAPOLEON_SYMBOL_BONUS_FIFTY, false) +
				             GetNumberOfSymbolsOnReel(i, (int)NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS_FIFTY, false));
			}
			return bonusNum;
		}
		
		public override bool SymbolPaysBackwards( int symbol )
		{
			// Heads and wilds, base and free-spin, are the symbols that pay from right to left.
			return (symbol == (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_NAPOLEON_HEAD	||
			        symbol == (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_NAPOLEON_HEAD	||
			        symbol == (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_WILD ||
			        symbol == (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_WILD);
		}
		
		protected int GetFreeSpinNum(int numBonus)
		{
			// Resets and rebuilds the field, so each call also changes bonusModifierCount.
			bonusModifierCount = 0;
			// Each reel adds each multiplier value at most once, however many of that variant it
			// shows: a +5 on reel 1 and a +10 on reel 3 give 15.
			for (int i = 0; i < 5; ++i)
			{
				if (GetNumberOfSymbolsOnReel(i, (int)NapoleonSymbolEnum.NAPOLEON_SYMBOL_BONUS_TWO, false) > 0 ||	
				    GetNumberOfSymbolsOnReel(i, (int)NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS_TWO, false) > 0)
				{
					bonusModifierCount = bonusModifierCount + 2;
				}
				if (GetNumberOfSymbolsOnReel(i, (int)NapoleonSymbolEnum.NAPOLEON_SYMBOL_BONUS_FIVE, false) > 0 ||
				    GetNumberOfSymbolsOnReel(i, (int)NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS_FIVE, false) > 0)
				{
					bonusModifierCount = bonusModifierCount + 5;
				}
				if (GetNumberOfSymbolsOnReel(i, (int)NapoleonSymbolEnum.NAPOLEON_SYMBOL_BONUS_TEN, false) > 0 ||
				    GetNumberOfSymbolsOnReel(i, (int)NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS_TEN, false) > 0)
				{
					bonusModifierCount = bonusModifierCount + 10;
				}
				if (GetNumberOfSymbolsOnReel(i, (int)NapoleonSymbolEnum.NAPOLEON_SYMBOL_BONUS_TWENTY, false) > 0 ||
				    GetNumberOfSymbolsOnReel(i, (int)NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS_TWENTY, false) > 0)
				{
					bonusModifierCount = bonusModifierCount + 20;
				}
				if (GetNumberOfSymbolsOnReel(i, (int)NapoleonSymbolEnum.NAPOLEON_SYMBOL_BONUS_FIFTY, false) > 0 ||
				    GetNumberOfSymbolsOnReel(i, (int)NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS_FIFTY, false) > 0)
				{
					bonusModifierCount = bonusModifierCount + 50;
				}
			}
			// The base award follows the total bonus count: 3 gives 10, 4 gives 20 and 5 gives 50,
			// so three bonuses with a +5 and a +10 give 25; any other count, 6 or more included,
			// returns 0 even with multipliers.
			if (numBonus == 3)
			{
				return 10 + bonusModifierCount;
			}
			else if (numBonus == 4)
			{
				return 20 + bonusModifierCount;
			}
			else if (numBonus == 5)
			{
				return 50 + bonusModifierCount;
			}
			else
				return 0;
		}

		public override void RenderReelPlateLayer()
		{
			if( SlotGame.CONFIG_drawCaseTexture )
			{
				// Case texture is drawn first when the config asks for it, under everything else.
				slotCaseDrawable.DrawMid( 0.5f, 0.5f, null );
			} 
			
			// Shrinks the plate to 81% of its usual height and shifts it by -0.03 vertically in
			// every state.
			float readPlateAdj = .81f;
			float yOffset = -0.03f;
			
			// Two transforms share the scale; the base one stays opaque while the other carries
			// the fade alpha.
			RenderTransform baseReelPlateTransform = new RenderTransform();
			baseReelPlateTransform.xScale = FiveReelSlotGame.reelPlateXScale;
			baseReelPlateTransform.yScale = FiveReelSlotGame.reelPlateYScale * readPlateAdj;
			
			RenderTransform reelPlateTransform = new RenderTransform();
			reelPlateTransform.xScale = FiveReelSlotGame.reelPlateXScale;
			reelPlateTransform.yScale = FiveReelSlotGame.reelPlateYScale * readPlateAdj;
			
			if( m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED )
			{
				// Alpha grows with time in this state: 1000 ms gives 0.5 and 2000 ms or more gives
				// 1, fading the free-spin plate in over the opaque base plate.
				reelPlateTransform.color.a = Mathf.Min(Mathf.Max(new float[] { GetLastStateUpdateTimeMS() / 2000f }), 1.0f );
				
				if ( reelPlateDrawable != null )
				{
					reelPlateDrawable.DrawMid( SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x +FiveReelSlotGame.reelPlateXOffset, 
					                          SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y + FiveReelSlotGame.reelPlateYOffset + yOffset,
					                          baseReelPlateTransform);
				}
				
				if ( freeSpinReelPlateDrawable != null )
				{
					freeSpinReelPlateDrawable.DrawMid( SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x +FiveReelSlotGame.reelPlateXOffset,
					                                  SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y + FiveReelSlotGame.reelPlateYOffset + yOffset,
					                                  reelPlateTransform );
				}
			}
			else if( m_eGameState == GameStates.TRANSITION_OUT_OF_FREE_SPINS )
			{
				// The reverse: free-spin plate alpha falls from 1 to 0 over the first 2000 ms of
				// the exit state while the base plate stays opaque beneath.
				reelPlateTransform.color.a = 1 - Mathf.Min(Mathf.Max(new float[] { GetLastStateUpdateTimeMS() / 2000f }), 1.0f );
				
				if ( reelPlateDrawable != null )
				{
					reelPlateDrawable.DrawMid( SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x +FiveReelSlotGame.reelPlateXOffset, 
					                          SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y + FiveReelSlotGame.reelPlateYOffset + yOffset,
					                          baseReelPlateTransform );
				}
				
				if ( freeSpinReelPlateDrawable != null )
				{
					freeSpinReelPlateDrawable.DrawMid( SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x +FiveReelSlotGame.reelPlateXOffset,
					                                  SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y + FiveReelSlotGame.reelPlateYOffset + yOffset,
					                                  reelPlateTransform );
				}
			}
			else if( m_bDoingFreeSpins )
			{
				
				// During free spins the free-spin plate is drawn opaque, falling back to the base
				// plate only when it is missing.
				if ( freeSpinReelPlateDrawable != null )
				{
					freeSpinReelPlateDrawable.DrawMid( SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x + FiveReelSlotGame.reelPlateXOffset,
					                                  SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y + FiveReelSlotGame.reelPlateYOffset + yOffset,
					                                  baseReelPlateTransform );
				}
				else if ( reelPlateDrawable != null )
				{
					reelPlateDrawable.DrawMid( SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x +FiveReelSlotGame.reelPlateXOffset, 
					                          SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y + FiveReelSlotGame.reelPlateYOffset + yOffset,
					                          baseReelPlateTransform );
				}
				
				
			}
			else
			{
				if ( reelPlateDrawable != null )
				{
					reelPlateDrawable.DrawMid( SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x +FiveReelSlotGame.reelPlateXOffset, 
					                          SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y + FiveReelSlotGame.reelPlateYOffset + yOffset,
					                          baseReelPlateTransform );
				}
				
			}
		}
		
		public override void RenderPreSymbolLayer()
		{
			RenderTransform transform = new RenderTransform();
			transform.xScale = xTransScale;
			transform.yScale = yTransScale;
			
			// At full scale both frames use their stored rects unchanged.
			if (xTransScale > 0.99)
			{
				pTextMainReelFrame.Draw(pRectMainReelFrame, transform);
				
				if (m_bDoingFreeSpins)
				{
					pTextFSReelFrame.Draw(pRectFSReelFrame, transform);
				}
			}
			else
			{
				// Scaled-down reels push the frame's y by 0.31944445 times the shrink: at
				// yTransScale 0.5 that adds about 0.1597.
				pTextMainReelFrame.Draw(new PhantomRect(pRectMainReelFrame.x, pRectMainReelFrame.y + 0.31944445f * (1 - yTransScale), pRectMainReelFrame.w, pRectMainReelFrame.h), transform);
				
				if (m_bDoingFreeSpins)
				{
					pTextFSReelFrame.Draw(new PhantomRect(pRectFSReelFrame.x, pRectFSReelFrame.y + 0.31944445f * (1 - yTransScale), pRectFSReelFrame.w, pRectFSReelFrame.h), transform);
				}
			}
			
		}

		// DRAW_DISPATCH_METHOD_ID_MARKER
		public override void Draw()
		{
			// While a bonus is shown, RenderBonusRound decides what to draw instead of the usual
			// reel stack.
			if( m_eRenderState == RenderStates.SHOWING_BONUS )
			{
				RenderBonusRound();
			}
			else
			{
				// Layers are drawn back to front in this order; in the paychart state the reels
				// appear underneath only when drawSlotInPaycharts is set, and otherwise only the
				// skittle renderer and highlighter are updated.
				if( TORVOVANFiveReelSlotGame.drawSlotInPaycharts || m_eRenderState != RenderStates.SHOWING_PAYCHARTS )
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
				else {

					skittleRenderer.Update();
					highlighter.Update();
				}
			}
			
			if( m_eRenderState == RenderStates.SHOWING_PAYCHARTS )
			{
				// The current draw region is saved so the help-screen sub-region used for
				// paycharts can be undone afterwards.
				PhantomRect currentRect = DrawUtils.GetDrawRegionRect();
				
				if( TORVOVANFiveReelSlotGame.useHelpScreenSubRegion )
				{
					DrawUtils.SetDrawRegion( TORVOVANFiveReelSlotGame.helpScreenSubRegion );
				}
				
				RenderPaycharts();
				if( TORVOVANFiveReelSlotGame.useHelpScreenSubRegion )
				{
					DrawUtils.SetDrawRegion( currentRect );
				}
			}
		}
		
		public override void RenderBonusRound()
		{
			// The free-spin bonus draws nothing here; the normal-reels and retrigger IDs draw the
			// full reel stack, so a retrigger shows over live reels.
			if( GetCurrentBonusID() == NAPOLEON_FREE_SPIN_IDENTIFIER )
			{
			}
			else if( GetCurrentBonusID() == NAPOLEON_NORMAL_REELS_IDENTIFIER || GetCurrentBonusID() == NAPOLEON_RETRIGGER_IDENTIFIER)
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
		}
		
		public override void RenderPaylineLayer()
		{			
			//hide the paylines during the normal insta spins 
			if( bInstaSpinsEnabled == true )
			{
				// Returning here also skips highlighter.Update below.
				return;
			}
			
			if (m_bShowingSolidPaylines == true && m_eGameState == GameStates.PLACING_BETS && m_iPaylinesBetCount > 0)
			{
				for (int a = 0; a < m_iPaylinesBetCount; ++a)
				{
					paylineRenderer.DrawPayline(a, 0, 0, true);
				}
			}
			else if (m_eGameState == GameStates.SHOWING_PAYOUTS || m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
			{
				// Only the line at m_iCurrentWinningLineIndex is drawn, reversed for lines paid
				// from the right.
				if (m_iCurrentWinningLineIndex >= 0 && currentWinningLines.Size() > 0)
				{
					WinningLineInfo currentDrawingInfo = currentWinningLines[m_iCurrentWinningLineIndex ];
					if (currentDrawingInfo.winningLineType == WinningLineTypes.PAYLINE)
					{
						if (currentDrawingInfo.isBackwardPayline == true)
						{
							// a line paid from the right comes in from reel 4
							paylineRenderer.DrawReversePayline(currentDrawingInfo.paylineIndex, currentDrawingInfo.winningSymbolCount, currentDrawingInfo.creditsWon, false);
						}
						else
						{
							paylineRenderer.DrawPayline(currentDrawingInfo.paylineIndex, currentDrawingInfo.winningSymbolCount, currentDrawingInfo.creditsWon, false);
						}
					}
				}
			}
			else if (m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED)
			{ 
			}
			else if (m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED)
			{
			}
			
			highlighter.Update();
			
			if (m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED)
			{
			}
			else if (m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED)
			{
			}
			else if (m_eGameState == GameStates.SHOWING_PAYOUTS || m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
			{
				if (m_iCurrentWinningLineIndex >= 0 && currentWinningLines.Size() > 0)
				{
					WinningLineInfo currentDrawingInfo = currentWinningLines[m_iCurrentWinningLineIndex ];
					if (currentDrawingInfo.winningLineType == WinningLineTypes.PAYLINE)
					{
						if (currentDrawingInfo.isBackwardPayline == true)
						{
							highlighter.CreateReverseHighlight(currentDrawingInfo.paylineIndex, currentDrawingInfo.winningSymbolCount);
						}
						else
						{
							highlighter.CreateHighlight(currentDrawingInfo.paylineIndex, currentDrawingInfo.winningSymbolCount);
						}
						
						// Highlights are drawn only at full reel scale, not while the reels are
						// scaled down.
						if (xTransScale == 1.0f)
						{
							highlighter.Draw();
						}
					}
				}
			}
		}//end methods
		
		public override void RenderSymbolOverlayLayer()
		{
			base.RenderSymbolOverlayLayer();
			
			float fSymX = 0;
			float fSymY = 0;

			RenderTransform transform = new RenderTransform();
			
			// Every intro and static animation advances each frame before any drawing, whether or
			// not its flag is set.
			for(int a = 0; a < 5; a++)
			{
				pAnimTileMapDoubleNapoleon[a, 0].Update();
				pAnimTileMapTripleNapoleon[a, 0].Update();
				pAnimTileMapQuadrupleNapoleon[a, 0].Update();
				
				pAnimTileMapDoubleNapoleon[a, 1].Update();
				pAnimTileMapTripleNapoleon[a, 1].Update();
				pAnimTileMapQuadrupleNapoleon[a, 1].Update();
				
				// Base-game flags are drawn outside free spins, and also during the exit state
				// once pSpriteDummyTimer reports its actions complete; otherwise the free-spin
				// flags are drawn.
				if (!m_bDoingFreeSpins || (m_bDoingFreeSpins && pSpriteDummyTimer.ActionsComplete() && m_eGameState == GameStates.TRANSITION_OUT_OF_FREE_SPINS))
				{
				for(int b = 1; b < 5; b++) 
				{
					if(slotReels[a].iFadeState == ReelFadeStates.INVISIBLE || slotReels[a].slotSymbolAnimStates[b] == SymbolAnimStates.INVISIBLE)
						continue;
					
					if(slotReels[a].iFadeState == ReelFadeStates.FADE_IN)
					{
						// Alpha follows the reel fade: 250 ms into a 500 ms fade-in gives 0.5, and
						// the result is clamped to 0 to 1 below.
						transform.color.a = (PhantomUtil.PhantomGetTimeMS() - slotReels[a].fFadeTimer) / slotReels[a].fFadeLength;
					}
					else if(slotReels[a].iFadeState == ReelFadeStates.FADE_OUT)
					{
						transform.color.a = 1.0f - (PhantomUtil.PhantomGetTimeMS() - slotReels[a].fFadeTimer) / slotReels[a].fFadeLength;
					}
					else
					{
						transform.color.a = 1.0f;
					}
					
					if(transform.color.a > 1.0f)
					{
						transform.color.a = 1.0f;
					}
					else if(transform.color.a < 0.0f)
					{
						transform.color.a = 0.0f;
					}
						
					// Neighbouring row centres set where a multi-row head is placed.
					PhantomPoint coordPrev = GetScalableSymbolMidPosition(a, b-1, m_eSlotType);
					
					PhantomPoint coordCurrent = GetScalableSymbolMidPosition(a, b, m_eSlotType);
					
					PhantomPoint coordNext = GetScalableSymbolMidPosition(a, b+1, m_eSlotType);
					
					fSymX = coordCurrent.x;
					fSymY = coordCurrent.y + slotReels[a].fCurrentYOffset;
					
					transform.xScale = xTransScale;
					transform.yScale = yTransScale;
					
					if(b_UseDoubleNapoleon[a, b])
					{
						// A double flagged at row 2 is centred halfway between rows 2 and 3.
						fSymY = ((coordCurrent.y + coordNext.y) / 2) + slotReels[a].fCurrentYOffset;
						// The intro plays while it animates; after it ends the static head from
						// [reel, 1] takes its place.
						if (pAnimTileMapDoubleNapoleon[a, 0].IsAnimating())
						{
							pAnimTileMapDoubleNapoleon[a, 0].DrawMid(fSymX, fSymY, true, transform);
						}
						else
						{
							pAnimTileMapDoubleNapoleon[a, 1].DrawMid(fSymX, fSymY, false, transform);
						}
					}
					else if(b_UseTripleNapoleon[a, b])
					{
						// A triple flagged at row 1 is centred on row 2, spanning rows 1 to 3.
						fSymY = coordNext.y + slotReels[a].fCurrentYOffset;
						if (pAnimTileMapTripleNapoleon[a, 0].IsAnimating())
						{
							pAnimTileMapTripleNapoleon[a, 0].DrawMid(fSymX, fSymY, true, transform);
						}
						else
						{
							pAnimTileMapTripleNapoleon[a, 1].DrawMid(fSymX, fSymY, false, transform);
						}
					}
					else if(b_UseQuadrupleNapoleon[a, b])
					{
						// A quadruple is flagged at row 3 and centred halfway between rows 3 and
						// 2, spanning rows 1 to 4.
						fSymY = ((coordCurrent.y + coordPrev.y) / 2) + slotReels[a].fCurrentYOffset;
						if (pAnimTileMapQuadrupleNapoleon[a, 0].IsAnimating())
						{
							pAnimTileMapQuadrupleNapoleon[a, 0].DrawMid(fSymX, fSymY, true, transform);
						}
						else
						{
							pAnimTileMapQuadrupleNapoleon[a, 1].DrawMid(fSymX, fSymY, false, transform);
						}
					}
				}
				}
				else {
					// Free-spin branch: same placement rules using the free-spin flags and the
					// same per-reel animation objects.
					for (int b = 1; b < 5; b++)
					{
						if (slotReels[a].iFadeState == ReelFadeStates.INVISIBLE || slotReels[a].slotSymbolAnimStates[b] == SymbolAnimStates.INVISIBLE)
							continue;
						
						if (slotReels[a].iFadeState == ReelFadeStates.FADE_IN)
						{
							transform.color.a = (PhantomUtil.PhantomGetTimeMS() - slotReels[a].fFadeTimer) / slotReels[a].fFadeLength;
						}
						else if (slotReels[a].iFadeState == ReelFadeStates.FADE_OUT)
						{
							transform.color.a = 1.0f - (PhantomUtil.PhantomGetTimeMS() - slotReels[a].fFadeTimer) / slotReels[a].fFadeLength;
						}
						else
						{
							transform.color.a = 1.0f;
						}
						
						if (transform.color.a > 1.0f)
						{transform.color.a = 1.0f;
						}
						else if (transform.color.a < 0.0f)
						{
							transform.color.a = 0.0f;
						}
						
						PhantomPoint coordPrev = GetScalableSymbolMidPosition(a, b - 1, m_eSlotType);
						
						PhantomPoint coordCurrent = GetScalableSymbolMidPosition(a, b, m_eSlotType);
						
						PhantomPoint coordNext = GetScalableSymbolMidPosition(a, b + 1, m_eSlotType);
						
						fSymX = coordCurrent.x;
						fSymY = coordCurrent.y + slotReels[a].fCurrentYOffset;
						
						transform.xScale = xTransScale;
						transform.yScale = yTransScale;
						
						if (b_UseFSDoubleNapoleon[a, b])
						{
							fSymY = ((coordCurrent.y + coordNext.y) / 2) + slotReels[a].fCurrentYOffset;
							if (pAnimTileMapDoubleNapoleon[a, 0].IsAnimating())
							{
								pAnimTileMapDoubleNapoleon[a, 0].DrawMid(fSymX, fSymY, true, transform);
							}
							else
							{
								pAnimTileMapDoubleNapoleon[a, 1].DrawMid(fSymX, fSymY, false, transform);
							}
						}
						else if (b_UseFSTripleNapoleon[a, b])
						{
							fSymY = coordNext.y + slotReels[a].fCurrentYOffset;
							if (pAnimTileMapTripleNapoleon[a, 0].IsAnimating())
							{
								pAnimTileMapTripleNapoleon[a, 0].DrawMid(fSymX, fSymY, true, transform);
							}
							else
							{
								pAnimTileMapTripleNapoleon[a, 1].DrawMid(fSymX, fSymY, false, transform);
							}
						}
						else if (b_UseFSQuadrupleNapoleon[a, b])
						{
							fSymY = ((coordCurrent.y + coordPrev.y) / 2) + slotReels[a].fCurrentYOffset;
							if (pAnimTileMapQuadrupleNapoleon[a, 0].IsAnimating())
							{
								pAnimTileMapQuadrupleNapoleon[a, 0].DrawMid(fSymX, fSymY, true, transform);
							}
							else
							{
								pAnimTileMapQuadrupleNapoleon[a, 1].DrawMid(fSymX, fSymY, false, transform);
							}
						}
					}
				}
			}
		}
		
		public override void RenderPaycharts()
		{
			if( useBaseClassFunctionality )
			{
				base.RenderPaycharts();
			}
			else
			{
				if( m_iCurrentPaychartIndex == 0 )				///page 1
				{
					// The first page uses the rect set slightly higher in InitPreAssetVariables.
					payglass1Drawable.Draw(paychartDrawRectSpec);
				}
				else if( m_iCurrentPaychartIndex == 1 )
				{
					payglass2Drawable.Draw(paychartDrawRect);
				}
				else if( m_iCurrentPaychartIndex == 2 )
				{
					payglass3Drawable.Draw(paychartDrawRect);
				}
				else if( m_iCurrentPaychartIndex == 3 )
				{
					payglass4Drawable.Draw(paychartDrawRect);
				}
				else if( m_iCurrentPaychartIndex == 4 )
				{
					payglass5Drawable.Draw(paychartDrawRect);
				}
				else if( m_iCurrentPaychartIndex == 5 )
				{
					payglass6Drawable.Draw(paychartDrawRect);
				}
				else if( m_iCurrentPaychartIndex == 6 )
				{
					payglass7Drawable.Draw(paychartDrawRect);
				}
				else if( m_iCurrentPaychartIndex == 7 )
				{
					payglass8Drawable.Draw(paychartDrawRect);
				}
				else if( m_iCurrentPaychartIndex == 8 )				///page 9
				{
					payglass9Drawable.Draw(paychartDrawRect);
				}
				else if( m_iCurrentPaychartIndex == 9 )
				{
					payglass10Drawable.Draw(paychartDrawRect);
				}
				else if( m_iCurrentPaychartIndex == 10 )
				{
					payglass11Drawable.Draw(paychartDrawRect);
				}
				
				// Button panel first, then at most one hover highlight over it.
				paychartButtonPanelDrawable.Draw(paychartButtonPanelDrawRect, paychartButtonPanelUVRect);
				PhantomPoint m_pMouseCoord = PhantomUtil.GetCurrentMouseCoord();
				
				// On Android and iOS a highlight shows only while a touch is down; in the editor
				// and web player it follows the pointer.
				if( Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer )
				{
					if( paychartPrevButtonMORect.Contains(m_pMouseCoord) && Input.touches.Length > 0 )
					{
						paychartButtonPanelDrawable.Draw(paychartPrevButtonMODrawRect, paychartPrevButtonMOUVRect);
					}
					else if( paychartReturnButtonMORect.Contains(m_pMouseCoord) && Input.touches.Length > 0 )
					{							
						paychartButtonPanelDrawable.Draw(paychartReturnButtonMODrawRect, paychartReturnButtonMOUVRect);
					}
					else if( paychartNextButtonMORect.Contains(m_pMouseCoord) && Input.touches.Length > 0 )
					{
						paychartButtonPanelDrawable.Draw(paychartNextButtonMODrawRect, paychartNextButtonMOUVRect);
					}
				}
				
				if( Application.isEditor || Application.isWebPlayer )
				{
					if( paychartPrevButtonMORect.Contains(m_pMouseCoord) )
					{
						paychartButtonPanelDrawable.Draw(paychartPrevButtonMODrawRect, paychartPrevButtonMOUVRect);
					}
					else if( paychartReturnButtonMORect.Contains(m_pMouseCoord) )
					{
						paychartButtonPanelDrawable.Draw(paychartReturnButtonMODrawRect, paychartReturnButtonMOUVRect);
					}
					else if( paychartNextButtonMORect.Contains(m_pMouseCoord) )
					{
						paychartButtonPanelDrawable.Draw(paychartNextButtonMODrawRect, paychartNextButtonMOUVRect);
					}
				}
			}
		}
		
		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();
		}
		
		public override void UpdateGameOverlayLayer()
		{
			base.UpdateGameOverlayLayer();
		}
		
		public override void Render5x4SymbolsLayer()
		{
            int a = 0;
            int b = 0;
	        
            RenderTransform transform = new RenderTransform();
			float fSymX = 0;
			float fSymY = 0;
			
			for(a = 0; a < 5; ++a)
			{
				// Rows 0 to 5 are drawn, while only rows 1 to GetSlotRowCount can play a win
				// animation; static symbols go through the reel clip rect.
				for(b = 0; b < 6; ++b)
				{
					if(slotReels[a].iFadeState == ReelFadeStates.INVISIBLE || slotReels[a].slotSymbolAnimStates[b] == SymbolAnimStates.INVISIBLE)
						continue;
					
					if(slotReels[a].iFadeState == ReelFadeStates.FADE_IN)
					{
						transform.color.a = (PhantomUtil.PhantomGetTimeMS() - slotReels[a].fFadeTimer) / slotReels[a].fFadeLength;
					}
					else if(slotReels[a].iFadeState == ReelFadeStates.FADE_OUT)
					{
						transform.color.a = 1.0f - (PhantomUtil.PhantomGetTimeMS() - slotReels[a].fFadeTimer) / slotReels[a].fFadeLength;
					}
					else
					{
						transform.color.a = 1.0f;
					}
					
					if(transform.color.a > 1.0f)
					{
						transform.color.a = 1.0f;
					}
					else if(transform.color.a < 0.0f)
					{
						transform.color.a = 0.0f;
					}
					
					PhantomPoint midPos = GetScalableSymbolMidPosition(a, b, m_eSlotType);
					
					fSymX = midPos.x;
					fSymY = midPos.y + slotReels[a].fCurrentYOffset;
					
					transform.xScale = xTransScale;
					transform.yScale = yTransScale;
					
					
					// First pass: only symbols that do not animate on the second layer.
					if(slotReels[a].slotSymbolAnimStates[b] == SymbolAnimStates.ANIMATING  &&  (b >= 1 && b <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType)))
					{
						if( !SymbolAnimatesOnSecondLayer( slotReels[a].slotSymbolTypes[b] ) )
						{
							RenderSymbolAnimation( slotReels[a].slotSymbolTypes[b], a, b );
						}
					}
					else
					{
						if( !SymbolAnimatesOnSecondLayer( slotReels[a].slotSymbolTypes[b] ) )
						{
							DrawUtils.SetClipRect( GetScalableSlotReelsClipRect(m_eSlotType) );
							animatingSymbols[slotReels[a].slotSymbolTypes[b]].DrawMid(fSymX, fSymY, false, transform);
							DrawUtils.UnSetClipRect();
						}
					}
				}
			}

			// Second pass: heads and bonus variants are drawn over everything from the first pass,
			// along with the bonus-hit animation and +N labels.
			for(a = 0; a < 5; ++a)
			{
				for(b = 0; b < 6; ++b)
				{
					if(slotReels[a].iFadeState == ReelFadeStates.INVISIBLE || slotReels[a].slotSymbolAnimStates[b] == SymbolAnimStates.INVISIBLE)
						continue;
					
					if(slotReels[a].iFadeState == ReelFadeStates.FADE_IN)
					{
						transform.color.a = (PhantomUtil.PhantomGetTimeMS() - slotReels[a].fFadeTimer) / slotReels[a].fFadeLength;
					}
					else if(slotReels[a].iFadeState == ReelFadeStates.FADE_OUT)
					{
						transform.color.a = 1.0f - (PhantomUtil.PhantomGetTimeMS() - slotReels[a].fFadeTimer) / slotReels[a].fFadeLength;
					}
					else
					{
						transform.color.a = 1.0f;
					}
					
					if(transform.color.a > 1.0f)
					{
						transform.color.a = 1.0f;
					}
					else if(transform.color.a < 0.0f)
					{
						transform.color.a = 0.0f;
					}
					
						// deltaX is the spacing between reels and deltaY the spacing between rows
						// on this reel; the labels are offset by fractions of these.
						float deltaX = GetScalableSymbolMidPosition(2, 3, m_eSlotType).x - GetScalableSymbolMidPosition(1, 3, m_eSlotType).x;
						float deltaY = GetScalableSymbolMidPosition(a, 3, m_eSlotType).y - GetScalableSymbolMidPosition(a, 2, m_eSlotType).y;
						
						PhantomPoint midPos = GetScalableSymbolMidPosition(a, b, m_eSlotType);
						
						fSymX = midPos.x;
						fSymY = midPos.y + slotReels[a].fCurrentYOffset;
						
						transform.xScale = xTransScale;
						transform.yScale = yTransScale;
					
					
					if(slotReels[a].slotSymbolAnimStates[b] == SymbolAnimStates.ANIMATING && (b >= 1 && b <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType)))
						
					{
						if( SymbolAnimatesOnSecondLayer( slotReels[a].slotSymbolTypes[b] ) )
						{
							RenderSymbolAnimation( slotReels[a].slotSymbolTypes[b], a, b );
						}
					}
					else
					{
						if( SymbolAnimatesOnSecondLayer( slotReels[a].slotSymbolTypes[b] ) )
						{
							DrawUtils.SetClipRect( GetScalableSlotReelsClipRect(m_eSlotType) );
							animatingSymbols[slotReels[a].slotSymbolTypes[b]].DrawMid(fSymX, fSymY, false, transform);
							DrawUtils.UnSetClipRect();
						}
					}
					
					// The clip rect also covers the hit animation and labels, so they are cut at
					// the reel window edge.
					DrawUtils.SetClipRect( GetScalableSlotReelsClipRect(m_eSlotType) );
					
					// The hit animation is drawn only at the row HandleReelLandedEvent recorded,
					// nudged 0.0005 in x.
					if(b == i_BonusRow[a])
					{
						if( pAnimTileMapBonusHit[a].IsAnimating()) 
						{
							pAnimTileMapBonusHit[a].Update();
							pAnimTileMapBonusHit[a].DrawMid(fSymX + 0.0005f, fSymY, true, null);
						}
					}
					// Label fading applies to multiplier variants in the edge rows; rows 2 and 3
					// leave the reel's sprite at its previous fade level.
					if (GetSymbolImageIndex(a, b) == 12 || GetSymbolImageIndex(a, b) == (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS_TWO ||
					    GetSymbolImageIndex(a, b) == 13 || GetSymbolImageIndex(a, b) == (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS_FIVE ||
					    GetSymbolImageIndex(a, b) == 14 || GetSymbolImageIndex(a, b) == (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS_TEN ||
					    GetSymbolImageIndex(a, b) == 15 || GetSymbolImageIndex(a, b) == (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS_TWENTY ||
					    GetSymbolImageIndex(a, b) == 16 || GetSymbolImageIndex(a, b) == (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS_FIFTY)			
					{
						if(b <= 1)
						{
							// In rows 0 and 1 the label appears once the symbol centre reaches the
							// midpoint between rows 0 and 1, and hides before that.
							if(fSymY >= (GetScalableSymbolMidPosition(a, 1, m_eSlotType).y + GetScalableSymbolMidPosition(a, 0, m_eSlotType).y)/2 )
							{
								pSpriteBonusFont[a].SetFadeLevel(1);
							}
							else if(fSymY < (GetScalableSymbolMidPosition(a, 1, m_eSlotType).y + GetScalableSymbolMidPosition(a, 0, m_eSlotType).y)/2 )
							{
								pSpriteBonusFont[a].SetFadeLevel(0);
							}
						}
						else if(b >= 4)
						{
							if(fSymY <= GetScalableSymbolMidPosition(a, 4, m_eSlotType).y)
							{
								pSpriteBonusFont[a].SetFadeLevel(1);
							}
							else if(fSymY >= GetScalableSymbolMidPosition(a, 5, m_eSlotType).y)
							{
								pSpriteBonusFont[a].SetFadeLevel(0);
							}
							else
							{
								// Between rows 4 and 5 the label fades with distance: with row 4
								// at 0.60 and fSymY 0.62, the level is 1 - (0.02 / 0.62) * 12,
								// about 0.61.
								pSpriteBonusFont[a].SetFadeLevel(1-((fSymY - GetScalableSymbolMidPosition(a, 4, m_eSlotType).y)/fSymY*12));
							}
						}
					}
					
					// One sprite per reel is reset with text, position and scale for each
					// multiplier symbol it draws.
					if (GetSymbolImageIndex(a, b) == 12 || GetSymbolImageIndex(a, b) == (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS_TWO)
					{
						pSpriteBonusFont[a].SetText("+2");
						pSpriteBonusFont[a].SetMidPosition(fSymX - deltaX*.2f, fSymY + deltaY*.25f);
						pSpriteBonusFont[a].SetXScale(xTransScale*.65f);
						pSpriteBonusFont[a].SetYScale(yTransScale*.65f);
						pSpriteBonusFont[a].Draw();
					}
					else if (GetSymbolImageIndex(a, b) == 13 || GetSymbolImageIndex(a, b) == (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS_FIVE)
					{
						pSpriteBonusFont[a].SetText("+5");
						pSpriteBonusFont[a].SetMidPosition(fSymX - deltaX*.2f, fSymY+ deltaY*.25f);
						pSpriteBonusFont[a].SetXScale(xTransScale*.65f);
						pSpriteBonusFont[a].SetYScale(yTransScale*.65f);
						pSpriteBonusFont[a].Draw();
					}
					else if (GetSymbolImageIndex(a, b) == 14 || GetSymbolImageIndex(a, b)==(int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS_TEN)
					{
						// Two-digit labels sit closer to the centre (0.15 instead of 0.2 of
						// deltaX) and are narrowed to 0.6 or 0.5 in x.
						pSpriteBonusFont[a].SetText("+10");
						pSpriteBonusFont[a].SetMidPosition(fSymX - deltaX*.15f, fSymY+ deltaY*.25f);
						pSpriteBonusFont[a].SetXScale(xTransScale*.6f);
						pSpriteBonusFont[a].SetYScale(yTransScale*.65f);
						pSpriteBonusFont[a].Draw();
					}
					else if (GetSymbolImageIndex(a, b) == 15 || GetSymbolImageIndex(a, b)== (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS_TWENTY )
					{
						pSpriteBonusFont[a].SetText("+20");
						pSpriteBonusFont[a].SetMidPosition(fSymX - deltaX*.15f, fSymY+ deltaY*.25f);
						pSpriteBonusFont[a].SetXScale(xTransScale*.5f);
						pSpriteBonusFont[a].SetYScale(yTransScale*.65f); 
						pSpriteBonusFont[a].Draw();
					}
					else if (GetSymbolImageIndex(a, b) == 16 || GetSymbolImageIndex(a, b)==(int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS_FIFTY)
					{
						pSpriteBonusFont[a].SetText("+50");
						pSpriteBonusFont[a].SetMidPosition(fSymX - deltaX*.15f, fSymY+ deltaY*.25f);
						pSpriteBonusFont[a].SetXScale(xTransScale*.5f);
						pSpriteBonusFont[a].SetYScale(yTransScale*.65f);
						pSpriteBonusFont[a].Draw();
					}
					
					DrawUtils.UnSetClipRect();
				}
			}
		}
		
		/// <summary>
		/// Draws the saved reels in the same two passes as Render5x4SymbolsLayer, without hit
		/// animations or labels.
		/// </summary>
		public override void Render5x4SavedSymbolsLayer() 
		{
			int a,b;
			
			RenderTransform transform = new RenderTransform();
			float fSymX = 0;
			float fSymY = 0;
			
			for(a = 0; a < 5; ++a)
			{
				for(b = 0; b < 6; ++b)
				{
					if(m_SavedReels[a].iFadeState == ReelFadeStates.INVISIBLE || m_SavedReels[a].slotSymbolAnimStates[b] == SymbolAnimStates.INVISIBLE)
						continue;
					
					if(m_SavedReels[a].iFadeState == ReelFadeStates.FADE_IN)
					{
						transform.color.a = (PhantomUtil.PhantomGetTimeMS() - m_SavedReels[a].fFadeTimer) / m_SavedReels[a].fFadeLength;
					}
					else if(m_SavedReels[a].iFadeState == ReelFadeStates.FADE_OUT)
					{
						transform.color.a = 1.0f - (PhantomUtil.PhantomGetTimeMS() - m_SavedReels[a].fFadeTimer) / m_SavedReels[a].fFadeLength;
					}
					else
					{
						transform.color.a = 1.0f;
					}
					
					if(transform.color.a > 1.0f)
					{
						transform.color.a = 1.0f;
					}
					else if(transform.color.a < 0.0f)
					{
						transform.color.a = 0.0f;
					}
					
					PhantomPoint midPos = GetScalableSymbolMidPosition(a, b, m_eSlotType);
					
					fSymX = midPos.x;
					fSymY = midPos.y + m_SavedReels[a].fCurrentYOffset;
					
					transform.xScale = xTransScale;
					transform.yScale = yTransScale;
					
					
					if(m_SavedReels[a].slotSymbolAnimStates[b] == SymbolAnimStates.ANIMATING  &&  (b >= 1 && b <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType)))
					{
						if( !SymbolAnimatesOnSecondLayer( m_SavedReels[a].slotSymbolTypes[b] ) )
						{
							RenderSymbolAnimation( m_SavedReels[a].slotSymbolTypes[b], a, b );
						}
					}
					else
					{
						if( !SymbolAnimatesOnSecondLayer( m_SavedReels[a].slotSymbolTypes[b] ) )
						{
							DrawUtils.SetClipRect( SlotUtilityFunctions.GetSlotReelsClipRect(m_eSlotType) );
							animatingSymbols[m_SavedReels[a].slotSymbolTypes[b]].DrawMid(fSymX, fSymY, false, transform);
							DrawUtils.UnSetClipRect();
						}
					}
				}
			}

			for(a = 0; a < 5; ++a)
			{
				for(b = 0; b < 6; ++b)
				{
					if(m_SavedReels[a].iFadeState == ReelFadeStates.INVISIBLE || slotReels[a].slotSymbolAnimStates[b] == SymbolAnimStates.INVISIBLE)
						continue;
					
					if(m_SavedReels[a].iFadeState == ReelFadeStates.FADE_IN)
					{
						transform.color.a = (PhantomUtil.PhantomGetTimeMS() - m_SavedReels[a].fFadeTimer) / m_SavedReels[a].fFadeLength;
					}
					else if(m_SavedReels[a].iFadeState == ReelFadeStates.FADE_OUT)
					{
						transform.color.a = 1.0f - (PhantomUtil.PhantomGetTimeMS() - m_SavedReels[a].fFadeTimer) / m_SavedReels[a].fFadeLength;
					}
					else
					{
						transform.color.a = 1.0f;
					}
					
					if(transform.color.a > 1.0f)
					{
						transform.color.a = 1.0f;
					}
					else if(transform.color.a < 0.0f)
					{
						transform.color.a = 0.0f;
					}
					
					PhantomPoint midPos = GetScalableSymbolMidPosition(a, b, m_eSlotType);
					
					fSymX = midPos.x;
					fSymY = midPos.y + m_SavedReels[a].fCurrentYOffset;
					
					transform.xScale = xTransScale;
					transform.yScale = yTransScale;
					
					
					if(m_SavedReels[a].slotSymbolAnimStates[b] == SymbolAnimStates.ANIMATING && (b >= 1 && b <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType)))
						
					{
						if( SymbolAnimatesOnSecondLayer( m_SavedReels[a].slotSymbolTypes[b] ) )
						{
							RenderSymbolAnimation( m_SavedReels[a].slotSymbolTypes[b], a, b );
						}
					}
					else
					{
						if( SymbolAnimatesOnSecondLayer( m_SavedReels[a].slotSymbolTypes[b] ) )
						{
							DrawUtils.SetClipRect( SlotUtilityFunctions.GetSlotReelsClipRect(m_eSlotType) );
							animatingSymbols[m_SavedReels[a].slotSymbolTypes[b]].DrawMid(fSymX, fSymY, false, transform);
							DrawUtils.UnSetClipRect();
						}
					}
				}
			}
		}
		
		public override bool SymbolAnimatesOnSecondLayer( int symbolType )
		{
			// Heads (0 is NAPOLEON_SYMBOL_NAPOLEON_HEAD) and all twelve bonus variants draw on the
			// second layer, above ordinary symbols.
			if (symbolType == 0 || symbolType == (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_NAPOLEON_HEAD ||
			    symbolType == (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_BONUS || symbolType == (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS || 
			    symbolType == (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_BONUS_TWO || symbolType == (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS_TWO || 
			    symbolType == (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_BONUS_FIVE || symbolType == (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS_FIVE || 
			    symbolType == (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_BONUS_TEN || symbolType == (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS_TEN ||
			    symbolType == (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_BONUS_TWENTY || symbolType == (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS_TWENTY || 
			    symbolType == (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_BONUS_FIFTY || symbolType == (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS_FIFTY)
			{
				return true;
			}
			return false;
		}
		
		// UPDATE_DISPATCH_METHOD_ID_MARKER
		public override void UpdateFreeSpinsTriggeredState()
		{
			// Whenever pSprite_Dummy has no pending actions outside insta spins, halves the reels,
			// fades in the intro, shows the award count and queues a six-second dummy action.
			if (pSprite_Dummy.ActionsComplete() && !bInstaSpinsEnabled)
			{
				ScaleReels(.5f, .5f, SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x, .53f);
				pSampleFreeSpinIntro.SetFadeIn(50);
				pSprite_Dummy.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 6.0f*1000L);
				psBig_Win_GP_AwardText_FreeSpins.SetFadeLevel(1);
				psFreeSpinsAwarded.SetText(m_iNumberOfFreeSpins.ToString());
				psFreeSpinsAwarded.SetFadeLevel(1);
			}
			
			// Clicking is allowed only when ps_DummySprite is idle and the reels sit exactly at
			// half scale.
			if (ps_DummySprite.ActionsComplete() && xTransScale == .5f)
			{
				isOkToClick = true;
				clickable = true;
			}
			else
			{
				isOkToClick = false;
				clickable = false;
			}
			
			if (clickable) 
			{
				
				// Each time blinkLength passes, lit flips, alternating the basic and hover button
				// images.
				if (PhantomUtil.PhantomGetTimeMS() > blinkStartTime + blinkLength) 
				{
					lit = !lit;
					
					blinkStartTime = PhantomUtil.PhantomGetTimeMS();
				}
				
				if (lit) 
				{
					psClickToStartButtonBasic.SetFadeLevel (1);
					psClickToStartButtonClick.SetFadeLevel (0);
					psClickToStartButtonHover.SetFadeLevel (0);
				} 
				else 
				{
					psClickToStartButtonBasic.SetFadeLevel (0);
					psClickToStartButtonClick.SetFadeLevel (0);
					psClickToStartButtonHover.SetFadeLevel (1);
				}
			}
			
			// With reelSubState at 2, free spins begin: the payout state is entered, the start
			// event is broadcast and the music switches from intro to free-spin.
			if (reelSubState == 2) 
			{
				m_eGameState = GameStates.SHOWING_PAYOUTS;
				
				SetAllSymbolsState(SymbolStates.IDLE);
				
				ClearWinningLines();
				
				m_bDoingFreeSpins = true;
				
				SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsStarted());
				
				m_bShownAllWinningPaylines = true;
				m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
				m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
				
				psClickToStartButtonBasic.SetFadeLevel(0);
				psClickToStartButtonClick.SetFadeLevel(0);
				psClickToStartButtonHover.SetFadeLevel(0);
				
				m_pSampleFreeSpinMusic.Stop();
				m_pSampleFreeSpinMusic.SetFadeIn(50);
				pSampleFreeSpinIntro.SetFadeOut(50);
				
				// SetSavedReels snapshots the base reels before InitFreeSpinReelProbs loads the
				// free-spin strips; UpdateTransitionOutOfFreeSpinMode restores them.
				SetSavedReels();
				
				InitFreeSpinReelProbs();
			}
		}

		// USER_INPUT_HANDLERS_PER_STATE_METHOD_ID_MARKER
		public override void DoBetOnePayline() 
		{
			// Any bet change returns the game to the betting state.
			if( m_eGameState != GameStates.PLACING_BETS )
			{
				m_eGameState = GameStates.PLACING_BETS;
			}
			
			// Steps the line bet up by one and wraps past m_iNumberOfPaylines: 50 goes to 1.
			if ((m_iPaylinesBetCount += 1L) > m_iNumberOfPaylines)
			{
				m_iPaylinesBetCount = 1;
			}
			
			m_bIncreasedPaylineBetCount = true;
			
			m_bShowingSolidPaylines = true;

			SetAllSymbolsState(SymbolStates.IDLE);
			
			m_iMaxRepeatPlayState = 1;
			
			// Picks the announcement sample: 5 lines use index 4, 40 uses index 9, 35 uses index 4
			// (35 - 31), and 10 to 30 use the count minus one.
			if (m_iPaylinesBetCount < 10)
			{
				m_pLineBetSound = (PhantomSample)lineSamples[m_iPaylinesBetCount - 1];
			}
			else if(m_iPaylinesBetCount == 40)
			{
				m_pLineBetSound = (PhantomSample)lineSamples[9];
			}
			else if (m_iPaylinesBetCount > 30)
			{
				m_pLineBetSound = (PhantomSample)lineSamples[m_iPaylinesBetCount - 30 - 1];
			}
			else
			{
				m_pLineBetSound = (PhantomSample)lineSamples[m_iPaylinesBetCount - 1];
			}
			
			m_pLineBetSound.Play();
		}
		
		public override void DoBetOneCredit()
		{
			if( m_eGameState != GameStates.PLACING_BETS )
			{
				m_eGameState = GameStates.PLACING_BETS;
			}
			
			// The next bet-per-line amount comes from the base progression.
			m_iBetPerLine = GetNextBetPerLineAmount();
			
			// current coins is the amount the player is betting.
			SetAllSymbolsState(SymbolStates.IDLE);
			
			m_iMaxRepeatPlayState = 1;
			
			mousePressSample.Play();
		}
        // END_OF_USER_INPUT_HANDLERS_PER_STATE

		public override void DoReelAnticipation( int reel )
		{
			// Anticipation is skipped during a skill stop or when no anticipation animation
			// exists.
			if ( !m_bDoingSkillStop && anticipationAnimatingTileMap != null )
			{
				// Napoleon anticipation and bonus anticipation use different sounds.
				if(bAnticipationNapoleon)
				{
					anticipationSound = GPlus2Anticipation2;
				}
				else
					anticipationSound = GPlus2AnticStretched;
				
				anticipationSound.Play();
				
				bDoingAnticipation = true;
				
				anticipationReel = reel;
				
				// Guards the reel index; only reels 0 to 4 slow down and start the anticipation
				// animation.
				if( reel < 5 )
				{
					slotReels[reel].StartSlowDown();
					
					anticipationAnimatingTileMap.StartAnimating();
				}
				
				//Mute the spinning music.
				spinMusic.SetFadeOut( 100 );
			}
		}
		//called when a reel finishes spinning
		public override void HandleReelLandedEvent(int reel, int row)
		{
			// Handles one reel stopping: landing sounds, bonus counting, bonus-hit animations,
			// anticipation of the next reel and, after the fifth reel, Napoleon expansion.
			PlaySymbolLandingSound(reel,row);
				
			anticipationSound.Stop();
			b_ReelsLanded[reel] = true;
			
			// True only when all five reels have stopped in this spin.
			bool bTempReelsLanded = true;
			for(int i = 0; i < 5; i++)
			{
				if(!b_ReelsLanded[i])
				{
					bTempReelsLanded = false;
				}
			}

			anticipationAnimatingTileMap.StopAnimating();
			
			bDoingAnticipation = false;
			
			// Any head, base or free-spin, on this reel arms the special reel-stop sound.
			if(GetNumberOfSymbolsOnReel(reel, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_NAPOLEON_HEAD, true) > 0 ||  
			   GetNumberOfSymbolsOnReel(reel, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_NAPOLEON_HEAD, true) > 0)
			{
				bNapoleonJustLanded = true;
			}
			else
			{
				bNapoleonJustLanded = false;				
			}
			// PlaySlotSoundEffect reads bAnticipationNapoleon before it is cleared on the next
			// line, so the special sound uses the flag set by the previous reel's anticipation.
			if(!bInstaSpinsEnabled )
			{
					PlaySlotSoundEffect( SoundTypes.REEL_STOP );
			}
			
			bAnticipationNapoleon = false;
			
			// The first reel to stop clears big-win display flags left from the previous spin.
			if( reel == 0 )
			{
				bShowingBigWin = false;
				bigWinSoundDone = true;
			}
			
			bool bAnticipateNextReel = false;
			
			// With bAnticipationDone false, CheckAndPlayBonusLandingSound runs whenever this reel
			// shows a bonus variant.
			bool bAnticipationDone = false;
			
			if(GetNumberOfSymbolsOnReel(reel, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_BONUS, false) > 0 ||
			   GetNumberOfSymbolsOnReel(reel, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS, false) > 0 ||
			   GetNumberOfSymbolsOnReel(reel, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_BONUS_TWO, false) > 0 ||
			   GetNumberOfSymbolsOnReel(reel, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS_TWO, false) > 0 ||
			   GetNumberOfSymbolsOnReel(reel, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_BONUS_FIVE, false) > 0 ||
			   GetNumberOfSymbolsOnReel(reel, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS_FIVE, false) > 0 ||
			   GetNumberOfSymbolsOnReel(reel, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_BONUS_TEN, false) > 0 ||
			   GetNumberOfSymbolsOnReel(reel, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS_TEN, false) > 0 ||
			   GetNumberOfSymbolsOnReel(reel, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_BONUS_TWENTY, false) > 0 ||
			   GetNumberOfSymbolsOnReel(reel, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS_TWENTY, false) > 0 ||
			   GetNumberOfSymbolsOnReel(reel, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_BONUS_FIFTY, false) > 0 ||
			   GetNumberOfSymbolsOnReel(reel, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS_FIFTY, false) > 0)
			{
				// Adds every bonus variant on this reel to the running total.
				bonusSymbolsLanded += GetNumberOfSymbolsOnReel(reel, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_BONUS, false) +
				GetNumberOfSymbolsOnReel(reel, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS, false) +
				GetNumberOfSymbolsOnReel(reel, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_BONUS_TWO, false) +
				GetNumberOfSymbolsOnReel(reel, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS_TWO, false) +
				GetNumberOfSymbolsOnReel(reel, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_BONUS_FIVE, false) +
				GetNumberOfSymbolsOnReel(reel, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS_FIVE, false) +
				GetNumberOfSymbolsOnReel(reel, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_BONUS_TEN, false) +
				GetNumberOfSymbolsOnReel(reel, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS_TEN, false) +
				GetNumberOfSymbolsOnReel(reel, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_BONUS_TWENTY, false) +
				GetNumberOfSymbolsOnReel(reel, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS_TWENTY, false) +
				GetNumberOfSymbolsOnReel(reel, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_BONUS_FIFTY, false) +
				GetNumberOfSymbolsOnReel(reel, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS_FIFTY, false);
				
				if(!bAnticipationDone)
				{
					CheckAndPlayBonusLandingSound(reel);
				}
			}
		
			// Two or more bonuses on reels up to and including this one anticipate the next reel;
			// reel 4 has none after it.
			if (bonusSymbolsLanded >= 2 && reel < 4) {
				
				// do not stop bonus symbos
				bAnticipateNextReel = true;
			}
			
			// Hit animations play on reels 0 to 2 always, on reel 3 only with two or more bonuses
			// so far and on reel 4 only with three or more; with several on one reel, i_BonusRow
			// keeps the last matching row scanned.
			if (reel < 3 || (reel == 3 && bonusSymbolsLanded > 1) || (reel == 4 && bonusSymbolsLanded > 2)) {
				for (int a = 1; a < 5; ++a) {
					if (GetSymbolImageIndex(reel, a) == 11 || GetSymbolImageIndex(reel, a) == (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS ||
					    GetSymbolImageIndex(reel, a) == 12 || GetSymbolImageIndex(reel, a) == (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS_TWO ||
					    GetSymbolImageIndex(reel, a) == 13 || GetSymbolImageIndex(reel, a) == (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS_FIVE ||
					    GetSymbolImageIndex(reel, a) == 14 || GetSymbolImageIndex(reel, a) == (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS_TEN ||
					    GetSymbolImageIndex(reel, a) == 15 || GetSymbolImageIndex(reel, a) == (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS_TWENTY ||
					    GetSymbolImageIndex(reel, a) == 16 || GetSymbolImageIndex(reel, a) == (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS_FIFTY) {
						if(!bInstaSpinsEnabled)
						{
							pAnimTileMapBonusHit[reel].StartAnimating();
							i_BonusRow[reel] = a;
						}
					}
				}
			}
			// pay payline and check for anticipation
			if(bTempReelsLanded)
			{
				// After the fifth reel, scans the bet lines for heads or wilds on reels 0 to 2 or
				// 2 to 4, base and free-spin kinds kept apart; a match is needed before any
				// expansion.
				bool bNapPaysNextReel = false;
				for(int j = 0; j < m_iPaylinesBetCount; j++)
				{
					if((((GetSymbolImageIndex(0, SlotUtilityFunctions.GetPaylineShape(j, m_eSlotType).GetRowForReel(0)) == 0 || GetSymbolImageIndex(0, SlotUtilityFunctions.GetPaylineShape(j, m_eSlotType).GetRowForReel(0)) == GetWildSymbol()) &&
					    (GetSymbolImageIndex(1, SlotUtilityFunctions.GetPaylineShape(j, m_eSlotType).GetRowForReel(1)) == 0 || GetSymbolImageIndex(1, SlotUtilityFunctions.GetPaylineShape(j, m_eSlotType).GetRowForReel(1)) == GetWildSymbol()) &&
					    (GetSymbolImageIndex(2, SlotUtilityFunctions.GetPaylineShape(j, m_eSlotType).GetRowForReel(2)) == 0 || GetSymbolImageIndex(2, SlotUtilityFunctions.GetPaylineShape(j, m_eSlotType).GetRowForReel(2)) == GetWildSymbol())) ||
					   ((GetSymbolImageIndex(2, SlotUtilityFunctions.GetPaylineShape(j, m_eSlotType).GetRowForReel(2)) == 0 || GetSymbolImageIndex(2, SlotUtilityFunctions.GetPaylineShape(j, m_eSlotType).GetRowForReel(2)) == GetWildSymbol()) &&
					    (GetSymbolImageIndex(3, SlotUtilityFunctions.GetPaylineShape(j, m_eSlotType).GetRowForReel(3)) == 0 || GetSymbolImageIndex(3, SlotUtilityFunctions.GetPaylineShape(j, m_eSlotType).GetRowForReel(3)) == GetWildSymbol()) &&
					    (GetSymbolImageIndex(4, SlotUtilityFunctions.GetPaylineShape(j, m_eSlotType).GetRowForReel(4)) == 0 || GetSymbolImageIndex(4, SlotUtilityFunctions.GetPaylineShape(j, m_eSlotType).GetRowForReel(4)) == GetWildSymbol()))) ||
					   
					   (((GetSymbolImageIndex(0, SlotUtilityFunctions.GetPaylineShape(j, m_eSlotType).GetRowForReel(0)) == (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_NAPOLEON_HEAD || GetSymbolImageIndex(0, SlotUtilityFunctions.GetPaylineShape(j, m_eSlotType).GetRowForReel(0)) == GetFSWildSymbol()) &&
					     (GetSymbolImageIndex(1, SlotUtilityFunctions.GetPaylineShape(j, m_eSlotType).GetRowForReel(1)) == (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_NAPOLEON_HEAD || GetSymbolImageIndex(1, SlotUtilityFunctions.GetPaylineShape(j, m_eSlotType).GetRowForReel(1)) == GetFSWildSymbol()) &&
					     (GetSymbolImageIndex(2, SlotUtilityFunctions.GetPaylineShape(j, m_eSlotType).GetRowForReel(2)) == (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_NAPOLEON_HEAD || GetSymbolImageIndex(2, SlotUtilityFunctions.GetPaylineShape(j, m_eSlotType).GetRowForReel(2)) == GetFSWildSymbol())) ||
					    ((GetSymbolImageIndex(2, SlotUtilityFunctions.GetPaylineShape(j, m_eSlotType).GetRowForReel(2)) == (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_NAPOLEON_HEAD || GetSymbolImageIndex(2, SlotUtilityFunctions.GetPaylineShape(j, m_eSlotType).GetRowForReel(2)) == GetFSWildSymbol()) &&
					     (GetSymbolImageIndex(3, SlotUtilityFunctions.GetPaylineShape(j, m_eSlotType).GetRowForReel(3)) == (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_NAPOLEON_HEAD || GetSymbolImageIndex(3, SlotUtilityFunctions.GetPaylineShape(j, m_eSlotType).GetRowForReel(3)) == GetFSWildSymbol()) &&
					     (GetSymbolImageIndex(4, SlotUtilityFunctions.GetPaylineShape(j, m_eSlotType).GetRowForReel(4)) == (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_NAPOLEON_HEAD || GetSymbolImageIndex(4, SlotUtilityFunctions.GetPaylineShape(j, m_eSlotType).GetRowForReel(4)) == GetFSWildSymbol()))))
					{
						bNapPaysNextReel = true;
					}
					
					
				}
				if(bNapPaysNextReel)
				{
					bool bNapoleonExpanding = false;
					bool[] binNapoleonCanPayNextReel = new bool[5];
					// Marks each reel that lies inside a run of three consecutive reels showing
					// heads: heads on reels 1, 2 and 3 mark reels 1, 2 and 3.
					if(bUseBigFatNapoleon)
					{
						for(int i = 0; i < 5; i++)
						{
							switch(i)
							{
							case 0:
								if((GetNumberOfSymbolsOnReel(0, 0, true) > 0 && 
								    GetNumberOfSymbolsOnReel(1, 0, true) > 0 &&
								    GetNumberOfSymbolsOnReel(2, 0, true) > 0) ||
								   (GetNumberOfSymbolsOnReel(0, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_NAPOLEON_HEAD, true) > 0 && 
								    GetNumberOfSymbolsOnReel(1, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_NAPOLEON_HEAD, true) > 0 &&
								    GetNumberOfSymbolsOnReel(2, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_NAPOLEON_HEAD, true) > 0))
								{
									binNapoleonCanPayNextReel[i] = true;
								}
								break;
							case 1:
								if((GetNumberOfSymbolsOnReel(0, 0, true) > 0 && 
								    GetNumberOfSymbolsOnReel(1, 0, true) > 0 &&
								    GetNumberOfSymbolsOnReel(2, 0, true) > 0) ||
								   (GetNumberOfSymbolsOnReel(1, 0, true) > 0 && 
								    GetNumberOfSymbolsOnReel(2, 0, true) > 0 &&
								    GetNumberOfSymbolsOnReel(3, 0, true) > 0) ||
								   (GetNumberOfSymbolsOnReel(0, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_NAPOLEON_HEAD, true) > 0 && 
								    GetNumberOfSymbolsOnReel(1, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_NAPOLEON_HEAD, true) > 0 &&
								    GetNumberOfSymbolsOnReel(2, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_NAPOLEON_HEAD, true) > 0) ||
								   (GetNumberOfSymbolsOnReel(1, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_NAPOLEON_HEAD, true) > 0 && 
								    GetNumberOfSymbolsOnReel(2, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_NAPOLEON_HEAD, true) > 0 &&
								    GetNumberOfSymbolsOnReel(3, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_NAPOLEON_HEAD, true) > 0))
								{
									binNapoleonCanPayNextReel[i] = true;
								}
								break;
							case 2:
								if((GetNumberOfSymbolsOnReel(0, 0, true) > 0 && 
								    GetNumberOfSymbolsOnReel(1, 0, true) > 0 &&
								    GetNumberOfSymbolsOnReel(2, 0, true) > 0) ||
								   (GetNumberOfSymbolsOnReel(1, 0, true) > 0 && 
								    GetNumberOfSymbolsOnReel(2, 0, true) > 0 &&
								    GetNumberOfSymbolsOnReel(3, 0, true) > 0) ||
								   (GetNumberOfSymbolsOnReel(2, 0, true) > 0 && 
								    GetNumberOfSymbolsOnReel(3, 0, true) > 0 &&
								    GetNumberOfSymbolsOnReel(4, 0, true) > 0) ||
								   (GetNumberOfSymbolsOnReel(0, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_NAPOLEON_HEAD, true) > 0 && 
								    GetNumberOfSymbolsOnReel(1, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_NAPOLEON_HEAD, true) > 0 &&
								    GetNumberOfSymbolsOnReel(2, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_NAPOLEON_HEAD, true) > 0) ||
								   (GetNumberOfSymbolsOnReel(1, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_NAPOLEON_HEAD, true) > 0 && 
								    GetNumberOfSymbolsOnReel(2, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_NAPOLEON_HEAD, true) > 0 &&
								    GetNumberOfSymbolsOnReel(3, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_NAPOLEON_HEAD, true) > 0) ||
								   (GetNumberOfSymbolsOnReel(2, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_NAPOLEON_HEAD, true) > 0 && 
								    GetNumberOfSymbolsOnReel(3, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_NAPOLEON_HEAD, true) > 0 &&
								    GetNumberOfSymbolsOnReel(4, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_NAPOLEON_HEAD, true) > 0))
								{
									binNapoleonCanPayNextReel[i] = true;
								}
								break;
							case 3:
								if((GetNumberOfSymbolsOnReel(2, 0, true) > 0 && 
								    GetNumberOfSymbolsOnReel(3, 0, true) > 0 &&
								    GetNumberOfSymbolsOnReel(4, 0, true) > 0) ||
								   (GetNumberOfSymbolsOnReel(1, 0, true) > 0 && 
								    GetNumberOfSymbolsOnReel(2, 0, true) > 0 &&
								    GetNumberOfSymbolsOnReel(3, 0, true) > 0) ||
								   (GetNumberOfSymbolsOnReel(2, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_NAPOLEON_HEAD, true) > 0 && 
								    GetNumberOfSymbolsOnReel(3, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_NAPOLEON_HEAD, true) > 0 &&
								    GetNumberOfSymbolsOnReel(4, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_NAPOLEON_HEAD, true) > 0) ||
								   (GetNumberOfSymbolsOnReel(1, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_NAPOLEON_HEAD, true) > 0 && 
								    GetNumberOfSymbolsOnReel(2, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_NAPOLEON_HEAD, true) > 0 &&
								    GetNumberOfSymbolsOnReel(3, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_NAPOLEON_HEAD, true) > 0))
								{
									binNapoleonCanPayNextReel[i] = true;
								}
								break;
							case 4:
								if((GetNumberOfSymbolsOnReel(2, 0, true) > 0 && 
								    GetNumberOfSymbolsOnReel(3, 0, true) > 0 &&
								    GetNumberOfSymbolsOnReel(4, 0, true) > 0) ||
								   (GetNumberOfSymbolsOnReel(2, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_NAPOLEON_HEAD, true) > 0 && 
								    GetNumberOfSymbolsOnReel(3, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_NAPOLEON_HEAD, true) > 0 &&
								    GetNumberOfSymbolsOnReel(4, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_NAPOLEON_HEAD, true) > 0))
								{
									binNapoleonCanPayNextReel[i] = true;
								}
								break;
							}
						}
					}
					
					bool[] binSymbolHitsOnReel = new bool[5];
					
					// Forward payouts are run only to learn which reels a winning line touches;
					// the lines are cleared after each pass.
					DoPaylinePayouts();
					
					// Marks each reel where a forward winning line touches rows 1 to 3.
					for(int i = 0; i < 5; i++)
					{
						for(int j = 1; j < 4; j++) // for each spot on the current reel, excluding the top and bottom 
						{
							if(DoesAWinningPaylineTouchSymbolSpot(i, j, false))
							{
								binSymbolHitsOnReel[i] = true;
							}
						}
					}
					
					ClearWinningLines();
					
					DoBackwardPaylinePayouts();
					
					for(int i = 0; i < 5; i++) 
					{
						for(int j = 1; j < 4; j++) 
						{
							if(DoesAWinningPaylineTouchSymbolSpot(i, j, false)) 
							{
								// The backward pass records hits at the mirrored reel, 4 - i.
								binSymbolHitsOnReel[4 - i] = true;
							}
						}
					} 
					
					ClearWinningLines();
					
					if(!m_bDoingFreeSpins) 
					{
						for(int j = 0; j < 5; ++j)
						{
							// Exactly two heads on a reel that a winning line touches expand as a
							// double, flagged at the first of rows 1 to 3 holding a head: heads in
							// rows 2 and 3 set row 2.
							if( GetNumberOfSymbolsOnReel(j, (int)NapoleonSymbolEnum.NAPOLEON_SYMBOL_NAPOLEON_HEAD, false) == 2 )
							{	
								if (!bUseBigFatNapoleon || binNapoleonCanPayNextReel[j])
								{
									if(binSymbolHitsOnReel[j]) 
									{
										if (GetSymbolImageIndex(j, 1) == (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_NAPOLEON_HEAD)
										{
											b_UseDoubleNapoleon[j, 1] = true;
										}
										else if (GetSymbolImageIndex(j, 2) == (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_NAPOLEON_HEAD)
										{
											b_UseDoubleNapoleon[j, 2] = true;
										}
										else
										{
											b_UseDoubleNapoleon[j, 3] = true;
										}
										pAnimTileMapDoubleNapoleon[j, 0].StartAnimating();
										bNapoleonExpanding = true;
									}
								}
							}
							// Three heads flag row 1 if it holds a head, otherwise row 2.
							if( GetNumberOfSymbolsOnReel(j, (int)NapoleonSymbolEnum.NAPOLEON_SYMBOL_NAPOLEON_HEAD, false) == 3 )
							{
								if (!bUseBigFatNapoleon || binNapoleonCanPayNextReel[j])
								{
									if(binSymbolHitsOnReel[j]) 
									{
										if (GetSymbolImageIndex(j, 1) == (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_NAPOLEON_HEAD)
										{
											b_UseTripleNapoleon[j, 1] = true;
										}
										else
										{
											b_UseTripleNapoleon[j, 2] = true;
										}
										pAnimTileMapTripleNapoleon[j, 0].StartAnimating();
										bNapoleonExpanding = true;
									}
								}
							}
							// Four heads fill the reel and are always flagged at row 3.
							if( GetNumberOfSymbolsOnReel(j, (int)NapoleonSymbolEnum.NAPOLEON_SYMBOL_NAPOLEON_HEAD, false) == 4 )
							{
								if (!bUseBigFatNapoleon || binNapoleonCanPayNextReel[j])
								{
									if(binSymbolHitsOnReel[j]) 
									{
										b_UseQuadrupleNapoleon[j, 3] = true;
										pAnimTileMapQuadrupleNapoleon[j, 0].StartAnimating();
										bNapoleonExpanding = true;
									}
								}
							}
						}
					}
					else 
					{
						// Free spins repeat the same rules with free-spin heads and the free-spin
						// flags, sharing the animation objects.
						for(int j = 0; j < 5; ++j)
						{
							if( GetNumberOfSymbolsOnReel(j, (int)NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_NAPOLEON_HEAD, false) == 2 )
							{
								if (!bUseBigFatNapoleon || binNapoleonCanPayNextReel[j])
								{
									if(binSymbolHitsOnReel[j]) 
									{
										if (GetSymbolImageIndex(j, 1) == (int)NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_NAPOLEON_HEAD)
										{
											b_UseFSDoubleNapoleon[j, 1] = true;
										}
										else if (GetSymbolImageIndex(j, 2) == (int)NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_NAPOLEON_HEAD)
										{
											b_UseFSDoubleNapoleon[j, 2] = true;
										}
										else
										{
											b_UseFSDoubleNapoleon[j, 3] = true;
										}
										pAnimTileMapDoubleNapoleon[j, 0].StartAnimating();
										bNapoleonExpanding = true;
									}
								}
							}
							if( GetNumberOfSymbolsOnReel(j, (int)NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_NAPOLEON_HEAD, false) == 3 )
							{
								if (!bUseBigFatNapoleon || binNapoleonCanPayNextReel[j])
								{
									if(binSymbolHitsOnReel[j]) 
									{
										if (GetSymbolImageIndex(j, 1) == (int)NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_NAPOLEON_HEAD)
										{
											b_UseFSTripleNapoleon[j, 1] = true;
										}
										else
										{
											b_UseFSTripleNapoleon[j, 2] = true;
										}
										pAnimTileMapTripleNapoleon[j, 0].StartAnimating();
										bNapoleonExpanding = true;
									}
								}
							}
							if( GetNumberOfSymbolsOnReel(j, (int)NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_NAPOLEON_HEAD, false) == 4 )
							{
								if (!bUseBigFatNapoleon || binNapoleonCanPayNextReel[j])
								{
									if(binSymbolHitsOnReel[j]) 
									{
										b_UseFSQuadrupleNapoleon[j, 3] = true;
										pAnimTileMapQuadrupleNapoleon[j, 0].StartAnimating();
										bNapoleonExpanding = true;
									}
								}
							}
						}
					}
					
					// One expansion sound plays however many reels expanded.
					if(bNapoleonExpanding) {
						pSampleExpandingNapoleon.Play();
					}
				}
			}
			
			// Napoleon anticipation applies only when bonus anticipation was not already
			// requested; it needs reel 2 or 3, since NapoleonCanPayNextReel returns false for reel
			// 4.
			if (reel > 1 && NapoleonCanPayNextReel(reel) && !bAnticipateNextReel) {
				bAnticipationNapoleon = true;
				
				bAnticipateNextReel = true;
			}
			// Insta spins never anticipate.
			if (bAnticipateNextReel && !bInstaSpinsEnabled)
			{
				DoReelAnticipation(reel + 1);
			}
		}//end method
		
		/// <summary>
		/// True when any of all m_iNumberOfPaylines lines, bet or not, shows heads of either kind
		/// on reels curReel - 2 to curReel; curReel 3 checks reels 1, 2 and 3, and wilds do not
		/// count.
		/// </summary>
		protected bool NapoleonCanPayNextReel(int curReel)
		{
			if(curReel == 4)
				return false;
			
			int iNaps = 0;
			
			// see if any paylines contain three naps in a row
			for (int q = 0; q < m_iNumberOfPaylines; ++q) {
				iNaps = 0;
				for (int r = curReel - 2; r < curReel+1; ++r) {
					// Reel indexes below 0 are skipped, so curReel 1 can reach only two heads and
					// never returns true.
					if (r > -1) {
						if (GetSymbolImageIndex(r, SlotUtilityFunctions.GetPaylineShape(q, m_eSlotType).GetRowForReel(r)) == (int)NapoleonSymbolEnum.NAPOLEON_SYMBOL_NAPOLEON_HEAD || 
						    GetSymbolImageIndex(r, SlotUtilityFunctions.GetPaylineShape(q, m_eSlotType).GetRowForReel(r)) == (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_NAPOLEON_HEAD)
						{
							++iNaps;
						}
					}
				}
				if (iNaps == 3) {
					return true;
				}
			}
			return false;
		}
		
		private void CheckAndPlayBonusLandingSound(int reel)
		{
			// check if three unanimated bonus symbols. then play sound
			int Bonus_Landed_Count = 0;
			
			// Counts earlier reels holding any bonus variant, one per reel however many symbols it
			// shows.
			for (int i = 0; i < reel; i++)
			{
				if ( GetNumberOfSymbolsOnReel( i, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_BONUS, false ) > 0 ||
				     GetNumberOfSymbolsOnReel( i, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS, false) > 0 ||
				     GetNumberOfSymbolsOnReel(i, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_BONUS_TWO, false) > 0 ||
				     GetNumberOfSymbolsOnReel(i, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS_TWO, false) > 0 ||
				     GetNumberOfSymbolsOnReel(i, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_BONUS_FIVE, false) > 0 ||
				     GetNumberOfSymbolsOnReel(i, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS_FIVE, false) > 0 ||
				     GetNumberOfSymbolsOnReel(i, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_BONUS_TEN, false) > 0 ||
				     GetNumberOfSymbolsOnReel(i, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS_TEN, false) > 0 ||
				     GetNumberOfSymbolsOnReel(i, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_BONUS_TWENTY, false) > 0 ||
				     GetNumberOfSymbolsOnReel(i, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS_TWENTY, false) > 0 ||
				     GetNumberOfSymbolsOnReel(i, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_BONUS_FIFTY, false) > 0 ||
				     GetNumberOfSymbolsOnReel(i, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS_FIFTY, false) > 0)
				{
					Bonus_Landed_Count++;
				}
			}
			
			if ( GetNumberOfSymbolsOnReel( reel, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_BONUS, false ) > 0 ||
			    GetNumberOfSymbolsOnReel( reel, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS, false) > 0 ||
			    GetNumberOfSymbolsOnReel(reel, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_BONUS_TWO, false) > 0 ||
			    GetNumberOfSymbolsOnReel(reel, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS_TWO, false) > 0 ||
			    GetNumberOfSymbolsOnReel(reel, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_BONUS_FIVE, false) > 0 ||
			    GetNumberOfSymbolsOnReel(reel, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS_FIVE, false) > 0 ||
			    GetNumberOfSymbolsOnReel(reel, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_BONUS_TEN, false) > 0 ||
			    GetNumberOfSymbolsOnReel(reel, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS_TEN, false) > 0 ||
			    GetNumberOfSymbolsOnReel(reel, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_BONUS_TWENTY, false) > 0 ||
			    GetNumberOfSymbolsOnReel(reel, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS_TWENTY, false) > 0 ||
			    GetNumberOfSymbolsOnReel(reel, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_BONUS_FIFTY, false) > 0 ||
			    GetNumberOfSymbolsOnReel(reel, (int) NapoleonSymbolEnum.NAPOLEON_SYMBOL_FS_BONUS_FIFTY, false) > 0)
				{
					// The sound follows how many earlier reels had bonuses: a bonus on reel 2
					// after one on reel 0 gives count 1 on a reel below 4, so BONUS_TRIGGER_2
					// plays; counts 0 and 1 play nothing on reels 3 and 4 respectively or later.
					if (Bonus_Landed_Count == 0 && reel < 3)
					{
						BONUS_TRIGGER_1.Play();
					}
					else if (Bonus_Landed_Count == 1 && reel < 4)
					{
						BONUS_TRIGGER_2.Play();
					}
					else if (Bonus_Landed_Count == 2)
					{
						BONUS_TRIGGER_3.Play();
					}
					else if (Bonus_Landed_Count == 3)
					{
						BONUS_TRIGGER_4.Play();
					}
					else if (Bonus_Landed_Count == 4)
					{
						BONUS_TRIGGER_5.Play();
					}
				}
		}
		
		//after transition to this state it cleans up and updates variables, transitioning back to idle mode 
		public override void TransitionOutOfFreeSpins()
		{
			// Starts the exit from free spins: clears lines, halves the reels, shows the win tally
			// and arms a 30-second dummy timer.
			float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
			
			//done for safety as it has been known to be set false elsewhere
			m_eGameState = GameStates.TRANSITION_OUT_OF_FREE_SPINS;
			
			ClearWinningLines();
			
			if (!bInstaSpinsEnabled)
			{
				ScaleReels(.5f, .5f, SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x, .53f);
			}
			
			m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
			
			if(!bInstaSpinsEnabled)
			{
				// The tally shows the free-spin win plus the offset set when free spins were
				// awarded.
				pSampleBonusTally.Play();
				
				psBig_Win_TallyAwardOverlay.SetFadeLevel(1);
				
				psFreeSpinWinAmount.SetText(PhantomSlotUtil.GetCreditsString(m_i64FreeSpinWinAmount + iFreeSpinWinOffset, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
				
				psFreeSpinWinAmount.SetDrawWithinWidth(.4f);
				
				psFreeSpinWinAmount.SetFadeLevel(1);
			}
			
			// RenderSymbolOverlayLayer keeps drawing free-spin expansions until this timer
			// completes or UpdateTransitionOutOfFreeSpinMode clears it.
			pSpriteDummyTimer.QueueDummyAction(fCurrentTime, 30000);
		}
		
		public override void UpdateTransitionOutOfFreeSpinMode()
		{
			float occurClock = PhantomUtil.PhantomGetTimeMS();
			// The tally stays up 3000 ms, or 5 with insta spins.
			float transitionPayoutAutoAcceptDelayMS = ( bInstaSpinsEnabled == true ) ? 5 : 3000;
			
			if (occurClock - m_fStateUpdateTimer > transitionPayoutAutoAcceptDelayMS )
			{
				// Outside insta spins this runs once, since it hides the tally overlay its own
				// test looks for; it then flips the reels, scales them to full size and clears the
				// dummy timer.
				if (psBig_Win_TallyAwardOverlay.GetFadeLevel() == 1 || bInstaSpinsEnabled){
					
					if( bInstaSpinsEnabled == false )
					{
						psBig_Win_TallyAwardOverlay.SetFadeLevel(0);
						psFreeSpinWinAmount.SetFadeLevel(0);
						
						FlipReels();
	
						ScaleReels(1, 1, SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType));
						pSpriteDummyTimer.ClearActionsQueue();
					}

					ClearWinningLines();
				}
			}
			
			
			if(reelSubState == 2)
			{
				// reset the regular reels
				InitReelProbs();
				// RestoreSavedReels brings back the base reels snapshotted when free spins began,
				// after the base probabilities are reloaded.
				RestoreSavedReels();
			}
		
			// Free spins end only after the delay, with the reels back at full scale and no
			// scaling left queued; the stats, event, counters and music are then wrapped up.
			if (occurClock - m_fStateUpdateTimer > transitionPayoutAutoAcceptDelayMS && xTransScale == 1 && scalingQueue.Size() == 0) 
			{
				m_bDoingFreeSpins = false;
				
				AdjustFreeSpinStats();
				
				SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsEnded(m_i64FreeSpinWinAmount, (int) m_eCurrentDenomination, bDreamWorld, m_iLastFreeSpinsID));
				
				m_i64CreditsToPayout = 0;
				
				m_iWinAmount = 0;
				
				StopFreeSpinMusic();
				
				ClearFreeSpinWinOffset();
				
				m_bPaidOutThisSpin = false;
				
				CheckPayoutStatus();
			}
		}
		
		// HANDLE_BONUS_INPUT_METHOD_ID_MARKER
		public override void HandleBonusInput()
		{
			// The normal-reels ID takes no bonus input.
			if( GetCurrentBonusID() == NAPOLEON_NORMAL_REELS_IDENTIFIER )
			{
			}
		}
        // END_OF_HANDLE_BONUS_INPUT

		public override int GetSymbolImageIndex( int reel, int row )
		{
			// Passes straight through to the base lookup.
			return base.GetSymbolImageIndex( reel, row );
		}
		
		// HANDLE_INPUT_METHOD_ID_MARKER
		public override void HandleInput()
		{
			// Polls the reel-screen buttons every frame while the reels are shown.
			if( m_eRenderState == RenderStates.SHOWING_REELS )
			{
				collectButton.Update();
				linesPlayedPlusButton.Update();
				creditsPerLinePlusButton.Update();
				torvovanMaxBetButton.Update();
				
				if( TORVOVANFiveReelSlotGame.drawDenom && !TORVOVANFiveReelSlotGame.denomFixedAtOneCent )
				{
					torvovanRepeatBetButton.Update();
				}
				
				torvovanPlayButton.Update();
				pbHelpScreenButton.Update();
				
				// not drawn on the gplus graphics system.
				pbChangeDenomButton.Update();
				pbDecreaseBetButton.Update();
				pbIncreaseBetButton.Update();
				
				// not drawn on the torvovan system.
				linesPlayedMinusButton.Update();
				creditsPerLineMinusButton.Update();
			}
			
			PhantomPoint m_pMouseCoord = PhantomUtil.GetCurrentMouseCoord();

			// Cheat input is checked on every call, in every state.
			HandleCheatInput();
			
			if (m_eRenderState == RenderStates.SHOWING_BONUS)
			{
				HandleBonusInput();
			}
			
			else if( m_eRenderState == RenderStates.SHOWING_PAYCHARTS )
			{
				// Paychart navigation by the base rects fires on mouse release.
				if( Input.GetMouseButtonUp(0) )
				{
					if (PhantomUtil.IsPointInRect(m_pMouseCoord, nextPaychartRect))
					{
						FireAction(SlotActions.SHOW_NEXT_PAYCHART);
					}
					else if (PhantomUtil.IsPointInRect(m_pMouseCoord, previousPaychartRect))
					{
						FireAction(SlotActions.SHOW_PREVIOUS_PAYCHART);
					}
					else if (PhantomUtil.IsPointInRect(m_pMouseCoord, closePaychartRect))
					{
						FireAction(SlotActions.CLOSE_PAYCHARTS);
					}
				}
			}
	        
			else if( m_bDoingFreeSpins )
			{
				// During free spins any mouse release starts the next spin unless the cheat window
				// is paused between spins.
				if( Input.GetMouseButtonUp( 0 ) && !CheatWindow.IsPausedBetweenFreeSpins() )
				{
					FireAction(SlotActions.PLAY_REPEAT_BET);
				}
			}
			else if( m_eRenderState == RenderStates.SHOWING_REELS )
			{
			}
			
			
			// Hover-rect buttons are tested inside the help-screen sub-region, which is restored
			// afterwards.
			if( m_eRenderState == RenderStates.SHOWING_PAYCHARTS )
			{
				PhantomRect currentRect = DrawUtils.GetDrawRegionRect();
				
				if( TORVOVANFiveReelSlotGame.useHelpScreenSubRegion )
				{
					DrawUtils.SetDrawRegion( TORVOVANFiveReelSlotGame.helpScreenSubRegion );
				}
				
				m_pMouseCoord = PhantomUtil.GetCurrentMouseCoord();
				
				if( paychartPrevButtonMORect.Contains(m_pMouseCoord) )
				{
					if( Input.GetMouseButtonUp( 0 ) )
					{
						FireAction(SlotActions.SHOW_PREVIOUS_PAYCHART);
					}
				}
				else if( paychartReturnButtonMORect.Contains(m_pMouseCoord) )
				{
					if( Input.GetMouseButtonUp( 0 ) )
					{
						FireAction(SlotActions.CLOSE_PAYCHARTS);
					}
				}
				else if( paychartNextButtonMORect.Contains(m_pMouseCoord) )
				{
					if( Input.GetMouseButtonUp( 0 ) )
					{
						FireAction(SlotActions.SHOW_NEXT_PAYCHART);
					}
				}
				
				if( TORVOVANFiveReelSlotGame.useHelpScreenSubRegion )
				{
					DrawUtils.SetDrawRegion( currentRect );
				}
			}
			
			// The M key fires max bet in any state.
			if( Input.GetKeyUp( KeyCode.M ) )
			{
				FireAction(SlotActions.MAX_BET);
			}
			

			if( m_eRenderState == RenderStates.SHOWING_PAYCHARTS )
			{
				if( Input.GetKeyUp( KeyCode.Comma ) )
				{
					// Comma steps back a page, or closes the paycharts from the first page.
					if( m_iCurrentPaychartIndex != 0 )
					{
						FireAction(SlotActions.SHOW_PREVIOUS_PAYCHART);
					}
					else
					{
						FireAction(SlotActions.CLOSE_PAYCHARTS);
					}
				}
				
				if( Input.GetKeyUp( KeyCode.Period ) )
				{
					FireAction(SlotActions.SHOW_NEXT_PAYCHART);
				}
			}
			
			// The click-to-start prompt reacts only while the free-spin bonus is current and
			// clickable and the pointer is inside pRectFullScreen.
			if (
			    (GetCurrentBonusID() == GetFreeSpinValue() && clickable == true &&
			     pRectFullScreen.Contains(PhantomUtil.GetCurrentMouseCoord()) && clickable == true)
				){
				
				// Pressing shows the click image and hides the award text; hovering without
				// pressing shows the hover image.
				if ( Input.GetMouseButtonDown(0) ) 
				{
					pSampleStartButton.Play();
					
					psClickToStartButtonClick.SetFadeLevel(1);
					psClickToStartButtonHover.SetFadeLevel(0);
					psClickToStartButtonBasic.SetFadeLevel(0);
					psFreeSpinsAwarded.SetFadeLevel(0);
					
					psBig_Win_GP_AwardText_FreeSpins.SetFadeLevel(0);
				}
				else 
				{
					psClickToStartButtonHover.SetFadeLevel(1);
					psClickToStartButtonBasic.SetFadeLevel(0);
					psClickToStartButtonClick.SetFadeLevel(0);
				}
				

				// Releasing while allowed locks further clicks, flips the reels and scales them
				// back to full size.
				if(Input.GetMouseButtonUp(0) && isOkToClick)
				{
					
					isClickToStartFSButtonPressed = true;
					psClickToStartButtonHover.SetFadeLevel(0);
					psClickToStartButtonBasic.SetFadeLevel(0);
					psClickToStartButtonClick.SetFadeLevel(0);
					
					psBig_Win_GP_AwardText_FreeSpins.SetFadeLevel(0);
					psFreeSpinsAwarded.SetFadeLevel(0);
					clickable = false;
					isOkToClick = false;
					
					FlipReels();
					
					ScaleReels(1, 1, SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType));
				}
			}
		}//end method
		
		// CUSTOM_METHOD_DISPATCH_METHOD_ID_MARKER
		public override void InitBonus()
		{
			// Sets up the current bonus: the free-spin award shows its spin count, and the
			// retrigger adds spins and starts its banner.
			base.InitBonus();
			
			float startTimeMS = PhantomUtil.PhantomGetTimeMS();
			
			if(GetCurrentBonusID() == NAPOLEON_NORMAL_REELS_IDENTIFIER)
			{

			}
			else if(GetCurrentBonusID() == NAPOLEON_FREE_SPIN_IDENTIFIER)
			{
				psFreeSpinsAwarded.SetFadeLevel(1);
				psFreeSpinsAwarded.SetText(m_iNumberOfFreeSpins.ToString());
			}
			else if(GetCurrentBonusID() == NAPOLEON_RETRIGGER_IDENTIFIER)
			{
				int iNumSpins = 0;
				
				// bonusSymbolsLanded still holds the count set in AddPrePayBonusRoundsToQueue, so
				// this matches the queued retrigger.
				iNumSpins = GetFreeSpinNum(bonusSymbolsLanded);
				
				if (!bInstaSpinsEnabled)
				{
					// The oval and the count fade in over 250 at the start and fade out over 250
					// from 2000 on.
					bonusRetriggerOvalSprite.QueueFade(startTimeMS, 0, 1, 250);
					bonusRetriggerOvalSprite.QueueFade(startTimeMS + 2000, 1, 0, 250);
					
					bonusRetriggerTextSprite.SetText(Convert.ToString(iNumSpins));
					bonusRetriggerTextSprite.QueueFade(startTimeMS, 0, 1, 250);
					bonusRetriggerTextSprite.QueueFade(startTimeMS + 2000, 1, 0, 250);
				}
				
				// The extra spins are added in insta mode too.
				AdjustNumberOfFreeSpins(iNumSpins, true);
				
				if (!bInstaSpinsEnabled)
				{
					// UpdateBonus waits on this action before finishing the retrigger; with insta
					// spins nothing is queued.
					pSprite_Dummy.QueueDummyAction(startTimeMS, 2000);
				}
			}
		}
		
		public override void UpdateBonus()
		{
			if(GetCurrentBonusID() == NAPOLEON_FREE_SPIN_IDENTIFIER)
			{
			}
			
			else if(GetCurrentBonusID() == NAPOLEON_NORMAL_REELS_IDENTIFIER)
			{
			}
			else if(GetCurrentBonusID() == NAPOLEON_RETRIGGER_IDENTIFIER)
			{
				// The retrigger ends once pSprite_Dummy has no pending actions.
				if (pSprite_Dummy.ActionsComplete())
				{
					CheckPayoutStatus();
				}
			}
		}
        // END_OF_CUSTOM_METHODS

        // START_OF_NON_BASE_METHODS

        // CUSTOM_METHOD_DISPATCH_METHOD_ID_MARKER
        public override void StartFreeSpinMusic()
		{
			//fade in the free spins music if its not already playing
			if( GetFreeSpinMusicSoundFilename() != null )
			{
				// Restarts the music only when it is missing or not playing; the field is then
				// pointed at the loaded free-spin sample and faded in as music.
				if( m_pSampleFreeSpinMusic == null || m_pSampleFreeSpinMusic.IsPlaying(0) == false )
				{
					if( m_pSampleFreeSpinMusic == null )
					{	
						m_pSampleFreeSpinMusic = new PhantomSample();
					}
					m_pSampleFreeSpinMusic.Stop();
					m_pSampleFreeSpinMusic = GetFreeSpinMusicSoundFilename();
					m_pSampleFreeSpinMusic.SetSampleType((int)SoundCategory.SoundCategory_Music);
	                m_pSampleFreeSpinMusic.SetFadeIn(50, 100, 2);
				}
			}
		}
		
        public override PhantomSample GetFreeSpinMusicSoundFilename()
        {
            // Returns the sample loaded in InitAssetBundles rather than a file name.
            return pSampleFreeSpinMusic;
        }
		
		public override string GetTriggeredBonusText()
		{
			return string.Empty;
		}
		
		public override string GetSlotName()
		{
			// Display name of the game.
			return "Napoleon And Josephine";
		}
	} // end class
} // end namespace
