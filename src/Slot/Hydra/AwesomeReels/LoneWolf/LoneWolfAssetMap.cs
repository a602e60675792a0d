namespace RENNOTIA.Foundation.Slot.Hydra.AwesomeReels.LoneWolf
{
	/// <summary>
	/// Asset map for the LoneWolf game. InitAssetConfigs registers every file in the bundle, and
	/// InitializeAssets then fetches each one by the same key, so a key added or renamed in one
	/// place must be matched in the other.
	/// </summary>
	public class LoneWolfAssetMap : AssetMap
	{
		public CoordLoader coordLoader;

		public MathLoader mathLoader;

		public PhantomTexture pTexture_BSReelPlate;

		public PhantomTexture pTexture_FSReelPlate;

		public PhantomTexture pTexture_BlankMultiplierSymbol;

		public PhantomTileMap pTileMap_MainStaticSymbols;

		public PhantomTileMap pTileMap_MainWildSymbols;

		public PhantomTileMap pTileMap_MainBonusSymbols;

		public PhantomTileMap pTileMap_MainAwesomeSymbols;

		public PhantomTileMap pTileMap_MainDarkStaticSymbols;

		public PhantomTileMap pTileMap_MainDarkWildSymbols;

		public PhantomTileMap pTileMap_MainDarkBonusSymbols;

		public PhantomTileMap pTileMap_MainDarkAwesomeSymbols;

		public PhantomTileMap pTileMap_FreeSpinStaticSymbols;

		public PhantomTileMap pTileMap_FreeSpinDarkStaticSymbols;

		public PhantomTexture[] pTextures_ClumpSymbol = new PhantomTexture[4];

		public AnimatingTileMap[] pAnims_Main;

		public AnimatingTileMap[] pAnims_DarkMain;

		public AnimatingTileMap[] pAnims_Free;

		public AnimatingTileMap[] pAnims_DarkFree;

		public PhantomTexture[] pTextures_MultiplierNumber = new PhantomTexture[5];

		public PhantomSample pSample_WolfFreeSpinIntro;

		public PhantomSample pSample_WolfFreeSpinLoop;

		public PhantomSample pSample_WolfFreeSpinOutro;

		public PhantomSample pSample_WolfIntro;

		public PhantomArrayList<PhantomTexture[]> pList_PayChartTextures = new PhantomArrayList<PhantomTexture[]>();

		public PhantomArrayList<PhantomRect[]> pList_PayChart_Rects = new PhantomArrayList<PhantomRect[]>();

		public AnimatingAEComposition[] pAEComp_MultiplyScaleEffect = new AnimatingAEComposition[5];

		public NewPhantomParticleSystem[] pPart_WolfAnim = new NewPhantomParticleSystem[24];

		public NewPhantomParticleSystem[] pPart_MoonAnim = new NewPhantomParticleSystem[24];

		public NewPhantomParticleSystem[] pPart_TwoTallClumpAnim = new NewPhantomParticleSystem[6];

		public NewPhantomParticleSystem[] pPart_ThreeTallClumpAnim = new NewPhantomParticleSystem[6];

		public NewPhantomParticleSystem[] pPart_FourTallClumpAnim = new NewPhantomParticleSystem[6];

		public LoneWolfAssetMap(Atlas atlas) : base(atlas)
		{
		}

		protected override void InitAssetConfigs()
		{
			// Every file named below is looked up by key in InitializeAssets. Dropping one here
			// means that lookup has nothing to return.
			AssetConfig assetConfig = new AssetConfig("LoneWolf.unity3d");
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "Alpha", 1);
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "NonAlpha", 2);
			assetConfig.AddFileToLoad(new AssetData("Wolf_Intro", "Wolf_Intro", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("Wolf_Free_Spin_Intro", "Wolf_Free_Spin_Intro", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("Wolf_Free_Spin_Loop", "Wolf_Free_Spin_Loop", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("Wolf_Free_Spin_Outro", "Wolf_Free_Spin_Outro", AssetType.Audio));
			// These keys are read back by GetCoordLoader and GetMathLoader, so they must stay
			// identical.
			assetConfig.AddFileToLoad(new AssetData("LoneWolfUnityCoords", AssetType.Text));
			assetConfig.AddFileToLoad(new AssetData("LoneWolf96", AssetType.Text));
			AddAEComps(assetConfig);
			AddPhantomParticles(assetConfig);
			assetConfigs.Add(assetConfig);
		}

		/// <summary>
		/// Load keys must match the strings used in InitializeAssets at slots 0 to 4. The order 2x,
		/// 3x, 5x, 10x, 20x is the same as pTextures_MultiplierNumber, so one index selects both
		/// the number texture and its effect.
		/// </summary>
		protected void AddAEComps(AssetConfig assetConfigFromBundle)
		{
			// AE compositions are sized to the view dimensions, while the particle systems below
			// pass fixed values in the same argument positions.
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("MultiplierSymbol_2xMultiplyReel_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("MultiplierSymbol_3xMultiplyReel_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("MultiplierSymbol_5xMultiplyReel_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("MultiplierSymbol_10xMultiplyReel_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("MultiplierSymbol_20xMultiplyReel_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
		}

		/// <summary>
		/// Each load key gets an index suffix but shares one asset name, which gives 6 or 24
		/// separate particle instances of the same effect. The loop counts must equal the sizes of
		/// the pPart arrays and the loops in InitializeAssets, or GetNewParticleSystem will ask for
		/// keys that were never registered.
		/// </summary>
		protected void AddPhantomParticles(AssetConfig assetConfigFromBundle)
		{
			for (int i = 0; i < 6; i++)
			{
				// The names on the right are the asset names inside the bundle. Only the left-hand
				// keys with their index are used for lookup later.
				assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("WildExpanding2Symbol" + i, "WildExpandingMysticalBayou2Symbol", typeof(NewPhantomParticleSystem), 2048, 1152));
				assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("WildExpanding3Symbol" + i, "WildExpandingMysticalBayou3Symbol", typeof(NewPhantomParticleSystem), 2048, 1152));
				assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("WildExpanding4Symbol" + i, "WildExpandingMysticalBayou4Symbol", typeof(NewPhantomParticleSystem), 2048, 1152));
			}
			for (int j = 0; j < 24; j++)
			{
				assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("Wolfanim" + j, "Wolfanim", typeof(NewPhantomParticleSystem), 2048, 1152));
				assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("MoonAnim" + j, "MoonAnim", typeof(NewPhantomParticleSystem), 2048, 1152));
			}
		}

		protected override void InitializeAssets()
		{
			// Both reel plates load the same "LoneWolfBackground" texture, so the base game and
			// free spins show an identical plate unless one key is changed.
			pTexture_BSReelPlate = GetPhantomTextureFromJSON("LoneWolfBackground");
			pTexture_FSReelPlate = GetPhantomTextureFromJSON("LoneWolfBackground");
			pTexture_BlankMultiplierSymbol = GetPhantomTextureFromJSON("MultiplyReel");
			// The first clump texture has no suffix, and the rest are "A" plus a number. For
			// example, i = 1 gives "A2" and i = 3 gives "A4".
			pTextures_ClumpSymbol[0] = GetPhantomTextureFromJSON("A");
			for (int i = 1; i < 4; i++)
			{
				pTextures_ClumpSymbol[i] = GetPhantomTextureFromJSON("A" + (i + 1));
			}
			// The order must match pAEComp_MultiplyScaleEffect: index 0 is 2x and index 4 is 20x.
			pTextures_MultiplierNumber[0] = GetPhantomTextureFromJSON("2x");
			pTextures_MultiplierNumber[1] = GetPhantomTextureFromJSON("3x");
			pTextures_MultiplierNumber[2] = GetPhantomTextureFromJSON("5x");
			pTextures_MultiplierNumber[3] = GetPhantomTextureFromJSON("10x");
			pTextures_MultiplierNumber[4] = GetPhantomTextureFromJSON("20x");
			// Tile index 0 and index 1 both hold "A", and indices 11 and 12 both hold "K". The
			// animations read indices 1 to 11, so slot 1 gets "A" and slot 11 gets "K". Index 0
			// and index 12 are never read by the animations here, but removing a duplicate would
			// shift every later tile down by one.
			string[] data = new string[13]
			{
				"A", "A", "B", "C", "D", "E", "F", "G", "H", "I",
				"J", "K", "K"
			};
			string[] data2 = new string[1] { "L" };
			string[] data3 = new string[1] { "M" };
			// The order here fixes awesome tile indices 0 to 6, which pAnims slots 13 to 19 rely
			// on. array2 must keep the same order.
			string[] array = new string[7] { "BurstSymbol", "2xSymbol", "3xSymbol", "5xSymbol", "10xSymbol", "20xSymbol", "respin" };
			// Must stay index-aligned with data, entry for entry, so that dark slot n shows the
			// darkened form of main slot n.
			string[] data4 = new string[13]
			{
				"DarkSymbols/ABlack", "DarkSymbols/ABlack", "DarkSymbols/BBlack", "DarkSymbols/CBlack", "DarkSymbols/DBlack", "DarkSymbols/EBlack", "DarkSymbols/FBlack", "DarkSymbols/GBlack", "DarkSymbols/HBlack", "DarkSymbols/IBlack",
				"DarkSymbols/JBlack", "DarkSymbols/KBlack", "DarkSymbols/KBlack"
			};
			string[] data5 = new string[1] { "LBlack" };
			string[] data6 = new string[1] { "MBlack" };
			string[] array2 = new string[7] { "BurstSymbol", "2xSymbol", "3xSymbol", "5xSymbol", "10xSymbol", "20xSymbol", "respin" };
			// Only the static tiles change for free spins. Tiles 0 and 1 keep the main "A" art,
			// and the wild, bonus and awesome tile maps are reused from the main set.
			string[] data7 = new string[13]
			{
				"A", "A", "FSSymbols/BFS", "FSSymbols/CFS", "FSSymbols/DFS", "FSSymbols/EFS", "FSSymbols/FFS", "FSSymbols/GFS", "FSSymbols/HFS", "FSSymbols/IFS",
				"FSSymbols/JFS", "FSSymbols/KFS", "FSSymbols/KFS"
			};
			// Index-aligned with data7 for the same reason. Tiles 0 and 1 reuse the main dark "A".
			string[] data8 = new string[13]
			{
				"DarkSymbols/ABlack", "DarkSymbols/ABlack", "FSSymbols/DarkSymbols/BFSBlack", "FSSymbols/DarkSymbols/CFSBlack", "FSSymbols/DarkSymbols/DFSBlack", "FSSymbols/DarkSymbols/EFSBlack", "FSSymbols/DarkSymbols/FFSBlack", "FSSymbols/DarkSymbols/GFSBlack", "FSSymbols/DarkSymbols/HFSBlack", "FSSymbols/DarkSymbols/IFSBlack",
				"FSSymbols/DarkSymbols/JFSBlack", "FSSymbols/DarkSymbols/KFSBlack", "FSSymbols/DarkSymbols/KFSBlack"
			};
			pTileMap_MainStaticSymbols = GetPhantomTileMap(data);
			pTileMap_MainWildSymbols = GetPhantomTileMap(data3);
			pTileMap_MainBonusSymbols = GetPhantomTileMap(data2);
			pTileMap_MainAwesomeSymbols = GetPhantomTileMap(array);
			// The four animation arrays share one 20-slot layout. Slot 0 is the wild, slots 1 to
			// 11 are static tiles 1 to 11, slot 12 is the bonus, and slots 13 to 19 are awesome
			// tiles 0 to 6. A slot therefore indexes the same symbol in every array, and
			// reordering one array without the others would show the wrong symbol.
			pAnims_Main = new AnimatingTileMap[20];
			pAnims_Main[0] = new AnimatingTileMap(pTileMap_MainWildSymbols, null, 0, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_Main[1] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 1, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_Main[2] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 2, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_Main[3] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 3, 0, 0, 16f, false, 0f, 0, 0);
			// Slots 4 to 9 use the shorter constructor overload, while the other slots pass the
			// trailing arguments explicitly. Check any change to defaults against both forms.
			pAnims_Main[4] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 4, 0, 0, 16f);
			pAnims_Main[5] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 5, 0, 0, 16f);
			pAnims_Main[6] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 6, 0, 0, 16f);
			pAnims_Main[7] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 7, 0, 0, 16f);
			pAnims_Main[8] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 8, 0, 0, 16f);
			pAnims_Main[9] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 9, 0, 0, 16f);
			pAnims_Main[10] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 10, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_Main[11] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 11, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_Main[12] = new AnimatingTileMap(pTileMap_MainBonusSymbols, null, 0, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_Main[13] = new AnimatingTileMap(pTileMap_MainAwesomeSymbols, null, 0, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_Main[14] = new AnimatingTileMap(pTileMap_MainAwesomeSymbols, null, 1, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_Main[15] = new AnimatingTileMap(pTileMap_MainAwesomeSymbols, null, 2, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_Main[16] = new AnimatingTileMap(pTileMap_MainAwesomeSymbols, null, 3, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_Main[17] = new AnimatingTileMap(pTileMap_MainAwesomeSymbols, null, 4, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_Main[18] = new AnimatingTileMap(pTileMap_MainAwesomeSymbols, null, 5, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_Main[19] = new AnimatingTileMap(pTileMap_MainAwesomeSymbols, null, 6, 0, 0, 16f, false, 0f, 0, 0);
			pTileMap_MainDarkStaticSymbols = GetPhantomTileMap(data4);
			pTileMap_MainDarkWildSymbols = GetPhantomTileMap(data6);
			pTileMap_MainDarkBonusSymbols = GetPhantomTileMap(data5);
			pTileMap_MainDarkAwesomeSymbols = GetPhantomTileMap(array2);
			pAnims_DarkMain = new AnimatingTileMap[20];
			pAnims_DarkMain[0] = new AnimatingTileMap(pTileMap_MainDarkWildSymbols, null, 0, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_DarkMain[1] = new AnimatingTileMap(pTileMap_MainDarkStaticSymbols, null, 1, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_DarkMain[2] = new AnimatingTileMap(pTileMap_MainDarkStaticSymbols, null, 2, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_DarkMain[3] = new AnimatingTileMap(pTileMap_MainDarkStaticSymbols, null, 3, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_DarkMain[4] = new AnimatingTileMap(pTileMap_MainDarkStaticSymbols, null, 4, 0, 0, 16f);
			pAnims_DarkMain[5] = new AnimatingTileMap(pTileMap_MainDarkStaticSymbols, null, 5, 0, 0, 16f);
			pAnims_DarkMain[6] = new AnimatingTileMap(pTileMap_MainDarkStaticSymbols, null, 6, 0, 0, 16f);
			pAnims_DarkMain[7] = new AnimatingTileMap(pTileMap_MainDarkStaticSymbols, null, 7, 0, 0, 16f);
			pAnims_DarkMain[8] = new AnimatingTileMap(pTileMap_MainDarkStaticSymbols, null, 8, 0, 0, 16f);
			pAnims_DarkMain[9] = new AnimatingTileMap(pTileMap_MainDarkStaticSymbols, null, 9, 0, 0, 16f);
			pAnims_DarkMain[10] = new AnimatingTileMap(pTileMap_MainDarkStaticSymbols, null, 10, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_DarkMain[11] = new AnimatingTileMap(pTileMap_MainDarkStaticSymbols, null, 11, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_DarkMain[12] = new AnimatingTileMap(pTileMap_MainDarkBonusSymbols, null, 0, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_DarkMain[13] = new AnimatingTileMap(pTileMap_MainDarkAwesomeSymbols, null, 0, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_DarkMain[14] = new AnimatingTileMap(pTileMap_MainDarkAwesomeSymbols, null, 1, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_DarkMain[15] = new AnimatingTileMap(pTileMap_MainDarkAwesomeSymbols, null, 2, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_DarkMain[16] = new AnimatingTileMap(pTileMap_MainDarkAwesomeSymbols, null, 3, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_DarkMain[17] = new AnimatingTileMap(pTileMap_MainDarkAwesomeSymbols, null, 4, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_DarkMain[18] = new AnimatingTileMap(pTileMap_MainDarkAwesomeSymbols, null, 5, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_DarkMain[19] = new AnimatingTileMap(pTileMap_MainDarkAwesomeSymbols, null, 6, 0, 0, 16f, false, 0f, 0, 0);
			pTileMap_FreeSpinStaticSymbols = GetPhantomTileMap(data7);
			pAnims_Free = new AnimatingTileMap[20];
			// Free-spin wild, bonus and awesome slots point at the main tile maps, not at separate
			// free-spin maps.
			pAnims_Free[0] = new AnimatingTileMap(pTileMap_MainWildSymbols, null, 0, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_Free[1] = new AnimatingTileMap(pTileMap_FreeSpinStaticSymbols, null, 1, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_Free[2] = new AnimatingTileMap(pTileMap_FreeSpinStaticSymbols, null, 2, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_Free[3] = new AnimatingTileMap(pTileMap_FreeSpinStaticSymbols, null, 3, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_Free[4] = new AnimatingTileMap(pTileMap_FreeSpinStaticSymbols, null, 4, 0, 0, 16f);
			pAnims_Free[5] = new AnimatingTileMap(pTileMap_FreeSpinStaticSymbols, null, 5, 0, 0, 16f);
			pAnims_Free[6] = new AnimatingTileMap(pTileMap_FreeSpinStaticSymbols, null, 6, 0, 0, 16f);
			pAnims_Free[7] = new AnimatingTileMap(pTileMap_FreeSpinStaticSymbols, null, 7, 0, 0, 16f);
			pAnims_Free[8] = new AnimatingTileMap(pTileMap_FreeSpinStaticSymbols, null, 8, 0, 0, 16f);
			pAnims_Free[9] = new AnimatingTileMap(pTileMap_FreeSpinStaticSymbols, null, 9, 0, 0, 16f);
			pAnims_Free[10] = new AnimatingTileMap(pTileMap_FreeSpinStaticSymbols, null, 10, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_Free[11] = new AnimatingTileMap(pTileMap_FreeSpinStaticSymbols, null, 11, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_Free[12] = new AnimatingTileMap(pTileMap_MainBonusSymbols, null, 0, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_Free[13] = new AnimatingTileMap(pTileMap_MainAwesomeSymbols, null, 0, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_Free[14] = new AnimatingTileMap(pTileMap_MainAwesomeSymbols, null, 1, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_Free[15] = new AnimatingTileMap(pTileMap_MainAwesomeSymbols, null, 2, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_Free[16] = new AnimatingTileMap(pTileMap_MainAwesomeSymbols, null, 3, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_Free[17] = new AnimatingTileMap(pTileMap_MainAwesomeSymbols, null, 4, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_Free[18] = new AnimatingTileMap(pTileMap_MainAwesomeSymbols, null, 5, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_Free[19] = new AnimatingTileMap(pTileMap_MainAwesomeSymbols, null, 6, 0, 0, 16f, false, 0f, 0, 0);
			pTileMap_FreeSpinDarkStaticSymbols = GetPhantomTileMap(data8);
			pAnims_DarkFree = new AnimatingTileMap[20];
			// The dark free-spin set reuses the main dark wild, bonus and awesome maps, so only
			// slots 1 to 11 differ from pAnims_DarkMain.
			pAnims_DarkFree[0] = new AnimatingTileMap(pTileMap_MainDarkWildSymbols, null, 0, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_DarkFree[1] = new AnimatingTileMap(pTileMap_FreeSpinDarkStaticSymbols, null, 1, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_DarkFree[2] = new AnimatingTileMap(pTileMap_FreeSpinDarkStaticSymbols, null, 2, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_DarkFree[3] = new AnimatingTileMap(pTileMap_FreeSpinDarkStaticSymbols, null, 3, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_DarkFree[4] = new AnimatingTileMap(pTileMap_FreeSpinDarkStaticSymbols, null, 4, 0, 0, 16f);
			pAnims_DarkFree[5] = new AnimatingTileMap(pTileMap_FreeSpinDarkStaticSymbols, null, 5, 0, 0, 16f);
			pAnims_DarkFree[6] = new AnimatingTileMap(pTileMap_FreeSpinDarkStaticSymbols, null, 6, 0, 0, 16f);
			pAnims_DarkFree[7] = new AnimatingTileMap(pTileMap_FreeSpinDarkStaticSymbols, null, 7, 0, 0, 16f);
			pAnims_DarkFree[8] = new AnimatingTileMap(pTileMap_FreeSpinDarkStaticSymbols, null, 8, 0, 0, 16f);
			pAnims_DarkFree[9] = new AnimatingTileMap(pTileMap_FreeSpinDarkStaticSymbols, null, 9, 0, 0, 16f);
			pAnims_DarkFree[10] = new AnimatingTileMap(pTileMap_FreeSpinDarkStaticSymbols, null, 10, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_DarkFree[11] = new AnimatingTileMap(pTileMap_FreeSpinDarkStaticSymbols, null, 11, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_DarkFree[12] = new AnimatingTileMap(pTileMap_MainDarkBonusSymbols, null, 0, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_DarkFree[13] = new AnimatingTileMap(pTileMap_MainDarkAwesomeSymbols, null, 0, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_DarkFree[14] = new AnimatingTileMap(pTileMap_MainDarkAwesomeSymbols, null, 1, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_DarkFree[15] = new AnimatingTileMap(pTileMap_MainDarkAwesomeSymbols, null, 2, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_DarkFree[16] = new AnimatingTileMap(pTileMap_MainDarkAwesomeSymbols, null, 3, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_DarkFree[17] = new AnimatingTileMap(pTileMap_MainDarkAwesomeSymbols, null, 4, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_DarkFree[18] = new AnimatingTileMap(pTileMap_MainDarkAwesomeSymbols, null, 5, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_DarkFree[19] = new AnimatingTileMap(pTileMap_MainDarkAwesomeSymbols, null, 6, 0, 0, 16f, false, 0f, 0, 0);
			pAEComp_MultiplyScaleEffect[0] = GetAeComposition("MultiplierSymbol_2xMultiplyReel_AECompData");
			pAEComp_MultiplyScaleEffect[1] = GetAeComposition("MultiplierSymbol_3xMultiplyReel_AECompData");
			pAEComp_MultiplyScaleEffect[2] = GetAeComposition("MultiplierSymbol_5xMultiplyReel_AECompData");
			pAEComp_MultiplyScaleEffect[3] = GetAeComposition("MultiplierSymbol_10xMultiplyReel_AECompData");
			pAEComp_MultiplyScaleEffect[4] = GetAeComposition("MultiplierSymbol_20xMultiplyReel_AECompData");
			// The keys "WildExpandingNSymbol"+j must match those registered in
			// AddPhantomParticles. For example, j = 3 with the two-tall set looks up
			// "WildExpanding2Symbol3".
			for (int j = 0; j < 6; j++)
			{
				pPart_TwoTallClumpAnim[j] = GetNewParticleSystem("WildExpanding2Symbol" + j);
				pPart_TwoTallClumpAnim[j].ActivateFullOffset(true);
				pPart_TwoTallClumpAnim[j].ActivateNewStyleClipping();
				pPart_ThreeTallClumpAnim[j] = GetNewParticleSystem("WildExpanding3Symbol" + j);
				pPart_ThreeTallClumpAnim[j].ActivateFullOffset(true);
				pPart_ThreeTallClumpAnim[j].ActivateNewStyleClipping();
				pPart_FourTallClumpAnim[j] = GetNewParticleSystem("WildExpanding4Symbol" + j);
				pPart_FourTallClumpAnim[j].ActivateFullOffset(true);
				pPart_FourTallClumpAnim[j].ActivateNewStyleClipping();
			}
			// Wolf and moon instances are set up with full offset only. Unlike the clump effects,
			// they skip ActivateNewStyleClipping.
			for (int k = 0; k < 24; k++)
			{
				pPart_WolfAnim[k] = GetNewParticleSystem("Wolfanim" + k);
				pPart_WolfAnim[k].ActivateFullOffset(true);
				pPart_MoonAnim[k] = GetNewParticleSystem("MoonAnim" + k);
				pPart_MoonAnim[k].ActivateFullOffset(true);
			}
			pSample_WolfIntro = GetPhantomSample("Wolf_Intro", true);
			pSample_WolfFreeSpinIntro = GetPhantomSample("Wolf_Free_Spin_Intro", true);
			pSample_WolfFreeSpinLoop = GetPhantomSample("Wolf_Free_Spin_Loop", true);
			pSample_WolfFreeSpinOutro = GetPhantomSample("Wolf_Free_Spin_Outro", true);
			// coordLoader must be assigned before SetupPayCharts runs, because every pay-chart
			// rect is read from it.
			coordLoader = GetCoordLoader("LoneWolfUnityCoords");
			mathLoader = GetMathLoader("LoneWolf96", false, false);
			// This is called last because it depends on coordLoader above.
			SetupPayCharts();
		}

		/// <summary>
		/// Builds one texture array and one rect array per pay-table page, 6 pages in all. Element
		/// n of a texture array is drawn at element n of the rect array with the same page index,
		/// so both arrays for a page must have the same length and order. Both lists must also be
		/// appended in the same page order.
		/// </summary>
		private void SetupPayCharts()
		{
			PhantomTexture[] array = new PhantomTexture[13];
			PhantomRect[] array2 = new PhantomRect[13];
			// Every page starts with the two shared AllPagesPiece textures at rects 2 and 3.
			array[0] = GetPhantomTextureFromJSON("AllPagesPiece01");
			// Within a page, pieces are listed in ascending order while their coordinate indices
			// descend. For example, Page01Piece01 uses rect 14 and Page01Piece11 uses rect 4.
			array2[0] = coordLoader.GetRect(2);
			array[1] = GetPhantomTextureFromJSON("AllPagesPiece02");
			array2[1] = coordLoader.GetRect(3);
			array[2] = GetPhantomTextureFromJSON("Page01Piece01");
			array2[2] = coordLoader.GetRect(14);
			array[3] = GetPhantomTextureFromJSON("Page01Piece02");
			array2[3] = coordLoader.GetRect(13);
			array[4] = GetPhantomTextureFromJSON("Page01Piece03");
			array2[4] = coordLoader.GetRect(12);
			array[5] = GetPhantomTextureFromJSON("Page01Piece04");
			array2[5] = coordLoader.GetRect(11);
			array[6] = GetPhantomTextureFromJSON("Page01Piece05");
			array2[6] = coordLoader.GetRect(10);
			array[7] = GetPhantomTextureFromJSON("Page01Piece06");
			array2[7] = coordLoader.GetRect(9);
			array[8] = GetPhantomTextureFromJSON("Page01Piece07");
			array2[8] = coordLoader.GetRect(8);
			array[9] = GetPhantomTextureFromJSON("Page01Piece08");
			array2[9] = coordLoader.GetRect(7);
			array[10] = GetPhantomTextureFromJSON("Page01Piece09");
			array2[10] = coordLoader.GetRect(6);
			array[11] = GetPhantomTextureFromJSON("Page01Piece10");
			array2[11] = coordLoader.GetRect(5);
			array[12] = GetPhantomTextureFromJSON("Page01Piece11");
			array2[12] = coordLoader.GetRect(4);
			pList_PayChartTextures.Add(array);
			pList_PayChart_Rects.Add(array2);
			PhantomTexture[] array3 = new PhantomTexture[11];
			PhantomRect[] array4 = new PhantomRect[11];
			array3[0] = GetPhantomTextureFromJSON("AllPagesPiece01");
			array4[0] = coordLoader.GetRect(2);
			array3[1] = GetPhantomTextureFromJSON("AllPagesPiece02");
			array4[1] = coordLoader.GetRect(3);
			// Page 2 reuses Page01Piece01 at rect 14, and reuses Page01Piece10 and Page01Piece11
			// at rects 5 and 4. A change to those page 1 pieces also shows on page 2.
			array3[2] = GetPhantomTextureFromJSON("Page01Piece01");
			array4[2] = coordLoader.GetRect(14);
			array3[3] = GetPhantomTextureFromJSON("Page02Piece01");
			array4[3] = coordLoader.GetRect(20);
			array3[4] = GetPhantomTextureFromJSON("Page02Piece02");
			array4[4] = coordLoader.GetRect(19);
			array3[5] = GetPhantomTextureFromJSON("Page02Piece03");
			array4[5] = coordLoader.GetRect(18);
			array3[6] = GetPhantomTextureFromJSON("Page02Piece04");
			array4[6] = coordLoader.GetRect(17);
			array3[7] = GetPhantomTextureFromJSON("Page02Piece05");
			array4[7] = coordLoader.GetRect(16);
			array3[8] = GetPhantomTextureFromJSON("Page02Piece06");
			array4[8] = coordLoader.GetRect(15);
			array3[9] = GetPhantomTextureFromJSON("Page01Piece10");
			array4[9] = coordLoader.GetRect(5);
			array3[10] = GetPhantomTextureFromJSON("Page01Piece11");
			array4[10] = coordLoader.GetRect(4);
			pList_PayChartTextures.Add(array3);
			pList_PayChart_Rects.Add(array4);
			PhantomTexture[] array5 = new PhantomTexture[11];
			PhantomRect[] array6 = new PhantomRect[11];
			array5[0] = GetPhantomTextureFromJSON("AllPagesPiece01");
			array6[0] = coordLoader.GetRect(2);
			array5[1] = GetPhantomTextureFromJSON("AllPagesPiece02");
			array6[1] = coordLoader.GetRect(3);
			array5[2] = GetPhantomTextureFromJSON("Page03Piece01");
			array6[2] = coordLoader.GetRect(29);
			array5[3] = GetPhantomTextureFromJSON("Page03Piece02");
			array6[3] = coordLoader.GetRect(28);
			array5[4] = GetPhantomTextureFromJSON("Page03Piece03");
			array6[4] = coordLoader.GetRect(27);
			array5[5] = GetPhantomTextureFromJSON("Page03Piece04");
			array6[5] = coordLoader.GetRect(26);
			array5[6] = GetPhantomTextureFromJSON("Page03Piece05");
			array6[6] = coordLoader.GetRect(25);
			array5[7] = GetPhantomTextureFromJSON("Page03Piece06");
			array6[7] = coordLoader.GetRect(24);
			array5[8] = GetPhantomTextureFromJSON("Page03Piece07");
			array6[8] = coordLoader.GetRect(23);
			array5[9] = GetPhantomTextureFromJSON("Page03Piece08");
			array6[9] = coordLoader.GetRect(22);
			array5[10] = GetPhantomTextureFromJSON("Page03Piece09");
			array6[10] = coordLoader.GetRect(21);
			pList_PayChartTextures.Add(array5);
			pList_PayChart_Rects.Add(array6);
			PhantomTexture[] array7 = new PhantomTexture[7];
			PhantomRect[] array8 = new PhantomRect[7];
			array7[0] = GetPhantomTextureFromJSON("AllPagesPiece01");
			array8[0] = coordLoader.GetRect(2);
			array7[1] = GetPhantomTextureFromJSON("AllPagesPiece02");
			array8[1] = coordLoader.GetRect(3);
			array7[2] = GetPhantomTextureFromJSON("Page04Piece01");
			array8[2] = coordLoader.GetRect(34);
			array7[3] = GetPhantomTextureFromJSON("Page04Piece02");
			array8[3] = coordLoader.GetRect(33);
			array7[4] = GetPhantomTextureFromJSON("Page04Piece03");
			array8[4] = coordLoader.GetRect(32);
			array7[5] = GetPhantomTextureFromJSON("Page04Piece04");
			array8[5] = coordLoader.GetRect(31);
			array7[6] = GetPhantomTextureFromJSON("Page04Piece05");
			array8[6] = coordLoader.GetRect(30);
			pList_PayChartTextures.Add(array7);
			pList_PayChart_Rects.Add(array8);
			PhantomTexture[] array9 = new PhantomTexture[9];
			PhantomRect[] array10 = new PhantomRect[9];
			array9[0] = GetPhantomTextureFromJSON("AllPagesPiece01");
			array10[0] = coordLoader.GetRect(2);
			array9[1] = GetPhantomTextureFromJSON("AllPagesPiece02");
			array10[1] = coordLoader.GetRect(3);
			array9[2] = GetPhantomTextureFromJSON("Page05Piece01");
			array10[2] = coordLoader.GetRect(41);
			array9[3] = GetPhantomTextureFromJSON("Page05Piece02");
			array10[3] = coordLoader.GetRect(40);
			array9[4] = GetPhantomTextureFromJSON("Page05Piece03");
			array10[4] = coordLoader.GetRect(39);
			array9[5] = GetPhantomTextureFromJSON("Page05Piece04");
			array10[5] = coordLoader.GetRect(38);
			array9[6] = GetPhantomTextureFromJSON("Page05Piece05");
			array10[6] = coordLoader.GetRect(37);
			array9[7] = GetPhantomTextureFromJSON("Page05Piece06");
			array10[7] = coordLoader.GetRect(36);
			array9[8] = GetPhantomTextureFromJSON("Page05Piece07");
			array10[8] = coordLoader.GetRect(35);
			pList_PayChartTextures.Add(array9);
			pList_PayChart_Rects.Add(array10);
			PhantomTexture[] array11 = new PhantomTexture[6];
			PhantomRect[] array12 = new PhantomRect[6];
			array11[0] = GetPhantomTextureFromJSON("AllPagesPiece01");
			array12[0] = coordLoader.GetRect(2);
			array11[1] = GetPhantomTextureFromJSON("AllPagesPiece02");
			array12[1] = coordLoader.GetRect(3);
			array11[2] = GetPhantomTextureFromJSON("Page06Piece01");
			array12[2] = coordLoader.GetRect(45);
			array11[3] = GetPhantomTextureFromJSON("Page06Piece02");
			array12[3] = coordLoader.GetRect(44);
			array11[4] = GetPhantomTextureFromJSON("Page06Piece03");
			array12[4] = coordLoader.GetRect(43);
			array11[5] = GetPhantomTextureFromJSON("Page06Piece04");
			array12[5] = coordLoader.GetRect(42);
			pList_PayChartTextures.Add(array11);
			pList_PayChart_Rects.Add(array12);
		}
	}
}
