/*
 * Loads and wires every asset of the AcornPixie slot game. InitAssetConfigs registers AE comps,
 * particle systems, audio, coords, payline configs and math text in one bundle config, and
 * InitializeAssets reads them back by the same keys. InitializeAssets then builds the math model,
 * symbol comps, sprites and tile maps, and rewires the celebration and free-games compositions.
 * Every sprite is made through CreateSprite, which records it by asset name so that Unload can
 * null its pointers. CreateSymbolList relies on the tile maps that InitializeAssets fills.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.AcornPixie
{
    using System;
    using System.Collections.Generic;

    using UnityEngine;

    /// <summary>
    /// Classes that inherit from AssetMap are runtime objects that instantiate functions defined in the engine,
    /// and give games access to work with the assets in a more game-specific manner.
    /// </summary>
    public class AcornPixieAssetMap : AssetMap
    {
        /// <summary>
        /// Holds 23 slots indexed by symbol id. InitializeAssets fills only slot 11 (bonus) with a
        /// cloned comp and leaves the other slots null.
        /// </summary>
        public AnimatingAEComposition[] aeComps_Symbols;
        /// <summary>
        /// Holds 23 slots indexed by symbol id. Slots 0–4 and 12 hold tracked AE comp sprites with
        /// particle effects attached by AttachSymbolEFX; every other slot is null.
        /// </summary>
        public PhantomSprite[] sprites_Symbols;

        // Tracking Sprites.
        // Base class sprite tracking will track until Unload is called.  This wont be until the game ends.  We want to track sprites much sooner so we can reset them before going into FreeGames
        // This way FG animations won't fade into whatever state the BaseGame animation happened to be in when we went into Free games.
        private Dictionary<string, List<PhantomSprite>> _sprites_TrackedSprites = new Dictionary<string, List<PhantomSprite>>();

        // Asset TYPES as far as asset map is concerned are AE comps, particles, textures, movies or fonts
        public const int ASSET_AECOMP = 0;
        public const int ASSET_PARTICLE = 1;
        public const int ASSET_TEXTURE = 2;
        public const int ASSET_MOVIE = 3;
        public const int ASSET_FONT = 4;
        /// <summary>
        /// CreateSprite has no case for this value, so passing it falls to the default branch and
        /// returns null without tracking anything.
        /// </summary>
        public const int ASSET_NONE = -1;

        /// <summary>
        /// Holds one tile map per symbol id 0–22. It is filled by the last loop of InitializeAssets
        /// and read by CreateSymbol.
        /// </summary>
        AnimatingTileMap[] _animTileMaps_Symbols = new AnimatingTileMap[23];

        // Shared AssetNames
        private const string _string_AEComp = "_AECompData";

        /// <summary>
        /// Serves as the prefix for the coords, config and math text keys; for example, the coords
        /// key becomes "AcornPixieCoords".
        /// </summary>
        private string _string_GameName = "AcornPixie";

        /////////////////////////
        /// AEComps:
        ///
        /////////////////////////
        /// Reel Frame
        public const string string_ReelFrame_BG = "BG_ReelFrame";
        /// <summary>
        /// These AE comp names are bare identifiers. InitAssetConfigs and GetAeComposition both
        /// append _string_AEComp, so "FG_ReelFrame" is stored and looked up as
        /// "FG_ReelFrame_AECompData".
        /// </summary>
        public const string string_ReelFrame_FG = "FG_ReelFrame";
        public const string string_ReelFrame_Sym_FG = "FG_ReelFrame_Sym";
        public const string string_GlowBorder_FG = "FG_Glow_Border";

        /////////////////////////
        /// Free Games
        ///
        public const string string_FG_Acorn_Travel = "FG_Acorn_Travel";
        public const string string_FG_Acorn_Slam = "FG_Acorn_Slam";
        public const string string_FG_Acorn_Reveal = "FG_Acorn_Reveal";
        /// <summary>
        /// Both exit names are registered only in the particle list, not the AE comp list, so
        /// GetAeComposition cannot find them.
        /// </summary>
        public const string string_FG_Acorn_Exit = "FG_Acorn_Exit";
        public const string string_FG_Acorn_Exit_PixiesPink = "FG_Acorn_Exit_PixiesPink";

        /////////////////////////
        /// Tally
        ///

        public const string string_Tally_Idle = "Celebration_Tally_Idle";

        /// <summary>
        /// The countdown is registered as an AE comp in InitAssetConfigs but receives no extra
        /// wiring in InitializeAssets.
        /// </summary>
        public const string string_FG_CountDown = "FG_CountDown";
        public const string string_Tally_Enter = "Celebration_Tally_Enter";
        public const string string_Tally_Exit = "Celebration_Tally_Exit";

        /////////////////////////
        /// Bonus
        ///

        public const string string_Bonus_Idle = "Celebration_Bonus_Idle";
        public const string string_Bonus_Enter = "Celebration_Bonus_Enter";
        public const string string_Bonus_Exit = "Celebration_Bonus_Exit";
        public const string string_Bonus_Button_Enter = "Celebration_Bonus_StartButton_Enter";
        public const string string_Bonus_Button_Idle = "Celebration_Bonus_StartButton_Idle";
        public const string string_Bonus_Button_Exit = "Celebration_Bonus_StartButton_Exit";

        /////////////////////////
        /// Reel BackgroundEFX
        ///
        public const string string_BKG_BG = "BG_Bkg";
        public const string string_BKG_BG_Animation = "BG_Bkg_Animation";
        public const string string_BKG_BG_Topper = "BG_AcornTopper";
        public const string string_BG_Flower_Placement = "BG_Anticpation_Flower_Placement";
        /// <summary>
        /// This comp is cloned four times through CreateSprite and placed into layers 0–3 of the
        /// flower placement comp.
        /// </summary>
        public const string string_BG_Anitcipaiton_Flower = "BG_Anticpation_Flower";
        /// <summary>
        /// This name appears in both the AE comp list and the particle list. The keys still differ,
        /// because only the comp key gets the _AECompData suffix.
        /// </summary>
        public const string string_BKG_FG = "FG_Bkg";

        /////////////////////////
        /// Paylines
        ///
        public const string string_Payline_BG = "Payline_BG";
        public const string string_Payline_BG_Tall = "Payline_BG_Tall";
        public const string string_Payline_FG = "Payline_FG";

        /////////////////////////
        /// Symbols
        ///
        private const string string_Sym_A = "BG_Sym_A";
        /// <summary>
        /// These are private but fill sprite slots 1–4 and tile map slots 1–4, and so they select
        /// cases 1–4 of AttachSymbolEFX.
        /// </summary>
        private const string string_Sym_B = "BG_Sym_B";
        private const string string_Sym_C = "BG_Sym_C";
        private const string string_Sym_D = "BG_Sym_D";

        /// <summary>
        /// Symbol id 11 gets the only cloned entry in aeComps_Symbols, and CreateSymbolList gives
        /// it a special render behaviour.
        /// </summary>
        public const string string_Sym_Bonus = "BG_Sym_Bonus";

        /// <summary>
        /// Symbol id 12 maps here, and id 0 maps to the base game wild below.
        /// </summary>
        public const string string_FG_Wild = "FG_Sym_Wild";
        public const string string_BG_Wild = "BG_Sym_Wild";

        /////////////////////////
        /// Cluster Wilds
        ///
        public const string string_Sym_ClusterWild = "BG_Sym_ClusterWild";
        /// <summary>
        /// Fall and Land are registered only as particle systems.
        /// </summary>
        public const string string_ClusterWild_Fall = "BG_ClusterWild_EFX_Fall";
        public const string string_ClusterWild_Land = "BG_ClusterWild_EFX_Land";
        public const string string_Sym_ClusterWild_Plaque = "BG_Sym_ClusterWild_Plaque";

        #region SOUNDS

        /////////////////////////
        /// SOUNDS
        ///

        public PhantomSample[] samples_BG_NorvaTix;
        /// <summary>
        /// Holds SND_ap_rack1..3 at indices 0..2, as built by CreatePhantomSamples.
        /// </summary>
        public PhantomSample[] samples_ap_rack;
        /// <summary>
        /// Filled one by one in InitializeAssets, because the names carry "_end" after the number.
        /// </summary>
        public PhantomSample[] samples_ap_rack_end;
        /// <summary>
        /// Holds SND_Set4_Ant1..3.
        /// </summary>
        public PhantomSample[] samples_Anticipation;

        /// <summary>
        /// Holds six entries that are all fetched from the same key, SND_Wild_acorn_escape.
        /// </summary>
        public PhantomSample[] samples_Wild_acorn_escape;

        ////////////////////
        // COMMON ASSETS
        public PhantomSample sample_ap_bonus_loop;
        public PhantomSample sample_ap_intro_freegames;
        public PhantomSample sample_ap_intro_loop;
        public PhantomSample sample_ap_leaves_teaser;
        public PhantomSample sample_ap_leaves_teaser_2;
        public PhantomSample sample_ap_transition_out;
        public PhantomSample sample_ap_wild_cluster;
        public PhantomSample sample_coin_trans;
        /// <summary>
        /// The asset key contains a hyphen ("SND_Set4_BG_ReelStop1-4"); only the field name uses an
        /// underscore.
        /// </summary>
        public PhantomSample sample_Set4_BG_ReelStop1_4;
        public PhantomSample sample_Set4_BG_ReelStop5;
        public PhantomSample sample_Wild_acorn_big_small;
        public PhantomSample sample_wind_up_9sec;
        public PhantomSample sample_ButtonClick;

        public PhantomSample sample_FG_Awarded;
        #endregion

        /// <summary>
        /// Loaded from the text key "AcornPixieMath", whose file is registered in InitAssetConfigs
        /// as "AcornPixie96".
        /// </summary>
        public MathLoader             mathLoader_Game;
        /// <summary>
        /// Index 0 comes from BaseConfig and index 1 from FreeConfig. Both are added to mathModel
        /// in that order.
        /// </summary>
        public PaylineConfigData[]    paylineConfigData_Game;
        public AcornPixieMathModel    mathModel;
        public AcornPixieAssetMap(Atlas atlas) : base(atlas)
        {
        }

        /// <summary>
        /// Runs the base unload first, then nulls and drops every tracked sprite, then releases the
        /// symbol comps. After this, _sprites_TrackedSprites is null, so CreateSprite and
        /// NullSprites must not be called again on this instance.
        /// </summary>
        public override void Unload()
        {
            base.Unload();

            // This game will need to unlaod the sprites that it SPECIFICALLY keeps track of
            NullSprites();

            // Unload all AEComps

            for (var aeCompIndex = 0; aeCompIndex < 2; ++aeCompIndex)
            {   
                aeComps_Symbols[aeCompIndex] = null;
            }
            // Dropping the array releases its remaining slots, including slot 11, the only one
            // InitializeAssets fills.
            aeComps_Symbols = null;

        }

        #region Sprite Object Handling

        /// <summary>
        /// Calls nullPointers on every sprite CreateSprite has recorded, then clears each list and
        /// the dictionary and sets it to null. A second call would fail on the null dictionary.
        /// </summary>
        private void NullSprites()
        {
            foreach (KeyValuePair<string, List<PhantomSprite>> kvp in _sprites_TrackedSprites)
            {
                for (int listIndex = 0; listIndex < kvp.Value.Count; listIndex++)
                {
                    kvp.Value[listIndex].nullPointers();
                }

                kvp.Value.Clear();
            }

            _sprites_TrackedSprites.Clear();
            _sprites_TrackedSprites = null;
        }

        /// <summary>
        /// Creates one sprite of the given asset type, centred on the rect for iMidPoint, and
        /// records it under assetName. Repeated names append to the same list; the four flower
        /// sprites, for example, end up in one list of 4. Every call in this file passes iMidPoint
        /// -1, so the centre comes from a default PhantomRect.
        /// </summary>
        public PhantomSprite CreateSprite(string assetName, int iAssetType, int iMidPoint = -1, float fFadeLevel = 1f)
        {
            PhantomSprite newSprite = null;

            PhantomRect spriteRect = new PhantomRect();
            // Only coord indices 0..62 are looked up. For example, -1 or 63 keeps the default
            // rect.
            if (iMidPoint >= 0 && iMidPoint < 63)
            {
                spriteRect = Coords.GetRect(iMidPoint);
            }

            switch (iAssetType)
            {
                case ASSET_AECOMP:
                    // The AE comp is cloned, so each sprite has its own copy and animates apart
                    // from the registered comp.
                    newSprite = PhantomSpriteFactory.CreateAnimatingAECompSprite((GetAeComposition(assetName)).Clone() as
                        AnimatingAEComposition, spriteRect.Center(), fFadeLevel);
                    break;

                case ASSET_PARTICLE:
                    // Particle systems are cloned too, so each AttachEFX call gets its own
                    // instance even when the asset name repeats.
                    newSprite = PhantomSpriteFactory.CreateParticleSprite(GetNewParticleSystem(assetName).Clone(), spriteRect.Center(), fFadeLevel,
                        true, true);
                    break;

                case ASSET_TEXTURE:
                    newSprite = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON(assetName), spriteRect.Center(), fFadeLevel);
                    break;

                case ASSET_MOVIE:
                    // Movie sprites load by assetName directly rather than through a registered
                    // asset lookup, and pass fixed size arguments.
                    newSprite = PhantomSpriteFactory.CreateMovieSprite(assetName, spriteRect.Center(), fFadeLevel, 2048, 1152, 16f);
                    break;

                case ASSET_FONT:
                    // Font sprites use the fixed font name "Font1" and are limited to the rect's
                    // width. With iMidPoint out of range, that width comes from the default
                    // PhantomRect.
                    newSprite = PhantomSpriteFactory.CreateFontSprite(GetPhantomFont("Font1", assetName), spriteRect.Center(), fFadeLevel);
                    newSprite.SetCenterAligned();
                    newSprite.SetDrawWithinWidth(spriteRect.w);
                    break;

                default:
                    // An unknown type returns here, before the tracking step, so nothing is
                    // recorded for it.
                    return null;
            }

            // The first sprite for a name creates its list; later sprites with the same name
            // append to it.
            if (!_sprites_TrackedSprites.ContainsKey(assetName))
            {
                _sprites_TrackedSprites.Add(assetName, new List<PhantomSprite>());
            }
            _sprites_TrackedSprites[assetName].Add(newSprite);

            return newSprite;
        }

        #endregion Sprite Object Handling

        /// <summary>
        /// Runs the base setup, then builds one config for the "AcornPixie.unity3d" bundle and adds
        /// it to assetConfigs at the end.
        /// </summary>
        protected override void InitAssetConfigs()
        {
            base.InitAssetConfigs();

            AssetConfig config = new AssetConfig("AcornPixie.unity3d");

            //all image JSON files go into this bundle
            config.AddJsonFilesToAssetConfig("Alpha");
            // Non-alpha image JSON goes into the same config as the alpha images.
            config.AddJsonFilesToAssetConfig("NonAlpha");

            //font JSON files into another
            config.AddJsonFilesToAssetConfig("Font");

            // Each name here is registered as an AnimatingAEComposition under name +
            // "_AECompData", with the view size. GetAeComposition can only find comps listed here.
            string[] strings_AEComps = new string[]
            {
                string_BKG_BG,
                string_BKG_BG_Animation,
                string_BKG_BG_Topper,
                string_BG_Anitcipaiton_Flower,
                string_BG_Flower_Placement,
                string_Payline_BG,
                string_Payline_BG_Tall,
                string_Payline_FG,
                string_BKG_FG,
                string_ReelFrame_BG,
                string_ReelFrame_FG,
                string_ReelFrame_Sym_FG,
                string_GlowBorder_FG,
                string_FG_Wild,
                string_BG_Wild,
                string_Sym_A,
                string_Sym_B,
                string_Sym_C,
                string_Sym_D,
                string_Sym_Bonus,
                string_Bonus_Enter,
                string_Bonus_Exit,
                string_Bonus_Idle,
                string_Bonus_Button_Enter,
                string_Bonus_Button_Exit,
                string_Bonus_Button_Idle,
                string_Tally_Enter,
                string_Tally_Exit,
                string_Tally_Idle,
                string_FG_Acorn_Reveal,
                string_FG_Acorn_Travel,
                string_FG_Acorn_Slam,
                string_FG_CountDown,
                string_Sym_ClusterWild,
                string_Sym_ClusterWild_Plaque,
            };

            for (var index = 0; index < strings_AEComps.Length; ++index)
            {
                // For example, "BG_Bkg" is registered under the key "BG_Bkg_AECompData".
                config.AddFileToLoad(new WrappedAssetData(strings_AEComps[index] + _string_AEComp, typeof(AnimatingAEComposition), viewWidth, viewHeight));
            }

            // Particle systems are registered under their bare names. These are the keys that
            // CreateSprite with ASSET_PARTICLE and AttachEFX look up.
            string[] strings_Particles = new string[]
            {
                string_BKG_FG,
                "ATTACH_EFX_BG_Sym_A",
                "ATTACH_EFX_BG_Sym_B",
                "ATTACH_EFX_BG_Sym_C",
                "ATTACH_EFX_BG_Sym_D",
                "BG_Bkg_Sparkles",
                "BG_Bkg_PixieWings",
                string_ClusterWild_Fall,
                string_ClusterWild_Land,
                "BG_Sym_Bonus_Back",
                "BG_Sym_Bonus_Mid",
                string_Sym_ClusterWild, //shared EFX between EACH cluster wild piece comp.
                "BG_Sym_Wild_BackPixies",
                "BG_Sym_Wild_Sparkles",
                "Celebration_BackParticles",
                "Celebration_BigWin",
                "Celebration_Bonus_BackParticles",
                "Celebration_Bonus_Exit_FrontParticles",
                "Celebration_Bonus_FrontParticles",
                "Celebration_Bonus_MidParticles",
                "Celebration_Exit_FrontParticles",
                "Celebration_MidParticles",
                "Celebration_Bonus_StartButton",
                "EFX_BG_Sym_A",
                "EFX_BG_Sym_B",
                "EFX_BG_Sym_C",
                "EFX_BG_Sym_D",
                string_FG_Acorn_Exit,
                string_FG_Acorn_Exit_PixiesPink,
                "FG_Acorn_Reveal_Back",
                "FG_Acorn_Reveal_Front",
                "FG_Acorn_Slam_Back",
                "FG_Acorn_Slam_Front",
                "FG_Acorn_Travel_Back",
                "FG_Acorn_Travel_Front",
                "FG_Sym_Wild_BluePixie",
                "FG_Sym_Wild_SparklesPixie",
                "Sym_ClusterWild_Plaque",
            };

            for (var index = 0; index < strings_Particles.Length; ++index)
            {
                // The view size is passed only for AE comps, not for particle systems.
                config.AddFileToLoad(new WrappedAssetData(strings_Particles[index], typeof(NewPhantomParticleSystem)));
            }

            //AUDIO
            string[] strings_audio =
            {
                "ap_bonus_loop",
                "ap_intro_freegames",
                "ap_intro_loop",
                "ap_leaves_teaser",
                "ap_leaves_teaser_2",
                "ap_rack1",
                "ap_rack1_end",
                "ap_rack2",
                "ap_rack2_end",
                "ap_rack3",
                "ap_rack3_end",
                "ap_transition_out",
                "ap_wild_cluster",
                "coin_trans",
                "Set4_Ant1",
                "Set4_Ant2",
                "Set4_Ant3",
                "Set4_BG_NorvaTix1",
                "Set4_BG_NorvaTix2",
                "Set4_BG_NorvaTix3",
                "Set4_BG_ReelStop1-4",
                "Set4_BG_ReelStop5",
                "Wild_acorn_big_small",
                "Wild_acorn_escape",
                "wind_up_9sec",
                "FGAwardedBell",
                "Button_Boit",
            };

            // Each clip is keyed "SND_" + name. For example, "ap_rack1" becomes "SND_ap_rack1",
            // which CreatePhantomSamples("SND_ap_rack", 3) requests later.
            for (var index = 0; index < strings_audio.Length; ++index)
            {
                config.AddFileToLoad(new AssetData("SND_" + strings_audio[index], strings_audio[index], AssetType.Audio));
            }

            // Text assets are keyed with the game-name prefix but loaded from the unprefixed file
            // name; for example, "AcornPixieCoords" is loaded from "Coords".
            config.AddFileToLoad(new AssetData(_string_GameName + "Coords", "Coords", AssetType.Text));
            config.AddFileToLoad(new AssetData(_string_GameName + "BaseConfig", "BaseConfig", AssetType.Text));
            config.AddFileToLoad(new AssetData(_string_GameName + "FreeConfig", "FreeConfig", AssetType.Text));
            // The math key "AcornPixieMath" is loaded from the file "AcornPixie96".
            config.AddFileToLoad(new AssetData(_string_GameName + "Math", _string_GameName + "96", AssetType.Text));

            assetConfigs.Add(config);
        }

        /// <summary>
        /// Reads back the assets registered in InitAssetConfigs and builds the runtime objects. The
        /// math model gets its loader first and both payline configs next, and InitMathVars runs
        /// only after that. The symbol tile maps are built last, and CreateSymbolList needs them.
        /// </summary>
        protected override void InitializeAssets()
        {
            assetMapCoordLoader = GetCoordLoader(_string_GameName + "Coords");

            mathLoader_Game = GetMathLoader(_string_GameName + "Math", false, false);

            mathModel = new AcornPixieMathModel();
            mathModel.SetMathLoader(mathLoader_Game);
            // Index 0 is the base game config and index 1 the free games config, and they are
            // added to the model in that order.
            paylineConfigData_Game = new PaylineConfigData[2];
            paylineConfigData_Game[0] = new PaylineConfigData(GetTextAssetData(_string_GameName + "BaseConfig"));
            paylineConfigData_Game[1] = new PaylineConfigData(GetTextAssetData(_string_GameName + "FreeConfig"));
            mathModel.AddPaylineConfig(paylineConfigData_Game[0]);
            mathModel.AddPaylineConfig(paylineConfigData_Game[1]);
            mathModel.InitMathVars();
            //Reel Symbol Assets
            aeComps_Symbols = new AnimatingAEComposition[23];
            sprites_Symbols = new PhantomSprite[23];
            
            string[] aeNameArray_Symbols = new string[23];
            // Only the bonus id gets a cloned comp; every other slot in this name array stays
            // null.
            aeNameArray_Symbols[11] = string_Sym_Bonus;     // bonus symbol

            // Sprite names are set for ids 0–4 and 12. These ids match the cases of
            // AttachSymbolEFX that attach effects.
            string[] aeNameArray_Sprites = new string[23];
            aeNameArray_Sprites[12] = string_FG_Wild;       // free games wild
            aeNameArray_Sprites[0] = string_BG_Wild;        // base game wild
            aeNameArray_Sprites[1] = string_Sym_A;
            aeNameArray_Sprites[2] = string_Sym_B;
            aeNameArray_Sprites[3] = string_Sym_C;
            aeNameArray_Sprites[4] = string_Sym_D;

            for (int symIndex = 0; symIndex < 23; symIndex++)
            {
                // Null and empty names both leave the slot null, so unset ids in either name array
                // are skipped.
                if (aeNameArray_Symbols[symIndex] != null && aeNameArray_Symbols[symIndex].Length > 0)
                {
                    // The comp is cloned so that this slot holds its own instance rather than the
                    // registered comp.
                    aeComps_Symbols[symIndex] = (GetAeComposition(aeNameArray_Symbols[symIndex]).Clone() as AnimatingAEComposition);
                }
                else
                {
                    aeComps_Symbols[symIndex] = null;
                }

                if (aeNameArray_Sprites[symIndex] != null && aeNameArray_Sprites[symIndex].Length > 0)
                {
                    // Passing -1 keeps the default rect. The new sprite's own AE comp then
                    // receives the particle effects for this symbol id.
                    sprites_Symbols[symIndex] = CreateSprite(aeNameArray_Sprites[symIndex], ASSET_AECOMP, -1);
                    AttachSymbolEFX(symIndex, sprites_Symbols[symIndex].GetAEComp());
                }
                else
                {
                    sprites_Symbols[symIndex] = null;
                }

            }

            //PARTS OF CELEBRATIONS

            //Bonus particles
            PhantomSprite bonusSprite_Back = CreateSprite("Celebration_Bonus_BackParticles", ASSET_PARTICLE);
            // The Back and Mid sprites are placed into both Celebration_Bonus_Enter and
            // Celebration_Bonus_Idle at layers 0 and 12, so both comps hold the same sprite
            // instances.
            PhantomSprite bonusSprite_Mid = CreateSprite("Celebration_Bonus_MidParticles", ASSET_PARTICLE);
            PhantomSprite bonusSprite_Exit = CreateSprite("Celebration_Bonus_Exit_FrontParticles", ASSET_PARTICLE);
            PhantomSprite bonusSprite_Button = CreateSprite("Celebration_Bonus_StartButton", ASSET_PARTICLE);
            //Regular celebrations
            PhantomSprite tallySprite_Back = CreateSprite("Celebration_BackParticles", ASSET_PARTICLE);
            // The tally sprites are shared in the same way between Celebration_Tally_Enter and
            // Celebration_Tally_Idle.
            PhantomSprite tallySprite_Mid = CreateSprite("Celebration_MidParticles", ASSET_PARTICLE);
            PhantomSprite tallySprite_Exit = CreateSprite("Celebration_Exit_FrontParticles", ASSET_PARTICLE);

            AnimatingAEComposition currentActiveComp;

            //FG TRANSITION BETWEEN GAMES 
            currentActiveComp = GetAeComposition(string_FG_Acorn_Reveal);
            // The comps below are fetched without cloning, unlike the symbol entries. Each
            // AttachEFX call here sets clone-instead-of-replace and full offset on, and
            // kill-on-stop off.
            AttachEFX(currentActiveComp, 5, "FG_Acorn_Reveal_Front", true, true, true, false);  //pink travel swirl.
            AttachEFX(currentActiveComp, 1, "FG_Acorn_Reveal_Back", true, true, true, false);  //top back, pink swirl explosions off acorn.

            currentActiveComp = GetAeComposition(string_FG_Acorn_Travel);
            // Only the travel step of the acorn sequence loops; reveal and slam are left at their
            // default.
            currentActiveComp.SetLoopFlag(true);
            AttachEFX(currentActiveComp, 2, "FG_Acorn_Travel_Front", true, true, true, false);  //pink travel swirl.
            AttachEFX(currentActiveComp, 0, "FG_Acorn_Travel_Back", true, true, true, false);  //top back, pink swirl explosions off acorn.

            currentActiveComp = GetAeComposition(string_FG_Acorn_Slam);
            AttachEFX(currentActiveComp, 2, "FG_Acorn_Slam_Front", true, true, true, false);  //top back, pink swirl explosions off acorn.
            AttachEFX(currentActiveComp, 0, "FG_Acorn_Slam_Back", true, true, true, false);  //top front, blue slam from falling down.

            currentActiveComp = GetAeComposition(string_Bonus_Enter);

            currentActiveComp.ReplaceLayerWithPhantomSprite(0, bonusSprite_Back);
            currentActiveComp.ReplaceLayerWithPhantomSprite(12, bonusSprite_Mid);
            // This layer is replaced rather than cloned (clone flag false), while full offset
            // stays on.
            AttachEFX(currentActiveComp, 21, "Celebration_Bonus_FrontParticles", true, false, true, false);

            currentActiveComp = GetAeComposition(string_Bonus_Idle);
            currentActiveComp.SetLoopFlag(true);
            currentActiveComp.SetAttachedLayersToAnimateSimultaneously(true);
            currentActiveComp.ReplaceLayerWithPhantomSprite(0, bonusSprite_Back);
            currentActiveComp.ReplaceLayerWithPhantomSprite(12, bonusSprite_Mid);

            currentActiveComp = GetAeComposition(string_Bonus_Exit);
            currentActiveComp.SetAttachedLayersToAnimateSimultaneously(true);
            currentActiveComp.ReplaceLayerWithPhantomSprite(18, bonusSprite_Exit);

            currentActiveComp = GetAeComposition(string_Tally_Enter);

            currentActiveComp.ReplaceLayerWithPhantomSprite(0, tallySprite_Back);
            currentActiveComp.ReplaceLayerWithPhantomSprite(12, tallySprite_Mid);
            // This reuses the bonus front particle asset at layer 17. AttachEFX clones a separate
            // particle system, tracked under the same name as the bonus one.
            AttachEFX(currentActiveComp, 17, "Celebration_Bonus_FrontParticles", true, false, true, false);

            currentActiveComp = GetAeComposition(string_Tally_Idle);
            currentActiveComp.SetLoopFlag(true);
            currentActiveComp.SetAttachedLayersToAnimateSimultaneously(true);
            currentActiveComp.ReplaceLayerWithPhantomSprite(0, tallySprite_Back);
            currentActiveComp.ReplaceLayerWithPhantomSprite(12, tallySprite_Mid);

            currentActiveComp = GetAeComposition(string_Tally_Exit);
            currentActiveComp.SetAttachedLayersToAnimateSimultaneously(true);
            currentActiveComp.ReplaceLayerWithPhantomSprite(16, tallySprite_Exit);


            currentActiveComp = GetAeComposition(string_Bonus_Button_Enter);
            currentActiveComp.SetAttachedLayersToAnimateSimultaneously(true);
            // One button particle sprite is shared by the Enter, Idle and Exit button comps,
            // always at layer 1.
            currentActiveComp.ReplaceLayerWithPhantomSprite(1, bonusSprite_Button);

            currentActiveComp = GetAeComposition(string_Bonus_Button_Idle);
            currentActiveComp.SetLoopFlag(true);
            currentActiveComp.SetAttachedLayersToAnimateSimultaneously(true);
            currentActiveComp.ReplaceLayerWithPhantomSprite(1, bonusSprite_Button);

            currentActiveComp = GetAeComposition(string_Bonus_Button_Exit);
            currentActiveComp.SetAttachedLayersToAnimateSimultaneously(true);
            currentActiveComp.ReplaceLayerWithPhantomSprite(1, bonusSprite_Button);

            currentActiveComp = GetAeComposition(string_BG_Flower_Placement);
            currentActiveComp.SetAttachedLayersToAnimateSimultaneously(true);
            // Each of the four layers gets its own cloned flower sprite, and all four are tracked
            // in one list.
            for (int flowerLocation = 0; flowerLocation < 4; ++flowerLocation)
            {
                currentActiveComp.ReplaceLayerWithPhantomSprite(flowerLocation, CreateSprite(string_BG_Anitcipaiton_Flower, ASSET_AECOMP));
            }

            currentActiveComp = GetAeComposition(string_Sym_ClusterWild);
            currentActiveComp.SetLoopFlag(true);

            currentActiveComp = GetAeComposition(string_Sym_ClusterWild_Plaque);
            currentActiveComp.SetLoopFlag(true);
            currentActiveComp.SetAttachedLayersToAnimateSimultaneously(true);
            // Full offset is off here, unlike the acorn and celebration effects.
            AttachEFX(currentActiveComp, 0, "Sym_ClusterWild_Plaque", true, true, false, false);

            // For example, count 3 with "SND_ap_rack" fetches SND_ap_rack1, SND_ap_rack2 and
            // SND_ap_rack3.
            samples_ap_rack = CreatePhantomSamples("SND_ap_rack", 3);
            samples_Anticipation = CreatePhantomSamples("SND_Set4_Ant", 3);
            samples_BG_NorvaTix = CreatePhantomSamples("SND_Set4_BG_NorvaTix", 3);

            // These are fetched one by one, because the "_end" after the number does not fit the
            // tag+number pattern of CreatePhantomSamples.
            samples_ap_rack_end = new PhantomSample[3];
            samples_ap_rack_end[0] = GetPhantomSample("SND_ap_rack1_end", true);
            samples_ap_rack_end[1] = GetPhantomSample("SND_ap_rack2_end", true);
            samples_ap_rack_end[2] = GetPhantomSample("SND_ap_rack3_end", true);
            
            sample_ap_bonus_loop = GetPhantomSample("SND_ap_bonus_loop", true);
            sample_ap_intro_freegames = GetPhantomSample("SND_ap_intro_freegames", true);
            sample_ap_intro_loop = GetPhantomSample("SND_ap_intro_loop", true);
            sample_ap_leaves_teaser = GetPhantomSample("SND_ap_leaves_teaser", true);
            sample_ap_leaves_teaser_2 = GetPhantomSample("SND_ap_leaves_teaser_2", true);
            sample_ap_transition_out = GetPhantomSample("SND_ap_transition_out", true);
            sample_ap_wild_cluster = GetPhantomSample("SND_ap_wild_cluster", true);
            sample_coin_trans = GetPhantomSample("SND_coin_trans", true);
            sample_Set4_BG_ReelStop1_4 = GetPhantomSample("SND_Set4_BG_ReelStop1-4", true);
            sample_Set4_BG_ReelStop5 = GetPhantomSample("SND_Set4_BG_ReelStop5", true);
            sample_Wild_acorn_big_small = GetPhantomSample("SND_Wild_acorn_big_small", true);
            samples_Wild_acorn_escape = new PhantomSample[6];
            // Each of the six slots fetches the same key, so all entries come from one registered
            // clip.
            for (int sampleIndex = 0; sampleIndex < 6; ++sampleIndex)
            {
                samples_Wild_acorn_escape[sampleIndex] = GetPhantomSample("SND_Wild_acorn_escape", true);
            }
            sample_wind_up_9sec = GetPhantomSample("SND_wind_up_9sec", true);
            sample_ButtonClick = GetPhantomSample("SND_Button_Boit", true);
            sample_FG_Awarded = GetPhantomSample("SND_FGAwardedBell", true);
            
            //Tile Map Information
            string[] animTileArray_Symbols =
            {
                string_BG_Wild,
                string_Sym_A,
                string_Sym_B,
                string_Sym_C,
                string_Sym_D,
                "BG_Sym_E",
                "BG_Sym_F",
                "BG_Sym_G",
                "BG_Sym_H",
                "BG_Sym_I",
                "BG_Sym_J",
                string_Sym_Bonus,
                string_FG_Wild,
                "FG_Sym_A",
                "FG_Sym_B",
                "FG_Sym_C",
                "FG_Sym_D",
                "FG_Sym_E",
                "FG_Sym_F",
                "FG_Sym_G",
                "FG_Sym_H",
                "FG_Sym_I",
                "FG_Sym_J",
            };

            // Order matches the symbol ids: 0 base wild, 1–10 BG A–J, 11 bonus, 12 free games
            // wild, 13–22 FG A–J. An empty name would leave its slot null.
            for (int symIndex = 0; symIndex < 23; symIndex++)
            {
                if (animTileArray_Symbols[symIndex].Length > 0)
                {
                    _animTileMaps_Symbols[symIndex] = CreateAnimatingTileMap(animTileArray_Symbols[symIndex]);
                }
                else
                {
                    _animTileMaps_Symbols[symIndex] = null;
                }
            }
        }

        /// <summary>
        /// Appends the "_AECompData" suffix, so callers pass bare names such as "FG_Acorn_Slam".
        /// </summary>
        public AnimatingAEComposition GetAeComposition(string uniqueIdentifier)
        {
            return GetWrappedAsset<AnimatingAEComposition>(uniqueIdentifier + _string_AEComp);
        }

        #region Asset Creation

        /// <summary>
        /// Builds 1-based keys from tag and number. The left-hand element is fixed before ++index
        /// runs, so samples[0] gets tag + "1". With count 3 the keys are tag1..tag3; a count of 0
        /// returns an empty array.
        /// </summary>
        private PhantomSample[] CreatePhantomSamples(string tag, int count)
        {
            PhantomSample[] samples = new PhantomSample[count];
            int index = 0;

            while (index < count)
            {
                samples[index] = GetPhantomSample(tag + (++index), true);
            }

            return samples;
        }

        private AnimatingTileMap CreateAnimatingTileMap(string baseAssetName)
        {
            // The tile map is built from a one-element name array that holds only the base asset
            // name.
            var pTileImages = GetPhantomTileMap(new string[]{baseAssetName});

            var animTileMap = new AnimatingTileMap(pTileImages);

            return animTileMap;
        }

        /// <summary>
        /// Creates a tracked, looping particle sprite from sAttachLayer and puts it in layer iLayer
        /// of the comp. The simultaneous-animation flag applies to the whole comp, so the last call
        /// on a comp sets it. The clone flag is set per layer, on the layer just replaced. The
        /// returned sprite is ignored by every caller in this file.
        /// </summary>
        private PhantomSprite AttachEFX(AnimatingAEComposition aeComp_AttachTo, int iLayer, string sAttachLayer, bool bLayersAnimateSimultaneously = true, bool bCloneInsteadOfReplace = false, bool bFullOffset = true, bool bKillOnStop = false)
        {
            PhantomSprite sprite = CreateSprite(sAttachLayer, ASSET_PARTICLE);
            sprite.GetParticleSystem().SetLoopFlag(true);
            sprite.GetParticleSystem().ActivateFullOffset(bFullOffset);
            sprite.GetParticleSystem().bKillOnStop = bKillOnStop;
            aeComp_AttachTo.ReplaceLayerWithPhantomSprite(iLayer, sprite);
            aeComp_AttachTo.SetAttachedLayersToAnimateSimultaneously(bLayersAnimateSimultaneously);
            aeComp_AttachTo.GetLayer(iLayer).SetShouldCloneInsteadOfReplaceReplacementLayer(bCloneInsteadOfReplace);

            return sprite;
        }

        /// <summary>
        /// Attaches particle effects to a symbol's comp by symbol id. Ids 0–4, 11 and 12 have
        /// cases; any other id leaves the comp unchanged. Only the bonus case also turns on looping
        /// for the comp.
        /// </summary>
        public void AttachSymbolEFX(int iSymbolType, AnimatingAEComposition aeComp_AttachTo)
        {
            switch (iSymbolType)
            {
                case 11: // bonus

                    AttachEFX(aeComp_AttachTo, 2, "BG_Sym_Bonus_Mid", true, true);
                    AttachEFX(aeComp_AttachTo, 0, "BG_Sym_Bonus_Back", true, true);

                    aeComp_AttachTo.SetLoopFlag(true);
                    break;

                case 0: // base game wild
                    AttachEFX(aeComp_AttachTo, 10, "BG_Sym_Wild_BackPixies", true, true);
                    break;

                case 12: // free games wild
                    // Both free games wild effects are killed on stop, and the sparkles layer has
                    // full offset turned off.
                    AttachEFX(aeComp_AttachTo, 18, "FG_Sym_Wild_BluePixie", true , true, true, true);
                    AttachEFX(aeComp_AttachTo, 17, "FG_Sym_Wild_SparklesPixie", true, true, false, true);
                    break;

                // BACKGROUND, EVERYTHING STARTING AT index 1.
                case 1:
                    // Symbols 1–4 each attach their own ATTACH_EFX particle to layer 1.
                    AttachEFX(aeComp_AttachTo, 1, "ATTACH_EFX_BG_Sym_A", true, true);
                    break;

                case 2:
                    AttachEFX(aeComp_AttachTo, 1, "ATTACH_EFX_BG_Sym_B", true, true);
                    break;

                case 3:
                    AttachEFX(aeComp_AttachTo, 1, "ATTACH_EFX_BG_Sym_C", true, true);
                    break;

                case 4:
                    AttachEFX(aeComp_AttachTo, 1, "ATTACH_EFX_BG_Sym_D", true, true);
                    break;
            }
        }

        /// <summary>
        /// Looks up the tile map by symbol id, so iSymbolIndex must lie in 0–22 and
        /// InitializeAssets must already have filled the tile maps.
        /// </summary>
        private HydraSymbol CreateSymbol(int iSymbolIndex, float fWidth, float fHeight)
        {
            return new HydraSymbol(iSymbolIndex, _animTileMaps_Symbols[iSymbolIndex], fWidth, fHeight);
        }

        /// <summary>
        /// Builds one symbol per id 0–22. Ids 0–11 are sized from coord rect 56 and ids 12–22 from
        /// rect 33; for example, id 11 uses rect 56 and id 12 uses rect 33. Only the bonus id 11
        /// gets SetRenderBehavior(true, true), and every symbol gets an animation duration of 2000.
        /// </summary>
        public HydraSymbol[] CreateSymbolList()
        {
            HydraSymbol  symbol;
            var symbolList = new HydraSymbol[23];
            for (int i = 0; i < 23; i++)
            {
                var rect = Coords.GetRect(i < 12 ? 56 : 33);
                symbol = CreateSymbol(i, rect.w, rect.h);
                if (i == 11)
                {
                    symbol.SetRenderBehavior(true, true);
                }
                symbol.SetAnimationDuration(2000f);
                symbolList[i] = symbol;
            }
            return symbolList;
        }

        #endregion Asset Creation
    }
}
