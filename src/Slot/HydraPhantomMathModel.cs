using System;
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	using Assets.Plugins.SG.Foundation.SG.Foundation.Slot.MathFoundation;
	
	/// <summary>
	/// Math model that builds each spin as a sequence of frames: one frame of reel stops and pay
	/// windows per active reel set, then one frame of line, pattern and scatter pay results
	/// evaluated from it.
	/// </summary>
	public class HydraPhantomMathModel : PhantomMathModel
	{
	    #region  nested/delegate definitions

        /// <summary>
        /// Each generator receives the frame produced by the previous generator and returns the
        /// next one, so the order of the list is the order of dependency.
        /// </summary>
        public delegate Frame FrameGenrator( Frame lFrameIn );

	    #endregion

        #region  variable declaration

        /// <summary>
        /// Combine the contents of the <see cref="pwtWeightTables"/> and <see cref="palValueTables"/> files to store the weights and vales to be used when generating <see cref="SpinResult"/>'s
        /// </summary>
        protected PhantomDictionary pwtWeightTables, palValueTables;

        /// <summary>
        /// Store the keys to weights and vales in the popertable to be used when initializing the <see cref="pwtWeightTables"/> and <see cref="palValueTables"/> respectively
        /// </summary>
        protected PhantomArrayList<string> sWeightKeys, sValueKeys, sReelProbKeys, sFSKeys;

        /// <summary>
        /// ReelSets are created based on the <see cref="int[][][]"/> for <see cref="iReelProbs"/> that is accquired through the settings
        /// </summary>
        /// <remarks>the structure is each reelset is an <see cref="int[][]"/>, and each reel is a <see cref="int[]"/> of Symbolclump's, that code stores the symbols that are grouped together as possible slots on the reels.</remarks>

        protected int[][][] iHydraClumpSymbol;

        /// <summary>
        /// Stores the generated and shuffled clump indices that are generated from the <see cref="GeneratePhantomOrderedUniqueIds"/> method
        /// </summary>
        
        protected int[] iHydraClumpIndices;

        /// <summary>
        /// Stores the index of the combination of symbols that contributed to the winning pay combo found -- set in GetPayForPayline()
        /// </summary>
        protected int iTrackedPayCombination, iTrackedPatternPayCombination;

        /// <summary>
        /// Keyed by reel prob key, so reel sets sharing a key share one weighted reel info entry.
        /// </summary>
        protected Dictionary<string, WeightedReelInfo> wriReelWeights;

	    #endregion

        #region  constants

        /// <summary>
        /// Index for <see cref="SetFreeSpins"/>, Fs Trigger is what comes after the DID {Number}FSTrigger in the properties file
        /// </summary>
        private const int FS_TRIGGER = 0;

         /// <summary>
        /// Index for <see cref="SetFreeSpins"/>, Fs Retrigger is what comes after the DID {Number}FSRETrigger in the properties file
        /// </summary>
        private const int FS_RETRIGGER = 1;
        /// <summary>
        /// The free-spin key list must hold exactly this many entries, one trigger key and one
        /// retrigger key, or SetFreeSpins throws.
        /// </summary>
        private const int FS_TRIGGER_COUNT = 2;

        #endregion
       
        #region  Pay Variables

        /// <summary>
        /// Stores the indices of the categories in the table at <see cref="iPaytableCategories"/> for each combination
        /// </summary>
        protected List<List<int>> iHydraPayCombinations;


        /// <summary>
        /// Stores the categories that are in the paytable <see cref="iPaytableCategories"/>
        /// </summary>
        protected List<List<int>> iHydraPayCategories;

        
        /// <summary>
        /// Stores the available paytable values for lines
        /// </summary>
        protected PhantomArrayList<int> palLinePayValues;
        
        /// <summary>
        /// Stores the available multipiers for line combinations that are won
        /// </summary>
        protected PhantomArrayList<int> palTotalLinePayMultipliers;
        
        /// <summary>
        /// Stores index of categories to not calculate pays for
        /// </summary>
        protected PhantomArrayList<int> palExcludedSymbolCatetories;
        /// <summary>
        /// When set, each reel set's pay tables are swapped in from the entry chosen by
        /// GetMultiDataIndexForReelSet before its pays are evaluated.
        /// </summary>
        protected PayoutData[] multiData;

        /// <summary>
        /// Stores the indices of the categories in the table at <see cref="iPaytableCategories"/> for each combination
        /// </summary>
        protected List<List<int>> iHydraPatternPayCombinations;


        /// <summary>
        /// Stores the categories that are in the paytable <see cref="iPaytableCategories"/>
        /// </summary>
        protected List<List<int>> iHydraPatternPayCategories;

        
        /// <summary>
        /// Stores the available paytable values for lines
        /// </summary>
        protected PhantomArrayList<int> palPatternPayValues;
        
        /// <summary>
        /// Stores the available multipiers for line combinations that are won
        /// </summary>
        protected PhantomArrayList<int> palTotalPatternPayMultipliers;
        
        /// <summary>
        /// Stores index of categories to not calculate pays for
        /// </summary>
        protected PhantomArrayList<int> palExcludedPatternCatetories;

        /// <summary>
        /// All the symbol id's (indexed to the <see cref="iReelProbs"/> data) that can land as scatters.
        /// </summary>
        protected int[][] iHydraScatterCategories;

        /// <summary>
        /// Payouts earned by landing the categories of scatter symbols in the <see cref="iPossibleScatterCategories"/>
        /// </summary>
        protected int[][] iHydraScatterPays;

        /// <summary>
        /// Different combinations of scatters that can occur to win a prize. Combinations are ordered by possibility i.e. 1s, 2s, 3s
        /// </summary>
        protected int[][][] iHydraScatterCombinations;

        #endregion

        #region  game flow variables for overriding

        /// <summary>
        /// Flag to indicate if the slot evaluates payouts or leaves them up to the client
        /// </summary>
        protected bool bEvaluatePayoutsInMathModel;

        /// <summary>
        /// Stores all <see cref="PaylineConfigData"/> given to the model.
        /// </summary>
        protected List<PaylineConfigData> _pcd;

        /// <summary>
        /// Keeps track of generators used.
        /// </summary>
        protected List<FrameGenrator> resultGenerator = new List<FrameGenrator>();

        /// <summary>
        /// Reel set ids generated and paid each spin; starts with only set 0.
        /// </summary>
        protected List<int> iActiveSets;
        
        /// <summary>
        /// For doing specific reel stops. Each position in here holds a reelstop index. Any -1 value indexes is a error, and is not set correctly.
        /// </summary>
        protected int[][][] iCheatedReels;
        
        /// <summary>
        /// Indicates whether the spin is cheated or not
        /// </summary>
        protected bool bSpinIsCheated;

        #endregion
        
        #region Constructors
        public HydraPhantomMathModel( ) 
		{
            pwtWeightTables = new PhantomDictionary();
            palValueTables = new PhantomDictionary();
            sWeightKeys = new PhantomArrayList<string>();
            sValueKeys = new PhantomArrayList<string>();
            sReelProbKeys = new PhantomArrayList<string>();
            sFSKeys = new PhantomArrayList<string>();
            wriReelWeights = new Dictionary<string, WeightedReelInfo>();
            _pcd = new List<PaylineConfigData>();

            // Reel set 0 is active by default so a single-set game spins without further setup.
            iActiveSets = new List<int>();
            iActiveSets.Add(0);
            
            // Called from the base constructor path, so overrides run before any subclass
            // constructor body has assigned its fields.
            AddSlotEventListeners();
		}
        #endregion

        #region Makeshift getter/setters

        public void AddPaylineConfig(PaylineConfigData pcdIn)
        {
            _pcd.Add(pcdIn);
        }

        protected virtual int GetNumberOfReelSets()
        {
            return sReelProbKeys.Size();
        }

        #endregion

        #region MathModel Overrides
        public override void HandleSpinStarted( SlotEvent e )
		{
            base.HandleSpinStarted(e);
            if (bEvaluatePayoutsInMathModel)
            {
                // Frames are only built here when the model evaluates payouts itself; otherwise
                // the generator list stays empty.
                SetUpFrameSequenceForSpin((e as SlotEventSpinStarted).bFreeSpin);
            }

            // The cheat flag is cleared after the frame sequence is built, so stops set by
            // SetCheatedReels apply to this spin and no later one.
            bSpinIsCheated = false;
		}
		public override void HandleSpinEnded(SlotEvent e)
		{
            base.HandleSpinEnded( e );
            // The frame sequence is released after every spin, so frames must not be held past
            // SpinEnded.
            fsFrameSequence.Cleanup();
		}
        #endregion

        #region actual spin resulkt generation

        protected override void SetUpFrameSequenceForSpin(bool bDoingFreeSpins)
        {
            base.SetUpFrameSequenceForSpin(bDoingFreeSpins);

            int i;
            Frame f = new Frame();

            for (i = 0; i < resultGenerator.Count; i++)
            {
                // Each generator is fed the frame returned by the one before it; the first gets an
                // empty frame. With the default list, PayGenerator receives SpinGenerator's frame.
                fsFrameSequence.Add( f = resultGenerator[i](f) );
            }
        }

        /// <summary>
        /// Generates the <see cref="SpinResult"/>'s based on <see cref="SetupNorvaTixFrame"/>
        /// </summary>
        /// <param name="lFrameIn">Not used</param>
        /// <returns><see cref="Frame"/> made from multiple <see cref="Reelstop"/> IDs and <see cref="PayWindow"/>'s</returns>
        public virtual Frame SpinGenerator(Frame lFrameIn)
        {
            Frame res = new Frame();

            foreach (int i in iActiveSets)
            {
                res.Add(SetupNorvaTixFrame(i));
            }

            return res;
        }

        /// <summary>
        /// Generates the <see cref="ReelSetPayResult"/>'s based on the <see cref="ReelSetPayResult.SetupResult"/>
        /// </summary>
        /// <param name="lFrameIn">The <see cref="SpinResult"/>'s returned by SpinGenerator</param>
        /// <returns><see cref="Frame"/> made from a collection of <see cref="ReelSetPayResult"/></returns>
        public virtual Frame PayGenerator(Frame lFrameIn)
        {
            Frame res = new Frame();

            foreach (int i in iActiveSets)
            {
                ReelSetPayResult t;

                // Must run before the delegates are attached and SetupResult runs, because the
                // evaluators read the shared pay fields this swaps in.
                SetPayoutDataFromMultiSource(i);

                t = new ReelSetPayResult(i);
                t.AttatchLinePayDelegate(EvaluateLinePays);
                t.AttatchScatterPayDelegate(EvaluateScatterPays);
                t.AttatchPatternPayDelegate(EvaluatePatternPays);
                // Pay evaluation for set i happens here, while that set's pay data is still
                // loaded; evaluating later would use whatever set was loaded last.
                t.SetupResult(lFrameIn);

                res.Add(t);
            }

            return res;
        }

        protected virtual SpinResult SetupNorvaTixFrame(int iSetID)
        {
            int[] payWindowSize = _pcd[iSetID].GetPayWindowSize();
            SpinResult lReelStopsAndResults = new SpinResult(payWindowSize.Length);
            PayWindow pPayWindow = new PayWindow(payWindowSize, iSetID);

            // Stops are indices into the reel strip, not window rows; the window is filled from
            // them below.
            int[] iReelStops = SetReelStops(iSetID);
            lReelStopsAndResults.iReelStops = iReelStops;
            lReelStopsAndResults.iReelSetId = iSetID;

            SetSymbolsInPayWindow(pPayWindow, iSetID, iReelStops);

            lReelStopsAndResults.pwPayWindow = pPayWindow;
            return lReelStopsAndResults;
        }
        #endregion

        #region Events

        /// <summary>
        /// Empty by default; subclasses register listeners here, and this runs during construction.
        /// </summary>
        protected virtual void AddSlotEventListeners() { }
        public virtual void RemoveSlotEventListeners() { }

        #endregion

        #region Clean Up and Memory Release

        public override void OnDestroy()
        {
            base.OnDestroy();
            RemoveSlotEventListeners();

            if (resultGenerator != null)
            {
                // Null check needed because RemoveGenerators sets the list to null, so a second
                // destroy would otherwise throw.
                RemoveGenerators();
            }
        }

        private void RemoveGenerators()
        {
            for (int i = 0; i < resultGenerator.Count; i++)
            {
                resultGenerator[i] = null;
            }

            resultGenerator.Clear();
            resultGenerator = null;
        }
        #endregion

        #region Phantom Math Framework
        /// <summary>
        /// Initialize all the various data storage used by the model
        /// </summary>
        public override void InitMathVars()
        {
            // Weight and value tables are loaded first so reel, free-spin and pay setup below can
            // use them.
            InitHydraWeightTables(sWeightKeys);
            InitHydraValueTables(sValueKeys);
            CreateHydraReelProbs(sReelProbKeys);
            // The free-spin counts are loaded even when payouts are left to the client.
            SetFreeSpins(sFSKeys);

            if (bEvaluatePayoutsInMathModel)
            {
                if (mathLoader.GetPayCategoryArray() != null)
                {
                    InitHydraPayCategories();
                    InitHydraPayCombinations();
                    InitDefinedLinePayVariables();
                }

                if (mathLoader.GetPatternPayCategoryArray() != null)
                {
                    // The same init methods fill the separate pattern fields when passed true.
                    InitHydraPayCategories( true );
                    InitHydraPayCombinations( true );
                    InitDefinedPatternPayVariables();
                }
                
                InitHydraScatterArrays();
                // Must come after CreateHydraReelProbs, because it sizes each reel set from
                // iReelProbs.
                InitCheatedReels();


                // Replaces any earlier list; spin generation must stay before pay generation
                // because PayGenerator reads the spin frame.
                resultGenerator = new List<FrameGenrator>(){
                    new FrameGenrator(SpinGenerator),
                    new FrameGenrator(PayGenerator)
                };
            }
            
            // Runs last, after this class has filled its tables.
            base.InitMathVars();
        }

        /// <summary>
        /// Initializes the various scatter pay arrays used to evaluate scatter symbol pays
        /// </summary>
        private void InitHydraScatterArrays()
        {
            iHydraScatterCombinations = mathLoader.GetScatterCombinationArray();
            iHydraScatterPays = mathLoader.GetPayScatterPayArray();
            iHydraScatterCategories = mathLoader.GetScatterCategoryArray();

        }

        private void InitDefinedPatternPayVariables()
        {
            string PATTERNPAYVALUES = "PatternPayValues";
            string TOTALPATTERNPAYMULTIPLIER = "TotalPatternPayMultiplier";
            string EXCLUDEDPATTERNPAYCATEGORIES = "ExcludedPatternPayCategories";

            palPatternPayValues = mathLoader.GetValueTable(PATTERNPAYVALUES);
            palTotalPatternPayMultipliers = mathLoader.GetValueTable(TOTALPATTERNPAYMULTIPLIER);
            palExcludedPatternCatetories = mathLoader.GetValueTable(EXCLUDEDPATTERNPAYCATEGORIES);
        }

        /// <summary>
        /// Initializes the lists contained with the Arrays that PaytableConstants builds for Categories and Combinations
        /// </summary>
        protected virtual void InitDefinedLinePayVariables()
        {
            string LINEPAYVALUES = "LinePayValues";
            string TOTALPAYLINEMULTIPLIER = "TotalPaylineMultiplier";
            string EXCLUDEDSYMBOLCATEGORIES = "ExcludedSymbolCategories";

            palLinePayValues = mathLoader.GetValueTable(LINEPAYVALUES);
            palTotalLinePayMultipliers = mathLoader.GetValueTable(TOTALPAYLINEMULTIPLIER);
            palExcludedSymbolCatetories = mathLoader.GetValueTable(EXCLUDEDSYMBOLCATEGORIES);
        }

        /// <summary>
        /// Method to fill the weight tables in phantomweighttableDict <see cref="pwtWeightTables"/> with the contents of the weight table
        /// </summary>
        /// <param name="sWeightKeys">Keys to weight tables stored in the PhantomProperties</param>
        public virtual void InitHydraWeightTables(PhantomArrayList<string> sWeightKeys)
        {
            for (int i = 0; i < sWeightKeys.Size(); i++)
            {
                string sTable = sWeightKeys.At(i);
                PhantomWeightTable local_pwtWeightTable = new PhantomWeightTable();

                // The new table made above is discarded; the loader's table is what gets stored.
                local_pwtWeightTable = mathLoader.GetWeightTable(sTable);

                pwtWeightTables.Add(sTable, local_pwtWeightTable);
            }
        }

        /// <summary>
        /// Method to fill the array lists in phantomarraylistsDict <see cref="palValueTables"/> with the contents of the values table
        /// </summary>
        /// <param name="sValueKeys">Keys to value tables stored in the PhantomProperties</param>
        public virtual void InitHydraValueTables(PhantomArrayList<string> sValueKeys)
        {
            for (int i = 0; i < sValueKeys.Size(); i++)
            {
                string sTable = sValueKeys.At(i);
                PhantomArrayList<int> lvaluetable = new PhantomArrayList<int>();

                lvaluetable = mathLoader.GetValueTable(sTable);

                palValueTables.Add(sTable, lvaluetable);
            }
        }

        /// <summary>
        /// Create the list of categories that contribute to a pay
        /// </summary>
        protected virtual void InitHydraPayCategories(bool bIsPatternArray = false)
        {
            if ( bIsPatternArray )
            {
                int[][] iArray = mathLoader.GetPatternPayCategoryArray();

                if (iArray == null)
                {
                    return;
                }

                iHydraPatternPayCategories = new List<List<int>>(iArray.Length);
                foreach (int[] i in iArray)
                {
                    List<int> table = new List<int>(i.Length);
                    foreach (int x in i)
                    {
                        table.Add(x);
                    }
                    iHydraPatternPayCategories.Add(table);
                }
            }
            else
            {
                int[][] iArray = mathLoader.GetPayCategoryArray();

                if (iArray == null)
                {
                    return;
                }

                iHydraPayCategories = new List<List<int>>(iArray.Length);
                foreach (int[] i in iArray)
                {
                    List<int> table = new List<int>(i.Length);
                    foreach (int x in i)
                    {
                        table.Add(x);
                    }
                    iHydraPayCategories.Add(table);
                }
            }
        }

        protected virtual void InitHydraPayCombinations(bool bIsPatternArray = false)
        {
            if ( bIsPatternArray )
            {
                int[][] iArray = mathLoader.GetPatternPayCombinationArray();

                if (iArray == null)
                {
                    return;
                }

                iHydraPatternPayCombinations = new List<List<int>>(iArray.Length);
                foreach (int[] i in iArray)
                {
                    List<int> table = new List<int>(i.Length);
                    foreach (int x in i)
                    {
                        table.Add(x);
                    }
                    iHydraPatternPayCombinations.Add(table);
                }
            }
            else
            {
                int[][] iArray = mathLoader.GetPayCombinationArray();

                if (iArray == null)
                {
                    return;
                }

                iHydraPayCombinations = new List<List<int>>(iArray.Length);
                foreach (int[] i in iArray)
                {
                    List<int> table = new List<int>(i.Length);
                    foreach (int x in i)
                    {
                        table.Add(x);
                    }
                    iHydraPayCombinations.Add(table);
                }
            }
        }

        /// <summary>
        /// One single-element slot per reel for each reel set, matching the reel counts in
        /// iReelProbs.
        /// </summary>
        protected virtual void InitCheatedReels()
        {
            iCheatedReels = new int[GetNumberOfReelSets()][][];
            for (int i = 0; i < iCheatedReels.Length; ++i)
            {
                iCheatedReels[i] = new int[iReelProbs[i].Length][];
                for (int j = 0; j < iCheatedReels[i].Length; ++j)
                {
                    iCheatedReels[i][j] = new int[1];
                }
            }
        }

        /// <summary>
        /// Populate the reelprobs
        /// </summary>
        /// <param name="sReelProbKeys">The array containing the names of the reelprob keys</param>
        protected virtual void CreateHydraReelProbs(PhantomArrayList<string> sReelProbKeys)
        {
            int i, j, k;
            int sReelProbKeyCount = sReelProbKeys.Size();
            int iReelProbIndex = 0;

            // iReelProbsCopy keeps the loaded clump indices; iReelProbs is overwritten with
            // resolved symbols in SetReelProbs, so the copy is the only source of the original
            // values.
            iReelProbs = new int[sReelProbKeyCount][][];
            iReelProbsCopy = new int[sReelProbKeyCount][][];

            for (i = iReelProbIndex; i < sReelProbKeyCount; i++)
            {
                string sReelProbKey = sReelProbKeys[i];
                iReelProbs[i] = mathLoader.GetReelProbs(sReelProbKey);

                iReelProbsCopy[i] = new int[iReelProbs[i].Length][];

                // Only the first reel set using a key loads its weight info.
                if (!wriReelWeights.ContainsKey(sReelProbKey))
                {
                    wriReelWeights.Add(sReelProbKey, mathLoader.GetWeightedReelInfo(sReelProbKey));
                }

                for (j = 0; j < iReelProbs[i].Length; j++)
                {
                    iReelProbsCopy[i][j] = new int[iReelProbs[i][j].Length];

                    for (k = 0; k < iReelProbs[i][j].Length; k++)
                    {
                        iReelProbsCopy[i][j][k] = iReelProbs[i][j][k];
                    }
                }
            }
        }

        /// <summary>
        /// Always resolves from the untouched copy, so repeated calls don't compound the mapping.
        /// </summary>
        protected override void SetReelProbs(bool bDoingFreeSpins)
        {
            SetHydraClumpSymbols(bDoingFreeSpins);

            for (int i = 0; i < iReelProbsCopy.Length; ++i)
            {
                for (int j = 0; j < iReelProbsCopy[i].Length; ++j)
                {
                    for (int k = 0; k < iReelProbsCopy[i][j].Length; ++k)
                    {
                        iReelProbs[i][j][k] = GetHydraClumpSymbol(iReelProbsCopy[i][j][k], i, j);
                    }                    
                }
            }
        }

        /// <summary>
        /// By default clump indices pass through unchanged as symbol ids.
        /// </summary>
        protected virtual int GetHydraClumpSymbol(int iClumpIndex, int iReelSetId, int iReel)
        {
            // Needs to be overridden
        	return iClumpIndex;
        }

        protected virtual int[][][] SetHydraClumpSymbols(bool bDoingFreeSpins)
        {
            return null;
        }

        public override int GetNextReelStop(int iReelSetId, int iReel)
        {
            return GetRandomStopForReel(iReelSetId, iReel);
        }

        protected virtual int GetRandomStopForReel(int iReelSetId, int iReel)
        {
            string pairs = sReelProbKeys[iReelSetId];

            WeightedReelInfo wri;

            // Indexing the dictionary throws for a missing key, so the fallback below only covers
            // an entry stored as null.
            if ((wri = wriReelWeights[pairs]) != null)
            {
                int length = iReelProbs[iReelSetId][iReel].Length;
                int offset = wri.iOffset;

                // Offset shifts the weighted id along the strip and adding length keeps the modulo
                // non-negative for offsets down to -length. Example: length 20, id 3, offset -5
                // gives (3 - 5 + 20) % 20 = 18.
                return (wri.pwtWeights[iReel].GetRandomID() + offset + length) % length;
            }
            return base.GetNextReelStop(iReelSetId, iReel);
        }

        protected virtual void SetFreeSpins(PhantomArrayList<string> sFSKeys)
        {
            int IND_FS_TRIGGER = FS_TRIGGER;
            int IND_FS_RETRIGGER = FS_RETRIGGER;

            // An empty key list leaves the free-spin counts untouched.
            if (sFSKeys.Size() > 0)
            {
                if (sFSKeys.Size() != FS_TRIGGER_COUNT)
                {
                    throw (new Exception("FS Array size mismatch"));
                }

                nFreeSpins = GetFSCount(IND_FS_TRIGGER, sFSKeys);
                nRetriggerFreeSpins = GetFSCount(IND_FS_RETRIGGER, sFSKeys);
            }
        }

        protected int[] GetFSCount(int iTrigger, PhantomArrayList<string> sFSKeys)
        {
            int nCounts;
            int[] fsCounts;
            PhantomArrayList<int> palFSCounter = mathLoader.GetValueTable(sFSKeys.At(iTrigger));

            nCounts = palFSCounter.Size();

            fsCounts = new int[nCounts];
            for (int i = 0; i < nCounts; i++)
            {
                fsCounts[i] = palFSCounter.At(i);
            }

            return fsCounts;
        }

        public virtual int[][] GetReelProbsForSet(int iSetID)
        {
            return iReelProbs[iSetID];
        }

        /// <summary>
        /// Gets the PhantomWeightTable at the specified PhantomDictionary key
        /// </summary>
        /// <param name="sKey">Key to PhantomDictionary, typically a PhantomVariable</param>
        /// <returns>Weight Table</returns>
        protected virtual PhantomWeightTable GetWeightTable(string sKey)
        {
            return (pwtWeightTables.Get(sKey) as PhantomWeightTable);
        }

        /// <summary>
        /// Gets the PhantomArray at the specified PhantomDictionary key
        /// </summary>
        /// <param name="sKey">Key to PhantomDictionary, typically a PhantomVariable</param>
        /// <returns>PhantomArrayList</returns>
        protected virtual PhantomArrayList<int> GetArrayList(string sKey)
        {
            return (palValueTables.Get(sKey) as PhantomArrayList<int>);
        }

        /// <summary>
        /// Gets the value of the PhantomArray at the specified PhantomDictionary key's index
        /// </summary>
        /// <param name="sKey">Key to PhantomDictionary, typically a PhantomVariable</param>
        /// <returns>int at index</returns>
        protected virtual int GetArrayListValueAt(string sKey, int iIdx)
        {
            return GetArrayList(sKey).At(iIdx);
        }

        /// <summary>
        /// Shuffles a clone of the PhantomArray at the specified PhantomDictionary key and returns it
        /// </summary>
        /// <param name="sKey">Key to PhantomDictionary, typically a PhantomVariable</param>
        /// <returns>PhantomArrayList</returns>
        protected virtual PhantomArrayList<int> GetShuffledArrayListClone(string sKey)
        {
            PhantomArrayList<int> palRetVal = GetArrayListClone(sKey);

            Shuffle(palRetVal);

            return palRetVal;
        }

        /// <summary>
        /// Gets a clone of the PhantomArray at the specified PhantomDictionary key 
        /// </summary>
        /// <param name="sKey">Key to PhantomDictionary, typically a PhantomVariable</param>
        /// <returns>PhantomArrayList</returns>
        protected PhantomArrayList<int> GetArrayListClone(string sKey)
        {
            PhantomArrayList<int> palRetVal = new PhantomArrayList<int>();
            // Builds a separate list so shuffling the clone leaves the stored table in its
            // original order.
            for (int i = 0, len = GetArrayList(sKey).Count; i < len; i++)
            {
                palRetVal.Add(GetArrayList(sKey).At(i));
            }
            return palRetVal;
        }

        /// <summary>
        /// Shuffles a PhantomArray, but isn't consistent enough
        /// </summary>
        /// <param name="palListToShuffle">PhantomArray to shuffle</param>
        protected void Shuffle(PhantomArrayList<int> palListToShuffle)
        {
            // The list's own shuffle is applied 101 times in a row.
            for (int iShuffleCount = 101, i = 0; i < iShuffleCount; i++ )
            {
                palListToShuffle.Shuffle();
            }
        }

        /// <summary>
        /// Shuffles an Array
        /// </summary>
        /// <param name="iArrayIn">Array to shuffle</param>
        protected void RandomizeArray(int[] iArrayIn)
        {
            int temp, j;
            int n = iArrayIn.Length;
            // Fisher-Yates from the end: Random.Range with int arguments excludes the upper bound,
            // so j is in [0, i-1] and the element swaps into slot i-1.
            for (int i = n; 0 < i; i--)
            {
                j = UnityEngine.Random.Range(0, i);
                temp = iArrayIn[j];
                iArrayIn[j] = iArrayIn[i - 1];
                iArrayIn[i - 1] = temp;
            }
        }

        /// <summary>
        /// Most significant bit first, padded with false on the left. Example: 5 with length 5
        /// gives false,false,true,false,true. A value needing more bits than the length gives
        /// nLeading below zero.
        /// </summary>
        protected virtual List<bool> IntToBoolVector(int numeral, int nFinalListLength)
        {
            int i = 0;
            List<bool> lbVector = new List<bool>(nFinalListLength);

            string sBinaryRep = Convert.ToString(numeral, 2);
            int nLeading = nFinalListLength - sBinaryRep.Length;

            for (i = 0; i < nFinalListLength; i++)
            {
                if (i < nLeading)
                {
                    lbVector.Add(false);
                }
                else
                {
                    lbVector.Add(sBinaryRep[i - nLeading] == '1');
                }
            }

            return lbVector;
        }

        /// <summary>
        /// Determine the highest value from the list of pay combinations for this payline.
        /// </summary>
        /// <param name="iPossiblePayCombos"></param>
        /// <param name="iPayline"></param>
        /// <returns>A <see cref="long"/> representing the highest pay from the list of combinations</returns>
        protected virtual long GetPayForPayline(List<int> iPossiblePayCombos, int iPayline, bool bIsPatternPay = false)
        {
            long lRetVal = 0;

            // Returns 0 for no matches and leaves the tracked combination indices from the
            // previous evaluation unchanged.
            if (iPossiblePayCombos.Count == 0)
            {
                return lRetVal;
            }

            foreach (var iCurrCombo in iPossiblePayCombos)
            {
                long lCalcPay = bIsPatternPay ? palPatternPayValues.At(iCurrCombo) : palLinePayValues.At(iCurrCombo);

                // Strictly greater, so among equal pays the earliest combination is tracked. A
                // zero pay is never tracked.
                if (lCalcPay > lRetVal)
                {
                    lRetVal = lCalcPay;
                    if (bIsPatternPay)
                    {
                        iTrackedPatternPayCombination = iCurrCombo;
                    }
                    else
                    {
                        iTrackedPayCombination = iCurrCombo;
                    }
                }
            }

            return lRetVal;
        }
        
        /// <summary>
        /// Halts the Combinations given, and outputs all that match the provided combination.
        /// </summary>
        /// <param name="idxLandedSymbols">Symbols on the paywindow.</param>
        /// <returns></returns>
        public List<int> GetAllLinePaysForSymbolsInPayline(List<int> idxLandedSymbols, bool bIsPatternPay = false)
        {
            #region Declarations and variable sets

            int iReel = 0;
            int iPayCombo = 0;

            // Combination count is taken from the pay value table, so the value and combination
            // tables must have matching lengths.
            int iPayComboCount = bIsPatternPay ? palPatternPayValues.Count : palLinePayValues.Count;

            List<int> liPossiblePayCombos = new List<int>();

            #endregion

            for (; iPayCombo < iPayComboCount; iPayCombo++)
            {
                bool bSuccessPayCombo = true;

                int iPayComboArrayCount = bIsPatternPay ? iHydraPatternPayCombinations[iPayCombo].Count : iHydraPayCombinations[iPayCombo].Count;

                // Combinations are checked position by position; a combination shorter than the
                // line only needs its own positions to match.
                for (iReel = 0; iReel < iPayComboArrayCount; iReel++)
                {
                    if (!bSuccessPayCombo) break;

                    bool bSuccessPayCategoryMatch = false;
                    List<int> lCategories = bIsPatternPay ? iHydraPatternPayCategories[iHydraPatternPayCombinations[iPayCombo][iReel]] : iHydraPayCategories[iHydraPayCombinations[iPayCombo][iReel]];

                    foreach (var iCategory in lCategories)
                    {
                        // A symbol matches when its id appears in the category listed for that
                        // position of the combination.
                        if (idxLandedSymbols[iReel] == iCategory)
                        {
                            bSuccessPayCategoryMatch = true;
                            break;
                        }
                    }

                    if (!bSuccessPayCategoryMatch)
                    {
                        bSuccessPayCombo = false;
                        break;
                    }
                }

                if (bSuccessPayCombo)
                {
                    liPossiblePayCombos.Add(iPayCombo);
                }
            }

            return liPossiblePayCombos;
        }

        protected List<int> InvertSymbolCategoryMapping(int iSymbolID)
        {
            int i = 0;
            List<int> liCategories = new List<int>();

            for (i = 0; i < iHydraPayCategories.Count; i++)
            {
                if (iHydraPayCategories[i].Contains(iSymbolID))
                {
                    liCategories.Add(i);
                }
            }

            return liCategories;
        }

        protected List<SymbolPayPosition> MakeWinningSymbolsList(List<int> list_SymbolIDsInLine, int[] iPayline, bool bIsPatternPay = false)
        {
            List<SymbolPayPosition> retValue = new List<SymbolPayPosition>();

            int iSymbol = 0;
            // Uses the combination tracked by the last GetPayForPayline call, so it must be called
            // right after pays are computed for the same line.
            List<int> combo = bIsPatternPay ? iHydraPatternPayCombinations[iTrackedPatternPayCombination] : iHydraPayCombinations[iTrackedPayCombination];
            PhantomArrayList<int> categoryExemption = bIsPatternPay ? palExcludedPatternCatetories : palExcludedSymbolCatetories;

            for (iSymbol = 0; iSymbol < combo.Count; iSymbol++)
            {
                // Positions whose category is excluded are left out of the highlighted winning
                // positions but still count for the pay.
                if (!categoryExemption.Contains(combo[iSymbol]))
                {
                    retValue.Add(new SymbolPayPosition(iSymbol, iPayline[iSymbol], list_SymbolIDsInLine[iSymbol]));
                }
            }

            return retValue;
        }
        #endregion

        #region payout/reel determination
        /// <summary>
        /// Set the stops for the reels
        /// </summary>
        /// <returns>The indices on the reel data, not the screen position or provided symbols per symbol position.</returns>
        protected virtual int[] SetReelStops(int iReelSet)
        {
            int iReel;
            int nReels = iReelProbs[iReelSet].Length;

            int[] iReelStops = new int[nReels];

            // The cheated stops are returned as set, without the random draw or any range check.
            if (bSpinIsCheated)
            {
                return GetCheatedReelStops(iReelSet);
            }

            for (iReel = 0; iReel < nReels; iReel++)
            {
                // Take care weights for reelstops that aren't 0.
                iReelStops[iReel] = GetRandomStopForReel(iReelSet, iReel);
            }

            return iReelStops;
        }

        /// <summary>
        /// Builds the window on the game screen with the symbols that will be in each game position
        /// </summary>
        /// <param name="iReelSetID"></param>
        protected virtual void SetSymbolsInPayWindow(PayWindow pPayWindow, int iReelSetID, int[] iReelStops)
        {
            int reel = 0, row = 0, idx = 0;

            for(reel = 0; reel < pPayWindow.iWindow.Length; ++reel)
            {
                int payWindowOffset = _pcd[iReelSetID].GetPayWindowOffset()[reel];
                for(row = 0; row < pPayWindow.iWindow[reel].Length; ++row)
                {
                    int currentReelProbsLen = iReelProbs[iReelSetID][reel].Length;
                    // Adds the strip length so a negative offset still gives a non-negative index.
                    // Example: stop 0, row 0, offset -1, length 30 gives (0 + 0 - 1 + 30) % 30 =
                    // 29.
                    idx = (iReelStops[reel] + row + payWindowOffset + currentReelProbsLen) % currentReelProbsLen;
                    
                    pPayWindow.iWindow[reel][row] = iReelProbs[iReelSetID][reel][idx];
                }
            }
        }
        #endregion

        #region Payout definitions

        /// <summary>
        /// Determine if there are fire combinations paying out this spin.
        /// </summary>
        /// <param name="pPayWindow">Window of symbols dropped on the game board</param>
        /// <returns>
        /// A <see cref="HydraPhantomPay"/> representing each payline and its award (like "line pay")
        /// </returns>
        protected virtual List<HydraPhantomPay> EvaluateLinePays(PayWindow pPayWindow)
        {
            int i = 0;
            int iPayLine = 0;
            int currentReelSetId = pPayWindow.ReelSetID;
            List<HydraPhantomPay> lhpPaysThisSpin = new List<HydraPhantomPay>();

            #region Looping Arrays

            // Returns null, not an empty list, when there is no line pay table or payline shapes
            // for this set.
            if (mathLoader.GetPayCombinationArray() != null && _pcd[currentReelSetId].GetPaylineShapes() != null)
            {
                int iShapeIDCount = _pcd[currentReelSetId].GetPaylineShapes().Length;

                for (iPayLine = 0; iPayLine < iShapeIDCount; iPayLine++)
                {
                    #region Evaluate Pays on Paylines
                    
                    List<int> symbolsInLine = GetSymbolsInLine(pPayWindow, iPayLine);

                    List<int> iLandedSymbolIDs = new List<int>(symbolsInLine.Count);
                    for (i = 0; i < symbolsInLine.Count; i++)
                    {
                        iLandedSymbolIDs.Add(symbolsInLine[i]);
                    }

                    List<int> liPossiblePayCombos = GetAllLinePaysForSymbolsInPayline(iLandedSymbolIDs);
                    
                    // Base pay is the highest matching combination's value times the payline
                    // multiplier hook, which is 1 by default.
                    long lPayForLines = GetPayForPayline(liPossiblePayCombos, iPayLine) * GetMultiplierForPaylinePayout( iPayLine, liPossiblePayCombos );
                    
                    // Lines that pay nothing produce no pay entry.
                    if (lPayForLines == 0)
                    {
                        continue;
                    }

                    HydraPhantomPay lPayouts = new HydraPhantomPay();
                    lPayouts.pay = lPayForLines;
                    
                    lPayouts.lsppPayPositions = MakeWinningSymbolsList(symbolsInLine, _pcd[currentReelSetId].GetPaylineShapes()[iPayLine]);

                    // Reported multiplier is the table multiplier of the tracked combination times
                    // the same payline hook used for the pay.
                    lPayouts.multiplier = palTotalLinePayMultipliers[iTrackedPayCombination] * GetMultiplierForPaylinePayout( iPayLine, liPossiblePayCombos );

                    lPayouts.payline = iPayLine;
                    
                    lhpPaysThisSpin.Add(lPayouts);
                    #endregion
                }

                return lhpPaysThisSpin;
            }
            return null;
            #endregion
        }

        /// <summary>
        /// Acquires and combines the Symbols in a certain row on the the pay window. (Line pay version)
        /// </summary>
        /// <param name="pPayWindow">A local <see cref="PayWindow"/> generated from <see cref="SpinResult.pwPayWindow"/></param>
        /// <param name="iLine">The selected line to check</param>
        /// <returns>A list with the <see cref="Symbol"/>'s on the paywindow corresponding to the <see cref="PaylineConfigData.Paylineshapes"/></returns>
        public List<int> GetSymbolsInLine(PayWindow pPayWindow, int iLine)
        {
            int i;
            List<int> sSymbolsInLine = new List<int>();
            int[] lineToPayOn = _pcd[pPayWindow.ReelSetID].GetPaylineShapes()[iLine];

            for (i = 0; i < lineToPayOn.Length; i++)
            {
                int payWindowOffset = _pcd[pPayWindow.ReelSetID].GetPayWindowOffset()[i];
                // Payline shapes hold screen rows, so the reel's window offset is subtracted to
                // get a window row index.
                sSymbolsInLine.Add(pPayWindow.iWindow[i][lineToPayOn[i] - payWindowOffset]);
            }

            return sSymbolsInLine;
        }

        /// <summary>
        /// Determine if there are fire combinations paying out this spin.
        /// </summary>
        /// <param name="pPayWindow">Window of symbols dropped on the game board</param>
        /// <returns>
        /// A <see cref="HydraPhantomPay"/> representing each payline and its award (like "line pay")
        /// </returns>
        protected virtual List<HydraPhantomPay> EvaluatePatternPays( PayWindow pPayWindow )
        {
            int i = 0;
            int iPayLine = 0;
            int currentReelSetId = pPayWindow.ReelSetID;
            List<HydraPhantomPay> lhpPaysThisSpin = new List<HydraPhantomPay>();

            #region Looping Arrays

            if (_pcd[currentReelSetId].GetPayWindowPatterns() != null)
            {
                int iShapeIDCount = _pcd[currentReelSetId].GetPayWindowPatterns().Length;

                for (iPayLine = 0; iPayLine < iShapeIDCount; iPayLine++)
                {
                    #region Evaluate Pays on Paylines

                    List<int> symbolsInLine = GetSymbolsInPattern(pPayWindow, iPayLine);

                    List<int> iLandedSymbolIDs = new List<int>( symbolsInLine.Count );
                    List<SymbolPayPosition> lsbpPayPositions = new List<SymbolPayPosition>();

                    int[][] currentPattern = _pcd[currentReelSetId].GetPayWindowPatterns()[iPayLine];

                    for (i = 0; i < symbolsInLine.Count; i++)
                    {
                        iLandedSymbolIDs.Add(symbolsInLine[i]);
                    }

                    List<int> liPossiblePayCombos = GetAllLinePaysForSymbolsInPayline(iLandedSymbolIDs, true);

                    // Unlike line pays, pattern pays get no multiplier hook.
                    long lPayForLines = GetPayForPayline(liPossiblePayCombos, iPayLine, true);

                    if (lPayForLines == 0)
                    {
                        continue;
                    }

                    HydraPhantomPay lPayouts = new HydraPhantomPay();
                    lPayouts.pay = lPayForLines;

                    for ( i = 0; i < iHydraPatternPayCombinations[iTrackedPatternPayCombination].Count; i++ )
                    {
                        if ( !palExcludedPatternCatetories.Contains( iHydraPatternPayCombinations[iTrackedPatternPayCombination][i] ) )
                        {
                            // Pattern positions carry the reel and row from the pattern definition
                            // instead of the combination index.
                            lsbpPayPositions.Add( new SymbolPayPosition( currentPattern[i][0], currentPattern[i][1], symbolsInLine[i] ) );
                        }
                    }

                    lPayouts.lsppPayPositions = lsbpPayPositions;

                    lPayouts.multiplier = palTotalPatternPayMultipliers[iTrackedPatternPayCombination];

                    lPayouts.payline = iPayLine;

                    lhpPaysThisSpin.Add(lPayouts);
                    #endregion
                }

                return lhpPaysThisSpin;
            }
            return null;
            #endregion
        }

        /// <summary>
        /// Acquires and combines the Symbols in a certain pattern on the the pay window. (Pattern pay version)
        /// </summary>
        /// <param name="pPayWindow">A local <see cref="PayWindow"/> generated from <see cref="SpinResult.pwPayWindow"/></param>
        /// <param name="iPatternType">The selected pattern to check</param>
        /// <returns>A list with the <see cref="Symbol"/>'s on the paywindow corresponding to the <see cref="PaylineConfigData.GetPayWindowPatterns"/></returns>
        public List<int> GetSymbolsInPattern(PayWindow pPayWindow, int iPatternType)
        {
            List<int> sSymbolsInPattern = new List<int>();
            int[][] lineToPayOn = _pcd[pPayWindow.ReelSetID].GetPayWindowPatterns()[iPatternType];

            for(int i = 0; i < lineToPayOn.Length; i++)
            {
                int currentReel = lineToPayOn[i][0];
                int currentRow = lineToPayOn[i][1];
                int payWindowOffset = _pcd[pPayWindow.ReelSetID].GetPayWindowOffset()[currentReel];

                // Pattern rows are screen rows, so the reel's window offset is removed as for
                // paylines.
                sSymbolsInPattern.Add((pPayWindow.iWindow[currentReel][currentRow - payWindowOffset]));
            }

            return sSymbolsInPattern;
        }

        public virtual List<HydraPhantomPay> EvaluateScatterPays(PayWindow pPayWindow)
        {
            if (mathLoader.GetScatterCombinationArray() != null)
            {
                int i;

                int[] iScatterSymbols;
                // Each scatter category i lines up with iHydraScatterCombinations[i] and
                // iHydraScatterPays[i].
                int nScatterCategories = iHydraScatterCategories.Length;

                int[] iScatterCountPerReel;
                int x, y, idx, nReels, nRows, nSymbolMatches, nMatchIndex;

                long lMatchedPayout;

                List<HydraPhantomPay> lhpRetVal = new List<HydraPhantomPay>();
                HydraPhantomPay pTemp = new HydraPhantomPay();

                int iScatterIndex = -1;

                for (i = 0; i < nScatterCategories; ++i)
                {
                    pTemp = new HydraPhantomPay();
                    iScatterSymbols = iHydraScatterCategories[i];
                    iScatterCountPerReel = new int[nReels = pPayWindow.iWindow.Length];
                    nSymbolMatches = 0;
                    lMatchedPayout = 0;

                    for (x = 0; x < nReels; ++x)
                    {
                        nRows = pPayWindow.iWindow[x].Length;
                        int scatterPayWindowOffset = _pcd[pPayWindow.ReelSetID].GetPayWindowOffset()[x];
                        for (y = 0; y < nRows; ++y)
                        {
                            foreach (var iSymbolID in iScatterSymbols)
                            {
                                if (pPayWindow.iWindow[x][y] == iSymbolID)
                                {
                                    // After the loops this holds the last scatter symbol matched,
                                    // and is what the multiplier and payline hooks receive.
                                    iScatterIndex = iSymbolID;
                                    // Row is stored in screen coordinates by adding the window
                                    // offset back.
                                    pTemp.lsppPayPositions.Add(new SymbolPayPosition(x, (y + scatterPayWindowOffset), iScatterIndex));
                                    ++iScatterCountPerReel[x];
                                    ++nSymbolMatches;
                                }
                            }
                        }
                    }

                    if (nSymbolMatches == 0)
                    {
                        continue;
                    }

                    nMatchIndex = 0;
                    foreach (var scatterCombo in iHydraScatterCombinations[i])
                    {
                        for (idx = 0; idx < nReels; ++idx)
                        {
                            // A combination matches only if every reel's scatter count equals it
                            // exactly.
                            if (scatterCombo[idx] != iScatterCountPerReel[idx])
                            {
                                break;
                            }
                        }

                        if (idx == nReels)
                        {
                            // Pay is read at the position of the matching combination within this
                            // category's list.
                            lMatchedPayout = iHydraScatterPays[i][nMatchIndex];
                            break;
                        }

                        ++nMatchIndex;
                    }

                    // A category with hits but no matching combination, or a zero pay, adds
                    // nothing.
                    if (0 < lMatchedPayout)
                    {
                        pTemp.pay = lMatchedPayout * GetMultiplierForScatterPayout( iScatterIndex);
                        pTemp.multiplier = GetMultiplierForScatterPayout( iScatterIndex );
                        pTemp.payline = GetScatterPayPayline(iScatterIndex);
                        lhpRetVal.Add(pTemp);
                    }
                }

                return lhpRetVal;
            }
            return null;
        }

        protected virtual int GetScatterPayPayline( int iScatterSymbol )
        {
            // -1 marks a scatter pay as not tied to a payline.
            return -1;
        }

        protected virtual int GetMultiplierForScatterPayout( int iScaterIndex )
        {
        	return 1;
        }

        protected virtual int GetMultiplierForPaylinePayout( int iPaylineIndex, List<int> lSymbolsIn )
        {
            return 1;
        }
        #endregion

        #region Cheat Methods

        /// <summary>
        /// Only the first element of each reel's stop array is used; the cheat is consumed on the
        /// next spin start.
        /// </summary>
        public virtual void SetCheatedReels(int iReelSetID, int[][] iCheatStops)
        {
            bSpinIsCheated = true;
            for (int reel = 0; reel < iCheatStops.Length; ++reel)
            {
                iCheatedReels[iReelSetID][reel][0] = iCheatStops[reel][0];
            }
        }

        /// <summary>
        /// Sets the stops per reel per reelset which will result in the outcome the gameplayer has requested
        /// </summary>
        /// <param name="iReelSetID">The reelset to retrieve the cheated stops from</param>
        /// <returns>When called: generates a set of indices to the provided reeldata</returns>
        protected virtual int[] GetCheatedReelStops(int iReelSetID)
        {
            int[] newReelStops = new int[iCheatedReels[iReelSetID].Length];
            for (int i = 0; i < newReelStops.Length; i++)
            {
                newReelStops[i] = iCheatedReels[iReelSetID][i][0];
            }
            return newReelStops;
        }

        #endregion
        
        #region Multi support

        protected virtual void SetPayoutDataFromMultiSource(int id)
        {
            if( multiData != null )
            {
                iHydraPayCombinations = multiData[GetMultiDataIndexForReelSet(id)].iHydraPayCombinations;
                iHydraPayCategories = multiData[GetMultiDataIndexForReelSet(id)].iHydraPayCategories;
                palLinePayValues = multiData[GetMultiDataIndexForReelSet(id)].palLinePayValues;
                palTotalLinePayMultipliers = multiData[GetMultiDataIndexForReelSet(id)].palTotalLinePayMultipliers;
                palExcludedSymbolCatetories = multiData[GetMultiDataIndexForReelSet(id)].palExcludedSymbolCatetories;

                iHydraPatternPayCombinations = multiData[GetMultiDataIndexForReelSet(id)].iHydraPatternPayCombinations;
                iHydraPatternPayCategories = multiData[GetMultiDataIndexForReelSet(id)].iHydraPatternPayCategories;
                palPatternPayValues = multiData[GetMultiDataIndexForReelSet(id)].palPatternPayValues;
                palTotalPatternPayMultipliers = multiData[GetMultiDataIndexForReelSet(id)].palTotalPatternPayMultipliers;
                palExcludedPatternCatetories = multiData[GetMultiDataIndexForReelSet(id)].palExcludedPatternCatetories;
            }
        }

        protected virtual int GetMultiDataIndexForReelSet(int iReelSet)
        {
            return iReelSet;
        }
        
        #endregion
	}

    /// <summary>
    /// One pay award: amount, multiplier, payline index and the positions that formed it.
    /// </summary>
    public class HydraPhantomPay
    {
        public List<SymbolPayPosition> lsppPayPositions;
        public int payline;
        public int multiplier;
        public long pay;

        public HydraPhantomPay()
        {
            lsppPayPositions = new List<SymbolPayPosition>();
        }
        
        /// <summary>
        /// Deep copy: positions are cloned so changes to the copy do not reach the original.
        /// </summary>
        public HydraPhantomPay Clone()
        {
            HydraPhantomPay clone = new HydraPhantomPay();

            clone.payline = this.payline;
            clone.multiplier = this.multiplier;
            clone.pay = this.pay;

            clone.lsppPayPositions = new List<SymbolPayPosition>();
            foreach (SymbolPayPosition position in this.lsppPayPositions)
            {
                clone.lsppPayPositions.Add(position.Clone());
            }
            return clone;
        }
    }
}
