/*
 * Sets up and runs a slot game with five reel sets: one large base set (0), three half-size sets
 * (1 to 3) drawn to its right, and a large free-spin set (4). Initializers called by the base
 * class build symbol tiles, symbol pays, paylines and per-set screen rectangles, then wire them
 * into each reel set through InitGGGSymbolLists. When a bonus triggers, the number of triggered
 * sets chooses the splash frame and the payout multiplier. Bonus intro and tally sequences are
 * scheduled as queued sprite actions at millisecond offsets from the current time, and the render
 * overrides draw those sprites each frame.
 */
using System;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.TORVOVANSuperMultiPay.GemsGemsGems{
/// <summary>
/// Symbol ids double as indexes into the animating-tilemap arrays and the symbol lists, so
/// SYMBOL_COUNT (11) sets the length of each of those arrays.
/// </summary>
public class GemsGemsGemsSlotGame : TORVOVANSuperMultiPaySlotGame{
    #region Symbol IDs

    protected const int SYMBOL_WILD   = 0;
    protected const int SYMBOL_YELLOW = 1;
    protected const int SYMBOL_GREEN  = 2;
    protected const int SYMBOL_BLUE   = 3;
    protected const int SYMBOL_RED    = 4;
    protected const int SYMBOL_ORANGE = 5;
    protected const int SYMBOL_MAGENTA= 6;
    protected const int SYMBOL_PINK   = 7;
    protected const int SYMBOL_CYAN   = 8;
    protected const int SYMBOL_PURPLE = 9;
    protected const int SYMBOL_BONUS  = 10;
    protected const int SYMBOL_COUNT  = 11;

    #endregion
    #region Bonus File IDs

    /// <summary>
    /// These ids are compared against GetCurrentBonusID() in InitBonus, InitBonusTriggered and
    /// UpdateBonus to pick which stage of the bonus sequence to run.
    /// </summary>
    protected const int GGG_BONUS_TRANS_IN          = 0;
    protected const int GGG_BONUS_WAIT_TO_CLICK     = 1;
    protected const int GGG_BONUS_FREE_SPINS        = 2;
    protected const int GGG_BONUS_TRANS_OUT         = 3;
    protected const int GGG_BONUS_RETRIGGER         = 4;

    #endregion
    #region Configuration Constants

    /// <summary>
    /// When true, RenderGameOverlay clips the curtain and falling-gem sprites to
    /// CONFIG_TransitionSubregionRect while it draws them.
    /// </summary>
    public static bool          CONFIG_UseTransitionSubregion;
    public static PhantomRect   CONFIG_TransitionSubregionRect;

    #endregion
    #region Class Variables

    //UI
    protected PhantomSprite[]     pSprites_ReelFrames = new PhantomSprite[5];
    /// <summary>
    /// Indexes 0 and 4 are the large frames and 1 to 3 the small ones; frame 4 starts hidden and
    /// swaps with the other four when free spins begin or end.
    /// </summary>
    protected PhantomSprite       pSprite_FreeSpinsAwarded; //Splash Screen
    protected PhantomSprite       pSprite_ReelSetDim;
    protected PhantomSprite       pSprite_GemsFalling; //Particle rain
    protected PhantomSprite       pSprite_TallyPage; //Background for the tally page
    protected PhantomSprite       pSprite_TallyText; //Font
    protected PhantomSprite       pSprite_CurtainTransition; //Transition between reelsets
    
    //Celebrations
    protected PhantomPoint[]      pPoints_CoinSprayCoords = new PhantomPoint[2];
    /// <summary>
    /// Index 0 holds the base-game coin-spray position and scale and index 1 the bonus-trigger
    /// ones; InitBonusTriggered and the trans-out bonus switch between them.
    /// </summary>
    protected float[]             fScales_CoinSprayScales = new float[2];
    
    //Bonus Round
    protected int[]               iMultiplierList; //For each number of triggered reel sets, in increasing order
    
    //Symbol Animations
    protected int[]               iBonusSoundTracker; //Need to track how many symbols were used to trigger the scatter symbol so the correct samples can be played
    /// <summary>
    /// Indexed by symbol id; the main array feeds reel set 0, the small array reel sets 1 to 3, and
    /// the free array reel set 4.
    /// </summary>
    protected AnimatingTileMap[]  pAnimTilemap_Main;
    protected AnimatingTileMap[]  pAnimTilemap_Small;
    protected AnimatingTileMap[]  pAnimTilemap_Free;
    protected AnimatingTileMap pAnimTileMapBonus;
    protected AnimatingTileMap pAnimTileMapBonusSmall;
    protected AnimatingTileMap pAnimTileMapWild;
    protected AnimatingTileMap pAnimTileMapWildSmall;
    protected AnimatingTileMap pAnimTileMapShrinkingBonus;
    protected AnimatingTileMap pAnimTileMapShrinkingWild;
    
    //Paylines
    protected int[][] paylines;
    /// <summary>
    /// One color per payline, matched by index to the 20 entries in paylines.
    /// </summary>
    protected PhantomColor[] paylineColors;
    
    //Assets
    protected GemsGemsGemsAssetMap assetMap_GGG;
    protected PhantomSample pSample_Zbell;
    protected PhantomSample pSample_BonusIntroLoop;

    /// <summary>
    /// Chooses the storyboard track index; the same index is kept in iStoryBoardMusicIndex so
    /// StartGroupStoryboardMusic can pick the matching group tracks.
    /// </summary>
    protected RandomWithoutRepeat pRandom_StoryboardMusicSelector;
    protected int iStoryBoardMusicIndex;
    #endregion
    
    public GemsGemsGemsSlotGame(){}

    public override string GetSlotName() {
        return "Gems Gems Gems";
    }

    /// <summary>
    /// Only unique id 0 has a name; any other id gets an empty string.
    /// </summary>
    public static string GetBonusStatsName(int iUniqueID){
        if (iUniqueID == 0)
            return "Free Spins";
        return string.Empty;
    }

    #region Initializers
    #region Generic Initializers

    protected override void InitializeAssetMaps() {
        base.InitializeAssetMaps();
        // The game-specific asset map is registered with the manager after the base maps, and
        // later initializers read their textures, tilemaps and samples from it.
        assetMap_GGG = new GemsGemsGemsAssetMap(atlas);
        assetMapManager.Add(assetMap_GGG);
    }

    public override void OnDestroy() {
        base.OnDestroy();
    }

    public override void InitPreAssetVariables() {
        base.InitPreAssetVariables();

        // One animating slot per symbol id, 0 through 10.
        animatingSymbolCount = SYMBOL_COUNT;
        m_iNumberOfPaylines = 80;
        m_iPaylinesBetCount = 80;
        
        // RandomWithoutRepeat draws storyboard track indexes from this range, and the drawn index
        // is also used for the group track arrays in StartGroupStoryboardMusic.
        pRandom_StoryboardMusicSelector = new RandomWithoutRepeat(0, 9);

        m_iBetPerLine = HydraReelSlotGame.CONFIG_defaultBetPerLine;

        // Spin timing values are in milliseconds, like the other queued times in this class.
        SetFirstNorvaTixDuration(500.0f);
        SetTrailingReelTimeTillStop(200.0f);

        // Coordinates are screen fractions; the second point sits higher on screen (y 0.43) and is
        // used while the bonus is triggering.
        pPoints_CoinSprayCoords[0] = new PhantomPoint(0.5f, 0.61f);
        pPoints_CoinSprayCoords[1] = new PhantomPoint(0.5f, 0.43f);

        fScales_CoinSprayScales[0] = 1.35f;
        fScales_CoinSprayScales[1] = 0.8f;
        
        // One counter per reel set (0 to 4), starting at -1 so the first trigger symbol landing on
        // a set plays sample 0; ResetSpinBasedVariables restores -1 before each spin.
        iBonusSoundTracker = new int[5];
        for (int i = 0; i < 5; i++){
            iBonusSoundTracker[i] = -1;
        }
    }

    public override void AddSlotEventListeners() {
        base.AddSlotEventListeners();
        // Symbol bonus animations are killed on the first reelset when a spin begins
        // Symbol bonus animations are killed on reelset 1 when landing, if another reelset will trigger
        // They need to be killed here for the case when only 1 reelset triggers - that way previous ones are cleared for the next spin
        SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_ENDED, HandleClearAnticipations);
    }
    /// <summary>
    /// Runs on every SPIN_ENDED event, so anticipation animations from all reel sets are cleared
    /// whether one set or several triggered.
    /// </summary>
    private void HandleClearAnticipations(SlotEvent e) {
        ClearSymbolAnticipationsOnAllReelsets();
    }
    
    public override void InitPostAssetVariables() {
        base.InitPostAssetVariables();
        
        // The payline renderer and symbol pays run before InitGGGSymbolLists because that method
        // hands paylines, paylineColors and iSymbolPay to every reel set.
        InitPaylineRenderer();
        InitSymbolPays();
        InitGGGSymbolLists();
        InitSlotAnalytics();
        iMultiplierList = new int[]{3, 6, 9, 12}; // The bonus multipliers are 3, 6, 9, and 12
    }
    #endregion
    #region Specific Initializers

    /// <summary>
    /// Returns the clip rectangle for one reel in screen fractions; x is laid out on a 1280-wide
    /// reference and small-set y values on a 36-unit height. Example: set 0, reel 2 gives x =
    /// (181.5 + 2 * 119.5) / 1280 = 420.5 / 1280, about 0.3285. Sets 1 to 3 share x steps and
    /// widths and differ only in y. Any set id outside 0 to 4 gets an empty rectangle.
    /// </summary>
    public override PhantomRect GetClipRectForReelOnSet(int reelSetID, int reelID) {
        switch (reelSetID){
            case 0: return new PhantomRect((181.5f+reelID*119.5f)/1280f, 0.18194444f, 119f/1280f, 0.45f);
            case 1: return new PhantomRect((806f+reelID*59.5f)/1280f, 1.65f/36f, 59.5f/1280f, 8.1f/36f);
            case 2: return new PhantomRect((806f+reelID*59.5f)/1280f, 11.3f/36f, 59.5f/1280f, 8.1f/36f);
            case 3: return new PhantomRect((806f+reelID*59.5f)/1280f, 21f/36f, 59.5f/1280f, 8.1f/36f);
            case 4: return new PhantomRect((341.0f+reelID*119.0f)/1280f, 5.75f/36f, 120f/1280f, 0.45f);
            default: return new PhantomRect(0f, 0f, 0f, 0f);
        }
    }   

    public override void InitInfotexts() {
        // The infotext manager is checked for updates after each spin and switches its displayed
        // set when free spins start and when a bonus ends.
        pInfotextManager = new GemsGemsGemsInfotextManager(3, 3, 1);
        pInfotextManager.InitAssets(assetMap_GGG);
        pInfotextManager.SetUpdateCheckSlotEvent(SlotEventTypes.SPIN_ENDED);
        pInfotextManager.SetSwitchInfotextSetEvent(SlotEventTypes.FREE_SPINS_STARTED);
        pInfotextManager.SetSwitchInfotextSetEvent(SlotEventTypes.BONUS_ENDED);
    }
    
    protected override void InitBaseGameCoords(){
        base.InitBaseGameCoords();

        // Index 0 keeps the value the base class set; indexes 1 to 4 are placed to line up with
        // the reel-set boxes set in InitSuperMultiPayCoords.
        pList_HydraBaseCoords[1] =  new PhantomRect(0.3125f, .6527778f, 161f/1280f, 0.6f/36f);
        pList_HydraBaseCoords[2] =  new PhantomRect(895f / 1280f, 10.3f / 36f, 133f/1280f, 0.55f/36f);
        pList_HydraBaseCoords[3] =  new PhantomRect(895f / 1280f, 20f / 36f, 133f/1280f, 0.55f/36f);
        pList_HydraBaseCoords[4] =  new PhantomRect(895f / 1280f, 29.7f / 36f, 133f/1280f, 0.55f/36f);
    }
    protected override void InitSuperMultiPayCoords(){
        base.InitSuperMultiPayCoords();

        // Sets 0 and 4 share the same large rectangle, so the free-spin reels replace the base
        // reels in one place; sets 1 to 3 are stacked boxes about half that size.
        pList_SuperMultiPayCoords[0] = new PhantomRect(168.0f / 1280f, 6.2f / 36f, 0.4875f, 0.46944445f);
        pList_SuperMultiPayCoords[1] = new PhantomRect(800f / 1280f, 1.5f / 36f, 0.24296875f, 0.23472223f);
        pList_SuperMultiPayCoords[2] = new PhantomRect(800f / 1280f, 11.15f / 36f, 0.24296875f, 0.23472223f);
        pList_SuperMultiPayCoords[3] = new PhantomRect(800f / 1280f, 20.85f / 36f, 0.24296875f, 0.23472223f);
        pList_SuperMultiPayCoords[4] = new PhantomRect(168.0f / 1280f, 6.2f / 36f, 0.4875f, 0.46944445f);
    }
    protected override void InitPaychartCoords(){
        base.InitPaychartCoords();
    }
    public override void InitPaycharts() {
        base.InitPaycharts();
        
        // Pages are added in display order, one to five.
        m_pPaychartObject.AddPaychartPage(assetMap_GGG.GetPhantomTextureFromJSON("Page1"));
        m_pPaychartObject.AddPaychartPage(assetMap_GGG.GetPhantomTextureFromJSON("Page2"));
        m_pPaychartObject.AddPaychartPage(assetMap_GGG.GetPhantomTextureFromJSON("Page3"));
        m_pPaychartObject.AddPaychartPage(assetMap_GGG.GetPhantomTextureFromJSON("Page4"));
        m_pPaychartObject.AddPaychartPage(assetMap_GGG.GetPhantomTextureFromJSON("Page5"));
    }

    public override void InitMathModel() {
        // Maps the math model's symbol indexes to this class's symbol ids. Every entry not
        // assigned here keeps the int default 0, which is the same value as SYMBOL_WILD.
        int[] imageIndices = new int[248];
        imageIndices[0]  = SYMBOL_WILD;
        imageIndices[8]  = SYMBOL_YELLOW;
        imageIndices[9]  = SYMBOL_GREEN;
        imageIndices[10] = SYMBOL_BLUE;
        imageIndices[11] = SYMBOL_RED;
        imageIndices[12] = SYMBOL_ORANGE;
        imageIndices[13] = SYMBOL_MAGENTA;
        imageIndices[14] = SYMBOL_PINK;
        imageIndices[15] = SYMBOL_CYAN;
        imageIndices[16] = SYMBOL_PURPLE;
        imageIndices[42] = SYMBOL_BONUS;

        mathModel.SetSymbolImageIndices(imageIndices);
        // The weight tables and math variables are set up after the image indexes are handed over,
        // matching the order the model is given here.
        mathModel.InitWeightTables();
        mathModel.InitMathVars();
    }

    protected override void InitSymbolPays() {
        base.InitSymbolPays();
        
        // Each symbol gets a five-entry pay row, one slot per reel count; the rows are filled by
        // the math class, so mathModel must be a GemsGemsGemsMathClass or the cast throws.
        iSymbolPay = new int[MAX_SYMBOL_COUNT][];
        for (int i=0; i < MAX_SYMBOL_COUNT; i++){
            iSymbolPay[i] = new int[5];
        }

        ((GemsGemsGemsMathClass)mathModel).InitSymbolPays(iSymbolPay);
    }

    public override void InitPhantomTextures() {
        base.InitPhantomTextures();

        reelPlateDrawable     = assetMap_GGG.pTexture_ReelPlateDrawable;
        freeSpinReelPlateDrawable = assetMap_GGG.pTexture_FreeSpinReelPlateDrawable;
    }
    public override void InitPaylineRenderer(){
        // Each payline lists the row hit on each of the five reels, with rows numbered 1 to 3 from
        // the top; for example paylines[3] {1,2,3,2,1} runs top, middle, bottom, middle, top.
        paylines = new int[20][];
        paylines[0] = new int[]{2,2,2,2,2};
        paylines[1] = new int[]{1,1,1,1,1};
        paylines[2] = new int[]{3,3,3,3,3};
        paylines[3] = new int[]{1,2,3,2,1};
        paylines[4] = new int[]{3,2,1,2,3};
        paylines[5] = new int[]{2,1,2,3,2};
        paylines[6] = new int[]{2,3,2,1,2};
        paylines[7] = new int[]{1,1,2,3,3};
        paylines[8] = new int[]{3,3,2,1,1};
        paylines[9] = new int[]{1,2,1,2,1};
        paylines[10]= new int[]{3,2,3,2,3};
        paylines[11]= new int[]{2,1,1,1,2};
        paylines[12]= new int[]{2,3,3,3,2};
        paylines[13]= new int[]{1,2,2,2,1};
        paylines[14]= new int[]{3,2,2,2,3};
        paylines[15]= new int[]{2,2,1,2,2};
        paylines[16]= new int[]{2,2,3,2,2};
        paylines[17]= new int[]{1,3,1,3,1};
        paylines[18]= new int[]{3,1,3,1,3};
        paylines[19]= new int[]{3,1,2,1,3};

        // Twenty colors, one per payline index, components scaled from 0 to 255 into 0 to 1.
        paylineColors = new PhantomColor[]{
            new PhantomColor(255/255f,162/255f,  0/255f, 1.0f),         new PhantomColor(255/255f, 95/255f, 27/255f,1.0f),         new PhantomColor(249/255f,240/255f, 25/255f,1.0f),         new PhantomColor(252/255f,  5/255f,  0/255f, 1.0f),
            new PhantomColor(247/255f,246/255f, 24/255f,1.0f),         new PhantomColor(251/255f,114/255f,  0/255f, 1.0f),         new PhantomColor(242/255f,206/255f, 10/255f,1.0f),         new PhantomColor(230/255f, 24/255f,  1/255f, 1.0f),
            new PhantomColor(222/255f,229/255f, 29/255f,1.0f),         new PhantomColor(175/255f,  3/255f,  4/255f, 1.0f),         new PhantomColor(224/255f,245/255f, 30/255f,1.0f),         new PhantomColor(222/255f,101/255f, 11/255f, 1.0f),
            new PhantomColor(237/255f,194/255f, 40/255f,1.0f),         new PhantomColor(230/255f, 93/255f,  0/255f, 1.0f),         new PhantomColor(255/255f,199/255f,  0/255f, 1.0f),         new PhantomColor( 51/255f,247/255f,255/255f, 1.0f),
            new PhantomColor(175/255f, 11/255f,248/255f,1.0f),         new PhantomColor(167/255f,255/255f,  0/255f, 1.0f),         new PhantomColor(228/255f,  0/255f,166/255f, 1.0f),         new PhantomColor(235/255f,  0/255f,163/255f, 1.0f)
        };
    }

    /// <summary>
    /// Builds three symbol lists that share iSymbolPay: full-size main symbols, half-size small
    /// symbols and full-size free-spin symbols. pAnimTilemap_Main, _Small, _Free and iSymbolPay
    /// must be filled before this runs, or the constructors get null tiles or pay rows. The lists
    /// are then given to the five reel sets with each set's reel probabilities from the math model.
    /// </summary>
    public void InitGGGSymbolLists(){
        HydraSymbol[] wheelSymbols1 = new HydraSymbol[SYMBOL_COUNT];
        HydraSymbol[] wheelSymbols2 = new HydraSymbol[SYMBOL_COUNT];
        HydraSymbol[] wheelSymbols3 = new HydraSymbol[SYMBOL_COUNT];

        for (int i=0; i<SYMBOL_COUNT; i++){
            // Size is 118 by 108 pixels on a 1280 by 720 reference, as screen fractions.
            HydraSymbol symbol1 = new HydraSymbol(i, pAnimTilemap_Main[i], 118/1280f, 108f/720f);
            symbol1.SetSymbolPay(iSymbolPay[i]);
            // Only ids 0 to 7 get a rank; cyan, purple and bonus (8 to 10) stay unranked, and the
            // free-spin list in the third loop sets no ranks at all.
            if (i < 8)
                symbol1.SetSymbolRank(i);
            wheelSymbols1[i] = symbol1;
        }

        for (int i=0; i<SYMBOL_COUNT; i++){
            // Half the main symbol size, for the three small reel sets.
            HydraSymbol symbol2 = new HydraSymbol(i, pAnimTilemap_Small[i], 118/1280f/2f, 108f/720f/2f);
            symbol2.SetSymbolPay(iSymbolPay[i]);
            if (i < 8)
                symbol2.SetSymbolRank(i);
            wheelSymbols2[i] = symbol2;
        }

        for (int i=0; i<SYMBOL_COUNT; i++){
            HydraSymbol symbol3 = new HydraSymbol(i, pAnimTilemap_Free[i], 118/1280f, 108f/720f);
            symbol3.SetSymbolPay(iSymbolPay[i]);
            wheelSymbols3[i] = symbol3;
        }

        // Each list gets the same wild and scatter/bonus flags, so the wild substitutes and the
        // bonus symbol triggers on every reel set.
        wheelSymbols1[SYMBOL_WILD].SetWildBehavior(true,true);
        wheelSymbols1[SYMBOL_BONUS].SetIsScatterSymbol(true);
        wheelSymbols1[SYMBOL_BONUS].SetIsBonusSymbol(true);
     
        wheelSymbols2[SYMBOL_WILD].SetWildBehavior(true,true);
        wheelSymbols2[SYMBOL_BONUS].SetIsScatterSymbol(true);
        wheelSymbols2[SYMBOL_BONUS].SetIsBonusSymbol(true);

        wheelSymbols3[SYMBOL_WILD].SetWildBehavior(true,true);
        wheelSymbols3[SYMBOL_BONUS].SetIsScatterSymbol(true);
        wheelSymbols3[SYMBOL_BONUS].SetIsBonusSymbol(true);

        // 0-3 will trigger normal sets
        InitReelSet(0, m_iBetPerLine, wheelSymbols1, paylines, paylineColors, ((TORVOVANSuperMultiPayMathClass)mathModel).GetReelProbsForSet(0));
        // Sets 1 to 3 share one wheelSymbols2 array, so any change to one of its symbols affects
        // all three small sets.
        InitReelSet(1, m_iBetPerLine, wheelSymbols2, paylines, paylineColors, ((TORVOVANSuperMultiPayMathClass)mathModel).GetReelProbsForSet(1));
        InitReelSet(2, m_iBetPerLine, wheelSymbols2, paylines, paylineColors, ((TORVOVANSuperMultiPayMathClass)mathModel).GetReelProbsForSet(2));
        InitReelSet(3, m_iBetPerLine, wheelSymbols2, paylines, paylineColors, ((TORVOVANSuperMultiPayMathClass)mathModel).GetReelProbsForSet(3));

        // 4 is bonus set
        InitReelSet(4, m_iBetPerLine, wheelSymbols3, paylines, paylineColors, ((TORVOVANSuperMultiPayMathClass)mathModel).GetReelProbsForSet(4));
    }

    public override void InitAnimatingTileMaps() {
        base.InitAnimatingTileMaps();
        
        // Plain symbols use one frame of the static sheet indexed by symbol id with no animation;
        // wild and bonus also get an animation sheet with frames 0 to 36 as passed here.
        pAnimTilemap_Main = new AnimatingTileMap[SYMBOL_COUNT];
        pAnimTilemap_Main[SYMBOL_YELLOW] = new AnimatingTileMap(assetMap_GGG.pTilemap_MainStaticSymbols, null, SYMBOL_YELLOW);
        pAnimTilemap_Main[SYMBOL_GREEN]  = new AnimatingTileMap(assetMap_GGG.pTilemap_MainStaticSymbols, null, SYMBOL_GREEN);
        pAnimTilemap_Main[SYMBOL_BLUE]   = new AnimatingTileMap(assetMap_GGG.pTilemap_MainStaticSymbols, null, SYMBOL_BLUE);
        pAnimTilemap_Main[SYMBOL_RED]    = new AnimatingTileMap(assetMap_GGG.pTilemap_MainStaticSymbols, null, SYMBOL_RED);
        pAnimTilemap_Main[SYMBOL_ORANGE] = new AnimatingTileMap(assetMap_GGG.pTilemap_MainStaticSymbols, null, SYMBOL_ORANGE);
        pAnimTilemap_Main[SYMBOL_MAGENTA]= new AnimatingTileMap(assetMap_GGG.pTilemap_MainStaticSymbols, null, SYMBOL_MAGENTA);
        pAnimTilemap_Main[SYMBOL_PINK]   = new AnimatingTileMap(assetMap_GGG.pTilemap_MainStaticSymbols, null, SYMBOL_PINK);
        pAnimTilemap_Main[SYMBOL_CYAN]   = new AnimatingTileMap(assetMap_GGG.pTilemap_MainStaticSymbols, null, SYMBOL_CYAN);
        pAnimTilemap_Main[SYMBOL_PURPLE] = new AnimatingTileMap(assetMap_GGG.pTilemap_MainStaticSymbols, null, SYMBOL_PURPLE);
        pAnimTilemap_Main[SYMBOL_WILD]   = new AnimatingTileMap(assetMap_GGG.pTilemap_MainStaticSymbols, assetMap_GGG.pTileMap_Wild, SYMBOL_WILD, 0, 36);
        // The bonus symbol draws its still frame 0 from its own animation sheet instead of the
        // static sheet.
        pAnimTilemap_Main[SYMBOL_BONUS]  = new AnimatingTileMap(assetMap_GGG.pTileMap_Bonus, assetMap_GGG.pTileMap_Bonus, 0, 0, 36);

        pAnimTilemap_Small = new AnimatingTileMap[SYMBOL_COUNT];
        pAnimTilemap_Small[SYMBOL_YELLOW] = new AnimatingTileMap(assetMap_GGG.pTilemap_SmallStaticSymbols, null, SYMBOL_YELLOW);
        pAnimTilemap_Small[SYMBOL_GREEN]  = new AnimatingTileMap(assetMap_GGG.pTilemap_SmallStaticSymbols, null, SYMBOL_GREEN);
        pAnimTilemap_Small[SYMBOL_BLUE]   = new AnimatingTileMap(assetMap_GGG.pTilemap_SmallStaticSymbols, null, SYMBOL_BLUE);
        pAnimTilemap_Small[SYMBOL_RED]    = new AnimatingTileMap(assetMap_GGG.pTilemap_SmallStaticSymbols, null, SYMBOL_RED);
        pAnimTilemap_Small[SYMBOL_ORANGE] = new AnimatingTileMap(assetMap_GGG.pTilemap_SmallStaticSymbols, null, SYMBOL_ORANGE);
        pAnimTilemap_Small[SYMBOL_MAGENTA]= new AnimatingTileMap(assetMap_GGG.pTilemap_SmallStaticSymbols, null, SYMBOL_MAGENTA);
        pAnimTilemap_Small[SYMBOL_PINK]   = new AnimatingTileMap(assetMap_GGG.pTilemap_SmallStaticSymbols, null, SYMBOL_PINK);
        pAnimTilemap_Small[SYMBOL_CYAN]   = new AnimatingTileMap(assetMap_GGG.pTilemap_SmallStaticSymbols, null, SYMBOL_CYAN);
        pAnimTilemap_Small[SYMBOL_PURPLE] = new AnimatingTileMap(assetMap_GGG.pTilemap_SmallStaticSymbols, null, SYMBOL_PURPLE);
        // The small wild and bonus use their own small sheets so their animations match the
        // half-size reels.
        pAnimTilemap_Small[SYMBOL_WILD]   = new AnimatingTileMap(assetMap_GGG.pTilemap_SmallStaticSymbols, assetMap_GGG.pTileMap_WildSmall, SYMBOL_WILD, 0, 36);
        pAnimTilemap_Small[SYMBOL_BONUS]  = new AnimatingTileMap(assetMap_GGG.pTileMap_BonusSmall, assetMap_GGG.pTileMap_BonusSmall, 0, 0, 36);

        pAnimTilemap_Free = new AnimatingTileMap[SYMBOL_COUNT];
        pAnimTilemap_Free[SYMBOL_YELLOW] = new AnimatingTileMap(assetMap_GGG.pTilemap_FreeStaticSymbols, null, SYMBOL_YELLOW);
        pAnimTilemap_Free[SYMBOL_GREEN]  = new AnimatingTileMap(assetMap_GGG.pTilemap_FreeStaticSymbols, null, SYMBOL_GREEN);
        pAnimTilemap_Free[SYMBOL_BLUE]   = new AnimatingTileMap(assetMap_GGG.pTilemap_FreeStaticSymbols, null, SYMBOL_BLUE);
        pAnimTilemap_Free[SYMBOL_RED]    = new AnimatingTileMap(assetMap_GGG.pTilemap_FreeStaticSymbols, null, SYMBOL_RED);
        pAnimTilemap_Free[SYMBOL_ORANGE] = new AnimatingTileMap(assetMap_GGG.pTilemap_FreeStaticSymbols, null, SYMBOL_ORANGE);
        pAnimTilemap_Free[SYMBOL_MAGENTA]= new AnimatingTileMap(assetMap_GGG.pTilemap_FreeStaticSymbols, null, SYMBOL_MAGENTA);
        pAnimTilemap_Free[SYMBOL_PINK]   = new AnimatingTileMap(assetMap_GGG.pTilemap_FreeStaticSymbols, null, SYMBOL_PINK);
        pAnimTilemap_Free[SYMBOL_CYAN]   = new AnimatingTileMap(assetMap_GGG.pTilemap_FreeStaticSymbols, null, SYMBOL_CYAN);
        pAnimTilemap_Free[SYMBOL_PURPLE] = new AnimatingTileMap(assetMap_GGG.pTilemap_FreeStaticSymbols, null, SYMBOL_PURPLE);
        pAnimTilemap_Free[SYMBOL_WILD]   = new AnimatingTileMap(assetMap_GGG.pTilemap_FreeStaticSymbols, assetMap_GGG.pTileMap_Wild, SYMBOL_WILD, 0, 36);
        pAnimTilemap_Free[SYMBOL_BONUS]  = new AnimatingTileMap(assetMap_GGG.pTileMap_Bonus, assetMap_GGG.pTileMap_Bonus, 0, 0, 36);
    }
    public override void InitPhantomSprites() {
        base.InitPhantomSprites();

        // The splash, tally page, tally text and curtain start fully faded out and are only shown
        // by fades queued in InitBonus.
        pSprite_FreeSpinsAwarded = new PhantomSprite(assetMap_GGG.pTileMap_SplashScreen);
        pSprite_FreeSpinsAwarded.SetMidPosition(0.49921876f, 0.38472223f);
        pSprite_FreeSpinsAwarded.SetFadeLevel(0.0f);

        pSprite_TallyPage = new PhantomSprite(assetMap_GGG.pTexture_TallyPage);
        pSprite_TallyPage.SetMidPosition(0.49921876f, 0.38472223f);
        pSprite_TallyPage.SetFadeLevel(0.0f);

        // An empty text sprite drawn with the rollup number font; InitBonus sets its text to the
        // bonus total and clears it afterwards.
        pSprite_TallyText = new PhantomSprite(string.Empty, assetMap_SMP.pFont_RollupNumbers);
        pSprite_TallyText.SetMidPosition(0.50039065f, 0.41527778f);
        pSprite_TallyText.SetDrawWithinWidth(0.46640626f);
        pSprite_TallyText.SetFadeLevel(0.0f);

        pSprite_CurtainTransition = new PhantomSprite(assetMap_GGG.pTileMap_CurtainTransition);
        pSprite_CurtainTransition.SetMidPosition(0.5f, 0.5f);
        pSprite_CurtainTransition.SetXScale(2.5f);
        pSprite_CurtainTransition.SetYScale(1.8f);
        pSprite_CurtainTransition.SetFadeLevel(0.0f);
        
        // Index 0 and 4 are large boxes, 1,2,3 are small reel set boxes.
        // Draw layer 0 and place later, or it gets drawn over!
        pSprites_ReelFrames[0] = new PhantomSprite( assetMap_SMP.pTexture_LargeReelFrame );
        // Frames 0 to 3 are centered on the SuperMultiPay rectangles, so InitSuperMultiPayCoords
        // must have run before this.
        pSprites_ReelFrames[0].SetMidPosition( pList_SuperMultiPayCoords[0].Center() );
        pSprites_ReelFrames[1] = new PhantomSprite( assetMap_SMP.pTexture_SmallReelFrame );
        pSprites_ReelFrames[1].SetMidPosition( pList_SuperMultiPayCoords[1].Center() );
        pSprites_ReelFrames[2] = new PhantomSprite( assetMap_SMP.pTexture_SmallReelFrame );
        pSprites_ReelFrames[2].SetMidPosition( pList_SuperMultiPayCoords[2].Center() );
        pSprites_ReelFrames[3] = new PhantomSprite( assetMap_SMP.pTexture_SmallReelFrame );
        pSprites_ReelFrames[3].SetMidPosition( pList_SuperMultiPayCoords[3].Center() );
        pSprites_ReelFrames[4] = new PhantomSprite( assetMap_SMP.pTexture_LargeReelFrame );
        // Frame 4 is placed at the same center as the splash and tally page and starts hidden
        // until free spins begin.
        pSprites_ReelFrames[4].SetMidPositionXY( 0.49921876f, 0.38472223f );
        pSprites_ReelFrames[4].SetFadeLevel(0.0f);

        pSprite_GemsFalling = new PhantomSprite(assetMap_GGG.pParticle_GemsDropping);
        pSprite_GemsFalling.SetMidPosition(0.5f,0.5f);
    }
    public override void InitCelebrations() {
        base.InitCelebrations();
        ((TORVOVANSuperMultiPaySlotCelebrations)pSlotCelebrationManager).InitFreeSpinMusic(assetMap_GGG.GetPhantomSample("GGGGEMGEMGEM_BONUS", true));
        ((TORVOVANSuperMultiPaySlotCelebrations)pSlotCelebrationManager).SetMainAreaCelebrationPosition(pPoints_CoinSprayCoords[0],2);
        // The base-game spray uses point 0 with scale 1.35 on x and 1.35 - 0.2 = 1.15 on y; the
        // trans-out bonus restores these same values.
        assetMap_GPlus.pParticle_CoinSpray.SetScale(fScales_CoinSprayScales[0],(fScales_CoinSprayScales[0]-0.2f));
    }

    public override void InitAllOtherAssets(){
        base.InitAllOtherAssets();
    }
    #endregion
    #endregion

    protected override void ResetSpinBasedVariables() {
        base.ResetSpinBasedVariables();
        // Clears the per-set landing counters so PlayBonusSound starts again at sample 0 on each
        // spin.
        for (int i = 0; i < 5; i++){
            iBonusSoundTracker[i] = -1;
        }
    }

    public override void InitBonusTriggered() {
        base.InitBonusTriggered();

        // Bonus id 0 is the trans-in stage: the infotext is set for the number of triggered sets,
        // and the coin spray moves to point 1 with an even 0.8 scale for the bonus.
        if (GetCurrentBonusID() == 0){
            if (assetMap_GGG.pSample_BonusMusic.IsPlaying()){ //The samples need to stop when you restart the game.
                assetMap_GGG.pSample_BonusMusic.Stop();
            }
            GemsGemsGemsInfotextManager infotextManager = (GemsGemsGemsInfotextManager)pInfotextManager;
            if (infotextManager != null)
                infotextManager.SetDisplayedInfotextForBonus(iNumberOfTriggeredReelSets);
            ((TORVOVANSuperMultiPaySlotCelebrations)pSlotCelebrationManager).SetMainAreaCelebrationPosition(pPoints_CoinSprayCoords[1],2);
            assetMap_GPlus.pParticle_CoinSpray.SetScale(fScales_CoinSprayScales[1],fScales_CoinSprayScales[1]);
        }
        // More than three triggered sets means all four feeding sets triggered, the tier that uses
        // the 12x multiplier.
        if (iNumberOfTriggeredReelSets > 3) // the 12X Multi is the forth reelset level
        {
            //You can only get the 12X from the trigger, so it's a proper check on which bonus tier was hit
            SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(0, 1));
            Debug.Log("Achievement Broadcast: #24 Trigger the 12X Multiplier Bonus.  Special Event, ID = 0, Incr. = 1");
        }
        // This check is separate from the tier check, so a retrigger stage can broadcast event 1
        // and, when more than three sets triggered, event 0 as well.
        if (GetCurrentBonusID() == GGG_BONUS_RETRIGGER)
        {
            //Narrow enough for accurate retrigger counting
            SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(1, 1));
            Debug.Log("Achievement Broadcast: #25 Retrigger bonus round 5 times.  Special Event, ID = 1, Incr. = 1");
        }
    }
    public override void InitBonus() {
        base.InitBonus();

        // All bonus steps are scheduled as queued sprite actions at absolute times built by adding
        // offsets to now.
        float fAnimPlayTime = PhantomUtil.PhantomGetTimeMS();
        float fStartTime    = fAnimPlayTime; //Adjusted in the switch
        switch (GetCurrentBonusID())
        {
            // Trans-in timeline with t as now and d as the award animation time: intro and
            // gems-falling sounds at t + d, falling gems start at t + d + 1000, splash fades in
            // over 250 ms at t + d + 3000, gems stop at t + d + 4500. Nothing is queued when insta
            // spins are on.
            case 0:
                pListReelSets[4].SetDoBroadcastLineInfo(true);
                if (!bInstaSpinsEnabled){
                    fAnimPlayTime += PlayBonusAwardedAnimations(fAnimPlayTime);
                    pSprite_FreeSpinsAwarded.QueuePlaySound(fAnimPlayTime,assetMap_GGG.pSample_BonusIntro,true);
                    pSprite_FreeSpinsAwarded.QueuePlaySound(fAnimPlayTime,assetMap_GGG.pSample_GemsFalling,false);
                    fAnimPlayTime += 1000;
                    pSprite_GemsFalling.QueueStartAnimation(fAnimPlayTime);
                    fAnimPlayTime += 2000;
                    fStartTime = fAnimPlayTime;
                    pSprite_FreeSpinsAwarded.QueueFade(fAnimPlayTime,0f,1f,250);
                    // Splash frame is the triggered-set count minus one, so one triggered set
                    // shows frame 0 and four show frame 3; a count of 0 queues no frame change.
                    if (iNumberOfTriggeredReelSets > 0)
                        pSprite_FreeSpinsAwarded.QueueTileMapAnimation(fAnimPlayTime,iNumberOfTriggeredReelSets-1,iNumberOfTriggeredReelSets-1,16f);
                    fAnimPlayTime += 1500;
                    pSprite_GemsFalling.QueueStopAnimation(fAnimPlayTime);
                    // The dummy action is queued at the splash fade-in time, the same moment
                    // stored in fStartTime.
                    pSprite_DummyTimer.QueueDummyAction(fStartTime,1.0f);
                }
                break;
            // Trans-out timeline from now t: tally page, text and outro music fade in at t, the
            // curtain plays frames 0 to 20 from t + 2000, a dummy action runs at t + 2875, and the
            // tally is cleared at t + 3187.5.
            case GGG_BONUS_TRANS_OUT:
                if (!bInstaSpinsEnabled){
                    pListReelSets[4].SetDoBroadcastLineInfo(false);
                    pSlotCelebrationManager.StopFreeSpinMusic(150);

                    pSprite_TallyPage.QueuePlaySound(fAnimPlayTime,assetMap_GGG.pSample_TallyAwarded, false);
                    pSprite_TallyPage.QueueFade(fAnimPlayTime,0f,1f,250);
                    pSprite_TallyText.QueueFade(fAnimPlayTime,0f,1f,250);
                    // The tally shows the celebration manager's current value as a credits string;
                    // the last two arguments depend on the bet per line.
                    pSprite_TallyText.QueueChangeText(fAnimPlayTime,PhantomSlotUtil.GetCreditsString(pSlotCelebrationManager.GetCurrentValue(), SlotMachineDenominations.PENNY, m_bShowAsCash, false, m_iBetPerLine < 100, m_iBetPerLine));
                    pSprite_TallyPage.QueueFadeInSound(fAnimPlayTime,150,assetMap_GGG.pSample_BonusOutro,false);
                    fAnimPlayTime += 2000;
                    pSprite_CurtainTransition.QueuePlaySound(fAnimPlayTime,assetMap_GGG.pSample_OutroSFX);
                    pSprite_CurtainTransition.QueueFade(fAnimPlayTime, 0f, 1f, 0);
                    pSprite_CurtainTransition.QueueTileMapAnimation(fAnimPlayTime, 0, 20, 16);

                    //Must show text
                    fAnimPlayTime += 875f;
                    pSprite_DummyTimer.QueueDummyAction(fAnimPlayTime, 1f);
                    fAnimPlayTime += 312.5f;
                    //Clean up tallypage
                    pSprite_TallyPage.QueueFade(fAnimPlayTime, 1f, 0f, 0);
                    // The text is emptied as well as faded out, so the next tally does not start
                    // with the old total.
                    pSprite_TallyText.QueueChangeText(fAnimPlayTime, string.Empty);
                    pSprite_TallyText.QueueFade(fAnimPlayTime, 1f, 0f, 0);

                    // Primary Coin Spray
                    ((TORVOVANSuperMultiPaySlotCelebrations)pSlotCelebrationManager).SetMainAreaCelebrationPosition(pPoints_CoinSprayCoords[0],2);
                    assetMap_GPlus.pParticle_CoinSpray.SetScale(fScales_CoinSprayScales[0],(fScales_CoinSprayScales[0]-0.2f));
                }

                break;
        }
    }
    #region Reel/Symbol/Frame Fade Methods
    
    /// <summary>
    /// Fades frames 0 to 3 out together over fDuration, then fades the free-spin frame 4 in over
    /// the same duration once they finish. With a duration of 0 both happen at fStartTime.
    /// </summary>
    protected void FadeOutBaseReelFrames( float fStartTime, float fDuration ) {
        float fCurTime = fStartTime;
        for ( int i = 0; i < 4; ++i ) {
            pSprites_ReelFrames[i].QueueFade( fCurTime, 1.0f, 0.0f, fDuration );
        }
        fCurTime += fDuration;
        pSprites_ReelFrames[4].QueueFade( fCurTime, 0.0f, 1.0f, fDuration );
    }
    /// <summary>
    /// Reverse of FadeOutBaseReelFrames: frame 4 fades out first, then frames 0 to 3 fade back in.
    /// </summary>
    protected void FadeInBaseReelFrames( float fStartTime, float fDuration ) {
        float fCurTime = fStartTime;
        pSprites_ReelFrames[4].QueueFade( fCurTime, 1.0f, 0.0f, fDuration );
        fCurTime += fDuration;
        for ( int i = 0; i < 4; ++i ) {
            pSprites_ReelFrames[i].QueueFade( fCurTime, 0.0f, 1.0f, fDuration );
        }
    }

    #endregion
    public override void UpdateBonus() {
        float time = PhantomUtil.PhantomGetTimeMS();
        // On the wait-to-click stage, a mouse release before the click flag is set and with insta
        // spins off fades the splash and intro sound out over 250 ms. This runs before
        // base.UpdateBonus, so it sees the flag as it was before the base handles this frame.
        if (GetCurrentBonusID() == GGG_BONUS_WAIT_TO_CLICK && !bHasClickedToStart && PhantomUtil.IsMouseButtonUp() && !bInstaSpinsEnabled){
            pSprite_FreeSpinsAwarded.QueueFadeOutSound(time,250,assetMap_GGG.pSample_BonusIntro,false);
            pSprite_FreeSpinsAwarded.QueueFade(time,1f,0,250);
            // The falling-gems sample was queued with the intro, so it is stopped here if it is
            // still playing.
            if (assetMap_GGG.pSample_GemsFalling.IsPlaying())
                assetMap_GGG.pSample_GemsFalling.Stop();
        }
        base.UpdateBonus();
    }

    public override void CalibrateFreeSpins() {
        // A zero duration swaps the frames at once: the base frames are hidden and the free-spin
        // frame is shown as free spins start.
        base.CalibrateFreeSpins();
        if (!bInstaSpinsEnabled)
            FadeOutBaseReelFrames( PhantomUtil.PhantomGetTimeMS(), 0.0f );
    }

    public override void CalibrateNormalSpins() {
        // Restores the base-game frames straight away when normal spins resume.
        base.CalibrateNormalSpins();
        if (!bInstaSpinsEnabled)
            FadeInBaseReelFrames( PhantomUtil.PhantomGetTimeMS(), 0.0f );
    }


    #region Render Methods
    //Draws everything relevant to the reels.
    void RenderReelStuff() {
        // Layers draw in this order, so each later call draws over the earlier ones; the game
        // overlay is last and covers everything else.
        RenderReelPlateLayer();
        RenderGameLogoAndInfoBanners();
        RenderPreSymbolLayer(); //Renders reelframes
        RenderSymbolsLayer();
        RenderSymbolOverlayLayer();
        RenderPaylineLayer();
        RenderPaylineOverlayLayer();
        RenderCreditAndBetInformation();
        RenderDashboardInformationText();
        RenderSkittles();
        RenderGameOverlay();
    }
    public override void RenderPreSymbolLayer(){
        // Frames are updated and drawn after the base pre-symbol layer but before the symbol
        // layer, so they sit under the symbols.
        base.RenderPreSymbolLayer();

        for ( int i = 0; i < 5; ++i ) {
            pSprites_ReelFrames[i].Update();
            pSprites_ReelFrames[i].Draw();
        }
    }

    public override void RenderGameOverlay(){
        // The splash, then the tally page, then its text are drawn in this order so the text lands
        // on top of the page.
        pSprite_FreeSpinsAwarded.Update();
        pSprite_FreeSpinsAwarded.Draw();

        pSprite_TallyPage.Update();
        pSprite_TallyPage.Draw();
        pSprite_TallyText.Update();
        pSprite_TallyText.Draw();

        // The clip region set here applies only to the curtain and falling gems and is removed
        // before the base overlay draws.
        if ( CONFIG_UseTransitionSubregion ) {
            DrawUtils.SetDrawRegion( CONFIG_TransitionSubregionRect );
        }

        pSprite_CurtainTransition.Update();
        pSprite_CurtainTransition.Draw();
        pSprite_GemsFalling.Update();
        pSprite_GemsFalling.Draw();

        if ( CONFIG_UseTransitionSubregion ) {
            DrawUtils.UnSetDrawRegion();
        }

        // The base overlay draws after this class's sprites, so it stays on top of them.
        base.RenderGameOverlay();
    }

    public override void RenderBonusRound() {
        // The bonus round draws the same reel layers as the base game before the base bonus
        // rendering.
        RenderReelStuff();
        base.RenderBonusRound();
    }
    #endregion

    public override bool IsBonusTriggerSymbol(int iSetID, int iReelID, int iRowID) {
        int symID = GetSymbolImageIndex(iSetID, iReelID, iRowID);
        // The bonus symbol triggers on any reel set; other symbols go to the base rule.
        if (symID == SYMBOL_BONUS)
            return true;
        return base.IsBonusTriggerSymbol(iSetID, iReelID, iRowID);
    }
    public override bool IsTransferrableSymbol(int iSetID, int iReelID, int iRowID) {
        int symID = GetSymbolImageIndex(iSetID, iReelID, iRowID);
        // Wild and bonus symbols count as transferable; other symbols go to the base rule.
        if (symID == SYMBOL_WILD || symID == SYMBOL_BONUS)
            return true;
        return base.IsTransferrableSymbol(iSetID, iReelID, iRowID);
    }

    public override void KillAllParticleSystems(){
        base.KillAllParticleSystems();
    }
    public override void FlushAllTextures(float fTime) {
        base.FlushAllTextures(fTime);
    }
    public override PhantomSample GetStoryboardMusicSample(){
        // Draws a new index each time this is called and keeps it so the group tracks chosen later
        // use the same index.
        iStoryBoardMusicIndex = pRandom_StoryboardMusicSelector.GetNextIndex();
        return assetMap_GPlus.pSamples_StoryboardMusic[iStoryBoardMusicIndex];
    }
    public override void StartStoryboardMusic(float fFadeInTime)
    {
        // The sample is always chosen, but during free spins it is not faded in, leaving that
        // music to a later call.
        m_pSampleStoryBoardMusic = GetStoryboardMusicSample();
        if (m_bDoingFreeSpins)
            return;
        if (m_pSampleStoryBoardMusic != null)
            m_pSampleStoryBoardMusic.SetFadeIn(fFadeInTime, 100, 1);
    }

    /// <summary>
    /// Fades out the main track and both group tracks at the current index, then fades in one: set
    /// 1 uses group 3, set 2 uses group 2, and any other set uses the main storyboard sample.
    /// iStoryBoardMusicIndex must have been set by GetStoryboardMusicSample first.
    /// </summary>
    protected override void StartGroupStoryboardMusic(float fFadeOutTime, float fFadeInTime, int iSetID)
    {
        StopStoryboardMusic(fFadeOutTime);
        if (assetMap_SMP.pSamples_SMP_Grp2[iStoryBoardMusicIndex].IsPlaying())
        {
            assetMap_SMP.pSamples_SMP_Grp2[iStoryBoardMusicIndex].SetFadeOut(fFadeOutTime, -1, 8);
        }
        if (assetMap_SMP.pSamples_SMP_Grp3[iStoryBoardMusicIndex].IsPlaying())
        {
            assetMap_SMP.pSamples_SMP_Grp3[iStoryBoardMusicIndex].SetFadeOut(fFadeOutTime, -1, 8);
        }
        if (iSetID == 1)
        {
            assetMap_SMP.pSamples_SMP_Grp3[iStoryBoardMusicIndex].SetFadeIn(fFadeInTime, 100, 1);
        }
        else if (iSetID == 2)
        {
            assetMap_SMP.pSamples_SMP_Grp2[iStoryBoardMusicIndex].SetFadeIn(fFadeInTime, 100, 1);
        }
        else
        {
            m_pSampleStoryBoardMusic.SetFadeIn(fFadeInTime, 100, 1);
        }
    }

    //Use for the bonus multiplier
    public override int GetMultiplierForPayout() {
        // During free spins the multiplier comes from the triggered-set count: for example 2
        // triggered sets gives iMultiplierList[1] = 6, and 4 gives 12. A count of 0 or any
        // non-free-spin spin uses the base multiplier.
        if (m_bDoingFreeSpins && iNumberOfTriggeredReelSets > 0)
            return iMultiplierList[iNumberOfTriggeredReelSets-1];
        return base.GetMultiplierForPayout();
    }

    public override void TransitionOutOfFreeSpins(){
        base.TransitionOutOfFreeSpins();

        float fTime = PhantomUtil.PhantomGetTimeMS();
        // The curtain is faded out over 250 ms starting 1.5 seconds after the base transition
        // begins.
        fTime += 1500f;
        pSprite_CurtainTransition.QueueFade(fTime, 1f, 0f, 250);
    }

    protected override float GetTransitionOutOfFreeSpinsFadeDuration() {
        // A zero duration means the base transition does not add its own fade time.
        return 0f;
    }

    #region Sound Methods
    
    protected override PhantomSample GetTransferSample(){
        return assetMap_GGG.pSample_Transfer;
    }

    //used for all triggering sounds, not just scatters but it's fine for this game
    public override void PlayBonusSound(int iSetID, int iReelID){
        // After the base sound, a reel holding trigger symbols bumps that set's counter and plays
        // the matching landing sample, so the first triggering reel on a set plays sample 0, the
        // second sample 1, and so on.
        base.PlayBonusSound(iSetID, iReelID);

        if (GetNumberOfSymbolsToTriggerBonusOnReel(iSetID,iReelID) > 0){
            iBonusSoundTracker[iSetID]++;
            assetMap_GGG.pSample_BonusTriggerLanding[iBonusSoundTracker[iSetID]].Play();
        }
    }
    #endregion

    /// <summary>
    /// Builds one winning-line entry per reel set for the bonus. A set with more than two trigger
    /// symbols has each reel scanned over its visible rows, and the first bonus symbol on each reel
    /// is recorded as a symbol of interest. The line is attached to set 0 always, and to other sets
    /// only when they hold a bonus symbol.
    /// </summary>
    protected override void SetWinningLinesForBonus(BonusInformation pBonusInfo) {
        PhantomArrayList<HydraSymbol> symbolList = new PhantomArrayList<HydraSymbol>();
        HydraSymbol curSymbol  = null;
        HydraSymbol lineSymbol = null;

        int iSetID, iReelID, iRowID;
        int bonusReelSetID = -1;
        PhantomArrayList<WinningLineInfo> winningLines = new PhantomArrayList<WinningLineInfo>();

        // Every set adds one entry to winningLines, so winningLines[iSetID] always refers to the
        // entry just built.
        for (iSetID=0; iSetID<5; iSetID++){
            WinningLineInfo info;
            bool hasBonusSymbolOnReelSet = false;
            info = new WinningLineInfo();
            info.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

            if (GetNumberOfSymbolsToTriggerBonusOnReelSet(iSetID) > 2){
                if (bonusReelSetID == -1)
                    bonusReelSetID = iSetID;
                for (iReelID=0; iReelID<pListReelSets[iSetID].GetNumberOfReels(); iReelID++){
                    // Visible rows are scanned from 1 up to the visible count, matching the
                    // 1-based row numbers used in the paylines.
                    for (iRowID=1; iRowID<pListReelSets[iSetID].GetNumberOfVisibleRowsForReel(iReelID)+1; iRowID++){
                        curSymbol = pListReelSets[iSetID].GetHydraSymbolImage(iReelID, iRowID);
                        if (curSymbol.IsBonusSymbol()){
                            lineSymbol = curSymbol;
                            hasBonusSymbolOnReelSet = true;
                            info.AddSymbolOfInterest(iReelID,iRowID);
                            info.SetWinningHydraSymbol(curSymbol);
                            symbolList.Add(curSymbol);
                            // Leaves only the row loop, so each reel adds at most one bonus symbol
                            // before the scan moves on to the next reel.
                            break;
                        }
                    }
                }
            }
            PhantomArrayList<HydraSymbol> winSymbols = new PhantomArrayList<HydraSymbol>(); //This is just how we convert it.
            for (int s=0; s<symbolList.Size(); s++)
                winSymbols.Add(symbolList[s]);
            info.winningSymbolCount = winSymbols.Size();
            info.SetSymbolsInPayline(winSymbols);
            winningLines.Add(info);
            // Clearing after each set keeps every entry holding only its own set's symbols.
            symbolList.Clear();
            if (iSetID == 0 || hasBonusSymbolOnReelSet)
                pListReelSets[iSetID].AddWinningLine(winningLines[iSetID]);
        }
        // The set 0 entry takes the last bonus symbol found on any set before it becomes the bonus
        // line.
        winningLines[0].SetWinningHydraSymbol(lineSymbol);
        pBonusInfo.line = winningLines[0];
    }
}
}
