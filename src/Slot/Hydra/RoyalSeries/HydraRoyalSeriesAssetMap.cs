/*
 * Declares the textures, tile map, fonts, coordinate table and audio samples the Royal Series
 * screens draw or play, and fills them in two steps. InitAssetConfigs registers one bundle by
 * name: two JSON files, one text file and fifteen audio clips. InitializeAssets then pulls each
 * asset out by those same names and stores it in the public fields, which other classes read
 * directly. A name used in the second step that was never registered in the first has nothing to
 * load from, so the two lists must change together.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.RoyalSeries
{
using System.Xml.Serialization;
using UnityEngine;
/// <summary>
/// Single texture and font fields stay null, and every array slot stays null, until
/// InitializeAssets runs. Fields built with new in their initializers are replaced there.
/// </summary>
public class HydraRoyalSeriesAssetMap : AssetMap
{
	// Do all the buttons first
	public PhantomTexture[] pTextures_NextButton = new PhantomTexture[4] ;
	public PhantomTexture[] pTextures_PreviousButton = new PhantomTexture[4] ;
	public PhantomTexture[] pTextures_ReturnToGameButton = new PhantomTexture[4] ;
	public PhantomTexture[] pTextures_HelpButton = new PhantomTexture[4] ;

	// Do different widgets next
	public PhantomTileMap pTileMap_FreeSpinsAwardedNumber ;
	public PhantomTexture pTexture_BetMultiplier ;
	public PhantomTexture pTexture_BonusPay ;
	public PhantomTexture pTexture_BonusTriggered ;
	public PhantomTexture pTexture_Cash ;
	public PhantomTexture pTexture_Credits ;
	public PhantomTexture pTexture_CreditsAwarded ;
	public PhantomTexture pTexture_FreeSpinsAwarded ;
	public PhantomTexture pTexture_RetriggerAwarded ;
	public PhantomTexture pTexture_GrandProgressiveAwarded ;
	public PhantomTexture pTexture_GrandProgressiveInfoBox ;
	public PhantomTexture pTexture_InfoBox ;
	public PhantomTexture pTexture_InitiatingSpinWin ;
	public PhantomTexture pTexture_MajorProgressiveAwarded ;
	public PhantomTexture pTexture_MajorProgressiveInfoBox ;
	public PhantomTexture pTexture_MinorProgressiveAwarded ;
	public PhantomTexture pTexture_MinorProgressiveInfoBox ;
	public PhantomTexture pTexture_ScatterPay ;
	public PhantomTexture pTexture_SpinsRemaining ;
	public PhantomTexture pTexture_TotalBet ;
	public PhantomTexture pTexture_TouchToStart ;
	public PhantomTexture pTexture_TriggerPay ;
	public PhantomTexture pTexture_WhiteInfoBox ;
	public PhantomTexture pTexture_Win ;
	public PhantomTexture pTexture_WinOnLine ;

	// Do different Progressive Meter next
	public PhantomTexture[] pTextures_ProgressiveMeters = new PhantomTexture[3] ;

	// Do the fonts next
	public PhantomFont pFont_MeterFont ;
	public PhantomFont pFont_TallyFont ;
	public PhantomFont pFont_WinLineFont ;
	/// <summary>
	/// Index 0 is grand, 1 is major and 2 is minor, the same order InitializeAssets uses for
	/// pTextures_ProgressiveMeters.
	/// </summary>
	public PhantomFont[] pFonts_ProgressiveMeterFonts = new PhantomFont[3] ;

	// Do coords next
	public CoordLoader cl_RoyalSeriesCoords = new CoordLoader() ;

	// Do audio last
	public PhantomSample pSample_BIG_WIN_3B = new PhantomSample() ;
	/// <summary>
	/// Five bonus-symbol clips, filled from SND_BONUS_SYMBOL_1v3 through _5v3 at indices 0 to 4.
	/// </summary>
	public PhantomSample[] pSamples_BONUS_SYMBOL_v3 = new PhantomSample[5] ;
	public PhantomSample pSample_BONUS_TRIGGERED = new PhantomSample() ;
	public PhantomSample pSample_COINDROP = new PhantomSample() ;
	/// <summary>
	/// Six count-up clips at indices 0 to 5; the last three are loaded from the NoButton variants.
	/// </summary>
	public PhantomSample[] pSamples_CORE_BANGUPS = new PhantomSample[6] ;
	public PhantomSample pSample_CORE_REELSTOP_V2 = new PhantomSample() ;

	public HydraRoyalSeriesAssetMap( Atlas atlas ) : base(atlas){ }

	/// <summary>
	/// Calls the base version first, so this game's config is added to assetConfigs after whatever
	/// the base class adds.
	/// </summary>
	protected override void InitAssetConfigs()
	{
		base.InitAssetConfigs() ;

		// Every file added below is looked up inside this one bundle.
		AssetConfig cfg = new AssetConfig( "HydraRoyalSeries.unity3d" ) ;
		cfg.AddFileToLoad( new JsonAssetData( "Alpha1" ) ) ;
		cfg.AddFileToLoad( new JsonAssetData( "Fonts1" ) ) ;
		// Loaded as plain text; InitializeAssets turns it into cl_RoyalSeriesCoords through
		// GetCoordLoader.
		cfg.AddFileToLoad( new AssetData( "RoyalSeries_UnityScreenCoords", AssetType.Text ) ) ;

		// Each audio entry gives a load key and a second name. InitializeAssets fetches samples by
		// the SND_ key, so that is the name that must stay in step.
		cfg.AddFileToLoad( new AssetData( "SND_BIG_WIN_3B", "BIG_WIN_3B", AssetType.Audio ) ) ;
		cfg.AddFileToLoad( new AssetData( "SND_BONUS_SYMBOL_1v3", "BONUS_SYMBOL_1v3", AssetType.Audio ) ) ;
		cfg.AddFileToLoad( new AssetData( "SND_BONUS_SYMBOL_2v3", "BONUS_SYMBOL_2v3", AssetType.Audio ) ) ;
		cfg.AddFileToLoad( new AssetData( "SND_BONUS_SYMBOL_3v3", "BONUS_SYMBOL_3v3", AssetType.Audio ) ) ;
		cfg.AddFileToLoad( new AssetData( "SND_BONUS_SYMBOL_4v3", "BONUS_SYMBOL_4v3", AssetType.Audio ) ) ;
		cfg.AddFileToLoad( new AssetData( "SND_BONUS_SYMBOL_5v3", "BONUS_SYMBOL_5v3", AssetType.Audio ) ) ;
		cfg.AddFileToLoad( new AssetData( "SND_BONUS_TRIGGERED", "BONUS_TRIGGERED", AssetType.Audio ) ) ;
		cfg.AddFileToLoad( new AssetData( "SND_COINDROP", "COINDROP", AssetType.Audio ) ) ;
		cfg.AddFileToLoad( new AssetData( "SND_CORE_BANGUP_1b", "CORE_BANGUP_1b", AssetType.Audio ) ) ;
		cfg.AddFileToLoad( new AssetData( "SND_CORE_BANGUP_2b", "CORE_BANGUP_2b", AssetType.Audio ) ) ;
		cfg.AddFileToLoad( new AssetData( "SND_CORE_BANGUP_3b", "CORE_BANGUP_3b", AssetType.Audio ) ) ;
		cfg.AddFileToLoad( new AssetData( "SND_CORE_BANGUP_4bNoButton", "CORE_BANGUP_4bNoButton", AssetType.Audio ) ) ;
		cfg.AddFileToLoad( new AssetData( "SND_CORE_BANGUP_5bNoButton", "CORE_BANGUP_5bNoButton", AssetType.Audio ) ) ;
		cfg.AddFileToLoad( new AssetData( "SND_CORE_BANGUP_6bNoButton", "CORE_BANGUP_6bNoButton", AssetType.Audio ) ) ;
		cfg.AddFileToLoad( new AssetData( "SND_CORE_REELSTOP_V2", "CORE_REELSTOP_V2", AssetType.Audio ) ) ;

		// Without this Add, none of the entries built above is registered.
		assetConfigs.Add(cfg);
	}

	/// <summary>
	/// Looks up each asset by a name registered in InitAssetConfigs and stores it in the matching
	/// field. Buttons come first, then meters, widgets, fonts, coordinates and audio.
	/// </summary>
	protected override void InitializeAssets()
	{
		// Do all the buttons first
		pTextures_NextButton[0] = GetPhantomTextureFromJSON( "NextButton_01" ) ;
		pTextures_PreviousButton[0] = GetPhantomTextureFromJSON( "PreviousButton_01" ) ;
		pTextures_ReturnToGameButton[0] = GetPhantomTextureFromJSON( "ReturnToGameButton_01" ) ;
		pTextures_HelpButton[0] = GetPhantomTextureFromJSON( "HelpButton" ) ;

		// The loop covers indices 1 to 3 and names frames _01 to _03, so indices 0 and 1 both hold
		// the _01 texture. For example, i = 1 gives "NextButton_01" and i = 3 gives
		// "NextButton_03".
		for( int i = 1 ; i <= 3 ; i++ )
		{
			pTextures_NextButton[i] = GetPhantomTextureFromJSON( "NextButton_0" + i.ToString() ) ;
			pTextures_PreviousButton[i] = GetPhantomTextureFromJSON( "PreviousButton_0" + i.ToString() ) ;
			pTextures_ReturnToGameButton[i] = GetPhantomTextureFromJSON( "ReturnToGameButton_0" + i.ToString() ) ;
			// All four help-button slots get the same "HelpButton" texture.
			pTextures_HelpButton[i] = GetPhantomTextureFromJSON( "HelpButton" ) ;
		}

		// Do the different widgets next
		string[] decimalText = {	"FSAwarded_01",
									"FSAwarded_02",
									"FSAwarded_03" } ;

		pTextures_ProgressiveMeters[0] = GetPhantomTextureFromJSON( "GrandProgressiveMeter" ) ;
		pTextures_ProgressiveMeters[1] = GetPhantomTextureFromJSON( "MajorProgressiveMeter" ) ;
		pTextures_ProgressiveMeters[2] = GetPhantomTextureFromJSON( "MinorProgressiveMeter" ) ;

		// The tile map is built from the three FSAwarded names above, in that order.
		pTileMap_FreeSpinsAwardedNumber = GetPhantomTileMap( decimalText ) ;

		pTexture_BetMultiplier = GetPhantomTextureFromJSON( "BetMultiplier" ) ;
		pTexture_BonusPay = GetPhantomTextureFromJSON( "BonusPay" ) ;
		pTexture_BonusTriggered = GetPhantomTextureFromJSON( "BonusTriggered" ) ;
		pTexture_Cash = GetPhantomTextureFromJSON( "Cash" ) ;
		pTexture_Credits = GetPhantomTextureFromJSON( "Credits" ) ;
		pTexture_CreditsAwarded = GetPhantomTextureFromJSON( "CreditsAwarded" ) ;
		pTexture_FreeSpinsAwarded = GetPhantomTextureFromJSON( "FreeSpinsAwarded" ) ;
		// This field is filled from the texture named AdditionalSpinsAwarded.
		pTexture_RetriggerAwarded = GetPhantomTextureFromJSON( "AdditionalSpinsAwarded" ) ;
		pTexture_GrandProgressiveAwarded = GetPhantomTextureFromJSON( "GrandProgressiveAwarded" ) ;
		pTexture_GrandProgressiveInfoBox = GetPhantomTextureFromJSON( "GrandProgressiveInfoBox" ) ;
		pTexture_InfoBox = GetPhantomTextureFromJSON( "InfoBox" ) ;
		pTexture_InitiatingSpinWin = GetPhantomTextureFromJSON( "InitiatingSpinWin" ) ;
		pTexture_MajorProgressiveAwarded = GetPhantomTextureFromJSON( "MajorProgressiveAwarded" ) ;
		pTexture_MajorProgressiveInfoBox = GetPhantomTextureFromJSON( "MajorProgressiveInfoBox" ) ;
		pTexture_MinorProgressiveAwarded = GetPhantomTextureFromJSON( "MinorProgressiveAwarded" ) ;
		pTexture_MinorProgressiveInfoBox = GetPhantomTextureFromJSON( "MinorProgressiveInfoBox" ) ;
		pTexture_ScatterPay = GetPhantomTextureFromJSON( "ScatterPay" ) ;
		pTexture_SpinsRemaining = GetPhantomTextureFromJSON( "SpinsRemaining" ) ;
		pTexture_TotalBet = GetPhantomTextureFromJSON( "TotalBet" ) ;
		pTexture_TouchToStart = GetPhantomTextureFromJSON( "TouchToStart" ) ;
		pTexture_TriggerPay = GetPhantomTextureFromJSON( "TriggerPay" ) ;
		pTexture_WhiteInfoBox = GetPhantomTextureFromJSON( "WhiteInfoBox" ) ;
		pTexture_Win = GetPhantomTextureFromJSON( "Win" ) ;
		pTexture_WinOnLine = GetPhantomTextureFromJSON( "WinOnLine" ) ;

		// Do the different fonts next
		pFonts_ProgressiveMeterFonts[0] = GetPhantomFont( "Fonts1", "GrandProgression_" ) ;
		pFonts_ProgressiveMeterFonts[1] = GetPhantomFont( "Fonts1", "MajorProgression_" ) ;
		pFonts_ProgressiveMeterFonts[2] = GetPhantomFont( "Fonts1", "MinorProgression_" ) ;

		pFont_MeterFont = GetPhantomFont( "Fonts1", "MeterFont_" ) ;
		pFont_TallyFont = GetPhantomFont( "Fonts1", "TallyFont_" ) ;
		pFont_WinLineFont = GetPhantomFont( "Fonts1", "WinLine_" ) ;

		// Do the coords next
		cl_RoyalSeriesCoords = GetCoordLoader( "RoyalSeries_UnityScreenCoords" ) ;

		// Lastly, do audio
		pSample_BIG_WIN_3B = GetPhantomSample( "SND_BIG_WIN_3B", true ) ;
		// The clip numbered n in its file name goes to index n - 1.
		pSamples_BONUS_SYMBOL_v3[0] = GetPhantomSample( "SND_BONUS_SYMBOL_1v3", true ) ;
		pSamples_BONUS_SYMBOL_v3[1] = GetPhantomSample( "SND_BONUS_SYMBOL_2v3", true ) ;
		pSamples_BONUS_SYMBOL_v3[2] = GetPhantomSample( "SND_BONUS_SYMBOL_3v3", true ) ;
		pSamples_BONUS_SYMBOL_v3[3] = GetPhantomSample( "SND_BONUS_SYMBOL_4v3", true ) ;
		pSamples_BONUS_SYMBOL_v3[4] = GetPhantomSample( "SND_BONUS_SYMBOL_5v3", true ) ;
		pSample_BONUS_TRIGGERED = GetPhantomSample( "SND_BONUS_TRIGGERED", true ) ;
		pSample_COINDROP = GetPhantomSample( "SND_COINDROP", true ) ;
		// Bangup files 1b to 6b fill indices 0 to 5. If this array is passed to SetBangups on
		// HydraRoyalSeriesCelebrations, index k is the clip for count-up tier k + 1.
		pSamples_CORE_BANGUPS[0] = GetPhantomSample( "SND_CORE_BANGUP_1b", true ) ;
		pSamples_CORE_BANGUPS[1] = GetPhantomSample( "SND_CORE_BANGUP_2b", true ) ;
		pSamples_CORE_BANGUPS[2] = GetPhantomSample( "SND_CORE_BANGUP_3b", true ) ;
		pSamples_CORE_BANGUPS[3] = GetPhantomSample( "SND_CORE_BANGUP_4bNoButton", true ) ;
		pSamples_CORE_BANGUPS[4] = GetPhantomSample( "SND_CORE_BANGUP_5bNoButton", true ) ;
		pSamples_CORE_BANGUPS[5] = GetPhantomSample( "SND_CORE_BANGUP_6bNoButton", true ) ;
		pSample_CORE_REELSTOP_V2 = GetPhantomSample( "SND_CORE_REELSTOP_V2", true ) ;
	}
}//HydraRoyalSeriesAssetMap
}//RENNOTIA.Foundation.Slot.Hydra.RoyalSeries
