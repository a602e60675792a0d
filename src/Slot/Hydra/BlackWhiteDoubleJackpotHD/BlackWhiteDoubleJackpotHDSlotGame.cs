/*
 * Sets up and runs a three-reel mechanical slot game on top of HydraReelSlotGame. It loads its own
 * asset map, builds a math model that evaluates payouts itself, creates seven symbols and a single
 * reel set, and draws a reel plate and a middle-reel cover around the reels. The Init overrides
 * pass data to one another through shared fields: the asset map supplies coordinates, samples and
 * payline config, mathModel supplies symbol pays and reel strips, and pPaylineConfigData and
 * _pSymbols_Main are consumed by InitReelSets. Reel landings are chained so the reels stop in
 * index order, and each storyboard start plays a spin loop picked without repeats.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.BlackWhiteDoubleJackpotHD
{
    public class BlackWhiteDoubleJackpotHDSlotGame : HydraReelSlotGame
    {
        private const float _ONE_SECOND = 1000f;

        /// <summary>
        /// Created in InitializeAssetMaps and read by the symbol, reel, sprite, celebration and
        /// sound setup below, so all of those need it to exist first.
        /// </summary>
        private BlackWhiteDoubleJackpotHDAssetMap assetMap_BWDJ;
        /**
        SLOT VARIABLES
        */
        private HydraSymbol[] _pSymbols_Main;

        private PhantomSprite pSprite_HelpPage;
        /// <summary>
        /// The reel plate is drawn in RenderReelPlateLayer and the middle reel cover in
        /// RenderGameOverlay, both only while insta-spins are off.
        /// </summary>
        private PhantomSprite pSprite_ReelPlate;
        private PhantomSprite pSprite_MiddleReelCover;

        private int[] iCheatWobbleTrackerArray = new int[3];

        /// <summary>
        /// Spin loop picked by the last StartStoryboardMusic; StopStoryboardMusic stops this same
        /// sample.
        /// </summary>
        private PhantomSample _pSample_CurrentNorvaTix;
        /// <summary>
        /// Supplies indices into the asset map's pSamples_NorvaTix array and is created in
        /// InitPostAssetVariables.
        /// </summary>
        private RandomWithoutRepeat rwor_CurrentNorvaTixIndex;

        /**
        CONSTRUCTOR & INITIALISATION
        */
        public BlackWhiteDoubleJackpotHDSlotGame() : base()
        {
        }

        public override string GetSlotName()
        {
                return "Black And White Double Jackpot";
        }

        public override PhantomSample GetIntroMusic()
        {
            // Reads assetMap_BWDJ, so it depends on InitializeAssetMaps having run.
            return assetMap_BWDJ.pSample_DJBW_Intro;
        }

        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();
        }

        public override void InitPostAssetVariables()
        {
            Dictionary<int, int[]> pJackpotWin = new Dictionary<int, int[]>();
            pJackpotWin.Add(4, (mathModel as BlackWhiteDoubleJackpotHDMathModel).GetLine5JackpotMixedPay());

            base.InitPostAssetVariables();

            // InitReelSets passes m_iBetPerLine to the reel set as its bet per line.
            m_iBetPerLine = 1;

            // StartStoryboardMusic uses each index from this generator to pick from
            // pSamples_NorvaTix, so that array must hold every index it can return.
            rwor_CurrentNorvaTixIndex = new RandomWithoutRepeat(0, 4);
        }

        protected override void InitCheatWindow()
        {
            base.InitCheatWindow();
            // Adds a Jackpot button to the cheat window that runs TriggerJackpotWin when pressed.
            pCheatWindow.AddCustomCheat("Jackpot", new HydraPhantomButton.HandleButtonEvent(TriggerJackpotWin), true);
        }

        /// <summary>
        /// Forces the next result by moving each reel of set 0 to a fixed stop index and handing
        /// the same indices to CheatAllReels before SetReelsToCheat. The window array has room for
        /// three reels, which matches the three reels InitReelSet creates.
        /// </summary>
        private void TriggerJackpotWin(ButtonEvent e)
        {
            HydraReelSet pReelSetCurrent = pListReelSets.At(0);

            int i, j;

            int[][] _iWindowWinSymbols = new int[3][];
            for (i = 0; i < pReelSetCurrent.GetNumberOfReels(); i++)
            {
                _iWindowWinSymbols[i] = new int[1];
            }
            // One stop index per reel, for reels 0, 1 and 2 in turn.
            _iWindowWinSymbols[0][0] = 9;
            _iWindowWinSymbols[1][0] = 10;
            _iWindowWinSymbols[2][0] = 17;

            for (i = 0; i < pReelSetCurrent.GetNumberOfReels(); i++)
            {
                pReelSetCurrent.GetReel(i).SetReelPosition(_iWindowWinSymbols[i][0]);
            }

            pListReelSets.At(0).CheatAllReels(_iWindowWinSymbols);
            pListReelSets.At(0).SetReelsToCheat();
        }

        protected override void InitializeAssetMaps()
        {
            base.InitializeAssetMaps();
            // Builds the map from the base atlas and registers it with assetMapManager alongside
            // the base maps.
            assetMap_BWDJ = new BlackWhiteDoubleJackpotHDAssetMap(atlas);

            assetMapManager.Add(assetMap_BWDJ);
        }

        public override void InitMathModel()
        {
            base.InitMathModel();
            // The loader is attached before InitMathVars runs, and the payline config pcd_BWDJP is
            // added afterwards; the same config later feeds InitPaylineRenderer and
            // AttachWindowInformation.
            mathModel = new BlackWhiteDoubleJackpotHDMathModel();
            mathModel.SetMathLoader(assetMap_BWDJ.pMaths);
            mathModel.InitMathVars();
            (mathModel as BlackWhiteDoubleJackpotHDMathModel).AddPaylineConfig(assetMap_BWDJ.pcd_BWDJP);

            bEvaluatePayoutsInMathModel = true;
        }

        protected override void InitSymbolRanks()
        {
            base.InitSymbolRanks();
        }

        public override void InitPaylineRenderer()
        {
            // Every payline shape in the config is counted and bet, so m_iPaylinesBetCount equals
            // m_iNumberOfPaylines. InitReelSets also reads shapes and colours from
            // pPaylineConfigData, so this must run before it.
            pPaylineConfigData = assetMap_BWDJ.pcd_BWDJP;
            m_iNumberOfPaylines = pPaylineConfigData.GetPaylineShapes().Length;
            m_iPaylinesBetCount = m_iNumberOfPaylines;
        }

        protected override void InitSymbolLists()
        {
            base.InitSymbolLists();

            int i = 0;
            // All symbols share the width and height of coordinate rect 5.
            float fWidth = assetMap_BWDJ.pSlot_Coords.GetRect(5).w;
            float fHeight = assetMap_BWDJ.pSlot_Coords.GetRect(5).h;

            //MAIN SYMBOLS
            HydraSymbol pHydraSymbol = null;
            // Symbol indices run from 0 to 6. Symbol 6 gets SetRenderBehavior(false, false) and
            // every other symbol gets (true, true). Pays are read from mathModel, so InitMathModel
            // must already have run.
            _pSymbols_Main = new HydraSymbol[7];
            for (i = 0; i < 7; i++)
            {
                pHydraSymbol = new HydraSymbol(
                    i,
                    assetMap_BWDJ.pAnimTileMap_Main[i],
                    fWidth,
                    fHeight
                    );
                if (i != 6)
                {
                    pHydraSymbol.SetRenderBehavior(true, true);
                }
                else
                {
                    pHydraSymbol.SetRenderBehavior(false, false);
                }

                pHydraSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays(i));
                _pSymbols_Main[i] = pHydraSymbol;
            }
        }

        /// <summary>
        /// Calls the base version, then builds one reel set of three mechanical reels and appends
        /// it to pListReelSets. Delegates, paylines, bet and renderer are attached first, the math
        /// model and window information are attached before Init, and the set is added to the list
        /// only after Init.
        /// </summary>
        protected override void InitReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
        {
            base.InitReelSet(iSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);
            HydraReelSet pReelSet = new HydraReelSet();
            pReelSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
            pReelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);

            //INITIALISE VARIABLES
            pReelSet.SetReelSetID(iSetID);
            pReelSet.AttachPaylineShapes(paylines);
            pReelSet.AttachPaylineColors(paylineColors);
            pReelSet.SetBetPerLine(betPerLine);
            pReelSet.SetPaylinesBetCount(m_iPaylinesBetCount);

            //SET UP PAYLINE RENDERER
            pReelSet.AttachPaylineRenderer(GetPaylineRenderer());

            //SET UP REELS
            HydraSlotReelMechanical pReelTemp;
            int i;
            int iOffSetReelArray = 2;
            // Built once and shared by all three reels; it supplies each reel's altered overlay
            // set and random Y offset by reel index.
            InitMechSlotGameAdvancedSettings iMechSlotGameAdvancedSettings = new InitMechSlotGameAdvancedSettings(symbols[0].GetSymbolHeight(), assetMap_BWDJ.aeComp_MechOverlays, assetMap_BWDJ.pList_SeamOptions, true, -1f);
            for (i = 0; i < 3; i++)
            {
                // Each reel gets its own strip reelProbs[i] and its own clip rect. The clip rect's
                // coordinate index runs in reverse of the reel index (see GetClipRectForReel).
                pReelTemp = new HydraSlotReelMechanical(i, symbols, reelProbs[i], 3 + iOffSetReelArray, GetClipRectForReel(i));
                pReelTemp.SetReelStopSound(assetMap_BWDJ.pSample_ReelStop2);
                iCheatWobbleTrackerArray[i] = i;

                pReelTemp.SetReelStripOverlays(iMechSlotGameAdvancedSettings.ReturnAlteredMechanicalOverlays()[i], 1);
                pReelTemp.RandYOffsetForReel = iMechSlotGameAdvancedSettings.GetReelOffsetAmount(i);

                // Every reel uses the same wind-up, speed, bounce heights and bounce rate. Only
                // the overlays, Y offset, strip and clip rect differ per reel.
                pReelTemp.SetDoesReelWindUpBeforeSpinning(false);
                pReelTemp.SetUseDirectSymbolSizeOption(true);
                pReelTemp.SetStandardNorvaTixSpeed(0.0052f);
                pReelTemp.SetBounceHeight(0.13888889f / 4, -0.011111111f, 0.009722223f);
                pReelTemp.fBouncePixelsPerSecond = 0.0002f;

                pReelSet.Add(pReelTemp);
            }

            pReelSet.SetIsActive(true);
            pReelSet.SetIsVisible(true);
            pReelSet.SetDoBroadcastLineInfo(true);
            pReelSet.EvaluatePayoutsInMathModel = true;

            pReelSet.SetMathModel(mathModel as BlackWhiteDoubleJackpotHDMathModel);
            pReelSet.AttachWindowInformation(assetMap_BWDJ.pcd_BWDJP);
            pReelSet.Init();
            pListReelSets.Add(pReelSet);
        }

        /// <summary>
        /// Creates the mechanical payline renderer with three symbol-dimmer overlays, each starting
        /// at fade level 0, and sets its timing. FadeDuration is 400. TimesToHighlightLine is the
        /// base cycle interval divided by 1200 (400 × 3), truncated, and PaylineCycleInterval is
        /// that count times 1200. A base interval of 5000 gives 4 highlights and a cycle of 4800,
        /// and any base interval under 1200 gives 0.
        /// </summary>
        private HydraPaylineRenderer GetPaylineRenderer()
        {
            int iNumPrintSymbols = 3;

            PhantomSprite[] pPaylineOverlayArray = new PhantomSprite[iNumPrintSymbols];
            int i = 0;
            for (i = 0; i < pPaylineOverlayArray.Length; i++)
            {
                pPaylineOverlayArray[i] = new PhantomSprite();
                pPaylineOverlayArray[i].CreateFromPhantomTexture(assetMap_BWDJ.pTexture_SymbolDimmer);
                pPaylineOverlayArray[i].SetFadeLevel(0.0f);
            }
            PhantomRect pDebugPaylineRect = assetMap_BWDJ.pSlot_Coords.GetRect(4);

            HydraPaylineRendererMechanical pPaylineRenderer = new HydraPaylineRendererMechanical(pPaylineOverlayArray, null, null, null, pDebugPaylineRect);

            pPaylineRenderer.FadeDuration = 200.0f * 2;
            // base.GetPaylineCycleInterval is called directly because this class's override reads
            // the active set's renderer, and that renderer is the one being built here.
            pPaylineRenderer.TimesToHighlightLine = (int) ((base.GetPaylineCycleInterval() / (pPaylineRenderer.FadeDuration * pPaylineOverlayArray.Length)));
            pPaylineRenderer.PaylineCycleInterval = pPaylineRenderer.FadeDuration * pPaylineOverlayArray.Length * pPaylineRenderer.TimesToHighlightLine;
            pPaylineRenderer.ScaleOfPaylineOverlay = 4.0f;

            pPaylineRenderer.UseAdditive = false;

            return pPaylineRenderer;
        }

        /// <summary>
        /// Returns the cycle length set in GetPaylineRenderer, read from the active set's renderer,
        /// which it expects to be a HydraPaylineRendererMechanical.
        /// </summary>
        public override float GetPaylineCycleInterval()
        {
            HydraPaylineRendererMechanical _pRenderer = GetCurrentlyActiveSet().GetPaylineRenderer() as HydraPaylineRendererMechanical;
            return _pRenderer.PaylineCycleInterval;
        }

        /// <summary>
        /// Returns the first active reel set in list order. If no set is active it returns the last
        /// set checked, and it returns null when the list is empty.
        /// </summary>
        private HydraReelSet GetCurrentlyActiveSet()
        {
            HydraReelSet pSetCurrent = null;

            for(int i = 0; i < pListReelSets.Size(); i++)
            {
                pSetCurrent = GetHydraReelSet(i);
                if(pSetCurrent.GetIsActive())
                {
                    break;
                }
            }

            return pSetCurrent;
        }

        private HydraReelSet GetHydraReelSet(int iSetID)
        {
            return pListReelSets.At(iSetID);
        }

        /// <summary>
        /// Reel 0 uses coordinate rect 3, reel 1 uses rect 2 and reel 2 uses rect 1, so the rects
        /// are stored in reverse reel order. Any other ID gets a 1 × 1 rect at the origin.
        /// </summary>
        private PhantomRect GetClipRectForReel(int iReelID)
        {
            switch (iReelID)
            {
                case 0:
                    return assetMap_BWDJ.pSlot_Coords.GetRect(3);
                case 1:
                    return assetMap_BWDJ.pSlot_Coords.GetRect(2);
                case 2:
                    return assetMap_BWDJ.pSlot_Coords.GetRect(1);
                default:
                    return new PhantomRect(0, 0, 1, 1);
            }
        }

        /// <summary>
        /// Only reel set 0 is built. It takes its strips from the model's set 0, its symbols from
        /// _pSymbols_Main and its paylines from pPaylineConfigData, so InitMathModel,
        /// InitSymbolLists and InitPaylineRenderer must run first.
        /// </summary>
        protected override void InitReelSets()
        {
            int[][] pReelProbs = (mathModel as BlackWhiteDoubleJackpotHDMathModel).GetReelProbsForSet(0);
            InitReelSet(0, m_iBetPerLine, _pSymbols_Main, pPaylineConfigData.GetPaylineShapes(), pPaylineConfigData.GetPaylineColors(), pReelProbs);
        }

        public override void InitPhantomTextures()
        {
            base.InitPhantomTextures();
        }

        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();

            // The reel plate is centred at (0.5, 0.5) and fully opaque. The help page is centred
            // on coordinate rect 7 and the middle reel cover on the midpoint of coordinate 6.
            pSprite_ReelPlate = new PhantomSprite();
            pSprite_ReelPlate.CreateFromAnimatingTileMap(assetMap_BWDJ.pAEC_ReelPlate);
            pSprite_ReelPlate.SetMidPosition(0.5f, 0.5f);
            pSprite_ReelPlate.SetFadeLevel(1.0f);

            pSprite_HelpPage = new PhantomSprite();
            pSprite_HelpPage = CreatePhantomSprite(null, assetMap_BWDJ.pAEC_HelpPage, 7, 1.0f);

            pSprite_MiddleReelCover = new PhantomSprite();
            pSprite_MiddleReelCover.CreateFromPhantomTexture(assetMap_BWDJ.pTexture_MiddleReelCover);
            pSprite_MiddleReelCover.SetFadeLevel(1.0f);
            pSprite_MiddleReelCover.SetMidPosition(assetMap_BWDJ.pSlot_Coords.GetMidPoint(6));
        }

        /// <summary>
        /// Uses the texture when one is given and the animating tile map otherwise, then centres
        /// the sprite on the given coordinate rect and applies the fade level.
        /// </summary>
        private PhantomSprite CreatePhantomSprite(PhantomTexture pTexture, AnimatingTileMap pAnimTileMap, int pCoord, float pFade)
        {
            PhantomSprite pMySprite = new PhantomSprite();

            if (pTexture == null)
            {
                pMySprite.CreateFromAnimatingTileMap(pAnimTileMap);
            }
            else
            {
                pMySprite.CreateFromPhantomTexture(pTexture);
            }

            pMySprite.SetMidPosition(assetMap_BWDJ.pSlot_Coords.GetRect(pCoord).Center());
            pMySprite.SetFadeLevel(pFade);

            return pMySprite;
        }

        protected override void InitBaseGameCoords()
        {
            base.InitBaseGameCoords();

            // Slot 0 of the base coordinates is replaced with this game's rect 0, the same rect
            // InitPaycharts uses as the payglass area.
            pList_HydraBaseCoords.ReplaceAt(0, assetMap_BWDJ.pSlot_Coords.GetRect(0));
        }

        public override void InitPaycharts()
        {
            base.InitPaycharts();

            //ADD PAYCHART PAGE SPRITES
            m_pPaychartObject.SetPayglassDrawRect(assetMap_BWDJ.pSlot_Coords.GetRect(0));
            // Adds the help page sprite built in InitPhantomSprites, so that method must run
            // first.
            m_pPaychartObject.AddPaychartPageSprite(pSprite_HelpPage);
        }

        public override void InitCelebrations()
        {
            base.InitCelebrations();

            // Assigns the game-specific celebration manager after the base call, then gives it the
            // bang-up, stop, big-win and alarm samples through the casts below.
            pSlotCelebrationManager = new BlackWhiteDoubleJackpotHDCelebrations(m_bShowAsCash);
            (pSlotCelebrationManager as BlackWhiteDoubleJackpotHDCelebrations).SetBangupSample(assetMap_BWDJ.pSample_credit_rack_2500_ms);
            (pSlotCelebrationManager as BlackWhiteDoubleJackpotHDCelebrations).SetStopBangup(assetMap_BWDJ.pSample_credit_end);
            (pSlotCelebrationManager as BlackWhiteDoubleJackpotHDCelebrations).SetBigWinSample(assetMap_BWDJ.pSample_credit);
            (pSlotCelebrationManager as BlackWhiteDoubleJackpotHDCelebrations).SetAlarmSound(assetMap_BWDJ.pSample_AlarmBell);
        }

        /// <summary>
        /// Chains the reel stops: when reel 0 lands, reel 1 is told to stop, and when reel 1 lands,
        /// reel 2 is told to stop. Reel 2 landing does nothing because 2 is not below
        /// iOffSetReelID. For example, reelID 1 gives iReelIndexRef 2, so StopReel(2, 150) is
        /// called on the same set.
        /// </summary>
        public override void HandleReelLandedEvent(int reelSetID, int reelID)
        {
            int iOffSetReelID = 2;
            int iReelIndexRef = reelID + 1;

            if (reelID < iOffSetReelID)
            {
                pListReelSets.At(reelSetID).StopReel(iReelIndexRef, 150.0f);
            }
        }

        public override void StartStoryboardMusic(float fFadeInTime)
        {
            // Plays the loop at the next non-repeating index and fades the intro out over a fixed
            // 500, whatever fFadeInTime is.
            int randomNumber = rwor_CurrentNorvaTixIndex.GetNextIndex();
            _pSample_CurrentNorvaTix = assetMap_BWDJ.pSamples_NorvaTix[randomNumber];
            _pSample_CurrentNorvaTix.Play();
            FadeOutIntro(500.0f);
        }

        public override void StopStoryboardMusic(float fFadeOutTime)
        {
            // Stops the loop picked by the last StartStoryboardMusic, but only if it is still
            // playing.
            if (_pSample_CurrentNorvaTix.IsPlaying())
            {
                _pSample_CurrentNorvaTix.Stop();
            }
        }

        public override void SetupPostSpinVariables()
        {
            base.SetupPostSpinVariables();
        }

        protected override void ResetSpinBasedVariables()
        {
            // After the base reset, the big-win sample is stopped each time spin-based state is
            // reset.
            base.ResetSpinBasedVariables();

            (pSlotCelebrationManager as BlackWhiteDoubleJackpotHDCelebrations).StopBigWinSample();
        }

        public override void RenderReelPlateLayer()
        {
            base.RenderReelPlateLayer();
            // While insta-spins are enabled the plate is neither updated nor drawn. The same check
            // gates the middle reel cover in RenderGameOverlay.
            if (!bInstaSpinsEnabled)
            {
                pSprite_ReelPlate.Update();
                pSprite_ReelPlate.Draw();
            }
        }

        public override void RenderGameOverlay()
        {
            base.RenderGameOverlay();

            // Drawn after the base overlay, so the cover sits on top of it.
            if (!bInstaSpinsEnabled)
            {
                pSprite_MiddleReelCover.Update();
                pSprite_MiddleReelCover.Draw();
            }
        }

        public override void HandleShowPaycharts(SlotEvent e)
        {
            base.HandleShowPaycharts(e);
        }

        public override void HandleReturnToGamePaychart(SlotEvent e)
        {
            base.HandleReturnToGamePaychart(e);
            // Plays the coin-in sample once the base handler has returned to the game from the
            // paychart.
            assetMap_BWDJ.pSample_coinin.Play();
        }
    }
}
