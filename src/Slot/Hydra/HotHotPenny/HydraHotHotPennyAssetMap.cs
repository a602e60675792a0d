/*
 * Declares the textures, tile-map animations, fonts and sounds of the Hot Hot Penny game and fills
 * them from one asset bundle in two passes. InitAssetConfigs runs the base setup, then lists eight
 * numbered JSON entries, the Fonts and HHPBackground JSON, a coordinates text file and thirty-one
 * audio clips under HydraHotHotPenny.unity3d, and appends that config to assetConfigs.
 * InitializeAssets runs the base setup, then fetches textures by name and builds a frame-name
 * array for each tile map. It then wraps some of the maps in AnimatingTileMap players and fetches
 * the fonts and samples by the names registered earlier.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot;
using UnityEngine.UI;

namespace RENNOTIA.Foundation.Slot.Hydra.HotHotPenny
{
	public class HydraHotHotPennyAssetMap : AssetMap
	{
		public PhantomTexture pTexture_HotBetReelFrame;
		public PhantomTexture pTexture_HHPBackground;
		public PhantomTexture pTexture_TallyBoard;
		public PhantomTexture pTexture_TransIn_Spins;
		public PhantomTexture pTexture_TransIn_PicksAwarded;
		public PhantomTexture pTexture_TransIn_PlusPanel;
		public PhantomTexture pTexture_MoreSpinsAwarded;
		public PhantomTexture pTexture_HHPTopBanner;
		public PhantomTexture pTexture_FSAwarded;
		public PhantomTexture pTexture_BonusWon;

		public PhantomTileMap pTileMap_HotBetButtonFlame;
		public PhantomTileMap pTileMap_HotBetReelFlame;
		public PhantomTileMap pTileMap_HotBetTitle;
		public PhantomTileMap pTileMap_PennyIdleLoopPick;
		public PhantomTileMap pTileMap_PennyIdleLoopReels;
		public PhantomTileMap pTileMap_PennyIdleLoopTally;
		public PhantomTileMap pTileMap_PennyPickCircle;
		public PhantomTileMap pTileMap_PennyPickReturn;
		public PhantomTileMap pTileMap_PennyToTallyStart;
		public PhantomTileMap pTileMap_PennyToTallyMiddle;
		public PhantomTileMap pTileMap_PennyToTallyEnd;
		public PhantomTileMap pTileMap_PickedCoin;
		public PhantomTileMap pTileMap_PickedSpins;
		public PhantomTileMap pTileMap_RespinReelFire;
		public PhantomTileMap pTileMap_RespinTextAnim;
		public PhantomTileMap pTileMap_TallyExplode;
		public PhantomTileMap pTileMap_TallyFire;

		public PhantomTileMap[] pTileMap_CollectedPenniesPrizes = new PhantomTileMap[3];
		/// <summary>
		/// Built from the HHPPickAssets_00 to HHPPickAssets_07 frame names rather than from a
		/// PickedPrizes stem.
		/// </summary>
		public PhantomTileMap pTileMap_PickedPrizes;

		/// <summary>
		/// The nine overlay frames are split across two maps: PennyOverlays_00 to _05 go here, and
		/// _06 to _08 go to pTileMap_PennyOverlaysBG.
		/// </summary>
		public PhantomTileMap pTileMap_PennyOverlays;
		public PhantomTileMap pTileMap_PennyOverlaysBG;

		/// <summary>
		/// Built from the same five names, TallyExplode_00 to TallyExplode_04, as
		/// pTileMap_TallyExplode.
		/// </summary>
		public PhantomTileMap pTileMap_Explode;

		/// <summary>
		/// Each player takes one of the tile maps above plus a first frame, a last frame and 16f.
		/// For that reason each one can only be created after its tile map has been assigned in
		/// InitializeAssets.
		/// </summary>
		public AnimatingTileMap pAnimTilemap_HotBetButtonFlame;
		public AnimatingTileMap pAnimTilemap_HotBetReelFlame;
		public AnimatingTileMap pAnimTilemap_HotBetTitle;
		public AnimatingTileMap pAnimTilemap_RespinText;
		public AnimatingTileMap pAnimTilemap_PennyIdleLoopReels;
		public AnimatingTileMap pAnimTilemap_PennyIdleLoopPick;
		public AnimatingTileMap pAnimTilemap_PennyIdleLoopTally;
		/// <summary>
		/// Five separate players, one per slot, all created over the single
		/// pTileMap_RespinReelFire.
		/// </summary>
		public AnimatingTileMap[] pAnimTilemap_RespinReelFire = new AnimatingTileMap[5];

		public AnimatingAEComposition pAECompData_HHModeActivate;

		/// <summary>
		/// Both come from the Fonts JSON entry and are told apart only by the second names passed
		/// with it, "BonusWonFont_" and "TallyPicksFont_".
		/// </summary>
		public PhantomFont pFont_TallyBonusWonAndSpins;
		public PhantomFont pFont_TallyPicks;

		/// <summary>
		/// Each sample is fetched with GetPhantomSample under the exact clip name registered in
		/// InitAssetConfigs. A new sample therefore needs both a registration there and a fetch in
		/// InitializeAssets.
		/// </summary>
		public PhantomSample pSample_en_US_end_02;
		public PhantomSample pSample_en_US_instruct_01;
		public PhantomSample pSample_en_US_instruct_03;
		public PhantomSample pSample_en_US_instruct_04;
		public PhantomSample pSample_en_US_instruct_05;
		public PhantomSample pSample_en_US_instruct_06;
		public PhantomSample pSample_en_US_outro_01;
		public PhantomSample pSample_en_US_outro_02;
		public PhantomSample pSample_en_US_penny_speech_02;
		public PhantomSample pSample_hhp_bangupwinbig;
		public PhantomSample pSample_hhp_bangupwinsmall;
		public PhantomSample pSample_hhp_buildup;
		public PhantomSample pSample_hhp_exploding_head;
		public PhantomSample pSample_hhp_flyby;
		public PhantomSample pSample_hhp_magic;
		public PhantomSample pSample_hhp_magic_up;
		public PhantomSample pSample_hhp_music_intro;
		public PhantomSample pSample_hhp_penny_award;
		public PhantomSample pSample_hhp_penny_award_2;
		public PhantomSample pSample_hhp_placardhit;
		public PhantomSample pSample_hhp_poof;
		public PhantomSample pSample_hhp_respin_win;
		public PhantomSample pSample_hhp_respin2;
		public PhantomSample pSample_hhp_slam1;
		public PhantomSample pSample_hhp_slam2;
		public PhantomSample pSample_hhp_slam3;
		public PhantomSample pSample_hhp_touch;
		public PhantomSample pSample_hhp_transition;
		public PhantomSample pSample_REEL_STOP_01;
		public PhantomSample pSample_hhp_pickem_loop;
		public PhantomSample pSample_hhp_pickem_outro;

		public HydraHotHotPennyAssetMap(Atlas atlas) : base(atlas)
		{

		}

		/// <summary>
		/// The base call runs first, so any configs it adds come before this game's config in
		/// assetConfigs.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs();

			int i;

			AssetConfig hydraHHPAssetConfig = new AssetConfig("HydraHotHotPenny.unity3d");
			// The loop runs from 1 to 8 inclusive and registers the eight JSON entries
			// HotHotPenny1 to HotHotPenny8.
			for (i = 1; i <= 8; i++)
			{
				hydraHHPAssetConfig.AddFileToLoad(new JsonAssetData("HotHotPenny"+i));
			}

			hydraHHPAssetConfig.AddFileToLoad(new JsonAssetData("Fonts"));
			hydraHHPAssetConfig.AddFileToLoad(new JsonAssetData("HHPBackground"));

			hydraHHPAssetConfig.AddFileToLoad(new AssetData("HHP_UNITY_Coords", AssetType.Text));

			// Thirty-one clips, each registered under its bare name. InitializeAssets fetches
			// every one with the same string, so renaming a clip means editing both places.
			hydraHHPAssetConfig.AddFileToLoad(new AssetData("en_US_end_02", AssetType.Audio));
			hydraHHPAssetConfig.AddFileToLoad(new AssetData("en_US_instruct_01", AssetType.Audio));
			hydraHHPAssetConfig.AddFileToLoad(new AssetData("en_US_instruct_03", AssetType.Audio));
			hydraHHPAssetConfig.AddFileToLoad(new AssetData("en_US_instruct_04", AssetType.Audio));
			hydraHHPAssetConfig.AddFileToLoad(new AssetData("en_US_instruct_05", AssetType.Audio));
			hydraHHPAssetConfig.AddFileToLoad(new AssetData("en_US_instruct_06", AssetType.Audio));
			hydraHHPAssetConfig.AddFileToLoad(new AssetData("en_US_outro_01", AssetType.Audio));
			hydraHHPAssetConfig.AddFileToLoad(new AssetData("en_US_outro_02", AssetType.Audio));
			hydraHHPAssetConfig.AddFileToLoad(new AssetData("en_US_penny_speech_02", AssetType.Audio));
			hydraHHPAssetConfig.AddFileToLoad(new AssetData("hhp_bangupwinbig", AssetType.Audio));
			hydraHHPAssetConfig.AddFileToLoad(new AssetData("hhp_bangupwinsmall", AssetType.Audio));
			hydraHHPAssetConfig.AddFileToLoad(new AssetData("hhp_buildup", AssetType.Audio));
			hydraHHPAssetConfig.AddFileToLoad(new AssetData("hhp_exploding_head", AssetType.Audio));
			hydraHHPAssetConfig.AddFileToLoad(new AssetData("hhp_flyby", AssetType.Audio));
			hydraHHPAssetConfig.AddFileToLoad(new AssetData("hhp_magic", AssetType.Audio));
			hydraHHPAssetConfig.AddFileToLoad(new AssetData("hhp_magic_up", AssetType.Audio));
			hydraHHPAssetConfig.AddFileToLoad(new AssetData("hhp_music_intro", AssetType.Audio));
			hydraHHPAssetConfig.AddFileToLoad(new AssetData("hhp_penny_award", AssetType.Audio));
			hydraHHPAssetConfig.AddFileToLoad(new AssetData("hhp_penny_award_2", AssetType.Audio));
			hydraHHPAssetConfig.AddFileToLoad(new AssetData("hhp_placardhit", AssetType.Audio));
			hydraHHPAssetConfig.AddFileToLoad(new AssetData("hhp_poof", AssetType.Audio));
			hydraHHPAssetConfig.AddFileToLoad(new AssetData("hhp_respin_win", AssetType.Audio));
			hydraHHPAssetConfig.AddFileToLoad(new AssetData("hhp_respin2", AssetType.Audio));
			hydraHHPAssetConfig.AddFileToLoad(new AssetData("hhp_slam1", AssetType.Audio));
			hydraHHPAssetConfig.AddFileToLoad(new AssetData("hhp_slam2", AssetType.Audio));
			hydraHHPAssetConfig.AddFileToLoad(new AssetData("hhp_slam3", AssetType.Audio));
			hydraHHPAssetConfig.AddFileToLoad(new AssetData("hhp_touch", AssetType.Audio));
			hydraHHPAssetConfig.AddFileToLoad(new AssetData("hhp_transition", AssetType.Audio));
			hydraHHPAssetConfig.AddFileToLoad(new AssetData("REEL_STOP_01", AssetType.Audio));
			hydraHHPAssetConfig.AddFileToLoad(new AssetData("hhp_pickem_loop", AssetType.Audio));
			hydraHHPAssetConfig.AddFileToLoad(new AssetData("hhp_pickem_outro", AssetType.Audio));

			// All of the game's files go into this single config, so they share the one
			// HydraHotHotPenny.unity3d bundle.
			assetConfigs.Add(hydraHHPAssetConfig);
		}

		/// <summary>
		/// Runs the base setup first. Each tile map is then assigned before the AnimatingTileMap
		/// that wraps it is created, because the players take the map field as it stands at that
		/// moment.
		/// </summary>
		protected override void InitializeAssets()
		{
			base.InitializeAssets();

			// Lookup names need not match field names: pTexture_FSAwarded reads
			// "FreeSpinsAwarded", and the three TransIn fields read "Spins", "PicksAwarded" and
			// "PlusPanel".
			pTexture_HotBetReelFrame = GetPhantomTextureFromJSON("HotBetReelFrame");
			pTexture_HHPBackground = GetPhantomTextureFromJSON("HHPBackground");
			pTexture_TallyBoard = GetPhantomTextureFromJSON("TallyBoard");
			pTexture_TransIn_Spins = GetPhantomTextureFromJSON("Spins");
			pTexture_TransIn_PicksAwarded = GetPhantomTextureFromJSON("PicksAwarded");
			pTexture_TransIn_PlusPanel = GetPhantomTextureFromJSON("PlusPanel");
			pTexture_MoreSpinsAwarded = GetPhantomTextureFromJSON("MoreSpinsAwarded");
			pTexture_HHPTopBanner = GetPhantomTextureFromJSON("HHPTopBanner");
			pTexture_FSAwarded = GetPhantomTextureFromJSON("FreeSpinsAwarded");
			pTexture_BonusWon = GetPhantomTextureFromJSON("BonusWon");

			int i;

			// Each array's length sets how many frame names its loop generates, from index 0 to
			// Length - 1. For example, a length of 8 gives HotBetReelFlame_00 to
			// HotBetReelFlame_07, so changing a length adds or drops frames from that tile map.
			string[] hotBetReelFlameNames = new string[8];
			string[] hotBetButtonFlameNames = new string[4];
			string[] hotBetTitleNames = new string[11];
			string[] respinReelFireNames = new string[9];
			string[] respinTextAnimNames = new string[9];
			string[] pennyIdleLoopReelsNames = new string[16];
			string[] pennyIdleLoopPickNames = new string[15];
			string[] pennyIdleLooptallyNames = new string[15];
			string[] pennyPickCircleNames = new string[12];
			string[] pennyPickReturnNames = new string[7];
			string[] pennyToTallyStartNames = new string[9];
			string[] pennyToTallyMiddleNames = new string[3];
			string[] pennyToTallyEndNames = new string[5];
			string[] tallyExplodeNames = new string[5];
			string[] tallyFireNames = new string[10];
			string[] hhpPickAssetsNames = new string[8];
			string[] pickedCoinNames = new string[16];
			string[] pickedSpinsNames = new string[21];
			string[] pennyOverlaysNames = new string[6];
			string[] pennyOverlaysBGNames = new string[3];
			string[] explodeNames = new string[5];

			// The overlay names are written out by hand instead of in a loop. These three become
			// the BG map, and _00 to _05 below become pTileMap_PennyOverlays.
			pennyOverlaysBGNames[0] = "PennyOverlays_06";
			pennyOverlaysBGNames[1] = "PennyOverlays_07";
			pennyOverlaysBGNames[2] = "PennyOverlays_08";

			pennyOverlaysNames[0] = "PennyOverlays_00";
			pennyOverlaysNames[1] = "PennyOverlays_01";
			pennyOverlaysNames[2] = "PennyOverlays_02";
			pennyOverlaysNames[3] = "PennyOverlays_03";
			pennyOverlaysNames[4] = "PennyOverlays_04";
			pennyOverlaysNames[5] = "PennyOverlays_05";

			
			// Each loop below puts "_0" before i while i is below 9 and "_" before i otherwise.
			// Here i runs 0 to 4, giving TallyExplode_00 to TallyExplode_04, the same names
			// tallyExplodeNames receives further down.
			for (i = 0; i < explodeNames.Length; i++)
			{
				if (i < 9)
				{

					explodeNames[i] = "TallyExplode_0" + i;

				}
				else
				{

					explodeNames[i] = "TallyExplode_" + i;

				}
			}

			// Twenty-one names: i = 4 gives PickedSpins_04, and i = 15 takes the else branch and
			// gives PickedSpins_15.
			for (i = 0; i < pickedSpinsNames.Length; i++)
			{
				if (i < 9)
				{

					pickedSpinsNames[i] = "PickedSpins_0" + i;

				}
				else
				{

					pickedSpinsNames[i] = "PickedSpins_" + i;

				}
			}

			// Sixteen names, from PickedCoin_00 at i = 0 to PickedCoin_15 at the last index.
			for (i = 0; i < pickedCoinNames.Length; i++)
			{
				if (i < 9)
				{

					pickedCoinNames[i] = "PickedCoin_0" + i;

				}
				else
				{

					pickedCoinNames[i] = "PickedCoin_" + i;

				}
			}

			// Eight names, so every index takes the "_0" branch and the names run from
			// HotBetReelFlame_00 to HotBetReelFlame_07.
			for (i = 0; i < hotBetReelFlameNames.Length; i++)
			{
				if (i < 9)
					hotBetReelFlameNames[i] = "HotBetReelFlame_0" + i;
				else
					hotBetReelFlameNames[i] = "HotBetReelFlame_" + i;
			}

			// Four names, HotBetButtonFlame_00 to HotBetButtonFlame_03.
			for (i = 0; i < hotBetButtonFlameNames.Length; i++)
			{
				if (i < 9)
					hotBetButtonFlameNames[i] = "HotBetButtonFlame_0" + i;
				else
					hotBetButtonFlameNames[i] = "HotBetButtonFlame_" + i;
			}

			// Eleven names; the last index, 10, takes the else branch and gives HotBetTitle_10.
			for (i = 0; i < hotBetTitleNames.Length; i++)
			{
				if (i < 9)
					hotBetTitleNames[i] = "HotBetTitle_0" + i;
				else
					hotBetTitleNames[i] = "HotBetTitle_" + i;
			}

			// Sixteen names, ending with PennyIdleLoopReels_15 at index 15.
			for (i = 0; i < pennyIdleLoopReelsNames.Length; i++)
			{
				if (i < 9)
					pennyIdleLoopReelsNames[i] = "PennyIdleLoopReels_0" + i;
				else
					pennyIdleLoopReelsNames[i] = "PennyIdleLoopReels_" + i;
			}

			for (i = 0; i < pennyIdleLoopPickNames.Length; i++)
			{
				if (i < 9)
					pennyIdleLoopPickNames[i] = "PennyIdleLoopPick_0" + i;
				else
					pennyIdleLoopPickNames[i] = "PennyIdleLoopPick_" + i;
			}

			// The lower-case "tally" in PennyIdleLooptally_ is part of the looked-up frame name,
			// even though the field it feeds is spelled pTileMap_PennyIdleLoopTally.
			for (i = 0; i < pennyIdleLooptallyNames.Length; i++)
			{
				if (i < 9)
					pennyIdleLooptallyNames[i] = "PennyIdleLooptally_0" + i;
				else
					pennyIdleLooptallyNames[i] = "PennyIdleLooptally_" + i;
			}

			// Twelve names; index 11 gives PennyPickCircle_11.
			for (i = 0; i < pennyPickCircleNames.Length; i++)
			{
				if (i < 9)
					pennyPickCircleNames[i] = "PennyPickCircle_0" + i;
				else
					pennyPickCircleNames[i] = "PennyPickCircle_" + i;
			}

			// Seven names, PennyPickReturn_00 to PennyPickReturn_06.
			for (i = 0; i < pennyPickReturnNames.Length; i++)
			{
				if (i < 9)
					pennyPickReturnNames[i] = "PennyPickReturn_0" + i;
				else
					pennyPickReturnNames[i] = "PennyPickReturn_" + i;
			}

			// Nine names, indices 0 to 8, so this loop never reaches its else branch.
			for (i = 0; i < pennyToTallyStartNames.Length; i++)
			{
				if (i < 9)
					pennyToTallyStartNames[i] = "PennyToTallyStart_0" + i;
				else
					pennyToTallyStartNames[i] = "PennyToTallyStart_" + i;
			}

			// The three tally-travel maps use 3 middle names and 5 end names, all inside the "_0"
			// branch.
			for (i = 0; i < pennyToTallyMiddleNames.Length; i++)
			{
				if (i < 9)
					pennyToTallyMiddleNames[i] = "PennyToTallyMiddle_0" + i;
				else
					pennyToTallyMiddleNames[i] = "PennyToTallyMiddle_" + i;
			}

			for (i = 0; i < pennyToTallyEndNames.Length; i++)
			{
				if (i < 9)
					pennyToTallyEndNames[i] = "PennyToTallyEnd_0" + i;
				else
					pennyToTallyEndNames[i] = "PennyToTallyEnd_" + i;
			}

			// Produces the same five names as explodeNames above.
			for (i = 0; i < tallyExplodeNames.Length; i++)
			{
				if (i < 9)
					tallyExplodeNames[i] = "TallyExplode_0" + i;
				else
					tallyExplodeNames[i] = "TallyExplode_" + i;
			}

			// Ten names; only the last index goes through the else branch.
			for (i = 0; i < tallyFireNames.Length; i++)
			{
				if (i < 9)
					tallyFireNames[i] = "TallyFire_0" + i;
				else
					tallyFireNames[i] = "TallyFire_" + i;
			}

			// Nine names each here and in respinReelFireNames below, indices 0 to 8.
			for (i = 0; i < respinTextAnimNames.Length; i++)
			{
				if (i < 9)
					respinTextAnimNames[i] = "RespinTextAnim_0" + i;
				else
					respinTextAnimNames[i] = "RespinTextAnim_" + i;
			}

			for (i = 0; i < respinReelFireNames.Length; i++)
			{
				if (i < 9)
					respinReelFireNames[i] = "RespinReelFire_0" + i;
				else
					respinReelFireNames[i] = "RespinReelFire_" + i;
			}

			// Eight names, HHPPickAssets_00 to HHPPickAssets_07, which feed pTileMap_PickedPrizes.
			for (i = 0; i < hhpPickAssetsNames.Length; i++)
			{
				if (i < 9)
					hhpPickAssetsNames[i] = "HHPPickAssets_0" + i;
				else
					hhpPickAssetsNames[i] = "HHPPickAssets_" + i;
			}

			// Every name array has been filled by this point; a map built from an array that is
			// still empty would receive null names.
			pTileMap_HotBetButtonFlame = GetPhantomTileMap(hotBetButtonFlameNames);
			pTileMap_HotBetReelFlame = GetPhantomTileMap(hotBetReelFlameNames);
			pTileMap_HotBetTitle = GetPhantomTileMap(hotBetTitleNames);
			pTileMap_RespinReelFire = GetPhantomTileMap(respinReelFireNames);
			pTileMap_RespinTextAnim = GetPhantomTileMap(respinTextAnimNames);
			pTileMap_PennyIdleLoopReels = GetPhantomTileMap(pennyIdleLoopReelsNames);
			pTileMap_PennyIdleLoopPick = GetPhantomTileMap(pennyIdleLoopPickNames);
			pTileMap_PennyIdleLoopTally = GetPhantomTileMap(pennyIdleLooptallyNames);
			pTileMap_PennyPickCircle = GetPhantomTileMap(pennyPickCircleNames);
			pTileMap_PennyPickReturn = GetPhantomTileMap(pennyPickReturnNames);
			pTileMap_PennyToTallyStart = GetPhantomTileMap(pennyToTallyStartNames);
			pTileMap_PennyToTallyMiddle = GetPhantomTileMap(pennyToTallyMiddleNames);
			pTileMap_PennyToTallyEnd = GetPhantomTileMap(pennyToTallyEndNames);
			pTileMap_TallyExplode = GetPhantomTileMap(tallyExplodeNames);
			pTileMap_TallyFire = GetPhantomTileMap(tallyFireNames);
			pTileMap_PickedPrizes = GetPhantomTileMap(hhpPickAssetsNames);
			pTileMap_PickedCoin = GetPhantomTileMap(pickedCoinNames);
			pTileMap_PickedSpins = GetPhantomTileMap(pickedSpinsNames);
			pTileMap_PennyOverlays = GetPhantomTileMap(pennyOverlaysNames);
			pTileMap_PennyOverlaysBG = GetPhantomTileMap(pennyOverlaysBGNames);
			pTileMap_Explode = GetPhantomTileMap(explodeNames);

			// The AnimatingTileMap arguments are the tile map, the first and last frame index, and
			// 16f; these three pass Length - 1 as the last index.
			pAnimTilemap_HotBetButtonFlame = new AnimatingTileMap(pTileMap_HotBetButtonFlame, 0, hotBetButtonFlameNames.Length - 1, 16f);
			pAnimTilemap_HotBetReelFlame = new AnimatingTileMap(pTileMap_HotBetReelFlame, 0, hotBetReelFlameNames.Length - 1, 16f);
			pAnimTilemap_HotBetTitle = new AnimatingTileMap(pTileMap_HotBetTitle, 0, hotBetTitleNames.Length - 1, 16f);
			// Each of the five players spans frames 0 to 8, since respinReelFireNames holds nine
			// names and 9 - 1 = 8.
			for (i = 0; i < 5; i++)
			{
				pAnimTilemap_RespinReelFire[i] = new AnimatingTileMap(pTileMap_RespinReelFire, 0, respinReelFireNames.Length - 1, 16f);
			}
			// The last frame works out to 9 - 1 = 8, because respinReelFireNames and
			// respinTextAnimNames both hold nine names.
			pAnimTilemap_RespinText = new AnimatingTileMap(pTileMap_RespinTextAnim, 0, respinReelFireNames.Length - 1, 16f);
			pAnimTilemap_PennyIdleLoopReels = new AnimatingTileMap(pTileMap_PennyIdleLoopReels, 0, pennyIdleLoopReelsNames.Length - 1, 16f);
			pAnimTilemap_PennyIdleLoopPick = new AnimatingTileMap(pTileMap_PennyIdleLoopPick, 0, 13, 16f);
			pAnimTilemap_PennyIdleLoopTally = new AnimatingTileMap(pTileMap_PennyIdleLoopTally, 0, pennyIdleLooptallyNames.Length - 1, 16f);

			// The sample fetches below use the same strings registered in InitAssetConfigs, one
			// field per clip.
			pFont_TallyBonusWonAndSpins = GetPhantomFont("Fonts", "BonusWonFont_");
			pFont_TallyPicks = GetPhantomFont("Fonts", "TallyPicksFont_");

			pSample_en_US_end_02 = GetPhantomSample("en_US_end_02", true);
			pSample_en_US_instruct_01 = GetPhantomSample("en_US_instruct_01", true);
			pSample_en_US_instruct_03 = GetPhantomSample("en_US_instruct_03", true);
			pSample_en_US_instruct_04 = GetPhantomSample("en_US_instruct_04", true);
			pSample_en_US_instruct_05 = GetPhantomSample("en_US_instruct_05", true);
			pSample_en_US_instruct_06 = GetPhantomSample("en_US_instruct_06", true);
			pSample_en_US_outro_01 = GetPhantomSample("en_US_outro_01", true);
			pSample_en_US_outro_02 = GetPhantomSample("en_US_outro_02", true);
			pSample_en_US_penny_speech_02 = GetPhantomSample("en_US_penny_speech_02", true);
			pSample_hhp_bangupwinbig = GetPhantomSample("hhp_bangupwinbig", true);
			pSample_hhp_bangupwinsmall = GetPhantomSample("hhp_bangupwinsmall", true);
			pSample_hhp_buildup = GetPhantomSample("hhp_buildup", true);
			pSample_hhp_exploding_head = GetPhantomSample("hhp_exploding_head", true);
			pSample_hhp_flyby = GetPhantomSample("hhp_flyby", true);
			pSample_hhp_magic = GetPhantomSample("hhp_magic", true);
			pSample_hhp_magic_up = GetPhantomSample("hhp_magic_up", true);
			pSample_hhp_music_intro = GetPhantomSample("hhp_music_intro", true);
			pSample_hhp_penny_award = GetPhantomSample("hhp_penny_award", true);
			pSample_hhp_penny_award_2 = GetPhantomSample("hhp_penny_award_2", true);
			pSample_hhp_placardhit = GetPhantomSample("hhp_placardhit", true);
			pSample_hhp_poof = GetPhantomSample("hhp_poof", true);
			pSample_hhp_respin_win = GetPhantomSample("hhp_respin_win", true);
			pSample_hhp_respin2 = GetPhantomSample("hhp_respin2", true);
			pSample_hhp_slam1 = GetPhantomSample("hhp_slam1", true);
			pSample_hhp_slam2 = GetPhantomSample("hhp_slam2", true);
			pSample_hhp_slam3 = GetPhantomSample("hhp_slam3", true);
			pSample_hhp_touch = GetPhantomSample("hhp_touch", true);
			pSample_hhp_transition = GetPhantomSample("hhp_transition", true);
			pSample_REEL_STOP_01 = GetPhantomSample("REEL_STOP_01", true);
			pSample_hhp_pickem_loop = GetPhantomSample("hhp_pickem_loop", true);
			pSample_hhp_pickem_outro = GetPhantomSample("hhp_pickem_outro", true);
		}
	}
}
