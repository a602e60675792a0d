/*
 * Registers and then fetches the art, sound, text and maths data for a three-reel slot game, and
 * exposes it through public fields. InitAssetConfigs describes one bundle and lists every
 * composition, audio clip and text file by key. InitializeAssets later reads those keys back
 * through the base class getters and fills the fields. The reel-stop compositions are stored
 * twice: as named fields and as an array indexed by reel and stop. Composition, audio and text
 * keys are written out in both methods, so renaming or adding one means changing it in both
 * places.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.QuickHitsBlackWhite
{
	/// <summary>
	/// Subclass of AssetMap that only declares this game's fields and overrides the two setup
	/// hooks. The base class is what calls these hooks and stores the loaded data.
	/// </summary>
	public class QuickHitsBlackWhiteAssetMap : AssetMap
	{
		/// <summary>
		/// Hands the atlas to the base class and does nothing else. Every field stays null until
		/// InitializeAssets runs.
		/// </summary>
		public QuickHitsBlackWhiteAssetMap(Atlas atlas):base(atlas){
		}
		
		/// <summary>
		/// A field stays null until InitializeAssets assigns it from the key of the same name.
		/// </summary>
		public AnimatingAEComposition pAEComp_BaseGame_Background_AECompData;
		public AnimatingAEComposition pAEComp_HelpPages_HelpPageOne_AECompData;
		/// <summary>
		/// There are 66 per-stop fields, 22 for each of three reels. They are sorted as text, so
		/// Reelstop1 comes after Reelstop19 and Reelstop2 after Reelstop22. Each one is fetched by
		/// the same key that fills the matching slot of pAEComps_ReelOverlays.
		/// </summary>
		public AnimatingAEComposition pAEComp_Reel1_Reelstop10_AECompData;
		public AnimatingAEComposition pAEComp_Reel1_Reelstop11_AECompData;
		public AnimatingAEComposition pAEComp_Reel1_Reelstop12_AECompData;
		public AnimatingAEComposition pAEComp_Reel1_Reelstop13_AECompData;
		public AnimatingAEComposition pAEComp_Reel1_Reelstop14_AECompData;
		public AnimatingAEComposition pAEComp_Reel1_Reelstop15_AECompData;
		public AnimatingAEComposition pAEComp_Reel1_Reelstop16_AECompData;
		public AnimatingAEComposition pAEComp_Reel1_Reelstop17_AECompData;
		public AnimatingAEComposition pAEComp_Reel1_Reelstop18_AECompData;
		public AnimatingAEComposition pAEComp_Reel1_Reelstop19_AECompData;
		public AnimatingAEComposition pAEComp_Reel1_Reelstop1_AECompData;
		public AnimatingAEComposition pAEComp_Reel1_Reelstop20_AECompData;
		public AnimatingAEComposition pAEComp_Reel1_Reelstop21_AECompData;
		public AnimatingAEComposition pAEComp_Reel1_Reelstop22_AECompData;
		public AnimatingAEComposition pAEComp_Reel1_Reelstop2_AECompData;
		public AnimatingAEComposition pAEComp_Reel1_Reelstop3_AECompData;
		public AnimatingAEComposition pAEComp_Reel1_Reelstop4_AECompData;
		public AnimatingAEComposition pAEComp_Reel1_Reelstop5_AECompData;
		public AnimatingAEComposition pAEComp_Reel1_Reelstop6_AECompData;
		public AnimatingAEComposition pAEComp_Reel1_Reelstop7_AECompData;
		public AnimatingAEComposition pAEComp_Reel1_Reelstop8_AECompData;
		public AnimatingAEComposition pAEComp_Reel1_Reelstop9_AECompData;
		public AnimatingAEComposition pAEComp_Reel2_Reelstop10_AECompData;
		public AnimatingAEComposition pAEComp_Reel2_Reelstop11_AECompData;
		public AnimatingAEComposition pAEComp_Reel2_Reelstop12_AECompData;
		public AnimatingAEComposition pAEComp_Reel2_Reelstop13_AECompData;
		public AnimatingAEComposition pAEComp_Reel2_Reelstop14_AECompData;
		public AnimatingAEComposition pAEComp_Reel2_Reelstop15_AECompData;
		public AnimatingAEComposition pAEComp_Reel2_Reelstop16_AECompData;
		public AnimatingAEComposition pAEComp_Reel2_Reelstop17_AECompData;
		public AnimatingAEComposition pAEComp_Reel2_Reelstop18_AECompData;
		public AnimatingAEComposition pAEComp_Reel2_Reelstop19_AECompData;
		public AnimatingAEComposition pAEComp_Reel2_Reelstop1_AECompData;
		public AnimatingAEComposition pAEComp_Reel2_Reelstop20_AECompData;
		public AnimatingAEComposition pAEComp_Reel2_Reelstop21_AECompData;
		public AnimatingAEComposition pAEComp_Reel2_Reelstop22_AECompData;
		public AnimatingAEComposition pAEComp_Reel2_Reelstop2_AECompData;
		public AnimatingAEComposition pAEComp_Reel2_Reelstop3_AECompData;
		public AnimatingAEComposition pAEComp_Reel2_Reelstop4_AECompData;
		public AnimatingAEComposition pAEComp_Reel2_Reelstop5_AECompData;
		public AnimatingAEComposition pAEComp_Reel2_Reelstop6_AECompData;
		public AnimatingAEComposition pAEComp_Reel2_Reelstop7_AECompData;
		public AnimatingAEComposition pAEComp_Reel2_Reelstop8_AECompData;
		public AnimatingAEComposition pAEComp_Reel2_Reelstop9_AECompData;
		public AnimatingAEComposition pAEComp_Reel3_Reelstop10_AECompData;
		public AnimatingAEComposition pAEComp_Reel3_Reelstop11_AECompData;
		public AnimatingAEComposition pAEComp_Reel3_Reelstop12_AECompData;
		public AnimatingAEComposition pAEComp_Reel3_Reelstop13_AECompData;
		public AnimatingAEComposition pAEComp_Reel3_Reelstop14_AECompData;
		public AnimatingAEComposition pAEComp_Reel3_Reelstop15_AECompData;
		public AnimatingAEComposition pAEComp_Reel3_Reelstop16_AECompData;
		public AnimatingAEComposition pAEComp_Reel3_Reelstop17_AECompData;
		public AnimatingAEComposition pAEComp_Reel3_Reelstop18_AECompData;
		public AnimatingAEComposition pAEComp_Reel3_Reelstop19_AECompData;
		public AnimatingAEComposition pAEComp_Reel3_Reelstop1_AECompData;
		public AnimatingAEComposition pAEComp_Reel3_Reelstop20_AECompData;
		public AnimatingAEComposition pAEComp_Reel3_Reelstop21_AECompData;
		public AnimatingAEComposition pAEComp_Reel3_Reelstop22_AECompData;
		public AnimatingAEComposition pAEComp_Reel3_Reelstop2_AECompData;
		public AnimatingAEComposition pAEComp_Reel3_Reelstop3_AECompData;
		public AnimatingAEComposition pAEComp_Reel3_Reelstop4_AECompData;
		public AnimatingAEComposition pAEComp_Reel3_Reelstop5_AECompData;
		public AnimatingAEComposition pAEComp_Reel3_Reelstop6_AECompData;
		public AnimatingAEComposition pAEComp_Reel3_Reelstop7_AECompData;
		public AnimatingAEComposition pAEComp_Reel3_Reelstop8_AECompData;
		public AnimatingAEComposition pAEComp_Reel3_Reelstop9_AECompData;
		/// <summary>
		/// Each sample below is fetched in InitializeAssets by an "SND_" key that is registered in
		/// InitAssetConfigs.
		/// </summary>
		public PhantomSample pSample_credit_end;
		public PhantomSample pSample_credit;
		public PhantomSample pSample_jackpot_celebration;
		public PhantomSample pSample_ReelStop2;
		public PhantomSample pSample_start;
		public PhantomSample pSample_QHBW_GameIntro;
		public PhantomSample pSample_hit8;
		/// <summary>
		/// This array holds four spin sounds, indexed 0 to 3 for norvatix1 to norvatix4.
		/// </summary>
		public PhantomSample[] pSample_norvatixs;
		/// <summary>
		/// Indexed as [reel][0][stop], with reel from 0 to 2 and stop from 0 to 21, so [1][0][9]
		/// holds Reel2_Reelstop10. The middle dimension always has length 1.
		/// </summary>
		public AnimatingAEComposition[][][] pAEComps_ReelOverlays;
		/// <summary>
		/// One entry per name in the tileArray built in InitializeAssets, in that order. Index 7 is
		/// SymbolBlank.
		/// </summary>
		public AnimatingTileMap[] pAnim_Symbols;
		/// <summary>
		/// Filled in order from seamNames, so index 0 holds Seam01 and index 7 holds Seam08.
		/// </summary>
		public PhantomArrayList<PhantomTexture> pSeamArray;
		/// <summary>
		/// Fetched by name in InitializeAssets, like pTexture_ReelOverlay below.
		/// </summary>
		public PhantomTexture pTexture_SymbolDimmer;
		public PhantomTexture pTexture_ReelOverlay;
		/// <summary>
		/// Built from the QuickHitBlackAndWhiteScreenCoords text asset.
		/// </summary>
		public CoordLoader pCoords;
		/// <summary>
		/// Built from the QuickHitBlackWhite96 text asset.
		/// </summary>
		public MathLoader pMaths;
		/// <summary>
		/// Parsed from the text of the QuickHitBlackWhite_PaylineConfig asset.
		/// </summary>
		public PaylineConfigData pPaylineConfigs;

		/// <summary>
		/// Builds the list of files the base class loads for this game. Every entry goes into one
		/// AssetConfig for a single bundle file. That config is appended to assetConfigs only after
		/// all entries are added.
		/// </summary>
		protected override void InitAssetConfigs ()
		{
			// Runs the base setup first, so this override extends the base work and does not
			// replace it.
			base.InitAssetConfigs ();
			// All the assets below are described as coming from this one bundle name.
			AssetConfig _config = new AssetConfig("QuickHitBlackWhite.unity3d");
			// Registers the "Alpha" and "NonAlpha" JSON groups, each with a count argument of 1.
			// The meaning of that argument is not shown here.
			_config.AddJsonFilesToAssetConfig("Alpha", 1);
			_config.AddJsonFilesToAssetConfig("NonAlpha", 1);
			// Each composition is registered with its key, its type and the current view size. Any
			// renamed key must also change in InitializeAssets, where the same string is looked
			// up.
			_config.AddFileToLoad(new WrappedAssetData("BaseGame_Background_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("HelpPages_HelpPageOne_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			// These 66 reel-stop registrations cover every name the triple loop in
			// InitializeAssets builds. The loop makes 3 × 1 × 22 = 66 lookups, so none of these
			// lines can be removed without breaking a lookup.
			_config.AddFileToLoad(new WrappedAssetData("Reel1_Reelstop10_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel1_Reelstop11_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel1_Reelstop12_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel1_Reelstop13_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel1_Reelstop14_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel1_Reelstop15_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel1_Reelstop16_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel1_Reelstop17_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel1_Reelstop18_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel1_Reelstop19_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel1_Reelstop1_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel1_Reelstop20_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel1_Reelstop21_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel1_Reelstop22_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel1_Reelstop2_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel1_Reelstop3_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel1_Reelstop4_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel1_Reelstop5_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel1_Reelstop6_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel1_Reelstop7_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel1_Reelstop8_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel1_Reelstop9_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel2_Reelstop10_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel2_Reelstop11_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel2_Reelstop12_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel2_Reelstop13_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel2_Reelstop14_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel2_Reelstop15_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel2_Reelstop16_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel2_Reelstop17_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel2_Reelstop18_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel2_Reelstop19_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel2_Reelstop1_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel2_Reelstop20_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel2_Reelstop21_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel2_Reelstop22_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel2_Reelstop2_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel2_Reelstop3_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel2_Reelstop4_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel2_Reelstop5_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel2_Reelstop6_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel2_Reelstop7_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel2_Reelstop8_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel2_Reelstop9_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel3_Reelstop10_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel3_Reelstop11_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel3_Reelstop12_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel3_Reelstop13_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel3_Reelstop14_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel3_Reelstop15_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel3_Reelstop16_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel3_Reelstop17_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel3_Reelstop18_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel3_Reelstop19_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel3_Reelstop1_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel3_Reelstop20_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel3_Reelstop21_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel3_Reelstop22_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel3_Reelstop2_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel3_Reelstop3_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel3_Reelstop4_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel3_Reelstop5_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel3_Reelstop6_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel3_Reelstop7_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel3_Reelstop8_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_config.AddFileToLoad(new WrappedAssetData("Reel3_Reelstop9_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			// Audio entries take a lookup key and a second name, which differ here
			// ("SND_credit_end" and "credit-end"). GetPhantomSample in InitializeAssets uses the
			// first of the two.
			_config.AddFileToLoad(new AssetData("SND_credit_end", "credit-end", AssetType.Audio));
			_config.AddFileToLoad(new AssetData("SND_credit", "credit", AssetType.Audio));
			_config.AddFileToLoad(new AssetData("SND_jackpot_celebration", "jackpot-celebration", AssetType.Audio));
			// Four spin sounds are registered, matching the four slots of pSample_norvatixs.
			_config.AddFileToLoad(new AssetData("SND_norvatix1", "norvatix1", AssetType.Audio));
			_config.AddFileToLoad(new AssetData("SND_norvatix2", "norvatix2", AssetType.Audio));
			_config.AddFileToLoad(new AssetData("SND_norvatix3", "norvatix3", AssetType.Audio));
			_config.AddFileToLoad(new AssetData("SND_norvatix4", "norvatix4", AssetType.Audio));
			// The remaining audio keys each feed one sample field. The order of registration does
			// not need to match the order of the fields.
			_config.AddFileToLoad(new AssetData("SND_ReelStop2", "ReelStop2", AssetType.Audio));
			_config.AddFileToLoad(new AssetData("SND_hit8", "hit8", AssetType.Audio));
			_config.AddFileToLoad(new AssetData("SND_start", "start", AssetType.Audio));
			_config.AddFileToLoad(new AssetData("SND_QHBW_GameIntro", "QHBW_GameIntro", AssetType.Audio));
			// The three text files are registered by key alone. Each one is read back in
			// InitializeAssets by GetCoordLoader, GetTextAsset or GetMathLoader, using the same
			// string.
			_config.AddFileToLoad(new AssetData("QuickHitBlackAndWhiteScreenCoords", AssetType.Text));
			_config.AddFileToLoad(new AssetData("QuickHitBlackWhite_PaylineConfig", AssetType.Text));
			// The maths data is registered under this exact key, which GetMathLoader must repeat.
			_config.AddFileToLoad(new AssetData("QuickHitBlackWhite96", AssetType.Text));
			// The config is added only once every file has been listed on it.
			assetConfigs.Add(_config);
		}
		
		/// <summary>
		/// Fills every public field from the data registered in InitAssetConfigs. It calls the base
		/// getters by key, builds the indexed arrays and parses the payline text. Every field this
		/// class reads is assigned here and nowhere else in this class.
		/// </summary>
		protected override void InitializeAssets()
		{
			// Base initialisation runs before any getter in this method is called.
			base.InitializeAssets();
			// The three reels match the Reel1 to Reel3 prefixes used in the registered keys.
			pAEComps_ReelOverlays = new AnimatingAEComposition[3][][];
			for (int i = 0; i < pAEComps_ReelOverlays.Length; i++)
			{
				// Only one row is created per reel, and its index j never appears in the key.
				pAEComps_ReelOverlays[i] = new AnimatingAEComposition[1][];
				for (int j = 0; j < pAEComps_ReelOverlays[i].Length; j++)
				{
					// The length of 22 matches the highest Reelstop number registered for each
					// reel. A larger length would build keys, such as Reelstop23, that were never
					// registered.
					pAEComps_ReelOverlays[i][j] = new AnimatingAEComposition[22];
					for (int k = 0; k < pAEComps_ReelOverlays[i][j].Length; k++)
					{
						// Loop indices are zero-based and the names are one-based. For example, i
						// = 2 and k = 0 give "Reel3_Reelstop1_AECompData", which is stored at
						// [2][0][0].
						pAEComps_ReelOverlays[i][j][k] = GetAeComposition("Reel"+(i+1)+"_Reelstop"+(k+1)+"_AECompData");
					}
				}
			}
			// The array has to exist before the four indexed assignments below. Its length of 4
			// matches the four SND_norvatix files registered in InitAssetConfigs.
			pSample_norvatixs = new PhantomSample[4];
			// The named fields below repeat the lookups the loop just made, one key per field.
			// Keys must match InitAssetConfigs character for character.
			pAEComp_BaseGame_Background_AECompData = GetAeComposition("BaseGame_Background_AECompData");
			pAEComp_HelpPages_HelpPageOne_AECompData = GetAeComposition("HelpPages_HelpPageOne_AECompData");
			// These reel-stop fields request the same keys as the overlay array. Code can reach a
			// composition either by name or by [reel][0][stop].
			pAEComp_Reel1_Reelstop10_AECompData = GetAeComposition("Reel1_Reelstop10_AECompData");
			pAEComp_Reel1_Reelstop11_AECompData = GetAeComposition("Reel1_Reelstop11_AECompData");
			pAEComp_Reel1_Reelstop12_AECompData = GetAeComposition("Reel1_Reelstop12_AECompData");
			pAEComp_Reel1_Reelstop13_AECompData = GetAeComposition("Reel1_Reelstop13_AECompData");
			pAEComp_Reel1_Reelstop14_AECompData = GetAeComposition("Reel1_Reelstop14_AECompData");
			pAEComp_Reel1_Reelstop15_AECompData = GetAeComposition("Reel1_Reelstop15_AECompData");
			pAEComp_Reel1_Reelstop16_AECompData = GetAeComposition("Reel1_Reelstop16_AECompData");
			pAEComp_Reel1_Reelstop17_AECompData = GetAeComposition("Reel1_Reelstop17_AECompData");
			pAEComp_Reel1_Reelstop18_AECompData = GetAeComposition("Reel1_Reelstop18_AECompData");
			pAEComp_Reel1_Reelstop19_AECompData = GetAeComposition("Reel1_Reelstop19_AECompData");
			pAEComp_Reel1_Reelstop1_AECompData = GetAeComposition("Reel1_Reelstop1_AECompData");
			pAEComp_Reel1_Reelstop20_AECompData = GetAeComposition("Reel1_Reelstop20_AECompData");
			pAEComp_Reel1_Reelstop21_AECompData = GetAeComposition("Reel1_Reelstop21_AECompData");
			pAEComp_Reel1_Reelstop22_AECompData = GetAeComposition("Reel1_Reelstop22_AECompData");
			pAEComp_Reel1_Reelstop2_AECompData = GetAeComposition("Reel1_Reelstop2_AECompData");
			pAEComp_Reel1_Reelstop3_AECompData = GetAeComposition("Reel1_Reelstop3_AECompData");
			pAEComp_Reel1_Reelstop4_AECompData = GetAeComposition("Reel1_Reelstop4_AECompData");
			pAEComp_Reel1_Reelstop5_AECompData = GetAeComposition("Reel1_Reelstop5_AECompData");
			pAEComp_Reel1_Reelstop6_AECompData = GetAeComposition("Reel1_Reelstop6_AECompData");
			pAEComp_Reel1_Reelstop7_AECompData = GetAeComposition("Reel1_Reelstop7_AECompData");
			pAEComp_Reel1_Reelstop8_AECompData = GetAeComposition("Reel1_Reelstop8_AECompData");
			pAEComp_Reel1_Reelstop9_AECompData = GetAeComposition("Reel1_Reelstop9_AECompData");
			pAEComp_Reel2_Reelstop10_AECompData = GetAeComposition("Reel2_Reelstop10_AECompData");
			pAEComp_Reel2_Reelstop11_AECompData = GetAeComposition("Reel2_Reelstop11_AECompData");
			pAEComp_Reel2_Reelstop12_AECompData = GetAeComposition("Reel2_Reelstop12_AECompData");
			pAEComp_Reel2_Reelstop13_AECompData = GetAeComposition("Reel2_Reelstop13_AECompData");
			pAEComp_Reel2_Reelstop14_AECompData = GetAeComposition("Reel2_Reelstop14_AECompData");
			pAEComp_Reel2_Reelstop15_AECompData = GetAeComposition("Reel2_Reelstop15_AECompData");
			pAEComp_Reel2_Reelstop16_AECompData = GetAeComposition("Reel2_Reelstop16_AECompData");
			pAEComp_Reel2_Reelstop17_AECompData = GetAeComposition("Reel2_Reelstop17_AECompData");
			pAEComp_Reel2_Reelstop18_AECompData = GetAeComposition("Reel2_Reelstop18_AECompData");
			pAEComp_Reel2_Reelstop19_AECompData = GetAeComposition("Reel2_Reelstop19_AECompData");
			pAEComp_Reel2_Reelstop1_AECompData = GetAeComposition("Reel2_Reelstop1_AECompData");
			pAEComp_Reel2_Reelstop20_AECompData = GetAeComposition("Reel2_Reelstop20_AECompData");
			pAEComp_Reel2_Reelstop21_AECompData = GetAeComposition("Reel2_Reelstop21_AECompData");
			pAEComp_Reel2_Reelstop22_AECompData = GetAeComposition("Reel2_Reelstop22_AECompData");
			pAEComp_Reel2_Reelstop2_AECompData = GetAeComposition("Reel2_Reelstop2_AECompData");
			pAEComp_Reel2_Reelstop3_AECompData = GetAeComposition("Reel2_Reelstop3_AECompData");
			pAEComp_Reel2_Reelstop4_AECompData = GetAeComposition("Reel2_Reelstop4_AECompData");
			pAEComp_Reel2_Reelstop5_AECompData = GetAeComposition("Reel2_Reelstop5_AECompData");
			pAEComp_Reel2_Reelstop6_AECompData = GetAeComposition("Reel2_Reelstop6_AECompData");
			pAEComp_Reel2_Reelstop7_AECompData = GetAeComposition("Reel2_Reelstop7_AECompData");
			pAEComp_Reel2_Reelstop8_AECompData = GetAeComposition("Reel2_Reelstop8_AECompData");
			pAEComp_Reel2_Reelstop9_AECompData = GetAeComposition("Reel2_Reelstop9_AECompData");
			pAEComp_Reel3_Reelstop10_AECompData = GetAeComposition("Reel3_Reelstop10_AECompData");
			pAEComp_Reel3_Reelstop11_AECompData = GetAeComposition("Reel3_Reelstop11_AECompData");
			pAEComp_Reel3_Reelstop12_AECompData = GetAeComposition("Reel3_Reelstop12_AECompData");
			pAEComp_Reel3_Reelstop13_AECompData = GetAeComposition("Reel3_Reelstop13_AECompData");
			pAEComp_Reel3_Reelstop14_AECompData = GetAeComposition("Reel3_Reelstop14_AECompData");
			pAEComp_Reel3_Reelstop15_AECompData = GetAeComposition("Reel3_Reelstop15_AECompData");
			pAEComp_Reel3_Reelstop16_AECompData = GetAeComposition("Reel3_Reelstop16_AECompData");
			pAEComp_Reel3_Reelstop17_AECompData = GetAeComposition("Reel3_Reelstop17_AECompData");
			pAEComp_Reel3_Reelstop18_AECompData = GetAeComposition("Reel3_Reelstop18_AECompData");
			pAEComp_Reel3_Reelstop19_AECompData = GetAeComposition("Reel3_Reelstop19_AECompData");
			pAEComp_Reel3_Reelstop1_AECompData = GetAeComposition("Reel3_Reelstop1_AECompData");
			pAEComp_Reel3_Reelstop20_AECompData = GetAeComposition("Reel3_Reelstop20_AECompData");
			pAEComp_Reel3_Reelstop21_AECompData = GetAeComposition("Reel3_Reelstop21_AECompData");
			pAEComp_Reel3_Reelstop22_AECompData = GetAeComposition("Reel3_Reelstop22_AECompData");
			pAEComp_Reel3_Reelstop2_AECompData = GetAeComposition("Reel3_Reelstop2_AECompData");
			pAEComp_Reel3_Reelstop3_AECompData = GetAeComposition("Reel3_Reelstop3_AECompData");
			pAEComp_Reel3_Reelstop4_AECompData = GetAeComposition("Reel3_Reelstop4_AECompData");
			pAEComp_Reel3_Reelstop5_AECompData = GetAeComposition("Reel3_Reelstop5_AECompData");
			pAEComp_Reel3_Reelstop6_AECompData = GetAeComposition("Reel3_Reelstop6_AECompData");
			pAEComp_Reel3_Reelstop7_AECompData = GetAeComposition("Reel3_Reelstop7_AECompData");
			pAEComp_Reel3_Reelstop8_AECompData = GetAeComposition("Reel3_Reelstop8_AECompData");
			pAEComp_Reel3_Reelstop9_AECompData = GetAeComposition("Reel3_Reelstop9_AECompData");
			// Every sample is requested with the second argument set to true.
			pSample_credit_end = GetPhantomSample("SND_credit_end", true);
			pSample_credit = GetPhantomSample("SND_credit", true);
			pSample_jackpot_celebration = GetPhantomSample("SND_jackpot_celebration", true);
			// Slot 0 holds norvatix1, and so on up to slot 3 for norvatix4. Whatever picks a spin
			// sound indexes this array from zero.
			pSample_norvatixs[0] = GetPhantomSample("SND_norvatix1", true);
			pSample_norvatixs[1] = GetPhantomSample("SND_norvatix2", true);
			pSample_norvatixs[2] = GetPhantomSample("SND_norvatix3", true);
			pSample_norvatixs[3] = GetPhantomSample("SND_norvatix4", true);
			// These keys and fields pair one to one with the matching audio registrations.
			pSample_ReelStop2 = GetPhantomSample("SND_ReelStop2", true);
			pSample_start = GetPhantomSample("SND_start", true);
			pSample_QHBW_GameIntro = GetPhantomSample("SND_QHBW_GameIntro", true);
			pSample_hit8 = GetPhantomSample("SND_hit8", true);
			// The key must match the text entry registered in InitAssetConfigs exactly. It is
			// spelt differently from the other two text keys.
			pCoords = GetCoordLoader("QuickHitBlackAndWhiteScreenCoords");
			
			// Each name's position in this array becomes its index in pAnim_Symbols. Adding a
			// symbol here grows that array automatically.
			string[] tileArray = {"SymbolA","SymbolB","SymbolC","SymbolD","SymbolE","SymbolF","SymbolG","SymbolBlank"};
			// A single tile map is built from all eight names and is shared by every
			// AnimatingTileMap created below.
			PhantomTileMap tileMap = GetPhantomTileMap(tileArray);
			// Sized from tileArray, so the two arrays cannot differ in length.
			pAnim_Symbols = new AnimatingTileMap[tileArray.Length];
			for(int i = 0; i < tileArray.Length; i ++){
				// The loop index is passed in several argument positions, and the other arguments
				// are the same for every symbol. For example, entry 7 (SymbolBlank) receives 7 in
				// each indexed position.
				pAnim_Symbols[i] = new AnimatingTileMap(tileMap, tileMap, i, i, i, 16, false, 0, i, i);
			}
			
			
			
			// The two textures are looked up by name alone. Neither name appears among the file
			// entries listed in InitAssetConfigs.
			pTexture_SymbolDimmer = GetPhantomTextureFromJSON("SymbolDimmer");
			pTexture_ReelOverlay = GetPhantomTextureFromJSON("ReelOverlay");
			// Reads the raw text of the registered payline asset and hands it to PaylineConfigData
			// to parse. This needs that text asset to have been registered under the same key.
			pPaylineConfigs = new PaylineConfigData(GetTextAsset("QuickHitBlackWhite_PaylineConfig").text);
			
			// Eight seam names, added to pSeamArray in array order.
			string[] seamNames = {"Seam01","Seam02","Seam03","Seam04","Seam05","Seam06","Seam07","Seam08"};
			pSeamArray = new PhantomArrayList<PhantomTexture>();
			for(int j = 0; j < seamNames.Length; j ++){
				// Each texture is looked up by name and appended, so the list order follows
				// seamNames.
				pSeamArray.Add(GetPhantomTextureFromJSON(seamNames[j]));
			}
			// Runs last and is requested with both flag arguments set to false. The key must match
			// the registered text file QuickHitBlackWhite96.
			pMaths = GetMathLoader("QuickHitBlackWhite96", false, false);
		}
	}
}
