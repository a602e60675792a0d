/*
 * Maps the art, fonts, sounds and data files of the KissHydra.unity3d bundle onto typed public
 * fields. InitAssetConfigs registers every file the bundle must supply into one AssetConfig: JSON
 * sheets, the Fonts JSON, two text data files, and the audio list from AddSoundsToConfig.
 * InitializeAssets then looks each of them up by the same string keys and stores the results in
 * the fields. The keys on both sides must match exactly, so renaming an asset means changing the
 * registration and the lookup together. Symbol setup builds a 58-entry table from a main and a
 * colossal tile map and then overwrites its two wild entries with animated ones, so that order
 * must hold.
 */
using System.Xml.Serialization;
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.Colossal.Kiss
{
	/// <summary>
	/// Overrides the two AssetMap hooks, and each override runs its base version before adding this
	/// bundle's own work.
	/// </summary>
	public class KissHydraAssetMap : AssetMap 
	{
		/// <summary>
		/// Frame count of both wild animation sheets. It sizes the MainWild_ and ColossalWild_ id
		/// lists, and its last index, 43, is the end frame for the animated wild symbols and for
		/// pAnims_MainWild and pAnims_ColossalWild.
		/// </summary>
		public const int WILD_ANIM_TOTAL_FRAMES = 44;
		/// <summary>
		/// Its value, 20, is the file count passed when registering the "Video" JSON group in
		/// InitAssetConfigs; the wild animations built in this class do not read it.
		/// </summary>
		public const int WILD_ANIM_LOOP_FRAME = 20;
		/// <summary>
		/// Equals the seven help screens SetupTextures loads, but that loop uses the literal 7, so
		/// changing this constant alone does not change how many pages are loaded.
		/// </summary>
		public const int HELP_PAGE_COUNT = 7;
		/// <summary>
		/// Playback rate for pAnims_Video only.
		/// </summary>
		public const float VIDEO_FRAMERATE = 12.0f;
		
		private const float _FLOAT0 = 0.0f;
		/// <summary>
		/// Rate for every animation built here except the video, including the still base symbols
		/// and the fireball transition.
		/// </summary>
		private const float _STANDARD_FRAMERATE = 16.0f;
		
		/// <summary>
		/// Single textures, each looked up by name from the bundle's JSON sheets; they are assigned
		/// here only in SetupTextures.
		/// </summary>
		public PhantomTexture pTexture_Reelplate; 
		public PhantomTexture pTexture_ReelplateFS; 
		public PhantomTexture pTexture_WinBigBeam; 
		public PhantomTexture pTexture_WinBigPlate; 
		public PhantomTexture pTexture_WinBigText; 
		public PhantomTexture pTexture_WinSuperPlate; 
		public PhantomTexture pTexture_WinSuperText; 
		public PhantomTexture pTexture_WinMegaPlate; 
		public PhantomTexture pTexture_WinMegaText; 
		public PhantomTexture pTexture_MainReelframe; 
		public PhantomTexture pTexture_ColossalReelframe; 
		public PhantomTexture pTexture_DropDownPanel; 
		public PhantomTexture pTexture_FreeSpinsAwarded; 

		public PhantomTexture pTexture_Dash; 
		public PhantomTexture pTexture_FSDash; 

		/// <summary>
		/// Each button array has four slots, with the lit texture at index 2 and the grey one at
		/// index 3.
		/// </summary>
		public PhantomTexture[] pTextures_HelpButton;
		public PhantomTexture[] pTextures_SpinButton;
		public PhantomTexture[] pTextures_StopButton;
		public PhantomTexture pTexture_RetriggerText; 
		public PhantomTexture pTexture_TallyText; 
		/// <summary>
		/// Seven help pages, with index 0 holding HelpScreen_01.
		/// </summary>
		public PhantomTexture[] pTexture_HelpPages;
		/// <summary>
		/// Ten logo textures, from Logos_01 at index 0 to Logos_10 at index 9.
		/// </summary>
		public PhantomTexture[] pTextures_Logo;
		
		public PhantomTexture pTexture_TransOut; 
		
		/// <summary>
		/// Built in SetupAnimatedTileMaps; each runs from frame 0 to its frame count minus one at
		/// the rate given there.
		/// </summary>
		public AnimatingTileMap pAnims_BigWinFire;
		public AnimatingTileMap pAnims_ColossalBonusHit;
		public AnimatingTileMap pAnims_Fireworks;
		public AnimatingTileMap pAnims_FullWildColossal;
		public AnimatingTileMap pAnims_FullWildMain;
		public AnimatingTileMap pAnims_MainBonusHit;
		public AnimatingTileMap pAnims_MainBonusTrigger;
		public AnimatingTileMap pAnims_ColossalBonusTrigger;
		public AnimatingTileMap pAnims_TopFlames;
		public AnimatingTileMap pAnims_Speakers;
		public AnimatingTileMap pAnims_MainWild;
		public AnimatingTileMap pAnims_ColossalWild;
		public AnimatingTileMap pAnims_Video;
		/// <summary>
		/// Forty-frame transition built directly with the constructor rather than through
		/// getAnimatingTileMap.
		/// </summary>
		public AnimatingTileMap pAnim_FireballTransition;
		/// <summary>
		/// 58 symbol entries: 0 to 22 come from the main symbol tile map and 23 to 57 from the
		/// colossal one, with 0 and 23 replaced by animated wilds.
		/// </summary>
		public AnimatingTileMap[] pAnims_BaseSymbols;
		
		/// <summary>
		/// Fonts taken from the "Fonts" JSON asset by name prefix in SetupFonts.
		/// </summary>
		public PhantomFont pFont_BigWin; 
		public PhantomFont pFont_Dropdown; 
		public PhantomFont pFont_FSDash; 
		public PhantomFont pFont_Message; 
		public PhantomFont pFont_Meter; 
		
		/// <summary>
		/// Fetched in SetupSounds by the SND_ keys registered in AddSoundsToConfig. Some field
		/// names differ from their keys; for example, pSample_DETROIT_LOOPED reads
		/// SND_DETROIT_MASTERED_2_RESAMPLED.
		/// </summary>
		public PhantomSample pSample_BIG_WIN_2;
		public PhantomSample pSample_BIG_WIN_2_STINGER;
		public PhantomSample pSample_Copy_of_guitar_winlines_loop;
		public PhantomSample pSample_Copy_of_guitar_winlines5;
		public PhantomSample pSample_FIREWORKS_LOOP3;
		public PhantomSample pSample_GENE_BACKGROUND_FIRE;
		public PhantomSample pSample_GENE_BREATH;
		public PhantomSample pSample_GENE_EXPLODE;
		public PhantomSample pSample_GENE_FIRE_WIPE;
		public PhantomSample pSample_MEGA_BIG_WIN3;
		public PhantomSample pSample_MEGA_BIG_WIN3_STINGER;
		public PhantomSample pSample_REELSTOP_GRP_REELS;
		public PhantomSample pSample_SUPER_BIG_WIN4;
		public PhantomSample pSample_SUPER_BIG_WIN4_STINGER;
		public PhantomSample pSample_en_US_YEAH_BABY_TRIGGER;
		public PhantomSample pSample_KISS_COLOSSAL_TRIG3_2;
		public PhantomSample pSample_BonusAnticipation;
		public PhantomSample pSample_BonusTriggered;
		public PhantomSample pSample_BonusTriggeredCrowd;
		public PhantomSample pSample_BonusTransitionIn;
		public PhantomSample pSample_BonusTrigOverlay;
		public PhantomSample pSample_BonusRetrigger;
		public PhantomSample pSample_DETROIT_BANGUP;
		public PhantomSample pSample_DETROIT_LOOPED;
		public PhantomSample pSample_DETROIT_OUT;
		public PhantomSample pSample_DETROIT_WINLINES;
		public PhantomSample pSample_RR_LOOPED;
		public PhantomSample pSample_RR_OUT;
		public PhantomSample pSample_RR_BANGUP_EQ3;
		public PhantomSample pSample_RR_WINLINES;
		public PhantomSample pSample_K_INTRO_SLOT;
		
		/// <summary>
		/// Numbered groups: four bang-up loops, four end stingers, eight RSpin clips and six
		/// colossal trigger clips. Index i holds the key numbered i + 1.
		/// </summary>
		public PhantomSample[] pSamples_Bangups;
		public PhantomSample[] pSamples_Stingers;
		public PhantomSample[] pSamples_KissNorvaTixs;
		public PhantomSample[] pSamples_BonusTrigs;
		
		/// <summary>
		/// Ten voice clips at fixed indices 0 to 9, filled in the order listed in SetupSounds.
		/// </summary>
		public PhantomSample[] pSamples_TransOutQuips;

		/// <summary>
		/// Loaders for the two Text assets registered in InitAssetConfigs.
		/// </summary>
		public MathLoader mathLoader_Kiss;
		public CoordLoader coordloader_Kiss;
		
		/// <summary>
		/// Passes the atlas straight to AssetMap; nothing is registered or loaded in the
		/// constructor itself.
		/// </summary>
		public KissHydraAssetMap( Atlas atlas ) : base( atlas ) {  }

		/// <summary>
		/// The names added here are the ones InitializeAssets later looks up, so every new lookup
		/// needs a matching entry here.
		/// </summary>
		protected override void InitAssetConfigs() 
		{
			// Runs the base registration before this class appends its own config.
			base.InitAssetConfigs();

			// One config covers the whole KissHydra.unity3d bundle, and textures, data and sounds
			// all share it.
			AssetConfig assetConfigFromBundle = new AssetConfig("KissHydra.unity3d");
			{
				// Adds the numbered JSON files of four groups with counts 16, 10, 20 and 2; the
				// video group's count comes from WILD_ANIM_LOOP_FRAME.
				AssetMapHelper.AddJsonFilesToAssetConfig(assetConfigFromBundle, "Alpha", 16);
				AssetMapHelper.AddJsonFilesToAssetConfig(assetConfigFromBundle, "NonAlpha", 10);
				AssetMapHelper.AddJsonFilesToAssetConfig(assetConfigFromBundle, "Video", WILD_ANIM_LOOP_FRAME);
				AssetMapHelper.AddJsonFilesToAssetConfig(assetConfigFromBundle, "Transition", 2);
				// The Fonts JSON feeds every GetPhantomFont call, and the two Text files feed
				// SetupLoaders under these exact names.
				assetConfigFromBundle.AddFileToLoad(new JsonAssetData("Fonts"));
				assetConfigFromBundle.AddFileToLoad(new AssetData("KissHydra96MathData", AssetType.Text));
				assetConfigFromBundle.AddFileToLoad(new AssetData("KissHydraCoords", AssetType.Text));
			}
			// Audio is added to the same config before it is stored, so the sounds come from this
			// bundle as well.
			AddSoundsToConfig(assetConfigFromBundle);
			
			// The config is handed to assetConfigs only after every file has been added to it.
			assetConfigs.Add(assetConfigFromBundle);
		}
		
		/// <summary>
		/// Each entry pairs a lookup key carrying the SND_ prefix with a second name without it.
		/// SetupSounds reads back all 63 entries by key, so a key changed here must also change
		/// there.
		/// </summary>
		private void AddSoundsToConfig(AssetConfig assetConfigFromBundle)
		{
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_ANTICIPATION_CROWD_AND_SLIDE2", "ANTICIPATION_CROWD_AND_SLIDE2", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_BANGUP_END_OVERLAY", "BANGUP_END_OVERLAY", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_BIG_WIN_2", "BIG_WIN_2", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_BIG_WIN_2_STINGER", "BIG_WIN_2_STINGER", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_BONUS_TRIGGERED_CROWD", "BONUS_TRIGGERED_CROWD", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Copy_of_guitar_winlines_loop", "Copy of guitar_winlines_loop", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Copy_of_guitar_winlines5", "Copy of guitar_winlines5", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_DETROIT_BANGUP_EQ3", "DETROIT_BANGUP_EQ3", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_DETROIT_MASTERED_2_RESAMPLED", "DETROIT_MASTERED_2_RESAMPLED", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_DETROIT_OUT_MASTERED_2_RESAMPLED", "DETROIT_OUT_MASTERED_2_RESAMPLED", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_DETROIT_WINLINES_EQ", "DETROIT_WINLINES_EQ", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_en_US_GoodnightEverybody", "en_US_GoodnightEverybody", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_en_US_Kisstory", "en_US_Kisstory", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_en_US_RockOn", "en_US_RockOn", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_en_US_ThankYouAndSeeYou", "en_US_ThankYouAndSeeYou", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_en_US_WhoaaYeah", "en_US_WhoaaYeah", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_en_US_YeahBaby1", "en_US_YeahBaby1", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_en_US_YeahBaby2", "en_US_YeahBaby2", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_en_US_YeahHaha", "en_US_YeahHaha", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_en_US_YeahYeahYeah", "en_US_YeahYeahYeah", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_en_US_YeahYeahYeahYeahYeah", "en_US_YeahYeahYeahYeahYeah", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_en_US_YEAH_BABY_TRIGGER", "en_US_YEAH_BABY_TRIGGER", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_FIREWORKS_LOOP3", "FIREWORKS_LOOP3", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_GENE_BACKGROUND_FIRE", "GENE_BACKGROUND_FIRE", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_GENE_BREATH", "GENE_BREATH", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_GENE_EXPLODE", "GENE_EXPLODE", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_GENE_FIRE_WIPE", "GENE_FIRE_WIPE", AssetType.Audio));
			// The numbering starts at 1 with no gaps because SetupSounds rebuilds these keys in
			// loops from the loop index.
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_KISS_BANGUP_1_LOOPED", "KISS_BANGUP_1_LOOPED", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_KISS_BANGUP_2_LOOPED", "KISS_BANGUP_2_LOOPED", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_KISS_BANGUP_3_LOOPED", "KISS_BANGUP_3_LOOPED", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_KISS_BANGUP_4_LOOPED", "KISS_BANGUP_4_LOOPED", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_KISS_BANGUP_END_1", "KISS_BANGUP_END_1", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_KISS_BANGUP_END_2", "KISS_BANGUP_END_2", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_KISS_BANGUP_END_3", "KISS_BANGUP_END_3", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_KISS_BANGUP_END_4", "KISS_BANGUP_END_4", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_KISS_BONUS_TRANSITION3", "KISS_BONUS_TRANSITION3", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_KISS_BONUS_TRIGGERED", "KISS_BONUS_TRIGGERED", AssetType.Audio));
			// SetupSounds rebuilds RSpin_1 to RSpin_8 as the prefix plus an unpadded number, so a
			// form such as RSpin_01 would not match.
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Kiss_Colossal_RSpin_1", "Kiss_Colossal_RSpin_1", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Kiss_Colossal_RSpin_2", "Kiss_Colossal_RSpin_2", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Kiss_Colossal_RSpin_3", "Kiss_Colossal_RSpin_3", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Kiss_Colossal_RSpin_4", "Kiss_Colossal_RSpin_4", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Kiss_Colossal_RSpin_5", "Kiss_Colossal_RSpin_5", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Kiss_Colossal_RSpin_6", "Kiss_Colossal_RSpin_6", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Kiss_Colossal_RSpin_7", "Kiss_Colossal_RSpin_7", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Kiss_Colossal_RSpin_8", "Kiss_Colossal_RSpin_8", AssetType.Audio));
			// TRIG1 to TRIG6 are read in a loop. TRIG3_2 is a separate key that the loop never
			// forms, and it is loaded into its own field.
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_KISS_COLOSSAL_TRIG1", "KISS_COLOSSAL_TRIG1", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_KISS_COLOSSAL_TRIG2", "KISS_COLOSSAL_TRIG2", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_KISS_COLOSSAL_TRIG3", "KISS_COLOSSAL_TRIG3", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_KISS_COLOSSAL_TRIG3_2", "KISS_COLOSSAL_TRIG3_2", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_KISS_COLOSSAL_TRIG4", "KISS_COLOSSAL_TRIG4", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_KISS_COLOSSAL_TRIG5", "KISS_COLOSSAL_TRIG5", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_KISS_COLOSSAL_TRIG6", "KISS_COLOSSAL_TRIG6", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_KISS_RETRIGGER", "KISS_RETRIGGER", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_MEGA_BIG_WIN3", "MEGA_BIG_WIN3", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_MEGA_BIG_WIN3_STINGER", "MEGA_BIG_WIN3_STINGER", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_REELSTOP_GRP_REELS", "REELSTOP_GRP_REELS", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_RR_ALL_NIGHT_LOOPED_MASTERED_RESAMPLED", "RR_ALL_NIGHT_LOOPED_MASTERED_RESAMPLED", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_RR_ALL_NIGHT_OUT_MASTERED_RESAMPLED", "RR_ALL_NIGHT_OUT_MASTERED_RESAMPLED", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_RR_BANGUP_EQ3", "RR_BANGUP_EQ3", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_RR_WINLINES", "RR_WINLINES", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_K_INTRO_SLOT", "K_INTRO_SLOT", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_SUPER_BIG_WIN4", "SUPER_BIG_WIN4", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_SUPER_BIG_WIN4_STINGER", "SUPER_BIG_WIN4_STINGER", AssetType.Audio));
		}

		/// <summary>
		/// Each setup step writes its own fields and reads none that another step writes; the fixed
		/// order that matters is inside SetupSymbols.
		/// </summary>
		protected override void InitializeAssets()
		{
			base.InitializeAssets();
			
			SetupTextures();
			SetupSymbols();
			SetupFonts();
			SetupSounds();
			SetupLoaders();
			SetupAnimatedTileMaps();
		}
		
		/// <summary>
		/// Looks up each texture by name in the bundle's JSON sheets; the arrays are sized just
		/// before they are filled.
		/// </summary>
		private void SetupTextures()
		{
			pTexture_Reelplate = GetPhantomTextureFromJSON("Reelplate");
			pTexture_ReelplateFS = GetPhantomTextureFromJSON("ReelplateFS");
			pTexture_WinBigBeam = GetPhantomTextureFromJSON("BigWinBeam");
			pTexture_WinBigPlate = GetPhantomTextureFromJSON("BigWinPlate");
			pTexture_WinBigText = GetPhantomTextureFromJSON("BigWinText");
			pTexture_WinSuperPlate = GetPhantomTextureFromJSON("SuperWinPlate");
			pTexture_WinSuperText = GetPhantomTextureFromJSON("SuperWinText");
			pTexture_WinMegaPlate = GetPhantomTextureFromJSON("MegaWinPlate");
			pTexture_WinMegaText = GetPhantomTextureFromJSON("MegaWinText");
			pTexture_MainReelframe = GetPhantomTextureFromJSON("MainReelframe");
			pTexture_ColossalReelframe = GetPhantomTextureFromJSON("ColossalReelframe");
			pTexture_DropDownPanel = GetPhantomTextureFromJSON("DropDownPanel");
			pTexture_FreeSpinsAwarded = GetPhantomTextureFromJSON("FreeSpinsAwarded");
			
			pTexture_Dash = GetPhantomTextureFromJSON("Dash");
			pTexture_FSDash = GetPhantomTextureFromJSON("FSDash");
			
			// The stop button's slots 0 and 1 below both point to StopButtonBase.
			pTextures_HelpButton = new PhantomTexture[4];
			pTextures_HelpButton[0] = GetPhantomTextureFromJSON(string.Empty);
			pTextures_HelpButton[1] = GetPhantomTextureFromJSON(string.Empty);
			pTextures_HelpButton[2] = GetPhantomTextureFromJSON("HelpButtonLit");
			pTextures_HelpButton[3] = GetPhantomTextureFromJSON("HelpButtonGrey");
			
			pTextures_SpinButton = new PhantomTexture[4];
			pTextures_SpinButton[0] = GetPhantomTextureFromJSON(string.Empty);
			pTextures_SpinButton[1] = GetPhantomTextureFromJSON(string.Empty);
			pTextures_SpinButton[2] = GetPhantomTextureFromJSON("SpinButtonLit");
			pTextures_SpinButton[3] = GetPhantomTextureFromJSON("SpinButtonGrey");
			
			pTextures_StopButton = new PhantomTexture[4];
			pTextures_StopButton[0] = GetPhantomTextureFromJSON("StopButtonBase");
			pTextures_StopButton[1] = GetPhantomTextureFromJSON("StopButtonBase");
			pTextures_StopButton[2] = GetPhantomTextureFromJSON("StopButtonLit");
			pTextures_StopButton[3] = GetPhantomTextureFromJSON("StopButtonGrey");
			
			pTexture_RetriggerText = GetPhantomTextureFromJSON("RetriggerText");
			pTexture_TallyText = GetPhantomTextureFromJSON("TallyText");
			
			// The "00" format pads the page number, so i = 0 asks for HelpScreen_01 and i = 6 for
			// HelpScreen_07.
			pTexture_HelpPages = new PhantomTexture[7];
			for(int i=0; i<7; i++) 
				pTexture_HelpPages[i] = GetPhantomTextureFromJSON("HelpScreen_" + (i+1).ToString("00"));
			
			pTexture_TransOut = GetPhantomTextureFromJSON("TransOut"); 
			
			// Same two-digit naming: i = 0 asks for Logos_01 and i = 9 for Logos_10.
			pTextures_Logo = new PhantomTexture[10];
			for(int i=0; i<10; i++) 
			    pTextures_Logo[i] = GetPhantomTextureFromJSON("Logos_" + (i+1).ToString("00"));
		}
		
		/// <summary>
		/// Builds the main and colossal symbol tile maps from fixed name lists, then fills the base
		/// symbol table before the wild pass that writes into it.
		/// </summary>
		private void SetupSymbols()
		{
			// loadBaseSymbols addresses tiles in these two maps by index.
			PhantomTileMap mainTileMap = GetPhantomTileMap(getString_MainSymbols());
			PhantomTileMap colossalTileMap = GetPhantomTileMap(getString_ColossalSymbols());

			// Must come first: it allocates pAnims_BaseSymbols, and the next call overwrites
			// entries 0 and 23 of that array.
			loadBaseSymbols(mainTileMap, colossalTileMap);
			loadWildSymbolAnimations(mainTileMap, colossalTileMap);
		}
		
		private void SetupFonts()
		{
			// All five fonts come from the single "Fonts" JSON asset and are told apart by prefix.
			pFont_BigWin = GetPhantomFont("Fonts", "BigWinFont_");
			pFont_Dropdown = GetPhantomFont("Fonts", "DropDownFont_");
			pFont_FSDash = GetPhantomFont("Fonts", "FSDashFont_");
			pFont_Message = GetPhantomFont("Fonts", "MessageFont_");
			pFont_Meter = GetPhantomFont("Fonts", "MeterFont_");
		}

		private void SetupSounds()
		{
			// Each key here must match a first argument in AddSoundsToConfig.
			pSample_Copy_of_guitar_winlines_loop = GetPhantomSample("SND_Copy_of_guitar_winlines_loop", true);
			pSample_Copy_of_guitar_winlines5 = GetPhantomSample("SND_Copy_of_guitar_winlines5", true);
			pSample_BonusAnticipation = GetPhantomSample("SND_ANTICIPATION_CROWD_AND_SLIDE2", true);
			pSample_BonusTrigOverlay = GetPhantomSample("SND_BANGUP_END_OVERLAY", true);
			pSample_BIG_WIN_2 = GetPhantomSample("SND_BIG_WIN_2", true);
			pSample_BIG_WIN_2_STINGER = GetPhantomSample("SND_BIG_WIN_2_STINGER", true);
			pSample_BonusTriggeredCrowd = GetPhantomSample("SND_BONUS_TRIGGERED_CROWD", true);
			pSample_DETROIT_BANGUP = GetPhantomSample("SND_DETROIT_BANGUP_EQ3", true);
			pSample_DETROIT_LOOPED = GetPhantomSample("SND_DETROIT_MASTERED_2_RESAMPLED", true);
			pSample_DETROIT_OUT = GetPhantomSample("SND_DETROIT_OUT_MASTERED_2_RESAMPLED", true);
			pSample_DETROIT_WINLINES = GetPhantomSample("SND_DETROIT_WINLINES_EQ", true);
			pSample_en_US_YEAH_BABY_TRIGGER = GetPhantomSample("SND_en_US_YEAH_BABY_TRIGGER", true);
			pSample_FIREWORKS_LOOP3 = GetPhantomSample("SND_FIREWORKS_LOOP3", true);
			pSample_GENE_BACKGROUND_FIRE = GetPhantomSample("SND_GENE_BACKGROUND_FIRE", true);
			pSample_GENE_BREATH = GetPhantomSample("SND_GENE_BREATH", true);
			pSample_GENE_EXPLODE = GetPhantomSample("SND_GENE_EXPLODE", true);
			pSample_GENE_FIRE_WIPE = GetPhantomSample("SND_GENE_FIRE_WIPE", true);
			pSample_BonusTransitionIn = GetPhantomSample("SND_KISS_BONUS_TRANSITION3", true);
			pSample_BonusTriggered = GetPhantomSample("SND_KISS_BONUS_TRIGGERED", true);
			pSample_KISS_COLOSSAL_TRIG3_2 = GetPhantomSample("SND_KISS_COLOSSAL_TRIG3_2", true);
			pSample_BonusRetrigger = GetPhantomSample("SND_KISS_RETRIGGER", true);
			pSample_MEGA_BIG_WIN3 = GetPhantomSample("SND_MEGA_BIG_WIN3", true);
			pSample_MEGA_BIG_WIN3_STINGER = GetPhantomSample("SND_MEGA_BIG_WIN3_STINGER", true);
			pSample_REELSTOP_GRP_REELS = GetPhantomSample("SND_REELSTOP_GRP_REELS", true);
			pSample_RR_LOOPED = GetPhantomSample("SND_RR_ALL_NIGHT_LOOPED_MASTERED_RESAMPLED", true);
			pSample_RR_OUT = GetPhantomSample("SND_RR_ALL_NIGHT_OUT_MASTERED_RESAMPLED", true);
			pSample_RR_BANGUP_EQ3 = GetPhantomSample("SND_RR_BANGUP_EQ3", true);
			pSample_RR_WINLINES = GetPhantomSample("SND_RR_WINLINES", true);
			pSample_K_INTRO_SLOT = GetPhantomSample("SND_K_INTRO_SLOT", true);
			pSample_SUPER_BIG_WIN4 = GetPhantomSample("SND_SUPER_BIG_WIN4", true);
			pSample_SUPER_BIG_WIN4_STINGER = GetPhantomSample("SND_SUPER_BIG_WIN4_STINGER", true);
			
			// Fixed order: index 0 is GoodnightEverybody and index 9 is YeahYeahYeahYeahYeah, so
			// code that picks a clip by index gets exactly these.
			pSamples_TransOutQuips = new PhantomSample[10];
			pSamples_TransOutQuips[0] = GetPhantomSample("SND_en_US_GoodnightEverybody", true);
			pSamples_TransOutQuips[1] = GetPhantomSample("SND_en_US_Kisstory", true);
			pSamples_TransOutQuips[2] = GetPhantomSample("SND_en_US_RockOn", true);
			pSamples_TransOutQuips[3] = GetPhantomSample("SND_en_US_ThankYouAndSeeYou", true);
			pSamples_TransOutQuips[4] = GetPhantomSample("SND_en_US_WhoaaYeah", true);
			pSamples_TransOutQuips[5] = GetPhantomSample("SND_en_US_YeahBaby1", true);
			pSamples_TransOutQuips[6] = GetPhantomSample("SND_en_US_YeahBaby2", true);
			pSamples_TransOutQuips[7] = GetPhantomSample("SND_en_US_YeahHaha", true);
			pSamples_TransOutQuips[8] = GetPhantomSample("SND_en_US_YeahYeahYeah", true);
			pSamples_TransOutQuips[9] = GetPhantomSample("SND_en_US_YeahYeahYeahYeahYeah", true);
			
			pSamples_Bangups = new PhantomSample[4];
			// Keys are rebuilt from i + 1 with no padding: i = 0 gives SND_KISS_BANGUP_1_LOOPED
			// and i = 3 gives SND_KISS_BANGUP_4_LOOPED.
			for(int i=0; i<4; i++) 
				pSamples_Bangups[i] = GetPhantomSample("SND_KISS_BANGUP_" + (i+1).ToString() + "_LOOPED", true);
			
			pSamples_Stingers = new PhantomSample[4];
			// Stinger i shares its number with bang-up i; for example, i = 2 gives
			// SND_KISS_BANGUP_END_3.
			for(int i=0; i<4; i++) 
				pSamples_Stingers[i] = GetPhantomSample("SND_KISS_BANGUP_END_" + (i+1).ToString(), true);
			
			pSamples_KissNorvaTixs = new PhantomSample[8];
			// The string-plus-int concatenation means i = 7 forms SND_Kiss_Colossal_RSpin_8.
			for(int i=0; i<8; i++) 
				pSamples_KissNorvaTixs[i] = GetPhantomSample("SND_Kiss_Colossal_RSpin_" + (i+1), true);
			
			pSamples_BonusTrigs = new PhantomSample[6];
			// i = 2 forms SND_KISS_COLOSSAL_TRIG3, not TRIG3_2, which stays in
			// pSample_KISS_COLOSSAL_TRIG3_2.
			for(int i=0; i<6; i++) 
				pSamples_BonusTrigs[i] = GetPhantomSample("SND_KISS_COLOSSAL_TRIG" + (i+1), true);
		}
		
		private void SetupLoaders()
		{
			// These names match the two Text assets registered in InitAssetConfigs.
			mathLoader_Kiss = GetMathLoader("KissHydra96MathData", false, false);
			coordloader_Kiss = GetCoordLoader("KissHydraCoords");
		}
		
		/// <summary>
		/// Builds the frame-sequence animations through getAnimatingTileMap, sets looping on three
		/// of them afterwards, and builds the transition separately.
		/// </summary>
		private void SetupAnimatedTileMaps()
		{
			// The count is the number of numbered frames; for example, BigWinFire with 6 plays
			// frames 0 to 5.
			pAnims_BigWinFire = getAnimatingTileMap("BigWinFire", 6, _STANDARD_FRAMERATE);
			pAnims_ColossalBonusHit = getAnimatingTileMap("ColossalBonusHit", 13, _STANDARD_FRAMERATE);
			pAnims_Fireworks = getAnimatingTileMap("Fireworks", 26, _STANDARD_FRAMERATE);
			pAnims_FullWildColossal = getAnimatingTileMap("FullWildColossal", 42, _STANDARD_FRAMERATE);
			pAnims_FullWildMain = getAnimatingTileMap("FullWildMain", 36, _STANDARD_FRAMERATE);
			pAnims_MainBonusHit = getAnimatingTileMap("MainBonusHit", 13, _STANDARD_FRAMERATE);
			pAnims_MainBonusTrigger = getAnimatingTileMap("MainBonusTrigger", 59, _STANDARD_FRAMERATE);
			pAnims_ColossalBonusTrigger = getAnimatingTileMap("ColossalBonusTrigger", 59, _STANDARD_FRAMERATE);
			// Loop flags are set after construction, replacing whatever the constructor chose;
			// both full-wild animations are set not to loop.
			pAnims_FullWildColossal.SetLoopFlag(false);
			pAnims_FullWildMain.SetLoopFlag(false);
			pAnims_TopFlames = getAnimatingTileMap("TopFlames", 10, _STANDARD_FRAMERATE);
			pAnims_Speakers = getAnimatingTileMap("Speakers", 21, _STANDARD_FRAMERATE);
			pAnims_MainWild = getAnimatingTileMap("MainWild", WILD_ANIM_TOTAL_FRAMES, _STANDARD_FRAMERATE);
			pAnims_ColossalWild = getAnimatingTileMap("ColossalWild", WILD_ANIM_TOTAL_FRAMES, _STANDARD_FRAMERATE);
			// 120 frames played at VIDEO_FRAMERATE, 12.0, instead of 16.0.
			pAnims_Video = getAnimatingTileMap("Video", 120, VIDEO_FRAMERATE);
			
			// Fireworks is explicitly set to loop.
			pAnims_Fireworks.SetLoopFlag(true);
			
			// The 40 Transition_ ids give frames 0 to 39, hence the 39 below; the same tile map
			// fills both tile map arguments.
			PhantomTileMap tilemap = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("Transition_", 40));
			pAnim_FireballTransition = new AnimatingTileMap(tilemap, tilemap, 0, 0, 39, _STANDARD_FRAMERATE, false, 0);
		}
		
		/// <summary>
		/// Slots 0 to 22 use the main map with tile index i, and from 23 on the colossal map is
		/// used with tile index i - 23. For example, i = 5 gives MainDemonSymbol_A, and i = 40
		/// gives colossal tile 17, ColossalTongueSymbol.
		/// </summary>
		private void loadBaseSymbols(PhantomTileMap mainTileMap, PhantomTileMap colossalTileMap)
		{
			int i;
			bool useMain = true;
			// 58 is the 23 main names plus the 35 colossal names, and 23, the split point below,
			// is the main list's length.
			pAnims_BaseSymbols = new AnimatingTileMap[58];
			for(i = 0; i < 58; i++)
			{
				// Once i reaches 23 the flag stays false for the rest of the loop.
				if(i==23)
					useMain = false;

				// Plain symbols pass null as the second tile map; the wild entries later put their
				// animation frames in that argument.
				if(useMain)
					pAnims_BaseSymbols[i] = new AnimatingTileMap(mainTileMap, null, i, 0, 0, _STANDARD_FRAMERATE, false, 0);
				else
					pAnims_BaseSymbols[i] = new AnimatingTileMap(colossalTileMap, null, i-23, 0, 0, _STANDARD_FRAMERATE, false, 0);
			}
		}
		
		/// <summary>
		/// Replaces the two wild slots, 0 in the main range and 23 in the colossal range, with
		/// entries that pair the still symbol map with a 44-frame animation map.
		/// </summary>
		private void loadWildSymbolAnimations(PhantomTileMap mainTileMap, PhantomTileMap colossalTileMap) 
		{
			PhantomTileMap mainTileMapAnims, colossalTileMapAnims;
			int id;
			int totalframes = WILD_ANIM_TOTAL_FRAMES;
			string[] tileMapIds;
			
			// Each frame list has WILD_ANIM_TOTAL_FRAMES ids.
			tileMapIds = AssetMapHelper.CreateStringArrayForAsset("MainWild_", totalframes);
			mainTileMapAnims = GetPhantomTileMap(tileMapIds);
			
			tileMapIds = AssetMapHelper.CreateStringArrayForAsset("ColossalWild_", totalframes);
			colossalTileMapAnims = GetPhantomTileMap(tileMapIds);
			
			id = 0;
			// totalframes - 1 is 43, the last frame index; it is passed as the end frame and again
			// in the final two arguments, with the flag set to true unlike the plain symbols.
			pAnims_BaseSymbols[id] = new AnimatingTileMap(mainTileMap, mainTileMapAnims, id, 0, totalframes - 1, _STANDARD_FRAMERATE, true, 0, totalframes - 1, totalframes -1);

			id = 23;
			// The colossal wild uses tile index 23 - 23 = 0, which is ColossalWildSymbol, the
			// first colossal name.
			pAnims_BaseSymbols[id] = new AnimatingTileMap(colossalTileMap, colossalTileMapAnims, id - 23, 0, totalframes - 1, _STANDARD_FRAMERATE, true, 0, totalframes - 1, totalframes -1);
		}
		
		/// <summary>
		/// Builds size ids with the prefix assetName_, loads them as one tile map, and animates
		/// frames 0 to size - 1 at animSpeed; a size of 0 would give an end frame of -1.
		/// </summary>
		private AnimatingTileMap getAnimatingTileMap( string assetName, int size, float animSpeed )
		{
			string[] ids = AssetMapHelper.CreateStringArrayForAsset(assetName + "_", size);
			PhantomTileMap tilemap = GetPhantomTileMap(ids);
			return new AnimatingTileMap(tilemap, 0, size - 1, animSpeed);
		}
		
		/// <summary>
		/// 35 colossal names, where position p becomes base symbol 23 + p. ColossalTongueSymbol
		/// sits at 17 (slot 40), and the eight trailing copies fill slots 50 to 57.
		/// </summary>
		private string[] getString_ColossalSymbols()
		{
			return new string[]
			{
				"ColossalWildSymbol",
				"ColossalStarchildSymbol_A",
				"ColossalStarchildSymbol_B",
				"ColossalStarchildSymbol_C",
				"ColossalStarchildSymbol_D",
				"ColossalStarchildSymbol_E",
				"ColossalStarchildSymbol_F",
				"ColossalStarchildSymbol_G",
				"ColossalStarchildSymbol_H",
				"ColossalDemonSymbol_A",
				"ColossalDemonSymbol_B",
				"ColossalDemonSymbol_C",
				"ColossalDemonSymbol_D",
				"ColossalDemonSymbol_E",
				"ColossalDemonSymbol_F",
				"ColossalDemonSymbol_G",
				"ColossalDemonSymbol_H",
				"ColossalTongueSymbol",
				"ColossalGroupieSymbol",
				"ColossalGuitarSymbol",
				"ColossalBadgeSymbol",
				"ColossalAceSymbol",
				"ColossalKingSymbol",
				"ColossalQueenSymbol",
				"ColossalJackSymbol",
				"ColossalBonusSymbol_A",
				"ColossalBonusSymbol_B",
				"ColossalTongueSymbol",
				"ColossalTongueSymbol",
				"ColossalTongueSymbol",
				"ColossalTongueSymbol",
				"ColossalTongueSymbol",
				"ColossalTongueSymbol",
				"ColossalTongueSymbol",
				"ColossalTongueSymbol"
			};
		}
		
		/// <summary>
		/// 23 main names, where position p is base symbol p. MainTongueSymbol sits at position 9
		/// and again at 19 to 22.
		/// </summary>
		private string[] getString_MainSymbols()
		{
			return new string[]
			{
				"MainWildSymbol",
				"MainStarchildSymbol_A",
				"MainStarchildSymbol_B",
				"MainStarchildSymbol_C",
				"MainStarchildSymbol_D",
				"MainDemonSymbol_A",
				"MainDemonSymbol_B",
				"MainDemonSymbol_C",
				"MainDemonSymbol_D",
				"MainTongueSymbol",
				"MainGroupieSymbol",
				"MainGuitarSymbol",
				"MainBadgeSymbol",
				"MainAceSymbol",
				"MainKingSymbol",
				"MainQueenSymbol",
				"MainJackSymbol",
				"MainBonusSymbol_A",
				"MainBonusSymbol_B",
				"MainTongueSymbol",
				"MainTongueSymbol",
				"MainTongueSymbol",
				"MainTongueSymbol"
			};
		}
	}
}
