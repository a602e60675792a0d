/*
 * Queues and then builds every FireQueen asset. InitAssetConfigs lists the JSON atlases, text
 * files and audio clips to load from the FireQueen.unity3d bundle, and InitializeAssets turns
 * those loaded entries into tilemaps, textures, a font, samples and a math loader held in public
 * fields. The sprite-name lists are built to exact frame counts, and the symbol animation arrays
 * are indexed by FireQueenSlotEnums symbol ids, so game code can look up a symbol's animation by
 * its id. Other classes, such as the infotext manager, cast the base AssetMap to this type and
 * read these fields, which stay null until InitializeAssets has run.
 */
using RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst.FireQueen;

namespace RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst.FireQueen
{
	
	/// <summary>
	/// Implements the abstract @AssetMap class for the FireQueen slot.
	/// </summary>
	/// <remarks>
	/// This class handles the loading and construction of drawables and samples for
	/// FireQueen.
	/// </remarks>		
	public class FireQueenAssetMap : AssetMap
	{
       

        /// <summary>
        /// Eight payglass pages, each built at 1280 by 720 from the JSON entries Page1 to Page8.
        /// </summary>
        public PhantomTexture pTexture_PayglassPage1;
        public PhantomTexture pTexture_PayglassPage2;
        public PhantomTexture pTexture_PayglassPage3;
        public PhantomTexture pTexture_PayglassPage4;
        public PhantomTexture pTexture_PayglassPage5;
        public PhantomTexture pTexture_PayglassPage6;
        public PhantomTexture pTexture_PayglassPage7;
        public PhantomTexture pTexture_PayglassPage8;
        public PhantomTexture pTexture_ReelPlateDrawable;
        public PhantomTexture pTexture_FreeSpinReelPlateDrawable;
		/// <summary>
		/// The tile order of these static symbol sheets follows the symbol ids, so a symbol id is
		/// its tile index; the free sheet has no bonus tile.
		/// </summary>
		public PhantomTileMap pTileMap_MainStaticSymbols;
		public PhantomTileMap pTileMap_FreeStaticSymbols;
		public PhantomTileMap pTileMap_BaseAnticipationReel;
		public PhantomTileMap pTileMap_BaseAnticpationSymbol;
		public PhantomTileMap pTileMap_CandleLight;
		public PhantomTileMap pTileMap_WildReelDown;
		public PhantomTileMap pTileMap_WildReelUp;
		public PhantomTileMap pTileMap_WildTransferUp;
		public PhantomTileMap pTileMap_WildTransferDown;
        public PhantomTileMap pTileMap_WildHit;
        public PhantomTileMap pTileMap_WildFullReel;
		public PhantomTileMap pTileMap_InfoText;
		public PhantomTileMap pTileMap_BonusHit;
        public PhantomTileMap pTileMap_BonusTrigger;
        public PhantomTileMap pTileMap_WildSymbol;
		/// <summary>
		/// Per-symbol animations with 14 entries each, indexed by symbol id from 0 (wild) to 13
		/// (bonus).
		/// </summary>
		public AnimatingTileMap[] pAnimTilemap_Main;
		public AnimatingTileMap[] pAnimTilemap_Free;
		/// <summary>
		/// Holds the three bonus-trigger clips in order: Trigger1 at index 0 through Trigger3 at
		/// index 2.
		/// </summary>
		public PhantomSample[] pSamples_BonusTrigger = new PhantomSample[3];
		public PhantomSample pSample_Ambience;
		public PhantomSample pSample_Anticipation;
		public PhantomSample pSample_BaseGameBangUp;
		public PhantomSample pSample_BaseGameBangUpEnd;
		public PhantomSample pSample_FSBangUpLoop;
		public PhantomSample pSample_FSBangUpEnd;
		public PhantomSample pSample_FreeSpinLoop;
		public PhantomSample pSample_Nudge;
		public PhantomSample pSample_WildTransition;
        public PhantomFont pFont_TransitionMessage;
        public MathLoader mathLoader_FireQueen;
        public CoordLoader coordsFireQueen;
		
		public FireQueenAssetMap(Atlas atlas) : base(atlas)
		{

		}

		/// <summary>
		/// Create asset info objects that will be used to batch load JSON and audio assets.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			// The base configs are added first, so this game's bundle config comes after them in
			// assetConfigs.
			base.InitAssetConfigs();
            AssetConfig someAssets = new AssetConfig("FireQueen.unity3d");
            // The bounds are inclusive and queue AlphaAssets1 to AlphaAssets6 and NonAlphaAssets1
            // to NonAlphaAssets8, so a change in atlas count means changing these limits.
            for (int i = 1; i <= 6; ++i)
            {
                someAssets.AddFileToLoad(new JsonAssetData("AlphaAssets" + i.ToString()));
            }
            for (int i = 1; i <= 8; ++i)
            {
                someAssets.AddFileToLoad(new JsonAssetData("NonAlphaAssets" + i.ToString()));
            }
            // GetMathLoader reads this math text at the end of InitializeAssets, so the two names
            // must stay identical.
            someAssets.AddFileToLoad(new AssetData("FireQueenMathData", AssetType.Text));
            someAssets.AddFileToLoad(new AssetData("FireQueen_Unity", AssetType.Text));
            someAssets.AddFileToLoad(new JsonAssetData("ReelPlates1"));
            someAssets.AddFileToLoad(new JsonAssetData("ReelPlates2"));
            someAssets.AddFileToLoad(new JsonAssetData("Font1"));
            //audio
          
            someAssets.AddFileToLoad(new AssetData("Fire_Queen_Bonus_Trigger1", AssetType.Audio));
            // GetPhantomSample reads these audio names back with the same strings, so a rename
            // must be made in both places.
            someAssets.AddFileToLoad(new AssetData("Fire_Queen_Bonus_Trigger2", AssetType.Audio));
            someAssets.AddFileToLoad(new AssetData("Fire_Queen_Bonus_Trigger3", AssetType.Audio));
            someAssets.AddFileToLoad(new AssetData("FireQueen_Ambience", AssetType.Audio));
            someAssets.AddFileToLoad(new AssetData("FireQueen_Anticipation", AssetType.Audio));
            someAssets.AddFileToLoad(new AssetData("FireQueen_BaseGame_Bangups", AssetType.Audio));
            someAssets.AddFileToLoad(new AssetData("FireQueen_BaseGame_Bangups_End", AssetType.Audio));
            someAssets.AddFileToLoad(new AssetData("FireQueen_Free_Spin_Bangups_End", AssetType.Audio));
            someAssets.AddFileToLoad(new AssetData("FireQueen_Free_Spin_Bangups_Loop", AssetType.Audio));
            someAssets.AddFileToLoad(new AssetData("FireQueen_Free_Spin_Loop", AssetType.Audio));
            someAssets.AddFileToLoad(new AssetData("FireQueen_Nudge", AssetType.Audio));
            someAssets.AddFileToLoad(new AssetData("FireQueen_WildTransition", AssetType.Audio));
            // All files above go into one config, which is registered only after every file has
            // been added.
            assetConfigs.Add(someAssets);
        }

		/// <summary>
		/// creates all the @PhantomDrawable and @PhantomSample for you to use.
		/// </summary>
		protected override void InitializeAssets()
		{
			// Every reel plate and payglass page below is built at this 1280 by 720 size.
			int textureWidth = 1280;
			int	textureHeight = 720;

			// create tilemap names
			
			string[] BaseAnticipationSymbolSpriteNames = new string[11];
			// Each array length is the frame count of that animation, and the loops below must
			// fill every slot exactly: a missed slot hands a null name to the tilemap, and writing
			// past the length throws.
			string[] CandleLightSpriteNames = new string[9];
			string[] WildReelDownSpriteNames = new string[11];
			string[] WildReelUpSpriteNames =  new string[12];
			string[] WildTransferUpSpriteNames = new string[25];
			string[] WildTransferDownSpriteNames = new string[24];
			string[] WildHitSpriteNames = new string[12];
			string[] FsWildFullReelSpriteNames = new string[3];
			string[] InfoTextSpriteNames = new string[5];
			string[] BonusHitSpriteNames = new string[10];
			string[] BonusTriggerSpriteNames = new string[25];
			string[] WildSpriteNames = new string[19];
			
			// Fills indices 0 to 8 of ten lists with zero-padded suffixes _01 to _09; CandleLight
			// has length 9, so this loop alone completes it, while the full-reel wild and info
			// text lists are filled separately.
			for (int i=0; i < 9; i++)
			{
				BaseAnticipationSymbolSpriteNames[i] = "BaseAnticipationSymbol_0" + (i+1).ToString();
				CandleLightSpriteNames[i] = "CandleLight_0" + (i+1).ToString();
               WildReelDownSpriteNames[i] = "WildReelDown_0" + (i + 1).ToString();
               WildReelUpSpriteNames[i] = "WildReelUp_0" + (i + 1).ToString();
               WildTransferUpSpriteNames[i] = "WildTransferUp_0" + (i + 1).ToString();
               WildTransferDownSpriteNames[i] = "WildTransferDown_0" + (i + 1).ToString();
               WildHitSpriteNames[i] = "WildHit_0" + (i + 1).ToString();
               BonusHitSpriteNames[i] = "BonusHit_0" + (i + 1).ToString();
               BonusTriggerSpriteNames[i] = "BonusTrigger_0" + (i + 1).ToString();
               WildSpriteNames[i] = "Wild_0" + (i + 1).ToString();
			}
			// BonusHit has ten frames, so its only two-digit name, _10, is set directly.
			BonusHitSpriteNames[9] = "BonusHit_10";
			// Two-digit suffixes start at index 9, giving _10 and _11 for the 11 anticipation
			// symbol frames.
			for (int i=9; i < 11; i++)
			{
				BaseAnticipationSymbolSpriteNames[i] = "BaseAnticipationSymbol_" + (i+1).ToString();
			}
			// Indices 9 to 11 give WildReelUp_10 to WildReelUp_12.
			for (int i=9; i < 12; i++)
			{
				WildReelUpSpriteNames[i] = "WildReelUp_" + (i+1).ToString();
			}
			for (int i=9; i < 11; i++)
			{
				WildReelDownSpriteNames[i] = "WildReelDown_" + (i+1).ToString();
			}
			// Both lists hold 25 entries, so this adds suffixes _10 to _25 to each.
			for (int i=9; i < 25; i++)
			{
				WildTransferUpSpriteNames[i] = "WildTransferUp_" + (i+1).ToString();
				BonusTriggerSpriteNames[i] = "BonusTrigger_" + (i+1).ToString();
			}
			for (int i=9; i < 12; i++)
			{
				WildHitSpriteNames[i] = "WildHit_" + (i+1).ToString();
			}
            // Only three full-reel wild frames exist, FSWild_01 to FSWild_03.
            for (int i = 0; i < FsWildFullReelSpriteNames.Length; ++i)
            {
                FsWildFullReelSpriteNames[i] = "FSWild_0" + (i + 1).ToString();
            }
			// Fills _10 to _24, one frame fewer than WildTransferUp.
			for (int i=9; i < 24; i++)
			{
				WildTransferDownSpriteNames[i] = "WildTransferDown_" + (i+1).ToString();
			}
			// Fills Wild_10 to Wild_19, for 19 wild frames at indices 0 to 18.
			for (int i=9; i < 19; i++)
			{
				WildSpriteNames[i] = "Wild_" + (i+1).ToString();
			}
            // Tile 0 is InfoText_05 and tiles 1 to 4 hold 01 to 04, so a tile index here differs
            // from the number in the name; the infotext manager picks these tiles by its tracker
            // value.
            InfoTextSpriteNames[0] = "InfoText_05";
            InfoTextSpriteNames[1] = "Infotext_01";
            InfoTextSpriteNames[2] = "InfoText_02";
            InfoTextSpriteNames[3] = "InfoText_03";
            InfoTextSpriteNames[4] = "InfoText_04";
			

            // The order must match FireQueenSlotEnums, with Wild at 0, Ten at 12 and Bonus at 13,
            // so a symbol id is its tile index in this map.
            string[] mainStaticSymbols = new string[] { "Wild", "Bird", "Horse", "Flower", "Dragon", "Ring", "Potion", "Candle",  "Ace",
																					 "King", "Queen", "Jack", "Ten", "Bonus" }; 
            // Same order with FS prefixes, but only 13 names and no bonus tile, so the free bonus
            // slot below uses the bonus trigger animation instead.
            string[] freeStaticSymbols = new string[] { "FSWild", "FSBird", "FSHorse", "FSFlower", "FSDragon", "FSRing", "FSPotion", "FSCandle",  "FSAce",
																					 "FSKing", "FSQueen", "FSJack", "FSTen" }; 

           // Built to 11 names: _01 to _09 in the loop, then _10 and _11 set directly.
           string[] BaseAnticipationReelNames = new string[11];
			for (int i=0; i < 9; i++)
			{
				BaseAnticipationReelNames[i] = "BaseAnticipationReel_0" + (i+1).ToString();
			}
			BaseAnticipationReelNames[9] = "BaseAnticipationReel_10";
			BaseAnticipationReelNames[10] = "BaseAnticipationReel_11";
            pTileMap_BaseAnticipationReel = GetPhantomTileMap(BaseAnticipationReelNames);
			
			pTileMap_BaseAnticpationSymbol =  GetPhantomTileMap(BaseAnticipationSymbolSpriteNames);
			pTileMap_CandleLight =  GetPhantomTileMap(CandleLightSpriteNames);
			pTileMap_WildReelUp =  GetPhantomTileMap(WildReelUpSpriteNames);
			pTileMap_WildReelDown =  GetPhantomTileMap(WildReelDownSpriteNames);
			pTileMap_WildTransferUp =  GetPhantomTileMap(WildTransferUpSpriteNames);
			pTileMap_WildTransferDown =  GetPhantomTileMap(WildTransferDownSpriteNames);
			pTileMap_WildHit = GetPhantomTileMap(WildHitSpriteNames);
            pTileMap_WildFullReel = GetPhantomTileMap(FsWildFullReelSpriteNames);
			pTileMap_InfoText = GetPhantomTileMap(InfoTextSpriteNames);
			pTileMap_BonusHit = GetPhantomTileMap(BonusHitSpriteNames);
			pTileMap_BonusTrigger = GetPhantomTileMap(BonusTriggerSpriteNames);
			pTileMap_WildSymbol =  GetPhantomTileMap(WildSpriteNames);

			pFont_TransitionMessage = GetPhantomFont("Font1", "TranMessageFont_");
			pTileMap_MainStaticSymbols = GetPhantomTileMap(mainStaticSymbols);
			pTileMap_FreeStaticSymbols = GetPhantomTileMap(freeStaticSymbols);

            // Both arrays have 14 slots, one per symbol id from 0 to 13, and every slot is
            // assigned below.
            pAnimTilemap_Main = new AnimatingTileMap[14];
            pAnimTilemap_Free = new AnimatingTileMap[14];

            // Pay symbols 1 to 12 take their tile by symbol id from the static sheet, with no
            // second map and 0, 0 for the next two arguments.
            pAnimTilemap_Main[FireQueenSlotEnums.SYMBOL_BIRD] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, FireQueenSlotEnums.SYMBOL_BIRD, 0, 0, 16.0f);
            pAnimTilemap_Main[FireQueenSlotEnums.SYMBOL_HORSE] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, FireQueenSlotEnums.SYMBOL_HORSE, 0, 0, 16.0f);
            pAnimTilemap_Main[FireQueenSlotEnums.SYMBOL_FLOWER] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, FireQueenSlotEnums.SYMBOL_FLOWER, 0, 0, 16.0f);
            pAnimTilemap_Main[FireQueenSlotEnums.SYMBOL_DRAGON] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, FireQueenSlotEnums.SYMBOL_DRAGON, 0, 0, 16.0f);
            pAnimTilemap_Main[FireQueenSlotEnums.SYMBOL_RING] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, FireQueenSlotEnums.SYMBOL_RING, 0, 0, 16.0f);
            pAnimTilemap_Main[FireQueenSlotEnums.SYMBOL_POTION] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, FireQueenSlotEnums.SYMBOL_POTION, 0, 0, 16.0f);
            pAnimTilemap_Main[FireQueenSlotEnums.SYMBOL_CANDLE] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, FireQueenSlotEnums.SYMBOL_CANDLE, 0, 0, 16.0f);
            pAnimTilemap_Main[FireQueenSlotEnums.SYMBOL_ACE] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, FireQueenSlotEnums.SYMBOL_ACE, 0, 0, 16.0f);
            pAnimTilemap_Main[FireQueenSlotEnums.SYMBOL_KING] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, FireQueenSlotEnums.SYMBOL_KING, 0, 0, 16.0f);
            pAnimTilemap_Main[FireQueenSlotEnums.SYMBOL_QUEEN] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, FireQueenSlotEnums.SYMBOL_QUEEN, 0, 0, 16.0f);
            pAnimTilemap_Main[FireQueenSlotEnums.SYMBOL_JACK] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, FireQueenSlotEnums.SYMBOL_JACK, 0, 0, 16.0f);
            pAnimTilemap_Main[FireQueenSlotEnums.SYMBOL_TEN] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, FireQueenSlotEnums.SYMBOL_TEN, 0, 0, 16.0f);
			// Wild uses its own animated map for both map arguments; the 18 here and the 24 for
			// the bonus equal the last indices of the 19-name wild list and the 25-name bonus
			// trigger list.
			pAnimTilemap_Main[ 0 ] = new AnimatingTileMap(pTileMap_WildSymbol, pTileMap_WildSymbol, 0, 0,18, 16.0f);
			pAnimTilemap_Main[FireQueenSlotEnums.SYMBOL_BONUS] = new AnimatingTileMap(pTileMap_BonusTrigger, pTileMap_BonusTrigger, 0, 0, 24, 16.0f);


			// The free set mirrors the main set but reads the FS static sheet, while wild and
			// bonus reuse the same animated maps as the base game.
			pAnimTilemap_Free[FireQueenSlotEnums.SYMBOL_BIRD] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, FireQueenSlotEnums.SYMBOL_BIRD, 0, 0, 16.0f);
            pAnimTilemap_Free[FireQueenSlotEnums.SYMBOL_HORSE] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, FireQueenSlotEnums.SYMBOL_HORSE, 0, 0, 16.0f);
            pAnimTilemap_Free[FireQueenSlotEnums.SYMBOL_FLOWER] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, FireQueenSlotEnums.SYMBOL_FLOWER, 0, 0, 16.0f);
            pAnimTilemap_Free[FireQueenSlotEnums.SYMBOL_DRAGON] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, FireQueenSlotEnums.SYMBOL_DRAGON, 0, 0, 16.0f);
            pAnimTilemap_Free[FireQueenSlotEnums.SYMBOL_RING] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, FireQueenSlotEnums.SYMBOL_RING, 0, 0, 16.0f);
            pAnimTilemap_Free[FireQueenSlotEnums.SYMBOL_POTION] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, FireQueenSlotEnums.SYMBOL_POTION, 0, 0, 16.0f);
            pAnimTilemap_Free[FireQueenSlotEnums.SYMBOL_CANDLE] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, FireQueenSlotEnums.SYMBOL_CANDLE, 0, 0, 16.0f);
            pAnimTilemap_Free[FireQueenSlotEnums.SYMBOL_ACE] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, FireQueenSlotEnums.SYMBOL_ACE, 0, 0, 16.0f);
            pAnimTilemap_Free[FireQueenSlotEnums.SYMBOL_KING] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, FireQueenSlotEnums.SYMBOL_KING, 0, 0, 16.0f);
            pAnimTilemap_Free[FireQueenSlotEnums.SYMBOL_QUEEN] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, FireQueenSlotEnums.SYMBOL_QUEEN, 0, 0, 16.0f);
            pAnimTilemap_Free[FireQueenSlotEnums.SYMBOL_JACK] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, FireQueenSlotEnums.SYMBOL_JACK, 0, 0, 16.0f);
            pAnimTilemap_Free[FireQueenSlotEnums.SYMBOL_TEN] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, FireQueenSlotEnums.SYMBOL_TEN, 0, 0, 16.0f);
			pAnimTilemap_Free[ 0 ] = new AnimatingTileMap(pTileMap_WildSymbol, pTileMap_WildSymbol, 0, 0,18, 16.0f);
			pAnimTilemap_Free[FireQueenSlotEnums.SYMBOL_BONUS] = new AnimatingTileMap(pTileMap_BonusTrigger, pTileMap_BonusTrigger, 0, 0, 24, 16.0f );
			
			// Reel plates and payglass pages are looked up by name in the JSON atlases queued in
			// InitAssetConfigs.
			pTexture_ReelPlateDrawable = GetPhantomTextureFromJSON("BaseReelPlate",textureWidth,textureHeight);
			pTexture_FreeSpinReelPlateDrawable = GetPhantomTextureFromJSON("FSReelPlate",textureWidth,textureHeight);
			pTexture_PayglassPage1 = GetPhantomTextureFromJSON("Page1",textureWidth,textureHeight);
			pTexture_PayglassPage2 = GetPhantomTextureFromJSON("Page2",textureWidth,textureHeight);
			pTexture_PayglassPage3 = GetPhantomTextureFromJSON("Page3",textureWidth,textureHeight);
			pTexture_PayglassPage4 = GetPhantomTextureFromJSON("Page4",textureWidth,textureHeight);
			pTexture_PayglassPage5 = GetPhantomTextureFromJSON("Page5",textureWidth,textureHeight);
			pTexture_PayglassPage6 = GetPhantomTextureFromJSON("Page6",textureWidth,textureHeight);
			pTexture_PayglassPage7 = GetPhantomTextureFromJSON("Page7",textureWidth,textureHeight);
            pTexture_PayglassPage8 = GetPhantomTextureFromJSON("Page8", textureWidth, textureHeight);

			// Each sample name matches an audio file queued in InitAssetConfigs, and every clip is
			// requested with the same true flag.
			pSamples_BonusTrigger[0] = GetPhantomSample( "Fire_Queen_Bonus_Trigger1", true );
			pSamples_BonusTrigger[1] = GetPhantomSample( "Fire_Queen_Bonus_Trigger2", true );
			pSamples_BonusTrigger[2] = GetPhantomSample( "Fire_Queen_Bonus_Trigger3", true );
			pSample_Ambience = GetPhantomSample( "FireQueen_Ambience", true );
			pSample_Anticipation = GetPhantomSample( "FireQueen_Anticipation", true );
			pSample_BaseGameBangUp = GetPhantomSample( "FireQueen_BaseGame_Bangups", true );
			pSample_BaseGameBangUpEnd = GetPhantomSample( "FireQueen_BaseGame_Bangups_End", true );
			pSample_FSBangUpEnd = GetPhantomSample( "FireQueen_Free_Spin_Bangups_End", true );
			pSample_FSBangUpLoop = GetPhantomSample( "FireQueen_Free_Spin_Bangups_Loop", true );
			pSample_FreeSpinLoop = GetPhantomSample( "FireQueen_Free_Spin_Loop", true );
			pSample_Nudge = GetPhantomSample( "FireQueen_Nudge", true );
			pSample_WildTransition = GetPhantomSample( "FireQueen_WildTransition", true );
			// Built last, from the FireQueenMathData text file queued in InitAssetConfigs.
			mathLoader_FireQueen = GetMathLoader("FireQueenMathData", false, false); 

		}
	}
}
