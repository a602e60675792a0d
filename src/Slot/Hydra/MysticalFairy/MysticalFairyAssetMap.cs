/*
 * Registers and then resolves every asset one slot game needs: animation compositions, audio
 * clips, fonts, particle systems, textures, symbol tile maps, the coordinate and math loaders, and
 * the payline table. InitAssetConfigs builds one AssetConfig for the "MysticalFairy.unity3d"
 * bundle. It lists JSON groups, text files, compositions, audio clips and particle systems by
 * name, then adds that config to the inherited assetConfigs list. InitializeAssets looks the
 * assets up again by string key and stores each in a public field or in a fixed-order array for
 * other game code to read. The keys are what tie the two methods together, so a name added,
 * renamed or removed in one method must change in the other. InitializeAssets only makes sense
 * once the registered files have been loaded.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.MysticalFairy
{
    /// <summary>
    /// Derives from AssetMap and adds only public asset fields, the two overrides and the symbol
    /// tile map setup. Every public field keeps its default null until InitializeAssets assigns it,
    /// so code that reads these fields earlier gets null.
    /// </summary>
    public class MysticalFairyAssetMap : AssetMap
    {
        #region AE Composition
        /// <summary>
        /// Each single composition field is filled from the key equal to its name without the
        /// "aeComp_" prefix. For example, aeComp_Bkg_AECompData is read from "Bkg_AECompData", the
        /// same name registered as a WrappedAssetData in InitAssetConfigs.
        /// </summary>
        public AnimatingAEComposition aeComp_BFBns_Board_AECompData;
        public AnimatingAEComposition aeComp_Bkg_AECompData;
        public AnimatingAEComposition aeComp_EFBns_AECompData;
        public AnimatingAEComposition aeComp_EFBns_Transition_AECompData;
        public AnimatingAEComposition aeComp_MushBns_Board_AECompData;
        public AnimatingAEComposition aeComp_MushBns_PickIdle_AECompData;
        public AnimatingAEComposition aeComp_PressToStart_AECompData;
        public AnimatingAEComposition aeComp_ReelFrame_AECompData;
        public AnimatingAEComposition aeComp_SkyBns_AECompData;
        public AnimatingAEComposition aeComp_Sym_CaterpillarBns_AECompData;
        public AnimatingAEComposition aeComp_Sym_MoonBns_AECompData;
        public AnimatingAEComposition aeComp_Sym_MushroomBns_AECompData;
        public AnimatingAEComposition aeComp_Sym_Wild_AECompData;
        public AnimatingAEComposition aeComp_Fairy_Intro_Enter_AECompData;
        public AnimatingAEComposition aeComp_Fairy_Intro_Move_AECompData;
        public AnimatingAEComposition aeComp_Pick_FairyReveal_AECompData;
        /// <summary>
        /// Both butterfly arrays hold three entries, and index i is read from the key numbered i+1.
        /// Index 0 is "BFBns_Butterfly01_..." and index 2 is "BFBns_Butterfly03_...". The fly and
        /// idle arrays use the same index for the same butterfly.
        /// </summary>
        public AnimatingAEComposition[] aeComp_BFBns_Butterfly_Fly_AECompData;
        public AnimatingAEComposition[] aeComp_BFBns_Butterfly_Idle_AECompData;
        #endregion

        #region Samples
        /// <summary>
        /// Every single sample field except sample_MoonTrigger is read from "SND_" plus the part of
        /// its name after "sample_". For example, sample_bangend comes from "SND_bangend".
        /// </summary>
        public PhantomSample sample_bangend;
        public PhantomSample sample_bangup;
        public PhantomSample sample_BB_music;
        public PhantomSample sample_BB_music_end;
        public PhantomSample sample_BB_trigger_1;
        public PhantomSample sample_BB_trigger_2;
        public PhantomSample sample_BB_trigger_3;
        public PhantomSample sample_constell_appear;
        public PhantomSample sample_constell_change;
        public PhantomSample sample_constell_low;
        public PhantomSample sample_EF_Intro;
        public PhantomSample sample_fairy_ani_2;
        public PhantomSample sample_FF_ani;
        public PhantomSample sample_FF_intro;
        public PhantomSample sample_FF_loop;
        public PhantomSample sample_frame;
        public PhantomSample sample_FS_music_intro;
        public PhantomSample sample_FS_music_loop;
        public PhantomSample sample_Glock_A4;
        public PhantomSample sample_Glock_C4;
        public PhantomSample sample_Glock_C5;
        public PhantomSample sample_Glock_D5;
        public PhantomSample sample_Glock_F4;
        public PhantomSample sample_Glock_F5;
        public PhantomSample sample_Glock_G4;
        public PhantomSample sample_Glock_G5;
        public PhantomSample sample_MM_BB_2;
        public PhantomSample sample_MM_BB_3;
        public PhantomSample sample_MM_BB_4;
        /// <summary>
        /// Unlike the other single samples, this one is read from "SND_MM_FF_1b", so its field name
        /// does not reveal its key.
        /// </summary>
        public PhantomSample sample_MoonTrigger;
        /// <summary>
        /// Two entries: index 0 is "SND_MM_FF_1c" and index 1 is "SND_MM_FF_1d".
        /// </summary>
        public PhantomSample[] samples_MoonIntroPull;
        /// <summary>
        /// Seven entries in letter order: index 0 is "SND_MM_FF_2b" and index 6 is "SND_MM_FF_2h".
        /// An index of 7 or more would fall outside the array.
        /// </summary>
        public PhantomSample[] samples_MoonPickCredit;
        /// <summary>
        /// Two entries: index 0 is "SND_MM_FF_4a" and index 1 is "SND_MM_FF_4b".
        /// </summary>
        public PhantomSample[] samples_MoonPickFairy;
        public PhantomSample sample_MM_FF_5a;
        /// <summary>
        /// Three entries, "SND_MM_FF_6b", "6c" and "6d", at indices 0 to 2. The following
        /// samples_SkyBonusEnd holds two entries, "SND_MM_FF_7a" at 0 and "SND_MM_FF_7c" at 1.
        /// </summary>
        public PhantomSample[] samples_SkyPick;
        public PhantomSample[] samples_SkyBonusEnd;
        public PhantomSample sample_MM_FS_1;
        public PhantomSample sample_MM_FS_2;
        public PhantomSample sample_MM_FS_5;
        public PhantomSample sample_MM_intro;
        public PhantomSample sample_MM_loop;
        public PhantomSample sample_MM_MM_1;
        public PhantomSample sample_MM_MM_2;
        /// <summary>
        /// Four entries taken from "SND_MM_MM_3" through "SND_MM_MM_6". The index is therefore the
        /// clip number minus 3: index 0 is MM_MM_3 and index 3 is MM_MM_6.
        /// </summary>
        public PhantomSample[] samples_MM_Mult_Sounds;
        public PhantomSample sample_MM_MM_7;
        public PhantomSample sample_MM_MM_9;
        public PhantomSample sample_MM_touch_6;
        public PhantomSample sample_MM_trigger_1;
        public PhantomSample sample_MM_trigger_2;
        public PhantomSample sample_MM_trigger_3;
        public PhantomSample sample_pick_low;
        public PhantomSample sample_ReelStop;
        public PhantomSample sample_ring_ani;
        /// <summary>
        /// Three entries whose indices do not follow the clip numbers: index 0 is "SND_rspin1",
        /// index 1 is "SND_rspin2" and index 2 is "SND_rspin6".
        /// </summary>
        public PhantomSample[] samples_rspin;
        public PhantomSample sample_SHROOMS;
        public PhantomSample sample_shroom_fairy_2;
        public PhantomSample sample_sky_music_intro;
        public PhantomSample sample_sky_music_loop;
        public PhantomSample sample_sparkle_2;
        public PhantomSample sample_spit_out;
        public PhantomSample sample_suck_in;
        public PhantomSample sample_wand_ani;
        public PhantomSample sample_wild_ani;
        #endregion

        #region Phantom Fonts
        /// <summary>
        /// All five fonts are read from the group "Fonts1" with a name prefix. The prefix does not
        /// always match the field: font_MoonPickFont uses "PickFont_" and font_PickGreyFont uses
        /// "PickGrayFont_".
        /// </summary>
        public PhantomFont phantomFont_BFBnsSmallFont;
        public PhantomFont phantomFont_BFBnsFont;
        public PhantomFont font_MoonPickFont;
        public PhantomFont font_PickGreyFont;
        public PhantomFont font_SkyPickFont;
        #endregion

        #region Particles
        /// <summary>
        /// Each particle field is read with the key equal to its name after "particle_". All
        /// thirteen keys are registered as NewPhantomParticleSystem entries in InitAssetConfigs.
        /// </summary>
        public NewPhantomParticleSystem particle_BFBns_SymbolChange;
        public NewPhantomParticleSystem particle_Cat;
        public NewPhantomParticleSystem particle_MoonBkg;
        public NewPhantomParticleSystem particle_MoonTop;
        public NewPhantomParticleSystem particle_MushBns_SymHighlight;
        public NewPhantomParticleSystem particle_Pick_Idle;
        public NewPhantomParticleSystem particle_ATTACH_Fairy_GoldTrail;
        public NewPhantomParticleSystem particle_ATTACH_Fairy_Wand;
        public NewPhantomParticleSystem particle_ATTACH_Fairy_Wings;
        public NewPhantomParticleSystem particle_ATTACH_Pick_FairyRevealDot;
        public NewPhantomParticleSystem particle_Pick;
        public NewPhantomParticleSystem particle_Wild;
        public NewPhantomParticleSystem particle_SkyPick;
        #endregion

        #region Textures
        /// <summary>
        /// Textures are not registered one by one in InitAssetConfigs; they are resolved by name
        /// through GetPhantomTextureFromJSON. Several keys differ from the field names, for example
        /// texture_FairyGrey reads "EFBns_FairyGray" and texture_EmptyCaterpillar reads
        /// "BFBns_SymEmpty".
        /// </summary>
        public PhantomTexture texture_ReelDivider;
        public PhantomTexture texture_MushroomBonusTitle;
        public PhantomTexture texture_MushroomYellow;
        /// <summary>
        /// Picked and unpicked mushroom arrays are parallel, six slots each. The slots in order are
        /// 3X, 4X, 5X, 6X, FreeSpins and EFBns, and each unpicked slot holds the "Gray" form of the
        /// picked texture at the same index.
        /// </summary>
        public PhantomTexture[] textures_MushroomsPicked;
        public PhantomTexture[] textures_MushroomsUnPicked;
        public PhantomTexture texture_FairyGrey;
        public PhantomTexture texture_ButtferflyBonusTitle;
        public PhantomTexture texture_EmptyCaterpillar;
        public PhantomTexture texture_BFBns_Tally;
        /// <summary>
        /// Five entries: index 0 is "Logo" and indices 1 to 4 are "InfoText_01" to "InfoText_04".
        /// </summary>
        public PhantomTexture[] textures_InfoText;
        /// <summary>
        /// Eighteen moon symbols, and textures_MoonSymbolsGlow uses the same index for the glow
        /// version. For example, index 7 is "EFBns_Fish" here and "EFBns_FishGlow" there.
        /// </summary>
        public PhantomTexture[] textures_MoonSymbols;
        public PhantomTexture[] textures_MoonSymbolsGlow;
        /// <summary>
        /// Five sky symbols at indices 0 to 4, from "Pick01_Outline" to "Pick05_Outline".
        /// textures_SkySymbolsGlow holds the matching "_Glow" textures at the same index.
        /// </summary>
        public PhantomTexture[] textures_SkySymbols;
        public PhantomTexture[] textures_SkySymbolsGlow;
        /// <summary>
        /// Index i is read from "BFBns_Credit" followed by i, so index 3 holds "BFBns_Credit3".
        /// </summary>
        public PhantomTexture[] textures_ButterflyBonusIntValues; // 0-5
        #endregion

        #region Other   
        /// <summary>
        /// Built by InitializeSymbols with ten slots. Slots 0 and 7 are null because their names
        /// are empty, so any caller that indexes this array must handle those two nulls.
        /// </summary>
        public AnimatingTileMap[] pAnimTilemap_Symbols;
        /// <summary>
        /// Built from the text asset "MysticalFairy96", which InitAssetConfigs registers as a plain
        /// text file.
        /// </summary>
        public MathLoader mathLoader;
        /// <summary>
        /// Parsed from the full text of the "MysticalFairy_Paylines" text asset.
        /// </summary>
        public PaylineConfigData paylineConfig;
        #endregion
        /// <summary>
        /// Only forwards the atlas to the base class; no asset is registered or resolved here.
        /// </summary>
        public MysticalFairyAssetMap(Atlas atlas) : base(atlas) { }

        /// <summary>
        /// Describes what must be loaded but fetches nothing itself. Every name added here must be
        /// matched by the key that InitializeAssets later reads, or the matching field will not
        /// receive that asset.
        /// </summary>
        protected override void InitAssetConfigs()
        {
            // -------------------------------------
            // MysticalFairy.unity3d asset config
            // -------------------------------------
            AssetConfig MysticalFairy_IPhone_cfg = new AssetConfig("MysticalFairy.unity3d");

            // The helper is called for three JSON groups with counts 2, 3 and 1. InitializeAssets
            // later reads its fonts from a group named "Fonts1" and its textures through
            // GetPhantomTextureFromJSON.
            AssetMapHelper.AddJsonFilesToAssetConfig(MysticalFairy_IPhone_cfg, "Alpha", 2);
            AssetMapHelper.AddJsonFilesToAssetConfig(MysticalFairy_IPhone_cfg, "NonAlpha", 3);
            AssetMapHelper.AddJsonFilesToAssetConfig(MysticalFairy_IPhone_cfg, "Fonts", 1);

            // These three text files are consumed in InitializeAssets: paylines feed
            // PaylineConfigData, the coords feed the coordinate loader and "MysticalFairy96" feeds
            // the math loader.
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("MysticalFairy_Paylines", AssetType.Text));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("MysticalFairyUNITY_Coords", AssetType.Text));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("MysticalFairy96", AssetType.Text));

            // Each composition is wrapped with the current viewWidth and viewHeight. The particle
            // systems further down are registered without any view size.
            MysticalFairy_IPhone_cfg.AddFileToLoad(new WrappedAssetData("BFBns_Board_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new WrappedAssetData("Bkg_AECompData",typeof(AnimatingAEComposition), viewWidth, viewHeight));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new WrappedAssetData("EFBns_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new WrappedAssetData("EFBns_Transition_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new WrappedAssetData("MushBns_Board_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new WrappedAssetData("MushBns_PickIdle_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new WrappedAssetData("PressToStart_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new WrappedAssetData("ReelFrame_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new WrappedAssetData("SkyBns_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new WrappedAssetData("Sym_CaterpillarBns_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new WrappedAssetData("Sym_MoonBns_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new WrappedAssetData("Sym_MushroomBns_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new WrappedAssetData("Sym_Wild_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new WrappedAssetData("Fairy_Intro_Move_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new WrappedAssetData("Pick_FairyReveal_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new WrappedAssetData("Fairy_Intro_Enter_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));

            // Registers six names, a fly and an idle composition for each of three butterflies.
            // These must mirror the three-slot arrays filled in InitializeAssets.
            for (int i = 0; i < 3; i++)
            {
                // The padding is a literal "0" prefix, so it gives two-digit numbers only while i
                // + 1 stays below 10. Here i + 1 runs 1 to 3 and gives "01", "02" and "03".
                string s = "0" + (i + 1).ToString();
                MysticalFairy_IPhone_cfg.AddFileToLoad(new WrappedAssetData("BFBns_Butterfly" + s + "_Fly_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
                MysticalFairy_IPhone_cfg.AddFileToLoad(new WrappedAssetData("BFBns_Butterfly" + s + "_Idle_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            }

            // Each clip is registered with an "SND_" key and a bare name. InitializeAssets looks
            // clips up only by the "SND_" key.
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_bangend", "bangend", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_bangup", "bangup", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_BB_music", "BB_music", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_BB_music_end", "BB_music_end", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_BB_trigger_1", "BB_trigger_1", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_BB_trigger_2", "BB_trigger_2", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_BB_trigger_3", "BB_trigger_3", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_constell_appear", "constell_appear", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_constell_change", "constell_change", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_constell_low", "constell_low", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_EF_Intro", "EF_Intro", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_fairy_ani_2", "fairy_ani_2", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_FF_ani", "FF_ani", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_FF_intro", "FF_intro", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_FF_loop", "FF_loop", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_frame", "frame", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_FS_music_intro", "FS_music_intro", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_FS_music_loop", "FS_music_loop", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_Glock_A4", "Glock_A4", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_Glock_C4", "Glock_C4", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_Glock_C5", "Glock_C5", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_Glock_D5", "Glock_D5", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_Glock_F4", "Glock_F4", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_Glock_F5", "Glock_F5", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_Glock_G4", "Glock_G4", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_Glock_G5", "Glock_G5", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_MM_BB_2", "MM_BB_2", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_MM_BB_3", "MM_BB_3", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_MM_BB_4", "MM_BB_4", AssetType.Audio));
            // Clips in the MM_FF range are stored mostly in arrays rather than in fields of the
            // same name. 1b becomes sample_MoonTrigger, 1c and 1d the intro pulls, 2b to 2h the
            // credit picks, 4a and 4b the fairy picks, 6b to 6d the sky picks, and 7a and 7c the
            // sky bonus end.
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_MM_FF_1b", "MM_FF_1b", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_MM_FF_1c", "MM_FF_1c", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_MM_FF_1d", "MM_FF_1d", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_MM_FF_2b", "MM_FF_2b", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_MM_FF_2c", "MM_FF_2c", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_MM_FF_2d", "MM_FF_2d", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_MM_FF_2e", "MM_FF_2e", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_MM_FF_2f", "MM_FF_2f", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_MM_FF_2g", "MM_FF_2g", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_MM_FF_2h", "MM_FF_2h", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_MM_FF_4a", "MM_FF_4a", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_MM_FF_4b", "MM_FF_4b", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_MM_FF_5a", "MM_FF_5a", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_MM_FF_6b", "MM_FF_6b", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_MM_FF_6c", "MM_FF_6c", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_MM_FF_6d", "MM_FF_6d", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_MM_FF_7a", "MM_FF_7a", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_MM_FF_7c", "MM_FF_7c", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_MM_FS_1", "MM_FS_1", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_MM_FS_2", "MM_FS_2", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_MM_FS_5", "MM_FS_5", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_MM_intro", "MM_intro", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_MM_loop", "MM_loop", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_MM_MM_1", "MM_MM_1", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_MM_MM_2", "MM_MM_2", AssetType.Audio));
            // MM_MM_3 through MM_MM_6 are the four clips that fill samples_MM_Mult_Sounds, in that
            // order.
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_MM_MM_3", "MM_MM_3", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_MM_MM_4", "MM_MM_4", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_MM_MM_5", "MM_MM_5", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_MM_MM_6", "MM_MM_6", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_MM_MM_7", "MM_MM_7", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_MM_MM_9", "MM_MM_9", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_MM_touch_6", "MM_touch_6", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_MM_trigger_1", "MM_trigger_1", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_MM_trigger_2", "MM_trigger_2", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_MM_trigger_3", "MM_trigger_3", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_pick_low", "pick_low", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_ReelStop", "ReelStop", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_ring_ani", "ring_ani", AssetType.Audio));
            // Only rspin1, rspin2 and rspin6 are registered, and these three fill samples_rspin.
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_rspin1", "rspin1", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_rspin2", "rspin2", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_rspin6", "rspin6", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_SHROOMS", "SHROOMS", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_shroom_fairy_2", "shroom_fairy_2", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_sky_music_intro", "sky_music_intro", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_sky_music_loop", "sky_music_loop", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_sparkle_2", "sparkle_2", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_spit_out", "spit_out", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_suck_in", "suck_in", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_wand_ani", "wand_ani", AssetType.Audio));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new AssetData("SND_wild_ani", "wild_ani", AssetType.Audio));

            // Particle systems are registered by name and type only. Each name here matches a
            // GetNewParticleSystem call in InitializeAssets.
            MysticalFairy_IPhone_cfg.AddFileToLoad(new WrappedAssetData("BFBns_SymbolChange", typeof(NewPhantomParticleSystem)));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new WrappedAssetData("Cat", typeof(NewPhantomParticleSystem)));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new WrappedAssetData("MoonBkg", typeof(NewPhantomParticleSystem)));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new WrappedAssetData("MoonTop", typeof(NewPhantomParticleSystem)));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new WrappedAssetData("MushBns_SymHighlight", typeof(NewPhantomParticleSystem)));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new WrappedAssetData("Pick_Idle", typeof(NewPhantomParticleSystem)));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new WrappedAssetData("Wild", typeof(NewPhantomParticleSystem)));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new WrappedAssetData("ATTACH_Fairy_GoldTrail", typeof(NewPhantomParticleSystem)));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new WrappedAssetData("ATTACH_Fairy_Wand", typeof(NewPhantomParticleSystem)));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new WrappedAssetData("ATTACH_Fairy_Wings", typeof(NewPhantomParticleSystem)));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new WrappedAssetData("ATTACH_Pick_FairyRevealDot", typeof(NewPhantomParticleSystem)));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new WrappedAssetData("Pick", typeof(NewPhantomParticleSystem)));
            MysticalFairy_IPhone_cfg.AddFileToLoad(new WrappedAssetData("SkyPick", typeof(NewPhantomParticleSystem)));


            // Everything registered above takes effect only through this add; no other line puts
            // the config into assetConfigs.
            assetConfigs.Add(MysticalFairy_IPhone_cfg);
        }

        /// <summary>
        /// Resolves everything the config listed. It first assigns the coordinate loader, math
        /// loader and payline table, then builds the symbol tile maps. After that it fills
        /// compositions, samples, fonts, particles and textures, each by the same string key used
        /// at registration.
        /// </summary>
        protected override void InitializeAssets()
        {
            // assetMapCoordLoader is an inherited field, set here from the registered
            // "MysticalFairyUNITY_Coords" text file.
            assetMapCoordLoader = GetCoordLoader("MysticalFairyUNITY_Coords");
            mathLoader          = GetMathLoader("MysticalFairy96", false, false);
            // GetTextAsset returns an object whose text property holds the whole payline file, and
            // that full text is passed to the PaylineConfigData constructor.
            paylineConfig = new PaylineConfigData(GetTextAsset("MysticalFairy_Paylines").text);
            // Symbol tile maps are built here, before any composition or sample is assigned.
            InitializeSymbols();

            // Each key below is identical to a WrappedAssetData name registered in
            // InitAssetConfigs.
            aeComp_BFBns_Board_AECompData       = GetAeComposition("BFBns_Board_AECompData");
            aeComp_Bkg_AECompData               = GetAeComposition("Bkg_AECompData");
            aeComp_EFBns_AECompData             = GetAeComposition("EFBns_AECompData");
            aeComp_EFBns_Transition_AECompData  = GetAeComposition("EFBns_Transition_AECompData");
            aeComp_MushBns_Board_AECompData     = GetAeComposition("MushBns_Board_AECompData");
            aeComp_MushBns_PickIdle_AECompData  = GetAeComposition("MushBns_PickIdle_AECompData");
            aeComp_PressToStart_AECompData      = GetAeComposition("PressToStart_AECompData");
            aeComp_ReelFrame_AECompData         = GetAeComposition("ReelFrame_AECompData");
            aeComp_SkyBns_AECompData            = GetAeComposition("SkyBns_AECompData");
            aeComp_Sym_CaterpillarBns_AECompData = GetAeComposition("Sym_CaterpillarBns_AECompData");
            aeComp_Sym_MoonBns_AECompData = GetAeComposition("Sym_MoonBns_AECompData");
            aeComp_Sym_MushroomBns_AECompData = GetAeComposition("Sym_MushroomBns_AECompData");
            aeComp_Sym_Wild_AECompData = GetAeComposition("Sym_Wild_AECompData");
            aeComp_Fairy_Intro_Enter_AECompData = GetAeComposition("Fairy_Intro_Enter_AECompData");
            aeComp_Pick_FairyReveal_AECompData = GetAeComposition("Pick_FairyReveal_AECompData");
            aeComp_Fairy_Intro_Move_AECompData = GetAeComposition("Fairy_Intro_Move_AECompData");
            // Both arrays are sized 3, and that size must match the loop bound below and the
            // registration loop. A larger array would leave null slots; a larger loop bound would
            // index past the end.
            aeComp_BFBns_Butterfly_Fly_AECompData = new AnimatingAEComposition[3];
            aeComp_BFBns_Butterfly_Idle_AECompData = new AnimatingAEComposition[3];
            for (int i = 0; i < 3; i++)
            {
                // Builds the same "01" to "03" suffix as the registration loop, so the keys line
                // up exactly.
                string s = "0" + (i + 1).ToString();
                aeComp_BFBns_Butterfly_Fly_AECompData[i] = GetAeComposition("BFBns_Butterfly" + s + "_Fly_AECompData");
                aeComp_BFBns_Butterfly_Idle_AECompData[i] = GetAeComposition("BFBns_Butterfly" + s + "_Idle_AECompData");
            }

            // Every sample lookup passes true as the second argument, including those that fill
            // arrays.
            sample_bangend                  = GetPhantomSample("SND_bangend", true);
            sample_bangup                   = GetPhantomSample("SND_bangup", true);
            sample_BB_music                 = GetPhantomSample("SND_BB_music", true);
            sample_BB_music_end             = GetPhantomSample("SND_BB_music_end", true);
            sample_BB_trigger_1             = GetPhantomSample("SND_BB_trigger_1", true);
            sample_BB_trigger_2             = GetPhantomSample("SND_BB_trigger_2", true);
            sample_BB_trigger_3             = GetPhantomSample("SND_BB_trigger_3", true);
            sample_constell_appear          = GetPhantomSample("SND_constell_appear", true);
            sample_constell_change          = GetPhantomSample("SND_constell_change", true);
            sample_constell_low             = GetPhantomSample("SND_constell_low", true);
            sample_EF_Intro                 = GetPhantomSample("SND_EF_Intro", true);
            sample_fairy_ani_2              = GetPhantomSample("SND_fairy_ani_2", true);
            sample_FF_ani                   = GetPhantomSample("SND_FF_ani", true);
            sample_FF_intro                 = GetPhantomSample("SND_FF_intro", true);
            sample_FF_loop                  = GetPhantomSample("SND_FF_loop", true);
            sample_frame                    = GetPhantomSample("SND_frame", true);
            sample_FS_music_intro           = GetPhantomSample("SND_FS_music_intro", true);
            sample_FS_music_loop            = GetPhantomSample("SND_FS_music_loop", true);
            sample_Glock_A4                 = GetPhantomSample("SND_Glock_A4", true);
            sample_Glock_C4                 = GetPhantomSample("SND_Glock_C4", true);
            sample_Glock_C5                 = GetPhantomSample("SND_Glock_C5", true);
            sample_Glock_D5                 = GetPhantomSample("SND_Glock_D5", true);
            sample_Glock_F4                 = GetPhantomSample("SND_Glock_F4", true);
            sample_Glock_F5                 = GetPhantomSample("SND_Glock_F5", true);
            sample_Glock_G4                 = GetPhantomSample("SND_Glock_G4", true);
            sample_Glock_G5                 = GetPhantomSample("SND_Glock_G5", true);
            sample_MM_BB_2                  = GetPhantomSample("SND_MM_BB_2", true);
            sample_MM_BB_3                  = GetPhantomSample("SND_MM_BB_3", true);
            sample_MM_BB_4                  = GetPhantomSample("SND_MM_BB_4", true);
            // The MM_FF clips from this point are gathered into purpose-named arrays, each
            // allocated just before its entries are filled.
            sample_MoonTrigger              = GetPhantomSample("SND_MM_FF_1b", true);
            samples_MoonIntroPull           = new PhantomSample[2];
            samples_MoonIntroPull[0]        = GetPhantomSample("SND_MM_FF_1c", true);
            samples_MoonIntroPull[1]        = GetPhantomSample("SND_MM_FF_1d", true);
            // Seven slots are filled by letters b to h, so slot 0 is "SND_MM_FF_2b" and slot 6 is
            // "SND_MM_FF_2h".
            samples_MoonPickCredit          = new PhantomSample[7];
            samples_MoonPickCredit[0]       = GetPhantomSample("SND_MM_FF_2b", true);
            samples_MoonPickCredit[1]       = GetPhantomSample("SND_MM_FF_2c", true);
            samples_MoonPickCredit[2]       = GetPhantomSample("SND_MM_FF_2d", true);
            samples_MoonPickCredit[3]       = GetPhantomSample("SND_MM_FF_2e", true);
            samples_MoonPickCredit[4]       = GetPhantomSample("SND_MM_FF_2f", true);
            samples_MoonPickCredit[5]       = GetPhantomSample("SND_MM_FF_2g", true);
            samples_MoonPickCredit[6]       = GetPhantomSample("SND_MM_FF_2h", true);
            samples_MoonPickFairy           = new PhantomSample[2];
            samples_MoonPickFairy[0]        = GetPhantomSample("SND_MM_FF_4a", true);
            samples_MoonPickFairy[1]        = GetPhantomSample("SND_MM_FF_4b", true);
            sample_MM_FF_5a                 = GetPhantomSample("SND_MM_FF_5a", true);
            samples_SkyPick                 = new PhantomSample[3];
            samples_SkyPick[0]              = GetPhantomSample("SND_MM_FF_6b", true);
            samples_SkyPick[1]              = GetPhantomSample("SND_MM_FF_6c", true);
            samples_SkyPick[2]              = GetPhantomSample("SND_MM_FF_6d", true);
            samples_SkyBonusEnd             = new PhantomSample[2];
            samples_SkyBonusEnd[0]          = GetPhantomSample("SND_MM_FF_7a", true);
            samples_SkyBonusEnd[1]          = GetPhantomSample("SND_MM_FF_7c", true);
            sample_MM_FS_1                  = GetPhantomSample("SND_MM_FS_1", true);
            sample_MM_FS_2                  = GetPhantomSample("SND_MM_FS_2", true);
            sample_MM_FS_5                  = GetPhantomSample("SND_MM_FS_5", true);
            sample_MM_intro                 = GetPhantomSample("SND_MM_intro", true);
            sample_MM_loop                  = GetPhantomSample("SND_MM_loop", true);
            sample_MM_MM_1                  = GetPhantomSample("SND_MM_MM_1", true);
            sample_MM_MM_2                  = GetPhantomSample("SND_MM_MM_2", true);
            // Four slots for clips 3 to 6. For example, slot 2 holds "SND_MM_MM_5".
            samples_MM_Mult_Sounds          = new PhantomSample[4];
            samples_MM_Mult_Sounds[0]       = GetPhantomSample("SND_MM_MM_3", true);
            samples_MM_Mult_Sounds[1]       = GetPhantomSample("SND_MM_MM_4", true);
            samples_MM_Mult_Sounds[2]       = GetPhantomSample("SND_MM_MM_5", true);
            samples_MM_Mult_Sounds[3]       = GetPhantomSample("SND_MM_MM_6", true);
            sample_MM_MM_7                  = GetPhantomSample("SND_MM_MM_7", true);
            sample_MM_MM_9                  = GetPhantomSample("SND_MM_MM_9", true);
            sample_MM_touch_6               = GetPhantomSample("SND_MM_touch_6", true);
            sample_MM_trigger_1             = GetPhantomSample("SND_MM_trigger_1", true);
            sample_MM_trigger_2             = GetPhantomSample("SND_MM_trigger_2", true);
            sample_MM_trigger_3             = GetPhantomSample("SND_MM_trigger_3", true);
            sample_pick_low                 = GetPhantomSample("SND_pick_low", true);
            sample_ReelStop                 = GetPhantomSample("SND_ReelStop", true);
            sample_ring_ani                 = GetPhantomSample("SND_ring_ani", true);
            // The third slot holds "SND_rspin6", not a clip numbered 3.
            samples_rspin                   = new PhantomSample[3];
            samples_rspin[0]                = GetPhantomSample("SND_rspin1", true);
            samples_rspin[1]                = GetPhantomSample("SND_rspin2", true);
            samples_rspin[2]                = GetPhantomSample("SND_rspin6", true);
            sample_SHROOMS                  = GetPhantomSample("SND_SHROOMS", true);
            sample_shroom_fairy_2           = GetPhantomSample("SND_shroom_fairy_2", true);
            sample_sky_music_intro          = GetPhantomSample("SND_sky_music_intro", true);
            sample_sky_music_loop           = GetPhantomSample("SND_sky_music_loop", true);
            sample_sparkle_2                = GetPhantomSample("SND_sparkle_2", true);
            sample_spit_out                 = GetPhantomSample("SND_spit_out", true);
            sample_suck_in                  = GetPhantomSample("SND_suck_in", true);
            sample_wand_ani                 = GetPhantomSample("SND_wand_ani", true);
            sample_wild_ani                 = GetPhantomSample("SND_wild_ani", true);

            // All five fonts come from the "Fonts1" group and are chosen by a name prefix ending
            // in an underscore.
            font_MoonPickFont               = GetPhantomFont("Fonts1", "PickFont_");
            font_PickGreyFont               = GetPhantomFont("Fonts1", "PickGrayFont_");
            font_SkyPickFont                = GetPhantomFont("Fonts1", "SkyPickFont_");
            phantomFont_BFBnsSmallFont   = GetPhantomFont("Fonts1", "BFBnsSmallFont_");
            phantomFont_BFBnsFont        = GetPhantomFont("Fonts1", "BFBnsFont_");

            // Each key equals the field name after "particle_" and matches a registration in
            // InitAssetConfigs.
            particle_BFBns_SymbolChange       = GetNewParticleSystem("BFBns_SymbolChange");
            particle_Cat                      = GetNewParticleSystem("Cat");
            particle_MoonBkg                  = GetNewParticleSystem("MoonBkg");
            particle_MoonTop                  = GetNewParticleSystem("MoonTop");
            particle_MushBns_SymHighlight     = GetNewParticleSystem("MushBns_SymHighlight");
            particle_Pick_Idle                = GetNewParticleSystem("Pick_Idle");
            particle_Wild                     = GetNewParticleSystem("Wild");
            particle_ATTACH_Fairy_GoldTrail   = GetNewParticleSystem("ATTACH_Fairy_GoldTrail");
            particle_ATTACH_Fairy_Wand        = GetNewParticleSystem("ATTACH_Fairy_Wand");
            particle_ATTACH_Fairy_Wings       = GetNewParticleSystem("ATTACH_Fairy_Wings");
            particle_ATTACH_Pick_FairyRevealDot      = GetNewParticleSystem("ATTACH_Pick_FairyRevealDot");
            particle_Pick                     = GetNewParticleSystem("Pick");
            particle_SkyPick                  = GetNewParticleSystem("SkyPick");

            // Textures are read by name from the loaded JSON data. None of these names appears in
            // InitAssetConfigs.
            texture_ReelDivider               = GetPhantomTextureFromJSON("ReelDivider");
            texture_FairyGrey                 = GetPhantomTextureFromJSON("EFBns_FairyGray");
            texture_ButtferflyBonusTitle      = GetPhantomTextureFromJSON("ButterflyBns_Title");
            texture_EmptyCaterpillar          = GetPhantomTextureFromJSON("BFBns_SymEmpty");
            texture_BFBns_Tally               = GetPhantomTextureFromJSON("BFBns_Tally");
            // Slot 0 is set apart as "Logo". The loop below fills slots 1 to 4, so all five slots
            // are assigned.
            textures_InfoText                 = new PhantomTexture[5];
            textures_InfoText[0]              = GetPhantomTextureFromJSON("Logo");
            for (int i = 1; i < 5; i++)
            {
                // "InfoText_0" + i yields "InfoText_01" through "InfoText_04" for i from 1 to 4.
                textures_InfoText[i] = GetPhantomTextureFromJSON("InfoText_0" + i);
            }

            texture_MushroomBonusTitle        = GetPhantomTextureFromJSON("MushBns_Title");
            texture_MushroomYellow            = GetPhantomTextureFromJSON("Sym_Mush_Yellow");
            textures_MushroomsPicked          = new PhantomTexture[6];
            textures_MushroomsUnPicked =        new PhantomTexture[6];
            // index advances only on each unpicked line, so a picked texture and its gray
            // counterpart land in the same slot. After the six pairs, index is 6 and both arrays
            // are full.
            int index = 0;
            textures_MushroomsPicked[index]   = GetPhantomTextureFromJSON("MushBns_3X");
            textures_MushroomsUnPicked[index++]= GetPhantomTextureFromJSON("MushBns_3XGray");
            textures_MushroomsPicked[index]   = GetPhantomTextureFromJSON("MushBns_4X");
            textures_MushroomsUnPicked[index++]= GetPhantomTextureFromJSON("MushBns_4XGray");
            textures_MushroomsPicked[index]   = GetPhantomTextureFromJSON("MushBns_5X");
            textures_MushroomsUnPicked[index++]= GetPhantomTextureFromJSON("MushBns_5XGray");
            textures_MushroomsPicked[index]   = GetPhantomTextureFromJSON("MushBns_6X");
            textures_MushroomsUnPicked[index++]= GetPhantomTextureFromJSON("MushBns_6XGray");
            textures_MushroomsPicked[index]   = GetPhantomTextureFromJSON("MushBns_FreeSpins");
            textures_MushroomsUnPicked[index++]= GetPhantomTextureFromJSON("MushBns_FreeSpinsGray");
            textures_MushroomsPicked[index]   = GetPhantomTextureFromJSON("MushBns_EFBns");
            textures_MushroomsUnPicked[index++]= GetPhantomTextureFromJSON("MushBns_EFBnsGray");

            // Six slots filled in order, from "BFBns_Credit0" at index 0 to "BFBns_Credit5" at
            // index 5.
            textures_ButterflyBonusIntValues = new PhantomTexture[6];
            for (int i = 0; i < 6; ++i)
            {
                textures_ButterflyBonusIntValues[i] = GetPhantomTextureFromJSON("BFBns_Credit" + i.ToString());
            }

            // Eighteen explicitly indexed entries. Their order must match textures_MoonSymbolsGlow
            // below, because the same index is used to pick a symbol and its glow.
            textures_MoonSymbols              = new PhantomTexture[18];
            textures_MoonSymbols[0]           = GetPhantomTextureFromJSON("EFBns_Necklace");
            textures_MoonSymbols[1]           = GetPhantomTextureFromJSON("EFBns_Tree");
            textures_MoonSymbols[2]           = GetPhantomTextureFromJSON("EFBns_Foutain");
            textures_MoonSymbols[3]           = GetPhantomTextureFromJSON("EFBns_FlowerClosed");
            textures_MoonSymbols[4]           = GetPhantomTextureFromJSON("EFBns_FlowerOpen");
            textures_MoonSymbols[5]           = GetPhantomTextureFromJSON("EFBns_Chest");
            textures_MoonSymbols[6]           = GetPhantomTextureFromJSON("EFBns_FlowerBasket");
            textures_MoonSymbols[7]           = GetPhantomTextureFromJSON("EFBns_Fish");
            textures_MoonSymbols[8]           = GetPhantomTextureFromJSON("EFBns_Harp");
            textures_MoonSymbols[9]           = GetPhantomTextureFromJSON("EFBns_Mushroom");
            textures_MoonSymbols[10]          = GetPhantomTextureFromJSON("EFBns_Frog");
            textures_MoonSymbols[11]          = GetPhantomTextureFromJSON("EFBns_Guitar");
            textures_MoonSymbols[12]          = GetPhantomTextureFromJSON("EFBns_Bench");
            textures_MoonSymbols[13]          = GetPhantomTextureFromJSON("EFBns_Book");
            textures_MoonSymbols[14]          = GetPhantomTextureFromJSON("EFBns_House");
            textures_MoonSymbols[15]          = GetPhantomTextureFromJSON("EFBns_Mirror");
            textures_MoonSymbols[16]          = GetPhantomTextureFromJSON("EFBns_Statue");
            textures_MoonSymbols[17]          = GetPhantomTextureFromJSON("EFBns_Swing");

            // Same order as textures_MoonSymbols, with "Glow" appended to each name.
            textures_MoonSymbolsGlow              = new PhantomTexture[18];
            textures_MoonSymbolsGlow[0]           = GetPhantomTextureFromJSON("EFBns_NecklaceGlow");
            textures_MoonSymbolsGlow[1]           = GetPhantomTextureFromJSON("EFBns_TreeGlow");
            textures_MoonSymbolsGlow[2]           = GetPhantomTextureFromJSON("EFBns_FoutainGlow");
            textures_MoonSymbolsGlow[3]           = GetPhantomTextureFromJSON("EFBns_FlowerClosedGlow");
            textures_MoonSymbolsGlow[4]           = GetPhantomTextureFromJSON("EFBns_FlowerOpenGlow");
            textures_MoonSymbolsGlow[5]           = GetPhantomTextureFromJSON("EFBns_ChestGlow");
            textures_MoonSymbolsGlow[6]           = GetPhantomTextureFromJSON("EFBns_FlowerBasketGlow");
            textures_MoonSymbolsGlow[7]           = GetPhantomTextureFromJSON("EFBns_FishGlow");
            textures_MoonSymbolsGlow[8]           = GetPhantomTextureFromJSON("EFBns_HarpGlow");
            textures_MoonSymbolsGlow[9]           = GetPhantomTextureFromJSON("EFBns_MushroomGlow");
            textures_MoonSymbolsGlow[10]          = GetPhantomTextureFromJSON("EFBns_FrogGlow");
            textures_MoonSymbolsGlow[11]          = GetPhantomTextureFromJSON("EFBns_GuitarGlow");
            textures_MoonSymbolsGlow[12]          = GetPhantomTextureFromJSON("EFBns_BenchGlow");
            textures_MoonSymbolsGlow[13]          = GetPhantomTextureFromJSON("EFBns_BookGlow");
            textures_MoonSymbolsGlow[14]          = GetPhantomTextureFromJSON("EFBns_HouseGlow");
            textures_MoonSymbolsGlow[15]          = GetPhantomTextureFromJSON("EFBns_MirrorGlow");
            textures_MoonSymbolsGlow[16]          = GetPhantomTextureFromJSON("EFBns_StatueGlow");
            textures_MoonSymbolsGlow[17]          = GetPhantomTextureFromJSON("EFBns_SwingGlow");

            // Both arrays are sized 5 to match the loop bound below, and they are filled in step
            // so each symbol and its glow share an index.
            textures_SkySymbols             = new PhantomTexture[5];
            textures_SkySymbolsGlow          = new PhantomTexture[5];
            for (int i = 0; i < 5; i++)
            {
                // The number is i + 1 with a "0" prefix, so i = 0 reads "Pick01_Outline" and i = 4
                // reads "Pick05_Outline".
                textures_SkySymbols[i] = GetPhantomTextureFromJSON("Pick0" + (i + 1) + "_Outline");
                textures_SkySymbolsGlow[i] = GetPhantomTextureFromJSON("Pick0" + (i + 1) + "_Glow");
            }
        }

        /// <summary>
        /// Fills pAnimTilemap_Symbols so that each array index equals the position of a name in the
        /// list below. Entries with empty names become null instead of a tile map.
        /// </summary>
        void InitializeSymbols()
        {
            // Ten entries where position is the symbol index. Empty strings at positions 0 and 7
            // mark slots that get no tile map.
            string[] tileMapNames = {
                string.Empty,
                "Sym_A",
                "Sym_B",
                "Sym_C",
                "Sym_D",
                "Sym_E",
                "Sym_F",
                string.Empty,
                "Sym_MoonBns",
                "Sym_CaterpillarBns",
            };

            // Sized from the name list, so adding or removing a name changes the array length and
            // shifts every later index.
            pAnimTilemap_Symbols = new AnimatingTileMap[tileMapNames.Length];
            // The same speed, 16f, is passed to every symbol's AnimatingTileMap.
            float animSpeed = 16f;

            for (int i = 0; i < tileMapNames.Length; i++)
            {

                // Only a non-empty name leads to a GetPhantomTileMap lookup; empty names skip it.
                if (tileMapNames[i].Length > 0)
                {
                    // The tile map is resolved by its symbol name. The remaining constructor
                    // arguments are fixed at null, 0, 0, 0 and animSpeed for every symbol.
                    pAnimTilemap_Symbols[i] = new AnimatingTileMap(GetPhantomTileMap(tileMapNames[i]),
                                                                    null, 
                                                                    0,
                                                                    0,
                                                                    0,
                                                                    animSpeed);
                }
                else
                {
                    // Array slots already default to null, so this assignment only makes the empty
                    // slot explicit; callers still see null at indices 0 and 7.
                    pAnimTilemap_Symbols[i] = null;
                }
            }
        }
    }
}
