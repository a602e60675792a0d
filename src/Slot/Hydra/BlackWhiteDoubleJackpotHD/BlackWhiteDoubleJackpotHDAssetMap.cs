/*
 * Registers the files of one asset bundle and turns the loaded files into textures, tile maps, AE
 * compositions, sounds, coordinates, maths and payline data held in public fields.
 * InitAssetConfigs lists every file by name in a single AssetConfig, and InitializeAssets looks
 * those same names up, so each name fetched there must be registered there with identical
 * spelling. Both overrides run the base version first.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.BlackWhiteDoubleJackpotHD
{
	public class BlackWhiteDoubleJackpotHDAssetMap : AssetMap
	{
		public CoordLoader pSlot_Coords;
		public MathLoader pMaths;
		public PhantomTexture pTexture_ReelPlateA;
		public PhantomTexture pTexture_MiddleReelCover;
		public PhantomTexture pTexture_SymbolDimmer;
		public PhantomTileMap pTileMap_Main;
		public PhantomTileMap pTileMap_BlankSymbol;
		/// <summary>
		/// Seven entries filled in InitializeAssets: slots 0 to 5 draw from pTileMap_Main and slot
		/// 6 from pTileMap_BlankSymbol, the same seven positions as SYMBOL_A to SYMBOL_BLANK in
		/// BlackWhiteDoubleJackpotHDSlotEnums.
		/// </summary>
		public AnimatingTileMap[] pAnimTileMap_Main;
		public AnimatingAEComposition pAEC_HelpPage;
		public AnimatingAEComposition pAEC_ReelPlate;
		public PaylineConfigData pcd_BWDJP;
		/// <summary>
		/// Starts empty and is replaced by the mechanical loader's list once SetListOfSeamOptions
		/// has run.
		/// </summary>
		public PhantomArrayList<PhantomTexture> pList_SeamOptions = new PhantomArrayList<PhantomTexture>();
		/// <summary>
		/// Each sample starts as an empty PhantomSample so the field is not null before
		/// InitializeAssets swaps in the one loaded under the matching SND_ key.
		/// </summary>
		public PhantomSample pSample_AlarmBell = new PhantomSample();
		public PhantomSample pSample_Anticipation_generic = new PhantomSample();
		public PhantomSample pSample_B7SizzlingCreditRack = new PhantomSample();
		public PhantomSample pSample_bonus_times_short = new PhantomSample();
		public PhantomSample pSample_bt_short_fadein = new PhantomSample();
		public PhantomSample pSample_bt_short_fadeout = new PhantomSample();
		public PhantomSample pSample_button_boit = new PhantomSample();
		public PhantomSample pSample_coinin = new PhantomSample();
		public PhantomSample pSample_credit = new PhantomSample();
		public PhantomSample pSample_credit_end = new PhantomSample();
		public PhantomSample pSample_credit_rack_2500_ms = new PhantomSample();
		public PhantomSample pSample_D7_LastReelStop_02 = new PhantomSample();
		public PhantomSample pSample_DJBW_Intro = new PhantomSample();
		public PhantomSample pSample_EH_Nudge_01 = new PhantomSample();
		public PhantomSample pSample_FireAnticipation01 = new PhantomSample();
		public PhantomSample pSample_FireAnticipation02 = new PhantomSample();
		public PhantomSample pSample_FireAnticipationSpin = new PhantomSample();
		public PhantomSample pSample_GTW_Spin = new PhantomSample();
		public PhantomSample pSample_hybridmaxcoin = new PhantomSample();
		public PhantomSample pSample_jackpot_celebration = new PhantomSample();
		public PhantomSample pSample_progWinRack = new PhantomSample();
		public PhantomSample pSample_norvatix1 = new PhantomSample();
		public PhantomSample pSample_norvatix2 = new PhantomSample();
		public PhantomSample pSample_norvatix3 = new PhantomSample();
		public PhantomSample pSample_norvatix4 = new PhantomSample();
		public PhantomSample pSample_ReelStop2 = new PhantomSample();
		public PhantomSample pSample_select = new PhantomSample();
		public PhantomSample pSample_start = new PhantomSample();
		/// <summary>
		/// Holds the four norvatix samples in order, so entry i is pSample_norvatix(i+1); null
		/// until InitializeAssets runs.
		/// </summary>
		public PhantomSample[] pSamples_NorvaTix;
		/// <summary>
		/// Registers its own composition files in InitAssetConfigs and later hands back the seam
		/// textures and the reel overlays.
		/// </summary>
		public MechanicalReelLoader pMechanicalLoader = new MechanicalReelLoader(3, 22);
		/// <summary>
		/// Sized with three outer slots here, but InitializeAssets replaces the whole array with
		/// what GetMechOverlays returns.
		/// </summary>
		public AnimatingAEComposition[][][] aeComp_MechOverlays = new AnimatingAEComposition[3][][];

		public BlackWhiteDoubleJackpotHDAssetMap(Atlas atlas) : base(atlas)
		{
		}

		/// <summary>
		/// Builds one config for BlackWhiteDoubleJackpotHD.unity3d and appends it to assetConfigs
		/// only after every file has been added to it.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			// Runs first, so any configs the base class adds stay ahead of this game's config in
			// assetConfigs.
			base.InitAssetConfigs();

			AssetConfig assetConfig = new AssetConfig("BlackWhiteDoubleJackpotHD.unity3d");

			// Two JSON data files are registered whole; textures and tile-map entries fetched
			// later by name, such as ReelPlateBG or BarSymbol, are not listed one by one here.
			assetConfig.AddFileToLoad(new JsonAssetData("Alpha1"));
			assetConfig.AddFileToLoad(new JsonAssetData("NonAlpha1"));

			// Compositions are wrapped with the view size from the base class, and their names
			// must match the GetAeComposition calls in InitializeAssets.
			assetConfig.AddFileToLoad(new WrappedAssetData("HelpPage01_HelpPage01_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("ReelPlateBG_ReelPlateBG_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));

			// The loader adds its per-reel composition files built from the Reel prefix and
			// _Reelstop suffix; GetMechOverlays must later be given the same two strings to find
			// them.
			pMechanicalLoader.AddAecompFilesToBeLoadedToAssetBundle(assetConfig, viewWidth, viewHeight, "Reel", "_Reelstop");

			// Text assets for the coordinate layout, the maths table and the payline config, read
			// in that order at the end of InitializeAssets.
			assetConfig.AddFileToLoad(new AssetData("BlackAndWhiteDoubleJackpotHD_UNITY", AssetType.Text));
			assetConfig.AddFileToLoad(new AssetData("DoubleJackpotBW96", AssetType.Text));
			assetConfig.AddFileToLoad(new AssetData("BlackWhiteDoubleJackpotPaylineConfig", AssetType.Text));

			// The first name, with the SND_ prefix, is the key GetPhantomSample looks up in
			// InitializeAssets.
			assetConfig.AddFileToLoad(new AssetData("SND_AlarmBell", "AlarmBell", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_Anticipation_generic", "Anticipation_generic", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_B7SizzlingCreditRack", "B7SizzlingCreditRack", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_bonus_times_short", "bonus_times_short", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_bt_short_fadein", "bt_short_fadein", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_bt_short_fadeout", "bt_short_fadeout", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_button_boit", "button_boit", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_coinin", "coinin", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_credit", "credit", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_credit_end", "credit_end", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_credit_rack_2500_ms", "credit_rack_2500_ms", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_D7_LastReelStop_02", "D7_LastReelStop_02", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_DJBW_Intro", "DJBW_Intro", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_EH_Nudge_01", "EH_Nudge_01", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_FireAnticipation01", "FireAnticipation01", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_FireAnticipation02", "FireAnticipation02", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_FireAnticipationSpin", "FireAnticipationSpin", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_GTW_Spin", "GTW_Spin", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_hybridmaxcoin", "hybridmaxcoin", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_jackpot_celebration", "jackpot_celebration", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_progWinRack", "progWinRack", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_norvatix1", "norvatix1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_norvatix2", "norvatix2", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_norvatix3", "norvatix3", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_norvatix4", "norvatix4", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_ReelStop2", "ReelStop2", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_select", "select", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_start", "start", AssetType.Audio));

			assetConfigs.Add(assetConfig);
		}

		/// <summary>
		/// Fills the public fields from the loaded bundle; order matters for pList_SeamOptions,
		/// pAnimTileMap_Main and pSamples_NorvaTix, each built from values fetched just before it.
		/// </summary>
		protected override void InitializeAssets()
		{
			base.InitializeAssets();

			pTexture_ReelPlateA = GetPhantomTextureFromJSON("ReelPlateBG");
			pTexture_MiddleReelCover = GetPhantomTextureFromJSON("ReelCover");
			pTexture_SymbolDimmer = GetPhantomTextureFromJSON("SymbolDimmer");

			pAEC_HelpPage = new AnimatingAEComposition();
			pAEC_HelpPage = GetAeComposition("HelpPage01_HelpPage01_AECompData");

			pAEC_ReelPlate = new AnimatingAEComposition();
			pAEC_ReelPlate = GetAeComposition("ReelPlateBG_ReelPlateBG_AECompData");

			// Seam textures are found through this map's own GetPhantomTextureFromJSON passed as a
			// delegate, and GetListOfSeamsOptions can only return them after this call.
			pMechanicalLoader.SetListOfSeamOptions(this.GetPhantomTextureFromJSON, "Seam0", string.Empty, 8);
			pList_SeamOptions = pMechanicalLoader.GetListOfSeamsOptions();
			// Same Reel and _Reelstop strings as in InitAssetConfigs; any other pair would look up
			// composition names that were never registered.
			aeComp_MechOverlays = pMechanicalLoader.GetMechOverlays(this.GetAeComposition, "Reel", "_Reelstop");

			string[] strArray = new string[] { "LogoSymbol", "RedSevenSymbol", "BlackSevenSymbol", "WhiteSevenSymbol", "FiveBarSymbol", "BarSymbol", "BlankSymbol"};
			string[] strArray2 = new string[] { "BlankSymbol" };

			pTileMap_Main = GetPhantomTileMap(strArray);
			pTileMap_BlankSymbol = GetPhantomTileMap(strArray2);

			// Entries 0 to 5 pass third arguments 0 to 5 on the main map; entry 6 uses the
			// blank-only map with 0, so it never draws from the main map.
			pAnimTileMap_Main = new AnimatingTileMap[7];
			pAnimTileMap_Main[0] = new AnimatingTileMap(pTileMap_Main,null, 0,0,0);
			pAnimTileMap_Main[1] = new AnimatingTileMap(pTileMap_Main,null, 1,0,0);
			pAnimTileMap_Main[2] = new AnimatingTileMap(pTileMap_Main,null, 2,0,0);
			pAnimTileMap_Main[3] = new AnimatingTileMap(pTileMap_Main, null, 3,0,0);
			pAnimTileMap_Main[4] = new AnimatingTileMap(pTileMap_Main,null, 4,0,0);
			pAnimTileMap_Main[5] = new AnimatingTileMap(pTileMap_Main, null, 5,0,0);
			pAnimTileMap_Main[6] = new AnimatingTileMap(pTileMap_BlankSymbol, null, 0,0,0);

			pSamples_NorvaTix = new PhantomSample[4];
			pSample_AlarmBell = GetPhantomSample("SND_AlarmBell", true);
			pSample_Anticipation_generic = GetPhantomSample("SND_Anticipation_generic", true);
			pSample_B7SizzlingCreditRack = GetPhantomSample("SND_B7SizzlingCreditRack", true);
			pSample_bonus_times_short = GetPhantomSample("SND_bonus_times_short", true);
			pSample_bt_short_fadein = GetPhantomSample("SND_bt_short_fadein", true);
			pSample_bt_short_fadeout = GetPhantomSample("SND_bt_short_fadeout", true);
			pSample_button_boit = GetPhantomSample("SND_button_boit", true);
			pSample_coinin = GetPhantomSample("SND_coinin", true);
			pSample_credit = GetPhantomSample("SND_credit", true);
			pSample_credit_end = GetPhantomSample("SND_credit_end", true);
			pSample_credit_rack_2500_ms = GetPhantomSample("SND_credit_rack_2500_ms", true);
			pSample_D7_LastReelStop_02 = GetPhantomSample("SND_D7_LastReelStop_02", true);
			pSample_DJBW_Intro = GetPhantomSample("SND_DJBW_Intro", true);
			pSample_EH_Nudge_01 = GetPhantomSample("SND_EH_Nudge_01", true);
			pSample_FireAnticipation01 = GetPhantomSample("SND_FireAnticipation01", true);
			pSample_FireAnticipation02 = GetPhantomSample("SND_FireAnticipation02", true);
			pSample_FireAnticipationSpin = GetPhantomSample("SND_FireAnticipationSpin", true);
			pSample_GTW_Spin = GetPhantomSample("SND_GTW_Spin", true);
			pSample_hybridmaxcoin = GetPhantomSample("SND_hybridmaxcoin", true);
			pSample_jackpot_celebration = GetPhantomSample("SND_jackpot_celebration", true);
			pSample_progWinRack = GetPhantomSample("SND_progWinRack", true);
			pSample_norvatix1 = GetPhantomSample("SND_norvatix1", true);
			pSample_norvatix2 = GetPhantomSample("SND_norvatix2", true);
			pSample_norvatix3 = GetPhantomSample("SND_norvatix3", true);
			pSample_norvatix4 = GetPhantomSample("SND_norvatix4", true);
			pSample_ReelStop2 = GetPhantomSample("SND_ReelStop2", true);
			pSample_select = GetPhantomSample("SND_select", true);
			pSample_start = GetPhantomSample("SND_start", true);

			pSamples_NorvaTix[0] = pSample_norvatix1;
			pSamples_NorvaTix[1] = pSample_norvatix2;
			pSamples_NorvaTix[2] = pSample_norvatix3;
			pSamples_NorvaTix[3] = pSample_norvatix4;

			pSlot_Coords = GetCoordLoader("BlackAndWhiteDoubleJackpotHD_UNITY");
			pMaths = GetMathLoader("DoubleJackpotBW96", false, false);
			pcd_BWDJP = new PaylineConfigData(GetTextAssetData("BlackWhiteDoubleJackpotPaylineConfig"));
		}
	}
}
