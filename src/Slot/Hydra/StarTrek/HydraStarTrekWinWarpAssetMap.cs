/*
 * Loads and holds the assets shared by all win warps and exposes them through a static Instance,
 * which the last constructed map sets. InitAssetConfigs builds one bundle config with the JSON
 * atlas parts, the screen coordinate text and every registered warp's sound files.
 * InitializeAssets runs after loading: it reads the coordinates, builds the hidden intro sprite,
 * then lets each warp pick up its own assets. HydraStarTrekWinWarpEnums holds the warp ids used by
 * Factory, the coordinate indices read from the coordinate file, and the sample ids used as
 * SampleLoader keys.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.StarTrek
{
    /// <summary>
    /// Assets Definition for StarTrek Win Warps
    /// </summary>
    public class HydraStarTrekWinWarpAssetMap : AssetMap
    {
        /// <summary>
        /// Stays null until a map is constructed, so warps reading assetMap_Warps before then get
        /// null.
        /// </summary>
        private static HydraStarTrekWinWarpAssetMap _sInstance = null;

        public CoordLoader cl_Coords;

        public PhantomSprite pSprite_WarpIntro;

        public static HydraStarTrekWinWarpAssetMap Instance
        {
            get
            {
                return _sInstance;
            }
        }

        public HydraStarTrekWinWarpAssetMap(Atlas atlas)
            : base(atlas)
        {
            // Each new map replaces the previous static instance.
            _sInstance = this;
        }

        protected override void InitAssetConfigs()
        {
            base.InitAssetConfigs();
            int i;
            AssetConfig warpAssets = new AssetConfig("HydraStarTrekWinWarp.unity3d");
            // Adds JSON parts AlphaAssets1 to AlphaAssets22, and below NonAlphaAssets1 to
            // NonAlphaAssets8.
            for (i = 1; i <= 22; ++i)
            {
                warpAssets.AddFileToLoad(new JsonAssetData("AlphaAssets" + i.ToString()));
            }
            for (i = 1; i <= 8; ++i)
            {
                warpAssets.AddFileToLoad(new JsonAssetData("NonAlphaAssets" + i.ToString()));
            }
            warpAssets.AddFileToLoad(new AssetData("WinWarps_ScreenCoords", AssetType.Text));
            // Only warps already in WinWarpList get their sound files into this config, so Factory
            // has to run before this.
            foreach(HydraStarTrekWinWarp wwObject in HydraStarTrekWinWarp.WinWarpList)
            {
                wwObject.InitAssetConfigs(warpAssets);
            }
            assetConfigs.Add(warpAssets);
        }

        // called after success initialized from Json
        protected override void InitializeAssets()
        {
            base.InitializeAssets();
            // Must come first: the intro sprite below and warp InitializeAssets calls, such as
            // Kirk's, read cl_Coords.
            cl_Coords = GetCoordLoader("WinWarps_ScreenCoords");
            // Frame names come from the WinWarpIntro base, a "_" separator and the range 1 to 64.
            PhantomTileMap ptm = GetPhantomTileMap(HydraStarTrekHelper.PopulateStringArray("WinWarpIntro", "_", 1, 64));
            // Tiles 0 to 63 cover all 64 frames. At 16 frames per second that is about 4 seconds.
            AnimatingTileMap atm = new AnimatingTileMap(ptm, 0, 63, 16.0f);
            pSprite_WarpIntro = new PhantomSprite(atm);
            // Starts invisible; base Init fades it in when a warp starts.
            pSprite_WarpIntro.SetFadeLevel(0.0f);
            pSprite_WarpIntro.SetMidPosition(cl_Coords.GetMidPoint(HydraStarTrekWinWarpEnums.COORDS_WinWarpIntro));

            // Runs after the shared sprites exist, so warps can use cl_Coords and the loaded
            // atlas.
            foreach (HydraStarTrekWinWarp wwObject in HydraStarTrekWinWarp.WinWarpList)
            {
                wwObject.InitializeAssets();
            }
        }
    }

    /// <summary>
    /// WINWARP values are the Factory cases, 0 to 6, with WINWARP_COUNT being 7. COORDS values
    /// index entries in the coordinate file. SAMPLE values are distinct keys across all warps'
    /// SampleLoader maps.
    /// </summary>
    public class HydraStarTrekWinWarpEnums
    {
        public const int WINWARP_KIRK = 0;
        public const int WINWARP_SPOCK = 1;
        public const int WINWARP_SCOTTY = 2;
        public const int WINWARP_DILITHIUM = 3;
        public const int WINWARP_ENTERPRISE = 4;
        public const int WINWARP_ROCK = 5;
        public const int WINWARP_UPGRADE = 6;
        public const int WINWARP_COUNT = 7;

        /// <summary>
        /// Passed to cl_Coords.GetMidPoint to place a sprite's center.
        /// </summary>
        public const int COORDS_WinWarpIntro = 0;
        public const int COORDS_TitleBackground = 1;
        public const int COORDS_Title = 2;
        public const int COORDS_DilithiumCrystalsReelsAnim = 3;
        public const int COORDS_EnterpriseReelsAnim = 4;
        public const int COORDS_RockCreatureStart = 5;
        public const int COORDS_RockCreatureStop = 6;
        public const int COORDS_SpockReelAnim = 7;
        public const int COORDS_SpockReelsFontRect = 8;
        // Upgrade!
        public const int COORDS_SymbolUpgradeDoorLeft = 9;
        public const int COORDS_SymbolUpgradeDoorRight = 10;
        public const int COORDS_KirksGreenGirlReelsAnim = 11;
        public const int COORDS_COUNT = 12;

        // unique to this game
        public const int SAMPLE_WINWARP_KIRK_WILD = 0;
        public const int SAMPLE_WINWARP_KIRK_GIRLFRONT = 1;
        public const int SAMPLE_WINWARP_KIRK_GIRLMIX = 2;
        public const int SAMPLE_WINWARP_KIRK_GIRLREAR = 3;
        public const int SAMPLE_WINWARP_SPOCK_LIVELONG = 4;
        public const int SAMPLE_WINWARP_SCOTTY_SPEECH = 5;
        public const int SAMPLE_WINWARP_DILITHIUM = 6;
        public const int SAMPLE_WINWARP_ENTERPRISE_RESPIN = 7;
        public const int SAMPLE_WINWARP_ENTERPRISE_FEATURE = 8;
        public const int SAMPLE_WINWARP_ENTERPRISE_REELSTOP = 9;
        public const int SAMPLE_WINWARP_ROCK_STOP = 10;
        public const int SAMPLE_WINWARP_ROCK_UPDOWN = 11;
        public const int SAMPLE_WINWARP_ROCK = 12;
        public const int SAMPLE_WINWARP_UPGRADE_SYMBOL = 13;
        public const int SAMPLE_WINWARP_UPGRADE_DOORS = 14;
        public const int SAMPLE_WINWARP_UPGRADE_DOORS_CLOSE = 15;
        public const int SAMPLE_WINWARP_UPGRADE_DOOORS_OPEN = 16;
    }
}
