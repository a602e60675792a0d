/*
 * Declares, loads and hands out the graphics, fonts, particles, colours and sounds for one slot
 * game and its lock-it heart feature. InitAssetConfigs registers every file by name in one
 * AssetConfig, and InitializeAssets fetches each one by that same name into a field, so the two
 * lists must stay in step. Some assets are template compositions: each getter clones one, swaps
 * particle or texture sprites into numbered layers, and wraps the result in a positioned sprite.
 * The heart feature uses fixed-size sprite pools built once at start-up. Each pool is handed out
 * through a counter, and one of the two Reset methods has to rewind it before the next round of
 * calls.
 */
using System;
using System.Collections.Generic;
using RENNOTIA.Foundation.Slot.Hydra;
using UnityEngine;
using SGFoundation = RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.LockItLink.LockItLinkNightLife
{
	/// <summary>
	/// Asset map for this game, built on AssetMap. Game code reads the public fields directly and
	/// calls the getters below, which clone, position and pool the loaded assets. The constructor
	/// does no loading; all fetching happens in the two protected overrides.
	/// </summary>
	public class LockItLinkNightLifeAssetMap : AssetMap
	{
		//--------------------- CLASS ASSETS --------------------------//
		// Non-Textures //
		public CoordLoader coordLoader_LILNightLife;
		/// <summary>
		/// Loaded from the "LockItLinkNightLife96" text asset, with both boolean flags of
		/// GetMathLoader set to false.
		/// </summary>
		public MathLoader mathLoader_LILNightLife;

		// Fonts //
		public PhantomFont font_HeartFont;
		/// <summary>
		/// Built from the same font file and glyph prefix as font_HeartFont, so both render the
		/// same glyphs.
		/// </summary>
		public PhantomFont font_FGTallyFont;
		public PhantomFont font_Banner;
		public PhantomFont font_BigWin;
		public PhantomFont font_Tally;

		// Symbols //
		public AnimatingTileMap[] static_MainSymbols;
		/// <summary>
		/// Same layout as static_MainSymbols; only index 11 differs, where "LISymHeart" replaces
		/// "SymHeart".
		/// </summary>
		public AnimatingTileMap[] static_LockItSymbols;

		//--------------------- PHANTOM ASSETS --------------------------//
		// AE Comps //
		public AnimatingAEComposition aeComp_BGReelFrame;
		public AnimatingAEComposition aeComp_FSReelFrame;
		public AnimatingAEComposition aeComp_ReelPlate;
		public AnimatingAEComposition aeComp_ReelPlateFG;
		public AnimatingAEComposition aeComp_SymScatter;
		public AnimatingAEComposition aeComp_SymWild;
		public AnimatingAEComposition aeComp_SymRedHeartTrigger;
		public AnimatingAEComposition aeComp_SymRedHeartBg;
		public AnimatingAEComposition aeComp_SymGoldHeartBg;
		public AnimatingAEComposition aeComp_SymGoldHeartTrigger;
		public AnimatingAEComposition aeComp_SymHeartLanding;
		public AnimatingAEComposition aeComp_Pickem;
		public AnimatingAEComposition aeComp_Banners_MajorIntro_AECompData;
		public AnimatingAEComposition aeComp_Banners_MajorLoop_AECompData;
		public AnimatingAEComposition aeComp_Banners_GrandIntro_AECompData;
		public AnimatingAEComposition aeComp_Banners_GrandLoop_AECompData;
		public AnimatingAEComposition aeComp_Tally_AECompData;
		public AnimatingAEComposition aeComp_LI_Transition_AECompData;
		/// <summary>
		/// Five compositions at indices 0–4, loaded from the One to Five games-remain files in that
		/// order.
		/// </summary>
		public AnimatingAEComposition[] aeComp_GamesRemain_Buttons;
		public AnimatingAEComposition aeComp_SmallTally;
		public AnimatingAEComposition aeComp_LI_LongTransition_AECompData;

		// Line Wins AE Comps //
		public AnimatingAEComposition aeComp_FS_StartIntro_AECompData;
		public AnimatingAEComposition aeComp_FS_StartLoop_AECompData;

		// Meters //
		public AnimatingAEComposition aeComp_Spin_IntroFive_AECompData;
		public AnimatingAEComposition aeComp_Spin_IntroFour_AECompData;
		public AnimatingAEComposition aeComp_Spin_IntroThree_AECompData;
		/// <summary>
		/// The three static meter fields are all fetched from the same
		/// "Current_GamesRemain_Intro_AECompData" name. GetLockItLinkMeterStatic builds from
		/// StaticThree.
		/// </summary>
		public AnimatingAEComposition aeComp_Spin_StaticFive_AECompData;
		public AnimatingAEComposition aeComp_Spin_StaticFour_AECompData;
		public AnimatingAEComposition aeComp_Spin_StaticThree_AECompData;

		// Anti Asset Leak //
		public AnimatingAEComposition aeComp_LI_TallyStart_AECompData;
		public AnimatingAEComposition aeComp_Sym_HeartPulse_AECompData;
		public AnimatingAEComposition aeComp_Sym_HeartJoin_AECompData;
		public AnimatingAEComposition aeComp_Sym_HeartFlash_AECompData;
		public AnimatingAEComposition aeComp_Backgrounds_LIReelFrame_AECompData;
		public AnimatingAEComposition aeComp_Backgrounds_LIBkg_AECompData;
		public AnimatingAEComposition aeComp_LI_TallyGrow_AECompData;
		public AnimatingAEComposition aeComp_LI_TallyIdleLarge_AECompData;
		public AnimatingAEComposition aeComp_Sym_HeartFly_AECompData;
		public AnimatingAEComposition aeComp_FSMultiplierIntro;
		public AnimatingAEComposition aeComp_FSMultiplierLoop;
		public AnimatingAEComposition aeComp_RopeLock;
		public AnimatingAEComposition aeComp_LISymBkg_AECompData;

		// Particles //
		public NewPhantomParticleSystem particle_Wild;
		public NewPhantomParticleSystem particle_WildSwirl;
		public NewPhantomParticleSystem particle_Scatter;
		public NewPhantomParticleSystem particle_Coins;
		public NewPhantomParticleSystem particle_PickEm_SelectFeature;
		public NewPhantomParticleSystem particle_PickEm_SelectFeatureBkg;
		public NewPhantomParticleSystem particle_PickEm_Glowe;
		public NewPhantomParticleSystem particle_Banner;
		public NewPhantomParticleSystem particle_LITrans;
		public NewPhantomParticleSystem particle_LITransLong;
		/// <summary>
		/// Reserved with capacity 6 in InitPhantomParticles and filled with six clones of
		/// particle_HeartLand by CreatePoolOfHeartLandingParticles.
		/// </summary>
		private List<NewPhantomParticleSystem> particles_HeartLand;
		/// <summary>
		/// Template for heart landing effects; each landing animation gets its own Clone of it in
		/// layer 2.
		/// </summary>
		public NewPhantomParticleSystem particle_HeartLand;
		public NewPhantomParticleSystem particle_WinAll;
		public NewPhantomParticleSystem particle_Multiplier;
		public NewPhantomParticleSystem particle_SpinMax;
		public NewPhantomParticleSystem particle_SpinMeter;
		public NewPhantomParticleSystem particle_WinAllChain;

		// Textures //
		private PhantomTexture texture_BannerGrand;
		private PhantomTexture texture_BannerMajor;
		private PhantomTexture texture_BannerMinor;
		private PhantomTexture texture_BannerMini;
		public PhantomTexture texture_coloredBox;
		/// <summary>
		/// Six entries loaded from "3X" through "8X", so the index is the multiplier minus 3; for
		/// example, 5X sits at index 2.
		/// </summary>
		public PhantomTexture[] texture_WildMultiplier;
		public PhantomTexture pTexture_HeartSymbol;
		public PhantomTexture pTexture_HeartSymbolGhost;
		public PhantomTexture pTexture_LockCorners;
		public PhantomTexture pTexture_LockSides;
		public PhantomTexture pTexture_LockTopBot;
		/// <summary>
		/// Five textures, "SpinMeterOneSmall" to "SpinMeterFiveSmall". GetLockItLinkMeterStatic
		/// puts them into layers 2 to 6 of the static meter.
		/// </summary>
		public PhantomTexture[] pTexture_SpinMeter_DisabledNumbers;

		// Sprites and Membership //
		private PhantomSprite sprite_MeterIntro;
		/// <summary>
		/// Each pool array below is paired with a counter holding the index of the next entry to
		/// hand out. The Get methods return the entry at the counter and then increment it, and the
		/// Reset methods set the counters back to zero.
		/// </summary>
		private PhantomSprite[] sprite_HeartPulseAnimations_Gold;
		private int heartPulseAnimations_Gold_Counter;
		private PhantomSprite[] sprite_HeartPulseAnimations_Red;
		private int heartPulseAnimations_Red_Counter;
		private PhantomSprite[] sprite_FeatureTransition_Font;
		private int featureTransition_Font_Counter;
		private PhantomSprite[] particles_WinAll;
		private int particles_WinAll_Counter;
		private PhantomSprite[] sprite_HeartSymbol;
		private int heartSymbol_Counter;
		private PhantomSprite[] sprite_HeartSymbol_Bkg;
		private int heartSymbol_Bkg_Counter;
		private PhantomSprite[] sprite_HeartLandingAnimation_Red;
		private int heartLandingAnimation_Red_Counter;
		private PhantomSprite[] sprite_HeartLandingAnimation_Gold;
		private int heartLandingAnimation_Gold_Counter;

		// Sound //
		// FX
		public PhantomSample sample_ReelStop;

		public PhantomSample sample_BonusTriggered;
		public PhantomSample sample_TriggerBell;
		public PhantomSample sample_FSLoop;

		public PhantomSample sample_LILFeatureIntro;
		public PhantomSample sample_FXBorder;
		public PhantomSample sample_FXLock;
		public PhantomSample sample_FXLock15;
		public PhantomSample sample_FXConnect;
		public PhantomSample sample_FXNoConnect;
		public PhantomSample sample_FXCount;
		public PhantomSample sample_FXSpinStart;
		public PhantomSample sample_FXSpinReset;
		public PhantomSample sample_FXCount15A;
		public PhantomSample sample_FXCount15B;
		public PhantomSample sample_FXCount15C;

		public PhantomSample sample_TallyIntro;
		public PhantomSample sample_TallyOutro;
		public PhantomSample sample_TallyDrumLoop;

		// Combination SFX
		public PhantomSample[] samples_BonusTriggers;

		/// <summary>
		/// Sizes here follow the registration loops: 5 heart triggers, 16 win sounds, 3 hyperspin
		/// sounds, 4 whooshes and 15 count sounds. Index i holds the file numbered i + 1.
		/// </summary>
		public PhantomSample[] samples_BonusHeartTriggers;
		public PhantomSample[] samples_Bangups;
		public PhantomSample[] samples_Anticipations;
		public PhantomSample[] samples_TallyWhoosh;
		public PhantomSample[] samples_TallyCount;

		// Music //
		public PhantomSample samples_feature_intro;

		public PhantomSample samples_feature_trigger;
		public PhantomSample samples_big_heart_count_jackpot;
		public PhantomSample samples_gold_heart_appear;
		public PhantomSample samples_gold_heart_remove;
		public PhantomSample samples_heart_cluster;
		public PhantomSample samples_goldbar_move;
		public PhantomSample samples_hopperCoins;
		public PhantomSample samples_intro_music_heart_to_heart_feature_loop;
		public PhantomSample samples_jackpot_grand_music;
		public PhantomSample samples_jackpot_major_music;
		public PhantomSample samples_LILNL_BonusSelect;
		public PhantomSample samples_LILNL_GameIntro;
		public PhantomSample samples_multiplier;
		public PhantomSample samples_music_heart_to_heart_feature_loop;

		//--------------------- Color --------------------------//
		public PhantomColor color_BlueHeart;

		public PhantomColor color_RedHeart;
		public PhantomColor color_GoldHeart;

		/// <summary>
		/// Only forwards the atlas to AssetMap; nothing is fetched until the overrides run.
		/// </summary>
		public LockItLinkNightLifeAssetMap(Atlas atlas)
			:
			base(atlas)
		{
		}

		//------------------- INITIALIZATION:BEGIN -------------------//
		protected override void InitAssetConfigs()
		{
			// The base configs are set up first; this override then appends one more AssetConfig
			// to assetConfigs at the end.
			base.InitAssetConfigs();

			// LoadingAssetFileCheckingCode >> //
			int i;

			// Every file the game needs goes into this single config. To add an asset, register
			// its name here and fetch it in InitializeAssets or one of its helpers with exactly
			// the same string.
			AssetConfig assetConfig = new AssetConfig("LockItLinkNightLife.unity3d");
			// Adds the JSON file sets for the "Alpha", "NonAlpha" and "Font" groups. The textures
			// and fonts fetched later come from these sets.
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "Alpha", 3);
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "NonAlpha", 3);
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "Font", 1);

			// coord loader
			assetConfig.AddFileToLoad(new AssetData("LockitLink_Nightlife_Coord", AssetType.Text));
			assetConfig.AddFileToLoad(new AssetData("PaylineConfiguration_50_Lines_LockItLinkNightLife", AssetType.Text));
			assetConfig.AddFileToLoad(new AssetData("LockItLinkNightLife96", AssetType.Text));
			// Compositions are wrapped with the view width and height inherited from the base
			// class; each name matches one GetAeComposition call in InitializeAssets.
			assetConfig.AddFileToLoad(new WrappedAssetData("LockItLink_BGReelFrame_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("LockItLink_FGReelFrame_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("Bkg_Anims_BGBkg_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("Bkg_Anims_FGBkg_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("Sym_Anims_Sym_Wild_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("SYM_Scatter_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("Sym_RedHeartIntro_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("Sym_GoldHeartIntro_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("Sym_HeartBkg_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("Sym_SymHeartGoldStatic_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("Sym_HeartLand_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("PickEm_PickEm_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("Banners_MajorIntro_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("Banners_MajorLoop_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("Banners_GrandIntro_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("Banners_GrandLoop_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("Tally_Tally_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("Current_GamesRemain_One_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("Current_GamesRemain_Two_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("LI_TallyIdleSmall_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("LockIt_Feature_Lock_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("LI_Transition_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("LI_LongTransition_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("FS_Multiplier_Intro_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("FS_Multiplier_Loop_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("Current_GamesRemain_Three_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("Current_GamesRemain_Four_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("Current_GamesRemain_Five_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("Current_GamesRemain_Intro_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("LI_TallyStart_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("Sym_HeartPulse_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("Sym_HeartJoin_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("Sym_HeartFlash_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("Backgrounds_LIReelFrame_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("Backgrounds_LIBkg_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("LI_TallyGrow_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("LI_TallyIdleLarge_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("Sym_HeartFly_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("Backgrounds_LISymBkg_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			// Particle systems are wrapped without view dimensions; each name matches one
			// GetNewParticleSystem call in InitPhantomParticles.
			assetConfig.AddFileToLoad(new WrappedAssetData("WildSwirl_Particle", typeof(NewPhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("SymbolScatter", typeof(NewPhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("Wild_Particle", typeof(NewPhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("Coins", typeof(NewPhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("PickEm_SelectFeature", typeof(NewPhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("PickEm_BkgStars", typeof(NewPhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("PickEm_Glow", typeof(NewPhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("Banner", typeof(NewPhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("LITrans", typeof(NewPhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("LITransLong", typeof(NewPhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("Multiplier", typeof(NewPhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("SpinMax", typeof(NewPhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("SpinMeter", typeof(NewPhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("WinAllChain", typeof(NewPhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("HeartLand", typeof(NewPhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("WinAll", typeof(NewPhantomParticleSystem)));

			// sound config
			assetConfig.AddFileToLoad(new AssetData("SND_reel_stop", "reel_stop", AssetType.Audio));

			// The numbered loops build names starting at 1: i running from 0 to 4 registers
			// SND_fx_heart_trig_1 through SND_fx_heart_trig_5. Each loop count equals the length
			// of the sample array filled from it.
			for (i = 0; i < 5; i++)
			{
				assetConfig.AddFileToLoad(new AssetData("SND_fx_heart_trig_" + (i + 1), "fx_heart_trig_" + (i + 1), AssetType.Audio));
			}
			// Registers SND_win1 through SND_win16, read back into samples_Bangups.
			for (i = 0; i < 16; i++)
			{
				assetConfig.AddFileToLoad(new AssetData("SND_win" + (i + 1), "win" + (i + 1), AssetType.Audio));
			}
			for (i = 0; i < 3; i++)
			{
				// Three hyperspin sounds, read back into samples_Anticipations.
				assetConfig.AddFileToLoad(new AssetData("SND_fx_hyperspin_" + (i + 1), "fx_hyperspin_" + (i + 1), AssetType.Audio));
			}
			assetConfig.AddFileToLoad(new AssetData("SND_fx_heart_trigger", "fx_heart_trigger", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_BellMedium1", "BellMedium1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_fx_heart_feature_intro_burst_short", "fx_heart_feature_intro_burst_short", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_fx_draw_border", "fx_draw_border", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_fx_lock", "fx_lock", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_fx_lock_15_count", "fx_lock_15_count", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_fx_heart_connect", "fx_heart_connect", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_fx_heart_no_connect", "fx_heart_no_connect", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_fx_heart_count", "fx_heart_count", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_fx_start_spin", "fx_start_spin", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_fx_spins_reset", "fx_spins_reset", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_fx_heart_count_15_A", "fx_heart_count_15_A", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_fx_heart_count_15_B", "fx_heart_count_15_B", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_fx_heart_count_15_C", "fx_heart_count_15_C", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_fx_tally_initiation", "fx_tally_initiation", AssetType.Audio));
			// The bound is i <= 3, so this registers four whooshes numbered 1 to 4, matching the
			// length 4 of samples_TallyWhoosh.
			for (i = 0; i <= 3; i++)
			{
				assetConfig.AddFileToLoad(new AssetData("SND_fx_heart_to_top_box_whoosh_" + (i + 1), "fx_heart_to_top_box_whoosh_" + (i + 1), AssetType.Audio));
			}
			// Fifteen count sounds, SND_fx_big_heart_count_1 to SND_fx_big_heart_count_15, read
			// back into samples_TallyCount.
			for (i = 0; i < 15; i++)
			{
				assetConfig.AddFileToLoad(new AssetData("SND_fx_big_heart_count_" + (i + 1), "fx_big_heart_count_" + (i + 1), AssetType.Audio));
			}
			assetConfig.AddFileToLoad(new AssetData("SND_fx_final_heart_to_top_box", "fx_final_heart_to_top_box", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_fx_heart_14_anticipation_reel_5", "fx_heart_14_anticipation_reel_5", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_fx_scatter_1", "fx_scatter_1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_fx_scatter_2", "fx_scatter_2", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_fx_scatter_3", "fx_scatter_3", AssetType.Audio));
			// The feature intro, loop and trigger keys each feed one sample field;
			// "SND_feature_loop" goes to sample_FSLoop.
			assetConfig.AddFileToLoad(new AssetData("SND_feature_intro", "feature_intro", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_feature_loop", "feature_loop", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_feature_trigger", "feature_trigger", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_fx_big_heart_count_jackpot", "fx_big_heart_count_jackpot", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_fx_gold_heart_appear", "fx_gold_heart_appear", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_fx_gold_heart_remove", "fx_gold_heart_remove", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_fx_heart_cluster", "fx_heart_cluster", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_goldbar_move", "goldbar_move", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_hopperCoins", "hopperCoins", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_intro_music_heart_to_heart_feature_loop", "intro_music_heart_to_heart_feature_loop", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_jackpot_grand_music", "jackpot_grand_music", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_jackpot_major_music", "jackpot_major_music", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_LILNL_BonusSelect", "LILNL_BonusSelect", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_LILNL_GameIntro", "LILNL_GameIntro", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_multiplier", "multiplier", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_music_heart_to_heart_feature_loop", "music_heart_to_heart_feature_loop", AssetType.Audio));
			// LoadingAssetFileCheckingCode << //

			assetConfigs.Add(assetConfig);
		}

		protected override void InitializeAssets()
		{
			base.InitializeAssets();

			// Channels are divided by 255 to fall in the 0–1 range. For example, 60/255 ≈ 0.235
			// and 188/255 ≈ 0.737, with blue and alpha both at 1.
			color_BlueHeart = new PhantomColor(60.00f / 255.00f, 188.00f / 255.00f, 255.00f / 255.00f, 1.00f);
			color_RedHeart = new PhantomColor(253.00f / 255.00f, 65.00f / 255.00f, 198.00f / 255.00f, 1.00f);
			// 255 / 255.00f divides an int by a float, so it gives 1.0. Green is 192/255 ≈ 0.753
			// and blue is 0.
			color_GoldHeart = new PhantomColor(255 / 255.00f, 192.00f / 255.00f, 0.00f, 1.00f);

			//----------- AE Comps --------------- //
			coordLoader_LILNightLife = GetCoordLoader("LockitLink_Nightlife_Coord");
			// The coordinate loader is fetched on the line above, before any sprite builder that
			// reads GetMidPoint(7). The math loader is read with both flags false.
			mathLoader_LILNightLife = GetMathLoader("LockItLinkNightLife96", false, false);
			aeComp_BGReelFrame = GetAeComposition("LockItLink_BGReelFrame_AECompData");
			aeComp_FSReelFrame = GetAeComposition("LockItLink_FGReelFrame_AECompData");
			aeComp_ReelPlate = GetAeComposition("Bkg_Anims_BGBkg_AECompData");
			aeComp_ReelPlateFG = GetAeComposition("Bkg_Anims_FGBkg_AECompData");
			aeComp_SymWild = GetAeComposition("Sym_Anims_Sym_Wild_AECompData");
			// Wild and scatter compositions are set to animate their attached layers
			// simultaneously at load time.
			aeComp_SymWild.SetAttachedLayersToAnimateSimultaneously(true);
			aeComp_SymScatter = GetAeComposition("SYM_Scatter_AECompData");
			aeComp_SymScatter.SetAttachedLayersToAnimateSimultaneously(true);
			aeComp_SymRedHeartTrigger = GetAeComposition("Sym_RedHeartIntro_AECompData");
			aeComp_SymGoldHeartTrigger = GetAeComposition("Sym_GoldHeartIntro_AECompData");
			aeComp_SymRedHeartBg = GetAeComposition("Sym_HeartBkg_AECompData");
			aeComp_SymGoldHeartBg = GetAeComposition("Sym_SymHeartGoldStatic_AECompData");
			aeComp_SymHeartLanding = GetAeComposition("Sym_HeartLand_AECompData");
			aeComp_Pickem = GetAeComposition("PickEm_PickEm_AECompData");
			aeComp_Pickem.SetAttachedLayersToAnimateSimultaneously(true);
			// The pick-em composition also loops, set directly on the field.
			aeComp_Pickem.SetLoops(true);
			aeComp_Banners_GrandLoop_AECompData = GetAeComposition("Banners_GrandLoop_AECompData");
			aeComp_Banners_GrandIntro_AECompData = GetAeComposition("Banners_GrandIntro_AECompData");
			aeComp_Banners_MajorLoop_AECompData = GetAeComposition("Banners_MajorLoop_AECompData");
			aeComp_Banners_MajorIntro_AECompData = GetAeComposition("Banners_MajorIntro_AECompData");
			aeComp_Tally_AECompData = GetAeComposition("Tally_Tally_AECompData");
			aeComp_LI_Transition_AECompData = GetAeComposition("LI_Transition_AECompData");
			aeComp_LI_LongTransition_AECompData = GetAeComposition("LI_LongTransition_AECompData");
			// The overlay texture is fetched here, among the compositions, from
			// "PickFeature_Overlay".
			texture_coloredBox = GetPhantomTextureFromJSON("PickFeature_Overlay");
			// aeComp_FS_StartIntro and aeComp_FSMultiplierIntro are fetched separately but by the
			// same name, as are the two loop fields. Whether they end up as one instance depends
			// on GetAeComposition.
			aeComp_FS_StartIntro_AECompData = GetAeComposition("FS_Multiplier_Intro_AECompData");
			aeComp_FS_StartLoop_AECompData = GetAeComposition("FS_Multiplier_Loop_AECompData");
			aeComp_LI_TallyStart_AECompData = GetAeComposition("LI_TallyStart_AECompData");
			aeComp_Sym_HeartPulse_AECompData = GetAeComposition("Sym_HeartPulse_AECompData");
			aeComp_Sym_HeartJoin_AECompData = GetAeComposition("Sym_HeartJoin_AECompData");
			aeComp_Sym_HeartFlash_AECompData = GetAeComposition("Sym_HeartFlash_AECompData");
			aeComp_Backgrounds_LIReelFrame_AECompData = GetAeComposition("Backgrounds_LIReelFrame_AECompData");
			aeComp_Backgrounds_LIBkg_AECompData = GetAeComposition("Backgrounds_LIBkg_AECompData");
			aeComp_LI_TallyGrow_AECompData = GetAeComposition("LI_TallyGrow_AECompData");
			aeComp_LI_TallyIdleLarge_AECompData = GetAeComposition("LI_TallyIdleLarge_AECompData");
			aeComp_Sym_HeartFly_AECompData = GetAeComposition("Sym_HeartFly_AECompData");
			aeComp_LISymBkg_AECompData = GetAeComposition("Backgrounds_LISymBkg_AECompData");
			// All three static meter fields use one name. The
			// SetAttachedLayersToAnimateSimultaneously call that follows is made through
			// StaticThree.
			aeComp_Spin_StaticFive_AECompData = GetAeComposition("Current_GamesRemain_Intro_AECompData");
			aeComp_Spin_StaticFour_AECompData = GetAeComposition("Current_GamesRemain_Intro_AECompData");
			aeComp_Spin_StaticThree_AECompData = GetAeComposition("Current_GamesRemain_Intro_AECompData");
			aeComp_Spin_StaticThree_AECompData.SetAttachedLayersToAnimateSimultaneously(true);
			aeComp_Spin_IntroThree_AECompData = GetAeComposition("Current_GamesRemain_Three_AECompData");
			aeComp_Spin_IntroFour_AECompData = GetAeComposition("Current_GamesRemain_Four_AECompData");
			aeComp_Spin_IntroFive_AECompData = GetAeComposition("Current_GamesRemain_Five_AECompData");
			// Buttons 2, 3 and 4 are fetched by the same names as IntroThree, IntroFour and
			// IntroFive.
			aeComp_GamesRemain_Buttons = new AnimatingAEComposition[5];
			aeComp_GamesRemain_Buttons[0] = GetAeComposition("Current_GamesRemain_One_AECompData");
			aeComp_GamesRemain_Buttons[1] = GetAeComposition("Current_GamesRemain_Two_AECompData");
			aeComp_GamesRemain_Buttons[2] = GetAeComposition("Current_GamesRemain_Three_AECompData");
			aeComp_GamesRemain_Buttons[3] = GetAeComposition("Current_GamesRemain_Four_AECompData");
			aeComp_GamesRemain_Buttons[4] = GetAeComposition("Current_GamesRemain_Five_AECompData");
			aeComp_FSMultiplierIntro = GetAeComposition("FS_Multiplier_Intro_AECompData");
			aeComp_FSMultiplierIntro.SetAttachedLayersToAnimateSimultaneously(true);
			aeComp_FSMultiplierLoop = GetAeComposition("FS_Multiplier_Loop_AECompData");
			aeComp_FSMultiplierLoop.SetAttachedLayersToAnimateSimultaneously(true);
			// The multiplier loop is set to animate its layers together and to loop.
			aeComp_FSMultiplierLoop.SetLoopFlag(true);
			aeComp_SmallTally = GetAeComposition("LI_TallyIdleSmall_AECompData");
			aeComp_RopeLock = GetAeComposition("LockIt_Feature_Lock_AECompData");

			// The order of these calls matters. AttachParticles reads particle_Banner, so
			// particles come first. The anti-leak pools read the particles, the heart textures,
			// font_HeartFont and the compositions above, so they are built last. Moving a call
			// earlier would leave a builder reading null fields.
			InitPhantomParticles();
			InitSymbolTextures();
			InitFonts();
			InitTextures();
			AttachParticles();
			InitPhantomSamples();
			InitAntiLeakObjectsForLockitFeature();
		}

		/// <summary>
		/// All five fonts come from "Font1" and differ only in glyph prefix. Heart and FG tally
		/// share "Heart_".
		/// </summary>
		private void InitFonts()
		{
			font_HeartFont = GetPhantomFont("Font1", "Heart_");
			font_FGTallyFont = GetPhantomFont("Font1", "Heart_");
			font_Banner = GetPhantomFont("Font1", "Banner_");
			font_BigWin = GetPhantomFont("Font1", "BigWin_");
			font_Tally = GetPhantomFont("Font1", "HeartTally_");
		}

		private void InitPhantomParticles()
		{
			// Capacity 6 only reserves space. The list stays empty until
			// CreatePoolOfHeartLandingParticles adds clones.
			particles_HeartLand = new List<NewPhantomParticleSystem>(6);
			particle_Wild = GetNewParticleSystem("Wild_Particle"); 
			particle_WildSwirl = GetNewParticleSystem("WildSwirl_Particle"); 
			particle_Scatter = GetNewParticleSystem("SymbolScatter"); 
			particle_Coins = GetNewParticleSystem("Coins"); 
			particle_PickEm_SelectFeature = GetNewParticleSystem("PickEm_SelectFeature"); 
			particle_PickEm_SelectFeatureBkg = GetNewParticleSystem("PickEm_BkgStars"); 
			particle_PickEm_Glowe = GetNewParticleSystem("PickEm_Glow"); 
			particle_Banner = GetNewParticleSystem("Banner"); 
			particle_LITransLong = GetNewParticleSystem("LITransLong"); 
			particle_LITrans = GetNewParticleSystem("LITrans"); 
			particle_HeartLand = GetNewParticleSystem("HeartLand");
			particle_WinAll = GetNewParticleSystem("WinAll"); 
			particle_Multiplier = GetNewParticleSystem("Multiplier"); 
			// Multiplier and SpinMeter are set to loop. GetLockItLinkMeterStatic places the shared
			// particle_SpinMeter into layer 7 of the meter.
			particle_Multiplier.SetLoopFlag(true);
			particle_SpinMax = GetNewParticleSystem("SpinMax"); 
			particle_SpinMeter = GetNewParticleSystem("SpinMeter"); 
			particle_SpinMeter.SetLoopFlag(true);
			particle_WinAllChain = GetNewParticleSystem("WinAllChain"); 
		}

		/// <summary>
		/// Puts a banner particle sprite into layer 19 of the grand and major loop templates. The
		/// banner getters later replace layer 19 again on their clones with a fresh particle.
		/// </summary>
		private void AttachParticles()
		{
			// Each template gets its own Clone of particle_Banner at a default PhantomPoint.
			aeComp_Banners_GrandLoop_AECompData.ReplaceLayerWithPhantomSprite(19, PhantomSpriteFactory.CreateParticleSprite(particle_Banner.Clone(), new PhantomPoint(), 1.00f, true, true), false);
			aeComp_Banners_MajorLoop_AECompData.ReplaceLayerWithPhantomSprite(19, PhantomSpriteFactory.CreateParticleSprite(particle_Banner.Clone(), new PhantomPoint(), 1.00f, true, true), false);
			aeComp_Banners_GrandLoop_AECompData.SetAttachedLayersToAnimateSimultaneously(true);
			aeComp_Banners_MajorLoop_AECompData.SetAttachedLayersToAnimateSimultaneously(true);
		}

		private void InitTextures()
		{
			// sprite_MeterIntro is created here, so the meter getters work only after
			// InitializeAssets has run.
			sprite_MeterIntro = new PhantomSprite();
			texture_WildMultiplier = new PhantomTexture[6];
			pTexture_SpinMeter_DisabledNumbers = new PhantomTexture[5];
			// strDir turns the loop index into a name: i = 0 gives "SpinMeterOneSmall" and i = 4
			// gives "SpinMeterFiveSmall".
			string[] strDir = { "One", "Two", "Three", "Four", "Five" };
			texture_BannerGrand = GetPhantomTextureFromJSON("SymBannerGrand");
			texture_BannerMajor = GetPhantomTextureFromJSON("SymBannerMajor");
			texture_BannerMinor = GetPhantomTextureFromJSON("SymBannerMinor");
			texture_BannerMini = GetPhantomTextureFromJSON("SymBannerMini");
			pTexture_HeartSymbol = GetPhantomTextureFromJSON("SymHeart");
			pTexture_HeartSymbolGhost = GetPhantomTextureFromJSON("LIHeartBkg");
			pTexture_LockCorners = GetPhantomTextureFromJSON("TopRightCorner");
			pTexture_LockSides = GetPhantomTextureFromJSON("LeftSide");
			pTexture_LockTopBot = GetPhantomTextureFromJSON("TopBot");
			// Multiplier textures in ascending order, "3X" at index 0 up to "8X" at index 5.
			texture_WildMultiplier[0] = GetPhantomTextureFromJSON("3X");
			texture_WildMultiplier[1] = GetPhantomTextureFromJSON("4X");
			texture_WildMultiplier[2] = GetPhantomTextureFromJSON("5X");
			texture_WildMultiplier[3] = GetPhantomTextureFromJSON("6X");
			texture_WildMultiplier[4] = GetPhantomTextureFromJSON("7X");
			texture_WildMultiplier[5] = GetPhantomTextureFromJSON("8X");
			for (int i = 0; i < 5; i++)
			{
				pTexture_SpinMeter_DisabledNumbers[i] = GetPhantomTextureFromJSON("SpinMeter" + strDir[i] + "Small");
			}
		}

		/// <summary>
		/// Builds the two 16-entry symbol tables. Each table slot gets its own tile map from
		/// CreateAnimatingTileMapForSymbol, even where the texture name repeats.
		/// </summary>
		private void InitSymbolTextures()
		{
			static_MainSymbols = new AnimatingTileMap[16];
			static_MainSymbols[0] = CreateAnimatingTileMapForSymbol("Sym_Wild");
			static_MainSymbols[1] = CreateAnimatingTileMapForSymbol("Sym_A");
			static_MainSymbols[2] = CreateAnimatingTileMapForSymbol("Sym_B");
			static_MainSymbols[3] = CreateAnimatingTileMapForSymbol("Sym_C");
			static_MainSymbols[4] = CreateAnimatingTileMapForSymbol("Sym_D");
			static_MainSymbols[5] = CreateAnimatingTileMapForSymbol("Sym_E");
			static_MainSymbols[6] = CreateAnimatingTileMapForSymbol("Sym_F");
			static_MainSymbols[7] = CreateAnimatingTileMapForSymbol("Sym_G");
			static_MainSymbols[8] = CreateAnimatingTileMapForSymbol("Sym_H");
			static_MainSymbols[9] = CreateAnimatingTileMapForSymbol("Sym_I");
			static_MainSymbols[10] = CreateAnimatingTileMapForSymbol("Sym_Scatter");
			// Slot 11 holds the heart and slots 12 to 15 the gold heart. The getters below test
			// for these same numbers.
			static_MainSymbols[11] = CreateAnimatingTileMapForSymbol("SymHeart");
			static_MainSymbols[12] = CreateAnimatingTileMapForSymbol("SymHeartGold");
			static_MainSymbols[13] = CreateAnimatingTileMapForSymbol("SymHeartGold");
			static_MainSymbols[14] = CreateAnimatingTileMapForSymbol("SymHeartGold");
			static_MainSymbols[15] = CreateAnimatingTileMapForSymbol("SymHeartGold");

			static_LockItSymbols = new AnimatingTileMap[16];
			static_LockItSymbols[0] = CreateAnimatingTileMapForSymbol("Sym_Wild");
			static_LockItSymbols[1] = CreateAnimatingTileMapForSymbol("Sym_A");
			static_LockItSymbols[2] = CreateAnimatingTileMapForSymbol("Sym_B");
			static_LockItSymbols[3] = CreateAnimatingTileMapForSymbol("Sym_C");
			static_LockItSymbols[4] = CreateAnimatingTileMapForSymbol("Sym_D");
			static_LockItSymbols[5] = CreateAnimatingTileMapForSymbol("Sym_E");
			static_LockItSymbols[6] = CreateAnimatingTileMapForSymbol("Sym_F");
			static_LockItSymbols[7] = CreateAnimatingTileMapForSymbol("Sym_G");
			static_LockItSymbols[8] = CreateAnimatingTileMapForSymbol("Sym_H");
			static_LockItSymbols[9] = CreateAnimatingTileMapForSymbol("Sym_I");
			static_LockItSymbols[10] = CreateAnimatingTileMapForSymbol("Sym_Scatter");
			// The lock-it table differs from the main table only here.
			static_LockItSymbols[11] = CreateAnimatingTileMapForSymbol("LISymHeart");
			static_LockItSymbols[12] = CreateAnimatingTileMapForSymbol("SymHeartGold");
			static_LockItSymbols[13] = CreateAnimatingTileMapForSymbol("SymHeartGold");
			static_LockItSymbols[14] = CreateAnimatingTileMapForSymbol("SymHeartGold");
			static_LockItSymbols[15] = CreateAnimatingTileMapForSymbol("SymHeartGold");
		}
		/*
		 * --------- ANIMATION CREATION --------- //
		 */

		public AnimatingAEComposition GetHeartBackgroundAEComp()
		{
			// Turns on looping for the shared red heart background and returns that same instance
			// on every call, with no Clone, so all callers drive one composition.
			aeComp_SymRedHeartBg.SetLoopFlag(true);
			return aeComp_SymRedHeartBg;
		}

		/// <summary>
		/// The jackpot type picks one banner texture: 12 gives texture_BannerGrand, 13
		/// texture_BannerMajor, 14 texture_BannerMinor and 15 texture_BannerMini.
		/// </summary>
		public AnimatingAEComposition GetGoldHeartBackgroundAEComp(int iJackpotType)
		{
			// For a type outside 12–15 no case matches, and layer 1 gets this empty new sprite.
			PhantomSprite jackpotTexture = new PhantomSprite();
			AnimatingAEComposition goldHeartBG = aeComp_SymGoldHeartBg;

			switch (iJackpotType)
			{
				case 12:
					jackpotTexture = PhantomSpriteFactory.CreateTextureSprite(texture_BannerGrand, new PhantomPoint(), 1.00f);
					break;
				case 13:
					jackpotTexture = PhantomSpriteFactory.CreateTextureSprite(texture_BannerMajor, new PhantomPoint(), 1.00f);
					break;
				case 14:
					jackpotTexture = PhantomSpriteFactory.CreateTextureSprite(texture_BannerMinor, new PhantomPoint(), 1.00f);
					break;
				case 15:
					jackpotTexture = PhantomSpriteFactory.CreateTextureSprite(texture_BannerMini, new PhantomPoint(), 1.00f);
					break;
			}

			// Changes aeComp_SymGoldHeartBg itself, not a clone. A later call with another type
			// swaps layer 1 for every holder of an earlier result. GetGoldHeartJackpotVersion
			// clones instead.
			goldHeartBG.ReplaceLayerWithPhantomSprite(1, jackpotTexture, false);
			goldHeartBG.SetAttachedLayersToAnimateSimultaneously(true);
			return goldHeartBG;
		}

		/// <summary>
		/// Fills the two 5-entry landing pools in two passes of the outer loop. Each entry is its
		/// own clone of the landing composition, with its own particle, parked invisible at
		/// GetMidPoint(7).
		/// </summary>
		void CreateHeartLandingAnimations()
		{
			// Starts at 11. Pass j = 0 fills the Red pool tinted color_BlueHeart. The assignment
			// after the inner loop switches to 12, so pass j = 1 fills the Gold pool tinted
			// color_GoldHeart.
			int iHeartSymbol = 11;

			for (int j = 0; j < 2; j++)
			{

				// Both passes are bounded by the Red pool's length; the two pools are both
				// allocated with 5 entries.
				for (int i = 0; i < sprite_HeartLandingAnimation_Red.Length; i++)
				{

					PhantomSprite finalSprite = new PhantomSprite();
					PhantomSprite insideHeartTexture = new PhantomSprite();

					// The particle sprite is built on a fresh Clone of particle_HeartLand and goes
					// into layer 2 of the cloned composition.
					insideHeartTexture = PhantomSpriteFactory.CreateParticleSprite(particle_HeartLand.Clone(), coordLoader_LILNightLife.GetMidPoint(7), 1.00f, true, true);

					AnimatingAEComposition heartLandAnimation = aeComp_SymHeartLanding.Clone() as AnimatingAEComposition;
					heartLandAnimation.ReplaceLayerWithPhantomSprite(2, insideHeartTexture, false);
					heartLandAnimation.SetAttachedLayersToAnimateSimultaneously(true);

					finalSprite.CreateFromAnimatingTileMap(heartLandAnimation);
					finalSprite.SetMidPosition(coordLoader_LILNightLife.GetMidPoint(7));
					// Entries start hidden; GetHeartLandingAnimationFromSymbolIndex sets the fade
					// to 1 when it hands one out.
					finalSprite.SetFadeLevel(0.00f);

					if (iHeartSymbol == 11)
					{
						finalSprite.SetColor(color_BlueHeart);
						// The new PhantomSprite is overwritten at once; the pool keeps
						// finalSprite.
						sprite_HeartLandingAnimation_Red[i] = new PhantomSprite();
						sprite_HeartLandingAnimation_Red[i] = finalSprite;
					}
					else
					{
						finalSprite.SetColor(color_GoldHeart);
						sprite_HeartLandingAnimation_Gold[i] = new PhantomSprite();
						sprite_HeartLandingAnimation_Gold[i] = finalSprite;
					}
				}
				iHeartSymbol = 12;
			}
		}

		/// <summary>
		/// Symbol 11 draws from the Red pool, and any other value draws from the Gold pool. The
		/// entry is moved to GetMidPoint(7), made visible and returned, and the matching counter
		/// advances. ResetAntiLeakObjects rewinds both counters.
		/// </summary>
		public PhantomSprite GetHeartLandingAnimationFromSymbolIndex(int iSymbolEnum)
		{
			PhantomSprite generatedAnimation = new PhantomSprite();

			if (iSymbolEnum == 11)
			{
				// A sixth call without a reset finds the counter at 5. It logs and calls
				// Debug.Break, which pauses the editor, but the array read below still runs and
				// throws IndexOutOfRangeException.
				if (heartLandingAnimation_Red_Counter >= sprite_HeartLandingAnimation_Red.Length)
				{
					Debug.LogError("heart symbol sprite array is out of range. : Array size: " + sprite_HeartLandingAnimation_Red.Length + " :: counter : " + heartLandingAnimation_Red_Counter);
					Debug.Break();
				}
				generatedAnimation = sprite_HeartLandingAnimation_Red[heartLandingAnimation_Red_Counter];
				heartLandingAnimation_Red_Counter++;
			}
			else
			{
				if (heartLandingAnimation_Gold_Counter >= sprite_HeartLandingAnimation_Gold.Length)
				{
					Debug.LogError("heart symbol sprite array is out of range. : Array size: " + sprite_HeartLandingAnimation_Gold.Length + " :: counter : " + heartLandingAnimation_Gold_Counter);
					Debug.Break();
				}
				generatedAnimation = sprite_HeartLandingAnimation_Gold[heartLandingAnimation_Gold_Counter];
				heartLandingAnimation_Gold_Counter++;
			}

			// Repositions and shows the pooled sprite, because ResetAntiLeakObjects leaves entries
			// faded to 0.
			generatedAnimation.SetMidPosition(coordLoader_LILNightLife.GetMidPoint(7));
			generatedAnimation.SetFadeLevel(1.00f);

			return generatedAnimation;
		}

		/// <summary>
		/// Builds a new, unpooled grand banner sprite on each call, from a clone of the grand loop
		/// template.
		/// </summary>
		public PhantomSprite GetGrandBannerLoopSprite()
		{
			PhantomSprite finalSprite = new PhantomSprite();
			PhantomSprite bannerParticle = new PhantomSprite();
			// The particle is built on a Clone of particle_Banner, so each returned banner has its
			// own particle instance.
			bannerParticle = PhantomSpriteFactory.CreateParticleSprite(this.particle_Banner.Clone(), coordLoader_LILNightLife.GetMidPoint(7), 1.00f, true, true);

			AnimatingAEComposition grandLoop = (aeComp_Banners_GrandLoop_AECompData.Clone() as AnimatingAEComposition);
			grandLoop.SetAttachedLayersToAnimateSimultaneously(true);
			grandLoop.SetLoopFlag(true);
			// Layer 19 of the clone takes the new particle, replacing the one AttachParticles put
			// into the template.
			grandLoop.ReplaceLayerWithPhantomSprite(19, bannerParticle, false);

			finalSprite.CreateFromAnimatingTileMap(grandLoop);

			finalSprite.SetMidPosition(coordLoader_LILNightLife.GetMidPoint(7));
			// Returned hidden; the caller sets the fade to show it.
			finalSprite.SetFadeLevel(0.00f);
			return finalSprite;
		}

		/// <summary>
		/// Same steps as GetGrandBannerLoopSprite, built from the major loop template.
		/// </summary>
		public PhantomSprite GetMajorBannerLoopSprite()
		{
			PhantomSprite finalSprite = new PhantomSprite();
			PhantomSprite bannerParticle = new PhantomSprite();
			bannerParticle = PhantomSpriteFactory.CreateParticleSprite(this.particle_Banner.Clone(), coordLoader_LILNightLife.GetMidPoint(7), 1.00f, true, true);

			AnimatingAEComposition majorLoop = (aeComp_Banners_MajorLoop_AECompData.Clone() as AnimatingAEComposition);
			majorLoop.SetAttachedLayersToAnimateSimultaneously(true);
			majorLoop.SetLoopFlag(true);
			majorLoop.ReplaceLayerWithPhantomSprite(19, bannerParticle, false);

			finalSprite.CreateFromAnimatingTileMap(majorLoop);

			finalSprite.SetMidPosition(coordLoader_LILNightLife.GetMidPoint(7));
			finalSprite.SetFadeLevel(0.00f);
			return finalSprite;
		}

		/// <summary>
		/// Wraps a single texture name in a one-texture tile map, then builds an AnimatingTileMap
		/// over it with the fixed constructor arguments shown.
		/// </summary>
		private AnimatingTileMap CreateAnimatingTileMapForSymbol(string symbolName)
		{
			string[] textureNames = new string[1];
			textureNames[0] = symbolName;

			PhantomTileMap pTileMap = GetPhantomTileMap(textureNames);

			return new AnimatingTileMap(pTileMap, null, 0, 0, 0, 16.00f, false, 0.00f, 0, 0);
		}

		/// <summary>
		/// Fetches every sample by the "SND_" key registered in InitAssetConfigs, passing true to
		/// each GetPhantomSample call.
		/// </summary>
		void InitPhantomSamples()
		{
			// FX
			sample_ReelStop = GetPhantomSample("SND_reel_stop", true);

			// Index i holds key suffix i + 1; for example, index 0 is SND_fx_heart_trig_1.
			samples_BonusHeartTriggers = new PhantomSample[5];
			for (int i = 0; i < 5; i++)
			{
				samples_BonusHeartTriggers[i] = GetPhantomSample("SND_fx_heart_trig_" + (i + 1), true);
			}

			samples_Bangups = new PhantomSample[16];
			for (int i = 0; i < 16; i++)
			{
				// Calling ToString here builds the same key string as the plain concatenation used
				// in the other loops.
				samples_Bangups[i] = GetPhantomSample("SND_win" + (i + 1).ToString(), true);
			}

			samples_Anticipations = new PhantomSample[3];
			for (int i = 0; i < 3; i++)
			{
				samples_Anticipations[i] = GetPhantomSample("SND_fx_hyperspin_" + (i + 1).ToString(), true);
			}

			sample_BonusTriggered = GetPhantomSample("SND_fx_heart_trigger", true);
			sample_TriggerBell = GetPhantomSample("SND_BellMedium1", true);
			sample_FSLoop = GetPhantomSample("SND_feature_loop", true);
			sample_LILFeatureIntro = GetPhantomSample("SND_fx_heart_feature_intro_burst_short", true);
			sample_FXBorder = GetPhantomSample("SND_fx_draw_border", true);
			sample_FXLock = GetPhantomSample("SND_fx_lock", true);
			sample_FXLock15 = GetPhantomSample("SND_fx_lock_15_count", true);
			sample_FXConnect = GetPhantomSample("SND_fx_heart_connect", true);
			sample_FXNoConnect = GetPhantomSample("SND_fx_heart_no_connect", true);
			sample_FXCount = GetPhantomSample("SND_fx_heart_count", true);
			sample_FXSpinStart = GetPhantomSample("SND_fx_start_spin", true);
			sample_FXSpinReset = GetPhantomSample("SND_fx_spins_reset", true);
			sample_FXCount15A = GetPhantomSample("SND_fx_heart_count_15_A", true);
			sample_FXCount15B = GetPhantomSample("SND_fx_heart_count_15_B", true);
			sample_FXCount15C = GetPhantomSample("SND_fx_heart_count_15_C", true);
			sample_TallyIntro = GetPhantomSample("SND_fx_tally_initiation", true);
			sample_TallyOutro = GetPhantomSample("SND_fx_final_heart_to_top_box", true);

			// i runs 0 to 3 inclusive, filling all four slots with whooshes 1 to 4.
			samples_TallyWhoosh = new PhantomSample[4];
			for (int i = 0; i <= 3; i++)
			{
				samples_TallyWhoosh[i] = GetPhantomSample("SND_fx_heart_to_top_box_whoosh_" + (i + 1), true);
			}

			samples_TallyCount = new PhantomSample[15];
			for (int i = 0; i < 15; i++)
			{
				samples_TallyCount[i] = GetPhantomSample("SND_fx_big_heart_count_" + (i + 1), true);
			}
			// The drum loop field is filled from the "fx_heart_14_anticipation_reel_5" sound.
			sample_TallyDrumLoop = GetPhantomSample("SND_fx_heart_14_anticipation_reel_5", true);
			// Combination SFX
			samples_BonusTriggers = new PhantomSample[3];
			// The scatter trigger sounds are assigned one by one, not in a loop.
			samples_BonusTriggers[0] = GetPhantomSample("SND_fx_scatter_1", true);
			samples_BonusTriggers[1] = GetPhantomSample("SND_fx_scatter_2", true);
			samples_BonusTriggers[2] = GetPhantomSample("SND_fx_scatter_3", true);

			// Music
			samples_feature_intro = GetPhantomSample("SND_feature_intro", true);
			// The music group maps each field to the key with the same suffix, for example
			// samples_multiplier to SND_multiplier.
			samples_feature_trigger = GetPhantomSample("SND_feature_trigger", true);
			samples_big_heart_count_jackpot = GetPhantomSample("SND_fx_big_heart_count_jackpot", true);
			samples_gold_heart_appear = GetPhantomSample("SND_fx_gold_heart_appear", true);
			samples_gold_heart_remove = GetPhantomSample("SND_fx_gold_heart_remove", true);
			samples_heart_cluster = GetPhantomSample("SND_fx_heart_cluster", true);
			samples_goldbar_move = GetPhantomSample("SND_goldbar_move", true);
			samples_hopperCoins = GetPhantomSample("SND_hopperCoins", true);
			samples_intro_music_heart_to_heart_feature_loop = GetPhantomSample("SND_intro_music_heart_to_heart_feature_loop", true);
			samples_jackpot_grand_music = GetPhantomSample("SND_jackpot_grand_music", true);
			samples_jackpot_major_music = GetPhantomSample("SND_jackpot_major_music", true);
			samples_LILNL_BonusSelect = GetPhantomSample("SND_LILNL_BonusSelect", true);
			samples_LILNL_GameIntro = GetPhantomSample("SND_LILNL_GameIntro", true);
			samples_multiplier = GetPhantomSample("SND_multiplier", true);
			samples_music_heart_to_heart_feature_loop = GetPhantomSample("SND_music_heart_to_heart_feature_loop", true);
		}

		/// <summary>
		/// Returns a new clone of the gold heart background on each call, with the banner for the
		/// symbol in layer 1. The texture is fetched again from JSON by name instead of read from
		/// the private banner fields. Any value outside 12–15 is logged, and layer 1 gets an empty
		/// sprite.
		/// </summary>
		public AnimatingAEComposition GetGoldHeartJackpotVersion(int iSymbolEnum)
		{
			PhantomSprite jackpotTexture = new PhantomSprite();

			switch (iSymbolEnum)
			{
				case 15: // Mini
					jackpotTexture.CreateFromPhantomTexture(GetPhantomTextureFromJSON("SymBannerMini"));
					break;
				case 14: // Minor
					jackpotTexture.CreateFromPhantomTexture(GetPhantomTextureFromJSON("SymBannerMinor"));
					break;
				case 13: // Major
					jackpotTexture.CreateFromPhantomTexture(GetPhantomTextureFromJSON("SymBannerMajor"));
					break;
				case 12: // GRAND
					jackpotTexture.CreateFromPhantomTexture(GetPhantomTextureFromJSON("SymBannerGrand"));
					break;
				default:
					Debug.Log("GetGoldHeartJackpotVersion Switch Broken");
					break;
			}

			// The banner sprite is positioned and made visible before it goes into the
			// composition.
			jackpotTexture.SetMidPosition(coordLoader_LILNightLife.GetMidPoint(7));
			jackpotTexture.SetFadeLevel(1.00f);

			// Because this is a clone, several jackpot versions can be live at once without
			// overwriting each other's layer 1.
			AnimatingAEComposition goldSymbol = (aeComp_SymGoldHeartBg.Clone()) as AnimatingAEComposition;
			goldSymbol.ReplaceLayerWithPhantomSprite(1, jackpotTexture, false);

			return goldSymbol;
		}

		/// <summary>
		/// Appends six clones, since i runs 0 to 5 inclusive. Add never clears the list, so a
		/// second call would grow it to 12.
		/// </summary>
		private void CreatePoolOfHeartLandingParticles()
		{
			for (int i = 0; i <= 5; i++)
			{
				particles_HeartLand.Add(particle_HeartLand.Clone());
			}
		}

		/// <summary>
		/// Builds a new transition sprite per call from a clone of the short transition template,
		/// with a particle sprite in layer 129.
		/// </summary>
		public PhantomSprite GetTransitionIntoRespinAnimation()
		{
			PhantomSprite finalSprite = new PhantomSprite();
			PhantomSprite insideHeartTexture = new PhantomSprite();
			AnimatingAEComposition lockItTransition = (aeComp_LI_Transition_AECompData.Clone() as AnimatingAEComposition);

			// The particle sprite is built on particle_LITrans itself, not on a Clone as in the
			// banner getters.
			insideHeartTexture.CreateFromParticleSystem(particle_LITrans);
			insideHeartTexture.SetFadeLevel(1.00f);

			lockItTransition.SetAttachedLayersToAnimateSimultaneously(true);
			lockItTransition.ReplaceLayerWithPhantomSprite(129, insideHeartTexture, false);

			finalSprite.CreateFromAnimatingTileMap(lockItTransition);

			finalSprite.SetMidPosition(coordLoader_LILNightLife.GetMidPoint(7));
			// Returned hidden at GetMidPoint(7); the caller fades it in.
			finalSprite.SetFadeLevel(0.00f);
			return finalSprite;
		}

		/// <summary>
		/// Same steps as GetTransitionIntoRespinAnimation, using the long transition template and
		/// particle_LITransLong.
		/// </summary>
		public PhantomSprite GetLongTransitionIntoRespinAnimation()
		{
			PhantomSprite finalSprite = new PhantomSprite();
			PhantomSprite insideHeartTexture = new PhantomSprite();
			AnimatingAEComposition lockItTransition = (aeComp_LI_LongTransition_AECompData.Clone() as AnimatingAEComposition);

			insideHeartTexture.CreateFromParticleSystem(particle_LITransLong);
			insideHeartTexture.SetFadeLevel(1.00f);

			lockItTransition.SetAttachedLayersToAnimateSimultaneously(true);
			lockItTransition.ReplaceLayerWithPhantomSprite(129, insideHeartTexture, false);

			finalSprite.CreateFromAnimatingTileMap(lockItTransition);

			finalSprite.SetMidPosition(coordLoader_LILNightLife.GetMidPoint(7));
			finalSprite.SetFadeLevel(0.00f);
			return finalSprite;
		}

		/// <summary>
		/// The three rope getters return the shared texture fields themselves, with nothing copied.
		/// </summary>
		public PhantomTexture GetRopeHorizontalTexture()
		{
			return pTexture_LockTopBot;
		}

		public PhantomTexture GetRopeVerticalTexture()
		{
			return pTexture_LockSides;
		}

		public PhantomTexture GetRopeCornerTexture()
		{
			return pTexture_LockCorners;
		}
			
		/// <summary>
		/// Each call returns a fresh Clone of the lock composition.
		/// </summary>
		public AnimatingAEComposition GetRopeLockAEComp()
		{
			AnimatingAEComposition ropeLockAE = (aeComp_RopeLock.Clone() as AnimatingAEComposition);
			return ropeLockAE;
		}

		/// <summary>
		/// Rebuilds the shared sprite_MeterIntro from the intro composition for the trigger count
		/// and returns it hidden at GetMidPoint(7).
		/// </summary>
		public PhantomSprite GetLockItLinkMeterIntro(int iNumberOfHeartsThatTriggered)
		{
			switch (iNumberOfHeartsThatTriggered)
			{
				// Case 3 uses IntroThree, 4 uses IntroFour and 5 uses IntroFive.
				case 3: 
					sprite_MeterIntro.CreateFromAnimatingTileMap(aeComp_Spin_IntroThree_AECompData);
					break;
				case 4:
					sprite_MeterIntro.CreateFromAnimatingTileMap(aeComp_Spin_IntroFour_AECompData);
					break;
				case 5: 
					sprite_MeterIntro.CreateFromAnimatingTileMap(aeComp_Spin_IntroFive_AECompData);
					break;
				// Any other count only logs. sprite_MeterIntro then keeps whatever it was last
				// built from, or stays as the empty sprite made in InitTextures.
				default:
					Debug.Log("GetLockItLinkMeterIntro Switch Broken");
					break;
			}

			sprite_MeterIntro.SetMidPosition(coordLoader_LILNightLife.GetMidPoint(7));
			sprite_MeterIntro.SetFadeLevel(0.00f);
			return sprite_MeterIntro;
		}

		/// <summary>
		/// Rebuilds the same shared sprite_MeterIntro as GetLockItLinkMeterIntro, so calling one
		/// getter changes the sprite returned by the other.
		/// </summary>
		public PhantomSprite GetLockItLinkMeterStatic()
		{
			sprite_MeterIntro.CreateFromAnimatingTileMap(aeComp_Spin_StaticThree_AECompData);

			for (int i = 0; i < 5; i++)
			{
				// Layer 2 + i takes disabled number i: i = 0 puts "SpinMeterOneSmall" in layer 2
				// and i = 4 puts "SpinMeterFiveSmall" in layer 6.
				this.sprite_MeterIntro.GetAEComp().ReplaceLayerWithPhantomSprite(2 + i, PhantomSpriteFactory.CreateTextureSprite(pTexture_SpinMeter_DisabledNumbers[i], new PhantomPoint(0.50f, 0.50f), 1.00f), false);
			}
			// Layer 7 takes a sprite built on the shared, looping particle_SpinMeter. This is the
			// one replacement in this method passed true as its last argument.
			this.sprite_MeterIntro.GetAEComp().ReplaceLayerWithPhantomSprite(7, PhantomSpriteFactory.CreateParticleSprite(particle_SpinMeter, new PhantomPoint(), 1.00f, true, true), true);

			sprite_MeterIntro.SetMidPosition(coordLoader_LILNightLife.GetMidPoint(7));
			sprite_MeterIntro.SetFadeLevel(0.00f);
			return sprite_MeterIntro;
		}

		/// <summary>
		/// Switches the five number layers 2 to 6 on or off and returns the same sprite. For
		/// numberOfEnabledButtons = 3, layers 2, 3 and 4 stay enabled and layers 5 and 6 are
		/// disabled. A count of 0 disables all five, and 5 or more enables all of them.
		/// </summary>
		public PhantomSprite ModifyGamesRemainMeter(PhantomSprite pSprite, int numberOfEnabledButtons)
		{
			for (int i = 0; i < 5; i++)
			{
				// Layer 2 + i is disabled exactly when its zero-based position i is at or beyond
				// the enabled count.
				pSprite.GetAEComp().SetLayerDisabled(2 + i, (i >= numberOfEnabledButtons));

			}
			return pSprite;
		}
		// <-- Meters --> //

		// <----- Anti Asset Leak in General:: START ------ > //
		private void InitAntiLeakObjectsForLockitFeature()
		{
			// Pool sizes set the most hand-outs allowed between resets: 5 gold and 15 red pulses,
			// 5 font sprites, 15 win-all particles, 15 heart backgrounds, 15 heart symbols, and 5
			// red and 5 gold landings.
			sprite_HeartPulseAnimations_Gold = new PhantomSprite[5]; 
			sprite_HeartPulseAnimations_Red = new PhantomSprite[15]; 
			sprite_FeatureTransition_Font = new PhantomSprite[5]; 
			particles_WinAll = new PhantomSprite[15]; 
			sprite_HeartSymbol_Bkg = new PhantomSprite[15]; 
			sprite_HeartSymbol = new PhantomSprite[15]; 
			sprite_HeartLandingAnimation_Red = new PhantomSprite[5]; 
			sprite_HeartLandingAnimation_Gold = new PhantomSprite[5];

			// Counters start at zero, so the first Get of each pool returns entry 0.
			heartPulseAnimations_Gold_Counter = 0;
			heartPulseAnimations_Red_Counter = 0;
			featureTransition_Font_Counter = 0;
			particles_WinAll_Counter = 0;
			heartSymbol_Bkg_Counter = 0;
			heartSymbol_Counter = 0;
			heartLandingAnimation_Red_Counter = 0;
			heartLandingAnimation_Gold_Counter = 0;

			// Runs last in InitializeAssets. CreateHeartLandingAnimations needs the coordinate
			// loader, particle_HeartLand, the landing template and the colours;
			// CreateFeatureTransitionFont needs font_HeartFont; the symbol builders need the heart
			// textures.
			CreateHeartLandingAnimations();
			CreateHeartSymbolSprite();
			CreatePoolOfWinAllParticles();
			CreateFeatureTransitionFont();
			CreateHeartSymbolBackgroundSprite();
			CreateHeartPulseAnimationForLockItFeature();
		}

		/// <summary>
		/// Rewinds only the two landing pools, stopping and hiding every entry so it can be handed
		/// out again. The other six pools are reset by ResetAntiLeakObjectsForLockitFeature.
		/// </summary>
		public void ResetAntiLeakObjects()
		{
			heartLandingAnimation_Red_Counter = 0;
			heartLandingAnimation_Gold_Counter = 0;

			// Each entry is stopped and faded to 0. GetHeartLandingAnimationFromSymbolIndex
			// restores the fade to 1 when it reuses the entry.
			for (int i = 0; i < sprite_HeartLandingAnimation_Red.Length; i++)
			{
				sprite_HeartLandingAnimation_Red[i].StopAnimation();
				sprite_HeartLandingAnimation_Red[i].SetFadeLevel(0.00f);
			}

			for (int i = 0; i < sprite_HeartLandingAnimation_Gold.Length; i++)
			{
				sprite_HeartLandingAnimation_Gold[i].StopAnimation();
				sprite_HeartLandingAnimation_Gold[i].SetFadeLevel(0.00f);
			}
		}

		/// <summary>
		/// Rewinds the six feature pools (pulses, transition font, win-all, heart symbols and their
		/// backgrounds) and stops and hides every entry. The landing pools are not touched.
		/// </summary>
		public void ResetAntiLeakObjectsForLockitFeature()
		{
			int i = 0;
			heartPulseAnimations_Gold_Counter = 0;
			heartPulseAnimations_Red_Counter = 0;
			featureTransition_Font_Counter = 0;
			particles_WinAll_Counter = 0;
			heartSymbol_Bkg_Counter = 0;
			heartSymbol_Counter = 0;

			for (i = 0; i < sprite_HeartPulseAnimations_Gold.Length; i++)
			{
				sprite_HeartPulseAnimations_Gold[i].StopAnimation();
				sprite_HeartPulseAnimations_Gold[i].SetFadeLevel(0.00f);
			}
			for (i = 0; i < sprite_HeartPulseAnimations_Red.Length; i++)
			{
				sprite_HeartPulseAnimations_Red[i].StopAnimation();
				sprite_HeartPulseAnimations_Red[i].SetFadeLevel(0.00f);
			}
			for (i = 0; i < sprite_FeatureTransition_Font.Length; i++)
			{
				sprite_FeatureTransition_Font[i].StopAnimation();
				sprite_FeatureTransition_Font[i].SetFadeLevel(0.00f);
			}
			for (i = 0; i < particles_WinAll.Length; i++)
			{
				particles_WinAll[i].StopAnimation();
				particles_WinAll[i].SetFadeLevel(0.00f);
			}
			// The background loop is bounded by sprite_HeartSymbol.Length; both arrays are
			// allocated with 15 entries.
			for (i = 0; i < sprite_HeartSymbol.Length; i++)
			{
				sprite_HeartSymbol_Bkg[i].StopAnimation();
				sprite_HeartSymbol_Bkg[i].SetFadeLevel(0.00f);
			}
			for (i = 0; i < sprite_HeartSymbol.Length; i++)
			{
				sprite_HeartSymbol[i].StopAnimation();
				sprite_HeartSymbol[i].SetFadeLevel(0.00f);
			}
		}

		/// <summary>
		/// Gives each of the 15 slots its own sprite on the shared heart symbol texture.
		/// </summary>
		private void CreateHeartSymbolSprite()
		{
			for (int i = 0; i < sprite_HeartSymbol.Length; i++)
			{
				sprite_HeartSymbol[i] = new PhantomSprite();
				sprite_HeartSymbol[i].CreateFromPhantomTexture(pTexture_HeartSymbol);
			}
		}

		/// <summary>
		/// Returns the next heart symbol sprite and advances the counter. As in the other pools,
		/// the sixteenth call before a reset logs, pauses the editor and then fails on the array
		/// read.
		/// </summary>
		public PhantomSprite GetHeartSymbolSprite()
		{
			if (heartSymbol_Counter >= sprite_HeartSymbol.Length)
			{
				Debug.LogError("heart symbol sprite array is out of range. : Array size: " + sprite_HeartSymbol.Length + " :: counter : " + heartSymbol_Counter);
				Debug.Break();
			}


			PhantomSprite generatedAnimation = sprite_HeartSymbol[heartSymbol_Counter];
			heartSymbol_Counter++;
			return generatedAnimation;
		}

		/// <summary>
		/// Gives each of the 15 slots its own sprite on the heart background texture.
		/// </summary>
		private void CreateHeartSymbolBackgroundSprite()
		{
			for (int i = 0; i < sprite_HeartSymbol_Bkg.Length; i++)
			{
				sprite_HeartSymbol_Bkg[i] = new PhantomSprite();
				sprite_HeartSymbol_Bkg[i].CreateFromPhantomTexture(pTexture_HeartSymbolGhost);
			}
		}

		/// <summary>
		/// Same hand-out rule as GetHeartSymbolSprite, over the background pool.
		/// </summary>
		public PhantomSprite GetHeartSymbolBackgroundSprite()
		{
			if (heartSymbol_Bkg_Counter >= sprite_HeartSymbol_Bkg.Length)
			{
				Debug.LogError("heart symbol background sprite array is out of range. : Array size: " + sprite_HeartSymbol_Bkg.Length + " :: counter : " + heartSymbol_Bkg_Counter);
				Debug.Break();
			}


			PhantomSprite generatedAnimation = sprite_HeartSymbol_Bkg[heartSymbol_Bkg_Counter];
			heartSymbol_Bkg_Counter++;
			return generatedAnimation;
		}

		/// <summary>
		/// Builds 15 win-all particle sprites, each on its own Clone of particle_WinAll, at point
		/// (0.5, 0.5) with 0.00f as the third factory argument.
		/// </summary>
		private void CreatePoolOfWinAllParticles()
		{
			for (int i = 0; i < particles_WinAll.Length; i++)
			{
				particles_WinAll[i] = new PhantomSprite();
				// The sprite created on the line above is replaced by the factory result, so the
				// pool keeps the factory sprite.
				particles_WinAll[i] = PhantomSpriteFactory.CreateParticleSprite(particle_WinAll.Clone(), new PhantomPoint(0.50f, 0.50f), 0.00f, true, true);

			}
		}

		/// <summary>
		/// Returns the next win-all sprite and advances the counter; the limit is 15 per round.
		/// </summary>
		public PhantomSprite GetWinAllParticleSprite()
		{
			if (particles_WinAll_Counter >= particles_WinAll.Length)
			{
				Debug.LogError("Win all Particle array is out of range. : Array size: " + particles_WinAll.Length + " :: counter : " + particles_WinAll_Counter);
				Debug.Break();
			}

			PhantomSprite generatedAnimation = particles_WinAll[particles_WinAll_Counter];
			particles_WinAll_Counter++;
			return generatedAnimation;
		}

		/// <summary>
		/// Gives each of the 5 slots a text sprite in font_HeartFont, created with empty text.
		/// </summary>
		private void CreateFeatureTransitionFont()
		{
			for (int i = 0; i < sprite_FeatureTransition_Font.Length; i++)
			{
				sprite_FeatureTransition_Font[i] = new PhantomSprite();
				sprite_FeatureTransition_Font[i].CreateFromText(string.Empty, font_HeartFont);
			}
		}

		/// <summary>
		/// Returns the next text sprite and advances the counter; the limit is 5 per round.
		/// </summary>
		public PhantomSprite GetFeatureTransitionFont()
		{
			if (featureTransition_Font_Counter >= sprite_FeatureTransition_Font.Length)
			{

				Debug.LogError("Feature Transition Font array for hearts is out of range. : Array size: " + sprite_FeatureTransition_Font.Length + " :: counter : " + featureTransition_Font_Counter);
				Debug.Break();
			}

			PhantomSprite generatedAnimation = sprite_FeatureTransition_Font[featureTransition_Font_Counter];
			featureTransition_Font_Counter++;
			return generatedAnimation;
		}

		/// <summary>
		/// Fills the gold pool (5) and then the red pool (15). Each entry wraps its own clone of
		/// the heart pulse composition, with layers 0, 1 and 2 swapped for heart textures placed at
		/// GetMidPoint(7).
		/// </summary>
		public void CreateHeartPulseAnimationForLockItFeature()
		{
			for (int i = 0; i < sprite_HeartPulseAnimations_Gold.Length; i++)
			{
				PhantomSprite finalSprite = new PhantomSprite();
				PhantomSprite goldHeart = new PhantomSprite();
				PhantomSprite goldHeartInside = new PhantomSprite();
				PhantomSprite goldHeartInside2 = new PhantomSprite();

				// The three textures are fetched by name from JSON on every pass: the gold heart
				// body and two copies of "HeartInsideGold".
				goldHeart = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("SymHeartGold"), coordLoader_LILNightLife.GetMidPoint(7), 1.00f);
				goldHeartInside = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("HeartInsideGold"), coordLoader_LILNightLife.GetMidPoint(7), 1.00f);
				goldHeartInside2 = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("HeartInsideGold"), coordLoader_LILNightLife.GetMidPoint(7), 1.00f);

				// Each entry gets its own clone, so pooled pulses do not share layers.
				AnimatingAEComposition heartAnimToPlay = aeComp_Sym_HeartPulse_AECompData.Clone() as AnimatingAEComposition;
				heartAnimToPlay.SetAttachedLayersToAnimateSimultaneously(true);
				// Layer 0 takes the heart body and layers 1 and 2 take the two inside textures.
				heartAnimToPlay.ReplaceLayerWithPhantomSprite(0, goldHeart, false);
				heartAnimToPlay.ReplaceLayerWithPhantomSprite(1, goldHeartInside, false);
				heartAnimToPlay.ReplaceLayerWithPhantomSprite(2, goldHeartInside2, false);

				finalSprite.CreateFromAnimatingTileMap(heartAnimToPlay);

				sprite_HeartPulseAnimations_Gold[i] = finalSprite;
			}

			// Same steps for the 15 red entries, using "SymHeart" and "HeartInsideRed".
			for (int i = 0; i < sprite_HeartPulseAnimations_Red.Length; i++)
			{
				PhantomSprite finalSprite = new PhantomSprite();
				PhantomSprite goldHeart = new PhantomSprite();
				PhantomSprite goldHeartInside = new PhantomSprite();
				PhantomSprite goldHeartInside2 = new PhantomSprite();

				goldHeart = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("SymHeart"), coordLoader_LILNightLife.GetMidPoint(7), 1.00f);
				goldHeartInside = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("HeartInsideRed"), coordLoader_LILNightLife.GetMidPoint(7), 1.00f);
				goldHeartInside2 = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("HeartInsideRed"), coordLoader_LILNightLife.GetMidPoint(7), 1.00f);

				AnimatingAEComposition heartAnimToPlay = aeComp_Sym_HeartPulse_AECompData.Clone() as AnimatingAEComposition;
				heartAnimToPlay.SetAttachedLayersToAnimateSimultaneously(true);
				heartAnimToPlay.ReplaceLayerWithPhantomSprite(0, goldHeart, false);
				heartAnimToPlay.ReplaceLayerWithPhantomSprite(1, goldHeartInside, false);
				heartAnimToPlay.ReplaceLayerWithPhantomSprite(2, goldHeartInside2, false);

				finalSprite.CreateFromAnimatingTileMap(heartAnimToPlay);

				sprite_HeartPulseAnimations_Red[i] = finalSprite;

			}
		}

		/// <summary>
		/// Symbol 11 draws from the red pool, and any other value draws from the gold pool. The
		/// loop setting is written onto the composition of the entry before it is returned, and it
		/// stays until the entry is handed out again; the reset methods do not change it.
		/// </summary>
		public PhantomSprite GetHeartPulseAnimationForLockItFeature(int iSymbolIndex, bool setLoops)
		{
			if (iSymbolIndex == 11) //Red Heart
			{
				if (heartPulseAnimations_Red_Counter >= sprite_HeartPulseAnimations_Red.Length)
				{
					Debug.LogError("Heart pulse animation array for red hearts is out of range. : Array size: " + sprite_HeartPulseAnimations_Red.Length + " :: counter : " + heartPulseAnimations_Red_Counter);
					Debug.Break();
				}
				PhantomSprite redHeartPulse = sprite_HeartPulseAnimations_Red[heartPulseAnimations_Red_Counter];
				// SetLoops is applied to the pooled entry's composition.
				redHeartPulse.GetAEComp().SetLoops(setLoops);
				heartPulseAnimations_Red_Counter++;
				return redHeartPulse;

			}
			else
			{
				if (heartPulseAnimations_Gold_Counter >= sprite_HeartPulseAnimations_Gold.Length)
				{
					Debug.LogError("Heart pulse animation array for gold hearts is out of range. : Array size: " + sprite_HeartPulseAnimations_Gold.Length + " :: counter : " + heartPulseAnimations_Gold_Counter);
					Debug.Break();
				}
				PhantomSprite goldHeartPulse = sprite_HeartPulseAnimations_Gold[heartPulseAnimations_Gold_Counter];
				goldHeartPulse.GetAEComp().SetLoops(setLoops);
				heartPulseAnimations_Gold_Counter++;
				return goldHeartPulse;
			}
		}

		/// <summary>
		/// Returns a new, unpooled sprite per call from a clone of the heart join composition,
		/// hidden at GetMidPoint(7).
		/// </summary>
		public PhantomSprite GetHeartLandAnimationForLockItFeature()
		{
			PhantomSprite finalSprite = new PhantomSprite();
			AnimatingAEComposition heartAnimToPlay = aeComp_Sym_HeartJoin_AECompData.Clone() as AnimatingAEComposition;

			finalSprite.CreateFromAnimatingTileMap(heartAnimToPlay);
			finalSprite.SetMidPosition(coordLoader_LILNightLife.GetMidPoint(7));
			finalSprite.SetFadeLevel(0.00f);

			return finalSprite;
		}

		/// <summary>
		/// Builds a new flash sprite per call from a clone. Symbol 11 is tinted color_RedHeart and
		/// any other value color_GoldHeart. The sprite is returned hidden.
		/// </summary>
		public PhantomSprite GetHeartFlashForLockItFeature(int iSymbolIndex)
		{
			PhantomSprite finalSprite = new PhantomSprite();
			AnimatingAEComposition heartAnimToPlay = aeComp_Sym_HeartFlash_AECompData.Clone() as AnimatingAEComposition;

			if (iSymbolIndex == 11)
			{
				finalSprite.SetColor(color_RedHeart);
			}
			else
			{
				finalSprite.SetColor(color_GoldHeart);
			}

			finalSprite.CreateFromAnimatingTileMap(heartAnimToPlay);
			finalSprite.SetMidPosition(coordLoader_LILNightLife.GetMidPoint(7));
			finalSprite.SetFadeLevel(0.00f);

			return finalSprite;
		}

		/// <summary>
		/// For symbol 11, the red trigger clone takes the caller's fontSprite in layer 9. For any
		/// other symbol, the gold trigger clone takes a banner texture in layer 2 and fontSprite is
		/// not used.
		/// </summary>
		public PhantomSprite GetHeartTriggerAnimation(int iSymbolIndex, PhantomSprite fontSprite)
		{
			PhantomSprite triggerFrame = new PhantomSprite();
			PhantomSprite jackpotFont = new PhantomSprite();
			AnimatingAEComposition heartTrigger;
			if (iSymbolIndex == 11)
			{
				heartTrigger = aeComp_SymRedHeartTrigger.Clone() as AnimatingAEComposition;
				heartTrigger.ReplaceLayerWithPhantomSprite(9, fontSprite, false);
			}
			else
			{
				heartTrigger = aeComp_SymGoldHeartTrigger.Clone() as AnimatingAEComposition;
				// Gold mapping: 15 is Mini, 14 Minor, 13 Major and 12 Grand. Any other value logs,
				// and layer 2 gets the empty jackpotFont sprite.
				switch (iSymbolIndex)
				{
					case 15: // Mini
						jackpotFont = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("SymBannerMini"), coordLoader_LILNightLife.GetMidPoint(7), 1.00f);
						break;
					case 14: // Minor
						jackpotFont = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("SymBannerMinor"), coordLoader_LILNightLife.GetMidPoint(7), 1.00f);
						break;
					case 13: // Major
						jackpotFont = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("SymBannerMajor"), coordLoader_LILNightLife.GetMidPoint(7), 1.00f);
						break;
					case 12: // GRAND
						jackpotFont = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("SymBannerGrand"), coordLoader_LILNightLife.GetMidPoint(7), 1.00f);
						break;
					default:
						Debug.Log("GetHeartTriggerAnimation Switch Broken");
						break;
				}
				// The chosen banner sprite goes into layer 2 of the gold trigger clone.
				heartTrigger.ReplaceLayerWithPhantomSprite(2, jackpotFont, false);
			}

			heartTrigger.SetAttachedLayersToAnimateSimultaneously(true);
			triggerFrame.CreateFromAnimatingTileMap(heartTrigger);
			triggerFrame.SetMidPosition(coordLoader_LILNightLife.GetMidPoint(7));
			// Unlike the landing, banner and transition builders, this sprite is returned already
			// visible.
			triggerFrame.SetFadeLevel(1.00f);

			return triggerFrame;
		}
	}
}
