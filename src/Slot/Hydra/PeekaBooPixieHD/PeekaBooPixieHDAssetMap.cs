/*
 * Declares the asset map for the Peek-a-Boo Pixie HD slot: which files are loaded and how they
 * become typed fields that game code reads. Loading has two phases. InitAssetConfigs registers
 * each file under a lookup name in one AssetConfig for the PeekabooPixieHD.unity3d bundle. After
 * that bundle is available, InitializeAssets fetches each file back by the same name into a public
 * field, and sets loop flags, disabled layers and frame ranges on the animations. A file fetched
 * without being registered, or registered under a different spelling, is not found by the getters.
 * So any name change has to be made in both phases.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.PeekaBooPixieHD
{
	/// <summary>
	/// Holds every asset for this game as public fields. The fields are filled only by
	/// InitializeAssets, so they stay null until that has run.
	/// </summary>
	public class PeekaBooPixieHDAssetMap : AssetMap
	{
		/// <summary>
		/// Coordinate data, parsed from the "PeekabooPixie_Unity" text file that InitAssetConfigs
		/// registers.
		/// </summary>
		public CoordLoader cl_PP;
		/// <summary>
		/// Loaded from the "PeekABooPixie96" text file, with the two flags passed as shown in
		/// InitializeAssets.
		/// </summary>
		public MathLoader ml_CR;
		/// <summary>
		/// The wheel bonus symbol. It is built as a tile map from the "SYM_XX_Wheel_Bonus" tile
		/// map, not as an AE composition like the other symbols.
		/// </summary>
		public AnimatingTileMap pAnim_WheelBonusSymbol;
		/// <summary>
		/// Base-game symbol animations, indexed 0 to 11 in the order set by InitSymbolTextures.
		/// Slot 11 is always null, so any caller that indexes by symbol id must allow for it.
		/// </summary>
		public AnimatingAEComposition[] ae_MainSymbols;
		/// <summary>
		/// Free-game (B0) symbol animations, in the same index order as ae_MainSymbols. Slot 11 is
		/// null here too.
		/// </summary>
		public AnimatingAEComposition[] ae_FreeSymbols;
		public PhantomFont pFont_Big_Winner;
		/// <summary>
		/// Four pick window fonts, indexed red 0, purple 1, blue 2, green 3. This is the same color
		/// order as ae_pickem_bobbing_windows and ae_pickem_opening_windows, so one index selects a
		/// matching font and window.
		/// </summary>
		public PhantomFont[] pFont_Pickem_Window_Fonts;
		/// <summary>
		/// Three wheel fonts, indexed red 0, yellow 1, blue 2.
		/// </summary>
		public PhantomFont[] pFont_Wheel;
		/// <summary>
		/// Three landing sounds, taken from the a1, b1 and b3 audio files in that order.
		/// </summary>
		public PhantomSample[] pSamples_BonusWheelSymbolLanding;
		/// <summary>
		/// Three landing sounds, taken from b1, b2 and b3. Two of these files are also fetched for
		/// pSamples_BonusWheelSymbolLanding.
		/// </summary>
		public PhantomSample[] pSamples_BonusFreeSpinSymbolLanding;
		public PhantomSample pSample_Base1;
		public PhantomSample pSample_congrats_1;
		public PhantomSample pSample_freespin_background;
		public PhantomSample pSample_freespin_background_intro;
		public PhantomSample pSample_freespin_rollup;
		/// <summary>
		/// The three paychart fields fetch the same audio names as the matching freespin fields
		/// above them, each through its own GetPhantomSample call.
		/// </summary>
		public PhantomSample pSample_freespin_background_paychart;
		public PhantomSample pSample_freespin_background_intro_paychart;
		public PhantomSample pSample_freespin_rollup_paychart;
		/// <summary>
		/// Fetched from the "a3" audio file, not from a file with a stinger name.
		/// </summary>
		public PhantomSample pSample_freespin_stinger;
		public PhantomSample pSample_large_credit_5_sec;
		public PhantomSample pSample_leaves_spinning;
		public PhantomSample pSample_medium_credit_2_sec;
		public PhantomSample pSample_pickem;
		public PhantomSample pSample_pixie_turns_reel_wild;
		public PhantomSample pSample_pixie_enters;
		public PhantomSample pSample_pixie_wheel_nudge_intro;
		public PhantomSample pSample_PP_5OAK;
		public PhantomSample pSample_PPIntro;
		public PhantomSample pSample_retrigger;
		/// <summary>
		/// Fourteen samples: index i holds audio "rs" followed by i + 1, so index 0 is rs1 and
		/// index 13 is rs14.
		/// </summary>
		public PhantomSample[] pSamples_rs;
		/// <summary>
		/// Five samples: index j holds "rstop" followed by j + 1, so index 0 is rstop1 and index 4
		/// is rstop5.
		/// </summary>
		public PhantomSample[] pSamples_rstop;
		public PhantomSample pSample_small_credit_1_sec;
		public PhantomSample pSample_snap;
		public PhantomSample pSample_start_wheel;
		public PhantomSample pSample_stop_wheel;
		public PhantomSample pSample_swipe_down;
		public PhantomSample pSample_swipe_up;
		public PhantomSample pSample_top_credit_10_sec;
		public PhantomSample pSample_wait1;
		public PhantomSample pSample_wheel_background_music;
		public PhantomSample pSample_wheel_nudge_stop;
		public PhantomSample pSample_windup;
		public AnimatingAEComposition ANTP_XX_Sparkle_Anim_AECompData;
		public AnimatingAEComposition CEL_B0_Leaf_Congratulations_Anim_AECompData;
		public AnimatingAEComposition CEL_B0_Wheel_Spin_Intro_Anim_AECompData;
		public AnimatingAEComposition CEL_Wheel_Pixie_Anim_AECompData;
		public AnimatingAEComposition CEL_Wheel_Spin_Background_AECompData;
		public AnimatingAEComposition CEL_Wheel_Spin_Frames_AECompData;
		public AnimatingAEComposition CEL_Wheel_Spin_Wood_AECompData;
		public AnimatingAEComposition INF_B0_Congratulations_Tally_Anim_AECompData;
		/// <summary>
		/// The Start and Loop fields come from one loaded composition,
		/// "INF_XX_Big_Winner_Anim_AECompData". They are split by frame range in InitAEComps: Start
		/// covers frames 0 to 130 and Loop covers frames 130 to 179.
		/// </summary>
		public AnimatingAEComposition INF_XX_Big_Winner_Anim_AECompDataStart;
		public AnimatingAEComposition INF_XX_Big_Winner_Anim_AECompDataLoop;
		public AnimatingAEComposition INF_XX_Big_Winner_Exit_Anim_AECompData;
		/// <summary>
		/// Both congratulations fields come from the single
		/// "INF_XX_Congratulations_Anim_AECompData" file. They differ only in which layer
		/// InitAEComps disables on each.
		/// </summary>
		public AnimatingAEComposition Congratulations_Anim_For_Free_Spins;
		public AnimatingAEComposition Congratulations_Anim_For_Retrigger;
		public AnimatingAEComposition INF_XX_5_Of_A_Kind_Anim_AECompData;
		public AnimatingAEComposition PLT_XX_Background_AECompData;
		public AnimatingAEComposition PLT_B0_Background_AECompData;
		public AnimatingAEComposition PLT_B0_Wheel_Button_Anim_AECompData;
		public AnimatingAEComposition FRM_XX_Reel_Frames_AECompData;
		public AnimatingAEComposition FRM_B0_Reel_Frames_AECompData;
		public AnimatingAEComposition CEL_XX_Pay_Box_Anim_AECompData;
		public AnimatingAEComposition CEL_XX_Leaf_Transition_Exit_Anim_AECompData;
		/// <summary>
		/// Seven help or paytable pages, loaded from PLT_Help_00 through PLT_Help_06.
		/// </summary>
		public AnimatingAEComposition[] PAY_AEComps;
		public AnimatingAEComposition CEL_Fairy_Left_Exit_Anim_AECompData;
		public AnimatingAEComposition CEL_Fairy_Left_Right_Exit_Anim_AECompData;
		/// <summary>
		/// The exit field is a clone of the right idle animation and is set up in InitAEComps to
		/// end at frame 18, where the idle loop starts. The HF pair below is built the same way.
		/// </summary>
		public AnimatingAEComposition CEL_Idle_Fairy_Exit;
		public AnimatingAEComposition CEL_Idle_Fairy_Right_Anim_AECompData;
		public AnimatingAEComposition CEL_Idle_Fairy_Exit_HF;
		public AnimatingAEComposition CEL_Idle_Fairy_Right_HF_Anim_AECompData;
		/// <summary>
		/// Five pixie dust animations, loaded from CEL_Pixie_Dust_Anim_00 through _04.
		/// </summary>
		public AnimatingAEComposition[] CEL_Pixie_Dust_Anims;
		/// <summary>
		/// The looping bobbing state of each of the four pick windows, in red, purple, blue, green
		/// order. Each has layer 7 disabled.
		/// </summary>
		public AnimatingAEComposition[] ae_pickem_bobbing_windows;
		/// <summary>
		/// The opening state of each pick window, in the same color order as the bobbing array.
		/// Each has layer 12 disabled.
		/// </summary>
		public AnimatingAEComposition[] ae_pickem_opening_windows;
		public AnimatingAEComposition CEL_XX_Leaf_Transition_Intro_Anim_AECompData;
		public AnimatingAEComposition CEL_XX_Leaf_Transition_Pick_Background_Anim_AECompData;

		/// <summary>
		/// Passes the atlas to AssetMap. No assets are loaded or assigned here.
		/// </summary>
		public PeekaBooPixieHDAssetMap(Atlas atlas)
			: base(atlas)
		{
		}

		/// <summary>
		/// Builds the load list for this game. Every name added here must match, character for
		/// character, a name that InitializeAssets or its helpers later ask for.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			// The base class registers its own configs first, so this game's bundle config is
			// added after them in assetConfigs.
			base.InitAssetConfigs();
			// Declared outside the loops so that the rs and rstop loops below both reuse it.
			int i;
			AssetConfig assetConfig = new AssetConfig("PeekabooPixieHD.unity3d");
			// Registers the JSON data files for the "Alpha", "NonAlpha" and "Fonts" groups through
			// AssetMapHelper, with the counts given.
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "Alpha", 2);
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "NonAlpha", 2);
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "Fonts", 1);
			// Two text assets. The first is read by GetCoordLoader and the second by GetMathLoader
			// in InitializeAssets.
			assetConfig.AddFileToLoad(new AssetData("PeekabooPixie_Unity", AssetType.Text));
			assetConfig.AddFileToLoad(new AssetData("PeekABooPixie96", AssetType.Text));
			// Each audio entry passes the same string twice; GetPhantomSample later fetches it by
			// that string.
			assetConfig.AddFileToLoad(new AssetData("a1", "a1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("a3", "a3", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("b1", "b1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("b2", "b2", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("b3", "b3", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("Base-1", "Base-1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("congrats_1", "congrats_1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("freespin_background", "freespin_background", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("freespin_background_intro", "freespin_background_intro", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("freespin_rollup", "freespin_rollup", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("large_credit_5_sec", "large_credit_5_sec", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("leaves_spinning", "leaves_spinning", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("medium_credit_2_sec", "medium_credit_2_sec", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("pickem", "pickem", AssetType.Audio));
			// This name contains a space after "pixie". pSample_pixie_turns_reel_wild is fetched
			// with exactly the same string, so the two must stay identical.
			assetConfig.AddFileToLoad(new AssetData("pixie _turns_reel_wild", "pixie _turns_reel_wild", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("pixie_enters", "pixie_enters", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("pixie_wheel_nudge_intro", "pixie_wheel_nudge_intro", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("PP_5OAK", "PP_5OAK", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("PPIntro", "PPIntro", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("retrigger", "retrigger", AssetType.Audio));
			// Registers rs1 through rs14. The upper bound 14 must equal the length of pSamples_rs,
			// or the fetch loop in InitPhantomSamples asks for a name that was never registered.
			for (i = 1; i <= 14; i++)
			{
				assetConfig.AddFileToLoad(new AssetData("rs" + i.ToString(), "rs" + i.ToString(), AssetType.Audio));
			}
			// Registers rstop1 through rstop5, matching the five-slot pSamples_rstop array.
			for (i = 1; i <= 5; i++)
			{
				assetConfig.AddFileToLoad(new AssetData("rstop" + i.ToString(), "rstop" + i.ToString(), AssetType.Audio));
			}
			assetConfig.AddFileToLoad(new AssetData("small_credit_1_sec", "small_credit_1_sec", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("snap", "snap", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("start_wheel", "start_wheel", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("stop_wheel", "stop_wheel", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("swipe_down", "swipe_down", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("swipe_up", "swipe_up", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("top_credit_10_sec", "top_credit_10_sec", AssetType.Audio));
			// This name also contains a space ("wait 1"), and pSample_wait1 is fetched with that
			// exact string.
			assetConfig.AddFileToLoad(new AssetData("wait 1", "wait 1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("wheel_background_music", "wheel_background_music", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("wheel_nudge_stop", "wheel_nudge_stop", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("windup", "windup", AssetType.Audio));
			// Every AE composition is registered as a WrappedAssetData of type
			// AnimatingAEComposition, sized to the viewWidth and viewHeight values inherited from
			// AssetMap.
			assetConfig.AddFileToLoad(new WrappedAssetData("ANTP_XX_Sparkle_Anim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("CEL_B0_Leaf_Congratulations_Anim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("CEL_B0_Wheel_Spin_Intro_Anim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("CEL_Fairy_Left_Exit_Anim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("CEL_Fairy_Left_Right_Exit_Anim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("CEL_Idle_Fairy_Right_Anim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("CEL_Idle_Fairy_Right_HF_Anim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			// Pixie dust 00 to 04. InitAEComps builds these names by appending the index 0 to 4 to
			// "CEL_Pixie_Dust_Anim_0".
			assetConfig.AddFileToLoad(new WrappedAssetData("CEL_Pixie_Dust_Anim_00_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("CEL_Pixie_Dust_Anim_01_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("CEL_Pixie_Dust_Anim_02_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("CEL_Pixie_Dust_Anim_03_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("CEL_Pixie_Dust_Anim_04_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("CEL_Wheel_Pixie_Anim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("CEL_Wheel_Spin_Background_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("CEL_Wheel_Spin_Frames_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("CEL_Wheel_Spin_Wood_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			// The Blue, Green, Purple and Red window pairs are registered alphabetically here.
			// InitAEComps reorders them to red, purple, blue, green when it fills the pick window
			// arrays.
			assetConfig.AddFileToLoad(new WrappedAssetData("CEL_XX_Leaf_Transition_Blue_Window_00_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("CEL_XX_Leaf_Transition_Blue_Window_01_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("CEL_XX_Leaf_Transition_Exit_Anim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("CEL_XX_Leaf_Transition_Green_Window_00_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("CEL_XX_Leaf_Transition_Green_Window_01_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("CEL_XX_Leaf_Transition_Intro_Anim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("CEL_XX_Leaf_Transition_Pick_Background_Anim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("CEL_XX_Leaf_Transition_Purple_Window_00_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("CEL_XX_Leaf_Transition_Purple_Window_01_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("CEL_XX_Leaf_Transition_Red_Window_00_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("CEL_XX_Leaf_Transition_Red_Window_01_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("CEL_XX_Pay_Box_Anim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("INF_B0_Congratulations_Tally_Anim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("INF_XX_5_Of_A_Kind_Anim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			// One file registered here feeds two fields, Big_Winner Start and Loop, which
			// InitAEComps separates by frame range.
			assetConfig.AddFileToLoad(new WrappedAssetData("INF_XX_Big_Winner_Anim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("INF_XX_Big_Winner_Exit_Anim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			// One file registered here feeds both Congratulations_Anim_For_Free_Spins and
			// Congratulations_Anim_For_Retrigger.
			assetConfig.AddFileToLoad(new WrappedAssetData("INF_XX_Congratulations_Anim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("PLT_XX_Background_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("PLT_B0_Background_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("PLT_B0_Wheel_Button_Anim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			// Help pages 00 to 06. PAY_AEComps rebuilds these names from its index, so the page
			// count here must match that array's length of 7.
			assetConfig.AddFileToLoad(new WrappedAssetData("PLT_Help_00_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("PLT_Help_01_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("PLT_Help_02_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("PLT_Help_03_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("PLT_Help_04_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("PLT_Help_05_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("PLT_Help_06_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("FRM_XX_Reel_Frames_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("FRM_B0_Reel_Frames_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			// The SYM_XX entries are the base-game symbols and the SYM_B0 entries below are the
			// free-game symbols. InitSymbolTextures maps both into the same index order.
			assetConfig.AddFileToLoad(new WrappedAssetData("SYM_XX_Blue_Mushroom_Anim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("SYM_XX_Free_Games_Anim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("SYM_XX_Mirror_Anim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("SYM_XX_Orange_Flower_Anim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("SYM_XX_Orange_Mushroom_Anim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("SYM_XX_Oval_Fairy_Anim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("SYM_XX_Perfume_Anim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("SYM_XX_Purple_Flower_Anim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("SYM_XX_Purple_Mushroom_Anim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("SYM_XX_Square_Pixie_Anim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("SYM_XX_Wild_Anim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("SYM_B0_Blue_Mushroom_Anim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("SYM_B0_Free_Games_Anim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("SYM_B0_Mirror_Anim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("SYM_B0_Orange_Flower_Anim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("SYM_B0_Orange_Mushroom_Anim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("SYM_B0_Oval_Fairy_Anim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("SYM_B0_Perfume_Anim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("SYM_B0_Purple_Flower_Anim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("SYM_B0_Purple_Mushroom_Anim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("SYM_B0_Square_Pixie_Anim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("SYM_B0_Wild_Anim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			// The config has an effect only once it is in assetConfigs, so this line must stay
			// after every AddFileToLoad call.
			assetConfigs.Add(assetConfig);
		}

		/// <summary>
		/// Runs after the registered files are available. It fills all fields in a fixed order,
		/// starting with the base class's own assets.
		/// </summary>
		protected override void InitializeAssets()
		{
			base.InitializeAssets();
			// Both lookups use names registered as Text assets in InitAssetConfigs.
			cl_PP = GetCoordLoader("PeekabooPixie_Unity");
			ml_CR = GetMathLoader("PeekABooPixie96", true, false);
			InitPhantomFonts();
			InitPhantomSamples();
			// Symbol textures are loaded before InitAEComps, but the two steps set separate fields
			// and neither reads the other's results.
			InitSymbolTextures();
			InitAEComps();
		}

		/// <summary>
		/// Fetches every non-symbol AE composition, and derives extra variants by cloning a loaded
		/// composition and changing its playback or layers. Each clone is taken before the
		/// original's frame range or layers are changed.
		/// </summary>
		private void InitAEComps()
		{
			ANTP_XX_Sparkle_Anim_AECompData = GetAeComposition("ANTP_XX_Sparkle_Anim_AECompData");
			// The sparkle plays on repeat. The wheel button, pay box, pick background and bobbing
			// windows below are set to loop the same way, and the other compositions keep their
			// own setting.
			ANTP_XX_Sparkle_Anim_AECompData.SetLoopFlag(enabled: true);
			CEL_B0_Leaf_Congratulations_Anim_AECompData = GetAeComposition("CEL_B0_Leaf_Congratulations_Anim_AECompData");
			CEL_B0_Wheel_Spin_Intro_Anim_AECompData = GetAeComposition("CEL_B0_Wheel_Spin_Intro_Anim_AECompData");
			CEL_Wheel_Pixie_Anim_AECompData = GetAeComposition("CEL_Wheel_Pixie_Anim_AECompData");
			CEL_Wheel_Spin_Background_AECompData = GetAeComposition("CEL_Wheel_Spin_Background_AECompData");
			CEL_Wheel_Spin_Frames_AECompData = GetAeComposition("CEL_Wheel_Spin_Frames_AECompData");
			CEL_Wheel_Spin_Wood_AECompData = GetAeComposition("CEL_Wheel_Spin_Wood_AECompData");
			// Layer 0 of the wheel wood composition is turned off, so that layer is not drawn.
			CEL_Wheel_Spin_Wood_AECompData.SetLayerDisabled(0, disable: true);
			INF_B0_Congratulations_Tally_Anim_AECompData = GetAeComposition("INF_B0_Congratulations_Tally_Anim_AECompData");
			INF_XX_5_Of_A_Kind_Anim_AECompData = GetAeComposition("INF_XX_5_Of_A_Kind_Anim_AECompData");
			INF_XX_Big_Winner_Anim_AECompDataStart = GetAeComposition("INF_XX_Big_Winner_Anim_AECompData");
			// The clone is made here, before SetPlaybackInfo narrows the original to the start
			// range.
			INF_XX_Big_Winner_Anim_AECompDataLoop = (INF_XX_Big_Winner_Anim_AECompDataStart.Clone() as AnimatingAEComposition);
			// Start plays frames 0 to 130 once at 29.97 frames per second, which is roughly 4.3
			// seconds. Loop then picks up at frame 130 and repeats frames 130 to 179, about 49
			// frames or 1.6 seconds per cycle. Callers are expected to play Start and then Loop.
			INF_XX_Big_Winner_Anim_AECompDataStart.SetPlaybackInfo(0, 130, 29.97f, loopFlag: false, 0f, 0, 0);
			INF_XX_Big_Winner_Anim_AECompDataLoop.SetPlaybackInfo(130, 179, 29.97f, loopFlag: true, 0f, 0, 150);
			INF_XX_Big_Winner_Exit_Anim_AECompData = GetAeComposition("INF_XX_Big_Winner_Exit_Anim_AECompData");
			Congratulations_Anim_For_Free_Spins = GetAeComposition("INF_XX_Congratulations_Anim_AECompData");
			// The retrigger copy is cloned before either layer change. Layer 6 is then disabled on
			// the free-spin version and layer 3 on the retrigger version, which gives two variants
			// from one file.
			Congratulations_Anim_For_Retrigger = (Congratulations_Anim_For_Free_Spins.Clone() as AnimatingAEComposition);
			Congratulations_Anim_For_Free_Spins.SetLayerDisabled(6, disable: true);
			Congratulations_Anim_For_Retrigger.SetLayerDisabled(3, disable: true);
			PLT_XX_Background_AECompData = GetAeComposition("PLT_XX_Background_AECompData");
			PLT_B0_Background_AECompData = GetAeComposition("PLT_B0_Background_AECompData");
			PLT_B0_Wheel_Button_Anim_AECompData = GetAeComposition("PLT_B0_Wheel_Button_Anim_AECompData");
			PLT_B0_Wheel_Button_Anim_AECompData.SetLoopFlag(enabled: true);
			FRM_XX_Reel_Frames_AECompData = GetAeComposition("FRM_XX_Reel_Frames_AECompData");
			FRM_B0_Reel_Frames_AECompData = GetAeComposition("FRM_B0_Reel_Frames_AECompData");
			// The page name is built as "PLT_Help_0" plus the index, so i = 3 gives
			// "PLT_Help_03_AECompData". This padding yields the registered names only for indices
			// 0 to 9.
			PAY_AEComps = new AnimatingAEComposition[7];
			for (int i = 0; i < PAY_AEComps.Length; i++)
			{
				PAY_AEComps[i] = GetAeComposition("PLT_Help_0" + i.ToString() + "_AECompData");
			}
			CEL_Fairy_Left_Exit_Anim_AECompData = GetAeComposition("CEL_Fairy_Left_Exit_Anim_AECompData");
			CEL_Fairy_Left_Right_Exit_Anim_AECompData = GetAeComposition("CEL_Fairy_Left_Right_Exit_Anim_AECompData");
			CEL_Idle_Fairy_Right_Anim_AECompData = GetAeComposition("CEL_Idle_Fairy_Right_Anim_AECompData");
			// The exit animation is cloned from the right idle animation before that animation is
			// limited to its loop range.
			CEL_Idle_Fairy_Exit = (CEL_Idle_Fairy_Right_Anim_AECompData.Clone() as AnimatingAEComposition);
			// The idle animation loops frames 18 to 44 at 29.97 frames per second.
			CEL_Idle_Fairy_Right_Anim_AECompData.SetPlaybackInfo(18, 44, 29.97f, loopFlag: true, 0f, 44, 18);
			// The exit copy gets end frame 18, the first frame of the idle loop, and then has
			// FlipPlayback applied.
			CEL_Idle_Fairy_Exit.SetEndFrame(18);
			CEL_Idle_Fairy_Exit.FlipPlayback();
			// The HF pair repeats the same clone, frame range, end frame and flip steps as the
			// right idle pair above.
			CEL_Idle_Fairy_Right_HF_Anim_AECompData = GetAeComposition("CEL_Idle_Fairy_Right_HF_Anim_AECompData");
			CEL_Idle_Fairy_Exit_HF = (CEL_Idle_Fairy_Right_HF_Anim_AECompData.Clone() as AnimatingAEComposition);
			CEL_Idle_Fairy_Right_HF_Anim_AECompData.SetPlaybackInfo(18, 44, 29.97f, loopFlag: true, 0f, 44, 18);
			CEL_Idle_Fairy_Exit_HF.SetEndFrame(18);
			CEL_Idle_Fairy_Exit_HF.FlipPlayback();
			CEL_Pixie_Dust_Anims = new AnimatingAEComposition[5];
			for (int j = 0; j < CEL_Pixie_Dust_Anims.Length; j++)
			{
				// For j = 2 this builds "CEL_Pixie_Dust_Anim_02_AECompData". The literal "0"
				// prefix ties the array length to at most 10.
				CEL_Pixie_Dust_Anims[j] = GetAeComposition("CEL_Pixie_Dust_Anim_0" + j.ToString() + "_AECompData");
			}
			CEL_XX_Leaf_Transition_Intro_Anim_AECompData = GetAeComposition("CEL_XX_Leaf_Transition_Intro_Anim_AECompData");
			CEL_XX_Leaf_Transition_Pick_Background_Anim_AECompData = GetAeComposition("CEL_XX_Leaf_Transition_Pick_Background_Anim_AECompData");
			CEL_XX_Leaf_Transition_Pick_Background_Anim_AECompData.SetLoopFlag(enabled: true);
			ae_pickem_bobbing_windows = new AnimatingAEComposition[4];
			ae_pickem_opening_windows = new AnimatingAEComposition[4];
			// Index 0 is red, 1 purple, 2 blue, 3 green. The opening array and
			// pFont_Pickem_Window_Fonts use the same order.
			ae_pickem_bobbing_windows[0] = GetAeComposition("CEL_XX_Leaf_Transition_Red_Window_00_AECompData");
			ae_pickem_bobbing_windows[1] = GetAeComposition("CEL_XX_Leaf_Transition_Purple_Window_00_AECompData");
			ae_pickem_bobbing_windows[2] = GetAeComposition("CEL_XX_Leaf_Transition_Blue_Window_00_AECompData");
			ae_pickem_bobbing_windows[3] = GetAeComposition("CEL_XX_Leaf_Transition_Green_Window_00_AECompData");
			ae_pickem_opening_windows[0] = GetAeComposition("CEL_XX_Leaf_Transition_Red_Window_01_AECompData");
			ae_pickem_opening_windows[1] = GetAeComposition("CEL_XX_Leaf_Transition_Purple_Window_01_AECompData");
			ae_pickem_opening_windows[2] = GetAeComposition("CEL_XX_Leaf_Transition_Blue_Window_01_AECompData");
			ae_pickem_opening_windows[3] = GetAeComposition("CEL_XX_Leaf_Transition_Green_Window_01_AECompData");
			// The loop bound comes from the opening array, but it also indexes the bobbing array.
			// This works because both are created with length 4.
			for (int k = 0; k < ae_pickem_opening_windows.Length; k++)
			{
				ae_pickem_bobbing_windows[k].SetLoopFlag(enabled: true);
				// Bobbing windows loop with layer 7 hidden, and opening windows keep their default
				// looping with layer 12 hidden.
				ae_pickem_bobbing_windows[k].SetLayerDisabled(7, disable: true);
				ae_pickem_opening_windows[k].SetLayerDisabled(12, disable: true);
			}
			CEL_XX_Pay_Box_Anim_AECompData = GetAeComposition("CEL_XX_Pay_Box_Anim_AECompData");
			CEL_XX_Pay_Box_Anim_AECompData.SetLoopFlag(enabled: true);
			CEL_XX_Leaf_Transition_Exit_Anim_AECompData = GetAeComposition("CEL_XX_Leaf_Transition_Exit_Anim_AECompData");
		}

		/// <summary>
		/// All fonts are fetched from "Fonts1" by name prefix. The array order set here is the
		/// index callers use to pick a color.
		/// </summary>
		private void InitPhantomFonts()
		{
			pFont_Big_Winner = GetPhantomFont("Fonts1", "Big_Winner_Font_");
			pFont_Pickem_Window_Fonts = new PhantomFont[4];
			pFont_Pickem_Window_Fonts[0] = GetPhantomFont("Fonts1", "FG_Red_Window_Font_");
			pFont_Pickem_Window_Fonts[1] = GetPhantomFont("Fonts1", "FG_Purple_Window_Font_");
			pFont_Pickem_Window_Fonts[2] = GetPhantomFont("Fonts1", "FG_Blue_Window_Font_");
			pFont_Pickem_Window_Fonts[3] = GetPhantomFont("Fonts1", "FG_Green_Window_Font_");
			pFont_Wheel = new PhantomFont[3];
			pFont_Wheel[0] = GetPhantomFont("Fonts1", "Red_Wheel_Font_");
			pFont_Wheel[1] = GetPhantomFont("Fonts1", "Yellow_Wheel_Font_");
			pFont_Wheel[2] = GetPhantomFont("Fonts1", "Blue_Wheel_Font_");
		}

		/// <summary>
		/// Fetches every sound with preserved set to true. Array sizes are fixed here, and each
		/// loop's length must match the counts registered in InitAssetConfigs.
		/// </summary>
		private void InitPhantomSamples()
		{
			pSamples_BonusWheelSymbolLanding = new PhantomSample[3];
			// b1 and b3 are fetched here and again for the free-spin landing array, through
			// separate GetPhantomSample calls.
			pSamples_BonusWheelSymbolLanding[0] = GetPhantomSample("a1", preserved: true);
			pSamples_BonusWheelSymbolLanding[1] = GetPhantomSample("b1", preserved: true);
			pSamples_BonusWheelSymbolLanding[2] = GetPhantomSample("b3", preserved: true);
			pSamples_BonusFreeSpinSymbolLanding = new PhantomSample[3];
			pSamples_BonusFreeSpinSymbolLanding[0] = GetPhantomSample("b1", preserved: true);
			pSamples_BonusFreeSpinSymbolLanding[1] = GetPhantomSample("b2", preserved: true);
			pSamples_BonusFreeSpinSymbolLanding[2] = GetPhantomSample("b3", preserved: true);
			pSample_Base1 = GetPhantomSample("Base-1", preserved: true);
			pSample_congrats_1 = GetPhantomSample("congrats_1", preserved: true);
			pSample_freespin_background = GetPhantomSample("freespin_background", preserved: true);
			pSample_freespin_background_intro = GetPhantomSample("freespin_background_intro", preserved: true);
			pSample_freespin_rollup = GetPhantomSample("freespin_rollup", preserved: true);
			// These paychart fields reuse the freespin background, intro and rollup audio names
			// through separate calls.
			pSample_freespin_background_paychart = GetPhantomSample("freespin_background", preserved: true);
			pSample_freespin_background_intro_paychart = GetPhantomSample("freespin_background_intro", preserved: true);
			pSample_freespin_rollup_paychart = GetPhantomSample("freespin_rollup", preserved: true);
			pSample_freespin_stinger = GetPhantomSample("a3", preserved: true);
			pSample_large_credit_5_sec = GetPhantomSample("large_credit_5_sec", preserved: true);
			pSample_leaves_spinning = GetPhantomSample("leaves_spinning", preserved: true);
			pSample_medium_credit_2_sec = GetPhantomSample("medium_credit_2_sec", preserved: true);
			pSample_pickem = GetPhantomSample("pickem", preserved: true);
			pSample_pixie_turns_reel_wild = GetPhantomSample("pixie _turns_reel_wild", preserved: true);
			pSample_pixie_enters = GetPhantomSample("pixie_enters", preserved: true);
			pSample_pixie_wheel_nudge_intro = GetPhantomSample("pixie_wheel_nudge_intro", preserved: true);
			pSample_PP_5OAK = GetPhantomSample("PP_5OAK", preserved: true);
			pSample_PPIntro = GetPhantomSample("PPIntro", preserved: true);
			pSample_retrigger = GetPhantomSample("retrigger", preserved: true);
			pSamples_rs = new PhantomSample[14];
			for (int i = 0; i < pSamples_rs.Length; i++)
			{
				// The names are 1-based, so index i uses i + 1. For i = 0 this is "rs1", and for i
				// = 13 it is "rs14".
				pSamples_rs[i] = GetPhantomSample("rs" + (i + 1).ToString(), preserved: true);
			}
			pSamples_rstop = new PhantomSample[5];
			for (int j = 0; j < pSamples_rstop.Length; j++)
			{
				// The same 1-based naming applies: j = 4 fetches "rstop5".
				pSamples_rstop[j] = GetPhantomSample("rstop" + (j + 1).ToString(), preserved: true);
			}
			pSample_small_credit_1_sec = GetPhantomSample("small_credit_1_sec", preserved: true);
			pSample_snap = GetPhantomSample("snap", preserved: true);
			pSample_start_wheel = GetPhantomSample("start_wheel", preserved: true);
			pSample_stop_wheel = GetPhantomSample("stop_wheel", preserved: true);
			pSample_swipe_down = GetPhantomSample("swipe_down", preserved: true);
			pSample_swipe_up = GetPhantomSample("swipe_up", preserved: true);
			pSample_top_credit_10_sec = GetPhantomSample("top_credit_10_sec", preserved: true);
			pSample_wait1 = GetPhantomSample("wait 1", preserved: true);
			pSample_wheel_background_music = GetPhantomSample("wheel_background_music", preserved: true);
			pSample_wheel_nudge_stop = GetPhantomSample("wheel_nudge_stop", preserved: true);
			pSample_windup = GetPhantomSample("windup", preserved: true);
		}

		/// <summary>
		/// Builds the wheel bonus tile map and the two 12-slot symbol animation arrays, with base
		/// and free-game arrays sharing one index layout.
		/// </summary>
		private void InitSymbolTextures()
		{
			pAnim_WheelBonusSymbol = CreateAnimatingTileMapForSymbol("SYM_XX_Wheel_Bonus");
			ae_MainSymbols = new AnimatingAEComposition[12];
			// Index order: 0 Wild, 1 Square Pixie, 2 Oval Fairy, 3 Mirror, 4 Perfume, 5 Purple
			// Flower, 6 Orange Flower, 7 Blue Mushroom, 8 Orange Mushroom, 9 Purple Mushroom, 10
			// Free Games.
			ae_MainSymbols[0] = GetAeComposition("SYM_XX_Wild_Anim_AECompData");
			ae_MainSymbols[1] = GetAeComposition("SYM_XX_Square_Pixie_Anim_AECompData");
			ae_MainSymbols[2] = GetAeComposition("SYM_XX_Oval_Fairy_Anim_AECompData");
			ae_MainSymbols[3] = GetAeComposition("SYM_XX_Mirror_Anim_AECompData");
			ae_MainSymbols[4] = GetAeComposition("SYM_XX_Perfume_Anim_AECompData");
			ae_MainSymbols[5] = GetAeComposition("SYM_XX_Purple_Flower_Anim_AECompData");
			ae_MainSymbols[6] = GetAeComposition("SYM_XX_Orange_Flower_Anim_AECompData");
			ae_MainSymbols[7] = GetAeComposition("SYM_XX_Blue_Mushroom_Anim_AECompData");
			ae_MainSymbols[8] = GetAeComposition("SYM_XX_Orange_Mushroom_Anim_AECompData");
			ae_MainSymbols[9] = GetAeComposition("SYM_XX_Purple_Mushroom_Anim_AECompData");
			ae_MainSymbols[10] = GetAeComposition("SYM_XX_Free_Games_Anim_AECompData");
			// Slot 11 has no AE composition and is set to null explicitly. The wheel bonus symbol
			// is kept separately in pAnim_WheelBonusSymbol.
			ae_MainSymbols[11] = null;
			ae_FreeSymbols = new AnimatingAEComposition[12];
			// This uses the same index order as ae_MainSymbols but the B0 versions of each symbol,
			// so one symbol id selects either set.
			ae_FreeSymbols[0] = GetAeComposition("SYM_B0_Wild_Anim_AECompData");
			ae_FreeSymbols[1] = GetAeComposition("SYM_B0_Square_Pixie_Anim_AECompData");
			ae_FreeSymbols[2] = GetAeComposition("SYM_B0_Oval_Fairy_Anim_AECompData");
			ae_FreeSymbols[3] = GetAeComposition("SYM_B0_Mirror_Anim_AECompData");
			ae_FreeSymbols[4] = GetAeComposition("SYM_B0_Perfume_Anim_AECompData");
			ae_FreeSymbols[5] = GetAeComposition("SYM_B0_Purple_Flower_Anim_AECompData");
			ae_FreeSymbols[6] = GetAeComposition("SYM_B0_Orange_Flower_Anim_AECompData");
			ae_FreeSymbols[7] = GetAeComposition("SYM_B0_Blue_Mushroom_Anim_AECompData");
			ae_FreeSymbols[8] = GetAeComposition("SYM_B0_Orange_Mushroom_Anim_AECompData");
			ae_FreeSymbols[9] = GetAeComposition("SYM_B0_Purple_Mushroom_Anim_AECompData");
			ae_FreeSymbols[10] = GetAeComposition("SYM_B0_Free_Games_Anim_AECompData");
			// Slot 11 is null here as well, so both arrays must be guarded at that index.
			ae_FreeSymbols[11] = null;
		}

		/// <summary>
		/// Wraps a single tile map name into an AnimatingTileMap. Its second tile map is null and
		/// the remaining constructor arguments are fixed as shown.
		/// </summary>
		private AnimatingTileMap CreateAnimatingTileMapForSymbol(string symbolName)
		{
			// GetPhantomTileMap takes an array of names, so the single symbol name is wrapped in a
			// one-element array.
			string[] phantomTileMapNames = new string[1]
			{
				symbolName
			};
			// Named only so the constructor call below shows that no second tile map is passed.
			PhantomTileMap noTileMap = null;
			return new AnimatingTileMap(GetPhantomTileMap(phantomTileMapNames), noTileMap, 0, 0, 0, 16f, false, 0f, 0, 0);
		}
	}
}
