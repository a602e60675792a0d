/*
 * Loads the asset set for the Wicked Dragon HD slot in two passes that must agree on names.
 * InitAssetConfigs builds one AssetConfig for the WickedDragonHD.unity3d bundle and adds it to
 * assetConfigs. That config lists JSON data, fonts, particle systems, AE compositions, two text
 * files and four audio clips. InitializeAssets then fetches the loaded items by name and stores
 * them in public fields for other game code to read. The keys passed to GetNewParticleSystem,
 * GetAeComposition, GetPhantomSample, GetCoordLoader and GetMathLoader are the ones registered in
 * InitAssetConfigs, so renaming a key means changing both methods.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra.BladeHD;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.WickedDragonHD
{
	/// <summary>
	/// Game-specific AssetMap: every public field below stays at its declared default until
	/// InitializeAssets assigns it.
	/// </summary>
	public class WickedDragonAssetMap : AssetMap
	{

		public PhantomTexture pTexture_LeftLinepay;
		public PhantomTexture pTexture_MiniReelBG;
		public PhantomTexture pTexture_MiniReelText01;
		public PhantomTexture pTexture_MiniReelText02;
		public PhantomTexture pTexture_ReelFrame;
		public PhantomTexture pTexture_RevealRoll;
		public PhantomTexture pTexture_WinstackPanel;
		public PhantomTexture pTexture_HelpFreeSpinsContd;
		public PhantomTexture pTexture_HelpFreeWinLines;
		public PhantomTexture pTexture_HelpLogo;
		public PhantomTexture pTexture_HelpPage1and2LineC;
		public PhantomTexture pTexture_HelpPage4LineA;
		public PhantomTexture pTexture_HelpPage5and6LineA;
		public PhantomTexture pTexture_HelpPageBackground;
		public PhantomTexture pTexture_HelpPaytable;
		public PhantomTexture pTexture_HelpWMSlogo;
		public PhantomTexture pTexture_MiniReelSymbol4x6;
		public PhantomTexture pTexture_Reelplate;
		public PhantomTexture pTexture_Reveal1;
		public PhantomTexture pTexture_WinstackLogo;
		public PhantomTexture pTexture_WinstackLuck;
		public PhantomTexture pTexture_WinstackPays;
		public PhantomTexture pTexture_WinstackStart;
		public PhantomTexture pTexture_HelpFreeSpinsBonus;
		public PhantomTexture pTexture_HelpPage1Box2;
		public PhantomTexture pTexture_HelpPage5Box;
		public PhantomTexture pTexture_HelpPage6Box;
		public PhantomTexture pTexture_ReelplateFS;
		public PhantomTexture pTexture_Reveal2;
		public PhantomTexture pTexture_Reveal3;
		public PhantomTexture pTexture_Reveal4;
		public PhantomTexture pTexture_WinstackBonus;
		public PhantomTexture pTexture_WinstackCont;
		public PhantomTexture pTexture_WinstackFreeSpins;
		public PhantomTexture pTexture_HelpPage1Box1;
		public PhantomTexture pTexture_HelpPage1and2LineA;
		public PhantomTexture pTexture_HelpPage2Box;
		public PhantomTexture pTexture_HelpPage3LineA;
		public PhantomTexture pTexture_HelpPage3LineC;
		public PhantomTexture pTexture_HelpPage4LineB;
		public PhantomTexture pTexture_HelpPageLineB;
		public PhantomTexture pTexture_FreeSpinsAwarded;

		public PhantomTileMap pTileMap_Freespins;
		public PhantomTileMap pTileMap_MiniReel;
		public PhantomTileMap pTileMap_Winstack;
		public PhantomTileMap pTileMap_MiniReelText;

		/// <summary>
		/// Indexed by symbol id once InitializeAssets runs: slots 0–3 hold SymbolWildA1–A4, 4–7
		/// SymbolWildB1–B4, 8–17 SymbolA–SymbolJ, and 18–21 Reveal1–Reveal4, for 22 slots in all.
		/// </summary>
		public AnimatingTileMap[] pAnimTileMap_MainStaticSymbols;
		public AnimatingTileMap[] pAnimTileMap_FreeStaticSymbols;

		public AnimatingAEComposition aeComp_EmperorPay1;
		public AnimatingAEComposition aeComp_EmperorPay2;
		public AnimatingAEComposition aeComp_EmperorPay3;
		public AnimatingAEComposition aeComp_EmperorPay4;
		public AnimatingAEComposition aeComp_EmperoressPay1;
		public AnimatingAEComposition aeComp_EmperoressPay2;
		public AnimatingAEComposition aeComp_EmperoressPay3;
		public AnimatingAEComposition aeComp_EmperoressPay4;
		/// <summary>
		/// Starts as a fresh instance, which InitializeAssets then replaces with the composition
		/// loaded from RevealSymScrollAECompData.
		/// </summary>
		public AnimatingAEComposition pAEComp_RevealSymPay = new AnimatingAEComposition();


		public NewPhantomParticleSystem pParticleSystem_WickedDragonTransition;
		/// <summary>
		/// Six slots each for the two hit effects; the loops in both methods also run 0 to 5, so
		/// the loop bound and these lengths must change together.
		/// </summary>
		public NewPhantomParticleSystem[] pParticleSystem_EmperorHit = new NewPhantomParticleSystem[6];
		public NewPhantomParticleSystem[] pParticleSystem_EmperessHit = new NewPhantomParticleSystem[6];

		public PhantomFont pFont_LargeWinstackFont;
		public PhantomFont pFont_SmallWinstackFont;
		public PhantomFont pFont_FreeSpins;

		public PhantomSample pSample_RevealSymbol;
		public PhantomSample pSample_OutroMusic;
		public PhantomSample pSample_IntroMusic;
		public PhantomSample pSample_BonusGuarantee;

		public CoordLoader pCoordLoader_WickedDragonHD;
		public MathLoader pMathLoader_WickedDragonHD;

		/// <summary>
		/// Single-name lists for the four reveal symbols, assigned in InitializeAssets and passed
		/// to GetPhantomTileMap for slots 18–21 of the main symbol array.
		/// </summary>
		string[] stringArray_SymbolReveal1;
		string[] stringArray_SymbolReveal2;
		string[] stringArray_SymbolReveal3;
		string[] stringArray_SymbolReveal4;

		/// <summary>
		/// Hands the atlas to the base AssetMap; this class adds no construction steps of its own.
		/// </summary>
		public WickedDragonAssetMap (Atlas atlas) : base (atlas)
		{

		}

		/// <summary>
		/// Initializes the asset configurations.
		/// This defines and names the json files that will be loaded.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			// Runs the base class's configuration before this game's bundle is described and
			// appended.
			base.InitAssetConfigs();
			
			AssetConfig _assetConfig = new AssetConfig("WickedDragonHD.unity3d");
			AssetMapHelper.AddJsonFilesToAssetConfig(_assetConfig, "AlphaAssets", 1);
			AssetMapHelper.AddJsonFilesToAssetConfig(_assetConfig, "NonAlphaAssets", 3);

			// Holds the glyph data that InitializeAssets reads three times, once for each of the
			// prefixes Winstack_, MiniReel_ and Freespins_.
			_assetConfig.AddFileToLoad(new JsonAssetData("Fonts"));
			_assetConfig.AddFileToLoad(new WrappedAssetData("WickedDragonTransition", typeof(NewPhantomParticleSystem)));
			// AE compositions are registered with the inherited viewWidth and viewHeight, while
			// the particle system above is registered without them.
			_assetConfig.AddFileToLoad(new WrappedAssetData("RevealSymScrollAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_assetConfig.AddFileToLoad(new WrappedAssetData("EmperoressPay1AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_assetConfig.AddFileToLoad(new WrappedAssetData("EmperoressPay2AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_assetConfig.AddFileToLoad(new WrappedAssetData("EmperoressPay3AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_assetConfig.AddFileToLoad(new WrappedAssetData("EmperoressPay4AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_assetConfig.AddFileToLoad(new WrappedAssetData("EmperorPay1AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_assetConfig.AddFileToLoad(new WrappedAssetData("EmperorPay2AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_assetConfig.AddFileToLoad(new WrappedAssetData("EmperorPay3AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			_assetConfig.AddFileToLoad(new WrappedAssetData("EmperorPay4AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			
			// The screen coordinate and math text files registered here are read later through
			// GetCoordLoader and GetMathLoader.
			_assetConfig.AddFileToLoad(new AssetData("WickedDragon_ScreenCords", AssetType.Text));
			_assetConfig.AddFileToLoad(new AssetData("WickedDragon96", AssetType.Text));
			// For each audio entry, the first string is the key that GetPhantomSample uses in
			// InitializeAssets.
			_assetConfig.AddFileToLoad(new AssetData("RevealSymbol", "MYS_SYM_ANIM", AssetType.Audio));
			_assetConfig.AddFileToLoad(new AssetData("OutroMusic", "WICKED_DRAGONS_FS_OUTRO", AssetType.Audio));
			_assetConfig.AddFileToLoad(new AssetData("IntroMusic", "WICKED_DRAGONS_FS_INTRO", AssetType.Audio));
			_assetConfig.AddFileToLoad(new AssetData("BonusGuarantee", "BoxingBell", AssetType.Audio));
			
			int i = 0;
			// Registers twelve particle entries: keys EmperorHit0 to EmperorHit5 all name the
			// EmperorSymHit source, and EmperessHit0 to EmperessHit5 all name EmperoressSymHit.
			// The index suffix gives each array slot its own key.
			for(i = 0; i < 6; i++) //Hit animation
			{
				_assetConfig.AddFileToLoad(new WrappedAssetData("EmperorHit" + i.ToString(), "EmperorSymHit", typeof(NewPhantomParticleSystem)));
				_assetConfig.AddFileToLoad(new WrappedAssetData("EmperessHit" + i.ToString(), "EmperoressSymHit", typeof(NewPhantomParticleSystem)));
			}

			// Until this call, the entries above exist only in the local config and are not part
			// of assetConfigs.
			assetConfigs.Add(_assetConfig);
			
		}

		/// <summary>
		/// Initializes the assets.
		/// </summary>
		protected override void InitializeAssets()
		{
			// Lets the base map set up its own assets before this game's fields are filled.
			base.InitializeAssets();

			int i = 0;
			// GetPhantomTileMap takes an array of names, so each single symbol is wrapped in a
			// one-element array.
			string[] StringArray_SymbolA = {"SymbolA"}; 
			string[] StringArray_SymbolB = {"SymbolB"};
			string[] StringArray_SymbolC = {"SymbolC"}; 
			string[] StringArray_SymbolD = {"SymbolD"}; 
			string[] StringArray_SymbolE = {"SymbolE"}; 
			string[] StringArray_SymbolF = {"SymbolF"}; 
			string[] StringArray_SymbolG = {"SymbolG"}; 
			string[] StringArray_SymbolH = {"SymbolH"}; 
			string[] StringArray_SymbolI = {"SymbolI"};
			string[] StringArray_SymbolJ = {"SymbolJ"};
			
			string[] StringArray_SymbolWild1 = {"SymbolWildA1"}; 
			string[] StringArray_SymbolWild2 = {"SymbolWildA2"}; 
			string[] StringArray_SymbolWild3 = {"SymbolWildA3"}; 
			string[] StringArray_SymbolWild4 = {"SymbolWildA4"}; 
			string[] StringArray_FreeSpinSymbolWild1 = {"SymbolWildB1"}; 
			string[] StringArray_FreeSpinSymbolWild2 = {"SymbolWildB2"}; 
			string[] StringArray_FreeSpinSymbolWild3 = {"SymbolWildB3"}; 
			string[] StringArray_FreeSpinSymbolWild4 = {"SymbolWildB4"};
			stringArray_SymbolReveal1 = new string[]{"Reveal1"};
			stringArray_SymbolReveal2 = new string[]{"Reveal2"};
			stringArray_SymbolReveal3 = new string[]{"Reveal3"};
			stringArray_SymbolReveal4 = new string[]{"Reveal4"};


			// Three names from two textures: the second and third entries are both MiniReelText02.
			string[] StringArray_TextMiniReelText = {"MiniReelText01", "MiniReelText02", "MiniReelText02"};
			
			pTexture_MiniReelBG		= GetPhantomTextureFromJSON("MiniReelBG");
			pTexture_MiniReelText01	= GetPhantomTextureFromJSON("MiniReelText01");
			pTexture_MiniReelText02	= GetPhantomTextureFromJSON("MiniReelText02");
			pTexture_ReelFrame		= GetPhantomTextureFromJSON("ReelFrame");
			pTexture_RevealRoll		= GetPhantomTextureFromJSON("RevealRoll");
			pTexture_WinstackPanel	= GetPhantomTextureFromJSON("WinstackPanel");
			pTexture_HelpFreeSpinsContd	= GetPhantomTextureFromJSON("HelpFreeSpinsContd");
			pTexture_HelpFreeWinLines	= GetPhantomTextureFromJSON("HelpFreeWinLines");
			pTexture_HelpLogo	= GetPhantomTextureFromJSON("HelpLogo");
			pTexture_HelpPage1and2LineC	= GetPhantomTextureFromJSON("HelpPage1and2LineC");
			pTexture_HelpPage4LineA	= GetPhantomTextureFromJSON("HelpPage4LineA");
			pTexture_HelpPage5and6LineA	= GetPhantomTextureFromJSON("HelpPage5and6LineA");
			pTexture_HelpPageBackground	= GetPhantomTextureFromJSON("HelpPageBackground");
			pTexture_HelpPaytable	= GetPhantomTextureFromJSON("HelpPaytable");
			pTexture_HelpWMSlogo	= GetPhantomTextureFromJSON("HelpWMSlogo");
			pTexture_MiniReelSymbol4x6	= GetPhantomTextureFromJSON("MiniReelSymbol4x6");
			pTexture_Reelplate	= GetPhantomTextureFromJSON("Reelplate");
			pTexture_Reveal1	= GetPhantomTextureFromJSON("Reveal1");
			pTexture_WinstackLogo	= GetPhantomTextureFromJSON("WinstackLogo");
			pTexture_WinstackLuck	= GetPhantomTextureFromJSON("WinstackLuck");
			pTexture_WinstackPays	= GetPhantomTextureFromJSON("WinstackPays");
			pTexture_WinstackStart	= GetPhantomTextureFromJSON("WinstackStart");
			pTexture_HelpFreeSpinsBonus	= GetPhantomTextureFromJSON("HelpFreeSpinsBonus");
			pTexture_HelpPage1Box2	= GetPhantomTextureFromJSON("HelpPage1Box2");
			pTexture_HelpPage5Box	= GetPhantomTextureFromJSON("HelpPage5Box");
			pTexture_HelpPage6Box	= GetPhantomTextureFromJSON("HelpPage6Box");
			pTexture_ReelplateFS	= GetPhantomTextureFromJSON("ReelplateFS");
			pTexture_Reveal2	= GetPhantomTextureFromJSON("Reveal2");
			pTexture_Reveal3	= GetPhantomTextureFromJSON("Reveal3");
			pTexture_Reveal4	= GetPhantomTextureFromJSON("Reveal4");
			pTexture_WinstackBonus	= GetPhantomTextureFromJSON("WinstackBonus");
			pTexture_WinstackCont	= GetPhantomTextureFromJSON("WinstackCont");
			pTexture_WinstackFreeSpins	= GetPhantomTextureFromJSON("WinstackFreeSpins");
			pTexture_HelpPage1Box1	= GetPhantomTextureFromJSON("HelpPage1Box1");
			pTexture_HelpPage1and2LineA	= GetPhantomTextureFromJSON("HelpPage1and2LineA");
			pTexture_HelpPage2Box	= GetPhantomTextureFromJSON("HelpPage2Box");
			pTexture_HelpPage3LineA	= GetPhantomTextureFromJSON("HelpPage3LineA");
			pTexture_HelpPage3LineC	= GetPhantomTextureFromJSON("HelpPage3LineC");
			pTexture_HelpPage4LineB	= GetPhantomTextureFromJSON("HelpPage4LineB");
			pTexture_HelpPageLineB	= GetPhantomTextureFromJSON("HelpPageLineB");
			pTexture_FreeSpinsAwarded = GetPhantomTextureFromJSON("FreeSpinsAwarded");


			pTileMap_MiniReelText	= GetPhantomTileMap(StringArray_TextMiniReelText);

			// Both arrays get 22 slots, but only the main array is filled below. Slot order
			// follows symbol ids, not the order of the assignments.
			pAnimTileMap_MainStaticSymbols = new AnimatingTileMap[22];
			pAnimTileMap_FreeStaticSymbols = new AnimatingTileMap[22];
			// Every symbol entry is built with the same trailing arguments (null, 0, 0, 0, 16f),
			// so entries differ only in their tile map.
			pAnimTileMap_MainStaticSymbols[8]	= new AnimatingTileMap(GetPhantomTileMap(StringArray_SymbolA), null, 0, 0, 0, 16f);
			pAnimTileMap_MainStaticSymbols[9]	= new AnimatingTileMap(GetPhantomTileMap(StringArray_SymbolB), null, 0, 0, 0, 16f);
			pAnimTileMap_MainStaticSymbols[10]	= new AnimatingTileMap(GetPhantomTileMap(StringArray_SymbolC), null, 0, 0, 0, 16f);
			pAnimTileMap_MainStaticSymbols[11]	= new AnimatingTileMap(GetPhantomTileMap(StringArray_SymbolD), null, 0, 0, 0, 16f);
			pAnimTileMap_MainStaticSymbols[12]	= new AnimatingTileMap(GetPhantomTileMap(StringArray_SymbolE), null, 0, 0, 0, 16f);
			pAnimTileMap_MainStaticSymbols[13]	= new AnimatingTileMap(GetPhantomTileMap(StringArray_SymbolF), null, 0, 0, 0, 16f);
			pAnimTileMap_MainStaticSymbols[14]	= new AnimatingTileMap(GetPhantomTileMap(StringArray_SymbolG), null, 0, 0, 0, 16f);
			pAnimTileMap_MainStaticSymbols[15]	= new AnimatingTileMap(GetPhantomTileMap(StringArray_SymbolH), null, 0, 0, 0, 16f);
			pAnimTileMap_MainStaticSymbols[16]	= new AnimatingTileMap(GetPhantomTileMap(StringArray_SymbolI), null, 0, 0, 0, 16f);			
			pAnimTileMap_MainStaticSymbols[17]	= new AnimatingTileMap(GetPhantomTileMap(StringArray_SymbolJ), null, 0, 0, 0, 16f); 						
			pAnimTileMap_MainStaticSymbols[0]	= new AnimatingTileMap(GetPhantomTileMap(StringArray_SymbolWild1),  null, 0, 0, 0, 16f); 					
			pAnimTileMap_MainStaticSymbols[1]	= new AnimatingTileMap(GetPhantomTileMap(StringArray_SymbolWild2),  null, 0, 0, 0, 16f); 					
			pAnimTileMap_MainStaticSymbols[2]	= new AnimatingTileMap(GetPhantomTileMap(StringArray_SymbolWild3),  null, 0, 0, 0, 16f); 					
			pAnimTileMap_MainStaticSymbols[3]	= new AnimatingTileMap(GetPhantomTileMap(StringArray_SymbolWild4),  null, 0, 0, 0, 16f);					
			pAnimTileMap_MainStaticSymbols[4]	= new AnimatingTileMap(GetPhantomTileMap(StringArray_FreeSpinSymbolWild1), null, 0, 0, 0, 16f);					
			pAnimTileMap_MainStaticSymbols[5]	= new AnimatingTileMap(GetPhantomTileMap(StringArray_FreeSpinSymbolWild2), null, 0, 0, 0, 16f);					
			pAnimTileMap_MainStaticSymbols[6]	= new AnimatingTileMap(GetPhantomTileMap(StringArray_FreeSpinSymbolWild3), null, 0, 0, 0, 16f);					
			pAnimTileMap_MainStaticSymbols[7]	= new AnimatingTileMap(GetPhantomTileMap(StringArray_FreeSpinSymbolWild4), null, 0, 0, 0, 16f);	
			pAnimTileMap_MainStaticSymbols[18]	= new AnimatingTileMap(GetPhantomTileMap(stringArray_SymbolReveal1), null, 0, 0, 0, 16f);					
			pAnimTileMap_MainStaticSymbols[19]	= new AnimatingTileMap(GetPhantomTileMap(stringArray_SymbolReveal2), null, 0, 0, 0, 16f);					
			pAnimTileMap_MainStaticSymbols[20]	= new AnimatingTileMap(GetPhantomTileMap(stringArray_SymbolReveal3), null, 0, 0, 0, 16f);					
			pAnimTileMap_MainStaticSymbols[21]	= new AnimatingTileMap(GetPhantomTileMap(stringArray_SymbolReveal4), null, 0, 0, 0, 16f);

			// Keys match the first argument of the audio entries registered in InitAssetConfigs.
			pSample_RevealSymbol	= GetPhantomSample("RevealSymbol",	true);
			pSample_OutroMusic = GetPhantomSample("OutroMusic", true);
			pSample_IntroMusic	= GetPhantomSample("IntroMusic",	true);
			pSample_BonusGuarantee	= GetPhantomSample("BonusGuarantee",	true);


			// All three fonts come from the same Fonts JSON and are told apart only by their
			// prefix.
			pFont_LargeWinstackFont	= GetPhantomFont("Fonts", "Winstack_");
			pFont_SmallWinstackFont	= GetPhantomFont("Fonts", "MiniReel_");
			pFont_FreeSpins 		= GetPhantomFont("Fonts", "Freespins_");

			// Each name must match one of the WrappedAssetData keys added for AE compositions in
			// InitAssetConfigs.
			aeComp_EmperoressPay1 = GetAeComposition("EmperoressPay1AECompData");
			aeComp_EmperoressPay2 = GetAeComposition("EmperoressPay2AECompData");
			aeComp_EmperoressPay3 = GetAeComposition("EmperoressPay3AECompData");
			aeComp_EmperoressPay4 = GetAeComposition("EmperoressPay4AECompData");
			aeComp_EmperorPay1 = GetAeComposition("EmperorPay1AECompData");
			aeComp_EmperorPay2 = GetAeComposition("EmperorPay2AECompData");
			aeComp_EmperorPay3 = GetAeComposition("EmperorPay3AECompData");
			aeComp_EmperorPay4 = GetAeComposition("EmperorPay4AECompData");
			pAEComp_RevealSymPay = GetAeComposition("RevealSymScrollAECompData");

			pParticleSystem_WickedDragonTransition = GetNewParticleSystem("WickedDragonTransition");


			// Fetches the twelve hit effects by the indexed keys registered earlier, so that
			// "EmperorHit3" fills pParticleSystem_EmperorHit[3]. ActivateFullOffset(true) is
			// applied to each one as it is stored.
			for(i = 0; i < 6; i++) //Hit animation
			{
				pParticleSystem_EmperorHit[i] = GetNewParticleSystem("EmperorHit" + i.ToString());
				pParticleSystem_EmperorHit[i].ActivateFullOffset(true);
				pParticleSystem_EmperessHit[i] = GetNewParticleSystem("EmperessHit" + i.ToString());
				pParticleSystem_EmperessHit[i].ActivateFullOffset(true);
			}
			// Built from the two text assets registered in InitAssetConfigs; the math loader takes
			// two extra false flags.
			pCoordLoader_WickedDragonHD	= this.GetCoordLoader("WickedDragon_ScreenCords");
			pMathLoader_WickedDragonHD	= this.GetMathLoader("WickedDragon96", false, false);
		}
	}
}
