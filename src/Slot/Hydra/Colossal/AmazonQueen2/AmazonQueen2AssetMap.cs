/*
 * Declares and loads the textures, font, tile maps, animations, sounds, screen coordinates and
 * math table for this game. InitAssetConfigs registers two bundles by name, one for art and text
 * data and one for audio. InitializeAssets then resolves each public field from names that must
 * match those registrations. The heart of it is two 70-entry symbol animation tables, one for the
 * base game and one for free spins. Each is built from a 23-name big-symbol list and a 47-name
 * small-symbol list, and four entries are then swapped for single-frame woman symbols. The
 * coordinate and math loaders are created last.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Colossal.AmazonQueen2
{
    public class AmazonQueen2AssetMap : AssetMap
    {
        /// <summary>
        /// Texture fields are assigned in InitializeAssets by JSON entry name, for example
        /// ReelPlate for this field and FSReelPlate for the next.
        /// </summary>
        public PhantomTexture pTexture_Reelplate;
        public PhantomTexture pTexture_ReelplateFS;
        public PhantomTexture pTexture_FSInfotext;
        /// <summary>
        /// Sized to the name array that CreateStringArrayForAsset returns for the Page prefix with
        /// count 6, one texture per name and in the same order.
        /// </summary>
        public PhantomTexture[] pTextures_PayglassPages;
        public PhantomTexture pTexture_CreditsWon;
        public PhantomTexture pTexture_Multiplier;
        public PhantomTexture pTexture_TallyBackground;
        /// <summary>
        /// Frame order follows infoTextFrames: frame 0 is Infotext_5, and frames 1 to 4 are
        /// Infotext_1 to Infotext_4.
        /// </summary>
        public PhantomTileMap pTileMap_Infotext;
        public PhantomFont pFont_TallyFont;
        /// <summary>
        /// Holds 70 entries: indexes 0 to 22 animate the 23 big base frames, and 23 to 69 animate
        /// the 47 small frames, with index minus 23 selecting the small frame.
        /// </summary>
        public AnimatingTileMap[] pAnims_BaseSymbols;
        /// <summary>
        /// Same layout as pAnims_BaseSymbols but built from the free-spin frame lists, which swap
        /// in FS art for several card and animal symbols.
        /// </summary>
        public AnimatingTileMap[] pAnims_FSSymbols;
        public AnimatingTileMap pAnim_BonusHit;
        public AnimatingTileMap pAnim_ColossalBonusHit;
        public AnimatingTileMap pAnim_TransferBorder;
        public AnimatingTileMap pAnim_MainVineReveal;
        public AnimatingTileMap pAnim_ColossalVineReveal;
        /// <summary>
        /// Read from the QueenOfTheWild2ScreenCoords text asset that InitAssetConfigs adds to the
        /// base bundle.
        /// </summary>
        public CoordLoader pCoords;
        /// <summary>
        /// Read from the AmazonQueenII96Percent text asset that InitAssetConfigs adds to the base
        /// bundle.
        /// </summary>
        public MathLoader pMathLoader;
        /// <summary>
        /// Each sample field is filled by GetPhantomSample with the same name that InitAssetConfigs
        /// registers in the sound bundle. Adding a sound therefore takes a field, an AddFileToLoad
        /// entry and an assignment, all using one name.
        /// </summary>
        public PhantomSample pSample_4_OF_6_OF_A_KIND;
        public PhantomSample pSample_6_OF_A_KIND;
        public PhantomSample pSample_BONUS_TRIG_FSPIN_PLACARD;
        public PhantomSample pSample_BONUS_TRIG1;
        public PhantomSample pSample_BONUS_TRIG2;
        public PhantomSample pSample_BonusEndPlaceholder;
        public PhantomSample pSample_BonusEndQueenOfTheWild;
        public PhantomSample pSample_BonusTransfer;
        public PhantomSample pSample_BonusTuneQueenOfTheWild;
        public PhantomSample pSample_FS_BONUS_TRIG;
        public PhantomSample pSample_HEATSHIELD_BLUE;
        public PhantomSample pSample_HEATSHIELD_END;
        public PhantomSample pSample_HEATSHIELD_GREEN;
        public PhantomSample pSample_HEATSHIELD_ORANGE;
        public PhantomSample pSample_HEATSHIELD_RED;
        public PhantomSample pSample_HEATSHIELD_YELLOW;
        public PhantomSample pSample_maxbet;
        public PhantomSample pSample_QueenOfTheWild2_Bangups_End;
        public PhantomSample pSample_QueenOfTheWild2_Bangups_Loop;
        public PhantomSample pSample_SUPER_SYMBOL_TRANSFER;
        public PhantomSample pSample_SUPERWILD;
        public PhantomSample pSample_VanHelsing_BonusOpen;
        public PhantomSample pSample_WILD;
        public PhantomSample pSample_WILD_SHORT;
        public PhantomSample pSample_WINLINE_SFX;

        /// <summary>
        /// Only hands the atlas to the base; the loading work lives in the two overrides below.
        /// </summary>
        public AmazonQueen2AssetMap(Atlas atlas)
            : base(atlas)
        {
        }

        /// <summary>
        /// Builds the list of bundles to load: the art and data bundle first, then the sound
        /// bundle, each with the exact asset names InitializeAssets later looks up.
        /// </summary>
        protected override void InitAssetConfigs()
        {
            // The base call comes first, so whatever it puts in assetConfigs precedes the two
            // bundles added at the end of this method.
            base.InitAssetConfigs();
            var baseGameConfig = new AssetConfig("AmazonQueen2.unity3d");
            AssetMapHelper.AddJsonFilesToAssetConfig(baseGameConfig, "Alpha", 2);
            // GetPhantomFont in InitializeAssets reads from an entry named Fonts1, which sits
            // under the Fonts prefix registered here.
            AssetMapHelper.AddJsonFilesToAssetConfig(baseGameConfig, "Fonts", 1);
            AssetMapHelper.AddJsonFilesToAssetConfig(baseGameConfig, "NonAlpha", 8);
            // Both text assets are looked up again by these exact strings in the last two lines of
            // InitializeAssets, so a rename has to be made in both places.
            baseGameConfig.AddFileToLoad(new AssetData("QueenOfTheWild2ScreenCoords", AssetType.Text));
            baseGameConfig.AddFileToLoad(new AssetData("AmazonQueenII96Percent", AssetType.Text));

            // Every audio entry passes the same string as both names, and each string matches one
            // GetPhantomSample call in InitializeAssets.
            var soundConfig = new AssetConfig("AmazonQueen2Sounds.unity3d");
            soundConfig.AddFileToLoad(new AssetData("4_OF_6_OF_A_KIND", "4_OF_6_OF_A_KIND", AssetType.Audio));
            soundConfig.AddFileToLoad(new AssetData("6_OF_A_KIND", "6_OF_A_KIND", AssetType.Audio));
            soundConfig.AddFileToLoad(new AssetData("BONUS_TRIG_FSPIN_PLACARD", "BONUS_TRIG_FSPIN_PLACARD", AssetType.Audio));
            soundConfig.AddFileToLoad(new AssetData("BONUS_TRIG1", "BONUS_TRIG1", AssetType.Audio));
            soundConfig.AddFileToLoad(new AssetData("BONUS_TRIG2", "BONUS_TRIG2", AssetType.Audio));
            soundConfig.AddFileToLoad(new AssetData("BonusEndPlaceholder", "BonusEndPlaceholder", AssetType.Audio));
            soundConfig.AddFileToLoad(new AssetData("BonusEndQueenOfTheWild", "BonusEndQueenOfTheWild", AssetType.Audio));
            soundConfig.AddFileToLoad(new AssetData("BonusTransfer", "BonusTransfer", AssetType.Audio));
            soundConfig.AddFileToLoad(new AssetData("BonusTuneQueenOfTheWild", "BonusTuneQueenOfTheWild", AssetType.Audio));
            soundConfig.AddFileToLoad(new AssetData("FS_BONUS_TRIG", "FS_BONUS_TRIG", AssetType.Audio));
            soundConfig.AddFileToLoad(new AssetData("HEATSHIELD_BLUE", "HEATSHIELD_BLUE", AssetType.Audio));
            soundConfig.AddFileToLoad(new AssetData("HEATSHIELD_END", "HEATSHIELD_END", AssetType.Audio));
            soundConfig.AddFileToLoad(new AssetData("HEATSHIELD_GREEN", "HEATSHIELD_GREEN", AssetType.Audio));
            soundConfig.AddFileToLoad(new AssetData("HEATSHIELD_ORANGE", "HEATSHIELD_ORANGE", AssetType.Audio));
            soundConfig.AddFileToLoad(new AssetData("HEATSHIELD_RED", "HEATSHIELD_RED", AssetType.Audio));
            soundConfig.AddFileToLoad(new AssetData("HEATSHIELD_YELLOW", "HEATSHIELD_YELLOW", AssetType.Audio));
            soundConfig.AddFileToLoad(new AssetData("maxbet", "maxbet", AssetType.Audio));
            soundConfig.AddFileToLoad(new AssetData("QueenOfTheWild2_Bangups_End", "QueenOfTheWild2_Bangups_End", AssetType.Audio));
            soundConfig.AddFileToLoad(new AssetData("QueenOfTheWild2_Bangups_Loop", "QueenOfTheWild2_Bangups_Loop", AssetType.Audio));
            soundConfig.AddFileToLoad(new AssetData("SUPER_SYMBOL_TRANSFER", "SUPER_SYMBOL_TRANSFER", AssetType.Audio));
            soundConfig.AddFileToLoad(new AssetData("SUPERWILD", "SUPERWILD", AssetType.Audio));
            soundConfig.AddFileToLoad(new AssetData("VanHelsing_BonusOpen", "VanHelsing_BonusOpen", AssetType.Audio));
            soundConfig.AddFileToLoad(new AssetData("WILD", "WILD", AssetType.Audio));
            soundConfig.AddFileToLoad(new AssetData("WILD_SHORT", "WILD_SHORT", AssetType.Audio));
            soundConfig.AddFileToLoad(new AssetData("WINLINE_SFX", "WINLINE_SFX", AssetType.Audio));
            // The art bundle is added before the sound bundle, keeping the order in which the two
            // configs were built.
            assetConfigs.Add(baseGameConfig);
            assetConfigs.Add(soundConfig);
        }

        /// <summary>
        /// Resolves the fields in a fixed order: base assets, textures and font, payglass pages,
        /// symbol tile maps, the two symbol animation tables and their overrides, effect
        /// animations, sounds, and finally the coordinate and math loaders.
        /// </summary>
        protected override void InitializeAssets()
        {
            // Base Assets
            base.InitializeAssets();
            pTexture_Reelplate = GetPhantomTextureFromJSON("ReelPlate");
            pTexture_ReelplateFS = GetPhantomTextureFromJSON("FSReelPlate");
            pTexture_FSInfotext = GetPhantomTextureFromJSON("FSInfoText");
            pTexture_CreditsWon = GetPhantomTextureFromJSON("CreditsWon");
            pTexture_Multiplier = GetPhantomTextureFromJSON("Multiplier");
            pTexture_TallyBackground = GetPhantomTextureFromJSON("TallyBackground");
            pFont_TallyFont = GetPhantomFont("Fonts1", "TallyFont_");
            // The single counter i is reused by both the page loop and the 70-entry symbol loop.
            int i = 0;
            var textureNames = AssetMapHelper.CreateStringArrayForAsset("Page", 6);
            pTextures_PayglassPages = new PhantomTexture[textureNames.Length];
            for (i = 0; i < textureNames.Length; i++ )
            {
                pTextures_PayglassPages[i] = GetPhantomTextureFromJSON(textureNames[i]);
            }
            // These single-frame tile maps replace entries 1, 4, 24 and 35 of both symbol tables
            // once the main fill loop has finished.
            var womanSymbolnames_A = new string[] { "WomanSymbol_A" };
            var womanSymbolnames_D = new string[] { "WomanSymbol_D" };
            var bigWomaneSym_A = GetPhantomTileMap(womanSymbolnames_A);
            var bigWomanSym_D = GetPhantomTileMap(womanSymbolnames_D);

            var smallWomanSymbolnames_A = new string[] { "SmallWomanSymbol_A" };
            var smallWomanSymbolnames_L = new string[] { "SmallWomanSymbol_L" };
            var smlWomanSym_A = GetPhantomTileMap(smallWomanSymbolnames_A);
            var smlWomanSym_L = GetPhantomTileMap(smallWomanSymbolnames_L);
            
            // Holds 23 names, one per table index 0 to 22. The two WildSymbol names at positions 1
            // and 4 are never shown, because those table entries are overwritten after the loop.
            // Positions 18 to 22 all use Vine_01.
            var baseGameSymbolFrames = new string[]
            {
                "WildSymbol", "WildSymbol", "WomanSymbol_B", "WomanSymbol_C", "WildSymbol", "GorillaSymbol_A", "GorillaSymbol_B",
                "GorillaSymbol_C", "GorillaSymbol_D", "TigerSymbol", "ParrotSymbol", "DurianSymbol", "FlowersSymbol", "AceSymbol", 
                "KingSymbol", "QueenSymbol", "JackSymbol", "BonusHit_01" , "Vine_01", "Vine_01", "Vine_01", "Vine_01", "Vine_01"
            };
            // Holds 47 names for table indexes 23 to 69, where index = 23 + position. So
            // SmallWomanSymbol_A at position 1 is index 24, and SmallWomanSymbol_L at position 12
            // is index 35. The 13 trailing SmallVineSymbol_01 names fill indexes 57 to 69.
            var baseGameSmallSymbolFrames = new string[]
            {
                "SmallWildSymbol", "SmallWomanSymbol_A", "SmallWomanSymbol_B", "SmallWomanSymbol_C", "SmallWomanSymbol_D", "SmallWomanSymbol_E", 
                "SmallWomanSymbol_F", "SmallWomanSymbol_G", "SmallWomanSymbol_H", "SmallWomanSymbol_I", "SmallWomanSymbol_J", "SmallWomanSymbol_K", 
                "SmallWomanSymbol_L", "SmallGorillaSymbol_A", "SmallGorillaSymbol_B", "SmallGorillaSymbol_C", "SmallGorillaSymbol_D", "SmallGorillaSymbol_E", 
                "SmallGorillaSymbol_F", "SmallGorillaSymbol_G", "SmallGorillaSymbol_H", "SmallGorillaSymbol_I", "SmallGorillaSymbol_J", "SmallGorillaSymbol_K", 
                "SmallGorillaSymbol_L", "SmallTigerSymbol", "SmallParrotSymbol", "SmallDurianSymbol", "SmallFlowersSymbol", "SmallAceSymbol", 
                "SmallKingSymbol", "SmallQueenSymbol", "SmallJackSymbol", "SmallBonusHitSymbol_01" , "SmallVineSymbol_01", "SmallVineSymbol_01" , "SmallVineSymbol_01" , "SmallVineSymbol_01", 
                "SmallVineSymbol_01" , "SmallVineSymbol_01", "SmallVineSymbol_01" , "SmallVineSymbol_01" , "SmallVineSymbol_01" , "SmallVineSymbol_01" , "SmallVineSymbol_01" , "SmallVineSymbol_01" , "SmallVineSymbol_01" 
            };
            // Uses the same 23-position layout as the base list, but positions 9 to 16 use FS art.
            // Positions 1 and 4 name WomanSymbol_A and WomanSymbol_D, and those entries are still
            // replaced after the loop.
            var fsGameSymbolFrames = new string[]
            {
                "WildSymbol", "WomanSymbol_A", "WomanSymbol_B", "WomanSymbol_C", "WomanSymbol_D", "GorillaSymbol_A", "GorillaSymbol_B",
                "GorillaSymbol_C", "GorillaSymbol_D", "FSTigerSymbol", "FSParrotSymbol", "FSDurianSymbol", "FSFlowersSymbol", "FSAceSymbol", "FSKingSymbol",
                "FSQueenSymbol", "FSJackSymbol", "BonusHit_01" , "Vine_01", "Vine_01", "Vine_01", "Vine_01", "Vine_01"
            };
            // Matches the base small list position for position, except that positions 25 to 32
            // (table indexes 48 to 55) use FS art.
            var fsGameSmallSymbolFrames = new string[]
            {
                "SmallWildSymbol", "SmallWomanSymbol_A", "SmallWomanSymbol_B", "SmallWomanSymbol_C", "SmallWomanSymbol_D", "SmallWomanSymbol_E", 
                "SmallWomanSymbol_F", "SmallWomanSymbol_G", "SmallWomanSymbol_H", "SmallWomanSymbol_I", "SmallWomanSymbol_J", "SmallWomanSymbol_K", 
                "SmallWomanSymbol_L", "SmallGorillaSymbol_A", "SmallGorillaSymbol_B", "SmallGorillaSymbol_C", "SmallGorillaSymbol_D", "SmallGorillaSymbol_E", 
                "SmallGorillaSymbol_F", "SmallGorillaSymbol_G", "SmallGorillaSymbol_H", "SmallGorillaSymbol_I", "SmallGorillaSymbol_J", "SmallGorillaSymbol_K", 
                "SmallGorillaSymbol_L", "FSSmallTigerSymbol", "FSSmallParrotSymbol", "FSSmallDurianSymbol", "FSSmallFlowersSymbol", "FSSmallAceSymbol", 
                "FSSmallKingSymbol", "FSSmallQueenSymbol", "FSSmallJackSymbol", "SmallBonusHitSymbol_01" , "SmallVineSymbol_01", "SmallVineSymbol_01" , "SmallVineSymbol_01" , "SmallVineSymbol_01",
                "SmallVineSymbol_01" , "SmallVineSymbol_01", "SmallVineSymbol_01" , "SmallVineSymbol_01" , "SmallVineSymbol_01" , "SmallVineSymbol_01" , "SmallVineSymbol_01" , "SmallVineSymbol_01" , "SmallVineSymbol_01" 
            };
            // Each prefix and count pair goes to AssetMapHelper, and the returned name arrays
            // become the tile maps for the bonus-hit, vine-reveal and transfer animations below.
            var colossalBaseSymbols = AssetMapHelper.CreateStringArrayForAsset("BonusHit_", 8);
            var colossalSmallBaseSymbols = AssetMapHelper.CreateStringArrayForAsset("SmallBonusHitSymbol_", 8);

            var colossalVineSymbols = AssetMapHelper.CreateStringArrayForAsset("Vine_", 11);
            var colossalSmallVineSymbols = AssetMapHelper.CreateStringArrayForAsset("SmallVineSymbol_", 11);
            // The order is deliberate: Infotext_5 comes first, so frame 0 of pTileMap_Infotext is
            // Infotext_5 rather than Infotext_1.
            var infoTextFrames = new string[]
            {
                "Infotext_5", "Infotext_1", "Infotext_2", "Infotext_3", "Infotext_4"
            };
            var transferImageFrames = AssetMapHelper.CreateStringArrayForAsset("WildTransfer_", 18);

            var baseGameSymbols = GetPhantomTileMap(baseGameSymbolFrames);
            var baseGameSmlSymbols = GetPhantomTileMap(baseGameSmallSymbolFrames);
            var fsGameSymbols = GetPhantomTileMap(fsGameSymbolFrames);
            var fsGameSmlSymbols = GetPhantomTileMap(fsGameSmallSymbolFrames);
            var bigBonusFrames = GetPhantomTileMap(colossalBaseSymbols);
            var smallBonusFrames = GetPhantomTileMap(colossalSmallBaseSymbols);
            var spTransitionFrames = GetPhantomTileMap(transferImageFrames);
            var bigColossalVineFrames = GetPhantomTileMap(colossalVineSymbols);
            var smallColossalVineFrames = GetPhantomTileMap(colossalSmallVineSymbols);
            pTileMap_Infotext = GetPhantomTileMap(infoTextFrames);
            // The count of 70 must equal 23 plus the length of the small lists. If either symbol
            // list changes length, this size and the loop bound must change with it.
            pAnims_BaseSymbols = new AnimatingTileMap[70];
            pAnims_FSSymbols = new AnimatingTileMap[70];
            for (i = 0; i < 70; i++)
            {
                // Worked example: i = 5 gives animIx 5 in the big map, which is GorillaSymbol_A. i
                // = 30 gives animIx 7 in the small map, which is SmallWomanSymbol_G in both the
                // base and free-spin lists.
                int animIx = i < 23 ? i : i - 23;
                PhantomTileMap source = i < 23 ? baseGameSymbols : baseGameSmlSymbols;
                // The same index goes in all three frame arguments. By contrast, the bonus-hit and
                // vine animations below pass a range from 0 to their last frame.
                pAnims_BaseSymbols[i] = new AnimatingTileMap(source, source, animIx, animIx, animIx);

                source = i < 23 ? fsGameSymbols : fsGameSmlSymbols;
                pAnims_FSSymbols[i] = new AnimatingTileMap(source, source, animIx, animIx, animIx);
            }

            //Bonus Hit Anim
            pAnim_BonusHit = new AnimatingTileMap(bigBonusFrames, bigBonusFrames, 0, 0, bigBonusFrames.GetNumFrames() - 1, 12f);

            // Colossal Bonus Hit Anim 
            pAnim_ColossalBonusHit = new AnimatingTileMap(smallBonusFrames, smallBonusFrames, 0, 0, smallBonusFrames.GetNumFrames() - 1, 12f);

            // These overrides must come after the loop, which would otherwise overwrite them. In
            // the base table they replace the WildSymbol placeholders at indexes 1 and 4.
            pAnims_BaseSymbols[1] = new AnimatingTileMap(bigWomaneSym_A, bigWomaneSym_A, 0, 0, 0);
            pAnims_BaseSymbols[4] = new AnimatingTileMap(bigWomanSym_D, bigWomanSym_D, 0, 0, 0);
            pAnims_BaseSymbols[24] = new AnimatingTileMap(smlWomanSym_A, smlWomanSym_A, 0, 0, 0);
            pAnims_BaseSymbols[35] = new AnimatingTileMap(smlWomanSym_L, smlWomanSym_L, 0, 0, 0);

            // Free spins reuse the same four tile maps as sources, but each table gets its own new
            // AnimatingTileMap objects.
            pAnims_FSSymbols[1] = new AnimatingTileMap(bigWomaneSym_A, bigWomaneSym_A, 0, 0, 0);
            pAnims_FSSymbols[4] = new AnimatingTileMap(bigWomanSym_D, bigWomanSym_D, 0, 0, 0);
            pAnims_FSSymbols[24] = new AnimatingTileMap(smlWomanSym_A, smlWomanSym_A, 0, 0, 0);
            pAnims_FSSymbols[35] = new AnimatingTileMap(smlWomanSym_L, smlWomanSym_L, 0, 0, 0);

            // The last frame index comes from the length of the name array rather than from a
            // literal.
            pAnim_TransferBorder = new AnimatingTileMap(spTransitionFrames, spTransitionFrames, 0, 0, transferImageFrames.Length - 1);
            // The literal 10 is one less than the 11 passed when the two vine name arrays were
            // built. Unlike the transfer border, it will not follow a change to that count, so
            // update both together.
            pAnim_MainVineReveal = new AnimatingTileMap(bigColossalVineFrames, bigColossalVineFrames, 0, 0, 10);
            pAnim_ColossalVineReveal = new AnimatingTileMap(smallColossalVineFrames, smallColossalVineFrames, 0, 0, 10);

            // Sounds
            pSample_4_OF_6_OF_A_KIND = GetPhantomSample("4_OF_6_OF_A_KIND");
            // Each name here must match an AddFileToLoad entry in the sound bundle, or the sample
            // is looked up under a name that was never registered.
            pSample_6_OF_A_KIND = GetPhantomSample("6_OF_A_KIND");
            pSample_BONUS_TRIG_FSPIN_PLACARD = GetPhantomSample("BONUS_TRIG_FSPIN_PLACARD");
            pSample_BONUS_TRIG1 = GetPhantomSample("BONUS_TRIG1");
            pSample_BONUS_TRIG2 = GetPhantomSample("BONUS_TRIG2");
            pSample_BonusEndPlaceholder = GetPhantomSample("BonusEndPlaceholder");
            pSample_BonusEndQueenOfTheWild = GetPhantomSample("BonusEndQueenOfTheWild");
            pSample_BonusTransfer = GetPhantomSample("BonusTransfer");
            pSample_BonusTuneQueenOfTheWild = GetPhantomSample("BonusTuneQueenOfTheWild");
            pSample_FS_BONUS_TRIG = GetPhantomSample("FS_BONUS_TRIG");
            pSample_HEATSHIELD_BLUE = GetPhantomSample("HEATSHIELD_BLUE");
            pSample_HEATSHIELD_END = GetPhantomSample("HEATSHIELD_END");
            pSample_HEATSHIELD_GREEN = GetPhantomSample("HEATSHIELD_GREEN");
            pSample_HEATSHIELD_ORANGE = GetPhantomSample("HEATSHIELD_ORANGE");
            pSample_HEATSHIELD_RED = GetPhantomSample("HEATSHIELD_RED");
            pSample_HEATSHIELD_YELLOW = GetPhantomSample("HEATSHIELD_YELLOW");
            pSample_maxbet = GetPhantomSample("maxbet");
            pSample_QueenOfTheWild2_Bangups_End = GetPhantomSample("QueenOfTheWild2_Bangups_End");
            pSample_QueenOfTheWild2_Bangups_Loop = GetPhantomSample("QueenOfTheWild2_Bangups_Loop");
            pSample_SUPER_SYMBOL_TRANSFER = GetPhantomSample("SUPER_SYMBOL_TRANSFER");
            pSample_SUPERWILD = GetPhantomSample("SUPERWILD");
            pSample_VanHelsing_BonusOpen = GetPhantomSample("VanHelsing_BonusOpen");
            pSample_WILD = GetPhantomSample("WILD");
            pSample_WILD_SHORT = GetPhantomSample("WILD_SHORT");
            pSample_WINLINE_SFX = GetPhantomSample("WINLINE_SFX");

            // Both loaders read the two text assets registered in the base bundle, and they are
            // created after all textures and samples.
            pCoords = GetCoordLoader("QueenOfTheWild2ScreenCoords");
            pMathLoader = GetMathLoader("AmazonQueenII96Percent", false, false);
        }
    }
}
