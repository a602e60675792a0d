/*
 * Registers one asset bundle for loading and, once it has loaded, looks up its assets by name into
 * public fields that other code reads. InitAssetConfigs must register every file that
 * InitializeAssets later fetches by name: the NonAlpha, Alpha and Fonts atlases, the
 * GameOfDragons96 text and the BONUS_TRIGGERED sound. InitializeAssets builds tile maps from lists
 * of names. It then wraps them in one animating tile map per symbol id, in the same order as the
 * GameOfDragonsISlotEnums constants.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.RoyalSeries.GameOfDragonsI
{
	/**
	 * Class for the slot game assets.
	 */
	public class GameOfDragonsIAssetMap : AssetMap
	{
		public PhantomTexture[] pTextures_HelpPages;

		public PhantomTexture pTexture_ReelPlateDrawable;

		public PhantomTexture pTexture_FSReelPlateDrawable;

		public PhantomTexture pTexture_FSInfotext;

		public PhantomTileMap pTileMap_MainStaticSymbols;

		public PhantomTileMap pTileMap_BonusStaticSymbol;

		public PhantomTileMap pTileMap_BonusAnim;

		public PhantomTileMap pTileMap_WildAnim;

		public PhantomTileMap pTileMap_InfoText;

		public PhantomTileMap pTileMap_FSAwarded;

		/// <summary>
		/// One entry per symbol id, so index 0 is the wild and index 18 is the bonus; its length of
		/// 19 equals SYMBOL_COUNT.
		/// </summary>
		public AnimatingTileMap[] pAnimTilemaps_Main;

		/// <summary>
		/// Created up front so the field is not null before InitializeAssets replaces it with the
		/// loaded sample.
		/// </summary>
		public PhantomSample pSample_BONUS_TRIGGERED = new PhantomSample();

		public PhantomFont pFont_InfoBoxWin;

		public PhantomFont pFont_SymbolFont;

		/// <summary>
		/// Math data read from the GameOfDragons96 text asset that InitAssetConfigs registers.
		/// </summary>
		public MathLoader mathLoader_GC;

		public GameOfDragonsIAssetMap(Atlas atlas)
			: base(atlas)
		{

		}

		override protected void InitAssetConfigs()
		{
			// The base configs are added first, and this method then appends its own bundle to
			// assetConfigs.
			base.InitAssetConfigs();
			AssetConfig assetConfig;
			int i;

			// main bundle
			assetConfig = new AssetConfig( "GameOfDragonsI.unity3d" );

			// The loop includes 6, so it adds NonAlpha1 through NonAlpha6.
			for( i = 1;  i <= 6;  ++i )
			{
				assetConfig.AddFileToLoad( new JsonAssetData( "NonAlpha" + i.ToString() ) );
			}

			assetConfig.AddFileToLoad( new JsonAssetData( "Alpha1" ) );
			assetConfig.AddFileToLoad( new JsonAssetData( "Alpha2" ) );
			assetConfig.AddFileToLoad( new JsonAssetData( "Fonts" ) );
			assetConfig.AddFileToLoad( new AssetData( "GameOfDragons96", AssetType.Text ) );
			assetConfig.AddFileToLoad( new AssetData( "BONUS_TRIGGERED", AssetType.Audio ) );
			assetConfigs.Add( assetConfig );
		}

		override protected void InitializeAssets()
		{
			pTexture_ReelPlateDrawable = GetPhantomTextureFromJSON( "Reelplate" );
			// Both reel plate fields load the same Reelplate entry.
			pTexture_FSReelPlateDrawable = GetPhantomTextureFromJSON( "Reelplate" );
			pTexture_FSInfotext = GetPhantomTextureFromJSON( "Infotext_06" );

			pTextures_HelpPages = new PhantomTexture[5];
			int i;

			for( i = 0;  i < 5;  ++i )
			{
				// i + 1 gives HelpScreen_01 through HelpScreen_05; the 0 in the prefix is fixed,
				// which only fits while there are at most 9 pages.
				pTextures_HelpPages[i] = GetPhantomTextureFromJSON( "HelpScreen_0" + ( i + 1 ).ToString() );
			}

			// Order matters: each name's position is the tile index used below and matches the
			// symbol id constants, for example KoiSymbol at position 4 is SYMBOL_KOI.
			string[] mainStatic = { "WildSymbol", "GirlSymbol", "IngotsSymbol", "BonsaiSymbol", "KoiSymbol", "CraneSymbol", "AceSymbol", "KingSymbol", "QueenSymbol", "JackSymbol", "TenSymbol", "NineSymbol", "AceProgressiveSymbol", "KingProgressiveSymbol", "QueenProgressiveSymbol", "JackProgressiveSymbol", "TenProgressiveSymbol", "NineProgressiveSymbol", "BonusSymbol" };
			string[] bonusStatic = { "BonusSymbol" };
			string[] FSAward = { "FSAwarded" };
			string[] bonusAnim = new string[30];
			string[] wildAnim = new string[19];

			// Numbers below 10 are padded with a zero, so i = 7 gives Bonus_07 and i = 23 gives
			// Bonus_23; each name is stored at slot i - 1.
			for( i = 1;  i <= 30;  ++i )
			{
				if( i < 10 )
				{
					bonusAnim[i-1] = "Bonus_0" + i.ToString();
				}
				else
				{
					bonusAnim[i-1] = "Bonus_" + i.ToString();
				}
			}

			// Uses the same padding for the 19 wild frames, Wild_01 to Wild_19.
			for( i = 1;  i <= 19;  ++i )
			{
				if( i < 10 )
				{
					wildAnim[i-1] = "Wild_0" + i.ToString();
				}
				else
				{
					wildAnim[i-1] = "Wild_" + i.ToString();
				}
			}

			string[] infoText = new string[5];

			for( i = 1;  i <= 5;  ++i )
			{
				infoText[i-1] = "Infotext_0" + i.ToString();
			}

			pTileMap_MainStaticSymbols = GetPhantomTileMap( mainStatic );
			pTileMap_BonusAnim = GetPhantomTileMap( bonusAnim );
			pTileMap_WildAnim = GetPhantomTileMap( wildAnim );
			pTileMap_BonusStaticSymbol = GetPhantomTileMap( bonusStatic );
			pTileMap_InfoText = GetPhantomTileMap( infoText );
			pTileMap_FSAwarded = GetPhantomTileMap( FSAward );

			pAnimTilemaps_Main = new AnimatingTileMap[19];
			// The wild uses its own animation tile map, and 18 equals the last index of wildAnim;
			// 1.0f/0.0625f evaluates to 16.
			pAnimTilemaps_Main[0] = new AnimatingTileMap( pTileMap_WildAnim, pTileMap_WildAnim, 0, 0, 18, 1.0f/0.0625f, false, 0f, 0, 0 );
			// The other symbols use the static map, with a tile index equal to their symbol id;
			// the slots are filled out of order, but each of 1 to 17 is set exactly once.
			pAnimTilemaps_Main[3] = new AnimatingTileMap( pTileMap_MainStaticSymbols, null, 3, 0, 0, 1.0f/0.0625f );
			pAnimTilemaps_Main[5] = new AnimatingTileMap( pTileMap_MainStaticSymbols, null, 5, 0, 0, 1.0f/0.0625f );
			pAnimTilemaps_Main[1] = new AnimatingTileMap( pTileMap_MainStaticSymbols, null, 1, 0, 0, 1.0f/0.0625f );
			pAnimTilemaps_Main[2] = new AnimatingTileMap( pTileMap_MainStaticSymbols, null, 2, 0, 0, 1.0f/0.0625f );
			pAnimTilemaps_Main[4] = new AnimatingTileMap( pTileMap_MainStaticSymbols, null, 4, 0, 0, 1.0f/0.0625f );
			pAnimTilemaps_Main[6] = new AnimatingTileMap( pTileMap_MainStaticSymbols, null, 6, 0, 0, 1.0f/0.0625f );
			pAnimTilemaps_Main[7] = new AnimatingTileMap( pTileMap_MainStaticSymbols, null, 7, 0, 0, 1.0f/0.0625f );
			pAnimTilemaps_Main[8] = new AnimatingTileMap( pTileMap_MainStaticSymbols, null, 8, 0, 0, 1.0f/0.0625f );
			pAnimTilemaps_Main[9] = new AnimatingTileMap( pTileMap_MainStaticSymbols, null, 9, 0, 0, 1.0f/0.0625f );
			pAnimTilemaps_Main[10] = new AnimatingTileMap( pTileMap_MainStaticSymbols, null, 10, 0, 0, 1.0f/0.0625f );
			pAnimTilemaps_Main[11] = new AnimatingTileMap( pTileMap_MainStaticSymbols, null, 11, 0, 0, 1.0f/0.0625f );
			pAnimTilemaps_Main[12] = new AnimatingTileMap( pTileMap_MainStaticSymbols, null, 12, 0, 0, 1.0f/0.0625f );
			pAnimTilemaps_Main[13] = new AnimatingTileMap( pTileMap_MainStaticSymbols, null, 13, 0, 0, 1.0f/0.0625f );
			pAnimTilemaps_Main[14] = new AnimatingTileMap( pTileMap_MainStaticSymbols, null, 14, 0, 0, 1.0f/0.0625f );
			pAnimTilemaps_Main[15] = new AnimatingTileMap( pTileMap_MainStaticSymbols, null, 15, 0, 0, 1.0f/0.0625f );
			pAnimTilemaps_Main[16] = new AnimatingTileMap( pTileMap_MainStaticSymbols, null, 16, 0, 0, 1.0f/0.0625f );
			pAnimTilemaps_Main[17] = new AnimatingTileMap( pTileMap_MainStaticSymbols, null, 17, 0, 0, 1.0f/0.0625f );
			// The bonus symbol uses the 30-frame animation map, and 29 equals the last index of
			// bonusAnim.
			pAnimTilemaps_Main[18] = new AnimatingTileMap( pTileMap_BonusAnim, pTileMap_BonusAnim, 2, 2, 29, 1.0f/0.0625f, false, 0f, 0, 0 );

			pSample_BONUS_TRIGGERED = GetPhantomSample( "BONUS_TRIGGERED", true );

			pFont_InfoBoxWin = GetPhantomFont( "Fonts", "InfoBoxWinFont_" );
			pFont_SymbolFont = GetPhantomFont( "Fonts", "SymbolFont_" );

			// The name must match the Text asset registered in InitAssetConfigs.
			mathLoader_GC = GetMathLoader( "GameOfDragons96", false, false );
		}
	}
}
