/*
 * Declares and loads every texture, tile map, font, composition, particle system, sound,
 * coordinate and math asset this game uses. InitAssetConfigs registers the bundle's files under
 * string keys, and InitializeAssets later fetches each one into a public field by the same key, so
 * a key changed in one method must change in the other. Frame sequences are loaded from generated
 * name lists such as WildBase_01 to WildBase_64. The static symbols share one tile map through
 * StaticSymbolLoader, which must load that map before it creates any animation from it.
 */
using UnityEngine;


using System;



namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.ChinaRiver
{
	public class ChinaRiverAssetMap : AssetMap
	{
		/// <summary>
		/// Pairs a symbol index with the name of its single-frame texture; it only feeds
		/// StaticSymbolLoader's constructor.
		/// </summary>
		private class StaticSymbol
		{
			private readonly int iIndex;
			private readonly string sName;

			public StaticSymbol(int iIndex, string sName)
			{
				this.iIndex = iIndex;
				this.sName = sName;
			}
			
			public int GetIndex()
			{
				return iIndex;
			}
			
			public string GetName()
			{
				return sName;
			}
		}
		
		private class StaticSymbolLoader
		{
			private readonly int[] iIndexes;
			private readonly string[] sNames;

			private PhantomTileMap pTileMap;

			/// <summary>
			/// The pairs are copied into parallel arrays in argument order, so position i in
			/// iIndexes and position i in sNames describe the same symbol.
			/// </summary>
			public StaticSymbolLoader(params StaticSymbol[] mappings)
			{
				iIndexes = new int[mappings.Length];
				sNames = new string[mappings.Length];
				
				for (int i = 0; i < mappings.Length; i++)
				{
					iIndexes[i] = mappings[i].GetIndex();
					sNames[i] = mappings[i].GetName();
				}
			}
			
			public void LoadTilemaps(AssetMap pAssetMap)
			{
				// Builds one tile map from all the names; this must run before
				// CreateAnimatingTilemap, which otherwise passes a null tile map.
				pTileMap = pAssetMap.GetPhantomTileMap(sNames);
			}
			
			/// <summary>
			/// Returns null when no mapping has the requested index. The AnimatingTileMap
			/// constructor receives the position of the match, not the symbol index: symbol 5
			/// (ASymbol) sits at position 3, so 3 is passed.
			/// </summary>
			public AnimatingTileMap CreateAnimatingTilemap(int iSymbolIndex, float fps = 16f)
			{
				AnimatingTileMap pTileMap = null;
				
				// Find the symbol indexes that match what we want and create a tilemap with it
				for (int i = 0; i < iIndexes.Length; i++)
				{
					if (iIndexes[i] == iSymbolIndex)
					{
						// this.pTileMap names the loaded field, while the local variable of the
						// same name holds the result.
						pTileMap = new AnimatingTileMap(this.pTileMap, null, i, 0, 0, fps);
						break;
					}
				}
				
				return pTileMap;
			}
		}
		
		public CoordLoader				pCoords;
		public MathLoader				pMaths;
		
		public PhantomTexture			pTexture_ReelPlateDrawable;
		public PhantomTexture			pTexture_FSReelPlateDrawable;
		public PhantomTexture[]			pTextures_ReelPlateBorders;
		public PhantomTexture[]			pTextures_PayCharts;
		
		/// <summary>
		/// Both arrays use the same indexing: 0 is the wild, 1 the Chinese symbol, 2–10 the static
		/// symbols by their own symbol index, and 11 the bonus.
		/// </summary>
		public AnimatingTileMap[]		pAnimTileMap_Main;
		public AnimatingTileMap[]		pAnimTileMap_Free;
		
		public PhantomTileMap			pTileMap_WildBase;
		public PhantomTileMap			pTileMap_WildFree;
		
		public PhantomTileMap			pTileMap_Bonus;
		
		public PhantomTileMap			pTileMap_Chinese;
		
		public AnimatingTileMap			pAnimTileMap_TouchToStart;
		
		public PhantomTileMap			pTileMap_Blossom;
		
		public PhantomTexture			pTexture_BigWinBackground;
		public PhantomTexture			pTexture_FreeGames_Banner;
		public PhantomTexture			pTexture_FreeGames_Total;
		public PhantomTexture			pTexture_CreditsWon;
		
		public PhantomFont 				pFont_SmallFGNumberFont;
		public PhantomFont				pFont_LargeFGNumberFont;
		public PhantomFont				pFont_CreditsNumberFont;
		
		public AnimatingAEComposition	aeComp_FiveOfAKind;
		public AnimatingAEComposition	aeComp_BigWin;
		
		public NewPhantomParticleSystem	pParticle_TransitionBlossoms;
		
		/// <summary>
		/// Each sample field starts as a default-constructed PhantomSample and is replaced in
		/// InitializeAssets, so a read before loading sees that default object rather than null.
		/// pSamples_Celebration_Bangups, by contrast, holds nine nulls until then.
		/// </summary>
		public PhantomSample pSample_IntroMusic = new PhantomSample();
		public PhantomSample pSample_SetBet = new PhantomSample();	
		public PhantomSample pSample_NorvaTix = new PhantomSample();	
		public PhantomSample pSample_ReelStop_01to04 = new PhantomSample();
		public PhantomSample pSample_ReelStop_05 = new PhantomSample();	
		public PhantomSample pSample_Anticipation_Building = new PhantomSample();	
		public PhantomSample pSample_Anticipation_Triggered = new PhantomSample();	
		public PhantomSample pSample_Celebration_Coins = new PhantomSample();	
		public PhantomSample pSample_Celebration_Bills = new PhantomSample();	
		public PhantomSample[] pSamples_Celebration_Bangups = new PhantomSample[9];	
		public PhantomSample pSample_FiveOfAKind = new PhantomSample();	
		public PhantomSample pSample_FreeGames_Payline = new PhantomSample();	
		public PhantomSample pSample_FreeGames_CountUp = new PhantomSample ();	
		public PhantomSample pSample_FreeGames_Total = new PhantomSample();
		public PhantomSample pSample_FreeGames_Retrigger = new PhantomSample();	
		public PhantomSample pSample_TouchToStart = new PhantomSample();	
		public PhantomSample pSample_CreditsWon = new PhantomSample();	
		public PhantomSample pSample_Bonus_IntroMusic = new PhantomSample();
		public PhantomSample pSample_Bonus_LoopMusic = new PhantomSample();
		public PhantomSample pSample_Bonus_Bangup = new PhantomSample();
		public PhantomSample pSample_Bonus_Stinger = new PhantomSample();
		public PhantomSample pSample_Bonus_OutroMusic = new PhantomSample();
		
		
		public ChinaRiverAssetMap(Atlas atlas) : base(atlas)
		{
		}
		
		override protected void InitAssetConfigs()
		{
			// Config for the Unity Assets (in the .unity3d file)
			AssetConfig assetConfig = new AssetConfig("ChinaRiver.unity3d");
			
			// Add the json files from the alpha and non alpha folder
			AssetMapHelper.AddJsonFilesToAssetConfig (assetConfig, "Alpha", 7);
			AssetMapHelper.AddJsonFilesToAssetConfig (assetConfig, "NonAlpha", 6);
			
			// Load the fonts
			assetConfig.AddFileToLoad(new JsonAssetData("Fonts1"));
			
			// Sounds
			assetConfig.AddFileToLoad(new AssetData("SND_INTROMUSIC", "CR_Intro", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_SETBET", "ST_BG_Bet", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_NORVATIX", "Button_Click", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_REELSTOP_01_04", "ST_BG_ReelStop1_4", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_REELSTOP_05", "ST_BG_ReelStop5", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_ANTICIPATION_TRIGGERED", "CR_Anticipation_01", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_ANTICIPATION_BUILDING", "CR_Anticipation_02", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_CELEBRATION_COINS", "WinCelebrationAudio1n2", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_CELEBRATION_BILLS", "WinCelebrationAudio4", AssetType.Audio));
			for(int i = 0; i < 9; i++)
			{
				// Keys are 0-based and file names 1-based: i = 0 registers SND_CELEBRATION_BANGUP0
				// from ST1_BG_CR1, and i = 8 registers SND_CELEBRATION_BANGUP8 from ST1_BG_CR9.
				// The loop in InitializeAssets reads the same nine keys.
				assetConfig.AddFileToLoad(new AssetData("SND_CELEBRATION_BANGUP" + i, "ST1_BG_CR" + (i + 1), AssetType.Audio));
			}
			assetConfig.AddFileToLoad(new AssetData("SND_FIVEOFAKIND", "F8_5ofAKind", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_FREEGAMES_PAYLINE", "CR_FGAward", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_FREEGAMES_COUNTUP", "CR_FGTotal", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_FREEGAMES_TOTAL", "CR_IntroMix", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_FREEGAMES_RETRIGGER", "CR_FGTrigger", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_TOUCHTOSTART", "Five_R_PressSpin", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_CREDITSWON", "CR_YouWon", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_BONUS_INTROMUSIC", "F8_Wait", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_BONUS_LOOPMUSIC", "F8_MusicLoop", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_BONUS_BANGUP", "F8_CreditRackSync", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_BONUS_STINGER", "F8_CreditRackStop", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_BONUS_OUTROMUSIC", "CR_OutroMix", AssetType.Audio));	
			
			// Coordinate loader data
			assetConfig.AddFileToLoad(new AssetData("ChinaRiver_Unity_ScreenCoords", AssetType.Text));
			
			// Math loader data
			assetConfig.AddFileToLoad(new AssetData("ChinaRiver96", AssetType.Text));
			
			// AE Compositions
			assetConfig.AddFileToLoad(new WrappedAssetData("5ofAKindAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			// Both compositions receive the view width and height, and InitializeAssets fetches
			// them by these same keys.
			assetConfig.AddFileToLoad(new WrappedAssetData("BigWinAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			
			// Particle Systems
			assetConfig.AddFileToLoad(new WrappedAssetData("Transition", typeof (NewPhantomParticleSystem)));
			
			assetConfigs.Add(assetConfig);
		}
		
		override protected void InitializeAssets()
		{
			base.InitializeAssets();
			
			pTexture_ReelPlateDrawable = GetPhantomTextureFromJSON("Background");
			pTexture_FSReelPlateDrawable = GetPhantomTextureFromJSON( "BackgroundFS" );
			
			// The slots are fixed: 0 is top, 1 left, 2 bottom and 3 right.
			pTextures_ReelPlateBorders = new PhantomTexture[4];
			pTextures_ReelPlateBorders[ 0 ] = GetPhantomTextureFromJSON( "TopBackground" );
			pTextures_ReelPlateBorders[ 1 ] = GetPhantomTextureFromJSON( "LeftBackground" );
			pTextures_ReelPlateBorders[ 2 ] = GetPhantomTextureFromJSON( "BottomBackground" );
			pTextures_ReelPlateBorders[ 3 ] = GetPhantomTextureFromJSON( "RightBackground" );
		
			// The pay chart textures keep this order, so index 2 is PayLines30.
			string[] assets = new string[] { "PayScreen01", "PayScreen02", "PayLines30" };

			pTextures_PayCharts = new PhantomTexture[assets.Length];
			
			for( int i = 0; i < assets.Length; i++ )
			{
				pTextures_PayCharts[i] = GetPhantomTextureFromJSON( assets[i] );
			}
			
			#region Animating Tilemaps
			
			// Statics
			 
			StaticSymbolLoader symbols = new StaticSymbolLoader(new StaticSymbol(2, "FlowerSymbol"), new StaticSymbol(3, "PotSymbol"), new StaticSymbol(4, "FrogSymbol"),
			            										 new StaticSymbol(5, "ASymbol"), new StaticSymbol(6, "KingSymbol"), new StaticSymbol(7, "QueenSymbol"),
			            										 new StaticSymbol(8, "JackSymbol"), new StaticSymbol(9, "TenSymbol"), new StaticSymbol(10, "NineSymbol"));
			
			// Single dimensional
			
			string[] sWildBaseAssets = CreateStringArrayForAsset("WildBase_", 64);
			
			// The frame counts give names starting at 01: 64 WildBase names, 37 WildFree, 37
			// FreeGame and 30 ChineseSymbol, each zero-filled below 10.
			string[] sWildFreeAssets = CreateStringArrayForAsset("WildFree_", 37);
			
			string[] sBonusAssets = CreateStringArrayForAsset("FreeGame_", 37);
			
			string[] sChineseTileMapAssets = CreateStringArrayForAsset("ChineseSymbol_", 30);
			
			// Load the static symbol tilemaps
			symbols.LoadTilemaps(this);
						
			// Load up
			pTileMap_WildBase = GetPhantomTileMap(sWildBaseAssets);
			pTileMap_WildFree = GetPhantomTileMap(sWildFreeAssets);
			pTileMap_Bonus = GetPhantomTileMap(sBonusAssets);
			pTileMap_Chinese = GetPhantomTileMap(sChineseTileMapAssets);
			
			// Main Area
			pAnimTileMap_Main = new AnimatingTileMap[12];
			// Unlike the other entries, the wild base animation passes the last frame index as its
			// third argument where the rest pass 0. All frame counts come from the loaded tile
			// maps.
			pAnimTileMap_Main[0] = new AnimatingTileMap(pTileMap_WildBase, pTileMap_WildBase, pTileMap_WildBase.GetNumFrames() - 1, 0, pTileMap_WildBase.GetNumFrames() - 1, 12f);
			pAnimTileMap_Main[1] = new AnimatingTileMap(pTileMap_Chinese, pTileMap_Chinese, 0, 0, pTileMap_Chinese.GetNumFrames() - 1, 16);
			// The array index equals the symbol index for 2–10, matching the StaticSymbol indices
			// above; an index with no mapping would store null.
			pAnimTileMap_Main[2] = symbols.CreateAnimatingTilemap(2);
			pAnimTileMap_Main[3] = symbols.CreateAnimatingTilemap(3);
			pAnimTileMap_Main[4] = symbols.CreateAnimatingTilemap(4);
			pAnimTileMap_Main[5] = symbols.CreateAnimatingTilemap(5);
			pAnimTileMap_Main[6] = symbols.CreateAnimatingTilemap(6);
			pAnimTileMap_Main[7] = symbols.CreateAnimatingTilemap(7);
			pAnimTileMap_Main[8] = symbols.CreateAnimatingTilemap(8);
			pAnimTileMap_Main[9] = symbols.CreateAnimatingTilemap(9);
			pAnimTileMap_Main[10] = symbols.CreateAnimatingTilemap(10);
			pAnimTileMap_Main[11] = new AnimatingTileMap(pTileMap_Bonus, pTileMap_Bonus, 0, 0, pTileMap_Bonus.GetNumFrames() - 1, 12f);

			// Free games
			pAnimTileMap_Free = new AnimatingTileMap[12];
			// The free-game set shares the wild, Chinese and bonus tile maps' sources with the
			// main set but gets separate AnimatingTileMap objects, including a fresh one for each
			// static symbol.
			pAnimTileMap_Free[0] = new AnimatingTileMap(pTileMap_WildFree, pTileMap_WildFree, 0, 0, pTileMap_WildFree.GetNumFrames() - 1, 12f);
			pAnimTileMap_Free[1] = new AnimatingTileMap(pTileMap_Chinese, pTileMap_Chinese, 0, 0, pTileMap_Chinese.GetNumFrames() - 1, 16);
			pAnimTileMap_Free[2] = symbols.CreateAnimatingTilemap(2);
			pAnimTileMap_Free[3] = symbols.CreateAnimatingTilemap(3);
			pAnimTileMap_Free[4] = symbols.CreateAnimatingTilemap(4);
			pAnimTileMap_Free[5] = symbols.CreateAnimatingTilemap(5);
			pAnimTileMap_Free[6] = symbols.CreateAnimatingTilemap(6);
			pAnimTileMap_Free[7] = symbols.CreateAnimatingTilemap(7);
			pAnimTileMap_Free[8] = symbols.CreateAnimatingTilemap(8);
			pAnimTileMap_Free[9] = symbols.CreateAnimatingTilemap(9);
			pAnimTileMap_Free[10] = symbols.CreateAnimatingTilemap(10);
			pAnimTileMap_Free[11] = new AnimatingTileMap(pTileMap_Bonus, pTileMap_Bonus, 0, 0, pTileMap_Bonus.GetNumFrames() - 1, 12f);
			
			// Touch to Start
			string[] sTouchToStart = CreateStringArrayForAsset("TouchToStartAnim_", 10, true, true);
			PhantomTileMap pTouchToStartTileMap = GetPhantomTileMap(sTouchToStart);
			// Ping-pong naming gives 18 names: TouchToStartAnim_01 to _10, then _09 back to _02,
			// so neither end frame appears twice in a row when the sequence repeats.
			pAnimTileMap_TouchToStart = new AnimatingTileMap(pTouchToStartTileMap, 0, pTouchToStartTileMap.GetNumFrames() - 1, 12f, true);
			
			// Blossom
			string[] sBlossom = CreateStringArrayForAsset("Blossom_", 28);
			pTileMap_Blossom = GetPhantomTileMap(sBlossom);
			
			#endregion
			
			#region Textures
        	
			// Big Win
			pTexture_BigWinBackground = GetPhantomTextureFromJSON("DoorBackground");
			
			// Free Games
			pTexture_FreeGames_Banner = GetPhantomTextureFromJSON("TotalCount");
			pTexture_FreeGames_Total = GetPhantomTextureFromJSON("TotalFreeGames");
			
			// Credits Won
			pTexture_CreditsWon = GetPhantomTextureFromJSON("YouWonCredits");
			
			#endregion
			
			#region Fonts
			
			// All three fonts come from the Fonts1 JSON registered in InitAssetConfigs and are
			// told apart by name prefix.
			pFont_SmallFGNumberFont = GetPhantomFont("Fonts1", "MiniTotalFG_");
			pFont_LargeFGNumberFont = GetPhantomFont("Fonts1", "TotalFG_");
			pFont_CreditsNumberFont = GetPhantomFont("Fonts1", "YouWonCredits_");
			
			#endregion
			
			#region AE Comps
			aeComp_FiveOfAKind = GetAeComposition("5ofAKindAECompData");
			aeComp_BigWin = GetAeComposition("BigWinAECompData");
			#endregion
			
			#region Particle Systems
			pParticle_TransitionBlossoms = GetNewParticleSystem("Transition");
			#endregion
			
			#region Samples
			
			// Each key matches one registered in InitAssetConfigs, and every sample here is
			// fetched with true as the second argument.
			pSample_IntroMusic = GetPhantomSample ("SND_INTROMUSIC", true);
			pSample_SetBet = GetPhantomSample ("SND_SETBET", true);
			pSample_NorvaTix = GetPhantomSample ("SND_NORVATIX", true);
			pSample_ReelStop_01to04 = GetPhantomSample ("SND_REELSTOP_01_04", true);
			pSample_ReelStop_05 = GetPhantomSample ("SND_REELSTOP_05", true);
			pSample_Anticipation_Building = GetPhantomSample ("SND_ANTICIPATION_BUILDING", true);
			pSample_Anticipation_Triggered = GetPhantomSample ("SND_ANTICIPATION_TRIGGERED", true);
			pSample_Celebration_Coins = GetPhantomSample ("SND_CELEBRATION_COINS", true);
			pSample_Celebration_Bills = GetPhantomSample ("SND_CELEBRATION_BILLS", true);
			for(int i = 0; i < 9; i++)
			{
				pSamples_Celebration_Bangups[i] = GetPhantomSample ("SND_CELEBRATION_BANGUP" + i, true);
			}
			pSample_FiveOfAKind = GetPhantomSample ("SND_FIVEOFAKIND", true);
			pSample_FreeGames_Payline = GetPhantomSample ("SND_FREEGAMES_PAYLINE", true);
			pSample_FreeGames_CountUp = GetPhantomSample ("SND_FREEGAMES_COUNTUP", true);
			pSample_FreeGames_Total = GetPhantomSample ("SND_FREEGAMES_TOTAL", true);
			pSample_FreeGames_Retrigger = GetPhantomSample ("SND_FREEGAMES_RETRIGGER", true);
			pSample_TouchToStart = GetPhantomSample ("SND_TOUCHTOSTART", true);
			pSample_CreditsWon = GetPhantomSample ("SND_CREDITSWON", true);
			pSample_Bonus_IntroMusic = GetPhantomSample ("SND_BONUS_INTROMUSIC", true);
			pSample_Bonus_LoopMusic = GetPhantomSample ("SND_BONUS_LOOPMUSIC", true);
			pSample_Bonus_Bangup = GetPhantomSample ("SND_BONUS_BANGUP", true);
			pSample_Bonus_Stinger = GetPhantomSample ("SND_BONUS_STINGER", true);
			pSample_Bonus_OutroMusic = GetPhantomSample ("SND_BONUS_OUTROMUSIC", true);
			
			#endregion
			
			// Both keys match the two text files registered in InitAssetConfigs.
			pCoords = GetCoordLoader("ChinaRiver_Unity_ScreenCoords");
			pMaths = GetMathLoader( "ChinaRiver96", false, false);
		}
		
		#region Helpers
		
		/// <summary>
		/// Builds iNumFrames names per loop, plus iNumFrames - 2 reversed names when bPingPong is
		/// set and iNumFrames &gt; 2, and repeats this iNumLoops times. For example, 4 frames with
		/// ping-pong and 2 loops give 6 names per loop, 12 in all: _01 _02 _03 _04 _03 _02, twice.
		/// </summary>
		private static string[] CreateStringArrayForAsset(string sBaseAssetName, int iNumFrames, bool bZeroFill = true, bool bPingPong = false, int iNumLoops = 1)
		{
			int i, j;
			int iIndex = 0;
			
			int iTotalFrames = iNumFrames;
			
			// With 1 or 2 frames nothing is added, which matches the reverse loop below: it starts
			// at iNumFrames - 2, which is 0 or less, and so writes nothing.
			if(bPingPong && iNumFrames > 2)
			{
				iTotalFrames += iNumFrames - 2;
			}
			
			// The array is sized exactly for the writes below, so iIndex ends at its length; an
			// iNumLoops of 0 yields an empty array.
			string[] sAssetNames = new string[iTotalFrames * iNumLoops];
			
			for(i = 0; i < iNumLoops; i++)
			{
				for(j = 0; j < iNumFrames; j++)
				{
					sAssetNames[iIndex] = CreateStringForAsset(sBaseAssetName, j, bZeroFill);
					iIndex++;
				}
				
				if(bPingPong)
				{
					// Walks back from the second-to-last frame to the second, leaving out both end
					// frames so that consecutive loops don't repeat a frame at the turn.
					for(j = iNumFrames - 2; j > 0; j--)
					{
						sAssetNames[iIndex] = CreateStringForAsset(sBaseAssetName, j, bZeroFill);
						iIndex++;
					}
				}
			}
			
			return sAssetNames;
		}
		
		/// <summary>
		/// Creates a string following the format of BaseAssetName##, where ## is the frame number, with a zero filling on single digit numbers
		/// </summary>
		/// <returns>
		/// The full string
		/// </returns>
		/// <param name='sBaseAssetName'>
		/// The base asset string name
		/// </param>
		/// <param name='iFrameNum'>
		/// The base frame number
		/// </param>
		private static string CreateStringForAsset(string sBaseAssetName, int iFrameNum, bool bZeroFill)
		{
			string sAsset = sBaseAssetName;
			
			// Frames are 0-based but names are 1-based. Frame 0 becomes WildBase_01, frame 9
			// becomes WildBase_10, and frame 99 becomes Name_100 with no extra padding. With
			// bZeroFill false, frame 0 gives WildBase_1.
			if(iFrameNum + 1 < 10 && bZeroFill)
			{
				sAsset += '0';
			}
			
			sAsset += (iFrameNum + 1);
			
			return sAsset;
		}
		#endregion
	}
}
