/*
 * Loads and holds the WildShootoutHD assets: sounds, textures, tile maps, compositions, and the
 * coordinate and math loaders. Loading runs in two phases. InitAssetConfigs registers files for
 * the WildShootoutHD.unity3d bundle, and InitializeAssets then pulls the loaded items by name into
 * the public fields. Sounds, compositions and the two text files are each named once when
 * registered and again when fetched, so a rename must be made in both places. Animated symbol tile
 * maps are built last from the plain tile maps. They are stored in arrays indexed by the
 * WildShootoutSlotEnumsHD symbol ids, with one set for the base game and one for free spins.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.ReelBoostHD.WildShootoutHD
{
	public class WildShootoutAssetMapHD : AssetMap
	{

		// SOUNDS ///////////////////////////////////////

		public PhantomSample pSample_WS_SLOT_INTRO;
		public PhantomSample pSample_BONUS_MUSIC_END;
		public PhantomSample pSample_BONUS_MUSIC_LOOP;
		public PhantomSample pSample_BONUS_TALLY;
		/// <summary>
		/// Five slots hold only three distinct sound names. Slot 0 gets SND_BONUS_TRIGGER_2, slots
		/// 1 and 3 get SND_BONUS_TRIGGER_4, and slots 2 and 4 get SND_BONUS_TRIGGER_5. An index
		/// chosen at runtime must stay below 5.
		/// </summary>
		public PhantomSample[] pSample_BONUS_TRIGGER = new PhantomSample[5];
		public PhantomSample pSample_EXP_WILD_BASE_GAME;
		public PhantomSample pSample_EXP_WILD_FREESPIN;
		/// <summary>
		/// Twelve reel-spin sounds, index 0 holding SND_NORVATIX1 through index 11 holding
		/// SND_NORVATIX12.
		/// </summary>
		public PhantomSample[] pSample_NORVATIX = new PhantomSample[12];
		public PhantomSample pSample_WILD_GUNSHOT;
		/// <summary>
		/// Slots 0 to 2 are filled with SND_WILD_SHOOTOUT_INTRO1_LOOP to INTRO3_LOOP in that order.
		/// </summary>
		public PhantomSample[] pSample_WILD_SHOOTOUT_INTRO_LOOP = new PhantomSample[3];
		//////////////////////////////////////////////

		// TEXTURES   //////////////////////////////////////		
		public PhantomTexture pTexture_Background;
		public PhantomTexture pTexture_FSBackground;
		
		public PhantomTexture pTexture_Help01Text01;
		public PhantomTexture pTexture_Help01Text02;
		public PhantomTexture pTexture_Help01Text03; 
		
		public PhantomTexture pTexture_Help02Text01;
		public PhantomTexture pTexture_Help02Text02; 
		
		public PhantomTexture pTexture_Help03Text01; 
		public PhantomTexture pTexture_Help03Text02; 
		
		public PhantomTexture pTexture_Help04Text01;
		public PhantomTexture pTexture_Help04Text02;
		public PhantomTexture pTexture_Help04Text03; 
		
		public PhantomTexture pTexture_HelpBasePaylines01;
		public PhantomTexture pTexture_HelpBasePaylines02;
		
		public PhantomTexture pTexture_HelpFSPaylines01;
		public PhantomTexture pTexture_HelpFSPaylines02;
		
		public PhantomTexture pTexture_HelpBackground;
		
		public PhantomTexture pTexture_HelpPageShootOutLogo;
		
		public PhantomTexture pTexture_WinLines;
		
		public PhantomTexture pTexture_WinRules;
		
		public PhantomTexture pTexture_Wood;
		
		/// <summary>
		/// Set by SetupTextures to six entries, index 0 holding SherrifFrameReel01 through index 5
		/// holding SherrifFrameReel06. This is the reverse of the order of the matching
		/// COORDS_SherrifFrameReel constants.
		/// </summary>
		public PhantomTexture[] pTexture_SherrifFrameReel;
		//////////////////////////////////////////////

		// TILEMAPS //////////////////////////////////////
		public PhantomTileMap pTileMap_MainStaticSymbols;
		public PhantomTileMap pTileMap_FreeStaticSymbols;
		
		public PhantomTileMap pTileMap_SheriffMainSymbolTop;
		public PhantomTileMap pTileMap_SheriffMainSymbolBottom;
		public PhantomTileMap pTileMap_SheriffFreeSymbolTop;
		public PhantomTileMap pTileMap_SheriffFreeSymbolBottom;
		
		public PhantomTileMap pTileMap_BadgeSymbolFullMain; 
		public PhantomTileMap pTileMap_BadgeSymbolFullFree;
		
		public PhantomTileMap pTileMap_WildSymbolFullMain;
		public PhantomTileMap pTileMap_WildSymbolFullFree;
		
		/// <summary>
		/// Both arrays have SYMBOL_COUNT entries, so a symbol id indexes them directly. pAnims_Main
		/// draws the base game and pAnims_Free the free spins.
		/// </summary>
		public AnimatingTileMap[] pAnims_Main; 
		public AnimatingTileMap[] pAnims_Free;
		/////////////////////////////////////////////
		
		// COMPS   //////////////////////////////////////			
		public AnimatingAEComposition aeComp_BonusHitAECompData;
		public AnimatingAEComposition aeComp_BonusTriggerAECompData;
		public AnimatingAEComposition aeComp_FSBonusHitAECompData;
		public AnimatingAEComposition aeComp_FSBonusTriggerAECompData;
		public AnimatingAEComposition aeComp_FSWildAECompData;
		public AnimatingAEComposition aeComp_WildAECompData;
		
		public AnimatingAEComposition aeComp_SheriffWildTextAECompData;
		/// <summary>
		/// Index 0 is the base-game background and index 1 the free-spin one; SetupAEComps sets
		/// both to loop.
		/// </summary>
		public AnimatingAEComposition[] aeComp_BackgroundAECompData;
		/// <summary>
		/// Index 0 holds SheriffWildAECompData and index 1 its free-spin counterpart
		/// FSSheriffWildAECompData.
		/// </summary>
		public AnimatingAEComposition[] aeComp_SheriffWildCompData;
		/////////////////////////////////////////////
		
		public CoordLoader coordLoader;
		/// <summary>
		/// SetupLoaders builds this from the WildShootout96Percent text file and coordLoader from
		/// WildShootout_UnityHD.
		/// </summary>
		public MathLoader mathLoader;
		
		/// <summary>
		/// Only passes the atlas on to AssetMap. The three sized sound arrays already exist from
		/// their field initializers and hold nulls until SetupSounds fills them.
		/// </summary>
		public WildShootoutAssetMapHD(Atlas atlas) : base(atlas)
		{
		}
		
		//
		// override this function to add your assets to the configs
		//
		protected override void InitAssetConfigs()
		{
			// Base entries are registered first. The bundle config built below joins assetConfigs
			// only at the end, once all of its files have been added.
			base.InitAssetConfigs();
			
			// load files from the bundle
			AssetConfig assetConfigFromBundle = new AssetConfig("WildShootoutHD.unity3d");
			
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfigFromBundle, "Alpha", 1);
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfigFromBundle, "NonAlpha", 4);
			// JSON files
			assetConfigFromBundle.AddFileToLoad(new AssetData("WildShootout_UnityHD", AssetType.Text));
			// SetupLoaders asks for these two text files by the same names, so a rename here must
			// be matched there.
			assetConfigFromBundle.AddFileToLoad(new AssetData("WildShootout96Percent", AssetType.Text));
			
			// Registers eleven compositions, each sized to the map's viewWidth and viewHeight;
			// SetupAEComps later fetches them by these names.
			AddWarppedAssets(assetConfigFromBundle);
			
			// The first name in each sound entry is the key that SetupSounds fetches.
			AddSoundsToConfig(assetConfigFromBundle);
			
			assetConfigs.Add(assetConfigFromBundle);
		}
		
		//
		// call this function to prepare your asset objects after initializing the assetconfig
		//
		protected override void InitializeAssets()
		{
			// SetupTileMaps must run before SetupAnimatedTileMaps, because the animated maps are
			// constructed from the tile map fields and would receive nulls if the order were
			// swapped.
			base.InitializeAssets();
			
			SetupLoaders();
			
			SetupTextures();
			SetupTileMaps();
			SetupFonts();
			
			SetupSounds();
			
			SetupAEComps();
			SetupAnimatedTileMaps();
			SetupParticles();
			
		}
		
		
		private void SetupLoaders()
		{
			// These names must match the text files added in InitAssetConfigs.
			coordLoader = GetCoordLoader("WildShootout_UnityHD");
			mathLoader = GetMathLoader("WildShootout96Percent", false, false);
		}
		
		private void SetupParticles()
		{
		}
		
		private void SetupTextures()
		{
			pTexture_Background = GetPhantomTextureFromJSON("Background");
			pTexture_FSBackground = GetPhantomTextureFromJSON("FSBackground");
			
			pTexture_WinLines = GetPhantomTextureFromJSON("WinLines");
			pTexture_WinRules = GetPhantomTextureFromJSON("WinRules");
			
			pTexture_Wood = GetPhantomTextureFromJSON("Wood");
			
			pTexture_HelpPageShootOutLogo = GetPhantomTextureFromJSON("HelpPageShootOutLogo");
			
			pTexture_Help01Text01 = GetPhantomTextureFromJSON("Help01Text01");
			pTexture_Help01Text02 = GetPhantomTextureFromJSON("Help01Text02");
			pTexture_Help01Text03 = GetPhantomTextureFromJSON("Help01Text03");
			
			pTexture_Help02Text01 = GetPhantomTextureFromJSON("Help02Text01");
			pTexture_Help02Text02 = GetPhantomTextureFromJSON("Help02Text02");
			pTexture_Help03Text01 = GetPhantomTextureFromJSON("Help03Text01");
			pTexture_Help03Text02 = GetPhantomTextureFromJSON("Help03Text02");
			
			pTexture_Help04Text01 = GetPhantomTextureFromJSON("Help04Text01");
			pTexture_Help04Text02 = GetPhantomTextureFromJSON("Help04Text02");
			pTexture_Help04Text03 = GetPhantomTextureFromJSON("Help04Text03");
			
			pTexture_HelpBasePaylines01 = GetPhantomTextureFromJSON("HelpBasePaylines01");
			pTexture_HelpBasePaylines02 = GetPhantomTextureFromJSON("HelpBasePaylines02");
			
			pTexture_HelpFSPaylines01 = GetPhantomTextureFromJSON("HelpFSPaylines01");
			pTexture_HelpFSPaylines02 = GetPhantomTextureFromJSON("HelpFSPaylines02");
			
			pTexture_HelpBackground = GetPhantomTextureFromJSON("HelpBackground");
			// The array position is one less than the number in the name, for example index 2 is
			// SherrifFrameReel03. Code that uses the COORDS constants for these frames must map
			// between the two orders.
			pTexture_SherrifFrameReel = new PhantomTexture[]{
				GetPhantomTextureFromJSON("SherrifFrameReel01"), 
				GetPhantomTextureFromJSON("SherrifFrameReel02"), 
				GetPhantomTextureFromJSON("SherrifFrameReel03"), 
				GetPhantomTextureFromJSON("SherrifFrameReel04"), 
				GetPhantomTextureFromJSON("SherrifFrameReel05"), 
				GetPhantomTextureFromJSON("SherrifFrameReel06")};
		}
		
		private void SetupAEComps()
		{
			aeComp_BonusHitAECompData = GetAeComposition("BonusHitAECompData");
			aeComp_BonusTriggerAECompData = GetAeComposition("BonusTriggerAECompData");
			
			aeComp_FSBonusHitAECompData = GetAeComposition("FSBonusHitAECompData");
			aeComp_FSBonusTriggerAECompData = GetAeComposition("FSBonusTriggerAECompData");
			
			aeComp_BonusTriggerAECompData = GetAeComposition("BonusTriggerAECompData");
			aeComp_SheriffWildTextAECompData = GetAeComposition("SheriffWildTextAECompData");
			aeComp_FSWildAECompData = GetAeComposition("FSWildAECompData");
			aeComp_WildAECompData = GetAeComposition("WildAECompData");
			
			// Slot 0 is the base game and slot 1 the free spins, the same split as the background
			// array below.
			aeComp_SheriffWildCompData = new AnimatingAEComposition[2];
			
			aeComp_SheriffWildCompData[0] = GetAeComposition("SheriffWildAECompData");
			aeComp_SheriffWildCompData[1] = GetAeComposition("FSSheriffWildAECompData");
			
			aeComp_BackgroundAECompData = new AnimatingAEComposition[2];
			
			aeComp_BackgroundAECompData[0] = GetAeComposition("BackgroundAECompData");
			// Both backgrounds are flagged to loop, so they keep playing rather than stopping
			// after one pass.
			aeComp_BackgroundAECompData[0].SetLoopFlag(true);
			aeComp_BackgroundAECompData[1] = GetAeComposition("FSBackgroundAECompData");
			aeComp_BackgroundAECompData[1].SetLoopFlag(true);
		}
		
		private void SetupTileMaps()
		{
			// Frame indices follow the position in the name list, so the 12 names give frames 0 to
			// 11. These line up with symbol ids 0 to 11, for example frame 2 is BanditSymbol for
			// SYMBOL_BANDIT.
			pTileMap_MainStaticSymbols = GetPhantomTileMap(GetMainSymbolStringArray());
			pTileMap_FreeStaticSymbols = GetPhantomTileMap(GetFreeSymbolStringArray());
			
			// Each of these maps is built from a single name, so it has only frame 0, which is the
			// frame the animated maps below request.
			pTileMap_SheriffMainSymbolTop = GetPhantomTileMap(new string[]{"SherrifTopSymbol"});
			pTileMap_SheriffMainSymbolBottom = GetPhantomTileMap(new string[]{"SherrifBottomSymbol"});
			
			pTileMap_SheriffFreeSymbolTop = GetPhantomTileMap(new string[]{"FSSherrifTopSymbol"});
			pTileMap_SheriffFreeSymbolBottom = GetPhantomTileMap(new string[]{"FSSherrifBottomSymbol"});
			
			pTileMap_BadgeSymbolFullMain = GetPhantomTileMap(new string[]{"BadgeFullSymbol"});
			pTileMap_BadgeSymbolFullFree = GetPhantomTileMap(new string[]{"FSBadgeFullSymbol"});
			
			pTileMap_WildSymbolFullMain = GetPhantomTileMap(new string[]{"WildFullSymbol"});
			pTileMap_WildSymbolFullFree = GetPhantomTileMap(new string[]{"FSWildFullSymbol"});
		}
		
		private void SetupAnimatedTileMaps()
		{
			// Each entry is indexed by symbol id. For example, SYMBOL_HEART (10) gets frame 10 of
			// the static map, which is HeartSymbol. Wild (0) and bonus (11) use their own
			// full-symbol maps instead of static frames 0 and 11, so those two static frames are
			// never animated here.
			pAnims_Main = new AnimatingTileMap[WildShootoutSlotEnumsHD.SYMBOL_COUNT];
			
			// Wild takes frame 0 of its own single-frame full map.
			pAnims_Main[0] = new AnimatingTileMap(pTileMap_WildSymbolFullMain, null, 0, 0, 0, 16.0f);
			
			// Ids 1 to 10 take the static frame with the same number.
			pAnims_Main[1] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 1, 0, 0, 16.0f);
			pAnims_Main[2] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 2, 0, 0, 16.0f);
			pAnims_Main[3] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 3, 0, 0, 16.0f);
			pAnims_Main[4] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 4, 0, 0, 16.0f);
			pAnims_Main[5] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 5, 0, 0, 16.0f);
			pAnims_Main[6] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 6, 0, 0, 16.0f);
			pAnims_Main[7] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 7, 0, 0, 16.0f);
			pAnims_Main[8] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 8, 0, 0, 16.0f);
			pAnims_Main[9] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 9, 0, 0, 16.0f);
			pAnims_Main[10] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 10, 0, 0, 16.0f);
			
			// Bonus id 11 takes frame 0 of the badge full map.
			pAnims_Main[11] = new AnimatingTileMap(pTileMap_BadgeSymbolFullMain, null, 0, 0, 0, 16.0f);
			
			// Ids 12 and 13 draw the top and bottom halves of the sheriff from separate maps.
			pAnims_Main[12] = new AnimatingTileMap(pTileMap_SheriffMainSymbolTop, null, 0, 0, 0, 16.0f);
			pAnims_Main[13] = new AnimatingTileMap(pTileMap_SheriffMainSymbolBottom, null, 0, 0, 0, 16.0f);
			
			// SYMBOL_SHERIFF_WILD (14) reuses static frame 1, so it looks the same as the plain
			// sheriff symbol 1.
			pAnims_Main[14] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 1, 0, 0, 16.0f);
			
			// Ids 15 and 16 reuse the same top and bottom maps as ids 12 and 13.
			pAnims_Main[15] = new AnimatingTileMap(pTileMap_SheriffMainSymbolTop, null, 0, 0, 0, 16.0f);
			pAnims_Main[16] = new AnimatingTileMap(pTileMap_SheriffMainSymbolBottom, null, 0, 0, 0, 16.0f);
			
			
			// Mirrors pAnims_Main entry by entry but draws from the free-spin maps. A change to
			// one table needs the same change in the other to keep ids matched.
			pAnims_Free = new AnimatingTileMap[WildShootoutSlotEnumsHD.SYMBOL_COUNT];
			
			pAnims_Free[0] = new AnimatingTileMap(pTileMap_WildSymbolFullFree, null, 0, 0, 0, 16.0f);
			
			pAnims_Free[1] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 1, 0, 0, 16.0f);
			pAnims_Free[2] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 2, 0, 0, 16.0f);
			pAnims_Free[3] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 3, 0, 0, 16.0f);
			pAnims_Free[4] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 4, 0, 0, 16.0f);
			pAnims_Free[5] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 5, 0, 0, 16.0f);
			pAnims_Free[6] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 6, 0, 0, 16.0f);
			pAnims_Free[7] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 7, 0, 0, 16.0f);
			pAnims_Free[8] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 8, 0, 0, 16.0f);
			pAnims_Free[9] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 9, 0, 0, 16.0f);
			pAnims_Free[10] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 10, 0, 0, 16.0f);
			
			pAnims_Free[11] = new AnimatingTileMap(pTileMap_BadgeSymbolFullFree, null, 0, 0, 0, 16.0f);
			
			pAnims_Free[12] = new AnimatingTileMap(pTileMap_SheriffFreeSymbolTop, null, 0, 0, 0, 16.0f);
			pAnims_Free[13] = new AnimatingTileMap(pTileMap_SheriffFreeSymbolBottom, null, 0, 0, 0, 16.0f);
			
			pAnims_Free[14] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 1, 0, 0, 16.0f);
			
			pAnims_Free[15] = new AnimatingTileMap(pTileMap_SheriffFreeSymbolTop, null, 0, 0, 0, 16.0f);
			pAnims_Free[16] = new AnimatingTileMap(pTileMap_SheriffFreeSymbolBottom, null, 0, 0, 0, 16.0f);
		}
		
		private void SetupSounds()
		{
			// Each name must equal the first argument of an AssetData entry in AddSoundsToConfig.
			pSample_WS_SLOT_INTRO = GetPhantomSample("SND_WS_SLOT_INTRO", true);
			pSample_BONUS_MUSIC_END = GetPhantomSample("SND_BONUS_MUSIC_END", true);
			pSample_BONUS_MUSIC_LOOP = GetPhantomSample("SND_BONUS_MUSIC_LOOP", true);
			pSample_BONUS_TALLY = GetPhantomSample("SND_BONUS_TALLY", true);
			// Slots 1 and 3, and likewise slots 2 and 4, are fetched under the same name.
			pSample_BONUS_TRIGGER[0] = GetPhantomSample("SND_BONUS_TRIGGER_2", true);
			pSample_BONUS_TRIGGER[1] = GetPhantomSample("SND_BONUS_TRIGGER_4", true);
			pSample_BONUS_TRIGGER[2] = GetPhantomSample("SND_BONUS_TRIGGER_5", true);
			pSample_BONUS_TRIGGER[3] = GetPhantomSample("SND_BONUS_TRIGGER_4", true);
			pSample_BONUS_TRIGGER[4] = GetPhantomSample("SND_BONUS_TRIGGER_5", true);
			pSample_EXP_WILD_BASE_GAME = GetPhantomSample("SND_EXP_WILD_BASE_GAME", true);
			pSample_EXP_WILD_FREESPIN = GetPhantomSample("SND_EXP_WILD_FREESPIN", true);
			pSample_NORVATIX[0] = GetPhantomSample("SND_NORVATIX1", true);
			pSample_NORVATIX[1] = GetPhantomSample("SND_NORVATIX2", true);
			pSample_NORVATIX[2] = GetPhantomSample("SND_NORVATIX3", true);
			pSample_NORVATIX[3] = GetPhantomSample("SND_NORVATIX4", true);
			pSample_NORVATIX[4] = GetPhantomSample("SND_NORVATIX5", true);
			pSample_NORVATIX[5] = GetPhantomSample("SND_NORVATIX6", true);
			pSample_NORVATIX[6] = GetPhantomSample("SND_NORVATIX7", true);
			pSample_NORVATIX[7] = GetPhantomSample("SND_NORVATIX8", true);
			pSample_NORVATIX[8] = GetPhantomSample("SND_NORVATIX9", true);
			pSample_NORVATIX[9] = GetPhantomSample("SND_NORVATIX10", true);
			pSample_NORVATIX[10] = GetPhantomSample("SND_NORVATIX11", true);
			pSample_NORVATIX[11] = GetPhantomSample("SND_NORVATIX12", true);
			pSample_WILD_GUNSHOT = GetPhantomSample("SND_WILD_GUNSHOT", true);
			// Slot n holds INTRO(n+1), so slot 2 holds INTRO3.
			pSample_WILD_SHOOTOUT_INTRO_LOOP[0] = GetPhantomSample("SND_WILD_SHOOTOUT_INTRO1_LOOP", true);
			pSample_WILD_SHOOTOUT_INTRO_LOOP[1] = GetPhantomSample("SND_WILD_SHOOTOUT_INTRO2_LOOP", true);
			pSample_WILD_SHOOTOUT_INTRO_LOOP[2] = GetPhantomSample("SND_WILD_SHOOTOUT_INTRO3_LOOP", true);
		}
		
		private void SetupFonts()
		{
		}
		
		private void AddSoundsToConfig(AssetConfig assetConfigFromBundle)
		{
			// The sounds are registered in a different order from the array slots, for example
			// NORVATIX10 comes right after NORVATIX1. SetupSounds places each one by name, so
			// SND_NORVATIX10 still lands in slot 9.
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_BONUS_MUSIC_END", "BONUS_MUSIC_END", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_WS_SLOT_INTRO", "WS_SLOT_INTRO", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_BONUS_MUSIC_LOOP", "BONUS_MUSIC_LOOP", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_BONUS_TALLY", "BONUS_TALLY", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_BONUS_TRIGGER_2", "BONUS_TRIGGER_2", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_BONUS_TRIGGER_4", "BONUS_TRIGGER_4", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_BONUS_TRIGGER_5", "BONUS_TRIGGER_5", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_EXP_WILD_BASE_GAME", "EXP_WILD_BASE_GAME", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_EXP_WILD_FREESPIN", "EXP_WILD_FREESPIN", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_NORVATIX1", "NORVATIX1", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_NORVATIX10", "NORVATIX10", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_NORVATIX11", "NORVATIX11", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_NORVATIX12", "NORVATIX12", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_NORVATIX2", "NORVATIX2", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_NORVATIX3", "NORVATIX3", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_NORVATIX4", "NORVATIX4", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_NORVATIX5", "NORVATIX5", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_NORVATIX6", "NORVATIX6", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_NORVATIX7", "NORVATIX7", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_NORVATIX8", "NORVATIX8", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_NORVATIX9", "NORVATIX9", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_WILD_GUNSHOT", "WILD_GUNSHOT", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_WILD_SHOOTOUT_INTRO1_LOOP", "WILD_SHOOTOUT_INTRO1_LOOP", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_WILD_SHOOTOUT_INTRO2_LOOP", "WILD_SHOOTOUT_INTRO2_LOOP", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_WILD_SHOOTOUT_INTRO3_LOOP", "WILD_SHOOTOUT_INTRO3_LOOP", AssetType.Audio));
		}
		
		private void AddWarppedAssets(AssetConfig assetConfigFromBundle)
		{
			// Each composition is registered with its type and the view size inherited from the
			// base map.
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("BonusHitAECompData", typeof(AnimatingAEComposition),
				viewWidth, viewHeight));
			
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("BonusTriggerAECompData", typeof(AnimatingAEComposition),
				viewWidth, viewHeight));
			
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("FSBonusHitAECompData", typeof(AnimatingAEComposition),
				viewWidth, viewHeight));
			
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("FSBonusTriggerAECompData", typeof(AnimatingAEComposition),
				viewWidth, viewHeight));
			
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("BackgroundAECompData", typeof(AnimatingAEComposition),
				viewWidth, viewHeight));
			
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("FSBackgroundAECompData", typeof(AnimatingAEComposition),
				viewWidth, viewHeight));
			
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("FSWildAECompData", typeof(AnimatingAEComposition),
				viewWidth, viewHeight));
			
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("WildAECompData", typeof(AnimatingAEComposition),
				viewWidth, viewHeight));
			
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("SheriffWildAECompData", typeof(AnimatingAEComposition),
				viewWidth, viewHeight));
			
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("FSSheriffWildAECompData", typeof(AnimatingAEComposition),
				viewWidth, viewHeight));
			
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("SheriffWildTextAECompData", typeof(AnimatingAEComposition),
				viewWidth, viewHeight));
		}
		
		//
		// utils
		//
		private string[] GetMainSymbolStringArray()
		{
			// The position in this list becomes the tile map frame index, and it must follow
			// symbol ids 0 to 11. Inserting or reordering a name shifts every frame after it and
			// breaks the pAnims lookups.
			return new string[]{
				"WildSymbol", 
				"SherrifSymbol", 
				"BanditSymbol", 
				"LadySymbol", 
				"BulletsSymbol", 
				"LootSymbol", 
				"HatSymbol", 
				"SpadeSymbol", 
				"DiamondSymbol", 
				"ClubSymbol", 
				"HeartSymbol", 
				"BadgeSymbol"};
		}
		
		/// <summary>
		/// The same order as the main list with an FS prefix. Keeping both in step lets pAnims_Free
		/// use the same frame numbers as pAnims_Main.
		/// </summary>
		private string[] GetFreeSymbolStringArray()
		{
			return new string[]{
				"FSWildSymbol", 
				"FSSherrifSymbol", 
				"FSBanditSymbol", 
				"FSLadySymbol", 
				"FSBulletsSymbol", 
				"FSLootSymbol", 
				"FSHatSymbol", 
				"FSSpadeSymbol", 
				"FSDiamondSymbol", 
				"FSClubSymbol", 
				"FSHeartSymbol", 
				"FSBadgeSymbol"};
		}
	}
}
