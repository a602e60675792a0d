/*
 * Registers every file the ChinaRiverHD bundle must load and, once loading is done, looks each
 * asset up by name and stores it in public fields for the rest of the game. The coordinate, math,
 * font, composition, sound and particle names looked up later are the same strings added to the
 * load config in InitAssetConfigs, so the two places must agree. InitializeAssets fills pCoords
 * before LoadAEComps runs, because the symbol compositions take their clip rect from it. The
 * symbol arrays share one 12-slot index. Slots 0, 1 and 11 hold AE compositions, slots 2 to 10
 * hold tile maps, and each array is null wherever the other kind is used.
 */
using System.Runtime.CompilerServices;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.ChinaRiverHD
{
	public class ChinaRiverHDAssetMap : AssetMap
	{
		/// <summary>
		/// Coordinate table read from the ChinaRiver_Coords text file. LoadAEComps takes rect 1
		/// from it, so it must be set first.
		/// </summary>
		public CoordLoader pCoords;

		public MathLoader pMaths;

		public AnimatingAEComposition pAEComp_BG_StageAndReels;

		public AnimatingAEComposition pAEComp_FS_StageAndReels;

		/// <summary>
		/// Four pay compositions, in the order of entries 2 to 5 of sAECompFilenames.
		/// </summary>
		public AnimatingAEComposition[] pAEComp_Pays;

		public AnimatingAEComposition pAEComp_FiveOfAKind;

		public AnimatingAEComposition pAEComp_BigWin;

		public AnimatingAEComposition pAEComp_BlossomBackdrop;

		public AnimatingAEComposition pAEComp_TouchToStart;

		public AnimatingAEComposition pAEComp_TotalFreeGames;

		public AnimatingAEComposition pAEComp_FreeGamesEightPopUp;

		public AnimatingAEComposition pAEComp_FreeGamesTenPopUp;

		public AnimatingAEComposition pAEComp_FreeGamesFifteenPopUp;

		public AnimatingAEComposition pAEComp_YouWonTally;

		/// <summary>
		/// Twelve entries indexed by symbol slot. Only slots 0 (bgWild), 1 (china) and 11 (bgCoin)
		/// are filled and the rest stay null, the opposite of pAnimTileMap_Main.
		/// </summary>
		public AnimatingAEComposition[] pAEComp_Main;

		/// <summary>
		/// Same slot layout as pAEComp_Main but with the free-spin coin and wild. Slot 1 is the
		/// very same china object as in pAEComp_Main, not a second copy.
		/// </summary>
		public AnimatingAEComposition[] pAEComp_Free;

		/// <summary>
		/// Tile maps for slots 2 to 10. Slots 0, 1 and 11 are null because those symbols use AE
		/// compositions instead.
		/// </summary>
		public AnimatingTileMap[] pAnimTileMap_Main;

		public AnimatingTileMap[] pAnimTileMap_Free;

		public PhantomTexture pTexture_FreeGames_BG_Banner;

		public PhantomTexture pTexture_FreeGames_FS_Banner;

		public PhantomTexture pTexture_AllPayTwoTimes;

		public PhantomFont pFont_SmallFGNumberFont;

		public PhantomFont pFont_LargeFGNumberFont;

		public PhantomFont pFont_CreditsNumberFont;

		public NewPhantomParticleSystem pParticle_TransitionBlossoms;

		/// <summary>
		/// Positions matter because LoadAEComps reads entries by fixed index, for example 13 to 17
		/// for the symbol compositions and 19 for the blossom backdrop. Inserting or reordering an
		/// entry shifts which composition each field gets. The whole array is also what
		/// InitAssetConfigs registers for loading.
		/// </summary>
		private string[] sAECompFilenames = new string[20]
		{
			"PLT_BG_AECompData",
			"PLT_FS_AECompData",
			"PAY_P1_AECompData",
			"PAY_P2_AECompData",
			"PAY_P3_AECompData",
			"PAY_P4_AECompData",
			"CEL_BG_5oK_AECompData",
			"CEL_FS_BigWin_AECompData",
			"CEL_BG_T2S_AECompData",
			"CEL_BG_TFG_AECompData",
			"CEL_FS_FreeGames_8_AECompData",
			"CEL_FS_FreeGames_10_AECompData",
			"CEL_FS_FreeGames_15_AECompData",
			"SYM_BG_Coin_AECompData",
			"SYM_FS_Coin_AECompData",
			"SYM_XX_China_AECompData",
			"SYM_BG_Wild_AECompData",
			"SYM_FS_Wild_AECompData",
			"CEL_BG_YouWon_AECompData",
			"TRN_Back_AECompData"
		};

		/// <summary>
		/// LoadSamples reads these by fixed index, so the order must be kept. Entries 9 to 17 fill
		/// the nine bangups. Index 6 goes to the building anticipation field and index 5 to the
		/// triggered one.
		/// </summary>
		private string[] sSampleFilenames = new string[30]
		{
			"CR_Intro",
			"ST_BG_Bet",
			"Button_Click",
			"ST_BG_ReelStop1_4",
			"ST_BG_ReelStop5",
			"CR_Anticipation_01",
			"CR_Anticipation_02",
			"WinCelebrationAudio1n2",
			"WinCelebrationAudio4",
			"ST1_BG_CR1",
			"ST1_BG_CR2",
			"ST1_BG_CR3",
			"ST1_BG_CR4",
			"ST1_BG_CR5",
			"ST1_BG_CR6",
			"ST1_BG_CR7",
			"ST1_BG_CR8",
			"ST1_BG_CR9",
			"F8_5ofAKind",
			"CR_FGAward",
			"CR_FGTotal",
			"CR_IntroMix",
			"CR_FGTrigger",
			"Five_R_PressSpin",
			"CR_YouWon",
			"F8_Wait",
			"F8_MusicLoop",
			"F8_CreditRackSync",
			"F8_CreditRackStop",
			"CR_OutroMix"
		};

		public PhantomSample pSample_IntroMusic = new PhantomSample();

		public PhantomSample pSample_SetBet = new PhantomSample();

		public PhantomSample pSample_NorvaTix = new PhantomSample();

		public PhantomSample pSample_ReelStop_01to04 = new PhantomSample();

		public PhantomSample pSample_ReelStop_05 = new PhantomSample();

		public PhantomSample pSample_Anticipation_Building = new PhantomSample();

		public PhantomSample pSample_Anticipation_Triggered = new PhantomSample();

		public PhantomSample pSample_Celebration_Coins = new PhantomSample();

		public PhantomSample pSample_Celebration_Bills = new PhantomSample();

		/// <summary>
		/// Nine bangup samples, filled by LoadSamples from sample names 9 to 17.
		/// </summary>
		public PhantomSample[] pSamples_Celebration_Bangups = new PhantomSample[9];

		public PhantomSample pSample_FiveOfAKind = new PhantomSample();

		public PhantomSample pSample_FreeGames_Payline = new PhantomSample();

		public PhantomSample pSample_FreeGames_CountUp = new PhantomSample();

		public PhantomSample pSample_FreeGames_Total = new PhantomSample();

		public PhantomSample pSample_FreeGames_Retrigger = new PhantomSample();

		public PhantomSample pSample_TouchToStart = new PhantomSample();

		public PhantomSample pSample_CreditsWon = new PhantomSample();

		public PhantomSample pSample_Bonus_IntroMusic = new PhantomSample();

		public PhantomSample pSample_Bonus_LoopMusic = new PhantomSample();

		public PhantomSample pSample_Bonus_Bangup = new PhantomSample();

		public PhantomSample pSample_Bonus_Stinger = new PhantomSample();

		public PhantomSample pSample_Bonus_OutroMusic = new PhantomSample();

		public ChinaRiverHDAssetMap(Atlas atlas)
			: base(atlas)
		{
		}

		/// <summary>
		/// Builds the one load config for the ChinaRiverHD.unity3d bundle and adds it to
		/// assetConfigs. It covers the JSON image data, the font JSON, the coords and math text
		/// files, all AE compositions sized to the current view, all sounds and the blossom
		/// particle system.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			AssetConfig assetConfig = new AssetConfig("ChinaRiverHD.unity3d");
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "Alpha", 2);
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "NonAlpha", 3);
			assetConfig.AddFileToLoad(new JsonAssetData("Fonts1"));
			assetConfig.AddFileToLoad(new AssetData("ChinaRiver_Coords", AssetType.Text));
			assetConfig.AddFileToLoad(new AssetData("ChinaRiver96", AssetType.Text));
			assetConfig.AddAECompositionToAssetConfig(sAECompFilenames, viewWidth, viewHeight);
			assetConfig.AddSoundsToAssetConfig(sSampleFilenames);
			assetConfig.AddFileToLoad(new WrappedAssetData("TRN_XX_Pedals", typeof(NewPhantomParticleSystem)));
			assetConfigs.Add(assetConfig);
		}

		protected override void InitializeAssets()
		{
			// Base setup runs before any of the lookups below.
			base.InitializeAssets();
			// Must come before LoadAEComps, which reads rect 1 of this table.
			pCoords = GetCoordLoader("ChinaRiver_Coords");
			pMaths = GetMathLoader("ChinaRiver96", false, false);
			pTexture_FreeGames_BG_Banner = GetPhantomTextureFromJSON("INF_BG_TFG_Overlay");
			pTexture_FreeGames_FS_Banner = GetPhantomTextureFromJSON("INF_FS_TFG_Overlay");
			pTexture_AllPayTwoTimes = GetPhantomTextureFromJSON("INF_FS_AllPays2X");
			// Of these loaders, only LoadAEComps depends on earlier state, namely pCoords. The
			// others read only their own name arrays and strings.
			LoadAEComps();
			LoadSymbols();
			LoadSamples();
			LoadFonts();
			LoadParticles();
		}

		private void LoadAEComps()
		{
			// Pay compositions are entries 2 to 5, copied in order, so pAEComp_Pays[0] is PAY_P1
			// and [3] is PAY_P4.
			string[] payFilenames = new string[4]
			{
				sAECompFilenames[2],
				sAECompFilenames[3],
				sAECompFilenames[4],
				sAECompFilenames[5]
			};
			pAEComp_Pays = new AnimatingAEComposition[payFilenames.Length];
			for (int i = 0; i < payFilenames.Length; i++)
			{
				pAEComp_Pays[i] = GetAeComposition(payFilenames[i]);
			}
			pAEComp_BG_StageAndReels = GetAeComposition(sAECompFilenames[0]);
			pAEComp_FS_StageAndReels = GetAeComposition(sAECompFilenames[1]);
			AnimatingAEComposition bgCoin = GetAeComposition(sAECompFilenames[13]);
			// Each of the five symbol compositions gets a relative clip rect built from the same
			// rect 1 of the coordinate table.
			bgCoin.CreateRelativeClipRect(pCoords.GetRect(1));
			AnimatingAEComposition fsCoin = GetAeComposition(sAECompFilenames[14]);
			fsCoin.CreateRelativeClipRect(pCoords.GetRect(1));
			AnimatingAEComposition china = GetAeComposition(sAECompFilenames[15]);
			china.CreateRelativeClipRect(pCoords.GetRect(1));
			AnimatingAEComposition bgWild = GetAeComposition(sAECompFilenames[16]);
			bgWild.CreateRelativeClipRect(pCoords.GetRect(1));
			AnimatingAEComposition fsWild = GetAeComposition(sAECompFilenames[17]);
			fsWild.CreateRelativeClipRect(pCoords.GetRect(1));
			// Both arrays use the 12 symbol slots. Because the single china composition is stored
			// in both, a change to it shows in main and free play alike.
			pAEComp_Main = new AnimatingAEComposition[12];
			pAEComp_Main[11] = bgCoin;
			pAEComp_Main[1] = china;
			pAEComp_Main[0] = bgWild;
			pAEComp_Free = new AnimatingAEComposition[12];
			pAEComp_Free[11] = fsCoin;
			pAEComp_Free[1] = china;
			pAEComp_Free[0] = fsWild;
			pAEComp_FiveOfAKind = GetAeComposition(sAECompFilenames[6]);
			pAEComp_BigWin = GetAeComposition(sAECompFilenames[7]);
			pAEComp_BlossomBackdrop = GetAeComposition(sAECompFilenames[19]);
			pAEComp_TouchToStart = GetAeComposition(sAECompFilenames[8]);
			// Only the touch-to-start composition is set to loop here.
			pAEComp_TouchToStart.SetLoopFlag(true);
			pAEComp_TotalFreeGames = GetAeComposition(sAECompFilenames[9]);
			pAEComp_FreeGamesEightPopUp = GetAeComposition(sAECompFilenames[10]);
			pAEComp_FreeGamesTenPopUp = GetAeComposition(sAECompFilenames[11]);
			pAEComp_FreeGamesFifteenPopUp = GetAeComposition(sAECompFilenames[12]);
			pAEComp_YouWonTally = GetAeComposition(sAECompFilenames[18]);
		}

		private void LoadSymbols()
		{
			// Blank names mark slots 0, 1 and 11, which stay null here because those symbols are
			// AE compositions. The free list holds the same names, so each slot gets two separate
			// AnimatingTileMap objects built from the same tile map name.
			string[] mainSymbolNames = new string[12]
			{
				string.Empty,
				string.Empty,
				"SYM_XX_Lantern",
				"SYM_XX_Pot",
				"SYM_XX_Frog",
				"SYM_XX_Ace",
				"SYM_XX_King",
				"SYM_XX_Queen",
				"SYM_XX_Jack",
				"SYM_XX_10",
				"SYM_XX_9",
				string.Empty
			};
			string[] freeSymbolNames = new string[12]
			{
				string.Empty,
				string.Empty,
				"SYM_XX_Lantern",
				"SYM_XX_Pot",
				"SYM_XX_Frog",
				"SYM_XX_Ace",
				"SYM_XX_King",
				"SYM_XX_Queen",
				"SYM_XX_Jack",
				"SYM_XX_10",
				"SYM_XX_9",
				string.Empty
			};
			pAnimTileMap_Main = new AnimatingTileMap[12];
			pAnimTileMap_Free = new AnimatingTileMap[12];
			for (int i = 0; i < 12; i++)
			{
				// An empty name leaves the slot null instead of looking up a tile map.
				if (!(mainSymbolNames[i] == string.Empty))
				{
					string[] sMapNames = new string[1] { mainSymbolNames[i] };
					PhantomTileMap mainTileMap = GetPhantomTileMap(sMapNames);
					pAnimTileMap_Main[i] = new AnimatingTileMap(mainTileMap, null, 0, 0, 0, 0f, false, 0f, 0, 0);
				}
				else
				{
					pAnimTileMap_Main[i] = null;
				}
				if (!(freeSymbolNames[i] == string.Empty))
				{
					string[] sFreeMapNames = new string[1] { freeSymbolNames[i] };
					PhantomTileMap freeTileMap = GetPhantomTileMap(sFreeMapNames);
					pAnimTileMap_Free[i] = new AnimatingTileMap(freeTileMap, null, 0, 0, 0, 0f, false, 0f, 0, 0);
				}
				else
				{
					pAnimTileMap_Free[i] = null;
				}
			}
		}

		private void LoadSamples()
		{
			// Each call replaces the empty PhantomSample the field was initialised with.
			pSample_IntroMusic = GetPhantomSample(sSampleFilenames[0], true);
			pSample_SetBet = GetPhantomSample(sSampleFilenames[1], true);
			pSample_NorvaTix = GetPhantomSample(sSampleFilenames[2], true);
			pSample_ReelStop_01to04 = GetPhantomSample(sSampleFilenames[3], true);
			pSample_ReelStop_05 = GetPhantomSample(sSampleFilenames[4], true);
			pSample_Anticipation_Building = GetPhantomSample(sSampleFilenames[6], true);
			pSample_Anticipation_Triggered = GetPhantomSample(sSampleFilenames[5], true);
			pSample_Celebration_Coins = GetPhantomSample(sSampleFilenames[7], true);
			pSample_Celebration_Bills = GetPhantomSample(sSampleFilenames[8], true);
			// The loop runs i from 0 to 8 and reads names 9 to 17, so
			// pSamples_Celebration_Bangups[0] is ST1_BG_CR1 and [8] is ST1_BG_CR9.
			for (int i = 0; i < 9; i++)
			{
				pSamples_Celebration_Bangups[i] = GetPhantomSample(sSampleFilenames[9 + i], true);
			}
			pSample_FiveOfAKind = GetPhantomSample(sSampleFilenames[18], true);
			pSample_FreeGames_Payline = GetPhantomSample(sSampleFilenames[19], true);
			pSample_FreeGames_CountUp = GetPhantomSample(sSampleFilenames[20], true);
			pSample_FreeGames_Total = GetPhantomSample(sSampleFilenames[21], true);
			pSample_FreeGames_Retrigger = GetPhantomSample(sSampleFilenames[22], true);
			pSample_TouchToStart = GetPhantomSample(sSampleFilenames[23], true);
			pSample_CreditsWon = GetPhantomSample(sSampleFilenames[24], true);
			pSample_Bonus_IntroMusic = GetPhantomSample(sSampleFilenames[25], true);
			pSample_Bonus_LoopMusic = GetPhantomSample(sSampleFilenames[26], true);
			pSample_Bonus_Bangup = GetPhantomSample(sSampleFilenames[27], true);
			pSample_Bonus_Stinger = GetPhantomSample(sSampleFilenames[28], true);
			pSample_Bonus_OutroMusic = GetPhantomSample(sSampleFilenames[29], true);
		}

		private void LoadFonts()
		{
			// All three fonts come from the Fonts1 JSON registered in InitAssetConfigs and are
			// picked by name prefix.
			pFont_SmallFGNumberFont = GetPhantomFont("Fonts1", "CR_Font_TotalFreeGamesTop_");
			pFont_LargeFGNumberFont = GetPhantomFont("Fonts1", "CR_Font_TotalFreeGames_");
			pFont_CreditsNumberFont = GetPhantomFont("Fonts1", "CR_Font_YouWon_");
		}

		private void LoadParticles()
		{
			// The name matches the WrappedAssetData added in InitAssetConfigs.
			pParticle_TransitionBlossoms = GetNewParticleSystem("TRN_XX_Pedals");
		}
	}
}
