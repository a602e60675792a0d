/*
 * Runs a five-reel, four-row slot game with a base reel set and a separate free-spins reel set,
 * adding its own sprites, sounds and bonus rounds to the HydraReelSlotGame lifecycle. After each
 * spin, the pre-pay queue step can add three things: a pick-em free-spins intro when more than two
 * symbol-15s land, a retrigger when that happens during free spins, and a wild-replication round
 * whenever any of symbols 0 to 4 is on the reels. Each queued bonus ID goes through two delegate
 * tables: an init call once, then an update call every frame. Most rounds wait on timed actions
 * queued on pSprite_Dummy and then call CheckPayoutStatus to hand control back. The pick-em choice
 * writes the free-spin count and a payout multiplier, which the reel sets read through
 * GetMultiplierForPayout.
 */
using System;
using System.Collections.Generic;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.Velranex;
using UnityEngine;
using UnityEngine.Purchasing;

namespace RENNOTIA.Foundation.Slot.Hydra.SpiritGuidePanda
{
    public class SpiritGuidePandaSlotGame : HydraReelSlotGame
    {
        private SpiritGuidePandaAssetMap assetMap_SpiritGuidePanda;
        private HydraVelranexAssetMap assetMap_VelranexBase;

        /// <summary>
        /// Never drawn; it only carries timed dummy actions. Bonus update methods poll its
        /// ActionsComplete to know when a scheduled animation phase has finished.
        /// </summary>
        private PhantomSprite pSprite_Dummy = new PhantomSprite();
        private PhantomSprite pSprite_ReelPlate = new PhantomSprite();
        private PhantomSprite pSprite_ReelPlate2 = new PhantomSprite();
        private PhantomSprite pSprite_ReelPlateBack = new PhantomSprite();
        private PhantomSprite pSprite_ReelFrame = new PhantomSprite();

        /// <summary>
        /// Indexed [reel][row]. Only rows 1 to 4 get sprites in InitPhantomSprites and row 0 stays
        /// null, so every loop over these arrays starts the row index at 1.
        /// </summary>
        private PhantomSprite[][] pSprites_LeftFireworks = new PhantomSprite[5][];
        private PhantomSprite[][] pSprites_RightFireworks = new PhantomSprite[5][];
        private PhantomSprite[][] pSprites_FireworkFlash = new PhantomSprite[5][];
        /// <summary>
        /// One wild pay animation per reel. The matching particle sprites for reel j are whatever
        /// GetWildAnimationSprite returns for that reel's sprite.
        /// </summary>
        private PhantomSprite[] pSprites_WildAnims = new PhantomSprite[5];
        private PhantomSprite[][] pSprites_WildAnimParticles = new PhantomSprite[5][];

        private PhantomSprite pSprite_TransToPickem = new PhantomSprite();
        /// <summary>
        /// One outro composition per pick option, indexed by the same event ID as the pick-em
        /// buttons, the pick arrays and pSprites_CurrentFSMultiplierValues.
        /// </summary>
        private PhantomSprite[] pSprites_TransToSpins = new PhantomSprite[4];
        private PhantomSprite pSprite_FGSparkles = new PhantomSprite();

        private PhantomSprite pSprite_FGBackground = new PhantomSprite();
        private PhantomSprite pSprite_PickemBackground = new PhantomSprite();
        private PhantomSprite pSprite_RetriggerIntro = new PhantomSprite();
        private PhantomSprite pSprite_RetriggerOutro = new PhantomSprite();

        private PhantomSprite pSprite_ReelsActive = new PhantomSprite();
        private PhantomSprite pSprite_CurrentFSMultiplier = new PhantomSprite();
        private PhantomSprite pSprite_Play50Lines = new PhantomSprite();
        private PhantomSprite pSprite_BigWinAnticipation = new PhantomSprite();
        private PhantomSprite[] pSprites_BigWinAnticipationParticles = new PhantomSprite[4];
        /// <summary>
        /// One multiplier-value image per pick option. All start at fade 0, and HandlePickemChoice
        /// raises only the chosen one, so during free spins only that one shows.
        /// </summary>
        private PhantomSprite[] pSprites_CurrentFSMultiplierValues = new PhantomSprite[4];

        /// <summary>
        /// Scatter glow per reel, played from HandleBonusLanded and repositioned while it runs so
        /// it follows the landing reel's offset.
        /// </summary>
        private PhantomSprite[] pSprites_BonusLanding = new PhantomSprite[5];
        private PhantomPoint pPoint_WorldMid = new PhantomPoint(.5f, .5f);
        /// <summary>
        /// Positions of wilds found by InitWildReplication. UpdateWildReplication reads them twice,
        /// once to normalise and once to replicate, and then clears them.
        /// </summary>
        private PhantomArrayList<SlotSymbolPosition> pList_Wilds = new PhantomArrayList<SlotSymbolPosition>();
        /// <summary>
        /// Per-cell clip rects [reel][row] for the side rockets; row 0 is unused, as in the
        /// firework arrays.
        /// </summary>
        private PhantomRect[][] pRects_Clip;
        private HydraPhantomButtonPalette pPalette_FreeSpinsPickem;
        /// <summary>
        /// The free-spins entry built by AddFreeSpinsBonus. The pick handlers write the chosen spin
        /// count into it after it has been queued with a placeholder count of 1.
        /// </summary>
        private BonusInformation bInfo_FreeSpins;

        /// <summary>
        /// Payout multiplier used only while m_bDoingFreeSpins is set. The pick sets it, and
        /// nothing here resets it after free spins end.
        /// </summary>
        private int iMultiplier = 1;
        /// <summary>
        /// Coordinate index for each pick-em button: button 0 takes its rect and midpoint from
        /// coords entry 21, and button 3 from entry 18.
        /// </summary>
        private int[] iCoordsIndices = new int[] { 21, 20, 19, 18 };
        /// <summary>
        /// The two initial tables are replaced by InitFreeSpinScenarioArrays once the math model is
        /// built. After that both arrays hold the model's values, indexed by pick option.
        /// </summary>
        private int[] iNumFreeSpinsForPick = new int[] { 30, 15, 10, 6 };
        private int[] iMultiplierForPick = new int[] { 1, 2, 3, 5 };
        /// <summary>
        /// Step counter shared by two bonus rounds. In the intro, 0 means waiting for the
        /// transition, 1 means waiting for a pick and 2 means starting spins. In wild replication
        /// it means normalise, replicate, finish.
        /// </summary>
        private int iSubstate;
        /// <summary>
        /// Used only with insta-spins: -1 picks a random option and any other value is used
        /// directly as the pick index, so it must be 0 to 3.
        /// </summary>
        private int iSimStrategey;

        /// <summary>
        /// Marks which reels count toward the bonus line. AddPrePayBonusRoundsToQueue sets it,
        /// ResetSpinBasedVariables clears it every spin, and SetWinningLinesForBonus and
        /// AnimateBonusSymbolPays read it.
        /// </summary>
        private bool[] bReelTriggeredBonus = new bool[5];

        private delegate void BonusFunction();
        /// <summary>
        /// Six-slot dispatch tables indexed by a BonusID cast to int. Slots left unassigned stay
        /// null and are skipped by InitBonus and UpdateBonus.
        /// </summary>
        private BonusFunction[] myBonusInitFunctions = new BonusFunction[6];
        private BonusFunction[] myBonusUpdateFunctions = new BonusFunction[6];

        public SpiritGuidePandaSlotGame()
            : base()
        {

        }

        public override string GetSlotName()
        {
            return "Spirit Guide Panda";
        }
        /// <summary>
        /// Write-through to iSimStrategey. Set -1 for a random pick per simulated intro, or 0 to 3
        /// for a fixed pick.
        /// </summary>
        public int SimulationPickScenario
        {
            set { this.iSimStrategey = value; }
            get { return this.iSimStrategey; }
        }


        /// <summary>
        /// Both maps are built from the same atlas and registered with the manager, the Velranex
        /// base map before the game-specific one.
        /// </summary>
        protected override void InitializeAssetMaps()
        {
            base.InitializeAssetMaps();

            assetMap_SpiritGuidePanda = new SpiritGuidePandaAssetMap(atlas);
            assetMap_VelranexBase = new HydraVelranexAssetMap(atlas);
            assetMapManager.Add(assetMap_VelranexBase);
            assetMapManager.Add(assetMap_SpiritGuidePanda);
        }

        /// <summary>
        /// Only four of the six dispatch slots are filled here. Any other bonus ID, including the
        /// free-spins task itself, gets no game-specific init or update.
        /// </summary>
        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();

            //set function pointers..............
            myBonusInitFunctions[(int)BonusID.FreeSpinsIntro] = new BonusFunction(this.InitFreeSpinsIntro);
            myBonusInitFunctions[(int)BonusID.FreeSpinsOutro] = new BonusFunction(this.InitFreeSpinsOutro);
            myBonusInitFunctions[(int)BonusID.FreeSpinsRetrigger] = new BonusFunction(this.InitFreeSpinsRetrigger);
            myBonusInitFunctions[(int)BonusID.WildReplication] = new BonusFunction(this.InitWildReplication);

            myBonusUpdateFunctions[(int)BonusID.FreeSpinsIntro] = new BonusFunction(this.UpdateFreeSpinsIntro);
            myBonusUpdateFunctions[(int)BonusID.FreeSpinsOutro] = new BonusFunction(this.UpdateFreeSpinsOutro);
            myBonusUpdateFunctions[(int)BonusID.FreeSpinsRetrigger] = new BonusFunction(this.UpdateFreeSpinsRetrigger);
            myBonusUpdateFunctions[(int)BonusID.WildReplication] = new BonusFunction(this.UpdateWildReplication);
        }

        protected override void InitBaseGameCoords()
        {
            base.InitBaseGameCoords();
        }
        /// <summary>
        /// Needs the asset map and the main reel set to exist already, because the clip rects below
        /// are placed at the main set's symbol midpoints.
        /// </summary>
        public override void InitPostAssetVariables()
        {
            base.InitPostAssetVariables();

            int i, j, k;

            //setup the pick-em buttons
            pPalette_FreeSpinsPickem = new HydraPhantomButtonPalette();
            // One button per pick outro composition. Button i gets event ID i, so
            // HandlePickemChoice can use e.eventID directly as the index into the pick arrays and
            // sprites.
            for (i = 0; i < this.assetMap_SpiritGuidePanda.ae_AllPickemOutros.Length; i++)
            {
                HydraPhantomButton temp = new HydraPhantomButton(this.assetMap_SpiritGuidePanda.coords_SpiritGuidePanda.GetRect(iCoordsIndices[i]), this.assetMap_SpiritGuidePanda.coords_SpiritGuidePanda.GetMidPoint(iCoordsIndices[i]), null, null, null, null);
                temp.buttonEventHandler = new HydraPhantomButton.HandleButtonEvent(HandlePickemChoice);
                temp.SetEventID(i);
                pPalette_FreeSpinsPickem.AddButton(temp, false);
                // The palette stays inactive until UpdateFreeSpinsIntro turns it on once the
                // pick-em transition has finished.
                pPalette_FreeSpinsPickem.SetActive(false);
            }

            //setup the clipping rects for the fireworks........
            pRects_Clip = new PhantomRect[5][];
            for (j = 0; j < 5; j++)
            {
                pRects_Clip[j] = new PhantomRect[5];
                // Rows 1 to 4 only, matching the rows that fireworks are created for.
                for (k = 1; k < 5; k++)
                {
                    // Starts from coords rect 5, the same rect InitSymbolLists uses for symbol
                    // size, and adds 1/576 to its height before re-centring.
                    pRects_Clip[j][k] = this.assetMap_SpiritGuidePanda.coords_SpiritGuidePanda.GetRect(5);
                    pRects_Clip[j][k].h += (1f / 576f);

                    //then resize
                    pRects_Clip[j][k] = pRects_Clip[j][k].CreateRectFromCenterCoord(GetMainReelSet().GetSymbolMidPosition(j, k).x, GetMainReelSet().GetSymbolMidPosition(j, k).y, pRects_Clip[j][k].w * 3f, pRects_Clip[j][k].h);
                }
            }
        }

        protected override void InitPaylineConfigData()
        {
            // The payline table comes from the config text. The count of payline shapes sets both
            // the number of paylines and the bet line count; lines per bet is 2 and the feature
            // bet is 10.
            this.pPaylineConfigData = new PaylineConfigData(this.assetMap_SpiritGuidePanda.tAsset_PConfig.text);

            this.m_iNumberOfPaylines = this.pPaylineConfigData.GetPaylineShapes().Length;
            this.m_iPaylinesBetCount = this.m_iNumberOfPaylines;

            this.m_iLinesPerBet = 2;
            this.m_iFeatureBet = 10;
        }

        protected override void InitCheatWindow()
        {
            base.InitCheatWindow();

            // Seeds the free-spin cheat with stops that put symbol 15 on reels 1 to 3.
            // ResetSpinBasedVariables reseeds it every spin.
            this.pCheatWindow.ActivateFreeSpinCheat(GenerateRandomFreeSpinStops());
        }

        /// <summary>
        /// Builds stops as [reel set][reel][stop] for both reel sets, one stop per reel. Reels 1 to
        /// 3 get a stop chosen to land symbol 15. Reels 0 and 4 get a random stop from 0 to
        /// iMaxReelStop − 1, since Random.Range with ints excludes its upper bound.
        /// </summary>
        protected int[][][] GenerateRandomFreeSpinStops()
        {
            int[][][] toRet = new int[2][][];
            for (int i = 0; i < 2; i++)
            {
                toRet[i] = new int[5][];
                for (int j = 0; j < 5; j++)
                {
                    toRet[i][j] = new int[1];
                    if (j >= 1 && j <= 3)
                        toRet[i][j][0] = this.GetReelSet(i).GetReel(j).GetRandomReelStopForDesiredLandingSymbol(15);
                    else
                        toRet[i][j][0] = UnityEngine.Random.Range(0, this.GetReelSet(i).GetReel(j).iMaxReelStop);
                }
            }
            return toRet;
        }
        public override void InitCelebrations()
        {
            // Hands both asset maps to the celebration manager and registers the free-spin loop
            // and credit sync and stop samples it plays during free spins.
            this.pSlotCelebrationManager = new SpiritGuidePandaSlotCelebrations(m_bShowAsCash, assetMap_VelranexBase, assetMap_SpiritGuidePanda);
            this.pSlotCelebrationManager.InitFreeSpinSamples(assetMap_SpiritGuidePanda.pSample_SGW_FG_Loop, assetMap_SpiritGuidePanda.pSample_SGW_FG_CreditSync, assetMap_SpiritGuidePanda.pSample_SGW_FG_CreditStop);
        }

        public override void InitPaycharts()
        {
            base.InitPaycharts();

            int i = 0;
            // One centred sprite per paychart page composition, added in page order.
            for (i = 0; i < assetMap_SpiritGuidePanda.ae_PaychartPages.Length; i++)
            {
                PhantomSprite currentLoader = new PhantomSprite();
                currentLoader.CreateFromAnimatingTileMap(assetMap_SpiritGuidePanda.ae_PaychartPages[i]);
                currentLoader.SetMidPosition(this.pPoint_WorldMid);
                m_pPaychartObject.AddPaychartPageSprite(currentLoader);
            }
            // The payglass covers the whole screen, and opening the paychart plays the shared
            // button click.
            m_pPaychartObject.SetPayglassDrawRect(new PhantomRect(0, 0, 1, 1));
            m_pPaychartObject.SetPaychartOpenSound(assetMap_HydraBase.pSample_ButtonClick);
        }

        public override void InitMathModel()
        {
            base.InitMathModel();
            // InitFreeSpinScenarioArrays must come after InitMathVars because it reads the
            // scenario table from the model.
            mathModel = new SpiritGuidePandaMathModel();
            mathModel.SetMathLoader(assetMap_SpiritGuidePanda.mathLoader_SpiritGuidePanda);
            mathModel.InitMathVars();
            this.InitFreeSpinScenarioArrays();
        }

        public override void InitPhantomSprites()
        {
            // A full-screen overlay, scaled by 20 and fully faded, that other code can fade in.
            pSprite_BlackBox = new PhantomSprite(assetMap_HydraBase.pTexture_coloredBox);
            pSprite_BlackBox.SetFadeLevel(0f);
            pSprite_BlackBox.SetMidPositionXY(.5f, .5f);
            pSprite_BlackBox.SetScale(20);

            pSprites_ReelPlateBorders = new PhantomSprite[4];
            int i = 0;
            for (i = 0; i < 4; i++)
            {   
                pSprites_ReelPlateBorders[i] = new PhantomSprite();
            }

            pSprite_IntroMusicController = new PhantomSprite();

            // Uses a clone of the pick-em background with layer 4 disabled on the clone. The
            // original composition gets the same layer disabled below, after
            // pSprite_PickemBackground is created from it.
            pSprite_ReelPlateBack.CreateFromAnimatingTileMap(assetMap_SpiritGuidePanda.ae_PickemBackground.Clone());
            (pSprite_ReelPlateBack.GetAnimatingTileMap() as AnimatingAEComposition).SetLayerDisabled(4, true);
            pSprite_ReelPlateBack.SetMidPosition(pPoint_WorldMid);

            pSprite_ReelPlate.CreateFromAnimatingTileMap(assetMap_SpiritGuidePanda.ae_ReelPlatesBackground_BGAndReelPlates);
            pSprite_ReelPlate.SetMidPosition(pPoint_WorldMid);

            pSprite_ReelPlate2.CreateFromAnimatingTileMap(assetMap_SpiritGuidePanda.ae_ReelPlatesBackground_BGAndReelPlates2);
            pSprite_ReelPlate2.SetMidPosition(pPoint_WorldMid);
            // Starts on tile 2 at fade 0. The intro fades it in with the pick-em screen, and intro
            // substate 2 hides it again.
            pSprite_ReelPlate2.SetCurrentTile(2);
            pSprite_ReelPlate2.SetFadeLevel(0f);

            pSprite_ReelFrame.CreateFromAnimatingTileMap(assetMap_SpiritGuidePanda.ae_ReelBoader_ReelBoarder);
            pSprite_ReelFrame.SetMidPosition(pPoint_WorldMid);

            pSprite_TransToPickem.CreateFromAnimatingTileMap(assetMap_SpiritGuidePanda.ae_Transition_Comp1);
            pSprite_TransToPickem.SetMidPosition(pPoint_WorldMid);
            pSprite_TransToPickem.SetFadeLevel(0);

            pSprite_FGSparkles.CreateFromParticleSystem(assetMap_SpiritGuidePanda.pPart_SparklesFG);
            // Sparkles sit at coords midpoint 13. The intro starts them, and they are killed when
            // the pick resolves.
            pSprite_FGSparkles.SetMidPosition(this.assetMap_SpiritGuidePanda.coords_SpiritGuidePanda.GetMidPoint(13));

            pSprite_FGBackground.CreateFromParticleSystem(assetMap_SpiritGuidePanda.pPart_FGBackground);
            pSprite_FGBackground.SetMidPosition(this.pPoint_WorldMid);

            pSprite_PickemBackground.CreateFromAnimatingTileMap(assetMap_SpiritGuidePanda.ae_PickemBackground);
            pSprite_PickemBackground.SetMidPosition(pPoint_WorldMid);
            pSprite_PickemBackground.SetFadeLevel(0);
            assetMap_SpiritGuidePanda.ae_PickemBackground.SetLayerDisabled(4, true);

            pSprite_RetriggerIntro.CreateFromAnimatingTileMap(assetMap_SpiritGuidePanda.ae_RetriggerIntro);
            pSprite_RetriggerIntro.SetMidPosition(pPoint_WorldMid);
            pSprite_RetriggerIntro.SetFadeLevel(0f);

            pSprite_RetriggerOutro.CreateFromAnimatingTileMap(assetMap_SpiritGuidePanda.ae_RetriggerOutro);
            pSprite_RetriggerOutro.SetMidPosition(pPoint_WorldMid);
            pSprite_RetriggerOutro.SetFadeLevel(0f);

            // The reels-active and multiplier label textures are drawn only during free spins, and
            // Play50Lines only outside them; see RenderReelPlateLayer.
            pSprite_ReelsActive.CreateFromPhantomTexture(assetMap_SpiritGuidePanda.pTexture_BonusReels);
            pSprite_ReelsActive.SetMidPosition(this.assetMap_SpiritGuidePanda.coords_SpiritGuidePanda.GetMidPoint(7));

            pSprite_CurrentFSMultiplier.CreateFromPhantomTexture(assetMap_SpiritGuidePanda.pTexture_FSMultiplier);
            pSprite_CurrentFSMultiplier.SetMidPosition(this.assetMap_SpiritGuidePanda.coords_SpiritGuidePanda.GetMidPoint(6));

            pSprite_BigWinAnticipation.CreateFromAnimatingTileMap(assetMap_SpiritGuidePanda.ae_PreCog);
            pSprite_BigWinAnticipation.SetMidPosition(pPoint_WorldMid);

            pSprite_Play50Lines.CreateFromPhantomTexture(assetMap_SpiritGuidePanda.pTexture_Play50Lines);
            pSprite_Play50Lines.SetMidPosition(this.assetMap_SpiritGuidePanda.coords_SpiritGuidePanda.GetMidPoint(12));

            i = 0;
            // Each of four particle sprites gets its own clone of the celebration particles and
            // replaces layer i, 0 to 3, of the PreCog composition.
            for (i = 0; i <= 3; i++)
            {
                pSprites_BigWinAnticipationParticles[i] = new PhantomSprite();
                pSprites_BigWinAnticipationParticles[i].CreateFromParticleSystem(assetMap_SpiritGuidePanda.pPart_FreeSpinsCelebration.Clone());
                assetMap_SpiritGuidePanda.ae_PreCog.ReplaceLayerWithPhantomSprite(i, pSprites_BigWinAnticipationParticles[i], false);
            }

            i = 0;
            for (i = 0; i < pSprites_CurrentFSMultiplierValues.Length; i++)
            {
                pSprites_CurrentFSMultiplierValues[i] = new PhantomSprite();
                pSprites_CurrentFSMultiplierValues[i].CreateFromPhantomTexture(assetMap_SpiritGuidePanda.pTextures_MultiplierTexes[i]);
                // Values are laid out at coords midpoints 11 − i, so option 0 sits at entry 11 and
                // option 3 at entry 8.
                pSprites_CurrentFSMultiplierValues[i].SetMidPosition(this.assetMap_SpiritGuidePanda.coords_SpiritGuidePanda.GetMidPoint(11 - i));
                pSprites_CurrentFSMultiplierValues[i].SetFadeLevel(0f);
            }

            i = 0;
            for (i = 0; i < pSprites_TransToSpins.Length; i++)
            {
                pSprites_TransToSpins[i] = new PhantomSprite();
                pSprites_TransToSpins[i].CreateFromAnimatingTileMap(assetMap_SpiritGuidePanda.ae_AllPickemOutros[i]);
                pSprites_TransToSpins[i].SetMidPosition(this.pPoint_WorldMid);
                pSprites_TransToSpins[i].SetFadeLevel(0);
            }

            // Builds per-reel effects. Fireworks exist for rows 1 to 4, each with its own particle
            // clone, so cells animate independently.
            for (int j = 0; j < 5; j++)
            {
                this.pSprites_FireworkFlash[j] = new PhantomSprite[5];
                this.pSprites_LeftFireworks[j] = new PhantomSprite[5];
                this.pSprites_RightFireworks[j] = new PhantomSprite[5];
                for (int k = 1; k < 5; k++)
                {
                    pSprites_FireworkFlash[j][k] = new PhantomSprite();
                    pSprites_FireworkFlash[j][k].CreateFromParticleSystem(assetMap_SpiritGuidePanda.pPart_FireWorkBurst.Clone());

                    pSprites_LeftFireworks[j][k] = new PhantomSprite();
                    pSprites_LeftFireworks[j][k].CreateFromParticleSystem(assetMap_SpiritGuidePanda.pPart_FireWorkBurstLeft.Clone());

                    pSprites_RightFireworks[j][k] = new PhantomSprite();
                    pSprites_RightFireworks[j][k].CreateFromParticleSystem(assetMap_SpiritGuidePanda.pPart_FireWorkBurstRight.Clone());
                }

                //wilds
                pSprites_WildAnims[j] = new PhantomSprite();
                // GetWildAnimationSprite sets up the reel's wild sprite and returns the particle
                // sprites that go with it. PlayPayAnimation and ResetAllPayAnimations walk that
                // returned array.
                pSprites_WildAnimParticles[j] = assetMap_SpiritGuidePanda.GetWildAnimationSprite(pSprites_WildAnims[j]);
                pSprites_WildAnims[j].SetFadeLevel(0);

                //bonus landings
                pSprites_BonusLanding[j] = new PhantomSprite();
                // Each reel gets a cloned scatter glow so several reels can glow at once.
                pSprites_BonusLanding[j].CreateFromAnimatingTileMap(assetMap_SpiritGuidePanda.ae_ScatterGlow_Comp1.Clone());
                pSprites_BonusLanding[j].SetFadeLevel(0f);
            }
        }
        /// <summary>
        /// Fills five sprites with clones of one particle system, each centred on its reel's clip
        /// rect in the main reel set.
        /// </summary>
        private void InitializeArrayOfReelBasedParticles(PhantomSprite[] pSprites_ToUse, NewPhantomParticleSystem pPart_ToUse)
        {
            for (int i = 0; i < 5; i++)
            {
                pSprites_ToUse[i] = new PhantomSprite();
                pSprites_ToUse[i].CreateFromParticleSystem(pPart_ToUse.Clone());
                pSprites_ToUse[i].SetMidPosition(this.GetMainReelSet().GetClipRectForReel(i).Center());
            }
        }


        protected override void InitSymbolLists()
        {
            //init custom sbymbol list

            base.InitSymbolLists();

            int i;
            // Symbol dimensions come from coords rect 5, the same rect used for the firework clip
            // cells.
            float fSymbolWidth = this.assetMap_SpiritGuidePanda.coords_SpiritGuidePanda.GetRect(5).w;
            float fSymbolHeight = this.assetMap_SpiritGuidePanda.coords_SpiritGuidePanda.GetRect(5).h;

            SpiritGuidePandaMathModel pModel = this.mathModel as SpiritGuidePandaMathModel;
            HydraSymbol mySym;
            HydraSymbol[] hSymbols = new HydraSymbol[17];

            for (i = 0; i < 17; i++)
            {
                mySym = new HydraSymbol(i, assetMap_SpiritGuidePanda.pAnimTilemaps_Main[i], fSymbolWidth, fSymbolHeight);
                // Symbol 16 copies symbol 15's pays. Symbols 0 to 14 also get symbol 0's pays as
                // their wild-only pay, and symbols 15 and 16 get none.
                if (i == 16)
                    mySym.SetSymbolPay(pModel.GetHydraSymbolPays(15));
                else
                {
                    mySym.SetSymbolPay(pModel.GetHydraSymbolPays(i));
                    if (i < 15)
                        mySym.SetWildOnlySymbolPay(pModel.GetHydraSymbolPays(0));
                }
                // Symbols 5 to 15 get their own clone of a hit composition. Symbols 0 to 4 and 16
                // keep the default animation.
                if (i >= 5 && i <= 15)
                {
                    mySym.SetAECompAsSymbolAnimation(assetMap_SpiritGuidePanda.ae_SymbolHit[i].Clone() as AnimatingAEComposition);
                }
                hSymbols[i] = mySym;
            }

            // Symbols 0 to 4 are wilds. Symbols 15 and 16 are both bonus and scatter symbols, but
            // only 16 has wild behaviour, which is why wild replication turns a symbol 15 next to
            // a wild into 16.
            hSymbols[0].SetWildBehavior(true, true);
            hSymbols[1].SetWildBehavior(true, true);
            hSymbols[2].SetWildBehavior(true, true);
            hSymbols[3].SetWildBehavior(true, true);
            hSymbols[4].SetWildBehavior(true, true);
            hSymbols[15].SetIsBonusSymbol(true);
            hSymbols[15].SetWildBehavior(false, false);
            hSymbols[15].SetRenderBehavior(true, true);
            hSymbols[15].SetIsScatterSymbol(true);
            hSymbols[16].SetIsBonusSymbol(true);
            hSymbols[16].SetWildBehavior(true, false);
            hSymbols[16].SetRenderBehavior(true, true);
            hSymbols[16].SetIsScatterSymbol(true);

            // Both reel sets share the same symbol objects and paylines but use different reel
            // probabilities. Set 0 must be built first, because list position, not the ID, decides
            // which set GetMainReelSet returns.
            this.InitReelSet(0, this.m_iBetPerLine, hSymbols, this.pPaylineConfigData.GetPaylineShapes(), this.pPaylineConfigData.GetPaylineColors(), pModel.GetReelProbsForSet(0));
            this.InitReelSet(1, this.m_iBetPerLine, hSymbols, this.pPaylineConfigData.GetPaylineShapes(), this.pPaylineConfigData.GetPaylineColors(), pModel.GetReelProbsForSet(1));
        }
        /// <summary>
        /// Builds a five-reel, four-row HydraReelSet with delegates for reel landing, payout
        /// multiplier and winning-line sorting, then appends it to pListReelSets.
        /// </summary>
        protected override void InitReelSet(int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
        {
            base.InitReelSet(reelSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);

            int i;
            int numReels = 5;
            int numRowsPerReel = 4;

            HydraReelSet myReelSet = new HydraReelSet();
            myReelSet.SetNumberOfReels(numReels);
            myReelSet.AttachHandleReelLandedEventDelegate(new HydraReelSet.DelegateHandleReelLandedEvent(this.HandleReelLandedEvent));
            myReelSet.AttachGetMultiplierForPayoutDelegate(new HydraReelSet.DelegateGetMultiplierForPayout(this.GetMultiplierForPayout));
            myReelSet.SetReelSetID(reelSetID);
            myReelSet.AttachPaylineShapes(paylines);
            myReelSet.AttachPaylineColors(paylineColors);
            myReelSet.AttachResortWinningLinesDelegate(new HydraReelSet.DelegateResortWinningLines(this.ResortWinningLines));
            myReelSet.SetBetPerLine(betPerLine);
            myReelSet.SetPaylinesBetCount(m_iPaylinesBetCount);
            for (i = 0; i < numReels; i++)
            {
                // Each reel's clip rect comes from GetClipRectForReelOnSet, so reel 0 uses coords
                // rect 4 and reel 4 uses rect 0.
                HydraSlotReel myReel = new HydraSlotReel(i, symbols, (reelProbs[i]), numRowsPerReel, GetClipRectForReelOnSet(reelSetID, i), true);
                myReel.SetReelStopSound(this.assetMap_SpiritGuidePanda.pSamples_ReelStops[i]);
                // The secondary clip is full screen width, centred on the reel, with the reel's
                // own height.
                myReel.SetSecondaryClipRect((new PhantomRect(0f, 0f, 1f, 1f)).CreateRectFromCenterCoord(myReel.GetClipRect().Center().x, myReel.GetClipRect().Center().y, 1f, myReel.GetClipRect().h));
                // Keeps only the first bounce height and zeroes the other two, with a fixed bounce
                // speed.
                myReel.SetBounceHeight(myReel.fBounceHeight[0], 0f, 0f);
                myReel.fBouncePixelsPerSecond = 0.00035f;
                myReelSet.Add(myReel);
            }

            // The payline renderer is attached with both paylines and payboxes turned off. Wins
            // are shown through the sprite animations in HandleShowWinningLine instead.
            HydraPaylineRendererHD myPaylineRenderer = new HydraPaylineRendererHD(assetMap_HydraBase.paylineDrawable, assetMap_HydraBase.payboxDrawable);
            myPaylineRenderer.SetPaylineThickness(8f);
            myPaylineRenderer.SetDisplayPayboxes(false);
            myPaylineRenderer.SetDisplayPaylines(false);
            myReelSet.AttachPaylineRenderer(myPaylineRenderer);

            // The base set starts active and visible and the free set hidden. The Calibrate
            // methods swap them, and both sets broadcast line info.
            if (reelSetID == 0)
            {
                myReelSet.SetIsActive(true);
                myReelSet.SetIsVisible(true);
                myReelSet.SetDoBroadcastLineInfo(true);
            }
            else if (reelSetID == 1)
            {
                myReelSet.SetIsActive(false);
                myReelSet.SetIsVisible(false);
                myReelSet.SetDoBroadcastLineInfo(true);
            }

            myReelSet.Init();
            // List order becomes the reel set's index for GetReelSet, GetMainReelSet (0) and
            // GetFreeReelSet (1).
            pListReelSets.Add(myReelSet);
        }

        /// <summary>
        /// Returns a reel's clip rect. The mapping is mirrored, with reel r using coords rect 4 −
        /// r, and both sets use the same rects. Any other set or reel gets the full-screen rect.
        /// </summary>
        private PhantomRect GetClipRectForReelOnSet(int iSet, int iReel)
        {
            PhantomRect toRet = new PhantomRect(0f, 0f, 1f, 1f);
            switch (iSet)
            {
                case 0:
                    switch (iReel)
                    {
                        case 0:
                            toRet = this.assetMap_SpiritGuidePanda.coords_SpiritGuidePanda.GetRect(4);
                            break;
                        case 1:
                            toRet = this.assetMap_SpiritGuidePanda.coords_SpiritGuidePanda.GetRect(3);
                            break;
                        case 2:
                            toRet = this.assetMap_SpiritGuidePanda.coords_SpiritGuidePanda.GetRect(2);
                            break;
                        case 3:
                            toRet = this.assetMap_SpiritGuidePanda.coords_SpiritGuidePanda.GetRect(1);
                            break;
                        case 4:
                            toRet = this.assetMap_SpiritGuidePanda.coords_SpiritGuidePanda.GetRect(0);
                            break;
                    }
                    break;
                case 1:
                    switch (iReel)
                    {
                        case 0:
                            toRet = this.assetMap_SpiritGuidePanda.coords_SpiritGuidePanda.GetRect(4);
                            break;
                        case 1:
                            toRet = this.assetMap_SpiritGuidePanda.coords_SpiritGuidePanda.GetRect(3);
                            break;
                        case 2:
                            toRet = this.assetMap_SpiritGuidePanda.coords_SpiritGuidePanda.GetRect(2);
                            break;
                        case 3:
                            toRet = this.assetMap_SpiritGuidePanda.coords_SpiritGuidePanda.GetRect(1);
                            break;
                        case 4:
                            toRet = this.assetMap_SpiritGuidePanda.coords_SpiritGuidePanda.GetRect(0);
                            break;
                    }
                    break;
            }
            return toRet;
        }

        /// <summary>
        /// Hides the base set and shows the free set, randomising it and clearing any winning lines
        /// and payline cycling left on it.
        /// </summary>
        public override void CalibrateFreeSpins()
        {
            base.CalibrateFreeSpins();

            this.GetMainReelSet().SetIsActive(false);
            this.GetMainReelSet().SetIsVisible(false);
            this.GetFreeReelSet().SetIsActive(true);
            this.GetFreeReelSet().SetIsVisible(true);
            this.GetFreeReelSet().RandomizeReels();
            this.GetFreeReelSet().ClearWinningLines();
            this.GetFreeReelSet().EndPaylineCycle();
        }

        /// <summary>
        /// Shows the base set again. The free set is cleared but not randomised, since
        /// CalibrateFreeSpins randomises it on the next entry.
        /// </summary>
        public override void CalibrateNormalSpins()
        {
            base.CalibrateNormalSpins();

            this.GetMainReelSet().SetIsActive(true);
            this.GetMainReelSet().SetIsVisible(true);
            this.GetFreeReelSet().SetIsActive(false);
            this.GetFreeReelSet().SetIsVisible(false);
            this.GetFreeReelSet().ClearWinningLines();
            this.GetFreeReelSet().EndPaylineCycle();

        }

        /// <summary>
        /// The reel sets call this through the delegate attached in InitReelSet, so every free-spin
        /// payout is scaled by the picked multiplier, for example ×3 for a pick whose table entry
        /// is 3.
        /// </summary>
        public override int GetMultiplierForPayout()
        {
            if (this.m_bDoingFreeSpins)
                return iMultiplier;
            else
                return base.GetMultiplierForPayout();
        }

        /// <summary>
        /// Leaving free spins has no timed transition or fade of its own. The outro bonus round
        /// provides the visuals.
        /// </summary>
        protected override float GetTransitionOutOfFreeSpinModeDuration()
        {
            return 0f;
        }

        protected override float GetTransitionOutOfFreeSpinsFadeDuration()
        {
            return 0f;
        }

        /// <summary>
        /// Skipped entirely in insta-spins. For a payline win, the winning reels are checked at the
        /// payline's row. A bonus-symbol line instead animates the marked scatter symbols.
        /// </summary>
        protected override void HandleShowWinningLine(SlotEvent e)
        {
            if (!bInstaSpinsEnabled)
            {
                HydraReelSet myReelSet = this.m_bDoingFreeSpins ? GetFreeReelSet() : GetMainReelSet();

                WinningLineInfo myWinningLine = myReelSet.GetCurrentWinningLines().At(myReelSet.GetCurrentWinningLineIndex());
                if (myWinningLine.winningLineType != WinningLineTypes.SPECIFIC_SYMBOLS)
                {
                    int[] paylineShape = myReelSet.GetPaylineShape(myWinningLine.paylineIndex);

                    // Walks the first winningSymbolCount reels. For example, a three-symbol win
                    // checks reels 0 to 2, and a wild animation plays only where the symbol is 0
                    // or 16, not 1 to 4.
                    for (int i = 0; i < myWinningLine.winningSymbolCount; i++)
                        if (myReelSet.GetSymbolImageIndex(i, paylineShape[i]) == 0 || myReelSet.GetSymbolImageIndex(i, paylineShape[i]) == 16)
                            this.PlayPayAnimation(this.pSprites_WildAnims, this.pSprites_WildAnimParticles, i, paylineShape[i], myReelSet);
                }
                else
                    AnimateBonusSymbolPays();
            }
        }
        /// <summary>
        /// After the reels start, sums credits over the dummy paylines that GetDummyPaylines builds
        /// for this bet. If that sum exceeds ten times the total bet, it plays the big-win
        /// anticipation and lengthens the spin.
        /// </summary>
        public override void SpinActiveReels()
        {
            base.SpinActiveReels();

            HydraReelSet myReelSet = this.m_bDoingFreeSpins ? GetFreeReelSet() : GetMainReelSet();
            PhantomArrayList<WinningLineInfo> dummyPaylines = myReelSet.GetDummyPaylines(this.GetTotalBetAmount(true), m_iBetPerLine, m_bDoingFreeSpins);
            int i;
            int k;
            float totalPayouts = 0f;
            float time = PhantomUtil.PhantomGetTimeMS();
            float precogDelay = 800f;
            for (i = 0; i < dummyPaylines.Size(); i++)
            {
                totalPayouts += dummyPaylines.At(i).creditsWon;
            }
            // For example, with a total bet of 50 the anticipation plays only when the summed
            // payouts go over 500.
            if (totalPayouts > this.GetTotalBetAmount(true) * 10)
            {
                // Pushes reel 0's fNorvaTixEndTime 3000 ms later. The anticipation sprite and
                // particles start 800 ms from now.
                myReelSet.GetReel(0).fNorvaTixEndTime = myReelSet.GetReel(0).fNorvaTixEndTime + 3000f;
                this.pSprite_BigWinAnticipation.QueueStartAnimation(time + precogDelay);
                k = 0;
                for (; k < pSprites_BigWinAnticipationParticles.Length; k++)
                {
                    this.pSprites_BigWinAnticipationParticles[k].QueueStartAnimation(time + precogDelay);
                }
                assetMap_SpiritGuidePanda.pSample_SGP_PreCog.Play();
            }
        }

        /// <summary>
        /// A skill stop cancels the anticipation immediately and fades its sound out over 250 ms.
        /// </summary>
        public override void DoSkillStop()
        {
            base.DoSkillStop();

            //halt the pre-cog if necessary..
            float fTime = PhantomUtil.PhantomGetTimeMS();
            int i = 0;
            pSprite_BigWinAnticipation.QueueStopAnimation(fTime);
            for (i = 0; i < this.pSprites_BigWinAnticipationParticles.Length; i++)
            {
                this.pSprites_BigWinAnticipationParticles[i].QueueStopAnimation(fTime);
            }
            assetMap_SpiritGuidePanda.pSample_SGP_PreCog.SetFadeOut(250);
        }

        /// <summary>
        /// The insta-spins version of a pick. It writes the same count and multiplier as
        /// HandlePickemChoice but queues no animation, so intro substate 2 runs as soon as the
        /// dummy sprite is idle.
        /// </summary>
        private void HandleSimulationPick(int iScenarioChoice)
        {
            this.bInfo_FreeSpins.iFreeSpinCount = this.iNumFreeSpinsForPick[iScenarioChoice];
            this.iMultiplier = this.iMultiplierForPick[iScenarioChoice];
            iSubstate = 2;
        }

        public override PhantomSample GetIntroMusic()
        {
            return assetMap_SpiritGuidePanda.pSample_SGP_FG_TransOut;
        }

        /// <summary>
        /// Per-spin reset: reseeds the cheat stops, stops wild pay animations, hides every
        /// bonus-landing glow and clears the trigger-reel flags.
        /// </summary>
        protected override void ResetSpinBasedVariables()
        {
            base.ResetSpinBasedVariables();
            int i = 0;

            float fTime = PhantomUtil.PhantomGetTimeMS();

            this.pCheatWindow.ActivateFreeSpinCheat(this.GenerateRandomFreeSpinStops());

            this.ResetAllPayAnimations();
            for (i = 0; i < 5; i++)
            {
                this.pSprites_BonusLanding[i].QueueStopAnimation(fTime);
                this.pSprites_BonusLanding[i].SetFadeLevel(0f);
                this.bReelTriggeredBonus[i] = false;
            }
        }

        protected override void EndPaylineCycling()
        {
            base.EndPaylineCycling();

            ResetAllPayAnimations();
        }

        /// <summary>
        /// Chains reel stops: each landed reel stops the next one with no delay, up to reel 4.
        /// Bonus symbols trigger the landing glow, and symbols 1 and 4 landing together on one reel
        /// play the stacked-wild sound.
        /// </summary>
        public override void HandleReelLandedEvent(int reelSetID, int reelID)
        {
            base.HandleReelLandedEvent(reelSetID, reelID);

            HydraReelSet myReelSet = this.GetReelSet(reelSetID);

            if (myReelSet.GetNumberOfSymbolsOnReel(reelID, 15) > 0)
                this.HandleBonusLanded(reelID, myReelSet);
            if (myReelSet.GetNumberOfSymbolsOnReel(reelID, 1) > 0 && myReelSet.GetNumberOfSymbolsOnReel(reelID, 4) > 0)
                assetMap_SpiritGuidePanda.pSample_SGW_BG_StackedWild.Play();
            if (reelID < 4)
            {
                // When reel 2 lands with the trigger counter at 2, meaning reels 1 and 2 each
                // showed a bonus in turn, reel 3 gets a delayed anticipation stop instead of an
                // immediate one.
                if (reelID == 2 && m_nBonusTriggerSoundsPlayed == 2)
                    this.DoReelAnticipation(3, myReelSet);
                else
                    myReelSet.StopReel(reelID + 1, 0f);
            }

        }

        /// <summary>
        /// Skipped during insta-spins, a skill stop, or for a reel above 4. Otherwise it flags
        /// anticipation for PostSpinCleanup and stops the reel after 2000 ms.
        /// </summary>
        private void DoReelAnticipation(int iReel, HydraReelSet pSet)
        {
            if (this.bInstaSpinsEnabled || this.m_bDoingSkillStop || iReel > 4)
                return;

            this.m_bDoingAnticipation = true;
            pSet.StopReel(iReel, 2000f);
          
        }

        protected void StopAllAnticipations()
        {
            this.StopAllAnticipationSounds();
        }

        protected void StopAllAnticipationSounds()
        {
            assetMap_SpiritGuidePanda.pSample_SGW_BG_Ant2_Hit.Stop();
            assetMap_SpiritGuidePanda.pSample_SGW_BG_Ant2_Miss.Stop();
        }

        /// <summary>
        /// Stops the reel-2 anticipation hit and miss sounds only if this spin started an
        /// anticipation.
        /// </summary>
        protected override void PostSpinCleanup()
        {
            base.PostSpinCleanup();

            if (this.m_bDoingAnticipation)
            {
                this.StopAllAnticipations();
                this.m_bDoingAnticipation = false;
            }
        }

        /// <summary>
        /// Plays the landing sound and glow only when bonus symbols arrive in unbroken reel order
        /// from reel 1. Each accepted landing raises m_nBonusTriggerSoundsPlayed by one.
        /// </summary>
        private void HandleBonusLanded(int reelID, HydraReelSet pSet)
        {
            //play sound, show sprite
            float fTime = PhantomUtil.PhantomGetTimeMS();
            // For example, reel 1 needs the counter at 0 and reel 2 needs it at 1. A bonus on reel
            // 2 after a reel 1 with none fails the check and gets no sound or glow.
            if (this.m_nBonusTriggerSoundsPlayed == reelID - 1)
            {
                if (reelID == 1)
                    this.assetMap_SpiritGuidePanda.pSample_SGW_BG_Ant1.Play();
                else if (reelID == 2)
                {
                    // On reel 2 the sound tells whether reel 3 also holds symbol 15, hit or miss.
                    // During a skill stop the plain first sound plays instead.
                    if (!this.m_bDoingSkillStop)
                        if (pSet.GetNumberOfSymbolsOnReel(reelID + 1, 15) > 0)
                            this.assetMap_SpiritGuidePanda.pSample_SGW_BG_Ant2_Hit.Play();
                        else
                            this.assetMap_SpiritGuidePanda.pSample_SGW_BG_Ant2_Miss.Play();
                    else
                        this.assetMap_SpiritGuidePanda.pSample_SGW_BG_Ant1.Play();
                }
                else
                    this.assetMap_SpiritGuidePanda.pSample_SGW_BG_Ant3.Play();

                this.pSprites_BonusLanding[reelID].SetMidPosition(pSet.GetSymbolMidPosition(reelID, pSet.GetSymbolRowOnReel(reelID, 15)));
                this.pSprites_BonusLanding[reelID].QueueStartAnimation(fTime);
                this.pSprites_BonusLanding[reelID].SetFadeLevel(1f);
                // The glow is shown at full fade on the bonus symbol's row, then faded out in one
                // step once its animation duration has passed.
                this.pSprites_BonusLanding[reelID].QueueFade(fTime + this.pSprites_BonusLanding[reelID].GetAnimatingTileMap().GetAnimationDuration(), 1f, 0f, 0f);
                this.m_nBonusTriggerSoundsPlayed++;

            }

        }

        /// <summary>
        /// Starts a per-reel landing sprite immediately unless insta-spins is on.
        /// </summary>
        private void HandleSymbolLanded(PhantomSprite[] pSprites_Landed, int iReelID)
        {
            if (!this.bInstaSpinsEnabled)
            {
                float fTime = PhantomUtil.PhantomGetTimeMS();
                pSprites_Landed[iReelID].QueueStartAnimation(fTime);
            }
        }

        public override void HandleReturnToGamePaychart(SlotEvent e)
        {
            base.HandleReturnToGamePaychart(e);
            assetMap_HydraBase.pSample_ButtonClick.Play();
        }
        public override void HandlePreviousPaychart(SlotEvent e)
        {
            base.HandlePreviousPaychart(e);
            assetMap_HydraBase.pSample_ButtonClick.Play();
        }
        public override void HandleNextPaychart(SlotEvent e)
        {
            base.HandleNextPaychart(e);
            assetMap_HydraBase.pSample_ButtonClick.Play();
        }

        public override void InitBonusTriggered()
        {
            base.InitBonusTriggered();
            // Only the free-spins intro rings the alarm bell when its trigger is shown.
            if (this.GetCurrentBonusID() == (int)BonusID.FreeSpinsIntro)
                assetMap_SpiritGuidePanda.pSample_Set3_AlarmBell.Play();
        }

        /// <summary>
        /// Dispatches to the game-specific init for the current bonus ID, if one was registered in
        /// InitPreAssetVariables.
        /// </summary>
        public override void InitBonus()
        {
            base.InitBonus();

            if (this.myBonusInitFunctions[this.GetCurrentBonusID()] != null)
            {
                this.myBonusInitFunctions[this.GetCurrentBonusID()].Invoke();
            }
        }
        public override void RenderBonusRound()
        {
            base.RenderBonusRound();
            RenderGameLayers();
        }
        public override void UpdateBonus()
        {
            base.UpdateBonus();

            // The dummy sprite is updated first so the update functions below see this frame's
            // ActionsComplete state.
            pSprite_Dummy.Update();

            UpdateGameLayers();

            UpdateGameObjects();

            if (this.myBonusUpdateFunctions[this.GetCurrentBonusID()] != null)
            {
                this.myBonusUpdateFunctions[this.GetCurrentBonusID()].Invoke();
            }
        }

        /// <summary>
        /// Hands control straight back to the payout flow.
        /// </summary>
        private void InitDelay()
        {
            this.CheckPayoutStatus();
        }
        protected override void InitDashboard()
        {
            base.InitDashboard();
            // The in-game dashboard comes from the Velranex base map, and only when the shared
            // config flag is on.
            if (HydraReelSlotGame.CONFIG_UsingInGameDashboard)
                pDashboard = assetMap_VelranexBase.CreateDashboard();
        }
        /// <summary>
        /// Timeline from now, t: the transition sound plays at t and the wait loop is queued 1000
        /// ms before that sound ends. The transition starts at t+300, the pick outros, sparkles and
        /// backdrops fade in at t+2300, and the dummy completes at t+3300. Insta-spins queues none
        /// of this.
        /// </summary>
        private void InitFreeSpinsIntro()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();
            int i = 0;

            iSubstate = 0;
            m_pSampleIntro = null;
            if (!bInstaSpinsEnabled)
            {
                //show the pickem sprites, play music, hide the reels
                pSprite_TransToPickem.SetFadeLevel(1);
                pSprite_TransToPickem.SetCurrentTile(0);
                assetMap_SpiritGuidePanda.pSample_SGP_FG_TransToWaitLoop.Play();
                pSprite_TransToPickem.QueuePlaySound(fTime + assetMap_SpiritGuidePanda.pSample_SGP_FG_TransToWaitLoop.GetSampleLength() - 1000f, assetMap_SpiritGuidePanda.pSample_SGP_FG_WaitLoop, true);

                fTime += 300f;
                pSprite_TransToPickem.QueueStartAnimation(fTime);

                fTime += 2000f;
                for (i = 0; i < pSprites_TransToSpins.Length; i++)
                {
                    this.pSprites_TransToSpins[i].SetCurrentTile(0);
                    this.pSprites_TransToSpins[i].QueueFade(fTime, 0, 1, 0);
                }
                this.pSprite_FGSparkles.QueueStartAnimation(fTime);
                this.pSprite_PickemBackground.SetCurrentTile(0);
                this.pSprite_PickemBackground.QueueFade(fTime, 0, 1, 0);

                this.pSprite_ReelPlate2.QueueFade(fTime, 0, 1, 0f);

                fTime += 1000f;
                pSprite_Dummy.QueueDummyAction(fTime, 0f);
            }
        }
        /// <summary>
        /// Drives the intro in steps gated on pSprite_Dummy: enable the pick (0 to 1), wait for
        /// HandlePickemChoice (1, no case), then start free spins (2). Substate 1 has no case, so
        /// it waits until a pick sets 2.
        /// </summary>
        private void UpdateFreeSpinsIntro()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();
            int i = 0;

            if (pSprite_Dummy.ActionsComplete())
            {
                switch (iSubstate)
                {
                    case 0:
                        iSubstate = 1;
                        if (!bInstaSpinsEnabled)
                        {
                            this.pPalette_FreeSpinsPickem.SetActive(true);
                        }
                        else
                        {
                            // Random.Range excludes its upper bound, so a random pick is 0 to 3
                            // for four options.
                            if (iSimStrategey == -1)
                                this.HandleSimulationPick(UnityEngine.Random.Range(0, this.iNumFreeSpinsForPick.Length));
                            else
                                this.HandleSimulationPick(this.iSimStrategey);
                        }
                        break;
                    // Runs once the pick animation has finished: hides every pick outro, switches
                    // to free-spin music and reel plate tile 1, hides the pick-em layers, kills
                    // the sparkles and hands control back.
                    case 2:
                        for (i = 0; i < pSprites_TransToSpins.Length; i++)
                        {
                            this.pSprites_TransToSpins[i].SetFadeLevel(0f);
                        }
                        assetMap_SpiritGuidePanda.pSample_SGP_FG_TouchTransToFGLoop.SetFadeOut(250);
                        this.pSlotCelebrationManager.StartFreeSpinMusic();
                        this.pSprite_ReelPlate.SetCurrentTile(1);
                        this.pSprite_PickemBackground.SetFadeLevel(0);
                        this.pSprite_ReelPlate2.SetFadeLevel(0f);
                        this.pSprite_FGSparkles.QueueKillParticles(fTime);
                        CheckPayoutStatus();
                        break;
                }
            }
        }
        /// <summary>
        /// Stops free-spin music and loops, queues the transition sound now, starts the transition
        /// 350 ms later and holds the dummy for 2000 ms from then. Insta-spins skips all of this.
        /// </summary>
        private void InitFreeSpinsOutro()
        {
            if (!bInstaSpinsEnabled)
            {
                float fTime = PhantomUtil.PhantomGetTimeMS();

                this.pSlotCelebrationManager.StopFreeSpinMusic(250);
                assetMap_SpiritGuidePanda.pSample_SGW_FG_Loop.Stop();
                this.assetMap_SpiritGuidePanda.pSample_SGP_FG_TransOut.Stop();
                pSprite_TransToPickem.QueuePlaySound(fTime, assetMap_SpiritGuidePanda.pSample_SGP_FG_TransOut);

                fTime += 350f;

                pSprite_TransToPickem.QueueStartAnimation(fTime);

                pSprite_Dummy.QueueDummyAction(fTime, 2000f);
            }
        }

        /// <summary>
        /// After the outro's dummy wait, restores reel plate tile 0 and stops the looping free-spin
        /// background.
        /// </summary>
        private void UpdateFreeSpinsOutro()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();

            if (pSprite_Dummy.ActionsComplete())
            {
                pSprite_ReelPlate.SetCurrentTile(0);
                pSprite_FGBackground.QueueStopAnimation(fTime);
                this.CheckPayoutStatus();
            }
        }

        /// <summary>
        /// Adds five spins to the remaining count, so 3 left becomes 8. The intro animation then
        /// plays, the outro fades in as the intro ends, and the outro fades out when its own
        /// duration ends, which is when the dummy completes.
        /// </summary>
        private void InitFreeSpinsRetrigger()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();
            this.m_iNumberOfFreeSpins += 5;
            this.assetMap_SpiritGuidePanda.pSample_Set3_AlarmBell.Play();
            this.pSprite_RetriggerIntro.QueueStartAnimation(fTime);
            this.pSprite_RetriggerIntro.QueueFade(fTime, 0, 1, 0);
            fTime += this.pSprite_RetriggerIntro.GetAnimatingTileMap().GetAnimationDuration();
            this.pSprite_RetriggerOutro.QueueStartAnimation(fTime);
            this.pSprite_RetriggerIntro.QueueFade(fTime, 1, 0, 0);
            this.pSprite_RetriggerOutro.QueueFade(fTime, 0, 1, 0);
            fTime += this.pSprite_RetriggerOutro.GetAnimatingTileMap().GetAnimationDuration();
            this.pSprite_RetriggerOutro.QueueFade(fTime, 1, 0, 0);
            this.pSprite_Dummy.QueueDummyAction(fTime, 0f);
        }
        private void UpdateFreeSpinsRetrigger()
        {
            if (pSprite_Dummy.ActionsComplete())
            {
                this.CheckPayoutStatus();
            }
        }

        /// <summary>
        /// Records every wild, symbols 0 to 4, in visible rows 1 to 4. Rockets are fired toward
        /// existing neighbours: left unless it is reel 0, right unless it is reel 4. Each rocket is
        /// staggered by 25 ms, and the stagger restarts for each reel so reels fire together.
        /// </summary>
        private void InitWildReplication()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();
            float fMaxTime = 0f;
            HydraReelSet myReelSet = this.m_bDoingFreeSpins ? GetFreeReelSet() : GetMainReelSet();
            int i = 0;
            int j = 1;

            //first, perform reel-expansion of normal wilds ONLY
            iSubstate = 0;
            for (i = 0; i < 5; i++)
            {
                fTime = PhantomUtil.PhantomGetTimeMS();
                for (j = 1; j < 5; j++)
                {
                    if (myReelSet.GetSymbolImageIndex(i, j) <= 4)
                    {
                        pList_Wilds.Add(new SlotSymbolPosition(i, j));
                        if ((i > 0))
                        {
                            this.FireRocket(i, j, myReelSet, pSprites_LeftFireworks, fTime);
                            fTime += 25f;
                        }
                        if ((i < 4))
                        {
                            this.FireRocket(i, j, myReelSet, pSprites_RightFireworks, fTime);
                            fTime += 25f;
                        }

                    }
                }
                // Keeps the latest rocket time over all reels. For example, two wilds on reel 2
                // advance that reel's time by 100 ms, and the dummy wait of 400 ms starts from the
                // latest time.
                if (fTime > fMaxTime)
                    fMaxTime = fTime;
            }
            if (!bInstaSpinsEnabled)
            {
                this.assetMap_SpiritGuidePanda.pSample_SGP_FG_WildExpand.Play();
                pSprite_Dummy.QueueDummyAction(fMaxTime, 400f);
            }
        }
        /// <summary>
        /// Steps gated on pSprite_Dummy: 0 turns recorded wilds into symbol 0 and waits 750 ms, 1
        /// spreads them one reel sideways and waits 1000 ms, 2 returns control. Insta-spins queues
        /// no waits.
        /// </summary>
        private void UpdateWildReplication()
        {
            HydraReelSet myReelSet = this.m_bDoingFreeSpins ? GetFreeReelSet() : GetMainReelSet();
            int i;
            float fTime = PhantomUtil.PhantomGetTimeMS();

            if (pSprite_Dummy.ActionsComplete())
            {
                if (iSubstate == 0)
                {
                    for (i = 0; i < pList_Wilds.Size(); i++)
                    {
                        // Turns every recorded wild variant, 1 to 4, into plain symbol 0 before
                        // replication.
                        myReelSet.SetSymbolType(pList_Wilds.At(i).reel, pList_Wilds.At(i).row, 0);
                    }
                    if (!this.bInstaSpinsEnabled)
                        pSprite_Dummy.QueueDummyAction(fTime, 750f);
                    iSubstate = 1;// go to next state
                }
                else if (iSubstate == 1)// do the replication
                {
                    for (i = 0; i < pList_Wilds.Size(); i++)
                    {
                        if (pList_Wilds.At(i).reel > 0)
                        {
                            // A neighbour becomes plain wild 0 unless it is bonus symbol 15 or 16,
                            // which becomes 16 so it stays a bonus. Only wilds recorded at init
                            // spread, so new wilds do not cascade further.
                            if (myReelSet.GetSymbolImageIndex(pList_Wilds.At(i).reel - 1, pList_Wilds.At(i).row) != 15 && myReelSet.GetSymbolImageIndex(pList_Wilds.At(i).reel - 1, pList_Wilds.At(i).row) != 16)
                                myReelSet.SetSymbolType(pList_Wilds.At(i).reel - 1, pList_Wilds.At(i).row, 0);
                            else
                                myReelSet.SetSymbolType(pList_Wilds.At(i).reel - 1, pList_Wilds.At(i).row, 16);
                        }
                        if (pList_Wilds.At(i).reel < 4)
                        {
                            if (myReelSet.GetSymbolImageIndex(pList_Wilds.At(i).reel + 1, pList_Wilds.At(i).row) != 15 && myReelSet.GetSymbolImageIndex(pList_Wilds.At(i).reel + 1, pList_Wilds.At(i).row) != 16)
                                myReelSet.SetSymbolType(pList_Wilds.At(i).reel + 1, pList_Wilds.At(i).row, 0);
                            else
                                myReelSet.SetSymbolType(pList_Wilds.At(i).reel + 1, pList_Wilds.At(i).row, 16);
                        }
                    }
                    // Clearing here stops the next replication round from reusing this spin's
                    // wilds.
                    pList_Wilds.Clear();
                    iSubstate = 2;
                    if (!this.bInstaSpinsEnabled)
                        pSprite_Dummy.QueueDummyAction(fTime, 1000f);
                }
                else
                {
                    this.CheckPayoutStatus();
                }
            }
        }

        /// <summary>
        /// More than two symbol-15s start free spins from the base game or queue a retrigger during
        /// free spins, unless only the base game is being tested. A wild on the active set always
        /// queues wild replication after that.
        /// </summary>
        protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            base.AddPrePayBonusRoundsToQueue(theQueue);
            HydraReelSet myReelSet = this.m_bDoingFreeSpins ? GetFreeReelSet() : GetMainReelSet();
            if (this.FreeSpinsShouldBeStarted() && !this.bTestBaseGameOnly)
            {
                if (!this.m_bDoingFreeSpins)
                {
                    // Reels 1 to 3 are marked as the trigger reels, since the cheat and the reel
                    // strips place the bonus there; SetWinningLinesForBonus and
                    // AnimateBonusSymbolPays only look at marked reels, so they are marked before
                    // AddFreeSpinsBonus builds the bonus lines.
                    this.bReelTriggeredBonus[1] = true;
                    this.bReelTriggeredBonus[2] = true;
                    this.bReelTriggeredBonus[3] = true;

                    AddFreeSpinsBonus(theQueue);
                }
                else
                {
                    AddRetriggerBonus(theQueue);
                }
            }

            if (this.WildLanded(myReelSet))
                AddWildReplicationBonus(theQueue);
        }

        protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            base.AddPostPayBonusRoundsToQueue(theQueue);

            // Queues the outro only when no spins remain, free spins are running and this spin did
            // not retrigger. A retrigger adds spins instead.
            if (this.m_iNumberOfFreeSpins == 0 && this.m_bDoingFreeSpins && !this.FreeSpinsShouldBeStarted())
            {
                this.AddFreeSpinsOutroBonus(theQueue);
            }
        }

        /// <summary>
        /// Wild replication pays nothing itself and shows no payline info. It only rewrites symbols
        /// before the payout.
        /// </summary>
        private void AddWildReplicationBonus(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation bInfo = new BonusInformation();
            bInfo.bHideHUDItems = false;
            bInfo.bNeedsToShowPaylineInfo = false;
            bInfo.eTaskType = BonusRoundTasks.BONUS;
            bInfo.iUniqueID = (int)BonusID.WildReplication;
            bInfo.fTimeToShowTriggered = 0f;
            bInfo.fTimeToTransitionOutOf = 0;
            bInfo.m_bUsePayoutTaskQueue = false;
            AddBonusToQueue(bInfo, theQueue);
        }
        /// <summary>
        /// The retrigger entry is marked as a specific-symbols line but gets no symbol list. Its
        /// effect is the five spins added in InitFreeSpinsRetrigger.
        /// </summary>
        protected void AddRetriggerBonus(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation bInfo = new BonusInformation();
            bInfo.bHideHUDItems = false;
            bInfo.bNeedsToShowPaylineInfo = false;
            bInfo.eTaskType = BonusRoundTasks.BONUS;
            bInfo.iUniqueID = (int)BonusID.FreeSpinsRetrigger;
            bInfo.fTimeToShowTriggered = 0f;
            bInfo.fTimeToTransitionOutOf = 0f;
            bInfo.m_bUsePayoutTaskQueue = false;
            bInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            AddBonusToQueue(bInfo, theQueue);
        }

        /// <summary>
        /// Queues the intro and then the free-spins task, both carrying the bonus-symbol line from
        /// the marked reels. Only the free-spins entry adds that line to reel set 0, because
        /// SetWinningLinesForBonus reads bNeedsToShowPaylineInfo, which must therefore be set
        /// first.
        /// </summary>
        protected void AddFreeSpinsBonus(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation introBonus = new BonusInformation();
            introBonus.bHideHUDItems = false;
            introBonus.bNeedsToShowPaylineInfo = false;
            introBonus.eTaskType = BonusRoundTasks.BONUS;
            introBonus.iUniqueID = (int)BonusID.FreeSpinsIntro;
            // The trigger display holds for 3000 ms, or none with insta-spins.
            introBonus.fTimeToShowTriggered = this.bInstaSpinsEnabled ? 0f : 3000f;
            introBonus.fTimeToTransitionOutOf = 0f;
            introBonus.m_bUsePayoutTaskQueue = false;
            introBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            this.SetWinningLinesForBonus(introBonus, 0);

            BonusInformation freeSpins = new BonusInformation();
            freeSpins.bHideHUDItems = false;
            freeSpins.bNeedsToShowPaylineInfo = true;
            freeSpins.eTaskType = BonusRoundTasks.FREE_SPINS;
            freeSpins.iUniqueID = 0;
            freeSpins.fTimeToShowTriggered = 0f;
            freeSpins.fTimeToTransitionOutOf = 0f;
            freeSpins.m_bUsePayoutTaskQueue = true;
            freeSpins.iFreeSpinCount = 1;	//will change once the pickem is chosen.......
            freeSpins.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            this.SetWinningLinesForBonus(freeSpins, 0);
            // Kept so the pick handlers can replace the placeholder spin count of 1 after the
            // entry is queued.
            this.bInfo_FreeSpins = freeSpins;

            AddBonusToQueue(introBonus, theQueue);
            AddBonusToQueue(freeSpins, theQueue);
        }

        private void AddFreeSpinsOutroBonus(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation fOutro = new BonusInformation();
            fOutro.bHideHUDItems = false;
            fOutro.bNeedsToShowPaylineInfo = false;
            fOutro.eTaskType = BonusRoundTasks.BONUS;
            fOutro.iUniqueID = (int)BonusID.FreeSpinsOutro;
            fOutro.fTimeToShowTriggered = 0f;
            // The outro's transition-out holds for 1000 ms, or none with insta-spins.
            fOutro.fTimeToTransitionOutOf = this.bInstaSpinsEnabled ? 0f : 1000f;
            fOutro.m_bUsePayoutTaskQueue = false;
            fOutro.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

            AddBonusToQueue(fOutro, theQueue);
        }

        /// <summary>
        /// Restarts one reel's pay animation at a cell. It fades in over 500 ms, starts, and fades
        /// out over 500 ms beginning 1000 ms later. Each particle sprite is killed and restarted.
        /// </summary>
        private void PlayPayAnimation(PhantomSprite[] pSprites_ToPlay, PhantomSprite[][] pSprites_Particles, int iReel, int iRow, HydraReelSet pSet)
        {
            int i = 0;
            float fTime = PhantomUtil.PhantomGetTimeMS();

            pSprites_ToPlay[iReel].SetCurrentTile(0);
            pSprites_ToPlay[iReel].SetFadeLevel(0f);
            pSprites_ToPlay[iReel].QueueFade(fTime, 0, 1, 500f);

            pSprites_ToPlay[iReel].SetMidPosition(pSet.GetSymbolMidPosition(iReel, iRow));
            pSprites_ToPlay[iReel].QueueStartAnimation(fTime);
            pSprites_ToPlay[iReel].QueueFade(fTime + 1000f, 1, 0, 500f);

            //go through each particle and start those
            for (i = 0; i < pSprites_Particles[iReel].Length; i++)
            {
                pSprites_Particles[iReel][i].QueueKillParticles(fTime);
                pSprites_Particles[iReel][i].QueueStartAnimation(fTime);
                pSprites_Particles[iReel][i].SetFadeLevel(1f);
                // The particles are staggered 250 ms apart, so the third particle starts 500 ms
                // after the first.
                fTime += 250f;
            }
        }

        /// <summary>
        /// Builds one line from every bonus symbol, 15 or 16, in visible rows 1 to n of the marked
        /// reels on the given set. With bonuses on reels 1, 2 and 3, the count is 3 and the line's
        /// winning symbol is the last one found.
        /// </summary>
        protected void SetWinningLinesForBonus(BonusInformation pBonusInfo, int iSetIDToQuery)
        {
            PhantomArrayList<HydraSymbol> syms = new PhantomArrayList<HydraSymbol>();
            HydraSymbol myHSymbol = null;
            int i;

            int iSetID = iSetIDToQuery;
            int j;
            int iNumRows;
            WinningLineInfo whole = new WinningLineInfo();

            whole.winningLineType = pBonusInfo.line.winningLineType;
            for (i = 0; i < this.pListReelSets.At(iSetID).GetNumberOfReels(); i++)
            {
                if (this.bReelTriggeredBonus[i])
                {
                    iNumRows = this.pListReelSets.At(iSetID).GetNumberOfVisibleRowsForReel(i);
                    for (j = 1; j < iNumRows + 1; j++)
                    {
                        myHSymbol = this.pListReelSets.At(iSetID).GetHydraSymbolImage(i, j);
                        if (myHSymbol.IsBonusSymbol())
                        {
                            whole.AddSymbolOfInterest(i, j);
                            whole.SetWinningHydraSymbol(myHSymbol);
                            syms.Add(myHSymbol);
                        }
                    }
                }

            }
            whole.winningSymbolCount = syms.Size();
            whole.SetSymbolsInPayline(syms);
            whole.payboxColor = GetColorForBonusPaybox();

            if (pBonusInfo.bNeedsToShowPaylineInfo)
                this.pListReelSets.At(iSetID).AddWinningLine(whole);

            // Replaces the entry's line but keeps its line type, copied at the start.
            pBonusInfo.line = whole;
        }
        /// <summary>
        /// Payboxes for bonus lines use a fixed opaque dark red.
        /// </summary>
        protected PhantomColor GetColorForBonusPaybox()
        {
            return new PhantomColor(.5f, 0f, 0f, 1f);
        }

        /// <summary>
        /// Handles a pick: locks the buttons, shows only the chosen multiplier and outro, and fades
        /// out the others over 500 ms. The transition replays at +2500 ms, the dummy completes at
        /// +4500 ms, and the spin count and multiplier are stored for intro substate 2.
        /// </summary>
        private void HandlePickemChoice(ButtonEvent e)
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();
            int i = 0;

            this.pPalette_FreeSpinsPickem.SetActive(false);
            assetMap_SpiritGuidePanda.pSample_SGP_FG_TouchTransToFGLoop.Play();
            // Clearing the queue also drops the wait-loop sound scheduled in InitFreeSpinsIntro,
            // in case it has not started yet.
            this.pSprite_TransToPickem.ClearActionsQueue();
            this.assetMap_SpiritGuidePanda.pSample_SGP_FG_WaitLoop.Stop();
            this.pSprites_CurrentFSMultiplierValues[e.eventID].SetFadeLevel(1f);
            for (i = 0; i < pSprites_TransToSpins.Length; i++)
            {
                if (i != e.eventID)
                {
                    this.pSprites_TransToSpins[i].QueueFade(fTime, 1f, 0, 500f);
                    this.pSprites_CurrentFSMultiplierValues[i].SetFadeLevel(0f);
                }
            }
            pSprite_PickemBackground.QueueStartAnimation(fTime);
            pSprites_TransToSpins[e.eventID].QueueStartAnimation(fTime);

            fTime += 2500f;
            this.pSprite_TransToPickem.SetCurrentTile(0);
            this.pSprite_TransToPickem.SetFadeLevel(1f);
            this.pSprite_TransToPickem.QueueStartAnimation(fTime);

            fTime += 2000f;
            this.pSprite_Dummy.QueueDummyAction(fTime, 0f);

            this.bInfo_FreeSpins.iFreeSpinCount = this.iNumFreeSpinsForPick[e.eventID];
            iMultiplier = this.iMultiplierForPick[e.eventID];
            iSubstate = 2;
        }
        /// <summary>
        /// Cancels every queued wild pay action, stops the animations and hides both the sprites
        /// and their particles.
        /// </summary>
        private void ResetAllPayAnimations()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();
            int i = 0;
            int j = 0;
            for (i = 0; i < this.pSprites_WildAnims.Length; i++)
            {
                this.pSprites_WildAnims[i].ClearActionsQueue();
                this.pSprites_WildAnims[i].QueueStopAnimation(fTime);
                this.pSprites_WildAnims[i].SetFadeLevel(0);
                for (j = 0; j < this.pSprites_WildAnimParticles[i].Length; j++)
                {
                    this.pSprites_WildAnimParticles[i][j].QueueKillParticles(fTime);
                    this.pSprites_WildAnimParticles[i][j].SetFadeLevel(0);
                }
            }
        }

        /// <summary>
        /// For each marked reel holding symbol 15, starts that symbol's animation on the row
        /// GetSymbolRowOnReel reports, on the active set.
        /// </summary>
        private void AnimateBonusSymbolPays()
        {
            HydraReelSet myReelSet = this.m_bDoingFreeSpins ? GetFreeReelSet() : GetMainReelSet();

            int i;
            for (i = 0; i < 5; i++)
            {
                if (this.bReelTriggeredBonus[i])
                {
                    if (myReelSet.GetNumberOfSymbolsOnReel(i, 15) > 0)
                    {
                        myReelSet.GetReel(i).GetReelSymbol(myReelSet.GetSymbolRowOnReel(i, 15)).StartAnimation(WinningLineTypes.NORMAL_PAYLINE);
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing in insta-spins. The cell's flash is restarted only when it is idle, so when
        /// a middle-reel wild fires a left and then a right rocket 25 ms apart, the flash starts
        /// once.
        /// </summary>
        private void FireRocket(int iReel, int iRow, HydraReelSet pSet, PhantomSprite[][] pSprites_Rockets, float fTime)
        {
            if (!this.bInstaSpinsEnabled)
            {
                pSprites_Rockets[iReel][iRow].SetMidPosition(pSet.GetSymbolMidPosition(iReel, iRow));
                pSprites_Rockets[iReel][iRow].QueueStartAnimation(fTime);
                if (this.pSprites_FireworkFlash[iReel][iRow].ActionsComplete())
                {
                    pSprites_FireworkFlash[iReel][iRow].SetMidPosition(pSet.GetSymbolMidPosition(iReel, iRow));
                    pSprites_FireworkFlash[iReel][iRow].QueueStartAnimation(fTime);
                }
            }
        }

        /// <summary>
        /// True when any of symbols 0 to 4 appears on the set; the loop index is used as the symbol
        /// ID.
        /// </summary>
        private bool WildLanded(HydraReelSet pSet)
        {
            int i = 0;
            bool bRet = false;
            for (i = 0; i <= 4; i++)
            {
                if (pSet.GetTotalNumberOfSymbolsOnReels(i, false) > 0)
                    bRet = true;
            }
            return bRet;
        }

        /// <summary>
        /// Counts only symbol 15, not 16, on whichever set is active. Three or more start the
        /// feature.
        /// </summary>
        private bool FreeSpinsShouldBeStarted()
        {
            if (this.m_bDoingFreeSpins)
            {
                return this.GetFreeReelSet().GetTotalNumberOfSymbolsOnReels(15, false) > 2;
            }
            else
            {
                return (this.GetMainReelSet().GetTotalNumberOfSymbolsOnReels(15, false) > 2);
            }
        }

        /// <summary>
        /// Fades from the current level to 0 over 250 ms, then hides the sprite and sets its fade
        /// back to 1 at the same moment, so it shows fully when it is next made visible.
        /// </summary>
        private void FadeOutSprite(float fTime, PhantomSprite pSprite_ToFade)
        {
            pSprite_ToFade.QueueFadeFromCurrent(fTime, 0f, 250f);
            pSprite_ToFade.QueueVisible(fTime + 250f, false);
            pSprite_ToFade.QueueFade(fTime + 250f, 0, 1, 0);
        }

        private HydraReelSet GetMainReelSet()
        {
            return this.pListReelSets.At(0);
        }

        private HydraReelSet GetFreeReelSet()
        {
            return this.pListReelSets.At(1);
        }

        /// <summary>
        /// Midpoint of the row holding iSym on the reel, shifted by the reel's current y offset so
        /// a sprite tracks the symbol while the reel moves.
        /// </summary>
        private PhantomPoint GetRealPositionForSymbolOnReel(int reel, int iSym, HydraReelSet pSet)
        {
            return pSet.GetSymbolMidPosition(reel, pSet.GetSymbolRowOnReel(reel, iSym)).Add(new PhantomPoint(0f, pSet.GetReel(reel).fCurrentYOffset));
        }

        /// <summary>
        /// Draws one sprite per reel. While a sprite still has queued actions and bLandingSym is
        /// set, it is moved to follow its symbol.
        /// </summary>
        private void RenderReelSpecificSprite(PhantomSprite[] pSprites_ReelSpecificSprite, int iSym, HydraReelSet pSet, bool bLandingSym)
        {
            int i;
            for (i = 0; i < 5; i++)
            {
                if (!pSprites_ReelSpecificSprite[i].ActionsComplete() && bLandingSym)
                {
                    pSprites_ReelSpecificSprite[i].SetMidPosition(GetRealPositionForSymbolOnReel(i, iSym, pSet));
                }
                pSprites_ReelSpecificSprite[i].Draw();
            }
        }

        /// <summary>
        /// Fills the pick arrays from the model in reverse: scenario 3 goes to pick 0 and scenario
        /// 0 to pick 3. Any slot the loop fails to write keeps the -1 marker.
        /// </summary>
        private void InitFreeSpinScenarioArrays()
        {
            int i = 0;
            this.iNumFreeSpinsForPick = new int[] { -1, -1, -1, -1 };
            this.iMultiplierForPick = new int[] { -1, -1, -1, -1 };

            for (i = 3; i >= 0; i--)
            {
                System.Collections.Generic.List<int> scen = (this.mathModel as SpiritGuidePandaMathModel).GetNumberOfFreeSpinsToAward(i);
                this.iNumFreeSpinsForPick[3 - i] = scen[0];
                this.iMultiplierForPick[3 - i] = scen[1];
            }
        }

        public override bool DoesScatterIncludeFeatureBet()
        {
            // Tells the base game that scatter wins take the feature bet into account.
            return true;
        }
        /// <summary>
        /// Restarts the free-spin background whenever it finishes, so it loops only while free
        /// spins run. Every reel-plate sprite is updated each frame.
        /// </summary>
        public override void UpdateReelPlateLayer()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();

            int i = 0;

            if (this.pSprite_FGBackground.ActionsComplete() && this.m_bDoingFreeSpins)
            {
                this.pSprite_FGBackground.QueueStartAnimation(fTime);
            }

            pSprite_ReelPlateBack.Update();
            this.pSprite_ReelsActive.Update();
            this.pSprite_CurrentFSMultiplier.Update();
            for (i = 0; i < pSprites_CurrentFSMultiplierValues.Length; i++)
            {
                this.pSprites_CurrentFSMultiplierValues[i].Update();
            }
            this.pSprite_Play50Lines.Update();
            pSprite_FGBackground.Update();
            pSprite_ReelPlate.Update();
        }
        /// <summary>
        /// Draws back to front: backdrop, free-spin background, then the free-spin labels or the
        /// base-game label, and the reel plate last on top.
        /// </summary>
        public override void RenderReelPlateLayer()
        {
            int i = 0;

            this.pSprite_ReelPlateBack.Draw();
            this.pSprite_FGBackground.Draw();
            if (this.m_bDoingFreeSpins)
            {
                pSprite_ReelsActive.Draw();
                pSprite_CurrentFSMultiplier.Draw();
                for (i = 0; i < pSprites_CurrentFSMultiplierValues.Length; i++)
                {
                    this.pSprites_CurrentFSMultiplierValues[i].Draw();
                }
            }
            else
                pSprite_Play50Lines.Draw();
            pSprite_ReelPlate.Draw();
        }
        public override void RenderSymbolOverlayLayer()
        {
            base.RenderSymbolOverlayLayer();
            int i = 0;
            int j = 0;

            //then draw the wild animations
            for (i = 0; i < 5; i++)
            {
                DrawUtils.SetClipRect(this.GetMainReelSet().GetClipRect());	//or free reelset, doesn't matter
                pSprites_WildAnims[i].Draw();
                DrawUtils.UnSetClipRect();
            }

            //bonus landings.......
            DrawUtils.SetClipRect(this.GetMainReelSet().GetClipRect());
            // Bonus glows are clipped to the reel area and follow the active set's symbol 15.
            RenderReelSpecificSprite(this.pSprites_BonusLanding, 15, this.m_bDoingFreeSpins ? GetFreeReelSet() : GetMainReelSet(), true);
            DrawUtils.UnSetClipRect();
            // The frame is drawn over wild and bonus effects but under the fireworks.
            this.pSprite_ReelFrame.Draw();
            //fireworks draw
            for (j = 0; j < 5; j++)
            {
                for (i = 1; i < 5; i++)
                {
                    // Flashes draw unclipped, while left and right rockets are clipped to the
                    // cell's widened rect.
                    pSprites_FireworkFlash[j][i].Draw();
                    DrawUtils.SetClipRect(this.pRects_Clip[j][i]);
                    this.pSprites_LeftFireworks[j][i].Draw();
                    this.pSprites_RightFireworks[j][i].Draw();
                    DrawUtils.UnSetClipRect();
                }
            }
        }
        /// <summary>
        /// Updates the same sprites the symbol overlay draws. Fireworks exist only for rows 1 to 4,
        /// so the inner loop skips row 0.
        /// </summary>
        public override void UpdateSymbolOverlayLayer()
        {
            //stuff on top of the symbols, like the glow effect or the wild fire animations

            base.UpdateSymbolOverlayLayer();
            int i = 0;
            int j = 0;
            this.pSprite_ReelFrame.Update();
            for (j = 0; j < 5; j++)
            {
                for (i = 1; i < 5; i++)
                {
                    this.pSprites_FireworkFlash[j][i].Update();
                    pSprites_LeftFireworks[j][i].Update();
                    pSprites_RightFireworks[j][i].Update();

                }
                this.pSprites_WildAnims[j].Update();
                pSprites_BonusLanding[j].Update();
            }
        }
        public override void UpdateGameOverlayLayer()
        {
            //stuff on toop of the reelplates, which includes buttons and win sprites
            base.UpdateGameOverlayLayer();
            int i = 0;
            // Update order matches RenderGameOverlay, keeping the pick-em buttons and transitions
            // advancing even outside bonus rounds.
            pSprite_RetriggerIntro.Update();
            pSprite_RetriggerOutro.Update();
            pSprite_BigWinAnticipation.Update();
            this.pPalette_FreeSpinsPickem.Update();
            this.pSprite_PickemBackground.Update();
            this.pSprite_ReelPlate2.Update();
            pSprite_TransToPickem.Update();
            pSprite_FGSparkles.Update();
            for (i = 0; i < pSprites_TransToSpins.Length; i++)
            {
                this.pSprites_TransToSpins[i].Update();
            }

        }
        /// <summary>
        /// Draw order sets layering: retrigger and anticipation lowest, then buttons, pick-em
        /// backdrop, reel plate 2, sparkles and pick outros, with the pick-em transition on top of
        /// everything.
        /// </summary>
        public override void RenderGameOverlay()
        {
            //stuf on top of the game overlay layer, which includes buttons and win sprites
            base.RenderGameOverlay();

            int i = 0;

            pSprite_RetriggerIntro.Draw();
            pSprite_RetriggerOutro.Draw();
            pSprite_BigWinAnticipation.Draw();
            pPalette_FreeSpinsPickem.Draw(null);
            this.pSprite_PickemBackground.Draw();
            this.pSprite_ReelPlate2.Draw();
            pSprite_FGSparkles.Draw();
            for (i = 0; i < pSprites_TransToSpins.Length; i++)
            {
                this.pSprites_TransToSpins[i].Draw();
            }
            pSprite_TransToPickem.Draw();

        }
    }
}
