/*
 * Runs one 40-line slot game on top of HydraReelSlotGame: it builds reel sets 0 (base) and 1 (free
 * spins), each of five 4-row reels, from the ShadowPrincess asset map and math model, and swaps
 * which one is active when free spins start and end. As each reel lands, HandleReelLandedEvent
 * counts bonus symbols on consecutive reels from the second one on, plays hit effects and slows
 * the next reel for anticipation. After the spin, the pre-pay and post-pay queue builders pick
 * bonus rounds: a mystery wild reveal, the free-spin entry sequence, a retrigger, or the closing
 * tally. InitBonus starts each round's visuals and loads the shared DummyTimer, and UpdateBonus
 * polls that timer and calls CheckPayoutStatus once its actions finish. Cheat window buttons flip
 * flags that SetAllReelsToSpin and the queue builders read.
 */
using RENNOTIA.Foundation.Slot.Hydra.Velranex;
using System.Diagnostics;
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.ShadowPrincess
{
    public class ShadowPrincessSlotGame : HydraReelSlotGame
    {

        /// <summary>
        /// Delay passed to StopReel for the next reel whenever a reel lands and no skill stop is
        /// running; a skill stop uses 5 instead.
        /// </summary>
        private const float _REEL_STOP_TIME = 150f;
        private const float _SHORT_DURATION = 125f;
        private const float _TRANS_IN_GLOW_START_TIME = 3666.6667f;
        private const float _TRANS_IN_GLOW_DURATION = 1133.3334f;
        /// <summary>
        /// Used by the tally round: the reel plates start fading back to the base plate this many
        /// ms after the tally begins, over _TRANS_OUT_GLOW_DURATION, and the main candle flame
        /// restarts once that fade ends.
        /// </summary>
        private const float _TRANS_OUT_GLOW_START_TIME = 4700f;
        private const float _TRANS_OUT_GLOW_DURATION = 1566.6666f;
        private const float _SPIN_SPEED_MULTIPLIER = 0.87f;
        /// <summary>
        /// Default first spin duration set at the start of every spin; a mystery reveal during the
        /// spin adds the reveal's length to it, and the arrow round uses it as its show time.
        /// </summary>
        private const float _FIRST_REEL_SPIN_DURATION_NORMAL = 750f;
        private ShadowPrincessAssetMap assetMap_ShadowPrincess;
        public HydraVelranexAssetMap assetMap_VelranexBase;
        private HydraSymbol[] pSymbols_MainSymbols;
        /// <summary>
        /// Built in InitPostAssetVariables; runs the reveal animation, keeps the wild overlays and
        /// is updated and drawn every frame by UpdateGame and RenderGameOverlay.
        /// </summary>
        private ShadowPrincessMysteryFeature mysteryFeature_BonusHelper;
        /// <summary>
        /// Cells the math model picked for the mystery reveal this spin, or null when no reveal is
        /// due; UpdateBonus turns each of them into a wild when the mystery round ends.
        /// </summary>
        private SlotSymbolPosition[] mysteryFeature_RevealPositions;
        /// <summary>
        /// Set when the reveal ran during the spin; while set, skill stops are refused, landed
        /// bonus symbols are offered to the overlay helper, and the mystery round skips its own
        /// animation. Cleared when the mystery round finishes.
        /// </summary>
        private bool mysteryFeature_HappenedDuringSpin;
        /// <summary>
        /// Debug flags and the cheat window button indexes used to recolour their buttons; the
        /// flags are read by SetAllReelsToSpin and AddPrePayBonusRoundsToQueue.
        /// </summary>
        private bool cheat_MysteryFeature;
        private int cheat_MysteryFeatureIndex;
        private bool cheat_MysterFeatureHappensDuringSpin;
        private int cheat_MysteryFeatureHappensDuringSpinIndex;
        /// <summary>
        /// The four arrays each hold three sprites, one per bonus symbol, indexed by landing order
        /// (first bonus symbol found is index 0) rather than by reel.
        /// </summary>
        private PhantomSprite[] pSprites_BonusHits;
        private PhantomSprite[] pSprites_BonusPayline;
        private PhantomSprite[] pSprites_BonusTriggers;
        private PhantomSprite[] pSprites_BonusGlow;
        private PhantomSprite pSprite_BonusAnticipate;
        private PhantomSprite pSprite_ReTrigger;
        private PhantomSprite pSprite_TransInStart;
        private PhantomSprite pSprite_TransInEnd;
        private PhantomSprite pSprite_Tally;
        private PhantomSprite pSprite_TallyText;
        private PhantomSprite pSprite_CandleFlameMain;
        private PhantomSprite pSprite_CandleTransition;
        private PhantomSprite pSprite_CandleSmoke;
        private bool cheat_transparentWildOverlays;
        private int cheat_WildOverlayIndex;
        /// <summary>
        /// Starts true; while false, a spin with three or more bonus reels queues neither the
        /// free-spin entry nor a retrigger.
        /// </summary>
        private bool cheat_freeSpinsEnabled = true;
        private int cheat_freeSpinsEnabledIndex;
        /// <summary>
        /// Filled in the arrow round from the hit sprites' positions so the trigger particles play
        /// where the bonus symbols landed.
        /// </summary>
        private PhantomPoint[] pPoints_BonusLocations = new PhantomPoint[3];
        /// <summary>
        /// Set when a retrigger round is queued this spin; it stops the tally from being queued on
        /// a spin that added more free games. Reset at the start of each spin.
        /// </summary>
        private bool freeSpins_IsRetriggred;
        /// <summary>
        /// Number of bonus symbols counted so far this spin by HandleReelLandedEvent, on
        /// consecutive reels from the second reel on; reset to 0 in ResetSpinBasedVariables.
        /// </summary>
        private int bonus_SymbolCount;
        private PhantomRect pRect_ReelClipRect;
        private delegate void SetupSymbolDelegate(int symbolID, int symbolRank);
        /// <summary>
        /// Never drawn; its action queue is used purely as a timer. Bonus rounds queue dummy
        /// actions on it, and UpdateBonus waits for ActionsComplete before moving on.
        /// </summary>
        private PhantomSprite DummyTimer = new PhantomSprite();
        /// <summary>
        /// These two sprites are never drawn; their render transforms drive the symbols of reel set
        /// 0 and reel set 1, and the mystery reveal gets the matching one through
        /// GetAppropriateReelSetController.
        /// </summary>
        private PhantomSprite pSprite_MainReelController = new PhantomSprite();
        private PhantomSprite pSprite_FreeReelController = new PhantomSprite();

        private static HydraReelSet.DelegateGetMultiplierForPayout pd;

        protected RenderTransform rt_ControlSprite = new RenderTransform();

        public ShadowPrincessSlotGame()
            : base()
        {

        }

        public override string GetSlotName()
        {
            return "ShadowPrincess";
        }

        /// <summary>
        /// Both maps load from the same atlas and are registered with the manager;
        /// assetMap_VelranexBase supplies the celebration coin particles, everything else comes
        /// from assetMap_ShadowPrincess.
        /// </summary>
        protected override void InitializeAssetMaps()
        {
            base.InitializeAssetMaps();

            assetMap_ShadowPrincess = new ShadowPrincessAssetMap(this.atlas);
            assetMap_VelranexBase = new HydraVelranexAssetMap(this.atlas);

            assetMapManager.Add(assetMap_ShadowPrincess);
            assetMapManager.Add(assetMap_VelranexBase);
        }

        public override void InitPreAssetVariables()
        {
            // Runs before assets load: 40 paylines, all 40 bet, feature bet of 10 and the
            // configured default bet per line.
            base.InitPreAssetVariables();

            m_iNumberOfPaylines = 40;
            m_iPaylinesBetCount = 40;

            m_iFeatureBet = 10;
            m_iBetPerLine = CONFIG_defaultBetPerLine;
        }

        public override bool DoesScatterIncludeFeatureBet()
        {
            return true;
        }

        protected override void InitBaseGameCoords()
        {
            base.InitBaseGameCoords();
            // Replaces the first base coordinate with rect 5 from this game's coordinate file; the
            // same loader gives rect 6 for the reel clip, 7 to 11 for the five reels, 12 for
            // symbol size and 13 for the tally text.
            this.pList_HydraBaseCoords[0] = this.assetMap_ShadowPrincess.coordLoader.GetRect(5);
        }

        protected override void InitCoords()
        {
            base.InitCoords();
            pRect_ReelClipRect = assetMap_ShadowPrincess.coordLoader.GetRect(6);
        }

        public override void InitPaycharts()
        {
            base.InitPaycharts();
            this.assetMap_ShadowPrincess.SetupHelpPages(this.m_pPaychartObject);
        }

        public override void InitInfotexts()
        {
            base.InitInfotexts();
        }

        /// <summary>
        /// The base plate and free-spin plate textures are swapped in TransitionReelPlates by
        /// fading one up and the other down.
        /// </summary>
        public override void InitPhantomTextures()
        {
            this.reelPlateDrawable = this.assetMap_ShadowPrincess.pTexture_Background;
            this.freeSpinReelPlateDrawable = this.assetMap_ShadowPrincess.pTexture_FSBackground;
        }

        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();

            // Every sprite made here is centred on midpoint 5; the candle flame is created fully
            // visible and starts at once, so it burns from the first frame of the base game.
            pSprite_CandleFlameMain = CreatePhantomSpriteFromParticleSystem(this.assetMap_ShadowPrincess.pSystem_ReelPlateCandleFlame, 5, 1);
            pSprite_CandleFlameMain.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());

            // The four animation sprites start at fade 0 and are made visible only by the bonus
            // round that plays them.
            pSprite_TransInStart = CreatePhantomSpriteFromAnim(this.assetMap_ShadowPrincess.aeComp_YouTriggeredFreeGamesStart, 5);
            pSprite_TransInEnd = CreatePhantomSpriteFromAnim(this.assetMap_ShadowPrincess.aeComp_YouTriggeredFreeGamesEnd, 5);
            pSprite_ReTrigger = CreatePhantomSpriteFromAnim(this.assetMap_ShadowPrincess.aeComp_MoreFreeGames, 5);
            pSprite_Tally = CreatePhantomSpriteFromAnim(this.assetMap_ShadowPrincess.aeComp_CongratsYouWon, 5);

            pSprite_TallyText = new PhantomSprite();
            // The placeholder text is replaced by the real amount in the tally round; putting this
            // sprite in layer 4 of the CongratsYouWon animation makes the amount render inside
            // that animation.
            pSprite_TallyText.CreateFromText("$0.0", assetMap_ShadowPrincess.pFont_FGBonusWinTally);
            pSprite_TallyText.SetMidPosition(assetMap_ShadowPrincess.coordLoader.GetMidPoint(13));
            pSprite_TallyText.SetDrawWithinWidth(assetMap_ShadowPrincess.coordLoader.GetRect(13).w);
            assetMap_ShadowPrincess.aeComp_CongratsYouWon.ReplaceLayerWithPhantomSprite(4, pSprite_TallyText, false);


            this.pSprite_CandleTransition = CreatePhantomSpriteFromParticleSystem(this.assetMap_ShadowPrincess.pSystem_CandleFlameTransition, 5, 1);
            this.pSprite_CandleSmoke = CreatePhantomSpriteFromParticleSystem(assetMap_ShadowPrincess.pSystem_ReelPlateSmoke, 5, 1);

            pSprite_BonusAnticipate = CreatePhantomSpriteFromParticleSystem(this.assetMap_ShadowPrincess.pSystem_ReelAntic, 10, 1);
            // Keeps the midpoint's x but moves the anticipation effect to y 0.5.
            pSprite_BonusAnticipate.SetMidPositionXY(pSprite_BonusAnticipate.GetMidPosition().x, .5f);

        }

        /// <summary>
        /// Makes three sets of hit particles, paused payline glows, trigger particles and full-reel
        /// glows. The payline and glow textures start at fade 0 so nothing shows until a bonus
        /// symbol lands or the base set is restored.
        /// </summary>
        private void InitBonusSymbomAnims()
        {
            this.pSprites_BonusHits = new PhantomSprite[3];
            this.pSprites_BonusPayline = new PhantomSprite[3];
            this.pSprites_BonusTriggers = new PhantomSprite[3];
            this.pSprites_BonusGlow = new PhantomSprite[3];
            for (int i = 0; i < 3; i++)
            {
                pSprites_BonusHits[i] = new PhantomSprite();
                pSprites_BonusHits[i].CreateFromParticleSystem(assetMap_ShadowPrincess.pSystems_FreeGameHit[i]);

                pSprites_BonusPayline[i] = new PhantomSprite();
                pSprites_BonusPayline[i].CreateFromPhantomTexture(assetMap_ShadowPrincess.pTexture_TriggerGlowPaused);
                pSprites_BonusPayline[i].SetFadeLevel(0);

                pSprites_BonusTriggers[i] = new PhantomSprite();
                pSprites_BonusTriggers[i].CreateFromParticleSystem(assetMap_ShadowPrincess.pSystems_FreeGameTrigger[i]);

                pSprites_BonusGlow[i] = new PhantomSprite();
                pSprites_BonusGlow[i].CreateFromPhantomTexture(this.assetMap_ShadowPrincess.pTexture_TriggerFullReelGlow);
                pSprites_BonusGlow[i].SetFadeLevel(0);
            }
        }

        /// <summary>
        /// Both helpers build a sprite, centre it on a midpoint from this game's coordinate file
        /// and set its fade, which defaults to 0 (hidden).
        /// </summary>
        public PhantomSprite CreatePhantomSpriteFromParticleSystem(NewPhantomParticleSystem pSystem, int coord, float fadeLevel = 0)
        {
            PhantomSprite pSprite = new PhantomSprite();
            pSprite.CreateFromParticleSystem(pSystem);
            pSprite.SetMidPosition(assetMap_ShadowPrincess.coordLoader.GetMidPoint(coord));
            pSprite.SetFadeLevel(fadeLevel);
            return pSprite;
        }
        public PhantomSprite CreatePhantomSpriteFromAnim(AnimatingTileMap pComp, int coord, float fadeLevel = 0)
        {
            PhantomSprite pSprite = new PhantomSprite();
            pSprite.CreateFromAnimatingTileMap(pComp);
            pSprite.SetMidPosition(assetMap_ShadowPrincess.coordLoader.GetMidPoint(coord));
            pSprite.SetFadeLevel(fadeLevel);
            return pSprite;
        }

        public override void InitCelebrations()
        {
            // Builds the celebration manager with base and free-spin music samples, countup limits
            // and coin particle levels, then installs it as pSlotCelebrationManager.
            ShadowPrincessCelebrations pNewSCM = new ShadowPrincessCelebrations(true);

            pNewSCM.InitBaseSamples(assetMap_ShadowPrincess.pSample_SPF_CR, null);

            pNewSCM.InitFreeSpinSamples(this.assetMap_ShadowPrincess.pSample_SPF_FG_Loop,
                assetMap_ShadowPrincess.pSample_SPF_FG_Credit_Sync,
                assetMap_ShadowPrincess.pSample_SPF_FG_Credit_Stop);

            pNewSCM.SetFreeSpinMusicFadeInDuration(_SHORT_DURATION);

            // Win limits scale with the payline count; with 40 lines they are 0, 80, 240, 1000 and
            // 4000, paired in order with the countup durations below (1000 ms up to 66218 ms).
            int[] iWinLimits = { 0 * m_iNumberOfPaylines, 2 * m_iNumberOfPaylines, 6 * m_iNumberOfPaylines, 25 * m_iNumberOfPaylines, 100 * m_iNumberOfPaylines };
            float[] fMaxCountupAnimDurations = { 1000, 1500, 5641, 14111, 66218 };

            pNewSCM.SetPlayTrailingAudioForBangups(true);
            pNewSCM.SetWinAmountsAndCountupDurations(iWinLimits, fMaxCountupAnimDurations);
            pNewSCM.SetThreshold(0, 0.00000000000000000001f);
            pNewSCM.SetThreshold(1, 10);
            pNewSCM.SetThreshold(2, 25);
            pNewSCM.SetThreshold(3, 100);
            pNewSCM.SetThreshold(4, 3.402823e+31f);

            // The plain coin system is used for levels 1 and 2 and the coin-and-gem system for
            // level 3; each loops with a 2500 ms delay and its matching sample.
            pNewSCM.AddMainParticleSystem(assetMap_VelranexBase.pParticle_GlowCoins, 1);
            pNewSCM.AddMainParticleSystem(assetMap_VelranexBase.pParticle_GlowCoins, 2);
            pNewSCM.AddMainParticleSystem(assetMap_VelranexBase.pParticle_GlowCoinsAndGems, 3);

            pNewSCM.SetMainAreaParticleSystemToLoopWithDelay(1, true, 2500, this.assetMap_ShadowPrincess.pSample_Set3_Coins);
            pNewSCM.SetMainAreaParticleSystemToLoopWithDelay(2, true, 2500, this.assetMap_ShadowPrincess.pSample_Set3_Coins);
            pNewSCM.SetMainAreaParticleSystemToLoopWithDelay(3, true, 2500, this.assetMap_ShadowPrincess.pSample_Set3_CoinsAndGems);

            pNewSCM.assetMap = assetMap_ShadowPrincess;
            this.pSlotCelebrationManager = pNewSCM;
        }

        public override void InitMathModel()
        {
            // Must run before InitSymbolLists, which reads each symbol's pays from this model, and
            // before InitReelSets, which reads the reel strip weights.
            this.mathModel = new ShadowPrincessMathModel();
            this.mathModel.SetMathLoader(assetMap_ShadowPrincess.mathLoader);
            this.mathModel.InitMathVars();
        }

        public override void InitPostAssetVariables()
        {
            base.InitPostAssetVariables();
            // Created after the asset maps are loaded, since the helper takes the ShadowPrincess
            // map.
            mysteryFeature_BonusHelper = new ShadowPrincessMysteryFeature(assetMap_ShadowPrincess);
        }

        protected override void InitSymbolLists()
        {
            base.InitSymbolLists();

            HydraSymbol newSymbol;
            PhantomRect rect = assetMap_ShadowPrincess.coordLoader.GetRect(12);

            // Twelve symbols, indexed by symbol ID; the delegate below captures rect (coordinate
            // 12) so every symbol gets the same width and height.
            this.pSymbols_MainSymbols = new HydraSymbol[12];

            SetupSymbolDelegate SetupSymbol = delegate(int symbolID, int symbolRank)
            {
                newSymbol = new HydraSymbol(symbolID,
                    this.assetMap_ShadowPrincess.pAnims_Symbols[symbolID],
                    rect.w, rect.h);
                newSymbol.SetSymbolRank(symbolRank);
                newSymbol.SetSymbolPay(this.mathModel.GetHydraSymbolPays(symbolID));
                newSymbol.SetRenderBehavior(true, true);
                this.pSymbols_MainSymbols[symbolID] = newSymbol;
            };

            // Each call gives ID then rank; IDs 0, 1 and 11 share rank 0 and IDs 9 and 10 share
            // rank -1.
            SetupSymbol(0, 0);
            SetupSymbol(1, 0);
            SetupSymbol(2, 1);
            SetupSymbol(3, 2);
            SetupSymbol(4, 3);
            SetupSymbol(5, 4);
            SetupSymbol(6, 5);
            SetupSymbol(7, 6);
            SetupSymbol(8, 7);
            SetupSymbol(9, -1);
            SetupSymbol(10, -1);
            SetupSymbol(11, 0);

            // Symbol 0 is the plain wild. Symbols 10 and 11 are both bonus scatters drawn by their
            // own render behaviour settings; 11 also counts as wild, which is why the mystery
            // reveal turns a revealed 10 into 11 instead of 0.
            this.pSymbols_MainSymbols[0].SetWildBehavior(true, true);

            this.pSymbols_MainSymbols[10].SetRenderBehavior(false, false);
            this.pSymbols_MainSymbols[10].SetIsBonusSymbol(true);
            this.pSymbols_MainSymbols[10].SetWildBehavior(false, false);
            this.pSymbols_MainSymbols[10].SetIsScatterSymbol(true);

            this.pSymbols_MainSymbols[11].SetRenderBehavior(false, false);
            this.pSymbols_MainSymbols[11].SetIsBonusSymbol(true);
            this.pSymbols_MainSymbols[11].SetWildBehavior(true, true);
            this.pSymbols_MainSymbols[11].SetIsScatterSymbol(true);
        }

        protected override void InitReelSets()
        {
            // Must come before the reel sets are built: InitReelSet_GetPaylineRenderer hands
            // pSprites_BonusPayline to each set's payline renderer, so the array has to exist
            // first.
            InitBonusSymbomAnims();
            base.InitReelSets();

            ShadowPrincessMathModel pModel = this.mathModel as ShadowPrincessMathModel;

            PaylineConfiguration_40_Lines_5x4_Velranex pPConfig = new PaylineConfiguration_40_Lines_5x4_Velranex();
            // Set 0 is the base game and set 1 the free-spin reels; both use the same symbols and
            // 40-line shapes but take their reel strip weights from different sets in the math
            // model.
            this.InitReelSet(0, m_iBetPerLine, this.pSymbols_MainSymbols,
                pPConfig.GetPaylineShapes(), pPConfig.GetPaylineColors(), pModel.GetReelProbsForSet(0));

            this.InitReelSet(1, m_iBetPerLine, this.pSymbols_MainSymbols,
                pPConfig.GetPaylineShapes(), pPConfig.GetPaylineColors(), pModel.GetReelProbsForSet(1));

        }
        /// <summary>
        /// Every reel in both sets has four visible rows.
        /// </summary>
        public int InitReel_GetRows(int iSetID, int iReelID)
        {
            return 4;
        }
        public void InitReel_AdditionalSetup(HydraSlotReel pReel, int iSetID, int iReelID)
        {
            // Only the first bounce has height; the other two entries are 0.
            pReel.fBounceHeight = new float[] { 15f / 180, 0, 0 };
            pReel.SetStandardNorvaTixSpeed(.00308850f * 1.0000f);
            pReel.fBouncePixelsPerSecond = .0003f;
            // Picks the stop sound by reel index, so the sample array needs one entry per reel.
            pReel.SetReelStopSound(this.assetMap_ShadowPrincess.pSample_Set3_ReelStop[iReelID]);
        }


        /// <summary>
        /// Builds one reel set: one reel per entry in reelProbs, each placed on its coordinate
        /// rect, then hooks in the landing handler, multiplier, payline renderer and first-layer
        /// render callback before Init and adding it to pListReelSets.
        /// </summary>
        protected override void InitReelSet(int iSetID, long betPerLine,
            HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
        {

            int i = 0;
            int iNumReels = reelProbs.Length;
            bool bMainReelSet = (iSetID == 0);

            HydraReelSet pSet;

            pSet = new HydraReelSet();


            pSet.AttachHandleReelLandedEventDelegate(this.HandleReelLandedEvent);
            pSet.AttachGetMultiplierForPayoutDelegate(this.InitReelSet_GetMultiplierFunction(iSetID));

            pSet.SetReelSetID(iSetID);
            pSet.AttachPaylineShapes(paylines);
            pSet.AttachPaylineColors(paylineColors);
            pSet.SetBetPerLine(betPerLine);
            pSet.SetPaylinesBetCount(this.m_iPaylinesBetCount);



            for (i = 0; i < iNumReels; ++i)
            {
                // Each reel scales toward the centre of the rect that spans all reels, from
                // GetRectForAllReels.
                HydraSlotReel pReel = new HydraSlotReel(i, symbols, reelProbs[i], this.InitReel_GetRows(iSetID, i), GetRectForReel(iSetID, i), true);
                pReel.SetMinimumScalePosition(GetRectForAllReels(iNumReels).Center());

                this.InitReel_AdditionalSetup(pReel, iSetID, i);
                pSet.Add(pReel);
            }

            // Reset just below to the controller sprite of this set; the controller transform is
            // what the mystery reveal later receives for this set.
            pSet.SetRenderTransformForSymbols(rt_ControlSprite);
            pSet.AttachPaylineRenderer(this.InitReelSet_GetPaylineRenderer(iSetID));

            // Only set 0 starts active and visible; CalibrateFreeSpins and CalibrateNormalSpins
            // swap the two sets later.
            pSet.SetIsActive(bMainReelSet);
            pSet.SetIsVisible(bMainReelSet);
            pSet.SetDoBroadcastLineInfo(bMainReelSet);

            if (bMainReelSet)
            {
                pSet.SetRenderTransformForSymbols(pSprite_MainReelController.GetRenderTransform());
            }
            else
            {
                pSet.SetRenderTransformForSymbols(pSprite_FreeReelController.GetRenderTransform());
                pSet.SetEncouragementMessage("Bonus Reels in Play!");
            }

            // RenderSymbols_FirstLayer draws the bonus hit, payline and trigger sprites between
            // symbol layers, so they sit under the later symbol layers.
            pSet.AttachRenderAfterFirstSymbolsLayerDelegate(RenderSymbols_FirstLayer);
            pSet.SetFadingControlledByRenderTransform(true);

            pSet.Init();

            pListReelSets.Add(pSet);

        }

        protected HydraPaylineRenderer InitReelSet_GetPaylineRenderer(int iSetID)
        {
            // Every set gets its own renderer, but all share the same three payline glow sprites
            // and symbol rect 12.
            return new ShadowPrincessPaylineRenderer(
                 assetMap_ShadowPrincess.pSystems_SymbolHit,
                 assetMap_ShadowPrincess.pComps_Symbols,
                 pSprites_BonusPayline,
                 assetMap_ShadowPrincess.coordLoader.GetNewRect(12));
        }

        public override PhantomSample GetIntroMusic()
        {
            return assetMap_ShadowPrincess.pSample_SPF_PreCog;
        }

        public override float GetPaylineCycleInterval()
        {
            return 2250;
        }


        /// <summary>
        /// Index 0 matches the first bounce height set on each reel; index 1 returns 6.25/180 and
        /// any other index 2.5/180.
        /// </summary>
        protected virtual float GetBounceHeight(int bounceIndex)
        {
            if (bounceIndex == 0)
            {
                return 15f / 180;
            }
            else if (bounceIndex == 1)
            {
                return 6.25f / 180;
            }
            return 2.5f / 180;
        }

        protected HydraReelSet.DelegateGetMultiplierForPayout InitReelSet_GetMultiplierFunction(int iSetID)
        {
            // Payouts in every reel set use a multiplier of 1.
            return delegate()
            {
                return 1;
            };
        }

        protected override void InitCheatWindow()
        {
            base.InitCheatWindow();
            // Builds a stop table of 2 sets by 5 reels for the free-spin cheat; set 0 gets
            // explicit stop positions and set 1 gets stop 0 on every reel.
            int[][][] pReelStops = HydraUtil.CreateActiveReelStops(2, 5);

            pReelStops[0][0][0] = 14;
            pReelStops[0][1][0] = 71;
            pReelStops[0][2][0] = 163;
            pReelStops[0][3][0] = 113;
            pReelStops[0][4][0] = 155;

            pReelStops[1][0][0] = 0;
            pReelStops[1][1][0] = 0;
            pReelStops[1][2][0] = 0;
            pReelStops[1][3][0] = 0;
            pReelStops[1][4][0] = 0;

            this.pCheatWindow.ActivateFreeSpinCheat(pReelStops);



            pCheatWindow.AddCustomCheat("Kill Free Spins", Cheat_KillFreeSpins, true);
            this.pCheatWindow.AddCustomCheat("Disable FreeSpins", Cheat_DisableFreeSpins, false);
            // Each toggle cheat stores its button index right after adding the button so its
            // handler can recolour the text when the flag flips.
            this.cheat_freeSpinsEnabledIndex = pCheatWindow.GetLastCustomButtonIndex();
            this.pCheatWindow.SetCheatTextColor(this.cheat_freeSpinsEnabledIndex, this.cheat_freeSpinsEnabled);

            this.pCheatWindow.AddCustomCheat("Full Clumps", Cheat_FullReelClumps, true);
            pCheatWindow.AddCustomCheat("Debug Wild Overlays", Cheat_DebugWildOverlays, true);
            this.cheat_WildOverlayIndex = pCheatWindow.GetLastCustomButtonIndex();
            this.pCheatWindow.SetCheatTextColor(this.cheat_WildOverlayIndex, this.cheat_transparentWildOverlays);
            this.pCheatWindow.AddCustomCheat("Force Feature", Cheat_ForceMysterFeature, true);
            this.cheat_MysteryFeatureIndex = pCheatWindow.GetLastCustomButtonIndex();
            this.pCheatWindow.SetCheatTextColor(this.cheat_MysteryFeatureIndex, this.cheat_MysteryFeature);
            this.pCheatWindow.AddCustomCheat("Feature During Spin", Cheat_MysterFeatureWhileSpinning, true);
            this.cheat_MysteryFeatureHappensDuringSpinIndex = pCheatWindow.GetLastCustomButtonIndex();
            this.pCheatWindow.SetCheatTextColor(this.cheat_MysteryFeatureHappensDuringSpinIndex, this.cheat_MysterFeatureHappensDuringSpin);

        }

        /// <summary>
        /// While reels are idle the remaining free spin count is set to 1, and during a spin to 0.
        /// </summary>
        private void Cheat_KillFreeSpins(ButtonEvent e)
        {
            if (!AreAnyReelsSpinning())
            {
                this.SetNumberOfFreeSpins(1);
            }
            else
            {
                this.SetNumberOfFreeSpins(0);
            }
        }

        /// <summary>
        /// Puts each reel of the current set at a fixed stop and feeds the same stops to
        /// CheatAllReels, so the next result lands on those positions.
        /// </summary>
        private void Cheat_FullReelClumps(ButtonEvent e)
        {
            int[][] pStops = HydraUtil.CreateReelStops(5);

            pStops[0][0] = 30;
            pStops[1][0] = 29;
            pStops[2][0] = 10;
            pStops[3][0] = 33;
            pStops[4][0] = 26;

            HydraReelSet pSet = GetAppropriateReelSet();

            for (int i = 0; i < 5; i++)
            {
                pSet.GetReel(i).SetReelPosition(pStops[i][0]);
            }

            pSet.CheatAllReels(pStops);
            pSet.SetReelsToCheat();
        }

        /// <summary>
        /// Flipping this flag stops AddPrePayBonusRoundsToQueue from queueing free spins or
        /// retriggers; the button text shows the current state.
        /// </summary>
        private void Cheat_DisableFreeSpins(ButtonEvent e)
        {
            cheat_freeSpinsEnabled = !cheat_freeSpinsEnabled;
            pCheatWindow.SetCheatTextColor(cheat_freeSpinsEnabledIndex, cheat_freeSpinsEnabled);
            pCheatWindow.SetCheatText(cheat_freeSpinsEnabledIndex, cheat_freeSpinsEnabled ? "FreeSpins Enabled" : "FreeSpins Disabled");
        }

        private void Cheat_DebugWildOverlays(ButtonEvent e)
        {
            cheat_transparentWildOverlays = !cheat_transparentWildOverlays;
            // The helper reads this flag to draw its wild overlays transparent.
            this.mysteryFeature_BonusHelper.DEBUG_ToggleTransparentOverlays = cheat_transparentWildOverlays;
            this.pCheatWindow.SetCheatTextColor(this.cheat_WildOverlayIndex, cheat_transparentWildOverlays);
        }

        /// <summary>
        /// Ignored while any reel spins, because SetAllReelsToSpin reads the flag when the spin
        /// starts.
        /// </summary>
        private void Cheat_ForceMysterFeature(ButtonEvent e)
        {
            if (AreAnyReelsSpinning())
            {
                return;
            }
            this.cheat_MysteryFeature = !this.cheat_MysteryFeature;
            this.pCheatWindow.SetCheatTextColor(this.cheat_MysteryFeatureIndex, cheat_MysteryFeature);
        }

        private void Cheat_MysterFeatureWhileSpinning(ButtonEvent e)
        {
            if (AreAnyReelsSpinning())
            {
                return;
            }

            this.cheat_MysterFeatureHappensDuringSpin = !this.cheat_MysterFeatureHappensDuringSpin;
            this.pCheatWindow.SetCheatTextColor(this.cheat_MysteryFeatureHappensDuringSpinIndex, cheat_MysterFeatureHappensDuringSpin);
        }


        /// <summary>
        /// Resets the first spin duration, then, if a mystery reveal is due, stores the reveal
        /// cells and decides whether the reveal plays while the reels spin or later as its own
        /// bonus round.
        /// </summary>
        public override void SetAllReelsToSpin()
        {
            SetFirstNorvaTixDuration(_FIRST_REEL_SPIN_DURATION_NORMAL);
            ShadowPrincessMathModel pMath = this.mathModel as ShadowPrincessMathModel;
            if (pMath.GetMysteryFeature_TriggeredThisSpin() || cheat_MysteryFeature)
            {
                mysteryFeature_RevealPositions = pMath.GetMysteryFeature_RevealLocations();
                // Without the cheat the math model decides; with the cheat the during-spin cheat
                // decides. Example: cheat on, during-spin cheat off, math says during spin: both
                // halves are false, so the reveal waits for the mystery round.
                if ((pMath.GetMysteryFeature_HappensDuringSpin() && !cheat_MysteryFeature) ||
                    (cheat_MysteryFeature && cheat_MysterFeatureHappensDuringSpin))
                {
                    // The reveal starts when the first reel would normally stop, 750 ms from now.
                    float time = PhantomUtil.PhantomGetTimeMS();
                    time += _FIRST_REEL_SPIN_DURATION_NORMAL;
                    float duration;
                    if (!bInstaSpinsEnabled)
                    {
                        duration = mysteryFeature_BonusHelper.StartMysteryReveal(time, mysteryFeature_RevealPositions,
                            GetAppropriateReelSet(), GetAppropriateReelSetController(), true);
                    }
                    else
                    {
                        duration = 0;
                    }
                    mysteryFeature_HappenedDuringSpin = true;
                    // Stretches the first reel's spin by the reveal length so reels keep spinning
                    // until it ends; with a 2000 ms reveal the first reel spins 2750 ms, and with
                    // insta spins it stays at 750 ms.
                    SetFirstNorvaTixDuration(duration + _FIRST_REEL_SPIN_DURATION_NORMAL);
                }
            }
            else
            {
                mysteryFeature_RevealPositions = null;
            }
            base.SetAllReelsToSpin();

        }

        public override bool OkayToDoSkillStop()
        {
            // Skill stops are refused while a reveal runs during the spin, so the reels cannot
            // stop before it ends.
            return !this.mysteryFeature_HappenedDuringSpin && base.OkayToDoSkillStop();
        }

        /// <summary>
        /// Called by the reel set each time a reel stops; it chains the stop of the next reel and
        /// counts bonus symbols, driving anticipation from that count.
        /// </summary>
        public override void HandleReelLandedEvent(int iSetID, int iReelID)
        {
            HydraReelSet pSet = GetReelSet(iSetID);
            int i;
            float now;
            now = PhantomUtil.PhantomGetTimeMS();
            // Reels stop in order: each landing requests the next one, 5 ms later during a skill
            // stop and 150 ms later otherwise; the last reel requests nothing.
            if (iReelID < pSet.GetNumberOfReels() - 1)
            {
                if (this.m_bDoingSkillStop)
                {
                    pSet.StopReel(iReelID + 1, 5);
                }
                else
                {
                    pSet.StopReel(iReelID + 1, _REEL_STOP_TIME);
                }
            }

            // A reel is checked only when every reel from the second up to it held a bonus symbol:
            // reel 1 with count 0, reel 2 with count 1, reel 3 with count 2. Reel 0 gives -1 and
            // is never checked, and a gap ends counting for the spin.
            if (iReelID - 1 == this.bonus_SymbolCount)
            {
                HydraSymbol[] symbols = pSet.GetReel(iReelID).slotSymbols;
                // Scans the reel's slot symbols except the first and last entries and stops at the
                // first bonus symbol, so each reel adds at most one to the count.
                for (i = 1; i < symbols.Length - 1; i++)
                {
                    if (symbols[i].IsBonusSymbol())
                    {
                        bonus_SymbolCount++;
                        // With insta spins the count still grows, which keeps the bonus queue
                        // logic working, but no effects or sounds play.
                        if (!bInstaSpinsEnabled)
                        {
                            if (mysteryFeature_HappenedDuringSpin)
                            {
                                // Bonus symbols landing under an in-spin reveal are handed to the
                                // helper with the reveal cells so it can place the overlay for
                                // them.
                                mysteryFeature_BonusHelper.AddPossibleOverlayBonusSystem(iReelID, i, this.mysteryFeature_RevealPositions, pSet);


                            }

                            // The count was just incremented, so count - 1 indexes the hit, glow
                            // and trigger sprites for this bonus symbol (0..2). At most three
                            // reels qualify, as only the second to fourth reel strips hold bonus
                            // symbols, so the index stays inside the three-element arrays.
                            this.pSprites_BonusHits[bonus_SymbolCount - 1].QueueStartAnimation(now);
                            // Attaches the hit particles to the symbol for 8000 ms; the particles
                            // are killed after 1000 ms and the glow at the same index fades in
                            // then, placed on this symbol.
                            HydraSymbolActionChildSprite pChild = new HydraSymbolActionChildSprite(now, 8000, pSprites_BonusHits[bonus_SymbolCount - 1]);
                            symbols[i].AddHydraActionToQueue(pChild);

                            this.pSprites_BonusHits[bonus_SymbolCount - 1].QueueKillParticles(now + 1000);
                            this.pSprites_BonusGlow[bonus_SymbolCount - 1].QueueFade(now + 1000, 0, 1, 0);
                            this.pSprites_BonusGlow[bonus_SymbolCount - 1].SetMidPosition(pSet.GetSymbolMidPosition(iReelID, i));

                            // After the first bonus symbol nothing more happens. After the second,
                            // outside a skill stop, the anticipation sound for the current mode
                            // plays, the next reel gets a 1500 ms stop request and the
                            // anticipation effect starts. After the third only the sound plays.
                            if (bonus_SymbolCount == 1)
                            {
                                break;
                            }
                            else if (bonus_SymbolCount == 2)
                            {
                                if (!this.m_bDoingSkillStop)
                                {
                                    if (m_bDoingFreeSpins)
                                    {
                                        assetMap_ShadowPrincess.pSample_SPF_FG_Ant2.Play();
                                    }
                                    else
                                    {
                                        assetMap_ShadowPrincess.pSample_SPF_BG_Ant2.Play();
                                    }
                                    pSet.StopReel(iReelID + 1, 1500);
                                    pSprite_BonusAnticipate.QueueStartAnimation(now);
                                }
                            }
                            else if (bonus_SymbolCount == 3)
                            {
                                if (m_bDoingFreeSpins)
                                {
                                    assetMap_ShadowPrincess.pSample_SPF_FG_Ant3.Play();
                                }
                                else
                                {
                                    assetMap_ShadowPrincess.pSample_SPF_BG_Ant3.Play();
                                }
                            }


                        }
                        break;
                    }
                }
            }
        }

        protected override void ResetSpinBasedVariables()
        {
            // Runs before each spin: clears the retrigger flag and bonus count, kills the
            // anticipation particles and hides all three glows.
            base.ResetSpinBasedVariables();
            freeSpins_IsRetriggred = false;
            bonus_SymbolCount = 0;
            pSprite_BonusAnticipate.QueueKillParticles(PhantomUtil.PhantomGetTimeMS());
            ClearBonusGlowOverlays();
        }

        /// <summary>
        /// Clears any queued fades first so a pending fade-in cannot bring a glow back after it was
        /// hidden.
        /// </summary>
        private void ClearBonusGlowOverlays()
        {
            for (int i = 0; i < 3; i++)
            {
                pSprites_BonusGlow[i].ClearActionsQueue();
                pSprites_BonusGlow[i].SetFadeLevel(0);
            }
        }

        /// <summary>
        /// Hides and deactivates set 0, randomizes and shows set 1, starts the free-spin music and
        /// re-enables input, which AddBonus_TransIn disabled.
        /// </summary>
        public override void CalibrateFreeSpins()
        {
            SetFreeSpinWinOffset();
            GetReelSet(0).SetIsActive(false);
            GetReelSet(0).SetIsVisible(false);
            GetReelSet(0).SetDoBroadcastLineInfo(false);

            GetReelSet(1).RandomizeReels();
            GetReelSet(1).SetIsActive(true);
            GetReelSet(1).SetIsVisible(true);
            GetReelSet(1).SetDoBroadcastLineInfo(true);
            this.pSlotCelebrationManager.StartFreeSpinMusic();

            SlotEventDispatcher.Broadcast(new SlotEventEnableInput());
        }

        /// <summary>
        /// Reverses CalibrateFreeSpins: ends payline cycling on set 1, hides it and shows set 0
        /// again.
        /// </summary>
        public override void CalibrateNormalSpins()
        {
            ClearFreeSpinWinOffset();
            HydraReelSet pNormalSet = GetReelSet(1);
            pNormalSet.EndPaylineCycle(true);
            pNormalSet.SetIsActive(false);
            pNormalSet.SetIsVisible(false);
            pNormalSet.SetDoBroadcastLineInfo(false);

            pNormalSet = GetReelSet(0);
            pNormalSet.SetIsActive(true);
            pNormalSet.SetIsVisible(true);
            pNormalSet.SetDoBroadcastLineInfo(true);


            // Relights the glow under each bonus symbol still on the base reels; the glow index is
            // reel ID minus 1 (reel 1 uses glow 0), and ShiftToNextReel limits it to one glow per
            // reel.
            HydraReelSetIterator iter = new HydraReelSetIterator(pNormalSet, false);
            while (iter.GetNext())
            {
                if(iter.pSymbol.IsBonusSymbol())
                {
                    this.pSprites_BonusGlow[iter.iReelID - 1].SetFadeLevel(1);
                    this.pSprites_BonusGlow[iter.iReelID - 1].SetMidPosition(iter.pSymbol.GetMidPosition());
                    iter.ShiftToNextReel();
                }
            }
        }

        /// <summary>
        /// Cross-fades the two plates from their current levels: true fades the base plate in and
        /// the free-spin plate out, false does the opposite.
        /// </summary>
        private void TransitionReelPlates(float fTime, float duration, bool mainReelPlate)
        {
            this.spriteReelPlate.QueueFadeFromCurrent(fTime,
                mainReelPlate ? 1 : 0, duration);
            this.spriteFreeSpinReelPlate.QueueFadeFromCurrent(fTime,
                mainReelPlate ? 0 : 1, duration);
        }

        /// <summary>
        /// Left empty so the base class fade does not run; the plate fades are driven by
        /// TransitionReelPlates in the hits and tally rounds.
        /// </summary>
        public override void FadeBackToBaseReelPlate(float fDuration)
        {
        }

        public override void FadeToFreeSpinReelPlate(float fDuration)
        {
        }

        /// <summary>
        /// Runs after the reels land. The mystery round is queued first, so wilds are placed before
        /// free spins are judged; then three or more reels with a bonus symbol queue the entry
        /// sequence in the base game or a retrigger during free spins.
        /// </summary>
        protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            if ((this.mathModel as ShadowPrincessMathModel).GetMysteryFeature_TriggeredThisSpin() || cheat_MysteryFeature)
            {
                AddBonus_MysteryReveal(theQueue);
            }

            if (GetBonusSymbolCount() > 2 && cheat_freeSpinsEnabled)
            {
                if (!m_bDoingFreeSpins)
                {
                    AddBonus_TransIn(theQueue);
                }
                else//adding a retrigger
                {
                    AddBonus_Retrigger(theQueue);
                }
            }
        }
        protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            // The tally plays once the last free spin is paid, unless this spin retriggered more
            // free games.
            if (m_bDoingFreeSpins && !FreeSpinsRemain() && !freeSpins_IsRetriggred)
            {
                AddBonus_TallyScreen(theQueue);
            }
        }

        /// <summary>
        /// Counts reels holding a bonus symbol in the current set; ShiftToNextReel moves on after
        /// the first hit, so two on one reel still count once.
        /// </summary>
        private int GetBonusSymbolCount()
        {
            int numBonusSymbols = 0;
            HydraReelSetIterator iter = new HydraReelSetIterator(GetAppropriateReelSet(), false);
            while (iter.GetNext())
            {
                if (iter.pSymbol.IsBonusSymbol())
                {
                    numBonusSymbols++;
                    iter.ShiftToNextReel();
                }
            }
            return numBonusSymbols;
        }

        /// <summary>
        /// Disables input until CalibrateFreeSpins re-enables it. Queue order: arrow, then without
        /// insta spins the hits round, then the free-spin award and transition out.
        /// </summary>
        private void AddBonus_TransIn(PhantomArrayList<BonusInformation> theQueue)
        {

            SlotEventDispatcher.Broadcast(new SlotEventDisableInput());
            BonusInformation bonusPresentArrow = SetupNewBonus((int)BonusRound.BONUS_VELRANEX_FG_ARROW);//arrow
            bonusPresentArrow.fTimeToShowTriggered = bInstaSpinsEnabled ? 5 : _FIRST_REEL_SPIN_DURATION_NORMAL;
            theQueue.Add(bonusPresentArrow);

            AddBonus_FreeSpins(theQueue);
            AddBonus_TransOut(theQueue);
        }

        private void AddBonus_FreeSpins(PhantomArrayList<BonusInformation> theQueue)
        {

            BonusInformation bonusYouTriggered = SetupNewBonus((int)BonusRound.BONUS_YOU_TRIGGERED);
            bonusYouTriggered.bNeedsToShowPaylineInfo = true;
            bonusYouTriggered.bNeedToShowTriggeredText = true;
            bonusYouTriggered.eTaskType = BonusRoundTasks.FREE_SPINS;
            // 250 / 2 is integer division, giving 125 ms for both the show and transition times;
            // the award is 8 free spins.
            bonusYouTriggered.fTimeToShowTriggered = 250 / 2;
            bonusYouTriggered.fTimeToTransitionOutOf = 250 / 2;
            bonusYouTriggered.m_bUsePayoutTaskQueue = true;
            bonusYouTriggered.iFreeSpinCount = 8;
            if (!bInstaSpinsEnabled)
            {
                // The hits round goes into the main queue ahead of the award, while the
                // wins-to-credits step goes into the award's own task queue and runs with its
                // payouts.
                BonusInformation bonusInPlay = SetupNewBonus((int)BonusRound.BONUS_VELRANEX_FG_HITS);
                bonusInPlay.fTimeToShowTriggered = 0;
                bonusInPlay.fTimeToTransitionOutOf = 5000;
                theQueue.Add(bonusInPlay);

                BonusInformation bonusToCredits = SetupNewBonus((int) BonusRound.BONUS_FG_WINS_TO_CREDITS);
                bonusYouTriggered.m_TaskQueue.Add(bonusToCredits);
            }
            this.SetWinningLinesForBonus(bonusYouTriggered);
            theQueue.Add(bonusYouTriggered);
        }

        private void AddBonus_Retrigger(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation bonusYouRetrigged = SetupNewBonus((int)BonusRound.BONUS_VELRANEX_FG_MORE);
            bonusYouRetrigged.bNeedToShowTriggeredText = true;
            // Marked here, at queue time, so AddPostPayBonusRoundsToQueue for the same spin skips
            // the tally.
            freeSpins_IsRetriggred = true;
            this.SetWinningLinesForBonus(bonusYouRetrigged);
            theQueue.Add(bonusYouRetrigged);
        }
        private void AddBonus_MysteryReveal(PhantomArrayList<BonusInformation> theQueue)
        {

            BonusInformation bonusSgfs = SetupNewBonus((int)BonusRound.BONUS_MYSTERY);
            theQueue.Add(bonusSgfs);
        }

        private void AddBonus_TallyScreen(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation bonusTallyScreen = SetupNewBonus((int)BonusRound.BONUS_VELRANEX_FG_TALLY);
            theQueue.Add(bonusTallyScreen);
        }
        private void AddBonus_TransOut(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation bonusTransOut = this.SetupNewBonus((int)BonusRound.BONUS_VELRANEX_FG_TRANSOUT);
            theQueue.Add(bonusTransOut);
        }


        /// <summary>
        /// Shared defaults for every bonus: HUD kept, no payline info or triggered text, 5 ms show
        /// and transition times, no task queue, and a specific-symbols line type.
        /// </summary>
        private BonusInformation SetupNewBonus(int iUniqueID)
        {
            BonusInformation pNewBonus;
            pNewBonus = new BonusInformation();

            pNewBonus.bHideHUDItems = false;
            pNewBonus.bNeedsToShowPaylineInfo = false;
            pNewBonus.bNeedToShowTriggeredText = false;
            pNewBonus.fTimeToShowTriggered = 5;
            pNewBonus.fTimeToTransitionOutOf = 5;
            pNewBonus.m_bUsePayoutTaskQueue = false;
            pNewBonus.iUniqueID = iUniqueID;
            pNewBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            return pNewBonus;
        }

        /// <summary>
        /// Builds a winning line from the bonus symbols in the current set for the award and
        /// retrigger rounds; it is added to the set's winning lines only when the bonus asks to
        /// show payline info.
        /// </summary>
        private void SetWinningLinesForBonus(BonusInformation pBonusInfo)
        {
            HydraReelSet pSet = GetAppropriateReelSet();
            PhantomArrayList<HydraSymbol> symbolsInPayline = new PhantomArrayList<HydraSymbol>();
            int bonusSymbolCount = 0;
            WinningLineInfo pWinningLine = new WinningLineInfo();
            HydraReelSetIterator iter = new HydraReelSetIterator(pSet, false);
            while (iter.GetNext())
            {
                if (iter.pSymbol.IsBonusSymbol())
                {
                    bonusSymbolCount++;

                    pWinningLine.AddSymbolOfInterest(iter.iReelID, iter.iRowID);
                    pWinningLine.SetWinningHydraSymbol(iter.pSymbol);

                    symbolsInPayline.Add(iter.pSymbol);//for ui purposes, not important what symbol the are. just need it, and for the time to be consistent
                    // Stops once the number of symbols taken matches the count from landing. If
                    // that count is 0, the local count is already 1 at the first check, so every
                    // bonus symbol found is taken.
                    if (bonusSymbolCount == bonus_SymbolCount)
                    {
                        break;
                    }
                }
            }

            pWinningLine.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            pWinningLine.winningSymbolCount = symbolsInPayline.Size();
            pWinningLine.SetSymbolsInPayline(symbolsInPayline);

            if (pBonusInfo.bNeedsToShowPaylineInfo)
            {
                pSet.AddWinningLine(pWinningLine);
            }

            pBonusInfo.line = pWinningLine;
        }

        /// <summary>
        /// Starts the current bonus round's visuals and sounds, and sets DummyTimer so UpdateBonus
        /// knows when the round may end.
        /// </summary>
        public override void InitBonus()
        {
            int i;
            int uniqueID = GetCurrentBonusID();
            float now = PhantomUtil.PhantomGetTimeMS();

            if (uniqueID == (int)BonusRound.BONUS_MYSTERY)
            {
                // When the reveal already played during the spin, or insta spins skip it, the
                // timer is emptied so UpdateBonus places the wilds on its next call.
                if (mysteryFeature_HappenedDuringSpin || bInstaSpinsEnabled)
                {
                    this.DummyTimer.ClearActionsQueue();
                }
                else
                {
                    // Otherwise the reveal runs now on the current set and its controller, and the
                    // timer holds the round for its full length.
                    float duration = mysteryFeature_BonusHelper.StartMysteryReveal(now, this.mysteryFeature_RevealPositions,
                        GetAppropriateReelSet(), GetAppropriateReelSetController(), false);

                    this.DummyTimer.QueueDummyAction(now, duration);
                }

            }
            else if (uniqueID == (int)(BonusRound.BONUS_VELRANEX_FG_ARROW))
            {
                if (!bInstaSpinsEnabled)
                {
                    this.assetMap_ShadowPrincess.pSample_SPF_FG_Intro.Play();
                    // Trigger particles start on all three bonus positions at once, taken from the
                    // hit sprites.
                    for (i = 0; i < 3; i++)
                    {
                        pPoints_BonusLocations[i] = pSprites_BonusHits[i].GetMidPosition();
                        pSprites_BonusTriggers[i].SetMidPosition(pPoints_BonusLocations[i]);
                        pSprites_BonusTriggers[i].QueueStartAnimation(now);
                    }

                    // The free-games intro animation starts 3438 ms later, and the zero-length
                    // timer action there lets the round end at that point.
                    now += 3438;
                    pSprite_TransInStart.QueueFade(now, 0, 1, 0);
                    pSprite_TransInStart.QueueStartAnimation(now);

                    this.DummyTimer.QueueDummyAction(now, 0);
                }
            }
            else if (uniqueID == (int)(BonusRound.BONUS_VELRANEX_FG_HITS))
            {
                if (!bInstaSpinsEnabled)
                {
                    // The wait loop plays until the player releases the mouse button, handled in
                    // UpdateBonus.
                    this.assetMap_ShadowPrincess.pSample_SPF_FG_Wait_Loop.Loop();
                }
            }
            else if (uniqueID == (int)(BonusRound.BONUS_VELRANEX_FG_TALLY))
            {
                this.pSlotCelebrationManager.StopFreeSpinMusic(_SHORT_DURATION * 2);
                (this.pSlotCelebrationManager as ShadowPrincessCelebrations).PlayTallyScreenBangup(m_i64FreeSpinWinAmount + this.GetTotalWinAmountFromBase(), GetTotalBetAmount(true));
                this.EndPaylineCycling();
                long displayTotal = m_i64FreeSpinWinAmount + this.iFreeSpinWinOffset;
                if (!bInstaSpinsEnabled)
                {                    
                    // The money string takes a flag that is true when the total bet is at least
                    // 100.
                    pSprite_TallyText.SetText(HydraUtil.GetMoneyStringFromPennies(displayTotal, true, GetTotalBetAmount(true) >= 100, true,1));
                    pSprite_TallyText.SetFadeLevel(1);
                    pSprite_Tally.SetFadeLevel(1);
                    pSprite_Tally.QueueStartAnimation(now);
                    TransitionReelPlates(now + _TRANS_OUT_GLOW_START_TIME, _TRANS_OUT_GLOW_DURATION, true);
                    pSprite_CandleFlameMain.QueueStartAnimation(now + _TRANS_OUT_GLOW_START_TIME + _TRANS_OUT_GLOW_DURATION);

                    now += assetMap_ShadowPrincess.aeComp_CongratsYouWon.GetAnimationDuration();
                    pSprite_Tally.QueueFade(now, 1, 0, 0);

                    // The round ends 1000 ms before the tally animation finishes and fades out.
                    DummyTimer.QueueDummyAction(now - 1000, 0);
                }

            }
            else if (uniqueID == (int)(BonusRound.BONUS_VELRANEX_FG_TRANSOUT))
            {
                this.DummyTimer.QueueDummyAction(now, 1000);
            }
            else if (uniqueID == (int)(BonusRound.BONUS_VELRANEX_FG_MORE))
            {
                // Adds 8 free spins at once; the animation and a timer of the same length run only
                // without insta spins.
                AdjustNumberOfFreeSpins(8, true);
                if (!bInstaSpinsEnabled)
                {
                    pSprite_ReTrigger.SetFadeLevel(1);
                    pSprite_ReTrigger.QueueStartAnimation(now);
                    pSprite_ReTrigger.QueueFade(now + assetMap_ShadowPrincess.aeComp_MoreFreeGames.GetAnimationDuration(), 1, 0, 0);
                    this.DummyTimer.QueueDummyAction(now, assetMap_ShadowPrincess.aeComp_MoreFreeGames.GetAnimationDuration());
                }
            }
        }


        public override void UpdateBonus()
        {
            // Rounds listed here just wait for DummyTimer; the mystery round also writes the
            // wilds, and the hits round waits for a button release.
            UpdateGameLayers();

            int uniqueID = GetCurrentBonusID();
            if (uniqueID == (int)(BonusRound.BONUS_VELRANEX_FG_ARROW) ||
                uniqueID == (int)(BonusRound.BONUS_VELRANEX_FG_TALLY) ||
                uniqueID == (int)(BonusRound.BONUS_VELRANEX_FG_TRANSOUT) ||
                uniqueID == (int)(BonusRound.BONUS_FG_WINS_TO_CREDITS) ||
                uniqueID == (int)(BonusRound.BONUS_VELRANEX_FG_MORE))
            {
                if (DummyTimer.ActionsComplete())
                {
                    CheckPayoutStatus();
                }
            }
            else if (uniqueID == (int)(BonusRound.BONUS_MYSTERY))
            {
                if (DummyTimer.ActionsComplete())
                {
                    HydraReelSet pSet = GetAppropriateReelSet();
                    for (int i = 0; i < this.mysteryFeature_RevealPositions.Length; i++)
                    {
                        SlotSymbolPosition pos = mysteryFeature_RevealPositions[i];
                        // Each reveal cell becomes a wild: a bonus symbol (ID 10) becomes 11,
                        // which keeps bonus and scatter status while counting as wild; any other
                        // symbol becomes plain wild 0.
                        if (pSet.GetSymbolImageIndex(pos.reel, pos.row) == 10)
                        {
                            pSet.SetSymbolType(pos.reel, pos.row, 11);
                        }
                        else
                        {
                            pSet.SetSymbolType(pos.reel, pos.row, 0);
                        }
                    }
                    // Clearing the flag re-enables skill stops for later spins; the overlays come
                    // down now that real wild symbols sit under them.
                    mysteryFeature_HappenedDuringSpin = false;
                    mysteryFeature_BonusHelper.ClearOverlays();
                    CheckPayoutStatus();
                }
            }
            else if (uniqueID == (int)(BonusRound.BONUS_VELRANEX_FG_HITS))
            {
                float now = PhantomUtil.PhantomGetTimeMS();
                if (DummyTimer.ActionsComplete())
                {
                    // Moves on when the player releases the mouse button, or at once with insta
                    // spins.
                    if (PhantomUtil.IsMouseButtonUp() || this.bInstaSpinsEnabled)
                    {
                        if (!bInstaSpinsEnabled)
                        {
                            // An 8000 ms action stays on the shared timer; meanwhile the glows are
                            // hidden, the intro end animation plays and fades out, the plates
                            // cross-fade to free spins over its length, and the candle flame is
                            // swapped for the transition effect.
                            this.DummyTimer.QueueDummyAction(now, 8000);
                            this.ClearBonusGlowOverlays();
                            this.pSprite_TransInEnd.SetFadeLevel(1);
                            this.pSprite_TransInEnd.QueueStartAnimation(now);
                            pSprite_TransInEnd.QueueFade(now + assetMap_ShadowPrincess.aeComp_YouTriggeredFreeGamesEnd.GetAnimationDuration(), 1, 0, 0);
                            TransitionReelPlates(now, assetMap_ShadowPrincess.aeComp_YouTriggeredFreeGamesEnd.GetAnimationDuration(), false);

                            this.pSprite_TransInStart.QueueFade(now, 1, 0, 3000);
                            this.pSprite_CandleTransition.QueueStartAnimation(now);
                            pSprite_CandleFlameMain.QueueKillParticles(now);

                            // Smoke appears once the candle transition's estimated duration has
                            // passed, fades out from 5000 to 7000 ms later and then stops.
                            now += this.assetMap_ShadowPrincess.pSystem_CandleFlameTransition.GetEstimatedDuration();

                            pSprite_CandleSmoke.QueueFade(now, 0, 1, 0);
                            pSprite_CandleSmoke.QueueStartAnimation(now);
                            pSprite_CandleSmoke.QueueFade(now + 5000, 1, 0, 2000);
                            pSprite_CandleSmoke.QueueStopAnimation(now + 7000);

                            this.assetMap_ShadowPrincess.pSample_SPF_FG_Wait_Loop.Stop();
                            this.assetMap_ShadowPrincess.pSample_SPF_FG_ButtonPress.Play();
                        }
                        CheckPayoutStatus();
                    }
                }
            }
        }

        public override float GetTransitionIntoFreeSpinsFadeDuration()
        {
            return 5f;
        }
        protected override float GetTransitionOutOfBonusRoundDuration()
        {
            return 5f;
        }
        protected override float GetTransitionOutOfFreeSpinModeDuration()
        {
            // Leaving free spins takes 250 ms, or 5 ms with insta spins.
            return bInstaSpinsEnabled ? 5f : _SHORT_DURATION * 2;
        }
        protected override float GetTransitionOutOfFreeSpinsFadeDuration()
        {
            return 5f;
        }

        /// <summary>
        /// Updates timers and overlay sprites each frame; the hit, payline and trigger sprites are
        /// updated in RenderSymbols_FirstLayer instead.
        /// </summary>
        public override void UpdateGame()
        {
            base.UpdateGame();

            this.DummyTimer.Update();
            this.pSprite_MainReelController.Update();
            this.pSprite_FreeReelController.Update();
            this.pSprite_BonusAnticipate.Update();
            this.pSprite_TransInStart.Update();
            this.pSprite_TransInEnd.Update();
            this.pSprite_ReTrigger.Update();
            this.pSprite_Tally.Update();
            this.pSprite_CandleFlameMain.Update();
            this.pSprite_CandleTransition.Update();
            this.pSprite_CandleSmoke.Update();

            for (int i = 0; i < 3; i++)
            {
                pSprites_BonusGlow[i].Update();
            }

            this.mysteryFeature_BonusHelper.Update();
        }

        public override void RenderPreSymbolLayer()
        {
            base.RenderPreSymbolLayer();

            // The glows are drawn before the symbols and clipped to the reel area, so they sit
            // behind the symbols.
            DrawUtils.SetClipRect(this.pRect_ReelClipRect);
            for (int i = 0; i < 3; i++)
            {
                pSprites_BonusGlow[i].Draw();
            }
            DrawUtils.UnSetClipRect();
        }

        /// <summary>
        /// Called by each reel set between symbol layers; it updates as well as draws its sprites,
        /// so they advance only when a set renders them.
        /// </summary>
        public void RenderSymbols_FirstLayer()
        {
            DrawUtils.SetClipRect(pRect_ReelClipRect);
            for (int i = 0; i < 3; i++)
            {
                pSprites_BonusHits[i].Update();
                pSprites_BonusHits[i].Draw();
                pSprites_BonusPayline[i].Update();
                pSprites_BonusPayline[i].Draw();
                pSprites_BonusTriggers[i].Update();
                pSprites_BonusTriggers[i].Draw();
            }
            DrawUtils.UnSetClipRect();
        }

        public override void RenderBonusRound()
        {
            RenderGameLayers();
        }

        public override void RenderSymbolOverlayLayer()
        {
            base.RenderSymbolOverlayLayer();

        }
        /// <summary>
        /// Anticipation is drawn unclipped; the intro, retrigger and tally animations are clipped
        /// to the reel area; the candle effects and then the mystery overlays are drawn on top of
        /// everything else.
        /// </summary>
        public override void RenderGameOverlay()
        {
            base.RenderGameOverlay();

            this.pSprite_BonusAnticipate.Draw();

            DrawUtils.SetClipRect(pRect_ReelClipRect);
            this.pSprite_TransInStart.Draw();
            this.pSprite_TransInEnd.Draw();
            this.pSprite_ReTrigger.Draw();
            this.pSprite_Tally.Draw();
            DrawUtils.UnSetClipRect();

            this.pSprite_CandleFlameMain.Draw();
            this.pSprite_CandleTransition.Draw();
            this.pSprite_CandleSmoke.Draw();

            this.mysteryFeature_BonusHelper.Draw();
        }


        private PhantomSprite CreateAnimatingSprite(AnimatingTileMap anim, int coord, float scale = 1)
        {
            PhantomSprite pSprite = new PhantomSprite();
            pSprite.CreateFromAnimatingTileMap(anim);
            pSprite.SetMidPosition(assetMap_ShadowPrincess.coordLoader.GetMidPoint(coord));
            pSprite.SetScale(scale);
            pSprite.SetFadeLevel(0);
            return pSprite;
        }

        private PhantomSprite CreateTextureSprite(PhantomTexture tex, int coord, float scale = 1)
        {
            PhantomSprite pSprite = new PhantomSprite();
            pSprite.CreateFromPhantomTexture(tex);
            pSprite.SetMidPosition(assetMap_ShadowPrincess.coordLoader.GetMidPoint(coord));
            pSprite.SetScale(scale);
            pSprite.SetFadeLevel(0);
            return pSprite;
        }

        /// <summary>
        /// Set 1 during free spins, otherwise set 0; the controller and ID lookups below follow the
        /// same rule.
        /// </summary>
        public HydraReelSet GetAppropriateReelSet()
        {
            return pListReelSets.At(GetAppropriateReelSetID());
        }

        public PhantomSprite GetAppropriateReelSetController()
        {
            if (this.m_bDoingFreeSpins)
            {
                return pSprite_FreeReelController;
            }
            return this.pSprite_MainReelController;
        }
        public virtual int GetAppropriateReelSetID()
        {
            if (m_bDoingFreeSpins)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// The set ID does not change the result: both sets use rects 7 to 11 for their five reels.
        /// </summary>
        public PhantomRect GetRectForReel(int iSetID, int iReelID)
        {
            return assetMap_ShadowPrincess.coordLoader.GetRect(7 + iReelID);
        }

        /// <summary>
        /// Spans from the first reel's top-left to the last reel's bottom-right. Example: reel 0 at
        /// (100, 50) and the last reel at x 500, width 100, y 50, height 400 give a rect of (100,
        /// 50, 500, 400).
        /// </summary>
        protected virtual PhantomRect GetRectForAllReels(int iNumberOfReels)
        {
            PhantomPoint pointOne = new PhantomPoint(GetRectForReel(GetAppropriateReelSetID(), 0).x, GetRectForReel(GetAppropriateReelSetID(), 0).y);
            PhantomPoint pointTwo = new PhantomPoint(GetRectForReel(GetAppropriateReelSetID(), iNumberOfReels - 1).x + GetRectForReel(GetAppropriateReelSetID(), iNumberOfReels - 1).w,
                GetRectForReel(GetAppropriateReelSetID(), iNumberOfReels - 1).y + GetRectForReel(GetAppropriateReelSetID(), iNumberOfReels - 1).h);
            return new PhantomRect(pointOne.x, pointOne.y, pointTwo.x - pointOne.x, pointTwo.y - pointOne.y);
        }

        /// <summary>
        /// Sums creditsWon over reel set 0's current winning lines, no matter which set is active;
        /// the tally adds this to the free-spin total.
        /// </summary>
        private long GetTotalWinAmountFromBase()
        {
            int i;
            long complete = 0;
            WinningLineInfo pWinningLine;
            PhantomArrayList<WinningLineInfo> pWinningLineList = GetReelSet(0).GetCurrentWinningLines();
            for (i = 0; i < pWinningLineList.Size(); ++i)
            {
                pWinningLine = pWinningLineList.At(i);
                complete += pWinningLine.creditsWon;
            }
            return complete;
        }
    }
}
