/*
 * Runs a five-reel ways-to-pay slot on top of HydraReelSlotGame, adding four-symbol block pieces
 * that drop onto the reels, two jackpots and a ten-spin free game mode. The base class calls the
 * init hooks in a fixed order: asset map, math model, sprites, then reel sets and four fixed
 * tetromino slots per mode. On a spin with pieces, their drop animation plays first; EndTetrimino
 * then stops reel 0, and each landed reel stops the next one after a delay worked out by the bonus
 * and anticipation logic. Bonus rounds are queued by unique ID (1 transition in, 0 free spins, 2
 * transition out, 3 jackpot) and routed through InitBonus, UpdateBonus and RenderBonusRound. The
 * spin, landing and render paths share _tetriminos_Active, _iTetriminoSymbol,
 * _symbols_Anticipations and the action queue of _sprite_SoundHandler, which also acts as a timer.
 */
using System;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.TetrisSuperJackpots
{
    public class TetrisSuperJackpotsSlotGame : HydraReelSlotGame
    {
        private TetrisSuperJackpotsAssetMap _assetMap_Game;
        private HydraSymbol[] _symbols_Game;

        private PhantomSprite _sprite_BG_BKG;
        private PhantomSprite _sprite_FG_BKG;
        private PhantomSprite _sprite_ReelFrame;
        private PhantomSprite _sprite_ReelFrameBorder;
        /// <summary>
        /// Indexed [reel][0 or 1]: entry 0 is the border composition and entry 1 the corner
        /// composition, both centred on the first symbol rect of that reel.
        /// </summary>
        private PhantomSprite[][] _sprite_ReelFrameTetriminoBorder;

        private PhantomSprite _sprite_TitleLogo;
        private PhantomSprite _sprite_Jackpot;
        private PhantomSprite _sprite_Jackpot_BKG;
        private PhantomSprite _sprite_JackpotWinner;
        /// <summary>
        /// Index 0 is the minor jackpot particle effect and index 1 the major one, matching the two
        /// entries of _bDidJackpotHit.
        /// </summary>
        private PhantomSprite[] _sprites_ProgressiveParticles;
        private PhantomSprite _sprite_Animation;

        private PhantomSprite _spriteFont_JackpotMinor;
        private PhantomSprite _spriteFont_JackpotMajor;
        private PhantomSprite _spriteFont_FreeSpinsRemaining;
        private PhantomSprite _spriteFont_FreeSpinsTotal;

        private PhantomSprite _spriteFont_Winner;
        private PhantomSprite _spriteFont_Tally;
        private PhantomSprite _sprite_Winner;
        private PhantomSprite _sprite_Blocks;
        private PhantomSprite _sprite_Tally;
        private PhantomSprite _sprite_BlackBox;

        private PhantomRect _rect_Background;
        private PhantomRect _rect_Transition;

        /// <summary>
        /// Indexed [reel][overlay]. Overlay 6 is drawn behind every anticipated symbol, overlay 0
        /// over wilds, and overlays 1 to 5 over the current tetromino symbol type.
        /// </summary>
        private PhantomSprite[][] _sprites_Anticipation;
        private PhantomSprite _sprite_SoundHandler;

        private PhantomSprite _sprite_TransitionInEnter;
        private PhantomSprite _sprite_TransitionInEnterBlocks;
        private PhantomSprite _sprite_TransitionInExit;
        private PhantomSprite _sprite_TransitionInExitBlocks;
        private PhantomSprite _sprite_TransitionInFreeGames;
        private PhantomSprite _sprite_TransitionInButtonEnter;
        private PhantomSprite _sprite_TransitionInButtonIdle;
        private PhantomSprite _sprite_TransitionInButtonExit;

        private PhantomSprite _sprite_ComboSymbol;
        /// <summary>
        /// Holds the symbols behind the first three counted bonus landings, so the hit sprites can
        /// follow their positions each frame. EndBonusAnimations sets every entry back to null.
        /// </summary>
        private HydraSymbol[] _symbols_Bonuses;
        private PhantomSprite[] _sprites_BonusHit;
        private PhantomSprite[] _sprites_ComboHit;
        private AnimatingAEComposition[] _aeComps_BonusTrigger;

        private HydraPhantomButton _button_FreeSpins;

        /// <summary>
        /// Cheat-chosen tetromino symbol, cycled 0 to 5 by CheatTetriminoSymbol. 0 lets the math
        /// model choose.
        /// </summary>
        private int _iCheatTetriminoSymbol = 0;

        /// <summary>
        /// Index of the cheat button last pressed. With _iCheatTetriminoPattern it forms the forced
        /// pattern number: button index times _iCheatPerButtonOffset plus the press count.
        /// </summary>
        private int _iCheatCurrentPatternID;
        private int _iCheatTetriminoPattern;
        /// <summary>
        /// Each pattern cheat button covers this many consecutive pattern numbers, e.g. button 3
        /// covers 60 to 79.
        /// </summary>
        private const int _iCheatPerButtonOffset = 20;

        /// <summary>
        /// Symbol type shown inside the dropped pieces for the current spin. 0 means no tetromino
        /// feature is active, and most tetromino code returns early in that case.
        /// </summary>
        private int _iTetriminoSymbol = 0;
        /// <summary>
        /// The next reel whose anticipation overlay has not yet started.
        /// HandleTetriminoSymbolLanding counts it up as reels land and counts it back down when the
        /// overlays end.
        /// </summary>
        private int _iAnticipationID;

        /// <summary>
        /// Together with _fTallyStart, sets the time window over which UpdateTransitionOutBonus
        /// counts the shown free-spin win up from zero.
        /// </summary>
        private float _fTallyDuration;
        private float _fTallyStart;

        /// <summary>
        /// True from the moment the pieces start dropping until every piece reports idle. While it
        /// is set, SpinActiveReels returns early and skill stop is refused.
        /// </summary>
        private bool _bDoingTetriminoBonus = false;
        private bool _bIsAnticipating = false;
        /// <summary>
        /// Set once the third bonus symbol has been counted during landing. It drives the trigger
        /// logo loop in UpdateGame and is cleared by EndBonusAnimations.
        /// </summary>
        private bool _bDidTriggerBonus = false;

        /// <summary>
        /// Points at either _tetriminos_Base or _tetriminos_FreeGames; SwitchReelSets chooses
        /// which. Every tetromino loop in the class goes through this reference.
        /// </summary>
        private List<TetrisSuperJackpotsFixedTetromino> _tetriminos_Active;
        private List<TetrisSuperJackpotsFixedTetromino> _tetriminos_Base;
        private List<TetrisSuperJackpotsFixedTetromino> _tetriminos_FreeGames;
        private List<HydraSymbol> _symbolPositions_Active;
        private List<List<HydraSymbol>> _symbols_Anticipations;

        /// <summary>
        /// Index 0 is the minor jackpot and index 1 the major, the same order as the values from
        /// GetJackpotValues.
        /// </summary>
        private bool[] _bDidJackpotHit = new bool[2];
        private bool[] _bCheatJackpot = new bool[2] { false, false };

        /// <summary>
        /// Ring-buffer write positions into the base and free-game tetromino lists, which wrap to 0
        /// when they reach the list count of four.
        /// </summary>
        private int _iBaseTetriminos;
        private int _iCurrentTetriminos;
        /// <summary>
        /// Counts base-game spins. Every third spin SpinActiveReels swaps the title logo with the
        /// jackpot panel and sets this back to 0.
        /// </summary>
        private int _iCurrentNorvaTixs = 0;

        private int _iCheatLandAllTetriminosButtonIndex;
        private bool _bCheatLandAllTetriminos = false;

        public bool bTrackTetrominoes = false;

        public TetrisSuperJackpotsSlotGame()
        {
            _sprite_SoundHandler = new PhantomSprite();

            _tetriminos_Base = new List<TetrisSuperJackpotsFixedTetromino>();
            _tetriminos_FreeGames = new List<TetrisSuperJackpotsFixedTetromino>();
            _symbolPositions_Active = new List<HydraSymbol>();
            // Starts on the base list, so the first SwitchReelSets(true) call resets the base
            // pieces.
            _tetriminos_Active = _tetriminos_Base;
            _bCheatJackpot[0] = false;
            _bCheatJackpot[1] = false;

            _symbols_Anticipations = new List<List<HydraSymbol>>();
            // Five reels, each with seven anticipation overlays. The sprites are created later in
            // InitPhantomSprites; only the arrays and one empty anticipation list per reel exist
            // here.
            _sprites_Anticipation = new PhantomSprite[5][];
            for (int i = 0; i < _sprites_Anticipation.Length; i++)
            {
                _sprites_Anticipation[i] = new PhantomSprite[7];
                _symbols_Anticipations.Add(new List<HydraSymbol>());
            }

            _sprite_ComboSymbol = new PhantomSprite();
            _bDoingTetriminoBonus = false;
            _bIsAnticipating = false;
            _bDidTriggerBonus = false;
            _bCheatLandAllTetriminos = false;
            _iCurrentNorvaTixs = 0;
            _iCheatTetriminoSymbol = 0;
            _iTetriminoSymbol = 0;
        }

        /// <summary>
        /// Current game time from HydraTime. Queue timings in this class add plain offsets to it,
        /// such as 250 for a fade.
        /// </summary>
        private float Time
        {
            get
            {
                return HydraTime.Time;
            }
        }

        private TetrisSuperJackpotsReelSet GetActiveReelSet()
        {
            // List entry 0 is the base reel set and entry 1 the free-game set, in the order
            // InitReelSets created them.
            return (m_bDoingFreeSpins ? pListReelSets[1] : pListReelSets[0]) as TetrisSuperJackpotsReelSet;
        }

        // Music
        public override void StartStoryboardMusic(float fFadeInTime)
        {
            // The base loop is only started here outside free games. If it is still playing from a
            // fade-out it is faded back to volume 100 from its current volume instead of
            // restarted; otherwise a fade-in is queued on the sound handler. The intro is faded
            // out in both modes.
            if (!m_bDoingFreeSpins)
            {
                PhantomSample snd = GetStoryboardMusicSample();
                _sprite_SoundHandler.ClearActionsQueue();
                if (snd.IsPlaying())
                {
                    snd.SetFade(fFadeInTime, snd.GetUnscaledVolume(), 100);
                }
                else
                {
                    _sprite_SoundHandler.QueueFadeInSound(Time, fFadeInTime, snd, true);
                }
            }
            FadeOutIntro(fFadeInTime);
        }

        public override void StopStoryboardMusic(float fFadeOutTime)
        {
            // Only free games stop music here. The base loop is faded out instead by the delayed
            // fades that HandleLosingSpin and HandleFinishedPayout queue.
            if (m_bDoingFreeSpins)
            {
                base.StopStoryboardMusic(fFadeOutTime);
            }
        }

        public override PhantomSample GetIntroMusic()
        {
            return _assetMap_Game.sample_GameIntro;
        }

        public override PhantomSample GetStoryboardMusicSample()
        {
            return _assetMap_Game.sample_BG_Loop;
        }

        // Payout
        public override void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayout)
        {
            // Marks the symbols covered by placed pieces as the tetromino symbol before the base
            // class evaluates the payout, so the pieces take part in the ways evaluation.
            GetActiveReelSet().SetSymbolsActive(_iTetriminoSymbol, _symbolPositions_Active);
            base.SetSlotToPayout(bDoPaylinePayouts, bDoScatterPayouts, bDoBonusOnlyPayout);
        }

        public override bool CollectablesEnabled()
        {
            return true;
        }

        // collectables
        protected override void SetupCollectablesInfo(CollectablesSlotInfo collectableInfo)
        {
            base.SetupCollectablesInfo(collectableInfo);
            // Both reel sets get 15 as the second argument; the third is -1 for the base set and 0
            // for the free-game set.
            collectableInfo.SetReelSetInfo(0, 15, -1);
            collectableInfo.SetReelSetInfo(1, 15, 0);
        }

        // getters
        public override string GetSlotName()
        {
            return "Tetris Super Jackpots";
        }

        // functions
        public override void OnDestroy()
        {
            _assetMap_Game = null;

            _sprite_SoundHandler.nullPointers();
            _sprite_SoundHandler = null;

            // The base and free-game lists are always filled to the same length (four each in
            // InitPostAssetVariables), so one index walks both lists.
            for (int i = 0; i < _tetriminos_Base.Count; i++)
            {
                _tetriminos_Base[i].Dispose();
                _tetriminos_FreeGames[i].Dispose();
            }
            _tetriminos_Base.Clear();
            _tetriminos_Base = null;
            _tetriminos_FreeGames.Clear();
            _tetriminos_FreeGames = null;

            if (_sprites_Anticipation != null)
            {
                // The bounds 5 and 7 match the array sizes set up in the constructor.
                for (int i = 0; i < 5; i++)
                {
                    for (int j = 0; j < 7; j++)
                    {
                        _sprites_Anticipation[i][j].nullPointers();
                        _sprites_Anticipation[i][j] = null;
                    }
                    _sprites_Anticipation[i] = null;
                }
                _sprites_Anticipation = null; 
            }

            _spriteFont_FreeSpinsRemaining.nullPointers();
            _spriteFont_FreeSpinsRemaining = null;
            _spriteFont_FreeSpinsTotal.nullPointers();
            _spriteFont_FreeSpinsTotal = null;
            _spriteFont_JackpotMajor.nullPointers();
            _spriteFont_JackpotMajor = null;
            _spriteFont_JackpotMinor.nullPointers();
            _spriteFont_JackpotMinor = null;
            _spriteFont_Tally.nullPointers();
            _spriteFont_Tally = null;
            _spriteFont_Winner.nullPointers();
            _spriteFont_Winner = null;

            _sprite_BlackBox.nullPointers();
            _sprite_BlackBox = null;

            if (_sprites_ProgressiveParticles != null)
            {
                _sprites_ProgressiveParticles[0].nullPointers();
                _sprites_ProgressiveParticles[0] = null;
                _sprites_ProgressiveParticles[1].nullPointers();
                _sprites_ProgressiveParticles[1] = null;
                _sprites_ProgressiveParticles = null;
            }

            _sprite_ComboSymbol.nullPointers();
            _sprite_ComboSymbol = null;

            base.OnDestroy();
        }

        // overrides
        public override float GetYCoordForTheTopOfDashboard()
        {
            // Rect 0 is the same rect InitPostAssetVariables uses for the full-screen free spins
            // button, so this returns its height.
            return _assetMap_Game.Coords.GetRect(0).h;
        }

        private HydraPaylineRenderer CreatePaylineRenderer()
        {
            // Created only once and shared: InitReelSet attaches this same renderer to both reel
            // sets.
            if (paylineRenderer == null)
            {
                paylineRenderer = new TetrisSuperJackpotsPaylineRenderer(_assetMap_Game.aeComps_Symbols, _assetMap_Game.particleSystems_Paylines, null, null);
            }
            return paylineRenderer as HydraPaylineRenderer;
        }

        protected override HydraPaychart GetNewHydraPaychart()
        {
            // Removes the spaces from the slot name, so the paychart is requested as
            // "TetrisSuperJackpots".
            return new HydraOnDemandPaychart(GetSlotName().Replace(" ", string.Empty));
        }

        public override void PreSpinCleanUp()
        {
            if (PhantomGame.CONFIG_IsCheatingEnabled)
            {
                // The land-all cheat forces the next pattern number on each spin. Once the counter
                // passes 391, calling CheatAllTetriminoPatterns toggles the cheat off and sets the
                // counter back to 0.
                if (_bCheatLandAllTetriminos)
                {
                    if (_iCheatTetriminoPattern > 391)
                    {
                        CheatAllTetriminoPatterns(null);
                    }
                    else
                    {
                        (mathModel as TetrisSuperJackpotsMathModel).iCheatTetrominoScreenID = ++_iCheatTetriminoPattern;
                    }
                }
            }
            base.PreSpinCleanUp();
        }

        public override void SpinActiveReels()
        {
            // A spin request that arrives while pieces are still dropping is ignored. The reels
            // are started later by ShouldDoTetriminoBonus or EndTetrimino.
            if (_bDoingTetriminoBonus)
            {
                return;
            }

            // When the math model returns pieces for this spin, ShouldDoTetriminoBonus starts the
            // drop and spins the reels itself, so the base spin must be skipped.
            if (!ShouldDoTetriminoBonus((mathModel as TetrisSuperJackpotsMathModel).GetTetrominoes(m_bDoingFreeSpins)))
            {
                base.SpinActiveReels();
            }

            if (!m_bDoingFreeSpins)
            {
                _assetMap_Game.sample_NorvaTix.Play();
                _iCurrentNorvaTixs++;
                // Every third base spin toggles between the title logo and the jackpot panel,
                // based on the panel's current fade level.
                if (_iCurrentNorvaTixs >= 3)
                {
                    SwapLogo(false);
                    _iCurrentNorvaTixs = 0;
                }

                // When cheats are on, the two cheat flags are passed in to force the minor or
                // major jackpot; otherwise null is passed. The result is copied into the class's
                // own two flags.
                bool[] bJackpotsHit = (mathModel as TetrisSuperJackpotsMathModel).GetJackpotTriggersForSpin(PhantomGame.CONFIG_IsCheatingEnabled ? _bCheatJackpot : null);
                _bDidJackpotHit[0] = bJackpotsHit[0];
                _bDidJackpotHit[1] = bJackpotsHit[1];
            }
            else
            {
                // Shows 10 minus the free spin counter, e.g. a counter of 7 shows "3". The total
                // shown beside it is the fixed text "10".
                _spriteFont_FreeSpinsRemaining.SetText((10 - m_iNumberOfFreeSpins).ToString());
            }
        }

        protected override void PostSpinCleanup()
        {
            base.PostSpinCleanup();
            (mathModel as TetrisSuperJackpotsMathModel).iCheatTetrominoScreenID = -1;
        }

        protected override void ResetSpinBasedVariables()
        {
            base.ResetSpinBasedVariables();
            ResetTetriminos();
            // Starts the bonus symbol count from zero for the new spin; HandleAnySymbolLanding
            // counts it back up as reels land.
            m_nBonusTriggerSoundsPlayed = 0;
            (paylineRenderer as TetrisSuperJackpotsPaylineRenderer).ClearBonusLine();
        }

        private void ResetTetriminos()
        {
            int j = 0;
            // Anticipation lists are cleared on every spin, even when no tetromino symbol was in
            // play.
            for (j = 0; j < 5; j++)
            {
                _symbols_Anticipations[j].Clear();
            }
            // The rest depends on the previous symbol type. The trigger logo layer to disable is
            // LAYERS_Trigger_Logo[_iTetriminoSymbol - 1], so _iTetriminoSymbol is only set to 0
            // after that use.
            if (_iTetriminoSymbol != 0)
            {
                _symbolPositions_Active.Clear();
                for (j = 0; j < _tetriminos_Active.Count; j++)
                {
                    _tetriminos_Active[j].Reset(Time, bInstaSpinsEnabled);
                }

                for (j = 0; j < _aeComps_BonusTrigger.Length; j++)
                {
                    // Takes the combo symbol sprite out of layer 17 of each trigger composition;
                    // HandleAnySymbolLanding put it there.
                    _aeComps_BonusTrigger[j].ReplaceLayerWithPhantomSprite(17, null, false);
                    _aeComps_BonusTrigger[j].SetLayerDisabled(TetrisSuperJackpotsSlotEnums.LAYERS_Trigger_Logo[_iTetriminoSymbol - 1], true);
                }
                ResetReelFrameBorder();

                _iTetriminoSymbol = 0;
                _iAnticipationID = 0;
                ClearAnticipations();
            }
        }

        public override bool OkayToDoSkillStop()
        {
            // Skill stop is refused while pieces are dropping, because the reels are not spinning
            // under the base class's control yet.
            return !_bDoingTetriminoBonus && base.OkayToDoSkillStop();
        }

        public override void DoSkillStop()
        {
            base.DoSkillStop();

            // stop animations of current skillstop
            float tTime = Time;
            float fadeTime = 250f;

            // Ends any running anticipation overlays and the rise-up and hit sounds at once, since
            // the skill stop skips the staged reel stops they were timed to.
            if (_bIsAnticipating)
            {
                ClearAnticipations();
            }

            if (_assetMap_Game.sample_Bonus_Anticipation_SpinUp.IsPlaying())
            {
                _sprite_SoundHandler.QueueFadeOutSound(tTime, fadeTime, _assetMap_Game.sample_Bonus_Anticipation_SpinUp);
            }
        }

        public string GetFormattedMoneyString(long iCreditsWon, long iBetPerLine, bool bShowDecimal = false)
        {
            // The third formatter argument is true when the bet per line is 100 or more; the last
            // argument controls decimals.
            return HydraUtil.GetMoneyStringFromPennies(iCreditsWon, true, (iBetPerLine >= 100), bShowDecimal);
        }

        public override void SetBetPerLine(long lNewBetPerLineAmount)
        {
            base.SetBetPerLine(lNewBetPerLineAmount);
            // Jackpot values are per unit of bet per line, e.g. a value of 500 at a bet per line
            // of 20 shows 10000 in the formatter's units.
            int[] iJackpotValues = (mathModel as TetrisSuperJackpotsMathModel).GetJackpotValues();

            _spriteFont_JackpotMinor.SetText(GetFormattedMoneyString((iJackpotValues[0] * lNewBetPerLineAmount), lNewBetPerLineAmount));
            _spriteFont_JackpotMajor.SetText(GetFormattedMoneyString((iJackpotValues[1] * lNewBetPerLineAmount), lNewBetPerLineAmount));
        }

        protected override void InitializeAssetMaps()
        {
            base.InitializeAssetMaps();
            _assetMap_Game = new TetrisSuperJackpotsAssetMap(atlas);
            assetMapManager.Add(_assetMap_Game);
        }

        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();
            // Fifty paylines are set as the bet count, although InitReelSet makes the reel sets
            // pay any way.
            m_iNumberOfPaylines = 50;
            m_iPaylinesBetCount = m_iNumberOfPaylines;
            m_iBetPerLine = CONFIG_defaultBetPerLine;
        }

        public override void InitMathModel()
        {
            base.InitMathModel();
            // The math loader comes from the asset map, so InitializeAssetMaps must run before
            // this.
            mathModel = new TetrisSuperJackpotsMathModel();
            mathModel.SetMathLoader(_assetMap_Game.mathLoader_Game);
            mathModel.InitMathVars();
        }

        public override void InitCelebrations()
        {
            base.InitCelebrations();
            TetrisSuperJackpotsCelebrations slotCelebrationManager = new TetrisSuperJackpotsCelebrations(m_bShowAsCash, _assetMap_Game, _sprite_BlackBox);
            pSlotCelebrationManager = slotCelebrationManager;

            // thresholds
            slotCelebrationManager.SetThreshold(0, 0.0f); //no celeb
            // Level 1 begins at 30 and level 2 at 50, matching the 30x and 50x big win particle
            // systems added below.
            slotCelebrationManager.SetThreshold(1, 30.0f); // small loop
            slotCelebrationManager.SetThreshold(2, 50.0f); //bigger loop

            slotCelebrationManager.InitBaseSamples(new PhantomSample[] { _assetMap_Game.sample_BG_Credit_Sync_Small }, new PhantomSample[] { _assetMap_Game.sample_BG_Credit_Stop_Small });
            slotCelebrationManager.InitFreeSpinSamples(_assetMap_Game.sample_FG_Loop, _assetMap_Game.sample_FG_Credit_Sync_Small, _assetMap_Game.sample_FG_Credit_Stop_Small);

            slotCelebrationManager.AddMainParticleSystem(_assetMap_Game.particleSystem_BigWin_30x, 1);
            slotCelebrationManager.AddMainParticleSystem(_assetMap_Game.particleSystem_BigWin_50x, 2);
            float fDelay = 2700.0f;
            // Both big win particle systems loop, restarting after a delay of 2700.
            pSlotCelebrationManager.SetMainAreaParticleSystemToLoopWithDelay(1, true, fDelay, null);
            pSlotCelebrationManager.SetMainAreaParticleSystemToLoopWithDelay(2, true, fDelay, null);

            //Samples
            slotCelebrationManager.SetWinExclamationSample(_assetMap_Game.sample_BigWin_BG, 1);
            slotCelebrationManager.SetWinExclamationSample(_assetMap_Game.sample_BigWin_BG, 2);

            slotCelebrationManager.SetDoesBangupLoop(true);
            slotCelebrationManager.SetBetPerLine(m_iBetPerLine);
            slotCelebrationManager.SetFreeSpinMusicFadeInDuration(125f);
            slotCelebrationManager.SetWinLevelDurations(0, 250.0f);
        }

        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();
            int i, j;
            PhantomPoint midPoint = _assetMap_Game.Coords.GetMidPoint(0);
            PhantomPoint pMidPoint;
            PhantomColor color_Red = new PhantomColor(225f / 255f, 1f / 255f, 3f / 255f, 1f);

            // background
            _sprite_BlackBox = PhantomSpriteFactory.CreateTextureSprite(assetMap_HydraBase.pTexture_coloredBox, midPoint, 0f);
            // Scaled up from the plain coloured box texture. PlayWinnerAnimation fades it in to
            // dim the screen behind winner and tally animations.
            _sprite_BlackBox.SetScale(64.0f);

            _sprite_BG_BKG = _assetMap_Game.CreateSprite(_assetMap_Game.string_BKG_BG, 0, midPoint);
            _sprite_FG_BKG = _assetMap_Game.CreateSprite(_assetMap_Game.string_BKG_FG, 0, midPoint);

            _sprite_ReelFrame = _assetMap_Game.CreateSprite(_assetMap_Game.string_ReelFrame, 0, midPoint);
            _sprite_ReelFrameBorder = _assetMap_Game.CreateSprite(_assetMap_Game.string_ReelFrameBorder, 0, midPoint);
            
            _sprite_TitleLogo = _assetMap_Game.CreateSprite(_assetMap_Game.string_BG_Title_Logo, 0, midPoint);
            _sprite_TitleLogo.StartAnimation();

            _sprite_Jackpot = _assetMap_Game.CreateSprite(_assetMap_Game.string_Progressives, 0, midPoint, 0f);
            _sprite_Jackpot_BKG = _assetMap_Game.CreateSprite(_assetMap_Game.string_Progressives_BKG, 0, midPoint, 0f);

            _sprite_Animation = _assetMap_Game.CreateSprite(_assetMap_Game.string_BKG_Tetriminos, 0, midPoint);
            _sprite_Animation.StartAnimation();

            // Created fully faded out. SwapLogo fades the jackpot amounts in together with the
            // jackpot panel.
            _spriteFont_JackpotMinor = PhantomSpriteFactory.CreateFontSprite(_assetMap_Game.font_Progressives, new PhantomPoint(), 1f, string.Empty, 1f);
            _spriteFont_JackpotMinor.SetText(GetFormattedMoneyString(0, m_iBetPerLine));
            _spriteFont_JackpotMinor.SetScale(0.35f);
            _spriteFont_JackpotMinor.SetColor(new PhantomColor(254f / 255f, 180f / 255f, 0, 1f));
            _spriteFont_JackpotMinor.SetMidPosition(_assetMap_Game.Coords.GetMidPoint(57));
            _spriteFont_JackpotMinor.SetFadeLevel(0f);

            _spriteFont_JackpotMajor = PhantomSpriteFactory.CreateFontSprite(_assetMap_Game.font_Progressives, new PhantomPoint(), 1f, string.Empty, 1f);
            _spriteFont_JackpotMajor.SetText(GetFormattedMoneyString(0, m_iBetPerLine));
            _spriteFont_JackpotMajor.SetScale(0.35f);
            _spriteFont_JackpotMajor.SetColor(color_Red);
            _spriteFont_JackpotMajor.SetMidPosition(_assetMap_Game.Coords.GetMidPoint(56));
            _spriteFont_JackpotMajor.SetFadeLevel(0f); 

            _spriteFont_FreeSpinsRemaining = PhantomSpriteFactory.CreateFontSprite(_assetMap_Game.font_FreeGames, _assetMap_Game.Coords.GetMidPoint(55));
            _spriteFont_FreeSpinsRemaining.SetVisible(false);
            _spriteFont_FreeSpinsRemaining.SetScale(0.85f);

            // Fixed at "10", the free spin count set in AddFreeSpinsBonusToQueue.
            _spriteFont_FreeSpinsTotal = PhantomSpriteFactory.CreateFontSprite(_assetMap_Game.font_FreeGames, _assetMap_Game.Coords.GetMidPoint(58), 1f, "10");
            _spriteFont_FreeSpinsTotal.SetVisible(false);
            _spriteFont_FreeSpinsTotal.SetScale(0.85f);

            _spriteFont_Winner = PhantomSpriteFactory.CreateFontSprite(_assetMap_Game.font_Progressives, _assetMap_Game.Coords.GetMidPoint(53), 0f);
            _spriteFont_Winner.SetScale(0.35f);
            _spriteFont_Winner.SetColor(color_Red);
            _spriteFont_Winner.SetFadeLevel(0f);

            _spriteFont_Tally = PhantomSpriteFactory.CreateFontSprite(_assetMap_Game.font_Tally, _assetMap_Game.Coords.GetMidPoint(54), 0f);
            _spriteFont_Tally.SetScale(0.85f);

            _sprite_JackpotWinner = _assetMap_Game.CreateSprite(_assetMap_Game.string_ProgressivesWinner, 0, midPoint);
            _sprite_Winner = _assetMap_Game.CreateSprite(_assetMap_Game.string_Celebrations_Winner, 0, midPoint);
            _sprite_Winner.SetVisible(false);

            _sprite_Tally = _assetMap_Game.CreateSprite(_assetMap_Game.string_Celebrations_YouWon, 0, midPoint);
            _sprite_Tally.SetVisible(false);

            _sprite_Blocks = _assetMap_Game.CreateSprite(_assetMap_Game.string_Celebrations_Blocks, 0, midPoint);
            // Both celebration compositions show the same blocks sprite in layer 2, so starting
            // _sprite_Blocks animates whichever of them is on screen.
            _sprite_Winner.GetAEComp().ReplaceLayerWithPhantomSprite(2, _sprite_Blocks, false);
            _sprite_Tally.GetAEComp().ReplaceLayerWithPhantomSprite(2, _sprite_Blocks, false);

            // Layers 1 and 0 of the jackpot panel show the winner effect for the minor and major
            // jackpot. They stay disabled until InitJackpotBonus enables the one that hit.
            _sprite_Jackpot.GetAEComp().ReplaceLayerWithPhantomSprite(1, _sprite_JackpotWinner, false);
            _sprite_Jackpot.GetAEComp().SetLayerDisabled(1, true);
            _sprite_Jackpot.GetAEComp().ReplaceLayerWithPhantomSprite(0, _sprite_JackpotWinner, false);
            _sprite_Jackpot.GetAEComp().SetLayerDisabled(0, true);
            _sprites_ProgressiveParticles = new PhantomSprite[2];
            _sprites_ProgressiveParticles[0] = PhantomSpriteFactory.CreateParticleSprite(_assetMap_Game.particleSystem_Progressive_Minor, midPoint, 1f, true, true);
            _sprites_ProgressiveParticles[1] = PhantomSpriteFactory.CreateParticleSprite(_assetMap_Game.particleSystem_Progressive_Major, midPoint, 1f, true, true);

            //tetromino borders
            _sprite_ReelFrameTetriminoBorder = new PhantomSprite[5][];
            for (i = 0; i < 5; i++)
            {
                // Index i * 3 picks every third standard symbol rect (0, 3, 6, 9, 12), one per
                // reel.
                pMidPoint = _assetMap_Game.Coords.GetMidPoint(TetrisSuperJackpotsSlotEnums.COORDS_StandardSymbolRects[i * 3]);
                _sprite_ReelFrameTetriminoBorder[i] = new PhantomSprite[2];
                _sprite_ReelFrameTetriminoBorder[i][0] = _assetMap_Game.CreateSprite(_assetMap_Game.string_Tetriminos_Border, 0, pMidPoint);
                _sprite_ReelFrameTetriminoBorder[i][1] = _assetMap_Game.CreateSprite(_assetMap_Game.string_Tetriminos_Corner, 0, pMidPoint);

                // Every border and corner layer starts disabled. The ResetReelFrameBorder call at
                // the end re-enables the LAYERS_Bkg_ReelFrame layers, and the fixed tetrominoes
                // change them later as pieces land.
                for (j = 0; j < TetrisSuperJackpotsSlotEnums.LAYERS_Tetrimino_Borders.Length; j++)
                {
                    _sprite_ReelFrameTetriminoBorder[i][0].GetAEComp().SetLayerDisabled(TetrisSuperJackpotsSlotEnums.LAYERS_Tetrimino_Borders[j], true);
                }
                for (j = 0; j < TetrisSuperJackpotsSlotEnums.LAYERS_Tetrimino_Corners.Length; j++)
                {
                    _sprite_ReelFrameTetriminoBorder[i][1].GetAEComp().SetLayerDisabled(TetrisSuperJackpotsSlotEnums.LAYERS_Tetrimino_Corners[j], true);
                }

                for (j = 0; j < 7; j++)
                {
                    // Each overlay gets its own clone of the animation, so the same overlay can
                    // run at different frames on different reels.
                    _sprites_Anticipation[i][j] = PhantomSpriteFactory.CreateAnimatingAECompSprite(_assetMap_Game.aeComps_Anticipations[j].Clone() as AnimatingAEComposition, new PhantomPoint(), 0f);
                    _sprites_Anticipation[i][j].SetVisible(false);
                }
            }

            // bonus transition
            PhantomSprite p_Transition_Grid = _assetMap_Game.CreateSprite("FG_Transition_Grid", 1, new PhantomPoint());

            _sprite_TransitionInEnter = _assetMap_Game.CreateSprite(_assetMap_Game.string_Transition_Enter, 0, midPoint, 0f);
            _sprite_TransitionInEnter.GetAEComp().ReplaceLayerWithPhantomSprite(2, p_Transition_Grid, false);
            _sprite_TransitionInEnter.GetAEComp().SetAttachedLayersToAnimateSimultaneously(true);

            _sprite_TransitionInEnterBlocks = _assetMap_Game.CreateSprite(_assetMap_Game.string_Transition_Blocks_Enter, 0, midPoint, 0f);
            _sprite_TransitionInEnterBlocks.GetAEComp().SetLayerDisabled(0, true);

            _sprite_TransitionInExit = _assetMap_Game.CreateSprite(_assetMap_Game.string_Transition_Exit, 0, midPoint, 0f);
            _sprite_TransitionInExit.GetAEComp().ReplaceLayerWithPhantomSprite(2, p_Transition_Grid, false);
            _sprite_TransitionInExit.GetAEComp().SetAttachedLayersToAnimateSimultaneously(true);

            _sprite_TransitionInExitBlocks = _assetMap_Game.CreateSprite(_assetMap_Game.string_Transition_Blocks_Exit, 0, midPoint, 0f);
            _sprite_TransitionInFreeGames = _assetMap_Game.CreateSprite(_assetMap_Game.string_Transition_FreeGames, 0, midPoint);
            _sprite_TransitionInButtonEnter = _assetMap_Game.CreateSprite(_assetMap_Game.string_Transition_Button_Enter, 0, midPoint, 0f);
            _sprite_TransitionInButtonIdle = _assetMap_Game.CreateSprite(_assetMap_Game.string_Transition_Button_Idle, 0, midPoint, 0f);
            _sprite_TransitionInButtonIdle.GetAEComp().SetLoopFlag(true);

            PhantomSprite p_TouchToEnter_Button_Exit = _assetMap_Game.CreateSprite("FG_Transition_Button_Exit", 1, new PhantomPoint());
            p_TouchToEnter_Button_Exit.GetParticleSystem().ActivateFullOffset(true);

            _sprite_TransitionInButtonExit = _assetMap_Game.CreateSprite(_assetMap_Game.string_Transition_Button_Exit, 0, midPoint, 0f);
            _sprite_TransitionInButtonExit.GetAEComp().ReplaceLayerWithPhantomSprite(11, p_TouchToEnter_Button_Exit, false);
            _sprite_TransitionInButtonExit.GetAEComp().SetAttachedLayersToAnimateSimultaneously(true);

            _sprites_BonusHit = new PhantomSprite[3];
            _sprites_ComboHit = new PhantomSprite[3];
            _symbols_Bonuses = new HydraSymbol[3];
            _aeComps_BonusTrigger = new AnimatingAEComposition[3];

            // Three slots, one per counted bonus symbol landing; HandleAnySymbolLanding counts at
            // most three.
            for (i = 0; i < _sprites_BonusHit.Length; i++)
            {
                _sprites_BonusHit[i] = _assetMap_Game.CreateSprite(_assetMap_Game.string_Logo_Hit, 0, new PhantomPoint(), 0f);
                _sprites_ComboHit[i] = _assetMap_Game.CreateSprite(_assetMap_Game.string_Combo_Hit, 0, new PhantomPoint(), 0f);
                // All three combo hit compositions show the single shared _sprite_ComboSymbol,
                // whose tile map is set to the landed symbol's tile map before use.
                _sprites_ComboHit[i].GetAEComp().ReplaceLayerWithPhantomSprite(0, _sprite_ComboSymbol, false);
                _sprites_ComboHit[i].SetVisible(false);
                _aeComps_BonusTrigger[i] = _assetMap_Game.GetAeComposition(_assetMap_Game.string_Logo_Trigger).Clone() as AnimatingAEComposition;
                // All trigger logo layers start disabled; HandleAnySymbolLanding enables only the
                // one for the current tetromino symbol.
                for (j = 0; j < TetrisSuperJackpotsSlotEnums.LAYERS_Trigger_Logo.Length; j++)
                {
                    _aeComps_BonusTrigger[i].SetLayerDisabled(TetrisSuperJackpotsSlotEnums.LAYERS_Trigger_Logo[j], true);
                }
            }

            _sprite_ComboSymbol.SetFadeLevel(1f);
            _sprite_ComboSymbol.SetVisible(true);
            
            ResetReelFrameBorder();
        }

        public override void InitPostAssetVariables()
        {
            base.InitPostAssetVariables();

            PhantomRect fullscreenRect = _assetMap_Game.Coords.GetRect(0);
            _rect_Background = _assetMap_Game.Coords.GetRect(3);
            _rect_Transition = _assetMap_Game.Coords.GetRect(4);

            // A full-screen touch target with no images. Its click ends the free games intro, and
            // it stays disabled until HandleWaitForUser enables it.
            _button_FreeSpins = new HydraPhantomButton(
                fullscreenRect,
                fullscreenRect.Center(),
                null,
                null,
                null,
                null);
            _button_FreeSpins.onClickEventHandler = EndTransitionInBonus;
            _button_FreeSpins.SetEnabled(false);

            // Called again now that the jackpot fonts exist, so the amounts match the starting
            // bet.
            SetBetPerLine(m_iBetPerLine);

            // Four empty slots per mode, with anchor and type -1, the same values
            // InitTetriminoBonus writes back into pieces it has used. InitTetriminoBonus fills
            // these slots in ring order.
            for (int i = 0; i < 4; i++)
            {
                _tetriminos_Base.Add(new TetrisSuperJackpotsFixedTetromino(-1, -1));
                _tetriminos_FreeGames.Add(new TetrisSuperJackpotsFixedTetromino(-1, -1));
            }
            // Shows the base reel set and base art, and hides the free-game set, before the first
            // spin.
            SwitchReelSets(true);
        }

        public override void InitPaycharts()
        {
            base.InitPaycharts();
            m_pPaychartObject.SetPaychartOpenSound(null);
            m_pPaychartObject.SetPayglassDrawRect(_assetMap_Game.Coords.GetRect(2));
        }

        public override void HandleShowPaycharts(SlotEvent slotEvent)
        {
            base.HandleShowPaycharts(slotEvent);
            // The jackpot panel is hidden while paycharts are open and shown again in
            // HandleReturnToGamePaychart.
            _sprite_Jackpot.SetVisible(false);
            assetMap_HydraBase.pSample_ButtonClick.Play();
        }

        public override void HandleNextPaychart(SlotEvent e)
        {
            base.HandleNextPaychart(e);
            assetMap_HydraBase.pSample_ButtonClick.Play();
        }

        public override void HandlePreviousPaychart(SlotEvent e)
        {
            base.HandlePreviousPaychart(e);
            assetMap_HydraBase.pSample_ButtonClick.Play();
        }

        public override void HandleReturnToGamePaychart(SlotEvent e)
        {
            base.HandleReturnToGamePaychart(e);
            _sprite_Jackpot.SetVisible(true);
            assetMap_HydraBase.pSample_ButtonClick.Play();
        }

        protected override void InitSymbolLists()
        {
            base.InitSymbolLists();
            _symbols_Game = _assetMap_Game.CreateSymbolList(0);

            // Symbols
            for (int i = 0; i < _symbols_Game.Length; i++)
            {
                _symbols_Game[i].SetSymbolPay(mathModel.GetHydraSymbolPays(i));
            }
            // Symbol 0 is the wild. Symbol 10 is the bonus symbol that HandleAnySymbolLanding
            // counts and that the free spins cheat lands.
            _symbols_Game[0].SetWildBehavior(true, false);
            _symbols_Game[10].SetWildBehavior(false, false);
            _symbols_Game[10].SetIsBonusSymbol(true);
        }

        protected override void InitReelSets()
        {
            base.InitReelSets();

            int i = 0;
            CreatePaylineRenderer();
            // Both reel sets use the same symbol list but their own reel probabilities from the
            // math model.
            for (; i < 2; i++)
            {
                InitReelSet(i, m_iBetPerLine, _symbols_Game, null, null, (mathModel as TetrisSuperJackpotsMathModel).GetReelProbsForSet(i));
            }
        }

        protected override void InitReelSet(int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
        {
            base.InitReelSet(reelSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);

            int j;
            TetrisSuperJackpotsReelSet reelSet = new TetrisSuperJackpotsReelSet();
            // Five reels; SetIsAnywayPayGame below makes wins pay any way, without fixed lines.
            reelSet.SetNumberOfReels(5); //All Ways
            // Each reel landing goes to HandleReelLandedEvent, which stops the next reel. This is
            // how reels stop one at a time.
            reelSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
            reelSet.SetReelSetID(reelSetID);
            reelSet.SetBetPerLine(betPerLine);
            reelSet.SetPaylinesBetCount(m_iPaylinesBetCount);
            reelSet.SetShouldStopAnimationsWhenCyclingPaylines(true);
            reelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
            reelSet.AttachPaylineRenderer(paylineRenderer as HydraPaylineRenderer);

            for (j = 0; j < 5; j++)
            {
                TetrisSuperJackpotsSlotReel reel = new TetrisSuperJackpotsSlotReel(
                    j,
                    symbols,
                    reelProbs[j],
                    3,
                    7,
                    _assetMap_Game.Coords.GetRect(TetrisSuperJackpotsSlotEnums.COORDS_ExtendedReelRects[j]),
                    _assetMap_Game.Coords.GetRect(TetrisSuperJackpotsSlotEnums.COORDS_StandardReelRects[j]));

                reel.SetReelStopSound(_assetMap_Game.samples_ReelStops[j]);
                reel.SetBounceEnabled(true);
                // Each reel has its own stop sound from samples_ReelStops.
                reel.SetBounceHeight(0.048611112f, 0f, 0f);
                reel.SetDoesReelWindUpBeforeSpinning(false);
                reel.SetStandardNorvaTixSpeed(0.0025499999f);

                reelSet.Add(reel);
            }
            reelSet.SetIsAnywayPayGame(true, false, false);

            reelSet.SetMathModel(mathModel as HydraPhantomMathModel);
            // Payouts are evaluated on the client reel set rather than in the math model. That
            // lets SetSlotToPayout change symbols covered by pieces just before evaluation.
            reelSet.EvaluatePayoutsInMathModel = false;
            reelSet.Init();
            pListReelSets.Add(reelSet);
        }

        public override float GetPaylineCycleInterval()
        {
            // Instaspins cycle paylines almost at once; otherwise the payline renderer's interval
            // is used.
            return bInstaSpinsEnabled ? 5f : (paylineRenderer as TetrisSuperJackpotsPaylineRenderer).GetPaylineCycleInterval();
        }

        protected override void InitCheatWindow() 
        {
            base.InitCheatWindow();
            pCheatWindow.AddCustomCheat("Set Free Spins to 1", CheatRemoveFreeSpins, true);
            pCheatWindow.AddCustomCheat("Tetrimino Symbol : None", CheatTetriminoSymbol, false);
            pCheatWindow.AddCustomCheat("Big Win", CheatBigWin, true);
            pCheatWindow.AddCustomCheat("Huge Win", CheatHugeWin, true);

            pCheatWindow.AddPickemCheatWindow();
            int i, max = _iCheatPerButtonOffset;
            for (i = 0; i < max; i++)
            {
                // Builds labels of 20 patterns each, capped at 391: button 0 reads "Patterns 0 -
                // 19" and button 19 reads "Patterns 380 - 391", since 399 is capped.
                int iPickemOffset = ((i + 1) * _iCheatPerButtonOffset) - 1;
                if (iPickemOffset > 391)
                {
                    iPickemOffset = 391;
                }
                pCheatWindow.AddPickemCheatButton("Patterns " + (i * _iCheatPerButtonOffset).ToString() + " - " + iPickemOffset.ToString(), CheatTetriminoPattern);
            }
            GenerateFreeSpinsCheatingTrigger();
        }

        private void GenerateFreeSpinsCheatingTrigger() 
        {
            int[][][] iArrayForFreeSpinCheater = new int[1][][];
            iArrayForFreeSpinCheater[0] = new int[5][];
            HydraReelSet obj = pListReelSets.At(0);

            for (int i = 0; i < 5; i++) 
            {
	            // Each base reel gets a stop that lands bonus symbol 10 in the position given by
	            // 7, enough bonus symbols to reach the three-symbol trigger.
	            iArrayForFreeSpinCheater[0][i] = new int[] {obj.GetReel(i).GetRandomReelStopForDesiredLandingSymbolInPosition(10, 7)};
            }
            pCheatWindow.ActivateFreeSpinCheat(iArrayForFreeSpinCheater);
        }

        void CheatTetriminoPattern(ButtonEvent e)
        {
            int iButtonID = e.eventID;
            int iPattern = iButtonID * _iCheatPerButtonOffset + _iCheatTetriminoPattern;
            // Repeated presses step through a button's 20 patterns. A different button, a pattern
            // past 391, or a 21st press starts again at that button's first pattern. E.g. button 2
            // pressed twice forces 40 then 41.
            if (iPattern > 391 || _iCheatTetriminoPattern >= _iCheatPerButtonOffset || iButtonID != _iCheatCurrentPatternID)
            {
                _iCheatCurrentPatternID = iButtonID;
                _iCheatTetriminoPattern = 0;
                iPattern = _iCheatCurrentPatternID * _iCheatPerButtonOffset;
            }

            pCheatWindow.RemovePickemPickedText();
            pCheatWindow.AddPickemPickedText("Current Pattern : " + iPattern.ToString());

            (mathModel as TetrisSuperJackpotsMathModel).iCheatTetrominoScreenID = iPattern;
            _iCheatTetriminoPattern++;
        }

        void CheatAllTetriminoPatterns(ButtonEvent e)
        {
            // Toggling restarts the pattern counter from 0. PreSpinCleanUp then forces patterns 1,
            // 2, 3 and so on, one per spin.
            _bCheatLandAllTetriminos = !_bCheatLandAllTetriminos;
            _iCheatTetriminoPattern = 0;

            pCheatWindow.SetCheatTextColor(_iCheatLandAllTetriminosButtonIndex, _bCheatLandAllTetriminos);
        }

        void CheatTetriminoSymbol(ButtonEvent e)
        {
            // Cycles 0 to 5 and wraps back to 0, which means no forced symbol.
            if (++_iCheatTetriminoSymbol > 5)
            {
                _iCheatTetriminoSymbol = 0;
            }
            // The cheat window's button IDs are one higher than the cheat text index, hence
            // eventID - 1.
            pCheatWindow.SetCheatText(e.eventID - 1, "Tetrimino Symbol : " + (_iCheatTetriminoSymbol == 0 ? "None" : _iCheatTetriminoSymbol.ToString()));
        }

        void CheatRemoveFreeSpins(ButtonEvent e)
        {
            if (m_bDoingFreeSpins)
            {
                // Only works in free games; setting the counter to 1 ends the mode early.
                m_iNumberOfFreeSpins = 1;
            }
        }

        protected void CheatNext(ButtonEvent e)
        {
            pCheatWindow.AdvanceActiveWindow(1);
        }

        private void CheatDoNothingHide(ButtonEvent e) { }

        void CheatBigWin(ButtonEvent e)
        {
            HydraReelSet obj = pListReelSets.At(0);

            // Forces stops on the base set only. Each call keeps the other reels at their current
            // positions, so the five calls together set all five reels.
            CheatIndividualReel(obj, 128, 0); //Reel 1
            CheatIndividualReel(obj, 20, 1); //Reel 2
            CheatIndividualReel(obj, 149, 2); //Reel 3
            CheatIndividualReel(obj, 135, 3); //Reel 4
            CheatIndividualReel(obj, 74, 4); //Reel 5
        }

        void CheatHugeWin(ButtonEvent e)
        {
            HydraReelSet obj = pListReelSets.At(0);

            CheatIndividualReel(obj, 138, 0);
            CheatIndividualReel(obj, 57, 1);
            CheatIndividualReel(obj, 14, 2);
            CheatIndividualReel(obj, 10, 3);
            CheatIndividualReel(obj, 82, 4);
        }

        void CheatMinorJackpot(ButtonEvent e)
        {
            _bCheatJackpot[0] = !_bCheatJackpot[0];
            pCheatWindow.SetCheatTextColor(e.eventID - 1, _bCheatJackpot[0]);
        }
        void CheatMajorJackpot(ButtonEvent e)
        {
            _bCheatJackpot[1] = !_bCheatJackpot[1];
            pCheatWindow.SetCheatTextColor(e.eventID - 1, _bCheatJackpot[1]);
        }

        void CheatIndividualReel(HydraReelSet pSet, int iReelStripIndex, int iReel)
        {
            if (pSet.GetIsActive())
            {
                for (int i = 0; i < pSet.GetNumberOfReels(); i++)
                {
                    // Only reel iReel moves to the given strip index; the rest are set again to
                    // their current positions and marked as cheated too.
                    int iReelStop = (iReel == i) ? iReelStripIndex : pSet.GetReel(i).GetReelPosition();
                    pSet.GetReel(i).SetReelPosition(iReelStop);
                    pSet.CheatReel(i, iReelStop);
                }
                pSet.SetReelsToCheat();
            }
        }

        /// <summary>
        /// Returns the fade length, so callers can start the next animation after the swap ends.
        /// </summary>
        private float SwapLogo(bool bForceSwapToProgressives = false)
        {
            float tTime = Time;

            // The forced path always shows the jackpot panel, over a shorter fade of 150, whatever
            // is on screen now.
            if (bForceSwapToProgressives)
            {
                _sprite_TitleLogo.QueueFadeFromCurrent(tTime, 0f, 150f);
                _sprite_TitleLogo.QueueStopAnimation(tTime);
                _sprite_Jackpot_BKG.QueueFadeFromCurrent(tTime, 1f, 150f);
                _sprite_Jackpot.QueueFadeFromCurrent(tTime, 1f, 150f);
                _spriteFont_JackpotMinor.QueueFadeFromCurrent(tTime, 1f, 150f);
                _spriteFont_JackpotMajor.QueueFadeFromCurrent(tTime, 1f, 150f);
                return 150f;
            }

            // A jackpot panel that is not fully visible is taken to mean the logo is showing, so
            // the swap goes to the panel; otherwise it goes back to the logo and restarts the logo
            // animation.
            if (_sprite_Jackpot_BKG.GetFadeLevel() < 1f)
            {
                _sprite_TitleLogo.QueueFadeFromCurrent(tTime, 0f, 250f);
                _sprite_TitleLogo.QueueStopAnimation(tTime);
                _sprite_Jackpot_BKG.QueueFadeFromCurrent(tTime, 1f, 250f);
                _sprite_Jackpot.QueueFadeFromCurrent(tTime, 1f, 250f);
                _spriteFont_JackpotMinor.QueueFadeFromCurrent(tTime, 1f, 250f);
                _spriteFont_JackpotMajor.QueueFadeFromCurrent(tTime, 1f, 250f);
                return 250f;
            }
            else
            {
                _sprite_TitleLogo.QueueFadeFromCurrent(tTime, 1f, 250f);
                _sprite_TitleLogo.StartAnimation();
                _sprite_Jackpot_BKG.QueueFadeFromCurrent(tTime, 0f, 250f);
                _sprite_Jackpot.QueueFadeFromCurrent(tTime, 0f, 250f);
                _spriteFont_JackpotMinor.QueueFadeFromCurrent(tTime, 0f, 250f);
                _spriteFont_JackpotMajor.QueueFadeFromCurrent(tTime, 0f, 250f);
                return 250f;
            }
        }

        private void SwitchReelSets(bool bIsMainSet = true)
        {
            (paylineRenderer as TetrisSuperJackpotsPaylineRenderer).Reset();

            // The win exclamation sample, the logo, the jackpot art and the free spin counters
            // switch with the mode.
            if (bIsMainSet)
            {
                pSlotCelebrationManager.SetWinExclamationSample(_assetMap_Game.sample_BigWin_BG, 1);
                pSlotCelebrationManager.SetWinExclamationSample(_assetMap_Game.sample_BigWin_BG, 2);

                _sprite_TitleLogo.SetVisible(true);
                _sprite_Jackpot.SetVisible(true);
                _sprite_Jackpot_BKG.SetVisible(true);
                _sprite_JackpotWinner.SetVisible(true);
                _spriteFont_JackpotMinor.SetVisible(true);
                _spriteFont_JackpotMajor.SetVisible(true);

                _spriteFont_FreeSpinsRemaining.SetVisible(false);
                _spriteFont_FreeSpinsTotal.SetVisible(false);
                _sprite_FG_BKG.SetVisible(false);

                // Resets the list that was active before the switch, then points at the base list.
                ResetTetriminos();
                _tetriminos_Active = _tetriminos_Base;
            }
            else
            {
                pSlotCelebrationManager.SetWinExclamationSample(_assetMap_Game.sample_BigWin_FG, 1);
                pSlotCelebrationManager.SetWinExclamationSample(_assetMap_Game.sample_BigWin_FG, 2);

                _sprite_TitleLogo.SetVisible(false);
                _sprite_Jackpot.SetVisible(false);
                _sprite_Jackpot_BKG.SetVisible(false);
                _sprite_JackpotWinner.SetVisible(false);
                _spriteFont_JackpotMinor.SetVisible(false);
                _spriteFont_JackpotMajor.SetVisible(false);

                _spriteFont_FreeSpinsRemaining.SetVisible(true);
                _spriteFont_FreeSpinsTotal.SetVisible(true);
                _sprite_FG_BKG.SetVisible(true);

                _spriteFont_FreeSpinsRemaining.SetText("0");

                // Free games write pieces from slot 0 of their own list, and the reset runs on the
                // free-game list after the switch.
                _iCurrentTetriminos = 0;
                _tetriminos_Active = _tetriminos_FreeGames;

                ResetTetriminos();
            }

            // Only one reel set is active, visible and sending line info at a time.
            pListReelSets[0].SetIsActive(bIsMainSet);
            pListReelSets[0].SetIsVisible(bIsMainSet);
            pListReelSets[0].SetDoBroadcastLineInfo(bIsMainSet);
            pListReelSets[1].SetIsActive(!bIsMainSet);
            pListReelSets[1].SetIsVisible(!bIsMainSet);
            pListReelSets[1].SetDoBroadcastLineInfo(!bIsMainSet);

            // Rebuilds borders for any pieces already placed in the list that has just become
            // active.
            BuildReelFrameBorders();
        }

        private void BuildReelFrameBorders()
        {
            ResetReelFrameBorder();
            TetrisSuperJackpotsFixedTetromino anim1 = null;
            TetrisSuperJackpotsFixedTetromino anim2 = null;

            // Gathers the four symbols of each placed piece into _symbolPositions_Active for
            // SetSlotToPayout. The first placed piece also decides _iTetriminoSymbol.
            _symbolPositions_Active.Clear();

            for (int i = 0; i < _tetriminos_Active.Count; i++)
            {
                if (_tetriminos_Active[i].IsValidPosition())
                {
                    for (int j = 0; j < 4; j++)
                    {
                        _symbolPositions_Active.Add(_tetriminos_Active[i].symbols_Tetrimino[j]);
                    }
                    if (anim1 == null)
                    {
                        anim1 = _tetriminos_Active[i];
                        _iTetriminoSymbol = anim1.iSymbolType;
                    }
                    else
                    {
                        anim2 = _tetriminos_Active[i];
                        // Stops after the second placed piece, so borders and positions cover at
                        // most two pieces, eight symbols.
                        break;
                    }
                }
            }

            // Instaspins skip border animation but still fill the symbol positions used for
            // payout.
            if (anim1 != null && !bInstaSpinsEnabled)
            {
                anim1.BuildReelFrameBorders(Time, _sprite_ReelFrameTetriminoBorder, _symbolPositions_Active);
                if (anim2 != null)
                {
                    anim2.BuildReelFrameBorders(Time, _sprite_ReelFrameTetriminoBorder, _symbolPositions_Active);
                }
            }
        }

        private void ResetReelFrameBorder()
        {
            for (int i = 0; i < 5; i++)
            {
                // Entry j of LAYERS_Bkg_ReelFrame lists the layers to enable on border sprite j,
                // so that table must have no more entries than the two sprites per reel.
                for (int j = 0; j < TetrisSuperJackpotsSlotEnums.LAYERS_Bkg_ReelFrame.Length; j++)
                {
                    for (int k = 0; k < TetrisSuperJackpotsSlotEnums.LAYERS_Bkg_ReelFrame[j].Length; k++)
                    {
                        _sprite_ReelFrameTetriminoBorder[i][j].GetAEComp().SetLayerDisabled(TetrisSuperJackpotsSlotEnums.LAYERS_Bkg_ReelFrame[j][k], false);
                    }
                }
            }
        }

        // bonus rounds
        protected override void AddPrePayBonusRoundsToQueue(
            PhantomArrayList<BonusInformation> theQueue)
        {
            base.AddPrePayBonusRoundsToQueue(theQueue);
            // Three counted bonus symbols trigger free games. The award of twice the total bet is
            // counted up now and added again to the free spin total in
            // AddFreeSpinWinInfoToRelevantPaylineList.
            if (m_nBonusTriggerSoundsPlayed >= 3)
            {
                iFreeSpinWinOffset = GetTotalBetAmount(true) * 2;
                pSlotCelebrationManager.DoPrePayCountup(iFreeSpinWinOffset, 1f, Time);
                pSlotCelebrationManager.AwardRemainingCredits();

                AddFreeSpinsBonusToQueue(theQueue);
            }
            // Jackpots are only paid in the base game, where SpinActiveReels sets the flags.
            if (!m_bDoingFreeSpins && (_bDidJackpotHit[0] || _bDidJackpotHit[1]))
            {
                AddJackpotBonusToQueue(theQueue);
            }
        }

        private void AddFreeSpinsBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            // Three entries are queued in order: transition in (ID 1), the free spins themselves
            // (ID 0), then transition out (ID 2).
            AddTransitionInToQueue(theQueue);

            BonusInformation freespinBonusInfo = new BonusInformation();
            freespinBonusInfo.bHideHUDItems = false;
            freespinBonusInfo.bNeedsToShowPaylineInfo = true;
            freespinBonusInfo.bNeedToShowTriggeredText = true;
            freespinBonusInfo.eTaskType = BonusRoundTasks.FREE_SPINS;
            freespinBonusInfo.fTimeToShowTriggered = bInstaSpinsEnabled ? 0f : 1250f;
            freespinBonusInfo.fTimeToTransitionOutOf = 0f;
            freespinBonusInfo.m_bUsePayoutTaskQueue = true;
            freespinBonusInfo.line.winningLineType = WinningLineTypes.BONUS;
            freespinBonusInfo.line.iReelSet = 0;

            freespinBonusInfo.iUniqueID = 0;
            freespinBonusInfo.iFreeSpinCount = 10;

            // Passing 10 makes AddWinningLinesForBonus collect every bonus symbol on screen.
            AddWinningLinesForBonus(freespinBonusInfo, GetReelSet(0), 10);
            AddBonusToQueue(freespinBonusInfo, theQueue);

            AddTransitionOutToQueue(theQueue);
        }

        private void AddTransitionInToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation bonusInfo = new BonusInformation();
            bonusInfo.bHideHUDItems = false;
            bonusInfo.bNeedsToShowPaylineInfo = true;
            bonusInfo.bNeedToShowTriggeredText = true;
            bonusInfo.eTaskType = BonusRoundTasks.BONUS;
            // The intro waits for 75 percent of the alarm sample, or 5 with instaspins.
            bonusInfo.fTimeToShowTriggered = bInstaSpinsEnabled ? 5f : _assetMap_Game.sample_FG_AlarmTrigger.GetAssetDuration() * 0.75f;
            bonusInfo.m_bUsePayoutTaskQueue = true;
            bonusInfo.line.winningLineType = WinningLineTypes.BONUS;
            bonusInfo.iUniqueID = 1;
            AddBonusToQueue(bonusInfo, theQueue);
        }

        private void AddTransitionOutToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation bonusInfo = new BonusInformation();
            bonusInfo.bHideHUDItems = false;
            bonusInfo.bNeedsToShowPaylineInfo = true;
            bonusInfo.bNeedToShowTriggeredText = true;
            bonusInfo.eTaskType = BonusRoundTasks.BONUS;
            bonusInfo.fTimeToShowTriggered = 0f;
            bonusInfo.fTimeToTransitionOutOf = 0f;
            bonusInfo.m_bUsePayoutTaskQueue = true;
            bonusInfo.line.winningLineType = WinningLineTypes.BONUS;
            bonusInfo.iUniqueID = 2;
            AddBonusToQueue(bonusInfo, theQueue);
        }

        private void AddJackpotBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation bonusInfo = new BonusInformation();
            bonusInfo.bHideHUDItems = false;
            bonusInfo.bNeedsToShowPaylineInfo = true;
            bonusInfo.bNeedToShowTriggeredText = true;
            bonusInfo.eTaskType = BonusRoundTasks.BONUS;
            bonusInfo.fTimeToShowTriggered = 0f;
            bonusInfo.fTimeToTransitionOutOf = 0f;
            bonusInfo.m_bUsePayoutTaskQueue = true;
            bonusInfo.line.winningLineType = WinningLineTypes.BONUS;
            bonusInfo.iUniqueID = 3;

            // The jackpot line is added to the reel set while the bonus is queued, so it joins the
            // spin's winning lines.
            AddJackpotWinningLine();
            AddBonusToQueue(bonusInfo, theQueue);
        }

        private void AddJackpotWinningLine()
        {
            WinningLineInfo jackpotLine = new WinningLineInfo();
            jackpotLine.winningLineType = WinningLineTypes.BONUS;
            long jackpotWin = 0;
            int[] jackpotValues = (mathModel as TetrisSuperJackpotsMathModel).GetJackpotValues();

            jackpotLine.text = "Jackpot Pays: ";

            // Values add up when both hit, e.g. minor 100 and major 500 at a bet per line of 10
            // gives (100 + 500) * 10 = 6000, and the label becomes plural.
            if (_bDidJackpotHit[0])
            {
                jackpotWin += jackpotValues[0];
            }

            if (_bDidJackpotHit[1])
            {
                if (jackpotWin != 0)
                {
                    jackpotLine.text = "Jackpots Pay: ";
                }
                jackpotWin += jackpotValues[1];
            }

            jackpotLine.creditsWon = jackpotWin * m_iBetPerLine;

            if (bInstaSpinsEnabled)
            {
                // Instaspins never run InitJackpotBonus's animation, so the bonus ended event with
                // ID 3 is sent here.
                SlotEventDispatcher.Broadcast(new SlotEventBonusEnded(jackpotLine.creditsWon, m_eCurrentDenomination, bDreamWorld, m_bDoingFreeSpins, 3));
            }

            string pJackpot = GetFormattedMoneyString(jackpotLine.creditsWon, m_iBetPerLine);
            _spriteFont_Winner.SetText(pJackpot);
            jackpotLine.text = jackpotLine.text + pJackpot;
            GetActiveReelSet().AddWinningLine(jackpotLine);
        }

        private void InitTransitionInBonus()
        {
            float fDuration = _assetMap_Game.sample_FG_TransIn.GetSampleLength();
            // For example, a sample length of 4000 re-enables the blocks layer at 600 and calls
            // HandleWaitForUser at 3000.
            float fDelay = fDuration * 0.15f;
            if (!bInstaSpinsEnabled)
            {
                _sprite_SoundHandler.QueuePlaySound(Time, _assetMap_Game.sample_FG_TransIn);

                _sprite_TransitionInExit.SetFadeLevel(0f);
                _sprite_TransitionInButtonIdle.SetFadeLevel(0f);
                _sprite_TransitionInButtonExit.SetFadeLevel(0f);

                _sprite_TransitionInEnter.SetFadeLevel(1f);
                _sprite_TransitionInEnter.StartAnimation();
                _sprite_TransitionInEnterBlocks.SetFadeLevel(1f);
                _sprite_TransitionInEnterBlocks.StartAnimation();
                _sprite_TransitionInEnterBlocks.QueueDisableAECompLayer(Time + fDelay, 0, false);

                _sprite_TransitionInFreeGames.SetFadeLevel(1f);
                _sprite_TransitionInFreeGames.StartAnimation();

                HydraTime.StartTimer(fDuration * 0.75f, false, -1, HandleWaitForUser);
            }
            else
            {
                // Instaspins skip the animation and go straight to the wait step, which in turn
                // ends the transition at once.
                HandleWaitForUser();
            }
            
        }

        private void UpdateTransitionInBonus()
        {
            _sprite_TransitionInButtonEnter.Update();
            _sprite_TransitionInButtonIdle.Update();
            _sprite_TransitionInFreeGames.Update();
        }

        private void EndTransitionInBonus(ButtonEvent e = null)
        {
            float tTime = Time;
            float fSwitchTime = 250f;
            float fFade = 250f;

            // Disabled first so a second tap cannot run the exit again.
            _button_FreeSpins.SetEnabled(false);
            _sprite_SoundHandler.ClearActionsQueue();

            // The exit and exit blocks fade out halfway through the exit animation.
            float fExitDuration = _sprite_TransitionInExit.GetAEComp().GetAnimationDuration() * 0.5f;

            if (!bInstaSpinsEnabled)
            {
                _sprite_SoundHandler.QueueStopSound(tTime, _assetMap_Game.sample_FG_WaitLoop);
                _sprite_SoundHandler.QueuePlaySound(tTime, _assetMap_Game.sample_FG_TouchToStart);
                _sprite_TransitionInEnter.QueueFadeFromCurrent(tTime + fSwitchTime, 0f, fFade);
                _sprite_TransitionInEnterBlocks.QueueFade(tTime + fSwitchTime, 0f, fFade);
                _sprite_TransitionInEnterBlocks.QueueDisableAECompLayer(tTime + fSwitchTime, 0, true);

                _sprite_TransitionInButtonIdle.QueueFadeFromCurrent(tTime, 0f, fFade);
                _sprite_TransitionInButtonExit.SetFadeLevel(1f);
                _sprite_TransitionInButtonExit.StartAnimation();

                _sprite_TransitionInExit.SetFadeLevel(1f);
                _sprite_TransitionInExit.StartAnimation();
                _sprite_TransitionInExit.QueueFadeFromCurrent(tTime + fExitDuration, 0f, fFade);
                _sprite_TransitionInExitBlocks.SetFadeLevel(1f);
                _sprite_TransitionInExitBlocks.StartAnimation();
                _sprite_TransitionInExitBlocks.QueueFadeFromCurrent(tTime + fExitDuration, 0f, fFade);
                _sprite_TransitionInExitBlocks.QueueDisableAECompLayer(tTime + fSwitchTime, 0, true);

                (pSlotCelebrationManager as TetrisSuperJackpotsCelebrations).StartFreeSpinMusicWithDelay(_assetMap_Game.sample_FG_TouchToStart.GetSampleLength());
            }
            // Advances to the next queued bonus, the free spins, at once, while the exit animation
            // keeps playing over the reels.
            CheckPayoutStatus();
        }

        private void EndBonusAnimations()
        {
            float fadeTime = 250f;
            _bDidTriggerBonus = false;

            // Clears all three bonus hit slots, so UpdateGame stops moving their sprites, and
            // stops the trigger logo loops.
            for (int i = 0; i < _sprites_BonusHit.Length; i++)
            {
                _symbols_Bonuses[i] = null;
                if (!bInstaSpinsEnabled)
                {
                    _sprites_BonusHit[i].QueueFadeFromCurrent(Time, 0f, fadeTime);
                    _sprites_ComboHit[i].QueueFadeFromCurrent(Time, 0f, fadeTime);
                    _sprites_ComboHit[i].QueueVisible(Time + fadeTime, false);
                }
                _aeComps_BonusTrigger[i].StopAnimating();
            }
        }

        private void InitTransitionOutBonus()
        {
            if (!bInstaSpinsEnabled)
            {
                pSlotCelebrationManager.StopFreeSpinMusic(500f);
                // Plays the tally animation with the screen dimmed to 0.85. UpdateBonus case 2
                // then runs the count and the ending.
                PlayWinnerAnimation(Time, _sprite_Tally, _spriteFont_Tally, _assetMap_Game.sample_FG_TransOut, null, 0.85f);
            }
        }

        private void InitJackpotBonus()
        {
            // The jackpot animation starts once the forced swap to the jackpot panel has finished.
            float tTime = Time + SwapLogo(true);

            if (!bInstaSpinsEnabled)
            {
                if (_bDidJackpotHit[0] || _bDidJackpotHit[1])
                {
                    if (_bDidJackpotHit[0])
                    {
                        _sprites_ProgressiveParticles[0].QueueStartAnimation(tTime);
                    }

                    if (_bDidJackpotHit[1])
                    {
                        _sprites_ProgressiveParticles[1].QueueStartAnimation(tTime);
                    }

                    // Layer 1 is enabled only for a minor hit and layer 0 only for a major hit.
                    _sprite_Jackpot.GetAEComp().SetLayerDisabled(1, !_bDidJackpotHit[0]);
                    _sprite_Jackpot.GetAEComp().SetLayerDisabled(0, !_bDidJackpotHit[1]);
                    _sprite_JackpotWinner.QueueStartAnimation(tTime);
                }
                PlayWinnerAnimation(tTime, _sprite_Winner, _spriteFont_Winner, _assetMap_Game.sample_Jackpot, _assetMap_Game.sample_JackpotBells);
            }
            // Restarts the three-spin logo swap count after a jackpot.
            _iCurrentNorvaTixs = 0;
        }

        private void PlayWinnerAnimation(float fTime, PhantomSprite sprite_Winner, PhantomSprite sprite_Font, PhantomSample sample_Winner, PhantomSample sample_Alarm = null, float fFadeLevel = 0.7f)
        {
            // Frames 0 to 135 form the main winner animation; EndWinnerBonus later plays the
            // outro, frames 136 to 148.
            int iStartFrame = 0;
            int iEndFrame = 135;
            float fFade = 500f;
            float fDecentFade = 175f;

            float fFadeLevelOffset = 0.85f;
            float fLoopPercent = 0.65f;
            float fOffset = sample_Winner.GetSampleLength() * fFadeLevelOffset;

            if (!bInstaSpinsEnabled)
            {
                sprite_Winner.ClearActionsQueue();
                sprite_Font.ClearActionsQueue();
                _sprite_BlackBox.ClearActionsQueue();

                sprite_Winner.GetAEComp().SetStartFrame(iStartFrame);
                sprite_Winner.GetAEComp().SetEndFrame(iEndFrame);
                sprite_Winner.QueueVisible(fTime, true);
                sprite_Winner.QueueStartAnimation(fTime);
                _sprite_Blocks.QueueStartAnimation(fTime + fDecentFade);

                _sprite_BlackBox.QueueFadeFromCurrent(fTime, fFadeLevel, fDecentFade);
                sprite_Font.QueueFadeFromCurrent(fTime + fFade, 1f, fDecentFade);

                if (sample_Alarm != null)
                {
                    _sprite_SoundHandler.QueuePlaySound(fTime, sample_Alarm);
                }
                _sprite_SoundHandler.QueuePlaySound(fTime + fFade, sample_Winner);
                // The dummy action keeps the sound handler busy for 85 percent of the winner
                // sample, e.g. 2550 of 3000. EndWinnerBonus waits for this before playing the
                // outro.
                _sprite_SoundHandler.QueueDummyAction(fTime, fOffset);
            }
            // These are set even with instaspins, so the tally counts from 500 after fTime over 65
            // percent of the sample length.
            _fTallyStart = fTime + fFade;
            _fTallyDuration = sample_Winner.GetSampleLength() * fLoopPercent;
        }

        private bool EndWinnerBonus(float fTime, PhantomSprite sprite_Winner, PhantomSprite sprite_Font)
        {
            // Returns true while the queued winner actions are still running. Once they finish it
            // queues the outro and returns false, which tells UpdateBonus to finish the bonus.
            if (_sprite_SoundHandler.ActionsComplete())
            {
                int iStartFrame = 136;
                int iStopFrame = 148;
                float fFade = 125f;

                sprite_Winner.GetAEComp().SetStartFrame(iStartFrame);
                sprite_Winner.GetAEComp().SetEndFrame(iStopFrame);

                if (!bInstaSpinsEnabled)
                {
                    sprite_Winner.QueueStartAnimation(fTime);
                    sprite_Font.QueueFadeFromCurrent(fTime, 0f, fFade);
                    _sprite_BlackBox.QueueFadeFromCurrent(fTime, 0f, fFade);
                    sprite_Winner.QueueVisible(fTime + sprite_Winner.GetAEComp().GetAnimationDuration(), false);
                }
                return false;
            }
            return true;
        }

        private void UpdateTransitionOutBonus(float fTime)
        {
            // Before _fTallyStart the percent is negative, so the scaled win is negative and the
            // text stays unchanged. From a percent of 1 on the full amount shows; e.g. a win of
            // 1000 at 0.5 shows 500.
            float fPercent = (fTime - _fTallyStart) / _fTallyDuration;
            long iCurrentWin = m_i64FreeSpinWinAmount;

            if (fPercent < 1f)
            {
                iCurrentWin = (long)(iCurrentWin * fPercent);
            }

            if (iCurrentWin >= 0)
            {
                _spriteFont_Tally.SetText(GetFormattedMoneyString(iCurrentWin, m_iBetPerLine, true));
            }
        }

        private void EndProgressives()
        {
            // Both particle effects and both winner layers are stopped whichever jackpot hit.
            if (_bDidJackpotHit[0] || _bDidJackpotHit[1])
            {
                _sprites_ProgressiveParticles[0].StopAnimation();
                _sprites_ProgressiveParticles[1].StopAnimation();
                _sprite_JackpotWinner.StopAnimation();
                _sprite_Jackpot.GetAEComp().SetLayerDisabled(1, true);
                _sprite_Jackpot.GetAEComp().SetLayerDisabled(0, true);
            }
        }

        // spin cleanup
        public bool ShouldDoTetriminoBonus(List<TetrisSuperJackpotsFixedTetromino> list_Tetriminos)
        {
            // An empty list means no drop this spin, and the caller runs the normal spin.
            if (list_Tetriminos.Count > 0)
            {
                _bDoingTetriminoBonus = true;
                InitTetriminoBonus(list_Tetriminos);
                
                // With instaspins the drop animation is skipped: pieces are placed and reel 0 is
                // stopped straight away by EndTetrimino.
                if (bInstaSpinsEnabled)
                {
                    pListReelSets[0].m_bInstaSpinsEnabled = bInstaSpinsEnabled;
                    pListReelSets[1].m_bInstaSpinsEnabled = bInstaSpinsEnabled;
                    EndTetrimino();
                }

                // Reels start spinning under the dropping pieces; reel 0 is only stopped when
                // EndTetrimino runs.
                GetActiveReelSet().SpinAllReels(-1f, mathModel);
                return true;
            }
            return false;
        }

        public void InitTetriminoBonus(List<TetrisSuperJackpotsFixedTetromino> list_Tetriminos)
        {
            float tTime = Time;
            int i, j = 0;
            // Pieces go into the active list starting at the mode's ring position, so new pieces
            // overwrite the oldest slots.
            int iOffset = m_bDoingFreeSpins ? _iCurrentTetriminos : _iBaseTetriminos;

            // The cheat symbol is passed only when cheats are on and one is chosen; -1 leaves the
            // choice to the math model.
            _iTetriminoSymbol = (mathModel as TetrisSuperJackpotsMathModel).GetTetrominoSymbolReplacement(PhantomGame.CONFIG_IsCheatingEnabled && _iCheatTetriminoSymbol > 0 ? _iCheatTetriminoSymbol : -1);
            _bIsAnticipating = true;

            // A do-while, so it relies on the caller passing a list with at least one piece, as
            // ShouldDoTetriminoBonus checks.
            do
            {
                TetrisSuperJackpotsFixedTetromino tet = list_Tetriminos[j];
                _tetriminos_Active[iOffset].iAnchorPoint = tet.iAnchorPoint;
                _tetriminos_Active[iOffset].iType = tet.iType;
                _tetriminos_Active[iOffset].iSymbolType = _iTetriminoSymbol;
                _tetriminos_Active[iOffset].Init(_assetMap_Game);
                if (!bInstaSpinsEnabled)
                {
                    for (i = 0; i < 4; i++)
                    {
                        // Each piece symbol is added to the anticipation list of its own reel, so
                        // the landing logic treats it as a matching symbol on that reel.
                        _symbols_Anticipations[_tetriminos_Active[iOffset].symbols_Tetrimino[i].SymbolPosition.reel].Add(_tetriminos_Active[iOffset].symbols_Tetrimino[i]);
                    }
                    // Each piece starts its drop when the previous piece's animation ends, since
                    // StartAnimation returns the time to add.
                    tTime += _tetriminos_Active[iOffset].StartAnimation(tTime, m_bDoingFreeSpins ? _assetMap_Game.sample_FG_BlockDrop : _assetMap_Game.sample_BG_BlockDrop);
                }

                iOffset = m_bDoingFreeSpins ? ++_iCurrentTetriminos : ++_iBaseTetriminos;
                // Marks the math model's piece as used once it has been copied into a slot.
                tet.iAnchorPoint = -1;
                tet.iType = -1;

                // Wraps the ring position, e.g. four slots with position 3 and two pieces write
                // slots 3 and 0 and leave the position at 1.
                if (iOffset >= _tetriminos_Active.Count)
                {
                    iOffset = m_bDoingFreeSpins ? _iCurrentTetriminos = 0 : _iBaseTetriminos = 0;
                }
            } while (++j < list_Tetriminos.Count);
        }

        // core
        public override void InitBonus()
        {
            base.InitBonus();

            // IDs match the unique IDs set when queuing: 1 transition in, 2 transition out, 3
            // jackpot. The free spins entry (ID 0) needs no extra setup here.
            switch (GetCurrentBonusID())
            {
                case 1:
                    {
                        InitTransitionInBonus();
                        break;
                    }
                case 2:
                    {
                        InitTransitionOutBonus();
                        break;
                    }
                case 3:
                    {
                        InitJackpotBonus();
                        break;
                    }
            }
        }

        public override void UpdateBonus()
        {
            base.UpdateBonus();

            switch (GetCurrentBonusID())
            {
                case 1:
                    {
                        UpdateTransitionInBonus();
                        break;
                    }
                case 2:
                    {
                        // Counts the tally while the winner actions run. When they finish, the
                        // shown win is reset and the queue moves on.
                        if (EndWinnerBonus(Time, _sprite_Tally, _spriteFont_Tally))
                        {
                            UpdateTransitionOutBonus(Time);
                        }
                        else
                        {
                            pSlotCelebrationManager.ResetWinAmount();
                            CheckPayoutStatus();
                        }
                        break;
                    }
                case 3:
                    {
                        if (EndWinnerBonus(Time, _sprite_Winner, _spriteFont_Winner))
                        {
                            break;
                        }
                        else
                        {
                            CheckPayoutStatus();
                            break;
                        }
                    }
                // Covers ID 0 and any other ID; the bonus finishes at once.
                default:
                    {
                        CheckPayoutStatus();
                        break;
                    }
            }
        }

        public override void RenderBonusRound()
        {
            base.RenderBonusRound();
            RenderGameLayers();

            switch (GetCurrentBonusID())
            {
                case 1:
                    {
                        _sprite_TransitionInFreeGames.Draw();
                        _sprite_TransitionInButtonEnter.Draw();
                        _sprite_TransitionInButtonIdle.Draw();
                        break;
                    }
            }
        }

        private void AddWinningLinesForBonus(BonusInformation bonusInfo, HydraReelSet reelSet, int iSymbolType)
        {
            PhantomArrayList<HydraSymbol> winningSymbols = new PhantomArrayList<HydraSymbol>();
            HydraSymbol symbol = null;

            WinningLineInfo theLine = bonusInfo.line;
            int iWinningSymbolCount = 0;

            for (int j = 0; j < reelSet.GetNumberOfReels(); j++)
            {
                iWinningSymbolCount = 0;
                HydraSlotReel reel = reelSet.GetReel(j);

                for (int k = (int)reel.FirstRenderedRow; k < reel.LastRenderedRow; k++)
                {
                    // Uses GetReelSetSymbol, so a symbol covered by a placed piece counts as the
                    // piece symbol and not the reel image under it.
                    symbol = GetReelSetSymbol(j, k);

                    // Symbol type 10 collects every bonus symbol. Any other type collects that
                    // symbol or wilds and also counts them in iWinningSymbolCount.
                    if (iSymbolType == 10)
                    {
                        if (symbol.IsBonusSymbol())
                        {
                            theLine.AddSymbolOfInterest(j, k);
                            theLine.SetWinningHydraSymbol(symbol);
                            winningSymbols.Add(symbol);
                        }
                    }
                    else
                    {
                        if (iSymbolType == symbol.GetIndex() || symbol.SymbolIsWild())
                        {
                            iWinningSymbolCount++;
                            theLine.AddSymbolOfInterest(j, k);
                            theLine.SetWinningHydraSymbol(symbol);
                            winningSymbols.Add(symbol);
                        }
                    }
                }
            }
            theLine.winningSymbolCount = winningSymbols.Size();
            theLine.SetSymbolsInPayline(winningSymbols);
            theLine.iReelSet = reelSet.GetReelSetID();
            // The bonus line is worth twice the total bet, the same amount
            // AddPrePayBonusRoundsToQueue uses.
            theLine.creditsWon = GetTotalBetAmount(true) * 2;
            reelSet.AddWinningLine(theLine);
        }

        protected override void SetTriggeredBonusSymbolsToAnimate(WinningLineInfo line)
        {
            if (line == null)
            {
                return;
            }

            // Only the reel set that is sending line info animates and sounds its trigger symbols,
            // and instaspins skip both.
            if (!bInstaSpinsEnabled && pListReelSets[line.iReelSet].bBroadcastLineInfo)
            {
                pListReelSets[line.iReelSet].SetTriggeredBonusSymbolsToAnimate(line);
                PlayTriggeredFeatureSound(line.GetWinningSymbol());
            }
        }

        /// <summary>
        /// Left empty; the free games intro is driven by the transition-in bonus instead.
        /// </summary>
        public override void InitFreeSpinsTriggered() { }

        public override void UpdateTransitionOutOfFreeSpinMode()
        {
            float fDuration = GetTransitionOutOfFreeSpinModeDuration();
            if (bInstaSpinsEnabled)
            {
                fDuration = 5f;
            }
            // After the transition time (5 with instaspins) the mode ends; CalibrateNormalSpins
            // switches back to the base reel set and art.
            if (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > fDuration)
            {
                m_bDoingFreeSpins = false;
                AdjustFreeSpinStats();
                SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsEnded(m_i64FreeSpinWinAmount, m_eCurrentDenomination, bDreamWorld, m_iLastFreeSpinsID));
                ClearWinningLines();
                CalibrateNormalSpins();
                m_bPaidOutThisSpin = false;
                CheckPayoutStatus();
            }
        }

        public override void CalibrateFreeSpins()
        {
            base.CalibrateFreeSpins();
        }

        public override void CalibrateNormalSpins()
        {
            EndPaylineCycling();
            base.CalibrateNormalSpins();
            SwitchReelSets(true);
        }

        protected override void AddFreeSpinWinInfoToRelevantPaylineList(WinningLineInfo line)
        {
            // Adds the bonus award of twice the total bet to the free spin total.
            m_i64FreeSpinWinAmount += iFreeSpinWinOffset;
            base.AddFreeSpinWinInfoToRelevantPaylineList(line);
        }

        public override void AddSlotEventListeners()
        {
            base.AddSlotEventListeners();
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FINISHED_PAYOUT, HandleFinishedPayout);
        }

        public override void RemoveSlotEventListeners()
        {
            base.RemoveSlotEventListeners();
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FINISHED_PAYOUT, HandleFinishedPayout);
        }

        private void HandleWaitForUser()
        {
            // Clears the bonus symbol animations before the reel sets switch to free games.
            EndBonusAnimations();

            _button_FreeSpins.SetEnabled(true);
            SwitchReelSets(false);
            // The button intro starts one second after this call; the idle loop and wait music
            // start once the intro's length has passed.
            float fx = Time + 1000f;
            float fDuration = _sprite_TransitionInButtonEnter.GetAEComp().GetAnimationDuration();
            if (!bInstaSpinsEnabled)
            {
                _sprite_SoundHandler.QueuePlaySound(fx, _assetMap_Game.sample_FG_ButtonAppear);
                _sprite_SoundHandler.QueuePlaySound(fx + fDuration, _assetMap_Game.sample_FG_WaitLoop, true);
                _sprite_TransitionInButtonEnter.QueueFadeFromCurrent(fx, 1f, 0f);
                _sprite_TransitionInButtonEnter.QueueStartAnimation(fx);

                fx += fDuration;

                _sprite_TransitionInButtonEnter.QueueFadeFromCurrent(fx, 0f, 250f);
                _sprite_TransitionInButtonIdle.QueueFadeFromCurrent(fx, 1f, 0f);
                _sprite_TransitionInButtonIdle.QueueStartAnimation(fx);
            }
            else
            {
                EndTransitionInBonus();
            }
        }

        public override void HandleReelLandedEvent(int iSetID, int iReelID)
        {
            // Reels stop in a chain: each landed reel stops the next after the delay from
            // HandleAnySymbolLanding, and the last reel stops nothing further.
            int num = (int)(iReelID + 1);
            HydraReelSet iSet = GetReelSet(iSetID);

            float fTime = HandleAnySymbolLanding(iSet, iReelID);

            if (num != iSet.GetNumberOfReels())
            {
                iSet.StopReel(num, fTime);
            }
            base.HandleReelLandedEvent(iSetID, iReelID);
        }

        private float HandleAnySymbolLanding(HydraReelSet reelSet, int iReelID)
        {
            bool bIsLastReel = iReelID + 1 >= 5; //Zero-based index
            float nAdditionalWaitTime = 0f;
            // Bonus symbols are only counted in the base game.
            if (!m_bDoingFreeSpins && (reelSet as TetrisSuperJackpotsReelSet).GetNumberOfBonusSymbolsOnReel(iReelID, 10) != 0)
            {
                int iRowID = (reelSet.GetReel(iReelID) as TetrisSuperJackpotsSlotReel).GetSymbolRowOnReel(10);
                HydraSymbol symbol = GetReelSetSymbol(iReelID, iRowID);
                if (symbol != null)
                {
                    symbol.SetIsBonusSymbol(true);
                }
                // A bonus symbol counts only on reel 1 for the first, reel 2 for the second and
                // reel 3 for the third, so a bonus on reel 0 is never counted; bonuses on reels 1,
                // 2 and 3 trigger free games.
                if (m_nBonusTriggerSoundsPlayed + 1 == iReelID && m_nBonusTriggerSoundsPlayed < 3)
                {
                    if (!bInstaSpinsEnabled)
                    {
                        // A non-bonus symbol here shows the combo hit with that symbol's tile map
                        // and the trigger logo for the tetromino symbol.
                        if (symbol.GetIndex() != 10)
                        {
                            _sprite_ComboSymbol.SetAnimatingTileMap(symbol.GetAnimatingTileMap());
                            _aeComps_BonusTrigger[m_nBonusTriggerSoundsPlayed].ReplaceLayerWithPhantomSprite(17, _sprite_ComboSymbol, false);
                            _aeComps_BonusTrigger[m_nBonusTriggerSoundsPlayed].SetLayerDisabled(TetrisSuperJackpotsSlotEnums.LAYERS_Trigger_Logo[_iTetriminoSymbol - 1], false);

                            _sprites_ComboHit[m_nBonusTriggerSoundsPlayed].SetVisible(true);
                            _sprites_ComboHit[m_nBonusTriggerSoundsPlayed].SetFadeLevel(1f);
                            _sprites_ComboHit[m_nBonusTriggerSoundsPlayed].StartAnimation();
                        }
                        _sprites_BonusHit[m_nBonusTriggerSoundsPlayed].SetFadeLevel(1f);
                        _sprites_BonusHit[m_nBonusTriggerSoundsPlayed].StartAnimation();
                        _symbols_Bonuses[m_nBonusTriggerSoundsPlayed] = symbol;

                        if (m_nBonusTriggerSoundsPlayed < _assetMap_Game.sample_Bonus_Anticipating.Length)
                        {
                            _assetMap_Game.sample_Bonus_Anticipating[m_nBonusTriggerSoundsPlayed].Play();
                        }
                    }

                    m_nBonusTriggerSoundsPlayed++;

                    // The second counted bonus adds suspense: a spin-up sound plays and the next
                    // reel waits 2400 longer, unless a skill stop is in progress.
                    if (!m_bDoingSkillStop && m_nBonusTriggerSoundsPlayed == 2)
                    {
                        _sprite_SoundHandler.QueuePlaySound(Time, _assetMap_Game.sample_Bonus_Anticipation_SpinUp);
                        nAdditionalWaitTime = 2400f;
                    }
                    else if (m_nBonusTriggerSoundsPlayed >= 3)
                    {
                        _bDidTriggerBonus = true;
                    }
                }
            }
            else if (bIsLastReel && _bDidTriggerBonus)
            {
                // On the last reel after a trigger, the hit sprites fade out after 450, the logos
                // start, music fades over 2000 and a 2100 dummy action starts the logo repeat
                // timing in UpdateGame.
                if (!bInstaSpinsEnabled)
                {
                    for (int i = 0; i < _sprites_BonusHit.Length; i++)
                    {
                        _sprites_BonusHit[i].QueueFadeFromCurrent(Time + 450f, 0f, 0f);
                        _aeComps_BonusTrigger[i].StartAnimating();
                    }
                    _sprite_SoundHandler.ClearActionsQueue();
                    _sprite_SoundHandler.QueueFadeOutSound(Time, 2000f, GetStoryboardMusicSample(), true);
                    _sprite_SoundHandler.QueuePlaySound(Time, _assetMap_Game.sample_FG_AlarmTrigger);
                    _sprite_SoundHandler.QueueDummyAction(Time, 2100f);
                }
            }
            else if (iReelID != 0)
            {
                EndBonusAnimations();
            }

            float fAnicpationTime = HandleTetriminoSymbolLanding(reelSet, iReelID, bIsLastReel);
            // The bonus spin-up delay, when set, replaces the anticipation delay and does not add
            // to it.
            return nAdditionalWaitTime != 0f ? nAdditionalWaitTime : fAnicpationTime;
        }

        private float HandleTetriminoSymbolLanding(HydraReelSet reelSet, int iReelID, bool bIsLastReel)
        {
            if (_iTetriminoSymbol <= 0 || m_bDoingSkillStop)
            {
                return 0f;
            }

            int j;
            HydraSymbol empty;
            float fWaitTime = 0f;
            float tTime = Time;
            bool bIsFirstReel = iReelID == 0;
            int iEndFrame = bIsLastReel ? 29 : 15;

            for (int i = 0; i < 3; i++)
            {
                // Checks rows 5, 6 and 7 of the landed reel.
                j = 4 + (i + 1);
                empty = reelSet.GetHydraSymbolImage(iReelID, j);
                // Symbols under a placed piece are already in the list from InitTetriminoBonus, so
                // they are skipped here to avoid adding them twice.
                if (!IsAnticipatingTetrimino(iReelID, j))
                {
                    if (m_bDoingFreeSpins && empty.SymbolIsWild())
                    {
                        _symbols_Anticipations[iReelID].Add(empty);
                    }
                    else if (empty.GetIndex() == _iTetriminoSymbol)     
                    {
                        _symbols_Anticipations[iReelID].Add(empty);
                    }
                }
            }

            // Reel 0 only collects symbols. From the next reel with matches, overlays run for
            // every reel from _iAnticipationID up to this one, so a chain starting on reel 0
            // catches up.
            if (_bIsAnticipating && _symbols_Anticipations[iReelID].Count > 0 && !bIsFirstReel)
            {
                do
                {
                    fWaitTime = AnimateAnticipation(tTime, _iAnticipationID, 6, 0, iEndFrame);
                    AnimateAnticipation(tTime, _iAnticipationID, _iTetriminoSymbol, 0, iEndFrame);

                    if (m_bDoingFreeSpins)
                    {
                        AnimateAnticipation(tTime, _iAnticipationID, 0, 0, iEndFrame);
                    }
                } while (_iAnticipationID++ != iReelID);

                if (!bIsLastReel && !_bDidTriggerBonus)
                {
                    _sprite_SoundHandler.QueuePlaySound(Time, _assetMap_Game.sample_WinningCombo_RiseUp);
                    fWaitTime = _assetMap_Game.sample_WinningCombo_RiseUp.GetAssetDuration() * 0.65f;
                }
                else if (bIsLastReel)
                {
                    // On the last reel the overlay already ran frames 0 to 29, so the position is
                    // stepped back and the ending loop below skips this reel.
                    _iAnticipationID--;
                }

                if (!_bDidTriggerBonus && iReelID >= 2)
                {
                    _sprite_SoundHandler.QueuePlaySound(Time, _assetMap_Game.sample_WinningCombo_Hit);
                }
            }

            // A reel with no matches, or the last reel, ends the chain: each started reel plays
            // frames 15 to 29 after the wait, counting down. In the example, reel 3 ends reels 2,
            // 1 and 0.
            if (_symbols_Anticipations[iReelID].Count == 0 || bIsLastReel)
            {
                tTime += fWaitTime;
                _bIsAnticipating = false;
                while (--_iAnticipationID >= 0)
                {
                    fWaitTime = EndAnticipation(tTime, _iAnticipationID, 0, 15, 29);
                    EndAnticipation(tTime, _iAnticipationID, _iTetriminoSymbol, 15, 29);
                    EndAnticipation(tTime, _iAnticipationID, 6, 15, 29);
                }
            }
            return fWaitTime;
        }

        private bool IsAnticipatingTetrimino(int iReelID, int iRowID)
        {
            for (int i = 0; i < _tetriminos_Active.Count; i++)
            {
                if (_tetriminos_Active[i].IsValidPosition())
                {
                    for (int j = 0; j < 4; j ++)
                    {
                        // A position counts only if one of the four symbols of a placed piece sits
                        // on this reel and row.
                        if (_tetriminos_Active[i].symbols_Tetrimino[j].SymbolPosition.reel == iReelID && _tetriminos_Active[i].symbols_Tetrimino[j].SymbolPosition.row == iRowID)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        private HydraSymbol GetReelSetSymbol(int iReelID, int iRowID)
        {
            for (int i = 0; i < _tetriminos_Active.Count; i++)
            {
                if (_tetriminos_Active[i].IsValidPosition())
                {
                    for (int j = 0; j < 4; j++)
                    {
                        if (_tetriminos_Active[i].symbols_Tetrimino[j].SymbolPosition.reel == iReelID && _tetriminos_Active[i].symbols_Tetrimino[j].SymbolPosition.row == iRowID)
                        {
                            return _tetriminos_Active[i].symbols_Tetrimino[j];
                        }
                    }
                }
            }
            // Piece symbols take priority; if none covers the position, the active reel set's own
            // symbol image is returned.
            return GetActiveReelSet().GetHydraSymbolImage(iReelID, iRowID);
        }

        private float AnimateAnticipation(float fTime, int iReelID, int iSymbolID, int iStartFrame, int iEndFrame, bool bIsLastReel = false)
        {
            float fFade = 300f;
            float fDuration = 0f;
            AnimatingAEComposition pAeComp = null;

            pAeComp = _sprites_Anticipation[iReelID][iSymbolID].GetAEComp();
            pAeComp.SetStartFrame(iStartFrame);
            pAeComp.SetEndFrame(iEndFrame);
            pAeComp.SetCurrentFrame(iStartFrame);
            fDuration = pAeComp.GetAnimationDuration();

            _sprites_Anticipation[iReelID][iSymbolID].ClearActionsQueue();
            // The overlay is shown and starts 300 after fTime, and the full duration is returned
            // as the wait before the next reel.
            _sprites_Anticipation[iReelID][iSymbolID].QueueVisible(fTime + fFade, true);
            _sprites_Anticipation[iReelID][iSymbolID].QueueFadeFromCurrent(fTime + fFade, 1f, 0f);
            if (bIsLastReel)
            {
                EndAnticipation(fTime, iReelID, iSymbolID, iStartFrame, iEndFrame);
            }
            else
            {
                _sprites_Anticipation[iReelID][iSymbolID].QueueStartAnimation(fTime + fFade);
            }

            return bIsLastReel ? fDuration - fFade : fDuration;
        }

        private float EndAnticipation(float fTime, int iReelID, int iSymbolID, int iStartFrame, int iEndFrame)
        {
            float fFade = 250f;
            float fDuration = 0f;
            AnimatingAEComposition pAeComp = null;

            pAeComp = _sprites_Anticipation[iReelID][iSymbolID].GetAEComp();
            // Overlays still animating are left alone, and the function then returns -250, since
            // fDuration stays 0.
            if (pAeComp != null && !pAeComp.IsAnimating())
            {
                pAeComp.SetStartFrame(iStartFrame);
                pAeComp.SetEndFrame(iEndFrame);
                pAeComp.SetCurrentFrame(iStartFrame);
                fDuration = pAeComp.GetAnimationDuration();

                _sprites_Anticipation[iReelID][iSymbolID].QueueStartAnimation(fTime);
                _sprites_Anticipation[iReelID][iSymbolID].QueueFadeFromCurrent(fTime + fDuration, 0f, fFade);
                _sprites_Anticipation[iReelID][iSymbolID].QueueVisible(fTime + fDuration, false);
            }
            return fDuration - fFade;
        }

        private void ClearAnticipations()
        {
            float tTime = Time;
            float fSwitchTime = 250f;

            // Clears the sound handler queue too, so queued anticipation sounds do not play after
            // a skill stop or reset.
            _sprite_SoundHandler.ClearActionsQueue();
            _bIsAnticipating = false;
            _iAnticipationID = 0;
            for (int i = 0; i < 5; i++)
            {
                for (int j = 0; j < _sprites_Anticipation[i].Length; j++)
                {
                    _sprites_Anticipation[i][j].ClearActionsQueue();
                    _sprites_Anticipation[i][j].StopAnimation();
                    _sprites_Anticipation[i][j].QueueFadeFromCurrent(tTime, 0f, fSwitchTime);
                    _sprites_Anticipation[i][j].QueueVisible(tTime, false);
                }
            }
            _sprite_SoundHandler.QueueFadeOutSound(tTime, fSwitchTime, _assetMap_Game.sample_WinningCombo_Hit);
            _sprite_SoundHandler.QueueFadeOutSound(tTime, fSwitchTime, _assetMap_Game.sample_WinningCombo_RiseUp);
        }

        private void HandleFinishedPayout(SlotEvent slotEvent)
        {
            EndProgressives();
            // The base loop fades over 2000, starting 4000 after the payout ends; HandleLosingSpin
            // does the same for losing spins.
            _sprite_SoundHandler.QueueFadeOutSound(Time + 4000f, 2000f, GetStoryboardMusicSample(), true); 
        }

        protected override void HandleLosingSpin()
        {
            base.HandleLosingSpin();
            _sprite_SoundHandler.QueueFadeOutSound(Time + 4000f, 2000f, GetStoryboardMusicSample(), true); 
        }

        // updates/renders
        public override void UpdateGame()
        {
            base.UpdateGame();
            int i, j;
            bool bShouldStartBonusAnimations = false;

            _sprite_BG_BKG.Update();
            _sprite_ReelFrame.Update();
            for (i = 0; i < _sprite_ReelFrameTetriminoBorder.Length; i++)
            {
                for (j = 0; j < _sprite_ReelFrameTetriminoBorder[i].Length; j++)
                {
                    _sprite_ReelFrameTetriminoBorder[i][j].Update();
                }
            }
            _sprite_TitleLogo.Update();
            _sprite_Jackpot.Update();
            _sprite_Animation.Update();

            _sprite_SoundHandler.Update();
            // After the 2100 dummy from the last-reel trigger ends, another is queued and the
            // trigger logos restart, so they repeat every 2100 until EndBonusAnimations clears the
            // flag.
            if (_bDidTriggerBonus && _sprite_SoundHandler.ActionsComplete())
            {
                if (!bInstaSpinsEnabled)
                {
                    _sprite_SoundHandler.QueueDummyAction(Time, 2100f);
                    bShouldStartBonusAnimations = true;
                }
            }

            _spriteFont_FreeSpinsRemaining.Update();
            _spriteFont_FreeSpinsTotal.Update();

            _button_FreeSpins.Update();

            _sprite_BlackBox.Update();
            _sprite_Winner.Update();
            _spriteFont_Winner.Update();
            _sprite_Tally.Update();
            _spriteFont_Tally.Update();

            for (i = 0; i < _sprites_ProgressiveParticles.Length; i++)
            {
                _sprites_ProgressiveParticles[i].Update();
            }

            for (i = 0; i < _sprites_Anticipation.Length; i++)
            {
                for (j = 0; j < _sprites_Anticipation[i].Length; j++)
                {
                    _sprites_Anticipation[i][j].Update();
                }
            }

            _spriteFont_JackpotMinor.Update();
            _spriteFont_JackpotMajor.Update();
            _sprite_Jackpot_BKG.Update();
            _sprite_JackpotWinner.Update();

            _sprite_TransitionInEnter.Update();
            _sprite_TransitionInEnterBlocks.Update();
            _sprite_TransitionInExit.Update();
            _sprite_TransitionInExitBlocks.Update();
            _sprite_TransitionInButtonExit.Update();

            for (i = 0; i < 3; i++)
            {
                // Hit sprites follow their symbol's current position, so they move with the reels.
                if (_symbols_Bonuses[i] != null)
                {
                    _sprites_BonusHit[i].SetMidPosition(_symbols_Bonuses[i].GetMidPosition());
                    _sprites_ComboHit[i].SetMidPosition(_symbols_Bonuses[i].GetMidPosition());
                }

                _sprites_BonusHit[i].Update();
                _sprites_ComboHit[i].Update();
                if (bShouldStartBonusAnimations)
                {
                    _aeComps_BonusTrigger[i].StartAnimating();
                }
                _aeComps_BonusTrigger[i].Update();
            }
            _sprite_ComboSymbol.Update();
            UpdateTetrmino();
        }

        private void UpdateTetrmino()
        {
            bool bActiveTetrimino = false;
            for (int i = 0; i < _tetriminos_Active.Count; i++)
            {
                if (_tetriminos_Active[i].Update(Time))
                {
                    bActiveTetrimino = true;
                }
            }
            // Once no piece reports activity, the drop is finished and the reels can stop.
            if (!bActiveTetrimino && _bDoingTetriminoBonus)
            {
                EndTetrimino();
            }
        }

        private void EndTetrimino()
        {
            float fWaitTime = 0f;

            _bDoingTetriminoBonus = false;
            // Borders and payout positions are rebuilt from the newly placed pieces before reel 0
            // is stopped.
            BuildReelFrameBorders();
            if (!bInstaSpinsEnabled)
            {
                for (int i = 0; i < _tetriminos_Active.Count; i++)
                {
                    if (_tetriminos_Active[i].bIsLanding)
                    {
                        // The reveal sound and reel 0's stop wait for the end animation of the
                        // last landing piece.
                        fWaitTime = _tetriminos_Active[i].EndAnimation(Time);
                    }
                }
                _sprite_SoundHandler.QueuePlaySound(Time + fWaitTime, m_bDoingFreeSpins ? _assetMap_Game.sample_FG_BlockReveal : _assetMap_Game.sample_BG_BlockReveal);
            }
            // Stopping reel 0 starts the chain in HandleReelLandedEvent that stops the other
            // reels.
            GetActiveReelSet().StopReel(0, fWaitTime);

            if (bInstaSpinsEnabled && bTrackTetrominoes)
            {
                int symbol = (mathModel as TetrisSuperJackpotsMathModel).iTetrominoSymbolTracking;
                if (!m_bDoingFreeSpins)
                {
                    // For non-negative values symbol % (symbol + 1) equals symbol, e.g. 3 % 4 = 3.
                    // The event ID is 100 plus the symbol in the base game and 600 plus it in free
                    // games.
                    SlotEventDispatcher.Broadcast(new SlotEventBonusEnded(symbol % (symbol + 1), m_eCurrentDenomination, bDreamWorld, false, 100 + symbol));
                }
                else
                {
                    SlotEventDispatcher.Broadcast(new SlotEventBonusEnded(symbol % (symbol + 1), m_eCurrentDenomination, bDreamWorld, false, 600 + symbol));
                }
            }
        }

        public override void RenderPreSymbolLayer()
        {
            base.RenderPreSymbolLayer();

            _sprite_BG_BKG.Draw();

            // Animation, logo and jackpot panel are clipped to the background rect.
            DrawUtils.AddClipRect(_rect_Background);
            _sprite_Animation.Draw();
            _sprite_TitleLogo.Draw();

            _sprite_Jackpot_BKG.Draw();
            _spriteFont_JackpotMinor.Draw();
            _spriteFont_JackpotMajor.Draw();
            _sprite_Jackpot.Draw();
            for (int i = 0; i < _sprites_ProgressiveParticles.Length; i++)
            {
                _sprites_ProgressiveParticles[i].Draw();
            }
            DrawUtils.RemoveLastClipRectAdded();

            _sprite_FG_BKG.Draw();

            _sprite_ReelFrame.Draw();

            _sprite_ReelFrameBorder.Draw();
        }

        public override void RenderSymbolsLayer()
        {
            base.RenderSymbolsLayer();
            _spriteFont_FreeSpinsRemaining.Draw();
            _spriteFont_FreeSpinsTotal.Draw();

            // tetrimino
            int i, j;
            // Every piece pre-renders in list order, then renders in reverse, so slot 0 is drawn
            // last and on top.
            for (i = 0; i < _tetriminos_Active.Count; i++)
            {
                _tetriminos_Active[i].PreRender(RenderTransform.Default);
            }

            for (i = _tetriminos_Active.Count - 1; i >= 0; i--)
            {
                _tetriminos_Active[i].Render(RenderTransform.Default);
            }

            for (i = 0; i < _sprite_ReelFrameTetriminoBorder.Length; i++)
            {
                for (j = 0; j < _sprite_ReelFrameTetriminoBorder[i].Length; j++)
                {
                    _sprite_ReelFrameTetriminoBorder[i][j].Draw();
                }
            }
        }

        public override void RenderSymbolOverlayLayer()
        {
            base.RenderSymbolOverlayLayer();
            int i, j;
            // Despite the name, this is true only while no reel of the active set is spinning.
            bool bAnyReelIsSpinning = !GetActiveReelSet().AnyReelIsSpinning();
            PhantomPoint symbolMidPoint;
            RenderTransform transform = RenderTransform.Default;

            // Tetrimino
            if (_iTetriminoSymbol != 0)
            {
                // Each anticipated symbol gets overlay 6, then overlay 0 for a wild or the overlay
                // for the tetromino symbol type.
                for (i = 0; i < 5; i++)
                {
                    for (j = 0; j < _symbols_Anticipations[i].Count; j++)
                    {
                        symbolMidPoint = _symbols_Anticipations[i][j].GetMidPosition();
                        _sprites_Anticipation[i][6].SetMidPosition(symbolMidPoint);
                        _sprites_Anticipation[i][6].Draw();

                        if (_symbols_Anticipations[i][j].SymbolIsWild())
                        {
                            _sprites_Anticipation[i][0].SetMidPosition(symbolMidPoint);
                            _sprites_Anticipation[i][0].Draw();
                        }
                        else
                        {
                            _sprites_Anticipation[i][_iTetriminoSymbol].SetMidPosition(symbolMidPoint);
                            _sprites_Anticipation[i][_iTetriminoSymbol].Draw();
                        }
                    }
                }
            }

            for (i = 0; i < _tetriminos_Active.Count; i++)
            {
                _tetriminos_Active[i].PostRender(transform);
            }

            // bonus symbols
            if (!m_bDoingFreeSpins && !bInstaSpinsEnabled)
            {
                for (i = 0; i < _sprites_BonusHit.Length; i++)
                {
                    _sprites_BonusHit[i].Draw();
                    _sprites_ComboHit[i].Draw();
                    // Trigger logos appear only after the reels have stopped and the trigger flag
                    // is set.
                    if (_bDidTriggerBonus && bAnyReelIsSpinning)
                    {
                        _aeComps_BonusTrigger[i].Draw(_symbols_Bonuses[i].GetMidPosition().x, _symbols_Bonuses[i].GetMidPosition().y, transform);
                    }
                }
            }

            // bonus overlay
            _sprite_TransitionInEnter.Draw();
            // Only the entering blocks are clipped to the transition rect.
            DrawUtils.AddClipRect(_rect_Transition);
            _sprite_TransitionInEnterBlocks.Draw();
            DrawUtils.RemoveLastClipRectAdded();

            _sprite_TransitionInExit.Draw();
            _sprite_TransitionInExitBlocks.Draw();
            _sprite_TransitionInButtonExit.Draw();
        }

        protected override void RenderCelebrations()
        {
            // The dimming box draws before the base celebrations so it sits behind them and the
            // winner and tally animations.
            _sprite_BlackBox.Draw();
            base.RenderCelebrations();

            _sprite_Winner.Draw();
            _spriteFont_Winner.Draw();

            _sprite_Tally.Draw();
            _spriteFont_Tally.Draw();
        }
    }
}
