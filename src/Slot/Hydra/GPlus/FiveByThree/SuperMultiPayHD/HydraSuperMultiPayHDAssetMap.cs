/*
 * Registers the SuperMultiPayHD game's textures, fonts, sounds, particle systems, composition data
 * and coordinate text for loading from HydraSuperMultiPayHD.unity3d, then fetches each one into a
 * public field that the game's other classes read directly. InitAssetConfigs only records names in
 * an AssetConfig. InitializeAssets looks most assets up by the first name given there, so a key
 * renamed in one method has to be renamed in the other. Every particle system is fetched and then
 * given the same two settings. The celebrations class reads pPart_BigWin, pPart_FSBigWin and
 * cl_SuperMultiPayHD from here to build its big-win sprites and place its countup.
 */
#undef DEBUG
#define USE_SCRIPTABLE_ASSET_CONFIG


namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.SuperMultiPayHD
{
	public class HydraSuperMultiPayHDAssetMap : AssetMap
	{
		/// <summary>
		/// InitializeAssets fills these six fields by name from JSON texture entries; until then
		/// they are null.
		/// </summary>
		public PhantomTexture pTexture_FSRemaining;
		public PhantomTexture pTexture_LargeReelFrame;
		public PhantomTexture pTexture_LargeFSReelFrame;
		public PhantomTexture pTexture_SmallReelFrame;
		public PhantomTexture pTexture_CreditsWon;
		public PhantomTexture pTexture_SmallReelGlow;

		/// <summary>
		/// Index 0 is the large reel, 1 the free-spin reel, and 2 to 4 are small reels 1 to 3,
		/// going by the asset each slot is fetched from. For example, slot 3 holds
		/// BonusAwardedSmallReel2. All five slots stay null until InitializeAssets runs.
		/// </summary>
		public NewPhantomParticleSystem[] pParts_BonusAwarded = new NewPhantomParticleSystem[5];
		/// <summary>
		/// Uses the same index layout as pParts_BonusAwarded: 0 is the large reel, 1 the free-spin
		/// reel, and 2 to 4 are small reels 1 to 3.
		/// </summary>
		public NewPhantomParticleSystem[] pParts_FSAwarded = new NewPhantomParticleSystem[5];

		public NewPhantomParticleSystem pPart_FiveOfAKind;
		public NewPhantomParticleSystem pPart_CoinSpray;
		public NewPhantomParticleSystem pPart_CoinSprayAlt;
		/// <summary>
		/// pPart_FSBigWin is fetched from SuperMultiPayFSCreditsWon and pPart_BigWin from
		/// SuperMultiPayRegularReelCreditsWon. The celebrations class wraps each one in its own
		/// big-win sprite.
		/// </summary>
		public NewPhantomParticleSystem pPart_FSBigWin;
		public NewPhantomParticleSystem pPart_FSWildAnticipation;
		public NewPhantomParticleSystem pPart_BigWin;
		public NewPhantomParticleSystem pPart_WildAnticipation;
		public NewPhantomParticleSystem pPart_Retrigger;
		public NewPhantomParticleSystem pPart_WildStackAnticipation;
		/// <summary>
		/// The three TransferHighlight fields are fetched, in matching order, from the
		/// TransferHighlight1Symbol, 2Symbol and 3Symbol systems.
		/// </summary>
		public NewPhantomParticleSystem pPart_TransferHighlight1Tall;
		public NewPhantomParticleSystem pPart_TransferHighlight2Tall;
		public NewPhantomParticleSystem pPart_TransferHighlight3Tall;

		/// <summary>
		/// Both compositions come from the TouchToStartSMP data, which is registered with the extra
		/// 2048 and 1152 arguments.
		/// </summary>
		public AnimatingAEComposition ae_TransInClickToContinue;
		public AnimatingAEComposition ae_TransInClickToContinueExit;

		/// <summary>
		/// Both fonts come from the Font1 JSON file, as its BaseFont and SuperMultiPayBWFont
		/// entries.
		/// </summary>
		public PhantomFont pFont_Rollup;
		public PhantomFont pFont_BigWinRollup;

		/// <summary>
		/// Slot i holds sound file norvatix(i+1), so index 0 is norvatix1 and index 8 is norvatix9.
		/// The length of 9 must match the nine grp2 and nine grp3 audio entries registered in
		/// InitAssetConfigs.
		/// </summary>
		public PhantomSample[] pSample_grp2_norvatix = new PhantomSample[9];
		/// <summary>
		/// Uses the same slot layout as the grp2 array but holds the grp3 files.
		/// </summary>
		public PhantomSample[] pSample_grp3_norvatix = new PhantomSample[9];
		/// <summary>
		/// These start as fresh PhantomSample instances rather than null, and InitializeAssets
		/// replaces them with the loaded samples.
		/// </summary>
		public PhantomSample pSample_REELSTOP_GRP_REELS = new PhantomSample();
		public PhantomSample pSample_SUPER_SYMBOL_TRANSFER = new PhantomSample();
		public PhantomSample pSample_SUPERWILD = new PhantomSample();

		/// <summary>
		/// Built from the SuperMultiPayHDCoords text. The celebrations class reads rects 8 and 9
		/// from it and centres the countup on one of them.
		/// </summary>
		public CoordLoader cl_SuperMultiPayHD;

		/// <summary>
		/// Only hands the atlas to AssetMap; nothing is loaded or fetched here.
		/// </summary>
		public HydraSuperMultiPayHDAssetMap( Atlas atlas ) : base( atlas )
		{
		}

		protected override void InitAssetConfigs()
		{
			// Base configs are added first, so this game's config comes after them in
			// assetConfigs.
			base.InitAssetConfigs();
			
			// Every entry added below belongs to this single bundle config.
			AssetConfig currentConfig = new AssetConfig( "HydraSuperMultiPayHD.unity3d" );

			// Font1 is the file that InitializeAssets passes to GetPhantomFont. Alpha1 is
			// registered the same way, but nothing below looks it up by that name.
			currentConfig.AddFileToLoad( new JsonAssetData( "Alpha1" ) );
			currentConfig.AddFileToLoad( new JsonAssetData( "Font1" ) );
			// Each audio entry pairs the SND_ key, which GetPhantomSample uses, with a second
			// name. The nine grp2 entries and nine grp3 entries feed the two nine-slot arrays.
			currentConfig.AddFileToLoad( new AssetData( "SND_grp2_norvatix1", "grp2_norvatix1", AssetType.Audio ) );
			currentConfig.AddFileToLoad( new AssetData( "SND_grp2_norvatix2", "grp2_norvatix2", AssetType.Audio ) );
			currentConfig.AddFileToLoad( new AssetData( "SND_grp2_norvatix3", "grp2_norvatix3", AssetType.Audio ) );
			currentConfig.AddFileToLoad( new AssetData( "SND_grp2_norvatix4", "grp2_norvatix4", AssetType.Audio ) );
			currentConfig.AddFileToLoad( new AssetData( "SND_grp2_norvatix5", "grp2_norvatix5", AssetType.Audio ) );
			currentConfig.AddFileToLoad( new AssetData( "SND_grp2_norvatix6", "grp2_norvatix6", AssetType.Audio ) );
			currentConfig.AddFileToLoad( new AssetData( "SND_grp2_norvatix7", "grp2_norvatix7", AssetType.Audio ) );
			currentConfig.AddFileToLoad( new AssetData( "SND_grp2_norvatix8", "grp2_norvatix8", AssetType.Audio ) );
			currentConfig.AddFileToLoad( new AssetData( "SND_grp2_norvatix9", "grp2_norvatix9", AssetType.Audio ) );
			currentConfig.AddFileToLoad( new AssetData( "SND_grp3_norvatix1", "grp3_norvatix1", AssetType.Audio ) );
			currentConfig.AddFileToLoad( new AssetData( "SND_grp3_norvatix2", "grp3_norvatix2", AssetType.Audio ) );
			currentConfig.AddFileToLoad( new AssetData( "SND_grp3_norvatix3", "grp3_norvatix3", AssetType.Audio ) );
			currentConfig.AddFileToLoad( new AssetData( "SND_grp3_norvatix4", "grp3_norvatix4", AssetType.Audio ) );
			currentConfig.AddFileToLoad( new AssetData( "SND_grp3_norvatix5", "grp3_norvatix5", AssetType.Audio ) );
			currentConfig.AddFileToLoad( new AssetData( "SND_grp3_norvatix6", "grp3_norvatix6", AssetType.Audio ) );
			currentConfig.AddFileToLoad( new AssetData( "SND_grp3_norvatix7", "grp3_norvatix7", AssetType.Audio ) );
			currentConfig.AddFileToLoad( new AssetData( "SND_grp3_norvatix8", "grp3_norvatix8", AssetType.Audio ) );
			currentConfig.AddFileToLoad( new AssetData( "SND_grp3_norvatix9", "grp3_norvatix9", AssetType.Audio ) );
			currentConfig.AddFileToLoad( new AssetData( "SND_REELSTOP_GRP_REELS", "REELSTOP_GRP_REELS", AssetType.Audio ) );
			currentConfig.AddFileToLoad( new AssetData( "SND_SUPER_SYMBOL_TRANSFER", "SUPER_SYMBOL_TRANSFER", AssetType.Audio ) );
			currentConfig.AddFileToLoad( new AssetData( "SND_SUPERWILD", "SUPERWILD", AssetType.Audio ) );

			// The first argument is the key that GetNewParticleSystem asks for. The first ten
			// entries fill the two five-slot arrays in this order, and the remaining twelve map
			// one-to-one onto the single pPart fields.
			currentConfig.AddFileToLoad( new WrappedAssetData( "BonusAwardedLargeReel", "BonusAwardedLargeReel", typeof( NewPhantomParticleSystem ) ) );
			currentConfig.AddFileToLoad( new WrappedAssetData( "BonusAwardedFSReel", "BonusAwardedFSReel", typeof( NewPhantomParticleSystem ) ) );
			currentConfig.AddFileToLoad( new WrappedAssetData( "BonusAwardedSmallReel1", "BonusAwardedSmallReel1", typeof( NewPhantomParticleSystem ) ) );
			currentConfig.AddFileToLoad( new WrappedAssetData( "BonusAwardedSmallReel2", "BonusAwardedSmallReel2", typeof( NewPhantomParticleSystem ) ) );
			currentConfig.AddFileToLoad( new WrappedAssetData( "BonusAwardedSmallReel3", "BonusAwardedSmallReel3", typeof( NewPhantomParticleSystem ) ) );
			// LargeReelFreeSpinsAwarded begins the five free-spin entries that fill
			// pParts_FSAwarded slots 0 to 4.
			currentConfig.AddFileToLoad( new WrappedAssetData( "LargeReelFreeSpinsAwarded", "LargeReelFreeSpinsAwarded", typeof( NewPhantomParticleSystem ) ) );
			currentConfig.AddFileToLoad( new WrappedAssetData( "FreeSpinsFSReel", "FreeSpinsFSReel", typeof( NewPhantomParticleSystem ) ) );
			currentConfig.AddFileToLoad( new WrappedAssetData( "FreeSpinsSmallReel1", "FreeSpinsSmallReel1", typeof( NewPhantomParticleSystem ) ) );
			currentConfig.AddFileToLoad( new WrappedAssetData( "FreeSpinsSmallReel2", "FreeSpinsSmallReel2", typeof( NewPhantomParticleSystem ) ) );
			currentConfig.AddFileToLoad( new WrappedAssetData( "FreeSpinsSmallReel3", "FreeSpinsSmallReel3", typeof( NewPhantomParticleSystem ) ) );
			currentConfig.AddFileToLoad( new WrappedAssetData( "SuperMultiPay5ofaKindAnim", "SuperMultiPay5ofaKindAnim", typeof( NewPhantomParticleSystem ) ) );
			currentConfig.AddFileToLoad( new WrappedAssetData( "SuperMultiPayCoinSpray", "SuperMultiPayCoinSpray", typeof( NewPhantomParticleSystem ) ) );
			// Here the second name differs from the key. InitializeAssets asks for
			// SuperMultiPayAlternateCoinSpray, while SuperMultiPayCoinSprayFS is the other name
			// passed.
			currentConfig.AddFileToLoad( new WrappedAssetData( "SuperMultiPayAlternateCoinSpray", "SuperMultiPayCoinSprayFS", typeof( NewPhantomParticleSystem ) ) );
			currentConfig.AddFileToLoad( new WrappedAssetData( "SuperMultiPayFSCreditsWon", "SuperMultiPayFSCreditsWon", typeof( NewPhantomParticleSystem ) ) );
			currentConfig.AddFileToLoad( new WrappedAssetData( "SuperMultiPayFSWildAnticipation", "SuperMultiPayFSWildAnticipation", typeof( NewPhantomParticleSystem ) ) );
			currentConfig.AddFileToLoad( new WrappedAssetData( "SuperMultiPayRegularReelCreditsWon", "SuperMultiPayRegularReelCreditsWon", typeof( NewPhantomParticleSystem ) ) );
			currentConfig.AddFileToLoad( new WrappedAssetData( "SuperMultiPayRegWildAnticipation", "SuperMultiPayRegWildAnticipation", typeof( NewPhantomParticleSystem ) ) );
			currentConfig.AddFileToLoad( new WrappedAssetData( "SuperMultiPayRetriggerAnim", "SuperMultiPayRetriggerAnim", typeof( NewPhantomParticleSystem ) ) );
			currentConfig.AddFileToLoad( new WrappedAssetData( "SuperMultiPayWildStackAnticipation", "SuperMultiPayWildStackAnticipation", typeof( NewPhantomParticleSystem ) ) );
			currentConfig.AddFileToLoad( new WrappedAssetData( "TransferHighlight1Symbol", "TransferHighlight1Symbol", typeof( NewPhantomParticleSystem ) ) );
			currentConfig.AddFileToLoad( new WrappedAssetData( "TransferHighlight2Symbol", "TransferHighlight2Symbol", typeof( NewPhantomParticleSystem ) ) );
			currentConfig.AddFileToLoad( new WrappedAssetData( "TransferHighlight3Symbol", "TransferHighlight3Symbol", typeof( NewPhantomParticleSystem ) ) );

			// These keys contain spaces and must be copied exactly into the GetAeComposition
			// calls. Both entries pass the same 2048 and 1152 pair.
			currentConfig.AddFileToLoad( new WrappedAssetData( "TouchToStartSMP_Comp 1_AECompData", "TouchToStartSMP_Comp 1_AECompData", typeof( AnimatingAEComposition ), 2048, 1152 ) );
			currentConfig.AddFileToLoad( new WrappedAssetData( "TouchToStartSMP_ButtonExit_AECompData", "TouchToStartSMP_ButtonExit_AECompData", typeof( AnimatingAEComposition ), 2048, 1152 ) );

			// Uses the two-argument AssetData form, with key and type only; GetCoordLoader reads
			// it back by this key.
			currentConfig.AddFileToLoad( new AssetData( "SuperMultiPayHDCoords", AssetType.Text ) );

			// Nothing above takes effect until the config is added to assetConfigs.
			assetConfigs.Add( currentConfig );
		}

		protected override void InitializeAssets()
		{
			// Base assets are set up first, before this game's fields are assigned.
			base.InitializeAssets();

			// Textures are looked up by entry name rather than by a registered file key, so these
			// names do not appear in InitAssetConfigs.
			pTexture_FSRemaining = GetPhantomTextureFromJSON( "FSRemaining" );
			pTexture_LargeReelFrame = GetPhantomTextureFromJSON( "LargeReelFrameBase" );
			pTexture_LargeFSReelFrame = GetPhantomTextureFromJSON( "LargeReelFrameFS" );
			pTexture_SmallReelFrame = GetPhantomTextureFromJSON( "SmallReelFrame" );
			pTexture_CreditsWon = GetPhantomTextureFromJSON( "CreditsWon" );
			pTexture_SmallReelGlow = GetPhantomTextureFromJSON( "SmallReelGlow" );

			pFont_Rollup = GetPhantomFont( "Font1", "BaseFont" );
			pFont_BigWinRollup = GetPhantomFont( "Font1", "SuperMultiPayBWFont" );

			// Slots are filled by explicit index. Adding a tenth sound also needs a larger array,
			// because assigning index 9 on a length-9 array throws IndexOutOfRangeException.
			pSample_grp2_norvatix[ 0 ] = GetPhantomSample( "SND_grp2_norvatix1", true );
			pSample_grp2_norvatix[ 1 ] = GetPhantomSample( "SND_grp2_norvatix2", true );
			pSample_grp2_norvatix[ 2 ] = GetPhantomSample( "SND_grp2_norvatix3", true );
			pSample_grp2_norvatix[ 3 ] = GetPhantomSample( "SND_grp2_norvatix4", true );
			pSample_grp2_norvatix[ 4 ] = GetPhantomSample( "SND_grp2_norvatix5", true );
			pSample_grp2_norvatix[ 5 ] = GetPhantomSample( "SND_grp2_norvatix6", true );
			pSample_grp2_norvatix[ 6 ] = GetPhantomSample( "SND_grp2_norvatix7", true );
			pSample_grp2_norvatix[ 7 ] = GetPhantomSample( "SND_grp2_norvatix8", true );
			pSample_grp2_norvatix[ 8 ] = GetPhantomSample( "SND_grp2_norvatix9", true );
			pSample_grp3_norvatix[ 0 ] = GetPhantomSample( "SND_grp3_norvatix1", true );
			pSample_grp3_norvatix[ 1 ] = GetPhantomSample( "SND_grp3_norvatix2", true );
			pSample_grp3_norvatix[ 2 ] = GetPhantomSample( "SND_grp3_norvatix3", true );
			pSample_grp3_norvatix[ 3 ] = GetPhantomSample( "SND_grp3_norvatix4", true );
			pSample_grp3_norvatix[ 4 ] = GetPhantomSample( "SND_grp3_norvatix5", true );
			pSample_grp3_norvatix[ 5 ] = GetPhantomSample( "SND_grp3_norvatix6", true );
			pSample_grp3_norvatix[ 6 ] = GetPhantomSample( "SND_grp3_norvatix7", true );
			pSample_grp3_norvatix[ 7 ] = GetPhantomSample( "SND_grp3_norvatix8", true );
			pSample_grp3_norvatix[ 8 ] = GetPhantomSample( "SND_grp3_norvatix9", true );
			pSample_REELSTOP_GRP_REELS = GetPhantomSample( "SND_REELSTOP_GRP_REELS", true );
			pSample_SUPER_SYMBOL_TRANSFER = GetPhantomSample( "SND_SUPER_SYMBOL_TRANSFER", true );
			pSample_SUPERWILD = GetPhantomSample( "SND_SUPERWILD", true );

			// Each particle system is fetched, then given ActivateFullOffset(true) and
			// ActivateNewStyleClipping(). A system added here needs the same two calls to be set
			// up like the others.
			pParts_BonusAwarded[ 0 ] = GetNewParticleSystem( "BonusAwardedLargeReel" );
			pParts_BonusAwarded[ 0 ].ActivateFullOffset( true );
			pParts_BonusAwarded[ 0 ].ActivateNewStyleClipping();
			pParts_BonusAwarded[ 1 ] = GetNewParticleSystem( "BonusAwardedFSReel" );
			pParts_BonusAwarded[ 1 ].ActivateFullOffset( true );
			pParts_BonusAwarded[ 1 ].ActivateNewStyleClipping();
			pParts_BonusAwarded[ 2 ] = GetNewParticleSystem( "BonusAwardedSmallReel1" );
			pParts_BonusAwarded[ 2 ].ActivateFullOffset( true );
			pParts_BonusAwarded[ 2 ].ActivateNewStyleClipping();
			pParts_BonusAwarded[ 3 ] = GetNewParticleSystem( "BonusAwardedSmallReel2" );
			pParts_BonusAwarded[ 3 ].ActivateFullOffset( true );
			pParts_BonusAwarded[ 3 ].ActivateNewStyleClipping();
			pParts_BonusAwarded[ 4 ] = GetNewParticleSystem( "BonusAwardedSmallReel3" );
			pParts_BonusAwarded[ 4 ].ActivateFullOffset( true );
			pParts_BonusAwarded[ 4 ].ActivateNewStyleClipping();

			pParts_FSAwarded[ 0 ] = GetNewParticleSystem( "LargeReelFreeSpinsAwarded" );
			pParts_FSAwarded[ 0 ].ActivateFullOffset( true );
			pParts_FSAwarded[ 0 ].ActivateNewStyleClipping();
			pParts_FSAwarded[ 1 ] = GetNewParticleSystem( "FreeSpinsFSReel" );
			pParts_FSAwarded[ 1 ].ActivateFullOffset( true );
			pParts_FSAwarded[ 1 ].ActivateNewStyleClipping();
			pParts_FSAwarded[ 2 ] = GetNewParticleSystem( "FreeSpinsSmallReel1" );
			pParts_FSAwarded[ 2 ].ActivateFullOffset( true );
			pParts_FSAwarded[ 2 ].ActivateNewStyleClipping();
			pParts_FSAwarded[ 3 ] = GetNewParticleSystem( "FreeSpinsSmallReel2" );
			pParts_FSAwarded[ 3 ].ActivateFullOffset( true );
			pParts_FSAwarded[ 3 ].ActivateNewStyleClipping();
			pParts_FSAwarded[ 4 ] = GetNewParticleSystem( "FreeSpinsSmallReel3" );
			pParts_FSAwarded[ 4 ].ActivateFullOffset( true );
			pParts_FSAwarded[ 4 ].ActivateNewStyleClipping();

			// The single systems follow the same fetch-then-configure pattern, and each key
			// matches one WrappedAssetData entry registered earlier.
			pPart_FiveOfAKind = GetNewParticleSystem( "SuperMultiPay5ofaKindAnim" );
			pPart_FiveOfAKind.ActivateFullOffset( true );
			pPart_FiveOfAKind.ActivateNewStyleClipping();
			pPart_CoinSpray = GetNewParticleSystem( "SuperMultiPayCoinSpray" );
			pPart_CoinSpray.ActivateFullOffset( true );
			pPart_CoinSpray.ActivateNewStyleClipping();
			pPart_CoinSprayAlt = GetNewParticleSystem( "SuperMultiPayAlternateCoinSpray" );
			pPart_CoinSprayAlt.ActivateFullOffset( true );
			pPart_CoinSprayAlt.ActivateNewStyleClipping();
			pPart_FSBigWin = GetNewParticleSystem( "SuperMultiPayFSCreditsWon" );
			pPart_FSBigWin.ActivateFullOffset( true );
			pPart_FSBigWin.ActivateNewStyleClipping();
			pPart_FSWildAnticipation = GetNewParticleSystem( "SuperMultiPayFSWildAnticipation" );
			pPart_FSWildAnticipation.ActivateFullOffset( true );
			pPart_FSWildAnticipation.ActivateNewStyleClipping();
			pPart_BigWin = GetNewParticleSystem( "SuperMultiPayRegularReelCreditsWon" );
			pPart_BigWin.ActivateFullOffset( true );
			pPart_BigWin.ActivateNewStyleClipping();
			pPart_WildAnticipation = GetNewParticleSystem( "SuperMultiPayRegWildAnticipation" );
			pPart_WildAnticipation.ActivateFullOffset( true );
			pPart_WildAnticipation.ActivateNewStyleClipping();
			pPart_Retrigger = GetNewParticleSystem( "SuperMultiPayRetriggerAnim" );
			pPart_Retrigger.ActivateFullOffset( true );
			pPart_Retrigger.ActivateNewStyleClipping();
			pPart_WildStackAnticipation = GetNewParticleSystem( "SuperMultiPayWildStackAnticipation" );
			pPart_WildStackAnticipation.ActivateFullOffset( true );
			pPart_WildStackAnticipation.ActivateNewStyleClipping();
			pPart_TransferHighlight1Tall = GetNewParticleSystem( "TransferHighlight1Symbol" );
			pPart_TransferHighlight1Tall.ActivateFullOffset( true );
			pPart_TransferHighlight1Tall.ActivateNewStyleClipping();
			pPart_TransferHighlight2Tall = GetNewParticleSystem( "TransferHighlight2Symbol" );
			pPart_TransferHighlight2Tall.ActivateFullOffset( true );
			pPart_TransferHighlight2Tall.ActivateNewStyleClipping();
			pPart_TransferHighlight3Tall = GetNewParticleSystem( "TransferHighlight3Symbol" );
			pPart_TransferHighlight3Tall.ActivateFullOffset( true );
			pPart_TransferHighlight3Tall.ActivateNewStyleClipping();

			ae_TransInClickToContinue = GetAeComposition( "TouchToStartSMP_Comp 1_AECompData" );
			ae_TransInClickToContinueExit = GetAeComposition( "TouchToStartSMP_ButtonExit_AECompData" );

			// This field must be set before HydraSuperMultiPayHDSlotCelebrations is constructed,
			// because its constructor reads this loader along with the two big-win particle
			// systems.
			cl_SuperMultiPayHD = GetCoordLoader( "SuperMultiPayHDCoords" );
		}
	}
}
