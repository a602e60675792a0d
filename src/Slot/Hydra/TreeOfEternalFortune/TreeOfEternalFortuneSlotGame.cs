namespace RENNOTIA.Foundation.Slot.Hydra.TreeOfEternalFortune
{
    public class TreeOfEternalFortuneSlotGame : HydraReelSlotGame
    {
        #region Private Members

        /** The overlay texture for reels with motions blur*/
        private PhantomSprite[] pSpriteArray_ReelOverlays;

        /** The asset map for this particular game*/
        private TreeOfEternalFortuneAssetMap _AssetMap_TEF;
        /** The math model for this particular game*/
        private TreeOfEternalFortuneMathModel          _TEF_Math;
        /** The coordinate loader for this particular game*/
        private CoordLoader                      _cl_TEF;
        
        /** Utility class for a few functions relevant to this game only*/
        private TreeOfEternalFortuneUtils _TEF_Utils = new TreeOfEternalFortuneUtils();

        /** Managing Symbol Collection */
        private HydraRandomWithoutRepeat _rwor_CurrentNorvaTixIndex;
        private HydraRandomWithoutRepeat _rwor_CurrentBonusHitIndex;

        /**The symbol sprites for the main reel set*/
        private HydraSymbol[]             _pSymbol_Main;

        /** The sprites for the payline renderer*/
        private PhantomSprite[]                              _pSprites_PaylineRenderer = new PhantomSprite[3];
        /** The sprites for the paycharts*/
        private PhantomSprite[]                              _pSprites_PayCharts = new PhantomSprite[5];

        /** The payline sprites */
        private PhantomSprite[]                              _pSprites_PayLines = new PhantomSprite[27];

        /** The sprite for each reel that flashes bonus symbols */
        private PhantomSprite[]                              _pSprites_BonusHit = new PhantomSprite[3];
        /** The sprite for the berry anim on a reel when landed */
        private PhantomSprite[]                              _pSprites_AppleSymbol = new PhantomSprite[3];

        /** Reel overlays for bottom of reel wheels*/
        private PhantomSprite[][]                            _pSprites_ReelOverlays;

        /** Anticipation sprite helper */
        private PhantomSprite _pSprite_Anticipation = new PhantomSprite();
        /** Reel cover sprite helper used for bonus screen covering of reel and symbols */
        private PhantomSprite _pSprite_Control = new PhantomSprite();
        private PhantomSprite _pSprite_ReelCover = new PhantomSprite();

        private PhantomSample _pSample_CurrentNorvaTix = new PhantomSample();

        /**Keep track of the picked round of the bonus game being used*/
        private int                                                  _iPickedRound = 0;
        /**keep track of bonus landed so we can add anticipation after two so play reverse*/
        private int                                                  _iNumOfBonusLanded = 0;

        #region BONUS
        /** Pickem bonus */
        private TreeOfEternalFortunePickemBonusRound _TEF_PP;
        /** Pickem media controller */
        ITreeOfEternalFortuneBerryPickemMediaController TEFMediaController;
        /** Tree shake bonus */
        private TreeOfEternalFortuneTreeShakeBonusRound              _TEF_Shake;
        private TreeOfEternalFortuneTreeShakeMediaController       _TEF_ShakeMedia;
        #endregion

        #region Cheats
        /** Control variable for cheats */
        private bool                                                 _bCheatTurnTreeBonusOn = false;
        private int                                                  _iCheatTreeShakeID = 0;
        private bool _bCheatPickem = false;
        private int                                                  _iCheatPickemID = 1;
        private bool _bCheatProg = false;
        private int                                                  _iCheatProgID = 2;
        #endregion
        #endregion

        public TreeOfEternalFortuneSlotGame()
        {
        }

        #region SlotGame overrides
        /**
         * Initializes the asset maps
         */
        protected override void InitializeAssetMaps()
        {
            base.InitializeAssetMaps();
            _AssetMap_TEF = new TreeOfEternalFortuneAssetMap( atlas );
            assetMapManager.Add(_AssetMap_TEF);
        }
        
        #region BONUS CHEATS
        protected override void InitCheatWindow()
        {
            base.InitCheatWindow();
            GenerateBonusSpinCheatArray();
            pCheatWindow.AddCustomCheat("Trigger Tree Shake", CheatTreeShake, false);
            _iCheatTreeShakeID = pCheatWindow.GetLastCustomButtonIndex();
            pCheatWindow.SetCheatTextColor(_iCheatTreeShakeID, _bCheatTurnTreeBonusOn);
            //jackpot cycle bonus
            pCheatWindow.AddCustomCheat("Gold Berry", CheatPickemBerry, false);
            _iCheatPickemID = pCheatWindow.GetLastCustomButtonIndex();
            pCheatWindow.SetCheatTextColor(_iCheatPickemID, _bCheatPickem);
            //progressive bonus
            pCheatWindow.AddCustomCheat("Cheat Progressive", CheatProgressive, false);
            _iCheatProgID = pCheatWindow.GetLastCustomButtonIndex();
            pCheatWindow.SetCheatTextColor(_iCheatProgID, _bCheatProg);
        }
        
        private void CheatTreeShake(ButtonEvent e)
        {
            _bCheatTurnTreeBonusOn = !_bCheatTurnTreeBonusOn;
            pCheatWindow.SetCheatTextColor(_iCheatTreeShakeID, _bCheatTurnTreeBonusOn);
        }

        private void CheatPickemBerry(ButtonEvent e)
        {
            _bCheatPickem = !_bCheatPickem;
            ((TreeOfEternalFortuneMathModel)mathModel).CheatHighestJackpot = !((TreeOfEternalFortuneMathModel)mathModel).CheatHighestJackpot;
            pCheatWindow.SetCheatTextColor(_iCheatPickemID, _bCheatPickem);

        }
        private void CheatProgressive(ButtonEvent e)
        {
            _TEF_PP.CheatProgressive = !_TEF_PP.CheatProgressive;
            pCheatWindow.SetCheatTextColor(_iCheatProgID, _TEF_PP.CheatProgressive);
        }
        #endregion

        /**
         * After AssetMaps are created can initialize other variables that need them such as CoordLoaders
         */
        public override void InitPostAssetVariables()
        {
            base.InitPostAssetVariables();
            this.m_iBetPerLine = 1;
            // The feature bet is 13 times the line bet.
            this.m_iFeatureBet = m_iBetPerLine * 13;

            // Non-repeating index sources for the reel-spin music and the bonus-hit sounds.
            _rwor_CurrentNorvaTixIndex = new HydraRandomWithoutRepeat(0, 3);
            _rwor_CurrentBonusHitIndex = new HydraRandomWithoutRepeat(0, 5);

            // The control sprite starts fully visible, so symbols driven by it draw normally until
            // a bonus takes them over.
            _pSprite_Control.SetFadeLevel(1);
            
            // PICKEM
            TEFMediaController = new TreeOfEternalFortuneBerryPickemMediaController(_pSprite_Control, pListReelSets.At(0), _AssetMap_TEF,
                ref _iPickedRound, (TreeOfEternalFortuneCelebrations)pSlotCelebrationManager, m_iBetPerLine, (TreeOfEternalFortuneMathModel)mathModel, GetTotalBetAmount(true), assetMap_HydraBase, bInstaSpinsEnabled);
            // The value 27 matches the size of _pSprites_PayLines.
            _TEF_PP = new TreeOfEternalFortunePickemBonusRound(TEFMediaController, (TreeOfEternalFortuneMathModel)mathModel, 27, 0, bInstaSpinsEnabled);
            // TREE SHAKE
            _TEF_ShakeMedia = new TreeOfEternalFortuneTreeShakeMediaController(_pSprite_Control, _AssetMap_TEF, (TreeOfEternalFortuneCelebrations)pSlotCelebrationManager, bInstaSpinsEnabled);
            _TEF_Shake = new TreeOfEternalFortuneTreeShakeBonusRound(_TEF_ShakeMedia, (TreeOfEternalFortuneMathModel)mathModel, pListReelSets.At(0), 1, bInstaSpinsEnabled);
            
        }

        /**
         * Init the coordinate loaders
         */
        protected override void InitCoords()
        {
            // This must be assigned before base.InitCoords, which may call InitBaseGameCoords, and
            // that method reads _cl_TEF.
            _cl_TEF = _AssetMap_TEF.cl_pCoords;
            base.InitCoords();
        }

        /**
         * Sets the clip rects for the base game area
         */
        protected override void InitBaseGameCoords()
        {
            base.InitBaseGameCoords();
            // Rect 0 replaces the first base-game coordinate. The same rect is used as the clip
            // for sprites and reels.
            pList_HydraBaseCoords.ReplaceAt(0, _cl_TEF.GetRect(0));
        }

        /**
         * Initialize the paychart pages
         */
        public override void InitPaycharts()
        {
            base.InitPaycharts();
            m_pPaychartObject.SetPaychartOpenSound( null );
            for (int i = 0; i < _pSprites_PayCharts.Length; ++i)
                m_pPaychartObject.AddPaychartPageSprite(_pSprites_PayCharts[i]);
        }

        /**
         * Initialize the math model
         */
        public override void InitMathModel()
        {
            base.InitMathModel();
            // The math model is replaced here after the base set-up. Later casts to
            // TreeOfEternalFortuneMathModel depend on this assignment.
            mathModel = new TreeOfEternalFortuneMathModel();
            mathModel.SetMathLoader(_AssetMap_TEF.ml_pMath);
            mathModel.InitMathVars();
            _TEF_Math = (TreeOfEternalFortuneMathModel) mathModel;
        }

        /**
         * The symbols are created here to be used by reel sets later throughout script
         */
        protected override void InitSymbolLists()
        {
            base.InitSymbolLists();
            int i;
            // Every symbol takes its size from rect 21, which is also the size of the payline
            // overlay sprites.
            float w = _cl_TEF.GetRect(21).w;
            float h = _cl_TEF.GetRect(21).h;
            HydraSymbol tempHydraSymbolImage = null;

            //Main
            _pSymbol_Main = new HydraSymbol[13];
            for (i = 0; i < 13; i++)
            {
                tempHydraSymbolImage = new HydraSymbol(i, _AssetMap_TEF.pAnimTileMap_Main[i], w, h);
                tempHydraSymbolImage.SetSymbolPay(mathModel.GetHydraSymbolPays(i));
                
                //BONUS LANDING
                if (i == 12)
                {
                    tempHydraSymbolImage.SetIsBonusSymbol(true);
                    tempHydraSymbolImage.SetRenderBehavior(false, true);
                }

                // Symbols 0 to 2 are wild. Wild 0 multiplies a line by 5 and wild 1 multiplies it
                // by 2, both on lines paid with any symbol and on all-wild lines. Wild 2 has no
                // multiplier.
                if (i == 0)
                {
                    tempHydraSymbolImage.SetWildBehavior(true, true);
                    tempHydraSymbolImage.SetRenderBehavior(false, true);
                    tempHydraSymbolImage.SetPaylineMultiplierBehavior(5, true);
                    tempHydraSymbolImage.SetWildOnlyMultiplierBehavior(5, true);
                }
                else if (i == 1)
                {
                    tempHydraSymbolImage.SetWildBehavior(true, true);
                    tempHydraSymbolImage.SetRenderBehavior(false, true);
                    tempHydraSymbolImage.SetPaylineMultiplierBehavior(2, true);
                    tempHydraSymbolImage.SetWildOnlyMultiplierBehavior(2, true);
                }
                else if (i == 2)
                {
                    tempHydraSymbolImage.SetWildBehavior(true, true);
                    tempHydraSymbolImage.SetRenderBehavior(false, true);
                }
                else if (i == 11) //Flip
                {
                    // Symbols 11 and 7 pay as each other's "any" combination, and both take symbol
                    // 11's pay table.
                    tempHydraSymbolImage.AddAnyPaySymbol(7);
                    tempHydraSymbolImage.SetAnySymbolPay(mathModel.GetHydraSymbolPays(11));
                }
                else if (i == 7) //watering can
                {
                    tempHydraSymbolImage.AddAnyPaySymbol(11);
                    tempHydraSymbolImage.SetAnySymbolPay(mathModel.GetHydraSymbolPays(11));
                }

                _pSymbol_Main[i] = tempHydraSymbolImage;
            }
        }

        /**
         * Init the paylines and payline shapes for TEF
         */
        public override void InitPaylineRenderer()
        {
            base.InitPaylineRenderer();
            pPaylineConfiguration = new TreeOfEternalFortunePaylineConfig();

            m_iNumberOfPaylines = pPaylineConfiguration.GetPaylineShapes().Length;
            m_iPaylinesBetCount = m_iNumberOfPaylines;
        }

        /**
         * Initializes the reel setup
         */
        protected override void InitReelSets()
        {
            base.InitReelSets();
            int[][] theReelProbs_Set0 = _TEF_Math.GetReelProbsForSet(0);
            InitReelSet(0, m_iBetPerLine, _pSymbol_Main, pPaylineConfiguration.GetPaylineShapes(), pPaylineConfiguration.GetPaylineColors(), theReelProbs_Set0);
        }

        /**
         * Generates a reelset to be added to reelsetlist
         * 
         * @param reelSetID the set id of reel we are creating
         * @param iBetPerLine how much per line the bet is working at
         * @param symbols the symbol objects to be attached 
         * @param paylines the shapes and configuration of this game
         * @param paylineColors array of payline colors
         * @param reelProbs what is the probability for the reels to stop on certain symbols
         */
        protected override void InitReelSet(int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
        {
            base.InitReelSet(reelSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);
            HydraReelSet reelSet = new HydraReelSet();
            reelSet.AttachHandleReelLandedEventDelegate(new HydraReelSet.DelegateHandleReelLandedEvent(HandleReelLandedEvent));
            reelSet.AttachGetMultiplierForPayoutDelegate(new HydraReelSet.DelegateGetMultiplierForPayout(GetMultiplierForPayout));

            reelSet.SetReelSetID(reelSetID);
            reelSet.AttachPaylineShapes(paylines);
            reelSet.AttachPaylineColors(paylineColors);
            reelSet.SetBetPerLine(betPerLine);
            reelSet.SetPaylinesBetCount(m_iPaylinesBetCount);

            CreatePaylineRenderer(reelSet);

            //Initialize each reel attaching all the symbols which are now HydraSymbols to reels
            //Additionally attach a clip rect to each reel so the symbol will be clipped properly from rows above and below
            //Then set a reelstrip to be used with all the visible images and the reel
            HydraSlotReelMechanical tempReel;
            int i;
            // The overlays and per-reel Y offsets are set up from symbol 0's height, so all
            // symbols are expected to share one height.
            InitMechSlotGameAdvancedSettings skillStopAdvSettings = new InitMechSlotGameAdvancedSettings(symbols[0].GetSymbolHeight(), _AssetMap_TEF.ae_MechOverlays, null, false, -1f);
            
            for (i = 0; i < 3; i++)
            {
                //              Reel number, array of symbols to attach, stop on board state, 5 is the delay before the reel will stop automatically at maximum
                tempReel = new HydraSlotReelMechanical(i, symbols, reelProbs[i], 5, GetClipRectForReel(i));
                tempReel.SetUseDirectSymbolSizeOption(true);
                tempReel.SetReelStripOverlays(skillStopAdvSettings.ReturnAlteredMechanicalOverlays()[i], 0);
                tempReel.RandYOffsetForReel = skillStopAdvSettings.GetReelOffsetAmount(i);
                tempReel.SetDoesReelWindUpBeforeSpinning(false);
                // The reels do not wind up or bounce. Stops are timed entirely by
                // HandleReelLandedEvent scheduling the next reel.
                tempReel.SetStandardNorvaTixSpeed(0.0052f);
                tempReel.SetReelStopSound(_AssetMap_TEF.pSamples_ReelStops[i]);
                tempReel.SetSecondaryClipRect(_cl_TEF.GetRect(0));
                tempReel.bBounceDisabled = true;
                tempReel.SetFadingControlledByRenderTransform(true);

                reelSet.Add(tempReel);
            }

            reelSet.SetIsActive(true);
            reelSet.SetIsVisible(true);
            reelSet.SetDoBroadcastLineInfo(true);
            reelSet.Init();

            //Add the reelset to the list of reelsets in this game
            pListReelSets.Add(reelSet);
        }

        /**
         * Initial the textures
         */
        public override void InitPhantomTextures()
        {
            base.InitPhantomTextures();
            //This is 1/3 of the Reel Plate as we will scale up x3 for background
            reelPlateDrawable = _AssetMap_TEF.pTexture_ReelPlateBG;

        }

        /**
         * Initialize all sprites with their animations 
         */
        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();
            // PAYCHARTS
            for ( int i = 0; i < _pSprites_PayCharts.Length; ++i)
                _pSprites_PayCharts[i] = _TEF_Utils.CreateAeCompSprite(_AssetMap_TEF.aes_HelpPages[i], _cl_TEF.GetRect(0), 1f);

            // PAYLINES
            for ( int i = 0; i < _pSprites_PayLines.Length; ++i )
                _pSprites_PayLines[i] = _TEF_Utils.CreateAeCompSprite(_AssetMap_TEF.aes_Paylines[i], _cl_TEF.GetRect(0), 0);

            // SPRITES - given clips
            for ( int i = 0; i < _pSprites_BonusHit.Length; ++i )
            {
                _pSprites_BonusHit[i] = _TEF_Utils.CreateParticleSprite(_AssetMap_TEF.pParticle_BonusHit.Clone(), _cl_TEF.GetRect(0), 0);
                _pSprites_AppleSymbol[i] = _TEF_Utils.CreateAeCompSprite(_AssetMap_TEF.ae_SymbolBerryAnim.Clone() as AnimatingAEComposition, _cl_TEF.GetRect(0), 0);
            }
            _pSprites_ReelOverlays = _AssetMap_TEF.GetReelOverlay();
            _pSprite_Anticipation = _TEF_Utils.CreateAeCompSprite(_AssetMap_TEF.ae_Anticipation, _cl_TEF.GetRect(0), 0);
            _pSprite_ReelCover = _AssetMap_TEF.GetReelCover();
        }

        /**
         * Initialize the celebration manager and add sprites/animations that will be used during celebrating games
         */
        public override void InitCelebrations()
        {
            base.InitCelebrations();
            pSlotCelebrationManager = new TreeOfEternalFortuneCelebrations(m_bShowAsCash, _AssetMap_TEF.pSamples_BigWins, _AssetMap_TEF.pSample_BaseRollup1, _AssetMap_TEF.pSample_BaseTerminator, _AssetMap_TEF.pSample_BaseRollup);

            ((TreeOfEternalFortuneCelebrations)pSlotCelebrationManager).AddMainAreaSprite( _AssetMap_TEF );
            ((TreeOfEternalFortuneCelebrations)pSlotCelebrationManager).AddMainAEcomp(_AssetMap_TEF.ae_BigWinAnim, _AssetMap_TEF.pParticle_BigWin.Clone(), 2);
        }


        /**
         * Bonus games need to be initialized before they are started
         */
        public override void InitBonus()
        {
            float simTime = PhantomUtil.PhantomGetTimeMS();
            base.InitBonus();

            int cid = GetCurrentBonusID();
            if (cid == 0)
            {
                // The cheat flag clears when its bonus starts, so the cheat lasts for only one
                // trigger.
                _bCheatPickem = false;
                pCheatWindow.SetCheatTextColor(_iCheatPickemID, _bCheatPickem);
                // SLOT BONUS PICKEM_FEATURE
                
                pListReelSets.At(0).SetIsActive(false);
                
                // Symbols are taken over by the control sprite and faded with the reel set while
                // the bonus covers the reels.
                SetControlSpriteForSymbol(true);
                // The pickem uses _iPickedRound, which was set when the bonus was queued.
                _TEF_PP.InitBonus(simTime, m_iBetPerLine, _iPickedRound, GetTotalBetAmount(true));
            }
            else if (cid == 1)
            {
                _bCheatTurnTreeBonusOn = false;
                pCheatWindow.SetCheatTextColor(_iCheatTreeShakeID, _bCheatTurnTreeBonusOn);
                // SLOT BONUS TREE SHAKE FEATURE
                
                pListReelSets.At(0).SetIsActive(false);
                SetControlSpriteForSymbol(true);

                _TEF_Shake.InitBonus(simTime, m_iBetPerLine, _iPickedRound, GetTotalBetAmount(true));
            }
        }

        /**
         * During a bonus we update the logic and update the sprites and animations of the oncoming bonus
         */
        public override void UpdateBonus()
        {
            base.UpdateBonus();
            int cid = GetCurrentBonusID();
            UpdateGameLayers();
            if (cid == 0) //Berry Pickem
            {
                // SLOT BONUS PICKEM_FEATURE
                _TEF_PP.UpdateLogic();
                _TEF_PP.UpdateGraphics();
                if (_TEF_PP.IsFinished)
                {
                    // The reel set was made inactive in InitBonus and is turned back on here.
                    // Inactive reels count no bonus symbols and show no payline.
                    pListReelSets.At(0).SetIsActive(true);
                    SetControlSpriteForSymbol(false);
               
                    // The bonus win is added to the running bonus win before the payout check.
                    m_i64BonusWinAmount += _TEF_PP.EndBonus();

                    ((TreeOfEternalFortuneCelebrations)pSlotCelebrationManager).BangUps = _AssetMap_TEF.pSample_BaseRollup;
                    ((TreeOfEternalFortuneCelebrations)pSlotCelebrationManager).Stinger = _AssetMap_TEF.pSample_BaseTerminator;
                    pSlotCelebrationManager.ResetWinAmount();

                    pCheatWindow.SetCheatTextColor(_iCheatProgID, _TEF_PP.CheatProgressive);
                    CheckPayoutStatus();
                }
            }
            else if (cid == 1) //Tree Shake
            {
                // SLOT BONUS TREE SHAKE FEATURE
                _TEF_Shake.UpdateLogic();
                if (_TEF_Shake.IsFinished)
                {
                    pListReelSets.At(0).SetIsActive(true);
                    SetControlSpriteForSymbol(false);

                    m_i64BonusWinAmount += _TEF_Shake.EndBonus();
                    pSlotCelebrationManager.ResetWinAmount();
                    CheckPayoutStatus();
                }
            }
        }

        /**
         * Calls when a reel is supposed to begin stopping
         * 
         * @param iReelSetID ID of reelset calling this method
         * @param iReelID the actual reel ID that is attached to the reelset
         */
        public override void HandleReelLandedEvent(int reelSetID, int reelID)
        {
            float timeToFinish = 150;
            int lastReelID = 2;
            // iReelID is the next reel to stop (reelID + 1), so the anticipation check and
            // StopReel below both look one reel ahead of the reel that just landed.
            int iReelID = reelID+1;

            // Start effect automatically on last bonus symbol  
            // If we have 2 or 3 bonus hit already bonus has already started, so just start the anim on reel where they landed
            if ((_iNumOfBonusLanded == 0 && reelID == 0) || (_iNumOfBonusLanded == 1 && reelID == 1) || (_iNumOfBonusLanded == 2 && reelID == 2 && _iNumOfBonusLanded > 1))
            {
                StartSymbolAnim(reelID);
            }
            //berry symbol anim
            StartAppleSymbolAnim(reelID);

            //extra time for anticipation if anticipation needs to play
            if (ShouldPlayLastBonusLandingAntipation(reelSetID, reelID + 1) &&
                iReelID == lastReelID && !m_bDoingSkillStop)
            {
                //play anticipation
                PlayAnticipation();

                // extra time to wait for anticipation
                timeToFinish += 3500;
            }

            //if skill stop stop stopit
            if (reelID == lastReelID && m_bDoingSkillStop)
            {
                _AssetMap_TEF.pSamples_SmartSounds[1].Stop();
            }

            //Set the next reel to stop when it is supposed to land its last symbol
            if (reelID < lastReelID)
            {
                pListReelSets.At(reelSetID).StopReel(iReelID, timeToFinish);
            }

        }
        
        private void PlayAnticipation()
        {
            // Under insta-spins no fade is queued and the sprite stays hidden. The extra 3500 ms
            // stop delay still applies.
            if (!bInstaSpinsEnabled)
            {

                // Fades in over 200 ms starting 350 ms after this call, then fades out over 300 ms
                // starting 3000 ms after the fade-in began.
                float future = PhantomUtil.PhantomGetTimeMS();
                future += 350;
                _pSprite_Anticipation.QueueFade(future, 0, 1, 200);
                _pSprite_Anticipation.QueueStartAnimation(future);
                _pSprite_Anticipation.QueueFade(future + 3000, 1, 0, 300);
            }
        }

        /**
         * Returns if anticipation should play on given reel
         * 
         * @param reelSetId the reelSet being queried
         * @param iReelID the reelID being queried
         * @return true if the anticipation should be playing on the reel in this moment
         */
        private bool ShouldPlayLastBonusLandingAntipation(int reelSetId, int iReelID)
        {
            //Delay only on last reel
            if (iReelID >= 2)
            {
                if (_iNumOfBonusLanded == iReelID)
                {
                    return true;
                }
            }
            return false;
        }

        /**
         * The slot events called from paycharts are overridden
         * In this we want to include the sound of the paycharts clicking
         */
        public override void HandleNextPaychart( SlotEvent e )                   { assetMap_HydraBase.pSample_Click.Play(); }
        public override void HandlePreviousPaychart( SlotEvent e )               { assetMap_HydraBase.pSample_Click.Play(); }
        public override void HandleReturnToGamePaychart( SlotEvent e )           { assetMap_HydraBase.pSample_Click.Play(); }
        public override void HandleShowPaycharts( SlotEvent e )                  { assetMap_HydraBase.pSample_Click.Play(); }

        /**
         * We need to add cheats to better test the game during bonus games
         */
        private void GenerateBonusSpinCheatArray()
        {
            int[][][] reelSetsByReelsByBonusFSCheats = new int[pListReelSets.Size()][][];

            reelSetsByReelsByBonusFSCheats[0] = new int[pListReelSets.At(0).GetNumberOfReels()][];
            for (int i = 0; i < pListReelSets.At(0).GetNumberOfReels(); i++)
            {
                reelSetsByReelsByBonusFSCheats[0][i] = new int[1];
                // Each cheat stop lands the bonus symbol 12 in row 1 of its reel, so all three
                // reels trigger the pickem.
                reelSetsByReelsByBonusFSCheats[0][i][0] = pListReelSets.At(0).GetReel(i).GetRandomReelStopForDesiredLandingSymbolInPosition(12, HydraReelSet.ReelPositionType.Position_Row1); //bonus symb W W W
            }
            pCheatWindow.ActivateFreeSpinCheat(reelSetsByReelsByBonusFSCheats);
        }

        /**
         * Paylines need to be initialized
         */
        private void CreatePaylineRenderer(HydraReelSet pSet)
        {
            for (int i = 0; i < _pSprites_PaylineRenderer.Length; i++)
            {
                _pSprites_PaylineRenderer[i] = _TEF_Utils.CreateTextureSprite(_AssetMap_TEF.pTexture_SymbolOverlay, _cl_TEF.GetRect(21), 0f);
            }

            PhantomRect rAppearOffset = _cl_TEF.GetRect(20);
            HydraPaylineRendererMechanical pRendererMechanical = new HydraPaylineRendererMechanical(_pSprites_PaylineRenderer, null, null, null, rAppearOffset);
            pRendererMechanical.FlashAllLinesTogether = true;
            pRendererMechanical.TimesToHighlightLine = 3;
            pRendererMechanical.FadeDuration = 125;
            pRendererMechanical.FadeLevelOfSprite = 1.0f;
            pRendererMechanical.AssignedSet = pSet;
            pRendererMechanical.PaylineShapes = pPaylineConfiguration.GetPaylineShapes();
            // A line shows for three fade periods per highlight, then pauses 1 s. With 125 ms
            // fades and 3 highlights this gives 125 × 3 × 3 + 1000 = 2125 ms.
            pRendererMechanical.PaylineCycleInterval = (pRendererMechanical.FadeDuration * 3.0f) * pRendererMechanical.TimesToHighlightLine + 1000;
            pRendererMechanical.ScaleOfPaylineOverlay = 4f;

            pSet.AttachPaylineRenderer(pRendererMechanical);
        }
        
        public override void StartStoryboardMusic( float fFadeInTime )
        {
            int iRandomIndex = _rwor_CurrentNorvaTixIndex.GetNextIndex();
            _pSample_CurrentNorvaTix = _AssetMap_TEF.pSamples_NorvaTixs[ iRandomIndex ];
            _pSample_CurrentNorvaTix.Play();

            FadeOutIntro(500.0f);
        }
        /**
         * Method sets the sprite to an animation that covers the screen when a reel lands a bonus symbol
         * @param iReelID the reel that landed the bonus
         */
        private void StartSymbolAnim(int iReelID)
        {
            float now = PhantomUtil.PhantomGetTimeMS();
            HydraReelSet reelSet = pListReelSets.At(0);// 0 refers to HydraReelSetList and 0 refers to the first reelset in the list;
            HydraSlotReel reel = reelSet.GetReel(iReelID);

            // Rows 2 through count-1 are the rows scanned for bonus landings. The same range is
            // used in StartAppleSymbolAnim, AddMoonLightBonusToQueue and
            // GetTotalNumberOfSymbolsOnReel, so all four must stay in step.
            for (int visibleRowID = 2; visibleRowID <= reel.GetNumberOfVisibleRows() - 1; ++visibleRowID)
            {
                HydraSymbol hydraSymbolIMG = reelSet.GetHydraSymbolImage(iReelID, visibleRowID);
                if (hydraSymbolIMG.IsBonusSymbol())
                {
                    // This count drives both the anticipation decision and the sound escalation.
                    // It is reset to zero only in ResetSpinBasedVariables.
                    _iNumOfBonusLanded++;

                    if (_iNumOfBonusLanded == 1)
                    {
                        if (_AssetMap_TEF.pSamples_SmartSounds[1].IsPlaying())
                            _AssetMap_TEF.pSamples_SmartSounds[1].SetFadeOut(now);
                        // Inside this branch the count is always 1, so this condition is always
                        // true and sound 0 plays on the first bonus.
                        if ((_iNumOfBonusLanded == 3 && !m_bDoingSkillStop) || _iNumOfBonusLanded == 1)
                        {
                            _AssetMap_TEF.pSamples_SmartSounds[0].Play();
                            _AssetMap_TEF.pSamples_SmartSounds[0].SetFadeOut(now);
                        }
                        
                       
                    }
                    else if (_iNumOfBonusLanded == 2)
                    {
                        // A second bonus switches to the higher-tension sound 1, which is stopped
                        // again on the last reel under a skill stop.
                        _AssetMap_TEF.pSamples_SmartSounds[1].Play();
                        _AssetMap_TEF.pSamples_SmartSounds[1].SetFadeOut(now);
                    }
                    

                    // sprite getting the symbol animation and relative placement
                    if (!bInstaSpinsEnabled)
                    {
                        // The sprite moves to the landed bonus and appears 300 ms later. There is
                        // one sprite per reel, so a second bonus on the same reel overwrites the
                        // position.
                        _pSprites_BonusHit[iReelID].SetMidPosition(reel.GetSymbolMidPosition(visibleRowID));
                        _pSprites_BonusHit[iReelID].QueueFade(now + 300.0f, 0, 1, 0);
                        _pSprites_BonusHit[iReelID].QueueStartAnimation(now + 300.0f);
                    }
                }
            }
        }
        
        /// <summary>
        /// Draws symbol anim for berry when symbol lands
        /// </summary>
        /// <param name="iReelID">Reel id to find the symbol that landed</param>
        private void StartAppleSymbolAnim(int iReelID)
        {
            if (bInstaSpinsEnabled)
                return;

            float now = PhantomUtil.PhantomGetTimeMS();
            float boxMidPointX, boxMidPointY;
            int visibleRowID;

            HydraReelSet reelSet = pListReelSets.At(0);// 0 refers to HydraReelSetList and 0 refers to the first reelset in the list;
            HydraSymbol hydraSymbolIMG;
            HydraSlotReelMechanical reel = reelSet.GetReel(iReelID) as HydraSlotReelMechanical;

            for (visibleRowID = 2; visibleRowID <= reel.GetNumberOfVisibleRows() - 1; visibleRowID++)
            {
                hydraSymbolIMG = reelSet.GetHydraSymbolImage(iReelID, visibleRowID);
                // Symbol 11 is the berry. It also pays as "any" with symbol 7, set up in
                // InitSymbolLists.
                if (hydraSymbolIMG.GetIndex() == 11) //landed berry symbol
                {
                    boxMidPointX = reel.GetSymbolMidPosition(visibleRowID).x;
                    // The random Y offset given to the mechanical reel is taken back off here, so
                    // the berry animation lines up with the drawn symbol.
                    boxMidPointY = reel.GetSymbolMidPosition(visibleRowID).y - reel.RandYOffsetForReel; //To get the right placement if reel is using random y offset

                    // The animation is offset from the symbol centre by width/3.1 and height/3.8.
                    // For example, a symbol 120 px wide moves about 38.7 px right.
                    _pSprites_AppleSymbol[iReelID].SetMidPositionXY(boxMidPointX + hydraSymbolIMG.GetSymbolWidth() / 3.1f, boxMidPointY + hydraSymbolIMG.GetSymbolHeight() / 3.8f);
                    _pSprites_AppleSymbol[iReelID].QueueFade(now + 300, 0, 1, 0);
                    _pSprites_AppleSymbol[iReelID].QueuePlaySound(now + 300, _AssetMap_TEF.pSample_BerryAddedToTree);
                    _pSprites_AppleSymbol[iReelID].QueueStartAnimation(now + 300.0f);
                }
            }
        }

        public override void StopStoryboardMusic(float fFadeOutTime)
        {
            if (_pSample_CurrentNorvaTix.IsPlaying())
            {
                // The value passed is 0.05, not fFadeOutTime.
                _pSample_CurrentNorvaTix.SetFadeOut(0.05f);
            }
        }

        /**
         * When user starts the game or a new spin this method is called to remove the paylines from onscreen
         */
        public override void PreSpinCleanUp()
        {
            base.PreSpinCleanUp();
            PaylinesDisapearNow();
        }

        /**
         * Reset variables associated with a new spin such as animations, sounds, and celebrations
         */
        protected override void ResetSpinBasedVariables()
        {

            float now = PhantomUtil.PhantomGetTimeMS();
            base.ResetSpinBasedVariables();
            ((TreeOfEternalFortuneCelebrations)pSlotCelebrationManager).StopCelebrations();

            // Clears the per-spin bonus count that HandleReelLandedEvent and the anticipation
            // check read.
            _iNumOfBonusLanded = 0;

            for (int i = 0; i < _pSprites_BonusHit.Length;++i )
            {
                _pSprites_BonusHit[i].ClearActionsQueue();
                // The queue is cleared first so a pending 300 ms fade-in from the previous spin
                // cannot bring the sprite back after this hide.
                _pSprites_BonusHit[i].QueueFade( now, _pSprites_BonusHit[i].GetFadeLevel(), 0.0f, 0.0f );
                _pSprites_AppleSymbol[i].ClearActionsQueue();
                _pSprites_AppleSymbol[i].QueueFade(now, _pSprites_AppleSymbol[i].GetFadeLevel(), 0.0f, 0.0f);
            }

            for (int i = 0; i < _AssetMap_TEF.pSamples_SmartSounds.Length;++i )
            {
                _AssetMap_TEF.pSamples_SmartSounds[i].Stop();
            }

            PaylinesDisapearNow();

            _pSprite_Anticipation.ClearActionsQueue();
            _pSprite_Anticipation.QueueFade(now, _pSprite_Anticipation.GetFadeLevel(), 0.0f, 250);
        }

        /**
         * We need to override pre pay bonus rounds to make sure bonus hit and tree shake bonus do not overlap
         * 
         * @param theQueue the list of bonus to be added to
         */
        protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList< BonusInformation> theQueue)
        {
            // Three or more reels showing a bonus symbol are needed. The count uses onePerReel, so
            // the most it can reach is 3.
            const int HOLD_HIGH_EXPECT = 2;
            
            // This is the bonus game ///////
            
            int numSymbs = GetNumberOfBonusSymbols(reelSetID: 0, SymbolType: 12, onePerReel: true);
            bool showBonusHit = (numSymbs > HOLD_HIGH_EXPECT);
            
            if (showBonusHit)
            {
                // The index comes from a non-repeating random source over 0 to 5, so the same
                // bonus-hit sound does not play twice in a row.
                int nextBonusHitIndex = _rwor_CurrentBonusHitIndex.GetNextIndex();
                _AssetMap_TEF.pSamples_BonusHits[nextBonusHitIndex].Play();

                // SLOT BONUS PICKEM_FEATURE
                AddMoonLightBonusToQueue(theQueue, iReelSet: 0);
            }

            // The tree shake is checked separately and can be queued on the same spin as the
            // pickem.
            if (((TreeOfEternalFortuneMathModel)this.mathModel).ShouldMysteryFeatureActivate() || _bCheatTurnTreeBonusOn)
            {
                AddTreeShakeBonus(theQueue, 1);
            }
        }

        /**
         * These methods add bonus round support
         */
        private void AddMoonLightBonusToQueue(PhantomArrayList<BonusInformation> theQueue, int iReelSet)
        {
            BonusInformation bonus = new BonusInformation();

            bonus.eTaskType = BonusRoundTasks.BONUS;
            bonus.iUniqueID = 0;
            bonus.fTimeToShowTriggered = bInstaSpinsEnabled ? 0 : 1500;
            bonus.fTimeToTransitionOutOf = bInstaSpinsEnabled ? 0 : 1000;
            bonus.line.winningLineType = WinningLineTypes.BONUS;
            bonus.bNeedsToShowPaylineInfo = true;
            
            // This must be set before the pickem bonus is initialised. InitBonus passes
            // _iPickedRound to _TEF_PP.InitBonus.
            this._iPickedRound = ((TreeOfEternalFortuneMathModel)mathModel).iGetBonusRoundGrandPrizeID();
            PhantomArrayList<HydraSymbol> tempSymbs = new PhantomArrayList<HydraSymbol>();
            for (int iReelID = 0; iReelID < 3; ++iReelID)
            {
                for (int visibleRowID = 2; visibleRowID <= pListReelSets.At(0).GetNumberOfVisibleRowsForReel(iReelID) - 1; ++visibleRowID)
                {
                    HydraSymbol hydraSymbol = pListReelSets.At(0).GetHydraSymbolImage(iReelID, visibleRowID);
                    if (hydraSymbol.IsBonusSymbol())
                    {
                        // Bonus symbols are recorded as symbols of interest so the bonus line
                        // highlights them when the trigger is shown.
                        bonus.line.AddSymbolOfInterest(iReelID, visibleRowID);
                        //Add symbol to list for winning info 
                        tempSymbs.Add(hydraSymbol);
                    }
                }

            }
            bonus.line.SetSymbolsInPayline(tempSymbs);
            bonus.line.winningSymbolCount = tempSymbs.Size();
            pListReelSets.At(0).AddWinningLine(bonus.line);
            AddBonusToQueue(bonus, theQueue);
            // The pickem round is reset each time it is queued so no state is left over from the
            // previous pickem.
            _TEF_PP.Reset();
        }

        /// <summary>
        /// The parameter p is not read. The unique ID is fixed at 1, which InitBonus and
        /// UpdateBonus use to pick the tree shake.
        /// </summary>
        private void AddTreeShakeBonus(PhantomArrayList<BonusInformation> theQueue, int p)
        {
            BonusInformation bonus = new BonusInformation();
            bonus.eTaskType = BonusRoundTasks.BONUS;
            bonus.iUniqueID = 1;
            bonus.fTimeToShowTriggered = bInstaSpinsEnabled ? 0 : 2000;
            bonus.fTimeToTransitionOutOf = bInstaSpinsEnabled ? 0 : 1000;
            bonus.line.winningLineType = WinningLineTypes.BONUS;
            bonus.bNeedsToShowPaylineInfo = true;
            // The line is added with no symbols of interest, because the feature is not tied to
            // symbols on the reels.
            pListReelSets.At(0).AddWinningLine(bonus.line);
            AddBonusToQueue(bonus, theQueue);
            _TEF_Shake.Reset();
        }
        #region SLOT RENDERER FLOW
        /**
         * Override the layers to rendera a background image
         */
        public override void RenderReelPlateLayer()
        {
            base.RenderReelPlateLayer();

            // add bonus backgrounds here
            int cid = GetCurrentBonusID();
            
            if (!bInstaSpinsEnabled)
            {
                if (cid == 0)
                {
                    // SLOT BONUS PICKEM_FEATURE
                    _TEF_PP.DrawReelPlateLayer();
                }
                else if (cid == 1)
                {
                    _TEF_Shake.DrawReelPlateLayerGraphics();
                }
                else
                {
                    _TEF_Shake.DrawReelPlateLayerGraphics();
                }
            }
        }

        /**
         * Override method to have some Bonus Hit on bonus symbols do not show up on game background
         */
        public override void RenderGameOverlay()
        {
            base.RenderGameOverlay();

            for( int i = 0; i < _pSprites_BonusHit.Length; ++i )
                _pSprites_BonusHit[i].Draw();

            
        }

        /**
         * Override method to include screen cover sprite for Tree Shake reel hides
         */
        public override void RenderSymbolOverlayLayer()
        {
            int cid = GetCurrentBonusID();
            base.RenderSymbolOverlayLayer();

            if (cid == 0) //pickem
            {
                // SLOT BONUS PICKEM_FEATURE

                _TEF_PP.DrawReelCover();
            }
            else if (cid == 1)
            {
                //shake
                _TEF_Shake.DrawReelCover();
            }
            else
            {
                //else reel cover
                _pSprite_ReelCover.Draw();
            }

            //Drawing
            for (int i = 0; i < _pSprites_ReelOverlays.Length; i++)
            {
                for (int j = 0; j < _pSprites_ReelOverlays[i].Length; j++)
                {
                    _pSprites_ReelOverlays[i][j].Draw();
                }
            }
            //Draw Paylines
            for (int i = 0; i < _pSprites_PayLines.Length; ++i)
            {
                _pSprites_PayLines[i].Update();
                _pSprites_PayLines[i].Draw();
            }
            _pSprite_Anticipation.Update();
            _pSprite_Anticipation.Draw();
            if (cid == 0)
            {
                _TEF_PP.DrawGraphics();
            }
            else if (cid == 1)
            {
                _TEF_Shake.DrawGraphics();
            }

            for (int i = 0; i < _pSprites_AppleSymbol.Length; ++i)
            {
                _pSprites_AppleSymbol[i].Draw();
            }
        }

        /**
         * game layer update for reel cover
         */
        public override void UpdateGameOverlayLayer()
        {
            base.UpdateGameOverlayLayer();

            _pSprite_ReelCover.Update();

            for (int i = 0; i < _pSprites_BonusHit.Length;++i )
                _pSprites_BonusHit[i].Update();

        }

        /**
         * Update overlay layer
         */
        public override void UpdateSymbolOverlayLayer()
        {            
            int cid = GetCurrentBonusID();
            base.UpdateSymbolOverlayLayer();

            //Add reel overlays
            for (int i = 0; i < _pSprites_ReelOverlays.Length; i++)
            {
                for (int j = 0; j < _pSprites_ReelOverlays[i].Length; j++)
                {
                    _pSprites_ReelOverlays[i][j].Update();
                }
            }

            if (cid == 1)
            {
                _TEF_Shake.UpdateGraphics();
            }
            
            for (int i = 0; i < _pSprites_AppleSymbol.Length; ++i)
            {
                _pSprites_AppleSymbol[i].Update();
            }
        }

        /**
         * This is where the game stage and all animations during a base game is called to rendering
         */
        public override void RenderBonusRound()
        {
            base.RenderBonusRound();
            RenderGameLayers();
        }
        #endregion
       
       
        /**
         * Returns slot name
         */
        public override string GetSlotName()
        {
            return "Tree of Eternal Fortune";
        }

        /**
         * Gets ClipRect for a particular reel by id
         * 
         * @param iReelID the reel we are getting the rect from
         * @return The clip rect of the located reel
         */
        private PhantomRect GetClipRectForReel(int iReelID)
        {
            switch (iReelID)
            {
                // Reels and clip rects run in reverse order: reel 0 uses rect 19 and reel 2 uses
                // rect 17.
                case 0: return _cl_TEF.GetRect(19);
                case 1: return _cl_TEF.GetRect(18);
                case 2: return _cl_TEF.GetRect(17);
            }
            //Else return an empty rect
            return new PhantomRect( 0, 0, 1, 1);
        }

        public override PhantomSample GetIntroMusic() { return _AssetMap_TEF.pSample_OutroTransition; }
        
        /*
         * Override the value that shows when a bonus is paid
         */
        public override string GetBonusPaidText(long credits)
        {
            if ( GetCurrentBonusID() == 0 )
                return "Moonlight Bonus Paid: " + HydraUtil.GetMoneyStringFromPennies( credits, true, ( m_iBetPerLine >= 100 ), true, 0 );
            else if ( GetCurrentBonusID() == 1 )
                return "Tree Shake Feature Paid: " + HydraUtil.GetMoneyStringFromPennies( credits, true, ( m_iBetPerLine >= 100 ), true, 0 );

            return base.GetBonusPaidText(credits);
        }
        
        /// <summary>
        /// Helper method for bonus symbols to figure out if bonus round will start
        /// </summary>
        /// <param name="reelSetID">Which set we look at</param>
        /// <param name="SymbolType">Which symbol we are looking for</param>
        /// <param name="onePerReel">Only count symbol one time per reel?</param>
        /// <returns>How many times symbol was landed</returns>
        private int GetNumberOfBonusSymbols(int reelSetID, int SymbolType, bool onePerReel)
        {
            int num = 0;
            // An inactive set, for example during a bonus, reports zero.
            if (pListReelSets.At(reelSetID).GetIsActive())
            {
                num += GetTotalNumberOfSymbolsOnReel(reelSetID, SymbolType, onePerReel);
            }
            return num;
        }

        /// <summary>
        /// Shared helper method for bonus symbols to figure out if bonus round will start
        /// </summary>
        /// <param name="reelSetID">Which set we look at</param>
        /// <param name="SymbolType">Which symbol we are looking for</param>
        /// <param name="onePerReel">Only count symbol one time per reel?</param>
        /// <returns>How many times symbol was landed</returns>
        private int GetTotalNumberOfSymbolsOnReel(int reelSetID, int SymbolType, bool onePerReel)
        {
            int num = 0;
            for (int iReel = 0; iReel < 3; iReel++)
            {
                // Visible-row scanning starts at row 2, the same range used for landing
                // animations.
                for (int iRow = 2; iRow <= pListReelSets.At(reelSetID).GetReel(iReel).iVisibleRowCount - 1; iRow++)
                {
                    if (pListReelSets.At(reelSetID).GetReel(iReel).slotSymbolTypes[iRow] == SymbolType)
                    {
                        num++;
                        if (onePerReel)
                        {
                            // With onePerReel set, each reel adds at most 1, so the total is a
                            // count of reels.
                            break;
                        }
                    }
                }
            }
            return num;
        }
        /**
         * Sets the control sprite on the TEF symbols so they aren't animating during bonus games
         * 
         * @param bEnteringBonus if true that means the symbols controller will be set to the control sprite
         */
        private void SetControlSpriteForSymbol(bool bEnteringBonus)
        {
            float controlFade = bEnteringBonus ? 0 : 1;
            //Reel Set
            for (int iReel = 0; iReel < pListReelSets.At(0).GetNumberOfReels(); iReel++)
            {
                // This loop runs to the visible-row count inclusive, unlike the scans that start
                // at row 2, so every symbol image on the reel is covered.
                for (int iRow = 0; iRow <= pListReelSets.At(0).GetNumberOfVisibleRowsForReel(iReel); iRow++)
                {
                    HydraSymbol hydraSymbol = pListReelSets.At(0).GetHydraSymbolImage(iReel, iRow);
                    hydraSymbol.pSprite_Controller = ( _pSprite_Control );
                    //If we are recovering after bonus, reset the FadeLevel
                    if (!bEnteringBonus)
                    {
                        // Fade is restored to 1 only when leaving a bonus. On entry the reel set
                        // drives the fade instead.
                        hydraSymbol.pSprite_Controller.SetFadeLevel( controlFade );
                    }
                    hydraSymbol.SetReelSetAlsoControlsFadeLevel(bEnteringBonus);
                }
            }
        }
        #endregion

        #region SLOT EVENTS / HANDLERS

        /**
         * Add slot event listeners so we can handle winning lines
         */
        public override void AddSlotEventListeners()
        {
            base.AddSlotEventListeners();
            SlotEventDispatcher.AddSlotEventListener( SlotEventTypes.SHOW_WINNING_LINE,	HandleWinningLine );
        }

        /**
         * Remove slot event listeners
         */
        public override void RemoveSlotEventListeners()
        {
            base.RemoveSlotEventListeners();
            SlotEventDispatcher.RemoveSlotEventListener( SlotEventTypes.SHOW_WINNING_LINE,	HandleWinningLine );
        }

        /**
         * Hides paylines if user opens paychart
         */
        public override void HandleOpenPaycharts()
        {
            base.HandleOpenPaycharts();
            PaylinesDisapearNow();
        }

        /**
         * Increasing/decreasing bet will reset the paylines
         * 
         * @param e the required slot event that was evoked
         */
        public override void HandleRequestBetDecrementExternal(SlotEvent e)
        {
            base.HandleRequestBetDecrementExternal(e);
            PaylinesDisapearNow();
        }


        /**
         * Increasing/decreasing bet will reset the paylines
         * 
         * @param e the required slot event that was evoked
         */
        public override void HandleRequestBetIncrementExternal(SlotEvent e)
        {
            base.HandleRequestBetIncrementExternal(e);
            PaylinesDisapearNow();
        }

        /**
         * When a payline is shown by calling this method to add a sprite to the list to be rendered during interface render pass
         * 
         * @param e slot event sent 
         */
        private void HandleWinningLine(SlotEvent e)
        {
            SlotEventShowWinningLine go = (SlotEventShowWinningLine)e;
            HydraReelSet currentSet = pListReelSets.At(0);

            if (currentSet.GetIsActive())
            {
                WinningLineInfo  wli = (WinningLineInfo)go.winningLines.At(go.currentShowingIndex);
                // Bonus lines have no payline index and only clear the paylines. A payline index
                // of 0 or more selects one of the 27 line sprites.
                if ( wli.paylineIndex >= 0 )
                {
                    PaylinesDisapearNow();

                    // All lines are hidden first so only the current winning line fades in, over
                    // 10 ms.
                    _pSprites_PayLines[wli.paylineIndex].QueueFade( PhantomUtil.PhantomGetTimeMS(), _pSprites_PayLines[wli.paylineIndex].GetFadeLevel(), 1.0f, 10);
                }
                else
                {
                    PaylinesDisapearNow();
                }
            }
        }
        /**
         * Function hides the paylines
         */
        private void PaylinesDisapearNow()
        {
            for (int i = 0; i < _pSprites_PayLines.Length; ++i)
            {
                // Queued fades are cleared before hiding so a pending fade-in cannot show the line
                // again.
                _pSprites_PayLines[i].ClearActionsQueue();
                _pSprites_PayLines[i].SetFadeLevel(0.0f);
            }
        }
        #endregion
    }
}
