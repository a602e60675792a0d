/*
 * Defines which files of the EpicMonopolyBaseRemovables.unity3d bundle are loaded, and then fills
 * typed fields with the textures, tile maps and After Effects style compositions taken from that
 * content. InitAssetConfigs runs the base setup and then appends a single AssetConfig that queues
 * four JSON files and eight wrapped composition files. InitializeAssets runs the base step and
 * then looks each asset up by name. The eight composition names queued in InitAssetConfigs are the
 * same strings later passed to GetAeComposition, so a rename has to be made in both places.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.EpicMonopoly
{
	public class EpicMonopolyBaseRemovablesAssetMap : AssetMap
	{
		public PhantomTexture pTexture_Logo = null;
		public PhantomTexture pTexture_TwentyLines = null;

		public PhantomTexture pTexture_LargeReelFrame = null;
		public PhantomTexture pTexture_FSReelFrame = null;
		public PhantomTexture pTexture_SmallReelFrameOne = null;
		public PhantomTexture pTexture_SmallReelFrameTwo = null;
		public PhantomTexture pTexture_SmallReelFrameThree = null;
		public PhantomTexture pTexture_BigWinText = null;
		public PhantomTexture pTexture_EpicWinText = null;
		public PhantomTexture pTexture_PickChanceCardText = null;
		public PhantomTexture pTexture_PickChanceCardTextADD = null;
		public PhantomTexture pTexture_FSMultiplierText = null;

		public PhantomTexture pTexture_EpicWheelBanner = null;
		public PhantomTexture pTexture_EpicWheelBorder = null;
		public PhantomTexture pTexture_EpicWheelPointer = null;
		public PhantomTexture pTexture_EpicWheelFlasher = null;
		public PhantomTexture pTexture_EpicWheelTopReplacement = null;
		public PhantomTexture pTexture_EpicWheelBotReplacement = null;
		public PhantomTexture pTexture_EpicWheel = null;
		/// <summary>
		/// The menu array is created with four empty slots. The wheel rewards array starts as null.
		/// </summary>
		public PhantomTexture[] pTextures_Menu = new PhantomTexture[4];
		public PhantomTexture[] pTexture_EpicWheelRewards = null;

		public PhantomTileMap pTileMap_InfoText = null;
		public PhantomTileMap pTileMap_ChanceCard = null;
		public PhantomTileMap pTileMap_ChanceCardGrey = null;

		public AnimatingAEComposition aeComp_EpicChanceIntro = null;
		public AnimatingAEComposition aeComp_EpicChanceOutro = null;
		public AnimatingAEComposition aeComp_EpicChanceCardsEnter = null;
		public AnimatingAEComposition aeComp_EpicChanceLosingCard = null;
		public AnimatingAEComposition aeComp_EpicChanceWinningCard = null;
		public AnimatingAEComposition aeComp_FreeSpinsIntro = null;
		public AnimatingAEComposition aeComp_Retrigger = null;
		public AnimatingAEComposition aeComp_Tally = null;

		public CoordLoader coords_EpicMonopoly = null;
		public MathLoader mathModel = null;

		/// <summary>
		/// The atlas is passed straight to the AssetMap base; this class keeps no state of its own
		/// beyond the asset fields.
		/// </summary>
		public EpicMonopolyBaseRemovablesAssetMap( Atlas atlas ) : base( atlas )
		{
		}
		
		/// <summary>
		/// Base configs are set up first. Then one config for this bundle is created, filled, and
		/// appended to assetConfigs.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			// setup base class asset configs
			base.InitAssetConfigs();
			
			// set up game specific asset configs
			AssetConfig config = null;
			// baseremovables assetbundle

			config = new AssetConfig( "EpicMonopolyBaseRemovables.unity3d" );
			// Four JSON data files are queued from the bundle. Two of them carry an Alpha suffix.
			config.AddFileToLoad( new JsonAssetData( "BaseAndFreeSpins1" ) );
			config.AddFileToLoad( new JsonAssetData( "BaseAndFreeSpins2" ) );
			config.AddFileToLoad( new JsonAssetData( "BaseAndFreeSpinsAlpha1" ) );
			config.AddFileToLoad( new JsonAssetData( "BaseAndFreeSpinsAlpha2" ) );

			// Each composition file is wrapped with the AnimatingAEComposition type and the
			// current viewWidth and viewHeight. A file that is missing from this list cannot be
			// fetched by GetAeComposition later.
			config.AddFileToLoad(new WrappedAssetData("ChanceCardsEnterAECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
			config.AddFileToLoad(new WrappedAssetData("ChanceIntroAECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
			config.AddFileToLoad(new WrappedAssetData("ChanceOutroAECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
			config.AddFileToLoad(new WrappedAssetData("EpicChanceLosingCardAECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
			config.AddFileToLoad(new WrappedAssetData("EpicChanceWinningCardAECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
			config.AddFileToLoad(new WrappedAssetData("FreeSpinTransitionInAECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
			config.AddFileToLoad(new WrappedAssetData("RetriggerAECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
			config.AddFileToLoad(new WrappedAssetData("TallyAECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));

			// The config takes effect only once it is added to assetConfigs; the files queued
			// above are not part of the asset setup until then.
			this.assetConfigs.Add( config );
		}
		
		/// <summary>
		/// Calls base.InitializeAssets first, then assigns each field by looking up its asset name.
		/// </summary>
		protected override void InitializeAssets()
		{
			// load base class managed assets
			base.InitializeAssets();

			// Field suffixes and JSON names do not line up. LargeReelFrame reads ReelframeOne, and
			// SmallReelFrameOne, Two and Three read ReelframeTwo, Three and Four. Keep this
			// mapping in mind when renaming either side.
			pTexture_LargeReelFrame = GetPhantomTextureFromJSON( "ReelframeOne" );
			pTexture_FSReelFrame = GetPhantomTextureFromJSON( "ReelframeFS" );
			pTexture_SmallReelFrameOne = GetPhantomTextureFromJSON( "ReelframeTwo" );
			pTexture_SmallReelFrameTwo = GetPhantomTextureFromJSON( "ReelframeThree" );
			pTexture_SmallReelFrameThree = GetPhantomTextureFromJSON( "ReelframeFour" );
			
			pTexture_Logo = GetPhantomTextureFromJSON( "Logo" );
			pTexture_TwentyLines = GetPhantomTextureFromJSON( "TwentyLinesTag" );

			pTexture_EpicWheelBanner = GetPhantomTextureFromJSON( "SpinWheelBanner" );
			pTexture_EpicWheelBorder = GetPhantomTextureFromJSON( "WheelRing" );
			pTexture_EpicWheelPointer = GetPhantomTextureFromJSON( "WheelPointer" );
			pTexture_EpicWheelFlasher = GetPhantomTextureFromJSON( "WheelHighlight" );
			// The top replacement reads WheelSlice_02 and the bottom replacement reads
			// WheelSlice_01, which is the reverse of their order in the field list.
			pTexture_EpicWheelTopReplacement = GetPhantomTextureFromJSON( "WheelSlice_02" );
			pTexture_EpicWheelBotReplacement = GetPhantomTextureFromJSON( "WheelSlice_01" );
			pTexture_EpicWheel = GetPhantomTextureFromJSON( "Wheel" );

			pTexture_BigWinText = GetPhantomTextureFromJSON( "BigWinText" );
			pTexture_EpicWinText = GetPhantomTextureFromJSON( "EpicWinText" );
			pTexture_PickChanceCardText = GetPhantomTextureFromJSON( "PickChanceCardText" );
			pTexture_PickChanceCardTextADD = GetPhantomTextureFromJSON( "PickChanceCardTextADD" );
			pTexture_FSMultiplierText = GetPhantomTextureFromJSON( "FSMultiplierText" );

			// Each tile map is built from a four-entry name array that AssetMapHelper generates
			// from the given prefix.
			pTileMap_InfoText = GetPhantomTileMap( AssetMapHelper.CreateStringArrayForAsset( "Infotext_", 4 ) );
			pTileMap_ChanceCard = GetPhantomTileMap( AssetMapHelper.CreateStringArrayForAsset( "ChanceCard_", 4 ) );
			pTileMap_ChanceCardGrey = GetPhantomTileMap( AssetMapHelper.CreateStringArrayForAsset( "ChanceCardGrey_", 4 ) );

			// Field names differ from the data names here too. For example, aeComp_FreeSpinsIntro
			// reads FreeSpinTransitionInAECompData, and aeComp_EpicChanceCardsEnter reads
			// ChanceCardsEnterAECompData.
			aeComp_EpicChanceIntro = GetAeComposition( "ChanceIntroAECompData" );
			aeComp_EpicChanceOutro = GetAeComposition( "ChanceOutroAECompData" );
			aeComp_EpicChanceCardsEnter = GetAeComposition( "ChanceCardsEnterAECompData" );
			aeComp_EpicChanceLosingCard = GetAeComposition( "EpicChanceLosingCardAECompData" );
			aeComp_EpicChanceWinningCard = GetAeComposition( "EpicChanceWinningCardAECompData" );
			aeComp_FreeSpinsIntro = GetAeComposition( "FreeSpinTransitionInAECompData" );
			aeComp_Retrigger = GetAeComposition( "RetriggerAECompData" );
			aeComp_Tally = GetAeComposition( "TallyAECompData" );
		}
	}
}
