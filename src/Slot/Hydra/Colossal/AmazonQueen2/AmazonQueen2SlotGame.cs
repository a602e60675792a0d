/*
 * Sets up and runs a slot game on the Hydra colossal base, with a five-reel, four-row normal grid
 * beside a five-reel, twelve-row colossal grid and 100 paylines. The Init overrides fix the grid
 * sizes, build the main and free-spin symbol tables, the reel sets, the infotexts and the overlay
 * sprites, including one vine sprite per reel cell. After a spin, SetupPostSpinVariables asks the
 * math model what lies under each placeholder symbol (22 on normal reels, 69 on colossal reels)
 * and stores it in iRevealedSymbols. Three game bonuses are then queued around the base queue: 299
 * for the vine reveal, 298 for the wild transfer and 300 for the multiplier. InitBonus and
 * UpdateBonus drive them through timer sprites and advance with CheckPayoutStatus. Revealed
 * scatters (17 or 56) also count toward bonus landings and free-spin awards.
 */
#region

using RENNOTIA.Foundation.Slot.Hydra.Colossal;
using System;
using UnityEngine;

#endregion

namespace RENNOTIA.Foundation.Slot.Hydra.Colossal.AmazonQueen2
{
    /// <summary>
    /// Overrides hooks of HydraColossalSlotGame; most overrides call the base version first and
    /// then add this game's setup, so base state such as pListReelSets and the asset maps is
    /// already in place when they run.
    /// </summary>
    public class AmazonQueen2SlotGame : HydraColossalSlotGame
    {
        #region Assets

        /// <summary>
        /// Symbol tables of 70 entries indexed by symbol ID; pSymbols_Main is built with the
        /// base-game animations and used for reel set 0, pSymbols_Free with the free-spin
        /// animations for reel set 1.
        /// </summary>
        private HydraSymbol[] pSymbols_Main;
        private HydraSymbol[] pSymbols_Free;
        /// <summary>
        /// The base infotext is enabled outside free spins; the free one is swapped in by
        /// UpdateTransInBonus and swapped back out by UpdateBonusTransOut.
        /// </summary>
        private HydraInfotext pInfotext_Base;
        private HydraInfotext pInfotext_Free;
        /// <summary>
        /// Indexed [reel][row], with rows 0 through the reel's visible row count inclusive, so the
        /// row indices line up with iRevealedSymbols.
        /// </summary>
        private PhantomSprite[][] pSprites_MainReelVines;
        /// <summary>
        /// The three tally sprites start invisible and are faded in together by InitTallyBonus and
        /// out by UpdateTallyBonus.
        /// </summary>
        private PhantomSprite pSprite_TallyScreen;
        private PhantomSprite pSprite_TallyCreditsWon;
        private PhantomSprite pSprite_TallyFont;
        /// <summary>
        /// A white box scaled up 40 times that is faded in and out as a full-screen flash when the
        /// bonus transitions in and out.
        /// </summary>
        private PhantomSprite pSprite_TransitionAnim;
        private PhantomSprite pSprite_Multiplier;
        #endregion

        #region Asset Maps
        private AmazonQueen2AssetMap pAssetMap_AQ2;
        #endregion

        #region Timers

        /// <summary>
        /// Used only as holders of queued dummy actions; ActionsComplete on them gates the next
        /// step of the reveal and transfer bonuses.
        /// </summary>
        private PhantomSprite pSprite_RevealTimer = new PhantomSprite();
        private PhantomSprite pSprite_TransferTimer = new PhantomSprite();

        #endregion

        #region Tallying

        /// <summary>
        /// Tally scale bounce: starts at 0.25, overshoots to 1.2 at the 250 ms mid point and
        /// settles at 1.0 at 400 ms.
        /// </summary>
        private float fTally_ScaleStart = 0.25f;
        private float fTally_ScaleMid = 1.2f;
        private float fTally_ScaleEnd = 1.0f;

        #endregion

        #region Multiplier Effect

        /// <summary>
        /// Multiplier timings in milliseconds: scale 0.55 to 1.0 and fade in over 319, hold for
        /// 582, then fade out over 319, so the fade out starts 901 ms after the start.
        /// </summary>
        private float fMultiplier_Duration = 319f;
        private float fMultiplier_ScaleStart = 0.55f;
        private float fMultiplier_ScaleEnd = 1.0f;
        private float fMultiplier_WaitTime = 582f;

        #endregion

        #region Vine Reveal
        /// <summary>
        /// Incremented once for each placeholder found by CoverRevealSymbolsWithVineOverlays; reset
        /// to zero each spin.
        /// </summary>
        private int iRevealCount;
        /// <summary>
        /// Symbol ID revealed under each placeholder cell, or -1 where there is none; row 0 exists
        /// so rows can be indexed from 1 like the reel rows.
        /// </summary>
        private int[][] iRevealedSymbols;
        /// <summary>
        /// Step of the reveal bonus: 1 reveals symbols, 2 plays the vine animation, 3 hands control
        /// back through CheckPayoutStatus.
        /// </summary>
        private int m_eSubgameState;
        #endregion

        #region Happy Meter
        /// <summary>
        /// Hit sprites made by PlayBonusLanding; updated and drawn every frame and cleared at the
        /// start of each spin.
        /// </summary>
        private PhantomArrayList<PhantomSprite> pList_HitSprites = new PhantomArrayList<PhantomSprite>();
        #endregion

        #region Audio Variables
        /// <summary>
        /// Number of reels that have played a bonus landing this spin; from the third one on, the
        /// second trigger sound is used.
        /// </summary>
        private int reelBonusCount;
        #endregion

        #region Cheats
        /// <summary>
        /// Set by CheatMaxFreeSpins and cleared at the end of the next SetupPostSpinVariables, so
        /// it affects exactly one spin's reveal results.
        /// </summary>
        private bool bCheatForceRevealBonus;
        #endregion
        #region Unique Game Functions
        public AmazonQueen2SlotGame()
            : base()
        {
        }

        public override string GetSlotName()
        {
            return "Amazon Queen II";
        }

        protected override bool ShouldGameAnticipateFullReelWilds()
        {
            return true;
        }

        /// <summary>
        /// Base asset maps are built first, then this game's map is created from the shared atlas
        /// and registered, so every later Init step can read pAssetMap_AQ2.
        /// </summary>
        protected override void InitializeAssetMaps()
        {
            base.InitializeAssetMaps();
            pAssetMap_AQ2 = new AmazonQueen2AssetMap(atlas);
            assetMapManager.Add(pAssetMap_AQ2);
        }
        #endregion

        #region Inits

        /// <summary>
        /// Grid sizes must be set here, before assets load, because the reveal table and later
        /// sprite and reel setup are sized from them.
        /// </summary>
        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();
            nNumberOfNormalReels = 5;
            nNumberOfColossalReels = 5;
            nNumberOfNormalRows = 4;
            nNumberOfColossalRows = 12;
            m_iNumberOfPaylines = 100;
            // The bet count equals the payline count, so all 100 lines are bet.
            m_iPaylinesBetCount = m_iNumberOfPaylines;

            // Free-spin wins use a multiplier of 2.
            iFSMultiplier = 2;
            bUseFSMultiplier = true;
            // 5 normal plus 5 colossal gives 10 total reels; reels 0 to 4 are normal and 5 to 9
            // are colossal throughout this class.
            nNumberOfTotalReels = nNumberOfNormalReels + nNumberOfColossalReels;

            // Each normal reel gets 4 + 1 = 5 slots and each colossal reel 12 + 1 = 13, all set to
            // -1 meaning no reveal.
            iRevealedSymbols = new int[nNumberOfNormalReels + nNumberOfColossalReels][];
            for (int cc = 0; cc < iRevealedSymbols.Length; cc++)
            {
                if (cc < nNumberOfNormalReels)
                {
                    iRevealedSymbols[cc] = new int[nNumberOfNormalRows + 1];
                }
                else
                {
                    iRevealedSymbols[cc] = new int[nNumberOfColossalRows + 1];
                }
                for (int dd = 0; dd < iRevealedSymbols[cc].Length; dd++)
                {
                    iRevealedSymbols[cc][dd] = -1;
                }
            }
        }

        public override void InitCelebrations()
        {
            base.InitCelebrations();
            // Hands the celebration manager this game's free-spin tune and the loop and end
            // samples used while the win counts up.
            pSlotCelebrationManager.InitFreeSpinSamples(pAssetMap_AQ2.pSample_BonusTuneQueenOfTheWild, pAssetMap_AQ2.pSample_QueenOfTheWild2_Bangups_Loop, pAssetMap_AQ2.pSample_QueenOfTheWild2_Bangups_End);
        }


        public override void InitPaycharts()
        {
            base.InitPaycharts();
            // One paychart page is added for each payglass texture, so the page count follows the
            // asset map.
            m_iNumberOfPaycharts = pAssetMap_AQ2.pTextures_PayglassPages.Length;
            for (int cc = 0; cc < m_iNumberOfPaycharts; cc++)
            {
                m_pPaychartObject.AddPaychartPage(pAssetMap_AQ2.pTextures_PayglassPages[cc]);
            }
        }
        public override void InitPhantomTextures()
        {
            base.InitPhantomTextures();
            reelPlateDrawable = pAssetMap_AQ2.pTexture_Reelplate;
            freeSpinReelPlateDrawable = pAssetMap_AQ2.pTexture_ReelplateFS;
        }

        /// <summary>
        /// Every sprite built here starts fully faded out and is shown later by queued fades;
        /// positions come from the game's coordinate entries 3, 4, 5 and 0.
        /// </summary>
        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();
            pSprite_TallyScreen = new PhantomSprite();
            pSprite_TallyScreen.CreateFromPhantomTexture(pAssetMap_AQ2.pTexture_TallyBackground);
            pSprite_TallyScreen.SetMidPosition(pAssetMap_AQ2.pCoords.GetMidPoint(3));
            pSprite_TallyScreen.SetFadeLevel(0.0f);

            pSprite_TallyCreditsWon = new PhantomSprite();
            pSprite_TallyCreditsWon.CreateFromPhantomTexture(pAssetMap_AQ2.pTexture_CreditsWon);
            pSprite_TallyCreditsWon.SetMidPosition(pAssetMap_AQ2.pCoords.GetMidPoint(4));
            pSprite_TallyCreditsWon.SetFadeLevel(0.0f);

            pSprite_TallyFont = new PhantomSprite();
            // The text starts empty and is filled with the win amount in InitTallyBonus;
            // SetDrawWithinWidth keeps it inside the width of coordinate rect 5.
            pSprite_TallyFont.CreateFromText(string.Empty, pAssetMap_AQ2.pFont_TallyFont);
            pSprite_TallyFont.SetMidPosition(pAssetMap_AQ2.pCoords.GetMidPoint(5));
            pSprite_TallyFont.SetDrawWithinWidth(pAssetMap_AQ2.pCoords.GetRect(5).w);
            pSprite_TallyFont.SetFadeLevel(0.0f);

            pSprite_TransitionAnim = new PhantomSprite();
            pSprite_TransitionAnim.CreateFromPhantomTexture(assetMap_HydraBase.pTexture_whiteBox);
            pSprite_TransitionAnim.SetScale(40.0f);
            pSprite_TransitionAnim.SetFadeLevel(0.0f);

            pSprite_Multiplier = new PhantomSprite();
            pSprite_Multiplier.CreateFromPhantomTexture(pAssetMap_AQ2.pTexture_Multiplier);
            pSprite_Multiplier.SetMidPosition(pAssetMap_AQ2.pCoords.GetMidPoint(0));
            pSprite_Multiplier.SetFadeLevel(0.0f);

        }

        public override void InitMathModel()
        {
            base.InitMathModel();
            // The math loader must be set before InitMathVars, which reads from it; other methods
            // cast mathModel to AmazonQueen2MathClass and rely on this type.
            mathModel = new AmazonQueen2MathClass();
            mathModel.SetMathLoader(pAssetMap_AQ2.pMathLoader);
            mathModel.InitMathVars();
        }
       
        /// <summary>
        /// Fills ranks for symbol IDs 0 to 69, so iSymbolRank must hold at least 70 entries; IDs
        /// with no case get -1.
        /// </summary>
        protected override void InitSymbolRanks()
        {
            base.InitSymbolRanks();
            for (int cc = 0; cc < 70; cc++)
            {
                iSymbolRank[cc] = GetRankForSymbol(cc);
            }
        }
        /// <summary>
        /// Builds both 70-entry symbol tables. InitSymbolLists reads iSymbolRank and the bonus and
        /// pay data of the math model, so it relies on InitSymbolRanks and InitMathModel having run
        /// first.
        /// </summary>
        protected override void InitSymbolLists()
        {
            
            base.InitSymbolLists();
            HydraSymbol[] pSymbols;
            HydraSymbol pSymbol;
            // The cast gives null if the math model is not a HydraColossalMathClass, and the calls
            // on pColMath below would then throw.
            HydraColossalMathClass pColMath = mathModel as HydraColossalMathClass;
            AnimatingTileMap[] pAnims;
            float fBaseSymbolHeight = assetMap_Colossal_Graphics.coordLoader_HydraColossal.GetRect("MainSymbol_107x70").h;
            float fBaseSymbolWidth = assetMap_Colossal_Graphics.coordLoader_HydraColossal.GetRect("MainSymbol_107x70").w;
            float fColSymbolHeight = assetMap_Colossal_Graphics.coordLoader_HydraColossal.GetRect("ColossalSymbol_72x47").h;
            float fColSymbolWidth = assetMap_Colossal_Graphics.coordLoader_HydraColossal.GetRect("ColossalSymbol_72x47").w;

            pSymbols_Free = new HydraSymbol[70];
            pSymbols_Main = new HydraSymbol[70];
            for (int cc = 0; cc < 2; cc++)
            {
                pSymbols = (cc == 0) ? pSymbols_Main : pSymbols_Free;
                pAnims = (cc == 0) ? pAssetMap_AQ2.pAnims_BaseSymbols : pAssetMap_AQ2.pAnims_FSSymbols;

                for (int dd = 0; dd < 70; dd++)
                {
                    // IDs 0 to 22 are normal symbols sized from the main symbol rect; IDs 23 and
                    // up use the smaller colossal symbol rect.
                    float fWidth = ((dd < 23) ? fBaseSymbolWidth : fColSymbolWidth);
                    float fHeight = ((dd < 23) ? fBaseSymbolHeight : fColSymbolHeight);
                    pSymbol = new HydraSymbol(dd, pAnims[dd], fWidth, fHeight);

                    bool bIsBonusSymbol = pColMath.IsBonusSymbol(dd);
                    // Bonus symbols get scatter payouts and are flagged as both scatter and bonus;
                    // all others get line pays.
                    int[] iSymbolPays = (bIsBonusSymbol) ? pColMath.GetScatterPayout(dd) : pColMath.GetHydraSymbolPays(dd);

                    pSymbol.SetIsScatterSymbol(bIsBonusSymbol);
                    pSymbol.SetIsBonusSymbol(bIsBonusSymbol);
                    pSymbol.SetSymbolPay(iSymbolPays);
                    int iRank = iSymbolRank[dd];
                    pSymbol.SetSymbolRank(iRank);
                    // Any-pay rank is set for ranks 0 and 1, the wilds and the first tall group;
                    // unranked symbols with -1 also pass this test.
                    if (iRank <= 1)
                    {
                        pSymbol.SetAnyPaySymbolRank(iRank);
                    }
                    pSymbols[dd] = pSymbol;
                }

                //First, tall symbols.
                for (int dd = 1; dd <= 4; dd++)
                {
                    // Normal tall IDs 1 to 4 are set up against their own range and against
                    // colossal range 24 to 35, and normal 5 to 8 against 36 to 47; the loops below
                    // do the same in reverse, so each tall group is linked both ways with its
                    // counterpart.
                    SetupTallSymbol(pSymbols[dd], dd, 1, 4);
                    SetupTallSymbol(pSymbols[dd], dd, 24, 35);
                }
                for (int dd = 5; dd <= 8; dd++)
                {
                    SetupTallSymbol(pSymbols[dd], dd, 5, 8);
                    SetupTallSymbol(pSymbols[dd], dd, 36, 47);
                }
                for (int dd = 24; dd <= 35; dd++)
                {
                    SetupTallSymbol(pSymbols[dd], dd, 24, 35);
                    SetupTallSymbol(pSymbols[dd], dd, 1, 4);
                }
                for (int dd = 36; dd <= 47; dd++)
                {
                    SetupTallSymbol(pSymbols[dd], dd, 36, 47);
                    SetupTallSymbol(pSymbols[dd], dd, 5, 8);
                }

                //now handle wilds.
                pSymbols[0].SetWildBehavior(true, true);
                // ID 0 is the normal wild and ID 23 the colossal wild, matching rank 0 in
                // GetRankForSymbol.
                pSymbols[23].SetWildBehavior(true, true);

                //symbols that render
                pSymbols[1].SetRenderBehavior(true, true);
                // Render behavior is set only on the first and last ID of each tall range: 1 and
                // 4, 5 and 8, 24 and 35, 36 and 47.
                pSymbols[4].SetRenderBehavior(true, true);
                pSymbols[5].SetRenderBehavior(true, true);
                pSymbols[8].SetRenderBehavior(true, true);
                
                pSymbols[24].SetRenderBehavior(true, true);
                pSymbols[35].SetRenderBehavior(true, true);
                pSymbols[36].SetRenderBehavior(true, true);
                pSymbols[47].SetRenderBehavior(true, true);
                
                //scatter symbols
                pSymbols[17].SetScatterCountingBehavior(true);
                // ID 17 is the counted scatter on normal reels and 56 on colossal reels; these are
                // also the IDs the reveal logic and cheats check for.
                pSymbols[56].SetScatterCountingBehavior(true);
            }
        }
        /// <summary>
        /// Builds reel set 0 from the main symbols and reel set 1 from the free-spin symbols; the
        /// same table is passed for both symbol parameters, and the reel probabilities come from
        /// the math model for that set.
        /// </summary>
        protected override void InitReelSets()
        {
            base.InitReelSets();
            int iReelType;
            HydraSymbol[] pSymbols;
            AmazonQueen2MathClass pMath = mathModel as AmazonQueen2MathClass;
            for (iReelType = 0; iReelType < 2; iReelType++)
            {
                pSymbols = (iReelType == 0) ? pSymbols_Main : pSymbols_Free;
                InitColossalReelSet(iReelType, m_iBetPerLine, pSymbols, pSymbols, pPaylineConfiguration.GetPaylineShapes(), 
                    pPaylineConfiguration.GetPaylineColors(), pMath.GetReelProbsForSet(iReelType));
            }

        }

        /// <summary>
        /// The base infotext gets five entries that all share one tile-map sprite; its
        /// transition-in delegate switches that sprite to the tile given by the index it receives,
        /// and its refresh is tied to the SPIN_STARTED event.
        /// </summary>
        public override void InitInfotexts()
        {
            base.InitInfotexts();

            pInfotext_Base = new HydraInfotext(1, 3);
            pInfotext_Base.SetUpdateCheckSlotEvent(SlotEventTypes.SPIN_STARTED);

            // The free-spin infotext holds one static texture with no transition delegates and
            // starts disabled.
            pInfotext_Free = new HydraInfotext(1,1);

            //Base infotext
            PhantomSprite spr = new PhantomSprite();
            spr.CreateFromTileMap(pAssetMap_AQ2.pTileMap_Infotext);
            spr.SetMidPosition(pAssetMap_AQ2.pCoords.GetMidPoint("Infotext"));
            
            pInfotext_Base.AddInfotextSpriteAndTransitionDelegates(spr, 
                new HydraInfotext.TransitionDelegate(DoInfotextTransIn),
                new HydraInfotext.TransitionDelegate(DoNothing));
            for (int cc = 1; cc < 5; cc++)
            {
                pInfotext_Base.AddInfotextSpriteAndTransitionDelegates(spr,
                new HydraInfotext.TransitionDelegate(DoInfotextTransIn),
                new HydraInfotext.TransitionDelegate(DoNothing));
            }

            //Free spin infotext
            spr = new PhantomSprite();
            spr.CreateFromPhantomTexture(pAssetMap_AQ2.pTexture_FSInfotext);
            spr.SetMidPosition(pAssetMap_AQ2.pCoords.GetMidPoint("FSInfotext"));
            pInfotext_Free.AddInfotextSpriteAndTransitionDelegates(spr, null, null);
            pInfotext_Free.SetEnabled(false);
        }

        /// <summary>
        /// Transition-in for the base infotext only switches the shared sprite's tile; both
        /// delegates return 0.0f.
        /// </summary>
        private float DoInfotextTransIn(PhantomSprite pSprite, float fStartTime, int iIndex)
        {
            pSprite.SetCurrentTile(iIndex);
            return 0.0f;
        }
        private float DoNothing(PhantomSprite pSprite, float fStartTime, int iIndex)
        {
            return 0.0f;
        }

        #endregion

        #region Post Asset Variable Inits

        /// <summary>
        /// Vine sprites can only be made after the reel sets exist, because their positions come
        /// from reel set 0; they are then hidden at once.
        /// </summary>
        public override void InitPostAssetVariables()
        {
            base.InitPostAssetVariables();
            InitVineRevealSprites();
            ResetRevealSprites();
        }

        /// <summary>
        /// Uses the geometry of reel set 0 for both modes; each reel gets one sprite per visible
        /// row plus one, with the normal or colossal vine animation chosen by reel index.
        /// </summary>
        private void InitVineRevealSprites()
        {
            HydraReelSet pReelSet = pListReelSets.At(0);
            pSprites_MainReelVines = new PhantomSprite[pReelSet.GetNumberOfReels()][];
            for (int cc = 0; cc < pReelSet.GetNumberOfReels(); cc++)
            {
                pSprites_MainReelVines[cc] = new PhantomSprite[pReelSet.GetNumberOfVisibleRowsForReel(cc)+1];
                AnimatingTileMap pAnimMap = (cc < nNumberOfNormalReels) ? pAssetMap_AQ2.pAnim_MainVineReveal : pAssetMap_AQ2.pAnim_ColossalVineReveal;
                for (int dd = 0; dd <= pReelSet.GetNumberOfVisibleRowsForReel(cc); dd++)
                {
                    PhantomSprite pSprite = new PhantomSprite();
                    pSprite.CreateFromAnimatingTileMap(pAnimMap);
                    pSprite.SetMidPosition(pReelSet.GetSymbolMidPosition(cc, dd));
                    pSprites_MainReelVines[cc][dd] = pSprite;

                }
            }
        }

        /// <summary>
        /// Hides every vine and rewinds it to tile 0, so a vine shown on an earlier spin does not
        /// reappear on the next one.
        /// </summary>
        private void ResetRevealSprites()
        {
            for (int cc = 0; cc < pSprites_MainReelVines.Length; cc++)
            {
                for (int dd = 0; dd < pSprites_MainReelVines[cc].Length; dd++)
                {
                    pSprites_MainReelVines[cc][dd].SetFadeLevel(0.0f);
                    pSprites_MainReelVines[cc][dd].SetCurrentTile(0);
                }
            }
        }
        #endregion
        #region Cheats
        protected override void InitCheatWindow()
        {
            base.InitCheatWindow();
            // Each custom cheat button runs one of the handlers below; CheatActivateFreeSpinCheat
            // also loads fixed stops for the window's built-in free-spin cheat.
            pCheatWindow.AddCustomCheat("Trigger Free Spins", new HydraPhantomButton.HandleButtonEvent(CheatRandomFreeSpins), true);
            pCheatWindow.AddCustomCheat("Trigger Max Free Spins", new HydraPhantomButton.HandleButtonEvent(CheatMaxFreeSpins), true);
            pCheatWindow.AddCustomCheat("Trigger Wild Transfer", new HydraPhantomButton.HandleButtonEvent(CheatTriggerWildTransfer), true);
            pCheatWindow.AddCustomCheat("Trigger Reveal", new HydraPhantomButton.HandleButtonEvent(CheatTriggerReveal), true);
            pCheatWindow.AddCustomCheat("Kill Free Spins", new HydraPhantomButton.HandleButtonEvent(CheatKillFreeSpins), true);
            CheatActivateFreeSpinCheat();

        }
        /// <summary>
        /// During free spins leaves only one free spin remaining; outside free spins it does
        /// nothing.
        /// </summary>
        private void CheatKillFreeSpins(ButtonEvent e)
        {
            if (m_bDoingFreeSpins)
            {
                m_iNumberOfFreeSpins = 1;
            }
        }
        /// <summary>
        /// Builds fixed reel stops in the shape [mode][reel][0] for ten reels; both modes receive
        /// the same stops.
        /// </summary>
        private void CheatActivateFreeSpinCheat()
        {
            int[][][] iCheatSymbols = new int[2][][];
            for (int cc = 0; cc < iCheatSymbols.Length; cc++)
            {
                iCheatSymbols[cc] = new int[][]
                {
                    new int[1], new int[1], new int[1], new int[1], new int[1],new int[1], new int[1], new int[1],new int[1],new int[1],
                };
                iCheatSymbols[cc][0][0] = (cc == 0) ? 93 : 93;
                iCheatSymbols[cc][1][0] = 0;
                iCheatSymbols[cc][2][0] = (cc == 0) ? 93 : 93;
                iCheatSymbols[cc][3][0] = 0;
                iCheatSymbols[cc][4][0] = (cc == 0) ? 93 : 93;
                iCheatSymbols[cc][5][0] = 0;
                iCheatSymbols[cc][6][0] = 0;
                iCheatSymbols[cc][7][0] = 177;
                iCheatSymbols[cc][8][0] = 0;
                iCheatSymbols[cc][9][0] = 177;
            }
            pCheatWindow.ActivateFreeSpinCheat(iCheatSymbols);
        }
        /// <summary>
        /// Picks stops that land scatter 17 on normal reels 0, 2 and 4 and scatter 56 on colossal
        /// reels 5, 7 and 9, with random stops elsewhere. Reel positions are set first, then the
        /// stops are handed to the reel set and it is told to use them.
        /// </summary>
        private void CheatRandomFreeSpins(ButtonEvent e)
        {
            int cc;
            int[][] iCheatSymbols = new int[10][] 
						{ 
							new int[1],new int[1],new int[1],new int[1],new int[1],new int[1],new int[1],new int[1],new int[1],new int[1]
						};

            HydraReelSet reelSet = pListReelSets.At(GetAppropriateReelSet());
            iCheatSymbols[0][0] = reelSet.GetReel(0).GetRandomReelStopForDesiredLandingSymbol(17);
            iCheatSymbols[1][0] = reelSet.GetReel(1).GetRandomReelStop();
            iCheatSymbols[2][0] = reelSet.GetReel(2).GetRandomReelStopForDesiredLandingSymbol(17);
            iCheatSymbols[3][0] = reelSet.GetReel(3).GetRandomReelStop();
            iCheatSymbols[4][0] = reelSet.GetReel(4).GetRandomReelStopForDesiredLandingSymbol(17);
            iCheatSymbols[5][0] = reelSet.GetReel(5).GetRandomReelStopForDesiredLandingSymbol(56);
            iCheatSymbols[6][0] = reelSet.GetReel(6).GetRandomReelStop();
            iCheatSymbols[7][0] = reelSet.GetReel(7).GetRandomReelStopForDesiredLandingSymbol(56);
            iCheatSymbols[8][0] = reelSet.GetReel(8).GetRandomReelStop();
            iCheatSymbols[9][0] = reelSet.GetReel(9).GetRandomReelStopForDesiredLandingSymbol(56);

            for (cc = 0; cc < reelSet.GetNumberOfReels(); cc++)
            {
                reelSet.GetReel(cc).SetReelPosition(iCheatSymbols[cc][0]);
            }

            pListReelSets.At(GetAppropriateReelSet()).CheatAllReels(iCheatSymbols);
            this.pListReelSets.At(GetAppropriateReelSet()).SetReelsToCheat();
        }
        /// <summary>
        /// Uses fixed stops that differ between modes only on reels 5, 6 and 9. It also sets
        /// bCheatForceRevealBonus, so the next SetupPostSpinVariables turns every placeholder into
        /// a scatter.
        /// </summary>
        private void CheatMaxFreeSpins(ButtonEvent e)
        {
            int cc;
            int[][] iCheatSymbols = new int[10][] 
						{ 
							new int[1],new int[1],new int[1],new int[1],new int[1],new int[1],new int[1],new int[1],new int[1],new int[1]
						};

            HydraReelSet pReelSet = pListReelSets.At(GetAppropriateReelSet());
            iCheatSymbols[0][0] = (m_bDoingFreeSpins) ? 96 : 96;
            iCheatSymbols[1][0] = (m_bDoingFreeSpins) ? 179 : 179;
            iCheatSymbols[2][0] = (m_bDoingFreeSpins) ? 96 : 96;
            iCheatSymbols[3][0] = (m_bDoingFreeSpins) ? 58 : 58;
            iCheatSymbols[4][0] = (m_bDoingFreeSpins) ? 96 : 96;
            iCheatSymbols[5][0] = (m_bDoingFreeSpins) ? 12 : 11;
            iCheatSymbols[6][0] = (m_bDoingFreeSpins) ? 78 : 155;
            iCheatSymbols[7][0] = (m_bDoingFreeSpins) ? 9 : 9;
            iCheatSymbols[8][0] = (m_bDoingFreeSpins) ? 179 : 179;
            iCheatSymbols[9][0] = (m_bDoingFreeSpins) ? 9 : 11;

            for (cc = 0; cc < pReelSet.GetNumberOfReels(); cc++)
            {
                pReelSet.GetReel(cc).SetReelPosition(iCheatSymbols[cc][0]);
            }

            pListReelSets.At(GetAppropriateReelSet()).CheatAllReels(iCheatSymbols);
            this.pListReelSets.At(GetAppropriateReelSet()).SetReelsToCheat();
            bCheatForceRevealBonus = true;
        }
        /// <summary>
        /// Lands placeholder 22 on every normal reel and 69 on every colossal reel, so the reveal
        /// bonus has cells to uncover.
        /// </summary>
        private void CheatTriggerReveal(ButtonEvent e)
        {
            int cc;
            int[][] iCheatSymbols = new int[10][] 
						{ 
							new int[1],new int[1],new int[1],new int[1],new int[1],new int[1],new int[1],new int[1],new int[1],new int[1]
						};

            HydraReelSet reelSet = pListReelSets.At(GetAppropriateReelSet());
            iCheatSymbols[0][0] = reelSet.GetReel(0).GetRandomReelStopForDesiredLandingSymbol(22);
            iCheatSymbols[1][0] = reelSet.GetReel(1).GetRandomReelStopForDesiredLandingSymbol(22);
            iCheatSymbols[2][0] = reelSet.GetReel(2).GetRandomReelStopForDesiredLandingSymbol(22);
            iCheatSymbols[3][0] = reelSet.GetReel(3).GetRandomReelStopForDesiredLandingSymbol(22);
            iCheatSymbols[4][0] = reelSet.GetReel(4).GetRandomReelStopForDesiredLandingSymbol(22);
            iCheatSymbols[5][0] = reelSet.GetReel(5).GetRandomReelStopForDesiredLandingSymbol(69);
            iCheatSymbols[6][0] = reelSet.GetReel(6).GetRandomReelStopForDesiredLandingSymbol(69);
            iCheatSymbols[7][0] = reelSet.GetReel(7).GetRandomReelStopForDesiredLandingSymbol(69);
            iCheatSymbols[8][0] = reelSet.GetReel(8).GetRandomReelStopForDesiredLandingSymbol(69);
            iCheatSymbols[9][0] = reelSet.GetReel(9).GetRandomReelStopForDesiredLandingSymbol(69);

            for (cc = 0; cc < reelSet.GetNumberOfReels(); cc++)
            {
                reelSet.GetReel(cc).SetReelPosition(iCheatSymbols[cc][0]);
            }

            this.pListReelSets.At(GetAppropriateReelSet()).CheatAllReels(iCheatSymbols);
            this.pListReelSets.At(GetAppropriateReelSet()).SetReelsToCheat();
        }
        /// <summary>
        /// Lands wild 0 on every normal reel and wild 23 on every colossal reel.
        /// </summary>
        private void CheatTriggerWildTransfer(ButtonEvent e)
        {
            int cc;
            int[][] iCheatSymbols = new int[10][] 
						{ 
							new int[1],new int[1],new int[1],new int[1],new int[1],new int[1],new int[1],new int[1],new int[1],new int[1]
						};

            HydraReelSet reelSet = pListReelSets.At(GetAppropriateReelSet());
            iCheatSymbols[0][0] = reelSet.GetReel(0).GetRandomReelStopForDesiredLandingSymbol(0);
            iCheatSymbols[1][0] = reelSet.GetReel(1).GetRandomReelStopForDesiredLandingSymbol(0);
            iCheatSymbols[2][0] = reelSet.GetReel(2).GetRandomReelStopForDesiredLandingSymbol(0);
            iCheatSymbols[3][0] = reelSet.GetReel(3).GetRandomReelStopForDesiredLandingSymbol(0);
            iCheatSymbols[4][0] = reelSet.GetReel(4).GetRandomReelStopForDesiredLandingSymbol(0);
            iCheatSymbols[5][0] = reelSet.GetReel(5).GetRandomReelStopForDesiredLandingSymbol(23);
            iCheatSymbols[6][0] = reelSet.GetReel(6).GetRandomReelStopForDesiredLandingSymbol(23);
            iCheatSymbols[7][0] = reelSet.GetReel(7).GetRandomReelStopForDesiredLandingSymbol(23);
            iCheatSymbols[8][0] = reelSet.GetReel(8).GetRandomReelStopForDesiredLandingSymbol(23);
            iCheatSymbols[9][0] = reelSet.GetReel(9).GetRandomReelStopForDesiredLandingSymbol(23);

            for (cc = 0; cc < reelSet.GetNumberOfReels(); cc++)
            {
                reelSet.GetReel(cc).SetReelPosition(iCheatSymbols[cc][0]);
            }

            this.pListReelSets.At(GetAppropriateReelSet()).CheatAllReels(iCheatSymbols);
            this.pListReelSets.At(GetAppropriateReelSet()).SetReelsToCheat();
        }
        #endregion

        #region Update/Render
        /// <summary>
        /// Advances animations of the infotexts, tally sprites, vines and hit sprites each frame;
        /// the multiplier and transition sprites are updated in RenderGameOverlay instead.
        /// </summary>
        public override void UpdateGame()
        {
            base.UpdateGame();
            pInfotext_Base.Update();
            pInfotext_Free.Update();
            pSprite_TallyScreen.Update();
            pSprite_TallyCreditsWon.Update();
            pSprite_TallyFont.Update();
            for (int cc = 0; cc < pSprites_MainReelVines.Length; cc++)
            {
                for (int dd = 0; dd < pSprites_MainReelVines[cc].Length; dd++)
                {
                    pSprites_MainReelVines[cc][dd].Update();
                }
            }
            for (int cc = 0; cc < pList_HitSprites.Size(); cc++)
            {
                pList_HitSprites.At(cc).Update();
            }

        }

        public override void RenderGameOverlay()
        {
            base.RenderGameOverlay();
            // These two sprites are updated here rather than in UpdateGame and drawn after the
            // base overlay, so they appear above it.
            pSprite_Multiplier.Update();
            pSprite_Multiplier.Draw();
            pSprite_TransitionAnim.Update();
            pSprite_TransitionAnim.Draw();
        }
        protected override void RenderCelebrations()
        {
            base.RenderCelebrations();
            // The tally sprites are drawn in the celebration layer after the base celebrations.
            pSprite_TallyScreen.Draw();
            pSprite_TallyCreditsWon.Draw();
            pSprite_TallyFont.Draw();
        }

        public override void RenderGameLogoAndInfoBanners()
        {
            base.RenderGameLogoAndInfoBanners();
            // Both infotexts are hidden while a big win is playing; the cast assumes the
            // celebration manager is a HydraColossalSlotCelebrations.
            if (!(this.pSlotCelebrationManager as HydraColossalSlotCelebrations).CurrentlyDoingBigWin())
            {
                pInfotext_Base.Draw();
                pInfotext_Free.Draw();
            }
        }
        public override void RenderSymbolOverlayLayer()
        {
            base.RenderSymbolOverlayLayer();
            // Vines are drawn over the symbols first, then the bonus hit sprites on top of them.
            for (int cc = 0; cc < pSprites_MainReelVines.Length; cc++)
            {
                for (int dd = 0; dd < pSprites_MainReelVines[cc].Length; dd++)
                {
                    pSprites_MainReelVines[cc][dd].Draw();
                }
            }
            for (int cc = 0; cc < pList_HitSprites.Size(); cc++)
            {
                pList_HitSprites.At(cc).Draw();
            }
        }
        #endregion
        #region Getters and Setters

        /// <summary>
        /// ID 23 is the first colossal symbol; IDs 0 to 22 are the normal ones, matching the size
        /// split in InitSymbolLists.
        /// </summary>
        protected override int GetColossalSymbolHeightIndex()
        {
            return 23;
        }
        protected override int GetFirstColossalSymbolImageIndex()
        {
            return 23;
        }
        protected override int GetNumberOfNormalSymbols()
        {
            return 23;
        }

        /// <summary>
        /// Supplies this game's border animation to the base transfer sprites.
        /// </summary>
        protected override AnimatingTileMap GetTransferBorderAnimatingTileMap()
        {
            return pAssetMap_AQ2.pAnim_TransferBorder;
        }

        /// <summary>
        /// Ranks pair each normal ID with a colossal one: 9 to 13 map to 48 to 52 (offset 39), the
        /// tall groups 1 to 4 and 5 to 8 map to 24 to 35 and 36 to 47, and the wilds 0 and 23 share
        /// rank 0. For example 11 and 50 both give 5; any other ID gives -1.
        /// </summary>
        private int GetRankForSymbol(int iSymbolType)
        {
            switch (iSymbolType)
            {
                case 0:
                case 23:
                    return 0;
                case 1:
                case 2:
                case 3:
                case 4:
                case 24:
                case 25:
                case 26:
                case 27:
                case 28:
                case 29:
                case 30:
                case 31:
                case 32:
                case 33:
                case 34:
                case 35:
                    return 1;
                case 5:
                case 6:
                case 7:
                case 8:
                case 36:
                case 37:
                case 38:
                case 39:
                case 40:
                case 41:
                case 42:
                case 43:
                case 44:
                case 45:
                case 46:
                case 47:
                    return 2;
                case 9:
                case 48:
                    return 3;
                case 10:
                case 49:
                    return 4;
                case 11:
                case 50:
                    return 5;
                case 12:
                case 51:
                    return 6;
                case 13:
                case 52:
                    return 7;
                default:
                    return -1;
            }
        }

        #endregion
        #region Spin/NorvaTixning
        /// <summary>
        /// Clears all per-spin state, including every stored reveal and every vine sprite, so no
        /// reveal from the previous spin can leak into this one.
        /// </summary>
        protected override void ResetSpinBasedVariables()
        {
            base.ResetSpinBasedVariables();
            iRevealCount = 0;
            pList_HitSprites.Clear();
            reelBonusCount = 0;
            for (int cc = 0; cc < iRevealedSymbols.Length; cc++)
            {
                for (int dd = 0; dd < iRevealedSymbols[cc].Length; dd++)
                {
                    iRevealedSymbols[cc][dd] = -1;
                }
            }
            ResetRevealSprites();
        }
        /// <summary>
        /// The landing sound count also restarts when free-spin variables are reset.
        /// </summary>
        public override void ResetFreeSpinSpecificVariables()
        {
            base.ResetFreeSpinSpecificVariables();
            reelBonusCount = 0;
        }
        /// <summary>
        /// Queues the reveal (299) and the transfer (298) before the base prepay bonuses and the
        /// multiplier (300) after them.
        /// </summary>
        protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            AddRevealSymbolPrepayBonusToReels(theQueue);
            AddTransferPrepayBonusToReels(theQueue);
            base.AddPrePayBonusRoundsToQueue(theQueue);
            AddMultiplierEffectBonus(theQueue);
        }
        private bool ShouldDoMultiplier()
        {
            long iTotalBet = GetTotalBetAmount(true);
            if (m_bDoingFreeSpins)
            {
                HydraColossalReelSet pReelSet = pListReelSets.At(1) as HydraColossalReelSet;
                PhantomArrayList<WinningLineInfo> pPaylines = pReelSet.GetDummyPaylines(iTotalBet, m_iBetPerLine, true);
                for (int cc = 0; cc < pPaylines.Size(); cc++)
                {
                    WinningLineInfo pLine = pPaylines.At(cc);
                    if (pLine.paylineIndex % 4 != 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        
        /// <summary>
        /// Bonus 300 is queued on every spin; InitMultiplierBonus decides whether anything is
        /// shown.
        /// </summary>
        private void AddMultiplierEffectBonus(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation tempBinfo = new BonusInformation();
            tempBinfo.bHideHUDItems = false;
            tempBinfo.bNeedsToShowPaylineInfo = false;
            tempBinfo.bNeedToShowTriggeredText = false;
            tempBinfo.eTaskType = BonusRoundTasks.BONUS;
            tempBinfo.iUniqueID = 300;
            tempBinfo.fTimeToShowTriggered = 0.0f;
            tempBinfo.fTimeToTransitionOutOf = 0.0f;
            AddBonusToQueue(tempBinfo, theQueue);

        }

        /// <summary>
        /// Reels 0 to 4 scan 4 rows and reels 5 to 9 scan 12, starting at row 1 and stopping at the
        /// first hit.
        /// </summary>
        protected override bool ReelHasBonusSymbol(int iReelID)
        {
            bool bFoundBonus = false;
            int iRows = (iReelID > (nNumberOfNormalReels - 1)) ? nNumberOfColossalRows : nNumberOfNormalRows;
            for (int cc = 1; (!bFoundBonus && cc <= iRows); cc++)
            {
                if (pListReelSets.At(GetAppropriateReelSet()).GetHydraSymbolImage(iReelID, cc).IsBonusSymbol())
                {
                    bFoundBonus = true;
                }
                else if (!AreAnyReelsSpinning())  // it's okay to show scatters because they will be revealed.
                {
                    // A stored reveal of 17 on a normal reel or 56 on a colossal reel counts as a
                    // bonus symbol once every reel has stopped.
                    if (iRevealedSymbols[iReelID][cc] == 17 ||
                        iRevealedSymbols[iReelID][cc] == 56)
                    {
                        bFoundBonus = true;
                    }
                }
            }
            return bFoundBonus;
        }
        /// <summary>
        /// Bonus 299 is queued on every spin; when there are no placeholders, InitRevealBonus
        /// queues no timer and the steps run straight through.
        /// </summary>
        private void AddRevealSymbolPrepayBonusToReels(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation tempBinfo = new BonusInformation();
            tempBinfo.bHideHUDItems = false;
            tempBinfo.bNeedsToShowPaylineInfo = false;
            tempBinfo.bNeedToShowTriggeredText = false;
            tempBinfo.eTaskType = BonusRoundTasks.BONUS;
            tempBinfo.iUniqueID = 299;
            tempBinfo.fTimeToShowTriggered = 0.0f;
            tempBinfo.fTimeToTransitionOutOf = 0.0f;
            AddBonusToQueue(tempBinfo, theQueue);

        }

        /// <summary>
        /// Clears only the anticipation flag; the base cleanup is not called.
        /// </summary>
        protected override void PostSpinCleanup()
        {
            if (m_bDoingAnticipation)
            {
                m_bDoingAnticipation = false;
            }
        }
        #endregion
        #region Win Calcs

        /// <summary>
        /// Order matters: the vines cover placeholders while they still show 22 or 69, then
        /// RevealSymbols replaces those symbol types, then the base clears overlays.
        /// </summary>
        public override void ClearOverlaysAndSetSymbolTypes()
        {
            CoverRevealSymbolsWithVineOverlays();
            RevealSymbols();
            base.ClearOverlaysAndSetSymbolTypes();
        }

        /// <summary>
        /// Checks every visible row from 1 for the reel's placeholder (22 on normal reels, 69 on
        /// colossal reels); the vine is shown unless insta-spins are on, and each placeholder is
        /// counted either way.
        /// </summary>
        private void CoverRevealSymbolsWithVineOverlays()
        {
            HydraReelSet pReelSet = pListReelSets.At(GetAppropriateReelSet());
            for (int cc = 0; cc < pReelSet.GetNumberOfReels(); cc++)
            {
                int iSpecialSymbolID = ((cc < nNumberOfNormalReels) ? 22 : 69);
                for (int dd = 1; dd <= pReelSet.GetNumberOfVisibleRowsForReel(cc); dd++)
                {
                    if (pReelSet.GetSymbolImageIndex(cc, dd) == iSpecialSymbolID)
                    {
                        if (!bInstaSpinsEnabled)
                        {
                            pSprites_MainReelVines[cc][dd].SetFadeLevel(1.0f);
                        }
                        iRevealCount++;
                    }
                }
            }
        }

        /// <summary>
        /// Uses fixed sizes: reels 0 to 4 with 4 rows and placeholder 22, then from reel 5 on 12
        /// rows and placeholder 69. Any cell still showing the placeholder is set to its stored
        /// reveal ID.
        /// </summary>
        private void RevealSymbols()
        {
            int iGameMode = GetAppropriateReelSet();
            int iRevealedSymbol = -1;
            int iRows = 4;
            int iRevealSpecialSymbolID = 22;
            for (int cc = 0; cc < 10; cc++) // all reels
            {
                if (cc >= 5)
                {
                    iRows = 12;
                    iRevealSpecialSymbolID = 69;
                }
                for (int dd = 1; dd <= iRows; dd++)
                {
                    iRevealedSymbol = iRevealedSymbols[cc][dd];
                    if (GetSymbolImageIndex(iGameMode, cc, dd) == iRevealSpecialSymbolID)
                    {
                        SetSymbolType(iGameMode, cc, dd, iRevealedSymbol);
                    }
                }
            }
        }
        #endregion
        #region Bonus

        /// <summary>
        /// Flashes white: fades in over 250 ms with the opening sound, then fades out over the next
        /// 250 ms; the dummy action at the 250 ms mark is what UpdateTransInBonus waits on.
        /// </summary>
        private void InitTransInBonus()
        {
            SetFreeSpinWinOffset();
            if (!bInstaSpinsEnabled)
            {
                float fCurTime = PhantomUtil.PhantomGetTimeMS();
                pSprite_TransitionAnim.QueueFade(fCurTime, 0.0f, 1.0f, 250.0f);
                pSprite_TransitionAnim.QueuePlaySound(fCurTime, pAssetMap_AQ2.pSample_VanHelsing_BonusOpen);
                fCurTime += 250.0f;
                pSprite_TransitionAnim.QueueFade(fCurTime, 1.0f, 0.0f, 250.0f);
                pSprite_DummyTimer.QueueDummyAction(fCurTime, 1.0f);
            }
        }

        /// <summary>
        /// Stops the free-spin music and ends the payline cycle even with insta-spins; otherwise
        /// the three tally sprites fade in over 250 ms while bouncing 0.25 to 1.2 to 1.0 over 400
        /// ms, and stay up until a dummy action 3000 ms later.
        /// </summary>
        private void InitTallyBonus()
        {
            float fCurTime = PhantomUtil.PhantomGetTimeMS();
            float fTime = 400.0f;
            float fMidPoint = 250.0f;
            pSlotCelebrationManager.StopFreeSpinMusic(0.0f);
            HydraReelSet pReelSet = pListReelSets.At(GetAppropriateReelSet());
            pReelSet.EndPaylineCycle(true);

            if (!bInstaSpinsEnabled)
            {
                pSprite_TallyScreen.QueueFade(fCurTime, 0.0f, 1.0f, 250.0f);
                pSprite_TallyCreditsWon.QueueFade(fCurTime, 0.0f, 1.0f, 250.0f);
                pSprite_TallyFont.QueueFade(fCurTime, 0.0f, 1.0f, 250.0f);

                pSprite_TallyScreen.SetScale(fTally_ScaleStart);
                pSprite_TallyCreditsWon.SetScale(fTally_ScaleStart);
                pSprite_TallyFont.SetScale(fTally_ScaleStart);

                pSprite_TallyScreen.QueueScaleBounce(fCurTime, (fCurTime + fTime), (fCurTime + fMidPoint), fTally_ScaleStart, fTally_ScaleEnd, fTally_ScaleMid, 0);
                pSprite_TallyCreditsWon.QueueScaleBounce(fCurTime, (fCurTime + fTime), (fCurTime + fMidPoint), fTally_ScaleStart, fTally_ScaleEnd, fTally_ScaleMid, 0);
                pSprite_TallyFont.QueueScaleBounce(fCurTime, (fCurTime + fTime), (fCurTime + fMidPoint), fTally_ScaleStart, fTally_ScaleEnd, fTally_ScaleMid, 0);

                pSprite_TallyScreen.QueuePlaySound(fCurTime, pAssetMap_AQ2.pSample_BonusEndQueenOfTheWild);
                // Shows the celebration manager's current value as an abbreviated money string;
                // the second flag is true when the bet per line is at least 100.
                pSprite_TallyFont.SetText(PhantomUtil.GetAbbreviatedMoneyStringFromPennies(pSlotCelebrationManager.GetCurrentValue(), (m_iBetPerLine >= 100), true, 1));
                fCurTime += 3000.0f;
                pSprite_DummyTimer.QueueDummyAction(fCurTime, 1.0f);
            }

        }
        /// <summary>
        /// Fades white in over 250 ms, puts the dummy action at 250 ms, then clears the white at
        /// 300 ms with a zero-length fade.
        /// </summary>
        private void InitTransOutBonus()
        {
            if (!bInstaSpinsEnabled)
            {
                float fCurTime = PhantomUtil.PhantomGetTimeMS();
                float fDuration = 250.0f;
                pSprite_TransitionAnim.QueueFade(fCurTime, 0.0f, 1.0f, fDuration);
                fCurTime += fDuration;
                pSprite_DummyTimer.QueueDummyAction(fCurTime, 1.0f);
                fCurTime += 50.0f;
                pSprite_TransitionAnim.QueueFade(fCurTime, 1.0f, 0.0f, 0.0f);
            }
        }
        /// <summary>
        /// Once the flash timer completes, it swaps in the free-spin infotext from its first frame,
        /// sets up the free spins and moves on.
        /// </summary>
        private void UpdateTransInBonus()
        {
            if (pSprite_DummyTimer.ActionsComplete())
            {
                pInfotext_Base.SetEnabled(false);
                pInfotext_Free.ResetToFirstFrame();
                pInfotext_Free.SetEnabled(true);
                CalibrateFreeSpins();
                CheckPayoutStatus();
            }
        }
        /// <summary>
        /// When the 3000 ms hold ends, it queues a 250 ms fade out and moves on at once, so the
        /// fade plays while the next step runs.
        /// </summary>
        private void UpdateTallyBonus()
        {
            float fCurTime = PhantomUtil.PhantomGetTimeMS();
            if (pSprite_DummyTimer.ActionsComplete())
            {
                if (!bInstaSpinsEnabled)
                {
                    pSprite_TallyScreen.QueueFade(fCurTime, 1.0f, 0.0f, 250.0f);
                    pSprite_TallyCreditsWon.QueueFade(fCurTime, 1.0f, 0.0f, 250.0f);
                    pSprite_TallyFont.QueueFade(fCurTime, 1.0f, 0.0f, 250.0f);
                }
                CheckPayoutStatus();
            }
        }
        /// <summary>
        /// Waits for a mouse button release, or moves on at once with insta-spins, then restarts
        /// the free-spin music.
        /// </summary>
        private void UpdateClickToContinueBonus()
        {
            float fCurTime = PhantomUtil.PhantomGetTimeMS();
            if (PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled)
            {
                pSlotCelebrationManager.StartFreeSpinMusic();
                if (!bInstaSpinsEnabled)
                {
                    pSprite_TransitionAnim.QueueFadeOutSound(fCurTime, 0, pAssetMap_AQ2.pSample_BonusEndPlaceholder, true);
                }
                CheckPayoutStatus();
            }
        }
        /// <summary>
        /// After the white fade completes, it restores the base infotext, sets the heat meter clip
        /// width back to zero and lets the base finish the trans-out.
        /// </summary>
        protected override void UpdateBonusTransOut()
        {
            if (pSprite_DummyTimer.ActionsComplete())
            {
                pInfotext_Base.SetEnabled(true);
                pInfotext_Base.ResetToFirstFrame();
                pInfotext_Free.SetEnabled(false);
                pRect_HeatMeterClipRect.w = 0.0f;
                base.UpdateBonusTransOut();
            }
        }

        /// <summary>
        /// Plays only when ShouldDoMultiplier is true and insta-spins are off: grow and fade in
        /// from 0 to 319 ms, hold, fade out from 901 ms. It calls CheckPayoutStatus right away, so
        /// the animation plays on while the next step runs.
        /// </summary>
        private void InitMultiplierBonus()
        {
            float fCurTime = PhantomUtil.PhantomGetTimeMS();
            if (ShouldDoMultiplier() && !bInstaSpinsEnabled)
            {
                pSprite_Multiplier.SetScale(fMultiplier_ScaleStart);
                pSprite_Multiplier.QueueScale(fCurTime, fMultiplier_ScaleStart, fMultiplier_ScaleEnd, fMultiplier_Duration);
                pSprite_Multiplier.QueueFade(fCurTime, 0.0f, 1.0f, fMultiplier_Duration);
                fCurTime += (fMultiplier_WaitTime + fMultiplier_Duration);
                pSprite_Multiplier.QueueFade(fCurTime, 1.0f, 0.0f, fMultiplier_Duration);
                pSprite_DummyTimer.QueueDummyAction(fCurTime, 1.0f);
            }
            CheckPayoutStatus();
        }
        #endregion

        /// <summary>
        /// The symbol count includes scatters found under vines; an award of 100 or more also
        /// raises the achievement event.
        /// </summary>
        protected override int GetNumberOfFreeSpinsAwarded()
        {
            int iSpinsAwarded = mathModel.GetNumberOfInitialFreeSpins(GetTotalOfBonusSymbols());
            AchievementCheckHundrendFreeSpins(iSpinsAwarded);
            return iSpinsAwarded;
        }

        protected override int GetNumberOfRetriggerSpinsAwarded()
        {
            return mathModel.GetNumberOfRetriggerFreeSpins(GetTotalOfBonusSymbols());
        }

        private void AchievementCheckHundrendFreeSpins(int freeSpins)
        {
            if (freeSpins >= 100)
            {
                Debug.Log("Achievement #25, Hit the 100 Free Spins Bonus Round. ID = 0; Inc = 1");
                // Broadcasts a special slot event with ID 0 and increment 1.
                SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(0, 1));
            }
        }

        /// <summary>
        /// For each reel it counts cells from index 1 to Length-2 of slotSymbols, skipping the
        /// first and last entries, where the visible symbol is a bonus or the stored reveal is 17
        /// or 56. For example, three visible 17s plus one 56 revealed under a vine give 4.
        /// </summary>
        private int GetTotalOfBonusSymbols()
        {
            HydraReelSet reelSet = this.pListReelSets[this.GetAppropriateReelSet()];

            Int32 iRankOneSymbolCount = 0;
            HydraSymbol[] slotSymbols;

            for (Int32 reelCount = 0; reelCount < reelSet.GetNumberOfReels(); reelCount++)
            {
                slotSymbols = reelSet.GetReel(reelCount).slotSymbols;

                for (Int32 symbolCount = 1; symbolCount < slotSymbols.Length - 1; symbolCount++)
                {
                    if (slotSymbols[symbolCount].IsBonusSymbol() ||
                        iRevealedSymbols[reelCount][symbolCount] == 17 ||
                        iRevealedSymbols[reelCount][symbolCount] == 56)
                    {
                        ++iRankOneSymbolCount;
                    }
                }
            }

            return iRankOneSymbolCount;
        }

        /// <summary>
        /// Runs the setup for the current bonus ID: this game's 299, 298 and 300, and the 95, 98
        /// and 96 steps; other IDs are left to the base.
        /// </summary>
        public override void InitBonus()
        {
            base.InitBonus();
            switch (GetCurrentBonusID())
            {

                case 299:
                    InitRevealBonus();
                    break;
                case 298:
                    InitTransferBonus();
                    break;
                case 95:
                    InitTransInBonus();
                    break;
                case 98:
                    InitTallyBonus();
                    break;
                case 96:
                    InitTransOutBonus();
                    break;
                case 300:
                    InitMultiplierBonus();
                    break;
                default:
                    break;

            }
        }
        /// <summary>
        /// Runs the per-frame step for each bonus ID; 300 has no update step here, and 99 has an
        /// update but no init step.
        /// </summary>
        public override void UpdateBonus()
        {
            base.UpdateBonus();
            switch (GetCurrentBonusID())
            {

                case 299:
                    UpdateRevealBonus();
                    break;
                case 298:
                    UpdateTransferBonus();
                    break;
                case 95:
                    UpdateTransInBonus();
                    break;
                case 96:
                    UpdateBonusTransOut();
                    break;
                case 98:
                    UpdateTallyBonus();
                    break;
                case 99:
                    UpdateClickToContinueBonus();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// For each reel it rebuilds the visible symbols from the strip: row cc sits at
        /// iFinalReelStop + cc, wrapped once by subtracting iMaxReelStop. For example, with
        /// iMaxReelStop 100 and a final stop 98, row 3 gives 101, which wraps to stop 1.
        /// </summary>
        public override void SetupPostSpinVariables()
        {
            int rr, cc, iRow, iColumn, iReelSymbol;
            AmazonQueen2MathClass pMath = mathModel as AmazonQueen2MathClass;
            HydraReelSet pReelSet = pListReelSets.At(GetAppropriateReelSet());
            for (rr = 0; rr < iRevealedSymbols.Length; rr++)
            {
                iColumn = pReelSet.GetReel(rr).iMaxReelStop;
                iRow = pReelSet.GetReel(rr).iFinalReelStop;
                for (cc = 1; cc < iRevealedSymbols[rr].Length; cc++)
                {
                    if (iRow + cc >= iColumn)
                    {
                        iReelSymbol = pReelSet.GetReel(rr).GetSymbolIDAtReelStop(iRow + cc - iColumn);
                    }
                    else
                    {
                        iReelSymbol = pReelSet.GetReel(rr).GetSymbolIDAtReelStop(iRow + cc);
                    }
                    // Only placeholder cells get a reveal from the math model; every other cell
                    // keeps -1.
                    if (iReelSymbol == 22 || iReelSymbol == 69)
                    {
                        iRevealedSymbols[rr][cc] = pMath.GetSymbolToReveal(GetAppropriateReelSet(), iRow, rr, cc);
                        if (bCheatForceRevealBonus)
                        {
                            
                            // The cheat replaces the math result with the scatter for that grid:
                            // 17 under a normal placeholder and 56 under a colossal one.
                            iRevealedSymbols[rr][cc] = (iReelSymbol == 22) ? 
                                17 : 56;
                        }
                    }
                }
            }
            // Cleared after all reels are processed, so the cheat covers every placeholder of this
            // one spin.
            bCheatForceRevealBonus = false;
        }
        
        /// <summary>
        /// Fades in the vine over every cell with a stored reveal, takes 1 ms, and arms a 250 ms
        /// timer only if there is at least one such cell. The step is always set to 1, so with no
        /// reveals the update steps run without waiting.
        /// </summary>
        private void InitRevealBonus()
        {
            int iReelID, iRowID;
            float fCurTime = PhantomUtil.PhantomGetTimeMS();
            bool bWillDoReveal = false;
            for (iReelID = 0; iReelID < pSprites_MainReelVines.Length; iReelID++)
            {
                for (iRowID = 0; iRowID < pSprites_MainReelVines[iReelID].Length; iRowID++)
                {
                    if (IsVineCoveringARevealSymbol(iReelID, iRowID))
                    {
                        bWillDoReveal = true;
                        if (!bInstaSpinsEnabled)
                        {
                            pSprites_MainReelVines[iReelID][iRowID].QueueFade(fCurTime, 0.0f, 1.0f, 1.0f);
                        }
                    }
                }
            }
            if (bWillDoReveal && !bInstaSpinsEnabled)
            {
                pSprite_RevealTimer.QueueDummyAction(fCurTime + 250.0f, 1.0f);
            }
            m_eSubgameState = 1;
        }

        /// <summary>
        /// -1 in iRevealedSymbols means the cell had no placeholder.
        /// </summary>
        private bool IsVineCoveringARevealSymbol(int iReelID, int iRowID)
        {
            return !(iRevealedSymbols[iReelID][iRowID] == -1);
        }

        /// <summary>
        /// Each step runs only after the reveal timer completes. Step 1 swaps the placeholders for
        /// their revealed symbols and waits 50 ms. Step 2 restarts every covering vine's animation,
        /// fades it out at 687.5 ms and waits that long. Step 3 hands control on.
        /// </summary>
        private void UpdateRevealBonus()
        {
            int iReelID, iRowID;
            float fCurTime = PhantomUtil.PhantomGetTimeMS();
            pSprite_RevealTimer.Update();
            if (pSprite_RevealTimer.ActionsComplete())
            {
                if (m_eSubgameState == 1)
                {
                    RevealSymbols();
                    if (!bInstaSpinsEnabled)
                    {
                        pSprite_RevealTimer.QueueDummyAction(fCurTime + 50.0f, 1.0f);
                    }
                    m_eSubgameState = 2;
                }
                else if (m_eSubgameState == 2)
                {
                    for (iReelID = 0; iReelID < pSprites_MainReelVines.Length; iReelID++)
                    {
                        for (iRowID = 0; iRowID < pSprites_MainReelVines[iReelID].Length; iRowID++)
                        {
                            if (IsVineCoveringARevealSymbol(iReelID, iRowID) && !bInstaSpinsEnabled)
                            {
                                pSprites_MainReelVines[iReelID][iRowID].SetCurrentTile(0);
                                pSprites_MainReelVines[iReelID][iRowID].QueueStartAnimation(fCurTime);
                                pSprites_MainReelVines[iReelID][iRowID].QueueFade(fCurTime + 687.5f, 1.0f, 0.0f, 1.0f);
                                pSprite_RevealTimer.QueueDummyAction(fCurTime + 687.5f, 1.0f);
                            }
                        }
                    }

                    m_eSubgameState = 3;
                }
                else if (m_eSubgameState == 3)
                {
                    CheckPayoutStatus();
                }
            }
        }
        
        /// <summary>
        /// Replaces the base handling: once no reel is spinning it cleans up, broadcasts the spin
        /// end, stops the storyboard music over 250 ms unless insta-spins are on, moves to
        /// SHOWING_PAYOUTS and starts payout processing.
        /// </summary>
        public override void UpdateSpinningReelsState()
        {
            if (!AreAnyReelsSpinning())
            {
                PostSpinCleanup();
                SlotEventDispatcher.Broadcast(new SlotEventSpinEnded());
                if (!bInstaSpinsEnabled)
                {
                    StopStoryboardMusic(250);
                }
                //if the win screen should be up, change the game state.
                m_eGameState = GameStates.SHOWING_PAYOUTS;
                ClearWinningLines();
                CheckPayoutStatus();
            }
        }
        
        /// <summary>
        /// Bonus 298 is queued on every spin; InitTransferBonus does nothing for reels that do not
        /// qualify.
        /// </summary>
        private void AddTransferPrepayBonusToReels(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation tempBinfo = new BonusInformation();
            tempBinfo.bHideHUDItems = false;
            tempBinfo.bNeedsToShowPaylineInfo = false;
            tempBinfo.bNeedToShowTriggeredText = false;
            tempBinfo.eTaskType = BonusRoundTasks.BONUS;
            tempBinfo.iUniqueID = 298;
            tempBinfo.fTimeToShowTriggered = 0.0f;
            tempBinfo.fTimeToTransitionOutOf = 0.0f;
            AddBonusToQueue(tempBinfo, theQueue);
        }

        /// <summary>
        /// Checks each normal reel only once per bonus. A reel qualifies by meeting the transfer
        /// requirements or by having a nudge queued, and then its colossal counterpart (reel index
        /// + 5) is marked to receive the transferred symbol and the transfer sprites are animated;
        /// the timer waits 1375 ms.
        /// </summary>
        private void InitTransferBonus()
        {
            //queue up any sprites
            float fCurTime = PhantomUtil.PhantomGetTimeMS();
            for (int cc = 0; cc < nNumberOfNormalReels; cc++)
            {
                if (!bReelHasBeenCheckedForTransfer[cc])
                {
                    bReelHasBeenCheckedForTransfer[cc] = true;
                    if (DoesReelMeetTransferRequirements(cc) || bReelIsQueuedToNudge[cc])
                    {
                        bReelIsQueuedToTurnToTransferedSymbol[cc + nNumberOfNormalReels] = true;
                        DetermineTransferedSymbolForReel(cc);
                        CreateTransferSprites(cc);
                        PerformTransferOnSprites(fCurTime, cc);
                        if (!bInstaSpinsEnabled)
                        {
                            pSprite_TransferTimer.QueueDummyAction(fCurTime + 1375.0f, 1.0f);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The transfer arrays are indexed at reel - nNumberOfNormalReels, so any reel marked for a
        /// transferred symbol must be a colossal one.
        /// </summary>
        private void SetTransferSymbolTypes()
        {
            int cc, dd, iReelSymbolHeight;
            int iGameMode = GetAppropriateReelSet();
            bool[] bBonusedAlready = new bool[nNumberOfTotalReels];
            for (cc = 0; cc < bBonusedAlready.Length; cc++)
            {
                bBonusedAlready[cc] = false;
            }

            // Highlighters are rebuilt for whichever mode is active before any symbol is
            // overwritten.
            if (bCreateSymbolHighlighters)
            {
                if (m_bDoingFreeSpins)
                {
                    pList_BonusHighlighterSprites_Free = CreateBonusSymbolHighlighters();
                }
                else
                {
                    pList_BonusHighlighterSprites_Main = CreateBonusSymbolHighlighters();
                }
            }

            for (cc = 0; cc < nNumberOfTotalReels; cc++)
            {
                iReelSymbolHeight = ((cc < nNumberOfNormalReels) ? nNumberOfNormalRows : nNumberOfColossalRows);
                if (bReelIsQueuedToTurnToTransferedSymbol[cc])
                {
                    for (dd = 1; dd < iReelSymbolHeight + 1; dd++)
                    {
                        //count bonused symbols
                        if (pListReelSets.At(iGameMode).GetHydraSymbolImage(cc, dd).IsBonusSymbol() && !bBonusedAlready[cc])
                        {
                            // A reel adds at most one to the hidden-bonus count however many bonus
                            // rows it has; for example, a marked reel 7 with bonuses on two rows
                            // adds 1.
                            bBonusedAlready[cc] = true;
                            iNumberOfBonusSymbolsBeforeTransfer += 1;
                        }
                        if (bTransfersWildSymbols)
                        {
                            // Every visible row of the marked reel becomes the transferred symbol,
                            // but only when wild transfers are on; the count above is taken before
                            // this overwrite.
                            SetSymbolType(iGameMode, cc, dd, pTransfered_Symbols[cc - nNumberOfNormalReels].GetIndex());
                        }
                    }
                    // The reel's transfer sprites and borders are cleared after the symbols are
                    // set, so they stop drawing once the real symbols are in place.
                    pList_TransferSprites[cc - nNumberOfNormalReels].Clear();
                    pList_TransferSpritesBorders[cc - nNumberOfNormalReels].Clear();
                }
            }
        }
        /// <summary>
        /// When the transfer timer completes, it sets the new symbol types, gives the colossal reel
        /// set the number of bonus symbols covered by transfers, and moves on.
        /// </summary>
        private void UpdateTransferBonus()
        {
            pSprite_TransferTimer.Update();
            if (pSprite_TransferTimer.ActionsComplete())
            {
                int iGameMode = GetAppropriateReelSet();
                SetTransferSymbolTypes();
                (this.pListReelSets.At(iGameMode) as HydraColossalReelSet).SetNumberHiddenScatterSymbols(iNumberOfBonusSymbolsBeforeTransfer);
                CheckPayoutStatus();
            }
        }

        /// <summary>
        /// Called once for each reel that lands a bonus. Each bonus cell in slotSymbols (first and
        /// last entries skipped) gets a hit sprite, shown 350 ms after the given time for the
        /// length of its animation; all hit sprites from one call share one cloned tile map.
        /// </summary>
        protected override void PlayBonusLanding(int iReelID, float fTime)
        {
            int iIndex;
            int iGameMode = GetAppropriateReelSet();
            float fDuration = 0;
            bool bDidBonus = false;
            HydraSymbol[] slotSymbols = pListReelSets.At(iGameMode).GetReel(iReelID).slotSymbols;
            PhantomSprite pSprite = new PhantomSprite();
            PhantomPoint pMid;
            AnimatingTileMap pMap;
            // The count goes up on every call, even if no bonus cell is found, and the sound
            // choice below depends on it.
            reelBonusCount += 1;
            if (iReelID < nNumberOfNormalReels)
            {
                pMap = pAssetMap_AQ2.pAnim_BonusHit.Clone();
            }
            else
            {
                pMap = pAssetMap_AQ2.pAnim_ColossalBonusHit.Clone();
            }
            fTime += 350.0f;
            Debug.Log("CHeck for bonus landing");
            for (iIndex = 1; iIndex < slotSymbols.Length - 1; iIndex++)//for each symbol, if it is a bonus symbol, make it a bright hot symbol
            {
                if (slotSymbols[iIndex].IsBonusSymbol())
                {
                    //reel sprite
                    pMid = GetSymbolMidPosition(iGameMode, iReelID, iIndex);
                    pSprite = new PhantomSprite();
                    pSprite.CreateFromAnimatingTileMap(pMap);
                    pSprite.SetMidPosition(pMid);
                    // Hit sprites go into pList_HitSprites, which UpdateGame and
                    // RenderSymbolOverlayLayer process each frame and ResetSpinBasedVariables
                    // clears.
                    pList_HitSprites.Add(pSprite);
                    pSprite.SetFadeLevel(0.0f);
                    if (!bInstaSpinsEnabled)
                    {
                        pSprite.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
                        fDuration = pSprite.GetAnimatingTileMap().GetAnimationDuration();
                        pSprite.QueueFade(fTime + fDuration, 1.0f, 0.0f, 0.0f);
                    }
                    bDidBonus = true;
                }
            }

            if (bDidBonus && !bInstaSpinsEnabled)
            {
                Debug.Log("Playing Sound");
                // The animation start and the trigger sound are queued on the sprite created last;
                // TRIG1 plays for the first two reels counted this spin and TRIG2 from the third
                // on.
                pSprite.QueueStartAnimation(fTime);
                if (reelBonusCount > 2)
                {
                    pSprite.QueuePlaySound(fTime, pAssetMap_AQ2.pSample_BONUS_TRIG2);
                }
                else
                {
                    pSprite.QueuePlaySound(fTime, pAssetMap_AQ2.pSample_BONUS_TRIG1);
                }
            }

        }
    }
}
