/*
 * Registers the LoneWolf assets for loading, then reads them back into public fields that the rest
 * of the game uses. InitAssetConfigs puts the files into one bundle config, and AddAEComps and
 * AddPhantomParticles add the effect and particle entries to it. InitializeAssets looks each asset
 * up by the same key it was registered under, so a name has to match in both places. It builds
 * tile maps from arrays of symbol names and wraps them in four 20-slot animation arrays (main,
 * dark main, free spin, dark free spin) that share one slot layout. It then loads the effects,
 * particles, sounds, coordinates and math data, and calls SetupPayCharts last, because that method
 * reads from coordLoader.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.AwesomeReels.LoneWolf
{
	/// <summary>
	/// Each asset field stays null, and each preallocated array holds only null entries, until
	/// InitializeAssets fills it. Because the fields are public, read them only after that call has
	/// run.
	/// </summary>
	public class LoneWolfAssetMap : AssetMap
	{
		/// <summary>
		/// Built from the "LoneWolfUnityCoords" text asset. SetupPayCharts reads pay chart
		/// rectangles from it by index, so it must be assigned before that call.
		/// </summary>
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

		/// <summary>
		/// Four entries: index 0 is texture "A", and indices 1 to 3 are "A2", "A3" and "A4", as
		/// filled in InitializeAssets.
		/// </summary>
		public PhantomTexture[] pTextures_ClumpSymbol = new PhantomTexture[4];

		/// <summary>
		/// Twenty slots: 0 is wild, 1 to 11 are static symbols, 12 is bonus and 13 to 19 are
		/// awesome symbols. The other three pAnims arrays use the same layout, so a slot number
		/// gives the same kind of symbol in every set.
		/// </summary>
		public AnimatingTileMap[] pAnims_Main;

		public AnimatingTileMap[] pAnims_DarkMain;

		public AnimatingTileMap[] pAnims_Free;

		public AnimatingTileMap[] pAnims_DarkFree;

		/// <summary>
		/// Ordered 2x, 3x, 5x, 10x, 20x, like pAEComp_MultiplyScaleEffect and awesome tiles 1 to 5.
		/// Multiplier index m therefore pairs with effect m and with pAnims slot 14 + m; for 10x, m
		/// is 3 and the slot is 17.
		/// </summary>
		public PhantomTexture[] pTextures_MultiplierNumber = new PhantomTexture[5];

		public PhantomSample pSample_WolfFreeSpinIntro;

		public PhantomSample pSample_WolfFreeSpinLoop;

		public PhantomSample pSample_WolfFreeSpinOutro;

		public PhantomSample pSample_WolfIntro;

		/// <summary>
		/// Holds one entry per pay chart page, six after SetupPayCharts. Entry p lines up with
		/// entry p of pList_PayChart_Rects, texture i with rect i.
		/// </summary>
		public PhantomArrayList<PhantomTexture[]> pList_PayChartTextures = new PhantomArrayList<PhantomTexture[]>();

		public PhantomArrayList<PhantomRect[]> pList_PayChart_Rects = new PhantomArrayList<PhantomRect[]>();

		public AnimatingAEComposition[] pAEComp_MultiplyScaleEffect = new AnimatingAEComposition[5];

		/// <summary>
		/// The sizes 24 and 6 of these particle arrays must equal the loop counts in
		/// AddPhantomParticles and InitializeAssets. A larger loop would index past the array, and
		/// a smaller one would leave null entries.
		/// </summary>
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
			// Every file goes into this single config for the "LoneWolf.unity3d" bundle.
			// InitializeAssets looks up the keys given here, so renaming an asset means changing
			// both places.
			AssetConfig assetConfig = new AssetConfig("LoneWolf.unity3d");
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "Alpha", 1);
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "NonAlpha", 2);
			// Each audio entry is registered with the same string as both arguments, and
			// GetPhantomSample fetches all four by that string.
			assetConfig.AddFileToLoad(new AssetData("Wolf_Intro", "Wolf_Intro", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("Wolf_Free_Spin_Intro", "Wolf_Free_Spin_Intro", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("Wolf_Free_Spin_Loop", "Wolf_Free_Spin_Loop", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("Wolf_Free_Spin_Outro", "Wolf_Free_Spin_Outro", AssetType.Audio));
			// Two text assets: the coordinate table that GetCoordLoader reads and the math data
			// that GetMathLoader reads.
			assetConfig.AddFileToLoad(new AssetData("LoneWolfUnityCoords", AssetType.Text));
			assetConfig.AddFileToLoad(new AssetData("LoneWolf96", AssetType.Text));
			// The helpers add to this config before it goes into assetConfigs, so their entries
			// load with the same bundle.
			AddAEComps(assetConfig);
			AddPhantomParticles(assetConfig);
			assetConfigs.Add(assetConfig);
		}

		protected void AddAEComps(AssetConfig assetConfigFromBundle)
		{
			// Each composition is sized to viewWidth and viewHeight, while the particle systems
			// use a fixed 2048 by 1152. These five names must match the GetAeComposition calls,
			// which fill pAEComp_MultiplyScaleEffect slots 0 to 4 in this order.
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("MultiplierSymbol_2xMultiplyReel_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("MultiplierSymbol_3xMultiplyReel_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("MultiplierSymbol_5xMultiplyReel_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("MultiplierSymbol_10xMultiplyReel_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("MultiplierSymbol_20xMultiplyReel_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
		}

		protected void AddPhantomParticles(AssetConfig assetConfigFromBundle)
		{
			// Registers six instances of each clump height. Each instance gets its own key, the
			// base name plus the index (for i = 2, "WildExpanding3Symbol2"), while every instance
			// of one height passes the same second name.
			for (int i = 0; i < 6; i++)
			{
				assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("WildExpanding2Symbol" + i, "WildExpandingMysticalBayou2Symbol", typeof(NewPhantomParticleSystem), 2048, 1152));
				assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("WildExpanding3Symbol" + i, "WildExpandingMysticalBayou3Symbol", typeof(NewPhantomParticleSystem), 2048, 1152));
				assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("WildExpanding4Symbol" + i, "WildExpandingMysticalBayou4Symbol", typeof(NewPhantomParticleSystem), 2048, 1152));
			}
			// Registers 24 wolf and 24 moon instances, keyed "Wolfanim0" to "Wolfanim23" and
			// "MoonAnim0" to "MoonAnim23". With the 18 clump entries above, that makes 66 particle
			// entries.
			for (int j = 0; j < 24; j++)
			{
				assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("Wolfanim" + j, "Wolfanim", typeof(NewPhantomParticleSystem), 2048, 1152));
				assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("MoonAnim" + j, "MoonAnim", typeof(NewPhantomParticleSystem), 2048, 1152));
			}
		}

		protected override void InitializeAssets()
		{
			// Both reel plates are fetched by the same texture name, "LoneWolfBackground".
			pTexture_BSReelPlate = GetPhantomTextureFromJSON("LoneWolfBackground");
			pTexture_FSReelPlate = GetPhantomTextureFromJSON("LoneWolfBackground");
			pTexture_BlankMultiplierSymbol = GetPhantomTextureFromJSON("MultiplyReel");
			pTextures_ClumpSymbol[0] = GetPhantomTextureFromJSON("A");
			// The loop starts at 1 because entry 0 is the plain "A". i = 1 fetches "A2" and i = 3
			// fetches "A4".
			for (int i = 1; i < 4; i++)
			{
				pTextures_ClumpSymbol[i] = GetPhantomTextureFromJSON("A" + (i + 1));
			}
			pTextures_MultiplierNumber[0] = GetPhantomTextureFromJSON("2x");
			pTextures_MultiplierNumber[1] = GetPhantomTextureFromJSON("3x");
			pTextures_MultiplierNumber[2] = GetPhantomTextureFromJSON("5x");
			pTextures_MultiplierNumber[3] = GetPhantomTextureFromJSON("10x");
			pTextures_MultiplierNumber[4] = GetPhantomTextureFromJSON("20x");
			// Because "A" sits at both 0 and 1, tile n is the symbol for pAnims slot n for slots 1
			// to 11. For example, slot 2 uses tile 2, "B", and slot 11 uses tile 11, "K".
			string[] staticSymbols = new string[13]
			{
				"A", "A", "B", "C", "D", "E", "F", "G", "H", "I",
				"J", "K", "K"
			};
			// Bonus and wild each get a one-tile map, so their slots, 12 and 0, both use tile
			// index 0.
			string[] bonusSymbols = new string[1] { "L" };
			string[] wildSymbols = new string[1] { "M" };
			// The order here fixes awesome tile indices 0 to 6, which pAnims slots 13 to 19 rely
			// on. darkAwesomeSymbols must keep the same order.
			string[] awesomeSymbols = new string[7] { "BurstSymbol", "2xSymbol", "3xSymbol", "5xSymbol", "10xSymbol", "20xSymbol", "respin" };
			// Must stay index-aligned with staticSymbols, entry for entry, so that dark slot n shows the
			// darkened form of main slot n.
			string[] darkStaticSymbols = new string[13]
			{
				"DarkSymbols/ABlack", "DarkSymbols/ABlack", "DarkSymbols/BBlack", "DarkSymbols/CBlack", "DarkSymbols/DBlack", "DarkSymbols/EBlack", "DarkSymbols/FBlack", "DarkSymbols/GBlack", "DarkSymbols/HBlack", "DarkSymbols/IBlack",
				"DarkSymbols/JBlack", "DarkSymbols/KBlack", "DarkSymbols/KBlack"
			};
			string[] darkBonusSymbols = new string[1] { "LBlack" };
			string[] darkWildSymbols = new string[1] { "MBlack" };
			// Uses the same names in the same order as awesomeSymbols, so dark slots 13 to 19 are
			// built from the same texture names as the main slots.
			string[] darkAwesomeSymbols = new string[7] { "BurstSymbol", "2xSymbol", "3xSymbol", "5xSymbol", "10xSymbol", "20xSymbol", "respin" };
			// Only tiles 2 to 12 switch to free spin art; tiles 0 and 1 keep the main "A".
			string[] freeSpinStaticSymbols = new string[13]
			{
				"A", "A", "FSSymbols/BFS", "FSSymbols/CFS", "FSSymbols/DFS", "FSSymbols/EFS", "FSSymbols/FFS", "FSSymbols/GFS", "FSSymbols/HFS", "FSSymbols/IFS",
				"FSSymbols/JFS", "FSSymbols/KFS", "FSSymbols/KFS"
			};
			// Index-aligned with freeSpinStaticSymbols for the same reason. Tiles 0 and 1 reuse the main dark "A".
			string[] freeSpinDarkStaticSymbols = new string[13]
			{
				"DarkSymbols/ABlack", "DarkSymbols/ABlack", "FSSymbols/DarkSymbols/BFSBlack", "FSSymbols/DarkSymbols/CFSBlack", "FSSymbols/DarkSymbols/DFSBlack", "FSSymbols/DarkSymbols/EFSBlack", "FSSymbols/DarkSymbols/FFSBlack", "FSSymbols/DarkSymbols/GFSBlack", "FSSymbols/DarkSymbols/HFSBlack", "FSSymbols/DarkSymbols/IFSBlack",
				"FSSymbols/DarkSymbols/JFSBlack", "FSSymbols/DarkSymbols/KFSBlack", "FSSymbols/DarkSymbols/KFSBlack"
			};
			// Each tile map is built before the AnimatingTileMap slots that receive it, because
			// every slot takes its map when it is constructed.
			pTileMap_MainStaticSymbols = GetPhantomTileMap(staticSymbols);
			pTileMap_MainWildSymbols = GetPhantomTileMap(wildSymbols);
			pTileMap_MainBonusSymbols = GetPhantomTileMap(bonusSymbols);
			pTileMap_MainAwesomeSymbols = GetPhantomTileMap(awesomeSymbols);
			// Slots 4 to 9 use the six-argument constructor, while the other slots pass false, 0f,
			// 0, 0 explicitly. Slot 12 and slots 13 to 19 count tile indices from 0 in their own
			// maps.
			pAnims_Main = new AnimatingTileMap[20];
			pAnims_Main[0] = new AnimatingTileMap(pTileMap_MainWildSymbols, null, 0, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_Main[1] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 1, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_Main[2] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 2, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_Main[3] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 3, 0, 0, 16f, false, 0f, 0, 0);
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
			pTileMap_MainDarkStaticSymbols = GetPhantomTileMap(darkStaticSymbols);
			pTileMap_MainDarkWildSymbols = GetPhantomTileMap(darkWildSymbols);
			pTileMap_MainDarkBonusSymbols = GetPhantomTileMap(darkBonusSymbols);
			pTileMap_MainDarkAwesomeSymbols = GetPhantomTileMap(darkAwesomeSymbols);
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
			pTileMap_FreeSpinStaticSymbols = GetPhantomTileMap(freeSpinStaticSymbols);
			// The free spin set swaps in only the free spin static map. Slots 0, 12 and 13 to 19
			// reuse the main wild, bonus and awesome maps, so those maps must already be built
			// here.
			pAnims_Free = new AnimatingTileMap[20];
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
			pTileMap_FreeSpinDarkStaticSymbols = GetPhantomTileMap(freeSpinDarkStaticSymbols);
			// The dark free spin set also swaps only the static map and reuses the main dark wild,
			// bonus and awesome maps from the dark main set.
			pAnims_DarkFree = new AnimatingTileMap[20];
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
			// The order 2x to 20x matches pTextures_MultiplierNumber, and each name must equal one
			// registered in AddAEComps.
			pAEComp_MultiplyScaleEffect[0] = GetAeComposition("MultiplierSymbol_2xMultiplyReel_AECompData");
			pAEComp_MultiplyScaleEffect[1] = GetAeComposition("MultiplierSymbol_3xMultiplyReel_AECompData");
			pAEComp_MultiplyScaleEffect[2] = GetAeComposition("MultiplierSymbol_5xMultiplyReel_AECompData");
			pAEComp_MultiplyScaleEffect[3] = GetAeComposition("MultiplierSymbol_10xMultiplyReel_AECompData");
			pAEComp_MultiplyScaleEffect[4] = GetAeComposition("MultiplierSymbol_20xMultiplyReel_AECompData");
			// Rebuilds the keys exactly as AddPhantomParticles registered them. j runs from 0 to 5
			// to cover the six instances of each height.
			for (int j = 0; j < 6; j++)
			{
				pPart_TwoTallClumpAnim[j] = GetNewParticleSystem("WildExpanding2Symbol" + j);
				// Each clump system gets both full offset and new style clipping; the wolf and
				// moon systems below get only the full offset.
				pPart_TwoTallClumpAnim[j].ActivateFullOffset(true);
				pPart_TwoTallClumpAnim[j].ActivateNewStyleClipping();
				pPart_ThreeTallClumpAnim[j] = GetNewParticleSystem("WildExpanding3Symbol" + j);
				pPart_ThreeTallClumpAnim[j].ActivateFullOffset(true);
				pPart_ThreeTallClumpAnim[j].ActivateNewStyleClipping();
				pPart_FourTallClumpAnim[j] = GetNewParticleSystem("WildExpanding4Symbol" + j);
				pPart_FourTallClumpAnim[j].ActivateFullOffset(true);
				pPart_FourTallClumpAnim[j].ActivateNewStyleClipping();
			}
			// k runs to 24 to cover both 24-entry arrays and the 24 instances registered for each
			// name.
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
			coordLoader = GetCoordLoader("LoneWolfUnityCoords");
			mathLoader = GetMathLoader("LoneWolf96", false, false);
			// Runs last because it calls coordLoader.GetRect. Moving it above the GetCoordLoader
			// call would leave coordLoader unset when it is read.
			SetupPayCharts();
		}

		/// <summary>
		/// Builds six pages, each a texture array and a rect array of equal length, where entry i
		/// draws texture i at coordinate rectangle i. Every page starts with AllPagesPiece01 at
		/// rect 2 and AllPagesPiece02 at rect 3, and the page's own pieces then take rects in
		/// descending order. Both lists get each page together, so page p is at index p - 1 in
		/// both.
		/// </summary>
		private void SetupPayCharts()
		{
			// Size 13 is 2 shared pieces plus 11 page pieces. Page01Piece01 takes rect 14, and the
			// rects count down to 4 for Page01Piece11.
			PhantomTexture[] page1Textures = new PhantomTexture[13];
			PhantomRect[] page1Rects = new PhantomRect[13];
			page1Textures[0] = GetPhantomTextureFromJSON("AllPagesPiece01");
			page1Rects[0] = coordLoader.GetRect(2);
			page1Textures[1] = GetPhantomTextureFromJSON("AllPagesPiece02");
			page1Rects[1] = coordLoader.GetRect(3);
			page1Textures[2] = GetPhantomTextureFromJSON("Page01Piece01");
			page1Rects[2] = coordLoader.GetRect(14);
			page1Textures[3] = GetPhantomTextureFromJSON("Page01Piece02");
			page1Rects[3] = coordLoader.GetRect(13);
			page1Textures[4] = GetPhantomTextureFromJSON("Page01Piece03");
			page1Rects[4] = coordLoader.GetRect(12);
			page1Textures[5] = GetPhantomTextureFromJSON("Page01Piece04");
			page1Rects[5] = coordLoader.GetRect(11);
			page1Textures[6] = GetPhantomTextureFromJSON("Page01Piece05");
			page1Rects[6] = coordLoader.GetRect(10);
			page1Textures[7] = GetPhantomTextureFromJSON("Page01Piece06");
			page1Rects[7] = coordLoader.GetRect(9);
			page1Textures[8] = GetPhantomTextureFromJSON("Page01Piece07");
			page1Rects[8] = coordLoader.GetRect(8);
			page1Textures[9] = GetPhantomTextureFromJSON("Page01Piece08");
			page1Rects[9] = coordLoader.GetRect(7);
			page1Textures[10] = GetPhantomTextureFromJSON("Page01Piece09");
			page1Rects[10] = coordLoader.GetRect(6);
			page1Textures[11] = GetPhantomTextureFromJSON("Page01Piece10");
			page1Rects[11] = coordLoader.GetRect(5);
			page1Textures[12] = GetPhantomTextureFromJSON("Page01Piece11");
			page1Rects[12] = coordLoader.GetRect(4);
			pList_PayChartTextures.Add(page1Textures);
			pList_PayChart_Rects.Add(page1Rects);
			// Page 2 reuses Page01Piece01 at rect 14 and Page01Piece10 and Page01Piece11 at rects
			// 5 and 4. Its own six pieces take rects 20 down to 15, giving 2 + 1 + 6 + 2 = 11
			// entries.
			PhantomTexture[] page2Textures = new PhantomTexture[11];
			PhantomRect[] page2Rects = new PhantomRect[11];
			page2Textures[0] = GetPhantomTextureFromJSON("AllPagesPiece01");
			page2Rects[0] = coordLoader.GetRect(2);
			page2Textures[1] = GetPhantomTextureFromJSON("AllPagesPiece02");
			page2Rects[1] = coordLoader.GetRect(3);
			page2Textures[2] = GetPhantomTextureFromJSON("Page01Piece01");
			page2Rects[2] = coordLoader.GetRect(14);
			page2Textures[3] = GetPhantomTextureFromJSON("Page02Piece01");
			page2Rects[3] = coordLoader.GetRect(20);
			page2Textures[4] = GetPhantomTextureFromJSON("Page02Piece02");
			page2Rects[4] = coordLoader.GetRect(19);
			page2Textures[5] = GetPhantomTextureFromJSON("Page02Piece03");
			page2Rects[5] = coordLoader.GetRect(18);
			page2Textures[6] = GetPhantomTextureFromJSON("Page02Piece04");
			page2Rects[6] = coordLoader.GetRect(17);
			page2Textures[7] = GetPhantomTextureFromJSON("Page02Piece05");
			page2Rects[7] = coordLoader.GetRect(16);
			page2Textures[8] = GetPhantomTextureFromJSON("Page02Piece06");
			page2Rects[8] = coordLoader.GetRect(15);
			page2Textures[9] = GetPhantomTextureFromJSON("Page01Piece10");
			page2Rects[9] = coordLoader.GetRect(5);
			page2Textures[10] = GetPhantomTextureFromJSON("Page01Piece11");
			page2Rects[10] = coordLoader.GetRect(4);
			pList_PayChartTextures.Add(page2Textures);
			pList_PayChart_Rects.Add(page2Rects);
			// Page 3 has 2 shared pieces plus 9 pieces on rects 29 down to 21, for 11 entries.
			PhantomTexture[] page3Textures = new PhantomTexture[11];
			PhantomRect[] page3Rects = new PhantomRect[11];
			page3Textures[0] = GetPhantomTextureFromJSON("AllPagesPiece01");
			page3Rects[0] = coordLoader.GetRect(2);
			page3Textures[1] = GetPhantomTextureFromJSON("AllPagesPiece02");
			page3Rects[1] = coordLoader.GetRect(3);
			page3Textures[2] = GetPhantomTextureFromJSON("Page03Piece01");
			page3Rects[2] = coordLoader.GetRect(29);
			page3Textures[3] = GetPhantomTextureFromJSON("Page03Piece02");
			page3Rects[3] = coordLoader.GetRect(28);
			page3Textures[4] = GetPhantomTextureFromJSON("Page03Piece03");
			page3Rects[4] = coordLoader.GetRect(27);
			page3Textures[5] = GetPhantomTextureFromJSON("Page03Piece04");
			page3Rects[5] = coordLoader.GetRect(26);
			page3Textures[6] = GetPhantomTextureFromJSON("Page03Piece05");
			page3Rects[6] = coordLoader.GetRect(25);
			page3Textures[7] = GetPhantomTextureFromJSON("Page03Piece06");
			page3Rects[7] = coordLoader.GetRect(24);
			page3Textures[8] = GetPhantomTextureFromJSON("Page03Piece07");
			page3Rects[8] = coordLoader.GetRect(23);
			page3Textures[9] = GetPhantomTextureFromJSON("Page03Piece08");
			page3Rects[9] = coordLoader.GetRect(22);
			page3Textures[10] = GetPhantomTextureFromJSON("Page03Piece09");
			page3Rects[10] = coordLoader.GetRect(21);
			pList_PayChartTextures.Add(page3Textures);
			pList_PayChart_Rects.Add(page3Rects);
			// Page 4 has 2 shared pieces plus 5 pieces on rects 34 down to 30, for 7 entries.
			PhantomTexture[] page4Textures = new PhantomTexture[7];
			PhantomRect[] page4Rects = new PhantomRect[7];
			page4Textures[0] = GetPhantomTextureFromJSON("AllPagesPiece01");
			page4Rects[0] = coordLoader.GetRect(2);
			page4Textures[1] = GetPhantomTextureFromJSON("AllPagesPiece02");
			page4Rects[1] = coordLoader.GetRect(3);
			page4Textures[2] = GetPhantomTextureFromJSON("Page04Piece01");
			page4Rects[2] = coordLoader.GetRect(34);
			page4Textures[3] = GetPhantomTextureFromJSON("Page04Piece02");
			page4Rects[3] = coordLoader.GetRect(33);
			page4Textures[4] = GetPhantomTextureFromJSON("Page04Piece03");
			page4Rects[4] = coordLoader.GetRect(32);
			page4Textures[5] = GetPhantomTextureFromJSON("Page04Piece04");
			page4Rects[5] = coordLoader.GetRect(31);
			page4Textures[6] = GetPhantomTextureFromJSON("Page04Piece05");
			page4Rects[6] = coordLoader.GetRect(30);
			pList_PayChartTextures.Add(page4Textures);
			pList_PayChart_Rects.Add(page4Rects);
			// Page 5 has 2 shared pieces plus 7 pieces on rects 41 down to 35, for 9 entries.
			PhantomTexture[] page5Textures = new PhantomTexture[9];
			PhantomRect[] page5Rects = new PhantomRect[9];
			page5Textures[0] = GetPhantomTextureFromJSON("AllPagesPiece01");
			page5Rects[0] = coordLoader.GetRect(2);
			page5Textures[1] = GetPhantomTextureFromJSON("AllPagesPiece02");
			page5Rects[1] = coordLoader.GetRect(3);
			page5Textures[2] = GetPhantomTextureFromJSON("Page05Piece01");
			page5Rects[2] = coordLoader.GetRect(41);
			page5Textures[3] = GetPhantomTextureFromJSON("Page05Piece02");
			page5Rects[3] = coordLoader.GetRect(40);
			page5Textures[4] = GetPhantomTextureFromJSON("Page05Piece03");
			page5Rects[4] = coordLoader.GetRect(39);
			page5Textures[5] = GetPhantomTextureFromJSON("Page05Piece04");
			page5Rects[5] = coordLoader.GetRect(38);
			page5Textures[6] = GetPhantomTextureFromJSON("Page05Piece05");
			page5Rects[6] = coordLoader.GetRect(37);
			page5Textures[7] = GetPhantomTextureFromJSON("Page05Piece06");
			page5Rects[7] = coordLoader.GetRect(36);
			page5Textures[8] = GetPhantomTextureFromJSON("Page05Piece07");
			page5Rects[8] = coordLoader.GetRect(35);
			pList_PayChartTextures.Add(page5Textures);
			pList_PayChart_Rects.Add(page5Rects);
			// Page 6 has 2 shared pieces plus 4 pieces on rects 45 down to 42, for 6 entries.
			// Across all six pages, every rect index from 2 to 45 is read.
			PhantomTexture[] page6Textures = new PhantomTexture[6];
			PhantomRect[] page6Rects = new PhantomRect[6];
			page6Textures[0] = GetPhantomTextureFromJSON("AllPagesPiece01");
			page6Rects[0] = coordLoader.GetRect(2);
			page6Textures[1] = GetPhantomTextureFromJSON("AllPagesPiece02");
			page6Rects[1] = coordLoader.GetRect(3);
			page6Textures[2] = GetPhantomTextureFromJSON("Page06Piece01");
			page6Rects[2] = coordLoader.GetRect(45);
			page6Textures[3] = GetPhantomTextureFromJSON("Page06Piece02");
			page6Rects[3] = coordLoader.GetRect(44);
			page6Textures[4] = GetPhantomTextureFromJSON("Page06Piece03");
			page6Rects[4] = coordLoader.GetRect(43);
			page6Textures[5] = GetPhantomTextureFromJSON("Page06Piece04");
			page6Rects[5] = coordLoader.GetRect(42);
			pList_PayChartTextures.Add(page6Textures);
			pList_PayChart_Rects.Add(page6Rects);
		}
	}
}
