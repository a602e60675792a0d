/*
 * Runs the Lady of Athens slot game on the six-by-four symbol grid that the feature code indexes
 * directly, by overriding hooks of TORVOVANAwesomeReelsSlotGame. A queued coroutine loads the
 * asset bundle and builds symbol tilemaps from its atlas data. It then builds feature graphics and
 * sounds before unloading the bundle. After each spin, AddPrePayBonusRoundsToQueue and
 * AddPostPayBonusRoundsToQueue queue the respin, free spins, multiplier, expanding lady and burst
 * features; a queued respin blocks the rest of that pass until PopulateBonusQueue re-evaluates the
 * respun grid. InitBonus, UpdateBonus and RenderBonusRound dispatch on the current bonus ID, and
 * each feature ends by calling CheckPayoutStatus. ResetSpinBasedVariables resets the multiplier
 * and overlays each spin, while InitRespinBonus and InitBurstBonus reset their own grids.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.LadyOfAthens
{

	/// <summary>
	/// Supplies this game's symbols, assets, sounds and features; most overrides call the base
	/// method first and then add this game's work.
	/// </summary>
	public class LadyOfAthensSlotGame : TORVOVANAwesomeReelsSlotGame
	{
		/// <summary>
		/// Every math call in this class dereferences this field without a null check, so it has to
		/// be assigned before InitMathModel, InitSymbolPays, InitReelProbs or any spin reset runs.
		/// </summary>
		public LadyOfAthensMathClass mathModel;

		/// <summary>
		/// Values are used as BonusInformation.iUniqueID and compared against GetCurrentBonusID, so
		/// their numeric order matters: FREE_SPINS is 0, the only ID GetBonusStatsName names, and
		/// BURST through EXPANDING_SYMBOL are 1 to 4. InitBonus handles the MATH_TRACKING entries
		/// by only totalling the line pays.
		/// </summary>
		public enum LoA_Bonus
		{
			FREE_SPINS,
			BURST,
			MULTIPLIER,
			RESPIN,
			EXPANDING_SYMBOL,
			RETRIGGER,
			TRANS_IN,
			TRANS_OUT,
			MATH_TRACKING_NO_FEATURE,
			MATH_TRACKING_BURST_FEATURE,
			MATH_TRACKING_RESPIN_FEATURE,
			MATH_TRACKING_MULTIPLIER_FEATURE
		};

		// Base slot symbol values
		#region Base Symbol Values
		protected static int LoASlotGameBundleVersion = 1;

		/// <summary>
		/// Selectors for ChangeReelStripSymbols: 0 picks the base-game symbol tilemaps, 1 the
		/// free-spin set.
		/// </summary>
		protected const int LoA_BASE_SYMBOLS = 0;
		protected const int LoA_FS_SYMBOLS = 1;
		protected const int LoA_NUM_FS_SYMBOLS = 12;

		public SubGameStates m_eSubGameState;

        public enum SubGameStates
        {
			INITIAL_STATE = 0,
			READY_TO_SWITCH_SYMBOLS
        }

		/// <summary>
		/// Symbol IDs double as indices into symbolPays, animatingSymbols and the four per-symbol
		/// tilemap arrays, and GetSymbolImageIndex results are compared against them directly, so
		/// their values must stay aligned with the name arrays in InitAssetBundles.
		/// </summary>
		protected const int LoA_SYMBOL_WILD = 0;
		protected const int LoA_SYMBOL_LADY = 1;
		protected const int LoA_SYMBOL_MAN = 2;
		protected const int LoA_SYMBOL_OWL = 3;
		protected const int LoA_SYMBOL_CUP = 4;
		protected const int LoA_SYMBOL_HELMET = 5;
		protected const int LoA_SYMBOL_HARP = 6;
		protected const int LoA_SYMBOL_CHARIOT = 7;
		protected const int LoA_SYMBOL_ACE = 8;
		protected const int LoA_SYMBOL_KING = 9;
		protected const int LoA_SYMBOL_QUEEN = 10;
		protected const int LoA_SYMBOL_JACK = 11;
		protected const int LoA_SYMBOL_BONUS = 12;

		/// <summary>
		/// Size of the four per-symbol tilemap arrays, covering IDs 0 to 12; the feature symbols
		/// below start right after it.
		/// </summary>
		protected const int LoA_SYMBOL_COUNT = 13;

		/// <summary>
		/// Feature symbols 13 to 18 have slots in animatingSymbols but no entries in the 13-element
		/// tilemap arrays, so code that indexes tileMapSymbols or its gray and free-spin variants
		/// must pass only IDs below LoA_SYMBOL_COUNT.
		/// </summary>
		protected const int SYMBOL_AWESOME_RESPIN = 13;
		protected const int SYMBOL_AWESOME_BURST = 14;
		protected const int SYMBOL_AWESOME_2X = 15;
		protected const int SYMBOL_AWESOME_3X = 16;
		protected const int SYMBOL_AWESOME_5X = 17;
		protected const int SYMBOL_AWESOME_10X = 18;

		/// <summary>
		/// Length of animatingSymbols, and also the top tier PlayPayingOutSound uses when scaling
		/// the credit count-up duration.
		/// </summary>
		protected const int LoA_SYMBOL_MAX_SYMBOL_ENUM = 19;

		#endregion
		// end slot symbol definitions

		// Tilemap Variables
		#region Tilemap Variable Declarations

		protected PhantomAssetBundle bundle;

		/// <summary>
		/// Atlas data built from the bundle textures; every tilemap and texture in this class reads
		/// it, except the burst and respin flash tilemaps, which read m_jsonData.
		/// </summary>
		protected PhantomJSONData jsonData;
		/// <summary>
		/// Parallel arrays indexed by symbol ID holding base-game, free-spin and gray versions of
		/// each symbol; the respin feature swaps the gray ones into animatingSymbols for symbols
		/// that are not being held.
		/// </summary>
		protected PhantomTileMap[] tileMapSymbols;
		protected PhantomTileMap[] tileMapFSSymbols;
		protected PhantomTileMap[] tileMapSymbolsGray;
		protected PhantomTileMap[] tileMapFSSymbolsGray;
		protected PhantomTileMap tileMapAnimatedSymbols;
		// end definition of base symbol tilemaps
		// AWESOME MODE TILEMAPS
		protected PhantomTileMap pTilemapAwesomeRespin;
		/// <summary>
		/// Tilemaps for the feature symbols, installed in animatingSymbols slots 13 to 18 by
		/// InitAnimatingTileMaps.
		/// </summary>
		protected PhantomTileMap pTilemapAwesomeBurst;
		protected PhantomTileMap pTilemapAwesomeWild2x;
		protected PhantomTileMap pTilemapAwesomeWild3x;
		protected PhantomTileMap pTilemapAwesomeWild5x;
		protected PhantomTileMap pTilemapAwesomeWild10x;
		/// <summary>
		/// Source tilemap for the per-cell wild overlay sprites in pSprWildAnimations.
		/// </summary>
		protected PhantomTileMap pTilemapWildSymbol;
		protected AnimatingTileMap pAnimWildSymbol;

		#endregion
		// end Tilemap Declarations

		// spr Variables
		#region Spr Variable Declarations
		private PhantomSprite pSprTimer;
		/// <summary>
		/// One wild overlay sprite per cell, indexed [reel, row - 1] because reel rows here run 1
		/// to 4; they stay at fade 0 until SetAllWinningSymbolsToAnimate shows them.
		/// </summary>
		private PhantomSprite[,] pSprWildAnimations;
		#endregion
		// end spr Declarations
		
		// Sounds variable declarations
		#region Sounds variable Declarations
		
		protected bool bUseRespinCheat;
		/// <summary>
		/// Sound clips loaded from the bundle by InitBaseSounds; each array's length matches the
		/// loop count that fills it there.
		/// </summary>
		protected PhantomSample athena_bonus_loop;
		protected PhantomSample[] awesome_anticipation = new PhantomSample[3];
		protected PhantomSample[] awesome_bangup_loop = new PhantomSample[5];
		protected PhantomSample[] awesome_bangup_stinger = new PhantomSample[5];
		protected PhantomSample awesome_big_win_new2;
		protected PhantomSample awesome_bonus_triggered;
		/// <summary>
		/// Six entries so GetTriggerSound can map one to six consecutive bonus reels; entry 5 is
		/// loaded with the same clip name as entry 4.
		/// </summary>
		protected PhantomSample[] awesome_bonus_trigger = new PhantomSample[6];
		protected PhantomSample awesome_reel_activate;
		protected PhantomSample awesome_reels_jackpot;
		protected PhantomSample awesome_retrigger;
		protected PhantomSample awesome_super_big_win;
		protected PhantomSample awesome_winning_new2;
		protected PhantomSample expanding_wild;
		protected PhantomSample startbutton;
		protected PhantomSample bonus_intro;
		protected PhantomSample bonus_outro;
		/// <summary>
		/// Nine clips: StartStoryboardMusic plays one at random and StopNorvaTixningMusic stops all
		/// nine.
		/// </summary>
		protected PhantomSample[] norvatix = new PhantomSample[9];
		protected PhantomSample reel_stop;

		/// <summary>
		/// Set when a bonus run appears during free spins; AddPostPayBonusRoundsToQueue and
		/// PopulateBonusQueue skip queuing the free-spin exit while it is set, and
		/// ResetSpinBasedVariables clears it each spin.
		/// </summary>
		private bool bRetriggered;

		/// <summary>
		/// Holds the seven cheat buttons; RenderGameOverlay shows and updates it only while
		/// PhantomGame.CONFIG_IsCheatingEnabled is true.
		/// </summary>
		private PhantomButtonPalette pPalette_CheatButtons;

		#endregion
		// end Variable Declarations for slot sounds

		// AWESOME Expanding Symbol Variables
		#region AWESOME EXPANDING SYMBOL VARIABLES
		protected static int LOA_EXPANDING_SYMBOL_TWO_HIGH = 0;
		/// <summary>
		/// Height indices select one of three sprite sizes, 2, 3 or 4 rows high; configuration
		/// indices name which contiguous rows a lady block covers, with -1 for none.
		/// GetExpandingSymbolConfiguration returns the lowest configuration index that fits, so the
		/// order of these values matters.
		/// </summary>
		protected static int LOA_EXPANDING_SYMBOL_THREE_HIGH = 1;
		protected static int LOA_EXPANDING_SYMBOL_FOUR_HIGH = 2;
		protected static int LOA_EXPANDING_SYMBOL_COUNT = 3;

		protected static int LOA_EXPANDING_SYMBOL_CONFIG_NONE = -1;
		protected static int LOA_EXPANDING_SYMBOL_CONFIG_TWO_HIGH_RowsOneAndTwo = 0;
		protected static int LOA_EXPANDING_SYMBOL_CONFIG_TWO_HIGH_RowsTwoAndThree = 1;
		protected static int LOA_EXPANDING_SYMBOL_CONFIG_TWO_HIGH_RowsThreeAndFour = 2;
		protected static int LOA_EXPANDING_SYMBOL_CONFIG_THREE_HIGH_RowsOneAndTwoAndThree = 3;
		protected static int LOA_EXPANDING_SYMBOL_CONFIG_THREE_HIGH_RowsTwoAndThreeAndFour = 4;
		protected static int LOA_EXPANDING_SYMBOL_CONFIG_FOUR_HIGH_RowsOneTwoThreeAndFour = 5;
		protected static int LOA_EXPANDING_SYMBOL_CONFIG_COUNT = 6;

		/// <summary>
		/// One tilemap per height and a sprite grid [height, reel], so each reel can show one
		/// expanded lady of any height.
		/// </summary>
		PhantomTileMap[] pTilemapExpandingSymbol = new PhantomTileMap[LOA_EXPANDING_SYMBOL_COUNT];
		private PhantomSprite[,] pSpriteExpandingSymbol; // x2, x3, x4
		#endregion
		// end AWESOME EXPANDING SYMBOL VARIABLES

		// AWESOME BURST Variables
		#region AWESOME BURST VARIABLES
		protected PhantomTileMap pTilemapBonusHit = new PhantomTileMap();
		/// <summary>
		/// These default instances are replaced in InitAwesomeBurstGraphics before use.
		/// </summary>
		protected PhantomTileMap pTilemapLandingFX = new PhantomTileMap();
		protected PhantomTileMap pTilemapTransferFX = new PhantomTileMap();
		/// <summary>
		/// pSprBonusHit flashes over the burst symbol; pSprBurstTimer only carries dummy actions,
		/// so UpdateBurstBonus can wait on its ActionsComplete as a timer.
		/// </summary>
		protected PhantomSprite pSprBonusHit;
		protected PhantomSprite pSprBurstTimer;

		/// <summary>
		/// Symbol that every burst target is changed into, chosen in InitBurstBonus.
		/// </summary>
		protected int iHighestPayingSymbol;
		protected PhantomPoint pPointStartingLocation;
		/// <summary>
		/// iCurrentBurstCount counts burst animations started; the feature ends when it equals
		/// iBurstFinalCount.
		/// </summary>
		protected int iCurrentBurstCount;
		protected int iBurstFinalCount;

		/// <summary>
		/// Parallel lists holding one landing sprite and one transfer sprite per burst;
		/// UpdateBurstBonus clears both after each burst, and RenderBurstBonus indexes the landing
		/// list with the transfer list's size, so items must be added in pairs.
		/// </summary>
		protected PhantomArrayList<PhantomSprite> pListLandingSprites = new PhantomArrayList<PhantomSprite>();
		protected PhantomArrayList<PhantomSprite> pListTransferSprites = new PhantomArrayList<PhantomSprite>();
        /// <summary>
        /// Cells [reel, row - 1] a burst may still change; a cell is cleared once targeted, so no
        /// cell is changed twice in one feature.
        /// </summary>
        protected bool[,] bEligibleForBurstPosition = new bool[6, 4];
		/// <summary>
		/// Cycles 1 to 4 to rotate the fireball sounds; starting at 4 makes the first burst play
		/// fireball 1.
		/// </summary>
		protected int iLastTransferSound = 4;
		/// <summary>
		/// iBurstSymbolRow is the 1-based row of the burst symbol on reel 5; iReelToChange and the
		/// zero-based iRowToChange name the cell the current burst will change.
		/// </summary>
		protected int iBurstSymbolRow = 0;
		protected int iRowToChange = 0;
		protected int iReelToChange = 0;

		// Sounds
		protected PhantomSample pSampleAwesomeBurstNew2;
		/// <summary>
		/// Loaded by InitAwesomeBurstSounds; CreateAwesomeBurstAnimation rotates through the four
		/// fireball clips.
		/// </summary>
		protected PhantomSample pSampleAwesomeHit;
		protected PhantomSample pSampleAwesomeReplication;
		protected PhantomSample pSampleReplicationFireball1;
		protected PhantomSample pSampleReplicationFireball2;
		protected PhantomSample pSampleReplicationFireball3;
		protected PhantomSample pSampleReplicationFireball4;
		#endregion
		// end AWESOME BURST VARIABLES

		// AWESOME RESPIN VARIABLES
		#region AWESOME RESPIN VARIABLES	

		protected RespinBonus m_eRespinSubstate;
		/// <summary>
		/// Highlighters drawn over held cells, one for wilds and one for bonus symbols; every other
		/// symbol uses the base pAnimRedHighlighter.
		/// </summary>
		protected PhantomTileMap pTilemapWildRespinHighlighter;
		protected PhantomTileMap pTilemapBonusRespinHighlighter;
		protected PhantomTileMap pTilemapBonusSymbolFlash;
		protected AnimatingTileMap pAnimWildRespinHighlighter;
		protected AnimatingTileMap pAnimBonusRespinHighlighter;
		/// <summary>
		/// Flash shown on the respin symbol during the respin intro.
		/// </summary>
		protected PhantomSprite pSprBonusSymbolFlash;

		/// <summary>
		/// Overlay sprites for held cells, split into held line symbols, held wilds and held bonus
		/// symbols; each held cell adds a symbol sprite followed by a highlighter sprite.
		/// </summary>
		protected PhantomArrayList<PhantomSprite> pListRespinOverlaySprites = new PhantomArrayList<PhantomSprite>();
		protected PhantomArrayList<PhantomSprite> pListRespinOverlayWildSprites = new PhantomArrayList<PhantomSprite>();
		protected PhantomArrayList<PhantomSprite> pListRespinOverlayBonusSprites = new PhantomArrayList<PhantomSprite>();
		/// <summary>
		/// Symbol IDs of the lines won before the respin, plus 12 when a bonus run of three or more
		/// is held; may contain duplicates. SymbolIsWinnerOrWild and SetNonWinningSymbolsToGray
		/// read it.
		/// </summary>
		protected PhantomArrayList<int> pListWinningSymbols = new PhantomArrayList<int>();

		/// <summary>
		/// Held symbol per cell as [reel][row - 1], or -1 when not held; UpdateRespinBonus writes
		/// held symbols back onto the reels after the respin stops.
		/// </summary>
		protected int[][] iRespinSymbolTracker = new int[6][];

		/// <summary>
		/// Respin phases: SPIN waits for the intro timer, then holds cells and starts the reels;
		/// EVAL waits for the reels to stop and writes the held cells back.
		/// </summary>
		protected enum RespinBonus
		{
			INITIAL,
			SPIN,
			EVAL
		};

		/// <summary>
		/// Set when a respin is queued; it stops the rest of the pre-pay queuing and all post-pay
		/// queuing for that pass, and PopulateBonusQueue resets it before re-checking.
		/// </summary>
		protected bool bRespinHasBeenActivated = false;

		private PhantomSample pSample_RespinNew;
		private PhantomSample pSample_Respin;
		#endregion
		// End AWESOME RESPIN VARIABLES

		// AWESOME MULTIPLIER VARIABLES
		#region AWESOME MULTIPLIER VARIABLES
		protected PhantomTileMap pTilemap_2xWildSymbolAnimation;
		/// <summary>
		/// Multiplier sprites, one per multiplier symbol; InitMultiplierBonus fades in only the one
		/// matching iCurrentVisibleWildMultiplierSymbol.
		/// </summary>
		protected PhantomTileMap pTilemap_3xWildSymbolAnimation;
		protected PhantomTileMap pTilemap_5xWildSymbolAnimation;
		protected PhantomTileMap pTilemap_10xWildSymbolAnimation;

		protected PhantomSprite pSpr_2xWildSymbols;
		protected PhantomSprite pSpr_3xWildSymbols;
		protected PhantomSprite pSpr_5xWildSymbols;
		protected PhantomSprite pSpr_10xWildSymbols;

		/// <summary>
		/// Lowest multiplier symbol ID, 15 to 18, seen on the reels when the multiplier bonus was
		/// queued, or -1.
		/// </summary>
		protected int iCurrentVisibleWildMultiplierSymbol = -1;
		/// <summary>
		/// Factor handed to the payout through GetAwesomeWildMultiplierForPayout; 1 means no
		/// multiplier and is restored at every spin reset.
		/// </summary>
		protected int iAwesomeWildMultiplier = 1;

		private PhantomSample pSample_AwesomeHitLow;
		private PhantomSample pSample_AwesomeHitMedium;
		private PhantomSample pSample_AwesomeHit;

		#endregion
		// End AWESOME MULTIPLIER VARIABLES

		protected PhantomButton[] pCheatButtons = new PhantomButton[7];
		/// <summary>
		/// Stops captured by cheat button 5, one per reel; respin spins use them while
		/// bUseRespinCheat is set.
		/// </summary>
		protected int[] iCheatRespinReels = new int[6];

		public LadyOfAthensSlotGame ()
		{
		}
		
		public override string GetSlotName()
		{
			return "Lady of Athens";
		}

		/// <summary>
		/// Only unique ID 0, the free spins bonus, has a stats name; every other ID yields an empty
		/// string.
		/// </summary>
		public static string GetBonusStatsName(int iUniqueID)
		{
			switch (iUniqueID)
			{
				case 0: return "Free Spins";
			}

			return string.Empty;
		}
		
		/// <summary>
		/// Sets counts before assets load: 19 animating symbol slots, 6 paytable pages and 40
		/// paylines, all bet; fFreeSpinsTriggeredTime later becomes fTimeToShowTriggered for the
		/// free spins entry.
		/// </summary>
		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();

			animatingSymbolCount = LoA_SYMBOL_MAX_SYMBOL_ENUM;
			m_iNumberOfPaycharts = 6;
			m_iNumberOfPaylines = 40;
			m_iPaylinesBetCount = 40;
			fFreeSpinsTriggeredTime = 2232.0f;
			bUsesCustomBigWin = true;
			storyboardOn = false; // Make storyboard false for this game
		}
		
		public override void AddInitAssetBundlesMethods()
		{
			base.AddInitAssetBundlesMethods();
			// The 23 matches the number of InitCoroutineQueue.Increment calls in InitAssetBundles,
			// 13 texture loads plus 10 later steps, so adding or removing a step there should
			// change it.
			InitCoroutineQueue.Add( InitAssetBundles(), 23 );
		}

		/// <summary>
		/// Yields after each step so loading is spread across frames; the order is fixed because
		/// tilemaps need jsonData, and all graphics and sounds must be built before bundle.Unload.
		/// </summary>
		System.Collections.IEnumerator InitAssetBundles()
		{
			int i=0;

			int SCREEN_WIDTH = 1280;
			int SCREEN_HEIGHT = 720;

			bundle = new PhantomAssetBundle();
			bundle.Init("LadyOfAthens.unity3d", LoASlotGameBundleVersion);

			// Nothing can be loaded until the bundle reports ready, so this waits one frame at a
			// time.
			while (!bundle.ReadyForLoad())
			{
				yield return null;
			}

			// Atlas texture names; each texture is loaded on its own frame, and names and textures
			// are passed to jsonData.Load in the same order.
			string[] jsonFilenameArray = new string[] { "LOA_Alpha1", "LOA_Alpha2", "LOA_Alpha3",  "LOA_Alpha4",
														"LOA_Alpha5", "LOA_Alpha6", "LOA_Alpha7", "LOA_Alpha8",
														"LOA_Alpha9", "LOA_Alpha10", "LOA_Alpha11", "LOA_NonAlpha1", "LOA_NonAlpha2" };
			Texture2D[] textureArray = new Texture2D[jsonFilenameArray.Length];

			for (i=0;i<jsonFilenameArray.Length;i++)
			{
				textureArray[i] = bundle.Load<Texture2D>(jsonFilenameArray[i], string.Empty);
				
				InitCoroutineQueue.Increment();
				yield return null;
			}

			jsonData = new PhantomJSONData();
			jsonData.Load(bundle, jsonFilenameArray, string.Empty, textureArray);
			
			InitCoroutineQueue.Increment();
			yield return null;

			tileMapSymbols = new PhantomTileMap[LoA_SYMBOL_COUNT];
			tileMapFSSymbols = new PhantomTileMap[LoA_SYMBOL_COUNT];

			InitCoroutineQueue.Increment();
			yield return null;

			tileMapSymbolsGray = new PhantomTileMap[LoA_SYMBOL_COUNT];
			tileMapFSSymbolsGray = new PhantomTileMap[LoA_SYMBOL_COUNT];

			InitCoroutineQueue.Increment();
			yield return null;

			// Tilemap name arrays indexed by symbol ID, one per variant; entry 12 names the bonus
			// symbol, and the base and free-spin sets share one bonus name, as do both gray sets.
			string[] tempStringArray = { "Wild_Base", "H1_Base", "H2_Base", "H3_Base", "M1_Base", 
											  "M2_Base", "M3_Base", "M4_Base", "L1_Base", "L2_Base", 
											  "L3_Base", "L4_Base", "Bonus_" };
			

			InitCoroutineQueue.Increment();
			yield return null;

			string[] tempStringArrayFS = { "Wild_FS", "H1_FS", "H2_FS", "H3_FS", "M1_FS", 
											  "M2_FS", "M3_FS", "M4_FS", "L1_FS", "L2_FS", 
											  "L3_FS", "L4_FS", "Bonus_" };

			InitCoroutineQueue.Increment();
			yield return null;

			string[] tempStringArrayGray = { "WildGrey", "H1Grey", "H2Grey", "H3Grey", "M1Grey", 
											  "M2Grey", "M3Grey", "M4Grey", "L1Grey", "L2Grey", 
											  "L3Grey", "L4Grey", "BonusGrey" };

			InitCoroutineQueue.Increment();
			yield return null;

			string[] tempStringArrayFSGray = { "WildFSGrey", "H1FSGrey", "H2FSGrey", "H3FSGrey", "M1FSGrey", 
											  "M2FSGrey", "M3FSGrey", "M4FSGrey", "L1FSGrey", "L2FSGrey", 
											  "L3FSGrey", "L4FSGrey", "BonusGrey" };

			InitCoroutineQueue.Increment();
			yield return null;

			// Builds all four variants for IDs 0 to 12 at the 1280 by 720 reference size.
			for (i=0;i<LoA_SYMBOL_COUNT;i++)
			{
				tileMapSymbols[i] = new PhantomTileMap(jsonData, tempStringArray[i], SCREEN_WIDTH, SCREEN_HEIGHT, 1.0f, 1.0f);

				tileMapFSSymbols[i] = new PhantomTileMap(jsonData, tempStringArrayFS[i], SCREEN_WIDTH, SCREEN_HEIGHT, 1.0f, 1.0f);

				tileMapSymbolsGray[i] = new PhantomTileMap(jsonData, tempStringArrayGray[i], SCREEN_WIDTH, SCREEN_HEIGHT, 1.0f, 1.0f);

				tileMapFSSymbolsGray[i] = new PhantomTileMap(jsonData, tempStringArrayFSGray[i], SCREEN_WIDTH, SCREEN_HEIGHT, 1.0f, 1.0f);
			}


			InitCoroutineQueue.Increment();
			yield return null;

			// InitGraphics and InitSounds both need the loaded bundle; InitSounds must stay before
			// bundle.Unload, since every clip is loaded from the bundle.
			InitGraphics();

			InitCoroutineQueue.Increment();
			yield return null;

			InitSounds();

			InitCoroutineQueue.Increment();
			yield return null;

			bundle.Unload();

			InitCoroutineQueue.EndInitCoroutine();
		}

		/// <summary>
		/// InitAwesomeBurstGraphics creates pTilemapBonusHit, which InitPhantomSprites wraps in
		/// pSprTimer for the respin intro.
		/// </summary>
		private void InitGraphics()
		{
			InitAwesomeBurstGraphics();
			InitAwesomeMultiplierGraphics();
			InitAwesomeRespinGraphics();
			InitExpandingSymbolGraphics();
			InitCheatGraphics();
		}

		private void InitSounds()
		{
			InitAwesomeBurstSounds();
			InitAwesomeMultiplierSounds();
			InitAwesomeRespinSounds();
			InitBaseSounds();
		}

		/// <summary>
		/// Clip names are built by appending 1-based loop counters, so the array lengths and the
		/// bundle's numbered clips have to agree.
		/// </summary>
		private void InitBaseSounds()
		{
			athena_bonus_loop = new PhantomSample();
			athena_bonus_loop.LoadSound(bundle, "Athena_Bonus_Loop");

			for( int i = 0; i < 3; i++)
			{
                awesome_anticipation[i] = new PhantomSample();
                awesome_anticipation[i].LoadSound(bundle, "Awesome_Anticipation_" + (i + 1));
            }

			for( int i = 0; i < 5; i++)
			{
                awesome_bangup_loop[i] = new PhantomSample();
                awesome_bangup_loop[i].LoadSound(bundle, "Awesome_Bangup_LOOP" + (i + 1));
            }

			for( int i = 0; i < 5; i++)
			{
                awesome_bangup_stinger[i] = new PhantomSample();
                awesome_bangup_stinger[i].LoadSound(bundle, "Awesome_Bangup_STINGER" + (i + 1));
            }

			awesome_big_win_new2 = new PhantomSample();
			awesome_big_win_new2.LoadSound(bundle, "Awesome_Big_Win_New2");

			for( int i = 0; i < 5; i++)
			{
				awesome_bonus_trigger[i] = new PhantomSample();
				awesome_bonus_trigger[i].LoadSound(bundle, "Awesome_Bonus_Trigger" + (i + 1));
			}

			// The sixth trigger sound reuses the fifth clip's name, so a sixth consecutive bonus
			// reel sounds like the fifth.
			awesome_bonus_trigger[5] = new PhantomSample();
			awesome_bonus_trigger[5].LoadSound(bundle, "Awesome_Bonus_Trigger5");

			awesome_bonus_triggered = new PhantomSample();
			awesome_bonus_triggered.LoadSound(bundle, "Awesome_Bonus_Triggered");

			awesome_reel_activate = new PhantomSample();
			awesome_reel_activate.LoadSound(bundle, "Awesome_Reel_Activate");

			awesome_reels_jackpot = new PhantomSample();
			awesome_reels_jackpot.LoadSound(bundle, "Awesome_Reels_Jackpot");

			awesome_retrigger = new PhantomSample();
			awesome_retrigger.LoadSound(bundle, "Awesome_Retrigger");

			awesome_super_big_win = new PhantomSample();
			awesome_super_big_win.LoadSound(bundle, "Awesome_Super_Big_Win");

			awesome_winning_new2 = new PhantomSample();
			awesome_winning_new2.LoadSound(bundle, "Awesome_Winning_New2");

			expanding_wild = new PhantomSample();
			expanding_wild.LoadSound(bundle, "Expanding_Wild");

			for( int i = 0; i < 9; i++)
			{
                norvatix[i] = new PhantomSample();
                norvatix[i].LoadSound(bundle, "norvatix" + (i + 1));
            }

			startbutton = new PhantomSample();
			startbutton.LoadSound(bundle, "StartButton");

			bonus_intro = new PhantomSample();
			bonus_intro.LoadSound(bundle, "Bonus_Intro");
			
			bonus_outro = new PhantomSample();
			bonus_outro.LoadSound(bundle, "Bonus_Outro");

			reel_stop = new PhantomSample();
			reel_stop.LoadSound(bundle, "reelstop");
		}

		/// <summary>
		/// Both reel plates use the same asset, so the plate does not change in free spins; the six
		/// paytable pages match m_iNumberOfPaycharts.
		/// </summary>
		public override void InitPhantomTextures()
		{
			base.InitPhantomTextures();

			int SCREEN_WIDTH = 1280;
			int SCREEN_HEIGHT = 720;

			reelPlateDrawable = new PhantomTexture(jsonData, "Reelplate", SCREEN_WIDTH, SCREEN_HEIGHT);
			freeSpinReelPlateDrawable = new PhantomTexture(jsonData, "Reelplate", SCREEN_WIDTH, SCREEN_HEIGHT);

			payglass1Drawable = new PhantomTexture(jsonData, "GID_LoA_PH_Page_01", SCREEN_WIDTH, SCREEN_HEIGHT);
			payglass2Drawable = new PhantomTexture(jsonData, "GID_LoA_PH_Page_02", SCREEN_WIDTH, SCREEN_HEIGHT);
			payglass3Drawable = new PhantomTexture(jsonData, "GID_LoA_PH_Page_03", SCREEN_WIDTH, SCREEN_HEIGHT);
			payglass4Drawable = new PhantomTexture(jsonData, "GID_LoA_PH_Page_04", SCREEN_WIDTH, SCREEN_HEIGHT);
			payglass5Drawable = new PhantomTexture(jsonData, "GID_LoA_PH_Page_05", SCREEN_WIDTH, SCREEN_HEIGHT);
			payglass6Drawable = new PhantomTexture(jsonData, "GID_LoA_PH_Page_06", SCREEN_WIDTH, SCREEN_HEIGHT);
		}

		/// <summary>
		/// Builds the feature-symbol tilemaps that InitAnimatingTileMaps installs in slots 13 to
		/// 18, plus the wild overlay tilemap.
		/// </summary>
		public override void InitPhantomTileMaps()
		{
			base.InitPhantomTileMaps();
			int SCREEN_WIDTH = 1280;
			int SCREEN_HEIGHT = 720;

			pTilemapAwesomeRespin = new PhantomTileMap(jsonData, "AwesomeRespin", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTilemapAwesomeBurst = new PhantomTileMap(jsonData, "AwesomeBurst", SCREEN_WIDTH, SCREEN_HEIGHT);

			//Multiplier
			pTilemapAwesomeWild2x = new PhantomTileMap(jsonData, "2x_Wild_", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTilemapAwesomeWild3x = new PhantomTileMap(jsonData, "3x_Wild_", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTilemapAwesomeWild5x = new PhantomTileMap(jsonData, "5x_Wild_", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTilemapAwesomeWild10x = new PhantomTileMap(jsonData, "10x_Wild_", SCREEN_WIDTH, SCREEN_HEIGHT);

			pTilemapWildSymbol = new PhantomTileMap(jsonData, "Wild_", SCREEN_WIDTH, SCREEN_HEIGHT);

		}

		/// <summary>
		/// Fills all 19 slots: regular symbols use the base tilemaps, feature symbols the tilemaps
		/// from InitPhantomTileMaps. Only the wild and bonus slots also receive their tilemap as
		/// the second argument.
		/// </summary>
		public override void InitAnimatingTileMaps()
		{
			base.InitAnimatingTileMaps();
			
			animatingSymbols = new AnimatingTileMap[LoA_SYMBOL_MAX_SYMBOL_ENUM];

			animatingSymbols[0] = new AnimatingTileMap(tileMapSymbols[0], tileMapSymbols[0], 0, 0, 0, 16.0f);
			animatingSymbols[1] = new AnimatingTileMap(tileMapSymbols[1], null, 0, 0, 0, 16.0f);
			animatingSymbols[2] = new AnimatingTileMap(tileMapSymbols[2], null, 0, 0, 0, 16.0f);
			animatingSymbols[3] = new AnimatingTileMap(tileMapSymbols[3], null, 0, 0, 0, 16.0f);
			animatingSymbols[4] = new AnimatingTileMap(tileMapSymbols[4], null, 0, 0, 0, 16.0f);
			animatingSymbols[5] = new AnimatingTileMap(tileMapSymbols[5], null, 0, 0, 0, 16.0f);
			animatingSymbols[6] = new AnimatingTileMap(tileMapSymbols[6], null, 0, 0, 0, 16.0f);
			animatingSymbols[7] = new AnimatingTileMap(tileMapSymbols[7], null, 0, 0, 0, 16.0f);
			animatingSymbols[8] = new AnimatingTileMap(tileMapSymbols[8], null, 0, 0, 0, 16.0f);
			animatingSymbols[9] = new AnimatingTileMap(tileMapSymbols[9], null, 0, 0, 0, 16.0f);
			animatingSymbols[LoA_SYMBOL_QUEEN] = new AnimatingTileMap(tileMapSymbols[LoA_SYMBOL_QUEEN], null, 0, 0, 0, 16.0f);
			animatingSymbols[LoA_SYMBOL_JACK] = new AnimatingTileMap(tileMapSymbols[LoA_SYMBOL_JACK], null, 0, 0, 0, 16.0f);
			animatingSymbols[12] = new AnimatingTileMap(tileMapSymbols[12], tileMapSymbols[12], 0, 0, 35, 16.0f);

			animatingSymbols[13] = new AnimatingTileMap(pTilemapAwesomeRespin, null, 0, 0, 0, 16.0f);
			animatingSymbols[SYMBOL_AWESOME_BURST] = new AnimatingTileMap(pTilemapAwesomeBurst, null, 0, 0, 0, 16.0f);
			animatingSymbols[SYMBOL_AWESOME_2X] = new AnimatingTileMap(pTilemapAwesomeWild2x, null, 0, 0, 0, 16.0f);
			animatingSymbols[SYMBOL_AWESOME_3X] = new AnimatingTileMap(pTilemapAwesomeWild3x, null, 0, 0, 0, 16.0f);
			animatingSymbols[SYMBOL_AWESOME_5X] = new AnimatingTileMap(pTilemapAwesomeWild5x, null, 0, 0, 0, 16.0f);
			animatingSymbols[SYMBOL_AWESOME_10X] = new AnimatingTileMap(pTilemapAwesomeWild10x, null, 0, 0, 0, 16.0f);
		}

		public override void InitPhantomFonts()
		{
			base.InitPhantomFonts();
		}

		public override void InitPhantomTexts()
		{
			base.InitPhantomTexts();
		}

		/// <summary>
		/// Creates the respin timer sprite and one hidden wild overlay per cell, placed at rows 1
		/// to 4 of each reel; pSprTimer only carries queued sounds and dummy actions for the respin
		/// intro.
		/// </summary>
		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();

			// Respin Variables, SPR TIMER Pass.
			pSprTimer = new PhantomSprite(pTilemapBonusHit);

			// Wild Animations
			pSprWildAnimations = new PhantomSprite[6,4];
			for (int i = 0; i < 6; i++)
			{
				for (int j = 0; j < 4; j++)
				{
					pSprWildAnimations[i,j] = new PhantomSprite(pTilemapWildSymbol);
					pSprWildAnimations[i,j].SetMidPosition(GetSymbolMidPosition(i, j + 1));
					pSprWildAnimations[i,j].SetFadeLevel(0.0f);
				}
			}

			// Centres the coin spray on the screen.
			pCoinSpray.SetMidPosition(0.5f, 0.5f);

		}

		public override void InitButtons()
		{
			base.InitButtons();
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
		/// Builds a 248-entry table, zero wherever not set, and hands it to the math model before
		/// InitMathVars, so the table must be set first.
		/// </summary>
		public override void InitMathModel()
		{
			int[] imageIndices = new int[248];

			imageIndices[8] = 1;
			imageIndices[9] = 2;
			imageIndices[LoA_SYMBOL_QUEEN] = 3;
			imageIndices[LoA_SYMBOL_JACK] = 4;
			imageIndices[12] = 5;
			imageIndices[13] = 6;
			imageIndices[SYMBOL_AWESOME_BURST] = 7;
			imageIndices[SYMBOL_AWESOME_2X] = 8;
			imageIndices[SYMBOL_AWESOME_3X] = 9;
			imageIndices[SYMBOL_AWESOME_5X] = 10;
			imageIndices[SYMBOL_AWESOME_10X] = 11;
			imageIndices[0] = 0;
			imageIndices[42] = 12;
			imageIndices[48] = 13;
			imageIndices[49] = 14;
			imageIndices[53] = 15;
			imageIndices[54] = 16;
			imageIndices[57] = 18;

			mathModel.SetSymbolImageIndices(imageIndices);
			mathModel.InitMathVars();
		}

		/// <summary>
		/// Reel probabilities are handed to the math model together with slotReels, so InitReels
		/// has to run before InitReelProbs.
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
		/// On regaining focus, resets slots 0 to 12 to base-game tilemaps with no second tilemap,
		/// whether or not free spins are running.
		/// </summary>
		public override void InitAnimatingTileMapsOnFocus()
		{
			base.InitAnimatingTileMapsOnFocus();
			animatingSymbols[7].SetPhantomTileMap(tileMapSymbols[7], null);
			animatingSymbols[9].SetPhantomTileMap(tileMapSymbols[9], null);
			animatingSymbols[6].SetPhantomTileMap(tileMapSymbols[6], null);
			animatingSymbols[8].SetPhantomTileMap(tileMapSymbols[8], null);
			animatingSymbols[1].SetPhantomTileMap(tileMapSymbols[1], null);
			animatingSymbols[5].SetPhantomTileMap(tileMapSymbols[5], null);
			animatingSymbols[4].SetPhantomTileMap(tileMapSymbols[4], null);
			animatingSymbols[0].SetPhantomTileMap(tileMapSymbols[0], null);
			animatingSymbols[3].SetPhantomTileMap(tileMapSymbols[3], null);
			animatingSymbols[2].SetPhantomTileMap(tileMapSymbols[2], null);
			animatingSymbols[LoA_SYMBOL_QUEEN].SetPhantomTileMap(tileMapSymbols[LoA_SYMBOL_QUEEN], null);
			animatingSymbols[LoA_SYMBOL_JACK].SetPhantomTileMap(tileMapSymbols[LoA_SYMBOL_JACK], null);
			animatingSymbols[12].SetPhantomTileMap(tileMapSymbols[12], null);
		}

		public override void InitPhantomTextsOnFocus()
		{
			base.InitPhantomTextsOnFocus();
		}

		public override void InitPhantomSpritesOnFocus()
		{
			base.InitPhantomSpritesOnFocus();
		}

		/// <summary>
		/// Builds seven buttons at a 7680 by 4320 reference, each showing a symbol image, stacked
		/// 30/720 apart: button i sits at y = (30 + 30i) / 720, so button 0 is at about 0.042 and
		/// button 6 at about 0.292. Button 0 starts disabled.
		/// </summary>
		public void InitCheatGraphics()
		{
			int i = 0;
			int nRes_W = 7680;
			int nRes_H = 4320;
			PhantomTexture pTexture;
			PhantomRect pRect;
			PhantomRect pUV;

			PhantomTexture[] pCheatCodeButtons = new PhantomTexture[7];
			pCheatCodeButtons[0] = new PhantomTexture(jsonData, "AwesomeRespin", nRes_W, nRes_H);
			pCheatCodeButtons[1] = new PhantomTexture(jsonData, "AwesomeBurst", nRes_W, nRes_H);
			pCheatCodeButtons[2] = new PhantomTexture(jsonData, "10x_Wild_01", nRes_W, nRes_H);
			pCheatCodeButtons[3] = new PhantomTexture(jsonData, "Bonus", nRes_W, nRes_H);
			pCheatCodeButtons[4] = new PhantomTexture(jsonData, "H1_Base", nRes_W, nRes_H);
			pCheatCodeButtons[5] = new PhantomTexture(jsonData, "H2_Base", nRes_W, nRes_H);
			pCheatCodeButtons[6] = new PhantomTexture(jsonData, "H3_Base", nRes_W, nRes_H);

			pPalette_CheatButtons = new PhantomButtonPalette();
			pPalette_CheatButtons.SetActive(false);
			pPalette_CheatButtons.SetVisible(false);
			for (i = 0; i < 7; i++)
			{
				pTexture = new PhantomTexture(jsonData, "L1_Base", nRes_W, nRes_H);
				// Make the cheatcode buttons with dimensions 0.015625f, 0.027777778f, stacked down the screen.
				pRect = new PhantomRect(0.12890625f, (30.0f + 30.0f * (i))/ 720.0f, 0.0156250f, 20.0f/720.0f);
				pUV = pRect;
				pCheatButtons[i] = new PhantomButton(pRect, pUV, pCheatCodeButtons[i], pCheatCodeButtons[i], pCheatCodeButtons[i], pTexture);
				pCheatButtons[i].SetEnabled(true);
				pCheatButtons[i].SetVisible(true);
				pCheatButtons[i].buttonEventHandler = HandleCheatButtonEvent;
				pPalette_CheatButtons.AddButton(pCheatButtons[i], false);
			}


			pCheatButtons[0].SetEnabled(false);
		}

		/// <summary>
		/// Re-enables every button, then disables the clicked one, so the last clicked button stays
		/// disabled until another is clicked. Cases 0 to 4 move reels to fixed stops, case 5 stores
		/// the current stops for respins, and case 6 toggles bUseRespinCheat.
		/// </summary>
		public void HandleCheatButtonEvent(ButtonEvent e)
		{
			int i = 0;
			for (i = 0; i < 7; i++)
			{
				pCheatButtons[i].SetEnabled(true);
				if (pCheatButtons[i].WasClicked())
				{
					pCheatButtons[i].SetEnabled(false);
					switch(i)
					{
						case 0:
							slotReels[0].SetReelPosition(98);
							slotReels[1].SetReelPosition(45);
							slotReels[2].SetReelPosition(79);
							slotReels[3].SetReelPosition(31);
							slotReels[4].SetReelPosition(8);
							slotReels[5].SetReelPosition(13);
							break;
						case 1:
							slotReels[5].SetReelPosition(0);
							break;
						case 2:
							slotReels[5].SetReelPosition(49);
							break;
						case 3:
							slotReels[0].SetReelPosition(62);
							slotReels[1].SetReelPosition(7);
							slotReels[2].SetReelPosition(9);
							break;
						case 4:
							slotReels[0].SetReelPosition(86);
							slotReels[1].SetReelPosition(38);
							slotReels[2].SetReelPosition(36);
							slotReels[3].SetReelPosition(34);
							slotReels[4].SetReelPosition(13);
							slotReels[5].SetReelPosition(8);
							break;
						case 5:
							// The modulo keeps each stored stop within 0 to the stop count minus
							// 1, the same range normal respins draw their random stops from.
							iCheatRespinReels[0] = slotReels[0].GetReelPosition() % slotReels[0].GetNumberOfStops();
							iCheatRespinReels[1] = slotReels[1].GetReelPosition() % slotReels[1].GetNumberOfStops();
							iCheatRespinReels[2] = slotReels[2].GetReelPosition() % slotReels[2].GetNumberOfStops();
							iCheatRespinReels[3] = slotReels[3].GetReelPosition() % slotReels[3].GetNumberOfStops();
							iCheatRespinReels[4] = slotReels[4].GetReelPosition() % slotReels[4].GetNumberOfStops();
							iCheatRespinReels[5] = slotReels[5].GetReelPosition() % slotReels[5].GetNumberOfStops();
							break;
						case 6:
							bUseRespinCheat = !bUseRespinCheat;
							break;

						default:
							break;
					}
				}
			}
		}

		public override void KillAllParticleSystems()
		{
			base.KillAllParticleSystems();
		}

		/// <summary>
		/// Flushes this game's bundle after the base flush.
		/// </summary>
		public override void FlushAllTextures(float fTime)
		{
			base.FlushAllTextures(fTime);

			bundle.Flush();
		}

		protected override void InitRevInfo()
		{
			revKeywordSubstitionIdString = "$Id: LoAPPlusSlotGame.cs 10932 2013-04-17 14:31:52Z devuser $:";

			PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "File's Last Change: " + GetLastRevInfo());
		}

		/// <summary>
		/// Ranks symbols 1 to 8 as 0 to 7, then passes symbolPays to the math model.
		/// </summary>
		public override void InitSymbolPays()
		{
			base.InitSymbolPays();

			iSymbolRank[1] = 0;
			iSymbolRank[2] = 1;
			iSymbolRank[3] = 2;
			iSymbolRank[4] = 3;
			iSymbolRank[5] = 4;
			iSymbolRank[6] = 5;
			iSymbolRank[7] = 6;
			iSymbolRank[8] = 7;

			mathModel.InitSymbolPays(symbolPays);
		}

		public override void InitReelProbs()
		{
			base.InitReelProbs();
			mathModel.InitReelProbs(slotReels);
		}

		public override void InitFreeSpinReelProbs()
		{
			base.InitFreeSpinReelProbs();
			mathModel.InitFreeSpinReelProbs(slotReels);
		}

		/// <summary>
		/// Only the reel stop has a sound; every other type returns null.
		/// </summary>
		public override PhantomSample GetSlotSoundFilename(SoundTypes eSoundType)
		{
			switch (eSoundType)
			{
			case SoundTypes.INTRO:
				return null;
				
			case SoundTypes.LEVER_PULL:
				return null;

			case SoundTypes.REEL_STOP:
				return reel_stop;

			case SoundTypes.SMALL_JACKPOT:
				return null;
				
			case SoundTypes.LARGE_JACKPOT:
				return null;
			}

			return null;
		}

		public override PhantomSample GetTriggeredFeatureSoundFilename(int triggeringSymbol)
		{
			if (GetCurrentBonusID() != 0)
			{
				return null;
			}
			else
			{
				return null;
			}
		}

		public override PhantomSample GetFreeSpinIntroMusic()
		{
			return bonus_intro;
		}

		public override PhantomSample GetFreeSpinOutroMusic()
		{
			return bonus_outro;
		}

		public override PhantomSample GetFreeSpinClickSound()
		{
			return startbutton;
		}

		public override PhantomSample GetFreeSpinMusicSoundFilename()
		{
			return athena_bonus_loop;
		}

		public override PhantomSample GetRetriggerSound()
		{
			return awesome_retrigger;
		}

		/// <summary>
		/// Picks one of five loops by the ratio of total win to total bet: below 6, 12, 18 or 25,
		/// or 25 and up. A win of 900 on a bet of 100 gives 9, selecting loop 1. The loop type
		/// argument is ignored; PlayPayingOutSound calls this only when the total bet is positive.
		/// </summary>
		public override PhantomSample GetCounterLoopSFXFilename(CreditCounterLoopTypes eType)
		{
			float divergence = GetTotalWinAmount() / GetTotalBetAmount();
			if (divergence < 6)
			{
				return awesome_bangup_loop[0];
			}
			else if (divergence < 12)
			{
				return awesome_bangup_loop[1];
			}
			else if (divergence < 18)
			{
				return awesome_bangup_loop[2];
			}
			else if (divergence < 25)
			{
				return awesome_bangup_loop[3];
			}
			else
			{
				return awesome_bangup_loop[4];
			}
		}

		/// <summary>
		/// Uses the same tiers as GetCounterLoopSFXFilename, so the stinger matches the chosen
		/// loop.
		/// </summary>
		public override PhantomSample GetStingerSFXFilename(CreditCounterLoopTypes eType)
		{
			float divergence = GetTotalWinAmount() / GetTotalBetAmount();
			if (divergence < 6)
			{
				return awesome_bangup_stinger[0];
			}
			else if (divergence < 12)
			{
				return awesome_bangup_stinger[1];
			}
			else if (divergence < 18)
			{
				return awesome_bangup_stinger[2];
			}
			else if (divergence < 25)
			{
				return awesome_bangup_stinger[3];
			}
			else
			{
				return awesome_bangup_stinger[4];
			}
		}

		/// <summary>
		/// Starts the count-up loop, then sets m_fFreeSpinsMusicFadeInDelay, which both paying-out
		/// updates use as the count-up duration in milliseconds. The win per bet line is sorted
		/// into tiers 1 to 19, nudged by the bet level, clamped, and mapped to a duration.
		/// </summary>
		public override void PlayPayingOutSound()
		{
			if (GetTotalBetAmount() > 0)
			{
				PhantomSample LoopSound, StingerSound;
				LoopSound = GetCounterLoopSFXFilename(CreditCounterLoopTypes.NORMAL);
				StingerSound = GetStingerSFXFilename(CreditCounterLoopTypes.NORMAL);
				if (m_pSlotCounterLoop != null && LoopSound != null)
				{
					m_pSlotCounterLoop.Start(LoopSound, StingerSound, GetCounterLoopBeatTime(CreditCounterLoopTypes.NORMAL));
				}
			}
			// Integer division: a win of 6000 at 25 per line gives L = 240, above 201 but not 241,
			// so a is LoA_SYMBOL_JACK, 11. The tier thresholds reuse symbol constants only as the
			// numbers 1 to 19.
			long d = GetTotalWinAmount();
			long L = d / m_iBetPerLine;
			int a = 0;
			if (L > 10000000L)
			{
				a = LoA_SYMBOL_MAX_SYMBOL_ENUM;
			}
			else if (L > 1500L)
			{
				a = SYMBOL_AWESOME_10X;
			}
			else if (L > 1250L)
			{
				a = SYMBOL_AWESOME_5X;
			}
			else if (L > 1000L)
			{
				a = SYMBOL_AWESOME_3X;
			}
			else if (L > 800L)
			{
				a = SYMBOL_AWESOME_2X;
			}
			else if (L > 520L)
			{
				a = SYMBOL_AWESOME_BURST;
			}
			else if (L > 281L)
			{
				a = 13;
			}
			else if (L > 241L)
			{
				a = 12;
			}
			else if (L > 201L)
			{
				a = LoA_SYMBOL_JACK;
			}
			else if (L > 161L)
			{
				a = LoA_SYMBOL_QUEEN;
			}
			else if (L > 129L)
			{
				a = 9;
			}
			else if (L > 97L)
			{
				a = 8;
			}
			else if (L > 65L)
			{
				a = 7;
			}
			else if (L > 41L)
			{
				a = 6;
			}
			else if (L > 33L)
			{
				a = 5;
			}
			else if (L > 25L)
			{
				a = 4;
			}
			else if (L > 17L)
			{
				a = 3;
			}
			else if (L > 9L)
			{
				a = 2;
			}
			else
			{
				a = 1;
			}
			

			// Raises the tier when the total bet exceeds two thirds of the maximum and lowers it
			// below one third. With 40 paylines and a maximum of 5 per line the limit is 200:
			// betting 4 per line (160) adds 1, and betting 1 per line (40) subtracts 1.
			if (m_iBetPerLine * m_iPaylinesBetCount > (m_iNumberOfPaylines * GetMaxBetPerLine()) * 0.666666675f)
			{
				a += 1;
			}
			else if (m_iBetPerLine * m_iPaylinesBetCount < (m_iNumberOfPaylines * GetMaxBetPerLine()) * 0.333333343f)
			{
				a--;
			}

			// Clamps to 1 to 19 so the switch hits a listed case.
			if (a <= 0)
			{
				a = 1;
			}
			else if (a > LoA_SYMBOL_MAX_SYMBOL_ENUM)
			{
				a = LoA_SYMBOL_MAX_SYMBOL_ENUM;
			}

			// Continuing the example, tier 11 at a middle bet gives 5400 ms; at a low bet it drops
			// to tier 10 and 3700 ms.
			switch (a)
			{
			case 1: m_fFreeSpinsMusicFadeInDelay = 0.0f; break;
			case 2: m_fFreeSpinsMusicFadeInDelay = 0.0f; break;
			case 3: m_fFreeSpinsMusicFadeInDelay = 450.0f; break;
			case 4: m_fFreeSpinsMusicFadeInDelay = 900.0f; break;
			case 5: m_fFreeSpinsMusicFadeInDelay = 1200.0f; break;
			case 6: m_fFreeSpinsMusicFadeInDelay = 1500.0f; break;
			case 7: m_fFreeSpinsMusicFadeInDelay = 2400.0f; break;
			case 8: m_fFreeSpinsMusicFadeInDelay = 2800.0f; break;
			case 9: m_fFreeSpinsMusicFadeInDelay = 3500.0f; break;
			case 10: m_fFreeSpinsMusicFadeInDelay = 3700.0f; break;
			case 11: m_fFreeSpinsMusicFadeInDelay = 5400.0f; break;
			case 12: m_fFreeSpinsMusicFadeInDelay = 6800.0f; break;
			case 13: m_fFreeSpinsMusicFadeInDelay = 9800.0f; break;
			case 14: m_fFreeSpinsMusicFadeInDelay = 15500.0f; break;
			case 15: m_fFreeSpinsMusicFadeInDelay = 22250.0f; break;
			case 16: m_fFreeSpinsMusicFadeInDelay = 28000.0f; break;
			case 17: m_fFreeSpinsMusicFadeInDelay = 34000.0f; break;
			case 18: m_fFreeSpinsMusicFadeInDelay = 39500.0f; break;
			case 19: m_fFreeSpinsMusicFadeInDelay = 48000.0f; break;
			default: m_fFreeSpinsMusicFadeInDelay = 0.0f; break;
			}

			// Records the start time, the starting displayed value and the total to add; the
			// paying-out updates interpolate from these. In free spins the count starts from the
			// free-spin win, otherwise from credits.
			m_fCreditCounterStartTime = PhantomUtil.PhantomGetTimeMS();
			if (m_bDoingFreeSpins)
			{
				m_iCreditCounterStartValue = m_i64FreeSpinWinAmount;
			}
			else
			{
				m_iCreditCounterStartValue = m_iCredits;
			}

			m_iCreditCounterWinValue = d;
			m_fFreeSpinsMusicFadeInTimer = PhantomUtil.PhantomGetTimeMS();
			m_bShouldDoFreeSpinMusicFadeIn = true;
		}

		public override void StopCreditCounterLoop()
		{
			if (m_pSlotCounterLoop != null)
			{
				m_pSlotCounterLoop.Stop();
			}
		}

		/// <summary>
		/// Pays m_i64CreditsToPayout into the win and the free-spin total in steps at most every 15
		/// ms; with insta-spins everything is paid at once. Each step brings the free-spin total up
		/// to start + progress × win, where progress is elapsed time over the duration clamped to
		/// 0..1; with no duration the whole amount goes in one step.
		/// </summary>
		public override void UpdateFreeSpinsPayingOutState()
		{
			if (bInstaSpinsEnabled)
			{
				m_fCreditPaidOutTimer = 0.0f;
				m_iWinAmount += m_i64CreditsToPayout;
				m_i64FreeSpinWinAmount += m_i64CreditsToPayout;
				m_i64CreditsToPayout = 0;
				m_bShownAllWinningPaylines = true;
				m_fStateUpdateTimer = 0.0f;
			}
			if (PhantomUtil.PhantomGetTimeMS() - m_fCreditPaidOutTimer > 15f)
			{
				if (m_i64CreditsToPayout > 0)
				{
					long i64CreditsThisTick = m_i64CreditsToPayout;
					double dProgress = 0.0;
					if (m_fFreeSpinsMusicFadeInDelay > 0f)
					{
						dProgress = (double)(PhantomUtil.PhantomGetTimeMS() - m_fCreditCounterStartTime) / (double)m_fFreeSpinsMusicFadeInDelay;
					}
					if (dProgress > 1.0)
					{
						dProgress = 1.0;
					}
					else if (dProgress < 0.0)
					{
						dProgress = 0.0;
					}
					if (m_fFreeSpinsMusicFadeInDelay > 0f)
					{
						// Example: start 1000, win 400, duration 2800 ms; 1400 ms in, progress is
						// 0.5 and the target is 1200, so with the free-spin total at 1100 this
						// step pays 100.
						i64CreditsThisTick = (long)(dProgress * (double)m_iCreditCounterWinValue + (double)m_iCreditCounterStartValue - (double)m_i64FreeSpinWinAmount);
					}
					// A step larger than what remains pays only the remainder.
					if (m_i64CreditsToPayout >= i64CreditsThisTick)
					{
						m_iWinAmount += i64CreditsThisTick;
						m_i64FreeSpinWinAmount += i64CreditsThisTick;
						m_i64CreditsToPayout -= i64CreditsThisTick;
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
					// Once nothing is left, stops the coin spray, big-win animation and count-up
					// loop, and calls CheckPayoutStatus only after 2000 ms have passed since the
					// last state update; until all paylines have been shown, that timer keeps
					// being reset.
					pCoinSpray.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
					StopBigWinAnimation();
					bShowingWinAnimation = false;
					StopCreditCounterLoop();
					if (!m_bShownAllWinningPaylines)
					{
						m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
					}
					if (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > 2000f)
					{
						CheckPayoutStatus();
					}
				}
				m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
			}
			UpdateMusicFreeSpinsPayingOutState();
		}

		/// <summary>
		/// Same count-up as the free-spin version but pays into credits; once nothing is left it
		/// finishes in the same tick, and calls CheckPayoutStatus only when a payout check is
		/// pending and every payline has been shown, with no 2000 ms wait.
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
			float fPayoutInterval = 15f;
			if (PhantomUtil.PhantomGetTimeMS() - m_fCreditPaidOutTimer > fPayoutInterval)
			{
				if (m_i64CreditsToPayout > 0)
				{
					long i64CreditsThisTick = m_i64CreditsToPayout;
					double dProgress = 0.0;
					if (m_fFreeSpinsMusicFadeInDelay > 0f)
					{
						dProgress = (double)(PhantomUtil.PhantomGetTimeMS() - m_fCreditCounterStartTime) / (double)m_fFreeSpinsMusicFadeInDelay;
					}
					if (dProgress > 1.0)
					{
						dProgress = 1.0;
					}
					else if (dProgress < 0.0)
					{
						dProgress = 0.0;
					}
					if (m_fFreeSpinsMusicFadeInDelay > 0f)
					{
						i64CreditsThisTick = (long)(dProgress * (double)m_iCreditCounterWinValue + (double)m_iCreditCounterStartValue - (double)m_iCredits);
					}
					if (m_i64CreditsToPayout >= i64CreditsThisTick)
					{
						m_iWinAmount += i64CreditsThisTick;
						m_iCredits += i64CreditsThisTick;
						m_i64CreditsToPayout -= i64CreditsThisTick;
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
					StopBigWinAnimation();
					bShowingWinAnimation = false;
					StopCreditCounterLoop();
					if (!m_bShownAllWinningPaylines)
					{
						m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
					}
					if (m_bNeedToCheckPayoutStatus && m_bShownAllWinningPaylines)
					{
						CheckPayoutStatus();
					}
				}
				m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
			}
		}

		/// <summary>
		/// Beat interval handed to m_pSlotCounterLoop.Start; PlayPayingOutSound passes NORMAL,
		/// which gives 500.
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

		/// <summary>
		/// Per-spin reset: clears the retrigger flag and the bonus trigger sound count, hides wild
		/// overlays, restores multiplier 1, reselects reel probabilities for the current mode, and
		/// fades out expanded ladies.
		/// </summary>
		public override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();

			bRetriggered = false;
			
			m_nBonusTriggerSoundsPlayed = 0;
			
			// Base Game Wild Animation, Stop Animations
			for (int i = 0; i < 6; i++)
			{
				for (int j = 0; j < 4; j++)
				{
					// Drops any queued overlay animation and hides the overlay, so a wild win
					// animation from the previous spin does not carry over.
					pSprWildAnimations[i,j].ClearActionsQueue();
					pSprWildAnimations[i,j].SetFadeLevel(0.0f);
				}
			}


			ResetSpinBasedAwesomeWildMultiplierVariables();

			ResetSpinBasedAwesomeMathVariables();

			ResetSpinBasedExpandingSymbolVariables();

		}

		public override int GetWildSymbol()
		{
			return LoA_SYMBOL_WILD;
		}

		public override int GetScatterSymbol()
		{
			return -1; // There is no scatter symbol in this game
		}

		public override int GetFreeSpinSymbol()
		{
			return -1; // There is no freespin symbol in this game
		}

		public override int GetLastSymbol()
		{
			return LoA_SYMBOL_BONUS;
		}

		public override int GetBonusSymbol()
		{
			return LoA_SYMBOL_BONUS;
		}

		public override int GetNumberOfPayingSymbols()
		{
			return 12;
		}

		/// <summary>
		/// Plays one clip immediately and returns the other for the caller; any tracker value other
		/// than standard or super returns null.
		/// </summary>
		public override PhantomSample GetBigWinSound()
		{
			if (m_iBigWinTracker == BIG_WIN_STANDARD)
			{
				awesome_winning_new2.Play();
				return awesome_reels_jackpot;
			}
			else if (m_iBigWinTracker == BIG_WIN_SUPER)
			{
				awesome_big_win_new2.Play();
				return awesome_super_big_win;
			}
			return null;
		}

		/// <summary>
		/// Random.Range with int arguments excludes the upper bound, so 0 to 8 picks one of the
		/// nine clips; nothing plays during free spins or test free spins.
		/// </summary>
		public override void StartStoryboardMusic( float fFadeInTime )
		{
			if (m_bDoingFreeSpins || bTestFreeSpins)
			{
				return;
			}

			int i = UnityEngine.Random.Range(0, 9);
			norvatix[i].Play();
		}

		/// <summary>
		/// The wild and all feature symbols draw on the second layer, but the wild, unlike the
		/// others, does not animate there; its win animation comes from the overlays queued in
		/// SetAllWinningSymbolsToAnimate.
		/// </summary>
		public override bool RenderSymbolOnSecondLayer(int symbolType)
		{
			if ( symbolType == LoA_SYMBOL_BONUS
				|| symbolType == LoA_SYMBOL_WILD
				|| symbolType == SYMBOL_AWESOME_RESPIN
				|| symbolType == SYMBOL_AWESOME_BURST
				|| symbolType == SYMBOL_AWESOME_2X
				|| symbolType == SYMBOL_AWESOME_3X
				|| symbolType == SYMBOL_AWESOME_5X
				|| symbolType == SYMBOL_AWESOME_10X)
			{
				return true;
			}
			else 
			{
				return false;
			}
		}

		public override bool SymbolAnimatesOnSecondLayer(int symbolType)
		{
			if (symbolType == LoA_SYMBOL_BONUS 
				|| symbolType == SYMBOL_AWESOME_RESPIN 
				|| symbolType == SYMBOL_AWESOME_BURST
				|| symbolType == SYMBOL_AWESOME_2X 
				|| symbolType == SYMBOL_AWESOME_3X 
				|| symbolType == SYMBOL_AWESOME_5X 
				|| symbolType == SYMBOL_AWESOME_10X)
			{
				return true;
			}
			else 
			{
				return false;
			}
		}

		/// <summary>
		/// Queues free spins from the run of adjacent bonus symbols counted by
		/// FindNumberOfBonusTrigs; runs of 2 or less do nothing. Outside free spins it queues the
		/// full free-spins entry; during free spins it queues a retrigger entry instead and sets
		/// bRetriggered. During test free spins outside a real session nothing is queued.
		/// </summary>
		protected void AddFreeSpinsBonusToQueue(PhantomArrayList<BonusInformation> pQueue)
		{
			FindNumberOfBonusTrigs();
			if (iAdjacentBonusSymbolCounter <= 2)
			{
				// No action necessary
			}
			else
			{
				if (!m_bDoingFreeSpins && !bTestFreeSpins)
				{
					int i = 0;

					BonusInformation pBonusInfo = new BonusInformation();
					pBonusInfo.bHideHUDItems = false;
					pBonusInfo.bNeedsToShowPaylineInfo = true;
					pBonusInfo.eTaskType = BonusRoundTasks.FREE_SPINS;
					pBonusInfo.iUniqueID = (int)LoA_Bonus.FREE_SPINS;
					pBonusInfo.fTimeToShowTriggered = (bInstaSpinsEnabled ? 10.0f : fFreeSpinsTriggeredTime);
					pBonusInfo.fTimeToTransitionOutOf = (bInstaSpinsEnabled ? 10.0f : 100.0f);
					pBonusInfo.m_bUsePayoutTaskQueue = true;

					int iFreeSpinCount = 0;
					// Run lengths map 3 to 7, 4 to 15, 5 to 50 and 6 to 100 spins; 6 also
					// broadcasts special event 2. Any other count leaves 0.
					switch (iAdjacentBonusSymbolCounter)
					{
						// Cases 0, 1, and 2 already filtered out above
						case 3: iFreeSpinCount = 7; break;
						case 4: iFreeSpinCount = 15; break;
						case 5: iFreeSpinCount = 50; break;
						case 6: iFreeSpinCount = 100; 
							SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(2, 1)); 
							UnityEngine.Debug.Log("Achievement Broadcast: #25 Trigger the 100 Free Spins Bonus Round.  Special Event, ID = 2, Incr. = 1");
							break;
					}
					
					pBonusInfo.iFreeSpinCount = iFreeSpinCount;
					pBonusInfo.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor( m_eSlotType );
					pBonusInfo.line.AddWinningSymbol( GetBonusSymbol() );
					pBonusInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
					
					// Marks the bonus symbol on each reel from the first, stopping at the first
					// reel without one, so only the leading run is highlighted.
					for ( i = 0; i < m_iNumberOfReels; i++ )
					{
						if ( GetNumberOfSymbolsOnReel( i, GetBonusSymbol(), false ) > 0 )
							pBonusInfo.line.AddSymbolOfInterest( i, GetSymbolRowOnReel( i, GetBonusSymbol() ) );
						else break;
					}
					
					AddBonusToQueue( pBonusInfo, pQueue );
				}
				else if (m_bDoingFreeSpins)
				{
					// Case where you are trying to retrigger the free symbol.
					BonusInformation pBonusInfo = new BonusInformation();
					pBonusInfo.eTaskType = BonusRoundTasks.BONUS;
					pBonusInfo.iUniqueID = AWESOME_REELS_RETRIGGER;
					pBonusInfo.fTimeToShowTriggered = 0.0f;
					pBonusInfo.fTimeToTransitionOutOf = 0.0f;
					pBonusInfo.m_bUsePayoutTaskQueue = false;
					bRetriggered = true;
					
					AddBonusToQueue( pBonusInfo, pQueue );
				}	
			}

		}

		/// <summary>
		/// Respin is checked first; when it queues, the free spins, multiplier and expanding checks
		/// are skipped for this pass, and PopulateBonusQueue re-runs them after the respin. Each
		/// helper computes and clears its own winning lines.
		/// </summary>
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			// Cleared first so a respin queued in an earlier pass cannot block this pass;
			// AddPostPayBonusRoundsToQueue reads the value set here.
			bRespinHasBeenActivated = false;
			AddAwesomeRespinBonusRoundsToQueue(theQueue);
			if (bRespinHasBeenActivated)
			{
				return;
			}
			AddFreeSpinsBonusToQueue(theQueue);
			AddAwesomeMultiplierBonusRoundsToQueue(theQueue);
			AddAwesomeExpandingSymbolBonusRoundsToQueue(theQueue);
		}

		/// <summary>
		/// Post-pay queuing is skipped while a respin is pending. Otherwise burst is checked, then
		/// the free-spin exit is queued when free spins are running, no retrigger happened this
		/// spin and no free spins remain.
		/// </summary>
		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			if (bRespinHasBeenActivated)
			{
				return;
			}
			AddAwesomeBurstBonusRoundsToQueue(theQueue);

			if (m_bDoingFreeSpins && (bRetriggered == false && m_iNumberOfFreeSpins == 0))
			{
				// Cases where we are doing freespins, we recall the AddFreeSpinsBonusToQueue method, and if it does not return a feature, we need to transition out, 
				//  this is the spot we push that transition out.
				BonusInformation pBonusInfo = new BonusInformation();
				pBonusInfo.eTaskType = BonusRoundTasks.BONUS;
				pBonusInfo.iUniqueID = AWESOME_REELS_TRANSITION_OUT;
				pBonusInfo.fTimeToShowTriggered = 0.0f;
				pBonusInfo.fTimeToTransitionOutOf = 0.0f;
				pBonusInfo.m_bUsePayoutTaskQueue = false;
				pBonusInfo.bNeedsToShowPaylineInfo = false;
				AddBonusToQueue( pBonusInfo, theQueue );	
			}
		}

		/// <summary>
		/// Stops any anticipation sound before the trigger sound plays.
		/// </summary>
		public override void InitFreeSpinsTriggered()
		{
			base.InitFreeSpinsTriggered();

			anticipationSound.Stop();
			awesome_bonus_triggered.Play();
		}

		/// <summary>
		/// Swaps the tilemaps of slots 0 to 11 to the base or free-spin set; the bonus slot 12 is
		/// not touched. Both tilemap arguments get the same map.
		/// </summary>
		public override void ChangeReelStripSymbols(int symbolType)
		{
			PhantomTileMap[] symbolTileMaps = new PhantomTileMap[LoA_SYMBOL_COUNT - 1];

			switch (symbolType)
			{
			case LoA_BASE_SYMBOLS: 
				symbolTileMaps = tileMapSymbols; 
				break;
			case LoA_FS_SYMBOLS: 
				symbolTileMaps = tileMapFSSymbols; 
				break;
			}

			for (int i = 0; i < (LoA_SYMBOL_COUNT - 1); i++)
			{
				animatingSymbols[i].SetPhantomTileMap(symbolTileMaps[i], symbolTileMaps[i]);
			}
		}

		/// <summary>
		/// Draws the full reel stack, then the overlay of the active feature; free spins and the
		/// math-tracking IDs draw only the reels.
		/// </summary>
		public override void RenderBonusRound()
		{
			RenderReelStuff();

			if (GetCurrentBonusID() == (int)LoA_Bonus.BURST)
			{
				RenderBurstBonus();
			}
			else if (GetCurrentBonusID() == (int)LoA_Bonus.MULTIPLIER)
			{
				RenderMultiplierBonus();
			}
			else if (GetCurrentBonusID() == (int)LoA_Bonus.RESPIN)
			{
				RenderRespinBonus();
			}
			else if (GetCurrentBonusID() == (int)LoA_Bonus.EXPANDING_SYMBOL)
			{
				RenderExpandingSymbolBonus();
			}
		}

		/// <summary>
		/// Back-to-front draw order for the reel screen.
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
			RenderSkittles();
			RenderGameOverlay();
		}

		public override void RenderSymbolsSecondLayer()
		{
			base.RenderSymbolsSecondLayer();

			RenderExpandingSymbolSymbolOverlayLayer();
		}

		public override void UpdateSymbolsLayer()
		{
			base.UpdateSymbolsLayer();

			UpdateExpandingSymbolSymbolOverlayLayer();
		}

		public override void RenderSymbolOverlayLayer()
		{
			base.RenderSymbolOverlayLayer();
		}

		/// <summary>
		/// Advances and draws the wild overlays every frame, then the base overlay. pSprTimer is
		/// advanced here rather than in UpdateRespinBonus, so the respin intro's queued sounds and
		/// its timer complete only while this overlay renders.
		/// </summary>
		public override void RenderGameOverlay()
		{
			for (int i = 0; i < 6; i++)
			{
				for (int j = 0; j < 4; j++)
				{
					pSprWildAnimations[i,j].Update();
					pSprWildAnimations[i,j].Draw();
				}
			}

			base.RenderGameOverlay();
			pSprTimer.Update();

			if ( PhantomGame.CONFIG_IsCheatingEnabled )
			{
				pPalette_CheatButtons.SetActive(true);
				pPalette_CheatButtons.SetVisible(true);
				pPalette_CheatButtons.Update();
				pPalette_CheatButtons.Draw();
			}
			else
			{
				pPalette_CheatButtons.SetActive(false);
				pPalette_CheatButtons.SetVisible(false);
			}
		}

		/// <summary>
		/// Draws the denomination, then a message chosen by state: the current winning line's text
		/// while showing payouts, a good-luck line while spinning outside free spins, a bonus line
		/// during free spins, otherwise empty. The message shifts left during free spins.
		/// </summary>
		public override void RenderDashboardInformationText()
		{
			if (drawDenom)
			{
				if (denomFixedAtOneCent)
				{
					largeOneCent.DrawMid(0.33046874f, 0.77708334f);
				}
				else
				{
					// Scans denomValues for the current denomination and draws the matching atlas
					// entry, stopping at the first match.
					for (int i = 0; i < SYMBOL_AWESOME_5X; i++)
					{
						if (m_eCurrentDenomination == denomValues[i])
						{
							torvovanAtlas.Draw(denomDrawRects[i], denomUVRects[i]);
							break;
						}
					}
				}
			}

			if (m_eGameState == GameStates.SHOWING_PAYOUTS && currentWinningLines.Size() >= 1 )
			{                
				SetMessageText( currentWinningLines[m_iCurrentWinningLineIndex].text, 
								currentWinningLines[m_iCurrentWinningLineIndex].payboxColor );
			}
			else if ( m_eGameState == GameStates.SPINNING_REELS && !m_bDoingFreeSpins )
			{
				SetMessageText( "Good Luck!", new PhantomColor( 1, 1, 1 ) );
			}
			else if ( m_bDoingFreeSpins )
			{
				SetMessageText( "Bonus Reels In Play", new PhantomColor( 1, 1, 1 ) );
			}
			else
			{
				SetMessageText( string.Empty, new PhantomColor(1,1,1));
			}

            if (m_bDoingFreeSpins)
            {
                SetMessagePosition(0.47f, 0.745f);
            }
            else
            {
                SetMessagePosition(0.5f, 0.745f);
            }

			torvovanMessageStrokeText.Draw();
            torvovanMessageCenterText.Draw();
		}

		public override void UpdateGameOverlayLayer()
		{
		}

		public override void HandleBonusInput()
		{
		}

		public override int GetSymbolImageIndex(int reel, int row)
		{
			return base.GetSymbolImageIndex(reel, row);
		}

		/// <summary>
		/// The math-tracking IDs only total the line pays into m_i64BonusWinAmount and finish the
		/// bonus at once; other IDs start the matching feature. The burst path broadcasts special
		/// event 1 before starting.
		/// </summary>
		public override void InitBonus()
		{
			base.InitBonus();

			int iBonusID = GetCurrentBonusID();
			
			// Addendum: Adding payline payouts. Need to calculate payline payouts first, then clear the winning lines.
			if (iBonusID == (int)LoA_Bonus.MATH_TRACKING_NO_FEATURE ||
			    iBonusID == (int)LoA_Bonus.MATH_TRACKING_BURST_FEATURE ||
			    iBonusID == (int)LoA_Bonus.MATH_TRACKING_RESPIN_FEATURE ||
			    iBonusID == (int)LoA_Bonus.MATH_TRACKING_MULTIPLIER_FEATURE)
			{
				ClearWinningLines();
				DoPaylinePayouts();
				
				m_i64BonusWinAmount = GetTotalWinAmount();

				ClearWinningLines();
				CheckPayoutStatus();
				return;
			}
			
			if (GetCurrentBonusID() == (int)LoA_Bonus.BURST)
			{
				SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(1, 1));
				InitBurstBonus();
			}
			else if (GetCurrentBonusID() == (int)LoA_Bonus.MULTIPLIER)
			{
				InitMultiplierBonus();
			}
			else if (GetCurrentBonusID() == (int)LoA_Bonus.RESPIN)
			{
				InitRespinBonus();
			}
			else if (GetCurrentBonusID() == (int)LoA_Bonus.EXPANDING_SYMBOL)
			{
				InitExpandingSymbolBonus();
			}
		}

		public override void UpdateBonus()
		{
			base.UpdateBonus();

			if (GetCurrentBonusID() == (int)LoA_Bonus.BURST)
			{
				UpdateBurstBonus();
			}
			else if (GetCurrentBonusID() == (int)LoA_Bonus.MULTIPLIER)
			{
				UpdateMultiplierBonus();
			}
			else if (GetCurrentBonusID() == (int)LoA_Bonus.RESPIN)
			{
				UpdateRespinBonus();
			}
			else if (GetCurrentBonusID() == (int)LoA_Bonus.EXPANDING_SYMBOL)
			{
				UpdateExpandingSymbolBonus();
			}
		}

		public override string GetTriggeredBonusText()
		{
			return string.Empty;
		}

		/// <summary>
		/// Outside respins, plays a rising trigger sound for each reel in an unbroken run of bonus
		/// symbols from reel 0, and starts anticipation on the next reel while that run is alive.
		/// During a respin, landing is handled by HandleRespinReelLandedEvent instead.
		/// </summary>
		public override void HandleReelLandedEvent(int reel, int row)
		{
			base.HandleReelLandedEvent(reel, row);

			if (GetCurrentBonusID() == (int)LoA_Bonus.RESPIN)
			{
				HandleRespinReelLandedEvent(reel, row);
			}
			else
			{
				if ( reel == (m_iNumberOfReels - 1) )
					StopNorvaTixningMusic();

				// The test reduces to played count ≥ reel, so every earlier reel had a bonus. With
				// six reels, landing reel 2 after two trigger sounds gives 6 − 2 + 2 = 6 > 5, so
				// the third sound plays; after only one it gives 5, which fails.
				if ((m_iNumberOfReels - reel + m_nBonusTriggerSoundsPlayed > (m_iNumberOfReels - 1)) && (GetNumberOfSymbolsOnReel(reel, GetBonusSymbol(), false) > 0) )
				{
					m_nBonusTriggerSoundsPlayed = m_nBonusTriggerSoundsPlayed + 1;
					GetTriggerSound(m_nBonusTriggerSoundsPlayed).Play();
				}
				if (!bInstaSpinsEnabled)
				{
					// Anticipation starts only when this reel just extended the run (count equals
					// reel + 1) and it is neither reel 0 nor the last reel; reel 1 uses clip 0,
					// reel 2 clip 1, reels 3 and 4 clip 2. Otherwise any anticipation fades out
					// over 250 ms.
					if ((reel > 0) && (m_nBonusTriggerSoundsPlayed == (reel + 1)) && ( reel < (m_iNumberOfReels - 1)))
					{
						anticipationSound.Stop();
						StopNorvaTixningMusic();

						if (reel == 1)
						{
							anticipationSound = awesome_anticipation[0];
						}
						if (reel == 2)
						{
							anticipationSound = awesome_anticipation[1];
						}
						if ((reel == 3) || (reel == 4))
						{
							anticipationSound = awesome_anticipation[2];
						}

						if (!bInstaSpinsEnabled)
						{
							DoReelAnticipation( reel + 1 );
						}
					}
					else
					{
						anticipationSound.SetFadeOut(250.0f);
					}
				}
			}
		}
		public void StopNorvaTixningMusic()
		{
			for (int i = 0; i < 9; i++)
			{
				norvatix[i].Stop();
			}
		}

		/// <summary>
		/// Maps a count of 1 to 6 to entries 0 to 5; other counts return null.
		/// </summary>
		public PhantomSample GetTriggerSound(int bonusTrigsPlayed)
		{
			if (bonusTrigsPlayed > 0 && bonusTrigsPlayed < 7)
			{
                return awesome_bonus_trigger[bonusTrigsPlayed - 1];
			}

			return null;
		}

		/// <summary>
		/// Outside free spins, idles all symbols and animates those on the current winning line;
		/// wild cells also play their overlay over tiles 0 to 23.
		/// </summary>
		public override void SetAllWinningSymbolsToAnimate()
		{
			if (m_bDoingFreeSpins)
			{
				return;
			}

			SetAllSymbolsState(SymbolStates.IDLE);
			
			SlotSymbolPosition pPos = new SlotSymbolPosition();
			float fTimeToDisplayAnimation = PhantomUtil.PhantomGetTimeMS();

			if (m_iCurrentWinningLineIndex >= 0 && m_iCurrentWinningLineIndex < currentWinningLines.Size())
			{
				WinningLineInfo pWinningLine = currentWinningLines[m_iCurrentWinningLineIndex];

				for (int j = 0 ; j < pWinningLine.symbolsOfInterest.Size() ; j++)
				{
					pPos = pWinningLine.symbolsOfInterest[j];

					slotReels[pPos.reel].SetSymbolToAnimate(pPos.row);

					if (slotReels[pPos.reel].GetReelSymbol(pPos.row) == GetWildSymbol())
					{
						int nReel = pPos.reel;
						int nRow = pPos.row;
						// Overlay arrays are zero-based by row while line positions use rows 1 to
						// 4, so row 1 maps to index 0.
						pSprWildAnimations[nReel, nRow - 1].SetCurrentTile(0);
						pSprWildAnimations[nReel, nRow - 1].SetFadeLevel(1.0f);
						pSprWildAnimations[nReel, nRow - 1].QueueTileMapAnimation(fTimeToDisplayAnimation, 0, 23, 16.0f);
					}
				}
			}
		}

		/// <summary>
		/// Stops and hides every wild overlay when a bonus triggers.
		/// </summary>
		public override void InitBonusTriggered()
		{
			base.InitBonusTriggered();

			for (int i = 0; i < 6; i++)
			{
				for (int j = 0; j < 4; j++)
				{
					pSprWildAnimations[i,j].ClearActionsQueue();
					pSprWildAnimations[i,j].SetFadeLevel(0.0f);
				}
			}
		}

		// Expanding Symbol Functions
		#region EXPANDING SYMBOL FUNCTIONS
		private void InitExpandingSymbolGraphics()
		{
			// Creates a hidden sprite of each height for each reel, placed at row 0 for now;
			// InitExpandingSymbolBonus moves a sprite onto its block before showing it.
			int i,j;
			int nRes_W = 1280;
			int nRes_H = 720;
			
			pSpriteExpandingSymbol = new PhantomSprite[LOA_EXPANDING_SYMBOL_COUNT, m_iNumberOfReels];

			pTilemapExpandingSymbol[LOA_EXPANDING_SYMBOL_TWO_HIGH] = new PhantomTileMap(jsonData, "H1_2High_", nRes_W, nRes_H);
			pTilemapExpandingSymbol[LOA_EXPANDING_SYMBOL_THREE_HIGH] = new PhantomTileMap(jsonData, "H1_3High_", nRes_W, nRes_H);
			pTilemapExpandingSymbol[LOA_EXPANDING_SYMBOL_FOUR_HIGH] = new PhantomTileMap(jsonData, "H1_4High_", nRes_W, nRes_H);

			for (i = 0; i < LOA_EXPANDING_SYMBOL_COUNT; i++)
			{
				for (j = 0; j < m_iNumberOfReels; j++)
				{
					pSpriteExpandingSymbol[i, j] = new PhantomSprite(pTilemapExpandingSymbol[i]);
					pSpriteExpandingSymbol[i, j].SetFadeLevel(0.0f);
					pSpriteExpandingSymbol[i, j].SetCurrentTile(0);
					pSpriteExpandingSymbol[i, j].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(j, 0, SlotTypes.TORVOVAN_CLASSIC_GENERIC));
				}
			}
		}

		/// <summary>
		/// Queues the expanding lady check on every pass except under insta-spins; whether anything
		/// expands is decided when the bonus starts.
		/// </summary>
		private void AddAwesomeExpandingSymbolBonusRoundsToQueue(PhantomArrayList<BonusInformation> pQueue)
		{
			BonusInformation pAwesomeExpandingSymbolBonusInformation = new BonusInformation();
			pAwesomeExpandingSymbolBonusInformation.eTaskType = BonusRoundTasks.BONUS;
			pAwesomeExpandingSymbolBonusInformation.iUniqueID = (int)LoA_Bonus.EXPANDING_SYMBOL;
			pAwesomeExpandingSymbolBonusInformation.fTimeToShowTriggered = 0.0f;
			pAwesomeExpandingSymbolBonusInformation.fTimeToTransitionOutOf = 0.0f;
			pAwesomeExpandingSymbolBonusInformation.m_bUsePayoutTaskQueue = false;
			pAwesomeExpandingSymbolBonusInformation.bNeedsToShowPaylineInfo = false;
			
			if (bInstaSpinsEnabled)
			{
			}
			else
			{
				AddBonusToQueue(pAwesomeExpandingSymbolBonusInformation, pQueue);
			}
		}

		/// <summary>
		/// Expands ladies only when the lady line qualifies from reel 0. Then, from reel 0
		/// rightwards until the first reel with no lady, each reel whose ladies form one contiguous
		/// block of 2 to 4 rows gets a sprite of that height animated over the block. The expanding
		/// sound plays once if any block was found, also under insta-spins, where the sprites are
		/// not shown.
		/// </summary>
		private void InitExpandingSymbolBonus()
		{
			float fTimeToShowEffect = PhantomUtil.PhantomGetTimeMS();
			int i;

			bool bAllReelsQualify = true;

			// Determine whether the lady symbol lands on consecutive reels from the first reel and pays across them.
			for (i = 0; bAllReelsQualify && (i < m_iNumberOfReels); i++)
			{
				// Trace: reel 0 without a lady fails outright. With ladies on reels 0 to 2 but not
				// reel 3, the result at reel 3 is whether symbolPays[LADY, 2] is positive, and a
				// later reel without a lady can change it again.
				if (GetNumberOfSymbolsOnReel(i, LoA_SYMBOL_LADY, true) > 0)
				{
					// This reel qualifies.
					if (i == (m_iNumberOfReels - 1))
					{
						// This is the last reel.
						if (symbolPays[LoA_SYMBOL_LADY, i] > 0)
						{
							bAllReelsQualify = true;
						}
					}
				}
				else
				{
					if (i == 0)
					{
						// This is the first reel. It does not have the required symbol, no payout.
						bAllReelsQualify = false;
					}
					else
					{
						// Qualifies only if the run up to the previous column pays.
						bAllReelsQualify = (symbolPays[LoA_SYMBOL_LADY, (i-1)] > 0);
					}
				}

			}

			bool bFoundOneToExpand = true;
			bool bAnyExpansionsFound = false;
			// If all Reels do qualify, then go through and expand each symbol
			for (i = 0; bAllReelsQualify && bFoundOneToExpand && (i < m_iNumberOfReels); i++)
			{
				// A reel with a single lady, or ladies split by another symbol, yields CONFIG_NONE
				// and is skipped without ending the walk.
				int iSymbolConfiguration = LOA_EXPANDING_SYMBOL_CONFIG_NONE;
				if (GetNumberOfSymbolsOnReel(i, LoA_SYMBOL_LADY, true) == 0)
				{
					bFoundOneToExpand = false;
				}
				else
				{
					iSymbolConfiguration = GetExpandingSymbolConfiguration(i);
				}
				
				if (iSymbolConfiguration != LOA_EXPANDING_SYMBOL_CONFIG_NONE)
				{
					bAnyExpansionsFound = true;
					
					if (!bInstaSpinsEnabled)
					{
                        PhantomPoint pSymbolMidPoint = GetExpandingSymbolMidPoint(i, iSymbolConfiguration);

						if (iSymbolConfiguration == LOA_EXPANDING_SYMBOL_CONFIG_TWO_HIGH_RowsOneAndTwo || 
						    iSymbolConfiguration == LOA_EXPANDING_SYMBOL_CONFIG_TWO_HIGH_RowsTwoAndThree ||
						    iSymbolConfiguration == LOA_EXPANDING_SYMBOL_CONFIG_TWO_HIGH_RowsThreeAndFour)
					    {
							pSpriteExpandingSymbol[LOA_EXPANDING_SYMBOL_TWO_HIGH, i].SetMidPosition(pSymbolMidPoint);
							pSpriteExpandingSymbol[LOA_EXPANDING_SYMBOL_TWO_HIGH, i].SetCurrentTile(0);
							pSpriteExpandingSymbol[LOA_EXPANDING_SYMBOL_TWO_HIGH, i].SetFadeLevel(1.0f);
							pSpriteExpandingSymbol[LOA_EXPANDING_SYMBOL_TWO_HIGH, i].QueueTileMapAnimation(fTimeToShowEffect, 0, 20, 16.0f);
					    }
					    else if (iSymbolConfiguration == LOA_EXPANDING_SYMBOL_CONFIG_THREE_HIGH_RowsOneAndTwoAndThree || 
						    iSymbolConfiguration == LOA_EXPANDING_SYMBOL_CONFIG_THREE_HIGH_RowsTwoAndThreeAndFour)
						{
							pSpriteExpandingSymbol[LOA_EXPANDING_SYMBOL_THREE_HIGH, i].SetMidPosition(pSymbolMidPoint);
							pSpriteExpandingSymbol[LOA_EXPANDING_SYMBOL_THREE_HIGH, i].SetCurrentTile(0);
							pSpriteExpandingSymbol[LOA_EXPANDING_SYMBOL_THREE_HIGH, i].SetFadeLevel(1.0f);
							pSpriteExpandingSymbol[LOA_EXPANDING_SYMBOL_THREE_HIGH, i].QueueTileMapAnimation(fTimeToShowEffect, 0, 20, 16.0f);
						}
						else if (iSymbolConfiguration == LOA_EXPANDING_SYMBOL_CONFIG_FOUR_HIGH_RowsOneTwoThreeAndFour)
						{
							pSpriteExpandingSymbol[LOA_EXPANDING_SYMBOL_FOUR_HIGH, i].SetMidPosition(pSymbolMidPoint);
							pSpriteExpandingSymbol[LOA_EXPANDING_SYMBOL_FOUR_HIGH, i].SetCurrentTile(0);
							pSpriteExpandingSymbol[LOA_EXPANDING_SYMBOL_FOUR_HIGH, i].SetFadeLevel(1.0f);
							pSpriteExpandingSymbol[LOA_EXPANDING_SYMBOL_FOUR_HIGH, i].QueueTileMapAnimation(fTimeToShowEffect, 0, 20, 16.0f);
						}
					}
				}
			}
			if (bAnyExpansionsFound)
            {
                expanding_wild.Play();
            }
		}

		/// <summary>
		/// Takes x from the block's top row and y halfway between the midpoints of its top and
		/// bottom rows; for rows 2 to 4, y lies midway between rows 2 and 4.
		/// </summary>
		private PhantomPoint GetExpandingSymbolMidPoint(int reel, int symbolConfiguration)
		{
			PhantomPoint pMidPoint = new PhantomPoint();
			PhantomPoint pRow1MidPoint = new PhantomPoint();
			PhantomPoint pRow2MidPoint = new PhantomPoint();

			if 	( (symbolConfiguration == LOA_EXPANDING_SYMBOL_CONFIG_TWO_HIGH_RowsOneAndTwo) ||
				(symbolConfiguration == LOA_EXPANDING_SYMBOL_CONFIG_THREE_HIGH_RowsOneAndTwoAndThree) ||
				(symbolConfiguration == LOA_EXPANDING_SYMBOL_CONFIG_FOUR_HIGH_RowsOneTwoThreeAndFour))
			{
				pRow1MidPoint = GetSymbolMidPosition(reel, 1);
			}
			else if ((symbolConfiguration == LOA_EXPANDING_SYMBOL_CONFIG_TWO_HIGH_RowsTwoAndThree) || 
				(symbolConfiguration == LOA_EXPANDING_SYMBOL_CONFIG_THREE_HIGH_RowsTwoAndThreeAndFour))
			{
				pRow1MidPoint = GetSymbolMidPosition(reel, 2);
			}
			else if (symbolConfiguration == LOA_EXPANDING_SYMBOL_CONFIG_TWO_HIGH_RowsThreeAndFour)
			{
				pRow1MidPoint = GetSymbolMidPosition(reel, 3);
			}

			if ( (symbolConfiguration == LOA_EXPANDING_SYMBOL_CONFIG_FOUR_HIGH_RowsOneTwoThreeAndFour) || 
				(symbolConfiguration == LOA_EXPANDING_SYMBOL_CONFIG_THREE_HIGH_RowsTwoAndThreeAndFour) ||
				(symbolConfiguration == LOA_EXPANDING_SYMBOL_CONFIG_TWO_HIGH_RowsThreeAndFour) )
			{
				pRow2MidPoint = GetSymbolMidPosition(reel, 4);
			}
			else if ( (symbolConfiguration == LOA_EXPANDING_SYMBOL_CONFIG_THREE_HIGH_RowsOneAndTwoAndThree) ||
				(symbolConfiguration == LOA_EXPANDING_SYMBOL_CONFIG_TWO_HIGH_RowsTwoAndThree) )
			{
				pRow2MidPoint = GetSymbolMidPosition(reel, 3);
			}
			else if (symbolConfiguration == LOA_EXPANDING_SYMBOL_CONFIG_TWO_HIGH_RowsOneAndTwo)
			{
				pRow2MidPoint = GetSymbolMidPosition(reel, 2);
			}

			pMidPoint.x = pRow1MidPoint.x;
			pMidPoint.y = pRow1MidPoint.y + (pRow2MidPoint.y - pRow1MidPoint.y)/2;

			return pMidPoint;
		}

		/// <summary>
		/// Flags rows 1 to 4 holding exactly the lady (rows[0] is unused), counts for each
		/// configuration how many flagged rows it covers, and accepts a configuration when all its
		/// rows are flagged and the rows just outside it are not. Returns the lowest accepted
		/// index, or -1.
		/// </summary>
		private int GetExpandingSymbolConfiguration(int reel)
		{
			int i = 0;
			int j = 0;
			int[] rows = new int[5];
			int[] symbolConfigurationCounts = new int[LOA_EXPANDING_SYMBOL_CONFIG_COUNT];
			bool[] symbolConfigurationCorrect = new bool[LOA_EXPANDING_SYMBOL_CONFIG_COUNT];

			for (j = 0; j < LOA_EXPANDING_SYMBOL_CONFIG_COUNT; j++)
			{
				symbolConfigurationCounts[j] = 0;
				symbolConfigurationCorrect[j] = false;
			}

			for (i = 1; i <= 4; i++)
			{
				rows[i] = 0;
				if (GetSymbolImageIndex(reel, i) == LoA_SYMBOL_LADY)
				{
					rows[i]++;
				}
				
				if (rows[i] > 0)
				{
					switch (i)
					{
						case 1:
							symbolConfigurationCounts[LOA_EXPANDING_SYMBOL_CONFIG_TWO_HIGH_RowsOneAndTwo]++;
							symbolConfigurationCounts[LOA_EXPANDING_SYMBOL_CONFIG_THREE_HIGH_RowsOneAndTwoAndThree]++;
							symbolConfigurationCounts[LOA_EXPANDING_SYMBOL_CONFIG_FOUR_HIGH_RowsOneTwoThreeAndFour]++;
							break;
						case 2:
							symbolConfigurationCounts[LOA_EXPANDING_SYMBOL_CONFIG_TWO_HIGH_RowsOneAndTwo]++;
							symbolConfigurationCounts[LOA_EXPANDING_SYMBOL_CONFIG_THREE_HIGH_RowsOneAndTwoAndThree]++;
							symbolConfigurationCounts[LOA_EXPANDING_SYMBOL_CONFIG_FOUR_HIGH_RowsOneTwoThreeAndFour]++;
							symbolConfigurationCounts[LOA_EXPANDING_SYMBOL_CONFIG_TWO_HIGH_RowsTwoAndThree]++;
							symbolConfigurationCounts[LOA_EXPANDING_SYMBOL_CONFIG_THREE_HIGH_RowsTwoAndThreeAndFour]++;
							break;
						case 3:
							symbolConfigurationCounts[LOA_EXPANDING_SYMBOL_CONFIG_THREE_HIGH_RowsOneAndTwoAndThree]++;
							symbolConfigurationCounts[LOA_EXPANDING_SYMBOL_CONFIG_FOUR_HIGH_RowsOneTwoThreeAndFour]++;
							symbolConfigurationCounts[LOA_EXPANDING_SYMBOL_CONFIG_TWO_HIGH_RowsTwoAndThree]++;
							symbolConfigurationCounts[LOA_EXPANDING_SYMBOL_CONFIG_THREE_HIGH_RowsTwoAndThreeAndFour]++;
							symbolConfigurationCounts[LOA_EXPANDING_SYMBOL_CONFIG_TWO_HIGH_RowsThreeAndFour]++;
							break;
						case 4:
							symbolConfigurationCounts[LOA_EXPANDING_SYMBOL_CONFIG_FOUR_HIGH_RowsOneTwoThreeAndFour]++;
							symbolConfigurationCounts[LOA_EXPANDING_SYMBOL_CONFIG_THREE_HIGH_RowsTwoAndThreeAndFour]++;
							symbolConfigurationCounts[LOA_EXPANDING_SYMBOL_CONFIG_TWO_HIGH_RowsThreeAndFour]++;
							break;
					}
				}
			}

			// Example: ladies on rows 2 and 3 only give TWO_HIGH rows 2–3 a count of 2 with rows 1
			// and 4 empty, so it is accepted, while the THREE_HIGH configurations count only 2.
			// Ladies on all four rows fail every two- and three-high check because a neighbouring
			// row is flagged, leaving FOUR_HIGH.
			symbolConfigurationCorrect[LOA_EXPANDING_SYMBOL_CONFIG_TWO_HIGH_RowsOneAndTwo] = (symbolConfigurationCounts[LOA_EXPANDING_SYMBOL_CONFIG_TWO_HIGH_RowsOneAndTwo] == 2 && rows[3] == 0);
			symbolConfigurationCorrect[LOA_EXPANDING_SYMBOL_CONFIG_TWO_HIGH_RowsTwoAndThree] = (symbolConfigurationCounts[LOA_EXPANDING_SYMBOL_CONFIG_TWO_HIGH_RowsTwoAndThree] == 2) && rows[1] == 0 && rows[4] == 0;
			symbolConfigurationCorrect[LOA_EXPANDING_SYMBOL_CONFIG_TWO_HIGH_RowsThreeAndFour] = (symbolConfigurationCounts[LOA_EXPANDING_SYMBOL_CONFIG_TWO_HIGH_RowsThreeAndFour] == 2 && rows[2] == 0);
			symbolConfigurationCorrect[LOA_EXPANDING_SYMBOL_CONFIG_THREE_HIGH_RowsOneAndTwoAndThree] = (symbolConfigurationCounts[LOA_EXPANDING_SYMBOL_CONFIG_THREE_HIGH_RowsOneAndTwoAndThree] == 3 && rows[4] == 0);
			symbolConfigurationCorrect[LOA_EXPANDING_SYMBOL_CONFIG_THREE_HIGH_RowsTwoAndThreeAndFour] = (symbolConfigurationCounts[LOA_EXPANDING_SYMBOL_CONFIG_THREE_HIGH_RowsTwoAndThreeAndFour] == 3 && rows[1] == 0);
			symbolConfigurationCorrect[LOA_EXPANDING_SYMBOL_CONFIG_FOUR_HIGH_RowsOneTwoThreeAndFour] = (symbolConfigurationCounts[LOA_EXPANDING_SYMBOL_CONFIG_FOUR_HIGH_RowsOneTwoThreeAndFour] == 4);

			int iSymbolConfiguration = LOA_EXPANDING_SYMBOL_CONFIG_NONE;
			for (j = 0; j < LOA_EXPANDING_SYMBOL_CONFIG_COUNT; j++)
			{
				if (symbolConfigurationCorrect[j])
				{
					iSymbolConfiguration = j;
					break;
				}
			}

			return iSymbolConfiguration;
		}

		/// <summary>
		/// Ends the bonus on the first update where every expanding sprite reports its actions
		/// complete, which includes any fade-outs queued at spin reset.
		/// </summary>
		private void UpdateExpandingSymbolBonus()
		{
			UpdateExpandingSymbolSymbolOverlayLayer();

			if (ExpandingSymbolsActionsComplete())
			{
				CheckPayoutStatus();
			}
		}

		private void RenderExpandingSymbolBonus()
		{
			RenderExpandingSymbolSymbolOverlayLayer();
		}

		private bool ExpandingSymbolsActionsComplete()
		{
			bool bComplete = true;

			for (int i = 0; bComplete && (i < LOA_EXPANDING_SYMBOL_COUNT); i++)
			{
				for (int j = 0; bComplete && (j < m_iNumberOfReels); j++)
				{
					if (!pSpriteExpandingSymbol[i, j].ActionsComplete())
					{
						bComplete = false;
					}
				}
			}

			return bComplete;
		}

		/// <summary>
		/// Also called from UpdateSymbolsLayer and RenderSymbolsSecondLayer, so expanded ladies
		/// keep updating and drawing after the bonus ends until the next spin reset fades them.
		/// </summary>
		private void UpdateExpandingSymbolSymbolOverlayLayer()
		{
			for (int i = 0; i < LOA_EXPANDING_SYMBOL_COUNT; i++)
			{
				for (int j = 0; j < m_iNumberOfReels; j++)
				{
					pSpriteExpandingSymbol[i, j].Update();
				}
			}
		}

		private void RenderExpandingSymbolSymbolOverlayLayer()
		{
			for (int i = 0; i < LOA_EXPANDING_SYMBOL_COUNT; i++)
			{
				for (int j = 0; j < m_iNumberOfReels; j++)
				{
					pSpriteExpandingSymbol[i, j].Draw();
				}
			}
		}

		/// <summary>
		/// Fades only visible sprites to 0 over 50 ms; ResetExpandedSymbols hides them instantly
		/// instead.
		/// </summary>
		private void ResetSpinBasedExpandingSymbolVariables()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();

			for (int i = 0; i < LOA_EXPANDING_SYMBOL_COUNT; i++)
			{
				for (int j = 0; j < m_iNumberOfReels; j++)
				{
					if(pSpriteExpandingSymbol[i, j].GetFadeLevel() > 0.0f)
					{
						pSpriteExpandingSymbol[i, j].QueueFadeFromCurrent(fTime,
																		0.0f,
																		50.0f);
					}
				}
			}		
		}

		public override void ResetExpandedSymbols()
		{
			for (int i = 0; i < LOA_EXPANDING_SYMBOL_COUNT; i++)
			{
				for (int j = 0; j < m_iNumberOfReels; j++)
				{
					pSpriteExpandingSymbol[i, j].SetFadeLevel(0.0f);
				}
			}
		}
		#endregion
		// END EXPANDING SYMBOL FUNCTIONS

		// Awesome Burst Functions
		#region AWESOME BURST FUNCTIONS
		private void InitAwesomeBurstGraphics()
		{
			// Reads m_jsonData rather than jsonData; also clears the eligibility grid and prepares
			// the hidden hit flash and the burst timer sprite.
			int nRes_W = 1280;
			int nRes_H = 720;

			pTilemapLandingFX = new PhantomTileMap(m_jsonData, "LandingFX_", nRes_W, nRes_H);
			pTilemapTransferFX = new PhantomTileMap(m_jsonData, "TransferFX_", nRes_W, nRes_H);

			pTilemapBonusHit = new PhantomTileMap(m_jsonData, "SymbolHit_", nRes_W, nRes_H);

			for (int i = 0; i < 6; i++)
			{
				for (int j = 0; j < 4; j++)
				{
					bEligibleForBurstPosition[i, j] = false;
				}
			}

			pSprBonusHit = new PhantomSprite(pTilemapBonusHit);
			pSprBonusHit.SetMidPositionXY(0.5f, 0.5f);
			pSprBonusHit.SetFadeLevel(0.0f);
			pSprBurstTimer = new PhantomSprite(pTilemapBonusHit);
		}

		private void InitAwesomeBurstSounds()
		{
			pSampleAwesomeBurstNew2 = new PhantomSample();
			pSampleAwesomeBurstNew2.LoadSound(bundle, "Awesome_Burst_New2");

			pSampleAwesomeHit = new PhantomSample();
			pSampleAwesomeHit.LoadSound(bundle, "Awesome_Hit");

			pSampleAwesomeReplication = new PhantomSample();
			pSampleAwesomeReplication.LoadSound(bundle, "Awesome_Replication");
			
			pSampleReplicationFireball1 = new PhantomSample();
			pSampleReplicationFireball1.LoadSound(bundle, "Replication_Fireball_1");
			
			pSampleReplicationFireball2 = new PhantomSample();
			pSampleReplicationFireball2.LoadSound(bundle, "Replication_Fireball_2");
			
			pSampleReplicationFireball3 = new PhantomSample();
			pSampleReplicationFireball3.LoadSound(bundle, "Replication_Fireball_3");
			
			pSampleReplicationFireball4 = new PhantomSample();
			pSampleReplicationFireball4.LoadSound(bundle, "Replication_Fireball_4");
		}

		/// <summary>
		/// Queues the burst only when at least one line wins and a burst symbol is anywhere on the
		/// reels; it then queues another expanding check and a payline payout task behind it, so
		/// ladies placed by the burst can expand and the changed lines are paid. Broadcasts special
		/// event 0.
		/// </summary>
		private void AddAwesomeBurstBonusRoundsToQueue(PhantomArrayList<BonusInformation> pQueue)
		{
			bool bAwesomeBurstBonusRound = false;
			
			// Need to clear winning lines here.
			DoPaylinePayouts();

			if (currentWinningLines.Size() > 0 && GetTotalNumberOfSymbolsOnReels(SYMBOL_AWESOME_BURST) > 0)
			{
				bAwesomeBurstBonusRound = true;
				BonusInformation pAwesomeBurstBonusInformation = new BonusInformation();
				pAwesomeBurstBonusInformation.eTaskType = BonusRoundTasks.BONUS;
				pAwesomeBurstBonusInformation.iUniqueID = (int)LoA_Bonus.BURST;
				pAwesomeBurstBonusInformation.m_bUsePayoutTaskQueue = false;
				pAwesomeBurstBonusInformation.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor( m_eSlotType );
				pAwesomeBurstBonusInformation.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
				pAwesomeBurstBonusInformation.bNeedsToShowPaylineInfo = false;
				pAwesomeBurstBonusInformation.fTimeToShowTriggered = 1.0f;

				AddBonusToQueue(pAwesomeBurstBonusInformation, pQueue);
				AddAwesomeExpandingSymbolBonusRoundsToQueue(pQueue);

				SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(0, 1));
				UnityEngine.Debug.Log("Achievement Broadcast: #23 Trigger the Awesome Burst Feature 25 Times.  Special Event, ID = 0, Incr. = 1");
			}

			if (bAwesomeBurstBonusRound)
			{
				BonusInformation pInfo = new BonusInformation();
				pInfo.eTaskType = BonusRoundTasks.PAYOUT;
				pInfo.bAddPaylinePayoutsEvent = true;
				pInfo.bAddScatterPayoutsEvent = false;
				pInfo.bAddBonusOnlyPayoutEvent = false;

				AddBonusToQueue( pInfo, pQueue );
			}

			ClearWinningLines();
		}

		/// <summary>
		/// Chooses the target as the lowest ID from 1 to 11 among winning lines, starting from the
		/// jack (11); lines won by the wild (0) or the bonus are ignored. Winning lines of owl (3)
		/// and king (9) give 3.
		/// </summary>
		private void InitBurstBonus()
		{
			int i;
			int j;
			WinningLineInfo pWinningLine;
			int iWinningSymbol;
			int k;
			int iNumberofFireWorkSpawns = 0;
			
			DoPaylinePayouts();

			iHighestPayingSymbol = LoA_SYMBOL_JACK;
			for (k = 0; k < currentWinningLines.Size(); k++)
			{
				pWinningLine = currentWinningLines[k];

				iWinningSymbol = pWinningLine.GetWinningSymbol();

				if (iWinningSymbol < iHighestPayingSymbol && iWinningSymbol > LoA_SYMBOL_WILD && iWinningSymbol < LoA_SYMBOL_BONUS)
				{
					iHighestPayingSymbol = iWinningSymbol;
				}
			}

			ClearWinningLines();

			// A cell is eligible when it is not already the target, not a wild and not a burst
			// symbol; the count of eligible cells sets how many bursts the math model awards.
			for (i = 0; i < 6; i++) 
			{
				for (j = 0; j < 4; j++) 
				{
					bEligibleForBurstPosition[i, j] = false;

					iWinningSymbol = GetSymbolImageIndex(i, (j + 1));

					if (iWinningSymbol != iHighestPayingSymbol && iWinningSymbol != GetWildSymbol() && iWinningSymbol != SYMBOL_AWESOME_BURST) 
					{
						bEligibleForBurstPosition[i, j] = true;
						iNumberofFireWorkSpawns++;
					}
				}
			}
			iBurstFinalCount = GetAwesomeBurstsWon(iNumberofFireWorkSpawns);
			// The burst symbol is looked up on reel 5, the last reel; the hit flash and every
			// transfer start from its midpoint.
			iBurstSymbolRow = GetSymbolRowOnReel(5, SYMBOL_AWESOME_BURST);
			pPointStartingLocation = SlotUtilityFunctions.GetSymbolMidPosition(5, iBurstSymbolRow, m_eSlotType);

			float fTimeToShowBonusFX = PhantomUtil.PhantomGetTimeMS();

			pSprBonusHit.SetMidPosition(pPointStartingLocation);
			// Intro timeline: the flash fades in over 250 ms and plays tiles 0 to 13 with the hit
			// sound, the burst sound plays at 500 ms, and the flash fades out and the timer dummy
			// sits at 875 ms. Under insta-spins none of this is queued.
			if (!bInstaSpinsEnabled)
			{
				pSprBonusHit.QueueFade(fTimeToShowBonusFX, 0f, 1f, 250.0f);
				pSprBonusHit.QueueTileMapAnimation(fTimeToShowBonusFX, 0, 13, 16);
				pSprBonusHit.QueuePlaySound(fTimeToShowBonusFX, pSampleAwesomeHit);
				pSprBonusHit.QueueFade(fTimeToShowBonusFX + 875f, 1f, 0f, 250.0f);
				fTimeToShowBonusFX += 500;
				pSprBonusHit.QueuePlaySound(fTimeToShowBonusFX, pSampleAwesomeBurstNew2);
				fTimeToShowBonusFX += 375;
				pSprBurstTimer.QueueDummyAction(fTimeToShowBonusFX, 1f);
			}
			// The first burst starts together with the intro, so the count starts at 1.
			iCurrentBurstCount = 0;
			iCurrentBurstCount++;
			CreateAwesomeBurstAnimation();
		}

		/// <summary>
		/// Advances the current pair of effect sprites and the flash; when the timer finishes, the
		/// cell chosen for this burst becomes the target symbol (row + 1 converts to reel rows) and
		/// the next burst starts until iBurstFinalCount is reached. Under insta-spins the timer has
		/// nothing queued, so one cell changes per update.
		/// </summary>
		private void UpdateBurstBonus()
		{
			for (int i = 0; i < pListTransferSprites.Size(); i++)
			{
				pListLandingSprites[i].Update();
				pListTransferSprites[i].Update();
			}

			pSprBonusHit.Update();
			pSprBurstTimer.Update();

			if (pSprBurstTimer.ActionsComplete())
			{
				slotReels[iReelToChange].SetSymbolType(iRowToChange + 1, iHighestPayingSymbol);
				pListLandingSprites.Clear();
				pListTransferSprites.Clear();
				if (iCurrentBurstCount == iBurstFinalCount)
				{
					CheckPayoutStatus();
				}
				else
				{
					iCurrentBurstCount++;
					CreateAwesomeBurstAnimation();
				}
			}
		}

		/// <summary>
		/// Picks a random eligible cell by retrying until one is eligible. The transfer sprite arcs
		/// from the burst symbol to that cell over 1375 ms, shrinking from 900 ms, and the landing
		/// sprite plays at the cell from 1375 ms; the timer dummy at 2000 ms sets when
		/// UpdateBurstBonus changes the cell.
		/// </summary>
		private void CreateAwesomeBurstAnimation()
		{
			int x;
			int y;
			PhantomPoint pPointStopLocation;
			float fTimeToCreateSprite = PhantomUtil.PhantomGetTimeMS();

			x = UnityEngine.Random.Range(0, 6);
			y = UnityEngine.Random.Range(0, 4);

			while (!bEligibleForBurstPosition[x, y])
			{
				x = UnityEngine.Random.Range(0, 6);
				y = UnityEngine.Random.Range(0, 4);
			}

			iReelToChange = x;
			iRowToChange = y;
			pPointStopLocation = SlotUtilityFunctions.GetSymbolMidPosition(x, (y + 1), m_eSlotType);
			// Clearing the cell keeps later bursts in this feature from picking it again;
			// InitBurstBonus rebuilds the grid for the next feature.
			bEligibleForBurstPosition[x, y] = false;

			PhantomSprite pCurrentSpriteTransfer = new PhantomSprite(new AnimatingTileMap(pTilemapTransferFX, pTilemapTransferFX, 0, 0, SYMBOL_AWESOME_5X, 16f));
			pCurrentSpriteTransfer.SetMidPosition(pPointStartingLocation);
			pCurrentSpriteTransfer.SetFadeLevel(0f);
			if (!bInstaSpinsEnabled)
			{
				pCurrentSpriteTransfer.QueueFade(fTimeToCreateSprite, 0f, 1f, 250f);
				pCurrentSpriteTransfer.QueueStartAnimation(fTimeToCreateSprite);
				// Sound rotation: counter 4 plays fireball 1, 1 plays 2, 2 plays 3 and 3 plays 4;
				// the counter then advances, wrapping from 5 to 1, even under insta-spins.
				switch (iLastTransferSound)
				{
					case 1:
						pCurrentSpriteTransfer.QueueFadeInSound(fTimeToCreateSprite, 250f, pSampleReplicationFireball2, false, 100);
						pCurrentSpriteTransfer.QueueFadeOutSound(fTimeToCreateSprite + 1375f, 250f, pSampleReplicationFireball2, false);
						break;
					case 2:
						pCurrentSpriteTransfer.QueueFadeInSound(fTimeToCreateSprite, 250f, pSampleReplicationFireball3, false, 100);
						pCurrentSpriteTransfer.QueueFadeOutSound(fTimeToCreateSprite + 1375f, 250f, pSampleReplicationFireball3, false);
						break;
					case 3:
						pCurrentSpriteTransfer.QueueFadeInSound(fTimeToCreateSprite, 250f, pSampleReplicationFireball4, false, 100);
						pCurrentSpriteTransfer.QueueFadeOutSound(fTimeToCreateSprite + 1375f, 250f, pSampleReplicationFireball4, false);
						break;
					case 4:
						pCurrentSpriteTransfer.QueueFadeInSound(fTimeToCreateSprite, 250f, pSampleReplicationFireball1, false, 100);
						pCurrentSpriteTransfer.QueueFadeOutSound(fTimeToCreateSprite + 1375f, 250f, pSampleReplicationFireball1, false);
						break;
				}
			}
			iLastTransferSound++;
			if (iLastTransferSound == 5)
			{
				iLastTransferSound = 1;
			}
			if (!bInstaSpinsEnabled)
			{
				// A burst symbol in row 1 or 2 arcs with skew 0.25, in row 3 or 4 with −0.25.
				if (iBurstSymbolRow < 3)
				{
					pCurrentSpriteTransfer.QueueSkewedParabola(fTimeToCreateSprite, pPointStartingLocation, pPointStopLocation, 0.25f, 1375.0f);
				}
				else
				{
					pCurrentSpriteTransfer.QueueSkewedParabola(fTimeToCreateSprite, pPointStartingLocation, pPointStopLocation, -0.25f, 1375.0f);
				}
				pCurrentSpriteTransfer.QueueScale( fTimeToCreateSprite + 900.0f, 1.0f, 0.0f, 700.0f);
				fTimeToCreateSprite += 1375.0f;
				pCurrentSpriteTransfer.QueueFade(fTimeToCreateSprite, 1f, 0f, 250f);
			}
			pListTransferSprites.Add(pCurrentSpriteTransfer);

			//Now initialize the landing FX path
			PhantomSprite pSpriteLandingFX = new PhantomSprite(pTilemapLandingFX);
			pSpriteLandingFX.SetMidPosition(pPointStopLocation);
			pSpriteLandingFX.SetFadeLevel(0f);
			if (!bInstaSpinsEnabled)
			{
				pSpriteLandingFX.QueueFade(fTimeToCreateSprite, 0f, 1f, 250f);
				pSpriteLandingFX.QueueTileMapAnimation(fTimeToCreateSprite, 0, 13, 16);
				pSpriteLandingFX.QueuePlaySound(fTimeToCreateSprite, pSampleAwesomeReplication);
				// Lands at 1375 + 625 = 2000 ms after creation.
				pSprBurstTimer.QueueDummyAction(fTimeToCreateSprite + 625f, 1f);
				fTimeToCreateSprite += 875f;
				pSpriteLandingFX.QueueFade(fTimeToCreateSprite, 1f, 0f, 250f);
			}
			pListLandingSprites.Add(pSpriteLandingFX);
		}

		/// <summary>
		/// Redraws the reel stack, then each landing sprite beneath its transfer sprite, then the
		/// hit flash on top.
		/// </summary>
		private void RenderBurstBonus()
		{
			RenderReelStuff();
			for (int i = 0; i < pListTransferSprites.Size(); i++)
			{
				pListLandingSprites[i].Draw();
				pListTransferSprites[i].Draw();
			}
			pSprBonusHit.Draw();
		}

		/// <summary>
		/// Delegates to the math model with the free-spin flag and the number of eligible cells.
		/// </summary>
		private int GetAwesomeBurstsWon(int iEligableSpots)
		{
			int iNumberOfBurstsWon = mathModel.GetNumberOfSymbolsToReplicate(m_bDoingFreeSpins, iEligableSpots);
			return iNumberOfBurstsWon;
		}
		#endregion
		// End Awesome Burst Functions

		// AWESOME RESPIN Functions
		#region AWSEOME RESPIN FUNCTIONS
		private void InitAwesomeRespinSounds()
		{
			// Loads the respin intro clips; InitRespinBonus queues both on the timer at the same
			// moment.
			pSample_RespinNew = new PhantomSample();
			pSample_RespinNew.LoadSound(bundle, "Awesome_Respin_New");

			pSample_Respin = new PhantomSample();
			pSample_Respin.LoadSound(bundle, "Awesome_Respin");
		}

		/// <summary>
		/// Marks every cell unheld (-1) and builds the wild and bonus highlighter animations and
		/// the respin flash, which reads m_jsonData.
		/// </summary>
		private void InitAwesomeRespinGraphics()
		{
			for (int i = 0; i < 6; i++)
			{
				iRespinSymbolTracker[i] = new int[4];
				for (int j = 0; j < 4; j++)
				{
					iRespinSymbolTracker[i][j] = -1;
				}
			}

			int nRes_W = 1280;
			int nRes_H = 720;
			pTilemapWildRespinHighlighter = new PhantomTileMap(jsonData, "Wild_RedBox_", nRes_W, nRes_H);
			pAnimWildRespinHighlighter = new AnimatingTileMap(pTilemapWildRespinHighlighter, 
															pTilemapWildRespinHighlighter, 
															0, 0, 
															SYMBOL_AWESOME_BURST, 
															16.0f);

			pTilemapBonusRespinHighlighter = new PhantomTileMap(jsonData, "Bonus_RedBox_", nRes_W, nRes_H);
			pAnimBonusRespinHighlighter = new AnimatingTileMap(pTilemapBonusRespinHighlighter, 
															pTilemapBonusRespinHighlighter, 
															0, 0, 
															SYMBOL_AWESOME_BURST, 
															16.0f);

			pTilemapBonusSymbolFlash = new PhantomTileMap(m_jsonData, "SymbolHit_", nRes_W, nRes_H);

			pSprBonusSymbolFlash = new PhantomSprite(pTilemapBonusSymbolFlash);
			pSprBonusSymbolFlash.SetFadeLevel(0.0f);
		}

		/// <summary>
		/// Queues a respin when any line wins or a bonus run of 3 or more exists and the respin
		/// symbol is on reel 5, the last reel. Sets bRespinHasBeenActivated so the remaining
		/// pre-pay checks are skipped, and broadcasts special event 1.
		/// </summary>
		private void AddAwesomeRespinBonusRoundsToQueue(PhantomArrayList<BonusInformation> pQueue)
		{
			// Need to clear winning lines here.
			DoPaylinePayouts();
			FindNumberOfBonusTrigs();

			if ((currentWinningLines.Size() > 0) || (iAdjacentBonusSymbolCounter > 2))
			{
				if( GetNumberOfSymbolsOnReel( 5, SYMBOL_AWESOME_RESPIN, false ) > 0)
				{
					bRespinHasBeenActivated = true;

					BonusInformation pBonusInfo = new BonusInformation();
					pBonusInfo.eTaskType = BonusRoundTasks.BONUS;
					pBonusInfo.iUniqueID = (int)LoA_Bonus.RESPIN;
					pBonusInfo.fTimeToShowTriggered = 0.0f;
					pBonusInfo.fTimeToTransitionOutOf = 0.0f;
					pBonusInfo.m_bUsePayoutTaskQueue = false;
					pBonusInfo.bNeedsToShowPaylineInfo = false;	
					
					AddBonusToQueue( pBonusInfo, pQueue );

					SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(1, 1));
					UnityEngine.Debug.Log("Achievement Broadcast: #24 Trigger the Respin Bonus Feature 25 Times.  Special Event, ID = 1, Incr. = 1");
				}
			}

			ClearWinningLines();
		}

		/// <summary>
		/// Clears overlays, winning symbols and held cells, places the flash on the respin symbol,
		/// and queues the intro: hit sound now, flash tiles 0 to 13, then at 875 ms the respin
		/// sounds and the timer dummy. Under insta-spins nothing is queued, so SPIN proceeds on the
		/// first update.
		/// </summary>
		private void InitRespinBonus()
		{
			float fTimeToSpinTheReels = PhantomUtil.PhantomGetTimeMS();
			int i = 0;
			int j = 0;

			pListRespinOverlaySprites.Clear();
			pListRespinOverlayWildSprites.Clear();
			pListRespinOverlayBonusSprites.Clear();
			pListWinningSymbols.Clear();

			for (i = 0; i < 6; i++)
			{
				for (j = 0; j < 4; j++)
				{
					iRespinSymbolTracker[i][j] = -1;
				}
			}

			pSprBonusSymbolFlash.SetMidPosition( SlotUtilityFunctions.GetSymbolMidPosition(5, GetSymbolRowOnReel(5, SYMBOL_AWESOME_RESPIN), m_eSlotType));

			if (!bInstaSpinsEnabled)
			{
				pSample_AwesomeHit.Play();
				pSprBonusSymbolFlash.QueueFade(fTimeToSpinTheReels, 0.0f, 1.0f, 0.0f);
				pSprBonusSymbolFlash.QueueTileMapAnimation(fTimeToSpinTheReels, 0, 13, 16f);
				fTimeToSpinTheReels += 875f;
				pSprBonusSymbolFlash.QueueFade(fTimeToSpinTheReels, 1.0f, 0.0f, 0.0f);
				pSprTimer.QueuePlaySound(fTimeToSpinTheReels, pSample_RespinNew);
				pSprTimer.QueuePlaySound(fTimeToSpinTheReels, pSample_Respin);
				pSprTimer.QueueDummyAction(fTimeToSpinTheReels, 1f);
			}

			m_eRespinSubstate = RespinBonus.SPIN;
		}

		/// <summary>
		/// Runs only once pSprTimer has no pending actions. SPIN holds the winning cells and the
		/// bonus run, grays the rest and spins all reels; EVAL waits for the reels, restores normal
		/// tilemaps, writes held symbols back onto the reels, re-queues features through
		/// PopulateBonusQueue and finishes.
		/// </summary>
		private void UpdateRespinBonus()
		{
			int i = 0;
			int j = 0;
			int k = 0;
			PhantomSprite pNewRedBox;
			float fTime = PhantomUtil.PhantomGetTimeMS();

			if (pSprTimer.ActionsComplete())
			{
				if (m_eRespinSubstate == RespinBonus.SPIN)
				{
					DoPaylinePayouts();
					for (k = 0; k < currentWinningLines.Size(); k++)
					{
						WinningLineInfo pWinningLine = currentWinningLines[k];
						int iSymbol = pWinningLine.GetWinningSymbol();
						pListWinningSymbols.Add(iSymbol);
						// For each winning symbol, walks reels from 0 and holds every unheld cell
						// showing that symbol, and every wild; the walk stops at the first reel
						// with no such cell. Owls on reels 0 and 2 with a wild on reel 1 hold all
						// three, and a reel 3 with neither ends the walk.
						for (i = 0; i < 6; i++)
						{
							bool bColumnMatch = true;
							for (j = 0; j < 4; j++)
							{
								if ((iRespinSymbolTracker[i][j] == -1 && GetSymbolImageIndex(i,j+1) == iSymbol) ||
									GetSymbolImageIndex(i,j+1) == GetWildSymbol())
								{
									bColumnMatch = false;
									iRespinSymbolTracker[i][j] = GetSymbolImageIndex(i,j+1);

									int iCurrentSymbol = GetSymbolImageIndex(i,j+1);
									
									// Draw the Symbol
									if (!m_bDoingFreeSpins)
									{
										pNewRedBox = new PhantomSprite(tileMapSymbols[iCurrentSymbol]);
									}
									else
									{
										pNewRedBox = new PhantomSprite(tileMapFSSymbols[iCurrentSymbol]);
									}
									pNewRedBox.SetCurrentTile(0);
									pNewRedBox.SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(i, j + 1, m_eSlotType));
									// Cells showing the line's symbol go to the main overlay list,
									// wilds to the wild list; each gets a symbol sprite, then a
									// highlighter.
									if (iCurrentSymbol == iSymbol)
									{
										pListRespinOverlaySprites.Add(pNewRedBox);
									}
									else
									{
										pListRespinOverlayWildSprites.Add(pNewRedBox);
									}

									// Draw the highlighter
									pNewRedBox = new PhantomSprite(GetRespinHighlighterAnimForSymbol(iCurrentSymbol));
									pNewRedBox.SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(i, j + 1, m_eSlotType));
									if (!bInstaSpinsEnabled)
									{
										pNewRedBox.QueueStartAnimation(fTime);
									}
									if (iCurrentSymbol == iSymbol)
									{
										pListRespinOverlaySprites.Add(pNewRedBox);
									}
									else
									{
										pListRespinOverlayWildSprites.Add(pNewRedBox);
									}

									
								}
							}

							if (bColumnMatch)
							{
								break;
							}
						}
					}

					ClearWinningLines();

					FindNumberOfBonusTrigs();
					// With a bonus run of 3 or more, adds 12 to the winning symbols and holds the
					// first bonus cell on each reel of the run.
					if ( iAdjacentBonusSymbolCounter > 2)
					{
						pListWinningSymbols.Add(12);
						for (i = 0; i < iAdjacentBonusSymbolCounter; i++)
						{
							for (j = 0; j < 4; j++)
							{
								if (GetSymbolImageIndex(i, j + 1) == GetBonusSymbol())
								{
									iRespinSymbolTracker[i][j] = GetBonusSymbol();
									
									// Draw the symbol
									pNewRedBox = new PhantomSprite(tileMapSymbols[GetBonusSymbol()]);
									pNewRedBox.SetCurrentTile(0);
									pNewRedBox.SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(i, j + 1, m_eSlotType));
									pListRespinOverlayBonusSprites.Add(pNewRedBox);

									// Draw the Highlighter
									pNewRedBox = new PhantomSprite(GetRespinHighlighterAnimForSymbol(GetBonusSymbol()));
									pNewRedBox.SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(i, j + 1, m_eSlotType));
									if (!bInstaSpinsEnabled)
									{
										pNewRedBox.QueueStartAnimation(fTime);
									}
									pListRespinOverlayBonusSprites.Add(pNewRedBox);
									break;
								}
							}
						}
					}
					// Grays every symbol not in the winning list, then spins all reels through the
					// respin branch of SetAllReelsToSpin.
					SetNonWinningSymbolsToGray();
					
					SetAllReelsToSpin();
					
					m_eRespinSubstate = RespinBonus.EVAL;
				}
				else if (m_eRespinSubstate == RespinBonus.EVAL)
				{
					// Wait until reels have completed spinning.
					if (AllReelsAreDoneSpinning())
					{
						// Slots 0 to 12 go back to normal tilemaps for the current mode, undoing
						// the graying.
						for (i = 0; i < 13; i++)
						{
							if (!m_bDoingFreeSpins)
							{
								animatingSymbols[i].SetPhantomTileMap(tileMapSymbols[i], tileMapSymbols[i]);
							}
							else
							{
								animatingSymbols[i].SetPhantomTileMap(tileMapFSSymbols[i], tileMapFSSymbols[i]);
							}
						}

						// Now set the reels and then continue on.
						for (i = 0; i < 6; i++)
						{
							for (j = 0; j < 4; j++)
							{
								// Held cells override whatever the respin landed, using reel rows
								// 1 to 4.
								if (iRespinSymbolTracker[i][j] != -1)
								{
									slotReels[i].SetSymbolType((j+1), iRespinSymbolTracker[i][j]);
								}
							}
						}
						pListRespinOverlaySprites.Clear();
						pListRespinOverlayWildSprites.Clear();
						pListRespinOverlayBonusSprites.Clear();

						// New features for the respun grid are queued before CheckPayoutStatus
						// moves on.
						PopulateBonusQueue();
						CheckPayoutStatus();
					}
				}
			}
		}

		/// <summary>
		/// Re-evaluates the respun grid and rebuilds the task queue around its front task. A
		/// further respin symbol on reel 5 with a win or bonus run queues another respin ahead of
		/// that task and stops there; otherwise the order is free spins, multiplier, expanding, the
		/// held task, then burst with another expanding check and a payline payout, then the
		/// free-spin exit when due.
		/// </summary>
		private void PopulateBonusQueue()
		{
			// Now awesome burst needs to take effect here.
			PhantomArrayList<BonusInformation> pQueue = GetRelevantTaskQueue();

			// The popped entry is held aside and re-added after the newly queued features.
			BonusInformation pInfo = pQueue.PopFront();
			bRespinHasBeenActivated = false;
			bRetriggered = false;

			DoPaylinePayouts();
			FindNumberOfBonusTrigs();

			if ((currentWinningLines.Size() > 0) || (iAdjacentBonusSymbolCounter > 2))
			{
				if( GetNumberOfSymbolsOnReel( 5, SYMBOL_AWESOME_RESPIN, false ) > 0)
				{
					bRespinHasBeenActivated = true;
					BonusInformation pBonusInfo = new BonusInformation();
					pBonusInfo.eTaskType = BonusRoundTasks.BONUS;
					pBonusInfo.iUniqueID = (int)LoA_Bonus.RESPIN;
					pBonusInfo.fTimeToShowTriggered = 0.0f;
					pBonusInfo.fTimeToTransitionOutOf = 0.0f;
					pBonusInfo.m_bUsePayoutTaskQueue = false;
					pBonusInfo.bNeedsToShowPaylineInfo = false;	
					
					pQueue.Add( pBonusInfo );
				}
			}

			if (bRespinHasBeenActivated)
			{
				ClearWinningLines();
				pQueue.Add(pInfo);
				return;
			}
			else
			{
				AddFreeSpinsBonusToQueue(pQueue);

				// Same multiplier test as AddAwesomeMultiplierBonusRoundsToQueue, applied directly
				// to the queue.
				if (currentWinningLines.Size() > 0 && IsThereAMultiplierOnReels())
				{
					BonusInformation pAwesomeMultiplierBonusInformation = new BonusInformation();
					pAwesomeMultiplierBonusInformation.eTaskType = BonusRoundTasks.BONUS;
					pAwesomeMultiplierBonusInformation.iUniqueID = (int)LoA_Bonus.MULTIPLIER;
					pAwesomeMultiplierBonusInformation.fTimeToShowTriggered = 0.0f;
					pAwesomeMultiplierBonusInformation.fTimeToTransitionOutOf = 0.0f;
					pAwesomeMultiplierBonusInformation.m_bUsePayoutTaskQueue = false;
					pAwesomeMultiplierBonusInformation.bNeedsToShowPaylineInfo = false;
					
					iCurrentVisibleWildMultiplierSymbol = GetCurrentVisibleWildMultiplierSymbol();

					pQueue.Add( pAwesomeMultiplierBonusInformation );
				}

				BonusInformation pAwesomeExpandingSymbolBonusInformation = new BonusInformation();
				pAwesomeExpandingSymbolBonusInformation.eTaskType = BonusRoundTasks.BONUS;
				pAwesomeExpandingSymbolBonusInformation.iUniqueID = (int)LoA_Bonus.EXPANDING_SYMBOL;
				pAwesomeExpandingSymbolBonusInformation.fTimeToShowTriggered = 0.0f;
				pAwesomeExpandingSymbolBonusInformation.fTimeToTransitionOutOf = 0.0f;
				pAwesomeExpandingSymbolBonusInformation.m_bUsePayoutTaskQueue = false;
				pAwesomeExpandingSymbolBonusInformation.bNeedsToShowPaylineInfo = false;
				
				if (bInstaSpinsEnabled)
				{
				}
				else
				{
					pQueue.Add(pAwesomeExpandingSymbolBonusInformation);
				}

				pQueue.Add(pInfo);

				if (currentWinningLines.Size() > 0 && GetTotalNumberOfSymbolsOnReels(SYMBOL_AWESOME_BURST) > 0)
				{
					BonusInformation pAwesomeBurstBonusInformation = new BonusInformation();
					pAwesomeBurstBonusInformation.eTaskType = BonusRoundTasks.BONUS;
					pAwesomeBurstBonusInformation.iUniqueID = (int)LoA_Bonus.BURST;
					pAwesomeBurstBonusInformation.m_bUsePayoutTaskQueue = false;
					pAwesomeBurstBonusInformation.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor( m_eSlotType );
					pAwesomeBurstBonusInformation.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
					pAwesomeBurstBonusInformation.bNeedsToShowPaylineInfo = false;
					pAwesomeBurstBonusInformation.fTimeToShowTriggered = 1.0f;

					pQueue.Add(pAwesomeBurstBonusInformation);

					if (bInstaSpinsEnabled)
					{
					}
					else
					{
							pQueue.Add( pAwesomeExpandingSymbolBonusInformation );
					}

					BonusInformation pInfoPayout = new BonusInformation();
					pInfoPayout.eTaskType = BonusRoundTasks.PAYOUT;
					pInfoPayout.bAddPaylinePayoutsEvent = true;
					pInfoPayout.bAddScatterPayoutsEvent = false;
					pInfoPayout.bAddBonusOnlyPayoutEvent = false;

					pQueue.Add( pInfoPayout );
				}
				
				if (m_bDoingFreeSpins && (bRetriggered == false && m_iNumberOfFreeSpins == 0))
				{
					// Cases where we are doing freespins, we recall the AddFreeSpinsBonusToQueue method, and if it does not return a feature, we need to transition out, 
					//  this is the spot we push that transition out.
					BonusInformation pBonusInfo = new BonusInformation();
					pBonusInfo.eTaskType = BonusRoundTasks.BONUS;
					pBonusInfo.iUniqueID = AWESOME_REELS_TRANSITION_OUT;
					pBonusInfo.fTimeToShowTriggered = 0.0f;
					pBonusInfo.fTimeToTransitionOutOf = 0.0f;
					pBonusInfo.m_bUsePayoutTaskQueue = false;
					pBonusInfo.bNeedsToShowPaylineInfo = false;
					
					pQueue.Add( pBonusInfo );	
				}
				ClearWinningLines();
			}
		}

		// During the respin bonus the reels are spun here instead of by the base game.
		public override void SetAllReelsToSpin ()
		{
			// Outside a respin, the base spin runs. In a respin every reel spins, held or not:
			// each starts 150 ms after the previous one and stops at a random stop, or at the
			// captured cheat stop while bUseRespinCheat is set. Overlays cover held cells during
			// the spin, and EVAL writes them back.
			int i;
			m_bDoingSkillStop = false;

			if (GetCurrentBonusID() != (int)LoA_Bonus.RESPIN)
			{
				base.SetAllReelsToSpin();
			}
			else
			{
				for( i = 0; i < m_iNumberOfReels; i++ )
				{
					// Under insta-spins the inner loop reuses i, landing every reel at a random
					// stop at once and firing its landed event; it leaves i at the reel count, so
					// the outer loop ends after one pass.
					if (bInstaSpinsEnabled)
					{
						for( i = 0; i < m_iNumberOfReels; i++ )
						{
							slotReels[i].SetReelPosition(UnityEngine.Random.Range(0, slotReels[i].GetNumberOfStops()));
							HandleReelLandedEvent(i, 0);
						}
						SetAllReelsReadyToStop();
					}
					else
					{
						if (bUseRespinCheat)
						{
							slotReels[i].SpinReel(PhantomUtil.PhantomGetTimeMS() + 150f * (float)i, GetNorvaTixDuration(i), iCheatRespinReels[i], NorvaTixDirections.FORWARDS);
						} 
						else
						{
							slotReels[i].SpinReel(PhantomUtil.PhantomGetTimeMS() + 150f * (float)i, GetNorvaTixDuration(i), UnityEngine.Random.Range(0, slotReels[i].GetNumberOfStops()), NorvaTixDirections.FORWARDS);
						}
						// Fixed spin speed for respins; afterward every reel is set to adjust when
						// stopping.
						slotReels[i].fSpinPixelsPerSecond = 0.00175f;
					}
				}

                for( int iReel = 0; iReel < m_iNumberOfReels; iReel++ )
				{
                    slotReels[iReel].bAlwaysAdjustWhenStopping = true;
                }
				
			}
		}

		/// <summary>
		/// For each unheld cell on the landed reel that shows a winning symbol or a wild, holds it
		/// when the same reel or the reel to its left already holds that symbol or a wild; a wild
		/// matches any held cell. New overlays fade in 500 ms after landing.
		/// </summary>
		private void HandleRespinReelLandedEvent(int reel, int row)
		{
			int i = 0;
			int j = 0;
			float fTimeToSpin = PhantomUtil.PhantomGetTimeMS();

			for (i = 0; i < 4; i++)
			{
				int iCurrentSymbol = GetSymbolImageIndex(reel, (i + 1));

				if ((iRespinSymbolTracker[reel][i] == -1) 
					&& SymbolIsWinnerOrWild(iCurrentSymbol))
				{
					bool bFoundMatchInstance = false;

					for (j = 0; j < 4; j++)
					{
						if (iRespinSymbolTracker[reel][j] == iCurrentSymbol ||
						   iRespinSymbolTracker[reel][j] == GetWildSymbol() ||
						   (iCurrentSymbol == GetWildSymbol() && iRespinSymbolTracker[reel][j] != -1))
						{
							bFoundMatchInstance = true;
						}
					}

					if (reel > 0)
					{
						for (j = 0; j < 4; j++)
						{
							if (iRespinSymbolTracker[reel-1][j] == iCurrentSymbol ||
							   iRespinSymbolTracker[reel-1][j] == GetWildSymbol() ||
							   (iCurrentSymbol == GetWildSymbol() && iRespinSymbolTracker[reel-1][j] != -1))
							{
								bFoundMatchInstance = true;
							}
						}
					}


					if (bFoundMatchInstance)
					{
						iRespinSymbolTracker[reel][i] = iCurrentSymbol;
						// Draw the Symbol
						PhantomSprite pNewRedBox;
						if (!m_bDoingFreeSpins)
						{
							pNewRedBox = new PhantomSprite(tileMapSymbols[iCurrentSymbol]);
						}
						else
						{
							pNewRedBox = new PhantomSprite(tileMapFSSymbols[iCurrentSymbol]);
						}
						pNewRedBox.SetFadeLevel(0.0f);
						pNewRedBox.SetCurrentTile(0);
						pNewRedBox.SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel, i + 1, m_eSlotType));
						if (!bInstaSpinsEnabled)
						{
							pNewRedBox.QueueFade(fTimeToSpin + 500.0f, 0.0f, 1.0f, 0.0f);
						}
						if (iCurrentSymbol != GetWildSymbol())
						{
							pListRespinOverlaySprites.Add(pNewRedBox);
						}
						else
						{
							pListRespinOverlayWildSprites.Add(pNewRedBox);
						}
						// Draw the red box
						pNewRedBox = new PhantomSprite(GetRespinHighlighterAnimForSymbol(iCurrentSymbol));
						pNewRedBox.SetFadeLevel(0.0f);
						pNewRedBox.SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel, i + 1, m_eSlotType));
						if (!bInstaSpinsEnabled)
						{
							pNewRedBox.QueueStartAnimation(fTimeToSpin);
							pNewRedBox.QueueFade(fTimeToSpin + 500.0f, 0.0f, 1.0f, 0.0f);
						}
						if (iCurrentSymbol != GetWildSymbol())
						{
							pListRespinOverlaySprites.Add(pNewRedBox);
						}
						else
						{
							pListRespinOverlayWildSprites.Add(pNewRedBox); 
						}
					}
				}
			}

			// If this reel continues the run of adjacent bonus symbols, hold its bonus symbol too
			if (reel == iAdjacentBonusSymbolCounter && iAdjacentBonusSymbolCounter > 2)
			{
				// Extends the bonus run only when this reel is exactly the next one after it: a
				// run of 3 on reels 0 to 2 grows to 4 when reel 3 lands a bonus, and reel 4 is
				// then checked the same way.
				if (GetNumberOfSymbolsOnReel(reel, GetBonusSymbol(), false) > 0)
				{
					iAdjacentBonusSymbolCounter++;
					int iCurrentRow = GetSymbolRowOnReel(reel, GetBonusSymbol());

					// Tracker rows are zero-based, so the 1-based row from GetSymbolRowOnReel is
					// reduced by one.
					iRespinSymbolTracker[reel][iCurrentRow - 1] = GetBonusSymbol();
					PhantomSprite pNewRedBox;
					// Draw the bonus symbol
					pNewRedBox = new PhantomSprite(tileMapSymbols[GetBonusSymbol()]);
					pNewRedBox.SetCurrentTile(0);
					pNewRedBox.SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel, iCurrentRow, m_eSlotType));
					pListRespinOverlayBonusSprites.Add(pNewRedBox);

					// Draw the red box
					pNewRedBox = new PhantomSprite(GetRespinHighlighterAnimForSymbol(GetBonusSymbol()));
					pNewRedBox.SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel, iCurrentRow, m_eSlotType));
					if (!bInstaSpinsEnabled)
					{
						pNewRedBox.QueueStartAnimation(fTimeToSpin);
					}
					pListRespinOverlayBonusSprites.Add(pNewRedBox);
				}
			}
		}

		/// <summary>
		/// The wild test sits inside the loop, so with an empty winning list even the wild returns
		/// false.
		/// </summary>
		private bool SymbolIsWinnerOrWild(int symbol)
		{
			int i = 0;
			bool oneMatch = false;

			for (i = 0; i < pListWinningSymbols.Size(); i++)
			{
				if (symbol == pListWinningSymbols[i] || symbol == GetWildSymbol())
				{
					oneMatch = true;
				}
			}

			return oneMatch;
		}

		/// <summary>
		/// True only when no reel reports spinning; checks every reel.
		/// </summary>
		private bool AllReelsAreDoneSpinning()
		{
			bool done = true;
			int k = 0;
	
			for (k = 0; k < m_iNumberOfReels; k++)
			{
				if (slotReels[k].IsSpinning())
				{
					done = false;
				}
			}

			return done;
		}

		/// <summary>
		/// Updates and draws held line symbols, then wilds, then bonus symbols, with the respin
		/// flash on top.
		/// </summary>
		private void RenderRespinBonus()
		{
			int i = 0;
			for (i = 0; i < pListRespinOverlaySprites.Size(); i++)
			{
				pListRespinOverlaySprites[i].Update();
				pListRespinOverlaySprites[i].Draw();
			}

			for (i = 0; i < pListRespinOverlayWildSprites.Size(); i++)
			{
				pListRespinOverlayWildSprites[i].Update();
				pListRespinOverlayWildSprites[i].Draw();
			}

			for (i = 0; i < pListRespinOverlayBonusSprites.Size(); i++)
			{
				pListRespinOverlayBonusSprites[i].Update();
				pListRespinOverlayBonusSprites[i].Draw();
			}
			pSprBonusSymbolFlash.Update();
			pSprBonusSymbolFlash.Draw();
		}

		/// <summary>
		/// Goes over IDs 1 to 12, so the wild is never grayed; each is grayed unless it is in
		/// pListWinningSymbols, so the bonus (12) stays coloured only when a bonus run was held.
		/// </summary>
		private void SetNonWinningSymbolsToGray()
		{
			int i = 0;
			int j = 0;
			for (i = 1; i < 13; i++)
			{
				bool bFoundMatch = true;
				for (j = 0; j < pListWinningSymbols.Size(); j++)
				{
					if (i == pListWinningSymbols[j])
					{
						bFoundMatch = false;
					}
				}

				if (bFoundMatch)
				{
					if (!m_bDoingFreeSpins)
					{
						animatingSymbols[i].SetPhantomTileMap(tileMapSymbolsGray[i], tileMapSymbolsGray[i]);
					}
					else
					{
						animatingSymbols[i].SetPhantomTileMap(tileMapFSSymbolsGray[i], tileMapFSSymbolsGray[i]);
					}
				}
				else
				{
					if (!m_bDoingFreeSpins)
					{
						animatingSymbols[i].SetPhantomTileMap(tileMapSymbols[i], tileMapSymbols[i]);
					}
					else
					{
						animatingSymbols[i].SetPhantomTileMap(tileMapFSSymbols[i], tileMapFSSymbols[i]);
					}
				}
			}
		}

		/// <summary>
		/// Reports the respin's spin as unpaid; every other spin defers to the base.
		/// </summary>
		public override bool PaidForSpin()
		{
			if (GetCurrentBonusID() == (int)LoA_Bonus.RESPIN)
			{
				return false;
			}

			return base.PaidForSpin();
		}

		/// <summary>
		/// Wild and bonus cells get their own highlighter; all other symbols share the base
		/// pAnimRedHighlighter.
		/// </summary>
		private AnimatingTileMap GetRespinHighlighterAnimForSymbol(int symbol)
		{
			if (symbol == GetWildSymbol())
			{
				return pAnimWildRespinHighlighter;
			}
			else if (symbol == GetBonusSymbol())
			{
				return pAnimBonusRespinHighlighter;
			}
			else
			{
				return pAnimRedHighlighter;
			}
		}
		#endregion
		// END AWESOME RESPIN FUNCTIONS


		// AWESOME MULTIPLIER FUNCTIONS
		#region AWESOME MULTIPLIER FUNCTIONS
		private void InitAwesomeMultiplierSounds()
		{
			// Three hit clips, chosen by multiplier size in InitMultiplierBonus.
			pSample_AwesomeHitLow = new PhantomSample();
			pSample_AwesomeHitLow.LoadSound(bundle, "Awesome_Hit_LOW");

			pSample_AwesomeHitMedium = new PhantomSample();
			pSample_AwesomeHitMedium.LoadSound(bundle, "Awesome_Hit_MEDIUM");

			pSample_AwesomeHit = new PhantomSample();
			pSample_AwesomeHit.LoadSound(bundle, "Awesome_Hit");

		}

		private void InitAwesomeMultiplierGraphics()
		{
			InitAwesomeMultiplierTileMaps();
			InitAwesomeMultiplierSprites();
		}

		private void InitAwesomeMultiplierTileMaps()
		{
			// Declare Resolution
			int nRes_W = 1280;
			// Built from the same names InitPhantomTileMaps uses for slots 15 to 18.
			int nRes_H = 720;

			pTilemap_2xWildSymbolAnimation = new PhantomTileMap(jsonData, "2x_Wild_", nRes_W, nRes_H);
			pTilemap_3xWildSymbolAnimation = new PhantomTileMap(jsonData, "3x_Wild_", nRes_W, nRes_H);
			pTilemap_5xWildSymbolAnimation = new PhantomTileMap(jsonData, "5x_Wild_", nRes_W, nRes_H);
			pTilemap_10xWildSymbolAnimation = new PhantomTileMap(jsonData, "10x_Wild_", nRes_W, nRes_H);
		}

		private void InitAwesomeMultiplierSprites()
		{
			pSpr_2xWildSymbols = new PhantomSprite(pTilemap_2xWildSymbolAnimation);
			pSpr_3xWildSymbols = new PhantomSprite(pTilemap_3xWildSymbolAnimation);
			pSpr_5xWildSymbols = new PhantomSprite(pTilemap_5xWildSymbolAnimation);
			pSpr_10xWildSymbols = new PhantomSprite(pTilemap_10xWildSymbolAnimation);
		}

		/// <summary>
		/// Scans IDs 15 to 18; LoA_SYMBOL_COUNT + 6 is 19, which the loop excludes.
		/// </summary>
		private bool IsThereAMultiplierOnReels()
		{
			for (int i = SYMBOL_AWESOME_2X; i < (LoA_SYMBOL_COUNT + 6); i++)
			{
				if (GetTotalNumberOfSymbolsOnReels(i) > 0)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Returns the lowest multiplier ID found, so with both 2x and 10x on the reels 2x is
		/// chosen; -1 when none.
		/// </summary>
		private int GetCurrentVisibleWildMultiplierSymbol()
		{
			for (int i = SYMBOL_AWESOME_2X; i < (LoA_SYMBOL_COUNT + 6); i++)
			{
				if (GetTotalNumberOfSymbolsOnReels(i) > 0)
				{
					return i;
				}
			}

			return -1;
		}

		/// <summary>
		/// Queues the multiplier only when a line wins and a multiplier symbol is on the reels,
		/// recording which one for InitMultiplierBonus.
		/// </summary>
		private void AddAwesomeMultiplierBonusRoundsToQueue(PhantomArrayList<BonusInformation> pQueue)
		{
			// Need to clear winning lines here.
			DoPaylinePayouts();
			bool bMultiplierIsVisible = IsThereAMultiplierOnReels();

			if ((currentWinningLines.Size() > 0) && bMultiplierIsVisible)
			{
				BonusInformation pAwesomeMultiplierBonusInformation = new BonusInformation();
				pAwesomeMultiplierBonusInformation.eTaskType = BonusRoundTasks.BONUS;
				pAwesomeMultiplierBonusInformation.iUniqueID = (int)LoA_Bonus.MULTIPLIER;
				pAwesomeMultiplierBonusInformation.fTimeToShowTriggered = 0.0f;
				pAwesomeMultiplierBonusInformation.fTimeToTransitionOutOf = 0.0f;
				pAwesomeMultiplierBonusInformation.m_bUsePayoutTaskQueue = false;
				pAwesomeMultiplierBonusInformation.bNeedsToShowPaylineInfo = false;
				iCurrentVisibleWildMultiplierSymbol = GetCurrentVisibleWildMultiplierSymbol();

				AddBonusToQueue(pAwesomeMultiplierBonusInformation, pQueue);
			}

			ClearWinningLines();
		}

		/// <summary>
		/// Sets the payout multiplier (2, 3, 5 or 10) from the recorded symbol and plays a hit clip
		/// by size: low for 2x and 3x, medium for 5x, full for 10x. The sprite is shown and
		/// animated only without insta-spins; an unrecognised symbol sets 1.
		/// </summary>
		private void InitMultiplierBonus()
		{
			if (GetCurrentBonusID() == (int)LoA_Bonus.MULTIPLIER)
			{
				float fTimeToShowEffect = PhantomUtil.PhantomGetTimeMS();
				switch (iCurrentVisibleWildMultiplierSymbol)
				{
					// If there is a multiplier, animate its sprite and set the win multiplier.
					case SYMBOL_AWESOME_2X:
						
						if (!bInstaSpinsEnabled)
						{
							pSpr_2xWildSymbols.SetFadeLevel(1.0f);
							pSpr_2xWildSymbols.QueueTileMapAnimation(fTimeToShowEffect, 0, SYMBOL_AWESOME_2X, 16.0f);
						}

						iAwesomeWildMultiplier = 2;
						pSample_AwesomeHitLow.Play();
						break;
					case SYMBOL_AWESOME_3X:
						
						if (!bInstaSpinsEnabled)
						{
							pSpr_3xWildSymbols.SetFadeLevel(1.0f);
							pSpr_3xWildSymbols.QueueTileMapAnimation(fTimeToShowEffect, 0, SYMBOL_AWESOME_3X, 16.0f);
						}

						iAwesomeWildMultiplier = 3;
						pSample_AwesomeHitLow.Play();
						break;
					case SYMBOL_AWESOME_5X:
						
						if (!bInstaSpinsEnabled)
						{
							pSpr_5xWildSymbols.SetFadeLevel(1.0f);
							pSpr_5xWildSymbols.QueueTileMapAnimation(fTimeToShowEffect, 0, SYMBOL_AWESOME_3X, 16.0f);
						}

						iAwesomeWildMultiplier = 5;
						pSample_AwesomeHitMedium.Play();
						break;
					case SYMBOL_AWESOME_10X:
						
						if (!bInstaSpinsEnabled)
						{
							pSpr_10xWildSymbols.SetFadeLevel(1.0f);
							pSpr_10xWildSymbols.QueueTileMapAnimation(fTimeToShowEffect, 0, SYMBOL_AWESOME_3X, 16.0f);
						}

						iAwesomeWildMultiplier = 10;
						pSample_AwesomeHit.Play();
						break;

					default:
						iAwesomeWildMultiplier = 1;
						break;
				}
			}
		}

		/// <summary>
		/// Read by the base payout; stays 1 unless the multiplier bonus ran this spin.
		/// </summary>
		protected override int GetAwesomeWildMultiplierForPayout()
		{
			return iAwesomeWildMultiplier;
		}

		/// <summary>
		/// Places each multiplier sprite on its symbol's row on reel 5, raised 2 pixels on the
		/// 720-pixel reference height.
		/// </summary>
		private void SetAwesomeMultiplierSpriteMidPositions()
		{
			int iRow;
			int iReel = 5;
			float fOffsetY = 2.0f;
			iRow = GetSymbolRowOnReel(iReel, SYMBOL_AWESOME_2X);
			PhantomPoint ppOffset = SlotUtilityFunctions.GetSymbolMidPosition(iReel, iRow, m_eSlotType);
			ppOffset.y = ppOffset.y - fOffsetY/720;
			pSpr_2xWildSymbols.SetMidPosition(ppOffset);

			iRow = GetSymbolRowOnReel(iReel, SYMBOL_AWESOME_3X);
			ppOffset = SlotUtilityFunctions.GetSymbolMidPosition(iReel, iRow, m_eSlotType);
			ppOffset.y = ppOffset.y - fOffsetY/720;
			pSpr_3xWildSymbols.SetMidPosition(ppOffset);

			iRow = GetSymbolRowOnReel(iReel, SYMBOL_AWESOME_5X);
			ppOffset = SlotUtilityFunctions.GetSymbolMidPosition(iReel, iRow, m_eSlotType);
			ppOffset.y = ppOffset.y - fOffsetY/720;
			pSpr_5xWildSymbols.SetMidPosition(ppOffset);

			iRow = GetSymbolRowOnReel(iReel, SYMBOL_AWESOME_10X);
			ppOffset = SlotUtilityFunctions.GetSymbolMidPosition(iReel, iRow, m_eSlotType);
			ppOffset.y = ppOffset.y - fOffsetY/720;
			pSpr_10xWildSymbols.SetMidPosition(ppOffset);
		}

		/// <summary>
		/// Repositions and advances all four sprites each update; when the active one finishes,
		/// hides it and ends the bonus.
		/// </summary>
		private void UpdateMultiplierBonus()
		{
			if (GetCurrentBonusID() == (int)LoA_Bonus.MULTIPLIER)
			{
				SetAwesomeMultiplierSpriteMidPositions();

				pSpr_2xWildSymbols.Update();
				pSpr_3xWildSymbols.Update();
				pSpr_5xWildSymbols.Update();
				pSpr_10xWildSymbols.Update();

				switch (iCurrentVisibleWildMultiplierSymbol)
				{
					// When the multiplier animation has finished, hide it and continue.
					case SYMBOL_AWESOME_2X:
						if (pSpr_2xWildSymbols.ActionsComplete())
						{
							pSpr_2xWildSymbols.SetFadeLevel(0.0f);
							CheckPayoutStatus();
						}
						break;
					case SYMBOL_AWESOME_3X:
						if (pSpr_3xWildSymbols.ActionsComplete())
						{
							pSpr_3xWildSymbols.SetFadeLevel(0.0f);
							CheckPayoutStatus();
						}
						break;
					case SYMBOL_AWESOME_5X:
						if (pSpr_5xWildSymbols.ActionsComplete())
						{
							pSpr_5xWildSymbols.SetFadeLevel(0.0f);
							CheckPayoutStatus();
						}
						break;
					case SYMBOL_AWESOME_10X:
						if (pSpr_10xWildSymbols.ActionsComplete())
						{
							pSpr_10xWildSymbols.SetFadeLevel(0.0f);
							CheckPayoutStatus();
						}
						break;
				}
			}
		}

		/// <summary>
		/// Multiplier and burst symbols substitute as wilds in line evaluation; everything else
		/// defers to the base.
		/// </summary>
		public override bool SymbolIsWild(int symbolType)
		{
			if (symbolType == SYMBOL_AWESOME_2X ||
				symbolType == SYMBOL_AWESOME_3X ||
				symbolType == SYMBOL_AWESOME_5X ||
				symbolType == SYMBOL_AWESOME_10X ||
				symbolType == SYMBOL_AWESOME_BURST)
			{
				return true;
			}
			else
			{
				return base.SymbolIsWild(symbolType);
			}
		}

		/// <summary>
		/// Draws all four sprites; what shows depends on each sprite's fade level.
		/// </summary>
		private void RenderMultiplierBonus()
		{
			pSpr_2xWildSymbols.Draw();
			pSpr_3xWildSymbols.Draw();
			pSpr_5xWildSymbols.Draw();
			pSpr_10xWildSymbols.Draw();
		}
		#endregion
		// END AWESOME MULTIPLIER FUNCTIONS

		private void ResetSpinBasedAwesomeWildMultiplierVariables()
		{
			// Called from ResetSpinBasedVariables, so each spin starts with no multiplier.
			iAwesomeWildMultiplier = 1;
		}

		/// <summary>
		/// Reselects reel probabilities each spin from the base or free-spin set, so the math model
		/// follows the current mode.
		/// </summary>
		private void ResetSpinBasedAwesomeMathVariables()
		{
			if (!m_bDoingFreeSpins)
			{
				mathModel.SetReelProbs(slotReels);
			}
			else
			{
				mathModel.SetFreeSpinReelProbs(slotReels);
			}
		}
	}
}
