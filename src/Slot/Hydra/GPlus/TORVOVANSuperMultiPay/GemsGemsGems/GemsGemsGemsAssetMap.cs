/*
 * Registers the assets the Gems Gems Gems game loads from its bundle and, once they are loaded,
 * looks them up into public fields that other game classes read. InitAssetConfigs describes what
 * to load: JSON data files, one particle system and twelve audio clips. InitializeAssets then
 * builds ordered lists of frame names and turns each list into a tile map. It also fetches the
 * textures, the particle system and the samples by name. The audio and particle names fetched in
 * InitializeAssets are the same strings registered in InitAssetConfigs, so renaming one side means
 * renaming the other.
 */
using RENNOTIA;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.TORVOVANSuperMultiPay.GemsGemsGems
{
	/// <summary>
	/// Public fields are filled in InitializeAssets; readers such as GemsGemsGemsInfotextManager
	/// cast the base AssetMap to this type to reach them.
	/// </summary>
	public class GemsGemsGemsAssetMap : AssetMap
	{

	    /// <summary>
	    /// Payglass pages and the tally page are single textures, each fetched by one name in
	    /// InitializeAssets.
	    /// </summary>
	    public    PhantomTexture      pTexture_PayglassPage1;
	    public    PhantomTexture      pTexture_PayglassPage2;
	    public    PhantomTexture      pTexture_PayglassPage3;
	    public    PhantomTexture      pTexture_PayglassPage4;
	    public    PhantomTexture      pTexture_PayglassPage5;
	    public    PhantomTexture      pTexture_TallyPage;

	    /// <summary>
	    /// Each tile map is built from one ordered array of frame names in InitializeAssets.
	    /// </summary>
	    public    PhantomTileMap      pTilemap_MainStaticSymbols;
	    public    PhantomTileMap      pTilemap_SmallStaticSymbols;
	    public    PhantomTileMap      pTilemap_FreeStaticSymbols;
	    public    PhantomTileMap      pTileMap_Bonus;
	    public    PhantomTileMap      pTileMap_BonusSmall;
	    public    PhantomTileMap      pTileMap_Wild;
	    public    PhantomTileMap      pTileMap_WildSmall;
	    /// <summary>
	    /// Holds the 46 LogoAnim frames, which GemsGemsGemsInfotextManager plays as an animation
	    /// over tiles 0 to 45.
	    /// </summary>
	    public    PhantomTileMap      pTileMap_LogoAnim;
	    public    PhantomTileMap      pTileMap_InfoText;
	    public    PhantomTileMap      pTileMap_FSInfoText;
	    public    PhantomTileMap      pTileMap_SplashScreen;
	    public    PhantomTileMap      pTileMap_CurtainTransition;
	    public    PhantomTileMap      pTileMap_BonusAwarded;

	    public    AnimatingTileMap[]  pAnimTilemap_Main;
	    public    AnimatingTileMap[]  pAnimTilemap_Small;
	    public    AnimatingTileMap[]  pAnimTilemap_Free;

	    public    PhantomTexture      pTexture_ReelPlateDrawable;
	    public    PhantomTexture      pTexture_FreeSpinReelPlateDrawable;

	    public    PhantomParticleSystem   pParticle_GemsDropping;
	    public    PhantomSample           pSample_BonusIntro;
	    public    PhantomSample           pSample_BonusOutro;
	    public    PhantomSample           pSample_Transfer;
	    public    PhantomSample           pSample_BonusMusic;
	    public    PhantomSample           pSample_GemsFalling;
	    public    PhantomSample           pSample_TallyAwarded;
	    public    PhantomSample           pSample_TallyScreen;
	    public    PhantomSample           pSample_OutroSFX;
	    /// <summary>
	    /// Five landing samples: index i holds clip GGGBONUS_TRIG(i+1).
	    /// </summary>
	    public    PhantomSample[]         pSample_BonusTriggerLanding;

		public GemsGemsGemsAssetMap ( Atlas atlas ) : base ( atlas )
		{

		}
		
		protected override void InitAssetConfigs ()
		{
		    // Base configs are added first, so this game's bundle config is appended after them in
		    // assetConfigs.
		    base.InitAssetConfigs ();

		    // Every file below goes into one config for the GemsGemsGems.unity3d bundle, and that
		    // config joins assetConfigs only at the end of the method.
		    AssetConfig theConfig = new AssetConfig ( "GemsGemsGems.unity3d" );

		    // JSON data files, grouped by name and numbered from 1 within each group.
		    theConfig.AddFileToLoad ( new JsonAssetData ( "AlphaAssets1"        ) );
		    theConfig.AddFileToLoad ( new JsonAssetData ( "AlphaAssets2"        ) );
		    theConfig.AddFileToLoad ( new JsonAssetData ( "AlphaAssets3"        ) );
		    theConfig.AddFileToLoad ( new JsonAssetData ( "AlphaAssets4"        ) );

		    theConfig.AddFileToLoad ( new JsonAssetData ( "Transition1"        ) );
		    theConfig.AddFileToLoad ( new JsonAssetData ( "Transition2"        ) );
		    theConfig.AddFileToLoad ( new JsonAssetData ( "Transition3"        ) );
		    theConfig.AddFileToLoad ( new JsonAssetData ( "Transition4"        ) );

		    theConfig.AddFileToLoad ( new JsonAssetData ( "NonAlphaAssets1"     ) );
		    theConfig.AddFileToLoad ( new JsonAssetData ( "NonAlphaAssets2"     ) );
		    theConfig.AddFileToLoad ( new JsonAssetData ( "NonAlphaAssets3"     ) );
		    theConfig.AddFileToLoad ( new JsonAssetData ( "NonAlphaAssets4"     ) );
		    theConfig.AddFileToLoad ( new JsonAssetData ( "NonAlphaAssets5"     ) );
		    theConfig.AddFileToLoad ( new JsonAssetData ( "NonAlphaAssets6"      ) );

		    theConfig.AddFileToLoad ( new JsonAssetData ( "ReelPlates1"     ) );
		    theConfig.AddFileToLoad ( new JsonAssetData ( "ReelPlates2"     ) );

		    // The particle system is registered together with its type, and InitializeAssets
		    // fetches it back under the same name, GemsDropping2.
		    theConfig.AddFileToLoad ( new WrappedAssetData ( "GemsDropping2"      , typeof ( PhantomParticleSystem ) ) );
		    // Each clip passes the same string for both names; InitializeAssets fetches it by that
		    // string, so these twelve names and the twelve GetPhantomSample names must stay
		    // identical.
		    theConfig.AddFileToLoad ( new AssetData ( "GGGBONUS_MUSIC_INTRO"  , "GGGBONUS_MUSIC_INTRO"      , AssetType.Audio ) );
		    theConfig.AddFileToLoad ( new AssetData ( "GGGGEM_BONUS_MUSIC_END"  , "GGGGEM_BONUS_MUSIC_END"      , AssetType.Audio ) );
		    theConfig.AddFileToLoad ( new AssetData ( "GGGSUPER_SYMBOL_TRANSFER"  , "GGGSUPER_SYMBOL_TRANSFER"      , AssetType.Audio ) );
		    theConfig.AddFileToLoad ( new AssetData ( "GGGGEMGEMGEM_BONUS"  , "GGGGEMGEMGEM_BONUS"      , AssetType.Audio ) );
		    theConfig.AddFileToLoad ( new AssetData ( "GGGGEMS_INTRO_TRANS_SFX"    , "GGGGEMS_INTRO_TRANS_SFX"      , AssetType.Audio ) );
		    theConfig.AddFileToLoad ( new AssetData ( "GGGBONUS_TALLY_AWARD"    , "GGGBONUS_TALLY_AWARD"      , AssetType.Audio ) );
		    theConfig.AddFileToLoad ( new AssetData ( "GGGBONUS_END_TRANSITION"  , "GGGBONUS_END_TRANSITION"      , AssetType.Audio ) );
		    // The trigger clips are numbered 1 to 5 because InitializeAssets rebuilds their names
		    // in a loop from an index.
		    theConfig.AddFileToLoad ( new AssetData ( "GGGBONUS_TRIG1" , "GGGBONUS_TRIG1"   , AssetType.Audio ) );
		    theConfig.AddFileToLoad ( new AssetData ( "GGGBONUS_TRIG2" , "GGGBONUS_TRIG2"   , AssetType.Audio ) );
		    theConfig.AddFileToLoad ( new AssetData ( "GGGBONUS_TRIG3" , "GGGBONUS_TRIG3"   , AssetType.Audio ) );
		    theConfig.AddFileToLoad ( new AssetData ( "GGGBONUS_TRIG4" , "GGGBONUS_TRIG4"   , AssetType.Audio ) );
		    theConfig.AddFileToLoad ( new AssetData ( "GGGBONUS_TRIG5" , "GGGBONUS_TRIG5"   , AssetType.Audio ) );

		    assetConfigs.Add ( theConfig );
		}

	    protected override void InitializeAssets ()
	    {
		    // The main, small and free-spin sets list the colours in the same order, so one
		    // position picks the same colour in each set; the main and free-spin sets share the
		    // Logo frame at position 0.
		    string[] theMainSymbols    = new string[]{ "Logo", 
		                                                     "Yellow", 
		                                                     "Green", 
		                                                     "Blue", 
		                                                     "Red", 
		                                                     "Orange", 
		                                                     "Magenta", 
		                                                     "Pink", 
		                                                     "Cyan", 
		                                                     "Purple" };
    		                                                             
		    string[] theSmallSymbols   = new string[]{ "Small_Logo", 
		                                                     "Small_Yellow", 
		                                                     "Small_Green", 
		                                                     "Small_Blue", 
		                                                     "Small_Red", 
		                                                     "Small_Orange", 
		                                                     "Small_Magenta", 
		                                                     "Small_Pink", 
		                                                     "Small_Cyan", 
		                                                     "Small_Purple" };
    		                                                             
		    string[] theFreeSymbols    = new string[]{ "Logo", 
		                                                     "FS_Yellow", 
		                                                     "FS_Green", 
		                                                     "FS_Blue", 
		                                                     "FS_Red", 
		                                                     "FS_Orange", 
		                                                     "FS_Magenta", 
		                                                     "FS_Pink", 
		                                                     "FS_Cyan", 
		                                                     "FS_Purple" };
    		                                                             
		    // Array lengths fix the frame counts and must equal the loop bounds below; any slot
		    // the loops miss stays null and is passed on to GetPhantomTileMap.
		    string[] theBonusSF        = new string[37];
		    string[] theFSInfotext     = new string[4];
		    string[] theInfotext       = new string[6];
		    string[] theLogoAnim       = new string[46];
		    string[] theSmallBonusSF   = new string[37];
		    string[] theSmallWildSF    = new string[37];
		    string[] theShrinkTrans    = new string[18];
		    string[] theSplashTrans    = new string[21];
		    string[] theSplashScreen   = new string[4];
		    string[] theWildSF         = new string[37];
		

		    // Sets with at most nine frames use a fixed _0 prefix, giving FSInfoText_01 to
		    // FSInfoText_04 and TransitionSplashScreen_01 to TransitionSplashScreen_04.
		    for ( int i = 0; i < 4; i++ )
		    {
			    theFSInfotext[i]     = "FSInfoText_0"           + (i+1).ToString ();
			    theSplashScreen[i]   = "TransitionSplashScreen_0"         + (i+1).ToString ();
		    }
		
		    for ( int i = 0; i < 6; i++ )
		    {
			    theInfotext[i]       = "InfoText_0"         + (i+1).ToString ();
		    }
		
		    // Frame numbers are 1-based and two digits wide: for i from 0 to 8 the _0 prefix pads
		    // the number, so i = 0 gives Diamond_01 and i = 8 gives Diamond_09.
		    for ( int i = 0; i < 9; i++ )
		    {
			    theBonusSF[i]        = "Diamond_0"          + (i+1).ToString ();
			    theLogoAnim[i]       = "LogoAnim_0"         + (i+1).ToString ();
			    theSmallBonusSF[i]   = "SmallDiamond_0"     + (i+1).ToString ();
			    theSmallWildSF[i]    = "SmallLogo_0"        + (i+1).ToString ();
			    theShrinkTrans[i]    = "SymbolShrink_0"     + (i+1).ToString ();
			    theSplashTrans[i]    = "TransitionBack_0"   + (i+1).ToString ();
			    theWildSF[i]         = "Logo_0"             + (i+1).ToString ();
		    }
		
		    // From i = 9 on, the number already has two digits, so the prefix drops the 0: i = 9
		    // gives Diamond_10 and i = 36 gives Diamond_37.
		    for ( int i = 9; i < 37; i++ )
		    {
			    theBonusSF[i]        = "Diamond_"          + (i+1).ToString ();
			    theWildSF [i]        = "Logo_"             + (i+1).ToString ();
			    theSmallBonusSF[i]   = "SmallDiamond_"     + (i+1).ToString ();
			    theSmallWildSF[i]    = "SmallLogo_"        + (i+1).ToString ();
		    }
		
		    // LogoAnim continues from LogoAnim_10 up to LogoAnim_46.
		    for ( int i = 9; i < 46; i++ )
		    {
			    theLogoAnim[i]       = "LogoAnim_"         + (i+1).ToString ();
		    }
		
		    for ( int i = 9; i < 18; i++ )
		    {
			    theShrinkTrans[i]    = "SymbolShrink_"     + (i+1).ToString ();
		    }
		
		    // TransitionBack continues from TransitionBack_10 up to TransitionBack_21.
		    for ( int i = 9; i < 21; i++ )
		    {
			    theSplashTrans[i]    = "TransitionBack_"     + (i+1).ToString ();
		    }






		    // Each array becomes one tile map; the curtain transition map is built from the
		    // TransitionBack frames.
		    pTilemap_MainStaticSymbols  = GetPhantomTileMap ( theMainSymbols );
		    pTilemap_FreeStaticSymbols  = GetPhantomTileMap ( theFreeSymbols );
		    pTilemap_SmallStaticSymbols = GetPhantomTileMap ( theSmallSymbols );
		    pTileMap_InfoText           = GetPhantomTileMap ( theInfotext );
		    pTileMap_FSInfoText         = GetPhantomTileMap ( theFSInfotext );
		    pTileMap_LogoAnim           = GetPhantomTileMap ( theLogoAnim );
		    pTileMap_Bonus              = GetPhantomTileMap ( theBonusSF );
		    pTileMap_Wild               = GetPhantomTileMap ( theWildSF  );
		    pTileMap_BonusSmall         = GetPhantomTileMap ( theSmallBonusSF );
		    pTileMap_WildSmall          = GetPhantomTileMap ( theSmallWildSF );
		    pTileMap_SplashScreen       = GetPhantomTileMap ( theSplashScreen );
		    pTileMap_CurtainTransition  = GetPhantomTileMap ( theSplashTrans );
		
		    // Textures are fetched one by one by name: the reel plates for base game and free
		    // spins, then the five payglass pages and the credits-won tally page.
		    pTexture_ReelPlateDrawable          = GetPhantomTextureFromJSON ( "BaseReelPlate" );
		    pTexture_FreeSpinReelPlateDrawable  = GetPhantomTextureFromJSON ( "FSReelPlate" );

		    pTexture_PayglassPage1              = GetPhantomTextureFromJSON ( "Page1" );
		    pTexture_PayglassPage2              = GetPhantomTextureFromJSON ( "Page2" );
		    pTexture_PayglassPage3              = GetPhantomTextureFromJSON ( "Page3" );
		    pTexture_PayglassPage4              = GetPhantomTextureFromJSON ( "Page4" );
		    pTexture_PayglassPage5              = GetPhantomTextureFromJSON ( "Page5" );
		    pTexture_TallyPage                  = GetPhantomTextureFromJSON ( "CreditsWon" );

		    pParticle_GemsDropping      = GetParticleSystem ( "GemsDropping2" );

		    // Each sample name here matches a clip registered as audio in InitAssetConfigs.
		    pSample_BonusIntro              = GetPhantomSample ( "GGGBONUS_MUSIC_INTRO"  , true );
		    pSample_BonusOutro              = GetPhantomSample ( "GGGGEM_BONUS_MUSIC_END"  , true );
		    pSample_Transfer                = GetPhantomSample ( "GGGSUPER_SYMBOL_TRANSFER"  , true );
		    pSample_BonusMusic              = GetPhantomSample ( "GGGGEMGEMGEM_BONUS"   , true );
		    pSample_GemsFalling             = GetPhantomSample ( "GGGGEMS_INTRO_TRANS_SFX"  , true );
		    pSample_TallyAwarded            = GetPhantomSample ( "GGGBONUS_TALLY_AWARD"     , true );
		    pSample_OutroSFX                = GetPhantomSample ( "GGGBONUS_END_TRANSITION"     , true );

		    // Loop index i fetches GGGBONUS_TRIG(i+1), so index 0 holds GGGBONUS_TRIG1 and index 4
		    // holds GGGBONUS_TRIG5; the bound of 5 matches the five trigger clips registered.
		    pSample_BonusTriggerLanding     = new PhantomSample[5];
		    for ( int i = 0; i < 5; ++i )
		    {
		        pSample_BonusTriggerLanding[i]     = GetPhantomSample ( "GGGBONUS_TRIG" + (i+1).ToString() , true );
		    }
	    }
    }
}
