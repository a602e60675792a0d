/*
 * Adds a mystery-symbol feature to the colossal-jackpots slot game. As each normal reel stops,
 * every mystery symbol on it adds a subclass-chosen number of markers. Once all normal reels have
 * stopped, UpdateSpinningReelsState totals the markers, takes target cells on the colossal reels
 * from GetMysterySymbolPositions, builds paired transfer and idle sprites and queues their flight
 * from source cells to targets. AddPrePayBonusRoundsToQueue then queues a reveal bonus with ID 92.
 * InitBonus and UpdateBonus play the reveal and, once the dummy timer drains, rewrite the mystery
 * cells and the marked colossal cells to symbol types the subclass picks. The virtual hooks return
 * null, -1, 0 or false by default, so no marker is generated until a subclass overrides them.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.ColossalHD.JackpotHD
{
	using UnityEngine;
	using System.Xml.Serialization;


	public abstract class HydraColossalJackpotsSlotGameMysteryHD : HydraColossalJackpotsSlotGameHD
	{
		/// <summary>
		/// One flag per normal reel, set once that reel has been scanned this spin, so repeated
		/// UpdateSpinningReelsState calls count each stopped reel only once.
		/// </summary>
		protected bool[] bArray_ReelHasBeenCheckedForMysterySymbol;
		/// <summary>
		/// Indexed [colossal reel][colossal row], true where a marker lands. It is replaced by the
		/// array GetMysterySymbolPositions returns and read by the transfer targets, the reveal
		/// sprites and SetSymbolTypesForMysteryReveal.
		/// </summary>
		protected bool[][] bArray_MysterySymbolPositions;
		/// <summary>
		/// Total of all per-reel counts, summed once the main set stops and set back to zero right
		/// after the transfer is queued.
		/// </summary>
		protected int nNumberOfMysterySymbolsToGenerate;
        /// <summary>
        /// Index-paired with the idle list: entry i flies from a source cell, and idle entry i
        /// takes over at target i.
        /// </summary>
        protected PhantomArrayList<PhantomSprite> pList_MysterySymbolTransferSprites;
        protected PhantomArrayList<PhantomSprite> pList_MysterySymbolIdleSprites;

		/// <summary>
		/// Set when markers were generated; it makes the reveal bonus get queued and lets
		/// PerformInstantTransfer run.
		/// </summary>
		protected bool bNeedToDoMysterySymbolReveal;
		/// <summary>
		/// Symbol type written over main-set mystery cells; -1 until InitBonus asks the hook.
		/// </summary>
		protected int iMainSymbolTypeToTurnInto;
		protected int iColossalSymbolTypeToTurnInto;
        /// <summary>
        /// Reveal animations created when bonus 92 starts and drawn last in RenderGameOverlay.
        /// </summary>
        protected PhantomArrayList<PhantomSprite> pList_MysteryRevealSprites;
		/// <summary>
		/// False during the first wait of bonus 92 and true once the symbols have been rewritten,
		/// which starts the second wait that ends the bonus.
		/// </summary>
		protected bool bReadyToEndRevealBonus;
		
		/// <summary>
		/// Per normal reel, the sum of its rows' counts in iReelRowAndSymbolGenerationCount.
		/// </summary>
		protected int[] iArray_NumberOfMysterySymbolsGeneratedOnReel;
        /// <summary>
        /// Indexed [normal reel][normal row][0]: markers generated from that cell. Each innermost
        /// array has one element.
        /// </summary>
        protected int[][][] iReelRowAndSymbolGenerationCount;
        
		/// <summary>
		/// Makes the total, transfer and reveal setup happen once per spin, even though
		/// UpdateSpinningReelsState keeps being called.
		/// </summary>
		protected bool bHaveDoneMysterySymbolFeatureThisSpin;
        /// <summary>
        /// Set by SetupPostSpinVariables from the final reel stops, before the reels land; it
        /// blocks skill stops for the spin.
        /// </summary>
        protected bool bFoundMysterySymbol;

        protected bool[] bReelWasCountedAsHiddenBonusSymbol;

        /// <summary>
        /// When true, each mystery cell yields 20 markers instead of the hook's count;
        /// PostSpinCleanup clears it.
        /// </summary>
        protected bool CHEAT_MaxButterflies = false;

		/// <summary>
		/// Sets list and flag defaults; arrays sized by reel and row counts are made in
		/// InitPostAssetVariables.
		/// </summary>
		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			
			bSortWinningLinesNumerically = false;
			
			nNumberOfMysterySymbolsToGenerate = 0;
            pList_MysterySymbolTransferSprites = new PhantomArrayList<PhantomSprite>();
            pList_MysterySymbolIdleSprites = new PhantomArrayList<PhantomSprite>();
            pList_MysteryRevealSprites = new PhantomArrayList<PhantomSprite>();
			
			bNeedToDoMysterySymbolReveal = false;
			// -1 means no target symbol has been chosen yet.
			iMainSymbolTypeToTurnInto = -1;
			iColossalSymbolTypeToTurnInto = -1;
			bReadyToEndRevealBonus = false;
			
			bHaveDoneMysterySymbolFeatureThisSpin = false;

            CHEAT_MaxButterflies = false;
		}
		
		/// <summary>
		/// Allocates the arrays whose sizes depend on reel and row counts, all starting at false or
		/// zero.
		/// </summary>
		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();
			
			bArray_ReelHasBeenCheckedForMysterySymbol = new bool[nNumberOfNormalReels];
			// CreateMysteryRevealSprites indexes this array up to nNumberOfColossalReels by
			// nNumberOfColossalRows, so any replacement returned by GetMysterySymbolPositions must
			// be at least that large.
			bArray_MysterySymbolPositions = new bool[nNumberOfColossalReels][];
			iArray_NumberOfMysterySymbolsGeneratedOnReel = new int[nNumberOfNormalReels];
            iReelRowAndSymbolGenerationCount = new int[nNumberOfNormalReels][][];

            bReelWasCountedAsHiddenBonusSymbol = new bool[nNumberOfTotalReels];
			
			for (int j = 0; j < nNumberOfColossalReels; j++)
			{
				bArray_MysterySymbolPositions[j] = new bool[nNumberOfColossalRows];
				for (int k = 0; k < nNumberOfColossalRows; k++)
				{
					bArray_MysterySymbolPositions[j][k] = false;
				}
			}
			
			for (int i = 0; i < iArray_NumberOfMysterySymbolsGeneratedOnReel.Length; i++)
			{
				iArray_NumberOfMysterySymbolsGeneratedOnReel[i] = 0;
			}

            for (int i = 0; i < iReelRowAndSymbolGenerationCount.Length; i++)
            {
                iReelRowAndSymbolGenerationCount[i] = new int[nNumberOfNormalRows][];

                for (int j = 0; j < nNumberOfNormalRows; j++)
                {
                    // A one-element array per cell, so the count is always read and written at
                    // index 0.
                    iReelRowAndSymbolGenerationCount[i][j] = new int[1];
                    iReelRowAndSymbolGenerationCount[i][j][0] = 0;
                }
            }

            for (int i = 0; i < nNumberOfTotalReels; i++)
            {
                bReelWasCountedAsHiddenBonusSymbol[i] = false;
            }
		}
		
		/// <summary>
		/// After the base overlay, each frame advances and draws the transfer, idle and reveal
		/// sprite lists in that order.
		/// </summary>
		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();
			
			int i;
			
			if(pList_MysterySymbolTransferSprites.Size() > 0)
			{
				for(i = 0; i < pList_MysterySymbolTransferSprites.Size(); i++)
				{
                    pList_MysterySymbolTransferSprites.At(i).Update();
                    pList_MysterySymbolTransferSprites.At(i).Draw();
				}
			}
			
            if (pList_MysterySymbolIdleSprites.Size() > 0)
            {
                for (i = 0; i < pList_MysterySymbolIdleSprites.Size(); i++)
                {
                    pList_MysterySymbolIdleSprites.At(i).Update();
                    pList_MysterySymbolIdleSprites.At(i).Draw();
                }
            }

			if(pList_MysteryRevealSprites.Size() > 0)
			{
				for(i = 0; i < pList_MysteryRevealSprites.Size(); i++)
				{
					pList_MysteryRevealSprites.At(i).Update();
					pList_MysteryRevealSprites.At(i).Draw();
				}
			}
		}
		
		/// <summary>
		/// Runs in two stages before the base update. First, each normal reel that has newly
		/// stopped is scanned once, row by row, with 1-based rows. A mystery cell's count is added
		/// to that reel's total and its landing is played, with one timestamp shared by every
		/// landing on that reel. For example, if rows 0 and 2 hold mystery symbols and the hook
		/// returns 3 and 1, the counts are [3, 0, 1] and the reel total is 4.
		/// </summary>
		public override void UpdateSpinningReelsState()
		{
			int iReelID;
			int iRowID;
            
			for (iReelID = 0; iReelID < bArray_ReelHasBeenCheckedForMysterySymbol.Length; iReelID++)
			{
                if (pListReelSets.At(GetAppropriateReelSet()).IsReelDoneSpinning(iReelID) && bArray_ReelHasBeenCheckedForMysterySymbol[iReelID] == false)
				{
					bArray_ReelHasBeenCheckedForMysterySymbol[iReelID] = true;
                    float fTime = PhantomUtil.PhantomGetTimeMS();
					for (iRowID = 0; iRowID < nNumberOfNormalRows; iRowID++)
					{
						if (IsThereAMysterySymbolOnThisReelAndRow(iReelID, iRowID + 1) == true)
						{
              if (CHEAT_MaxButterflies){
                iReelRowAndSymbolGenerationCount[iReelID][iRowID][0] = 20;
                iArray_NumberOfMysterySymbolsGeneratedOnReel[iReelID] += iReelRowAndSymbolGenerationCount[iReelID][iRowID][0];

                PlayMysterySymbolLanding(GetAppropriateReelSet(), iReelID, iRowID + 1, fTime);
                Debug.Log("Generating " + iArray_NumberOfMysterySymbolsGeneratedOnReel[iReelID].ToString() + " moths on reel: " + iReelID.ToString());
              }
              else{
                iReelRowAndSymbolGenerationCount[iReelID][iRowID][0] = GetNumberOfMysterySymbolsToGenerateForSymbol(GetSymbolImageIndex(GetAppropriateReelSet(), iReelID, iRowID + 1));
                iArray_NumberOfMysterySymbolsGeneratedOnReel[iReelID] += iReelRowAndSymbolGenerationCount[iReelID][iRowID][0];

                PlayMysterySymbolLanding(GetAppropriateReelSet(), iReelID, iRowID + 1, fTime);
                Debug.Log("Generating " + iArray_NumberOfMysterySymbolsGeneratedOnReel[iReelID].ToString() + " moths on reel: " + iReelID.ToString());
              }
						}
						else
						{
							// Cells without a mystery symbol are zeroed, so no sprites are made
							// for them.
							iReelRowAndSymbolGenerationCount[iReelID][iRowID][0] = 0;
						}
					}
                 }
                
                
			}
			
			// Second stage: once every normal reel has stopped, the totals are summed. If the sum
			// is zero, the flag stays false and the check repeats on later calls.
			if (bHaveDoneMysterySymbolFeatureThisSpin == false && MainReelSetIsDoneSpinning())
			{
				for (iReelID = 0; iReelID < iArray_NumberOfMysterySymbolsGeneratedOnReel.Length; iReelID++)
				{
					nNumberOfMysterySymbolsToGenerate += iArray_NumberOfMysterySymbolsGeneratedOnReel[iReelID];
				}
				
				if (nNumberOfMysterySymbolsToGenerate > 0 && !bTestBaseGameOnly)
				{
					bHaveDoneMysterySymbolFeatureThisSpin = true;

					bNeedToDoMysterySymbolReveal = true;

                    // Positions must be set before TransferMysterySymbols, which reads them as
                    // flight targets. Sprite i goes to the i-th marked cell, so at least as many
                    // cells must be marked as sprites are created.
                    bArray_MysterySymbolPositions = GetMysterySymbolPositions(nNumberOfMysterySymbolsToGenerate);
                    DisplayNumberOfMysterySymbolsGenerated();
					CreateMysterySymbolTransferAndIdleSprites(iReelRowAndSymbolGenerationCount, nNumberOfMysterySymbolsToGenerate);

                    TransferMysterySymbols();
                    (mathModel as HydraColossalJackpotsMathClassHD).ChangeTallSymbolsToIndividual(m_bDoingFreeSpins);
					nNumberOfMysterySymbolsToGenerate = 0;
				}
			}
			
			base.UpdateSpinningReelsState();
		}
		
		/// <summary>
		/// Enables a custom reel-set message colour of opaque white (1, 1, 1, 1).
		/// </summary>
		protected override void InitColossalReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, HydraSymbol[] colossalSymbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			 base.InitColossalReelSet(iSetID, betPerLine, symbols, colossalSymbols, paylines, paylineColors, reelProbs);

             pListReelSets.At(iSetID).SetUseCustomMessageColor(true, new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
		}
		
		/// <summary>
		/// Predicts whether any normal reel will show a mystery symbol by reading the strip at
		/// iFinalReelStop + 1 to iFinalReelStop + rows. Indices wrap at iMaxReelStop: with a
		/// maximum of 30, a stop of 28 and 3 rows, it reads 29, 0 and 1. Once a symbol is found,
		/// the loop condition stops every remaining column's scan too.
		/// </summary>
		public override void SetupPostSpinVariables()
		{
			base.SetupPostSpinVariables();

			int iStartSymbolID;
            int iOffSet;
            int iColumnID;
            int iNumRows = nNumberOfNormalRows;
            int iSymbolID;
			HydraReelSet currentReelSet = pListReelSets.At(GetAppropriateReelSet());
            HydraSlotReel currentReel;
			
			// check each symbol in each normal reel
            for (iColumnID = 0; iColumnID < nNumberOfNormalReels; iColumnID++)
			{
                currentReel = currentReelSet.GetReel(iColumnID);
                // first get the final reel stop of each reel
                iStartSymbolID = currentReel.iFinalReelStop;
                
                for (iOffSet = 1; !bFoundMysterySymbol && iOffSet < iNumRows + 1; iOffSet++)
                {
                    // apply wraparound
                    iSymbolID = iStartSymbolID + iOffSet;
                    if (iSymbolID >= currentReel.iMaxReelStop)
                    {
                        iSymbolID -= currentReel.iMaxReelStop;
                    }
                                        
                    if (IsThisSymbolAMysterySymbol(currentReel.iReelStrip[iSymbolID]))
                    {
                        bFoundMysterySymbol = true;
                    }
                }
			}
		}
        
        /// <summary>
        /// Keeps any refusal from the base class and also refuses while a mystery symbol is
        /// expected this spin.
        /// </summary>
        public override bool OkayToDoSkillStop()
        {
            bool retVal = base.OkayToDoSkillStop();

            if (retVal)
            {
                retVal = !bFoundMysterySymbol;
            }
           
            return retVal;
        }
		
		/// <summary>
		/// Creates one main-set reveal sprite centred on each mystery cell and one colossal reveal
		/// sprite per marked position. Marked positions are taken from
		/// ConvertBoolArrayToPhantomList in its column-then-row order, the same order this loop
		/// walks, so iAddCount picks the matching point. When instant spins are on, no sprites are
		/// made.
		/// </summary>
		protected virtual void CreateMysteryRevealSprites()
		{
			int iRowID;
			int iColumnID;
			
			int iAddCount = 0;
			
			PhantomArrayList<PhantomPoint> pList_ColossalSymbolPositionsForReveal = ConvertBoolArrayToPhantomList();
			
			for (iColumnID = 0; iColumnID < nNumberOfNormalReels; iColumnID++)
			{
				for (iRowID = 0; iRowID < nNumberOfNormalRows; iRowID++)
				{
					if (IsThereAMysterySymbolOnThisReelAndRow(iColumnID, iRowID + 1) && !bInstaSpinsEnabled)
					{
						PhantomSprite phsSprite = new PhantomSprite();
						
						phsSprite.CreateFromAnimatingTileMap(GetMainSetMysteryRevealAnimation());
						phsSprite.SetMidPosition(GetSymbolMidPosition(GetAppropriateReelSet(), iColumnID, iRowID + 1));
						phsSprite.SetFadeLevel(1.0f);
						
						pList_MysteryRevealSprites.Add(phsSprite);
					}
				}
			}
			
			for (iColumnID = 0; iColumnID < nNumberOfColossalReels; iColumnID++)
			{
				for (iRowID = 0; iRowID < nNumberOfColossalRows; iRowID++)
				{
					if (bArray_MysterySymbolPositions[iColumnID][iRowID] && !bInstaSpinsEnabled)
					{
						PhantomSprite phsSprite = new PhantomSprite();
						
						phsSprite.CreateFromAnimatingTileMap(GetColossalMysteryRevealAnimation());
						phsSprite.SetMidPosition(pList_ColossalSymbolPositionsForReveal[iAddCount]);
						phsSprite.SetFadeLevel(1.0f);
						
						pList_MysteryRevealSprites.Add(phsSprite);
						
						iAddCount++;
					}
				}
			}
		}
		
		/// <summary>
		/// Hooks for subclasses; the defaults give no animation and -1 symbol types.
		/// </summary>
		protected virtual AnimatingTileMap GetMainSetMysteryRevealAnimation()
		{
			return null;
		}
		
		protected virtual int GetSymbolForMysterySymbolReveal()
		{
			return -1;
		}
		
		protected virtual int GetColossalSymbolForMysterySymbolReveal()
		{
			return -1;
		}
		
		/// <summary>
		/// Walks the marked positions column by column, then row by row, and returns their centres.
		/// Colossal columns are addressed after the normal reels, with 1-based rows: with 5 normal
		/// reels, a mark at [1][3] becomes reel 6, row 4.
		/// </summary>
		protected virtual PhantomArrayList<PhantomPoint>ConvertBoolArrayToPhantomList()
		{
			PhantomArrayList<PhantomPoint> pRetVal = new PhantomArrayList<PhantomPoint>();
			
			for (int iColumnID = 0; iColumnID < bArray_MysterySymbolPositions.Length; iColumnID++)
			{
				for (int iRowID = 0; iRowID < bArray_MysterySymbolPositions[iColumnID].Length; iRowID++)
				{
					if (bArray_MysterySymbolPositions[iColumnID][iRowID] == true)
					{
						pRetVal.Add(GetSymbolMidPosition(GetAppropriateReelSet(), iColumnID + nNumberOfNormalReels, iRowID + 1));
					}
				}
			}
			
			return pRetVal;
		}
		
        /// <summary>
        /// Schedules the flight to start 375 ms from now. Transfer sprite i appears instantly,
        /// starts animating and follows a skewed parabola to target i, while idle sprite i is
        /// placed at that target.
        /// </summary>
        protected virtual void TransferMysterySymbols()
        {
            int i;

            float fTime = PhantomUtil.PhantomGetTimeMS();

            PhantomArrayList<PhantomPoint> _pList_TransferPositionTargets = new PhantomArrayList<PhantomPoint>();

            fTime += 375.0f;

            for (i = 0; i < 20; i++)
            {
                _pList_TransferPositionTargets.Shuffle();
            }

            // Targets come from the marked positions in column-then-row order.
            _pList_TransferPositionTargets = ConvertBoolArrayToPhantomList();

            if (!m_bDoingSkillStop)
            {
                for (i = 0; i < pList_MysterySymbolTransferSprites.Size(); i++)
                {
                    if(!bInstaSpinsEnabled)
                    {
                        pList_MysterySymbolTransferSprites.At(i).QueueFade(fTime, 0.0f, 1.0f, 0.0f);
                        pList_MysterySymbolTransferSprites.At(i).QueueStartAnimation(fTime);
                        pList_MysterySymbolTransferSprites.At(i).QueueSkewedParabola(fTime, _pList_TransferPositionTargets.At(i), 0.2f, 1000.0f);
                    }
                }
                
                // The flap sound starts at takeoff. At takeoff + 1250 ms it fades out over 250 ms
                // and the landing sound plays.
                if (!bInstaSpinsEnabled)
                {
                    pSprite_DummyTimer.QueuePlaySound(fTime, pAssetMap_ColossalJackpots_Sounds.pSample_Moth_Flap);

                    fTime += 1250.0f;

                    pSprite_DummyTimer.QueueFadeOutSound(fTime, 250.0f, pAssetMap_ColossalJackpots_Sounds.pSample_Moth_Flap);
                    pSprite_DummyTimer.QueuePlaySound(fTime, pAssetMap_ColossalJackpots_Sounds.pSample_Moth_Land);
                }
            }

            // After the sound block, fTime is the landing time. In a skill stop or with instant
            // spins, fTime is still the takeoff time and the transfer sprites are not faded here.
            for (i = 0; i < pList_MysterySymbolIdleSprites.Size(); i++)
            {
                if (!m_bDoingSkillStop && !bInstaSpinsEnabled)
                {
                    pList_MysterySymbolTransferSprites.At(i).QueueFade(fTime, 1.0f, 0.0f, 150.0f);
                }

                if (!bInstaSpinsEnabled)
                {
                    pList_MysterySymbolIdleSprites.At(i).SetMidPosition(_pList_TransferPositionTargets[i]);
                    pList_MysterySymbolIdleSprites.At(i).QueueFade(fTime, 0.0f, 1.0f, 150.0f);
                    pList_MysterySymbolIdleSprites.At(i).QueueStartAnimation(fTime);
                }
            }
        }
		
		/// <summary>
		/// For each cell with count n, adds n hidden transfer sprites at that cell's centre and n
		/// hidden idle sprites, keeping the two lists index-paired. Sprites are added reel by reel
		/// and row by row; the idle sprites get their positions in TransferMysterySymbols.
		/// </summary>
		protected virtual void CreateMysterySymbolTransferAndIdleSprites(int[][][] iReelRowAndSymbolCount, int nNumberOfMysterySymbolsToGenerate)
		{
			int iReelID;
			int iRowID;

            for (iReelID = 0; iReelID < iReelRowAndSymbolCount.Length; iReelID++)
            {
                for (iRowID = 0; iRowID < iReelRowAndSymbolCount[iReelID].Length; iRowID++)
                {
                    if (iReelRowAndSymbolCount[iReelID][iRowID][0] > 0)
                    {
                        for (int i = 0; i < iReelRowAndSymbolCount[iReelID][iRowID][0]; i++)
                        {

                            if (!bInstaSpinsEnabled)
                            {
                                PhantomSprite sprTransferSprite = new PhantomSprite();
                                sprTransferSprite.CreateFromAnimatingTileMap(GetMysterySymbolTransferAnimation());
                                sprTransferSprite.SetMidPosition(GetSymbolMidPosition(GetAppropriateReelSet(), iReelID, iRowID + 1));
                                sprTransferSprite.SetFadeLevel(0.0f);
                                pList_MysterySymbolTransferSprites.Add(sprTransferSprite);

                                PhantomSprite sprIdleSprite = new PhantomSprite();
                                sprIdleSprite.CreateFromAnimatingTileMap(GetMysterySymbolIdleAnimation());
                                sprIdleSprite.SetFadeLevel(0.0f);
                                pList_MysterySymbolIdleSprites.Add(sprIdleSprite);
                            }
                        }
                    }
                }
 
            }
		}
		
		protected virtual AnimatingTileMap GetMysterySymbolTransferAnimation()
		{
			return null;
		}
		
		protected virtual AnimatingTileMap GetMysterySymbolIdleAnimation()
		{
			return null;
		}
		
		protected virtual void DisplayNumberOfMysterySymbolsGenerated()
		{  
		}
		
		/// <summary>
		/// Default gives zero markers per mystery symbol.
		/// </summary>
		protected virtual int GetNumberOfMysterySymbolsToGenerateForSymbol(int iSymbolID)
		{
			return 0;
		}
		
		/// <summary>
		/// Default returns an all-false 5 by 12 grid. An override marks the target cells for the
		/// requested number of markers.
		/// </summary>
		protected virtual bool[][] GetMysterySymbolPositions(int nNumberOfSymbolsToGeneratePositionsFor)
		{
			bool[][] pRetVal = new bool[5][];
			
			for (int iColumnID = 0; iColumnID < 5; iColumnID++)
			{
				pRetVal[iColumnID] = new bool[12];
				for (int iRowID = 0; iRowID < 12; iRowID++)
				{
					pRetVal[iColumnID][iRowID] = false;
				}
			}
			
			return pRetVal;
		}
		
		/// <summary>
		/// True once every normal reel reports done; the loop exits at the first reel still
		/// spinning. Colossal reels are not checked.
		/// </summary>
		protected virtual bool MainReelSetIsDoneSpinning()
		{
			int iReelID;
			bool bRetVal = true;
			
			for (iReelID = 0; bRetVal && iReelID < nNumberOfNormalReels; iReelID++)
			{
                if (!pListReelSets.At(GetAppropriateReelSet()).IsReelDoneSpinning(iReelID))
				{
					bRetVal = false;
				}
			}
			
			return bRetVal;
		}
		
		/// <summary>
		/// iRowID is 1-based, as the reel set's GetSymbolImageIndex expects here.
		/// </summary>
		protected virtual bool IsThereAMysterySymbolOnThisReelAndRow(int iReelID, int iRowID)
		{
			bool bRetVal = false;
			int iSymbolID;
			
            iSymbolID = pListReelSets.At(GetAppropriateReelSet()).GetSymbolImageIndex(iReelID, iRowID);
			
			if (IsThisSymbolAMysterySymbol(iSymbolID) == true)
			{
				bRetVal = true;
			}
			
			return bRetVal;
		}
		
		protected virtual bool IsThisSymbolAMysterySymbol(int iSymbolID)
		{
			return false;
		}
		
		/// <summary>
		/// Milliseconds from the start of the reveal to the timer action whose end triggers the
		/// symbol rewrite.
		/// </summary>
		protected virtual float GetTimeBeforeSettingSymbolType()
		{
			return 500.0f;
		}
		
		/// <summary>
		/// Rewrites each main-set mystery cell to iMainSymbolTypeToTurnInto and each marked
		/// colossal cell to iColossalSymbolTypeToTurnInto. Colossal cells that already hold a wild
		/// keep it.
		/// </summary>
		protected virtual void SetSymbolTypesForMysteryReveal()
		{
			for (int iColumnID = 0; iColumnID < nNumberOfNormalReels; iColumnID++)
			{
				for (int iRowID = 0; iRowID < nNumberOfNormalRows; iRowID++)
				{
					if (IsThereAMysterySymbolOnThisReelAndRow(iColumnID, iRowID + 1) == true)
					{
                        SetSymbolType(GetAppropriateReelSet(), iColumnID, iRowID + 1, iMainSymbolTypeToTurnInto);
					}
				}
			}
			
			for (int iColumnID = 0; iColumnID < bArray_MysterySymbolPositions.Length; iColumnID++)
			{
				for (int iRowID = 0; iRowID < bArray_MysterySymbolPositions[iColumnID].Length; iRowID++)
				{
					if (bArray_MysterySymbolPositions[iColumnID][iRowID] == true)
					{
                        HydraSymbol checkSymbol = pListReelSets.At(GetAppropriateReelSet()).GetHydraSymbolImage(iColumnID + nNumberOfNormalReels, iRowID + 1);
						if (!checkSymbol.SymbolIsWild())
						{
                            SetSymbolType(GetAppropriateReelSet(), iColumnID + nNumberOfNormalReels, iRowID + 1, iColossalSymbolTypeToTurnInto);
						}
					}
				}
			}
		}
		
		protected virtual AnimatingTileMap GetColossalMysteryRevealAnimation()
		{
			return null;
		}
		
		/// <summary>
		/// The default ignores the set and row and only plays the per-reel landing sample hook.
		/// </summary>
		protected virtual void PlayMysterySymbolLanding(int iSetID, int iReelID, int iRowID, float fTime)
		{
			PlayMysterySymbolLandingSample(iReelID, fTime);
		}
		
		protected virtual void PlayMysterySymbolLandingSample(int iReelID, float fTime)
		{
		}
		
		protected virtual void RemoveAnyMysteryRelatedStuff(float fTime) 
        {    
        }
        
        /// <summary>
        /// Skill-stop path, used only when a reveal is pending: it skips the flight. Each transfer
        /// sprite's queue is cleared and the sprite is hidden at once. Its idle partner is placed
        /// at the target and fades in over 50 ms. The flap sound is cut and the landing sound
        /// plays.
        /// </summary>
        protected virtual void PerformInstantTransfer()
        {
            if (bNeedToDoMysterySymbolReveal)
            {
                float fTime = PhantomUtil.PhantomGetTimeMS();
                int i;
                PhantomArrayList<PhantomPoint> _pList_TransferPositionTargets = new PhantomArrayList<PhantomPoint>();
                
                _pList_TransferPositionTargets = ConvertBoolArrayToPhantomList();

                pSprite_DummyTimer.QueueFadeOutSound(fTime, 0.0f, pAssetMap_ColossalJackpots_Sounds.pSample_Moth_Flap);
                pSprite_DummyTimer.QueuePlaySound(fTime, pAssetMap_ColossalJackpots_Sounds.pSample_Moth_Land);

                for (i = 0; i < pList_MysterySymbolIdleSprites.Size(); i++)
                {
                    pList_MysterySymbolTransferSprites.At(i).ClearActionsQueue();
                    pList_MysterySymbolTransferSprites.At(i).QueueFade(fTime, 1.0f, 0.0f, 0.0f);

                    pList_MysterySymbolIdleSprites.At(i).SetMidPosition(_pList_TransferPositionTargets[i]);

                    pList_MysterySymbolIdleSprites.At(i).QueueFade(fTime, 0.0f, 1.0f, 50.0f);
                    pList_MysterySymbolIdleSprites.At(i).QueueStartAnimation(fTime);
                }
            }
        }

        public override void HandleReelLandedEvent(int iSetID, int iReelID)
        {
            base.HandleReelLandedEvent(iSetID, iReelID);

            if (!m_bDoingSkillStop)
            {
                if (iReelID < nNumberOfNormalReels)
                {
                    for (int iRowID = 0; iRowID < nNumberOfNormalRows; iRowID++)
                    {
                        if (IsThereAMysterySymbolOnThisReelAndRow(iReelID, iRowID + 1))
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when any scanned normal cell holds a mystery symbol, which makes the
        /// colossal reels wait before stopping. Row ids here run from 1 to nNumberOfNormalRows - 1.
        /// </summary>
        protected override bool ShouldReelsDelayBeforeStoppingColossal()
        {
            int iReelID;
            int iRowID;
            bool bRetVal = false;

            for (iReelID = 0; iReelID < nNumberOfNormalReels; iReelID++)
            {
                for (iRowID = 1; iRowID < nNumberOfNormalRows; iRowID++)
                {
                    if (IsThereAMysterySymbolOnThisReelAndRow(iReelID, iRowID))
                    {
                        bRetVal = true;
                    }
                }
            }

            return bRetVal;
        }

        /// <summary>
        /// Wait in milliseconds before the colossal reels stop.
        /// </summary>
        protected override float GetDelayBeforeColossalReelsStop()
        {
            return 1250.0f;
        }
		
		/// <summary>
		/// Clears every per-spin counter, flag and sprite list, so the next spin's scan and feature
		/// can run again and last spin's sprites stop being drawn.
		/// </summary>
		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
			
			for (int i = 0; i < bArray_ReelHasBeenCheckedForMysterySymbol.Length; i++)
			{
				bArray_ReelHasBeenCheckedForMysterySymbol[i] = false;
			}
			
			for (int i = 0; i < iArray_NumberOfMysterySymbolsGeneratedOnReel.Length; i++)
			{
				iArray_NumberOfMysterySymbolsGeneratedOnReel[i] = 0;
			}
			
			for (int i = 0; i < iReelRowAndSymbolGenerationCount.Length; i++)
			{
				for (int j = 0; j < nNumberOfNormalRows; j++)
				{
                    iReelRowAndSymbolGenerationCount[i][j][0] = 0;
				}
			}
			
			pList_MysterySymbolTransferSprites.Clear();
            pList_MysterySymbolIdleSprites.Clear();
			nNumberOfMysterySymbolsToGenerate = 0;
			
			bNeedToDoMysterySymbolReveal = false;
			pList_MysteryRevealSprites.Clear();
			bHaveDoneMysterySymbolFeatureThisSpin = false;
            bFoundMysterySymbol = false;
		}
		
        /// <summary>
        /// The 20-marker flag is cleared once per spin here instead of in ResetSpinBasedVariables.
        /// </summary>
        protected override void PostSpinCleanup()
        {
            base.PostSpinCleanup();
            CHEAT_MaxButterflies = false;
        }

		/// <summary>
		/// Queue order matters. The mystery reveal comes first, then the free-spins trigger, then
		/// the payline countup. The trigger needs at least 3 bonus symbols counted through the last
		/// reel plus those before transfer: during free spins it queues a retrigger, otherwise the
		/// trans-in, the jackpot touch and free spins.
		/// </summary>
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			if (bNeedToDoMysterySymbolReveal)
			{
				AddMysterySymbolRevealBonusToQueue(theQueue);
			}
			
			if(GetNumberOfBonusSymbolsSoFar(nNumberOfTotalReels - 1) + iNumberOfBonusSymbolsBeforeTransfer >= 3 && !bTestBaseGameOnly)
			{
                if (m_bDoingFreeSpins)
                {
                    AddRetriggerBonusToQueue(theQueue);
                    bHasRetriggered = true;
                }
                else
                {
                    AddTransInBonusToQueue(theQueue);
                    AddColossalJackpotTouchToStart(theQueue);
                    AddFreeSpinsBonusToQueue(theQueue);
                }
			}
			
            // The countup is also queued when a reveal is pending, because the rewritten symbols
            // can form wins.
            if (pListReelSets.At(GetAppropriateReelSet()).GetDummyPaylines(GetTotalBetAmount(true), m_iBetPerLine, m_bDoingFreeSpins).Size() > 0 || bNeedToDoMysterySymbolReveal)
			{
				AddPaylineAndHeatMeterCountupBonusToQueue(theQueue);
			}
		}
		
		protected virtual void AddMysterySymbolRevealBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation bonus = new BonusInformation();
			bonus.bHideHUDItems = false;
			bonus.bNeedsToShowPaylineInfo = false;
			bonus.bNeedToShowTriggeredText = false;
			bonus.eTaskType = BonusRoundTasks.BONUS;
			// ID 92 is the one InitBonus and UpdateBonus check to run the reveal.
			bonus.iUniqueID = 92;
			bonus.fTimeToShowTriggered = 10.0f;
			bonus.fTimeToTransitionOutOf = 10.0f;
			bonus.m_bUsePayoutTaskQueue = false;
			bonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			
			AddBonusToQueue(bonus, theQueue);
		}
		
		/// <summary>
		/// For bonus 92, picks the target symbol types, builds the reveal sprites, hides and stops
		/// the idle sprites, starts the reveal animations and swaps the landing sound for the
		/// ambience sound. It then calls the removal hook and queues a dummy timer action at start
		/// + GetTimeBeforeSettingSymbolType (500 ms by default), which UpdateBonus waits on.
		/// </summary>
		public override void InitBonus()
		{
			base.InitBonus();
			
			int i;

            float fStartTime = PhantomUtil.PhantomGetTimeMS();
            
			if (GetCurrentBonusID() == 92)
			{
				bReadyToEndRevealBonus = false;
				
				iMainSymbolTypeToTurnInto = GetSymbolForMysterySymbolReveal();
				iColossalSymbolTypeToTurnInto = GetColossalSymbolForMysterySymbolReveal();
				
                float fRevealSpriteDelay = 0.0f;
				
				CreateMysteryRevealSprites();

                if (!bInstaSpinsEnabled)
                {
                    pSprite_DummyTimer.QueueFadeOutSound(fStartTime, 150.0f, pAssetMap_ColossalJackpots_Sounds.pSample_Moth_Land);

                    pSprite_DummyTimer.QueuePlaySound(fStartTime, pAssetMap_ColossalJackpots_Sounds.pSample_Moth_Flight_Ambience_Sparkle);

                    // Bounded by the transfer list but indexing the idle list; the two lists are
                    // built in pairs and are the same size.
                    for (i = 0; i < pList_MysterySymbolTransferSprites.Size(); i++)
                    {
                        pList_MysterySymbolIdleSprites.At(i).ClearActionsQueue();
                        pList_MysterySymbolIdleSprites.At(i).QueueStopAnimation(fStartTime);

                        pList_MysterySymbolIdleSprites.At(i).QueueFade(fStartTime, 1.0f, 0.0f, 0.0f);
                    }

                    for(i = 0; i < pList_MysteryRevealSprites.Size(); i++)
                    {
                        pList_MysteryRevealSprites.At(i).QueueStartAnimation(fStartTime + fRevealSpriteDelay);
                    }
                }
				
				RemoveAnyMysteryRelatedStuff(fStartTime);

                if (!bInstaSpinsEnabled)
                {
                    fStartTime += GetTimeBeforeSettingSymbolType();
                    pSprite_DummyTimer.QueueFadeOutSound(fStartTime, 1000.0f, pAssetMap_ColossalJackpots_Sounds.pSample_Moth_Flight_Ambience_Sparkle);
                    pSprite_DummyTimer.QueueDummyAction(fStartTime, 1.0f);
                }
			}
		}
		
		/// <summary>
		/// Works in two steps. The first time the timer is empty, the symbols are rewritten and
		/// another 500 ms wait is queued. Once that wait ends, or if input is disabled,
		/// CheckPayoutStatus ends the bonus. With instant spins no waits are queued, so both steps
		/// can run in one call.
		/// </summary>
		public override void UpdateBonus()
		{
			base.UpdateBonus();

			if (GetCurrentBonusID() == 92)
			{
				if (pSprite_DummyTimer.ActionsComplete() && !bReadyToEndRevealBonus)
				{
					bReadyToEndRevealBonus = true;
					SetSymbolTypesForMysteryReveal();

                    if (!bInstaSpinsEnabled)
                        pSprite_DummyTimer.QueueDummyAction(PhantomUtil.PhantomGetTimeMS() + 500.0f, 1.0f);
				}
				
				if ((pSprite_DummyTimer.ActionsComplete() && bReadyToEndRevealBonus) || bInputDisabled)
				{
					CheckPayoutStatus();
				}
			}
		}
        
        /// <summary>
        /// Instead of an intro sample, stops the base-game reel loop when free spins begin.
        /// </summary>
        protected override void PlayFreeSpinsIntroSample()
        {
            pAssetMap_ColossalJackpots_Sounds.pSample_colossal_reels_reel_loop.Stop();
        }
        
        protected override void InitBonusTriggeredTransIn()
        {
            base.InitBonusTriggeredTransIn();
            pAssetMap_ColossalJackpots_Sounds.pSample_colossal_reels_reel_loop.Stop();
        }
        
        protected override void PlayHeatMeterSample()
        {
            pAssetMap_ColossalJackpots_Sounds.pSample_HeatMeter.Play();
        }

        protected override void PlayHeatMeterEndSample()
        {
            pAssetMap_ColossalJackpots_Sounds.pSample_HeatMeter.Stop();
            pAssetMap_ColossalJackpots_Sounds.pSample_HeatMeter_bell_end.Play();
        }

		/// <summary>
		/// Loops the reel sound in the base game only, and only if it isn't already playing; the
		/// fade time is ignored.
		/// </summary>
		public override void StartStoryboardMusic(float fFadeInTime)
		{
			if (!m_bDoingFreeSpins &&
				!pAssetMap_ColossalJackpots_Sounds.pSample_colossal_reels_reel_loop.IsPlaying())
			{
				pAssetMap_ColossalJackpots_Sounds.pSample_colossal_reels_reel_loop.Loop();
			}
		}
		
		/// <summary>
		/// Does nothing, so the loop keeps playing until free spins, the trans-in or OnDestroy stop
		/// it.
		/// </summary>
		public override void StopStoryboardMusic(float fFadeOutTime)
		{
		}
        
        /// <summary>
        /// After the base skill stop, the markers jump straight to their targets.
        /// </summary>
        public override void DoSkillStop()
        {
            base.DoSkillStop();
            
            PerformInstantTransfer();
        }
		
		/// <summary>
		/// Stops the looping sound before the base teardown.
		/// </summary>
		public override void OnDestroy()
		{
			pAssetMap_ColossalJackpots_Sounds.pSample_colossal_reels_reel_loop.Stop();
			base.OnDestroy();
		}
		
		/// <summary>
		/// True from the moment the feature runs until ResetSpinBasedVariables clears it.
		/// </summary>
		public bool GetHaveDoneMysteryFeatureThisSpin()
		{
			return bHaveDoneMysterySymbolFeatureThisSpin;
		}
	}
}
