/*
 * Registers, then resolves, the graphics, font, sounds, math data and coordinates for a Spartacus
 * slot game, all from one Spartacus.unity3d bundle. InitAssetConfigs lists each file under a
 * string key. InitializeAssets fetches each one by that same key through the AssetMap helpers and
 * stores the result in the public fields, so a key renamed in one method must be renamed in the
 * other. Symbol names are grouped into string arrays, turned into tile maps and wrapped in
 * AnimatingTileMap objects. The base-game and free-spin symbol arrays share one slot layout:
 * standard symbols in slots 0–18, colossal ones in slots 23–49.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Colossal.Spartacus
{
    /// <summary>
    /// Every field below is null until InitializeAssets assigns it. The exception is the
    /// PhantomSample fields, which start as new empty PhantomSample objects and are replaced there.
    /// </summary>
    public class SpartacusAssetMap : AssetMap
    {
        /// <summary>
        /// Reel background for the base game, loaded from the JSON entry named Reelplate.
        /// </summary>
        public PhantomTexture pTexture_ReelPlateDrawable;

        /// <summary>
        /// Free-spin reel background, loaded from the ReelplateFS entry.
        /// </summary>
        public PhantomTexture pTexture_FreeSpinReelPlateDrawable;

        /// <summary>
        /// Seven help-screen pages, HelpScreen_01 through HelpScreen_07, assigned one per field in
        /// the same order.
        /// </summary>
        public PhantomTexture pTexture_Payglass01;
        public PhantomTexture pTexture_Payglass02;
        public PhantomTexture pTexture_Payglass03;
        public PhantomTexture pTexture_Payglass04;
        public PhantomTexture pTexture_Payglass05;
        public PhantomTexture pTexture_Payglass06;
        public PhantomTexture pTexture_Payglass07;
        /// <summary>
        /// Loaded from the Tally and CreditsWon entries respectively.
        /// </summary>
        public PhantomTexture pTexture_TallyScreen;
        public PhantomTexture pTexture_CreditsWon;
        /// <summary>
        /// The same four Infotext images also feed pTileMap_BaseGameInfoTexts, so they are
        /// available both as single textures and as one tile map with positions 0–3.
        /// </summary>
        public PhantomTexture pTexture_InfoText_One;
        public PhantomTexture pTexture_InfoText_Two;
        public PhantomTexture pTexture_InfoText_Three;
        public PhantomTexture pTexture_InfoText_Four;

        /// <summary>
        /// Static and oversized symbol tile maps for four reel sets: base game and free spins, each
        /// in normal and colossal size.
        /// </summary>
        public PhantomTileMap pTileMap_MainNormalStaticSymbols;
        public PhantomTileMap pTileMap_MainNormalOversizedSymbols;

        public PhantomTileMap pTileMap_MainColossalStaticSymbols;
        public PhantomTileMap pTileMap_MainColossalOversizedSymbols;

        public PhantomTileMap pTileMap_FreeNormalStaticSymbols;
        public PhantomTileMap pTileMap_FreeNormalOversizedSymbols;

        public PhantomTileMap pTileMap_FreeColossalStaticSymbols;
        public PhantomTileMap pTileMap_FreeColossalOversizedSymbols;

        /// <summary>
        /// Top and bottom bonus halves on their own. The Main and Free arrays share these, in slots
        /// 17–18 (normal) and 48–49 (colossal).
        /// </summary>
        public PhantomTileMap pTileMap_BonusSymbolOversized;
        public PhantomTileMap pTileMap_ColossalBonusOversized;

        public PhantomTileMap pTileMap_BaseGameInfoTexts;

        /// <summary>
        /// Frame sequences built from numbered names: 9 wild-reel frames each way, 7 bonus-landing
        /// frames per size, 19 transfer-highlight frames and 40 transition frames.
        /// </summary>
        public PhantomTileMap pTileMap_WildReelDown;
        public PhantomTileMap pTileMap_WildReelUp;

        public PhantomTileMap pTileMap_NormalBonusLanding;
        public PhantomTileMap pTileMap_ColossalBonusLanding;

        public PhantomTileMap pTileMap_TransferBorder;
        public PhantomTileMap pTileMap_SpartacusTransition;

        /// <summary>
        /// 58-slot tables indexed by slot number; InitializeAssets sets the slot layout. The Normal
        /// arrays also carry the colossal symbols, in slots 23–49.
        /// </summary>
        public AnimatingTileMap[] pAnimTilemap_MainNormal;
        public AnimatingTileMap[] pAnimTilemap_MainColossal;
        
        public AnimatingTileMap[] pAnimTilemap_FreeNormal;
        public AnimatingTileMap[] pAnimTilemap_FreeColossal;

        /// <summary>
        /// Animated wrappers around the frame tile maps above; each one passes its tile map as both
        /// of the first two constructor arguments.
        /// </summary>
        public AnimatingTileMap pAnimTileMap_WildReelDown;
        public AnimatingTileMap pAnimTileMap_WildReelUp;

        public AnimatingTileMap pAnimTileMap_NormalBonusLanding;
        public AnimatingTileMap pAnimTileMap_ColossalBonusLanding;

        public AnimatingTileMap pAnimTileMap_TransferBorder;
        public AnimatingTileMap pAnimTileMap_SpartacusTransition;
        

        /// <summary>
        /// Resolved from the TallyFont JSON entry registered in InitAssetConfigs.
        /// </summary>
        public PhantomFont pFont_TallyFont;
        

        /// <summary>
        /// Initialized to empty samples so these fields are not null before InitializeAssets
        /// replaces them with the loaded audio.
        /// </summary>
        public PhantomSample pSample_BONUS_TRIG1 = new PhantomSample();
        public PhantomSample pSample_BONUS_TRIG2 = new PhantomSample();
        public PhantomSample pSample_BONUS_TRIG3 = new PhantomSample();
        public PhantomSample pSample_Spartacus_Bangup_Loop = new PhantomSample();
        public PhantomSample pSample_Spartacus_Bangup_Stop = new PhantomSample();
        public PhantomSample pSample_SPARTACUS_EQ = new PhantomSample();
        public PhantomSample pSample_Spartacus_Fireball_Nudge = new PhantomSample();
        public PhantomSample pSample_SPARTACUS_INTRO = new PhantomSample();
        public PhantomSample pSample_Spartacus_LockingWild = new PhantomSample();
        public PhantomSample pSample_SpartacusBonusOpen = new PhantomSample();
        public PhantomSample pSample_SpartacusBonusTally = new PhantomSample();

        /// <summary>
        /// Parsed from the Spartacus96MathData and SpartacusCoords text assets respectively.
        /// </summary>
        public MathLoader mathLoader_Spartacus;
        public CoordLoader coordloader_Spartacus;

        /// <summary>
        /// The body is empty; all load setup happens in the two overrides below.
        /// </summary>
        public SpartacusAssetMap(Atlas atlas)
             : base(atlas)
        {
        }

        /// <summary>
        /// Describes what to load: a single AssetConfig for the Spartacus.unity3d bundle, appended
        /// to the inherited assetConfigs list. Nothing is resolved here. InitializeAssets looks up
        /// each entry by the key given to its AssetData.
        /// </summary>
        protected override void InitAssetConfigs()
        {

            AssetConfig assetConfig = new AssetConfig("Spartacus.unity3d");
            // One pass registers Alpha1–Alpha3 (only while i < 3) and NonAlpha1–NonAlpha9. For
            // example, i = 0 adds Alpha1 then NonAlpha1, while i = 5 adds only NonAlpha6. File
            // numbers are i + 1, so they start at 1.
            for (var i = 0; i < 9; i++)
            {
                if (i < 3)
                {
                    // Runs for i = 0, 1, 2 only, giving three Alpha files.
                    assetConfig.AddFileToLoad(new JsonAssetData("Alpha" + (i + 1).ToString()));
                }
                // Runs on every pass, giving nine NonAlpha files.
                assetConfig.AddFileToLoad(new JsonAssetData("NonAlpha" + (i + 1).ToString()));
            }

            // Transition and font data sheets. TallyFont is the same name later passed to
            // GetPhantomFont.
            assetConfig.AddFileToLoad(new JsonAssetData("Transition1"));
            assetConfig.AddFileToLoad(new JsonAssetData("Transition2"));
            assetConfig.AddFileToLoad(new JsonAssetData("TallyFont"));
            
            // Audio entries take a lookup key with the SND_ prefix plus an asset name.
            // InitializeAssets asks for the SND_ key, not the bare name, so both sides must change
            // together.
            assetConfig.AddFileToLoad(new AssetData("SND_BONUS_TRIG1", "BONUS_TRIG1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_BONUS_TRIG2", "BONUS_TRIG2", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_BONUS_TRIG3", "BONUS_TRIG3", AssetType.Audio));
            
            assetConfig.AddFileToLoad(new AssetData("SND_Spartacus_Bangup_Loop", "Spartacus_Bangup_Loop", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_Spartacus_Bangup_Stop", "Spartacus_Bangup_Stop", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_SPARTACUS_EQ", "SPARTACUS_EQ", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_Spartacus_Fireball_Nudge", "Spartacus_Fireball_Nudge", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_SPARTACUS_INTRO", "SPARTACUS_INTRO", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_Spartacus_LockingWild", "Spartacus_LockingWild", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_SpartacusBonusOpen", "SpartacusBonusOpen", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_SpartacusBonusTally", "SpartacusBonusTally", AssetType.Audio));
            
            // Text assets use one string as their name. The same strings are passed to
            // GetMathLoader and GetCoordLoader below.
            assetConfig.AddFileToLoad(new AssetData("Spartacus96MathData", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("SpartacusCoords", AssetType.Text));

            // The config built above only takes effect once it is added to the inherited list.
            assetConfigs.Add(assetConfig);
        }

        /// <summary>
        /// Resolves the entries registered in InitAssetConfigs into tile maps, textures,
        /// animations, a font, samples and loaders, and fills the public fields. Each tile map is
        /// built before any AnimatingTileMap that wraps it, since the wrapper receives the field's
        /// current value.
        /// </summary>
        protected override void InitializeAssets()
        {
            // Positions in this list line up with the third AnimatingTileMap argument for slots
            // 0–16 below. Position 0 goes to slot 0, positions 1–2 to slots 2–3, and positions
            // 3–14 to slots 5–16.
            string[] iconListMainNormalStatic =
            {
                "MainWildSymbol",
                "MainManBSymbol",
                "MainManCSymbol",
                "MainWomanASymbol",
                "MainWomanBSymbol",
                "MainWomanCSymbol",
                "MainWomanDSymbol",
                "MainOpponentSymbol",
            "MainLionSymbol",
            "MainHelmetSymbol",
            "MainShieldSymbol",
            "MainSpadeSymbol", 
            "MainHeartSymbol",
            "MainClubSymbol",
            "MainDiamondSymbol",
            "MainDiamondSymbol",
    };
            // Base-game oversized tiles. Positions 0 and 1 feed slots 1 and 4 of the symbol array,
            // filling the gaps between the static symbols.
            string[] iconListMainNormalOversized =
            {
                "MainManASymbol",
                "MainManDSymbol",
                "MainBonusTopSymbol",
                "MainBonusBottomSymbol",
            };
            // Colossal counterpart of the static list. Position 0 feeds slot 23, positions 1–6
            // feed slots 25–30, and positions 7–22 feed slots 32–47.
            string[] iconListMainColossalStatic =
            {
                "ColossalWildSymbol",
                "ColossalManBSymbol",
                "ColossalManCSymbol",
                "ColossalManDSymbol",
                "ColossalManESymbol",
                "ColossalManFSymbol",
                "ColossalManGSymbol",
                "ColossalWomanASymbol",
                "ColossalWomanBSymbol",
                "ColossalWomanCSymbol",
                "ColossalWomanDSymbol",
                "ColossalWomanESymbol",
                "ColossalWomanFSymbol",
                "ColossalWomanGSymbol",
                "ColossalWomanHSymbol",
                "ColossalOpponentSymbol",
                "ColossalLionSymbol",
                "ColossalHelmetSymbol",
                "ColossalShieldSymbol",
                "ColossalSpadeSymbol",
                "ColossalHeartSymbol",
                "ColossalClubSymbol",
                "ColossalDiamondSymbol",
                "ColossalDiamondSymbol",
            };
            // Positions 0 and 1 feed colossal slots 24 and 31.
            string[] iconListMainColossalOversized =
            {
                "ColossalManASymbol",
                "ColossalManHSymbol",
                "ColossalBonusTopSymbol",
                "ColossalBonusBottomSymbol",
            };
            // Same positions as iconListMainNormalStatic, so slot numbers match between base and
            // free games. Positions 0–6 reuse the base-game names; positions 7 and up use the
            // FS-suffixed tiles.
            string[] iconListFreeNormalStatic =
            {
                "MainWildSymbol",
                "MainManBSymbol",
                "MainManCSymbol",
                "MainWomanASymbol",
                "MainWomanBSymbol",
                "MainWomanCSymbol",
                "MainWomanDSymbol",
                "MainOpponentSymbolFS",
                "MainLionSymbolFS",
                "MainHelmetSymbolFS",
                "MainShieldSymbolFS",
                "MainSpadeSymbolFS",
                "MainHeartSymbolFS",
                "MainClubSymbolFS",
                "MainDiamondSymbolFS",
                "MainDiamondSymbolFS",
            };
            // Identical to the base-game oversized list, so free spins draw these symbols with the
            // same tiles.
            string[] iconListFreeNormalOversized =
            {
                "MainManASymbol",
                "MainManDSymbol",
                "MainBonusTopSymbol",
                "MainBonusBottomSymbol",
            };
            // Mirrors iconListMainColossalStatic, with FS tiles from position 15 onward.
            string[] iconListFreeColossalStatic =
            {
                "ColossalWildSymbol",
                "ColossalManBSymbol",
                "ColossalManCSymbol",
                "ColossalManDSymbol",
                "ColossalManESymbol",
                "ColossalManFSymbol",
                "ColossalManGSymbol",
                "ColossalWomanASymbol",
                "ColossalWomanBSymbol",
                "ColossalWomanCSymbol",
                "ColossalWomanDSymbol",
                "ColossalWomanESymbol",
                "ColossalWomanFSymbol",
                "ColossalWomanGSymbol",
                "ColossalWomanHSymbol",
                "ColossalOpponentSymbolFS",
                "ColossalLionSymbolFS",
                "ColossalHelmetSymbolFS",
                "ColossalShieldSymbolFS",
                "ColossalSpadeSymbolFS",
                "ColossalHeartSymbolFS",
                "ColossalClubSymbolFS",
                "ColossalDiamondSymbolFS",
                "ColossalDiamondSymbolFS",
            };
            // Same names as iconListMainColossalOversized.
            string[] iconListFreeColossalOversized =
            {
                "ColossalManASymbol",
                "ColossalManHSymbol",
                "ColossalBonusTopSymbol",
                "ColossalBonusBottomSymbol",
            };
            // These four names are also loaded as separate textures further down.
            string[] iconListBaseInfoTexts =
            {
                "Infotext_01",
                "Infotext_02",
                "Infotext_03",
                "Infotext_04",
            };

            // Bonus halves kept in their own two-tile maps, one per size, shared by both symbol
            // arrays.
            string[] iconListBonusMain =
            {
                "MainBonusTopSymbol",
                "MainBonusBottomSymbol"
            };
            string[] iconListBonusColossal =
            {
                "ColossalBonusTopSymbol",
                "ColossalBonusBottomSymbol"
            };

            // Each frame-name array is sized to its frame count and filled by the two loops below.
            string[] iconListWildDown = new string[9];
            string[] iconListWildUp = new string[9];

            // 40 transition frames and 19 transfer-highlight frames; both loops write into these.
            string[] iconListTransition = new string[40];
            string[] iconListWildTransfer = new string[19];

            // bonus icon re-spin icons setup
            string[] iconListNormalBonus = new string[7];
            // Seven bonus-landing frames per size, written only by the first loop.
            string[] iconListColossalBonus = new string[7];

            // The first loop writes the single-digit frames, whose names need a leading zero: "_0"
            // + n gives _01 to _09. The bonus lists stop at i < 7 because they hold only seven
            // names.
            for (var i = 0; i < 9; i++)
            {
                // 1-7 reserved for bonus icon   spin animation
                if (i < 7)
                {
                    // i = 0 gives MainBonusHit_01 and ColossalBonusHit_01; i = 6 gives the seventh
                    // and last name, _07.
                    iconListNormalBonus[i] = "MainBonusHit_0" + (i + 1).ToString();
                    iconListColossalBonus[i] = "ColossalBonusHit_0" + (i + 1).ToString();
                }
                
                // All nine wild-reel names in each direction are written here; the second loop
                // does not touch these arrays.
                iconListWildDown[i] = "WildReelDown_0" + (i + 1).ToString();
                iconListWildUp[i] = "WildReelUp_0" + (i + 1).ToString();
              
                // Only the first nine of the 40 transition and 19 highlight names are set here.
                iconListTransition[i] = "Transition_0" + (i + 1).ToString();
                iconListWildTransfer[i] = "WildTransferHighlight_0" + (i + 1).ToString();
            }
            
            // Two-digit frames drop the padding: i = 9 gives Transition_10 and
            // WildTransferHighlight_10, and i = 39 gives Transition_40.
            for (var i = 9; i < 40; i++)
            {
                if (i < 19)
                {
                    // Stops at i = 18, WildTransferHighlight_19, the last index of that 19-element
                    // array.
                    iconListWildTransfer[i] = "WildTransferHighlight_" + (i + 1).ToString();
                }
                if (i < 40)
                {
                    // The test i < 40 always holds inside this loop, so every pass writes one
                    // transition name, up to Transition_40.
                    iconListTransition[i] = "Transition_" + (i + 1).ToString();
                }
            }

            // Tile maps are built from the name lists before any AnimatingTileMap below refers to
            // them.
            pTileMap_MainNormalStaticSymbols = GetPhantomTileMap(iconListMainNormalStatic);
            pTileMap_MainNormalOversizedSymbols = GetPhantomTileMap(iconListMainNormalOversized);
            pTileMap_MainColossalStaticSymbols = GetPhantomTileMap(iconListMainColossalStatic);
            pTileMap_MainColossalOversizedSymbols = GetPhantomTileMap(iconListMainColossalOversized);
            pTileMap_FreeNormalStaticSymbols = GetPhantomTileMap(iconListFreeNormalStatic);
            pTileMap_FreeNormalOversizedSymbols = GetPhantomTileMap(iconListFreeNormalOversized);
            pTileMap_FreeColossalStaticSymbols = GetPhantomTileMap(iconListFreeColossalStatic);
            pTileMap_FreeColossalOversizedSymbols = GetPhantomTileMap(iconListFreeColossalOversized);
            pTileMap_BonusSymbolOversized = GetPhantomTileMap(iconListBonusMain);
            pTileMap_ColossalBonusOversized = GetPhantomTileMap(iconListBonusColossal);
            pTileMap_BaseGameInfoTexts = GetPhantomTileMap(iconListBaseInfoTexts);
            
            // Reel plates are single textures, fetched by JSON entry name rather than through a
            // tile map.
            pTexture_ReelPlateDrawable = GetPhantomTextureFromJSON("Reelplate");
            pTexture_FreeSpinReelPlateDrawable = GetPhantomTextureFromJSON("ReelplateFS");


            pTileMap_WildReelDown = GetPhantomTileMap(iconListWildDown);
            pTileMap_WildReelUp = GetPhantomTileMap(iconListWildUp);
            
            // add bonus spins to the respective tilemaps
            pTileMap_NormalBonusLanding = GetPhantomTileMap(iconListNormalBonus);
            // In each frame animation the fifth argument is one less than the frame count: 7 bonus
            // frames give 6, 9 wild frames give 8, 19 highlight frames give 18, and 40 transition
            // frames give 39. If a frame list changes length, change this argument to match.
            pTileMap_ColossalBonusLanding = GetPhantomTileMap(iconListColossalBonus);
            pAnimTileMap_NormalBonusLanding = new AnimatingTileMap(pTileMap_NormalBonusLanding, pTileMap_NormalBonusLanding, 0, 0, 6, 16f, false, 0f, 0, 0);
            pAnimTileMap_ColossalBonusLanding = new AnimatingTileMap(pTileMap_ColossalBonusLanding, pTileMap_ColossalBonusLanding, 0, 0, 6, 16f, false, 0f, 0, 0);

            // Both wild-reel animations use the same settings and differ only in their frame list.
            pAnimTileMap_WildReelDown = new AnimatingTileMap(pTileMap_WildReelDown, pTileMap_WildReelDown, 0, 0, 8, 16f, false, 0f, 0, 0);
            pAnimTileMap_WildReelUp = new AnimatingTileMap(pTileMap_WildReelUp, pTileMap_WildReelUp, 0, 0, 8, 16f, false, 0f, 0, 0);

            // Built from the 19 WildTransferHighlight names, _01 through _19.
            pTileMap_TransferBorder = GetPhantomTileMap(iconListWildTransfer);
            pAnimTileMap_TransferBorder = new AnimatingTileMap(pTileMap_TransferBorder, pTileMap_TransferBorder, 0, 0, 18, 16f, false, 0f, 0, 0);

            pTileMap_SpartacusTransition = GetPhantomTileMap(iconListTransition);
            // The longest sequence: 40 frames, Transition_01 through Transition_40.
            pAnimTileMap_SpartacusTransition = new AnimatingTileMap(pTileMap_SpartacusTransition, pTileMap_SpartacusTransition, 0, 0, 39, 16f, false, 0f, 0, 0);

            // Help-screen pages load by name; HelpScreen_01 maps to pTexture_Payglass01, and so on
            // up to 07.
            pTexture_Payglass01 = GetPhantomTextureFromJSON("HelpScreen_01");
            pTexture_Payglass02 = GetPhantomTextureFromJSON("HelpScreen_02");
            pTexture_Payglass03 = GetPhantomTextureFromJSON("HelpScreen_03");
            pTexture_Payglass04 = GetPhantomTextureFromJSON("HelpScreen_04");
            pTexture_Payglass05 = GetPhantomTextureFromJSON("HelpScreen_05");
            pTexture_Payglass06 = GetPhantomTextureFromJSON("HelpScreen_06");
            pTexture_Payglass07 = GetPhantomTextureFromJSON("HelpScreen_07");
            // Tally and CreditsWon are single textures, loaded the same way as the help pages.
            pTexture_TallyScreen = GetPhantomTextureFromJSON("Tally");
            pTexture_CreditsWon = GetPhantomTextureFromJSON("CreditsWon");

            // Same Infotext names as iconListBaseInfoTexts, fetched again as individual textures.
            pTexture_InfoText_One = GetPhantomTextureFromJSON("Infotext_01");
            pTexture_InfoText_Two = GetPhantomTextureFromJSON("Infotext_02");
            pTexture_InfoText_Three = GetPhantomTextureFromJSON("Infotext_03");
            pTexture_InfoText_Four = GetPhantomTextureFromJSON("Infotext_04");

            // Slots 0–18 hold the standard symbols and slots 23–49 the colossal ones. Slots 19–22
            // and 50–57 are not assigned here and stay null. The order interleaves tile maps:
            // slots 1 and 4 come from the oversized map, so static positions fall one further
            // behind the slot number after each of them. The wild in slot 0 is the only standard
            // entry built with 7 as its fifth argument; all others pass 0.
            pAnimTilemap_MainNormal = new AnimatingTileMap[58];
            // Static Symbols
            pAnimTilemap_MainNormal[0] = new AnimatingTileMap(pTileMap_MainNormalStaticSymbols, null, 0, 0, 7, 16f);//Wild
            // Trace: slot 5 takes position 3 of the static list, MainWomanASymbol, because slot 4
            // went to the oversized MainManDSymbol.
            pAnimTilemap_MainNormal[2] = new AnimatingTileMap(pTileMap_MainNormalStaticSymbols, null, 1, 0, 0, 16f);
            pAnimTilemap_MainNormal[3] = new AnimatingTileMap(pTileMap_MainNormalStaticSymbols, null, 2, 0, 0, 16f);
            pAnimTilemap_MainNormal[5] = new AnimatingTileMap(pTileMap_MainNormalStaticSymbols, null, 3, 0, 0, 16f);
            pAnimTilemap_MainNormal[6] = new AnimatingTileMap(pTileMap_MainNormalStaticSymbols, null, 4, 0, 0, 16f);
            pAnimTilemap_MainNormal[7] = new AnimatingTileMap(pTileMap_MainNormalStaticSymbols, null, 5, 0, 0, 16f);
            pAnimTilemap_MainNormal[8] = new AnimatingTileMap(pTileMap_MainNormalStaticSymbols, null, 6, 0, 0, 16f);
            pAnimTilemap_MainNormal[9] = new AnimatingTileMap(pTileMap_MainNormalStaticSymbols, null, 7, 0, 0, 16f);
            pAnimTilemap_MainNormal[10] = new AnimatingTileMap(pTileMap_MainNormalStaticSymbols, null, 8, 0, 0, 16f);
            pAnimTilemap_MainNormal[11] = new AnimatingTileMap(pTileMap_MainNormalStaticSymbols, null, 9, 0, 0, 16f);
            pAnimTilemap_MainNormal[12] = new AnimatingTileMap(pTileMap_MainNormalStaticSymbols, null, 10, 0, 0, 16f);
            pAnimTilemap_MainNormal[13] = new AnimatingTileMap(pTileMap_MainNormalStaticSymbols, null, 11, 0, 0, 16f);
            pAnimTilemap_MainNormal[14] = new AnimatingTileMap(pTileMap_MainNormalStaticSymbols, null, 12, 0, 0, 16f);
            pAnimTilemap_MainNormal[15] = new AnimatingTileMap(pTileMap_MainNormalStaticSymbols, null, 13, 0, 0, 16f);
            // Slot 16 takes position 14, the last static position this array uses.
            pAnimTilemap_MainNormal[16] = new AnimatingTileMap(pTileMap_MainNormalStaticSymbols, null, 14, 0, 0, 16f);

           // Oversized reel symbols
            pAnimTilemap_MainNormal[1] = new AnimatingTileMap(pTileMap_MainNormalOversizedSymbols, null, 0, 0, 0, 16f);
            // Oversized position 1 is MainManDSymbol. Position 0, MainManASymbol, fills slot 1
            // just above.
            pAnimTilemap_MainNormal[4] = new AnimatingTileMap(pTileMap_MainNormalOversizedSymbols, null, 1, 0, 0, 16f);
            // bonus tiles
            pAnimTilemap_MainNormal[17] = new AnimatingTileMap(pTileMap_BonusSymbolOversized, null, 0, 0, 0, 16f);//bonus
            // Slots 17 and 18 are the bonus top and bottom halves, taken from the shared two-tile
            // bonus map.
            pAnimTilemap_MainNormal[18] = new AnimatingTileMap(pTileMap_BonusSymbolOversized, null, 1, 0, 0, 16f);//bonus
            // 3x3 colossal symbols
            pAnimTilemap_MainNormal[23] = new AnimatingTileMap(pTileMap_MainColossalStaticSymbols, null, 0, 0, 7, 16f);
            // Colossal slots follow the same interleaving from slot 23. The wild at 23 passes 7 as
            // its fifth argument, like slot 0, and the oversized ManA and ManH take slots 24 and
            // 31.
            pAnimTilemap_MainNormal[24] = new AnimatingTileMap(pTileMap_MainColossalOversizedSymbols, null, 0, 0, 0, 16f);
            pAnimTilemap_MainNormal[25] = new AnimatingTileMap(pTileMap_MainColossalStaticSymbols, null, 1, 0, 0, 16f);
            pAnimTilemap_MainNormal[26] = new AnimatingTileMap(pTileMap_MainColossalStaticSymbols, null, 2, 0, 0, 16f);
            pAnimTilemap_MainNormal[27] = new AnimatingTileMap(pTileMap_MainColossalStaticSymbols, null, 3, 0, 0, 16f);
            pAnimTilemap_MainNormal[28] = new AnimatingTileMap(pTileMap_MainColossalStaticSymbols, null, 4, 0, 0, 16f);
            pAnimTilemap_MainNormal[29] = new AnimatingTileMap(pTileMap_MainColossalStaticSymbols, null, 5, 0, 0, 16f);
            pAnimTilemap_MainNormal[30] = new AnimatingTileMap(pTileMap_MainColossalStaticSymbols, null, 6, 0, 0, 16f);
            // Oversized position 1, ColossalManHSymbol, sits between ManG at slot 30 and WomanA at
            // slot 32.
            pAnimTilemap_MainNormal[31] = new AnimatingTileMap(pTileMap_MainColossalOversizedSymbols, null, 1, 0, 0, 16f);
            pAnimTilemap_MainNormal[32] = new AnimatingTileMap(pTileMap_MainColossalStaticSymbols, null, 7, 0, 0, 16f);
            pAnimTilemap_MainNormal[33] = new AnimatingTileMap(pTileMap_MainColossalStaticSymbols, null, 8, 0, 0, 16f);
            pAnimTilemap_MainNormal[34] = new AnimatingTileMap(pTileMap_MainColossalStaticSymbols, null, 9, 0, 0, 16f);
            pAnimTilemap_MainNormal[35] = new AnimatingTileMap(pTileMap_MainColossalStaticSymbols, null, 10, 0, 0, 16f);
            pAnimTilemap_MainNormal[36] = new AnimatingTileMap(pTileMap_MainColossalStaticSymbols, null, 11, 0, 0, 16f);
            pAnimTilemap_MainNormal[37] = new AnimatingTileMap(pTileMap_MainColossalStaticSymbols, null, 12, 0, 0, 16f);
            pAnimTilemap_MainNormal[38] = new AnimatingTileMap(pTileMap_MainColossalStaticSymbols, null, 13, 0, 0, 16f);
            pAnimTilemap_MainNormal[39] = new AnimatingTileMap(pTileMap_MainColossalStaticSymbols, null, 14, 0, 0, 16f);
            pAnimTilemap_MainNormal[40] = new AnimatingTileMap(pTileMap_MainColossalStaticSymbols, null, 15, 0, 0, 16f);
            pAnimTilemap_MainNormal[41] = new AnimatingTileMap(pTileMap_MainColossalStaticSymbols, null, 16, 0, 0, 16f);
            pAnimTilemap_MainNormal[42] = new AnimatingTileMap(pTileMap_MainColossalStaticSymbols, null, 17, 0, 0, 16f);
            pAnimTilemap_MainNormal[43] = new AnimatingTileMap(pTileMap_MainColossalStaticSymbols, null, 18, 0, 0, 16f);
            pAnimTilemap_MainNormal[44] = new AnimatingTileMap(pTileMap_MainColossalStaticSymbols, null, 19, 0, 0, 16f);
            pAnimTilemap_MainNormal[45] = new AnimatingTileMap(pTileMap_MainColossalStaticSymbols, null, 20, 0, 0, 16f);
            pAnimTilemap_MainNormal[46] = new AnimatingTileMap(pTileMap_MainColossalStaticSymbols, null, 21, 0, 0, 16f);
            // Slot 47 takes position 22, ColossalDiamondSymbol.
            pAnimTilemap_MainNormal[47] = new AnimatingTileMap(pTileMap_MainColossalStaticSymbols, null, 22, 0, 0, 16f);
            // 3x3 Colossal Bonus Icons
            pAnimTilemap_MainNormal[48] = new AnimatingTileMap(pTileMap_ColossalBonusOversized, null, 0, 0, 0, 16f);
            // Colossal bonus halves use slots 48 and 49, 31 slots after their standard
            // counterparts at 17 and 18.
            pAnimTilemap_MainNormal[49] = new AnimatingTileMap(pTileMap_ColossalBonusOversized, null, 1, 0, 0, 16f);

            // The free-spin array uses the same 58-slot layout as the base-game array, so a given
            // slot number holds the same symbol in both; only the tile maps differ.
            pAnimTilemap_FreeNormal = new AnimatingTileMap[58];
            // Static Symbols
            pAnimTilemap_FreeNormal[0] = new AnimatingTileMap(pTileMap_FreeNormalStaticSymbols, null, 0, 0, 7, 16f);//Wild
            pAnimTilemap_FreeNormal[2] = new AnimatingTileMap(pTileMap_FreeNormalStaticSymbols, null, 1, 0, 0, 16f);
            pAnimTilemap_FreeNormal[3] = new AnimatingTileMap(pTileMap_FreeNormalStaticSymbols, null, 2, 0, 0, 16f);
            pAnimTilemap_FreeNormal[5] = new AnimatingTileMap(pTileMap_FreeNormalStaticSymbols, null, 3, 0, 0, 16f);
            pAnimTilemap_FreeNormal[6] = new AnimatingTileMap(pTileMap_FreeNormalStaticSymbols, null, 4, 0, 0, 16f);
            pAnimTilemap_FreeNormal[7] = new AnimatingTileMap(pTileMap_FreeNormalStaticSymbols, null, 5, 0, 0, 16f);
            pAnimTilemap_FreeNormal[8] = new AnimatingTileMap(pTileMap_FreeNormalStaticSymbols, null, 6, 0, 0, 16f);
            pAnimTilemap_FreeNormal[9] = new AnimatingTileMap(pTileMap_FreeNormalStaticSymbols, null, 7, 0, 0, 16f);
            pAnimTilemap_FreeNormal[10] = new AnimatingTileMap(pTileMap_FreeNormalStaticSymbols, null, 8, 0, 0, 16f);
            pAnimTilemap_FreeNormal[11] = new AnimatingTileMap(pTileMap_FreeNormalStaticSymbols, null, 9, 0, 0, 16f);
            pAnimTilemap_FreeNormal[12] = new AnimatingTileMap(pTileMap_FreeNormalStaticSymbols, null, 10, 0, 0, 16f);
            pAnimTilemap_FreeNormal[13] = new AnimatingTileMap(pTileMap_FreeNormalStaticSymbols, null, 11, 0, 0, 16f);
            pAnimTilemap_FreeNormal[14] = new AnimatingTileMap(pTileMap_FreeNormalStaticSymbols, null, 12, 0, 0, 16f);
            pAnimTilemap_FreeNormal[15] = new AnimatingTileMap(pTileMap_FreeNormalStaticSymbols, null, 13, 0, 0, 16f);
            pAnimTilemap_FreeNormal[16] = new AnimatingTileMap(pTileMap_FreeNormalStaticSymbols, null, 14, 0, 0, 16f);
            // Oversized reel symbols
            pAnimTilemap_FreeNormal[1] = new AnimatingTileMap(pTileMap_FreeNormalOversizedSymbols, null, 0, 0, 0, 16f);
            // The free-spin oversized map repeats the base-game names, so slots 1 and 4 look the
            // same in both games.
            pAnimTilemap_FreeNormal[4] = new AnimatingTileMap(pTileMap_FreeNormalOversizedSymbols, null, 1, 0, 0, 16f);
            // bonus tiles
            pAnimTilemap_FreeNormal[17] = new AnimatingTileMap(pTileMap_BonusSymbolOversized, null, 0, 0, 0, 16f);//bonus
            // The bonus halves come from the same tile map objects as in the base-game array, but
            // each array holds its own AnimatingTileMap wrappers around them.
            pAnimTilemap_FreeNormal[18] = new AnimatingTileMap(pTileMap_BonusSymbolOversized, null, 1, 0, 0, 16f);//bonus
            // 3x3 colossal symbols
            pAnimTilemap_FreeNormal[23] = new AnimatingTileMap(pTileMap_FreeColossalStaticSymbols, null, 0, 0, 7, 16f);
            // Colossal free-spin symbols, laid out slot for slot like
            // pAnimTilemap_MainNormal[23..49].
            pAnimTilemap_FreeNormal[24] = new AnimatingTileMap(pTileMap_FreeColossalOversizedSymbols, null, 0, 0, 0, 16f);
            pAnimTilemap_FreeNormal[25] = new AnimatingTileMap(pTileMap_FreeColossalStaticSymbols, null, 1, 0, 0, 16f);
            pAnimTilemap_FreeNormal[26] = new AnimatingTileMap(pTileMap_FreeColossalStaticSymbols, null, 2, 0, 0, 16f);
            pAnimTilemap_FreeNormal[27] = new AnimatingTileMap(pTileMap_FreeColossalStaticSymbols, null, 3, 0, 0, 16f);
            pAnimTilemap_FreeNormal[28] = new AnimatingTileMap(pTileMap_FreeColossalStaticSymbols, null, 4, 0, 0, 16f);
            pAnimTilemap_FreeNormal[29] = new AnimatingTileMap(pTileMap_FreeColossalStaticSymbols, null, 5, 0, 0, 16f);
            pAnimTilemap_FreeNormal[30] = new AnimatingTileMap(pTileMap_FreeColossalStaticSymbols, null, 6, 0, 0, 16f);
            pAnimTilemap_FreeNormal[31] = new AnimatingTileMap(pTileMap_FreeColossalOversizedSymbols, null, 1, 0, 0, 16f);
            pAnimTilemap_FreeNormal[32] = new AnimatingTileMap(pTileMap_FreeColossalStaticSymbols, null, 7, 0, 0, 16f);
            pAnimTilemap_FreeNormal[33] = new AnimatingTileMap(pTileMap_FreeColossalStaticSymbols, null, 8, 0, 0, 16f);
            pAnimTilemap_FreeNormal[34] = new AnimatingTileMap(pTileMap_FreeColossalStaticSymbols, null, 9, 0, 0, 16f);
            pAnimTilemap_FreeNormal[35] = new AnimatingTileMap(pTileMap_FreeColossalStaticSymbols, null, 10, 0, 0, 16f);
            pAnimTilemap_FreeNormal[36] = new AnimatingTileMap(pTileMap_FreeColossalStaticSymbols, null, 11, 0, 0, 16f);
            pAnimTilemap_FreeNormal[37] = new AnimatingTileMap(pTileMap_FreeColossalStaticSymbols, null, 12, 0, 0, 16f);
            pAnimTilemap_FreeNormal[38] = new AnimatingTileMap(pTileMap_FreeColossalStaticSymbols, null, 13, 0, 0, 16f);
            pAnimTilemap_FreeNormal[39] = new AnimatingTileMap(pTileMap_FreeColossalStaticSymbols, null, 14, 0, 0, 16f);
            pAnimTilemap_FreeNormal[40] = new AnimatingTileMap(pTileMap_FreeColossalStaticSymbols, null, 15, 0, 0, 16f);
            pAnimTilemap_FreeNormal[41] = new AnimatingTileMap(pTileMap_FreeColossalStaticSymbols, null, 16, 0, 0, 16f);
            pAnimTilemap_FreeNormal[42] = new AnimatingTileMap(pTileMap_FreeColossalStaticSymbols, null, 17, 0, 0, 16f);
            pAnimTilemap_FreeNormal[43] = new AnimatingTileMap(pTileMap_FreeColossalStaticSymbols, null, 18, 0, 0, 16f);
            pAnimTilemap_FreeNormal[44] = new AnimatingTileMap(pTileMap_FreeColossalStaticSymbols, null, 19, 0, 0, 16f);
            pAnimTilemap_FreeNormal[45] = new AnimatingTileMap(pTileMap_FreeColossalStaticSymbols, null, 20, 0, 0, 16f);
            pAnimTilemap_FreeNormal[46] = new AnimatingTileMap(pTileMap_FreeColossalStaticSymbols, null, 21, 0, 0, 16f);
            pAnimTilemap_FreeNormal[47] = new AnimatingTileMap(pTileMap_FreeColossalStaticSymbols, null, 22, 0, 0, 16f);
            // 3x3 Colossal Bonus Icons
            pAnimTilemap_FreeNormal[48] = new AnimatingTileMap(pTileMap_ColossalBonusOversized, null, 0, 0, 0, 16f);
            // The colossal bonus halves are shared with the base-game array, just like the
            // standard ones.
            pAnimTilemap_FreeNormal[49] = new AnimatingTileMap(pTileMap_ColossalBonusOversized, null, 1, 0, 0, 16f);
            // Tally Font
            pFont_TallyFont = GetPhantomFont("TallyFont", "TallyFont_");

            // Sounds
            pSample_BONUS_TRIG1 = GetPhantomSample("SND_BONUS_TRIG1", true);
            // Each sample is fetched by the SND_ key registered in InitAssetConfigs, as the font
            // above is by its TallyFont entry. These calls replace the placeholder objects set in
            // the field initializers.
            pSample_BONUS_TRIG2 = GetPhantomSample("SND_BONUS_TRIG2", true);
            pSample_BONUS_TRIG3 = GetPhantomSample("SND_BONUS_TRIG3", true);
            pSample_Spartacus_Bangup_Loop = GetPhantomSample("SND_Spartacus_Bangup_Loop", true);
            pSample_Spartacus_Bangup_Stop = GetPhantomSample("SND_Spartacus_Bangup_Stop", true);
            pSample_SPARTACUS_EQ = GetPhantomSample("SND_SPARTACUS_EQ", true);
            pSample_Spartacus_Fireball_Nudge = GetPhantomSample("SND_Spartacus_Fireball_Nudge", true);
            pSample_SPARTACUS_INTRO = GetPhantomSample("SND_SPARTACUS_INTRO", true);
            pSample_Spartacus_LockingWild = GetPhantomSample("SND_Spartacus_LockingWild", true);
            pSample_SpartacusBonusOpen = GetPhantomSample("SND_SpartacusBonusOpen", true);
            pSample_SpartacusBonusTally = GetPhantomSample("SND_SpartacusBonusTally", true);


            // The math data is keyed by the text asset name registered in InitAssetConfigs.
            mathLoader_Spartacus = GetMathLoader("Spartacus96MathData", false, false);
       
            // Coordinates come from the SpartacusCoords text asset, the last entry added to the
            // config.
            coordloader_Spartacus = GetCoordLoader("SpartacusCoords");


        }
    }
}
