using UnityEngine;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.SuperChargedHD;

/// <summary>
/// ******************************************************************************************
/// ******************************************************************************************
/// Roman Chariots HD - Slot
/// 
/// ******************************************************************************************
/// ******************************************************************************************
/// </summary>

namespace RENNOTIA.Foundation.Slot.Hydra.SuperChargedHD.RomanChariotsHD
{
    public class RomanChariotsHDSlotGame : HydraSuperChargedReelsHD
    {

        #region Sound and Anim Asset Vars

        protected RomanChariotsHDAssetMap assetMap_RC;
        #endregion

        #region Misc Sprites

        #endregion

        #region Custom Phantom Objects

        #endregion

        #region Math Model

        protected RomanChariotsHDMathModel RC_MathClass;

        #endregion

        #region Misc Vars

        protected int RC_iSubGameState;
        protected int iCHEAT_SpinMultiplier;

        #endregion

        #region Member Vars

        /// <summary>Temp locaiton for bonus anim.</summary>
        private bool bIsLastReelPlayingHitAnimation;      //!< Whether the last reel is playing a hit animation.
        private bool bIsRedeemButtonEnabledBeforeOpenPaychart;      //!< Flag indicating whether the redeem button was enabled before opening paychart.
        private PhantomPoint _CENTER = new PhantomPoint(0.5f, 0.5f);
        private HydraSymbol[] pSymbols_Main = new HydraSymbol[15];
        private HydraSymbol[] pSymbols_Free = new HydraSymbol[15];        
        private HydraSymbol[] pSymbols_Small_Left = new HydraSymbol[12];
        private HydraSymbol[] pSymbols_Small_Middle = new HydraSymbol[12];
        private HydraSymbol[] pSymbols_Small_Right = new HydraSymbol[12];
        private HydraSymbol[] pSymbols_FS_Small_Left = new HydraSymbol[12];
        private HydraSymbol[] pSymbols_FS_Small_Middle = new HydraSymbol[12];
        private HydraSymbol[] pSymbols_FS_Small_Right = new HydraSymbol[12];
        protected PhantomSprite pSprite_TouchToStart = new PhantomSprite();
        protected PhantomSprite pSprite_WhiteBox = new PhantomSprite();
        protected PhantomSprite pSprite_MoreFS = new PhantomSprite();
        protected PhantomSprite pSprite_CreditsWon = new PhantomSprite();
        protected PhantomSprite pSprite_TallyNumText = new PhantomSprite();
        protected PhantomSprite pSprite_Background = new PhantomSprite();
        protected PhantomSprite[] pSprite_BonusHitAnim = new PhantomSprite[2];

        #endregion

        #region SlotGame Base Functions

        /// <inheritdoc cref="IHydraMachine.GetSlotName"/>
        public override string GetSlotName()
        {
            return "Roman Chariots";
        }

        public static string GetBonusStatsName(int iUniqueID)
        {
            switch (iUniqueID)
            {
                case 0:
                    return "Free Spins";
                default:
                    break;
            }
            return string.Empty;
        }

        public override bool CollectablesEnabled()
        {
            return true;
        }

        protected override void SetupCollectablesInfo(CollectablesSlotInfo collectableInfo)
        {
            base.SetupCollectablesInfo(collectableInfo);

            // Both the base and free sets use 15 symbols. The free set also passes 92 where the
            // base set passes -1.
            collectableInfo.SetReelSetInfo(CONFIG_BaseSetIndex, 15, -1);
            collectableInfo.SetReelSetInfo(CONFIG_FreeSetIndex, 15, 92);

            // Add Minimatrix support
            for (int i = 0; i < 5; ++i)
            {
                // For each of the 5 reels, collectables get a reel filter on mini sets 1 to 3
                // (base) and 5 to 7 (free); sets 0 and 4 are left out.
                pSlotCollectablesManager.filterTableController.ReelFilterAdd(1, i);
                pSlotCollectablesManager.filterTableController.ReelFilterAdd(2, i);
                pSlotCollectablesManager.filterTableController.ReelFilterAdd(3, i);

                pSlotCollectablesManager.filterTableController.ReelFilterAdd(5, i);
                pSlotCollectablesManager.filterTableController.ReelFilterAdd(6, i);
                pSlotCollectablesManager.filterTableController.ReelFilterAdd(7, i);
            }
        }

        /// <summary>
        /// Initializes the cheat window.
        /// </summary>
        protected override void InitCheatWindow()
        {
            base.InitCheatWindow();

            //Free spin gaff
            int i, j;
            // The dimensions are 8 sets × 5 reels × 1 required position. Only set 0 is filled, so
            // the other sets keep position 0 on every reel.
            int[][][] gaffIndices = new int[8][][];
            for (i = 0; i < 8; ++i)
            {
                gaffIndices[i] = new int[5][];
                for (j = 0; j < 5; ++j)
                {
                    gaffIndices[i][j] = new int[1];
                }
            }

            // Index[iSetID][iReelID][iPositionRequired]
            gaffIndices[0][0][0] = 38;
            gaffIndices[0][1][0] = 41;
            gaffIndices[0][2][0] = 115;
            gaffIndices[0][3][0] = 44;
            gaffIndices[0][4][0] = 184;

            pCheatWindow.ActivateFreeSpinCheat(gaffIndices);
            
            pCheatWindow.AddCustomCheat("Kill Bankroll", CheatKillBankRoll, false);
            pCheatWindow.AddCustomCheat("Kill Free Spins", KillFreeSpins, true);
            pCheatWindow.AddCustomCheat("Trigger BigWin", TriggerBigWin, false);
            pCheatWindow.AddCustomCheat("Green Trumpet", GaffToGreenTrumpet, false);
            pCheatWindow.AddCustomCheat("Red Trumpet", GaffToRedTrumpet, false);
            pCheatWindow.AddCustomCheat("Trumpet Multiplier: OFF", ChangeSpinMulti, true);
        }

        private void CheatKillBankRoll(ButtonEvent e)
        {
            m_iCredits = GetMaxTotalBetAmount(true);
        }

        private void KillFreeSpins(ButtonEvent e)
        {
            m_iNumberOfFreeSpins = 1;
        }

        /// <summary>
        /// Gaffs the reels so that it's a guaranteed green trumpet kill.
        /// </summary>
        /// <param name="e"></param>
        private void GaffToGreenTrumpet(ButtonEvent e)
        {
            HydraReelSet currentReelSet = pListReelSets.At(CONFIG_BaseSetIndex);
            int i;

            // The array is sized for 5 reels while the loop runs to GetNumberOfReels, so a base
            // set with more than 5 reels would index past the array.
            int[][] gaffIndices = new int[5][];
            for (i = 0; i < currentReelSet.GetNumberOfReels(); ++i)
            {
                gaffIndices[i] = new int[1];
            }

            // Index[iReelID][iPositionRequired]
            gaffIndices[0][0] = 76;
            gaffIndices[1][0] = 26;
            gaffIndices[2][0] = 43;
            gaffIndices[3][0] = 99;
            gaffIndices[4][0] = 606;

            // The visible reel positions are set right away, and the same indices are then
            // registered as the cheat for the next spin.
            for (i = 0; i < currentReelSet.GetNumberOfReels(); ++i)
            {
                currentReelSet.GetReel(i).SetReelPosition(gaffIndices[i][0]);
            }

            pListReelSets.At(CONFIG_BaseSetIndex).CheatAllReels(gaffIndices);
            pListReelSets.At(CONFIG_BaseSetIndex).SetReelsToCheat();
        }

        /// <summary>
        /// Gaffs the reels so that it's a guaranteed red trumpet kill.
        /// </summary>
        /// <param name="e"></param>
        private void GaffToRedTrumpet(ButtonEvent e)
        {
            HydraReelSet currentReelSet = pListReelSets.At(CONFIG_BaseSetIndex);
            int i;

            int[][] gaffIndices = new int[5][];
            for (i = 0; i < currentReelSet.GetNumberOfReels(); ++i)
            {
                gaffIndices[i] = new int[1];
            }

            // Index[iReelID][iPositionRequired]
            gaffIndices[0][0] = 76;
            gaffIndices[1][0] = 26;
            gaffIndices[2][0] = 43;
            gaffIndices[3][0] = 99;
            // This matches the green trumpet gaff except on reel 4, so only the last reel's stop
            // decides which trumpet lands.
            gaffIndices[4][0] = 734;

            for (i = 0; i < currentReelSet.GetNumberOfReels(); ++i)
            {
                currentReelSet.GetReel(i).SetReelPosition(gaffIndices[i][0]);
            }

            pListReelSets.At(CONFIG_BaseSetIndex).CheatAllReels(gaffIndices);
            pListReelSets.At(CONFIG_BaseSetIndex).SetReelsToCheat();
        }

        /// <summary>
        /// Gaffs the reels so that it's a big win kill.
        /// </summary>
        /// <param name="e"></param>
        private void TriggerBigWin(ButtonEvent e)
        {
            HydraReelSet currentReelSet = pListReelSets.At(CONFIG_BaseSetIndex);
            int i;

            int[][] gaffIndices = new int[5][];
            for (i = 0; i < currentReelSet.GetNumberOfReels(); ++i)
            {
                gaffIndices[i] = new int[1];
            }

            // Index[iReelID][iPositionRequired]
            gaffIndices[0][0] = 66;
            gaffIndices[1][0] = 206;
            gaffIndices[2][0] = 115;
            gaffIndices[3][0] = 44;
            gaffIndices[4][0] = 405;

            for (i = 0; i < currentReelSet.GetNumberOfReels(); ++i)
            {
                currentReelSet.GetReel(i).SetReelPosition(gaffIndices[i][0]);
            }

            pListReelSets.At(CONFIG_BaseSetIndex).CheatAllReels(gaffIndices);
            pListReelSets.At(CONFIG_BaseSetIndex).SetReelsToCheat();
        }

        /// <summary>
        /// Changes the Spin Multiplier on the expanded sets every time the cheat button is hit.
        /// Order is 1x, 2x, 3x, 5x.
        /// </summary>
        /// <param name="e"></param>
        private void ChangeSpinMulti(ButtonEvent e)
        {
            // The multiplier cycles 1 → 2 → 3 → 5 → 1. Any other value, including the field's
            // starting 0, goes to 1, so the first press selects 1x.
            if (iCHEAT_SpinMultiplier == 1)
            {
                iCHEAT_SpinMultiplier = 2;
            }
            else if(iCHEAT_SpinMultiplier == 2)
            {
                iCHEAT_SpinMultiplier = 3;
            }
            else if(iCHEAT_SpinMultiplier == 3)
            {
                iCHEAT_SpinMultiplier = 5;
            }
            else
            {
                iCHEAT_SpinMultiplier = 1;
            }

            ((RomanChariotsHDMathModel)mathModel).SetSpinMultiplier(iCHEAT_SpinMultiplier);
            // This text targets the last custom cheat button, so "Trumpet Multiplier" must stay
            // the last AddCustomCheat call in InitCheatWindow.
            pCheatWindow.SetCheatText(pCheatWindow.GetNumberOfCustomCheatButtons() - 1, "Trumpet Multiplier: " + iCHEAT_SpinMultiplier.ToString());
        }

        protected override void InitializeAssetMaps()
        {
            base.InitializeAssetMaps();

            this.assetMap_RC = new RomanChariotsHDAssetMap(atlas);
            this.assetMapManager.Add(this.assetMap_RC);
        }

        /// <inheritdoc cref="HydraReelSlotGame.InitPreAssetVariables"/>
        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();

            m_iNumberOfPaylines = 20;
            m_iPaylinesBetCount = m_iNumberOfPaylines;
            m_iBetPerLine = HydraReelSlotGame.CONFIG_defaultBetPerLine;
        }

        public override void InitPostAssetVariables()
        {
            base.InitPostAssetVariables();
        }

        public override void InitCelebrations()
        {
            base.InitCelebrations();

            ((HydraSuperChargedReelsCelebrationsHD)pSlotCelebrationManager).InitFreeSpinSamples(assetMap_RC.pSample_Roman_Chariots_Bonus2, null, null);
            ((HydraSuperChargedReelsCelebrationsHD)pSlotCelebrationManager).SetFreeSpinMusicFadeInDuration(0);
        }


        /// <inheritdoc cref="HydraSlotGame.GetNewHydraPaychart"/>
        protected override HydraPaychart GetNewHydraPaychart()
        {
            return new HydraOnDemandPaychart("RomanChariotsHD");
        }

        /// <summary>
        /// This function will init the paychart object. There's lot of configurations for paytables
        /// so this function should be overridden and Set all configurations manually.
        /// </summary>
        public override void InitPaycharts()
        {
            // This game uses the HydraOnDemandPaychart so use that for the initialization
            m_pPaychartObject = GetNewHydraPaychart();

            // Set the positin of Payglass.
            m_pPaychartObject.SetPayglassDrawRect(assetMap_RC.Coords.GetRect(1));
            m_pPaychartObject.SetPaychartOpenSound(assetMap_HydraBase.pSample_help);
        }

        /// <inheritdoc cref="HydraReelSlotGame.HandleShowPaycharts"/>
        public override void HandleShowPaycharts(SlotEvent e)
        {
            // The redeem button's state is saved so that closing the paychart restores it. The
            // button stays hidden while the paychart is open.
            bIsRedeemButtonEnabledBeforeOpenPaychart = pHydraButton_RedeemChargeButton.GetEnabled();

            // Disable Redeemed button.
            bRedeemChargeShouldBeActive = false;
            pHydraButton_RedeemChargeButton.SetEnabled(false);
            pHydraButton_RedeemChargeButton.SetVisible(false);
        }

        /// <inheritdoc cref="HydraReelSlotGame.HandleNextPaychart"/>
        public override void HandleNextPaychart(SlotEvent e)
        {
            assetMap_HydraBase.pSample_helpNext[1].Play();
        }

        /// <inheritdoc cref="HydraReelSlotGame.HandlePreviousPaychart"/>
        public override void HandlePreviousPaychart(SlotEvent e)
        {
            assetMap_HydraBase.pSample_helpPrevious[1].Play();
        }

        /// <inheritdoc cref="HydraReelSlotGame.HandleReturnToGamePaychart"/>
        public override void HandleReturnToGamePaychart(SlotEvent e)
        {
            assetMap_HydraBase.pSample_helpReturnToGame[1].Play();

            // Update Redeemed button based on previous state.
            bRedeemChargeShouldBeActive = bIsRedeemButtonEnabledBeforeOpenPaychart;
            pHydraButton_RedeemChargeButton.SetEnabled(bIsRedeemButtonEnabledBeforeOpenPaychart);
            // The button's enabled state is restored from before the paychart opened. Visibility
            // is always restored.
            pHydraButton_RedeemChargeButton.SetVisible(true);
        }


        public override void InitMathModel()
        {
            base.InitMathModel();

            this.mathModel = new RomanChariotsHDMathModel();      //subclass
            mathModel.SetMathLoader(assetMap_RC.pMath_96Percent);
            mathModel.InitMathVars();
        }

        /// <inheritdoc cref="HydraReelSlotGame.InitCoords"/>
        protected override void InitCoords()
        {
            base.InitCoords();

            PhantomPoint TopSetL = pAssetMap_SuperChargedReels.Coords.GetMidPoint(3);
            PhantomPoint TopSetC = pAssetMap_SuperChargedReels.Coords.GetMidPoint(10);
            PhantomPoint TopSetR = pAssetMap_SuperChargedReels.Coords.GetMidPoint(16);
            PhantomPoint TopSetK = pAssetMap_SuperChargedReels.Coords.GetMidPoint(22);
            float TopSetLHeight = pAssetMap_SuperChargedReels.Coords.GetRect(3).h / 2f;
            float TopSetCHeight = pAssetMap_SuperChargedReels.Coords.GetRect(10).h / 2f;

            TopSetL = new PhantomPoint(TopSetL.x, TopSetL.y + TopSetLHeight);
            TopSetC = new PhantomPoint(TopSetC.x, TopSetC.y + TopSetCHeight);
            // The right and K sets are offset by the centre set's half height, not by their own.
            TopSetR = new PhantomPoint(TopSetR.x, TopSetR.y + TopSetCHeight);
            TopSetK = new PhantomPoint(TopSetK.x, TopSetK.y + TopSetCHeight);

            // Slots 4 to 7 repeat slots 0 to 3, so each free spin set renders its paylines at the
            // same anchor as its base counterpart.
            pPoints_MiddleBottomOfReelSets[0] = TopSetL;
            pPoints_MiddleBottomOfReelSets[1] = TopSetC;
            pPoints_MiddleBottomOfReelSets[2] = TopSetR;
            pPoints_MiddleBottomOfReelSets[3] = TopSetK;
            pPoints_MiddleBottomOfReelSets[4] = TopSetL;
            pPoints_MiddleBottomOfReelSets[5] = TopSetC;
            pPoints_MiddleBottomOfReelSets[6] = TopSetR;
            pPoints_MiddleBottomOfReelSets[7] = TopSetK;
        }

        /// <inheritdoc cref="HydraReelSlotGame.InitPhantomSprites"/>
        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();

            pSprite_Background = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_RC.pAEComp_Background, _CENTER, 1f);

            pSprite_MoreFS = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_RC.pAEComp_Retrigger, _CENTER, 0f);
            pSprite_CreditsWon = PhantomSpriteFactory.CreateTextureSprite(assetMap_RC.pTexture_CreditsWon, assetMap_RC.Coords.GetMidPoint(3), 0f);

            pSprite_TallyNumText = PhantomSpriteFactory.CreateFontSprite(pAssetMap_SuperChargedReels.pFont_EndCredits, pAssetMap_SuperChargedReels.Coords.GetMidPoint(49), 0f, string.Empty, pAssetMap_SuperChargedReels.Coords.GetRect(49).w);
            pSprite_WhiteBox = PhantomSpriteFactory.CreateTextureSprite(assetMap_HydraBase.pTexture_whiteBox, _CENTER, 0f);
            // A scale of 40 stretches the small box texture to cover the whole screen.
            pSprite_WhiteBox.SetScale(40f);

            pSprite_BlackBox.SetScale(40f);

            //Set Roman Chariots BG layers to default color
            for (int i = 0; i <= 3; ++i)
            {
                pSprite_Background.GetAEComp().SetColorForLayer(i, assetMap_RC._BG_COLOR_RED);
            }

            //Set up the bonus hit anim
            for (int i = 0; i < pSprite_BonusHitAnim.Length; ++i)
            {
                pSprite_BonusHitAnim[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_RC.pAEComp_HitBonus, _CENTER, 0f);
            }
        }

        protected override void SetupMiniSetsLockedScreens()
        {
            for (int i = 0; i < 3; ++i)
            {
                // Create the sprite and center it later
                pSprite_MiniSetsLockScreens[i] = PhantomSpriteFactory.CreateTextureSprite(assetMap_RC.pTexture_LockScreens[i], new PhantomPoint(), 1f);
            }

            // Center the sprites on top of the reel sets
            pSprite_MiniSetsLockScreens[0].SetMidPosition(pAssetMap_SuperChargedReels.Coords.GetMidPoint(7));
            pSprite_MiniSetsLockScreens[1].SetMidPosition(pAssetMap_SuperChargedReels.Coords.GetMidPoint(13));
            pSprite_MiniSetsLockScreens[2].SetMidPosition(pAssetMap_SuperChargedReels.Coords.GetMidPoint(19));
        }

        /// <summary>
        /// Sets up kill reel set animations.
        /// </summary>
        protected override void SetupKillReelSetAnims()
        {
            // One clip rect, taken from the left mini set, is shared by all three kill animations
            // because they use the same composition.
            assetMap_RC.pAEComp_KillReelSet.CreateRelativeClipRect(pAssetMap_SuperChargedReels.Coords.GetRect(7)); //Use TopSetL as the clip rect for all minisets

            for (int i = 0; i < 3; ++i)
            {
                pSprite_KillReelSetAnims[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_RC.pAEComp_KillReelSet, _CENTER, 0f);
            }

            pSprite_KillReelSetAnims[0].SetMidPosition(pAssetMap_SuperChargedReels.Coords.GetMidPoint(7));
            pSprite_KillReelSetAnims[1].SetMidPosition(pAssetMap_SuperChargedReels.Coords.GetMidPoint(13));
            pSprite_KillReelSetAnims[2].SetMidPosition(pAssetMap_SuperChargedReels.Coords.GetMidPoint(19));
        }

        /// <summary>
        /// Sets up kill and spin symbol overlay animations.
        /// Also sets up animations for spin symbol multiplier, and also the text for kill symbol multiplier (uses a font to display text and not animation).
        /// </summary>
        protected override void SetupSpinSymbolAndKillSymbolOverlayAnims()
        {
            pSprite_SpinSymbolAnimation = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_RC.pAEComp_GreenTrumpet, _CENTER, 0f);
            pSprite_KillSymbolAnimation = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_RC.pAEComp_RedTrumpet, _CENTER, 0f);
            pSprite_KillSymbolText = PhantomSpriteFactory.CreateFontSprite(pAssetMap_SuperChargedReels.pFont_MultiFont, _CENTER, 0f, string.Empty, 1f);
        }

        /// <summary>
        /// Sets up the spin and kill symbol sounds
        /// </summary>
        protected override void SetupSpinAndKillSounds()
        {
            pSample_KillSymbolSFX = assetMap_RC.pSample_Roman_Chariots_Kill_Symbol_SFX;
            pSample_SpinSymbolSFX = assetMap_RC.pSample_Roman_Chariots_Spin_Symbol_SFX;
            pSample_SpinSymbolWithMultiplierSFX = assetMap_RC.pSample_Roman_Chariots_Spin_Symbol_With_Multiplier;
        }

        /// <inheritdoc cref="HydraReelSlotGame.InitPaylineConfigData"/>
        protected override void InitPaylineConfigData()
        {
            pPaylineConfigData = new PaylineConfigData(assetMap_RC.GetTextAsset("PaylineConfiguration_20_Lines_5x3_RomanChariots").text);
        }

        /// <summary>
        /// Gets the rect to play the symbol animation at for each reel in the reel set
        /// </summary>
        /// <param name="iSetID">The reel set ID</param>
        /// <param name="iReelID">The reel ID</param>
        /// <returns>The PhantomRect that is relative to the overall screen this object is supposed to draw at</returns>
        protected override PhantomRect GetRectForReel(int iSetID, int iReelID)
        {
            int idx = -1; //Use Reel Plate Coords to grab boundaries
            // The base and free reels map to plate coords in reverse order, so reel 0 uses rect 5
            // and reel 4 uses rect 1.
            if (iSetID == CONFIG_BaseSetIndex || iSetID == CONFIG_FreeSetIndex)
            {
                switch (iReelID)
                {
                    case 0:
                        idx = 5;
                        break;
                    case 1:
                        idx = 4;
                        break;
                    case 2:
                        idx = 3;
                        break;
                    case 3:
                        idx = 2;
                        break;
                    case 4:
                        idx = 1;
                        break;
                }
            }
            else if (iSetID == 1 || iSetID == 5)
            {
                switch (iReelID)
                {
                    case 0:
                        idx = 8;
                        break;
                    case 1:
                        idx = 9;
                        break;
                    case 2:
                        idx = 10;
                        break;
                    case 3:
                        idx = 11;
                        break;
                    case 4:
                        idx = 12;
                        break;
                }
            }
            else if (iSetID == 2 || iSetID == 6)
            {
                switch (iReelID)
                {
                    case 0:
                        idx = 14;
                        break;
                    case 1:
                        idx = 15;
                        break;
                    case 2:
                        idx = 16;
                        break;
                    case 3:
                        idx = 17;
                        break;
                    case 4:
                        idx = 18;
                        break;
                }
            }
            else if (iSetID == 3 || iSetID == 7)
            {
                switch (iReelID)
                {
                    case 0:
                        idx = 20;
                        break;
                    case 1:
                        idx = 21;
                        break;
                    case 2:
                        idx = 22;
                        break;
                    case 3:
                        idx = 23;
                        break;
                    case 4:
                        idx = 24;
                        break;
                }
            }
            // A set or reel outside the cases leaves idx at -1, and that value is passed to
            // GetRect as is.
            PhantomRect rect = pAssetMap_SuperChargedReels.Coords.GetRect(idx);
            // Each rect is trimmed by one unit of a 1152-high layout at the top and bottom. For
            // example, a height of 100/1152 becomes 98/1152.
            rect.y += 1f / 1152f;
            rect.h -= 2f / 1152f;
            return rect;
        }

        /// <inheritdoc cref="HydraReelSlotGame.InitSymbolLists"/>
        protected override void InitSymbolLists()
        {
            base.InitSymbolLists();

            int i;
            HydraSymbol symbol;
            HydraSymbol miniSymbol;

            //Symbol animations and textures need to share the same rects.  The Super Charged reels pieces are made to that symbol animations are located in roughly the same spot
            //as a symbol is.  They make room for the flying kill symbols, and for showing 3 different animations at once for the super charged symbols.
            PhantomRect RectMain = pAssetMap_SuperChargedReels.Coords.GetRect(6);
            PhantomRect RectMini = pAssetMap_SuperChargedReels.Coords.GetRect(25);

            assetMap_RC.pAEComp_Wild.CreateRelativeClipRect(RectMain);
            assetMap_RC.pAEComp_MiniWild.CreateRelativeClipRect(RectMini);

            assetMap_RC.pAEComp_HitBonus.CreateRelativeClipRect(RectMain);
            assetMap_RC.pAEComp_GreenTrumpet.CreateRelativeClipRect(RectMain);
            assetMap_RC.pAEComp_RedTrumpet.CreateRelativeClipRect(RectMain);

            // Base (combined effect)
            for (i = 0; i < 15; i++)
            {
                symbol = new HydraSymbol(i, assetMap_RC.symbols_Main[i], RectMain.w, RectMain.h);

                symbol.SetSymbolPay(
                    this.mathModel.GetHydraSymbolPays(i));

                symbol.SetSymbolRank(iSymbolRank[i]);

                if (i == iSymbol_BONUS)
                {
                    symbol.SetAECompAsSymbolAnimation(assetMap_RC.pAEComp_Bonus); //The animation to play on the winning symbol
                }
                else if (i == iSymbol_GreenTrumpet)
                {
                    symbol.SetAECompAsSymbolAnimation(assetMap_RC.pAEComp_GreenTrumpet); //The animation to play on the winning symbol
                }
                else if (i == iSymbol_RedTrumpet)
                {
                    // The red trumpet symbol uses a clone with layer 6 turned off. The shared
                    // pAEComp_RedTrumpet stays whole for the kill overlay sprite.
                    AnimatingAEComposition newRedTrumpetSymbolAnim = assetMap_RC.pAEComp_RedTrumpet.Clone() as AnimatingAEComposition;
                    newRedTrumpetSymbolAnim.SetLayerDisabled(6, true);
                    symbol.SetAECompAsSymbolAnimation(newRedTrumpetSymbolAnim); //The animation to play on the winning symbol
                }

                // The main and free arrays hold the very same symbol objects, so flags set on one
                // array below also apply to the other.
                pSymbols_Main[i] = symbol;
                pSymbols_Free[i] = symbol;
            }

            // Mini Symbols (used only for super charged display)
            for (i = 0; i < 12; i++)
            {
                miniSymbol = new HydraSymbol(i, assetMap_RC.symbols_Mini[i], RectMini.w, RectMini.h);
                miniSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays(i));
                miniSymbol.SetSymbolRank(iSymbolRank[i]);

                // All six mini arrays share one instance per symbol index, so a change made
                // through any mini set affects every mini set.
                pSymbols_Small_Left[i] = miniSymbol;
                pSymbols_Small_Middle[i] = miniSymbol;
                pSymbols_Small_Right[i] = miniSymbol;
                pSymbols_FS_Small_Left[i] = miniSymbol;
                pSymbols_FS_Small_Middle[i] = miniSymbol;
                pSymbols_FS_Small_Right[i] = miniSymbol;
            }

            // Enable wild behavior on the first symbol (it's the wild)... 
            pSymbols_Main[iSymbol_WILD].SetWildBehavior(true, true);            // big images
            pSymbols_Main[iSymbol_BONUS].SetIsBonusSymbol(true);
            pSymbols_Main[iSymbol_BONUS].SetIsScatterSymbol(true);
            pSymbols_Main[iSymbol_BONUS].SetScatterCountingBehavior(true);

            pSymbols_Free[iSymbol_WILD].SetWildBehavior(true, true);            // big images
            pSymbols_Free[iSymbol_BONUS].SetIsBonusSymbol(true);
            pSymbols_Free[iSymbol_BONUS].SetIsScatterSymbol(true);
            pSymbols_Free[iSymbol_BONUS].SetScatterCountingBehavior(true);

            pSymbols_Small_Left[iSymbol_WILD].SetWildBehavior(true, true);
            pSymbols_Small_Middle[iSymbol_WILD].SetWildBehavior(true, true);
            pSymbols_Small_Right[iSymbol_WILD].SetWildBehavior(true, true);

            pSymbols_FS_Small_Left[iSymbol_WILD].SetWildBehavior(true, true);
            pSymbols_FS_Small_Middle[iSymbol_WILD].SetWildBehavior(true, true);
            pSymbols_FS_Small_Right[iSymbol_WILD].SetWildBehavior(true, true);
        }

        /// <summary>
        /// Initializes the reel sets. Adds the reel set to the list, and sets up the paytable props for each set. This function should also
        /// attach the appropriate symbol handler and paypline renderer.
        /// </summary>
        protected override void InitReelSets()
        {
            base.InitReelSets();

            int setIndex = 0;

            // Initialize main set.
            InitReelSet(setIndex, m_iBetPerLine, pSymbols_Main, pPaylineConfigData.GetPaylineShapes(),
                pPaylineConfigData.GetPaylineColors(), ((RomanChariotsHDMathModel)mathModel).GetReelProbsForSet(setIndex));

            setIndex = 1;
            InitReelSet(setIndex, m_iBetPerLine, pSymbols_Small_Left, pPaylineConfigData.GetPaylineShapes(),
                pPaylineConfigData.GetPaylineColors(), ((RomanChariotsHDMathModel)mathModel).GetReelProbsForSet(setIndex));

            setIndex = 2;
            InitReelSet(setIndex, m_iBetPerLine, pSymbols_Small_Middle, pPaylineConfigData.GetPaylineShapes(),
                pPaylineConfigData.GetPaylineColors(), ((RomanChariotsHDMathModel)mathModel).GetReelProbsForSet(setIndex));

            setIndex = 3;
            InitReelSet(setIndex, m_iBetPerLine, pSymbols_Small_Right, pPaylineConfigData.GetPaylineShapes(),
                pPaylineConfigData.GetPaylineColors(), ((RomanChariotsHDMathModel)mathModel).GetReelProbsForSet(setIndex));

            setIndex = 4;
            InitReelSet(setIndex, m_iBetPerLine, pSymbols_Free, pPaylineConfigData.GetPaylineShapes(),
                pPaylineConfigData.GetPaylineColors(), ((RomanChariotsHDMathModel)mathModel).GetReelProbsForSet(setIndex));

            setIndex = 5;
            InitReelSet(setIndex, m_iBetPerLine, pSymbols_FS_Small_Left, pPaylineConfigData.GetPaylineShapes(),
                pPaylineConfigData.GetPaylineColors(), ((RomanChariotsHDMathModel)mathModel).GetReelProbsForSet(setIndex));

            setIndex = 6;
            InitReelSet(setIndex, m_iBetPerLine, pSymbols_FS_Small_Middle, pPaylineConfigData.GetPaylineShapes(),
                pPaylineConfigData.GetPaylineColors(), ((RomanChariotsHDMathModel)mathModel).GetReelProbsForSet(setIndex));

            setIndex = 7;
            InitReelSet(setIndex, m_iBetPerLine, pSymbols_FS_Small_Right, pPaylineConfigData.GetPaylineShapes(),
                pPaylineConfigData.GetPaylineColors(), ((RomanChariotsHDMathModel)mathModel).GetReelProbsForSet(setIndex));

            // Attach the payline renderers
            for (setIndex = 0; setIndex < 8; ++setIndex)
            {
                PhantomTexture shadow;
                PhantomTexture diffuse;
                PhantomTexture outline;
                AnimatingAEComposition wild;

                // Sets 0 and 4 are the full-size reels. The six mini sets use the mini shadow and
                // mini wild.
                if (setIndex == 4 || setIndex == 0)
                {
                    shadow = this.GetBaseSymbolShadow();
                    outline = this.GetBaseSymbolOutline();
                    diffuse = this.GetBaseSymbolShadow();
                    wild = assetMap_RC.pAEComp_Wild;
                }
                else
                {
                    shadow = GetMiniSymbolShadow();
                    outline = GetMiniSymbolOutline();
                    diffuse = GetMiniSymbolShadow();
                    wild = assetMap_RC.pAEComp_MiniWild;
                }

                // This is a 10-unit offset on a 2048 × 1152 layout.
                PhantomPoint middle = new PhantomPoint(10f / 2048f, 10f / 1152f);
                RomanChariotsHDScalingPaylineRenderer paylineRenderer = new RomanChariotsHDScalingPaylineRenderer(
                    GetGlobalReelframeScale, null, GetWinningSymbolMaxScale(), m_fPaylineCycleRate * 0.4f, pPoints_MiddleBottomOfReelSets[setIndex],
                    shadow, outline, diffuse, middle);
                paylineRenderer.SetWildSymbolAnimation(wild);
                paylineRenderer.SetShouldAllClonedSymbolsAnimate(true);
                paylineRenderer.SetPaylineCycleRate(GetPaylineCycleInterval());
                pListReelSets.At(setIndex).AttachPaylineRenderer(paylineRenderer);
            }
            
        }

        /// <inheritdoc cref="HydraReelSlotGame.EndPaylineCycling"/>
        protected override void EndPaylineCycling()
        {
            // Stop any symbols that are animating
            for (int setIndex = 0; setIndex < 8; ++setIndex)
            {
                HydraReelSet hrs = pListReelSets.At(setIndex);
                // Inactive sets are skipped, since their winning lines are not being shown.
                if (hrs.GetIsActive())
                {
                    PhantomArrayList<WinningLineInfo> cache = hrs.GetCurrentWinningLines();
                    for (int i = 0; i < cache.Size(); ++i)
                    {
                        WinningLineInfo line = cache.At(i);
                        // Only the first winningSymbolCount symbols of each payline animate, so
                        // only those need stopping.
                        for (int j = 0; j < line.winningSymbolCount; ++j)
                        {
                            HydraSymbol symbol = line.GetSymbolsInPayline().At(j);
                            symbol.StopAnimation();
                        }
                    }
                }
            }

            // Symbol animations are stopped before the base ends cycling.
            base.EndPaylineCycling();
        }

        public override void HandleReelLandedEvent(int iSetID, int iReelID)
        {
            // Handle Reel Landed Event normally by playing the sound of the reel landing
            base.HandleReelLandedEvent(iSetID, iReelID);
            // Play the Bonus Symbol with its animation and sound
            PlayBonusSymbolHitAnimation(iSetID, iReelID);
        }

        /// <summary>
        /// Plays the bonus symbol hit animation for any Bonus symbols landing on the reel that just landed
        /// </summary>
        /// <param name="iSetID">Set ID of the reel that just landed</param>
        /// <param name="iReelID">ID of the reel that just landed</param>
        private void PlayBonusSymbolHitAnimation(int iSetID, int iReelID)
        {
            int iPos;
            HydraReelSet set = pListReelSets.At(iSetID);
            // Row positions are 1-based, from 1 through iRowCountVisible.
            for (iPos = 1; iPos <= iRowCountVisible; ++iPos)
            {
                if (set.GetHydraSymbolImage(iReelID, iPos).IsBonusSymbol())
                {
                    // The value is in milliseconds, so the hit animation starts 200 ms after the
                    // landing time.
                    float ReelLandedBufferTime = 200.0f; //Wait for just a little after the reel lands to play, since there is no bounce like in other games to pace an exact wait time after the reel lands
                    float startAnimTime = PhantomUtil.PhantomGetTimeMS() + ReelLandedBufferTime;
                    float animTime = assetMap_RC.pAEComp_HitBonus.GetAnimationDuration();

                    // Only two hit sprites exist. Reel 0 uses sprite 0, and every later reel
                    // shares sprite 1, so a later bonus hit requeues over an earlier one.
                    if (iReelID > 0)
                    {
                        //Only play this animation if the first reel also holds a bonus symbol
                        if (ReelContainsBonusSymbol(iSetID, 0))
                        {
                            pSprite_BonusHitAnim[1].SetMidPosition(set.GetSymbolMidPosition(iReelID, iPos));
                            pSprite_BonusHitAnim[1].QueueFade(startAnimTime, 0.0f, 1.0f, 1.0f);
                            pSprite_BonusHitAnim[1].QueueStartAnimation(startAnimTime);
                            pSprite_BonusHitAnim[1].QueueFade(startAnimTime + animTime, 1.0f, 0.0f, 1.0f);

                            bIsLastReelPlayingHitAnimation = true;
                        }
                    }
                    else
                    {
                        pSprite_BonusHitAnim[0].SetMidPosition(set.GetSymbolMidPosition(iReelID, iPos));
                        pSprite_BonusHitAnim[0].QueueFade(startAnimTime, 0.0f, 1.0f, 1.0f);
                        pSprite_BonusHitAnim[0].QueueStartAnimation(startAnimTime);
                        pSprite_BonusHitAnim[0].QueueFade(startAnimTime + animTime, 1.0f, 0.0f, 1.0f);
                    }
                }
            }
        }

        /// <inheritdoc cref="HydraSlotGame.ResetSpinBasedVariables"/>
        /// <summary>
        /// Resets the variable member which track spin-session based progress.  This should be
        /// called when the player has ended the HydraSlotGame's Normal State and for the next
        /// spin has moved to the Spinning State - EG:  When the player begins Spinning after 
        /// having reached an idle Spin State or had been watching Auto Spins.
        /// </summary>
        protected override void ResetSpinBasedVariables()
        {
            base.ResetSpinBasedVariables();

            // The hit flag and both hit sprites are cleared at the start of each spin. Otherwise a
            // previous spin's delay bonus or queued fades would carry over.
            bIsLastReelPlayingHitAnimation = false;
            for(int i = 0; i < pSprite_BonusHitAnim.Length; ++i)
            {
                pSprite_BonusHitAnim[i].ClearActionsQueue();
                pSprite_BonusHitAnim[i].StopAnimation();
                pSprite_BonusHitAnim[i].SetFadeLevel(0.0f);
            }
        }

        /// <inheritdoc cref="IHydraMachine.UpdateGameObjects"/>
        /// <summary>
        /// Updates the game objects.
        /// </summary>
        public override void UpdateGameObjects()
        {
            base.UpdateGameObjects();

            // Update the Reel Plate Sprites
            pSprite_Background.Update();

            // Update the Overlay sprites.
            pSprite_BlackBox.Update();
            pSprite_TouchToStart.Update();
            pSprite_MoreFS.Update();
            pSprite_CreditsWon.Update();
            pSprite_TallyNumText.Update();
            pSprite_WhiteBox.Update();

            for (int i = 0; i < pSprite_BonusHitAnim.Length; ++i)
            {
                pSprite_BonusHitAnim[i].Update();
            }
        }

        /// <inheritdoc cref="HydraReelSlotGame.RenderReelPlateLayer"/>
        /// <summary>
        /// Renders the reel plate layer.
        /// </summary>
        public override void RenderReelPlateLayer()
        {
            // Draw the Reel Plate Layer Sprites
            pSprite_Background.Draw();
        }

        public override void RenderSymbolOverlayLayer()
        {
            for (int i = 0; i < pSprite_BonusHitAnim.Length; ++i)
            {
                pSprite_BonusHitAnim[i].Draw();
            }

            base.RenderSymbolOverlayLayer();
        }

        /// <inheritdoc cref="HydraReelSlotGame.RenderGameOverlay"/>
        /// <summary>
        /// Renders the game overlay.
        /// </summary>
        public override void RenderGameOverlay()
        {
            base.RenderGameOverlay();

            // Draw the Overlay Sprites
            pSprite_BlackBox.Draw();
            pSprite_TouchToStart.Draw();
            pSprite_MoreFS.Draw();
            pSprite_CreditsWon.Draw();
            pSprite_TallyNumText.Draw();
            pSprite_WhiteBox.Draw();
        }

        /// <inheritdoc cref="HydraSuperChargedReels.GetFreeSpinsPaidText"/>
        public override string GetFreeSpinsPaidText(long credits)
        {
            if (!m_bShowAsCash)
            {
                return "Bonus Pay " + PhantomSlotUtil.GetCreditsString(
                  credits,
                  SlotMachineDenominations.PENNY,
                  m_bShowAsCash,
                  false,
                  !SlotGame.CONFIG_usingCredits,
                  m_iBetPerLine);
            }

            return "Bonus Pay " + HydraUtil.GetMoneyStringFromPennies(credits, true, m_iBetPerLine >= 100, false, 1);
        }

        private string GetScatterPaidText(long credits)
        {
            return getLinePayScatterTextForPayline() + " " + HydraUtil.GetMoneyStringFromPennies(credits, true, m_iBetPerLine >= 100, false, 1);
        }

        private string getLinePayScatterTextForPayline()
        {
            return "Scatter Pay";
        }

        /// <inheritdoc cref="HydraSlotGame.InitFSTransIn"/>
        protected override void InitFSTransIn()
        {
            float iTime = PhantomUtil.PhantomGetTimeMS();

            this.SetFreeSpinWinOffset();
            SlotEventDispatcher.Broadcast(new SlotEventSetDashText(GetScatterPaidText(iFreeSpinWinOffset)));
            ((HydraSuperChargedReelsCelebrationsHD)pSlotCelebrationManager).DoPrePayCountup(iFreeSpinWinOffset, 0f, iTime);
            ((HydraSuperChargedReelsCelebrationsHD)pSlotCelebrationManager).UpdateAccumulator();

            if (!bInstaSpinsEnabled)
            {
                pSprite_TransitionDummy.QueuePlaySound(iTime, assetMap_RC.pSample_Roman_Chariots_Bonus_Intro2, true);
            }

            if (!bInstaSpinsEnabled)
            {
                // Show the black box and the RC bonus animation
                AnimatingAEComposition clonePressToStartAnim = assetMap_RC.pAEComp_PressToStart.Clone() as AnimatingAEComposition;
                // Frames 0 to 15 of a clone form the looping press-to-start prompt. The rest of
                // the composition plays in UpdateFSTransIn after the touch.
                clonePressToStartAnim.SetPlaybackInfo(0, 15, clonePressToStartAnim.GetFrameRate(), false, 0f, 0, 0);
                pSprite_TouchToStart = PhantomSpriteFactory.CreateAnimatingAECompSprite(clonePressToStartAnim, _CENTER, 1f);
                pSprite_TouchToStart.StartAnimation();
                pSprite_BlackBox.QueueFade(iTime, 0f, 0.6f, 250f);
            }

            // State 1 means waiting for a touch, state 2 means starting the intro, and state 3
            // means the intro has finished. UpdateFSTransIn moves through them only once the
            // transition dummy's actions are complete.
            RC_iSubGameState = 1;

            if (!bInstaSpinsEnabled)
            {
                pSprite_TransitionDummy.QueueDummyAction(iTime, 100f);
            }
        }

        /// <inheritdoc cref="HydraSlotGame.InitFSTransOut"/>
        protected override void InitFSTransOut()
        {
            float iTime = PhantomUtil.PhantomGetTimeMS();

            ResetEnhancedSpinMultipliersForMiniSets(iTime);
            EndPaylineCycling();

            // Show the black box and the CreditsWon, TallyNumText sprites
            pSprite_TallyNumText.SetText(HydraUtil.GetMoneyStringFromPennies(m_i64FreeSpinWinAmount + iFreeSpinWinOffset, true, m_iBetPerLine >= 100, false, 1));

            if (!bInstaSpinsEnabled)
            {
                // Animate alpha for the black box
                pSprite_BlackBox.QueueFade(iTime, 0f, 0.6f, 250f);

                // Animate alpha for the the CreditsWon, TallyNumText sprites
                pSprite_CreditsWon.QueueFade(iTime, 0f, 1f, 250f);
                pSprite_TallyNumText.QueueFade(iTime, 0f, 1f, 250f);

                // The overlay stays up for 3.5 s before fading. The white box fades in 150 ms
                // after the fade-out starts, to cover the switch back to the base game.
                iTime += 3500f;

                // Animate alpha for the black box
                pSprite_BlackBox.QueueFade(iTime, 0.6f, 0f, 250f);

                // Animate alpha for the the CreditsWon, TallyNumText sprites, WhiteBox is a temp sprite to cover the transition until the regular game comes back
                pSprite_CreditsWon.QueueFade(iTime, 1f, 0f, 250f);
                pSprite_TallyNumText.QueueFade(iTime, 1f, 0f, 250f);
                pSprite_WhiteBox.QueueFade(iTime + 150.0f, 0f, 1f, 250f);

                pSprite_TransitionDummy.QueueDummyAction(iTime, 100f);
            }
        }


        /// <summary>
        /// Inits the FS retrigger NA.
        /// </summary>
        protected override void InitFSRetrigger()
        {
            // Show the black box and MoreFS animation
            float iTime = PhantomUtil.PhantomGetTimeMS();

            if (!bInstaSpinsEnabled)
            {
                pAssetMap_SuperChargedReels.pSample_Super_Charged_Reels_Retrigger.Play();

                // Animate alpha for the the FS, black box
                pSprite_MoreFS.QueueFade(iTime, 0f, 1f, 250f);
                pSprite_BlackBox.QueueFade(iTime, 0f, 0.6f, 250f);

                // The retrigger banner stays up for 3.5 s. UpdateFSRetrigger adds the extra spins
                // only after the 150 ms dummy that follows.
                iTime += 3500f;

                // Animate alpha for the the FS, black box
                pSprite_MoreFS.QueueFade(iTime, 1f, 0f, 250f);
                pSprite_BlackBox.QueueFade(iTime, 0.6f, 0f, 250f);

                pSprite_TransitionDummy.QueueDummyAction(iTime, 150f);
            }
        }

        /// <inheritdoc cref="HydraSlotGame.UpdateFSTransIn"/>
        protected override void UpdateFSTransIn()
        {
            float iTime = PhantomUtil.PhantomGetTimeMS();

            // If we're supposed to calibrate the free spins, then we should throw up the TouchToStart button until the player touches the screen
            // Otherwise continue as normal
            if (RC_iSubGameState == 1 && pSprite_TransitionDummy.ActionsComplete())
            {
                // With insta spins there is no wait for a touch, and the prompt, fades and sounds
                // are skipped.
                if (PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled)
                {
                    if (!bInstaSpinsEnabled)
                    {
                        //Setup the start freespins animation
                        float startTextTime = 500.0f;
                        AnimatingAEComposition clonePressToStartAnim = assetMap_RC.pAEComp_PressToStart.Clone() as AnimatingAEComposition;
                        // A new clone plays from frame 15 to the end, so the intro continues where
                        // the looping prompt stopped.
                        clonePressToStartAnim.SetPlaybackInfo(15, clonePressToStartAnim.GetEndFrame(), clonePressToStartAnim.GetFrameRate(), false, 0f, 0, 0);
                        pSprite_TouchToStart = PhantomSpriteFactory.CreateAnimatingAECompSprite(clonePressToStartAnim, _CENTER, 1f);
                        pSprite_TouchToStart.GetAEComp().SetCurrentFrame(15);

                        // Animate alpha for the black box
                        pSprite_BlackBox.QueueFade(iTime + startTextTime, 0.6f, 0f, 250f);

                        // Animate the white box for use as a transition sprite until the main game can be shown (so that the button's positions are moved and buttons are enabled before we open the normal game
                        float whiteBoxFadeTime = 500.0f;
                        pSprite_WhiteBox.QueueFade(iTime + startTextTime, 0f, 1f, whiteBoxFadeTime);
                        pSprite_WhiteBox.QueueFade(iTime + startTextTime + whiteBoxFadeTime, 1f, 0f, whiteBoxFadeTime);

                        // The dummy lasts the text delay plus one white box fade, so state 2
                        // begins when the white box is fully opaque.
                        pSprite_TransitionDummy.QueueDummyAction(iTime, startTextTime + whiteBoxFadeTime);
                    }

                    // Set the state
                    RC_iSubGameState = 2;

                    if (!bInstaSpinsEnabled)
                    {
                        pSprite_TransitionDummy.QueueStopSound(iTime, assetMap_RC.pSample_Roman_Chariots_Bonus_Intro2, false);

                        // Disable and hide Redeemed button.
                        pHydraButton_RedeemChargeButton.SetEnabled(false);
                        pHydraButton_RedeemChargeButton.SetVisible(false);
                    }

                    // Start the Free spin Music
                    pSlotCelebrationManager.StartFreeSpinMusic();
                }
            }

            // If we're supposed to start the free spins, then shouw the sprite with the animation playing.  When its done playing, set the state to
            // start the free spins
            else if (RC_iSubGameState == 2 && pSprite_TransitionDummy.ActionsComplete())
            {
                // Layers 0 to 3 of the background turn green for free spins. UpdateFSTransOut
                // turns them back to red.
                for (int i = 0; i <= 3; ++i)
                {
                    pSprite_Background.GetAEComp().SetColorForLayer(i, assetMap_RC._BG_COLOR_GREEN);
                }

                pSprite_TouchToStart.StartAnimation();
                CalibrateFreeSpins();
                // State 3 begins only after the whole press-to-start animation has played.
                pSprite_TransitionDummy.QueueDummyAction(iTime, pSprite_TouchToStart.GetAEComp().GetAnimationDuration());
                RC_iSubGameState = 3;
            }

            // If we're at the last state, clean up and then check the payout status
            else if (RC_iSubGameState == 3 && pSprite_TransitionDummy.ActionsComplete())
            {
                // Hide the button sprite
                pSprite_TouchToStart.SetFadeLevel(0f);

                // Reset the win offset amount to zero so that no wins from the base game are merged with the free spins
                pSlotCelebrationManager.ResetWinOffset();

                // Check the payout status
                CheckPayoutStatus();
            }
        }

        /// <inheritdoc cref="HydraSlotGame.UpdateFreeSpinsTriggeredState"/>
        public override void UpdateFreeSpinsTriggeredState()
        {
            // The game waits for the current bonus's triggered time, which may be the hit
            // animation delay queued above, before moving into free spins.
            if (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > m_CurrentBonusStack.Last().fTimeToShowTriggered)
            {
                // Set game state
                m_eGameState = GameStates.FINISH_SHOWING_FREE_SPINS_TRIGGERED;

                // Stop any wins showing
                ClearWinningLines();

                // Transition to Free spins.
                m_bDoingFreeSpins = true;
                SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsStarted(iFreeSpinWinOffset));

                // Just to prevent a hickup.
                m_bShownAllWinningPaylines = true;

                // Reset the timer
                m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
            }
        }

        /// <inheritdoc cref="HydraSlotGame.UpdateFSTransOut"/>
        protected override void UpdateFSTransOut()
        {
            float iTime = PhantomUtil.PhantomGetTimeMS();

            // Once the white box's queued fades are done, the game switches back to normal spins
            // and the background is reset to red.
            if (pSprite_WhiteBox.ActionsComplete())
            {
                if (!bInstaSpinsEnabled)
                {
                    pSprite_WhiteBox.QueueFade(iTime, 1f, 0f, 250f);

                    // Set redeemed button visible again.
                    pHydraButton_RedeemChargeButton.SetVisible(true);
                }

                // Calibrate normal spins
                CalibrateNormalSpins();

                pSlotCelebrationManager.StopFreeSpinMusic(250.0f);

                for (int i = 0; i <= 3; ++i)
                {
                    pSprite_Background.GetAEComp().SetColorForLayer(i, assetMap_RC._BG_COLOR_RED);
                }

                // Check the payout status
                CheckPayoutStatus();
            }
        }

        /// <inheritdoc cref="HydraSlotGame.UpdateFSRetrigger"/>
        protected override void UpdateFSRetrigger()
        {
            if (pSprite_TransitionDummy.ActionsComplete())
            {
                // Count up the free spins retrigger
                AdjustNumberOfFreeSpins(GetNumberOfRetriggerSpins(), true);

                // Check the payout status
                this.CheckPayoutStatus();
            }
        }

        protected override float GetTransitionOutOfFreeSpinModeDuration()
        {
            // The value is in milliseconds: 10 with insta spins, otherwise 1000.
            return bInstaSpinsEnabled ? 10.0f : 1000.0f;
        }

        /// <inheritdoc cref="HydraSlotGame.GetBonusSymbol"/>
        protected override int GetBonusSymbol()
        {
            return iSymbol_BONUS;
        }

        /// <inheritdoc cref="HydraSlotGame.GetKillMultiplierSymbol"/>
        protected override int GetKillMultiplierSymbol()
        {
            return iSymbol_RedTrumpet;
        }

        /// <inheritdoc cref="HydraSlotGame.GetSpinSymbol"/>
        protected override int GetSpinSymbol()
        {
            return iSymbol_GreenTrumpet;
        }

        /// <inheritdoc cref="HydraSlotGame.GetNumberOfFreeSpinsAwarded"/>
        protected override int GetNumberOfFreeSpinsAwarded()
        {
            // The initial award depends on how many bonus symbols landed on the base set.
            // Retriggers count the free spin set instead.
            return mathModel.GetNumberOfInitialFreeSpins( GetNumberOfSymbols( CONFIG_BaseSetIndex, iSymbol_BONUS, true ) );
        }

        /// <inheritdoc cref="HydraSlotGame.GetNumberOfRetriggerSpins"/>
        protected override int GetNumberOfRetriggerSpins()
        {
            return mathModel.GetNumberOfRetriggerFreeSpins(GetNumberOfSymbols(CONFIG_FreeSetIndex, iSymbol_BONUS, true));
        }

        /// <inheritdoc cref="HydraReelSlotGame.GetIntroMusic()"/>
        public override PhantomSample GetIntroMusic()
        {
            return assetMap_RC.pSample_RC_SLOT_INTRO;
        }

        #endregion

        #region Missing Pure Virtual Functions

        /// <inheritdoc cref="HydraSuperChargedReels.GetBaseSymbolShadow"/>
        protected override PhantomTexture GetBaseSymbolShadow()
        {
            return pAssetMap_SuperChargedReels.pTexture_MainSymbolShadow;
        }

        /// <inheritdoc cref="HydraSuperChargedReels.GetBaseSymbolOutline"/>
        protected override PhantomTexture GetBaseSymbolOutline()
        {
            return null;
        }

        /// <inheritdoc cref="HydraSuperChargedReels.GetMiniSymbolShadow"/>
        protected override PhantomTexture GetMiniSymbolShadow()
        {
            return pAssetMap_SuperChargedReels.pTexture_MiniSymbolShadow;
        }

        /// <inheritdoc cref="HydraSuperChargedReels.GetMiniSymbolOutline"/>
        protected override PhantomTexture GetMiniSymbolOutline()
        {
            return null;
        }

        protected override int GetSpinMultiplierFromMathModel(bool bDoingFreeSpins)
        {
            // Every time the math model supplies a multiplier, the cheat button label goes back to
            // OFF, so a forced value is shown only until the next spin asks for one.
            pCheatWindow.SetCheatText(pCheatWindow.GetNumberOfCustomCheatButtons() - 1, "Trumpet Multiplier: OFF");

            return ((RomanChariotsHDMathModel)mathModel).GetSpinMultiplier(bDoingFreeSpins);
        }

        /// <inheritdoc cref="HydraSuperChargedReels.ChangeSpinSymbolAnimationMultiplierLayer"/>
        protected override void ChangeSpinSymbolAnimationMultiplierLayer(int iSpinMulti)
        {
            // The spin symbol animation keeps one layer per multiplier. Layers 7 to 11 are all
            // toggled, so exactly one of them is visible. A value not in the switch falls back to
            // layer 7.
            int iLayer = 7; //Layer 7 is no multiplier for green trumpet kills

            switch (iSpinMulti)
            {
                case 2: //Layer 8 is 2x
                    iLayer = 8;
                    break;
                case 3: //Layer 9 is 3x
                    iLayer = 9;
                    break;
                case 5: //Layer 10 is 5x
                    iLayer = 10;
                    break;
                case 10: //Layer 11 is 10x
                    iLayer = 11;
                    break;
                default: //Invalid spin multiplier entered
                    break;
            }

            //Turn layers 7 through 11 on/off so that we can change the symbol animation for the spin symbol based on the spin multiplier
            for (int i = 7; i <= 11; ++i)
            {
                pSprite_SpinSymbolAnimation.GetAEComp().SetLayerDisabled(i, (i != iLayer));
            }
        }

        protected override long GetConsolationWinningsForKilledSets()
        {
            // The consolation win is the red trumpet's pay at index 0 times the total bet. For
            // example, a pay of 2 with a total bet of 50 gives 100.
            return mathModel.GetHydraSymbolPay(iSymbol_RedTrumpet, 0) * GetTotalBetAmount(true);
        }

        protected override float GetBounceHeightForMiniSymbol()
        {
            // Mini symbols bounce by half the height of the mini symbol rect.
            return pAssetMap_SuperChargedReels.Coords.GetRect(25).h / 2f;
        }

        protected override HydraSymbol GetKillSymbol()
        {
            // The kill symbol comes from the free array during free spins, though both arrays hold
            // the same objects.
            return m_bDoingFreeSpins ? pSymbols_Free[iSymbol_RedTrumpet] : pSymbols_Main[iSymbol_RedTrumpet];
        }

        /// <summary>
        /// For the Roman Chariots slot, all we need to get the value on the redeem panel is the selected symbol multiplier
        /// times the paid pennies for that set
        /// </summary>
        protected override long GetRedeemCreditsAwardValueOnSet(int iSetOfInterest)
        {
            long iCreditsForSet = 0;
            long iPennies = 0;
            // A multiplier of zero or less means the set was never supercharged, so the award
            // stays 0.
            if (iArray_SuperChargedMultipliers[iSetOfInterest] > 0)
            {
                //Get the credits that this symbol set paid without the super charged multipliers
                iPennies = ((HydraSuperChargedReelsCelebrationsHD)pSlotCelebrationManager).GetWinAmountForMiniSetID(GetSetForRedeemPanelExcludingFSSets(iSetOfInterest));

                //Need to calculate the multiplier the set paid extra from being dominated based on the size of the set
                if ((iSetOfInterest == 1) || (iSetOfInterest == 5))
                {
                    iPennies = ((RomanChariotsHDMathModel)mathModel).GetCashoutMultiplier(1);
                }
                else if ((iSetOfInterest == 2) || (iSetOfInterest == 6))
                {
                    iPennies = ((RomanChariotsHDMathModel)mathModel).GetCashoutMultiplier(2);
                }
                else if ((iSetOfInterest == 3) || (iSetOfInterest == 7))
                {
                    iPennies = ((RomanChariotsHDMathModel)mathModel).GetCashoutMultiplier(3);
                }

                //Multiply based off the spin multiplier and cashout value to get the final amount
                iCreditsForSet = iArray_SuperChargedMultipliers[iSetOfInterest] * m_iBetPerLine * iPennies;
            }
            return iCreditsForSet;
        }

        protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            // The delay entry is added before the base rounds, so it comes first in the queue. Its
            // length is one hit animation.
            if (bIsLastReelPlayingHitAnimation)
            {
                AddHitAnimationDelayBonusToQueue(theQueue);
            }

            base.AddPrePayBonusRoundsToQueue(theQueue);
        }

        /// <summary>
        /// We need to delay the normal free spins trigger prepay text by the amount of seconds that the hit bonus symbol animation is
        /// expected to last in the last reel so that the user has time to see the text updating in the HUD before the HUD starts counting up
        /// the free spins win amounts
        /// </summary>
        /// <param name="theQueue">The bonus queue to add the hit animation delay to</param>
        private void AddHitAnimationDelayBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation delayBetweenReelsBonus = new BonusInformation();
            delayBetweenReelsBonus.bHideHUDItems = false;
            delayBetweenReelsBonus.bNeedsToShowPaylineInfo = false;
            delayBetweenReelsBonus.bNeedToShowTriggeredText = false;
            delayBetweenReelsBonus.eTaskType = BonusRoundTasks.BONUS;
            // This uses ID 0, the same ID GetBonusStatsName reports as "Free Spins".
            delayBetweenReelsBonus.iUniqueID = 0;
            // The triggered time equals the hit animation's length, so the HUD text waits until
            // the last reel's animation ends.
            delayBetweenReelsBonus.fTimeToShowTriggered = assetMap_RC.pAEComp_HitBonus.GetAnimationDuration();
            delayBetweenReelsBonus.fTimeToTransitionOutOf = 1f;
            delayBetweenReelsBonus.m_bUsePayoutTaskQueue = false;
            delayBetweenReelsBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            AddBonusToQueue(delayBetweenReelsBonus, theQueue);
        }
        
        /// <inheritdoc cref="HydraSlotGame.InitBonus"/>
        public override void InitBonus()
        {
            base.InitBonus();

            // Immediately pop the only bonus since we've already popped it once
            if (GetCurrentBonusID() == iBonusID_FreeSpins)
            {
                CheckPayoutStatus();
            }
            
        }
        #endregion

    }
}
