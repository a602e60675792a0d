/*
 * Registers and then unpacks the Mermaids Dream slot's resources. InitAssetConfigs builds one
 * AssetConfig that names the bundle, the JSON atlas groups, two text files, four audio clips and
 * eighty particle wrappers. InitializeAssets then looks each of these up by the same key and
 * stores it in the public fields that other game classes read. The key strings in the two methods
 * must match so each lookup finds what was registered. InitializeAssets also depends on its own
 * order: the coordinate loader is fetched before the help pages, because every help page rect
 * comes from it.
 */
using System;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.MermaidsDream
{
	/// <summary>
	/// Fields without initializers stay null, and the particle arrays hold only null slots, until
	/// InitializeAssets has run.
	/// </summary>
	public class MermaidsDreamAssetMap : AssetMap 
	{
		//coords
		public CoordLoader pCoords;
		//math
		public MathLoader pMaths;
	
		//Sound
		public PhantomSample pSample_FSIntro;
		public PhantomSample pSample_FSEnd;
		public PhantomSample pSample_FSLoop;
		/// <summary>
		/// Loaded from the same SND_FreespinIntro key as pSample_FSIntro.
		/// </summary>
		public PhantomSample pSample_Intro;
		/// <summary>
		/// Filled from the SND_BoxingBell key.
		/// </summary>
		public PhantomSample pSample_BonusGuarantee;

		//fonts


		public PhantomFont pFont_AdditionalFS;	
		/// <summary>
		/// All four fonts are read from the Fonts1 source, each by its own name prefix such as
		/// LinesFont_.
		/// </summary>
		public PhantomFont pFont_FSAwarded;
		public PhantomFont pFont_Lines;
		public PhantomFont pFont_WSFS;

		//Textures
		public PhantomTexture pTexture_Backgound;
		public PhantomTexture pTexture_BackgoundFS;	
		public PhantomTexture pTexture_BaseReelFrame;	
		public PhantomTexture pTexture_AdditionalFSAwarded; 
		/// <summary>
		/// Shares the FSAwardedText source with pTexture_WinStackFreeSpinsAwarded.
		/// </summary>
		public PhantomTexture pTexture_FSAwarded;
		/// <summary>
		/// Loaded from the FSAwardedTally image.
		/// </summary>
		public PhantomTexture pTexture_Transition;
		public PhantomTexture pTexture_WinStackBonusAwarded;
		public PhantomTexture pTexture_WinStackReelFrame;
		public PhantomTexture pTexture_WinStackFreeSpinsAwarded;
		public PhantomTexture pTexture_Logo;
		public PhantomTexture pTexture_FSLogo;
		public PhantomTexture pTexture_WinStackPays;
		public PhantomTexture pTexture_TouchAnyButtonToStart;
		/// <summary>
		/// Loaded from the WinstackPanel image.
		/// </summary>
		public PhantomTexture pTexture_FrameTop;
		public PhantomTexture pTexture_HelpBGLeft;
		public PhantomTexture pTexture_HelpBGCenter;
		
		//tilemaps
		public PhantomTileMap pTilemap_MiniReelText;

		//animated tilemaps
		public  AnimatingTileMap [] pAnims_BaseSymbols;
		/// <summary>
		/// Sized 44 in InitializeAssets, which fills indices 21 to 43, so free-spin tile t is read
		/// at index t + 21; for example, tile 0 is at 21.
		/// </summary>
		public  AnimatingTileMap [] pAnims_FreeSymbols;
		/// <summary>
		/// Indices 2 to 9 point at a one-tile mermaid tilemap, and the other indices follow the
		/// 21-name mini list.
		/// </summary>
		public  AnimatingTileMap [] pAnims_MiniSymbols;
	
		public  PhantomTexture pTexture_BaseSymbolOutline;
		public  PhantomTexture pTexture_BaseSymbolShadow;

		public  PhantomTexture pTexture_FreeSymbolOutline;
		public  PhantomTexture pTexture_FreeSymbolShadow;

		

		/// <summary>
		/// Holds one entry per help page and runs parallel to pList_PayChart_Rects, so texture k of
		/// page p pairs with rect k of the same page. InitializeAssets adds six pages.
		/// </summary>
		public PhantomArrayList <PhantomTexture[]> pList_PayChartTextures = new PhantomArrayList<PhantomTexture[]>();
		public PhantomArrayList <PhantomRect[]> pList_PayChart_Rects      = new PhantomArrayList<PhantomRect[]>();

		/// <summary>
		/// Ten instances per effect, filled from the keys suffixed 0 to 9 that InitAssetConfigs
		/// registers. The arrays must be at least as long as those loops run.
		/// </summary>
		public NewPhantomParticleSystem[]	pPart_BonusBottom 				= new NewPhantomParticleSystem[10];
		public NewPhantomParticleSystem[]	pPart_BonusTop 						= new NewPhantomParticleSystem[10];
		public NewPhantomParticleSystem[]	pPart_FSBonusBottom 			= new NewPhantomParticleSystem[10];
		public NewPhantomParticleSystem[]	pPart_FSBonusTop 				= new NewPhantomParticleSystem[10];
		public NewPhantomParticleSystem[] pPart_WildBottom 				= new NewPhantomParticleSystem[10];
		public NewPhantomParticleSystem[] pPart_WildTop 					= new NewPhantomParticleSystem[10];
		public NewPhantomParticleSystem[] pPart_FSWildBottom 		= new NewPhantomParticleSystem[10];
		public NewPhantomParticleSystem[] pPart_FSWildTop 				= new NewPhantomParticleSystem[10];
		
		public MermaidsDreamAssetMap(Atlas atlas) : base(atlas)
		{
		}

		/// <summary>
		/// Calls the base first so its entries stay in assetConfigs, then appends this game's
		/// single config.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs();

			// Everything registered below comes from the MermaidsDream.unity3d bundle.
			AssetConfig config = new AssetConfig("MermaidsDream.unity3d");
			
			//Add JSON files
			AssetMapHelper.AddJsonFilesToAssetConfig(config, "NonAlpha", 3);
			AssetMapHelper.AddJsonFilesToAssetConfig(config, "Fonts", 1);
			AssetMapHelper.AddJsonFilesToAssetConfig(config, "Alpha", 1);
			
			//Non Atlased
			config.AddFileToLoad(new AssetData("MermaidsDreamUnity", AssetType.Text));
			// InitializeAssets later opens MermaidsDream96 with GetMathLoader and
			// MermaidsDreamUnity, registered just above, with GetCoordLoader.
			config.AddFileToLoad(new AssetData("MermaidsDream96", AssetType.Text));
			
			//Audio
			config.AddFileToLoad(new AssetData("SND_FreespinIntro", "MD_FreespinIntro", AssetType.Audio));
			// Only the first string of each pair is used as a lookup key by GetPhantomSample in
			// InitializeAssets.
			config.AddFileToLoad(new AssetData("SND_FreespinLoop", "MD_FreespinLoop", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_FreespinEnd", "MD_FreespinEnd", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_BoxingBell", "BoxingBell", AssetType.Audio));

			//Particles
			for (var i=0; i<10; i++)
			{
				// Each pass registers eight wrapped particle assets whose keys add the loop index
				// to a shared source name. Ten passes therefore make 80 keys, such as
				// Bonus_Bottom_0 to Bonus_Bottom_9, all of which pass the same Bonus_Bottom name.
				config.AddFileToLoad(new WrappedAssetData( ("Bonus_Bottom_"+i), "Bonus_Bottom", typeof(NewPhantomParticleSystem)));
				config.AddFileToLoad(new WrappedAssetData( ("Bonus_Top_"+i), "Bonus_Top", typeof(NewPhantomParticleSystem)));
				config.AddFileToLoad(new WrappedAssetData( ("FSBonus_Bottom_"+i), "FSBonus_Bottom", typeof(NewPhantomParticleSystem)));
				config.AddFileToLoad(new WrappedAssetData( ("FSBonus_Top_"+i), "FSBonus_Top", typeof(NewPhantomParticleSystem)));
				config.AddFileToLoad(new WrappedAssetData( ("FSWild_Bottom_"+i), "FSWild_Bottom", typeof(NewPhantomParticleSystem)));
				config.AddFileToLoad(new WrappedAssetData( ("FSWild_Top_"+i), "FSWild_Top", typeof(NewPhantomParticleSystem)));
				config.AddFileToLoad(new WrappedAssetData( ("Wild_Bottom_"+i), "Wild_Bottom", typeof(NewPhantomParticleSystem)));
				config.AddFileToLoad(new WrappedAssetData( ("Wild_Top_"+i), "Wild_Top", typeof(NewPhantomParticleSystem)));
			}
			
			// Appending places this config in assetConfigs alongside the base class's entries.
			assetConfigs.Add(config);
		}
		
		/// <summary>
		/// Reads back what InitAssetConfigs registered, then builds the derived structures: the
		/// symbol animations, the help pages and the particle arrays. The base runs first.
		/// </summary>
		protected override void InitializeAssets()
		{
			base.InitializeAssets();

			//Coords
			pCoords = GetCoordLoader("MermaidsDreamUnity");
			
			//Math
			pMaths = GetMathLoader("MermaidsDream96", false, false);
			
			//Sound
			pSample_Intro           	= GetPhantomSample("SND_FreespinIntro", true);
			pSample_FSIntro        		= GetPhantomSample("SND_FreespinIntro", true);
			pSample_FSLoop          	= GetPhantomSample("SND_FreespinLoop", true);
			pSample_FSEnd         		= GetPhantomSample("SND_FreespinEnd", true);
			pSample_BonusGuarantee  	= GetPhantomSample("SND_BoxingBell", true);

			pFont_AdditionalFS			= GetPhantomFont("Fonts1", "AdditionalFS_");	
			pFont_FSAwarded				= GetPhantomFont("Fonts1", "FSAwardedFont_");
			pFont_Lines					= GetPhantomFont("Fonts1", "LinesFont_");
			pFont_WSFS					= GetPhantomFont("Fonts1", "WSFSTotal_");

			pTexture_Backgound				= GetPhantomTextureFromJSON("Background");
			pTexture_BackgoundFS			= GetPhantomTextureFromJSON("FSBackground");
			pTexture_BaseReelFrame			= GetPhantomTextureFromJSON("ReelFrame");
			pTexture_TouchAnyButtonToStart	= GetPhantomTextureFromJSON("TouchAnyButtonToStart");
			pTexture_AdditionalFSAwarded	= GetPhantomTextureFromJSON("RetriggerAwarded");
			pTexture_FSAwarded				= GetPhantomTextureFromJSON("FSAwardedText");
			pTexture_WinStackReelFrame		= GetPhantomTextureFromJSON("WinstackReelFrame");
			pTexture_WinStackPays			= GetPhantomTextureFromJSON("WinstackPays");
			pTexture_Transition				= GetPhantomTextureFromJSON("FSAwardedTally");
			pTexture_Logo					= GetPhantomTextureFromJSON("MermaidsDreamlogo");
			pTexture_FSLogo					= GetPhantomTextureFromJSON("FSMermaidsDreamlogo");
			pTexture_FrameTop				= GetPhantomTextureFromJSON("WinstackPanel");
			pTexture_WinStackBonusAwarded		= GetPhantomTextureFromJSON("BonusAwardedText");
			pTexture_WinStackFreeSpinsAwarded	= GetPhantomTextureFromJSON("FSAwardedText");

			pTexture_HelpBGLeft		= GetPhantomTextureFromJSON("HelpBG_Left");
			pTexture_HelpBGCenter	= GetPhantomTextureFromJSON("HelpBG_Center");
			


			//symbols

			pTexture_BaseSymbolOutline = GetPhantomTextureFromJSON("SymbolOutline");
			pTexture_BaseSymbolShadow  = GetPhantomTextureFromJSON("SymbolShadow");
			
			pTexture_FreeSymbolOutline = GetPhantomTextureFromJSON("FSSymbolOutline");
			pTexture_FreeSymbolShadow  = GetPhantomTextureFromJSON("FSSymbolShadow");
			

			// Base-game names in tile order. The loops below pass a name's list position as the
			// tile index, so index 0 is the wild top and indices 19 and 20 are the bonus top and
			// bottom.
			string [] symbolNameList = new string[]
			{
				"WildTopSymbol",
				"WildBottomSymbol",
				"Mermaid01Symbol",
				"Mermaid02Symbol",
				"Mermaid03Symbol",
				"Mermaid04Symbol",
				"Mermaid05Symbol",
				"Mermaid06Symbol",
				"Mermaid07Symbol",
				"Mermaid08Symbol",
				"BirdFullSymbol",
				"FishSymbol",
				"FlowerSymbol",
				"ShellSymbol",
				"AceSymbol",
				"KingSymbol",
				"QueenSymbol",
				"JackSymbol",
				"TenSymbol",
				"BonusTopSymbol",
				"BonusBottomSymbol"
			};

			// Has 23 names against 21 in the base list, because bird and fish each have separate
			// top and bottom entries here. From index 11 on, the two lists no longer line up by
			// position: base 11 is FishSymbol, while free 11 is FSBirdBottomSymbol.
			string [] symbolNameList_FS = new string[]
			{
				"FSWildTopSymbol",
				"FSWildBottomSymbol",
				"FSMermaid01Symbol",
				"FSMermaid02Symbol",
				"FSMermaid03Symbol",
				"FSMermaid04Symbol",
				"FSMermaid05Symbol",
				"FSMermaid06Symbol",
				"FSMermaid07Symbol",
				"FSMermaid08Symbol",
				"FSBirdTopSymbol",
				"FSBirdBottomSymbol",
				"FSFishTopSymbol",
				"FSFishBottomSymbol",
				"FSFlowerSymbol",
				"FSShellSymbol",
				"FSAceSymbol",
				"FSKingSymbol",
				"FSQueenSymbol",
				"FSJackSymbol",
				"FSTenSymbol",
				"FSBonusTopSymbol",
				"FSBonusBottomSymbol"
			};

			// Parallels the 21-entry base list slot by slot, with repeats where several base
			// symbols share one mini image. Both wild halves use MiniWildSymbol, the eight
			// mermaids use MiniMermaidSymbol, and both bonus halves use MiniBonusSymbol.
			string [] symbolNameList_Mini = new string[]
			{
				"MiniWildSymbol",
				"MiniWildSymbol",
				"MiniMermaidSymbol",
				"MiniMermaidSymbol",
				"MiniMermaidSymbol",
				"MiniMermaidSymbol",
				"MiniMermaidSymbol",
				"MiniMermaidSymbol",
				"MiniMermaidSymbol",
				"MiniMermaidSymbol",
				"MiniBirdSymbol",
				"MiniFishSymbol",
				"MiniFlowerSymbol",
				"MiniShellSymbol",
				"MiniAceSymbol",
				"MiniKingSymbol",
				"MiniQueenSymbol",
				"MiniJackSymbol",
				"MiniTenSymbol",
				"MiniBonusSymbol",
				"MiniBonusSymbol"
			};

			// Four text tiles for the mini reel, loaded into pTilemap_MiniReelText below.
			string [] symbolNameListMiniReelText = new string[]
			{
				"MinireelText_01",
				"MinireelText_02",
				"MinireelText_03",
				"MinireelText_04"
			};


			// A one-name list whose tilemap is used at tile 0 for mini slots 2 to 9 below.
			string [] symbolNameListMini = new string[]
			{
				"MiniMermaidSymbol",
			};



			

			// The loops below pass list positions from these name arrays as tile indices into the
			// matching tilemaps.
			PhantomTileMap pTilemap_Symbols		= GetPhantomTileMap(symbolNameList);
			PhantomTileMap pTilemap_Symbols_FS	= GetPhantomTileMap(symbolNameList_FS);
			PhantomTileMap pTilemap_Symbols_B	= GetPhantomTileMap(symbolNameList_Mini);

			PhantomTileMap pTilemap_Symbols_Mini	= GetPhantomTileMap(symbolNameListMini);
			
			// The base and mini arrays have one slot per base symbol. The free array is 44 long
			// and is filled starting at 21.
			pAnims_BaseSymbols					= new AnimatingTileMap[21];
			pAnims_FreeSymbols					= new AnimatingTileMap[44];
			pAnims_MiniSymbols					= new AnimatingTileMap[21];

			for (int i=0; i<21; i++)
			{
				pAnims_BaseSymbols[i] = new AnimatingTileMap(pTilemap_Symbols, null, i, 0,0, 30f,false, 0f, 0, 0);
			}
			
			for (int i=21; i<44; i++)
			{
				// i - 21 maps slot 21 to free tile 0 and slot 43 to tile 22, the last of the 23
				// free names.
				pAnims_FreeSymbols[i]	= new AnimatingTileMap(pTilemap_Symbols_FS, null, i-21, 0,0, 30f,false, 0f, 0, 0);
			}

			for (int i=0; i<=20; i++)
			{
				// The bound is inclusive, so this loop covers slots 0 to 20, matching all 21 mini
				// names.
				pAnims_MiniSymbols[i]	= new AnimatingTileMap(pTilemap_Symbols_B, null, i, 0,0, 30f,false, 0f, 0, 0);
			}

			// Replaces the eight mermaid slots, each first built from tile i of the 21-name mini
			// tilemap, with animations over tile 0 of the one-name mermaid tilemap.
			pAnims_MiniSymbols[2]= new AnimatingTileMap(pTilemap_Symbols_Mini, null, 0, 0,0, 30f,false, 0f, 0, 0);
			pAnims_MiniSymbols[3]= new AnimatingTileMap(pTilemap_Symbols_Mini, null, 0, 0,0, 30f,false, 0f, 0, 0);
			pAnims_MiniSymbols[4]= new AnimatingTileMap(pTilemap_Symbols_Mini, null, 0, 0,0, 30f,false, 0f, 0, 0);
			pAnims_MiniSymbols[5]= new AnimatingTileMap(pTilemap_Symbols_Mini, null, 0, 0,0, 30f,false, 0f, 0, 0);
			pAnims_MiniSymbols[6]= new AnimatingTileMap(pTilemap_Symbols_Mini, null, 0, 0,0, 30f,false, 0f, 0, 0);
			pAnims_MiniSymbols[7]= new AnimatingTileMap(pTilemap_Symbols_Mini, null, 0, 0,0, 30f,false, 0f, 0, 0);
			pAnims_MiniSymbols[8]= new AnimatingTileMap(pTilemap_Symbols_Mini, null, 0, 0,0, 30f,false, 0f, 0, 0);
			pAnims_MiniSymbols[9]= new AnimatingTileMap(pTilemap_Symbols_Mini, null, 0, 0,0, 30f,false, 0f, 0, 0);
				 		
			pTilemap_MiniReelText	= GetPhantomTileMap(symbolNameListMiniReelText);
			
			//Tables

			//Page 1 (Main)
			PhantomTexture[] pList_PayChartTextureTemp = new PhantomTexture[7];
			// Each help page is a texture array paired with a rect array of the same length. Slot
			// k of one matches slot k of the other, and each rect is a numbered coordinate entry
			// from pCoords, which must already be set.
			PhantomRect[]    pList_PayChartRectTemp    = new PhantomRect[7];

			pList_PayChartTextureTemp[0] = GetPhantomTextureFromJSON("Help_Logo");
			// Coordinate ids 88 to 82 fill this page in descending order. Later pages reuse the
			// same id for a shared element, such as 88 for Help_Logo, so that element gets the
			// same rect on every page that shows it.
			pList_PayChartRectTemp[0]    = pCoords.GetRect(88);

			pList_PayChartTextureTemp[1] = GetPhantomTextureFromJSON("Help_Paytable");
			pList_PayChartRectTemp[1]    = pCoords.GetRect(87);
			
			pList_PayChartTextureTemp[2] = GetPhantomTextureFromJSON("Help_InfoText");
			pList_PayChartRectTemp[2]    = pCoords.GetRect(86);
			
			pList_PayChartTextureTemp[3] = GetPhantomTextureFromJSON("Help_SymbolsOne");
			pList_PayChartRectTemp[3]    = pCoords.GetRect(85);
			
			pList_PayChartTextureTemp[4] = GetPhantomTextureFromJSON("Help_WildOnlyText");
			pList_PayChartRectTemp[4]    = pCoords.GetRect(84);
			
			pList_PayChartTextureTemp[5] = GetPhantomTextureFromJSON("Help_LineInfo");
			pList_PayChartRectTemp[5]    = pCoords.GetRect(83);

			pList_PayChartTextureTemp[6] = GetPhantomTextureFromJSON("Help_ContNextPage");
			pList_PayChartRectTemp[6]    = pCoords.GetRect(82);

			// Pages are appended in order, so this one is index 0 in both lists. The two lists
			// must always be added to together to stay aligned.
			pList_PayChartTextures.Add( pList_PayChartTextureTemp);
			pList_PayChart_Rects.Add(pList_PayChartRectTemp);
		
			//SymbolsPage 2

			PhantomTexture[] pList_PayChartTextureTemp_2 = new PhantomTexture[7];
			// Repeats the logo, paytable, info, wild and line elements of page 1 at the same
			// coordinate ids. It swaps the single symbols image for two others at ids 81 and 80
			// and has no Help_ContNextPage.
			PhantomRect[]    pList_PayChartRectTemp_2    = new PhantomRect[7];

			pList_PayChartTextureTemp_2[0] = GetPhantomTextureFromJSON("Help_Logo");
			pList_PayChartRectTemp_2[0]    = pCoords.GetRect(88);
			
			pList_PayChartTextureTemp_2[1] = GetPhantomTextureFromJSON("Help_Paytable");
			pList_PayChartRectTemp_2[1]    = pCoords.GetRect(87);
			
			pList_PayChartTextureTemp_2[2] = GetPhantomTextureFromJSON("Help_InfoText");
			pList_PayChartRectTemp_2[2]    = pCoords.GetRect(86);
			
			pList_PayChartTextureTemp_2[3] = GetPhantomTextureFromJSON("Help_SymbolsTwo");
			pList_PayChartRectTemp_2[3]    = pCoords.GetRect(81);
			
			pList_PayChartTextureTemp_2[4] = GetPhantomTextureFromJSON("Help_SymbolsThree");
			pList_PayChartRectTemp_2[4]    = pCoords.GetRect(80);

			pList_PayChartTextureTemp_2[5] = GetPhantomTextureFromJSON("Help_WildOnlyText");
			pList_PayChartRectTemp_2[5]    = pCoords.GetRect(84);
			
			pList_PayChartTextureTemp_2[6] = GetPhantomTextureFromJSON("Help_LineInfo");
			pList_PayChartRectTemp_2[6]    = pCoords.GetRect(83);
			
			pList_PayChartTextures.Add( pList_PayChartTextureTemp_2);
			pList_PayChart_Rects.Add(pList_PayChartRectTemp_2);

			//FSInfoPage 3

			PhantomTexture[] pList_PayChartTextureTemp_3 = new PhantomTexture[6];
			// Six elements. Help_FSBonus at id 79 also appears on the next page.
			PhantomRect[]    pList_PayChartRectTemp_3    = new PhantomRect[6];

			pList_PayChartTextureTemp_3[0] = GetPhantomTextureFromJSON("Help_Logo");
			pList_PayChartRectTemp_3[0]    = pCoords.GetRect(88);
			
			pList_PayChartTextureTemp_3[1] = GetPhantomTextureFromJSON("Help_02_02");
			pList_PayChartRectTemp_3[1]    = pCoords.GetRect(78);

			pList_PayChartTextureTemp_3[2] = GetPhantomTextureFromJSON("Help_02_03");
			pList_PayChartRectTemp_3[2]    = pCoords.GetRect(77);

			pList_PayChartTextureTemp_3[3] = GetPhantomTextureFromJSON("Help_02_04");
			pList_PayChartRectTemp_3[3]    = pCoords.GetRect(76);

			pList_PayChartTextureTemp_3[4] = GetPhantomTextureFromJSON("Help_ContNextPage");
			pList_PayChartRectTemp_3[4]    = pCoords.GetRect(82);

			pList_PayChartTextureTemp_3[5] = GetPhantomTextureFromJSON("Help_FSBonus");
			pList_PayChartRectTemp_3[5]    = pCoords.GetRect(79);
			
			pList_PayChartTextures.Add( pList_PayChartTextureTemp_3);
			pList_PayChart_Rects.Add(pList_PayChartRectTemp_3);

			//PayLines Info page 4

			PhantomTexture[] pList_PayChartTextureTemp_4 = new PhantomTexture[5];
			PhantomRect[]    pList_PayChartRectTemp_4    = new PhantomRect[5];

			pList_PayChartTextureTemp_4[0] = GetPhantomTextureFromJSON("Help_Logo");
			pList_PayChartRectTemp_4[0]    = pCoords.GetRect(88);

			pList_PayChartTextureTemp_4[1] = GetPhantomTextureFromJSON("Help_FSBonus");
			pList_PayChartRectTemp_4[1]    = pCoords.GetRect(79);

			pList_PayChartTextureTemp_4[2] = GetPhantomTextureFromJSON("Help_PayLineInfo");
			pList_PayChartRectTemp_4[2]    = pCoords.GetRect(75);

			pList_PayChartTextureTemp_4[3] = GetPhantomTextureFromJSON("Help_Paylines");
			pList_PayChartRectTemp_4[3]    = pCoords.GetRect(74);
			
			pList_PayChartTextureTemp_4[4] = GetPhantomTextureFromJSON("Help_TextUnderPaylines");
			pList_PayChartRectTemp_4[4]    = pCoords.GetRect(73);

			pList_PayChartTextures.Add(pList_PayChartTextureTemp_4);
			pList_PayChart_Rects.Add(pList_PayChartRectTemp_4);


			//Bonus Guarantee page 5

			PhantomTexture[] pList_PayChartTextureTemp_5 = new PhantomTexture[3];
			// Bonus-guarantee page, index 4 in both lists, with three elements.
			PhantomRect[]    pList_PayChartRectTemp_5    = new PhantomRect[3];


			pList_PayChartTextureTemp_5[0] = GetPhantomTextureFromJSON("Help_Logo");
			pList_PayChartRectTemp_5[0]    = pCoords.GetRect(88);

			pList_PayChartTextureTemp_5[1] = GetPhantomTextureFromJSON("Help_BonusGuarantee");
			pList_PayChartRectTemp_5[1]    = pCoords.GetRect(72);

			pList_PayChartTextureTemp_5[2] = GetPhantomTextureFromJSON("Help_BonusGInfo");
			pList_PayChartRectTemp_5[2]    = pCoords.GetRect(71);

			pList_PayChartTextures.Add( pList_PayChartTextureTemp_5);
			pList_PayChart_Rects.Add(pList_PayChartRectTemp_5);

			//Examples page

			PhantomTexture[] pList_PayChartTextureTemp6 = new PhantomTexture[3];
			// The last page, index 5, is the only one without Help_Logo; its ids run from 70 down
			// to 68.
			PhantomRect[]    pList_PayChartRectTemp6    = new PhantomRect[3];

			pList_PayChartTextureTemp6[0] = GetPhantomTextureFromJSON("Help_06_01");
			pList_PayChartRectTemp6[0]    = pCoords.GetRect(70);

			pList_PayChartTextureTemp6[1] = GetPhantomTextureFromJSON("Help_06_02");
			pList_PayChartRectTemp6[1]    = pCoords.GetRect(69);

			pList_PayChartTextureTemp6[2] = GetPhantomTextureFromJSON("Help_06_03");
			pList_PayChartRectTemp6[2]    = pCoords.GetRect(68);

			pList_PayChartTextures.Add( pList_PayChartTextureTemp6);
			pList_PayChart_Rects.Add(pList_PayChartRectTemp6);


			//Load Particles
			for (var i=0; i<10; i++)
			{
				// Keys must match those registered in InitAssetConfigs. Every instance gets
				// ActivateFullOffset(true).
				pPart_BonusBottom[i] 				= GetNewParticleSystem(("Bonus_Bottom_"+i));
				pPart_BonusBottom[i].ActivateFullOffset(true);
				
				pPart_BonusTop[i] 						= GetNewParticleSystem(("Bonus_Top_"+i));
				pPart_BonusTop[i].ActivateFullOffset(true);
				
				pPart_FSBonusBottom[i] 			= GetNewParticleSystem(("FSBonus_Bottom_"+i));
				pPart_FSBonusBottom[i].ActivateFullOffset(true);
				
				pPart_FSBonusTop[i] 				= GetNewParticleSystem(("FSBonus_Top_"+i));
				pPart_FSBonusTop[i].ActivateFullOffset(true);
				
				pPart_WildBottom[i] 				= GetNewParticleSystem(("Wild_Bottom_"+i));
				pPart_WildBottom[i].ActivateFullOffset(true);
				// Only the wild and free-spin wild systems also get ActivateNewStyleClipping; the
				// bonus systems do not.
				pPart_WildBottom[i].ActivateNewStyleClipping();
				
				pPart_WildTop[i] 						= GetNewParticleSystem(("Wild_Top_"+i));
				pPart_WildTop[i].ActivateFullOffset(true);
				pPart_WildTop[i].ActivateNewStyleClipping();
				
				pPart_FSWildBottom[i] 			= GetNewParticleSystem(("FSWild_Bottom_"+i));
				pPart_FSWildBottom[i].ActivateFullOffset(true);
				pPart_FSWildBottom[i].ActivateNewStyleClipping();
				
				pPart_FSWildTop[i] 					= GetNewParticleSystem(("FSWild_Top_"+i));
				pPart_FSWildTop[i].ActivateFullOffset(true);
				pPart_FSWildTop[i].ActivateNewStyleClipping();
			}
		}
	} //end of MermaidsDreamAssetMap
} //namespace
