/*
 * Builds the asset set for one slot game. InitAssetConfigs registers every file to load from a
 * single bundle under string keys, and InitializeAssets later resolves those same keys into the
 * public fields that other code reads. The two methods share the key strings, so a name added to
 * one must match the other character for character. Registration covers JSON, particle,
 * composition, audio and text data. Initialization also clones particle systems into per-slot
 * arrays, sets a clip rectangle on one composition, and builds fifteen tile-map animations from
 * four sprite-name lists.
 */
using UnityEngine;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;


namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.RainforestDream
{
	/// <summary>
	/// Extends AssetMap with game-specific fields. Every public field here is null, or holds null
	/// entries for arrays, until InitializeAssets has run.
	/// </summary>
	public class RainforestDreamAssetMap : AssetMap
	{
		/// <summary>
		/// Loaded from the "RainforestHD_Coords" text asset registered in InitAssetConfigs.
		/// </summary>
		public CoordLoader coordLoader_RD;
		/// <summary>
		/// Loaded from the "RainforestDream96" text asset, with both boolean options of
		/// GetMathLoader passed as false.
		/// </summary>
		public MathLoader mathLoader_WH;

		/// <summary>
		/// Three slots, filled in order from the Help1_Data, Help2_Data and Help3_Data
		/// compositions; the length must stay 3 to match those three assignments.
		/// </summary>
		public AnimatingAEComposition[] pAEComp_Paycharts = new AnimatingAEComposition[3];
		public AnimatingAEComposition pAEComp_ReelPlate;
		public AnimatingAEComposition pAEComp_ReelFrames;
		public AnimatingAEComposition pAEComp_BonusSymbol;
		public AnimatingAEComposition pAEComp_BonusSymbolFrame;
		public AnimatingAEComposition pAEComp_FullReelWild;
		public AnimatingAEComposition pAEComp_Monsoon;
		public AnimatingAEComposition pAEComp_FGTransInEnter;
		public AnimatingAEComposition pAEComp_FGTransInExit;
		public AnimatingAEComposition pAEComp_FGTransOutEnter;
		public AnimatingAEComposition pAEComp_FGTransOutExit;

		public NewPhantomParticleSystem pPart_BackgroundAmbient;
		public NewPhantomParticleSystem pPart_BonusRainFall;
		public NewPhantomParticleSystem pPart_MonsoonRainFall;
		public NewPhantomParticleSystem pPart_LightningWild;
		public NewPhantomParticleSystem pPart_LightningWildFlash;
		public NewPhantomParticleSystem pPart_LockedWildBorder;
		public NewPhantomParticleSystem pPart_LockedWildLeaves;
		public NewPhantomParticleSystem pPart_ReelWashAway;
		/// <summary>
		/// Each of these five-element arrays is filled by the loop over i &lt; 5 in
		/// InitializeAssets, so the loop bound and the array lengths must change together.
		/// </summary>
		public NewPhantomParticleSystem[] pPart_FullReelWildAnim = new NewPhantomParticleSystem[5];
		public NewPhantomParticleSystem[] pPart_FullReelWildAnim2 = new NewPhantomParticleSystem[5];
		public NewPhantomParticleSystem[] pPart_FullReelWildReplicate = new NewPhantomParticleSystem[5];
		public NewPhantomParticleSystem[] pPart_SingleWildAnim = new NewPhantomParticleSystem[5];
		/// <summary>
		/// Filled by the loop over i &lt; 3, with each entry a clone of the
		/// "Bonus_WildMultiplierFrame" system.
		/// </summary>
		public NewPhantomParticleSystem[] pPart_BonusLanding = new NewPhantomParticleSystem[3];

		/// <summary>
		/// Left unallocated here; InitializeAssets creates it with fifteen entries.
		/// </summary>
		public AnimatingTileMap[] pAnims_BaseSymbols;
		public PhantomTexture pTexture_Vines;
		public PhantomFont pFont_Tally;

		/// <summary>
		/// Sample array lengths match the numbered sound keys: three each for BonusTrig,
		/// CounterLoop and SmallPay, and five each for Lightning and WildTrig.
		/// </summary>
		public PhantomSample[] pSamples_BonusTrig = new PhantomSample[3];
		public PhantomSample[] pSamples_CounterLoop = new PhantomSample[3];
		public PhantomSample[] pSamples_SmallPay = new PhantomSample[3];
		public PhantomSample[] pSamples_Lightning = new PhantomSample[5];
		public PhantomSample[] pSamples_WildTrig = new PhantomSample[5];
		public PhantomSample pSample_Bonus;
		public PhantomSample pSample_FullReelWild;
		public PhantomSample pSample_Intro;
		public PhantomSample pSample_JungleAmbience;
		public PhantomSample pSample_LargJackLoop;
		public PhantomSample pSample_LargeJackStinger;
		public PhantomSample pSample_LockWilds;
		public PhantomSample pSample_MicroPay;
		public PhantomSample pSample_MonsoonEnd;
		public PhantomSample pSample_MonsoonLoop;
		public PhantomSample pSample_MonsoonMusic;
		public PhantomSample pSample_MonsoonStart;
		public PhantomSample pSample_PrincessTrig;
		public PhantomSample pSample_RainAmbience;
		public PhantomSample pSample_RainTorrent;
		public PhantomSample pSample_ReplicatingWildLand;
		public PhantomSample pSample_RespinLoop;
		public PhantomSample pSample_SmallJackLoop;
		public PhantomSample pSample_SmallJackStinger;
		public PhantomSample pSample_SpinMusic;
		public PhantomSample pSample_SpinMusicCounter;
		public PhantomSample pSample_SpinMusicIntro;
		public PhantomSample pSample_SpinMusicOutro;
		public PhantomSample pSample_SpinMusicStinger;
		public PhantomSample pSample_Stinger;
		public PhantomSample pSample_StoryBoard;
		public PhantomSample pSample_StoryBoardAmbience;

		/// <summary>
		/// Only forwards the atlas to the base AssetMap; all asset setup happens in the two
		/// overrides below.
		/// </summary>
		public RainforestDreamAssetMap(Atlas atlas) : base(atlas)
		{
		}

		/// <summary>
		/// Describes what to load without loading it. Each file is added to one AssetConfig under a
		/// key that InitializeAssets later looks up.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			// Runs the base registration before this game adds its own config.
			base.InitAssetConfigs();
			// Every asset in this method comes from this one bundle name.
			AssetConfig item = new AssetConfig("RainforestDream.unity3d");
			// Adds JSON files derived from this base name to the config; the same helper is then
			// used for the non-alpha set.
			AssetMapHelper.AddJsonFilesToAssetConfig(item, "RainHDAlphaFINALS", 2);
			AssetMapHelper.AddJsonFilesToAssetConfig(item, "RainHDNonAlphaFINALS", 2);
			// Registers the tally font data that GetPhantomFont reads by the same key at the end
			// of InitializeAssets.
			item.AddFileToLoad(new JsonAssetData("FGTallyFont_FINAL"));
			// Particle entries carry the NewPhantomParticleSystem type and are fetched with
			// GetNewParticleSystem under the same names.
			item.AddFileToLoad(new WrappedAssetData("BG_BKG_Ambient", typeof(NewPhantomParticleSystem)));
			item.AddFileToLoad(new WrappedAssetData("Bonus_RainFall", typeof(NewPhantomParticleSystem)));
			item.AddFileToLoad(new WrappedAssetData("Bonus_ReelWashAway", typeof(NewPhantomParticleSystem)));
			item.AddFileToLoad(new WrappedAssetData("Bonus_WildMultiplierFrame", typeof(NewPhantomParticleSystem)));
			item.AddFileToLoad(new WrappedAssetData("F1_FullReelParticle_SYM", typeof(NewPhantomParticleSystem)));
			item.AddFileToLoad(new WrappedAssetData("F1_FullReelWildReplicate", typeof(NewPhantomParticleSystem)));
			item.AddFileToLoad(new WrappedAssetData("F2_LightningWild", typeof(NewPhantomParticleSystem)));
			item.AddFileToLoad(new WrappedAssetData("F2_LightningWildFlash", typeof(NewPhantomParticleSystem)));
			item.AddFileToLoad(new WrappedAssetData("F2_MonsoonRainFall", typeof(NewPhantomParticleSystem)));
			item.AddFileToLoad(new WrappedAssetData("FG_LockedWild_SYM", typeof(NewPhantomParticleSystem)));
			item.AddFileToLoad(new WrappedAssetData("SYM_BGWildPay", typeof(NewPhantomParticleSystem)));
			// Composition entries also pass the inherited viewWidth and viewHeight, so every
			// composition is registered against the current view size.
			item.AddFileToLoad(new WrappedAssetData("BGBkgCuts_Data", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			item.AddFileToLoad(new WrappedAssetData("BGFullReelWild_Data", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			item.AddFileToLoad(new WrappedAssetData("BGReelFrames_Data", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			item.AddFileToLoad(new WrappedAssetData("BGSymBonusBkg_Data", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			item.AddFileToLoad(new WrappedAssetData("BGSymBonusFrame_Data", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			item.AddFileToLoad(new WrappedAssetData("F2MonsoonTrans_Data", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			item.AddFileToLoad(new WrappedAssetData("FGTransIntroEnter_Data", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			item.AddFileToLoad(new WrappedAssetData("FGTransIntroExit_Data", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			item.AddFileToLoad(new WrappedAssetData("FGTransOutroEnter_Data", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			// This key ends with a space, and the lookup of pAEComp_FGTransOutExit uses the same
			// spaced string. Both must be edited together or the lookup will not find the entry.
			item.AddFileToLoad(new WrappedAssetData("FGTransOutroExit_Data ", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			item.AddFileToLoad(new WrappedAssetData("Help1_Data", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			item.AddFileToLoad(new WrappedAssetData("Help2_Data", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			item.AddFileToLoad(new WrappedAssetData("Help3_Data", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			// Audio entries pair a lookup key with the SND_ prefix with a file name that lacks it;
			// GetPhantomSample always uses the prefixed key.
			item.AddFileToLoad(new AssetData("SND_RDBonusTrig1", "RDBonusTrig1", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_RDBonusTrig2", "RDBonusTrig2", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_RDBonusTrig3", "RDBonusTrig3", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_RDCounterLoop1", "RDCounterLoop1", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_RDCounterLoop2", "RDCounterLoop2", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_RDCounterLoop3", "RDCounterLoop3", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_RDSmallPay1", "RDSmallPay1", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_RDSmallPay2", "RDSmallPay2", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_RDSmallPay3", "RDSmallPay3", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_RDLightning1", "RDLightning1", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_RDLightning2", "RDLightning2", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_RDLightning3", "RDLightning3", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_RDLightning4", "RDLightning4", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_RDLightning5", "RDLightning5", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_RDWildTrig1", "RDWildTrig1", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_RDWildTrig2", "RDWildTrig2", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_RDWildTrig3", "RDWildTrig3", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_RDWildTrig4", "RDWildTrig4", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_RDWildTrig5", "RDWildTrig5", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_RDBonus", "RDBonus", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_RDFullReelWild", "RDFullReelWild", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_RDIntro", "RDIntro", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_RDJungleAmb", "RDJungleAmb", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_RDLargeJackLoop", "RDLargeJackLoop", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_RDLargeJackStinger", "RDLargeJackStinger", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_RDLockWilds", "RDLockWilds", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_RDMicroPay", "RDMicroPay", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_RDMonsoonEnd", "RDMonsoonEnd", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_RDMonsoonLoop", "RDMonsoonLoop", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_RDMonsoonMusic", "RDMonsoonMusic", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_RDMonsoonStart", "RDMonsoonStart", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_RDPrincessTrig", "RDPrincessTrig", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_RDRainAmb", "RDRainAmb", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_RDRainTorrent", "RDRainTorrent", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_RDReplicatingWildLand", "RDReplicatingWildLand", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_RDRespinLoop", "RDRespinLoop", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_RDSmallJackLoop", "RDSmallJackLoop", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_RDSmallJackStinger", "RDSmallJackStinger", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_RDSpinMusic", "RDSpinMusic", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_RDSpinMusicIntro", "RDSpinMusicIntro", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_RDSpinMusicOutro", "RDSpinMusicOutro", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_RDSpinMusicCounter", "RDSpinMusicCounter", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_RDSpinMusicStinger", "RDSpinMusicStinger", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_RDStinger", "RDStinger", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_RDStoryboard", "RDStoryboard", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_RDStoryboardAmb", "RDStoryboardAmb", AssetType.Audio));

			// Plain text assets that become the coordinate loader and the math loader in
			// InitializeAssets.
			item.AddFileToLoad(new AssetData("RainforestHD_Coords", AssetType.Text));
			item.AddFileToLoad(new AssetData("RainforestDream96", AssetType.Text));

			// Registration takes effect only once the config is in assetConfigs; any file added to
			// item after this line would not be part of the list.
			assetConfigs.Add(item);
		}

		/// <summary>
		/// Resolves every key registered in InitAssetConfigs into fields. It reads the same
		/// strings, so a key registered there but not read here is loaded and then left unused by
		/// this class.
		/// </summary>
		protected override void InitializeAssets()
		{
			// Base initialization runs first, before any of this game's lookups.
			base.InitializeAssets();
			coordLoader_RD = GetCoordLoader("RainforestHD_Coords");
			mathLoader_WH = GetMathLoader("RainforestDream96", false, false);

			// Paychart index 0 to 2 follows Help1 to Help3.
			pAEComp_Paycharts[0] = GetAeComposition("Help1_Data");
			pAEComp_Paycharts[1] = GetAeComposition("Help2_Data");
			pAEComp_Paycharts[2] = GetAeComposition("Help3_Data");

			pAEComp_ReelPlate = GetAeComposition("BGBkgCuts_Data");
			pAEComp_ReelFrames = GetAeComposition("BGReelFrames_Data");
			pAEComp_BonusSymbol = GetAeComposition("BGSymBonusBkg_Data");
			// Reads layer 0's drawn size. This needs the composition to have at least one layer,
			// and it must come after the composition is fetched on the line above.
			float drawWidth = pAEComp_BonusSymbol.GetLayer(0).GetDrawWidth();
			float drawHeight = pAEComp_BonusSymbol.GetLayer(0).GetDrawHeight();
			// The clip rectangle starts at 0,0 and uses layer 0's size. For example, a 200 by 150
			// layer gives a 200 by 150 clip.
			pAEComp_BonusSymbol.CreateRelativeClipRect(new PhantomRect(0f, 0f, drawWidth, drawHeight));
			pAEComp_BonusSymbolFrame = GetAeComposition("BGSymBonusFrame_Data");
			pAEComp_FullReelWild = GetAeComposition("BGFullReelWild_Data");
			pAEComp_Monsoon = GetAeComposition("F2MonsoonTrans_Data");
			pAEComp_FGTransInEnter = GetAeComposition("FGTransIntroEnter_Data");
			pAEComp_FGTransInExit = GetAeComposition("FGTransIntroExit_Data");
			pAEComp_FGTransOutEnter = GetAeComposition("FGTransOutroEnter_Data");
			// Uses the spaced key that matches its registration.
			pAEComp_FGTransOutExit = GetAeComposition("FGTransOutroExit_Data ");

			pPart_BackgroundAmbient = GetNewParticleSystem("BG_BKG_Ambient");
			pPart_BonusRainFall = GetNewParticleSystem("Bonus_RainFall");
			pPart_MonsoonRainFall = GetNewParticleSystem("F2_MonsoonRainFall");
			pPart_LightningWild = GetNewParticleSystem("F2_LightningWild");
			pPart_LightningWildFlash = GetNewParticleSystem("F2_LightningWildFlash");
			// The same "Bonus_WildMultiplierFrame" system serves the locked-wild border here,
			// unclonded, and the three bonus-landing entries below as clones.
			pPart_LockedWildBorder = GetNewParticleSystem("Bonus_WildMultiplierFrame");
			pPart_LockedWildLeaves = GetNewParticleSystem("FG_LockedWild_SYM");
			pPart_ReelWashAway = GetNewParticleSystem("Bonus_ReelWashAway");

			// i is declared outside so both loops reuse it.
			int i;
			// Five passes, one per index of the five-element particle arrays. Each pass fills
			// index i of all four arrays.
			for (i = 0; i < 5; i++)
			{
				// Cloning gives each slot its own instance instead of five references to one. Full
				// offset is turned on for the replicate and single-wild clones only, not for the
				// two full-reel animation arrays.
				pPart_FullReelWildReplicate[i] = GetNewParticleSystem("F1_FullReelWildReplicate").Clone();
				pPart_FullReelWildReplicate[i].ActivateFullOffset(true);

				// Two separate clones of the same system per index, so pPart_FullReelWildAnim and
				// pPart_FullReelWildAnim2 hold ten independent instances in total.
				pPart_FullReelWildAnim[i] = GetNewParticleSystem("F1_FullReelParticle_SYM").Clone();
				pPart_FullReelWildAnim2[i] = GetNewParticleSystem("F1_FullReelParticle_SYM").Clone();

				pPart_SingleWildAnim[i] = GetNewParticleSystem("SYM_BGWildPay").Clone();
				pPart_SingleWildAnim[i].ActivateFullOffset(true);
			}

			// Three passes, matching the three-element pPart_BonusLanding array.
			for (i = 0; i < 3; i++)
			{
				pPart_BonusLanding[i] = GetNewParticleSystem("Bonus_WildMultiplierFrame").Clone();
				pPart_BonusLanding[i].ActivateFullOffset(true);
			}

			// Every sample is fetched with the flag set to true. Numbered keys map to array
			// positions one lower, so SND_RDBonusTrig1 goes to index 0.
			pSamples_BonusTrig[0] = GetPhantomSample("SND_RDBonusTrig1", true);
			pSamples_BonusTrig[1] = GetPhantomSample("SND_RDBonusTrig2", true);
			pSamples_BonusTrig[2] = GetPhantomSample("SND_RDBonusTrig3", true);

			pSamples_CounterLoop[0] = GetPhantomSample("SND_RDCounterLoop1", true);
			pSamples_CounterLoop[1] = GetPhantomSample("SND_RDCounterLoop2", true);
			pSamples_CounterLoop[2] = GetPhantomSample("SND_RDCounterLoop3", true);

			pSamples_SmallPay[0] = GetPhantomSample("SND_RDSmallPay1", true);
			pSamples_SmallPay[1] = GetPhantomSample("SND_RDSmallPay2", true);
			pSamples_SmallPay[2] = GetPhantomSample("SND_RDSmallPay3", true);

			pSamples_Lightning[0] = GetPhantomSample("SND_RDLightning1", true);
			pSamples_Lightning[1] = GetPhantomSample("SND_RDLightning2", true);
			pSamples_Lightning[2] = GetPhantomSample("SND_RDLightning3", true);
			pSamples_Lightning[3] = GetPhantomSample("SND_RDLightning4", true);
			pSamples_Lightning[4] = GetPhantomSample("SND_RDLightning5", true);

			pSamples_WildTrig[0] = GetPhantomSample("SND_RDWildTrig1", true);
			pSamples_WildTrig[1] = GetPhantomSample("SND_RDWildTrig2", true);
			pSamples_WildTrig[2] = GetPhantomSample("SND_RDWildTrig3", true);
			pSamples_WildTrig[3] = GetPhantomSample("SND_RDWildTrig4", true);
			pSamples_WildTrig[4] = GetPhantomSample("SND_RDWildTrig5", true);

			// Single samples follow, each under the prefixed key registered earlier;
			// pSample_LargJackLoop reads SND_RDLargeJackLoop despite the field's spelling.
			pSample_Bonus = GetPhantomSample("SND_RDBonus", true);
			pSample_FullReelWild = GetPhantomSample("SND_RDFullReelWild", true);
			pSample_Intro = GetPhantomSample("SND_RDIntro", true);
			pSample_JungleAmbience = GetPhantomSample("SND_RDJungleAmb", true);
			pSample_LargJackLoop = GetPhantomSample("SND_RDLargeJackLoop", true);
			pSample_LargeJackStinger = GetPhantomSample("SND_RDLargeJackStinger", true);
			pSample_LockWilds = GetPhantomSample("SND_RDLockWilds", true);
			pSample_MicroPay = GetPhantomSample("SND_RDMicroPay", true);
			pSample_MonsoonEnd = GetPhantomSample("SND_RDMonsoonEnd", true);
			pSample_MonsoonLoop = GetPhantomSample("SND_RDMonsoonLoop", true);
			pSample_MonsoonMusic = GetPhantomSample("SND_RDMonsoonMusic", true);
			pSample_MonsoonStart = GetPhantomSample("SND_RDMonsoonStart", true);
			pSample_PrincessTrig = GetPhantomSample("SND_RDPrincessTrig", true);
			pSample_RainAmbience = GetPhantomSample("SND_RDRainAmb", true);
			pSample_RainTorrent = GetPhantomSample("SND_RDRainTorrent", true);
			pSample_ReplicatingWildLand = GetPhantomSample("SND_RDReplicatingWildLand", true);
			pSample_RespinLoop = GetPhantomSample("SND_RDRespinLoop", true);
			pSample_SmallJackLoop = GetPhantomSample("SND_RDSmallJackLoop", true);
			pSample_SmallJackStinger = GetPhantomSample("SND_RDSmallJackStinger", true);
			pSample_SpinMusic = GetPhantomSample("SND_RDSpinMusic", true);
			pSample_SpinMusicCounter = GetPhantomSample("SND_RDSpinMusicCounter", true);
			pSample_SpinMusicIntro = GetPhantomSample("SND_RDSpinMusicIntro", true);
			pSample_SpinMusicOutro = GetPhantomSample("SND_RDSpinMusicOutro", true);
			pSample_SpinMusicStinger = GetPhantomSample("SND_RDSpinMusicStinger", true);
			pSample_Stinger = GetPhantomSample("SND_RDStinger", true);
			pSample_StoryBoard = GetPhantomSample("SND_RDStoryboard", true);
			pSample_StoryBoardAmbience = GetPhantomSample("SND_RDStoryboardAmb", true);

			// Four sprite-name lists, each turned into its own tile map. Full-wild pieces 1 and 4
			// share one list, and pieces 2 and 3 share another.
			string[] spriteNames = new string[]
			{
				"BGSymFullWild1",
				"BGSymFullWild4"
			};
			string[] spriteNames2 = new string[]
			{
				"BGSymFullWild2",
				"BGSymFullWild3"
			};
			string[] spriteNames3 = new string[]
			{
				"BGSymWild"
			};
			// Fifteen names. BGSymA appears at positions 0 and 5, and BGSymI at 13 and 14. The
			// animations below use only positions 5 through 13 of this list, which run BGSymA,
			// BGSymB and onward to BGSymI.
			string[] spriteNames4 = new string[]
			{
				"BGSymA",
				"BGSymFullWild1",
				"BGSymFullWild2",
				"BGSymFullWild3",
				"BGSymFullWild4",
				"BGSymA",
				"BGSymB",
				"BGSymC",
				"BGSymD",
				"BGSymE",
				"BGSymF",
				"BGSymG",
				"BGSymH",
				"BGSymI",
				"BGSymI"
			};
			// Each call builds a tile map from one name list. The local names do not follow list
			// order: tilemap2 comes from spriteNames4, and phantomTileMap3 from spriteNames3.
			PhantomTileMap phantomTileMap = GetPhantomTileMap(spriteNames);
			PhantomTileMap phantomTileMap2 = GetPhantomTileMap(spriteNames2);
			PhantomTileMap tilemap2 = GetPhantomTileMap(spriteNames4);
			PhantomTileMap phantomTileMap3 = GetPhantomTileMap(spriteNames3);
			// Fifteen animation slots, all built with the same trailing arguments, including 30f
			// and false, and differing only in tile map and third argument.
			pAnims_BaseSymbols = new AnimatingTileMap[15];
			// Slot 0 uses the single-name BGSymWild map with third argument 0.
			pAnims_BaseSymbols[0] = new AnimatingTileMap(phantomTileMap3, null, 0, 0, 0, 30f, false, 0f, 0, 0);
			// Slots 1 and 4 share the BGSymFullWild1/4 map with third arguments 0 and 1, and slots
			// 2 and 3 share the BGSymFullWild2/3 map the same way. In each case the value equals
			// the position of the name in its list.
			pAnims_BaseSymbols[1] = new AnimatingTileMap(phantomTileMap, null, 0, 0, 0, 30f, false, 0f, 0, 0);
			pAnims_BaseSymbols[2] = new AnimatingTileMap(phantomTileMap2, null, 0, 0, 0, 30f, false, 0f, 0, 0);
			pAnims_BaseSymbols[3] = new AnimatingTileMap(phantomTileMap2, null, 1, 0, 0, 30f, false, 0f, 0, 0);
			pAnims_BaseSymbols[4] = new AnimatingTileMap(phantomTileMap, null, 1, 0, 0, 30f, false, 0f, 0, 0);
			// Slots 5 to 13 pass a third argument equal to the slot number, which lines up with
			// positions 5 to 13 of spriteNames4. For example, slot 6 passes 6, where the list
			// holds BGSymB.
			pAnims_BaseSymbols[5] = new AnimatingTileMap(tilemap2, null, 5, 0, 0, 30f, false, 0f, 0, 0);
			pAnims_BaseSymbols[6] = new AnimatingTileMap(tilemap2, null, 6, 0, 0, 30f, false, 0f, 0, 0);
			pAnims_BaseSymbols[7] = new AnimatingTileMap(tilemap2, null, 7, 0, 0, 30f, false, 0f, 0, 0);
			pAnims_BaseSymbols[8] = new AnimatingTileMap(tilemap2, null, 8, 0, 0, 30f, false, 0f, 0, 0);
			pAnims_BaseSymbols[9] = new AnimatingTileMap(tilemap2, null, 9, 0, 0, 30f, false, 0f, 0, 0);
			pAnims_BaseSymbols[10] = new AnimatingTileMap(tilemap2, null, 10, 0, 0, 30f, false, 0f, 0, 0);
			pAnims_BaseSymbols[11] = new AnimatingTileMap(tilemap2, null, 11, 0, 0, 30f, false, 0f, 0, 0);
			pAnims_BaseSymbols[12] = new AnimatingTileMap(tilemap2, null, 12, 0, 0, 30f, false, 0f, 0, 0);
			pAnims_BaseSymbols[13] = new AnimatingTileMap(tilemap2, null, 13, 0, 0, 30f, false, 0f, 0, 0);
			// Slot 14 repeats slot 2's setup, with the BGSymFullWild2/3 map and third argument 0,
			// as a separate AnimatingTileMap instance.
			pAnims_BaseSymbols[14] = new AnimatingTileMap(phantomTileMap2, null, 0, 0, 0, 30f, false, 0f, 0, 0);
			// The vine frame texture comes from a JSON entry looked up by name; it is not one of
			// the files added directly in InitAssetConfigs.
			pTexture_Vines = GetPhantomTextureFromJSON("FGWildLockFrame");
			// Builds the tally font from the "FGTallyFont_FINAL" data registered earlier, with
			// "FGTallyFont_" as the second argument.
			pFont_Tally = GetPhantomFont("FGTallyFont_FINAL", "FGTallyFont_");
		}
	}
}
