/*
 * Declares the asset fields for a five-column respin feature and fills them from one asset bundle
 * in two steps. InitAssetConfigs registers each file under a string key in a single AssetConfig
 * and adds it to the inherited assetConfigs list. InitializeAssets then looks each asset up by the
 * same key and stores it in a field, calling ActivateNewStyleClipping on every particle system.
 * Keys built in loops, such as "3x21Tall" for column 3, row 2, must be spelled identically in both
 * methods. A key registered but never fetched, or fetched but never registered, leaves the two
 * halves out of step.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.HotHotSuperRespin
{
	public class HydraHotHotSuperRespinAssetMapHD : AssetMap
	{
		//FRAMES
		public PhantomTexture pTexture_ReelFrame;
		public PhantomTexture pTexture_OrangeFrame1Tall;
		public PhantomTexture pTexture_OrangeFrame2Tall;
		public PhantomTexture pTexture_OrangeFrame3Tall;
		public PhantomTexture pTexture_OrangeFrame4Tall;
		public PhantomTexture pTexture_Retrigger;

		//ANIMATIONS
		public NewPhantomParticleSystem[][] pParticleSystem_FireReels1Tall;
		/// <summary>
		/// Each of these three arrays holds one effect per column, indexed 0 to 4, unlike the
		/// jagged 1Tall array above, which is indexed by column and then by row 0 to 3.
		/// </summary>
		public NewPhantomParticleSystem[] pParticleSystem_FireReels2Tall;
		public NewPhantomParticleSystem[] pParticleSystem_FireReels3Tall;
		public NewPhantomParticleSystem[] pParticleSystem_FireReels4Tall;
		public NewPhantomParticleSystem pParticleSystem_FlameyAppearsAndLoops;
		public NewPhantomParticleSystem pParticleSystem_FlameyExits;
		public NewPhantomParticleSystem pParticleSystem_HHSR_Transition;
		public NewPhantomParticleSystem pParticleSystem_ReelBoxSparkle;
		public NewPhantomParticleSystem pParticleSystem_ZeusAnticipationFrame;
		public NewPhantomParticleSystem pParticleSystem_TouchToStart;
		public NewPhantomParticleSystem pParticleSystem_TouchToStartExits;
		public NewPhantomParticleSystem pParticleSystem_BigWinAwarded;
		/// <summary>
		/// Only three entries exist, for columns 0, 1 and 2, so indexing it with column 3 or 4 goes
		/// out of range.
		/// </summary>
		public NewPhantomParticleSystem[] pParticleSystem_BonusLanding;


		//FONTS
		public PhantomFont pFont_TallyFont;

		//AUDIO
		public PhantomSample pSample_Anticipation_Enhanced;
		public PhantomSample pSample_Anticipation_Enhanced_End;
		public PhantomSample pSample_BonusTrigger1v2;
		public PhantomSample pSample_BonusTrigger2v2;
		public PhantomSample pSample_BonusTrigger3v2;
		public PhantomSample pSample_CharacterFlame;
		public PhantomSample pSample_CharacterSpinv5;
		public PhantomSample pSample_FlameForReel25;
		public PhantomSample pSample_FreespinReelStop;
		public PhantomSample pSample_hhp_douse1;
		public PhantomSample pSample_hhp_poof;
		public PhantomSample pSample_hhp_respin;
		public PhantomSample pSample_HHSR_KING_CLUMP_HIT_1;
		public PhantomSample pSample_HHSR_KING_CLUMP_HIT_2;
		public PhantomSample pSample_HHSR_KING_CLUMP_HIT_3;
		public PhantomSample pSample_HHSR_KING_CLUMP_HIT_4;
		public PhantomSample pSample_HHSR_RESPIN_05_sec;
		public PhantomSample pSample_HHSR_RESPIN_11_sec;
		public PhantomSample pSample_HHSR_RESPIN_16_sec;
		public PhantomSample pSample_HHSR_RESPIN_END;
		public PhantomSample pSample_WILD_ANIMATIONv2;
		/// <summary>
		/// Index 0 holds CLUMP_HIT_1 through index 3 holding CLUMP_HIT_4, filled at the end of
		/// InitializeAssets from the single-sample fields.
		/// </summary>
		public PhantomSample[] pSamples_LockableLandingSound;
		/// <summary>
		/// Index 0 holds BonusTrigger1v2 through index 2 holding BonusTrigger3v2.
		/// </summary>
		public PhantomSample[] pSamples_BonusTriggers;


		//COORD LOADERS
		public CoordLoader pCoordLoader_HydraHotHotSuperRespinHD;

		/**
		 * Constructor
		 */
		public HydraHotHotSuperRespinAssetMapHD(Atlas atlas) : base(atlas) {}

		/**
		 * Setup asset configs
		 */
		protected override void InitAssetConfigs()
		{
			// Every file below is added to this one config, and none of them takes effect until it
			// is added to assetConfigs at the end.
			AssetConfig assetConfig_HydraHotHotSuperRespinHD = new AssetConfig("HydraHotHotSuperRespinHD.unity3d");
			// No texture entries are registered individually, so the frame textures fetched by
			// name in InitializeAssets come through this JSON registration.
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig_HydraHotHotSuperRespinHD, "AlphaAssets", 1);

			// Per column this registers four one-tall effects plus one each of the two-, three-
			// and four-tall effects, and a landing effect for the first three columns only. That
			// gives 5×4 + 5×3 + 3 = 38 particle entries in total.
			for (int i = 0; i < 5; ++i)
			{
				string columnString = i.ToString();

				if (i < 3)
				{
					string symbolString = i.ToString();
					// The key varies by column ("0LandingAnim", "1LandingAnim", "2LandingAnim"),
					// but all three share the same second argument, "SYM_LandingAnim".
					// symbolString has the same value as columnString.
					assetConfig_HydraHotHotSuperRespinHD.AddFileToLoad(new WrappedAssetData(symbolString + "LandingAnim", "SYM_LandingAnim", typeof(NewPhantomParticleSystem)));
				}

				for (int j = 0; j < 4; ++j)
				{
					// For example, i = 3 and j = 2 give "3x2", and the registered key becomes
					// "3x21Tall", the same string InitializeAssets builds when filling [3][2].
					string fireReelKeyString = columnString + "x" + j.ToString();
					assetConfig_HydraHotHotSuperRespinHD.AddFileToLoad(new WrappedAssetData(fireReelKeyString + "1Tall", "FireReels1Tall", typeof(NewPhantomParticleSystem)));
				}
				// These keys carry no "x", for example "02Tall" for column 0. This keeps them
				// distinct from the one-tall keys such as "0x01Tall".
				assetConfig_HydraHotHotSuperRespinHD.AddFileToLoad(new WrappedAssetData(columnString + "2Tall", "FireReels2Tall", typeof(NewPhantomParticleSystem)));
				assetConfig_HydraHotHotSuperRespinHD.AddFileToLoad(new WrappedAssetData(columnString + "3Tall", "FireReels3Tall", typeof(NewPhantomParticleSystem)));
				assetConfig_HydraHotHotSuperRespinHD.AddFileToLoad(new WrappedAssetData(columnString + "4Tall", "FireReels4Tall", typeof(NewPhantomParticleSystem)));
			}

			// This registration must stay in place because GetPhantomFont in InitializeAssets
			// reads "Fonts1".
			assetConfig_HydraHotHotSuperRespinHD.AddFileToLoad(new JsonAssetData("Fonts1"));

			// These single effects are registered with only a key. InitializeAssets fetches each
			// one by exactly this string.
			assetConfig_HydraHotHotSuperRespinHD.AddFileToLoad(new WrappedAssetData("BigWinAwarded", typeof(NewPhantomParticleSystem)));
			assetConfig_HydraHotHotSuperRespinHD.AddFileToLoad(new WrappedAssetData("FlameyAppearsAndLoops", typeof(NewPhantomParticleSystem)));
			assetConfig_HydraHotHotSuperRespinHD.AddFileToLoad(new WrappedAssetData("FlameyExits", typeof(NewPhantomParticleSystem)));
			assetConfig_HydraHotHotSuperRespinHD.AddFileToLoad(new WrappedAssetData("HHSR_Transition", typeof(NewPhantomParticleSystem)));
			assetConfig_HydraHotHotSuperRespinHD.AddFileToLoad(new WrappedAssetData("ReelBoxSparkle", typeof(NewPhantomParticleSystem)));
			assetConfig_HydraHotHotSuperRespinHD.AddFileToLoad(new WrappedAssetData("ZeusAnticipationFrame", typeof(NewPhantomParticleSystem)));
			assetConfig_HydraHotHotSuperRespinHD.AddFileToLoad(new WrappedAssetData("TouchToStart", typeof(NewPhantomParticleSystem)));
			assetConfig_HydraHotHotSuperRespinHD.AddFileToLoad(new WrappedAssetData("TouchToStartExits", typeof(NewPhantomParticleSystem)));

			// Each sound is registered under an "SND_" key with the unprefixed name as second
			// argument. GetPhantomSample later looks it up by the prefixed key, so both spellings
			// must stay paired.
			assetConfig_HydraHotHotSuperRespinHD.AddFileToLoad(new AssetData("SND_Anticipation_Enhanced", "Anticipation_Enhanced", AssetType.Audio));
			assetConfig_HydraHotHotSuperRespinHD.AddFileToLoad(new AssetData("SND_Anticipation_Enhanced_End", "Anticipation_Enhanced_End", AssetType.Audio));
			assetConfig_HydraHotHotSuperRespinHD.AddFileToLoad(new AssetData("SND_BonusTrigger1v2", "BonusTrigger1v2", AssetType.Audio));
			assetConfig_HydraHotHotSuperRespinHD.AddFileToLoad(new AssetData("SND_BonusTrigger2v2", "BonusTrigger2v2", AssetType.Audio));
			assetConfig_HydraHotHotSuperRespinHD.AddFileToLoad(new AssetData("SND_BonusTrigger3v2", "BonusTrigger3v2", AssetType.Audio));
			assetConfig_HydraHotHotSuperRespinHD.AddFileToLoad(new AssetData("SND_CharacterFlame", "CharacterFlame", AssetType.Audio));
			assetConfig_HydraHotHotSuperRespinHD.AddFileToLoad(new AssetData("SND_CharacterSpinv5", "CharacterSpinv5", AssetType.Audio));
			// The key contains a hyphen, which a field name cannot, so the matching field is
			// spelled pSample_FlameForReel25.
			assetConfig_HydraHotHotSuperRespinHD.AddFileToLoad(new AssetData("SND_FlameForReel2-5", "FlameForReel2-5", AssetType.Audio));
			assetConfig_HydraHotHotSuperRespinHD.AddFileToLoad(new AssetData("SND_FreespinReelStop", "FreespinReelStop", AssetType.Audio));
			assetConfig_HydraHotHotSuperRespinHD.AddFileToLoad(new AssetData("SND_hhp_douse1", "hhp_douse1", AssetType.Audio));
			assetConfig_HydraHotHotSuperRespinHD.AddFileToLoad(new AssetData("SND_hhp_poof", "hhp_poof", AssetType.Audio));
			assetConfig_HydraHotHotSuperRespinHD.AddFileToLoad(new AssetData("SND_hhp_respin", "hhp_respin", AssetType.Audio));
			assetConfig_HydraHotHotSuperRespinHD.AddFileToLoad(new AssetData("SND_HHSR_KING_CLUMP_HIT_1", "HHSR_KING_CLUMP_HIT_1", AssetType.Audio));
			assetConfig_HydraHotHotSuperRespinHD.AddFileToLoad(new AssetData("SND_HHSR_KING_CLUMP_HIT_2", "HHSR_KING_CLUMP_HIT_2", AssetType.Audio));
			assetConfig_HydraHotHotSuperRespinHD.AddFileToLoad(new AssetData("SND_HHSR_KING_CLUMP_HIT_3", "HHSR_KING_CLUMP_HIT_3", AssetType.Audio));
			assetConfig_HydraHotHotSuperRespinHD.AddFileToLoad(new AssetData("SND_HHSR_KING_CLUMP_HIT_4", "HHSR_KING_CLUMP_HIT_4", AssetType.Audio));
			assetConfig_HydraHotHotSuperRespinHD.AddFileToLoad(new AssetData("SND_HHSR_RESPIN_05_sec", "HHSR_RESPIN_05_sec", AssetType.Audio));
			assetConfig_HydraHotHotSuperRespinHD.AddFileToLoad(new AssetData("SND_HHSR_RESPIN_11_sec", "HHSR_RESPIN_11_sec", AssetType.Audio));
			assetConfig_HydraHotHotSuperRespinHD.AddFileToLoad(new AssetData("SND_HHSR_RESPIN_16_sec", "HHSR_RESPIN_16_sec", AssetType.Audio));
			assetConfig_HydraHotHotSuperRespinHD.AddFileToLoad(new AssetData("SND_HHSR_RESPIN_END", "HHSR_RESPIN_END", AssetType.Audio));
			assetConfig_HydraHotHotSuperRespinHD.AddFileToLoad(new AssetData("SND_WILD_ANIMATIONv2", "WILD_ANIMATIONv2", AssetType.Audio));

			// This text asset is what GetCoordLoader reads at the end of InitializeAssets.
			assetConfig_HydraHotHotSuperRespinHD.AddFileToLoad(new AssetData("HHSRCoords", AssetType.Text));

			// Without this add, nothing registered above would be part of the inherited list of
			// configs.
			assetConfigs.Add(assetConfig_HydraHotHotSuperRespinHD);
		}

		/**
		 * Initialize assets
		 */
		protected override void InitializeAssets()
		{
			// The base initialisation runs before any lookup below.
			base.InitializeAssets();

			// Textures come by name from the JSON data rather than from their own registered
			// entries.
			pTexture_ReelFrame = GetPhantomTextureFromJSON("ReelFrame");
			pTexture_OrangeFrame1Tall = GetPhantomTextureFromJSON("OrangeFrame1Tall");
			pTexture_OrangeFrame2Tall = GetPhantomTextureFromJSON("OrangeFrame2Tall");
			pTexture_OrangeFrame3Tall = GetPhantomTextureFromJSON("OrangeFrame3Tall");
			pTexture_OrangeFrame4Tall = GetPhantomTextureFromJSON("OrangeFrame4Tall");
			pTexture_Retrigger = GetPhantomTextureFromJSON("Retrigger");

			// The arrays are allocated before the loop so that it can assign into them by column
			// index.
			pParticleSystem_BonusLanding = new NewPhantomParticleSystem[3];

			// Only the outer dimension of five columns is created here. Each column's inner array
			// of four rows is created inside the loop before it is filled.
			pParticleSystem_FireReels1Tall = new NewPhantomParticleSystem[5][]; //reel and reel position
			pParticleSystem_FireReels2Tall = new NewPhantomParticleSystem[5]; //reel 
			pParticleSystem_FireReels3Tall = new NewPhantomParticleSystem[5]; //reel 
			pParticleSystem_FireReels4Tall = new NewPhantomParticleSystem[5]; //reel 

			for (int i = 0; i < 5; ++i)
			{
				string columnString = i.ToString();
				pParticleSystem_FireReels1Tall[i] = new NewPhantomParticleSystem[4]; //reel position

				for (int j = 0; j < 4; ++j)
				{
					// This builds the same "column x row" key as registration, for example "4x3"
					// and then "4x31Tall" for the last cell.
					string fireRowString = columnString + "x" + j.ToString();
					pParticleSystem_FireReels1Tall[i][j] = GetNewParticleSystem(fireRowString + "1Tall");
					pParticleSystem_FireReels1Tall[i][j].ActivateNewStyleClipping();
				}

				// The key is built as column digit plus height, for example "22Tall" for column 2,
				// matching the registration loop.
				pParticleSystem_FireReels2Tall[i] = GetNewParticleSystem(columnString + "2Tall");
				pParticleSystem_FireReels2Tall[i].ActivateNewStyleClipping();

				pParticleSystem_FireReels3Tall[i] = GetNewParticleSystem(columnString + "3Tall");
				pParticleSystem_FireReels3Tall[i].ActivateNewStyleClipping();

				pParticleSystem_FireReels4Tall[i] = GetNewParticleSystem(columnString + "4Tall");
				pParticleSystem_FireReels4Tall[i].ActivateNewStyleClipping();

				// Landing effects exist only for columns 0 to 2, the same limit used when they
				// were registered.
				if (i < 3) //if reel 0, 1, or 2
				{
					pParticleSystem_BonusLanding[i] = GetNewParticleSystem(i.ToString() + "LandingAnim");
					pParticleSystem_BonusLanding[i].ActivateNewStyleClipping();
				}
			}
			// This reads the font from the "Fonts1" JSON registered earlier, using the prefix
			// "TallyFont_".
			pFont_TallyFont = GetPhantomFont("Fonts1", "TallyFont_");

			// Each standalone effect follows the same pattern: fetch by its registered key, then
			// turn on new-style clipping, just like the per-column reel effects.
			pParticleSystem_BigWinAwarded = GetNewParticleSystem("BigWinAwarded");
			pParticleSystem_BigWinAwarded.ActivateNewStyleClipping();

			pParticleSystem_FlameyAppearsAndLoops = GetNewParticleSystem("FlameyAppearsAndLoops");
			pParticleSystem_FlameyAppearsAndLoops.ActivateNewStyleClipping();

			pParticleSystem_FlameyExits = GetNewParticleSystem("FlameyExits");
			pParticleSystem_FlameyExits.ActivateNewStyleClipping();

			pParticleSystem_HHSR_Transition = GetNewParticleSystem("HHSR_Transition");
			pParticleSystem_HHSR_Transition.ActivateNewStyleClipping();

			pParticleSystem_ReelBoxSparkle = GetNewParticleSystem("ReelBoxSparkle");
			pParticleSystem_ReelBoxSparkle.ActivateNewStyleClipping();

			pParticleSystem_ZeusAnticipationFrame = GetNewParticleSystem("ZeusAnticipationFrame");
			pParticleSystem_ZeusAnticipationFrame.ActivateNewStyleClipping();

			pParticleSystem_TouchToStart = GetNewParticleSystem("TouchToStart");
			pParticleSystem_TouchToStart.ActivateNewStyleClipping();

			pParticleSystem_TouchToStartExits = GetNewParticleSystem("TouchToStartExits");
			pParticleSystem_TouchToStartExits.ActivateNewStyleClipping();

			// Every sample is fetched with the same second argument, true, using the "SND_" key it
			// was registered under.
			pSample_Anticipation_Enhanced = GetPhantomSample("SND_Anticipation_Enhanced", true);
			pSample_Anticipation_Enhanced_End = GetPhantomSample("SND_Anticipation_Enhanced_End", true);
			pSample_BonusTrigger1v2 = GetPhantomSample("SND_BonusTrigger1v2", true);
			pSample_BonusTrigger2v2 = GetPhantomSample("SND_BonusTrigger2v2", true);
			pSample_BonusTrigger3v2 = GetPhantomSample("SND_BonusTrigger3v2", true);
			pSample_CharacterFlame = GetPhantomSample("SND_CharacterFlame", true);
			pSample_CharacterSpinv5 = GetPhantomSample("SND_CharacterSpinv5", true);
			pSample_FlameForReel25 = GetPhantomSample("SND_FlameForReel2-5", true);
			pSample_FreespinReelStop = GetPhantomSample("SND_FreespinReelStop", true);
			pSample_hhp_douse1 = GetPhantomSample("SND_hhp_douse1", true);
			pSample_hhp_poof = GetPhantomSample("SND_hhp_poof", true);
			pSample_hhp_respin = GetPhantomSample("SND_hhp_respin", true);
			pSample_HHSR_KING_CLUMP_HIT_1 = GetPhantomSample("SND_HHSR_KING_CLUMP_HIT_1", true);
			pSample_HHSR_KING_CLUMP_HIT_2 = GetPhantomSample("SND_HHSR_KING_CLUMP_HIT_2", true);
			pSample_HHSR_KING_CLUMP_HIT_3 = GetPhantomSample("SND_HHSR_KING_CLUMP_HIT_3", true);
			pSample_HHSR_KING_CLUMP_HIT_4 = GetPhantomSample("SND_HHSR_KING_CLUMP_HIT_4", true);
			pSample_HHSR_RESPIN_05_sec = GetPhantomSample("SND_HHSR_RESPIN_05_sec", true);
			pSample_HHSR_RESPIN_11_sec = GetPhantomSample("SND_HHSR_RESPIN_11_sec", true);
			pSample_HHSR_RESPIN_16_sec = GetPhantomSample("SND_HHSR_RESPIN_16_sec", true);
			pSample_HHSR_RESPIN_END = GetPhantomSample("SND_HHSR_RESPIN_END", true);
			pSample_WILD_ANIMATIONv2 = GetPhantomSample("SND_WILD_ANIMATIONv2", true);
			// These arrays are filled from the fields assigned just above. If this block ran
			// before those assignments, it would copy the fields' earlier values instead.
			pSamples_LockableLandingSound = new PhantomSample[4];
			pSamples_LockableLandingSound[0] = pSample_HHSR_KING_CLUMP_HIT_1;
			pSamples_LockableLandingSound[1] = pSample_HHSR_KING_CLUMP_HIT_2;
			pSamples_LockableLandingSound[2] = pSample_HHSR_KING_CLUMP_HIT_3;
			pSamples_LockableLandingSound[3] = pSample_HHSR_KING_CLUMP_HIT_4;
			// The trigger array follows the numbered order of the samples: index 0 → 1v2, 1 → 2v2,
			// 2 → 3v2.
			pSamples_BonusTriggers = new PhantomSample[3];
			pSamples_BonusTriggers[0] = pSample_BonusTrigger1v2;
			pSamples_BonusTriggers[1] = pSample_BonusTrigger2v2;
			pSamples_BonusTriggers[2] = pSample_BonusTrigger3v2;

			// This coordinate loader depends on the "HHSRCoords" text entry added last in
			// InitAssetConfigs.
			pCoordLoader_HydraHotHotSuperRespinHD = GetCoordLoader("HHSRCoords");
		}
	}
}
