
/*
 * Declares the game's asset catalog and fills it in two phases that share string keys.
 * InitAssetConfigs builds one AssetConfig for the GiantsGold.unity3d bundle. It lists JSON, font,
 * audio, composition, particle and text entries by name, then appends the config to assetConfigs.
 * InitializeAssets then pulls each item back out by those same names and stores it in the public
 * fields that other code reads. A name changed in one method must be changed in the other, and the
 * fields hold their default null until InitializeAssets has assigned them.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.ColossalHD.GiantsGold
{
    //Used for loading all of the assets, should not contain any instance creation
    public class GiantsGoldAssetMap : AssetMap
    {
        //Data (Textures)
        public PhantomTexture pTexture_BonusCircle;
        /// <summary>
        /// The single texture fields in this group are each assigned once in InitializeAssets by
        /// GetPhantomTextureFromJSON. The lookup name is the field name without its pTexture_
        /// prefix, so pTexture_WinLines reads "WinLines".
        /// </summary>
        public PhantomTexture pTexture_BonusSparkle;
        public PhantomTexture pTexture_ColBonusCircle;
        public PhantomTexture pTexture_ColBonusSparkle;
        public PhantomTexture pTexture_ColGoldenEgg;
        public PhantomTexture pTexture_GoldenEgg;
        public PhantomTexture pTexture_TallyScreen;
        public PhantomTexture pTexture_BaseGamePlay;
        public PhantomTexture pTexture_BonusSymbolBG;
        public PhantomTexture pTexture_ColBonusSymbolBG;
        public PhantomTexture pTexture_ColPinkBG;
        public PhantomTexture pTexture_FSReelPlate;
        public PhantomTexture pTexture_FreeSpinsBonus;
        public PhantomTexture pTexture_HelpReelSet;
        public PhantomTexture pTexture_InfoTextFS;
        public PhantomTexture pTexture_InfoTextLogo;
        public PhantomTexture pTexture_InfoTextScatter;
        public PhantomTexture pTexture_PinkBG;
        /// <summary>
        /// This field and pTexture_InforTextAwarded are spelled exactly like their lookup strings.
        /// Renaming the field needs no change to the string, but renaming the string changes which
        /// texture is found.
        /// </summary>
        public PhantomTexture pTexture_TORVOVAN;
        public PhantomTexture pTexture_InfoTextWild;
        public PhantomTexture pTexture_InforTextAwarded;
        public PhantomTexture pTexture_PayTableContinued;
        public PhantomTexture pTexture_ReelPlate;
        public PhantomTexture pTexture_WinLines;
        public PhantomTexture pTexture_HelpScreenBG;
        public PhantomTexture pTexture_PayTable;
        /// <summary>
        /// These three arrays are created in InitializeAssets with 11 symbol, 17 text and 14 pay
        /// textures. Each is indexed from 0, and each entry is loaded by a name built from a prefix
        /// and that index through AssetMapHelper.CreateAssetString.
        /// </summary>
        public PhantomTexture[] pTexture_HelpPage_Symbols;
        public PhantomTexture[] pTexture_HelpPage_Text;
        public PhantomTexture[] pTexture_HelpPage_Pays;
        public PhantomTileMap pTileMap_HelpSymbol;
        public PhantomTileMap pTileMap_HelpText;
        public PhantomTileMap pTileMap_HelpPay;

        //Data (TileMaps)
        public AnimatingTileMap[] pAnimTileMap_MainStaticSymbols;
        /// <summary>
        /// Both symbol arrays have 68 slots, but InitializeAssets fills only indices 0 to 16 and 21
        /// to 55. Slots 17 to 20 and 56 to 67 stay null, so code that indexes these arrays by
        /// symbol number must stay inside the filled ranges or check for null. In both arrays index
        /// 0 is the wild symbol and 21 is the bonus symbol.
        /// </summary>
        public AnimatingTileMap[] pAnimTileMap_FreeStaticSymbols;

        //Data (AEComps)
        public AnimatingAEComposition pAEComp_FSTwoXAECompData;
        /// <summary>
        /// Each composition field is fetched by GetAeComposition under the same name it was
        /// registered with as a WrappedAssetData. That registration also supplies the view width
        /// and height.
        /// </summary>
        public AnimatingAEComposition pAEComp_IntroTallyScreenAECompData;
        public AnimatingAEComposition pAEComp_SymbolBonusAECompData;
        public AnimatingAEComposition pAEComp_SymbolColBonusAECompData;
        public AnimatingAEComposition pAEComp_TallyScreenAECompData;

        //Data (Fonts)
        public PhantomFont pFont_IntroTransFont;
        /// <summary>
        /// Both fonts come from the single Font1 JSON entry. They differ only by the prefix passed
        /// to GetPhantomFont: IntroTransFont_ or TallyFont_.
        /// </summary>
        public PhantomFont pFont_TallyFont;

        //Data (ParticleSytems)
        public NewPhantomParticleSystem pParticleSystem_InfoTwoX;
        /// <summary>
        /// This is a jagged array of 5 rows by 12 columns. Entry [y][x] holds the system registered
        /// under y's digit, then x's digits, then GlowTransfer, so [3][10] holds 310GlowTransfer.
        /// It is kept apart from pParticleSystem_InfoTwoX, which is the single TwoX system.
        /// </summary>
        public NewPhantomParticleSystem[][] pParticleSystem_Transfers;

        //Data (Audios)
        public PhantomSample pSample_BONUS_TRIG1;
        /// <summary>
        /// Each sample is looked up by a key made of SND_ plus its file name. For example,
        /// pSample_WILD uses key SND_WILD for file WILD. GetPhantomSample is given the key, not the
        /// file name.
        /// </summary>
        public PhantomSample pSample_BONUS_TRIG2;
        public PhantomSample pSample_BONUS_TRIG_FSPIN_PLACARD;
        public PhantomSample pSample_FS_BONUS_TRIG;
        public PhantomSample pSample_Giants_Gold_Bangups_End;
        public PhantomSample pSample_Giants_Gold_Bangups_Full;
        public PhantomSample pSample_Giants_Gold_Base_Intro;
        public PhantomSample pSample_Giants_Gold_Full;
        public PhantomSample pSample_Giants_Gold_Intro_3428ms;
        public PhantomSample pSample_Giants_Gold_Intro_Loop;
        public PhantomSample pSample_Giants_Gold_Outro;
        public PhantomSample pSample_HEATSHIELD_BLUE;
        public PhantomSample pSample_SUPER_SYMBOL_TRANSFER;
        public PhantomSample pSample_VanHelsing_BonusOpen;
        public PhantomSample pSample_WILD;
        public PhantomSample pSample_WINLINE_SFX;

        //Data (Configs)
        public CoordLoader pCoordLoader_GiantsGold;
        /// <summary>
        /// Both loaders are built from the two text assets, GiantsGoldHDCoords and GiantsGold96,
        /// which InitAssetConfigs registers as AssetType.Text.
        /// </summary>
        public MathLoader pMathLoader_GiantsGold;

        /// <summary>
        /// The constructor only forwards the atlas to AssetMap and adds no loading of its own. All
        /// registration and lookup for this game happen in the two overrides below.
        /// </summary>
        public GiantsGoldAssetMap(Atlas atlas)
            : base(atlas)
        {
            // This constructor intentionally left blank.
        }

        //This Initialize our connections for the asset files to the given asset variable in our AssetMap
        protected override void InitAssetConfigs()
        {
            // The base registration runs before this game's config is built. The final
            // assetConfigs.Add appends to the list rather than replacing it, so any entries placed
            // there by the base stay.
            base.InitAssetConfigs();

            // countX, countY and tempLoader serve only the glow transfer loop below. tempLoader is
            // assigned a fresh key on every pass before it is used.
            int countX;
            int countY;
            string tempLoader = string.Empty;

            //Setup our file names which we will set up our AssetConfig / AssetMap to use/Create
            AssetConfig currentRequest = new AssetConfig("GiantsGold.unity3d");

            // These calls add the Alpha and NonAlpha JSON files to the request. The counts 1 and 3
            // are handed to AssetMapHelper, which builds the entries.
            AssetMapHelper.AddJsonFilesToAssetConfig(currentRequest, "Alpha", 1);
            AssetMapHelper.AddJsonFilesToAssetConfig(currentRequest, "NonAlpha", 3);

            //More assets to set up our system with
            currentRequest.AddFileToLoad(new JsonAssetData("Font1"));
            // Each audio entry pairs a lookup key (the file name with SND_ in front) with the file
            // name inside the bundle. There are 16 such entries, and each key has exactly one
            // matching GetPhantomSample call in InitializeAssets.
            currentRequest.AddFileToLoad(new AssetData("SND_BONUS_TRIG1", "BONUS_TRIG1", AssetType.Audio));
            currentRequest.AddFileToLoad(new AssetData("SND_BONUS_TRIG2", "BONUS_TRIG2", AssetType.Audio));
            currentRequest.AddFileToLoad(new AssetData("SND_BONUS_TRIG_FSPIN_PLACARD", "BONUS_TRIG_FSPIN_PLACARD", AssetType.Audio));
            currentRequest.AddFileToLoad(new AssetData("SND_FS_BONUS_TRIG", "FS_BONUS_TRIG", AssetType.Audio));
            currentRequest.AddFileToLoad(new AssetData("SND_Giants_Gold_Bangups_End", "Giants_Gold_Bangups_End", AssetType.Audio));
            currentRequest.AddFileToLoad(new AssetData("SND_Giants_Gold_Bangups_Full", "Giants_Gold_Bangups_Full", AssetType.Audio));
            currentRequest.AddFileToLoad(new AssetData("SND_Giants_Gold_Base_Intro", "Giants_Gold_Base_Intro", AssetType.Audio));
            currentRequest.AddFileToLoad(new AssetData("SND_Giants_Gold_Full", "Giants_Gold_Full", AssetType.Audio));
            currentRequest.AddFileToLoad(new AssetData("SND_Giants_Gold_Intro_3428ms", "Giants_Gold_Intro_3428ms", AssetType.Audio));
            currentRequest.AddFileToLoad(new AssetData("SND_Giants_Gold_Intro_Loop", "Giants_Gold_Intro_Loop", AssetType.Audio));
            currentRequest.AddFileToLoad(new AssetData("SND_Giants_Gold_Outro", "Giants_Gold_Outro", AssetType.Audio));
            currentRequest.AddFileToLoad(new AssetData("SND_HEATSHIELD_BLUE", "HEATSHIELD_BLUE", AssetType.Audio));
            currentRequest.AddFileToLoad(new AssetData("SND_SUPER_SYMBOL_TRANSFER", "SUPER_SYMBOL_TRANSFER", AssetType.Audio));
            currentRequest.AddFileToLoad(new AssetData("SND_VanHelsing_BonusOpen", "VanHelsing_BonusOpen", AssetType.Audio));
            currentRequest.AddFileToLoad(new AssetData("SND_WILD", "WILD", AssetType.Audio));
            currentRequest.AddFileToLoad(new AssetData("SND_WINLINE_SFX", "WINLINE_SFX", AssetType.Audio));

            //Animation AE Compositions
            currentRequest.AddFileToLoad(new WrappedAssetData("FSTwoXAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            currentRequest.AddFileToLoad(new WrappedAssetData("IntroTallyScreenAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            currentRequest.AddFileToLoad(new WrappedAssetData("SymbolBonusAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            currentRequest.AddFileToLoad(new WrappedAssetData("SymbolColBonusAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            currentRequest.AddFileToLoad(new WrappedAssetData("TallyScreenAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));

            //Particle Effects
            currentRequest.AddFileToLoad(new WrappedAssetData("TwoX", typeof(NewPhantomParticleSystem)));

            // Registers 60 GlowTransfer particle entries, one for each cell of a 5 by 12 grid.
            // Each entry gets its own key, so InitializeAssets can fetch a separate system for
            // every cell.
            for (countY = 0; countY < 5; countY++)
            {
                for (countX = 0; countX < 12; countX++)
                {
                    // The key is the row digit followed by the column number; row 4, column 11
                    // gives 411, so the entry is 411GlowTransfer. No two cells share a key because
                    // the row is always one digit (0 to 4). With ten or more rows that would no
                    // longer hold: row 1, column 11 and row 11, column 1 would both give 111.
                    tempLoader = countY.ToString() + countX.ToString();
                    // The first argument is the per-cell key and the second is GlowTransfer for
                    // all 60 entries. Only the key tells the copies apart.
                    currentRequest.AddFileToLoad(new WrappedAssetData(tempLoader + "GlowTransfer", "GlowTransfer", typeof(NewPhantomParticleSystem)));
                }
            }

            //JSON Reel Data
            currentRequest.AddFileToLoad(new AssetData("GiantsGoldHDCoords", AssetType.Text));
            // GiantsGold96 is read back through GetMathLoader and GiantsGoldHDCoords through
            // GetCoordLoader at the end of InitializeAssets.
            currentRequest.AddFileToLoad(new AssetData("GiantsGold96", AssetType.Text));

            // The request for this bundle is added once, after all its files are listed.
            // InitializeAssets looks items up by the keys added above.
            assetConfigs.Add(currentRequest);
        }

        /// <summary>
        /// Fetches the registered assets by key and stores them in the public fields, after the
        /// base version has run. Textures, tile maps, compositions, particles, fonts, samples and
        /// loaders are assigned in separate groups, each using the same strings as
        /// InitAssetConfigs.
        /// </summary>
        protected override void InitializeAssets()
        {
            base.InitializeAssets();

            // count is reused as the index for all three help page loops.
            int count;

            // GetPhantomTileMap takes a string array, so each symbol name is wrapped in a
            // one-element array. The name of each local matches its single entry. The main tile
            // maps use the Symbol and SymbolCol names, and the free-spin maps use the SymbolFS and
            // SymbolFSCol names.
            string[] SymbolA1 = { "SymbolA1" };
            string[] SymbolA4 = { "SymbolA4" };
            string[] SymbolColA1 = { "SymbolColA1" };
            string[] SymbolFSA1 = { "SymbolFSA1" };
            string[] SymbolFSA4 = { "SymbolFSA4" };
            string[] SymbolFSColA1 = { "SymbolFSColA1" };
            string[] SymbolFSColA12 = { "SymbolFSColA12" };
            string[] SymbolA2 = { "SymbolA2"  };
            string[] SymbolColA10 = { "SymbolColA10"  };
            string[] SymbolColA11 = { "SymbolColA11"  };
            string[] SymbolColA12 = { "SymbolColA12"  };
            string[] SymbolFSColA10 = { "SymbolFSColA10"  };
            string[] SymbolFSColA11 = { "SymbolFSColA11"  };
            string[] SymbolColA2 = { "SymbolColA2"  };
            string[] SymbolColA3 = { "SymbolColA3"  };
            string[] SymbolColA4 = { "SymbolColA4"  };
            string[] SymbolColA5 = { "SymbolColA5"  };
            string[] SymbolColA6 = { "SymbolColA6"  };
            string[] SymbolColA7 = { "SymbolColA7"  };
            string[] SymbolColA8 = { "SymbolColA8"  };
            string[] SymbolColA9 = { "SymbolColA9"  };
            string[] SymbolColB1 = { "SymbolColB1"  };
            string[] SymbolColB10 = { "SymbolColB10"  };
            string[] SymbolColB11 = { "SymbolColB11"  };
            string[] SymbolColB12 = { "SymbolColB12"  };
            string[] SymbolFSColA2 = { "SymbolFSColA2"  };
            string[] SymbolFSColA3 = { "SymbolFSColA3"  };
            string[] SymbolFSColA4 = { "SymbolFSColA4"  };
            string[] SymbolFSColA5 = { "SymbolFSColA5"  };
            string[] SymbolFSColA6 = { "SymbolFSColA6"  };
            string[] SymbolFSColA7 = { "SymbolFSColA7"  };
            string[] SymbolFSColA8 = { "SymbolFSColA8"  };
            string[] SymbolFSColA9 = { "SymbolFSColA9"  };
            string[] SymbolFSColB1 = { "SymbolFSColB1"  };
            string[] SymbolFSColB10 = { "SymbolFSColB10"  };
            string[] SymbolFSColB11 = { "SymbolFSColB11"  };
            string[] SymbolFSColB12 = { "SymbolFSColB12"  };
            string[] SymbolA3 = { "SymbolA3"  };
            string[] SymbolB1 = { "SymbolB1"  };
            string[] SymbolB2 = { "SymbolB2"  };
            string[] SymbolB3 = { "SymbolB3"  };
            string[] SymbolB4 = { "SymbolB4"  };
            string[] SymbolBonus = { "SymbolBonus"  };
            string[] SymbolC = { "SymbolC"  };
            string[] SymbolColB2 = { "SymbolColB2"  };
            string[] SymbolColB3 = { "SymbolColB3"  };
            string[] SymbolColB4 = { "SymbolColB4"  };
            string[] SymbolColB5 = { "SymbolColB5"  };
            string[] SymbolColB6 = { "SymbolColB6"  };
            string[] SymbolColB7 = { "SymbolColB7"  };
            string[] SymbolColB8 = { "SymbolColB8"  };
            string[] SymbolColB9 = { "SymbolColB9"  };
            string[] SymbolColBonus = { "SymbolColBonus"  };
            string[] SymbolColC = { "SymbolColC"  };
            string[] SymbolColD = { "SymbolColD"  };
            string[] SymbolColE = { "SymbolColE"  };
            string[] SymbolColF = { "SymbolColF"  };
            string[] SymbolColG = { "SymbolColG"  };
            string[] SymbolColH = { "SymbolColH"  };
            string[] SymbolColI = { "SymbolColI"  };
            string[] SymbolColJ = { "SymbolColJ"  };
            string[] SymbolColWild = { "SymbolColWild"  };
            string[] SymbolD = { "SymbolD"  };
            string[] SymbolE = { "SymbolE"  };
            string[] SymbolF = { "SymbolF"  };
            string[] SymbolFSA2 = { "SymbolFSA2"  };
            string[] SymbolFSA3 = { "SymbolFSA3"  };
            string[] SymbolFSB1 = { "SymbolFSB1"  };
            string[] SymbolFSB2 = { "SymbolFSB2"  };
            string[] SymbolFSB3 = { "SymbolFSB3"  };
            string[] SymbolFSB4 = { "SymbolFSB4"  };
            string[] SymbolFSBonus = { "SymbolFSBonus"  };
            string[] SymbolFSC = { "SymbolFSC"  };
            string[] SymbolFSColB2 = { "SymbolFSColB2"  };
            string[] SymbolFSColB3 = { "SymbolFSColB3"  };
            string[] SymbolFSColB4 = { "SymbolFSColB4"  };
            string[] SymbolFSColB5 = { "SymbolFSColB5"  };
            string[] SymbolFSColB6 = { "SymbolFSColB6"  };
            string[] SymbolFSColB7 = { "SymbolFSColB7"  };
            string[] SymbolFSColB8 = { "SymbolFSColB8"  };
            string[] SymbolFSColB9 = { "SymbolFSColB9"  };
            string[] SymbolFSColC = { "SymbolFSColC"  };
            string[] SymbolFSColD = { "SymbolFSColD"  };
            string[] SymbolFSColE = { "SymbolFSColE"  };
            string[] SymbolFSColF = { "SymbolFSColF"  };
            string[] SymbolFSColG = { "SymbolFSColG"  };
            string[] SymbolFSColH = { "SymbolFSColH"  };
            string[] SymbolFSColI = { "SymbolFSColI"  };
            string[] SymbolFSColJ = { "SymbolFSColJ"  };
            string[] SymbolFSColWild = { "SymbolFSColWild"  };
            string[] SymbolFSD = { "SymbolFSD"  };
            string[] SymbolFSE = { "SymbolFSE"  };
            string[] SymbolFSF = { "SymbolFSF"  };
            string[] SymbolFSG = { "SymbolFSG"  };
            string[] SymbolFSH = { "SymbolFSH"  };
            string[] SymbolFSI = { "SymbolFSI"  };
            string[] SymbolFSJ = { "SymbolFSJ"  };
            string[] SymbolFSWild = { "SymbolFSWild"  };
            string[] SymbolG = { "SymbolG"  };
            string[] SymbolH = { "SymbolH"  };
            string[] SymbolI = { "SymbolI"  };
            string[] SymbolJ = { "SymbolJ"  };
            string[] SymbolWild = { "SymbolWild"  };

            //Textures
            pTexture_BonusCircle = GetPhantomTextureFromJSON("BonusCircle");
            // GetPhantomTextureFromJSON is given only the bare image name. None of these names is
            // registered one by one in InitAssetConfigs, unlike the sound and composition keys.
            pTexture_BonusSparkle = GetPhantomTextureFromJSON("BonusSparkle");
            pTexture_ColBonusCircle = GetPhantomTextureFromJSON("ColBonusCircle");
            pTexture_ColBonusSparkle = GetPhantomTextureFromJSON("ColBonusSparkle");
            pTexture_ColGoldenEgg = GetPhantomTextureFromJSON("ColGoldenEgg");
            pTexture_GoldenEgg = GetPhantomTextureFromJSON("GoldenEgg");
            pTexture_TallyScreen = GetPhantomTextureFromJSON("TallyScreen");
            pTexture_BaseGamePlay = GetPhantomTextureFromJSON("BaseGamePlay");
            pTexture_BonusSymbolBG = GetPhantomTextureFromJSON("BonusSymbolBG");
            pTexture_ColBonusSymbolBG = GetPhantomTextureFromJSON("ColBonusSymbolBG");
            pTexture_ColPinkBG = GetPhantomTextureFromJSON("ColPinkBG");
            pTexture_FSReelPlate = GetPhantomTextureFromJSON("FSReelPlate");
            pTexture_FreeSpinsBonus = GetPhantomTextureFromJSON("FreeSpinsBonus");
            pTexture_HelpReelSet = GetPhantomTextureFromJSON("HelpReelSet");
            pTexture_InfoTextFS = GetPhantomTextureFromJSON("InfoTextFS");
            pTexture_InfoTextLogo = GetPhantomTextureFromJSON("InfoTextLogo");
            pTexture_InfoTextScatter = GetPhantomTextureFromJSON("InfoTextScatter");
            pTexture_PinkBG = GetPhantomTextureFromJSON("PinkBG");
            pTexture_TORVOVAN = GetPhantomTextureFromJSON("TORVOVAN");
            pTexture_InfoTextWild = GetPhantomTextureFromJSON("InfoTextWild");
            pTexture_InforTextAwarded = GetPhantomTextureFromJSON("InforTextAwarded");
            pTexture_PayTableContinued = GetPhantomTextureFromJSON("PayTableContinued");
            pTexture_ReelPlate = GetPhantomTextureFromJSON("ReelPlate");
            pTexture_WinLines = GetPhantomTextureFromJSON("WinLines");
            pTexture_HelpScreenBG = GetPhantomTextureFromJSON("HelpScreenBG");
            pTexture_PayTable = GetPhantomTextureFromJSON("PayTable");

            // The loop runs to the array's Length, so changing 11 is enough to load more or fewer
            // HelpSymbol_ textures. The index also supplies the number in the name, so slot 0 is
            // looked up with CreateAssetString("HelpSymbol_", 0).
            pTexture_HelpPage_Symbols = new PhantomTexture[11];
            for (count = 0; count < pTexture_HelpPage_Symbols.Length; count++) { pTexture_HelpPage_Symbols[count] = GetPhantomTextureFromJSON(AssetMapHelper.CreateAssetString("HelpSymbol_", count)); }

            // Same pattern with 17 HelpText_ textures, in slots 0 to 16.
            pTexture_HelpPage_Text = new PhantomTexture[17];
            for (count = 0; count < pTexture_HelpPage_Text.Length; count++) { pTexture_HelpPage_Text[count] = GetPhantomTextureFromJSON(AssetMapHelper.CreateAssetString("HelpText_", count)); }

            // Same pattern with 14 HelpPay_ textures, in slots 0 to 13.
            pTexture_HelpPage_Pays = new PhantomTexture[14];
            for (count = 0; count < pTexture_HelpPage_Pays.Length; count++) { pTexture_HelpPage_Pays[count] = GetPhantomTextureFromJSON(AssetMapHelper.CreateAssetString("HelpPay_", count)); }

            //TileMaps
            pAnimTileMap_MainStaticSymbols = new AnimatingTileMap[68];
            // Both arrays get 68 slots, but only 52 in each are assigned below: 17 in the first
            // run and 35 in the second.
            pAnimTileMap_FreeStaticSymbols = new AnimatingTileMap[68];

            // Every symbol tile map is wrapped with the same arguments (null, 0, 0, 0, 16f); only
            // the tile map source changes. Indices 0 to 16 hold Wild, A1 to A4, B1 to B4, and C
            // through J, in that order.
            pAnimTileMap_MainStaticSymbols[0] = new AnimatingTileMap(GetPhantomTileMap(SymbolWild), null, 0, 0, 0, 16f);
            pAnimTileMap_MainStaticSymbols[1] = new AnimatingTileMap(GetPhantomTileMap(SymbolA1), null, 0, 0, 0, 16f);
            pAnimTileMap_MainStaticSymbols[2] = new AnimatingTileMap(GetPhantomTileMap(SymbolA2), null, 0, 0, 0, 16f);
            pAnimTileMap_MainStaticSymbols[3] = new AnimatingTileMap(GetPhantomTileMap(SymbolA3), null, 0, 0, 0, 16f);
            pAnimTileMap_MainStaticSymbols[4] = new AnimatingTileMap(GetPhantomTileMap(SymbolA4), null, 0, 0, 0, 16f);
            pAnimTileMap_MainStaticSymbols[5] = new AnimatingTileMap(GetPhantomTileMap(SymbolB1), null, 0, 0, 0, 16f);
            pAnimTileMap_MainStaticSymbols[6] = new AnimatingTileMap(GetPhantomTileMap(SymbolB2), null, 0, 0, 0, 16f);
            pAnimTileMap_MainStaticSymbols[7] = new AnimatingTileMap(GetPhantomTileMap(SymbolB3), null, 0, 0, 0, 16f);
            pAnimTileMap_MainStaticSymbols[8] = new AnimatingTileMap(GetPhantomTileMap(SymbolB4), null, 0, 0, 0, 16f);
            pAnimTileMap_MainStaticSymbols[9] = new AnimatingTileMap(GetPhantomTileMap(SymbolC), null, 0, 0, 0, 16f);
            pAnimTileMap_MainStaticSymbols[10] = new AnimatingTileMap(GetPhantomTileMap(SymbolD), null, 0, 0, 0, 16f);
            pAnimTileMap_MainStaticSymbols[11] = new AnimatingTileMap(GetPhantomTileMap(SymbolE), null, 0, 0, 0, 16f);
            pAnimTileMap_MainStaticSymbols[12] = new AnimatingTileMap(GetPhantomTileMap(SymbolF), null, 0, 0, 0, 16f);
            pAnimTileMap_MainStaticSymbols[13] = new AnimatingTileMap(GetPhantomTileMap(SymbolG), null, 0, 0, 0, 16f);
            pAnimTileMap_MainStaticSymbols[14] = new AnimatingTileMap(GetPhantomTileMap(SymbolH), null, 0, 0, 0, 16f);
            pAnimTileMap_MainStaticSymbols[15] = new AnimatingTileMap(GetPhantomTileMap(SymbolI), null, 0, 0, 0, 16f);
            pAnimTileMap_MainStaticSymbols[16] = new AnimatingTileMap(GetPhantomTileMap(SymbolJ), null, 0, 0, 0, 16f);
            // The index jumps from 16 to 21, leaving 17 to 20 null. Index 21 holds Bonus and 22
            // holds ColWild. ColA1 to ColA12 fill 23 to 34, ColB1 to ColB12 fill 35 to 46, ColC to
            // ColJ fill 47 to 54, and ColBonus is at 55.
            pAnimTileMap_MainStaticSymbols[21] = new AnimatingTileMap(GetPhantomTileMap(SymbolBonus), null, 0, 0, 0, 16f);
            pAnimTileMap_MainStaticSymbols[22] = new AnimatingTileMap(GetPhantomTileMap(SymbolColWild), null, 0, 0, 0, 16f);
            pAnimTileMap_MainStaticSymbols[23] = new AnimatingTileMap(GetPhantomTileMap(SymbolColA1), null, 0, 0, 0, 16f);
            pAnimTileMap_MainStaticSymbols[24] = new AnimatingTileMap(GetPhantomTileMap(SymbolColA2), null, 0, 0, 0, 16f);
            pAnimTileMap_MainStaticSymbols[25] = new AnimatingTileMap(GetPhantomTileMap(SymbolColA3), null, 0, 0, 0, 16f);
            pAnimTileMap_MainStaticSymbols[26] = new AnimatingTileMap(GetPhantomTileMap(SymbolColA4), null, 0, 0, 0, 16f);
            pAnimTileMap_MainStaticSymbols[27] = new AnimatingTileMap(GetPhantomTileMap(SymbolColA5), null, 0, 0, 0, 16f);
            pAnimTileMap_MainStaticSymbols[28] = new AnimatingTileMap(GetPhantomTileMap(SymbolColA6), null, 0, 0, 0, 16f);
            pAnimTileMap_MainStaticSymbols[29] = new AnimatingTileMap(GetPhantomTileMap(SymbolColA7), null, 0, 0, 0, 16f);
            pAnimTileMap_MainStaticSymbols[30] = new AnimatingTileMap(GetPhantomTileMap(SymbolColA8), null, 0, 0, 0, 16f);
            pAnimTileMap_MainStaticSymbols[31] = new AnimatingTileMap(GetPhantomTileMap(SymbolColA9), null, 0, 0, 0, 16f);
            pAnimTileMap_MainStaticSymbols[32] = new AnimatingTileMap(GetPhantomTileMap(SymbolColA10), null, 0, 0, 0, 16f);
            pAnimTileMap_MainStaticSymbols[33] = new AnimatingTileMap(GetPhantomTileMap(SymbolColA11), null, 0, 0, 0, 16f);
            pAnimTileMap_MainStaticSymbols[34] = new AnimatingTileMap(GetPhantomTileMap(SymbolColA12), null, 0, 0, 0, 16f);
            pAnimTileMap_MainStaticSymbols[35] = new AnimatingTileMap(GetPhantomTileMap(SymbolColB1), null, 0, 0, 0, 16f);
            pAnimTileMap_MainStaticSymbols[36] = new AnimatingTileMap(GetPhantomTileMap(SymbolColB2), null, 0, 0, 0, 16f);
            pAnimTileMap_MainStaticSymbols[37] = new AnimatingTileMap(GetPhantomTileMap(SymbolColB3), null, 0, 0, 0, 16f);
            pAnimTileMap_MainStaticSymbols[38] = new AnimatingTileMap(GetPhantomTileMap(SymbolColB4), null, 0, 0, 0, 16f);
            pAnimTileMap_MainStaticSymbols[39] = new AnimatingTileMap(GetPhantomTileMap(SymbolColB5), null, 0, 0, 0, 16f);
            pAnimTileMap_MainStaticSymbols[40] = new AnimatingTileMap(GetPhantomTileMap(SymbolColB6), null, 0, 0, 0, 16f);
            pAnimTileMap_MainStaticSymbols[41] = new AnimatingTileMap(GetPhantomTileMap(SymbolColB7), null, 0, 0, 0, 16f);
            pAnimTileMap_MainStaticSymbols[42] = new AnimatingTileMap(GetPhantomTileMap(SymbolColB8), null, 0, 0, 0, 16f);
            pAnimTileMap_MainStaticSymbols[43] = new AnimatingTileMap(GetPhantomTileMap(SymbolColB9), null, 0, 0, 0, 16f);
            pAnimTileMap_MainStaticSymbols[44] = new AnimatingTileMap(GetPhantomTileMap(SymbolColB10), null, 0, 0, 0, 16f);
            pAnimTileMap_MainStaticSymbols[45] = new AnimatingTileMap(GetPhantomTileMap(SymbolColB11), null, 0, 0, 0, 16f);
            pAnimTileMap_MainStaticSymbols[46] = new AnimatingTileMap(GetPhantomTileMap(SymbolColB12), null, 0, 0, 0, 16f);
            pAnimTileMap_MainStaticSymbols[47] = new AnimatingTileMap(GetPhantomTileMap(SymbolColC), null, 0, 0, 0, 16f);
            pAnimTileMap_MainStaticSymbols[48] = new AnimatingTileMap(GetPhantomTileMap(SymbolColD), null, 0, 0, 0, 16f);
            pAnimTileMap_MainStaticSymbols[49] = new AnimatingTileMap(GetPhantomTileMap(SymbolColE), null, 0, 0, 0, 16f);
            pAnimTileMap_MainStaticSymbols[50] = new AnimatingTileMap(GetPhantomTileMap(SymbolColF), null, 0, 0, 0, 16f);
            pAnimTileMap_MainStaticSymbols[51] = new AnimatingTileMap(GetPhantomTileMap(SymbolColG), null, 0, 0, 0, 16f);
            pAnimTileMap_MainStaticSymbols[52] = new AnimatingTileMap(GetPhantomTileMap(SymbolColH), null, 0, 0, 0, 16f);
            pAnimTileMap_MainStaticSymbols[53] = new AnimatingTileMap(GetPhantomTileMap(SymbolColI), null, 0, 0, 0, 16f);
            pAnimTileMap_MainStaticSymbols[54] = new AnimatingTileMap(GetPhantomTileMap(SymbolColJ), null, 0, 0, 0, 16f);
            pAnimTileMap_MainStaticSymbols[55] = new AnimatingTileMap(GetPhantomTileMap(SymbolColBonus), null, 0, 0, 0, 16f);
            //free
            pAnimTileMap_FreeStaticSymbols[0] = new AnimatingTileMap(GetPhantomTileMap(SymbolFSWild), null, 0, 0, 0, 16f);
            // The free-spin array follows the main layout. At indices 0 to 54 it holds the
            // SymbolFS counterpart of the main symbol at the same index; for example, index 5 is
            // SymbolB1 in the main array and SymbolFSB1 here.
            pAnimTileMap_FreeStaticSymbols[1] = new AnimatingTileMap(GetPhantomTileMap(SymbolFSA1), null, 0, 0, 0, 16f);
            pAnimTileMap_FreeStaticSymbols[2] = new AnimatingTileMap(GetPhantomTileMap(SymbolFSA2), null, 0, 0, 0, 16f);
            pAnimTileMap_FreeStaticSymbols[3] = new AnimatingTileMap(GetPhantomTileMap(SymbolFSA3), null, 0, 0, 0, 16f);
            pAnimTileMap_FreeStaticSymbols[4] = new AnimatingTileMap(GetPhantomTileMap(SymbolFSA4), null, 0, 0, 0, 16f);
            pAnimTileMap_FreeStaticSymbols[5] = new AnimatingTileMap(GetPhantomTileMap(SymbolFSB1), null, 0, 0, 0, 16f);
            pAnimTileMap_FreeStaticSymbols[6] = new AnimatingTileMap(GetPhantomTileMap(SymbolFSB2), null, 0, 0, 0, 16f);
            pAnimTileMap_FreeStaticSymbols[7] = new AnimatingTileMap(GetPhantomTileMap(SymbolFSB3), null, 0, 0, 0, 16f);
            pAnimTileMap_FreeStaticSymbols[8] = new AnimatingTileMap(GetPhantomTileMap(SymbolFSB4), null, 0, 0, 0, 16f);
            pAnimTileMap_FreeStaticSymbols[9] = new AnimatingTileMap(GetPhantomTileMap(SymbolFSC), null, 0, 0, 0, 16f);
            pAnimTileMap_FreeStaticSymbols[10] = new AnimatingTileMap(GetPhantomTileMap(SymbolFSD), null, 0, 0, 0, 16f);
            pAnimTileMap_FreeStaticSymbols[11] = new AnimatingTileMap(GetPhantomTileMap(SymbolFSE), null, 0, 0, 0, 16f);
            pAnimTileMap_FreeStaticSymbols[12] = new AnimatingTileMap(GetPhantomTileMap(SymbolFSF), null, 0, 0, 0, 16f);
            pAnimTileMap_FreeStaticSymbols[13] = new AnimatingTileMap(GetPhantomTileMap(SymbolFSG), null, 0, 0, 0, 16f);
            pAnimTileMap_FreeStaticSymbols[14] = new AnimatingTileMap(GetPhantomTileMap(SymbolFSH), null, 0, 0, 0, 16f);
            pAnimTileMap_FreeStaticSymbols[15] = new AnimatingTileMap(GetPhantomTileMap(SymbolFSI), null, 0, 0, 0, 16f);
            pAnimTileMap_FreeStaticSymbols[16] = new AnimatingTileMap(GetPhantomTileMap(SymbolFSJ), null, 0, 0, 0, 16f);
            // The same gap as in the main array applies here: indices 17 to 20 stay null.
            pAnimTileMap_FreeStaticSymbols[21] = new AnimatingTileMap(GetPhantomTileMap(SymbolFSBonus), null, 0, 0, 0, 16f);
            pAnimTileMap_FreeStaticSymbols[22] = new AnimatingTileMap(GetPhantomTileMap(SymbolFSColWild), null, 0, 0, 0, 16f);
            pAnimTileMap_FreeStaticSymbols[23] = new AnimatingTileMap(GetPhantomTileMap(SymbolFSColA1), null, 0, 0, 0, 16f);
            pAnimTileMap_FreeStaticSymbols[24] = new AnimatingTileMap(GetPhantomTileMap(SymbolFSColA2), null, 0, 0, 0, 16f);
            pAnimTileMap_FreeStaticSymbols[25] = new AnimatingTileMap(GetPhantomTileMap(SymbolFSColA3), null, 0, 0, 0, 16f);
            pAnimTileMap_FreeStaticSymbols[26] = new AnimatingTileMap(GetPhantomTileMap(SymbolFSColA4), null, 0, 0, 0, 16f);
            pAnimTileMap_FreeStaticSymbols[27] = new AnimatingTileMap(GetPhantomTileMap(SymbolFSColA5), null, 0, 0, 0, 16f);
            pAnimTileMap_FreeStaticSymbols[28] = new AnimatingTileMap(GetPhantomTileMap(SymbolFSColA6), null, 0, 0, 0, 16f);
            pAnimTileMap_FreeStaticSymbols[29] = new AnimatingTileMap(GetPhantomTileMap(SymbolFSColA7), null, 0, 0, 0, 16f);
            pAnimTileMap_FreeStaticSymbols[30] = new AnimatingTileMap(GetPhantomTileMap(SymbolFSColA8), null, 0, 0, 0, 16f);
            pAnimTileMap_FreeStaticSymbols[31] = new AnimatingTileMap(GetPhantomTileMap(SymbolFSColA9), null, 0, 0, 0, 16f);
            pAnimTileMap_FreeStaticSymbols[32] = new AnimatingTileMap(GetPhantomTileMap(SymbolFSColA10), null, 0, 0, 0, 16f);
            pAnimTileMap_FreeStaticSymbols[33] = new AnimatingTileMap(GetPhantomTileMap(SymbolFSColA11), null, 0, 0, 0, 16f);
            pAnimTileMap_FreeStaticSymbols[34] = new AnimatingTileMap(GetPhantomTileMap(SymbolFSColA12), null, 0, 0, 0, 16f);
            pAnimTileMap_FreeStaticSymbols[35] = new AnimatingTileMap(GetPhantomTileMap(SymbolFSColB1), null, 0, 0, 0, 16f);
            pAnimTileMap_FreeStaticSymbols[36] = new AnimatingTileMap(GetPhantomTileMap(SymbolFSColB2), null, 0, 0, 0, 16f);
            pAnimTileMap_FreeStaticSymbols[37] = new AnimatingTileMap(GetPhantomTileMap(SymbolFSColB3), null, 0, 0, 0, 16f);
            pAnimTileMap_FreeStaticSymbols[38] = new AnimatingTileMap(GetPhantomTileMap(SymbolFSColB4), null, 0, 0, 0, 16f);
            pAnimTileMap_FreeStaticSymbols[39] = new AnimatingTileMap(GetPhantomTileMap(SymbolFSColB5), null, 0, 0, 0, 16f);
            pAnimTileMap_FreeStaticSymbols[40] = new AnimatingTileMap(GetPhantomTileMap(SymbolFSColB6), null, 0, 0, 0, 16f);
            pAnimTileMap_FreeStaticSymbols[41] = new AnimatingTileMap(GetPhantomTileMap(SymbolFSColB7), null, 0, 0, 0, 16f);
            pAnimTileMap_FreeStaticSymbols[42] = new AnimatingTileMap(GetPhantomTileMap(SymbolFSColB8), null, 0, 0, 0, 16f);
            pAnimTileMap_FreeStaticSymbols[43] = new AnimatingTileMap(GetPhantomTileMap(SymbolFSColB9), null, 0, 0, 0, 16f);
            pAnimTileMap_FreeStaticSymbols[44] = new AnimatingTileMap(GetPhantomTileMap(SymbolFSColB10), null, 0, 0, 0, 16f);
            pAnimTileMap_FreeStaticSymbols[45] = new AnimatingTileMap(GetPhantomTileMap(SymbolFSColB11), null, 0, 0, 0, 16f);
            pAnimTileMap_FreeStaticSymbols[46] = new AnimatingTileMap(GetPhantomTileMap(SymbolFSColB12), null, 0, 0, 0, 16f);
            pAnimTileMap_FreeStaticSymbols[47] = new AnimatingTileMap(GetPhantomTileMap(SymbolFSColC), null, 0, 0, 0, 16f);
            pAnimTileMap_FreeStaticSymbols[48] = new AnimatingTileMap(GetPhantomTileMap(SymbolFSColD), null, 0, 0, 0, 16f);
            pAnimTileMap_FreeStaticSymbols[49] = new AnimatingTileMap(GetPhantomTileMap(SymbolFSColE), null, 0, 0, 0, 16f);
            pAnimTileMap_FreeStaticSymbols[50] = new AnimatingTileMap(GetPhantomTileMap(SymbolFSColF), null, 0, 0, 0, 16f);
            pAnimTileMap_FreeStaticSymbols[51] = new AnimatingTileMap(GetPhantomTileMap(SymbolFSColG), null, 0, 0, 0, 16f);
            pAnimTileMap_FreeStaticSymbols[52] = new AnimatingTileMap(GetPhantomTileMap(SymbolFSColH), null, 0, 0, 0, 16f);
            pAnimTileMap_FreeStaticSymbols[53] = new AnimatingTileMap(GetPhantomTileMap(SymbolFSColI), null, 0, 0, 0, 16f);
            pAnimTileMap_FreeStaticSymbols[54] = new AnimatingTileMap(GetPhantomTileMap(SymbolFSColJ), null, 0, 0, 0, 16f);
            pAnimTileMap_FreeStaticSymbols[55] = new AnimatingTileMap(GetPhantomTileMap(SymbolColBonus), null, 0, 0, 0, 16f);

            //Animations
            pAEComp_FSTwoXAECompData = GetAeComposition("FSTwoXAECompData");
            // Each composition is fetched by the name it was registered under. GetAeComposition
            // gets only the key, because the view size was passed at registration.
            pAEComp_IntroTallyScreenAECompData = GetAeComposition("IntroTallyScreenAECompData");
            pAEComp_SymbolBonusAECompData = GetAeComposition("SymbolBonusAECompData");
            pAEComp_SymbolColBonusAECompData = GetAeComposition("SymbolColBonusAECompData");
            pAEComp_TallyScreenAECompData = GetAeComposition("TallyScreenAECompData");

            //Particle Effect Systems
            pParticleSystem_InfoTwoX = GetNewParticleSystem("TwoX");

            //Particle Effects
            pParticleSystem_Transfers = new NewPhantomParticleSystem[5][];

            // These variables are separate from the loop variables in InitAssetConfigs, which
            // belong to that method. The bounds 5 and 12 here match the registration loop, so
            // every key requested was added there; larger bounds would request keys that were
            // never registered.
            int _countY;
            int _countX;
            string _tempLoader = string.Empty;

            // Each row array is allocated before its 12 cells are filled. Afterwards
            // pParticleSystem_Transfers[y] is non-null for y from 0 to 4.
            for (_countY = 0; _countY < 5; _countY++)
            {
                pParticleSystem_Transfers[_countY] = new NewPhantomParticleSystem[12];
                for (_countX = 0; _countX < 12; _countX++)
                {
                    // The key is built the same way as at registration: row 2, column 5 gives 25,
                    // so the system is looked up as 25GlowTransfer and stored at [2][5].
                    _tempLoader = _countY.ToString() + _countX.ToString();
                    pParticleSystem_Transfers[_countY][_countX] = GetNewParticleSystem(_tempLoader + "GlowTransfer");
                    // ActivateFullOffset(true) is called on each transfer system right after it is
                    // fetched. The TwoX system fetched above does not get this call.
                    pParticleSystem_Transfers[_countY][_countX].ActivateFullOffset(true);
                }
            }

            //Fonts
            pFont_IntroTransFont = GetPhantomFont("Font1", "IntroTransFont_");
            pFont_TallyFont = GetPhantomFont("Font1", "TallyFont_");

            //Audio
            pSample_BONUS_TRIG1 = GetPhantomSample("SND_BONUS_TRIG1", true);
            // All 16 samples are fetched with their SND_ key and the same true second argument.
            // Each key must equal the first argument of the matching AssetData in
            // InitAssetConfigs.
            pSample_BONUS_TRIG2 = GetPhantomSample("SND_BONUS_TRIG2", true);
            pSample_BONUS_TRIG_FSPIN_PLACARD = GetPhantomSample("SND_BONUS_TRIG_FSPIN_PLACARD", true);
            pSample_FS_BONUS_TRIG = GetPhantomSample("SND_FS_BONUS_TRIG", true);
            pSample_Giants_Gold_Bangups_End = GetPhantomSample("SND_Giants_Gold_Bangups_End", true);
            pSample_Giants_Gold_Bangups_Full = GetPhantomSample("SND_Giants_Gold_Bangups_Full", true);
            pSample_Giants_Gold_Base_Intro = GetPhantomSample("SND_Giants_Gold_Base_Intro", true);
            pSample_Giants_Gold_Full = GetPhantomSample("SND_Giants_Gold_Full", true);
            pSample_Giants_Gold_Intro_3428ms = GetPhantomSample("SND_Giants_Gold_Intro_3428ms", true);
            pSample_Giants_Gold_Intro_Loop = GetPhantomSample("SND_Giants_Gold_Intro_Loop", true);
            pSample_Giants_Gold_Outro = GetPhantomSample("SND_Giants_Gold_Outro", true);
            pSample_HEATSHIELD_BLUE = GetPhantomSample("SND_HEATSHIELD_BLUE", true);
            pSample_SUPER_SYMBOL_TRANSFER = GetPhantomSample("SND_SUPER_SYMBOL_TRANSFER", true);
            pSample_VanHelsing_BonusOpen = GetPhantomSample("SND_VanHelsing_BonusOpen", true);
            pSample_WILD = GetPhantomSample("SND_WILD", true);
            pSample_WINLINE_SFX = GetPhantomSample("SND_WINLINE_SFX", true);

            // Other data
            pCoordLoader_GiantsGold = GetCoordLoader("GiantsGoldHDCoords");
            // GiantsGold96 is loaded with both flags false. The coordinate loader and the math
            // loader come from the two text assets registered last in InitAssetConfigs.
            pMathLoader_GiantsGold = GetMathLoader("GiantsGold96", false, false);
        }
    }
}
