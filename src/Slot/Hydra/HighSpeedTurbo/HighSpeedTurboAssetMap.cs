/*
 * Collects every asset the High Speed Turbo slot game uses into one map of public fields: fonts,
 * reel math and coordinates, payline data, particle systems, sound samples, symbol tile maps,
 * textures and After Effects style compositions. InitAssetConfigs lists each file to load from the
 * single "HighSpeedTurbo.unity3d" bundle, and InitializeAssets later reads each of them back by
 * the same name into a typed field. Because the two methods are linked only by these name strings,
 * adding, renaming or removing an asset means changing both methods. The mechanical reel loader is
 * the one piece of state both methods use, and both pass it the same "Reel"/"_Reelstop" naming
 * pair.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.HighSpeedTurbo
{
	/// <summary>
	/// A high speed turbo asset map.
	/// </summary>
	public class HighSpeedTurboAssetMap : AssetMap
	{
		#region Fonts
		/// <summary>
		/// Font filled from the "Font1" asset with the "HighSpeedFont_" prefix; it depends on the
		/// "Font" JSON group registered in InitAssetConfigs.
		/// </summary>
		public PhantomFont pFont_HighSpeedFont;
		#endregion

		#region Loaders
		/// <summary>
		/// Built by a field initializer so that it already exists when both InitAssetConfigs and
		/// InitializeAssets use it. The constructor arguments are passed through unchanged and
		/// shape the overlay array that GetMechOverlays returns.
		/// </summary>
		private MechanicalReelLoader pMechanicalLoader = new MechanicalReelLoader(3, 22);

		/// <summary>
		/// Coordinate data parsed from the "HighSpeedTurboCoords" text asset.
		/// </summary>
		public CoordLoader pCoords;
		/// <summary>
		/// Game math parsed from the "HighSpeedTurbo96" text asset.
		/// </summary>
		public MathLoader pMaths;
		/// <summary>
		/// Built from the raw text of "HighSpeedTurbo_PaylineConfiguration", so a bad payline file
		/// shows up while assets are initialized, not later.
		/// </summary>
		public PaylineConfigData pPaylines;
		#endregion

		#region Particles
		/// <summary>
		/// Each particle field is fetched by a bare name ("Bills", "Coins" and so on) that must
		/// match a WrappedAssetData registered with the NewPhantomParticleSystem type.
		/// </summary>
		public NewPhantomParticleSystem pParticle_Bills;
		public NewPhantomParticleSystem pParticle_Coins;
		public NewPhantomParticleSystem pParticle_OverBoostEffect;
		public NewPhantomParticleSystem pParticle_OverDriveBackground;
		public NewPhantomParticleSystem pParticle_TurboFlame;
		#endregion
		#region Samples
		public PhantomSample pSample_BigWinSFXHighSpeed;
		/// <summary>
		/// Ten static clips, filled in numeric order: index 0 holds CBStatic1 and index 9 holds
		/// CBStatic10. This holds even though the files are registered in the order 1, 10, 2, and
		/// so on.
		/// </summary>
		public PhantomSample[] pSamples_CBStatic;
		public PhantomSample pSample_en_US_HS_Turbo;
		/// <summary>
		/// Sized 2: BonusEnd1 at index 0 and BonusEnd2 at index 1.
		/// </summary>
		public PhantomSample[] pSamples_en_US_Speech_BonusEnd;
		/// <summary>
		/// Sized 9, with BonusMisc1 through BonusMisc9 at indices 0 through 8.
		/// </summary>
		public PhantomSample[] pSamples_en_US_Speech_BonusMisc;
		/// <summary>
		/// Sized 2, CopNearMiss1 and CopNearMiss2.
		/// </summary>
		public PhantomSample[] pSamples_en_US_Speech_CopNearMiss;
		/// <summary>
		/// Sized 2, TurboCopChatter1 and TurboCopChatter2.
		/// </summary>
		public PhantomSample[] pSamples_en_US_Speech_TurboCopChatter;
		/// <summary>
		/// Sized 7, with WinMedium1 through WinMedium7 at indices 0 through 6.
		/// </summary>
		public PhantomSample[] pSamples_en_US_Speech_WinMedium;
		public PhantomSample pSample_HighSpeedCarAppear;
		public PhantomSample pSample_HighSpeedCarEscape;
		public PhantomSample pSample_HighSpeedFSEnd;
		public PhantomSample pSample_HighSpeedFSIntroLoop;
		public PhantomSample pSample_HighSpeedFSLoop;
		public PhantomSample pSample_HighSpeedFSLoopOverdrive;
		public PhantomSample pSample_HighSpeedFSLoopTurbo;
		public PhantomSample pSample_HighSpeedGetawaySiren;
		public PhantomSample pSample_HighSpeedInitialsMusic;
		public PhantomSample pSample_HighSpeedMultiplierUp;
		public PhantomSample pSample_HighSpeedTriggerCarStart;
		public PhantomSample pSample_HighSpeedTriggerHit;
		public PhantomSample pSample_HSTGameIntro;
		public PhantomSample pSample_Nudge1;
		public PhantomSample pSample_Nudge2;
		public PhantomSample pSample_Nudge3;
		public PhantomSample pSample_Nudge4;
		public PhantomSample pSample_RadioChatter1;
		/// <summary>
		/// The ten radio chatter clips are kept as separate fields, not in an array, so callers
		/// choose them by field name rather than by index.
		/// </summary>
		public PhantomSample pSample_RadioChatter10;
		public PhantomSample pSample_RadioChatter2;
		public PhantomSample pSample_RadioChatter3;
		public PhantomSample pSample_RadioChatter4;
		public PhantomSample pSample_RadioChatter5;
		public PhantomSample pSample_RadioChatter6;
		public PhantomSample pSample_RadioChatter7;
		public PhantomSample pSample_RadioChatter8;
		public PhantomSample pSample_RadioChatter9;
		public PhantomSample pSample_Rev_InitialsEnter;
		public PhantomSample pSample_ShakeBeforeNudge;
		public PhantomSample pSample_TurboExplosion;
		public PhantomSample pSample_en_US_HS_FreeSpinBonus;
		public PhantomSample pSample_en_US_HS_MoreOverboost;
		public PhantomSample pSample_en_US_HS_Overboost;
		/// <summary>
		/// Sized 3, BonusTrigger1 through BonusTrigger3.
		/// </summary>
		public PhantomSample[] pSamples_en_US_Speech_BonusTrigger;
		/// <summary>
		/// Sized 3. The third entry is the clip registered as "OverboostCopChatter2G", not a "3".
		/// </summary>
		public PhantomSample[] pSamples_en_US_Speech_OverboostCopChatter;

		#endregion
		#region TileMaps
		/// <summary>
		/// Tile map holding the nine reel symbols, in the order of the tileNames array in
		/// InitializeAssets.
		/// </summary>
		public PhantomTileMap pTileMap_Base;
		/// <summary>
		/// One animator per symbol, so pAnims_Base[i] animates tile i of pTileMap_Base.
		/// </summary>
		public AnimatingTileMap[] pAnims_Base;
		#endregion
		#region Textures
		#region Tokens
		/// <summary>
		/// Filled with eight entries in InitializeAssets, and the same texture name appears more
		/// than once. Each entry comes from its own GetPhantomTextureFromJSON call.
		/// </summary>
		public PhantomArrayList<PhantomTexture> pList_SeamOptions = new PhantomArrayList<PhantomTexture>();
		/// <summary>
		/// Texture fetched from the "SymbolDimmer" JSON entry.
		/// </summary>
		public PhantomTexture pTexture_SymbolDim;
		#endregion
		#endregion


		/// <summary>
		/// The field initializer creates only the outer level of three, with null inner arrays.
		/// InitializeAssets replaces the whole array with the one GetMechOverlays returns, so do
		/// not index it before that call.
		/// </summary>
		public AnimatingAEComposition[][][] aeComp_MechOverlays = new AnimatingAEComposition[3][][];

		/// <summary>
		/// Each composition field is filled by GetAeComposition using its name minus the "pAEComp_"
		/// prefix. The chasing scene tallies and the cop scene are set to loop, and the others keep
		/// their default loop setting.
		/// </summary>
		public AnimatingAEComposition pAEComp_CityChasingScene_TurboTally_AECompData;
		public AnimatingAEComposition pAEComp_DesertChasingScene_TurboTally_AECompData;
		public AnimatingAEComposition pAEComp_HelpPages_Page01_AECompData;
		public AnimatingAEComposition pAEComp_HelpPages_Page02_AECompData;
		public AnimatingAEComposition pAEComp_HelpPages_Page03_AECompData;
		public AnimatingAEComposition pAEComp_HelpPages_Page04_AECompData;
		public AnimatingAEComposition pAEComp_HighSpeedOverlay_Overlay_AECompData;
		public AnimatingAEComposition pAEComp_HighSpeedTally_tallyEnter_AECompData;
		public AnimatingAEComposition pAEComp_HighSpeedTally_tallyExit_AECompData;
		public AnimatingAEComposition pAEComp_HighSpeedTally_tallyStay_AECompData;
		public AnimatingAEComposition pAEComp_OverdriveChasingScene_TurboTally_AECompData;
		public AnimatingAEComposition pAEComp_ReelFrameComp_ReelFrameBG_AECompData;
		public AnimatingAEComposition pAEComp_SnowChasingScene_TurboTally_AECompData;
		public AnimatingAEComposition pAEComp_SymbolDimAnimation_SymbolDim_AECompData;
		public AnimatingAEComposition pAEComp_TurboFontAnimation_OverBoost_AECompData;
		public AnimatingAEComposition pAEComp_TurboFontAnimation_TurboMode_AECompData;

		public AnimatingAEComposition pAEComp_CopScene_TurboTally_AECompData;

		/// <summary>
		/// Only forwards the atlas to the base map; all loading happens in the two overrides below.
		/// </summary>
		public HighSpeedTurboAssetMap(Atlas atlas) : base(atlas) 
		{
		}

		/// <summary>
		/// Builds the load list for this game. It adds one AssetConfig, after whatever the base
		/// class adds, to the inherited assetConfigs collection.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			// Runs first, so that the base configs come before this game's bundle in assetConfigs.
			base.InitAssetConfigs();

			// Every file added below is loaded from this one bundle.
			AssetConfig assetConfig = new AssetConfig("HighSpeedTurbo.unity3d");
			
			// Registers the JSON descriptor groups by name. The integer argument is handed to the
			// helper exactly as given.
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "Alpha", 1);
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "Font", 1);
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "NonAlpha", 2);

			// Plain text assets. InitializeAssets turns them into the math loader, the coordinate
			// loader and the payline config, using these exact names.
			assetConfig.AddFileToLoad(new AssetData("HighSpeedTurbo96", AssetType.Text));
			assetConfig.AddFileToLoad(new AssetData("HighSpeedTurboCoords", AssetType.Text));
			assetConfig.AddFileToLoad(new AssetData("HighSpeedTurbo_PaylineConfiguration", AssetType.Text));

			// Compositions are wrapped with the view width and height from the base map. Each name
			// here must match a GetAeComposition call in InitializeAssets, for example
			// "CityChasingScene_TurboTally_AECompData" fills
			// pAEComp_CityChasingScene_TurboTally_AECompData.
			assetConfig.AddFileToLoad(new WrappedAssetData("CityChasingScene_TurboTally_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("DesertChasingScene_TurboTally_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("HelpPages_Page01_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("HelpPages_Page02_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("HelpPages_Page03_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("HelpPages_Page04_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("HighSpeedOverlay_Overlay_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("HighSpeedTally_tallyEnter_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("HighSpeedTally_tallyExit_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("HighSpeedTally_tallyStay_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("OverdriveChasingScene_TurboTally_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("ReelFrameComp_ReelFrameBG_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("SnowChasingScene_TurboTally_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("SymbolDimAnimation_SymbolDim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("TurboFontAnimation_OverBoost_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("TurboFontAnimation_TurboMode_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));

			assetConfig.AddFileToLoad(new WrappedAssetData("CopScene_TurboTally_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));

			// Lets the mechanical loader add its own reel-stop overlay compositions. The "Reel"
			// prefix and "_Reelstop" suffix must stay the same as the pair passed to
			// GetMechOverlays, or the overlays registered here will not be found there.
			pMechanicalLoader.AddAecompFilesToBeLoadedToAssetBundle(assetConfig, viewWidth, viewHeight, "Reel", "_Reelstop");

			// Particle systems are wrapped by type only, with no view size, unlike the
			// compositions above.
			assetConfig.AddFileToLoad(new WrappedAssetData("Bills", typeof(NewPhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("Coins", typeof(NewPhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("OverBoostEffect", typeof(NewPhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("OverDriveBackground", typeof(NewPhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("TurboFlame", typeof(NewPhantomParticleSystem)));

			// Audio entries take two names, a lookup key with the "SND_" prefix and a bundle file
			// name without it. GetPhantomSample uses the key, so "SND_Nudge1" is registered for
			// the file "Nudge1" and fetched as "SND_Nudge1".
			assetConfig.AddFileToLoad(new AssetData("SND_BigWinSFXHighSpeed", "BigWinSFXHighSpeed", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_CBStatic1", "CBStatic1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_CBStatic10", "CBStatic10", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_CBStatic2", "CBStatic2", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_CBStatic3", "CBStatic3", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_CBStatic4", "CBStatic4", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_CBStatic5", "CBStatic5", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_CBStatic6", "CBStatic6", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_CBStatic7", "CBStatic7", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_CBStatic8", "CBStatic8", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_CBStatic9", "CBStatic9", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_en_US_HS_Turbo", "en_US_HS_Turbo", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_en_US_Speech_BonusEnd1", "en_US_Speech_BonusEnd1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_en_US_Speech_BonusEnd2", "en_US_Speech_BonusEnd2", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_en_US_Speech_BonusMisc1", "en_US_Speech_BonusMisc1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_en_US_Speech_BonusMisc2", "en_US_Speech_BonusMisc2", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_en_US_Speech_BonusMisc3", "en_US_Speech_BonusMisc3", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_en_US_Speech_BonusMisc4", "en_US_Speech_BonusMisc4", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_en_US_Speech_BonusMisc5", "en_US_Speech_BonusMisc5", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_en_US_Speech_BonusMisc6", "en_US_Speech_BonusMisc6", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_en_US_Speech_BonusMisc7", "en_US_Speech_BonusMisc7", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_en_US_Speech_BonusMisc8", "en_US_Speech_BonusMisc8", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_en_US_Speech_BonusMisc9", "en_US_Speech_BonusMisc9", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_en_US_Speech_CopNearMiss1", "en_US_Speech_CopNearMiss1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_en_US_Speech_CopNearMiss2", "en_US_Speech_CopNearMiss2", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_en_US_Speech_TurboCopChatter1", "en_US_Speech_TurboCopChatter1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_en_US_Speech_TurboCopChatter2", "en_US_Speech_TurboCopChatter2", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_en_US_Speech_WinMedium1", "en_US_Speech_WinMedium1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_en_US_Speech_WinMedium2", "en_US_Speech_WinMedium2", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_en_US_Speech_WinMedium3", "en_US_Speech_WinMedium3", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_en_US_Speech_WinMedium4", "en_US_Speech_WinMedium4", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_en_US_Speech_WinMedium5", "en_US_Speech_WinMedium5", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_en_US_Speech_WinMedium6", "en_US_Speech_WinMedium6", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_en_US_Speech_WinMedium7", "en_US_Speech_WinMedium7", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_HighSpeedCarAppear", "HighSpeedCarAppear", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_HighSpeedCarEscape", "HighSpeedCarEscape", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_HighSpeedFSEnd", "HighSpeedFSEnd", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_HighSpeedFSIntroLoop", "HighSpeedFSIntroLoop", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_HighSpeedFSLoop", "HighSpeedFSLoop", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_HighSpeedFSLoopOverdrive", "HighSpeedFSLoopOverdrive", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_HighSpeedFSLoopTurbo", "HighSpeedFSLoopTurbo", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_HighSpeedGetawaySiren", "HighSpeedGetawaySiren", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_HighSpeedInitialsMusic", "HighSpeedInitialsMusic", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_HighSpeedMultiplierUp", "HighSpeedMultiplierUp", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_HighSpeedTriggerCarStart", "HighSpeedTriggerCarStart", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_HighSpeedTriggerHit", "HighSpeedTriggerHit", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_HSTGameIntro", "HSTGameIntro", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_Nudge1", "Nudge1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_Nudge2", "Nudge2", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_Nudge3", "Nudge3", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_Nudge4", "Nudge4", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_RadioChatter1", "RadioChatter1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_RadioChatter10", "RadioChatter10", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_RadioChatter2", "RadioChatter2", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_RadioChatter3", "RadioChatter3", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_RadioChatter4", "RadioChatter4", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_RadioChatter5", "RadioChatter5", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_RadioChatter6", "RadioChatter6", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_RadioChatter7", "RadioChatter7", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_RadioChatter8", "RadioChatter8", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_RadioChatter9", "RadioChatter9", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_Rev_InitialsEnter", "Rev_InitialsEnter", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_ShakeBeforeNudge", "ShakeBeforeNudge", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_TurboExplosion", "TurboExplosion", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_en_US_HS_FreeSpinBonus", "en_US_HS_FreeSpinBonus", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_en_US_HS_MoreOverboost", "en_US_HS_MoreOverboost", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_en_US_HS_Overboost", "en_US_HS_Overboost", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_en_US_Speech_BonusTrigger1", "en_US_Speech_BonusTrigger1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_en_US_Speech_BonusTrigger2", "en_US_Speech_BonusTrigger2", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_en_US_Speech_BonusTrigger3", "en_US_Speech_BonusTrigger3", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_en_US_Speech_OverboostCopChatter1", "en_US_Speech_OverboostCopChatter1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_en_US_Speech_OverboostCopChatter2", "en_US_Speech_OverboostCopChatter2", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_en_US_Speech_OverboostCopChatter2G", "en_US_Speech_OverboostCopChatter2G", AssetType.Audio));
			
			// The config is added to the list only after every file has been added to it.
			assetConfigs.Add(assetConfig);
		}

		/// <summary>
		/// Reads back every asset registered in InitAssetConfigs and stores it in the matching
		/// field. It also builds the derived objects: the tile animators, the seam list and the
		/// mechanical overlays.
		/// </summary>
		protected override void InitializeAssets()
		{
			// Base assets are set up before this game's fields are filled.
			base.InitializeAssets();

			base.InitializeAssets();

			//Initialize coordloaders
			pCoords = GetCoordLoader("HighSpeedTurboCoords");
			// Parses "HighSpeedTurbo96" with both boolean options passed as false.
			pMaths = GetMathLoader("HighSpeedTurbo96", false, false);
			// The payline config is built from the text content of the asset, not from the asset
			// object itself.
			pPaylines = new PaylineConfigData(GetTextAsset("HighSpeedTurbo_PaylineConfiguration").text);

			#region Base & Animators
			// The position of each name is its symbol index across the tile map and the animators:
			// A through F are 0 to 5, BonusSymbol is 6, BonusEndSymbol is 7 and BlankSymbol is 8.
			// Reordering this list changes which symbol every index refers to.
			string[] tileNames = new string[]
			{
				"ASymbol",
				"BSymbol",
				"CSymbol",
				"DSymbol",
				"ESymbol",
				"FSymbol",
				"BonusSymbol",
				"BonusEndSymbol",
				"BlankSymbol",
			};

            pTileMap_Base = new PhantomTileMap();

			// Sized from the name list, which gives nine animators.
			pAnims_Base = new AnimatingTileMap[tileNames.Length];
			
			// Builds the tile map from the names, in array order.
			pTileMap_Base = GetPhantomTileMap(tileNames);

			//Initialize the base animators.
			for (int i = 0; i < tileNames.Length; i++)
			{
				// Each animator points at the same tile map twice and uses the same index i for
				// all three index arguments. For example, i = 6 gives the BonusSymbol animator,
				// with 16f and the remaining arguments the same for every symbol.
				pAnims_Base[i] = new AnimatingTileMap(pTileMap_Base, pTileMap_Base, i, i, i, 16f, false, 0f, 0, 0);
			}

			#region Tokens

			// Appends eight seam textures. Indices 0 to 2 are Seam03, indices 3, 5 and 7 are
			// Seam01, and indices 4 and 6 are Seam02. The list is only appended to, so it holds
			// these eight entries after one run on a new instance.
			pList_SeamOptions.Add(GetPhantomTextureFromJSON("Seam03"));
			pList_SeamOptions.Add(GetPhantomTextureFromJSON("Seam03"));
			pList_SeamOptions.Add(GetPhantomTextureFromJSON("Seam03"));
			pList_SeamOptions.Add(GetPhantomTextureFromJSON("Seam01"));
			pList_SeamOptions.Add(GetPhantomTextureFromJSON("Seam02"));
			pList_SeamOptions.Add(GetPhantomTextureFromJSON("Seam01"));
			pList_SeamOptions.Add(GetPhantomTextureFromJSON("Seam02"));
			pList_SeamOptions.Add(GetPhantomTextureFromJSON("Seam01"));
			// GetAeComposition is passed as a method, so the loader can fetch each overlay by name
			// using the same "Reel"/"_Reelstop" pair used at registration. The result replaces the
			// partly empty array from the field initializer.
			aeComp_MechOverlays = pMechanicalLoader.GetMechOverlays(GetAeComposition, "Reel", "_Reelstop");

			#endregion
			#endregion
			#region Fonts

			// Reads glyphs from "Font1", which is registered through the "Font" JSON group.
			pFont_HighSpeedFont = GetPhantomFont("Font1", "HighSpeedFont_");

			#endregion

			#region PhantomTextures
			// Texture from the "SymbolDimmer" JSON entry, separate from the SymbolDim composition
			// below.
			pTexture_SymbolDim = GetPhantomTextureFromJSON("SymbolDimmer");
			#endregion

			#region AE Comps
			// The City, Desert, Overdrive, Snow and Cop tally scenes are set to loop right after
			// they are fetched. The help pages, tally enter/stay/exit and font animations are left
			// as they load.
			pAEComp_CityChasingScene_TurboTally_AECompData = GetAeComposition("CityChasingScene_TurboTally_AECompData");
			pAEComp_CityChasingScene_TurboTally_AECompData.SetLoopFlag(true);
			pAEComp_DesertChasingScene_TurboTally_AECompData = GetAeComposition("DesertChasingScene_TurboTally_AECompData");
			pAEComp_DesertChasingScene_TurboTally_AECompData.SetLoopFlag(true);
			// The four help pages are fetched in page order and their loop setting is not changed.
			pAEComp_HelpPages_Page01_AECompData = GetAeComposition("HelpPages_Page01_AECompData");
			pAEComp_HelpPages_Page02_AECompData = GetAeComposition("HelpPages_Page02_AECompData");
			pAEComp_HelpPages_Page03_AECompData = GetAeComposition("HelpPages_Page03_AECompData");
			pAEComp_HelpPages_Page04_AECompData = GetAeComposition("HelpPages_Page04_AECompData");
			pAEComp_HighSpeedOverlay_Overlay_AECompData = GetAeComposition("HighSpeedOverlay_Overlay_AECompData");
			// Enter, exit and stay are separate compositions, not one looping clip.
			pAEComp_HighSpeedTally_tallyEnter_AECompData = GetAeComposition("HighSpeedTally_tallyEnter_AECompData");
			pAEComp_HighSpeedTally_tallyExit_AECompData = GetAeComposition("HighSpeedTally_tallyExit_AECompData");
			pAEComp_HighSpeedTally_tallyStay_AECompData = GetAeComposition("HighSpeedTally_tallyStay_AECompData");
			pAEComp_OverdriveChasingScene_TurboTally_AECompData = GetAeComposition("OverdriveChasingScene_TurboTally_AECompData");
			pAEComp_OverdriveChasingScene_TurboTally_AECompData.SetLoopFlag(true);
			pAEComp_ReelFrameComp_ReelFrameBG_AECompData = GetAeComposition("ReelFrameComp_ReelFrameBG_AECompData");
			pAEComp_SnowChasingScene_TurboTally_AECompData = GetAeComposition("SnowChasingScene_TurboTally_AECompData");
			pAEComp_SnowChasingScene_TurboTally_AECompData.SetLoopFlag(true);
			pAEComp_SymbolDimAnimation_SymbolDim_AECompData = GetAeComposition("SymbolDimAnimation_SymbolDim_AECompData");
			pAEComp_TurboFontAnimation_OverBoost_AECompData = GetAeComposition("TurboFontAnimation_OverBoost_AECompData");
			pAEComp_TurboFontAnimation_TurboMode_AECompData = GetAeComposition("TurboFontAnimation_TurboMode_AECompData");

			// The cop scene is fetched after the other compositions and, like the chasing scenes,
			// set to loop.
			pAEComp_CopScene_TurboTally_AECompData = GetAeComposition("CopScene_TurboTally_AECompData");
			pAEComp_CopScene_TurboTally_AECompData.SetLoopFlag(true);
			#endregion

			#region Particles
			// Each name must match a particle WrappedAssetData in InitAssetConfigs.
			pParticle_Bills = GetNewParticleSystem("Bills");
			pParticle_Coins = GetNewParticleSystem("Coins");
			pParticle_OverBoostEffect = GetNewParticleSystem("OverBoostEffect");
			pParticle_OverDriveBackground = GetNewParticleSystem("OverDriveBackground");
			pParticle_TurboFlame = GetNewParticleSystem("TurboFlame");
			#endregion

			#region Samples
			// Every sample is fetched by its "SND_" key, with the same true flag passed on each
			// call.
			pSample_BigWinSFXHighSpeed = GetPhantomSample("SND_BigWinSFXHighSpeed", true);
			// Fixed size 10 to match CBStatic1 to CBStatic10. The index is the clip number minus
			// one, so CBStatic10 sits at index 9.
			pSamples_CBStatic = new PhantomSample[10];
			pSamples_CBStatic[0] = GetPhantomSample("SND_CBStatic1", true);
			pSamples_CBStatic[1] = GetPhantomSample("SND_CBStatic2", true);
			pSamples_CBStatic[2] = GetPhantomSample("SND_CBStatic3", true);
			pSamples_CBStatic[3] = GetPhantomSample("SND_CBStatic4", true);
			pSamples_CBStatic[4] = GetPhantomSample("SND_CBStatic5", true);
			pSamples_CBStatic[5] = GetPhantomSample("SND_CBStatic6", true);
			pSamples_CBStatic[6] = GetPhantomSample("SND_CBStatic7", true);
			pSamples_CBStatic[7] = GetPhantomSample("SND_CBStatic8", true);
			pSamples_CBStatic[8] = GetPhantomSample("SND_CBStatic9", true);
			pSamples_CBStatic[9] = GetPhantomSample("SND_CBStatic10", true);
			pSample_en_US_HS_Turbo = GetPhantomSample("SND_en_US_HS_Turbo", true);
			// Arrays are created at exactly the number of numbered clips, so each slot is filled
			// and none is left null.
			pSamples_en_US_Speech_BonusEnd = new PhantomSample[2];
			pSamples_en_US_Speech_BonusEnd[0] = GetPhantomSample("SND_en_US_Speech_BonusEnd1", true);
			pSamples_en_US_Speech_BonusEnd[1] = GetPhantomSample("SND_en_US_Speech_BonusEnd2", true);
			pSamples_en_US_Speech_BonusMisc = new PhantomSample[9];
			pSamples_en_US_Speech_BonusMisc[0] = GetPhantomSample("SND_en_US_Speech_BonusMisc1", true);
			pSamples_en_US_Speech_BonusMisc[1] = GetPhantomSample("SND_en_US_Speech_BonusMisc2", true);
			pSamples_en_US_Speech_BonusMisc[2] = GetPhantomSample("SND_en_US_Speech_BonusMisc3", true);
			pSamples_en_US_Speech_BonusMisc[3] = GetPhantomSample("SND_en_US_Speech_BonusMisc4", true);
			pSamples_en_US_Speech_BonusMisc[4] = GetPhantomSample("SND_en_US_Speech_BonusMisc5", true);
			pSamples_en_US_Speech_BonusMisc[5] = GetPhantomSample("SND_en_US_Speech_BonusMisc6", true);
			pSamples_en_US_Speech_BonusMisc[6] = GetPhantomSample("SND_en_US_Speech_BonusMisc7", true);
			pSamples_en_US_Speech_BonusMisc[7] = GetPhantomSample("SND_en_US_Speech_BonusMisc8", true);
			pSamples_en_US_Speech_BonusMisc[8] = GetPhantomSample("SND_en_US_Speech_BonusMisc9", true);
			pSamples_en_US_Speech_CopNearMiss = new PhantomSample[2];
			pSamples_en_US_Speech_CopNearMiss[0] = GetPhantomSample("SND_en_US_Speech_CopNearMiss1", true);
			pSamples_en_US_Speech_CopNearMiss[1] = GetPhantomSample("SND_en_US_Speech_CopNearMiss2", true);
			pSamples_en_US_Speech_TurboCopChatter = new PhantomSample[2];
			pSamples_en_US_Speech_TurboCopChatter[0] = GetPhantomSample("SND_en_US_Speech_TurboCopChatter1", true);
			pSamples_en_US_Speech_TurboCopChatter[1] = GetPhantomSample("SND_en_US_Speech_TurboCopChatter2", true);
			// Seven slots, one for each WinMedium clip.
			pSamples_en_US_Speech_WinMedium = new PhantomSample[7];
			pSamples_en_US_Speech_WinMedium[0] = GetPhantomSample("SND_en_US_Speech_WinMedium1", true);
			pSamples_en_US_Speech_WinMedium[1] = GetPhantomSample("SND_en_US_Speech_WinMedium2", true);
			pSamples_en_US_Speech_WinMedium[2] = GetPhantomSample("SND_en_US_Speech_WinMedium3", true);
			pSamples_en_US_Speech_WinMedium[3] = GetPhantomSample("SND_en_US_Speech_WinMedium4", true);
			pSamples_en_US_Speech_WinMedium[4] = GetPhantomSample("SND_en_US_Speech_WinMedium5", true);
			pSamples_en_US_Speech_WinMedium[5] = GetPhantomSample("SND_en_US_Speech_WinMedium6", true);
			pSamples_en_US_Speech_WinMedium[6] = GetPhantomSample("SND_en_US_Speech_WinMedium7", true);
			pSample_HighSpeedCarAppear = GetPhantomSample("SND_HighSpeedCarAppear", true);
			pSample_HighSpeedCarEscape = GetPhantomSample("SND_HighSpeedCarEscape", true);
			pSample_HighSpeedFSEnd = GetPhantomSample("SND_HighSpeedFSEnd", true);
			pSample_HighSpeedFSIntroLoop = GetPhantomSample("SND_HighSpeedFSIntroLoop", true);
			pSample_HighSpeedFSLoop = GetPhantomSample("SND_HighSpeedFSLoop", true);
			pSample_HighSpeedFSLoopOverdrive = GetPhantomSample("SND_HighSpeedFSLoopOverdrive", true);
			pSample_HighSpeedFSLoopTurbo = GetPhantomSample("SND_HighSpeedFSLoopTurbo", true);
			pSample_HighSpeedGetawaySiren = GetPhantomSample("SND_HighSpeedGetawaySiren", true);
			pSample_HighSpeedInitialsMusic = GetPhantomSample("SND_HighSpeedInitialsMusic", true);
			pSample_HighSpeedMultiplierUp = GetPhantomSample("SND_HighSpeedMultiplierUp", true);
			pSample_HighSpeedTriggerCarStart = GetPhantomSample("SND_HighSpeedTriggerCarStart", true);
			pSample_HighSpeedTriggerHit = GetPhantomSample("SND_HighSpeedTriggerHit", true);
			pSample_HSTGameIntro = GetPhantomSample("SND_HSTGameIntro", true);
			pSample_Nudge1 = GetPhantomSample("SND_Nudge1", true);
			pSample_Nudge2 = GetPhantomSample("SND_Nudge2", true);
			pSample_Nudge3 = GetPhantomSample("SND_Nudge3", true);
			pSample_Nudge4 = GetPhantomSample("SND_Nudge4", true);
			// Radio chatter clips go into separate fields, so their assignment order does not
			// matter.
			pSample_RadioChatter1 = GetPhantomSample("SND_RadioChatter1", true);
			pSample_RadioChatter10 = GetPhantomSample("SND_RadioChatter10", true);
			pSample_RadioChatter2 = GetPhantomSample("SND_RadioChatter2", true);
			pSample_RadioChatter3 = GetPhantomSample("SND_RadioChatter3", true);
			pSample_RadioChatter4 = GetPhantomSample("SND_RadioChatter4", true);
			pSample_RadioChatter5 = GetPhantomSample("SND_RadioChatter5", true);
			pSample_RadioChatter6 = GetPhantomSample("SND_RadioChatter6", true);
			pSample_RadioChatter7 = GetPhantomSample("SND_RadioChatter7", true);
			pSample_RadioChatter8 = GetPhantomSample("SND_RadioChatter8", true);
			pSample_RadioChatter9 = GetPhantomSample("SND_RadioChatter9", true);
			pSample_Rev_InitialsEnter = GetPhantomSample("SND_Rev_InitialsEnter", true);
			pSample_ShakeBeforeNudge = GetPhantomSample("SND_ShakeBeforeNudge", true);
			pSample_TurboExplosion = GetPhantomSample("SND_TurboExplosion", true);
			pSample_en_US_HS_FreeSpinBonus = GetPhantomSample("SND_en_US_HS_FreeSpinBonus", true);
			pSample_en_US_HS_MoreOverboost = GetPhantomSample("SND_en_US_HS_MoreOverboost", true);
			pSample_en_US_HS_Overboost = GetPhantomSample("SND_en_US_HS_Overboost", true);
			// Three bonus trigger lines at indices 0 to 2.
			pSamples_en_US_Speech_BonusTrigger = new PhantomSample[3];
			pSamples_en_US_Speech_BonusTrigger[0] = GetPhantomSample("SND_en_US_Speech_BonusTrigger1", true);
			pSamples_en_US_Speech_BonusTrigger[1] = GetPhantomSample("SND_en_US_Speech_BonusTrigger2", true);
			pSamples_en_US_Speech_BonusTrigger[2] = GetPhantomSample("SND_en_US_Speech_BonusTrigger3", true);
			// Three overboost cop chatter lines.
			pSamples_en_US_Speech_OverboostCopChatter = new PhantomSample[3];
			pSamples_en_US_Speech_OverboostCopChatter[0] = GetPhantomSample("SND_en_US_Speech_OverboostCopChatter1", true);
			pSamples_en_US_Speech_OverboostCopChatter[1] = GetPhantomSample("SND_en_US_Speech_OverboostCopChatter2", true);
			// The third slot loads the "2G" clip, so index 2 does not hold a clip numbered 3.
			pSamples_en_US_Speech_OverboostCopChatter[2] = GetPhantomSample("SND_en_US_Speech_OverboostCopChatter2G", true);
			#endregion
		}

	}
}
