/*
 * Builds every sprite, info text, symbol, reel set and the math model this slot game needs before
 * it can play, by overriding the base game's init steps. InitPhantomSprites colours and indexes
 * layers of one background composition, builds the reel plates from it, and creates the pooled
 * animation, particle and overlay sprites that later code fades in and out. InitSymbolLists joins
 * the math model's pays to the symbol animations and links the wild-like symbols. InitReelSets
 * builds a base set and a free-spin set through InitReelSet, switches on only the base set, and
 * stores the reel count that InitPhantomSprites reads for its per-reel ice blast sprites.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.ElviviaDontStopTheParty {
    public partial class ElviviaDontStopThePartySlotGame : HydraReelSlotGame {
        /// <summary>
        /// Sets up the reel plate colour tables, tints the background composition's layer groups,
        /// and creates the pooled sprites. Most sprites start at fade level zero, so nothing shows
        /// until later code fades them in. It reads nNumberOfReels and pRects_Reels, so those must
        /// already hold the reel count and reel rectangles when this runs.
        /// </summary>
        public override void InitPhantomSprites() {
            base.InitPhantomSprites();
            CoordLoader coords = pAssetMap_PB.pCoords;
            // Each colour table has five entries, one per index from 0 to 4. Only index 0 is
            // applied here; the rest are left for later code to read.
            this.reelplateColors = new PhantomColor[5];
            this.reelplateColors[0] = new PhantomColor(0.545098066f, 0.69411767f, 0.996078432f, 1f);
            this.reelplateColors[1] = new PhantomColor(0.321568638f, 1f, 0.372549027f, 1f);
            this.reelplateColors[2] = new PhantomColor(1f, 0.5803922f, 0.372549027f, 1f);
            this.reelplateColors[3] = new PhantomColor(1f, 0f, 0f, 1f);
            this.reelplateColors[4] = new PhantomColor(0.372549027f, 0.07450981f, 0.7411765f, 1f);
            this.winBoxColors = new PhantomColor[5];
            this.winBoxColors[1] = new PhantomColor(0.321568638f, 1f, 0.372549027f, 1f);
            this.winBoxColors[2] = new PhantomColor(1f, 0.9490196f, 0f, 1f);
            this.winBoxColors[3] = new PhantomColor(0.9137255f, 0.24313726f, 0.698039234f, 1f);
            this.winBoxColors[4] = new PhantomColor(1f, 0f, 0f, 1f);
            this.dividerColors = new PhantomColor[5];
            this.dividerColors[0] = new PhantomColor(0.392156869f, 0.3019608f, 0.74509805f, 1f);
            this.dividerColors[1] = new PhantomColor(0.294117659f, 0.223529413f, 0.4f, 1f);
            this.dividerColors[2] = new PhantomColor(1f, 0.85882354f, 0.196078435f, 1f);
            this.dividerColors[3] = new PhantomColor(0.8784314f, 0.2509804f, 0.9529412f, 1f);
            this.dividerColors[4] = new PhantomColor(0.854901969f, 0.23137255f, 0.1254902f, 1f);
            this.reelColors = new PhantomColor[5];
            this.reelColors[0] = new PhantomColor(0.10980392f, 0.047058824f, 0.41568628f, 1f);
            this.reelColors[1] = new PhantomColor(0.16470589f, 0f, 0.40784314f, 1f);
            this.reelColors[2] = new PhantomColor(1f, 0.5176471f, 0.003921569f, 1f);
            this.reelColors[3] = new PhantomColor(0.37254903f, 0.07450981f, 0.7411765f, 1f);
            this.reelColors[4] = new PhantomColor(0.60784316f, 0f, 0f, 1f);
            this.frameColors = new PhantomColor[5];
            this.frameColors[0] = new PhantomColor(0.392156869f, 0.3019608f, 0.74509805f, 1f);
            this.frameColors[1] = new PhantomColor(0.321568638f, 1f, 0.372549027f, 1f);
            this.frameColors[2] = new PhantomColor(1f, 0.5803922f, 0.372549027f, 1f);
            this.frameColors[3] = new PhantomColor(0.8784314f, 0.2509804f, 0.9529412f, 1f);
            this.frameColors[4] = new PhantomColor(0.854901969f, 0.23137255f, 0.1254902f, 1f);
            AnimatingAEComposition pAEComp = pAssetMap_PB.pAEComp_Background_XXBkg_AECompData;
            // Layers 0 to 15 are the plate background. Each is tinted with reelplateColors[0], and
            // its layer index is stored in iReelPlateBackgroundPieces, so the array ends up
            // holding 0 through 15 in order.
            this.iReelPlateBackgroundPieces = new int[16];
            int iPiece = 0;
            for (int iLayer = 0; iLayer <= 15; iLayer++) {
                pAEComp.GetLayer(iLayer).SetColorForLayer(this.reelplateColors[0]);
                this.iReelPlateBackgroundPieces[iPiece] = iLayer;
                iPiece++;
            }
            // Same pattern for layers 22 to 29 as frame pieces: eight entries, where
            // iReelFramePieces[0] is 22 and iReelFramePieces[7] is 29.
            this.iReelFramePieces = new int[8];
            iPiece = 0;
            for (int iLayer = 22; iLayer <= 29; iLayer++) {
                this.iReelFramePieces[iPiece] = iLayer;
                pAEComp.GetLayer(iLayer).SetColorForLayer(this.frameColors[0]);
                iPiece++;
            }
            // Layers 30 to 33 fill the four divider slots. Layers 17 to 21 fill the five reel
            // slots in the next loop.
            this.iReelDividerPieces = new int[4];
            iPiece = 0;
            for (int iLayer = 30; iLayer <= 33; iLayer++) {
                this.iReelDividerPieces[iPiece] = iLayer;
                pAEComp.GetLayer(iLayer).SetColorForLayer(this.dividerColors[0]);
                iPiece++;
            }
            this.iReelPieces = new int[5];
            iPiece = 0;
            for (int iLayer = 17; iLayer <= 21; iLayer++) {
                this.iReelPieces[iPiece] = iLayer;
                pAEComp.GetLayer(iLayer).SetColorForLayer(this.reelColors[0]);
                iPiece++;
            }
            // The reel plate is built only after all layer tints are set, so it starts with the
            // index-0 colours.
            this.spriteReelPlate.CreateFromAnimatingTileMap(pAEComp);
            this.spriteReelPlate.SetMidPosition(pAssetMap_PB.pCoords.GetMidPoint(0));
            this.pSprite_GIGDancingMovie = new PhantomSprite();
            this.pSprite_GIGDancingMovie.CreateFromMovieClip("BnsDancing.ogv", 0, 30f, pAssetMap_PB.viewWidth, pAssetMap_PB.viewHeight);
            this.pSprite_GIGDancingMovie.SetFadeLevel(0f);
            this.pSprite_FGAmbImages = new PhantomSprite[4];
            this.pSprite_FGBackGroundTextures = new PhantomSprite[4];
            for (int i = 0; i < 4; i++) {
                this.pSprite_FGBackGroundTextures[i] = new PhantomSprite(pAssetMap_PB.pTextures_FGBackgrounds[i]);
                this.pSprite_FGAmbImages[i] = new PhantomSprite(pAssetMap_PB.pTextures_FGAmbBackgrounds[i]);
            }
            // Layers 16 and 42 receive the first free-game background and ambience sprites, then
            // are disabled together with 43 to 45. The swapped-in sprites stay in the composition
            // but are hidden until something enables those layers.
            this.spriteReelPlate.GetAEComp().ReplaceLayerWithPhantomSprite(16, this.pSprite_FGBackGroundTextures[0], false);
            this.spriteReelPlate.GetAEComp().ReplaceLayerWithPhantomSprite(42, this.pSprite_FGAmbImages[0], false);
            this.spriteReelPlate.GetAEComp().GetLayer(43).SetDisabled(true);
            this.spriteReelPlate.GetAEComp().GetLayer(44).SetDisabled(true);
            this.spriteReelPlate.GetAEComp().GetLayer(45).SetDisabled(true);
            this.spriteReelPlate.GetAEComp().GetLayer(16).SetDisabled(true);
            this.spriteReelPlate.GetAEComp().GetLayer(42).SetDisabled(true);
            // The free-spin plate wraps the same pAEComp instance as the base plate rather than a
            // clone, and it starts fully faded out.
            this.spriteFreeSpinReelPlate = new PhantomSprite();
            this.spriteFreeSpinReelPlate.CreateFromAnimatingTileMap(pAEComp);
            this.spriteFreeSpinReelPlate.SetMidPosition(pAssetMap_PB.pCoords.GetMidPoint(0));
            this.spriteFreeSpinReelPlate.SetFadeLevel(0f);
            this.pSprite_Anticipation = PhantomSpriteFactory.CreateParticleSprite(pAssetMap_PB.pParticle_ReelAnticipation.Clone(), default(PhantomPoint), 1f, true, true);
            this.pSprite_PinkBunnyDrop = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAssetMap_PB.pAEComp_GIGAnims_PinkBunnyDrop_AECompData, pAssetMap_PB.pCoords.GetMidPoint(0), 1f);
            this.pSprite_PinkBunnyEnter = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAssetMap_PB.pAEComp_GIGAnims_PinkBunnyEnter_AECompData, pAssetMap_PB.pCoords.GetMidPoint(0), 1f);
            this.pSprite_BonusLandingAnimation = new PhantomSprite();
            this.pSprite_BonusLandingAnimation.CreateFromAnimatingTileMap(pAssetMap_PB.pAEComp_SymbolAnimations_BonusSymbolLand_AECompData);
            this.pSprite_BonusLandingAnimation.SetFadeLevel(0f);
            this.pSprite_BonusFGLandingAnimation = new PhantomSprite();
            this.pSprite_BonusFGLandingAnimation.CreateFromAnimatingTileMap(pAssetMap_PB.pAEComp_SymbolAnimations_BonusSymbolFreeGamesLand_AECompData);
            this.pSprite_BonusFGLandingAnimation.SetFadeLevel(0f);
            // Each GIG landing sprite gets its own clone of the landing composition, so the
            // nNumberGigLandingSymbols copies do not share one composition.
            this.pSprites_GigLandingAnimation = new PhantomSprite[this.nNumberGigLandingSymbols];
            for (int i = 0; i < this.nNumberGigLandingSymbols; i++) {
                this.pSprites_GigLandingAnimation[i] = new PhantomSprite();
                this.pSprites_GigLandingAnimation[i].CreateFromAnimatingTileMap(pAssetMap_PB.pAEComp_SymbolAnimations_GIGSymbolLand_AECompData.Clone());
                this.pSprites_GigLandingAnimation[i].SetFadeLevel(0f);
            }
            this.pSprite_Retrigger = new PhantomSprite();
            this.pSprite_Retrigger.CreateFromAnimatingTileMap(pAssetMap_PB.pAEComp_CelebrationAnimations_Retrigger_AECompData);
            this.pSprite_Retrigger.SetMidPosition(coords.GetMidPoint(0));
            this.pSprite_Retrigger.SetFadeLevel(0f);
            this.pSprite_RetriggerParticle = new PhantomSprite();
            this.pSprite_RetriggerParticle.CreateFromParticleSystem(pAssetMap_PB.pParticle_PitbullElviviaRetrigger);
            this.pSprite_RetriggerParticle.SetMidPosition(coords.GetMidPoint(0));
            // Two parallel pools of size nMaxWildBunnySymbolsAdded: an endless particle and a land
            // particle for each slot. Both are cloned per slot and start hidden.
            this.pSprites_WildBunnyEndless = new PhantomSprite[this.nMaxWildBunnySymbolsAdded];
            this.pSprites_WildBunnyLand = new PhantomSprite[this.nMaxWildBunnySymbolsAdded];
            for (int i = 0; i < this.nMaxWildBunnySymbolsAdded; i++) {
                PhantomSprite phantomSprite = new PhantomSprite();
                phantomSprite.CreateFromParticleSystem(pAssetMap_PB.pParticle_RandomWildEndless.Clone());
                phantomSprite.SetFadeLevel(0f);
                this.pSprites_WildBunnyEndless[i] = phantomSprite;
                phantomSprite = new PhantomSprite();
                phantomSprite.CreateFromParticleSystem(pAssetMap_PB.pParticle_RandomWildLand.Clone());
                phantomSprite.SetFadeLevel(0f);
                this.pSprites_WildBunnyLand[i] = phantomSprite;
            }
            this.pSprite_FG_ExplodingWildsMiss = new PhantomSprite();
            this.pSprite_FG_ExplodingWildsHit = new PhantomSprite();
            // The miss and hit compositions are cloned, so the texture swaps below do not change
            // the shared asset-map copies.
            AnimatingAEComposition pAEComp_Miss = pAssetMap_PB.pAEComp_FeatureAnimations_ExplodingWildsMiss_AECompData.Clone() as AnimatingAEComposition;
            AnimatingAEComposition pAEComp_Hit = pAssetMap_PB.pAEComp_FeatureAnimations_ExplodingWildsHit_AECompData.Clone() as AnimatingAEComposition;
            // For each of layers 0 to 19, one sprite made from that layer's texture is placed into
            // both the miss and the hit composition. pTextures_ExplodingWild must have at least 20
            // entries.
            for (int iLayer = 0; iLayer < 20; iLayer++) {
                PhantomSprite pExplodingWild = new PhantomSprite(pAssetMap_PB.pTextures_ExplodingWild[iLayer]);
                pAEComp_Miss.ReplaceLayerWithPhantomSprite(iLayer, pExplodingWild, false);
                pAEComp_Hit.ReplaceLayerWithPhantomSprite(iLayer, pExplodingWild, false);
            }
            this.pSprite_FG_ExplodingWildsMiss.CreateFromAnimatingTileMap(pAEComp_Miss);
            this.pSprite_FG_ExplodingWildsMiss.SetFadeLevel(0f);
            this.pSprite_FG_ExplodingWildsMiss.SetMidPosition(coords.GetMidPoint(0));
            this.pSprite_FG_ExplodingWildsHit.CreateFromAnimatingTileMap(pAEComp_Hit);
            this.pSprite_FG_ExplodingWildsHit.SetFadeLevel(0f);
            this.pSprite_FG_ExplodingWildsHit.SetMidPosition(coords.GetMidPoint(0));
            // Keyed by symbol ID. InitSymbolAnimationOverlays fills both dictionaries, so they
            // must exist before the calls below.
            this.pDict_SymbolAnimationOverlays = new Dictionary<int, PhantomSprite[]>();
            this.pDict_SymbolAnimationParticles = new Dictionary<int, Dictionary<int, List<PhantomSprite>>>();
            // One pay-box overlay per possible symbol in a payline, each from its own clone of the
            // pay-box composition.
            this.pSprites_FGWinBoxesOverlays = new PhantomSprite[this.nMaxSymbolsInAPayline];
            for (int i = 0; i < this.nMaxSymbolsInAPayline; i++) {
                PhantomSprite pWinBox = new PhantomSprite();
                pWinBox.CreateFromAnimatingTileMap(pAssetMap_PB.pAEComp_SymbolAnimations_Paybox_AECompData.Clone());
                this.pSprites_FGWinBoxesOverlays[i] = pWinBox;
                this.pSprites_FGWinBoxesOverlays[i].SetFadeLevel(0f);
            }
            // Each glow background has layer 2 replaced by an empty sprite before the sprite is
            // built from it.
            this.pSprites_SymbolAttachBackground = new PhantomSprite[this.nMaxSymbolsInAPayline];
            for (int i = 0; i < this.nMaxSymbolsInAPayline; i++) {
                PhantomSprite pBackground = new PhantomSprite();
                PhantomSprite pBlankSprite = new PhantomSprite();
                AnimatingAEComposition pAEComp_Glow = pAssetMap_PB.pAEComp_SymbolAnimations_SymbolBGGlow_AECompData.Clone() as AnimatingAEComposition;
                pAEComp_Glow.ReplaceLayerWithPhantomSprite(2, pBlankSprite, false);
                pBackground.CreateFromAnimatingTileMap(pAEComp_Glow);
                pBackground.SetFadeLevel(0f);
                this.pSprites_SymbolAttachBackground[i] = pBackground;
            }
            // Overlays are built for symbol IDs 0, 2 and 3. Dictionary.Add throws on a repeated
            // key, so the same ID cannot be passed twice.
            this.InitSymbolAnimationOverlays(0);
            this.InitSymbolAnimationOverlays(2);
            this.InitSymbolAnimationOverlays(3);
            this.pSprite_PaylineFont = new PhantomSprite();
            this.pSprite_PaylineFont.CreateFromText(string.Empty, pAssetMap_PB.pFont_FourGigWinFont);
            this.DoGigInitPhantomSprites();
            // These Add calls throw if the keys already exist, so both dictionaries must be empty
            // here. Key 3 has a looping end frame of 0, while keys 0 to 2 use 69. All four keys
            // end at 119.
            this.pDict_MultiplierLoopingEndFrame.Add(0, 69);
            this.pDict_MultiplierLoopingEndFrame.Add(1, 69);
            this.pDict_MultiplierLoopingEndFrame.Add(2, 69);
            this.pDict_MultiplierLoopingEndFrame.Add(3, 0);
            this.pDict_MultiplierEndFrame.Add(0, 119);
            this.pDict_MultiplierEndFrame.Add(1, 119);
            this.pDict_MultiplierEndFrame.Add(2, 119);
            this.pDict_MultiplierEndFrame.Add(3, 119);
            // The walk animation becomes layer 0 of the walk composition, and its duration is kept
            // in fWildWalkAnimLength so later code can time against it. That composition is used
            // directly, not cloned.
            PhantomSprite pGirlWalk = new PhantomSprite();
            pGirlWalk.CreateFromAnimatingTileMap(pAssetMap_PB.pAnim_GirlWalkLeft);
            this.fWildWalkAnimLength = pAssetMap_PB.pAnim_GirlWalkLeft.GetAnimationDuration();
            AnimatingAEComposition pAEComp_WorldWildWalk = pAssetMap_PB.pAEComp_FeatureAnimations_MrWorldWildWalk_AECompData;
            pAEComp_WorldWildWalk.ReplaceLayerWithPhantomSprite(0, pGirlWalk, false);
            pAEComp_WorldWildWalk.SetAttachedLayersToAnimateSimultaneously(true);
            this.pSprite_WorldWild_Walk = new PhantomSprite();
            this.pSprite_WorldWild_Walk.CreateFromAnimatingTileMap(pAEComp_WorldWildWalk);
            this.pSprite_WorldWild_Walk.SetMidPosition(pAssetMap_PB.pCoords.GetMidPoint(0));
            this.pSprite_WorldWild_Walk.SetFadeLevel(0f);
            // One ice-block particle per reel, centred on that reel's rectangle. The loop depends
            // on nNumberOfReels, which InitReelSets sets.
            this.pSprites_IceBlast = new PhantomSprite[this.nNumberOfReels];
            for (int iReel = 0; iReel < this.nNumberOfReels; iReel++) {
                this.pSprites_IceBlast[iReel] = new PhantomSprite();
                this.pSprites_IceBlast[iReel].CreateFromParticleSystem(pAssetMap_PB.pParticle_IceBlock.Clone());
                this.pSprites_IceBlast[iReel].SetMidPosition(this.pRects_Reels[iReel].Center());
                this.pSprites_IceBlast[iReel].SetFadeLevel(0f);
            }
            // The cover is a plain coloured-box texture scaled up 100 times and centred on the
            // view, starting invisible.
            this.pSprite_FGReelCover = new PhantomSprite(this.assetMap_HydraBase.pTexture_coloredBox);
            this.pSprite_FGReelCover.SetMidPosition(pAssetMap_PB.pCoords.GetMidPoint(0));
            this.pSprite_FGReelCover.SetFadeLevel(0f);
            this.pSprite_FGReelCover.SetScale(100f);
        }

        /// <summary>
        /// Builds the base-game info text that rotates through nNumberOfMovieTextures images at one
        /// shared position. It is checked for updates when a spin ends.
        /// </summary>
        public override void InitInfotexts() {
            base.InitInfotexts();
            this.pInfotext_BaseTextures = new HydraInfotext(1, 3);
            this.pInfotext_BaseTextures.SetUpdateCheckSlotEvent(SlotEventTypes.SPIN_ENDED);
            for (int i = 0; i < this.nNumberOfMovieTextures; i++) {
                PhantomSprite phantomSprite = new PhantomSprite();
                phantomSprite.CreateFromPhantomTexture(pAssetMap_PB.pTextures_BaseImages[i]);
                phantomSprite.SetFadeLevel(0f);
                phantomSprite.SetMidPosition(pAssetMap_PB.pCoords.GetMidPoint(385));
                // Every image starts faded out. FadeIn and FadeOut are attached as its
                // transitions, and each returns how long its fade lasts.
                this.pInfotext_BaseTextures.AddInfotextSpriteAndTransitionDelegates(phantomSprite, new HydraInfotext.TransitionDelegate(this.FadeIn), new HydraInfotext.TransitionDelegate(this.FadeOut));
            }
        }

        /// <summary>
        /// Queues a fade from 0 to 1 starting at fStartTime and returns that duration: 500
        /// normally, or 5 when insta-spins are on. nIndex is not used.
        /// </summary>
        private float FadeIn(PhantomSprite pSprite, float fStartTime, int nIndex) {
            float fDuration = (!this.bInstaSpinsEnabled) ? 500f : 5f;
            pSprite.QueueFade(fStartTime, 0f, 1f, fDuration);
            return fDuration;
        }

        /// <summary>
        /// Mirror of FadeIn, fading from 1 to 0 with the same 500 or 5 duration.
        /// </summary>
        private float FadeOut(PhantomSprite pSprite, float fStartTime, int nIndex) {
            float fDuration = (!this.bInstaSpinsEnabled) ? 500f : 5f;
            pSprite.QueueFade(fStartTime, 1f, 0f, fDuration);
            return fDuration;
        }

        /// <summary>
        /// Builds nMaxSymbolsInAPayline overlay sprites for one symbol ID, each from its own clone
        /// of that symbol's composition. It stores them under symbolID in
        /// pDict_SymbolAnimationOverlays. The sprites placed into each overlay's layers are stored
        /// per slot in pDict_SymbolAnimationParticles.
        /// </summary>
        private void InitSymbolAnimationOverlays(int symbolID) {
            PhantomSprite[] array = new PhantomSprite[this.nMaxSymbolsInAPayline];
            Dictionary<int, List<PhantomSprite>> dictionary = new Dictionary<int, List<PhantomSprite>>();
            for (int i = 0; i < this.nMaxSymbolsInAPayline; i++) {
                PhantomSprite phantomSprite = new PhantomSprite();
                List<PhantomSprite> list = new List<PhantomSprite>();
                AnimatingAEComposition animatingAEComposition = pAssetMap_PB.pAEComps_Symbols[symbolID].Clone() as AnimatingAEComposition;
                // Only symbol 0 gets extra layers: layer 6 gets an empty sprite and layer 5 a
                // wild-border particle, and both go into that slot's list. For any other ID the
                // list stays empty.
                if (symbolID == 0) {
                    animatingAEComposition.ReplaceLayerWithPhantomSprite(6, phantomSprite, false);
                    list.Add(phantomSprite);
                    phantomSprite = new PhantomSprite();
                    phantomSprite.CreateFromParticleSystem(pAssetMap_PB.pParticle_WildBorderEffect.Clone());
                    animatingAEComposition.ReplaceLayerWithPhantomSprite(5, phantomSprite, false);
                    list.Add(phantomSprite);
                }
                dictionary.Add(i, list);
                PhantomSprite pOverlay = new PhantomSprite();
                pOverlay.CreateFromAnimatingTileMap(animatingAEComposition);
                pOverlay.SetFadeLevel(0f);
                array[i] = pOverlay;
            }
            // Throws if this symbol ID was already added, which makes each ID a one-time call.
            this.pDict_SymbolAnimationOverlays.Add(symbolID, array);
            this.pDict_SymbolAnimationParticles.Add(symbolID, dictionary);
            // This runs on every call, so dummySoundSprite and the tally sprites are rebuilt each
            // time an overlay set is initialised.
            this.dummySoundSprite = new PhantomSprite();
            this.InitializeTallyScreen();
        }

        /// <summary>
        /// Creates the congratulations tally screen: a sparks particle, a hidden enter animation,
        /// and a hidden text sprite in rectangle 292 that text is drawn within the width of.
        /// </summary>
        private void InitializeTallyScreen() {
            this.tallyParticle = new PhantomSprite();
            this.tallyParticle.CreateFromParticleSystem(pAssetMap_PB.pParticle_CongratsSparks);
            this.tallyParticle.SetMidPosition(pAssetMap_PB.pCoords.GetMidPoint(0));
            this.tallyScreenEnter = new PhantomSprite();
            this.tallyScreenEnter.CreateFromAnimatingTileMap(pAssetMap_PB.pAEComp_CelebrationAnimations_CongratsTallyEnter_AECompData);
            this.tallyScreenEnter.SetMidPosition(pAssetMap_PB.pCoords.GetMidPoint(0));
            this.tallyScreenEnter.SetFadeLevel(0f);
            CoordLoader coords = pAssetMap_PB.pCoords;
            this.tallyFontSprite = new PhantomSprite();
            PhantomRect rect = coords.GetRect(292);
            this.tallyFontSprite.CreateFromText(string.Empty, pAssetMap_PB.pFont_PBBaseFont);
            this.tallyFontSprite.SetMidPosition(rect.Center());
            this.tallyFontSprite.SetDrawWithinWidth(rect.w);
            this.tallyFontSprite.SetFadeLevel(0f);
            // The accumulator writes credit amounts into tallyFontSprite, using the abbreviated
            // money format.
            this.tallyAccumulator = new CreditAccumulator(this.tallyFontSprite);
            this.tallyAccumulator.SetUsesAbbreviatedMoneyString(true);
        }

        public override void InitPhantomTextures() {
            base.InitPhantomTextures();
            // Both reel plate drawables are cleared after the base textures are set up. The reel
            // plate sprites in this class are built from the background composition in
            // InitPhantomSprites instead.
            this.reelPlateDrawable = null;
            this.freeSpinReelPlateDrawable = null;
        }

        public override void InitMathModel() {
            // The math loader must be attached before InitMathVars reads the math variables from
            // it.
            this.mathModel = new ElviviaDontStopThePartyMathModel();
            this.mathModel.SetMathLoader(pAssetMap_PB.pMaths);
            this.mathModel.InitMathVars();
        }

        /// <summary>
        /// Builds the base and free symbol arrays from the asset map and the math model's pays,
        /// then sets the wild, scatter and bonus roles and the any-pay links. Symbol size comes
        /// from rectangle 2. The cast to HydraPhantomMathModel expects InitMathModel to have run
        /// first.
        /// </summary>
        protected override void InitSymbolLists() {
            base.InitSymbolLists();
            PhantomRect rect = pAssetMap_PB.pCoords.GetRect(2);
            HydraPhantomMathModel hydraPhantomMathModel = this.mathModel as HydraPhantomMathModel;
            this.pSymbolsBase = new HydraSymbol[pAssetMap_PB.pAEComps_Symbols.Length];
            for (int i = 0; i < this.pSymbolsBase.Length; i++) {
                AnimatingAEComposition animatingAEComposition = pAssetMap_PB.pAEComps_Symbols[i];
                // The animation is used only when a symbol has no AE composition. Otherwise it is
                // passed as null and the composition is attached below.
                AnimatingTileMap animation = (animatingAEComposition == null) ? pAssetMap_PB.pAnims_SymbolsBase[i] : null;
                this.pSymbolsBase[i] = new HydraSymbol(i, animation, rect.w, rect.h);
                if (i == 13) {
                    animatingAEComposition.CreateRelativeClipRect(rect);
                }
                if (animatingAEComposition != null) {
                    this.pSymbolsBase[i].SetAECompAsSymbolAnimation(animatingAEComposition);
                }
                this.pSymbolsBase[i].SetSymbolPay(hydraPhantomMathModel.GetHydraSymbolPays(i));
            }
            this.pSymbolsFree = new HydraSymbol[pAssetMap_PB.pAnims_SymbolsFree.Length];
            for (int j = 0; j < this.pSymbolsFree.Length; j++) {
                // Free symbols 14 and 11 use their own free-games compositions and get no math pay
                // here. Every other free symbol uses its frame animation and math pay.
                if (j == 14) {
                    this.pSymbolsFree[j] = new HydraSymbol(j, null, rect.w, rect.h);
                    this.pSymbolsFree[j].SetAECompAsSymbolAnimation(pAssetMap_PB.pAEComp_SymbolAnimations_BonusSymbolFreeGamesWild_AECompData);
                } else if (j == 11) {
                    this.pSymbolsFree[j] = new HydraSymbol(j, null, rect.w, rect.h);
                    this.pSymbolsFree[j].SetAECompAsSymbolAnimation(pAssetMap_PB.pAEComp_SymbolAnimations_BonusSymbolFreeGames_AECompData);
                } else {
                    this.pSymbolsFree[j] = new HydraSymbol(j, pAssetMap_PB.pAnims_SymbolsFree[j], rect.w, rect.h);
                    this.pSymbolsFree[j].SetSymbolPay(hydraPhantomMathModel.GetHydraSymbolPays(j));
                }
                // All free symbols share the free-game payline cycle interval as their animation
                // duration.
                this.pSymbolsFree[j].SetAnimationDuration(this.fFGPaylineCycleInterval);
            }
            this.pSymbolsBase[0].SetWildBehavior(true, true);
            this.pSymbolsFree[0].SetWildBehavior(true, true);
            this.pSymbolsBase[13].SetIsScatterSymbol(true);
            this.pSymbolsBase[14].SetWildBehavior(true, false);
            this.pSymbolsFree[14].SetWildBehavior(true, false);
            this.pSymbolsBase[15].SetWildBehavior(true, false);
            this.pSymbolsBase[13].SetIsScatterSymbol(true);
            // Symbol 13 is a scatter paid from the math model's scatter pay array.
            this.pSymbolsBase[13].SetSymbolPay((this.mathModel as ElviviaDontStopThePartyMathModel).GetScatterPayArray());
            this.pSymbolsBase[16].SetWildBehavior(true, true);
            this.pSymbolsBase[16].SetIsScatterSymbol(true);
            this.pSymbolsBase[16].SetSymbolPay((this.mathModel as ElviviaDontStopThePartyMathModel).GetScatterPayArray());
            // Base symbols 0, 14, 15 and 16 are each linked to the other three as any-pay symbols
            // and each given symbol 0's pays. This lets them count as one group on a line. Symbols
            // 0 and 16 have the second wild flag set to true, while 14 and 15 have it set to
            // false.
            this.pSymbolsBase[16].AddAnyPaySymbol(0);
            this.pSymbolsBase[16].AddAnyPaySymbol(15);
            this.pSymbolsBase[16].AddAnyPaySymbol(14);
            this.pSymbolsBase[16].SetSymbolPay(hydraPhantomMathModel.GetHydraSymbolPays(0));
            this.pSymbolsBase[15].AddAnyPaySymbol(0);
            this.pSymbolsBase[15].AddAnyPaySymbol(16);
            this.pSymbolsBase[15].AddAnyPaySymbol(14);
            this.pSymbolsBase[15].SetSymbolPay(hydraPhantomMathModel.GetHydraSymbolPays(0));
            this.pSymbolsBase[0].AddAnyPaySymbol(16);
            this.pSymbolsBase[0].AddAnyPaySymbol(15);
            this.pSymbolsBase[0].AddAnyPaySymbol(14);
            this.pSymbolsBase[0].SetSymbolPay(hydraPhantomMathModel.GetHydraSymbolPays(0));
            this.pSymbolsBase[14].AddAnyPaySymbol(16);
            this.pSymbolsBase[14].AddAnyPaySymbol(15);
            this.pSymbolsBase[14].AddAnyPaySymbol(0);
            this.pSymbolsBase[14].SetSymbolPay(hydraPhantomMathModel.GetHydraSymbolPays(0));
            // In free games only symbols 0 and 14 are linked, and both use symbol 0's pays.
            this.pSymbolsFree[14].AddAnyPaySymbol(0);
            this.pSymbolsFree[14].SetSymbolPay(hydraPhantomMathModel.GetHydraSymbolPays(0));
            this.pSymbolsFree[0].AddAnyPaySymbol(14);
            this.pSymbolsFree[0].SetSymbolPay(hydraPhantomMathModel.GetHydraSymbolPays(0));
            this.pSymbolsBase[11].SetIsBonusSymbol(true);
            this.pSymbolsFree[11].SetIsBonusSymbol(true);
            int iSymbolCount = this.pSymbolsFree.Length;
            // iSymbolCount starts at the free symbol array length and is passed by ref, so
            // DoGigInitSymbolLists can read it and change it.
            this.DoGigInitSymbolLists(ref iSymbolCount, ref rect, hydraPhantomMathModel);
        }

        /// <summary>
        /// Reel set 0 uses the base symbols and reel set 1 the free symbols. Both share the same
        /// payline shapes and colours, and each takes its own reel probabilities.
        /// </summary>
        protected override void InitReelSets() {
            ElviviaDontStopThePartyMathModel elviviaDontStopThePartyMathModel = this.mathModel as ElviviaDontStopThePartyMathModel;
            this.InitReelSet(0, this.m_iBetPerLine, this.pSymbolsBase, pAssetMap_PB.pPaylines.GetPaylineShapes(), pAssetMap_PB.pPaylines.GetPaylineColors(), elviviaDontStopThePartyMathModel.GetReelProbsForSet(0));
            this.InitReelSet(1, this.m_iBetPerLine, this.pSymbolsFree, pAssetMap_PB.pPaylines.GetPaylineShapes(), pAssetMap_PB.pPaylines.GetPaylineColors(), elviviaDontStopThePartyMathModel.GetReelProbsForSet(1));
            this.DoGigInitReelSets(elviviaDontStopThePartyMathModel);
            // Only the reel set at index 0 is switched on, shown and allowed to broadcast line
            // info. Its reel count becomes nNumberOfReels, which InitPhantomSprites reads.
            HydraReelSet hydraReelSet = this.pListReelSets.At(0);
            hydraReelSet.SetIsActive(true);
            hydraReelSet.SetIsVisible(true);
            hydraReelSet.SetDoBroadcastLineInfo(true);
            this.nNumberOfReels = hydraReelSet.GetNumberOfReels();
        }

        /// <summary>
        /// After the base handling, any ambience fade still running is stopped. Outside free spins
        /// the base ambience is then faded in with a duration of zero.
        /// </summary>
        protected override void HandleWinningSpin(long lWinAmount) {
            base.HandleWinningSpin(lWinAmount);
            this.pAmbienceController_BaseGame.StopPreviousFade();
            if (!this.m_bDoingFreeSpins) {
                this.pAmbienceController_BaseGame.FadeInAmbienceOverDuration(0f);
            }
        }

        protected override void StartPaylineCycling(int iSetID) {
            // Payline cycling is held back while a big win plays. The cast requires the
            // celebration manager to be a ElviviaDontStopThePartyCelebrations, or this throws.
            if (!(this.pSlotCelebrationManager as ElviviaDontStopThePartyCelebrations).IsBigWinPlaying()) {
                // The cycle interval is taken from GetPaylineCycleInterval at the time cycling
                // starts.
                this.pListReelSets[iSetID].SetPaylinesToCycle(this.GetPaylineCycleInterval());
            }
        }

        /// <summary>
        /// Builds one reel set with this game's reel-landed and payout-multiplier callbacks, then
        /// adds it to pListReelSets. The number of reels comes from the length of the first
        /// payline. The number of reel objects comes from reelProbs.Length. pRects_Reels must have
        /// at least as many entries as reelProbs.
        /// </summary>
        protected override void InitReelSet(int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs) {
            base.InitReelSet(reelSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);
            HydraReelSet hydraReelSet = new HydraReelSet();
            hydraReelSet.AttachHandleReelLandedEventDelegate(new HydraReelSet.DelegateHandleReelLandedEvent(this.HandleReelLandedEvent));
            hydraReelSet.AttachGetMultiplierForPayoutDelegate(new HydraReelSet.DelegateGetMultiplierForPayout(this.GetMultiplierForPayout));
            hydraReelSet.SetReelSetID(reelSetID);
            hydraReelSet.AttachPaylineShapes(paylines);
            hydraReelSet.AttachPaylineColors(paylineColors);
            hydraReelSet.SetBetPerLine(betPerLine);
            hydraReelSet.SetPaylinesBetCount(this.m_iPaylinesBetCount);
            hydraReelSet.SetNumberOfReels(paylines[0].Length);
            hydraReelSet.AttachPaylineRenderer(new HydraPaylineRenderer(null, null));
            // Payline cycling is set not to use a constant rate.
            hydraReelSet.SetUseConstantPaylineCycleRate(false);
            int iReelCount = reelProbs.Length;
            for (int i = 0; i < iReelCount; i++) {
                HydraSlotReel hydraSlotReel = new HydraSlotReel(i, symbols, reelProbs[i], this.nVisibleRows, this.pRects_Reels[i], true);
                hydraReelSet.Add(hydraSlotReel);
            }
            // Every new set starts inactive, hidden and silent; the caller decides which set to
            // switch on. Init runs before RandomizeReels so the reels exist before they are
            // randomised.
            hydraReelSet.SetIsActive(false);
            hydraReelSet.SetIsVisible(false);
            hydraReelSet.SetDoBroadcastLineInfo(false);
            hydraReelSet.Init();
            hydraReelSet.RandomizeReels();
            this.pListReelSets.Add(hydraReelSet);
        }
    }
}
