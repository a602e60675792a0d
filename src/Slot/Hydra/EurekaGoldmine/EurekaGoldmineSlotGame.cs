/*
 * Runs a five-reel, three-row slot game with a base reel set, a free-spin reel set and a
 * pick-a-tunnel bonus, built on HydraReelSlotGame through its override hooks. The init overrides
 * build the asset map, coordinates, math model, symbols, both reel sets, sprites and buttons, and
 * each of them reads fields that an earlier one set. After a spin, AddPrePayBonusRoundsToQueue
 * queues free spins or a retrigger when two or more bonus symbols show, and queues the tunnel
 * feature when a payline is all dynamite. InitBonusTriggered, InitBonus and UpdateBonus then run
 * whichever bonus is current. The tunnel feature is a state machine in iSubGameState, polled each
 * frame, that moves on as queued sprite and timer actions finish and adds its prizes to
 * m_i64BonusWinAmount. With bInstaSpinsEnabled, most animation and sound is skipped but the state
 * still advances.
 */
using UnityEngine;
using System;

namespace RENNOTIA.Foundation.Slot.Hydra.EurekaGoldmine
{
	//See HydraSlotGame for important virtual function descriptions.
    public class EurekaGoldmineSlotGame : HydraReelSlotGame
    {        
	#region ASSET MAPS
	/// <summary>
	/// Created in InitializeAssetMaps and read by the coordinate, math, symbol, texture, sprite,
	/// button and paychart inits, so InitializeAssetMaps must run before any of them.
	/// </summary>
	EurekaGoldmineAssetMap assetMap_EurekaGoldmine;
	#endregion //ASSET MAPS
	
	#region COORDINATES
	/// <summary>
	/// Taken from the asset map in InitCoords. Its rect 6 sizes every symbol and its reel entries
	/// give each reel's clip rect, so it must be set before InitSymbolLists and InitReelSet run.
	/// </summary>
	CoordLoader coords_EurekaGoldmine;
	#endregion //COORDINATES

    #region MATH_CONSTANTS
    /// <summary>
    /// Reel and row counts shared by reel construction, the dynamite cheat and the symbol copy into
    /// the free-spin set; each HydraSlotReel is built with NUMBER_OF_ROWS visible rows.
    /// </summary>
    private const int NUMBER_OF_REELS = 5;
    private const int NUMBER_OF_ROWS = 3;
    #endregion //MATH_CONSTANTS
	
    #region HydraSYMBOLS
    /// <summary>
    /// All 13 symbols indexed by symbol number, built once in InitSymbolLists; the same array is
    /// passed to both reel sets.
    /// </summary>
    private HydraSymbol[] pSymbols;
    #endregion //HydraSYMBOLS
	
    #region PHANTOMSPRITES
	/// <summary>
	/// Never given an image; only dummy actions are queued on it, and the tunnel state machine
	/// polls its ActionsComplete to hold a state for a fixed time.
	/// </summary>
	private PhantomSprite pSprite_Timer;
	/// <summary>
	/// Used only as a clock for delayed sounds queued with QueuePlaySound in the free-spin intro
	/// and the tunnel feature; it advances only when UpdateReelPlateLayer updates it.
	/// </summary>
	private PhantomSprite pSprite_TimerForSounds;
	
	private PhantomSprite pSprite_JackpotBar;
	
	//INTRO
	private PhantomSprite pSprite_Explosion;
	private PhantomSprite pSprite_3TunnelBkgd;
	private PhantomSprite[] pSprites_Ropes;
	private PhantomSprite pSprite_ParticlePickATunnel;
	
	//OUTRO
	private PhantomSprite pSprite_BarrelBkgd;
	/// <summary>
	/// Fifteen prize slots, one per COORDS_MID_PRIZE rect. In the tunnel outro each slot is rebuilt
	/// as either a jackpot nugget animation or a text amount, and the array order is reshuffled on
	/// each feature.
	/// </summary>
	private PhantomSprite[] pSprites_PrizeValues;
	private PhantomSprite pSprite_ParticleMajor;
	private PhantomSprite pSprite_ParticleMini;
	
	private PhantomSprite pSprite_TallyScreen;
	private PhantomSprite pSprite_MajorJackpotFont;
	private PhantomSprite pSprite_MinorJackpotFont;
	private PhantomSprite pSprite_TallyFont;
	private PhantomSprite pSprite_TallyParticle;
	
	//SAMPLES
	private PhantomSample pSample_MineEnter;
	
	//ANIMATING
	private PhantomSprite pSprite_aeIntro;
	private PhantomSprite pSprite_aeMineEnter;
	private PhantomSprite pSprite_aeOutro;
    #endregion //PHANTOMSPRITES

    #region BUTTONS
    /// <summary>
    /// One button per mine, with an event ID equal to its index so that HandlePickTunnelButton can
    /// read the choice; the buttons are hidden and disabled except while the tunnel pick is open.
    /// </summary>
    private HydraPhantomButton[] pButtons_TunnelChoices;
    #endregion //BUTTONS

    #region CHEATING
	/// <summary>
	/// Indexed [reel set][reel][slot]. Only slot 0 is filled, with a reel stop that lands a bonus
	/// symbol, and the whole array is handed to the cheat window.
	/// </summary>
	private int[][][] iCheatsArrayToTriggerFreeSpin;
    #endregion //CHEATING
	
	#region MOVING DATA
	/// <summary>
	/// Step of the tunnel state machine in UpdateTunnelFeature. InitBonus sets it to 0 and a tunnel
	/// pick sets it to 2; it then moves through 3, 4, 5, 6, 7, 9, 10 and 11 as each stage's queued
	/// actions finish.
	/// </summary>
	private int iSubGameState;
	/// <summary>
	/// Index of the next bonus-landing sample. It counts up on reel landings that show bonus
	/// symbols and is reset to 0 each spin by ResetSpinBasedVariables.
	/// </summary>
	private int iBonusSoundIndex;
    #endregion //MOVING DATA
	
	#region JACKPOTS
	/// <summary>
	/// Award animations, one per jackpot marker revealed in the tunnel outro. They are updated and
	/// drawn with the overlay and are cleared at the next spin reset.
	/// </summary>
	private PhantomArrayList<PhantomSprite> pList_NuggetAwards = new PhantomArrayList<PhantomSprite>();
	/// <summary>
	/// Prize values for the current tunnel outro, taken from the math model. Entries equal to
	/// MAJOR_JACKPOT or MINOR_JACKPOT are markers that are replaced by the jackpot pays; every
	/// other entry is a per-line amount.
	/// </summary>
	private PhantomArrayList<int> pList_MinePrizeValues = new PhantomArrayList<int>();
	
	/// <summary>
	/// The math model's prize list may be no longer than this, since prize i is drawn on
	/// pSprites_PrizeValues[i].
	/// </summary>
	private const int NUMBER_OF_PRIZE_VALUES = 15;
	
	/// <summary>
	/// Set by the cheat buttons. They are read in tunnel state 4 only when cheating is enabled in
	/// config, where each one overwrites one list entry and both are then cleared.
	/// </summary>
	private bool bCheating_ForceMajorJackpot = false;
	private bool bCheating_ForceMiniJackpot = false;
	#endregion //JACKPOTS
	
    /// <summary/> Constructor.
    public EurekaGoldmineSlotGame() {}
	
    #region GAME INIT
	public override string GetSlotName() { return "Eureka Goldmine"; }
	/// <summary>
	/// Builds this game's asset map from the shared atlas and registers it with the manager after
	/// the base maps.
	/// </summary>
	protected override void InitializeAssetMaps()
	{
		base.InitializeAssetMaps();
		assetMap_EurekaGoldmine = new EurekaGoldmineAssetMap(atlas);
		assetMapManager.Add(assetMap_EurekaGoldmine);
	}
      
    /// <summary>
    /// InitCheatsArray must come before GenerateFreeSpinsCheatingTrigger, because the latter writes
    /// into the arrays the former allocates; the three custom cheat buttons are added after that.
    /// </summary>
    protected override void InitCheatWindow()
    {
        base.InitCheatWindow();
        InitCheatsArray();
        GenerateFreeSpinsCheatingTrigger();
        
        pCheatWindow.AddCustomCheat("Force MAJOR Jackpot", CheatMajorJackpot, false);
        pCheatWindow.AddCustomCheat("Force MINI Jackpot", CheatMiniJackpot, false);
        pCheatWindow.AddCustomCheat("Dynamite Symbols", CheatDynamiteSymbols, false);
    }

    /// <summary>
    /// These only set flags; the forced jackpot takes effect when the next tunnel outro builds its
    /// prize list.
    /// </summary>
    private void CheatMajorJackpot(ButtonEvent e) { bCheating_ForceMajorJackpot = true; }
    private void CheatMiniJackpot(ButtonEvent e) { bCheating_ForceMiniJackpot = true; }

    /// <summary>
    /// Forces every reel to land symbol 12, the entry InitSymbolLists sets up as dynamite. It picks
    /// a random matching stop per reel, moves each reel there and registers the stops as the cheat.
    /// </summary>
    private void CheatDynamiteSymbols(ButtonEvent e)
    {
        // Each reel gets a one-entry array that holds its chosen reel stop.
        int[][] CheatArray = new int[NUMBER_OF_REELS][];
        CheatArray[0] = new int[1];
        CheatArray[1] = new int[1];
        CheatArray[2] = new int[1];
        CheatArray[3] = new int[1];
        CheatArray[4] = new int[1];
        HydraReelSet pHydraReelSet = GetCurrentReelSet();

        //all of these are reel stops, not symbol types
        CheatArray[0][0] = pHydraReelSet.GetReel(0).GetRandomReelStopForDesiredLandingSymbol(12);
        CheatArray[1][0] = pHydraReelSet.GetReel(1).GetRandomReelStopForDesiredLandingSymbol(12);
        CheatArray[2][0] = pHydraReelSet.GetReel(2).GetRandomReelStopForDesiredLandingSymbol(12);
        CheatArray[3][0] = pHydraReelSet.GetReel(3).GetRandomReelStopForDesiredLandingSymbol(12);
        CheatArray[4][0] = pHydraReelSet.GetReel(4).GetRandomReelStopForDesiredLandingSymbol(12);

        //Set the reel position
        for (int i = 0; i < NUMBER_OF_REELS; i++)
        {
            // Places each reel at its chosen stop before the same stops are registered as the
            // cheat.
            pHydraReelSet.GetReel(i).SetReelPosition(CheatArray[i][0]);
        }
        // Hands the stops to the reel set and then arms it to use them.
        pHydraReelSet.CheatAllReels(CheatArray);

        pHydraReelSet.SetReelsToCheat();
    }

	/// <summary>
	/// Allocates one array per reel set with one entry per reel, each holding a single reel stop;
	/// pListReelSets must already be filled when this runs.
	/// </summary>
	void InitCheatsArray()
	{
		iCheatsArrayToTriggerFreeSpin = new int[pListReelSets.Size()][][];
		int iNumberOfRowsToCheat = 1; //maintain a return partial window
		
		for (int iReelSetToCheat = 0; iReelSetToCheat < pListReelSets.Size(); iReelSetToCheat++)
		{
			HydraReelSet pHydraReelSet = pListReelSets.At(iReelSetToCheat);
			int iNumberOfReels = pHydraReelSet.GetNumberOfReels();
 			iCheatsArrayToTriggerFreeSpin[iReelSetToCheat] = new int[iNumberOfReels][];
			for (int iReelNumber = 0; iReelNumber < iNumberOfReels; iReelNumber++)
			{
				iCheatsArrayToTriggerFreeSpin[iReelSetToCheat][iReelNumber] = new int[iNumberOfRowsToCheat];
			}
		}
	}	
    #endregion //GAME INIT
	
    #region SOUND
    public override PhantomSample GetIntroMusic() { return assetMap_EurekaGoldmine.pSample_Intro; }
    #endregion //SOUND
	
    #region SPIN DATA MAINTENANCE
	/// <summary>
	/// Each new spin drops the previous tunnel feature's nugget awards, picks fresh random bonus
	/// stops for the free-spin cheat and restarts the bonus-landing sounds at the first sample.
	/// </summary>
	protected override void ResetSpinBasedVariables()
	{
		base.ResetSpinBasedVariables();
		pList_NuggetAwards.Clear();
		GenerateFreeSpinsCheatingTrigger();
		iBonusSoundIndex = 0;
	}

    /// <summary>
    /// For every reel of every reel set, asks the reel for a random stop that lands the bonus
    /// symbol, writes it to slot 0 and then re-arms the cheat window with the whole array. Because
    /// this runs on every spin reset, the cheat stops differ from spin to spin.
    /// </summary>
    private void GenerateFreeSpinsCheatingTrigger()
	{
		int iIndexToStartAssigning = 0;
		    for (int iReelSetToCheat = 0; iReelSetToCheat < pListReelSets.Size(); iReelSetToCheat++)
		    {
		    	HydraReelSet pHydraReelSet = pListReelSets.At(iReelSetToCheat);
		    	for (int iReelNumberToCheat = 0; iReelNumberToCheat < iCheatsArrayToTriggerFreeSpin[iReelSetToCheat].Length; iReelNumberToCheat++)
		    	{
		    		HydraSlotReel pHydraSlotReel = pHydraReelSet.GetReel(iReelNumberToCheat);
		    		// A reel stop, not a symbol index: the reel picks one of the stops that lands
		    		// BONUS_INDEX.
		    		int iBonusReelStop = pHydraSlotReel.GetRandomReelStopForDesiredLandingSymbol(EurekaGoldmineAssetMap.BONUS_INDEX);
		    		iCheatsArrayToTriggerFreeSpin[iReelSetToCheat][iReelNumberToCheat][iIndexToStartAssigning] = iBonusReelStop;
		    	}
		    }
        
		pCheatWindow.ActivateFreeSpinCheat(iCheatsArrayToTriggerFreeSpin);
	}
    #endregion //SPIN DATA MAINTENANCE

    #region EVENT LISTENERS
	/// <summary>
	/// Adds the SHOW_WINNING_LINE handler after the base listeners; RemoveSlotEventListeners
	/// removes the same handler for the same event.
	/// </summary>
	public override void AddSlotEventListeners()
	{
		base.AddSlotEventListeners();
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SHOW_WINNING_LINE, HandleShowWinningLine);
	}
	public override void RemoveSlotEventListeners()
	{
		base.RemoveSlotEventListeners();
		SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SHOW_WINNING_LINE, HandleShowWinningLine);
	}
    #endregion

    #region HANDLERS
    /// <summary>
    /// Pulses normal paylines only: the payline graphic and every winning symbol that is neither
    /// wild nor dynamite get four queued fades. Counting from now t, fades of 50 start at t+500
    /// (1→0), t+1000 (0→1), t+1500 (1→0) and t+2000 (0→1), so the sequence ends at full opacity.
    /// </summary>
    protected override void HandleShowWinningLine(SlotEvent e)
    {
        //For now, we just pulse payline symbols, we don't play SpecificAnimations
        SlotEventShowWinningLine pShowWinningLineEvent = e as SlotEventShowWinningLine;
        // The event carries every winning line together with the index of the line now being
        // shown.
        WinningLineInfo pWinningLineInfo = pShowWinningLineEvent.winningLines.At(pShowWinningLineEvent.currentShowingIndex);
        HydraReelSet pCurrentReelSet = GetCurrentReelSet();
        HydraPaylineRenderer pPaylineRenderer = pCurrentReelSet.GetPaylineRenderer();
        

        // Any line type other than NORMAL_PAYLINE, such as the SPECIFIC_SYMBOLS lines built for
        // bonuses, returns here with no pulse.
        if (pWinningLineInfo.winningLineType != WinningLineTypes.NORMAL_PAYLINE) {
            return;
        }    

        PhantomArrayList<HydraSymbol> pSymbolsOnPayline = pWinningLineInfo.GetSymbolsInPayline();
        int iSymbolCount = pWinningLineInfo.winningSymbolCount;
        
        PhantomArrayList<HydraSymbol> pSymbolsOnPaylineToPulse = new PhantomArrayList<HydraSymbol>();
        // Only the first winningSymbolCount symbols on the payline are part of the win, so only
        // those can pulse.
        for (int iSymbolCounter = 0; iSymbolCounter < iSymbolCount; iSymbolCounter++)
        {
            bool bIsWild = pSymbolsOnPayline[iSymbolCounter].GetIndex() == EurekaGoldmineAssetMap.WILD_INDEX;
            bool bIsDynamite = pSymbolsOnPayline[iSymbolCounter].GetIndex() == EurekaGoldmineAssetMap.DYNAMITE_INDEX;
            if (!bIsWild && !bIsDynamite) pSymbolsOnPaylineToPulse.Add(pSymbolsOnPayline[iSymbolCounter]);
        }
		
        float fFadeToTime = 50f;
        float fCurrentTimeMS = PhantomUtil.PhantomGetTimeMS();
        float fFadeLevelB = 0f;
        float fFadeLevelA = 1f;
        float fMoveFromX = 0f;
        float fMoveFromY = 0f;
        int iNumberOfFadesAB = 4;
        bool bDoFadeAB = true;

        for (int i = 0; i < iNumberOfFadesAB; i++)
        {
            // Each fade starts 500 after the previous one, which spaces the pulses evenly.
            fCurrentTimeMS += 500f;
            //DO A PAYLINE FADE
            HydraPaylineRendererActionFade pPaylineFade;
            // The last argument is 0 in both branches, since fMoveFromX and fMoveFromY are both 0.
            if (bDoFadeAB) pPaylineFade = new HydraPaylineRendererActionFade(fCurrentTimeMS, fFadeToTime, fFadeLevelA, fFadeLevelB, fMoveFromX);
            else pPaylineFade = new HydraPaylineRendererActionFade(fCurrentTimeMS, fFadeToTime, fFadeLevelB, fFadeLevelA, fMoveFromY);
            pPaylineRenderer.AddHydraActionToQueue(pPaylineFade);

            //DO SYMBOL FADES
            for (int i2 = 0; i2 < pSymbolsOnPaylineToPulse.Size(); i2++)
            {
                HydraSymbolActionFadeSymbol pSymbolFadeA;
                if (bDoFadeAB) pSymbolFadeA = new HydraSymbolActionFadeSymbol(fCurrentTimeMS, fFadeToTime, fFadeLevelA, fFadeLevelB, fMoveFromX);
                else pSymbolFadeA = new HydraSymbolActionFadeSymbol(fCurrentTimeMS, fFadeToTime, fFadeLevelB, fFadeLevelA, fMoveFromY);
                pSymbolsOnPaylineToPulse[i2].AddHydraActionToQueue(pSymbolFadeA);
            }
            // Toggling after each step gives the alternating 1→0, 0→1 pattern.
            bDoFadeAB = !bDoFadeAB;
        }
    }

    /// <summary>
    /// Pulses queued by HandleShowWinningLine can still be pending or halfway through a fade when
    /// cycling ends, so all symbol actions are ended and opacity is forced back to 1.
    /// </summary>
    protected override void EndPaylineCycling()
    {
        base.EndPaylineCycling();
        ClearActionsQueueOnSymbols();
    }

    private void ClearActionsQueueOnSymbols()
    {
        HydraReelSet pCurrentReelSet = GetCurrentReelSet();
        for (int iReelCounter = 0; iReelCounter < 5; iReelCounter++)
        {
            // Rows run from FIRST_NON_ANTICIPATION_ROW up to NUMBER_OF_ROWS inclusive, the same
            // visible range the bonus code walks.
            for(int iRowCounter = EurekaGoldmineAssetMap.FIRST_NON_ANTICIPATION_ROW; iRowCounter <= NUMBER_OF_ROWS; iRowCounter++)
            {
                HydraSymbol pHydraSymbol = pCurrentReelSet.GetHydraSymbolImage(iReelCounter, iRowCounter);
                pHydraSymbol.EndAllActions();            
                pHydraSymbol.pSprite_Controller.SetFadeLevel(1f);
            }
        }
    }

    /// <summary>
    /// Uses the free-spin set while m_bDoingFreeSpins is true and the base set otherwise, with the
    /// asset-map IDs used as list positions.
    /// </summary>
    private HydraReelSet GetCurrentReelSet()
    {
    	if (!m_bDoingFreeSpins) return pListReelSets.At(EurekaGoldmineAssetMap.BASE_GAME_ID);
    	return pListReelSets.At(EurekaGoldmineAssetMap.FREESPIN_GAME_ID);
    }
    #endregion //HANDLERS
	
    #region INITS
	/// <summary>
	/// Replaces the base coordinate entry at BASE_COORDS with this game's rect 0, so base layout
	/// code uses this game's frame.
	/// </summary>
	protected override void InitCoords()
    {
        base.InitCoords();
		coords_EurekaGoldmine = assetMap_EurekaGoldmine.coords_EurekaGoldmine;
		pList_HydraBaseCoords.ReplaceAt(EurekaGoldmineAssetMap.BASE_COORDS, coords_EurekaGoldmine.GetRect(0));
    }
    
    /// <summary>
    /// Replaces the model built by the base call with this game's math class, which later code
    /// casts mathModel back to. The loader is attached before InitMathVars is called.
    /// </summary>
    public override void InitMathModel()
	{
		base.InitMathModel();
		mathModel = new EurekaGoldmineMathClass();
		mathModel.SetMathLoader(assetMap_EurekaGoldmine.mathLoader_EurekaGoldmine);
		mathModel.InitMathVars();
	}

    /// <summary>
    /// Every payline shape is bet: the bet count is set equal to the number of shapes.
    /// </summary>
    public override void InitPaylineRenderer()
    {
        pPaylineConfiguration = new PaylineConfiguration_30_Lines_GarteZo_EurekaGoldmine();
        m_iNumberOfPaylines = pPaylineConfiguration.GetPaylineShapes().Length;
        m_iPaylinesBetCount = m_iNumberOfPaylines;
    }
    
    /// <summary>
    /// Ranks 0 to 7 equal their index, with 0 the wild; entries from 8 on keep whatever the base
    /// call set.
    /// </summary>
    protected override void InitSymbolRanks()
    {
        base.InitSymbolRanks();
        iSymbolRank[0] = 0; //wild
        iSymbolRank[1] = 1;
        iSymbolRank[2] = 2;
        iSymbolRank[3] = 3;
        iSymbolRank[4] = 4;
        iSymbolRank[5] = 5;
        iSymbolRank[6] = 6;
        iSymbolRank[7] = 7;
    }

    /// <summary>
    /// Builds all 13 symbols and needs the asset map, the coords and mathModel set first.
    /// Afterwards, symbol 0 becomes the wild, 11 the bonus and scatter symbol, and 12 the dynamite.
    /// </summary>
    protected override void InitSymbolLists()
    {
        pSymbols = new HydraSymbol[13];
        int iSymbolIndex;
        // Every symbol takes the width and height of coordinate rect 6.
        float fSymbolWidth = coords_EurekaGoldmine.GetRect(6).w;
        float fSymbolHeight = coords_EurekaGoldmine.GetRect(6).h;
        
        for (iSymbolIndex = 0; iSymbolIndex < 13; iSymbolIndex++)
        {
            // Animation, pay and rank are all looked up by iSymbolIndex, so the asset map, the
            // math model and iSymbolRank must list symbols in the same order.
            HydraSymbol pHydraSymbol = new HydraSymbol(iSymbolIndex, assetMap_EurekaGoldmine.pAnims_Main[iSymbolIndex], fSymbolWidth, fSymbolHeight);
            pHydraSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays(iSymbolIndex));
            pHydraSymbol.SetSymbolRank(iSymbolRank[iSymbolIndex]);
            pSymbols[iSymbolIndex] = pHydraSymbol;
        }
        
        //Differentiate feature-specific symbols
        //wild symbols
        pSymbols[0].SetWildBehavior(true, true);
        pSymbols[0].SetRenderBehavior(true, true);
        
        //bonus symbols
        pSymbols[11].SetIsBonusSymbol(true);
        pSymbols[11].SetIsScatterSymbol(true);
        
        //dynamite symbols
        pSymbols[12].SetRenderBehavior(true, true);
        // Dynamite gets the same render setting as the wild but is flagged as not wild;
        // HandleShowWinningLine leaves both out of the pulse.
        pSymbols[12].SetWildBehavior(false, false);
    }
    
    /// <summary>
    /// The base reel set uses probability set 0 and the free-spin set uses set 1; both share the
    /// symbols, payline shapes and colors.
    /// </summary>
    protected override void InitReelSets()
    {
        base.InitReelSets();
        
        //BASE GAME		
        InitReelSet(EurekaGoldmineAssetMap.BASE_GAME_ID, m_iBetPerLine,
            pSymbols, pPaylineConfiguration.GetPaylineShapes(), pPaylineConfiguration.GetPaylineColors(), (mathModel as EurekaGoldmineMathClass).GetReelProbsForSet(0));
    
        //FREESPINS
        InitReelSet(EurekaGoldmineAssetMap.FREESPIN_GAME_ID, m_iBetPerLine,
            pSymbols, pPaylineConfiguration.GetPaylineShapes(), pPaylineConfiguration.GetPaylineColors(), (mathModel as EurekaGoldmineMathClass).GetReelProbsForSet(1));
    }

    /// <summary>
    /// Builds a set of NUMBER_OF_REELS reels, each with its own clip rect and stop sound. It then
    /// sets visibility by ID, initializes the set and appends it to pListReelSets, so sets enter
    /// the list in the order InitReelSets calls this.
    /// </summary>
    protected override void InitReelSet(int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
    {
        base.InitReelSet(reelSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);
        //Init our point of symbols on screen
        HydraReelSet pSet;
        int iReelCount = 0;

        pSet = InitReelSetVariables(reelSetID, betPerLine, paylines, paylineColors);

        //Do reel-specific stuff
        for (iReelCount = 0; iReelCount < NUMBER_OF_REELS; iReelCount++)
        {
            PhantomRect clipRect = GetClipRectForReel(reelSetID, iReelCount);

            // The secondary clip spans the full screen width but keeps the reel's vertical band;
            // for example, a reel clip at y 0.2 with height 0.5 gives (0, 0.2, 1, 0.5).
            PhantomRect secondaryClipRect = new PhantomRect(0f, clipRect.y, 1f, clipRect.h);
            // reelProbs holds one strip per reel, indexed by reel number.
            HydraSlotReel pHydraSlotReel = new HydraSlotReel(iReelCount, symbols, reelProbs[iReelCount], NUMBER_OF_ROWS, clipRect, true);
            pHydraSlotReel.SetSecondaryClipRect(secondaryClipRect);
            pHydraSlotReel.SetReelStopSound(assetMap_EurekaGoldmine.pSamples_ReelStops[iReelCount]);

            pSet.Add(pHydraSlotReel);
        }

        //Set visibility
        SetReelSetVisibility(reelSetID, pSet);

        // Init runs only after all reels have been added to the set.
        pSet.Init();
        pListReelSets.Add(pSet);
    }

		/// <summary>
		/// Only the base set starts active and visible; the free-spin set stays hidden until
		/// CalibrateFreeSpins. Both sets broadcast line info.
		/// </summary>
		private void SetReelSetVisibility(int reelSetID, HydraReelSet pSet)
		{
			if (reelSetID == EurekaGoldmineAssetMap.BASE_GAME_ID) 
			{
				pSet.SetIsActive(true);
				pSet.SetIsVisible(true);
				pSet.SetDoBroadcastLineInfo(true);
			}
			else 
			{
				pSet.SetIsActive(false);
				pSet.SetIsVisible(false);
				pSet.SetDoBroadcastLineInfo(true);
			}
		}
		
    /// <summary>
    /// Creates an empty set wired to this game's reel-landed and multiplier handlers, payline data
    /// and bet values, with a payline renderer whose line and highlight thickness are both 9.
    /// </summary>
    private HydraReelSet InitReelSetVariables(int reelSetID, long betPerLine, int[][] paylines, PhantomColor[] paylineColors)
    {
        float fPaylineThickness = 9f;

        HydraReelSet pSet = new HydraReelSet();
        pSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
		pSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
        pSet.SetReelSetID(reelSetID);
        pSet.AttachPaylineShapes(paylines);
        pSet.AttachPaylineColors(paylineColors);
        pSet.SetBetPerLine(betPerLine);
        pSet.SetPaylinesBetCount(m_iPaylinesBetCount);

        EurekaGoldminePaylineRenderer pPaylineRenderer = new EurekaGoldminePaylineRenderer(assetMap_HydraBase.paylineDrawable, null);
        pPaylineRenderer.SetPaylineThickness(fPaylineThickness);
        pPaylineRenderer.SetHighlighterThickness(fPaylineThickness);
        pSet.AttachPaylineRenderer(pPaylineRenderer);
        return pSet;
    }
    
    /// <summary>
    /// Maps reels 0 to 4 to their screen rects; any other reel ID falls back to the unit rect (0,
    /// 0, 1, 1).
    /// </summary>
    private PhantomRect GetClipRectForReel(int reelSetID, int iReelID)
    {
        switch (iReelID)
        {
            case 0: return coords_EurekaGoldmine.GetRect(EurekaGoldmineAssetMap.COORDS_SCREEN_REEL1);
            case 1: return coords_EurekaGoldmine.GetRect(EurekaGoldmineAssetMap.COORDS_SCREEN_REEL2);
            case 2: return coords_EurekaGoldmine.GetRect(EurekaGoldmineAssetMap.COORDS_SCREEN_REEL3);
            case 3: return coords_EurekaGoldmine.GetRect(EurekaGoldmineAssetMap.COORDS_SCREEN_REEL4);
            case 4: return coords_EurekaGoldmine.GetRect(EurekaGoldmineAssetMap.COORDS_SCREEN_REEL5);
            default: return new PhantomRect(0f, 0f, 1f, 1f);
        }
    }

    /// <summary>
    /// Picks the plates drawn behind the base and free-spin reels.
    /// </summary>
    public override void InitPhantomTextures()
    {
        base.InitPhantomTextures();
        reelPlateDrawable = assetMap_EurekaGoldmine.pTexture_ReelPlateDrawable;
        freeSpinReelPlateDrawable = assetMap_EurekaGoldmine.pTexture_FreeSpinPlateDrawable;
    }
    
    /// <summary>
    /// Creates the overlay sprites once. Most intro, outro and tally sprites start at fade 0 and
    /// are shown later by queued fades.
    /// </summary>
    public override void InitPhantomSprites()
    {
        base.InitPhantomSprites();
        
        int iCounter;
        PhantomPoint pVisibleCenter = new PhantomPoint(0.5f, 0.5f);
        // Center of COORDS_SCREEN_REEL3, used as the position of the explosion, which is drawn at
        // scale 5.
        PhantomPoint pRevealPoint = assetMap_EurekaGoldmine.coords_EurekaGoldmine.GetMidPoint(EurekaGoldmineAssetMap.COORDS_SCREEN_REEL3);
        
        
        //Basic stuff
        pSprite_Timer = new PhantomSprite();
        pSprite_TimerForSounds = new PhantomSprite();
        pSprite_JackpotBar = new PhantomSprite();
        
        //Intro
        pSprite_Explosion = new PhantomSprite();
        pSprite_aeIntro = new PhantomSprite();
        pSprite_3TunnelBkgd = new PhantomSprite();
        pSprites_Ropes = new PhantomSprite[2];
        pSprite_ParticlePickATunnel = new PhantomSprite();
        
        //Outro
        pSprite_BarrelBkgd = new PhantomSprite();
        pSprite_ParticleMajor = new PhantomSprite();
        pSprite_ParticleMini = new PhantomSprite();
        
        pSprite_TallyScreen = new PhantomSprite();
        pSprite_MajorJackpotFont = new PhantomSprite();
        pSprite_MinorJackpotFont = new PhantomSprite();
        pSprite_TallyFont = new PhantomSprite();
        pSprite_TallyParticle = new PhantomSprite();
        
        //Create sprites
        pSprite_JackpotBar.CreateFromPhantomTexture(assetMap_EurekaGoldmine.pTexture_JackpotBar);
        pSprite_JackpotBar.SetMidPosition(coords_EurekaGoldmine.GetMidPoint(EurekaGoldmineAssetMap.COORDS_MID_JACKPOT_BAR));
        
        pSprite_Explosion.CreateFromAnimatingTileMap(assetMap_EurekaGoldmine.pAnim_Explosion);
        pSprite_Explosion.SetMidPosition(pRevealPoint);
        pSprite_Explosion.SetFadeLevel(0f);
        pSprite_Explosion.SetScale(5f);
        
        pSprite_aeIntro.CreateFromAnimatingTileMap(assetMap_EurekaGoldmine.ae_Intro);
        pSprite_aeIntro.SetFadeLevel(0f);
        pSprite_aeIntro.SetMidPosition(assetMap_EurekaGoldmine.coords_EurekaGoldmine.GetMidPoint(EurekaGoldmineAssetMap.COORDS_MID_BONUS_WINDOW));
        
        pSprite_3TunnelBkgd.CreateFromPhantomTexture(assetMap_EurekaGoldmine.pTexture_3TunnelBkgd);
        pSprite_3TunnelBkgd.SetFadeLevel(0f);
        pSprite_3TunnelBkgd.SetMidPosition(assetMap_EurekaGoldmine.coords_EurekaGoldmine.GetMidPoint(EurekaGoldmineAssetMap.COORDS_MID_BONUS_WINDOW));
        
        for(iCounter = 0; iCounter < 2; iCounter++)
        {
            pSprites_Ropes[iCounter] = new PhantomSprite();
            pSprites_Ropes[iCounter].CreateFromPhantomTexture(assetMap_EurekaGoldmine.pTexture_Rope);
            pSprites_Ropes[iCounter].SetFadeLevel(0f);
        }
        pSprites_Ropes[0].SetMidPosition(assetMap_EurekaGoldmine.coords_EurekaGoldmine.GetMidPoint(19));
        pSprites_Ropes[1].SetMidPosition(assetMap_EurekaGoldmine.coords_EurekaGoldmine.GetMidPoint(20));

        pSprite_ParticlePickATunnel.CreateFromParticleSystem(assetMap_EurekaGoldmine.pParticle_PickATunnel);
        pSprite_ParticlePickATunnel.SetMidPosition(pVisibleCenter);
        
        pSprite_ParticleMajor.CreateFromParticleSystem(assetMap_EurekaGoldmine.pParticle_MajorJackpot);
        pSprite_ParticleMajor.SetMidPosition(pVisibleCenter);

        pSprite_ParticleMini.CreateFromParticleSystem(assetMap_EurekaGoldmine.pParticle_MiniJackpot);
        pSprite_ParticleMini.SetMidPosition(pVisibleCenter);
        
        // This sprite gets its animation only when a tunnel is picked, in HandlePickTunnelButton.
        pSprite_aeMineEnter = new PhantomSprite();
        pSprite_aeMineEnter.SetFadeLevel(0f);
        pSprite_aeMineEnter.SetMidPosition(assetMap_EurekaGoldmine.coords_EurekaGoldmine.GetMidPoint(EurekaGoldmineAssetMap.COORDS_MID_BONUS_WINDOW));

        pSprite_aeOutro = new PhantomSprite();
        pSprite_aeOutro.CreateFromAnimatingTileMap(assetMap_EurekaGoldmine.ae_Outro);
        pSprite_aeOutro.SetFadeLevel(0f);
        pSprite_aeOutro.SetMidPosition(assetMap_EurekaGoldmine.coords_EurekaGoldmine.GetMidPoint(EurekaGoldmineAssetMap.COORDS_MID_BONUS_WINDOW));
        
        pSprite_BarrelBkgd.CreateFromPhantomTexture(assetMap_EurekaGoldmine.pTexture_BarrelBackground);
        pSprite_BarrelBkgd.SetFadeLevel(0f);
        pSprite_BarrelBkgd.SetMidPosition(assetMap_EurekaGoldmine.coords_EurekaGoldmine.GetMidPoint(EurekaGoldmineAssetMap.COORDS_MID_BONUS_WINDOW));
     
        
        pSprite_TallyScreen.CreateFromPhantomTexture(assetMap_EurekaGoldmine.pTexture_TallyScreen);
        pSprite_TallyScreen.SetFadeLevel(0f);
        pSprite_TallyScreen.SetMidPosition(assetMap_EurekaGoldmine.coords_EurekaGoldmine.GetMidPoint(EurekaGoldmineAssetMap.COORDS_MID_BONUS_WINDOW));

        // The text is set at tally time from m_i64BonusWinAmount; the width limit keeps it inside
        // the COORDS_MID_TALLY rect.
        pSprite_TallyFont.CreateFromText(string.Empty, assetMap_EurekaGoldmine.pFont_TallyFont);
        pSprite_TallyFont.SetFadeLevel(0f);
        pSprite_TallyFont.SetMidPosition(coords_EurekaGoldmine.GetMidPoint(EurekaGoldmineAssetMap.COORDS_MID_TALLY));
        pSprite_TallyFont.SetDrawWithinWidth(coords_EurekaGoldmine.GetRect(EurekaGoldmineAssetMap.COORDS_MID_TALLY).w);
        
        pSprite_TallyParticle.CreateFromParticleSystem(assetMap_EurekaGoldmine.pParticle_TallyFont);
        pSprite_TallyParticle.SetMidPosition(pVisibleCenter);
        
        // Both jackpot texts are refreshed every frame in UpdateGameOverlayLayer.
        pSprite_MajorJackpotFont.CreateFromText(string.Empty, assetMap_EurekaGoldmine.pFont_JackpotFont);
		pSprite_MajorJackpotFont.SetMidPosition(coords_EurekaGoldmine.GetMidPoint(EurekaGoldmineAssetMap.COORDS_MID_MAJOR_FONT));
		pSprite_MajorJackpotFont.SetDrawWithinWidth(coords_EurekaGoldmine.GetRect(EurekaGoldmineAssetMap.COORDS_MID_MAJOR_FONT).w);

        pSprite_MinorJackpotFont.CreateFromText(string.Empty, assetMap_EurekaGoldmine.pFont_JackpotFont);
		pSprite_MinorJackpotFont.SetMidPosition(coords_EurekaGoldmine.GetMidPoint(EurekaGoldmineAssetMap.COORDS_MID_MINOR_FONT));
		pSprite_MinorJackpotFont.SetDrawWithinWidth(coords_EurekaGoldmine.GetRect(EurekaGoldmineAssetMap.COORDS_MID_MINOR_FONT).w);
        
        PhantomRect[] rPrizeValues = new PhantomRect[]{
        assetMap_EurekaGoldmine.coords_EurekaGoldmine.GetRect(EurekaGoldmineAssetMap.COORDS_MID_PRIZE_0),
        assetMap_EurekaGoldmine.coords_EurekaGoldmine.GetRect(EurekaGoldmineAssetMap.COORDS_MID_PRIZE_1),
        assetMap_EurekaGoldmine.coords_EurekaGoldmine.GetRect(EurekaGoldmineAssetMap.COORDS_MID_PRIZE_2),
        assetMap_EurekaGoldmine.coords_EurekaGoldmine.GetRect(EurekaGoldmineAssetMap.COORDS_MID_PRIZE_3),
        assetMap_EurekaGoldmine.coords_EurekaGoldmine.GetRect(EurekaGoldmineAssetMap.COORDS_MID_PRIZE_4),
        assetMap_EurekaGoldmine.coords_EurekaGoldmine.GetRect(EurekaGoldmineAssetMap.COORDS_MID_PRIZE_5),
        assetMap_EurekaGoldmine.coords_EurekaGoldmine.GetRect(EurekaGoldmineAssetMap.COORDS_MID_PRIZE_6),
        assetMap_EurekaGoldmine.coords_EurekaGoldmine.GetRect(EurekaGoldmineAssetMap.COORDS_MID_PRIZE_7),
        assetMap_EurekaGoldmine.coords_EurekaGoldmine.GetRect(EurekaGoldmineAssetMap.COORDS_MID_PRIZE_8),
        assetMap_EurekaGoldmine.coords_EurekaGoldmine.GetRect(EurekaGoldmineAssetMap.COORDS_MID_PRIZE_9),
        assetMap_EurekaGoldmine.coords_EurekaGoldmine.GetRect(EurekaGoldmineAssetMap.COORDS_MID_PRIZE_10),
        assetMap_EurekaGoldmine.coords_EurekaGoldmine.GetRect(EurekaGoldmineAssetMap.COORDS_MID_PRIZE_11),
        assetMap_EurekaGoldmine.coords_EurekaGoldmine.GetRect(EurekaGoldmineAssetMap.COORDS_MID_PRIZE_12),
        assetMap_EurekaGoldmine.coords_EurekaGoldmine.GetRect(EurekaGoldmineAssetMap.COORDS_MID_PRIZE_13),
        assetMap_EurekaGoldmine.coords_EurekaGoldmine.GetRect(EurekaGoldmineAssetMap.COORDS_MID_PRIZE_14)};
        
        // Slot i is centered on prize rect i, and its draw width is the rect width times about
        // 3.33; for example, a rect 0.03 wide allows about 0.1.
        pSprites_PrizeValues =  new PhantomSprite[NUMBER_OF_PRIZE_VALUES];
        for (iCounter = 0; iCounter < pSprites_PrizeValues.Length; iCounter++)
        {
            pSprites_PrizeValues[iCounter] = new PhantomSprite();
            pSprites_PrizeValues[iCounter].SetFadeLevel(0f);
            pSprites_PrizeValues[iCounter].SetMidPosition(rPrizeValues[iCounter].Center());
            pSprites_PrizeValues[iCounter].SetDrawWithinWidth(rPrizeValues[iCounter].w * 3.33333333333f);
        }
        
    }  
	
    /// <summary>
    /// Creates one hidden, disabled button per mine over its choice rect. rChoices holds three
    /// rects, so NUMBER_OF_MINES can be at most three.
    /// </summary>
    public override void InitButtons()
    {
        base.InitButtons();
        
        int iChoice;
        HydraPhantomButton pButton;
        PhantomRect[] rChoices = new PhantomRect[]
        {assetMap_EurekaGoldmine.coords_EurekaGoldmine.GetRect(EurekaGoldmineAssetMap.COORDS_MID_CHOICE_0),
        assetMap_EurekaGoldmine.coords_EurekaGoldmine.GetRect(EurekaGoldmineAssetMap.COORDS_MID_CHOICE_1),
        assetMap_EurekaGoldmine.coords_EurekaGoldmine.GetRect(EurekaGoldmineAssetMap.COORDS_MID_CHOICE_2)};
        
        pButtons_TunnelChoices = new HydraPhantomButton[EurekaGoldmineAssetMap.NUMBER_OF_MINES];
        for(iChoice = 0; iChoice < EurekaGoldmineAssetMap.NUMBER_OF_MINES; iChoice++)
        {
            pButton =  new HydraPhantomButton(rChoices[iChoice], rChoices[iChoice].Center(), null, null, null, null);
            pButton.SetEventID(iChoice);
            pButton.buttonEventHandler = HandlePickTunnelButton;
            pButton.SetEnabled(false);
	    	pButton.SetVisible(false);
            pButtons_TunnelChoices[iChoice] = pButton;
        }
    }
    #endregion //INITS

	/// <summary>
	/// Starts the chosen tunnel. It loads a clone of that mine's entry animation and its sample,
	/// starts the intro animation unless insta spins are on, closes the buttons and moves the state
	/// machine to state 2, which waits for the intro to finish.
	/// </summary>
	private void HandlePickTunnelButton(ButtonEvent e)
    {
        float fCurrentTimeMS = PhantomUtil.PhantomGetTimeMS();
    	int iSelection = e.eventID;
    	
    	for(int iTunnel = 0; iTunnel < EurekaGoldmineAssetMap.NUMBER_OF_MINES; iTunnel++)
    	{
    		if (iSelection == iTunnel)
    		{
                // eventID equals the button index; for example, choice 1 loads ae_MineEnter[1] and
                // pSamples_MineEnter[1].
                pSprite_aeMineEnter.CreateFromAnimatingTileMap(assetMap_EurekaGoldmine.ae_MineEnter[iTunnel].Clone());
                pSample_MineEnter = assetMap_EurekaGoldmine.pSamples_MineEnter[iTunnel];
	    	}
            
    	}
        
		if (!bInstaSpinsEnabled)
		{
	        pSprite_aeIntro.QueueStartAnimation(fCurrentTimeMS);
	        pSample_MineEnter.Play();
	        pSprite_ParticlePickATunnel.QueueKillParticles(fCurrentTimeMS);
		}
		
		// The buttons close at once, so a second press cannot restart the sequence.
		EnableTunnelButtons(false);
    	iSubGameState = 2; //update will do something
    }
	
	/// <summary>
	/// Replaces the base celebration manager with this game's own and gives it the win bangup
	/// samples and the big-win sample.
	/// </summary>
	public override void InitCelebrations()
    {
    	base.InitCelebrations();
    	pSlotCelebrationManager = new EurekaGoldmineCelebrations(m_bShowAsCash);
		(pSlotCelebrationManager as EurekaGoldmineCelebrations).SetBangups(assetMap_EurekaGoldmine.pSamples_Win);
        (pSlotCelebrationManager as EurekaGoldmineCelebrations).SetBigWinSample(assetMap_EurekaGoldmine.pSample_BigWin);
    } 
	
    /// <summary>
    /// Adds one paychart page per help texture in array order, then sets the open sound and the
    /// navigation buttons.
    /// </summary>
    public override void InitPaycharts()
    {
    	base.InitPaycharts();
    	//Add paycharts
        for (int iPage = 0; iPage < assetMap_EurekaGoldmine.pTextures_HelpPage.Length; iPage++)
        {
            m_pPaychartObject.AddPaychartPage(assetMap_EurekaGoldmine.pTextures_HelpPage[iPage]);
        }

        //Set paychart open sound, to be played when paycharts open
        m_pPaychartObject.SetPaychartOpenSound(assetMap_EurekaGoldmine.pSample_PaychartClick);
        
        //Activate paychart navigation buttons that we use
        InitPaychartButtons();
    }

    /// <summary>
    /// Each button gets its texture set, rect, center point and a three-entry sample array whose
    /// middle entry is the click sample.
    /// </summary>
    private void InitPaychartButtons()
    {
    	//Back button
    	m_pPaychartObject.ActivateNavigationButton(HydraPaychartEnums.BUTTON_NAVIGATION_PREVIOUS,
            assetMap_EurekaGoldmine.pTextures_PreviousButton,
            coords_EurekaGoldmine.GetRect(EurekaGoldmineAssetMap.COORDS_PAYCHART_BACK),
            coords_EurekaGoldmine.GetMidPoint(EurekaGoldmineAssetMap.COORDS_PAYCHART_BACK),
            new PhantomSample[]{null, assetMap_EurekaGoldmine.pSample_PaychartClick, null});
         
        //exit button
        m_pPaychartObject.ActivateNavigationButton(HydraPaychartEnums.BUTTON_NAVIGATION_RETURN_TO_GAME,
            assetMap_EurekaGoldmine.pTextures_ReturnToGameButton,
            coords_EurekaGoldmine.GetRect(EurekaGoldmineAssetMap.COORDS_PAYCHART_EXIT),
            coords_EurekaGoldmine.GetMidPoint(EurekaGoldmineAssetMap.COORDS_PAYCHART_EXIT),
            new PhantomSample[]{null, assetMap_EurekaGoldmine.pSample_PaychartClick, null});
         
         //Forward button
        m_pPaychartObject.ActivateNavigationButton(HydraPaychartEnums.BUTTON_NAVIGATION_NEXT,
            assetMap_EurekaGoldmine.pTextures_NextButton,
            coords_EurekaGoldmine.GetRect(EurekaGoldmineAssetMap.COORDS_PAYCHART_FORWARD),
            coords_EurekaGoldmine.GetMidPoint(EurekaGoldmineAssetMap.COORDS_PAYCHART_FORWARD),
            new PhantomSample[]{null, assetMap_EurekaGoldmine.pSample_PaychartClick, null});
    }
    
	#region HandleReelLandedEvent
	/// <summary>
	/// Chains the reel stops: each reel that lands tells the next one to stop with a 150 argument,
	/// so reels halt in order from 0 to 4. It also plays the bonus-landing samples in sequence.
	/// </summary>
	public override void HandleReelLandedEvent(int reelSetID, int reelID)
    {
        base.HandleReelLandedEvent(reelSetID, reelID);
        
        int iLastReelID = NUMBER_OF_REELS - 1;
        int iNextReelToStopAfterThis = reelID + 1;
        
        int iFiveBonusReelID = iLastReelID - 1;
        
        bool bIsNotLastReel = reelID < iLastReelID;
        if (bIsNotLastReel)
        {
        	pListReelSets.At(reelSetID).StopReel(iNextReelToStopAfterThis, 150f);
        }

		// Plays the next bonus-landing sample when this reel shows a bonus symbol, except on reel
		// 3 (the fourth) when no sample has played yet. With bonus symbols on reels 0 and 3, reel
		// 0 plays sample 0 and reel 3 plays sample 1; with a bonus symbol only on reel 3, no
		// sample plays.
		if (GetNumberOfSymbolsOnReel(reelSetID, reelID, EurekaGoldmineAssetMap.BONUS_INDEX) > 0)
		{
			if (reelID != iFiveBonusReelID || iBonusSoundIndex >= 1)
			{
				assetMap_EurekaGoldmine.pSamples_BonusLanding[iBonusSoundIndex].Play();
				iBonusSoundIndex++;
			}
		}

    }
	#endregion //HandleReelLandedEvent
    

    #region SLOT GAME LIFE CYCLE
    //input
    public override void HandleInput()
    {
        // Polls each tunnel button on every input pass; EnableTunnelButtons decides whether they
        // are active.
        base.HandleInput();    
        for (int iTunnel = 0; iTunnel < EurekaGoldmineAssetMap.NUMBER_OF_MINES; iTunnel++)
	    {
	    	pButtons_TunnelChoices[iTunnel].Update();
	    }
    }

    //layers

    public override void UpdateReelPlateLayer()
    {
        // The two timer sprites advance here. UpdateBonus also calls this layer, so their dummy
        // actions and delayed sounds keep running during bonus rounds.
        base.UpdateReelPlateLayer();
        pSprite_Timer.Update();
        pSprite_TimerForSounds.Update();
    }

    public override void UpdateGameOverlayLayer()
    {
        base.UpdateGameOverlayLayer();
        pSprite_JackpotBar.Update();
        
        // The jackpot display is the math model's pay times the bet per line; for example, a pay
        // of 500 at 20 per line formats 10000 cents. The last flag depends on whether the bet per
        // line is under 100.
        pSprite_MajorJackpotFont.SetText(HydraUtil.GetFormattedFromCents((mathModel as EurekaGoldmineMathClass).GetMajorJackpotPay() * m_iBetPerLine, true, true, m_iBetPerLine < 100));
        pSprite_MinorJackpotFont.SetText(HydraUtil.GetFormattedFromCents((mathModel as EurekaGoldmineMathClass).GetMinorJackpotPay() * m_iBetPerLine, true, true, m_iBetPerLine < 100));
        
        pSprite_MajorJackpotFont.Update();
        pSprite_MinorJackpotFont.Update();

        //Intro animation and images
        pSprite_Explosion.Update();
        pSprite_aeIntro.Update();
        pSprite_3TunnelBkgd.Update();
        for(int iCounter = 0; iCounter < 2; iCounter++)
        {
            pSprites_Ropes[iCounter].Update();
        }
        pSprite_BlackBox.Update();
        pSprite_ParticlePickATunnel.Update();
        
        //Mine Entering
        pSprite_aeMineEnter.Update();
        pSprite_aeOutro.Update();

        //Outro animations and images
        pSprite_BarrelBkgd.Update();
        pSprite_TallyScreen.Update();
        pSprite_TallyFont.Update();
        pSprite_TallyParticle.Update();

        foreach(PhantomSprite pSprite in pSprites_PrizeValues)
        {
            pSprite.Update();
        }


        foreach(PhantomSprite pSprite in pList_NuggetAwards)
        {
            pSprite.Update();
        }
        

        

        pSprite_ParticleMajor.Update();
        pSprite_ParticleMini.Update();
    }

    /// <summary>
    /// Draw order sets the stacking. The tunnel backdrop, intro, mine entry, outro, barrel, prizes,
    /// nuggets, jackpot particles and tally screen are clipped to the bonus window. The tally text
    /// and particle, pick particles, ropes, jackpot bar, jackpot texts and explosion are drawn
    /// after the clip is removed, unclipped and on top.
    /// </summary>
    public override void RenderGameOverlay()
    {
        base.RenderGameOverlay();

        //INTRO
        //Draw bonus window with clips
        int iCounter;
        PhantomRect rBonusWindow = assetMap_EurekaGoldmine.coords_EurekaGoldmine.GetRect(EurekaGoldmineAssetMap.COORDS_MID_BONUS_WINDOW);

        // The black box is drawn before the clip is set, so it is not limited to the bonus window.
        pSprite_BlackBox.Draw();
        pSprite_3TunnelBkgd.Draw();
        DrawUtils.SetClipRect(rBonusWindow);
        pSprite_aeIntro.Draw();
        
        pSprite_aeMineEnter.Draw();
        pSprite_aeOutro.Draw();
        

        //OUTRO
        pSprite_BarrelBkgd.Draw();
        foreach(PhantomSprite pSprite in pSprites_PrizeValues)
        {
            pSprite.Draw();
        }

        foreach(PhantomSprite pSprite in pList_NuggetAwards)
        {
            pSprite.Draw();
        }

        pSprite_ParticleMajor.Draw();
        pSprite_ParticleMini.Draw();
        pSprite_TallyScreen.Draw();

        // Everything drawn between SetClipRect and this call is limited to the bonus window rect.
        DrawUtils.UnSetClipRect();

        pSprite_TallyFont.Draw();
        pSprite_TallyParticle.Draw();

        //INTRO
        pSprite_ParticlePickATunnel.Draw();
        for(iCounter = 0; iCounter < 2; iCounter++)
        {
            pSprites_Ropes[iCounter].Draw();
        }

        //Draw top items on game overlay layer
        pSprite_JackpotBar.Draw();
        pSprite_MajorJackpotFont.Draw();
        pSprite_MinorJackpotFont.Draw();
        pSprite_Explosion.Draw();
    }

    /// <summary>
    /// Renders every layer in a fixed order without calling the base version; the game overlay
    /// comes after the symbols and before celebrations and the border.
    /// </summary>
    protected override void RenderGameLayers()
    {
        RenderReelPlateLayer();
        RenderDashboard();
        RenderGameLogoAndInfoBanners();
        RenderPreSymbolLayer();

        //Render everything in the reelset.
        RenderPaylineLayer();
        RenderPaylineOverlayLayer();
        RenderSymbolsLayer();
        RenderSymbolOverlayLayer();
        
        RenderCreditAndBetInformation();

        RenderDashboardInformationText();

        RenderSkittles();

        RenderGameOverlay();

        RenderCelebrations();
        
        RenderChangeBetWarningInterface();
        RenderBorderLayer();
    }
    #endregion

    #region BONUSES
	/// <summary>
	/// Two or more bonus symbols queue the free-spin intro and free spins in the base game, or a
	/// retrigger during free spins. A payline of all dynamite queues the tunnel feature, in the
	/// base game only. One spin can queue both kinds, with the free-spin entries added first.
	/// </summary>
	protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
    {    
		base.AddPrePayBonusRoundsToQueue(theQueue);

        int iNumberOfBonusSymbols2 = 2; //1 would be to account for 1 bonus symbol, but it can't occur...
        int iCurrentReelSetID = GetCurrentReelSetID();
        // Counts bonus symbols on the active set; for example, three in the base game queue free
        // spins with the math model's count for three.
        int iNumberOfBonusSymbols = GetNumberOfSymbols(iCurrentReelSetID, EurekaGoldmineAssetMap.BONUS_INDEX, true);
        
        bool bAreEnoughBonusSymbolsOnScreen = iNumberOfBonusSymbols >= iNumberOfBonusSymbols2;
        if (bAreEnoughBonusSymbolsOnScreen)
        {
            if (!m_bDoingFreeSpins)
            {
                AddFreeSpinsToQueue(theQueue, iCurrentReelSetID, iNumberOfBonusSymbols);
            }
            else
            {
                AddRetrigger(theQueue);
            }
        }
        
        bool bDoTunnelFeature = ShouldWeTriggerTunnelFeature() && !m_bDoingFreeSpins;
        if (bDoTunnelFeature)
        {
            AddTunnelFeatureBonusToQueue(theQueue, iCurrentReelSetID);
        }
    }
    
    /// <summary>
    /// Queues the tunnel bonus with a trigger show time of 3000 (5 with insta spins) and a
    /// SPECIFIC_SYMBOLS line of the dynamite symbols, which SetWinningLinesForBonus builds and
    /// registers. winningLineType must be set before that call, because it is copied into the new
    /// line.
    /// </summary>
    private void AddTunnelFeatureBonusToQueue(PhantomArrayList<BonusInformation> theQueue, int currentReelSetID)
    {
        BonusInformation pBonusInformation = new BonusInformation();
        pBonusInformation.eTaskType = BonusRoundTasks.BONUS;
        pBonusInformation.iUniqueID = HydraBonus.INDEX_EUREKAGOLDMINE_TUNNEL_FEATURE;
        float bonusTimeShorten = bInstaSpinsEnabled ? 5f : 3000f;
        pBonusInformation.fTimeToShowTriggered = bonusTimeShorten;
        pBonusInformation.fTimeToTransitionOutOf = 0f;
        pBonusInformation.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
        pBonusInformation.m_bUsePayoutTaskQueue = true;
        pBonusInformation.bNeedsToShowPaylineInfo = true;
        SetWinningLinesForBonus(pBonusInformation, currentReelSetID);
        AddBonusToQueue(pBonusInformation, theQueue);
    }
    
    /// <summary>
    /// True when any payline has dynamite at every position. paylines[line][reel] gives the row to
    /// check on that reel; the inner loop stops at the first non-dynamite symbol and the outer loop
    /// stops at the first all-dynamite line. With no paylines it returns false.
    /// </summary>
    private bool ShouldWeTriggerTunnelFeature()
    {
        int iCurrentReelSetID = GetCurrentReelSetID();
        int[][] paylines = pPaylineConfiguration.GetPaylineShapes();
        int iLine, r;
        bool b = false;
        for(iLine = 0; iLine < paylines.Length; iLine++)
        {
            b = true;
            for(r = 0; r < paylines[iLine].Length; r++)
            {
                if(GetSymbolImageIndex(iCurrentReelSetID, r, paylines[iLine][r]) != EurekaGoldmineAssetMap.DYNAMITE_INDEX)
                {
                    b = false;
                    break;
                }
            }
            if(b)
                break;
        }
        return b;
    }
    
    /// <summary>
    /// Queues the retrigger screen with zero show and transition times; InitRetriggerBonus adds the
    /// extra spins when that screen starts.
    /// </summary>
    private void AddRetrigger(PhantomArrayList<BonusInformation> theQueue)
    {
        BonusInformation RetriggerInformation = new BonusInformation();
        RetriggerInformation.eTaskType = BonusRoundTasks.BONUS;
        RetriggerInformation.iUniqueID = HydraBonus.INDEX_EUREKAGOLDMINE_RETRIGGER_SCREEN;
        RetriggerInformation.fTimeToShowTriggered = 0f;
        RetriggerInformation.fTimeToTransitionOutOf = 0f;
        AddBonusToQueue(RetriggerInformation, theQueue);
    }
    
    /// <summary>
    /// During free spins, queues the outro once m_iNumberOfFreeSpins has reached 0.
    /// </summary>
    protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
    {    
        base.AddPostPayBonusRoundsToQueue(theQueue);
        
        //Outro
        if (m_bDoingFreeSpins)
        {
            if (m_iNumberOfFreeSpins == 0)
            {
                BonusInformation pBonusInformation = new BonusInformation();
                pBonusInformation.eTaskType = BonusRoundTasks.BONUS;
                pBonusInformation.iUniqueID = HydraBonus.INDEX_EUREKAGOLDMINE_FREESPIN_OUTRO;
                pBonusInformation.fTimeToShowTriggered = 0f;
                pBonusInformation.fTimeToTransitionOutOf = 0f;
                AddBonusToQueue(pBonusInformation, theQueue);
            }
        }
    }

    /// <summary>
    /// Queues two entries in order. The first is the intro, shown for 4000 (or 5 with insta spins);
    /// the second is the free-spin task, whose count the math model derives from the number of
    /// bonus symbols landed and which carries a SPECIFIC_SYMBOLS line of those symbols.
    /// </summary>
    private void AddFreeSpinsToQueue(PhantomArrayList<BonusInformation> theQueue, int currentReelSetID, int numberOfBonusSymbolsLanded)
    {
        BonusInformation pFreeSpinIntro = new BonusInformation();
        pFreeSpinIntro.eTaskType = BonusRoundTasks.BONUS;
        pFreeSpinIntro.iUniqueID = HydraBonus.INDEX_EUREKAGOLDMINE_FREESPIN_INTRO;
        const float bonusTimeShorten = 5f;
        const float bonusTimeRegular = 4000f;
        pFreeSpinIntro.fTimeToShowTriggered = bInstaSpinsEnabled ? bonusTimeShorten : bonusTimeRegular;
        pFreeSpinIntro.fTimeToTransitionOutOf = 0f;
        AddBonusToQueue(pFreeSpinIntro, theQueue);
        
        BonusInformation pBonusInformation = new BonusInformation();
        pBonusInformation.eTaskType = BonusRoundTasks.FREE_SPINS;
        pBonusInformation.iUniqueID = HydraBonus.INDEX_EUREKAGOLDMINE_FREESPIN;
        pBonusInformation.fTimeToShowTriggered = 0f;
        pBonusInformation.fTimeToTransitionOutOf = 0f;
        pBonusInformation.iFreeSpinCount = mathModel.GetNumberOfInitialFreeSpins(numberOfBonusSymbolsLanded);
        pBonusInformation.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
        pBonusInformation.m_bUsePayoutTaskQueue = true;
        pBonusInformation.bNeedsToShowPaylineInfo = true;
        SetWinningLinesForBonus(pBonusInformation, currentReelSetID);
        AddBonusToQueue(pBonusInformation, theQueue);
    }


    /// <summary>
    /// Builds a SPECIFIC_SYMBOLS line from a set's visible rows, using AddSymbolsToBonusPayline to
    /// choose the symbols. The list and its count go into the line, the reel set shows the line
    /// when bNeedsToShowPaylineInfo is set, and the line replaces pBonusInfo.line so the bonus
    /// later knows which symbols to play.
    /// </summary>
    protected void SetWinningLinesForBonus(BonusInformation pBonusInfo, int iSetIDToQuery)
	{               
        PhantomArrayList<HydraSymbol> pList_PaylineSymbols = new PhantomArrayList<HydraSymbol>();
    	HydraSymbol pHydraSymbolImage = null;
        int iSetID = iSetIDToQuery;
        int iReelCount, iRowCount;
        //Get all bonus symbols on screen, add then to the list so the reelset renders them
        
		WinningLineInfo tempLineInfo = new WinningLineInfo();
		tempLineInfo.winningLineType =  pBonusInfo.line.winningLineType;
		
        for(iReelCount = 0; iReelCount < pListReelSets[iSetID].GetNumberOfReels(); iReelCount++)
        {
            // Rows run from FIRST_NON_ANTICIPATION_ROW through the reel's visible row count
            // inclusive.
            for(iRowCount = EurekaGoldmineAssetMap.FIRST_NON_ANTICIPATION_ROW; iRowCount < pListReelSets[iSetID].GetNumberOfVisibleRowsForReel(iReelCount) + 1; iRowCount++)
            {
                pHydraSymbolImage = pListReelSets[iSetID].GetHydraSymbolImage(iReelCount, iRowCount);
                AddSymbolsToBonusPayline(pList_PaylineSymbols, pHydraSymbolImage, iReelCount, iRowCount, tempLineInfo, pBonusInfo);
            } //NumRows
        } //NumReels

        //Set symbols to render
		tempLineInfo.winningSymbolCount = pList_PaylineSymbols.Size();
        tempLineInfo.SetSymbolsInPayline(pList_PaylineSymbols);

        tempLineInfo.payboxColor = GetColorForBonusPaybox();
        
        if (pBonusInfo.bNeedsToShowPaylineInfo)
        	pListReelSets[iSetID].AddWinningLine(tempLineInfo);
        
        
        //Pass modified line back to bonus so that SPECIFIC_SYMBOLS knows what to play
        pBonusInfo.line = tempLineInfo;
	}

    /// <summary>
    /// Adds a symbol and its reel and row only for two pairings: the free-spin bonus with a bonus
    /// symbol, or the tunnel bonus with dynamite. Any other bonus ID adds nothing.
    /// SetWinningHydraSymbol runs on every match, so the last match found is the one stored.
    /// </summary>
    private void AddSymbolsToBonusPayline(PhantomArrayList<HydraSymbol> pList_PaylineSymbols, HydraSymbol pSymbol, int iReelID, int iRowID, WinningLineInfo tempLineInfo, BonusInformation bonusInfo)
    {
        bool bSymbolShouldBeAdded = (bonusInfo.iUniqueID == HydraBonus.INDEX_EUREKAGOLDMINE_FREESPIN && pSymbol.IsBonusSymbol()) || (bonusInfo.iUniqueID == HydraBonus.INDEX_EUREKAGOLDMINE_TUNNEL_FEATURE && pSymbol.GetIndex() == EurekaGoldmineAssetMap.DYNAMITE_INDEX);
        if (bSymbolShouldBeAdded)
        {
	        tempLineInfo.AddSymbolOfInterest(iReelID, iRowID);
	        tempLineInfo.SetWinningHydraSymbol(pSymbol);
	        pList_PaylineSymbols.Add(pSymbol);
        }
    }
    
    /// <summary>
    /// Red at half intensity and fully opaque: 256/512 = 0.5 red and 256/256 = 1 alpha.
    /// </summary>
    protected PhantomColor GetColorForBonusPaybox()
    {
        return new PhantomColor(256f/512f, 0f, 0f, 256f/256f);
    }

    /// <summary>
    /// Returns HydraBonus set IDs, while GetCurrentReelSet makes the same choice with asset-map
    /// IDs.
    /// </summary>
    private int GetCurrentReelSetID()
    {
        if (m_bDoingFreeSpins) return HydraBonus.INDEX_EUREKAGOLDMINE_FREESPIN_SET;
        return HydraBonus.INDEX_EUREKAGOLDMINE_BASE_SET;
    }
    
	/// <summary>
	/// Runs when a bonus's trigger display begins. For the free-spin intro, it plays the trigger
	/// sample, stops the intro loop, queues the loop to restart 2000 later and animates the bonus
	/// symbols. For the tunnel feature, it plays two stingers, times the explosion and overlay, and
	/// swaps each dynamite symbol's animation.
	/// </summary>
	public override void InitBonusTriggered()
    {
        base.InitBonusTriggered();
        
        float timeSoFar = PhantomUtil.PhantomGetTimeMS();
        int iCurrentBonusID = GetCurrentBonusID();
        int iReelCount, iRowCount;
        int iReels = 5;
        int iRows = 3;
        HydraReelSet pCurrentReelSet = GetCurrentReelSet();
        HydraSymbol pHydraSymbol;
        
        if (iCurrentBonusID == HydraBonus.INDEX_EUREKAGOLDMINE_FREESPIN_INTRO)
        {
        	PhantomSample pSampleActivate = assetMap_EurekaGoldmine.pSample_BonusTriggered;
        	PhantomSample pSampleBg = assetMap_EurekaGoldmine.pSample_IntroLoop;
        	
        	pSampleActivate.Play();
        	pSampleBg.Stop();
        	pSampleBg.SetVolume(100f);

        	timeSoFar += 2000;
			if (!bInstaSpinsEnabled)
			{
	        	pSprite_TimerForSounds.QueuePlaySound(timeSoFar, pSampleBg, true);
	        }
            
            //Trigger all the awards
			HydraReelSet HydraReelSet = pListReelSets.At(EurekaGoldmineAssetMap.BASE_GAME_ID);
			HydraSlotReel Reel;
			for(iReelCount = 0; iReelCount < HydraReelSet.GetNumberOfReels(); iReelCount++)
			{
			    Reel = HydraReelSet.GetReel(iReelCount);
				
			    for(iRowCount = EurekaGoldmineAssetMap.FIRST_NON_ANTICIPATION_ROW; iRowCount <= Reel.GetNumberOfVisibleRows(); iRowCount++)
			    {
			        pHydraSymbol = HydraReelSet.GetHydraSymbolImage(iReelCount, iRowCount);
			        if(pHydraSymbol.IsBonusSymbol())
			        {
						if (!bInstaSpinsEnabled)
						{
				            pHydraSymbol.StartAnimation(WinningLineTypes.NORMAL_PAYLINE);
						}
			        }
			    }
			}
        }
        else if (iCurrentBonusID == HydraBonus.INDEX_EUREKAGOLDMINE_TUNNEL_FEATURE)
		{
	        float fTimeUntilBonusStingerPlays = 1300f; //sync to music
	        float fOffsetGameOverlayWindowBlack = 1000f; //wait until the explosion finishes
	        float fFadeLength = 500f;
	        float fOverlayFadeLength = 1000f;
	        
	        assetMap_EurekaGoldmine.pSample_MineRideTriggered.Play();
	        assetMap_EurekaGoldmine.pSample_MineRideTriggered2.Play();
	        // Timeline from trigger time t: the explosion appears and animates at t+1300, the
	        // black box begins fading to 0.75 at t+1800 over 1000, and at t+2300 the tunnel
	        // backdrop, intro animation and both ropes appear at full opacity.
	        timeSoFar += fTimeUntilBonusStingerPlays;
	        //Play an animating explosion on the symbols
			if (!bInstaSpinsEnabled)
			{
		        pSprite_Explosion.QueueFade(timeSoFar, 0f, 1f, 0f);
		        pSprite_Explosion.QueueStartAnimation(timeSoFar);
		        pSprite_BlackBox.QueueFade(timeSoFar + fFadeLength, 0f, 0.75f, fOverlayFadeLength);
		        timeSoFar += fOffsetGameOverlayWindowBlack;
		        // Rewinds the intro to its first tile before it is shown again.
		        pSprite_aeIntro.SetCurrentTile(0);
		        pSprite_3TunnelBkgd.QueueFade(timeSoFar, 0f, 1f, 0f);
		        pSprite_aeIntro.QueueFade(timeSoFar, 0f, 1f, 0f);
		        for (iRowCount = 0; iRowCount < 2; iRowCount++)
		        {
		            pSprites_Ropes[iRowCount].QueueFade(timeSoFar, 0f, 1f, 0f);
		        }
   	        }
	        HydraSymbol pHydraSymbolImage = null;

	        // Runs even with insta spins: every dynamite symbol on the current set switches to the
	        // explode animation.
	        for (iReelCount = 0; iReelCount < iReels; iReelCount++)
	        {
		        for (iRowCount = EurekaGoldmineAssetMap.FIRST_NON_ANTICIPATION_ROW; iRowCount <= iRows; iRowCount++)
		        {
			        pHydraSymbolImage = pCurrentReelSet.GetHydraSymbolImage(iReelCount, iRowCount);
			        if (pHydraSymbolImage.GetIndex() == EurekaGoldmineAssetMap.DYNAMITE_INDEX)
			        {
			        	pHydraSymbolImage.SetAnimatingTileMap(assetMap_EurekaGoldmine.pAnim_DynamiteExplode);
			        }
		        }
	        }
		}
    }
    
    /// <summary>
    /// Resets the tunnel state to 0 and runs the setup for the current bonus; the free-spin and
    /// outro entries need no setup here.
    /// </summary>
    public override void InitBonus()
    {
        base.InitBonus();
        iSubGameState = 0;
        int iCurrentBonusID = GetCurrentBonusID();
 
        if (iCurrentBonusID == HydraBonus.INDEX_EUREKAGOLDMINE_FREESPIN_INTRO)
        {
            InitFSIntroBonus();
        }
        else if (iCurrentBonusID == HydraBonus.INDEX_EUREKAGOLDMINE_RETRIGGER_SCREEN)
        {
            InitRetriggerBonus();
        }
        else if (iCurrentBonusID == HydraBonus.INDEX_EUREKAGOLDMINE_TUNNEL_FEATURE)
        {
            InitTunnelFeatureBonus();
        }
    }
    
	/// <summary>
	/// Unless insta spins are on, queues a 2000 fade on the intro loop that starts from its
	/// unscaled volume.
	/// </summary>
	private void InitFSIntroBonus()
    {
    	PhantomSample pSampleBg = assetMap_EurekaGoldmine.pSample_IntroLoop;
		if (!bInstaSpinsEnabled)
		{
	    	//Fade into background music
	    	pSampleBg.SetFade(2000f, pSampleBg.GetUnscaledVolume(), 0);
		}
    }

    /// <summary>
    /// Adds the retrigger spins before the screen is shown, so the displayed count already includes
    /// them; the count comes from the math model for the number of bonus symbols now showing.
    /// </summary>
    private void InitRetriggerBonus()
    {
        int iCurrentReelSetID = GetCurrentReelSetID();
        int iNumberOfBonusSymbols = GetNumberOfSymbols(iCurrentReelSetID, EurekaGoldmineAssetMap.BONUS_INDEX, true);

        int iNumberOfRetriggerFreeSpins = mathModel.GetNumberOfRetriggerFreeSpins(iNumberOfBonusSymbols);

        //Add free spins for retrigger to be able to display properly when this is displayed
        AdjustNumberOfFreeSpins(iNumberOfRetriggerFreeSpins, true);
    }

    /// <summary>
    /// Opens the pick. It starts the particle and the selection loop, then enables the buttons.
    /// With insta spins a random mine is picked at once; Range(0, NUMBER_OF_MINES) on ints excludes
    /// the upper bound, so it gives 0 to NUMBER_OF_MINES − 1.
    /// </summary>
    private void InitTunnelFeatureBonus()
    {
        float fCurrentTimeMS = PhantomUtil.PhantomGetTimeMS();
        if (!bInstaSpinsEnabled)
        {
	        pSprite_ParticlePickATunnel.QueueStartAnimation(fCurrentTimeMS);

	    	// This loop keeps playing until state 2 stops it.
	    	assetMap_EurekaGoldmine.pSample_SelectionScreen.Loop();
        }
        EnableTunnelButtons(true);
        if (bInstaSpinsEnabled)
        {
            int randomIx = UnityEngine.Random.Range(0, EurekaGoldmineAssetMap.NUMBER_OF_MINES);
            ButtonEvent e = new ButtonEvent();
            e.eventID = randomIx;
            HandlePickTunnelButton(e);
        }
    }
    
    private void EnableTunnelButtons(bool enable)
    {
    	for(int iTunnel = 0; iTunnel < EurekaGoldmineAssetMap.NUMBER_OF_MINES; iTunnel++)
    	{
    		pButtons_TunnelChoices[iTunnel].SetEnabled(enable);
    		pButtons_TunnelChoices[iTunnel].SetVisible(enable);
    	}
    }

    /// <summary>
    /// Both layers are updated here so that sprites and timers advance during bonuses. Intro,
    /// retrigger and outro finish through CheckPayoutStatus; the tunnel feature runs its state
    /// machine until state 11 calls it.
    /// </summary>
    public override void UpdateBonus()
    {
        base.UpdateBonus();
        UpdateReelPlateLayer();
        UpdateGameOverlayLayer();
        int iCurrentBonusID = GetCurrentBonusID();
        switch (iCurrentBonusID)
        {
            case HydraBonus.INDEX_EUREKAGOLDMINE_FREESPIN_INTRO: CheckPayoutStatus(); break;
            case HydraBonus.INDEX_EUREKAGOLDMINE_RETRIGGER_SCREEN:
            	CheckPayoutStatus();
            break;
            case HydraBonus.INDEX_EUREKAGOLDMINE_FREESPIN_OUTRO: CheckPayoutStatus(); break;
            case HydraBonus.INDEX_EUREKAGOLDMINE_TUNNEL_FEATURE:
                UpdateTunnelFeature();
            break;
            default: break;
        }
    }
    
    /// <summary>
    /// Polled every frame during the tunnel bonus. Each state waits for its queued actions, then
    /// queues the next stage and moves on: 2 intro, 3 mine ride, 4 outro and prize build, 5 prize
    /// reveal, 6 nugget awards, 7 major particle, 9 minor particle and hold, 10 tally, 11 exit.
    /// State 0 just waits for the pick.
    /// </summary>
    private void UpdateTunnelFeature()
    {
        float timeSoFar = PhantomUtil.PhantomGetTimeMS();
        //INTRO
        if (iSubGameState == 2)
        {
            // When the intro has finished, hides it and the backdrop, starts the mine-entry
            // animation and queues the ride, explosion and end sounds at +900, +10800 and +14000
            // from now.
            if (pSprite_aeIntro.ActionsComplete())
            {
                float fTimeToPause = 900f;
                float fTimeToBangBanger = 10800f;
                float fTimeToOutroExplosionShudder = 14000f;
                
                assetMap_EurekaGoldmine.pSample_SelectionScreen.Stop();
                
                pSprite_aeIntro.SetFadeLevel(0f);
                pSprite_3TunnelBkgd.SetFadeLevel(0f);
				if (!bInstaSpinsEnabled)
				{    
	                pSprite_aeMineEnter.SetCurrentTile(0);
	                pSprite_aeMineEnter.SetFadeLevel(1f);
	                pSprite_aeMineEnter.QueueStartAnimation(timeSoFar);
	                pSprite_TimerForSounds.QueuePlaySound(timeSoFar + fTimeToPause, assetMap_EurekaGoldmine.pSample_MineRide);
	                pSprite_TimerForSounds.QueuePlaySound(timeSoFar + fTimeToBangBanger, assetMap_EurekaGoldmine.pSample_MineExplosion);
	                pSprite_TimerForSounds.QueuePlaySound(timeSoFar + fTimeToOutroExplosionShudder, assetMap_EurekaGoldmine.pSample_MineExplosionEnd);
				}
                iSubGameState = 3;
            }
        }
        //MINE FALLING
        else if (iSubGameState == 3)
        {
            // When the mine entry has finished, hides it and starts the outro animation from tile
            // 0.
            if (pSprite_aeMineEnter.ActionsComplete())
            {
                pSprite_aeMineEnter.SetFadeLevel(0f);

				if (!bInstaSpinsEnabled)
				{
	                pSprite_aeOutro.SetFadeLevel(1f);
	                pSprite_aeOutro.SetCurrentTile(0);
	                pSprite_aeOutro.QueueStartAnimation(timeSoFar);
				}
                iSubGameState = 4;
            }
        }
        //OUTRO EXPLOSION SHUDDER
        else if (iSubGameState == 4)
        {
            // When the outro has finished, queues an explosion now and, at +1000, hides the outro
            // and shows the barrel. It then builds the prizes and adds them to
            // m_i64BonusWinAmount.
            if (pSprite_aeOutro.ActionsComplete())
            {
                int iCounter;
				if (!bInstaSpinsEnabled)
				{
	                float fTimeToToShowOutroWindow = 1000f;
	                //Play an Explosion
	                pSprite_Explosion.QueueStartAnimation(timeSoFar);
	                timeSoFar += fTimeToToShowOutroWindow;
	                
	                pSprite_aeOutro.QueueFade(timeSoFar, 1f, 0f, 0f);
	                
	                //Show barrel
	                pSprite_BarrelBkgd.QueueFade(timeSoFar, 0f, 1f, 0f);
				}
                //Determine jackpot screen
                pList_MinePrizeValues.Clear();
                pList_MinePrizeValues = (mathModel as EurekaGoldmineMathClass).GetListMinePrizeValues();
				
				// The cheats write the jackpot markers at fixed indices, and both flags are then
				// cleared so they apply to one feature only.
				if (PhantomGame.CONFIG_IsCheatingEnabled) {
					if (bCheating_ForceMajorJackpot) pList_MinePrizeValues.ReplaceAt(EurekaGoldmineAssetMap.MAJOR_JACKPOT_INDEX, EurekaGoldmineAssetMap.MAJOR_JACKPOT);
					if (bCheating_ForceMiniJackpot) pList_MinePrizeValues.ReplaceAt(EurekaGoldmineAssetMap.MINOR_JACKPOT_INDEX, EurekaGoldmineAssetMap.MINOR_JACKPOT);
					bCheating_ForceMajorJackpot = false;
					bCheating_ForceMiniJackpot = false;
				}

                for (iCounter = 0; iCounter < pList_MinePrizeValues.Size(); iCounter++)
                {
                    long iPrizeAmountInCents;

                    // Jackpot markers become nugget animations at full scale, each with a hidden
                    // award sprite at the same spot, and are worth the jackpot pay. Other values
                    // are shown as text at a random scale between 0.2 and 0.3.
                    if (pList_MinePrizeValues.At(iCounter) == EurekaGoldmineAssetMap.MAJOR_JACKPOT || pList_MinePrizeValues.At(iCounter) == EurekaGoldmineAssetMap.MINOR_JACKPOT)
                    {
                        pSprites_PrizeValues[iCounter].CreateFromAnimatingTileMap(assetMap_EurekaGoldmine.pAnim_JackpotNugget.Clone());
                        pSprites_PrizeValues[iCounter].SetScale(1f);
                        
                        PhantomSprite NuggetAward = new PhantomSprite();
                        NuggetAward.CreateFromAnimatingTileMap(assetMap_EurekaGoldmine.pAnim_JackpotNuggetAward.Clone());
                        NuggetAward.SetFadeLevel(0f);
                        NuggetAward.SetMidPosition(pSprites_PrizeValues[iCounter].GetMidPosition());
                        pList_NuggetAwards.Add(NuggetAward);
                        
                        if(pList_MinePrizeValues.At(iCounter) == EurekaGoldmineAssetMap.MAJOR_JACKPOT)
                        {
                            iPrizeAmountInCents = (mathModel as EurekaGoldmineMathClass).GetMajorJackpotPay();
                        }
                        else
                        {
                            iPrizeAmountInCents = (mathModel as EurekaGoldmineMathClass).GetMinorJackpotPay();
                        }
                    }
                    else
                    {
                        iPrizeAmountInCents = pList_MinePrizeValues.At(iCounter);
                        pSprites_PrizeValues[iCounter].CreateFromText(HydraUtil.GetFormattedFromCents(iPrizeAmountInCents * m_iBetPerLine, true, true, m_iBetPerLine < 100), assetMap_EurekaGoldmine.pFont_TallyFont);
                        pSprites_PrizeValues[iCounter].SetScale(UnityEngine.Random.Range(0.2f, 0.3f));
                    }
                    
                    // Every prize, jackpot or not, is scaled by the bet per line before it is
                    // added; for example, 10, 25 and a minor pay of 200 at 5 per line add 50 + 125
                    // + 1000 = 1175.
                    iPrizeAmountInCents *= m_iBetPerLine;
                    m_i64BonusWinAmount += iPrizeAmountInCents;
                }

				if (!bInstaSpinsEnabled)
				{		
	                //Randomize dictionary order
	                PhantomArrayList<PhantomSprite> dictionary = new PhantomArrayList<PhantomSprite>();
	                // Shuffles a copy of the sprite array 30 times (13 to 42) and writes it back,
	                // which changes which sprite gets each 150-spaced reveal slot below. The array
	                // stays shuffled into the next feature.
	                for (iCounter = 0; iCounter < pSprites_PrizeValues.Length; iCounter++)
	                {
	                    dictionary.Add(pSprites_PrizeValues[iCounter]);
	                }
	                for (iCounter = 13; iCounter < 43; iCounter++)
	                {
	                    dictionary.Shuffle();
	                }
	                for (iCounter = 0; iCounter < pSprites_PrizeValues.Length; iCounter++)
	                {
	                    pSprites_PrizeValues[iCounter] = dictionary.At(iCounter);
	                }
				}

                
                // Each sprite fades in and animates at its turn. Sprites with an animating tile
                // map play the nugget sound and the others play the prize sound. With 15 sprites,
                // the last one starts 14 × 150 = 2100 after the first.
                for(iCounter = 0; iCounter < pSprites_PrizeValues.Length; iCounter++)
                {
                    float fTimeToShow = 150f;

					if (!bInstaSpinsEnabled)
					{
		                pSprites_PrizeValues[iCounter].QueueStartAnimation(timeSoFar);
		                pSprites_PrizeValues[iCounter].QueueFade(timeSoFar, 0f, 1f, 0f);
		                if (pSprites_PrizeValues[iCounter].GetAnimatingTileMap() != null)
		                {
		                    pSprites_PrizeValues[iCounter].QueuePlaySound(timeSoFar, assetMap_EurekaGoldmine.pSample_NuggetReveal);
		                }
		                else
		                {
		                    pSprites_PrizeValues[iCounter].QueuePlaySound(timeSoFar, assetMap_EurekaGoldmine.pSample_PrizeReveal);
		                }
		                timeSoFar += fTimeToShow;
					}
                }
                
				iSubGameState = 5;
            }
        }
        //REVEAL 3/4/5 times
        else if (iSubGameState == 5)
        {
        	// Waits for the timer and for every prize reveal, then starts each nugget award's
        	// animation and fade-in.
        	if (pSprite_Timer.ActionsComplete())
        	{
	            foreach(PhantomSprite pSprite in pSprites_PrizeValues)
	            {
	                if (!pSprite.ActionsComplete())
	                {
	                    return;
	                }
	            }

				foreach(PhantomSprite pSprite in pList_NuggetAwards)
				{
					if (!bInstaSpinsEnabled)
					{
	                	pSprite.QueueStartAnimation(timeSoFar);
	                	pSprite.QueueFade(timeSoFar, 0f, 1f, 0f);
	                }
				}
				
	          iSubGameState = 6;
          }//NoSkip
        }
        //REVEAL NUGGETS
        else if (iSubGameState == 6)
        {
        	// Once every nugget award has finished, plays the major particle and sample if any
        	// prize is the MAJOR_JACKPOT marker; the search stops at the first match.
        	bool bNuggetExists;
        	foreach (PhantomSprite pSprite in pList_NuggetAwards)
        	{
        		if (!pSprite.ActionsComplete())
        		{
        			return;
        		}
        	}
        	
        	bNuggetExists = false;
        	foreach (int iPrizeIndex in pList_MinePrizeValues)
        	{
        		if (bNuggetExists) break;
        		if (!bNuggetExists && iPrizeIndex == EurekaGoldmineAssetMap.MAJOR_JACKPOT)
        		{
        			bNuggetExists = true;
        		}
        	}
        	if (bNuggetExists && !bInstaSpinsEnabled)
        	{
        		pSprite_ParticleMajor.QueueStartAnimation(timeSoFar);
        		assetMap_EurekaGoldmine.pSample_MajorJackpot.Play();
        	}
        	iSubGameState = 7;
        }
        //REVEAL PARTICLE (MAJOR)
        else if (iSubGameState == 7)
        {
        	// Runs the same check for MINOR_JACKPOT with the mini particle, then holds the timer
        	// for 2000.
        	if (!pSprite_ParticleMajor.ActionsComplete()) return;
        	bool bNuggetExists = false;
        	foreach (int iPrizeIndex in pList_MinePrizeValues)
        	{
        		if (bNuggetExists) break;
        		if (!bNuggetExists && iPrizeIndex == EurekaGoldmineAssetMap.MINOR_JACKPOT)
        		{
        			bNuggetExists = true;
        		}
        	}
        	if (bNuggetExists && !bInstaSpinsEnabled)
        	{
        		pSprite_ParticleMini.QueueStartAnimation(timeSoFar);
        		assetMap_EurekaGoldmine.pSample_MiniJackpot.Play();
        	}
			pSprite_Timer.QueueDummyAction(timeSoFar, 2000f);
        	iSubGameState = 9;
        }
        //REVEAL PARTICLE (MINI)
        else if (iSubGameState == 9)
        {
        	// Tally timeline from now t: the screen fades in and moves over 500; at t+500 the
        	// total fades and scales in over 150; at t+650 the sound and particle start; the text
        	// blinks off at t+1300, on at t+1800, off at t+2300 and on at t+2800; the timer then
        	// holds for 1000 more.
        	if (pSprite_ParticleMini.ActionsComplete() && pSprite_Timer.ActionsComplete())
        	{
	        	float fTimeToPause = 150f;
	        	float fTimeToTally = 500f; //mimic "tally screen" speed of movement
	            // The points are the bonus-window center and the same point 1 unit higher;
	            // QueueMove receives the raised point first.
	            PhantomPoint pEndCoords = new PhantomPoint(assetMap_EurekaGoldmine.coords_EurekaGoldmine.GetMidPoint(EurekaGoldmineAssetMap.COORDS_MID_BONUS_WINDOW).x, assetMap_EurekaGoldmine.coords_EurekaGoldmine.GetMidPoint(EurekaGoldmineAssetMap.COORDS_MID_BONUS_WINDOW).y - 1f);
	            PhantomPoint pStartCoords = assetMap_EurekaGoldmine.coords_EurekaGoldmine.GetMidPoint(EurekaGoldmineAssetMap.COORDS_MID_BONUS_WINDOW);
	
	            if (!bInstaSpinsEnabled)
	            {
		            pSprite_TallyScreen.QueueFade(timeSoFar, 0f, 1f, 0f);
		            pSprite_TallyScreen.QueueMove(timeSoFar, pEndCoords, pStartCoords, fTimeToTally);
		            timeSoFar += fTimeToTally;			
		            pSprite_TallyFont.SetText(HydraUtil.GetFormattedFromCents(m_i64BonusWinAmount, true, true, m_iBetPerLine < 100));
		            pSprite_TallyFont.QueueFade(timeSoFar, 0f, 1f, fTimeToPause);
		            pSprite_TallyFont.QueueScale(timeSoFar, 0f, 1f, fTimeToPause);
		            timeSoFar += fTimeToPause;
		            pSprite_TimerForSounds.QueuePlaySound(timeSoFar, assetMap_EurekaGoldmine.pSample_TallyReveal);
		            pSprite_TallyParticle.QueueStartAnimation(timeSoFar);
		
		            timeSoFar += fTimeToPause;
		
		            timeSoFar += fTimeToTally;
		            pSprite_TallyFont.QueueFade(timeSoFar, 1f, 0f, 100f);
		
		            timeSoFar += fTimeToTally;
		            pSprite_TallyFont.QueueFade(timeSoFar, 0f, 1f, 100f);
		
		            timeSoFar += fTimeToTally;
		            pSprite_TallyFont.QueueFade(timeSoFar, 1f, 0f, 100f);
		
		            timeSoFar += fTimeToTally;
		            pSprite_TallyFont.QueueFade(timeSoFar, 0f, 1f, 100f);
		
		            pSprite_Timer.QueueDummyAction(timeSoFar, 1000f);
		        }

	        	iSubGameState = 10;
	        }//NoSkip
        }
        //TALLY AND EXIT
        else if (iSubGameState == 10)
        {
        	// Fades out the tally screen, black box and ropes over 1000 and hides the barrel,
        	// prizes and nuggets at once; the timer marks the end at +1000.
        	if (pSprite_Timer.ActionsComplete())
        	{
	            float fTimeToExit = 1000f;
	            
                if (!bInstaSpinsEnabled)
                {
					pSprite_TallyScreen.QueueFade(timeSoFar, 1f, 0f, fTimeToExit);
					pSprite_BlackBox.QueueFadeFromCurrent(timeSoFar, 0f, fTimeToExit);
					for(int iCounter = 0; iCounter < pSprites_Ropes.Length; iCounter++)
					{
						pSprites_Ropes[iCounter].QueueFade(timeSoFar, 1f, 0f, fTimeToExit);
					}
				}
	
	            //Remove old values
				pSprite_BarrelBkgd.SetFadeLevel(0f);
				for (int iCounter = 0; iCounter < pSprites_PrizeValues.Length; iCounter++)
				{
					pSprites_PrizeValues[iCounter].SetFadeLevel(0f);
				}
				for (int iCounter = 0; iCounter < pList_NuggetAwards.Size(); iCounter++)
				{
					pList_NuggetAwards.At(iCounter).SetFadeLevel(0f);
				}
				
				if (!bInstaSpinsEnabled)
				{
		            pSprite_TallyFont.QueueFade(timeSoFar, 1f, 0f, fTimeToExit);		
		            timeSoFar += fTimeToExit;		
		            pSprite_Timer.QueueDummyAction(timeSoFar, 0);
		        }
	        	iSubGameState = 11;
	        }//NoSkip
        }
        //DONE
        else if (iSubGameState == 11)
        {
            // Finishes the bonus once the exit timer is done; until then this state repeats every
            // frame.
            if (pSprite_Timer.ActionsComplete())
            {
                CheckPayoutStatus();
            }
        }
    }
    
    /// <summary>
    /// Draws the full game layers after the base bonus render, so the reels and overlay show during
    /// bonus rounds.
    /// </summary>
    public override void RenderBonusRound()
    {
        base.RenderBonusRound();
        RenderGameLayers();
    }
    
    /// <summary>
    /// Makes the free-spin set the active, visible one and copies the base grid onto it, so free
    /// spins open on the symbols that triggered them.
    /// </summary>
    public override void CalibrateFreeSpins()
    {
        base.CalibrateFreeSpins();
        pListReelSets[EurekaGoldmineAssetMap.BASE_GAME_ID].SetIsActive(false);
        pListReelSets[EurekaGoldmineAssetMap.BASE_GAME_ID].SetIsVisible(false);
        pListReelSets[EurekaGoldmineAssetMap.FREESPIN_GAME_ID].SetIsActive(true);
        pListReelSets[EurekaGoldmineAssetMap.FREESPIN_GAME_ID].SetIsVisible(true);
        SetFreeSpinsSymbolsToMatchBaseGame();
    }
    
    /// <summary>
    /// Makes the base set active and visible again and hides the free-spin set.
    /// </summary>
    public override void CalibrateNormalSpins()
    {
        base.CalibrateNormalSpins();
        pListReelSets[EurekaGoldmineAssetMap.BASE_GAME_ID].SetIsActive(true);
        pListReelSets[EurekaGoldmineAssetMap.BASE_GAME_ID].SetIsVisible(true);
        pListReelSets[EurekaGoldmineAssetMap.FREESPIN_GAME_ID].SetIsActive(false);
        pListReelSets[EurekaGoldmineAssetMap.FREESPIN_GAME_ID].SetIsVisible(false);
    }
	
    /// <summary>
    /// Copies every visible cell, from row FIRST_NON_ANTICIPATION_ROW through NUMBER_OF_ROWS, from
    /// reel set list position 0 to position 1. Any change to the order in which sets are added to
    /// pListReelSets must keep the base set at 0 and the free-spin set at 1.
    /// </summary>
    private void SetFreeSpinsSymbolsToMatchBaseGame()
    {
        int iBaseReelSetID = 0;
        int iFreeSpinsReelSetID = 1;
        int iNumberOfReels = NUMBER_OF_REELS;
        int iTotalVisibleRows = NUMBER_OF_ROWS;
        for (int iReelNumber = 0; iReelNumber < iNumberOfReels; iReelNumber++)
        {
            for (int iVisRow = EurekaGoldmineAssetMap.FIRST_NON_ANTICIPATION_ROW; iVisRow <= iTotalVisibleRows; iVisRow++)
            {
                int iSymbolIndex = GetSymbolImageIndex(iBaseReelSetID, iReelNumber, iVisRow);
                SetSymbolType(iFreeSpinsReelSetID, iReelNumber, iVisRow, iSymbolIndex);
            }
        }
    }

    #endregion

}
}
