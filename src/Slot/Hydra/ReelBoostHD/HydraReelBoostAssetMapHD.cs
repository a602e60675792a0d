/*
 * Registers and then resolves the sounds, textures, fonts, tile maps, particle systems, AE
 * compositions and coordinate file that the ReelBoost HD game draws from one asset bundle. This
 * happens in two overridden phases. InitAssetConfigs builds a list of what to load from the
 * bundle. InitializeAssets later pulls each loaded item back out by name into a public field. The
 * key passed to an Add method and the key asked for in the matching Setup method must stay
 * identical, and the counts in loops and fixed-size arrays must agree. Each group has its own
 * protected virtual method, so a derived map can replace one group of assets without touching the
 * others.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.ReelBoostHD
{
    /// <summary>
    /// Reference fields stay null until InitializeAssets has run. The two sample arrays are the
    /// exception: they exist from construction, but each of their eight entries is null until then.
    /// Read the fields only after that phase.
    /// </summary>
    public class HydraReelBoostAssetMapHD : AssetMap
    {
        /// <summary>
        /// Each single sample below is filled in SetupSounds from the audio entry registered in
        /// AddSoundsToConfig. That key is the field name without its pSample_ prefix, for example
        /// "HEATSHIELD_RED" for pSample_HEATSHIELD_RED.
        /// </summary>
        public PhantomSample pSample_4_OF_6_OF_A_KIND;
        public PhantomSample pSample_6_OF_A_KIND;
        public PhantomSample pSample_ANTICIPATION;
        public PhantomSample pSample_GPlus2Anticipation2;
        public PhantomSample pSample_GPlus2Anticipation2SymbolLands;
        public PhantomSample pSample_GPlus2AnticStretched;
        public PhantomSample pSample_GPlus2ProgressiveHit;
        public PhantomSample pSample_HEATSHIELD_BLUE;
        public PhantomSample pSample_HEATSHIELD_END;
        public PhantomSample pSample_HEATSHIELD_GREEN;
        public PhantomSample pSample_HEATSHIELD_ORANGE;
        public PhantomSample pSample_HEATSHIELD_RED;
        public PhantomSample pSample_HEATSHIELD_YELLOW;
        public PhantomSample pSample_MegaWinStinger;
        public PhantomSample pSample_REVISEDBigWinwFX;
        public PhantomSample pSample_REVISEDMegaWinwFX;
        public PhantomSample pSample_REVISEDSuperWinwFX;
        public PhantomSample pSample_RocketLaunch1wWhistle;
        public PhantomSample pSample_RocketLaunch2;
        public PhantomSample pSample_RocketLaunch2wWhistle;
        public PhantomSample pSample_RocketLaunch3wWhistle;
        public PhantomSample pSample_StartButton;
        public PhantomSample pSample_SuperWinStinger;
        public PhantomSample pSample_SymbolTransition;

        /// <summary>
        /// The length 8 must match several other places: the loop bounds in SetupSounds_Bangups and
        /// SetupSounds_Stingers, and the eight explicit registrations in AddSoundsToConfig_Bangups
        /// and AddSoundsToConfig_Stingers. Index i holds Bangup(i+1) or Stinger(i+1), so index 0 is
        /// Bangup1 and index 7 is Bangup8.
        /// </summary>
        public PhantomSample[] pSample_BangUps = new PhantomSample[8];
        public PhantomSample[] pSample_Stingers = new PhantomSample[8];


        /// <summary>
        /// Textures are looked up by frame name through GetPhantomTextureFromJSON in SetupTextures.
        /// Unlike sounds, particles and AE compositions, they get no individual AddFileToLoad entry
        /// in InitAssetConfigs.
        /// </summary>
        public PhantomTexture pTexture_BaseReelFrame;
        public PhantomTexture pTexture_CreditsWon;
        public PhantomTexture pTexture_FreeSpinsAwarded;
        public PhantomTexture pTexture_MoreSpins;
        public PhantomTexture pTexture_BigWinBackground;
        public PhantomTexture pTexture_TallyFrame;
        public PhantomTexture pTexture_TouchToStartButton01;
        public PhantomTexture pTexture_TouchToStartButton02;
        public PhantomTexture pTexture_TouchToStartButton03;
        public PhantomTexture pTexture_LinesText;
        public PhantomTexture pTexture_FreeSpinText;
        public PhantomTexture pTexture_FreeSpinsText;
        public PhantomTexture pTexture_BigWin;
        public PhantomTexture pTexture_BigWinBoarder;
        public PhantomTexture pTexture_BigWinBoarderMeter;
        public PhantomTexture pTexture_BWBorderWhiteRight;
        public PhantomTexture pTexture_MegaBigWin;
        public PhantomTexture pTexture_SuperBigWin;

        /// <summary>
        /// These are filled from the particle-system entries registered in AddBigWinParticles and
        /// AddMeterParticles.
        /// </summary>
        public NewPhantomParticleSystem pParticle_HeatMeterBase;
        public NewPhantomParticleSystem pParticle_HeatMeterFS;
        public NewPhantomParticleSystem pParticle_BigWinStar;
        public NewPhantomParticleSystem pParticle_BigWinGems;
        public NewPhantomParticleSystem pParticle_BigWinCoins;
        /// <summary>
        /// This is a jagged [set][reel] table built in SetupAnticipationParticles. Row 0 holds the
        /// six ReelNNGlow systems and row 1 holds the six FSReelNNGlow systems. Reel index 0 to 5
        /// maps to suffix 01 to 06, so pSystem_ReelGlow[1][2] is the "FSReel03Glow" system.
        /// </summary>
        public NewPhantomParticleSystem[][] pSystem_ReelGlow;
        
        /// <summary>
        /// Each tile map is built in SetupTileMaps from a list of frame names: six for the heat
        /// meter, four for pay details and three for the big win meter.
        /// </summary>
        public PhantomTileMap pTileMap_PayDetailsGfx;
        public PhantomTileMap pTileMap_HeatMeter;
        public PhantomTileMap pTileMap_BigWinMeter;

        /// <summary>
        /// This holds five compositions, with index i loaded from key "Sixofakind" + (i+1) +
        /// "AEComp". So index 0 is Sixofakind1AEComp and index 4 is Sixofakind5AEComp.
        /// </summary>
        public AnimatingAEComposition[] aeComp_6ofAKinds;
        public AnimatingAEComposition aeComp_MinorAward;
        public AnimatingAEComposition aeComp_MajorMinorAward;
        public AnimatingAEComposition aeComp_MajorAward;

        /// <summary>
        /// All four fonts come from the same "Fonts1" source and differ only by the name prefix
        /// passed in SetupFonts.
        /// </summary>
        public PhantomFont pFont_CreditsWon;
        public PhantomFont pFont_FreeSpinsFont;
        public PhantomFont pFont_LinesFont;
        public PhantomFont pFont_WhiteText;

        /// <summary>
        /// This is filled in SetupLoaders from the text asset "ReelBoostBase_UnityHD", which
        /// InitAssetConfigs registers.
        /// </summary>
        public CoordLoader coordLoader_ReelBoost;

        /// <summary>
        /// The constructor only hands the atlas to AssetMap and reads no assets, so every asset
        /// field stays empty until the two initialization phases run.
        /// </summary>
        public HydraReelBoostAssetMapHD(Atlas atlas) : base(atlas)
        {
        }

        protected override void InitAssetConfigs()
        {
            base.InitAssetConfigs();

            // All of this map's entries go into this one bundle config. Each Add helper below
            // appends to the same object, and the config is added to assetConfigs only after every
            // entry is in it.
            AssetConfig assetConfigFromBundle = new AssetConfig( "HydraReelBoostHD.unity3d" );
            AssetMapHelper.AddJsonFilesToAssetConfig( assetConfigFromBundle, "Alpha", 2 );
            AssetMapHelper.AddJsonFilesToAssetConfig( assetConfigFromBundle, "NonAlpha", 1 );
            AssetMapHelper.AddJsonFilesToAssetConfig( assetConfigFromBundle, "Fonts", 1 );
            // SetupLoaders reads this text asset back as coordLoader_ReelBoost, so renaming the
            // key on one side breaks the other.
            assetConfigFromBundle.AddFileToLoad(new AssetData("ReelBoostBase_UnityHD", AssetType.Text));

            // These calls add wrapped entries for the AE compositions and particle systems. The
            // Setup methods called from InitializeAssets ask for these exact keys.
            AddSixOfAKindCompsAssets( assetConfigFromBundle );
            AddSapMeterCompsAssets( assetConfigFromBundle );
            AddBigWinParticles( assetConfigFromBundle );
            AddMeterParticles( assetConfigFromBundle );
            AddAnticipationParticles( assetConfigFromBundle );

            // These calls add the audio entries: 24 single samples, then 8 bang-ups, then 8
            // stingers.
            AddSoundsToConfig( assetConfigFromBundle );
            AddSoundsToConfig_Bangups( assetConfigFromBundle );
            AddSoundsToConfig_Stingers( assetConfigFromBundle );            
            
            assetConfigs.Add(assetConfigFromBundle);
        }

        protected override void InitializeAssets()
        {
            base.InitializeAssets();

            // The coordinate loader is read first. Within this class the later Setup calls each
            // assign only their own fields and read no other asset field, so their order among
            // themselves does not change the result.
            SetupLoaders();
            SetupTextures();
            SetupTileMaps();
            SetupFonts();
            SetupSounds();
            SetupSounds_Stingers();
            SetupSounds_Bangups();
            SetupSapMetterAEComps();
            SetupSixOfAKindAEComps();
            SetupBigWinParticles();
            SetupHeatMeterParticles();
            SetupAnticipationParticles();
        }

        protected virtual void SetupLoaders()
        {
            coordLoader_ReelBoost = GetCoordLoader( "ReelBoostBase_UnityHD" );
        }

        protected virtual void SetupBigWinParticles()
        {
            // These keys must match the three entries registered in AddBigWinParticles.
            pParticle_BigWinStar  = GetNewParticleSystem( "BigWinStar");
            pParticle_BigWinGems  = GetNewParticleSystem( "BigWinGems");
            pParticle_BigWinCoins = GetNewParticleSystem( "BigWinCoins");
        }

        protected virtual void SetupHeatMeterParticles()
        {
            // These are the two systems registered in AddMeterParticles, read back under the same
            // keys.
            pParticle_HeatMeterBase = GetNewParticleSystem( "HeatMeterBase");
            pParticle_HeatMeterFS   = GetNewParticleSystem( "HeatMeterFS");
        }

        protected virtual void SetupAnticipationParticles()
        {
            // The outer length is 2 and each inner array holds 6 systems. A set index outside 0 to
            // 1, or a reel index outside 0 to 5, throws IndexOutOfRangeException.
            pSystem_ReelGlow = new NewPhantomParticleSystem[2][];
            pSystem_ReelGlow[0] = new NewPhantomParticleSystem[]{ GetNewParticleSystem( "Reel01Glow" ),
                                                                  GetNewParticleSystem( "Reel02Glow" ),
                                                                  GetNewParticleSystem( "Reel03Glow" ),
                                                                  GetNewParticleSystem( "Reel04Glow" ),
                                                                  GetNewParticleSystem( "Reel05Glow" ),
                                                                  GetNewParticleSystem( "Reel06Glow" ) };

            pSystem_ReelGlow[1] = new NewPhantomParticleSystem[]{ GetNewParticleSystem( "FSReel01Glow" ),
                                                                  GetNewParticleSystem( "FSReel02Glow" ),
                                                                  GetNewParticleSystem( "FSReel03Glow" ),
                                                                  GetNewParticleSystem( "FSReel04Glow" ),
                                                                  GetNewParticleSystem( "FSReel05Glow" ),
                                                                  GetNewParticleSystem( "FSReel06Glow" ) };
        }

        protected virtual void SetupTextures()
        {
            // Each assignment here is an independent lookup by frame name. The blank-line grouping
            // has no effect on loading.
            pTexture_BaseReelFrame               = GetPhantomTextureFromJSON( "BaseReelFrame" );
            pTexture_CreditsWon                  = GetPhantomTextureFromJSON( "CreditsWon" );
            pTexture_TallyFrame                  = GetPhantomTextureFromJSON( "TallyFrame" );

            pTexture_MoreSpins                   = GetPhantomTextureFromJSON( "MoreSpins" );

            // The three start-button frames read keys "TransStart01" to "TransStart03", not the
            // field suffix.
            pTexture_TouchToStartButton01        = GetPhantomTextureFromJSON( "TransStart01" );
            pTexture_TouchToStartButton02        = GetPhantomTextureFromJSON( "TransStart02" );
            pTexture_TouchToStartButton03        = GetPhantomTextureFromJSON( "TransStart03" );

            pTexture_LinesText                   = GetPhantomTextureFromJSON( "Lines" );
            pTexture_FreeSpinsAwarded            = GetPhantomTextureFromJSON( "FreeSpinsAwarded" );      
            pTexture_FreeSpinText                = GetPhantomTextureFromJSON( "FreeSpinText" );
            pTexture_FreeSpinsText               = GetPhantomTextureFromJSON( "FreeSpinsText" );

            pTexture_BigWin                      = GetPhantomTextureFromJSON( "BigWin" );
            pTexture_BigWinBoarder               = GetPhantomTextureFromJSON( "BigWinBoarder" );
            pTexture_BigWinBoarderMeter          = GetPhantomTextureFromJSON( "BigWinBoarderMeter" );
            // The key here is "BWBorderWhite", not the full field suffix BWBorderWhiteRight.
            pTexture_BWBorderWhiteRight          = GetPhantomTextureFromJSON( "BWBorderWhite" );
            pTexture_MegaBigWin                  = GetPhantomTextureFromJSON( "MegaBigWin" );
            pTexture_SuperBigWin                 = GetPhantomTextureFromJSON( "SuperBigWin" );
            pTexture_BigWinBackground            = GetPhantomTextureFromJSON( "BigWinBackground" );

        }

        protected virtual void SetupSixOfAKindAEComps()
        {
            // The array length 5 and the loop bound 5 must equal the bound in
            // AddSixOfAKindCompsAssets, which registers the same five keys.
            aeComp_6ofAKinds = new AnimatingAEComposition[5];
            for (int i = 0; i < 5; i++)
            {
                aeComp_6ofAKinds[ i ] = GetAeComposition( "Sixofakind" + ( i + 1 ) + "AEComp" );
            }
        }

        protected virtual void SetupSapMetterAEComps()
        {
            // These keys match the three compositions registered in AddSapMeterCompsAssets.
            aeComp_MinorAward      = GetAeComposition( "SAPMeterMinorAwardedAECompData" );
            aeComp_MajorMinorAward = GetAeComposition( "SAPMeterMajorMinorAwardedAECompData" );
            aeComp_MajorAward      = GetAeComposition( "SAPMeterMajorAwardedAECompData" );
        }

        protected virtual void SetupTileMaps()
        {
            // The name arrays are local and rebuilt on each call, so an override can pass
            // different frame lists without affecting other asset groups.
            string[] heatMeterTileFrameNames = { "HeatMeter3Kind", "HeatMeter4Kind", "HeatMeter5Kind", "HeatMeter6Kind", "HeatMeterBonus", "HeatMeterRainbow"   };

            string[] payDetailsHitNames      = { "ThreeKind", "FourKind", "FiveKind", "SixKind"};

            string[] bigWinMeterNames        = { "BWMeter01", "BWMeter02", "BWMeter03" };

            pTileMap_HeatMeter               = GetPhantomTileMap( heatMeterTileFrameNames );
            pTileMap_PayDetailsGfx           = GetPhantomTileMap( payDetailsHitNames );
            pTileMap_BigWinMeter             = GetPhantomTileMap( bigWinMeterNames );
        }

        protected virtual void SetupSounds()
        {
            // Every call passes true as the second argument. The keys match the entries in
            // AddSoundsToConfig one for one.
            pSample_4_OF_6_OF_A_KIND                = GetPhantomSample( "4_OF_6_OF_A_KIND", true);
            pSample_6_OF_A_KIND                     = GetPhantomSample( "6_OF_A_KIND", true);
            pSample_ANTICIPATION                    = GetPhantomSample( "ANTICIPATION", true);
            pSample_GPlus2Anticipation2             = GetPhantomSample( "GPlus2Anticipation2", true);
            pSample_GPlus2Anticipation2SymbolLands  = GetPhantomSample( "GPlus2Anticipation2SymbolLands", true);
            pSample_GPlus2AnticStretched            = GetPhantomSample( "GPlus2AnticStretched", true);
            pSample_GPlus2ProgressiveHit            = GetPhantomSample( "GPlus2ProgressiveHit", true);
            pSample_HEATSHIELD_BLUE                 = GetPhantomSample( "HEATSHIELD_BLUE", true);
            pSample_HEATSHIELD_END                  = GetPhantomSample( "HEATSHIELD_END", true);
            pSample_HEATSHIELD_GREEN                = GetPhantomSample( "HEATSHIELD_GREEN", true);
            pSample_HEATSHIELD_ORANGE               = GetPhantomSample( "HEATSHIELD_ORANGE", true);
            pSample_HEATSHIELD_RED                  = GetPhantomSample( "HEATSHIELD_RED", true);
            pSample_HEATSHIELD_YELLOW               = GetPhantomSample( "HEATSHIELD_YELLOW", true);
            pSample_MegaWinStinger                  = GetPhantomSample( "MegaWinStinger", true);
            pSample_REVISEDBigWinwFX                = GetPhantomSample( "REVISEDBigWinwFX", true);
            pSample_REVISEDMegaWinwFX               = GetPhantomSample( "REVISEDMegaWinwFX", true);
            pSample_REVISEDSuperWinwFX              = GetPhantomSample( "REVISEDSuperWinwFX", true);
            pSample_RocketLaunch1wWhistle           = GetPhantomSample( "RocketLaunch1wWhistle", true);
            pSample_RocketLaunch2                   = GetPhantomSample( "RocketLaunch2", true);
            pSample_RocketLaunch2wWhistle           = GetPhantomSample( "RocketLaunch2wWhistle", true);
            pSample_RocketLaunch3wWhistle           = GetPhantomSample( "RocketLaunch3wWhistle", true);
            pSample_StartButton                     = GetPhantomSample( "StartButton", true);
            pSample_SuperWinStinger                 = GetPhantomSample( "SuperWinStinger", true );
            pSample_SymbolTransition                = GetPhantomSample( "SymbolTransition", true );
            
        }

        protected virtual void SetupSounds_Stingers()
        {
            // The loop bound 8 equals the length of pSample_Stingers. A larger bound throws
            // IndexOutOfRangeException, and a smaller one leaves the trailing entries null.
            for( int i = 0; i < 8; i++ )
            {
                pSample_Stingers[i] = GetPhantomSample( "Stinger" + ( i + 1 ), true );
            }
        }

        protected virtual void SetupSounds_Bangups()
        {
            // This follows the same pattern as SetupSounds_Stingers, filling pSample_BangUps so
            // that index i gets "Bangup" + (i+1).
            for( int i = 0; i < 8; i++ )
            {
                pSample_BangUps[i] = GetPhantomSample( "Bangup" + ( i + 1 ), true );
            }
        }

        protected virtual void SetupFonts()
        {
            // Every font here uses the "Fonts1" source name. Only the prefix selects which font is
            // returned.
            pFont_FreeSpinsFont = GetPhantomFont( "Fonts1", "FreeSpinsFont_" );
            pFont_WhiteText     = GetPhantomFont( "Fonts1", "WhiteText_" );
            pFont_LinesFont     = GetPhantomFont( "Fonts1", "LinesFont_" );
            pFont_CreditsWon    = GetPhantomFont( "Fonts1", "CreditsWon_" );
        }

        protected virtual void AddSoundsToConfig(AssetConfig assetConfigFromBundle)
        {
            // Each entry repeats its key in both name arguments of AssetData. These 24 keys are
            // exactly the ones SetupSounds requests.
            assetConfigFromBundle.AddFileToLoad( new AssetData("4_OF_6_OF_A_KIND", "4_OF_6_OF_A_KIND", AssetType.Audio) );
            assetConfigFromBundle.AddFileToLoad( new AssetData("6_OF_A_KIND", "6_OF_A_KIND", AssetType.Audio) );
            assetConfigFromBundle.AddFileToLoad( new AssetData("ANTICIPATION", "ANTICIPATION", AssetType.Audio) );
            assetConfigFromBundle.AddFileToLoad( new AssetData("GPlus2Anticipation2", "GPlus2Anticipation2", AssetType.Audio) );
            assetConfigFromBundle.AddFileToLoad( new AssetData("GPlus2Anticipation2SymbolLands", "GPlus2Anticipation2SymbolLands", AssetType.Audio) );
            assetConfigFromBundle.AddFileToLoad( new AssetData("GPlus2AnticStretched", "GPlus2AnticStretched", AssetType.Audio) );
            assetConfigFromBundle.AddFileToLoad( new AssetData("GPlus2ProgressiveHit", "GPlus2ProgressiveHit", AssetType.Audio) );
            assetConfigFromBundle.AddFileToLoad( new AssetData("HEATSHIELD_BLUE", "HEATSHIELD_BLUE", AssetType.Audio) );
            assetConfigFromBundle.AddFileToLoad( new AssetData("HEATSHIELD_END", "HEATSHIELD_END", AssetType.Audio) );
            assetConfigFromBundle.AddFileToLoad( new AssetData("HEATSHIELD_GREEN", "HEATSHIELD_GREEN", AssetType.Audio) );
            assetConfigFromBundle.AddFileToLoad( new AssetData("HEATSHIELD_ORANGE", "HEATSHIELD_ORANGE", AssetType.Audio) );
            assetConfigFromBundle.AddFileToLoad( new AssetData("HEATSHIELD_RED", "HEATSHIELD_RED", AssetType.Audio) );
            assetConfigFromBundle.AddFileToLoad( new AssetData("HEATSHIELD_YELLOW", "HEATSHIELD_YELLOW", AssetType.Audio) );
            assetConfigFromBundle.AddFileToLoad( new AssetData("MegaWinStinger", "MegaWinStinger", AssetType.Audio) );
            assetConfigFromBundle.AddFileToLoad( new AssetData("REVISEDBigWinwFX", "REVISEDBigWinwFX", AssetType.Audio) );
            assetConfigFromBundle.AddFileToLoad( new AssetData("REVISEDMegaWinwFX", "REVISEDMegaWinwFX", AssetType.Audio) );
            assetConfigFromBundle.AddFileToLoad( new AssetData("REVISEDSuperWinwFX", "REVISEDSuperWinwFX", AssetType.Audio) );
            assetConfigFromBundle.AddFileToLoad( new AssetData("RocketLaunch1wWhistle", "RocketLaunch1wWhistle", AssetType.Audio) );
            assetConfigFromBundle.AddFileToLoad( new AssetData("RocketLaunch2", "RocketLaunch2", AssetType.Audio) );
            assetConfigFromBundle.AddFileToLoad( new AssetData("RocketLaunch2wWhistle", "RocketLaunch2wWhistle", AssetType.Audio) );
            assetConfigFromBundle.AddFileToLoad( new AssetData("RocketLaunch3wWhistle", "RocketLaunch3wWhistle", AssetType.Audio) );
            assetConfigFromBundle.AddFileToLoad( new AssetData("StartButton", "StartButton", AssetType.Audio) );
            assetConfigFromBundle.AddFileToLoad( new AssetData("SuperWinStinger", "SuperWinStinger", AssetType.Audio) );
            assetConfigFromBundle.AddFileToLoad( new AssetData("SymbolTransition", "SymbolTransition", AssetType.Audio) );
        }

        protected virtual void AddSoundsToConfig_Bangups(AssetConfig assetConfigFromBundle)
        {
            // Bangup1 to Bangup8 are registered explicitly. Adding a ninth also needs a larger
            // pSample_BangUps array and a larger loop bound in SetupSounds_Bangups.
            assetConfigFromBundle.AddFileToLoad( new AssetData("Bangup1", "Bangup1", AssetType.Audio) );
            assetConfigFromBundle.AddFileToLoad( new AssetData("Bangup2", "Bangup2", AssetType.Audio) );
            assetConfigFromBundle.AddFileToLoad( new AssetData("Bangup3", "Bangup3", AssetType.Audio) );
            assetConfigFromBundle.AddFileToLoad( new AssetData("Bangup4", "Bangup4", AssetType.Audio) );
            assetConfigFromBundle.AddFileToLoad( new AssetData("Bangup5", "Bangup5", AssetType.Audio) );
            assetConfigFromBundle.AddFileToLoad( new AssetData("Bangup6", "Bangup6", AssetType.Audio) );
            assetConfigFromBundle.AddFileToLoad( new AssetData("Bangup7", "Bangup7", AssetType.Audio) );
            assetConfigFromBundle.AddFileToLoad( new AssetData("Bangup8", "Bangup8", AssetType.Audio) );
        }

        protected virtual void AddSoundsToConfig_Stingers(AssetConfig assetConfigFromBundle)
        {
            // This mirrors AddSoundsToConfig_Bangups for Stinger1 to Stinger8, which
            // SetupSounds_Stingers reads back into pSample_Stingers.
            assetConfigFromBundle.AddFileToLoad( new AssetData("Stinger1", "Stinger1", AssetType.Audio) );
            assetConfigFromBundle.AddFileToLoad( new AssetData("Stinger2", "Stinger2", AssetType.Audio) );
            assetConfigFromBundle.AddFileToLoad( new AssetData("Stinger3", "Stinger3", AssetType.Audio) );
            assetConfigFromBundle.AddFileToLoad( new AssetData("Stinger4", "Stinger4", AssetType.Audio) );
            assetConfigFromBundle.AddFileToLoad( new AssetData("Stinger5", "Stinger5", AssetType.Audio) );
            assetConfigFromBundle.AddFileToLoad( new AssetData("Stinger6", "Stinger6", AssetType.Audio) );
            assetConfigFromBundle.AddFileToLoad( new AssetData("Stinger7", "Stinger7", AssetType.Audio) );
            assetConfigFromBundle.AddFileToLoad( new AssetData("Stinger8", "Stinger8", AssetType.Audio) );
        }

        protected virtual void AddSixOfAKindCompsAssets( AssetConfig assetConfigFromBundle )
        {
            // The keys Sixofakind1AEComp to Sixofakind5AEComp are built with the same expression
            // that SetupSixOfAKindAEComps uses. Each composition is wrapped with this map's
            // viewWidth and viewHeight.
            for (int i = 0; i < 5; i++)
            {
                assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("Sixofakind" + (i + 1) + "AEComp", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            }
        }

        protected virtual void AddSapMeterCompsAssets(AssetConfig assetConfigFromBundle)
        {
            // These three SAPMeter compositions get the same view-size wrapping as the Sixofakind
            // compositions.
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("SAPMeterMinorAwardedAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("SAPMeterMajorMinorAwardedAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("SAPMeterMajorAwardedAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
        }

        protected virtual void AddBigWinParticles( AssetConfig assetConfigFromBundle )
        {
            // Particle systems are wrapped by type only, without the view size that the AE
            // compositions receive.
            assetConfigFromBundle.AddFileToLoad( new WrappedAssetData( "BigWinStar", typeof( NewPhantomParticleSystem ) ) );
            assetConfigFromBundle.AddFileToLoad( new WrappedAssetData( "BigWinGems", typeof( NewPhantomParticleSystem ) ) );
            assetConfigFromBundle.AddFileToLoad( new WrappedAssetData( "BigWinCoins", typeof( NewPhantomParticleSystem ) ) );
        }

        protected virtual void AddMeterParticles( AssetConfig assetConfigFromBundle )
        {
            assetConfigFromBundle.AddFileToLoad( new WrappedAssetData( "HeatMeterBase", typeof( NewPhantomParticleSystem ) ) );
            assetConfigFromBundle.AddFileToLoad( new WrappedAssetData( "HeatMeterFS", typeof( NewPhantomParticleSystem ) ) );
        }

        protected virtual void AddAnticipationParticles( AssetConfig assetConfigFromBundle )
        {
            // There are twelve entries: six ReelNNGlow, then six FSReelNNGlow.
            // SetupAnticipationParticles reads them into row 0 and row 1 of pSystem_ReelGlow.
            assetConfigFromBundle.AddFileToLoad( new WrappedAssetData( "Reel01Glow", typeof( NewPhantomParticleSystem ) ) );
            assetConfigFromBundle.AddFileToLoad( new WrappedAssetData( "Reel02Glow", typeof( NewPhantomParticleSystem ) ) );
            assetConfigFromBundle.AddFileToLoad( new WrappedAssetData( "Reel03Glow", typeof( NewPhantomParticleSystem ) ) );
            assetConfigFromBundle.AddFileToLoad( new WrappedAssetData( "Reel04Glow", typeof( NewPhantomParticleSystem ) ) );
            assetConfigFromBundle.AddFileToLoad( new WrappedAssetData( "Reel05Glow", typeof( NewPhantomParticleSystem ) ) );
            assetConfigFromBundle.AddFileToLoad( new WrappedAssetData( "Reel06Glow", typeof( NewPhantomParticleSystem ) ) );

            assetConfigFromBundle.AddFileToLoad( new WrappedAssetData( "FSReel01Glow", typeof( NewPhantomParticleSystem ) ) );
            assetConfigFromBundle.AddFileToLoad( new WrappedAssetData( "FSReel02Glow", typeof( NewPhantomParticleSystem ) ) );
            assetConfigFromBundle.AddFileToLoad( new WrappedAssetData( "FSReel03Glow", typeof( NewPhantomParticleSystem ) ) );
            assetConfigFromBundle.AddFileToLoad( new WrappedAssetData( "FSReel04Glow", typeof( NewPhantomParticleSystem ) ) );
            assetConfigFromBundle.AddFileToLoad( new WrappedAssetData( "FSReel05Glow", typeof( NewPhantomParticleSystem ) ) );
            assetConfigFromBundle.AddFileToLoad( new WrappedAssetData( "FSReel06Glow", typeof( NewPhantomParticleSystem ) ) );
        }
    }
}
