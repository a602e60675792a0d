/*
 * Registers and then resolves every asset a slot game draws from one bundle: textures, tile maps,
 * After Effects compositions, audio, a font, and two text assets for math and coordinates.
 * InitAssetConfigs lists each file to load. InitializeAssets then looks each asset up by the same
 * names and stores it in public fields for the rest of the game. The two phases share state:
 * AddAECompsToConfig fills aeComptTextFileNames, and SetupAEComps indexes that array by position.
 * It therefore has to run after the config step, and the order of that list fixes which
 * compositions loop or are split.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.DragonsOverNanjingHD
{
	public class DragonsOverNanjingHDAssetMap : AssetMap
	{
		/// <summary>
		/// The same literal is written out in InitAssetConfigs and SetupLoaders, so a rename has to
		/// touch all three places.
		/// </summary>
		private const string _DOC_MATH = "DragonsOverNanjing96";

		/// <summary>
		/// Also written out as a literal in InitAssetConfigs and SetupLoaders, where the coordinate
		/// loader is built.
		/// </summary>
		private const string _DOC_COORDS = "DON_Coords";

		public PhantomTexture pTexture_WS_MiniReelFrame;

		public PhantomTexture pTexture_WS_INF_Text_Pays;

		public PhantomTexture pTexture_WS_SYM_Shadow;

		public PhantomTexture pTexture_WS_INF_Text_BonusTriggerd;

		public PhantomTexture pTexture_WS_INF_Text_FreeSpinsAwarded;

		public PhantomTexture pTexture_WS_INF_Text_Touch2Start;

		public PhantomTexture pTexture_GrayScale_WildDrg_Background;

		/// <summary>
		/// Six glows in the order red, blue, green, purple, aqua, gold. This matches the order of
		/// the six fly-in compositions, so aeComp_Dragon_FlyIn[k] and this array at k are the same
		/// colour.
		/// </summary>
		public PhantomTexture[] pTexture_SYM_Overlay_Dragonglows;

		public PhantomTileMap pTilemap_WS_miniReelTextTextures;

		public PhantomFont pFont_ProgressiveRed;

		/// <summary>
		/// Holds 21 entries: 20 tile maps built from the grey symbol names, then one final entry
		/// built with no tile map.
		/// </summary>
		public AnimatingTileMap[] pAnim_Grey_Static_Symbols;

		/// <summary>
		/// Holds 16 entries in the same symbol order as the first 16 grey entries.
		/// </summary>
		public AnimatingTileMap[] pAnim_WS_MiniSymbols;

		/// <summary>
		/// Set during config registration and read by position in SetupAEComps, so its order is
		/// part of the contract.
		/// </summary>
		public string[] aeComptTextFileNames;

		/// <summary>
		/// Holds one composition per entry in aeComptTextFileNames. The fly-in entries are left
		/// holding the second frame range set in SetupAEComps.
		/// </summary>
		public AnimatingAEComposition[] aeCompAnimations;

		/// <summary>
		/// Holds six clones taken from the fly-in compositions after they are set to frames 30 to
		/// the end.
		/// </summary>
		public AnimatingAEComposition[] aeComp_Dragon_FlyIn;

		/// <summary>
		/// Holds six clones taken from the fly-in compositions while they are set to frames 0 to
		/// 29.
		/// </summary>
		public AnimatingAEComposition[] aeComp_Dragon_HitAnim;

		public PhantomSample pSample_Intro;

		public PhantomSample[] pSample_Bonus_Trigs;

		public PhantomSample[] pSample_Drg_Hits;

		public PhantomSample pSample_Drg_Fly_In_Out;

		public PhantomSample pSample_DrgBoost_ReSpin_Loop;

		public PhantomSample pSample_DrgBoost_Loop_Lvl2;

		public PhantomSample[] pSample_ReSpinDragon_Hits;

		public PhantomSample pSample_Cymbal_Crash;

		public PhantomSample pSample_DrgBoost_ReSpinLvl3;

		public PhantomSample pSample_DrgBoost_ReSpin_No_Hit;

		public PhantomSample pSample_DrgBoost_ReSpin_Hit_All;

		public PhantomSample pSample_Higher_Progressive_Award_SoundEffect;

		public PhantomSample pSample_Progressive_Award_Top;

		public PhantomSample pSample_Progressive_Award_High;

		public PhantomSample pSample_Progressive_Award_Med;

		public PhantomSample pSample_Higher_Progressive_Fireworks;

		public PhantomSample pSample_Higher_Progressive_Whistle;

		public PhantomSample pSample_Press_TouchToStart;

		public PhantomSample pSample_FS_Music;

		public PhantomSample[] pSample_FS_Bonus_Trigs;

		public PhantomSample pSample_FS_Bangup;

		public PhantomSample pSample_FS_Stinger;

		public PhantomSample pSample_BonusTRANSOut;

		public CoordLoader coordLoader;

		public MathLoader mathLoader;

		/// <summary>
		/// SetupAEComps splits at this frame using the literals 29 and 30 rather than this
		/// constant.
		/// </summary>
		private const int _FRAME_TO_SPLIT_DRAGON_IN_ANIM = 30;

		public DragonsOverNanjingHDAssetMap(Atlas atlas) : base(atlas)
		{
		}

		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs();
			// Every asset of this game goes into this single bundle config.
			AssetConfig assetConfig = new AssetConfig("DragonsOverNanjingHD.unity3d");
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "Alpha", 2);
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "NonAlpha", 2);
			assetConfig.AddFileToLoad(new JsonAssetData("Fonts1"));
			// The asset names here must match those later passed to GetMathLoader and
			// GetCoordLoader.
			assetConfig.AddFileToLoad(new AssetData("DragonsOverNanjing96", AssetType.Text));
			assetConfig.AddFileToLoad(new AssetData("DON_Coords", AssetType.Text));
			// Besides registering the compositions, this fills aeComptTextFileNames, which
			// SetupAEComps needs later.
			AddAECompsToConfig(assetConfig);
			AddSoundsToConfig(assetConfig);
			// Added after the base call, so the base class's configs stay ahead of this one in the
			// list.
			assetConfigs.Add(assetConfig);
		}

		protected override void InitializeAssets()
		{
			base.InitializeAssets();
			// Only SetupAEComps reads a field set earlier, aeComptTextFileNames. The other steps
			// look assets up by literal names.
			SetupAEComps();
			SetupTextures();
			SetupSymbols();
			SetupSounds();
			SetupLoaders();
			SetupFonts();
		}

		private void SetupTextures()
		{
			pTexture_WS_INF_Text_BonusTriggerd = GetPhantomTextureFromJSON("PLT_BONUSTRIGws");
			pTexture_WS_INF_Text_FreeSpinsAwarded = GetPhantomTextureFromJSON("PLT_FREESPIN_TRIGGEREDws");
			pTexture_WS_INF_Text_Touch2Start = GetPhantomTextureFromJSON("PLT_TOUCHTOSTARTws");
			pTexture_WS_MiniReelFrame = GetPhantomTextureFromJSON("PaylineBoxTexture");
			pTexture_WS_INF_Text_Pays = GetPhantomTextureFromJSON("PLT_PAYS_textws");
			pTexture_WS_SYM_Shadow = GetPhantomTextureFromJSON("SYM_XX_ShadowBox");
			pTexture_GrayScale_WildDrg_Background = GetPhantomTextureFromJSON("SYM_XX_BonusDrag_Back");
			// The three names are merged into one tile map, not three.
			string[] assetNamesToLoad = new string[]
			{
				"PLT_BONUS_textws",
				"PLT_LINEws",
				"SCATTERPAYws"
			};
			pTilemap_WS_miniReelTextTextures = GetPhantomTileMap(assetNamesToLoad);
			// The index order here is the colour order shared with the fly-in composition arrays.
			pTexture_SYM_Overlay_Dragonglows = new PhantomTexture[6];
			pTexture_SYM_Overlay_Dragonglows[0] = GetPhantomTextureFromJSON("SYM_XX_Dragonglow_Red");
			pTexture_SYM_Overlay_Dragonglows[1] = GetPhantomTextureFromJSON("SYM_XX_Dragonglow_Blue");
			pTexture_SYM_Overlay_Dragonglows[2] = GetPhantomTextureFromJSON("SYM_XX_Dragonglow_Green");
			pTexture_SYM_Overlay_Dragonglows[3] = GetPhantomTextureFromJSON("SYM_XX_Dragonglow_Purple");
			pTexture_SYM_Overlay_Dragonglows[4] = GetPhantomTextureFromJSON("SYM_XX_Dragonglow_Aqua");
			pTexture_SYM_Overlay_Dragonglows[5] = GetPhantomTextureFromJSON("SYM_XX_Dragonglow_Gold");
		}

		private void SetupSymbols()
		{
			string[] array = new string[]
			{
				"SYM_XX_Dragon1_Gry",
				"SYM_XX_Dragon2_Gry",
				"SYM_XX_Temple1_Gry",
				"SYM_XX_Temple2_Gry",
				"SYM_XX_Temple3_Gry",
				"SYM_XX_Temple4_Gry",
				"SYM_XX_Lady_Gry",
				"SYM_XX_Lion_Gry",
				"SYM_XX_Fish_Gry",
				"SYM_XX_Lantern_Gry",
				"SYM_XX_MajongRed_Gry",
				"SYM_XX_MajongBlue_Gry",
				"SYM_XX_A_Gry",
				"SYM_XX_K_Gry",
				"SYM_XX_Q_Gry",
				"SYM_XX_Bonus_Grey",
				"SYM_XX_DrgnOutline1",
				"SYM_XX_DrgnOutline2",
				"SYM_XX_DrgnOutline3",
				"SYM_XX_DrgnOutline4"
			};
			// The loop stops at Length − 1, so i runs 0 to 19, exactly the 20 names above. Adding
			// a name means raising 21 as well, or the extra name is skipped.
			pAnim_Grey_Static_Symbols = new AnimatingTileMap[21];
			for (int i = 0; i < pAnim_Grey_Static_Symbols.Length - 1; i++)
			{
				string[] assetNamesToLoad = new string[]
				{
					array[i]
				};
				PhantomTileMap tileMapData = GetPhantomTileMap(assetNamesToLoad);
				pAnim_Grey_Static_Symbols[i] = new AnimatingTileMap(tileMapData, null, 0, 0, 0, 30f);
			}
			// The last slot gets no tile map and a 1 as the third argument, unlike the 20 entries
			// above.
			pAnim_Grey_Static_Symbols[pAnim_Grey_Static_Symbols.Length - 1] = new AnimatingTileMap(null, null, 1, 0, 0, 30f);
			string[] array2 = new string[]
			{
				"SYM_XX_MiniDragon1",
				"SYM_XX_MiniDragon2",
				"SYM_XX_MiniTemple1",
				"SYM_XX_MiniTemple2",
				"SYM_XX_MiniTemple3",
				"SYM_XX_MiniTemple4",
				"SYM_XX_MiniLady",
				"SYM_XX_MiniLion",
				"SYM_XX_MiniFish",
				"SYM_XX_MiniLantern",
				"SYM_XX_MiniMajongRed",
				"SYM_XX_MiniMajongBlue",
				"SYM_XX_MiniA",
				"SYM_XX_MiniK",
				"SYM_XX_MiniQ",
				"SYM_XX_MiniBonus"
			};
			// The 16 here equals the name count, so the loop covers every name. Changing one
			// without the other either skips names or overruns the array.
			pAnim_WS_MiniSymbols = new AnimatingTileMap[16];
			for (int j = 0; j < pAnim_WS_MiniSymbols.Length; j++)
			{
				string[] assetNamesToLoad2 = new string[]
				{
					array2[j]
				};
				PhantomTileMap tileMapData2 = GetPhantomTileMap(assetNamesToLoad2);
				pAnim_WS_MiniSymbols[j] = new AnimatingTileMap(tileMapData2, null, 0, 0, 0, 30f);
			}
		}

		private void SetupSounds()
		{
			// This is the same asset name as pSample_BonusTRANSOut below, so both fields look up
			// one registered sound.
			pSample_Intro = GetPhantomSample("SND_BONUS_TRANS_OUT", true);
			// Array sizes in this method equal the number of names written into each. Every name
			// must also be registered in AddSoundsToConfig.
			pSample_Bonus_Trigs = new PhantomSample[3];
			pSample_Bonus_Trigs[0] = GetPhantomSample("SND_BONUS_TRIG_1", true);
			pSample_Bonus_Trigs[1] = GetPhantomSample("SND_BONUS_TRIG_2", true);
			pSample_Bonus_Trigs[2] = GetPhantomSample("SND_BONUS_TRIG_3", true);
			pSample_Drg_Hits = new PhantomSample[3];
			pSample_Drg_Hits[0] = GetPhantomSample("SND_DRAGON_HIT_1", true);
			pSample_Drg_Hits[1] = GetPhantomSample("SND_DRAGON_HIT_2", true);
			pSample_Drg_Hits[2] = GetPhantomSample("SND_DRAGON_HIT_3", true);
			pSample_Drg_Fly_In_Out = GetPhantomSample("SND_DRAGON_FLIES_TO_BOTTOM_SCREEN", true);
			pSample_DrgBoost_ReSpin_Loop = GetPhantomSample("SND_RESPIN_v3_MainLoop", true);
			pSample_DrgBoost_Loop_Lvl2 = GetPhantomSample("SND_RESPIN_v3_LEVEL_2", true);
			pSample_ReSpinDragon_Hits = new PhantomSample[4];
			pSample_ReSpinDragon_Hits[0] = GetPhantomSample("SND_RESPIN_DRAGON_HIT_1", true);
			pSample_ReSpinDragon_Hits[1] = GetPhantomSample("SND_RESPIN_DRAGON_HIT_2", true);
			pSample_ReSpinDragon_Hits[2] = GetPhantomSample("SND_RESPIN_DRAGON_HIT_3", true);
			pSample_ReSpinDragon_Hits[3] = GetPhantomSample("SND_RESPIN_DRAGON_HIT_4", true);
			pSample_Cymbal_Crash = GetPhantomSample("SND_CYMBAL_CRASH", true);
			pSample_DrgBoost_ReSpinLvl3 = GetPhantomSample("SND_RESPIN_LEVEL_3", true);
			pSample_DrgBoost_ReSpin_No_Hit = GetPhantomSample("SND_RESPIN_ENDS_NO_HIT", true);
			pSample_DrgBoost_ReSpin_Hit_All = GetPhantomSample("SND_RESPIN_DRAGON_HIT_4_OD", true);
			pSample_Higher_Progressive_Award_SoundEffect = GetPhantomSample("SND_SAP_AWARD_DRAGON_SFX", true);
			pSample_Progressive_Award_Top = GetPhantomSample("SND_SAP_AWARD_MUSIC_TOP", true);
			pSample_Progressive_Award_High = GetPhantomSample("SND_SAP_AWARD_MUSIC_HI", true);
			pSample_Progressive_Award_Med = GetPhantomSample("SND_SAP_AWARD_MUSIC_MED", true);
			pSample_Higher_Progressive_Fireworks = GetPhantomSample("SND_HP_Fireworks_composite", true);
			pSample_Higher_Progressive_Whistle = GetPhantomSample("SND_SAP_FIREWORKS_WHISTLE", true);
			// The touch-to-start prompt sound is a cymbal roll asset.
			pSample_Press_TouchToStart = GetPhantomSample("SND_Cym_Roll_Brighter3", true);
			pSample_FS_Music = GetPhantomSample("SND_FS_MUSIC_v2", true);
			pSample_FS_Bonus_Trigs = new PhantomSample[3];
			pSample_FS_Bonus_Trigs[0] = GetPhantomSample("SND_FS_BONUS_TRIG_1", true);
			pSample_FS_Bonus_Trigs[1] = GetPhantomSample("SND_FS_BONUS_TRIG_2", true);
			pSample_FS_Bonus_Trigs[2] = GetPhantomSample("SND_FS_BONUS_TRIG_3", true);
			pSample_FS_Bangup = GetPhantomSample("SND_FS_BANGUP", true);
			pSample_FS_Stinger = GetPhantomSample("SND_FS_STINGER", true);
			pSample_BonusTRANSOut = GetPhantomSample("SND_BONUS_TRANS_OUT", true);
		}

		private void SetupLoaders()
		{
			// Reads the text asset registered under this name in InitAssetConfigs.
			mathLoader = GetMathLoader("DragonsOverNanjing96", false, false);
			coordLoader = GetCoordLoader("DON_Coords");
		}

		private void SetupFonts()
		{
			// Reads the JSON asset registered as Fonts1 in InitAssetConfigs.
			pFont_ProgressiveRed = GetPhantomFont("Fonts1", "TallyBig");
		}

		private void SetupAEComps()
		{
			// 84 is the number of names in aeComptTextFileNames. The index ranges below refer to
			// positions in that list.
			aeCompAnimations = new AnimatingAEComposition[84];
			aeComp_Dragon_HitAnim = new AnimatingAEComposition[6];
			aeComp_Dragon_FlyIn = new AnimatingAEComposition[6];
			// The bound is a literal. If the name list changes length, this loop and the array
			// size must change with it.
			for (int i = 0; i < 84; i++)
			{
				aeCompAnimations[i] = GetAeComposition(aeComptTextFileNames[i]);
				// Indices 43–48 are the six DRAGONS_ALL colour compositions and 68 is
				// DRAGONS_WildDragon, and these are set to loop. All other indices keep their
				// default playback except the fly-ins.
				if ((i >= 43 && i <= 48) || i == 68)
				{
					aeCompAnimations[i].SetLoopFlag(true);
				}
				else if (i >= 37 && i <= 42)
				{
					// Indices 37–42 are the six FLYIN compositions. First they are limited to
					// frames 0–29 at 30 fps and cloned into the hit array. For example, index 39
					// (green) goes to slot 2, which matches the green glow.
					aeCompAnimations[i].SetPlaybackInfo(0, 29, 30f, false, 0f, 0, 0);
					// The clone is taken while the 0–29 range is set. The original is re-ranged on
					// the next line.
					aeComp_Dragon_HitAnim[i - 37] = (aeCompAnimations[i].Clone() as AnimatingAEComposition);
					// The range then becomes frame 30 to the last frame of layer 0. For a 90-frame
					// layer that is 30–89. The original keeps this range in aeCompAnimations, and
					// a second clone goes to the fly-in array.
					aeCompAnimations[i].SetPlaybackInfo(30, aeCompAnimations[i].GetLayer(0).GetFrameCount() - 1, 30f, false, 0f, 0, 30);
					aeComp_Dragon_FlyIn[i - 37] = (aeCompAnimations[i].Clone() as AnimatingAEComposition);
				}
			}
		}

		private void AddSoundsToConfig(AssetConfig assetConfigFromBundle)
		{
			// The first string of each entry is the name SetupSounds passes to GetPhantomSample. A
			// sound fetched there but missing here has nothing registered under that name.
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_BONUS_TRANS_OUT", "BONUS_TRANS_OUT", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_BONUS_TRIG_1", "BONUS_TRIG_1", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_BONUS_TRIG_2", "BONUS_TRIG_2", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_BONUS_TRIG_3", "BONUS_TRIG_3", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Cym_Roll_Brighter3", "Cym_Roll_Brighter3", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_CYM_ROLL_SHORTER", "CYM_ROLL_SHORTER", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_CYMBAL_CRASH", "CYMBAL_CRASH", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_DRAGON_FLIES_TO_BOTTOM_SCREEN", "DRAGON_FLIES_TO_BOTTOM_SCREEN", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_DRAGON_HIT_1", "DRAGON_HIT_1", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_DRAGON_HIT_2", "DRAGON_HIT_2", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_DRAGON_HIT_3", "DRAGON_HIT_3", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_FS_BANGUP", "FS_BANGUP", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_FS_BONUS_TRIG_1", "FS_BONUS_TRIG_1", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_FS_BONUS_TRIG_2", "FS_BONUS_TRIG_2", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_FS_BONUS_TRIG_3", "FS_BONUS_TRIG_3", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_FS_MUSIC_v2", "FS_MUSIC_v2", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_FS_STINGER", "FS_STINGER", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_HP_Fireworks_composite", "HP_Fireworks_composite", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_RESPIN_DRAGON_HIT_1", "RESPIN_DRAGON_HIT_1", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_RESPIN_DRAGON_HIT_2", "RESPIN_DRAGON_HIT_2", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_RESPIN_DRAGON_HIT_3", "RESPIN_DRAGON_HIT_3", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_RESPIN_DRAGON_HIT_4_OD", "RESPIN_DRAGON_HIT_4_OD", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_RESPIN_DRAGON_HIT_4", "RESPIN_DRAGON_HIT_4", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_RESPIN_ENDS_NO_HIT", "RESPIN_ENDS_NO_HIT", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_RESPIN_LEVEL_3", "RESPIN_LEVEL_3", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_RESPIN_v3_LEVEL_2", "RESPIN_v3_LEVEL_2", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_RESPIN_v3_MainLoop", "RESPIN_v3_MainLoop", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_SAP_AWARD_DRAGON_SFX", "SAP_AWARD_DRAGON_SFX", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_SAP_AWARD_MUSIC_TOP", "SAP_AWARD_MUSIC_TOP", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_SAP_AWARD_MUSIC_HI", "SAP_AWARD_MUSIC_HI", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_SAP_AWARD_MUSIC_MED", "SAP_AWARD_MUSIC_MED", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_SAP_FIREWORKS_WHISTLE", "SAP_FIREWORKS_WHISTLE", AssetType.Audio));
		}

		private void AddAECompsToConfig(AssetConfig assetConfigFromBundle)
		{
			// The positions in this list are used by SetupAEComps: 37–42 are split into hit and
			// fly-in clones, 43–48 and 68 loop. Inserting or removing an entry shifts those
			// indices and the 84 used there.
			aeComptTextFileNames = new string[]
			{
				"SYM_BG_Drgn1_AECompData",
				"SYM_BG_Drgn2_AECompData",
				"SYM_BG_Temp1_AECompData",
				"SYM_BG_Temp2_AECompData",
				"SYM_BG_Temp3_AECompData",
				"SYM_BG_Temp4_AECompData",
				"SYM_BG_Lady_AECompData",
				"SYM_BG_Lion_AECompData",
				"SYM_BG_Fish_AECompData",
				"SYM_BG_Lantern_AECompData",
				"SYM_BG_Mred_AECompData",
				"SYM_BG_MBlue_AECompData",
				"SYM_BG_A_AECompData",
				"SYM_BG_K_AECompData",
				"SYM_BG_Q_AECompData",
				"SYM_XX_Bonus_AECompData",
				"PLT_Reel_BGReel_AECompData",
				"PLT_Reel_FSReel_AECompData",
				"PLT_Reel_GreyReel_AECompData",
				"PLT_XX_AECompData",
				"PLT_ALL_PAY1_AECompData",
				"PLT_ALL_PAY2_AECompData",
				"PLT_ALL_PAY3_AECompData",
				"PLT_ALL_PAY4_AECompData",
				"PLT_ALL_PAY5_AECompData",
				"PLT_ALL_PAY6_AECompData",
				"SYM_XX_BonusAnim_AECompData",
				"PLT_XX_Lv1_AECompData",
				"PLT_XX_Lv2_AECompData",
				"PLT_XX_Lv2_1_AECompData",
				"PLT_XX_Lv3_AECompData",
				"PLT_XX_Lv3_1_AECompData",
				"PLT_XX_Lv3_2_AECompData",
				"PLT_XX_Lv4_AECompData",
				"PLT_XX_Lv4_1_AECompData",
				"PLT_XX_Lv4_2_AECompData",
				"PLT_XX_Lv4_3_AECompData",
				"DRAGONS_ALL_REDFLYIN_AECompData",
				"DRAGONS_ALL_BLUFLYIN_AECompData",
				"DRAGONS_ALL_GRNFLYIN_AECompData",
				"DRAGONS_ALL_PRPFLYIN_AECompData",
				"DRAGONS_ALL_AQUFLYIN_AECompData",
				"DRAGONS_ALL_GLDFLYIN_AECompData",
				"DRAGONS_ALL_RED_AECompData",
				"DRAGONS_ALL_BLUE_AECompData",
				"DRAGONS_ALL_GREEN_AECompData",
				"DRAGONS_ALL_PURPLE_AECompData",
				"DRAGONS_ALL_AQUA_AECompData",
				"DRAGONS_ALL_GOLD_AECompData",
				"DRAGONS_ALL_REDFLYOUT_AECompData",
				"DRAGONS_ALL_BLUFLYOUT_AECompData",
				"DRAGONS_ALL_GRNFLYOUT_AECompData",
				"DRAGONS_ALL_PRPFLYOUT_AECompData",
				"DRAGONS_ALL_AQUFLYOUT_AECompData",
				"DRAGONS_ALL_GLDFLYOUT_AECompData",
				"PLT_BLKOUT_AECompData",
				"CEL_AddSpin_AECompData",
				"CEL_Prog10_AECompData",
				"CEL_Prog9_AECompData",
				"CEL_Prog8_AECompData",
				"CEL_Prog7_AECompData",
				"CEL_Prog6_AECompData",
				"CEL_Prog5_AECompData",
				"CEL_Prog4_AECompData",
				"CEL_Prog3_AECompData",
				"CEL_Prog2_AECompData",
				"CEL_Prog1_AECompData",
				"PLT_BonusDragFrame_AECompData",
				"DRAGONS_WildDragon_AECompData",
				"DRAGONS_WildDragonFlyout_AECompData",
				"DRAGONS_ALL_GlowFlyin_AECompData",
				"DRAGONS_ALL_GlowHover_AECompData",
				"DRAGONS_ALL_GlowFlyout_AECompData",
				"TRN_All_AECompData",
				"WS_DRGAWRD_Lv4_3_AECompData",
				"WS_DRGAWRD_Lv4_2_AECompData",
				"WS_DRGAWRD_Lv4_1_AECompData",
				"WS_DRGAWRD_Lv4_AECompData",
				"WS_DRGAWRD_Lv3_2_AECompData",
				"WS_DRGAWRD_Lv3_1_AECompData",
				"WS_DRGAWRD_Lv3_AECompData",
				"WS_DRGAWRD_Lv2_1_AECompData",
				"WS_DRGAWRD_Lv2_AECompData",
				"WS_DRGAWRD_Lv1_AECompData"
			};
			foreach (string filename in aeComptTextFileNames)
			{
				// Each composition is registered with the view size from the base class, and every
				// name in the list gets one entry.
				assetConfigFromBundle.AddFileToLoad(new WrappedAssetData(filename, typeof(AnimatingAEComposition), viewWidth, viewHeight));
			}
		}
	}
}
