using System;
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.MysticalFairy
{
    public class MysticalFairySlotGame : HydraReelSlotGame
    {
        /// <summary>
        /// Every texture, animation, sample and coordinate rect used below comes from this map. It
        /// is built in InitializeAssetMaps and nearly every other initializer dereferences it, so
        /// it has to exist before they run.
        /// </summary>
        private MysticalFairyAssetMap _assetMap_Game;
        
        /// <summary>
        /// The two Dummy...Timer sprites are never drawn. They only hold queued dummy actions, and
        /// the update handlers poll those actions to time the fade-to-black and press-to-start
        /// steps.
        /// </summary>
        private PhantomSprite 
        _sprite_ReelFrame,
        _sprite_ReelBackground, 
        _sprite_FSReelBackground,
        _sprite_PressToStart, 
        _sprite_PressToStartParticle,
        _sprite_Transition, 
        _sprite_DummyPressToStartTimer, 
        _sprite_DummyFadeToBlackTimer;
        /// <summary>
        /// Four divider textures, placed at coordinate entries 9 through 12 in InitPhantomSprites.
        /// </summary>
        private PhantomSprite[] _sprites_ReelDividers;

        /// <summary>
        /// The press-to-start blink interval in milliseconds, the time of the last blink toggle,
        /// and the base-game fade level of the reel background that CalibrateNormalSpins restores
        /// after free spins.
        /// </summary>
        private float
        _fPressToStartOnOffDelay = 700f, 
        _fTimePressToStartLayerToggled,
        _fReelBackgroundFade = 0.75f;

        /// <summary>
        /// Chooses which samples_rspin entry plays as storyboard music without picking the same one
        /// twice in a row.
        /// </summary>
        private RandomWithoutRepeat _randomWr_NorvaTixSounds;

        /// <summary>
        /// Clip rect for both reel background sprites. It is taken from coordinate entry 8 and
        /// applied in RenderPreSymbolLayer.
        /// </summary>
        private PhantomRect _rect_ReelBackground;

        #region MagicMushroomVariables
        /// <summary>
        /// Prize list for the mushroom bonus in play. prizes[0] is revealed under the tapped
        /// mushroom and decides the outcome; prizes[1] and prizes[2] are shown on the other two.
        /// </summary>
        private PhantomPickemPrizeList _ppp_MushroomBonus;
        private List<HydraPhantomButton> _pList_MushroomButton;
        /// <summary>
        /// Scatter multiplier from the mushroom pick: 0 when the pick leads to the moon feature, 1
        /// for free spins, otherwise the prize value (3 to 6).
        /// </summary>
        private long _lMushroomBonusMultiplier;
        /// <summary>
        /// Three cheat digits for the butterfly hit count. Each is -1 (unset) or 0 to 5, and
        /// InitButterflyBonus joins them into one decimal number.
        /// </summary>
        private int[] _iButterflyCheatIndicies = new int[3];
        /// <summary>
        /// Screen positions of the mushrooms that sounded this spin, in landing order.
        /// HandleAnySymbolLanding fills at most three, and the pick buttons, highlights and reveal
        /// sprites are all placed on them.
        /// </summary>
        private PhantomPoint[] _pp_MushroomSymbols;
        private PhantomSprite
        _sprite_MushroomBonusTitle,
        _sprite_MushroomBonusBoard;
        private PhantomSprite[]
        _sprites_MushroomSym_Yellow,
        _sprites_MushroomSym_Highlight_Particle,
        _sprites_MushroomPickIdle,
        _sprites_MushroomSymbols;
        /// <summary>
        /// Reveal sprites keyed the same way as prizes: 3 to 6 for multiplier values, -3 for the
        /// free-spin prize type and -4 for the moon prize type. One dictionary is for the tapped
        /// mushroom, the other for the two left over.
        /// </summary>
        private Dictionary<int, PhantomSprite> _sprites_MushroomSelected,
        _sprites_MushroomUnSelected;
        /// <summary>
        /// Fairy intro and idle animations, plus two draw-less timers: one ends after the reveal
        /// fade-out, the other marks when the pick buttons become clickable.
        /// </summary>
        private PhantomSprite 
        _sprite_FairyIntro,
        _sprite_FairyIdle,
        _sprite_MushroomBnsTimer,
        _sprite_MushroomBnsEnableButtonTimer;
        /// <summary>
        /// Makes sure the pick buttons are enabled only once per mushroom bonus.
        /// </summary>
        private bool _bHasEnabledButtons = false;
        /// <summary>
        /// Set by the click handler. UpdateMushroomBonus waits for it before handing control back.
        /// </summary>
        private bool _bMushroomPicked = false;
        /// <summary>
        /// Draw-less sprite used only to schedule sounds at future times and to stop or fade them.
        /// </summary>
        private PhantomSprite _sprite_DummySound;
        #endregion

        /// <summary>
        /// Pay animation sprites for the wild, moon and caterpillar symbol indices, five per type.
        /// PlayPayAnimation uses the sprite whose index matches the symbol's position within the
        /// winning line.
        /// </summary>
        private Dictionary<int, PhantomSprite[]> _dict_PaylineSprites;
        /// <summary>
        /// Extra particle drawn above each moon pay animation, matched by index to the moon entries
        /// in the map above.
        /// </summary>
        private PhantomSprite[] _sprites_MoonTopParticle;
        /// <summary>
        /// Rotating info text. Features and press-to-start switch it off, and it comes back on when
        /// they end.
        /// </summary>
        private HydraInfotext _infoText_RotatesOnSpin;

        /// <summary>
        /// True while any butterfly cheat digit is set. InitButterflyBonus then replaces the
        /// math-model hit count with the digits.
        /// </summary>
        private bool _bIsCheatingButterflyBonus;
        /// <summary>
        /// Cheat-window button indices, recorded when the buttons are created so the digit handlers
        /// can relabel those buttons.
        /// </summary>
        private int 
        _iCheatWindowSetMultiplerValue1,
        _iCheatWindowSetMultiplerValue2,
        _iCheatWindowSetMultiplerValue3;

        private MysticalFairyButterflyBonus _butterflyBonus;

        /// <summary>
        /// Landing sounds. The three-entry arrays are indexed by how many trigger symbols have
        /// already sounded this spin, so the first, second and third landing each get a different
        /// entry.
        /// </summary>
        private PhantomSample[] 
        _samples_MoonBonusLandSamples,
        _samples_FreeSpinsLandSamples,
        _samples_ButtterflyBonusLandSamples,
        _samples_MushroomLandSamples;

        /// <summary>
        /// Per-spin landing counts for caterpillar and moon sounds. ResetSpinBasedVariables sets
        /// them back to 0.
        /// </summary>
        private int 
        _iNumberCatepillarSamplesPlayed,
        _iNumberMoonPlayed;

        /// <summary>
        /// Kept as fields because InitBonusTriggered, InitButterflyBonus and the sky bonus read
        /// these entries after the queue has been built.
        /// </summary>
        private BonusInformation 
        _bonusInformationButterflyBonus, 
        _bonusInformation_Moon;
        private MysticalFairyMoonBonus 
        _moonBonus;
        private MysticalFairySkyBonus 
        _skyBonus;
        
        /// <summary>
        /// Non-repeating index into the eight free-spin landing chimes.
        /// </summary>
        private HydraRandomWithoutRepeat _random_FreeSpinsReelStopSounds;
        /// <summary>
        /// True when this spin's mushroom pick awarded the moon feature. It suppresses the moon
        /// trigger sound, sets the moon's trigger display time to 0 and makes the trigger line
        /// outline mushrooms instead of moons.
        /// </summary>
        private bool _bDidMushroomBonusTriggerMoon;
        /// <summary>
        /// Symbol-sized rect (coordinate entry 7). It is re-centred on each moon pay sprite so the
        /// sprite is clipped to one cell.
        /// </summary>
        private PhantomRect _rect_SymbolClip;
        /// <summary>
        /// One symbol array per reel set, 0 for the base game and 1 for free spins, so each set
        /// owns its own HydraSymbol instances.
        /// </summary>
        private HydraSymbol[][] _symbols_Game = new HydraSymbol[2][];
        /// <summary>
        /// Coordinate-entry IDs of each reel's rect, indexed by reel number. GetRectForReel reads
        /// them for both reel sets.
        /// </summary>
        private int[] _iReelRectCoordIDs = new int[]
        {
            2, // Reel 0 Rect-Coord
            3, // Reel 1 Rect-Coord
            4, // Reel 2 Rect-Coord
            5, // Reel 3 Rect-Coord
            6  // Reel 4 Rect-Coord
        };

        /// <summary>
        /// Pickem cheat state: the button labels, how many prizes have been chosen, whether a
        /// finished list is waiting for the next mushroom trigger, the chosen button IDs in order
        /// (Remove needs them), and the chosen prize list.
        /// </summary>
        string[] _strings_MushBonus;
        private int _iTotalMushroomsPicked;
        private bool _bMushroomCheatSet;
        private List<int> _ints_MushroomCheatPicks;
        private PhantomPickemPrizeList _ppp_MushroomCheat;

        public MysticalFairySlotGame() { }

        #region InitPreAssetVariablesMethods
        /// <summary>
        /// Intro track handed to the base class. It is faded out again in StartStoryboardMusic.
        /// </summary>
        public override PhantomSample GetIntroMusic()
        {
            return _assetMap_Game.sample_EF_Intro;
        }

        public override string GetSlotName()
        {
            return "Mystical Fairy";
        }

        public override PhantomSample GetStoryboardMusicSample()
        {
            // The base result is discarded, and the sample comes from this game's non-repeating
            // rotation instead.
            base.GetStoryboardMusicSample();
            return _assetMap_Game.samples_rspin[_randomWr_NorvaTixSounds.GetNextIndex()];
        }

        public override void StartStoryboardMusic(float fFadeInTime)
        {
            m_pSampleStoryBoardMusic = GetStoryboardMusicSample();
            // A new sample is fetched even during free spins, but it is only faded in outside
            // them. The intro fades out in both cases.
            if (!m_bDoingFreeSpins && m_pSampleStoryBoardMusic != null)
            {
                m_pSampleStoryBoardMusic.SetFadeIn(fFadeInTime, 100, 2);
            }
            FadeOutIntro(fFadeInTime);
        }

        public override void StopStoryboardMusic(float fFadeOutTime)
        {
            // The caller's fade-out time is lengthened by 250 ms before use, and the fade is
            // queued only if the sample is playing.
            float fFixFadeIssue = 250f;
            fFadeOutTime += fFixFadeIssue;
            if (m_pSampleStoryBoardMusic != null && m_pSampleStoryBoardMusic.IsPlaying(0))
            {
                m_pSampleStoryBoardMusic.SetFadeOut(fFadeOutTime, -1, 8);
            }
        }

        protected override void InitializeAssetMaps()
        {
            base.InitializeAssetMaps();
            // Built from the shared atlas and registered with assetMapManager. Every later
            // initializer reads from this map.
            _assetMap_Game = new MysticalFairyAssetMap(atlas);
            assetMapManager.Add(_assetMap_Game);
        }
        #endregion

        #region InitPostAssetVariablesMethods
        public override void InitPostAssetVariables()
        {
            base.InitPostAssetVariables();
            // Symbol-cell rect that RenderSymbolOverlayLayer later moves around to clip moon
            // animations.
            _rect_SymbolClip = _assetMap_Game.Coords.GetRect(7);

            // The range is sized to the eight-entry chime array built below.
            _random_FreeSpinsReelStopSounds = new HydraRandomWithoutRepeat(0, 8);
            // For Moon & Sky BNS
            _moonBonus = new MysticalFairyMoonBonus(_assetMap_Game, mathModel as MysticalFairyMathModel);
            _skyBonus = new MysticalFairySkyBonus(_assetMap_Game, mathModel as MysticalFairyMathModel, _moonBonus);

            _butterflyBonus = new MysticalFairyButterflyBonus(_assetMap_Game);

            // Indexed by moon landings so far in HandleAnySymbolLanding.
            _samples_MoonBonusLandSamples = new PhantomSample[3]
            {
                _assetMap_Game.sample_Glock_C4,
                _assetMap_Game.sample_Glock_G4,
                _assetMap_Game.sample_Glock_C5
            };
            // Indexed through _random_FreeSpinsReelStopSounds on every free-spin reel landing.
            _samples_FreeSpinsLandSamples = new PhantomSample[8]
            {
                _assetMap_Game.sample_Glock_A4,
                _assetMap_Game.sample_Glock_C4,
                _assetMap_Game.sample_Glock_C5,
                _assetMap_Game.sample_Glock_D5,
                _assetMap_Game.sample_Glock_F4,
                _assetMap_Game.sample_Glock_F5,
                _assetMap_Game.sample_Glock_G4,
                _assetMap_Game.sample_Glock_G5,
            };
            // Indexed by the number of caterpillar sounds already played this spin.
            _samples_ButtterflyBonusLandSamples = new PhantomSample[3]
            {
                _assetMap_Game.sample_BB_trigger_1,
                _assetMap_Game.sample_BB_trigger_2,
                _assetMap_Game.sample_BB_trigger_3
            };
            // Indexed by the mushroom count, which also serves as the trigger test, so the third
            // entry plays on the landing that completes a trigger.
            _samples_MushroomLandSamples = new PhantomSample[3]
            {
                _assetMap_Game.sample_MM_trigger_1,
                _assetMap_Game.sample_MM_trigger_2,
                _assetMap_Game.sample_MM_trigger_3
            };
        }

        /// <summary>
        /// Collectables are switched on, and SetupCollectablesInfo below registers settings for
        /// reel sets 0 and 1.
        /// </summary>
        public override bool CollectablesEnabled()
        {
            return true;
        }

        protected override void SetupCollectablesInfo(CollectablesSlotInfo collectableInfo)
        {
            base.SetupCollectablesInfo(collectableInfo);
            collectableInfo.SetReelSetInfo(0, 15, -1);
            collectableInfo.SetReelSetInfo(1, 15, 100);
        }
        #endregion
        #region InitSlotVariablesMethods
        public override void InitMathModel()
        {
            base.InitMathModel();
            // The model is created, given its loader from the asset map and then initialized.
            // InitSymbolLists and InitReelSets read pays and reel probabilities from it, so it
            // must be ready before they run.
            mathModel = new MysticalFairyMathModel();
            mathModel.SetMathLoader(_assetMap_Game.mathLoader);
            mathModel.InitMathVars();
        }
        protected override void InitPaylineConfigData()
        {
            base.InitPaylineConfigData();
            // Payline shapes and colours come from the asset map's config, and both reel sets
            // share them.
            pPaylineConfigData = _assetMap_Game.paylineConfig;
        }
        #endregion
        #region InitPreAssetVariablesMethods
        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();
            // Twenty lines, all of them bet. The scatter pays elsewhere multiply betPerLine by 20
            // to get the total bet, so 5 per line gives 100.
            m_iNumberOfPaylines = 20;
            m_iPaylinesBetCount = m_iNumberOfPaylines;
            // Rotation over the storyboard music samples.
            _randomWr_NorvaTixSounds = new RandomWithoutRepeat(0, 3);
            // Room for exactly three mushroom positions, matching the three-mushroom trigger and
            // the three pick buttons.
            _pp_MushroomSymbols = new PhantomPoint[3];
        }
        protected override void InitSymbolLists()
        {
            base.InitSymbolLists();
            HydraSymbol symbol;
            // Every symbol shares the size of coordinate rect 7.
            PhantomRect rSymbol = _assetMap_Game.Coords.GetRect(7);

            int i = 0, j = 0;
            // Two passes build separate symbol objects for set 0 and set 1 with identical setup.
            for (i = 0; i < 2; i++)
            {
                _symbols_Game[i] = new HydraSymbol[10];
                for (j = 0; j < 10; j++)
                {
                    symbol = new HydraSymbol(j, _assetMap_Game.pAnimTilemap_Symbols[j], rSymbol.w, rSymbol.h);
                    // The mushroom is flagged as a bonus symbol, never acts as wild, and animates
                    // with its own composition. The moon is only excluded from wild behaviour.
                    if (j == (int)MysticalFairySymbolType.Scatter_Mushroom) // mushroom
                    {
                        symbol.SetIsBonusSymbol(true);
                        symbol.SetWildBehavior(false, false);
                        symbol.SetAECompAsSymbolAnimation(_assetMap_Game.aeComp_Sym_MushroomBns_AECompData);
                    }
                    else if (j == (int)MysticalFairySymbolType.Scatter_Moon)
                    {
                        symbol.SetWildBehavior(false, false);
                    }

                    // Every symbol gets the wild's pay table as its wild-only pay, plus its own
                    // pay table from the math model.
                    symbol.SetWildOnlySymbolPay(mathModel.GetHydraSymbolPays((int)MysticalFairySymbolType.Wild));
                    symbol.SetSymbolPay(mathModel.GetHydraSymbolPays(j));
                    _symbols_Game[i][j] = symbol;
                }
                // After the loop, index 9 is forced non-wild and index 0 becomes the wild (both
                // flags true) with the wild animation. This overrides whatever the loop set for
                // those two indices.
                _symbols_Game[i][9].SetWildBehavior(false, false);
                _symbols_Game[i][0].SetWildBehavior(true, true);
                _symbols_Game[i][0].SetAECompAsSymbolAnimation(_assetMap_Game.aeComp_Sym_Wild_AECompData);
            }
        }
        protected override void InitReelSets()
        {
            base.InitReelSets();
            // One reel set per symbol array. Set IDs 0 and 1 must line up with GetCurrentReelset,
            // which returns index 1 during free spins.
            for (int iSetID = 0; iSetID < 2; iSetID++)
            {
                InitReelSet(
                    iSetID,
                    m_iBetPerLine,
                    _symbols_Game[iSetID],
                    pPaylineConfigData.GetPaylineShapes(),
                    pPaylineConfigData.GetPaylineColors(),
                    (mathModel as MysticalFairyMathModel).GetReelProbsForSet(iSetID)
                    );
            }
        }
        protected override void InitReelSet(
            int iSetID,
            long betPerLine,
            HydraSymbol[] symbols,
            int[][] paylines,
            PhantomColor[] paylineColors,
            int[][] reelProbs)
        {
            base.InitReelSet(iSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);

            HydraReelSet set = new HydraReelSet();
            int i;
            // Only the base set (ID 0) starts active, visible and broadcasting line info.
            // SwitchToSet changes this when free spins start and end.
            bool isVisible = iSetID == 0;

            set.SetNumberOfReels(5);
            // The landing callback chains the reel stops and plays landing sounds. The payout
            // callback is wired to GetMultiplierForPayout.
            set.AttachHandleReelLandedEventDelegate(new HydraReelSet.DelegateHandleReelLandedEvent(HandleReelLandedEvent));
            set.AttachGetMultiplierForPayoutDelegate(new HydraReelSet.DelegateGetMultiplierForPayout(GetMultiplierForPayout));
            set.SetReelSetID(iSetID);
            set.AttachPaylineShapes(paylines);
            set.AttachPaylineColors(paylineColors);
            set.SetBetPerLine(betPerLine);
            set.SetPaylinesBetCount(m_iPaylinesBetCount);

            // Five reels, each built from its own probability row with 3 as the row argument, and
            // placed in the rect GetRectForReel gives for that reel.
            for (i = 0; i < 5; i++)
            {
                HydraSlotReel reel = new HydraSlotReel(i, symbols, reelProbs[i], 3, GetRectForReel(iSetID, i), true);
                reel.SetReelStopSound(_assetMap_Game.sample_ReelStop);
                set.Add(reel);
            }
            // Each set gets its own renderer instance from GetPaylineRenderer.
            set.AttachPaylineRenderer(GetPaylineRenderer());
            set.SetIsActive(isVisible);
            set.SetIsVisible(isVisible);
            set.SetDoBroadcastLineInfo(isVisible);
            set.Init();
            // Sets are appended in ID order, which GetReelSet, SwitchToSet and GetCurrentReelset
            // rely on when indexing pListReelSets.
            pListReelSets.Add(set);
        }

        private HydraPaylineRenderer GetPaylineRenderer()
        {
            // HD renderer with line and highlighter thickness both set to 8.
            HydraPaylineRendererHD payRenderer = new HydraPaylineRendererHD(assetMap_HydraBase.paylineDrawable, assetMap_HydraBase.payboxDrawable);
            payRenderer.SetPaylineThickness(8f);
            payRenderer.SetHighlighterThickness(8f);
            return payRenderer;
        }


        /// <summary>
        /// iSetID is not used, so both sets place reel N in the same rect: coordinate entry
        /// _iReelRectCoordIDs[N], from 2 for reel 0 up to 6 for reel 4.
        /// </summary>
        private PhantomRect GetRectForReel(int iSetID, int iReelID)
        {
            return _assetMap_Game.Coords.GetRect(_iReelRectCoordIDs[iReelID]);
        }
        #endregion
        #region InitPostAssetVariablesMethods
        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();
            // The free-spin plate is a clone of the base background composition, tinted (192, 82,
            // 35) over 255 and hidden at fade 0 until InitPressToStartFS fades it in.
            spriteReelPlate = PhantomSpriteFactory.CreateAnimatingAECompSprite(_assetMap_Game.aeComp_Bkg_AECompData, GetScreenCenterMidPoint(), 1f);
            spriteFreeSpinReelPlate = PhantomSpriteFactory.CreateAnimatingAECompSprite(_assetMap_Game.aeComp_Bkg_AECompData.Clone() as AnimatingAEComposition, GetScreenCenterMidPoint());
            PhantomColor color = new PhantomColor(192f / 255f, 82f / 255f, 35f / 255f, 1f);
            spriteFreeSpinReelPlate.SetColor(color);
            spriteFreeSpinReelPlate.SetFadeLevel(0f);

            // The reel background is a white box tinted (18, 51, 20) over 255 and scaled by 30.
            // RenderPreSymbolLayer clips it to coordinate rect 8, so the scale only has to cover
            // that rect.
            PhantomPoint p = _assetMap_Game.Coords.GetMidPoint(8);
            PhantomColor color2 = new PhantomColor(18f / 255f, 51f / 255f, 20f / 255f);

            _rect_ReelBackground = _assetMap_Game.Coords.GetRect(8);
            _sprite_ReelBackground = PhantomSpriteFactory.CreateTextureSprite(assetMap_HydraBase.pTexture_whiteBox, p, _fReelBackgroundFade);
            _sprite_ReelBackground.SetColor(color2);
            _sprite_ReelBackground.SetScale(30f);
            _sprite_ReelBackground.SetFadeLevel(_fReelBackgroundFade);

            PhantomColor color3 = new PhantomColor(0, 0, 0);
            // Black counterpart of the background, hidden until press-to-start fades it to 0.55.
            _sprite_FSReelBackground = PhantomSpriteFactory.CreateTextureSprite(assetMap_HydraBase.pTexture_whiteBox, p, 0f);
            _sprite_FSReelBackground.SetColor(color3);
            _sprite_FSReelBackground.SetScale(30f);
            _sprite_FSReelBackground.SetFadeLevel(0f);

            // Full-screen cover for the fade-to-black step, hidden until InitFadeToBlackFS fades
            // it to 1.
            _sprite_Transition = PhantomSpriteFactory.CreateTextureSprite(assetMap_HydraBase.pTexture_coloredBox, p, 0f);
            _sprite_Transition.SetScale(40f);
            _sprite_DummyPressToStartTimer = new PhantomSprite();
            _sprite_DummyFadeToBlackTimer = new PhantomSprite();

            _sprite_ReelFrame = PhantomSpriteFactory.CreateAnimatingAECompSprite(_assetMap_Game.aeComp_ReelFrame_AECompData, GetScreenCenterMidPoint(), 1f);
            // Four dividers, one at each of coordinate entries 9 to 12.
            _sprites_ReelDividers = new PhantomSprite[4];
            for (int i = 0; i < 4; i++)
            {
                PhantomPoint divPoint = _assetMap_Game.Coords.GetMidPoint(9 + i);
                _sprites_ReelDividers[i] = PhantomSpriteFactory.CreateTextureSprite(_assetMap_Game.texture_ReelDivider, divPoint, 1f);
            }
            InitPaylineSprites();
            _sprite_PressToStart = PhantomSpriteFactory.CreateAnimatingAECompSprite(_assetMap_Game.aeComp_PressToStart_AECompData, GetScreenCenterMidPoint());
            // Particle burst for the moment the player presses to start. It sits at coordinate
            // entry 17 and starts hidden.
            _sprite_PressToStartParticle = PhantomSpriteFactory.CreateParticleSprite(_assetMap_Game.particle_BFBns_SymbolChange, _assetMap_Game.Coords.GetMidPoint(17), 0f);
            InitMushroomBonusSprites();
        }

        private void InitPaylineSprites()
        {
            _dict_PaylineSprites = new Dictionary<int, PhantomSprite[]>();
            // Each type gets five sprites, one per position in a line. Each is built from its own
            // clone so the five can animate independently.
            PhantomSprite[] wildPaylineSprites = new PhantomSprite[5];
            PhantomSprite paySymbolAECompParticle;
            int i;
            for (i = 0; i < 5; i++)
            {
                wildPaylineSprites[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite(
                                                                (_assetMap_Game.aeComp_Sym_Wild_AECompData.Clone() as AnimatingAEComposition)
                                                            );
                // A fresh particle clone replaces layer 2 of each wild composition, and the
                // attached layers are set to animate together with the composition.
                paySymbolAECompParticle = PhantomSpriteFactory.CreateParticleSprite(_assetMap_Game.particle_Wild.Clone());
                wildPaylineSprites[i].GetAEComp().ReplaceLayerWithPhantomSprite(2, paySymbolAECompParticle, true);
                wildPaylineSprites[i].GetAEComp().SetAttachedLayersToAnimateSimultaneously(true);
            }
            _dict_PaylineSprites.Add((int)MysticalFairySymbolType.Wild, wildPaylineSprites);

            wildPaylineSprites = new PhantomSprite[5];
            _sprites_MoonTopParticle = new PhantomSprite[5];
            for (i = 0; i < 5; i++)
            {
                // Each moon slot also gets a separate top particle, drawn after all pay sprites in
                // RenderSymbolOverlayLayer.
                _sprites_MoonTopParticle[i] = PhantomSpriteFactory.CreateParticleSprite(_assetMap_Game.particle_MoonTop.Clone());

                wildPaylineSprites[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite(
                                                                (_assetMap_Game.aeComp_Sym_MoonBns_AECompData.Clone() as AnimatingAEComposition)
                                                            );
                // The moon composition's layer 6 is replaced by its own particle, which starts at
                // fade 0.
                paySymbolAECompParticle = PhantomSpriteFactory.CreateParticleSprite(_assetMap_Game.particle_MoonBkg.Clone(), default(PhantomPoint), 0f);
                wildPaylineSprites[i].GetAEComp().ReplaceLayerWithPhantomSprite(6, paySymbolAECompParticle, true);
                wildPaylineSprites[i].GetAEComp().SetAttachedLayersToAnimateSimultaneously(true);
            }

            _dict_PaylineSprites.Add((int)MysticalFairySymbolType.Scatter_Moon, wildPaylineSprites);

            wildPaylineSprites = new PhantomSprite[5];
            for (i = 0; i < 5; i++)
            {
                // The caterpillar composition's layer 8 is replaced by its own particle.
                wildPaylineSprites[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite((_assetMap_Game.aeComp_Sym_CaterpillarBns_AECompData.Clone() as AnimatingAEComposition));
                paySymbolAECompParticle = PhantomSpriteFactory.CreateParticleSprite(_assetMap_Game.particle_Cat.Clone(), default(PhantomPoint), 0f);
                wildPaylineSprites[i].GetAEComp().ReplaceLayerWithPhantomSprite(8, paySymbolAECompParticle, true);
                wildPaylineSprites[i].GetAEComp().SetAttachedLayersToAnimateSimultaneously(true);
            }
            _dict_PaylineSprites.Add((int)MysticalFairySymbolType.Scatter_Caterpillar, wildPaylineSprites);

            wildPaylineSprites = new PhantomSprite[3];
        }

        private void InitMushroomBonusSprites()
        {
            // Filled with one button per mushroom below.
            _pList_MushroomButton = new List<HydraPhantomButton>();

            _sprite_MushroomBonusTitle = PhantomSpriteFactory.CreateTextureSprite(_assetMap_Game.texture_MushroomBonusTitle, _assetMap_Game.Coords.GetMidPoint(15));
            _sprite_MushroomBonusBoard = PhantomSpriteFactory.CreateAnimatingAECompSprite(_assetMap_Game.aeComp_MushBns_Board_AECompData, GetScreenCenterMidPoint());

            // Three of each, one per recorded mushroom position.
            _sprites_MushroomSym_Yellow = new PhantomSprite[3];
            _sprites_MushroomSym_Highlight_Particle = new PhantomSprite[3];
            _sprites_MushroomPickIdle = new PhantomSprite[3];
            _sprites_MushroomSymbols = new PhantomSprite[3];

            for (int i = 0; i < 3; i++)
            {
                _sprites_MushroomSym_Yellow[i] = PhantomSpriteFactory.CreateTextureSprite(_assetMap_Game.texture_MushroomYellow);
                _sprites_MushroomSym_Highlight_Particle[i] = PhantomSpriteFactory.CreateParticleSprite(_assetMap_Game.particle_MushBns_SymHighlight.Clone(), default(PhantomPoint), 0f);
                _sprites_MushroomPickIdle[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite(_assetMap_Game.aeComp_MushBns_PickIdle_AECompData.Clone() as AnimatingAEComposition);
                _sprites_MushroomSymbols[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite(_assetMap_Game.aeComp_Sym_MushroomBns_AECompData.Clone() as AnimatingAEComposition);
            }

            _sprites_MushroomSelected = new Dictionary<int, PhantomSprite>();
            _sprites_MushroomUnSelected = new Dictionary<int, PhantomSprite>();
            // Picked and unpicked textures share one order: entries 0 to 3 for values 3 to 6,
            // entry 4 for the free-spin type (-3) and entry 5 for the moon type (-4).
            _sprites_MushroomSelected.Add(3, PhantomSpriteFactory.CreateTextureSprite(_assetMap_Game.textures_MushroomsPicked[0]));
            _sprites_MushroomSelected.Add(4, PhantomSpriteFactory.CreateTextureSprite(_assetMap_Game.textures_MushroomsPicked[1]));
            _sprites_MushroomSelected.Add(5, PhantomSpriteFactory.CreateTextureSprite(_assetMap_Game.textures_MushroomsPicked[2]));
            _sprites_MushroomSelected.Add(6, PhantomSpriteFactory.CreateTextureSprite(_assetMap_Game.textures_MushroomsPicked[3]));
            _sprites_MushroomSelected.Add(-3, PhantomSpriteFactory.CreateTextureSprite(_assetMap_Game.textures_MushroomsPicked[4]));
            _sprites_MushroomSelected.Add(-4, PhantomSpriteFactory.CreateTextureSprite(_assetMap_Game.textures_MushroomsPicked[5]));
            _sprites_MushroomUnSelected.Add(3, PhantomSpriteFactory.CreateTextureSprite(_assetMap_Game.textures_MushroomsUnPicked[0]));
            _sprites_MushroomUnSelected.Add(4, PhantomSpriteFactory.CreateTextureSprite(_assetMap_Game.textures_MushroomsUnPicked[1]));
            _sprites_MushroomUnSelected.Add(5, PhantomSpriteFactory.CreateTextureSprite(_assetMap_Game.textures_MushroomsUnPicked[2]));
            _sprites_MushroomUnSelected.Add(6, PhantomSpriteFactory.CreateTextureSprite(_assetMap_Game.textures_MushroomsUnPicked[3]));
            _sprites_MushroomUnSelected.Add(-3, PhantomSpriteFactory.CreateTextureSprite(_assetMap_Game.textures_MushroomsUnPicked[4]));
            _sprites_MushroomUnSelected.Add(-4, PhantomSpriteFactory.CreateTextureSprite(_assetMap_Game.textures_MushroomsUnPicked[5]));
            // Every reveal sprite is drawn at 1.5 scale.
            foreach (int i in _sprites_MushroomSelected.Keys)
            {
                _sprites_MushroomSelected[i].SetScale(1.5f);
            }
            foreach (int i in _sprites_MushroomUnSelected.Keys)
            {
                _sprites_MushroomUnSelected[i].SetScale(1.5f);
            }

            // Event IDs 0 to 2 let MushroomButtonClickedHandler find the matching
            // _pp_MushroomSymbols entry. The buttons start disabled and get their rects in
            // InitMushroomBonus.
            for (int i = 0; i < 3; i++)
            {
                HydraPhantomButton tmpButton = new HydraPhantomButton();
                tmpButton.onClickEventHandler = new HydraPhantomButton.HandleOnClickEvent(MushroomButtonClickedHandler);
                tmpButton.SetEventID(i);
                tmpButton.SetEnabled(false);
                _pList_MushroomButton.Add(tmpButton);
            }
            // Wing, wand and trail particles are attached to layers 0, 1 and 9 of the asset map's
            // intro composition itself, not a clone, so every other user of that composition sees
            // them too.
            PhantomSprite fairyWings = PhantomSpriteFactory.CreateParticleSprite(_assetMap_Game.particle_ATTACH_Fairy_Wings.Clone());
            PhantomSprite fairyWand = PhantomSpriteFactory.CreateParticleSprite(_assetMap_Game.particle_ATTACH_Fairy_Wand.Clone());
            PhantomSprite fairyTail = PhantomSpriteFactory.CreateParticleSprite(_assetMap_Game.particle_ATTACH_Fairy_GoldTrail.Clone());
            _assetMap_Game.aeComp_Fairy_Intro_Enter_AECompData.ReplaceLayerWithPhantomSprite(0, fairyWings);
            _assetMap_Game.aeComp_Fairy_Intro_Enter_AECompData.ReplaceLayerWithPhantomSprite(1, fairyWand);
            _assetMap_Game.aeComp_Fairy_Intro_Enter_AECompData.ReplaceLayerWithPhantomSprite(9, fairyTail);
            _assetMap_Game.aeComp_Fairy_Intro_Enter_AECompData.SetAttachedLayersToAnimateSimultaneously(true);
            _sprite_FairyIntro = PhantomSpriteFactory.CreateAnimatingAECompSprite(_assetMap_Game.aeComp_Fairy_Intro_Enter_AECompData, GetScreenCenterMidPoint());

            // The idle composition gets its own wing and wand particles on layers 0 and 1, also
            // attached directly to the asset map's composition.
            PhantomSprite fairyWings1 = PhantomSpriteFactory.CreateParticleSprite(_assetMap_Game.particle_ATTACH_Fairy_Wings.Clone());
            PhantomSprite fairyWand1 = PhantomSpriteFactory.CreateParticleSprite(_assetMap_Game.particle_ATTACH_Fairy_Wand.Clone());
            _assetMap_Game.aeComp_Fairy_Intro_Move_AECompData.ReplaceLayerWithPhantomSprite(0, fairyWings1);
            _assetMap_Game.aeComp_Fairy_Intro_Move_AECompData.ReplaceLayerWithPhantomSprite(1, fairyWand1);
            _assetMap_Game.aeComp_Fairy_Intro_Move_AECompData.SetAttachedLayersToAnimateSimultaneously(true);
            _sprite_FairyIdle = PhantomSpriteFactory.CreateAnimatingAECompSprite(_assetMap_Game.aeComp_Fairy_Intro_Move_AECompData, GetScreenCenterMidPoint());

            // Timer and sound sprites carry no visuals and are driven only by their queued
            // actions.
            _sprite_MushroomBnsTimer = new PhantomSprite();
            _sprite_MushroomBnsEnableButtonTimer = new PhantomSprite();
            _sprite_DummySound = new PhantomSprite();
            _bMushroomPicked = false;
        }
        #endregion
        #region InitInfotextMethods
        public override void InitInfotexts()
        {
            // Five textures at coordinate entry 13 rotate in one infotext with priority 3. Each
            // texture uses the two fade methods below as its transitions.
            int iPriority = 3;

            _infoText_RotatesOnSpin = new HydraInfotext(1, iPriority);
            PhantomPoint p = _assetMap_Game.Coords.GetMidPoint(13);
            for (int i = 0; i < 5; i++)
            {
                PhantomSprite tmpSprite = PhantomSpriteFactory.CreateTextureSprite(_assetMap_Game.textures_InfoText[i], p, 1f);
                _infoText_RotatesOnSpin.AddInfotextSpriteAndTransitionDelegates(tmpSprite,
                                                                                new HydraInfotext.TransitionDelegate(InfoTextFadeIn),
                                                                                new HydraInfotext.TransitionDelegate(InfoTextFadeOut)
                                                                            );
            }
            // Rotation is checked when a SPIN_ENDED slot event arrives.
            _infoText_RotatesOnSpin.SetUpdateCheckSlotEvent(SlotEventTypes.SPIN_ENDED);
        }

        /// <summary>
        /// Fades the sprite from 0 to 1 starting at fStartTime and returns the fade length to the
        /// infotext: 5 ms under insta-spins, 1000 ms otherwise.
        /// </summary>
        private float InfoTextFadeIn(PhantomSprite pSprite, float fStartTime, int nIndex)
        {
            float fInterval = fStartTime;
            float fDuration = bInstaSpinsEnabled ? 5f : 1000f;

            pSprite.QueueFade(fInterval, 0f, 1f, fDuration);
            return fDuration;
        }

        /// <summary>
        /// Mirror of InfoTextFadeIn, from 1 to 0 with the same two durations.
        /// </summary>
        private float InfoTextFadeOut(PhantomSprite pSprite, float fStartTime, int nIndex)
        {
            float fInterval = fStartTime;
            float fDuration = bInstaSpinsEnabled ? 5f : 1000f;
            pSprite.QueueFade(fInterval, 1f, 0f, fDuration);
            return fDuration;
        }
        #endregion
        #region InitPaycharts
        /// <summary>
        /// Paychart content is loaded on demand under the "MysticalFairy" name.
        /// </summary>
        protected override HydraPaychart GetNewHydraPaychart()
        {
            return new HydraOnDemandPaychart("MysticalFairy");
        }

        public override void InitPaycharts()
        {
            base.InitPaycharts();
            // The payglass is drawn inside coordinate rect 14. The open sound is assigned and then
            // replaced by null, and the sound plays from HandleShowPaycharts instead.
            m_pPaychartObject.SetPayglassDrawRect(_assetMap_Game.Coords.GetRect(14));
            m_pPaychartObject.SetPaychartOpenSound(_assetMap_Game.sample_suck_in);
            m_pPaychartObject.SetPaychartOpenSound(null);
        }

        /// <summary>
        /// Opening the paychart and returning to the game both play the suck-in sample; paging in
        /// either direction plays the sparkle sample.
        /// </summary>
        public override void HandleShowPaycharts(SlotEvent e)
        {
            _assetMap_Game.sample_suck_in.Play();
        }

        public override void HandleReturnToGamePaychart(SlotEvent e)
        {
            _assetMap_Game.sample_suck_in.Play();
        }

        public override void HandlePreviousPaychart(SlotEvent e)
        {
            _assetMap_Game.sample_sparkle_2.Play();
        }

        public override void HandleNextPaychart(SlotEvent e)
        {
            _assetMap_Game.sample_sparkle_2.Play();
        }
        #endregion
        #region InitCelebrationsMethods
        public override void InitCelebrations()
        {
            base.InitCelebrations();
            // The win counter loops the bang-up sample and ends on the bang-end stinger. Free-spin
            // music uses the same counter sounds.
            pSlotCelebrationManager = new HydraSlotCelebrations(m_bShowAsCash);
            pSlotCelebrationManager.SetCounterLoopAndStinger(_assetMap_Game.sample_bangup, _assetMap_Game.sample_bangend);
            pSlotCelebrationManager.SetUsesCounterloop(true);
            pSlotCelebrationManager.InitFreeSpinSamples(_assetMap_Game.sample_FS_music_loop, _assetMap_Game.sample_bangup, _assetMap_Game.sample_bangend);
        }

        /// <summary>
        /// Each landed reel calls StopReel on the next one with delay 0, so reels 1 to 4 stop in
        /// sequence after reel 0, and the last reel stops nothing.
        /// </summary>
        public override void HandleReelLandedEvent(int iSetID, int iReelID)
        {
            base.HandleReelLandedEvent(iSetID, iReelID);
            HydraReelSet pSet = GetReelSet(iSetID);
            bool isLastReel = iReelID == pSet.GetNumberOfReels() - 1;
            if (!isLastReel)
            {
                pSet.StopReel(iReelID + 1, 0f);
            }
            // During free spins every landing also queues one of the eight chimes, drawn without
            // repeats, at the current time.
            if (m_DoingFreeSpins)
            {
                _sprite_DummySound.QueuePlaySound(PhantomUtil.PhantomGetTimeMS(), _samples_FreeSpinsLandSamples[_random_FreeSpinsReelStopSounds.GetNextIndex()]);
            }
            // Trigger-symbol sounds are checked on every landing, in both modes.
            HandleAnySymbolLanding(pSet, iReelID);
        }

        public void HandleAnySymbolLanding(HydraReelSet pSet, int iReelID)
        {
            float fCurTime = PhantomUtil.PhantomGetTimeMS();

            // A mushroom counts only while enough reels remain to reach three: reels left (5 minus
            // the reel index) plus mushrooms already counted must exceed 2. A first mushroom on
            // reel 2 gives 3 + 0 = 3 and counts; a first one on reel 3 gives 2 + 0 = 2 and is
            // ignored.
            if (pSet.GetNumberOfSymbolsOnReel(iReelID, (int)MysticalFairySymbolType.Scatter_Mushroom) > 0
                && (pSet.GetNumberOfReels() - iReelID + m_nBonusTriggerSoundsPlayed) > 2)
            {
                // This counter also serves as the trigger count that ShouldTriggerMushroomBonus
                // reads. The length check stops it at three and keeps the three-slot arrays in
                // range.
                if (m_nBonusTriggerSoundsPlayed < _pp_MushroomSymbols.Length)
                {
                    // Records the cell where GetSymbolRowOnReel finds the mushroom. The pick
                    // screen later places its buttons and sprites there.
                    _pp_MushroomSymbols[m_nBonusTriggerSoundsPlayed] = pSet.GetSymbolMidPosition(iReelID, pSet.GetSymbolRowOnReel(iReelID, (int)MysticalFairySymbolType.Scatter_Mushroom));
                    _sprite_DummySound.QueuePlaySound(fCurTime, _samples_MushroomLandSamples[m_nBonusTriggerSoundsPlayed]);
                    m_nBonusTriggerSoundsPlayed++;
                }
            }
            else if (pSet.GetNumberOfSymbolsOnReel(iReelID, (int)MysticalFairySymbolType.Scatter_Caterpillar) > 0)
            {
                // Caterpillar sounds follow consecutive reels from reel 0: a sound plays only when
                // the reel index equals the count already played. Caterpillars on reels 0, 1 and 2
                // sound three times, but one first seen on reel 1 never sounds.
                if (iReelID == _iNumberCatepillarSamplesPlayed)
                {
                    _sprite_DummySound.QueuePlaySound(fCurTime, _samples_ButtterflyBonusLandSamples[_iNumberCatepillarSamplesPlayed]);
                    _iNumberCatepillarSamplesPlayed++;
                }
            }
            else if (pSet.GetNumberOfSymbolsOnReel(iReelID, (int)MysticalFairySymbolType.Scatter_Moon) > 0)
            {
                // The chime plays when the reel index halved with integer division equals the moon
                // count so far. Moons on reels 0, 2 and 4 give 0=0, 1=1 and 2=2, so each one
                // chimes. The count rises on every moon reel, whether or not it chimed.
                if (iReelID / 2 == _iNumberMoonPlayed)
                {
                    _sprite_DummySound.QueuePlaySound(fCurTime, _samples_MoonBonusLandSamples[_iNumberMoonPlayed]);
                }
                _iNumberMoonPlayed++;
            }
        }

        /// <summary>
        /// Runs only in base spins and queues at most one feature, checking in priority order:
        /// mushroom, then moon, then butterfly. The moon flag is cleared first so it reflects only
        /// this spin's mushroom pick.
        /// </summary>
        protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            if (!m_DoingFreeSpins)
            {
                _bDidMushroomBonusTriggerMoon = false;

                if (ShouldTriggerMushroomBonus())
                {
                    // The mushroom trigger animations, intro and speech start now. The loop is
                    // scheduled to begin when the intro sample ends.
                    PlayMushroomBonusSymbolAnims();
                    _assetMap_Game.sample_MM_intro.Play();
                    _assetMap_Game.sample_MM_MM_1.Play();
                    float startTime = PhantomUtil.PhantomGetTimeMS() + _assetMap_Game.sample_MM_intro.GetAssetDuration();
                    _sprite_DummySound.QueuePlaySound(startTime, _assetMap_Game.sample_MM_loop, true);
                    // The mushroom entry is queued before SetupMushroomBonusPrize adds its
                    // follow-up entries, so the pick screen runs before free spins or the moon.
                    AddMushroomBonusToQueue(theQueue);

                    // A cheat prize list is used once: cloned into play, then cleared and
                    // unflagged, so the next trigger draws from the math model again.
                    if (_bMushroomCheatSet)
                    {
                        _ppp_MushroomBonus = _ppp_MushroomCheat.Clone();
                        _ppp_MushroomCheat.Clear();
                        _bMushroomCheatSet = false;
                    }
                    else
                    {
                        _ppp_MushroomBonus = (mathModel as MysticalFairyMathModel).GetMagicMushroomBonusAward();
                    }

                    SetupMushroomBonusPrize(_ppp_MushroomBonus, theQueue);
                }
                else if (ShouldTriggerMoonAndSkyBonus())
                {
                    AddMoonBonusToQueue(theQueue);
                }
                else if (IsButterflyBonus())
                {
                    AddButterflyBonusToQueue(theQueue);
                }
            }
        }

        /// <summary>
        /// Returns true only if each of reels 0, 2 and 4 shows a moon in rows 1 to 3. The first of
        /// those reels without one returns false straight away.
        /// </summary>
        private bool ShouldTriggerMoonAndSkyBonus()
        {
            int i, j;
            HydraReelSet set = GetCurrentReelset();
            bool tmpBool = false;
            for (i = 0; i < 5; i += 2)
            {
                for (j = 1; j <= 3; j++)
                {
                    // On a hit the inner loop breaks with the flag true. A miss sets it false, and
                    // a later row of the same reel can set it true again.
                    if (set.GetSymbolImageIndex(i, j) == (int)MysticalFairySymbolType.Scatter_Moon)
                    {
                        tmpBool = true;
                        break;
                    }
                    else
                    {
                        tmpBool = false;
                    }
                }
                if (!tmpBool)
                {
                    return tmpBool;
                }
            }
            return tmpBool;
        }

        /// <summary>
        /// The landing counter reaches 3 only when three mushrooms sounded on reels that could
        /// still complete the set. That makes the counter the trigger test.
        /// </summary>
        private bool ShouldTriggerMushroomBonus()
        {
            bool tmpBool = false;
            if (m_nBonusTriggerSoundsPlayed >= 3 && !m_bDoingFreeSpins)
            {
                tmpBool = true;
            }
            return tmpBool;
        }

        /// <summary>
        /// For each recorded mushroom, shows the trigger animation at once and hides and stops it
        /// again after one length of its own composition.
        /// </summary>
        private void PlayMushroomBonusSymbolAnims()
        {
            float startTime = PhantomUtil.PhantomGetTimeMS();
            for (int i = 0; i < 3; i++)
            {
                _sprites_MushroomSymbols[i].SetMidPosition(_pp_MushroomSymbols[i]);
                _sprites_MushroomSymbols[i].QueueFade(startTime, 0f, 1f, 0);
                _sprites_MushroomSymbols[i].QueueStartAnimation(startTime);
                float excitementPhaseDuration = _sprites_MushroomSymbols[i].GetAEComp().GetAnimationDuration();
                _sprites_MushroomSymbols[i].QueueFade(startTime + excitementPhaseDuration, 1f, 0f, 0);
                _sprites_MushroomSymbols[i].QueueStopAnimation(startTime + excitementPhaseDuration);
            }
        }

        /// <summary>
        /// The picked prize (prizes[0]) decides what follows. Type -3 queues fade-to-black then
        /// free spins with multiplier 1. Type -4 queues the moon feature. Any other type pays its
        /// value as a scatter multiplier at once: value 5 with betPerLine 2 pays 5 × 40 = 200.
        /// </summary>
        private void SetupMushroomBonusPrize(PhantomPickemPrizeList ppp_Mushroom, PhantomArrayList<BonusInformation> theQueue)
        {
            int tmpSprite_Key = ppp_Mushroom.prizes[0].iPrizeType;
            // Reset first so the moon path leaves the multiplier at 0.
            _lMushroomBonusMultiplier = 0;
            if (tmpSprite_Key == -3)
            {
                _lMushroomBonusMultiplier = 1;
                AddFadeToBlackFreeSpinsToQueue(theQueue);
                AddFreeSpinsBonusToQueue(theQueue);
            }
            else if (tmpSprite_Key == -4)
            {
                _bDidMushroomBonusTriggerMoon = true;
                AddMoonBonusToQueue(theQueue);
            }
            else
            {
                _lMushroomBonusMultiplier = ppp_Mushroom.prizes[0].iPrizeValue;
                SetWinningLineForMushroomScatter(GetCurrentReelset(), (int)MysticalFairySymbolType.Scatter_Mushroom);
            }
        }

        #region createBonusInfoMethods
        /// <summary>
        /// Fade-to-black step between the pick screen and free spins, with no trigger display or
        /// transition time.
        /// </summary>
        private void AddFadeToBlackFreeSpinsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation tmpBonusInfo = new BonusInformation();

            tmpBonusInfo.bNeedToShowTriggeredText = true;
            tmpBonusInfo.bNeedsToShowPaylineInfo = false;
            tmpBonusInfo.iUniqueID = (int)MysticalFairyUniqueIDs.MushroomBonusFadeBlock;
            tmpBonusInfo.eTaskType = BonusRoundTasks.BONUS;
            tmpBonusInfo.fTimeToShowTriggered = 0f;
            tmpBonusInfo.fTimeToTransitionOutOf = 0f;
            AddBonusToQueue(tmpBonusInfo, theQueue);
        }

        /// <summary>
        /// Press-to-start step. AddFreeSpinsBonusToQueue places it inside the free-spin entry's own
        /// task queue rather than the main queue.
        /// </summary>
        private void AddPressToStartToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation tmpBonusInfo = new BonusInformation();
            tmpBonusInfo.bNeedToShowTriggeredText = true;
            tmpBonusInfo.bNeedsToShowPaylineInfo = false;
            tmpBonusInfo.iUniqueID = (int)MysticalFairyUniqueIDs.MushroomBonusPressToStart;
            tmpBonusInfo.eTaskType = BonusRoundTasks.BONUS;
            tmpBonusInfo.fTimeToShowTriggered = 0f;
            tmpBonusInfo.fTimeToTransitionOutOf = 0f;

            AddBonusToQueue(tmpBonusInfo, theQueue);
        }

        private void AddFreeSpinsBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation tmpBonusInfo = new BonusInformation();

            // This entry has its own payout task queue, which receives the press-to-start step
            // below.
            tmpBonusInfo.m_bUsePayoutTaskQueue = true;
            tmpBonusInfo.bNeedToShowTriggeredText = true;
            tmpBonusInfo.bNeedToShowFreeSpinsRemainText = true;
            tmpBonusInfo.bNeedsToShowPaylineInfo = true;
            tmpBonusInfo.iUniqueID = (int)MysticalFairyUniqueIDs.FreeSpinsBonus;
            tmpBonusInfo.eTaskType = BonusRoundTasks.FREE_SPINS;
            tmpBonusInfo.fTimeToShowTriggered = 0f;
            // The number of spins comes from the math model.
            tmpBonusInfo.iFreeSpinCount = (mathModel as MysticalFairyMathModel).GetNumberOfFreeSpins();
            AddPressToStartToQueue(tmpBonusInfo.m_TaskQueue);

            // The scatter line pays the multiplier of 1, which is one total bet.
            // iFreeSpinWinOffset is set to the same amount, so betPerLine 5 gives 100.
            SetWinningLineForMushroomScatter(GetCurrentReelset(), (int)MysticalFairySymbolType.Scatter_Mushroom);
            iFreeSpinWinOffset = _lMushroomBonusMultiplier * (m_iBetPerLine * 20L);
            // The mushrooms are outlined as the trigger line in colour (253, 140, 0) and added to
            // the reel set.
            SetWinningLinesForBonus(tmpBonusInfo, GetCurrentReelset(), (int)MysticalFairySymbolType.Scatter_Mushroom, WinningLineTypes.BONUS, true, 137f + 116f, 105f + 35f, 0f);

            AddBonusToQueue(tmpBonusInfo, theQueue);
        }

        /// <summary>
        /// Shows the trigger for 2000 ms before InitMushroomBonus runs.
        /// </summary>
        private void AddMushroomBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation tmpBonusInfo = new BonusInformation();
            tmpBonusInfo.bNeedToShowTriggeredText = true;
            tmpBonusInfo.bNeedsToShowPaylineInfo = false;
            tmpBonusInfo.iUniqueID = (int)MysticalFairyUniqueIDs.MushroomBonus;
            tmpBonusInfo.eTaskType = BonusRoundTasks.BONUS;
            tmpBonusInfo.fTimeToShowTriggered = 2000f;
            tmpBonusInfo.fTimeToTransitionOutOf = 0f;

            AddBonusToQueue(tmpBonusInfo, theQueue);
        }

        private void AddMoonBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            _bonusInformation_Moon = new BonusInformation();
            _bonusInformation_Moon.eTaskType = BonusRoundTasks.BONUS;
            _bonusInformation_Moon.bNeedsToShowPaylineInfo = true;
            _bonusInformation_Moon.bNeedToShowTriggeredText = true;
            _bonusInformation_Moon.iUniqueID = (int)MysticalFairyUniqueIDs.MoonBonus;

            // After a mushroom pick the trigger display time is 0. Otherwise it is the FF intro
            // sample length minus the transition animation length.
            _bonusInformation_Moon.fTimeToShowTriggered = _bDidMushroomBonusTriggerMoon
                ? 0f
                : (_assetMap_Game.sample_FF_intro.GetSampleLength() - _assetMap_Game.aeComp_EFBns_Transition_AECompData.GetAnimationDuration());
            _bonusInformation_Moon.fTimeToTransitionOutOf = 0f;
            _bonusInformation_Moon.m_bUsePayoutTaskQueue = true;

            // The sky entry is nested in the moon entry's payout task queue rather than in the
            // main queue.
            AddSkyBonusToQueue(_bonusInformation_Moon.m_TaskQueue);
            // Outlines the mushrooms if they led here, otherwise the moons, in red (255, 0, 0).
            // The line is not added to the reel set; it is only kept so InitBonusTriggered can
            // play its pay animation.
            SetWinningLinesForBonus(_bonusInformation_Moon, GetCurrentReelset(), _bDidMushroomBonusTriggerMoon
                                    ? (int)MysticalFairySymbolType.Scatter_Mushroom
                                    : (int)MysticalFairySymbolType.Scatter_Moon, WinningLineTypes.BONUS, false, 255f, 0f, 0f);

            AddBonusToQueue(_bonusInformation_Moon, theQueue);
        }

        private void AddSkyBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation tmpBonusInfo = new BonusInformation();
            tmpBonusInfo.eTaskType = BonusRoundTasks.BONUS;
            tmpBonusInfo.iUniqueID = (int)MysticalFairyUniqueIDs.SkyBonus;
            tmpBonusInfo.fTimeToShowTriggered = 0f;
            tmpBonusInfo.fTimeToTransitionOutOf = 0f;
            AddBonusToQueue(tmpBonusInfo, theQueue);
        }

        /// <summary>
        /// Kept in a field because InitBonusTriggered and InitButterflyBonus read its line later.
        /// </summary>
        private void AddButterflyBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            _bonusInformationButterflyBonus = new BonusInformation();
            _bonusInformationButterflyBonus.eTaskType = BonusRoundTasks.BONUS;
            _bonusInformationButterflyBonus.iUniqueID = (int)MysticalFairyUniqueIDs.ButterflyBonus;
            _bonusInformationButterflyBonus.fTimeToShowTriggered = 2000f;
            _bonusInformationButterflyBonus.fTimeToTransitionOutOf = 0f;
            _bonusInformationButterflyBonus.bNeedsToShowPaylineInfo = true;
            _bonusInformationButterflyBonus.m_bUsePayoutTaskQueue = true;
            _bonusInformationButterflyBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

            // Caterpillars are gathered in blue (0, 0, 255) as SPECIFIC_SYMBOLS and not added yet.
            // InitButterflyBonus adds a priced clone once the hit count is known.
            SetWinningLinesForBonus(_bonusInformationButterflyBonus, GetCurrentReelset(), (int)MysticalFairySymbolType.Scatter_Caterpillar, WinningLineTypes.SPECIFIC_SYMBOLS, false, 0f, 0f, 55f + 200f);

            AddBonusToQueue(_bonusInformationButterflyBonus, theQueue);
        }

        /// <summary>
        /// Butterfly Bonus Trigger works radically different than the rest
        /// Caterpillars needs to land on the specific pattern, so new method added to check for those symbols.
        /// </summary>
        private bool IsButterflyBonus()
        {
            int i, j;
            bool bBTTriggered = false;
            bool bPaylineMatch = false;
            // Collects the row numbers (1 to 3) of caterpillars on reels 0 to 2, reel by reel and
            // row by row. The third one found sets the trigger flag.
            List<int> iList_BTSymbols = new List<int>();
            HydraReelSet SetA = GetReelSet(0);
            int[][] paylineShapes = pPaylineConfigData.GetPaylineShapes();
            // Find Cats in the Top Row
            for (i = 0; i <= 2; ++i)
            {
                for (j = 1; j <= 3; ++j)
                {
                    if (SetA.GetSymbolImageIndex(i, j) == (int)MysticalFairySymbolType.Scatter_Caterpillar)
                    {
                        iList_BTSymbols.Add(j);
                        if (iList_BTSymbols.Count == 3)
                        {
                            bBTTriggered = true;
                        }
                    }
                }
            }

            // Compare the found cats to all the paylines.
            if (bBTTriggered)
            {
                // With three found, the first three entries of each payline shape are compared
                // with the first three rows collected, and the first full match returns true. Rows
                // 2, 1, 2 match a line whose shape starts 2, 1, 2. With fewer than three
                // caterpillars no lines are checked and false is returned.
                for (i = 0; i < paylineShapes.Length; i++)
                {
                    // Assume it matches
                    bPaylineMatch = true;
                    for (j = 0; j < 3; j++)
                    {
                        if (paylineShapes[i][j] != iList_BTSymbols[j])
                        {
                            // Assumption Failed
                            bPaylineMatch = false;
                        }
                    }
                    if (bPaylineMatch)
                    {
                        // Min Pattern found, stop and return true
                        return bPaylineMatch;
                    }
                }
            }
            return bPaylineMatch;
        }

        /// <summary>
        /// Gathers every visible cell holding iSymbolType into a winning line of the given type and
        /// colour (components from 0 to 255, divided by 255) and stores it in pBonusInfo.line. The
        /// line is added to the set only when the bonus shows payline info and bShouldAddPayline is
        /// true.
        /// </summary>
        private void SetWinningLinesForBonus(BonusInformation pBonusInfo, HydraReelSet pSet, int iSymbolType, WinningLineTypes winningLineType, bool bShouldAddPayline = true, float fRed = 253f, float fGreen = 140f, float fBlue = 0f)
        {
            PhantomArrayList<HydraSymbol> winSymbolsOnLine = new PhantomArrayList<HydraSymbol>();
            HydraSymbol tmpSym = null;
            int j, k;

            WinningLineInfo tmpWLInfo = new WinningLineInfo();
            tmpWLInfo.winningLineType = winningLineType;

            for (j = 0; j < pSet.GetNumberOfReels(); j++)
            {
                // Rows run from 1 to the visible row count, the same numbering the trigger checks
                // use.
                for (k = 1; k < pSet.GetNumberOfVisibleRowsForReel(j) + 1; k++)
                {
                    tmpSym = pSet.GetHydraSymbolImage(j, k);

                    if (tmpSym.GetIndex() == iSymbolType)
                    {
                        tmpWLInfo.AddSymbolOfInterest(j, k);
                        // The winning symbol ends up as the last matching cell found.
                        tmpWLInfo.SetWinningHydraSymbol(tmpSym);
                        winSymbolsOnLine.Add(tmpSym);
                    }
                }
            }

            // The count is the number of matching cells. With none, an empty line is still stored.
            tmpWLInfo.winningSymbolCount = winSymbolsOnLine.Size();
            tmpWLInfo.SetSymbolsInPayline(winSymbolsOnLine);
            tmpWLInfo.payboxColor = new PhantomColor(fRed / 255f, fGreen / 255f, fBlue / 255f);
            tmpWLInfo.iReelSet = pSet.GetReelSetID();

            if (pBonusInfo.bNeedsToShowPaylineInfo && bShouldAddPayline)
            {
                pSet.AddWinningLine(tmpWLInfo);
            }

            pBonusInfo.line = tmpWLInfo;
        }

        /// <summary>
        /// Same scan as SetWinningLinesForBonus, but the result is always a SCATTER line added to
        /// the set and priced at multiplier × total bet (betPerLine × 20). Multiplier 4 at
        /// betPerLine 1 gives 80.
        /// </summary>
        private void SetWinningLineForMushroomScatter(HydraReelSet pSet, int iSymbolType)
        {
            PhantomArrayList<HydraSymbol> winSymbolsOnLine = new PhantomArrayList<HydraSymbol>();
            HydraSymbol tmpSym = null;
            int j, k;

            WinningLineInfo tmpWLInfo = new WinningLineInfo();
            tmpWLInfo.winningLineType = WinningLineTypes.SCATTER;

            for (j = 0; j < pSet.GetNumberOfReels(); j++)
            {
                for (k = 1; k < pSet.GetNumberOfVisibleRowsForReel(j) + 1; k++)
                {
                    tmpSym = pSet.GetHydraSymbolImage(j, k);

                    if (tmpSym.GetIndex() == iSymbolType)
                    {
                        tmpWLInfo.AddSymbolOfInterest(j, k);
                        tmpWLInfo.SetWinningHydraSymbol(tmpSym);
                        winSymbolsOnLine.Add(tmpSym);
                    }
                }
            }

            tmpWLInfo.winningSymbolCount = winSymbolsOnLine.Size();
            tmpWLInfo.SetSymbolsInPayline(winSymbolsOnLine);
            tmpWLInfo.creditsWon = _lMushroomBonusMultiplier * (m_iBetPerLine * 20L);
            // The third formatting flag is true when the total bet is at least 100.
            tmpWLInfo.text = "Scatter Pays: " + HydraUtil.GetMoneyStringFromPennies(tmpWLInfo.creditsWon, true, GetTotalBetAmount(true) >= 100, true);

            //Send dummy call to signal application of scatter win (instaspin)
            if (bInstaSpinsEnabled)
            {
                SlotEventDispatcher.Broadcast(new SlotEventBonusEnded(tmpWLInfo.creditsWon, 0, false, false, (int)MysticalFairyUniqueIDs.MushroomBonus));
            }

            // Same orange (253, 140, 0) as the default colour of SetWinningLinesForBonus.
            tmpWLInfo.payboxColor = new PhantomColor(253f / 255f, 140f / 255f, 0f);
            tmpWLInfo.iReelSet = pSet.GetReelSetID();

            pSet.AddWinningLine(tmpWLInfo);
        }
        #endregion

        /// <summary>
        /// The butterfly feature returns its own music and the moon feature returns the FF intro.
        /// Every other bonus falls back to the base choice.
        /// </summary>
        public override PhantomSample GetTriggeredFeatureSample(int triggeringSymbol)
        {
            if(GetCurrentBonusID() == (int)MysticalFairyUniqueIDs.ButterflyBonus)
            {
                return _assetMap_Game.sample_BB_music;
            }
            if(GetCurrentBonusID() == (int)MysticalFairyUniqueIDs.MoonBonus)
            {
                return _assetMap_Game.sample_FF_intro;
            }
            return base.GetTriggeredFeatureSample(triggeringSymbol);
        }

        public override void InitBonusTriggered()
        {
            base.InitBonusTriggered();
            switch (GetCurrentBonusID())
            {
                case (int)MysticalFairyUniqueIDs.MoonBonus:
                    // The moon trigger sound is skipped after a mushroom pick. In both cases the
                    // stored moon line gets its pay animation.
                    if (!_bDidMushroomBonusTriggerMoon)
                    {
                        _sprite_DummySound.QueuePlaySound(PhantomUtil.PhantomGetTimeMS(), _assetMap_Game.sample_MoonTrigger);
                    }
                    PlayPayAnimation(PhantomUtil.PhantomGetTimeMS(), _bonusInformation_Moon.line);
                    break;
                case (int)MysticalFairyUniqueIDs.ButterflyBonus:
                    PlayPayAnimation(PhantomUtil.PhantomGetTimeMS(), _bonusInformationButterflyBonus.line);
                    break;
            }
        }

        public override void InitBonus()
        {
            // Dispatches on the current queue entry's unique ID. IDs not listed, such as free
            // spins, go to the base handling.
            switch (GetCurrentBonusID())
            {
                case (int)MysticalFairyUniqueIDs.MushroomBonusFadeBlock:
                    InitFadeToBlackFS();
                    break;
                case (int)MysticalFairyUniqueIDs.MushroomBonusPressToStart:
                    InitPressToStartFS();
                    break;
                case (int)MysticalFairyUniqueIDs.MoonBonus:
                    // Clears the drawn paylines before the moon feature starts.
                    GetCurrentReelset().GetPaylineRenderer().Reset();
                    _moonBonus.InitBonus(GetTotalBetAmount(true), m_iBetPerLine);
                    break;
                case (int)MysticalFairyUniqueIDs.SkyBonus:
                    // The sky bonus receives the moon's BonusInformation, the entry whose task
                    // queue holds it.
                    _skyBonus.InitBonus(GetTotalBetAmount(true), m_iBetPerLine, GetCurrentReelset(), _bonusInformation_Moon);
                    break;
                case (int)MysticalFairyUniqueIDs.ButterflyBonus:
                    InitButterflyBonus();
                    break;
                case (int)MysticalFairyUniqueIDs.MushroomBonus:
                    InitMushroomBonus();
                    break;
                default:
                    base.InitBonus();
                    break;
            }
        }

        public override void UpdateBonus()
        {
            // Each case calls CheckPayoutStatus when its part is over. The moon and sky cases poll
            // GetIsFinished every frame.
            switch (GetCurrentBonusID())
            {
                case (int)MysticalFairyUniqueIDs.MushroomBonusFadeBlock:
                    UpdateFadeToBlackFS();
                    break;
                case (int)MysticalFairyUniqueIDs.MushroomBonusPressToStart:
                    UpdatePressToStartFS();
                    break;
                case (int)MysticalFairyUniqueIDs.MushroomBonus:
                    UpdateMushroomBonus();
                    break;
                case (int)MysticalFairyUniqueIDs.MoonBonus:
                    _moonBonus.UpdateBonus();
                    if (_moonBonus.GetIsFinished())
                    {
                        CheckPayoutStatus();
                    }
                    break;
                case (int)MysticalFairyUniqueIDs.SkyBonus:
                    _skyBonus.UpdateBonus();
                    if (_skyBonus.GetIsFinished())
                    {
                        CheckPayoutStatus();
                    }
                    break;
                case (int)MysticalFairyUniqueIDs.ButterflyBonus:
                    UpdateButterflyBonus();
                    break;
                default:
                    base.UpdateBonus();
                    break;
            }
        }


        public override void CalibrateFreeSpins()
        {
            base.CalibrateFreeSpins();
            // Free spins play on set 1 with randomised reels.
            SwitchToSet(1, true);
        }

        public override void CalibrateNormalSpins()
        {
            base.CalibrateNormalSpins();
            // Normal spins return to set 0 and restore the plates, backgrounds and infotext that
            // the free-spin steps changed, then stop free-spin music with a 500 ms fade.
            SwitchToSet(0, false);
            _infoText_RotatesOnSpin.SetEnabled(true);
            spriteFreeSpinReelPlate.SetFadeLevel(0);
            spriteReelPlate.SetFadeLevel(1);
            _sprite_FSReelBackground.SetFadeLevel(0);
            _sprite_ReelBackground.SetFadeLevel(_fReelBackgroundFade);
            pSlotCelebrationManager.StopFreeSpinMusic(500f);
        }

        #region InitBonusMethods
        /// <summary>
        /// Fades the transition cover from 0 to 1 over 250 ms and runs the dummy timer for the same
        /// span. UpdateFadeToBlackFS hands back when the timer completes.
        /// </summary>
        private void InitFadeToBlackFS()
        {
            float startTime = PhantomUtil.PhantomGetTimeMS();

            float fTransitionDuration = 250.0f + 0f;

            _sprite_Transition.QueueFade(startTime, 0f, 1f, fTransitionDuration);
            _sprite_DummyFadeToBlackTimer.QueueDummyAction(startTime, fTransitionDuration);
        }

        private void UpdateFadeToBlackFS()
        {
            if (_sprite_DummyFadeToBlackTimer.ActionsComplete())
            {
                CheckPayoutStatus();
            }
        }

        /// <summary>
        /// Fades the cover back out over 250 ms while swapping reel plates. The free-spin
        /// background jumps to 0.55 and the base background to 0, both with zero duration. Input is
        /// accepted once the dummy timer fires at 250 ms.
        /// </summary>
        private void InitPressToStartFS()
        {
            float fDuration = 250f;
            float startTime = PhantomUtil.PhantomGetTimeMS();

            _sprite_Transition.QueueFade(startTime, 1f, 0f, fDuration);

            _sprite_PressToStart.QueueFade(startTime, 0f, 1f);
            _sprite_PressToStart.StartAnimation();

            spriteFreeSpinReelPlate.QueueFade(startTime, 0f, 1f);
            spriteReelPlate.QueueFade(startTime, 1f, 0f);

            _sprite_FSReelBackground.QueueFade(startTime, 0f, .55f, 0f);
            _sprite_ReelBackground.QueueFade(startTime, _fReelBackgroundFade, 0f, 0f);
            _sprite_DummyPressToStartTimer.QueueDummyAction(startTime + fDuration, 0f);

            // Layer 3 starts visible and the blink clock restarts from now.
            TurnOnPressToStartLayerAndResetTimer();

        }

        private void UpdatePressToStartFS()
        {
            // The prompt blinks every frame. After the 250 ms timer it waits for a mouse-button
            // release, or proceeds at once under insta-spins, then plays the particle and chime,
            // fades the prompt over 500 ms and hands back.
            TogglePressToStartLayer(PhantomUtil.PhantomGetTimeMS());
            if (_sprite_DummyPressToStartTimer.ActionsComplete())
            {
                _infoText_RotatesOnSpin.SetEnabled(false);
                if (PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled)
                {
                    float fCurTime = PhantomUtil.PhantomGetTimeMS();
                    _sprite_PressToStartParticle.SetFadeLevel(1);
                    _sprite_PressToStartParticle.StartAnimation();
                    _sprite_DummySound.QueuePlaySound(fCurTime, _assetMap_Game.sample_Glock_C5);

                    float fPressToStartFadeTime = 500f;
                    _sprite_PressToStart.QueueFade(fCurTime, 1f, 0f, fPressToStartFadeTime);
                    CheckPayoutStatus();
                }
            }
        }

        private void InitButterflyBonus()
        {
            // The math-model count is always drawn. Cheat digits override it when set, with unset
            // digits read as 0, so digits (1, -1, 5) give "105".
            int iButterflyHits = (mathModel as MysticalFairyMathModel).GetButterflyBonus();
            if (_bIsCheatingButterflyBonus)
            {
                int i;
                string cheatString = string.Empty;
                for (i = 0; i < _iButterflyCheatIndicies.Length; i++)
                {
                    int currentDigit = _iButterflyCheatIndicies[i];
                    if (currentDigit == -1)
                    {
                        currentDigit = 0;
                    }
                    cheatString += currentDigit.ToString();
                }
                iButterflyHits = Convert.ToInt32(cheatString);
            }
            _butterflyBonus.StartButterflyBonus(iButterflyHits, m_iBetPerLine, GetCurrentReelset());
            // The pay is hits × betPerLine, so 105 hits at 2 per line pay 210. The text flag
            // depends on betPerLine here, not on the total bet.
            _bonusInformationButterflyBonus.line.creditsWon = iButterflyHits * m_iBetPerLine;
            _bonusInformationButterflyBonus.line.text = "Bonus Paid: " + HydraUtil.GetMoneyStringFromPennies(iButterflyHits * m_iBetPerLine, true, m_iBetPerLine >= 100, false);
            // A clone of the priced line is added to the current set for display.
            GetCurrentReelset().AddWinningLine(_bonusInformationButterflyBonus.line.Clone());

            _infoText_RotatesOnSpin.SetEnabled(false);
        }

        private void UpdateButterflyBonus()
        {
            // Hands back, and restores the infotext, once the butterfly object reports inactive.
            if (!_butterflyBonus.IsBonusActive())
            {
                _infoText_RotatesOnSpin.SetEnabled(true);
                CheckPayoutStatus();
            }
        }

        /// <summary>
        /// Timeline from now (t): the fairy intro plays and switches to idle when its animation
        /// ends. The board and title fade in at t+500 and the board animates. After the board's
        /// length (say 1500 ms, so t+2000) the highlights and the SHROOMS loop start, the speech
        /// plays at t+2200 and the buttons become clickable at t+3000.
        /// </summary>
        private void InitMushroomBonus()
        {
            _bMushroomPicked = false;
            _bHasEnabledButtons = false;
            _infoText_RotatesOnSpin.SetEnabled(false);
            _sprite_FairyIntro.SetFadeLevel(1f);
            _sprite_FairyIntro.StartAnimation();
            _assetMap_Game.sample_shroom_fairy_2.Play();

            float startTime = _sprite_FairyIntro.GetAEComp().GetAnimationDuration() + PhantomUtil.PhantomGetTimeMS();
            _sprite_FairyIdle.QueueFade(startTime, 0f, 1f);
            _sprite_FairyIdle.QueueStartAnimation(startTime);
            _sprite_FairyIntro.QueueFade(startTime, 1f, 0f);
            _sprite_FairyIntro.QueueStopAnimation(startTime);
            _sprite_DummySound.QueuePlaySound(startTime, _assetMap_Game.sample_sparkle_2);

            // Undoes a reversed playback left from closing the previous pick screen, so the board
            // opens forwards.
            if (_sprite_MushroomBonusBoard.IsAnimationPlaybackFlipped())
                _sprite_MushroomBonusBoard.FlipAnimationPlayback();

            float currentTime = PhantomUtil.PhantomGetTimeMS() + 500f;
            _sprite_MushroomBonusTitle.QueueFade(currentTime, 0f, 1f);
            _sprite_MushroomBonusBoard.QueueFade(currentTime, 0f, 1f);
            _sprite_MushroomBonusBoard.QueueStartAnimation(currentTime);
            _assetMap_Game.sample_frame.Play();

            float animationDuration = currentTime;
            float totalMushroomBonusBoardDuration = _sprite_MushroomBonusBoard.GetAEComp().GetAnimationDuration();
            TurnMushroomBonusSpritesOnOff(animationDuration + totalMushroomBonusBoardDuration, 0, 0, 1);
            _sprite_DummySound.QueuePlaySound(animationDuration + totalMushroomBonusBoardDuration, _assetMap_Game.sample_SHROOMS, true);
            float extraDelay = 200;
            _sprite_DummySound.QueuePlaySound(animationDuration + totalMushroomBonusBoardDuration + extraDelay, _assetMap_Game.sample_MM_MM_2);

            _sprite_MushroomBnsEnableButtonTimer.QueueDummyAction(animationDuration + totalMushroomBonusBoardDuration + 1000f, 0f);

            // Each button gets a cell-sized rect (coordinate entry 7) centred on a recorded
            // mushroom. The buttons stay disabled until the enable timer fires.
            for (int i = 0; i < 3; i++)
            {
                PhantomRect tmpPR;
                tmpPR = new PhantomRect();
                tmpPR.w = _assetMap_Game.Coords.GetRect(7).w;
                tmpPR.h = _assetMap_Game.Coords.GetRect(7).h;
                tmpPR.SetCenter(_pp_MushroomSymbols[i]);
                _pList_MushroomButton[i].SetMORect(tmpPR);
                _pList_MushroomButton[i].SetEnabled(false);
            }
        }

        private void UpdateMushroomBonus()
        {
            // The buttons are enabled once per bonus, on the first frame the enable timer is
            // complete.
            if (_sprite_MushroomBnsEnableButtonTimer.ActionsComplete() && !_bHasEnabledButtons)
            {
                _bHasEnabledButtons = true;
                for (int i = 0; i < 3; i++)
                {
                    _pList_MushroomButton[i].SetEnabled(true);
                }
            }
            if (_sprite_MushroomBnsTimer.ActionsComplete())
            {
                // Completion needs the reveal timer finished and a pick made, or insta-spins. The
                // click handler sets both, with the timer ending after the 1000 ms fade.
                if (_bMushroomPicked || bInstaSpinsEnabled)
                {
                    _bMushroomPicked = false;
                    _sprite_DummySound.QueueFadeOutSound(PhantomUtil.PhantomGetTimeMS(), 200, _assetMap_Game.sample_MM_loop, false);
                    CheckPayoutStatus();

                    // Multiplier prizes (3 to 6) turn the infotext back on here. Free spins (1)
                    // and moon (0) leave it off.
                    if (_lMushroomBonusMultiplier > 1)
                    {
                        _infoText_RotatesOnSpin.SetEnabled(true);
                    }
                }
            }
        }

        /// <summary>
        /// Positions and fades the three highlight sets on the recorded mushrooms. Fading in
        /// (fFadeTo &gt; 0) queues their animations to start at fStartTime. Fading out stops them
        /// at once, fades the fairy idle over 200 ms and stops it after fDuration.
        /// </summary>
        private void TurnMushroomBonusSpritesOnOff(float fStartTime, float fDuration, float fFadeFrom, float fFadeTo)
        {
            for (int i = 0; i < 3; i++)
            {
                _sprites_MushroomSym_Yellow[i].SetMidPosition(_pp_MushroomSymbols[i]);
                _sprites_MushroomSym_Yellow[i].QueueFade(fStartTime, fFadeFrom, fFadeTo, fDuration);
                _sprites_MushroomSym_Highlight_Particle[i].SetMidPosition(_pp_MushroomSymbols[i]);
                _sprites_MushroomSym_Highlight_Particle[i].QueueFade(fStartTime, fFadeFrom, fFadeTo, fDuration);
                _sprites_MushroomPickIdle[i].SetMidPosition(_pp_MushroomSymbols[i]);
                _sprites_MushroomPickIdle[i].GetAEComp().SetLoops(true);
                _sprites_MushroomPickIdle[i].QueueFade(fStartTime, fFadeFrom, fFadeTo, fDuration);
                if (fFadeTo > 0)
                {
                    _sprites_MushroomSym_Yellow[i].QueueStartAnimation(fStartTime);
                    _sprites_MushroomSym_Highlight_Particle[i].QueueStartAnimation(fStartTime);
                    _sprites_MushroomPickIdle[i].QueueStartAnimation(fStartTime);
                }
                else
                {
                    _sprites_MushroomSym_Yellow[i].StopAnimation();
                    _sprites_MushroomSym_Highlight_Particle[i].StopAnimation();
                    _sprites_MushroomPickIdle[i].StopAnimation();
                    _sprite_FairyIdle.QueueFade(fStartTime, fFadeFrom, fFadeTo, 200f);
                    _sprite_FairyIdle.QueueStopAnimation(fStartTime + fDuration);
                }
            }
        }

        private void MushroomButtonClickedHandler(ButtonEvent e)
        {
            // The tapped button's event ID indexes the mushroom positions.
            int iSprite_Key = e.eventID;
            float fTime = PhantomUtil.PhantomGetTimeMS();
            // Unity's integer Random.Range leaves out the upper bound, so rnd is 0 to 3 and picks
            // one of four multiplier speech samples. The follow-up speech is queued for when that
            // sample ends.
            int rnd = UnityEngine.Random.Range(0, 4);
            _assetMap_Game.sample_Glock_C5.Play();
            _sprite_DummySound.QueueStopSound(fTime, _assetMap_Game.sample_MM_MM_2);
            _sprite_DummySound.QueueStopSound(fTime, _assetMap_Game.sample_SHROOMS, false);
            // Multiplier prizes find their sprite by value (3 to 6). Special prizes find theirs by
            // type (-3 or -4).
            if (_ppp_MushroomBonus.prizes[0].iPrizeType >= 0)
            {
                _sprites_MushroomSelected[(int)_ppp_MushroomBonus.prizes[0].iPrizeValue].SetMidPosition(_pp_MushroomSymbols[iSprite_Key]);
                _sprites_MushroomSelected[(int)_ppp_MushroomBonus.prizes[0].iPrizeValue].SetFadeLevel(1f);
                _assetMap_Game.samples_MM_Mult_Sounds[rnd].Play();

                float fSpeechDuration = _assetMap_Game.samples_MM_Mult_Sounds[rnd].GetSampleLength();
                _sprite_DummySound.QueuePlaySound(fTime + fSpeechDuration, _assetMap_Game.sample_MM_MM_9);
            }
            else
            {
                _sprites_MushroomSelected[_ppp_MushroomBonus.prizes[0].iPrizeType].SetMidPosition(_pp_MushroomSymbols[iSprite_Key]);
                _sprites_MushroomSelected[_ppp_MushroomBonus.prizes[0].iPrizeType].SetFadeLevel(1f);
                if (_ppp_MushroomBonus.prizes[0].iPrizeType == -4)
                {
                    _assetMap_Game.sample_MoonTrigger.Play();
                }
                else if (_ppp_MushroomBonus.prizes[0].iPrizeType == -3)
                {
                    _assetMap_Game.sample_MM_MM_7.Play();
                    // The free-spin prize starts the free-spin music at the moment of the pick.
                    _sprite_DummySound.QueuePlaySound(fTime, _assetMap_Game.sample_FS_music_intro);
                    pSlotCelebrationManager.StartFreeSpinMusic();
                }
            }
            // The other two buttons show prizes[1] and prizes[2] in button order. Tapping button 1
            // puts prizes[1] on button 0 and prizes[2] on button 2.
            int iSprite_Values = 1;
            for (int i = 0; i < 3; i++)
            {
                if (i != iSprite_Key)
                {
                    if (_ppp_MushroomBonus.prizes[iSprite_Values].iPrizeType >= 0)
                    {
                        _sprites_MushroomUnSelected[(int)_ppp_MushroomBonus.prizes[iSprite_Values].iPrizeValue].SetMidPosition(_pp_MushroomSymbols[i]);
                        _sprites_MushroomUnSelected[(int)_ppp_MushroomBonus.prizes[iSprite_Values].iPrizeValue].SetFadeLevel(1f);
                    }
                    else
                    {
                        _sprites_MushroomUnSelected[_ppp_MushroomBonus.prizes[iSprite_Values].iPrizeType].SetMidPosition(_pp_MushroomSymbols[i]);
                        _sprites_MushroomUnSelected[_ppp_MushroomBonus.prizes[iSprite_Values].iPrizeType].SetFadeLevel(1f);
                    }
                    iSprite_Values++;
                }
            }
            // All buttons are disabled so only one pick is taken.
            for (int i = 0; i < 3; i++)
            {
                _pList_MushroomButton[i].SetEnabled(false);
            }
            // Everything stays up for 4000 ms and then fades over 1000 ms. Only reveal sprites
            // that are visible are faded. The board replays reversed at the same moment, and the
            // end timer fires 5000 ms after the tap.
            float fRevealWindowDuration = 3000f + 1000f;
            fTime += fRevealWindowDuration;
            float fFadeOutDuration = 1000f;
            //Fade Off Sprites
            foreach (int key in _sprites_MushroomSelected.Keys)
            {
                if (_sprites_MushroomSelected[key].GetFadeLevel() > 0)
                {
                    _sprites_MushroomSelected[key].QueueFade(fTime, 1f, 0f, fFadeOutDuration);
                }

            }
            foreach (int key in _sprites_MushroomUnSelected.Keys)
            {
                if (_sprites_MushroomUnSelected[key].GetFadeLevel() > 0)
                {
                    _sprites_MushroomUnSelected[key].QueueFade(fTime, 1f, 0f, fFadeOutDuration);
                }
            }

            _bMushroomPicked = true;
            _sprite_MushroomBonusBoard.FlipAnimationPlayback();
            _sprite_MushroomBonusBoard.QueueStartAnimation(fTime);
            _sprite_MushroomBonusTitle.QueueFade(fTime, 1f, 0f, fFadeOutDuration);

            TurnMushroomBonusSpritesOnOff(fTime, fFadeOutDuration, 1f, 0f);

            _sprite_MushroomBnsTimer.QueueDummyAction(fTime + fFadeOutDuration, 0f);
        }

        private void TogglePressToStartLayer(float fTime)
        {
            // Toggles layer 3 once more than 700 ms have passed since the last toggle, which makes
            // the prompt blink on and off.
            if (fTime > _fTimePressToStartLayerToggled + _fPressToStartOnOffDelay)
            {
                _fTimePressToStartLayerToggled = fTime;
                bool isDisabled = !_sprite_PressToStart.GetAEComp().GetLayer(3).IsDisabled();
                _sprite_PressToStart.GetAEComp().SetLayerDisabled(3, isDisabled);
            }
        }

        private void TurnOnPressToStartLayerAndResetTimer()
        {
            _sprite_PressToStart.GetAEComp().SetLayerDisabled(3, false);
            _fTimePressToStartLayerToggled = PhantomUtil.PhantomGetTimeMS();
        }
        #endregion

        protected override float GetTransitionOutOfBonusRoundDuration()
        {
            // Transitions out of bonus rounds, free-spin mode and the free-spin fade all take no
            // time.
            return 0.0f;
        }

        protected override float GetTransitionOutOfFreeSpinModeDuration()
        {
            return 0.0f;
        }

        protected override float GetTransitionOutOfFreeSpinsFadeDuration()
        {
            return 0.0f;
        }

        public override float GetYCoordForTheTopOfDashboard()
        {
            // The top of the dashboard is the height of coordinate rect 1.
            return _assetMap_Game.Coords.GetRect(1).h;
        }
        #endregion

        public override void RenderSymbolOverlayLayer()
        {
            // Draw order: pay animation sprites, moon top particles, reel dividers, moon and sky
            // layers, the reel frame, then a moon layer above the frame. Each moon pay sprite is
            // clipped to one cell by re-centring the shared clip rect and removing it again after
            // drawing.
            base.RenderSymbolOverlayLayer();
            foreach (int key in _dict_PaylineSprites.Keys)
            {
                foreach (PhantomSprite tmpSprite in _dict_PaylineSprites[key])
                {
                    if (key == (int)MysticalFairySymbolType.Scatter_Moon)
                    {
                        _rect_SymbolClip.SetCenter(tmpSprite.GetMidPosition());
                        DrawUtils.AddClipRect(_rect_SymbolClip);
                    }
                    tmpSprite.Draw();
                    if (key == (int)MysticalFairySymbolType.Scatter_Moon)
                    {
                        DrawUtils.RemoveLastClipRectAdded();
                    }
                }

            }
            for (int i = 0; i < 5; i++)
            {
                _sprites_MoonTopParticle[i].Draw();
            }

            for (int i = 0; i < 4; i++)
            {
                _sprites_ReelDividers[i].Draw();
            }
            _moonBonus.RenderAboveReelFrameDividers();
            _skyBonus.RenderAboveReelFrameDividers();
            _sprite_ReelFrame.Draw();
            _moonBonus.RenderAboveSkyBonus();
        }
        public override void RenderReelPlateLayer() { base.RenderReelPlateLayer(); }

        public override void RenderPreSymbolLayer()
        {
            base.RenderPreSymbolLayer();
            // Backgrounds are drawn under the symbols and clipped to rect 8. The free-spin
            // background is drawn over the base one, so its fade level decides which one shows.
            DrawUtils.SetClipRect(_rect_ReelBackground);
            _sprite_ReelBackground.Draw();
            _sprite_FSReelBackground.Draw();
            DrawUtils.UnSetClipRect();
        }

        public override void RenderGameOverlay()
        {
            // Later draws cover earlier ones. The transition cover comes after every mushroom
            // sprite so fade-to-black hides them, and the butterfly sprites are drawn last, only
            // while that feature is active.
            base.RenderGameOverlay();
            _infoText_RotatesOnSpin.Draw();
            _sprite_PressToStart.Draw();
            _sprite_PressToStartParticle.Draw();
            _sprite_MushroomBonusBoard.Draw();
            _sprite_MushroomBonusTitle.Draw();

            _sprite_FairyIntro.Draw();
            _sprite_FairyIdle.Draw();
            for (int i = 0; i < 3; i++)
            {
                _sprites_MushroomSymbols[i].Draw();
                _sprites_MushroomSym_Yellow[i].Draw();
                _sprites_MushroomSym_Highlight_Particle[i].Draw();
                _sprites_MushroomPickIdle[i].Draw();
            }

            foreach (int key in _sprites_MushroomSelected.Keys)
            {
                _sprites_MushroomSelected[key].Draw();
            }
            foreach (int key in _sprites_MushroomUnSelected.Keys)
            {
                _sprites_MushroomUnSelected[key].Draw();
            }

            _sprite_Transition.Draw();

            if (_butterflyBonus != null && _butterflyBonus.IsBonusActive())
            {
                _butterflyBonus.RenderButterflySprites();
            }
        }

        public override void RenderBonusRound()
        {
            base.RenderBonusRound();
            // During bonus rounds all the game layers are drawn as well.
            RenderGameLayers();
        }

        #region UpdateVisualsMethods

        private void SwitchToSet(int iSwitchToSetID, bool bShouldRandomizeReels)
        {
            // Clears pay animations, then makes only the target set active, visible and
            // broadcasting. EndPaylineCycle gets true, and the reels are randomised, only for the
            // target set and only when asked.
            int i = 0;
            bool bIsActive = false;
            StopAndClearPayAnimations();
            for (i = 0; i < pListReelSets.Size(); i++)
            {
                HydraReelSet tmpSet = GetReelSet(i);
                bIsActive = i == iSwitchToSetID;
                tmpSet.SetIsActive(bIsActive);
                tmpSet.SetIsVisible(bIsActive);
                tmpSet.SetDoBroadcastLineInfo(bIsActive);
                tmpSet.EndPaylineCycle(bIsActive && bShouldRandomizeReels);
                if (bIsActive && bShouldRandomizeReels)
                {
                    tmpSet.RandomizeReels();
                }
            }
        }

        public override void UpdateGameObjects()
        {
            // Every sprite is updated each frame, including the draw-less timers and the sound
            // sprite. The bonus update handlers poll the ActionsComplete state of timers updated
            // here.
            base.UpdateGameObjects();

            _sprite_ReelFrame.Update();
            _sprite_ReelBackground.Update();
            _sprite_FSReelBackground.Update();

            for (int i = 0; i < 4; i++)
            {
                _sprites_ReelDividers[i].Update();
            }
            _infoText_RotatesOnSpin.Update();
            foreach (int key in _dict_PaylineSprites.Keys)
            {
                foreach (PhantomSprite tmpSprite in _dict_PaylineSprites[key])
                {
                    tmpSprite.Update();
                }
            }
            for (int i = 0; i < 5; i++)
            {
                _sprites_MoonTopParticle[i].Update();
            }
            _sprite_PressToStart.Update();
            _sprite_PressToStartParticle.Update();
            _sprite_Transition.Update();
            _sprite_DummyPressToStartTimer.Update();
            _sprite_DummyFadeToBlackTimer.Update();
            spriteReelPlate.Update();
            spriteFreeSpinReelPlate.Update();

            _moonBonus.Update();
            _skyBonus.Update();

            // Butterfly sprites update only while that feature is active.
            if (_butterflyBonus != null && _butterflyBonus.IsBonusActive())
            {
                _butterflyBonus.UpdateButterflyBonusSprites();
            }

            _sprite_MushroomBonusTitle.Update();
            _sprite_FairyIntro.Update();
            _sprite_FairyIdle.Update();
            _sprite_MushroomBnsTimer.Update();
            _sprite_MushroomBnsEnableButtonTimer.Update();
            _sprite_DummySound.Update();
            _sprite_MushroomBonusBoard.Update();
            for (int i = 0; i < 3; i++)
            {
                _sprites_MushroomSymbols[i].Update();
                _sprites_MushroomSym_Yellow[i].Update();
                _sprites_MushroomSym_Highlight_Particle[i].Update();
                _sprites_MushroomPickIdle[i].Update();
                _pList_MushroomButton[i].Update();
            }
            foreach (int key in _sprites_MushroomSelected.Keys)
            {

                _sprites_MushroomSelected[key].Update();
            }
            foreach (int key in _sprites_MushroomUnSelected.Keys)
            {
                _sprites_MushroomUnSelected[key].Update();
            }
        }
        public override float GetPaylineCycleInterval()
        {
            // Each winning line shows for 4000 ms, or 5 ms under insta-spins.
            return bInstaSpinsEnabled ? 5f : 4000f;
        }

        protected override void HandleShowWinningLine(SlotEvent e)
        {
            base.HandleShowWinningLine(e);

            // For each line shown, the previous pay animations are cleared and the animations for
            // the current line are played.
            SlotEventShowWinningLine e2 = e as SlotEventShowWinningLine;
            WinningLineInfo winningLine = e2.winningLines.At(e2.currentShowingIndex);
            StopAndClearPayAnimations();
            PlayPayAnimation(PhantomUtil.PhantomGetTimeMS(), winningLine);
        }

        private void PlayPayAnimation(float fTime, WinningLineInfo winningLine)
        {
            // For each symbol in the line whose type has pay sprites (wild, moon, caterpillar),
            // the sprite at the same index i is moved onto the symbol, shown and started. A moon
            // also starts the top particle at index i. Symbols of other types are skipped.
            PhantomArrayList<HydraSymbol> tmpSyms = winningLine.GetSymbolsInPayline();
            for (int i = 0; i < winningLine.winningSymbolCount; i++)
            {
                HydraSymbol tmpSym = tmpSyms.At(i);
                if (_dict_PaylineSprites.ContainsKey(tmpSym.GetIndex()))
                {
                    _dict_PaylineSprites[tmpSym.GetIndex()][i].SetMidPosition(tmpSym.GetMidPosition());
                    _dict_PaylineSprites[tmpSym.GetIndex()][i].SetFadeLevel(1f);
                    _dict_PaylineSprites[tmpSym.GetIndex()][i].StartAnimation();
                    if (tmpSym.GetIndex() == (int)MysticalFairySymbolType.Scatter_Moon)
                    {
                        _sprites_MoonTopParticle[i].SetMidPosition(tmpSym.GetMidPosition());
                        _sprites_MoonTopParticle[i].SetFadeLevel(1f);
                        _sprites_MoonTopParticle[i].StartAnimation();
                    }
                }
            }
        }
        protected override void EndPaylineCycling()
        {
            // Pay animations are cleared when line cycling ends.
            base.EndPaylineCycling();
            StopAndClearPayAnimations();
        }
        protected override void ResetSpinBasedVariables()
        {
            // Landing counters go back to 0 before the next spin's reels land. A new set of
            // moon-landing stops is generated for the cheat window every spin.
            base.ResetSpinBasedVariables();
            m_nBonusTriggerSoundsPlayed = 0;
            _iNumberCatepillarSamplesPlayed = 0;
            _iNumberMoonPlayed = 0;
            GenerateMoonCheat();
        }

        private void StopAndClearPayAnimations()
        {
            // Only visible pay sprites are reset: their queued actions, particles, fade and
            // animation. All five moon top particles are reset regardless.
            foreach (int key in _dict_PaylineSprites.Keys)
            {
                foreach (PhantomSprite tmpSprite in _dict_PaylineSprites[key])
                {
                    if (tmpSprite.GetFadeLevel() > 0)
                    {
                        tmpSprite.ClearActionsQueue();
                        tmpSprite.KillParticles();
                        tmpSprite.SetFadeLevel(0f);
                        tmpSprite.StopAnimation();
                    }
                }
            }
            for (int i = 0; i < 5; i++)
            {
                _sprites_MoonTopParticle[i].ClearActionsQueue();
                _sprites_MoonTopParticle[i].KillParticles();
                _sprites_MoonTopParticle[i].SetFadeLevel(0f);
                _sprites_MoonTopParticle[i].StopAnimation();
            }
        }
        #endregion

        #region CheatWindow Methods
        protected override void InitCheatWindow()
        {
            // Cheat digits start unset (-1), and each digit button's index is saved so its label
            // can be rewritten.
            base.InitCheatWindow();
            int i;
            for (i = 0; i < _iButterflyCheatIndicies.Length; i++)
            {
                _iButterflyCheatIndicies[i] = -1;
            }

            pCheatWindow.AddCustomCheat("Set Free Spins to 1", new HydraPhantomButton.HandleButtonEvent(CheatKillFreeSpins), true);
            GenerateMoonCheat();
            pCheatWindow.AddCustomCheat("Wild Symbol", (e) => { CheatSymbol(GetCurrentReelset(), (int)MysticalFairySymbolType.Wild); });
            pCheatWindow.AddCustomCheat("Caterpillar Symbol", (e) => { CheatSymbol(GetCurrentReelset(), (int)MysticalFairySymbolType.Scatter_Caterpillar); });
            pCheatWindow.AddCustomCheat("Mushroom Symbol", (e) => { CheatSymbol(GetCurrentReelset(), (int)MysticalFairySymbolType.Scatter_Mushroom); });

            pCheatWindow.AddCustomCheat("Set BBNS Value 1", ForceMultiplierDigitOne);
            _iCheatWindowSetMultiplerValue1 = pCheatWindow.GetLastCustomButtonIndex();
            pCheatWindow.AddCustomCheat("Set BBNS Value 2", ForceMultiplierDigitTwo);
            _iCheatWindowSetMultiplerValue2 = pCheatWindow.GetLastCustomButtonIndex();
            pCheatWindow.AddCustomCheat("Set BBNS Value 3", ForceMultiplierDigitThree);
            _iCheatWindowSetMultiplerValue3 = pCheatWindow.GetLastCustomButtonIndex();

            InitPickemMenu();
        }

        private void ForceMultiplierDigitOne(ButtonEvent e)
        {
            // Ignored during free spins. Each press moves digit 0 through -1, 0 and so on up to 5,
            // then wraps back to -1 and "Not Set". The handlers for digits two and three work the
            // same way on their own indices.
            if (!m_bDoingFreeSpins)
            {
                _iButterflyCheatIndicies[0]++;
                if (_iButterflyCheatIndicies[0] > 5)
                {
                    _iButterflyCheatIndicies[0] = -1;
                    pCheatWindow.SetCheatText(_iCheatWindowSetMultiplerValue1, "Value One Not Set");
                    pCheatWindow.SetCheatTextColor(_iCheatWindowSetMultiplerValue1, false);
                    ResetButterflyCheatFlagIfApplicable();
                }
                else
                {
                    pCheatWindow.SetCheatText(_iCheatWindowSetMultiplerValue1, _iButterflyCheatIndicies[0].ToString());
                    pCheatWindow.SetCheatTextColor(_iCheatWindowSetMultiplerValue1, true);
                    _bIsCheatingButterflyBonus = true;
                }
            }
        }

        private void ForceMultiplierDigitTwo(ButtonEvent e)
        {
            if (!m_bDoingFreeSpins)
            {
                _iButterflyCheatIndicies[1]++;
                if (_iButterflyCheatIndicies[1] > 5)
                {
                    _iButterflyCheatIndicies[1] = -1;
                    pCheatWindow.SetCheatText(_iCheatWindowSetMultiplerValue2, "Value Two Not Set");
                    pCheatWindow.SetCheatTextColor(_iCheatWindowSetMultiplerValue2, false);
                    ResetButterflyCheatFlagIfApplicable();
                }
                else
                {
                    pCheatWindow.SetCheatText(_iCheatWindowSetMultiplerValue2, _iButterflyCheatIndicies[1].ToString());
                    pCheatWindow.SetCheatTextColor(_iCheatWindowSetMultiplerValue2, true);
                    _bIsCheatingButterflyBonus = true;
                }
            }
        }

        private void ForceMultiplierDigitThree(ButtonEvent e)
        {
            if (!m_bDoingFreeSpins)
            {
                _iButterflyCheatIndicies[2]++;
                if (_iButterflyCheatIndicies[2] > 5)
                {
                    _iButterflyCheatIndicies[2] = -1;
                    pCheatWindow.SetCheatText(_iCheatWindowSetMultiplerValue3, "Value Three Not Set");
                    pCheatWindow.SetCheatTextColor(_iCheatWindowSetMultiplerValue3, false);
                    ResetButterflyCheatFlagIfApplicable();
                }
                else
                {
                    pCheatWindow.SetCheatText(_iCheatWindowSetMultiplerValue3, _iButterflyCheatIndicies[2].ToString());
                    pCheatWindow.SetCheatTextColor(_iCheatWindowSetMultiplerValue3, true);
                    _bIsCheatingButterflyBonus = true;
                }
            }
        }

        private void ResetButterflyCheatFlagIfApplicable()
        {
            // The cheat flag is cleared only when all three digits are back at -1. Any one set
            // digit keeps it on.
            int i;
            bool allMinusOne = true;
            for (i = 0; i < _iButterflyCheatIndicies.Length; i++)
            {
                if (_iButterflyCheatIndicies[i] != -1)
                {
                    allMinusOne = false;
                }
            }
            if (allMinusOne)
            {
                _bIsCheatingButterflyBonus = false;
            }
        }

        private void CheatKillFreeSpins(ButtonEvent e)
        {
            // Only during free spins, and sets the remaining spins to 1.
            if (m_bDoingFreeSpins)
            {
                SetNumberOfFreeSpins(1);
            }
        }
        private void GenerateMoonCheat()
        {
            // For both reel sets, picks one stop per reel that lands a moon and passes the result
            // to the free-spin cheat. Each call draws a new random set.
            int j, i;
            int[][][] iFreeSpinReelStops = new int[2][][];
            for (i = 0; i < 2; i++)
            {
                iFreeSpinReelStops[i] = new int[5][];
                for (j = 0; j < 5; j++)
                {
                    iFreeSpinReelStops[i][j] = new int[1];
                    iFreeSpinReelStops[i][j][0] = GetReelSet(i).GetReel(j).GetRandomReelStopForDesiredLandingSymbol((int)MysticalFairySymbolType.Scatter_Moon);
                }
            }
            pCheatWindow.ActivateFreeSpinCheat(iFreeSpinReelStops);
        }

        private void CheatSymbol(HydraReelSet reelSet, int iSymbolID)
        {
            // Moves every reel of the set to a random stop that lands iSymbolID, setting it both
            // as the current position and as the cheat stop. The stops array has five slots, one
            // per reel of these five-reel sets.
            int iReelCount;
            int[][] iReelStops = new int[5][];
            for (iReelCount = 0; iReelCount < reelSet.GetNumberOfReels(); iReelCount++)
            {
                iReelStops[iReelCount] = new int[1];
                iReelStops[iReelCount][0] = reelSet.GetReel(iReelCount).GetRandomReelStopForDesiredLandingSymbol(iSymbolID);
                reelSet.GetReel(iReelCount).SetReelPosition(iReelStops[iReelCount][0]);
            }
            reelSet.CheatAllReels(iReelStops);
            reelSet.SetReelsToCheat();
        }

        #endregion
        #region Mushroom Pickem Cheat
        private void InitPickemMenu()
        {
            // The label index is the button's event ID. IDs 0 and 1 are the heading and a blank,
            // and MushroomAdd ignores them.
            _ppp_MushroomCheat = new PhantomPickemPrizeList();
            _iTotalMushroomsPicked = 0;
            _bMushroomCheatSet = false;
            _ints_MushroomCheatPicks = new List<int>();
            _strings_MushBonus = new string[8] {
            "Mushroom Pickem",
            "",
            "3x",
            "4x",
            "5x",
            "6X",
            "FreeSpins",
            "MysticalFairy"
        };
            pCheatWindow.AddPickemCheatWindow();
            for (int i = 0; i < _strings_MushBonus.Length; i++)
            {
                pCheatWindow.AddPickemCheatButton(_strings_MushBonus[i], MushroomAdd);
            }
            pCheatWindow.AddPickemCheatButton("Next", Next, -1, true);
            pCheatWindow.AddPickemCheatButton("Remove", Remove, -1, true);
            pCheatWindow.AddPickemCheatButton("Set", Set, -1, true);
        }

        private void MushroomAdd(ButtonEvent e)
        {
            // Takes up to three picks in window 0, and disables each label once picked. IDs 2 to 5
            // add value 3 to 6 (eventID + 1) with type 0, ID 6 adds type -3 and ID 7 adds type -4.
            // The first pick becomes prizes[0], the one revealed on the tapped mushroom.
            if (e.eventID == 0 || e.eventID == 1)
            {
                return;
            }
            else
            {
                if (pCheatWindow.GetActiveWindow() == 0 && _iTotalMushroomsPicked < 3)
                {
                    _iTotalMushroomsPicked++;
                    string tmpButtonName = _strings_MushBonus[e.eventID];
                    pCheatWindow.AddPickemPickedText(tmpButtonName);
                    pCheatWindow.SetPickemButtonActive(pCheatWindow.GetActiveWindow(), e.eventID, false);
                    _ints_MushroomCheatPicks.Add(e.eventID);
                    if (e.eventID < 6)
                        _ppp_MushroomCheat.AddPrize(e.eventID + 1, 0);
                    else if (e.eventID == 6)
                        _ppp_MushroomCheat.AddPrize(0, -3);//FreeSpins
                    else if (e.eventID == 7)
                        _ppp_MushroomCheat.AddPrize(0, -4);//MysticalFairy
                }
            }
        }

        protected override void Remove(ButtonEvent e)
        {
            // Undoes the last pick: its button is enabled again, and its text and the prize at the
            // same index are removed.
            if (_iTotalMushroomsPicked > 0)
            {
                _iTotalMushroomsPicked--;
                int tmpReelStopIndex = _ints_MushroomCheatPicks.Count - 1;
                pCheatWindow.SetPickemButtonActive(pCheatWindow.GetActiveWindow(), _ints_MushroomCheatPicks[tmpReelStopIndex], true);
                _ints_MushroomCheatPicks.RemoveAt(tmpReelStopIndex);
                pCheatWindow.RemovePickemPickedText();
                _ppp_MushroomCheat.prizes.RemoveAt(tmpReelStopIndex);
            }
        }

        protected override void Set(ButtonEvent e)
        {
            // Needs exactly three picks. It arms the prize list for the next trigger and forces
            // strip positions 10, 3, 15, 18 and 32 on reels 0 to 4 of the current set. It then
            // re-enables labels 2 to 7 and hides the menu; _ppp_MushroomCheat stays filled until a
            // trigger consumes it.
            if (_iTotalMushroomsPicked == 3)
            {
                _bMushroomCheatSet = true;
                _ints_MushroomCheatPicks.Clear();
                _iTotalMushroomsPicked = 0;
                CheatIndividualReel(GetCurrentReelset(), 7 + 3, 0);
                CheatIndividualReel(GetCurrentReelset(), 0 + 3, 1);
                CheatIndividualReel(GetCurrentReelset(), 12 + 3, 2);
                CheatIndividualReel(GetCurrentReelset(), 15 + 3, 3);
                CheatIndividualReel(GetCurrentReelset(), 29 + 3, 4);
                for (int i = 2; i < _strings_MushBonus.Length; i++)
                {
                    pCheatWindow.SetPickemButtonActive(pCheatWindow.GetActiveWindow(), i, true);
                }
                pCheatWindow.ResetTextOnWindow(pCheatWindow.GetActiveWindow());
                pCheatWindow.HidePickemCheatMenu();
            }
        }
        #endregion


        private PhantomPoint GetScreenCenterMidPoint()
        {
            // The screen centre is the midpoint of coordinate entry 0.
            return _assetMap_Game.Coords.GetMidPoint(0);
        }

        private HydraReelSet GetCurrentReelset()
        {
            // Set 1 during free spins, set 0 otherwise.
            if (m_bDoingFreeSpins)
            {
                return pListReelSets.At(1);
            }
            return pListReelSets.At(0);
        }

        private void CheatIndividualReel(HydraReelSet pSet, int iReelStripIndex, int iReel)
        {
            // Acts only on an active set. Each call writes every reel and keeps the other reels at
            // their current positions, so the five calls in Set leave all five reels at their
            // forced stops.
            if (pSet.GetIsActive())
            {
                for (int i = 0; i < pSet.GetNumberOfReels(); i++)
                {
                    int iPlaceToLand = (iReel == i) ? iReelStripIndex : pSet.GetReel(i).GetReelPosition();
                    pSet.GetReel(i).SetReelPosition(iPlaceToLand);
                    pSet.CheatReel(i, iPlaceToLand);
                }
                pSet.SetReelsToCheat();
            }
        }


    }
}
