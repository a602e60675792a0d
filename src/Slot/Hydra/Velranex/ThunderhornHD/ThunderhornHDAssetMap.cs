/*
 * Declares and loads the Thunderhorn HD slot's assets from one bundle in two phases.
 * InitAssetConfigs registers the files to load: JSON groups, the math and coordinate text files,
 * AE compositions, and sounds, each sound under a key mapped to a bundle file name.
 * InitializeAssets then fetches them by the same keys into the public fields. It reads the math
 * and coordinate loaders first because InitAEComps needs the coordinate loader for its clip rects.
 * Any key registered in one phase must match the key read in the other.
 */
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.ThunderhornHD
{
	public class ThunderhornHDAssetMap : AssetMap
	{
		//Data Classes
		public MathLoader 		ml_Thunderhorn;
		/// <summary>
		/// Supplies rect 17 for the symbol animation clip rects in InitAEComps.
		/// </summary>
		public CoordLoader		cl_Thunderhorn;

		public PhantomTexture 		pTexture_ReelPlate;
		public PhantomTexture 		pTexture_FSReelPlate;
		/// <summary>
		/// Four info-text textures, filled in InitTextures.
		/// </summary>
		public PhantomTexture[] 		pTextures_InfoTexts;
		public PhantomTexture 		pTexture_FiveOfAKind;
		public PhantomTexture 		pTexture_SymbolBackground;

		/// <summary>
		/// Thirteen animations each, indexed in the order of the names in InitSymbols; base and
		/// free arrays wrap the same tile maps.
		/// </summary>
		public AnimatingTileMap[]	pAnims_BaseSymbols;
		public AnimatingTileMap[]	pAnims_FreeSymbols;
		public AnimatingAEComposition pAEComp_WildAnim;
		public AnimatingAEComposition pAEComp_Wild2XAnim;
		public AnimatingAEComposition pAEComp_Wild3XAnim;
		public AnimatingAEComposition pAEComp_RhinoAnim;
		public AnimatingAEComposition pAEComp_BonusAnim;

		public AnimatingAEComposition pAEComp_FSPressToSpin;
		public AnimatingAEComposition pAEComp_FSTally;
		public AnimatingAEComposition pAEComp_FSGamesWon;
		public AnimatingAEComposition pAEComp_FSMoreGamesWon;

		public AnimatingAEComposition[] pAEComp_HelpPages;

		public PhantomFont pFont_Small;
		public PhantomFont pFont_Large;
		public PhantomFont pFont_AllWins;

		public PhantomSample pSample_Intro;
		public PhantomSample pSample_Rhino;
		public PhantomSample pSample_Tree;
		public PhantomSample pSample_TreeMult;
		public PhantomSample pSample_ReelStop;
		public PhantomSample pSample_FiveOfAKind;
		/// <summary>
		/// Two bonus-hit samples; index 0 comes from key SND_BonusHit1.
		/// </summary>
		public PhantomSample[]	pSamples_BonusHit;
		/// <summary>
		/// Nine bangup samples; index i-1 comes from key SND_Bangup plus i.
		/// </summary>
		public PhantomSample[]	pSamples_Bangup;
		public PhantomSample pSample_FGWait;
		public PhantomSample pSample_FGIntro;
		public PhantomSample pSample_FGMusic;
		public PhantomSample pSample_FGOutro;
		public PhantomSample pSample_FGBangup;
		public PhantomSample pSample_FGStinger;
		public PhantomSample pSample_Alarm;
		public PhantomSample pSample_RetriggerAlarm;

		//====================================================================
		//
		//								SETUP
		//
		//====================================================================

		#region Constructor
		public ThunderhornHDAssetMap( Atlas atlas ) : base ( atlas )
		{
		}
		#endregion
			
		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs();

			// Every file for this game is registered on this single bundle config.
			AssetConfig slotBundle = new AssetConfig( "ThunderhornHD.unity3d" );

			AssetMapHelper.AddJsonFilesToAssetConfig( slotBundle, "Alpha", 2 );
			AssetMapHelper.AddJsonFilesToAssetConfig( slotBundle, "NonAlpha", 2 );
			AssetMapHelper.AddJsonFilesToAssetConfig( slotBundle, "Help", 1 );
			AssetMapHelper.AddJsonFilesToAssetConfig( slotBundle, "Fonts", 1 );

			// Text files read back by name as the math and coordinate loaders in InitializeAssets.
			slotBundle.AddFileToLoad( new AssetData( "Thunderhorn96", AssetType.Text ) );
			slotBundle.AddFileToLoad( new AssetData( "D_HD_ThunderHorn_Exportable", AssetType.Text ) );

			AddAECompsToConfig( slotBundle );
			AddSoundsToConfig( slotBundle );

			this.assetConfigs.Add( slotBundle );
		}

		protected override void InitializeAssets()
		{
			base.InitializeAssets();

			// Loaded before the Init calls below, since InitAEComps reads rect 17 from
			// cl_Thunderhorn.
			this.ml_Thunderhorn = this.GetMathLoader( "Thunderhorn96", false, false );
			this.cl_Thunderhorn = this.GetCoordLoader( "D_HD_ThunderHorn_Exportable" );

			this.InitFonts();
			this.InitTextures();
			this.InitPaycharts();
			this.InitSymbols();
			this.InitAEComps();
			this.InitSounds();
		}

		private void InitFonts()
		{
			// All three fonts are read from Fonts1 and differ only by name prefix.
			this.pFont_Small = this.GetPhantomFont("Fonts1", "Font_");
			this.pFont_Large = this.GetPhantomFont("Fonts1", "FontCredits_");
			this.pFont_AllWins = this.GetPhantomFont("Fonts1", "AllWinsMultiplier_");
		}

		private void InitTextures()
		{
			this.pTexture_ReelPlate				= this.GetPhantomTextureFromJSON( "PLT_BG_00_Back");
			this.pTexture_FSReelPlate			= this.GetPhantomTextureFromJSON( "PLT_FS_00_Back");
			this.pTexture_FiveOfAKind			= this.GetPhantomTextureFromJSON( "CEL_XX_Over_5ofaKind");
			this.pTexture_SymbolBackground		= this.GetPhantomTextureFromJSON( "SYM_XX_Background_00" );

			// Index order follows the texture names: 0 bonus award, 1 ways to win, 2 free games
			// remaining, 3 all wins.
			this.pTextures_InfoTexts			= new PhantomTexture[ 4 ];
			this.pTextures_InfoTexts[ 0 ]		= this.GetPhantomTextureFromJSON( "INF_PLT_xOrMoreBonusAward" );
			this.pTextures_InfoTexts[ 1 ]		= this.GetPhantomTextureFromJSON( "INF_PLT_1024WaysToWin" );
			this.pTextures_InfoTexts[ 2 ]		= this.GetPhantomTextureFromJSON( "INF_PLT_FreeGamesRemaining" );
			this.pTextures_InfoTexts[ 3 ]		= this.GetPhantomTextureFromJSON( "INF_PLT_ALL_WINS" );
		}

		private void InitPaycharts()
		{
			// Three help pages; each name must also be registered in AddAECompsToConfig.
			this.pAEComp_HelpPages				= new AnimatingAEComposition[ 3 ];
			this.pAEComp_HelpPages[0]			= this.GetAeComposition ("HelpAE_Help_01_AECompData" );
			this.pAEComp_HelpPages[1]			= this.GetAeComposition ("HelpAE_Help_02_AECompData" );
			this.pAEComp_HelpPages[2]			= this.GetAeComposition ("HelpAE_Help_03_AECompData" );
		}

		private void InitSymbols()
		{
			// Array position is the symbol index, 0 tree to 12 bonus, and sets the order of both
			// animation arrays.
			string[] names		= new string[]
			{
				"SYM_XX_01_Ani_Tree",		// 0
				"SYM_XX_02_Ani_Rino",		// 1
				"SYM_XX_03_BB",				// 2
				"SYM_XX_04_CC",				// 3
				"SYM_XX_05_DD",				// 4
				"SYM_XX_06_EE",				// 5
				"SYM_XX_07_AC",				// 6
				"SYM_XX_08_KI",				// 7
				"SYM_XX_09_QU",				// 8
				"SYM_XX_10_JA",				// 9
				"SYM_XX_11_TE",				// 10
				"SYM_XX_12_NI",				// 11
				"SYM_XX_13_Bonus"			// 12
			};

			this.pAnims_BaseSymbols			= new AnimatingTileMap[ 13 ];
			this.pAnims_FreeSymbols			= new AnimatingTileMap[ 13 ];

			for(int i = 0; i < 13; i ++)
			{
				// Each symbol's single tile map is wrapped in two separate AnimatingTileMap
				// objects, one for the base array and one for the free array.
				var tileMap					= this.GetPhantomTileMap( new string [] { names[ i ] } );
				this.pAnims_BaseSymbols[ i ]= new AnimatingTileMap( tileMap );
				this.pAnims_FreeSymbols[ i ]= new AnimatingTileMap( tileMap );
			}
		}

		private void InitSounds()
		{
			this.pSample_Intro						= GetPhantomSample( "SND_Intro", true );
			this.pSample_Rhino						= GetPhantomSample( "SND_Rhino", true );
			this.pSample_Tree						= GetPhantomSample( "SND_Tree", true );
			this.pSample_TreeMult					= GetPhantomSample( "SND_TreeMult", true );
			this.pSample_ReelStop					= GetPhantomSample( "SND_ReelStop", true );
			this.pSample_FiveOfAKind				= GetPhantomSample( "SND_FiveOfAKind", true );
			this.pSamples_BonusHit					= new PhantomSample[2] ;

			// Keys SND_BonusHit1 and SND_BonusHit2 fill slots 0 and 1, matching the two keys added
			// in AddSoundsToConfig.
			for(int i = 1; i <= 2; i ++)
			{
				this.pSamples_BonusHit[i-1]	= GetPhantomSample( "SND_BonusHit" + i, true );
			}
			this.pSamples_Bangup					= new PhantomSample[9] ;

			// Example: i = 3 reads key SND_Bangup3 into slot 2, the key AddSoundsToConfig mapped
			// to file Rack_3.
			for(int i = 1; i <= 9; i ++)
			{
				this.pSamples_Bangup[i-1]	= GetPhantomSample( "SND_Bangup" + i, true );
			}

			this.pSample_FGWait						= GetPhantomSample( "SND_FGWait", true );
			this.pSample_FGIntro					= GetPhantomSample( "SND_FGIntro", true );
			this.pSample_FGMusic					= GetPhantomSample( "SND_FGMusic", true );
			this.pSample_FGOutro					= GetPhantomSample( "SND_FGOutro", true );
			this.pSample_FGBangup					= GetPhantomSample( "SND_FGBangup", true );
			this.pSample_FGStinger					= GetPhantomSample( "SND_FGStinger", true );
			this.pSample_Alarm						= GetPhantomSample( "SND_Alarm", true);
			this.pSample_RetriggerAlarm				= GetPhantomSample( "SND_RetriggerAlarm", true );
		}

		private void AddSoundsToConfig(AssetConfig assetConfigFromBundle)
		{
			// Each entry maps a key read in InitSounds to a bundle file name, so keys here and
			// there must stay in step.
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Intro", "TH_SLOT_INTRO", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Rhino", "TH_Rhino", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Tree", "TH_Tree", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_TreeMult", "TH_Tree_mult", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_ReelStop", "ST1_BG_ReelStop5", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_FiveOfAKind", "WoHo", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_BonusHit1", "ST1_BG_Ant2", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_BonusHit2", "WildWinner_02", AssetType.Audio));

			// Bangup keys SND_Bangup1 to SND_Bangup9 map to files Rack_1 to Rack_9.
			for(int i = 1; i <= 9; i ++)
			{
				assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_Bangup" + i, "Rack_" + i, AssetType.Audio ) );
			}

			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_FGWait", "TH_WaitMusicLoop_06", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_FGIntro", "TH_IntroMix", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_FGMusic", "TH_FGMusicLoop_02", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_FGOutro", "TH_OutroMix", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_FGBangup", "TH_FGCreditSync_03", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_FGStinger", "TH_FGCreditStop_02", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Alarm", "ProgressiveAlarm_5Sec", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_RetriggerAlarm", "ProgressiveAlarm", AssetType.Audio));
		}

		private void InitAEComps()
		{
			this.pAEComp_WildAnim				= this.GetAeComposition( "SYM_XX_01_Ani_Tree_tilesAECompData" );
			this.pAEComp_Wild2XAnim				= this.GetAeComposition( "SYM_XX_01_Ani_Tree_X2_tilesAECompData" );
			this.pAEComp_Wild3XAnim				= this.GetAeComposition( "SYM_XX_01_Ani_Tree_X3_tilesAECompData" );
			this.pAEComp_RhinoAnim				= this.GetAeComposition( "SYM_XX_02_Ani_Rino_tilesAECompData" );
			this.pAEComp_BonusAnim				= this.GetAeComposition( "SYM_XX_13_Ani_Bonus_tilesAECompData" );
			this.pAEComp_FSPressToSpin			= this.GetAeComposition( "CEL_B0_PressToSpin_AECompData" );
			this.pAEComp_FSTally				= this.GetAeComposition( "CEL_XX_Shield_CREDITS_AECompData" );
			this.pAEComp_FSGamesWon				= this.GetAeComposition( "CEL_XX_Shield_FREEGAME_AECompData" );
			this.pAEComp_FSMoreGamesWon			= this.GetAeComposition( "CEL_XX_Shield_MOREFREEGAME_AECompData" );

			// Only these three compositions are set to loop here.
			this.pAEComp_Wild2XAnim.SetLoopFlag( true );
			this.pAEComp_Wild3XAnim.SetLoopFlag( true );
			this.pAEComp_FSPressToSpin.SetLoopFlag( true );

			// Rect 17 is the clip rect for the tree, both multiplier trees and the bonus
			// animation.
			var clipRect						= this.cl_Thunderhorn.GetRect( 17 );

			this.pAEComp_WildAnim.CreateRelativeClipRect	( clipRect );
			this.pAEComp_Wild2XAnim.CreateRelativeClipRect	( clipRect );
			this.pAEComp_Wild3XAnim.CreateRelativeClipRect	( clipRect );
			this.pAEComp_BonusAnim.CreateRelativeClipRect	( clipRect );

			// Only the rhino call that follows uses the rect with this slightly taller height.
			clipRect.h += 0.00086805556f;
			this.pAEComp_RhinoAnim.CreateRelativeClipRect	( clipRect );
		}
			
		private void AddAECompsToConfig(AssetConfig assetConfigFromBundle)
		{
			// Registers every composition later read in InitAEComps and InitPaycharts, each sized
			// to the view width and height.
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("SYM_XX_01_Ani_Tree_tilesAECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("SYM_XX_01_Ani_Tree_X2_tilesAECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("SYM_XX_01_Ani_Tree_X3_tilesAECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("SYM_XX_02_Ani_Rino_tilesAECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("SYM_XX_13_Ani_Bonus_tilesAECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("CEL_B0_PressToSpin_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("CEL_XX_Shield_CREDITS_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("CEL_XX_Shield_FREEGAME_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("CEL_XX_Shield_MOREFREEGAME_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));

			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("HelpAE_Help_01_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("HelpAE_Help_02_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("HelpAE_Help_03_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
		}
	}
}
