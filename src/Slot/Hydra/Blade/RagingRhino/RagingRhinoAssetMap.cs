/*
 * Declares and loads the Raging Rhino game's graphics, fonts and sounds. InitAssetConfigs
 * registers a single bundle with the JSON sprite sheets, the font file and six audio clips to
 * load. InitializeAssets then looks up each asset by name and stores it in the public fields.
 * Several names looked up later, such as "Fonts1" and each audio clip name, are the same strings
 * registered in InitAssetConfigs. Symbol frame names are generated by numbered loops and turned
 * into tile maps, and those tile maps are wrapped in a fifteen-entry array of symbol animations.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Blade.RagingRhino
{
    public class RagingRhinoAssetMap : AssetMap
    {
        // Atlas
        public PhantomTexture pTexture_ReelplateDrawable;
        public PhantomTexture pTexture_PayglassPage1;
        public PhantomTexture pTexture_PayglassPage2;
        public PhantomTexture pTexture_PayglassPage3;
        public PhantomTexture pTexture_PayglassPage4;
        public PhantomTexture pTexture_ReelFrame;
        public PhantomTexture pTexture_WinstackPanel;
        public PhantomTexture pTexture_LinePanelLeft;
        public PhantomTexture pTexture_LinePanelRight;
        public PhantomTexture pTexture_WinstackMiniReel;
        public PhantomTexture pTexture_BlackOutline;
        public PhantomTexture pTexture_BlackShadow;
        public PhantomTexture pTexture_WaysToWin;
        public PhantomTexture pTexture_Logo;
        public PhantomTexture pTexture_CreditsMeter;
        public PhantomTexture pTexture_WinMeter;
        public PhantomTexture pTexture_TotalBetMeter;
        public PhantomTexture pTexture_WinstackPays;
        public PhantomTexture pTexture_LineSingular;
        public PhantomTexture pTexture_LinePlural;
        public PhantomTexture pTexture_ClickToStart;
        public PhantomTexture pTexture_FreeSpinsAwarded;
        public PhantomTexture pTexture_BonusTriggered;
        public PhantomTexture pTexture_Retrigger_FSAwarded;
        public PhantomTexture pTexture_Retrigger_FSFrame;
        public PhantomTexture pTexture_BonusGuarantee;

        // Buttons
        public PhantomTexture[] pTextures_HelpButton = new PhantomTexture[4];
        public PhantomTexture[] pTextures_DenomButton = new PhantomTexture[4];

        /// <summary>
        /// Each of these three arrays has four slots, but InitializeAssets fills only slot 0, so
        /// slots 1 to 3 keep their default null.
        /// </summary>
        public PhantomTexture[] pTexture_PaychartNavigationButton_Previous = new PhantomTexture[4];
        public PhantomTexture[] pTexture_PaychartNavigationButton_ReturnToGame = new PhantomTexture[4];
        public PhantomTexture[] pTexture_PaychartNavigationButton_Next = new PhantomTexture[4];

        // Tile Maps
        public PhantomTileMap pTileMap_StaticSymbols;
        public PhantomTileMap pTileMap_RhinoSymbol;
        public PhantomTileMap pTileMap_WildSymbol;
        public PhantomTileMap pTileMap_BonusSymbol;
        public PhantomTileMap pTileMap_BonusHit;
        public PhantomTileMap pTileMap_Wild2xSymbol;
        public PhantomTileMap pTileMap_Wild3xSymbol;
        public PhantomTileMap pTileMap_MiniReelText;

        // Animations
        public AnimatingTileMap[] pAnim_StaticSymbols;
        public AnimatingTileMap pAnim_RhinoSymbol;
        public AnimatingTileMap pAnim_WildSymbol;
        public AnimatingTileMap pAnim_Wild2xSymbol;
        public AnimatingTileMap pAnim_Wild3xSymbol;

        // Fonts
        public PhantomFont pFont_Meter;
        public PhantomFont pFont_Numbers;
        public PhantomFont pFont_Retrigger;

        // Samples
        public PhantomSample pSample_RhinoReelSymbol;
        public PhantomSample pSample_FreeSpinIntro;
        public PhantomSample pSample_FreeSpinMusic;
        public PhantomSample pSample_FreeSpinEnd;
        public PhantomSample pSample_RhinoMultiplier;
        public PhantomSample pSample_RR_SLOT_INTRO;

        public RagingRhinoAssetMap(Atlas atlas)
            : base(atlas)
        {
        }

        /// <summary>
        /// Builds the load list: one AssetConfig for the RagingRhino.unity3d bundle. It holds six
        /// alpha sheets, one font file, two non-alpha sheets, the reel plate sheet and six audio
        /// clips, and is added to the inherited assetConfigs list.
        /// </summary>
        protected override void InitAssetConfigs()
        {
            AssetConfig assetConfig_1 = new AssetConfig("RagingRhino.unity3d");

            // Alpha Modes
            assetConfig_1.AddFileToLoad(new JsonAssetData("AlphaAssets1"));
            assetConfig_1.AddFileToLoad(new JsonAssetData("AlphaAssets2"));
            assetConfig_1.AddFileToLoad(new JsonAssetData("AlphaAssets3"));
            assetConfig_1.AddFileToLoad(new JsonAssetData("AlphaAssets4"));
            assetConfig_1.AddFileToLoad(new JsonAssetData("AlphaAssets5"));
            assetConfig_1.AddFileToLoad(new JsonAssetData("AlphaAssets6"));

            // Fonts
            assetConfig_1.AddFileToLoad(new JsonAssetData("Fonts1"));

            // NonAlpha Modes
            assetConfig_1.AddFileToLoad(new JsonAssetData("NonAlphaAssets1"));
            assetConfig_1.AddFileToLoad(new JsonAssetData("NonAlphaAssets2"));
            assetConfig_1.AddFileToLoad(new JsonAssetData("ReelPlate1"));

            // Samples
            assetConfig_1.AddFileToLoad(new AssetData("RhinoReelSymbol", AssetType.Audio));
            // Each audio name here is passed unchanged to GetPhantomSample in InitializeAssets, so
            // the two strings must stay identical for the lookup to find the clip.
            assetConfig_1.AddFileToLoad(new AssetData("RagingRhinoFSMusicIntro", AssetType.Audio));
            assetConfig_1.AddFileToLoad(new AssetData("RagingRhinoBonusLoop", AssetType.Audio));
            assetConfig_1.AddFileToLoad(new AssetData("RagingRhinoFSMusicEnd", AssetType.Audio));
            assetConfig_1.AddFileToLoad(new AssetData("RhinoMultiplier", AssetType.Audio));
            assetConfig_1.AddFileToLoad(new AssetData("RR_SLOT_INTRO", AssetType.Audio));

            // The config is filled completely before it is added, and it is the only entry this
            // override adds to assetConfigs.
            assetConfigs.Add(assetConfig_1);
        }

        /// <summary>
        /// Resolves every field from the loaded data by name, in this order: textures, button
        /// states, generated symbol frame names, tile maps, fonts, animations and samples. The
        /// animations take the tile maps assigned earlier in this method as arguments, so the tile
        /// maps must be built first.
        /// </summary>
        protected override void InitializeAssets()
        {
            // Atlas
            pTexture_ReelplateDrawable = GetPhantomTextureFromJSON("ReelPlate");
            pTexture_PayglassPage1 = GetPhantomTextureFromJSON("Page1");
            pTexture_PayglassPage2 = GetPhantomTextureFromJSON("Page2");
            pTexture_PayglassPage3 = GetPhantomTextureFromJSON("Page3");
            pTexture_PayglassPage4 = GetPhantomTextureFromJSON("Page4");
            pTexture_ReelFrame = GetPhantomTextureFromJSON("ReelFrame");

            pTexture_PaychartNavigationButton_Previous[0] = GetPhantomTextureFromJSON("PreviousButton");
            pTexture_PaychartNavigationButton_ReturnToGame[0] = GetPhantomTextureFromJSON("ReturnToGameButton");
            pTexture_PaychartNavigationButton_Next[0] = GetPhantomTextureFromJSON("NextButton");

            pTexture_WinstackPanel = GetPhantomTextureFromJSON("WinStackPanel");
            pTexture_LinePanelLeft = GetPhantomTextureFromJSON("LinePanel_Left");
            pTexture_LinePanelRight = GetPhantomTextureFromJSON("LinePanel_Right");
            pTexture_WinstackMiniReel = GetPhantomTextureFromJSON("WinStackMiniReel");
            pTexture_BlackOutline = GetPhantomTextureFromJSON("6x4SymbolOutline");
            pTexture_BlackShadow = GetPhantomTextureFromJSON("6x4SymbolShadow");
            pTexture_WaysToWin = GetPhantomTextureFromJSON("WaysToWin");
            pTexture_Logo = GetPhantomTextureFromJSON("logo");
            pTexture_CreditsMeter = GetPhantomTextureFromJSON("CreditsMeter");
            pTexture_WinMeter = GetPhantomTextureFromJSON("WinMeter");
            pTexture_TotalBetMeter = GetPhantomTextureFromJSON("TotalBetMeter");
            pTexture_WinstackPays = GetPhantomTextureFromJSON("Pays_WinStack");
            pTexture_LineSingular = GetPhantomTextureFromJSON("Line");
            pTexture_LinePlural = GetPhantomTextureFromJSON("Lines");
            pTexture_ClickToStart = GetPhantomTextureFromJSON("TouchToStart");
            pTexture_FreeSpinsAwarded = GetPhantomTextureFromJSON("FreeSpinsAwarded");
            pTexture_BonusTriggered = GetPhantomTextureFromJSON("BonusTriggered");
            pTexture_Retrigger_FSAwarded = GetPhantomTextureFromJSON("FSAwarded");
            pTexture_Retrigger_FSFrame = GetPhantomTextureFromJSON("Frame");
            pTexture_BonusGuarantee = GetPhantomTextureFromJSON("BonusGuarantee");

            // Buttons
            pTextures_HelpButton[0] = GetPhantomTextureFromJSON("HelpButton");
            // Only the first state of the help and denomination buttons has a texture. The other
            // three slots are set to null explicitly, so any code reading indices 1 to 3 gets
            // null.
            pTextures_HelpButton[1] = null;
            pTextures_HelpButton[2] = null;
            pTextures_HelpButton[3] = null;

            pTextures_DenomButton[0] = GetPhantomTextureFromJSON("DenomButton");
            pTextures_DenomButton[1] = null;
            pTextures_DenomButton[2] = null;
            pTextures_DenomButton[3] = null;

            // Generate and load mini-reel symbols
            string[] aStaticSymbols =
            {
                "Wild",
                "RhinoAnim_01",
                "Cheetah",
                "Gorilla",
                "Alligator",
                "Porcupine",
                "Ace",
                "King",
                "Queen",
                "Jack",
                "Ten",
                "Nine",
                "Bonus"
            };
            // These array lengths fix the frame counts generated below: 73 rhino frames, 25 wild
            // and 25 bonus frames, 24 each for the 2x and 3x wilds, 13 bonus-hit frames and 3
            // mini-reel text frames.
            string[] aSymbolsRhino = new string[73];
            string[] aSymbolsWild = new string[25];
            string[] aSymbols2xWild = new string[24];
            string[] aSymbols3xWild = new string[24];
            string[] aSymbolsBonus = new string[25];
            string[] aSymbolsBonusHit = new string[13];
            string[] aSymbolsMiniReelText = new string[3];

            // A shared counter reused by each loop below; every loop resets it to 0 before
            // starting.
            int nLoop = 0;

            // MiniReelText Symbols
            for (nLoop = 0; nLoop < 3; ++nLoop)
            {
                int nSpriteNumber = (nLoop + 1);
                // Pads the one-based frame number to two digits: nLoop 0 gives "01", nLoop 8 gives
                // "09" and nLoop 9 gives "10". Numbers of 100 or more would come out with three
                // digits, but no loop here goes past 73.
                string sSpriteNumber = ((nSpriteNumber > 9) ? (nSpriteNumber.ToString()) : (("0" + nSpriteNumber.ToString())));
                aSymbolsMiniReelText[nLoop] = "MiniReelText_" + sSpriteNumber;
            }

            // Rhino full set symbols
            for (nLoop = 0; nLoop < 73; ++nLoop)
            {
                int nSpriteNumber = (nLoop + 1);
                // Produces RhinoAnim_01 through RhinoAnim_73. The first of these names also
                // appears in aStaticSymbols at index 1.
                string sSpriteNumber = ((nSpriteNumber > 9) ? (nSpriteNumber.ToString()) : (("0" + nSpriteNumber.ToString())));
                aSymbolsRhino[nLoop] = "RhinoAnim_" + sSpriteNumber;
            }

            // Wild / Bonus/ 2x / 3x symbols
            for (nLoop = 0; nLoop < 24; ++nLoop)
            {
                // A single 24-pass loop fills all of the 24-entry 2x and 3x arrays. It fills only
                // indices 0 to 23 of the 25-entry wild and bonus arrays, whose index 24 is set
                // right after the loop to Wild_25 and BonusAnim_25.
                int nSpriteNumber = (nLoop + 1);
                string sSpriteNumber = ((nSpriteNumber > 9) ? (nSpriteNumber.ToString()) : (("0" + nSpriteNumber.ToString())));
                aSymbolsWild[nLoop] = "Wild_" + sSpriteNumber;
                aSymbols2xWild[nLoop] = "2XWild_" + sSpriteNumber;
                aSymbols3xWild[nLoop] = "3XWild_" + sSpriteNumber;
                aSymbolsBonus[nLoop] = "BonusAnim_" + sSpriteNumber;
            }
            // Special case for Wild and Bonus full set of 25 symbols
            aSymbolsWild[24] = "Wild_25";
            aSymbolsBonus[24] = "BonusAnim_25";

            // BonusHit symbols
            for (nLoop = 0; nLoop < 13; ++nLoop)
            {
                int nSpriteNumber = (nLoop + 1);
                string sSpriteNumber = ((nSpriteNumber > 9) ? (nSpriteNumber.ToString()) : (("0" + nSpriteNumber.ToString())));
                // Produces BonusHit_01 through BonusHit_13.
                aSymbolsBonusHit[nLoop] = "BonusHit_" + sSpriteNumber;
            }

            // Generate and load Phantom TileMaps
            pTileMap_MiniReelText = GetPhantomTileMap(aSymbolsMiniReelText);
            // Each name array becomes one tile map. These maps must exist before the
            // AnimatingTileMap constructors below, which take them as arguments.
            pTileMap_StaticSymbols = GetPhantomTileMap(aStaticSymbols);
            pTileMap_RhinoSymbol = GetPhantomTileMap(aSymbolsRhino);
            pTileMap_WildSymbol = GetPhantomTileMap(aSymbolsWild);
            pTileMap_Wild2xSymbol = GetPhantomTileMap(aSymbols2xWild);
            pTileMap_Wild3xSymbol = GetPhantomTileMap(aSymbols3xWild);
            pTileMap_BonusSymbol = GetPhantomTileMap(aSymbolsBonus);
            pTileMap_BonusHit = GetPhantomTileMap(aSymbolsBonusHit);

            // Fonts
            pFont_Meter = GetPhantomFont("Fonts1", "MeterFont_");
            // All three fonts come from the Fonts1 file registered in InitAssetConfigs and are
            // told apart by their name prefix.
            pFont_Numbers = GetPhantomFont("Fonts1", "Numbers_");
            pFont_Retrigger = GetPhantomFont("Fonts1", "RetriggerFont_");

            // Animations
            pAnim_StaticSymbols = new AnimatingTileMap[15];
            // Fifteen animations, one per slot. For the animated entries, the fifth argument
            // equals the last index of that tile map's name array: 24 for the 25 wild frames, 72
            // for the 73 rhino frames, and 23 for the 24 frames of the 2x or 3x wild.
            pAnim_StaticSymbols[0] = new AnimatingTileMap(pTileMap_WildSymbol, pTileMap_WildSymbol, 0, 0, 24, 16, false, 0, 0, 0);
            pAnim_StaticSymbols[1] = new AnimatingTileMap(pTileMap_RhinoSymbol, pTileMap_RhinoSymbol, 0, 0, 72, 16, false, 0, 0, 0);
            // Slots 2 to 11 use the static tile map, with a third argument equal to the slot
            // number. This lines up with the aStaticSymbols positions Cheetah (2) through Nine
            // (11). Slots 0, 1 and 12 use the wild, rhino and bonus maps instead, whose names sit
            // at those same positions in aStaticSymbols.
            pAnim_StaticSymbols[2] = new AnimatingTileMap(pTileMap_StaticSymbols, null, 2, 0, 0, 16);
            pAnim_StaticSymbols[3] = new AnimatingTileMap(pTileMap_StaticSymbols, null, 3, 0, 0, 16);
            pAnim_StaticSymbols[4] = new AnimatingTileMap(pTileMap_StaticSymbols, null, 4, 0, 0, 16);
            pAnim_StaticSymbols[5] = new AnimatingTileMap(pTileMap_StaticSymbols, null, 5, 0, 0, 16);
            pAnim_StaticSymbols[6] = new AnimatingTileMap(pTileMap_StaticSymbols, null, 6, 0, 0, 16);
            pAnim_StaticSymbols[7] = new AnimatingTileMap(pTileMap_StaticSymbols, null, 7, 0, 0, 16);
            pAnim_StaticSymbols[8] = new AnimatingTileMap(pTileMap_StaticSymbols, null, 8, 0, 0, 16);
            pAnim_StaticSymbols[9] = new AnimatingTileMap(pTileMap_StaticSymbols, null, 9, 0, 0, 16);
            pAnim_StaticSymbols[10] = new AnimatingTileMap(pTileMap_StaticSymbols, null, 10, 0, 0, 16);
            pAnim_StaticSymbols[11] = new AnimatingTileMap(pTileMap_StaticSymbols, null, 11, 0, 0, 16);
            // Slot 12 uses the 25-frame bonus map, so its fifth argument is 24. Slots 13 and 14
            // lie past the 13 static names and use the 24-frame 2x and 3x wild maps.
            pAnim_StaticSymbols[12] = new AnimatingTileMap(pTileMap_BonusSymbol, pTileMap_BonusSymbol, 0, 0, 24, 16, false, 0, 0, 0);
            pAnim_StaticSymbols[13] = new AnimatingTileMap(pTileMap_Wild2xSymbol, pTileMap_Wild2xSymbol, 0, 0, 23, 16, false, 0, 0, 0);
            pAnim_StaticSymbols[14] = new AnimatingTileMap(pTileMap_Wild3xSymbol, pTileMap_Wild3xSymbol, 0, 0, 23, 16, false, 0, 0, 0);

            // Samples
            pSample_RhinoReelSymbol = GetPhantomSample("RhinoReelSymbol", true);
            pSample_FreeSpinIntro = GetPhantomSample("RagingRhinoFSMusicIntro", true);
            // The RagingRhinoBonusLoop clip is what the free-spin music field holds.
            pSample_FreeSpinMusic = GetPhantomSample("RagingRhinoBonusLoop", true);
            pSample_FreeSpinEnd = GetPhantomSample("RagingRhinoFSMusicEnd", true);
            pSample_RhinoMultiplier = GetPhantomSample("RhinoMultiplier", true);
            pSample_RR_SLOT_INTRO = GetPhantomSample("RR_SLOT_INTRO", true);
        }
    }
}
