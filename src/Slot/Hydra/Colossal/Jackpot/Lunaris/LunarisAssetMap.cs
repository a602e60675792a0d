/*
 * Registers the Lunaris bundle's files with its loader, then turns them into textures, tile maps,
 * animations, sounds, fonts and math and coordinate loaders held in public fields.
 * InitAssetConfigs lists the files in one AssetConfig named "Lunaris.unity3d": atlas JSON pages,
 * reel plates, audio clips under SND_ keys, and two text files. InitializeAssets then fetches
 * items from those files by name, so each name it asks for must match one registered earlier.
 * Symbol tile maps are built from arrays of frame names and wrapped in AnimatingTileMap objects,
 * most of them gathered into one 55-entry lookup table.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Colossal.Jackpot.Lunaris
{
	/// <summary>
	/// Apart from the sample fields, every field starts null; InitializeAssets assigns most of
	/// them.
	/// </summary>
	public class LunarisAssetMap : AssetMap
	{
		#region Instance Variables

		/// <summary>
		/// Base-game and free-spin reel plate images, loaded from the BaseReelPlate and FSReelPlate
		/// entries.
		/// </summary>
		public PhantomTexture pTexture_ReelPlateDrawable;

		public PhantomTexture pTexture_ReelPlateDrawableFS;

		public PhantomTexture pTexture_TelescopeSymbol;

		/// <summary>
		/// Reel frames for the normal and colossal layouts, loaded from MainReelFrame and
		/// ColossalReelFrame.
		/// </summary>
		public PhantomTexture pTexture_Normal_ReelFrame;

		public PhantomTexture pTexture_Colossal_ReelFrame;

		/// <summary>
		/// The 25-lines field takes the MainLinePanel image and the 75-lines field takes
		/// ColossalLinePanel.
		/// </summary>
		public PhantomTexture pTexture_25_Lines;

		public PhantomTexture pTexture_75_Lines;

		/// <summary>
		/// Help pages 1 to 6 are loaded from images Page1 to Page6.
		/// </summary>
		public PhantomTexture pTexture_HelpPage_01;

		public PhantomTexture pTexture_HelpPage_02;

		public PhantomTexture pTexture_HelpPage_03;

		public PhantomTexture pTexture_HelpPage_04;

		public PhantomTexture pTexture_HelpPage_05;

		public PhantomTexture pTexture_HelpPage_06;

		public PhantomTexture pTexture_HelpPage_07;

		public PhantomTexture pTexture_WinstackPanel;

		public PhantomTexture pTexture_LunarisLogo;

		/// <summary>
		/// Filled from the MessageBar image.
		/// </summary>
		public PhantomTexture pTexture_HeatMeterFrame;

		/// <summary>
		/// Each of these button arrays has four slots; InitializeAssets decides which slots hold an
		/// image.
		/// </summary>
		public PhantomTexture[] pTexture_PreviousButton;

		public PhantomTexture[] pTexture_NextButton;

		public PhantomTexture[] pTexture_ReturnButton;

		public PhantomTexture pTexture_CreditsMeter;

		public PhantomTexture pTexture_TotalBetMeter;

		public PhantomTexture[] pTexture_HelpPaysButton;

		public PhantomTexture pTexture_WinMeterBackground;

		public PhantomTexture pTexture_RetriggerGraphic;

		/// <summary>
		/// Each tile map is built from an array of symbol names; the Colossal and
		/// Oversized-Colossal maps use the Small-prefixed names.
		/// </summary>
		public PhantomTileMap pTileMap_MainSymbols;

		public PhantomTileMap pTileMap_MainSuitsSymbols;

		public PhantomTileMap pTileMap_ConstellationSymbols;

		public PhantomTileMap pTileMap_MainMysterySymbols;

		public PhantomTileMap pTileMap_MainOversizedSymbols;

		public PhantomTileMap pTileMap_MainColossalSymbols;

		public PhantomTileMap pTileMap_MainColossalSuitsSymbols;

		public PhantomTileMap pTileMap_ColossalConstellationSymbols;

		public PhantomTileMap pTileMap_MainOversizedColossalSymbols;
		
		public PhantomTileMap pTileMap_FreeSymbols;

		public PhantomTileMap pTileMap_MysterySymbolTransfer;

		public PhantomTileMap pTileMap_MainMysteryReveal;

		public PhantomTileMap pTileMap_ColossalMysteryReveal;

		public PhantomTileMap pTileMap_MysterySymbolIdle;

		public PhantomTileMap pTileMap_MainSetMysterySymbolLanding;

		public PhantomTileMap pTileMap_NormalBonusLanding;

		/// <summary>
		/// A 55-entry table mixing main-size, small and mystery symbols; its layout is described
		/// where it is filled.
		/// </summary>
		public AnimatingTileMap[] pAnimTileMap_MainSymbols;
		
		public AnimatingTileMap pAnimTileMap_FreeSymbols;

		public AnimatingTileMap pAnimTileMap_MysterySymbolTransfer;

		public AnimatingTileMap pAnimTileMap_MainMysteryReveal;

		public AnimatingTileMap pAnimTileMap_ColossalMysteryReveal;

		public AnimatingTileMap pAnimTileMap_MysterySymbolIdle;

		public AnimatingTileMap pAnimTileMap_MainSetMysterySymbolLanding;

		public AnimatingTileMap pAnimTileMap_NormalBonusLanding;

		public PhantomFont pFont_RetriggerFont;

		public PhantomFont pFont_MysterySymbolFont;

		/// <summary>
		/// Each sample starts as an empty PhantomSample and is replaced by the loaded clip in
		/// InitializeAssets.
		/// </summary>
		public PhantomSample pSample_Anticipation = new PhantomSample();

		public PhantomSample pSample_BonusTrigger_1 = new PhantomSample();

		public PhantomSample pSample_BonusTrigger_2 = new PhantomSample();

		public PhantomSample pSample_BonusTrigger_3 = new PhantomSample();

		public PhantomSample pSample_BonusTrigger_4 = new PhantomSample();

		public PhantomSample pSample_BonusTrigger_5 = new PhantomSample();

		public PhantomSample pSample_BonusTrigger_6 = new PhantomSample();

		public PhantomSample pSample_lunaris_bonus_intro = new PhantomSample();

		public PhantomSample pSample_Lunaris_Bonus_Music = new PhantomSample();

		public PhantomSample pSample_lunaris_bonus_outro = new PhantomSample();

		/// <summary>
		/// All three Symbol_Land fields are loaded from the single registered clip
		/// SND_Lunaris_Symbol_Land.
		/// </summary>
		public PhantomSample pSample_Lunaris_Symbol_Land_1 = new PhantomSample();

		public PhantomSample pSample_Lunaris_Symbol_Land_2 = new PhantomSample();

		public PhantomSample pSample_Lunaris_Symbol_Land_3 = new PhantomSample();

		/// <summary>
		/// Built from the Lunaris96MathData and LunarisUnity_ScreenCoords text assets.
		/// </summary>
		public MathLoader mathLoader_Lunaris;

		public CoordLoader coordLoader_Lunaris;

		#endregion


		#region Constructors

		/// <summary>
		/// Passes the atlas to the base class as its ILoader through an explicit cast. The asset
		/// fields keep their starting values until the InitAssetConfigs and InitializeAssets
		/// overrides run.
		/// </summary>
		public LunarisAssetMap(Atlas atlas)
			: base((ILoader)atlas)
		{
		}

		#endregion

		/// <summary>
		/// Loads nothing itself; it only describes what to load. Every entry goes into one
		/// AssetConfig, which is appended to the inherited assetConfigs list at the end.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			AssetConfig jSON_Assets = new AssetConfig("Lunaris.unity3d");
			// Adds NonAlphaAssets1 to NonAlphaAssets3; the i + 1 makes the numbering start at 1,
			// not 0.
			for (int i = 0; i < 3; i++)
			{
				jSON_Assets.AddFileToLoad(new JsonAssetData("NonAlphaAssets" + (i + 1)));
			}
			// Adds AlphaAssets1 and AlphaAssets2 by the same numbering.
			for (int i = 0; i < 2; i++)
			{
				jSON_Assets.AddFileToLoad(new JsonAssetData("AlphaAssets" + (i + 1)));
			}
			// Both GetPhantomFont calls in InitializeAssets read from Fonts1.
			jSON_Assets.AddFileToLoad(new JsonAssetData("Fonts1"));
			jSON_Assets.AddFileToLoad(new JsonAssetData("ReelPlates1"));
			jSON_Assets.AddFileToLoad(new JsonAssetData("ReelPlates2"));

			// Audio
			jSON_Assets.AddFileToLoad(new AssetData("SND_Anticipation", "Anticipation", AssetType.Audio));
			// Each audio entry pairs an SND_ key with a clip name. InitializeAssets asks for
			// samples by the key, so renaming a key here means renaming it there too.
			jSON_Assets.AddFileToLoad(new AssetData("SND_BonusTrigger_1", "BonusTrigger_1", AssetType.Audio));
			jSON_Assets.AddFileToLoad(new AssetData("SND_BonusTrigger_2", "BonusTrigger_2", AssetType.Audio));
			jSON_Assets.AddFileToLoad(new AssetData("SND_BonusTrigger_3", "BonusTrigger_3", AssetType.Audio));
			jSON_Assets.AddFileToLoad(new AssetData("SND_BonusTrigger_4", "BonusTrigger_4", AssetType.Audio));
			jSON_Assets.AddFileToLoad(new AssetData("SND_BonusTrigger_5", "BonusTrigger_5", AssetType.Audio));
			jSON_Assets.AddFileToLoad(new AssetData("SND_BonusTrigger_6", "BonusTrigger_6", AssetType.Audio));
			jSON_Assets.AddFileToLoad(new AssetData("SND_lunaris_bonus_intro", "lunaris_bonus_intro", AssetType.Audio));
			jSON_Assets.AddFileToLoad(new AssetData("SND_Lunaris_Bonus_Music", "Lunaris_Bonus_Music", AssetType.Audio));
			jSON_Assets.AddFileToLoad(new AssetData("SND_lunaris_bonus_outro", "lunaris_bonus_outro", AssetType.Audio));
			// Registered once, yet three sample fields are loaded from this one entry.
			jSON_Assets.AddFileToLoad(new AssetData("SND_Lunaris_Symbol_Land", "Lunaris_Symbol_Land", AssetType.Audio));
			
			// GetMathLoader and GetCoordLoader read these text assets later under these same
			// names.
			jSON_Assets.AddFileToLoad(new AssetData("Lunaris96MathData", AssetType.Text));
			jSON_Assets.AddFileToLoad(new AssetData("LunarisUnity_ScreenCoords", AssetType.Text));
			// This map adds only one config, so every entry above shares the Lunaris.unity3d name
			// it was created with.
			this.assetConfigs.Add(jSON_Assets);
			
		}

		/// <summary>
		/// Reads each registered asset by name and stores it in a field. The tile maps are built
		/// before the AnimatingTileMap objects because those objects take the tile maps as
		/// constructor arguments.
		/// </summary>
		protected override void InitializeAssets()
		{
			// A name's position in the array is the tile index used later. For example, index 2 is
			// BlueFlowerSymbol, which entry 6 of the 55-entry table uses.
			string[] animTiles_MainSymbols_SymbolID = new string[3]
			{
				"WildSymbol",
				"PinkFlowerSymbol",
				"BlueFlowerSymbol"
			};
			string[] animTiles_MainSuitsSymbols_SymbolID = new string[4]
			{
				"ClubSymbol",
				"DiamondSymbol",
				"SpadeSymbol",
				"HeartSymbol"
			};
			// Four pieces per flower colour, then two bonus entries, at indices 0–3 (pink), 4–7
			// (blue) and 8–9 (bonus).
			string[] animTiles_MainOversizedSymbols_SymbolID = new string[10]
			{
				"PinkFlower01Symbol",
				"PinkFlower02Symbol",
				"PinkFlower03Symbol",
				"PinkFlower04Symbol",
				"BlueFlower01Symbol",
				"BlueFlower02Symbol",
				"BlueFlower03Symbol",
				"BlueFlower04Symbol",
				"Bonus01Symbol",
				"Bonus02Symbol"
			};
			// Five copies of the same name give five tile indices, 0–4, which entries 50 to 54 of
			// the table use.
			string[] animTiles_MainMysterySymbols_SymbolID = new string[5]
			{
				"MysterySymbol",
				"MysterySymbol",
				"MysterySymbol",
				"MysterySymbol",
				"MysterySymbol"
			};
			string[] animTiles_ConstellationSymbols_SymbolID = new string[4]
			{
				"TelescopeSymbol",
				"OrionSymbol",
				"UrsaMajorSymbol",
				"ScorpiusSymbol"
			};
			
			
			// Small-prefixed names for the Colossal tile maps, in the same order as the main-size
			// arrays.
			string[] animTiles_MainColossalSymbols_SymbolID = new string[3]
			{
				"SmallWildSymbol",
				"SmallPinkFlowerSymbol",
				"SmallBlueFlowerSymbol"
			};
			string[] animTiles_MainColossalSuitsSymbols_SymbolID = new string[4]
			{
				"SmallClubSymbol",
				"SmallDiamondSymbol",
				"SmallSpadeSymbol",
				"SmallHeartSymbol"
			};
			// Eight pieces per flower here instead of four, then two bonus entries: indices 0–7
			// pink, 8–15 blue, 16–17 bonus.
			string[] animTiles_MainOversizedColossalSymbols_SymbolID = new string[18]
			{
				"SmallPinkFlower01Symbol",
				"SmallPinkFlower02Symbol",
				"SmallPinkFlower03Symbol",
				"SmallPinkFlower04Symbol",
				"SmallPinkFlower05Symbol",
				"SmallPinkFlower06Symbol",
				"SmallPinkFlower07Symbol",
				"SmallPinkFlower08Symbol",
				"SmallBlueFlower01Symbol",
				"SmallBlueFlower02Symbol",
				"SmallBlueFlower03Symbol",
				"SmallBlueFlower04Symbol",
				"SmallBlueFlower05Symbol",
				"SmallBlueFlower06Symbol",
				"SmallBlueFlower07Symbol",
				"SmallBlueFlower08Symbol",
				"SmallBonus01Symbol",
				"SmallBonus02Symbol"
			};
			string[] animTiles_ColossalConstellationSymbols_SymbolID = new string[4]
			{
				"SmallTelescopeSymbol",
				"SmallOrionSymbol",
				"SmallUrsaMajorSymbol",
				"SmallScorpiusSymbol"
			};
			// Each frame-name array is sized to its frame count: 30 fly and 30 idle, 8 per reveal,
			// 16 mystery-hit and 11 bonus-hit. The three loops below fill them.
			string[] animTiles_MysterySymbolTransfer_SymbolID = new string[30];
			string[] animTiles_MysterySymbolIdle_SymbolID = new string[30];
			string[] animTiles_MainMysteryReveal_SymbolID = new string[8];
			string[] animTiles_ColossalMysteryReveal_SymbolID = new string[8];
			string[] animTiles_MainSetMysterySymbolLanding_SymbolID = new string[16];
			string[] animTiles_NormalBonusLanding_SymbolID = new string[11];
			// Numbers 1 to 9 take a leading zero, so this loop uses a "_0" prefix and the next
			// loop starts at i = 9, where the number reaches 10. For example, i = 0 gives
			// MysteryIdle_01 and i = 8 gives MysteryIdle_09. The i < 8 test keeps the reveal
			// writes inside that array's eight entries.
			for (int i = 0; i < 9; i++)
			{
				if (i < 8)
				{
					animTiles_MainMysteryReveal_SymbolID[i] = "MysteryReveal_0" + (i + 1);
				}
				animTiles_MysterySymbolIdle_SymbolID[i] = "MysteryIdle_0" + (i + 1);
				animTiles_MysterySymbolTransfer_SymbolID[i] = "MysteryFly_0" + (i + 1);
				animTiles_MainSetMysterySymbolLanding_SymbolID[i] = "MysteryHit_0" + (i + 1);
				animTiles_NormalBonusLanding_SymbolID[i] = "BonusHit_0" + (i + 1);
			}
			// Continues without the zero pad. The nested bounds stop bonus-hit writes after index
			// 10 (BonusHit_11) and mystery-hit writes after index 15 (MysteryHit_16). Idle and fly
			// run through index 29, up to number 30.
			for (int i = 9; i < 30; i++)
			{
				if (i < 16)
				{
					if (i < 11)
					{
						animTiles_NormalBonusLanding_SymbolID[i] = "BonusHit_" + (i + 1);
					}
					animTiles_MainSetMysterySymbolLanding_SymbolID[i] = "MysteryHit_" + (i + 1);
				}
				animTiles_MysterySymbolIdle_SymbolID[i] = "MysteryIdle_" + (i + 1);
				animTiles_MysterySymbolTransfer_SymbolID[i] = "MysteryFly_" + (i + 1);
			}
			// Fills the eight colossal-reveal entries with MysteryIdle_31 to MysteryIdle_38; i -
			// 30 maps i back to array indices 0–7.
			for (int i = 30; i < 38; i++)
			{
				animTiles_ColossalMysteryReveal_SymbolID[i - 30] = "MysteryIdle_" + (i + 1);
			}
			// Each string names an image entry in the JSON asset files registered in
			// InitAssetConfigs.
			this.pTexture_HelpPage_01 = this.GetPhantomTextureFromJSON("Page1");
			this.pTexture_HelpPage_02 = this.GetPhantomTextureFromJSON("Page2");
			this.pTexture_HelpPage_03 = this.GetPhantomTextureFromJSON("Page3");
			this.pTexture_HelpPage_04 = this.GetPhantomTextureFromJSON("Page4");
			this.pTexture_HelpPage_05 = this.GetPhantomTextureFromJSON("Page5");
			this.pTexture_HelpPage_06 = this.GetPhantomTextureFromJSON("Page6");
			this.pTexture_Normal_ReelFrame = this.GetPhantomTextureFromJSON("MainReelFrame");
			this.pTexture_Colossal_ReelFrame = this.GetPhantomTextureFromJSON("ColossalReelFrame");
			this.pTexture_ReelPlateDrawable = this.GetPhantomTextureFromJSON("BaseReelPlate");
			this.pTexture_ReelPlateDrawableFS = this.GetPhantomTextureFromJSON("FSReelPlate");
			this.pTexture_WinstackPanel = this.GetPhantomTextureFromJSON("WinStackPanel");
			this.pTexture_25_Lines = this.GetPhantomTextureFromJSON("MainLinePanel");
			this.pTexture_75_Lines = this.GetPhantomTextureFromJSON("ColossalLinePanel");
			this.pTexture_LunarisLogo = this.GetPhantomTextureFromJSON("Logo");
			this.pTexture_CreditsMeter = this.GetPhantomTextureFromJSON("CreditsMeter");
			this.pTexture_TotalBetMeter = this.GetPhantomTextureFromJSON("TotalBetMeterLarge");
			this.pTexture_WinMeterBackground = this.GetPhantomTextureFromJSON("WinMeter");
			this.pTexture_RetriggerGraphic = this.GetPhantomTextureFromJSON("Retrigger");
			// The help, previous, next and return buttons are built the same way. Slots 0 and 2
			// get the image. Slot 1 gets it only when mouse-overs are configured; otherwise it
			// stays null from array creation. Slot 3 is set to null.
			this.pTexture_HelpPaysButton = new PhantomTexture[4];

			if (HydraReelSlotGame.CONFIG_UsingMouseOvers)
			{
				this.pTexture_HelpPaysButton[1] = this.GetPhantomTextureFromJSON("HelpButton");			
			}

			this.pTexture_HelpPaysButton[0] = this.GetPhantomTextureFromJSON("HelpButton");
			this.pTexture_HelpPaysButton[2] = this.GetPhantomTextureFromJSON("HelpButton");
			this.pTexture_HelpPaysButton[3] = null;
			// Same four-slot pattern as the help button, using the PreviousButton image.
			this.pTexture_PreviousButton = new PhantomTexture[4];
			
			if (HydraReelSlotGame.CONFIG_UsingMouseOvers)
			{
				this.pTexture_PreviousButton[1] = this.GetPhantomTextureFromJSON("PreviousButton");
			}

			this.pTexture_PreviousButton[0] = this.GetPhantomTextureFromJSON("PreviousButton");
			this.pTexture_PreviousButton[2] = this.GetPhantomTextureFromJSON("PreviousButton");
			this.pTexture_PreviousButton[3] = null;
			this.pTexture_NextButton = new PhantomTexture[4];

			if (HydraReelSlotGame.CONFIG_UsingMouseOvers)
			{
				this.pTexture_NextButton[1] = this.GetPhantomTextureFromJSON("NextButton");				
			}

			this.pTexture_NextButton[0] = this.GetPhantomTextureFromJSON("NextButton");
			this.pTexture_NextButton[2] = this.GetPhantomTextureFromJSON("NextButton");
			this.pTexture_NextButton[3] = null;
			this.pTexture_ReturnButton = new PhantomTexture[4];

			if (HydraReelSlotGame.CONFIG_UsingMouseOvers)
			{
				this.pTexture_ReturnButton[1] = this.GetPhantomTextureFromJSON("ReturnToGameButton");			
			}

			this.pTexture_ReturnButton[0] = this.GetPhantomTextureFromJSON("ReturnToGameButton");
			this.pTexture_ReturnButton[2] = this.GetPhantomTextureFromJSON("ReturnToGameButton");
			this.pTexture_ReturnButton[3] = null;
			this.pTexture_HeatMeterFrame = this.GetPhantomTextureFromJSON("MessageBar");
			// The tile maps built here must exist before the AnimatingTileMap constructors below,
			// which receive them as arguments.
			this.pTileMap_MainSymbols = this.GetPhantomTileMap(animTiles_MainSymbols_SymbolID);
			this.pTileMap_MainSuitsSymbols = this.GetPhantomTileMap(animTiles_MainSuitsSymbols_SymbolID);
			this.pTileMap_ConstellationSymbols = this.GetPhantomTileMap(animTiles_ConstellationSymbols_SymbolID);
			this.pTileMap_MainMysterySymbols = this.GetPhantomTileMap(animTiles_MainMysterySymbols_SymbolID);
			this.pTileMap_MainOversizedSymbols = this.GetPhantomTileMap(animTiles_MainOversizedSymbols_SymbolID);
			this.pTileMap_MainColossalSymbols = this.GetPhantomTileMap(animTiles_MainColossalSymbols_SymbolID);
			this.pTileMap_MainColossalSuitsSymbols = this.GetPhantomTileMap(animTiles_MainColossalSuitsSymbols_SymbolID);
			this.pTileMap_ColossalConstellationSymbols = this.GetPhantomTileMap(animTiles_ColossalConstellationSymbols_SymbolID);
			this.pTileMap_MainOversizedColossalSymbols = this.GetPhantomTileMap(animTiles_MainOversizedColossalSymbols_SymbolID);
			this.pTileMap_MysterySymbolTransfer = this.GetPhantomTileMap(animTiles_MysterySymbolTransfer_SymbolID);
			this.pTileMap_MainMysteryReveal = this.GetPhantomTileMap(animTiles_MainMysteryReveal_SymbolID);
			this.pTileMap_ColossalMysteryReveal = this.GetPhantomTileMap(animTiles_ColossalMysteryReveal_SymbolID);
			this.pTileMap_MysterySymbolIdle = this.GetPhantomTileMap(animTiles_MysterySymbolIdle_SymbolID);
			this.pTileMap_MainSetMysterySymbolLanding = this.GetPhantomTileMap(animTiles_MainSetMysterySymbolLanding_SymbolID);
			this.pTileMap_NormalBonusLanding = this.GetPhantomTileMap(animTiles_NormalBonusLanding_SymbolID);
			// The seventh argument is true only for the fly and idle animations, and only those
			// two get nonzero final arguments (70, 49 and 30, 8). For the reveal, idle, hit and
			// bonus-hit maps, the fifth argument is the frame count minus one: 8→7, 30→29, 16→15,
			// 11→10.
			this.pAnimTileMap_MysterySymbolTransfer = new AnimatingTileMap(this.pTileMap_MysterySymbolTransfer, this.pTileMap_MysterySymbolTransfer, 0, 10, 70, 16f, true, 0f, 70, 49);
			this.pAnimTileMap_MainMysteryReveal = new AnimatingTileMap(this.pTileMap_MainMysteryReveal, this.pTileMap_MainMysteryReveal, 0, 0, 7, 16f, false, 0f, 0, 0);
			this.pAnimTileMap_ColossalMysteryReveal = new AnimatingTileMap(this.pTileMap_ColossalMysteryReveal, this.pTileMap_ColossalMysteryReveal, 0, 0, 7, 16f, false, 0f, 0, 0);
			this.pAnimTileMap_MysterySymbolIdle = new AnimatingTileMap(this.pTileMap_MysterySymbolIdle, this.pTileMap_MysterySymbolIdle, 0, 0, 29, 16f, true, 0f, 30, 8);
			this.pAnimTileMap_MainSetMysterySymbolLanding = new AnimatingTileMap(this.pTileMap_MainSetMysterySymbolLanding, this.pTileMap_MainSetMysterySymbolLanding, 0, 0, 15, 16f, false, 0f, 0, 0);
			this.pAnimTileMap_NormalBonusLanding = new AnimatingTileMap(this.pTileMap_NormalBonusLanding, this.pTileMap_NormalBonusLanding, 0, 0, 10, 16f, false, 0f, 0, 0);
			// Entries 0–20 are main-size symbols in this order: wild, pink flower, its four
			// pieces, blue flower, its four pieces, four constellation, four suits, two bonus.
			// Entries 21–49 are the Small set in the same order, with eight pieces per flower.
			// Entries 50–54 are the five mystery tiles. Every index from 0 to 54 is assigned.
			this.pAnimTileMap_MainSymbols = new AnimatingTileMap[55];
			// The third argument steps through tile positions of the given map. For example, entry
			// 6 below is MainSymbols position 2, BlueFlowerSymbol.
			this.pAnimTileMap_MainSymbols[0] = new AnimatingTileMap(this.pTileMap_MainSymbols, null, 0, 0, 0, 16f);
			this.pAnimTileMap_MainSymbols[1] = new AnimatingTileMap(this.pTileMap_MainSymbols, null, 1, 0, 0, 16f);
			this.pAnimTileMap_MainSymbols[2] = new AnimatingTileMap(this.pTileMap_MainOversizedSymbols, null, 0, 0, 0, 16f);
			this.pAnimTileMap_MainSymbols[3] = new AnimatingTileMap(this.pTileMap_MainOversizedSymbols, null, 1, 0, 0, 16f);
			this.pAnimTileMap_MainSymbols[4] = new AnimatingTileMap(this.pTileMap_MainOversizedSymbols, null, 2, 0, 0, 16f);
			this.pAnimTileMap_MainSymbols[5] = new AnimatingTileMap(this.pTileMap_MainOversizedSymbols, null, 3, 0, 0, 16f);
			this.pAnimTileMap_MainSymbols[6] = new AnimatingTileMap(this.pTileMap_MainSymbols, null, 2, 0, 0, 16f);
			this.pAnimTileMap_MainSymbols[7] = new AnimatingTileMap(this.pTileMap_MainOversizedSymbols, null, 4, 0, 0, 16f);
			this.pAnimTileMap_MainSymbols[8] = new AnimatingTileMap(this.pTileMap_MainOversizedSymbols, null, 5, 0, 0, 16f);
			this.pAnimTileMap_MainSymbols[9] = new AnimatingTileMap(this.pTileMap_MainOversizedSymbols, null, 6, 0, 0, 16f);
			this.pAnimTileMap_MainSymbols[10] = new AnimatingTileMap(this.pTileMap_MainOversizedSymbols, null, 7, 0, 0, 16f);
			this.pAnimTileMap_MainSymbols[11] = new AnimatingTileMap(this.pTileMap_ConstellationSymbols, null, 0, 0, 0, 16f);
			this.pAnimTileMap_MainSymbols[12] = new AnimatingTileMap(this.pTileMap_ConstellationSymbols, null, 1, 0, 0, 16f);
			this.pAnimTileMap_MainSymbols[13] = new AnimatingTileMap(this.pTileMap_ConstellationSymbols, null, 2, 0, 0, 16f);
			this.pAnimTileMap_MainSymbols[14] = new AnimatingTileMap(this.pTileMap_ConstellationSymbols, null, 3, 0, 0, 16f);
			this.pAnimTileMap_MainSymbols[15] = new AnimatingTileMap(this.pTileMap_MainSuitsSymbols, null, 0, 0, 0, 16f);
			this.pAnimTileMap_MainSymbols[16] = new AnimatingTileMap(this.pTileMap_MainSuitsSymbols, null, 1, 0, 0, 16f);
			this.pAnimTileMap_MainSymbols[17] = new AnimatingTileMap(this.pTileMap_MainSuitsSymbols, null, 2, 0, 0, 16f);
			this.pAnimTileMap_MainSymbols[18] = new AnimatingTileMap(this.pTileMap_MainSuitsSymbols, null, 3, 0, 0, 16f);
			this.pAnimTileMap_MainSymbols[19] = new AnimatingTileMap(this.pTileMap_MainOversizedSymbols, null, 8, 0, 0, 16f);
			this.pAnimTileMap_MainSymbols[20] = new AnimatingTileMap(this.pTileMap_MainOversizedSymbols, null, 9, 0, 0, 16f);
			// Written before entries 21–49, but each index is set only once, so the order of these
			// statements has no effect.
			this.pAnimTileMap_MainSymbols[50] = new AnimatingTileMap(this.pTileMap_MainMysterySymbols, null, 0, 0, 0, 16f);
			this.pAnimTileMap_MainSymbols[51] = new AnimatingTileMap(this.pTileMap_MainMysterySymbols, null, 1, 0, 0, 16f);
			this.pAnimTileMap_MainSymbols[52] = new AnimatingTileMap(this.pTileMap_MainMysterySymbols, null, 2, 0, 0, 16f);
			this.pAnimTileMap_MainSymbols[53] = new AnimatingTileMap(this.pTileMap_MainMysterySymbols, null, 3, 0, 0, 16f);
			this.pAnimTileMap_MainSymbols[54] = new AnimatingTileMap(this.pTileMap_MainMysterySymbols, null, 4, 0, 0, 16f);
			// Start of the Small set, mirroring main entries 0 and 1.
			this.pAnimTileMap_MainSymbols[21] = new AnimatingTileMap(this.pTileMap_MainColossalSymbols, null, 0, 0, 0, 16f);
			this.pAnimTileMap_MainSymbols[22] = new AnimatingTileMap(this.pTileMap_MainColossalSymbols, null, 1, 0, 0, 16f);
			this.pAnimTileMap_MainSymbols[23] = new AnimatingTileMap(this.pTileMap_MainOversizedColossalSymbols, null, 0, 0, 0, 16f);
			this.pAnimTileMap_MainSymbols[24] = new AnimatingTileMap(this.pTileMap_MainOversizedColossalSymbols, null, 1, 0, 0, 16f);
			this.pAnimTileMap_MainSymbols[25] = new AnimatingTileMap(this.pTileMap_MainOversizedColossalSymbols, null, 2, 0, 0, 16f);
			this.pAnimTileMap_MainSymbols[26] = new AnimatingTileMap(this.pTileMap_MainOversizedColossalSymbols, null, 3, 0, 0, 16f);
			this.pAnimTileMap_MainSymbols[27] = new AnimatingTileMap(this.pTileMap_MainOversizedColossalSymbols, null, 4, 0, 0, 16f);
			this.pAnimTileMap_MainSymbols[28] = new AnimatingTileMap(this.pTileMap_MainOversizedColossalSymbols, null, 5, 0, 0, 16f);
			this.pAnimTileMap_MainSymbols[29] = new AnimatingTileMap(this.pTileMap_MainOversizedColossalSymbols, null, 6, 0, 0, 16f);
			this.pAnimTileMap_MainSymbols[30] = new AnimatingTileMap(this.pTileMap_MainOversizedColossalSymbols, null, 7, 0, 0, 16f);
			// The small blue flower sits at 31, after the eight small pink pieces, just as main
			// entry 6 follows the four pink pieces.
			this.pAnimTileMap_MainSymbols[31] = new AnimatingTileMap(this.pTileMap_MainColossalSymbols, null, 2, 0, 0, 16f);
			this.pAnimTileMap_MainSymbols[32] = new AnimatingTileMap(this.pTileMap_MainOversizedColossalSymbols, null, 8, 0, 0, 16f);
			this.pAnimTileMap_MainSymbols[33] = new AnimatingTileMap(this.pTileMap_MainOversizedColossalSymbols, null, 9, 0, 0, 16f);
			this.pAnimTileMap_MainSymbols[34] = new AnimatingTileMap(this.pTileMap_MainOversizedColossalSymbols, null, 10, 0, 0, 16f);
			this.pAnimTileMap_MainSymbols[35] = new AnimatingTileMap(this.pTileMap_MainOversizedColossalSymbols, null, 11, 0, 0, 16f);
			this.pAnimTileMap_MainSymbols[36] = new AnimatingTileMap(this.pTileMap_MainOversizedColossalSymbols, null, 12, 0, 0, 16f);
			this.pAnimTileMap_MainSymbols[37] = new AnimatingTileMap(this.pTileMap_MainOversizedColossalSymbols, null, 13, 0, 0, 16f);
			this.pAnimTileMap_MainSymbols[38] = new AnimatingTileMap(this.pTileMap_MainOversizedColossalSymbols, null, 14, 0, 0, 16f);
			this.pAnimTileMap_MainSymbols[39] = new AnimatingTileMap(this.pTileMap_MainOversizedColossalSymbols, null, 15, 0, 0, 16f);
			this.pAnimTileMap_MainSymbols[40] = new AnimatingTileMap(this.pTileMap_ColossalConstellationSymbols, null, 0, 0, 0, 16f);
			this.pAnimTileMap_MainSymbols[41] = new AnimatingTileMap(this.pTileMap_ColossalConstellationSymbols, null, 1, 0, 0, 16f);
			this.pAnimTileMap_MainSymbols[42] = new AnimatingTileMap(this.pTileMap_ColossalConstellationSymbols, null, 2, 0, 0, 16f);
			this.pAnimTileMap_MainSymbols[43] = new AnimatingTileMap(this.pTileMap_ColossalConstellationSymbols, null, 3, 0, 0, 16f);
			this.pAnimTileMap_MainSymbols[44] = new AnimatingTileMap(this.pTileMap_MainColossalSuitsSymbols, null, 0, 0, 0, 16f);
			this.pAnimTileMap_MainSymbols[45] = new AnimatingTileMap(this.pTileMap_MainColossalSuitsSymbols, null, 1, 0, 0, 16f);
			this.pAnimTileMap_MainSymbols[46] = new AnimatingTileMap(this.pTileMap_MainColossalSuitsSymbols, null, 2, 0, 0, 16f);
			this.pAnimTileMap_MainSymbols[47] = new AnimatingTileMap(this.pTileMap_MainColossalSuitsSymbols, null, 3, 0, 0, 16f);
			this.pAnimTileMap_MainSymbols[48] = new AnimatingTileMap(this.pTileMap_MainOversizedColossalSymbols, null, 16, 0, 0, 16f);
			this.pAnimTileMap_MainSymbols[49] = new AnimatingTileMap(this.pTileMap_MainOversizedColossalSymbols, null, 17, 0, 0, 16f);
			// Every sample is requested with looping: true, and each key matches an SND_ entry
			// registered in InitAssetConfigs.
			this.pSample_Anticipation = this.GetPhantomSample("SND_Anticipation", looping: true);
			this.pSample_BonusTrigger_1 = this.GetPhantomSample("SND_BonusTrigger_1", looping: true);
			this.pSample_BonusTrigger_2 = this.GetPhantomSample("SND_BonusTrigger_2", looping: true);
			this.pSample_BonusTrigger_3 = this.GetPhantomSample("SND_BonusTrigger_3", looping: true);
			this.pSample_BonusTrigger_4 = this.GetPhantomSample("SND_BonusTrigger_4", looping: true);
			this.pSample_BonusTrigger_5 = this.GetPhantomSample("SND_BonusTrigger_5", looping: true);
			this.pSample_BonusTrigger_6 = this.GetPhantomSample("SND_BonusTrigger_6", looping: true);
			this.pSample_lunaris_bonus_intro = this.GetPhantomSample("SND_lunaris_bonus_intro", looping: true);
			this.pSample_Lunaris_Bonus_Music = this.GetPhantomSample("SND_Lunaris_Bonus_Music", looping: true);
			this.pSample_lunaris_bonus_outro = this.GetPhantomSample("SND_lunaris_bonus_outro", looping: true);
			// Three fields request the same key through three separate calls.
			this.pSample_Lunaris_Symbol_Land_1 = this.GetPhantomSample("SND_Lunaris_Symbol_Land", looping: true);
			this.pSample_Lunaris_Symbol_Land_2 = this.GetPhantomSample("SND_Lunaris_Symbol_Land", looping: true);
			this.pSample_Lunaris_Symbol_Land_3 = this.GetPhantomSample("SND_Lunaris_Symbol_Land", looping: true);
			// Both fonts come from the Fonts1 file and are told apart by their name prefixes.
			this.pFont_RetriggerFont = this.GetPhantomFont("Fonts1", "RetriggerFont_");
			this.pFont_MysterySymbolFont = this.GetPhantomFont("Fonts1", "MysterySymbolFont_");
			this.mathLoader_Lunaris = this.GetMathLoader("Lunaris96MathData", false, false);
			this.coordLoader_Lunaris = this.GetCoordLoader("LunarisUnity_ScreenCoords");
		}
	}
}
