/*
 * Registers the asset files the IPlay slot needs in one bundle, then resolves the loaded assets
 * into public fields that other game code reads. InitAssetConfigs lists the bundle's JSON data
 * files, fonts, three particle systems, the audio clips and one coordinate text file.
 * InitializeAssets then looks each asset up by name and stores it, so a name used in a lookup has
 * to match a registered file or a name inside one of the JSON files. After the lookups it builds
 * derived arrays: an ordered bang-up list, a parallel stinger list and the help-panel sound slots,
 * all holding references to samples already stored in single fields.
 */
using System;


namespace RENNOTIA.Foundation.Slot.Hydra.IPlay
{
/// <summary>
/// Every public field here is assigned in InitializeAssets; before that call the reference fields
/// are null and the arrays hold only null entries.
/// </summary>
public class HydraIPlayAssetMap : AssetMap
{
	public PhantomTexture			pTexture_BigWinMeter;
	public PhantomTexture			pTexture_BigWinText;
	public PhantomTexture			pTexture_HelpDash;
	public PhantomTexture			pTexture_ReelFrame;
	public PhantomTexture			pTexture_SuperBigWinText;
	/// <summary>
	/// Two anticipation textures, filled at indices 0 and 1 from Anticipation_01 and
	/// Anticipation_02.
	/// </summary>
	public PhantomTexture[]			pTexture_Anticipation = new PhantomTexture[2];
	/// <summary>
	/// Four entries per paychart navigation button; InitializeAssets gives index 2 its own _03 art
	/// and reuses the _01 art at indices 0, 1 and 3, and the ReturnToGame and Next arrays follow
	/// the same layout.
	/// </summary>
	public PhantomTexture[]			pTexture_PaychartNavigationButtons_Previous = new PhantomTexture[4];
	public PhantomTexture[]			pTexture_PaychartNavigationButtons_ReturnToGame = new PhantomTexture[4];
	public PhantomTexture[]			pTexture_PaychartNavigationButtons_Next = new PhantomTexture[4];

	/// <summary>
	/// Bitmap fonts taken from the IPlayFonts data, each selected by its name prefix.
	/// </summary>
	public PhantomFont				pFont_BigWinFont;
	public PhantomFont				pFont_WinMeterFont;
	public PhantomFont				pFont_CreditsBetFont;
	public PhantomFont				pFont_MessageFont;		

	// particle systems
	public NewPhantomParticleSystem	pParticle_Coins;
	public NewPhantomParticleSystem	pParticle_Diamonds;
	public NewPhantomParticleSystem	pParticle_Sparkles;


	// Music/SFX
	public PhantomSample			pSample_Anticipation;
	public PhantomSample			pSample_bigwin;
	public PhantomSample			pSample_iplayBigWin;
	public PhantomSample			pSample_iplayBiggestWin;
	public PhantomSample			pSample_BUTTONCLICK;
	public PhantomSample			pSample_iButtonSFX01;
	public PhantomSample			pSample_iButtonSFX02;
	public PhantomSample			pSample_iButtonSFX03;
	public PhantomSample			pSample_iButtonSFX04_Cashin;
	public PhantomSample			pSample_iButtonSFX05a;
	public PhantomSample			pSample_iButtonSFX05b;
	public PhantomSample			pSample_iButtonSFX05c;
	public PhantomSample			pSample_iButtonSFX06a;
	public PhantomSample			pSample_iButtonSFX06b;
	/// <summary>
	/// IPtune1 to IPtune11 are copied in order into pSample_BangUps, so each also stays reachable
	/// through that array.
	/// </summary>
	public PhantomSample			pSample_IPtune1;
	public PhantomSample			pSample_IPtune2;
	public PhantomSample			pSample_IPtune3;
	public PhantomSample			pSample_IPtune4;
	public PhantomSample			pSample_IPtune5;
	public PhantomSample			pSample_IPtune6;
	public PhantomSample			pSample_IPtune7;
	public PhantomSample			pSample_IPtune8;
	public PhantomSample			pSample_IPtune9;
	public PhantomSample			pSample_IPtune10;
	public PhantomSample			pSample_IPtune11;
	/// <summary>
	/// Stinger clips exist only for tunes 2 to 11; no IPtune1Stinger is registered or loaded.
	/// </summary>
	public PhantomSample			pSample_IPtune2Stinger;
	public PhantomSample			pSample_IPtune3Stinger;
	public PhantomSample			pSample_IPtune4Stinger;
	public PhantomSample			pSample_IPtune5Stinger;
	public PhantomSample			pSample_IPtune6Stinger;
	public PhantomSample			pSample_IPtune7Stinger;
	public PhantomSample			pSample_IPtune8Stinger;
	public PhantomSample			pSample_IPtune9Stinger;
	public PhantomSample			pSample_IPtune10Stinger;
	public PhantomSample			pSample_IPtune11Stinger;
	public PhantomSample			pSample_RB_BELLS3BB2EQLooped;
	public PhantomSample			pSample_REEL01;
	public PhantomSample			pSample_REEL02;
	public PhantomSample			pSample_REEL03;
	public PhantomSample			pSample_REEL04;
	public PhantomSample			pSample_REEL05;
	public PhantomSample			pSample_REEL06;
	public PhantomSample			pSample_REEL07;
	public PhantomSample			pSample_REEL08;
	public PhantomSample            pSample_ReelStop;
	public PhantomSample			pSample_RMBiPlayDanceTune;



	// Help panel navigation sounds
	public PhantomSample[]			pSample_helpPrevious = new PhantomSample[3];
	/// <summary>
	/// All three help sound arrays have three slots, and InitializeAssets assigns only index 1 in
	/// each; indices 0 and 2 stay null.
	/// </summary>
	public PhantomSample[]			pSample_helpReturnToGame = new PhantomSample[3];
	public PhantomSample[]			pSample_helpNext = new PhantomSample[3];

	// Add Win Meter Counters
	public PhantomSample[]			pSample_BangUps = new PhantomSample[11];
	/// <summary>
	/// Parallel to pSample_BangUps: index i holds the stinger for the tune at BangUps[i], and index
	/// 0 is null because there is no stinger for IPtune1.
	/// </summary>
	public PhantomSample[]			pSample_Stingers = new PhantomSample[11];

	// Play Storyboard Music
	public PhantomSample[] 			pSamples_StoryboardMusic = new PhantomSample[8];
	
	//Jackpot Coordinates Asset
	public CoordLoader				coordLoader_JP;


	/// <summary>
	/// The constructor itself does nothing beyond passing the atlas to the AssetMap base.
	/// </summary>
	public HydraIPlayAssetMap(Atlas atlas) : base(atlas) {}
	
	
	/// <summary>
	/// Builds a single AssetConfig for the HydraIPlay.unity3d bundle and appends it to the
	/// inherited assetConfigs list. JSON entries carry texture and font data, WrappedAssetData
	/// entries are typed as NewPhantomParticleSystem, and each AssetData entry names one clip or
	/// text file; these names are the ones InitializeAssets later looks up.
	/// </summary>
	protected override void InitAssetConfigs()
	{
		var assetConfig = new AssetConfig("HydraIPlay.unity3d");
		assetConfig.AddFileToLoad(new JsonAssetData("IPlayAssets1"));
		assetConfig.AddFileToLoad(new JsonAssetData("IPlayAssets2"));
		assetConfig.AddFileToLoad(new JsonAssetData("IPlayFonts"));
		// These particle system names are the same ones passed to GetNewParticleSystem in
		// InitializeAssets.
		assetConfig.AddFileToLoad(new WrappedAssetData("Coins",typeof(NewPhantomParticleSystem)));
		assetConfig.AddFileToLoad(new WrappedAssetData("Diamonds",typeof(NewPhantomParticleSystem)));
		assetConfig.AddFileToLoad(new WrappedAssetData("Sparkles",typeof(NewPhantomParticleSystem)));


		//Game MUSIC/Sounds
		assetConfig.AddFileToLoad(new AssetData("Anticipation", AssetType.Audio));
		assetConfig.AddFileToLoad(new AssetData("bigwin", AssetType.Audio));
		assetConfig.AddFileToLoad(new AssetData("iplayBigWin", AssetType.Audio));
		assetConfig.AddFileToLoad(new AssetData("iplayBiggestWin", AssetType.Audio));
		assetConfig.AddFileToLoad(new AssetData("BUTTONCLICK", AssetType.Audio));
		assetConfig.AddFileToLoad(new AssetData("iButtonSFX01", AssetType.Audio));
		assetConfig.AddFileToLoad(new AssetData("iButtonSFX02", AssetType.Audio));
		assetConfig.AddFileToLoad(new AssetData("iButtonSFX03", AssetType.Audio));
		assetConfig.AddFileToLoad(new AssetData("iButtonSFX04_Cashin", AssetType.Audio));
		assetConfig.AddFileToLoad(new AssetData("iButtonSFX05a", AssetType.Audio));
		assetConfig.AddFileToLoad(new AssetData("iButtonSFX05b", AssetType.Audio));
		assetConfig.AddFileToLoad(new AssetData("iButtonSFX05c", AssetType.Audio));
		assetConfig.AddFileToLoad(new AssetData("iButtonSFX06a", AssetType.Audio));
		assetConfig.AddFileToLoad(new AssetData("iButtonSFX06b", AssetType.Audio));
		assetConfig.AddFileToLoad(new AssetData("IPtune1", AssetType.Audio));
		assetConfig.AddFileToLoad(new AssetData("IPtune2", AssetType.Audio));
		assetConfig.AddFileToLoad(new AssetData("IPtune3", AssetType.Audio));
		assetConfig.AddFileToLoad(new AssetData("IPtune4", AssetType.Audio));
		assetConfig.AddFileToLoad(new AssetData("IPtune5", AssetType.Audio));
		assetConfig.AddFileToLoad(new AssetData("IPtune6", AssetType.Audio));
		assetConfig.AddFileToLoad(new AssetData("IPtune7", AssetType.Audio));
		assetConfig.AddFileToLoad(new AssetData("IPtune8", AssetType.Audio));
		assetConfig.AddFileToLoad(new AssetData("IPtune9", AssetType.Audio));
		assetConfig.AddFileToLoad(new AssetData("IPtune10", AssetType.Audio));
		assetConfig.AddFileToLoad(new AssetData("IPtune11", AssetType.Audio));
		assetConfig.AddFileToLoad(new AssetData("IPtune2Stinger", AssetType.Audio));
		assetConfig.AddFileToLoad(new AssetData("IPtune3Stinger", AssetType.Audio));
		assetConfig.AddFileToLoad(new AssetData("IPtune4Stinger", AssetType.Audio));
		assetConfig.AddFileToLoad(new AssetData("IPtune5Stinger", AssetType.Audio));
		assetConfig.AddFileToLoad(new AssetData("IPtune6Stinger", AssetType.Audio));
		assetConfig.AddFileToLoad(new AssetData("IPtune7Stinger", AssetType.Audio));
		assetConfig.AddFileToLoad(new AssetData("IPtune8Stinger", AssetType.Audio));
		assetConfig.AddFileToLoad(new AssetData("IPtune9Stinger", AssetType.Audio));
		assetConfig.AddFileToLoad(new AssetData("IPtune10Stinger", AssetType.Audio));
		assetConfig.AddFileToLoad(new AssetData("IPtune11Stinger", AssetType.Audio));
		assetConfig.AddFileToLoad(new AssetData("RB_BELLS3BB2EQLooped", AssetType.Audio));
		assetConfig.AddFileToLoad(new AssetData("REEL01", AssetType.Audio));
		assetConfig.AddFileToLoad(new AssetData("REEL02", AssetType.Audio));
		assetConfig.AddFileToLoad(new AssetData("REEL03", AssetType.Audio));
		assetConfig.AddFileToLoad(new AssetData("REEL04", AssetType.Audio));
		assetConfig.AddFileToLoad(new AssetData("REEL05", AssetType.Audio));
		assetConfig.AddFileToLoad(new AssetData("REEL06", AssetType.Audio));
		assetConfig.AddFileToLoad(new AssetData("REEL07", AssetType.Audio));
		assetConfig.AddFileToLoad(new AssetData("REEL08", AssetType.Audio));
		assetConfig.AddFileToLoad(new AssetData("ReelStop", AssetType.Audio));
		assetConfig.AddFileToLoad(new AssetData("RMBiPlayDanceTune", AssetType.Audio));
		// Registered as text, not audio; InitializeAssets hands this same name to GetCoordLoader
		// to fill coordLoader_JP.
		assetConfig.AddFileToLoad(new AssetData("IPlay_Coords", AssetType.Text));
		// Without this Add, none of the entries built above end up in assetConfigs.
		assetConfigs.Add(assetConfig);
	}


	/// <summary>
	/// Resolves the registered assets into fields in this order: textures, fonts, particle systems,
	/// samples, then the derived arrays and the coordinate loader. The derived arrays copy
	/// references from fields assigned earlier in this method, so the single-sample assignments
	/// have to stay above them.
	/// </summary>
	protected override void InitializeAssets()
	{
		// texture dimensions for creating texture atlases, we just want to use the full resolution
		// the dynamic textures only go up to 720
		int iWidth = 1280;
		// These sizes are passed only to the twelve navigation button lookups; the other textures
		// use the overload without sizes.
		int iHeight = 720;


		pTexture_BigWinMeter		= GetPhantomTextureFromJSON("BigWinMeter");
		pTexture_BigWinText			= GetPhantomTextureFromJSON("BigWinText");
		pTexture_SuperBigWinText	= GetPhantomTextureFromJSON("SuperBigWinText");
		// The help dash field is read from the JSON entry named DashDimmer.
		pTexture_HelpDash			= GetPhantomTextureFromJSON("DashDimmer");
		pTexture_ReelFrame			= GetPhantomTextureFromJSON("Reelframe");


		// anticipation textures
		pTexture_Anticipation[0]				= GetPhantomTextureFromJSON("Anticipation_01");
		pTexture_Anticipation[1]				= GetPhantomTextureFromJSON("Anticipation_02");

		// helppreviousnextbutton
		pTexture_PaychartNavigationButtons_Previous[0]		= GetPhantomTextureFromJSON("BackButton_01",	iWidth, iHeight);
		pTexture_PaychartNavigationButtons_Previous[1]		= GetPhantomTextureFromJSON("BackButton_01",	iWidth, iHeight);
		// Index 2 is the only entry with distinct art (_03); the other three indices share _01.
		pTexture_PaychartNavigationButtons_Previous[2]		= GetPhantomTextureFromJSON("BackButton_03",	iWidth, iHeight);
		pTexture_PaychartNavigationButtons_Previous[3]		= GetPhantomTextureFromJSON("BackButton_01",	iWidth, iHeight);
		
		pTexture_PaychartNavigationButtons_ReturnToGame[0]	= GetPhantomTextureFromJSON("ReturnButton_01",	iWidth, iHeight);
		pTexture_PaychartNavigationButtons_ReturnToGame[1]	= GetPhantomTextureFromJSON("ReturnButton_01",	iWidth, iHeight);
		pTexture_PaychartNavigationButtons_ReturnToGame[2]	= GetPhantomTextureFromJSON("ReturnButton_03",	iWidth, iHeight);
		pTexture_PaychartNavigationButtons_ReturnToGame[3]	= GetPhantomTextureFromJSON("ReturnButton_01",	iWidth, iHeight);
		
		pTexture_PaychartNavigationButtons_Next[0]			= GetPhantomTextureFromJSON("NextButton_01",	iWidth, iHeight);
		pTexture_PaychartNavigationButtons_Next[1]			= GetPhantomTextureFromJSON("NextButton_01",	iWidth, iHeight);
		pTexture_PaychartNavigationButtons_Next[2]			= GetPhantomTextureFromJSON("NextButton_03",	iWidth, iHeight);
		pTexture_PaychartNavigationButtons_Next[3]			= GetPhantomTextureFromJSON("NextButton_01",	iWidth, iHeight);
		
	
		// custom bitmap fonts
		pFont_BigWinFont		= GetPhantomFont("IPlayFonts", "BigWinFont_");
		pFont_CreditsBetFont	= GetPhantomFont("IPlayFonts", "CreditsBetFont_");
		pFont_MessageFont		= GetPhantomFont("IPlayFonts", "MessageFont_");
		pFont_WinMeterFont		= GetPhantomFont("IPlayFonts", "WinMeterFont_");

		// particle systems
		pParticle_Coins			= GetNewParticleSystem("Coins");
		pParticle_Diamonds		= GetNewParticleSystem("Diamonds");
		pParticle_Sparkles		= GetNewParticleSystem("Sparkles");

		// Game MUSIC/Sounds

		pSample_Anticipation		= GetPhantomSample("Anticipation", true);
		pSample_bigwin				= GetPhantomSample("bigwin", true);
		pSample_iplayBigWin			= GetPhantomSample("iplayBigWin", true);
		pSample_iplayBiggestWin		= GetPhantomSample("iplayBiggestWin", true);
		pSample_BUTTONCLICK			= GetPhantomSample("BUTTONCLICK", true);	// General sound for pressing a button
		pSample_iButtonSFX01		= GetPhantomSample("iButtonSFX01", true);	// Select Option OnPress sound
		pSample_iButtonSFX02		= GetPhantomSample("iButtonSFX02", true);	// iPlay Button Close Button press sound
		pSample_iButtonSFX03		= GetPhantomSample("iButtonSFX03", true);	// iPlay Button Spin Button press sound
		pSample_iButtonSFX04_Cashin	= GetPhantomSample("iButtonSFX04_Cashin", true);	// iPlay Button Cashin Button press sound
		pSample_iButtonSFX05a		= GetPhantomSample("iButtonSFX05a", true);	// Hover over sound - no specific button
		pSample_iButtonSFX05b		= GetPhantomSample("iButtonSFX05b", true);	// OnRelease sound - ESC cancel option
		pSample_iButtonSFX05c		= GetPhantomSample("iButtonSFX05c", true);	// OnRollOver sound for SPIN START/STOP - sound made when SPIN hover state is visible
		pSample_iButtonSFX06a		= GetPhantomSample("iButtonSFX06a", true);	// OnRelease sound - any general buttons
		pSample_iButtonSFX06b		= GetPhantomSample("iButtonSFX06b", true);	// OnRollOver sound - SELECT options like ON/OFF or WIN + LINE + BET CREDIT selectors


		// ADD PLAY BANGUPS
		pSample_IPtune1				= GetPhantomSample("IPtune1", true);
		pSample_IPtune2				= GetPhantomSample("IPtune2", true);
		pSample_IPtune3				= GetPhantomSample("IPtune3", true);
		pSample_IPtune4				= GetPhantomSample("IPtune4", true);
		pSample_IPtune5				= GetPhantomSample("IPtune5", true);
		pSample_IPtune6				= GetPhantomSample("IPtune6", true);
		pSample_IPtune7				= GetPhantomSample("IPtune7", true);
		pSample_IPtune8				= GetPhantomSample("IPtune8", true);
		pSample_IPtune9				= GetPhantomSample("IPtune9", true);
		pSample_IPtune10			= GetPhantomSample("IPtune10", true);
		pSample_IPtune11			= GetPhantomSample("IPtune11", true);


		// ADD PLAY STINGERS
		pSample_IPtune2Stinger		= GetPhantomSample("IPtune2Stinger", true);
		pSample_IPtune3Stinger		= GetPhantomSample("IPtune3Stinger", true);
		pSample_IPtune4Stinger		= GetPhantomSample("IPtune4Stinger", true);
		pSample_IPtune5Stinger		= GetPhantomSample("IPtune5Stinger", true);
		pSample_IPtune6Stinger		= GetPhantomSample("IPtune6Stinger", true);
		pSample_IPtune7Stinger		= GetPhantomSample("IPtune7Stinger", true);
		pSample_IPtune8Stinger		= GetPhantomSample("IPtune8Stinger", true);
		pSample_IPtune9Stinger		= GetPhantomSample("IPtune9Stinger", true);
		pSample_IPtune10Stinger		= GetPhantomSample("IPtune10Stinger", true);
		pSample_IPtune11Stinger		= GetPhantomSample("IPtune11Stinger", true);

		// ADD Additional Music/ SFX
		pSample_RB_BELLS3BB2EQLooped	= GetPhantomSample("RB_BELLS3BB2EQLooped", true);
		pSample_REEL01					= GetPhantomSample("REEL01", true);
		pSample_REEL02					= GetPhantomSample("REEL02", true);
		pSample_REEL03					= GetPhantomSample("REEL03", true);
		pSample_REEL04					= GetPhantomSample("REEL04", true);
		pSample_REEL05					= GetPhantomSample("REEL05", true);
		pSample_REEL06					= GetPhantomSample("REEL06", true);
		pSample_REEL07					= GetPhantomSample("REEL07", true);
		pSample_REEL08					= GetPhantomSample("REEL08", true);
		pSample_ReelStop				= GetPhantomSample("ReelStop", true);
		pSample_RMBiPlayDanceTune       = GetPhantomSample("RMBiPlayDanceTune", true);
       
	   	// ONLY DEAL WITH SAMPLES FOR WIN METERS - LOAD SAMPLES INTO TWO ARRAYS ONE FOR RANDOMISING ADDING NUMBERS TO THE WINMETER AND ANOTHER FOR HOLDING THESE IN ORDER
		
		// ADD/SUBTRACT BANGUP ARRAY
		pSample_BangUps[0]		= pSample_IPtune1;
		pSample_BangUps[1]		= pSample_IPtune2;
		pSample_BangUps[2]		= pSample_IPtune3;
		pSample_BangUps[3]		= pSample_IPtune4;
		pSample_BangUps[4]		= pSample_IPtune5;
		pSample_BangUps[5]		= pSample_IPtune6;
		pSample_BangUps[6]		= pSample_IPtune7;
		pSample_BangUps[7]		= pSample_IPtune8;
		pSample_BangUps[8]		= pSample_IPtune9;
		pSample_BangUps[9]		= pSample_IPtune10;
		pSample_BangUps[10]		= pSample_IPtune11;
		

		// Stinger Array
		pSample_Stingers[0]		= null;
		pSample_Stingers[1]		= pSample_IPtune2Stinger;
		pSample_Stingers[2]		= pSample_IPtune3Stinger;
		pSample_Stingers[3]		= pSample_IPtune4Stinger;
		pSample_Stingers[4]		= pSample_IPtune5Stinger;
		pSample_Stingers[5]		= pSample_IPtune6Stinger;
		pSample_Stingers[6]		= pSample_IPtune7Stinger;
		pSample_Stingers[7]		= pSample_IPtune8Stinger;
		pSample_Stingers[8]		= pSample_IPtune9Stinger;
		pSample_Stingers[9]		= pSample_IPtune10Stinger;
		pSample_Stingers[10]	= pSample_IPtune11Stinger;

		//  Help panel sounds : 0 - closed, 1 - open, 2 - clearout visualkeyboard (down)

		// iButtonSFX01 - Select Option OnPress sound
		// iButtonSFX02 - iPlay Button Close Button press sound
		// iButtonSFX03 - iPlay Button Spin Button press sound
		

		// HELP PANEL (PREV BACK NEXT)
		pSample_helpPrevious[1]	= pSample_iButtonSFX01;
		pSample_helpReturnToGame[1]= pSample_iButtonSFX03;
		pSample_helpNext[1]		= pSample_iButtonSFX01;
		
		//HELP JACKPOTS X
		coordLoader_JP = GetCoordLoader("IPlay_Coords");
	}
}
}
