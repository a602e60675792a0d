/*
 * Runs a five-reel slot whose base spins can send a token around a board and into one of several
 * bonus rounds. The init overrides build two reel sets, base and free-spin, from 11 symbols with
 * index 10 as the scatter, along with the board and every bonus object. HandleReelLanded chains
 * each reel stop to the next and drives the scatter and anticipation effects. The bonus-queue
 * overrides add BonusInformation entries after a spin, and InitBonus and UpdateBonus then act on
 * the current bonus ID: 0 chance, 1–8 pickems, 9 community chest, 10 move feature, 14 free spins.
 * Fields such as _pWinningLinesBeforeBoard, _pBonus_CurrentPickem and the cheat overrides carry
 * state between these steps, and ResetSpinBasedVariables clears them on each spin.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyPartyTrain
{
    public class MonopolyPartyTrainSlotGame : HydraReelSlotGame
    {
        #region Constants
        /// <summary>
        /// Milliseconds HandleReelLanded waits before stopping the next reel when no anticipation
        /// was triggered on the reel that just landed.
        /// </summary>
        const float _STANDARD_REEL_STOP_DELAY = 250f;
        /// <summary>
        /// Longer stop delay used for the next reel once two or more scatters have landed, so the
        /// anticipation effect has time to play.
        /// </summary>
        const float _ANTICIPATED_REEL_STOP_DELAY = 1750f;
        /// <summary>
        /// Fade duration, in milliseconds, that FadeDarkScreenOverlay passes to the darkener
        /// sprite.
        /// </summary>
        const float _SCREEN_DARKEN_FADE_DURATION = 250f;
        /// <summary>
        /// Fade level of the darkener while a pickem is on screen; FadeDarkScreenOverlay moves
        /// between this and the light level.
        /// </summary>
        const float _SCREEN_DARKEN_FADE_DARK = 0.75f;
        const float _SCREEN_DARKEN_FADE_LIGHT = 0f;
        #endregion

        private MonopolyPartyTrainAssetMap _pAssetMap_MPT;
        private HydraSymbol[] _pSymbolArray_Base;
        private HydraSymbol[] _pSymbolArray_Free;
        private PhantomSprite[] _pSpriteArray_ReelFrames;
        private PhantomSprite _pSprite_StaticReelPlate;
        private PhantomSprite _pSprite_ScreenDarkener;
        private PhantomSprite _pSprite_Timer;
        private PhantomSprite _pSprite_Logo;
        /// <summary>
        /// Copy of the base reel set's winning lines, taken when the move feature (ID 10) starts.
        /// The community chest prices its win from these lines, and AdjustWinningLinesForPostPay
        /// removes them from the paid lines. It is replaced with an empty list on every spin reset
        /// and when the chance bonus starts.
        /// </summary>
        PhantomArrayList<WinningLineInfo> _pWinningLinesBeforeBoard = new PhantomArrayList<WinningLineInfo>();

        private MonopolyPartyTrainBoard _pMonopolyBoard;
        /// <summary>
        /// True after the move feature ends with property winnings. UpdateBonus then waits for
        /// _pSprite_Timer's dummy action before it restores the reels and finishes.
        /// </summary>
        private bool _bWaitingToFadeReelSetsBack;
        /// <summary>
        /// Set once a wild's winning sound has played, so later winning lines in the same spin stay
        /// silent. It is cleared on spin reset, and at each spin end during free spins.
        /// </summary>
        private bool _bHavePlayedWildSound;
        /// <summary>
        /// Separates the two phases of ending free spins: true from PrepareEndFreeSpins until the
        /// timer's dummy action completes.
        /// </summary>
        private bool _bPrepareEndFreeSpins;

        /// <summary>
        /// Set when anticipation starts on any reel. The last reel's landing clears it and plays
        /// the closing sting once.
        /// </summary>
        private bool _bAnticipating;
        /// <summary>
        /// Records that a scatter hit has been handled this spin. During a skill stop, only the
        /// first scatter hit queues its sound.
        /// </summary>
        private bool _bHavePlayedTrainWhistle;

        #region Bonus Stuff
        private MonopolyMoveFeatureBonusFactory _pBonusFactory;
        private BonusInformation _pBonusInfo_ChanceBonus;
        private BonusInformation _pBonusInfo_MoooveFeature;
        private BonusInformation _pBonusInfo_CommunityChest;
        private BonusInformation _pBonusInfo_PartyTrainFreeSpins;
        /// <summary>
        /// Keyed by the move-feature bonus IDs 1 to 8, the same keys used in
        /// _pDictionary_MoveFeature_BonusRounds.
        /// </summary>
        private Dictionary<int, BonusInformation> _pDictionary_MoveFeature_BonusInformations;

        private MonopolyPartyTrainChanceBonus _pBonus_ChanceBonus;
        private MonopolyPartyTrainMoooveFeature _pBonus_MooveFeature;
        /// <summary>
        /// Non-null only while one of the eight move-feature pickems is running. Update, draw and
        /// cheat code check it before looking at the bonus ID.
        /// </summary>
        private MonopolyPickUntilBonus _pBonus_CurrentPickem;
        private MonopolyPartyTrainCommunityChestBonus _pBonus_CommunityChest;
        private Dictionary<int, MonopolyPickUntilBonus> _pDictionary_MoveFeature_BonusRounds;
        private MonopolyPartyTrainFreeSpinRound _pBonus_FreeSpinRound;
        /// <summary>
        /// Reel plate index used by CHEAT_CycleReelplates; it wraps from 3 back to 0.
        /// </summary>
        private int iCurrentReelPlate = 0;
        #endregion

        #region CHEATS
        /// <summary>
        /// Together with _iCHEAT_MoveFeatureIdentifier, this forces a chosen outcome in
        /// AddBonusToQueueForMoveFeature. An identifier of -1 means no forced outcome, and both are
        /// cleared once a bonus is queued from them.
        /// </summary>
        private bool _bCHEAT_MoveFeature;
        private int _iCHEAT_MoveFeatureIdentifier = -1;
        private bool _bCHEAT_MovePositionClick;
        /// <summary>
        /// Board spot picked with the click cheat, read by the next AddBonusToQueueForMoveFeature
        /// call. -1 means no spot, and InitBonus resets it whenever a bonus starts.
        /// </summary>
        private int _iCHEAT_BoardClickPosition = -1;
        /// <summary>
        /// Hit rectangles indexed by board spot; UpdateGame tests clicks against them while the
        /// click cheat is armed.
        /// </summary>
        private PhantomRect[] _pRectCHEAT_BoardPositions;
        #endregion

        #region Aduio
        private PhantomSample _pSample_CurrentSpinTrack;
        /// <summary>
        /// Chooses which base-game music track StartStoryboardMusic plays next.
        /// </summary>
        private RandomWithoutRepeat _pRWOR_NorvaTixSelector;
        private PhantomSample[] _pSampleArray_NorvaTixMusic;
        #endregion

        /// <summary>
        /// Scatter hit animations created as the reels land. InitBonusTriggered replays them when
        /// free spins trigger, and they are cleared in ResetSpinBasedVariables.
        /// </summary>
        private List<PhantomSprite> _pSpriteList_BonusHits;
        private PhantomSprite[] _pSpriteArray_Anticipations;
        private PhantomSprite[] _pSpriteArray_AnticipationParticles;

        /// <summary>
        /// Checked only when insta-spins are on: this flag blocks the move feature and free-spin
        /// entry from scatters, while bTestFreeSpinsOnly forces free-spin entry.
        /// </summary>
        public bool bTestBaseGameOnlyNoMove;
        public bool bTestFreeSpinsOnly;

        /// <summary>
        /// When false, free spins start with zero as the carried-in win instead of
        /// GetDummyTotalWinAmount. UpdateBonus clears it when the move feature leads straight into
        /// free spins, and the spin reset sets it back to true.
        /// </summary>
        private bool bAddFreeSpinWinOffset = true;

        public MonopolyPartyTrainSlotGame()
            : base()
        {
        }

        public override string GetSlotName()
        {
            return "Monopoly Party Train";
        }

        #region Init    -----------
        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();

            // 27 lines, with the lines-bet count set to the same number so a bet covers every
            // line.
            m_iNumberOfPaylines = 27;
            m_iPaylinesBetCount = (long)m_iNumberOfPaylines;
            m_iFeatureBet = 13;

            // Created before the assets load because HandleReelLanded and InitBonusTriggered use
            // this list on every spin.
            _pSpriteList_BonusHits = new List<PhantomSprite>(); 
        }

        // This game is one of a kind, so we override this to always return true!
        public override bool DoesScatterIncludeFeatureBet()
        {
            return true;
        }

        public override void InitPostAssetVariables()
        {
            // InitBonuses reads pListReelSets.At(0), the celebration manager, the math model and
            // _pSpriteArray_ReelFrames. All of these must exist when this method runs.
            base.InitPostAssetVariables();

            InitNorvaTixSamples();
            InitBonuses();
        }

        protected override void InitializeAssetMaps()
        {
            base.InitializeAssetMaps();

            _pAssetMap_MPT = new MonopolyPartyTrainAssetMap(atlas);

            assetMapManager.Add(_pAssetMap_MPT);
        }

        public override void InitPaycharts()
        {
            base.InitPaycharts();

            m_pPaychartObject.SetPayglassDrawRect(this._pAssetMap_MPT.GetPayglassDrawRect());

            // Builds ten paychart pages. Each page gets the shared background, then one element
            // per rect, paired by index with the page's textures. The texture array must be at
            // least as long as the rect array.
            for (int i = 0; i < 10; ++i)
            {
                m_pPaychartObject.AddPaychartPage(this._pAssetMap_MPT.GetPaychartBackground());

                PhantomRect[] paychartRects = _pAssetMap_MPT.GetPaychartRectsForPage(i);
                PhantomTexture[] paychartTextures = _pAssetMap_MPT.GetPaychartTexturesForPage(i);

                for (int j = 0; j < paychartRects.Length; ++j)
                {
                    m_pPaychartObject.AddElementTexture(paychartTextures[j], paychartRects[j], i);
                }
            }
        }

        public override void InitMathModel()
        {
            base.InitMathModel();

            // InitSymbolLists reads symbol pays from this model and InitReelSets reads reel
            // probabilities from it, so it must be built before both.
            this.mathModel = new MonopolyPartyTrainMathModel();
            this.mathModel.SetMathLoader(_pAssetMap_MPT.GetMonopolyMathLoader());
            this.mathModel.InitMathVars();
        }

        protected override bool IsCountupAndSpinCompleted()
        {
            // A spin counts as complete only when the base class agrees and either the big-win
            // celebration can be skipped or insta-spins are on.
            return base.IsCountupAndSpinCompleted() && ((this.pSlotCelebrationManager as MonopolyPartyTrainCelebrations).CanSkipBigWinYet() || bInstaSpinsEnabled);
        }

        public override void InitCelebrations()
        {
            base.InitCelebrations();

            // The rest of the class casts this manager back to MonopolyPartyTrainCelebrations, so
            // it must stay that type.
            this.pSlotCelebrationManager = new MonopolyPartyTrainCelebrations(true);
            (this.pSlotCelebrationManager as MonopolyPartyTrainCelebrations).SetupCelebrations(_pAssetMap_MPT);
        }

        protected override void InitSymbolLists()
        {
            base.InitSymbolLists();

            // Base and free-spin symbols share the same tiles and pays. In both sets index 10 is
            // flagged as the scatter that the counting helpers look for.
            _pSymbolArray_Base = new HydraSymbol[11];
            _pSymbolArray_Free = new HydraSymbol[11];

            PhantomRect symbolRect = _pAssetMap_MPT.GetSymbolRect();

            for (int i = 0; i < _pSymbolArray_Base.Length; ++i)
            {
                _pSymbolArray_Base[i] = new HydraSymbol(i, _pAssetMap_MPT.pAnimTileMap_MainStaticSymbols[i], symbolRect.w, symbolRect.h);
                if (i == 10)
                {
                    _pSymbolArray_Base[i].SetIsScatterSymbol(true);
                }

                _pSymbolArray_Base[i].SetSymbolPay((mathModel.GetHydraSymbolPays(i)));
            }

            for (int i = 0; i < _pSymbolArray_Free.Length; ++i)
            {
                _pSymbolArray_Free[i] = new HydraSymbol(i, _pAssetMap_MPT.pAnimTileMap_MainStaticSymbols[i], symbolRect.w, symbolRect.h);
                _pSymbolArray_Free[i].SetSymbolPay(mathModel.GetHydraSymbolPays(i));

                if (i == 10)
                {
                    _pSymbolArray_Free[i].SetIsScatterSymbol(true);
                }
            }

            _pSymbolArray_Base[0].SetWildBehavior(true, true);  // Unbound
            _pSymbolArray_Base[1].SetWildBehavior(false, false);// No Wild behavior

            // Only the free-spin wild gets an animation and a winning sound; HandleShowWinningLine
            // plays that sound when a line containing it is shown.
            _pSymbolArray_Free[0].SetWildBehavior(true, true); // Bound
            _pSymbolArray_Free[0].SetAECompAsSymbolAnimation(_pAssetMap_MPT.GetWildSymbolAnimation());
            _pSymbolArray_Free[0].SetWinningSound(_pAssetMap_MPT.GetWildSymbolSound());
            _pSymbolArray_Free[1].SetWildBehavior(false, false);// No Wild behavior
        }

        public override void InitPaylineRenderer()
        {
            base.InitPaylineRenderer();

            pPaylineConfiguration = new MonopolyPartyTrainPaylineConfig();
        }

        protected override void InitReelSets()
        {
            base.InitReelSets();

            // Reel set 0 uses the base symbols and reel set 1 uses the free-spin symbols, each
            // with its own reel probabilities from the math model.
            InitReelSet(0, m_iBetPerLine, _pSymbolArray_Base, this.pPaylineConfiguration.GetPaylineShapes(), this.pPaylineConfiguration.GetPaylineColors(), (this.mathModel as HydraPhantomMathModel).GetReelProbsForSet(0));
            InitReelSet(1, m_iBetPerLine, _pSymbolArray_Free, this.pPaylineConfiguration.GetPaylineShapes(), this.pPaylineConfiguration.GetPaylineColors(), (this.mathModel as HydraPhantomMathModel).GetReelProbsForSet(1));

            // Only the base set broadcasts line info. The free-spin set starts hidden and
            // inactive, and the free-spin round, which receives the whole list, works with it from
            // there.
            this.pListReelSets.At(0).SetDoBroadcastLineInfo(true);
            this.pListReelSets.At(1).SetIsVisible(false);
            this.pListReelSets.At(1).SetIsActive(false);
        }

        /* Overriding this just so we can set some of the specific stuff for this game! */
        protected override void InitReelSet(int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
        {
            // The base call runs first. The set is then built here with five reels, each clipped
            // to its own rect and sharing one stop sound, and added to pListReelSets.
            base.InitReelSet(reelSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);

            var reelSet = new HydraReelSet();
            reelSet.SetReelSetID(reelSetID);

            for (int i = 0; i < 5; ++i)
            {
                var reel = new HydraSlotReel(i, symbols, reelProbs[i], 3, _pAssetMap_MPT.GetClipRectForReel(i), true);
                reel.SetReelStopSound(_pAssetMap_MPT.GetReelStopSample());
                reelSet.Add(reel);
            }

            var paylineRenderer = new HydraPaylineRendererHD(assetMap_HydraBase.paylineDrawable, assetMap_HydraBase.payboxDrawable);
            // Paylines are drawn as 9-pixel lines with no payboxes.
            paylineRenderer.SetDisplayPayboxes(false);
            paylineRenderer.SetPaylineThickness(9f);

            reelSet.AttachPaylineRenderer(paylineRenderer);

            reelSet.SetBetPerLine(betPerLine);
            reelSet.SetPaylinesBetCount(this.m_iPaylinesBetCount);
            // The payout multiplier delegate always returns 1.
            reelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayoutDelegate);
            reelSet.AttachPaylineShapes(paylines);
            reelSet.AttachPaylineColors(paylineColors);
            // HandleReelLanded is called for each reel that lands; that callback is what stops the
            // next reel in sequence.
            reelSet.AttachHandleReelLandedEventDelegate(HandleReelLanded);

            reelSet.Init();

            pListReelSets.Add(reelSet);
        }

        public override void InitPhantomSprites()
        {
            _pSprite_Timer = new PhantomSprite();

            // Full-screen box scaled up 20 times, starting transparent.
            pSprite_BlackBox = new PhantomSprite(assetMap_HydraBase.pTexture_coloredBox);
            pSprite_BlackBox.SetFadeLevel(0f);
            pSprite_BlackBox.SetMidPositionXY(0.5f, 0.5f);
            pSprite_BlackBox.SetScale(20f);

            pSprites_ReelPlateBorders = new PhantomSprite[4];
            for (int i = 0; i < 4; ++i)
            {
                pSprites_ReelPlateBorders[i] = new PhantomSprite();
            }

            pSprite_IntroMusicController = new PhantomSprite();

            // Plate 0 starts animating at once. CHEAT_CycleReelplates can swap in plates 1 to 3.
            _pSprite_StaticReelPlate = _pAssetMap_MPT.GetStaticReelPlate(0);

            spriteReelPlate = _pAssetMap_MPT.GetReelPlate(0);
            spriteReelPlate.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());

            // One frame sprite per base reel. The same array is passed to the move feature and the
            // free-spin round, which fade these frames as well.
            _pSpriteArray_ReelFrames = new PhantomSprite[pListReelSets.At(0).GetNumberOfReels()];
            for (int i = 0; i < _pSpriteArray_ReelFrames.Length; ++i)
            {
                _pSpriteArray_ReelFrames[i] = _pAssetMap_MPT.GetReelFrameForReelID(i);
            }

            // Darkener covering the screen (scaled 20, then twice as wide), starting transparent.
            // FadeDarkScreenOverlay fades it for pickems, and the free-spin round receives it too.
            _pSprite_ScreenDarkener = new PhantomSprite();
            _pSprite_ScreenDarkener.CreateFromPhantomTexture(assetMap_HydraBase.pTexture_coloredBox);
            _pSprite_ScreenDarkener.SetScale(20f);
            _pSprite_ScreenDarkener.SetXScale(2f);
            _pSprite_ScreenDarkener.SetMidPosition(new PhantomPoint(0.5f, 0.5f));
            _pSprite_ScreenDarkener.SetFadeLevel(0f);

            _pSprite_Logo = _pAssetMap_MPT.GetLogo();

            _pRectCHEAT_BoardPositions = _pAssetMap_MPT.GetSpotRects();

            // Indexed by reel ID. HandleReelLanded touches entries iReelID and iReelID + 1, so
            // there must be one per reel.
            _pSpriteArray_Anticipations = _pAssetMap_MPT.GetAnticipations(true, true);
            _pSpriteArray_AnticipationParticles = _pAssetMap_MPT.GetAnticipationParticles(true);
        }

        public override PhantomSample GetIntroMusic()
        {
            return _pAssetMap_MPT.GetSlotIntroSample();
        }
        #endregion

        #region Cheat Stuff

        protected override void InitCheatWindow()
        {
            base.InitCheatWindow();

            // Two reel-stop sets, one position per reel: index 0 for the base reels and index 1
            // for the free-spin reels. They are handed to the cheat window's free-spin cheat.
            int[][][] free_spins_data = new int[3][][]; // Reel index, free spin index
            free_spins_data[0] = new int[5][];
            free_spins_data[1] = new int[5][];
            free_spins_data[0][0] = new int[1];
            free_spins_data[0][1] = new int[1];
            free_spins_data[0][2] = new int[1];
            free_spins_data[0][3] = new int[1];
            free_spins_data[0][4] = new int[1];
            free_spins_data[1][0] = new int[1];
            free_spins_data[1][1] = new int[1];
            free_spins_data[1][2] = new int[1];
            free_spins_data[1][3] = new int[1];
            free_spins_data[1][4] = new int[1];

            // Base Element
            free_spins_data[0][0][0] = 8;
            free_spins_data[0][1][0] = 13;
            free_spins_data[0][2][0] = 8;
            free_spins_data[0][3][0] = 8;
            free_spins_data[0][4][0] = 9;
            // Free Spin element
            free_spins_data[1][0][0] = 13;
            free_spins_data[1][1][0] = 13;
            free_spins_data[1][2][0] = 18;
            free_spins_data[1][3][0] = 8;
            free_spins_data[1][4][0] = 9;

            // Each custom cheat is a button that calls the matching handler below.
            pCheatWindow.ActivateFreeSpinCheat(free_spins_data);
            pCheatWindow.AddCustomCheat("Cheat Free Spins", CheatFreeSpins);
            pCheatWindow.AddCustomCheat("Activate Board Click Cheat", BoardClickCheat);
            pCheatWindow.AddCustomCheat("Trigger Big Win", TriggerBigWin);
            pCheatWindow.AddCustomCheat("Regenerate Pickem Math", CHEAT_RegenPickemMath);
            pCheatWindow.AddCustomCheat("Cycle Special Prizes", CHEAT_CycleSpecialPrizes);
            pCheatWindow.AddCustomCheat("Cycle Dice Results", CHEAT_CycleDiceResults);
            pCheatWindow.AddCustomCheat("Cycle Background Reel Plates", CHEAT_CycleReelplates, false);
        }

        protected void CHEAT_CycleReelplates(ButtonEvent e)
        {
            // Cycles the plate index from 0 to 3 and back. Plate 1 also hides the base reels and
            // fades the reel frames out; no other plate changes reel visibility here.
            ++iCurrentReelPlate;
            if (iCurrentReelPlate > 3)
            {
                iCurrentReelPlate = 0;
            }

            this.spriteReelPlate = _pAssetMap_MPT.GetReelPlate(iCurrentReelPlate);
            this.spriteReelPlate.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());

            if (iCurrentReelPlate == 1)
            {
                pListReelSets.At(0).SetIsVisible(false);
                FadeReelFrames(false, PhantomUtil.PhantomGetTimeMS());
            }
        }

        protected void CHEAT_CycleDiceResults(ButtonEvent e)
        {
            // Dice results exist only in the free-spin round, so this cheat does nothing outside
            // bonus 14.
            if (GetCurrentBonusID() == 14)
            {
                _pBonus_FreeSpinRound.CHEAT_CycleDiceResults();
            }
        }

        protected void TriggerBigWin(ButtonEvent e)
        {
            // These are the reel stops to create the Big Win path.
            int[] iReelContents = new int[] { 5, 9, 2, 11, 4 };
            // Writes the five stops into the base reels, then has the set treat them as cheat
            // positions for the next spin. The stop array holds exactly five entries.
            for (int i = 0; i < this.pListReelSets.At(0).GetNumberOfReels(); ++i)
            {
                pListReelSets.At(0).GetReel(i).SetReelPosition(iReelContents[i]);
            }

            this.pListReelSets.At(0).SetReelsToCheatCurrentReelPositions();
        }

        protected void BoardClickCheat(ButtonEvent e)
        {
            // Arming the click cheat shows the board if it is hidden; disarming hides it. The
            // click itself is handled in UpdateGame.
            _bCHEAT_MovePositionClick = !_bCHEAT_MovePositionClick;
            Debug.Log("Cheating Clickable: " + _bCHEAT_MovePositionClick);

            if (_bCHEAT_MovePositionClick)
            {
                if (!_pMonopolyBoard.IsShowing)
                {
                    _pMonopolyBoard.ShowBoard(PhantomUtil.PhantomGetTimeMS());
                }
            }
            else
            {
                _pMonopolyBoard.HideBoard(PhantomUtil.PhantomGetTimeMS());
            }
        }

        protected void CheatFreeSpins(ButtonEvent e)
        {
            // Toggles a flag that the free-spin round reads.
            this._pBonus_FreeSpinRound.CheatFreeSpins = !this._pBonus_FreeSpinRound.CheatFreeSpins;
        }

        protected void CHEAT_RegenPickemMath(ButtonEvent e)
        {
            // An active pickem takes priority. Otherwise, during free spins, the free-spin pickem
            // is regenerated (true) rather than cycled (false, in CHEAT_CycleSpecialPrizes).
            // Anything else only logs.
            if (this._pBonus_CurrentPickem != null)
            {
                this._pBonus_CurrentPickem.CHEAT_RegenMath(m_iBetPerLine);
            }
            else if (GetCurrentBonusID() == 14)
            {
                _pBonus_FreeSpinRound.CHEAT_FreeSpinsPickem(true);
            }
            else
            {
                Debug.Log("Not in a pickem. Nothing to regenerate.");
            }
        }

        protected void CHEAT_CycleSpecialPrizes(ButtonEvent e)
        {
            if (_pBonus_CurrentPickem != null)
            {
                this._pBonus_CurrentPickem.CHEAT_CycleSpecialPrize();
            }
            else if (GetCurrentBonusID() == 14)
            {
                _pBonus_FreeSpinRound.CHEAT_FreeSpinsPickem(false);
            }
            else
            {
                Debug.Log("Not in a pickem. Nothing to cycle.");
            }
        }
        #endregion

        #region Init Specific

        private void InitNorvaTixSamples()
        {
            this._pSampleArray_NorvaTixMusic = this._pAssetMap_MPT.GetNorvaTixSamples();
            // The selector covers the index range of the sample array; StartStoryboardMusic looks
            // up tracks by the indices it returns.
            _pRWOR_NorvaTixSelector = new RandomWithoutRepeat(0, this._pSampleArray_NorvaTixMusic.Length);
        }

        private void InitBonuses()
        {
            // One factory builds the info and bonus object for each of the eight move-feature
            // pickems.
            _pBonusFactory = new MonopolyMoveFeatureBonusFactory(_pAssetMap_MPT, (pSlotCelebrationManager as MonopolyPartyTrainCelebrations), (this.mathModel as MonopolyPartyTrainMathModel), bInstaSpinsEnabled);
            _pDictionary_MoveFeature_BonusInformations = new Dictionary<int, BonusInformation>();
            _pDictionary_MoveFeature_BonusRounds = new Dictionary<int, MonopolyPickUntilBonus>();

            _pBonusInfo_ChanceBonus = new BonusInformation();
            _pBonusInfo_ChanceBonus.bNeedsToShowPaylineInfo = true;
            _pBonusInfo_ChanceBonus.fTimeToShowTriggered = 0;
            _pBonusInfo_ChanceBonus.fTimeToTransitionOutOf = 0;
            // ID 0 is the chance bonus; InitBonus and UpdateBonus treat ID 0 as this round.
            _pBonusInfo_ChanceBonus.iUniqueID = 0;
            _pBonusInfo_ChanceBonus.bAddPaylinePayoutsEvent = true;

            _pBonus_ChanceBonus = new MonopolyPartyTrainChanceBonus(this.pListReelSets.At(0), this.mathModel as MonopolyPartyTrainMathModel, _pAssetMap_MPT, bInstaSpinsEnabled);

            // Keys 1 to 8 match the IDs returned by GetBonusIDFromLocation, so a landing spot maps
            // straight to its pickem.
            for (int i = 1; i <= 8; ++i)
            {
                _pDictionary_MoveFeature_BonusInformations.Add(i, _pBonusFactory.GetBonusInformation(i));
                _pDictionary_MoveFeature_BonusRounds.Add(i, _pBonusFactory.GetBonusForID(i));
            }

            // One board is shared by the move feature, the free-spin round and this class, so its
            // visibility, CurrentProperty and PropertyWinnings are shared state.
            _pMonopolyBoard = new MonopolyPartyTrainBoard(_pAssetMap_MPT, this.mathModel as MonopolyPartyTrainMathModel, bInstaSpinsEnabled);

            _pBonusInfo_MoooveFeature = new BonusInformation();
            // Insta-spins shorten the trigger display to 1 ms; otherwise it lasts 500 ms.
            _pBonusInfo_MoooveFeature.fTimeToShowTriggered = this.bInstaSpinsEnabled ? 1f : 500; // That wild sound tho
            _pBonusInfo_MoooveFeature.fTimeToTransitionOutOf = 0;
            _pBonusInfo_MoooveFeature.bNeedsToShowPaylineInfo = true;
            _pBonusInfo_MoooveFeature.iUniqueID = 10;
            _pBonus_MooveFeature = new MonopolyPartyTrainMoooveFeature(_pMonopolyBoard, this.pListReelSets.At(0), _pSpriteArray_ReelFrames, _pAssetMap_MPT, bInstaSpinsEnabled);

            _pBonusInfo_CommunityChest = new BonusInformation();
            _pBonusInfo_CommunityChest.bNeedsToShowPaylineInfo = true;
            _pBonusInfo_CommunityChest.fTimeToShowTriggered = 0;
            _pBonusInfo_CommunityChest.fTimeToTransitionOutOf = 0;
            _pBonusInfo_CommunityChest.bAddPaylinePayoutsEvent = true; // Display the payline for moving to the bonus on the bonus board too... So cute!
            // ID 9 is the community chest bonus.
            _pBonusInfo_CommunityChest.iUniqueID = 9;
            _pBonus_CommunityChest = new MonopolyPartyTrainCommunityChestBonus(_pAssetMap_MPT, bInstaSpinsEnabled);

            _pBonusInfo_PartyTrainFreeSpins = new BonusInformation();
            _pBonusInfo_PartyTrainFreeSpins.bNeedsToShowPaylineInfo = true;
            // This starting value does not last: AddPrePayBonusRoundsToQueue sets it to 1500 (1
            // with insta-spins), and ResetSpinBasedVariables sets it to 0.
            _pBonusInfo_PartyTrainFreeSpins.fTimeToShowTriggered = this.bInstaSpinsEnabled ? 1f : 2000;
            _pBonusInfo_PartyTrainFreeSpins.fTimeToTransitionOutOf = 0;
            _pBonusInfo_PartyTrainFreeSpins.iUniqueID = 14; // To start Free Spins
            _pBonus_FreeSpinRound = new MonopolyPartyTrainFreeSpinRound(pListReelSets, _pAssetMap_MPT, mathModel as MonopolyPartyTrainMathModel, _pMonopolyBoard, this._pSpriteArray_ReelFrames, this.pSlotCelebrationManager as MonopolyPartyTrainCelebrations, _pSprite_ScreenDarkener, bInstaSpinsEnabled);
        }
        #endregion

        #region Gameplay Handle Events
        /* This builds and plays the sprite animations for the bonus hits. */
        public void HandleReelLanded(int iSetID, int iReelID)
        {
            // Set when anticipation starts on this landing; it lengthens the next reel's stop
            // delay.
            bool bShouldAdjustTiming = false;
            HydraReelSet hydraReelSet = this.pListReelSets.At(iSetID);
            int iNumberOfReels = hydraReelSet.GetNumberOfReels();
            HydraSlotReel reel = hydraReelSet.GetReel(iReelID);
            PhantomSprite spriteAnimation;
            // Scatter and anticipation effects start 375 ms after the reel lands, or at once with
            // insta-spins.
            float fTimeAdjustment = PhantomUtil.PhantomGetTimeMS() + (bInstaSpinsEnabled ? 0 : /* _PARTICLE_TIME_ADJUSTMENT */ 375);
            int iIndex = 0;

            // Counts scatters (index 10) on base reels 0 through iReelID, including the reel that
            // just landed.
            int iNumberOfBonusSymbolsSoFar = CountNumberOfSymbolsSoFar(10, iReelID);
            // Scatter effects run only while three scatters are still possible: reels still to
            // land plus scatters so far must reach 3. With five reels and reel 2 just landed, one
            // scatter gives 2 + 1 = 3 and runs; none gives 2 and skips.
            if (hydraReelSet.GetNumberOfReels() - (1 + iReelID) + iNumberOfBonusSymbolsSoFar >= 3)
            {
                foreach (HydraSymbol symbol in reel.slotSymbols)
                {
                    // Skips the first and last entries of slotSymbols, so only scatters in the
                    // inner positions get a hit animation.
                    if (iIndex > 0 && iIndex < reel.slotSymbols.Length - 1 && symbol.GetIndex() == 10)
                    {
                        spriteAnimation = this._pAssetMap_MPT.GetBonusHitSprite();
                        spriteAnimation.SetMidPosition(reel.GetSymbolMidPosition(iIndex));
                        spriteAnimation.QueueFade(fTimeAdjustment, 0f, 1f, 0f);
                        spriteAnimation.QueueStartAnimation(fTimeAdjustment);

                        // NOSKILLSTOP
                        if (!this.m_bDoingSkillStop || (this.m_bDoingSkillStop && !this._bHavePlayedTrainWhistle))
                        {
                            // Outside a skill stop every scatter queues the sound. During a skill
                            // stop only the first scatter hit this spin does, which avoids stacked
                            // whistles.
                            spriteAnimation.QueuePlaySound(fTimeAdjustment, this._pAssetMap_MPT.GetBonusHitSample());
                        }

                        // Fades the hit sprite out once its animation ends, at start + endFrame ×
                        // 1000 / frameRate ms. For example, end frame 30 at 30 fps fades it 1000
                        // ms after it starts.
                        spriteAnimation.QueueFade(fTimeAdjustment + ((spriteAnimation.GetAnimatingTileMap().GetEndFrame() * 1000) / spriteAnimation.GetAnimatingTileMap().GetFrameRate()), 1f, 0f, 0f);

                        _pSpriteList_BonusHits.Add(spriteAnimation);
                        this._bHavePlayedTrainWhistle = true;
                    }

                    ++iIndex;
                }

                // With two or more scatters already down and no skill stop, anticipation moves to
                // the next reel. The next reel then stops after the longer delay.
                if (iNumberOfBonusSymbolsSoFar >= 2 && !this.m_bDoingSkillStop)
                {
                    this._bAnticipating = true;

                    // The last reel has no next reel, so only the current reel's anticipation is
                    // shut down.
                    if ((iReelID + 1) < _pSpriteArray_Anticipations.Length)
                    {
                        this._pSpriteArray_Anticipations[iReelID + 1].QueueFade(fTimeAdjustment, 0f, 1f, 0f);
                        this._pSpriteArray_Anticipations[iReelID + 1].QueueStartAnimation(fTimeAdjustment);
                        this._pSpriteArray_AnticipationParticles[iReelID + 1].QueueStartAnimation(fTimeAdjustment);
                        this._pAssetMap_MPT.GetAnticipationSample().Stop();
                        this._pAssetMap_MPT.GetAnticipationSample().Loop();
                    }

                    // This reel's anticipation fades out from its current level and its particles
                    // are removed, whether or not it was showing.
                    this._pSpriteArray_Anticipations[iReelID].QueueStopAnimation(fTimeAdjustment);
                    this._pSpriteArray_Anticipations[iReelID].QueueFade(fTimeAdjustment, this._pSpriteArray_Anticipations[iReelID].GetFadeLevel(), 0f, 0);
                    this._pSpriteArray_AnticipationParticles[iReelID].QueueStopAnimation(fTimeAdjustment);
                    this._pSpriteArray_AnticipationParticles[iReelID].QueueKillParticles(fTimeAdjustment);

                    bShouldAdjustTiming = true;
                }
            }

            if (iReelID + 1 < iNumberOfReels)
            {
                // Reels stop one after another: each landing schedules the next. The delay is 1 ms
                // with insta-spins, 1750 after anticipation, otherwise 250. For example, reel 2
                // landing with two scatters stops reel 3 after 1750 ms.
                this.pListReelSets.At(iSetID).StopReel(iReelID + 1, bInstaSpinsEnabled ? 1f : (bShouldAdjustTiming ? _ANTICIPATED_REEL_STOP_DELAY : _STANDARD_REEL_STOP_DELAY)); // Instaspins always have a smaller stop time (because I like them to appear faster)
            }
            else
            {
                // After the last reel, the closing sting plays only if anticipation ran this spin
                // and no skill stop is in progress. The flag is cleared so the sting plays once.
                if (this._bAnticipating && !this.m_bDoingSkillStop)
                {
                    this._bAnticipating = false;
                    _pAssetMap_MPT.GetAnticipationBudumTish().Play();
                }

                this._pSpriteArray_Anticipations[iReelID].QueueFade(fTimeAdjustment, this._pSpriteArray_Anticipations[iReelID].GetFadeLevel(), 0f, 0);
                this._pSpriteArray_Anticipations[iReelID].QueueStopAnimation(fTimeAdjustment);
                this._pSpriteArray_Anticipations[iReelID].QueueKillParticles(fTimeAdjustment);
                this._pSpriteArray_AnticipationParticles[iReelID].QueueStopAnimation(fTimeAdjustment);
                this._pSpriteArray_AnticipationParticles[iReelID].QueueKillParticles(fTimeAdjustment);
                this._pAssetMap_MPT.GetAnticipationSample().Stop();
            }
        }

        public override void DoSkillStop()
        {
            base.DoSkillStop();

            // Runs only if the base call actually started a skill stop. It then clears every
            // anticipation sprite and particle effect immediately, not after the usual 375 ms
            // offset.
            if (this.m_bDoingSkillStop)
            {
                float fTimeAdjustment = PhantomUtil.PhantomGetTimeMS();

                // NOSKILLSTOP: Stop playing the sound effects and dismiss the animations
                this._pAssetMap_MPT.GetAnticipationSample().Stop();

                foreach (PhantomSprite sprite in this._pSpriteArray_Anticipations)
                {
                    sprite.QueueFade(fTimeAdjustment, sprite.GetFadeLevel(), 0f, 0);
                    sprite.QueueStopAnimation(fTimeAdjustment);
                    sprite.QueueKillParticles(fTimeAdjustment);
                }

                foreach (PhantomSprite sprite in this._pSpriteArray_AnticipationParticles)
                {
                    sprite.QueueStopAnimation(fTimeAdjustment);
                    sprite.QueueKillParticles(fTimeAdjustment);
                }
            }
        }

        /// <summary>
        /// Always reads reel set 0, whatever set triggered the landing, and adds
        /// GetSymbolCountOnReel for reels 0 through iReelID. For example, one scatter on reel 0 and
        /// two on reel 1 with iReelID 1 returns 3.
        /// </summary>
        private int CountNumberOfSymbolsSoFar(int iSymbolID, int iReelID)
        {
            int iCountOfSymbol = 0;
            HydraReelSet hydraReelSet = this.pListReelSets.At(0);

            for (int i = 0; i < iReelID + 1; ++i)
            {
                iCountOfSymbol += hydraReelSet.GetReel(i).GetSymbolCountOnReel(iSymbolID, true);
            }

            return iCountOfSymbol;
        }
        #endregion

        public int GetMultiplierForPayoutDelegate()
        {
            return 1;
        }

        #region Main Loop

        public override void UpdateGame()
        {
            // Copies the remaining free-spin count every frame before the base update, which may
            // read it.
            this.m_iNumberOfFreeSpins = (int)this._pBonus_FreeSpinRound.NumberOfFreeSpinsRemaining;
            this.m_strEncouragementText = "Testing";
            base.UpdateGame();

            // On mouse-up the first spot rect containing the cursor is used and the cheat disarms.
            // During free spins the token jumps straight there. Otherwise the spot is stored, the
            // board hides, and a repeat bet is fired, so the next spin's
            // AddBonusToQueueForMoveFeature moves to that spot.
            if (_bCHEAT_MovePositionClick && PhantomUtil.IsMouseButtonUp())
            {
                for (int i = 0; i < _pRectCHEAT_BoardPositions.Length; ++i)
                {
                    if (_pRectCHEAT_BoardPositions[i].Contains(PhantomUtil.GetCurrentMouseCoord()))
                    {
                        _bCHEAT_MovePositionClick = false;
                        if (GetCurrentBonusID() == 14)
                        {
                            _pBonus_FreeSpinRound.CHEAT_MoveToSpace(i);
                        }
                        else
                        {
                            this._iCHEAT_BoardClickPosition = i;
                            this._pMonopolyBoard.HideBoard(PhantomUtil.PhantomGetTimeMS());
                            FireAction(SlotActions.PLAY_REPEAT_BET);
                        }
                        
                        break;
                    }
                }
            }
        }

        public override void RenderBonusRound()
        {
            base.RenderBonusRound();

            // During bonuses the normal game layers are drawn as well, so the reels and board stay
            // on screen behind the bonus.
            this.RenderGameLayers();
        }

        public override void UpdateReelPlateLayer()
        {
            base.UpdateReelPlateLayer();
        }

        public override void UpdatePreSymbolLayer()
        {
            base.UpdatePreSymbolLayer();

            // Updates in the same order that RenderPreSymbolLayer draws: board below the reels,
            // free-spin under-reel graphics, then the reel frames.
            _pMonopolyBoard.UpdateBoardGraphicsBelowReels();
            this._pBonus_FreeSpinRound.UpdateGraphicsBelowReels();
            for (int i = 0; i < _pSpriteArray_ReelFrames.Length; ++i)
            {
                _pSpriteArray_ReelFrames[i].Update();
            }
        }

        public override void UpdateGameOverlayLayer()
        {
            // The static plate updates before the base overlay layer and the logo after it,
            // matching the draw order in RenderReelPlateLayer.
            this._pSprite_StaticReelPlate.Update();
            base.UpdateGameOverlayLayer();
            _pSprite_Logo.Update();

            foreach (PhantomSprite sprite in this._pSpriteList_BonusHits)
            {
                sprite.Update();
            }

            foreach (PhantomSprite sprite in this._pSpriteArray_Anticipations)
            {
                sprite.Update();
            }

            this._pMonopolyBoard.UpdateBoardGraphics();
            this._pSprite_ScreenDarkener.Update();

            // At most one bonus's graphics update per frame, with an active pickem taking priority
            // over IDs 10, 9 and 14. The chance bonus graphics update every frame no matter which
            // bonus is running.
            if (this._pBonus_CurrentPickem != null)
            {
                this._pBonus_CurrentPickem.UpdateBonusGraphics();
            }
            else if (GetCurrentBonusID() == 10)
            {
                this._pBonus_MooveFeature.UpdateGraphics();
            }
            else if (GetCurrentBonusID() == 9)
            {
                this._pBonus_CommunityChest.UpdateGraphics();
            }
            else if (GetCurrentBonusID() == 14)
            {
                this._pBonus_FreeSpinRound.UpdateGraphics();
            }

            this._pBonus_ChanceBonus.UpdateBonusGraphics();
        }

        public override void RenderPreSymbolLayer()
        {
            base.RenderPreSymbolLayer();

            // Draw order from bottom up: free-spin background, board below reels, free-spin
            // under-reel graphics, celebrations, then the reel frames on top.
            this._pBonus_FreeSpinRound.DrawFSBackground();
            this._pMonopolyBoard.DrawBoardGraphicsBelowReels();
            this._pBonus_FreeSpinRound.DrawGraphicsBelowReels();

            (this.pSlotCelebrationManager as MonopolyPartyTrainCelebrations).DrawCelebrationsBelowReelSet();
            for (int i = 0; i < _pSpriteArray_ReelFrames.Length; ++i)
            {
                this._pSpriteArray_ReelFrames[i].Draw();
            }
        }

        public override void UpdateSymbolsLayer()
        {
            this._pBonus_FreeSpinRound.UpdateGraphicsBelowSymbols();
            base.UpdateSymbolsLayer();
        }

        public override void RenderSymbolsLayer()
        {
            // Free-spin graphics go under the symbols, and the chance bonus wilds are drawn over
            // them.
            this._pBonus_FreeSpinRound.DrawGraphicsBelowSymbols();
            base.RenderSymbolsLayer();

            this._pBonus_ChanceBonus.RenderSymbolWilds();
        }

        public override void RenderReelPlateLayer()
        {
            // The static plate goes under the base reel plate and the logo over it.
            _pSprite_StaticReelPlate.Draw();
            base.RenderReelPlateLayer();
            _pSprite_Logo.Draw();
        }

        public override void RenderGameOverlay()
        {
            base.RenderGameOverlay();
            // Retrigger info is drawn only in free spins, before the scatter hits and
            // anticipations.
            if (GetCurrentBonusID() == 14)
            {
                this._pBonus_FreeSpinRound.RenderRetriggerInfo();
            }

            foreach (PhantomSprite sprite in this._pSpriteList_BonusHits)
            {
                sprite.Draw();
            }

            foreach (PhantomSprite sprite in this._pSpriteArray_Anticipations)
            {
                sprite.Draw();
            }

            // In free spins the board sits between the free-spin graphics and the tally. Otherwise
            // the darkener is drawn over the board, so the pickem, move feature and chest graphics
            // drawn after it appear above the dimmed screen.
            if (GetCurrentBonusID() == 14)
            {
                this._pBonus_FreeSpinRound.RenderGraphics();
                this._pMonopolyBoard.DrawBoardGraphics();
                this._pBonus_FreeSpinRound.RenderTally();
            }
            else
            {
                this._pMonopolyBoard.DrawBoardGraphics();
                this._pSprite_ScreenDarkener.Draw();
            }

            if (GetCurrentBonusID() == 14)
            {
                this._pBonus_FreeSpinRound.RenderRollDiceStuff();
            }

            if (this._pBonus_CurrentPickem != null)
            {
                this._pBonus_CurrentPickem.DrawBonusGraphics();
            }
            else if (GetCurrentBonusID() == 10)
            {
                this._pBonus_MooveFeature.DrawGraphics();
            }
            else if (GetCurrentBonusID() == 9)
            {
                this._pBonus_CommunityChest.DrawGraphics();
            }

            // Chance bonus graphics are drawn last every frame, on top of everything else here.
            this._pBonus_ChanceBonus.DrawBonusGraphics();
        }

        public override void InitBonusTriggered()
        {
            base.InitBonusTriggered();

            if (GetCurrentBonusID() == 14)
            {
                // When free spins trigger and at least three scatter hit sprites exist from this
                // spin, all of them fade back to full and restart. The hit sound plays once,
                // through the first sprite.
                if (this._pSpriteList_BonusHits.Count >= 3)
                {
                    float fTimeAdjustment = PhantomUtil.PhantomGetTimeMS();

                    foreach (PhantomSprite sprite in this._pSpriteList_BonusHits)
                    {
                        sprite.QueueFade(fTimeAdjustment, sprite.GetFadeLevel(), 1f, 0f);
                        sprite.QueueStartAnimation(fTimeAdjustment);
                    }

                    this._pSpriteList_BonusHits[0].QueuePlaySound(fTimeAdjustment, this._pAssetMap_MPT.GetBonusHitSample());
                }
            }
        }

        public override void InitBonus()
        {
            base.InitBonus();
            float fTimeAdjustment = PhantomUtil.PhantomGetTimeMS();
            int iCurrentID = GetCurrentBonusID();
            this._pSprite_Logo.QueueFade(fTimeAdjustment, 1f, 0f, 250f); // Short delay so we can see the difference when the logo moves off screen when entering the bonus

            // Chance bonus: clears the pre-board snapshot, brings the reels and frames back, and
            // hides the board. The board outro runs 750 ms later (at once with insta-spins).
            // Winning lines are cleared before the bonus starts.
            if (iCurrentID == 0)
            {
                this._pWinningLinesBeforeBoard = new PhantomArrayList<WinningLineInfo>();
                this.pListReelSets.At(0).SetIsVisible(true);
                this.FadeReelFrames(true, fTimeAdjustment);
                _pMonopolyBoard.HideBoard(bInstaSpinsEnabled ? fTimeAdjustment : (fTimeAdjustment + /* _OUTRO_DELAY_TIME */ 750));
                _pMonopolyBoard.PerformOutro(bInstaSpinsEnabled ? fTimeAdjustment : (fTimeAdjustment + /* _OUTRO_DELAY_TIME */ 750));
                this.pSlotCelebrationManager.SetShowCelebrations(true);

                this.pListReelSets.At(0).ClearWinningLines();

                this._pBonus_ChanceBonus.InitBonus();
            }
            else if (this._pDictionary_MoveFeature_BonusRounds.ContainsKey(iCurrentID))
            {
                // Pickems 1 to 8 darken the screen, become the current pickem and start with the
                // bet per line. Their trigger line is added to the base reel set.
                FadeDarkScreenOverlay(true, fTimeAdjustment);

                this._pBonus_CurrentPickem = this._pDictionary_MoveFeature_BonusRounds[iCurrentID];
                this._pBonus_CurrentPickem.InitBonus(fTimeAdjustment, (long)m_iBetPerLine, 0);

                this.pListReelSets.At(0).AddWinningLine(_pDictionary_MoveFeature_BonusInformations[iCurrentID].line);
            }
            else if (iCurrentID == 10)
            {
                // Move feature: the current winning lines are saved first, because the community
                // chest prices its win from them and AdjustWinningLinesForPostPay removes them
                // later.
                _pWinningLinesBeforeBoard = this.pListReelSets.At(0).GetCurrentWinningLines().CreateCopy();

                this.pSlotCelebrationManager.SetShowCelebrations(false);
                this.pListReelSets.At(0).EndPaylineCycle();
                this._pBonus_MooveFeature.InitBonus(m_iBetPerLine, fTimeAdjustment);

                // PropertyWinnings is read after the move feature's InitBonus. Only when it is
                // positive does the move line get shown and count as a payline payout.
                if (_pMonopolyBoard.PropertyWinnings > 0)
                {
                    this.pListReelSets.At(0).AddWinningLine(this._pBonusInfo_MoooveFeature.line);
                    this._pBonusInfo_MoooveFeature.bAddPaylinePayoutsEvent = true;
                }
                else
                {
                    this._pBonusInfo_MoooveFeature.bAddPaylinePayoutsEvent = false; 
                }
            }
            else if (iCurrentID == 9)
            {
                // Community chest total = (pre-board line wins + 10 × bet per line) × results[0].
                // For example, 50 credits of lines at 2 per line with a result of 3 gives (50 +
                // 20) × 3 = 210.
                long creditsWon = GetTotalWinAmountFromLineList(this._pWinningLinesBeforeBoard);
                long[] results = (this.mathModel as MonopolyPartyTrainMathModel).GetCommunityChestBaseResult();
                long totalCreditsWon = (creditsWon + (10 * m_iBetPerLine)) * results[0];

                this._pBonus_CommunityChest.InitializeBonus(totalCreditsWon, creditsWon, results[0], 10 * m_iBetPerLine, (int)m_iBetPerLine);

                this.pListReelSets.At(0).AddWinningLine(this._pBonusInfo_CommunityChest.line);
                this.pSlotCelebrationManager.SetShowCelebrations(true);
                this._pBonus_CommunityChest.PerformBonus(fTimeAdjustment);
            }
            else if (iCurrentID == 14)
            {
                // Free spins pick a starting board spot from the scatter count on the base reels:
                // fewer than 4 gives spot 5, exactly 4 gives 15, and 5 or more gives 25. Entry
                // through the move feature with few scatters therefore starts at 5.
                int iNumberOfSymbols = CountTotalNumberOfFSSymbols();

                SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsStarted(this.iFreeSpinWinOffset));

                if (iNumberOfSymbols < 4)
                {
                    this._pMonopolyBoard.CurrentProperty = 5;
                }
                else if (iNumberOfSymbols == 4)
                {
                    this._pMonopolyBoard.CurrentProperty = 15;
                }
                else
                {
                    this._pMonopolyBoard.CurrentProperty = 25;
                }

                this.pSlotCelebrationManager.SetShowCelebrations(true);

                // The accumulator is seeded with the carried-in win, or with zero when
                // bAddFreeSpinWinOffset was cleared because free spins followed the move feature.
                long dummyTotalWin = 0;

                if (bAddFreeSpinWinOffset)
                {
                    dummyTotalWin = GetDummyTotalWinAmount();
                }

                (this.pSlotCelebrationManager as MonopolyPartyTrainCelebrations).AddToAccumulator(0, dummyTotalWin, PhantomUtil.PhantomGetTimeMS());
                this.pSlotCelebrationManager.UpdateAccumulator();

                this.pListReelSets.At(0).AddWinningLine(this._pBonusInfo_PartyTrainFreeSpins.line);
                this._pBonus_FreeSpinRound.Initialize(this._pMonopolyBoard.GetCurrentZone(), dummyTotalWin, GetTotalBetAmount(true), m_iBetPerLine);
            }

            // Any click-cheat selection is dropped whenever a bonus starts, so it affects only one
            // spin.
            _iCHEAT_BoardClickPosition = -1;
            _bCHEAT_MovePositionClick = false;
        }

        private long GetTotalWinAmountFromLineList(PhantomArrayList<WinningLineInfo> winningLines)
        {
            // Adds up creditsWon over the list; an empty list gives 0.
            long totalWinAmount = 0;

            foreach (WinningLineInfo lineInfo in winningLines)
            {
                totalWinAmount += lineInfo.creditsWon;
            }

            return totalWinAmount;
        }

        public override void UpdateBonus()
        {
            base.UpdateBonus();
            _pSprite_Timer.Update();
            this.UpdateGameLayers();
            float fTimeAdjustment = PhantomUtil.PhantomGetTimeMS();
            int iCurrentID = GetCurrentBonusID();
            // Set when the current bonus ends. It triggers the logo fade-in and CheckPayoutStatus
            // below.
            bool bWeFinished = false;

            if (iCurrentID == 0)
            {
                this._pBonus_ChanceBonus.UpdateBonus();

                if (this._pBonus_ChanceBonus.IsFinished)
                {
                    this._pBonus_ChanceBonus.EndBonus();
                    bWeFinished = true;
                }
            }
            else if (this._pBonus_CurrentPickem != null)
            {
                this._pBonus_CurrentPickem.UpdateBonusLogic();

                if (this._pBonus_CurrentPickem.IsFinished)
                {
                    this.pListReelSets.At(0).SetIsVisible(true);
                    this.FadeReelFrames(true, fTimeAdjustment);
                    this.pSlotCelebrationManager.ResetWinAmount();

                    FadeDarkScreenOverlay(false, fTimeAdjustment);
                    this.m_i64BonusWinAmount = this._pBonus_CurrentPickem.EndBonus();
                    bWeFinished = true;
                    this._pBonus_CurrentPickem = null;
                    this._pMonopolyBoard.HideBoard(fTimeAdjustment);
                    this._pMonopolyBoard.PerformOutro(fTimeAdjustment);
                }
            }
            else if (iCurrentID == 10)
            {
                this._pBonus_MooveFeature.UpdateBonus();
                // Move feature, second phase: once the timer's dummy action completes, the reels
                // and frames come back and the bonus finishes.
                if (this._bWaitingToFadeReelSetsBack && this._pSprite_Timer.ActionsComplete())
                {
                    this._bWaitingToFadeReelSetsBack = false;
                    this.FadeReelFrames(true, fTimeAdjustment);
                    this.pListReelSets.At(0).SetIsVisible(true);
                    bWeFinished = true;
                }
                else if (this._pBonus_MooveFeature.IsFinished && !this._bWaitingToFadeReelSetsBack)
                {
                    // With property winnings, the board hides, the winnings become the bonus win,
                    // and the reels are restored after a 2000 ms dummy action; insta-spins queue
                    // no action.
                    if (this._pMonopolyBoard.PropertyWinnings > 0)
                    {
                        this._pMonopolyBoard.HideBoard(fTimeAdjustment);
                        this._pMonopolyBoard.PerformOutro(fTimeAdjustment);
                        this.m_i64BonusWinAmount = this._pMonopolyBoard.PropertyWinnings;
                        this.pSlotCelebrationManager.SetShowCelebrations(true);
                        this._bWaitingToFadeReelSetsBack = true;

                        if (!this.bInstaSpinsEnabled)
                        {
                            _pSprite_Timer.QueueDummyAction(fTimeAdjustment, 2000);
                        }
                    }
                    else if (this.GetRelevantTaskQueue().First().iUniqueID == 14) // To stop bonus payouts if you land free spins with the move feature
                    {
                        // When free spins come next in the queue, the carried-in win is dropped
                        // and the free-spin trigger line is paid as a payline payout instead.
                        this.bAddFreeSpinWinOffset = false;
                        this._pBonusInfo_PartyTrainFreeSpins.bAddPaylinePayoutsEvent = true;
                        this._pMonopolyBoard.HideBoard(fTimeAdjustment);
                        this._pMonopolyBoard.PerformOutro(fTimeAdjustment);
                        bWeFinished = true;
                    }
                    else
                    {
                        bWeFinished = true;
                    }
                }
            }
            else if (iCurrentID == 9)
            {
                this._pBonus_CommunityChest.UpdateBonus();

                if (this._pBonus_CommunityChest.IsFinished)
                {
                    this.m_i64BonusWinAmount = this._pBonus_CommunityChest.EndBonus();
                    this.pListReelSets.At(0).SetIsVisible(true);
                    this.FadeReelFrames(true, fTimeAdjustment);
                    this._pMonopolyBoard.HideBoard(fTimeAdjustment);
                    this._pMonopolyBoard.PerformOutro(bInstaSpinsEnabled ? fTimeAdjustment : (fTimeAdjustment + /* _OUTRO_DELAY_TIME */ 750));
                    bWeFinished = true;
                }
            }
            else if (iCurrentID == 14)
            {
                // Free spins end in two phases. Each frame, the round, accumulator and spin count
                // update. When the round finishes, the end is prepared, a 3000 ms wait is queued
                // (none with insta-spins), and the ended event is broadcast with EndBonus's
                // result.
                if (!this._bPrepareEndFreeSpins)
                {
                    this._pBonus_FreeSpinRound.UpdateBonusLogic();
                    this.pSlotCelebrationManager.UpdateAccumulator();
                    this.m_iNumberOfFreeSpins = (int)this._pBonus_FreeSpinRound.NumberOfFreeSpinsRemaining;
                    if (this._pBonus_FreeSpinRound.IsFinished)
                    {
                        this._bPrepareEndFreeSpins = true;
                        this._pBonus_FreeSpinRound.PrepareEndFreeSpins();
                        if (!this.bInstaSpinsEnabled)
                        {
                            _pSprite_Timer.QueueDummyAction(fTimeAdjustment, 3000);
                        }
                        SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsEnded(this._pBonus_FreeSpinRound.EndBonus(), m_eCurrentDenomination, bDreamWorld, GetCurrentBonusID()));
                    }
                }
                else if (this._bPrepareEndFreeSpins && this._pSprite_Timer.ActionsComplete())
                {
                    // Second phase: after the wait, EndBonus is called again and its result
                    // becomes the bonus win, and the payout status is flagged for checking.
                    this.pSlotCelebrationManager.ResetWinAmount();
                    this.m_i64BonusWinAmount = this._pBonus_FreeSpinRound.EndBonus();
                    this._bPrepareEndFreeSpins = false;
                    bWeFinished = true;
                    m_bNeedToCheckPayoutStatus = true;
                }
            }

            if (bWeFinished)
            {
                // The logo fades back in after every finished bonus except the move feature.
                if (iCurrentID != 10)
                {
                    this._pSprite_Logo.QueueFade(fTimeAdjustment, 0f, 1f, 250f); // Small delay so we can see the transition off of / on to the board / main menu
                }
                this.CheckPayoutStatus();
            }
        }

        protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            base.AddPrePayBonusRoundsToQueue(theQueue);

            // Free-spin entry is queued when three or more scatters landed, unless insta-spins are
            // on with bTestBaseGameOnlyNoMove set. Insta-spins with bTestFreeSpinsOnly queue it
            // regardless of scatters.
            if (CanTriggerFSBonus() && (!this.bInstaSpinsEnabled || !bTestBaseGameOnlyNoMove) || (this.bInstaSpinsEnabled && this.bTestFreeSpinsOnly))
            {
                // Entry from scatters does not pay the trigger line as a payline payout; the
                // move-feature path in UpdateBonus turns it back on.
                this._pBonusInfo_PartyTrainFreeSpins.bAddPaylinePayoutsEvent = false;

                this._pBonusInfo_PartyTrainFreeSpins.fTimeToShowTriggered = this.bInstaSpinsEnabled ? 1f : 1500f;

                theQueue.Add(this._pBonusInfo_PartyTrainFreeSpins);
            }
        }

        protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            base.AddPostPayBonusRoundsToQueue(theQueue);

            this.AddBonusToQueueForMoveFeature(theQueue);
        }

        private void AddBonusToQueueForMoveFeature(PhantomArrayList<BonusInformation> theQueue)
        {
            // The math model decides whether the token moves and where. A stored click-cheat spot
            // overrides both and forces a move.
            bool bShouldMove = (this.mathModel as MonopolyPartyTrainMathModel).IsSupposedToMove();
            int iLocation = (this.mathModel as MonopolyPartyTrainMathModel).iMoveToNewLocation();

            if (this._iCHEAT_BoardClickPosition >= 0)
            {
                bShouldMove = true;
                iLocation = this._iCHEAT_BoardClickPosition;
            }

            if (_bCHEAT_MoveFeature || (bShouldMove && (!this.bInstaSpinsEnabled || !bTestBaseGameOnlyNoMove)))
            {
                // Checked in order: pickem spots, then spots 7, 22 and 38 for the community chest,
                // 12, 27 and 1 for chance, and 0, 10, 20 and 30 for free spins; any other spot
                // queues the move alone. For example, spot 17 maps to bonus 1 and queues the move,
                // then pickem 1.
                if (this._pDictionary_MoveFeature_BonusInformations.ContainsKey(_iCHEAT_MoveFeatureIdentifier) || (this._pDictionary_MoveFeature_BonusInformations.ContainsKey(GetBonusIDFromLocation(iLocation)) && !_bCHEAT_MoveFeature))
                {
                    // The move feature travels to TargetSpot, so it must be set before the move
                    // bonus is queued.
                    this._pBonus_MooveFeature.TargetSpot = (_bCHEAT_MoveFeature ? GetBoardSpotForCheatIndex() : iLocation);

                    theQueue.Add(_pBonusInfo_MoooveFeature);
                    BonusInformation bonusInfo = _bCHEAT_MoveFeature ? _pDictionary_MoveFeature_BonusInformations[_iCHEAT_MoveFeatureIdentifier] : _pDictionary_MoveFeature_BonusInformations[GetBonusIDFromLocation(iLocation)];
                    theQueue.Add(bonusInfo);

                    _bCHEAT_MoveFeature = false;
                    _iCHEAT_MoveFeatureIdentifier = -1;
                }
                else if (_bCHEAT_MoveFeature && _iCHEAT_MoveFeatureIdentifier == 9 || (!_bCHEAT_MoveFeature && (iLocation == 7 || iLocation == 22 || iLocation == 38)))
                {
                    // The community chest is queued after the move, so InitBonus for ID 9 can use
                    // the lines that ID 10 saved.
                    this._pBonus_MooveFeature.TargetSpot = (this._bCHEAT_MoveFeature ? GetBoardSpotForCheatIndex() : iLocation);

                    theQueue.Add(this._pBonusInfo_MoooveFeature);
                    theQueue.Add(this._pBonusInfo_CommunityChest);

                    _bCHEAT_MoveFeature = false;
                    _iCHEAT_MoveFeatureIdentifier = -1;
                }
                else if (_iCHEAT_MoveFeatureIdentifier == 0 || (!_bCHEAT_MoveFeature && (iLocation == 12 || iLocation == 27 || iLocation == 1)))
                {
                    // An identifier of 0 takes this branch even without _bCHEAT_MoveFeature; only
                    // cheat moves use GetBoardSpotForCheatIndex for the target.
                    this._pBonus_MooveFeature.TargetSpot = _bCHEAT_MoveFeature ? GetBoardSpotForCheatIndex() : iLocation;

                    theQueue.Add(this._pBonusInfo_MoooveFeature);
                    theQueue.Add(this._pBonusInfo_ChanceBonus);

                    _bCHEAT_MoveFeature = false;
                    _iCHEAT_MoveFeatureIdentifier = -1;
                }
                else if (iLocation == 10 || iLocation == 20 || iLocation == 30 || iLocation == 0)
                {
                    // Free spins are queued after the move. UpdateBonus detects this order to drop
                    // the carried-in win.
                    this._pBonus_MooveFeature.TargetSpot = iLocation;

                    theQueue.Add(this._pBonusInfo_MoooveFeature);
                    theQueue.Add(this._pBonusInfo_PartyTrainFreeSpins);
                }
                else
                {
                    this._pBonus_MooveFeature.TargetSpot = _bCHEAT_MoveFeature ? GetBoardSpotForCheatIndex() : iLocation;

                    theQueue.Add(this._pBonusInfo_MoooveFeature);
                }
            }
        }

        private int GetBonusIDFromLocation(int iLocation)
        {
            // Maps a board spot to its pickem ID, 1 to 8. Any unlisted spot gives -1, which
            // matches no dictionary key.
            int iReturnValue = -1;

            switch(iLocation)
            {
                case 17:
                    iReturnValue = 1; // Pirate Ship
                    break;
                case 33:
                    iReturnValue = 2; // Airplane
                    break;
                case 5:
                    iReturnValue = 5; // Train Station
                    break;
                case 35:
                    iReturnValue = 6; // Shoe
                    break;
                case 25:
                    iReturnValue = 7; // Piggybank
                    break;
                case 15:
                    iReturnValue = 8; // cannon
                    break;
                case 2:
                    iReturnValue = 4; // Top Hat
                    break;
                case 4:
                    iReturnValue = 3; // Racecar
                    break;
            }

            return iReturnValue;
        }

        private int GetBoardSpotForCheatIndex()
        {
            // Reverse of GetBonusIDFromLocation for cheat identifiers: 0 goes to a chance spot, 9
            // to a chest spot, and 10 to a random spot. Any other identifier gives spot 0.
            int iLocation = 0;

            switch (this._iCHEAT_MoveFeatureIdentifier)
            {
                case 0: // Free Games Row
                    iLocation = 12;
                    break;
                case 1: // Isn't Technly a Cheat
                    iLocation = 17;
                    break;
                case 2: // Isn't Technly a Cheat
                    iLocation = 33;
                    break;
                case 3:
                    iLocation = 4;
                    break;
                case 4:
                    iLocation = 2;
                    break;
                case 5:
                    iLocation = 5;
                    break;
                case 6:
                    iLocation = 35;
                    break;
                case 8:
                    iLocation = 15;
                    break;
                case 7:
                    iLocation = 25;
                    break;
                case 9:
                    iLocation = 7;
                    break;
                case 10:
                    iLocation = GetRandomNonBonusProperty();
                    break;
                default:
                    break;
            }
            return iLocation; 
        }

        private int GetRandomNonBonusProperty()
        {
            // Draws spots 0 to 39 until one is not in iNonBonusSpots. Twenty-five spots can come
            // out, so the loop ends.
            int iReturnIndex = 0;
            int[] iNonBonusSpots = new int[] { 7, 25, 22, 15, 35, 12, 10, 20, 0, 30, 17, 33, 4, 2, 5 };

            do
            {
                iReturnIndex = UnityEngine.Random.Range(0, 40);
            }
            while (iNonBonusSpots.Contains(iReturnIndex));

            return iReturnIndex;
        }

        private bool CanTriggerFSBonus()
        {
            bool bCanTrigger = false;

            // Free spins can trigger from three or more scatters anywhere on the base reels.
            if (CountTotalNumberOfFSSymbols() >= 3)
            {
                bCanTrigger = true;
            }

            return bCanTrigger;
        }

        private int CountTotalNumberOfFSSymbols()
        {
            int iNumberOfFSSymbols = 0;

            // Counts scatter index 10 on every reel of reel set 0. The result feeds
            // CanTriggerFSBonus and the start spot in InitBonus.
            for (int i = 0; i < pListReelSets.At(0).GetNumberOfReels(); ++i)
            {
                HydraSlotReel reel = pListReelSets.At(0).GetReel(i);

                iNumberOfFSSymbols += reel.GetSymbolCountOnReel(10, true);
            }

            return iNumberOfFSSymbols;
        }

        #region Audio Stuff
        public override void StartStoryboardMusic(float fFadeInTime)
        {
            // Base-game music only: each start picks a new track from the no-repeat selector. The
            // free-spin round is left to handle its own audio.
            if (!m_bDoingFreeSpins)
            {
                _pSample_CurrentSpinTrack = _pSampleArray_NorvaTixMusic[this._pRWOR_NorvaTixSelector.GetNextIndex()];
                this._pSample_CurrentSpinTrack.Play();
            }
        }

        public override void StopStoryboardMusic(float fFadeOutTime)
        {
            // Fades out the track chosen in StartStoryboardMusic, so that method must have run
            // first.
            if (!m_bDoingFreeSpins)
            {
                this._pSample_CurrentSpinTrack.SetFadeOut(fFadeOutTime);
            }
        }
        #endregion

        protected override void ResetSpinBasedVariables()
        {
            // Cleared before the base reset so the new spin's first scatter hit can play its
            // sound.
            this._bHavePlayedTrainWhistle = false;
            base.ResetSpinBasedVariables();

            // Free-spin entry shows with no delay unless AddPrePayBonusRoundsToQueue sets a delay
            // for this spin.
            this._pBonusInfo_PartyTrainFreeSpins.fTimeToShowTriggered = 0f;

            this.pSlotCelebrationManager.SetShowCelebrations(true);

            this._pBonus_ChanceBonus.ClearWildList();

            // The move line is not paid unless InitBonus finds property winnings on this spin.
            this._pBonusInfo_MoooveFeature.bAddPaylinePayoutsEvent = false;

            this._pSpriteList_BonusHits.Clear();
            _pWinningLinesBeforeBoard = new PhantomArrayList<WinningLineInfo>();
            _bHavePlayedWildSound = false;

            this.bAddFreeSpinWinOffset = true;
        }

        #endregion

        #region Board/Screen Darkening

        private void FadeDarkScreenOverlay(bool bDarkening, float fTime)
        {
            if (!bInstaSpinsEnabled)
            {
                // Darkening fades from 0 to 0.75, lightening from 0.75 to 0, each over 250 ms.
                // With insta-spins nothing is queued and the darkener keeps its level.
                this._pSprite_ScreenDarkener.QueueFade(fTime, bDarkening ? _SCREEN_DARKEN_FADE_LIGHT : _SCREEN_DARKEN_FADE_DARK, bDarkening ? _SCREEN_DARKEN_FADE_DARK : _SCREEN_DARKEN_FADE_LIGHT, _SCREEN_DARKEN_FADE_DURATION);
            }
        }
        #endregion

        #region Paychart
        public override void HandleNextPaychart(SlotEvent e)
        {
            base.HandleNextPaychart(e);
            // After the base handling, plays entry 1 of the shared help sample array; the next two
            // handlers do the same.
            this.assetMap_HydraBase.pSample_helpNext[1].Play();
        }

        public override void HandlePreviousPaychart(SlotEvent e)
        {
            base.HandlePreviousPaychart(e);
            this.assetMap_HydraBase.pSample_helpPrevious[1].Play();
        }

        public override void HandleReturnToGamePaychart(SlotEvent e)
        {
            base.HandleReturnToGamePaychart(e);
            this.assetMap_HydraBase.pSample_helpReturnToGame[1].Play();
        }

        #endregion

        #region Helpers

        public void FadeReelFrames(bool bFadeIn, float fTime)
        {
            // Each frame fades from its current level straight to 1 or 0 with zero duration. With
            // insta-spins nothing is queued.
            if (!this.bInstaSpinsEnabled)
            {
                foreach (PhantomSprite reelFrame in _pSpriteArray_ReelFrames)
                {
                    reelFrame.QueueFade(fTime, reelFrame.GetFadeLevel(), bFadeIn ? 1f : 0f, 0f);
                }
            }
        }
        #endregion

        #region Extra Spin Functions
        public override void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayout)
        {
            // Marks the spin as paid and ends any skill stop before payouts are calculated.
            m_bPaidOutThisSpin = true;
            m_bDoingSkillStop = false;

            if (bDoPaylinePayouts)
            {
                DoPaylinePayouts();
            }

            if (bDoScatterPayouts)
            {
                SetScatterPayout();
            }

            // Lines already shown before the board are removed here, after payline and scatter
            // payouts and before the total win is read.
            AdjustWinningLinesForPostPay();

            // When CONFIG_AntiCheatEnabled is on, the tracked bet per line is compared and the
            // result is recorded in analytics.
            if (SlotGame.CONFIG_AntiCheatEnabled)
            {
                valueTracker.DoComparisonOnValue(betPerLineTrackerHandle, (object)m_iBetPerLine);
                slotAnalytics.RecordIsSpinClean(betPerLineTrackerHandle.GetIsSecure());
            }

            long totalWinAmount = GetTotalWinAmount();
            // The payout event is built before temporary winning lines are set, then broadcast.
            // Session stats update only outside free spins.
            SlotEventPayout payoutEvent = new SlotEventPayout(totalWinAmount, GetTotalBetAmount(true), m_eCurrentDenomination, bDreamWorld, m_bDoingFreeSpins, PaidForSpin());

            if (bDoWeNeedToSetTempWinningLines)
            {
                SetTempWinningLines();
            }

            SlotEventDispatcher.Broadcast(payoutEvent);

            if (!m_bDoingFreeSpins)
            {
                UpdateSessionStats(PaidForSpin());
            }

            if (totalWinAmount > 0)
            {
                HandleWinningSpin(totalWinAmount);
            }
            else
            {
                HandleLosingSpin();
            }

            // Timestamps the state change so the state machine can time what follows the payout.
            m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
        }

        private void AdjustWinningLinesForPostPay()
        {
            if (_pWinningLinesBeforeBoard.Size() > 0)
            {
                Debug.Log("Potentially clearing some lines here.");
                PhantomArrayList<WinningLineInfo> winningLines = pListReelSets.At(0).GetCurrentWinningLines();
                PhantomArrayList<WinningLineInfo> winningLinesToRemove = new PhantomArrayList<WinningLineInfo>();
                for (int i = 0; i < winningLines.Size(); ++i)
                {
                    for (int j = 0; j < this._pWinningLinesBeforeBoard.Size(); ++j)
                    {
                        if (winningLines.At(i).paylineIndex == _pWinningLinesBeforeBoard.At(j).paylineIndex && this._pWinningLinesBeforeBoard.At(j).paylineIndex != -1)
                        {
                            winningLinesToRemove.Add(winningLines.At(i));
                        }
                    }
                }

                // Matches are collected first and removed after the loops, so the list being
                // scanned is not changed during the loop.
                foreach (WinningLineInfo info in winningLinesToRemove)
                {
                    winningLines.Remove(info);
                }
            }
        }

        protected override void HandleShowWinningLine(SlotEvent e)
        {
            base.HandleShowWinningLine(e);
            
            // Looks at the symbols of the line being shown and plays the winning sound of any wild
            // that has one, then sets the flag to silence later lines this spin.
            if (!_bHavePlayedWildSound)
            {
                SlotEventShowWinningLine showWinningLineEvent = e as SlotEventShowWinningLine;
                WinningLineInfo infoList = showWinningLineEvent.winningLines.At(showWinningLineEvent.currentShowingIndex);

                foreach (HydraSymbol symbol in infoList.GetSymbolsInPayline())
                {
                    if (symbol.SymbolIsWild() && symbol.GetWinningSymbolSound() != null)
                    {
                        _bHavePlayedWildSound = true;
                        symbol.GetWinningSymbolSound().Play();
                    }
                }
            }
        }

        public override void HandleSpinEnded(SlotEvent e)
        {
            base.HandleSpinEnded(e);

            // During free spins the flag clears at each spin end, so every free spin can play the
            // wild sound again.
            if (this.GetCurrentBonusID() == 14)
            {
                _bHavePlayedWildSound = false;
            }
        }
        #endregion
    }
}
