/*
 * Runs a slot game with five reel sets: a main set (0), three mini sets (1 to 3) and a free-spin
 * set (4). It loads its bundle assets in a coroutine, builds the symbol tables, paylines and tile
 * maps, and hooks into the base game's spin, landing, bonus and render callbacks. After each
 * non-free spin, SetupPostSpinVariables snapshots every set's symbols, and
 * CalculateEndResultsForSpin derives two grids from that snapshot. The first grid copies main-set
 * crests and bonus symbols onto the mini sets; the second also turns crests into a last-reel wild
 * or 2x knight. The landing handlers read those grids to drive anticipation, transfer animations
 * and early reel stops while the reels settle. The queue methods add bonus IDs that InitBonus
 * starts and UpdateBonus polls until timer sprites finish, and each step then hands control back
 * through CheckPayoutStatus.
 */
using System;
using System.Collections;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.ValiantKnight
{	
	/// <summary>
	/// Overrides that call into VKWMSSuperMultiPaySlotGame extend its behaviour, while overrides
	/// without a base call replace it, among them InitMathModel, InitPaylineRenderer and
	/// InitReelProbs.
	/// </summary>
	public class ValiantKnightSlotGame : VKWMSSuperMultiPaySlotGame 
	{
		//=============================================================================================================
		#region members 
		//=============================================================================================================
		protected PhantomAssetBundle bundle;
		
		/// <summary>
		/// Symbol ids double as indexes into iSymbolPay, the per-set VKWiSymbol lists and the
		/// animating tile map arrays, whose tile order follows the same numbering. Ids 10 to 12 are
		/// the multiplying knight wilds and 13 is the scatter/bonus symbol.
		/// </summary>
		protected const int SYMBOL_WILD    		= 0;
		protected const int SYMBOL_CREST    		= 1;
		protected const int SYMBOL_QUEEN    		= 2;
		protected const int SYMBOL_CUPBEARER   	= 3;
		protected const int SYMBOL_HORSE 	   	= 4;
		protected const int SYMBOL_CROWN 	   	= 5;
		protected const int SYMBOL_RING  	   	= 6;
		protected const int SYMBOL_SHIELD   		= 7;
		protected const int SYMBOL_CROSSBOW 	   	= 8;
		protected const int SYMBOL_CUP     		= 9;
		protected const int SYMBOL_KNIGHTWILD_2X 	= 10;
		protected const int SYMBOL_KNIGHTWILD_5X 	= 11;
		protected const int SYMBOL_KNIGHTWILD_10X = 12;
		protected const int SYMBOL_BONUS =13;
		protected const int SYMBOL_COUNT   = 14;
		
		// Want to increment this constant every time we update the JSON file.
		public static int ValiantKnightBundleVersion = 1;
		
		/// <summary>
		/// Unique bonus IDs. AddPrePayBonusRoundsToQueue and AddPostPayBonusRoundsToQueue stamp
		/// them on each queued BonusInformation, and InitBonus and UpdateBonus branch on
		/// GetCurrentBonusID against them.
		/// </summary>
		public const int VK_TRANS_IN = 0;
		public const int VK_FREESPINS = 1;
		public const int VK_TRANS_OUT = 2;
		public const int VK_RETRIGGER = 3;
		public const int VK_KNIGHT_SHIELD_NORMAL = 4;
		public const int VK_KNIGHT_SHIELD_FREE = 5;
		
		protected const int K_MAIN = 0;
		protected const int K_MINI = 1;
		protected const int K_2X_HIT = 0;
		protected const int K_2X_CHANGE = 1;
		protected const int K_FS_5X_HIT = 2;
		protected const int K_FS_5X_CHANGE = 3;
		protected const int K_FS_10X_HIT = 4;
		protected const int K_FS_10X_CHANGE = 5;
		protected const int K_HIT = 6;
		protected const int K_CHANGE = 7;
		
		// For Assets.
		protected Texture2D t2d_ReelPlate;
		protected Texture2D t2d_ReelPlateFS;
	
		/// <summary>
		/// Static symbol tile maps for the main, mini and free-spin sets. Each is built from a
		/// 14-name list in symbol-id order, so InitAnimatingTileMaps can use a symbol id directly
		/// as its tile index.
		/// </summary>
		protected PhantomTileMap pTilemap_MainStaticSymbols;
		protected PhantomTileMap pTilemap_SmallStaticSymbols;
		protected PhantomTileMap pTilemap_FreeStaticSymbols;
		protected PhantomTileMap pTileMapShrinkingBonus;
		protected PhantomTileMap pTileMapShrinkingWild;
		protected PhantomTileMap pTileMap2xWild;
		protected PhantomTileMap pTileMap5xWild;
		protected PhantomTileMap pTileMap10xWild;
		protected PhantomTileMap pTileMapKnightChange;
		protected PhantomTileMap pTileMap2xKnightChange;
		protected PhantomTileMap pTileMapWildAnim;
		protected PhantomTileMap pTileMapKingAnim;
		protected PhantomTileMap pTileMapFS5xKnightChange;
		protected PhantomTileMap pTileMapFS5xWildAnim;
		protected PhantomTileMap pTileMapFS10xKnightChange;
		protected PhantomTileMap pTileMapFS10xWildAnim;
		protected PhantomTileMap pTileMapSmallWildAnim;
		protected PhantomTileMap pTileMapSmall2xWildAnim;
		protected PhantomTileMap pTileMapSmall5xWildAnim;
		protected PhantomTileMap pTileMapSmall10xWildAnim;
		protected PhantomTileMap pTileMapSmallKingAnim;
		protected PhantomTileMap pTileMapSmallKnightChange;
		protected PhantomTileMap pTileMapSmall2xKnightChange;
		protected PhantomTileMap pTileMapSmall5xKnightChange;
		protected PhantomTileMap pTileMapSmall10xKnightChange;
		protected PhantomTileMap pTilemap_Retrigger;
		
		/// <summary>
		/// One AnimatingTileMap per symbol id for each set size, filled in InitAnimatingTileMaps
		/// and handed to VKWiSymbol in InitSymbolLists.
		/// </summary>
		protected AnimatingTileMap[] pAnimTilemap_Main;
		protected AnimatingTileMap[] pAnimTilemap_Small;
		protected AnimatingTileMap[] pAnimTilemap_Free;
		protected AnimatingTileMap pAnimTileMapShrinkingBonus;
		protected AnimatingTileMap pAnimTileMapShrinkingWild;
		
		protected PhantomFont pFont_RollUpNumbers; 
		
		protected PhantomSprite pSprite_Retrigger;
		protected PhantomSprite pSprite_CreditsWonAmount;
		protected PhantomSprite pSprite_CreditsWonOverlay;
		protected PhantomSprite pSprite_GrateTransition;
		protected PhantomSprite pSprite_BonusTimer;
		protected PhantomSprite pSprite_TransTimer;
		protected PhantomSprite pSprite_TouchToStart;
		protected PhantomSprite pSprite_FreeSpinsAwarded;
		protected PhantomSprite pSprite_FreeSpinsAwardedFont;
		
		protected AnimatingAEComposition aeComposition_GrateTransition;
		
		//import audio 
		protected PhantomSample pSample_2X;
		protected PhantomSample pSample_5X;
		protected PhantomSample pSample_10X;
		protected PhantomSample pSample_BASE_GAME_SWORD_WILD;
		protected PhantomSample pSample_BONUS_TRIG_CHIMES;
		protected PhantomSample pSample_BONUS_TRIG1;
		protected PhantomSample pSample_BONUS_TRIG2;
		protected PhantomSample pSample_BONUS_TRIG3;
		protected PhantomSample pSample_BONUS_TRIG4;
		protected PhantomSample pSample_BONUS_TRIG5;
		protected PhantomSample pSample_BonusIntroLoop;
		protected PhantomSample pSample_CREDIT_TALLY;
		protected PhantomSample pSample_CymbalRoll;
		protected PhantomSample pSample_maxbet;
		protected PhantomSample pSample_QUEENS_BONUS;
		protected PhantomSample pSample_REELSTOP_GRP_REELS;
		protected PhantomSample pSample_SpecialTriggerWild;
		protected PhantomSample pSample_SUPER_SYMBOL_TRANSFER;
		protected PhantomSample pSample_TALLY_DOOR;
		protected PhantomSample pSample_VALIANT_KNIGHT_END;
		protected PhantomSample pSampleReelStop;
		/// <summary>
		/// Nine storyboard tracks per group, loaded as grp2_norvatix1..9 and grp3_norvatix1..9 and
		/// chosen by GetStoryboardMusicFilename.
		/// </summary>
		protected PhantomSample [] pSample_grp2_norvatix = new PhantomSample[9]; 
		protected PhantomSample [] pSample_grp3_norvatix = new PhantomSample[9]; 

		protected PhantomTileMap pTileMap_TileInfoBase;
		protected PhantomTileMap pTileMap_TileInfoFS;
		/// <summary>
		/// Indexes into pList_TileInfoRects: entry 0 places the base-game info banner and entry 1
		/// the free-spin one.
		/// </summary>
		protected const int TILE_INFO_RECT_TYPES_BASE = 0;
		protected const int TILE_INFO_RECT_TYPES_FS = 1;
		protected const int TILE_INFO_RECT_TYPES_MAX_ENUM = 2;
		protected PhantomSprite pSpr_TileInfoBase;
		protected PhantomSprite pSpr_TileInfoFS;
		protected PhantomArrayList <PhantomRect> pList_TileInfoRects;
		/// <summary>
		/// Counts spins modulo 5 in ResetSpinBasedVariables. The info banners move on one tile each
		/// time it reaches 4, and both free-spin transitions reset it to 0.
		/// </summary>
		protected int iTileInfoCounter;
		
		// For Reference.
		protected int[][] paylines;
		protected PhantomColor[] paylineColors; 
		
		// For Internal Calculations & Logic.
		protected bool bRetriggered = false;
		/// <summary>
		/// Guards the one-time reel swap (CalibrateFreeSpins or CalibrateNormalSpins) inside
		/// UpdateBonus, which runs every frame while a transition is current.
		/// </summary>
		protected bool bReelsHaveChanged = false;
		/// <summary>
		/// Latches the touch-to-start skip in the VK_TRANS_IN update, so its fade-outs, sounds and
		/// music start are queued only once.
		/// </summary>
		protected bool bUserHasClicked = false;
		protected int iSetBonusCount = 0;
		/// <summary>
		/// Set by every VK_TRANS_OUT and never cleared in this class. Once it is set, VK_TRANS_IN
		/// flips the grate animation's playback before starting it.
		/// </summary>
		protected bool bHasPlayedGrateDuringTransOut = false;
		/// <summary>
		/// Supplies the storyboard track index; built in InitPreAssetVariables with the bounds 0
		/// and 9.
		/// </summary>
		protected RandomWithoutRepeat rworStoryBoardMusicSounter = null;
		
		/// <summary>
		/// Atlas data built from the nine bundle textures in InitAssetBundles. Every texture and
		/// tile map created from a JSON name reads from it, so those inits depend on the coroutine
		/// having run.
		/// </summary>
		private PhantomJSONData jsonData;
		
		// For Replicating the Wild Logic.
		protected PhantomArrayList<PhantomSprite> pListReplicatingWilds = new PhantomArrayList<PhantomSprite>();
		
		// For Bonus Logic.
		protected int iIndexOfReelSetsThatTriggeredBonus = -1;
		protected int[] iSetBonusSymbolCount = new int[4];
		/// <summary>
		/// Flying transfer sprites indexed [mini set - 1, reel, row - 1]. Each crest or bonus cell
		/// on the main set gets one copy per mini set, created by CreateTransferringSymbols and
		/// hidden again by ChangeTransferredSymbolsForLandedReel.
		/// </summary>
		protected PhantomSprite[,,] pSprite_TransferringSymbols = new PhantomSprite[3,5,3];
		/// <summary>
		/// Highlights created as main-set reels land. They are cleared at spin reset, at skill stop
		/// and when overlays are cleared outside free spins.
		/// </summary>
		protected PhantomArrayList<PhantomSprite> pListTransferHighlights = new PhantomArrayList<PhantomSprite>();
		
		//Valiant Knight info
		protected PhantomSprite [] pSprite_BonusAwarded = new PhantomSprite[5];
		/// <summary>
		/// One knight activation sprite per set, replaced in ActivateReplicatingWildForReelSet.
		/// Element 0 also acts as the emitter for PlaySoundForWild and the super-symbol transfer
		/// sound.
		/// </summary>
		protected PhantomSprite [] pSprite_ActivatedReplications = new PhantomSprite[5];
		/// <summary>
		/// Spin snapshot indexed [set, reel, row]. Rows 1 to 3 are the visible rows the game logic
		/// reads, and -1 marks an unset cell. It is filled in SetupPostSpinVariables outside free
		/// spins.
		/// </summary>
		protected int[,,] iResultingSpinSymbols = new int[5,5,4];
		/// <summary>
		/// The same grid after CalculateEndResultsForSpin has applied crest/bonus transfers and
		/// crest-to-wild replacement. ClearOverlaysAndSetSymbolTypes writes it back onto sets 0 to
		/// 3.
		/// </summary>
		protected int[,,] iFinalSpinSymbols = new int[5,5,4];
		/// <summary>
		/// Holds only the cells that received a copied main-set crest or bonus symbol on sets 1 to
		/// 3; every other cell stays -1. The anticipation helpers read it to know what a mini reel
		/// will show before that reel lands.
		/// </summary>
		protected int[,,] iTransferredSymbols = new int[5,5,4];
		/// <summary>
		/// Per-set flag written by GetNumberOfFreeSpinsWon; InitBonus shows the bonus-awarded badge
		/// over each flagged set.
		/// </summary>
		protected bool [] bSetMeetsBonusConditions = new bool[5];
		protected bool bMiniSetsStopAtSameTime = true;	
		
		/// <summary>
		/// Carries only dummy actions queued by ActivateReplicatingWildForReelSet;
		/// VK_KNIGHT_SHIELD_NORMAL ends once its queue has run out.
		/// </summary>
		protected PhantomSprite pSprKnightShieldTimer = new PhantomSprite();
		/// <summary>
		/// Timer for VK_KNIGHT_SHIELD_FREE; when it completes, UpdateBonus applies the swaps
		/// recorded in iFreeSpinKnightChangeTracker.
		/// </summary>
		protected PhantomSprite pSprFreeSpinKnightChangeTimer = new PhantomSprite();
		/// <summary>
		/// Plays reel-stop sounds and then holds a 250 ms dummy action, so landing sounds fire at
		/// most once per window. It is advanced in RenderGameOverlay.
		/// </summary>
		protected PhantomSprite pSprSoundSprite = new PhantomSprite();
		/// <summary>
		/// Delay before transfer highlights animate and before a landed bonus symbol starts its
		/// anticipation pulse.
		/// </summary>
		protected float fReelBounceDuration = 325;//It's usually 250, so this should give us enough
		/// <summary>
		/// Indexed [reel 0 to 3, row - 1] of the free set: the knight type each wild there will
		/// become, or -1 for no change.
		/// </summary>
		protected int[,] iFreeSpinKnightChangeTracker = new int[4,3];
		/// <summary>
		/// Per set 0 to 3, records that wild replication already ran this spin, so
		/// VK_KNIGHT_SHIELD_NORMAL does not replay it; reset in ResetSpinBasedVariables.
		/// </summary>
		protected bool[] bKnightAnimStarted = new bool[4];
		
		#endregion 
		//=============================================================================================================
		#region general slot game functions
		//=============================================================================================================
		public ValiantKnightSlotGame ()
		{
			
		}
		
		public override String GetSlotName() { return "Valiant Knight"; }
		
		/// <summary>
		/// Maps the VK_FREESPINS id (1) to its stats label; any other id gives an empty string.
		/// </summary>
		public static String GetBonusStatsName(int iUniqueID) 
		{
			switch(iUniqueID)
			{
				case 1:
					return "Free Spins";
			}
			
			return String.Empty;
		}

		public override void Init()
		{
			base.Init();
			InitBonusCoords();
		}
		
		public override void Awake ()
		{
			base.Awake ();
			
			
		}
		
		public override void Start ()
		{
			base.Start ();
		}
		
		public override void OnDestroy()
		{
			base.OnDestroy();
		}
		
		public override void InitPreAssetVariables() {
			base.InitPreAssetVariables();
			
			//This must be set pre-asset because we only have 1 payline renderer
			//object of all reel sets put together but we need 
			//an animating symbol count high enough for all symbols.
			//This number must to be equal the highest number of symbols we have 
			//before asset creation, otherwise we get missing symbols.
			animatingSymbolCount = SYMBOL_COUNT; 
			
			// UpdateGame reports m_iPaylinesBetCount (80) as the paylines bet in the dashboard
			// event.
			m_iNumberOfPaylines = 40;
			m_iNumberOfPaycharts = 8;
			
			paychartDrawRect = new PhantomRect(0.1f, 0f, 0.8f, 1f);
			
            m_iPaylinesBetCount = 80; 
			m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
			
			// Created before assets so the storyboard lookup can draw indices from it as soon as
			// music starts.
			rworStoryBoardMusicSounter = new RandomWithoutRepeat(0,9);
						
		}
		
		/// <summary>
		/// Order matters here. InitPaylineRenderer fills paylines and colours, and InitSymbolPays
		/// fills iSymbolPay, before InitSymbolLists hands both to every reel set.
		/// </summary>
		public override void InitPostAssetVariables() {
			base.InitPostAssetVariables();
			
			InitPaylineRenderer();
			
			// Init arrays
			InitSymbolPays();
			InitReelProbs();
			
			InitSymbolLists();
			
			//Initialize
			for (int iReelCounter = 0; iReelCounter < 5; iReelCounter++)
			{	
				for (int iRowCounter = 0; iRowCounter < 5; iRowCounter++)
				{	
					for (int iResultCounter = 0; iResultCounter < 4; iResultCounter++)
					{	
						iResultingSpinSymbols[iReelCounter, iRowCounter, iResultCounter] = -1;
						iFinalSpinSymbols[iReelCounter, iRowCounter, iResultCounter] = -1;
						iTransferredSymbols[iReelCounter, iRowCounter, iResultCounter] = -1;
					}
				}
			}
			
		}
		
		/// <summary>
		/// Maps math-model symbol numbers to image indices, which are the symbol ids here. Every
		/// slot not assigned keeps the array default 0, the wild id. The table is set before the
		/// weight tables and math variables are built from the model.
		/// </summary>
		public override void InitMathModel() {
			
			int[] imageIndices = new int[248];
			imageIndices[0] = 0;
			imageIndices[8] = 1;
			imageIndices[9] = 2;
			imageIndices[10] = 3;
			imageIndices[11] = 4;
			imageIndices[12] = 5;
			imageIndices[13] = 6;
			imageIndices[14] = 7;
			imageIndices[15] = 8;
			imageIndices[16] = 9;
			imageIndices[42] = 13;
			imageIndices[2] = 10;
			imageIndices[5] = 11;
			imageIndices[6] = 12;
			mathModel.SetSymbolImageIndices(imageIndices);
			
			mathModel.InitWeightTables();
			mathModel.InitMathVars();
		}
		
		/// <summary>
		/// Stores the keyword-substitution id string and logs the last-change text derived from it
		/// at TRIVIAL level.
		/// </summary>
		protected override void InitRevInfo() {
			
			revKeywordSubstitionIdString = "$Id: ValiantKnight.cs 20592 2014-3-18 4:30:AM devuser $:";
			PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL,  "File's Last Change: " + GetLastRevInfo());
		}
		
		/// <summary>
		/// Builds a five-entry pay row for each of the 14 symbol ids. The first two entries are 0
		/// for every symbol, and id 13 pays only in its last entry (100). Every id has a case, so
		/// each pre-allocated int[5] is replaced.
		/// </summary>
		public override void InitSymbolPays() {
			
			base.InitSymbolPays();
			
			iSymbolPay = new int [SYMBOL_COUNT][];
			
			for (int iSymbolPayCounter = 0; iSymbolPayCounter < SYMBOL_COUNT; iSymbolPayCounter++) {
				
				iSymbolPay[iSymbolPayCounter] = new int[5];
				
				switch (iSymbolPayCounter) {
				case 0: //Wild
					iSymbolPay[iSymbolPayCounter] = new int[] { 0, 0, 40, 150, 400 };
					break;
				case 1: //Crest
					iSymbolPay[iSymbolPayCounter] = new int[] { 0, 0, 40, 150, 400 };
					break;
				case 2: //Queen
					iSymbolPay[iSymbolPayCounter] = new int[] { 0, 0, 40, 150, 400 };
					break;
				case 3: // Cupbearer
					iSymbolPay[iSymbolPayCounter] = new int[] { 0, 0, 40, 150, 300 };
					break;
				case 4: //Horse
					iSymbolPay[iSymbolPayCounter] = new int[] { 0, 0, 20, 100, 150 };
					break;
				case 5: //Crown
					iSymbolPay[iSymbolPayCounter] = new int[] { 0, 0, 20, 100, 150 };
					break;
				case 6: // Ring
					iSymbolPay[iSymbolPayCounter] = new int[] { 0, 0, 10, 75, 150 };
					break;
				case 7: // Shield
					iSymbolPay[iSymbolPayCounter] = new int[] { 0, 0, 5, 40, 100};
					break;
				case 8: // Crossbow
					iSymbolPay[iSymbolPayCounter] = new int[] { 0, 0, 5, 40, 100 };
					break;
				case 9: // Cup
					iSymbolPay[iSymbolPayCounter] = new int[] { 0, 0, 5, 40, 100};
					break;
				case 10: //2xKnightWild
					iSymbolPay[iSymbolPayCounter] = new int[] { 0, 0, 40, 150, 400};
					break;
				case 11: //5xKnightWild
					iSymbolPay[iSymbolPayCounter] = new int[] { 0, 0, 40, 150, 400 };
					break;
				case 12: //10xKnightWild
					iSymbolPay[iSymbolPayCounter] = new int[] { 0, 0, 40, 150, 400 };
					break;
				case 13: //Knight
					iSymbolPay[iSymbolPayCounter] = new int[] { 0, 0, 0, 0, 100};
					break;
					
				}
				
			} // End for
			
		}
		
		/// <summary>
		/// Adds the bundle loader to InitCoroutineQueue after the base class has added its own
		/// loaders.
		/// </summary>
		public override void AddInitAssetBundlesMethods ()
		{
			base.AddInitAssetBundlesMethods ();
			InitCoroutineQueue.Add(InitAssetBundles(), 52);
		}
		
		/// <summary>
		/// Coroutine that loads every asset from the ValiantKnight bundle. It waits until the
		/// bundle can serve loads, then loads the nine atlas textures and builds jsonData from
		/// them, then the reel plates, sounds and grate composition, and finally unloads the
		/// bundle. After most loads it yields a frame only when InitCoroutineQueue.Increment
		/// returns true, which spreads the work across frames.
		/// </summary>
		IEnumerator InitAssetBundles() {
			bundle = new PhantomAssetBundle();
			// Load the bundle
			bundle.Init("ValiantKnight.unity3d", ValiantKnightBundleVersion);
			// Yield a frame at a time until the bundle reports it can load.
			while(!bundle.ReadyForLoad()){
				yield return null;
			}
			
	
			
			//-----------------------------------------------
			//Load Textures with Asset Bundle System and Convert to Phantom Textures 
			//-------------------------------------------------
			
			string[] m_jsonFilenameArray = {"NonAlphaAssets1","NonAlphaAssets2","NonAlphaAssets3","NonAlphaAssets4","NonAlphaAssets5","NonAlphaAssets6", "NonAlphaAssets7", "NonAlphaAssets8", "AlphaAssets1"};
			// Texture i is loaded under the same name as JSON entry i, so jsonData.Load receives
			// the names and textures as matching pairs.
			Texture2D [] m_textureArray = new Texture2D[m_jsonFilenameArray.Length];
			
			for(int i = 0; i < m_jsonFilenameArray.Length; i++) {
				m_textureArray[i] = bundle.Load<Texture2D>(m_jsonFilenameArray[i]);
				if (InitCoroutineQueue.Increment())
				{
					yield return null;
				}
			}
			
			jsonData = new PhantomJSONData();
			jsonData.Load(bundle, m_jsonFilenameArray, string.Empty, m_textureArray);
			if (InitCoroutineQueue.Increment())
			{
				yield return null;
			}
			
			// InitCoords fills pList_TileInfoRects, which InitPhantomTileMaps reads later to place
			// the info banners.
			InitCoords();
			
			//-------------------------------------------------
			//Load Textures - Old Method using Simple Sprite Objects
			//-------------------------------------------------
			
			//Background, with modified UV
			t2d_ReelPlate = bundle.Load<Texture2D>("ReelPlate");
			if (InitCoroutineQueue.Increment())
			{
				yield return null;
			}
			
			//Background, with modified UV
			t2d_ReelPlateFS = bundle.Load<Texture2D>("FSReelPlate");
			if (InitCoroutineQueue.Increment())
			{
				yield return null;
			}
			
			// Create every sample object first; each is then loaded from the bundle with its own
			// possible yield point.
			pSample_2X = new PhantomSample();       
			 pSample_5X = new PhantomSample();       
			 pSample_10X = new PhantomSample();       
			 pSample_BASE_GAME_SWORD_WILD = new PhantomSample();       
			 pSample_BONUS_TRIG_CHIMES = new PhantomSample();       
			 pSample_BONUS_TRIG1 = new PhantomSample();       
			 pSample_BONUS_TRIG2 = new PhantomSample();       
			 pSample_BONUS_TRIG3 = new PhantomSample();       
			 pSample_BONUS_TRIG4 = new PhantomSample();       
			 pSample_BONUS_TRIG5 = new PhantomSample();       
			 pSample_BonusIntroLoop = new PhantomSample();       
			 pSample_CREDIT_TALLY = new PhantomSample();       
			 pSample_CymbalRoll = new PhantomSample();       
			 pSample_maxbet = new PhantomSample();       
			 pSample_QUEENS_BONUS = new PhantomSample();       
			 pSample_REELSTOP_GRP_REELS = new PhantomSample();       
			 pSample_SpecialTriggerWild = new PhantomSample();       
			 pSample_SUPER_SYMBOL_TRANSFER = new PhantomSample();       
			 pSample_TALLY_DOOR = new PhantomSample();       
			 pSample_VALIANT_KNIGHT_END = new PhantomSample();  
			 pSampleReelStop = new PhantomSample();
			
			pSample_2X.LoadSound(bundle, "2X");
			if (InitCoroutineQueue.Increment())
			{
				yield return null;
			}
			
			pSample_5X.LoadSound(bundle, "5X");
			if (InitCoroutineQueue.Increment())
			{
				yield return null;
			}
			
			pSample_10X.LoadSound(bundle, "10X");
			if (InitCoroutineQueue.Increment())
			{
				yield return null;
			}
			
			pSample_BASE_GAME_SWORD_WILD.LoadSound(bundle, "BASE_GAME_SWORD_WILD");
			if (InitCoroutineQueue.Increment())
			{
				yield return null;
			}
			
			pSample_BONUS_TRIG_CHIMES.LoadSound(bundle, "BONUS_TRIG_CHIMES");
			if (InitCoroutineQueue.Increment())
			{
				yield return null;
			}
			
			pSample_BONUS_TRIG1.LoadSound(bundle, "BONUS_TRIG1");
			if (InitCoroutineQueue.Increment())
			{
				yield return null;
			}
			
			pSample_BONUS_TRIG2.LoadSound(bundle, "BONUS_TRIG2");
			if (InitCoroutineQueue.Increment())
			{
				yield return null;
			}
			
			pSample_BONUS_TRIG3.LoadSound(bundle, "BONUS_TRIG3");
			if (InitCoroutineQueue.Increment())
			{
				yield return null;
			}
			
			pSample_BONUS_TRIG4.LoadSound(bundle, "BONUS_TRIG4");
			if (InitCoroutineQueue.Increment())
			{
				yield return null;
			}
			
			pSample_BONUS_TRIG5.LoadSound(bundle, "BONUS_TRIG5");
			if (InitCoroutineQueue.Increment())
			{
				yield return null;
			}
			
			pSample_BonusIntroLoop.LoadSound(bundle, "BonusIntroLoop");
			if (InitCoroutineQueue.Increment())
			{
				yield return null;
			}
			
			pSample_CREDIT_TALLY.LoadSound(bundle, "CREDIT_TALLY");
			if (InitCoroutineQueue.Increment())
			{
				yield return null;
			}
			
			pSample_CymbalRoll.LoadSound(bundle, "CymbalRoll");
			if (InitCoroutineQueue.Increment())
			{
				yield return null;
			}
			
			// Each pass loads one grp2 and one grp3 track and yields after each load
			// unconditionally, so these 18 loads take at least 18 frames.
			for (int i = 0; i < 9; i++) {
				pSample_grp2_norvatix[i] = new PhantomSample();
				pSample_grp2_norvatix[i].LoadSound(bundle, "grp2_norvatix" + (i + 1));
				InitCoroutineQueue.Increment();
				yield return null;
				pSample_grp3_norvatix[i] = new PhantomSample();
				pSample_grp3_norvatix[i].LoadSound(bundle, "grp3_norvatix" + (i + 1));
				InitCoroutineQueue.Increment();
				yield return null;
			}
			
			pSample_maxbet.LoadSound(bundle, "maxbet");
			if (InitCoroutineQueue.Increment())
			{
				yield return null;
			}
			
			pSample_QUEENS_BONUS.LoadSound(bundle, "QUEENS_BONUS");
			if (InitCoroutineQueue.Increment())
			{
				yield return null;
			}
			
			pSample_REELSTOP_GRP_REELS.LoadSound(bundle, "REELSTOP_GRP_REELS");
			if (InitCoroutineQueue.Increment())
			{
				yield return null;
			}
			
			pSample_SpecialTriggerWild.LoadSound(bundle, "SpecialTriggerWild");
			if (InitCoroutineQueue.Increment())
			{
				yield return null;
			}
			
			pSample_SUPER_SYMBOL_TRANSFER.LoadSound(bundle, "SUPER_SYMBOL_TRANSFER");
			if (InitCoroutineQueue.Increment())
			{
				yield return null;
			}
			
			pSample_TALLY_DOOR.LoadSound(bundle, "TALLY_DOOR");
			if (InitCoroutineQueue.Increment())
			{
				yield return null;
			}
			
			pSample_VALIANT_KNIGHT_END.LoadSound(bundle, "VALIANT_KNIGHT_END");
			if (InitCoroutineQueue.Increment())
			{
				yield return null;
			}
			
			pSampleReelStop.LoadSound(bundle, "reelstop");
			if (InitCoroutineQueue.Increment())
			{
				yield return null;
			}
		
			// The grate composition is the last asset taken from the bundle, so the bundle is
			// unloaded right after it.
			aeComposition_GrateTransition = new AnimatingAEComposition();
			aeComposition_GrateTransition.LoadFromFile(bundle, "TransitionAECompData");
			InitCoroutineQueue.Increment();
			yield return null;
			
			bundle.Unload();
			
			// Reports to the queue that this loader has finished.
			if (InitCoroutineQueue.EndInitCoroutine())
			{
				yield return null;
			}
		}
		
		/// <summary>
		/// Two info-banner rects of equal size; the free-spin rect is offset by 0.16973685 in x
		/// from the base rect.
		/// </summary>
		public override void InitCoords() {
			base.InitCoords();
			
			pList_TileInfoRects = new PhantomArrayList<PhantomRect>();
			pList_TileInfoRects.Add(new PhantomRect(0, 0, .6657895f, .20151515f) );
			pList_TileInfoRects.Add(new PhantomRect(.16973685f, 0, .6657895f, .20151515f) );
		}
		
		/// <summary>
		/// Paychart pages come from jsonData at 1280x720. Both reel plates are scaled by 1024/1024
		/// = 1 in x and 1024/768 ≈ 1.333 in y, and both are cropped to the same UV rect.
		/// </summary>
		public override void InitPhantomTextures() {
			base.InitPhantomTextures();
			
			float fTextureWidth = 1024;
			float fTextureHeight = 768;
			
			//Paycharts
			pListPaychartDrawables.Clear();
			pListPaychartDrawables.Add(new PhantomTexture(jsonData, "Page1", 1280, 720));
			pListPaychartDrawables.Add(new PhantomTexture(jsonData, "Page2",1280, 720));
			pListPaychartDrawables.Add(new PhantomTexture(jsonData, "Page3",1280, 720));
			pListPaychartDrawables.Add(new PhantomTexture(jsonData, "Page4",1280, 720));
			pListPaychartDrawables.Add(new PhantomTexture(jsonData, "Page5",1280, 720));
			pListPaychartDrawables.Add(new PhantomTexture(jsonData, "Page6",1280, 720));
			pListPaychartDrawables.Add(new PhantomTexture(jsonData, "Page7",1280, 720));
			pListPaychartDrawables.Add(new PhantomTexture(jsonData, "Page8",1280, 720));
			
			//Reel Plate
			reelPlateDrawable = new PhantomTexture(t2d_ReelPlate, 1024/fTextureWidth, 1024/fTextureHeight, new PhantomRect(0f, 0f, 0.93847656f, 0.5859375f));
			freeSpinReelPlateDrawable = new PhantomTexture(t2d_ReelPlateFS, 1024/fTextureWidth, 1024/fTextureHeight, new PhantomRect(0f, 0f, 0.93847656f, 0.5859375f));
			
		}
		
		public override RenderTransform GetTransformForPaychart ()
		{
			// Adjust in the x dimension ONLY, this is the full frame width divided by the paychart width, including the blurred out
			// parts on the side.
			return new RenderTransform() { xScale = 0.85f, yScale = 1f };
			
		}
		
		/// <summary>
		/// Builds every symbol, animation and banner tile map from jsonData. The three 14-name
		/// lists follow symbol-id order, so tile index equals symbol id on the static maps.
		/// </summary>
		public override void InitPhantomTileMaps() {
			base.InitPhantomTileMaps();
			
			int fTextureWidth = 1280; //Must be manually set before asset creation to something other than 0
			int fTextureHeight = 720; //Must be manually set before asset creation to something other than 0 
			
			string [] phantomTileMapNames = {"Wild","KnightChange","Queen","Cupbearer","Horse","Crown","Ring","Shield","Crossbow","Cup","2XWild","FS_5X_Knight","FS_10X_Knight", "King"};//Asset Names
			pTilemap_MainStaticSymbols = new PhantomTileMap(jsonData, phantomTileMapNames ,fTextureWidth , fTextureHeight, 1.0f, 1.0f);
			
			string [] phantomTileMapNames2 = {"SmallWild", "SmallKnightChange", "SmallQueen", "SmallCupbearer", "SmallHorse", "SmallCrown","SmallRing", "SmallShield", "SmallCrossbow", "SmallCup", "Small2XWild", "SmallFS5XWild_01", "Small10XWild_01", "SmallKing"};//Asset Names
			pTilemap_SmallStaticSymbols = new PhantomTileMap(jsonData, phantomTileMapNames2 ,fTextureWidth , fTextureHeight, 1.0f, 1.0f);
			
			string [] phantomTileMapNames3 = {"FS_Wild", "KnightChange", "FS_Queen","FS_Cupbearer", "FS_Horse", "FS_Crown", "FS_Ring", "FS_Shield","FS_Crossbow", "FS_Cup", "2XWild", "FS_5X_Knight", "FS_10X_Knight","FS_King"};//Asset Names
			pTilemap_FreeStaticSymbols = new PhantomTileMap(jsonData, phantomTileMapNames3,fTextureWidth , fTextureHeight, 1.0f, 1.0f);
			
			pTileMapShrinkingBonus = new PhantomTileMap(jsonData, "KingShrink_" ,fTextureWidth , fTextureHeight, 1.0f, 1.0f);
			pTileMapShrinkingWild = new PhantomTileMap(jsonData, "ShieldShrink_" ,fTextureWidth , fTextureHeight, 1.0f, 1.0f);
			pTileMap2xWild = new PhantomTileMap(jsonData, "2XWild_" ,fTextureWidth , fTextureHeight, 1.0f, 1.0f);
			pTileMap5xWild = new PhantomTileMap(jsonData, "5XWild_" ,fTextureWidth , fTextureHeight, 1.0f, 1.0f);
			pTileMap10xWild = new PhantomTileMap(jsonData, "10XWild_" ,fTextureWidth , fTextureHeight, 1.0f, 1.0f);
			pTileMapKnightChange = new PhantomTileMap(jsonData, "KnightChange_" ,fTextureWidth , fTextureHeight, 1.0f, 1.0f);
			pTileMap2xKnightChange = new PhantomTileMap(jsonData, "2XKnightChange_" ,fTextureWidth , fTextureHeight, 1.0f, 1.0f);
			pTileMapWildAnim = new PhantomTileMap(jsonData, "Wild_" ,fTextureWidth , fTextureHeight, 1.0f, 1.0f);
			pTileMapKingAnim = new PhantomTileMap(jsonData, "King_" ,fTextureWidth , fTextureHeight, 1.0f, 1.0f);
			pTileMapFS5xKnightChange = new PhantomTileMap(jsonData, "FS5XKnightChange_" ,fTextureWidth , fTextureHeight, 1.0f, 1.0f);
			pTileMapFS5xWildAnim = new PhantomTileMap(jsonData, "FS5XWild_" ,fTextureWidth , fTextureHeight, 1.0f, 1.0f);
			pTileMapFS10xKnightChange = new PhantomTileMap(jsonData, "FS10XKnightChange_" ,fTextureWidth , fTextureHeight, 1.0f, 1.0f);
			pTileMapFS10xWildAnim = new PhantomTileMap(jsonData, "FS10XWild_" ,fTextureWidth , fTextureHeight, 1.0f, 1.0f);
			pTileMapSmallWildAnim = new PhantomTileMap(jsonData, "SmallWild_" ,fTextureWidth , fTextureHeight, 1.0f, 1.0f);
			pTileMapSmall2xWildAnim = new PhantomTileMap(jsonData, "Small2XWild_" ,fTextureWidth, fTextureHeight, 1.0f, 1.0f);
			pTileMapSmall5xWildAnim = new PhantomTileMap(jsonData, "SmallFS5XWild_" ,fTextureWidth , fTextureHeight, 1.0f, 1.0f);
			pTileMapSmall10xWildAnim = new PhantomTileMap(jsonData, "Small10XWild_" ,fTextureWidth , fTextureHeight, 1.0f, 1.0f);
			pTileMapSmallKingAnim = new PhantomTileMap(jsonData, "SmallKing_" ,fTextureWidth , fTextureHeight, 1.0f, 1.0f);
			pTileMapSmallKnightChange = new PhantomTileMap(jsonData, "SmallKnightChange_" ,fTextureWidth , fTextureHeight, 1.0f, 1.0f);
			pTileMapSmall2xKnightChange = new PhantomTileMap(jsonData, "Small2XKnightChange_" ,fTextureWidth , fTextureHeight, 1.0f, 1.0f);
			pTileMapSmall5xKnightChange = new PhantomTileMap(jsonData, "Small5XKnightChange_" ,fTextureWidth , fTextureHeight, 1.0f, 1.0f);
			pTileMapSmall10xKnightChange = new PhantomTileMap(jsonData, "Small10XKnightChange_" ,fTextureWidth , fTextureHeight, 1.0f, 1.0f);

			//JSON Version - This is the new prefered way to create text/info translations
			//Note that you can have more than 1 tilemap for each, just put the list of asset names in { }'s
			string [] phantomTileMapNames4 = { "Infotext", "Infotext_1", "Infotext", "Infotext_2", "Infotext", "Infotext_3"};//Asset Names
			// Six tiles for the base banner and four for the free-spin banner.
			// ResetSpinBasedVariables cycles them with % 6 and % 4, so changing either list length
			// means changing that modulus too.
			pTileMap_TileInfoBase = new PhantomTileMap(jsonData, phantomTileMapNames4 ,fTextureWidth , fTextureHeight, 1.0f, 1.0f);
			
			string [] phantomTileMapNames5 = { "Infotext", "Infotext_1", "Infotext", "Infotext_4"};//Asset Names
			pTileMap_TileInfoFS = new PhantomTileMap(jsonData, phantomTileMapNames5 ,fTextureWidth , fTextureHeight, 1.0f, 1.0f);
			
			//Sprites
			pSpr_TileInfoBase = new PhantomSprite(pTileMap_TileInfoBase);
			// The base banner starts visible and the free-spin banner hidden; the transitions in
			// InitBonus swap their fade levels.
			pSpr_TileInfoBase.SetFadeLevel(1);
			pSpr_TileInfoBase.SetCurrentTile(0);
			// Tile 0 is even, so it gets the +0.0390625 x offset that ResetSpinBasedVariables
			// applies to even base tiles.
			pSpr_TileInfoBase.SetMidPosition(pList_TileInfoRects[TILE_INFO_RECT_TYPES_BASE].Center().x + 0.0390625f, pList_TileInfoRects[TILE_INFO_RECT_TYPES_BASE].Center().y);
			
			pSpr_TileInfoFS = new PhantomSprite(pTileMap_TileInfoFS);
			pSpr_TileInfoFS.SetFadeLevel(0);
			pSpr_TileInfoFS.SetCurrentTile(0); 
			pSpr_TileInfoFS.SetMidPosition(pList_TileInfoRects[TILE_INFO_RECT_TYPES_FS].Center().x, pList_TileInfoRects[TILE_INFO_RECT_TYPES_FS].Center().y);
			
			pTilemap_Retrigger = new PhantomTileMap(t2d_Retrigger, 0.4f, 0.16944444f, 512f, 122f, 2, 8, 0, 1024f, 1024f);
			
		}
		
		/// <summary>
		/// Defines 20 payline patterns, one row per reel using visible rows 1 to 3, plus one colour
		/// per pattern. For example, pattern 3 runs rows 1, 2, 3, 2, 1 across reels 0 to 4.
		/// InitSymbolLists gives both arrays to every reel set.
		/// </summary>
		public override void InitPaylineRenderer() {
			
			// Init paylines. 
			paylines = new int[20][];
	
			paylines[0] = new int[] { 2, 2, 2, 2, 2 };
			paylines[1] = new int[] { 1, 1, 1, 1, 1 };
			paylines[2] = new int[] { 3, 3, 3, 3, 3 };
			paylines[3] = new int[] { 1, 2, 3, 2, 1 };
			paylines[4] = new int[] { 3, 2, 1, 2, 3 };
			paylines[5] = new int[] { 2, 1, 2, 3, 2 };
			paylines[6] = new int[] { 2, 3, 2, 1, 2 };
			paylines[7] = new int[] { 1, 1, 2, 3, 3 };
			paylines[8] = new int[] { 3, 3, 2, 1, 1 };
			paylines[9] = new int[] { 1, 2, 1, 2, 1 };
			paylines[10] = new int[] { 3, 2, 3, 2, 3 };
			paylines[11] = new int[] { 2, 1, 1, 1, 2 };
			paylines[12] = new int[] { 2, 3, 3, 3, 2 };
			paylines[13] = new int[] { 1, 2, 2, 2, 1 };
			paylines[14] = new int[] { 3, 2, 2, 2, 3 };
			paylines[15] = new int[] { 2, 2, 1, 2, 2 };
			paylines[16] = new int[] { 2, 2, 3, 2, 2 };
			paylines[17] = new int[] { 1, 3, 1, 3, 1 };
			paylines[18] = new int[] { 3, 1, 3, 1, 3 };
			paylines[19] = new int[] { 3, 1, 2, 1, 3 };
	
			paylineColors = new PhantomColor[] { new PhantomColor(255f/255f, 162f/255f, 0f/255, 1f), //0
				new PhantomColor(255f/255f, 95f/255f, 27f/255f, 1f), //1
				new PhantomColor(249f/255f, 240f/255f, 25f/255f, 1f), //2
				new PhantomColor(252f/255f, 5f/255f, 0f/255f, 1f), //3
				new PhantomColor(247f/255f, 246f/255f, 24f/255f, 1f), //4
				new PhantomColor(251f/255f, 114f/255f, 0f/255f, 1f), //5
				new PhantomColor(242f/255f, 206f/255f, 10f/255f, 1f), //6
				new PhantomColor(230f/255f, 24f/255f, 1f/255f, 1f), //7
				new PhantomColor(222f/255f, 229f/255f, 29f/255f, 1f), //8
				new PhantomColor(175f/255f, 3f/255f, 4f/255f, 1f), //9
				new PhantomColor(224f/255f, 245f/255f, 30f/255f, 1f), //10
				new PhantomColor(222f/255f, 101f/255f, 11f/255f, 1f), //11
				new PhantomColor(237f/255f, 194f/255f, 40f/255f, 1f), //12
				new PhantomColor(230f/255f, 93f/255f, 0f/255f, 1f), //13
				new PhantomColor(255f/255f, 199f/255f, 0f/255f, 1f), //14
				new PhantomColor(51f/255f, 247f/255f, 1f, 1f), //15
				new PhantomColor(175f/255f, 11f/255f, 248f/255f, 1f), //16
				new PhantomColor(167f/255f, 1, 0, 1f), //17
				new PhantomColor(228f/255f, 0f/255f, 166f/255f, 1f), //18
				new PhantomColor(235f/255f, 0f/255f, 163f/255f, 1f) //19
			};//Temporary colors 
			
			
		}
		
		/// <summary>
		/// Builds three VKWiSymbol lists for ids 0 to 13: full-size main, half-size small and
		/// full-size free. Set 0 gets the main list, sets 1 to 3 share the same small list and set
		/// 4 gets the free list, so a behaviour change on m_smallSymbols applies to all three mini
		/// sets.
		/// </summary>
		public void InitSymbolLists() {
			
			PhantomArrayList<VKWiSymbol> m_mainSymbols = new PhantomArrayList<VKWiSymbol>();
			PhantomArrayList<VKWiSymbol> m_smallSymbols = new PhantomArrayList<VKWiSymbol>();
			PhantomArrayList<VKWiSymbol> m_freeSymbols = new PhantomArrayList<VKWiSymbol>();
			
			for (int i = 0; i < SYMBOL_COUNT; i++) {
				
				VKWiSymbol symbol = new VKWiSymbol(i, pAnimTilemap_Main[i], 0.0921875f, 0.150f);
				symbol.SetSymbolPay(iSymbolPay[i]);
				// Ids 1 to 8 get ranks 0 to 7 on the main and small lists; the free list sets no
				// ranks.
				if(i >= 1 && i <= 8) {
					symbol.SetSymbolRank(i - 1);
				}
				m_mainSymbols.Add(symbol);
				
			}
			
			for (int i = 0; i < SYMBOL_COUNT; i++) {
				
				// Half the main size in both axes: 0.0921875 becomes 0.04609375 and 0.150 becomes
				// 0.075.
				VKWiSymbol symbol = new VKWiSymbol(i, pAnimTilemap_Small[i], 0.04609375f, 0.075f);
				symbol.SetSymbolPay(iSymbolPay[i]);
				if(i >= 1 && i <= 8) {
					symbol.SetSymbolRank(i - 1);
				}
				m_smallSymbols.Add(symbol);
				
			}
			
			for (int i = 0; i < SYMBOL_COUNT; i++) {
				
				VKWiSymbol symbol = new VKWiSymbol(i, pAnimTilemap_Free[i], 0.0921875f, 0.150f);
				symbol.SetSymbolPay(iSymbolPay[i]);
				m_freeSymbols.Add(symbol);
				
			}
			
			// Ids 0 and 10 to 12 act as wilds, and id 13 as scatter and bonus. Ids 10, 11 and 12
			// multiply by 2, 5 and 10, both as wild-only and as payline multipliers, and the same
			// setup repeats for each list.
			m_mainSymbols[0].SetWildBehavior(true, true);
			m_mainSymbols[10].SetWildBehavior(true, true);
			m_mainSymbols[11].SetWildBehavior(true, true);
			m_mainSymbols[12].SetWildBehavior(true, true);
			m_mainSymbols[13].SetIsScatterSymbol(true); 
			m_mainSymbols[13].SetIsBonusSymbol(true);
			
			m_mainSymbols[10].SetWildOnlyMultiplierBehavior(2, false);
			m_mainSymbols[10].SetPaylineMultiplierBehavior(2, false);
			m_mainSymbols[11].SetWildOnlyMultiplierBehavior(5, false);
			m_mainSymbols[11].SetPaylineMultiplierBehavior(5, false);
			m_mainSymbols[12].SetWildOnlyMultiplierBehavior(10, false); 
			m_mainSymbols[12].SetPaylineMultiplierBehavior(10, false);
			
			m_smallSymbols[0].SetWildBehavior(true, true);
			m_smallSymbols[10].SetWildBehavior(true, true);
			m_smallSymbols[11].SetWildBehavior(true, true);
			m_smallSymbols[12].SetWildBehavior(true, true);
			m_smallSymbols[13].SetIsScatterSymbol(true); 
			m_smallSymbols[13].SetIsBonusSymbol(true);
			
			m_smallSymbols[10].SetWildOnlyMultiplierBehavior(2, false);
			m_smallSymbols[10].SetPaylineMultiplierBehavior(2, false);
			m_smallSymbols[11].SetWildOnlyMultiplierBehavior(5, false);
			m_smallSymbols[11].SetPaylineMultiplierBehavior(5, false);
			m_smallSymbols[12].SetWildOnlyMultiplierBehavior(10, false); 
			m_smallSymbols[12].SetPaylineMultiplierBehavior(10, false);

			m_freeSymbols[0].SetWildBehavior(true, true);
			m_freeSymbols[10].SetWildBehavior(true, true);
			m_freeSymbols[11].SetWildBehavior(true, true);
			m_freeSymbols[12].SetWildBehavior(true, true);
			m_freeSymbols[13].SetIsScatterSymbol(true); 
			m_freeSymbols[13].SetIsBonusSymbol(true);

			m_freeSymbols[10].SetWildOnlyMultiplierBehavior(2, false);
			m_freeSymbols[10].SetPaylineMultiplierBehavior(2, false);
			m_freeSymbols[11].SetWildOnlyMultiplierBehavior(5, false);
			m_freeSymbols[11].SetPaylineMultiplierBehavior(5, false);
			m_freeSymbols[12].SetWildOnlyMultiplierBehavior(10, false); 
			m_freeSymbols[12].SetPaylineMultiplierBehavior(10, false);
			
			// Each set takes its reel probabilities from mathModel by set index.
			InitReelSet(0, m_mainSymbols, paylines, paylineColors, mathModel.GetReelProbsForSet(0));
			InitReelSet(1, m_smallSymbols, paylines, paylineColors, mathModel.GetReelProbsForSet(1));
			InitReelSet(2, m_smallSymbols, paylines, paylineColors, mathModel.GetReelProbsForSet(2));
			InitReelSet(3, m_smallSymbols, paylines, paylineColors, mathModel.GetReelProbsForSet(3));
			InitReelSet(4, m_freeSymbols, paylines, paylineColors, mathModel.GetReelProbsForSet(4));
			
		}
		
		/// <summary>
		/// One AnimatingTileMap per symbol and set size. Ids 0 to 12 use a still tile from the
		/// static map at the id's index, while id 13 uses the king animation map as both its static
		/// and animating source. The free set reuses the full-size king map.
		/// </summary>
		public override void InitAnimatingTileMaps() {
			base.InitAnimatingTileMaps();

			animatingSymbols = new AnimatingTileMap[SYMBOL_COUNT];
			
			pAnimTilemap_Main = new AnimatingTileMap[SYMBOL_COUNT];
			pAnimTilemap_Main[0] = new AnimatingTileMap(pTilemap_MainStaticSymbols, null, 0, 0, 0, 16.0f);
			pAnimTilemap_Main[1] = new AnimatingTileMap(pTilemap_MainStaticSymbols, null, 1, 0, 0, 16.0f);
			pAnimTilemap_Main[2] = new AnimatingTileMap(pTilemap_MainStaticSymbols, null, 2, 0, 0, 16.0f);
			pAnimTilemap_Main[3] = new AnimatingTileMap(pTilemap_MainStaticSymbols, null, 3, 0, 0, 16.0f);
			pAnimTilemap_Main[4] = new AnimatingTileMap(pTilemap_MainStaticSymbols, null, 4, 0, 0, 16.0f);
			pAnimTilemap_Main[5] = new AnimatingTileMap(pTilemap_MainStaticSymbols, null, 5, 0, 0, 16.0f);
			pAnimTilemap_Main[6] = new AnimatingTileMap(pTilemap_MainStaticSymbols, null, 6, 0, 0, 16.0f);
			pAnimTilemap_Main[7] = new AnimatingTileMap(pTilemap_MainStaticSymbols, null, 7, 0, 0, 16.0f);
			pAnimTilemap_Main[8] = new AnimatingTileMap(pTilemap_MainStaticSymbols, null, 8, 0, 0, 16.0f);
			pAnimTilemap_Main[9] = new AnimatingTileMap(pTilemap_MainStaticSymbols, null, 9, 0, 0, 16.0f);
			pAnimTilemap_Main[10] = new AnimatingTileMap(pTilemap_MainStaticSymbols, null, 10, 0, 0, 16.0f);
			pAnimTilemap_Main[11] = new AnimatingTileMap(pTilemap_MainStaticSymbols, null, 11, 0, 0, 16.0f);
			pAnimTilemap_Main[12] = new AnimatingTileMap(pTilemap_MainStaticSymbols, null, 12, 0, 0, 16.0f);
			pAnimTilemap_Main[13] = new AnimatingTileMap(pTileMapKingAnim, pTileMapKingAnim, 0, 0, 0, 16.0f);
			
			pAnimTilemap_Small = new AnimatingTileMap[SYMBOL_COUNT];
			pAnimTilemap_Small[0] = new AnimatingTileMap(pTilemap_SmallStaticSymbols, null, 0, 0, 0, 16.0f);
			pAnimTilemap_Small[1] = new AnimatingTileMap(pTilemap_SmallStaticSymbols, null, 1, 0, 0, 16.0f);
			pAnimTilemap_Small[2] = new AnimatingTileMap(pTilemap_SmallStaticSymbols, null, 2, 0, 0, 16.0f);
			pAnimTilemap_Small[3] = new AnimatingTileMap(pTilemap_SmallStaticSymbols, null, 3, 0, 0, 16.0f);
			pAnimTilemap_Small[4] = new AnimatingTileMap(pTilemap_SmallStaticSymbols, null, 4, 0, 0, 16.0f);
			pAnimTilemap_Small[5] = new AnimatingTileMap(pTilemap_SmallStaticSymbols, null, 5, 0, 0, 16.0f);
			pAnimTilemap_Small[6] = new AnimatingTileMap(pTilemap_SmallStaticSymbols, null, 6, 0, 0, 16.0f);
			pAnimTilemap_Small[7] = new AnimatingTileMap(pTilemap_SmallStaticSymbols, null, 7, 0, 0, 16.0f);
			pAnimTilemap_Small[8] = new AnimatingTileMap(pTilemap_SmallStaticSymbols, null, 8, 0, 0, 16.0f);
			pAnimTilemap_Small[9] = new AnimatingTileMap(pTilemap_SmallStaticSymbols, null, 9, 0, 0, 16.0f);
			pAnimTilemap_Small[10] = new AnimatingTileMap(pTilemap_SmallStaticSymbols, null, 10, 0, 0, 16.0f);
			pAnimTilemap_Small[11] = new AnimatingTileMap(pTilemap_SmallStaticSymbols, null, 11, 0, 0, 16.0f);
			pAnimTilemap_Small[12] = new AnimatingTileMap(pTilemap_SmallStaticSymbols, null, 12, 0, 0, 16.0f);
			pAnimTilemap_Small[13] = new AnimatingTileMap(pTileMapSmallKingAnim, pTileMapSmallKingAnim, 0, 0, 0, 16.0f);
			
			pAnimTilemap_Free = new AnimatingTileMap[SYMBOL_COUNT];
			pAnimTilemap_Free[0] = new AnimatingTileMap(pTilemap_FreeStaticSymbols, null, 0, 0, 0, 16.0f);
			pAnimTilemap_Free[1] = new AnimatingTileMap(pTilemap_FreeStaticSymbols, null, 1, 0, 0, 16.0f);
			pAnimTilemap_Free[2] = new AnimatingTileMap(pTilemap_FreeStaticSymbols, null, 2, 0, 0, 16.0f);
			pAnimTilemap_Free[3] = new AnimatingTileMap(pTilemap_FreeStaticSymbols, null, 3, 0, 0, 16.0f);
			pAnimTilemap_Free[4] = new AnimatingTileMap(pTilemap_FreeStaticSymbols, null, 4, 0, 0, 16.0f);
			pAnimTilemap_Free[5] = new AnimatingTileMap(pTilemap_FreeStaticSymbols, null, 5, 0, 0, 16.0f);
			pAnimTilemap_Free[6] = new AnimatingTileMap(pTilemap_FreeStaticSymbols, null, 6, 0, 0, 16.0f);
			pAnimTilemap_Free[7] = new AnimatingTileMap(pTilemap_FreeStaticSymbols, null, 7, 0, 0, 16.0f);
			pAnimTilemap_Free[8] = new AnimatingTileMap(pTilemap_FreeStaticSymbols, null, 8, 0, 0, 16.0f);
			pAnimTilemap_Free[9] = new AnimatingTileMap(pTilemap_FreeStaticSymbols, null, 9, 0, 0, 16.0f);
			pAnimTilemap_Free[10] = new AnimatingTileMap(pTilemap_FreeStaticSymbols, null, 10, 0, 0, 16.0f);
			pAnimTilemap_Free[11] = new AnimatingTileMap(pTilemap_FreeStaticSymbols, null, 11, 0, 0, 16.0f);
			pAnimTilemap_Free[12] = new AnimatingTileMap(pTilemap_FreeStaticSymbols, null, 12, 0, 0, 16.0f);
			pAnimTilemap_Free[13] = new AnimatingTileMap(pTileMapKingAnim, pTileMapKingAnim, 0, 0, 0, 16.0f);
			
			// Shrinking crest and bonus animations that HandleReelLandedEventForMainSet passes to
			// CreateTransferringSymbols: the shield map for crests and the king map for bonus
			// symbols.
			pAnimTileMapShrinkingBonus = new AnimatingTileMap(pTileMapShrinkingBonus, pTileMapShrinkingBonus, 0, 0, 4, 16f, false, 0, 0, 0);
			pAnimTileMapShrinkingWild = new AnimatingTileMap(pTileMapShrinkingWild, pTileMapShrinkingWild, 0, 0, 4, 16f, false, 0, 0, 0);
			
		}
		
		public override void InitPhantomFonts() {
			base.InitPhantomFonts();
			
		}
		
		public override void InitPhantomTexts() {
			base.InitPhantomTexts();
		}
		
		public override void InitPhantomSprites() {
			base.InitPhantomSprites();
			
			// Credits-won text for the free-spin summary, drawn within 0.2890625 until
			// VK_TRANS_OUT widens it to the free set's clip width.
			pSprite_CreditsWonAmount = new PhantomSprite("", torvovanRollupNumbersFont);
			pSprite_CreditsWonAmount.SetMidPositionXY(0.49921876f, 0.43263888f);
			pSprite_CreditsWonAmount.SetFadeLevel(0);
			pSprite_CreditsWonAmount.SetDrawWithinWidth(0.2890625f);
			
			pSprite_CreditsWonOverlay = new PhantomSprite(pTexture_CreditsWon);
			pSprite_CreditsWonOverlay.SetMidPosition(pPoint_ReelSetMidPos[4]);
			pSprite_CreditsWonOverlay.SetFadeLevel(0);
			
			pSprite_GrateTransition = new PhantomSprite(aeComposition_GrateTransition);
			pSprite_GrateTransition.SetMidPosition( 0.5f, 0.5f );
			pSprite_GrateTransition.SetXScale( 1.2f );
			
			pSprite_Retrigger = new PhantomSprite(pTilemap_Retrigger);
			pSprite_Retrigger.SetFadeLevel(0);
			pSprite_Retrigger.SetMidPositionXY(0.5f, 0.3f);
			
			// A bonus-awarded badge per set, placed 0.06640625 in x from the set's midpoint. Mini
			// sets 1 to 3 are drawn at half scale, and set 0 is moved afterwards to a 0.15625
			// offset.
			for (int i = 0; i < 5; i++) {
				pSprite_BonusAwarded[i] = new PhantomSprite(pTilemap_BonusAwarded);
				pSprite_BonusAwarded[i].SetFadeLevel(0);
				pSprite_BonusAwarded[i].SetMidPositionXY(pPoint_ReelSetMidPos[i].x + 0.06640625f, pPoint_ReelSetMidPos[i].y);
				
				if (i > 0 && i < 4) {
					pSprite_BonusAwarded[i].SetScale(0.5f);
				}
			}
			
			pSprite_BonusAwarded[0].SetMidPositionXY(pPoint_ReelSetMidPos[0].x + 0.15625f, pPoint_ReelSetMidPos[0].y);

			for (int i = 0; i < 5; i++) {
				pSprite_ActivatedReplications[i] = new PhantomSprite();
				pSprite_ActivatedReplications[i].SetFadeLevel(0);
			}
						
			// Fills all 45 transfer slots with empty sprites; CreateTransferringSymbols replaces
			// entries when the main set's last reel lands.
			for (int i = 0; i < 3; i++) {
				for (int j = 0; j < 5; j++) {
					for (int k = 0; k < 3; k++) {
						pSprite_TransferringSymbols[i,j,k] = new PhantomSprite();
						pSprite_TransferringSymbols[i,j,k].SetFadeLevel(1);
					}
				}
			}
			
			pSprite_TouchToStart = new PhantomSprite(pTilemap_TouchToStartBonus);
			pSprite_TouchToStart.SetMidPosition(0.49960938f, 0.56458336f);
			pSprite_TouchToStart.SetFadeLevel(0);
			// The touch-to-start animation is queued now but stays invisible until VK_TRANS_IN
			// fades it in.
			pSprite_TouchToStart.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS()); 
			
			pSprite_FreeSpinsAwarded = new PhantomSprite(pTilemap_FreeSpinsAwarded);
			pSprite_FreeSpinsAwarded.SetMidPosition(0.5023438f, 0.45f);
			pSprite_FreeSpinsAwarded.SetFadeLevel(0);
			
			pSprite_FreeSpinsAwardedFont = new PhantomSprite("", torvovanRollupNumbersFont);
			pSprite_FreeSpinsAwardedFont.SetMidPosition(0.49921876f, 0.27569443f);
			pSprite_FreeSpinsAwardedFont.SetFadeLevel(0);
			pSprite_FreeSpinsAwardedFont.SetScale(2);
			
			// Both timers are empty sprites that only run dummy actions queued by InitBonus and
			// polled by UpdateBonus.
			pSprite_BonusTimer = new PhantomSprite();
			pSprite_TransTimer = new PhantomSprite();
			
			
		}
		
		public override void InitButtons() {
			base.InitButtons();
		}
		
		public override void InitAllOtherAssets() {
			base.InitAllOtherAssets();
		}
		
		/// <summary>
		/// Outside free spins, after the base has cleared overlays, this writes iFinalSpinSymbols
		/// back onto rows 1 to 3 of sets 0 to 3, so transferred symbols and replaced crests stay on
		/// the reels. It then drops the replication and highlight sprites. During free spins
		/// nothing runs here, the base call included.
		/// </summary>
		public override void ClearOverlaysAndSetSymbolTypes() {
			if(!m_bDoingFreeSpins)
			{
				base.ClearOverlaysAndSetSymbolTypes();
				for (int i = 0; i <= 3; i++) {
					for (int j = 0; j < 5; j++) {
						for (int k = 1; k <= 3; k++) {
							SetSymbolType(i, j, k, iFinalSpinSymbols[i, j, k]);
						}
					}
				}
				
				pListReplicatingWilds.Clear();
				pListTransferHighlights.Clear();
			}
		}
		
		/// <summary>
		/// Queues this spin's pre-pay bonus steps in order. First comes the knight replication step
		/// for the current mode; then, when free spins are won, either the transition into free
		/// spins plus the free-spin round, or a retrigger when already in free spins.
		/// </summary>
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue) {
			base.AddPrePayBonusRoundsToQueue(theQueue);
			
			// Cleared before checking, so only a retrigger on this spin can block the trans-out
			// that AddPostPayBonusRoundsToQueue would add.
			bRetriggered = false;
			
			if(m_bDoingFreeSpins) {
				
				//This Bonus Handles the Knight replication during FS Mode
				BonusInformation bonus = new BonusInformation();
				bonus.eTaskType = BonusRoundTasks.BONUS;
				bonus.iUniqueID = VK_KNIGHT_SHIELD_FREE;
				bonus.fTimeToShowTriggered = 0;
				bonus.bNeedToShowTriggeredText = false;
				bonus.fTimeToTransitionOutOf = 0;
				bonus.m_bUsePayoutTaskQueue = false;
				bonus.bNeedsToShowPaylineInfo = false;
				
				AddBonusToQueue(bonus, theQueue);
				
			} else {
				
				//This Bonus Handles the Knight replication during normal spins
				BonusInformation bonus = new BonusInformation();
				bonus.eTaskType = BonusRoundTasks.BONUS;
				bonus.iUniqueID = VK_KNIGHT_SHIELD_NORMAL;
				bonus.bNeedToShowTriggeredText = false;
				bonus.fTimeToShowTriggered = 0;
				bonus.fTimeToTransitionOutOf = 0;
				bonus.m_bUsePayoutTaskQueue = false;
				bonus.bNeedsToShowPaylineInfo = false;
				
				AddBonusToQueue(bonus, theQueue);
				
				
			}
			
			
			// We have reel sets that are triggering bonus
			if(GetNumberOfFreeSpinsWon() > 0) {
				
				if(!m_bDoingFreeSpins) {
					
					// This one handles the Transition IN to FS Mode.
					BonusInformation wildBonus = new BonusInformation();
					wildBonus.eTaskType = BonusRoundTasks.BONUS;
					wildBonus.iUniqueID = VK_TRANS_IN;
					wildBonus.fTimeToShowTriggered = 0;  
					wildBonus.fTimeToTransitionOutOf = 0;  
					wildBonus.m_bUsePayoutTaskQueue = false;
					wildBonus.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
					wildBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
					wildBonus.bNeedsToShowPaylineInfo = false;
					
					AddBonusToQueue(wildBonus, theQueue);
					
					BonusInformation bonus = new BonusInformation();
					bonus.bNeedsToShowPaylineInfo = true;
					// Indicates FS Content.
					bonus.eTaskType = BonusRoundTasks.FREE_SPINS; 
					bonus.iUniqueID = VK_FREESPINS; 
					bonus.fTimeToShowTriggered = 0;
					// Insta spins shorten the transition-out time from 25 to 10.
					bonus.fTimeToTransitionOutOf = bInstaSpinsEnabled ? 10f : 25f; 
					bonus.m_bUsePayoutTaskQueue = true;
					bonus.iFreeSpinCount = GetNumberOfFreeSpinsWon();
					bonus.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
					bonus.line.AddWinningSymbol(SYMBOL_BONUS);
					bonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
					
					// For sets 0 to 3, clone the bonus line. A set with three or more bonus
					// symbols marks, for each reel, its first bonus row as a symbol of interest.
					// Set 0 always receives its line, and the mini sets receive theirs only when
					// they qualify.
					for(int i = 0; i <= 3; i++) {
						
						WinningLineInfo line = bonus.line.Clone();
						bool foundBonus = false;
						
						if(GetNumberOfSymbolsOnSet(i, SYMBOL_BONUS, true) >= 3) {
							
							foundBonus = true;
							
							for(int j = 0; j < 5; j++) {
								for(int k = 1; k <= 3; k++) {
									
									if(GetSymbolImageIndexOnSet(i, j, k) == SYMBOL_BONUS) {
										line.AddSymbolOfInterest(j, k);
										// The break leaves only the row loop, so at most one row
										// per reel is marked.
										break;
									}
								}
							}
						}
						
						if(i == 0 || foundBonus) {
							pListReelSets[i].AddWinningLine(line);
						}
					}
					
					AddBonusToQueue(bonus, theQueue);

					// Broadcast only for totals of 40 or more, for example four qualifying sets
					// worth 10 spins each.
					if ( GetNumberOfFreeSpinsWon() > 39 ) {
						SlotEventDispatcher.Broadcast( new SlotEventSlotSpecialEvent(0, 1));
						Debug.Log("Achievement Broadcast: #24 Trigger the 40 Free Spins Bonus.  Special Event, ID = 0, Incr. = 1");
					}

				} else {
					
					//This one handles retrigger for a FS. Retrigger for a FS is always on the second spin.
					
					bRetriggered = true;
					
					BonusInformation bonus = new BonusInformation();
					bonus.eTaskType = BonusRoundTasks.BONUS;
					bonus.iUniqueID = VK_RETRIGGER;
					bonus.fTimeToShowTriggered = 0;
					bonus.fTimeToTransitionOutOf = 0;
					bonus.m_bUsePayoutTaskQueue = false;
						
					AddBonusToQueue(bonus, theQueue);
					
				}
				
			}
				
		}
		
		/// <summary>
		/// Sums free spins over active sets: 3 qualifying reels give 5, and 4 or 5 give 10. It also
		/// flags each qualifying set and sets iIndexOfReelSetsThatTriggeredBonus to the number of
		/// qualifying sets minus one. Example: the main set shows 3 bonus symbols and set 2 has 4
		/// qualifying reels, giving 5 + 10 = 15 spins and index 1.
		/// </summary>
		public int GetNumberOfFreeSpinsWon() {
			int iBonusSymbolCount = 0;
			int iBonusAwardWinCount = 0;
			int iTransferredBonus = 0;
			int iTransferredCrest = 0;
			
			iIndexOfReelSetsThatTriggeredBonus = -1;
			
			for (int i = 0; i < pListReelSets.Size(); i++) {
				
				bSetMeetsBonusConditions[i] = false;
				
				iBonusAwardWinCount = 0;
				
				// Sets 0 and 4 count their own bonus symbols only while active. An inactive one
				// falls through to the mini-set check, which skips it for the same reason.
				if(i == 0 || i == 4) {
					
					if(pListReelSets[i].GetIsActive()) { //Active Main Set
						if(GetNumberOfSymbolsOnSet(i, SYMBOL_BONUS, true) >= 3) {
							switch(GetNumberOfSymbolsOnSet(i, SYMBOL_BONUS, true))
							{
							case 3:
								iBonusSymbolCount += 5;
								break;
							case 4:
								iBonusSymbolCount += 10;
								break;
							case 5:
								iBonusSymbolCount += 10;
								break;
							}
							iIndexOfReelSetsThatTriggeredBonus ++;
							bSetMeetsBonusConditions[i] = true;
							if(GetNumberOfSymbolsOnSet(i, SYMBOL_BONUS, true) >= 5) {
								SlotEventDispatcher.Broadcast( new SlotEventSlotSpecialEvent(1, 1));
								Debug.Log("Achievement Broadcast: #25 Get 5 Bonus Symbols On One Reel Set.  Special Event, ID = 1, Incr. = 1");
							}
						}
					
						// The continue keeps an active main or free set out of the mini-set
						// counting below.
						continue;
					} 
				}
				
				if(pListReelSets[i].GetIsActive()) {
						
					for(int j = 0; j < 5; j++) {
						for(int k = 1; k < 4; k++) {
							// Compares each mini-set cell with the main-set cell at the same reel
							// and row. A main-set bonus counts, and a mini-set bonus counts unless
							// the main set shows a crest (id 1) there.
							iTransferredBonus = iResultingSpinSymbols[i,j,k];
							iTransferredCrest = iResultingSpinSymbols[0,j,k];
							
							if(iTransferredCrest == GetBonusSymbol()
								|| (iTransferredBonus == GetBonusSymbol() && iTransferredCrest != 1)) {
								iBonusAwardWinCount ++;
								// The break counts a reel at most once, however many bonus rows it
								// holds.
								break;	
							}
							
						}
					} 
					
					if(iBonusAwardWinCount >= 3) {
							
						switch(iBonusAwardWinCount)
						{
						case 3:
							iBonusSymbolCount += 5;
							break;
						case 4:
							iBonusSymbolCount += 10;
							break;
						case 5:
							iBonusSymbolCount += 10;
							break;
						}

						bSetMeetsBonusConditions[i] = true;
						iIndexOfReelSetsThatTriggeredBonus ++;
						if(iBonusAwardWinCount >= 5) {
							SlotEventDispatcher.Broadcast( new SlotEventSlotSpecialEvent(1, 1));
							Debug.Log("Achievement Broadcast: #25 Get 5 Bonus Symbols On One Reel Set.  Special Event, ID = 1, Incr. = 1");
						}
					}
				
				}
				
			}
			
			return iBonusSymbolCount;
			
		}
		
		/// <summary>
		/// Queues VK_TRANS_OUT only after the last free spin (count 0) of a mode that was not
		/// retriggered on this spin.
		/// </summary>
		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue) {
			base.AddPostPayBonusRoundsToQueue(theQueue);
			
			//This Bonus is used to handle the transition back from FS Mode
			if(m_bDoingFreeSpins && m_iNumberOfFreeSpins == 0 && !bRetriggered) {
				
				//Handles Trans Out
				BonusInformation bonus = new BonusInformation();
				bonus.eTaskType = BonusRoundTasks.BONUS;
				bonus.iUniqueID = VK_TRANS_OUT;
				bonus.fTimeToShowTriggered = 0;  
				bonus.fTimeToTransitionOutOf = 0;  
				bonus.m_bUsePayoutTaskQueue = false;
				bonus.bNeedsToShowPaylineInfo = false;
				
				AddBonusToQueue(bonus, theQueue);
			}
			
		}

#region Skill Stop
		/// <summary>
		/// Empty: reel probabilities reach the reel sets through mathModel.GetReelProbsForSet in
		/// InitSymbolLists.
		/// </summary>
		public override void InitReelProbs() {

		}
		
		/// <summary>
		/// Free-spin probabilities go through the same empty routine.
		/// </summary>
		public override void InitFreeSpinReelProbs ()
		{
			InitReelProbs();	
		}
		
		/// <summary>
		/// Every sound type, the default included, returns null, so this lookup supplies no sample.
		/// </summary>
		public override PhantomSample GetSlotSoundFilename( SoundTypes eSoundType )
		{
			switch( eSoundType )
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
#endregion
		/// <summary>
		/// Picks a storyboard track by STORYBOARD_TRACKER: 1 selects the grp2 samples, 2 the grp3
		/// samples, and any other value norvaTixSamples. Each call draws a fresh index from
		/// rworStoryBoardMusicSounter.
		/// </summary>
		public override PhantomSample GetStoryboardMusicFilename ()
		{
			if(STORYBOARD_TRACKER == 1)
			{
				return pSample_grp2_norvatix[rworStoryBoardMusicSounter.GetNextIndex()];
			}
			else if(STORYBOARD_TRACKER == 2)
			{
				return pSample_grp3_norvatix[rworStoryBoardMusicSounter.GetNextIndex()];
			}
			else
			{
				return norvaTixSamples[rworStoryBoardMusicSounter.GetNextIndex()];
			}
		}
		
		/// <summary>
		/// Both paths return null, so no triggered-feature sound is supplied.
		/// </summary>
		public override PhantomSample GetTriggeredFeatureSoundFilename( int triggeringSymbol )
		{
			int currentBonusID = GetCurrentBonusID();
			
			if ( currentBonusID == 0 )
			{
				return null;
			}
			
			return null;
		}
		
		/// <summary>
		/// Beat time for the credit counter loop: 125 for the generic ding and for any unlisted
		/// type, 500 for the normal and both jackpot loops.
		/// </summary>
		public override float GetCounterLoopBeatTime( CreditCounterLoopTypes eType )
		{
			switch( eType )
			{
				case CreditCounterLoopTypes.GENERIC_DING:
					return 125f;
					
					//Use custom durations for now
				case CreditCounterLoopTypes.NORMAL:
					return 500f;	
					
				case CreditCounterLoopTypes.SMALL_JACKPOT:
					return 500f;
					
				case CreditCounterLoopTypes.LARGE_JACKPOT:
					return 500f;
					
				default:
					return 125f;
				
			}
		}
		
		public override void ResetSpinBasedVariables()
		{
			pListReplicatingWilds.Clear ();
			pListTransferHighlights.Clear ();
			// iTileInfoCounter runs 0 to 4, so the banner changes on every fifth spin, when the
			// counter reaches 4. Example: the counter goes from 3 to 4 and base tile 5 becomes (5
			// + 1) % 6 = 0.
			iTileInfoCounter = (iTileInfoCounter+1)%5;
			if(iTileInfoCounter == 4)
			{
				if(!m_bDoingFreeSpins)
				{
					pSpr_TileInfoBase.SetCurrentTile((pSpr_TileInfoBase.GetCurrentTile()+1)%6);
				}
				else
				{
					pSpr_TileInfoFS.SetCurrentTile((pSpr_TileInfoFS.GetCurrentTile()+1)%4);
				}
				
				// Both banners are repositioned whichever mode is active. Even free-spin tiles sit
				// at the rect centre and odd ones 0.03515625 lower in x, while base tiles use the
				// opposite rule, with +0.0390625 for even tiles.
				if( pSpr_TileInfoFS.GetCurrentTile()%2 == 0)
				{
					pSpr_TileInfoFS.SetMidPosition(pList_TileInfoRects[TILE_INFO_RECT_TYPES_FS].Center());
				}
				else
				{
					pSpr_TileInfoFS.SetMidPosition(pList_TileInfoRects[TILE_INFO_RECT_TYPES_FS].Center().x - 0.03515625f, pList_TileInfoRects[TILE_INFO_RECT_TYPES_FS].Center().y);
				}
				
				if(pSpr_TileInfoBase.GetCurrentTile()%2 == 0)
				{
					pSpr_TileInfoBase.SetMidPosition(pList_TileInfoRects[TILE_INFO_RECT_TYPES_BASE].Center().x + 0.0390625f, pList_TileInfoRects[TILE_INFO_RECT_TYPES_BASE].Center().y);
				}
				else
				{
					pSpr_TileInfoBase.SetMidPosition(pList_TileInfoRects[TILE_INFO_RECT_TYPES_BASE].Center());
				}
			}
			// Clear per-spin bonus counts and the knight flags that gate VK_KNIGHT_SHIELD_NORMAL.
			bMiniSetsStopAtSameTime = true;
			iSetBonusCount = 0;
			for(int i = 0; i < 4; i++)
			{
				iSetBonusSymbolCount[i] = 0;
				bKnightAnimStarted[i] = false;
			}
		}
		
		/// <summary>
		/// Outside free spins, this copies rows 0 to 3 of every reel on all five sets into the
		/// resulting and final grids, clears the transfer grid and derives the final grid. The
		/// landing handlers and bonus checks read these grids, so they depend on this snapshot
		/// being current for the spin.
		/// </summary>
		public override void SetupPostSpinVariables() {
			base.SetupPostSpinVariables();
			if(!m_bDoingFreeSpins)
			{
				for(int k = 0; k < 5; k ++)
				{
					for(int j = 0; j < 5; j ++)
					{
						for(int i = 0; i < 4; i++)
						{
							iResultingSpinSymbols[k,j,i] = pListReelSets[k].GetSymbolImageIndex(j,i);
							iFinalSpinSymbols[k,j,i] = pListReelSets[k].GetSymbolImageIndex(j,i);
							iTransferredSymbols[k,j,i] = -1;
						}
					}
				}
				
				CalculateEndResultsForSpin();
			}
		}
		
		/// <summary>
		/// Two passes over the final grid. First, each crest or bonus cell on the main set is
		/// copied to the same cell of mini sets 1 to 3 and recorded in iTransferredSymbols. Then,
		/// for sets 0 to 3, a wild or 2x knight on the last reel turns every crest on that set into
		/// that symbol. Running second lets transferred crests be replaced as well.
		/// </summary>
		private void CalculateEndResultsForSpin()
		{
			for(int i = 0; i < 5; i++)
			{
				for(int j = 1; j <= 3; j++)
				{
					if(iFinalSpinSymbols[0, i, j] == SYMBOL_CREST || iFinalSpinSymbols[0, i, j] == SYMBOL_BONUS)
					{
						for(int k = 1; k <= 3; k++)
						{
							iFinalSpinSymbols[k, i, j] = iFinalSpinSymbols[0, i, j];
							iTransferredSymbols[k, i, j] = iFinalSpinSymbols[0, i, j];
						}
					}
				}
			}
			// The first qualifying row of the last reel wins, because later rows find no crests
			// left. Example: a main crest at reel 1 row 2 is copied to set 2, and set 2 shows a
			// wild at reel 4 row 3, so that copied crest becomes a wild.
			for(int i = 0; i <= 3; i++)
			{
				for(int j = 1; j <= 3; j++)
				{
					if(iFinalSpinSymbols[i, 4, j] == SYMBOL_WILD || iFinalSpinSymbols[i, 4, j] == SYMBOL_KNIGHTWILD_2X)
					{
						for(int k = 0; k <5; k++)
						{
							for(int l = 1; l <= 3; l++)
							{
								if(iFinalSpinSymbols[i, k, l] == SYMBOL_CREST)
								{
									iFinalSpinSymbols[i, k, l] = iFinalSpinSymbols[i, 4, j];
								}	
							}
						}
					}
				}
			}
		}
		
		public override int GetWildSymbol()
		{
			return SYMBOL_WILD;
		}
		
		public override int GetScatterSymbol()
		{
			return SYMBOL_WILD;
		}
		
		public override int GetFreeSpinSymbol()
		{
			return SYMBOL_BONUS;
		}
		
		public override int GetBonusSymbol()
		{
			return SYMBOL_BONUS;
		}
		
		/// <summary>
		/// Returns SYMBOL_COUNT (14), one past the highest id, 13.
		/// </summary>
		public override int GetLastSymbol()
		{
			return SYMBOL_COUNT;	
		}
		
		/// <summary>
		/// Starts the current bonus step by queueing timed sprite actions from the current time.
		/// UpdateBonus then polls the timer sprites queued here and calls CheckPayoutStatus when
		/// the step is done. Insta spins skip most visuals but keep the state changes.
		/// </summary>
		public override void InitBonus()
		{
			base.InitBonus();
			
			float fTime = PhantomUtil.PhantomGetTimeMS();
			
			if(GetCurrentBonusID() == VK_TRANS_IN)
			{
				
				SetFreeSpinWinOffset();
				
				bReelsHaveChanged = false;
				// Badges for qualifying sets 0 to 3 fade in over 500 ms while playing tiles 0 to
				// 3.
				for(int i = 0; i < 4; i ++)
				{
					if(bSetMeetsBonusConditions[i] && !bInstaSpinsEnabled)
					{
						pSprite_BonusAwarded[i].SetCurrentTile(0);
						pSprite_BonusAwarded[i].QueueFade(fTime, 0, 1, 500);
						pSprite_BonusAwarded[i].QueueTileMapAnimation(fTime, 0, 3, 16);
					}
				}
				
				if(!bInstaSpinsEnabled)
				{
				
					pSample_Zbell.Play();
					
					// Timeline from start T: at T+1500 the badges fade out, the grate plays and
					// the door sound starts; at T+2500 the free-spins-awarded panel, its count and
					// touch-to-start appear.
					fTime += 1500;
					for (int i = 0; i < 5; i++) {
						pSprite_BonusAwarded[i].QueueFadeFromCurrent(fTime , 0, 500);
					}

					if( bHasPlayedGrateDuringTransOut )
					{
						pSprite_GrateTransition.QueueFlipAnimationPlayback( fTime );
					}
					
					pSprite_GrateTransition.QueueStartAnimation(fTime);
					
					pSprite_FreeSpinsAwarded.QueuePlaySound(fTime, pSample_TALLY_DOOR, false);
					fTime +=  1000;
					pSprite_FreeSpinsAwarded.QueueFade(fTime, 0, 1);
					// The tile comes from iIndexOfReelSetsThatTriggeredBonus: 0 for one qualifying
					// set, 1 for two, and so on.
					pSprite_FreeSpinsAwarded.SetCurrentTile(iIndexOfReelSetsThatTriggeredBonus);
					
					// Calls GetNumberOfFreeSpinsWon again, which recomputes the total from the
					// reels as they now stand.
					pSprite_FreeSpinsAwardedFont.SetText(GetNumberOfFreeSpinsWon().ToString());
					pSprite_FreeSpinsAwardedFont.QueueFade(fTime, 0, 1);
				}
				freeSpinReelPlateDrawable = new PhantomTexture(t2d_ReelPlateFS, 1, 1.3333334f, new PhantomRect(0f, 0f, 0.93847656f, 0.5859375f));
				
				if(!bInstaSpinsEnabled)
				{
					pSprite_ReelSetDim[4].QueueFadeFromCurrent(fTime, 0.6f, 0f);
					
					pSprite_TouchToStart.QueueFade(fTime, 0, 1);
					pSprite_TouchToStart.QueuePlaySound(fTime, pSample_BonusIntroLoop, true);
					
					//Grate Transition
					pSprite_GrateTransition.QueueFlipAnimationPlayback( fTime );
					
					// TransTimer marks when UpdateBonus may swap to the free-spin reels.
					// BonusTimer, whose dummy action lasts 1000, gates the touch-to-start skip.
					pSprite_TransTimer.QueueDummyAction( fTime, 1 );
					pSpr_TileInfoBase.QueueFadeFromCurrent(fTime, 0, 0);
				}
				// Restart the banner cycle and put free-spin banner tile 0 at the centre of its
				// rect.
				iTileInfoCounter = 0;
				pSpr_TileInfoFS.SetCurrentTile(0);
				pSpr_TileInfoFS.SetMidPosition(pList_TileInfoRects[TILE_INFO_RECT_TYPES_FS].Center().x, pList_TileInfoRects[TILE_INFO_RECT_TYPES_FS].Center().y);
				if(!bInstaSpinsEnabled)
				{
					pSpr_TileInfoFS.QueueFadeFromCurrent(fTime, 1, 0);
					pSprite_BonusTimer.QueueDummyAction( fTime, 1000 );
				}
			}
			else if(GetCurrentBonusID() == VK_TRANS_OUT)
			{
				// Ends the payline cycle on every active set before the win summary.
				for(int i = 0; i < pListReelSets.Size(); i ++)
				{
					if(pListReelSets[i].GetIsActive())
					{
						// Powers down the mini set lights
						pListReelSets[i].EndPaylineCycle();
					}
				}
				if(!bInstaSpinsEnabled)
				{
					StopFreeSpinMusic();
					pSprite_ReelSetDim[4].QueueFadeFromCurrent(fTime, 0.6f, 0f);
					pSprite_CreditsWonOverlay.QueuePlaySound(fTime, pSample_CREDIT_TALLY, false);
					pSprite_CreditsWonOverlay.QueuePlaySound(fTime + 500, pSample_VALIANT_KNIGHT_END, false);
					pSprite_CreditsWonOverlay.QueueFade(fTime, 0, 1, 100);
					pSprite_CreditsWonAmount.SetDrawWithinWidth(pListReelSets[4].GetClipRect().w);
					// Shows the free-spin winnings plus iFreeSpinWinOffset, the same sum
					// UpdateGame reports during free spins.
					pSprite_CreditsWonAmount.SetText(PhantomSlotUtil.GetCreditsString((m_i64FreeSpinWinAmount + iFreeSpinWinOffset), m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));
					pSprite_CreditsWonAmount.QueueFade(fTime, 0, 1, 100);
					
					// The summary stays up for 5000 ms before the grate closes.
					fTime += 5000;
				}
				// Set even with insta spins, so the next VK_TRANS_IN flips the grate before
				// playing it.
				bHasPlayedGrateDuringTransOut = true;
				if(!bInstaSpinsEnabled)
				{
					pSprite_GrateTransition.QueueFlipAnimationPlayback( fTime );
					
					pSprite_GrateTransition.QueueStartAnimation(fTime);
					
					pSprite_CreditsWonOverlay.QueuePlaySound(fTime, pSample_TALLY_DOOR, false);
					
					// TransTimer times the switch back to normal reels in UpdateBonus. From fTime
					// + 1000, the grate flips back, and the summary, the dim and the free-spin
					// banner fade out while the base banner fades in.
					pSprite_TransTimer.QueueDummyAction( fTime, 1000 );
					
					pSprite_GrateTransition.QueueFlipAnimationPlayback( fTime + 1000 );
					
					pSprite_CreditsWonOverlay.QueueFade(fTime + 1000, 1, 0);
					pSprite_CreditsWonAmount.QueueFade(fTime + 1000, 1, 0);
					
					pSprite_ReelSetDim[4].QueueFadeFromCurrent(fTime + 1000, 0.0f, 0f);
					
					pSprite_CreditsWonOverlay.QueueStopSound(fTime + 1000, pSample_VALIANT_KNIGHT_END, false);
					
					pSpr_TileInfoFS.QueueFadeFromCurrent(fTime + 1000, 0, 0);
				}
				iTileInfoCounter = 0;
				if(!bInstaSpinsEnabled)
				{
					pSpr_TileInfoBase.SetCurrentTile(0);
					pSpr_TileInfoBase.QueueFadeFromCurrent(fTime + 1000, 1, 0);
				}
			}
			else if(GetCurrentBonusID() == VK_RETRIGGER)
			{
				// Adds the newly won spins to the running count. The visuals play tiles 0 to 11,
				// then tiles 2 to 14 after 750 ms, and BonusTimer at +1750 ends the step.
				AdjustNumberOfFreeSpins( GetNumberOfFreeSpinsWon(), true );
				if(!bInstaSpinsEnabled)
				{
					pSprite_Retrigger.SetCurrentTile(0);
					pSprite_Retrigger.QueueFade(fTime, 0, 1, 0);
					pSprite_Retrigger.QueueTileMapAnimation( fTime, 0, 11, 16f );
					pSample_Zbell.Play();
					
					fTime += 750;
					pSprite_Retrigger.QueueTileMapAnimation( fTime, 2, 14, 16f );
					
					pSprite_BonusTimer.QueueDummyAction(fTime + 1000, 1);
				}
			}
			else if (GetCurrentBonusID() == VK_KNIGHT_SHIELD_FREE)
			{
				// Return at once unless some set holds a 5x or 10x knight and some set holds a
				// plain wild.
				if( ( GetTotalNumberOfSymbolsOnAllReelSets(SYMBOL_KNIGHTWILD_5X, false) <= 0 && GetTotalNumberOfSymbolsOnAllReelSets(SYMBOL_KNIGHTWILD_10X, false) <= 0 ) || GetTotalNumberOfSymbolsOnAllReelSets(SYMBOL_WILD, false) <= 0 ) // check for knights and wilds to change
				{
					CheckPayoutStatus();
					return;
				}
				
				PhantomSprite pSprite;
				int j,k;
				int iReplicatingWildType = -1;
				int iReplicatingWildLocation = -1;
				// Searches rows 1 to 3 of the free set's last reel for a 5x or 10x knight. The
				// break only leaves the switch, so the last matching row supplies both type and
				// position.
				for(k = 1; k <= 3; k ++)
				{
					switch(GetSymbolImageIndexOnSet(4, 4, k))
					{
						case SYMBOL_KNIGHTWILD_5X: // 5x knights
						{
							iReplicatingWildType = SYMBOL_KNIGHTWILD_5X;
							iReplicatingWildLocation = k;
							break;
						}
						case SYMBOL_KNIGHTWILD_10X: // 10x knights
						{
							iReplicatingWildType = SYMBOL_KNIGHTWILD_10X;
							iReplicatingWildLocation = k;
							break;
						}
					}
				}
				
				// The activation animation plays on the knight, and the wild changes start 1500 ms
				// later.
				if(!bInstaSpinsEnabled)
				{
					pSprite = new PhantomSprite(GetReplicatingActivationTileMap(4, iReplicatingWildType));
					pSprite.SetMidPosition(GetSymbolMidPositionOnSet(4, 4, iReplicatingWildLocation));
					pSprite.QueueTileMapAnimation(fTime, 0, 24, 16);
					PlaySoundForWild(fTime, GetSymbolImageIndexOnSet(4, 4, iReplicatingWildLocation));
					pListReplicatingWilds.Add(pSprite);
					fTime += 1500;
				}
				
				// Covers reels 0 to 3 of the free set. Every wild gets a change sprite and records
				// the knight type in iFreeSpinKnightChangeTracker, while other cells reset to -1.
				// The symbols themselves change in UpdateBonus once the timer finishes.
				for(k = 0; k < 4; k ++)
				{
					for(j = 1; j <= 3; j ++)
					{
						iFreeSpinKnightChangeTracker[k,j-1] = -1;
						if(GetSymbolImageIndexOnSet(4,k,j) == SYMBOL_WILD)
						{
							pSprite = new PhantomSprite(GetReplicatingSpriteTileMap(4, iReplicatingWildType));
							pSprite.SetFadeLevel(0);
							pSprite.SetMidPosition(GetSymbolMidPositionOnSet(4, k ,j));
							pSprite.QueueFade(fTime, 0, 1, 0);
							pSprite.QueueTileMapAnimation( fTime, 4, 5, 16f );
							pListReplicatingWilds.Add(pSprite);
							iFreeSpinKnightChangeTracker[k,j-1] = iReplicatingWildType;
						}
					}
				}
				fTime += 187;
				if(!bInstaSpinsEnabled)
				{
					pSprFreeSpinKnightChangeTimer.QueueDummyAction(fTime, 1);
				}
				
			}
			else if(GetCurrentBonusID() == VK_KNIGHT_SHIELD_NORMAL)
			{
				// Puts every transferred crest and bonus symbol onto mini sets 1 to 3, then runs
				// wild replication for each set 0 to 3 that qualifies and has not run yet, each
				// 2000 ms after the previous. Example: sets 1 and 3 qualify and get delays 0 and
				// 2000. Set 0 is skipped if ActivateReplicatingWildForMainSet ran on landing.
				float fKnightAnimDelay = 0;
				for(int i= 1; i < 4; i++)
				{
					for(int j = 0; j < 5; j++)
					{
						ChangeTransferredSymbolsForLandedReel(i, j);
					}
				}
				for(int i = 0; i <= 3; i++)
				{
					if(!bKnightAnimStarted[i] && MeetsReplicatingWildConditions(i))
					{
						ActivateReplicatingWildForReelSet(i, fKnightAnimDelay);
						fKnightAnimDelay += 2000;
					}
				}
			}
			
		}
		
		/// <summary>
		/// Runs every frame of a bonus step. It advances all bonus sprites, then checks the current
		/// step's timers to make delayed state changes and end the step.
		/// </summary>
		public override void UpdateBonus()
		{
			base.UpdateBonus();

			float fTime = PhantomUtil.PhantomGetTimeMS();

			for(int i = 0; i < 5; i++)
			{	
				pSprite_BonusAwarded[i].Update();
			}
			pSprite_TouchToStart.Update();
			pSprite_BonusTimer.Update();
			pSprite_TransTimer.Update();
			pSprite_FreeSpinsAwarded.Update();
			pSprite_FreeSpinsAwardedFont.Update();
			pSprite_Retrigger.Update();
			pSprite_CreditsWonOverlay.Update();
			pSprite_CreditsWonAmount.Update();
			pSprite_GrateTransition.Update();
			pSprFreeSpinKnightChangeTimer.Update();
			
			if(GetCurrentBonusID() == VK_TRANS_IN)
			{
				// One-time swap to the free-spin reels when TransTimer finishes; special event id
				// 98 is broadcast with it.
				if(pSprite_TransTimer.ActionsComplete() && !bReelsHaveChanged)
				{
					CalibrateFreeSpins();
					m_bDoingFreeSpins = true;
					bReelsHaveChanged = true;
					SlotEventDispatcher.Broadcast( new SlotEventSlotSpecialEvent(98, 0));
				}
				
				// To see if we can allow the player to skip the reelset free spin animation
				if(Input.GetMouseButtonUp(0) && pSprite_BonusTimer.ActionsComplete() && !bUserHasClicked && pSprite_GrateTransition.ActionsComplete() || bInstaSpinsEnabled)
				{
					bUserHasClicked = true;
					
					if(!bInstaSpinsEnabled)
					{
						pSprite_TouchToStart.QueueFade(fTime, 1, 0, 0);
						pSprite_FreeSpinsAwarded.QueueFade(fTime, 1, 0, 0);
						pSprite_FreeSpinsAwardedFont.QueueFade(fTime, 1, 0, 0);
						pSprite_ReelSetDim[4].QueueFadeFromCurrent(fTime, 0, 0);
						pSample_CymbalRoll.Play();
						StartFreeSpinMusic();
						pSprite_TouchToStart.QueueStopSound(fTime, pSample_BonusIntroLoop, false);
					}
					SetAllSymbolsState(SymbolStates.IDLE);
					ClearWinningLines();
					SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsStarted());
					
					m_bShownAllWinningPaylines = true;
					m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
					m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
				}
				
				// Once touch-to-start has faded out, reset both latches and leave the step.
				if(bUserHasClicked && pSprite_TouchToStart.ActionsComplete())
				{
					bReelsHaveChanged = false;
					bUserHasClicked = false;
					CheckPayoutStatus();
				}
				
			}
			else if(GetCurrentBonusID() == VK_TRANS_OUT)
			{
				// The step ends when the grate animation has finished; this check comes before the
				// TransTimer swap below.
				if(pSprite_GrateTransition.ActionsComplete())
				{
					bReelsHaveChanged = false;
					CheckPayoutStatus();
				}
				
				// Points the free-spin plate back at the normal one and recalibrates to normal
				// reels; special event id 99 is broadcast.
				if(pSprite_TransTimer.ActionsComplete() && !bReelsHaveChanged)
				{
					bReelsHaveChanged = true;
					freeSpinReelPlateDrawable = reelPlateDrawable;
					CalibrateNormalSpins();
					SlotEventDispatcher.Broadcast( new SlotEventSlotSpecialEvent(99, 0));
				}
			}
			else if(GetCurrentBonusID() == VK_RETRIGGER)
			{
				if(pSprite_BonusTimer.ActionsComplete())
				{
					CheckPayoutStatus();
				}
			}
			else if(GetCurrentBonusID() == VK_KNIGHT_SHIELD_FREE)
			{
				// Applies the recorded knight types to the free set, placing each at row index +
				// 1, then removes the change sprites.
				if(pSprFreeSpinKnightChangeTimer.ActionsComplete())
				{
					for(int i = 0; i < 4; i ++)
					{
						for(int j = 0; j < 3; j ++)
						{
							if(iFreeSpinKnightChangeTracker[i,j] != -1)
							{
								SetSymbolType(4, i, j+1, iFreeSpinKnightChangeTracker[i,j]);
							}
						}
					}
					pListReplicatingWilds.Clear();
					CheckPayoutStatus();
				}
			}
			else if(GetCurrentBonusID() == VK_KNIGHT_SHIELD_NORMAL)
			{
				// This timer is advanced only here, so it runs only while this step is current.
				pSprKnightShieldTimer.Update();
				if(pSprKnightShieldTimer.ActionsComplete())
				{
					CheckPayoutStatus();
				}
			}
		}
		
		/// <summary>
		/// Moves to showing payouts and marks free-spin mode once the current bonus's
		/// fTimeToShowTriggered has elapsed since m_fStateUpdateTimer.
		/// </summary>
		public override void UpdateFreeSpinsTriggeredState() {
			
			if (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > m_CurrentBonusStack.Last().fTimeToShowTriggered) {
				m_eGameState = GameStates.SHOWING_PAYOUTS;
				m_bDoingFreeSpins = true;
			}
			
		}
		
		/// <summary>
		/// Leaves free-spin mode after 0 ms, or 5 ms with insta spins. It records stats, broadcasts
		/// the ended event with the total free-spin win, clears lines and pending amounts, stops
		/// the music and resumes payout checks.
		/// </summary>
		public override void UpdateTransitionOutOfFreeSpinMode() {
			float fTimeOffsetForInstaSpins = 0;
			if(bInstaSpinsEnabled)
			{
				fTimeOffsetForInstaSpins = 5;
			}
			if (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > fTimeOffsetForInstaSpins) {
				
				m_bDoingFreeSpins = false;
				
				AdjustFreeSpinStats();
				
				SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsEnded(m_i64FreeSpinWinAmount, (int)m_eCurrentDenomination, bDreamWorld, m_iLastFreeSpinsID));
				 
				ClearWinningLines();
				m_i64CreditsToPayout = 0;
				m_iWinAmount = 0;
				
				StopFreeSpinMusic();
				
				m_bPaidOutThisSpin = false;
				
				CheckPayoutStatus();
			}
			
		}
		
		/// <summary>
		/// Draws the reel screen back to front. RenderBonusRound calls it so that reels, dashboard
		/// and overlays stay visible under the bonus sprites.
		/// </summary>
		private void RenderReelStuff ()
		{
			RenderReelPlateLayer ();
			RenderCaseDenomination ();
			RenderGameLogoAndInfoBanners ();
			RenderSlotCaseButtons ();
			RenderPreSymbolLayer ();
			RenderSymbolsLayer ();
			RenderSavedSymbolsLayer ();
			RenderSymbolOverlayLayer ();
			RenderPaylineLayer ();
			RenderPaylineOverlayLayer ();
			//Dashboard
			RenderCreditAndBetInformation ();
			RenderDashboardInformationText ();
			RenderSkittles ();
			RenderGameOverlay ();
		}
		
		/// <summary>
		/// Both banners are updated and drawn every frame; their fade levels decide which one
		/// shows.
		/// </summary>
		public override void RenderGameLogoAndInfoBanners ()
		{
			base.RenderGameLogoAndInfoBanners();
			
			pSpr_TileInfoBase.Update();
			pSpr_TileInfoBase.Draw();
			
			pSpr_TileInfoFS.Update();
			pSpr_TileInfoFS.Draw();
		}
		
		/// <summary>
		/// Draws the replication and transfer visuals over the symbols: activation knights,
		/// replicating wild sprites, all 45 transfer sprites and the reel highlights.
		/// </summary>
		public override void RenderSymbolOverlayLayer() {
			base.RenderSymbolOverlayLayer();

			for(int i = 0; i < 5; i ++)
			{
				pSprite_ActivatedReplications[i].Update();
				pSprite_ActivatedReplications[i].Draw();
			}

			for(int i = 0; i < pListReplicatingWilds.Size(); i ++)
			{
				pListReplicatingWilds[i].Update();
				pListReplicatingWilds[i].Draw();
			}

			for(int i = 0; i < 3; i ++)
			{
				for(int j = 0; j < 5; j ++)
				{
					for(int k = 0; k < 3; k ++)
					{	
						pSprite_TransferringSymbols[i,j,k].Update();
						pSprite_TransferringSymbols[i,j,k].Draw();
					}
				}
			}
			
			for(int i = 0; i < pListTransferHighlights.Size(); i ++)
			{
				pListTransferHighlights[i].Update();
				pListTransferHighlights[i].Draw();
			}
		}
		
		/// <summary>
		/// Updating pSprSoundSprite here lets its queued reel-stop sounds fire and its 250 ms hold
		/// run out.
		/// </summary>
		public override void RenderGameOverlay() {
			base.RenderGameOverlay();
			pSprSoundSprite.Update();
		}
		
		/// <summary>
		/// Bonus sprites are drawn after the reels and the base bonus layer, with the set-4 dim
		/// clipped to that set's rect. The grate is drawn last so it covers everything else.
		/// </summary>
		public override void RenderBonusRound ()
		{
			RenderReelStuff ();
			
			base.RenderBonusRound();
			
			for(int i = 0; i < 5; i ++)
			{
				pSprite_BonusAwarded[i].Draw();
			}
			
			DrawUtils.SetClipRect(pListReelSets[4].GetClipRect());
			pSprite_ReelSetDim[4].Update();
			pSprite_ReelSetDim[4].Draw();
			DrawUtils.UnSetClipRect();
			
			pSprite_FreeSpinsAwardedFont.Draw();
			pSprite_FreeSpinsAwarded.Draw();
			pSprite_TouchToStart.Draw();
			pSprite_Retrigger.Draw();
			pSprite_CreditsWonOverlay.Draw();
			pSprite_CreditsWonAmount.Draw();
			pSprite_GrateTransition.Draw();
		}
		
		/// <summary>
		/// After the base skill stop, this cancels anticipation state and sound, hides every
		/// transfer sprite, and clears symbol anticipations for sets 0 to 3 and the highlights. It
		/// also resets STORYBOARD_TRACKER to 0, so the next storyboard track comes from
		/// norvaTixSamples.
		/// </summary>
		public override void DoSkillStop() {
			base.DoSkillStop();
			
			bDoingAnticipation = false;
			bDoingAnticipationOnSets = false;
			for(int i = 0; i < 3; i++)
			{
				for(int j = 0; j < 5; j++)
				{
					for(int k = 0; k < 3; k++)
					{
						pSprite_TransferringSymbols[i,j,k].ClearActionsQueue();
						pSprite_TransferringSymbols[i,j,k].SetFadeLevel(0f);
					}
				}
			}
			anticipationSound.Stop();
			//CHANGES FOR STOP THE ANTICIPATION
			for(int x = 0; x <= 3; x++)
			{
				pList_SymbolAnticipations[x].Clear();
			}
			pListTransferHighlights.Clear();
			
			STORYBOARD_TRACKER = 0;
		}
		
		/// <summary>
		/// Landing logic for the main set, skipped during skill stop. It decides whether the next
		/// reel anticipates, stops early or gets base handling, and it shows transfer highlights.
		/// On the last reel it launches transfers and wild replication, then either anticipates on
		/// mini set 1 or stops the first reel of all three mini sets.
		/// </summary>
		public override void HandleReelLandedEventForMainSet(int iSetID, int iReelID)
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			
			if (!m_bDoingSkillStop) {

				bool isPossible = IsBonusPossible(iSetID, iReelID);
				
				if(isPossible && GetNumberOfSymbolsOnReelForSet(iSetID, iReelID, SYMBOL_BONUS) > 0) {
					// Pulses the bonus symbol's row after fReelBounceDuration while three bonus
					// reels are still reachable.
					DoAnticipationOnSymbol(iSetID, iReelID, GetSymbolRowOnReelForSet(0, iReelID, SYMBOL_BONUS), fReelBounceDuration);
				}
				
				if(iReelID < 4 && isPossible && HaveAtLeastTwoBonusSymbols(iSetID, iReelID)) {
					
					DoAnticipationOnReel(iSetID, iReelID + 1);
					
				} else if(iReelID == 3 && HaveAtLeastSixCrestsLanded(iSetID)) {
					
					// With six or more crests on reels 0 to 3, reel 4 stops after 1500 ms instead
					// of getting base handling.
					pListReelSets[iSetID].StopReel(iReelID + 1, 1500);
					
				} else {
					base.HandleReelLandedEventForMainSet(iSetID, iReelID);
				}
			
				int numCrests = GetNumberOfSymbolsOnReelForSet(iSetID, iReelID, SYMBOL_CREST);
				int numBonus = GetNumberOfSymbolsOnReelForSet(iSetID, iReelID, SYMBOL_BONUS);
				
				// Reels 0 to 3 that hold a crest or bonus get a highlight; on the last reel all
				// highlights switch to tiles 6 to 16.
				if(iReelID < 4) {
					if(numBonus > 0 || numCrests > 0) {
						if(!bInstaSpinsEnabled)
						{
							CreateTransferHighlights(iSetID, iReelID);
						}
					}
				}
			
				if(iReelID == 4) {
					
					for(int i = 0; i < pListTransferHighlights.Size(); i++) {
						pListTransferHighlights[i].ClearActionsQueue();
						pListTransferHighlights[i].QueueTileMapAnimation(fTime, 6, 16, 16f);
					}
					
					// Drops bonus anticipations when fewer than three reels of the final grid hold
					// a bonus.
					if(!WillSetContributeToBonus(iSetID)) {			
					
						pList_SymbolAnticipations[iSetID].Clear();
						
					}
					
					StopReelAnticipation();
				
					bool transferSuper = false;

					// Every crest and bonus cell on the main set launches a shrinking sprite to
					// each mini set over 250 ms, using the resulting grid of the landing set.
					for(int n = 0; n <5; n++) {
						for(int o = 1; o < 4; o++) {
							
							if(iResultingSpinSymbols[iSetID,n,o] == SYMBOL_CREST) {
								CreateTransferringSymbols(pAnimTileMapShrinkingWild, fTime, 250, n, o);
							} else if(iResultingSpinSymbols[iSetID,n,o] == GetBonusSymbol()) {
								CreateTransferringSymbols(pAnimTileMapShrinkingBonus, fTime, 250, n, o);
								transferSuper = true;
							}
							
						}
					}
					
					if(transferSuper) {
						pSprite_ActivatedReplications[0].QueuePlaySound(fTime, pSample_SUPER_SYMBOL_TRANSFER);
					}
					
					
					// A wild or 2x knight on the last reel starts the main set's crest
					// replacement.
					if(GetNumberOfSymbolsOnReelForSet(iSetID, iReelID, SYMBOL_WILD) > 0 || GetNumberOfSymbolsOnReelForSet(iSetID, iReelID, SYMBOL_KNIGHTWILD_2X) > 0) {
						ActivateReplicatingWildForMainSet();
					}
					
					// Passes anticipation to mini set 1 when a bonus or six crests are in reach;
					// otherwise each mini set's first reel stops after 250 ms.
					if(HaveAtLeastTwoBonusSymbols(iSetID, iReelID) || GetNumberOfLandedCrestSymbols(iSetID) >= 6) {
						
						DoAnticipationOnSet(1);
						
					} else {
						pListReelSets[1].StopReel(0, 250);
						pListReelSets[2].StopReel(0, 250);
						pListReelSets[3].StopReel(0, 250);
					}
				}
				
				pSampleReelStop.Play();
			}
			
		}
		
		/// <summary>
		/// True when at least three reels of the set's final grid hold a bonus symbol; each reel
		/// counts once.
		/// </summary>
		public bool WillSetContributeToBonus(int iSetID)
		{
			int bonusCount = 0;
			
			for(int m = 0; m < 5; m++)
			{
				for(int n = 1; n <= 3; n++)
				{
					if(iFinalSpinSymbols[iSetID, m, n] == SYMBOL_BONUS)
					{
						bonusCount ++;
						break;
					}
				}
			}
			
			return bonusCount >= 3;
		}
		
		/// <summary>
		/// Tests whether three bonus reels are still reachable. bonusAbove counts reels 0..reel
		/// with a landed bonus, and bonusBelow counts later reels holding a transferred bonus. The
		/// reels still to land and not yet counted, 4 - reel - bonusBelow, must cover the bonuses
		/// still needed, 3 - bonusAbove - bonusBelow. Example: reel 2 with one landed gives 2 ≥ 2,
		/// true; reel 3 with none landed and one transferred gives 0 ≥ 2, false.
		/// </summary>
		private bool IsBonusPossible(int reelSetID, int reel) {
			
			bool result = false;
			int bonusAbove = 0;
			int bonusBelow = 0;
			
			for(int i = 0; i <= reel; i ++) {
				if(GetNumberOfSymbolsOnReelForSet(reelSetID, i, SYMBOL_BONUS) > 0) {
					bonusAbove ++;
				}
			}
			
			for(int i = reel + 1; i < 5; i ++) {
				if(GetNumberOfTransferredSymbolsOnReelForSet(reelSetID, i, SYMBOL_BONUS) > 0) {
					bonusBelow ++;
				}
			}
			
			result = (4 - reel - bonusBelow) >= (3 - bonusAbove - bonusBelow);
			
			return result;
		}
		
		/// <summary>
		/// Counts transferred cells of the symbol on one reel; returns 0 during free spins.
		/// </summary>
		private int GetNumberOfTransferredSymbolsOnReelForSet(int reelSetID, int reel, int symbolType) {
			
			int result = 0;
			
			if(!m_bDoingFreeSpins)
			{
				for(int i = 1; i <= 3; i ++) {
					if(iTransferredSymbols[reelSetID, reel, i] == symbolType) {
						result ++;
					}
				}
			}
			
			return result;
			
		}
		
		/// <summary>
		/// Counts crests over every visible cell of the set in the resulting grid, before any
		/// transfer is applied.
		/// </summary>
		private int GetNumberOfLandedCrestSymbols(int reelSetID) {
			
			int numCrest = 0;
			
			for(int i = 0; i < 5; i++) {
				for(int j = 1; j <= 3; j++) {
					if(iResultingSpinSymbols[reelSetID,i,j] == SYMBOL_CREST) {
						numCrest ++;
					}
				}
			}
			
			return numCrest;
			
		}
		
		/// <summary>
		/// True only when all three visible rows of the reel received a transferred crest.
		/// </summary>
		private bool ReelIsFullOfCrests(int reelSetID, int iReelID) {
			
			bool result = true;
			for(int i = 1; result && i <= 3; i ++) {
				if(iTransferredSymbols[reelSetID,iReelID,i] != SYMBOL_CREST) {
					result = false;
				}
			}	
			return result;
		}
		
		/// <summary>
		/// True when an earlier mini set (1 to reelSetID - 1) that is still spinning would start
		/// anticipating on the reel after iReelID. HandleReelLandedEventForMiniSets then skips the
		/// base handler for this set.
		/// </summary>
		private bool WillAboveMiniSetBeginAnticipatingOnThisReel(int reelSetID, int iReelID) {
			
			bool result = false;
			
			for(int i = 1; i < reelSetID; i++) {
				
				if(pListReelSets[i].AllReelsAreDoneSpinning()) {
					continue;
				}
				
				if(iReelID < 4 && IsBonusPossible(i, iReelID) && HaveAtLeastTwoBonusSymbols(i, iReelID) && !DoesNextReelHaveBonusSymbol(i, iReelID)) {
					result = true;
				}
			}
			
			return result;	
		}
		
		/// <summary>
		/// Reads the transfer grid at iReelID + 1; both callers test iReelID &lt; 4 first, which
		/// keeps the index in range.
		/// </summary>
		private bool DoesNextReelHaveBonusSymbol(int reelSetID, int iReelID) {
			return GetNumberOfTransferredSymbolsOnReelForSet(reelSetID, iReelID + 1, SYMBOL_BONUS) > 0;
		}
		
		/// <summary>
		/// Counts landed crests on reels 0 to 3 only; callers use it at reel 3 to decide whether
		/// reel 4 stops early.
		/// </summary>
		private bool HaveAtLeastSixCrestsLanded(int reelSetID) {
			
			int crestCount = 0;
			for(int i = 0; i < 4; i++) {
				crestCount += GetNumberOfSymbolsOnReelForSet(reelSetID, i, SYMBOL_CREST);
			}
			return crestCount >= 6;
			
		}
		
		/// <summary>
		/// Counts reels holding a bonus: reels up to reelID count a landed or transferred one,
		/// later reels only a transferred one. Example: with reelID 1, a bonus landed on reel 0 and
		/// one transferred to reel 3 gives 2, so the result is true.
		/// </summary>
		private bool HaveAtLeastTwoBonusSymbols(int reelSetID, int reelID) {
			
			int num = 0;
			for(int i = 0; i <= reelID; i++) {
				if(GetNumberOfSymbolsOnReelForSet(reelSetID, i, SYMBOL_BONUS) > 0 || GetNumberOfTransferredSymbolsOnReelForSet(reelSetID, i, SYMBOL_BONUS) > 0) {
					num ++;
				}
			}
			
			for(int i = reelID + 1; i < 5; i++) {
				if(GetNumberOfTransferredSymbolsOnReelForSet(reelSetID, i, SYMBOL_BONUS) > 0) {
					num ++;
				}
			}
			
			return num >= 2;
		}
		
		/// <summary>
		/// Mini-set version of the landing logic. It applies this reel's transfers first, so the
		/// bonus counts below include them, then chooses anticipation, an early stop or base
		/// handling. On the last reel it passes anticipation to the next mini set and stops that
		/// set's first spinning reel. The landing sound plays even during skill stop.
		/// </summary>
		private void HandleReelLandedEventForMiniSets(int iSetID, int iReelID)
		{
			if (!m_bDoingSkillStop) {
				ChangeTransferredSymbolsForLandedReel(iSetID, iReelID);

				bool isPossible = IsBonusPossible(iSetID, iReelID);
				
				if(isPossible && GetNumberOfSymbolsOnReelForSet(iSetID, iReelID, SYMBOL_BONUS) > 0) {
					DoAnticipationOnSymbol(iSetID, iReelID, GetSymbolRowOnReelForSet(iSetID, iReelID, SYMBOL_BONUS), fReelBounceDuration);
				}
				
				if(iReelID < 4 && isPossible && HaveAtLeastTwoBonusSymbols(iSetID, iReelID) && !DoesNextReelHaveBonusSymbol(iSetID, iReelID)) {
					
					// A next reel that is all transferred crests gets no anticipation and stops
					// after 1500 ms instead.
					if(!ReelIsFullOfCrests(iSetID, iReelID + 1)) {
						DoAnticipationOnReel(iSetID, iReelID + 1);
					} else {
						pListReelSets[iSetID].StopReel(iReelID + 1, 1500);
					}
					
				} else if(iReelID == 3 && HaveAtLeastSixCrestsLanded(iSetID)) {
					
					pListReelSets[iSetID].StopReel(iReelID + 1, 1500);
					
				} else if(!WillAboveMiniSetBeginAnticipatingOnThisReel(iSetID, iReelID)) {
					
					// The base has a separate handler per mini set, chosen here by set id.
					switch(iSetID) {
					case 1:
						base.HandleReelLandedEventForMiniTopSet(iSetID, iReelID);
						break;
					case 2:
						base.HandleReelLandedEventForMiniMidSet(iSetID, iReelID);
						break;
					case 3:
						base.HandleReelLandedEventForMiniBotSet(iSetID, iReelID);
						break;
					}
					
				}
				
				if(iReelID == 4) {
				
					pList_SymbolAnticipations[iSetID].Clear();
					
					StopReelAnticipation();
					
					if(bDoingAnticipationOnSets && iSetID < 3) {
						
						DoAnticipationOnSet(iSetID + 1);
						
					}
					
					if(iSetID < 3) {
						// To stop reels that are only holding the replicating knife anim
						StopNextSpinningReel(iSetID + 1);
					}
				}
			}
			
			PlayReelLandingSound();
			
		}
		
		/// <summary>
		/// Plays the group reel-stop sound only when pSprSoundSprite is idle, then keeps it busy
		/// for 250 ms, so rapid landings across sets produce one sound per window.
		/// </summary>
		public void PlayReelLandingSound() {
			
			float fTime = PhantomUtil.PhantomGetTimeMS();
			
			if(pSprSoundSprite.ActionsComplete()) { 
				pSprSoundSprite.QueuePlaySound(fTime, pSample_REELSTOP_GRP_REELS);
				pSprSoundSprite.QueueDummyAction(fTime, 250);
			} else if(m_bDoingSkillStop && pSprSoundSprite.ActionsComplete()) {
				pSprSoundSprite.QueuePlaySound(fTime, pSample_REELSTOP_GRP_REELS);
				// - To reduce the number of frequency of the sound played on skill stop, while still playing
				// the standard reelstop overlap sound on top of it.
				pSprSoundSprite.QueueDummyAction(fTime + 100, 250);
			}
			
		}
		
		public override void HandleReelLandedEventForMiniTopSet(int iSetID, int iReelID)
		{
			HandleReelLandedEventForMiniSets(iSetID, iReelID);
		}
		
		public override void HandleReelLandedEventForMiniMidSet(int iSetID, int iReelID)
		{
			HandleReelLandedEventForMiniSets(iSetID, iReelID);
		}
		
		public override void HandleReelLandedEventForMiniBotSet(int iSetID, int iReelID)
		{
			HandleReelLandedEventForMiniSets(iSetID, iReelID);
		}
		
		/// <summary>
		/// Stops the lowest-numbered reel of the set for which IsNorvaTixning is true, after 250
		/// ms; at most one reel per call.
		/// </summary>
		private void StopNextSpinningReel(int iSetID)
		{
			for(int i = 0; i < 5; i++)
			{
				if(pListReelSets[iSetID].IsNorvaTixning(i))
				{
					pListReelSets[iSetID].StopReel(i, 250);
					break;
				}
			}
		}
		
		/// <summary>
		/// Mirrors the main-set landing logic without transfers or highlights, and falls back to
		/// the base main-set handler. The reel-stop sound is throttled through pSprSoundSprite and
		/// plays even during skill stop.
		/// </summary>
		public override void HandleReelLandedEventForFreeSet(int iSetID, int iReelID)
		{
			if (!m_bDoingSkillStop) {
				
				bool isPossible = IsBonusPossible(iSetID, iReelID);
				
				if(isPossible && GetNumberOfSymbolsOnReelForSet(iSetID, iReelID, SYMBOL_BONUS) > 0) {
					DoAnticipationOnSymbol(iSetID, iReelID, GetSymbolRowOnReelForSet(iSetID, iReelID, SYMBOL_BONUS), fReelBounceDuration);
				}
				
				if(iReelID < 4 && isPossible && HaveAtLeastTwoBonusSymbols(iSetID, iReelID)) {
					
					DoAnticipationOnReel(iSetID, iReelID + 1);
					
				} else if(iReelID == 3 && HaveAtLeastSixCrestsLanded(iSetID)) {
					
					pListReelSets[iSetID].StopReel(iReelID + 1, 1500);
					
				} else {
					base.HandleReelLandedEventForMainSet(iSetID, iReelID);
				}
			}
			if(pSprSoundSprite.ActionsComplete()) 
			{ 
				pSprSoundSprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS(), pSampleReelStop);
				pSprSoundSprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 250);
			}
		}
		
		public override void InitAnimatingTileMapsOnFocus() {
			base.InitAnimatingTileMapsOnFocus();
		}
		
		public override void InitPhantomTextsOnFocus() {
			base.InitPhantomTextsOnFocus();
		}
		
		public override void InitPhantomSpritesOnFocus() {
			base.InitPhantomSpritesOnFocus();
		}
		
		public override void KillAllParticleSystems() {
			base.KillAllParticleSystems();
		}
		
		public override void FlushAllTextures(float fTime) {
			base.FlushAllTextures(fTime);
			
			bundle.Flush();
			
		}
		
		/// <summary>
		/// Queues BONUS_TRIG5 at fTime, then the sword sound 350 ms later for a plain wild, or the
		/// 2X, 5X or 10X call at 600 ms for ids 10 to 12. Other ids get only the first sound, and
		/// every sound is queued on pSprite_ActivatedReplications[0].
		/// </summary>
		public void PlaySoundForWild(float fTime, int iTriggeringSymbol)
		{
			pSprite_ActivatedReplications[0].QueuePlaySound(fTime, pSample_BONUS_TRIG5);					
			fTime += 350;
			switch(iTriggeringSymbol)
			{
			case SYMBOL_WILD:
				pSprite_ActivatedReplications[0].QueuePlaySound(fTime, pSample_BASE_GAME_SWORD_WILD);
				break;
			case 10:
				pSprite_ActivatedReplications[0].QueuePlaySound(fTime + 250, pSample_2X);
				break;
			case 11:
				pSprite_ActivatedReplications[0].QueuePlaySound(fTime + 250, pSample_5X);
				break;
			case 12:
				pSprite_ActivatedReplications[0].QueuePlaySound(fTime + 250, pSample_10X);
				break;
			}
		}
		
		
		/// <summary>
		/// True when a visible row of the set's last reel holds a wild or knight (ids 0, 10, 11,
		/// 12) that no transferred main-set crest or bonus covers, and the set has a crest to
		/// replace: a main-set crest anywhere, or its own crest where the main set shows no bonus.
		/// Example: a 2x knight at reel 4 row 1 over a main-set queen, plus a main crest at reel 0
		/// row 2, gives true.
		/// </summary>
		public virtual bool MeetsReplicatingWildConditions(int iReelSetInput)
		{
			int iSpinResult;
			int iCrestSpinResult;
			for (int k = 1; k < 4; k++)
			{
				iSpinResult = iResultingSpinSymbols[iReelSetInput, 4, k];
				iCrestSpinResult = iResultingSpinSymbols[0, 4, k];
				if (iSpinResult == SYMBOL_WILD || iSpinResult == SYMBOL_KNIGHTWILD_2X || iSpinResult == 11 || iSpinResult == 12)
				{
					if (iCrestSpinResult != SYMBOL_CREST && iCrestSpinResult != GetBonusSymbol())
					{
						for (int i = 0; i < 5; i++)
						{
							for (int j = 1; j < 4; j++)
							{
								int iResult = iResultingSpinSymbols[iReelSetInput, i, j];
								int iCrestResult = iResultingSpinSymbols[0, i, j];
								
								if (iCrestResult == SYMBOL_CREST)
								{
									return true;
								}
								else if(iResult == SYMBOL_CREST && iCrestResult != GetBonusSymbol())
								{
									return true;
								}
							}
						}				
					}
				}
			}
			return false;
		}
		private void ActivateReplicatingWildForMainSet()
		{
			// Id 1 is SYMBOL_CREST, so nothing happens unless the main set shows a crest.
			if(GetNumberOfSymbolsOnSet(0, 1, false) > 0)
			{
				float fTime = PhantomUtil.PhantomGetTimeMS();
				PhantomSprite pSprite;
				int k, j;
				int iReplicatingWildType = -1;
				int iReplicatingWildLocation = -1;
				// Among rows 1 to 3 of the last reel, the last row holding a wild or 2x knight
				// supplies both type and position.
				for(k = 1; k <= 3; k ++)
				{
					switch(GetSymbolImageIndexOnSet(0, 4, k))
					{
						case SYMBOL_WILD: //wild
						{
							iReplicatingWildType = SYMBOL_WILD;
							iReplicatingWildLocation = k;
							break;
						}
						case 10: // 2x knights
						{
							iReplicatingWildType = 10;
							iReplicatingWildLocation = k;
							break;
						}
					}
				}
				
				// Insta spins jump to the final tiles (24 here, 6 for the change sprites) instead
				// of animating.
				pSprite = new PhantomSprite(GetReplicatingActivationTileMap(0, iReplicatingWildType));
				pSprite.SetFadeLevel(1);
				pSprite.SetMidPosition(GetSymbolMidPositionOnSet(0, 4, iReplicatingWildLocation));
				if(!bInstaSpinsEnabled)
				{
					pSprite.QueueTileMapAnimation(fTime, 0, 24, 16);
				}
				else
				{
					pSprite.SetCurrentTile(24);
				}
				pListReplicatingWilds.Add(pSprite);
				PlaySoundForWild(fTime, GetSymbolImageIndexOnSet(0, 4, iReplicatingWildLocation));					
				fTime += 1500;			
				// Crests read from the live reels are replaced on set 0 right away, while the
				// change sprites animate from fTime + 1500.
				for(k = 0; k < 5; k ++)
				{
					for(j = 1; j <= 3; j ++)
					{
						if(GetSymbolImageIndexOnSet(0,k,j) == SYMBOL_CREST)
						{
							pSprite = new PhantomSprite(GetReplicatingSpriteTileMap(0, iReplicatingWildType));
							pSprite.SetFadeLevel(1);
							pSprite.SetMidPosition(GetSymbolMidPositionOnSet(0,	k ,j));
							if(!bInstaSpinsEnabled)
							{
								pSprite.QueueTileMapAnimation(fTime, 0, 6, 16);
							}
							else
							{
								pSprite.SetCurrentTile(6);
							}
							pListReplicatingWilds.Add(pSprite);
							SetSymbolType(0, k, j, iReplicatingWildType);
						}
					}
				}
				// Marks set 0 so VK_KNIGHT_SHIELD_NORMAL skips it.
				bKnightAnimStarted[0] = true;
			}
		}
		
		/// <summary>
		/// Runs the replication test from MeetsReplicatingWildConditions and, for a set that
		/// qualifies, plays the knight and swaps crests to its type. Timeline with no delay and one
		/// qualifying row: the knight appears at T+250, the changes start at T+2062.5, and the
		/// sprites fade while the shield timer's dummy action is queued at T+2437.5.
		/// </summary>
		public void ActivateReplicatingWildForReelSet(int iReelSetInput, float fDelay)
		{
			float fTime = PhantomUtil.PhantomGetTimeMS() + fDelay;
			int iSpinResult;
			int iCrestSpinResult;
			int iReplicatingWildType = -1;
			bool wasKnightAnimInitiated = false;
			float knightActivationLength = 250;
			
			for (int k = 1; k < 4; k ++)
			{
				iSpinResult = iResultingSpinSymbols[iReelSetInput, 4, k];
				iCrestSpinResult = iResultingSpinSymbols[0, 4, k];
				// Every qualifying row adds 250 ms and rebuilds this set's activation sprite, so
				// the knight drawn is the one from the last qualifying row.
				if (iSpinResult == SYMBOL_WILD || iSpinResult == SYMBOL_KNIGHTWILD_2X || iSpinResult == 11 || iSpinResult == 12)
				{
					if (iCrestSpinResult != SYMBOL_CREST && iCrestSpinResult != GetBonusSymbol())
					{
						for (int i = 0; i < 5; i ++)
						{
							for (int j = 1; j < 4; j++)
							{
								int iResult = iResultingSpinSymbols[iReelSetInput, i, j];
								int iCrestResult = iResultingSpinSymbols[0, i, j];
								
								if (iCrestResult == SYMBOL_CREST)
								{
									wasKnightAnimInitiated = true;
								}
								else if(iResult == SYMBOL_CREST && iCrestResult != GetBonusSymbol())
								{
									wasKnightAnimInitiated = true;
								}
							}
						}
						if(wasKnightAnimInitiated)
						{
							iReplicatingWildType = iSpinResult;
							bKnightAnimStarted[iReelSetInput] = true;
							fTime += knightActivationLength;
							
							if(!bInstaSpinsEnabled)
							{
								pSprite_ActivatedReplications[iReelSetInput] = new PhantomSprite(GetReplicatingActivationTileMap(iReelSetInput, iSpinResult));
								pSprite_ActivatedReplications[iReelSetInput].SetMidPosition(pListReelSets[iReelSetInput].GetSymbolMidPosition(4, k));
								
								//These two lines are what makes the knight fade in and appear in the middle of the symbol slot.
								pSprite_ActivatedReplications[iReelSetInput].SetFadeLevel(0);
								pSprite_ActivatedReplications[iReelSetInput].QueueFade(fTime, 0, 1, 10);
								
								//These are the knight animation
								pSprite_ActivatedReplications[iReelSetInput].QueueTileMapAnimation(fTime, 0, 24, 16);
								
								//This part makes the knight go away (fade out and do nothing)
								pSprite_ActivatedReplications[iReelSetInput].QueueFade(fTime + 1562.5f, 1, 0, 10);
								
								
								PlaySoundForWild(fTime, iReplicatingWildType);
							}
						}
					}
				}
				
			}
			
			if(wasKnightAnimInitiated)
			{
				// 1562.5 ms is 25 × 1000/16 ms, the length of the tile 0 to 24 run at rate 16. The
				// crest changes start 250 ms after that and fade 375 ms later.
				fTime += 1562.5f;
				if(!bInstaSpinsEnabled)
				{
					pSprKnightShieldTimer.QueueDummyAction(fTime + knightActivationLength + 375, 1);
				}
				PhantomSprite tempSprite;
				for(int k = 0; k < 5; k ++)
				{
					for(int j = 1; j <= 3; j ++)
					{
						iSpinResult = iResultingSpinSymbols[iReelSetInput, k, j];
						iCrestSpinResult = iResultingSpinSymbols[0, k, j];
						// A cell changes when the main set shows a crest there, or when this set
						// shows a crest that no main-set bonus covers. The reel symbol swaps at
						// once; the sprite only animates the change.
						if(iCrestSpinResult == SYMBOL_CREST || (iSpinResult == SYMBOL_CREST && iCrestSpinResult != GetBonusSymbol()))
						{
							if(!bInstaSpinsEnabled)
							{
								tempSprite = new PhantomSprite(new AnimatingTileMap(GetReplicatingSpriteStatic(iReelSetInput), GetReplicatingSpriteTileMap(iReelSetInput, iReplicatingWildType), iReplicatingWildType, 0, 5, 16, false, 0, 0, 0));
								tempSprite.SetMidPosition(pListReelSets[iReelSetInput].GetSymbolMidPosition(k ,j));
								tempSprite.QueueStartAnimation(fTime + knightActivationLength);
								tempSprite.QueueFade(fTime + knightActivationLength + 375, 1, 0, 1);
								
								pListReplicatingWilds.Add(tempSprite);
							}
							pListReelSets[iReelSetInput].SetSymbolType(k, j, iReplicatingWildType);
						}
					}
				}
			}
			
		}
		
		/// <summary>
		/// Main and free sets use the full-size static symbols, and mini sets the small ones.
		/// </summary>
		public virtual PhantomTileMap GetReplicatingSpriteStatic(int iReelSetInput)
		{
			if(iReelSetInput == 0 || iReelSetInput == 4)
			{
				return pTilemap_MainStaticSymbols;
			}
			else
			{
				return pTilemap_SmallStaticSymbols;
			}
		}
		
		/// <summary>
		/// Knight-change animation for ids 0, 10, 11 and 12, chosen by set size; any other id gives
		/// null.
		/// </summary>
		public virtual PhantomTileMap GetReplicatingSpriteTileMap(int iReelSetInput, int iSymbolInput)
		{
			if(iReelSetInput == 0 || iReelSetInput == 4)
			{
				switch(iSymbolInput)
				{
					case 0:
						return pTileMapKnightChange;
					case 10:
						return pTileMap2xKnightChange;					
					case 11:
						return pTileMapFS5xKnightChange;					
					case 12:
						return pTileMapFS10xKnightChange;					
				}
				
			}
			else
			{
				switch(iSymbolInput)
				{
					case 0:
						return pTileMapSmallKnightChange;
					case 10:
						return pTileMapSmall2xKnightChange;					
					case 11:
						return pTileMapSmall5xKnightChange;					
					case 12:
						return pTileMapSmall10xKnightChange;
				}
			}
			return null;
		}
		
		/// <summary>
		/// Highlight map chosen by how many rows, 1 to 3, it must cover; any other height gives
		/// null.
		/// </summary>
		public virtual PhantomTileMap GetTransferHighlightTileMap(int symbolheight)
		{
			switch(symbolheight)
			{
				case 1:
					return pTilemap_Transfer1High;
				case 2:
					return pTilemap_Transfer2High;
				case 3:
					return pTilemap_Transfer3High;
			}
			return null;
		}
		
		/// <summary>
		/// Activation animation by set: the main set and the mini sets cover ids 0 and 10 to 12,
		/// while the free set covers only 11 and 12. Other combinations give null.
		/// </summary>
		public virtual PhantomTileMap GetReplicatingActivationTileMap(int iReelSetInput, int iSymbolInput)
		{
			if(iReelSetInput == 0)
			{
				switch(iSymbolInput)
				{
					case 0:
						return pTileMapWildAnim;
					case 10:
						return pTileMap2xWild;					
					case 11:
						return pTileMap5xWild;					
					case 12:
						return pTileMap10xWild;					
				}
				
			}
			else if (iReelSetInput == 4)
			{
				switch(iSymbolInput)
				{
					case 11:
						return pTileMapFS5xWildAnim;					
					case 12:
						return pTileMapFS10xWildAnim;					
				}
			}
			else
			{
				switch(iSymbolInput)
				{
					case 0:
						return pTileMapSmallWildAnim;
					case 10:
						return pTileMapSmall2xWildAnim;					
					case 11:
						return pTileMapSmall5xWildAnim;					
					case 12:
						return pTileMapSmall10xWildAnim;
				}
			}
			return null;
		}
		
		/// <summary>
		/// For each mini set 1 to 3, creates this cell's transfer sprite on the main set's cell.
		/// The sprite fades in, animates and moves over fTransferDuration to the same reel and row
		/// on the mini set, starting at fActivationTime. With insta spins it is placed straight on
		/// the mini cell. The row is stored as iRowInput - 1.
		/// </summary>
		public virtual void CreateTransferringSymbols(AnimatingTileMap pAnimTilemapSymbolAnim, float fActivationTime, float fTransferDuration, int iReelInput, int iRowInput)
		{
			int k = iReelInput;
			int j = iRowInput-1;
			PhantomPoint startPoint;
			PhantomPoint endPoint = pListReelSets[0].GetSymbolMidPosition(iReelInput, iRowInput);
			for(int i = 1; i <= 3; i++)
			{
				startPoint = pListReelSets[i].GetSymbolMidPosition(k, j+1);
				pSprite_TransferringSymbols[i-1, k, j] = new PhantomSprite(pAnimTilemapSymbolAnim);
				pSprite_TransferringSymbols[i-1, k, j].SetMidPosition(endPoint);
				if(!bInstaSpinsEnabled)
				{
					pSprite_TransferringSymbols[i-1, k, j].QueueFade(fActivationTime, 0, 1, 1);
					pSprite_TransferringSymbols[i-1, k, j].QueueMove(fActivationTime, endPoint, startPoint, fTransferDuration);
					pSprite_TransferringSymbols[i-1, k, j].QueueStartAnimation(fActivationTime);
				}
				else
				{
					pSprite_TransferringSymbols[i-1, k, j].SetFadeLevel(1);
					pSprite_TransferringSymbols[i-1, k, j].SetMidPosition(startPoint);
				}
			}
		}
		
		/// <summary>
		/// Counts crest and bonus cells in the reel's visible rows of the resulting grid and adds
		/// one highlight covering them, animated after fReelBounceDuration. Three cells get a
		/// 3-high highlight on row 2, two cells a 2-high one shifted 0.075 in y from row 2, and one
		/// cell a 1-high one on that row. Nothing is added during skill stop or when no cell
		/// matches.
		/// </summary>
		public virtual void CreateTransferHighlights(int iSetID, int iReelId)
		{
			int iSymbolCount = 0;
			int iSymbol;						
			float fTime = PhantomUtil.PhantomGetTimeMS();
			
			if (!m_bDoingSkillStop) {
				PhantomSprite pSpriteTransferHighlights;
				
				for(int i = 1; i < 4; i ++)
				{
					iSymbol = iResultingSpinSymbols[iSetID, iReelId, i];
					if(iSymbol == SYMBOL_CREST || iSymbol == GetBonusSymbol())
					{
						iSymbolCount ++;
					}
				}
				if(iSymbolCount == 3)
				{
					pSpriteTransferHighlights = new PhantomSprite(GetTransferHighlightTileMap(3));
					pSpriteTransferHighlights.SetMidPosition(pListReelSets[iSetID].GetSymbolMidPosition(iReelId, 2));
					pSpriteTransferHighlights.QueueTileMapAnimation(fTime + fReelBounceDuration, 0, 5, 16);
					pListTransferHighlights.Add(pSpriteTransferHighlights);
				}
				else if(iSymbolCount == 2)
				{
					pSpriteTransferHighlights = new PhantomSprite(GetTransferHighlightTileMap(2));
					PhantomPoint tempPoint = pListReelSets[iSetID].GetSymbolMidPosition(iReelId, 2);
					iSymbol = iResultingSpinSymbols[iSetID, iReelId, 1];
					if(iSymbol == SYMBOL_CREST || iSymbol == GetBonusSymbol())
					{
						// Any pair that includes row 1, rows 1 and 3 among them, lowers y by 0.075
						// from row 2's midpoint; the pair of rows 2 and 3 raises it.
						tempPoint.y -= 0.075f;
					}
					else
					{
						tempPoint.y += 0.075f;
					}
					pSpriteTransferHighlights.SetMidPosition(tempPoint);
					pSpriteTransferHighlights.QueueTileMapAnimation(fTime + fReelBounceDuration, 0, 5, 16);
					pListTransferHighlights.Add(pSpriteTransferHighlights);
				}
				else if(iSymbolCount == 1)
				{
					pSpriteTransferHighlights = new PhantomSprite(GetTransferHighlightTileMap(1));
					// With exactly one qualifying row, the loop finds it once, so the sprite is
					// added to the list once.
					for(int i = 1; i < 4; i ++)
					{
						iSymbol = iResultingSpinSymbols[iSetID, iReelId, i];
						if(iSymbol == SYMBOL_CREST || iSymbol == GetBonusSymbol())
						{
							pSpriteTransferHighlights.SetMidPosition(pListReelSets[iSetID].GetSymbolMidPosition(iReelId, i));
							pSpriteTransferHighlights.QueueTileMapAnimation(fTime + fReelBounceDuration, 0, 5, 16);
							pListTransferHighlights.Add(pSpriteTransferHighlights);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Where the main set shows a crest or bonus on this reel, hides this mini set's transfer
		/// sprite and sets the mini reel's symbol to match. iSetID must be 1 to 3 to index
		/// pSprite_TransferringSymbols.
		/// </summary>
		public virtual void ChangeTransferredSymbolsForLandedReel(int iSetID, int iReelId)
		{
			for(int i = 1; i < 4; i ++)
			{
				int iSymbol = iResultingSpinSymbols[0, iReelId, i];
				if(iSymbol == SYMBOL_CREST)
				{
					pSprite_TransferringSymbols[iSetID-1, iReelId, i-1].SetFadeLevel(0);
					pListReelSets[iSetID].SetSymbolType(iReelId, i, SYMBOL_CREST);
				}
				else if(iSymbol == GetBonusSymbol())
				{
					pSprite_TransferringSymbols[iSetID-1, iReelId, i-1].SetFadeLevel(0);
					pListReelSets[iSetID].SetSymbolType(iReelId, i, GetBonusSymbol());
				}
			}
		}
		
		/// <summary>
		/// Enters SHOWING_BONUS_TRIGGERED for the newest bonus on the stack. With a positive show
		/// time the triggering symbols animate; otherwise the timer is zeroed and
		/// UpdateBonusTriggeredState runs straight away. The payline-change and state timers
		/// restart afterwards.
		/// </summary>
		public override void TriggerBonus()
		{
			
			m_eGameState = GameStates.SHOWING_BONUS_TRIGGERED;
			m_i64BonusWinAmount = 0;
			
			InitBonusTriggered();
			
			if(m_CurrentBonusStack.Last().fTimeToShowTriggered > 0)
			{
				RestartSymbolAnimations();
				SetTriggeredBonusSymbolsToAnimate(m_CurrentBonusStack.Last().line);
			}
			else
			{
				m_fStateUpdateTimer = 0;
				UpdateBonusTriggeredState();
			}
			
			m_bChangedPaylines = true;
			m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();
			m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
		}

		public override void StartStoryboardMusic( float fFadeInTime )
		{
			// Outside free spins only. The null check and the assignment each call
			// GetStoryboardMusicFilename, so each draws its own index, and the track that plays
			// comes from the second call.
			if ( GetStoryboardMusicFilename() != null && !m_bDoingFreeSpins)
			{
				m_pSampleStoryBoardMusic = GetStoryboardMusicFilename();
				m_pSampleStoryBoardMusic.Play();
			}
		}	
		
		/// <summary>
		/// Clears the current track and fades out whichever of the 27 samples, nine per group, are
		/// playing.
		/// </summary>
		public override void StopStoryboardMusic ( float fFadeOutTime )
		{
			m_pSampleStoryBoardMusic = null;
			for(int i = 0; i < 9; i ++)
			{
				if(pSample_grp3_norvatix[i].IsPlaying())
				{
					pSample_grp3_norvatix[i].SetFadeOut( fFadeOutTime );
				}
				if(pSample_grp2_norvatix[i].IsPlaying())
				{
					pSample_grp2_norvatix[i].SetFadeOut( fFadeOutTime );
				}
				if(norvaTixSamples[i].IsPlaying())
				{					
					norvaTixSamples[i].SetFadeOut( fFadeOutTime );
				}
			}
		}
		
		public override PhantomSample GetFreeSpinMusicSoundFilename()
		{
			return pSample_QUEENS_BONUS;
		}
		
		/// <summary>
		/// Outside free spins each reel has its own trigger sound, reel 0 giving TRIG1 up to reel 4
		/// giving TRIG5. During free spins every reel uses TRIG5, and any other reel number gives
		/// null.
		/// </summary>
		public override PhantomSample GetBonusTrigSound(int reel)
		{
			if(m_bDoingFreeSpins)
			{
				return pSample_BONUS_TRIG5; 
			}
			switch(reel)
			{
			case 0:
				return pSample_BONUS_TRIG1; 
				
			case 1:
				return pSample_BONUS_TRIG2;
				
			case 2:
				return pSample_BONUS_TRIG3; 
				
			case 3:
				return pSample_BONUS_TRIG4; 
				
			case 4:
				return pSample_BONUS_TRIG5;
			}
			return null;
		}

		public override void StopCreditCounterLoop() {
			if ( payoutMusic != null )
			{
				// The payout loop keeps playing only when free spins are running, payouts are
				// showing and nothing remains to pay; any other state stops it.
				if ( !m_bDoingFreeSpins || m_eGameState != GameStates.SHOWING_PAYOUTS || m_i64CreditsToPayout != 0 )
				{
					payoutMusic.Stop();
				}
			}	
		}
		
		public override void UpdateSlot ()
		{
			base.UpdateSlot();
			
			// payoutMusic is advanced only when insta spins are off.
			if( !bInstaSpinsEnabled && payoutMusic != null ) {
				payoutMusic.Update(isPaused, hasFocus);
			}
		}
		
		/// <summary>
		/// Runs the slot update, then broadcasts dashboard state every frame. During free spins the
		/// reported win is m_i64FreeSpinWinAmount plus iFreeSpinWinOffset; otherwise it is
		/// m_iWinAmount.
		/// </summary>
		public override void UpdateGame ()
		{	
			UpdateSlot();
			
			SlotEventDispatcher.Broadcast( new SlotEventDashInfo
                (m_iPaylinesBetCount,
                m_iBetPerLine,
                GetTotalBetAmount(),
                m_iCredits,
                (m_bDoingFreeSpins) ? m_i64FreeSpinWinAmount + iFreeSpinWinOffset : m_iWinAmount,
                m_iNumberOfFreeSpins,
                (!bInputDisabled && m_eRenderState == RenderStates.SHOWING_REELS),
                (m_eRenderState == RenderStates.SHOWING_REELS),
                false,
                m_strEncouragementText,
                 (!m_bDoingSkillStop),
                 (!bInputDisabled && OkToFireCashOut() && m_eRenderState == RenderStates.SHOWING_REELS),
                 (m_eGameState == GameStates.SPINNING_REELS)));
		}
		#endregion
		
	}

}
