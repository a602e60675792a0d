/*
 * Registers the HD bundle's assets, then binds them to the fields this map inherits.
 * InitAssetConfigs builds one config that names a font, the button, machine and celebration sound
 * clips, 28 celebration voice clips and four wrapped particle systems, and adds it to
 * assetConfigs. InitializeAssets then looks up each of those names with GetPhantomFont,
 * GetPhantomSample or GetNewParticleSystem. It stores the results in inherited fields and arrays,
 * which the celebration media controllers read when their effects and samples are set up.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015; //add this so OriginalIP2015AssetMap is located as its also overridden!
namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD
{
	public class OriginalIP2015AssetMapHD : RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015.OriginalIP2015AssetMap//need sample settings for 2015
	{
		/// <summary>
		/// Passes the atlas straight to the base map; all loading setup happens in the two
		/// overrides below.
		/// </summary>
		public OriginalIP2015AssetMapHD(Atlas atlas) : base(atlas) {}
		protected override void InitAssetConfigs()
		{
			// Everything this map uses sits in one bundle config, and each name added here is the
			// key that InitializeAssets later looks up, so the two lists must stay in step when an
			// asset is added or renamed.
			AssetConfig pAssetConfig_OriginalIPBase = new AssetConfig("OriginalIPBaseHD.unity3d");
			pAssetConfig_OriginalIPBase.AddFileToLoad(new JsonAssetData("InfoMeterFont"));
			
			// Audio entries pass the same string as both the asset name and the file name.
			pAssetConfig_OriginalIPBase.AddFileToLoad(new AssetData("ButtonPress", "ButtonPress", AssetType.Audio));
			pAssetConfig_OriginalIPBase.AddFileToLoad(new AssetData("ButtonRelease", "ButtonRelease", AssetType.Audio));
			pAssetConfig_OriginalIPBase.AddFileToLoad(new AssetData("MouseOver", "MouseOver", AssetType.Audio));
			pAssetConfig_OriginalIPBase.AddFileToLoad(new AssetData("StartButton", "StartButton", AssetType.Audio));
			pAssetConfig_OriginalIPBase.AddFileToLoad(new AssetData("ReelStop", "ReelStop", AssetType.Audio));
			pAssetConfig_OriginalIPBase.AddFileToLoad(new AssetData("LeverPull", "LeverPull", AssetType.Audio));
			pAssetConfig_OriginalIPBase.AddFileToLoad(new AssetData("InsertBill", "InsertBill", AssetType.Audio));
			pAssetConfig_OriginalIPBase.AddFileToLoad(new AssetData("CreditCounter", "CreditCounter", AssetType.Audio));
			
			pAssetConfig_OriginalIPBase.AddFileToLoad(new AssetData("CelebrationFireworks", "CelebrationFireworks", AssetType.Audio));
			pAssetConfig_OriginalIPBase.AddFileToLoad(new AssetData("CelebrationConfettiSmall", "CelebrationConfettiSmall", AssetType.Audio));
			pAssetConfig_OriginalIPBase.AddFileToLoad(new AssetData("CelebrationConfettiMed", "CelebrationConfettiMed", AssetType.Audio));
			pAssetConfig_OriginalIPBase.AddFileToLoad(new AssetData("CelebrationConfettiLarge", "CelebrationConfettiLarge", AssetType.Audio));
			pAssetConfig_OriginalIPBase.AddFileToLoad(new AssetData("CelebrationCoins", "CelebrationCoins", AssetType.Audio));
			pAssetConfig_OriginalIPBase.AddFileToLoad(new AssetData("CelebrationBoom", "CelebrationBoom", AssetType.Audio));
			pAssetConfig_OriginalIPBase.AddFileToLoad(new AssetData("AchievementPopUp", "AchievementPopUp", AssetType.Audio));
			
			//celebration wins
			pAssetConfig_OriginalIPBase.AddFileToLoad(new AssetData("Win1", "Win1", AssetType.Audio));
			pAssetConfig_OriginalIPBase.AddFileToLoad(new AssetData("Win2", "Win2", AssetType.Audio));
			pAssetConfig_OriginalIPBase.AddFileToLoad(new AssetData("Win3", "Win3", AssetType.Audio));
			pAssetConfig_OriginalIPBase.AddFileToLoad(new AssetData("Win4", "Win4", AssetType.Audio));
			//celebration vo not known so just do it
			for(int i = 0; i < 7; i++)
			{
				for(int j = 0;j < 4; j++)
				{
					// This registers 7 by 4 = 28 voice clips named by the inherited
					// string_VoiceTypeCelebrations table, which must have at least 7 rows of at
					// least 4 names; InitializeAssets walks the same bounds.
					pAssetConfig_OriginalIPBase.AddFileToLoad(new AssetData(string_VoiceTypeCelebrations[i][j], string_VoiceTypeCelebrations[i][j], AssetType.Audio));
				}
			}
			
			// Each wrapped particle system is keyed by its first string, which InitializeAssets
			// looks up, and the second string is the file; the Level6 to Level9 suffixes match the
			// array slots these systems are stored in.
			pAssetConfig_OriginalIPBase.AddFileToLoad(new WrappedAssetData("CelebrationLevel3_Level6", "Celebration1", typeof(NewPhantomParticleSystem)));
			pAssetConfig_OriginalIPBase.AddFileToLoad(new WrappedAssetData("CelebrationLevel4_Level7", "Celebration2", typeof(NewPhantomParticleSystem)));
			pAssetConfig_OriginalIPBase.AddFileToLoad(new WrappedAssetData("CelebrationLevel5_Level8", "Celebration3", typeof(NewPhantomParticleSystem)));
			pAssetConfig_OriginalIPBase.AddFileToLoad(new WrappedAssetData("CelebrationLevel6_Level9", "Celebration4", typeof(NewPhantomParticleSystem)));
			
			
			
			// The config only takes effect once it is added to the inherited assetConfigs list.
			assetConfigs.Add(pAssetConfig_OriginalIPBase);
			
			
		}
		protected override void InitializeAssets()
		{
			
			//HD graphics only
			pFont_DashInfo = GetPhantomFont("InfoMeterFont", "InfoMeterFont_");
			
			//if 2015 controller we need to offset main area
			pParticle_MainAreaCelebrations = new NewPhantomParticleSystem[10];
			// Only slots 6 to 9 of the 10-slot array are filled, and 0 to 5 stay null; the media
			// controllers' AddEffects read exactly these four slots.
			pParticle_MainAreaCelebrations[6] = GetNewParticleSystem("CelebrationLevel3_Level6");
			pParticle_MainAreaCelebrations[7] = GetNewParticleSystem("CelebrationLevel4_Level7");
			pParticle_MainAreaCelebrations[8] = GetNewParticleSystem("CelebrationLevel5_Level8");
			pParticle_MainAreaCelebrations[9] = GetNewParticleSystem("CelebrationLevel6_Level9");
			
			pSample_ButtonPressed = GetPhantomSample("ButtonPress", true);
			pSample_ButtonReleased = GetPhantomSample("ButtonRelease", true);
			pSample_ButtonMouseOver = GetPhantomSample("MouseOver", true);
			// pSample_ButtonSounds is not allocated here, so the inherited array must already have
			// at least three slots: 0 press, 1 release, 2 mouse over.
			pSample_ButtonSounds[2] = pSample_ButtonMouseOver;
			pSample_ButtonSounds[0] = pSample_ButtonPressed;
			pSample_ButtonSounds[1] = pSample_ButtonReleased;
			pSample_ClickToStart = GetPhantomSample("StartButton", true);
			
			pSample_ReelStop = GetPhantomSample("ReelStop", true);
			
			pSample_LeverPull = GetPhantomSample("LeverPull", true);
			pSample_InsertBill = GetPhantomSample("InsertBill", true);
			pSample_CreditCounter = GetPhantomSample("CreditCounter", true);
			
			pSample_CelebrationFireworks = GetPhantomSample("CelebrationFireworks", true);
			pSample_CelebrationConfettiSmall = GetPhantomSample("CelebrationConfettiSmall", true);
			pSample_CelebrationConfettiMed = GetPhantomSample("CelebrationConfettiMed", true);
			pSample_CelebrationConfettiLarge = GetPhantomSample("CelebrationConfettiLarge", true);
			pSample_CelebrationCoins = GetPhantomSample("CelebrationCoins", true);
			pSample_CelebrationBoom = GetPhantomSample("CelebrationBoom", true);
			pSample_AchievementPopUp = GetPhantomSample("AchievementPopUp", true);
			
			
			
			for(int i = 0; i < 7; i++)
			{
				// Each voice row is replaced by a fresh 4-slot array, but the outer
				// pSample_CelebrationVoice array must already hold at least 7 rows.
				pSample_CelebrationVoice[i] = new PhantomSample[4];
				for(int j = 0;j < 4; j++)
				{
					pSample_CelebrationVoice[i][j] = GetPhantomSample(string_VoiceTypeCelebrations[i][j], true);
					
					// The i == 0 guard loads the win clips only once, so j from 0 to 3 fills
					// pSample_CelebrationWins[0] to [3] with Win1 to Win4.
					if(i == 0)
					{
						pSample_CelebrationWins[j] = GetPhantomSample("Win" + (j+1), true);
					}
				}
				
				
				
			}
			
			
		}
	}
}
