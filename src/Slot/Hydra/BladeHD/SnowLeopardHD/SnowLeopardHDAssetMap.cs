/*
 * Loads and builds the assets for a 6-reel, 4-row slot game: textures, symbol tile maps, AE
 * compositions, fonts, sounds, a particle system, coordinate and math loaders, and a payline
 * configuration. InitAssetConfigs first queues each file from the game's bundle. InitializeAssets
 * then turns the loaded files into objects in a fixed order. The composition file names are stored
 * during configuration and read back during initialization, so the two phases must run in that
 * order. The Winstack getters build new sprites on each call, and most of them are positioned by
 * coordLoader ids.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.SnowLeopardHD
{
public class SnowLeopardHDAssetMap : AssetMap, IWinstackAssets
{
	/// <summary>
	/// Each name is used twice, once to queue the file and once in SetupLoaders to look it up, so
	/// both uses must stay the same string.
	/// </summary>
	private const string _DOC_MATH = "SnowLeopard96";
	private const string _DOC_COORDS = "SnowLeopard_Coord";

	// The compositions' places in aeCompAnimations (SnowLeopardHDSlotEnums.AECOMP_*), the help
	// sound slot HydraBaseAssetMap fills, the two info texts and one mini symbol a symbol; values
	// made for this build.
	public const int _AE_COMP_NEW_WILD_CEL = SnowLeopardHDSlotEnums.AECOMP_SYM_WILD_BOT;
	public const int _AE_COMP_NEW_WILD_CEL_SUB_LOOP = SnowLeopardHDSlotEnums.AECOMP_SYM_WILD_TOP;
	public const int _AE_COMP_LEOPARDBONUS_ANIM = SnowLeopardHDSlotEnums.AECOMP_BONUS_LEOPARD_ANIM;
	public const int _AE_COMP_PADDED_REEL_PLATE = SnowLeopardHDSlotEnums.AECOMP_Background;
	public const int _AE_COMP_BONUSHIT_ANIM = SnowLeopardHDSlotEnums.AECOMP_BONUS_HIT_ANIM;
	public const int _AE_COMP_REELPLATE_3LEOPARD = SnowLeopardHDSlotEnums.AECOMP_BONUS_LEOPARD_3ReelPlate;
	public const int _AE_COMP_REELPLATE_4LEOPARD = SnowLeopardHDSlotEnums.AECOMP_BONUS_LEOPARD_4ReelPlate;
	public const int _AE_COMP_REELPLATE_5LEOPARD = SnowLeopardHDSlotEnums.AECOMP_BONUS_LEOPARD_5ReelPlate;
	public const int _AE_COMP_REELPLATE_6LEOPARD = SnowLeopardHDSlotEnums.AECOMP_BONUS_LEOPARD_6ReelPlate;
	public const int _SND_HELP_ORIGIN_INDEX = 1;
	public const int _INFO_TEXT_NUMBER = 2;
	/// <summary>
	/// Equals SYMBOL_COUNT (13), the length of pTextures_MiniSymbols.
	/// </summary>
	public const int _MINI_SYMBOL_NUM = SnowLeopardHDSlotEnums.SYMBOL_COUNT;

	public  PhantomTexture pTexture_Shadow;

	public PhantomTexture pTexture_BonusTriggered;

	public PhantomTexture pTexture_FreeGamesAwarded;

	public PhantomTexture pTexture_TouchToStart;

	public PhantomTexture pTexture_InfoText_Logo;

	public PhantomTexture pTexture_InfoText_WildSub;

    /// <summary>
    /// Indexed by symbol id, from SYMBOL_WILD (0) to SYMBOL_BONUS (12).
    /// </summary>
    public PhantomTexture[] pTextures_MiniSymbols;

	public PhantomTexture pTexture_RetriggerGraphic;

	public PhantomTexture pTexture_BonusGuarantee_Small;

	public PhantomTexture pTexture_Winstack_PaysGraphic;
	
	/// <summary>
	/// One animating tile map per symbol id; index 12 holds the bonus background map.
	/// </summary>
	public AnimatingTileMap[] pAnim_BGAndFS_Symbols;
    public AnimatingTileMap pAnim_BG_DummyBackForWildSym;

	/// <summary>
	/// AddAECompsToConfig fills this and SetupAEComps reads it, so its order fixes each
	/// composition's index.
	/// </summary>
	public string[] aeComptTextFileNames;

	/// <summary>
	/// Entry i is built from aeComptTextFileNames[i] and is looked up through the AECOMP_* ids.
	/// </summary>
	public AnimatingAEComposition[] aeCompAnimations;

	public PhantomFont pFont_LargeWinstackFont;

	public PhantomFont pFont_SmallWinstackFont;

	public PhantomFont pFont_FSAwarded;
	
	public PhantomRect[] pRectArray = new PhantomRect[6];

	public NewPhantomParticleSystem pParticles_ReelFrameSparkle;

	public PhantomSample pSample_Intro;
	
	public PhantomSample pSample_FreeSpinsMusic;

	public PhantomSample pSample_BonusLeopardRoar;

	public PhantomSample pSample_BonusGuarantee;

	public CoordLoader coordLoader;
	
	public MathLoader mathLoader;

	public PaylineConfigData pPaylineConfig;
	
	public SnowLeopardHDAssetMap(Atlas atlas) : base(atlas)
	{
		
	}

	/// <summary>
	/// Registers files only; nothing is built until InitializeAssets, which looks up the payline,
	/// math and coordinate texts by these same names.
	/// </summary>
	protected override void InitAssetConfigs()
	{
		base.InitAssetConfigs();
		AssetConfig configFromBundle = new AssetConfig("SnowLeopardHD.unity3d");
		configFromBundle.AddFileToLoad(new AssetData("SnowLeopardPaylineConfig_100_Lines_6x4", AssetType.Text));
		AssetMapHelper.AddJsonFilesToAssetConfig(configFromBundle, "Alpha", 1);
		AssetMapHelper.AddJsonFilesToAssetConfig(configFromBundle, "NonAlpha", 1);
		AssetMapHelper.AddJsonFilesToAssetConfig(configFromBundle, "Fonts", 1);
		configFromBundle.AddFileToLoad(new AssetData(_DOC_MATH, AssetType.Text));
		configFromBundle.AddFileToLoad(new AssetData(_DOC_COORDS, AssetType.Text));

		AddAECompsToConfig(configFromBundle);
		AddSoundsToConfig(configFromBundle);
		AddParticlesToConfig(configFromBundle);

		this.assetConfigs.Add(configFromBundle);
	}

	protected override void InitializeAssets()
	{
		base.InitializeAssets();
		// Loaders come first because the Winstack getters that place sprites read coordLoader.
		SetupLoaders();
		SetupAEComps();
		SetupTextures();
		SetupSymbols();
		SetupParticles();
		SetupFonts();
		SetupSounds();

		// Parses the payline layout from the text that InitAssetConfigs queued under this same
		// name.
		pPaylineConfig = new PaylineConfigData(GetTextAsset("SnowLeopardPaylineConfig_100_Lines_6x4").text);
	}

	private void SetupLoaders()
	{
		mathLoader = GetMathLoader(_DOC_MATH);
		coordLoader = GetCoordLoader(_DOC_COORDS);
	}

	private void SetupAEComps()
	{
		// Sized by AECOMP_COUNT (10), which matches the ten names queued in AddAECompsToConfig; a
		// shorter name list would throw IndexOutOfRangeException in the loop.
		aeCompAnimations = new AnimatingAEComposition[SnowLeopardHDSlotEnums.AECOMP_COUNT];
		for(int i=0; i<SnowLeopardHDSlotEnums.AECOMP_COUNT; i++)
		{
			aeCompAnimations[i] = GetAeComposition(aeComptTextFileNames[i]);
		}
	}
	
	private void SetupTextures()
	{
		pTexture_Shadow = GetPhantomTextureFromJSON("SYM_Shadow");
		
		pTexture_BonusTriggered = GetPhantomTextureFromJSON("WinStack_bonustriggered");
		
		pTexture_FreeGamesAwarded = GetPhantomTextureFromJSON("WinStack_FS_awarded");
		
		pTexture_TouchToStart = GetPhantomTextureFromJSON("WinStack_touch_to_start");
		
		pTexture_InfoText_Logo = GetPhantomTextureFromJSON("WinStack_Logo");
		
		pTexture_InfoText_WildSub = GetPhantomTextureFromJSON("WinStack_WildExcept");

		pTexture_Winstack_PaysGraphic = GetPhantomTextureFromJSON("WinStack_PAYS");

		// The order must follow the SYMBOL_* ids, because the loop stores each texture at its
		// symbol id: wild at 0, the A top and bottom halves at 1 and 2, B to J at 3 to 11, bonus
		// at 12.
		string[] miniSymbol_texNames = new string[]{
            "WinStack_Wild",
            "WinStack_A_Top",
            "WinStack_A_Bot",
            "WinStack_B",
            "WinStack_C",
            "WinStack_D",
            "WinStack_E",
            "WinStack_F",
            "WinStack_G",
            "WinStack_H",
            "WinStack_I",
            "WinStack_J",
            "WinStack_Bonus"
        };
		pTextures_MiniSymbols = new PhantomTexture[SnowLeopardHDSlotEnums.SYMBOL_COUNT];
		for(int symbolIndex = 0; symbolIndex < SnowLeopardHDSlotEnums.SYMBOL_COUNT; symbolIndex++)
		{
			pTextures_MiniSymbols[symbolIndex] = GetPhantomTextureFromJSON(miniSymbol_texNames[symbolIndex]);
		}
		
		pTexture_RetriggerGraphic = GetPhantomTextureFromJSON("FS_CEL_FSRetrigger");
		
		pTexture_BonusGuarantee_Small = GetPhantomTextureFromJSON("Info_Winstack_BonusG");
	}

	private void SetupSymbols()
	{
		// Same order as the SYMBOL_* ids; the bonus slot takes the bonus background map.
		string[] tileMapAssetNames = new string[]{
			"SYM_Wild",
			"SYM_A_Top",
			"SYM_A_Bot",
			"SYM_B",
			"SYM_C",
			"SYM_D",
			"SYM_E",
			"SYM_F",
			"SYM_G",
			"SYM_H",
			"SYM_I",
			"SYM_J",
			"SYM_Bonus_Background"
		};
		
		pAnim_BGAndFS_Symbols = new AnimatingTileMap[SnowLeopardHDSlotEnums.SYMBOL_COUNT];
        for (int symbolIndex = 0; symbolIndex < SnowLeopardHDSlotEnums.SYMBOL_COUNT; symbolIndex++)
		{
			// Each symbol's tile map is fetched from a one-name array and wrapped without a second
			// argument.
			string[] tileMapNames = new string[]{tileMapAssetNames[symbolIndex]};
			PhantomTileMap tileMap = GetPhantomTileMap(tileMapNames);
			pAnim_BGAndFS_Symbols[symbolIndex] = new AnimatingTileMap(tileMap, null);
		}

        //  Wild Symbol animated with a nonwild version
        string[] wildTopTMapNames = new string[] { "SYM_Wild_UpperFace" };
        // The wild's upper face is kept apart from the per-symbol array.
        PhantomTileMap wildTopTileMap = GetPhantomTileMap(wildTopTMapNames);
        pAnim_BG_DummyBackForWildSym = new AnimatingTileMap(wildTopTileMap, null);
    }

	private void SetupParticles()
	{
		pParticles_ReelFrameSparkle = GetNewParticleSystem("ReelFrameSparkle_UNITY");
	}
	
	private void SetupFonts()
	{
		pFont_LargeWinstackFont = GetPhantomFont("Fonts1","PaysFont_");
		pFont_SmallWinstackFont = GetPhantomFont("Fonts1", "LineFont_");
		pFont_FSAwarded = GetPhantomFont("Fonts1","FreeSpinsFont_");
	}

	private void SetupSounds()
	{
		pSample_Intro = GetPhantomSample("SND_SL_GameIntro", true);
		pSample_FreeSpinsMusic = GetPhantomSample("SND_SL_BONUS_FULL", true);
		pSample_BonusLeopardRoar = GetPhantomSample("SND_SL_ROAR", true);
		pSample_BonusGuarantee = GetPhantomSample("SND_BoxingBell", true);
	}

	private void AddAECompsToConfig(AssetConfig assetConfigFromBundle)
	{
		// Position in this list is the composition's AECOMP_* id: 0 bonus symbol, 1 wild back, 2
		// wild front, 3 leopard stack, 4 background, 5 bonus hit, 6 to 9 the 3- to 6-reel plates.
		aeComptTextFileNames = new string[]{
			"SYM_Bonus_AECompData",
			"SYM_WildBack_AECompData",
			"SYM_WildFront_AECompData",
			"BonusStack_Leopard_AECompData",
			"PLT_BKG_AECompData",
			"SYM_BonusHit_AECompData",
			"PLT_3Reel_ParticleAnim_AECompData",
			"PLT_4Reel_ParticleAnim_AECompData",
			"PLT_5Reel_ParticleAnim_AECompData",
			"PLT_6Reel_ParticleAnim_AECompData"
		};
		foreach(string aeCompTextFileName in aeComptTextFileNames)
		{
			// Each composition is queued with the view's width and height.
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData(aeCompTextFileName, typeof(AnimatingAEComposition),this.viewWidth, this.viewHeight));
		}
	}

	private void AddSoundsToConfig(AssetConfig assetConfigFromBundle)
	{
		// SetupSounds looks samples up by the first argument, the SND_ key.
		assetConfigFromBundle.AddFileToLoad(new AssetData("SND_SL_BONUS_FULL", "SL_BONUS_FULL", AssetType.Audio));
		assetConfigFromBundle.AddFileToLoad(new AssetData("SND_SL_GameIntro", "SL_GameIntro", AssetType.Audio));
		assetConfigFromBundle.AddFileToLoad(new AssetData("SND_SL_ROAR", "SL_ROAR", AssetType.Audio));
		assetConfigFromBundle.AddFileToLoad(new AssetData("SND_GZeusExtraSpin", "GZeusExtraSpin", AssetType.Audio));
		assetConfigFromBundle.AddFileToLoad(new AssetData("SND_BoxingBell", "BoxingBell", AssetType.Audio));
	}

	private void AddParticlesToConfig(AssetConfig assetConfigFromBundle)
	{
		// This name must match the one that SetupParticles passes to GetNewParticleSystem.
		assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("ReelFrameSparkle_UNITY", typeof(NewPhantomParticleSystem)));
	}



	public PhantomSprite GetWinstackLogo()
	{
		return new PhantomSprite();
	}
	
	public PhantomSprite GetWinstackPanel()
	{
		return new PhantomSprite();
	}
	
	/// <summary>
	/// Loads the box texture and builds a new sprite at its coordinate on every call.
	/// </summary>
	public PhantomSprite GetWinstackCellBackground()
	{
		return PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("WinStack_BoxTextureRect"), coordLoader.GetMidPoint(SnowLeopardHDSlotEnums.COORDS_WinStack_BoxTextureRect), 0);
	}
	
	public PhantomSprite GetWinstackPaysGraphic()
	{
		return PhantomSpriteFactory.CreateTextureSprite(pTexture_Winstack_PaysGraphic, coordLoader.GetMidPoint(SnowLeopardHDSlotEnums.COORDS_WinStack_PAYS), 0);
	}

	public PhantomSprite GetWinstackPaysFont()
	{
		// Starts with sample text, placed at the Pays font rect's midpoint and given that rect's
		// width.
		return PhantomSpriteFactory.CreateFontSprite(pFont_LargeWinstackFont, coordLoader.GetMidPoint(SnowLeopardHDSlotEnums.COORDS_Winstack_Pays_FontRect), 1, "$15.23", coordLoader.GetRect(SnowLeopardHDSlotEnums.COORDS_Winstack_Pays_FontRect).w);
	}
	
	public PhantomSprite GetWinstackLineIndexFont()
	{
		// Line-number font sprite, which starts with the text "1".
		return PhantomSpriteFactory.CreateFontSprite(pFont_SmallWinstackFont, coordLoader.GetMidPoint(SnowLeopardHDSlotEnums.COORDS_WinStack_Line_FontRect), 0, "1", 1);
	}
	
	public PhantomSprite[] GetWinstackLineType()
	{
		// Index 0 is the line label, 1 the scatter pay label and 2 the bonus label, each at its
		// own coordinate.
		PhantomSprite[] temp = new PhantomSprite[3];
		temp[0] = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("WinStack_Line"), coordLoader.GetMidPoint(SnowLeopardHDSlotEnums.COORDS_WinStack_Line), 0);
		temp[1] = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("WinStack_Scatterpay"), coordLoader.GetMidPoint(SnowLeopardHDSlotEnums.COORDS_WinStack_Scatterpay), 0);
		temp[2] = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("WinStack_BonusText"), coordLoader.GetMidPoint(SnowLeopardHDSlotEnums.COORDS_WinStack_Bonus), 0);
		return temp;
	}
	
	public PhantomSprite[] GetWinstackMiniSymbols()
	{
		// Six sprites that get positions only, from MiniSymbolRect00 to 05; coordIds must hold as
		// many ids as the array has slots.
		PhantomSprite[] tempArray = new PhantomSprite[6];
		int[] coordIds = new int[]{
			SnowLeopardHDSlotEnums.COORDS_WinStack_MiniSymbolRect00,
            SnowLeopardHDSlotEnums.COORDS_WinStack_MiniSymbolRect01,
            SnowLeopardHDSlotEnums.COORDS_WinStack_MiniSymbolRect02,
            SnowLeopardHDSlotEnums.COORDS_WinStack_MiniSymbolRect03,
            SnowLeopardHDSlotEnums.COORDS_WinStack_MiniSymbolRect04,
            SnowLeopardHDSlotEnums.COORDS_WinStack_MiniSymbolRect05
        };
		for(int i=0; i<tempArray.Length; i++)
		{
			tempArray[i] = new PhantomSprite();
			tempArray[i].SetMidPosition(coordLoader.GetMidPoint(coordIds[i]));
		}
		return tempArray;
	}
	
	public WinstackGridCell[][] GetWinstackCells()
	{
		PhantomTexture symRectTex = GetPhantomTextureFromJSON("WinStack_SymRect");
		// Six reels of NUM_ROWS (4) cells each; both sprites in a cell share one texture and one
		// position.
		WinstackGridCell[][] temp = new WinstackGridCell[6][];
		PhantomSprite symFrame;
		PhantomSprite eventSymbolAnim;
		// Starts at reel 1, row 1 and advances by the row count after each reel, so reel r, row k
		// reads COORDS_WinStack_Reel1_Sym1 + 4r + k. For example, reel index 1, row 0 gives
		// Reel2_Sym1 (33). The reel coordinates must stay consecutive, four per reel.
		int symCoord = SnowLeopardHDSlotEnums.COORDS_WinStack_Reel1_Sym1;
		for(int reel=0; reel<temp.Length; reel++)
		{
			temp[reel] = new WinstackGridCell[SnowLeopardHDSlotEnums.NUM_ROWS];
			int row=0;
			for(;row<temp[reel].Length;row++)
			{
				symFrame = PhantomSpriteFactory.CreateTextureSprite(symRectTex, coordLoader.GetMidPoint(symCoord + row), 1);
                eventSymbolAnim = PhantomSpriteFactory.CreateTextureSprite(symRectTex, coordLoader.GetMidPoint(symCoord + row), 1);
				temp[reel][row] = new WinstackGridCell(symFrame, eventSymbolAnim);
			}
			// After the inner loop, row equals NUM_ROWS, which moves symCoord to the next reel's
			// first cell.
			symCoord+=row;
		}
		return temp;
	}

	public PhantomRect GetWinstackMiniSymbolOriginRect()
	{
		// Returns the rect of the first mini-symbol coordinate.
		return coordLoader.GetRect(SnowLeopardHDSlotEnums.COORDS_WinStack_MiniSymbolRect00);
	}
	
}
}
