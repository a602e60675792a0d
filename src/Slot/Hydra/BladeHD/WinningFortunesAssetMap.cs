/*
 * Loads and builds the art, sound, font and coordinate assets for a slot bonus in which a
 * horizontal bar spins over the base reels, then drives that bonus at run time. InitAssetConfigs
 * lists the files to load, and InitializeAssets turns them into sprites, compositions, particles,
 * samples and three BonusInformation records, in an order where compositions, particles and fonts
 * exist before the sprites built from them. A spin passes the bar's final stop to
 * AddSpinningBarBonusToQueue: an even stop queues the wheel feature with a winning line, and an
 * odd stop queues wild placement. InitBonus and UpdateBonus then run each queued bonus by ID until
 * they invoke the owner's CheckPayoutStatus callback. The same object acts as the position mapper
 * for the bar, pooling alternating symbol and wild sprites, and keeps per-spin state such as the
 * rotating progressive info text and the placed wild overlays, which
 * ResetWinningFortunesSpinBasedVariables clears.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD
{
	// Provides most of the ugly behind the scenes required to setup Winning Fortunes ( sync sprites, setup wheels, load resources )
	// and provides the following:
	//		A spinning bar spins on the base.
	//		When bar stops on a wild, these places are covered up with wilds.
	//		When a bar stops on a different symbol, a progressive is awarded.
	//		When the progressive is awarded a wheel appears to see what progressive is awarded.
	//		Players touch different wedges to see what multiplier they can get.

	public class WinningFortunesAssetMap : AssetMap, IPositionMapper 
	{
		/// <summary>
		/// Prize multipliers in meter order, stored by SetProgressivePrizes and multiplied by the
		/// total bet to build the meter and info texts; UpdateInfoTextFontForChangeOfBet needs at
		/// least five entries, one per meter text sprite.
		/// </summary>
		private int[] pArray_ProgressivePrizes;
		/// <summary>
		/// Index of the progressive info text currently faded in; SwitchInfoTextDisplaying advances
		/// it and wraps it back to 0 past the last info text sprite.
		/// </summary>
		private int iCurrentProgressiveIndex;
		/// <summary>
		/// Counts calls to SwitchInfoTextDisplaying since the last rotation of the info text.
		/// </summary>
		private int iNumberOfSpins;
		private int iWheelPrize;
		/// <summary>
		/// Splits wild placement into two UpdateBonus passes: the first pass swaps reel symbols to
		/// wilds, the next reports payout and clears the flag for the next bonus.
		/// </summary>
		private bool bHasSetWild;
		/// <summary>
		/// Set when a spinning bar bonus is queued, so that the next spin reset plays the bar outro
		/// exactly once.
		/// </summary>
		private bool bHasActivatedHorizontalBarThisSpin;
		private bool bInstaSpinsEnabled;
		/// <summary>
		/// Overlay sprites made by StartPlacingWildsOnReelSet, one per entry of list_Positions and
		/// in the same order; SetWildsOnReels relies on that pairing by index.
		/// </summary>
		private List<PhantomSprite> list_WildsToPlaceOnReel;
		/// <summary>
		/// Copy of coordinate rect 17, taken in InitializeAssets; DrawableRect builds its clip rect
		/// from it.
		/// </summary>
		private PhantomRect pRect_HorizontalRect;
		/// <summary>
		/// Overlay compositions keyed by symbol index, used in place of the wild scale-up when a
		/// position holds a bonus symbol; keys must be registered before wilds are placed.
		/// </summary>
		private Dictionary<int, AnimatingAEComposition> pDict_WildPlacementAeComps;
		/// <summary>
		/// Eight wheel slots built by SetProgressivePrizes: the first four prizes in even slots,
		/// with the last prize repeated in every odd slot.
		/// </summary>
		public int[] pArray_ProgressivePrizesInOrderForWheel;
		public int iIndexOfProgSymbol;
		public int iIndexOfSpecialWildSymbol;
		public int iIndexOfSpecialBonusSymbol;
		/// <summary>
		/// Final stop of the bar; its parity picks the follow-up bonus and decides whether
		/// GetBonusWinAmountForWheel pays anything.
		/// </summary>
		public int iFinalStopForHorizontalWheel;
		public BonusInformation pBonus_SpinningBar;
		public BonusInformation pBonus_WildPlacement;
		public BonusInformation pBonus_WheelFeature;
		public List<SlotSymbolPosition> list_Positions;
		public HydraBladeAssetMapHD pAssetMap_HydraBlade;
		public HydraBaseAssetMap pAssetMap_Hydrabase;
		public HydraReelSet pSet_Base;
		public HydraReelSet pSet_Free;
		public WinningFortunesSpinningBarBonus pSpinningBar;
		public WinningFortunesWheelFeature pWheel;
		/// <summary>
		/// Callback supplied by the owner and invoked from UpdateBonus once the running bonus is
		/// done; it must be assigned before UpdateBonus runs.
		/// </summary>
		public Action CheckPayoutStatus;
		/// <summary>
		/// Sprite with no art, used only as a queue of timed dummy actions so that UpdateBonus can
		/// tell when the wild placement time has passed.
		/// </summary>
		private PhantomSprite pSprite_Timer;
		/// <summary>
		/// Sprites handed out by GetMappedValue; RenderTransformablePool and PlayWildAnimation
		/// index into it.
		/// </summary>
		public List<PhantomSprite> list_TransformablePool;
		public PhantomSprite pSprite_BaseWheelReelPlate;
		public PhantomSprite pSprite_SpinnableBarReelPlate;
		public PhantomSprite pSprite_SpinningBarIndicatorHighlight;
		public PhantomSprite pSprite_SpinningBarIndicatorIntro;
		public PhantomSprite pSprite_MainWheelIndicator;
		public PhantomSprite pSprite_MainWheelRotation;
		public PhantomSprite pSprite_MainWheelTouchToSpin;
		public PhantomSprite pSprite_TransitionToWheel;
		public PhantomSprite pSprite_HorizontalReelOverlay;
		public PhantomSprite pSprite_GoodLuck;
		public PhantomSprite pSprite_PressWedgeToPlace;
		public PhantomSprite pSprite_ProgressiveSymbolAnimation;
		public PhantomSprite pSprite_ProgressiveSymbolParticle;
		public AnimatingAEComposition pAeComp_SymbolProgressiveBonus;
		public AnimatingAEComposition pAeComp_WildScaleUp;
		public AnimatingAEComposition pAeComp_WildSymbol;
		public NewPhantomParticleSystem pParticleSystem_BigWinBeams_03;
		public NewPhantomParticleSystem pParticleSystem_BladeCoinspray;
		public NewPhantomParticleSystem pParticleSystem_BladeHoG;
		public NewPhantomParticleSystem pParticleSystem_BladeJewels;
		public NewPhantomParticleSystem pParticleSystem_BladeVerticalCoinspray;
		public NewPhantomParticleSystem pParticleSystem_BladeWinMeter;
		public NewPhantomParticleSystem pParticleSystem_LitSpark;
		public PhantomFont pFont_InfoFont;
		public PhantomFont pFont_ProgressiveFont;
		public AnimatingTileMap pAnimTileMap_WildSymbol;
		public PhantomSample pSample_Bonus_Key_Harp;
		public PhantomSample pSample_BLHiCredit;
		public PhantomSample pSample_ChineseGong;
		public PhantomSample pSample_CoinFillsEmptyWedge2HighShelf;
		public PhantomSample pSample_FuseFX;
		public PhantomSample pSample_HighMultiplier;
		public PhantomSample pSample_HorizontalWheelSpinMusicalFXRev;
		public PhantomSample pSample_IconMovesToWedge;
		public PhantomSample pSample_IconPopsUp2;
		public PhantomSample pSample_LowMultiplier;
		public PhantomSample pSample_MegaIconAwarded;
		public PhantomSample pSample_MultiplierOverlay;
		public PhantomSample pSample_PickingAmbientMusicLoop;
		public PhantomSample pSample_ProgressiveAwardedOnHorizWheel;
		public PhantomSample pSample_ProgressiveAwardOverlay;
		public PhantomSample pSample_ProgressiveFromWildFX;
		public PhantomSample pSample_ProgressiveTriggerFireWorks;
		public PhantomSample pSample_ProgressiveWheelWhoosh;
		public PhantomSample pSample_ReelThreeFlowerHit;
		public PhantomSample pSample_TransitionSparkle;
		public PhantomSample pSample_WedgeMegaProgressiveFlashChime2HighShelf;
		public PhantomSample pSample_WedgePickBell;
		public PhantomSample pSample_WedgeProgressiveFlashChime2HighShelf;
		public PhantomSample pSample_WheelLandsOnAwardHighShelf;
		public PhantomSample pSample_WildFlies;
		public PhantomSample pSample_WildLandsOnReel;
		public CoordLoader pCoordLoader_WinningFortunes;
		public MathLoader pMathLoader_WinningFortunes;
		/// <summary>
		/// Pool slot drawn a second time inside the center indicator rect and animated by
		/// PlayWildAnimation.
		/// </summary>
		private int iMiddleOfIndicator = 3;
		/// <summary>
		/// Symbol indices that CleanupList drops from wild placement; empty by default, so nothing
		/// is filtered until a caller fills it.
		/// </summary>
		public int[] iUnwildableIDs = new int[0];
		/// <summary>
		/// Meter arrays with five entries share one index order: 0 Mega, 1 Grand, 2 Major, 3 Minor,
		/// 4 Mini, as assigned in SetupPhantomSpriteArrays.
		/// </summary>
		public PhantomSprite[] pSprites_Progressives = new PhantomSprite[5];
		public PhantomSprite[] pSprites_ProgressiveInfoText = new PhantomSprite[5];
		public PhantomSprite[] pSprites_InfoTextFont = new PhantomSprite[5];
		public PhantomSprite[] pSprites_ProgressiveParticles = new PhantomSprite[5];
		public PhantomSprite[] pSprites_ProgressiveMeterText = new PhantomSprite[5];
		/// <summary>
		/// Eight-entry arrays follow the wheel slot order of
		/// pArray_ProgressivePrizesInOrderForWheel.
		/// </summary>
		public PhantomSprite[] pSprites_PickProgressiveForWheel = new PhantomSprite[8];
		public PhantomSprite[] pSprites_ProgressiveMeterHighlight = new PhantomSprite[8];
		public PhantomSprite[] pSprites_WheelHighlights = new PhantomSprite[8];
		public PhantomSprite[] pSprites_GoldWedgeHighlights = new PhantomSprite[2];
		public PhantomSample[] pSample_BonusTriggers = new PhantomSample[6];

		#region Construction

		public WinningFortunesAssetMap( Atlas atlas, Boolean bInstaSpinning = false )
			: base( atlas )
		{
            // Builds a second asset map from the same atlas; CreateAndSetupCelebrations later
            // reads its coordinates, samples, fonts and textures.
            pAssetMap_HydraBlade = new HydraBladeAssetMapHD(atlas);
			// Stored and later passed to the spinning bar; when set,
			// PlayProgressiveSymbolAnimation skips its animation and bonus 0 reports payout
			// without waiting for the bar.
			bInstaSpinsEnabled = bInstaSpinning;
		}

		/// <summary>
		/// Write-only; must be set before CreateAndSetupCelebrations, which reads a texture from
		/// it.
		/// </summary>
		public HydraBaseAssetMap HydraBaseAssetMap { set { this.pAssetMap_Hydrabase = value; } }

		protected override void InitAssetConfigs()
		{
			// The base configs are added first, and the game's bundle config is appended after
			// them at the end of this method.
			base.InitAssetConfigs();

			// File locations edited here.
			AssetConfig assets = new AssetConfig( "WinningFortunes.unity3d" );

			// Queues the atlas JSON files under two groups; the group numbers are passed through
			// as they stand.
			AssetMapHelper.AddJsonFilesToAssetConfig( assets, "Alpha", 1 );
			AssetMapHelper.AddJsonFilesToAssetConfig( assets, "NonAlpha", 2 );
			
			// Font1 is read back in InitializeAssets to build both the info font and the
			// progressive font, each selected by its own name prefix.
			assets.AddFileToLoad( new JsonAssetData("Font1") );

			// Animating AECompData
			assets.AddFileToLoad( new WrappedAssetData( "BaseWheelReelPlateAECompData",			typeof(AnimatingAEComposition), viewWidth, viewHeight ) );
			// Each composition name listed here must match a later GetAeComposition call, or that
			// lookup has nothing to return.
			assets.AddFileToLoad( new WrappedAssetData( "IndicatorHighlightAECompData",			typeof(AnimatingAEComposition), viewWidth, viewHeight ) );
			assets.AddFileToLoad( new WrappedAssetData( "IndicatorIntroAECompData",				typeof(AnimatingAEComposition), viewWidth, viewHeight ) );
			assets.AddFileToLoad( new WrappedAssetData( "MainWheelIndicatorAECompData",			typeof(AnimatingAEComposition), viewWidth, viewHeight ) );
			assets.AddFileToLoad( new WrappedAssetData( "MainWheelRotationAECompData",			typeof(AnimatingAEComposition), viewWidth, viewHeight ) );
			assets.AddFileToLoad( new WrappedAssetData( "MainWheelTouchToSpinWheelAECompData",	typeof(AnimatingAEComposition), viewWidth, viewHeight ) );
			assets.AddFileToLoad( new WrappedAssetData( "ProgressiveMeter_Grand_AECompData",	typeof(AnimatingAEComposition), viewWidth, viewHeight ) );
			assets.AddFileToLoad( new WrappedAssetData( "ProgressiveMeter_Major_AECompData",	typeof(AnimatingAEComposition), viewWidth, viewHeight ) );
			assets.AddFileToLoad( new WrappedAssetData( "ProgressiveMeter_Mega_AECompData",		typeof(AnimatingAEComposition), viewWidth, viewHeight ) );
			assets.AddFileToLoad( new WrappedAssetData( "ProgressiveMeter_Mini_AECompData",		typeof(AnimatingAEComposition), viewWidth, viewHeight ) );
			assets.AddFileToLoad( new WrappedAssetData( "ProgressiveMeter_Minor_AECompData",	typeof(AnimatingAEComposition), viewWidth, viewHeight ) );
			assets.AddFileToLoad( new WrappedAssetData( "SymbolHorizontalWildAECompData",		typeof(AnimatingAEComposition), viewWidth, viewHeight ) );
			assets.AddFileToLoad( new WrappedAssetData( "SymbolHorizontalWildScaleUpAECompData",typeof(AnimatingAEComposition), viewWidth, viewHeight ) );
			assets.AddFileToLoad( new WrappedAssetData( "SymbolProgressiveBonusAECompData",		typeof(AnimatingAEComposition), viewWidth, viewHeight ) );
			assets.AddFileToLoad( new WrappedAssetData( "TransitionAECompData",					typeof(AnimatingAEComposition), viewWidth, viewHeight ) );
			
			// ParticleSystems
			assets.AddFileToLoad( new WrappedAssetData( "BigWinBeams_03",			typeof(NewPhantomParticleSystem) ) );
			// Particle systems are registered without view dimensions, unlike the compositions
			// above.
			assets.AddFileToLoad( new WrappedAssetData( "BladeCoinspray",			typeof(NewPhantomParticleSystem) ) );
			assets.AddFileToLoad( new WrappedAssetData( "BladeHoG",					typeof(NewPhantomParticleSystem) ) );
			assets.AddFileToLoad( new WrappedAssetData( "BladeJewels",				typeof(NewPhantomParticleSystem) ) );
			assets.AddFileToLoad( new WrappedAssetData( "BladeVerticalCoinspray",	typeof(NewPhantomParticleSystem) ) );
			assets.AddFileToLoad( new WrappedAssetData( "BladeWinMeter",			typeof(NewPhantomParticleSystem) ) );
			assets.AddFileToLoad( new WrappedAssetData( "LitSpark",					typeof(NewPhantomParticleSystem) ) );
			assets.AddFileToLoad( new WrappedAssetData( "ProgressiveGrandParticle",	typeof(NewPhantomParticleSystem) ) );
			assets.AddFileToLoad( new WrappedAssetData( "ProgressiveMajorParticle",	typeof(NewPhantomParticleSystem) ) );
			assets.AddFileToLoad( new WrappedAssetData( "ProgressiveMegaParticle",	typeof(NewPhantomParticleSystem) ) );
			assets.AddFileToLoad( new WrappedAssetData( "ProgressiveMiniParticle",	typeof(NewPhantomParticleSystem) ) );
			assets.AddFileToLoad( new WrappedAssetData( "ProgressiveMinorParticle",	typeof(NewPhantomParticleSystem) ) );
			assets.AddFileToLoad( new WrappedAssetData( "SymbolProgressiveBonus",	typeof(NewPhantomParticleSystem) ) );

			// Sounds
			for(int i = 0; i < 6; ++i)
				assets.AddFileToLoad( new AssetData( "SND_BonusTrigger"+(i+1).ToString( ), "BonusTrigger"+(i+1).ToString( ), AssetType.Audio ) );
			// After the loop above registers BonusTrigger1 through BonusTrigger6, each remaining
			// sound is registered with its SND_ key, which SetupPhantomSamples uses to fetch it.
			assets.AddFileToLoad( new AssetData( "SND_BLHiCredit",						"BLHiCredit",						AssetType.Audio ) );
			assets.AddFileToLoad( new AssetData( "SND_Bonus_Key_BG_Harp",				"Bonus_Key_BG_Harp",				AssetType.Audio ) );
			assets.AddFileToLoad( new AssetData( "SND_ChineseGong",						"ChineseGong",						AssetType.Audio ) );
			assets.AddFileToLoad( new AssetData( "SND_CoinFillsEmptyWedge2HighShelf",	"CoinFillsEmptyWedge2HighShelf",	AssetType.Audio ) );
			assets.AddFileToLoad( new AssetData( "SND_FuseFX",							"FuseFX",							AssetType.Audio ) );
			assets.AddFileToLoad( new AssetData( "SND_HighMultiplier",					"HighMultiplier",					AssetType.Audio ) );
			assets.AddFileToLoad( new AssetData( "SND_HorizontalWheelSpinMusicalFXRev",	"HorizontalWheelSpinMusicalFXRev",	AssetType.Audio ) );
			assets.AddFileToLoad( new AssetData( "SND_IconMovesToWedge",				"IconMovesToWedge",					AssetType.Audio ) );
			assets.AddFileToLoad( new AssetData( "SND_IconsPopUp2",						"IconsPopUp2",						AssetType.Audio ) );
			assets.AddFileToLoad( new AssetData( "SND_LowMultiplier",					"LowMultiplier",					AssetType.Audio ) );
			assets.AddFileToLoad( new AssetData( "SND_MegaIconAwarded",					"MegaIconAwarded",					AssetType.Audio ) );
			assets.AddFileToLoad( new AssetData( "SND_MultiplierOverlay",				"MultiplierOverlay",				AssetType.Audio ) );
			assets.AddFileToLoad( new AssetData( "SND_PickingAmbientMusicLoop",			"PickingAmbientMusicLoop",			AssetType.Audio ) );
			assets.AddFileToLoad( new AssetData( "SND_ProgressiveAwardedOnHorizWheel",	"ProgressiveAwardedOnHorizWheel",	AssetType.Audio ) );
			assets.AddFileToLoad( new AssetData( "SND_ProgressiveAwardOverlay",			"ProgressiveAwardOverlay",			AssetType.Audio ) );
			assets.AddFileToLoad( new AssetData( "SND_ProgressiveFromWildFX",			"ProgressiveFromWildFX",			AssetType.Audio ) );
			assets.AddFileToLoad( new AssetData( "SND_ProgressiveTriggerFireworks",		"ProgressiveTriggerFireworks",		AssetType.Audio ) );
			assets.AddFileToLoad( new AssetData( "SND_ProgressiveWheelWhoosh",			"ProgressiveWheelWhoosh",			AssetType.Audio ) );
			assets.AddFileToLoad( new AssetData( "SND_Reel3FlowerHit",					"Reel3FlowerHit",					AssetType.Audio ) );
			assets.AddFileToLoad( new AssetData( "SND_TransitionSparkle",				"TransitionSparkle",				AssetType.Audio ) );
			assets.AddFileToLoad( new AssetData( "SND_WedgeMegaProgressiveFlashChime2HighShelf","WedgeMegaProgressiveFlashChime2HighShelf",AssetType.Audio ) );
			assets.AddFileToLoad( new AssetData( "SND_WedgePickBell",					"WedgePickBell",					AssetType.Audio ) );
			assets.AddFileToLoad( new AssetData( "SND_WedgeProgressiveFlashChime2HighShelf","WedgeProgressiveFlashChime2HighShelf",AssetType.Audio ) );
			assets.AddFileToLoad( new AssetData( "SND_WheelLandsOnAwardHighShelf",		"WheelLandsOnAwardHighShelf",		AssetType.Audio ) );
			assets.AddFileToLoad( new AssetData( "SND_WildFlies",						"WildFlies",						AssetType.Audio ) );
			assets.AddFileToLoad( new AssetData( "SND_WildLandsOnReel",					"WildLandsOnReel",					AssetType.Audio ) );
			
			// Coordinate text file; GetCoordLoader in InitializeAssets uses the same name, and
			// every GetRect index in this class reads from it.
			assets.AddFileToLoad( new AssetData( "WinningFortuneBaseCoords", AssetType.Text ) );
			
			// Nothing from the Winning Fortunes bundle loads unless the config is added to
			// assetConfigs.
			this.assetConfigs.Add( assets );
		}

		// Create sprites and animations and particles etc. and add any layers that should controlled by the sprite they are attached to.
		// Also begins creating the other classes that require a reference to the assetmap ( since some references may not have been created yet ).
		protected override void InitializeAssets()
		{
			// Base assets load first, so the helpers used below can resolve names from every
			// registered file.
			base.InitializeAssets();

			// The coord loader must exist before any setup call below, since those calls read
			// rects from it.
			pCoordLoader_WinningFortunes = GetCoordLoader( "WinningFortuneBaseCoords" );

			// Instead of constructing everything inside a constructor, this is cleaner I think.
			SetupAeComps();
			// SetupAeComps and SetupParticles must run before SetupPhantomSprites, which clones
			// pAeComp_SymbolProgressiveBonus and pParticleSystem_LitSpark.
			SetupParticles();
			// Single-frame tile map for the wild symbol; the trailing argument is passed as it
			// stands.
			pAnimTileMap_WildSymbol = new AnimatingTileMap( GetPhantomTileMap( new string[] { "BC_SymbolWild" } ), null, 0, 0, 0, 16f );

			// Fonts for the progressive meters and the info text.
			pFont_InfoFont 			= GetPhantomFont( "Font1", "InfoFont_" ); 
			// Fonts must exist before SetupPhantomSpriteArrays builds the meter and info text
			// sprites from them.
			pFont_ProgressiveFont	= GetPhantomFont( "Font1", "ProgressiveFont_" ); 

			SetupPhantomSprites();			// This function also sets up the progressive particle lit sparks.
			// Runs after the fonts are made, because the meter text sprites are built from them
			// and then embedded in the meter compositions.
			SetupPhantomSpriteArrays();
			SetupPhantomSamples();

			// The second argument to CreateGenericInfo is 0, 2 and 1 for the bar, wheel and wild
			// records, matching the IDs that InitBonus and UpdateBonus switch on.
			pBonus_SpinningBar = new BonusInformation();
			BonusInformationFactory.CreateGenericInfo( pBonus_SpinningBar, 0, 0, 0 );

			pBonus_WheelFeature = new BonusInformation();
			BonusInformationFactory.CreateGenericInfo( pBonus_WheelFeature, 2, 0, 0 );
			// Only the wheel feature asks for payline info, since it alone receives a winning line
			// through AddWinningLineToReelSet.
			pBonus_WheelFeature.bNeedsToShowPaylineInfo = true;

			pBonus_WildPlacement = new BonusInformation();
			BonusInformationFactory.CreateGenericInfo( pBonus_WildPlacement, 1, 0, 0 );

			// Lists and the dictionary are created only here, so GetMappedValue, CleanupList and
			// SetUpDictionaryForWildPlacement cannot be used before InitializeAssets.
			list_TransformablePool = new List<PhantomSprite>();
			list_Positions = new List<SlotSymbolPosition>();
			list_WildsToPlaceOnReel = new List<PhantomSprite>();
			pDict_WildPlacementAeComps = new Dictionary<int,AnimatingAEComposition>();
			pRect_HorizontalRect = pCoordLoader_WinningFortunes.GetRect( 17 );
		}

		private void SetupPhantomSprites()
		{
			// Empty sprite used only for its action queue; see InitBonus and UpdateBonus.
			pSprite_Timer		= new PhantomSprite();

			// Coordinate indices in this class select rects from WinningFortuneBaseCoords; each
			// sprite is centered on its rect.
			pSprite_MainWheelRotation		= PhantomSpriteFactory.CreateAnimatingAECompSprite( GetAeComposition("MainWheelRotationAECompData"),				pCoordLoader_WinningFortunes.GetRect( 23 ).Center( ), 0 );
			pSprite_BaseWheelReelPlate		= PhantomSpriteFactory.CreateAnimatingAECompSprite( GetAeComposition("BaseWheelReelPlateAECompData"),			GetReelPlateRect().Center( ), 0 );
			// Uses a clone of the base plate composition, so the two plates hold separate
			// composition objects and can play independently.
			pSprite_SpinnableBarReelPlate	= PhantomSpriteFactory.CreateAnimatingAECompSprite( GetAeComposition("BaseWheelReelPlateAECompData").Clone( ) as AnimatingAEComposition, GetReelPlateRect().Center( ), 0 );

			pSprite_SpinningBarIndicatorHighlight	= PhantomSpriteFactory.CreateAnimatingAECompSprite( GetAeComposition("IndicatorHighlightAECompData"),		GetReelPlateRect().Center( ), 0 );
			pSprite_SpinningBarIndicatorIntro		= PhantomSpriteFactory.CreateAnimatingAECompSprite( GetAeComposition("IndicatorIntroAECompData"),			GetReelPlateRect().Center( ), 0 );
			pSprite_MainWheelIndicator		= PhantomSpriteFactory.CreateAnimatingAECompSprite( GetAeComposition("MainWheelIndicatorAECompData"),			GetReelPlateRect().Center( ), 0 );
			pSprite_MainWheelTouchToSpin	= PhantomSpriteFactory.CreateAnimatingAECompSprite( GetAeComposition("MainWheelTouchToSpinWheelAECompData"),		GetReelPlateRect().Center( ), 0 );

			// The transition sprite and the horizontal overlay pass 1 where most sprites pass 0
			// for the third argument.
			pSprite_TransitionToWheel		= PhantomSpriteFactory.CreateAnimatingAECompSprite( GetAeComposition("TransitionAECompData"),					GetReelPlateRect().Center( ), 1 );

			pSprite_HorizontalReelOverlay	= PhantomSpriteFactory.CreateTextureSprite( GetPhantomTextureFromJSON("HorizontalWheelOverlay"),				pCoordLoader_WinningFortunes.GetRect( 17 ).Center( ), 1 );
			pSprite_GoodLuck				= PhantomSpriteFactory.CreateTextureSprite( GetPhantomTextureFromJSON("Good_Luck"),								pCoordLoader_WinningFortunes.GetRect( 24 ).Center( ), 0 );
			pSprite_PressWedgeToPlace		= PhantomSpriteFactory.CreateTextureSprite( GetPhantomTextureFromJSON("TouchAWedge"),							pCoordLoader_WinningFortunes.GetRect( 34 ).Center( ), 0 );

			// Placed at the origin here and moved onto each progressive symbol by
			// PlayProgressiveSymbolAnimation.
			pSprite_ProgressiveSymbolParticle = PhantomSpriteFactory.CreateParticleSprite( GetNewParticleSystem("SymbolProgressiveBonus"),	new PhantomPoint( 0, 0 ), 1, true, true );
			
			// This one is created in here, so handle it appropriately.
			SetupAndCreateProgressiveSpriteWithAttachLayers( );
		}

		private void SetupAndCreateProgressiveSpriteWithAttachLayers( )
		{
			int i;
			// Cloned so that swapping layers below leaves the shared
			// pAeComp_SymbolProgressiveBonus untouched.
			AnimatingAEComposition pCompWithParticles = pAeComp_SymbolProgressiveBonus.Clone( ) as AnimatingAEComposition;

			// Layers 15 through 18 (four layers) each get their own clone of the LitSpark system,
			// so every spark sprite has a separate particle state.
			for ( i = 15; i < 19; ++i )
				pCompWithParticles.ReplaceLayerWithPhantomSprite( i, PhantomSpriteFactory.CreateParticleSprite( pParticleSystem_LitSpark.Clone() as NewPhantomParticleSystem, new PhantomPoint( 0, 0 ), 1f, true, true ), false );

			// Only this animation embeds the spark layers; pSprite_ProgressiveSymbolParticle is a
			// separate sprite.
			pSprite_ProgressiveSymbolAnimation = PhantomSpriteFactory.CreateAnimatingAECompSprite( pCompWithParticles );
			// Starts hidden; PlayProgressiveSymbolAnimation fades it in when a progressive symbol
			// lands.
			pSprite_ProgressiveSymbolAnimation.SetFadeLevel( 0 );
		}

		private void SetupAeComps()
		{
			// Stored uncloned; the progressive sprite and wild overlays clone these compositions
			// before use.
			pAeComp_SymbolProgressiveBonus	= GetAeComposition( "SymbolProgressiveBonusAECompData" );

			pAeComp_WildScaleUp 			= GetAeComposition( "SymbolHorizontalWildScaleUpAECompData" );
			// Clip rect comes from coordinate rect 7 and is turned on, so every clone made for
			// wild placement keeps that clipping.
			pAeComp_WildScaleUp.CreateRelativeClipRect( pCoordLoader_WinningFortunes.GetRect( 7 ) );
			pAeComp_WildScaleUp.SetRelativeClipRect( true );

			pAeComp_WildSymbol				= GetAeComposition( "SymbolHorizontalWildAECompData" );
		}
		
		private void SetupParticles( )
		{
			// Fields are set from names registered in InitAssetConfigs; the Progressive*Particle
			// and SymbolProgressiveBonus systems are fetched directly where their sprites are
			// built.
			pParticleSystem_BigWinBeams_03		= GetNewParticleSystem( "BigWinBeams_03"	);
			pParticleSystem_BladeCoinspray		= GetNewParticleSystem( "BladeCoinspray"	);
			pParticleSystem_BladeHoG			= GetNewParticleSystem( "BladeHoG"			);
			pParticleSystem_BladeJewels			= GetNewParticleSystem( "BladeJewels"		);
			pParticleSystem_BladeVerticalCoinspray = GetNewParticleSystem( "BladeVerticalCoinspray" );
			pParticleSystem_BladeWinMeter		= GetNewParticleSystem( "BladeWinMeter" 	);
			pParticleSystem_LitSpark			= GetNewParticleSystem( "LitSpark"			);
		}
		
		private void SetupPhantomSpriteArrays()
		{
			int i;
			// Layer index in each meter composition that the meter text sprite replaces.
			int iFrameTotal = 5;

			// ProgressiveMeterHighlight
			pSprites_ProgressiveMeterHighlight[0] = PhantomSpriteFactory.CreateTextureSprite( GetPhantomTextureFromJSON("ProgressiveMeterHighlight1"),	pCoordLoader_WinningFortunes.GetRect( 35 ).Center( ), 0 );
			// Even slots use highlights 1 to 4 and odd slots reuse highlight 5 at rect 39, the
			// same alternating pattern as pArray_ProgressivePrizesInOrderForWheel.
			pSprites_ProgressiveMeterHighlight[1] = PhantomSpriteFactory.CreateTextureSprite( GetPhantomTextureFromJSON("ProgressiveMeterHighlight5"),	pCoordLoader_WinningFortunes.GetRect( 39 ).Center( ), 0 );
			pSprites_ProgressiveMeterHighlight[2] = PhantomSpriteFactory.CreateTextureSprite( GetPhantomTextureFromJSON("ProgressiveMeterHighlight2"),	pCoordLoader_WinningFortunes.GetRect( 36 ).Center( ), 0 );
			pSprites_ProgressiveMeterHighlight[3] = PhantomSpriteFactory.CreateTextureSprite( GetPhantomTextureFromJSON("ProgressiveMeterHighlight5"),	pCoordLoader_WinningFortunes.GetRect( 39 ).Center( ), 0 );
			pSprites_ProgressiveMeterHighlight[4] = PhantomSpriteFactory.CreateTextureSprite( GetPhantomTextureFromJSON("ProgressiveMeterHighlight3"),	pCoordLoader_WinningFortunes.GetRect( 37 ).Center( ), 0 );
			pSprites_ProgressiveMeterHighlight[5] = PhantomSpriteFactory.CreateTextureSprite( GetPhantomTextureFromJSON("ProgressiveMeterHighlight5"),	pCoordLoader_WinningFortunes.GetRect( 39 ).Center( ), 0 );
			pSprites_ProgressiveMeterHighlight[6] = PhantomSpriteFactory.CreateTextureSprite( GetPhantomTextureFromJSON("ProgressiveMeterHighlight4"),	pCoordLoader_WinningFortunes.GetRect( 38 ).Center( ), 0 );
			pSprites_ProgressiveMeterHighlight[7] = PhantomSpriteFactory.CreateTextureSprite( GetPhantomTextureFromJSON("ProgressiveMeterHighlight5"),	pCoordLoader_WinningFortunes.GetRect( 39 ).Center( ), 0 );
			// Covers all eight highlights, including the four that share the highlight 5 texture.
			for( i = 0; i < pSprites_ProgressiveMeterHighlight.Length; ++i )
				pSprites_ProgressiveMeterHighlight[i].SetAdditive( true );
			
			// Pick wheel Progressive Textures
			pSprites_PickProgressiveForWheel[0] = PhantomSpriteFactory.CreateTextureSprite( GetPhantomTextureFromJSON("WheelProg1"), pCoordLoader_WinningFortunes.GetRect( 33 ).Center( ), 0 );
			// Every pick texture shares rect 33; even slots use WheelProg1 to 4 and odd slots
			// WheelProg5, as with the highlights above.
			pSprites_PickProgressiveForWheel[1] = PhantomSpriteFactory.CreateTextureSprite( GetPhantomTextureFromJSON("WheelProg5"), pCoordLoader_WinningFortunes.GetRect( 33 ).Center( ), 0 );
			pSprites_PickProgressiveForWheel[2] = PhantomSpriteFactory.CreateTextureSprite( GetPhantomTextureFromJSON("WheelProg2"), pCoordLoader_WinningFortunes.GetRect( 33 ).Center( ), 0 );
			pSprites_PickProgressiveForWheel[3] = PhantomSpriteFactory.CreateTextureSprite( GetPhantomTextureFromJSON("WheelProg5"), pCoordLoader_WinningFortunes.GetRect( 33 ).Center( ), 0 );
			pSprites_PickProgressiveForWheel[4] = PhantomSpriteFactory.CreateTextureSprite( GetPhantomTextureFromJSON("WheelProg3"), pCoordLoader_WinningFortunes.GetRect( 33 ).Center( ), 0 );
			pSprites_PickProgressiveForWheel[5] = PhantomSpriteFactory.CreateTextureSprite( GetPhantomTextureFromJSON("WheelProg5"), pCoordLoader_WinningFortunes.GetRect( 33 ).Center( ), 0 );
			pSprites_PickProgressiveForWheel[6] = PhantomSpriteFactory.CreateTextureSprite( GetPhantomTextureFromJSON("WheelProg4"), pCoordLoader_WinningFortunes.GetRect( 33 ).Center( ), 0 );
			pSprites_PickProgressiveForWheel[7] = PhantomSpriteFactory.CreateTextureSprite( GetPhantomTextureFromJSON("WheelProg5"), pCoordLoader_WinningFortunes.GetRect( 33 ).Center( ), 0 );
			
			// Progressive Font in stop window
			for( i = 0; i < pSprites_ProgressiveMeterText.Length; ++i )
			{
				// Meter text starts empty and is wrapped to the width of rect 35;
				// UpdateInfoTextFontForChangeOfBet fills in the amounts.
				pSprites_ProgressiveMeterText[ i ]	= PhantomSpriteFactory.CreateFontSprite( pFont_ProgressiveFont, GetReelPlateRect().Center( ), 0, string.Empty,	pCoordLoader_WinningFortunes.GetRect( 35 ).w );
				// Only the first info text starts visible, matching iCurrentProgressiveIndex
				// starting at 0 in SwitchInfoTextDisplaying.
				pSprites_InfoTextFont[i]			= PhantomSpriteFactory.CreateFontSprite( pFont_InfoFont, pCoordLoader_WinningFortunes.GetRect( 16 ).Center( ), (i == 0 ? 1 : 0), string.Empty, pCoordLoader_WinningFortunes.GetRect( 16 ).w );				
			}
			
			// Progressive Meter Symbols below reel
			pSprites_Progressives[0] = PhantomSpriteFactory.CreateAnimatingAECompSprite( GetAeComposition("ProgressiveMeter_Mega_AECompData"),	GetReelPlateRect().Center(), 0 );
			// Array order is Mega, Grand, Major, Minor, Mini, the same order used for the meter
			// text, info text and particle arrays.
			pSprites_Progressives[1] = PhantomSpriteFactory.CreateAnimatingAECompSprite( GetAeComposition("ProgressiveMeter_Grand_AECompData"),	GetReelPlateRect().Center(), 0 );
			pSprites_Progressives[2] = PhantomSpriteFactory.CreateAnimatingAECompSprite( GetAeComposition("ProgressiveMeter_Major_AECompData"),	GetReelPlateRect().Center(), 0 );
			pSprites_Progressives[3] = PhantomSpriteFactory.CreateAnimatingAECompSprite( GetAeComposition("ProgressiveMeter_Minor_AECompData"),	GetReelPlateRect().Center(), 0 );
			pSprites_Progressives[4] = PhantomSpriteFactory.CreateAnimatingAECompSprite( GetAeComposition("ProgressiveMeter_Mini_AECompData"),	GetReelPlateRect().Center(), 0 );

			// Embeds each meter's text sprite at layer iFrameTotal, so a text change shows inside
			// that meter animation; the text sprites must already exist.
			for( i = 0; i < pSprites_Progressives.Length; ++i )
				pSprites_Progressives[ i ].GetAEComp().ReplaceLayerWithPhantomSprite( iFrameTotal, pSprites_ProgressiveMeterText[ i ], false );
			
			// Text that is part of the logo
			pSprites_ProgressiveInfoText[0] = PhantomSpriteFactory.CreateTextureSprite( GetPhantomTextureFromJSON("InfoMeterMega"),	pCoordLoader_WinningFortunes.GetRect( 15 ).Center( ) );
			// Index 0 is created without the fade argument that indices 1 to 4 pass as 0.
			pSprites_ProgressiveInfoText[1] = PhantomSpriteFactory.CreateTextureSprite( GetPhantomTextureFromJSON("InfoMeterGrand"),	pCoordLoader_WinningFortunes.GetRect( 15 ).Center( ), 0 );
			pSprites_ProgressiveInfoText[2] = PhantomSpriteFactory.CreateTextureSprite( GetPhantomTextureFromJSON("InfoMeterMajor"),	pCoordLoader_WinningFortunes.GetRect( 15 ).Center( ), 0 );
			pSprites_ProgressiveInfoText[3] = PhantomSpriteFactory.CreateTextureSprite( GetPhantomTextureFromJSON("InfoMeterMinor"),	pCoordLoader_WinningFortunes.GetRect( 15 ).Center( ), 0 );
			pSprites_ProgressiveInfoText[4] = PhantomSpriteFactory.CreateTextureSprite( GetPhantomTextureFromJSON("InfoMeterMini"),	pCoordLoader_WinningFortunes.GetRect( 15 ).Center( ), 0 );

			// Particles that are attached to spins and activate with wild
			pSprites_ProgressiveParticles[0] = PhantomSpriteFactory.CreateParticleSprite( GetNewParticleSystem("ProgressiveMegaParticle"),		GetReelPlateRect().Center(), 1, true, true );
			// One particle per meter, in the same Mega to Mini order.
			pSprites_ProgressiveParticles[1] = PhantomSpriteFactory.CreateParticleSprite( GetNewParticleSystem("ProgressiveGrandParticle"),		GetReelPlateRect().Center(), 1, true, true );
			pSprites_ProgressiveParticles[2] = PhantomSpriteFactory.CreateParticleSprite( GetNewParticleSystem("ProgressiveMajorParticle"),		GetReelPlateRect().Center(), 1, true, true );
			pSprites_ProgressiveParticles[3] = PhantomSpriteFactory.CreateParticleSprite( GetNewParticleSystem("ProgressiveMinorParticle"),		GetReelPlateRect().Center(), 1, true, true );
			pSprites_ProgressiveParticles[4] = PhantomSpriteFactory.CreateParticleSprite( GetNewParticleSystem("ProgressiveMiniParticle"),		GetReelPlateRect().Center(), 1, true, true );

			// Highlights that appear when a wedge is clicked in.
			for( i = 0; i < pSprites_WheelHighlights.Length; ++i )
			{
				// Eight highlights share one texture, start fully faded and carry no position
				// until placed.
				pSprites_WheelHighlights[i] = PhantomSpriteFactory.CreateTextureSprite( GetPhantomTextureFromJSON("WedgeHighlight1") );
				pSprites_WheelHighlights[i].SetFadeLevel( 0 );
			}
			// Two further highlight textures on the reel plate center, kept apart from the eight
			// wedge highlights.
			pSprites_GoldWedgeHighlights[0] = PhantomSpriteFactory.CreateTextureSprite( GetPhantomTextureFromJSON("WedgeHighlight2"), GetReelPlateRect().Center( ), 0 );
			pSprites_GoldWedgeHighlights[1] = PhantomSpriteFactory.CreateTextureSprite( GetPhantomTextureFromJSON("WedgeHighlight3"), GetReelPlateRect().Center( ), 0 );
		}

		private void SetupPhantomSamples()
		{
			// Every field is fetched by the SND_ key registered in InitAssetConfigs, with the same
			// flag for each.
			pSample_Bonus_Key_Harp					= GetPhantomSample( "SND_Bonus_Key_BG_Harp",						true );
			pSample_BLHiCredit						= GetPhantomSample( "SND_BLHiCredit",								true );
			pSample_ChineseGong						= GetPhantomSample( "SND_ChineseGong",								true );
			pSample_CoinFillsEmptyWedge2HighShelf	= GetPhantomSample( "SND_CoinFillsEmptyWedge2HighShelf",			true );
			pSample_FuseFX							= GetPhantomSample( "SND_FuseFX",									true );
			pSample_HighMultiplier					= GetPhantomSample( "SND_HighMultiplier",							true );
			pSample_HorizontalWheelSpinMusicalFXRev	= GetPhantomSample( "SND_HorizontalWheelSpinMusicalFXRev",			true );
			pSample_IconMovesToWedge				= GetPhantomSample( "SND_IconMovesToWedge",							true );
			pSample_IconPopsUp2						= GetPhantomSample( "SND_IconsPopUp2",								true );
			pSample_LowMultiplier					= GetPhantomSample( "SND_LowMultiplier",							true );
			pSample_MegaIconAwarded					= GetPhantomSample( "SND_MegaIconAwarded",							true );
			pSample_MultiplierOverlay				= GetPhantomSample( "SND_MultiplierOverlay",						true );
			pSample_PickingAmbientMusicLoop			= GetPhantomSample( "SND_PickingAmbientMusicLoop",					true );
			pSample_ProgressiveAwardedOnHorizWheel	= GetPhantomSample( "SND_ProgressiveAwardedOnHorizWheel",			true );
			pSample_ProgressiveAwardOverlay			= GetPhantomSample( "SND_ProgressiveAwardOverlay",					true );
			pSample_ProgressiveFromWildFX			= GetPhantomSample( "SND_ProgressiveFromWildFX",					true );
			pSample_ProgressiveTriggerFireWorks		= GetPhantomSample( "SND_ProgressiveTriggerFireworks",				true );
			pSample_ProgressiveWheelWhoosh			= GetPhantomSample( "SND_ProgressiveWheelWhoosh",					true );
			pSample_ReelThreeFlowerHit				= GetPhantomSample( "SND_Reel3FlowerHit",							true );
			pSample_TransitionSparkle				= GetPhantomSample( "SND_TransitionSparkle",						true );
			pSample_WedgeMegaProgressiveFlashChime2HighShelf	= GetPhantomSample( "SND_WedgeMegaProgressiveFlashChime2HighShelf",	true );
			pSample_WedgePickBell					= GetPhantomSample( "SND_WedgePickBell",							true );
			pSample_WedgeProgressiveFlashChime2HighShelf		= GetPhantomSample( "SND_WedgeProgressiveFlashChime2HighShelf",		true );
			pSample_WheelLandsOnAwardHighShelf		= GetPhantomSample( "SND_WheelLandsOnAwardHighShelf",				true );
			pSample_WildFlies						= GetPhantomSample( "SND_WildFlies",								true );
			pSample_WildLandsOnReel					= GetPhantomSample( "SND_WildLandsOnReel",							true );
		}

		private float GetReelScale() { return 1; }
		
		public PhantomRect TransformableRect 
		{
			// Rect 18, read fresh from the coord loader on each access.
			get { return pCoordLoader_WinningFortunes.GetRect( 18 ); }
		}
		
		public PhantomRect DrawableRect
		{
			// Builds a new rect from the stored fields on each call, rather than returning
			// pRect_HorizontalRect itself.
			get { return new PhantomRect( pRect_HorizontalRect.x, pRect_HorizontalRect.y, pRect_HorizontalRect.w, pRect_HorizontalRect.h ); }
		}
		
		/// <summary>
		/// Position mapper lookup: while the pool has seven or fewer sprites it creates and appends
		/// one, and after that it returns the pooled sprite at iIndex.
		/// </summary>
		public ITransformable GetMappedValue( int iIdentrifier, int iIndex )
		{
			const int ciMaxItems = 7;
			// Parity of iIndex chooses the sprite kind: even makes a static symbol texture, odd a
			// wild animation.
			int iIterator = iIndex%2;
			// Once eight sprites exist, calls return pooled sprites; e.g. calls with indices 0 to
			// 7 build an alternating texture, animation, texture, ... pool, and a ninth call with
			// index 3 returns the fourth sprite.
			if ( list_TransformablePool.Count > ciMaxItems )
			{
				// iIndex must be less than the pool count here, or the list indexer throws.
				return list_TransformablePool[ iIndex ];
			}
			else if( iIterator == 0 )
			{
				PhantomSprite textureSprite = PhantomSpriteFactory.CreateTextureSprite( GetPhantomTextureFromJSON("SymbolHorizontalD") );
				list_TransformablePool.Add( textureSprite );
				return textureSprite;
			}

			// Each animated entry clones the wild composition, so each plays on its own timeline.
			PhantomSprite animationSprite = PhantomSpriteFactory.CreateAnimatingAECompSprite( GetAeComposition( "SymbolHorizontalWildAECompData" ).Clone( ) as AnimatingAEComposition );
			list_TransformablePool.Add( animationSprite );
			return animationSprite;
		}
		
		public void Release ( ITransformable transform ) 
		{
			for ( int i = 0; i < list_TransformablePool.Count; i++ )
			{
				// Matches by Equals, so a sprite is dropped only if it is the same pooled entry
				// under that comparison.
				if ( list_TransformablePool[ i ].Equals( transform ) )
				{
					list_TransformablePool.RemoveAt( i );
				}
			}
		}

		public void RenderTransformablePool()
		{
			// This needs to be done because first index should not show wild animation
			// But the middle of indicator should not show wild as well.
			// In this case the middle of indicator should always be a symbol that is not a wild.
			PhantomRect centerIndicator = pCoordLoader_WinningFortunes.GetRect( 21 );
			// Every pool sprite is drawn clipped to DrawableRect; then the middle slot is drawn
			// again, clipped to the indicator rect.
			int i;

			for( i = 0; i < list_TransformablePool.Count; ++i )
			{
				// Clipping is set and cleared around each sprite, so no sprite is left clipped to
				// another's rect.
				DrawUtils.SetClipRect( DrawableRect );
				list_TransformablePool[ i ].Update();
				list_TransformablePool[ i ].Draw();
				DrawUtils.UnSetClipRect();
			}
			DrawUtils.SetClipRect( centerIndicator );
			// Needs at least iMiddleOfIndicator + 1 (four) pooled sprites, or this index throws.
			list_TransformablePool[ iMiddleOfIndicator ].Update();
			list_TransformablePool[ iMiddleOfIndicator ].Draw();
			DrawUtils.UnSetClipRect();
		}

		public void PlayWildAnimation()
		{
			// Only the middle slot is started; on a texture sprite this depends on what
			// StartAnimation does for that type.
			list_TransformablePool[ iMiddleOfIndicator ].StartAnimation();
		}

		/// <summary>
		/// Fixed counts given to callers of this mapper.
		/// </summary>
		public int NumberOfVisible
		{
			get { return 5; } // Because this does not inherit from the main Hydra class, it requires this.
		}
		
		public int TotalNumberOfVisible
		{
			get { return 7; } // Because this does not inherit from the main Hydra class, it requires this.
		}

		public PhantomRect GetClipRectforReel( int iReelID, bool bIsBaseSet = true )
		{
			switch ( iReelID )
			{
			// Reels 0 to 4 map to rects 2 to 6 for the base set and 9 to 13 otherwise; e.g. reel 3
			// outside the base set gives rect 12.
			case 0: return pCoordLoader_WinningFortunes.GetRect( bIsBaseSet ? 2 : 9 );
			case 1: return pCoordLoader_WinningFortunes.GetRect( bIsBaseSet ? 3 : 10 );
			case 2: return pCoordLoader_WinningFortunes.GetRect( bIsBaseSet ? 4 : 11 );
			case 3: return pCoordLoader_WinningFortunes.GetRect( bIsBaseSet ? 5 : 12 );
			case 4: return pCoordLoader_WinningFortunes.GetRect( bIsBaseSet ? 6 : 13 );
			}

			// Any other reel ID falls back to a 1 by 1 rect at the origin.
			return new PhantomRect( 0.0f, 0.0f, 1.0f, 1.0f );
		}
		
		public HydraBladeSlotCelebrationsHD CreateAndSetupCelebrations( Boolean bShowCash, Boolean bCountupFreeSpinsInstantly )
		{
			// Use blade celebrations here.
			HydraBladeSlotCelebrationsHD blade = new HydraBladeSlotCelebrationsHD( bShowCash, bCountupFreeSpinsInstantly );

			// One rect from the blade map serves as the big win font rect and both meter rects
			// below.
			PhantomRect winningTextRect = pAssetMap_HydraBlade.pCoords.GetRect( 0 );

			// Sounds, fonts and meter textures come from the blade map, while particles come from
			// this map; HydraBaseAssetMap must be set first.
			blade.SetBangups				( pAssetMap_HydraBlade.pSamples_BladeBangUps );
			blade.SetStingers				( pAssetMap_HydraBlade.pSamples_BladeStingers );
			// Coinspray and jewels are added as main particle systems with values 3 and 4, passed
			// as they stand.
			blade.AddMainParticleSystem		( pParticleSystem_BladeCoinspray, 3 );
			blade.AddMainParticleSystem		( pParticleSystem_BladeJewels, 4 );
			blade.SetUsingWinMeter			( true );
			blade.InitBigWinBeams			( pParticleSystem_BladeHoG );
			blade.InitBigWinFaderSprite		( pAssetMap_Hydrabase.pTexture_coloredBox );
			blade.SetBigWinFont				( pAssetMap_HydraBlade.pFont_BigWinFont, winningTextRect );
			blade.InitBigWinMeterGlowAndFlash( pParticleSystem_BladeWinMeter );
			blade.AddBigWinMeterBackgroundTextureAndCountupRect( pAssetMap_HydraBlade.pTexture_BigWinMeter, winningTextRect, winningTextRect );
			blade.SetBigWinSounds			( pAssetMap_HydraBlade.pSample_Coins[0], pAssetMap_HydraBlade.pSample_Coins[1], pAssetMap_HydraBlade.pSample_Coins[2] );
			// The caller receives a fully configured celebration object; this class keeps no
			// reference to it.
			return blade;
		}
		
		// Reel Plate Rect is a helpful function since there are two reel plates here ( base game and spinning bar ).
		// So the same rect can be used for both sprites.
		public PhantomRect GetReelPlateRect( )
		{
			// Rect 0; the centers of most sprites built on the reel plate come from it.
			return pCoordLoader_WinningFortunes.GetRect( 0 );
		}

		public PhantomPoint CreateMinScaleForPaylineRenderer( Boolean bIsBaseSet, Single iNumberOfReels )
		{
			// Takes the first reel's rect (2 or 9) and the last reel's rect (6 or 13) for the
			// chosen set.
			PhantomRect reel = pCoordLoader_WinningFortunes.GetRect( bIsBaseSet ? 2 : 9 );
			PhantomRect symbol = pCoordLoader_WinningFortunes.GetRect( bIsBaseSet ? 6 : 13 );
			// Builds a rect at half the first reel x and half the last reel y, as wide as reel
			// width times reel count; e.g. reel.x 100, symbol.y 200, width 150, height 400 and 5
			// reels give (50, 100, 750, 400), and its Center() is returned.
			return new PhantomRect( reel.x * 0.5f, symbol.y * 0.5f, symbol.w * iNumberOfReels, symbol.h ).Center();
		}

		/// <summary>
		/// Queues the progressive symbol fanfare starting at fTime and returns its length, so the
		/// caller can schedule what follows.
		/// </summary>
		public Single PlayProgressiveSymbolAnimation( Single fTime )
		{
			// Insta-spin skips every queued effect and reports a fixed length of 1.
			if(bInstaSpinsEnabled)
				return 1.0f;
			
			int i, j;
			Single fLocalTime = fTime;
			// Length is the composition duration plus 450; e.g. a 2000 duration returns 2450.
			float fFadeTime = pSprite_ProgressiveSymbolAnimation.GetAEComp().GetAnimationDuration() + 450.0f;
			HydraSymbol pSymbol = null;
			
			// Do progressive symbol on reel here
			for( i=0; i<pSet_Base.GetNumberOfReels(); ++i )
			{
				// Scans rows 1 through the reel's visible row count on every base reel.
				for( j=1; j<pSet_Base.GetNumberOfVisibleRowsForReel(i)+1; ++j )
				{
					// A single shared animation and particle sprite serve all matches, so with
					// several progressive symbols both end on the last one scanned.
					pSymbol = pSet_Base.GetHydraSymbolImage(i,j);
					if( pSymbol.GetIndex() == iIndexOfProgSymbol )
					{
						pSprite_ProgressiveSymbolAnimation.SetMidPosition( pSymbol.GetMidPosition() );
						pSprite_ProgressiveSymbolParticle.SetMidPosition( pSymbol.GetMidPosition() );
						// Stops the reel set from driving this symbol's fade, so the two fades
						// queued below take effect.
						pSymbol.SetReelSetAlsoControlsFadeLevel( false );
						// Hides the reel symbol while the animation plays over it and brings it
						// back once the fade time has passed.
						pSymbol.pSprite_Controller.QueueFade( fTime, 1.0f, 0, 10f );
						pSymbol.pSprite_Controller.QueueFade( fTime + fFadeTime, 0, 1f, 0 );
					}
				}
			}

			// Fades in from whatever level each sprite has at queue time.
			pSprite_ProgressiveSymbolAnimation.QueueFade( fTime, pSprite_ProgressiveSymbolAnimation.GetFadeLevel( ), 1.0f, 0 );
			pSprite_ProgressiveSymbolParticle.QueueFade( fTime, pSprite_ProgressiveSymbolParticle.GetFadeLevel( ), 1.0f, 0 );

			// Animation and particle start together at fTime.
			pSprite_ProgressiveSymbolParticle.QueueStartAnimation( fTime );
			pSprite_ProgressiveSymbolAnimation.QueueStartAnimation( fTime );

			pSprite_ProgressiveSymbolParticle.QueuePlaySound( fTime, pSample_FuseFX );
			// Fireworks are queued to start when the fuse sample ends.
			pSprite_ProgressiveSymbolParticle.QueuePlaySound( fTime + pSample_FuseFX.GetSampleLength(), pSample_ProgressiveTriggerFireWorks );

			// Both sprites fade out at the same time as the reel symbols fade back in.
			pSprite_ProgressiveSymbolAnimation.QueueFade( fTime + fFadeTime, pSprite_ProgressiveSymbolAnimation.GetFadeLevel( ), 0.0f, 10.0f );
			pSprite_ProgressiveSymbolParticle.QueueFade( fTime + fFadeTime, pSprite_ProgressiveSymbolParticle.GetFadeLevel( ), 0.0f, 10.0f );


			fTime += fFadeTime;

			// Equals fFadeTime; fTime is advanced only so that difference can be returned.
			return fTime - fLocalTime;
		}

		/// <summary>
		/// Counts visible rows 1 through the row count on one reel whose symbol matches
		/// iSymbolIndex.
		/// </summary>
		public Int32 GetNumberOfSymbolsLanded( Int32 iReel, Int32 iSymbolIndex, HydraReelSet pSet = null  )
		{
			Int32 iNumber = 0;
			// Null means the base reel set.
			if( pSet == null )
				pSet = pSet_Base;

			for ( Int32 i = 1; i < pSet.GetNumberOfVisibleRowsForReel( iReel ) + 1; ++i )
			{
				HydraSymbol pSymbol = pSet.GetHydraSymbolImage( iReel, i );
				if ( pSymbol.GetIndex() == iSymbolIndex )
					++iNumber;
				// Side effect: plays the award overlay sound once per progressive symbol found on
				// this reel, whatever iSymbolIndex is.
				if( pSymbol.GetIndex() == iIndexOfProgSymbol )
					pSample_ProgressiveAwardOverlay.Play();
			}
			
			return iNumber;
		}

		public void ResetWinningFortunesSpinBasedVariables()
		{
			// Each spin advances the info text rotation counter and drops any wild overlays from
			// the last spin.
			SwitchInfoTextDisplaying();
			ResetWildsFromSet();

			// The outro plays only after a spin that queued the bar bonus, and the flag is cleared
			// so it plays once.
			if(bHasActivatedHorizontalBarThisSpin)
			{
				bHasActivatedHorizontalBarThisSpin = false;
				pSpinningBar.PlayOutro( HydraTime.Time );
			}
		}

		public void SetUpSpinningBarBonus( Int32[] iStops )
		{
			// Each call replaces the bar; it must run before InitBonus, RenderPreSymbolLayer or
			// RenderReelPlateLayer use pSpinningBar.
			pSpinningBar = new WinningFortunesSpinningBarBonus( this, bInstaSpinsEnabled );
			pSpinningBar.SetUpSpinningBar( iStops );
		}

		/// <summary>
		/// Always queues the bar bonus, then one follow-up chosen by the parity of iFinalStop.
		/// </summary>
		public void AddSpinningBarBonusToQueue	(	Action<BonusInformation, PhantomArrayList<BonusInformation>> AddBonusToQueue,
													PhantomArrayList<BonusInformation> theQueue,
													Int32 iFinalStop, 
													List<SlotSymbolPosition> list_SymbolPostions,
													Int32 iSymbolIndex,
													Int32 iWheelPrize = -1 //Not required for wilds & progressives.
												)
		{
			list_Positions					= list_SymbolPostions;
			// Drops positions whose current base symbol is in iUnwildableIDs before wilds are
			// placed.
			list_Positions					= CleanupList( list_Positions );
			iFinalStopForHorizontalWheel	= iFinalStop;
			// Stored for GetBonusWinAmountForWheel; wild and progressive callers may leave the
			// default -1.
			WheelPrize						= iWheelPrize;

			// Lets the next ResetWinningFortunesSpinBasedVariables play the bar outro.
			bHasActivatedHorizontalBarThisSpin = true;

			// Queued before the follow-up, so the bar runs first.
			AddBonusToQueue( pBonus_SpinningBar, theQueue );

			// Setup is done outside of this class because it requires more controll.
			if( iFinalStop%2 == 0 )
			{
				// Even stops, e.g. 4, get a winning line for iSymbolIndex and queue the wheel
				// feature; odd stops, e.g. 5, queue wild placement.
				AddWinningLineToReelSet( iSymbolIndex, pBonus_WheelFeature );
				AddBonusToQueue( pBonus_WheelFeature, theQueue );
			}
			else
				AddBonusToQueue( pBonus_WildPlacement, theQueue );
		}

		private List<SlotSymbolPosition> CleanupList( List<SlotSymbolPosition> list_ToClean )
		{
			// Returns a new list; the input list is not changed.
			List<SlotSymbolPosition> list_Cleaned = new List<SlotSymbolPosition>();
			Boolean bNotAddedThisPosition = true;
			for( Int32 i=0; i<list_ToClean.Count; ++i )
			{
				// Stops checking IDs for a position as soon as one matches.
				for( Int32 j = 0; bNotAddedThisPosition && j < iUnwildableIDs.Length; ++j )
				{
					// Checks the symbol now shown on the base reels at that position.
					if(pSet_Base.GetHydraSymbolImage( list_ToClean[i].reel, list_ToClean[i].row ).GetIndex() == iUnwildableIDs[ j ])
						bNotAddedThisPosition = false;
				}

				if( bNotAddedThisPosition )
					list_Cleaned.Add( list_ToClean[i] );
				// Reset for the next position.
				bNotAddedThisPosition = true;
			}

			return list_Cleaned;
		}

		/// <summary>
		/// Adds every base symbol with index iSymbolIndex to the bonus line and registers the line
		/// on the base set.
		/// </summary>
		public void AddWinningLineToReelSet( Int32 iSymbolIndex, BonusInformation pBonus )
		{
			// This should go through the reelset.  This function will check for every symbol with index of iSymbolIndex.

			Int32 i;
			Int32 j;
			HydraSymbol pSymbol;
			PhantomArrayList<HydraSymbol> pListToAddToLine = new PhantomArrayList<HydraSymbol>();
			// Marks the line as made of specific symbols rather than a payline pattern.
			pBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;


				for( i = 0; i < pSet_Base.GetNumberOfReels(); ++i )
				{
					// Rows are scanned from 1 up to and including the visible row count plus one.
					for( j = 1; j <= pSet_Base.GetNumberOfVisibleRowsForReel( i ) + 1; ++j )
					{
						pSymbol = pSet_Base.GetHydraSymbolImage( i, j );
					
						if( pSymbol.GetIndex() == iSymbolIndex )
						{
							// Each match adds the position and sets the line's winning symbol, so
							// the last match scanned is the one left set.
							pBonus.line.AddSymbolOfInterest( i, j );
							pBonus.line.SetWinningHydraSymbol( pSymbol );
							pListToAddToLine.Add( pSymbol );
						}
					}
				}

			// Symbol count equals the number of matches.
			pBonus.line.SetSymbolsInPayline( pListToAddToLine );
			pBonus.line.winningSymbolCount = pListToAddToLine.Size( );
			// Registering on the base set makes the line available to payline drawing, in line
			// with bNeedsToShowPaylineInfo.
			pSet_Base.AddWinningLine( pBonus.line );
		}

		public void InitBonus( Int32 iCurrentBonusID )
		{
			// IDs 0, 1 and 2 start the bar, wild placement and wheel; other IDs do nothing.
			Single startTime = HydraTime.Time;

			if( iCurrentBonusID == 0 )
			{
				// The bar needs the final stop stored by AddSpinningBarBonusToQueue.
				pSpinningBar.BeginHorizontalBarBonus( startTime, iFinalStopForHorizontalWheel );
			}
			else if( iCurrentBonusID == 1 )
			{
				// Creates all wild overlays at once and queues a dummy action lasting their total
				// time, so the timer's completion marks the end of placement.
				pSprite_Timer.QueueDummyAction( startTime, StartPlacingWildsOnReelSet( startTime, pSpinningBar.FlashIndicator ) );
			}
			else if( iCurrentBonusID == 2 )
			{
				// pWheel must have been built by SetupWheelFeature.
				pWheel.Start();
			}
		}

		public void UpdateBonus( Int32 iCurrentBonusID )
		{
			// The timer is updated for every bonus ID, so its queued action advances.
			pSprite_Timer.Update();
			if( iCurrentBonusID == 0 )
			{
				// Reports payout on every update once the bar is finished, or immediately under
				// insta-spin.
				if( pSpinningBar.IsFinished() || bInstaSpinsEnabled )
					CheckPayoutStatus();
			}
			else if( iCurrentBonusID == 1 && pSprite_Timer.ActionsComplete() )
			{
				// Runs only after the timer's dummy action completes.
				if( !bHasSetWild )
				{
					// First completed pass swaps the symbols; the next pass reports payout.
					bHasSetWild = true;
					SetWildsOnReels();
				}
				else
				{
					// Cleared before reporting, so the next wild placement starts at the first
					// phase.
					bHasSetWild = false;
					CheckPayoutStatus();
				}
			}
			else if( iCurrentBonusID == 2 )
			{
				// The wheel is updated before checking whether it has finished.
				pWheel.UpdateBonus();
				if( pWheel.IsFinished() )
					CheckPayoutStatus();
			}
		}

		private void SetWildsOnReels()
		{
			// Bonus symbols become the special bonus symbol, and every other symbol becomes the
			// special wild.
			Boolean bIsBonus = false;
			for( Int32 i = 0; i < list_Positions.Count; ++i )
			{
				SlotSymbolPosition slot = list_Positions[i];
				HydraSymbol pSymbol = pSet_Base.GetHydraSymbolImage( slot.reel, slot.row );
				bIsBonus = pSymbol.IsBonusSymbol();
				// Reads the symbol before the swap, so the bonus check sees the symbol that
				// landed.
				pSet_Base.SetSymbolType( slot.reel, slot.row, bIsBonus ? iIndexOfSpecialBonusSymbol : iIndexOfSpecialWildSymbol );
				pSymbol.SetSymbolAsDirty( );
				// Gives the swapped symbol wild behavior, passing true for both settings.
				pSymbol.SetWildBehavior( true, true );
				// Hides the overlay at the same index now that the reel symbol itself has changed.
				list_WildsToPlaceOnReel[i].SetFadeLevel( 0 );
			}
		}
		
		// This function is only used at the end of a winning fortunes bonus, since the wheel can payout without paylines.
		// Payouts are stacked so win amounts can be retrieved easily.
		public Int64 GetBonusWinAmountForWheel( Int64 lTotalBetAmount )
		{
			Int64 lPayout = 0;
			// Pays only on even stops, which queue the wheel; e.g. WheelPrize 25 and a total bet
			// of 40 give 1000, and odd stops give 0.
			if( iFinalStopForHorizontalWheel%2==0 )
				lPayout = WheelPrize * lTotalBetAmount;
			return lPayout;
		}

		/// <summary>
		/// Nothing is drawn or updated when bShouldRender is false, including the wheel
		/// progressives.
		/// </summary>
		public void RenderPreSymbolLayer( Boolean bShouldRender )
		{
			if( bShouldRender )
			{
				UpadateAndDrawInfoText();
				pSpinningBar.DrawSpinningBarLayer();
				// Needs pWheel and pSpinningBar to exist, so SetupWheelFeature and
				// SetUpSpinningBarBonus must have run first.
				pWheel.UpdateWheelProgressives(); // Don't really like this, since there is an update to an Update function.
			}
		}

		/// <summary>
		/// Needs pSpinningBar.
		/// </summary>
		public void RenderReelPlateLayer()
		{
			pSpinningBar.DrawReelPlate();
		}

		/// <summary>
		/// Needs at least four prizes for the wheel order and five for the info texts.
		/// </summary>
		public void SetProgressivePrizes( Int32[] pPrizes, Int64 totalBetAmount, Int64 betPerLine )
		{
			pArray_ProgressivePrizes = pPrizes;

			// E.g. prizes 500, 200, 100, 50, 10 give the wheel order 500, 10, 200, 10, 100, 10,
			// 50, 10.
			pArray_ProgressivePrizesInOrderForWheel = new Int32[] { pPrizes[0],
																	pPrizes[pPrizes.Length-1],
																	pPrizes[1],
																	pPrizes[pPrizes.Length-1],
																	pPrizes[2],
																	pPrizes[pPrizes.Length-1],
																	pPrizes[3],
																	pPrizes[pPrizes.Length-1] };

			// Each call refreshes all five meter and info texts from the new prizes.
			for( Int32 i=0; i<pArray_ProgressivePrizes.Length; ++i )
				UpdateInfoTextFontForChangeOfBet( totalBetAmount, betPerLine, i );
		}

		/// <summary>
		/// Info textures are drawn first, then the info amounts over them.
		/// </summary>
		public void UpadateAndDrawInfoText()
		{
			UpdateAndDrawLoop( pSprites_ProgressiveInfoText );
			UpdateAndDrawLoop( pSprites_InfoTextFont );
		}

		/// <summary>
		/// Updates and draws each sprite in array order; the array must have no null entries.
		/// </summary>
		public void UpdateAndDrawLoop( PhantomSprite[] pSprites )
		{
			for( Int32 i=0; i<pSprites.Length; ++i )
			{
				pSprites[ i ].Update();
				pSprites[ i ].Draw();
			}
		}

		/// <summary>
		/// Rotates on every fourth call: the counter goes 0, 1, 2, 3, and the call that finds it
		/// above 2 resets it and moves on to the next progressive.
		/// </summary>
		public void SwitchInfoTextDisplaying()
		{
			// Fades out the current info text, advances the index and fades in the new one.
			if( iNumberOfSpins > 2 )
			{
				iNumberOfSpins = 0;
				ChangeFadeForProgressiveInfoText( 0 );
				iCurrentProgressiveIndex++;
				// Wraps from the last info text back to index 0.
				if( iCurrentProgressiveIndex > pSprites_ProgressiveInfoText.Length - 1 )
					iCurrentProgressiveIndex = 0;
				ChangeFadeForProgressiveInfoText( 1 );
			}
			else
				iNumberOfSpins++;
		}

		private void ChangeFadeForProgressiveInfoText( Single fFade )
		{
			// Fades from the current level to fFade over 150, starting now, for both the texture
			// and the amount of one progressive.
			pSprites_ProgressiveInfoText[iCurrentProgressiveIndex].QueueFade( HydraTime.Time, pSprites_ProgressiveInfoText[iCurrentProgressiveIndex].GetFadeLevel(), fFade,150 );
			pSprites_InfoTextFont[iCurrentProgressiveIndex].QueueFade( HydraTime.Time, pSprites_InfoTextFont[iCurrentProgressiveIndex].GetFadeLevel(), fFade,150 );
		}

		/// <summary>
		/// Recomputes every meter amount as prize times total bet in pennies.
		/// </summary>
		public void UpdateInfoTextFontForChangeOfBet( Int64 totalBetAmount, Int64 betPerLine, Int32 iCurrentIndex = -1 )
		{
			if( iCurrentIndex == -1 )
				iCurrentIndex = iCurrentProgressiveIndex;
			for( Int32 i=0; i<pSprites_ProgressiveMeterText.Length; ++i )
			{
				// E.g. a prize of 100 and a total bet of 50 pennies give 5000 pennies.
				Int64 iAmount = pArray_ProgressivePrizes[ i ]*totalBetAmount;
				// The third formatting flag is true when the bet per line is at least 100 pennies.
				pSprites_InfoTextFont[i].SetText( HydraUtil.GetMoneyStringFromPennies( iAmount, true, betPerLine >= 100, false, 1 ) );
				pSprites_InfoTextFont[i].Update();
				pSprites_ProgressiveMeterText[i].SetText( HydraUtil.GetMoneyStringFromPennies( iAmount, true, betPerLine >= 100, false, 1 ) );
				pSprites_ProgressiveMeterText[ i ].Update();
			}
		}

		public void SetUpDictionaryForWildPlacement( Int32 iSymbolIndex, AnimatingAEComposition pAECompForOverlay )
		{
			// Dictionary.Add throws if the same symbol index is registered twice.
			pDict_WildPlacementAeComps.Add( iSymbolIndex, pAECompForOverlay );
		}
		
		// fTime is included so this function can be used elsewhere.
		public Single StartPlacingWildsOnReelSet( Single fTime, Action FlashIndicator )
		{
			int i;
			PhantomSprite pOverlaySprite = new PhantomSprite();
			PhantomPoint pPoint;
			HydraSymbol pSymbol;
			AnimatingAEComposition pAeCompToCreateOverlayWith;
			float fStartTime			= fTime;
			// Each overlay starts one scale-up duration after the last one.
			float fScaleUpTime			= pAeComp_WildScaleUp.GetAnimationDuration();

			for( i = 0; i < list_Positions.Count; ++i )
			{
				pSymbol = pSet_Base.GetHydraSymbolImage( list_Positions[i].reel, list_Positions[i].row );
				pPoint = pSymbol.GetMidPosition();
				// Bonus symbols take the overlay registered for their index (it throws if none was
				// registered); all others take the wild scale-up.
				pAeCompToCreateOverlayWith = pSymbol.IsBonusSymbol() ? pDict_WildPlacementAeComps[ pSymbol.GetIndex() ].Clone( ) as AnimatingAEComposition
																	: pAeComp_WildScaleUp.Clone( ) as AnimatingAEComposition;
				// Cloned again, so each sprite owns its own composition instance.
				pOverlaySprite	= PhantomSpriteFactory.CreateAnimatingAECompSprite( pAeCompToCreateOverlayWith.Clone( ) as AnimatingAEComposition, pPoint );
				// Animation and landing sound are queued at each overlay's start time.
				pOverlaySprite.QueueStartAnimation( fTime );
				pOverlaySprite.QueuePlaySound( fTime, pSample_WildLandsOnReel );
				list_WildsToPlaceOnReel.Add( pOverlaySprite );
				// The indicator flash is called at setup time, once per position, not at the
				// queued start time.
				FlashIndicator();

				// E.g. three positions with a 500 scale-up start at fTime, fTime + 500 and fTime +
				// 1000, and the method returns 1500.
				fTime += fScaleUpTime;
			}
			
			// Total stagger time; zero when list_Positions is empty.
			return fTime - fStartTime;
		}
		
		public void UpdateAndDrawSymbolOverlayLayer()
		{
			for( Int32 i = 0; i < list_WildsToPlaceOnReel.Count; ++i )
			{
				list_WildsToPlaceOnReel[i].Update();
				list_WildsToPlaceOnReel[i].Draw();
			}

			// The progressive animation is always updated and drawn, and its fade level keeps it
			// hidden between awards.
			pSprite_ProgressiveSymbolAnimation.Update();
			pSprite_ProgressiveSymbolAnimation.Draw();
			// The particle is drawn only while it still has queued actions.
			if( !pSprite_ProgressiveSymbolParticle.ActionsComplete() )
			{
				pSprite_ProgressiveSymbolParticle.Update();
				pSprite_ProgressiveSymbolParticle.Draw();
			}
		}

		public void ResetWildsFromSet()
		{
			for( Int32 i = 0; i < list_WildsToPlaceOnReel.Count; ++i )
				list_WildsToPlaceOnReel[i].SetFadeLevel( 0 );
			// Overlays are hidden and then dropped, so the next placement starts with an empty
			// list.
			list_WildsToPlaceOnReel.Clear();
		}

		public void SetupWheelFeature( Boolean bInstaSpinning )
		{
			// Replaces any existing wheel; this must run before bonus 2, RenderPreSymbolLayer or
			// UpdateAndDrawTranstion.
			pWheel = new WinningFortunesWheelFeature( this, bInstaSpinning );
		}

		/// <summary>
		/// Read by GetBonusWinAmountForWheel as a multiplier of the total bet.
		/// </summary>
		public Int32 WheelPrize
		{
			get { return iWheelPrize; }
			set { iWheelPrize = value; }
		}

		public PhantomRect[] GetPickRects( )
		{
			PhantomRect[] pRects = new PhantomRect[8];

			// Eight pick rects from coordinate rects 25 to 32, one per wheel slot.
			for( Int32 i = 0; i < pRects.Length; ++i )
				pRects[i] = pCoordLoader_WinningFortunes.GetRect( 25 + i );

			return pRects;
		}

		/// <summary>
		/// Rect 24, the same rect the Good Luck sprite is centered on.
		/// </summary>
		public PhantomRect GetPressToStartRect( )
		{
			return pCoordLoader_WinningFortunes.GetRect( 24 );
		}

		/// <summary>
		/// Eight consecutive layer indices from iStartEnum; e.g. 10 gives 10 to 17.
		/// </summary>
		public Int32[] GetAttachLayers( Int32 iStartEnum )
		{
			Int32[] pAttach = new Int32[8];
			
			for( Int32 i = 0; i < pAttach.Length; ++i )
				pAttach[i] = iStartEnum + i;

			return pAttach;
		}

		/// <summary>
		/// Draws the wheel's transition; needs pWheel.
		/// </summary>
		public void UpdateAndDrawTranstion()
		{
			pWheel.UpdateAndDrawTransition();
		}
		#endregion
	}
}
