/*
 * Builds the one shared asset map for this slot game. The constructor registers sample ids against
 * audio file names and publishes the instance through Instance. InitAssetConfigs then queues every
 * file the base bundle needs, and InitializeAssets later turns those files into the public
 * texture, animation, particle, font, sound and coordinate fields. The sample table links the two
 * steps: both loops walk ids 0 to SAMPLE_COUNT-1 and act only on ids in that table, so a sample
 * must be added in the constructor to be both loaded and resolved. Apart from the button arrays
 * and sl_Samples, the public fields stay unset until InitializeAssets has run.
 */
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.StarTrek
{
	public class HydraStarTrekAssetMap: AssetMap
	{
		/// <summary>
		/// Set at the end of each constructor call, so constructing a second map replaces the first
		/// one here.
		/// </summary>
		private static HydraStarTrekAssetMap _sInstance = null;

		/// <summary>
		/// Each button has four frames, indexed 0 to 3 and filled from the names suffixed _01 to
		/// _04 in InitializeAssets.
		/// </summary>
		public PhantomTexture[] pTextures_PreviousButton;
		public PhantomTexture[] pTextures_ReturnButton;
		public PhantomTexture[] pTextures_NextButton;
		/// <summary>
		/// Indexed by the SYMBOL_ constants; InitializeAssets gives it six entries to match
		/// SYMBOL_COUNT.
		/// </summary>
		public AnimatingTileMap[] pAnims_Symbols;
		/// <summary>
		/// The payline renderer uses this for ordinary wins and pAnim_HighpayPaybox for wins of
		/// type SPECIFIC_SYMBOLS.
		/// </summary>
		public AnimatingTileMap pAnim_Paybox;
		public AnimatingTileMap pAnim_HighpayPaybox;
		public PhantomTexture pTexture_FiveOfAKind;
		public AnimatingTileMap pAnim_BigWin;
		public PhantomTexture pTexture_BonusFrame;
		public PhantomTexture pTexture_BonusPickFrames;
		public PhantomTexture pTexture_BonusPickTitle;
		public PhantomTexture[] pTextures_BonusSelectButton;
		public AnimatingTileMap pAnim_BonusIntroExplosion;
		public NewPhantomParticleSystem pParticle_Nebstar;
		public NewPhantomParticleSystem pParticle_CoinSpray;
		public PhantomFont pFont_BigWin;
		public PhantomFont pFont_Tally;
		public MathLoader ml_Math;
		public CoordLoader cl_Coords;
		public SampleLoader sl_Samples;

		/// <summary>
		/// Returns null until a map has been constructed; the payline renderer and the celebrations
		/// read their shared assets through it.
		/// </summary>
		public static HydraStarTrekAssetMap Instance
		{
			get
			{
				return _sInstance;
			}
		}

		public HydraStarTrekAssetMap(Atlas atlas) : base(atlas)
		{
			// init resources
			pTextures_PreviousButton = new PhantomTexture[4];
			pTextures_ReturnButton = new PhantomTexture[4];
			pTextures_NextButton = new PhantomTexture[4];

			// Sound
			Dictionary<int, string> Samples = new Dictionary<int, string>();
			// Keys are SAMPLE_ ids and values are audio asset names. Ids left out here, such as
			// SAMPLE_CASHREGISTER, are neither loaded nor resolved later, and Dictionary.Add
			// throws if a key is added twice.
			Samples.Add(HydraStarTrekSlotEnums.SAMPLE_ANTICIPATION, 				"AnticipationMIX");
			Samples.Add(HydraStarTrekSlotEnums.SAMPLE_BIGWIN_COMPUTER1,				"BASE_BigWin_C1");
			Samples.Add(HydraStarTrekSlotEnums.SAMPLE_BIGWIN_COMPUTER2,				"BASE_BigWin_C2");
			Samples.Add(HydraStarTrekSlotEnums.SAMPLE_BIGWIN_MIX, 					"BigWinMIX");
			Samples.Add(HydraStarTrekSlotEnums.SAMPLE_BONUS_EXPLOSION, 				"BonusExplosion");
			Samples.Add(HydraStarTrekSlotEnums.SAMPLE_BONUS_MIX, 					"BonusMIX");
			Samples.Add(HydraStarTrekSlotEnums.SAMPLE_BONUSPICK_AMB, 				"bonuspickingamb");
			Samples.Add(HydraStarTrekSlotEnums.SAMPLE_BONUSPICK_LOOP, 				"BonusPickngLoopMIX");
			Samples.Add(HydraStarTrekSlotEnums.SAMPLE_BIGWIN_SCOTT1,				"en_US_BASE_BigWin_SC1");
			Samples.Add(HydraStarTrekSlotEnums.SAMPLE_BIGWIN_SCOTT2,				"en_US_BASE_BigWin_SC2");
			Samples.Add(HydraStarTrekSlotEnums.SAMPLE_BIGWIN_KIRK1, 				"en_US_BASE_BigWinKirk1");
			Samples.Add(HydraStarTrekSlotEnums.SAMPLE_BIGWIN_KIRK2, 				"en_US_BASE_BigWinKirk2");
			Samples.Add(HydraStarTrekSlotEnums.SAMPLE_BIGWIN_SPOCK1,				"en_US_BASE_BigWinSpock2");
			Samples.Add(HydraStarTrekSlotEnums.SAMPLE_BIGWIN_SPOCK2,				"en_US_BASE_BigWinSpock3");
			Samples.Add(HydraStarTrekSlotEnums.SAMPLE_WINWARP_ENGAGE,				"en_US_WinWarp2");
			Samples.Add(HydraStarTrekSlotEnums.SAMPLE_JACKPOT_LARGE,				"JackpotLargeMIX");
			Samples.Add(HydraStarTrekSlotEnums.SAMPLE_JACKPOT_SMALL,				"JackpotSmallMIX");
			Samples.Add(HydraStarTrekSlotEnums.SAMPLE_JTRIGGER1,					"JTrigger1MIX");
			Samples.Add(HydraStarTrekSlotEnums.SAMPLE_JTRIGGER2,					"JTrigger2MIX");
			Samples.Add(HydraStarTrekSlotEnums.SAMPLE_JTRIGGER3,					"JTrigger3MIX");
			Samples.Add(HydraStarTrekSlotEnums.SAMPLE_JTRIGGER4,					"JTrigger4MIX");
			Samples.Add(HydraStarTrekSlotEnums.SAMPLE_JTRIGGER5,					"JTrigger5MIX");
			Samples.Add(HydraStarTrekSlotEnums.SAMPLE_MEDAL_MIX, 					"MedalMIX");
			Samples.Add(HydraStarTrekSlotEnums.SAMPLE_MEDAL_SHORT,					"MedalShortTallyMIX");
			Samples.Add(HydraStarTrekSlotEnums.SAMPLE_BUTTON_CLICK,					"S_ButtonClickBeep");
			Samples.Add(HydraStarTrekSlotEnums.SAMPLE_REELSTOP,						"S_ReelStop");
			Samples.Add(HydraStarTrekSlotEnums.SAMPLE_BONUS_LAND,					"S_TriggerPhoton");
			Samples.Add(HydraStarTrekSlotEnums.SAMPLE_BANGUP_LOOP,					"ST_BangupLoop");
			Samples.Add(HydraStarTrekSlotEnums.SAMPLE_BANGUP_STINGER,				"ST_BangupStinger");
			Samples.Add(HydraStarTrekSlotEnums.SAMPLE_BANGUP_BONUSLOOP,				"ST_BonusBangupLoop");
			Samples.Add(HydraStarTrekSlotEnums.SAMPLE_BANGUP_BONUSSTINGER,			"ST_BonusBangupStinger");
			Samples.Add(HydraStarTrekSlotEnums.SAMPLE_THEME,						"ThemeSpinALL");
			Samples.Add(HydraStarTrekSlotEnums.SAMPLE_WILD_MIX,						"WildMIX");
			Samples.Add(HydraStarTrekSlotEnums.SAMPLE_WINWARP_MIX,					"WinWarpMIX");
			Samples.Add(HydraStarTrekSlotEnums.SAMPLE_SYMBOLTRANSITION,				"SymbolTransition");

			// Wraps the table so later steps can look up a name by id and store the loaded sample
			// under the same id.
			sl_Samples = new SampleLoader(Samples);

			// Published last, so Instance only becomes non-null once the sample table exists.
			_sInstance = this;
		}

		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs();

			int i;
			// All of the game's own files go into this one bundle config, which is added after the
			// configs from the base class.
			AssetConfig baseConfig = new AssetConfig("HydraStarTrekBase.unity3d");
				// Queues AlphaAssets1 through AlphaAssets7; each of the two loops below runs once,
				// giving Fonts1 and NonAlphaAssets1.
				for(i=1;i<=7;i++)
				{
					baseConfig.AddFileToLoad(new JsonAssetData("AlphaAssets"+i.ToString()));
				}
				for(i=1;i<=1;i++)
				{
					baseConfig.AddFileToLoad(new JsonAssetData("Fonts"+i.ToString()));
				}
				for(i=1;i<=1;i++)
				{
					baseConfig.AddFileToLoad(new JsonAssetData("NonAlphaAssets"+i.ToString()));
				}
				// Loaded as text; InitializeAssets reads it back under the same name through
				// GetCoordLoader.
				baseConfig.AddFileToLoad(new AssetData("StarTrekBaseClass_ScreenCoords", AssetType.Text));

				// These names must match the ones passed to GetNewParticleSystem in
				// InitializeAssets.
				baseConfig.AddFileToLoad(new WrappedAssetData("Nebstar", typeof(NewPhantomParticleSystem)));
				baseConfig.AddFileToLoad(new WrappedAssetData("TrekBigWinCoins", typeof(NewPhantomParticleSystem)));

				// Walks every id below SAMPLE_COUNT but queues only the ids registered in the
				// constructor: 35 of the 48 ids, so 35 audio files.
				for(i = 0; i < HydraStarTrekSlotEnums.SAMPLE_COUNT; i++)
				{
					if(sl_Samples.Map.ContainsKey(i))
					{
						baseConfig.AddFileToLoad(new AssetData(sl_Samples.Name(i), AssetType.Audio));
					}
				}
			// The config only takes effect once it is added to assetConfigs.
			assetConfigs.Add(baseConfig);
		}

		protected override void InitializeAssets()
		{
			base.InitializeAssets();

			int i;
			// Index i=0 gives Previous_01, Return_01 and Next_01, and i=3 gives the _04 names; the
			// literal 0 in the name holds only for frames 1 to 9.
			for(i=0;i<4;i++)
			{
				pTextures_PreviousButton[i] = GetPhantomTextureFromJSON("Previous_0"+(i+1).ToString());
				pTextures_ReturnButton[i] = GetPhantomTextureFromJSON("Return_0"+(i+1).ToString());
				pTextures_NextButton[i] = GetPhantomTextureFromJSON("Next_0"+(i+1).ToString());
			}
			
			// In each pair below, the last frame given to the AnimatingTileMap is one less than
			// the last number passed for its names (Wild passes 1 and 30, then frames 0 to 29), so
			// the two numbers must change together.
			PhantomTileMap pWildMap = GetPhantomTileMap(HydraStarTrekHelper.PopulateStringArray("Wild","_",1,30));
			PhantomTileMap pBonusPassbyMap = GetPhantomTileMap(HydraStarTrekHelper.PopulateStringArray("BonusPassby","_",1,6));
			PhantomTileMap pBonusHitMap = GetPhantomTileMap(HydraStarTrekHelper.PopulateStringArray("BonusHit","_",1,12));
			PhantomTileMap pBonusMap = GetPhantomTileMap(HydraStarTrekHelper.PopulateStringArray("Bonus","_",1,21));
			// The jackpot symbol is built from a single named image.
			PhantomTileMap pJackpotMap = GetPhantomTileMap(new string[]{"EPGEN_JACKPOT"});
			PhantomTileMap pLogoMap = GetPhantomTileMap(HydraStarTrekHelper.PopulateStringArray("Logo","_",1,45));
			// Sized to SYMBOL_COUNT (6); each entry is filled by its SYMBOL_ index.
			pAnims_Symbols = new AnimatingTileMap[6];
			pAnims_Symbols[HydraStarTrekSlotEnums.SYMBOL_WILD] = new AnimatingTileMap(pWildMap, pWildMap, 0, 0, 29, 16, false, 0, 0, 0);
			pAnims_Symbols[HydraStarTrekSlotEnums.SYMBOL_BONUSPASSBY] = new AnimatingTileMap(pBonusPassbyMap, pBonusPassbyMap, 0, 0, 5, 16);
			pAnims_Symbols[HydraStarTrekSlotEnums.SYMBOL_BONUSHIT] = new AnimatingTileMap(pBonusHitMap, pBonusHitMap, 0, 0, 11, 32);
			pAnims_Symbols[HydraStarTrekSlotEnums.SYMBOL_BONUS] = new AnimatingTileMap(pBonusMap, pBonusMap, 0, 0, 20, 16);
			// Jackpot gets no second map, and zeros where the other symbols pass their last frame
			// and 16 or 32.
			pAnims_Symbols[HydraStarTrekSlotEnums.SYMBOL_JACKPOT] = new AnimatingTileMap(pJackpotMap, null, 0, 0, 0, 0);
			pAnims_Symbols[HydraStarTrekSlotEnums.SYMBOL_LOGO] = new AnimatingTileMap(pLogoMap, pLogoMap, 0, 0, 44, 16);

			PhantomTileMap pPayboxMap = GetPhantomTileMap(HydraStarTrekHelper.PopulateStringArray("PayboxAnim","_",1,6));
			PhantomTileMap pPayboxHighMap = GetPhantomTileMap(HydraStarTrekHelper.PopulateStringArray("PayboxHighpayAnim","_",1,10));
			// These use the single-map constructor; the last frames 5 and 9 are one below the 6
			// and 10 passed for the names.
			pAnim_Paybox = new AnimatingTileMap(pPayboxMap, 0, 5, 16.0f);
			pAnim_HighpayPaybox = new AnimatingTileMap(pPayboxHighMap, 0, 9, 16.0f);

			pTexture_FiveOfAKind = GetPhantomTextureFromJSON("FiveOfAKind");
			PhantomTileMap pFiveOfAKindMap = GetPhantomTileMap(HydraStarTrekHelper.PopulateStringArray("BigWin","_",0,12));
			pAnim_BigWin = new AnimatingTileMap(pFiveOfAKindMap, 0, 11, 16.0f);

			PhantomTileMap pBonusIntroExplosionMap = GetPhantomTileMap(HydraStarTrekHelper.PopulateStringArray("BonusPickTransition","_",1,25));
			pAnim_BonusIntroExplosion = new AnimatingTileMap(pBonusIntroExplosionMap, 0, 24, 16.0f);

			pTexture_BonusPickTitle = GetPhantomTextureFromJSON("PickABonus_01");
			pTexture_BonusFrame = GetPhantomTextureFromJSON("BlueFrame");
			pTexture_BonusPickFrames = GetPhantomTextureFromJSON("BonusPickFrames");
			// Four button states indexed 0 to 3; entries 1 and 2 both load SelectButtonHighlight.
			pTextures_BonusSelectButton = new PhantomTexture[4];
			pTextures_BonusSelectButton[0] = GetPhantomTextureFromJSON("SelectButton_01");
			pTextures_BonusSelectButton[1] = GetPhantomTextureFromJSON("SelectButtonHighlight");
			pTextures_BonusSelectButton[2] = GetPhantomTextureFromJSON("SelectButtonHighlight");
			pTextures_BonusSelectButton[3] = GetPhantomTextureFromJSON("SelectButton_03");

			pParticle_Nebstar = GetNewParticleSystem("Nebstar");
			pParticle_CoinSpray = GetNewParticleSystem("TrekBigWinCoins");

			// Both fonts come from the Fonts1 file queued in InitAssetConfigs.
			pFont_BigWin = GetPhantomFont("Fonts1", "EP01_BOT_FONT_BIGWIN_");
			pFont_Tally = GetPhantomFont("Fonts1", "TallyScreen_Font_");

			// Mirrors the loading loop, so each queued sample is fetched by name and stored under
			// its id.
			for(i = 0; i < HydraStarTrekSlotEnums.SAMPLE_COUNT; i++)
			{
				if(sl_Samples.Map.ContainsKey(i))
				{
					sl_Samples.SetSample(i, GetPhantomSample(sl_Samples.Name(i), true));
				}
			}

			// The celebrations read the COORDS_BigWin point from this loader.
			cl_Coords = GetCoordLoader("StarTrekBaseClass_ScreenCoords");
		}
	}
}
