/*
 * Runs one 5-reel slot game on top of a shared base slot class: it loads this game's asset bundle,
 * builds its symbol tile maps, sprites and sounds, feeds its symbol layout to a math model, and
 * hooks the base class's init, render, bonus and bet callbacks. Loading runs as a coroutine queued
 * from AddInitAssetBundlesMethods, and the later Init* overrides read the jsonData and tile maps
 * it builds. After each spin, AddPrePayBonusRoundsToQueue queues a reveal, free-spin or retrigger
 * round from the bonus symbols on the reels. When a reveal symbol is present, the free-spin or
 * retrigger decision moves into the UpdateBonus sub-state machine, which runs after InitBonus has
 * replaced the reveal symbols. Landing, trigger and reveal animations are sprites queued with
 * timed actions and drawn each frame in RenderSymbolsLayer.
 */
using System;using UnityEngine;
using System.Collections;

namespace RENNOTIA.Foundation.Slot.ExoticTreasures
{
	/// <summary>
	/// Symbol ids, bonus ids, sub-states and the sprite grids all live on this class. The base
	/// class drives it through its overrides.
	/// </summary>
	public class ExoticTreasuresSlotGame : TORVOVAN5x4GPlusDeluxeSlotGame
	{
		/// <summary>
		/// Asset bundle opened in InitAssetBundles and flushed again in FlushAllTextures, so
		/// FlushAllTextures expects the init coroutine to have run.
		/// </summary>
		protected PhantomAssetBundle bundle;
		/// <summary>
		/// Math model that receives the symbol image table, reel probabilities and pays, and
		/// answers free-spin counts, the free-spin multiplier and the symbol a reveal turns into.
		/// </summary>
		public ExoticTreasuresMathClass mathModel;
		/// <summary>
		/// Version number passed to bundle.Init when the bundle is opened.
		/// </summary>
		protected static new int ExoticTreasuresSlotGameBundleVersion = 1;
	
	//////// State declarations
	// the different states of a reel, just as they relate to the rest of the slot machine code (i.e. not the internal reel machine)
	public enum States{ InitialState, Reveal_Init, Reveal_End, Retrigger_Init, Retrigger_End };
	
	//// Symbols
	protected const int SEA_TALES_INITIAL_STATE = 0;
	
	// symbols
	// order aligned with image index numbers in the reel strip image
	protected const int ET_SYMBOL_GOLD_GOD = 0;
	/// <summary>
	/// Each symbol id is an index into tileMapSymbols, animatingSymbols, iSymbolRank and the name
	/// table in InitAssetBundles, so the values must stay contiguous from 0.
	/// </summary>
	protected const int ET_SYMBOL_PLANE = 1;
	protected const int ET_SYMBOL_PANTHER = 2;
	protected const int ET_SYMBOL_GEMS = 3;
	protected const int ET_SYMBOL_SNAKE = 4;			
	protected const int ET_SYMBOL_ACE = 5;
	protected const int ET_SYMBOL_KING = 6;			
	protected const int ET_SYMBOL_QUEEN = 7;			
	protected const int ET_SYMBOL_JACK = 8;			
	protected const int ET_SYMBOL_TEN = 9;
	protected const int ET_SYMBOL_REVEAL = 10;
	protected const int ET_SYMBOL_BONUS = 11;
	protected const int ET_SYMBOL_WILD = 12;
	
	/// <summary>
	/// Size of every per-symbol array. It must be one more than the highest symbol id, which is
	/// ET_SYMBOL_WILD at 12.
	/// </summary>
	protected const int ET_SYMBOL_COUNT = 13;
	
	/// <summary>
	/// Not read by any code in this class.
	/// </summary>
	protected const int animatedSymbolTilemapCount = 3;
	
	/// <summary>
	/// Bonus round ids stored in BonusInformation.iUniqueID and compared against GetCurrentBonusID
	/// to pick the branch in InitBonus, UpdateBonus and RenderBonusRound.
	/// </summary>
	public const int ET_MY_BONUS_GAME = 0;
	public const int ET_MY_ON_REELS = 1;
	public const int ET_MY_BONUS_REVEAL = 2;
	public const int ET_MY_RETIGGER = 3;
	
	/// <summary>
	/// Event id broadcast from UpdateBonus when a reveal leaves 16 or more adjacent bonus symbols.
	/// </summary>
	public const int ET_SPECIAL_EVENT_16_BONUS_SYMBOLS = 0;
	
	/// <summary>
	/// Reference screen size passed to every PhantomTexture and PhantomTileMap built from jsonData.
	/// </summary>
	private const int SCREEN_WIDTH = 1280;
	private const int SCREEN_HEIGHT = 720;
	
	/// <summary>
	/// Not read or written anywhere else in this class.
	/// </summary>
	protected int bonusSymbolsLanded = 0;
	////////// Resources ///////////
	
	// Texture2D variables should call Bundle.Load with type Texture<something>
	// any "stock" PhantomTexture should be initialized from the provided JSON data
	// any "ad hoc" texture, or a texture that completely fills the screen, can be initialized from a Texture2D that's been loaded.
	// Similarly, Texture2D 3D variables can be initialized from a PhantomAssetBundle, and the anim counts associated with them.
	protected Texture2D texture2DSymbols;
	protected Texture2D reelStrips;
	protected Texture2D t2d_RevealAnim;
	/// <summary>
	/// Replaced by new two-element arrays in InitAssetBundles and not loaded with textures there.
	/// </summary>
	protected Texture2D[] t2d_BonusAnim = new Texture2D[2];
	protected Texture2D[] t2d_WildAnim = new Texture2D[2];
	
	//////////////////////
	////// Textures //////
	//////////////////////
	
	// textures, sprites, and text initialized from JSONs
	protected PhantomTexture[] pTexture_HelpScreens = new PhantomTexture[4];
	/// <summary>
	/// Texture built from the "ReelsBackground" JSON entry and drawn through ps_ReelsBackground
	/// behind the reels.
	/// </summary>
	protected PhantomTexture pt_ReelsBackground;
	
	// TileMaps
	protected PhantomTileMap[] tileMapSymbols = new PhantomTileMap[ET_SYMBOL_COUNT];
	/// <summary>
	/// Frame sequences for the bonus trigger, bonus landing, wild and reveal effects. They are
	/// built in InitPhantomTileMaps and used both as sprite sources and as the second tile map of
	/// an AnimatingTileMap.
	/// </summary>
	protected PhantomTileMap tileMap_BonusTrigger;
	protected PhantomTileMap tileMap_BonusLanding;
	protected PhantomTileMap tileMap_Wild;
	protected PhantomTileMap tileMap_Reveal;
	
	/////////////////////
	//////// Sprites ////
	/////////////////////
	protected PhantomSprite ps_ReelsBackground;
	
	/// <summary>
	/// One sprite per reel (5) and reel position (6), indexed [reel, position]. Code that maps a
	/// visible row goes through position row+1, as InitBonus does.
	/// </summary>
	protected PhantomSprite[,] ps_BonusTrigger = new PhantomSprite[5,6];
	protected PhantomSprite[,] ps_BonusLanding = new PhantomSprite[5,6];
	protected PhantomSprite[,] ps_RevealOverlay = new PhantomSprite[5,6];
	
	
	// Sounds
	protected PhantomSample sample_BonusTally;
	protected PhantomSample sample_ET_Reveal;
	protected PhantomSample sample_Expand_Symbol;
	protected PhantomSample sample_DebrandedMusicIntro;
	protected PhantomSample sample_FSEnd;
	protected PhantomSample sample_FSIntroLoop;
	protected PhantomSample sample_FSLoop;
	protected PhantomSample sample_maxBet;
	protected PhantomSample sample_StartButton;
	protected PhantomSample pSample_zbell;
	
	// JSONs
	private PhantomJSONData jsonData;
	
	// variables to store temporary value.
	private int newSymbol;
	
	/// <summary>
	/// Set by AdvanceWinningLines and InitFreeSpinsTriggered, and cleared after
	/// UpdateGameOverlayLayer or UpdateFreeSpinsTriggeredState has queued the trigger animations
	/// once.
	/// </summary>
	protected bool isBonusAnimating;
	protected bool isRevealAnimating;
	protected bool isBonusStack;
	protected bool bScalingReels;
	/// <summary>
	/// Set when free spins are triggered. While it is set, the overlay update keeps queuing trigger
	/// animations on the adjacent-bonus reels.
	/// </summary>
	protected bool bJustInitFS;
	/// <summary>
	/// Invisible sprite used only to time a 2500 ms dummy action. It is updated each frame in
	/// UpdateGame.
	/// </summary>
	protected PhantomSprite ps_highlightDummySprite;
	/// <summary>
	/// Last reel and row turned by a reveal. The row is stored without the +1 position offset, so
	/// readers add 1 when indexing ps_RevealOverlay.
	/// </summary>
	private SlotSymbolPosition lastMysteryPosition;
	/// <summary>
	/// Current step of the reveal round in UpdateBonus. It is reset to InitialState once a reveal
	/// or retrigger sequence finishes.
	/// </summary>
	protected States m_eSubGameState;
	/// <summary>
	/// Number of visible rows scanned for reveal symbols in InitBonus. Rows map to reel positions 1
	/// through 4.
	/// </summary>
	private int m_iNumberOfRows = 4;
    
    //////////////////////
	////// Functions /////
	//////////////////////
	
	public static string GetBonusStatsName(int iUniqueID)
	{
		// Only the free-spin bonus id has a stats name. Every other id, including the reveal and
		// retrigger ids, returns an empty string.
		if (iUniqueID == ET_MY_BONUS_GAME)
			return "Free Spins";
		return string.Empty;
	}
	
	public override void Awake()
	{
		base.Awake();
        // Do Nothing
	}
	
	public override void Start()
	{
		base.Start();
	}
	
	public override void OnDestroy()
	{
		base.OnDestroy();
	}
	
	/// <summary>
	/// Releases the base class textures and then this game's own bundle.
	/// </summary>
	public override void FlushAllTextures(float fTime)
	{
		base.FlushAllTextures(fTime);
		bundle.Flush();
	}
	
	
	
	/*******************************
	******** SUPER OVERRIDS ********
	*******************************/
		
	public override void InitPreAssetVariables()
	{
		// Sets 4 paycharts to match the four help screens assigned as payglass drawables, 50
		// paylines, and a starting bet count of 50.
		base.InitPreAssetVariables();
		this.animatingSymbolCount = ET_SYMBOL_COUNT;
		m_iNumberOfPaycharts = 4;
		m_iNumberOfPaylines = 50;
		m_iPaylinesBetCount = 50; // Specific to Siberian Thunder & Exotic Treasures
		m_eSubGameState = States.InitialState;
	}
	
	public override void AddInitAssetBundlesMethods()
	{
		base.AddInitAssetBundlesMethods();		
		// Queues the loading coroutine so that the base class can run it with the other init
		// coroutines before the later Init* steps.
		InitCoroutineQueue.Add(InitAssetBundles());
	}
	
	// Initialize Texture2D variables, sounds, and json data
	IEnumerator InitAssetBundles()
	{
		// Coroutine that opens the bundle, waits until it can load, and then yields one frame per
		// atlas texture. It builds jsonData from the six atlas names and their textures, creates
		// and loads every sound, and builds one tile map per symbol. It then unloads the bundle
		// and ends its slot in InitCoroutineQueue. Anything after it that reads jsonData or
		// tileMapSymbols depends on it having finished.
		int i=  0;
		bundle = new PhantomAssetBundle();
		bundle.Init("ExoticTreasures.unity3d", (int) ExoticTreasuresSlotGameBundleVersion);
		
		while (!bundle.ReadyForLoad()) yield return null;
		
		// Each name is used both as a texture asset name and as a JSON file name. textureArray is
		// filled in the same order, so the two arrays stay aligned index for index.
		String[] jsonFilenameArray = { "ET_Assets1", "ET_Assets2", "ET_Assets3", "ET_Assets4", "HelpScreens1", "HelpScreens2" };
		
		Texture2D[] textureArray = new Texture2D[jsonFilenameArray.Length];
		for (int looper = 0; looper < jsonFilenameArray.Length; looper++)
		{
			textureArray[looper] = bundle.Load<Texture2D>(jsonFilenameArray[looper]);
			yield return null;
		}
		
		// initializing json data and its files
		jsonData = new PhantomJSONData();
		// The empty string is passed through unchanged as the third argument.
		jsonData.Load(bundle, jsonFilenameArray, string.Empty, textureArray);
		yield return null;
		
		// initializing unity bundle assets textures
		t2d_BonusAnim = new Texture2D[2];
		// Only fresh empty arrays are created here; nothing is loaded into them.
		t2d_WildAnim = new Texture2D[2];
		
		// initializing unity bundle sounds
		sample_BonusTally = new PhantomSample();
		sample_ET_Reveal = new PhantomSample();
		sample_Expand_Symbol = new PhantomSample();
		sample_DebrandedMusicIntro = new PhantomSample();
		sample_FSEnd = new PhantomSample();
		sample_FSIntroLoop = new PhantomSample();
		sample_FSLoop = new PhantomSample();
		sample_maxBet = new PhantomSample();
		sample_StartButton = new PhantomSample();		
		
		// The base game and free spins both use the same "Reelplate" texture.
		reelPlateTexture = (Texture2D) bundle.Load<Texture2D>("Reelplate");
		freeSpinReelPlateTexture = (Texture2D) bundle.Load<Texture2D>("Reelplate");
		
		// load the actual TileMaps
		String[] jsonString_symbolNames = new String[ET_SYMBOL_COUNT];
		
		jsonString_symbolNames[ET_SYMBOL_GOLD_GOD] = "GoldGod";
		jsonString_symbolNames[ET_SYMBOL_PLANE] = "Plane";
		jsonString_symbolNames[ET_SYMBOL_PANTHER] = "Panther";
		jsonString_symbolNames[ET_SYMBOL_GEMS] = "Gem";
		jsonString_symbolNames[ET_SYMBOL_SNAKE] = "Snake";
		jsonString_symbolNames[ET_SYMBOL_ACE] = "Ace" ;
		jsonString_symbolNames[ET_SYMBOL_KING] = "King";
		jsonString_symbolNames[ET_SYMBOL_QUEEN] = "Queen";
		jsonString_symbolNames[ET_SYMBOL_JACK] = "Jack";
		jsonString_symbolNames[ET_SYMBOL_TEN] = "Ten";
		jsonString_symbolNames[ET_SYMBOL_REVEAL] = "Reveal";
		jsonString_symbolNames[ET_SYMBOL_BONUS] = "BonusFull";
		jsonString_symbolNames[ET_SYMBOL_WILD] = "WILD";
		
		// The name table above is indexed by symbol id, so tileMapSymbols[i] always holds the
		// frames for symbol i.
		for (i = 0; i < ET_SYMBOL_COUNT; i++)
			tileMapSymbols[i] = new PhantomTileMap(jsonData, jsonString_symbolNames[i], SCREEN_WIDTH, SCREEN_HEIGHT);
		
		// initializing sounds
		sample_BonusTally.LoadSound(bundle, "BONUS_TALLY");
		sample_ET_Reveal.LoadSound(bundle, "ETReveal");
		sample_Expand_Symbol.LoadSound(bundle, "EXPANDING_SYMBOL");
		sample_DebrandedMusicIntro.LoadSound(bundle, "LostTreasuresDebrandedMusicIntro", 1);
		sample_FSEnd.LoadSound(bundle, "LostTreasuresFSEnd", 1);
		sample_FSIntroLoop.LoadSound(bundle, "LostTreasuresFSIntroLoop", 1);
		sample_FSLoop.LoadSound(bundle, "LostTreasuresFS_NEW_LOOP", 1);
		sample_maxBet.LoadSound(bundle, "maxbet");
		sample_StartButton.LoadSound(bundle, "StartButton");
		
		pSample_zbell = new PhantomSample();
		pSample_zbell.LoadSound(bundle, "ZBELL_03a2");
		
		// The free-spin loop doubles as the generic free-spin music sample, which
		// TransitionOutOfFreeSpins and UpdateMusicFreeSpinsPayingOutState stop and fade.
		m_pSampleFreeSpinMusic = sample_FSLoop;

		// Every texture and sound has already been pulled out of the bundle by this point, so
		// unloading it comes last, just before the coroutine signals completion.
		bundle.Unload();
		InitCoroutineQueue.EndInitCoroutine();				
	}
	
	/// <summary>
	/// Builds the reel plate drawables and the background and help screen textures from jsonData,
	/// so it depends on InitAssetBundles having completed.
	/// </summary>
	public override void InitPhantomTextures()
	{
		base.InitPhantomTextures();

		// initialize textures and associated sprites
		PhantomPoint temp;
		temp = new PhantomPoint();
		// The draw size depends on the slot type reported by the shared utility. Both plate
		// drawables use the same size and UV rectangle.
		temp.x = SlotUtilityFunctions.GetReelPlateDrawWidth( m_eSlotType );
		temp.y = SlotUtilityFunctions.GetReelPlateDrawHeight( m_eSlotType );
		reelPlateDrawable = new PhantomTexture(reelPlateTexture, temp.x, temp.y, new PhantomRect(0, 0, .9375f, 0.5859375f));
		freeSpinReelPlateDrawable = new PhantomTexture(freeSpinReelPlateTexture, temp.x, temp.y, new PhantomRect(0, 0, .9375f, 0.5859375f));
		
		pt_ReelsBackground = new PhantomTexture(jsonData, "ReelsBackground", SCREEN_WIDTH, SCREEN_HEIGHT);
		
		// The four help screens also serve as paycharts 1 to 4. This matches m_iNumberOfPaycharts
		// being 4.
		pTexture_HelpScreens[0] = new PhantomTexture(jsonData, "Help_01", SCREEN_WIDTH, SCREEN_HEIGHT);
		pTexture_HelpScreens[1] = new PhantomTexture(jsonData, "Help_02", SCREEN_WIDTH, SCREEN_HEIGHT);
		pTexture_HelpScreens[2] = new PhantomTexture(jsonData, "Help_03", SCREEN_WIDTH, SCREEN_HEIGHT);
		pTexture_HelpScreens[3] = new PhantomTexture(jsonData, "Help_04", SCREEN_WIDTH, SCREEN_HEIGHT);		
		
		payglass1Drawable = pTexture_HelpScreens[0];
		payglass2Drawable = pTexture_HelpScreens[1];
		payglass3Drawable = pTexture_HelpScreens[2];
		payglass4Drawable = pTexture_HelpScreens[3];
	}
	
	public override void InitPhantomTileMaps()
	{
		base.InitPhantomTileMaps();
		
		// The names end in an underscore and are passed to the tile map constructor as given,
		// together with jsonData.
		tileMap_BonusTrigger = new PhantomTileMap(jsonData, "Bonus_Trigger_", SCREEN_WIDTH, SCREEN_HEIGHT);
		tileMap_BonusLanding = new PhantomTileMap(jsonData, "Bonus_Land_", SCREEN_WIDTH, SCREEN_HEIGHT);
		tileMap_Wild = new PhantomTileMap(jsonData, "Wild_", SCREEN_WIDTH, SCREEN_HEIGHT);
		tileMap_Reveal = new PhantomTileMap(jsonData, "Reveal_", SCREEN_WIDTH, SCREEN_HEIGHT);
	}
	
	// the methods below must be called in InitAnimatingSymbols(), override in Userdef class if game needs to customize.
	// they need to constructed in order of symbol index.	
	public override void InitAnimatingTileMaps()
	{
		// Pairs each symbol's static tile map with an optional animation tile map.
		base.InitAnimatingTileMaps();
		
		// The array is sized by symbol count and filled by symbol index. Only bonus, reveal and
		// wild get an animation tile map.
		animatingSymbols = new AnimatingTileMap[ET_SYMBOL_COUNT];
		// Bonus, reveal and wild animate over their own tile maps up to tiles 21, 9 and 32. The
		// other symbols pass null and a last tile of 0.
		animatingSymbols[ET_SYMBOL_BONUS] = new AnimatingTileMap(tileMapSymbols[ET_SYMBOL_BONUS], this.tileMap_BonusTrigger, 0, 0, 21, 16f);
		animatingSymbols[ET_SYMBOL_GOLD_GOD] = new AnimatingTileMap(tileMapSymbols[ET_SYMBOL_GOLD_GOD], null, 0, 0, 0, 16f);
		animatingSymbols[ET_SYMBOL_PLANE] = new AnimatingTileMap(tileMapSymbols[ET_SYMBOL_PLANE], null, 0, 0, 0, 16f);
		animatingSymbols[ET_SYMBOL_ACE] = new AnimatingTileMap(tileMapSymbols[ET_SYMBOL_ACE], null, 0, 0, 0, 16f);
		animatingSymbols[ET_SYMBOL_KING] = new AnimatingTileMap(tileMapSymbols[ET_SYMBOL_KING], null, 0, 0, 0, 16f);
		animatingSymbols[ET_SYMBOL_QUEEN] = new AnimatingTileMap(tileMapSymbols[ET_SYMBOL_QUEEN], null, 0, 0, 0, 16f);
		animatingSymbols[ET_SYMBOL_JACK] = new AnimatingTileMap(tileMapSymbols[ET_SYMBOL_JACK], null, 0, 0, 0, 16f);
		animatingSymbols[ET_SYMBOL_TEN] = new AnimatingTileMap(tileMapSymbols[ET_SYMBOL_TEN], null, 0, 0, 0, 16f);
		animatingSymbols[ET_SYMBOL_PANTHER] = new AnimatingTileMap(tileMapSymbols[ET_SYMBOL_PANTHER], null, 0, 0, 0, 16f);
		animatingSymbols[ET_SYMBOL_GEMS] = new AnimatingTileMap(tileMapSymbols[ET_SYMBOL_GEMS], null, 0, 0, 0, 16f);
		animatingSymbols[ET_SYMBOL_SNAKE] = new AnimatingTileMap(tileMapSymbols[ET_SYMBOL_SNAKE], null, 0, 0, 0, 16f);
		// Tile 9 here matches GetLastRevealTile and the 0–9 range queued for the reveal overlay in
		// InitBonus.
		animatingSymbols[ET_SYMBOL_REVEAL] = new AnimatingTileMap(tileMapSymbols[ET_SYMBOL_REVEAL], this.tileMap_Reveal, 0, 0, 9, 16f);
		animatingSymbols[ET_SYMBOL_WILD] = new AnimatingTileMap(tileMapSymbols[ET_SYMBOL_WILD], this.tileMap_Wild, 0, 0, 32, 16f);
	
	}

	public override void InitPhantomFonts()
	{
		base.InitPhantomFonts();
		// initialize fonts
	}
		
	public override void InitPhantomTexts()
	{
		// initialize texts
		base.InitPhantomTexts();
	}
	
	public override void InitPhantomSprites()
	{
		base.InitPhantomSprites();

		// The background is drawn again every frame in RenderReelPlateLayer, which repositions and
		// rescales it.
		ps_ReelsBackground = new PhantomSprite(pt_ReelsBackground);
		ps_ReelsBackground.SetMidPosition(0.5f, 0.3638889f);
		        
        // The trigger and landing sprites start hidden (fade 0) at every one of the 5x6 symbol
        // positions. RenderSymbolsLayer makes the bonus cells visible and follows the reel scroll.
        for (int x = 0; x < 5; x++)
        {
            for (int y = 0; y < 6; y++)
            {
                    ps_BonusTrigger[x, y] = new PhantomSprite(tileMap_BonusTrigger);
                    ps_BonusTrigger[x, y].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(x, y, m_eSlotType));
                    ps_BonusTrigger[x, y].SetFadeLevel(0.0f);	
                    
                    ps_BonusLanding[x, y] = new PhantomSprite(tileMap_BonusLanding);
                    ps_BonusLanding[x, y].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(x, y, m_eSlotType));
                    ps_BonusLanding[x, y].SetFadeLevel(0.0f);    
            }   
        }
            
        // Reveal overlays start hidden. InitBonus shows only the cells where a reveal symbol sits.
        for (int x = 0; x < 5; x++)
        {
        for (int y = 0; y < 6; y++)
        {
                ps_RevealOverlay[x, y] = new PhantomSprite(tileMap_Reveal);
                ps_RevealOverlay[x, y].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(x, y, m_eSlotType));
                ps_RevealOverlay[x, y].SetFadeLevel(0.0f);
            }
		}
        // This sprite only holds timed dummy actions, so it is created from an existing texture
        // and kept fully transparent.
        ps_highlightDummySprite = new PhantomSprite(ptBig_Win_TallyAwardOverlay);
        ps_highlightDummySprite.SetFadeLevel( 0.0f );
	}
	
	public override void InitButtons()
	{
		base.InitButtons();
		// initialize buttons
	}
		
	public override void InitAllOtherAssets()
	{
		// miscellaneous initialization
		base.InitAllOtherAssets();	
	}
	
	public override void InitPostAssetVariables()
	{
		base.InitPostAssetVariables(); 
        // Starts at reel 0, row 0 so that the reveal sub-states can index ps_RevealOverlay before
        // any reveal has run.
        lastMysteryPosition = new SlotSymbolPosition(0, 0);
	}

	/// <summary>
	/// Builds the table that maps reel-strip image positions to symbol ids and hands it to the math
	/// model before the model sets up its variables.
	/// </summary>
	public override void InitMathModel()
	{
		// index with base templates
		int[] tempSymbolImageIndices = new int[248];
		
		// Entries that are not assigned keep the int default of 0, which has the same value as
		// ET_SYMBOL_GOLD_GOD.
		tempSymbolImageIndices[ 0] = ET_SYMBOL_WILD;		
		tempSymbolImageIndices[ 8] = ET_SYMBOL_GOLD_GOD;
		tempSymbolImageIndices[ 9] = ET_SYMBOL_PLANE;
		tempSymbolImageIndices[10] = ET_SYMBOL_PANTHER;
		tempSymbolImageIndices[11] = ET_SYMBOL_GEMS;
		tempSymbolImageIndices[12] = ET_SYMBOL_SNAKE;
		tempSymbolImageIndices[13] = ET_SYMBOL_ACE;
		tempSymbolImageIndices[14] = ET_SYMBOL_KING;			
		tempSymbolImageIndices[15] = ET_SYMBOL_QUEEN;			
		tempSymbolImageIndices[16] = ET_SYMBOL_JACK;			
		tempSymbolImageIndices[17] = ET_SYMBOL_TEN;
		
		// g.init wheel 4 - index 47 is reveal, 42 is bonus
		tempSymbolImageIndices[47] = ET_SYMBOL_REVEAL;
		// Indices 47 and 42 come from the comment above for wheel 4.
		tempSymbolImageIndices[42] = ET_SYMBOL_BONUS;
			
		// The table must be set before InitMathVars runs.
		this.mathModel.SetSymbolImageIndices(tempSymbolImageIndices);

		this.mathModel.InitMathVars();					
	}
	
	public override void Init()
	{	            
		// The order matters. Symbol pays need the payline renderer, reel probabilities need
		// slotReels from InitReels, and the saved reels are restored only after the reels exist.
		base.Init();
		this.InitPaylineRenderer();		
		this.InitSymbolPays();
		
		this.InitReels();
		this.InitReelProbs();	

		SetSavedReels();
		
		this.InitBonusCoords();
	}
	
	
	protected override void InitRevInfo()
	{
		revKeywordSubstitionIdString = "$Id: ExoticTreasuresSlotGame.cs 10932 2013-04-17 14:31:52Z devuser $:";
		PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "File's Last Change: " + GetLastRevInfo());	
	}
	
	public override void InitSymbolPays()
	{
		base.InitSymbolPays();
		iSymbolRank[ET_SYMBOL_WILD] = 0; // wild gets its "symbol rank" in the base class cause it's always 0
		
		// Ranks run from 1 at the top symbol down to 7 for the king. Queen, jack, ten, reveal and
		// bonus keep whatever the base class assigned.
		iSymbolRank[ET_SYMBOL_GOLD_GOD] = 1;
		iSymbolRank[ET_SYMBOL_PLANE] = 2;
		iSymbolRank[ET_SYMBOL_PANTHER] = 3;
		iSymbolRank[ET_SYMBOL_GEMS] = 4;
		iSymbolRank[ET_SYMBOL_SNAKE] = 5;	
		iSymbolRank[ET_SYMBOL_ACE] = 6;	
		iSymbolRank[ET_SYMBOL_KING] = 7;			
		// The math model fills the base class pay table after the ranks are set.
		mathModel.InitSymbolPays(this.symbolPays);
	}
	
	/// <summary>
	/// Counts bonus symbols anywhere on the reels, adjacent or not. Only the landing sound check in
	/// HandleReelLandedEvent uses it.
	/// </summary>
	int GetExoticTreasureBonusCount()
	{
		int retVal = GetTotalNumberOfSymbolsOnReels(ET_SYMBOL_BONUS);
		return retVal;
	}
	
	/// <summary>
	/// Lets the base class set up slotReels first, then lets the math model apply the base-game
	/// strip weights to them.
	/// </summary>
	public override void InitReelProbs()
	{
		base.InitReelProbs();				  
		mathModel.InitReelProbs( slotReels );
	}
	
	/// <summary>
	/// Same as InitReelProbs, using the math model's free-spin reel weights instead.
	/// </summary>
	public override void InitFreeSpinReelProbs()
	{
		base.InitFreeSpinReelProbs();		
		mathModel.InitFreeSpinReelProbs( slotReels );
	}
		
	/// <summary>
	/// No reel sound is supplied for any sound type, so the base class receives null in every case.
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
		return null;
	}
	
	/// <summary>
	/// Only a retrigger has a feature sound. The free-spin trigger and every other id return null.
	/// </summary>
	public override PhantomSample GetTriggeredFeatureSoundFilename(int triggeringSymbol)
	{			
		if (GetCurrentBonusID() == ET_MY_RETIGGER)
		{
			return pSample_zbell;
		}
		else if (GetCurrentBonusID() == ET_MY_BONUS_GAME)
		{
			return null;
		}
		return null;
	}
	
	/// <summary>
	/// Beat times: 125 for the generic ding and any type not listed, 500 for normal and both
	/// jackpot loops.
	/// </summary>
	public override float GetCounterLoopBeatTime(CreditCounterLoopTypes eType)
	{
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
	
	public override int GetWildSymbol()
	{
		return ET_SYMBOL_WILD;
	}
	
	public override int GetScatterSymbol()
	{
		return ET_SYMBOL_BONUS;
	}
	
	/// <summary>
	/// -1 means free spins have no symbol of their own. They are triggered by the bonus symbol,
	/// which also acts as the scatter.
	/// </summary>
	public override int GetFreeSpinSymbol()
	{
		return -1;
	}
	
	public override int GetBonusSymbol()
	{
		return ET_SYMBOL_BONUS;
	}
	
	public override int GetLastSymbol()
	{
		return ET_SYMBOL_WILD;
	}
	
	public override int GetSymbolCount()
	{
		return ET_SYMBOL_COUNT;
	}
	 
	/// <summary>
	/// Symbol set 1 is used during free spins and 0 otherwise. Nothing else in this class calls it.
	/// </summary>
	protected int GetCurrentSymbolSet()
	{
		int symbolSet = 0;

        if (m_bDoingFreeSpins)
        {
            symbolSet = 1;
        }       
        return symbolSet;
    }
	
	// This generic function is renamed for specifici games to aid in understandability
	public int GetRevealSymbol()
	{
		// Returns the id that the reveal checks look for on the reels.
		return ET_SYMBOL_REVEAL;
	}	

	/// <summary>
	/// The choice of reveal symbol is left to the math model. InitBonus calls this once per reveal
	/// round, so every revealed cell gets the same symbol.
	/// </summary>
	public int GetSymbolToReveal()
	{
		return mathModel.GetSymbolToReveal();
	}	
	
	
	/// <summary>
	/// Decides which bonus rounds run before the payout. A reveal takes priority. Free spins and
	/// retriggers are queued here only when no reveal symbol is on the reels; otherwise UpdateBonus
	/// queues them after the reveal has replaced those symbols.
	/// </summary>
	protected override void AddPrePayBonusRoundsToQueue( PhantomArrayList<BonusInformation> theQueue )
	{
		// Reveal
		if ( GetTotalNumberOfSymbolsOnReels( this.GetRevealSymbol() ) > 0)
		{
			// The reveal does not use the payout task queue and shows no triggered time or payline
			// info. InitBonus and UpdateBonus run it.
			BonusInformation revealInfo = new BonusInformation();
			
			revealInfo.eTaskType = BonusRoundTasks.BONUS; 
			revealInfo.iUniqueID = ET_MY_BONUS_REVEAL;
			revealInfo.fTimeToShowTriggered = 0.0f;
			revealInfo.fTimeToTransitionOutOf = 0.0f;
			revealInfo.m_bUsePayoutTaskQueue = false;
			revealInfo.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor( m_eSlotType );
			revealInfo.line.AddWinningSymbol( this.GetRevealSymbol() );
			revealInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			revealInfo.bNeedsToShowPaylineInfo = false;
			revealInfo.bHideHUDItems = false;
			this.AddBonusToQueue( revealInfo, theQueue );
		}

		// Adjacent count means bonus symbols summed over unbroken reels from the left. For
		// example, counts of 2, 1, 2, 0, 3 give 5, which triggers; 2, 0, 3, 3, 3 gives 2, which
		// does not.
		if (m_bDoingFreeSpins == false && GetAdjacentBonusCount() >= 5 && GetTotalNumberOfSymbolsOnReels( GetRevealSymbol() ) == 0) // Free Spins
		{
			BonusInformation freeSpinInfo = new BonusInformation();

			freeSpinInfo.eTaskType = BonusRoundTasks.FREE_SPINS; 
			freeSpinInfo.iUniqueID = ET_MY_BONUS_GAME;
			// With insta spins the triggered display lasts 10 ms instead of 3500 ms.
			freeSpinInfo.fTimeToShowTriggered = (bInstaSpinsEnabled) ? 10: 3500.0f;
			freeSpinInfo.m_bUsePayoutTaskQueue = true;
			freeSpinInfo.bHideHUDItems = false;
			freeSpinInfo.bNeedsToShowPaylineInfo = true;
			// The base class free-spin total is overwritten with the same count the task carries.
			freeSpinInfo.iFreeSpinCount = mathModel.GetNumberOfInitialFreeSpins(GetAdjacentBonusCount());
			m_iNumberOfFreeSpins = freeSpinInfo.iFreeSpinCount;
			freeSpinInfo.line.winningSymbolCount = GetTotalNumberOfSymbolsOnReels(ET_SYMBOL_BONUS);
			freeSpinInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			freeSpinInfo.line.AddWinningSymbol( ET_SYMBOL_BONUS );
			freeSpinInfo.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor( m_eSlotType );
			this.AddBonusToQueue(freeSpinInfo, theQueue);
			
			// The 3500 ms dummy action spans the triggered display time set above.
			if (bInstaSpinsEnabled == false)
            ps_DummySprite.QueueDummyAction( PhantomUtil.PhantomGetTimeMS(), 3500.0f );
		}
		
		// retrigger bonus round, occurring at the same time
		if ( (m_bDoingFreeSpins == true) && (GetAdjacentBonusCount() >= 5) && GetTotalNumberOfSymbolsOnReels( GetRevealSymbol() ) == 0) 
		{
			// Runs while free spins are already active and shows the "more free spins" banner from
			// InitBonus. It is a BONUS task that does not use the payout queue.
			BonusInformation retriggerInfo = new BonusInformation();
										
			retriggerInfo.eTaskType = BonusRoundTasks.BONUS; 
			retriggerInfo.iUniqueID = ET_MY_RETIGGER;
			retriggerInfo.fTimeToShowTriggered = (bInstaSpinsEnabled) ? 10: 3000.0f;
			retriggerInfo.m_bUsePayoutTaskQueue = false;
			retriggerInfo.bHideHUDItems = false;
			retriggerInfo.bNeedsToShowPaylineInfo = false;
			retriggerInfo.line.winningSymbolCount = GetTotalNumberOfSymbolsOnReels(ET_SYMBOL_BONUS);
			retriggerInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			retriggerInfo.line.AddWinningSymbol( GetBonusSymbol() );
			retriggerInfo.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor( m_eSlotType );
			AddBonusToQueue(retriggerInfo, theQueue);

		}			
	}
	
	public override void RenderBonusRound()
	{
		// The full layer stack is drawn only for this game's four bonus ids. Any other id draws
		// nothing here.
		if ((GetCurrentBonusID() == ET_MY_ON_REELS) || (GetCurrentBonusID() == ET_MY_BONUS_GAME) || (GetCurrentBonusID() == ET_MY_BONUS_REVEAL) || (GetCurrentBonusID() == ET_MY_RETIGGER))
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
	
	public override void RenderGameOverlay()
	{
		base.RenderGameOverlay();
	}
	
	public override void RenderReelPlateLayer()
	{
		base.RenderReelPlateLayer();
		// Follows the reel translation and scale each frame, with a small fixed upward shift in y
		// added to yTransPos.
		ps_ReelsBackground.SetMidPosition(xTransPos, (float)(yTransPos + 0.013888889f));
		ps_ReelsBackground.SetXScale(xTransScale);
		ps_ReelsBackground.SetYScale(yTransScale);
		ps_ReelsBackground.Draw();
	}

	public override void RenderPaycharts()
	{
        // When the flag is clear, the chart is chosen by m_iCurrentPaychartIndex from 0 to 10. An
        // index outside that range draws nothing.
        if (useBaseClassFunctionality) // probably redundant -- base method will do the exact same thing, no matter the state
        {
            base.RenderPaycharts();
            return;
        }

		// render the Paytae 
		PhantomRect renderRect = new PhantomRect(0.11328125f, 0.008333334f, 0.77734375f, 0.8333333f);
		if ( m_iCurrentPaychartIndex == 0 )
			payglass1Drawable.Draw( renderRect, null);
		else if ( m_iCurrentPaychartIndex == 1 )
			payglass2Drawable.Draw( renderRect, null);
		else if ( m_iCurrentPaychartIndex == 2 )
			payglass3Drawable.Draw( renderRect, null);
		else if ( m_iCurrentPaychartIndex == 3 )
			payglass4Drawable.Draw( renderRect, null);
		else if ( m_iCurrentPaychartIndex == 4 )
			payglass5Drawable.Draw( renderRect, null);
		else if ( m_iCurrentPaychartIndex == 5 )
			payglass6Drawable.Draw( renderRect, null);
		else if ( m_iCurrentPaychartIndex == 6 )
			payglass7Drawable.Draw( renderRect, null);
		else if ( m_iCurrentPaychartIndex == 7 )
			payglass8Drawable.Draw( renderRect, null);
		else if ( m_iCurrentPaychartIndex == 8 )
			payglass9Drawable.Draw( renderRect, null);
		else if ( m_iCurrentPaychartIndex == 9 )
			payglass10Drawable.Draw( renderRect, null);
		else if ( m_iCurrentPaychartIndex == 10 )
			payglass11Drawable.Draw( renderRect, null);
	}
	
	/// <summary>
	/// Draws this game's bonus and reveal sprites on top of the base symbols. Each of the 5x6 cells
	/// is clipped to the reel window.
	/// </summary>
	public override void RenderSymbolsLayer()
	{
		base.RenderSymbolsLayer();
		
		int j, i;
		i = 0;
		for ( ; i < 5; i++)
		{
			j = 0;
			for ( ; j < 6; j++)
			{
				float x, y;
				// Adding the reel's current y offset keeps the overlays on their symbols while the
				// reel scrolls.
				PhantomPoint rP = GetScalableSymbolMidPosition(i, j, m_eSlotType);
				x = rP.x;
				y = (rP.y + slotReels[i].fCurrentYOffset );
				
				DrawUtils.SetClipRect(GetScalableSlotReelsClipRect(m_eSlotType));
				// Trigger and landing sprites are drawn only on cells that currently show the
				// bonus symbol.
				if (GetSymbolImageIndex(i, j) == ET_SYMBOL_BONUS)
				{
					// Once a sprite's queued animation is done it snaps back to tile 0. This
					// leaves a static first frame until the next animation is queued.
					if (ps_BonusTrigger[i, j].ActionsComplete())
						ps_BonusTrigger[i, j].SetCurrentTile(0);
					ps_BonusTrigger[i, j].SetFadeLevel(1.0f);	
					
					if (ps_BonusLanding[i, j].ActionsComplete())
                        ps_BonusLanding[i, j].SetCurrentTile(0);
                    
					ps_BonusTrigger[i, j].SetMidPosition(x, y);
					ps_BonusLanding[i, j].SetMidPosition(x, y);
					
					ps_BonusTrigger[i, j].SetXScale(xTransScale);
					ps_BonusTrigger[i, j].SetYScale(yTransScale);
					ps_BonusTrigger[i, j].Draw();
					// Update runs right after Draw, so queued animations advance once per rendered
					// frame.
					ps_BonusTrigger[i, j].Update();
					
					ps_BonusLanding[i, j].SetXScale(xTransScale);
					ps_BonusLanding[i, j].SetYScale(yTransScale);
					ps_BonusLanding[i, j].Draw();
					ps_BonusLanding[i, j].Update();
				}
				
				// The overlay is drawn only while it still has queued actions, that is, during the
				// reveal animation and fade set up in InitBonus.
				if (ps_RevealOverlay[i, j].ActionsComplete())
				{
				}
				else
				{
					if (ps_RevealOverlay[i, j].ActionsComplete())
						ps_RevealOverlay[i, j].SetCurrentTile(0);
					ps_RevealOverlay[i, j].SetFadeLevel(1.0f);	
					
					ps_RevealOverlay[i, j].SetMidPosition(x, y);
					ps_RevealOverlay[i, j].SetXScale(xTransScale);
					ps_RevealOverlay[i, j].SetYScale(yTransScale);
					ps_RevealOverlay[i, j].Draw();
					ps_RevealOverlay[i, j].Update();
				}
				// The clip is set and released per cell, so the clip is off again once each cell
				// is done.
				DrawUtils.UnSetClipRect();
			}
		}
	}

	public override void RenderSymbolOverlayLayer()
	{
		base.RenderSymbolOverlayLayer();
	}

	public override void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayouts)
	{
		base.SetSlotToPayout(bDoPaylinePayouts, bDoScatterPayouts, bDoBonusOnlyPayouts);
	}
	
	////////////////// Custom Bonus Methods //////////////////
	
	public override void AdvanceWinningLines()
	{
		base.AdvanceWinningLines();
		// Signals UpdateGameOverlayLayer to queue the trigger animations once on the next overlay
		// update.
		isBonusAnimating = true;
	}
	
	public override void UpdateGameOverlayLayer()
	{                
        // Runs once per isBonusAnimating set and queues animations only while bJustInitFS is true.
        // Rows 1 to 4 are the visible positions.
        if (isBonusAnimating)
        {
            for (int x = 0; x < 5; x++)
            {
				for (int y = 1; y < 5; y++)
				{
					// Only reels in the unbroken run of bonus reels from the left get the 0–21
					// trigger animation at 16 fps.
					if (bJustInitFS && isBonusSymbolOnAdjascentReel(x))
					{
						ps_BonusTrigger[x, y].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 21, 16.0f);
						// bJustInitFS is cleared only when cell (4,4) is reached. That happens
						// only if all five reels are in the bonus run; otherwise the flag stays
						// set.
						if (x == 4 && y == 4)
						{
							bJustInitFS = false;
						}
					}
				}
            }
            isBonusAnimating = false;
        }
	}
	
	/// <summary>
	/// Returns true if the reel lies within the unbroken run of reels that show a bonus symbol,
	/// counted from reel 0. For example, if reels 0 and 1 have bonuses and reel 2 does not, the run
	/// is 2, so reels 0 and 1 return true and reels 2 to 4 return false.
	/// </summary>
	public bool isBonusSymbolOnAdjascentReel(int reel)
	{
		int numConsecutiveMisterX = 0;

		for (int x = 0; x < m_iNumberOfReels; x++)
		{
			// The false argument means wilds are not counted as bonus symbols.
			if (GetNumberOfSymbolsOnReel(x, GetBonusSymbol(), false) > 0)
				numConsecutiveMisterX++;
			else
				break;
		}
		
		return (reel <= numConsecutiveMisterX - 1);
	}
	
	public override void HandleBonusInput()
	{
		// no further manage needed, things are handled in new main controllers

		if(GetCurrentBonusID() == ET_MY_ON_REELS)
		{		
		}
	}
	
	public override int GetSymbolImageIndex(int reel, int row)
	{        
		return base.GetSymbolImageIndex(reel, row);
	}

    /// <summary>
    /// Fixed first tile of the reveal animation. The set argument is not used.
    /// </summary>
    private int GetFirstRevealTile(int set)
    {
        return 0;
    }
    
    /// <summary>
    /// Fixed last tile, matching the 9 used in InitAnimatingTileMaps and InitBonus.
    /// </summary>
    private int GetLastRevealTile(int set)
    {
        return 9;
    }
    
	/// <summary>
	/// Starts at 5 and, for each adjacent bonus beyond 5, adds one more than the loop index. For
	/// example, 5 bonuses give 5, 6 give 5+6=11, and 7 give 5+6+7=18.
	/// </summary>
	private int GetFreeSpinsWon()
	{
		int baseFreeSpinsWon = 5;
		
		if(GetAdjacentBonusCount() > 5)
		{
			for(int x = 5; x < GetAdjacentBonusCount(); x++)
			{
				baseFreeSpinsWon += (x + 1);
			}
		}
		
		return baseFreeSpinsWon;
	}
	
	public override void InitFreeSpinsTriggered()
	{
		ZBELL_03a2.Play();
        // Arms the trigger animation loop that UpdateFreeSpinsTriggeredState and
        // UpdateGameOverlayLayer run once isBonusAnimating is set below.
        bJustInitFS = true;
        SetFreeSpinWinOffset();
		
		// With insta spins, none of these timed dummy actions or the intro music are queued, and
		// reelSubState is set to 2 directly instead.
		if (bInstaSpinsEnabled == false)
		ps_highlightDummySprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 2500.0f);
        if (bInstaSpinsEnabled == false)
		ps_DummySprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS() + 800.0f, 50.0f);

        isBonusAnimating = true;
		
		if (bInstaSpinsEnabled == false)
			ps_DummySprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 1500.0f, sample_FSIntroLoop, true);
		
		if (bInstaSpinsEnabled == true)
		reelSubState = 2;
		
		// The banner action length sets how long the award text stays hidden in
		// UpdateFreeSpinsTriggeredState.
		pSprite_MoreFreeSpinsBanner.QueueDummyAction( PhantomUtil.PhantomGetTimeMS(), 3000.0f );
		pSprite_Dummy.QueueDummyAction( PhantomUtil.PhantomGetTimeMS(), 2500.0f);
		ps_DummySprite.QueueDummyAction( PhantomUtil.PhantomGetTimeMS() + 2000.0f, 50.0f);	// these dummy actions are to work around the occasional problem of the base class State not going to Payout Start on exit from this state
	}
	
	public override void UpdateFreeSpinsTriggeredState()
	{
		base.UpdateFreeSpinsTriggeredState();
		// Queues the trigger animation on adjacent-bonus reels once and then clears the flag. With
		// insta spins nothing is queued.
		if (isBonusAnimating)
		{
			for (int x = 0; x < 5; x++)
			{
				for (int y = 1; y < 5; y ++)
				{
					if (bJustInitFS && isBonusSymbolOnAdjascentReel(x) && bInstaSpinsEnabled == false)
					{
						ps_BonusTrigger[x, y].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 21, 16.0f);
					}
				}
			}
			isBonusAnimating = false;
		}
		
		// Switches from the intro loop to the free-spin music the first time the click-to-start
		// flag is seen, and clears the flag so this happens once.
		if (isClickToStartFSButtonPressed)
		{
			sample_FSIntroLoop.Stop();
			StartFreeSpinMusic();
			isClickToStartFSButtonPressed = false;
		}
		
		// The award count is shown only after the banner's 3000 ms action ends, with both scales
		// at exactly 0.5 and clicking allowed.
		if (pSprite_MoreFreeSpinsBanner.ActionsComplete() && xTransScale == 0.5f && (clickable) && (isOkToClick) && yTransScale == 0.5f)
		{
			psFreeSpinsAwarded.SetFadeLevel(1.0f);
			psFreeSpinsAwarded.SetText(GetFreeSpinsWon().ToString());
			psBig_Win_GP_AwardText_FreeSpins.SetFadeLevel(1.0f);
		}
		else
		{
			// Until then the count, its label and all three click-to-start button states stay
			// hidden.
			psFreeSpinsAwarded.SetFadeLevel(0.0f);
			psBig_Win_GP_AwardText_FreeSpins.SetFadeLevel(0.0f);
			psClickToStartButtonHover.SetFadeLevel(0.0f);
			psClickToStartButtonBasic.SetFadeLevel(0.0f);
			psClickToStartButtonClick.SetFadeLevel(0.0f);
		}
	}
	
	public override void TransitionOutOfFreeSpins()
	{
		base.TransitionOutOfFreeSpins();
		sample_BonusTally.Play();
		sample_FSEnd.Play();
		m_pSampleFreeSpinMusic.Stop();
		// do stuff required for ending free spins
		bScalingReels = false;
		// Bonus cells on the adjacent run get their trigger animation 4000 ms after the end sounds
		// start.
		for (int x = 0; x < 5; x++)
		{
			for (int y = 1; y < 5; y++)
				{
					if(isBonusSymbolOnAdjascentReel(x))
					{
						ps_BonusTrigger[x, y].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 4000, 0, 21, 16.0f, 99, 21, 0, PhantomSpriteInterpolationCurveTypes.NONE, 0, 0);	
						// second tile map animation with iterations 99 is a way to hold this spot holding animation indefinitely. 99 so it can catch like >= 16 of these things
					}
				}
		}
	}
	
	public override void InitBonus()
	{
		base.InitBonus();

		// A single timestamp keeps the banner and text fades below aligned with each other.
		float thisMoment = PhantomUtil.PhantomGetTimeMS();

		if (GetCurrentBonusID() == ET_MY_ON_REELS)
		{
		}
		else if (GetCurrentBonusID() == ET_MY_BONUS_GAME)
		{
		}
		else if(GetCurrentBonusID() == ET_MY_BONUS_REVEAL)
		{
			// render the reveal, set the symbols on the reels
			newSymbol = GetSymbolToReveal();
			// Every reveal cell uses this same start time, so their animations and sounds play
			// together.
			float tempTimeRevealStarts = PhantomUtil.PhantomGetTimeMS();
			
			// Rows 0 to 3 are read at reel positions 1 to 4, and the same +1 offset indexes the
			// overlay grid.
			for (int reel = 0; reel < m_iNumberOfReels; reel++)
			{
				for (int row = 0; row < m_iNumberOfRows; row++)
				{
					if (slotReels[reel].GetReelSymbol(row+1) == GetRevealSymbol())
					{                	    
                    			// Tiles 0 to 9 at 13 fps. The fade starts 692.3 ms later (9/13 s,
                    			// the start of the last tile) and lasts 76.9 ms (1/13 s). With
                    			// insta spins only the symbol swap below happens.
                    			if (bInstaSpinsEnabled == false)
                        		{                    			
                            			ps_RevealOverlay[reel, row+1].SetCurrentTile(0);
                            			ps_RevealOverlay[reel, row+1].SetFadeLevel(1.0f); 
                            			ps_RevealOverlay[reel, row+1].QueueTileMapAnimation(tempTimeRevealStarts, 0, 9, 13.0f);
                            			ps_RevealOverlay[reel, row+1].QueueFade(tempTimeRevealStarts + 692.3077f, 1.0f, 0.0f, 76.92308f);
                            			sample_ET_Reveal.Play();
                        		}
                    			
					// The swap happens right away, whatever the animation setting, so payline
					// evaluation after the reveal sees the new symbol.
					slotReels[reel].SetSymbolType(row+1, newSymbol);                        
					// When several reveal cells exist, the last one scanned (highest reel, then
					// highest row) is kept. The reveal end states wait on that one.
					lastMysteryPosition.reel = reel;
					lastMysteryPosition.row = row;
					}
				}
			}
			
			// Hands control to UpdateBonus, which checks for free spins or a retrigger on the
			// revealed reels.
			m_eSubGameState = States.Reveal_Init;
			
		}
		else if (GetCurrentBonusID() == ET_MY_RETIGGER)
		{
			// The banner and count fade in over 250 ms and fade out 1900 ms later.
			if (bInstaSpinsEnabled == false)
			{
			pSprite_MoreFreeSpinsBanner.QueueFade(thisMoment, 0.0f, 1.0f, 250.0f);
			pSprite_MoreFreeSpinsBanner.QueueFade(thisMoment + 1900.0f, 1.0f, 0.0f, 250.0f);
			pSprite_TextMoreFreeSpins.SetText(GetFreeSpinsWon().ToString());
			pSprite_TextMoreFreeSpins.QueueFade(thisMoment, 0.0f, 1.0f, 250.0f);
			pSprite_TextMoreFreeSpins.QueueFade(thisMoment + 1900.0f, 1.0f , 0.0f, 250.0f);
			}
			
			// Adds the same count shown on the banner, using GetFreeSpinsWon and the adjacent
			// bonus total.
			AdjustNumberOfFreeSpins(GetFreeSpinsWon(), true);
            if (bInstaSpinsEnabled == false)
            ps_DummySprite.QueueDummyAction(thisMoment, 2000.0f);
		}
	}
	
	public override void UpdateGame()
	{
        base.UpdateGame();
        // The highlight dummy sprite is not drawn, so its queued dummy action advances only
        // through this call.
        ps_highlightDummySprite.Update();
		
    }	

    /// <summary>
    /// Only the reveal and retrigger rounds do anything here. The reveal walks m_eSubGameState, and
    /// the retrigger waits on the dummy sprite.
    /// </summary>
    public override void UpdateBonus()
	{
		if (GetCurrentBonusID() == ET_MY_ON_REELS)
		{
		}
		else if (GetCurrentBonusID() == ET_MY_BONUS_GAME)
		{
		}
		else if(GetCurrentBonusID() == ET_MY_BONUS_REVEAL)
		{
		    // this is fairly typical what (amount of shit) needs to be done to render the new placed symbols.
			if (m_eSubGameState == States.Reveal_Init)
			{
				// Outside free spins, the revealed reels are checked for the same adjacent-bonus
				// trigger of 5 or more that AddPrePayBonusRoundsToQueue skipped.
				if (m_bDoingFreeSpins == false && m_bDoingFreeSpins == false && GetAdjacentBonusCount() >= 5)
				{
					// A special event is broadcast at 16 or more adjacent bonus symbols, in
					// addition to the free-spin task.
					if(GetAdjacentBonusCount() >= 16)
					{
						SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(ET_SPECIAL_EVENT_16_BONUS_SYMBOLS, 1));
					}
					BonusInformation freeSpinInfo = new BonusInformation();

					freeSpinInfo.eTaskType = BonusRoundTasks.FREE_SPINS; 
					freeSpinInfo.iUniqueID = ET_MY_BONUS_GAME;
					freeSpinInfo.fTimeToShowTriggered =  (bInstaSpinsEnabled) ? 10: 3500.0f;
					freeSpinInfo.m_bUsePayoutTaskQueue = true;
					freeSpinInfo.bHideHUDItems = false;
					freeSpinInfo.bNeedsToShowPaylineInfo = true;
					freeSpinInfo.iFreeSpinCount = mathModel.GetNumberOfInitialFreeSpins(GetAdjacentBonusCount());
					m_iNumberOfFreeSpins = freeSpinInfo.iFreeSpinCount;
					freeSpinInfo.line.winningSymbolCount = GetTotalNumberOfSymbolsOnReels(ET_SYMBOL_BONUS);
					freeSpinInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
					freeSpinInfo.line.AddWinningSymbol( ET_SYMBOL_BONUS );
					freeSpinInfo.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor( m_eSlotType );							

					pSprite_Dummy.QueuePlaySound( PhantomUtil.PhantomGetTimeMS() + 1000.0f, this.ZBELL_03a2, false );
					
					// push to front, since relying on "reference" in slot machine state
					GetRelevantTaskQueue().PushFront(freeSpinInfo);
					if (bInstaSpinsEnabled == false)
                    ps_DummySprite.QueueDummyAction( PhantomUtil.PhantomGetTimeMS(), 3500.0f );
				}
				
				// During free spins the retrigger check comes next; otherwise the reveal waits for
				// its overlay to end.
				if(m_bDoingFreeSpins == true)
				{
					m_eSubGameState = States.Retrigger_Init;
				}
				else
				{
					m_eSubGameState = States.Reveal_End;
				}
			}
			else if (m_eSubGameState == States.Reveal_End)
			{
				// Waits for the overlay at the last revealed cell, +1 for the position offset, to
				// finish before moving to payouts.
				if (ps_RevealOverlay[lastMysteryPosition.reel, lastMysteryPosition.row+1].ActionsComplete())
				{
					m_eSubGameState = States.InitialState;
					CheckPayoutStatus();
				}
			}
			else if (m_eSubGameState == States.Retrigger_Init)
			{		
				// retrigger bonus round, occurring at the same time
				if (m_bDoingFreeSpins == true && GetAdjacentBonusCount() >= 5)
				{					
                    // Pushed to the front of the task queue so the retrigger runs before any tasks
                    // already waiting.
                    BonusInformation retriggerInfo = new BonusInformation();
                                					                    					
                    retriggerInfo.eTaskType = BonusRoundTasks.BONUS; 
                    retriggerInfo.iUniqueID = ET_MY_RETIGGER;
                    retriggerInfo.fTimeToShowTriggered = (bInstaSpinsEnabled) ? 10: 3000.0f;
					retriggerInfo.m_bUsePayoutTaskQueue = false;
					retriggerInfo.bHideHUDItems = false;
					retriggerInfo.bNeedsToShowPaylineInfo = false;
                    retriggerInfo.line.winningSymbolCount = GetTotalNumberOfSymbolsOnReels(ET_SYMBOL_BONUS);
                    retriggerInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                    retriggerInfo.line.AddWinningSymbol( GetBonusSymbol() );
                    retriggerInfo.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor( m_eSlotType );
					// Both branches end in Retrigger_End, which waits for the reveal overlay
					// before moving to payouts.
					GetRelevantTaskQueue().PushFront(retriggerInfo);
					
					m_eSubGameState = States.Retrigger_End;
				}
				else
				{
					m_eSubGameState = States.Retrigger_End;
				}
			}
			else if (m_eSubGameState == States.Retrigger_End)
			{
				if (ps_RevealOverlay[lastMysteryPosition.reel, lastMysteryPosition.row+1].ActionsComplete())
				{
					m_eSubGameState = States.InitialState;
					CheckPayoutStatus();
				}
			}	
		}
		else if (GetCurrentBonusID() == ET_MY_RETIGGER)
		{
			// Payout waits for the 2000 ms dummy action queued in InitBonus. With insta spins none
			// is queued, so it waits only for the sprite's other actions.
			if (ps_DummySprite.ActionsComplete() == true)
			{
				CheckPayoutStatus();
			}
		}			
	}
		
	public override string GetTriggeredBonusText()
	{
		return string.Empty;
	}
	
    /// <summary>
    /// Called as each reel stops. It plays a per-reel trigger sound, queues the bonus landing
    /// animation, and starts anticipation on the next reel.
    /// </summary>
    public override void HandleReelLandedEvent(int reel, int row)
    {
		
        base.HandleReelLandedEvent(reel, row); // the base handling of this first makes common sense.
  
		// if this will push you past 2 and there is one on reel, trigger a hold
		// this is necessary after 1 on each reel. Once we play a sound for a given index, we never play it again.
		if ( GetExoticTreasureBonusCount() + 4-reel >= 3 && GetNumberOfSymbolsOnReel(reel, GetBonusSymbol()) > 0 && AllPreviousReelsHaveSymbol(reel, GetBonusSymbol()) && bInstaSpinsEnabled == false)
		{
          // The sound plays when this reel and every earlier reel show a bonus, and the total
          // bonus count plus the reels still to stop (4 - reel) is at least 3. For example, reel 1
          // landing with 2 bonuses on the reels gives 2+3=5.
          switch (reel+1)
          {
              case (1): { BONUS_TRIGGER_1.Play(); break; }
              case (2): { BONUS_TRIGGER_2.Play(); break; }
              case (3): { BONUS_TRIGGER_3.Play(); break; }
              case (4): { BONUS_TRIGGER_4.Play(); break; }
              case (5): { BONUS_TRIGGER_5.Play(); break; }
              
          }
		}
		
		// On reel 0 the landing animation needs a bonus on that reel. The branch below, for later
		// reels, checks only the earlier reels.
		if (GetNumberOfSymbolsOnReel(reel, GetBonusSymbol()) > 0 && reel == 0)
		{
			for (int y = 1; y < 5; y ++)
			{
				if(bInstaSpinsEnabled == false)
				{
				ps_BonusLanding[reel, y].SetFadeLevel(1.0f);	
				ps_BonusLanding[reel, y].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 250.0f, 0, ET_SYMBOL_WILD, 16.0f);
				ps_BonusLanding[reel, y].QueueFade(PhantomUtil.PhantomGetTimeMS() + 250.0f + 812.500f, 0.0f, 0.0f);
				}
			}
			isBonusAnimating = false;
		}
		else if(reel > 0 && DoAllPreviousReelsHaveSymbol(reel, GetBonusSymbol()))
		{
			// Each visible row of the reel gets the landing animation 250 ms from now and a fade
			// to 0 another 812.5 ms later.
			for (int y = 1; y < 5; y++)
			{
				if(bInstaSpinsEnabled == false)
				{
				ps_BonusLanding[reel, y].SetFadeLevel(1.0f);	
				ps_BonusLanding[reel, y].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 250.0f, 0, ET_SYMBOL_WILD, 16.0f);
				ps_BonusLanding[reel, y].QueueFade(PhantomUtil.PhantomGetTimeMS() + 250.0f + 812.500f, 0.0f, 0.0f);
				}
			}
			isBonusAnimating = false;
		}
        
		// if we have at least 1 bonus, freespins are still available, and we're not coming to a skill stop, do the reel anticipation.
		if ((GetNumberOfSymbolsOnReel(reel, GetBonusSymbol()) >= 1) && (AllPreviousReelsHaveSymbol(reel, GetBonusSymbol())) && (GetAdjacentBonusCount() >= 3) && (reel < 4) && !m_bDoingSkillStop && bInstaSpinsEnabled == false)
		{
			// Anticipation goes on the next reel only if the adjacent count is already at least 3
			// and this is not the last reel.
			DoReelAnticipation(reel + 1);
		}
    }

    public override float GetNorvaTixDuration(int reel)
	{
		float retVal = base.GetNorvaTixDuration(reel);
		
		// Each reel spins 1500 ms longer while anticipation is active.
		if (bDoingAnticipation)
		{
			retVal += 1500f; 
		}
		
		return retVal;
	}
    
    
    // method to see if all PRECEDING reels have the symbol in question. this is what we need.
	public bool AllPreviousReelsHaveSymbol(int currReel, int symbol, bool countsAsWild = false)
	{
		// Returns true when every reel before currReel shows the symbol at least once. For reel 0
		// the loop does not run, so it returns true.
		for (int x = 0; x < currReel; x++)
		{
			if (GetNumberOfSymbolsOnReel(x, symbol, countsAsWild) == 0)
				return false;
		}
		return true;
	}
	
	public bool DoAllPreviousReelsHaveSymbol(int currReel, int symbol, bool countsAsWild = false)
	{
		// Same check as AllPreviousReelsHaveSymbol. The landing animation branch calls this one.
		for (int x = 0; x < currReel; x++)
		{
			if (GetNumberOfSymbolsOnReel(x, symbol, countsAsWild) == 0)
				return false;
		}
		return true;
	}

	public override int GetMultiplierForPayout()
	{
		// During free spins the math model's multiplier replaces the base multiplier. This affects
		// scatter pays through SetScatterPayout.
		if (m_bDoingFreeSpins)
			return mathModel.GetFreeSpinMultiplier();	
		
		return base.GetMultiplierForPayout();
	}
	
	public override void SetScatterPayout()
	{
		WinningLineInfo scatterInfo = new WinningLineInfo();
                
		int scatterCount = 0;
		scatterCount = GetAdjacentBonusCount();
		// Adjacent bonus counts above 5 are paid as 5. For example, 8 adjacent bonuses pay the
		// same as 5.
		scatterCount = Mathf.Clamp(scatterCount, 0, 5);
		// currently -- the reveal/retrigger symbol will actually replace a scatter during a wheel. is that correct?
		long winValue = GetSymbolPayout(GetScatterSymbol(), scatterCount) * GetTotalBetAmount();
		// Counts with no pay in the table give a win of 0, and no winning line or event is added.
		if (winValue > 0)
		{
            scatterInfo.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            scatterInfo.paylineIndex = -1;
            scatterInfo.payboxColor = SlotUtilityFunctions.GetScatterPayboxColor( m_eSlotType );
			// The credits are the base win times the payout multiplier times the power multiplier.
			// For example, a symbol pay of 2, a total bet of 50, a multiplier of 3 and a power of
			// 1 give 300.
			scatterInfo.creditsWon = winValue * GetMultiplierForPayout() * m_iPowerMultiplier;
			scatterInfo.winningSymbolCount = scatterCount;
			scatterInfo.ClearWinningSymbols();
			scatterInfo.AddWinningSymbol(GetScatterSymbol());
			scatterInfo.text = GetScatterPaidText(scatterInfo.creditsWon);
			AddWinningLine(scatterInfo);
			SlotEventDispatcher.Broadcast(new SlotEventScatterPay(scatterCount, m_bDoingFreeSpins, scatterInfo.creditsWon));
		}
	}
	
	protected int GetAdjacentBonusCount()
	{
		// Sums the bonus symbols on each reel from the left and stops at the first reel without
		// one. It looks at the first five reels only.
		int numConsecutiveMisterX = 0;
		
		bool stillCountingMisterX = true;
		
		//The loop will stop when we get to our first reel w/out a bonus or when we have all 5 bonus symbols
		for(int x = 0; x < 5 && stillCountingMisterX; x++)
		{
			// Several bonus symbols on the same reel all count.
			if (GetNumberOfSymbolsOnReel(x, GetBonusSymbol()) > 0)
				numConsecutiveMisterX += GetNumberOfSymbolsOnReel(x, GetBonusSymbol());
			else
				stillCountingMisterX = false; // hit reel w/out a bonus. end counting.
		}
		
		return numConsecutiveMisterX;
	}
	
	// music override
	public override PhantomSample GetFreeSpinMusicSoundFilename()
	{
		return sample_FSLoop;
	}
	
	
	////////////// Overriden methods from basic block ////////////////////////
	 
	public override void RenderDashboardInformationText()
	{
        // The denomination is drawn only outside free spins. It searches the 17 denomination
        // values for the current one and draws the first match.
        if (!m_bDoingFreeSpins && drawDenom)
        {
            if (denomFixedAtOneCent)
            {
                largeOneCent.DrawMid(.33046874f, (.77708334f), null);
            }
            else
            {
                for (int i = 0; i < 17; i++)
                {
                    if (m_eCurrentDenomination == denomValues[i])
                    {
                        torvovanAtlas.Draw(denom5x4DrawRects[i], denomUVRects[i], null);
                        break;
                    }
                }
            }
        }
        
		// report win
		if (m_eGameState == GameStates.SHOWING_PAYOUTS && currentWinningLines.Size() >= 1)
		{
			// The message branches are checked in order. A payout message takes priority over the
			// trigger messages, and the free-spin default applies only when no game state matched.
			SetMessageText(currentWinningLines[m_iCurrentWinningLineIndex].text, currentWinningLines[m_iCurrentWinningLineIndex].payboxColor);
		}
		// SECTOR B -- new "second shot trigger" used when 3 "trigger syms" appear on reels
		else if (m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED)
		{		
			// reflect that we won some bonus free spins
            SetMessageText("BONUS!", new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));            
		}
		// SECTOR B -- new "retrigger event" used whenever base game BONUS symbol (aka "trigger syms") appear 3+ in params. 
		else if (m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED)
		{	
			if (m_bDoingFreeSpins)
			{
                SetMessageText("Retrigger!", new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));                      
			}
			else
			{
				// message based on hitting bonus game symbols (base game trigger)
                SetMessageText("BONUS!", new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));                                      
			}
		}
		else if (m_eGameState == GameStates.SPINNING_REELS && !m_bDoingFreeSpins)
		{
            SetMessageText("Good Luck!", new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
		}
		else if(m_bDoingFreeSpins)
		{
            SetMessageText("Bonus Reels In Play", new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
		}
		else
		{
			SetMessageText("", new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));		
		}
		
        // The message is shifted slightly right during free spins.
        if (m_bDoingFreeSpins)
        {
            SetMessagePosition(0.515f, 0.755f);
        }
        else
        {
            SetMessagePosition(0.5f, 0.755f);
        }
		torvovanMessageStrokeText.Draw(null);
		torvovanMessageCenterText.Draw(null);
	}
	
	public override void RenderCreditAndBetInformation()
	{
		base.RenderCreditAndBetInformation();
	}
	
	// music override
	public override void UpdateMusicFreeSpinsPayingOutState()
	{
		// Starts the free-spin music fade once, after the delay from the fade-in timer has passed,
		// and then clears the flag so it does not repeat.
		if (((PhantomUtil.PhantomGetTimeMS() - m_fFreeSpinsMusicFadeInTimer) > m_fFreeSpinsMusicFadeInDelay) && m_bShouldDoFreeSpinMusicFadeIn)
		{
			m_bShouldDoFreeSpinMusicFadeIn = false;
			if (m_pSampleFreeSpinMusic != null)
				m_pSampleFreeSpinMusic.SetFade(1000.0f, 0, 100);
		}
	}

	/// <summary>
	/// Picks the line sound for the current count before incrementing. Counts of 30 and above use
	/// count mod 30, so 35 uses sample 5, and exactly 50 uses sample 0. The count then goes up by
	/// one and wraps from above m_iNumberOfPaylines back to 1.
	/// </summary>
	public override void DoBetOnePayline()
	{
		m_iMaxRepeatPlayState = 1;
		if (m_pLineBetSound == null)
			m_pLineBetSound = new PhantomSample();
		
		if( m_iPaylinesBetCount >= 30 )
		{
  	 		m_pLineBetSound = lineSamples[(m_iPaylinesBetCount) % 30];
		}
		else
		{
			m_pLineBetSound = lineSamples[ m_iPaylinesBetCount];
		}
		
		if( m_iPaylinesBetCount == 50 )
		{
			m_pLineBetSound = lineSamples[0];		
		}
		
		m_pLineBetSound.Play();
        
		if (m_eGameState != GameStates.PLACING_BETS)
			m_eGameState = GameStates.PLACING_BETS;

		// With 50 paylines, a count of 50 becomes 51 and wraps to 1.
		if( (++m_iPaylinesBetCount) > m_iNumberOfPaylines)
			m_iPaylinesBetCount = 1; 			
		
			m_bIncreasedPaylineBetCount = true;
        
		// just renewed the count again. by algorithmic spec, we no longer show solid lines
		// en mass we may not calculate pays at this time, but we should to keep consistency
		m_bShowingSolidPaylines = true; 
		SetAllSymbolsState(SymbolStates.IDLE);
	}
	
	/// <summary>
	/// Mirrors DoBetOnePayline. The sound comes from count-1, taken mod 30 from 30 upward, so 31
	/// uses sample 0, and a count of 1 uses sample 22. The count then drops by one and wraps from 0
	/// up to m_iNumberOfPaylines.
	/// </summary>
	public override void DoBetOneLessPayline()
	{
		m_iMaxRepeatPlayState = 1;
		if (m_pLineBetSound == null)
			m_pLineBetSound = new PhantomSample();
		
		if( m_iPaylinesBetCount >= 30 )
		{
  	 		m_pLineBetSound = lineSamples[((m_iPaylinesBetCount - 1)) % 30];
		}
		else
		{
			m_pLineBetSound = lineSamples[(m_iPaylinesBetCount - 1)];
		}
		
		if( m_iPaylinesBetCount == 1 )
		{
			m_pLineBetSound = lineSamples[ 22 ];		
		}
		
		m_pLineBetSound.Play();
        
		if (m_eGameState != GameStates.PLACING_BETS)
			m_eGameState = GameStates.PLACING_BETS;
		
		////////////////////////////
		// handle line bet count
		if( (--m_iPaylinesBetCount) < 1)
			m_iPaylinesBetCount = m_iNumberOfPaylines; 			
		
			m_bIncreasedPaylineBetCount = true;
        
		// just renewed the count again. by algorithmic spec, we no longer show solid lines
		// en mass we may not calculate pays at this time, but we should to keep consistency
		m_bShowingSolidPaylines = true; 
		SetAllSymbolsState(SymbolStates.IDLE);		
	}
	

	/// <summary>
	/// Snaps the bet up to the next tier by line count, using the current bet per line times lines.
	/// For example, a product of 120 falls below 150 and sets 30 lines at the default bet per line.
	/// At 250 or more nothing changes except the clamp below.
	/// </summary>
	public override void HandleIncreaseBetButton(ButtonEvent e)
	{
		long taintedBetAmount = m_iBetPerLine * m_iPaylinesBetCount;		
		if(taintedBetAmount < 5L)
		{
            m_iBetPerLine = CONFIG_defaultBetPerLine;
			m_iPaylinesBetCount = 1L;
		}
		else if(taintedBetAmount < 50L)
		{
		    m_iBetPerLine = CONFIG_defaultBetPerLine;
		    m_iPaylinesBetCount = 10L;
		}
        else if(taintedBetAmount < 100L)
		{
		    m_iBetPerLine = CONFIG_defaultBetPerLine;
		    m_iPaylinesBetCount = 20L;
		}
        else if(taintedBetAmount < 150L)
		{
		    m_iBetPerLine = CONFIG_defaultBetPerLine;
		    m_iPaylinesBetCount = 30L;
		}
        else if(taintedBetAmount < 200L)
		{
		    m_iBetPerLine = CONFIG_defaultBetPerLine;
		    m_iPaylinesBetCount = 40L;
		}
        else if(taintedBetAmount < 250L)
		{
		    m_iBetPerLine = CONFIG_defaultBetPerLine;
		    m_iPaylinesBetCount = 50L;
		}
                  
	   // Keeps the line count within the configured payline total even after the tier table.
	   if (m_iPaylinesBetCount > m_iNumberOfPaylines) //adjust both HAVE to be independent here
	   		m_iPaylinesBetCount = m_iNumberOfPaylines;
	   
	   // Line counts above 30 reuse the sample table from the start. For example, 40 lines plays
	   // sample 9 and 30 lines plays sample 29.
	   if( m_iPaylinesBetCount > 30)
		{
		 	m_pLineBetSound = lineSamples[(m_iPaylinesBetCount - 30 - 1)];
		}
		else
		{
			m_pLineBetSound = lineSamples[(m_iPaylinesBetCount - 1)];
		}
		
		m_pLineBetSound.Play();
        
	   m_iMaxRepeatPlayState = 1;
    }

    /// <summary>
    /// Snaps the bet down by the same tiers. For example, a product of 180 is above 150 and sets 30
    /// lines. A product of 5 or less leaves both values unchanged.
    /// </summary>
    public override void HandleDecreaseBetButton(ButtonEvent e)
	{
	    long taintedBetAmount = m_iBetPerLine * m_iPaylinesBetCount;		
		if(taintedBetAmount > 250L)
		{
            m_iBetPerLine = CONFIG_defaultBetPerLine;
			m_iPaylinesBetCount = 50L;      
		}
		else if(taintedBetAmount > 200L)
		{
		    m_iBetPerLine = CONFIG_defaultBetPerLine;
		    m_iPaylinesBetCount = 40L;
		}
        else if(taintedBetAmount > 150L)
		{
		    m_iBetPerLine = CONFIG_defaultBetPerLine;
		    m_iPaylinesBetCount = 30L;
		}
        else if(taintedBetAmount > 100L)
		{
		    m_iBetPerLine = CONFIG_defaultBetPerLine;
		    m_iPaylinesBetCount = 20L;
		}
        else if(taintedBetAmount > 50L)
		{
		    m_iBetPerLine = CONFIG_defaultBetPerLine;
		    m_iPaylinesBetCount = 10L;
		}
        else if(taintedBetAmount > 5L)
		{
		    m_iBetPerLine = CONFIG_defaultBetPerLine;
		    m_iPaylinesBetCount = 1L;
		}
		
		// Same sound mapping as in HandleIncreaseBetButton. The index comes from the resulting
		// line count.
		if( m_iPaylinesBetCount > 30)
		{
		 	m_pLineBetSound = lineSamples[(m_iPaylinesBetCount - 30 - 1)];
		}
		else
		{
			m_pLineBetSound = lineSamples[(m_iPaylinesBetCount - 1)];
		}
		
		m_pLineBetSound.Play();
        
	   m_iMaxRepeatPlayState = 1;
    }
	
	public override string GetSlotName()
	{ 
		return "Exotic Treasures";
	}
}
}
