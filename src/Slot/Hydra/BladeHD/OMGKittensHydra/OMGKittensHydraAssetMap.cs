/*
 * Declares the slot's asset fields and fills them in two passes. InitAssetConfigs queues every
 * file to pull from the OMGKittensHD.unity3d bundle: JSON art, fonts, the math and coordinate text
 * files, sounds, particle systems and AE compositions. InitializeAssets then fetches the loaded
 * objects by the same names into the public fields, so a name changed in one method must be
 * changed in the other. InitializeAssets also wires the assets together. The coordinate loader is
 * read before the AE compositions and help pages that take rects from it. Each help page is stored
 * as a texture array and a rect array at the same index of two parallel lists.
 */
using System;


namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.OMGKittensHydra
{
    /// <summary>
    /// Every asset the slot uses is a public field here; the fields stay unset until
    /// InitializeAssets assigns them.
    /// </summary>
    public class OMGKittensHydraAssetMap : AssetMap
    {
        #region Variables
        /// <summary>
        /// Each single texture is fetched by its JSON name in InitializeAssets;
        /// pTexutre_WinstackLogo keeps that spelling, so callers must use it as written.
        /// </summary>
        public PhantomTexture pTexture_ReelFrame,
                              pTexture_FreeSpinReelPlateDrawable,
                              pTexture_ReelPlateDrawable,
                              pTexture_WinstackPanel,
                              pTexture_WinstackMiniReelBG,
                              pTexture_LeftLinePanel,
                              pTexture_RightLinePanel,
                              pTexutre_WinstackLogo,
                              pTexture_TouchToStart,
                              pTexture_WinStackPopupFlash,
                              pTexture_Shadow,
                              pTexture_ShadowOutline,
                              pTexture_BasePaw,
                              pTexture_BubblesPlaceholder,
                              pTexture_TigerPlaceholder,
                              pTexture_WhiskersPlaceholder;
                             
        /// <summary>
        /// pTileMapStaticSymbols holds the 24 symbol frames that animatingSymbols wraps, and
        /// pTileMap_PPMultiplier holds the PPMultiplier_ frames.
        /// </summary>
        public PhantomTileMap pTileMap_PPBorders,
                              pTileMap_Logo,
                              pTileMap_FeatureOverlays,
                              pTileMap_MiniCats,
                              pTileMapStaticSymbols,
                              pTileMap_PPMultiplier;

        /// <summary>
        /// All three fonts come from the one Fonts JSON asset and differ only by name prefix.
        /// </summary>
        public PhantomFont pFont_LargeWinstackFont,
                           pFont_SmallWinstackFont,
                           pFont_SymbolFont;
        #region ///// Sounds /////
        /// <summary>
        /// Each sample is fetched from the SND_ name of a sound queued in InitAssetConfigs.
        /// </summary>
        public PhantomSample pSample_Anticipation,
                             pSample_AnticipationStop,
                             pSample_TigerRoar,
                             pSample_Reel4KittenHit,
                             pSample_Reel5KittenHit,
                             pSample_FreeSpinIntro,
                             pSample_FreeSpinMusic,
                             pSample_FreeSpinOutro,
                             pSample_FreeSpinBangup,
                             pSample_FreeSpinStinger,
                             pSample_SlotIntro;
        #endregion
        #region ///// AnimatingAEComps /////
        /// <summary>
        /// These compositions are queued at full view size and clipped to coordinate rect 53 when
        /// fetched.
        /// </summary>
        public AnimatingAEComposition pAEComp_2x,
                                      pAEComp_3x,
                                      pAEComp_5x,
                                      pAEComp_10x,
                                      pAEComp_100x,
                                      pAEComp_BonusSymbol;
        #endregion
        #region ///// Particles /////
        /// <summary>
        /// The cheat buttons reuse symbol art, in the order D, A1, B1, C1, Scatter.
        /// </summary>
        public PhantomTexture[] pTextures_CheatButtonGraphics = new PhantomTexture[5];
        /// <summary>
        /// The order is OMG, multiplier, scatter, spins.
        /// </summary>
        public PhantomTexture[] pTextures_WinStackPopups = new PhantomTexture[4];
        /// <summary>
        /// Index 0 is the multiplier popup, 1 NorvaTixsPopup and 2 the scatter popup.
        /// </summary>
        public PhantomTexture[] pTextures_ReelPopups = new PhantomTexture[3];
        /// <summary>
        /// The first index is reel 0 to 3. The second is 0 for multiplier, 1 for spins and 2 for
        /// scatter, which is not the order the files are queued in.
        /// </summary>
        public NewPhantomParticleSystem[,] pParticles_Fireballs = new NewPhantomParticleSystem[4, 3];
        public NewPhantomParticleSystem[] pParticles_FramePays = new NewPhantomParticleSystem[4]; //Three,Four,Five,Picture
        /// <summary>
        /// This is fetched separately from pParticles_FramePays[3], although both use the
        /// FramePicturePay file.
        /// </summary>
        public NewPhantomParticleSystem pParticle_FramePicturePay;
        public NewPhantomParticleSystem pParticle_AnticipationFrame;
        #endregion
        #region ///// Symbols /////
        /// <summary>
        /// There is one entry per frame of pTileMapStaticSymbols, except entries 17 to 20, which
        /// are replaced with default-constructed maps.
        /// </summary>
        public AnimatingTileMap[] animatingSymbols = new AnimatingTileMap[24];
        /// <summary>
        /// The eight meows come from SND_MEOW_21 to 24 and SND_MEOW_26 to 29.
        /// </summary>
        public PhantomSample[] pSample_WhiskersMeow = new PhantomSample[8];
        /// <summary>
        /// Index n holds the A sound of award n+1; pSample_FireballHit holds the matching B sound
        /// at the same index.
        /// </summary>
        public PhantomSample[] pSample_FireballFire = new PhantomSample[4];
        public PhantomSample[] pSample_FireballHit = new PhantomSample[4];
        #endregion
        #region ///// Lists /////
        /// <summary>
        /// Each help page is one texture array here and one rect array at the same index in
        /// pList_PayChart_Rects, so the two lists must always be added to together.
        /// </summary>
        public PhantomArrayList<PhantomTexture[]> pList_PayChartTextures = new PhantomArrayList<PhantomTexture[]>();
        public PhantomArrayList<PhantomRect[]> pList_PayChart_Rects = new PhantomArrayList<PhantomRect[]>();
        #endregion
        /// <summary>
        /// This is built from the OMGKittensHD96 text file and assigned last in InitializeAssets.
        /// </summary>
        public MathLoader mathLoader_OMGK;
        /// <summary>
        /// This supplies rects by number to the AE compositions and help pages, so it must be
        /// assigned before either is set up.
        /// </summary>
        public CoordLoader coordLoader_OMGK;
        #endregion

        /// <summary>
        /// All setup happens in the two overrides below; the constructor only hands the atlas to
        /// the base.
        /// </summary>
        public OMGKittensHydraAssetMap(Atlas atlas) : base(atlas)
        {
        }

        /// <summary>
        /// Queues every file this slot needs on one config and adds that config to assetConfigs
        /// after the base class has run its own setup.
        /// </summary>
        protected override void InitAssetConfigs()
        {
            // The base runs first, so any configs it adds come before this one in assetConfigs.
            base.InitAssetConfigs();
            // Every file below is queued on this single config, which joins assetConfigs only at
            // the end of the method.
            AssetConfig assetConfig_OMGKittens = new AssetConfig("OMGKittensHD.unity3d");

            //Preloads
            AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig_OMGKittens, "Alpha", 1);
            // The Alpha and NonAlpha JSON sets are queued here; InitializeAssets fetches its
            // textures and tile-map frames by name with GetPhantomTextureFromJSON and
            // GetPhantomTileMap.
            AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig_OMGKittens, "NonAlpha", 4);
            // GetPhantomFont reads all three fonts from this asset by prefix.
            assetConfig_OMGKittens.AddFileToLoad(new JsonAssetData("Fonts"));
            // GetMathLoader reads this file under the same name at the end of InitializeAssets.
            assetConfig_OMGKittens.AddFileToLoad(new AssetData("OMGKittensHD96", AssetType.Text)); //Config File
            // GetCoordLoader reads this file under the same name before any rect is needed.
            assetConfig_OMGKittens.AddFileToLoad(new AssetData("OMGKittensCoords", AssetType.Text)); //Coords File

            //Sounds
            for (int i = 0; i < 8; ++i)
            { //Whiskers' Meows
                // The meow numbers skip 25. For i from 0 to 3 the number is i+21 (21 to 24); from
                // 4 to 7 it is i+22, so i=4 gives 26 and i=7 gives 29. InitializeAssets repeats
                // this split, and both places must agree.
                if (i < 4)
                    assetConfig_OMGKittens.AddFileToLoad(new AssetData("SND_MEOW_" + (i + 21), "MEOW_" + (i + 21), AssetType.Audio));
                else
                    assetConfig_OMGKittens.AddFileToLoad(new AssetData("SND_MEOW_" + (i + 22), "MEOW_" + (i + 22), AssetType.Audio));
            }
            // i runs from 1 to 4 so the award number appears directly in the name, queuing an A
            // and a B file per award, eight in all.
            for (int i = 1; i < 5; ++i)
            { //Fireball sounds
                // The first AssetData argument, with its SND_ prefix, is the name later passed to
                // GetPhantomSample.
                assetConfig_OMGKittens.AddFileToLoad(new AssetData("SND_KITTEN_AWARD_" + i + "A", "KITTEN_AWARD_" + i + "A", AssetType.Audio));
                assetConfig_OMGKittens.AddFileToLoad(new AssetData("SND_KITTEN_AWARD_" + i + "B", "KITTEN_AWARD_" + i + "B", AssetType.Audio));
            }
            {
                // Each of these single sounds is fetched into its own sample field in
                // InitializeAssets under the SND_ name.
                assetConfig_OMGKittens.AddFileToLoad(new AssetData("SND_ANTICIPATION_HI", "ANTICIPATION_HI", AssetType.Audio));
                assetConfig_OMGKittens.AddFileToLoad(new AssetData("SND_ANTICIPATION_STOP", "ANTICIPATION_STOP", AssetType.Audio));
                assetConfig_OMGKittens.AddFileToLoad(new AssetData("SND_TIGER_ROAR_1", "TIGER_ROAR_1", AssetType.Audio));
                assetConfig_OMGKittens.AddFileToLoad(new AssetData("SND_FOURTH_KITTEN_HIT", "FOURTH_KITTEN_HIT", AssetType.Audio));
                assetConfig_OMGKittens.AddFileToLoad(new AssetData("SND_REEL_5_HIT", "REEL_5_HIT", AssetType.Audio));
                assetConfig_OMGKittens.AddFileToLoad(new AssetData("SND_OMG_KITTENS_FS_INTRO_LOOP", "OMG_KITTENS_FS_INTRO_LOOP", AssetType.Audio));
                assetConfig_OMGKittens.AddFileToLoad(new AssetData("SND_BonusMusicLoop", "BonusMusicLoop", AssetType.Audio));
                assetConfig_OMGKittens.AddFileToLoad(new AssetData("SND_OMG_KITTENS_FS_OUTRO", "OMG_KITTENS_FS_OUTRO", AssetType.Audio));
                assetConfig_OMGKittens.AddFileToLoad(new AssetData("SND_BonusBangupLoop", "BonusBangupLoop", AssetType.Audio));
                assetConfig_OMGKittens.AddFileToLoad(new AssetData("SND_BANGUP_END_OVERLAY", "BANGUP_END_OVERLAY", AssetType.Audio));
                assetConfig_OMGKittens.AddFileToLoad(new AssetData("SND_OMG_KITTENS_SLOT_INTRO", "OMG_KITTENS_SLOT_INTRO", AssetType.Audio));
            }
            //Particle Systems
            assetConfig_OMGKittens.AddFileToLoad(new WrappedAssetData("Frame3Pay", typeof(NewPhantomParticleSystem)));
            // These four frame-pay files fill pParticles_FramePays in the order 3, 4, 5, picture.
            assetConfig_OMGKittens.AddFileToLoad(new WrappedAssetData("Frame4Pay", typeof(NewPhantomParticleSystem)));
            assetConfig_OMGKittens.AddFileToLoad(new WrappedAssetData("Frame5Pay", typeof(NewPhantomParticleSystem)));
            assetConfig_OMGKittens.AddFileToLoad(new WrappedAssetData("FramePicturePay", typeof(NewPhantomParticleSystem)));
            // The anticipation frame file feeds pParticle_AnticipationFrame.
            assetConfig_OMGKittens.AddFileToLoad(new WrappedAssetData("OMG_Kittens_AnticipationFrame", typeof(NewPhantomParticleSystem)));
            // Three files per reel 1 to 4 make twelve in all, matching the 4 by 3
            // pParticles_Fireballs array.
            for (int i = 0; i < 4; ++i)
            {
                // Each name is built from i+1, so i=0 queues Reel1toMultiplier, Reel1toScatter and
                // Reel1toSpins.
                assetConfig_OMGKittens.AddFileToLoad(new WrappedAssetData("Reel" + (i + 1) + "toMultiplier", typeof(NewPhantomParticleSystem)));
                assetConfig_OMGKittens.AddFileToLoad(new WrappedAssetData("Reel" + (i + 1) + "toScatter", typeof(NewPhantomParticleSystem)));
                assetConfig_OMGKittens.AddFileToLoad(new WrappedAssetData("Reel" + (i + 1) + "toSpins", typeof(NewPhantomParticleSystem)));
            }
            //AEComps
            assetConfig_OMGKittens.AddFileToLoad(new WrappedAssetData("OMGKittensTwoXMultiplier", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            // Each composition is queued with viewWidth and viewHeight, the same size as the one
            // above it.
            assetConfig_OMGKittens.AddFileToLoad(new WrappedAssetData("OMGKittensThreeXMultiplier", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig_OMGKittens.AddFileToLoad(new WrappedAssetData("OMGKittensFiveXMultiplier", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig_OMGKittens.AddFileToLoad(new WrappedAssetData("OMGKittensTenXMultiplier", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig_OMGKittens.AddFileToLoad(new WrappedAssetData("OMGKittensHundredXMultiplier", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig_OMGKittens.AddFileToLoad(new WrappedAssetData("OMGKittensBonusSymbol", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            //AEComps
            assetConfigs.Add(assetConfig_OMGKittens);
        }

        /// <summary>
        /// Fetches each loaded asset into its field and configures it, using only names queued in
        /// InitAssetConfigs.
        /// </summary>
        protected override void InitializeAssets()
        {
            // The base assets are set up before the slot's own.
            base.InitializeAssets();

            //All my non-animating textures
            {
                // Each texture is looked up by its JSON name; the field names and JSON names do
                // not always match, such as pTexture_BasePaw and PPMultiplierBG.
                pTexture_FreeSpinReelPlateDrawable = GetPhantomTextureFromJSON("ReelplateFS");
                pTexture_ReelFrame                 = GetPhantomTextureFromJSON("ReelFrame");
                pTexture_ReelPlateDrawable         = GetPhantomTextureFromJSON("Reelplate");
                pTexture_WinstackPanel             = GetPhantomTextureFromJSON("WinstackPanel");
                pTexture_WinstackMiniReelBG        = GetPhantomTextureFromJSON("WinstackMiniReelBG");
                pTexture_LeftLinePanel             = GetPhantomTextureFromJSON("LinePanelLeft");
                pTexture_RightLinePanel            = GetPhantomTextureFromJSON("LinePanelRight");
                pTexutre_WinstackLogo              = GetPhantomTextureFromJSON("WinstackLogo");
                pTexture_TouchToStart              = GetPhantomTextureFromJSON("StartButton");
                pTexture_WinStackPopupFlash        = GetPhantomTextureFromJSON("WinstackPopupFlash");
                pTexture_Shadow                    = GetPhantomTextureFromJSON("SymbolShadow");
                pTexture_ShadowOutline             = GetPhantomTextureFromJSON("SymbolOutline");
                pTexture_BasePaw                   = GetPhantomTextureFromJSON("PPMultiplierBG");
                pTexture_BubblesPlaceholder        = GetPhantomTextureFromJSON("PPBubbles");
                pTexture_TigerPlaceholder          = GetPhantomTextureFromJSON("PPTiger");
                pTexture_WhiskersPlaceholder       = GetPhantomTextureFromJSON("PPWhiskers");

                // Cheat-button art reuses the symbol textures rather than separate files.
                pTextures_CheatButtonGraphics[0] = GetPhantomTextureFromJSON("SymbolD");
                pTextures_CheatButtonGraphics[1] = GetPhantomTextureFromJSON("SymbolA1");
                pTextures_CheatButtonGraphics[2] = GetPhantomTextureFromJSON("SymbolB1");
                pTextures_CheatButtonGraphics[3] = GetPhantomTextureFromJSON("SymbolC1");
                pTextures_CheatButtonGraphics[4] = GetPhantomTextureFromJSON("SymbolScatter");

                // This order must match how pTextures_WinStackPopups is indexed elsewhere.
                pTextures_WinStackPopups[0] = GetPhantomTextureFromJSON("WinstackOMGPopup");
                pTextures_WinStackPopups[1] = GetPhantomTextureFromJSON("WinstackMultiplierPopup");
                pTextures_WinStackPopups[2] = GetPhantomTextureFromJSON("WinstackScatterPopup");
                pTextures_WinStackPopups[3] = GetPhantomTextureFromJSON("WinstackSpinsPopup");

                pTextures_ReelPopups[0] = GetPhantomTextureFromJSON("ReelMultiplierPopup");
                pTextures_ReelPopups[1] = GetPhantomTextureFromJSON("NorvaTixsPopup");
                pTextures_ReelPopups[2] = GetPhantomTextureFromJSON("ReelScatterPopup");
            }


            {
                // The position of each name is its frame index in the symbol tile map. Entries 0-3
                // are A1-A4, 4-7 are B1-B4, 8-11 are C1-C4, 12-14 are D, E and F, 15-20 are
                // Scatter, and 21-23 repeat A4, B4 and C4. The math class returns 21 plus a cat
                // index of 0 to 2 for the multiplier symbol on the fifth reel, which lands on
                // those last three.
                string[] pFileStringsForSymbols = new string[] { "SymbolA1", "SymbolA2", "SymbolA3", "SymbolA4",
                                                                 "SymbolB1", "SymbolB2", "SymbolB3", "SymbolB4",
                                                                 "SymbolC1", "SymbolC2", "SymbolC3", "SymbolC4",
                                                                 "SymbolD", "SymbolE", "SymbolF", "SymbolScatter",
                                                                 "SymbolScatter", "SymbolScatter", "SymbolScatter", "SymbolScatter",
                                                                 "SymbolScatter", "SymbolA4", "SymbolB4", "SymbolC4"  };

                pTileMapStaticSymbols = GetPhantomTileMap(pFileStringsForSymbols);

                // The helper builds the five PPMultiplier_ frame names from the prefix and the
                // count.
                pTileMap_PPMultiplier = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("PPMultiplier_", 5));

                // Each animating symbol wraps frame i of the static map, all with the same
                // remaining arguments.
                for (int i = 0; i < 24; ++i)
                {
                    animatingSymbols[i] = new AnimatingTileMap(pTileMapStaticSymbols, null, i, 0, 0, 16f);
                }
                // Entries 17 to 20, four of the six Scatter frames, are replaced with
                // default-constructed maps, so of the scatter slots only 15 and 16 keep a map
                // built on the static symbol frames.
                animatingSymbols[17] = new AnimatingTileMap();
                animatingSymbols[18] = new AnimatingTileMap();
                animatingSymbols[19] = new AnimatingTileMap();
                animatingSymbols[20] = new AnimatingTileMap();
            }


            //The fonts!
            {
                // Each font is taken from the Fonts asset by its name prefix.
                pFont_LargeWinstackFont = GetPhantomFont("Fonts", "LargeWinstackFont_");
                pFont_SmallWinstackFont = GetPhantomFont("Fonts", "SmallWinstackFont_");
                pFont_SymbolFont        = GetPhantomFont("Fonts", "SymbolFont_");
            }

            {
                // This mirrors the queueing split: index 0 to 3 reads SND_MEOW_21 to 24, and index
                // 4 to 7 reads SND_MEOW_26 to 29.
                for (int i = 0; i < 8; ++i)
                { //Whiskers' Meows
                    if (i < 4)
                        pSample_WhiskersMeow[i] = GetPhantomSample("SND_MEOW_" + (i + 21), true);
                    else
                        pSample_WhiskersMeow[i] = GetPhantomSample("SND_MEOW_" + (i + 22), true);
                }
                // The arrays use i-1, so i=4 fills index 3 with KITTEN_AWARD_4A in
                // pSample_FireballFire and KITTEN_AWARD_4B in pSample_FireballHit.
                for (int i = 1; i < 5; ++i)
                { //Fireball sounds
                    pSample_FireballFire[i - 1] = GetPhantomSample("SND_KITTEN_AWARD_" + i + "A", true);
                    pSample_FireballHit[i - 1] = GetPhantomSample("SND_KITTEN_AWARD_" + i + "B", true);
                }
                pSample_Anticipation = GetPhantomSample("SND_ANTICIPATION_HI", true);
                pSample_AnticipationStop = GetPhantomSample("SND_ANTICIPATION_STOP", true);
                pSample_TigerRoar = GetPhantomSample("SND_TIGER_ROAR_1", true);
                pSample_Reel4KittenHit = GetPhantomSample("SND_FOURTH_KITTEN_HIT", true);
                pSample_Reel5KittenHit = GetPhantomSample("SND_REEL_5_HIT", true);
                pSample_FreeSpinIntro = GetPhantomSample("SND_OMG_KITTENS_FS_INTRO_LOOP", true);
                // The free-spin music and bang-up fields read the BonusMusicLoop and
                // BonusBangupLoop files, and the stinger reads BANGUP_END_OVERLAY.
                pSample_FreeSpinMusic = GetPhantomSample("SND_BonusMusicLoop", true);
                pSample_FreeSpinOutro = GetPhantomSample("SND_OMG_KITTENS_FS_OUTRO", true);
                pSample_FreeSpinBangup = GetPhantomSample("SND_BonusBangupLoop", true);
                pSample_FreeSpinStinger = GetPhantomSample("SND_BANGUP_END_OVERLAY", true);

                pSample_SlotIntro = GetPhantomSample("SND_OMG_KITTENS_SLOT_INTRO", true);
            }

            // This must stay above the AE compositions and help pages, which both read rects from
            // it; moved below them, it would still be unset when they call it.
            coordLoader_OMGK = GetCoordLoader("OMGKittensCoords");

            //AEComps
            {
                // Every composition is clipped to rect 53 and given playback from frame 0 to its
                // end frame at its own frame rate.
                pAEComp_2x = GetAeComposition("OMGKittensTwoXMultiplier");
                pAEComp_2x.CreateRelativeClipRect(coordLoader_OMGK.GetNewRect(53));
                pAEComp_2x.SetPlaybackInfo(0, pAEComp_2x.GetEndFrame(), pAEComp_2x.GetFrameRate(), false, 0f, 0, 0);

                pAEComp_3x = GetAeComposition("OMGKittensThreeXMultiplier");
                pAEComp_3x.CreateRelativeClipRect(coordLoader_OMGK.GetNewRect(53));
                pAEComp_3x.SetPlaybackInfo(0, pAEComp_3x.GetEndFrame(), pAEComp_3x.GetFrameRate(), false, 0f, 0, 0);

                pAEComp_5x = GetAeComposition("OMGKittensFiveXMultiplier");
                pAEComp_5x.CreateRelativeClipRect(coordLoader_OMGK.GetNewRect(53));
                pAEComp_5x.SetPlaybackInfo(0, pAEComp_5x.GetEndFrame(), pAEComp_5x.GetFrameRate(), false, 0f, 0, 0);

                pAEComp_10x = GetAeComposition("OMGKittensTenXMultiplier");
                pAEComp_10x.CreateRelativeClipRect(coordLoader_OMGK.GetNewRect(53));
                pAEComp_10x.SetPlaybackInfo(0, pAEComp_10x.GetEndFrame(), pAEComp_10x.GetFrameRate(), false, 0f, 0, 0);

                pAEComp_100x = GetAeComposition("OMGKittensHundredXMultiplier");
                pAEComp_100x.CreateRelativeClipRect(coordLoader_OMGK.GetNewRect(53));
                pAEComp_100x.SetPlaybackInfo(0, pAEComp_100x.GetEndFrame(), pAEComp_100x.GetFrameRate(), false, 0f, 0, 0);

                pAEComp_BonusSymbol = GetAeComposition("OMGKittensBonusSymbol");
                pAEComp_BonusSymbol.CreateRelativeClipRect(coordLoader_OMGK.GetNewRect(53));
                // The bonus symbol's playback stops 9 frames before its end frame; an end frame of
                // 60 gives 51.
                pAEComp_BonusSymbol.SetPlaybackInfo(0, pAEComp_BonusSymbol.GetEndFrame() - 9, pAEComp_BonusSymbol.GetFrameRate(), false, 0f, 0, 0);
            }

            //Particle Systems
            {
                // For i from 0 to 2 this loads Frame3Pay to Frame5Pay, so the index is the win
                // count minus 3. Index 3 is the picture pay, and all four get
                // ActivateFullOffset(true).
                for (int i = 0; i < 3; ++i)
                {
                    pParticles_FramePays[i] = GetNewParticleSystem("Frame" + (i + 3) + "Pay");
                    pParticles_FramePays[i].ActivateFullOffset(true);
                }
                pParticles_FramePays[3] = GetNewParticleSystem("FramePicturePay");
                pParticles_FramePays[3].ActivateFullOffset(true);

                for (int i = 0; i < 4; ++i)
                {
                    // The column indices are written out explicitly, so reordering these three
                    // lines keeps the layout; the file names use reel number i+1.
                    pParticles_Fireballs[i, 0] = GetNewParticleSystem("Reel" + (i + 1) + "toMultiplier");
                    pParticles_Fireballs[i, 2] = GetNewParticleSystem("Reel" + (i + 1) + "toScatter");
                    pParticles_Fireballs[i, 1] = GetNewParticleSystem("Reel" + (i + 1) + "toSpins");
                }

                pParticle_FramePicturePay = GetNewParticleSystem("FramePicturePay");
                // The anticipation frame is kept in its own field rather than an array.
                pParticle_AnticipationFrame = GetNewParticleSystem("OMG_Kittens_AnticipationFrame");
            }


            //The Help Screen's text maps
            {
                // Page 1 holds the background, logo, paytable and scatter titles and its page art.
                // On every page the texture and rect arrays have equal length, and element k of
                // one is drawn at element k of the other.
                PhantomTexture[] bg_CommandLine_AR = new PhantomTexture[5];
                // The background and logo use rects 59 and 60 on every page. The title rects are
                // 61 for paytable, 62 for scatter and 71 for free spins, and the continued title
                // uses 65 or 74.
                bg_CommandLine_AR[0] = GetPhantomTextureFromJSON("HelpScreenBG");
                bg_CommandLine_AR[1] = GetPhantomTextureFromJSON("HelpScreenLogo");
                bg_CommandLine_AR[2] = GetPhantomTextureFromJSON("HelpPaytableTitle");
                bg_CommandLine_AR[3] = GetPhantomTextureFromJSON("HelpScatterTitle");
                bg_CommandLine_AR[4] = GetPhantomTextureFromJSON("HelpPageOne");

                PhantomRect[] pTextMap_CommandLine_AR = new PhantomRect[5];
                // Page 1 uses rects 59 to 63 in order.
                pTextMap_CommandLine_AR[0] = coordLoader_OMGK.GetRect(59);
                pTextMap_CommandLine_AR[1] = coordLoader_OMGK.GetRect(60);
                pTextMap_CommandLine_AR[2] = coordLoader_OMGK.GetRect(61);
                pTextMap_CommandLine_AR[3] = coordLoader_OMGK.GetRect(62);
                pTextMap_CommandLine_AR[4] = coordLoader_OMGK.GetRect(63);

                // Both lists are added to in the same step, so page 1 becomes index 0 in each.
                this.pList_PayChartTextures.Add(bg_CommandLine_AR);
                this.pList_PayChart_Rects.Add(pTextMap_CommandLine_AR);

                // Page 2 matches page 1 except that its art is HelpPageTwo at rect 64.
                PhantomTexture[] bg_OMG_CLE_2x = new PhantomTexture[5];
                bg_OMG_CLE_2x[0] = (GetPhantomTextureFromJSON("HelpScreenBG"));
                bg_OMG_CLE_2x[1] = (GetPhantomTextureFromJSON("HelpScreenLogo"));
                bg_OMG_CLE_2x[2] = (GetPhantomTextureFromJSON("HelpPaytableTitle"));
                bg_OMG_CLE_2x[3] = (GetPhantomTextureFromJSON("HelpScatterTitle"));
                bg_OMG_CLE_2x[4] = (GetPhantomTextureFromJSON("HelpPageTwo"));

                PhantomRect[] pTextMap_OMG_CLE_2x = new PhantomRect[5];
                pTextMap_OMG_CLE_2x[0] = coordLoader_OMGK.GetRect(59);
                pTextMap_OMG_CLE_2x[1] = coordLoader_OMGK.GetRect(60);
                pTextMap_OMG_CLE_2x[2] = coordLoader_OMGK.GetRect(61);
                pTextMap_OMG_CLE_2x[3] = coordLoader_OMGK.GetRect(62);
                pTextMap_OMG_CLE_2x[4] = coordLoader_OMGK.GetRect(64);

                this.pList_PayChartTextures.Add(bg_OMG_CLE_2x);
                this.pList_PayChart_Rects.Add(pTextMap_OMG_CLE_2x);

                // Page 3 has seven elements: the four shared ones, a continued title at 65, and
                // two art pieces at 66 and 67.
                PhantomTexture[] bg_OMG_CLE_3x = new PhantomTexture[7];
                bg_OMG_CLE_3x[0] = GetPhantomTextureFromJSON("HelpScreenBG");
                bg_OMG_CLE_3x[1] = GetPhantomTextureFromJSON("HelpScreenLogo");
                bg_OMG_CLE_3x[2] = GetPhantomTextureFromJSON("HelpPaytableTitle");
                bg_OMG_CLE_3x[3] = GetPhantomTextureFromJSON("HelpScatterTitle");
                bg_OMG_CLE_3x[4] = GetPhantomTextureFromJSON("HelpContdTitle");
                bg_OMG_CLE_3x[5] = GetPhantomTextureFromJSON("HelpPageThreeA");
                bg_OMG_CLE_3x[6] = GetPhantomTextureFromJSON("HelpPageThreeB");

                PhantomRect[] pTextMap_OMG_CLE_3x = new PhantomRect[7];
                pTextMap_OMG_CLE_3x[0] = coordLoader_OMGK.GetRect(59);
                pTextMap_OMG_CLE_3x[1] = coordLoader_OMGK.GetRect(60);
                pTextMap_OMG_CLE_3x[2] = coordLoader_OMGK.GetRect(61);
                pTextMap_OMG_CLE_3x[3] = coordLoader_OMGK.GetRect(62);
                pTextMap_OMG_CLE_3x[4] = coordLoader_OMGK.GetRect(65);
                pTextMap_OMG_CLE_3x[5] = coordLoader_OMGK.GetRect(66);
                pTextMap_OMG_CLE_3x[6] = coordLoader_OMGK.GetRect(67);

                this.pList_PayChartTextures.Add(bg_OMG_CLE_3x);
                this.pList_PayChart_Rects.Add(pTextMap_OMG_CLE_3x);

                // Page 4 has six elements with no scatter title; its art sits at 68, 69 and 70.
                PhantomTexture[] bg_OMG_Cat_Symbols = new PhantomTexture[6];
                bg_OMG_Cat_Symbols[0] = GetPhantomTextureFromJSON("HelpScreenBG");
                bg_OMG_Cat_Symbols[1] = GetPhantomTextureFromJSON("HelpScreenLogo");
                bg_OMG_Cat_Symbols[2] = GetPhantomTextureFromJSON("HelpPaytableTitle");
                bg_OMG_Cat_Symbols[3] = GetPhantomTextureFromJSON("HelpPageFourA");
                bg_OMG_Cat_Symbols[4] = GetPhantomTextureFromJSON("HelpPageFourB");
                bg_OMG_Cat_Symbols[5] = GetPhantomTextureFromJSON("HelpPageFourC");

                PhantomRect[] pTextMap_OMG_Cat_Symbols = new PhantomRect[6];
                pTextMap_OMG_Cat_Symbols[0] = coordLoader_OMGK.GetRect(59);
                pTextMap_OMG_Cat_Symbols[1] = coordLoader_OMGK.GetRect(60);
                pTextMap_OMG_Cat_Symbols[2] = coordLoader_OMGK.GetRect(61);
                pTextMap_OMG_Cat_Symbols[3] = coordLoader_OMGK.GetRect(68);
                pTextMap_OMG_Cat_Symbols[4] = coordLoader_OMGK.GetRect(69);
                pTextMap_OMG_Cat_Symbols[5] = coordLoader_OMGK.GetRect(70);

                this.pList_PayChartTextures.Add(bg_OMG_Cat_Symbols);
                this.pList_PayChart_Rects.Add(pTextMap_OMG_Cat_Symbols);

                // Page 5 swaps the paytable title for the free-spins title at 71, with its art at
                // 72 and 73.
                PhantomTexture[] bg_FSPays = new PhantomTexture[5];
                bg_FSPays[0] = GetPhantomTextureFromJSON("HelpScreenBG");
                bg_FSPays[1] = GetPhantomTextureFromJSON("HelpScreenLogo");
                bg_FSPays[2] = GetPhantomTextureFromJSON("HelpFreeSpinsTitle");
                bg_FSPays[3] = GetPhantomTextureFromJSON("HelpPageFiveA");
                bg_FSPays[4] = GetPhantomTextureFromJSON("HelpPageFiveB");

                PhantomRect[] pTextMap_FSPays = new PhantomRect[5];
                pTextMap_FSPays[0] = coordLoader_OMGK.GetRect(59);
                pTextMap_FSPays[1] = coordLoader_OMGK.GetRect(60);
                pTextMap_FSPays[2] = coordLoader_OMGK.GetRect(71);
                pTextMap_FSPays[3] = coordLoader_OMGK.GetRect(72);
                pTextMap_FSPays[4] = coordLoader_OMGK.GetRect(73);

                this.pList_PayChartTextures.Add(bg_FSPays);
                this.pList_PayChart_Rects.Add(pTextMap_FSPays);

                // Page 6 has seven elements: the free-spins title at 71, the continued title at
                // 74, and art at 75 to 77.
                PhantomTexture[] bg_FSBonusPays = new PhantomTexture[7];
                bg_FSBonusPays[0] = GetPhantomTextureFromJSON("HelpScreenBG");
                bg_FSBonusPays[1] = GetPhantomTextureFromJSON("HelpScreenLogo");
                bg_FSBonusPays[2] = GetPhantomTextureFromJSON("HelpFreeSpinsTitle");
                bg_FSBonusPays[3] = GetPhantomTextureFromJSON("HelpContdTitle");
                bg_FSBonusPays[4] = GetPhantomTextureFromJSON("HelpPageSixA");
                bg_FSBonusPays[5] = GetPhantomTextureFromJSON("HelpPageSixB");
                bg_FSBonusPays[6] = GetPhantomTextureFromJSON("HelpPageSixC");

                PhantomRect[] pTextMap_FSBonusPays = new PhantomRect[7];
                pTextMap_FSBonusPays[0] = coordLoader_OMGK.GetRect(59);
                pTextMap_FSBonusPays[1] = coordLoader_OMGK.GetRect(60);
                pTextMap_FSBonusPays[2] = coordLoader_OMGK.GetRect(71);
                pTextMap_FSBonusPays[3] = coordLoader_OMGK.GetRect(74);
                pTextMap_FSBonusPays[4] = coordLoader_OMGK.GetRect(75);
                pTextMap_FSBonusPays[5] = coordLoader_OMGK.GetRect(76);
                pTextMap_FSBonusPays[6] = coordLoader_OMGK.GetRect(77);

                this.pList_PayChartTextures.Add(bg_FSBonusPays);
                this.pList_PayChart_Rects.Add(pTextMap_FSBonusPays);

                // Page 7 has no title; its three art pieces use rects 78 to 80.
                PhantomTexture[] bg_FSRetrigLYLPays = new PhantomTexture[5];
                bg_FSRetrigLYLPays[0] = GetPhantomTextureFromJSON("HelpScreenBG");
                bg_FSRetrigLYLPays[1] = GetPhantomTextureFromJSON("HelpScreenLogo");
                bg_FSRetrigLYLPays[2] = GetPhantomTextureFromJSON("HelpPageSevenA");
                bg_FSRetrigLYLPays[3] = GetPhantomTextureFromJSON("HelpPageSevenB");
                bg_FSRetrigLYLPays[4] = GetPhantomTextureFromJSON("HelpPageSevenC");

                PhantomRect[] pTextMap_FSRetrigLYLPays = new PhantomRect[5];
                pTextMap_FSRetrigLYLPays[0] = coordLoader_OMGK.GetRect(59);
                pTextMap_FSRetrigLYLPays[1] = coordLoader_OMGK.GetRect(60);
                pTextMap_FSRetrigLYLPays[2] = coordLoader_OMGK.GetRect(78);
                pTextMap_FSRetrigLYLPays[3] = coordLoader_OMGK.GetRect(79);
                pTextMap_FSRetrigLYLPays[4] = coordLoader_OMGK.GetRect(80);

                // This is the last page, index 6 in both lists.
                this.pList_PayChartTextures.Add(bg_FSRetrigLYLPays);
                this.pList_PayChart_Rects.Add(pTextMap_FSRetrigLYLPays);
            }

            //Math Model
            mathLoader_OMGK = GetMathLoader("OMGKittensHD96", false, false);
        }
    }
}
