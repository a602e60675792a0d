/*
 * Registers, loads and holds the art, animation, payline, particle and sound assets for the
 * Lightning Jackpots slot, and builds sprites from them. Loading runs in two phases through
 * overrides of the AssetMap base. InitAssetConfigs lists each file under an identifier in one
 * bundle config. InitializeAssets later fetches each asset by that same identifier into the public
 * fields. The paylines array is allocated in the first phase and filled in the second, so the two
 * must run in that order. The Create methods read fields set by InitializeAssets and are meant to
 * be called after it.
 */
using System;
using System.Linq;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.LightningJackpots
{
    /// <summary>
    /// Other code reads the loaded assets straight from these public fields. Singular names such as
    /// aeComp_, particle_ and sample_ hold one asset, and plural names hold arrays.
    /// </summary>
    public class LightningJackpotsAssetMap : AssetMap
    {
        /// <summary>
        /// Declared with the base MathLoader type. InitializeAssets stores here the
        /// MultiPayoutMathLoader parsed from the LightningJackpots96 text asset.
        /// </summary>
        public MathLoader mathLoader_Game;

        /// <summary>
        /// Each aeComp_ field is fetched under its own name without the aeComp_ prefix, e.g.
        /// Background_AECompData. That identifier is also registered as a WrappedAssetData in
        /// InitAssetConfigs, so a new field needs a line in both methods.
        /// </summary>
        public AnimatingAEComposition aeComp_Background_AECompData;

        public AnimatingAEComposition aeComp_Background_LightningRods_AECompData;

        public AnimatingAEComposition aeComp_GiG_HelpPage_AECompData;

        public AnimatingAEComposition aeComp_GiG_ReelFrame_AECompData;

        public AnimatingAEComposition aeComp_GiG_WinBox_AECompData;

        public AnimatingAEComposition aeComp_ReelFrame_AECompData;

        public AnimatingAEComposition aeComp_Symbol_SymWILD_AECompData;

        public AnimatingAEComposition aeComp_Transition_AECompData;

        public AnimatingAEComposition aeComp_WildTransfer_AECompData;

        public AnimatingAEComposition aeComp_SymWild_Intro_AECompData;

        public AnimatingAEComposition aeComp_SymWild_Loop_AECompData;

        public AnimatingAEComposition aeComp_SymWild_TextLoop_AECompData;

        public AnimatingAEComposition aeComp_SymWild_TextIntro_AECompData;

        public AnimatingAEComposition aeComp_GiG_ReelFrameGlow_AECompData;

        /// <summary>
        /// Built in InitializeAssets from the tile map named SymbolBlank.
        /// </summary>
        public AnimatingTileMap animTileMap_Blank;

        /// <summary>
        /// Holds 25 entries in the order of strings_StaticSymbols, so index 0 is the SymWild tile
        /// and indexes 10 to 24 are the Sym_GigA to Sym_GigO tiles.
        /// </summary>
        public AnimatingTileMap[] animTileMaps_StaticSymbols;

        /// <summary>
        /// Jagged array. The outer index is gig set 0 to 14 (letters A to O). The inner index is a
        /// symbol within that set, and each inner length comes from
        /// LightningJackpotsSlotEnums.INTS_GIG_SYMBOL_COUNTS.
        /// </summary>
        public AnimatingTileMap[][] animTileMaps_GigSymbols;

        /// <summary>
        /// Same order as strings_AnimatingSymbols; InitializeAssets sets every entry to loop.
        /// </summary>
        public AnimatingAEComposition[] aeComps_Symbol_Animations;

        /// <summary>
        /// Index i is the help page for letter strings_GiGs[i], so index 0 comes from
        /// Help_GigA_AECompData.
        /// </summary>
        public AnimatingAEComposition[] aeComps_GiG_Help_Pages;

        /// <summary>
        /// Sixteen entries filled in InitializeAssets. Index 0 comes from the 5x3 40-line config,
        /// indexes 2, 7 and 12 from the diamond config, and all others from the three-reel config.
        /// </summary>
        public PaylineConfigData[] paylines;

        /// <summary>
        /// Built with the arguments 3 and 22 when the object is constructed; neither loading method
        /// in this class changes it.
        /// </summary>
        public MechanicalReelLoader mechanicalReelLoader_Game = new MechanicalReelLoader(3, 22);

        /// <summary>
        /// Both fonts come from the same Font1 source and differ only by the ReelFrame_ or WinBox_
        /// prefix passed to GetPhantomFont.
        /// </summary>
        public PhantomFont font_ReelFrame;

        public PhantomFont font_WinBox;

        /// <summary>
        /// Five by three grid of clones of the particle_WildChange prototype, one separate instance
        /// per cell. particles_Payline and particles_WebLightning are built the same way from their
        /// own prototypes.
        /// </summary>
        public NewPhantomParticleSystem[][] particles_WildChange;

        public NewPhantomParticleSystem[][] particles_Payline;

        public NewPhantomParticleSystem[][] particles_WebLightning;

        /// <summary>
        /// Prototypes loaded by name. WildChange, Payline and WebLightning are also cloned into the
        /// grids above, while ReelLightning and WebLightning are also wrapped straight into
        /// sprites.
        /// </summary>
        public NewPhantomParticleSystem particle_GIGDiamondPayline;

        public NewPhantomParticleSystem particle_GIGPayline;

        public NewPhantomParticleSystem particle_Payline;

        public NewPhantomParticleSystem particle_ReelLightning;

        public NewPhantomParticleSystem particle_WebLightning;

        public NewPhantomParticleSystem particle_WildChange;

        /// <summary>
        /// Each single sample is fetched under its name with an SND_ prefix, e.g. sample_jar from
        /// SND_jar. This matches the first argument of its AssetData in InitAssetConfigs.
        /// </summary>
        public PhantomSample sample_progressive_winbell_5;

        public PhantomSample sample_ant3;

        public PhantomSample sample_ant5;

        public PhantomSample sample_bell_without_lightning;

        public PhantomSample sample_gig_background;

        public PhantomSample sample_gig_roll_up;

        public PhantomSample sample_gig_zaps_rotates;

        public PhantomSample sample_gigRSpin;

        public PhantomSample sample_gigrstop;

        public PhantomSample sample_gigwindup2sec;

        public PhantomSample sample_jar;

        public PhantomSample sample_key;

        public PhantomSample sample_kite;

        public PhantomSample sample_lbug;

        public PhantomSample sample_lightbulb;

        public PhantomSample sample_LJ_GameIntro;

        public PhantomSample sample_logo_blimp;

        public PhantomSample sample_move_sound;

        public PhantomSample sample_power_up_gig;

        public PhantomSample sample_reelstop;

        public PhantomSample sample_shut_down_sound_2;

        public PhantomSample sample_start;

        public PhantomSample sample_sw;

        public PhantomSample sample_tower;

        public PhantomSample sample_trans_out;

        public PhantomSample sample_win2;

        public PhantomSample sample_wind_up;

        public PhantomSample sample_zap_1;

        /// <summary>
        /// These lengths drive the loops in InitializeAssets, which number from 1: five SND_r
        /// bangups, five SND_r stingers, six SND_rs, fifteen SND_hit and three SND_gig_ant samples.
        /// Making an array longer needs a matching AssetData entry. For example, a sixth bangup
        /// would look up SND_r6, which InitAssetConfigs does not register.
        /// </summary>
        public PhantomSample[] samples_Bangups = new PhantomSample[5];

        public PhantomSample[] samples_Stingers = new PhantomSample[5];

        public PhantomSample[] samples_NorvaTix = new PhantomSample[6];

        public PhantomSample[] samples_GigBonusTrigs = new PhantomSample[15];

        public PhantomSample[] samples_GIG_Anticipations = new PhantomSample[3];

        /// <summary>
        /// readonly fixes only the array reference; InitializeAssets still writes its three
        /// entries.
        /// </summary>
        public readonly PhantomColor[] colors_ReelFrameGlow = new PhantomColor[3];

        /// <summary>
        /// Fifteen gig letters. Index i names gig set i for help pages and gig symbol tiles, and
        /// the gig tile loop also uses index j here to name the symbol within a set.
        /// </summary>
        private readonly string[] strings_GiGs = new string[]
        {
            "A",
            "B",
            "C",
            "D",
            "E",
            "F",
            "G",
            "H",
            "I",
            "J",
            "K",
            "L",
            "M",
            "N",
            "O"
        };

        private readonly string[] strings_StaticSymbols = new string[]
        {
            "Wild",
            "A",
            "B",
            "C",
            "D",
            "E",
            "F",
            "I",
            "G",
            "H",
            "_GigA",
            "_GigB",
            "_GigC",
            "_GigD",
            "_GigE",
            "_GigF",
            "_GigG",
            "_GigH",
            "_GigI",
            "_GigJ",
            "_GigK",
            "_GigL",
            "_GigM",
            "_GigN",
            "_GigO"
        };

        /// <summary>
        /// Same first ten names, in the same order, as strings_StaticSymbols. Each becomes
        /// Symbol_Sym plus the name plus _AECompData, e.g. Symbol_SymWild_AECompData, in both
        /// InitAssetConfigs and InitializeAssets.
        /// </summary>
        private readonly string[] strings_AnimatingSymbols = new string[]
        {
            "Wild",
            "A",
            "B",
            "C",
            "D",
            "E",
            "F",
            "I",
            "G",
            "H"
        };

        private const string string_GiGHelpPrefix = "Help_Gig";

        private const string string_GiGHelpSuffix = "_AECompData";

        private const string string_StaticSymbolPrefix = "Sym";

        private const string string_StaticSymbolSuffix = "";

        private const string string_AnimatedSymbolPrefix = "Symbol_Sym";

        private const string string_AnimatedSymbolSuffix = "_AECompData";

        private const string string_GiGSymbolPrefix = "Gig";

        private const string string_GiGSymbolSuffix = "_Sym";

        /// <summary>
        /// Passes the atlas to the base as its ILoader; the loading itself happens later in the two
        /// overrides.
        /// </summary>
        public LightningJackpotsAssetMap(Atlas atlas) : base((ILoader)atlas)
        {
        }

        protected override void InitAssetConfigs()
        {
            // Base configs are set up first; this method then adds one more config for the
            // LightningJackpots.unity3d bundle.
            base.InitAssetConfigs();
            int i;
            AssetConfig assetConfig = new AssetConfig("LightningJackpots.unity3d");
            assetConfig.AddJsonFilesToAssetConfig("Alpha", 1);
            assetConfig.AddJsonFilesToAssetConfig("NonAlpha", 4);
            assetConfig.AddJsonFilesToAssetConfig("Font", 1);
            // LightningJackpotsUNITY later feeds the coord loader and LightningJackpots96 the math
            // loader.
            assetConfig.AddFileToLoad(new AssetData("LightningJackpotsUNITY", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("LightningJackpots96", AssetType.Text));
            // Allocated here and not in InitializeAssets, which fills all sixteen slots. If this
            // line had not run first, that fill would throw a NullReferenceException.
            this.paylines = new PaylineConfigData[16];
            // Only three payline files are registered; InitializeAssets reuses them across the
            // sixteen slots.
            assetConfig.AddFileToLoad(new AssetData("LightningLines_Velranex_5x3_40_Lines_PaylineConfig", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("LightningJackpotsThreeReelPayline", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("LightningJackpotsDiamondPayline", AssetType.Text));
            // Registers Help_GigA_AECompData through Help_GigO_AECompData. The bound 15 is a
            // literal and must stay equal to the length of strings_GiGs.
            for (i = 0; i < 15; i++)
            {
                assetConfig.AddFileToLoad(new WrappedAssetData(this.StringConstructorForSymbolsAndHelpPages("Help_Gig", this.strings_GiGs[i], "_AECompData"), typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            }
            // Count<string>() on an array returns its length, so this registers one composition
            // per animating symbol name, ten in all.
            for (i = 0; i < this.strings_AnimatingSymbols.Count<string>(); i++)
            {
                assetConfig.AddFileToLoad(new WrappedAssetData(this.StringConstructorForSymbolsAndHelpPages("Symbol_Sym", this.strings_AnimatingSymbols[i], "_AECompData"), typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            }
            // Each composition is wrapped with the current view width and height, while the
            // particle systems below are wrapped by name and type only.
            assetConfig.AddFileToLoad(new WrappedAssetData("GiG_ReelFrameGlow_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("Background_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("Background_LightningRods_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("GiG_HelpPage_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("GiG_ReelFrame_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("GiG_WinBox_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("ReelFrame_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("Symbol_SymWILD_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("Transition_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("WildTransfer_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("SymWild_Intro_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("SymWild_Loop_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("SymWild_TextLoop_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("SymWild_TextIntro_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            // InitializeAssets fetches each of these through GetNewParticleSystem under the same
            // name.
            assetConfig.AddFileToLoad(new WrappedAssetData("GIGDiamondPayline", typeof(NewPhantomParticleSystem)));
            assetConfig.AddFileToLoad(new WrappedAssetData("GIGPayline", typeof(NewPhantomParticleSystem)));
            assetConfig.AddFileToLoad(new WrappedAssetData("Payline", typeof(NewPhantomParticleSystem)));
            assetConfig.AddFileToLoad(new WrappedAssetData("ReelLightning", typeof(NewPhantomParticleSystem)));
            assetConfig.AddFileToLoad(new WrappedAssetData("WebLightning", typeof(NewPhantomParticleSystem)));
            assetConfig.AddFileToLoad(new WrappedAssetData("WildChange", typeof(NewPhantomParticleSystem)));
            // Each sound gets an identifier with the SND_ prefix, which InitializeAssets passes to
            // GetPhantomSample, and a second name without it. The numbered hit, r, r_stinger, rs
            // and gig_ant entries must all be present, because InitializeAssets builds those
            // identifiers from loop counters.
            assetConfig.AddFileToLoad(new AssetData("SND_ant5", "ant5", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_ant3", "ant3", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_bell_without_lightning", "bell_without_lightning", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_gig_ant1", "gig_ant1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_gig_ant2", "gig_ant2", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_gig_ant3", "gig_ant3", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_gig_background", "gig_background", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_gig_roll_up", "gig_roll_up", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_gig_zaps_rotates", "gig_zaps_rotates", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_gigRSpin", "gigRSpin", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_gigrstop", "gigrstop", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_gigwindup2sec", "gigwindup2sec", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_hit1", "hit1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_hit10", "hit10", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_hit11", "hit11", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_hit12", "hit12", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_hit13", "hit13", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_hit14", "hit14", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_hit15", "hit15", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_hit2", "hit2", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_hit3", "hit3", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_hit4", "hit4", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_hit5", "hit5", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_hit6", "hit6", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_hit7", "hit7", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_hit8", "hit8", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_hit9", "hit9", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_jar", "jar", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_key", "key", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_kite", "kite", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_lbug", "lbug", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_lightbulb", "lightbulb", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_LJ_GameIntro", "LJ_GameIntro", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_logo_blimp", "logo_blimp", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_move_sound", "move_sound", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_power_up_gig", "power_up_gig", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_progressive_winbell_5", "progressive_winbell_5", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_r1", "r1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_r1_stinger", "r1_stinger", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_r2", "r2", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_r2_stinger", "r2_stinger", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_r3", "r3", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_r3_stinger", "r3_stinger", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_r4", "r4", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_r4_stinger", "r4_stinger", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_r5", "r5", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_r5_stinger", "r5_stinger", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_reelstop", "reelstop", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_rs1", "rs1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_rs2", "rs2", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_rs3", "rs3", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_rs4", "rs4", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_rs5", "rs5", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_rs6", "rs6", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_shut_down_sound_2", "shut_down_sound_2", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_start", "start", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_sw", "sw", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_tower", "tower", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_trans_out", "trans_out", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_win2", "win2", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_wind_up", "wind_up", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_zap_1", "zap_1", AssetType.Audio));
            // Adds the finished config to the inherited assetConfigs list alongside the base ones.
            this.assetConfigs.Add(assetConfig);
        }

        protected override void InitializeAssets()
        {
            // Base initialization runs before any lookup made by this class.
            base.InitializeAssets();
            // The math loader is parsed from text by GetLightningJackpotsMathLoader;
            // assetMapCoordLoader is an inherited field.
            this.mathLoader_Game = this.GetLightningJackpotsMathLoader("LightningJackpots96");
            this.assetMapCoordLoader = this.GetCoordLoader("LightningJackpotsUNITY");
            // Slot 0 holds the 5x3 40-line layout. Among slots 1 to 15, every fifth one starting
            // at 2 (2, 7, 12) uses the diamond layout and the rest use the three-reel layout. Each
            // line parses the text again into a new PaylineConfigData.
            this.paylines[0] = new PaylineConfigData(this.GetTextAsset("LightningLines_Velranex_5x3_40_Lines_PaylineConfig").text);
            this.paylines[1] = new PaylineConfigData(this.GetTextAsset("LightningJackpotsThreeReelPayline").text);
            this.paylines[2] = new PaylineConfigData(this.GetTextAsset("LightningJackpotsDiamondPayline").text);
            this.paylines[3] = new PaylineConfigData(this.GetTextAsset("LightningJackpotsThreeReelPayline").text);
            this.paylines[4] = new PaylineConfigData(this.GetTextAsset("LightningJackpotsThreeReelPayline").text);
            this.paylines[5] = new PaylineConfigData(this.GetTextAsset("LightningJackpotsThreeReelPayline").text);
            this.paylines[6] = new PaylineConfigData(this.GetTextAsset("LightningJackpotsThreeReelPayline").text);
            this.paylines[7] = new PaylineConfigData(this.GetTextAsset("LightningJackpotsDiamondPayline").text);
            this.paylines[8] = new PaylineConfigData(this.GetTextAsset("LightningJackpotsThreeReelPayline").text);
            this.paylines[9] = new PaylineConfigData(this.GetTextAsset("LightningJackpotsThreeReelPayline").text);
            this.paylines[10] = new PaylineConfigData(this.GetTextAsset("LightningJackpotsThreeReelPayline").text);
            this.paylines[11] = new PaylineConfigData(this.GetTextAsset("LightningJackpotsThreeReelPayline").text);
            this.paylines[12] = new PaylineConfigData(this.GetTextAsset("LightningJackpotsDiamondPayline").text);
            this.paylines[13] = new PaylineConfigData(this.GetTextAsset("LightningJackpotsThreeReelPayline").text);
            this.paylines[14] = new PaylineConfigData(this.GetTextAsset("LightningJackpotsThreeReelPayline").text);
            this.paylines[15] = new PaylineConfigData(this.GetTextAsset("LightningJackpotsThreeReelPayline").text);
            this.font_ReelFrame = this.GetPhantomFont("Font1", "ReelFrame_");
            this.font_WinBox = this.GetPhantomFont("Font1", "WinBox_");
            this.aeComp_Background_AECompData = this.GetAeComposition("Background_AECompData");
            this.aeComp_Background_LightningRods_AECompData = this.GetAeComposition("Background_LightningRods_AECompData");
            this.aeComp_GiG_HelpPage_AECompData = this.GetAeComposition("GiG_HelpPage_AECompData");
            this.aeComp_GiG_ReelFrame_AECompData = this.GetAeComposition("GiG_ReelFrame_AECompData");
            this.aeComp_GiG_WinBox_AECompData = this.GetAeComposition("GiG_WinBox_AECompData");
            this.aeComp_ReelFrame_AECompData = this.GetAeComposition("ReelFrame_AECompData");
            this.aeComp_GiG_ReelFrameGlow_AECompData = this.GetAeComposition("GiG_ReelFrameGlow_AECompData");
            // The help page and static tile arrays have literal sizes of 15 and 25. The static
            // loop below runs to the length of strings_StaticSymbols, so 25 must be at least that
            // length or the loop throws.
            this.aeComps_GiG_Help_Pages = new AnimatingAEComposition[15];
            this.animTileMaps_StaticSymbols = new AnimatingTileMap[25];
            this.aeComps_Symbol_Animations = new AnimatingAEComposition[this.strings_AnimatingSymbols.Count<string>()];
            int i = 0;
            while (i < 15)
            {
                // Fetches the names registered in InitAssetConfigs, so index 0 reads
                // Help_GigA_AECompData.
                this.aeComps_GiG_Help_Pages[i] = this.GetAeComposition(this.StringConstructorForSymbolsAndHelpPages("Help_Gig", this.strings_GiGs[i], "_AECompData"));
                i++;
            }
            // Each tile map is named Sym plus the entry, so index 10 gives Sym_GigA. It is wrapped
            // in an AnimatingTileMap with null and zeros for the remaining arguments.
            for (i = 0; i < this.strings_StaticSymbols.Count<string>(); i++)
            {
                string[] simpleString_Names = new string[]
                {
                    this.StringConstructorForSymbolsAndHelpPages("Sym", this.strings_StaticSymbols[i], string.Empty)
                };
                this.animTileMaps_StaticSymbols[i] = new AnimatingTileMap(this.GetPhantomTileMap(simpleString_Names), null, 0, 0, 0, 0f);
            }

            i = 0;
            // j and iArtGig are declared once here; j is also reused by the particle grid loops
            // further down.
            int j, iArtGig;
            for (; i < strings_AnimatingSymbols.Count<string>(); i++)
            {
                // Fetches each symbol animation by the name built the same way in
                // InitAssetConfigs, then sets it to loop.
                this.aeComps_Symbol_Animations[i] = this.GetAeComposition(this.StringConstructorForSymbolsAndHelpPages("Symbol_Sym", this.strings_AnimatingSymbols[i], "_AECompData"));
                this.aeComps_Symbol_Animations[i].SetLoopFlag(true);
            }
            // The outer length follows strings_GiGs, fifteen sets.
            this.animTileMaps_GigSymbols = new AnimatingTileMap[this.strings_GiGs.Count<string>()][];
            for (i = 0; i < strings_GiGs.Count<string>(); i++)
            {
                // Each gig set has its own symbol count from INTS_GIG_SYMBOL_COUNTS. That table
                // must have at least as many entries as strings_GiGs, and no count may go past the
                // 15 letters in strings_GiGs, because j indexes that array.
                this.animTileMaps_GigSymbols[i] = new AnimatingTileMap[LightningJackpotsSlotEnums.INTS_GIG_SYMBOL_COUNTS[i]];
                // The inner bound reads the same count table as the array length above, so each
                // inner array is filled completely.
                for (j = 0; j < LightningJackpotsSlotEnums.INTS_GIG_SYMBOL_COUNTS[i]; j++)
                {
                    iArtGig = i;
                    // Gig sets 3 and 13 do not have their own art for every symbol. From symbol
                    // index 4 onward they borrow the tiles of the previous set. For example, i =
                    // 3, j = 4 builds "GigC_SymE" instead of "GigD_SymE". Any change to the art
                    // for those sets has to keep this remapping in step.
                    if ((i == 3) || (i == 13))
                    {
                        if (j > 3)
                            iArtGig--;
                    }
                    // The name is Gig plus the art set letter, then _Sym, then symbol letter j; i
                    // = 0 with j = 2 would give GigA_SymC. _Sym travels in the middle argument,
                    // which the helper simply places between the other two.
                    string[] simpleString_Names = new string[]
                    {
                        this.StringConstructorForSymbolsAndHelpPages("Gig" + this.strings_GiGs[iArtGig], "_Sym", this.strings_GiGs[j])
                    };
                    this.animTileMaps_GigSymbols[i][j] = new AnimatingTileMap(this.GetPhantomTileMap(simpleString_Names), null, 0, 0, 0, 0f);
                }
            }
            string[] simpleString_Name = new string[]
            {
                "SymbolBlank"
            };
            // SymbolBlank is wrapped with the same null and zero arguments as the static symbol
            // tiles.
            this.animTileMap_Blank = new AnimatingTileMap(this.GetPhantomTileMap(simpleString_Name), null, 0, 0, 0, 0f);
            // Loaded separately from the looping Symbol_SymWild_AECompData entry in
            // aeComps_Symbol_Animations, and this one is not set to loop here.
            this.aeComp_Symbol_SymWILD_AECompData = this.GetAeComposition("Symbol_SymWILD_AECompData");
            this.aeComp_Transition_AECompData = this.GetAeComposition("Transition_AECompData");
            this.aeComp_WildTransfer_AECompData = this.GetAeComposition("WildTransfer_AECompData");
            this.aeComp_WildTransfer_AECompData.SetLoopFlag(true);
            // The Intro and TextIntro compositions keep their default loop setting, while
            // WildTransfer, Loop and TextLoop are set to loop.
            this.aeComp_SymWild_Intro_AECompData = this.GetAeComposition("SymWild_Intro_AECompData");
            this.aeComp_SymWild_Loop_AECompData = this.GetAeComposition("SymWild_Loop_AECompData");
            this.aeComp_SymWild_Loop_AECompData.SetLoopFlag(true);
            this.aeComp_SymWild_TextLoop_AECompData = this.GetAeComposition("SymWild_TextLoop_AECompData");
            this.aeComp_SymWild_TextLoop_AECompData.SetLoopFlag(true);
            this.aeComp_SymWild_TextIntro_AECompData = this.GetAeComposition("SymWild_TextIntro_AECompData");
            this.particle_GIGDiamondPayline = this.GetNewParticleSystem("GIGDiamondPayline");
            this.particle_GIGPayline = this.GetNewParticleSystem("GIGPayline");
            this.particle_Payline = this.GetNewParticleSystem("Payline");
            this.particle_ReelLightning = this.GetNewParticleSystem("ReelLightning");
            this.particle_WebLightning = this.GetNewParticleSystem("WebLightning");
            this.particle_WildChange = this.GetNewParticleSystem("WildChange");
            // Each clone is set to loop and gets full offset and new-style clipping.
            // CreateSpritesWildChangeParticle reads this grid cell by cell with the same 5 and 3
            // bounds, so the shapes must match.
            this.particles_WildChange = new NewPhantomParticleSystem[5][];
            for (i = 0; i < 5; i++)
            {
                this.particles_WildChange[i] = new NewPhantomParticleSystem[3];
                for (j = 0; j < 3; j++)
                {
                    this.particles_WildChange[i][j] = this.particle_WildChange.Clone();
                    this.particles_WildChange[i][j].SetLoopFlag(true);
                    this.particles_WildChange[i][j].ActivateFullOffset(true);
                    this.particles_WildChange[i][j].ActivateNewStyleClipping();
                }
            }
            // Same shape and settings as the WildChange grid; CreateSpritesPaylineParticle reads
            // it back.
            this.particles_Payline = new NewPhantomParticleSystem[5][];
            for (i = 0; i < 5; i++)
            {
                this.particles_Payline[i] = new NewPhantomParticleSystem[3];
                for (j = 0; j < 3; j++)
                {
                    this.particles_Payline[i][j] = this.particle_Payline.Clone();
                    this.particles_Payline[i][j].SetLoopFlag(true);
                    this.particles_Payline[i][j].ActivateFullOffset(true);
                    this.particles_Payline[i][j].ActivateNewStyleClipping();
                }
            }
            // Built like the other grids, except that these clones are not set to loop.
            this.particles_WebLightning = new NewPhantomParticleSystem[5][];
            for (i = 0; i < 5; i++)
            {
                this.particles_WebLightning[i] = new NewPhantomParticleSystem[3];
                for (j = 0; j < 3; j++)
                {
                    this.particles_WebLightning[i][j] = this.particle_WebLightning.Clone();
                    this.particles_WebLightning[i][j].ActivateFullOffset(true);
                    this.particles_WebLightning[i][j].ActivateNewStyleClipping();
                }
            }
            // Index i loads the sample numbered i + 1, so samples_Bangups[0] is SND_r1 and
            // samples_Bangups[4] is SND_r5.
            for (i = 0; i < this.samples_Bangups.Length; i++)
            {
                this.samples_Bangups[i] = this.GetPhantomSample("SND_r" + (i + 1).ToString(), true);
            }
            // Same numbering with a _stinger suffix, so index 2 loads SND_r3_stinger.
            for (i = 0; i < this.samples_Stingers.Length; i++)
            {
                this.samples_Stingers[i] = this.GetPhantomSample("SND_r" + (i + 1).ToString() + "_stinger", true);
            }
            // Six entries, SND_rs1 through SND_rs6.
            for (i = 0; i < this.samples_NorvaTix.Length; i++)
            {
                this.samples_NorvaTix[i] = this.GetPhantomSample("SND_rs" + (i + 1).ToString(), true);
            }
            // Index 14 loads SND_hit15, the last hit sample registered.
            for (i = 0; i < this.samples_GigBonusTrigs.Length; i++)
            {
                this.samples_GigBonusTrigs[i] = this.GetPhantomSample("SND_hit" + (i + 1).ToString(), true);
            }
            // Three entries, SND_gig_ant1 through SND_gig_ant3.
            for (i = 0; i < this.samples_GIG_Anticipations.Length; i++)
            {
                this.samples_GIG_Anticipations[i] = this.GetPhantomSample("SND_gig_ant" + (i + 1).ToString(), true);
            }
            this.sample_ant3 = this.GetPhantomSample("SND_ant3", true);
            this.sample_ant5 = this.GetPhantomSample("SND_ant5", true);
            this.sample_bell_without_lightning = this.GetPhantomSample("SND_bell_without_lightning", true);
            this.sample_gig_background = this.GetPhantomSample("SND_gig_background", true);
            this.sample_gig_roll_up = this.GetPhantomSample("SND_gig_roll_up", true);
            this.sample_gig_zaps_rotates = this.GetPhantomSample("SND_gig_zaps_rotates", true);
            this.sample_gigRSpin = this.GetPhantomSample("SND_gigRSpin", true);
            this.sample_gigrstop = this.GetPhantomSample("SND_gigrstop", true);
            this.sample_gigwindup2sec = this.GetPhantomSample("SND_gigwindup2sec", true);
            this.sample_jar = this.GetPhantomSample("SND_jar", true);
            this.sample_key = this.GetPhantomSample("SND_key", true);
            this.sample_kite = this.GetPhantomSample("SND_kite", true);
            this.sample_lbug = this.GetPhantomSample("SND_lbug", true);
            this.sample_lightbulb = this.GetPhantomSample("SND_lightbulb", true);
            this.sample_LJ_GameIntro = this.GetPhantomSample("SND_LJ_GameIntro", true);
            this.sample_logo_blimp = this.GetPhantomSample("SND_logo_blimp", true);
            this.sample_move_sound = this.GetPhantomSample("SND_move_sound", true);
            this.sample_power_up_gig = this.GetPhantomSample("SND_power_up_gig", true);
            this.sample_reelstop = this.GetPhantomSample("SND_reelstop", true);
            this.sample_shut_down_sound_2 = this.GetPhantomSample("SND_shut_down_sound_2", true);
            this.sample_start = this.GetPhantomSample("SND_start", true);
            this.sample_sw = this.GetPhantomSample("SND_sw", true);
            this.sample_tower = this.GetPhantomSample("SND_tower", true);
            this.sample_trans_out = this.GetPhantomSample("SND_trans_out", true);
            this.sample_win2 = this.GetPhantomSample("SND_win2", true);
            this.sample_wind_up = this.GetPhantomSample("SND_wind_up", true);
            this.sample_zap_1 = this.GetPhantomSample("SND_zap_1", true);
            this.sample_progressive_winbell_5 = this.GetPhantomSample("SND_progressive_winbell_5", true);
            // Writes the three glow colors into the readonly array; each color takes four float
            // components, and the last one is 1 in all three.
            this.colors_ReelFrameGlow[0] = new PhantomColor(0f, 0.92156863f, 1f, 1f);
            this.colors_ReelFrameGlow[1] = new PhantomColor(1f, 0.5882353f, 0f, 1f);
            this.colors_ReelFrameGlow[2] = new PhantomColor(0.92941177f, 0f, 1f, 1f);
        }

        /// <summary>
        /// Reads the named text asset and parses its text into a new MultiPayoutMathLoader. Each
        /// call parses again; nothing is cached.
        /// </summary>
        public MultiPayoutMathLoader GetLightningJackpotsMathLoader(string uniqueIdentifier)
        {
            TextAsset textAsset = this.GetTextAsset(uniqueIdentifier);
            return new MultiPayoutMathLoader(textAsset.text);
        }

        /// <summary>
        /// Each Create method builds a new sprite per call from a field set in InitializeAssets.
        /// Called before that, it passes a null field to the factory. GetMidPoint(0) places the
        /// sprite at coordinate entry 0.
        /// </summary>
        public PhantomSprite CreateSpriteLightningRodsBackground()
        {
            return PhantomSpriteFactory.CreateAnimatingAECompSprite(this.aeComp_Background_LightningRods_AECompData, Coords.GetMidPoint(0), 1f);
        }

        public PhantomSprite CreateSpriteReelFrame()
        {
            return PhantomSpriteFactory.CreateAnimatingAECompSprite(this.aeComp_ReelFrame_AECompData, Coords.GetMidPoint(0), 1f);
        }

        /// <summary>
        /// Same composition and arguments as CreateSpriteTallyWinBox.
        /// </summary>
        public PhantomSprite CreateSpriteGIGWinBox()
        {
            return PhantomSpriteFactory.CreateAnimatingAECompSprite(this.aeComp_GiG_WinBox_AECompData, Coords.GetMidPoint(0), 0f);
        }

        /// <summary>
        /// Uses the WinBox font at the midpoint of coordinate entry 39, with that entry's rect
        /// width and empty text; CreateSpriteTallyWinBoxFont is identical.
        /// </summary>
        public PhantomSprite CreateSpriteGIGWinBoxFont()
        {
            return PhantomSpriteFactory.CreateFontSprite(this.font_WinBox, Coords.GetMidPoint(39), 0f, string.Empty, Coords.GetRect(39).w);
        }

        /// <summary>
        /// Uses texture SymbolCreditBox at coordinate entry 34; CreateSpriteMiniTallyCreditBox uses
        /// the same texture at entry 0.
        /// </summary>
        public PhantomSprite CreateSpriteSymbolCreditBox()
        {
            return PhantomSpriteFactory.CreateTextureSprite(this.GetPhantomTextureFromJSON("SymbolCreditBox"), Coords.GetMidPoint(34), 0f);
        }

        /// <summary>
        /// Wraps each cell of particles_WildChange in its own particle sprite and keeps the [5][3]
        /// shape. The grid only exists once InitializeAssets has run.
        /// </summary>
        public PhantomSprite[][] CreateSpritesWildChangeParticle()
        {
            PhantomSprite[][] array = new PhantomSprite[5][];
            for (int i = 0; i < 5; i++)
            {
                array[i] = new PhantomSprite[3];
                for (int j = 0; j < 3; j++)
                {
                    array[i][j] = PhantomSpriteFactory.CreateParticleSprite(this.particles_WildChange[i][j], Coords.GetMidPoint(0), 1f, true, true);
                }
            }
            return array;
        }

        /// <summary>
        /// Wraps the prototype particle_WebLightning itself, not one of the grid clones made from
        /// it.
        /// </summary>
        public PhantomSprite CreateSpriteWebLightningParticle()
        {
            return PhantomSpriteFactory.CreateParticleSprite(this.particle_WebLightning, Coords.GetMidPoint(0), 1f, true, true);
        }

        public PhantomSprite CreateSpriteGIGTransition()
        {
            return PhantomSpriteFactory.CreateAnimatingAECompSprite(this.aeComp_Transition_AECompData, Coords.GetMidPoint(0), 1f);
        }

        public PhantomSprite CreateSpriteGIGReelFrame()
        {
            return PhantomSpriteFactory.CreateAnimatingAECompSprite(this.aeComp_GiG_ReelFrame_AECompData, Coords.GetMidPoint(0), 1f);
        }

        /// <summary>
        /// Same shape and pattern as CreateSpritesWildChangeParticle, over the looping
        /// particles_Payline grid.
        /// </summary>
        public PhantomSprite[][] CreateSpritesPaylineParticle()
        {
            PhantomSprite[][] array = new PhantomSprite[5][];
            for (int i = 0; i < 5; i++)
            {
                array[i] = new PhantomSprite[3];
                for (int j = 0; j < 3; j++)
                {
                    array[i][j] = PhantomSpriteFactory.CreateParticleSprite(this.particles_Payline[i][j], Coords.GetMidPoint(0), 1f, true, true);
                }
            }
            return array;
        }

        /// <summary>
        /// Same pattern, but over the non-looping particles_WebLightning grid.
        /// </summary>
        public PhantomSprite[][] CreateSpritesWebLightning()
        {
            PhantomSprite[][] array = new PhantomSprite[5][];
            for (int i = 0; i < 5; i++)
            {
                array[i] = new PhantomSprite[3];
                for (int j = 0; j < 3; j++)
                {
                    array[i][j] = PhantomSpriteFactory.CreateParticleSprite(this.particles_WebLightning[i][j], Coords.GetMidPoint(0), 1f, true, true);
                }
            }
            return array;
        }

        public PhantomSprite CreateSpriteTallyWinBox()
        {
            return PhantomSpriteFactory.CreateAnimatingAECompSprite(this.aeComp_GiG_WinBox_AECompData, Coords.GetMidPoint(0), 0f);
        }

        public PhantomSprite CreateSpriteMiniTallyCreditBox()
        {
            return PhantomSpriteFactory.CreateTextureSprite(this.GetPhantomTextureFromJSON("SymbolCreditBox"), Coords.GetMidPoint(0), 0f);
        }

        public PhantomSprite CreateSpriteTallyWinBoxFont()
        {
            return PhantomSpriteFactory.CreateFontSprite(this.font_WinBox, Coords.GetMidPoint(39), 0f, string.Empty, Coords.GetRect(39).w);
        }

        /// <summary>
        /// Like the tally win box font, but at coordinate entry 40 with that rect's width.
        /// </summary>
        public PhantomSprite CreateSpriteMiniTallyCreditBoxFont()
        {
            return PhantomSpriteFactory.CreateFontSprite(this.font_WinBox, Coords.GetMidPoint(40), 0f, string.Empty, Coords.GetRect(40).w);
        }

        /// <summary>
        /// Concatenates prefix, middle and suffix in order, and C# concatenation treats a null part
        /// as empty. Callers pass string.Empty as the suffix for static tiles and put _Sym in the
        /// middle slot for gig tiles.
        /// </summary>
        private string StringConstructorForSymbolsAndHelpPages(string sPrefix, string sVariable, string sSuffix)
        {
            string sMerge = sPrefix + sVariable + sSuffix;
            return sMerge;
        }

        /// <summary>
        /// Builds fifteen ReelFrame font sprites at coordinate entries 17 to 31 (i = 0 gives 17, i
        /// = 14 gives 31). Every sprite gets the same width, 0.8 times the width of rect 40, rather
        /// than its own entry's width.
        /// </summary>
        public PhantomSprite[] CreateSpritesGigWinFonts()
        {
            PhantomSprite[] array = new PhantomSprite[15];
            for (int i = 0; i < array.Length; i++)
            {
                array[i] = PhantomSpriteFactory.CreateFontSprite(this.font_ReelFrame, Coords.GetMidPoint(17 + i), 1f, string.Empty, Coords.GetRect(40).w * 0.8f);
            }
            return array;
        }

        /// <summary>
        /// Places the ReelLightning prototype at the default PhantomPoint rather than at a
        /// coordinate entry.
        /// </summary>
        public PhantomSprite CreateSpriteForGIGLightning()
        {
            return PhantomSpriteFactory.CreateParticleSprite(this.particle_ReelLightning, default(PhantomPoint), 1f, true, true);
        }
    }

}
