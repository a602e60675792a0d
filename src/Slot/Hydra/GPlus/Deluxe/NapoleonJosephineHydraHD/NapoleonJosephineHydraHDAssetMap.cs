/*
 * Loads everything one five-reel, four-row game needs from a single bundle, in the two passes the
 * base AssetMap runs. InitAssetConfigs registers the JSON sheets, four particle systems, five
 * sounds and two text files, and InitializeAssets fetches each by the same name. One registered
 * particle system becomes many fields: it is cloned once per reel for the Josephine effects and
 * once per cell for the Napoleon and wild effects. Textures are read through TEXTURE_NAMES into a
 * local array and then handed out by index, so the array order is the field order.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.NapoleonJosephineHydraHD
{
	/// <summary>
	/// Asset map for Napoleon and Josephine (Hydra HD): the symbols of the base and free reels,
	/// the help page's textures and fonts, the Josephine, trigger, wild and expanding Napoleon
	/// effects, the sounds, the coordinates and the math. InitAssetConfigs lists every file and
	/// InitializeAssets fetches each by that same name.
	/// </summary>
	public class NapoleonJosephineHydraHDAssetMap : AssetMap
	{
		/// <summary>
		/// Each symbol id from 0 to 16 gets one base and one free spin animation, named by a
		/// two-digit number.
		/// </summary>
		public const int SYMBOL_COUNT = 17;
		/// <summary>
		/// REEL_COUNT and ROW_COUNT only size the particle arrays built in InitializeAssets.
		/// </summary>
		private const int REEL_COUNT = 5;
		private const int ROW_COUNT = 4;

		/// <summary>The texture names, in the order of the fields below.</summary>
		private static readonly string[] TEXTURE_NAMES = new string[] {
			"NJ_Reelplate", "NJ_GplusPaylines", "NJ_Heading01", "NJ_Heading02", "NJ_Line", "NJ_TanRectangle",
			"NJ_NapoleanSymbolSmall", "NJ_WildSymbolSmall", "NJ_AllLinePaysText", "NJ_BeforeEachSpinText",
			"NJ_DuringFreeSpinsText", "NJ_InAWinningCombinationText", "NJ_IsWildText", "NJ_LinesMustOccur",
			"NJ_OnlyAppearsText", "NJ_OnlyHighestWinnerText", "NJ_ScatteredSpinsText", "NJ_TheFollowingLinesText",
			"NJ_WhenSpecialBonusText" };

		public CoordLoader pCoords;
		public MathLoader mathLoader_NapoleonJosephineHydraHD;

		public AnimatingTileMap[] pAnims_BaseSymbols;
		public AnimatingTileMap[] pAnims_FSSymbols;

		public PhantomFont pFont_HelpPays;
		public PhantomFont pFont_Multiplier;

		/// <summary>One system a reel.</summary>
		public NewPhantomParticleSystem[] pParticleSystems_JosephineHit;
		public NewPhantomParticleSystem[] pParticleSystems_JosephineTrigger;
		/// <summary>By reel, then by the Napoleons on it less one.</summary>
		public NewPhantomParticleSystem[][] pParticleSystems_NapoleonExpandSymbols;
		/// <summary>By reel, then by row (rows 1 to 4; row 0 is above the reel).</summary>
		public NewPhantomParticleSystem[][] pParticleSystems_Wild;

		public PhantomTexture pTexture_Reelplate;
		public PhantomTexture pTexture_GplusPaylines;
		public PhantomTexture pTexture_Heading01;
		public PhantomTexture pTexture_Heading02;
		public PhantomTexture pTexture_Line;
		public PhantomTexture pTexture_TanRectangle;
		public PhantomTexture pTexture_NapoleanSymbolSmall;
		public PhantomTexture pTexture_WildSymbolSmall;
		public PhantomTexture pTexture_AllLinePaysText;
		public PhantomTexture pTexture_BeforeEachSpinText;
		public PhantomTexture pTexture_DuringFreeSpinsText;
		public PhantomTexture pTexture_InAWinningCombinationText;
		public PhantomTexture pTexture_IsWildText;
		public PhantomTexture pTexture_LinesMustOccur;
		public PhantomTexture pTexture_OnlyAppearsText;
		public PhantomTexture pTexture_OnlyHighestWinnerText;
		public PhantomTexture pTexture_ScatteredSpinsText;
		public PhantomTexture pTexture_TheFollowingLinesText;
		public PhantomTexture pTexture_WhenSpecialBonusText;

		public PhantomSample pSample_NAJ_SLOT_INTRO;
		public PhantomSample pSample_FREESPIN_INTRO;
		public PhantomSample pSample_FREESPIN;
		public PhantomSample pSample_EXPANDING_SYMBOL;
		public PhantomSample pSample_BONUS_TALLY;

		public NapoleonJosephineHydraHDAssetMap(Atlas atlas) : base(atlas)
		{
		}

		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs();
			AssetConfig item = new AssetConfig("NapoleonJosephineHydraHD.unity3d");
			// InitializeAssets reads both fonts from "NJHDFont1", so this prefix and count have to
			// register that file.
			AssetMapHelper.AddJsonFilesToAssetConfig(item, "NJHDAlpha", 1);
			AssetMapHelper.AddJsonFilesToAssetConfig(item, "NJHDFont", 1);
			// Each system is registered once; InitializeAssets fetches it by this name for every
			// reel or cell that needs it.
			item.AddFileToLoad(new WrappedAssetData("NJ_JosephineHit", typeof(NewPhantomParticleSystem)));
			item.AddFileToLoad(new WrappedAssetData("NJ_JosephineTrigger", typeof(NewPhantomParticleSystem)));
			item.AddFileToLoad(new WrappedAssetData("NJ_NapoleonExpand", typeof(NewPhantomParticleSystem)));
			item.AddFileToLoad(new WrappedAssetData("NJ_Wild", typeof(NewPhantomParticleSystem)));
			// InitializeAssets looks each sound up by its first name, the SND_ one, not the
			// second.
			item.AddFileToLoad(new AssetData("SND_NAJ_SLOT_INTRO", "NAJ_SLOT_INTRO", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_FREESPIN_INTRO", "FREESPIN_INTRO", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_FREESPIN", "FREESPIN", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_EXPANDING_SYMBOL", "EXPANDING_SYMBOL", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_BONUS_TALLY", "BONUS_TALLY", AssetType.Audio));
			// Both text files are fetched first in InitializeAssets: the coordinates through
			// GetCoordLoader and the other through GetMathLoader.
			item.AddFileToLoad(new AssetData("NapoleonJosephineHydraHDCoords", AssetType.Text));
			item.AddFileToLoad(new AssetData("NapoleonJosephineHydraHD96", AssetType.Text));
			assetConfigs.Add(item);
		}

		protected override void InitializeAssets()
		{
			base.InitializeAssets();
			int i, j;
			pCoords = GetCoordLoader("NapoleonJosephineHydraHDCoords");
			mathLoader_NapoleonJosephineHydraHD = GetMathLoader("NapoleonJosephineHydraHD96", false, false);

			// Both arrays are indexed by symbol id, the same i that names the tile map.
			pAnims_BaseSymbols = new AnimatingTileMap[SYMBOL_COUNT];
			pAnims_FSSymbols = new AnimatingTileMap[SYMBOL_COUNT];
			for (i = 0; i < SYMBOL_COUNT; i++)
			{
				// ToString("00") pads the id to two digits: symbol 3 reads "NJ_BG_Sym03" and
				// symbol 16 "NJ_BG_Sym16". The free spin strip uses the same ids with NJ_FS_.
				pAnims_BaseSymbols[i] = new AnimatingTileMap(GetPhantomTileMap("NJ_BG_Sym" + i.ToString("00")), null);
				pAnims_FSSymbols[i] = new AnimatingTileMap(GetPhantomTileMap("NJ_FS_Sym" + i.ToString("00")), null);
			}

			pFont_HelpPays = GetPhantomFont("NJHDFont1", "HelpPays_");
			pFont_Multiplier = GetPhantomFont("NJHDFont1", "Multiplier_");

			// Per reel, hit and trigger get one clone each, NapoleonExpand gets ROW_COUNT (4) and
			// Wild gets ROW_COUNT + 1 (5). That makes 5 + 5 + 20 + 25 = 55 clones from the four
			// registered systems.
			pParticleSystems_JosephineHit = new NewPhantomParticleSystem[REEL_COUNT];
			pParticleSystems_JosephineTrigger = new NewPhantomParticleSystem[REEL_COUNT];
			pParticleSystems_NapoleonExpandSymbols = new NewPhantomParticleSystem[REEL_COUNT][];
			pParticleSystems_Wild = new NewPhantomParticleSystem[REEL_COUNT][];
			for (i = 0; i < REEL_COUNT; i++)
			{
				// Every slot stores what Clone() returns rather than the looked-up system itself.
				pParticleSystems_JosephineHit[i] = GetNewParticleSystem("NJ_JosephineHit").Clone();
				pParticleSystems_JosephineTrigger[i] = GetNewParticleSystem("NJ_JosephineTrigger").Clone();
				pParticleSystems_NapoleonExpandSymbols[i] = new NewPhantomParticleSystem[ROW_COUNT];
				pParticleSystems_Wild[i] = new NewPhantomParticleSystem[ROW_COUNT + 1];
				for (j = 0; j < ROW_COUNT; j++)
				{
					pParticleSystems_NapoleonExpandSymbols[i][j] = GetNewParticleSystem("NJ_NapoleonExpand").Clone();
				}
				// The <= runs j from 0 to 4 and fills the extra wild slot the array was given; the
				// expand loop above stops at 3.
				for (j = 0; j <= ROW_COUNT; j++)
				{
					pParticleSystems_Wild[i][j] = GetNewParticleSystem("NJ_Wild").Clone();
				}
			}

			PhantomTexture[] textures = new PhantomTexture[TEXTURE_NAMES.Length];
			for (i = 0; i < TEXTURE_NAMES.Length; i++)
			{
				textures[i] = GetPhantomTextureFromJSON(TEXTURE_NAMES[i]);
			}
			// textures[k] belongs to TEXTURE_NAMES[k], so inserting or moving a name shifts every
			// later index here, and both lists must change together.
			pTexture_Reelplate = textures[0];
			pTexture_GplusPaylines = textures[1];
			pTexture_Heading01 = textures[2];
			pTexture_Heading02 = textures[3];
			pTexture_Line = textures[4];
			pTexture_TanRectangle = textures[5];
			pTexture_NapoleanSymbolSmall = textures[6];
			pTexture_WildSymbolSmall = textures[7];
			pTexture_AllLinePaysText = textures[8];
			pTexture_BeforeEachSpinText = textures[9];
			pTexture_DuringFreeSpinsText = textures[10];
			pTexture_InAWinningCombinationText = textures[11];
			pTexture_IsWildText = textures[12];
			pTexture_LinesMustOccur = textures[13];
			pTexture_OnlyAppearsText = textures[14];
			pTexture_OnlyHighestWinnerText = textures[15];
			pTexture_ScatteredSpinsText = textures[16];
			pTexture_TheFollowingLinesText = textures[17];
			pTexture_WhenSpecialBonusText = textures[18];

			// All five sounds are fetched by their SND_ keys with the same true flag.
			pSample_NAJ_SLOT_INTRO = GetPhantomSample("SND_NAJ_SLOT_INTRO", true);
			pSample_FREESPIN_INTRO = GetPhantomSample("SND_FREESPIN_INTRO", true);
			pSample_FREESPIN = GetPhantomSample("SND_FREESPIN", true);
			pSample_EXPANDING_SYMBOL = GetPhantomSample("SND_EXPANDING_SYMBOL", true);
			pSample_BONUS_TALLY = GetPhantomSample("SND_BONUS_TALLY", true);
		}
	}
}
