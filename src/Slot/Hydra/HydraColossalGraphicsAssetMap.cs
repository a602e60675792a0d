/*
 * Registers one bundle with two JSON sheets and a screen-coordinate text file. Once the base
 * AssetMap has loaded it, the class fetches by name four textures, four two-frame tile maps each
 * wrapped in an AnimatingTileMap, three fonts and the coordinate loader. Every field is assigned
 * only in InitializeAssets, so all stay null until that has run.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Colossal
{
	/// <summary>
	/// Shared art of the colossal games (HydraColossalSlotGame loads it as assetMap_Colossal_Graphics):
	/// the screen coordinates of the normal and colossal reels, frames, meters and messages, the
	/// tally and message fonts, the reel anticipation animations and the full-size bonus symbol
	/// highlighters of both reel sizes. It comes from the same bundle as HydraColossalSoundAssetMap.
	/// </summary>
	public class HydraColossalGraphicsAssetMap : AssetMap
	{
		public PhantomTexture pTexture_HeatMeter;
		public PhantomTexture pTexture_HeatMeterFrame;
		public PhantomTexture pTexture_Retrigger;
		public PhantomTexture pTexture_TouchToStart;

		public PhantomTileMap pTileMap_NormalAnticipation;
		public PhantomTileMap pTileMap_ColossalAnticipation;
		public PhantomTileMap pTileMap_BonusHighlighter_Normal_Full;
		public PhantomTileMap pTileMap_BonusHighlighter_Colossal_Full;
		public AnimatingTileMap pAnimTileMap_NormalAnticipation;
		public AnimatingTileMap pAnimTileMap_ColossalAnticipation;
		public AnimatingTileMap pAnimTileMap_BonusHighlighter_Normal_Full;
		public AnimatingTileMap pAnimTileMap_BonusHighlighter_Colossal_Full;

		public PhantomFont pFont_TallyFont;
		public PhantomFont pFont_MessageFont;
		public PhantomFont pFont_RetriggerFont;

		/// <summary>
		/// Named rectangles of the colossal screen ("MainReel1", "ColossalReel1", "MainReelFrame",
		/// "HeatMeter", "Retrigger", "MoreSpinsAwarded" ...).
		/// </summary>
		public CoordLoader coordLoader_HydraColossal;

		public HydraColossalGraphicsAssetMap(Atlas atlas) : base(atlas)
		{
		}

		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs();

			// All three files come from HydraColossal.unity3d; this is the only config the map
			// adds.
			AssetConfig pAssetConfig = new AssetConfig("HydraColossal.unity3d");

			pAssetConfig.AddFileToLoad(new JsonAssetData("HydraColossalAssets"));
			pAssetConfig.AddFileToLoad(new JsonAssetData("HydraColossalFonts"));
			pAssetConfig.AddFileToLoad(new AssetData("HydraColossal_ScreenCoords", AssetType.Text));

			assetConfigs.Add(pAssetConfig);
		}

		protected override void InitializeAssets()
		{
			pTexture_HeatMeter = GetPhantomTextureFromJSON("HeatMeter");
			pTexture_HeatMeterFrame = GetPhantomTextureFromJSON("HeatMeterFrame");
			pTexture_Retrigger = GetPhantomTextureFromJSON("Retrigger");
			// The field is filled from the "StartBonus" entry, even though the code refers to it
			// as TouchToStart.
			pTexture_TouchToStart = GetPhantomTextureFromJSON("StartBonus");

			// Each tile map joins two numbered frames, _01 and _02, and the AnimatingTileMap below
			// is built over exactly those two.
			pTileMap_NormalAnticipation = GetPhantomTileMap(new string[] { "MainAnticipation_01", "MainAnticipation_02" });
			pTileMap_ColossalAnticipation = GetPhantomTileMap(new string[] { "ColossalAnticipation_01", "ColossalAnticipation_02" });
			pTileMap_BonusHighlighter_Normal_Full = GetPhantomTileMap(new string[] { "MainBonusHighlighter_01", "MainBonusHighlighter_02" });
			pTileMap_BonusHighlighter_Colossal_Full = GetPhantomTileMap(new string[] { "ColossalBonusHighlighter_01", "ColossalBonusHighlighter_02" });

			// All four pass their tile map twice with the same 0, 0, 1, 16 settings, so changing
			// those settings means editing each of the four lines.
			pAnimTileMap_NormalAnticipation = new AnimatingTileMap(pTileMap_NormalAnticipation, pTileMap_NormalAnticipation, 0, 0, 1, 16);
			pAnimTileMap_ColossalAnticipation = new AnimatingTileMap(pTileMap_ColossalAnticipation, pTileMap_ColossalAnticipation, 0, 0, 1, 16);
			pAnimTileMap_BonusHighlighter_Normal_Full = new AnimatingTileMap(pTileMap_BonusHighlighter_Normal_Full, pTileMap_BonusHighlighter_Normal_Full, 0, 0, 1, 16);
			pAnimTileMap_BonusHighlighter_Colossal_Full = new AnimatingTileMap(pTileMap_BonusHighlighter_Colossal_Full, pTileMap_BonusHighlighter_Colossal_Full, 0, 0, 1, 16);

			// The three fonts share the HydraColossalFonts sheet and differ only by the prefix
			// passed.
			pFont_TallyFont = GetPhantomFont("HydraColossalFonts", "TallyFont_");
			pFont_MessageFont = GetPhantomFont("HydraColossalFonts", "MessageFont_");
			pFont_RetriggerFont = GetPhantomFont("HydraColossalFonts", "RetriggerFont_");

			// Read from the text file registered as HydraColossal_ScreenCoords; the rect names
			// listed on the field are looked up in it.
			coordLoader_HydraColossal = GetCoordLoader("HydraColossal_ScreenCoords");
		}
	}
}
