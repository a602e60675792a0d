/*
 * Declares the files one game bundle must load and, once they are loaded, fetches each one into a
 * public field that celebration and reel code can read. InitAssetConfigs queues textures, fonts,
 * After Effects compositions, particle systems, audio clips and a coordinate text file on one
 * AssetConfig and adds it to the inherited assetConfigs list. InitializeAssets then fetches each
 * asset by the same name it was queued under. Renaming an entry in one method without changing the
 * other breaks the lookup, so the two lists must be kept in step.
 */
using System.Xml.Serialization;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByFour
{

/// <summary>
/// Asset map for the five-by-four G+ layout; all assets come from the single bundle named in
/// InitAssetConfigs.
/// </summary>
public class HydraGPlusFiveByFourAssetMapHD : AssetMap
{
	/// <summary>
	/// Passes the atlas to the base AssetMap; all setup happens in the two overrides.
	/// </summary>
	public HydraGPlusFiveByFourAssetMapHD(Atlas atlas)
		: base(atlas)
	{
	}
	
	/// <summary>
	/// Builds the one AssetConfig for this map; the first string given to each entry is the name
	/// InitializeAssets later asks for.
	/// </summary>
	protected override void InitAssetConfigs()
	{
		AssetConfig assetConfig = new AssetConfig("HydraGPlusFiveByFourHD.unity3d");
		
		// Adds the AlphaAssets JSON entries through the helper, along with the Fonts1 JSON that
		// both GetPhantomFont calls read from.
		AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "AlphaAssets", 2);
		assetConfig.AddFileToLoad(new JsonAssetData("Fonts1"));
		
		// The four compositions also receive viewWidth and viewHeight, which this class does not
		// declare and so come from the base AssetMap.
		assetConfig.AddFileToLoad(new WrappedAssetData("BigWinG+5x4AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
		assetConfig.AddFileToLoad(new WrappedAssetData("MegaBigWinG+5x4AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
		assetConfig.AddFileToLoad(new WrappedAssetData("SuperBigWinG+5x4AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
		assetConfig.AddFileToLoad(new WrappedAssetData("TouchToStartG+5x4AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
		
		assetConfig.AddFileToLoad(new WrappedAssetData("5ofaKindAnim", typeof(NewPhantomParticleSystem)));
		assetConfig.AddFileToLoad(new WrappedAssetData("5ofaKindsAnim", typeof(NewPhantomParticleSystem)));
		
		// All five reels share the second name, GPlus5x4AnticipationFrame, but each gets its own
		// first name, R1 to R5, and those are the names looked up into the five-slot array.
		assetConfig.AddFileToLoad(new WrappedAssetData("GPlus5x4AnticipationFrameR1", "GPlus5x4AnticipationFrame", typeof(NewPhantomParticleSystem)));
		assetConfig.AddFileToLoad(new WrappedAssetData("GPlus5x4AnticipationFrameR2", "GPlus5x4AnticipationFrame", typeof(NewPhantomParticleSystem)));
		assetConfig.AddFileToLoad(new WrappedAssetData("GPlus5x4AnticipationFrameR3", "GPlus5x4AnticipationFrame", typeof(NewPhantomParticleSystem)));
		assetConfig.AddFileToLoad(new WrappedAssetData("GPlus5x4AnticipationFrameR4", "GPlus5x4AnticipationFrame", typeof(NewPhantomParticleSystem)));
		assetConfig.AddFileToLoad(new WrappedAssetData("GPlus5x4AnticipationFrameR5", "GPlus5x4AnticipationFrame", typeof(NewPhantomParticleSystem)));
		
		assetConfig.AddFileToLoad(new WrappedAssetData("CoinColoredGemSpray_GPlus", typeof(NewPhantomParticleSystem)));
		assetConfig.AddFileToLoad(new WrappedAssetData("CoinDiamondSpray_GPlus", typeof(NewPhantomParticleSystem)));
		assetConfig.AddFileToLoad(new WrappedAssetData("CoinSpray_GPlus", typeof(NewPhantomParticleSystem)));
		assetConfig.AddFileToLoad(new WrappedAssetData("CreditsWonBar", typeof(NewPhantomParticleSystem)));
		
		// Each audio entry gets an SND_ name and a shorter second name; GetPhantomSample is later
		// called with the SND_ name.
		assetConfig.AddFileToLoad(new AssetData("SND_Anticipation1", "Anticipation1", AssetType.Audio));
		assetConfig.AddFileToLoad(new AssetData("SND_Anticipation2", "Anticipation2", AssetType.Audio));
		assetConfig.AddFileToLoad(new AssetData("SND_Anticipation3", "Anticipation3", AssetType.Audio));
		assetConfig.AddFileToLoad(new AssetData("SND_Anticipation4", "Anticipation4", AssetType.Audio));
		assetConfig.AddFileToLoad(new AssetData("SND_GPlusMechSuperBigWin", "GPlusMechSuperBigWin", AssetType.Audio));
		assetConfig.AddFileToLoad(new AssetData("SND_MEGA_BIG_WIN", "MEGA_BIG_WIN", AssetType.Audio));
		assetConfig.AddFileToLoad(new AssetData("SND_Trigger1", "Trigger1", AssetType.Audio));
		assetConfig.AddFileToLoad(new AssetData("SND_Trigger2", "Trigger2", AssetType.Audio));
		assetConfig.AddFileToLoad(new AssetData("SND_Trigger3", "Trigger3", AssetType.Audio));
		assetConfig.AddFileToLoad(new AssetData("SND_Trigger4", "Trigger4", AssetType.Audio));
		assetConfig.AddFileToLoad(new AssetData("SND_Trigger5", "Trigger5", AssetType.Audio));
		
		// Loaded as plain text; InitializeAssets turns it into a CoordLoader through
		// GetCoordLoader.
		assetConfig.AddFileToLoad(new AssetData("G+5x4Coords", AssetType.Text));
		
		// The config takes part in loading only once it is in assetConfigs; none of the entries
		// above are registered without this call.
		assetConfigs.Add(assetConfig);
	}
	
	/// <summary>
	/// Fills the public fields by name after the base class has done its own setup;
	/// base.InitializeAssets runs first.
	/// </summary>
	protected override void InitializeAssets()
	{
		base.InitializeAssets();
		
		pTexture_Bigwin = GetPhantomTextureFromJSON("Bigwin");
		pTexture_FreeSpins = GetPhantomTextureFromJSON("FreeSpins");
		pTexture_MegaBigWin = GetPhantomTextureFromJSON("MegaBigWin");
		pTexture_ReelFrame = GetPhantomTextureFromJSON("ReelFrame");
		pTexture_Retrigger = GetPhantomTextureFromJSON("Retrigger");
		pTexture_SuperBigWin = GetPhantomTextureFromJSON("SuperBigWin");
		pTexture_TouchToStartG5x4 = GetPhantomTextureFromJSON("TouchToStartG+5x4");
		pTexture_TouchToStartG5x4Glow = GetPhantomTextureFromJSON("TouchToStartG+5x4Glow");
		pTexture_WinsDoubled = GetPhantomTextureFromJSON("WinsDoubled");
		pTexture_Awarded = GetPhantomTextureFromJSON("Awarded");
		
		pAEComp_BigWinG5x4AECompData = GetAeComposition("BigWinG+5x4AECompData");
		pAEComp_MegaBigWinG5x4AECompData = GetAeComposition("MegaBigWinG+5x4AECompData");
		pAEComp_SuperBigWinG5x4AECompData = GetAeComposition("SuperBigWinG+5x4AECompData");
		pAEComp_TouchToStartG5x4AECompData = GetAeComposition("TouchToStartG+5x4AECompData");
		
		pParticleSystem_5ofaKindAnim = GetNewParticleSystem("5ofaKindAnim");
		pParticleSystem_5ofAKindsAnim = GetNewParticleSystem("5ofaKindsAnim");
		
		// The tile map's frame names are generated from the FOAK_ prefix and a count of 10 rather
		// than listed one by one.
		string[] fiveOfKindNames = AssetMapHelper.CreateStringArrayForAsset("FOAK_", 10);
		pTileMap_FiveOfAKindNumbers = GetPhantomTileMap(fiveOfKindNames);

		// Array index is reel number minus one: R1 goes to slot 0 and R5 to slot 4, which fills
		// the five slots allocated at the field.
		pParticleSystem_GPlus5x4AnticipationFrame[0] = GetNewParticleSystem("GPlus5x4AnticipationFrameR1");
		pParticleSystem_GPlus5x4AnticipationFrame[1] = GetNewParticleSystem("GPlus5x4AnticipationFrameR2");
		pParticleSystem_GPlus5x4AnticipationFrame[2] = GetNewParticleSystem("GPlus5x4AnticipationFrameR3");
		pParticleSystem_GPlus5x4AnticipationFrame[3] = GetNewParticleSystem("GPlus5x4AnticipationFrameR4");
		pParticleSystem_GPlus5x4AnticipationFrame[4] = GetNewParticleSystem("GPlus5x4AnticipationFrameR5");
		
		pParticleSystem_CoinColoredGemSpray_GPlus = GetNewParticleSystem("CoinColoredGemSpray_GPlus");
		pParticleSystem_CoinDiamondSpray_GPlus = GetNewParticleSystem("CoinDiamondSpray_GPlus");
		pParticleSystem_CoinSpray_GPlus = GetNewParticleSystem("CoinSpray_GPlus");
		pParticleSystem_CreditsWonBar = GetNewParticleSystem("CreditsWonBar");
		
		// Both fonts come from the Fonts1 JSON and are picked out by a name prefix.
		pFont_GPlus5x4BigWinPanelFont = GetPhantomFont("Fonts1", "GPlus5x4BigWinPanelFont_");
		pFont_GPlus5x4FSAwarded = GetPhantomFont("Fonts1", "FSAwardedFont_");
		
		// Every sample is requested with the same true flag.
		pSample_Anticipation1 = GetPhantomSample("SND_Anticipation1", true);
		pSample_Anticipation2 = GetPhantomSample("SND_Anticipation2", true);
		pSample_Anticipation3 = GetPhantomSample("SND_Anticipation3", true);
		pSample_Anticipation4 = GetPhantomSample("SND_Anticipation4", true);
		pSample_GPlusMechSuperBigWin = GetPhantomSample("SND_GPlusMechSuperBigWin", true);
		pSample_MEGA_BIG_WIN = GetPhantomSample("SND_MEGA_BIG_WIN", true);
		pSample_Trigger1 = GetPhantomSample("SND_Trigger1", true);
		pSample_Trigger2 = GetPhantomSample("SND_Trigger2", true);
		pSample_Trigger3 = GetPhantomSample("SND_Trigger3", true);
		pSample_Trigger4 = GetPhantomSample("SND_Trigger4", true);
		pSample_Trigger5 = GetPhantomSample("SND_Trigger5", true);
		
		// The coordinate loader reads the G+5x4Coords text entry queued in InitAssetConfigs.
		pCoordLoader_HydraGPlusFiveByFourAssetMapHD = GetCoordLoader("G+5x4Coords");
	}
	
	// Textures.
	public PhantomTexture pTexture_Bigwin;
	public PhantomTexture pTexture_Eight;
	public PhantomTexture pTexture_Fifty;
	public PhantomTexture pTexture_Five;
	public PhantomTexture pTexture_FreeSpins;
	public PhantomTexture pTexture_MegaBigWin;
	public PhantomTexture pTexture_ReelFrame;
	public PhantomTexture pTexture_Retrigger;
	public PhantomTexture pTexture_SuperBigWin;
	public PhantomTexture pTexture_Ten;
	public PhantomTexture pTexture_TouchToStartG5x4;
	public PhantomTexture pTexture_TouchToStartG5x4Glow;
	public PhantomTexture pTexture_Twenty;
	public PhantomTexture pTexture_WinsDoubled;
	public PhantomTexture pTexture_Awarded;
	
	// Tilemaps.
	public PhantomTileMap pTileMap_FiveOfAKindNumbers;
	
	// Particles.
	public NewPhantomParticleSystem pParticleSystem_5ofaKindAnim;
	public NewPhantomParticleSystem pParticleSystem_5ofAKindsAnim;
	/// <summary>
	/// Allocated with exactly five slots, one per reel, so InitializeAssets can fill them by index.
	/// </summary>
	public NewPhantomParticleSystem[] pParticleSystem_GPlus5x4AnticipationFrame = new NewPhantomParticleSystem[5];
	public NewPhantomParticleSystem pParticleSystem_CoinColoredGemSpray_GPlus;
	public NewPhantomParticleSystem pParticleSystem_CoinDiamondSpray_GPlus;
	public NewPhantomParticleSystem pParticleSystem_CoinSpray_GPlus;
	public NewPhantomParticleSystem pParticleSystem_CreditsWonBar;
	
	// AE Comps.
	public AnimatingAEComposition pAEComp_BigWinG5x4AECompData;
	public AnimatingAEComposition pAEComp_MegaBigWinG5x4AECompData;
	public AnimatingAEComposition pAEComp_SuperBigWinG5x4AECompData;
	public AnimatingAEComposition pAEComp_TouchToStartG5x4AECompData;
	
	// Fonts.
	public PhantomFont pFont_GPlus5x4BigWinPanelFont;
	public PhantomFont pFont_GPlus5x4FSAwarded;
	
	// Samples.
	public PhantomSample pSample_Anticipation1;
	public PhantomSample pSample_Anticipation2;
	public PhantomSample pSample_Anticipation3;
	public PhantomSample pSample_Anticipation4;
	public PhantomSample pSample_GPlusMechSuperBigWin;
	public PhantomSample pSample_MEGA_BIG_WIN;
	public PhantomSample pSample_Trigger1;
	public PhantomSample pSample_Trigger2;
	public PhantomSample pSample_Trigger3;
	public PhantomSample pSample_Trigger4;
	public PhantomSample pSample_Trigger5;
	
	/// <summary>
	/// Holds the coordinates read from the G+5x4Coords text asset.
	/// </summary>
	public CoordLoader pCoordLoader_HydraGPlusFiveByFourAssetMapHD;
	public MathLoader pMathLoader_HydraGPlusFiveByFourAssetMapHD;
}

}
