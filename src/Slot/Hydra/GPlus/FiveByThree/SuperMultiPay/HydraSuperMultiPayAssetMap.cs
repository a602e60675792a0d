
/*
 * Declares the files one asset bundle has to supply for this game, then resolves them by name into
 * public fields that other code reads: menu-button states, frames and panels, tile-map animations,
 * a count-up font, audio samples and a screen-coordinate loader. InitAssetConfigs registers each
 * name, and InitializeAssets looks each one up again by the same string, so renaming an entry
 * means changing both methods. Both methods call their base version first, so the shared set-up
 * runs before the game-specific part. HydraSuperMultiPaySlotCelebrations reads its big-win
 * rectangles from the coordinate loader built here.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.SuperMultiPay
{
    public class HydraSuperMultiPayAssetMap : AssetMap
    {
        //
        // Accessible textures
        //
        public PhantomTexture[] pTextures_Menu = new PhantomTexture[4];     // 0: hot; 1: mouse over; 2: pressed; 3: unavailable
        public PhantomTexture pTexture_Dash;
        public PhantomTexture pTexture_FSRemaining;
        public PhantomTexture pTexture_LargeReelFrame;
        public PhantomTexture pTexture_SmallReelFrame;
        public PhantomTexture pTexture_CreditsWon;
        public PhantomTexture pTexture_SmallReelGlow;
    
        //
        // Accessible animations
        //
        public PhantomTileMap pTileMap_BonusAwarded;
        public PhantomTileMap pTileMap_FreeSpinsAwarded;
        public PhantomTileMap pTileMap_SymbolAnticipation;
        public PhantomTileMap pTileMap_Transfer1High;
        public PhantomTileMap pTileMap_Transfer2High;
        public PhantomTileMap pTileMap_Transfer3High;
    
        //
        // Accessible animated textures
        //
        public AnimatingTileMap pAnim_SymbolAnticipation;
    
        //
        // Accessible fonts
        //
        public PhantomFont pFont_Rollup;
    
        //
        // Accessible samples
        //
        public PhantomSample[] pSample_grp2_norvatix = new PhantomSample[9];
        /// <summary>
        /// Nine slots in each array; index 0 holds clip 1 and index 8 holds clip 9, for grp2 above
        /// and grp3 here, filled by InitializeAssets.
        /// </summary>
        public PhantomSample[] pSample_grp3_norvatix = new PhantomSample[9];
        /// <summary>
        /// Each single sample starts as a newly constructed PhantomSample and is then replaced by
        /// whatever GetPhantomSample returns in InitializeAssets.
        /// </summary>
        public PhantomSample pSample_REELSTOP_GRP_REELS = new PhantomSample();
        public PhantomSample pSample_SUPER_SYMBOL_TRANSFER = new PhantomSample();
        public PhantomSample pSample_SUPERWILD = new PhantomSample();
    
        //
        // CoordLoader for SuperMultiPay
        //
        public CoordLoader cl_SuperMultiPay;

        public HydraSuperMultiPayAssetMap( Atlas atlas )
            : base( atlas )
        {
        }

        /// <summary>
        /// Adds one AssetConfig for HydraSuperMultiPay.unity3d on top of whatever the base
        /// registered; each AddFileToLoad entry names something InitializeAssets later asks for.
        /// </summary>
        protected override void InitAssetConfigs()
        {
            base.InitAssetConfigs();

            AssetConfig ac = new AssetConfig("HydraSuperMultiPay.unity3d");
            
            // Three JSON atlases plus Font1, which is the name later handed to GetPhantomFont
            // together with the RollupFont_ prefix.
            ac.AddFileToLoad(new JsonAssetData("AlphaAssets1"));
            ac.AddFileToLoad(new JsonAssetData("AlphaAssets2"));
            ac.AddFileToLoad(new JsonAssetData("AlphaAssets3"));
            ac.AddFileToLoad(new JsonAssetData("Font1"));

            // The SND_-prefixed first argument is the exact key InitializeAssets passes to
            // GetPhantomSample, so the numbered clips line up with array slots 0 to 8; for
            // example, SND_grp2_norvatix4 lands in pSample_grp2_norvatix[3].
            ac.AddFileToLoad(new AssetData("SND_grp2_norvatix1", "grp2_norvatix1", AssetType.Audio) );
            ac.AddFileToLoad(new AssetData("SND_grp2_norvatix2", "grp2_norvatix2", AssetType.Audio) );
            ac.AddFileToLoad(new AssetData("SND_grp2_norvatix3", "grp2_norvatix3", AssetType.Audio) );
            ac.AddFileToLoad(new AssetData("SND_grp2_norvatix4", "grp2_norvatix4", AssetType.Audio) );
            ac.AddFileToLoad(new AssetData("SND_grp2_norvatix5", "grp2_norvatix5", AssetType.Audio) );
            ac.AddFileToLoad(new AssetData("SND_grp2_norvatix6", "grp2_norvatix6", AssetType.Audio) );
            ac.AddFileToLoad(new AssetData("SND_grp2_norvatix7", "grp2_norvatix7", AssetType.Audio) );
            ac.AddFileToLoad(new AssetData("SND_grp2_norvatix8", "grp2_norvatix8", AssetType.Audio) );
            ac.AddFileToLoad(new AssetData("SND_grp2_norvatix9", "grp2_norvatix9", AssetType.Audio) );
            ac.AddFileToLoad(new AssetData("SND_grp3_norvatix1", "grp3_norvatix1", AssetType.Audio) );
            ac.AddFileToLoad(new AssetData("SND_grp3_norvatix2", "grp3_norvatix2", AssetType.Audio) );
            ac.AddFileToLoad(new AssetData("SND_grp3_norvatix3", "grp3_norvatix3", AssetType.Audio) );
            ac.AddFileToLoad(new AssetData("SND_grp3_norvatix4", "grp3_norvatix4", AssetType.Audio) );
            ac.AddFileToLoad(new AssetData("SND_grp3_norvatix5", "grp3_norvatix5", AssetType.Audio) );
            ac.AddFileToLoad(new AssetData("SND_grp3_norvatix6", "grp3_norvatix6", AssetType.Audio) );
            ac.AddFileToLoad(new AssetData("SND_grp3_norvatix7", "grp3_norvatix7", AssetType.Audio) );
            ac.AddFileToLoad(new AssetData("SND_grp3_norvatix8", "grp3_norvatix8", AssetType.Audio) );
            ac.AddFileToLoad(new AssetData("SND_grp3_norvatix9", "grp3_norvatix9", AssetType.Audio) );
            ac.AddFileToLoad(new AssetData("SND_REELSTOP_GRP_REELS", "REELSTOP_GRP_REELS", AssetType.Audio) );
            ac.AddFileToLoad(new AssetData("SND_SUPER_SYMBOL_TRANSFER", "SUPER_SYMBOL_TRANSFER", AssetType.Audio) );
            ac.AddFileToLoad(new AssetData("SND_SUPERWILD", "SUPERWILD", AssetType.Audio) );            

            // Loaded as plain text; the same name is passed to GetCoordLoader to build
            // cl_SuperMultiPay.
            ac.AddFileToLoad(new AssetData("SuperMultiPayUnity_ScreenCoords", AssetType.Text));

            // Only configs added to assetConfigs are kept, so without this line everything built
            // above is discarded when the method returns.
            assetConfigs.Add(ac);
            
            return;
        }

        /// <summary>
        /// Turns the registered names into usable objects, grouped by kind. Order matters in one
        /// place: pAnim_SymbolAnticipation is built from pTileMap_SymbolAnticipation, so that tile
        /// map has to be fetched first.
        /// </summary>
        protected override void InitializeAssets()
        {
            base.InitializeAssets();
            
            // Grab the textures
            pTextures_Menu[0] = GetPhantomTextureFromJSON("MenuButton");
            // The mouse-over slot is null unless HydraReelSlotGame.CONFIG_UsingMouseOvers is set,
            // so code reading pTextures_Menu[1] can get null; the pressed slot below uses the same
            // MenuMO texture either way.
            pTextures_Menu[1] = HydraReelSlotGame.CONFIG_UsingMouseOvers ? GetPhantomTextureFromJSON("MenuMO") : null;
            pTextures_Menu[2] = GetPhantomTextureFromJSON("MenuMO");
            pTextures_Menu[3] = GetPhantomTextureFromJSON("MenuGrey");
            pTexture_Dash = GetPhantomTextureFromJSON("Dash");
            pTexture_FSRemaining = GetPhantomTextureFromJSON("FSRemaining");
            pTexture_LargeReelFrame = GetPhantomTextureFromJSON("LargeReelFrame");
            pTexture_SmallReelFrame = GetPhantomTextureFromJSON("SmallReelFrame");
            pTexture_CreditsWon = GetPhantomTextureFromJSON("CreditsWon");
            pTexture_SmallReelGlow = GetPhantomTextureFromJSON("SmallReelGlow");

            // Get the animations
            pTileMap_BonusAwarded = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("BonusAwarded_", 4));
            // Each tile map is built from the name array that
            // AssetMapHelper.CreateStringArrayForAsset makes from a prefix and a count. The counts
            // differ per animation: 4 for the two award maps, 7 for anticipation and 17 for each
            // transfer map.
            pTileMap_FreeSpinsAwarded = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("FreeSpinsAwarded_", 4));
            // This map is used again right after the tile maps, where the animating version ends
            // at GetNumFrames() - 1, its last frame index, with a rate argument of 16.0f. A null
            // result here would make that GetNumFrames call throw.
            pTileMap_SymbolAnticipation = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("SymbolAnticipation_", 7));
            pTileMap_Transfer1High = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("Transfer1High_", 17));
            pTileMap_Transfer2High = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("Transfer2High_", 17));
            pTileMap_Transfer3High = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("Transfer3High_", 17));

            // Do the animated ones
            pAnim_SymbolAnticipation = new AnimatingTileMap(pTileMap_SymbolAnticipation, pTileMap_SymbolAnticipation, 0, 0, pTileMap_SymbolAnticipation.GetNumFrames() - 1, 16.0f);

            // Get the fonts
            pFont_Rollup = GetPhantomFont("Font1", "RollupFont_");

            // Samples
            pSample_grp2_norvatix[0] = GetPhantomSample("SND_grp2_norvatix1", true);
            pSample_grp2_norvatix[1] = GetPhantomSample("SND_grp2_norvatix2", true);
            pSample_grp2_norvatix[2] = GetPhantomSample("SND_grp2_norvatix3", true);
            pSample_grp2_norvatix[3] = GetPhantomSample("SND_grp2_norvatix4", true);
            pSample_grp2_norvatix[4] = GetPhantomSample("SND_grp2_norvatix5", true);
            pSample_grp2_norvatix[5] = GetPhantomSample("SND_grp2_norvatix6", true);
            pSample_grp2_norvatix[6] = GetPhantomSample("SND_grp2_norvatix7", true);
            pSample_grp2_norvatix[7] = GetPhantomSample("SND_grp2_norvatix8", true);
            pSample_grp2_norvatix[8] = GetPhantomSample("SND_grp2_norvatix9", true);
            pSample_grp3_norvatix[0] = GetPhantomSample("SND_grp3_norvatix1", true);
            pSample_grp3_norvatix[1] = GetPhantomSample("SND_grp3_norvatix2", true);
            pSample_grp3_norvatix[2] = GetPhantomSample("SND_grp3_norvatix3", true);
            pSample_grp3_norvatix[3] = GetPhantomSample("SND_grp3_norvatix4", true);
            pSample_grp3_norvatix[4] = GetPhantomSample("SND_grp3_norvatix5", true);
            pSample_grp3_norvatix[5] = GetPhantomSample("SND_grp3_norvatix6", true);
            pSample_grp3_norvatix[6] = GetPhantomSample("SND_grp3_norvatix7", true);
            pSample_grp3_norvatix[7] = GetPhantomSample("SND_grp3_norvatix8", true);
            pSample_grp3_norvatix[8] = GetPhantomSample("SND_grp3_norvatix9", true);
            pSample_REELSTOP_GRP_REELS = GetPhantomSample("SND_REELSTOP_GRP_REELS", true);
            pSample_SUPER_SYMBOL_TRANSFER = GetPhantomSample("SND_SUPER_SYMBOL_TRANSFER", true);
            pSample_SUPERWILD = GetPhantomSample("SND_SUPERWILD", true);

            // Do the coords
            cl_SuperMultiPay = GetCoordLoader("SuperMultiPayUnity_ScreenCoords");

            return;
        }
    }
}
