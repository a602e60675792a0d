/*
 * Declares one slot game's whole asset set as public fields and fills them in two steps. The
 * constructor creates the four lookup dictionaries. InitAssetConfigs builds one bundle config that
 * lists JSON atlas groups plus named text, audio, composition and particle files. InitializeAssets
 * then looks up the loaded assets by the same key strings and stores them in fields, arrays and
 * dictionaries that game code reads by index or key. Both overrides call their base version first,
 * and the dictionaries are filled with Dictionary.Add, so each key string and index scheme below
 * must stay in step across the two methods.
 */
using System;
using System.Collections.Generic;
using Object = UnityEngine.Object;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.ElviviaDontStopTheParty
{
	#region ElviviaDontStopTheParty specific AssetMap
	/// <summary>
	/// AssetMap for PB Dont Stop The Partybase game.
	/// </summary>
	public class ElviviaDontStopThePartyAssetMap : AssetMap
	{
		/// <summary>
		/// Filled in InitializeAssets with 20 textures named "FSStaticOne1" to "FSStaticOne20", so
		/// index i holds the texture whose name ends in i + 1.
		/// </summary>
		public PhantomTexture[] pTextures_ExplodingWild;
		/// <summary>
		/// Three textures in fixed order: index 0 is "BaseImageOne", 1 is "BaseImageTwo", 2 is
		/// "BaseImageThree".
		/// </summary>
		public PhantomTexture[] pTextures_BaseImages;
		/// <summary>
		/// Four backgrounds in colour order BlueGreen, Orange, PinkPurple, Red;
		/// pTextures_FGAmbBackgrounds uses the same colour at each index, so one index can select a
		/// matching pair.
		/// </summary>
		public PhantomTexture[] pTextures_FGBackgrounds;
		/// <summary>
		/// Same colour order as pTextures_FGBackgrounds: BlueGreen, Orange, Pink, Red at indices 0
		/// to 3.
		/// </summary>
		public PhantomTexture[] pTextures_FGAmbBackgrounds;

		/// <summary>
		/// Allocated with three slots when the object is built, before any loading. In this class
		/// only index 1 is assigned, to the same sample object as pSample_Button_Boit; indices 0
		/// and 2 stay null here, so a caller that plays any index must handle null.
		/// </summary>
		public PhantomSample[] pSamples_PaychartNavigation = new PhantomSample[3];
		/// <summary>
		/// Looked up by the key "SND_FSMusicLoop", which is registered as audio in
		/// InitAssetConfigs.
		/// </summary>
		public PhantomSample pSample_FSMusicLoop;
		public PhantomSample pSample_BIGWIN_introWcrowd;
		public PhantomSample pSample_BIGWIN_outro;
		public PhantomSample pSample_Glass_breaks_land_tic;
		/// <summary>
		/// Created with nine slots; index i holds the sample registered as "SND_BP" + (i + 1), so
		/// index 0 is BP1 and index 8 is BP9.
		/// </summary>
		public PhantomSample[] pSamples_WildBunnyAppearSounds;
		public PhantomSample pSample_BP1;
		public PhantomSample pSample_BP2;
		public PhantomSample pSample_BP3;
		public PhantomSample pSample_BP4;
		public PhantomSample pSample_BP5;
		public PhantomSample pSample_BP6;
		public PhantomSample pSample_BP7;
		public PhantomSample pSample_BP8;
		public PhantomSample pSample_BP9;
		public PhantomSample pSample_BPfall_stop;
		public PhantomSample pSample_DontStopTheParty;
		public PhantomSample pSample_FGrollup;
		public PhantomSample pSample_fregames_trans1;
		public PhantomSample pSample_fregames_trans2;
		public PhantomSample pSample_gig_multiplier_change;
		public PhantomSample pSample_gig_multiplier_bell;
		public PhantomSample pSample_Gig_rollup_loop;
		public PhantomSample pSample_Elvivia_Symbol_Drop;
		/// <summary>
		/// Five slots that all reference one sample object, so any index from 0 to 4 returns the
		/// same "SND_reelwild" sound and never null after loading.
		/// </summary>
		public PhantomSample[] pSamples_reelWild;
		public PhantomSample pSample_reelwild_ice_explodes;
		/// <summary>
		/// Like pSamples_reelWild: five slots that all reference the single
		/// "SND_reelwild_right_miss" sample.
		/// </summary>
		public PhantomSample[] pSamples_reelWild_right_miss;
		public PhantomSample pSample_respin_countup_bell;
		public PhantomSample pSample_retrigger;
		/// <summary>
		/// Five reel stop samples; index i is loaded from "SND_rstop" + (i + 1), so index 0 is
		/// rstop1 and index 4 is rstop5.
		/// </summary>
		public PhantomSample[] pSample_rStops;
		public PhantomSample pSample_snap_Fg;
		public PhantomSample pSample_snap_Gig;
		public PhantomSample pSample_thump1;
		public PhantomSample pSample_thump3;
		public PhantomSample pSample_thump5;
		/// <summary>
		/// Three samples in fixed order: "SND_thump_2", "SND_Thump_3", "SND_thump_4". These are
		/// separate keys from the "SND_thump1", "SND_thump3" and "SND_thump5" samples held in
		/// single fields.
		/// </summary>
		public PhantomSample[] pSamples_GigLanding;
		public PhantomSample pSample_wind_up_r3;
		public PhantomSample pSample_BGSRollup;
		public PhantomSample pSample_BGSRollupSnap;
		public PhantomSample pSample_BGSMusicLoop;
		/// <summary>
		/// Intro sample per gig tier: key 0 is 4GIG, 1 is 6GIG, 2 is 9GIG, 3 is SuperGIG. Unlike
		/// the reel frame and multiplier tile-map dictionaries, key 2 here holds its own sample and
		/// does not share one with key 1.
		/// </summary>
		public Dictionary<int, PhantomSample> pDict_GigIntroSamples;
		public PhantomSample pSample_PBSlotIntro;
		public PhantomSample pSample_Button_Boit;
		public PhantomSample pSample_spinstop;

		/// <summary>
		/// Each composition field is set in InitializeAssets by GetAeComposition, using the key
		/// string that InitAssetConfigs registered with a WrappedAssetData of this type.
		/// </summary>
		public AnimatingAEComposition pAEComp_Background_ReelFrameOverlay_AECompData;
		public AnimatingAEComposition pAEComp_CelebrationAnimations_CongratsTallyEnter_AECompData;
		public AnimatingAEComposition pAEComp_CelebrationAnimations_Retrigger_AECompData;
		public AnimatingAEComposition pAEComp_FeatureAnimations_MrWorldHalf_AECompData;
		public AnimatingAEComposition pAEComp_FeatureAnimations_MrWorldThird_AECompData;
		public AnimatingAEComposition pAEComp_FeatureAnimations_MrWorldIn_AECompData;
		public AnimatingAEComposition pAEComp_FeatureAnimations_MrWorldOut_AECompData;
		public AnimatingAEComposition pAEComp_FeatureAnimations_MrWorldWildWalk_AECompData;
		public AnimatingAEComposition pAEComp_FeatureAnimations_ExplodingWildsHit_AECompData;
		public AnimatingAEComposition pAEComp_FeatureAnimations_ExplodingWildsMiss_AECompData;
		public AnimatingAEComposition pAEComp_GIGLayout_ReelFrameFill_AECompData;
		public AnimatingAEComposition pAEComp_GigAnims_GigSymbolTrans_AECompData;
		public AnimatingAEComposition pAEComp_SymbolAnimations_SymbolBGGlow_AECompData;
		public AnimatingAEComposition pAEComp_SymbolAnimations_BonusSymbolLand_AECompData;
		public AnimatingAEComposition pAEComp_SymbolAnimations_BonusSymbolFreeGamesLand_AECompData;
		public AnimatingAEComposition pAEComp_Transition_Transition_AECompData;
		public AnimatingAEComposition pAEComp_GIGAnims_FourGigMultiplierReveal_AECompData;
		public AnimatingAEComposition pAEComp_GIGAnims_FourGigsIntro_AECompData;
		public AnimatingAEComposition pAEComp_GIGAnims_GigLocked_AECompData;
		public AnimatingAEComposition pAEComp_GIGAnims_MaxMultiplierReachedInfotext_AECompData;
		public AnimatingAEComposition pAEComp_GIGAnims_NineGigsIntro_AECompData;
		public AnimatingAEComposition pAEComp_GIGAnims_PinkBunnyDrop_AECompData;
		public AnimatingAEComposition pAEComp_GIGAnims_PinkBunnyEnter_AECompData;
		public AnimatingAEComposition pAEComp_GIGAnims_SixGigsIntro_AECompData;
		public AnimatingAEComposition pAEComp_GIGAnims_SixNineGigMultiplierReveal_AECompData;
		public AnimatingAEComposition pAEComp_GIGAnims_SuperGigIntro_AECompData;
		public AnimatingAEComposition pAEComp_GIGAnims_SuperGigMultiplierReveal_AECompData;
		public AnimatingAEComposition pAEComp_GIGLayout_MovingHelpPage_AECompData;
		public AnimatingAEComposition pAEComp_GigLayout_PaylineFourGigOn_AECompData;
		public AnimatingAEComposition pAEComp_GigLayout_PaylineSixNineGigOn_AECompData;
		public AnimatingAEComposition pAEComp_SymbolAnimations_GIGSymbolLand_AECompData;
		public AnimatingAEComposition pAEComp_CelebrationAnimations_BigWinEnter_AECompData;
		public AnimatingAEComposition pAEComp_CelebrationAnimations_BigWinExit_AECompData;
		public AnimatingAEComposition pAEComp_SymbolAnimations_BonusSymbolFreeGamesWild_AECompData;
		public AnimatingAEComposition pAEComp_SymbolAnimations_BonusSymbolFreeGames_AECompData;
		public AnimatingAEComposition pAEComp_SymbolAnimations_Paybox_AECompData;
		public AnimatingAEComposition pAEComp_GIGLayout_SuperGigSetReelBack_AECompData;
		/// <summary>
		/// The one composition given extra settings at load time: InitializeAssets turns on its
		/// loop flag and sets its end frame to 29 right after fetching it.
		/// </summary>
		public AnimatingAEComposition pAEComp_GIGAnims_SuperGigMultiplierReelReveal_AECompData;
		public AnimatingAEComposition pAEComp_GIGLayout_PaylineMiniReelSymbol_AECompData;
		public AnimatingAEComposition pAEComp_GIGLayout_FourGigWin_AECompData;
		public AnimatingAEComposition pAEComp_GIGLayout_SixNineGigWin_AECompData;
		public AnimatingAEComposition pAEComp_GIGLayout_SmallGigWin_AECompData;
		public AnimatingAEComposition pAEComp_GIGLayout_SuperGIGSmallReelSymbol_AECompData;
		public AnimatingAEComposition pAEComp_Background_XXBkg_AECompData;
		public AnimatingAEComposition pAEComp_GIGLayout_PaylineSuperGIGOn_AECompData;
		/// <summary>
		/// Looked up under a key spelled "Hightlight", not "Highlight"; the field name and the key
		/// string differ, and only the key must match the registration.
		/// </summary>
		public AnimatingAEComposition pAEComp_GigLayout_MovingHelpPageHighlightLarge_AECompData;
		public AnimatingAEComposition pAEComp_GigLayout_MovingHelpPageHighlightSmall_AECompData;
		/// <summary>
		/// Has 17 slots, the same length as each symbol name list in InitializeAssets, so a symbol
		/// index can address both arrays. Only indices 0 to 3 and 11 to 16 are filled; indices 4 to
		/// 10 stay null.
		/// </summary>
		public AnimatingAEComposition[] pAEComps_Symbols;
		/// <summary>
		/// Eleven help pages; index i holds "HelpPages_Help" + (i + 1), so index 0 is Help1 and
		/// index 10 is Help11.
		/// </summary>
		public AnimatingAEComposition[] pAEComps_HelpPages;

		/// <summary>
		/// Each particle field is fetched by GetNewParticleSystem with the name registered as a
		/// WrappedAssetData of type NewPhantomParticleSystem.
		/// </summary>
		public NewPhantomParticleSystem pParticle_CongratsSparks;
		public NewPhantomParticleSystem pParticle_GigIntroConfetti;
		public NewPhantomParticleSystem pParticle_IceBlock;
		public NewPhantomParticleSystem pParticle_ReelAnticipation;
		public NewPhantomParticleSystem pParticle_SuperGigMultiplierReelThree;
		public NewPhantomParticleSystem pParticle_SuperGigMultiplierReelTwo;
		public NewPhantomParticleSystem pParticle_SuperGigReelLocked;
		public NewPhantomParticleSystem pParticle_WildBorderEffect;
		/// <summary>
		/// The only particle system on which InitializeAssets calls ActivateFullOffset(true).
		/// </summary>
		public NewPhantomParticleSystem pParticle_RandomWildEndless;
		public NewPhantomParticleSystem pParticle_RandomWildLand;
		public NewPhantomParticleSystem pParticle_PitbullElviviaRetrigger;
		public NewPhantomParticleSystem pParticle_BigWinEffect;
		/// <summary>
		/// Three systems in reel order: index 0 is "SuperGigMultiplierReelOne", 1 is "...ReelTwo",
		/// 2 is "...ReelThree". The order comes from the names used in InitializeAssets, not from
		/// the order in which they were registered.
		/// </summary>
		public NewPhantomParticleSystem[] pParticles_SuperGigMultiplier;

		/// <summary>
		/// All three fonts are read from the "Fonts1" source name, with a different second name for
		/// each.
		/// </summary>
		public PhantomFont pFont_PBBaseFont;
		public PhantomFont pFont_FourGigWinFont;
		public PhantomFont pFont_SixNineGigWinFont;

		/// <summary>
		/// Built by GetCoordLoader from the "ElviviaLayout" text asset that InitAssetConfigs
		/// registers.
		/// </summary>
		public CoordLoader pCoords;
		/// <summary>
		/// Built by GetMathLoader from the "ElviviaDontStopTheParty90" text asset, with the flags
		/// true and false.
		/// </summary>
		public MathLoader pMaths;
		/// <summary>
		/// Parsed from the text of the "ElviviaDontStopTheParty_PaylineConfiguration" text asset.
		/// </summary>
		public PaylineConfigData pPaylines;
		/// <summary>
		/// 17 entries, one per name in the base symbol list. Each entry shows frame i of one shared
		/// tile map, except indices 9 and 10, which are rebuilt from a separate two-frame tile map.
		/// </summary>
		public AnimatingTileMap[] pAnims_SymbolsBase;
		/// <summary>
		/// 17 entries over the free-game symbol list, each showing frame i of one shared tile map.
		/// </summary>
		public AnimatingTileMap[] pAnims_SymbolsFree;
		/// <summary>
		/// Seven entries in list order: wild, bar three, bar two, bar one, orange bunny, blue
		/// bunny, blank.
		/// </summary>
		public AnimatingTileMap[] pAnims_FourGigSymbols;
		/// <summary>
		/// Same seven-entry order as pAnims_FourGigSymbols, built from the SixNineGig texture
		/// names.
		/// </summary>
		public AnimatingTileMap[] pAnims_SixNineGigSymbols;
		/// <summary>
		/// Six entries; "SuperGigOneX" sits at both index 0 and index 3, and index 2 uses
		/// "BlueCircle".
		/// </summary>
		public AnimatingTileMap[] pAnims_SuperGigSymbols;
		/// <summary>
		/// Seven entries in the same order as the four-gig list (wild, three bar types, two
		/// bunnies, blank), built from the small SuperGIG textures.
		/// </summary>
		public AnimatingTileMap[] pAnims_SuperGigMiniSymbols;

		/// <summary>
		/// A multi-frame animation built from the 77 "GirlWalkLeft_" textures, unlike the symbol
		/// arrays, where each entry shows one frame.
		/// </summary>
		public AnimatingTileMap pAnim_GirlWalkLeft;

		/// <summary>
		/// Key 0 is the four-gig multiplier tile map, 1 the six/nine-gig map, 2 the same object as
		/// key 1, and 3 the super gig map. Keys 0 to 3 follow the same tier scheme as
		/// pDict_ReelFrameTextures.
		/// </summary>
		public Dictionary<int, PhantomTileMap> pDict_MultiplierTileMaps;
		/// <summary>
		/// Keyed by multiplier value: 2, 3 and 4 map to "Twox", "Threex" and "Fourx". No other key
		/// is added, so reading key 0, 1 or 5 through the indexer throws KeyNotFoundException.
		/// </summary>
		public Dictionary<int, PhantomTexture> pDict_MultiplierTextures;
		/// <summary>
		/// Key 0 is the four-gig reel back, 1 the six/nine-gig reel back, 2 the same texture object
		/// as key 1, and 3 the super gig small reel back.
		/// </summary>
		public Dictionary<int, PhantomTexture> pDict_ReelFrameTextures;

		public ElviviaDontStopThePartyAssetMap(Atlas atlas) :
			base(atlas)
		{
			// The dictionaries are created here because InitializeAssets only calls Add on them
			// and never creates them, so they must exist before it runs.
			pDict_MultiplierTextures = new Dictionary<int, PhantomTexture>();
			pDict_GigIntroSamples    = new Dictionary<int, PhantomSample>();
			pDict_ReelFrameTextures  = new Dictionary<int, PhantomTexture>();
			pDict_MultiplierTileMaps = new Dictionary<int, PhantomTileMap>();
		}

		/// <summary>
		/// Setup the Configs for the AssetMap.
		/// This means defining what files will be loaded.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			// run the base class initialization
			base.InitAssetConfigs();

			// the specific game asset bundle
			AssetConfig pGameConfig = new AssetConfig("ElviviaDontStopTheParty.unity3d");

			// add the json files to the game config
			pGameConfig.AddJsonFilesToAssetConfig("Alpha", 3);
			// The three grouped JSON calls take a group name and a count (Alpha 3, NonAlpha 4,
			// Fonts 1). No texture or tile-map frame name that InitializeAssets looks up is
			// registered one by one below.
			pGameConfig.AddJsonFilesToAssetConfig("NonAlpha", 4);
			pGameConfig.AddJsonFilesToAssetConfig("Fonts", 1);

			// add the additional json files that need to be loaded
			pGameConfig.AddFileToLoad(new AssetData("ElviviaDontStopTheParty_PaylineConfiguration", AssetType.Text));
			// Audio entries take two names: a key with the "SND_" prefix and a second name without
			// it. InitializeAssets always looks samples up by the "SND_" key.
			pGameConfig.AddFileToLoad(new AssetData("SND_FSMusicLoop", "FSMusicLoop", AssetType.Audio));

			// The 4GIG, 6GIG and 9GIG intros become keys 0, 1 and 2 of pDict_GigIntroSamples; the
			// SuperGIG intro registered further down becomes key 3.
			pGameConfig.AddFileToLoad(new AssetData("SND_4GIGIntro", "4GIGIntro", AssetType.Audio));
			pGameConfig.AddFileToLoad(new AssetData("SND_6GIGIntro", "6GIGIntro", AssetType.Audio));
			pGameConfig.AddFileToLoad(new AssetData("SND_9GIGIntro", "9GIGIntro", AssetType.Audio));
			pGameConfig.AddFileToLoad(new AssetData("SND_BIGWIN_introWcrowd", "BIGWIN_introWcrowd", AssetType.Audio));
			pGameConfig.AddFileToLoad(new AssetData("SND_BIGWIN_outro", "BIGWIN_outro", AssetType.Audio));
			// BP1 to BP9 fill pSamples_WildBunnyAppearSounds at indices 0 to 8.
			pGameConfig.AddFileToLoad(new AssetData("SND_BP1", "BP1", AssetType.Audio));
			pGameConfig.AddFileToLoad(new AssetData("SND_BP2", "BP2", AssetType.Audio));
			pGameConfig.AddFileToLoad(new AssetData("SND_BP3", "BP3", AssetType.Audio));
			pGameConfig.AddFileToLoad(new AssetData("SND_BP4", "BP4", AssetType.Audio));
			pGameConfig.AddFileToLoad(new AssetData("SND_BP5", "BP5", AssetType.Audio));
			pGameConfig.AddFileToLoad(new AssetData("SND_BP6", "BP6", AssetType.Audio));
			pGameConfig.AddFileToLoad(new AssetData("SND_BP7", "BP7", AssetType.Audio));
			pGameConfig.AddFileToLoad(new AssetData("SND_BP8", "BP8", AssetType.Audio));
			pGameConfig.AddFileToLoad(new AssetData("SND_BP9", "BP9", AssetType.Audio));
			pGameConfig.AddFileToLoad(new AssetData("SND_BPFall", "BPFall", AssetType.Audio));
			pGameConfig.AddFileToLoad(new AssetData("SND_BPfall_stop", "BPfall_stop", AssetType.Audio));
			pGameConfig.AddFileToLoad(new AssetData("SND_crowd_sound", "crowd_sound", AssetType.Audio));
			pGameConfig.AddFileToLoad(new AssetData("SND_DontStopTheParty", "DontStopTheParty", AssetType.Audio));
			pGameConfig.AddFileToLoad(new AssetData("SND_FGrollup", "FGrollup", AssetType.Audio));
			pGameConfig.AddFileToLoad(new AssetData("SND_fregames_trans1", "fregames_trans1", AssetType.Audio));
			pGameConfig.AddFileToLoad(new AssetData("SND_fregames_trans2", "fregames_trans2", AssetType.Audio));
			pGameConfig.AddFileToLoad(new AssetData("SND_gig_multiplier_change", "gig_multiplier_change", AssetType.Audio));
			pGameConfig.AddFileToLoad(new AssetData("SND_gig_multiplier_bell", "gig_multiplier_bell", AssetType.Audio));
			pGameConfig.AddFileToLoad(new AssetData("SND_Gig_rollup_loop", "Gig_rollup_loop", AssetType.Audio));
			pGameConfig.AddFileToLoad(new AssetData("SND_jackpot", "jackpot", AssetType.Audio));
			pGameConfig.AddFileToLoad(new AssetData("SND_Elvivia_Symbol_Drop", "Elvivia_Symbol_Drop", AssetType.Audio));
			pGameConfig.AddFileToLoad(new AssetData("SND_reelwild", "reelwild", AssetType.Audio));
			pGameConfig.AddFileToLoad(new AssetData("SND_reelwild_ice_explodes", "reelwild_ ice_explodes", AssetType.Audio));
			pGameConfig.AddFileToLoad(new AssetData("SND_reelwild_right_miss", "reelwild_ right_miss", AssetType.Audio));
			pGameConfig.AddFileToLoad(new AssetData("SND_respin_countup_bell", "respin_countup_bell", AssetType.Audio));
			pGameConfig.AddFileToLoad(new AssetData("SND_retrigger", "retrigger", AssetType.Audio));
			// These five keys are not fetched one by one but built in a loop as "SND_rstop" + (i +
			// 1). Renaming any of them breaks that loop unless the pattern is kept.
			pGameConfig.AddFileToLoad(new AssetData("SND_rstop1", "rstop1", AssetType.Audio));
			pGameConfig.AddFileToLoad(new AssetData("SND_rstop2", "rstop2", AssetType.Audio));
			pGameConfig.AddFileToLoad(new AssetData("SND_rstop3", "rstop3", AssetType.Audio));
			pGameConfig.AddFileToLoad(new AssetData("SND_rstop4", "rstop4", AssetType.Audio));
			pGameConfig.AddFileToLoad(new AssetData("SND_rstop5", "rstop5", AssetType.Audio));
			pGameConfig.AddFileToLoad(new AssetData("SND_snap_Fg", "snap_Fg", AssetType.Audio));
			pGameConfig.AddFileToLoad(new AssetData("SND_snap_Gig", "snap_Gig", AssetType.Audio));
			// Added to pDict_GigIntroSamples under key 3 in InitializeAssets.
			pGameConfig.AddFileToLoad(new AssetData("SND_SuperGIGintro", "SuperGIGintro", AssetType.Audio));
			pGameConfig.AddFileToLoad(new AssetData("SND_thump1", "thump1", AssetType.Audio));
			pGameConfig.AddFileToLoad(new AssetData("SND_thump3", "thump3", AssetType.Audio));
			pGameConfig.AddFileToLoad(new AssetData("SND_thump5", "thump5", AssetType.Audio));
			// "SND_thump_2", "SND_Thump_3" and "SND_thump_4" differ from the earlier thump keys by
			// underscore and case. They are separate entries and fill pSamples_GigLanding indices
			// 0 to 2.
			pGameConfig.AddFileToLoad(new AssetData("SND_thump_2", "thump_2", AssetType.Audio));
			pGameConfig.AddFileToLoad(new AssetData("SND_Thump_3", "Thump_3", AssetType.Audio));
			pGameConfig.AddFileToLoad(new AssetData("SND_thump_4", "thump_4", AssetType.Audio));
			pGameConfig.AddFileToLoad(new AssetData("SND_wind_up_r3", "wind_up_r3", AssetType.Audio));
			pGameConfig.AddFileToLoad(new AssetData("SND_BGSRollup", "BGSRollup", AssetType.Audio));
			pGameConfig.AddFileToLoad(new AssetData("SND_BGSRollupSnap", "BGSRollupSnap", AssetType.Audio));
			pGameConfig.AddFileToLoad(new AssetData("SND_BGSMusicLoop", "BGSMusicLoop", AssetType.Audio));
			pGameConfig.AddFileToLoad(new AssetData("SND_PBSlotIntro", "PBSlotIntro", AssetType.Audio));
			pGameConfig.AddFileToLoad(new AssetData("SND_glass_breaks_land_tic", "glass_breaks_land_tic", AssetType.Audio));
			pGameConfig.AddFileToLoad(new AssetData("SND_Button_Boit", "Button_Boit", AssetType.Audio));
			pGameConfig.AddFileToLoad(new AssetData("SND_spinstop", "spinstop", AssetType.Audio));

			// Each composition is registered with its type and the view size; viewWidth and
			// viewHeight are not declared in this class. The first string is also the key that
			// GetAeComposition uses later.
			pGameConfig.AddFileToLoad(new WrappedAssetData("Background_ReelFrameOverlay_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("CelebrationAnimations_CongratsTallyEnter_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("CelebrationAnimations_Retrigger_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("FeatureAnimations_ExplodingWildsMiss_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("FeatureAnimations_ExplodingWildsHit_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("FeatureAnimations_MrWorldHalf_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("FeatureAnimations_MrWorldThird_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("FeatureAnimations_MrWorldIn_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("FeatureAnimations_MrWorldOut_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("FeatureAnimations_MrWorldWildWalk_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("GIGLayout_ReelFrameFill_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			// Help1 to Help11 become pAEComps_HelpPages indices 0 to 10 in InitializeAssets.
			pGameConfig.AddFileToLoad(new WrappedAssetData("HelpPages_Help1_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("HelpPages_Help2_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("HelpPages_Help3_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("HelpPages_Help4_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("HelpPages_Help5_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("HelpPages_Help6_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("HelpPages_Help7_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("HelpPages_Help8_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("HelpPages_Help9_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("HelpPages_Help10_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("HelpPages_Help11_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_SymbolBGGlow_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			// The symbol compositions go into fixed slots of pAEComps_Symbols: WildSymbolBlock 0,
			// ASymbol 1, BSymbol 2, CSymbol 3, then BonusSymbol, GIGSymbol, ProgressiveSymbol and
			// their Wild variants at 11 to 16.
			pGameConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_ASymbol_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_BonusSymbolLand_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_BonusSymbolFreeGamesLand_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_BonusSymbol_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_BonusSymbolWild_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_BSymbol_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_CSymbol_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_GIGSymbol_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_GIGSymbolWild_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_ProgressiveSymbol_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_ProgressiveSymbolWild_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_WildSymbolBlock_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("Transition_Transition_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("GIGAnims_FourGigMultiplierReveal_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("GIGAnims_FourGigsIntro_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("GIGAnims_GigLocked_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("GIGAnims_MaxMultiplierReachedInfotext_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("GIGAnims_NineGigsIntro_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("GIGAnims_PinkBunnyEnter_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("GIGAnims_PinkBunnyDrop_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("GIGAnims_SixGigsIntro_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("GIGAnims_SixNineGigMultiplierReveal_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("GIGAnims_SuperGigIntro_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("GIGAnims_SuperGigMultiplierReveal_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("GIGLayout_MovingHelpPage_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("GigLayout_PaylineFourGigOn_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("GigLayout_PaylineSixNineGigOn_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_GIGSymbolLand_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("CelebrationAnimations_BigWinEnter_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("CelebrationAnimations_BigWinExit_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_BonusSymbolFreeGamesWild_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_BonusSymbolFreeGames_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_Paybox_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("GIGLayout_SuperGigSetReelBack_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("GIGAnims_SuperGigMultiplierReelReveal_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("GIGLayout_SuperGIGSmallReelSymbol_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("Background_XXBkg_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("GIGLayout_PaylineSuperGIGOn_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("GIGLayout_PaylineMiniReelSymbol_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("GIGLayout_FourGigWin_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("GIGLayout_SixNineGigWin_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("GIGLayout_SmallGigWin_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			// This key and the next keep the "Hightlight" spelling, and InitializeAssets looks
			// them up with exactly that spelling, so both sides must change together.
			pGameConfig.AddFileToLoad(new WrappedAssetData("GIGLayout_MovingHelpPageHightlightLarge_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("GIGLayout_MovingHelpPageHightlightSmall_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pGameConfig.AddFileToLoad(new WrappedAssetData("GIGAnims_GigSymbolTrans_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			// Particle systems are registered with only their type, with no view size. The names
			// are fetched unchanged by GetNewParticleSystem.
			pGameConfig.AddFileToLoad(new WrappedAssetData("CongratsSparks", typeof(NewPhantomParticleSystem)));
			pGameConfig.AddFileToLoad(new WrappedAssetData("GigIntroConfetti", typeof(NewPhantomParticleSystem)));
			pGameConfig.AddFileToLoad(new WrappedAssetData("IceBlock", typeof(NewPhantomParticleSystem)));
			pGameConfig.AddFileToLoad(new WrappedAssetData("ReelAnticipation", typeof(NewPhantomParticleSystem)));
			// The three SuperGigMultiplier reels are registered in the order One, Three, Two, but
			// pParticles_SuperGigMultiplier is filled by name in the order One, Two, Three.
			pGameConfig.AddFileToLoad(new WrappedAssetData("SuperGigMultiplierReelOne", typeof(NewPhantomParticleSystem)));
			pGameConfig.AddFileToLoad(new WrappedAssetData("SuperGigMultiplierReelThree", typeof(NewPhantomParticleSystem)));
			pGameConfig.AddFileToLoad(new WrappedAssetData("SuperGigMultiplierReelTwo", typeof(NewPhantomParticleSystem)));
			pGameConfig.AddFileToLoad(new WrappedAssetData("SuperGigReelLocked", typeof(NewPhantomParticleSystem)));
			pGameConfig.AddFileToLoad(new WrappedAssetData("WildBorderEffect", typeof(NewPhantomParticleSystem)));
			pGameConfig.AddFileToLoad(new WrappedAssetData("WildParticleLand", typeof(NewPhantomParticleSystem)));
			pGameConfig.AddFileToLoad(new WrappedAssetData("RandomWildLand", typeof(NewPhantomParticleSystem)));
			pGameConfig.AddFileToLoad(new WrappedAssetData("RandomWildEndless", typeof(NewPhantomParticleSystem)));
			pGameConfig.AddFileToLoad(new WrappedAssetData("PitbullElviviaRetrigger", typeof(NewPhantomParticleSystem)));
			pGameConfig.AddFileToLoad(new WrappedAssetData("BigWinEffect", typeof(NewPhantomParticleSystem)));
			// Both text assets are read in InitializeAssets: "ElviviaLayout" by GetCoordLoader and
			// "ElviviaDontStopTheParty90" by GetMathLoader.
			pGameConfig.AddFileToLoad(new AssetData("ElviviaLayout", AssetType.Text));
			pGameConfig.AddFileToLoad(new AssetData("ElviviaDontStopTheParty90", AssetType.Text));

			// The game config is added after base.InitAssetConfigs has run, so it comes after any
			// configs the base method added.
			assetConfigs.Add(pGameConfig);
		}

		/// <summary>
		/// Runs the base initialization first, then resolves every game asset by key into the
		/// fields. The dictionaries are filled with Add, so a second run on the same instance would
		/// throw ArgumentException on the first duplicate key.
		/// </summary>
		protected override void InitializeAssets()
		{
			// Run the base class initialization
			base.InitializeAssets();

			// The key strings in these three lookups are the text assets registered near the end
			// and start of InitAssetConfigs.
			pCoords = GetCoordLoader("ElviviaLayout");
			pMaths = GetMathLoader("ElviviaDontStopTheParty90", true, false);
			pPaylines = new PaylineConfigData(GetTextAsset("ElviviaDontStopTheParty_PaylineConfiguration").text);

			// Two parallel lists of 17 texture names: [0] for the base game and [1] for free
			// games. Each list becomes one tile map, and entry i of the matching animation array
			// uses frame i. Some names repeat at more than one index ("WildSymbolBlock" 0 and 14,
			// "Reels" 12 and 15, "ProgressiveSymbol" 13 and 16), and the free list uses
			// "BlueCircle" for every index from 11 to 16.
			string[][] arrStrElviviaBaseSymbolTexNames = {
				new string[]{ "WildSymbolBlock", "ASymbol", "BSymbol", "CSymbol",
					"DSymbol", "ESymbol", "FSymbol", "GSymbol", "HSymbol", "ISymbol", "JSymbol", "BlueCircle",
					"Reels", "ProgressiveSymbol", "WildSymbolBlock", "Reels", "ProgressiveSymbol" },
				new string[]{ "WildFGSymbolBlock", "AFSSymbol", "BFSSymbol", "CFSSymbol",
					"DFSSymbol", "EFSSymbol", "FFSSymbol", "GFSSymbol", "HFSSymbol", "IFSSymbol", "JFSSymbol", "BlueCircle",
					"BlueCircle", "BlueCircle", "BlueCircle", "BlueCircle", "BlueCircle"
				}
			};

			// Frame 0 is ISymbol and frame 1 is JSymbol. This tile map replaces base indices 9 and
			// 10, which hold the same two names in the base list.
			string[] strElviviaSpecialSymbolNames = { "ISymbol", "JSymbol" };

			//animtilemaps for girl symbol
			string[] girlTexNames = AssetMapHelper.CreateStringArrayForAsset("GirlWalkLeft_", 77);
			PhantomTileMap girlWalkFilm = GetPhantomTileMap(girlTexNames);
			// Unlike the symbol entries, which pass one frame index three times, this passes 0, 0
			// and girlTexNames.Length - 1. Deriving the last value from the array length keeps it
			// in step if the frame count changes.
			this.pAnim_GirlWalkLeft = new AnimatingTileMap(girlWalkFilm, girlWalkFilm, 0, 0, girlTexNames.Length - 1, 16, false, 0, 0, 0);

			PhantomTileMap pSpecialCompLandingTileMap = GetPhantomTileMap(strElviviaSpecialSymbolNames);
			PhantomTileMap pBaseSymbolTilemap = GetPhantomTileMap(arrStrElviviaBaseSymbolTexNames[0]);
			PhantomTileMap pFGSymbolTileMap = GetPhantomTileMap(arrStrElviviaBaseSymbolTexNames[1]);

			// Each array is sized from its own name list, but the loop below is bounded by list
			// [1] alone. This only works because both lists have 17 names: a longer base list
			// would leave trailing nulls, and a shorter one would throw IndexOutOfRangeException.
			pAnims_SymbolsBase = new AnimatingTileMap[arrStrElviviaBaseSymbolTexNames[0].Length];
			pAnims_SymbolsFree = new AnimatingTileMap[arrStrElviviaBaseSymbolTexNames[1].Length];
			for (int iAnim = 0; iAnim < arrStrElviviaBaseSymbolTexNames[1].Length; ++iAnim)
			{
				// Frame iAnim of the shared base tile map, passed as all three frame arguments, so
				// each entry shows one symbol texture.
				pAnims_SymbolsBase[iAnim] = new AnimatingTileMap(
					pBaseSymbolTilemap, pBaseSymbolTilemap, iAnim, iAnim, iAnim, 16, false, 0, 0, 0);
				// Same pattern over the free-game tile map. Index 11 onwards all point at
				// "BlueCircle" frames in that map.
				pAnims_SymbolsFree[iAnim] = new AnimatingTileMap(
					pFGSymbolTileMap, pFGSymbolTileMap, iAnim, iAnim, iAnim, 16, false, 0, 0, 0);
			}

			// tack on the special symbols for base
			// ISymbol:9, JSymbol:10 -
			// no need to load them twice, just give the same reference
			pAnims_SymbolsBase[9] = new AnimatingTileMap(
				pSpecialCompLandingTileMap, pSpecialCompLandingTileMap, 0, 0, 0, 16, false, 0, 0, 0);
			// Frame 1 of the special tile map (JSymbol) replaces the entry the loop built at index
			// 10; the line above did the same for index 9 with frame 0 (ISymbol).
			pAnims_SymbolsBase[10] = new AnimatingTileMap(
				pSpecialCompLandingTileMap, pSpecialCompLandingTileMap, 1, 1, 1, 16, false, 0, 0, 0);

			// The position in this list is the symbol index within the four-gig arrays; the
			// six/nine-gig and super gig mini lists keep the same order.
			string [] arrStr4GIGSymbolTexNames = {
			"FourGigWildSymbol","FourGigBarThreeSymbol","FourGigBarTwoSymbol",
			"FourGigBarOneSymbol","FourGigOrangeBunnySymbol","FourGigBlueBunnySymbol",
			"FourGigBlankSymbol"
		};

			// Same seven-slot order as the four-gig list, with the SixNineGig textures.
			string [] arrStr6_9GIGSymbolTexNames = {
			"SixNineGigWildSymbol","SixNineGigBarThreeSymbol","SixNineGigBarTwoSymbol",
			"SixNineGigBarOneSymbol","SixNineGigOrangeBunnySymbol","SixNineGigBlueBunnySymbol",
			"SixNineGigBlankSymbol"
			};

			// Six names; "SuperGigOneX" appears at indices 0 and 3, and index 2 uses "BlueCircle".
			string [] arrStrSuperGigSymbolTexNames = {
			"SuperGigOneX","SuperGigBlankSymbol","BlueCircle",
			"SuperGigOneX","SuperGigTwoX","SuperGigThreeX"
		};

			// Seven names in the same order as the four-gig list, using the small SuperGIG
			// textures.
			string [] arrStrSuperGigMiniSymbolTexNames = {
			"SuperGIGSmallWildSymbol","SuperGIGSmallBarThreeSymbol","SuperGIGSmallBarTwoSymbol",
			"SuperGIGSmallBarOneSymbol","SuperGIGSmallOrangeBunnySymbol",
			"SuperGIGSmallBlueBunnySymbol","SuperGigSmallBlankSymbol"
		};

			// One tile map per gig list; each animation entry below points into the tile map built
			// from its own list.
			PhantomTileMap p4GIGPhantomTileMap = GetPhantomTileMap(arrStr4GIGSymbolTexNames);
			PhantomTileMap p6_9GIGPhantomTileMap = GetPhantomTileMap(arrStr6_9GIGSymbolTexNames);
			PhantomTileMap pSuperGigPhantomTileMap = GetPhantomTileMap(arrStrSuperGigSymbolTexNames);
			PhantomTileMap pSuperGigSmallPhantomTileMap = GetPhantomTileMap(arrStrSuperGigMiniSymbolTexNames);

			// Each array is sized from its own name list, and each loop below is bounded by that
			// same list, so entry count and frame count always match.
			pAnims_FourGigSymbols = new AnimatingTileMap[arrStr4GIGSymbolTexNames.Length];
			pAnims_SixNineGigSymbols = new AnimatingTileMap[arrStr6_9GIGSymbolTexNames.Length];
			pAnims_SuperGigSymbols = new AnimatingTileMap[arrStrSuperGigSymbolTexNames.Length];
			pAnims_SuperGigMiniSymbols = new AnimatingTileMap[arrStrSuperGigMiniSymbolTexNames.Length];

			// Entry iAnim shows frame iAnim of the four-gig tile map. For example, iAnim 6 shows
			// "FourGigBlankSymbol".
			for (int iAnim = 0; iAnim < arrStr4GIGSymbolTexNames.Length; ++iAnim)
			{
				pAnims_FourGigSymbols[iAnim] =
						new AnimatingTileMap(p4GIGPhantomTileMap, p4GIGPhantomTileMap, iAnim, iAnim, iAnim, 16, false, 0, 0, 0);
			}

			// Same one-frame-per-entry pattern over the six/nine-gig tile map.
			for (int iAnim = 0; iAnim < arrStr6_9GIGSymbolTexNames.Length; ++iAnim)
			{
				pAnims_SixNineGigSymbols[iAnim] =
						new AnimatingTileMap(p6_9GIGPhantomTileMap, p6_9GIGPhantomTileMap, iAnim, iAnim, iAnim, 16, false, 0, 0, 0);
			}

			// Entries 0 and 3 both show a "SuperGigOneX" frame, because that name appears twice in
			// the list.
			for (int iAnim = 0; iAnim < arrStrSuperGigSymbolTexNames.Length; ++iAnim)
			{
				pAnims_SuperGigSymbols[iAnim] =
						new AnimatingTileMap(pSuperGigPhantomTileMap, pSuperGigPhantomTileMap, iAnim, iAnim, iAnim, 16, false, 0, 0, 0);
			}

			// Same one-frame-per-entry pattern over the small super gig tile map.
			for (int iAnim = 0; iAnim < arrStrSuperGigMiniSymbolTexNames.Length; ++iAnim)
			{
				pAnims_SuperGigMiniSymbols[iAnim] =
						new AnimatingTileMap(pSuperGigSmallPhantomTileMap, pSuperGigSmallPhantomTileMap, iAnim, iAnim, iAnim, 16, false, 0, 0, 0);
			}

			// Gig intro keys 0, 1 and 2 are added here, between other loads; key 3 is added later,
			// after the snap samples. Keys are tier numbers, not player counts.
			this.pDict_GigIntroSamples.Add(0,  this.GetPhantomSample("SND_4GIGIntro", true));
			this.pSample_FSMusicLoop = this.GetPhantomSample("SND_FSMusicLoop", true);
			this.pDict_GigIntroSamples.Add(1,  this.GetPhantomSample("SND_6GIGIntro", true));
			this.pDict_GigIntroSamples.Add(2,  this.GetPhantomSample("SND_9GIGIntro", true));
			this.pSample_BIGWIN_introWcrowd = this.GetPhantomSample("SND_BIGWIN_introWcrowd", true);
			this.pSample_BIGWIN_outro = this.GetPhantomSample("SND_BIGWIN_outro", true);
			this.pSample_Glass_breaks_land_tic = this.GetPhantomSample("SND_glass_breaks_land_tic", true);
			this.pSample_Button_Boit = this.GetPhantomSample("SND_Button_Boit", true);
			// The navigation array's middle slot and pSample_Button_Boit share one sample object.
			this.pSamples_PaychartNavigation[1] = this.pSample_Button_Boit;

			// Nine slots; index i is loaded from "SND_BP" + (i + 1) on the lines below.
			this.pSamples_WildBunnyAppearSounds = new PhantomSample[9];
			this.pSamples_WildBunnyAppearSounds[0] = this.GetPhantomSample("SND_BP1", true);
			this.pSamples_WildBunnyAppearSounds[1] = this.GetPhantomSample("SND_BP2", true);
			this.pSamples_WildBunnyAppearSounds[2] = this.GetPhantomSample("SND_BP3", true);
			this.pSamples_WildBunnyAppearSounds[3] = this.GetPhantomSample("SND_BP4", true);
			this.pSamples_WildBunnyAppearSounds[4] = this.GetPhantomSample("SND_BP5", true);
			this.pSamples_WildBunnyAppearSounds[5] = this.GetPhantomSample("SND_BP6", true);
			this.pSamples_WildBunnyAppearSounds[6] = this.GetPhantomSample("SND_BP7", true);
			this.pSamples_WildBunnyAppearSounds[7] = this.GetPhantomSample("SND_BP8", true);
			this.pSamples_WildBunnyAppearSounds[8] = this.GetPhantomSample("SND_BP9", true);

			this.pSample_BPfall_stop = this.GetPhantomSample("SND_BPfall_stop", true);
			this.pSample_DontStopTheParty = this.GetPhantomSample("SND_DontStopTheParty", true);
			this.pSample_FGrollup = this.GetPhantomSample("SND_FGrollup", true);
			this.pSample_fregames_trans1 = this.GetPhantomSample("SND_fregames_trans1", true);
			this.pSample_fregames_trans2 = this.GetPhantomSample("SND_fregames_trans2", true);
			this.pSample_gig_multiplier_change = this.GetPhantomSample("SND_gig_multiplier_change", true);
			this.pSample_gig_multiplier_bell = this.GetPhantomSample("SND_gig_multiplier_bell", true);
			this.pSample_Gig_rollup_loop = this.GetPhantomSample("SND_Gig_rollup_loop", true);
			this.pSample_Elvivia_Symbol_Drop = this.GetPhantomSample("SND_Elvivia_Symbol_Drop", true);
			// Only slot 0 is fetched; slots 1 to 4 copy that reference, so all five slots hold one
			// sample object.
			this.pSamples_reelWild = new PhantomSample[5];
			this.pSamples_reelWild[0] = this.GetPhantomSample("SND_reelwild", true);
			this.pSamples_reelWild[1] = this.pSamples_reelWild[0];
			this.pSamples_reelWild[2] = this.pSamples_reelWild[0];
			this.pSamples_reelWild[3] = this.pSamples_reelWild[0];
			this.pSamples_reelWild[4] = this.pSamples_reelWild[0];

			this.pSample_reelwild_ice_explodes = this.GetPhantomSample("SND_reelwild_ice_explodes", true);

			// Same single-sample, five-reference layout as pSamples_reelWild.
			this.pSamples_reelWild_right_miss = new PhantomSample[5];
			this.pSamples_reelWild_right_miss[0] = this.GetPhantomSample("SND_reelwild_right_miss", true);
			this.pSamples_reelWild_right_miss[1] = this.pSamples_reelWild_right_miss[0];
			this.pSamples_reelWild_right_miss[2] = this.pSamples_reelWild_right_miss[0];
			this.pSamples_reelWild_right_miss[3] = this.pSamples_reelWild_right_miss[0];
			this.pSamples_reelWild_right_miss[4] = this.pSamples_reelWild_right_miss[0];

			this.pSample_respin_countup_bell = this.GetPhantomSample("SND_respin_countup_bell", true);
			this.pSample_retrigger = this.GetPhantomSample("SND_retrigger", true);
			// Five reel stop samples, fetched by a built key.
			this.pSample_rStops = new PhantomSample[5];
			for (int i = 0; i < 5; i++)
			{
				// For i = 0 the key is "SND_rstop1", and for i = 4 it is "SND_rstop5".
				this.pSample_rStops[i] = this.GetPhantomSample("SND_rstop" + (i + 1), true);
			}

			this.pSample_snap_Fg = this.GetPhantomSample("SND_snap_Fg", true);
			this.pSample_snap_Gig = this.GetPhantomSample("SND_snap_Gig", true);
			// Completes pDict_GigIntroSamples with key 3 for the SuperGIG intro.
			this.pDict_GigIntroSamples.Add(3, this.GetPhantomSample("SND_SuperGIGintro", true));
			this.pSample_thump1 = this.GetPhantomSample("SND_thump1", true);
			this.pSample_thump3 = this.GetPhantomSample("SND_thump3", true);
			this.pSample_thump5 = this.GetPhantomSample("SND_thump5", true);

			// Index 0 "SND_thump_2", 1 "SND_Thump_3", 2 "SND_thump_4".
			this.pSamples_GigLanding = new PhantomSample[3];
			this.pSamples_GigLanding[0] = this.GetPhantomSample("SND_thump_2", true);
			this.pSamples_GigLanding[1] = this.GetPhantomSample("SND_Thump_3", true);
			this.pSamples_GigLanding[2] = this.GetPhantomSample("SND_thump_4", true);

			this.pSample_wind_up_r3 = this.GetPhantomSample("SND_wind_up_r3", true);
			this.pSample_BGSRollup = this.GetPhantomSample("SND_BGSRollup", true);
			this.pSample_BGSRollupSnap = this.GetPhantomSample("SND_BGSRollupSnap", true);
			this.pSample_BGSMusicLoop = this.GetPhantomSample("SND_BGSMusicLoop", true);
			this.pSample_PBSlotIntro = this.GetPhantomSample("SND_PBSlotIntro", true);

			this.pSample_spinstop = this.GetPhantomSample("SND_spinstop", true);

			// The array length and loop bound are both 20; changing one without the other would
			// leave nulls or throw IndexOutOfRangeException.
			this.pTextures_ExplodingWild = new PhantomTexture[20];
			for (int iTexture = 0; iTexture < 20; ++iTexture)
			{
				int num = iTexture + 1;
				// Name is "FSStaticOne" + (iTexture + 1): iTexture 0 gives "FSStaticOne1", and
				// iTexture 19 gives "FSStaticOne20".
				string name = "FSStaticOne" + num;
				this.pTextures_ExplodingWild[iTexture] = this.GetPhantomTextureFromJSON(name);
			}
			this.pTextures_BaseImages = new PhantomTexture[3];
			this.pTextures_BaseImages[0] = this.GetPhantomTextureFromJSON("BaseImageOne");
			this.pTextures_BaseImages[1] = this.GetPhantomTextureFromJSON("BaseImageTwo");
			this.pTextures_BaseImages[2] = this.GetPhantomTextureFromJSON("BaseImageThree");
			// The four background colours here use the same index order as
			// pTextures_FGAmbBackgrounds below.
			this.pTextures_FGBackgrounds = new PhantomTexture[4];
			this.pTextures_FGBackgrounds[0] = this.GetPhantomTextureFromJSON("FGBkgBlueGreen");
			this.pTextures_FGBackgrounds[1] = this.GetPhantomTextureFromJSON("FGBkgOrange");
			this.pTextures_FGBackgrounds[2] = this.GetPhantomTextureFromJSON("FGBkgPinkPurple");
			this.pTextures_FGBackgrounds[3] = this.GetPhantomTextureFromJSON("FGBkgRed");
			this.pTextures_FGAmbBackgrounds = new PhantomTexture[4];
			this.pTextures_FGAmbBackgrounds[0] = this.GetPhantomTextureFromJSON("FGAmbBlueGreen");
			this.pTextures_FGAmbBackgrounds[1] = this.GetPhantomTextureFromJSON("FGAmbOrange");
			this.pTextures_FGAmbBackgrounds[2] = this.GetPhantomTextureFromJSON("FGAmbPink");
			this.pTextures_FGAmbBackgrounds[3] = this.GetPhantomTextureFromJSON("FGAmbRed");
			// Each GetAeComposition key below matches a WrappedAssetData string registered in
			// InitAssetConfigs, not necessarily the field name. For example, the field spelled
			// "GigAnims" is read with the key "GIGAnims_GigSymbolTrans_AECompData".
			this.pAEComp_Background_ReelFrameOverlay_AECompData = this.GetAeComposition("Background_ReelFrameOverlay_AECompData");
			this.pAEComp_CelebrationAnimations_CongratsTallyEnter_AECompData = this.GetAeComposition("CelebrationAnimations_CongratsTallyEnter_AECompData");
			this.pAEComp_CelebrationAnimations_Retrigger_AECompData = this.GetAeComposition("CelebrationAnimations_Retrigger_AECompData");
			this.pAEComp_FeatureAnimations_MrWorldHalf_AECompData = this.GetAeComposition("FeatureAnimations_MrWorldHalf_AECompData");
			this.pAEComp_FeatureAnimations_MrWorldThird_AECompData = this.GetAeComposition("FeatureAnimations_MrWorldThird_AECompData");
			this.pAEComp_FeatureAnimations_MrWorldIn_AECompData = this.GetAeComposition("FeatureAnimations_MrWorldIn_AECompData");
			this.pAEComp_FeatureAnimations_MrWorldOut_AECompData = this.GetAeComposition("FeatureAnimations_MrWorldOut_AECompData");
			this.pAEComp_FeatureAnimations_MrWorldWildWalk_AECompData = this.GetAeComposition("FeatureAnimations_MrWorldWildWalk_AECompData");
			this.pAEComp_FeatureAnimations_ExplodingWildsMiss_AECompData = this.GetAeComposition("FeatureAnimations_ExplodingWildsMiss_AECompData");
			this.pAEComp_FeatureAnimations_ExplodingWildsHit_AECompData = this.GetAeComposition("FeatureAnimations_ExplodingWildsHit_AECompData");
			this.pAEComp_GigAnims_GigSymbolTrans_AECompData = this.GetAeComposition("GIGAnims_GigSymbolTrans_AECompData");
			this.pAEComp_GIGLayout_ReelFrameFill_AECompData = this.GetAeComposition("GIGLayout_ReelFrameFill_AECompData");
			this.pAEComp_GIGAnims_FourGigMultiplierReveal_AECompData = this.GetAeComposition("GIGAnims_FourGigMultiplierReveal_AECompData");
			this.pAEComp_GIGAnims_FourGigsIntro_AECompData = this.GetAeComposition("GIGAnims_FourGigsIntro_AECompData");
			this.pAEComp_GIGAnims_GigLocked_AECompData = this.GetAeComposition("GIGAnims_GigLocked_AECompData");
			this.pAEComp_GIGAnims_MaxMultiplierReachedInfotext_AECompData = this.GetAeComposition("GIGAnims_MaxMultiplierReachedInfotext_AECompData");
			this.pAEComp_GIGAnims_NineGigsIntro_AECompData = this.GetAeComposition("GIGAnims_NineGigsIntro_AECompData");
			this.pAEComp_GIGAnims_PinkBunnyDrop_AECompData = this.GetAeComposition("GIGAnims_PinkBunnyDrop_AECompData");
			this.pAEComp_GIGAnims_PinkBunnyEnter_AECompData = this.GetAeComposition("GIGAnims_PinkBunnyEnter_AECompData");
			this.pAEComp_GIGAnims_SixGigsIntro_AECompData = this.GetAeComposition("GIGAnims_SixGigsIntro_AECompData");
			this.pAEComp_GIGAnims_SixNineGigMultiplierReveal_AECompData = this.GetAeComposition("GIGAnims_SixNineGigMultiplierReveal_AECompData");
			this.pAEComp_GIGAnims_SuperGigIntro_AECompData = this.GetAeComposition("GIGAnims_SuperGigIntro_AECompData");
			this.pAEComp_GIGAnims_SuperGigMultiplierReveal_AECompData = this.GetAeComposition("GIGAnims_SuperGigMultiplierReveal_AECompData");
			this.pAEComp_GIGLayout_MovingHelpPage_AECompData = this.GetAeComposition("GIGLayout_MovingHelpPage_AECompData");
			this.pAEComp_GigLayout_PaylineFourGigOn_AECompData = this.GetAeComposition("GigLayout_PaylineFourGigOn_AECompData");
			this.pAEComp_GigLayout_PaylineSixNineGigOn_AECompData = this.GetAeComposition("GigLayout_PaylineSixNineGigOn_AECompData");
			this.pAEComp_SymbolAnimations_GIGSymbolLand_AECompData = this.GetAeComposition("SymbolAnimations_GIGSymbolLand_AECompData");
			this.pAEComp_GIGLayout_SuperGigSetReelBack_AECompData = this.GetAeComposition("GIGLayout_SuperGigSetReelBack_AECompData");
			this.pAEComp_GIGAnims_SuperGigMultiplierReelReveal_AECompData = this.GetAeComposition("GIGAnims_SuperGigMultiplierReelReveal_AECompData");
			// Set once at load, so every user of this field gets a looping composition with end
			// frame 29 unless it changes these settings itself.
			this.pAEComp_GIGAnims_SuperGigMultiplierReelReveal_AECompData.SetLoopFlag(true);
			this.pAEComp_GIGAnims_SuperGigMultiplierReelReveal_AECompData.SetEndFrame(29);
			// The key keeps the registered "Hightlight" spelling even though the field says
			// "Highlight".
			this.pAEComp_GigLayout_MovingHelpPageHighlightLarge_AECompData = this.GetAeComposition("GIGLayout_MovingHelpPageHightlightLarge_AECompData");
			this.pAEComp_GigLayout_MovingHelpPageHighlightSmall_AECompData = this.GetAeComposition("GIGLayout_MovingHelpPageHightlightSmall_AECompData");
			this.pAEComp_GIGLayout_PaylineMiniReelSymbol_AECompData = this.GetAeComposition("GIGLayout_PaylineMiniReelSymbol_AECompData");
			this.pAEComp_GIGLayout_FourGigWin_AECompData = this.GetAeComposition("GIGLayout_FourGigWin_AECompData");
			this.pAEComp_GIGLayout_SixNineGigWin_AECompData = this.GetAeComposition("GIGLayout_SixNineGigWin_AECompData");
			this.pAEComp_GIGLayout_SmallGigWin_AECompData = this.GetAeComposition("GIGLayout_SmallGigWin_AECompData");
			// Eleven slots; slot i gets "HelpPages_Help" + (i + 1).
			this.pAEComps_HelpPages = new AnimatingAEComposition[11];
			this.pAEComps_HelpPages[0] = this.GetAeComposition("HelpPages_Help1_AECompData");
			this.pAEComps_HelpPages[1] = this.GetAeComposition("HelpPages_Help2_AECompData");
			this.pAEComps_HelpPages[2] = this.GetAeComposition("HelpPages_Help3_AECompData");
			this.pAEComps_HelpPages[3] = this.GetAeComposition("HelpPages_Help4_AECompData");
			this.pAEComps_HelpPages[4] = this.GetAeComposition("HelpPages_Help5_AECompData");
			this.pAEComps_HelpPages[5] = this.GetAeComposition("HelpPages_Help6_AECompData");
			this.pAEComps_HelpPages[6] = this.GetAeComposition("HelpPages_Help7_AECompData");
			this.pAEComps_HelpPages[7] = this.GetAeComposition("HelpPages_Help8_AECompData");
			this.pAEComps_HelpPages[8] = this.GetAeComposition("HelpPages_Help9_AECompData");
			this.pAEComps_HelpPages[9] = this.GetAeComposition("HelpPages_Help10_AECompData");
			this.pAEComps_HelpPages[10] = this.GetAeComposition("HelpPages_Help11_AECompData");
			this.pAEComp_Transition_Transition_AECompData = this.GetAeComposition("Transition_Transition_AECompData");
			this.pAEComp_CelebrationAnimations_BigWinEnter_AECompData = this.GetAeComposition("CelebrationAnimations_BigWinEnter_AECompData");
			this.pAEComp_CelebrationAnimations_BigWinExit_AECompData = this.GetAeComposition("CelebrationAnimations_BigWinExit_AECompData");
			this.pAEComp_SymbolAnimations_SymbolBGGlow_AECompData = this.GetAeComposition("SymbolAnimations_SymbolBGGlow_AECompData");
			this.pAEComp_SymbolAnimations_BonusSymbolFreeGamesWild_AECompData = this.GetAeComposition("SymbolAnimations_BonusSymbolFreeGamesWild_AECompData");
			this.pAEComp_SymbolAnimations_BonusSymbolFreeGames_AECompData = this.GetAeComposition("SymbolAnimations_BonusSymbolFreeGames_AECompData");
			this.pAEComp_SymbolAnimations_Paybox_AECompData = this.GetAeComposition("SymbolAnimations_Paybox_AECompData");
			this.pAEComp_GIGLayout_SuperGIGSmallReelSymbol_AECompData = this.GetAeComposition("GIGLayout_SuperGIGSmallReelSymbol_AECompData");
			this.pAEComp_Background_XXBkg_AECompData = this.GetAeComposition("Background_XXBkg_AECompData");
			this.pAEComp_GIGLayout_PaylineSuperGIGOn_AECompData = this.GetAeComposition("GIGLayout_PaylineSuperGIGOn_AECompData");
			// 17 slots to match the symbol name lists. Indices 4 to 10 are never assigned here and
			// stay null, so callers must check before playing a composition for those symbols.
			this.pAEComps_Symbols = new AnimatingAEComposition[17];
			this.pAEComps_Symbols[0] = this.GetAeComposition("SymbolAnimations_WildSymbolBlock_AECompData");
			this.pAEComps_Symbols[1] = this.GetAeComposition("SymbolAnimations_ASymbol_AECompData");
			this.pAEComps_Symbols[2] = this.GetAeComposition("SymbolAnimations_BSymbol_AECompData");
			this.pAEComps_Symbols[3] = this.GetAeComposition("SymbolAnimations_CSymbol_AECompData");
			// Indices jump from 3 to 11; slots 11 to 16 hold BonusSymbol, GIGSymbol,
			// ProgressiveSymbol and their Wild variants.
			this.pAEComps_Symbols[11] = this.GetAeComposition("SymbolAnimations_BonusSymbol_AECompData");
			this.pAEComps_Symbols[12] = this.GetAeComposition("SymbolAnimations_GIGSymbol_AECompData");
			this.pAEComps_Symbols[13] = this.GetAeComposition("SymbolAnimations_ProgressiveSymbol_AECompData");
			this.pAEComps_Symbols[14] = this.GetAeComposition("SymbolAnimations_BonusSymbolWild_AECompData");
			this.pAEComps_Symbols[15] = this.GetAeComposition("SymbolAnimations_GIGSymbolWild_AECompData");
			this.pAEComps_Symbols[16] = this.GetAeComposition("SymbolAnimations_ProgressiveSymbolWild_AECompData");
			this.pAEComp_SymbolAnimations_BonusSymbolLand_AECompData = this.GetAeComposition("SymbolAnimations_BonusSymbolLand_AECompData");
			this.pAEComp_SymbolAnimations_BonusSymbolFreeGamesLand_AECompData = this.GetAeComposition("SymbolAnimations_BonusSymbolFreeGamesLand_AECompData");
			this.pParticle_CongratsSparks = this.GetNewParticleSystem("CongratsSparks");
			this.pParticle_GigIntroConfetti = this.GetNewParticleSystem("GigIntroConfetti");
			this.pParticle_IceBlock = this.GetNewParticleSystem("IceBlock");
			this.pParticle_ReelAnticipation = this.GetNewParticleSystem("ReelAnticipation");
			// Filled by name in reel order One, Two, Three at indices 0, 1, 2.
			this.pParticles_SuperGigMultiplier = new NewPhantomParticleSystem[3];
			this.pParticles_SuperGigMultiplier[0] = this.GetNewParticleSystem("SuperGigMultiplierReelOne");
			this.pParticles_SuperGigMultiplier[1] = this.GetNewParticleSystem("SuperGigMultiplierReelTwo");
			this.pParticles_SuperGigMultiplier[2] = this.GetNewParticleSystem("SuperGigMultiplierReelThree");
			this.pParticle_SuperGigReelLocked = this.GetNewParticleSystem("SuperGigReelLocked");
			this.pParticle_WildBorderEffect = this.GetNewParticleSystem("WildBorderEffect");
			this.pParticle_RandomWildEndless = this.GetNewParticleSystem("RandomWildEndless");
			// Called right after fetching, so the offset setting is active before any game code
			// uses this system.
			this.pParticle_RandomWildEndless.ActivateFullOffset(true);
			this.pParticle_RandomWildLand = this.GetNewParticleSystem("RandomWildLand");
			this.pParticle_PitbullElviviaRetrigger = this.GetNewParticleSystem("PitbullElviviaRetrigger");
			this.pParticle_BigWinEffect = this.GetNewParticleSystem("BigWinEffect");
			// All three fonts use the "Fonts1" source, matching the single "Fonts" group
			// registered with count 1; only the second name differs.
			this.pFont_PBBaseFont = this.GetPhantomFont("Fonts1", "PBBaseFont_");
			this.pFont_FourGigWinFont = this.GetPhantomFont("Fonts1", "FourGigWinFont");
			this.pFont_SixNineGigWinFont = this.GetPhantomFont("Fonts1", "SixNineGigWinFont");
			// Keys are the multiplier values themselves (2, 3, 4), unlike the tier-numbered keys 0
			// to 3 of the other dictionaries.
			this.pDict_MultiplierTextures.Add(2, this.GetPhantomTextureFromJSON("Twox"));
			this.pDict_MultiplierTextures.Add(3, this.GetPhantomTextureFromJSON("Threex"));
			this.pDict_MultiplierTextures.Add(4, this.GetPhantomTextureFromJSON("Fourx"));
			// Keys 0 to 3 follow the gig tier scheme: 0 four, 1 six/nine, 2 shares 1, 3 super.
			this.pDict_ReelFrameTextures.Add(0, this.GetPhantomTextureFromJSON("FourGigReelBack"));
			this.pDict_ReelFrameTextures.Add(1, this.GetPhantomTextureFromJSON("SixNineGigReelBack"));
			// Reading key 1 works only because it was added on the line before; moving this line
			// above it would throw KeyNotFoundException. Keys 1 and 2 then hold the same texture
			// object.
			this.pDict_ReelFrameTextures.Add(2, this.pDict_ReelFrameTextures[1]);
			this.pDict_ReelFrameTextures.Add(3, this.GetPhantomTextureFromJSON("SuperGigSmallReelBack"));
			// Three frames, so frame index = multiplier - 2: index 0 is 2X, index 2 is 4X.
			string[] arrStr4GIGMultiplierTexNames = new string[]
			{
				"FourGigMultiplier2X",
				"FourGigMultiplier3X",
				"FourGigMultiplier4X"
			};
			// Same three-frame, index = multiplier - 2 layout as the four-gig list.
			string[] texNames = new string[]
			{
				"SixNineGigMultiplier2X",
				"SixNineGigMultiplier3X",
				"SixNineGigMultiplier4X"
			};
			// 16 names whose first three are all "SuperGig2x", so from index 2 onward the frame at
			// index i is "SuperGig{i}x". For example, index 7 gives "SuperGig7x", index 15 gives
			// "SuperGig15x", and indices 0 and 1 also show 2x.
			string[] arrStrSuperGigMultiplierTexNames = new string[]
			{
				"SuperGig2x",
				"SuperGig2x",
				"SuperGig2x",
				"SuperGig3x",
				"SuperGig4x",
				"SuperGig5x",
				"SuperGig6x",
				"SuperGig7x",
				"SuperGig8x",
				"SuperGig9x",
				"SuperGig10x",
				"SuperGig11x",
				"SuperGig12x",
				"SuperGig13x",
				"SuperGig14x",
				"SuperGig15x"
			};
			// Tile map keys use the same tier numbers as pDict_ReelFrameTextures: 0 four-gig, 1
			// six/nine-gig, 2 shared with 1, 3 super gig.
			this.pDict_MultiplierTileMaps.Add(0, this.GetPhantomTileMap(arrStr4GIGMultiplierTexNames));
			this.pDict_MultiplierTileMaps.Add(1, this.GetPhantomTileMap(texNames));
			// Depends on key 1 having been added on the line before; keys 1 and 2 then refer to
			// the same tile map object.
			this.pDict_MultiplierTileMaps.Add(2, this.pDict_MultiplierTileMaps[1]);
			this.pDict_MultiplierTileMaps.Add(3, this.GetPhantomTileMap(arrStrSuperGigMultiplierTexNames));
		}
	}
	#endregion ElviviaDontStopTheParty specific AssetMap
}
