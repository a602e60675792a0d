/*
 * Configures the Margaritaville game on top of the HD double money burst family by overriding its
 * setup hooks, feature choices, sounds and render layers. Setup builds the asset map, math model,
 * symbols and reel sets. The symbol tables read the math model's pays and iSymbolRank, so those
 * hooks must have run before InitSymbolLists. During play, the landed-reel handler and the trigger
 * count scan the larger reels for the bonus symbol. The free spin hooks queue timed intro,
 * retrigger and outro animations, each paired with a dummy action on pSprite_BonusTimerDummy of
 * matching length. The render overrides put the reel frame under the symbols and the animations
 * over the game.
 */
using RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst;
using RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurstHD;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.DoubleMoneyBurst.Margaritaville
{
    /// <summary>
    /// Margaritaville, a double money burst game: stacked reels 0 and 1 of single symbols (two
    /// windows of two rows), larger reels 2 to 4 of four rows holding the jumbo symbols' top and
    /// bottom halves, the six-piece parrot wild and the bonus symbol. A window of one symbol or
    /// three bonus symbols on the larger reels start the free spins (5, or 20 with both), each
    /// with its own intro, and the outro ends them. Symbol ids are the indices of the asset map's
    /// animated tile maps: 0 wild and 1 to 11 the symbols A to K, 12 to 23 the same again, 24 to
    /// 35 and 36 to 47 the jumbo tops and bottoms in that order, 48 to 53 the parrot wild's
    /// pieces, 54 the bonus symbol (55 its still image).
    /// </summary>
    public class MargaritavilleSlotGame : HydraDoubleMoneyBurstSlotGameHD
    {
        protected const int SYMBOL_WILD = 0;
        /// <summary>
        /// The number of base symbols (the wild plus A to K) and also the offset of the second set,
        /// which is why both are 12.
        /// </summary>
        protected const int SYMBOL_SINGLES = 12;
        protected const int SYMBOL_SECOND_SET = 12;
        protected const int SYMBOL_JUMBO_TOP = 24;
        protected const int SYMBOL_JUMBO_BOT = 36;
        /// <summary>
        /// Start of the parrot wild's six consecutive pieces, ids 48 to 53.
        /// </summary>
        protected const int SYMBOL_PARROT_WILD = 48;
        protected const int SYMBOL_PARROT_PIECES = 6;
        protected const int SYMBOL_BONUS = 54;
        protected const int SYMBOL_BONUS_STILL = 55;
        /// <summary>
        /// Every symbol array built here is indexed 0 to 55.
        /// </summary>
        protected const int SYMBOL_COUNT = 56;

        // MargCords: the stacked reels' rows (reel 0 rows 1 to 4, then reel 1's), the symbol
        // size, the reel frame and the free spin frame.
        protected const int MARG_COORDS_STACKED_REELS = 0;
        /// <summary>
        /// Rect indices in coords_Margaritaville; the stacked reels use indices 0 to 7.
        /// </summary>
        protected const int MARG_COORDS_SYMBOL = 8;
        protected const int MARG_COORDS_REEL_FRAME = 9;
        protected const int MARG_COORDS_FREE_FRAME = 10;

        protected MargaritavilleAssetMap assetMap_Margaritaville;

        protected PhantomSprite pSprite_FreeSpinsLockedFrame;
        protected PhantomSprite pSprite_FreeSpinsIntro;
        protected PhantomSprite pSprite_FreeSpinsOutro;
        protected PhantomSprite pSprite_Retrigger;

        public MargaritavilleSlotGame() : base()
        {
        }

        public override string GetSlotName()
        {
            return "Margaritaville";
        }

        /// <summary>
        /// Only bonus id 0 has a name; any other id returns an empty string.
        /// </summary>
        public static string GetBonusStatsName(int iUniqueID)
        {
            switch (iUniqueID)
            {
                case 0:
                    return "Free Spins";
            }
            return string.Empty;
        }

        #region Init

        protected override void InitializeAssetMaps()
        {
            base.InitializeAssetMaps();
            // Built from the shared atlas and registered with the manager alongside the family's
            // maps.
            assetMap_Margaritaville = new MargaritavilleAssetMap(atlas);
            assetMapManager.Add(assetMap_Margaritaville);
        }

        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();

            // Reels are four rows tall; the stacked reels split those four rows into clip
            // rectangles of their own.
            iNumberOfReels = HydraDoubleMoneyBurstSlotEnums.NUM_REELS;
            iNumberOfRows = HydraCommonSlotEnums.FOUR_ROWS;
            fBaseReelStopTime = 250.0f;

            // 100 paylines, all of which are counted in the bet.
            m_iNumberOfPaylines = 100;
            m_iLinesPerBet = 2;
            m_iPaylinesBetCount = m_iNumberOfPaylines;
            m_iBetPerLine = HydraReelSlotGame.CONFIG_defaultBetPerLine;
        }

        public override void InitMathModel()
        {
            mathModel = new MargaritavilleMathModel();
            // The math loader is set before InitMathVars, which reads it.
            mathModel.SetMathLoader(assetMap_Margaritaville.math_Margaritaville);
            mathModel.InitMathVars();
        }

        protected override void InitSymbolRanks()
        {
            base.InitSymbolRanks();
            // Only ids 0 to 11 get their own id as rank; every other id keeps the rank the base
            // class gave it.
            for (int i = 0; i < SYMBOL_SINGLES; i++)
            {
                iSymbolRank[i] = i;
            }
        }

        public override void InitPhantomTextures()
        {
            base.InitPhantomTextures();
            // The base game and free spins each have their own reel plate.
            reelPlateDrawable = assetMap_Margaritaville.pTexture_ReelPlateDrawable;
            freeSpinReelPlateDrawable = assetMap_Margaritaville.pTexture_FreeSpinReelPlateDrawable;
        }

        public override void InitPaylineRenderer()
        {
            pPaylineConfiguration = new PaylineConfiguration_100_LinesDoubleMoneyBurst();
        }

        /// <summary>
        /// Each symbol pays its own line of the math's pay table. A symbol A to K, its second copy
        /// and its jumbo halves count as one symbol on a line, and the wild, its copies and the
        /// parrot wild's pieces are wild.
        /// </summary>
        protected override void InitSymbolLists()
        {
            pSymbols_Main = CreateSymbols(assetMap_Margaritaville.pAnimTilemap_Main);
            pSymbols_Free = CreateSymbols(assetMap_Margaritaville.pAnimTilemap_Free);
        }

        protected virtual HydraSymbol[] CreateSymbols(AnimatingTileMap[] pTileMaps)
        {
            // The size of the game's symbol rect is used for every symbol.
            PhantomRect pSize = assetMap_Margaritaville.coords_Margaritaville.GetRect(MARG_COORDS_SYMBOL);
            HydraSymbol[] pSymbols = new HydraSymbol[SYMBOL_COUNT];
            for (int i = 0; i < SYMBOL_COUNT; i++)
            {
                pSymbols[i] = new HydraSymbol(i, pTileMaps[i], pSize.w, pSize.h);
                // Pays and ranks come from the math model and iSymbolRank, so both must be ready
                // before this runs.
                pSymbols[i].SetSymbolPay(mathModel.GetHydraSymbolPays(i));
                pSymbols[i].SetSymbolRank(iSymbolRank[i]);
            }

            // The four forms of each base symbol: itself, its second copy, its jumbo top and its
            // jumbo bottom.
            int[] iOffsets = new int[] { 0, SYMBOL_SECOND_SET, SYMBOL_JUMBO_TOP, SYMBOL_JUMBO_BOT };
            // Each form is linked to the other three as pieces of one tall symbol. For symbol 3
            // the forms are 3, 15, 27 and 39, and 15 gets 3, 27 and 39 added. The loop starts at
            // 0, so the wild's forms are linked too.
            for (int i = 0; i < SYMBOL_SINGLES; i++)
            {
                for (int a = 0; a < iOffsets.Length; a++)
                {
                    for (int b = 0; b < iOffsets.Length; b++)
                    {
                        if (a != b)
                            pSymbols[i + iOffsets[a]].AddTallSymbolPiece(i + iOffsets[b]);
                    }
                }
            }

            for (int a = 0; a < iOffsets.Length; a++)
            {
                // Ids 0, 12, 24 and 36 are the wild's four forms.
                pSymbols[SYMBOL_WILD + iOffsets[a]].SetWildBehavior(true, true);
            }
            for (int i = 0; i < SYMBOL_PARROT_PIECES; i++)
            {
                pSymbols[SYMBOL_PARROT_WILD + i].SetWildBehavior(true, true);
            }

            // Both the animated bonus symbol and its still image count as scatter and bonus
            // symbols.
            pSymbols[SYMBOL_BONUS].SetIsScatterSymbol(true);
            pSymbols[SYMBOL_BONUS].SetIsBonusSymbol(true);
            pSymbols[SYMBOL_BONUS_STILL].SetIsScatterSymbol(true);
            pSymbols[SYMBOL_BONUS_STILL].SetIsBonusSymbol(true);
            return pSymbols;
        }

        protected override void InitReelSets()
        {
            base.InitReelSets();

            // Both sets share the 100-line shapes and colours, and each takes its own reel
            // probabilities from the Margaritaville math model.
            InitReelSet(BASEGAME_REEL_SET, m_iBetPerLine, pSymbols_Main, pPaylineConfiguration.GetPaylineShapes(), pPaylineConfiguration.GetPaylineColors(), (mathModel as MargaritavilleMathModel).GetReelProbsForSet(BASEGAME_REEL_SET));
            InitReelSet(FREESPIN_REEL_SET, m_iBetPerLine, pSymbols_Free, pPaylineConfiguration.GetPaylineShapes(), pPaylineConfiguration.GetPaylineColors(), (mathModel as MargaritavilleMathModel).GetReelProbsForSet(FREESPIN_REEL_SET));
        }

        /// <summary>
        /// The stacked reels' rows come from the game's coordinates; the larger reels from the
        /// family's.
        /// </summary>
        protected override PhantomRect GetClipRectForReelOnSet(int iSetID, int iReelID, int iRowID)
        {
            // Reels 0 and 1, rows 1 to 4, map to rect reel * 4 + row - 1: reel 1, row 3 gives 4 +
            // 2 = 6. Row 0 and the larger reels fall through to the family's rectangles.
            if (iReelID < 2 && iRowID >= 1 && iRowID <= HydraCommonSlotEnums.FOUR_ROWS)
            {
                return assetMap_Margaritaville.coords_Margaritaville.GetRect(MARG_COORDS_STACKED_REELS + iReelID * HydraCommonSlotEnums.FOUR_ROWS + iRowID - 1);
            }
            return base.GetClipRectForReelOnSet(iSetID, iReelID, iRowID);
        }

        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();

            pSprite_ReelFrame = new PhantomSprite(assetMap_Margaritaville.pTexture_ReelFrame);
            // Placed at the centre of the game's reel frame rect.
            pSprite_ReelFrame.SetMidPosition(assetMap_Margaritaville.coords_Margaritaville.GetRect(MARG_COORDS_REEL_FRAME).Center());

            pSprite_FreeSpinsLockedFrame = new PhantomSprite(assetMap_Margaritaville.pTexture_FreeSpinsLockedFrame);
            pSprite_FreeSpinsLockedFrame.SetMidPosition(assetMap_Margaritaville.coords_Margaritaville.GetRect(MARG_COORDS_FREE_FRAME).Center());
            // Hidden until the start of free spins fades it in.
            pSprite_FreeSpinsLockedFrame.SetFadeLevel(0.0f);

            // The intro has no image yet; InitFSTransIn picks the 5 or 20 spin intro when free
            // spins are triggered.
            pSprite_FreeSpinsIntro = new PhantomSprite();
            pSprite_FreeSpinsIntro.SetMidPositionXY(0.5f, 0.5f);
            pSprite_FreeSpinsIntro.SetFadeLevel(0.0f);
            pSprite_FreeSpinsOutro = new PhantomSprite();
            // The outro and the retrigger each get their own Clone of the asset map's composition.
            pSprite_FreeSpinsOutro.CreateFromAnimatingTileMap(assetMap_Margaritaville.ae_FreeSpinsOutroEnter.Clone());
            pSprite_FreeSpinsOutro.SetMidPositionXY(0.5f, 0.5f);
            pSprite_FreeSpinsOutro.SetFadeLevel(0.0f);
            pSprite_Retrigger = new PhantomSprite();
            pSprite_Retrigger.CreateFromAnimatingTileMap(assetMap_Margaritaville.ae_Retrigger.Clone());
            pSprite_Retrigger.SetMidPositionXY(0.5f, 0.5f);
            pSprite_Retrigger.SetFadeLevel(0.0f);
            // The retrigger background uses the help page backdrop and is faded to 0.6 behind the
            // retrigger animation.
            pSprite_RetriggerBackground = new PhantomSprite(assetMap_Margaritaville.pTexture_HelpBKG);
            pSprite_RetriggerBackground.SetMidPositionXY(0.5f, 0.5f);
            pSprite_RetriggerBackground.SetFadeLevel(0.0f);
        }

        public override void InitPaycharts()
        {
            base.InitPaycharts();
            // Every help page texture becomes a paychart page, in array order.
            for (int i = 0; i < assetMap_Margaritaville.pTextures_HelpPage.Length; i++)
            {
                m_pPaychartObject.AddPaychartPage(assetMap_Margaritaville.pTextures_HelpPage[i]);
            }
        }

        public override void InitCelebrations()
        {
            base.InitCelebrations();

            // Only the first free spin stinger is passed in.
            pSlotCelebrationManager.InitFreeSpinSamples(assetMap_Margaritaville.pSample_FreeSpinLoop, assetMap_Margaritaville.pSample_FreeSpinCounterLoop, assetMap_Margaritaville.pSample_FreeSpinStingers[0]);
            (pSlotCelebrationManager as HydraDoubleMoneyBurstSlotCelebrations).SetBangup(assetMap_Margaritaville.pSample_SmallJack);
            (pSlotCelebrationManager as HydraDoubleMoneyBurstSlotCelebrations).SetStinger(assetMap_Margaritaville.pSample_SmallJackStinger);
        }

        public override PhantomSample GetIntroMusic()
        {
            return assetMap_Margaritaville.pSample_Intro;
        }

        public override PhantomSample GetStoryboardMusicSample()
        {
            return assetMap_Margaritaville.pSample_Storyboard;
        }

        #endregion

        #region The family's choices

        protected override bool DoesGameHaveReplicatingWilds()
        {
            return false;
        }

        protected override bool GameDoesDoTransIn()
        {
            return true;
        }

        protected override bool GameDoesDoTransOut()
        {
            return true;
        }

        protected override bool GameDoesTallyScreenBonus()
        {
            return false;
        }

        protected override bool GameDoesRetriggerFreeSpins()
        {
            return true;
        }

        protected override long GetTriggerAward()
        {
            // Triggering free spins credits nothing immediately.
            return 0;
        }

        protected override PhantomSample GetAnticipationSound()
        {
            return assetMap_Margaritaville.pSample_Anticipation;
        }

        protected override PhantomSample GetBonusTriggeredSample(int iBonusTriggered)
        {
            // The same trigger sound plays whatever bonus id is passed.
            return assetMap_Margaritaville.pSample_BonusTriggered;
        }

        protected override PhantomSample GetFSIntroSample()
        {
            return assetMap_Margaritaville.pSample_BonusIntro;
        }

        protected override PhantomSample GetFSOutroSample()
        {
            return assetMap_Margaritaville.pSample_BonusOutro;
        }

        /// <summary>
        /// Counts the larger reels from reel 2 on that show the bonus symbol, up to the first that
        /// shows none.
        /// </summary>
        protected override int GetNumberOfBonusSymbolsOnLargerReelsThatTriggerBonus()
        {
            int iNumberOfBonusSymbols = 0;
            // Stops at the first larger reel without a bonus symbol, so only an unbroken run from
            // reel 2 counts. Bonus symbols on reels 2 and 3 but not on 4 give 2; none on reel 2
            // gives 0, whatever reels 3 and 4 show.
            for (int i = 2; i < HydraDoubleMoneyBurstSlotEnums.NUM_REELS; i++)
            {
                // Read from whichever reel set is active, base game or free spins.
                if (pListReelSets.At(GetAppropriateReelSet()).GetNumberOfSymbolsOnReel(i, SYMBOL_BONUS) == 0)
                    break;
                iNumberOfBonusSymbols++;
            }
            return iNumberOfBonusSymbols;
        }

        #endregion

        #region Reels

        /// <summary>
        /// A larger reel's landing plays its bonus trigger sound, one per reel in order, for each
        /// bonus symbol that still counts toward the trigger.
        /// </summary>
        public override void HandleReelLandedEvent(int iSetID, int iReelID)
        {
            base.HandleReelLandedEvent(iSetID, iReelID);

            // The count must be at least iReelID - 1, which holds only if every larger reel from 2
            // up to this one shows a bonus symbol. For example, when reel 3 lands with a bonus the
            // count must reach 2, so reel 2 needs one as well, and sound index 1 plays. Insta
            // spins play no sound.
            if (iReelID >= 2 && !bInstaSpinsEnabled && pListReelSets.At(iSetID).GetNumberOfSymbolsOnReel(iReelID, SYMBOL_BONUS) > 0
                && GetNumberOfBonusSymbolsOnLargerReelsThatTriggerBonus() >= iReelID - 1)
            {
                assetMap_Margaritaville.pSamples_BonusTrigger[iReelID - 2].Play();
            }
        }

        #endregion

        #region Free Spins

        /// <summary>
        /// The intro of the free spins awarded (5 or 20) plays over the reels before the touch.
        /// </summary>
        protected override void InitFSTransIn()
        {
            base.InitFSTransIn();
            if (bInstaSpinsEnabled)
                return;

            float fTime = PhantomUtil.PhantomGetTimeMS();
            // Twenty or more spins awarded on the base reel set select the twenty-spin intro.
            bool bTwenty = GetNumberOfFreeSpinsAwarded(BASEGAME_REEL_SET) >= 20;
            AnimatingAEComposition pIntro = bTwenty ? assetMap_Margaritaville.ae_FreeSpinsIntroEnterTwenty : assetMap_Margaritaville.ae_FreeSpinsIntroEnter;
            // Each trigger rebuilds the sprite from a new Clone of the chosen intro.
            pSprite_FreeSpinsIntro.CreateFromAnimatingTileMap(pIntro.Clone());
            pSprite_FreeSpinsIntro.SetFadeLevel(1.0f);
            pSprite_FreeSpinsIntro.QueueStartAnimation(fTime);
            pSprite_FreeSpinsIntro.QueuePlaySound(fTime, assetMap_Margaritaville.pSample_WavesFlow, false);
            // The intro holds for 2000 ms and then fades over 250 ms; the 2250 ms dummy action
            // ends with that fade.
            pSprite_FreeSpinsIntro.QueueFade(fTime + 2000.0f, 1.0f, 0.0f, 250.0f);
            pSprite_BonusTimerDummy.QueueDummyAction(fTime, 2250.0f);
        }

        protected override void DoClickToStartClicked()
        {
            base.DoClickToStartClicked();
            // The locked frame fades in over 250 ms when the player touches to start.
            pSprite_FreeSpinsLockedFrame.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, 1.0f, 250.0f);
        }

        protected override void InitFSRetrigger()
        {
            base.InitFSRetrigger();
            if (bInstaSpinsEnabled)
                return;

            float fTime = PhantomUtil.PhantomGetTimeMS();
            // The backdrop dims to 0.6 and fades back out at 2000 ms, matching the animation's
            // fade. The dummy action again spans 2250 ms.
            pSprite_RetriggerBackground.QueueFade(fTime, 0.0f, 0.6f, 250.0f);
            pSprite_RetriggerBackground.QueueFade(fTime + 2000.0f, 0.6f, 0.0f, 250.0f);
            pSprite_Retrigger.SetFadeLevel(1.0f);
            pSprite_Retrigger.QueueStartAnimation(fTime);
            pSprite_Retrigger.QueueFade(fTime + 2000.0f, 1.0f, 0.0f, 250.0f);
            pSprite_BonusTimerDummy.QueueDummyAction(fTime, 2250.0f);
        }

        protected override void InitFSTransOut()
        {
            base.InitFSTransOut();

            float fTime = PhantomUtil.PhantomGetTimeMS();
            // Queued before the insta spin return, so the locked frame fades out whenever free
            // spins end.
            pSprite_FreeSpinsLockedFrame.QueueFade(fTime, 1.0f, 0.0f, 250.0f);
            if (bInstaSpinsEnabled)
                return;

            pSprite_FreeSpinsOutro.SetFadeLevel(1.0f);
            pSprite_FreeSpinsOutro.QueueStartAnimation(fTime);
            // The outro holds for 1500 ms and fades over 250 ms; the 1750 ms dummy action covers
            // both.
            pSprite_FreeSpinsOutro.QueueFade(fTime + 1500.0f, 1.0f, 0.0f, 250.0f);
            pSprite_BonusTimerDummy.QueueDummyAction(fTime, 1750.0f);
        }

        #endregion

        #region Render

        public override void RenderPreSymbolLayer()
        {
            base.RenderPreSymbolLayer();
            // The reel frame and the locked frame are drawn in the layer before the symbols, so
            // the symbols appear over them.
            pSprite_ReelFrame.Update();
            pSprite_ReelFrame.Draw();
            pSprite_FreeSpinsLockedFrame.Update();
            pSprite_FreeSpinsLockedFrame.Draw();
        }

        public override void RenderGameOverlay()
        {
            base.RenderGameOverlay();
            // The intro, outro and retrigger are updated and drawn every frame over the base
            // overlay; they show only while a queued fade leaves them visible.
            pSprite_FreeSpinsIntro.Update();
            pSprite_FreeSpinsIntro.Draw();
            pSprite_FreeSpinsOutro.Update();
            pSprite_FreeSpinsOutro.Draw();
            pSprite_Retrigger.Update();
            pSprite_Retrigger.Draw();
        }

        public override void RenderBonusRound()
        {
            // The bonus round draws the normal game layers, with no screen of its own.
            RenderGameLayers();
        }

        #endregion
    }
}
