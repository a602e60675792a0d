/*
 * Declares the game's asset handles and fills them in two steps. InitAssetConfigs lists what the
 * bundle must load: two JSON sheets, eighteen sounds, and the coordinate and math text files.
 * InitializeAssets then looks each handle up by the same keys. Sound keys are built as "SND_" plus
 * a name from sSoundNames in the first step but written out as literals in the second, so the two
 * must be kept in agreement. Every field stays null until InitializeAssets runs.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.EpicMonopoly
{
	/// <summary>
	/// Asset map for the game's own bundle: its coordinates and math, the prize fonts of the
	/// pickem bonuses, the lens flare and the sounds the base game and the bonuses play.
	/// </summary>
	public class EpicMonopolyAssetMap : AssetMap
	{
		public PhantomTexture pTexture_LensFlare = null;

		/// <summary>
		/// Each font is read from the "Fonts1" sheet by its own name prefix, mostly as gold and
		/// grey pairs.
		/// </summary>
		public PhantomFont pFont_CCGold = null;
		public PhantomFont pFont_CCGrey = null;
		public PhantomFont pFont_ChanceCard = null;
		public PhantomFont pFont_ChanceCardGrey = null;
		public PhantomFont pFont_PropertyGold = null;
		public PhantomFont pFont_PropertyGrey = null;
		public PhantomFont pFont_RRGold = null;
		public PhantomFont pFont_RRGrey = null;
		public PhantomFont pFont_WWGold = null;
		public PhantomFont pFont_WWGrey = null;
		public PhantomFont pFont_RollsRemaining = null;

		/// <summary>
		/// One field per entry in sSoundNames; adding a sound needs an array entry, a field and a
		/// lookup line in InitializeAssets.
		/// </summary>
		public PhantomSample pSample_ChanceIntroAnimationSFX = null;
		public PhantomSample pSample_ChanceMusicEnd = null;
		public PhantomSample pSample_ChanceNumberReveal = null;
		public PhantomSample pSample_ChancePick = null;
		public PhantomSample pSample_Elev_M_Loop = null;
		public PhantomSample pSample_EpicNorvaTixLoop = null;
		public PhantomSample pSample_en_US_AroundTheBoardRolls10 = null;
		public PhantomSample pSample_en_US_FreeSpins25 = null;
		public PhantomSample pSample_en_US_PickAgain1 = null;
		public PhantomSample pSample_en_US_PickAgain2 = null;
		public PhantomSample pSample_en_US_PickAgain3 = null;
		public PhantomSample pSample_ReelStop = null;
		public PhantomSample pSample_WinLoop = null;
		public PhantomSample pSample_WinStinger = null;
		public PhantomSample pSample_BigWinIntro = null;
		public PhantomSample pSample_BigWinLoop = null;
		public PhantomSample pSample_BigWinVO = null;
		public PhantomSample pSample_EpicWinVO = null;

		// the reel plate and the sixteen symbols (0 the wild, 11 the bonus), one frame each
		public PhantomTexture pTexture_ReelPlate = null;
		/// <summary>
		/// The array length sets how many symbol maps InitializeAssets loads: "Symbol_0" to
		/// "Symbol_15".
		/// </summary>
		public AnimatingTileMap[] pAnimTileMaps_Symbols = new AnimatingTileMap[16];

		public CoordLoader coords_EpicMonopoly = null;
		/// <summary>
		/// Holds the math loader for "EpicMonopoly96", not a math model, despite its name.
		/// </summary>
		public MathLoader mathModel = null;

		// the sounds of the bundle, each loaded under "SND_" and its file name
		private static readonly string[] sSoundNames = new string[] {
			"ChanceIntroAnimationSFX", "ChanceMusicEnd", "ChanceNumberReveal", "ChancePick", "Elev_M_Loop", "EpicNorvaTixLoop",
			"en_US_AroundTheBoardRolls10", "en_US_FreeSpins25", "en_US_PickAgain1", "en_US_PickAgain2", "en_US_PickAgain3",
			"ReelStop", "WinLoop", "WinStinger", "BigWinIntro", "BigWinLoop", "BigWinVO", "EpicWinVO"
		};

		public EpicMonopolyAssetMap( Atlas atlas ) : base( atlas )
		{
		}

		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs();

			// A single config covers the whole bundle; every file below is added to it before it
			// joins assetConfigs.
			AssetConfig config = new AssetConfig( "EpicMonopoly.unity3d" );
			// the lens flare and the font sheets are looked up in these sheets
			config.AddFileToLoad( new JsonAssetData( "EpicMonopolyAlpha1" ) );
			config.AddFileToLoad( new JsonAssetData( "Fonts1" ) );

			for( int i = 0; i < sSoundNames.Length; i++ )
			{
				// For "ReelStop", this registers the key "SND_ReelStop" with the name "ReelStop"
				// as an audio asset.
				config.AddFileToLoad( new AssetData( "SND_" + sSoundNames[i], sSoundNames[i], AssetType.Audio ) );
			}

			// the keys must match the GetCoordLoader and GetMathLoader calls in InitializeAssets
			config.AddFileToLoad( new AssetData( "EpicMonopolyCoords", AssetType.Text ) );
			config.AddFileToLoad( new AssetData( "EpicMonopoly96", AssetType.Text ) );
			this.assetConfigs.Add( config );
		}

		protected override void InitializeAssets()
		{
			base.InitializeAssets();

			// These names must exist in one of the JSON sheets added in InitAssetConfigs.
			pTexture_LensFlare = GetPhantomTextureFromJSON( "LensFlare" );
			pTexture_ReelPlate = GetPhantomTextureFromJSON( "ReelPlate" );
			for( int i = 0; i < pAnimTileMaps_Symbols.Length; i++ )
			{
				// Loaded in index order, so slot i holds "Symbol_" + i.
				pAnimTileMaps_Symbols[i] = GetSymbolAnimTileMapFromString( "Symbol_" + i );
			}

			pFont_CCGold = GetPhantomFont( "Fonts1", "CCGold_" );
			pFont_CCGrey = GetPhantomFont( "Fonts1", "CCGrey_" );
			pFont_ChanceCard = GetPhantomFont( "Fonts1", "ChanceCard_" );
			pFont_ChanceCardGrey = GetPhantomFont( "Fonts1", "ChanceCardGrey_" );
			pFont_PropertyGold = GetPhantomFont( "Fonts1", "PropertyGold_" );
			pFont_PropertyGrey = GetPhantomFont( "Fonts1", "PropertyGrey_" );
			pFont_RRGold = GetPhantomFont( "Fonts1", "RRGold_" );
			pFont_RRGrey = GetPhantomFont( "Fonts1", "RRGrey_" );
			pFont_WWGold = GetPhantomFont( "Fonts1", "WWGold_" );
			pFont_WWGrey = GetPhantomFont( "Fonts1", "WWGrey_" );
			pFont_RollsRemaining = GetPhantomFont( "Fonts1", "RollsRemaining_" );

			// Each literal key must equal "SND_" plus the matching name in sSoundNames, or the
			// lookup will not find what InitAssetConfigs registered.
			pSample_ChanceIntroAnimationSFX = GetPhantomSample( "SND_ChanceIntroAnimationSFX" );
			pSample_ChanceMusicEnd = GetPhantomSample( "SND_ChanceMusicEnd" );
			pSample_ChanceNumberReveal = GetPhantomSample( "SND_ChanceNumberReveal" );
			pSample_ChancePick = GetPhantomSample( "SND_ChancePick" );
			pSample_Elev_M_Loop = GetPhantomSample( "SND_Elev_M_Loop" );
			pSample_EpicNorvaTixLoop = GetPhantomSample( "SND_EpicNorvaTixLoop" );
			pSample_en_US_AroundTheBoardRolls10 = GetPhantomSample( "SND_en_US_AroundTheBoardRolls10" );
			pSample_en_US_FreeSpins25 = GetPhantomSample( "SND_en_US_FreeSpins25" );
			pSample_en_US_PickAgain1 = GetPhantomSample( "SND_en_US_PickAgain1" );
			pSample_en_US_PickAgain2 = GetPhantomSample( "SND_en_US_PickAgain2" );
			pSample_en_US_PickAgain3 = GetPhantomSample( "SND_en_US_PickAgain3" );
			pSample_ReelStop = GetPhantomSample( "SND_ReelStop" );
			pSample_WinLoop = GetPhantomSample( "SND_WinLoop" );
			pSample_WinStinger = GetPhantomSample( "SND_WinStinger" );
			pSample_BigWinIntro = GetPhantomSample( "SND_BigWinIntro" );
			pSample_BigWinLoop = GetPhantomSample( "SND_BigWinLoop" );
			pSample_BigWinVO = GetPhantomSample( "SND_BigWinVO" );
			pSample_EpicWinVO = GetPhantomSample( "SND_EpicWinVO" );

			// Same keys as the two text files registered in InitAssetConfigs.
			coords_EpicMonopoly = GetCoordLoader( "EpicMonopolyCoords" );
			mathModel = GetMathLoader( "EpicMonopoly96" );
		}
	}
}
