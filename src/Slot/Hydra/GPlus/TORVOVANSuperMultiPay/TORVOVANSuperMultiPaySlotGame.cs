namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.TORVOVANSuperMultiPay
{
    /// <summary>
    /// Base of the super multi pay games: one large main reel set, three small sets beside it (top,
    /// middle, bottom) and a large free spin set, each five reels of three rows. The main and small
    /// sets spin together; the main set stops first, and every transferrable symbol it lands (as the
    /// game names them, e.g. wilds and bonus symbols) is carried to the same place on each small set,
    /// which then stop one after another. Every set with three or more bonus trigger symbols counts
    /// as a triggered set: one or more start the free spins on set 4, whose multiplier the game takes
    /// from the number of triggered sets. Bonus ids: transition in 0, wait for the touch to start 1,
    /// free spins 2, transition out 3, retrigger 4.
    /// </summary>
    public abstract class TORVOVANSuperMultiPaySlotGame : HydraReelSlotGame
    {
        protected const int REEL_SET_MAIN = 0;
        protected const int REEL_SET_MINI_TOP = 1;
        protected const int REEL_SET_MINI_MID = 2;
        protected const int REEL_SET_MINI_BOT = 3;
        protected const int REEL_SET_FREE = 4;
        protected const int REEL_SET_COUNT = 5;

        protected const int SMP_BONUS_TRANS_IN = 0;
        protected const int SMP_BONUS_WAIT_TO_CLICK = 1;
        protected const int SMP_BONUS_FREE_SPINS = 2;
        protected const int SMP_BONUS_TRANS_OUT = 3;
        protected const int SMP_BONUS_RETRIGGER = 4;

        protected const int NUMBER_OF_REELS = 5;
        protected const int NUMBER_OF_ROWS = 3;
        protected const int NUMBER_OF_TRIGGER_SYMBOLS = 3;

        protected GPlusAssetMap assetMap_GPlus;
        protected TORVOVANSuperMultiPayAssetMap assetMap_SMP;

        /// <summary>
        /// Screen rect of each reel set's frame, by reel set id; the game fills it in
        /// InitSuperMultiPayCoords.
        /// </summary>
        protected PhantomArrayList<PhantomRect> pList_SuperMultiPayCoords = null;

        /// <summary>
        /// Timer of the bonus presentations: a bonus queues a dummy action on it and waits for
        /// ActionsComplete.
        /// </summary>
        protected PhantomSprite pSprite_DummyTimer = new PhantomSprite();
        protected PhantomSprite pSprite_TouchToStart;
        protected PhantomSprite pSprite_Retrigger;
        protected PhantomSprite[] pSprites_BonusAwarded = new PhantomSprite[REEL_SET_FREE];
        protected PhantomArrayList<PhantomSprite>[] pList_SymbolAnticipations = new PhantomArrayList<PhantomSprite>[REEL_SET_COUNT];

        /// <summary>
        /// Sets 0 to 3 with at least three trigger symbols on the spin that started the free spins;
        /// kept through the free spins.
        /// </summary>
        protected int iNumberOfTriggeredReelSets;
        protected bool bHasClickedToStart;
        protected bool bHasRetriggered;
        protected float fTrailingReelTimeTillStop = 250.0f;

        /// <summary>
        /// The symbol each place of the main set carried to the small sets this spin, -1 for none;
        /// [reel][row - 1].
        /// </summary>
        protected int[][] iTransferredSymbols;

        protected TORVOVANSuperMultiPaySlotGame() : base()
        {
        }

        #region Init

        protected override void InitializeAssetMaps()
        {
            base.InitializeAssetMaps();

            assetMap_GPlus = new GPlusAssetMap(atlas);
            assetMap_SMP = new TORVOVANSuperMultiPayAssetMap(atlas);

            assetMapManager.Add(assetMap_GPlus);
            assetMapManager.Add(assetMap_SMP);
        }

        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();

            iTransferredSymbols = new int[NUMBER_OF_REELS][];
            for (int i = 0; i < NUMBER_OF_REELS; i++)
            {
                iTransferredSymbols[i] = new int[NUMBER_OF_ROWS];
            }
            ClearTransferredSymbols();
            for (int i = 0; i < REEL_SET_COUNT; i++)
            {
                pList_SymbolAnticipations[i] = new PhantomArrayList<PhantomSprite>();
            }
        }

        protected override void InitCoords()
        {
            base.InitCoords();
            InitSuperMultiPayCoords();
        }

        protected override void InitBaseGameCoords()
        {
            base.InitBaseGameCoords();
            pList_HydraBaseCoords[COORDS_HYDRA_REELPLATE] = new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f);
        }

        /// <summary>
        /// One rect per reel set, whole screen until the game places them.
        /// </summary>
        protected virtual void InitSuperMultiPayCoords()
        {
            pList_SuperMultiPayCoords = new PhantomArrayList<PhantomRect>();
            for (int i = 0; i < REEL_SET_COUNT; i++)
            {
                pList_SuperMultiPayCoords.Add(new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f));
            }
        }

        protected virtual void SetTrailingReelTimeTillStop(float fTime)
        {
            fTrailingReelTimeTillStop = fTime;
        }

        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();

            pSprite_TouchToStart = new PhantomSprite(assetMap_SMP.pAnimTileMap_TouchToStart);
            pSprite_TouchToStart.SetMidPositionXY(0.5f, 0.5f);
            pSprite_TouchToStart.SetFadeLevel(0.0f);

            pSprite_Retrigger = new PhantomSprite(assetMap_GPlus.pTileMap_Retrigger);
            pSprite_Retrigger.SetMidPosition(pList_SuperMultiPayCoords[REEL_SET_FREE].Center());
            pSprite_Retrigger.SetFadeLevel(0.0f);

            // The awarded banner's tiles follow the sets: tile n over set n.
            for (int i = 0; i < pSprites_BonusAwarded.Length; i++)
            {
                pSprites_BonusAwarded[i] = new PhantomSprite(assetMap_SMP.pTileMap_BonusAwarded);
                pSprites_BonusAwarded[i].SetCurrentTile(i);
                pSprites_BonusAwarded[i].SetMidPosition(pList_SuperMultiPayCoords[i].Center());
                pSprites_BonusAwarded[i].SetFadeLevel(0.0f);
            }
        }

        public override void InitCelebrations()
        {
            base.InitCelebrations();

            TORVOVANSuperMultiPaySlotCelebrations pCelebrations = new TORVOVANSuperMultiPaySlotCelebrations(m_bShowAsCash);
            pCelebrations.SetBangups(assetMap_GPlus.pSample_BangUps);
            pCelebrations.SetStingers(assetMap_GPlus.pSample_Stingers);
            pCelebrations.SetBigWinSounds(assetMap_GPlus.pSample_GPLUSBigWin, assetMap_GPlus.pSample_GPLUSRB_BELLS3a);
            pCelebrations.AddMainParticleSystem(assetMap_GPlus.pParticle_CoinSpray, 2);
            pSlotCelebrationManager = pCelebrations;
        }

        /// <summary>
        /// Builds one set of five reels of three rows, each clipped to GetClipRectForReelOnSet. The
        /// main and small sets start active and shown, the free spin set hidden.
        /// </summary>
        protected override void InitReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
        {
            base.InitReelSet(iSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);

            HydraReelSet pReelSet = new HydraReelSet();
            pReelSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
            pReelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);

            pReelSet.SetReelSetID(iSetID);
            pReelSet.AttachPaylineShapes(paylines);
            pReelSet.AttachPaylineColors(paylineColors);
            pReelSet.SetBetPerLine(betPerLine);
            pReelSet.SetPaylinesBetCount(m_iPaylinesBetCount);
            pReelSet.AttachPaylineRenderer(new HydraPaylineRenderer(assetMap_HydraBase.paylineDrawable, assetMap_HydraBase.payboxDrawable));

            for (int i = 0; i < NUMBER_OF_REELS; i++)
            {
                HydraSlotReel pReel = new HydraSlotReel(i, symbols, reelProbs[i], NUMBER_OF_ROWS, GetClipRectForReelOnSet(iSetID, i));
                pReel.SetReelStopSound(assetMap_GPlus.pSample_GPLUSReelstop);
                pReelSet.Add(pReel);
            }

            bool bIsBaseSet = (iSetID != REEL_SET_FREE);
            pReelSet.SetIsActive(bIsBaseSet);
            pReelSet.SetIsVisible(bIsBaseSet);
            pReelSet.SetDoBroadcastLineInfo(bIsBaseSet);
            pReelSet.Init();

            pListReelSets.Add(pReelSet);
        }

        #endregion

        #region Reels

        /// <summary>
        /// The screen rect of one reel of a set; the whole screen unless the game places it.
        /// </summary>
        public virtual PhantomRect GetClipRectForReelOnSet(int iSetID, int iReelID)
        {
            return new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f);
        }

        protected bool IsMiniSet(int iSetID)
        {
            return iSetID == REEL_SET_MINI_TOP || iSetID == REEL_SET_MINI_MID || iSetID == REEL_SET_MINI_BOT;
        }

        public override void SpinActiveReels()
        {
            ClearTransferredSymbols();
            ClearSymbolAnticipationsOnAllReelsets();
            base.SpinActiveReels();
        }

        /// <summary>
        /// Each landing stops the next reel of its set. The main set's landed reel hands its
        /// transferrable symbols to the small sets, and its last reel starts the top set's stops; each
        /// small set's last reel starts the next one's. A small set's reel takes the carried symbols
        /// as it lands.
        /// </summary>
        public override void HandleReelLandedEvent(int iReelSetID, int iReelID)
        {
            base.HandleReelLandedEvent(iReelSetID, iReelID);

            if (iReelSetID == REEL_SET_MAIN)
                TransferSymbolsFromMainReel(iReelID);
            else if (IsMiniSet(iReelSetID))
                PlaceTransferredSymbolsOnReel(iReelSetID, iReelID);

            if (GetNumberOfSymbolsToTriggerBonusOnReel(iReelSetID, iReelID) > 0)
                PlayBonusSound(iReelSetID, iReelID);

            float fNextStopDelay = fTrailingReelTimeTillStop;
            if (iReelID < NUMBER_OF_REELS - 1 && IsBonusPossibleOnReelSet(iReelSetID, iReelID))
                fNextStopDelay = DoAnticipationOnSymbols(iReelSetID, iReelID);

            if (iReelID < NUMBER_OF_REELS - 1)
            {
                pListReelSets[iReelSetID].StopReel(iReelID + 1, fNextStopDelay);
            }
            else if (iReelSetID < REEL_SET_MINI_BOT && pListReelSets[iReelSetID + 1].GetIsActive())
            {
                if (!bInstaSpinsEnabled)
                    StartGroupStoryboardMusic(250.0f, 250.0f, iReelSetID + 1);
                pListReelSets[iReelSetID + 1].StopReel(0, fTrailingReelTimeTillStop);
            }
        }

        /// <summary>
        /// Every transferrable symbol on the landed main reel is kept for the same place on the small
        /// sets.
        /// </summary>
        protected virtual void TransferSymbolsFromMainReel(int iReelID)
        {
            bool bTransferred = false;
            for (int iRow = 1; iRow <= NUMBER_OF_ROWS; iRow++)
            {
                if (IsTransferrableSymbol(REEL_SET_MAIN, iReelID, iRow))
                {
                    iTransferredSymbols[iReelID][iRow - 1] = GetSymbolImageIndex(REEL_SET_MAIN, iReelID, iRow);
                    bTransferred = true;
                }
            }

            PhantomSample pSample = GetTransferSample();
            if (bTransferred && pSample != null && !bInstaSpinsEnabled)
                pSample.Play();
        }

        protected virtual void PlaceTransferredSymbolsOnReel(int iSetID, int iReelID)
        {
            for (int iRow = 1; iRow <= NUMBER_OF_ROWS; iRow++)
            {
                if (iTransferredSymbols[iReelID][iRow - 1] >= 0)
                    pListReelSets[iSetID].SetSymbolType(iReelID, iRow, iTransferredSymbols[iReelID][iRow - 1]);
            }
        }

        protected void ClearTransferredSymbols()
        {
            for (int i = 0; i < NUMBER_OF_REELS; i++)
            {
                for (int j = 0; j < NUMBER_OF_ROWS; j++)
                    iTransferredSymbols[i][j] = -1;
            }
        }

        public override void CalibrateFreeSpins()
        {
            base.CalibrateFreeSpins();
            for (int i = 0; i < REEL_SET_FREE; i++)
            {
                pListReelSets[i].SetIsActive(false);
                pListReelSets[i].SetIsVisible(false);
                pListReelSets[i].SetDoBroadcastLineInfo(false);
            }
            pListReelSets[REEL_SET_FREE].SetIsActive(true);
            pListReelSets[REEL_SET_FREE].SetIsVisible(true);
            pListReelSets[REEL_SET_FREE].SetDoBroadcastLineInfo(true);
            pSlotCelebrationManager.StartFreeSpinMusic();
        }

        public override void CalibrateNormalSpins()
        {
            base.CalibrateNormalSpins();
            pListReelSets[REEL_SET_FREE].EndPaylineCycle(true);
            pListReelSets[REEL_SET_FREE].SetIsActive(false);
            pListReelSets[REEL_SET_FREE].SetIsVisible(false);
            pListReelSets[REEL_SET_FREE].SetDoBroadcastLineInfo(false);
            for (int i = 0; i < REEL_SET_FREE; i++)
            {
                pListReelSets[i].SetIsActive(true);
                pListReelSets[i].SetIsVisible(true);
                pListReelSets[i].SetDoBroadcastLineInfo(i == REEL_SET_MAIN);
            }
            iNumberOfTriggeredReelSets = 0;
        }

        #endregion

        #region Trigger Symbols

        /// <summary>
        /// Whether the symbol at the place counts toward a set's bonus trigger; none unless the game
        /// names them. Rows are 1 to 3.
        /// </summary>
        public virtual bool IsBonusTriggerSymbol(int iSetID, int iReelID, int iRowID)
        {
            return false;
        }

        /// <summary>
        /// Whether the main set's symbol at the place is carried to the small sets; none unless the
        /// game names them.
        /// </summary>
        public virtual bool IsTransferrableSymbol(int iSetID, int iReelID, int iRowID)
        {
            return false;
        }

        public int GetNumberOfSymbolsToTriggerBonusOnReel(int iSetID, int iReelID)
        {
            int iCount = 0;
            for (int iRow = 1; iRow <= NUMBER_OF_ROWS; iRow++)
            {
                if (IsBonusTriggerSymbol(iSetID, iReelID, iRow))
                    iCount++;
            }
            return iCount;
        }

        /// <summary>
        /// Trigger symbols on a set; a set that is not spinning (the base sets during the free spins,
        /// the free set outside them) has none.
        /// </summary>
        public int GetNumberOfSymbolsToTriggerBonusOnReelSet(int iSetID)
        {
            if (!pListReelSets[iSetID].GetIsActive())
                return 0;

            int iCount = 0;
            for (int iReel = 0; iReel < NUMBER_OF_REELS; iReel++)
                iCount += GetNumberOfSymbolsToTriggerBonusOnReel(iSetID, iReel);
            return iCount;
        }

        protected virtual int CountTriggeredReelSets()
        {
            int iCount = 0;
            for (int i = 0; i < REEL_SET_FREE; i++)
            {
                if (GetNumberOfSymbolsToTriggerBonusOnReelSet(i) >= NUMBER_OF_TRIGGER_SYMBOLS)
                    iCount++;
            }
            return iCount;
        }

        /// <summary>
        /// The most trigger symbols any base set landed; the free spins awarded follow it.
        /// </summary>
        protected virtual int GetMostTriggerSymbolsOnBaseSets()
        {
            int iMost = 0;
            for (int i = 0; i < REEL_SET_FREE; i++)
                iMost = System.Math.Max(iMost, GetNumberOfSymbolsToTriggerBonusOnReelSet(i));
            return iMost;
        }

        /// <summary>
        /// Two trigger symbols landed by this reel with reels left to land.
        /// </summary>
        protected virtual bool IsBonusPossibleOnReelSet(int iSetID, int iReelID)
        {
            int iCount = 0;
            for (int i = 0; i <= iReelID; i++)
                iCount += GetNumberOfSymbolsToTriggerBonusOnReel(iSetID, i);
            return iCount == NUMBER_OF_TRIGGER_SYMBOLS - 1 && GetNumberOfSymbolsToTriggerBonusOnReel(iSetID, iReelID) > 0;
        }

        /// <summary>
        /// Anticipates over the set's landed trigger symbols and holds the next reel longer; gives the
        /// delay of the next reel's stop.
        /// </summary>
        protected virtual float DoAnticipationOnSymbols(int iSetID, int iReelID)
        {
            if (bInstaSpinsEnabled || m_bDoingSkillStop)
                return fTrailingReelTimeTillStop;

            float fTime = PhantomUtil.PhantomGetTimeMS();
            for (int iReel = 0; iReel <= iReelID; iReel++)
            {
                for (int iRow = 1; iRow <= NUMBER_OF_ROWS; iRow++)
                {
                    if (!IsBonusTriggerSymbol(iSetID, iReel, iRow))
                        continue;
                    PhantomSprite pSprite = new PhantomSprite(assetMap_SMP.pAnim_SymbolAnticipation.Clone());
                    pSprite.SetMidPosition(pListReelSets[iSetID].GetSymbolMidPosition(iReel, iRow));
                    pSprite.SetScale(IsMiniSet(iSetID) ? 0.5f : 1.0f);
                    pSprite.QueueStartAnimation(fTime);
                    pList_SymbolAnticipations[iSetID].Add(pSprite);
                }
            }
            if (assetMap_GPlus.pSample_GPLUSAnticipation != null)
                assetMap_GPlus.pSample_GPLUSAnticipation.Play();
            return 1500.0f;
        }

        protected void ClearSymbolAnticipationsOnAllReelsets()
        {
            for (int i = 0; i < REEL_SET_COUNT; i++)
            {
                if (pList_SymbolAnticipations[i] != null)
                    pList_SymbolAnticipations[i].Clear();
            }
            if (assetMap_GPlus != null && assetMap_GPlus.pSample_GPLUSAnticipation != null && assetMap_GPlus.pSample_GPLUSAnticipation.IsPlaying())
                assetMap_GPlus.pSample_GPLUSAnticipation.Stop();
        }

        #endregion

        #region Sounds

        /// <summary>
        /// Played as a trigger symbol lands on a set's reel; the game plays its landing sounds.
        /// </summary>
        public virtual void PlayBonusSound(int iSetID, int iReelID)
        {
        }

        /// <summary>
        /// Played as the main set carries symbols over; none unless the game gives one.
        /// </summary>
        protected virtual PhantomSample GetTransferSample()
        {
            return null;
        }

        /// <summary>
        /// As a small set starts to stop, the storyboard music moves to it.
        /// </summary>
        protected virtual void StartGroupStoryboardMusic(float fFadeOutTime, float fFadeInTime, int iSetID)
        {
            StopStoryboardMusic(fFadeOutTime);
            if (m_pSampleStoryBoardMusic != null)
                m_pSampleStoryBoardMusic.SetFadeIn(fFadeInTime);
        }

        #endregion

        #region Bonus Queue

        /// <summary>
        /// Outside the free spins, one or more triggered sets queue the transition in, the touch to
        /// start and the free spins; in them, a trigger on the free set queues a retrigger.
        /// </summary>
        protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            base.AddPrePayBonusRoundsToQueue(theQueue);

            if (!m_bDoingFreeSpins)
            {
                iNumberOfTriggeredReelSets = CountTriggeredReelSets();
                if (iNumberOfTriggeredReelSets > 0)
                {
                    BonusInformation pTransIn = CreateBonusInformation(SMP_BONUS_TRANS_IN, true);
                    SetWinningLinesForBonus(pTransIn);
                    AddBonusToQueue(pTransIn, theQueue);
                    AddBonusToQueue(CreateBonusInformation(SMP_BONUS_WAIT_TO_CLICK, false), theQueue);

                    BonusInformation pFreeSpins = CreateBonusInformation(SMP_BONUS_FREE_SPINS, false);
                    pFreeSpins.eTaskType = BonusRoundTasks.FREE_SPINS;
                    pFreeSpins.m_bUsePayoutTaskQueue = true;
                    pFreeSpins.iFreeSpinCount = mathModel.GetNumberOfInitialFreeSpins(GetMostTriggerSymbolsOnBaseSets());
                    pFreeSpins.line = pTransIn.line;
                    AddBonusToQueue(pFreeSpins, theQueue);
                }
            }
            else if (GetNumberOfSymbolsToTriggerBonusOnReelSet(REEL_SET_FREE) >= NUMBER_OF_TRIGGER_SYMBOLS)
            {
                bHasRetriggered = true;
                BonusInformation pRetrigger = CreateBonusInformation(SMP_BONUS_RETRIGGER, true);
                SetWinningLinesForBonus(pRetrigger);
                AddBonusToQueue(pRetrigger, theQueue);
            }
        }

        /// <summary>
        /// After the last free spin (unless it retriggered), the transition out.
        /// </summary>
        protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            base.AddPostPayBonusRoundsToQueue(theQueue);

            if (m_bDoingFreeSpins && m_iNumberOfFreeSpins == 0 && !bHasRetriggered)
                AddBonusToQueue(CreateBonusInformation(SMP_BONUS_TRANS_OUT, false), theQueue);
        }

        protected virtual BonusInformation CreateBonusInformation(int iUniqueID, bool bShowPaylineInfo)
        {
            BonusInformation pBonusInfo = new BonusInformation
            {
                bHideHUDItems = false,
                bNeedsToShowPaylineInfo = bShowPaylineInfo,
                bNeedToShowTriggeredText = iUniqueID == SMP_BONUS_TRANS_IN,
                iUniqueID = iUniqueID,
                fTimeToShowTriggered = 10.0f,
                fTimeToTransitionOutOf = 10.0f
            };
            pBonusInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            return pBonusInfo;
        }

        /// <summary>
        /// One line holding the trigger symbols of the first triggered active set.
        /// </summary>
        protected virtual void SetWinningLinesForBonus(BonusInformation pBonusInfo)
        {
            for (int iSetID = 0; iSetID < REEL_SET_COUNT; iSetID++)
            {
                if (GetNumberOfSymbolsToTriggerBonusOnReelSet(iSetID) < NUMBER_OF_TRIGGER_SYMBOLS)
                    continue;

                PhantomArrayList<HydraSymbol> pSymbols = new PhantomArrayList<HydraSymbol>();
                WinningLineInfo pLine = new WinningLineInfo();
                pLine.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                for (int iReel = 0; iReel < NUMBER_OF_REELS; iReel++)
                {
                    for (int iRow = 1; iRow <= NUMBER_OF_ROWS; iRow++)
                    {
                        if (!IsBonusTriggerSymbol(iSetID, iReel, iRow))
                            continue;
                        HydraSymbol pSymbol = pListReelSets[iSetID].GetHydraSymbolImage(iReel, iRow);
                        pLine.AddSymbolOfInterest(iReel, iRow);
                        pLine.SetWinningHydraSymbol(pSymbol);
                        pSymbols.Add(pSymbol);
                    }
                }
                pLine.winningSymbolCount = pSymbols.Size();
                pLine.SetSymbolsInPayline(pSymbols);
                pListReelSets[iSetID].AddWinningLine(pLine);
                pBonusInfo.line = pLine;
                return;
            }
        }

        #endregion

        #region Bonuses

        /// <summary>
        /// Shows the awarded banner over each triggered set; gives how long it plays.
        /// </summary>
        protected virtual float PlayBonusAwardedAnimations(float fStartTime)
        {
            float fDuration = 2000.0f;
            for (int i = 0; i < pSprites_BonusAwarded.Length; i++)
            {
                if (GetNumberOfSymbolsToTriggerBonusOnReelSet(i) < NUMBER_OF_TRIGGER_SYMBOLS)
                    continue;
                pSprites_BonusAwarded[i].QueueFade(fStartTime, 0.0f, 1.0f, 250.0f);
                pSprites_BonusAwarded[i].QueueFade(fStartTime + fDuration, 1.0f, 0.0f, 250.0f);
            }
            return fDuration;
        }

        public override void InitBonus()
        {
            base.InitBonus();

            float fTime = PhantomUtil.PhantomGetTimeMS();
            switch (GetCurrentBonusID())
            {
                case SMP_BONUS_WAIT_TO_CLICK:
                    bHasClickedToStart = false;
                    if (!bInstaSpinsEnabled)
                    {
                        pSprite_TouchToStart.SetFadeLevel(1.0f);
                        pSprite_TouchToStart.QueueStartAnimation(fTime);
                    }
                    break;
                case SMP_BONUS_RETRIGGER:
                    AdjustNumberOfFreeSpins(mathModel.GetNumberOfRetriggerFreeSpins(GetNumberOfSymbolsToTriggerBonusOnReelSet(REEL_SET_FREE)), true);
                    if (!bInstaSpinsEnabled)
                    {
                        pSprite_Retrigger.QueueFade(fTime, 0.0f, 1.0f, 250.0f);
                        pSprite_Retrigger.QueueTileMapAnimation(fTime, 0, assetMap_GPlus.pTileMap_Retrigger.GetNumFrames() - 1, 16.0f);
                        pSprite_Retrigger.QueueFade(fTime + 2000.0f, 1.0f, 0.0f, 250.0f);
                        pSprite_DummyTimer.QueueDummyAction(fTime, 2250.0f);
                    }
                    break;
            }
        }

        /// <summary>
        /// The transitions and the retrigger end once the timer's actions are done; the touch to
        /// start ends with the touch.
        /// </summary>
        public override void UpdateBonus()
        {
            base.UpdateBonus();

            switch (GetCurrentBonusID())
            {
                case SMP_BONUS_WAIT_TO_CLICK:
                    if (!bHasClickedToStart && (bInstaSpinsEnabled || PhantomUtil.IsMouseButtonUp()))
                    {
                        bHasClickedToStart = true;
                        pSprite_TouchToStart.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
                        pSprite_TouchToStart.SetFadeLevel(0.0f);
                        CheckPayoutStatus();
                    }
                    break;
                case SMP_BONUS_TRANS_IN:
                case SMP_BONUS_TRANS_OUT:
                case SMP_BONUS_RETRIGGER:
                    if (pSprite_DummyTimer.ActionsComplete())
                        CheckPayoutStatus();
                    break;
            }
        }

        /// <summary>
        /// The bonuses play over the reels, so the game's layers are drawn while one runs.
        /// </summary>
        public override void RenderBonusRound()
        {
            base.RenderBonusRound();
            pSprite_TouchToStart.Update();
            pSprite_TouchToStart.Draw();
        }

        protected override void ResetSpinBasedVariables()
        {
            base.ResetSpinBasedVariables();
            bHasRetriggered = false;
        }

        #endregion

        #region Render

        public override void RenderSymbolOverlayLayer()
        {
            base.RenderSymbolOverlayLayer();
            for (int i = 0; i < REEL_SET_COUNT; i++)
            {
                for (int j = 0; j < pList_SymbolAnticipations[i].Size(); j++)
                {
                    pList_SymbolAnticipations[i][j].Update();
                    pList_SymbolAnticipations[i][j].Draw();
                }
            }
        }

        public override void RenderGameOverlay()
        {
            base.RenderGameOverlay();
            for (int i = 0; i < pSprites_BonusAwarded.Length; i++)
            {
                pSprites_BonusAwarded[i].Update();
                pSprites_BonusAwarded[i].Draw();
            }
            pSprite_Retrigger.Update();
            pSprite_Retrigger.Draw();
        }

        #endregion

        public override void UpdateGame()
        {
            // The timer updates before the base game, so the bonuses see its current state.
            pSprite_DummyTimer.Update();
            base.UpdateGame();
        }

        /// <summary>
        /// The celebration particles stop at once.
        /// </summary>
        public virtual void KillAllParticleSystems()
        {
            assetMap_GPlus.pParticle_CoinSpray.KillAll();
        }

        public override void OnDestroy()
        {
            if (assetMap_GPlus != null && assetMap_GPlus.pParticle_CoinSpray != null)
                KillAllParticleSystems();
            base.OnDestroy();
        }
    }
}
