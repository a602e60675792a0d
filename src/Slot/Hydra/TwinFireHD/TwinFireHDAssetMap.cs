/*
 * Registers every asset one slot game needs in a single bundle config, then fetches the loaded
 * assets into public fields that other game code reads. InitAssetConfigs only queues names: text
 * configs, particle systems, AE compositions sized to the view, and audio clips. InitializeAssets
 * then looks each one up by the same string, so every name built in a registration loop must match
 * the name built in the matching fetch loop. InitTextures goes beyond lookup: it tints layers,
 * sets loop flags, disables layers, and swaps particle sprites into composition layers.
 * InitSymbols builds tile maps only for the symbols that have no AE composition.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.TwinFireHD
{
	/// <summary>
	/// Game-specific AssetMap. Both overrides call their base version first, so the base class's
	/// configs and assets come before this game's.
	/// </summary>
	public class TwinFireHDAssetMap : AssetMap
	{
		/// <summary>
		/// Each channel is written as value/255 to land in the 0..1 range, with alpha last. For
		/// example 53/255 ≈ 0.208, so _BG_REDCOLOR is (1, 0.208, 0.208, 1). Red goes to layer 0 and
		/// blue to layer 1 of both background compositions in InitTextures.
		/// </summary>
		private PhantomColor _BG_REDCOLOR = new PhantomColor((float)255/(float)255, (float)53/(float)255, (float)53/(float)255, (float)255/(float)255);
		private PhantomColor _BG_BLUECOLOR = new PhantomColor((float)43/(float)255, (float)0/(float)255, (float)234/(float)255, (float)255/(float)255);
		/// <summary>
		/// Yellow tints layer 0 of the FreeGames and JackpotTower symbol compositions and their
		/// landing compositions. Blue tints layer 0 of the Bonus symbol and its landing
		/// composition.
		/// </summary>
		private PhantomColor _SYMBOL_BLUE = new PhantomColor((float)12/(float)255, (float)45/(float)255, (float)166/(float)255, (float)255/(float)255);
		private PhantomColor _SYMBOL_YELLOW = new PhantomColor((float)200/(float)255, (float)200/(float)255, (float)0/(float)255, (float)255/(float)255);
		/// <summary>
		/// Passed as the second argument to every PhantomSpriteFactory.CreateParticleSprite call in
		/// InitTextures.
		/// </summary>
		private PhantomPoint _CENTER = new PhantomPoint(0.5f, 0.5f);

		/// <summary>
		/// Passed as the last AnimatingTileMap constructor argument for every symbol tile map
		/// InitSymbols builds, base and free alike.
		/// </summary>
		const float _STANDARD_FRAMERATE = 16f;
		/// <summary>
		/// Used as the count for the five per-reel GiG loops and to size their arrays. It also
		/// serves as the offset in the QuickHit banner loops, which is why those names start at 5
		/// instead of 0 or 1.
		/// </summary>
		const int CONST_NUM_GIG = 5;
		/// <summary>
		/// Ladder level names are zero-based. This count of 10 yields Ladder_Lvl0 through
		/// Ladder_Lvl9 and matches the 10-slot pAEComp_Ladder_Level array.
		/// </summary>
		const int CONST_NUM_LADDER_LEVELS = 10;
		/// <summary>
		/// Four awards give four Overlay_Up compositions plus four matching Collect compositions,
		/// eight registrations in all.
		/// </summary>
		const int CONST_NUM_TOWER_AWARDS = 4;
		/// <summary>
		/// Each of the nine levels registers three particle systems (top, side, winner), 27 entries
		/// in all, numbered 1 through 9.
		/// </summary>
		const int CONST_NUM_LADDERFIRE = 9;
		const int CONST_NUM_QH_SCATTER_BANNER = 5;
		/// <summary>
		/// A name is prefix + number + CONST_STR_AE_POST. For example, "Reel_Pay_0" + "3" +
		/// "_AECompData" gives "Reel_Pay_03_AECompData". The same concatenation runs again in
		/// InitTextures, so editing a prefix changes both the registered name and the fetched name
		/// together.
		/// </summary>
		const string CONST_STR_GIG_PAYS_PREFIX = "Reel_Pay_0";				// 1 -> 5
		const string CONST_STR_GIG_REELS_SYM_PREFIX = "Sym_Reel_0";			// 1 -> 5
		const string CONST_STR_GIG_REELS_SYM_LANDING_PREFIX = "Sym_Reel_Landing_0";			// 1 -> 5
		/// <summary>
		/// With the loop number this yields Reel_01_AECompData through Reel_05_AECompData. Those
		/// names are distinct from the Reel_01_payline and Reel_02_payline compositions registered
		/// separately.
		/// </summary>
		const string CONST_STR_GIG_REELS_BOT_PREFIX = "Reel_0";
		const string CONST_STR_GIG_REELS_LOGO_PREFIX = "Reel_Logo_";		// 1 -> 5
		const string CONST_STR_LADDER_LEVEL_PREFIX = "Ladder_Lvl";
		const string CONST_STR_TOWER_AWARD_PREFIX = "Overlay_Up";
		/// <summary>
		/// Combined with i + CONST_NUM_GIG, this produces Info_Ladder_Lvl5 through
		/// Info_Ladder_Lvl9, each with the AE postfix.
		/// </summary>
		const string CONST_STR_QH_SCATTER_BANNER_PREFIX = "Info_Ladder_Lvl";
		/// <summary>
		/// The three ladder fire prefixes name particle systems, so no AE postfix is appended.
		/// Level 1 is "LadderFireTop_lvl_1".
		/// </summary>
		const string CONST_STR_LADDERFIRE_TOP_PREFIX = "LadderFireTop_lvl_";
		const string CONST_STR_LADDERFIRE_SIDE_PREFIX = "LadderFireSides_lvl_";
		const string CONST_STR_LADDERFIRE_WINNER_PREFIX = "LadderFiire_Winner_lvl_";
		const string CONST_STR_TOWER_COLLECT_SUFFIX = "Collect";
		/// <summary>
		/// Appended to every composition name built from a prefix, in both the registration loops
		/// and the fetch loops.
		/// </summary>
		const string CONST_STR_AE_POST = "_AECompData";

		/// <summary>
		/// Forwards the atlas to AssetMap. No other construction work happens here; loading is
		/// driven by the two overrides.
		/// </summary>
		public TwinFireHDAssetMap(Atlas atlas ) : base(atlas) {}

		/// <summary>
		/// Builds one AssetConfig holding this game's whole asset list and appends it to
		/// assetConfigs after the base entries. Nothing is fetched here; InitializeAssets later
		/// retrieves each entry by the name given now.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			// Call base assetconfigs
			base.InitAssetConfigs();
			
			// One counter serves all four registration loops below; each loop resets it to 0
			// before use.
			int i;
			// Game Bundle
			AssetConfig gameBundle = new AssetConfig(@"TwinFireHD.unity3d");

			// The second argument is the group name and the third a count passed to the helper.
			// The fonts used later are all requested from "Fonts1".
			AssetMapHelper.AddJsonFilesToAssetConfig(gameBundle, "Alpha",   3);
			AssetMapHelper.AddJsonFilesToAssetConfig(gameBundle, "NonAlpha", 2);
			AssetMapHelper.AddJsonFilesToAssetConfig(gameBundle, "Fonts", 	1);

			// Game configs and paylines
			gameBundle.AddFileToLoad(new AssetData(@"TwinFire96", AssetType.Text));
 			// These text assets are read back in InitializeAssets: TwinFire96 by GetMathLoader,
 			// TwinFireCoords by GetCoordLoader, and both payline files by PaylineConfigData
 			// through GetTextAsset(...).text.
 			gameBundle.AddFileToLoad(new AssetData(@"TwinFireCoords", AssetType.Text));
			gameBundle.AddFileToLoad(new AssetData(@"PaylineConfiguration_25_Lines_5x3_TwinFire", AssetType.Text));								// payline configuration for normal games
			gameBundle.AddFileToLoad(new AssetData(@"PaylineConfiguration_1_Line_3x3_TwinFire", AssetType.Text));					// payline configuration for mini gigs
			
			// non-particle effects
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Over_BigHugeWin_FlameBall", typeof(NewPhantomParticleSystem)));
			// Every name in this block is wrapped as NewPhantomParticleSystem and fetched with
			// GetNewParticleSystem in InitTextures under the identical string. A name added here
			// without a fetch there is registered but never assigned to a field.
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Over_FiveOfAKind", typeof(NewPhantomParticleSystem)));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Over_FiveOfAKind_FlameBallTrail", typeof(NewPhantomParticleSystem)));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Over_FlameBallFlare_A_Blue", typeof(NewPhantomParticleSystem)));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Over_FlameBallFlare_A_Orange", typeof(NewPhantomParticleSystem)));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Over_FlameBallFlare_B_Blue", typeof(NewPhantomParticleSystem)));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Over_FlameBallFlare_B_Orange", typeof(NewPhantomParticleSystem)));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Over_FlameBallLoop_Blue", typeof(NewPhantomParticleSystem)));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Over_FlameBallLoop_Orange", typeof(NewPhantomParticleSystem)));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Over_FlameBallSmoke_Blue", typeof(NewPhantomParticleSystem)));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Over_FlameBallSmoke_Orange", typeof(NewPhantomParticleSystem)));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Over_JackpotTower_Orange", typeof(NewPhantomParticleSystem)));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Congrats_In_BlueBall", typeof(NewPhantomParticleSystem)));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Congrats_In_RedBall", typeof(NewPhantomParticleSystem)));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Congrats_In", typeof(NewPhantomParticleSystem)));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Congrats_Out", typeof(NewPhantomParticleSystem)));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"FgBgFire", typeof(NewPhantomParticleSystem)));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Over_FreeGames", typeof(NewPhantomParticleSystem)));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Over_JackpotTower", typeof(NewPhantomParticleSystem)));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"SunExplode_FreeGames", typeof(NewPhantomParticleSystem)));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"SunExplode_JackpotTower", typeof(NewPhantomParticleSystem)));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"CoinToss", typeof(NewPhantomParticleSystem)));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Sym_B_Flames", typeof(NewPhantomParticleSystem)));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Sym_C_Flames", typeof(NewPhantomParticleSystem)));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Sym_D_Flames", typeof(NewPhantomParticleSystem)));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Sym_E_Flames", typeof(NewPhantomParticleSystem)));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Sym_QuickHit_Sparkles", typeof(NewPhantomParticleSystem)));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Sym_FreeGames_Jackpot_Bonus_Sparkles", typeof(NewPhantomParticleSystem)));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Sym_Wild_Flames", typeof(NewPhantomParticleSystem)));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Sym_Wild_Sparkles", typeof(NewPhantomParticleSystem)));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Logo_FireLeft", typeof(NewPhantomParticleSystem)));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Logo_FireRight", typeof(NewPhantomParticleSystem)));
			// i+1 makes the suffixes run 1..9. With three registrations per pass this adds 27
			// entries, and InitTextures walks the same range to fill the three ladder fire arrays.
			for(i=0;i<CONST_NUM_LADDERFIRE;++i){
				gameBundle.AddFileToLoad(new WrappedAssetData(CONST_STR_LADDERFIRE_TOP_PREFIX + (i+1).ToString(), typeof(NewPhantomParticleSystem)));
				gameBundle.AddFileToLoad(new WrappedAssetData(CONST_STR_LADDERFIRE_SIDE_PREFIX + (i+1).ToString(), typeof(NewPhantomParticleSystem)));
				gameBundle.AddFileToLoad(new WrappedAssetData(CONST_STR_LADDERFIRE_WINNER_PREFIX + (i+1).ToString(), typeof(NewPhantomParticleSystem)));
			}

			// Generate all of the aecomp names
			// BG
			gameBundle.AddFileToLoad(new WrappedAssetData(@"BG_Bkg_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			// Every AE composition is registered with viewWidth and viewHeight, inherited from the
			// base class, so all are sized to the same view.
			gameBundle.AddFileToLoad(new WrappedAssetData(@"FG_Bkg_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			// GiG Reel Backer
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Reel_Top_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Reel_Top_Mini_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Reel_Bkg_Blackout_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Reel_WinBar_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			// Ladder
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Ladder_FramesFonts_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Ladder_FireballRedRight_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Ladder_FireballBlueLeft_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			// Overlays
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Overlay_5Kind_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Overlay_BigWin_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Overlay_ChooseFlame_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Overlay_Collect_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Overlay_CongratulationsIn_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Overlay_CongratulationsLoop_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Overlay_FGCredits_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Overlay_FreeGames_FullComp_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Overlay_HugeWin_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Overlay_JackpotTower_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Overlay_MoreFG_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Overlay_PressToStartLoop_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Overlay_PressToStartOut_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Overlay_UpSelection_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			// Extra Info Win Designs (QuickHit Rewards)
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Info_01_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			// Registered in the order 01, 02, 03, but InitTextures stores them in
			// pAEComp_InfoBanners as 03, 01, 02.
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Info_02_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Info_03_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			// Symbols
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Sym_A_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			// Symbol compositions exist only for Wild, A, B, C, F, QuickHit, Bonus, FreeGames and
			// JackpotTower. Symbols D, E and G get none, which is why
			// DidWeCutTheAECompForThisSymbol reports indices 4, 5 and 7 so InitSymbols builds tile
			// maps for them.
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Sym_B_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Sym_C_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Sym_F_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Sym_Bonus_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Sym_FreeGames_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Sym_JackpotTower_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Sym_QuickHit_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Sym_Wild_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			// Symbol Anticipations
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Sym_Bonus_Anticipation_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Sym_FreeGames_Anticipation_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Sym_JackpotTower_Anticipation_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Sym_QuickHit_Anticipation_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			// GiG
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Overlay_Winner_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));	// GiG
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Reel_01_payline_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));	// Single line
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Reel_02_payline_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));	// Diamond win pattern
			// Registered once, but InitTextures fetches this name five times, once per slot of
			// pAEComp_GiGReel_Bot_Mini.
			gameBundle.AddFileToLoad(new WrappedAssetData(@"Sym_MiniReel_Back_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));

			// Five reels times five compositions gives 25 entries. For i = 0 the names are
			// Reel_Pay_01, Reel_01, Reel_Logo_1, Sym_Reel_01 and Sym_Reel_Landing_01, each
			// followed by _AECompData.
			for(i = 0; i < CONST_NUM_GIG; ++i)
			{
				gameBundle.AddFileToLoad(new WrappedAssetData(CONST_STR_GIG_PAYS_PREFIX+		(i+1).ToString() + CONST_STR_AE_POST, typeof(AnimatingAEComposition), viewWidth, viewHeight));
			
				gameBundle.AddFileToLoad(new WrappedAssetData(CONST_STR_GIG_REELS_BOT_PREFIX+	(i+1).ToString() + CONST_STR_AE_POST, typeof(AnimatingAEComposition), viewWidth, viewHeight));
				gameBundle.AddFileToLoad(new WrappedAssetData(CONST_STR_GIG_REELS_LOGO_PREFIX+	(i+1).ToString() + CONST_STR_AE_POST, typeof(AnimatingAEComposition), viewWidth, viewHeight));

				gameBundle.AddFileToLoad(new WrappedAssetData(CONST_STR_GIG_REELS_SYM_PREFIX+	(i+1).ToString() + CONST_STR_AE_POST, typeof(AnimatingAEComposition), viewWidth, viewHeight));
				gameBundle.AddFileToLoad(new WrappedAssetData(CONST_STR_GIG_REELS_SYM_LANDING_PREFIX+	(i+1).ToString() + CONST_STR_AE_POST, typeof(AnimatingAEComposition), viewWidth, viewHeight));
			}

			// QuickHit Ladder Levels
			for(i=0;i<CONST_NUM_LADDER_LEVELS;++i){
				// Unlike the other loops this one uses i, not i+1, so the names run
				// Ladder_Lvl0_AECompData through Ladder_Lvl9_AECompData.
				gameBundle.AddFileToLoad(new WrappedAssetData(CONST_STR_LADDER_LEVEL_PREFIX+i.ToString() + CONST_STR_AE_POST, typeof(AnimatingAEComposition), viewWidth, viewHeight));
			}

			// JackpotTower Rewards
			for(i=0;i<CONST_NUM_TOWER_AWARDS;++i){
				// The collect name is built with the literal "Collect_AECompData" in place of
				// prefix and postfix constants. For i = 0 the two names are Overlay_Up1_AECompData
				// and Overlay_Up1Collect_AECompData, and InitTextures uses the same literal.
				gameBundle.AddFileToLoad(new WrappedAssetData(CONST_STR_TOWER_AWARD_PREFIX+(i+1).ToString() + CONST_STR_AE_POST, typeof(AnimatingAEComposition), viewWidth, viewHeight));
				gameBundle.AddFileToLoad(new WrappedAssetData(CONST_STR_TOWER_AWARD_PREFIX+(i+1).ToString() + "Collect_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			}

			// QuickHit Banners
			for(i=0;i<CONST_NUM_QH_SCATTER_BANNER;++i){
				// The number is i + CONST_NUM_GIG, so i = 0 registers Info_Ladder_Lvl5_AECompData
				// and i = 4 registers Info_Ladder_Lvl9_AECompData.
				gameBundle.AddFileToLoad(new WrappedAssetData(CONST_STR_QH_SCATTER_BANNER_PREFIX+(i+CONST_NUM_GIG).ToString() + CONST_STR_AE_POST, typeof(AnimatingAEComposition), viewWidth, viewHeight));	
			}

			// Sounds
			gameBundle.AddFileToLoad(new AssetData(@"SND_gig_ant1", @"gig_ant1", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_gig_ant2", @"gig_ant2", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_gig_ant3", @"gig_ant3", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_Set4_AlarmBell", @"Set4_AlarmBell", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_TF_BG_Ant1", @"TF_BG_Ant1", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_TF_BG_Ant2", @"TF_BG_Ant2", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_TF_BG_Ant3", @"TF_BG_Ant3", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_TF_BG_BigWin", @"TF_BG_BigWin", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_TF_BG_CreditRollup", @"TF_BG_CreditRollup", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_TF_BG_CreditRollupSnap", @"TF_BG_CreditRollupSnap", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_TF_BG_HS_Hit1", @"TF_BG_HS_Hit1", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_TF_BG_HS_Hit2", @"TF_BG_HS_Hit2", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_TF_BG_HS_Hit3", @"TF_BG_HS_Hit3", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_TF_BG_HS_Hit4", @"TF_BG_HS_Hit4", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_TF_BG_HS_Hit5", @"TF_BG_HS_Hit5", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_TF_BG_HS_Windup1", @"TF_BG_HS_Windup1", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_TF_BG_HS_Windup2", @"TF_BG_HS_Windup2", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_TF_BG_Norvatix1", @"TF_BG_Norvatix1", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_TF_BG_Norvatix2", @"TF_BG_Norvatix2", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_TF_BG_Norvatix3", @"TF_BG_Norvatix3", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_TF_BG_Norvatix4", @"TF_BG_Norvatix4", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_TF_BG_Norvatix5", @"TF_BG_Norvatix5", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_TF_BG_Norvatix6", @"TF_BG_Norvatix6", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_TF_BG_ReelStop1", @"TF_BG_ReelStop1", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_TF_BG_ReelStop2", @"TF_BG_ReelStop2", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_TF_BG_ReelStop3", @"TF_BG_ReelStop3", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_TF_BG_ReelStop4", @"TF_BG_ReelStop4", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_TF_BG_ReelStop5", @"TF_BG_ReelStop5", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_TF_Click", @"TF_Click", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_TF_FG_Credit_Stop", @"TF_FG_Credit_Stop", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_TF_FG_Credit_Sync", @"TF_FG_Credit_Sync", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_TF_FG_Loop", @"TF_FG_Loop", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_TF_FG_Touch", @"TF_FG_Touch", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_TF_FG_TransIn", @"TF_FG_TransIn", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_TF_FG_TransOut", @"TF_FG_TransOut", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_TF_FG_WaitLoop", @"TF_FG_WaitLoop", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_TF_GameIntro", @"TF_GameIntro", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_TF_HS_BonusTrigger", @"TF_HS_BonusTrigger", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_TF_HS_CreditRollupFixed", @"TF_HS_CreditRollupFixed", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_TF_HS_Intro", @"TF_HS_Intro", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_TF_HS_Loop", @"TF_HS_Loop", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_TF_HS_Outro", @"TF_HS_Outro", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_TF_HS_PaytableUp", @"TF_HS_PaytableUp", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_TF_HS_NorvaTix", @"TF_HS_NorvaTix", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_TF_HS_ReelStop", @"TF_HS_ReelStop", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_TF_HS_Vox_7xPay", @"TF_HS_Vox_7xPay", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_TF_HS_Vox_Blazing7s", @"TF_HS_Vox_Blazing7s", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_TF_HS_Vox_DiamondLine", @"TF_HS_Vox_DiamondLine", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_TF_HS_Vox_DoubleJackpot", @"TF_HS_Vox_DoubleJackpot", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_TF_HS_Vox_TrippleJackpot", @"TF_HS_Vox_TrippleJackpot", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_TF_JP_FlameReturn", @"TF_JP_FlameReturn", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_TF_JP_FlameTouch", @"TF_JP_FlameTouch", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_TF_JP_LevelUp", @"TF_JP_LevelUp", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_TF_JP_Winner", @"TF_JP_Winner", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_TF_JPTower_Loop", @"TF_JPTower_Loop", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_TF_JPTower_TransIn", @"TF_JPTower_TransIn", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_TF_JPTower_TransOut", @"TF_JPTower_TransOut", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_TF_ProgressiveClickBell", @"TF_ProgressiveClickBell", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_TF_QH_Ding", @"TF_QH_Ding", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_TF_FG_LeadIn", @"TF_FG_LeadIn", AssetType.Audio));
			gameBundle.AddFileToLoad(new AssetData(@"SND_QHR_5OAK", @"QHR_5OAK", AssetType.Audio));

			// Appending the config is the last step; until it runs, none of the entries above is
			// queued for loading.
			assetConfigs.Add(gameBundle);
		}

		/// <summary>
		/// Assigned in InitializeAssets from the TwinFire96 and TwinFireCoords text assets.
		/// </summary>
		public MathLoader ml_TwinFire;
		public CoordLoader cl_TwinFire;

		/// <summary>
		/// Built in InitializeAssets by handing each payline text asset's string to
		/// PaylineConfigData.
		/// </summary>
		public PaylineConfigData pPaylines_Main;
		public PaylineConfigData pPaylines_Mini;

		/// <summary>
		/// Both arrays hold 53 entries, index-aligned with tileAssetNames in InitSymbols. Slots
		/// whose symbol is drawn by an entry in pAEComp_Symbols hold null.
		/// </summary>
		public AnimatingTileMap[] pAnims_BaseSymbols;
		public AnimatingTileMap[] pAnims_FreeSymbols;
		public AnimatingTileMap[] pAnims_MiniReel1_Symbols;
		public AnimatingTileMap[] pAnims_MiniReel2_Symbols;
		public AnimatingTileMap[] pAnims_MiniReel3_Symbols;
		public AnimatingTileMap[] pAnims_MiniReel4_Symbols;
		public AnimatingTileMap[] pAnims_MiniReel5_Symbols;

		/// <summary>
		/// Filled in the order Info_03, Info_01, Info_02, so the index does not follow the number
		/// in the asset name.
		/// </summary>
		public AnimatingAEComposition[] pAEComp_InfoBanners		= new AnimatingAEComposition[3];
		/// <summary>
		/// Shares its indexing with the first 17 tile names. InitTextures fills only slots 0, 1, 2,
		/// 3, 6, 8, 14, 15 and 16, exactly the indices for which InitSymbols leaves the tile maps
		/// null.
		/// </summary>
		public AnimatingAEComposition[] pAEComp_Symbols			= new AnimatingAEComposition[17];
		public AnimatingAEComposition pAEComp_BG_Background;
		public AnimatingAEComposition pAEComp_FS_Background;
		/// <summary>
		/// Slot i holds Info_Ladder_Lvl(i+5), so slot 0 is level 5 and slot 4 is level 9.
		/// </summary>
		public AnimatingAEComposition[] pAEComp_QHScatter_Banners = new AnimatingAEComposition[5];
		public AnimatingAEComposition pAEComp_GiGReel_Top;
		public AnimatingAEComposition pAEComp_GiGReel_Top_Mini;
		public AnimatingAEComposition pAEComp_GiG_Blackout;
		public AnimatingAEComposition pAEComp_GiG_WinBar;
		/// <summary>
		/// Slot i holds the composition whose name carries i+1, which holds for the pays, bottom,
		/// logo and mini reel arrays alike.
		/// </summary>
		public AnimatingAEComposition[] pAEComp_GiGReel_Bot		= new AnimatingAEComposition[5];
		/// <summary>
		/// Every slot is fetched from the one registered name Sym_MiniReel_Back_AECompData.
		/// </summary>
		public AnimatingAEComposition[] pAEComp_GiGReel_Bot_Mini= new AnimatingAEComposition[5];
		public AnimatingAEComposition[] pAEComp_GiGReel_Logo 	= new AnimatingAEComposition[5];
		public AnimatingAEComposition pAEComp_GiG_Payline_Single;
		public AnimatingAEComposition pAEComp_GiG_Payline_Diamond;
		public AnimatingAEComposition pAEComp_Ladder_Font;
		/// <summary>
		/// Slot 0 is the red right fireball and slot 1 the blue left one. The layer 3 particle loop
		/// in InitTextures follows the same order.
		/// </summary>
		public AnimatingAEComposition[] pAEComp_Ladder_Fireballs = new AnimatingAEComposition[2];
		public AnimatingAEComposition pAEComp_Tower_UpArrowFlash;
		public AnimatingAEComposition pAEComp_FS_Intro;
		public AnimatingAEComposition pAEComp_TouchToStart_Loop;
		public AnimatingAEComposition pAEComp_TouchToStart_Out;
		public AnimatingAEComposition pAEComp_Congrats_In;
		public AnimatingAEComposition pAEComp_Congrats_Loop;
		public AnimatingAEComposition pAEComp_Retrigger;
		public AnimatingAEComposition pAEComp_FiveOfKind;
		public AnimatingAEComposition pAEComp_BigWin;
		public AnimatingAEComposition pAEComp_HugeWin;
		public AnimatingAEComposition[] pAEComps_GiGPays		= new AnimatingAEComposition[5];
		/// <summary>
		/// Slot i holds Ladder_Lvl(i); every slot is set to loop in InitTextures.
		/// </summary>
		public AnimatingAEComposition[] pAEComp_Ladder_Level 	= new AnimatingAEComposition[10];
		public AnimatingAEComposition pAEComp_Landing_Bonus;
		public AnimatingAEComposition pAEComp_Landing_FreeGames;
		public AnimatingAEComposition pAEComp_Landing_JackpotTower;
		public AnimatingAEComposition pAEComp_Landing_QuickHit;
		public AnimatingAEComposition pAEComp_FreeGamesIntro;
		public AnimatingAEComposition pAEComp_JackpotTowerIntro;
		public AnimatingAEComposition pAEComp_ChooseAFlame;
		/// <summary>
		/// Slot i holds Overlay_Up(i+1).
		/// </summary>
		public AnimatingAEComposition[] pAEComp_Tower_Up 		= new AnimatingAEComposition[4];
		/// <summary>
		/// Five slots for four awards. Slot 0 holds Overlay_Collect, and slots 1 through 4 hold
		/// Overlay_Up1Collect through Overlay_Up4Collect, so the index equals the number in the
		/// name.
		/// </summary>
		public AnimatingAEComposition[] pAEComp_Tower_UpAndCollect = new AnimatingAEComposition[5];
		public AnimatingAEComposition pAEComp_WinnerBanner;
		public AnimatingAEComposition[] pAEComps_MiniGiGReels = new AnimatingAEComposition[5];
		public AnimatingAEComposition[] pAEComps_MiniGiGReels_Landing = new AnimatingAEComposition[5];

		/// <summary>
		/// All five fonts come from the "Fonts1" group, each picked out by its own name prefix.
		/// </summary>
		public PhantomFont pFont_GiGHelp;
		public PhantomFont pFont_GiGCredit;
		public PhantomFont pFont_Tally;
		public PhantomFont pFont_TowerBtm;
		public PhantomFont pFont_TowerTop;

		public NewPhantomParticleSystem pParticle_BigHugeWin_FlameBall;
		public NewPhantomParticleSystem pParticle_FiveOfAKind;
		public NewPhantomParticleSystem pParticle_FiveOfAKind_FlameBallTrail;
		public NewPhantomParticleSystem pParticle_Congrats_In_BlueBall;
		public NewPhantomParticleSystem pParticle_Congrats_In_RedBall;
		public NewPhantomParticleSystem pParticle_Congrats_In;
		public NewPhantomParticleSystem pParticle_Congrats_Out;
		public NewPhantomParticleSystem pParticle_Bkg;
		public NewPhantomParticleSystem pParticle_Over_FreeGames;
		public NewPhantomParticleSystem pParticle_Over_JackpotTower;
		public NewPhantomParticleSystem pParticle_SunExplodeFreegames;
		public NewPhantomParticleSystem pParticle_SunExplode_JackpotTower;
		public NewPhantomParticleSystem pParticle_LadderBall_Blue_Loop;
		public NewPhantomParticleSystem pParticle_LadderBall_Blue_A;
		public NewPhantomParticleSystem pParticle_LadderBall_Blue_B;
		public NewPhantomParticleSystem pParticle_LadderBall_Blue_Smoke;
		public NewPhantomParticleSystem pParticle_LadderBall_Red_Loop;
		public NewPhantomParticleSystem pParticle_LadderBall_Red_A;
		public NewPhantomParticleSystem pParticle_LadderBall_Red_B;
		public NewPhantomParticleSystem pParticle_LadderBall_Red_Smoke;
		public NewPhantomParticleSystem pParticle_CoinBurst;
		public NewPhantomParticleSystem pParticle_Sym_B;
		public NewPhantomParticleSystem pParticle_Sym_C;
		public NewPhantomParticleSystem pParticle_Sym_D;
		public NewPhantomParticleSystem pParticle_Sym_E;
		public NewPhantomParticleSystem pParticle_Sym_QuickHit;
		public NewPhantomParticleSystem pParticle_Sym_FreeGames;
		public NewPhantomParticleSystem pParticle_Sym_Wild_Flame;
		public NewPhantomParticleSystem pParticle_Sym_Wild_Sparkle;
		public NewPhantomParticleSystem pParticle_GiG_FlamesLeft;
		public NewPhantomParticleSystem pParticle_GiG_FlamesRight;
		/// <summary>
		/// Slot i holds the system for level i+1, matching the 1..9 suffixes registered in
		/// InitAssetConfigs.
		/// </summary>
		public NewPhantomParticleSystem[] pParticles_LadderFireTop = new NewPhantomParticleSystem[CONST_NUM_LADDERFIRE];
		public NewPhantomParticleSystem[] pParticles_LadderFireSide = new NewPhantomParticleSystem[CONST_NUM_LADDERFIRE];
		public NewPhantomParticleSystem[] pParticles_LadderFireWinner = new NewPhantomParticleSystem[CONST_NUM_LADDERFIRE];

		/// <summary>
		/// Runs the base initialization first, then builds the loaders and payline configs from the
		/// text assets, then fills the remaining fields in three passes. Every lookup here uses a
		/// name queued in InitAssetConfigs.
		/// </summary>
		protected override void InitializeAssets() 
		{	
			// Call base Initialize assets
			base.InitializeAssets();

			cl_TwinFire			= GetCoordLoader("TwinFireCoords");
			// The two false arguments are passed as given to the base GetMathLoader.
			ml_TwinFire			= GetMathLoader("TwinFire96", false, false);

			pPaylines_Main			= new PaylineConfigData(GetTextAsset("PaylineConfiguration_25_Lines_5x3_TwinFire").text);
			pPaylines_Mini			= new PaylineConfigData(GetTextAsset("PaylineConfiguration_1_Line_3x3_TwinFire").text);

			// InitTextures fills pAEComp_Symbols for the symbols that InitSymbols then leaves
			// without tile maps. The two passes together cover each of the first 17 symbol indices
			// with one representation or the other.
			InitTextures();
			InitSymbols();
			InitSounds();
		}

		/// <summary>
		/// Single samples start as new PhantomSample instances and array slots start null;
		/// InitSounds overwrites every one. Array sizes match the numbered clips registered: 3, 3,
		/// 5, 2, 6, 5 and 5.
		/// </summary>
		public PhantomSample[] pSamples_gig_ant = new PhantomSample[3];
		public PhantomSample pSample_Set4_AlarmBell = new PhantomSample();
		public PhantomSample[] pSamples_TF_BG_Ant = new PhantomSample[3];
		public PhantomSample pSample_TF_BG_BigWin = new PhantomSample();
		public PhantomSample pSample_TF_BG_CreditRollup = new PhantomSample();
		public PhantomSample pSample_TF_BG_CreditRollupSnap = new PhantomSample();
		public PhantomSample[] pSamples_TF_BG_HS_Hit = new PhantomSample[5];
		public PhantomSample[] pSamples_TF_BG_HS_Windup = new PhantomSample[2];
		public PhantomSample[] pSamples_TF_BG_Norvatix = new PhantomSample[6];
		public PhantomSample[] pSamples_TF_BG_ReelStop = new PhantomSample[5];
		public PhantomSample pSample_TF_Click = new PhantomSample();
		public PhantomSample pSample_TF_FG_Credit_Stop = new PhantomSample();
		public PhantomSample pSample_TF_FG_Credit_Sync = new PhantomSample();
		public PhantomSample pSample_TF_FG_Loop = new PhantomSample();
		public PhantomSample pSample_TF_FG_Touch = new PhantomSample();
		public PhantomSample pSample_TF_FG_TransIn = new PhantomSample();
		public PhantomSample pSample_TF_FG_TransOut = new PhantomSample();
		public PhantomSample pSample_TF_FG_WaitLoop = new PhantomSample();
		public PhantomSample pSample_TF_GameIntro = new PhantomSample();
		public PhantomSample pSample_TF_HS_BonusTrigger = new PhantomSample();
		public PhantomSample pSample_TF_HS_CreditRollupFixed = new PhantomSample();
		public PhantomSample pSample_TF_HS_Intro = new PhantomSample();
		public PhantomSample pSample_TF_HS_Loop = new PhantomSample();
		public PhantomSample pSample_TF_HS_Outro = new PhantomSample();
		public PhantomSample pSample_TF_HS_PaytableUp = new PhantomSample();
		public PhantomSample pSample_TF_HS_NorvaTix = new PhantomSample();
		public PhantomSample pSample_TF_HS_ReelStop = new PhantomSample();
		/// <summary>
		/// The slot order here (Blazing7s, DiamondLine, DoubleJackpot, TrippleJackpot, 7xPay)
		/// differs from the order in which the clips were registered.
		/// </summary>
		public PhantomSample[] pSamples_TF_HS_Vox = new PhantomSample[5];
		public PhantomSample pSample_TF_JP_FlameReturn = new PhantomSample();
		public PhantomSample pSample_TF_JP_FlameTouch = new PhantomSample();
		public PhantomSample pSample_TF_JP_LevelUp = new PhantomSample();
		public PhantomSample pSample_TF_JP_Winner = new PhantomSample();
		public PhantomSample pSample_TF_JPTower_Loop = new PhantomSample();
		public PhantomSample pSample_TF_JPTower_TransIn = new PhantomSample();
		public PhantomSample pSample_TF_JPTower_TransOut = new PhantomSample();
		public PhantomSample pSample_TF_ProgressiveClickBell = new PhantomSample();
		public PhantomSample pSample_TF_QH_Ding = new PhantomSample();
		public PhantomSample pSample_TF_FG_LeadIn = new PhantomSample();
		public PhantomSample pSample_QHR_5OAK = new PhantomSample();

		/// <summary>
		/// Looks up each sample by its SND_ key with the same true flag on every call. Numbered
		/// clips fill arrays at index number minus one, e.g. SND_TF_BG_ReelStop3 goes to slot 2.
		/// </summary>
		void InitSounds()
		{
			pSamples_gig_ant[0] = GetPhantomSample("SND_gig_ant1", true);
			pSamples_gig_ant[1] = GetPhantomSample("SND_gig_ant2", true);
			pSamples_gig_ant[2] = GetPhantomSample("SND_gig_ant3", true);
			pSample_Set4_AlarmBell = GetPhantomSample("SND_Set4_AlarmBell", true);
			pSamples_TF_BG_Ant[0] = GetPhantomSample("SND_TF_BG_Ant1", true);
			pSamples_TF_BG_Ant[1] = GetPhantomSample("SND_TF_BG_Ant2", true);
			pSamples_TF_BG_Ant[2] = GetPhantomSample("SND_TF_BG_Ant3", true);
			pSample_TF_BG_BigWin = GetPhantomSample("SND_TF_BG_BigWin", true);
			pSample_TF_BG_CreditRollup = GetPhantomSample("SND_TF_BG_CreditRollup", true);
			pSample_TF_BG_CreditRollupSnap = GetPhantomSample("SND_TF_BG_CreditRollupSnap", true);
			pSamples_TF_BG_HS_Hit[0] = GetPhantomSample("SND_TF_BG_HS_Hit1", true);
			pSamples_TF_BG_HS_Hit[1] = GetPhantomSample("SND_TF_BG_HS_Hit2", true);
			pSamples_TF_BG_HS_Hit[2] = GetPhantomSample("SND_TF_BG_HS_Hit3", true);
			pSamples_TF_BG_HS_Hit[3] = GetPhantomSample("SND_TF_BG_HS_Hit4", true);
			pSamples_TF_BG_HS_Hit[4] = GetPhantomSample("SND_TF_BG_HS_Hit5", true);
			pSamples_TF_BG_HS_Windup[0] = GetPhantomSample("SND_TF_BG_HS_Windup1", true);
			pSamples_TF_BG_HS_Windup[1] = GetPhantomSample("SND_TF_BG_HS_Windup2", true);
			pSamples_TF_BG_Norvatix[0] = GetPhantomSample("SND_TF_BG_Norvatix1", true);
			pSamples_TF_BG_Norvatix[1] = GetPhantomSample("SND_TF_BG_Norvatix2", true);
			pSamples_TF_BG_Norvatix[2] = GetPhantomSample("SND_TF_BG_Norvatix3", true);
			pSamples_TF_BG_Norvatix[3] = GetPhantomSample("SND_TF_BG_Norvatix4", true);
			pSamples_TF_BG_Norvatix[4] = GetPhantomSample("SND_TF_BG_Norvatix5", true);
			pSamples_TF_BG_Norvatix[5] = GetPhantomSample("SND_TF_BG_Norvatix6", true);
			pSamples_TF_BG_ReelStop[0] = GetPhantomSample("SND_TF_BG_ReelStop1", true);
			pSamples_TF_BG_ReelStop[1] = GetPhantomSample("SND_TF_BG_ReelStop2", true);
			pSamples_TF_BG_ReelStop[2] = GetPhantomSample("SND_TF_BG_ReelStop3", true);
			pSamples_TF_BG_ReelStop[3] = GetPhantomSample("SND_TF_BG_ReelStop4", true);
			pSamples_TF_BG_ReelStop[4] = GetPhantomSample("SND_TF_BG_ReelStop5", true);
			pSample_TF_Click = GetPhantomSample("SND_TF_Click", true);
			pSample_TF_FG_Credit_Stop = GetPhantomSample("SND_TF_FG_Credit_Stop", true);
			pSample_TF_FG_Credit_Sync = GetPhantomSample("SND_TF_FG_Credit_Sync", true);
			pSample_TF_FG_Loop = GetPhantomSample("SND_TF_FG_Loop", true);
			pSample_TF_FG_Touch = GetPhantomSample("SND_TF_FG_Touch", true);
			pSample_TF_FG_TransIn = GetPhantomSample("SND_TF_FG_TransIn", true);
			pSample_TF_FG_TransOut = GetPhantomSample("SND_TF_FG_TransOut", true);
			pSample_TF_FG_WaitLoop = GetPhantomSample("SND_TF_FG_WaitLoop", true);
			pSample_TF_GameIntro = GetPhantomSample("SND_TF_GameIntro", true);
			pSample_TF_HS_BonusTrigger = GetPhantomSample("SND_TF_HS_BonusTrigger", true);
			pSample_TF_HS_CreditRollupFixed = GetPhantomSample("SND_TF_HS_CreditRollupFixed", true);
			pSample_TF_HS_Intro = GetPhantomSample("SND_TF_HS_Intro", true);
			pSample_TF_HS_Loop = GetPhantomSample("SND_TF_HS_Loop", true);
			pSample_TF_HS_Outro = GetPhantomSample("SND_TF_HS_Outro", true);
			pSample_TF_HS_PaytableUp = GetPhantomSample("SND_TF_HS_PaytableUp", true);
			pSample_TF_HS_NorvaTix = GetPhantomSample("SND_TF_HS_NorvaTix", true);
			pSample_TF_HS_ReelStop = GetPhantomSample("SND_TF_HS_ReelStop", true);
			// Slot 4 takes the 7xPay clip even though it was registered first among the Vox clips,
			// so callers index by this order, not by registration order.
			pSamples_TF_HS_Vox[0] = GetPhantomSample("SND_TF_HS_Vox_Blazing7s", true);
			pSamples_TF_HS_Vox[1] = GetPhantomSample("SND_TF_HS_Vox_DiamondLine", true);
			pSamples_TF_HS_Vox[2] = GetPhantomSample("SND_TF_HS_Vox_DoubleJackpot", true);
			pSamples_TF_HS_Vox[3] = GetPhantomSample("SND_TF_HS_Vox_TrippleJackpot", true);
			pSamples_TF_HS_Vox[4] = GetPhantomSample("SND_TF_HS_Vox_7xPay", true);
			pSample_TF_JP_FlameReturn = GetPhantomSample("SND_TF_JP_FlameReturn", true);
			pSample_TF_JP_FlameTouch = GetPhantomSample("SND_TF_JP_FlameTouch", true);
			pSample_TF_JP_LevelUp = GetPhantomSample("SND_TF_JP_LevelUp", true);
			pSample_TF_JP_Winner = GetPhantomSample("SND_TF_JP_Winner", true);
			pSample_TF_JPTower_Loop = GetPhantomSample("SND_TF_JPTower_Loop", true);
			pSample_TF_JPTower_TransIn = GetPhantomSample("SND_TF_JPTower_TransIn", true);
			pSample_TF_JPTower_TransOut = GetPhantomSample("SND_TF_JPTower_TransOut", true);
			pSample_TF_ProgressiveClickBell = GetPhantomSample("SND_TF_ProgressiveClickBell", true);
			pSample_TF_QH_Ding = GetPhantomSample("SND_TF_QH_Ding", true);
			pSample_TF_FG_LeadIn = GetPhantomSample("SND_TF_FG_LeadIn", true);
			pSample_QHR_5OAK = GetPhantomSample("SND_QHR_5OAK", true);
		}

		/// <summary>
		/// Works in phases that depend on order. It fetches the particle systems first, because
		/// later steps clone them into composition layers. It then fetches compositions and sets
		/// colors, loop flags and disabled layers. It loads fonts, and finally replaces composition
		/// layers with particle sprites. Moving a layer replacement above the fetch of its particle
		/// system or composition would dereference a field that is still null.
		/// </summary>
		void InitTextures()
		{
			pParticle_BigHugeWin_FlameBall = GetNewParticleSystem(@"Over_BigHugeWin_FlameBall");
			pParticle_FiveOfAKind = GetNewParticleSystem(@"Over_FiveOfAKind");
			pParticle_FiveOfAKind_FlameBallTrail = GetNewParticleSystem(@"Over_FiveOfAKind_FlameBallTrail");
			pParticle_Congrats_In_BlueBall = GetNewParticleSystem(@"Congrats_In_BlueBall");
			pParticle_Congrats_In_RedBall = GetNewParticleSystem(@"Congrats_In_RedBall");
			pParticle_Congrats_In = GetNewParticleSystem(@"Congrats_In");
			pParticle_Congrats_Out = GetNewParticleSystem(@"Congrats_Out");
			pParticle_Bkg = GetNewParticleSystem(@"FgBgFire");
			pParticle_Over_FreeGames = GetNewParticleSystem(@"Over_FreeGames");
			pParticle_Over_JackpotTower = GetNewParticleSystem(@"Over_JackpotTower");
			pParticle_SunExplodeFreegames = GetNewParticleSystem(@"SunExplode_FreeGames");
			pParticle_SunExplode_JackpotTower = GetNewParticleSystem(@"SunExplode_JackpotTower");
			pParticle_LadderBall_Blue_Loop = GetNewParticleSystem(@"Over_FlameBallLoop_Blue");
			pParticle_LadderBall_Blue_A = GetNewParticleSystem(@"Over_FlameBallFlare_A_Blue");
			pParticle_LadderBall_Blue_B = GetNewParticleSystem(@"Over_FlameBallFlare_B_Blue");
			pParticle_LadderBall_Blue_Smoke = GetNewParticleSystem(@"Over_FlameBallSmoke_Blue");
			pParticle_LadderBall_Red_Loop = GetNewParticleSystem(@"Over_FlameBallLoop_Orange");
			pParticle_LadderBall_Red_A = GetNewParticleSystem(@"Over_FlameBallFlare_A_Orange");
			pParticle_LadderBall_Red_B = GetNewParticleSystem(@"Over_FlameBallFlare_B_Orange");
			pParticle_LadderBall_Red_Smoke = GetNewParticleSystem(@"Over_FlameBallSmoke_Orange");
			pParticle_CoinBurst = GetNewParticleSystem(@"CoinToss");
			// Of all the particle systems fetched here, only the coin burst is set to loop.
			pParticle_CoinBurst.SetLoopFlag(true);
			pParticle_Sym_B = GetNewParticleSystem(@"Sym_B_Flames");
			pParticle_Sym_C = GetNewParticleSystem(@"Sym_C_Flames");
			pParticle_Sym_D = GetNewParticleSystem(@"Sym_D_Flames");
			pParticle_Sym_E = GetNewParticleSystem(@"Sym_E_Flames");
			pParticle_Sym_QuickHit = GetNewParticleSystem(@"Sym_QuickHit_Sparkles");
			pParticle_Sym_FreeGames = GetNewParticleSystem(@"Sym_FreeGames_Jackpot_Bonus_Sparkles");
			pParticle_Sym_Wild_Flame = GetNewParticleSystem(@"Sym_Wild_Flames");
			pParticle_Sym_Wild_Sparkle = GetNewParticleSystem(@"Sym_Wild_Sparkles");
			pParticle_GiG_FlamesLeft = GetNewParticleSystem(@"Logo_FireLeft");
			pParticle_GiG_FlamesRight = GetNewParticleSystem(@"Logo_FireRight");
			// Fills all three ladder fire arrays in one pass; i = 0 fetches the three systems
			// whose names end in _1.
			for(int i=0;i<CONST_NUM_LADDERFIRE;++i){
				pParticles_LadderFireTop[i] = GetNewParticleSystem(CONST_STR_LADDERFIRE_TOP_PREFIX + (i+1).ToString());
				pParticles_LadderFireSide[i] = GetNewParticleSystem(CONST_STR_LADDERFIRE_SIDE_PREFIX + (i+1).ToString());
				pParticles_LadderFireWinner[i] = GetNewParticleSystem(CONST_STR_LADDERFIRE_WINNER_PREFIX + (i+1).ToString());
			}

			// Both background compositions get red on layer 0 and blue on layer 1. The same two
			// colors are applied again to the free games background just below.
			pAEComp_BG_Background = GetAeComposition("BG_Bkg_AECompData");
			pAEComp_BG_Background.SetColorForLayer(0, _BG_REDCOLOR);
			pAEComp_BG_Background.SetColorForLayer(1, _BG_BLUECOLOR);
			pAEComp_FS_Background = GetAeComposition("FG_Bkg_AECompData");
			pAEComp_FS_Background.SetColorForLayer(0, _BG_REDCOLOR);
			pAEComp_FS_Background.SetColorForLayer(1, _BG_BLUECOLOR);
			pAEComp_GiGReel_Top = GetAeComposition("Reel_Top_AECompData");
			pAEComp_GiGReel_Top_Mini = GetAeComposition("Reel_Top_Mini_AECompData");
			pAEComp_GiG_Blackout = GetAeComposition("Reel_Bkg_Blackout_AECompData");
			pAEComp_GiG_WinBar = GetAeComposition("Reel_WinBar_AECompData");
			pAEComp_GiG_Payline_Single  = GetAeComposition("Reel_01_payline_AECompData");
			pAEComp_GiG_Payline_Diamond = GetAeComposition("Reel_02_payline_AECompData");
			pAEComp_Ladder_Font			= GetAeComposition("Ladder_FramesFonts_AECompData");
			// Slot 0 is the red right composition and slot 1 the blue left one. The fireball loop
			// at the end picks the red particle loop for i == 0, so it relies on this order.
			pAEComp_Ladder_Fireballs [0]	= GetAeComposition("Ladder_FireballRedRight_AECompData");
			pAEComp_Ladder_Fireballs [1]	= GetAeComposition("Ladder_FireballBlueLeft_AECompData");
			pAEComp_FS_Intro			= GetAeComposition("Overlay_FGCredits_AECompData");
			pAEComp_TouchToStart_Loop 	= GetAeComposition("Overlay_PressToStartLoop_AECompData");
			// Only some compositions loop: touch to start, congratulations loop, choose flame,
			// ladder levels, up arrow flash and both backgrounds. All others keep their default.
			pAEComp_TouchToStart_Loop.SetLoopFlag(true);
			pAEComp_TouchToStart_Out 	= GetAeComposition("Overlay_PressToStartOut_AECompData");
			pAEComp_Congrats_In = GetAeComposition("Overlay_CongratulationsIn_AECompData");
			pAEComp_Congrats_Loop = GetAeComposition("Overlay_CongratulationsLoop_AECompData");
			pAEComp_Congrats_Loop.SetLoopFlag(true);
			pAEComp_Retrigger = GetAeComposition("Overlay_MoreFG_AECompData");
			pAEComp_FiveOfKind = GetAeComposition("Overlay_5Kind_AECompData");
			pAEComp_BigWin = GetAeComposition("Overlay_BigWin_AECompData");
			pAEComp_HugeWin = GetAeComposition("Overlay_HugeWin_AECompData");
			// Indices follow tileAssetNames: 0 Wild, 1 A, 2 B, 3 C, 6 F, 8 QuickHit, 14 FreeGames,
			// 15 JackpotTower, 16 Bonus. Slots 4, 5, 7 and 9 through 13 stay unassigned by this
			// method.
			pAEComp_Symbols[0] = GetAeComposition("Sym_Wild_AECompData");
			pAEComp_Symbols[1] = GetAeComposition("Sym_A_AECompData");
			pAEComp_Symbols[2] = GetAeComposition("Sym_B_AECompData");
			pAEComp_Symbols[3] = GetAeComposition("Sym_C_AECompData");
			pAEComp_Symbols[6] = GetAeComposition("Sym_F_AECompData");
			pAEComp_Symbols[8] = GetAeComposition("Sym_QuickHit_AECompData");
			pAEComp_Symbols[14]= GetAeComposition("Sym_FreeGames_AECompData");
			pAEComp_Symbols[15]= GetAeComposition("Sym_JackpotTower_AECompData");
			pAEComp_Symbols[16]= GetAeComposition("Sym_Bonus_AECompData");
			// Tinting happens right after the fetch because SetColorForLayer is called on these
			// slots and needs them filled.
			pAEComp_Symbols[14].SetColorForLayer(0, _SYMBOL_YELLOW);
			pAEComp_Symbols[15].SetColorForLayer(0, _SYMBOL_YELLOW);
			pAEComp_Symbols[16].SetColorForLayer(0, _SYMBOL_BLUE);
			pAEComp_Landing_Bonus = GetAeComposition("Sym_Bonus_Anticipation_AECompData");
			pAEComp_Landing_FreeGames = GetAeComposition("Sym_FreeGames_Anticipation_AECompData");
			pAEComp_Landing_JackpotTower = GetAeComposition("Sym_JackpotTower_Anticipation_AECompData");
			pAEComp_Landing_QuickHit = GetAeComposition("Sym_QuickHit_Anticipation_AECompData");
			pAEComp_Landing_FreeGames.SetColorForLayer(0, _SYMBOL_YELLOW);
			pAEComp_Landing_JackpotTower.SetColorForLayer(0, _SYMBOL_YELLOW);
			pAEComp_Landing_Bonus.SetColorForLayer(0, _SYMBOL_BLUE);
			pAEComp_JackpotTowerIntro = GetAeComposition ("Overlay_JackpotTower_AECompData");
			pAEComp_FreeGamesIntro = GetAeComposition ("Overlay_FreeGames_FullComp_AECompData");
			pAEComp_ChooseAFlame = GetAeComposition ("Overlay_ChooseFlame_AECompData");
			pAEComp_ChooseAFlame.SetLoopFlag (true);
			// The stored order is 03, 01, 02.
			pAEComp_InfoBanners[0] = GetAeComposition("Info_03_AECompData");
			pAEComp_InfoBanners[1] = GetAeComposition("Info_01_AECompData");
			pAEComp_InfoBanners[2] = GetAeComposition("Info_02_AECompData");
			pAEComp_WinnerBanner = GetAeComposition("Overlay_Winner_AECompData");
			// Zero-based like the registration loop, and every ladder level is set to loop
			// immediately after it is fetched.
			for(int i=0;i<CONST_NUM_LADDER_LEVELS;++i){
				pAEComp_Ladder_Level[i] = GetAeComposition(CONST_STR_LADDER_LEVEL_PREFIX + i.ToString() + CONST_STR_AE_POST);
				pAEComp_Ladder_Level[i].SetLoopFlag(true);
			}
			// Fetches the five GiG sets by the same i+1 names used at registration. The mini back
			// slot takes the same single name on each of the five passes.
			for(int i=0;i<CONST_NUM_GIG; ++i)
			{
				pAEComps_GiGPays[i] = GetAeComposition(CONST_STR_GIG_PAYS_PREFIX+(i+1).ToString() + CONST_STR_AE_POST);
				pAEComp_GiGReel_Bot[i] = GetAeComposition(CONST_STR_GIG_REELS_BOT_PREFIX+(i+1).ToString() + CONST_STR_AE_POST);
				pAEComp_GiGReel_Logo[i] = GetAeComposition(CONST_STR_GIG_REELS_LOGO_PREFIX+(i+1).ToString() + CONST_STR_AE_POST);
				pAEComp_GiGReel_Bot_Mini[i] = GetAeComposition("Sym_MiniReel_Back_AECompData");
				pAEComps_MiniGiGReels[i] = GetAeComposition(CONST_STR_GIG_REELS_SYM_PREFIX + (i+1).ToString() + CONST_STR_AE_POST);
				pAEComps_MiniGiGReels_Landing[i] = GetAeComposition(CONST_STR_GIG_REELS_SYM_LANDING_PREFIX + (i+1).ToString() + CONST_STR_AE_POST);
			}
			for(int i=0;i<CONST_NUM_TOWER_AWARDS;++i){
				pAEComp_Tower_Up[i] = GetAeComposition(CONST_STR_TOWER_AWARD_PREFIX + (i+1).ToString() + CONST_STR_AE_POST);
				// Writes to i+1, so i = 0 fills slot 1 with Overlay_Up1Collect and i = 3 fills
				// slot 4. Slot 0 is left for the plain collect overlay assigned after the loop.
				pAEComp_Tower_UpAndCollect[i+1] = GetAeComposition(CONST_STR_TOWER_AWARD_PREFIX + (i+1).ToString() + "Collect_AECompData");
			}
			// Uses the same i + CONST_NUM_GIG offset as registration, so slot 0 receives
			// Info_Ladder_Lvl5.
			for(int i=0;i<CONST_NUM_QH_SCATTER_BANNER;++i){
				pAEComp_QHScatter_Banners[i] = GetAeComposition(CONST_STR_QH_SCATTER_BANNER_PREFIX + (i+CONST_NUM_GIG).ToString() + CONST_STR_AE_POST);
			}
			

			// Fills the one slot the award loop skipped.
			pAEComp_Tower_UpAndCollect [0] = GetAeComposition ("Overlay_Collect_AECompData");
			pAEComp_Tower_UpArrowFlash = GetAeComposition ("Overlay_UpSelection_AECompData");
			pAEComp_Tower_UpArrowFlash.SetLoopFlag (true);

			// Each font is taken from the "Fonts1" group and picked by its name prefix.
			pFont_GiGHelp = GetPhantomFont("Fonts1", "ReelCreditFont_");
			pFont_GiGCredit = GetPhantomFont("Fonts1", "GiGfont_");
			pFont_Tally = GetPhantomFont("Fonts1", "tallyFont_");
			pFont_TowerBtm = GetPhantomFont("Fonts1", "LadderTallyBtm_");
			pFont_TowerTop = GetPhantomFont("Fonts1", "LadderTally_");

			// A separate animation added to animate simultaneously
			pAEComp_Congrats_In.SetAttachedLayersToAnimateSimultaneously(true);
			// Layers are addressed by index within the composition. Each sprite wraps Clone() of a
			// particle system fetched earlier in this method, and all congratulations replacements
			// pass false as the last argument.
			pAEComp_Congrats_In.ReplaceLayerWithPhantomSprite (4, PhantomSpriteFactory.CreateParticleSprite(pParticle_Congrats_In_BlueBall.Clone(), _CENTER, 1.0f, true, true), false);
			// A separate animation added to animate simultaneously
			pAEComp_Congrats_In.ReplaceLayerWithPhantomSprite (3, PhantomSpriteFactory.CreateParticleSprite(pParticle_Congrats_In_RedBall.Clone(), _CENTER, 1.0f, true, true), false);
			// A separate animation added to animate simultaneously
			pAEComp_Congrats_In.ReplaceLayerWithPhantomSprite (0, PhantomSpriteFactory.CreateParticleSprite(pParticle_Congrats_In.Clone(), _CENTER, 1.0f, true, true), false);
			// A separate animation added to animate simultaneously
			pAEComp_FiveOfKind.SetAttachedLayersToAnimateSimultaneously(true);
			// These five-of-a-kind sprites pass false as the fourth CreateParticleSprite argument,
			// where every other call in this method passes true.
			pAEComp_FiveOfKind.ReplaceLayerWithPhantomSprite (11, PhantomSpriteFactory.CreateParticleSprite(pParticle_FiveOfAKind.Clone(), _CENTER, 1.0f, false, true), false);
			// A separate animation added to animate simultaneously
			pAEComp_FiveOfKind.ReplaceLayerWithPhantomSprite (13, PhantomSpriteFactory.CreateParticleSprite(pParticle_FiveOfAKind_FlameBallTrail.Clone(), _CENTER, 1.0f, false, true), false);
			// A separate animation added to animate simultaneously
			pAEComp_BigWin.SetAttachedLayersToAnimateSimultaneously(true);
			// BigWin and HugeWin both replace layer 1, and each takes its own Clone() of the same
			// flame ball system.
			pAEComp_BigWin.ReplaceLayerWithPhantomSprite (1, PhantomSpriteFactory.CreateParticleSprite(pParticle_BigHugeWin_FlameBall.Clone(), _CENTER, 1.0f, true, true), false);
			// A separate animation added to animate simultaneously
			pAEComp_HugeWin.SetAttachedLayersToAnimateSimultaneously(true);
			pAEComp_HugeWin.ReplaceLayerWithPhantomSprite (1, PhantomSpriteFactory.CreateParticleSprite(pParticle_BigHugeWin_FlameBall.Clone(), _CENTER, 1.0f, true, true), false);
			// A separate animation added to animate simultaneously
			pAEComp_Ladder_Font.SetAttachedLayersToAnimateSimultaneously(true);
			
			// Background
			// A separate animation added to animate simultaneously
			pAEComp_BG_Background.SetLoopFlag(true);
			pAEComp_BG_Background.SetAttachedLayersToAnimateSimultaneously(true);
			// The background sprite is built from pParticle_Bkg itself, not a Clone(), and the
			// free games background below also passes that same field.
			pAEComp_BG_Background.ReplaceLayerWithPhantomSprite (2, PhantomSpriteFactory.CreateParticleSprite(pParticle_Bkg, _CENTER, 1.0f, true, true), false);
			
			// Background
			// A separate animation added to animate simultaneously
			pAEComp_FS_Background.SetLoopFlag(true);
			pAEComp_FS_Background.SetAttachedLayersToAnimateSimultaneously(true);
			pAEComp_FS_Background.ReplaceLayerWithPhantomSprite (2, PhantomSpriteFactory.CreateParticleSprite(pParticle_Bkg, _CENTER, 1.0f, true, true), false);
			// A separate animation added to animate simultaneously
			pAEComp_JackpotTowerIntro.SetAttachedLayersToAnimateSimultaneously(true);
			// JackpotTowerIntro has two layers replaced, 0 and 13, each with a clone of a
			// different jackpot tower particle system.
			pAEComp_JackpotTowerIntro.ReplaceLayerWithPhantomSprite (0, PhantomSpriteFactory.CreateParticleSprite(pParticle_Over_JackpotTower.Clone(), _CENTER, 1.0f, true, true), false);
			// A separate animation added to animate simultaneously
			pAEComp_JackpotTowerIntro.ReplaceLayerWithPhantomSprite (13, PhantomSpriteFactory.CreateParticleSprite(pParticle_SunExplode_JackpotTower.Clone(), _CENTER, 1.0f, true, true), false);
			// A separate animation added to animate simultaneously
			pAEComp_FreeGamesIntro.SetAttachedLayersToAnimateSimultaneously(true);
			// Mirrors the jackpot tower intro with the free games particle systems, but on layers
			// 0 and 2.
			pAEComp_FreeGamesIntro.ReplaceLayerWithPhantomSprite (0, PhantomSpriteFactory.CreateParticleSprite(pParticle_Over_FreeGames.Clone(), _CENTER, 1.0f, true, true), false);
			// A separate animation added to animate simultaneously
			pAEComp_FreeGamesIntro.ReplaceLayerWithPhantomSprite (2, PhantomSpriteFactory.CreateParticleSprite(pParticle_SunExplodeFreegames.Clone(), _CENTER, 1.0f, true, true), false);
			// A separate animation added to animate simultaneously
			for( int i = 0; i < 2; ++i)
			{
				// Both fireballs replace layer 3. For i == 0 it uses the red loop, matching the
				// RedRight composition in slot 0, and for i == 1 the blue loop.
				pAEComp_Ladder_Fireballs[i].SetAttachedLayersToAnimateSimultaneously(true);
				pAEComp_Ladder_Fireballs[i].ReplaceLayerWithPhantomSprite (3, 
				                                                           PhantomSpriteFactory.CreateParticleSprite(
					i==0 ? pParticle_LadderBall_Red_Loop.Clone() : pParticle_LadderBall_Blue_Loop.Clone(), 
					_CENTER, 1.0f, true, true), false);
			}

			// Symbols

			// Map the syms that have a flamey ribbon and then kill that animation
			// Effectively, this dissallows a scatter blowing up in the middle of a reel
			// and generating unsightly flamey ribbons

			pAEComp_Symbols[0].SetAttachedLayersToAnimateSimultaneously(true); // wild

			// With 43-14, no ribbons are being used anymore.
			pAEComp_Symbols[0].SetLayerDisabled(5, true);
			// Layers are disabled by index inside each symbol's composition. B and C both disable
			// layer 9, the remaining symbols each disable a different index, and Wild has two
			// layers disabled.
			pAEComp_Symbols[0].SetLayerDisabled(1, true);
			pAEComp_Symbols[2].SetAttachedLayersToAnimateSimultaneously(true); // B
			pAEComp_Symbols[2].SetLayerDisabled(9, true);
			pAEComp_Symbols[3].SetAttachedLayersToAnimateSimultaneously(true); // C
			pAEComp_Symbols[3].SetLayerDisabled(9, true);
			pAEComp_Symbols[8].SetAttachedLayersToAnimateSimultaneously(true); // quickhit
			pAEComp_Symbols[8].SetLayerDisabled(19, true);
			// Slots 14, 15 and 16 have a layer disabled without the simultaneous-animation call
			// made for the other symbols above.
			pAEComp_Symbols[14].SetLayerDisabled(14, true);
			
			pAEComp_Symbols[15].SetLayerDisabled(12, true);
			pAEComp_Symbols[16].SetLayerDisabled(13, true);

			// Add gig logo fire !
			int[] layerid_lookups = new int[5]{5, 5, 5, 5, 4};
			// Each logo replaces four consecutive layers starting at layerid_lookups[i]. Logos 1
			// to 4 replace layers 5 to 8, and logo 5 replaces layers 4 to 7.
			for(int i = 0; i < CONST_NUM_GIG; ++i)
			{
				pAEComp_GiGReel_Logo[i].SetAttachedLayersToAnimateSimultaneously(true);
				for(int j = 0; j < 4; ++j)
				{
					// j = 0 and 1 use the right flame system, j = 2 and 3 the left. For logo 1
					// that puts right flames on layers 5 and 6 and left flames on 7 and 8.
					pAEComp_GiGReel_Logo[i].ReplaceLayerWithPhantomSprite(layerid_lookups[i] + j, PhantomSpriteFactory.CreateParticleSprite( j < 2 ? pParticle_GiG_FlamesRight.Clone() : pParticle_GiG_FlamesLeft.Clone(), _CENTER, 1.0f, true, true), false);
				}
			}
		}

		/// <summary>
		/// Builds base and free tile maps for all 53 symbol indices except those drawn by an AE
		/// composition in pAEComp_Symbols, which are left null.
		/// </summary>
		void InitSymbols()
		{
			// 17 main symbols at indices 0 to 16, then 36 mini reel entries. Reel 1 has 6 (17 to
			// 22), reel 2 has 6 (23 to 28), reel 3 has 10 (29 to 38), reel 4 has 7 (39 to 45) and
			// reel 5 has 7 (46 to 52). Repeated names such as the blank get a separate tile map
			// per occurrence, and the array length has to stay 53 to match the loop.
			string[] tileAssetNames= new string[53]
			{
				"Sym_Wild",
				"Sym_A",
				"Sym_B",
				"Sym_C",
				"Sym_D",
				"Sym_E",
				"Sym_F",
				"Sym_G",
				"Sym_QuickHit",
				"Sym_Reel_01",
				"Sym_Reel_02",
				"Sym_Reel_03",
				"Sym_Reel_04",
				"Sym_Reel_05",
				"Sym_FreeGames",
				"Sym_TowerJackpot",
				"Sym_Scatter_Bonus",
 				// mini reel symbols
				"miniReel_Sym_blank",	// reel1
				"miniReel_Sym_jackpotBar",
				"miniReel_Sym_5bar",
				"miniReel_Sym_1blz7",
				"miniReel_Sym_2blz7",
				"miniReel_Sym_3blz7",

				"miniReel_Sym_blank",	// reel2
				"miniReel_Sym_1bar",
				"miniReel_Sym_2bar",
				"miniReel_Sym_3bar",
				"miniReel_Sym_red7",
				"miniReel_Sym_blz7_diamond",

				"miniReel_Sym_blank",		// reel3
				"miniReel_Sym_blank",
				"miniReel_Sym_blank",
				"miniReel_Sym_blank",
				"miniReel_Sym_jackpotBar",
				"miniReel_Sym_5bar",
				"miniReel_Sym_1blz7",
				"miniReel_Sym_2blz7",
				"miniReel_Sym_3blz7",
				"miniReel_Sym_dblJackpot",

				"miniReel_Sym_blank",		// reel4
				"miniReel_Sym_jackpotBar",
				"miniReel_Sym_5bar",
				"miniReel_Sym_1blz7",
				"miniReel_Sym_2blz7",
				"miniReel_Sym_3blz7",
				"miniReel_tripleJackpot_Sym_AA_trplJackpot",

				"miniReel_Sym_blank",		// reel5
				"miniReel_Sym_cherry",
				"miniReel_Sym_1bar",
				"miniReel_Sym_2bar",
				"miniReel_Sym_3bar",
				"miniReel_Sym_blz7",
				"miniReel_Sym_7xPays"
			};

			// Base and free arrays are sized identically and filled in the same pass, so a given
			// index refers to the same symbol in both.
			pAnims_BaseSymbols = new AnimatingTileMap[53];
			pAnims_FreeSymbols = new AnimatingTileMap[53];
			for(int i = 0; i < 53; ++i)
			{
				// Are we a symbol that's been cut?
				bool ok = DidWeCutTheAECompForThisSymbol(i);

				// Symbols animated by an AE comp need no tile map
				if(!ok && (i < 9 || i > 13) && i < 17)
				{
					// Reached only for indices 0 to 8 and 14 to 16 whose DidWeCut check is false.
					// For i = 2 the condition is true, so it gets null; for i = 4, ok is true, so
					// it gets a tile map; for i = 10, both range tests fail, so it gets a tile
					// map; for i = 20, i < 17 fails, so it gets a tile map.
					pAnims_BaseSymbols[i] = null;
					pAnims_FreeSymbols[i] = null; 
				}
				else 
				{
					// Base and free each get their own AnimatingTileMap from a separate
					// GetPhantomTileMap call on the same single name, with null, three zeros and
					// the shared framerate.
					pAnims_BaseSymbols[i] = new AnimatingTileMap(GetPhantomTileMap(new string[1]{tileAssetNames[i]}), null, 0, 0, 0, _STANDARD_FRAMERATE);
					pAnims_FreeSymbols[i] = new AnimatingTileMap(GetPhantomTileMap(new string[1]{tileAssetNames[i]}), null, 0, 0, 0, _STANDARD_FRAMERATE); 
				}
			}
		}

		/// <summary>
		/// True only for indices 4, 5 and 7 (D, E and G). Those symbols have no composition fetched
		/// in InitTextures, so InitSymbols must give them tile maps even though they fall in the
		/// range that otherwise gets null.
		/// </summary>
		private bool DidWeCutTheAECompForThisSymbol(int nSymbol)
		{
			return nSymbol == 4 || nSymbol == 5 || nSymbol == 7;
		}
	}
}
