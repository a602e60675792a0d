/*
 * Builds and holds the assets of the Blade slot. InitAssetConfigs registers every file to load
 * from the single HydraBlade.unity3d bundle config by name. InitializeAssets reads the same names
 * back into the public fields, so the two name lists have to stay in step. CreateBladeCelebrations
 * then wires those fields into a celebrations object. In its dashboard branch it reads layout
 * rects that exist only after InitCoords has filled pList_HydraBladeCoords.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Blade
{
	public class HydraBladeAssetMap : AssetMap
	{
		// Samples
		public PhantomSample[] pSamples_BladeBangUps = new PhantomSample[21]; // 21 samples
		public PhantomSample[] pSamples_BladeStingers = new PhantomSample[21]; // 21 samples
		public PhantomSample[] pSamples_BladeBonusTrigs = new PhantomSample[6];
		public PhantomArrayList<PhantomSample> pSamples_BladeNorvatix;
		public PhantomSample pSample_ReelStop;
		/// <summary>
		/// These six instances are replaced when InitializeAssets assigns the loaded samples to the
		/// same fields.
		/// </summary>
		public PhantomSample pSample_BTriggerNewBB3EQ1 = new PhantomSample();
		public PhantomSample pSample_BTriggerNewBB3EQ2 = new PhantomSample();
		public PhantomSample pSample_BTriggerNewBB3EQ3 = new PhantomSample();
		public PhantomSample pSample_BTriggerNewBB3EQ4 = new PhantomSample();
		public PhantomSample pSample_BTriggerNewBB3EQ5 = new PhantomSample();
		public PhantomSample pSample_BTriggerNewBB3EQ6 = new PhantomSample();
		public PhantomSample pSample_Bells;

		//Fonts, Particles, textures
		public PhantomFont pFont_Meter;
		public PhantomFont pFont_Blue;
		public PhantomFont pFont_BigWinFont;
		public NewPhantomParticleSystem pParticle_CoinSpray;
		public NewPhantomParticleSystem pParticle_Jewels;
		public PhantomTexture pTexture_WinMeterFlash;
		public PhantomTexture pTexture_BigWinMeter;
		public PhantomTexture pTexture_BonusGuarantee;
		public PhantomTexture[] pTexture_LightBeams = new PhantomTexture[4];
		public PhantomTexture[] pTexture_WinMeterGlow = new PhantomTexture[4];

		// Coords
		protected PhantomArrayList<PhantomRect> pList_HydraBladeCoords = new PhantomArrayList<PhantomRect>();

		public HydraBladeAssetMap(Atlas atlas) : base((ILoader)atlas) 
		{
		}

		protected override void InitAssetConfigs()
		{
			AssetConfig cfg_hydraBlade = new AssetConfig("HydraBlade.unity3d");

			cfg_hydraBlade.AddFileToLoad(new JsonAssetData("BladeAssets1"));
			cfg_hydraBlade.AddFileToLoad(new JsonAssetData("BladeAssets2"));
			cfg_hydraBlade.AddFileToLoad(new JsonAssetData("BladeAssets3"));

			cfg_hydraBlade.AddFileToLoad(new WrappedAssetData("BladeCoinspray", typeof(NewPhantomParticleSystem)));
			cfg_hydraBlade.AddFileToLoad(new WrappedAssetData("BladeJewels", typeof(NewPhantomParticleSystem)));

			// Samples
			for(int i = 1; i < 10; i ++)
			{
				// Produces NorvaTix1_Blade2Point0 up to NorvaTix9_Blade2Point0; the loop bounds
				// must match the ones in InitializeAssets.
				string strNorvaTix = "NorvaTix" + i.ToString() + "_Blade2Point0";
				cfg_hydraBlade.AddFileToLoad( new AssetData(strNorvaTix, AssetType.Audio) );
			}
			// The 21 entries fill the 21-slot bang-up and stinger arrays, and InitializeAssets
			// repeats this table. For example, i = 10 gives "BB3Bangup_12X" and then
			// "BB3Bangup_12X_Stinger".
			int[] iMultipliers = new int[]{ 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 12, 15, 20, 30, 40, 50, 75, 100, 150, 200, 300};
			for(int i = 0; i < iMultipliers.Length; i ++)
			{
				string strBangUp = "BB3Bangup_" + iMultipliers[i] + "X";
				cfg_hydraBlade.AddFileToLoad(new AssetData(strBangUp, AssetType.Audio));
				strBangUp += "_Stinger";
				cfg_hydraBlade.AddFileToLoad(new AssetData(strBangUp, AssetType.Audio));

			}
			// Registers BTriggerNewBB3EQ1 to BTriggerNewBB3EQ6; InitializeAssets counts 0 to 5 and
			// adds one to get the same six names.
			for(int i = 1; i < 7; i ++)
			{
				string strEq = "BTriggerNewBB3EQ" + i;
				cfg_hydraBlade.AddFileToLoad(new AssetData(strEq, AssetType.Audio));
			}

			cfg_hydraBlade.AddFileToLoad(new AssetData("ReelStopBB3v2", AssetType.Audio));
			cfg_hydraBlade.AddFileToLoad(new AssetData("BellMedium1", AssetType.Audio));

			// Fonts and render textures
			cfg_hydraBlade.AddFileToLoad(new JsonAssetData("BladeFonts"));

			// A second set of six audio entries under SND_ keys, whose second argument repeats the
			// BTriggerNewBB3EQ names; InitializeAssets loads them into the six single-sample
			// fields.
			cfg_hydraBlade.AddFileToLoad(new AssetData("SND_BTriggerNewBB3EQ1", "BTriggerNewBB3EQ1", AssetType.Audio));
			cfg_hydraBlade.AddFileToLoad(new AssetData("SND_BTriggerNewBB3EQ2", "BTriggerNewBB3EQ2", AssetType.Audio));
			cfg_hydraBlade.AddFileToLoad(new AssetData("SND_BTriggerNewBB3EQ3", "BTriggerNewBB3EQ3", AssetType.Audio));
			cfg_hydraBlade.AddFileToLoad(new AssetData("SND_BTriggerNewBB3EQ4", "BTriggerNewBB3EQ4", AssetType.Audio));
			cfg_hydraBlade.AddFileToLoad(new AssetData("SND_BTriggerNewBB3EQ5", "BTriggerNewBB3EQ5", AssetType.Audio));
			cfg_hydraBlade.AddFileToLoad(new AssetData("SND_BTriggerNewBB3EQ6", "BTriggerNewBB3EQ6", AssetType.Audio));

			// Nothing is queued for loading until the finished config is added to the inherited
			// assetConfigs list.
			assetConfigs.Add(cfg_hydraBlade);
		}

		protected override void InitializeAssets()
		{
			// A new list is built on each call, so a repeated call does not append a second set of
			// nine samples.
			pSamples_BladeNorvatix = new PhantomArrayList<PhantomSample>();

			for(int i = 1; i < 10; i ++)
			{
				string strNorvaTix = "NorvaTix" + i.ToString() + "_Blade2Point0";
				pSamples_BladeNorvatix.Add(GetPhantomSample(strNorvaTix, true));
			}

			int[] iMultipliers = new int[]{ 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 12, 15, 20, 30, 40, 50, 75, 100, 150, 200, 300};
			for(int i = 0; i < iMultipliers.Length; i ++)
			{
				string strBangUp = "BB3Bangup_" + iMultipliers[i] + "X";
				pSamples_BladeBangUps[i] = GetPhantomSample(strBangUp, true);
				strBangUp += "_Stinger";
				pSamples_BladeStingers[i] = GetPhantomSample(strBangUp, true);
			}

			// Starting at 0 here fills pSamples_BladeBonusTrigs directly, with (i+1) restoring the
			// 1-based file suffix.
			for(int i = 0; i < 6; i ++)
			{
				string strEq = "BTriggerNewBB3EQ" + (i+1);
				pSamples_BladeBonusTrigs[i] = GetPhantomSample(strEq, true);
			}

			pSample_ReelStop = GetPhantomSample("ReelStopBB3v2", true);
			pSample_Bells = GetPhantomSample("BellMedium1", true);
			pSample_BTriggerNewBB3EQ1 = GetPhantomSample("SND_BTriggerNewBB3EQ1", true);
			pSample_BTriggerNewBB3EQ2 = GetPhantomSample("SND_BTriggerNewBB3EQ2", true);
			pSample_BTriggerNewBB3EQ3 = GetPhantomSample("SND_BTriggerNewBB3EQ3", true);
			pSample_BTriggerNewBB3EQ4 = GetPhantomSample("SND_BTriggerNewBB3EQ4", true);
			pSample_BTriggerNewBB3EQ5 = GetPhantomSample("SND_BTriggerNewBB3EQ5", true);
			pSample_BTriggerNewBB3EQ6 = GetPhantomSample("SND_BTriggerNewBB3EQ6", true);

			// Fonts
			pFont_Meter = GetPhantomFont("BladeFonts", "MeterFont_");
			pFont_Blue = GetPhantomFont("BladeFonts", "BlueFont_");
			pFont_BigWinFont = GetPhantomFont("BladeFonts", "BigWinFont_");

			pParticle_CoinSpray = GetNewParticleSystem("BladeCoinspray");
			pParticle_Jewels = GetNewParticleSystem("BladeJewels");

			// Misc textures
			pTexture_LightBeams[0] = GetPhantomTextureFromJSON("BigWinBeams_01");
			pTexture_LightBeams[1] = GetPhantomTextureFromJSON("BigWinBeams_02");
			pTexture_LightBeams[2] = GetPhantomTextureFromJSON("BigWinBeams_03");
			pTexture_LightBeams[3] = GetPhantomTextureFromJSON("BigWinBeams_04");
			pTexture_WinMeterGlow[0] = GetPhantomTextureFromJSON("BigWinGlow_01");
			pTexture_WinMeterGlow[1] = GetPhantomTextureFromJSON("BigWinGlow_02");
			pTexture_WinMeterGlow[2] = GetPhantomTextureFromJSON("BigWinGlow_03");
			pTexture_WinMeterGlow[3] = GetPhantomTextureFromJSON("BigWinGlow_04");
			pTexture_WinMeterFlash = GetPhantomTextureFromJSON("WinMeterFlash");
			pTexture_BigWinMeter = GetPhantomTextureFromJSON("BigWinMeter");

			pTexture_BonusGuarantee = GetPhantomTextureFromJSON("BonusGuarantee");
		}

		// Celebrations and counters
		public HydraSlotCelebrations CreateBladeCelebrations(bool bUseInGameDashboard, bool m_bShowAsCash, bool bCountupFreeSpinsInstantly, PhantomRect pRect_WinMeter, PhantomRect pRect_WinMeterFont, HydraBaseAssetMap	assetMap_HydraBase = null)
		{
			HydraSlotCelebrations cels = null;
			// The local is typed as the base class, so each Blade-specific setup call below casts
			// it back to HydraBladeSlotCelebrations.
			cels = new HydraBladeSlotCelebrations(m_bShowAsCash, bCountupFreeSpinsInstantly);
			((HydraBladeSlotCelebrations)cels).SetBangups(pSamples_BladeBangUps);
			((HydraBladeSlotCelebrations)cels).SetStingers(pSamples_BladeStingers);
			cels.AddMainParticleSystem(pParticle_CoinSpray, 3);
			cels.AddMainParticleSystem(pParticle_Jewels, 4);

			((HydraBladeSlotCelebrations)cels).SetUsingWinMeter(bUseInGameDashboard);

			((HydraBladeSlotCelebrations)cels).InitBigWinBeams(pTexture_LightBeams, new PhantomPoint(0.36953124f, 0.4652778f));
			// Only the base asset map has the coloured box texture that serves as the big-win
			// fader, so that step depends on the map being passed in.
			if(assetMap_HydraBase != null)
			{
				((HydraBladeSlotCelebrations)cels).InitBigWinFaderSprite(assetMap_HydraBase.pTexture_coloredBox);
			}

			// Everything in this branch places text and textures on the win meter. With the
			// dashboard off, the win fonts, big-win font and meter glow and flash are never set.
			if(bUseInGameDashboard)
			{
				// The same meter font and rect are passed twice, so both win-font slots look
				// alike.
				cels.InitWinFonts(pFont_Meter, pFont_Meter, pRect_WinMeterFont, pRect_WinMeterFont);
				((HydraBladeSlotCelebrations)cels).SetBigWinFont(pFont_BigWinFont, pList_HydraBladeCoords[17]);
				((HydraBladeSlotCelebrations)cels).SetWinMeterFlashPositions(pRect_WinMeter, pRect_WinMeter);
				((HydraBladeSlotCelebrations)cels).SetWinMeterGlowPositions(pRect_WinMeter, pRect_WinMeter);
				((HydraBladeSlotCelebrations)cels).InitBigWinMeterGlowAndFlash(pTexture_WinMeterGlow, pTexture_WinMeterFlash);
				((HydraBladeSlotCelebrations)cels).AddBigWinMeterBackgroundTextureAndCountupRect(pTexture_BigWinMeter, pList_HydraBladeCoords[16], pList_HydraBladeCoords[17]);
			}

			return cels;
		}

		/// <summary>
		/// Must run before any code indexes pList_HydraBladeCoords, since the list starts empty.
		/// Each call appends 31 more placeholders, and only indices 0 to 30 are assigned below.
		/// </summary>
		public void InitCoords()
		{
			// Seeds 31 zero rects so that indices 0 to 30 can be set by position. Slots not
			// assigned below, such as 0 to 9, stay zero-sized.
			for(int i=0; i < 31; i++)
			{
				pList_HydraBladeCoords.Add(new PhantomRect(0, 0, 0, 0));
			}

			// For the big win meter background
			pList_HydraBladeCoords[30] = new PhantomRect(0.32265624f,0.093055556f,0.3546875f,0.6097222f);

			// HydraBladeHoldHoldReelLink: Hold and hold banner coords
			pList_HydraBladeCoords[10] = new PhantomRect(0.6046875f,0.7277778f,0.1828125f,0.07777778f);
			pList_HydraBladeCoords[11] = new PhantomRect(0.6078125f,0.7305556f,0.17421874f,0.043055557f);
			pList_HydraBladeCoords[12] = new PhantomRect(0.2125f,0.7263889f,0.1828125f,0.07777778f);
			pList_HydraBladeCoords[13] = new PhantomRect(0.215625f,0.7291667f,0.17421874f,0.043055557f);
			// 18 and 21 are matching smaller rects at the same height of about 0.728. They sit
			// just outside the left and right banners.
			pList_HydraBladeCoords[18] = new PhantomRect(0.13515624f,0.7277778f,0.07265625f,0.06944445f);
			pList_HydraBladeCoords[21] = new PhantomRect(0.7890625f,0.7277778f,0.07265625f,0.06944445f);

			// HydraBladeHoldHoldStart: For the hold and hold sign and letters and countdown rects
			pList_HydraBladeCoords[14] = new PhantomRect(0.39375f,0.7263889f,0.21171875f,0.07777778f);
			pList_HydraBladeCoords[15] = new PhantomRect(0.3984375f,0.7291667f,0.2015625f,0.043055557f);

			// For big win meter
			pList_HydraBladeCoords[16] = new PhantomRect(0.3390625f,0.6236111f,0.31640625f,0.119444445f);
			pList_HydraBladeCoords[17] = new PhantomRect(0.3453125f,0.62083334f,0.30390626f,0.06944445f);

			// HydraBladeHoldHoldStart_CounterHolder
			pList_HydraBladeCoords[22] = new PhantomRect(0.38125f,0.7027778f,0.2375f,0.12638889f);

			// For the tutorial GuaranteeText_Copy1
			pList_HydraBladeCoords[23] = new PhantomRect(0.3203125f,0.5888889f,0.3546875f,0.1875f);

			// For the tutorial GuaranteeText_Copy2
			pList_HydraBladeCoords[24] = new PhantomRect(0.34140626f,0.6263889f,0.3171875f,0.2611111f);

			// For the tutorial BonusGuarantee_PhantomLoadedSprite
			pList_HydraBladeCoords[25] = new PhantomRect(0.25625f,0.47083333f,0.4875f,0.4f);
		}
	}
}
