/*
 * Runs a slot game with four visible rows per reel, one main reel set and three hidden reel sets,
 * one for each kind of free-spin round, plus a pick'em bonus, a tally screen and spin anticipation
 * effects. Setup runs through the base class hooks: the asset map and coordinates load first, then
 * the math model, four symbol arrays and four reel sets, and only reel set 0 starts active. As
 * reels land, bonus symbols on the main set are counted; three or more queue the pick'em (id 90)
 * and then free spins (91), whose own task queue holds a transition-in (92). The pick'em stores
 * the chosen round in winningRound, and that value then selects the reel set, music, payout
 * multiplier and tally art. When free spins run out, a tally (94) and a transition-out (93) are
 * queued, winningRound drops to -1, and UpdateGame restores the main set once the timer sprite
 * finishes.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.QuickHitProBGFGF
{
    using RENNOTIA.Foundation.Slot.Hydra;
    using System.Collections.Generic;
    using System.Linq;
    using System;
    /// <summary>
    /// Most methods here are overrides that the base class calls in its own order, so the
    /// dependencies noted below must hold in whatever order the base class uses: asset map before
    /// coordinates, math model before symbols, reel sets before the pick'em controller.
    /// </summary>
    public class QuickHitProBGFGFSlotGame : HydraReelSlotGame
    {
        /// <summary>
        /// Created in InitializeAssetMaps; every texture, sound, particle system, composition and
        /// coordinate loader in this class is read from it by index, so it must exist before any
        /// other init step runs.
        /// </summary>
        private QuickHitProBGFGFAssetMap assetMap;
        
        /// <summary>
        /// Symbol arrays keyed by reel set id. InitReelSets looks up reelSymbols[reelSetId], so key
        /// 2 must hold the fever symbols and key 3 the locking-wild symbols, matching the reel set
        /// indices used everywhere else.
        /// </summary>
        private Dictionary<int, HydraSymbol[]> reelSymbols = new Dictionary<int, HydraSymbol[]>();
        
        /// <summary>
        /// Four separate arrays of twelve symbols, one per reel set, each filled with its own newly
        /// built symbol objects by SettingSymbolAeComps.
        /// </summary>
        private HydraSymbol[] mainNormalSymbols = new HydraSymbol[12], 
    		freeSpinSymbols = new HydraSymbol[12], 
    		lockingWildSymbols = new HydraSymbol[12],
    		feverSymbols = new HydraSymbol[12];
        
        /// <summary>
        /// Maps symbol index 0 to 11 to an index in assetMap.AECompositions for the main and
        /// free-spin reel sets. The two maps below match this one except that the locking map sends
        /// symbols 0 and 1 to composition 6 and the fever map sends symbol 11 to composition 9.
        /// </summary>
        private Dictionary<int, int> mainSymbolAeIds = new Dictionary<int, int>
		{
			{0, 15}, // W2x
			{1, 15},// W3x
			{2, 11}, // Lucky Seven
			{3, 3}, // Clover
			{4, 12}, // Top
			{5, 13}, // Middle
			{6, 0}, // Bottom
			{7, 1}, // Cash
			{8, 14}, // Pot
			{9, 2}, // King Queen
			{10, 4}, // Bonus
			{11, 10}, // Scatter
		};
    	/// <summary>
    	/// Used for reel set 3. Composition 6 is also what InitTransOutBonus puts back on locked
    	/// cells after a locking round ends.
    	/// </summary>
    	private Dictionary<int, int> lockingSymbolAeIds = new Dictionary<int, int>
		{
			{0, 6}, // W2x
			{1, 6},// W3x
			{2, 11}, // Lucky Seven
			{3, 3}, // Clover
			{4, 12}, // Top
			{5, 13}, // Middle
			{6, 0}, // Bottom
			{7, 1}, // Cash
			{8, 14}, // Pot
			{9, 2}, // King Queen
			{10, 4}, // Bonus
			{11, 10}, // Scatter
		};
    	/// <summary>
    	/// Used for the fever reel set, key 2 in reelSymbols.
    	/// </summary>
    	private Dictionary<int, int> feverSymbolAeIds = new Dictionary<int, int>
		{
			{0, 15}, // W2x
			{1, 15},// W3x
			{2, 11}, // Lucky Seven
			{3, 3}, // Clover
			{4, 12}, // Top
			{5, 13}, // Middle
			{6, 0}, // Bottom
			{7, 1}, // Cash
			{8, 14}, // Pot
			{9, 2}, // King Queen
			{10, 4}, // Bonus
			{11, 9}, // Scatter
		};
    	
    	/// <summary>
    	/// Filled from the coordinate loader's 123 entries in LoadingCoordinateRectangles. Every
    	/// rects[n] lookup in this class indexes this table, so n must stay below 123.
    	/// </summary>
    	private PhantomRect[] rects = new PhantomRect[123];
        
        /// <summary>
        /// Center points of rects, at the same indices.
        /// </summary>
        private PhantomPoint[] midPoints = new PhantomPoint[123];
        
        private CoordLoader coordLoader;
        
        private PhantomSprite reelFrameSprite;
        
        private Dictionary<int, PhantomSprite[]> particleSprites = new Dictionary<int, PhantomSprite[]>();
        
        private PhantomSprite freeSpinOutParticleSprite;
        
        private PhantomSprite freeSpinReelPlateSprite;
        
        /// <summary>
        /// Rows per reel passed to every HydraSlotReel. The row scans in the landing and bonus code
        /// run from 1 up to this value.
        /// </summary>
        private const int VisibleRows = 4;
    	
    	/// <summary>
    	/// These three dictionaries are keyed by winningRound (0 to 3); rounds 0 and 1 are given
    	/// the same music, bangup and stinger in InitPhantomSamples.
    	/// </summary>
    	private Dictionary<int, PhantomSample> freeSpinRoundMusic = new Dictionary<int, PhantomSample>();
        
        private Dictionary<int, PhantomSample> freeSpinBangup = new Dictionary<int, PhantomSample>();
        
        private Dictionary<int, PhantomSample> freeSpinStinger = new Dictionary<int, PhantomSample>();
        
        /// <summary>
        /// Tally animation per winningRound: 0 and 1 use the multiplier art, 2 the locking art, 3
        /// the fever art.
        /// </summary>
        private Dictionary<int, PhantomSprite> tallyScreen = new Dictionary<int, PhantomSprite>();
        
        private PhantomSprite tallyFontSprite;
        
        /// <summary>
        /// Counts the free-spin total up into tallyFontSprite during the tally screen.
        /// </summary>
        private CreditAccumulator tallyAccumulator;
        
        private PhantomSprite tallyBackgroundSprite;
        
        /// <summary>
        /// These three sprites never draw; their action queues serve as a fade helper, a sound
        /// player and a timer whose ActionsComplete drives the tally phases and the return to the
        /// main reel set.
        /// </summary>
        private PhantomSprite dummyFadeSprite = new PhantomSprite();
        
        private PhantomSprite dummySoundSprite = new PhantomSprite();
        
        private PhantomSprite dummyTimerSprite = new PhantomSprite();
        
        /// <summary>
        /// Twenty hit rectangles, coordinates 32 through 51, one per pick object; InitializePickem
        /// gives the button built from entry i the event id i.
        /// </summary>
        private PhantomArrayList<PhantomRect> pickemRects = new PhantomArrayList<PhantomRect>();
        
        /// <summary>
        /// Set when CheckToPlayFiveOfAKind finds a five-of-a-kind; cleared at the start of each
        /// spin.
        /// </summary>
        private bool startFiveOfAKind = false;
        
        /// <summary>
        /// Running count of symbol 10 on the main reel set in the current spin, added to as each
        /// reel lands and cleared in ResetSpinBasedVariables. A count of n fills bonusSprites and
        /// bonusSymbols slot n - 1.
        /// </summary>
        private int numberOfBonusSymbols = 0;
        
        private HydraPickemBonus pickemBonus;
        
        private QuickHitProPickemMediaController controller;
        
        private const int NumberOfHelpPages = 11;
        
        /// <summary>
        /// Distinct reel and row cells where a wild landed on the locking-wild reel set during the
        /// current round. AddLockingSymboLocation refuses duplicates, so each visible cell appears
        /// at most once; InitTransOutBonus clears the list.
        /// </summary>
        private PhantomArrayList<SlotSymbolPosition> lockingWildLocations = new PhantomArrayList<SlotSymbolPosition>();
        
        /// <summary>
        /// Slot i shows the locked wild for lockingWildLocations entry i; twenty slots cover every
        /// visible cell of up to five reels with four rows. Slots are created lazily in
        /// UpdateLockingWildSymbols and set back to null when the round ends.
        /// </summary>
        private PhantomSprite[] lockedWildSprites = new PhantomSprite[20];
        
        /// <summary>
        /// One sprite per bonus landing, indexed by numberOfBonusSymbols - 1. They are positioned
        /// as reels land and handed to the pick'em controller when the bonus triggers.
        /// </summary>
        private PhantomSprite[] bonusSprites = new PhantomSprite[3];
        
        private HydraSymbol[] bonusSymbols = new HydraSymbol[3];
        
        /// <summary>
        /// Per-reel windows of reel positions for anticipation on the fever reel set. A reel is
        /// inside its window when its position is at most the beginning value and at least the
        /// ending value; both arrays are filled in InitPostAssetVariables.
        /// </summary>
        private int[] iClumpIndicesBeginning;
        
        private int[] iClumpIndicesEnding;
        
        /// <summary>
        /// Anticipation particles per reel: reels 1 to 3 get a left and a right sprite, reels 0 and
        /// 4 get empty arrays.
        /// </summary>
        private PhantomSprite[][] pSprites_ClumpScatterAnticipations = new PhantomSprite[5][];
        
        private const int LEFT = 0;
        
        private const int RIGHT = 1;
        
        /// <summary>
        /// Milliseconds added to the current time when PreventAnyAnticipationsOnStartOfSpin queues
        /// a hold on the anticipation sprites of reels that start a spin inside their window.
        /// </summary>
        private float fClumpSpinOffDuration = 750f;
        
        /// <summary>
        /// Tally screen phase: 0 waits for the opening timer, 1 counts up, 2 waits for the closing
        /// timer before checking payout status.
        /// </summary>
        private int m_eSubGameState;
        
        /// <summary>
        /// Free-spin round picked in the pick'em: 0 and 1 use reel set 1 and pay x2 and x3, 2 uses
        /// the locking-wild set 3, 3 uses the fever set 2. It is -1 after InitTransOutBonus resets
        /// it.
        /// </summary>
        private int winningRound;
        
        /// <summary>
        /// Cheat window button indices, stored at the positions named by the *_CHEAT constants.
        /// </summary>
        private int[] pickCheatId = new int[4];
        
        private const int TWO_X_CHEAT = 0;
        
        private const int THREE_X_CHEAT = 1;
        
        private const int LOCKING_CHEAT = 2;
        
        private const int FEVER_CHEAT = 3;
        
        /// <summary>
        /// The active pick cheat, one of the *_CHEAT constants, or -1 when none is on;
        /// InitPickemBonus reads it.
        /// </summary>
        private int cheatId = -1;
        
        /// <summary>
        /// Prize list per cheat id. Each list repeats one round number three times, and because
        /// InitPickemBonus takes the last prize as the round, cheat n forces round n.
        /// </summary>
        private Dictionary<int, PhantomArrayList<int>> cheatPrizes = new Dictionary<int, PhantomArrayList<int>>
        {
            {0, new PhantomArrayList<int>{0, 0, 0}},
            {1, new PhantomArrayList<int>{1, 1, 1}},
            {2, new PhantomArrayList<int>{2, 2, 2}},
            {3, new PhantomArrayList<int>{3, 3, 3}},
        };
        
        /// <summary>
        /// Toggle states for the four pick cheats; each handler clears the other three, so at most
        /// one is true.
        /// </summary>
        private bool isTwoXEnabled;
        
        private bool isThreeXEnabled;
        
        private bool isLockingWildEnabled;
        
        private bool isQuickFeverEnabled;
        
        /// <summary>
        /// Set by InitTransOutBonus. UpdateGame waits until dummyTimerSprite finishes, then
        /// restores the main reel set, rechecks five-of-a-kind and clears this flag.
        /// </summary>
        private bool isTransitionFromTallyScreen;
        
        /// <summary>
        /// Three pass-by sounds that DoQuickHitAnticipationWork plays in turn; passyByIndex wraps
        /// from 3 back to 0.
        /// </summary>
        private PhantomSample[] passBySample;
        
        private int passyByIndex;

        public override string GetSlotName()
        {
            return "Quick Hits Pro Black Gold Free Game Fever";
        }

        protected override void InitializeAssetMaps()
        {
            // The base maps go first, then this game's map is built from the shared atlas and
            // registered with the manager.
            base.InitializeAssetMaps();

            assetMap = new QuickHitProBGFGFAssetMap(atlas);
            assetMapManager.Add(assetMap);
        }

        public override void InitPreAssetVariables()
        {
            // Sets 50 paylines and a payline bet count of 50 before any asset is loaded.
            base.InitPreAssetVariables();
            m_iPaylinesBetCount = 50;
            m_iNumberOfPaylines = 50;
        }
    	#region coordinates
        protected override void InitBaseGameCoords() 
    	{
    		// After the base coordinates load, this game's table is loaded and base coordinate 0
    		// is replaced with rects[0].
    		base.InitBaseGameCoords();
    		
    		LoadingCoordinateRectangles();
    		pList_HydraBaseCoords.ReplaceAt(0,rects[0]);
    	}
        
        private void LoadingCoordinateRectangles() 
    	{
    		// Keeps coordLoader in a field because InitializePickem reads hold-button rectangles
    		// from it later, so this must run before sprites are initialized.
    		coordLoader = assetMap.QuickHitProCoordLoader;
    		for (int iIndex = 0; iIndex < 123; iIndex++) {
    			rects[iIndex] = coordLoader.GetRect(iIndex);
    			midPoints[iIndex] = rects[iIndex].Center();
    		}
    		CreatingRectsForPickObjects();
    	}
        
        private void CreatingRectsForPickObjects() 
    	{
            // The range is inclusive, so 32 to 51 gives twenty rectangles, one per pick button.
            const int firstPickemCoordinate = 32;
            const int lastPickemCoordinate = 51;
    		for (int index = firstPickemCoordinate; index <= lastPickemCoordinate; index++) {
    			pickemRects.Add(rects[index]);
    		}
    	}
    	#endregion
        
        public override void InitMathModel()
        {
            // SettingSymbolAeComps reads symbol pays from mathModel and InitReelSets reads reel
            // strips and scatter pays from it, so the model must be loaded before either runs.
            mathModel = new QuickHitProBGFGFMathModel();
            mathModel.SetMathLoader(assetMap.QuickHitProMathLoader);
            mathModel.InitMathVars();
        }

    	#region HydraSymbols
        
        protected override void InitSymbolLists()
        {
    		
            // Three passes over all four arrays: objects, pays and compositions first, then wild
            // and bonus flags, then any-pay groups. The first pass creates the symbol objects, so
            // it must come before the other two.
            SettingSymbolAeComps(mainNormalSymbols, mainSymbolAeIds);
            SettingSymbolAeComps(freeSpinSymbols, mainSymbolAeIds);
            SettingSymbolAeComps(lockingWildSymbols, lockingSymbolAeIds);
            SettingSymbolAeComps(feverSymbols, feverSymbolAeIds);
            
            SettingWildAndBonusSymbols(mainNormalSymbols);
            SettingWildAndBonusSymbols(freeSpinSymbols);
            SettingWildAndBonusSymbols(lockingWildSymbols);
            SettingWildAndBonusSymbols(feverSymbols);
            
            SettingAnyPaySymbols(mainNormalSymbols);
            SettingAnyPaySymbols(freeSpinSymbols);
            SettingAnyPaySymbols(lockingWildSymbols);
            SettingAnyPaySymbols(feverSymbols);
            
            // Keys are reel set ids, not array order: the fever array goes under 2 and the locking
            // array under 3.
            reelSymbols.Add(0, mainNormalSymbols);
            reelSymbols.Add(1, freeSpinSymbols);
            reelSymbols.Add(3, lockingWildSymbols);
            reelSymbols.Add(2, feverSymbols);
        }
    	
        /// <summary>
        /// Makes symbols 4, 5 and 6 a group: each gets the same five-entry any-symbol pay array and
        /// lists the other two as any-pay partners.
        /// </summary>
        private void SettingAnyPaySymbols(HydraSymbol[] symbols)
        {
            const int AnySevenPay = 0;
    		const int AnyBarPay = 0;
    		const int AnyCloverPay = 2;
    		const int AnyCashPay = 8;
    		const int AnyPaySymbolsPay = 20;
    		
    		// Entries follow the constant names in order; only the third, fourth and fifth entries
    		// are non-zero (2, 8 and 20).
    		int[] anySymbolPay = {
    			AnySevenPay,
    			AnyBarPay,
    			AnyCloverPay,
    			AnyCashPay,
    			AnyPaySymbolsPay
    		};
    		symbols[4].SetAnySymbolPay(anySymbolPay);
    		symbols[4].AddAnyPaySymbol(5);
    		symbols[4].AddAnyPaySymbol(6);
    		
    		symbols[5].SetAnySymbolPay(anySymbolPay);
    		symbols[5].AddAnyPaySymbol(4);
    		symbols[5].AddAnyPaySymbol(6);
    		
    		symbols[6].SetAnySymbolPay(anySymbolPay);
    		symbols[6].AddAnyPaySymbol(4);
    		symbols[6].AddAnyPaySymbol(5);
        }
    	
        private void SettingWildAndBonusSymbols(HydraSymbol[] symbols)
        {
            // Symbols 0 and 1 become wild. Symbol 10 is a bonus and explicitly not wild. Symbol 11
            // is both bonus and scatter, so IsBonusSymbol checks elsewhere match both 10 and 11,
            // and only 11 is a scatter.
            symbols[0].SetWildBehavior(true, true);
            symbols[1].SetWildBehavior(true, true);
            
            symbols[10].SetIsBonusSymbol(true);
            symbols[10].SetWildBehavior(false, false);
            
            symbols[11].SetIsBonusSymbol(true);
            symbols[11].SetIsScatterSymbol(true);
        }
        
        private void SettingSymbolAeComps(HydraSymbol[] symbols, Dictionary<int, int> aeIds)
        {
            // Every symbol is sized from coordinate 7's width and height.
            const int Index = 7;
    		CoordLoader assetLoader = assetMap.QuickHitProCoordLoader;
    		PhantomRect currentRect = assetLoader.GetRect(Index);
    		float width = currentRect.w;
    		float height = currentRect.h;
            
            for (int symbolType = 0; symbolType < 12; symbolType++)
            {
                HydraSymbol current = new HydraSymbol(symbolType, assetMap.MainSymbols[symbolType], width, height);
    			
    			if(symbolType == 0)
    			{
					// Symbol 0 replaces the object built just above with an unclipped variant that
					// has its own render behavior; only this one is stored, and pays and
					// composition are applied to it afterwards.
					current = new HydraSymbolUnclipped(symbolType,assetMap.MainSymbols[symbolType],width,height,false,default(PhantomRect));
					current.SetRenderBehavior(false, true);
    			}
                int[] pays = mathModel.GetHydraSymbolPays(symbolType);
                current.SetSymbolPay(pays);
                
                symbols[symbolType] = current;
                SetAeCompToSymbolType(symbolType, symbols[symbolType], aeIds);
            }
        }
        
        private void SetAeCompToSymbolType(int symbolType, HydraSymbol symbol, Dictionary<int, int> aeIds)
        {
            // aeIds must hold every symbol index from 0 to 11, or this lookup throws
            // KeyNotFoundException.
            int aeCompId = aeIds[symbolType];
            symbol.SetAECompAsSymbolAnimation(assetMap.AECompositions[aeCompId]);
        }
        
        protected override void InitReelSets()
        {
            // Builds reel sets 0 to 3 in id order. InitReelSet appends to pListReelSets, so
            // pListReelSets.At(reelSetId) finds the set just built only if the list was empty
            // beforehand. Only set 0 ends up active, visible and broadcasting line info.
            HydraPhantomMathModel mathModel = this.mathModel as HydraPhantomMathModel;
            
            for(int reelSetId = 0; reelSetId < 4; reelSetId++)
            {
                int[][] reelProbabilities = mathModel.GetReelProbsForSet(reelSetId);
    			// Gives symbol 11 of this reel set's array that set's scatter pay before
    			// InitReelSet takes the array.
    			this.reelSymbols[reelSetId][11].SetSymbolPay((this.mathModel as QuickHitProBGFGFMathModel).GetScatterPay(reelSetId));
                InitReelSet(reelSetId, m_iBetPerLine, reelSymbols[reelSetId], pPaylineConfiguration.GetPaylineShapes(), pPaylineConfiguration.GetPaylineColors(), reelProbabilities);
                
                HydraReelSet currentReelSet = pListReelSets.At(reelSetId);
                bool isActive = IsMainSet(reelSetId);
                currentReelSet.SetIsActive(isActive);
                currentReelSet.SetIsVisible(isActive);
    			currentReelSet.SetDoBroadcastLineInfo(isActive);
            }
        }
        
        private bool IsMainSet(int iSet)
        {
            return iSet == 0;
        }
        
        protected override void InitReelSet(int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
        {
            float fLineThickness = 4.0f;
            // Assembly order: options and callbacks, payline renderer, reels, Init, then appending
            // to pListReelSets.
            HydraReelSet pretty_cool_reel_set = new HydraReelSet();
            
    		
            SettingUpReelSetVariables(reelSetID, betPerLine, paylines, paylineColors, reelProbs, pretty_cool_reel_set);
    		
    		
            SettingUpPaylineRenderer(fLineThickness, pretty_cool_reel_set);
           
    		SettingReelsForReelSet(symbols, reelProbs, pretty_cool_reel_set);
            
            pretty_cool_reel_set.Init();
            
            pListReelSets.Add(pretty_cool_reel_set);
        }
    	
    	private void SettingReelsForReelSet(HydraSymbol[] hydraSymbols, int[][] iReelProbs, HydraReelSet pretty_cool_reel_set)
        {
            // Reel i takes coordinate 2 + i as its area and sound i as its stop sound. Both tables
            // have five entries, so a strip set with more than five reels would run past them.
            const int reelRectFor1 = 2;
    		const int reelRectFor2 = 3;
    		const int reelRectFor3 = 4;
    		const int reelRectFor4 = 5;
    		const int reelRectFor5 = 6;
    		const float bounceHeight = 0.052083332f;
    		const bool reelWindsUpBeforeSpinning = false;
    		const float bouncePixelsPerSecond = 0.00045f;
    		const float norvaTixSpeed = 0.0035f;
    		
    		int[] reelIndexesToRects =
    		{
    			reelRectFor1,
    			reelRectFor2,
    			reelRectFor3,
    			reelRectFor4,
    			reelRectFor5
    		};
        	
            PhantomSample[] reelSmackSounds =
            {
                assetMap.Sounds[0],
                assetMap.Sounds[1],
                assetMap.Sounds[2],
                assetMap.Sounds[3],
                assetMap.Sounds[4]
            };
            
            int numberOfReels = iReelProbs.Length;
            for(int reelId = 0; reelId < numberOfReels; reelId++)
            {
                int rectId = reelIndexesToRects[reelId];
                
                HydraSlotReel reel = new HydraSlotReel(reelId, hydraSymbols, iReelProbs[reelId], VisibleRows, rects[rectId], true);
    			reel.SetDoesReelWindUpBeforeSpinning(reelWindsUpBeforeSpinning);
                reel.fBouncePixelsPerSecond = bouncePixelsPerSecond;
                reel.SetStandardNorvaTixSpeed(norvaTixSpeed);
                reel.SetBounceHeight(bounceHeight, bounceHeight, bounceHeight);
                reel.SetReelStopSound(reelSmackSounds[reelId]);
                
                pretty_cool_reel_set.Add(reel);
            }
            
            // SettingUpReelSetVariables runs before this and sets midPoints[27]; this call
            // replaces it with the center of the reel set's clip rectangle, which exists only once
            // the reels are added.
            pretty_cool_reel_set.SetMinimumScalePositionForAllReels(pretty_cool_reel_set.GetClipRect().Center());
        }
        
          
        private void SettingUpPaylineRenderer(float fLineThickness, HydraReelSet pretty_cool_reel_set)
        {
            // Lines are drawn 4 thick with payboxes turned off.
            HydraPaylineRendererHD pretty_cool_payline_renderer = new HydraPaylineRendererHD(assetMap_HydraBase.paylineDrawable, assetMap_HydraBase.payboxDrawable);
            pretty_cool_payline_renderer.SetPaylineThickness(fLineThickness);
            pretty_cool_payline_renderer.SetDisplayPayboxes(false);
            
            pretty_cool_reel_set.AttachPaylineRenderer(pretty_cool_payline_renderer);
        }
    	
        /// <summary>
        /// One transform shared by every reel set's symbols and by the pick'em controller, so a
        /// change to it affects all of them.
        /// </summary>
        readonly RenderTransform renderTransform = new RenderTransform();
        
        private void SettingUpReelSetVariables(int iSet, long lBetPerLine, int[][] iPayline, PhantomColor[] color, int[][] iReelProbs, HydraReelSet reelSet)
        {
            reelSet.SetNumberOfReels(iReelProbs.Length);
            // These two callbacks are how HandleReelLandedEvent and GetMultiplierForPayout get
            // called for every reel set built here.
            reelSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
            reelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
            reelSet.SetReelSetID(iSet);
            reelSet.AttachPaylineShapes(iPayline);
            reelSet.SetBetPerLine(lBetPerLine);
            reelSet.SetPaylinesBetCount(m_iPaylinesBetCount);
            reelSet.SetRenderTransformForSymbols(renderTransform);
            
            reelSet.SetMinimumScalePositionForAllReels(midPoints[27]);
        }
        #endregion
    	
        public override void InitPaylineRenderer()
        {
            pPaylineConfiguration = new QuickHitProBGFGFPaylineConfiguration();
        }
        
        public override void InitPaycharts()
        {
            // Background pages are added first because each CreatePage method adds elements to a
            // page by number; CreatePageMethods[i] receives page i, so CreatePage1 fills page 0.
            m_pPaychartObject = new HydraPaychart();
            SetPayChartBackground();
    		Action<int>[] CreatePageMethods = {
    			CreatePage1, 
    			CreatePage2, 
    			CreatePage3, 
    			CreatePage4, 
    			CreatePage5, 
    			CreatePage6, 
    			CreatePage7, 
    			CreatePage8, 
    			CreatePage9, 
    			CreatePage10, 
    			CreatePage11
    		};
            for (int pageNumber = 0; pageNumber < NumberOfHelpPages; pageNumber++)
            {
    			CreatePageMethods[pageNumber](pageNumber);
            }
        }
    	
    	#region payCharts
        void CreatePage11(int pageNumber) {
            //1st column
            m_pPaychartObject.AddElementTexture(assetMap.Textures[21], rects[116], pageNumber, false, 2);
    		
    		//2nd Column
            m_pPaychartObject.AddElementTexture(assetMap.Textures[43], rects[117], pageNumber, false, 2);
            m_pPaychartObject.AddElementTexture(assetMap.Textures[56], rects[118], pageNumber, false, 2);
            m_pPaychartObject.AddElementTexture(assetMap.Textures[57], rects[119], pageNumber, false, 2);
            m_pPaychartObject.AddElementTexture(assetMap.Textures[58], rects[120], pageNumber, false, 2);
            m_pPaychartObject.AddElementTexture(assetMap.Textures[59], rects[121], pageNumber, false, 2);
    		
    		//3rd Column
            m_pPaychartObject.AddElementTexture(assetMap.Textures[24], rects[122], pageNumber, false, 2);
        }
        
        void CreatePage10(int pageNumber) {
            //1st column
            m_pPaychartObject.AddElementTexture(assetMap.Textures[5], rects[113], pageNumber, false, 2);
    		
    		//2nd Column
            m_pPaychartObject.AddElementTexture(assetMap.Textures[15], rects[114], pageNumber, false, 2);
            m_pPaychartObject.AddElementTexture(assetMap.Textures[16], rects[115], pageNumber, false, 2);
    		
        }
        
        void CreatePage9(int pageNumber) {
    		//3rd Column
            m_pPaychartObject.AddElementTexture(assetMap.Textures[4], rects[110], pageNumber, false, 2);
    		
    		//4th
            m_pPaychartObject.AddElementTexture(assetMap.Textures[12], rects[112], pageNumber, false, 2);
            m_pPaychartObject.AddElementTexture(assetMap.Textures[13], rects[111], pageNumber, false, 2);
        }
        
        void CreatePage8(int pageNumber) {
            //1st column
            m_pPaychartObject.AddElementTexture(assetMap.Textures[3], rects[106], pageNumber, false, 2);
    		
    		//2nd Column
            m_pPaychartObject.AddElementTexture(assetMap.Textures[37], rects[107], pageNumber, false, 2);
            m_pPaychartObject.AddElementTexture(assetMap.Textures[38], rects[108], pageNumber, false, 2);
            m_pPaychartObject.AddElementTexture(assetMap.Textures[63], rects[109], pageNumber, false, 2);
        }
        
        void CreatePage7(int pageNumber) {
            // Pages 3 to 6 (CreatePage4 through CreatePage7) all reuse texture 22 at coordinate
            // 88.
            m_pPaychartObject.AddElementTexture(assetMap.Textures[22], rects[88], pageNumber, false, 2);
            
            //4th
            m_pPaychartObject.AddElementTexture(assetMap.Textures[42], rects[101], pageNumber, false, 2);
            m_pPaychartObject.AddElementTexture(assetMap.Textures[34], rects[102], pageNumber, false, 2);
            m_pPaychartObject.AddElementTexture(assetMap.Textures[35], rects[103], pageNumber, false, 2);
            m_pPaychartObject.AddElementTexture(assetMap.Textures[11], rects[104], pageNumber, false, 2);
            m_pPaychartObject.AddElementTexture(assetMap.Textures[36], rects[105], pageNumber, false, 2);
        }
        
        void CreatePage6(int pageNumber) {
            m_pPaychartObject.AddElementTexture(assetMap.Textures[22], rects[88], pageNumber, false, 2);
            
            //2nd row
            m_pPaychartObject.AddElementTexture(assetMap.Textures[51], rects[97], pageNumber, false, 2);
            
            //3rd
            m_pPaychartObject.AddElementTexture(assetMap.Textures[32], rects[98], pageNumber, false, 2);
            m_pPaychartObject.AddElementTexture(assetMap.Textures[62], rects[99], pageNumber, false, 2);
            
            //4th
            m_pPaychartObject.AddElementTexture(assetMap.Textures[33], rects[100], pageNumber, false, 2);
        }
        
        void CreatePage5(int pageNumber) {
            m_pPaychartObject.AddElementTexture(assetMap.Textures[22], rects[88], pageNumber, false, 2);
            
            //1st column
            m_pPaychartObject.AddElementTexture(assetMap.Textures[18], rects[93], pageNumber, false, 2);
            
            //2nd Column
            m_pPaychartObject.AddElementTexture(assetMap.Textures[30], rects[94], pageNumber, false, 2);
            m_pPaychartObject.AddElementTexture(assetMap.Textures[61], rects[95], pageNumber, false, 2);
            
            //3rd Column
            m_pPaychartObject.AddElementTexture(assetMap.Textures[31], rects[96], pageNumber, false, 2);
        }
        
        void CreatePage4(int pageNumber) {
            m_pPaychartObject.AddElementTexture(assetMap.Textures[22], rects[88], pageNumber, false, 2);
            
            //1 st column
            m_pPaychartObject.AddElementTexture(assetMap.Textures[23], rects[89], pageNumber, false, 2);
            m_pPaychartObject.AddElementTexture(assetMap.Textures[50], rects[90], pageNumber, false, 2);
            
            //2nd Column 
            m_pPaychartObject.AddElementTexture(assetMap.Textures[9], rects[91], pageNumber, false, 2);
            
            //3rd Column 
            m_pPaychartObject.AddElementTexture(assetMap.Textures[60], rects[92], pageNumber, false, 2);
            
        }
        
        void CreatePage3(int pageNumber) {
            //1st column
            m_pPaychartObject.AddElementTexture(assetMap.Textures[53], rects[78], pageNumber, false, 2);
            
            //2nd Column
            m_pPaychartObject.AddElementTexture(assetMap.Textures[25], rects[79], pageNumber, false, 2);
            m_pPaychartObject.AddElementTexture(assetMap.Textures[17], rects[80], pageNumber, false, 2);
            m_pPaychartObject.AddElementTexture(assetMap.Textures[40], rects[81], pageNumber, false, 2);
            m_pPaychartObject.AddElementTexture(assetMap.Textures[65], rects[82], pageNumber, false, 2);
            m_pPaychartObject.AddElementTexture(assetMap.Textures[66], rects[83], pageNumber, false, 2);
            m_pPaychartObject.AddElementTexture(assetMap.Textures[67], rects[84], pageNumber, false, 2);
            m_pPaychartObject.AddElementTexture(assetMap.Textures[64], rects[85], pageNumber, false, 2);
            m_pPaychartObject.AddElementTexture(assetMap.Textures[7], rects[86], pageNumber, false, 2);
            
            //3rd column
            m_pPaychartObject.AddElementTexture(assetMap.Textures[8], rects[87], pageNumber, false, 2);
            
        }
        
        void CreatePage2(int pageNumber) {
            //1st column
            m_pPaychartObject.AddElementTexture(assetMap.Textures[20], rects[63], pageNumber, false, 2);
            
            //2nd Column
            m_pPaychartObject.AddElementTexture(assetMap.Textures[6], rects[74], pageNumber, false, 2);
            m_pPaychartObject.AddElementTexture(assetMap.Textures[10], rects[75], pageNumber, false, 2);
            m_pPaychartObject.AddElementTexture(assetMap.Textures[14], rects[76], pageNumber, false, 2);
            
            //3rd Column
            m_pPaychartObject.AddElementTexture(assetMap.Textures[39], rects[77], pageNumber, false, 2);
        }
        
        void CreatePage1(int pageNumber) {
            //1st column
            m_pPaychartObject.AddElementTexture(assetMap.Textures[20], rects[63], pageNumber, false, 2);
            
            //2nd Column
            m_pPaychartObject.AddElementTexture(assetMap.Textures[26], rects[64], pageNumber, false, 2);
            m_pPaychartObject.AddElementTexture(assetMap.Textures[44], rects[65], pageNumber, false, 2);
            m_pPaychartObject.AddElementTexture(assetMap.Textures[45], rects[66], pageNumber, false, 2);
            m_pPaychartObject.AddElementTexture(assetMap.Textures[46], rects[67], pageNumber, false, 2);
            m_pPaychartObject.AddElementTexture(assetMap.Textures[47], rects[68], pageNumber, false, 2);
            m_pPaychartObject.AddElementTexture(assetMap.Textures[48], rects[69], pageNumber, false, 2);
            
            //3rd column
            m_pPaychartObject.AddElementTexture(assetMap.Textures[28], rects[70], pageNumber, false, 2);
            m_pPaychartObject.AddElementTexture(assetMap.Textures[29], rects[71], pageNumber, false, 2);
            
            //4th column
            m_pPaychartObject.AddElementTexture(assetMap.Textures[49], rects[72], pageNumber, false, 2);
            m_pPaychartObject.AddElementTexture(assetMap.Textures[27], rects[73], pageNumber, false, 2);
        }
        
        void SetPayChartBackground() {
            // The payglass area is coordinate 62, and every one of the eleven pages gets the same
            // background texture.
            m_pPaychartObject.SetPayglassDrawRect(assetMap.QuickHitProCoordLoader.GetRect(62));
            
            PhantomTexture pt = assetMap.Textures[71]; //paytable gradient
            for (int pageNumber = 0; pageNumber < NumberOfHelpPages; pageNumber++)
            {
                m_pPaychartObject.AddPaychartPage(pt);
            }
        }
        
    	#endregion
    	
    	#region Event Handlers
    	/// <summary>
    	/// Handle the payglassButtonClicked event
    	/// </summary>
    	/// <param name="e">  The SlotEvent sent </param>
    	public override void HandleNextPaychart(SlotEvent e) {
    		// All four paychart handlers only play sound 45.
    		assetMap.Sounds[45].Play();
    	}

    	/// <summary>
    	/// Handle the payglassButtonClicked event
    	/// </summary>
    	/// <param name="e">  The SlotEvent sent </param>
    	public override void HandlePreviousPaychart(SlotEvent e) {
    		assetMap.Sounds[45].Play();
    	}

    	/// <summary>
    	/// Handle the payglassButtonClicked event
    	/// </summary>
    	/// <param name="e">  The SlotEvent sent </param>
    	public override void HandleReturnToGamePaychart(SlotEvent e) {
    		assetMap.Sounds[45].Play();
    	}
    	/// <summary>
    	/// Handles the player request open paychart event.
    	/// </summary>
    	public void HandleOpenPaycharts(SlotEvent e) {
    		assetMap.Sounds[45].Play();
    	}

    	/// <summary>
    	/// Add all the listeners the slot object responds to
    	/// </summary>
    	public override void AddSlotEventListeners() {
    		base.AddSlotEventListeners();

    		// Both listeners must be removed with the same delegates in RemoveSlotEventListeners,
    		// as below.
    		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_PAYGLASS_EXTERNAL, HandleOpenPaycharts);
    		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SHOW_WINNING_LINE, HandleShowWinningLine);
    	}


    	/// <summary>
    	/// Remove all the listeners the slot object responds to
    	/// </summary>
    	public override void RemoveSlotEventListeners() {
    		base.RemoveSlotEventListeners();
    	
    		SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.REQUEST_PAYGLASS_EXTERNAL, HandleOpenPaycharts);
    		SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SHOW_WINNING_LINE, HandleShowWinningLine);
    	}
    	#endregion
        
        #region Sprites
        public override void InitPhantomTextures() 
        {
            // Textures 54 and 55 are used as the base and free-spin reel plates.
            this.reelPlateDrawable = assetMap.Textures[54];
    		this.freeSpinReelPlateDrawable = assetMap.Textures[55];
        }

        public override void InitPhantomSprites()
        {
            // Base sprites come first. The frame and free-spin plate are built before
            // InitializePickem because the controller receives both. The free-spin plate starts at
            // fade level 0.
            base.InitPhantomSprites();
            
            reelFrameSprite = new PhantomSprite();
            reelFrameSprite.CreateFromPhantomTexture(assetMap.Textures[69]);
            reelFrameSprite.SetMidPosition(midPoints[1]);
        	
        	freeSpinReelPlateSprite = new PhantomSprite();
        	freeSpinReelPlateSprite.SetMidPosition(midPoints[0]);
        	freeSpinReelPlateSprite.SetFadeLevel(0);
            
            InitializeSymbolParticles();	
            InitializePickem();
            InitializeTallyScreen();
            
            freeSpinOutParticleSprite = new PhantomSprite();
            freeSpinOutParticleSprite.CreateFromParticleSystem(assetMap.Particles[6]);
            freeSpinOutParticleSprite.SetMidPositionXY(0.5f, 0.5f);
            
            // Three copies of composition 17, each cloned so they animate separately, starting at
            // fade level 0.
            for(int iIndex = 0; iIndex < bonusSprites.Length; iIndex++)
    		{
    			bonusSprites[iIndex] = new PhantomSprite();
    			bonusSprites[iIndex].CreateFromAnimatingTileMap(assetMap.AECompositions[17].Clone());
    			bonusSprites[iIndex].SetFadeLevel(0.0f);
    		}
            
            for (int iReel = 0; iReel < pSprites_ClumpScatterAnticipations.Length; ++iReel)
    		{
    			// Array length comes from GetNumberOfFeverParticlesToCreateAtReel, so reels 0 and
    			// 4 get no sprites and the inner loop skips them.
    			pSprites_ClumpScatterAnticipations[iReel] = new PhantomSprite[GetNumberOfFeverParticlesToCreateAtReel(iReel)];

    			for (int iIndex = 0; iIndex < pSprites_ClumpScatterAnticipations[iReel].Length; ++iIndex)
    			{
    				pSprites_ClumpScatterAnticipations[iReel][iIndex] = new PhantomSprite();
    				
    				pSprites_ClumpScatterAnticipations[iReel][iIndex].CreateFromParticleSystem(GetParticleForAnticipation(iReel, iIndex));
    				pSprites_ClumpScatterAnticipations[iReel][iIndex].SetMidPosition(GetMidPointForAnticipation(iReel, iIndex));
    				pSprites_ClumpScatterAnticipations[iReel][iIndex].SetFadeLevel(0.0f);
    			}
    		}
            
        }
    	
        NewPhantomParticleSystem GetParticleForAnticipation(int iReel, int iLeftOrRight)
		{
			// Two particle systems per reel, counted from reel 1: index = (iReel - 1) * 2 + side,
			// so reel 1 left is 0 and reel 3 right is 5. It is only called for reels 1 to 3.
			int index = (iReel - 1) * 2 + iLeftOrRight;
			return assetMap.AnticipationParticles[index];
		}
		PhantomPoint GetMidPointForAnticipation(int iReel, int iLeftOrRight)
		{
			PhantomPoint ptLeft = new PhantomPoint();
			// The left side of reel r uses midPoints[7 + r] and the right side midPoints[8 + r],
			// so reel 2 gets 9 and 10 and neighbouring reels share a point. Reels outside 1 to 3
			// would throw KeyNotFoundException.
			Dictionary<int, PhantomPoint> ptsLeft = 
				new Dictionary<int, PhantomPoint> {
					{ 1, midPoints[8] },
					{ 2, midPoints[9] },
					{ 3, midPoints[10] },
				};

			Dictionary<int, PhantomPoint> ptsRight = 
				new Dictionary<int, PhantomPoint> {
					{ 1, midPoints[9] },
					{ 2, midPoints[10] },
					{ 3, midPoints[11] },
				};

			if (iLeftOrRight == 0)
			{
				ptLeft = ptsLeft[iReel];
			}
			else
			{
				ptLeft = ptsRight[iReel];
			}

			return ptLeft;
		}
		int GetNumberOfFeverParticlesToCreateAtReel(int iReel)
		{
			// Only reels 1, 2 and 3 get anticipation particles, two each; every other reel gets
			// none.
			switch (iReel)
			{
			case 1:
			case 2:
			case 3:
				return 2;

			default:
				return 0;
			}
		}
        private void InitializeTallyScreen()
        {
            // Builds four full-screen tally animations keyed by winningRound, all at fade level 0,
            // plus the text sprite at coordinate 61 that the accumulator writes into and a
            // background particle system.
            PhantomSprite slotTallyScreen = new PhantomSprite();
            slotTallyScreen.CreateFromAnimatingTileMap(assetMap.AECompositions[30].Clone());
            slotTallyScreen.SetMidPositionXY(0.5f, 0.5f);
            slotTallyScreen.SetFadeLevel(0);
            tallyScreen.Add(0, slotTallyScreen);
            
            PhantomSprite slotTallyScreenx2 = new PhantomSprite();
            slotTallyScreenx2.CreateFromAnimatingTileMap(assetMap.AECompositions[27].Clone());
            slotTallyScreenx2.SetMidPositionXY(0.5f, 0.5f);
            slotTallyScreenx2.SetFadeLevel(0);
            tallyScreen.Add(1, slotTallyScreenx2);
            
            PhantomSprite slotTallyScreenLockingWild = new PhantomSprite();
            slotTallyScreenLockingWild.CreateFromAnimatingTileMap(assetMap.AECompositions[21].Clone());
            slotTallyScreenLockingWild.SetMidPositionXY(0.5f, 0.5f);
            slotTallyScreenLockingWild.SetFadeLevel(0);
            tallyScreen.Add(2, slotTallyScreenLockingWild);
            
            PhantomSprite slotTallyScreenFever = new PhantomSprite();
            slotTallyScreenFever.CreateFromAnimatingTileMap(assetMap.AECompositions[24].Clone());
            slotTallyScreenFever.SetMidPositionXY(0.5f, 0.5f);
            slotTallyScreenFever.SetFadeLevel(0);
            tallyScreen.Add(3, slotTallyScreenFever);
            
            tallyFontSprite = new PhantomSprite();
            tallyFontSprite.CreateFromText(string.Empty, assetMap.TallyFont);
            tallyFontSprite.SetMidPosition(midPoints[61]);
            tallyFontSprite.SetDrawWithinWidth(rects[61].w);
            tallyFontSprite.SetFadeLevel(0);
            tallyAccumulator = new CreditAccumulator(tallyFontSprite);
            tallyAccumulator.SetUsesAbbreviatedMoneyString(true);
            
            tallyBackgroundSprite = new PhantomSprite();
            tallyBackgroundSprite.CreateFromParticleSystem(assetMap.Particles[5]);
            tallyBackgroundSprite.SetMidPositionXY(0.5f, 0.5f);
        }
        
        private void InitializePickem()
        {
        	HydraPhantomButtonPalette btnPalette = new HydraPhantomButtonPalette();
            int index = 0;
            // One enabled button per pick rectangle, with event ids 0 to 19 in rectangle order.
            foreach (PhantomRect bg in pickemRects) {
                HydraPhantomButton pickButton = new HydraPhantomButton( bg, bg.Center(), null, null, null, null );
                pickButton.SetEnabled(true);
                pickButton.SetEventID(index);
                index++;
                btnPalette.AddButton( pickButton, false );
            }
            
            // Coordinates 12 to 15 are passed to the controller as hold-button hit areas.
            PhantomRect[] hitTestHoldButtons = {
    			coordLoader.GetRect(12),
    			coordLoader.GetRect(13),
    			coordLoader.GetRect(14),
    			coordLoader.GetRect(15)
    		};

            // The controller gets the plates, frame, reel sets, pick rectangles and shared
            // transform; HydraPickemBonus wraps it together with the button palette.
            controller = new QuickHitProPickemMediaController(spriteReelPlate, freeSpinReelPlateSprite, assetMap, midPoints, reelFrameSprite, 
                                                               pListReelSets, pickemRects, hitTestHoldButtons, renderTransform);
            pickemBonus = new HydraPickemBonus(controller, btnPalette, false, false);
        }
        
        public override void InitPhantomSamples()
        {
            base.InitPhantomSamples();
            
            // All three dictionaries are keyed by winningRound and read in InitTransInBonus.
            freeSpinRoundMusic.Add(0, assetMap.Sounds[30]);
            freeSpinRoundMusic.Add(1, assetMap.Sounds[30]);
            freeSpinRoundMusic.Add(2, assetMap.Sounds[33]);
            freeSpinRoundMusic.Add(3, assetMap.Sounds[36]);
            
            freeSpinBangup.Add(0, assetMap.Sounds[31]);
            freeSpinBangup.Add(1, assetMap.Sounds[31]);
            freeSpinBangup.Add(2, assetMap.Sounds[34]);
            freeSpinBangup.Add(3, assetMap.Sounds[37]);
            
            freeSpinStinger.Add(0, assetMap.Sounds[32]);
            freeSpinStinger.Add(1, assetMap.Sounds[32]);
            freeSpinStinger.Add(2, assetMap.Sounds[35]);
            freeSpinStinger.Add(3, assetMap.Sounds[35]);
            
            passBySample = new PhantomSample[]
            {
                assetMap.Sounds[39],
                assetMap.Sounds[40],
                assetMap.Sounds[41],
            };
        }
        
        void InitializeSymbolParticles()
        {
            // Builds 12 x 20 particle sprites: the first index is the symbol type and the second
            // is the symbol's position in a winning line, as used in
            // StartParticleAnimationForWinningSymbols.
            for(int symbolId = 0; symbolId < 12; symbolId++)
            {
                PhantomSprite[] sprites = new PhantomSprite[20];
                for (int index = 0; index < sprites.Length; index++)
                {
                    sprites[index] = new PhantomSprite();
                    sprites[index].CreateFromParticleSystem(assetMap.SymbolParticles[symbolId][index]);				
                }
                particleSprites.Add(symbolId, sprites);
            }
        }
        
        /// <summary>
        ///  Game console update.
        /// </summary>
        public override void UpdateGame() 
        {
        	// Advances every animated sprite each frame. The return to the main reel set happens
        	// here only after InitTransOutBonus set isTransitionFromTallyScreen and the timer
        	// action it queued has finished; five-of-a-kind is then rechecked against the newly
        	// active main set.
        	base.UpdateGame();
            
            reelFrameSprite.Update();
            
            dummyFadeSprite.Update();
        	dummySoundSprite.Update();
        	dummyTimerSprite.Update();
        	
        	if(pickemBonus != null)
        	{
        		pickemBonus.Update();
        	}
        	
        	UpdateSprites(tallyScreen.Values);
        	tallyFontSprite.Update();
        	tallyBackgroundSprite.Update();
        	freeSpinOutParticleSprite.Update();
        	UpdateSprites(lockedWildSprites);
        	
        	foreach(PhantomSprite[] psp in pSprites_ClumpScatterAnticipations)
        	{
        		UpdateSprites(psp);
        	}
        	
        	freeSpinReelPlateSprite.Update();
        	// Reel sets are switched only once dummyTimerSprite is idle, so the fade-outs queued
        	// with the timer can play before the main set reappears.
        	if(isTransitionFromTallyScreen && dummyTimerSprite.ActionsComplete())
        	{
        		SetActiveReelSetToMain();
        		CheckToPlayFiveOfAKind();
        		isTransitionFromTallyScreen = false;
        	}
        }
        
        void UpdateSprites(IEnumerable<PhantomSprite> sprites)
        {
        	foreach(PhantomSprite spr in sprites)
        	{
                    
        		// Null entries are skipped because lockedWildSprites slots stay null until
        		// UpdateLockingWildSymbols creates them.
        		if(spr != null)
        		{
        			spr.Update();
        		}
        	}
        }

        public override void RenderBonusRound() 
        {
            // Bonus rounds draw the normal game layers; pick'em and tally visuals come from
            // RenderGameOverlay.
            RenderGameLayers();
        }
        
        public override void RenderGameOverlay()
        {
        	if(pickemBonus != null)
        	{
        		// Drawing order is pick'em, tally background, tally animations, tally text, then
        		// the free-spin exit particles, so each later item draws on top.
        		pickemBonus.Draw();
        	}
        	
        	tallyBackgroundSprite.Draw();
        	
        	DrawSprites(tallyScreen.Values);
        	
        	tallyFontSprite.Draw();
        	
        	freeSpinOutParticleSprite.Draw();
        }
        
        void DrawSprites(IEnumerable<PhantomSprite> sprites)
        {
        	foreach(PhantomSprite spr in sprites)
        	{
        		if(spr != null)
        		{
        			spr.Draw();
        		}
        	}
        }
        
        public override void RenderReelPlateLayer()
        {
        	// The free-spin plate is drawn over the base plate and the frame over both.
        	base.RenderReelPlateLayer();
        	
        	freeSpinReelPlateSprite.Draw();
        	reelFrameSprite.Draw();
        }
        
        public override void RenderSymbolsLayer() 
        {
            // Symbol particles are drawn before the symbols so they appear beneath them.
            RenderSymbolParticles();
            base.RenderSymbolsLayer();
        }
        
        public override void RenderSymbolOverlayLayer()
        {
        	// Wild particles (symbols 0 and 1) are drawn above symbols except on the locking set,
        	// and scatter particles (11) only on the fever set. The base overlay, locked wild
        	// sprites and anticipation particles follow, each particle clipped to a symbol-sized
        	// rectangle.
        	float width = rects[2].w;
        	float height = rects[2].h;
        	
        	HydraReelSet activeReelSet = GetActiveReelSet();
        	int reelSetId = activeReelSet.GetReelSetID();
        	
        	if(reelSetId != 3)
        	{
        		SetClipRectForParticle(particleSprites[0], width, height);
        		SetClipRectForParticle(particleSprites[1], width, height);
        	}
        	
        	if(reelSetId == 2)//Fever
        	{
        		SetClipRectForParticle(particleSprites[11], width, height);
        	}
        	
            base.RenderSymbolOverlayLayer();
            DrawSprites(lockedWildSprites);
            
            foreach(PhantomSprite[] psp in pSprites_ClumpScatterAnticipations)
            {
                SetClipRectForParticle(psp, width, height);
            }
        }
    	
    	private void SetClipRectForParticle(PhantomSprite[] sprites, float width, float height)
    	{
    		// Each sprite gets its own clip rectangle centered on it and sized by coordinate 2's
    		// width and height. Sprites are also updated here, so these particles advance as they
    		// draw. The clip is unset after each draw so later drawing is not clipped.
    		foreach(PhantomSprite sprite in sprites)
            {
                float midPositionX = sprite.GetMidPosition().x;
                float midPositionY = sprite.GetMidPosition().y;
                
                PhantomRect rect = rects[7].CreateRectFromCenterCoord(midPositionX, midPositionY, width, height);
                DrawUtils.SetClipRect(rect);
                sprite.Update();
                sprite.Draw();
                DrawUtils.UnSetClipRect();
            }
    	}
        
        private void RenderSymbolParticles()
        {
        	// The under-symbol pass draws every symbol type's particles except 0 and 11, with the
        	// same per-sprite clipping.
        	float width = rects[2].w;
        	float height = rects[2].h;
        	
        	foreach(KeyValuePair<int, PhantomSprite[]> entry in particleSprites)
        	{    		
        		if((entry.Key == 0) || (entry.Key == 11))
        		{
        			continue;
        		}
        		
        		foreach(PhantomSprite sprite in entry.Value)
        		{
        			float midPositionX = sprite.GetMidPosition().x;
                    float midPositionY = sprite.GetMidPosition().y;
                    
                    PhantomRect rect = rects[7].CreateRectFromCenterCoord(midPositionX, midPositionY, width, height);
                    DrawUtils.SetClipRect(rect);
        			sprite.Update();
        			sprite.Draw();
                    DrawUtils.UnSetClipRect();
        		}
        	}
        }
        #endregion
        
        public override void InitCelebrations()
        {
            // The celebration manager gets two particle systems, a composition and four sounds.
            // Threshold 1 is set to 10 and threshold 2 to 25.
            pSlotCelebrationManager = new QuickHitProBGFGFCelebrations(m_bShowAsCash, assetMap.Particles[2], assetMap.Sounds[23], assetMap.Particles[1], assetMap.AECompositions[16], assetMap.Sounds[5], assetMap.Sounds[42], assetMap.Sounds[43]);
            pSlotCelebrationManager.SetThreshold(1, 10);
            pSlotCelebrationManager.SetThreshold(2, 25);
            
            // Nine bangup sounds; the eighteen durations below come in nine pairs of equal values,
            // in milliseconds.
            PhantomSample[] bangUpSounds =
            {
				assetMap.Sounds[11],
                assetMap.Sounds[12],
                assetMap.Sounds[13],
                assetMap.Sounds[14],
                assetMap.Sounds[15],
                assetMap.Sounds[16],
                assetMap.Sounds[17],
                assetMap.Sounds[18],
                assetMap.Sounds[19]
            };
            pSlotCelebrationManager.InitBaseSamples(bangUpSounds, null);
    
            float[] bangupDurations = 
			{
	            669.000000f, 	669.000000f,	2611.000000f,	2611.000000f,
	            3215.000000f,	3215.000000f,	5090.000000f,	5090.000000f,
	            10178.000000f,	10178.000000f,	23035.000000f, 	23035.000000f, 
	            33742.000000f , 33742.000000f, 	76606.000000f,	76606.000000f,
	            184000.000000f,	184000.000000f
            };
            pSlotCelebrationManager.SetWinAmountsAndCountupDurations(null, bangupDurations);
            pSlotCelebrationManager.SetPlayTrailingAudioForBangups(true);
            pSlotCelebrationManager.SetBangupFadeOutDuration(500f);
            pSlotCelebrationManager.InitCelebrationCountupFont(assetMap.TallyFont, rects[61]);
            pSlotCelebrationManager.AddMainParticleSystem(assetMap.Particles[8], 1);
            pSlotCelebrationManager.AddMainParticleSystem(assetMap.Particles[7], 2);
        }
    	
    	#region Listeners
        public override void HandleReelLandedEvent(int reelSetID, int reelID)
        {
            // Called for every reel that lands, through the delegate wired in
            // SettingUpReelSetVariables. In every case it stops the next reel afterwards, so the
            // reels stop one after another.
            const int rState = 60;

            bool isLastReel =  reelID == pListReelSets[reelSetID].GetNumberOfReels() - 1;
    		
    		HydraSlotReel currentReel = pListReelSets[reelSetID].GetHydraSlotReel(reelID);
			
    		if(reelSetID == 0)// Main Reel Set
            {
    			// The count is updated before the switch, so it already includes this reel.
    			CalculateNumberOfBonusSymbols(reelSetID, reelID);
    			if(numberOfBonusSymbols > 0)
                {
                    HydraSymbol bonusSymbol = GetBonusSymbol(currentReel);
    				// When the running count n lands on reel n (1, 2 or 3), sound 6 + n plays, the
    				// bonus symbol animates and bonus sprite n - 1 moves onto it. With bonuses on
    				// reels 1, 2 and 3 only, the counts 1, 2, 3 match the reel ids. A bonus on
    				// reel 0 makes the count 1 at reel 0, so later counts no longer match their
    				// reels and nothing plays. A fourth bonus symbol in one spin throws.
    				switch(numberOfBonusSymbols)
    				{
    					case 1:
    						if(reelID == 1)
    						{
    							assetMap.Sounds[7].Play();
    						
    							bonusSymbol.StartAnimation(WinningLineTypes.NORMAL_PAYLINE);
                                PhantomPoint midPosition = GetBonusSymbolMidPosition(currentReel, bonusSymbol);
                                bonusSprites[numberOfBonusSymbols - 1].SetMidPosition(midPosition);
                            
                                bonusSymbols[numberOfBonusSymbols - 1] = bonusSymbol;
    						}
    						break;
    					
    					case 2:
    						if(reelID == 2)
    						{
    							assetMap.Sounds[8].Play();
    						
    							bonusSymbol.StartAnimation(WinningLineTypes.NORMAL_PAYLINE);
                                PhantomPoint midPosition = GetBonusSymbolMidPosition(currentReel, bonusSymbol);
                                bonusSprites[numberOfBonusSymbols - 1].SetMidPosition(midPosition);
                            
                                bonusSymbols[numberOfBonusSymbols - 1] = bonusSymbol;
    						}
    						break;
    					
    					case 3:
    						if(reelID == 3)
    						{
    							assetMap.Sounds[9].Play();
    						
    							bonusSymbol.StartAnimation(WinningLineTypes.NORMAL_PAYLINE);
                                PhantomPoint midPosition = GetBonusSymbolMidPosition(currentReel, bonusSymbol);
                                bonusSprites[numberOfBonusSymbols - 1].SetMidPosition(midPosition);
                            
                                bonusSymbols[numberOfBonusSymbols - 1] = bonusSymbol;
    						}
    						break;
    					
    					default:
    						throw new Exception("Should never see more than three bonus symbols, anticipation 4 doesn't exist");
    				}
                }
            }
            else if(reelSetID == 3) // Locking Wild set
            {
    			// On the locking-wild set, every visible wild on the landed reel is recorded.
    			AddLockingSymboLocation(reelSetID, reelID);
            }
    		
            if(!isLastReel)
            {
                // Only the next reel is stopped here, so the whole set stops in sequence from reel
                // 0.
                pListReelSets[reelSetID].StopReel(reelID + 1, rState);
            }
        }
    	
    	private PhantomPoint GetBonusSymbolMidPosition(HydraSlotReel reel, HydraSymbol symbol)
        {
            // Returns the center of the first visible row, 1 to 4, that holds this exact symbol
            // object, and throws when the symbol is not on those rows.
            for(int row = 1; row <= VisibleRows; row++)
            {
                HydraSymbol currentSymbol = reel.GetReelSymbol(row);
                if(currentSymbol == symbol)
                {
                    return reel.GetSymbolMidPosition(row);
                    
                }
            }
            
            throw new Exception ("Should not get here when searching for bonus symbol");
        }
    	
    	private void AddLockingSymboLocation(int reelSetID, int reelID)
    	{
            HydraSlotReel currentReel = pListReelSets[reelSetID].GetHydraSlotReel(reelID);
            // A wild landing on a new cell animates, plays sound 38 and is recorded. A wild on a
            // cell already recorded has its animation turned off so it does not play again.
            for(int row = 1; row <= VisibleRows; row++)
            {
                HydraSymbol currentSymbol = currentReel.GetReelSymbol(row);
                if(currentSymbol.SymbolIsWild())
                {
                    SlotSymbolPosition curSlotSymbolPosition = new SlotSymbolPosition(reelID, row);
                    if(!lockingWildLocations.Contains(curSlotSymbolPosition))
                    {
    					currentSymbol.StartAnimation(WinningLineTypes.NORMAL_PAYLINE);
    					assetMap.Sounds[38].Play();
                        lockingWildLocations.Add(curSlotSymbolPosition);
                    }
                    else
                    {
                        currentSymbol.SetAnimationEnabled(false);
                    }
                }
            }
    	}
		
    	private HydraSymbol GetBonusSymbol(HydraSlotReel reel)
        {
            HydraSymbol symbol = null;
            // Returns the first visible bonus symbol that is not a scatter, which means symbol 10
            // because 11 is the only scatter, or null when the reel shows none.
            for(int row = 1; row <= VisibleRows; row++)
            {
                HydraSymbol currentSymbol = reel.GetReelSymbol(row);
                if(currentSymbol.IsBonusSymbol() && !currentSymbol.IsScatterSymbol())
                {
                    symbol = currentSymbol;
                    return symbol;
                }
            }
            return symbol;
        }

    	
        private void CalculateNumberOfBonusSymbols(int reelSetID, int reelID)
        {
            const int BonusSymbol = 10;
            // Adds the number of symbol 10 found on the landed reel.
            numberOfBonusSymbols += GetNumberOfSymbolsOnReel(reelSetID, reelID, BonusSymbol);
        }
        
        protected override void HandleShowWinningLine(SlotEvent e)
        {
            // Each time a winning line is shown, every particle is killed first, then render flags
            // and particles are set for just this line.
            KillWinningLineParticles();
            
            WinningLineInfo winningLineInfo = GetWinningLineInfo(e);
            PhantomArrayList<HydraSymbol> symbols = winningLineInfo.GetSymbolsInPayline();
            int numberOfWinningSymbols = winningLineInfo.winningSymbolCount;
            
            SetWildSymbolsBehavior(symbols, numberOfWinningSymbols);
            StartParticleAnimationForWinningSymbols(numberOfWinningSymbols, symbols);
		}
        
        private void SetWildSymbolsBehavior(PhantomArrayList<HydraSymbol> symbols, int numberOfWinningSymbols)
        {
        	// Every visible symbol of the active set gets render behavior (false, false) first,
        	// then the line's winning symbols get (true, true). The order matters: reversing the
        	// two loops would undo the winners' setting.
        	HydraReelSet reelSet = GetActiveReelSet();
        	int numberOfReels = reelSet.GetNumberOfReels();
        	for(int reelId = 0; reelId < numberOfReels; reelId++)
        	{
        		HydraSlotReel reel = reelSet.GetHydraSlotReel(reelId);
        		int visibleRows = reelSet.GetNumberOfVisibleRowsForReel(reelId);
        		for(int row = 0; row < visibleRows; row++)
        		{
        			HydraSymbol symbol = reel.GetReelSymbol(row);
        			symbol.SetRenderBehavior(false, false);
        		}
        	}
        	
        	for (int index = 0; index < numberOfWinningSymbols; index++)
            {
                HydraSymbol symbol = symbols.At(index);
                symbol.SetRenderBehavior(true, true);
            }
        }
        
    	private bool IsFiveOfAKind(int numberOfWinningSymbols, WinningLineTypes winningLineType, PhantomArrayList<HydraSymbol> symbols)
    	{
            const WinningLineTypes NormalPayline = WinningLineTypes.NORMAL_PAYLINE;
            const int NumberRequiredForFiveOfAKind = 5;
            const int SyumbolSeven = 0;
            const int WildNumber = 1;
    		// True only for a normal payline with exactly five winning symbols that all match one
    		// reference id or are wild. The reference is the first symbol's id, replaced through
    		// CheckForNonWild when it equals the skipped id (0 outside free spins, 1 during them).
    		if((winningLineType != NormalPayline) || (numberOfWinningSymbols != NumberRequiredForFiveOfAKind))
    		{
    			return false;
    		}
            
    		int symbolId = symbols.At(0).GetIndex();
    		if(!m_bDoingFreeSpins)
    		{
    			symbolId = CheckForNonWild(symbols, symbolId, SyumbolSeven);
    		}
            else
            {
                symbolId = CheckForNonWild(symbols, symbolId, WildNumber);
            }
            
            foreach(HydraSymbol symbol in symbols)
            {
                int symbolIndex = symbol.GetIndex();
                
                if((symbolIndex != symbolId) && !symbol.SymbolIsWild())
                {
                    return false;
                }
            }
            
            return true;
        }
        
        private int CheckForNonWild(PhantomArrayList<HydraSymbol> symbols, int symbolId, int wildId)
        {
            // When the first id equals wildId, it moves on to the first later id that differs; for
            // example ids [0, 0, 3, 3, 3] with wildId 0 give 3. If every id equals wildId the
            // result stays wildId.
            if(symbolId == wildId) {
                for(int index = 1; index < symbols.Size(); index++)
                {
                    if(symbolId == wildId)
                    {
                        symbolId = symbols.At(index).GetIndex();
                    }
                }
            }
            return symbolId;
        }
    	
    	
    	private void StartParticleAnimationForWinningSymbols(int numberOfWinningSymbols, PhantomArrayList<HydraSymbol> symbols)
    	{
        	// Nothing starts under insta spins. Otherwise each winning symbol starts the particle
        	// sprite for its type at its own position in the line, so repeated types use different
        	// sprites and positions must stay below 20.
        	if(bInstaSpinsEnabled)
        	{
        		return;
        	}
        	
        	float currentTimeMs = PhantomUtil.PhantomGetTimeMS();
        	for (int index = 0; index < numberOfWinningSymbols; index++)
            {
                HydraSymbol symbol = symbols.At(index);
                PhantomPoint midPosition = symbol.GetMidPosition();
                int symbolIndex = symbol.GetIndex();
                
                PhantomSprite particleSprite = particleSprites[symbolIndex][index];
                particleSprite.SetMidPosition(midPosition);
                particleSprite.QueueStartAnimation(currentTimeMs);
            }
    	}
        
        private WinningLineInfo GetWinningLineInfo(SlotEvent e)
        {
            // The event must be a SlotEventShowWinningLine; the line shown is the one at
            // currentShowingIndex.
            SlotEventShowWinningLine showWinningLineEvent = e as SlotEventShowWinningLine;
            PhantomArrayList<WinningLineInfo> winningLines = showWinningLineEvent.winningLines;
            int currentShowingIndex = showWinningLineEvent.currentShowingIndex;
            
            WinningLineInfo currentWinningLineInfo = winningLines.At(currentShowingIndex);
            return currentWinningLineInfo;
        }
        
        private void KillWinningLineParticles()
        {
            // Queues a kill on every particle sprite of every symbol type at the current time.
            float currentTimeMs = PhantomUtil.PhantomGetTimeMS();
            foreach(PhantomSprite[] spritesForSymbol in particleSprites.Values)
            {
                foreach(PhantomSprite sprite in spritesForSymbol)
                {
                    sprite.QueueKillParticles(currentTimeMs);
                }
            }
        }
    	#endregion
        
        protected override void ResetSpinBasedVariables() 
        {
            // Per-spin reset: clears the five-of-a-kind flag and bonus count, kills particles and
            // builds fresh cheat reel stops.
            base.ResetSpinBasedVariables();
    		startFiveOfAKind = false;
    		numberOfBonusSymbols = 0;
            
            KillWinningLineParticles();
    		GenerateCheatToTriggerFreeSpins();
    		
    		// Locked wild sprites are set to fade level 1 at each spin start, the opposite of the
    		// 0 that UpdateLockingWildSymbols sets after landing.
    		foreach(PhantomSprite sprite in lockedWildSprites)
    		{
    			if(sprite != null)
    			{
    				sprite.SetFadeLevel(1);
    			}
    		}
    		// Clearing these queues removes any hold or fade left over from the previous spin
    		// before PreventAnyAnticipationsOnStartOfSpin runs.
    		foreach(PhantomSprite[] sprites in pSprites_ClumpScatterAnticipations)
    		{
    			ClearAnticipationQueue(sprites);
    		}
        }
    	
    	private void ClearAnticipationQueue(PhantomSprite[] sprites)
    	{
    		foreach(PhantomSprite sprite in sprites)
    		{
    			sprite.ClearActionsQueue();
    		}
    	}
        
        /// <summary>
        /// Created in InitPostAssetVariables over indices 0 up to StoryBoardSound.Length, so it
        /// must exist before StartStoryboardMusic is first called.
        /// </summary>
        RandomWithoutRepeat storyBoardIndex;
        
        public override void StartStoryboardMusic( float fFadeInTime )
        {
            // Picks the next storyboard track from the non-repeating sequence before the base
            // method starts m_pSampleStoryBoardMusic.
            int index = storyBoardIndex.GetNextIndex();
            
            m_pSampleStoryBoardMusic = assetMap.StoryBoardSound[index];
            base.StartStoryboardMusic(fFadeInTime);
        }
        
        public override void StopStoryboardMusic( float fFadeOutTime )
        {
            const int SourceStopped = -1;
            const int FadeOutPriority = 8;
            // Fades out only if the track is playing, with stop value -1 and priority 8; the base
            // method is not called.
            if( m_pSampleStoryBoardMusic != null && m_pSampleStoryBoardMusic.IsPlaying(0) )
            {
                m_pSampleStoryBoardMusic.SetFadeOut( fFadeOutTime, SourceStopped, FadeOutPriority );
            }
        }
    	
    	#region Bonus
        protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
        	// Before payouts, a triggered bonus is queued, locked wilds are applied, and
        	// five-of-a-kind is checked.
        	InitializeBonusForMainReelSet(theQueue);
    		UpdateLockingWildSymbols();
    		CheckToPlayFiveOfAKind();
        }
    	
    	private void UpdateLockingWildSymbols()
    	{
    		const int LockingWild = 5;
    		const int BlankDrawable = 0;
    		
    		HydraReelSet reelSet = pListReelSets.At(3);
    		// Runs only during free spins with the locking-wild set active.
    		if(!m_bDoingFreeSpins || !reelSet.GetIsActive())
    		{
    			return;
    		}
    		
            // For recorded cell i, sprite i is created or reused at fade level 0 over the cell,
            // and the cell itself becomes symbol type 0, animated only by composition 5.
            for(int index = 0; index < lockingWildLocations.Size(); index++)
            {
                SlotSymbolPosition lockingWildPosition = lockingWildLocations.At(index);
                int currentReel = lockingWildPosition.reel;
                int currentSymbol = lockingWildPosition.row;
                
                if (lockedWildSprites[index] == null)
                {
                    PhantomSprite sprite = new PhantomSprite();
                    sprite.CreateFromAnimatingTileMap(assetMap.AECompositions[LockingWild].Clone());
                    sprite.SetMidPosition(reelSet.GetSymbolMidPosition(currentReel, currentSymbol));
                    sprite.SetFadeLevel(0.0f);
                    lockedWildSprites[index] = sprite;
                }
                else
                {
                    lockedWildSprites[index].SetFadeLevel(0.0f);
                }
                reelSet.SetSymbolType(currentReel, currentSymbol, BlankDrawable);
                HydraSymbol bonusSymbol = reelSet.GetHydraSymbolImage(currentReel, currentSymbol);
                bonusSymbol.ClearListOfAECompsAsSymbolsAnimations();
                bonusSymbol.SetAECompAsSymbolAnimation(assetMap.AECompositions[LockingWild]);
                bonusSymbol.SetRenderBehavior(false, true);
            }
    	}
    	
    	private void InitializeBonusForMainReelSet(PhantomArrayList<BonusInformation> theQueue)
    	{
    		const int BonusSymbols = 10;
    		HydraReelSet reelSet = pListReelSets.At(0);
            // Triggers when the main set is active and more than two symbol 10 are on its reels.
            // The pick'em is queued before free spins so winningRound is set before
            // InitTransInBonus reads it.
            if(reelSet.GetIsActive() && reelSet.GetTotalNumberOfSymbolsOnReels(BonusSymbols, true) > 2)
            {
                controller.SetBonusSprites(bonusSprites);
                controller.SetBonusSymbols(bonusSymbols);
                AddPickemBonusToQueue(theQueue);
                AddFreeSpinsBonusToQueue(theQueue);
            }
    	}
    	
        private HydraReelSet GetActiveReelSet()
        {
            // Returns the first active reel set in list order and throws if none is active, so
            // every switch must activate one set whenever it deactivates the others, as
            // SetActiveReelSetToMain and InitTransInBonus do.
            foreach(HydraReelSet reelSet in pListReelSets)
            {
                
                if(reelSet.GetIsActive())
                {
    				return reelSet;
                }
            }
    		throw new Exception("None of the reel sets are active");
        }
        
    	private void CheckToPlayFiveOfAKind()
    	{
    		HydraReelSet activeReelSet = GetActiveReelSet();
    		// Evaluates dummy paylines for the active set at the current total bet. It can only
    		// set the celebration flag to true; it never clears it here.
    		PhantomArrayList<WinningLineInfo> winningLines = activeReelSet.GetDummyPaylines(this.GetTotalBetAmount(false), m_iBetPerLine, m_bDoingFreeSpins);
    		
    		foreach(WinningLineInfo winningLine in winningLines)
    		{
    			PhantomArrayList<HydraSymbol> symbols = winningLine.GetSymbolsInPayline();
    		
    			int numberOfWinningSymbols = winningLine.winningSymbolCount;
    			WinningLineTypes winningLineType = winningLine.winningLineType;
    			if(IsFiveOfAKind(numberOfWinningSymbols, winningLineType, symbols))
    			{
    				startFiveOfAKind = true;
    				QuickHitProBGFGFCelebrations pSlotCelebrationManager = this.pSlotCelebrationManager as QuickHitProBGFGFCelebrations;
    				pSlotCelebrationManager.IsPlayingFiveOfAKind = 	startFiveOfAKind;
    			}
    		}
    	}
    	
        private bool IsAnySymbolWildOrSeven(PhantomArrayList<HydraSymbol> symbols)
        {
            foreach(HydraSymbol symbol in symbols)
            {
                int symbolId = symbol.GetIndex();
                if((symbolId != (int)QuickDrawSymbols.Seven) && (symbolId != (int)QuickDrawSymbols.Wild2x))
                {
                	return false;
                }
            }
            return true;
        }
    	
    	private bool IsSymbolWildOrSeven(int symbolId)
    	{
    		return (symbolId == (int)QuickDrawSymbols.Wild2x) 
    				|| (symbolId == (int)QuickDrawSymbols.Wild3x) 
    				|| (symbolId == (int)QuickDrawSymbols.Seven);
    	}
    	
        
    	protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
    	{
            // After a paid free spin when none remain, the tally (94) and then the transition-out
            // (93) are queued, in that order.
            if(m_bDoingFreeSpins && m_iNumberOfFreeSpins == 0)
    		{
    			AddTallyScreen(theQueue);
                AddFreeSpinTransOutToQueue(theQueue);
    		}
    	}
    	
    	private void AddTallyScreen(PhantomArrayList<BonusInformation> theQueue)
    	{
    		// Shows for 1000 ms and transitions out over 3000 ms, or 1 ms each under insta spins.
    		const int TallyScreen = 94;
           	BonusInformation freeSpinTallyScreen = new BonusInformation();
            freeSpinTallyScreen.bNeedsToShowPaylineInfo = false;
            freeSpinTallyScreen.bNeedToShowTriggeredText = true;
            freeSpinTallyScreen.eTaskType = BonusRoundTasks.BONUS;
            freeSpinTallyScreen.fTimeToShowTriggered = bInstaSpinsEnabled ? 1 : 1000;
            freeSpinTallyScreen.fTimeToTransitionOutOf = bInstaSpinsEnabled ? 1 : 3000;
            freeSpinTallyScreen.iUniqueID = TallyScreen;
            AddBonusToQueue(freeSpinTallyScreen, theQueue);
    	}
        
        private void AddFreeSpinTransOutToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            // Transition-out entry: shown immediately, 3000 ms out, or 1 ms under insta spins.
            const int FreeSpinOutBonus = 93;
            BonusInformation freeSpinTransOut = new BonusInformation();
            freeSpinTransOut.bNeedsToShowPaylineInfo = false;
            freeSpinTransOut.bNeedToShowTriggeredText = true;
            freeSpinTransOut.eTaskType = BonusRoundTasks.BONUS;
            freeSpinTransOut.fTimeToShowTriggered = 0;
            freeSpinTransOut.fTimeToTransitionOutOf = bInstaSpinsEnabled ? 1 : 3000;
            freeSpinTransOut.iUniqueID = FreeSpinOutBonus;
            AddBonusToQueue(freeSpinTransOut, theQueue);
        }
    	
    	public override float GetTransitionIntoFreeSpinsFadeDuration()
    	{
    		// Both free-spin transition durations are in milliseconds.
    		return 4500f;
    	}

        protected override float GetTransitionOutOfFreeSpinModeDuration()
        {
            return 4000f;
        }

        private void AddFreeSpinsBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
    	{
            const BonusRoundTasks freeSpins = BonusRoundTasks.FREE_SPINS;
            const int FreeSpinID = 91;
            const WinningLineTypes bonus = WinningLineTypes.BONUS;

    		// The free-spin entry uses the math model's initial count for argument 3 and its own
    		// payout task queue. It holds the transition-in (92), adds a trigger pay line to the
    		// main set and builds its bonus line from reel set 0.
    		BonusInformation initFreeSpins = new BonusInformation();
            initFreeSpins.bNeedsToShowPaylineInfo = true;
            initFreeSpins.bNeedToShowTriggeredText = true;
            initFreeSpins.eTaskType = freeSpins;
            initFreeSpins.fTimeToShowTriggered = 0;
            initFreeSpins.fTimeToTransitionOutOf = 0;
            initFreeSpins.iFreeSpinCount = mathModel.GetNumberOfInitialFreeSpins(3);
            initFreeSpins.iUniqueID = FreeSpinID;
            initFreeSpins.m_bUsePayoutTaskQueue = true;
            initFreeSpins.line.winningLineType = bonus;
            SetTriggerWinningLines(initFreeSpins);
    		const int TestReelSet = 0;
    		SetWinningLinesForBonus(initFreeSpins, TestReelSet);
            AddTransInFreeSpinToQueue(initFreeSpins.m_TaskQueue);
            AddBonusToQueue(initFreeSpins, theQueue);
    	}
    	
    	private void SetTriggerWinningLines(BonusInformation freeSpins)
        {
            const int dualTrigger = 2;
            const WinningLineTypes specificSymbols = WinningLineTypes.SPECIFIC_SYMBOLS;
            
    		// Builds a pay line worth twice the total bet from the first bonus-flagged symbol (10
    		// or 11) on each main reel; a total bet of 50 gives creditsWon 100. symbols.At(0)
    		// needs at least one match, which holds because this runs only after three bonus
    		// symbols.
    		PhantomArrayList<HydraSymbol> symbols = new PhantomArrayList<HydraSymbol>();

    		WinningLineInfo triggerPaylineInfo = new WinningLineInfo();
    		long betAmount = GetTotalBetAmount(false) * dualTrigger;

    		HydraReelSet mainReelSet = pListReelSets.At(0);
    		for(int r = 0; r < mainReelSet.GetNumberOfReels(); ++r)
            {
                for(int l = 1; l <= mainReelSet.GetNumberOfVisibleRowsForReel(r); ++l)
    			{
                    HydraSymbol currSymbol= mainReelSet.GetHydraSymbolImage(r,l);
    				if(currSymbol.IsBonusSymbol())
    				{
    					symbols.Add(currSymbol);
    					break;
    				}
    			}
            }
    		//has to be a bonus symbol to satisfy bonus amount of three to trigger bonuses.	
    	
    		foreach(HydraSymbol symbol in symbols)
            {
                int symbolId = symbol.GetIndex();
                triggerPaylineInfo.AddWinningSymbol(symbolId);
            }

    		triggerPaylineInfo.SetSymbolsInPayline(symbols);
            triggerPaylineInfo.creditsWon = betAmount;
            triggerPaylineInfo.winningLineType = specificSymbols;
            triggerPaylineInfo.text = "Trigger Pays: " + HydraUtil.GetMoneyStringFromPennies(betAmount, true, (m_iBetPerLine >= 100), false); 
            triggerPaylineInfo.SetWinningHydraSymbol(symbols.At(0));
            
    		
            mainReelSet.AddWinningLine(triggerPaylineInfo);
        }
    	
    	private void AddTransInFreeSpinToQueue(PhantomArrayList<BonusInformation> theQueue)
    	{
    		const int TransInFreeSpinQueue = 92;
            
            // Transition-in entry: 4000 ms out, or 1 ms under insta spins.
            BonusInformation transInFreeQueue = new BonusInformation();
            transInFreeQueue.bNeedsToShowPaylineInfo = false;
            transInFreeQueue.bNeedToShowTriggeredText = true;
            transInFreeQueue.eTaskType = BonusRoundTasks.BONUS;
            transInFreeQueue.fTimeToShowTriggered = 0;
            transInFreeQueue.fTimeToTransitionOutOf = bInstaSpinsEnabled ? 1 : 4000;
            transInFreeQueue.iUniqueID = TransInFreeSpinQueue;
            AddBonusToQueue(transInFreeQueue, theQueue);
    	}
        
        private void SetWinningLinesForBonus(BonusInformation pBonusInfo, int iSetID)
        {
            const WinningLineTypes specificSymbols = WinningLineTypes.SPECIFIC_SYMBOLS;
    		// Same scan as the trigger line: each reel's first bonus-flagged symbol becomes a
    		// symbol of interest, so winningSymbolCount is the number of reels showing one.
    		PhantomArrayList<HydraSymbol> PaylineMap = new PhantomArrayList<HydraSymbol>();
    		
            HydraSymbol currSymbol = null;
            HydraReelSet actualSet = pListReelSets.At(iSetID);
            WinningLineInfo winningLineInfo = new WinningLineInfo();
            winningLineInfo.winningLineType = specificSymbols;
    		
    		int iReel, iRow;
            for (iReel = 0; iReel < actualSet.GetNumberOfReels(); iReel++)
            {
                for (iRow = 1; iRow <= actualSet.GetNumberOfVisibleRowsForReel(iReel); iRow++)
                {
                    currSymbol = actualSet.GetHydraSymbolImage(iReel, iRow);
                    
                    //only iterate through bonus symbols once
                    if (currSymbol.IsBonusSymbol() )
    				{
                        winningLineInfo.AddSymbolOfInterest(iReel, iRow);
                        winningLineInfo.SetWinningHydraSymbol(currSymbol);
                        PaylineMap.Add(currSymbol);
                        break; 
                    }
                }
            }
            
    		winningLineInfo.winningSymbolCount = PaylineMap.Size();
            winningLineInfo.SetSymbolsInPayline(PaylineMap);
    		
    		// The line is added to the reel set only when the bonus shows payline info, but it is
    		// always stored as pBonusInfo.line, replacing the line it had.
    		if(pBonusInfo.bNeedsToShowPaylineInfo)
    		{
    			actualSet.AddWinningLine(winningLineInfo);
    		}

            pBonusInfo.line = winningLineInfo;
            
        }
    	
    	private void AddPickemBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
    	{
            const BonusRoundTasks bonus = BonusRoundTasks.BONUS;
            const int PickBonusID = 90;
            
            // Pick'em entry id 90, shown for 50 ms (5 under insta spins) and added directly to the
            // queue.
            BonusInformation initPicks = new BonusInformation();
            initPicks.bNeedsToShowPaylineInfo = true;
            initPicks.bNeedToShowTriggeredText = true;
            initPicks.eTaskType = bonus;
            initPicks.fTimeToShowTriggered = bInstaSpinsEnabled ? 5f : 50;
            initPicks.fTimeToTransitionOutOf = 0;
            initPicks.iUniqueID = PickBonusID;
         	theQueue.Add(initPicks);
    	}
        
    	public override void InitBonus()
        {
            // Starts the current queued bonus by id; id 91, the free spins, has no case here.
            switch (GetCurrentBonusID())
            {
                case 90: //BONUS_PICKS
                    InitPickemBonus();
                    break;
                case 92: //FREE_SPIN_TRANS_IN
                    InitTransInBonus();
                    break;
                case 93: //FREE_SPIN_TRANS_OUT
                    InitTransOutBonus();
                    break;
                case 94: //TALLY_SCREEN
                    InitTallyScreen();
                    break;
                default:
                    break;
            }
        }
    	
        private void InitTallyScreen()
        {
            // Under insta spins nothing is shown. Otherwise phase 0 starts: the winningRound tally
            // art and zero text fade in, free-spin music stops, sound 44 fades in over 50 ms and a
            // 500 ms timer starts, which phase 0 waits for.
            if(bInstaSpinsEnabled)
            {
                return;
            }
            const int Beginning = 0;
            float currentTimeMs = PhantomUtil.PhantomGetTimeMS();
            m_eSubGameState = Beginning;
            tallyScreen[winningRound].QueueFade(currentTimeMs, 0, 1f, 0);
            tallyScreen[winningRound].QueueStartAnimation(currentTimeMs);
            
            tallyFontSprite.QueueFade(currentTimeMs, 0, 1f, 0);
            tallyFontSprite.SetText(HydraUtil.GetMoneyStringFromPennies(0, true, (m_iBetPerLine >= 100), true));
            
            pSlotCelebrationManager.StopFreeSpinMusic(50);
            
            dummySoundSprite.QueueFadeInSound(currentTimeMs, 50, assetMap.Sounds[44], false, (byte)100);
            dummyTimerSprite.QueueDummyAction(currentTimeMs, 500);
            tallyBackgroundSprite.QueueStartAnimation(currentTimeMs);
        }
        
        private void UpdateTallyScreen()
        {
            // Runs every frame of the tally. After the opening timer, the celebration total counts
            // up over 6000 ms starting 500 ms later. A mouse release, insta spins or a finished
            // count moves to phase 2. If the count was cut short, the rest is awarded at once and
            // sound 44 fades over 1000 ms with a zero-length timer; otherwise the timer waits 1000
            // ms. Phase 2 calls CheckPayoutStatus when the timer is done.
            float currentTimeMs = PhantomUtil.PhantomGetTimeMS();
            tallyAccumulator.Update((SlotMachineDenominations)m_eCurrentDenomination, m_bShowAsCash, m_iBetPerLine);
            tallyFontSprite.SetText(HydraUtil.GetMoneyStringFromPennies(tallyAccumulator.GetCurrentValue(),true,(m_iBetPerLine >= 100), false ));
            tallyFontSprite.Update();
            const int Beginning = 0;
            const int Middle = 1;
            const int End = 2;
            const int accumulationDuration = 6000;
            const int pauseForTallySreen = 500;
            const int endOfAccumulation = 1000;
            if(m_eSubGameState == Beginning)
            {
                if(dummyTimerSprite.ActionsComplete())
                {
                    tallyAccumulator.Reset();
                    tallyAccumulator.Add(pSlotCelebrationManager.GetCurrentValue(), accumulationDuration, currentTimeMs + pauseForTallySreen);
                    m_eSubGameState = Middle;
                }
            }
            else if(m_eSubGameState == Middle)
            {
                if(!tallyAccumulator.IsAdjusting() || PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled)
                {
                    bool bWasPlaying = false;
                    
                    if(tallyAccumulator.IsAdjusting())
                    {
                        tallyAccumulator.AwardRemainingCredits();
                        bWasPlaying = true;
                    }

                    m_eSubGameState = End;
                    if(bWasPlaying)
                    {
                        dummyTimerSprite.QueueDummyAction(currentTimeMs,0);
                        dummySoundSprite.QueueFadeOutSound(currentTimeMs, endOfAccumulation, assetMap.Sounds[44], false);
                    }
                    else
                    {
                        dummyTimerSprite.QueueDummyAction(currentTimeMs,endOfAccumulation);
                    }
                    
                    KillWinningLineParticles();
                }
            }
            else if(m_eSubGameState == End)
            {
                if(dummyTimerSprite.ActionsComplete())
                {
                    CheckPayoutStatus();
                }
            }
        }

    	private void InitTransOutBonus()
    	{
            const int transitionOutOfFreeSpinsTime = 1000;

    		// Under insta spins only SlotEventBonusEnded is broadcast, with winningRound + 10 as
    		// its last value (round 3 gives 13). Otherwise the exit particles start now and the
    		// plate, tally art, text and background are queued to fade one second later.
    		float currentTimeMs = PhantomUtil.PhantomGetTimeMS();
            if(bInstaSpinsEnabled)
            {
                SlotEventDispatcher.Broadcast(new SlotEventBonusEnded(m_i64FreeSpinWinAmount, m_eCurrentDenomination, bDreamWorld, m_bDoingFreeSpins, (winningRound+10)));
            }
            else
            {
                freeSpinOutParticleSprite.QueueStartAnimation(currentTimeMs);
                currentTimeMs += transitionOutOfFreeSpinsTime;
                freeSpinReelPlateSprite.QueueFade(currentTimeMs, 1f, 0f, 0);
                
                tallyScreen[winningRound].QueueFade(currentTimeMs, 1f, 0f, 0);
                
                tallyFontSprite.QueueFade(currentTimeMs, 1f, 0f, 0);
                
                tallyBackgroundSprite.QueueKillParticles(currentTimeMs);
            }
            
            // The round is copied before ResetWinningRound sets it to -1, because the locking
            // cleanup below still needs it; tallyScreen[winningRound] above is read before the
            // reset for the same reason.
            int finishedRound = winningRound;
            ResetWinningRound();
            dummyTimerSprite.QueueDummyAction(currentTimeMs, 0);
    		
    		for(int index = 0; index < lockedWildSprites.Length; index++)
    		{
    			lockedWildSprites[index] = null;
    		}
    		
    		// After a locking round, each locked cell on reel set 3 goes back to symbol type 0
    		// with composition 6, the locking set's normal composition for symbol 0.
    		if(finishedRound == 2)
    		{
    			HydraReelSet reelSet = pListReelSets.At(3);
    			foreach(SlotSymbolPosition position in lockingWildLocations)
    			{
    				int reel = position.reel;
    				int row = position.row;
    				
    				reelSet.SetSymbolType(reel, row, 0);
    				HydraSymbol theSymbol = reelSet.GetHydraSymbolImage(reel, row);
    				theSymbol.ClearListOfAECompsAsSymbolsAnimations();
    				theSymbol.SetAECompAsSymbolAnimation(assetMap.AECompositions[6]);
    			}
    		}
    		lockingWildLocations.Clear();
    		
    		const int squareAngle = 69;
    		// Texture 69 is the one reelFrameSprite was created from in InitPhantomSprites.
    		reelFrameSprite.QueueChangeTexture(currentTimeMs, assetMap.Textures[squareAngle]);
            KillWinningLineParticles();
    		
            // UpdateGame picks this flag up once dummyTimerSprite, queued above, has finished.
            isTransitionFromTallyScreen = true;
            
        }
        private void ResetWinningRound()
        {
    		winningRound = -1;
        }
        
        private void SetActiveReelSetToMain()
        {
            // Activates reel set 0 and deactivates, hides and silences every other set.
            int iReelSet = 0;
            HydraReelSet mainReelSet = pListReelSets.At(0);
            mainReelSet.SetIsActive(true);
            mainReelSet.SetIsVisible(true);
            mainReelSet.SetDoBroadcastLineInfo(true);

            for(iReelSet = 0; iReelSet < pListReelSets.Size(); iReelSet++)
            {
    			if(iReelSet == 0)
    			{
    				continue;
    			}
                pListReelSets.At(iReelSet).SetIsActive(false);
                pListReelSets.At(iReelSet).SetIsVisible(false);
    			pListReelSets.At(iReelSet).SetDoBroadcastLineInfo(false);
            }
        }
        
    	/// <summary>
        /// Hides the main reel set, shows the reel set of the won free spin round and starts its music.
        /// </summary>
        private void InitTransInBonus()
        {
    		HydraReelSet mainReelSet = pListReelSets.At(0);
            mainReelSet.SetIsActive(false);
            mainReelSet.SetIsVisible(false);
            mainReelSet.SetDoBroadcastLineInfo(false);
    		
    		HydraReelSet reelSet = mainReelSet;
    		// Rounds 0 and 1 use reel set 1, round 2 uses set 3 and round 3 uses set 2; any other
    		// value leaves the main set active again. The sample lookups below need winningRound
    		// between 0 and 3.
    		switch(this.winningRound)
    		{
    			case 2:
    				reelSet = pListReelSets.At(3);
    				break;
    			case 3:
    				reelSet = pListReelSets.At(2);
    				break;
    			case 0:
    			case 1:
    				reelSet = pListReelSets.At(1);
    				break;
    		}
        	reelSet.SetIsActive(true);
        	reelSet.SetIsVisible(true);
        	reelSet.SetDoBroadcastLineInfo(true);
            pSlotCelebrationManager.InitFreeSpinSamples(freeSpinRoundMusic[winningRound], freeSpinBangup[winningRound], freeSpinStinger[winningRound]);
            pSlotCelebrationManager.StartFreeSpinMusic();
        }
        
        /// <summary>
        /// Inits the player pickem bonus. 
        /// </summary>
        private void InitPickemBonus()
        {
            // The math model's prize list is used unless a pick cheat is on, in which case the
            // cheat's list replaces it before the controller gets it.
            PhantomArrayList<int> prizes = (this.mathModel as QuickHitProBGFGFMathModel).GetPickemPrizeList();
    		if(cheatId != -1)
    		{
    			prizes = GetCheatPrizes();
    		}
            controller.Prizes = prizes;
    		
    		// The round is the last prize in the list, so a list ending in 3 leads to the fever
    		// round.
    		winningRound = prizes.Last();
        }
        private PhantomArrayList<int> GetCheatPrizes()
        {
            // A new copy is returned, so the controller never holds the shared cheatPrizes list
            // itself.
            PhantomArrayList<int> cheatPrizeList = new PhantomArrayList<int>();
            foreach(int i in cheatPrizes[cheatId])
            {
                cheatPrizeList.Add(i);
            }
            return cheatPrizeList;
        }
    	
        public override void UpdateBonus()
        {
            // Runs each frame of a bonus. The pick'em updates until it finishes, or ends at once
            // under insta spins, then tears down the bonus, its state and the controller before
            // CheckPayoutStatus. Ids 92 and 93 call CheckPayoutStatus on their first update; 94
            // runs the tally.
            base.UpdateBonus(); 
            switch (GetCurrentBonusID())
            {
                case 90: // pickemBonus
                    if (!pickemBonus.IsFinished() && !bInstaSpinsEnabled)
                    {
                        pickemBonus.UpdateBonus();
                    }
                    else
                    {
                        pickemBonus.DeInit();
                        pickemBonus.ResetState();
                        controller.DeInit();
    					CheckPayoutStatus();
                    }
                    break;
    				
                case 92: // freeSpinWraparound
    				CheckPayoutStatus();
                    break;
    				
    			case 94: //Tally
    				UpdateTallyScreen();
    			break;
    			
    			case 93: //FreeSpinOut
    				CheckPayoutStatus();
    			break;
            }
        }
    	#endregion
    	
        public override PhantomSample GetIntroMusic()
        {
            // Sound 21 is the intro music; StopAllAmbientSounds stops the same sample.
            return assetMap.Sounds[21];
        }
    	
    	public override int GetMultiplierForPayout()
    	{
    		// During free spins the base value is replaced: round 0 pays x2, round 1 pays x3, and
    		// rounds 2, 3 and -1 pay x1. Outside free spins the base value is returned unchanged.
    		int payoutMultiplier = base.GetMultiplierForPayout();
    		
    		if(m_bDoingFreeSpins)
    		{
    			switch(winningRound)
    			{
    				case 0:
    					payoutMultiplier = 2;
    					break;
    				
    				case 1:
    					payoutMultiplier = 3;
    					break;
    				
    				default:
    					payoutMultiplier = 1;
    					break;
    			}
    		}
    		return payoutMultiplier;
    	}
    	
    	#region ClumpScatterAnticipation
        public override void InitPostAssetVariables()
        {
            base.InitPostAssetVariables();
            // Sizes the clump windows by the fever set's reel count, but five entries are written,
            // so that set needs at least five reels. The windows are reel 1 positions 2 to 12,
            // reel 2 positions 9 to 20 and reel 3 positions 19 to 29; reels 0 and 4 match only
            // position 0 and have no sprites.
            storyBoardIndex = new RandomWithoutRepeat(0, assetMap.StoryBoardSound.Length);
            
            HydraReelSet qhReelSet = pListReelSets.At(2);
            int iNumReels = qhReelSet.GetNumberOfReels();
            iClumpIndicesBeginning = new int[iNumReels];
            iClumpIndicesBeginning[0] = 0;
            iClumpIndicesBeginning[1] = 12;
            iClumpIndicesBeginning[2] = 20;
            iClumpIndicesBeginning[3] = 29;
            iClumpIndicesBeginning[4] = 0;

            iClumpIndicesEnding = new int[iNumReels];
            iClumpIndicesEnding[0] = 0;
            iClumpIndicesEnding[1] = 2;
            iClumpIndicesEnding[2] = 9;
            iClumpIndicesEnding[3] = 19;
            iClumpIndicesEnding[4] = 0;
    		
        }

        public override void SetAllReelsToSpin()
        {
            // After the base starts the spin, anticipation is held back on fever reels that start
            // inside their window.
            base.SetAllReelsToSpin();
            
            HydraReelSet qhReelSet = pListReelSets.At(2);
            if (qhReelSet.GetIsActive())
            {
                PreventAnyAnticipationsOnStartOfSpin(qhReelSet);
            }
        }

        public override void UpdateSpinningReelsState()
        {
            // Anticipation runs only during free spins with the fever set active.
            base.UpdateSpinningReelsState();

            HydraReelSet qhReelSet = pListReelSets.At(2);
            if (m_bDoingFreeSpins && qhReelSet.GetIsActive())
            {
                DoQuickHitAnticipationWork(qhReelSet);
            }
        }
        private void DoQuickHitAnticipationWork(HydraReelSet qhReelSet)
        {
            // Skipped under insta spins. For reels 1 up to but not including the last, while a
            // reel spins inside its window, each anticipation sprite with an empty queue fades in
            // and starts. If any started, the next pass-by sound plays, cycling through indices 0,
            // 1 and 2.
            if (bInstaSpinsEnabled)
            {
                return;
            }
            
            int iReel = 0;
            int reelPosition = 0;
    		int middleReel = 1;
            int lastReel = qhReelSet.GetNumberOfReels() - 1;
            float currentTimeMs = PhantomUtil.PhantomGetTimeMS();
            
            for (iReel = middleReel; iReel < lastReel; iReel++)
            {
    			reelPosition = qhReelSet.GetReel(iReel).GetReelPosition();
                bool played = false;
                if ((reelPosition <= iClumpIndicesBeginning[iReel]) && (reelPosition >= iClumpIndicesEnding[iReel]) && qhReelSet.GetReel(iReel).IsSpinning())
                {
                	PhantomSprite[] anticipation = pSprites_ClumpScatterAnticipations[iReel];
                    for(int i = 0; i < anticipation.Length; i++)
                    {
    					if(anticipation[i].ActionsComplete())
    					{
    	                	anticipation[i].QueueFade(currentTimeMs, 0f, 1f, 0);
                            anticipation[i].QueueStartAnimation(currentTimeMs);
                            played = true;
                        }
                    }
                    if(played)
                    {
                        if(passyByIndex > 2)
                        {
                            passyByIndex = 0;
                        }
                        passBySample[passyByIndex].Play();
                        passyByIndex++;
                    }
                }
            }

        }
        
        private void PreventAnyAnticipationsOnStartOfSpin(HydraReelSet qhReelSet)
        {
            // For every reel of the set that begins the spin inside its window, each anticipation
            // sprite gets a 1 ms dummy action starting fClumpSpinOffDuration ms from now. Until
            // that action completes, ActionsComplete is false, so DoQuickHitAnticipationWork
            // leaves those sprites alone.
            if (bInstaSpinsEnabled)
            {
                return;
            }
            float currentTimeMs = PhantomUtil.PhantomGetTimeMS();
            for (int iReel = 0; iReel < qhReelSet.GetNumberOfReels(); iReel++)
            {
                if (AreAnyClumpsPresentOnReel(qhReelSet.GetReel(iReel), iReel))
                {
                    PhantomSprite[] anticipation = pSprites_ClumpScatterAnticipations[iReel];
                    foreach(PhantomSprite ps in anticipation)
                    {
    					ps.QueueDummyAction(currentTimeMs + fClumpSpinOffDuration, 1);
                    }
                }
            }
        }
        private bool AreAnyClumpsPresentOnReel(HydraSlotReel qhReel, int iReelId)
        {
            // Both bounds are inclusive: reel 2 is in its window at positions 9 through 20.
            int iReelPosition = qhReel.GetReelPosition();

            return  (iReelPosition <= iClumpIndicesBeginning[iReelId]) && (iReelPosition >= iClumpIndicesEnding[iReelId]);
        }
    	#endregion
    	
    	protected override void InitCheatWindow()
    	{
    		// Adds the four pick cheats as toggle buttons, records their indices, colors each by
    		// its state, then builds the free-spin cheat reel stops.
    		base.InitCheatWindow();
    		pCheatWindow.AddCustomCheat("Pick 2x Prize", HandleMakePrizeTwoX, true);
    		pickCheatId[0] = pCheatWindow.GetLastCustomButtonIndex();
    		pCheatWindow.SetCheatTextColor(pickCheatId[0], isTwoXEnabled);
			pCheatWindow.AddCustomCheat("Pick 3x Prize", HandleMakePrizeThreeX, true);
    		pickCheatId[1] = pCheatWindow.GetLastCustomButtonIndex();
    		pCheatWindow.SetCheatTextColor(pickCheatId[1], isThreeXEnabled);
            pCheatWindow.AddCustomCheat("Pick Locking Prize", HandleMakePrizeLocking, true);
            pickCheatId[2] = pCheatWindow.GetLastCustomButtonIndex();
            pCheatWindow.SetCheatTextColor(pickCheatId[2], isLockingWildEnabled);
            pCheatWindow.AddCustomCheat("Pick Fever Prize", HandleMakePrizeFever, true);
            pickCheatId[3] = pCheatWindow.GetLastCustomButtonIndex();
            pCheatWindow.SetCheatTextColor(pickCheatId[3], isQuickFeverEnabled);
                 
    		GenerateCheatToTriggerFreeSpins();
    	}
        
        private void GenerateCheatToTriggerFreeSpins()
        {
            // For each of the four reel sets, one random stop per reel that lands symbol 10,
            // giving the cheat window a full set of stops. It runs again at every spin reset.
            const int BonusSymbol = 10;
            int iReelSet; 
            int iReel;
            HydraReelSet reelSet;
            HydraSlotReel currentReel;
            int[][][] reelSetReelStop = new int[4][][];
            for(iReelSet = 0; iReelSet < reelSetReelStop.Length; iReelSet++)
            {
                reelSet = pListReelSets.At(iReelSet);
                reelSetReelStop[iReelSet] = new int[reelSet.GetNumberOfReels()][];
                for(iReel = 0; iReel < reelSetReelStop[iReelSet].Length; iReel++)
                {
                    currentReel = reelSet.GetReel(iReel);
                    reelSetReelStop[iReelSet][iReel] = new int[1];
                    reelSetReelStop[iReelSet][iReel][0] = currentReel.GetRandomReelStopForDesiredLandingSymbol(BonusSymbol);
                }
            }
            pCheatWindow.ActivateFreeSpinCheat(reelSetReelStop);
        }
    	
        private void HandleMakePrizeFever(ButtonEvent e)
        {
            // Flips its own flag, clears the other three, sets cheatId to its constant or to -1,
            // then recolors all four buttons. The other three handlers follow the same pattern.
            isQuickFeverEnabled = !isQuickFeverEnabled;
            isLockingWildEnabled = false;
            isTwoXEnabled = false;
            isThreeXEnabled = false;
            
            if(isQuickFeverEnabled)
            {
                cheatId = FEVER_CHEAT;
            }
            else
            {
                cheatId = -1;
            }
            
            pCheatWindow.SetCheatTextColor(pickCheatId[FEVER_CHEAT], isQuickFeverEnabled);
            pCheatWindow.SetCheatTextColor(pickCheatId[LOCKING_CHEAT], isLockingWildEnabled);
            pCheatWindow.SetCheatTextColor(pickCheatId[TWO_X_CHEAT], isTwoXEnabled);
            pCheatWindow.SetCheatTextColor(pickCheatId[THREE_X_CHEAT], isThreeXEnabled);
        }
        private void HandleMakePrizeLocking(ButtonEvent e)
        {
            isLockingWildEnabled = !isLockingWildEnabled;
            isTwoXEnabled = false;
            isThreeXEnabled = false;
            isQuickFeverEnabled = false;
            
            if(isLockingWildEnabled)
            {
                cheatId = LOCKING_CHEAT;
            }
            else
            {
                cheatId = -1;
            }
            
            pCheatWindow.SetCheatTextColor(pickCheatId[LOCKING_CHEAT], isLockingWildEnabled);
            pCheatWindow.SetCheatTextColor(pickCheatId[TWO_X_CHEAT], isTwoXEnabled);
            pCheatWindow.SetCheatTextColor(pickCheatId[THREE_X_CHEAT], isThreeXEnabled);
            pCheatWindow.SetCheatTextColor(pickCheatId[FEVER_CHEAT], isQuickFeverEnabled);
        }
		
		private void HandleMakePrizeThreeX(ButtonEvent e)
        {
            isThreeXEnabled = !isThreeXEnabled;
            isTwoXEnabled = false;
            isLockingWildEnabled = false;
            isQuickFeverEnabled = false;
            
            if(isThreeXEnabled)
            {
                cheatId = THREE_X_CHEAT;
            }
            else
            {
                cheatId = -1;
            }
            
            pCheatWindow.SetCheatTextColor(pickCheatId[THREE_X_CHEAT], isThreeXEnabled);
            pCheatWindow.SetCheatTextColor(pickCheatId[TWO_X_CHEAT], isTwoXEnabled);
            pCheatWindow.SetCheatTextColor(pickCheatId[LOCKING_CHEAT], isLockingWildEnabled);
            pCheatWindow.SetCheatTextColor(pickCheatId[FEVER_CHEAT], isQuickFeverEnabled);
        }
        private void HandleMakePrizeTwoX(ButtonEvent e)
        {
            isTwoXEnabled = !isTwoXEnabled;
            isThreeXEnabled = false;
            isLockingWildEnabled = false;
            isQuickFeverEnabled = false;
            
            if(isTwoXEnabled)
            {
                cheatId = TWO_X_CHEAT;
            }
            else
            {
                cheatId = -1;
            }
            
            pCheatWindow.SetCheatTextColor(pickCheatId[TWO_X_CHEAT], isTwoXEnabled);
            pCheatWindow.SetCheatTextColor(pickCheatId[THREE_X_CHEAT], isThreeXEnabled);
            pCheatWindow.SetCheatTextColor(pickCheatId[LOCKING_CHEAT], isLockingWildEnabled);
            pCheatWindow.SetCheatTextColor(pickCheatId[FEVER_CHEAT], isQuickFeverEnabled);
        }
    	
        protected override void StopAllAmbientSounds()
        {
            // Stops only the intro sample (sound 21); the base method is not called.
            assetMap.Sounds[21].Stop();
        }
    }
}
