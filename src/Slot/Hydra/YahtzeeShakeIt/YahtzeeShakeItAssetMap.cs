/*
 * Registers, loads, hands out and releases the art, sound, math and payline data for one slot
 * game. InitAssetConfigs registers each file under a lookup key in a single bundle config.
 * InitializeAssets then fetches entries by those same keys into public fields, sample arrays,
 * per-symbol compositions and per-symbol tile maps. The later helpers (CreateSymbolList,
 * SetupPayboxAnimations, GetLandedDiceAnimations, AttachEFX) build cloned compositions and
 * particle sprites on top of what was loaded. Every sprite made through CreateSprite is recorded
 * in a dictionary keyed by asset name. Unload walks that dictionary to release each sprite, drops
 * the collections and then calls the base cleanup, so CreateSprite and anything that calls it
 * cannot be used afterwards.
 */
using System.Collections.Generic;


namespace RENNOTIA.Foundation.Slot.Hydra.YahtzeeShakeIt
{
    /// <summary>
    /// The constructor must run before either init method because it creates the collections they
    /// fill. Both per-symbol arrays have 11 slots, which matches the fixed bound of 11 in the loops
    /// and the 11-entry name arrays in InitializeAssets.
    /// </summary>
    public class YahtzeeShakeItAssetMap : AssetMap
    {
        /// <summary>
        /// Releases state in this order: the movie list, then every tracked sprite, then the symbol
        /// compositions, then base state. Each collection is set to null after it is cleared. A
        /// second call would therefore fail on spriteMovies_All.Clear(), and any CreateSprite call
        /// after this one fails on the null dictionary.
        /// </summary>
        public override void Unload()
        {
            int i;

            spriteMovies_All.Clear();
            spriteMovies_All = null;

            NullSprites();

            // Sets entries 0 and 1 to null; the next line drops the whole array reference.
            for (i = 0; i < 2; i++)
                aeComps_Symbols[i] = null;
            aeComps_Symbols = null;

            // The base cleanup runs last, after this class has let go of the objects it built from
            // assets the base class loaded.
            base.Unload();
        }

        /// <summary>
        /// Calls nullPointers on every sprite created through CreateSprite, whatever its type code,
        /// then empties each per-name list and the dictionary itself. It leaves
        /// _sprites_TrackedSprites null, so it must not run twice, and CreateSprite cannot be used
        /// after it.
        /// </summary>
        private void NullSprites() {
            foreach(KeyValuePair<string, List<PhantomSprite>> kvp in _sprites_TrackedSprites) {
                for(int i = 0; i < kvp.Value.Count; i++) {
                    kvp.Value[i].nullPointers();
                }
                kvp.Value.Clear();
            }
            _sprites_TrackedSprites.Clear();
            _sprites_TrackedSprites = null;
        }



        /// <summary>
        /// Indexed by symbol number 0 to 10. InitializeAssets fills an entry only where
        /// assetsForSyms holds a non-empty name, which in that array is index 0 only (BG_Sym_Wild).
        /// The other entries stay null, so code that reads them must check for null.
        /// </summary>
        public AnimatingAEComposition[] aeComps_Symbols;
        /// <summary>
        /// Holds one tile map per symbol, in the same order as tileMapNamesForAnimatedSymbols;
        /// CreateSymbol reads it by symbol index.
        /// </summary>
        private AnimatingTileMap[] _animTileMaps_Symbols;
        /// <summary>
        /// GetAeComposition appends this suffix to a short name, so "BigWin_Animation" looks up the
        /// asset registered as "BigWin_Animation_AECompData".
        /// </summary>
        private const string _string_AEComp = "_AECompData";
        /// <summary>
        /// Null until SetupPayboxAnimations runs; each call to that method replaces this array with
        /// five new compositions.
        /// </summary>
        public AnimatingAEComposition[] aeComps_PayBox;
        /// <summary>
        /// Holds four looping bangup tracks; indices 0 to 3 load Bangup1 to Bangup4.
        /// </summary>
        public PhantomSample[] samples_Bangups;
        public PhantomSample[] samples_Stingers;
        /// <summary>
        /// In this array and the next three (FreeSpinBangups, FreeSpinOutros, DiceBonus), index 0
        /// is loaded from the PINK clips and index 1 from the METRO clips. One index therefore
        /// selects a matching loop, bangup, end and intro.
        /// </summary>
        public PhantomSample[] samples_FreeSpinSamples;
        public PhantomSample[] samples_FreeSpinBangups;
        public PhantomSample[] samples_FreeSpinOutros;
        public PhantomSample[] samples_DiceBonus;
        /// <summary>
        /// Indices 0 to 2 hold TRIGGER_1 to TRIGGER_3.
        /// </summary>
        public PhantomSample[] samples_BonusSymbolLandings;
        /// <summary>
        /// Filled by CreatePhantomSamples, so index n holds SND_NR_MORE_FREESPINS_(n+1); for
        /// example, index 3 holds _4.
        /// </summary>
        public PhantomSample[] samples_NR_MORE_FREESPINS;
        /// <summary>
        /// Filled by CreatePhantomSamples with a count of 5, so indices 0 to 4 hold TOUCH_THE_CUP_1
        /// to _5.
        /// </summary>
        public PhantomSample[] sample_NR_TOUCH_THE_CUP;
        public PhantomSample[] sample_NR_FREE_SPINS;
        /// <summary>
        /// Six crowd clips, where index n holds clip number n+1; the _SINGLES array below uses the
        /// same numbering.
        /// </summary>
        public PhantomSample[] sample_BONUS_ROLLING_CROWD;
        public PhantomSample[] sample_BONUS_ROLLING_CROWD_SINGLES;
        /// <summary>
        /// These single fields are loaded from the same SND_Bangup keys as samples_Bangups and
        /// samples_Stingers, one field per key.
        /// </summary>
        public PhantomSample sample_Bangup1_Loop;
        public PhantomSample sample_Bangup1_Stinger;
        public PhantomSample sample_Bangup2_Loop;
        public PhantomSample sample_Bangup2_Stinger;
        public PhantomSample sample_Bangup3_Loop;
        public PhantomSample sample_Bangup3_Stinger;
        public PhantomSample sample_Bangup4_Loop;
        public PhantomSample sample_Bangup4_Stinger;
        public PhantomSample sample_bangup_sparkle;
        public PhantomSample sample_BASEGAME_DICE_LOCK;
        public PhantomSample sample_BASEGAME_DICE_LOCK_GLOW;
        public PhantomSample sample_BASEGAME_DICE_LOCK_GOLD;
        public PhantomSample sample_BIGWIN_2013_Intro;
        public PhantomSample sample_BIGWIN_2013_Loop;
        public PhantomSample sample_BIGWIN_2013_End;
        public PhantomSample sample_BIGWIN_2013_bangup_End;
        public PhantomSample sample_BIGWIN_2013_bangup_Loop;
        public PhantomSample sample_BONUS_CHEERS_HIGH;
        public PhantomSample sample_BONUS_CHEERS_HIGH_CLAPS;
        public PhantomSample sample_BONUS_CHEERS_LOW;
        public PhantomSample sample_BONUS_CHEERS_LOW_CLAPS;
        public PhantomSample sample_BONUS_CHEERS_MEDIUM;
        public PhantomSample sample_BONUS_CHEERS_MEDIUM_CLAPS;
        public PhantomSample sample_BONUS_CONCLUSION_2OAK;
        public PhantomSample sample_BONUS_CONCLUSION_2OAK_CLAP;
        public PhantomSample sample_BONUS_CONCLUSION_3OAK;
        public PhantomSample sample_BONUS_CONCLUSION_3OAK_CLAP;
        public PhantomSample sample_BONUS_CONCLUSION_4OAK;
        public PhantomSample sample_BONUS_CONCLUSION_4OAK_CLAP;
        public PhantomSample sample_BONUS_CONCLUSION_CHANCE;
        public PhantomSample sample_BONUS_CONCLUSION_CHANCE_CLAP;
        public PhantomSample sample_BONUS_CONCLUSION_NATURAL_YAHTZEE;
        public PhantomSample sample_BONUS_CONCLUSION_YAHTZEE;
        public PhantomSample sample_BONUS_GOLD_DICE_CROWD;
        public PhantomSample sample_BONUS_TRIGGERED_CROWD;
        public PhantomSample sample_NR_NON_PROG_AWARDED_2;
        public PhantomSample sample_NR_PROG_AWARDED_1;
        public PhantomSample sample_reelstop4;
        public PhantomSample sample_spinFX;
        public PhantomSample sample_TOPBOX_DICE_LOCK;
        public PhantomSample sample_TOPBOX_DICE_LOCK_GLOW;
        public PhantomSample sample_TOPBOX_DICE_LOCK_GOLD;
        public PhantomSample sample_TOPBOX_OUTRO_SFX;
        public PhantomSample sample_WILD_CREDIT_REVEAL_SPARKLE;
        public PhantomSample sample_WILD_CREDIT_REVEAL_SPARKLE_BONUS;
        public PhantomSample sample_WILD_SEQUENCE_END_SWOOSH;
        public PhantomSample sample_WILD_SEQUENCE_LONGER;
        public PhantomSample sample_WILD_SEQUENCE_LONGER_BONUS;
        public PhantomSample sample_yahtzee_bonus_triggered;
        public PhantomSample sample_yahtzee_dice_shake;
        public PhantomSample sample_YAHTZEE_NORVATIXS;
        public PhantomSample sample_YAHTZEE_TOUCH_TO_START;
        public PhantomFont _font_CommonFont;
        /// <summary>
        /// Created empty by the constructor; Unload clears it and then sets it to null, so the list
        /// is unusable after that.
        /// </summary>
        public List<PhantomSprite> spriteMovies_All;
        public PhantomSprite spriteMovie_SC_Intro;
        public PhantomSprite spriteMovie_BT_Intro;
        public PhantomSprite spriteMovie_BT_Wild_Intro;
        public PhantomSprite[] spriteMovies_SC_Wilds;
        public PhantomSprite[] spriteMovies_BT_Wilds;
        public PhantomSprite spriteMovie_BadWilds;
        public PhantomSprite spriteMovie_MoonWalkWilds;
        /// <summary>
        /// Holds every sprite made by CreateSprite, grouped by the asset name it was built from.
        /// Repeated names share one list that keeps growing. Unload uses it to reach and release
        /// sprites that callers still hold.
        /// </summary>
        private Dictionary<string, List<PhantomSprite>> _sprites_TrackedSprites;

        /// <summary>
        /// Both this field and the payline data below are built in InitializeAssets from text
        /// assets registered in InitAssetConfigs, and both stay null before that method runs.
        /// </summary>
        public MathLoader mathLoader_Game;
        public PaylineConfigData _PaylineConfigData_Paylines;

        /// <summary>
        /// These are short composition names in the form GetAeComposition expects, and they match
        /// the BGFG_..._AECompData entries registered in InitAssetConfigs. They are public and not
        /// readonly, so changing one changes which composition a lookup with it finds.
        /// </summary>
        public string string_ReelFrame = "BGFG_ReelFrame";
        public string string_BKG_BG = "BGFG_Bkg";

        /// <summary>
        /// Creates only the containers; no asset is fetched here.
        /// </summary>
        public YahtzeeShakeItAssetMap(Atlas atlas)
            : base(atlas)
        {
            _sprites_TrackedSprites = new Dictionary<string, List<PhantomSprite>>();
            aeComps_Symbols = new AnimatingAEComposition[11];
            _animTileMaps_Symbols = new AnimatingTileMap[11];
            spriteMovies_All = new List<PhantomSprite>();
        }

        /// <summary>
        /// Registers each file in the game's bundle under the key used later to fetch it. Every
        /// name used in InitializeAssets and the helpers below must match a key added here. The
        /// base configs are set up first, and this config is appended to assetConfigs only after
        /// all of its entries have been added.
        /// </summary>
        protected override void InitAssetConfigs()
        {
            base.InitAssetConfigs();

            AssetConfig aConfig = new AssetConfig("YahtzeeShakeIt.unity3d");
            // Adds JSON sheet entries for the Alpha, NonAlpha and Font groups; the second argument
            // is a count that is passed straight to the base helper.
            aConfig.AddJsonFilesToAssetConfig("Alpha", 2);
            aConfig.AddJsonFilesToAssetConfig("NonAlpha", 2);
            aConfig.AddJsonFilesToAssetConfig("Font", 1);
			// AE compositions are registered with the base viewWidth and viewHeight. Each key ends
			// in _AECompData so that GetAeComposition can find it from the short name.
			aConfig.AddFileToLoad(new WrappedAssetData("BGFG_Bkg_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			aConfig.AddFileToLoad(new WrappedAssetData("BGFG_ReelFrame_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			aConfig.AddFileToLoad(new WrappedAssetData("BG_Sym_Bonus_Hit_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			aConfig.AddFileToLoad(new WrappedAssetData("BG_Sym_Wild_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			aConfig.AddFileToLoad(new WrappedAssetData("BigWin_Animation_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			aConfig.AddFileToLoad(new WrappedAssetData("BigWin_Light_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			aConfig.AddFileToLoad(new WrappedAssetData("Bonus_Bkg_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			aConfig.AddFileToLoad(new WrappedAssetData("Bonus_Dice_LockIn_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			aConfig.AddFileToLoad(new WrappedAssetData("Bonus_Dice_PopIn_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			aConfig.AddFileToLoad(new WrappedAssetData("Bonus_Dice_Rolls_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			aConfig.AddFileToLoad(new WrappedAssetData("Bonus_Jackpots_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			aConfig.AddFileToLoad(new WrappedAssetData("Bonus_PressCup_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			aConfig.AddFileToLoad(new WrappedAssetData("Bonus_PressCup_Shake_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			aConfig.AddFileToLoad(new WrappedAssetData("Bonus_Trigger_Ani_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			aConfig.AddFileToLoad(new WrappedAssetData("Bonus_Trigger_Exit_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			aConfig.AddFileToLoad(new WrappedAssetData("Bonus_Trigger_IntroOverlay_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			aConfig.AddFileToLoad(new WrappedAssetData("Bonus_Trigger_Intro_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			aConfig.AddFileToLoad(new WrappedAssetData("MainPanel_Animation_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			aConfig.AddFileToLoad(new WrappedAssetData("MainPanel_Text_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			aConfig.AddFileToLoad(new WrappedAssetData("Payline_ATTACHES_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			aConfig.AddFileToLoad(new WrappedAssetData("WildMulti_DiceEnter_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			aConfig.AddFileToLoad(new WrappedAssetData("WildMulti_Enter_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			aConfig.AddFileToLoad(new WrappedAssetData("WildMulti_Exit_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			aConfig.AddFileToLoad(new WrappedAssetData("WildMulti_Multi_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			aConfig.AddFileToLoad(new WrappedAssetData("WildMulti_Plus_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			// Particle systems are registered without a view size. CreateSprite clones them under
			// type code 1, and AttachEFX places them on composition layers.
			aConfig.AddFileToLoad(new WrappedAssetData("ATTACH_Dice", typeof(NewPhantomParticleSystem)));
			aConfig.AddFileToLoad(new WrappedAssetData("ATTACH_DiceGold", typeof(NewPhantomParticleSystem)));
			aConfig.AddFileToLoad(new WrappedAssetData("ATTACH_Dice_Payline", typeof(NewPhantomParticleSystem)));
			aConfig.AddFileToLoad(new WrappedAssetData("ATTACH_PressCup_Dice", typeof(NewPhantomParticleSystem)));
			aConfig.AddFileToLoad(new WrappedAssetData("ATTACH_WildGlow", typeof(NewPhantomParticleSystem)));
			aConfig.AddFileToLoad(new WrappedAssetData("ATTACH_WildMulti_Dice", typeof(NewPhantomParticleSystem)));
			aConfig.AddFileToLoad(new WrappedAssetData("ATTACH_WildMulti_Enter", typeof(NewPhantomParticleSystem)));
			aConfig.AddFileToLoad(new WrappedAssetData("BigWin", typeof(NewPhantomParticleSystem)));
			aConfig.AddFileToLoad(new WrappedAssetData("Bonus_Blue", typeof(NewPhantomParticleSystem)));
			aConfig.AddFileToLoad(new WrappedAssetData("Bonus_Red", typeof(NewPhantomParticleSystem)));
			aConfig.AddFileToLoad(new WrappedAssetData("Trans_Stars", typeof(NewPhantomParticleSystem)));
			aConfig.AddFileToLoad(new WrappedAssetData("WildMulti_Exit", typeof(NewPhantomParticleSystem)));
			aConfig.AddFileToLoad(new WrappedAssetData("WildMulti_Multi", typeof(NewPhantomParticleSystem)));
            // Registers three text assets: coordinates, payline definitions and game math.
            // InitializeAssets reads all three by these keys.
            aConfig.AddFileToLoad(new AssetData("coords", "coords", AssetType.Text));
            aConfig.AddFileToLoad(new AssetData("YahtzeeShakeIt_Paylines", AssetType.Text));
            aConfig.AddFileToLoad(new AssetData("YahtzeeShakeIt95", "YahtzeeShakeIt95", AssetType.Text));
            // For audio, the first argument is the SND_-prefixed key that GetPhantomSample is
            // given in InitializeAssets, so the two spellings must match exactly.
            aConfig.AddFileToLoad(new AssetData("SND_Bangup1_Loop", "Bangup1_Loop", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_Bangup1_Stinger", "Bangup1_Stinger", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_Bangup2_Loop", "Bangup2_Loop", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_Bangup2_Stinger", "Bangup2_Stinger", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_Bangup3_Loop", "Bangup3_Loop", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_Bangup3_Stinger", "Bangup3_Stinger", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_Bangup4_Loop", "Bangup4_Loop", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_Bangup4_Stinger", "Bangup4_Stinger", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_bangup_sparkle", "bangup_sparkle", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_BASEGAME_DICE_LOCK", "BASEGAME_DICE_LOCK", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_BASEGAME_DICE_LOCK_GLOW", "BASEGAME_DICE_LOCK_GLOW", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_BASEGAME_DICE_LOCK_GOLD", "BASEGAME_DICE_LOCK_GOLD", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_BIGWIN_2013_Intro", "BIGWIN_2013_Intro", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_BIGWIN_2013_Loop", "BIGWIN_2013_Loop", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_BIGWIN_2013_End", "BIGWIN_2013_End", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_BIGWIN_2013_bangup_End", "BIGWIN_2013_bangup_End", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_BIGWIN_2013_bangup_Loop", "BIGWIN_2013_bangup_Loop", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_BONUS_CHEERS_HIGH", "BONUS_CHEERS_HIGH", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_BONUS_CHEERS_HIGH_CLAPS", "BONUS_CHEERS_HIGH_CLAPS", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_BONUS_CHEERS_LOW", "BONUS_CHEERS_LOW", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_BONUS_CHEERS_LOW_CLAPS", "BONUS_CHEERS_LOW_CLAPS", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_BONUS_CHEERS_MEDIUM", "BONUS_CHEERS_MEDIUM", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_BONUS_CHEERS_MEDIUM_CLAPS", "BONUS_CHEERS_MEDIUM_CLAPS", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_BONUS_CONCLUSION_2OAK", "BONUS_CONCLUSION_2OAK", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_BONUS_CONCLUSION_2OAK_CLAP", "BONUS_CONCLUSION_2OAK_CLAP", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_BONUS_CONCLUSION_3OAK", "BONUS_CONCLUSION_3OAK", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_BONUS_CONCLUSION_3OAK_CLAP", "BONUS_CONCLUSION_3OAK_CLAP", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_BONUS_CONCLUSION_4OAK", "BONUS_CONCLUSION_4OAK", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_BONUS_CONCLUSION_4OAK_CLAP", "BONUS_CONCLUSION_4OAK_CLAP", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_BONUS_CONCLUSION_CHANCE", "BONUS_CONCLUSION_CHANCE", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_BONUS_CONCLUSION_CHANCE_CLAP", "BONUS_CONCLUSION_CHANCE_CLAP", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_BONUS_CONCLUSION_NATURAL_YAHTZEE", "BONUS_CONCLUSION_NATURAL_YAHTZEE", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_BONUS_CONCLUSION_YAHTZEE", "BONUS_CONCLUSION_YAHTZEE", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_BONUS_GOLD_DICE_CROWD", "BONUS_GOLD_DICE_CROWD", AssetType.Audio));
            // Registers six numbered rolling-crowd clips and six _SINGLES variants;
            // InitializeAssets loads them into two six-slot arrays in the same 1 to 6 order.
            aConfig.AddFileToLoad(new AssetData("SND_BONUS_ROLLING_CROWD_1", "BONUS_ROLLING_CROWD_1", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_BONUS_ROLLING_CROWD_2", "BONUS_ROLLING_CROWD_2", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_BONUS_ROLLING_CROWD_3", "BONUS_ROLLING_CROWD_3", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_BONUS_ROLLING_CROWD_4", "BONUS_ROLLING_CROWD_4", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_BONUS_ROLLING_CROWD_5", "BONUS_ROLLING_CROWD_5", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_BONUS_ROLLING_CROWD_6", "BONUS_ROLLING_CROWD_6", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_BONUS_ROLLING_CROWD_1_SINGLES", "BONUS_ROLLING_CROWD_1_SINGLES", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_BONUS_ROLLING_CROWD_2_SINGLES", "BONUS_ROLLING_CROWD_2_SINGLES", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_BONUS_ROLLING_CROWD_3_SINGLES", "BONUS_ROLLING_CROWD_3_SINGLES", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_BONUS_ROLLING_CROWD_4_SINGLES", "BONUS_ROLLING_CROWD_4_SINGLES", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_BONUS_ROLLING_CROWD_5_SINGLES", "BONUS_ROLLING_CROWD_5_SINGLES", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_BONUS_ROLLING_CROWD_6_SINGLES", "BONUS_ROLLING_CROWD_6_SINGLES", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_BONUS_TRIGGERED_CROWD", "BONUS_TRIGGERED_CROWD", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_METRO_bangup", "METRO_bangup", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_METRO_END", "METRO_END", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_METRO_INTRO", "METRO_INTRO", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_METRO_LOOP", "METRO_LOOP", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_NR_NON_PROG_AWARDED_2", "NR_NON_PROG_AWARDED_2", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_NR_PROG_AWARDED_1", "NR_PROG_AWARDED_1", AssetType.Audio));
            // These keys are numbered from 1 with no gaps, which CreatePhantomSamples relies on
            // when it builds SND_NR_MORE_FREESPINS_1 to _4 from a prefix and a count.
            aConfig.AddFileToLoad(new AssetData("SND_NR_MORE_FREESPINS_1", "NR_MORE_FREESPINS_1", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_NR_MORE_FREESPINS_2", "NR_MORE_FREESPINS_2", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_NR_MORE_FREESPINS_3", "NR_MORE_FREESPINS_3", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_NR_MORE_FREESPINS_4", "NR_MORE_FREESPINS_4", AssetType.Audio));
            // The same rule applies here: CreatePhantomSamples rebuilds keys _1 to _5 from the
            // prefix, so a gap or a renamed key breaks that lookup.
            aConfig.AddFileToLoad(new AssetData("SND_NR_TOUCH_THE_CUP_1", "NR_TOUCH_THE_CUP_1", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_NR_TOUCH_THE_CUP_2", "NR_TOUCH_THE_CUP_2", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_NR_TOUCH_THE_CUP_3", "NR_TOUCH_THE_CUP_3", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_NR_TOUCH_THE_CUP_4", "NR_TOUCH_THE_CUP_4", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_NR_TOUCH_THE_CUP_5", "NR_TOUCH_THE_CUP_5", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_NR_UNSUCCESSFUL_freespin_time", "NR_UNSUCCESSFUL_freespin_time", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_NR_UNSUCCESSFUL_lets_start_the_free_spins", "NR_UNSUCCESSFUL_lets_start_the_free_spins", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_NR_UNSUCCESSFUL_time_to_start_the_fs", "NR_UNSUCCESSFUL_time_to_start_the_fs", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_PINK_bangup", "PINK_bangup", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_PINK_END", "PINK_END", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_PINK_INTRO", "PINK_INTRO", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_PINK_LOOP", "PINK_LOOP", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_reelstop4", "reelstop4", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_spinFX", "spinFX", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_TOPBOX_DICE_LOCK", "TOPBOX_DICE_LOCK", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_TOPBOX_DICE_LOCK_GLOW", "TOPBOX_DICE_LOCK_GLOW", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_TOPBOX_DICE_LOCK_GOLD", "TOPBOX_DICE_LOCK_GOLD", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_TOPBOX_OUTRO_SFX", "TOPBOX_OUTRO_SFX", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_TRIGGER_1", "TRIGGER_1", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_TRIGGER_2", "TRIGGER_2", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_TRIGGER_3", "TRIGGER_3", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_WILD_CREDIT_REVEAL_SPARKLE", "WILD_CREDIT_REVEAL_SPARKLE", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_WILD_CREDIT_REVEAL_SPARKLE_BONUS", "WILD_CREDIT_REVEAL_SPARKLE_BONUS", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_WILD_SEQUENCE_END_SWOOSH", "WILD_SEQUENCE_END_SWOOSH", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_WILD_SEQUENCE_LONGER", "WILD_SEQUENCE_LONGER", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_WILD_SEQUENCE_LONGER_BONUS", "WILD_SEQUENCE_LONGER_BONUS", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_yahtzee_bonus_triggered", "yahtzee_bonus_triggered", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_yahtzee_dice_shake", "yahtzee_dice_shake", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_YAHTZEE_NORVATIXS", "YAHTZEE_NORVATIXS", AssetType.Audio));
            aConfig.AddFileToLoad(new AssetData("SND_YAHTZEE_TOUCH_TO_START", "YAHTZEE_TOUCH_TO_START", AssetType.Audio));
            assetConfigs.Add(aConfig);
        }


        /// <summary>
        /// Fetches each asset by the keys InitAssetConfigs registered and stores it in the fields;
        /// base setup runs first. The symbol compositions and tile maps filled here must exist
        /// before CreateSymbolList or CreateSymbol is called.
        /// </summary>
        protected override void InitializeAssets()
        {
            base.InitializeAssets();

            // The coordinate loader is built from the "coords" text asset.
            assetMapCoordLoader = GetCoordLoader("coords");

            mathLoader_Game = GetMathLoader("YahtzeeShakeIt95", false, false);
            // Parses the text of the payline asset into PaylineConfigData.
            _PaylineConfigData_Paylines = new PaylineConfigData(GetTextAsset("YahtzeeShakeIt_Paylines").text);

            AnimatingAEComposition animBigWinAECOMP;

            int i;

            // Fetched without Clone, so the light sprites below are inserted into the object
            // GetAeComposition returns for BigWin_Animation.
            animBigWinAECOMP = GetAeComposition("BigWin_Animation");
            // For each layer index listed in LAYERS_BigWin_Lights, that layer is replaced (clone
            // flag false) by a new BigWin_Light sprite. Type code 0 clones the composition on each
            // call, so each layer gets its own sprite object, and each one is tracked under
            // "BigWin_Light".
            for (i = 0; i < YahtzeeShakeItSlotEnums.LAYERS_BigWin_Lights.Length; i++)
                animBigWinAECOMP.ReplaceLayerWithPhantomSprite(YahtzeeShakeItSlotEnums.LAYERS_BigWin_Lights[i],
                    CreateSprite("BigWin_Light", 0), false);

            // Holds one name per symbol index from 0 to 10; an empty string means that symbol gets
            // no composition. In this literal, only index 0 has a name.
            string[] assetsForSyms = new string[] {
                "BG_Sym_Wild", 
                string.Empty, 
                string.Empty, 
                string.Empty, 
                string.Empty, 
                string.Empty, 
                string.Empty, 
                string.Empty,
                string.Empty, 
                string.Empty, 
                string.Empty, 
            };
            if (assetsForSyms.Length > 0)
            {
                // The fixed bound of 11 must equal the length of both this array and
                // aeComps_Symbols, or the indexing throws IndexOutOfRangeException.
                for (i = 0; i < 11; i++)
                {
                    if (assetsForSyms[i].Length > 0)
                    {
                        // Stores the result of Clone rather than the loaded composition itself;
                        // SetupSymbolParticles later attaches effects to this stored object.
                        aeComps_Symbols[i] = GetAeComposition(assetsForSyms[i]).Clone() as AnimatingAEComposition;
                    }
                    else
                    {
                        aeComps_Symbols[i] = null;
                    }
                }
            }
            // The common font is taken from the Font1 sheet using the Common_Font_ prefix.
            _font_CommonFont = GetPhantomFont("Font1", "Common_Font_");

            // The loop and stinger arrays are both filled in Bangup1 to Bangup4 order, so
            // samples_Bangups[k] and samples_Stingers[k] come from the same bangup number.
            samples_Bangups = new PhantomSample[4];
            samples_Bangups[0] = GetPhantomSample("SND_Bangup1_Loop", true);
            samples_Bangups[1] = GetPhantomSample("SND_Bangup2_Loop", true);
            samples_Bangups[2] = GetPhantomSample("SND_Bangup3_Loop", true);
            samples_Bangups[3] = GetPhantomSample("SND_Bangup4_Loop", true);

			samples_Stingers = new PhantomSample[4];
            samples_Stingers[0] = GetPhantomSample("SND_Bangup1_Stinger", true); samples_Stingers[0].SetLoops(false);
            samples_Stingers[1] = GetPhantomSample("SND_Bangup2_Stinger", true);
            samples_Stingers[2] = GetPhantomSample("SND_Bangup3_Stinger", true);
            samples_Stingers[3] = GetPhantomSample("SND_Bangup4_Stinger", true);

            samples_FreeSpinSamples = new PhantomSample[2];
            samples_FreeSpinSamples[0] = GetPhantomSample("SND_PINK_LOOP", true);
            samples_FreeSpinSamples[1] = GetPhantomSample("SND_METRO_LOOP", true);
            samples_FreeSpinBangups = new PhantomSample[2];
            samples_FreeSpinBangups[0] = GetPhantomSample("SND_PINK_bangup", true);
            samples_FreeSpinBangups[1] = GetPhantomSample("SND_METRO_bangup", true);
            samples_FreeSpinOutros = new PhantomSample[2];
            samples_FreeSpinOutros[0] = GetPhantomSample("SND_PINK_END", true);
            samples_FreeSpinOutros[1] = GetPhantomSample("SND_METRO_END", true);

            samples_DiceBonus = new PhantomSample[2];
            samples_DiceBonus[0] = GetPhantomSample("SND_PINK_INTRO", true);
            samples_DiceBonus[1] = GetPhantomSample("SND_METRO_INTRO", true);

            samples_BonusSymbolLandings = new PhantomSample[3];
            samples_BonusSymbolLandings[0] = GetPhantomSample("SND_TRIGGER_1", true);
            samples_BonusSymbolLandings[1] = GetPhantomSample("SND_TRIGGER_2", true);
            samples_BonusSymbolLandings[2] = GetPhantomSample("SND_TRIGGER_3", true);

            // Loads SND_NR_TOUCH_THE_CUP_1 to _5 into indices 0 to 4. The count must equal the
            // number of numbered clips registered, or GetPhantomSample is asked for a key that was
            // never added.
            sample_NR_TOUCH_THE_CUP = CreatePhantomSamples("SND_NR_TOUCH_THE_CUP_", 5);
            samples_NR_MORE_FREESPINS = CreatePhantomSamples("SND_NR_MORE_FREESPINS_", 4);

            sample_BONUS_ROLLING_CROWD = new PhantomSample[6];
            sample_BONUS_ROLLING_CROWD[0] = GetPhantomSample("SND_BONUS_ROLLING_CROWD_1", true);
            sample_BONUS_ROLLING_CROWD[1] = GetPhantomSample("SND_BONUS_ROLLING_CROWD_2", true);
            sample_BONUS_ROLLING_CROWD[2] = GetPhantomSample("SND_BONUS_ROLLING_CROWD_3", true);
            sample_BONUS_ROLLING_CROWD[3] = GetPhantomSample("SND_BONUS_ROLLING_CROWD_4", true);
            sample_BONUS_ROLLING_CROWD[4] = GetPhantomSample("SND_BONUS_ROLLING_CROWD_5", true);
            sample_BONUS_ROLLING_CROWD[5] = GetPhantomSample("SND_BONUS_ROLLING_CROWD_6", true);

            sample_BONUS_ROLLING_CROWD_SINGLES = new PhantomSample[6];
            sample_BONUS_ROLLING_CROWD_SINGLES[0] = GetPhantomSample("SND_BONUS_ROLLING_CROWD_1_SINGLES", true);
            sample_BONUS_ROLLING_CROWD_SINGLES[1] = GetPhantomSample("SND_BONUS_ROLLING_CROWD_2_SINGLES", true);
            sample_BONUS_ROLLING_CROWD_SINGLES[2] = GetPhantomSample("SND_BONUS_ROLLING_CROWD_3_SINGLES", true);
            sample_BONUS_ROLLING_CROWD_SINGLES[3] = GetPhantomSample("SND_BONUS_ROLLING_CROWD_4_SINGLES", true);
            sample_BONUS_ROLLING_CROWD_SINGLES[4] = GetPhantomSample("SND_BONUS_ROLLING_CROWD_5_SINGLES", true);
            sample_BONUS_ROLLING_CROWD_SINGLES[5] = GetPhantomSample("SND_BONUS_ROLLING_CROWD_6_SINGLES", true);

            sample_BONUS_TRIGGERED_CROWD = GetPhantomSample("SND_BONUS_TRIGGERED_CROWD", true);
        
            // Holds three free-spin voice lines at indices 0 to 2.
            sample_NR_FREE_SPINS = new PhantomSample[3];
            sample_NR_FREE_SPINS[0] = GetPhantomSample("SND_NR_UNSUCCESSFUL_freespin_time", true);
            sample_NR_FREE_SPINS[1] = GetPhantomSample("SND_NR_UNSUCCESSFUL_lets_start_the_free_spins", true);
            sample_NR_FREE_SPINS[2] = GetPhantomSample("SND_NR_UNSUCCESSFUL_time_to_start_the_fs", true);
            
            sample_Bangup1_Loop = GetPhantomSample("SND_Bangup1_Loop", true);
            sample_Bangup1_Stinger = GetPhantomSample("SND_Bangup1_Stinger", true);
            sample_Bangup2_Loop = GetPhantomSample("SND_Bangup2_Loop", true);
            sample_Bangup2_Stinger = GetPhantomSample("SND_Bangup2_Stinger", true);
            sample_Bangup3_Loop = GetPhantomSample("SND_Bangup3_Loop", true);
            sample_Bangup3_Stinger = GetPhantomSample("SND_Bangup3_Stinger", true);
            sample_Bangup4_Loop = GetPhantomSample("SND_Bangup4_Loop", true);
            sample_Bangup4_Stinger = GetPhantomSample("SND_Bangup4_Stinger", true);
            sample_bangup_sparkle = GetPhantomSample("SND_bangup_sparkle", true);
            sample_BASEGAME_DICE_LOCK = GetPhantomSample("SND_BASEGAME_DICE_LOCK", true);
            sample_BASEGAME_DICE_LOCK_GLOW = GetPhantomSample("SND_BASEGAME_DICE_LOCK_GLOW", true);
            sample_BASEGAME_DICE_LOCK_GOLD = GetPhantomSample("SND_BASEGAME_DICE_LOCK_GOLD", true);
            sample_BIGWIN_2013_Intro = GetPhantomSample("SND_BIGWIN_2013_Intro", true);
            sample_BIGWIN_2013_Loop = GetPhantomSample("SND_BIGWIN_2013_Loop", true);
            sample_BIGWIN_2013_End = GetPhantomSample("SND_BIGWIN_2013_End", true);
            sample_BIGWIN_2013_bangup_End = GetPhantomSample("SND_BIGWIN_2013_bangup_End", true);
            sample_BIGWIN_2013_bangup_Loop = GetPhantomSample("SND_BIGWIN_2013_bangup_Loop", true);
            sample_BONUS_CHEERS_HIGH = GetPhantomSample("SND_BONUS_CHEERS_HIGH", true);
            sample_BONUS_CHEERS_HIGH_CLAPS = GetPhantomSample("SND_BONUS_CHEERS_HIGH_CLAPS", true);
            sample_BONUS_CHEERS_LOW = GetPhantomSample("SND_BONUS_CHEERS_LOW", true);
            sample_BONUS_CHEERS_LOW_CLAPS = GetPhantomSample("SND_BONUS_CHEERS_LOW_CLAPS", true);
            sample_BONUS_CHEERS_MEDIUM = GetPhantomSample("SND_BONUS_CHEERS_MEDIUM", true);
            sample_BONUS_CHEERS_MEDIUM_CLAPS = GetPhantomSample("SND_BONUS_CHEERS_MEDIUM_CLAPS", true);
            sample_BONUS_CONCLUSION_2OAK = GetPhantomSample("SND_BONUS_CONCLUSION_2OAK", true);
            sample_BONUS_CONCLUSION_2OAK_CLAP = GetPhantomSample("SND_BONUS_CONCLUSION_2OAK_CLAP", true);
            sample_BONUS_CONCLUSION_3OAK = GetPhantomSample("SND_BONUS_CONCLUSION_3OAK", true);
            sample_BONUS_CONCLUSION_3OAK_CLAP = GetPhantomSample("SND_BONUS_CONCLUSION_3OAK_CLAP", true);
            sample_BONUS_CONCLUSION_4OAK = GetPhantomSample("SND_BONUS_CONCLUSION_4OAK", true);
            sample_BONUS_CONCLUSION_4OAK_CLAP = GetPhantomSample("SND_BONUS_CONCLUSION_4OAK_CLAP", true);
            sample_BONUS_CONCLUSION_CHANCE = GetPhantomSample("SND_BONUS_CONCLUSION_CHANCE", true);
            sample_BONUS_CONCLUSION_CHANCE_CLAP = GetPhantomSample("SND_BONUS_CONCLUSION_CHANCE_CLAP", true);
            sample_BONUS_CONCLUSION_NATURAL_YAHTZEE = GetPhantomSample("SND_BONUS_CONCLUSION_NATURAL_YAHTZEE", true);
            sample_BONUS_CONCLUSION_YAHTZEE = GetPhantomSample("SND_BONUS_CONCLUSION_YAHTZEE", true);
            sample_BONUS_GOLD_DICE_CROWD = GetPhantomSample("SND_BONUS_GOLD_DICE_CROWD", true);
            sample_NR_NON_PROG_AWARDED_2 = GetPhantomSample("SND_NR_NON_PROG_AWARDED_2", true);
            sample_NR_PROG_AWARDED_1 = GetPhantomSample("SND_NR_PROG_AWARDED_1", true);
            sample_reelstop4 = GetPhantomSample("SND_reelstop4", true);
            sample_spinFX = GetPhantomSample("SND_spinFX", true);
            sample_TOPBOX_DICE_LOCK = GetPhantomSample("SND_TOPBOX_DICE_LOCK", true);
            sample_TOPBOX_DICE_LOCK_GLOW = GetPhantomSample("SND_TOPBOX_DICE_LOCK_GLOW", true);
            sample_TOPBOX_DICE_LOCK_GOLD = GetPhantomSample("SND_TOPBOX_DICE_LOCK_GOLD", true);
            sample_TOPBOX_OUTRO_SFX = GetPhantomSample("SND_TOPBOX_OUTRO_SFX", true);
            sample_WILD_CREDIT_REVEAL_SPARKLE = GetPhantomSample("SND_WILD_CREDIT_REVEAL_SPARKLE", true);
            sample_WILD_CREDIT_REVEAL_SPARKLE_BONUS = GetPhantomSample("SND_WILD_CREDIT_REVEAL_SPARKLE_BONUS", true);
            sample_WILD_SEQUENCE_END_SWOOSH = GetPhantomSample("SND_WILD_SEQUENCE_END_SWOOSH", true);
            sample_WILD_SEQUENCE_LONGER = GetPhantomSample("SND_WILD_SEQUENCE_LONGER", true);
            sample_WILD_SEQUENCE_LONGER_BONUS = GetPhantomSample("SND_WILD_SEQUENCE_LONGER_BONUS", true);
            sample_yahtzee_bonus_triggered = GetPhantomSample("SND_yahtzee_bonus_triggered", true);
            sample_yahtzee_dice_shake = GetPhantomSample("SND_yahtzee_dice_shake", true);
            sample_YAHTZEE_NORVATIXS = GetPhantomSample("SND_YAHTZEE_NORVATIXS", true);
            sample_YAHTZEE_TOUCH_TO_START = GetPhantomSample("SND_YAHTZEE_TOUCH_TO_START", true);

            // The order here defines the symbol index: 0 is the wild, 1 to 9 are A to I, and 10 is
            // the bonus. CreateSymbol reads _animTileMaps_Symbols at that index.
            string[] tileMapNamesForAnimatedSymbols = new string[] { 
                "BG_Sym_Wild", 
                "BG_Sym_A", 
                "BG_Sym_B", 
                "BG_Sym_C", 
                "BG_Sym_D", 
                "BG_Sym_E", 
                "BG_Sym_F", 
                "BG_Sym_G", 
                "BG_Sym_H", 
                "BG_Sym_I", 
                "BG_Sym_Bonus" };
            // Builds one tile map per name, in index order; the bound of 11 must match the name
            // array above.
            for(i = 0; i < 11; i++) {
                _animTileMaps_Symbols[i] = CreateAnimatingTileMap(tileMapNamesForAnimatedSymbols[i]);
            }
        }
        
        /// <summary>
        /// Turns a short name into its registered key by appending _string_AEComp and returns the
        /// loaded asset as it is. The symbol, paybox, dice and CreateSprite paths in this class
        /// call Clone on the result before they change it.
        /// </summary>
        public AnimatingAEComposition GetAeComposition(string uniqueIdentifier)
        {
            return GetWrappedAsset<AnimatingAEComposition>(uniqueIdentifier + _string_AEComp);
        }

        /// <summary>
        /// Returns an array of length count in which index n holds the sample named tag followed by
        /// (n+1). A count of 0 returns an empty array without any lookup.
        /// </summary>
        private PhantomSample[] CreatePhantomSamples(string tag, int count)
        {
            // Our Count passed in is indicative of the NUMBER. We do not 0 index
            var samples = new PhantomSample[count];

            int iTmp = 0;
            // The index on the left side is evaluated before ++iTmp runs. For example, with tag
            // "SND_NR_TOUCH_THE_CUP_", the first pass stores SND_NR_TOUCH_THE_CUP_1 into [0] and
            // leaves iTmp at 1. The fifth pass stores _5 into [4], and the loop stops at 5.
            while(iTmp < count) {
                // Notice the ++iTmp. This is so we increment the variable and the SAME value is used to build the sample name
                samples[iTmp] = GetPhantomSample(tag + (++iTmp), true);
            }

            return samples;
        }

        /// <summary>
        /// Wraps the single named tile map in an AnimatingTileMap, passing null as the second
        /// argument.
        /// </summary>
        private AnimatingTileMap CreateAnimatingTileMap(string baseAssetName) {
            return new AnimatingTileMap(GetPhantomTileMap(new string[] { baseAssetName }), null);
        }

        /// <summary>
        /// Utilized to simplify the process of attaching an efx to something. The pay boxes and symbols
        /// will use this often.
        /// </summary>
        /// <returns>Returns the virtual asset (sprite) you just attached.</returns>
        public PhantomSprite AttachEFX(AnimatingAEComposition aeComp_AttachTo, int iLayer, string sAttachLayer, bool bLayersAnimateSimultaneously = true, bool bActivateFullOffset = true, bool bCloneInsteadOfReplace = false, bool bLoops = false)
        {
            // Always builds a particle sprite (type code 1) at the default point with a fade level
            // of 1. Because it goes through CreateSprite, the sprite is also tracked under
            // sAttachLayer.
            var returnSprite = CreateSprite(sAttachLayer, 1, new PhantomPoint(), 1f, bActivateFullOffset, bLoops);
            // bCloneInsteadOfReplace is passed straight to the composition. The wild-symbol glow
            // passes true, and the payline boxes leave it false.
            aeComp_AttachTo.ReplaceLayerWithPhantomSprite(iLayer, returnSprite, bCloneInsteadOfReplace);

            // This setting applies to the whole composition, not just this layer, so the last
            // AttachEFX call on a composition decides it. SetupPayboxAnimations passes false four
            // times, so its compositions end up set to false.
            aeComp_AttachTo.SetAttachedLayersToAnimateSimultaneously(bLayersAnimateSimultaneously);

            return returnSprite;
        }

		/// <summary>
		/// The index selects both the symbol identity and its tile map, so it must be between 0 and
		/// 10, and InitializeAssets must already have filled _animTileMaps_Symbols.
		/// </summary>
		private HydraSymbol CreateSymbol(int iSymbolIndex, float fWidth, float fHeight)
		{
			return new HydraSymbol(iSymbolIndex, _animTileMaps_Symbols[iSymbolIndex], fWidth, fHeight);
		}

        /// <summary>
        /// Makes a fresh set of 11 symbols in index order, all sized from the BG_REEL_SYMBOL rect.
        /// Only the wild symbol gets particles, which are attached to aeComps_Symbols at that
        /// index. That composition lives in the field and is not rebuilt here, so every call runs
        /// AttachEFX on it again.
        /// </summary>
        public HydraSymbol[] CreateSymbolList(int iReelSetID) {
            int i = 0;
            HydraSymbol newSym;
            HydraSymbol[] returnSymbols = new HydraSymbol[11];
            // One rect is used for every symbol, so all 11 symbols get the same width and height.
            var rectSlot = Coords.GetRect((int)YahtzeeShakeItCoords.ID.BG_REEL_SYMBOL);

            for(; i < 11; i++) {
                newSym = CreateSymbol(i, rectSlot.w, rectSlot.h);
                newSym.SetRenderBehavior(true, false);
                // This branch needs aeComps_Symbols at the wild index to be non-null.
                // InitializeAssets sets only the entries that have a name in assetsForSyms.
                if (i == (int)YahtzeeShakeItSlotEnums.SYMBOLS.SYM_WILD) {
                    SetupSymbolParticles(aeComps_Symbols[i], i);
                }
                returnSymbols[i] = newSym;
            }
            return returnSymbols;
        }

        /// <summary>
        /// Turns on simultaneous layer animation for whatever composition is passed in, then
        /// attaches effects by symbol. Only SYM_WILD has a case: it puts ATTACH_WildGlow on layer 1
        /// with the clone flag set, no full offset and no looping. Any other symbol value matches
        /// no case and gets no attachment.
        /// </summary>
        private void SetupSymbolParticles(AnimatingAEComposition aeComp, int symEnum) {
            aeComp.SetAttachedLayersToAnimateSimultaneously(true);
            switch((YahtzeeShakeItSlotEnums.SYMBOLS)symEnum) {
                case YahtzeeShakeItSlotEnums.SYMBOLS.SYM_WILD:
                    AttachEFX(aeComp, 1, "ATTACH_WildGlow", bLayersAnimateSimultaneously: true, bActivateFullOffset: false, bCloneInsteadOfReplace: true, bLoops: false);
                    break;
            }
        }

        /// <summary>
        /// Builds five paybox compositions, each a Clone of Payline_ATTACHES set to loop, with a
        /// looping ATTACH_Dice_Payline particle sprite on each of layers 24 to 27. It stores the
        /// new array in aeComps_PayBox, replacing any earlier array, and returns that same array.
        /// Each call adds 20 sprites (five compositions times four layers) to the tracked list for
        /// ATTACH_Dice_Payline.
        /// </summary>
        public AnimatingAEComposition[] SetupPayboxAnimations()
        {
            aeComps_PayBox = new AnimatingAEComposition[5];
            for (int iA = 0; iA < 5; iA++)
            {
                var payboxEFXAeComp = (GetAeComposition("Payline_ATTACHES").Clone()) as AnimatingAEComposition;
                payboxEFXAeComp.SetLoopFlag(true);
                AttachEFX(payboxEFXAeComp, 24, "ATTACH_Dice_Payline", bLayersAnimateSimultaneously: false, bActivateFullOffset: true, bLoops: true);
                AttachEFX(payboxEFXAeComp, 25, "ATTACH_Dice_Payline", bLayersAnimateSimultaneously: false, bActivateFullOffset: true, bLoops: true);
                AttachEFX(payboxEFXAeComp, 26, "ATTACH_Dice_Payline", bLayersAnimateSimultaneously: false, bActivateFullOffset: true, bLoops: true);
                AttachEFX(payboxEFXAeComp, 27, "ATTACH_Dice_Payline", bLayersAnimateSimultaneously: false, bActivateFullOffset: true, bLoops: true);

                aeComps_PayBox[iA] = payboxEFXAeComp;
            }

            return aeComps_PayBox;
        }

        /// <summary>
        /// Returns five separate Clones of Bonus_Dice_PopIn. Unlike the payboxes, this array is not
        /// stored in a field, and nothing is attached to the clones or tracked, so the caller holds
        /// the only references.
        /// </summary>
        public AnimatingAEComposition[] GetLandedDiceAnimations()
        {
            AnimatingAEComposition[] anims = new AnimatingAEComposition[5];
            for (int iTmp = 0; iTmp < 5; iTmp++)
            {
                anims[iTmp] = GetAeComposition("Bonus_Dice_PopIn").Clone() as AnimatingAEComposition;
            }

            return anims;
        }

        /// <summary>
        /// Type codes work as follows: 0 clones an AE composition by short name, 1 clones a
        /// particle system and applies bLoops, 2 builds a texture sprite from JSON, 3 builds a
        /// movie sprite by name, and 4 builds a font sprite from the Font1 sheet with assetName as
        /// the prefix. Any other code yields an empty PhantomSprite. bActivateFullOffset and bLoops
        /// affect only type 1. midPoint defaults to the struct's default value and fadeLevel to 0.
        /// </summary>
        public PhantomSprite CreateSprite(string assetName, int iAssetType, PhantomPoint midPoint = new PhantomPoint(), float fadeLevel = 0f, bool bActivateFullOffset = true, bool bLoops = false) {
            PhantomSprite newSprite = null;

            switch(iAssetType) {
                case 0:
                    newSprite = PhantomSpriteFactory.CreateAnimatingAECompSprite((GetAeComposition(assetName).Clone()) as AnimatingAEComposition, midPoint, fadeLevel);
                    break;
                case 1:
                    // SetLoops is applied to the clone, not to the object GetNewParticleSystem
                    // returned.
                    var psystem = GetNewParticleSystem(assetName).Clone();
                    psystem.SetLoops(bLoops);
                    newSprite = PhantomSpriteFactory.CreateParticleSprite(psystem, midPoint, fadeLevel, bActivateFullOffset, true);
                    break;
                case 2:
                    newSprite = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON(assetName), midPoint, fadeLevel);
                    break;
                case 4:
                    newSprite = PhantomSpriteFactory.CreateFontSprite(GetPhantomFont("Font1", assetName), midPoint, fadeLevel);
                    break;
                case 3:
                    newSprite = PhantomSpriteFactory.CreateMovieSprite(assetName, midPoint, fadeLevel);
                    break;
                default:
                    newSprite = new PhantomSprite();
                    break;
            }
            // Every result, including the empty default sprite, is recorded under assetName so
            // that NullSprites can release it at Unload; the first sprite for a name creates that
            // name's list. This throws if called after Unload, because the dictionary is null by
            // then.
            if(!_sprites_TrackedSprites.ContainsKey(assetName)) {
                _sprites_TrackedSprites.Add(assetName, new List<PhantomSprite>());
            }
            _sprites_TrackedSprites[assetName].Add(newSprite);
            return newSprite;
        }
    }
}
