/*
 * Builds a five-reel, four-row slot game on a five-by-four base class by overriding the base's
 * init, render and bonus hooks. The init steps pass state forward: InitializeAssetMaps creates the
 * asset map that almost every later step reads, and InitCoords fills the coordinate loader used
 * for sprites and reel rects. InitMathModel supplies the model that fills the symbol pays, and
 * InitPaylineRenderer loads the config that InitReelSets reads. Free spins enter and leave through
 * a transition queued on a sprite plus a dummy timer, which the Update hooks poll before
 * calibrating spins and checking payouts. During free spins every payout is doubled and the reel
 * plate cross-fades to a second sprite package.
 */
using RENNOTIA.Foundation.Slot.Hydra.Blade.LanternFestival;
using UnityEngine;
using System;
using System.Collections;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlusHD.FiveByFourHD.LancelotHD
{
    /// <summary>
    /// Main class for Lancelot slot game.
    /// </summary>
    public class LancelotHDSlotGame : HydraGPlusFiveByFourSlotGameHD
    {
        /// <summary>
        /// Created in InitializeAssetMaps. Reading members through it before that step throws
        /// NullReferenceException.
        /// </summary>
        protected LancelotHDAssetMap pAssetMap_Lancelot;
        /// <summary>
        /// Assigned from the asset map in InitCoords. InitPhantomSprites, GetReelFrameDrawRect and
        /// GetRectForReel all read it.
        /// </summary>
        protected CoordLoader CoordsBank_Lancelot;
        /// <summary>
        /// Loaded in InitPaylineRenderer from the 100-line configuration, then read by InitReelSets
        /// for payline shapes and colours.
        /// </summary>
        protected PaylineConfigData m_pPaylineConfigData;

        /// Symbols for this game
        public HydraSymbol[] pSymbols_Main = new HydraSymbol[16];
        /// <summary>
        /// Both arrays hold 16 symbols, matching animatingSymbolCount and the loop bounds in
        /// InitSymbolLists. IDs 0–5 form the bonus/wild group, and in the main set IDs 6–13 carry
        /// achievement ranks.
        /// </summary>
        public HydraSymbol[] pSymbols_Free = new HydraSymbol[16];

        //Sprites
        protected PhantomSprite pSprite_MusicTimer;
        /// <summary>
        /// Both timers are text sprites with empty text. They are updated each overlay frame but
        /// never drawn, and MusicTimer carries the queued intro-music play and fade-out.
        /// </summary>
        protected PhantomSprite pSprite_SkillStopTimer;

        /// Code for Hydra Slot Games
        protected PhantomSprite pSprite_Transition = new PhantomSprite();

        /// Code for Hydra Slot Games
        protected PhantomSprite pSprite_AllWinsDoubled = new PhantomSprite();

        /// Code for Hydra Slot Games
        public PhantomSprite[] pSpritePackage_PLT_BG;
        /// <summary>
        /// PLT_BG and PLT_FS each hold four reel-plate sprites, and ReelDividers holds six. All
        /// three are built in InitPhantomSprites.
        /// </summary>
        public PhantomSprite[] pSpritePackage_PLT_FS;
        public PhantomSprite[] pSpritePackage_ReelDividers;

        #region Inits
        public LancelotHDSlotGame() : base()
        {

        }

        /// <summary>
        /// Returns the name of the slot game
        /// </summary>
        public override String GetSlotName()
        {
            return "Lancelot";
        }

        public override PhantomSample GetIntroMusic()
        {
            // Reads the asset map, so the result is only meaningful after InitializeAssetMaps has
            // run.
            return pAssetMap_Lancelot.pSample_LancelotGameIntro;
        }

        /// <summary>
        /// First method called in init chain.  Good place to init asset maps.
        /// </summary>
        protected override void InitializeAssetMaps()
        {
            // The base asset maps are set up first. This game's map is then built from the shared
            // atlas and registered with the manager.
            base.InitializeAssetMaps();
            pAssetMap_Lancelot = new LancelotHDAssetMap(atlas);
            assetMapManager.Add(pAssetMap_Lancelot);
        }


        /// <summary>
        /// Second method called in init chain
        /// Use this to set any math-related or core config variables
        /// </summary>
        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();

            //Trigger Lancelot & Queen Win Overlay on all symbols ( we now have 2 animations playing )
            animatingSymbolCount = 16;
            
            //Vars
            m_iNumberOfPaylines = 100;
            m_iPaylinesBetCount = 100;
            // The seven paycharts match the page loop in InitPaycharts.
            m_iNumberOfPaycharts = 7;

            //Lancelot has 4 rows per reel, 5 reels
            iNumberOfReels = 5;
            iNumberOfRows = 4;

            //Update the paylines to reflect the max
            m_iPaylinesBetCount = m_iNumberOfPaylines;
            // m_iPaylinesBetCount ends at the full 100 lines, and the bet per line starts at the
            // shared default.
            m_iBetPerLine = HydraReelSlotGame.CONFIG_defaultBetPerLine;
        }

        /// Code for Hydra Slot Games
        public override void InitPostAssetVariables()
        {
            base.InitPostAssetVariables();
        }


        /// Code for Hydra Slot Games
        public override void InitPaycharts()
        {
            //Initialize paycharts
            m_pPaychartObject = new HydraPaychart();
            // The pay glass uses the same rectangle as the reel-frame sprite, coordinate entry 19.
            m_pPaychartObject.SetPayglassDrawRect(GetReelFrameDrawRect());

            // Builds seven pages, matching m_iNumberOfPaycharts, so pAEComp_PayPage must hold at
            // least seven entries.
            for (int i = 0; i < 7; i++)
            {
                // add the fancy reel frame
                m_pPaychartObject.AddPaychartPage(pAssetMap_HydraGPlusFiveByFour.pTexture_ReelFrame);

                // Each page i gets its own animation i, stretched over the full unit rect from
                // (0,0) to (1,1).
                m_pPaychartObject.AddElementAnimatingTileMap(pAssetMap_Lancelot.pAEComp_PayPage[i], new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f), i, false, 2);
            }
        }

        /// Code for Hydra Slot Games
        public override void InitMathModel()
        {
            // The model is created, given the loader from this game's asset map, and then
            // initialized. InitSymbolPays and InitReelSets rely on it being a LancelotHDMathClass.
            mathModel = new LancelotHDMathClass();
            mathModel.SetMathLoader(pAssetMap_Lancelot.mathLoader_Lancelot);
            mathModel.InitMathVars();
        }

        /// Code for Hydra Slot Games
        /// <summary>
        /// Initializes the symbol pays.
        /// </summary>
        protected override void InitSymbolPays()
        {
            base.InitSymbolPays();
            // Creates one row of five pays per symbol ID, one entry per count of matching reels.
            // Every entry starts at 0.
            iSymbolPay = new int[MAX_SYMBOL_COUNT][];
            for (int i = 0; i < MAX_SYMBOL_COUNT; i++)
            {
                iSymbolPay[i] = new int[5];
            }
            // The as-cast yields null for any other model type. In that case every pay stays 0 and
            // nothing throws.
            LancelotHDMathClass mathClass = mathModel as LancelotHDMathClass;
            if (mathClass != null)
            {
                // The math class fills the rows in place, and these same row arrays are what
                // InitSymbolLists later hands to each symbol.
                mathClass.InitSymbolPays(iSymbolPay);
            }
        }

        /// Code for Hydra Slot Games
        public override void InitPhantomTextures()
        {
            base.InitPhantomTextures();

            reelPlateDrawable = pAssetMap_Lancelot.pTexture_ReelPlateDrawable;
            freeSpinReelPlateDrawable = pAssetMap_Lancelot.pTexture_FreeSpinReelPlateDrawable;
        }

        /// <summary>
        /// Init the payline renderer
        /// </summary>
        public override void InitPaylineRenderer()
        {
            base.InitPaylineRenderer();
            m_pPaylineConfigData = new PaylineConfigData(assetMap_HydraBase.GetTextAssetData("PaylineConfiguration_100_GPlus5x4")); //More Paylines
        }

        /// <summary>
        /// Init the symbol lists
        /// </summary>
        protected override void InitSymbolLists()
        {
            //Spawn Main Symbols
            for (int i = 0; i < 16; i++)
            {
                // Each main symbol takes its index as ID, its base animation and the same two size
                // factors as the free set. This loop needs iSymbolPay to have at least 16 rows.
                HydraSymbol symbol = new HydraSymbol(i, pAssetMap_Lancelot.pAnims_BaseSymbols[i], 0.124f, 0.18f);
                symbol.SetSymbolPay(iSymbolPay[i]);
                pSymbols_Main[i] = symbol;
            }

            //Spawn Free Spins Symbols
            for (int i = 0; i < 16; i++)
            {
                // Free symbols reuse IDs 0–15 and receive the same iSymbolPay row as the main
                // symbol with that ID, so both sets pay from one table.
                HydraSymbol symbol = new HydraSymbol(i, pAssetMap_Lancelot.pAnims_FreeSymbols[i], 0.124f, 0.18f);
                symbol.SetSymbolPay(iSymbolPay[i]);
                pSymbols_Free[i] = symbol;
            }

            // These three calls index into the symbol arrays, so they must come after both loops
            // have filled them.
            SetLancelotAndGuinevereSymbolBehaviors();
            AttachLancelotAndGuinevereOverlayAnimationSprites();
            SetSymbolAchievementRanks();
        }

        /// <summary>
        /// Sets Symbol Achievement Ranks for applicable symbols.
        /// </summary>
        protected void SetSymbolAchievementRanks()
        {
            // Main-set symbols 6 through 13 get ranks 0 through 7; for example, symbol 9 gets rank
            // 3. Free-set symbols are not ranked here.
            for (int a = 6; a <= 13; a++)
            {
                pSymbols_Main[a].SetSymbolRank(a - 6);
            }
        }

        /// <summary>
        /// Sets the behaviors for the Lancelot and Guniever symbols in this game.
        /// </summary>
        protected void SetLancelotAndGuinevereSymbolBehaviors()
        {
            // Symbols 0–5 in both sets become bonus, non-scatter symbols with wild behaviour.
            // Symbols 6–15 are not touched here.
            for (int i = 0; i <= 5; i++)
            {
                pSymbols_Main[i].SetRenderBehavior(false, false);
                pSymbols_Main[i].SetIsScatterSymbol(false);
                pSymbols_Main[i].SetScattersMustBeAdjacentBehavior(false);
                pSymbols_Main[i].SetIsBonusSymbol(true);
                pSymbols_Main[i].SetWildBehavior(true, false);

                pSymbols_Free[i].SetRenderBehavior(false, false);
                pSymbols_Free[i].SetIsScatterSymbol(false);
                pSymbols_Free[i].SetScattersMustBeAdjacentBehavior(false);
                pSymbols_Free[i].SetIsBonusSymbol(true);
                pSymbols_Free[i].SetWildBehavior(true, false);

                // Can any other symbol substitute for my AnyPay?
                for (int j = 0; j <= 5; j++)
                {
                    // Each symbol registers the other five IDs of the 0–5 group as any-pay
                    // partners.
                    if (j != i)
                    {
                        pSymbols_Main[i].AddAnyPaySymbol(j);
                        pSymbols_Free[i].AddAnyPaySymbol(j);
                        // Because && binds tighter than ||, this pairs symbols only within 0–2 or
                        // within 3–5. For example, i = 1 gets tall pieces 0 and 2, while its
                        // any-pay list holds 0, 2, 3, 4 and 5.
                        if (i <= 2 && j <= 2 || i > 2 && j > 2)     //<-- Lancelot/Queen
                        {
                            pSymbols_Main[i].AddTallSymbolPiece(j);
                            pSymbols_Free[i].AddTallSymbolPiece(j);
                        }
                    }
                }

                //Pays only for 5 of a kind
                pSymbols_Main[i].SetAnySymbolPay(new int[] { 0, 0, 0, 0, 250 });
                // The free copy gets its own new array with the same values, in which only the
                // last slot, 250, is non-zero.
                pSymbols_Free[i].SetAnySymbolPay(new int[] { 0, 0, 0, 0, 250 });
            }
        }

        /// <summary>
        /// Init the reel sets
        /// </summary>
        protected override void InitReelSets()
        {
            base.InitReelSets();
            // Set 0 pairs the main symbols with reel probabilities 0, and set 1 pairs the free
            // symbols with probabilities 1, both using one payline layout. The explicit cast
            // throws InvalidCastException if mathModel is any other type.
            InitReelSet(0, m_iBetPerLine, pSymbols_Main, m_pPaylineConfigData.GetPaylineShapes(), m_pPaylineConfigData.GetPaylineColors(), ((LancelotHDMathClass)mathModel).GetReelProbsForSet(0));
            InitReelSet(1, m_iBetPerLine, pSymbols_Free, m_pPaylineConfigData.GetPaylineShapes(), m_pPaylineConfigData.GetPaylineColors(), ((LancelotHDMathClass)mathModel).GetReelProbsForSet(1));
        }

        /// <summary>
        /// Init our custom PhantomSprites
        /// </summary>
        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites(); 
            pSprite_BlackBox.SetXScale(25); //for full background black change

            // The reel-frame sprite is sized and centred on coordinate entry 19, the same rect the
            // pay glass uses.
            PhantomRect mReelFrameRect = GetReelFrameDrawRect();
            pSprite_ReelFrame.SetDesiredDimensions(mReelFrameRect.w, mReelFrameRect.h);
            pSprite_ReelFrame.SetMidPosition(mReelFrameRect.Center());

            pSprite_MusicTimer = new PhantomSprite();
            // These empty-text sprites serve only to hold queued sound and timing actions.
            pSprite_MusicTimer.CreateFromText(String.Empty, assetMap_GPlus.pFont_MessageFont);

            pSprite_SkillStopTimer = new PhantomSprite();
            pSprite_SkillStopTimer.CreateFromText(String.Empty, assetMap_GPlus.pFont_MessageFont);

            //Transition sprites
            pSprite_Transition.CreateFromAnimatingTileMap(pAssetMap_Lancelot.pAEComp_Transition);
            // Centred at (0.5, 0.5) with fade 0, so it stays invisible until DoExcaliburTransition
            // queues a fade-in.
            pSprite_Transition.SetMidPosition(new PhantomPoint(0.5f, 0.5f));
            pSprite_Transition.SetFadeLevel(0.0f);

            pSprite_AllWinsDoubled.CreateFromPhantomTexture(pAssetMap_HydraGPlusFiveByFour.pTexture_WinsDoubled);
            // Positioned at midpoint 18 of the base five-by-four coordinate loader, not this
            // game's loader. It stays hidden until ShowFreeSpinsAwardedText fades it in.
            pSprite_AllWinsDoubled.SetMidPosition(pAssetMap_HydraGPlusFiveByFour.pCoordLoader_HydraGPlusFiveByFourAssetMapHD.GetMidPoint(18));
            pSprite_AllWinsDoubled.SetFadeLevel(0.0f);

            //Reel plates
            pSpritePackage_PLT_BG = new PhantomSprite[4];
            for (int i = 0; i < 4; i++)
            {
                pSpritePackage_PLT_BG[i] = new PhantomSprite();
                pSpritePackage_PLT_BG[i].CreateFromPhantomTexture(pAssetMap_Lancelot.pTextures_PLT_BG_Back[i]);
                // The base plates start visible. Plate i sits at new midpoint 3 − i, so plates 0
                // through 3 use points 3, 2, 1 and 0.
                pSpritePackage_PLT_BG[i].SetMidPosition(CoordsBank_Lancelot.GetNewMidPoint(3 - i));
                pSpritePackage_PLT_BG[i].SetFadeLevel(1.0f);
            }

            pSpritePackage_PLT_FS = new PhantomSprite[4];
            for (int i = 0; i < 4; i++)
            {
                pSpritePackage_PLT_FS[i] = new PhantomSprite();
                pSpritePackage_PLT_FS[i].CreateFromPhantomTexture(pAssetMap_Lancelot.pTextures_PLT_FS_Back[i]);
                // The free-spin plates start hidden at new midpoints 7 − i, that is 7 down to 4,
                // and FadeToFreeSpinReelPlate reveals them.
                pSpritePackage_PLT_FS[i].SetMidPosition(CoordsBank_Lancelot.GetNewMidPoint(7 - i));
                pSpritePackage_PLT_FS[i].SetFadeLevel(0.0f);
            }

            // Creates six divider sprites (the reel count plus one) at new midpoints 18 down to
            // 13, all visible in both modes.
            pSpritePackage_ReelDividers = new PhantomSprite[5 + 1];
            for (int i = 0; i < 6; i++)
            {
                pSpritePackage_ReelDividers[i] = new PhantomSprite();
                pSpritePackage_ReelDividers[i].CreateFromPhantomTexture(pAssetMap_Lancelot.pTexture_ReelDivider);
                pSpritePackage_ReelDividers[i].SetMidPosition(CoordsBank_Lancelot.GetNewMidPoint(18 - i));
                pSpritePackage_ReelDividers[i].SetFadeLevel(1.0f);
            }
        }


        /// <summary>
        /// Attaches the overlay animations to Lancelot and Guinevere's symbols for the Base and Free Spins reel sets.
        /// </summary>
        public void AttachLancelotAndGuinevereOverlayAnimationSprites()
        {
            //Attach Lancelot to all 3 positions.
            for (int i = 0; i <= 2; i++)
            {
                // Positions 0–2 in both sets share one composition and its duration, and positions
                // 3–5 share the Queen composition in the loop below.
                AnimatingAEComposition lancelotAnimation = pAssetMap_Lancelot.pAEComp_Lancelot;
                pSymbols_Main[i].SetAECompAsSymbolAnimation(lancelotAnimation);
                pSymbols_Main[i].SetAnimationDuration(lancelotAnimation.GetAnimationDuration());

                pSymbols_Free[i].SetAECompAsSymbolAnimation(lancelotAnimation);
                pSymbols_Free[i].SetAnimationDuration(lancelotAnimation.GetAnimationDuration());
            }

            //Attach Queen to all 3 positions.
            for (int i = 3; i <= 5; i++)
            {
                AnimatingAEComposition queenAnimation = pAssetMap_Lancelot.pAEComp_Queen;
                pSymbols_Main[i].SetAECompAsSymbolAnimation(queenAnimation);
                pSymbols_Main[i].SetAnimationDuration(queenAnimation.GetAnimationDuration());

                pSymbols_Free[i].SetAECompAsSymbolAnimation(queenAnimation);
                pSymbols_Free[i].SetAnimationDuration(queenAnimation.GetAnimationDuration());
            }

        }

        /// ----------------------
        /// Celebrations 
        /// ----------------------
        /// <summary>
        /// Initialize Celebrations
        /// </summary>
        public override void InitCelebrations()
        {
            base.InitCelebrations();

            //Preload the main free spin sounds.
            pSlotCelebrationManager.InitFreeSpinSamples(pAssetMap_Lancelot.pSample_Music_Lancelot, null, null);
        }

        /// <summary>
        /// Init the coordinate loaders
        /// </summary>
        protected override void InitCoords()
        {
            base.InitCoords();
            // Must run before InitPhantomSprites and before any reel-rect lookup, because both
            // read CoordsBank_Lancelot.
            CoordsBank_Lancelot = pAssetMap_Lancelot.coordLoader_Lancelot;
        }

        /// <summary>
        /// Add any bonuses Free Spins Simulation
        /// </summary>
        /// <param name="theQueue"></param>
        protected override void AddFreeSpinsBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            // The check runs after the base has queued the bonus and uses the same spin count that
            // is awarded. For example, 50 or more initial spins broadcasts special event (0, 1).
            base.AddFreeSpinsBonusToQueue(theQueue);
            //Track Achievements
            if (GetNumberOfFreeSpinsAwarded(GetAppropriateReelSet()) >= 50)
            {
                Debug.Log("Achievement 25: Trigger FS with 50 spins. ID 0, INC 1");
                SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(0, 1));
            }
        }
        #endregion

        #region FS Reset functions
        /// <summary>
        /// What to do for the freespins transin animation
        /// </summary>
        protected override void InitFSTransIn()
        {
            // fTime is the shared start point for both the intro music and the transition queue.
            float fTime = PhantomUtil.PhantomGetTimeMS();

            // Under insta spins nothing is queued here, so UpdateFSTransIn proceeds as soon as the
            // dummy timer reports its actions complete.
            if (!bInstaSpinsEnabled)
            {
                pSprite_MusicTimer.QueuePlaySound(fTime, pAssetMap_Lancelot.pSample_Music_LancelotIntro, true);
                DoExcaliburTransition(fTime);
            }
        }

        /// <summary>
        /// Shows Excalibur transition
        /// </summary>
        /// <param name="fTime"></param>
        protected void DoExcaliburTransition(float fTime)
        {
            // This guard repeats the callers' check, so a direct call under insta spins also
            // queues nothing.
            if (!bInstaSpinsEnabled)
            {
                //Queue up animation
                float fAnimationDuration = pSprite_Transition.GetAnimatingTileMap().GetAnimationDuration();

                //Queue up sound
                pAssetMap_Lancelot.pSample_MayanTransitionIntro.Play();

                //Queue up sprite
                pSprite_Transition.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
                // The sprite fades in instantly (duration 0) and the animation starts at the same
                // moment. It then cuts back to 0 once the animation's duration has passed.
                pSprite_Transition.QueueStartAnimation(fTime);
                pSprite_Transition.QueueFade(fTime + fAnimationDuration, 1.0f, 0.0f, 0f);

                // The dummy action starts at 95% of the animation, so the update hook moves on
                // slightly before the transition ends. For example, a 2000 animation places it at
                // fTime + 1900, lasting 1.0.
                pSprite_DummyTimer.QueueDummyAction(fTime + fAnimationDuration * 0.95f, 1.0f);
            }
        }

        /// <summary>
        /// What to do each frame for the freespins transition animation
        /// </summary>
        protected override void UpdateFSTransIn()
        {
            // Polled every frame; calibration and the payout check run only after the dummy action
            // queued by DoExcaliburTransition has finished.
            if (pSprite_DummyTimer.ActionsComplete())
            {
                CalibrateFreeSpins();
                CheckPayoutStatus();
            }
        }

        /// <summary>
        /// Called when the free spin flies in
        /// </summary>
        protected override void ShowFreeSpinsAwardedText(float fTime)
        {
            base.ShowFreeSpinsAwardedText(fTime);
            if (!bInstaSpinsEnabled)
            {
                // Fades in over 250, starting at the same time as the base's awarded text. The
                // doubling itself comes from GetMultiplierForPayout.
                pSprite_AllWinsDoubled.QueueFade(fTime, 0.0f, 1.0f, 250f);
            }

        }

        /// <summary>
        /// Called when the free spins flies out
        /// </summary>
        protected override void FadeFreeSpinsAwardedText(float fTime)
        {
            base.FadeFreeSpinsAwardedText(fTime);
            if (!bInstaSpinsEnabled)
            {
                // Mirrors the fade-in, going from 1 to 0 over 250 and starting with the base
                // text's fade.
                pSprite_AllWinsDoubled.QueueFade(fTime, 1.0f, 0.0f, 250f);
            }
        }

        /// <summary>
        /// Pass through
        /// </summary>
        protected override void DoClickToStartClicked()
        {
            base.DoClickToStartClicked();

            //Stop Intro Sample if just starting.
            float fTime = PhantomUtil.PhantomGetTimeMS();
            // The intro music queued in InitFSTransIn fades out over 250 on the same timer sprite.
            // The free-spin music preloaded in InitCelebrations then starts.
            pSprite_MusicTimer.QueueFadeOutSound(fTime, 250f, pAssetMap_Lancelot.pSample_Music_LancelotIntro, false);
            assetMap_GPlusSounds.pSample_GPLUSCymbalRoll.Play();

            assetMap_HydraBase.pSample_Click.Play();

            pSlotCelebrationManager.StartFreeSpinMusic();
        }

        /// <summary>
        /// Presenting the Tally Bonus
        /// </summary>
        protected override void InitFSTallyBonus()
        {
            // Under insta spins the base tally init is skipped as well, not just the sounds.
            if (!bInstaSpinsEnabled)
            {
                base.InitFSTallyBonus();
                // use overload where you can control what is in the audio queue 
                // and optionally pass a volume
                pSlotCelebrationManager.StopFreeSpinMusic(250f);
                // The free-spin music starts its 250 fade before the tally sample plays.
                pAssetMap_Lancelot.pSample_TALLY_SCREEN_BONUS_AMOUNT.Play();
            }
        }

        protected override void InitFSTransOut()
        {
            base.InitFSTransOut();

            float fTime = PhantomUtil.PhantomGetTimeMS();

            if (!bInstaSpinsEnabled)
            {
                // Reuses the entry transition for the exit, and UpdateFSTransOut waits on the same
                // dummy timer.
                DoExcaliburTransition(fTime);
            }
        }

        protected override void UpdateFSTransOut()
        {
            base.UpdateFSTransOut();

            if (pSprite_DummyTimer.ActionsComplete())
            {
                // Switches back to normal-spin calibration once the transition's dummy action
                // completes.
                CalibrateNormalSpins();
                CheckPayoutStatus();
            }
        }

        protected override void InitAfterTransitionBonus()
        {
            base.InitAfterTransitionBonus();

            // Queues a dummy action of 100 starting now, which gives a short pause before
            // UpdateAfterTransitionBonus checks payout status.
            pSprite_DummyTimer.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 100);
        }

        protected override void UpdateAfterTransitionBonus()
        {
            base.UpdateAfterTransitionBonus();

            if (pSprite_DummyTimer.ActionsComplete())
            {
                CheckPayoutStatus();
            }
        }

        /// <summary>
        /// When initing a bonus, we check for which type we are in when also updating the multiplier
        /// to account for the PLT articulation.
        /// </summary>
        public override void InitBonusTriggered()
        {
            base.InitBonusTriggered();
            // Only bonus ID 93 applies the free-spin win offset; every other bonus gets just the
            // base handling.
            if (GetCurrentBonusID() == 93)
            {
                SetFreeSpinWinOffset();
            }
        }

        #endregion


        #region prasentation
        /// <summary>
        /// Returns the draw rect for the reelframe
        /// </summary>
        protected virtual PhantomRect GetReelFrameDrawRect()
        {
            // Entry 19 from the new-rect accessor, which both the reel-frame sprite and the pay
            // glass use.
            return CoordsBank_Lancelot.GetNewRect(19);
        }

        protected override PhantomRect GetRectForReel(int iReelSetID, int iReelID)
        {
            // The rects run in reverse, from reel 0 at coordinate 12 down to reel 4 at 8. The
            // result depends only on the reel ID, so both sets share geometry, and any other ID
            // gets the full unit rect.
            switch (iReelID)
            {
                case 0:
                    return CoordsBank_Lancelot.GetRect(12);
                case 1:
                    return CoordsBank_Lancelot.GetRect(11);
                case 2:
                    return CoordsBank_Lancelot.GetRect(10);
                case 3:
                    return CoordsBank_Lancelot.GetRect(9);
                case 4:
                    return CoordsBank_Lancelot.GetRect(8);
                default:
                    return new PhantomRect(0f, 0f, 1f, 1f);
            }
        }

        //New BG for FS, with new bottom bar and new wins area.
        public override void FadeToFreeSpinReelPlate(float fDuration)
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();

            // Both packages are created together in InitPhantomSprites, so this check also covers
            // PLT_BG. If that call has not yet run, the method does nothing.
            if (pSpritePackage_PLT_FS != null)
            {
                for (int i = 0; i < pSpritePackage_PLT_BG.Length; i++)
                {
                    // Starts a cross-fade now, with base plates going 1→0 while free-spin plates
                    // go 0→1, both over fDuration.
                    pSpritePackage_PLT_BG[i].QueueFade(fTime, 1.0f, 0.0f, fDuration);
                }

                for (int i = 0; i < pSpritePackage_PLT_FS.Length; i++)
                {
                    pSpritePackage_PLT_FS[i].QueueFade(fTime, 0.0f, 1.0f, fDuration);
                }
            }
        }

        public override void FadeBackToBaseReelPlate(float fDuration)
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();

            // Reverses the FadeToFreeSpinReelPlate cross-fade, behind the same guard.
            if (pSpritePackage_PLT_FS != null)
            {
                for (int i = 0; i < pSpritePackage_PLT_BG.Length; i++)
                {
                    pSpritePackage_PLT_BG[i].QueueFade(fTime, 0.0f, 1.0f, fDuration);
                }

                for (int i = 0; i < pSpritePackage_PLT_FS.Length; i++)
                {
                    pSpritePackage_PLT_FS[i].QueueFade(fTime, 1.0f, 0.0f, fDuration);
                }
            }
        }

        /// <summary>
        /// Call this to render the reelplate, must be between
        /// this call and RenderSymbolsLayer, simple handling is
        /// just to call after the black boxes but before the symbols
        /// </summary>
        public override void RenderReelPlateLayer()
        {
            // Both packages are updated and drawn every frame, and their fade levels decide which
            // one shows.
            if (pSpritePackage_PLT_BG != null)
            {
                for (int i = 0; i < pSpritePackage_PLT_BG.Length; i++)
                {
                    pSpritePackage_PLT_BG[i].Update();
                    pSpritePackage_PLT_BG[i].Draw();
                }
            }

            // Drawn after the base plates, so the free-spin plates sit on top while they fade in.
            if (pSpritePackage_PLT_FS != null)
            {
                for (int i = 0; i < pSpritePackage_PLT_FS.Length; i++)
                {
                    pSpritePackage_PLT_FS[i].Update();
                    pSpritePackage_PLT_FS[i].Draw();
                }
            }

            // The frame is drawn last in this layer, over both plate packages.
            pSprite_ReelFrame.Update();
            pSprite_ReelFrame.Draw();
        }

        public override void RenderSymbolsLayer()
        {
            base.RenderSymbolsLayer();

            // The dividers are drawn after the base symbols, so they overlap the symbol edges.
            if (pSpritePackage_ReelDividers != null)
            {
                for (int i = 0; i < pSpritePackage_ReelDividers.Length; i++)
                {
                    pSpritePackage_ReelDividers[i].Update();
                    pSpritePackage_ReelDividers[i].Draw();
                }
            }
        }
        #endregion prasentation

        #region render / updates

        /// <summary>
        /// Code for Hydra Slot Games
        /// </summary>
        public override void RenderGameOverlay()
        {
            base.RenderGameOverlay();

            // The timer sprites are updated but not drawn; they carry queued sounds, not visuals.
            pSprite_MusicTimer.Update();
            pSprite_SkillStopTimer.Update();
            pSprite_AllWinsDoubled.Update();
            pSprite_AllWinsDoubled.Draw();

            // Drawn last, so the transition covers the win-doubled banner and the rest of the
            // overlay.
            pSprite_Transition.Update();
            pSprite_Transition.Draw();

        }


        /// <summary>
        /// Code for Hydra Slot Games
        /// </summary>
        public override int GetMultiplierForPayout()
        {
            // Free-spin payouts always use a multiplier of 2 regardless of the base value. Outside
            // free spins the base value stands.
            if (m_bDoingFreeSpins)
            {
                return 2;
            }
            else
            {
                return base.GetMultiplierForPayout();
            }
        }
        #endregion render / updates

        #region Math 
        protected override void HandlePossibilityOfBonusSymbolLanding(int iSetID, int iReelID)
        {
            // A bonus symbol counts only while the run from reel 0 is unbroken, because reel n
            // counts only if n ≤ the count so far. Hits on reels 0 and 1 give a count of 2. If
            // reel 1 misses, the count stays 1, and a later hit on reel 2 fails the test 2 ≤ 1.
            if (((GetNumberOfBonusSymbolsOnReel(iSetID, iReelID) > 0) && (iReelID <= iNumberOfBonusSymbolsLanded)))
            {
                PlayBonusLanding(iSetID, iReelID); //have to play this first or have to reorg

                iNumberOfBonusSymbolsLanded++;
            }

            if ((iNumberOfBonusSymbolsLanded > 0))
            {
                // Adjacent triggers are on, so anticipation goes to the next reel only when this
                // reel has just extended the run. After reel 0 counts, the count is 1 and 0 + 1 =
                // 1, so reel 1 anticipates. If reel 1 then misses, 1 + 1 ≠ 1, so anticipation
                // stops.
                if (!(GameDoesAdjacentBonusTriggers()) || (iReelID + 1 == iNumberOfBonusSymbolsLanded))
                {
                    DoReelAnticipation(iSetID, iReelID + 1);
                }
            }
        }

        protected override void PlayBonusLanding(int iSetID, int iReelID)
        {
            // The landing sound is chosen by reel index, so pSample_Trigs needs an entry for each
            // reel from 0 to 4.
            assetMap_GPlusFiveByFourSounds.pSample_Trigs[iReelID].Play();
        }

        protected override int GetNumberOfFreeSpinsAwarded(int iSetID)
        {
            // Takes the count of qualifying bonus symbols on the reel set from
            // GetAppropriateReelSet, which the math class then turns into an initial spin count.
            int iNumberOfTriggersOnReels = GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(GetAppropriateReelSet());

            return ((LancelotHDMathClass)mathModel).GetNumberOfInitialFreeSpins(iNumberOfTriggersOnReels);
        }

        /// <summary>
        /// Number of retrigger spins
        /// </summary>
        protected override int GetNumberOfRetriggerSpinsAwarded()
        {
            int iNumberOfTriggersOnReels = GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(GetAppropriateReelSet());

            // Retriggers use the same trigger count but a separate math-class method.
            return ((LancelotHDMathClass)mathModel).GetNumberOfRetriggerFreeSpins(iNumberOfTriggersOnReels);
        }

        protected override bool GameDoesAdjacentBonusTriggers()
        {
            return true;
        }

        protected override bool OneTriggerSymbolPerReelMax()
        {
            return true;
        }

        protected override bool FreeSpinTriggerConditionsMet()
        {
            // Two or more qualifying bonus symbols start free spins.
            return (GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(GetAppropriateReelSet()) >= 2);
        }

        /// <summary>
        /// Represents the scenario where if you match all possible
        /// bonus triggers on consecutive reels.
        /// </summary>
        protected override void InitCheatWindow()
        {
            base.InitCheatWindow();

            int i, j;

            // The cheat data is laid out as [reel set][reel][stop]: two sets, with one stop per
            // reel.
            int[][][] iFreeCheat = new int[2][][];

            for (i = 0; i < 2; i++)
            {
                iFreeCheat[i] = new int[iNumberOfReels][];
                for (j = 0; j < iNumberOfReels; j++)
                {
                    iFreeCheat[i][j] = new int[1];
                }
            }

            HydraReelSet pReelSet;

            pReelSet = pListReelSets.At(0);
            // Each stop is picked so that symbol 1, one of the bonus symbols 0–5, lands on that
            // reel. Reels 0 through 4 are indexed directly, so iNumberOfReels must be at least 5.
            iFreeCheat[0][0][0] = pReelSet.GetReel(0).GetRandomReelStopForDesiredLandingSymbol(1);
            iFreeCheat[0][1][0] = pReelSet.GetReel(1).GetRandomReelStopForDesiredLandingSymbol(1);
            iFreeCheat[0][2][0] = pReelSet.GetReel(2).GetRandomReelStopForDesiredLandingSymbol(1);
            iFreeCheat[0][3][0] = pReelSet.GetReel(3).GetRandomReelStopForDesiredLandingSymbol(1);
            iFreeCheat[0][4][0] = pReelSet.GetReel(4).GetRandomReelStopForDesiredLandingSymbol(1);

            pReelSet = pListReelSets.At(1);
            iFreeCheat[1][0][0] = pReelSet.GetReel(0).GetRandomReelStopForDesiredLandingSymbol(1);
            iFreeCheat[1][1][0] = pReelSet.GetReel(1).GetRandomReelStopForDesiredLandingSymbol(1);
            iFreeCheat[1][2][0] = pReelSet.GetReel(2).GetRandomReelStopForDesiredLandingSymbol(1);
            iFreeCheat[1][3][0] = pReelSet.GetReel(3).GetRandomReelStopForDesiredLandingSymbol(1);
            iFreeCheat[1][4][0] = pReelSet.GetReel(4).GetRandomReelStopForDesiredLandingSymbol(1);
            // The window receives stops for both sets; for example, iFreeCheat[1][3][0] is the
            // stop for reel 3 in the free set.
            pCheatWindow.ActivateFreeSpinCheat(iFreeCheat);
        }

        #endregion
    }
}
