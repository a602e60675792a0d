/*
 * Declares which files one slot game needs from its asset bundle, then resolves them by name into
 * public fields: tile maps, textures, two animation tables, a math loader, a coord loader and
 * audio samples. InitAssetConfigs describes every file and appends that description to the
 * inherited assetConfigs list. InitializeAssets later asks the inherited Get helpers for the same
 * names. The sample, math and coord keys requested there are the exact strings registered in
 * InitAssetConfigs, so the two methods must change together. Inside InitializeAssets, tile maps
 * are built first and the two 56-slot animation tables are built on top of them.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst.NeptunesQuest
{
    /// <summary>
    /// The public fields are assigned in InitializeAssets; before it runs, the single fields are
    /// null and the preallocated arrays hold only null entries.
    /// </summary>
    public class NeptunesQuestAssetMap : AssetMap
    {
		#region DRAWABLES
		/// <summary>
		/// Reel backgrounds for base play and free spins, read by the JSON names "BaseReelPlate"
		/// and "FSReelPlate".
		/// </summary>
		public PhantomTexture pTexture_ReelPlateDrawable;
		public PhantomTexture pTexture_FreeSpinReelPlateDrawable;
		#endregion
		#region TILEMAPS
		/// <summary>
		/// Twelve-entry symbol sheets; the animation tables pick an entry from these by number
		/// rather than by name.
		/// </summary>
		public PhantomTileMap pTileMap_MainStaticSymbols;
		/// <summary>
		/// Top and bottom halves of the tall symbols, listed in the same order as the normal sheet
		/// so one number selects the same symbol in all three.
		/// </summary>
		public PhantomTileMap pTileMap_BigTopMainStaticSymbols;
		public PhantomTileMap pTileMap_BigBotMainStaticSymbols;

		/// <summary>
		/// Free-spin counterparts of the three main sheets, built from their own name lists and
		/// used only by pAnimTilemap_Free.
		/// </summary>
		public PhantomTileMap pTileMap_FreeStaticSymbols;
		public PhantomTileMap pTileMap_BigTopFreeStaticSymbols;
		public PhantomTileMap pTileMap_BigBotFreeStaticSymbols;

		/// <summary>
		/// Built from the 21 names SuperWild_01 to SuperWild_21.
		/// </summary>
		public PhantomTileMap pTileMap_FullKraken;
		/// <summary>
		/// Both anticipation maps are built from eleven two-digit names numbered _01 to _11.
		/// </summary>
		public PhantomTileMap pTileMap_BaseAnticipationReel;
		public PhantomTileMap pTileMap_BaseAnticpationSymbol;
        public PhantomTileMap pTileMap_InfoText;
        public PhantomTileMap pTileMap_BonusHit;
		/// <summary>
		/// Built from 25 names; it backs both the animated slot 54 and the single-frame slot 55 in
		/// each animation table.
		/// </summary>
		public PhantomTileMap pTileMap_BonusSymbol;
		/// <summary>
		/// Built from Wild_01 to Wild_31; slots 0 and 12 of the main table run through all of its
		/// frames.
		/// </summary>
		public PhantomTileMap pTileMap_WildSymbol;
		#endregion
		#region TEXTURES
		/// <summary>
		/// These array lengths are the loop bounds in InitializeAssets, so resizing one changes how
		/// many Page or Bubble names are requested.
		/// </summary>
		public PhantomTexture[] pTextures_HelpPage = new PhantomTexture[7];
		public PhantomTexture[] pTextures_Bubble = new PhantomTexture[2];
		#endregion
		#region ANIMATION_TILEMAPS
		/// <summary>
		/// Both tables hold 56 slots in one layout: 0 and 12 wild, 1-11 and 13-23 sheet frames
		/// 1-11, 24-35 tall-top frames 0-11, 36-47 tall-bottom frames 0-11, 48-53 large kraken
		/// maps, 54 and 55 bonus symbol.
		/// </summary>
		public AnimatingTileMap[] pAnimTilemap_Main;
		public AnimatingTileMap[] pAnimTilemap_Free;
		#endregion
		#region FULLSCREEN_ANIMATIONS
		/// <summary>
		/// Six one-name tile maps; entry i gets "SuperWild0" + (i + 1) + "Symbol", which gives
		/// two-digit names only while the array holds at most nine entries.
		/// </summary>
		public PhantomTileMap[] pTileMap_LargeKrakenWild = new PhantomTileMap[6];
		#endregion
		#region SAMPLES
		public PhantomSample pSample_Anticipation;
		public PhantomSample pSample_BaseGameBangUp;
        public PhantomSample pSample_BaseGameStinger;
        public PhantomSample[] pSamples_BonusTrigger = new PhantomSample[3];
        public PhantomSample pSample_FreeSpinBangup;
        public PhantomSample[] pSample_FreeSpinStingers = new PhantomSample[5];
        public PhantomSample pSample_FreeSpinLoop;
        public PhantomSample pSample_AmbienceLoop;
		public PhantomSample pSample_TheKraken;
		public PhantomSample pSample_WaterSplash;
		#endregion
		#region MATHS
		/// <summary>
		/// Built from the text asset NeptunesQuestMathData registered in InitAssetConfigs.
		/// </summary>
		public MathLoader ml_NeptunesQuest;
		#endregion
		#region COORDS
		/// <summary>
		/// Built from the text asset NeptunesQuestUnity_ScreenCoords registered in
		/// InitAssetConfigs.
		/// </summary>
		public CoordLoader cl_NeptunesQuest;
		#endregion

		/// <summary>
		/// The body is empty; it only passes the atlas to AssetMap, and every field is filled later
		/// by InitializeAssets.
		/// </summary>
		public NeptunesQuestAssetMap(Atlas atlas) : base(atlas) { }

		#region INIT_ASSET_CONFIGS
		/// <summary>
		/// base.InitAssetConfigs runs before this game's entry is built. The new AssetConfig names
		/// the one bundle, collects every file, and is appended to assetConfigs only at the end,
		/// once all files are on it.
		/// </summary>
		protected override void InitAssetConfigs()
        {
            base.InitAssetConfigs();

            AssetConfig ac = new AssetConfig(
				"NeptunesQuest.unity3d"
                );

            // Adds AlphaAssets1 to AlphaAssets8; the + 1 makes the names 1-based, so i = 0 gives
            // "AlphaAssets1".
            for (int i = 0; i < 8; i++)
                ac.AddFileToLoad(new JsonAssetData("AlphaAssets" + (i + 1)));
            // Adds NonAlphaAssets1 to NonAlphaAssets7 with the same 1-based naming.
            for (int i = 0; i < 7; i++)
                ac.AddFileToLoad(new JsonAssetData("NonAlphaAssets" + (i + 1)));

			// These two names are the keys GetMathLoader and GetCoordLoader receive in
			// InitializeAssets, so each must be identical on both sides.
			ac.AddFileToLoad(new AssetData("NeptunesQuestMathData", AssetType.Text));
			ac.AddFileToLoad(new AssetData("NeptunesQuestUnity_ScreenCoords", AssetType.Text));

			// Two more JSON files from the same bundle, named ReelPlates1 and ReelPlates2.
			ac.AddFileToLoad(new JsonAssetData("ReelPlates1"));
			ac.AddFileToLoad(new JsonAssetData("ReelPlates2"));

			// Each audio entry takes an SND_ key and a second name; the SND_ key is the string
			// InitializeAssets passes to GetPhantomSample.
			ac.AddFileToLoad(new AssetData("SND_ANTICIPATION",
                "ANTICIPATION", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_bangup5",
                "bangup5", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_bangup5stinger",
                "bangup5stinger", AssetType.Audio));
            // Only two bonus-trigger sounds are registered, although pSamples_BonusTrigger has
            // three entries.
            ac.AddFileToLoad(new AssetData("SND_BonusTrigger1",
				"BonusTrigger1", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_BonusTrigger2",
				"BonusTrigger2", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_Neptune_FreeSpin_Bangups",
                "Neptune_FreeSpin_Bangups", AssetType.Audio));
            // Three end variants; InitializeAssets spreads them over the five
            // pSample_FreeSpinStingers entries.
            ac.AddFileToLoad(new AssetData("SND_Neptune_FreeSpin_Bangups_End_A_Sharp",
                "Neptune_FreeSpin_Bangups_End_A_Sharp", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_Neptune_FreeSpin_Bangups_End_B",
                "Neptune_FreeSpin_Bangups_End_B", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_Neptune_FreeSpin_Bangups_End_C",
                "Neptune_FreeSpin_Bangups_End_C", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_Neptune_FreeSpins",
                "Neptune_FreeSpins", AssetType.Audio));
            // Its SND_ key is the one pSample_AmbienceLoop requests.
            ac.AddFileToLoad(new AssetData("SND_NeptuneDMB_Ambience_LOOP",
                "NeptuneDMB_Ambience_LOOP", AssetType.Audio));

			ac.AddFileToLoad(new AssetData("SND_TheKraken",
				"TheKraken", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_Water_Splash",
                "Water_Splash", AssetType.Audio));

			// Appending last means the list receives the config only after every file has been
			// added to it.
			assetConfigs.Add(ac);
        }
        #endregion

        #region INIT_ASSETS
        /// <summary>
        /// Works in a fixed order: name lists, tile maps built from them, the two animation tables
        /// built on those maps, then textures, loaders and samples. The tables call GetNumFrames on
        /// pTileMap_WildSymbol and pTileMap_BonusSymbol, so both must be assigned before the table
        /// block or the calls hit null.
        /// </summary>
        protected override void InitializeAssets()
		{
			#region WRAPPER_CONSTRUCTION
			//Anticipation Wrappers
			string[] anticipationSymbolWrapper = new string[11];
			string[] anticipationReelWrapper = new string[11];

			int loop;
			for (loop = 0; loop < anticipationSymbolWrapper.Length; loop++)
			{
				// Names are padded to two digits: for loop < 9 the "_0" prefix is used, so loop 0
				// gives "AnticipationSymbol_01" and loop 10 gives "AnticipationSymbol_11".
				if (loop < 9) anticipationSymbolWrapper[loop] = "AnticipationSymbol_0" + (loop + 1);
				else anticipationSymbolWrapper[loop] = "AnticipationSymbol_" + (loop + 1);
			}
			for (loop = 0; loop < anticipationReelWrapper.Length; loop++)
			{
				// Same two-digit rule as the symbol names, giving AnticipationReel_01 to
				// AnticipationReel_11.
				if (loop < 9) anticipationReelWrapper[loop] = "AnticipationReel_0" + (loop + 1);
				else anticipationReelWrapper[loop] = "AnticipationReel_" + (loop + 1);
			}

			string[] infoTextWrapper = new string[5];
			for (loop = 0; loop < infoTextWrapper.Length; loop++)
			{
				// loop + 1 never goes above 5 here, so the fixed "_0" always gives two digits:
				// InfoText_01 to InfoText_05.
				infoTextWrapper[loop] = "InfoText_0" + (loop + 1);
			}

			string[] bonusHitWrapper = new string[6];
			for (loop = 0; loop < bonusHitWrapper.Length; loop++)
			{
				// loop + 1 stays at 6 or below, so the names are BonusHit_01 to BonusHit_06.
				bonusHitWrapper[loop] = "BonusHit_0" + (loop + 1);
			}

			string[] bonusSymbolWrapper = new string[25];
			for (loop = 0; loop < bonusSymbolWrapper.Length; loop++)
			{
				bonusSymbolWrapper[loop] = "BonusTrigger_0" + (loop + 1);
			}

            // The 21 padded names SuperWild_01 to SuperWild_21; they become pTileMap_FullKraken,
            // not the wild symbol map.
            string[] wildSymbolWrapper = new string[21];
            for (loop = 0; loop < wildSymbolWrapper.Length; loop++)
            {
                if (loop < 9) wildSymbolWrapper[loop] = "SuperWild_0" + (loop + 1);
                else wildSymbolWrapper[loop] = "SuperWild_" + (loop + 1);
            }



            string[] wildSymbolStaticWrapper = new string[31];
			for (loop = 0; loop < wildSymbolStaticWrapper.Length; loop++)
			{
                // loop 9 is the first value to drop the padding zero, giving "Wild_10"; the last
                // name is "Wild_31".
                if (loop < 9) wildSymbolStaticWrapper[loop] = "Wild_0" + (loop + 1);
                else wildSymbolStaticWrapper[loop] = "Wild_" + (loop + 1);
            }

			string[] wildSymbolLandedWrapper = new string[31];
			for (loop = 0; loop < wildSymbolLandedWrapper.Length; loop++)
			{
				if (loop < 9) wildSymbolLandedWrapper[loop] = "Wild_0" + (loop + 1);
				else wildSymbolLandedWrapper[loop] = "Wild_" + (loop + 1);
			}
			#endregion

			// Each GetPhantomTileMap call gathers one name list into one tile map; the field
			// receiving it is decided here, not by the list name.
			pTileMap_BaseAnticipationReel = GetPhantomTileMap(anticipationReelWrapper);
			pTileMap_BaseAnticpationSymbol = GetPhantomTileMap(anticipationSymbolWrapper);
			pTileMap_InfoText = GetPhantomTileMap(infoTextWrapper);

			pTileMap_BonusHit = GetPhantomTileMap(bonusHitWrapper);
			pTileMap_BonusSymbol = GetPhantomTileMap(bonusSymbolWrapper);
			pTileMap_FullKraken = GetPhantomTileMap(wildSymbolWrapper);


			// Must be assigned before the animation tables, because slots 0 and 12 read its frame
			// count while they are constructed.
			pTileMap_WildSymbol = GetPhantomTileMap(wildSymbolStaticWrapper);
			

			#region STATIC_SYMBOLS
			// List order must match the other five symbol lists: the animation tables select by
			// number, so number 3 in every sheet refers to the SeaBull entry.
			string[] mainStaticSymbols = {
                "WildSymbol",
                "NeptuneSymbol",
                "SalaciaSymbol",
                "SeaBullSymbol",
                "TridentSymbol",
                "FishSymbol",
                "ShellSymbol",
                "StarFishSymbol",
                "AceSymbol",
                "KingSymbol",
                "QueenSymbol",
                "JackSymbol"
            };

            // Same order as mainStaticSymbols, so index n is the top half of the symbol at index n
            // there.
            string[] bigTopMainStaticSymbols = {
                "BigWild01SymbolFS",
                "BigNeptune01SymbolFS",
                "BigSalacia01SymbolFS",
                "BigSeaBull01SymbolFS",
                "BigTrident01SymbolFS",
                "BigFish01SymbolFS",
                "BigShell01SymbolFS",
                "BigStarFish01SymbolFS",
                "BigAce01SymbolFS",
                "BigKing01SymbolFS",
                "BigQueen01SymbolFS",
                "BigJack01SymbolFS"
            };

			// Bottom halves in that same order; slot 36 + n of each table uses index n.
			string[] bigBotMainStaticSymbols = {
                "BigWild02SymbolFS",
                "BigNeptune02SymbolFS",
                "BigSalacia02SymbolFS",
                "BigSeaBull02SymbolFS",
                "BigTrident02SymbolFS",
                "BigFish02SymbolFS",
                "BigShell02SymbolFS",
                "BigStarFish02SymbolFS",
                "BigAce02SymbolFS",
                "BigKing02SymbolFS",
                "BigQueen02SymbolFS",
                "BigJack02SymbolFS"
            };

			// Builds six one-name maps: i = 0 asks for "SuperWild01Symbol" and i = 5 for
			// "SuperWild06Symbol". They must exist before slots 48 to 53 are filled.
			for (int i = 0; i < pTileMap_LargeKrakenWild.Length; i++)
			{
				string[] swrappers = {
				"SuperWild0" + (i + 1) + "Symbol",
				};

				pTileMap_LargeKrakenWild[i] = GetPhantomTileMap(swrappers);
			}

            // Same order as the main list; only index 0 keeps the plain "WildSymbol" name, while
            // the other entries carry the FS suffix.
            string[] freeStaticSymbols = {
                "WildSymbol",
                "NeptuneSymbolFS",
                "SalaciaSymbolFS",
                "SeaBullSymbolFS",
                "TridentSymbolFS",
                "FishSymbolFS",
                "ShellSymbolFS",
                "StarFishSymbolFS",
                "AceSymbolFS",
                "KingSymbolFS",
                "QueenSymbolFS",
                "JackSymbolFS"
            };

            string[] bigTopFreeStaticSymbols = {
                "BigWild01SymbolFS",
                "BigNeptune01SymbolFS",
                "BigSalacia01SymbolFS",
                "BigSeaBull01SymbolFS",
                "BigTrident01SymbolFS",
                "BigFish01SymbolFS",
                "BigShell01SymbolFS",
                "BigStarFish01SymbolFS",
                "BigAce01SymbolFS",
                "BigKing01SymbolFS",
                "BigQueen01SymbolFS",
                "BigJack01SymbolFS"
            };

            string[] bigBotFreeStaticSymbols = {
                "BigWild02SymbolFS",
                "BigNeptune02SymbolFS",
                "BigSalacia02SymbolFS",
                "BigSeaBull02SymbolFS",
                "BigTrident02SymbolFS",
                "BigFish02SymbolFS",
                "BigShell02SymbolFS",
                "BigStarFish02SymbolFS",
                "BigAce02SymbolFS",
                "BigKing02SymbolFS",
                "BigQueen02SymbolFS",
                "BigJack02SymbolFS"
            };

            // All six sheets must be assigned here, ahead of the animation tables that take
            // references to them.
            pTileMap_MainStaticSymbols = GetPhantomTileMap(mainStaticSymbols);
            pTileMap_BigTopMainStaticSymbols = GetPhantomTileMap(bigTopMainStaticSymbols);
            pTileMap_BigBotMainStaticSymbols = GetPhantomTileMap(bigBotMainStaticSymbols);

            pTileMap_FreeStaticSymbols = GetPhantomTileMap(freeStaticSymbols);
            pTileMap_BigTopFreeStaticSymbols = GetPhantomTileMap(bigTopFreeStaticSymbols);
            pTileMap_BigBotFreeStaticSymbols = GetPhantomTileMap(bigBotFreeStaticSymbols);
			#endregion

			#region BUILD_ANIMATING_TILEMAP
			//Build game specific animations
			pAnimTilemap_Main = new AnimatingTileMap[56];
			#region STATIC_SYMBOLS
			// Slot n takes frame n of the main sheet with a null second map; frame 0 is not used
			// in this block.
			pAnimTilemap_Main[1] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 1);
            pAnimTilemap_Main[2] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 2);
            pAnimTilemap_Main[3] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 3);
            pAnimTilemap_Main[4] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 4);
            pAnimTilemap_Main[5] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 5);
            pAnimTilemap_Main[6] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 6);
            pAnimTilemap_Main[7] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 7);
            pAnimTilemap_Main[8] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 8);
            pAnimTilemap_Main[9] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 9);
            pAnimTilemap_Main[10] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 10);
            pAnimTilemap_Main[11] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 11);

            // Repeats frames 1 to 11 at slots 13 to 23, with frame = slot − 12, so slot 17 gives
            // frame 5.
            pAnimTilemap_Main[13] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 1);
            pAnimTilemap_Main[14] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 2);
            pAnimTilemap_Main[15] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 3);
            pAnimTilemap_Main[16] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 4);
            pAnimTilemap_Main[17] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 5);
            pAnimTilemap_Main[18] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 6);
            pAnimTilemap_Main[19] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 7);
            pAnimTilemap_Main[20] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 8);
            pAnimTilemap_Main[21] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 9);
            pAnimTilemap_Main[22] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 10);
            pAnimTilemap_Main[23] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 11);

            // The tall-top block starts at frame 0: slot 24 + n gives frame n, so slot 29 gives
            // frame 5.
            pAnimTilemap_Main[24] = new AnimatingTileMap(pTileMap_BigTopMainStaticSymbols, null, 0);
            pAnimTilemap_Main[25] = new AnimatingTileMap(pTileMap_BigTopMainStaticSymbols, null, 1);
            pAnimTilemap_Main[26] = new AnimatingTileMap(pTileMap_BigTopMainStaticSymbols, null, 2);
            pAnimTilemap_Main[27] = new AnimatingTileMap(pTileMap_BigTopMainStaticSymbols, null, 3);
            pAnimTilemap_Main[28] = new AnimatingTileMap(pTileMap_BigTopMainStaticSymbols, null, 4);
            pAnimTilemap_Main[29] = new AnimatingTileMap(pTileMap_BigTopMainStaticSymbols, null, 5);
            pAnimTilemap_Main[30] = new AnimatingTileMap(pTileMap_BigTopMainStaticSymbols, null, 6);
            pAnimTilemap_Main[31] = new AnimatingTileMap(pTileMap_BigTopMainStaticSymbols, null, 7);
            pAnimTilemap_Main[32] = new AnimatingTileMap(pTileMap_BigTopMainStaticSymbols, null, 8);
            pAnimTilemap_Main[33] = new AnimatingTileMap(pTileMap_BigTopMainStaticSymbols, null, 9);
            pAnimTilemap_Main[34] = new AnimatingTileMap(pTileMap_BigTopMainStaticSymbols, null, 10);
            pAnimTilemap_Main[35] = new AnimatingTileMap(pTileMap_BigTopMainStaticSymbols, null, 11);

            // The tall-bottom block uses slot 36 + n for frame n, so slot 47 holds the last frame,
            // 11.
            pAnimTilemap_Main[36] = new AnimatingTileMap(pTileMap_BigBotMainStaticSymbols, null, 0);
            pAnimTilemap_Main[37] = new AnimatingTileMap(pTileMap_BigBotMainStaticSymbols, null, 1);
            pAnimTilemap_Main[38] = new AnimatingTileMap(pTileMap_BigBotMainStaticSymbols, null, 2);
            pAnimTilemap_Main[39] = new AnimatingTileMap(pTileMap_BigBotMainStaticSymbols, null, 3);
            pAnimTilemap_Main[40] = new AnimatingTileMap(pTileMap_BigBotMainStaticSymbols, null, 4);
            pAnimTilemap_Main[41] = new AnimatingTileMap(pTileMap_BigBotMainStaticSymbols, null, 5);
            pAnimTilemap_Main[42] = new AnimatingTileMap(pTileMap_BigBotMainStaticSymbols, null, 6);
            pAnimTilemap_Main[43] = new AnimatingTileMap(pTileMap_BigBotMainStaticSymbols, null, 7);
            pAnimTilemap_Main[44] = new AnimatingTileMap(pTileMap_BigBotMainStaticSymbols, null, 8);
            pAnimTilemap_Main[45] = new AnimatingTileMap(pTileMap_BigBotMainStaticSymbols, null, 9);
            pAnimTilemap_Main[46] = new AnimatingTileMap(pTileMap_BigBotMainStaticSymbols, null, 10);
            pAnimTilemap_Main[47] = new AnimatingTileMap(pTileMap_BigBotMainStaticSymbols, null, 11);
			#endregion
			#region SPINNING_SYMBOLS
			// Pairs the main sheet with the wild map and runs frames 0 to GetNumFrames() − 1,
			// which is 0 to 30 when the map holds all 31 names; slot 12 gets an identical but
			// separate instance.
			pAnimTilemap_Main[0] = new AnimatingTileMap(pTileMap_MainStaticSymbols, pTileMap_WildSymbol, 0, 0,
                pTileMap_WildSymbol.GetNumFrames() - 1, 16f);
            pAnimTilemap_Main[12] = new AnimatingTileMap(pTileMap_MainStaticSymbols, pTileMap_WildSymbol, 0, 0,
                pTileMap_WildSymbol.GetNumFrames() - 1, 16f);
            #endregion
            #region FULLSCREEN_SYMBOLS
			// Each large kraken map has one name, so frame 0 is the only frame it can show.
			pAnimTilemap_Main[48] = new AnimatingTileMap(pTileMap_LargeKrakenWild[0], null, 0);
			pAnimTilemap_Main[49] = new AnimatingTileMap(pTileMap_LargeKrakenWild[1], null, 0);
			pAnimTilemap_Main[50] = new AnimatingTileMap(pTileMap_LargeKrakenWild[2], null, 0);
			pAnimTilemap_Main[51] = new AnimatingTileMap(pTileMap_LargeKrakenWild[3], null, 0);
			pAnimTilemap_Main[52] = new AnimatingTileMap(pTileMap_LargeKrakenWild[4], null, 0);
			pAnimTilemap_Main[53] = new AnimatingTileMap(pTileMap_LargeKrakenWild[5], null, 0);
			#endregion

			// Slot 54 passes the bonus map as both arguments and runs it over all its frames; slot
			// 55 holds its frame 0 with no second map.
			pAnimTilemap_Main[54] = new AnimatingTileMap(pTileMap_BonusSymbol, pTileMap_BonusSymbol, 0, 0,
                pTileMap_BonusSymbol.GetNumFrames() - 1, 16f, false, 0f, 0, 0);
            pAnimTilemap_Main[55] = new AnimatingTileMap(pTileMap_BonusSymbol, null, 0);

            // The free table repeats the main layout slot for slot, so the same index gives the
            // matching symbol in either table.
            pAnimTilemap_Free = new AnimatingTileMap[56];
            #region STATIC_SYMBOLS
            // Frames 1 to 11 of the free sheet at slots 1 to 11, repeated at 13 to 23 with frame =
            // slot − 12.
            pAnimTilemap_Free[1] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 1);
            pAnimTilemap_Free[2] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 2);
            pAnimTilemap_Free[3] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 3);
            pAnimTilemap_Free[4] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 4);
            pAnimTilemap_Free[5] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 5);
            pAnimTilemap_Free[6] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 6);
            pAnimTilemap_Free[7] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 7);
            pAnimTilemap_Free[8] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 8);
            pAnimTilemap_Free[9] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 9);
            pAnimTilemap_Free[10] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 10);
            pAnimTilemap_Free[11] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 11);
            

            pAnimTilemap_Free[13] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 1);
            pAnimTilemap_Free[14] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 2);
            pAnimTilemap_Free[15] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 3);
            pAnimTilemap_Free[16] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 4);
            pAnimTilemap_Free[17] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 5);
            pAnimTilemap_Free[18] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 6);
            pAnimTilemap_Free[19] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 7);
            pAnimTilemap_Free[20] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 8);
            pAnimTilemap_Free[21] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 9);
            pAnimTilemap_Free[22] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 10);
            pAnimTilemap_Free[23] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 11);
            

            // Tall-top free halves at slot 24 + n for index n.
            pAnimTilemap_Free[24] = new AnimatingTileMap(pTileMap_BigTopFreeStaticSymbols, null, 0);
            pAnimTilemap_Free[25] = new AnimatingTileMap(pTileMap_BigTopFreeStaticSymbols, null, 1);
            pAnimTilemap_Free[26] = new AnimatingTileMap(pTileMap_BigTopFreeStaticSymbols, null, 2);
            pAnimTilemap_Free[27] = new AnimatingTileMap(pTileMap_BigTopFreeStaticSymbols, null, 3);
            pAnimTilemap_Free[28] = new AnimatingTileMap(pTileMap_BigTopFreeStaticSymbols, null, 4);
            pAnimTilemap_Free[29] = new AnimatingTileMap(pTileMap_BigTopFreeStaticSymbols, null, 5);
            pAnimTilemap_Free[30] = new AnimatingTileMap(pTileMap_BigTopFreeStaticSymbols, null, 6);
            pAnimTilemap_Free[31] = new AnimatingTileMap(pTileMap_BigTopFreeStaticSymbols, null, 7);
            pAnimTilemap_Free[32] = new AnimatingTileMap(pTileMap_BigTopFreeStaticSymbols, null, 8);
            pAnimTilemap_Free[33] = new AnimatingTileMap(pTileMap_BigTopFreeStaticSymbols, null, 9);
            pAnimTilemap_Free[34] = new AnimatingTileMap(pTileMap_BigTopFreeStaticSymbols, null, 10);
            pAnimTilemap_Free[35] = new AnimatingTileMap(pTileMap_BigTopFreeStaticSymbols, null, 11);

            // Tall-bottom free halves at slot 36 + n for index n.
            pAnimTilemap_Free[36] = new AnimatingTileMap(pTileMap_BigBotFreeStaticSymbols, null, 0);
            pAnimTilemap_Free[37] = new AnimatingTileMap(pTileMap_BigBotFreeStaticSymbols, null, 1);
            pAnimTilemap_Free[38] = new AnimatingTileMap(pTileMap_BigBotFreeStaticSymbols, null, 2);
            pAnimTilemap_Free[39] = new AnimatingTileMap(pTileMap_BigBotFreeStaticSymbols, null, 3);
            pAnimTilemap_Free[40] = new AnimatingTileMap(pTileMap_BigBotFreeStaticSymbols, null, 4);
            pAnimTilemap_Free[41] = new AnimatingTileMap(pTileMap_BigBotFreeStaticSymbols, null, 5);
            pAnimTilemap_Free[42] = new AnimatingTileMap(pTileMap_BigBotFreeStaticSymbols, null, 6);
            pAnimTilemap_Free[43] = new AnimatingTileMap(pTileMap_BigBotFreeStaticSymbols, null, 7);
            pAnimTilemap_Free[44] = new AnimatingTileMap(pTileMap_BigBotFreeStaticSymbols, null, 8);
            pAnimTilemap_Free[45] = new AnimatingTileMap(pTileMap_BigBotFreeStaticSymbols, null, 9);
            pAnimTilemap_Free[46] = new AnimatingTileMap(pTileMap_BigBotFreeStaticSymbols, null, 10);
            pAnimTilemap_Free[47] = new AnimatingTileMap(pTileMap_BigBotFreeStaticSymbols, null, 11);
			#endregion
            #region SPINNING_SYMBOLS
            // Unlike the main table, slots 0 and 12 use the two-argument constructor with the free
            // sheet twice and no frame range or rate.
            pAnimTilemap_Free[0] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, pTileMap_FreeStaticSymbols);
            pAnimTilemap_Free[12] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, pTileMap_FreeStaticSymbols);
            #endregion
            #region FULLSCREEN_SYMBOLS
			// These six entries wrap the same tile map objects that the main table wraps at slots
			// 48 to 53.
			pAnimTilemap_Free[48] = new AnimatingTileMap(pTileMap_LargeKrakenWild[0], null, 0);
			pAnimTilemap_Free[49] = new AnimatingTileMap(pTileMap_LargeKrakenWild[1], null, 0);
			pAnimTilemap_Free[50] = new AnimatingTileMap(pTileMap_LargeKrakenWild[2], null, 0);
			pAnimTilemap_Free[51] = new AnimatingTileMap(pTileMap_LargeKrakenWild[3], null, 0);
			pAnimTilemap_Free[52] = new AnimatingTileMap(pTileMap_LargeKrakenWild[4], null, 0);
			pAnimTilemap_Free[53] = new AnimatingTileMap(pTileMap_LargeKrakenWild[5], null, 0);
			#endregion

			// Built the same way as main slots 54 and 55, over the same pTileMap_BonusSymbol
			// object.
			pAnimTilemap_Free[54] = new AnimatingTileMap(pTileMap_BonusSymbol, pTileMap_BonusSymbol, 0, 0,
				pTileMap_BonusSymbol.GetNumFrames() - 1, 16f, false, 0f, 0, 0);
			pAnimTilemap_Free[55] = new AnimatingTileMap(pTileMap_BonusSymbol, null, 0);
			#endregion

			pTexture_ReelPlateDrawable = GetPhantomTextureFromJSON("BaseReelPlate");
			pTexture_FreeSpinReelPlateDrawable = GetPhantomTextureFromJSON("FSReelPlate");

			// Requests Page1 to Page7; the bound comes from the seven-entry field array.
			for (int i = 0; i < pTextures_HelpPage.Length; i++)
			{
				pTextures_HelpPage[i] = GetPhantomTextureFromJSON("Page" + (i + 1));
			}
			for (int i = 0; i < pTextures_Bubble.Length; i++)
			{
				// The fixed "0" gives Bubble01 and Bubble02 and keeps names two-digit only while
				// the array has at most nine entries.
				pTextures_Bubble[i] = GetPhantomTextureFromJSON("Bubble0" + (i + 1));
			}

            // Key and text asset name match InitAssetConfigs exactly; the two false flags are
            // passed through unchanged.
            ml_NeptunesQuest = GetMathLoader("NeptunesQuestMathData", false, false);
			cl_NeptunesQuest = GetCoordLoader("NeptunesQuestUnity_ScreenCoords");

			// Every key from here on is an SND_ key registered in InitAssetConfigs.
			pSample_Anticipation = GetPhantomSample("SND_ANTICIPATION", true);
            pSample_BaseGameBangUp = GetPhantomSample("SND_bangup5", true);
            pSample_BaseGameStinger = GetPhantomSample("SND_bangup5stinger", true);
            // Entries 0 and 1 both request SND_BonusTrigger1, and only entry 2 uses
            // SND_BonusTrigger2.
            pSamples_BonusTrigger[0] = GetPhantomSample("SND_BonusTrigger1", true);
            pSamples_BonusTrigger[1] = GetPhantomSample("SND_BonusTrigger1", true);
            pSamples_BonusTrigger[2] = GetPhantomSample("SND_BonusTrigger2", true);
            pSample_FreeSpinBangup = GetPhantomSample("SND_Neptune_FreeSpin_Bangups", true);
			// End_C fills entries 0, 2 and 4, A_Sharp fills entry 1 and B fills entry 3.
			pSample_FreeSpinStingers[0] = GetPhantomSample("SND_Neptune_FreeSpin_Bangups_End_C", true);
			pSample_FreeSpinStingers[1] = GetPhantomSample("SND_Neptune_FreeSpin_Bangups_End_A_Sharp", true);
			pSample_FreeSpinStingers[2] = GetPhantomSample("SND_Neptune_FreeSpin_Bangups_End_C", true);
			pSample_FreeSpinStingers[3] = GetPhantomSample("SND_Neptune_FreeSpin_Bangups_End_B", true);
			pSample_FreeSpinStingers[4] = GetPhantomSample("SND_Neptune_FreeSpin_Bangups_End_C", true);
			pSample_FreeSpinLoop = GetPhantomSample("SND_Neptune_FreeSpins", true);
            pSample_AmbienceLoop = GetPhantomSample("SND_NeptuneDMB_Ambience_LOOP", true);

			// The last two samples, each read by the key registered for it near the end of
			// InitAssetConfigs.
			pSample_TheKraken = GetPhantomSample("SND_TheKraken", true);
			pSample_WaterSplash = GetPhantomSample("SND_Water_Splash", true);
		}
		#endregion
	}
}
