/*
 * Registers this game's textures, fonts, compositions, particle systems, sounds and coordinate and
 * math text files on one asset config, then fetches each one by the same name into public fields,
 * and builds positioned sprites from those fields. InitAssetConfigs lists the files.
 * InitializeAssets looks up every stored asset by the names listed there, so the two methods must
 * be edited together. The helper methods read the stored templates and index into the
 * screen-coordinate loader to place sprites. They need InitializeAssets to have run first, because
 * the templates and cl_pCoords are null until then.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra.Velranex.QuickHitPBWS;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.QuickHitPBWS
{
    /// <summary>
    /// QuickHitPBWS Asset Map
    /// </summary>
	public class QuickHitPBWSAssetMap : AssetMap 
	{
		/// <summary>
		/// Eleven tile maps, one per symbol index 0 to 10. InitializeAssets creates each one with
		/// its own index as the third constructor argument.
		/// </summary>
		public AnimatingTileMap[] pAnimTileMap_MainStaticSymbols;		// Basegame static symbols
		public AnimatingTileMap[] pAnimTileMap_FreeStaticSymbols;		// Freespins Static symbols
		public PhantomTexture pTexture_BaseBanner; 					// Banner for basegame
		public PhantomTexture pTexture_PickBanner;						// Banner for pickem
		public PhantomTexture pTexture_BonusBanner;					// Banner for Bonus
		public PhantomTexture pTexture_RedDot;							// Red Dot
		/// <summary>
		/// Seven award textures in prize-type order, from PickEmAwardTwenty at index 0 to
		/// PickEmAwardWild at index 6. GetPrizeTexture uses a prize type directly as the index into
		/// this array.
		/// </summary>
		public PhantomTexture[] pTextures_Pickem;						// Textures for picking
		public PhantomFont pFont_PaylineFont;							// Payline Font
		public PhantomFont pFont_ScatterPays;							// Scatter Pays Font
		public AnimatingAEComposition[] pAeComps_HelpPages;			// Help Pages
		/// <summary>
		/// Indexed by symbol: 0 is A, 1 is platinum, 2 to 8 are B to H, 9 is bonus and 10 is quick
		/// hit. pAeComps_FGSymbols uses the same order.
		/// </summary>
		public AnimatingAEComposition[] pAeComps_BaseSymbols;			// Base game Symbol anims
		public AnimatingAEComposition[] pAeComps_FGSymbols;			// FG symbol anims
		/// <summary>
		/// Holds the MeterCoordsOne, MeterCoordsTwo and MeterCoordsThree compositions at indices 0,
		/// 1 and 2.
		/// </summary>
		public AnimatingAEComposition[] pAecomps_BGInfoText;			// Infotext for base
		public AnimatingAEComposition pAEComp_BackgroundReelPlate_ReelPlate_AECompData; // Background Reelplate
		public AnimatingAEComposition pAEComp_BGReelPlateHit_BGReelPlateHit_AECompData; // BG reelplate hit
		public AnimatingAEComposition pAEComp_BonusTransition_BonusTransition_AECompData; // Picking bonus
		public AnimatingAEComposition pAEComp_FGReelPlateHit_FGReelPlateHit_AECompData; // FG reelplate hit
		public AnimatingAEComposition pAEComp_PickEmAward_PickEmAward_AECompData;// Pickem award animations
		public AnimatingAEComposition pAEComp_SymbolTally_SymbolTally_AECompData;// symbol tally
		public AnimatingAEComposition pAEComp_Transition_Transition_AECompData; // bg to fg transition
		public AnimatingAEComposition pAEComp_PickemShadow;							// Pickem Shadow
		public NewPhantomParticleSystem pParticleSystem_FGStarTrail;			// FG Particle trail
		public NewPhantomParticleSystem pParticleSystem_RedChaser;				// Red chaser particles
		public NewPhantomParticleSystem pParticleSystem_StarTrail;			
		public NewPhantomParticleSystem pParticleSystem_WildSparkles;	
		/// <summary>
		/// Holds SND_norvatix1 to SND_norvatix4 at indices 0 to 3.
		/// </summary>
		public PhantomSample[] pSamples_NorvaTix; 						// Reel Spin
		/// <summary>
		/// Holds QH_FG_Anticipation_1b to QH_FG_Anticipation_3b at indices 0 to 2.
		/// </summary>
		public PhantomSample[] pSamples_FGAnticipation;					// Reel Spins during FG Anticipation
		public PhantomSample pSample_AnticipationSpin; 				// Anticipation Spin
		public PhantomSample pSample_credit_end; 						// Hopper End
		public PhantomSample pSample_credit; 							// Hopper
		public PhantomSample pSample_credit_short;						// Hopper short!
		public PhantomSample pSample_DrumFill;							// drum fill sound
		public PhantomSample pSample_FreeGameIntro;					// Fg intro
		public PhantomSample pSample_hit8; 							
		public PhantomSample pSample_jackpot_celebration;				// Jackpot celebration
		public PhantomSample pSample_MatchThree;						// Match 3 Hits
		public PhantomSample pSample_Match_20FreeGames;				// 20 free games
		public PhantomSample pSample_PickIntro;						// Pickem Intro
		public PhantomSample pSample_ProgressiveAlarm;					// Jackpot Alarm
		public PhantomSample pSample_QHBW_PickLoop;					// Pickem loop
		public PhantomSample pSample_QHBW_Select;						// Pick Succesful
		public PhantomSample pSample_QH_FullGroove;					// Full Groove
		public PhantomSample pSample_QH_Tag;							// QH Tag
		public PhantomSample pSample_reelstop;							// Reel stop
		public PhantomSample pSample_Select_4;							
		public PhantomSample pSample_HopperCoins;
		/// <summary>
		/// Filled from the SND_hopperCoinsClap file, not from a file named after this field.
		/// </summary>
		public PhantomSample pSample_Hopper;
		/// <summary>
		/// Screen rectangles that the helpers look up by fixed index. The field is null until
		/// InitializeAssets assigns it, so any helper that reads it fails with a null reference if
		/// called earlier.
		/// </summary>
		public CoordLoader cl_pCoords;
		/// <summary>
		/// Loaded from the QuickHitPlatinumBlackAndWhiteSevens96 text file with both flags false.
		/// This class only stores it and never reads it.
		/// </summary>
		public MathLoader ml_pMath;
		/// <summary>
		/// One instance shared by every call of GetRandomLosingPrizes, so whatever state it keeps
		/// between draws carries over from one call to the next.
		/// </summary>
		private HydraRandomWithoutRepeat _rwor_randomPickTextures;

		/// <summary>
		/// Creates the pick-texture generator with bounds 0 and 7. Its values are used as prize
		/// types by GetPrizeTexture, which produces a textured sprite only for 0 through 6.
		/// </summary>
		public QuickHitPBWSAssetMap( Atlas atlas ) : base( atlas ) 
		{
			this._rwor_randomPickTextures = new HydraRandomWithoutRepeat(0, 7);
		}

       //-------------------------------------------------------------------------
		protected override void InitAssetConfigs() 
		{ 
			// The base configs are set up before this game's own config is built.
			base.InitAssetConfigs();
			// Every file below goes into this single config for the QuickHitPBWS.unity3d bundle.
			// Each key must match the name that InitializeAssets asks for.
			AssetConfig assetConfig = new AssetConfig( "QuickHitPBWS.unity3d" );
			
            // Add the animating symbols
            AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "Alpha", AssetType.Texture);
            // Registers the JSON texture groups under Alpha and NonAlpha, each with its matching
            // texture asset type.
            AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "NonAlpha", AssetType.TextureNonAlpha);
			
			// Add the font
			assetConfig.AddFileToLoad( new JsonAssetData( "Font1" ) );

            //AEComps
            assetConfig.AddFileToLoad(new WrappedAssetData("BackgroundReelPlate_ReelPlate_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            // Each composition is wrapped with the inherited viewWidth and viewHeight. The six
            // help pages must keep the two-digit names 01 to 06 that the InitializeAssets loop
            // builds.
            assetConfig.AddFileToLoad(new WrappedAssetData("BGReelPlateHit_BGReelPlateHit_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("BonusTransition_BonusTransition_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("FGReelPlateHit_FGReelPlateHit_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("HelpPages_HelpPage01_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("HelpPages_HelpPage02_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("HelpPages_HelpPage03_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("HelpPages_HelpPage04_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("HelpPages_HelpPage05_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("HelpPages_HelpPage06_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));

            assetConfig.AddFileToLoad(new WrappedAssetData("PickEmAward_PickEmAward_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            // No FG platinum symbol file is registered. The FG symbol array reuses the BG platinum
            // animation instead.
            assetConfig.AddFileToLoad(new WrappedAssetData("SymbolAnims_BGBonusSymbolAnim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("SymbolAnims_BGPlatinumSymbolAnim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("SymbolAnims_BGQuickHitAnim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("SymbolAnims_BGSymbolA_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("SymbolAnims_BGSymbolBAnim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("SymbolAnims_BGSymbolCAnim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("SymbolAnims_BGSymbolDAnim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("SymbolAnims_BGSymbolEHit_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("SymbolAnims_BGSymbolFHit_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("SymbolAnims_BGSymbolGAnim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("SymbolAnims_BGSymbolHAnim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("SymbolAnims_FGBonusSymbolAnim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("SymbolAnims_FGQuickHitAnim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("SymbolAnims_FGSymbolA_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("SymbolAnims_FGSymbolBAnim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("SymbolAnims_FGSymbolCAnim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("SymbolAnims_FGSymbolDAnim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("SymbolAnims_FGSymbolEHit_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("SymbolAnims_FGSymbolFHit_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("SymbolAnims_FGSymbolGAnim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("SymbolAnims_FGSymbolHAnim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("SymbolTally_SymbolTally_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("Transition_Transition_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            // These three meter compositions fill pAecomps_BGInfoText in the order One, Two,
            // Three.
            assetConfig.AddFileToLoad(new WrappedAssetData("BackgroundReelPlate_MeterCoordsOne_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("BackgroundReelPlate_MeterCoordsTwo_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("BackgroundReelPlate_MeterCoordsThree_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("PickEmAward_PickEmShadowReveal_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			
			//ParticleSystems
			assetConfig.AddFileToLoad(new WrappedAssetData("FGStarTrail", typeof(NewPhantomParticleSystem)));
			// Particle systems are wrapped without a view size, unlike the compositions above.
			assetConfig.AddFileToLoad(new WrappedAssetData("RedChaser", typeof(NewPhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("StarTrail", typeof(NewPhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("WildSparkles", typeof(NewPhantomParticleSystem)));
			
			// Add reel spin sounds
			for(int i = 0; i < 4; i++) {assetConfig.AddFileToLoad(new AssetData("SND_norvatix" + (i+1).ToString(), "norvatix"+(i+1).ToString(), AssetType.Audio));}
			// Get FG anticipation Sounds
			for(int i = 0; i < 3; i++) {assetConfig.AddFileToLoad(new AssetData("QH_FG_Anticipation_" + (i+1).ToString() + "b", "QH_FG_Anticipation_" + (i+1).ToString() + "b", AssetType.Audio));}
			
			// Sound Files
			assetConfig.AddFileToLoad(new AssetData("SND_AnticipationSpin", "AnticipationSpin", AssetType.Audio));
			// The loops above build names from i+1. For example, i = 0 registers key SND_norvatix1
			// with file norvatix1, and i = 2 in the second loop registers QH_FG_Anticipation_3b as
			// both key and file. The single sounds below use an SND_ key with a bare file name.
			assetConfig.AddFileToLoad(new AssetData("SND_credit_end", "credit_end", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_credit", "credit", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_credit_short", "credit_short", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_DrumFill", "DrumFill", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_FreeGameIntro", "FreeGameIntro", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_hit8", "hit8", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_jackpot_celebration", "jackpot_celebration", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_MatchThree", "MatchThree", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_Match_20FreeGames", "Match_20FreeGames", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_PickIntro", "PickIntro", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_ProgressiveAlarm", "ProgressiveAlarm", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_QHBW_PickLoop", "QHBW_PickLoop", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_QHBW_Select", "QHBW_Select", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_QH_FullGroove", "QH_FullGroove", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_QH_Tag", "QH_Tag", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_reelstop", "reelstop", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_Select_4", "Select_4", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_hopperCoins", "hopperCoins", AssetType.Audio));
			// SND_hopperCoinsClap is the file later stored in pSample_Hopper.
			assetConfig.AddFileToLoad(new AssetData("SND_hopperCoinsClap", "hopperCoinsClap", AssetType.Audio));
			
			
	        //Coordinate data
	        assetConfig.AddFileToLoad(new AssetData("QuickHitPlatinumBlackAndWhiteSevensScreenCoords", AssetType.Text));
	        // Both are text assets. The ScreenCoords file becomes cl_pCoords and the 96 file
	        // becomes ml_pMath in InitializeAssets.
	        assetConfig.AddFileToLoad(new AssetData("QuickHitPlatinumBlackAndWhiteSevens96", AssetType.Text));
	        
			// The config joins the inherited assetConfigs list only after all its files have been
			// added.
			assetConfigs.Add( assetConfig );

		}

       //-------------------------------------------------------------------------
		protected override void InitializeAssets() 
		{ 
			// Base assets are initialised first. Each field below is then filled by looking up a
			// name registered in InitAssetConfigs.
			base.InitializeAssets(); 			

			// Get textures
			pTexture_BaseBanner = GetPhantomTextureFromJSON("BGBanner");
			pTexture_BonusBanner = GetPhantomTextureFromJSON("FGBanner");
			pTexture_PickBanner = GetPhantomTextureFromJSON("BonusPickBanner");
			pTexture_RedDot = GetPhantomTextureFromJSON("RedCheckDot");
			// The array order here is the prize-type order shared by GetPrizeTexture,
			// GetRandomLosingPrizes and GetPickemSprites.
			pTextures_Pickem = new PhantomTexture[7];
			pTextures_Pickem[0] = GetPhantomTextureFromJSON("PickEmAwardTwenty");
			pTextures_Pickem[1] = GetPhantomTextureFromJSON("PickEmAwardFifteen");
			pTextures_Pickem[2] = GetPhantomTextureFromJSON("PickEmAwardEleven");
			pTextures_Pickem[3] = GetPhantomTextureFromJSON("PickEmAwardTen");
			pTextures_Pickem[4] = GetPhantomTextureFromJSON("PickEmAwardSeven");
			pTextures_Pickem[5] = GetPhantomTextureFromJSON("PickEmAwardFive");
			pTextures_Pickem[6] = GetPhantomTextureFromJSON("PickEmAwardWild");
			// Create Animating TileMaps
			pAnimTileMap_MainStaticSymbols = new AnimatingTileMap[11];
			pAnimTileMap_FreeStaticSymbols = new AnimatingTileMap[11];
			
			// Get HelpPages
			pAeComps_HelpPages = new AnimatingAEComposition[6];
			// The fixed "0" prefix plus i+1 gives HelpPage01 to HelpPage06. The names only match
			// the registered files while there are at most nine pages.
			for(int i = 0; i < this.pAeComps_HelpPages.Length; i++)
			{
				this.pAeComps_HelpPages[i] = this.GetAeComposition("HelpPages_HelpPage0" + (i+1).ToString() + "_AECompData");
			}


			// Index 0 is MeterCoordsOne, 1 is MeterCoordsTwo and 2 is MeterCoordsThree.
			pAecomps_BGInfoText = new AnimatingAEComposition[3];
			pAecomps_BGInfoText[0] = this.GetAeComposition("BackgroundReelPlate_MeterCoordsOne_AECompData");
			pAecomps_BGInfoText[1] = this.GetAeComposition("BackgroundReelPlate_MeterCoordsTwo_AECompData");
			pAecomps_BGInfoText[2] = this.GetAeComposition("BackgroundReelPlate_MeterCoordsThree_AECompData");
			
			// Get Base Symbol and FG symbol anims
			pAeComps_BaseSymbols = new AnimatingAEComposition[11];
			pAeComps_BaseSymbols[0] = GetAeComposition("SymbolAnims_BGSymbolA_AECompData");
			pAeComps_BaseSymbols[1] = GetAeComposition("SymbolAnims_BGPlatinumSymbolAnim_AECompData");
			pAeComps_BaseSymbols[2] = GetAeComposition("SymbolAnims_BGSymbolBAnim_AECompData");
			pAeComps_BaseSymbols[3] = GetAeComposition("SymbolAnims_BGSymbolCAnim_AECompData");
			pAeComps_BaseSymbols[4] = GetAeComposition("SymbolAnims_BGSymbolDAnim_AECompData");
			pAeComps_BaseSymbols[5] = GetAeComposition("SymbolAnims_BGSymbolEHit_AECompData");
			pAeComps_BaseSymbols[6] = GetAeComposition("SymbolAnims_BGSymbolFHit_AECompData");
			pAeComps_BaseSymbols[7] = GetAeComposition("SymbolAnims_BGSymbolGAnim_AECompData");
			pAeComps_BaseSymbols[8] = GetAeComposition("SymbolAnims_BGSymbolHAnim_AECompData");
			pAeComps_BaseSymbols[9] = GetAeComposition("SymbolAnims_BGBonusSymbolAnim_AECompData");
			pAeComps_BaseSymbols[10] = GetAeComposition("SymbolAnims_BGQuickHitAnim_AECompData");
			
			// Get FG Symbols
			pAeComps_FGSymbols = new AnimatingAEComposition[11];
			pAeComps_FGSymbols[0] = GetAeComposition("SymbolAnims_FGSymbolA_AECompData");
			// Index 1 takes the BG platinum animation, because no FG platinum file exists in the
			// config.
			pAeComps_FGSymbols[1] = GetAeComposition("SymbolAnims_BGPlatinumSymbolAnim_AECompData");
			pAeComps_FGSymbols[2] = GetAeComposition("SymbolAnims_FGSymbolBAnim_AECompData");
			pAeComps_FGSymbols[3] = GetAeComposition("SymbolAnims_FGSymbolCAnim_AECompData");
			pAeComps_FGSymbols[4] = GetAeComposition("SymbolAnims_FGSymbolDAnim_AECompData");
			pAeComps_FGSymbols[5] = GetAeComposition("SymbolAnims_FGSymbolEHit_AECompData");
			pAeComps_FGSymbols[6] = GetAeComposition("SymbolAnims_FGSymbolFHit_AECompData");
			pAeComps_FGSymbols[7] = GetAeComposition("SymbolAnims_FGSymbolGAnim_AECompData");
			pAeComps_FGSymbols[8] = GetAeComposition("SymbolAnims_FGSymbolHAnim_AECompData");
			pAeComps_FGSymbols[9] = GetAeComposition("SymbolAnims_FGBonusSymbolAnim_AECompData");
			pAeComps_FGSymbols[10] = GetAeComposition("SymbolAnims_FGQuickHitAnim_AECompData");

			// Other Animating AECompositions
			pAEComp_BackgroundReelPlate_ReelPlate_AECompData = this.GetAeComposition("BackgroundReelPlate_ReelPlate_AECompData");
			pAEComp_BGReelPlateHit_BGReelPlateHit_AECompData = this.GetAeComposition("BGReelPlateHit_BGReelPlateHit_AECompData");
			pAEComp_BonusTransition_BonusTransition_AECompData = this.GetAeComposition("BonusTransition_BonusTransition_AECompData");
			pAEComp_FGReelPlateHit_FGReelPlateHit_AECompData = this.GetAeComposition("FGReelPlateHit_FGReelPlateHit_AECompData");
			pAEComp_PickEmAward_PickEmAward_AECompData = this.GetAeComposition("PickEmAward_PickEmAward_AECompData");
			pAEComp_SymbolTally_SymbolTally_AECompData = this.GetAeComposition("SymbolTally_SymbolTally_AECompData");
			pAEComp_Transition_Transition_AECompData = this.GetAeComposition("Transition_Transition_AECompData");
			pAEComp_BackgroundReelPlate_ReelPlate_AECompData = this.GetAeComposition("BackgroundReelPlate_ReelPlate_AECompData");
			pAEComp_BGReelPlateHit_BGReelPlateHit_AECompData = this.GetAeComposition("BGReelPlateHit_BGReelPlateHit_AECompData");
			pAEComp_BonusTransition_BonusTransition_AECompData = this.GetAeComposition("BonusTransition_BonusTransition_AECompData");
			pAEComp_FGReelPlateHit_FGReelPlateHit_AECompData = this.GetAeComposition("FGReelPlateHit_FGReelPlateHit_AECompData");
			pAEComp_PickEmAward_PickEmAward_AECompData = this.GetAeComposition("PickEmAward_PickEmAward_AECompData");
			// Template that GetShadowAeComps clones once per sprite, so the stored copy is never
			// animated directly.
			pAEComp_PickemShadow = this.GetAeComposition("PickEmAward_PickEmShadowReveal_AECompData");
			// Particle Systems
			pParticleSystem_FGStarTrail = this.GetNewParticleSystem("FGStarTrail");
			pParticleSystem_RedChaser = this.GetNewParticleSystem("RedChaser");
			pParticleSystem_StarTrail = this.GetNewParticleSystem("StarTrail");
			pParticleSystem_WildSparkles = this.GetNewParticleSystem("WildSparkles");
    
			// Both fonts come from the single Font1 file and are selected by different name
			// prefixes.
			pFont_PaylineFont = this.GetPhantomFont("Font1","SymbolTallyFont_");
			pFont_ScatterPays = this.GetPhantomFont("Font1","MeterFont_");
			
			// Each tile map gets null for its first two arguments, its own index i from 0 to 10,
			// and otherwise the same fixed arguments. The main and free arrays are built
			// identically.
			pAnimTileMap_MainStaticSymbols = new AnimatingTileMap[ 11 ];
			for ( int i = 0; i < pAnimTileMap_MainStaticSymbols.Length; i++ )
	        {
		        pAnimTileMap_MainStaticSymbols[i] = new AnimatingTileMap( null, null, i, 0, 0, 16, false, 0, 0, 0);  
			}
			pAnimTileMap_FreeStaticSymbols = new AnimatingTileMap[ 11 ];
			for ( int i = 0; i < pAnimTileMap_FreeStaticSymbols.Length; i++ )
	        {
		        pAnimTileMap_FreeStaticSymbols[i] = new AnimatingTileMap( null, null, i, 0, 0, 16, false, 0, 0, 0);  
			}
			// Samples
			this.pSamples_FGAnticipation = new PhantomSample[3];
			this.pSamples_NorvaTix = new PhantomSample[4];
			for(int i = 0; i < 4; i++) 
			{
				pSamples_NorvaTix[i] = GetPhantomSample("SND_norvatix" + (i+1).ToString(), true);
			}
			// Get FG anticipation Sounds
			for(int i = 0; i < 3; i++) 
			{
				// For example, i = 1 fetches QH_FG_Anticipation_2b into index 1.
				pSamples_FGAnticipation[i] = GetPhantomSample("QH_FG_Anticipation_" + (i+1).ToString() + "b", true);
			}
			
			// Sound Files
			this.pSample_AnticipationSpin = GetPhantomSample("SND_AnticipationSpin", true);
			this.pSample_credit_end = GetPhantomSample("SND_credit_end", true);
			this.pSample_credit = GetPhantomSample("SND_credit", true);
			this.pSample_credit_short = GetPhantomSample("SND_credit_short", true);
			this.pSample_DrumFill = GetPhantomSample("SND_DrumFill", true);
			this.pSample_FreeGameIntro = GetPhantomSample("SND_FreeGameIntro", true);
			this.pSample_hit8 = GetPhantomSample("SND_hit8", true);
			this.pSample_jackpot_celebration = GetPhantomSample("SND_jackpot_celebration", true);
			this.pSample_MatchThree = GetPhantomSample("SND_MatchThree", true);
			this.pSample_Match_20FreeGames = GetPhantomSample("SND_Match_20FreeGames", true);
			this.pSample_PickIntro = GetPhantomSample("SND_PickIntro", true);
			this.pSample_ProgressiveAlarm = GetPhantomSample("SND_ProgressiveAlarm", true);
			this.pSample_QHBW_PickLoop = GetPhantomSample("SND_QHBW_PickLoop", true);
			this.pSample_QHBW_Select = GetPhantomSample("SND_QHBW_Select", true);
			this.pSample_QH_FullGroove = GetPhantomSample("SND_QH_FullGroove", true);
			this.pSample_QH_Tag = GetPhantomSample("SND_QH_Tag", true);
			this.pSample_reelstop = GetPhantomSample("SND_reelstop", true);
			this.pSample_Select_4 = GetPhantomSample("SND_Select_4", true);
			this.pSample_HopperCoins = GetPhantomSample("SND_hopperCoins", true);
			// Fetched under the SND_hopperCoinsClap key registered above.
			this.pSample_Hopper = GetPhantomSample("SND_hopperCoinsClap", true);
			
			//------ COORDS ------//
			this.cl_pCoords = GetCoordLoader("QuickHitPlatinumBlackAndWhiteSevensScreenCoords" );
			//------ MATH ------//
		    this.ml_pMath = GetMathLoader("QuickHitPlatinumBlackAndWhiteSevens96", false, false);
		}
		//-------------------------------------------------------------------------
		//
		// HELPERS
		//
		//-------------------------------------------------------------------------
		public PhantomPoint GetCenterPoint()
		{
			// Centre of rect 52. Most helpers below use it as the starting position of the sprites
			// they create.
			return (cl_pCoords.GetRect(52).Center());
		}
		//-------------------------------------------------------------------------
		public PhantomRect[] GetPickemWinRect()
		{
			// Twenty rects in reverse index order: entry k is rect 40 − k, so entry 0 is rect 40
			// and entry 19 is rect 21.
			PhantomRect[] pReturn = new PhantomRect[20];
			pReturn[0] = cl_pCoords.GetRect(40);
			pReturn[1] = cl_pCoords.GetRect(39);
			pReturn[2] = cl_pCoords.GetRect(38);
			pReturn[3] = cl_pCoords.GetRect(37);
			pReturn[4] = cl_pCoords.GetRect(36);
			pReturn[5] = cl_pCoords.GetRect(35);
			pReturn[6] = cl_pCoords.GetRect(34);
			pReturn[7] = cl_pCoords.GetRect(33);
			pReturn[8] = cl_pCoords.GetRect(32);
			pReturn[9] = cl_pCoords.GetRect(31);
			pReturn[10] = cl_pCoords.GetRect(30);
			pReturn[11] = cl_pCoords.GetRect(29);
			pReturn[12] = cl_pCoords.GetRect(28);
			pReturn[13] = cl_pCoords.GetRect(27);
			pReturn[14] = cl_pCoords.GetRect(26);
			pReturn[15] = cl_pCoords.GetRect(25);
			pReturn[16] = cl_pCoords.GetRect(24);
			pReturn[17] = cl_pCoords.GetRect(23);
			pReturn[18] = cl_pCoords.GetRect(22);
			pReturn[19] = cl_pCoords.GetRect(21);
			
			return pReturn;
		}
		//-------------------------------------------------------------------------
		public PhantomPoint[][] GetRedDotRects()
		{
			// Six rows of three points. Row i, column j is the centre of rect 20 − 3i − j. For
			// example, row 2, column 1 is rect 13, and row 5, column 2 is rect 3.
			PhantomPoint[][] pReturn = new PhantomPoint[6][];
			for(int i = 0; i < pReturn.Length; i++)
			{
				pReturn[i] = new PhantomPoint[3];
			}
			pReturn[0][0] = cl_pCoords.GetRect(20).Center();
			pReturn[0][1] = cl_pCoords.GetRect(19).Center();
			pReturn[0][2] = cl_pCoords.GetRect(18).Center();
			
			pReturn[1][0] = cl_pCoords.GetRect(17).Center();
			pReturn[1][1] = cl_pCoords.GetRect(16).Center();
			pReturn[1][2] = cl_pCoords.GetRect(15).Center();
			
			pReturn[2][0] = cl_pCoords.GetRect(14).Center();
			pReturn[2][1] = cl_pCoords.GetRect(13).Center();
			pReturn[2][2] = cl_pCoords.GetRect(12).Center();
			
			pReturn[3][0] = cl_pCoords.GetRect(11).Center();
			pReturn[3][1] = cl_pCoords.GetRect(10).Center();
			pReturn[3][2] = cl_pCoords.GetRect(9).Center();
			
			pReturn[4][0] = cl_pCoords.GetRect(8).Center();
			pReturn[4][1] = cl_pCoords.GetRect(7).Center();
			pReturn[4][2] = cl_pCoords.GetRect(6).Center();

			pReturn[5][0] = cl_pCoords.GetRect(5).Center();
			pReturn[5][1] = cl_pCoords.GetRect(4).Center();
			pReturn[5][2] = cl_pCoords.GetRect(3).Center();
			return pReturn;
		}
		//-------------------------------------------------------------------------
		public PhantomSprite[] GetShadowAeComps(int iNumberNeeded)
		{
			// Returns iNumberNeeded sprites. Zero gives an empty array, and a negative count
			// throws when the array is created.
			PhantomSprite[] pReturn = new PhantomSprite[iNumberNeeded];
			for(int i = 0; i < pReturn.Length; i ++)
			{
				// Each sprite gets its own clone of the shadow composition, so animating one does
				// not touch the stored template or the others.
				pReturn[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.pAEComp_PickemShadow.Clone() as AnimatingAEComposition, this.GetCenterPoint(), 0f);
			}
			return pReturn;
		}
		//-------------------------------------------------------------------------
		public PhantomSprite[] GetWildSparkles()
		{
			// Always builds three sprites, all at the centre point, and starts each one before
			// returning it.
			PhantomSprite[] pReturn = new PhantomSprite[3];
			for(int i = 0; i < pReturn.Length; i++)
			{
				pReturn[i] = PhantomSpriteFactory.CreateParticleSprite(this.pParticleSystem_WildSparkles.Clone(), this.GetCenterPoint(), 0f, true, true);
				pReturn[i].StartAnimation();
			}
			return pReturn;
		}
		//-------------------------------------------------------------------------
		public PhantomSprite[] GetRedChasers()
		{
			PhantomSprite[] pReturn = new PhantomSprite[3];
			for(int i = 0; i < pReturn.Length; i++)
			{
				// The loop flag is set on the clone, so the stored RedChaser template keeps its
				// own setting.
				NewPhantomParticleSystem pTemp =  this.pParticleSystem_RedChaser.Clone();
				pTemp.SetLoopFlag(true);
				pReturn[i] = PhantomSpriteFactory.CreateParticleSprite(pTemp, this.GetCenterPoint(), 0f, true, true);
				pReturn[i].StartAnimation();
			}
			return pReturn;
		}
		//-------------------------------------------------------------------------
		public PhantomSprite GetBannerForBonus(int iBonusRound)
		{
			PhantomSprite pReturn;
			// 1 selects the pick banner, 2 selects the FG banner, and any other value, including 0
			// or negatives, selects the base-game banner. All three are placed at the centre of
			// rect 41.
			switch(iBonusRound)
			{
			case 1:// pickem
				pReturn = PhantomSpriteFactory.CreateTextureSprite(this.pTexture_PickBanner, this.cl_pCoords.GetRect(41).Center(), 1f);
				break;
			case 2:// FG
				pReturn = PhantomSpriteFactory.CreateTextureSprite(this.pTexture_BonusBanner, this.cl_pCoords.GetRect(41).Center(), 1f);
				break;
			default:// base game
				pReturn = PhantomSpriteFactory.CreateTextureSprite(this.pTexture_BaseBanner, this.cl_pCoords.GetRect(41).Center(), 1f);
				break;
			}
			return pReturn;
		}
		//-------------------------------------------------------------------------
		public PhantomSprite GetTranstionSprite()
		{
			// Passes the stored transition composition itself rather than a clone, unlike the
			// shadow and pick-award helpers.
			PhantomSprite pReturn = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.pAEComp_Transition_Transition_AECompData, this.GetCenterPoint(), 0f);
			return pReturn;
		}
		//-------------------------------------------------------------------------
		public PhantomSprite[] GetRandomLosingPrizes(int iNumberOfEmptyPlaces)
		{
			// One sprite per empty place. Each draws its prize type from the shared generator, so
			// the results depend on earlier calls as well.
			PhantomSprite[] pReturn = new PhantomSprite[iNumberOfEmptyPlaces];
			for(int i = 0; i < pReturn.Length; i++)
			{
				pReturn[i] = this.GetPrizeTexture(this._rwor_randomPickTextures.GetNextIndex());
				// Fade level 0 is set on every sprite before it is returned.
				pReturn[i].SetFadeLevel(0);
			}
			return pReturn;
		}
		//-------------------------------------------------------------------------
		private PhantomSprite GetPrizeTexture(int iPrizetype)
		{
			// If iPrizetype matches none of the branches, for example 7 or −1, this
			// default-constructed sprite is what the method returns.
			PhantomSprite pReturn = new PhantomSprite();
			// Each branch for 0 to 6 does the same thing: it builds a texture sprite from
			// pTextures_Pickem at that index, placed at the centre point.
			if( iPrizetype == 0)
			{
				pReturn = PhantomSpriteFactory.CreateTextureSprite(this.pTextures_Pickem[iPrizetype], this.GetCenterPoint(), 1f);
			}
			else if( iPrizetype == 1)
			{
				pReturn = PhantomSpriteFactory.CreateTextureSprite(this.pTextures_Pickem[iPrizetype], this.GetCenterPoint(), 1f);
			}
			else if( iPrizetype == 2)
			{
				pReturn = PhantomSpriteFactory.CreateTextureSprite(this.pTextures_Pickem[iPrizetype], this.GetCenterPoint(), 1f);
			}
			else if( iPrizetype == 3)
			{
				pReturn = PhantomSpriteFactory.CreateTextureSprite(this.pTextures_Pickem[iPrizetype], this.GetCenterPoint(), 1f);
			}
			else if( iPrizetype == 4)
			{
				pReturn = PhantomSpriteFactory.CreateTextureSprite(this.pTextures_Pickem[iPrizetype], this.GetCenterPoint(), 1f);
			}
			else if( iPrizetype == 5)
			{
				pReturn = PhantomSpriteFactory.CreateTextureSprite(this.pTextures_Pickem[iPrizetype], this.GetCenterPoint(), 1f);
			}
			else if( iPrizetype == 6)
			{
				pReturn = PhantomSpriteFactory.CreateTextureSprite(this.pTextures_Pickem[iPrizetype], this.GetCenterPoint(), 1f);
			}
			return pReturn;
		}
		//-------------------------------------------------------------------------
		public PhantomSprite[] GetPickemSprites(PhantomPickemPrizeList pList)
		{
			int iPrizeType;

			// The result has one sprite per prize, in the same order as pList.prizes. An empty
			// list gives an empty array.
			PhantomSprite[] pReturn = new PhantomSprite[pList.prizes.Count];
			PhantomSprite pTemp = new PhantomSprite();
			for(int i = 0; i < pList.prizes.Count; i++)
			{
				// The prize type picks the award texture through GetPrizeTexture. A type outside 0
				// to 6 yields a default sprite.
				iPrizeType = pList.prizes[i].iPrizeType;	
				pTemp = this.GetPrizeTexture(iPrizeType);
				// A fresh clone of the pick-award composition is made for each prize, so every
				// sprite can hold a different texture.
				pReturn[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.pAEComp_PickEmAward_PickEmAward_AECompData.Clone() as AnimatingAEComposition, this.GetCenterPoint(), 0f);
				// Layer 9 of the cloned composition is swapped for the prize texture sprite. The
				// composition is then set to animate its attached layers together with itself.
				pReturn[i].GetAEComp().ReplaceLayerWithPhantomSprite(9, pTemp, false);
				pReturn[i].GetAEComp().SetAttachedLayersToAnimateSimultaneously(true);
			}
			return pReturn;
		}
		//-------------------------------------------------------------------------
		public PhantomSprite GetPickemBackGround()
		{
			// Uses the stored bonus-transition composition, uncloned, placed at the centre of rect
			// 2.
			PhantomSprite pReturn = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.pAEComp_BonusTransition_BonusTransition_AECompData, this.cl_pCoords.GetRect(2).Center(), 0);
			return pReturn;
		}
		/// <summary>
		/// Builds a red dot sprite at each point from GetRedDotRects, using the same six-by-three
		/// indexing, so sprite [i][j] sits on the centre of rect 20 − 3i − j.
		/// </summary>
		public PhantomSprite[][] GetRedDotsSprites()
		{
			PhantomSprite[][] pReturn;
			PhantomPoint[][] pTemp = this.GetRedDotRects();
			pReturn = new PhantomSprite[6][];
			for(int i = 0; i < pReturn.Length; i++)
			{
				pReturn[i] = new PhantomSprite[3];
				for(int j = 0; j < pReturn[i].Length; j ++)
				{
					// Every sprite shares the single pTexture_RedDot texture and differs only in
					// position.
					pReturn[i][j] = PhantomSpriteFactory.CreateTextureSprite(this.pTexture_RedDot, pTemp[i][j], 0f);
				}
			}
			return pReturn;
		}
	}
}
