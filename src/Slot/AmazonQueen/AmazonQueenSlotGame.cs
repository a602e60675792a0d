/*
 * Defines the Amazon Queen five-reel slot on top of the deluxe slot base class. Init and the asset
 * callbacks load one asset bundle, build textures, tile maps and sprites from its JSON atlas data,
 * and hand symbol numbering, pays and reel strips to the nested math model. During play,
 * HandleReelLandedEvent drives bonus landing animations, reel anticipation and the expanding
 * gorilla overlays. AddPrePayBonusRoundsToQueue turns three to five bonus symbols into free spins.
 * The render overrides then draw symbols, bonus overlays and payline highlights using the shared
 * reel transform (xTransPos, yTransPos, xTransScale, yTransScale). Several flags and timers carry
 * state between the landing handler, the state updates and the renderers: once, transitionTimer,
 * iNumberBonusTriggers and the sprite fade levels.
 */
using UnityEngine;
using System.Collections;

namespace RENNOTIA.Foundation.Slot.AmazonQueen
{
	// Stores all the variables and methods that define Amazon Queen.
	public class AmazonQueenSlotGame : WMSGPlusDeluxeSlotGame
	{
		/// <summary>
		/// When true, a reel only shows its expanding overlay if tmpExpansionNeeded marks it in
		/// HandleReelLandedEvent, and the anticipation that would follow reel 2 is skipped.
		/// </summary>
		public bool bUseQueenOfTheWild;

        /// <summary>
        /// Math layer for this game. Concrete subclasses fill reel probabilities, free-spin
        /// probabilities and the pay table, and this class adds the mapping from game symbols to
        /// math symbols.
        /// </summary>
        public abstract class AmazonQueenMathClass : PhantomMathModel
        {
            /// <summary>
            /// Called with the game's reel array after the reels exist, so InitReels must already
            /// have run.
            /// </summary>
            public abstract void InitReelProbs( SlotReel[] slotReels );
            public abstract void InitFreeSpinReelProbs( SlotReel[] slotReels );
            public abstract void InitSymbolPays( int[,] symbolPays );

            /// <summary>
            /// Takes the game's table of (symbol, number) pairs. The numbers count each set on its
            /// own: the base symbols 1 to 11 stand for the math's bonus, wild and SYMBOL_A to
            /// SYMBOL_I; the free-spin symbols 1 to 8 for FS_SYMBOL_B to FS_SYMBOL_I. The free-spin
            /// wild, bonus and first symbol, which the game draws with no art of their own, show
            /// their base partners. This reading of the numbers is made for this build.
            /// </summary>
            public new void SetSymbolImageIndices( int[] pairs )
            {
                // Numbers 1 and 2 pick from this array in order, so number 1 means the bonus and
                // number 2 the wild; every larger number counts on from SYMBOL_A.
                int[] baseIds = { (int)BaseMathSymbols.SYMBOL_BONUS, (int)BaseMathSymbols.SYMBOL_WILD };
                // Walks the table two entries at a time, so the array must have an even length or
                // pairs[i + 1] runs past its end.
                for( int i = 0; i < pairs.Length; i += 2 )
                {
                    int symbol = pairs[i];
                    int number = pairs[i + 1];
                    // The split uses the game symbol, not the number: values 0 to 10 are below
                    // BASE_SYMBOL_COUNT (11) and go to the base set, while 11 and up go to the
                    // free-spin set.
                    if( symbol < BASE_SYMBOL_COUNT )
                    {
                        // Numbers start at 1; a 0 would index baseIds at -1 and throw. Example:
                        // the pair (2, 3) has number 3 above the array length 2, so id = SYMBOL_A
                        // + 3 - 1 - 2 = SYMBOL_A. The pair (1, 2) gives baseIds[1], the wild.
                        int id = number <= baseIds.Length ? baseIds[number - 1] : (int)BaseMathSymbols.SYMBOL_A + number - 1 - baseIds.Length;
                        symbolImageIndices[id] = symbol;
                        // Each of these three math symbols copies its image to a free-spin
                        // partner, so the free-spin set shows the same image as the base symbol.
                        if( id == (int)BaseMathSymbols.SYMBOL_BONUS )
                            symbolImageIndices[(int)BaseMathSymbols.FS_SYMBOL_BONUS] = symbol;
                        else if( id == (int)BaseMathSymbols.SYMBOL_WILD )
                            symbolImageIndices[(int)BaseMathSymbols.FS_SYMBOL_WILD] = symbol;
                        else if( id == (int)BaseMathSymbols.SYMBOL_A )
                            symbolImageIndices[(int)BaseMathSymbols.FS_SYMBOL_A] = symbol;
                    }
                    else
                    {
                        // Free-spin numbers count past FS_SYMBOL_A without any slot for the bonus
                        // and wild. Example: the pair (11, 1) writes image 11 at FS_SYMBOL_A + 1,
                        // and number 8 writes at FS_SYMBOL_A + 8.
                        symbolImageIndices[(int)BaseMathSymbols.FS_SYMBOL_A + number] = symbol;
                    }
                }
            }
        };       

	    /// <summary>
	    /// Used by InitMathModel, InitSymbolPays, SetReelProbs and SetFreeSpinReelProbs, so it must
	    /// be assigned before Init and InitMathModel run.
	    /// </summary>
	    public AmazonQueenMathClass mathModel;

	    protected	Texture2D	[] JsonAlphaTexture = new Texture2D[7];
	    protected	string 		[] JsonAlphaText = new string[7];
	    protected	Texture2D	[] JsonTexture = new Texture2D[4];
	    protected	string 		[] JsonText = new string[4];
		
    	// Symbol Constants
    	public const int	AMAZON_QUEEN_SYMBOL_BONUS	            = 0;
        public const int	AMAZON_QUEEN_SYMBOL_WILD	            = AMAZON_QUEEN_SYMBOL_BONUS + 1;
        public const int	AMAZON_QUEEN_SYMBOL_GORILLA	            = AMAZON_QUEEN_SYMBOL_WILD + 1;
        public const int	AMAZON_QUEEN_SYMBOL_TIGER	            = AMAZON_QUEEN_SYMBOL_GORILLA + 1;
        public const int	AMAZON_QUEEN_SYMBOL_PARROT	            = AMAZON_QUEEN_SYMBOL_TIGER + 1;
        public const int	AMAZON_QUEEN_SYMBOL_SNAKE	            = AMAZON_QUEEN_SYMBOL_PARROT + 1;
        public const int	AMAZON_QUEEN_SYMBOL_FRUIT	            = AMAZON_QUEEN_SYMBOL_SNAKE + 1;
        public const int	AMAZON_QUEEN_SYMBOL_SPADE	            = AMAZON_QUEEN_SYMBOL_FRUIT + 1;
        public const int	AMAZON_QUEEN_SYMBOL_HEART	            = AMAZON_QUEEN_SYMBOL_SPADE + 1;
        public const int	AMAZON_QUEEN_SYMBOL_CLUB	            = AMAZON_QUEEN_SYMBOL_HEART + 1;
        public const int	AMAZON_QUEEN_SYMBOL_DIAMOND	            = AMAZON_QUEEN_SYMBOL_CLUB + 1;
		/// <summary>
		/// Base symbols run from 0 to 10, so this count is 11. GetSymbolCount returns it outside
		/// free spins, and SetSymbolImageIndices uses it to split the table.
		/// </summary>
		protected const int BASE_SYMBOL_COUNT                       = AMAZON_QUEEN_SYMBOL_DIAMOND + 1;

		/// <summary>
		/// Free-spin symbols continue straight after the base set, from 11 to 18. This lets one
		/// 19-entry animatingSymbols array hold both sets by symbol value.
		/// </summary>
		public const int	AMAZON_QUEEN_SYMBOL_FS_TIGER	        = 11;
        public const int	AMAZON_QUEEN_SYMBOL_FS_PARROT	        = AMAZON_QUEEN_SYMBOL_FS_TIGER + 1;
        public const int	AMAZON_QUEEN_SYMBOL_FS_SNAKE	        = AMAZON_QUEEN_SYMBOL_FS_PARROT + 1;
        public const int	AMAZON_QUEEN_SYMBOL_FS_FRUIT	        = AMAZON_QUEEN_SYMBOL_FS_SNAKE + 1;
        public const int	AMAZON_QUEEN_SYMBOL_FS_SPADE	        = AMAZON_QUEEN_SYMBOL_FS_FRUIT + 1;
        public const int	AMAZON_QUEEN_SYMBOL_FS_HEART	        = AMAZON_QUEEN_SYMBOL_FS_SPADE + 1;
        public const int	AMAZON_QUEEN_SYMBOL_FS_CLUB	            = AMAZON_QUEEN_SYMBOL_FS_HEART + 1;
        public const int	AMAZON_QUEEN_SYMBOL_FS_DIAMOND	        = AMAZON_QUEEN_SYMBOL_FS_CLUB + 1;
        /// <summary>
        /// 18 - 11 + 1 = 8 free-spin symbols. The total symbol count below is FS_DIAMOND + 1 = 19,
        /// which sizes animatingSymbols and the math table.
        /// </summary>
        protected const int FREESPIN_SYMBOL_COUNT                   = AMAZON_QUEEN_SYMBOL_FS_DIAMOND - AMAZON_QUEEN_SYMBOL_FS_TIGER + 1;
		
        // Total number of symbols in the game
        protected const int AMAZON_QUEEN_SYMBOL_MAX_SYMBOL_ENUM     = AMAZON_QUEEN_SYMBOL_FS_DIAMOND + 1;

		// Game States
		protected const int AMAZON_QUEEN_INITIAL_STATE				= 0;
		
		/// <summary>
		/// Copied into the base class's counters by InitPreAssetVariables.
		/// </summary>
		protected const int AMAZON_QUEEN_NUMBER_OF_COUNTER_LOOPS	= 3;
		protected const int AMAZON_QUEEN_NUMBER_OF_SMALL_PAY_SOUNDS	= 8;
		protected const int	AMAZON_QUEEN_NUMBER_OF_BONUS_TRIGGERS	= 3;	
		
        /// <summary>
        /// Unique id stored in the BonusInformation that AddPrePayBonusRoundsToQueue queues, and
        /// the only id GetBonusStatsName knows.
        /// </summary>
        public const int	AMAZON_QUEEN_BONUS_FREE_SPIN	        = 0;	


        /// <summary>
        /// Returns the stats label for a bonus id. Any id other than AMAZON_QUEEN_BONUS_FREE_SPIN
        /// gets an empty string.
        /// </summary>
        public static string GetBonusStatsName( int iUniqueID )
        {
            switch( iUniqueID )
            {
                case AMAZON_QUEEN_BONUS_FREE_SPIN:			return "Free Spins";
            }
            return string.Empty;
        }
        
		/// <summary>
		/// Reset to the initial state by InitPreAssetVariables.
		/// </summary>
		protected int				m_eSubGameState							= AMAZON_QUEEN_INITIAL_STATE;
		
		// Initialize class variables
		protected bool				keepSpinning							= false;
		/// <summary>
		/// Holds the time at which three or more bonus symbols were seen when the last reel landed.
		/// UpdateFreeSpinsTriggeredState waits 1250 ms past it before showing the award.
		/// </summary>
		protected float				transitionTimer							= 0.0f;

		/// <summary>
		/// Built in InitAllOtherAssets. Used for payout and paybox drawing while payouts are shown,
		/// whereas the base paylineRenderer draws the solid lines during betting.
		/// </summary>
		protected WMSGPlusDeluxePaylineRenderer	paylineDeluxeRenderer;
		protected Texture2D			reelStrips;
		protected PhantomTexture	ptReelStrips;
		protected PhantomSprite		psReelStrips;
		protected Texture2D			torvovanAtlasTextureWide;
		protected PhantomTexture	torvovanAtlasWide;
		protected PhantomTexture	ptBonusAnims000;
		protected PhantomTexture	ptBonusAnims001;
		protected PhantomTexture	ptBonusAnims002;
		protected PhantomTexture	ptBonusAnims003;
		protected PhantomTexture	ptAmazonQueenExpanding2Tall000;
		protected PhantomTexture	ptAmazonQueenExpanding2Tall001;
		protected PhantomTexture	ptAmazonQueenExpanding3Tall000;
		protected PhantomTexture	ptAmazonQueenExpanding3Tall001;
		protected PhantomTexture	ptSmallBonusAndWild000;
		protected PhantomTexture	Help1;
		protected PhantomTexture	Help2;
		protected PhantomTexture	Help3;
		protected PhantomTexture	Help4;
		protected PhantomSample		BonusEndORCH;
		protected PhantomSample		BonusIntroORCH;
		protected PhantomSample		BonusTriggerSpinner;
		protected PhantomSample		BonusTuneORCH;
		protected PhantomSample		AmazonQueenExpandingWild;
		private PhantomJSONData		jsonData;
		protected PhantomTileMap	m_pSymbolBasicAnim;
		protected PhantomTileMap	m_pSymbolFreeSpin;
		protected bool				bShowFreeSpinsReelPlate;
		protected Texture2D			symbolsTexture1;
		/// <summary>
		/// One-shot guard for the free-spins award screen. UpdateFreeSpinsTriggeredState clears it
		/// after the first pass, and TransitionOutOfFreeSpins sets it again for the next trigger.
		/// </summary>
		protected bool				once									= true;
		/// <summary>
		/// One overlay per reel: the 2-tall sprite covers two stacked gorillas, and the 3-tall
		/// sprite covers a full reel of them.
		/// </summary>
		protected PhantomSprite[]	m_pSymbolExpandAmazonQueen2Sprite		= new PhantomSprite[5];
		protected PhantomSprite[]	m_pSymbolExpandAmazonQueen3Sprite		= new PhantomSprite[5];

		/// <summary>
		/// Starting value only; InitPhantomSprites replaces it with a larger rect centred on the
		/// screen.
		/// </summary>
		protected PhantomRect		ctsbDrawRect							= PhantomUtil.CreateRectFromCenterCoord( 0.5f, 0.4f, 0.22890624f, 0.23333333f );
		/// <summary>
		/// The three extraction rects sit side by side in one texture, each 0.288 wide: basic at x
		/// 0, hover at 0.288 and click at 0.576.
		/// </summary>
		protected PhantomRect		ctsbExtrRectBasic						= new PhantomRect( 0.0f, 			0.0f, 0.28808594f, 0.34179688f );
		protected PhantomRect		ctsbExtrRectHover						= new PhantomRect( 0.28808594f, 	0.0f, 0.28808594f, 0.34179688f );
		protected PhantomRect		ctsbExtrRectClick						= new PhantomRect( 0.5761719f, 	0.0f, 0.28808594f, 0.34179688f );
		
		public override void Awake()
		{
			base.Awake();
		}
		
		// Initialize asset-related stuff
		public override void Init()
		{
			// The base Init runs first so that the shared arrays such as slotReels and symbolPays
			// exist before this game fills them.
			base.Init();
			
			// Order matters: pays first, then InitReels creates the reel objects, and only then
			// can InitReelProbs hand those reels to the math model.
			InitSymbolPays();
			InitReels();
			InitReelProbs();
            
            // Integer Random.Range excludes its upper bound, so reel 0 starts somewhere in 0 to
            // 32, reel 1 in 0 to 65, and so on. These ranges are fixed numbers, not read from the
            // reels.
            slotReels[0].SetReelPosition(UnityEngine.Random.Range(0, 33));
    			slotReels[1].SetReelPosition(UnityEngine.Random.Range(0, 66));
    			slotReels[2].SetReelPosition(UnityEngine.Random.Range(0, 42));
    			slotReels[3].SetReelPosition(UnityEngine.Random.Range(0, 34));
    			slotReels[4].SetReelPosition(UnityEngine.Random.Range(0, 77));
			
			// Runs after the random start positions are set.
			SetSavedReels();
			
			// InitBonusCoords has an empty body in this class, so both calls to it leave state
			// unchanged.
			InitBonusCoords();
		}
        
      protected override void InitRevInfo()
      {
          revKeywordSubstitionIdString = "$Id: AmazonQueenSlotGame.cs 9028 2013-02-19 22:42:45Z devuser $:";
          PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "File's Last Change: " + GetLastRevInfo());
      }
		
		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			InitCoords();
			// Coordinates are set up before any assets load, because this runs in the pre-asset
			// phase.
			InitBonusCoords();
			
			m_eSubGameState							= AMAZON_QUEEN_INITIAL_STATE;
			
			// Set to 19 here as well as in InitAnimatingTileMaps, so the count is right before the
			// animating array is built.
			animatingSymbolCount					= AMAZON_QUEEN_SYMBOL_MAX_SYMBOL_ENUM;
			// All 40 paylines are bet by default. HandleReelLandedEvent walks m_iPaylinesBetCount
			// lines when it looks for gorilla runs.
			m_iNumberOfPaylines						= 40;
			// Five paychart pages, matching the indices 0 to 4 that RenderPaycharts draws.
			m_iNumberOfPaycharts					= 5;
			m_iPaylinesBetCount						= 40;
			m_iBetPerLine 							= FiveReelSlotGame.CONFIG_defaultBetPerLine;
			m_bDoingFreeSpins						= false;
			m_iNumberOfSmallPaySounds				= AMAZON_QUEEN_NUMBER_OF_SMALL_PAY_SOUNDS;
			m_iNumberOfNormalPayCounterLoops		= AMAZON_QUEEN_NUMBER_OF_COUNTER_LOOPS;

			// The paychart rect and its three buttons are given as centre coordinates with width
			// and height, all in screen fractions.
			paychartDrawRect						= PhantomUtil.CreateRectFromCenterCoord( 0.5000000f, 0.423611115f, 0.703125000f, 0.854166746f );

			paychartPrevButtonRect										= PhantomUtil.CreateRectFromCenterCoord( 0.388281256f, 0.652083337f, 0.0984374955f, 0.0708333328f );
			paychartReturnButtonRect										= PhantomUtil.CreateRectFromCenterCoord( 0.500781238f, 0.652083337f, 0.0968749970f,  0.0874999985f);
			paychartNextButtonRect										= PhantomUtil.CreateRectFromCenterCoord( 0.613281250f, 0.652083337f, 0.0984374955f, 0.0708333328f );
		}
		
		// Initialize the math model for this game
		public override void InitMathModel()
		{
            // With an initializer, C# requires a constant array size equal to the number of values
            // listed. The 19 pairs here therefore fix the size at 38, and a new symbol needs both
            // a constant and a pair.
            var pairs = new int[ SLOT_REEL_MODEL_INT_PAIRS_SIZE*AMAZON_QUEEN_SYMBOL_MAX_SYMBOL_ENUM ]
            { 
				AMAZON_QUEEN_SYMBOL_BONUS,				1,
				AMAZON_QUEEN_SYMBOL_WILD,				2,
				AMAZON_QUEEN_SYMBOL_GORILLA,			3,
				AMAZON_QUEEN_SYMBOL_TIGER,				4,
				AMAZON_QUEEN_SYMBOL_PARROT,				5,
				AMAZON_QUEEN_SYMBOL_SNAKE,				6,
				AMAZON_QUEEN_SYMBOL_FRUIT,				7,
				AMAZON_QUEEN_SYMBOL_SPADE,				8,
				AMAZON_QUEEN_SYMBOL_HEART,				9,
				AMAZON_QUEEN_SYMBOL_CLUB,				10,
				AMAZON_QUEEN_SYMBOL_DIAMOND,			11,

				AMAZON_QUEEN_SYMBOL_FS_TIGER,			1,
				AMAZON_QUEEN_SYMBOL_FS_PARROT,			2,
				AMAZON_QUEEN_SYMBOL_FS_SNAKE,			3,
				AMAZON_QUEEN_SYMBOL_FS_FRUIT,			4,
				AMAZON_QUEEN_SYMBOL_FS_SPADE,			5,
				AMAZON_QUEEN_SYMBOL_FS_HEART,			6,
				AMAZON_QUEEN_SYMBOL_FS_CLUB,			7,
				AMAZON_QUEEN_SYMBOL_FS_DIAMOND,			8
		    };

            // The numbers restart at 1 for the free-spin block; SetSymbolImageIndices tells the
            // two blocks apart by the symbol value.
            mathModel.SetSymbolImageIndices( pairs );
		}
		
		// Initialize the symbol pay chart information
		public override void InitSymbolPays()
		{
			// The base call prepares the rank and pay arrays before this game overwrites the ranks
			// of its eight ranked symbols.
			base.InitSymbolPays();

			// Gorilla to club take the card ranks A down to 7, in value order.
			iSymbolRank[AMAZON_QUEEN_SYMBOL_GORILLA]	= WM_SYMBOL_RANK_A;
			iSymbolRank[AMAZON_QUEEN_SYMBOL_TIGER]		= WM_SYMBOL_RANK_K;
			iSymbolRank[AMAZON_QUEEN_SYMBOL_PARROT] 	= WM_SYMBOL_RANK_Q;
			iSymbolRank[AMAZON_QUEEN_SYMBOL_SNAKE] 		= WM_SYMBOL_RANK_J;
			iSymbolRank[AMAZON_QUEEN_SYMBOL_FRUIT] 		= WM_SYMBOL_RANK_10;
			iSymbolRank[AMAZON_QUEEN_SYMBOL_SPADE] 		= WM_SYMBOL_RANK_9;
			iSymbolRank[AMAZON_QUEEN_SYMBOL_HEART] 		= WM_SYMBOL_RANK_8;
			iSymbolRank[AMAZON_QUEEN_SYMBOL_CLUB] 		= WM_SYMBOL_RANK_7;

            // The math model writes the pay table straight into the shared symbolPays array.
            mathModel.InitSymbolPays( symbolPays );
		}
		
		/////////////////////////////////////////////////////////////////
		// Asset Loading Functions
		/////////////////////////////////////////////////////////////////		
		// Add methods to the queue for init asset bundles.
        private PhantomAssetBundle bundle;
		public override void AddInitAssetBundlesMethods()
		{
			base.AddInitAssetBundlesMethods();
			
			// Queues the coroutine rather than running it, so the bundle loads over several frames
			// inside the init queue.
			InitCoroutineQueue.Add( InitAssetBundles() );
		}
		
		/// <summary>
		/// Initializes the asset bundles.
		/// </summary>
		private IEnumerator InitAssetBundles()
		{
            // Creates a fresh bundle each time and keeps it in a field, because FlushAllTextures
            // later calls Flush on it.
            bundle = new PhantomAssetBundle();
			bundle.Init( "AmazonQueen.unity3d", AmazonQueenBundleVersion ); 

            // Yields one frame at a time until the bundle can load; without this wait the Load
            // calls below would run too early.
            while( !bundle.ReadyForLoad() )
            {    
                yield return null;
            }

			string [] jsonFilenameArray = new string []
			{
				"AmazonQueen0",
				"AmazonQueen1",
				"AmazonQueen2",
				"AmazonQueen3",
				"AmazonQueen4",
				"AmazonQueen5",					
				"AmazonQueen_A0",
				"AmazonQueen_A1",
				"AmazonQueen_A2",
				"AmazonQueen_A3",
				"AmazonQueen_A4",
				"AmazonQueen_A5",	
				"AmazonQueen_A6"
			};

			Texture2D [] textureArray = new Texture2D[ jsonFilenameArray.Length ];           
			// Loads one atlas texture per frame, in the same order as the names, because
			// PhantomJSONData.Load pairs each name with the texture at the same index.
			for( int looper = 0 ; looper < jsonFilenameArray.Length ; ++looper )
            {
				textureArray[ looper ] = bundle.Load<Texture2D>( jsonFilenameArray[ looper ] );                
                yield return null;
            }
			
            // jsonData feeds InitPhantomTextures and InitPhantomTileMaps (help pages, symbols,
            // bonus and expanding animations), so those steps depend on this coroutine having
            // finished.
            jsonData = new PhantomJSONData();
            jsonData.Load( bundle, jsonFilenameArray, string.Empty, textureArray );             
            yield return null;

			// The free-spin reel plate reuses the base plate texture, so both modes show the same
			// plate.
			reelPlateTexture					= bundle.Load<Texture2D>( "QotW_ReelPlate" );
            freeSpinReelPlateTexture            = reelPlateTexture;
            reelStrips				            = bundle.Load<Texture2D>( "Base_Reel_Background" );
            payglass5Texture		            = bundle.Load<Texture2D>( "Help5" );
	
			BonusEndORCH						= new PhantomSample();
			BonusEndORCH.LoadSound( bundle, "BonusEndQueenOfTheWild" );
			BonusIntroORCH						= new PhantomSample();
			BonusIntroORCH.LoadSound( bundle, "BonusIntroQueenOfTheWild" );
			BonusTriggerSpinner					= new PhantomSample();
			BonusTriggerSpinner.LoadSound( bundle, "BonusIntroHITQueenOfTheWild" );
			AmazonQueenExpandingWild			= new PhantomSample();
			AmazonQueenExpandingWild.LoadSound( bundle, "ExpandingWildQueenOfTheWild" );
			
			// Stored in the base class's free-spin music field. GetFreeSpinMusicSoundFilename
			// returns it, and UpdateTransitionOutOfFreeSpinMode stops it.
			m_pSampleFreeSpinMusic				= new PhantomSample();
			m_pSampleFreeSpinMusic.LoadSound( bundle, "BonusTuneQueenOfTheWild" );

			// Unload comes after every asset and sound has been taken from the bundle.
			bundle.Unload();

			// Signals the init queue that this coroutine is done, so the next queued step can
			// start.
			InitCoroutineQueue.EndInitCoroutine();
		}
		
		// Initialize phantom texture
		public override void InitPhantomTextures()
		{
			base.InitPhantomTextures();
			
			// The inner and outer paybox textures share one size, 0.140625 by about 0.229 of the
			// screen.
			torvovanInnerPaybox							= new PhantomTexture( torvovanInnerPayboxTexture, .140625f, .2291666716f );
			torvovanOuterPaybox							= new PhantomTexture( torvovanOuterPayboxTexture, .140625f, .2291666716f );
			
			// The source rect uses 0.925 by 0.973 of the reel strip texture.
			ptReelStrips							= new PhantomTexture( reelStrips, 0.7398437f, 0.69166666f, new PhantomRect( 0.0f, 0.0f, 0.9248047f, 0.972656250f ) );
			
			PhantomPoint reelPlateSize				= new PhantomPoint();
			
			// Reel plate size depends on the slot layout type, and the fifth help page is scaled
			// to it.
			reelPlateSize.x							= SlotUtilityFunctions.GetReelPlateDrawWidth( m_eSlotType );
			reelPlateSize.y							= SlotUtilityFunctions.GetReelPlateDrawHeight( m_eSlotType );

			// Pages 1 to 4 come from named frames in the JSON atlas at a 1280 by 720 reference
			// size, and they become paychart pages 0 to 3.
			Help1									= new PhantomTexture( jsonData, "Help1_Amazon_Mobile", 1280, 720 );
			Help2									= new PhantomTexture( jsonData, "Help2_Amazon_Mobile", 1280, 720 );
			Help3									= new PhantomTexture( jsonData, "Help3_Amazon_Mobile", 1280, 720 );
			Help4									= new PhantomTexture( jsonData, "Help4_Amazon_Mobile", 1280, 720 );
			
			payglass1Drawable						= Help1;
			payglass2Drawable						= Help2;
			payglass3Drawable						= Help3;
			payglass4Drawable						= Help4;
			// The source rect width 600/640 = 0.9375 crops the Help5 texture horizontally.
			payglass5Drawable						= new PhantomTexture( payglass5Texture, reelPlateSize.x, reelPlateSize.y, new PhantomRect(0, 0, 600.0f/640.0f, 0.585937500f ) );
		}
		
		// Initialize phantom tile maps
		protected PhantomTileMap BonusAnims;
		protected PhantomTileMap AmazonQueenExpanding2Tall;
		protected PhantomTileMap AmazonQueenExpanding3Tall;
		protected PhantomTileMap m_pSymbolWildAnim;
	
		public override void InitPhantomTileMaps()
		{
			base.InitPhantomTileMaps();
			// Cleared here, so the null value is what InitAllOtherAssets passes into the deluxe
			// payline renderer.
			torvovanPaylineAnimationTileMap				= null;
			// The anticipation animation is cut from a 1024 by 1024 texture into 202 by 341 frames
			// on a 5 by 3 grid.
			anticipationTileMap						= new PhantomTileMap( anticipationTexture, 0.1890625f, 0.76111114f, 202.0f, 341.0f, 5, 3, 0, 1024.0f, 1024.0f );

            // Bonus and expanding animations are looked up by frame name in the JSON atlas loaded
            // by InitAssetBundles.
            BonusAnims                              = new PhantomTileMap( jsonData, "BonusAnims", 1280, 720 );
			AmazonQueenExpanding2Tall				= new PhantomTileMap( jsonData, "H1Anim2Tall", 1280, 720 );
			AmazonQueenExpanding3Tall				= new PhantomTileMap( jsonData, "H1Anim3Tall", 1280, 720 );
	
			// Both symbol sheets get the same extra scale factors (about 1.011 and 1.013).
			m_pSymbolBasicAnim						= new PhantomTileMap( jsonData, "Symbols" , 1280, 720, 1.0114943f, 1.0125786f );
			m_pSymbolFreeSpin						= new PhantomTileMap( jsonData, "FreeSpinSymbols" , 1280, 720, 1.0114943f, 1.0125786f );
			m_pSymbolWildAnim						= new PhantomTileMap( jsonData, "WildAnim", 1280, 720 );
		}
		
		// Initialize animating tile maps
		public override void InitAnimatingTileMaps()
		{
			base.InitAnimatingTileMaps();
	
			// One entry per symbol value 0 to 18, so base and free-spin symbols can be indexed
			// directly by their constants.
			animatingSymbols						= new AnimatingTileMap[ AMAZON_QUEEN_SYMBOL_MAX_SYMBOL_ENUM ];
			animatingSymbolCount					= AMAZON_QUEEN_SYMBOL_MAX_SYMBOL_ENUM;
	
			// Each entry takes the symbol sheet, an optional second tile map, a tile number, two
			// further integers and 16.0f. Where a symbol constant appears in the tile slot, only
			// its value counts: for example AMAZON_QUEEN_SYMBOL_FS_SPADE passes 15 and
			// AMAZON_QUEEN_SYMBOL_FRUIT passes 6.
			animatingSymbols[ AMAZON_QUEEN_SYMBOL_BONUS ]	= new AnimatingTileMap( m_pSymbolBasicAnim, null,			AMAZON_QUEEN_SYMBOL_BONUS,		0,	 0, 16.0f );
			// The wild alone gets a second tile map (WildAnim) and a nonzero fifth argument, 22.
			animatingSymbols[ AMAZON_QUEEN_SYMBOL_WILD ]	= new AnimatingTileMap( m_pSymbolBasicAnim, m_pSymbolWildAnim,			AMAZON_QUEEN_SYMBOL_FS_DIAMOND,	0,	22, 16.0f );
			animatingSymbols[ AMAZON_QUEEN_SYMBOL_GORILLA ]	= new AnimatingTileMap( m_pSymbolBasicAnim, null,			1,	0,	0, 16.0f );
			animatingSymbols[ AMAZON_QUEEN_SYMBOL_TIGER ]	= new AnimatingTileMap( m_pSymbolBasicAnim, null,			2,		0,	0, 16.0f );
			animatingSymbols[ AMAZON_QUEEN_SYMBOL_PARROT ]	= new AnimatingTileMap( m_pSymbolBasicAnim, null,			AMAZON_QUEEN_SYMBOL_FS_SPADE,	0,	0, 16.0f );
			animatingSymbols[ AMAZON_QUEEN_SYMBOL_SNAKE ]	= new AnimatingTileMap( m_pSymbolBasicAnim, null,			AMAZON_QUEEN_SYMBOL_FS_HEART,	0,	0, 16.0f );
			animatingSymbols[ AMAZON_QUEEN_SYMBOL_FRUIT ]	= new AnimatingTileMap( m_pSymbolBasicAnim, null,			AMAZON_QUEEN_SYMBOL_FS_CLUB,	0,	0, 16.0f );
			animatingSymbols[ AMAZON_QUEEN_SYMBOL_SPADE ]	= new AnimatingTileMap( m_pSymbolBasicAnim, null,			3,	0,	0, 16.0f );
			animatingSymbols[ AMAZON_QUEEN_SYMBOL_HEART ]	= new AnimatingTileMap( m_pSymbolBasicAnim, null,			AMAZON_QUEEN_SYMBOL_FRUIT,		0,	0, 16.0f );
			animatingSymbols[ AMAZON_QUEEN_SYMBOL_CLUB ]	= new AnimatingTileMap( m_pSymbolBasicAnim, null,			9,	0,	0, 16.0f );
			animatingSymbols[ AMAZON_QUEEN_SYMBOL_DIAMOND ]	= new AnimatingTileMap( m_pSymbolBasicAnim, null,			AMAZON_QUEEN_SYMBOL_FS_PARROT,		0, 	0, 16.0f );
	
			// Free-spin symbols draw from the FreeSpinSymbols sheet. InitAnimatingTileMapsOnFocus
			// must rebind these same sheets in the same way.
			animatingSymbols[ AMAZON_QUEEN_SYMBOL_FS_TIGER ]	= new AnimatingTileMap( m_pSymbolFreeSpin, null, 2,	0,	0, 16.0f );
			animatingSymbols[ AMAZON_QUEEN_SYMBOL_FS_PARROT ]	= new AnimatingTileMap( m_pSymbolFreeSpin, null, AMAZON_QUEEN_SYMBOL_FS_SPADE,	0,	0, 16.0f );
			animatingSymbols[ AMAZON_QUEEN_SYMBOL_FS_SNAKE ]	= new AnimatingTileMap( m_pSymbolFreeSpin, null, AMAZON_QUEEN_SYMBOL_FS_HEART,	0,	0, 16.0f );
			animatingSymbols[ AMAZON_QUEEN_SYMBOL_FS_FRUIT ]	= new AnimatingTileMap( m_pSymbolFreeSpin, null, AMAZON_QUEEN_SYMBOL_FS_CLUB,	0,	0, 16.0f );
			animatingSymbols[ AMAZON_QUEEN_SYMBOL_FS_SPADE ]	= new AnimatingTileMap( m_pSymbolFreeSpin, null, 4,	0,	0, 16.0f );
			animatingSymbols[ AMAZON_QUEEN_SYMBOL_FS_HEART ]	= new AnimatingTileMap( m_pSymbolFreeSpin, null, 7,	0,	0, 16.0f );
			animatingSymbols[ AMAZON_QUEEN_SYMBOL_FS_CLUB ]		= new AnimatingTileMap( m_pSymbolFreeSpin, null, 10,	0,	0, 16.0f );
			animatingSymbols[ AMAZON_QUEEN_SYMBOL_FS_DIAMOND ]	= new AnimatingTileMap( m_pSymbolFreeSpin, null, 13,	0,	0, 16.0f );
		}
		
		// Initailize phantom fonts
		public override void InitPhantomFonts()
		{
			base.InitPhantomFonts();
		}
		
		// Initialize phantom texts
		public override void InitPhantomTexts()
		{
			base.InitPhantomTexts();
			
			// Moves the credits-per-line and lines-played texts to positions for this game's
			// layout.
			torvovanCreditsPerLineText.SetAnchorPosition(0.592968762f, 0.928472221f);
			torvovanLinesPlayedText.SetAnchorPosition(0.396874964f, 0.933333337f);
		}
	
        /// <summary>
        /// Indexed [reel, row] over 5 reels and 6 rows, including the rows outside the visible
        /// window. Both grids share the BonusAnims tile map.
        /// </summary>
        protected PhantomSprite[,]  psBonusAnims = new PhantomSprite[5,6];
        protected PhantomSprite[,]  psBonusLandingAnims = new PhantomSprite[5,6];
		// Initialize phantom sprites
		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();
	
			// The reel strip backdrop is centred on the reel plate; RenderReelPlateLayer moves and
			// scales it every frame.
			psReelStrips							= new PhantomSprite( ptReelStrips );
			psReelStrips.SetMidPosition( SlotUtilityFunctions.GetReelPlateMidCoord( m_eSlotType ).x, SlotUtilityFunctions.GetReelPlateMidCoord( m_eSlotType ).y  );
		
			// The larger rect replaces the field's starting value once sprites exist.
			ctsbDrawRect							= PhantomUtil.CreateRectFromCenterCoord( 0.5f, 0.5f, 0.41203123f, 0.42f );
			
			// Every bonus sprite starts fully faded out. They become visible only through the
			// fades and draws in HandleReelLandedEvent and RenderSymbolsLayer.
			for( int looper = 0 ; looper < 5 ; ++looper )
            {
                for( int row = 0 ; row < 6 ; ++row )
                {
				    psBonusAnims[ looper , row ]                        = new PhantomSprite( BonusAnims );
					psBonusAnims[ looper, row ].SetMidPosition( SlotUtilityFunctions.GetSymbolMidPosition( looper, row, m_eSlotType ) );
					psBonusAnims[ looper, row ].SetFadeLevel( 0.0f );
					psBonusLandingAnims[ looper, row ]                  = new PhantomSprite( BonusAnims );
					psBonusLandingAnims[ looper, row ].SetMidPosition( SlotUtilityFunctions.GetSymbolMidPosition( looper, row, m_eSlotType ) );
					psBonusLandingAnims[ looper, row ].SetFadeLevel( 0.0f );
                }
				
				// Expanding overlays start hidden. HandleReelLandedEvent fades them in, and
				// PreSpinCleanUp fades them out again.
				m_pSymbolExpandAmazonQueen2Sprite[ looper ]	= new PhantomSprite( AmazonQueenExpanding2Tall );
				m_pSymbolExpandAmazonQueen2Sprite[ looper ].SetFadeLevel( 0.0f );
				
				m_pSymbolExpandAmazonQueen3Sprite[ looper ]	= new PhantomSprite( AmazonQueenExpanding3Tall );
				m_pSymbolExpandAmazonQueen3Sprite[ looper ].SetFadeLevel( 0.0f );
			}
        }
		
		public override void InitAllOtherAssets()
		{
			base.InitAllOtherAssets();
	
			// This needs torvovanPayline, the paybox textures and m_iNumberOfPaylines, so it has
			// to run after InitPhantomTextures and InitPreAssetVariables.
			paylineDeluxeRenderer = new WMSGPlusDeluxePaylineRenderer( torvovanPayline, torvovanInnerPaybox, torvovanOuterPaybox, torvovanPaylineAnimationTileMap, m_eSlotType, m_iNumberOfPaylines );
	
			// Shifts the play button particle effect left by 0.068 of the screen from wherever the
			// base class placed it.
			PhantomPoint oldPos = playButtonParticleSprite.GetMidPosition();		
			playButtonParticleSprite.SetMidPosition( oldPos.x - 0.068359375f, oldPos.y );
		}
		
		// Return name of file for slot's soundtrack
		public override PhantomSample GetSlotSoundFilename( SoundTypes eSoundType )
		{
			// Every listed type and the fallback return null, so this game supplies none of these
			// sounds.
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
			}
			
			return null;
		}

		/// <summary>
		/// Empty override, so no per-symbol landing sound plays; bonus landing sounds come from
		/// HandleReelLandedEvent instead.
		/// </summary>
		public override void PlaySymbolLandingSound(int reel, int row)
		{

		}
		
		// Return name of file for the storyboard soundtrack
		public override PhantomSample GetStoryboardMusicFilename()
		{
			return null;
		}
		
		// Return name of file for the free spin soundtrack
		public override PhantomSample GetFreeSpinMusicSoundFilename()
		{
			// Returns the sample loaded from the bundle, so it is null until InitAssetBundles has
			// run.
			return m_pSampleFreeSpinMusic;
		}
		
		// Return name of file for the Winning Wild soundtrack
		public override PhantomSample GetWinningWildSoundFilename()
		{
			return null;
		}
		
		// Return name of file for the Double Up For The Big Win soundtrack
		public override PhantomSample GetTriggeredFeatureSoundFilename( int triggeringSymbol )
		{
			return null;		
		}

		// Determine bell dings/second for this game
		public override float GetCounterLoopBeatTime( CreditCounterLoopTypes eType )
		{
			// Beat times per counter loop type; the generic ding and any unlisted type use 125.
			switch( eType )
			{
				case CreditCounterLoopTypes.GENERIC_DING:
					return 125.00f;
				case CreditCounterLoopTypes.NORMAL:
					return 545;
				case CreditCounterLoopTypes.SMALL_JACKPOT:
					return 575;
				case CreditCounterLoopTypes.LARGE_JACKPOT:
					return 526;
				default:
					return 125.00f;
			}
		}
		
		// Return name of file for tally counter loop a certain number of times
		public override PhantomSample GetCounterLoopSFXFilename( CreditCounterLoopTypes eType )
		{
			switch( eType )
			{
				case CreditCounterLoopTypes.NORMAL:
				{
                    return null;
				}
				case CreditCounterLoopTypes.SMALL_JACKPOT:
				{
					return null;
				}
				case CreditCounterLoopTypes.LARGE_JACKPOT:
				{
					return null;
				}
			}
			return null;
		}
		
		// Return name of file for tally end sting a certain number of times
		public override PhantomSample GetStingerSFXFilename( CreditCounterLoopTypes eType )
		{
			switch( eType )
			{
				case CreditCounterLoopTypes.NORMAL:
				{
					return null;
				}
				case CreditCounterLoopTypes.SMALL_JACKPOT:
				{
					return null;
				}
				case CreditCounterLoopTypes.LARGE_JACKPOT:
				{
					return null;
				}
			}
			return null;
		}
		
		// Return name of file for tally counter loop a certain number of times
		public override PhantomSample GetSmallPaySFXFilename()
		{
            return null;
		}

		//need this for the new denominations to work
		public override int GetWildSymbol()
		{
			// The wild value 1 is also what SetAllWinningSymbolsToAnimate and
			// HandleReelLandedEvent compare against.
			return AMAZON_QUEEN_SYMBOL_WILD;
		}
	
		public override bool SymbolIsWild( int symbolType)
		{
			// Any symbol other than the wild falls through to the base class's test.
			if( symbolType == AMAZON_QUEEN_SYMBOL_WILD )
			{
				return true;
			}
			return base.SymbolIsWild(symbolType);
		}

		// Return the symbol which triggers the bonus
		public override int GetScatterSymbol()
		{
			// Returns -1, so this game has no scatter symbol; free spins are instead counted from
			// bonus symbols on the reels.
			return -1;
		}

		// Return the last symbol for Amazon Queen
		public override int GetLastSymbol()
		{
			// Switches between the last base symbol (10) and the last free-spin symbol (18),
			// following m_bDoingFreeSpins.
			if( m_bDoingFreeSpins == true )
			{
				return AMAZON_QUEEN_SYMBOL_FS_DIAMOND;
			} else {
				return AMAZON_QUEEN_SYMBOL_DIAMOND;
			}
		}

		// Return the number of symbols in the symbol set for Amazon Queen
		public override int GetSymbolCount()
		{
			// Returns 8 during free spins and 11 otherwise.
			if( m_bDoingFreeSpins == true )
			{
				return FREESPIN_SYMBOL_COUNT; 
			} else {
				return BASE_SYMBOL_COUNT;
			}
		}

        // Return the encouragement text for Amazon Queen
        public override string GetEncouragementText()
        {
            // Integer Random.Range(0, 13) gives 0 to 12, which matches the 13 entries of the
            // array.
            int reelType = Random.Range(0, 13);

            string[] encouragementStringArray = new string[13]
            {
                "Good Luck",
                "Good Luck",
                "Good Luck",
                "Good Luck",
                "Good Luck",
                "Good Luck",
                "Good Luck",
                "Good Luck",
                "Good Luck",
                "Good Luck",
                "Good Luck",
                "Good Luck",
                "Good Luck",
            };

            return encouragementStringArray[reelType];
        }

        // Renders logo and info banners
        public override void RenderGameLogoAndInfoBanners()
        {
            base.RenderGameLogoAndInfoBanners();
        }
		
		// Initialize coordinates of bonus symbols on the screen during the bonus game
		public override void InitBonusCoords()
        {

        }
		
		public override void TransitionOutOfFreeSpins()
		{
			base.TransitionOutOfFreeSpins();
		
			// Sets once back to true, so the award screen shows again on the next trigger.
			keepSpinning = true;
			once = true;
		}

		protected override void AddPrePayBonusRoundsToQueue( PhantomArrayList<BonusInformation> pQueue )
		{
			// During free spins, bonus symbols add spins to the running total instead of queuing a
			// new bonus round.
			if( m_bDoingFreeSpins == true ) //respin case
            {
				// Three, four or five bonus symbols add 10, 25 or 100 spins, and the retrigger
				// text shows the same number.
				if( GetTotalNumberOfSymbolsOnReels(AMAZON_QUEEN_SYMBOL_BONUS) == 3 )
				{
					AdjustNumberOfFreeSpins( 10, true );
					bonusRetriggerTextSprite.SetText( "10" );
				} 
				else if( GetTotalNumberOfSymbolsOnReels(AMAZON_QUEEN_SYMBOL_BONUS) == 4 )
				{
					AdjustNumberOfFreeSpins( 25, true );
					bonusRetriggerTextSprite.SetText( "25" );
				}
				else if( GetTotalNumberOfSymbolsOnReels(AMAZON_QUEEN_SYMBOL_BONUS) == 5 )
				{
					AdjustNumberOfFreeSpins( 100, true );
					bonusRetriggerTextSprite.SetText( "100" );
					SlotEventDispatcher.Broadcast( new SlotEventSlotSpecialEvent( SlotEventSlotSpecialEvent.FIVE_OF_A_KIND_WIN, 5 ) );
				}
				
				// Shows the retrigger oval and text at full opacity, then queues a fade to 0
				// starting 2000 ms from now and lasting 125 ms.
				if( GetTotalNumberOfSymbolsOnReels(AMAZON_QUEEN_SYMBOL_BONUS) >= 3 )
				{
					ZBELL_03a2.Play();
				
					bonusRetriggerTextSprite.SetFadeLevel( 1 );
					bonusRetriggerOvalSprite.SetFadeLevel( 1 );
					bonusRetriggerTextSprite.QueueFade( PhantomUtil.PhantomGetTimeMS() + 2000, 1.0f, 0.0f, 125 );
					bonusRetriggerOvalSprite.QueueFade( PhantomUtil.PhantomGetTimeMS() + 2000, 1.0f, 0.0f, 125 );
				}	
			}	
			else //normal case
            {
				// Counts other than 3, 4 or 5 leave this at 0, so nothing is queued.
				int numberOfFreeSpins = 0;			
				
				if( GetTotalNumberOfSymbolsOnReels(AMAZON_QUEEN_SYMBOL_BONUS) == 3 )
				{
					numberOfFreeSpins = 10;
				} 
				else if( GetTotalNumberOfSymbolsOnReels(AMAZON_QUEEN_SYMBOL_BONUS) == 4 )
				{
					numberOfFreeSpins = 25;
				}
				else if( GetTotalNumberOfSymbolsOnReels(AMAZON_QUEEN_SYMBOL_BONUS) == 5 )
				{
					numberOfFreeSpins = 100;
				}		
			
				// A five-bonus trigger also broadcasts the five-of-a-kind event, just as it does
				// during free spins.
				if( numberOfFreeSpins > 0 )
				{
					if( GetTotalNumberOfSymbolsOnReels(AMAZON_QUEEN_SYMBOL_BONUS) == 5 )
					{
						SlotEventDispatcher.Broadcast( new SlotEventSlotSpecialEvent( SlotEventSlotSpecialEvent.FIVE_OF_A_KIND_WIN, 5 ) );
					}					
				
					BonusInformation newBonusInfo		= new BonusInformation();
					newBonusInfo.eTaskType				= BonusRoundTasks.FREE_SPINS;
					newBonusInfo.iUniqueID				= AMAZON_QUEEN_BONUS_FREE_SPIN;
					newBonusInfo.line.payboxColor		= SlotUtilityFunctions.GetBonusPayboxColor( m_eSlotType );
					newBonusInfo.line.AddWinningSymbol( AMAZON_QUEEN_SYMBOL_BONUS );
					newBonusInfo.line.winningLineType	= WinningLineTypes.SPECIFIC_SYMBOLS;
				
					// Rows 1 to the layout's row count are the visible window; row 0 is left out.
					// Each visible bonus symbol becomes a symbol of interest for the paybox and
					// highlight drawing.
					for (int reel = 0; reel < 5; ++reel) 
					{    
						for (int row = 1; row < SlotUtilityFunctions.GetSlotRowCount(m_eSlotType)+1; ++row) 
						{
							if (GetSymbolImageIndex(reel, row) == AMAZON_QUEEN_SYMBOL_BONUS) {
                                newBonusInfo.line.AddSymbolOfInterest(reel, row);
							}
						}
					}
					
					newBonusInfo.fTimeToShowTriggered 			= 0;
					// Zero time is spent showing the trigger, and the transition out of the bonus
					// is given 5000 ms.
					newBonusInfo.fTimeToTransitionOutOf 		= 5000.0f;
					newBonusInfo.iFreeSpinCount 				= numberOfFreeSpins;
					newBonusInfo.m_bUsePayoutTaskQueue 			= true;
					newBonusInfo.bNeedsToShowPaylineInfo 		= true;
				
					AddBonusToQueue( newBonusInfo, pQueue );
			
                    // Free-spin music starts as soon as the bonus is queued, before the bonus
                    // round itself runs.
                    StartFreeSpinMusic();
				}
			}
		}
		
        public override void UpdateTransitionOutOfFreeSpinMode()
        {
          base.UpdateTransitionOutOfFreeSpinMode();
		
			// Waits 3000 ms, or 5 ms with insta spins, after m_fStateUpdateTimer before swapping
			// the music.
			float TRANSITION_OUT_X_TIME = 3000;
			
			if( bInstaSpinsEnabled == true )
			{
				TRANSITION_OUT_X_TIME = 5;
			}

			// The swap happens only while the big-win overlay is fully shown and the free-spin
			// music is still playing. Stopping the music makes this true only once.
			if( ( PhantomUtil.PhantomGetTimeMS()-m_fStateUpdateTimer )> TRANSITION_OUT_X_TIME && ( psBig_Win_TallyAwardOverlay.GetFadeLevel() == 1.0f ) &&  m_pSampleFreeSpinMusic.IsPlaying() )
			{
				m_pSampleFreeSpinMusic.Stop();
				BonusEndORCH.Play();
			}	
			
			// In sub-state 2 every expanding overlay is hidden at once, without a fade.
			if( reelSubState == 2 )
			{
				for( int i = 0; i < 5; i++ )
                {
					m_pSymbolExpandAmazonQueen2Sprite[i].SetFadeLevel( 0.0f );
					m_pSymbolExpandAmazonQueen3Sprite[i].SetFadeLevel( 0.0f );	
				}
			}
		}
     
		
		/// <summary>
		/// Updates the payout state.
		/// </summary>
		public override void UpdatePayingOutState()
		{				
			// With insta spins, the whole pending amount is credited at once and the timers are
			// zeroed, so the tally finishes on this pass.
			if( bInstaSpinsEnabled == true )
			{
				m_fCreditPaidOutTimer = 0;
				m_iWinAmount += m_i64CreditsToPayout;
				m_iCredits += m_i64CreditsToPayout;
				m_i64CreditsToPayout = 0;

				m_bShownAllWinningPaylines = true;
				m_fStateUpdateTimer = 0;
			}			
			
			// Steps the tally at most once every 15 ms, measured from the last step.
			if( ( PhantomUtil.PhantomGetTimeMS()-m_fCreditPaidOutTimer )> 15 )
			{
				if( m_i64CreditsToPayout > 0 )
				{
					long reqAmt = m_i64CreditsToPayout;
					// Progress through the count-up is the elapsed time divided by
					// m_fFreeSpinsMusicFadeInDelay, clamped to the range 0 to 1.
					double percentDone = (PhantomUtil.PhantomGetTimeMS() - m_fCreditCounterStartTime ) / m_fFreeSpinsMusicFadeInDelay;
					if( percentDone > 1 )
						percentDone = 1;
					if( percentDone < 0 )
						percentDone = 0;
					
					// With a positive delay, the step is whatever brings the credits up to the
					// time-based target. Otherwise the step is the whole remaining amount.
					if( m_fFreeSpinsMusicFadeInDelay > 0 )
					{
						// Example: start value 1000, win 200, half way through gives a target of
						// 1000 + 0.5 × 200 = 1100. With credits at 1050, the step is 50.
						reqAmt = (long)(( percentDone * m_iCreditCounterWinValue + m_iCreditCounterStartValue ) - m_iCredits);						
					}
					
					if( bInstaSpinsEnabled == false )
					{
						// When less is left than the step, only the remainder is paid, so the
						// tally never passes m_i64CreditsToPayout.
						if( m_i64CreditsToPayout >= reqAmt )
						{
							m_iWinAmount	+= reqAmt;
							m_iCredits		+= reqAmt;
							m_i64CreditsToPayout  -= reqAmt;
						}
						else
						{
							m_iWinAmount	+= m_i64CreditsToPayout;
							m_iCredits		+= m_i64CreditsToPayout;
							m_i64CreditsToPayout = 0;
						}
					} 
					else
					{
						m_iWinAmount += m_i64CreditsToPayout;
						m_iCredits += m_i64CreditsToPayout;
						m_i64CreditsToPayout = 0;
					}
					
					m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
				}
						
	            // Runs once the pending amount reaches 0: the coin spray stops, the win animation
	            // flag clears, and free-spin music resumes if free spins are on.
	            if( m_i64CreditsToPayout == 0 )
				{		
					pCoinSpray.QueueStopAnimation( PhantomUtil.PhantomGetTimeMS() );
					
					bShowingWinAnimation = false;
					
					if (m_bDoingFreeSpins == true) 
					{ 
						ContinueFreeSpinMusic();
					}						
					
					// While not all winning paylines have been shown, the state timer is reset on
					// every pass, so the 2000 ms route below cannot open.
					if (m_bShownAllWinningPaylines == false) 
					{ 
						m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
					}
					
	                if (m_bNeedToCheckPayoutStatus == true) 
					{
						// Checks payout status once the bonus queue is empty, or when 2000 ms have
						// passed since the last state timer update.
						if( m_BonusQueue.Size() == 0 || (PhantomUtil.PhantomGetTimeMS()-m_fStateUpdateTimer )> 2000 )
						{	
	                    	CheckPayoutStatus();					
						}
					}
				}
			
				// Records this step's time for the 15 ms spacing.
				m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
			}
		}

		// Handle Keyboard Input For Coins In/Out/Spin
		public override void HandleBonusInput()
		{

		}
		
		public override void UpdateFreeSpinsTriggeredState()
		{
			// With insta spins there is no extra wait after transitionTimer.
			float waitTime = 1250.0f;
			
			if( bInstaSpinsEnabled == true )
			{
				waitTime = 0;
			}
			
			// Both waits must pass: 1250 ms after transitionTimer, and the current bonus's
			// fTimeToShowTriggered after m_fStateUpdateTimer. Last() on the bonus stack needs at
			// least one bonus on it.
			if( PhantomUtil.PhantomGetTimeMS() - waitTime > transitionTimer &&
    			( PhantomUtil.PhantomGetTimeMS()-m_fStateUpdateTimer	) > m_CurrentBonusStack.Last().fTimeToShowTriggered )
    	    {
				// This block runs once per trigger, because once stays false until
				// TransitionOutOfFreeSpins sets it again.
				if( once == true )
				{
					if( bInstaSpinsEnabled == false )
					{ 
						// Shrinks the reels to half size around the plate's x centre and y 0.53,
						// then shows the spins-awarded text and the click-to-start button in all
						// three states.
						ScaleReels( 0.5f, 0.5f, SlotUtilityFunctions.GetReelPlateMidCoord( m_eSlotType ).x, 0.53000003f );
	                	psBig_Win_GP_AwardText_FreeSpins.SetFadeLevel(1.0f);
		
						psFreeSpinsAwarded.SetText(m_iNumberOfFreeSpins.ToString());
						psFreeSpinsAwarded.SetFadeLevel(1.0f);
						
						psClickToStartButtonBasic.SetFadeLevel(1.0f);
						psClickToStartButtonClick.SetFadeLevel(1.0f);
						psClickToStartButtonHover.SetFadeLevel(1.0f);

						clickable = true;
					} else {
						// Insta spins skip the award screen and go straight to reel sub-state 2.
						reelSubState		= 2;
					}
					
					once = false;
				}
				
				// The base update runs on every pass once the waits are over, not only on the
				// first.
				base.UpdateFreeSpinsTriggeredState();
			}
		}
		
		// Counter for number of bonus symbols that triggered the bonus game
		protected int			iNumberBonusTriggers					= 0;
			
		public override void InitFreeSpinsTriggered()
		{
			base.InitFreeSpinsTriggered();

			BonusIntroORCH.Play();
		}
		
		// Renders the background 
		public override void RenderReelPlateLayer()
        {
          base.RenderReelPlateLayer();
			
			psReelStrips.SetMidPosition( xTransPos, yTransPos );
			psReelStrips.SetXScale(xTransScale);
			psReelStrips.SetYScale(yTransScale);
			psReelStrips.Draw();

		}
		
		public override int GetFreeSpinSymbol()
		{
			return AMAZON_QUEEN_SYMBOL_BONUS; 
		}

		public PhantomSample GetCurrentBonusTrigSound()
		{
			// Counts of 1 to 5 map to the five trigger sounds; 0 or more than 5 returns null.
			switch( iNumberBonusTriggers )
	    	{
    		case 1:	return BONUS_TRIGGER_1;
    		case 2:	return BONUS_TRIGGER_2;
    		case 3:	return BONUS_TRIGGER_3;
    		case 4:	return BONUS_TRIGGER_4;
    		case 5:	return BONUS_TRIGGER_5;
 			}
			return null;
		}
		
		/// <summary>
		/// Called as each reel stops. It plays bonus landing effects, starts the trigger animation,
		/// tests for expanding gorillas and chooses which later reels get anticipation.
		/// </summary>
		public override void HandleReelLandedEvent(int reel, int row)
    	{
		  base.HandleReelLandedEvent(reel,row);	
		
		  // Bonus landings always animate on reels 0 to 2. Reel 3 needs a bonus total above 1 and
		  // reel 4 a total above 2, as returned by GetTotalNumberOfSymbolsOnReels.
		  if( reel < 3 )
		  {
			  for( int i = 1; i < 4; i++ )
				{ // iterates over rows
				  if( GetSymbolImageIndex( reel, i ) == GetFreeSpinSymbol() )
				  {
					psBonusLandingAnims[ reel, i ].QueueTileMapAnimation( PhantomUtil.PhantomGetTimeMS(), 0, AMAZON_QUEEN_SYMBOL_FS_SPADE, 16.0f );
					
					psBonusLandingAnims[ reel, i ].SetFadeLevel( 1.0f );
					psBonusLandingAnims[ reel, i ].QueueFade( PhantomUtil.PhantomGetTimeMS() + 1000, 0.0f, 0.0f );
					// Incremented before the sound is picked, so the first landing plays
					// BONUS_TRIGGER_1, the second BONUS_TRIGGER_2, and so on. The sound plays 500
					// ms later, and the sprite fades out after 1000 ms.
					iNumberBonusTriggers++;
					psBonusLandingAnims[ reel, i ].QueuePlaySound( PhantomUtil.PhantomGetTimeMS() + 500 , GetCurrentBonusTrigSound() );

				  }
				}
			} else if( reel == 3 && (GetTotalNumberOfSymbolsOnReels(GetFreeSpinSymbol()) > 1) ) 
			{
			  for( int i = 1; i < 4; i++ ) // iterates over rows
			  {
				if( GetSymbolImageIndex( reel, i ) == GetFreeSpinSymbol() )
				{
					psBonusLandingAnims[ reel, i ].QueueTileMapAnimation( PhantomUtil.PhantomGetTimeMS(), 0, AMAZON_QUEEN_SYMBOL_FS_SPADE, 16.0f );
					
					psBonusLandingAnims[ reel, i ].SetFadeLevel( 1.0f );
					psBonusLandingAnims[ reel, i ].QueueFade( PhantomUtil.PhantomGetTimeMS() + 1000, 0.0f, 0.0f );
					iNumberBonusTriggers++;
					psBonusLandingAnims[ reel, i ].QueuePlaySound( PhantomUtil.PhantomGetTimeMS() + 500 , GetCurrentBonusTrigSound() );
				}
			  }
			} else if( reel == 4 && GetTotalNumberOfSymbolsOnReels(GetFreeSpinSymbol()) > 2 )
			{
			  for( int i = 1; i < 4; i++ ) // iterates over rows
			  {
				if( GetSymbolImageIndex( reel, i ) == GetFreeSpinSymbol() )
				{
					psBonusLandingAnims[ reel, i ].QueueTileMapAnimation( PhantomUtil.PhantomGetTimeMS(), 0, AMAZON_QUEEN_SYMBOL_FS_SPADE, 16.0f );
					
					psBonusLandingAnims[ reel, i ].SetFadeLevel( 1.0f );
					psBonusLandingAnims[ reel, i ].QueueFade( PhantomUtil.PhantomGetTimeMS() + 1000, 0.0f, 0.0f );
					iNumberBonusTriggers++;
					psBonusLandingAnims[ reel, i ].QueuePlaySound( PhantomUtil.PhantomGetTimeMS() + 500 , GetCurrentBonusTrigSound() );
				}
			  }
			}
		
			// Once the last reel is down with three or more bonus symbols, every visible spot on
			// rows 1 to 3 queues tiles 19 to 36 of BonusAnims.
			if( reel==4 && GetTotalNumberOfSymbolsOnReels(GetFreeSpinSymbol()) >= 3 )
			{
				for( int reelIter = 0; reelIter < 5; reelIter++ ) 
				{ // iterates over all reels
					for( int rowIter = 1; rowIter < 4; rowIter++ ) 
					{ // iterates over rows
						psBonusAnims[ reelIter, rowIter ].QueueTileMapAnimation( PhantomUtil.PhantomGetTimeMS(), 19, 36, 16.0f );
						// Set inside the loop, so it ends up holding the time of the last pass;
						// UpdateFreeSpinsTriggeredState measures its wait from here.
						transitionTimer = PhantomUtil.PhantomGetTimeMS();
					}
				}
			}

			// The expansion test runs only after reel 4, when all five reels are known.
			if (reel == 4) 
			{
				bool isExpanding = false;
				// A line qualifies when its first three reels (0 to 2) or its last three reels (2
				// to 4) each hold a gorilla or a wild at that line's row.
				for (int paylineIndex = 0; paylineIndex < m_iPaylinesBetCount; paylineIndex++) 
				{	
					int tmpGetSym = GetSymbolImageIndex(0, SlotUtilityFunctions.GetPaylineShape(paylineIndex, m_eSlotType).GetRowForReel(0) );
					if ((GetSymbolImageIndex(0, SlotUtilityFunctions.GetPaylineShape(paylineIndex, m_eSlotType).GetRowForReel(0) ) == AMAZON_QUEEN_SYMBOL_GORILLA 
						|| GetSymbolImageIndex(0, SlotUtilityFunctions.GetPaylineShape(paylineIndex, m_eSlotType).GetRowForReel(0) ) == GetWildSymbol())
						&& (GetSymbolImageIndex(1, SlotUtilityFunctions.GetPaylineShape(paylineIndex, m_eSlotType).GetRowForReel(1) ) == AMAZON_QUEEN_SYMBOL_GORILLA
						|| GetSymbolImageIndex(1, SlotUtilityFunctions.GetPaylineShape(paylineIndex, m_eSlotType).GetRowForReel(1) ) == GetWildSymbol())
						&& (GetSymbolImageIndex(2, SlotUtilityFunctions.GetPaylineShape(paylineIndex, m_eSlotType).GetRowForReel(2) ) == AMAZON_QUEEN_SYMBOL_GORILLA
						|| GetSymbolImageIndex(2, SlotUtilityFunctions.GetPaylineShape(paylineIndex, m_eSlotType).GetRowForReel(2) ) == GetWildSymbol() ))
					{
						isExpanding = true;
					} else if ((GetSymbolImageIndex(2, SlotUtilityFunctions.GetPaylineShape(paylineIndex, m_eSlotType).GetRowForReel(2) ) == AMAZON_QUEEN_SYMBOL_GORILLA
						|| GetSymbolImageIndex(2, SlotUtilityFunctions.GetPaylineShape(paylineIndex, m_eSlotType).GetRowForReel(2) ) == GetWildSymbol())
						&& (GetSymbolImageIndex(3, SlotUtilityFunctions.GetPaylineShape(paylineIndex, m_eSlotType).GetRowForReel(3) ) == AMAZON_QUEEN_SYMBOL_GORILLA
						|| GetSymbolImageIndex(3, SlotUtilityFunctions.GetPaylineShape(paylineIndex, m_eSlotType).GetRowForReel(3) ) == GetWildSymbol())
						&& (GetSymbolImageIndex(4, SlotUtilityFunctions.GetPaylineShape(paylineIndex, m_eSlotType).GetRowForReel(4) ) == AMAZON_QUEEN_SYMBOL_GORILLA
						|| GetSymbolImageIndex(4, SlotUtilityFunctions.GetPaylineShape(paylineIndex, m_eSlotType).GetRowForReel(4) ) == GetWildSymbol() ))
					{
						isExpanding = true;
					} 
				}
				
				// Fast line test passed; the steps below decide which reels actually show an
				// overlay.
				if( isExpanding )
				{
					bool expandingDone = false;
					bool[] tmpExpansionNeeded = new bool[5];
					
					// In Queen of the Wild mode, a reel needs a run of three neighbouring reels
					// that includes it and each contains a gorilla. Example: reel 3 qualifies
					// through reels 1 to 3 or 2 to 4, and reel 2 through any of the three runs.
					if (bUseQueenOfTheWild)
					{
                        for( int reelIter = 0; reelIter < 5; reelIter++ ) 
                        {
                            switch (reelIter)
                            {
                                case 0:
                                // The symbol value 2 here is AMAZON_QUEEN_SYMBOL_GORILLA.
                                if( GetNumberOfSymbolsOnReel( 0, 2, true ) > 0 && GetNumberOfSymbolsOnReel( 1, 2, true ) > 0 && GetNumberOfSymbolsOnReel( 2, 2, true ) > 0 )
                                {
                                    tmpExpansionNeeded[reelIter] = true;
                                }
                                break;
                                case 1:
                                if( ( GetNumberOfSymbolsOnReel( 0, 2, true ) > 0 && GetNumberOfSymbolsOnReel( 1, 2, true ) > 0 && GetNumberOfSymbolsOnReel( 2, 2, true ) > 0 )
                                    || ( GetNumberOfSymbolsOnReel( 1, 2, true ) > 0 && GetNumberOfSymbolsOnReel( 2, 2, true ) > 0 && GetNumberOfSymbolsOnReel( 3, 2, true ) > 0 ) )
                                {
                                    tmpExpansionNeeded[reelIter] = true;
                                }
                                break;
                                case 2:
                                if( ( GetNumberOfSymbolsOnReel( 0, 2, true ) > 0 && GetNumberOfSymbolsOnReel( 1, 2, true ) > 0 && GetNumberOfSymbolsOnReel( 2, 2, true ) > 0 )
                                    || ( GetNumberOfSymbolsOnReel( 1, 2, true ) > 0 && GetNumberOfSymbolsOnReel( 2, 2, true ) > 0 && GetNumberOfSymbolsOnReel( 3, 2, true ) > 0 )
                                    || ( GetNumberOfSymbolsOnReel( 2, 2, true ) > 0 && GetNumberOfSymbolsOnReel( 3, 2, true ) > 0 && GetNumberOfSymbolsOnReel( 4, 2, true ) > 0 ) )
                                {
                                    tmpExpansionNeeded[reelIter] = true;
                                }
                                break;
                                case 3:
                                if( ( GetNumberOfSymbolsOnReel( 2, 2, true ) > 0 && GetNumberOfSymbolsOnReel( 3, 2, true ) > 0 && GetNumberOfSymbolsOnReel( 4, 2, true ) > 0 )
                                    || ( GetNumberOfSymbolsOnReel( 1, 2, true ) > 0 && GetNumberOfSymbolsOnReel( 2, 2, true ) > 0 && GetNumberOfSymbolsOnReel( 3, 2, true ) > 0 ) )
                                {
                                    tmpExpansionNeeded[reelIter] = true;
                                }
                                break;
                                case 4:
                                if( GetNumberOfSymbolsOnReel( 2, 2, true ) > 0 && GetNumberOfSymbolsOnReel( 3, 2, true ) > 0 && GetNumberOfSymbolsOnReel( 4, 2, true ) > 0 )
                                {
                                    tmpExpansionNeeded[reelIter] = true;
                                }
                                break;
                            }
                        }
					}
					
					// Marks each reel touched by a winning line, forward or backward.
					bool[] backwardsExpansion = new bool[5];
					
					// Runs a payout pass only to learn which spots wins touch.
					DoPaylinePayouts();
					
					for( int reelIter = 0; reelIter < 5; reelIter++ ) 
					{
						for( int rowIter = 1; rowIter < 4; rowIter++ ) 
						{
							if( DoesAWinningPaylineTouchSymbolSpot( reelIter, rowIter, false  ) )
							{							
                                backwardsExpansion[reelIter] = true;							
							}
						}
					}					
					
					ClearWinningLines();
					// The backward pass uses the mirrored index 4 - reelIter, so a hit at reel 0
					// marks reel 4.
					DoBackwardPaylinePayouts();
					
					for( int reelIter = 0; reelIter < 5; reelIter++ ) 
					{
						for( int rowIter = 1; rowIter < 4; rowIter++ ) 
						{
							if( DoesAWinningPaylineTouchSymbolSpot( reelIter, rowIter, false  ) )
							{							
                                backwardsExpansion[ 4-reelIter ] = true;
							}
						}
					}
					
					// Clears the trial lines again, so these passes leave no winning lines behind.
					ClearWinningLines();
					
							
					for( int reelIter = 0; reelIter < 5; reelIter++ ) 
					{
                    	// Exactly two gorillas on a reel use the 2-tall overlay. Three use the
                    	// 3-tall overlay, centred on row 2.
                    	if(GetNumberOfSymbolsOnReel(reelIter, 2, false) == 2)
						{
							// Outside Queen of the Wild mode the run test is skipped, so only the
							// payline marks decide.
							if (!bUseQueenOfTheWild || tmpExpansionNeeded[reelIter])
							{
								if( backwardsExpansion[ reelIter ] )
    							{
    								// With a gorilla in row 1, the overlay centre sits half a
    								// symbol from row 1's centre. Otherwise it sits half a symbol
    								// from row 2's centre. RenderSymbolOverlayLayer recomputes
    								// this position every frame.
    								if( GetSymbolImageIndex(reelIter, 1) == AMAZON_QUEEN_SYMBOL_GORILLA )
    								{
    									m_pSymbolExpandAmazonQueen2Sprite[ reelIter ].SetMidPosition( SlotUtilityFunctions.GetSymbolMidPosition( reelIter, 1, m_eSlotType ).x,
    										SlotUtilityFunctions.GetSymbolMidPosition( reelIter,1, m_eSlotType ).y
    										+ SlotUtilityFunctions.GetSymbolHeight(m_eSlotType)/2 );
    								} else 
    								{
    									m_pSymbolExpandAmazonQueen2Sprite[ reelIter ].SetMidPosition( SlotUtilityFunctions.GetSymbolMidPosition( reelIter,2, m_eSlotType ).x,
    										SlotUtilityFunctions.GetSymbolMidPosition( reelIter, 2, m_eSlotType ).y
    										+ SlotUtilityFunctions.GetSymbolHeight(m_eSlotType)/2 );
    								}
    								// Fades in from 0 to 1 over 25 ms starting 50 ms from now, and
    								// plays tiles 0 to 14 (the value of
    								// AMAZON_QUEEN_SYMBOL_FS_FRUIT) at 15.
    								m_pSymbolExpandAmazonQueen2Sprite[ reelIter ].QueueFade( PhantomUtil.PhantomGetTimeMS() + 50, 0.0f, 1.0f, 25 );
    								m_pSymbolExpandAmazonQueen2Sprite[ reelIter ].QueueTileMapAnimation( PhantomUtil.PhantomGetTimeMS() + 50, 0, AMAZON_QUEEN_SYMBOL_FS_FRUIT, 15 );
    								expandingDone = true;
    							}
    						}
						} else if(	GetNumberOfSymbolsOnReel(reelIter, 2, false) == 3 )
						{
							if (!bUseQueenOfTheWild || tmpExpansionNeeded[reelIter])
							{
								if( backwardsExpansion[ reelIter ] ){
									// The 3-tall overlay uses the same fade and tile range as the
									// 2-tall one.
									m_pSymbolExpandAmazonQueen3Sprite[ reelIter ].SetMidPosition( SlotUtilityFunctions.GetSymbolMidPosition( reelIter, 2, m_eSlotType ) );
									m_pSymbolExpandAmazonQueen3Sprite[ reelIter ].QueueFade( PhantomUtil.PhantomGetTimeMS() + 50, 0.0f, 1.0f, 25 );
									m_pSymbolExpandAmazonQueen3Sprite[ reelIter ].QueueTileMapAnimation( PhantomUtil.PhantomGetTimeMS() + 50, 0, AMAZON_QUEEN_SYMBOL_FS_FRUIT, 15 );
									expandingDone = true;
								}
							}
						}
					}	
					
					// One expanding sound plays however many reels expanded.
					if (expandingDone) {
			    		AmazonQueenExpandingWild.Play();
					}
				}
			}
			// Gorillas (value 2) on two neighbouring stopped reels ask for anticipation on the
			// next reel; after reel 2 this is skipped in Queen of the Wild mode.
			switch (reel) {
				case 1:
					if (GetNumberOfSymbolsOnReel(0, 2, true) > 0 && GetNumberOfSymbolsOnReel(1, 2, true) > 0) {
						DoReelAnticipation(reel+1);
					}
					break;
				case 2:
					if (GetNumberOfSymbolsOnReel(1, 2, true) > 0 && GetNumberOfSymbolsOnReel(2, 2, true) > 0 && !bUseQueenOfTheWild) {
						DoReelAnticipation(reel+1);
					}
					break;
				case 3:
					if (GetNumberOfSymbolsOnReel(2, 2, true) > 0 && GetNumberOfSymbolsOnReel(3, 2, true) > 0) {
						DoReelAnticipation(reel+1);
					}
					break;
			}
				
			// Counts bonus symbols (value 0) on every reel stopped so far. Two or more before the
			// last reel ask for anticipation on the next one, which may repeat a request from the
			// switch above.
			int tSym = 0;
			
			for (int reelIter = 0; reelIter <= reel; reelIter++){
				tSym += GetNumberOfSymbolsOnReel(reelIter, 0, false);
			}
			if (tSym >= 2 && reel < 4){
				DoReelAnticipation(reel+1);
			}
			
		}
		
		/// <summary>
		/// Only the gorilla pays right to left, which is what DoBackwardPaylinePayouts and the
		/// reverse payline drawing work with.
		/// </summary>
		public override bool SymbolPaysBackwards( int symbol )
		{
				return ( symbol == AMAZON_QUEEN_SYMBOL_GORILLA );
		}

		public override void RenderPaycharts()
		{
			// Pages 0 to 3 are drawn in one fixed tall rect, and page 4 in paychartDrawRect. Any
			// other index draws nothing.
			if( m_iCurrentPaychartIndex == 0 )
			{
				payglass1Drawable.Draw( new PhantomRect(0.149000004f, 0.0f, 0.75f, 1.45f), null);
			} else if( m_iCurrentPaychartIndex == 1 )
			{
				payglass2Drawable.Draw( new PhantomRect(0.149000004f, 0.0f, 0.75f, 1.45f), null);
			} else if( m_iCurrentPaychartIndex == 2 )
			{
				payglass3Drawable.Draw( new PhantomRect(0.149000004f, 0.0f, 0.75f, 1.45f), null);
			} else if( m_iCurrentPaychartIndex == 3 )
			{
				payglass4Drawable.Draw( new PhantomRect(0.149000004f, 0.0f, 0.75f, 1.45f), null);
			} else if( m_iCurrentPaychartIndex == 4 )
			{
				payglass5Drawable.Draw( paychartDrawRect, null);
			}
		}
		
		/// <summary>
		/// Draws the full reel scene in a fixed order; each later call paints over the earlier
		/// ones.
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
		
		// Render the payline animations behind the symbols but above the tile maps on which they are dependent
        public override void RenderPaylineLayer()
		{
			SlotSymbolPosition tempPos = null;
			
			highlighter.Update();
			
			// While a trigger is shown, the first winning line's symbols of interest get a scatter
			// highlight.
			if( ( m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED ) || ( m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED ) )
			{
				if( currentWinningLines.Size() > 0)
				{
					WinningLineInfo winInfo = (WinningLineInfo) currentWinningLines[0];
					
					if( winInfo.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS )
					{
						if( m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED )
						{
							// The grid is 5 reels by 4 rows and starts at -1. Each marked spot
							// becomes 0 at row - 1, so reel rows must lie in 1 to 4 or the index
							// falls outside the grid.
							int [,] showSymbols = new int [5,4] { {-1,-1,-1,-1},{-1,-1,-1,-1},{-1,-1,-1,-1},{-1,-1,-1,-1},{-1,-1,-1,-1} };
							for( int i = 0; i < winInfo.symbolsOfInterest.Size(); i++ )
							{
								SlotSymbolPosition soi = (SlotSymbolPosition)winInfo.symbolsOfInterest[i];
								showSymbols[ soi.reel, (soi.row-1)] = 0;
							}
							highlighter.CreateScatterHighlight( showSymbols );
						} else 
						{				
							int [,] showSymbols = new int [5,4] { {-1,-1,-1,-1},{-1,-1,-1,-1},{-1,-1,-1,-1},{-1,-1,-1,-1},{-1,-1,-1,-1} };
							for( int i = 0; i < winInfo.symbolsOfInterest.Size(); i++ )
							{
								SlotSymbolPosition soi = (SlotSymbolPosition)winInfo.symbolsOfInterest[i];
								showSymbols[ soi.reel, (soi.row-1)] = 0;
							}
							highlighter.CreateScatterHighlight( showSymbols );
						}
					}
				}
			}
			
			// During payouts, only the line at m_iCurrentWinningLineIndex is highlighted: normal
			// paylines by index and symbol count, specific-symbol wins by scatter grid.
			if( ( ( m_eGameState == GameStates.SHOWING_PAYOUTS ) || ( m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND ) ) )
			{
				if( (m_iCurrentWinningLineIndex >= 0) && currentWinningLines.Size() > 0 )
				{
					WinningLineInfo winInfo = (WinningLineInfo) currentWinningLines[m_iCurrentWinningLineIndex];
					
					if( winInfo.winningLineType == WinningLineTypes.NORMAL_PAYLINE ){
						highlighter.CreateHighlight( winInfo.paylineIndex, winInfo.winningSymbolCount );
					} else if( winInfo.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS )
					{
						if( m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED )
						{
							int [,] showSymbols = new int [5,4] { {-1,-1,-1,-1},{-1,-1,-1,-1},{-1,-1,-1,-1},{-1,-1,-1,-1},{-1,-1,-1,-1} };
							for( int i = 0; i < winInfo.symbolsOfInterest.Size(); i++ )
							{
								SlotSymbolPosition soi = (SlotSymbolPosition)winInfo.symbolsOfInterest[i];
								showSymbols[ soi.reel, (soi.row-1)] = 0;
							}
							highlighter.CreateScatterHighlight( showSymbols );
						} else 
						{				
							int [,] showSymbols = new int [5,4] { {-1,-1,-1,-1},{-1,-1,-1,-1},{-1,-1,-1,-1},{-1,-1,-1,-1},{-1,-1,-1,-1} };
							for( int i = 0; i < winInfo.symbolsOfInterest.Size(); i++ )
							{
								SlotSymbolPosition soi = (SlotSymbolPosition)winInfo.symbolsOfInterest[i];
								showSymbols[ soi.reel, (soi.row-1)] = 0;
							}
							highlighter.CreateScatterHighlight( showSymbols );
						}
					}
				}
			}
			
			// While bets are placed with solid paylines on, every bet line is drawn by the base
			// renderer.
			if( ( m_bShowingSolidPaylines == true ) && ( m_eGameState == GameStates.PLACING_BETS ) && ( m_iPaylinesBetCount > 0 ) )
			{
				for( int i = 0; i < m_iPaylinesBetCount; i++ )
				{
					paylineRenderer.DrawPayline( i, 0, 0, true );
				}
			} else if( ( m_eGameState == GameStates.SHOWING_PAYOUTS ) || ( m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND ) )
			{
				if( ( m_iCurrentWinningLineIndex >= 0 ) && currentWinningLines.Size() > 0 )
				{
					WinningLineInfo winInfo = (WinningLineInfo) currentWinningLines[m_iCurrentWinningLineIndex];

					if( winInfo.winningLineType == WinningLineTypes.NORMAL_PAYLINE ){
						// Backward wins, which only gorilla lines can produce, are drawn right to
						// left by the deluxe renderer.
						if( winInfo.isBackwardPayline == true ) 
						{
							paylineDeluxeRenderer.DrawReversePayline(winInfo.paylineIndex, winInfo.winningSymbolCount, winInfo.creditsWon, false);
						} else 
						{
							paylineDeluxeRenderer.DrawPayline(winInfo.paylineIndex, winInfo.winningSymbolCount, winInfo.creditsWon, false);
						}
					} else if( winInfo.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS ) {
						// Specific-symbol wins get a paybox on each symbol of interest, in the
						// bonus colour stored in the line.
						for( int i = 0; i < winInfo.symbolsOfInterest.Size(); i++ )
						{
							tempPos = (SlotSymbolPosition) winInfo.symbolsOfInterest[i];
							paylineDeluxeRenderer.DrawPaybox( tempPos.reel, tempPos.row, winInfo.creditsWon, winInfo.payboxColor );
						}
					}
				}
			} else if( ( m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED ) || ( m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED ) )
			{
				if( currentWinningLines.Size() > 0)
				{
					WinningLineInfo winInfo = (WinningLineInfo) currentWinningLines[0];
					
					if( winInfo.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS )
					{
						for( int i = 0; i < winInfo.symbolsOfInterest.Size(); i++ )
						{
							tempPos = (SlotSymbolPosition) winInfo.symbolsOfInterest[i];
							paylineDeluxeRenderer.DrawPaybox( tempPos.reel, tempPos.row, winInfo.creditsWon, winInfo.payboxColor );
						}
					}
				}	
			}
		}
		
	
		// Renders symbol overlay graphics to the screen
		public override void RenderSymbolOverlayLayer()
		{
	        // Expanding overlays are drawn above the base symbol overlays.
	        base.RenderSymbolOverlayLayer();
			
			for( int looper = 0 ; looper < 5 ; ++looper )
            {
				// Update advances the fades and animations queued in HandleReelLandedEvent before
				// the draw.
				m_pSymbolExpandAmazonQueen2Sprite[ looper ].Update();
				if (GetSymbolImageIndex(looper, 1) == AMAZON_QUEEN_SYMBOL_GORILLA)
				{
					// Maps the reel x into the scaled reel space with (x - xTransPos) ×
					// xTransScale + xTransPos, and places y half a scaled symbol from yTransPos.
					// This is why the positions set at landing only last until the next frame.
					m_pSymbolExpandAmazonQueen2Sprite[ looper ].SetMidPosition(
						( SlotUtilityFunctions.GetSymbolMidPosition( looper, 1, m_eSlotType ).x - xTransPos) *
	                     xTransScale + xTransPos, yTransPos - SlotUtilityFunctions.GetSymbolHeight(m_eSlotType)/2.0f*yTransScale  );
				} else {
					m_pSymbolExpandAmazonQueen2Sprite[ looper ].SetMidPosition(
						( SlotUtilityFunctions.GetSymbolMidPosition( looper, 2, m_eSlotType ).x - xTransPos) *
	                     xTransScale + xTransPos, yTransPos + SlotUtilityFunctions.GetSymbolHeight(m_eSlotType)/2.0f*yTransScale  );
				}
				m_pSymbolExpandAmazonQueen2Sprite[ looper ].SetXScale(xTransScale);
				m_pSymbolExpandAmazonQueen2Sprite[ looper ].SetYScale(yTransScale);
				m_pSymbolExpandAmazonQueen2Sprite[ looper ].Draw();
				
				m_pSymbolExpandAmazonQueen3Sprite[ looper ].Update();
				// The 3-tall overlay is centred on yTransPos and on the x of row 2's symbol.
				m_pSymbolExpandAmazonQueen3Sprite[ looper ].SetMidPosition(
					( SlotUtilityFunctions.GetSymbolMidPosition( looper, 2, m_eSlotType ).x - xTransPos) *
                     xTransScale + xTransPos, yTransPos );
				m_pSymbolExpandAmazonQueen3Sprite[ looper ].SetXScale(xTransScale);
				m_pSymbolExpandAmazonQueen3Sprite[ looper ].SetYScale(yTransScale);
				m_pSymbolExpandAmazonQueen3Sprite[ looper ].Draw();
			}
		}
	
		/// <summary>
		/// Draws the reels in two passes. The first pass draws every symbol except the bonus; the
		/// second draws the bonus animation sprites and their landing effects on top.
		/// </summary>
		public override void RenderSymbolsLayer()
    	{
			int reel = 0;
			int row = 0;
			float x = 0.0f;
			float y = 0.0f;
			RenderTransform tempTransform = new RenderTransform();
			
			// Covers all six rows per reel, including the off-window rows that can show while the
			// reel spins; the clip rect hides what falls outside.
			for( reel = 0; reel < 5; reel++ )
			{ 
				// iterates over reels 
				for( row = 0; row < 6; row++ )
				{ 
					// iterates over rows
					if( slotReels[reel].iFadeState == ReelFadeStates.INVISIBLE || slotReels[reel].slotSymbolAnimStates[row] == SymbolAnimStates.INVISIBLE ){
						continue;
					} else if( slotReels[reel].iFadeState == ReelFadeStates.FADE_IN ){
						// Alpha follows the reel's fade. Example: 150 ms into a 300 ms fade-in
						// gives 0.5, and the same point in a fade-out gives 1 - 0.5 = 0.5.
						tempTransform.color.a = ( PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer ) / slotReels[reel].fFadeLength;
					} else if( slotReels[reel].iFadeState == ReelFadeStates.FADE_OUT ){
						tempTransform.color.a = 1.0f - ( PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer ) / slotReels[reel].fFadeLength;
					} else {
						tempTransform.color.a = 1.0f;
					}
					
					// Clamped, because the time-based alpha goes below 0 or above 1 once the fade
					// length has passed.
					if( tempTransform.color.a > 1.0f )
					{
						tempTransform.color.a = 1.0f;
					} else if( tempTransform.color.a < 0.0f )
					{
						tempTransform.color.a = 0.0f;
					}
					
					tempTransform.xScale			= xTransScale;
					tempTransform.yScale			= yTransScale;
					
					PhantomPoint tempPos		= GetScalableSymbolMidPosition( reel, row, m_eSlotType );
					x = tempPos.x;
					y = tempPos.y + slotReels[reel].fCurrentYOffset;

					// Bonus symbols (image 0) are left for the second pass.
					if( GetSymbolImageIndex( reel, row ) != 0 )
					{
						// Only visible rows animate. Symbols drawn on a second layer are left to
						// that layer, and everything else draws as a still frame inside the reel
						// clip rect.
						if( slotReels[reel].slotSymbolAnimStates[row] == SymbolAnimStates.ANIMATING && row >= 1 && row <= SlotUtilityFunctions.GetSlotRowCount( m_eSlotType ) )
						{ 
							if( !SymbolAnimatesOnSecondLayer( slotReels[reel].slotSymbolTypes[row] ) ){ 
								RenderSymbolAnimation( slotReels[reel].slotSymbolTypes[row], reel, row );
							}
						} else {
							DrawUtils.SetClipRect( GetScalableSlotReelsClipRect( m_eSlotType ) );
							animatingSymbols[slotReels[reel].slotSymbolTypes[row]].DrawMid( x, y, false, tempTransform );						
							DrawUtils.UnSetClipRect();
						}
					}
				} 
			}
			
	        for( reel = 0; reel < 5; reel++ )
			{ 
				// iterates over reels 
				for( row = 0; row < 6; row++ )
				{ 
					// iterates over rows
					if( slotReels[reel].iFadeState == ReelFadeStates.INVISIBLE || slotReels[reel].slotSymbolAnimStates[row] == SymbolAnimStates.INVISIBLE ){
						continue;
					} else if( slotReels[reel].iFadeState == ReelFadeStates.FADE_IN ){
						tempTransform.color.a = ( PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer ) / slotReels[reel].fFadeLength;
					} else if( slotReels[reel].iFadeState == ReelFadeStates.FADE_OUT ){
						tempTransform.color.a = 1.0f - ( PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer ) / slotReels[reel].fFadeLength;
					} else {
						tempTransform.color.a = 1.0f;
					}
					
					if( tempTransform.color.a > 1.0f )
					{
						tempTransform.color.a = 1.0f;
					} else if( tempTransform.color.a < 0.0f )
					{
						tempTransform.color.a = 0.0f;
					}

					PhantomPoint tempPos		= GetScalableSymbolMidPosition( reel, row, m_eSlotType );
					x = tempPos.x;
					y = tempPos.y + slotReels[reel].fCurrentYOffset;		
	
					DrawUtils.SetClipRect( GetScalableSlotReelsClipRect( m_eSlotType ) );
					// The second pass draws bonus sprites only in rows 0 to 3.
					if( GetSymbolImageIndex(reel, row) == 0 && row >= 0 && row < 4)
					{
						// Once its queued animation ends, the sprite rests on tile 19, the first
						// tile of the trigger animation queued in HandleReelLandedEvent.
						if( psBonusAnims[reel,row].ActionsComplete() == true )
						{
							psBonusAnims[reel,row].SetCurrentTile(19);
						}
						// Opacity is raised to 1 only around this one draw and set back to 0
						// after, so the sprite never shows outside this pass.
						psBonusAnims[ reel , row ].SetFadeLevel( 1.0f );
						psBonusAnims[ reel , row ].SetMidPosition( x, y+0.0f*yTransScale );
						psBonusAnims[ reel , row ].SetXScale( xTransScale );
						psBonusAnims[ reel , row ].SetYScale( yTransScale );
						psBonusAnims[ reel , row ].Draw();
                        psBonusAnims[ reel , row ].Update();
                        psBonusAnims[ reel , row ].SetFadeLevel(0.0f);
                    }
					// The landing effect draws only while its fade level is exactly 1 and the
					// bonus animation at that spot has finished.
					if( psBonusLandingAnims[ reel , row ].GetFadeLevel() == 1.0f && psBonusAnims[reel,row].ActionsComplete() == true )
					{
						psBonusLandingAnims[ reel , row ].SetMidPosition( x, y );
						psBonusLandingAnims[ reel , row ].Update();
						psBonusLandingAnims[ reel , row ].Draw();
						psBonusLandingAnims[ reel , row ].SetXScale( xTransScale );
						psBonusLandingAnims[ reel , row ].SetYScale( yTransScale );
					}
					DrawUtils.UnSetClipRect();					
				} 
			}
		}
		
		/// <summary>
		/// Builds the same fade alpha and scale as RenderSymbolsLayer, then draws the animated
		/// symbol at its scaled position.
		/// </summary>
		public override void RenderSymbolAnimation( int symbolType, int reel, int row )
		{
			RenderTransform tempTransform = new RenderTransform();

            if (slotReels[reel].iFadeState == ReelFadeStates.FADE_IN)
            {
                tempTransform.color.a = (PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength;
            }
            else if (slotReels[reel].iFadeState == ReelFadeStates.FADE_OUT)
            {
                tempTransform.color.a = 1.0f - (PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength;
            }
            else
            {
                tempTransform.color.a = 1.0f;
            }
			
			if( tempTransform.color.a > 1.0f )
			{
				tempTransform.color.a = 1.0f;
			} else if( tempTransform.color.a < 0.0f )
			{
				tempTransform.color.a = 0.0f;
			}
			
			tempTransform.xScale			= xTransScale;
			tempTransform.yScale			= yTransScale;
			
			PhantomPoint tempPos		= GetScalableSymbolMidPosition( reel, row, m_eSlotType );
			float x = tempPos.x;
			float y = tempPos.y + slotReels[reel].fCurrentYOffset;
			
			// The bonus symbol is shifted by small fixed amounts so its animation lines up with
			// its reel spot.
			if( symbolType == AMAZON_QUEEN_SYMBOL_BONUS )
			{
				x = x+0.000390625f;
				y = y-0.029166667f;
			}
		
			animatingSymbols[symbolType].DrawMidWithAnimationOverride( x, y, true, tempTransform );
		}
		
		public override void SetAllReelsToSpin()
		{
			base.SetAllReelsToSpin();
			
			// Paired with TransitionOutOfFreeSpins, which sets the flag to true.
			keepSpinning = false;
		}
		
		/// <summary>
		/// Sets all winning symbols to animate.
		/// </summary>
		public override void SetAllWinningSymbolsToAnimate()
		{
			// All symbols go idle first, so only the current winning line animates.
			SetAllSymbolsState( SymbolStates.IDLE );
			
			if( ( m_iCurrentWinningLineIndex >= 0 ) && ( m_iCurrentWinningLineIndex < currentWinningLines.Size() ) )
			{
				int i, tempRow;
				SlotSymbolPosition tempPosition = null;
				
				WinningLineInfo tempWinLine = (WinningLineInfo) currentWinningLines[m_iCurrentWinningLineIndex];
				
				// Backward lines take reels from the right: for count 3 the loop visits reels 4, 3
				// and 2.
				if( tempWinLine.isBackwardPayline == true )
				{
					if( tempWinLine.winningLineType == WinningLineTypes.NORMAL_PAYLINE )
					{
                        for( i = 4; i > 4 - tempWinLine.winningSymbolCount; i-- ) 
						{
							tempRow = SlotUtilityFunctions.GetPaylineShape( tempWinLine.paylineIndex, m_eSlotType ).paylineIndexes[i];
							// Only symbols of the winning type or the wild on that line's row
							// animate.
							if( tempWinLine.IsWinningSymbolType( slotReels[i].GetReelSymbol( tempRow ) ) || slotReels[i].GetReelSymbol( tempRow ) == GetWildSymbol() )
							{
								slotReels[i].SetSymbolToAnimate( tempRow );
							}
						}
					} else if( tempWinLine.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS ) 
					{
                        for( int j = 0; j < tempWinLine.symbolsOfInterest.Size(); j++ )
						{
							tempPosition = (SlotSymbolPosition) tempWinLine.symbolsOfInterest[j];
							slotReels[tempPosition.reel].SetSymbolToAnimate( tempPosition.row );
						}
					}
				} else {
					if( tempWinLine.winningLineType == WinningLineTypes.NORMAL_PAYLINE )
					{
						// Forward lines take reels 0 up to count - 1.
						for( i = 0; i < tempWinLine.winningSymbolCount; i++ ) 
						{
							tempRow = SlotUtilityFunctions.GetPaylineShape( tempWinLine.paylineIndex, m_eSlotType ).paylineIndexes[i];
							if( tempWinLine.IsWinningSymbolType( slotReels[i].GetReelSymbol( tempRow ) ) || slotReels[i].GetReelSymbol( tempRow ) == GetWildSymbol() )
							{
								slotReels[i].SetSymbolToAnimate( tempRow );
							}
						}
					} else if( tempWinLine.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS ) 
					{
						for( int j = 0; j < tempWinLine.symbolsOfInterest.Size(); j++ )
						{
							tempPosition = (SlotSymbolPosition) tempWinLine.symbolsOfInterest[j];
							slotReels[tempPosition.reel].SetSymbolToAnimate( tempPosition.row );
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Adds 1500 ms to the base duration while anticipation is on.
		/// </summary>
		public override float GetNorvaTixDuration(int reel)
		{
			float duration = base.GetNorvaTixDuration(reel);
			
			if( bDoingAnticipation == true )
			{
				duration += 1500.0f;
			}

			return duration;
		}
		
		/// <summary>
		/// Gets the free spins paid text.
		/// </summary>
        public override string GetFreeSpinsPaidText(long credits)
		{
			return "Bonus Pay " + credits;
		}
		
		/// <summary>
		/// Determines whether this instance is okay to fire bet one credit.
		/// </summary>
        public override bool OkToFireBetOneCredit()
		{	
			// All four bet changes are blocked during free spins or while the relevant task queue
			// holds tasks. Otherwise the base count-up and spin check decides.
			if( ( m_bDoingFreeSpins == true ) || ( GetRelevantTaskQueue().Size() > 0 ) )
			{
				return false;
			}
			return IsCountupAndSpinCompleted();
		}
		
		/// <summary>
		/// Determines whether this instance is okay to fire bet one less credit.
		/// </summary>
        public override bool OkToFireBetOneLessCredit()
		{
			if( ( m_bDoingFreeSpins == true ) || ( GetRelevantTaskQueue().Size() > 0 ) )
			{
				return false;
			}
			return IsCountupAndSpinCompleted();
		}
		
		/// <summary>
		/// Determines whether this instance is okay to fire bet one payline.
		/// </summary>
        public override bool OkToFireBetOnePayline()
		{
			if( ( m_bDoingFreeSpins == true ) || ( GetRelevantTaskQueue().Size() > 0 ) )
			{
				return false;
			}
			return IsCountupAndSpinCompleted();
		}
		
		/// <summary>
		/// Determines whether this instance is okay to fire bet one less payline.
		/// </summary>
        public override bool OkToFireBetOneLessPayline()
		{
			if( ( m_bDoingFreeSpins == true ) || ( GetRelevantTaskQueue().Size() > 0 ) )
			{
				return false;
			}
			return IsCountupAndSpinCompleted();
		}
		
		/// <summary>
		/// Renders the game overlay.
		/// </summary>
		public override void RenderGameOverlay()
		{
	        base.RenderGameOverlay();
			
			if( bDoingAnticipation == true ){
				anticipationAnimatingTileMap.Update();
				
				// The anticipation animation is centred on row 2 of anticipationReel, moved by
				// tiny offsets (0.234375 and 0.139 times 0.01).
				anticipationAnimatingTileMap.DrawMid( new PhantomPoint( SlotUtilityFunctions.GetSymbolMidPosition( anticipationReel, 2, m_eSlotType ).x-0.234375f*0.01f, 
					SlotUtilityFunctions.GetSymbolMidPosition( anticipationReel, 2, m_eSlotType ).y - 0.138888884f*0.01f ), null );
			}
			
			fiveOfAKindSprite.Draw();

			if( bShowingBigWin == true )
			{
				string bigWinString	= PhantomSlotUtil.GetCreditsString( m_iWinAmount, m_eCurrentDenomination, m_bShowAsCash, false, CONFIG_usingCredits, m_iBetPerLine);

				bigWinDrawable.Draw( bigWinDrawRect, null );

				bigWinText.SetText( bigWinString );
				bigWinText.Draw( null );
			
				pCoinSpray.Update();
				pCoinSpray.Draw();
			
				// Seven seconds after the big win starts, payout music fades in over 500 ms.
				// bigWinSoundDone keeps this to one time per big win.
				if( bigWinSoundDone == false && (PhantomUtil.PhantomGetTimeMS()-bigWinTimer )>= 7000 )
				{
					bigWinSoundDone = true;
					
					payoutMusic.SetFadeIn( 500 );
				}
			}
			
			// The play button particles draw last, on top of the overlay.
			playButtonParticleSprite.Update();
			playButtonParticleSprite.Draw();
		}
		
		// Called before spin button is put into motion to delete any data that should only last for one spin
		public override void PreSpinCleanUp()
		{
			base.PreSpinCleanUp();
			
			// Resets the landing count, so the next spin's trigger sounds start again from
			// BONUS_TRIGGER_1.
			iNumberBonusTriggers = 0;
			
			for( int looper = 0 ; looper < 5 ; ++looper )
            {
				// Queues a 250 ms fade to 0 for every expanding overlay, starting now.
				m_pSymbolExpandAmazonQueen2Sprite[ looper ].QueueFade( PhantomUtil.PhantomGetTimeMS(), 0.0f, 250 );
				m_pSymbolExpandAmazonQueen3Sprite[ looper ].QueueFade( PhantomUtil.PhantomGetTimeMS(), 0.0f, 250 );
			}
		}
		
		public override int GetFreeSpinValue()
		{
			return AMAZON_QUEEN_SYMBOL_BONUS;
		}
		
		public override void HandleInput() 
		{
			base.HandleInput();
		}
		
		// Initialize reel classes
		public override void InitReels()
		{
			// One game reel object per reel. Init calls this before InitReelProbs, which hands
			// these objects to the math model.
			for( int i = 0; i < m_iNumberOfReels; i++ )
               slotReels[i] = new AmazonQueenSlotReel( i, 0, this );
		}
		
		/// <summary>
		/// Sets the reel probs.
		/// </summary>
		private void SetReelProbs()
		{
			// base.InitReelProbs runs both in InitReelProbs and here, before the math model writes
			// the reel probabilities into slotReels.
			base.InitReelProbs();
            mathModel.InitReelProbs( slotReels );
		}

		
		/// <summary>
		/// Sets the free spin reel probs.
		/// </summary>
		private void SetFreeSpinReelProbs()
		{
			base.InitFreeSpinReelProbs();
            // The free-spin probabilities also come from the math model, after the base call.
            mathModel.InitFreeSpinReelProbs( slotReels );
		}
		
		// Initialize reel probabilities with random probabilities
		private void RandomizeReelPositions()
		{
			// Each reel's range comes from its own stop count, unlike the fixed ranges used in
			// Init.
			for( int i = 0; i < m_iNumberOfReels; i++ )
            {
				// Random.Range with ints excludes the upper bound, so positions run from 0 to the
				// stop count - 1 inclusive.
				slotReels[i].SetReelPosition( UnityEngine.Random.Range(0, slotReels[i].GetNumberOfStops()) );
			}
		}
		
		public override void InitReelProbs()
		{
			// Runs the base setup, then SetReelProbs, which runs the base setup again and fills
			// the reels from the math model.
			base.InitReelProbs();
			SetReelProbs();
		}
		
		public override void InitFreeSpinReelProbs()
		{
			// Delegates to SetFreeSpinReelProbs, which also calls the base version.
			SetFreeSpinReelProbs();
		}
		
		/////////////////////////////////////////////////////////////////
		// Temporary Solution to Visibility
		/////////////////////////////////////////////////////////////////
		
		// Initialize animating tile maps when the Flash application regains focus
		public override void InitAnimatingTileMapsOnFocus()
		{
			// Rebinds each animating symbol to the same sheets InitAnimatingTileMaps used; the
			// wild again gets WildAnim as its second map.
			base.InitAnimatingTileMapsOnFocus();
			
			animatingSymbols[AMAZON_QUEEN_SYMBOL_BONUS].SetPhantomTileMap( m_pSymbolBasicAnim, null );
			animatingSymbols[AMAZON_QUEEN_SYMBOL_WILD].SetPhantomTileMap( m_pSymbolBasicAnim, m_pSymbolWildAnim );
			animatingSymbols[AMAZON_QUEEN_SYMBOL_GORILLA].SetPhantomTileMap( m_pSymbolBasicAnim, null );
			animatingSymbols[AMAZON_QUEEN_SYMBOL_TIGER].SetPhantomTileMap( m_pSymbolBasicAnim, null );
			animatingSymbols[AMAZON_QUEEN_SYMBOL_PARROT].SetPhantomTileMap( m_pSymbolBasicAnim, null );
			animatingSymbols[AMAZON_QUEEN_SYMBOL_SNAKE].SetPhantomTileMap( m_pSymbolBasicAnim, null );
			animatingSymbols[AMAZON_QUEEN_SYMBOL_FRUIT].SetPhantomTileMap( m_pSymbolBasicAnim, null );
			animatingSymbols[AMAZON_QUEEN_SYMBOL_SPADE].SetPhantomTileMap( m_pSymbolBasicAnim, null );
			animatingSymbols[AMAZON_QUEEN_SYMBOL_HEART].SetPhantomTileMap( m_pSymbolBasicAnim, null );
			animatingSymbols[AMAZON_QUEEN_SYMBOL_CLUB].SetPhantomTileMap( m_pSymbolBasicAnim, null );
			animatingSymbols[AMAZON_QUEEN_SYMBOL_DIAMOND].SetPhantomTileMap( m_pSymbolBasicAnim, null );

			animatingSymbols[AMAZON_QUEEN_SYMBOL_FS_TIGER].SetPhantomTileMap( m_pSymbolFreeSpin, null );
			animatingSymbols[AMAZON_QUEEN_SYMBOL_FS_PARROT].SetPhantomTileMap( m_pSymbolFreeSpin, null );
			animatingSymbols[AMAZON_QUEEN_SYMBOL_FS_SNAKE].SetPhantomTileMap( m_pSymbolFreeSpin, null );
			animatingSymbols[AMAZON_QUEEN_SYMBOL_FS_FRUIT].SetPhantomTileMap( m_pSymbolFreeSpin,null  );
			animatingSymbols[AMAZON_QUEEN_SYMBOL_FS_SPADE].SetPhantomTileMap( m_pSymbolFreeSpin, null );
			animatingSymbols[AMAZON_QUEEN_SYMBOL_FS_HEART].SetPhantomTileMap( m_pSymbolFreeSpin, null );
			animatingSymbols[AMAZON_QUEEN_SYMBOL_FS_CLUB].SetPhantomTileMap( m_pSymbolFreeSpin, null );
			animatingSymbols[AMAZON_QUEEN_SYMBOL_FS_DIAMOND].SetPhantomTileMap( m_pSymbolFreeSpin, null );
		}
		
		// Initialize phantom texts when the Flash application regains focus
		public override void InitPhantomTextsOnFocus()
		{
			base.InitPhantomTextsOnFocus();
		}
		
		// Initialize phantom sprites when the Flash application regains focus
		public override void InitPhantomSpritesOnFocus()
		{
			// Restores the reel strip texture and the bonus and expanding tile maps on every
			// sprite grid entry.
			base.InitPhantomSpritesOnFocus();

			psReelStrips.SetPhantomTexture( ptReelStrips );
			
            for( int looper = 0 ; looper < 5 ; ++looper )
            {
                for( int looper2 = 0 ; looper2 < 6 ; ++looper2 )
                {
				    psBonusAnims[looper,looper2].SetPhantomTileMap( BonusAnims );
				    psBonusLandingAnims[looper,looper2].SetPhantomTileMap( BonusAnims );
                }
				
				m_pSymbolExpandAmazonQueen2Sprite[ looper ].SetPhantomTileMap( AmazonQueenExpanding2Tall );
				m_pSymbolExpandAmazonQueen3Sprite[ looper ].SetPhantomTileMap( AmazonQueenExpanding3Tall );
			}
        }
		
		// Kills any tile map text particle system bound to an object.
		public override void KillAllParticleSystems()
		{
			base.KillAllParticleSystems();
		}

        public override void FlushAllTextures(float fTime)
        {
            base.FlushAllTextures(fTime);
            // Needs the bundle field set by InitAssetBundles.
            bundle.Flush();
        }

		// Returns the name of the game.
		public override string GetSlotName()
		{
			return "Amazon Queen";
		}

        /// <summary>
        /// Passed to bundle.Init together with the bundle file name.
        /// </summary>
        public static int AmazonQueenBundleVersion = 1;
	};
}
