/*
 * Describes and then fetches the assets for one slot game. InitAssetConfigs adds one bundle config
 * listing JSON atlas files, two text files and nine audio clips. InitializeAssets fills the public
 * fields from names: help-page and reel-plate textures, animated tile maps, per-symbol animation
 * tables for base and free-spin play, samples, and the coordinate and math loaders. Both overrides
 * call their base version before doing their own work. The text and audio keys used in
 * InitializeAssets are the same strings passed to AssetData in InitAssetConfigs.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.AlexanderTheGreat
{
    /// <summary>
    /// Holds only public fields for other code to read once InitializeAssets has assigned them;
    /// none of them is set in the constructor.
    /// </summary>
    public class AlexanderTheGreatAssetMap : AssetMap
    {
        public PhantomTexture pTexture_Reelplate;
        /// <summary>
        /// Sized to five in InitializeAssets, one texture per help page.
        /// </summary>
        public PhantomTexture[] pTextures_HelpPages;

        /// <summary>
        /// Indexed by (int)E_SYMBOL and sized NUM_SYMBOLS, so any symbol not assigned in
        /// InitializeAssets keeps a null entry.
        /// </summary>
        public AnimatingTileMap[] pAnims_BaseSymbols;
        public AnimatingTileMap[] pAnims_FSSymbols;

        /// <summary>
        /// Each of these is built from a list of frame names and then reused as the animation
        /// source for one or more symbols.
        /// </summary>
        public PhantomTileMap pTileMap_BonusSymbol;
        public PhantomTileMap pTileMap_BonusSymbolLand;
        public PhantomTileMap pTileMap_WildSymbol;
        public PhantomTileMap pTileMap_2XWildSymbol;
        public PhantomTileMap pTileMap_3XWildSymbol;
        public PhantomTileMap pTileMap_5XWildSymbol;
        public PhantomTileMap pTileMap_SpewingWildsSymbol;

        public PhantomTileMap pTileMap_RadiatingWildFeature;
        public PhantomTileMap pTileMap_TransferEffect;

        /// <summary>
        /// Both loaders are fetched by the same names as the two text assets added in
        /// InitAssetConfigs.
        /// </summary>
        public CoordLoader coordLoader_AlexanderTheGreat;
        public MathLoader mathLoader_AlexanderTheGreat;

        /// <summary>
        /// Nine of these fields are assigned in InitializeAssets, each from the audio key of the
        /// same name added in InitAssetConfigs.
        /// </summary>
        public PhantomSample pSample_AlexanderIntro;
        public PhantomSample pSample_BonusMusic_Intro;
        public PhantomSample pSample_BonusMusic_Loop;
        public PhantomSample pSample_CymbalRoll;
        public PhantomSample pSample_Elephant1;
        public PhantomSample pSample_Elephant2;
        public PhantomSample pSample_MysteryPrize;
        public PhantomSample pSample_SphereLanding;
        public PhantomSample pSample_TallyScreenBonusAmount;
        public PhantomSample pSample_WildReelsShrink;
        public PhantomSample pSample_WildTrigger;

        /// <summary>
        /// Passes the atlas straight to AssetMap; all loading happens in the two overrides below.
        /// </summary>
        public AlexanderTheGreatAssetMap(Atlas atlas)
            : base(atlas)
        {
            // No Code Here
        }

        /// <summary>
        /// Adds to the inherited assetConfigs list instead of replacing it, so base configs come
        /// first and this game's bundle is appended after them.
        /// </summary>
        protected override void InitAssetConfigs()
        {
            base.InitAssetConfigs();

            #region Unity File Load
            // Every file queued below is registered on this single config, which is bound to one
            // bundle name.
            AssetConfig assetConfigs_Unity = new AssetConfig("AlexanderTheGreat.unity3d");

            // Images: AlexanderTheGreat

            //Unity Load: the texture atlas for each page of the help screen.
            AssetMapHelper.AddJsonFilesToAssetConfig(assetConfigs_Unity, "Alpha", 7 );
            // Both atlas families are added with the same count of 7 through the shared helper.
            AssetMapHelper.AddJsonFilesToAssetConfig(assetConfigs_Unity, "NonAlpha", 7 );

            // Loading the AlexanderTheGreatUNITYScreenCoords text file because it holds all the coordinates of the symbols found during the Bonus Feature and during the Free Spins.
            assetConfigs_Unity.AddFileToLoad(new AssetData("AlexanderTheGreatUNITYScreenCoords", AssetType.Text)); 

            // Math: AlexanderTheGreat
            assetConfigs_Unity.AddFileToLoad(new AssetData("AlexanderTheGreat96", AssetType.Text));

            // Sounds: AlexanderTheGreat
            assetConfigs_Unity.AddFileToLoad(new AssetData("SND_ALEXANDER_INTRO", "Alexander_Intro", AssetType.Audio));              
            // In each AssetData the first string is the key that InitializeAssets later passes to
            // GetPhantomSample, and the second is a separate asset name.
            assetConfigs_Unity.AddFileToLoad(new AssetData("SND_BONUSMUSIC_INTRO", "BONUSMUSIC_INTRO", AssetType.Audio));
            assetConfigs_Unity.AddFileToLoad(new AssetData("SND_BONUSMUSIC_LOOP", "BONUSMUSIC_LOOP", AssetType.Audio));
            assetConfigs_Unity.AddFileToLoad(new AssetData("SND_ELEPHANT1", "ELEPHANT1", AssetType.Audio));
            assetConfigs_Unity.AddFileToLoad(new AssetData("SND_ELEPHANT2", "ELEPHANT2", AssetType.Audio));
            assetConfigs_Unity.AddFileToLoad(new AssetData("SND_SPHERE_LANDING", "SPHERE_LANDING", AssetType.Audio));
            assetConfigs_Unity.AddFileToLoad(new AssetData("SND_TALLY_SCREEN_BONUS_AMOUNT", "TALLY_SCREEN_BONUS_AMOUNT", AssetType.Audio));
            assetConfigs_Unity.AddFileToLoad(new AssetData("SND_WILD_REELS_SHRINK", "WILD_REELS_SHRINK", AssetType.Audio));
            assetConfigs_Unity.AddFileToLoad(new AssetData("SND_WILD_TRIGGER", "WILD_TRIGGER", AssetType.Audio));               

            // The config is only added to the list after all files are queued, so the list never
            // holds a partly filled config.
            assetConfigs.Add(assetConfigs_Unity);
            #endregion                
        }

        /// <summary>
        /// Base assets are set up first, then textures, tile maps, symbol animations, samples and
        /// loaders, in that order.
        /// </summary>
        protected override void InitializeAssets()
        {
            base.InitializeAssets();

            // Both arrays must exist before the symbol tables below index into them by enum value.
            pAnims_BaseSymbols = new AnimatingTileMap[(int)E_SYMBOL.NUM_SYMBOLS];
            pAnims_FSSymbols = new AnimatingTileMap[(int)E_SYMBOL.NUM_SYMBOLS];

            #region AlexanderTheGreat Mech: Texture
            // The loop bound and this size must stay equal, or the loop runs past the array end.
            pTextures_HelpPages = new PhantomTexture[5];

            // Load the textures for the help screen. It goes from 0 to 4.
            for(int i = 0; i < 5; i++)
            {
                // The texture name is built by the helper from the prefix and the page index i,
                // which runs from 0 to 4.
                pTextures_HelpPages[i] = GetPhantomTextureFromJSON(AssetMapHelper.CreateAssetString("Page0", i));
            }//===
            
            // Looked up by a fixed name in the loaded JSON atlas data.
            pTexture_Reelplate = GetPhantomTextureFromJSON( "ReelPlate" );
            #endregion
            
            #region AlexanderTheGreat Mech: Tile Map
            #region Unity Raw Sprite Sheet
            // These names are passed as a whole to GetPhantomTileMap to build a single tile map of
            // still symbol images; the free-spin list below holds the same ten names.
            string[] rawSpriteKeys_Base =
            {
                "CoinsSymbol",
                "DiamondSymbol",
                "HeartSymbol",
                "ClubSymbol",
                "Spadesymbol",
                "ShipSymbol",
                "TowerSymbol",
                "WeaponsSymbol",
                "WomanSymbol",
                "NecklaceSymbol"
            };

            // Kept as its own array so the free-spin still images get a tile map of their own,
            // built from the same names as the base list.
            string[] rawSpriteKeys_FS =
            {
                "CoinsSymbol",
                "DiamondSymbol",
                "HeartSymbol",
                "ClubSymbol",
                "Spadesymbol",
                "ShipSymbol",
                "TowerSymbol",
                "WeaponsSymbol",
                "WomanSymbol",
                "NecklaceSymbol"
            };
            #endregion

            // Unity tilemaps
            pTileMap_BonusSymbol                  = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("BonusSymbolAnim_", 35));

            // The number given to the helper is how many frame names it makes from the prefix;
            // each of these tile maps must be built before the symbol tables call GetNumFrames on
            // it.
            pTileMap_BonusSymbolLand          	 = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("BonusSymbolLandAnim_", 8));

            pTileMap_SpewingWildsSymbol         = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("SpewingWildAnimSymbol_", 30));

            pTileMap_WildSymbol                   = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("WildSymbolAnim_", 24));

            pTileMap_2XWildSymbol               = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("WildSymbol2xAnim_", 16));

            pTileMap_3XWildSymbol               = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("WildSymbol3xAnim_", 16));

            pTileMap_5XWildSymbol               = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("WildSymbol5xAnim_", 16));

            pTileMap_RadiatingWildFeature       = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("RadiatingWildFeature_", 11));

            pTileMap_TransferEffect       = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("TransferEffectAnim_", 32));

            // Load the symbols for the Reel Strip
            PhantomTileMap pPhantomTileMap_RawSpriteTileMap_Base = GetPhantomTileMap(rawSpriteKeys_Base);

            // Base Symbols Anim Atlas
            pAnims_BaseSymbols[(int)E_SYMBOL.SPEWING_WILDS] = new AnimatingTileMap(this.pTileMap_SpewingWildsSymbol, this.pTileMap_SpewingWildsSymbol, 0, 0, pTileMap_SpewingWildsSymbol.GetNumFrames() - 1, 16.0f);
            // Still symbols pass the raw sheet, no second map, a varying third argument from 0 to
            // 9, and 0 as the last frame, so they show a single frame.
            pAnims_BaseSymbols[(int)E_SYMBOL.COINS] = new AnimatingTileMap(pPhantomTileMap_RawSpriteTileMap_Base, null, 0, 0, 0, 16.0f);
            pAnims_BaseSymbols[(int)E_SYMBOL.NECKLACE] = new AnimatingTileMap(pPhantomTileMap_RawSpriteTileMap_Base, null, 1, 0, 0, 16.0f);
            pAnims_BaseSymbols[(int) E_SYMBOL.DIAMOND ] = new AnimatingTileMap( pPhantomTileMap_RawSpriteTileMap_Base, null, 2, 0, 0, 16.0f );
            pAnims_BaseSymbols[(int) E_SYMBOL.WOMAN ] = new AnimatingTileMap( pPhantomTileMap_RawSpriteTileMap_Base, null, 3, 0, 0, 16.0f );
            pAnims_BaseSymbols[(int) E_SYMBOL.WEAPONS] = new AnimatingTileMap( pPhantomTileMap_RawSpriteTileMap_Base, null, 4, 0, 0, 16.0f );
            pAnims_BaseSymbols[(int) E_SYMBOL.CLUB ] = new AnimatingTileMap( pPhantomTileMap_RawSpriteTileMap_Base, null, 5, 0, 0, 16.0f );
            pAnims_BaseSymbols[(int) E_SYMBOL.HEART ] = new AnimatingTileMap( pPhantomTileMap_RawSpriteTileMap_Base, null, 6, 0, 0, 16.0f );
            pAnims_BaseSymbols[(int) E_SYMBOL.TOWER ] = new AnimatingTileMap( pPhantomTileMap_RawSpriteTileMap_Base, null, 7, 0, 0, 16.0f );
            // Animated wilds pass the same tile map twice and end at GetNumFrames() - 1, so every
            // frame of that map is used; for a 16-frame map the last index is 15.
            pAnims_BaseSymbols[(int) E_SYMBOL.WILD_X1 ] = new AnimatingTileMap( pTileMap_WildSymbol, pTileMap_WildSymbol, 0, 0, pTileMap_WildSymbol.GetNumFrames() - 1, 16.0f );
            pAnims_BaseSymbols[(int) E_SYMBOL.WILD_X2 ] = new AnimatingTileMap( pTileMap_2XWildSymbol, pTileMap_2XWildSymbol, 0, 0, pTileMap_2XWildSymbol.GetNumFrames() - 1, 16.0f );
            pAnims_BaseSymbols[(int) E_SYMBOL.WILD_X3 ] = new AnimatingTileMap( pTileMap_3XWildSymbol, pTileMap_3XWildSymbol, 0, 0, pTileMap_3XWildSymbol.GetNumFrames() - 1, 16.0f );
            pAnims_BaseSymbols[(int) E_SYMBOL.WILD_X5 ] = new AnimatingTileMap( pTileMap_5XWildSymbol, pTileMap_5XWildSymbol, 0, 0, pTileMap_5XWildSymbol.GetNumFrames() - 1, 16.0f );
            pAnims_BaseSymbols[(int) E_SYMBOL.SHIP ] = new AnimatingTileMap( pPhantomTileMap_RawSpriteTileMap_Base, null, 8, 0, 0, 16.0f );
            pAnims_BaseSymbols[(int) E_SYMBOL.BONUS ] = new AnimatingTileMap( pTileMap_BonusSymbol, pTileMap_BonusSymbol, 0, 0, pTileMap_BonusSymbol.GetNumFrames() - 1, 16.0f );
            // Every entry in both tables is given the same value of 16.0f as its last argument.
            pAnims_BaseSymbols[(int) E_SYMBOL.MYSTERY ] = new AnimatingTileMap( pPhantomTileMap_RawSpriteTileMap_Base, null, 9, 0, 0, 16.0f );

            // Built from the free-spin key list, so free-spin still symbols use a separate tile
            // map object from base play.
            PhantomTileMap pPhantomTileMap_RawSpriteTileMap_FS = GetPhantomTileMap(rawSpriteKeys_FS);

            // Free Spin Symbols Anim Atlas
            pAnims_FSSymbols[(int) E_SYMBOL.SPEWING_WILDS ] = new AnimatingTileMap( this.pTileMap_SpewingWildsSymbol, this.pTileMap_SpewingWildsSymbol, 0, 0, pTileMap_SpewingWildsSymbol.GetNumFrames() - 1, 16.0f );
            // The free-spin table repeats the base table entry for entry, except that still
            // symbols use the free-spin sheet; animated symbols share the same tile maps as base
            // play.
            pAnims_FSSymbols[(int) E_SYMBOL.COINS ] = new AnimatingTileMap( pPhantomTileMap_RawSpriteTileMap_FS, null, 0, 0, 0, 16.0f );
            pAnims_FSSymbols[(int) E_SYMBOL.NECKLACE ] = new AnimatingTileMap( pPhantomTileMap_RawSpriteTileMap_FS, null, 1, 0, 0, 16.0f );
            pAnims_FSSymbols[(int) E_SYMBOL.DIAMOND ] = new AnimatingTileMap( pPhantomTileMap_RawSpriteTileMap_FS, null, 2, 0, 0, 16.0f );
            pAnims_FSSymbols[(int) E_SYMBOL.WOMAN] = new AnimatingTileMap( pPhantomTileMap_RawSpriteTileMap_FS, null, 3, 0, 0, 16.0f );
            pAnims_FSSymbols[(int) E_SYMBOL.WEAPONS ] = new AnimatingTileMap( pPhantomTileMap_RawSpriteTileMap_FS, null, 4, 0, 0, 16.0f );
            pAnims_FSSymbols[(int) E_SYMBOL.CLUB ] = new AnimatingTileMap( pPhantomTileMap_RawSpriteTileMap_FS, null, 5, 0, 0, 16.0f );
            pAnims_FSSymbols[(int) E_SYMBOL.HEART ] = new AnimatingTileMap( pPhantomTileMap_RawSpriteTileMap_FS, null, 6, 0, 0, 16.0f );
            pAnims_FSSymbols[(int) E_SYMBOL.TOWER ] = new AnimatingTileMap( pPhantomTileMap_RawSpriteTileMap_FS, null, 7, 0, 0, 16.0f );
            // Wilds, spewing wilds and the bonus symbol reuse the animated tile maps already built
            // above, so these must stay assigned first.
            pAnims_FSSymbols[(int) E_SYMBOL.WILD_X1 ] = new AnimatingTileMap( pTileMap_WildSymbol, pTileMap_WildSymbol, 0, 0, pTileMap_WildSymbol.GetNumFrames() - 1, 16.0f );
            pAnims_FSSymbols[(int) E_SYMBOL.WILD_X2 ] = new AnimatingTileMap( pTileMap_2XWildSymbol, pTileMap_2XWildSymbol, 0, 0, pTileMap_2XWildSymbol.GetNumFrames() - 1, 16.0f );
            pAnims_FSSymbols[(int) E_SYMBOL.WILD_X3 ] = new AnimatingTileMap( pTileMap_3XWildSymbol, pTileMap_3XWildSymbol, 0, 0, pTileMap_3XWildSymbol.GetNumFrames() - 1, 16.0f );
            pAnims_FSSymbols[(int) E_SYMBOL.WILD_X5 ] = new AnimatingTileMap( pTileMap_5XWildSymbol, pTileMap_5XWildSymbol, 0, 0, pTileMap_5XWildSymbol.GetNumFrames() - 1, 16.0f );
            pAnims_FSSymbols[(int) E_SYMBOL.SHIP ] = new AnimatingTileMap( pPhantomTileMap_RawSpriteTileMap_FS, null, 8, 0, 0, 16.0f );
            pAnims_FSSymbols[(int) E_SYMBOL.BONUS ] = new AnimatingTileMap( pTileMap_BonusSymbol, pTileMap_BonusSymbol, 0, 0, pTileMap_BonusSymbol.GetNumFrames() - 1, 16.0f );
            pAnims_FSSymbols[(int) E_SYMBOL.MYSTERY ] = new AnimatingTileMap( pPhantomTileMap_RawSpriteTileMap_FS, null, 9, 0, 0, 16.0f );

            #endregion

            #region AlexanderTheGreat Mech: Sample
            // Each key matches an AssetData key registered in InitAssetConfigs, and every call
            // passes true as the second argument.
            pSample_AlexanderIntro                = GetPhantomSample("SND_ALEXANDER_INTRO", true);
            pSample_BonusMusic_Intro              = GetPhantomSample("SND_BONUSMUSIC_INTRO", true);
            pSample_BonusMusic_Loop               = GetPhantomSample("SND_BONUSMUSIC_LOOP", true);
            pSample_Elephant1                     = GetPhantomSample("SND_ELEPHANT1", true);
            pSample_Elephant2                     = GetPhantomSample("SND_ELEPHANT2", true);
            pSample_SphereLanding                 = GetPhantomSample("SND_SPHERE_LANDING", true);
            pSample_TallyScreenBonusAmount        = GetPhantomSample("SND_TALLY_SCREEN_BONUS_AMOUNT", true);
            pSample_WildReelsShrink               = GetPhantomSample("SND_WILD_REELS_SHRINK", true);
            pSample_WildTrigger                   = GetPhantomSample("SND_WILD_TRIGGER", true);
            #endregion

			// Uses the coordinates text file queued in InitAssetConfigs, which by that file's
			// comment holds symbol positions for the bonus feature and the free spins.
			coordLoader_AlexanderTheGreat =  GetCoordLoader("AlexanderTheGreatUNITYScreenCoords");
			// Uses the math text file queued in InitAssetConfigs, with both flags passed as false.
			mathLoader_AlexanderTheGreat = GetMathLoader( "AlexanderTheGreat96", false, false);
        }
    }
}
