/*
 * Declares every file the GreatWall2 game loads from its bundle, then turns the loaded files into
 * the public textures, samples, tile maps, AE animations and data loaders that the rest of the
 * game reads. InitAssetConfigs gathers JSON atlases, text data, audio and AE composition files
 * into one AssetConfig. InitializeAssets then looks each one up by the key given there and fills
 * the fields, handing the work to InitSounds, InitPaychartTextures and InitSymbolTextures. Every
 * lookup key in the second phase must match a name registered in the first.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.MoneyBurstHD.GreatWall2
{
	public class GreatWall2AssetMap : AssetMap
	{
		// Data
		public MathLoader mathLoader;
		/// <summary>
		/// GreatWall2InfoTextManager reads coordLoader by index for sprite midpoints and the clip
		/// rect.
		/// </summary>
		public CoordLoader coordLoader;
		
		// Textures - BG
		public PhantomTexture pTexture_PLT_BG_Back;
		public PhantomTexture pTexture_PLT_FS_Back;
        /// <summary>
        /// The field names mix FS and BG, but InitializeAssets fills all of these from INF_XX keys.
        /// </summary>
        public PhantomTexture pTexture_INF_FS_Over_AllPays;
        public PhantomTexture pTexture_INF_FS_Over_AllPaysBonusReels;
        public PhantomTexture pTexture_INF_FS_Over_BonusReels;
        public PhantomTexture pTexture_INF_BG_Over_3Scattered;
        public PhantomTexture pTexture_INF_BG_Over_PaylinesForCredits;
        public PhantomTexture pTexture_INF_BG_Over_GreatWallLogo;
        public PhantomTexture pTexture_INF_BG_Over_MatchingSymbols;
		
		// Textures - Paytable
		public PhantomTexture pTexture_PAY_BackgroundAllPages;
		/// <summary>
		/// Each array holds the pieces of one help page, and field Pn holds page n+1; the array
		/// sizes are set in InitPaychartTextures.
		/// </summary>
		public PhantomTexture[] pTextures_PAY_P0;
		public PhantomTexture[] pTextures_PAY_P1;
		public PhantomTexture[] pTextures_PAY_P2;
		public PhantomTexture[] pTextures_PAY_P3;
		public PhantomTexture[] pTextures_PAY_P4;
		public PhantomTexture[] pTextures_PAY_P5;
		public PhantomTexture[] pTextures_PAY_P6;
		
		//TileMaps
		public PhantomTileMap	pTileMap_TRN_XX_FreeSpins;
		
        //AE Composition
        public AnimatingAEComposition ae_INF_XX_Over_ScrollRollout;
        /// <summary>
        /// These are retrigger celebrations named for 5, 15 and 25. Unlike the symbol animations,
        /// they are not given SetLoopFlag.
        /// </summary>
        public AnimatingAEComposition ae_CEL_FS_Retrigger_5;
        public AnimatingAEComposition ae_CEL_FS_Retrigger_15;
        public AnimatingAEComposition ae_CEL_FS_Retrigger_25;

		// AnimTileMaps
		public AnimatingTileMap[] pAnims_BaseSymbols;
		/// <summary>
		/// Both arrays are indexed by symbol id 0–12 and built in InitSymbolTextures, with base and
		/// free entries sharing each index.
		/// </summary>
		public AnimatingTileMap[] pAnims_FreeSymbols;

        //Animating AE for Clump Symbol Animations
        public AnimatingAEComposition ae_SYM_XX_Man_Anim;
        public AnimatingAEComposition ae_SYM_XX_Woman_Anim;
        public AnimatingAEComposition ae_SYM_XX_Bonus_Anim;
        public AnimatingAEComposition ae_SYM_XX_Wild_Anim;
        public AnimatingAEComposition ae_SYM_XX_Wild_AnimOverlay; 
		
		// Sounds - Music
		public PhantomSample pSample_Intro_Music;
		public PhantomSample pSample_Ambience_Music;
		public PhantomSample pSample_Bonus_Music;
		// Sounds - Bangup
		public PhantomSample pSample_Basegame_Bangup;
		public PhantomSample pSample_Bonus_Bangup_End;
		public PhantomSample pSample_Tang_3rd_Trigger_Rampup_Loop;
		public PhantomSample pSample_Tang_Trigger;
		/// <summary>
		/// Holds five samples, where index n is the TriggerCaribbean(n+1) key; filled in
		/// InitSounds.
		/// </summary>
		public PhantomSample[] pSample_TriggerCaribbean;
		
		//=============Constructor===============
		public GreatWall2AssetMap(Atlas atlas) : base(atlas)
		{
		}
		
		//=============InitAssetConfigs===============
		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs();
			
			// One AssetConfig names the bundle and collects every declaration below. It reaches
			// the loading list only through the Add at the end of this method.
			AssetConfig assetConfig = new AssetConfig("GreatWall2.unity3d");
			
			// Json Files
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "Alpha", 1);	// And the index to use.
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "NonAlpha", 4);

			// Json Data Files
			assetConfig.AddFileToLoad(new AssetData("GreatWall2_96", AssetType.Text));
			// These text names must match the GetCoordLoader and GetMathLoader calls in
			// InitializeAssets.
			assetConfig.AddFileToLoad(new AssetData("GreatWall2_Coords", AssetType.Text));
			
			// Sounds - Music
			assetConfig.AddFileToLoad(new AssetData("INTRO_MUSIC", 	"GW2_SLOT_INTRO", 				AssetType.Audio));
			// Each audio entry gives the lookup key first and the bundle file name second, and
			// InitSounds fetches by the key.
			assetConfig.AddFileToLoad(new AssetData("AMBIENCE_MUSIC", "GW2_AMBIENCE_MUSIC_042611", 	AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("BONUS_MUSIC", 	"GW2_BONUS_MUSIC_042611", 		AssetType.Audio));
			
			// Sounds - Bangup
			assetConfig.AddFileToLoad(new AssetData("BASEGAME_BANGUP",					"GW2_BASEGAME_BANGUP LOOP", 			AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("BONUS_BANGUP_END",					"GW2_BONUS_BANGUP_END_020311", 			AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("TANG_3RD_TRIGGER_RAMPUP_LOOP",		"TANG_3RD_TRIGGER_RAMPUP_LOOP", 		AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("TANG_TRIGGER",						"TANG_TRIGGER", 						AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("TriggerCaribbean1",				"TriggerCaribbean1", 					AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("TriggerCaribbean2",				"TriggerCaribbean2", 					AssetType.Audio));
			// This key maps to a file with a different name, so InitSounds still asks for
			// TriggerCaribbean3.
			assetConfig.AddFileToLoad(new AssetData("TriggerCaribbean3",				"TriggerCaribbean3 copy", 				AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("TriggerCaribbean4",				"TriggerCaribbean4", 					AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("TriggerCaribbean5",				"TriggerCaribbean5", 					AssetType.Audio));

            // Animating AE Files - Clump Symbols
            assetConfig.AddFileToLoad(new WrappedAssetData("SYM_XX_Man_AnimAECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            // Each AE composition is wrapped with the map's view width and height, and is later
            // fetched by this same name through GetAeComposition.
            assetConfig.AddFileToLoad(new WrappedAssetData("SYM_XX_Woman_AnimAECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("SYM_XX_Bonus_AnimAECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("SYM_XX_Wild_Anim_OverlayAECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            // InitSymbolTextures stores this clip-rect composition as ae_SYM_XX_Wild_Anim; the
            // overlay above is kept separately.
            assetConfig.AddFileToLoad(new WrappedAssetData("SYM_XX_Wild_Anim_ClipRectAECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));

            // Animating AE Files - Misc
            assetConfig.AddFileToLoad(new WrappedAssetData("INF_XX_Over_ScrollRolloutAECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            // These three names are read back as ae_CEL_FS_Retrigger_5, _15 and _25.
            assetConfig.AddFileToLoad(new WrappedAssetData("CEL_FS_Retrigger_5_AnimAECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("CEL_FS_Retrigger_15_AnimAECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("CEL_FS_Retrigger_25_AnimAECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));

			// Adding the finished config to assetConfigs is the step that hands all the
			// declarations above to the base class list.
			assetConfigs.Add(assetConfig);
		}
		
		//=============InitializeAssets===============
		protected override void InitializeAssets()
		{
			// The base setup runs before any of the key lookups below.
			base.InitializeAssets();
			
			// Get the Data Files.
			coordLoader = GetCoordLoader("GreatWall2_Coords");
			// Both loaders are looked up by the exact text file names registered in
			// InitAssetConfigs.
			mathLoader = GetMathLoader("GreatWall2_96", false, false);
			
			// Init Sounds
			InitSounds();
	
			// Textures - Backgrounds
			pTexture_PLT_BG_Back = GetPhantomTextureFromJSON("PLT_BG_Back");
			pTexture_PLT_FS_Back = GetPhantomTextureFromJSON("PLT_FS_Back");

            // Textures - Infotexts
            pTexture_INF_FS_Over_AllPays = GetPhantomTextureFromJSON("INF_XX_Over_AllPays");
            // The field names say FS or BG, but the INF_XX key is what decides which texture
            // loads.
            pTexture_INF_FS_Over_AllPaysBonusReels = GetPhantomTextureFromJSON("INF_XX_Over_AllPaysBonusReels");
            pTexture_INF_FS_Over_BonusReels = GetPhantomTextureFromJSON("INF_XX_Over_BonusReels");
            pTexture_INF_BG_Over_3Scattered = GetPhantomTextureFromJSON("INF_XX_Over_3Scattered");
            pTexture_INF_BG_Over_PaylinesForCredits = GetPhantomTextureFromJSON("INF_XX_Over_PaylinesForCredits");
            pTexture_INF_BG_Over_GreatWallLogo = GetPhantomTextureFromJSON("INF_XX_Over_GreatWallLogo");
            pTexture_INF_BG_Over_MatchingSymbols = GetPhantomTextureFromJSON("INF_XX_Over_MatchingSymbols");

            //FreeSpin Transition Animation TileMap
			string[] tileMapFrameNames = new string[]{"TRN_XX_FreeSpins5", 
								     "TRN_XX_FreeSpins15", 
									 "TRN_XX_FreeSpins25"};
			// One tile map holds the three transition frames in the order 5, 15, 25.
			pTileMap_TRN_XX_FreeSpins = GetPhantomTileMap(tileMapFrameNames);
			
			// The paychart and symbol fields are filled by the two helpers below.
			InitPaychartTextures();
			InitSymbolTextures();
		}
		
		//================Init Sounds=================
		private void InitSounds()
		{
			// Each sample is fetched by its registered key, not by its bundle file name.
			pSample_Intro_Music 					= GetPhantomSample("INTRO_MUSIC", true);
			pSample_Ambience_Music 					= GetPhantomSample("AMBIENCE_MUSIC", true);
			pSample_Bonus_Music 					= GetPhantomSample("BONUS_MUSIC", true);
			pSample_Basegame_Bangup 				= GetPhantomSample("BASEGAME_BANGUP", true);
			pSample_Bonus_Bangup_End 				= GetPhantomSample("BONUS_BANGUP_END", true);
			pSample_Tang_3rd_Trigger_Rampup_Loop 	= GetPhantomSample("TANG_3RD_TRIGGER_RAMPUP_LOOP", true);
			pSample_Tang_Trigger 					= GetPhantomSample("TANG_TRIGGER", true);
			
			// The fixed size of 5 matches the five TriggerCaribbean keys registered above; adding
			// a sixth needs this size changed too.
			pSample_TriggerCaribbean = new PhantomSample[5];
			pSample_TriggerCaribbean[0]				= GetPhantomSample("TriggerCaribbean1", true);
			pSample_TriggerCaribbean[1]				= GetPhantomSample("TriggerCaribbean2", true);
			pSample_TriggerCaribbean[2]				= GetPhantomSample("TriggerCaribbean3", true);
			pSample_TriggerCaribbean[3]				= GetPhantomSample("TriggerCaribbean4", true);
			pSample_TriggerCaribbean[4]				= GetPhantomSample("TriggerCaribbean5", true);
		}
		
		//================Init Paychart Textures=================
		private void InitPaychartTextures()
		{
			// One shared background serves every help page, while each page's pieces come from the
			// arrays below.
			pTexture_PAY_BackgroundAllPages	= GetPhantomTextureFromJSON("HelpScreenBackground");
			
			// The first number is the piece count and the second is the page number. Page 1 has 16
			// pieces, pages 2–6 have 4 each, and page 7 has 3.
			pTextures_PAY_P0 				= CreatePaychartTextureArray(16, 1);
			pTextures_PAY_P1 				= CreatePaychartTextureArray(4, 2);
			pTextures_PAY_P2 				= CreatePaychartTextureArray(4, 3);
			pTextures_PAY_P3				= CreatePaychartTextureArray(4, 4);
			pTextures_PAY_P4				= CreatePaychartTextureArray(4, 5);
			pTextures_PAY_P5				= CreatePaychartTextureArray(4, 6);
			pTextures_PAY_P6 				= CreatePaychartTextureArray(3, 7);
		}

        /// <summary>
        /// Builds iArrayLength textures for one help page, looked up by generated key. A length of
        /// 0 gives an empty array.
        /// </summary>
        private PhantomTexture[] CreatePaychartTextureArray(int iArrayLength, int iPage)
		{
			int i = 0;
			PhantomTexture[] pTextures = new PhantomTexture[iArrayLength];
			
			for ( i = 0; i < pTextures.Length; i++ )
			{
				// The key joins the page number to a two-digit piece number starting at 01. For
				// example, iPage 2 and i 0 give HelpScreenPage02Piece01. A page of 10 or more
				// would produce three digits after Page.
				pTextures[i] 	= GetPhantomTextureFromJSON("HelpScreenPage0" + iPage.ToString() + "Piece" + (i+1).ToString("D2"));
			}
			
			return pTextures;
		}

		//================Init Symbol Textures=================
		private void InitSymbolTextures()
		{
			int i;

			// Both lists hold 13 names in the same order, so index i means the same symbol in base
			// and free play. The Wild, Man, Woman and Bonus frames are shared; only the nine
			// middle entries differ.
			string[] strArrBaseSymbolTileMapFrameNames = new string[]{
					"SYM_XX_Wild", "SYM_XX_Man", "SYM_XX_Woman", 
					"SYM_BG_YinYang", "SYM_BG_Vase", "SYM_BG_Gong", "SYM_BG_Fan", "SYM_BG_Bow", 
					"SYM_BG_Spade", "SYM_BG_Heart", "SYM_BG_Club", "SYM_BG_Diamond", 
					"SYM_XX_Bonus"};
			
			string[] strArrFreeSymbolTileMapFrameNames = new string[]{
					"SYM_XX_Wild", "SYM_XX_Man", "SYM_XX_Woman", 
					"SYM_FS_YinYang", "SYM_FS_Vase", "SYM_FS_Gong", "SYM_FS_Fan", "SYM_FS_Bow", 
					"SYM_FS_Spade", "SYM_FS_Heart", "SYM_FS_Club", "SYM_FS_Diamond", 
					"SYM_XX_Bonus"};
			
			PhantomTileMap pBGSymbolTileMap = GetPhantomTileMap(strArrBaseSymbolTileMapFrameNames);;
			PhantomTileMap pFSSymbolTileMap = GetPhantomTileMap(strArrFreeSymbolTileMapFrameNames);;

			// The size 13 is written by hand here and in the loop below, so both must change with
			// the name lists.
			pAnims_BaseSymbols 	= new AnimatingTileMap[13];
			pAnims_FreeSymbols 	= new AnimatingTileMap[13];
			
			for( i = 0; i < 13; i++ )
			{
				// Every entry shares one tile map and selects frame i, so symbol id i shows the
				// i-th name in the list.
				pAnims_BaseSymbols[i] 	= new AnimatingTileMap(pBGSymbolTileMap, null, i);
				pAnims_FreeSymbols[i] 	= new AnimatingTileMap(pFSSymbolTileMap, null, i);
			}	

            //Animating AE for Clump Symbol Animations
            ae_SYM_XX_Man_Anim = GetAeComposition("SYM_XX_Man_AnimAECompData");
            // All five symbol compositions are set to loop, while the scroll and retrigger
            // compositions below are not.
            ae_SYM_XX_Man_Anim.SetLoopFlag(true);

            ae_SYM_XX_Woman_Anim = GetAeComposition("SYM_XX_Woman_AnimAECompData");
            ae_SYM_XX_Woman_Anim.SetLoopFlag(true);

            ae_SYM_XX_Bonus_Anim = GetAeComposition("SYM_XX_Bonus_AnimAECompData");
            ae_SYM_XX_Bonus_Anim.SetLoopFlag(true);

            // The wild animation comes from the clip-rect composition, and its overlay is loaded
            // from a separate one.
            ae_SYM_XX_Wild_Anim = GetAeComposition("SYM_XX_Wild_Anim_ClipRectAECompData");
            ae_SYM_XX_Wild_Anim.SetLoopFlag(true);

            ae_SYM_XX_Wild_AnimOverlay = GetAeComposition("SYM_XX_Wild_Anim_OverlayAECompData");
            ae_SYM_XX_Wild_AnimOverlay.SetLoopFlag(true);

            //Animating AE for Miscellaneous Animations
            ae_INF_XX_Over_ScrollRollout = GetAeComposition("INF_XX_Over_ScrollRolloutAECompData");

            // The three retrigger compositions are named for 5, 15 and 25, like the transition
            // tile map frames.
            ae_CEL_FS_Retrigger_5 = GetAeComposition("CEL_FS_Retrigger_5_AnimAECompData");
            ae_CEL_FS_Retrigger_15 = GetAeComposition("CEL_FS_Retrigger_15_AnimAECompData");
            ae_CEL_FS_Retrigger_25 = GetAeComposition("CEL_FS_Retrigger_25_AnimAECompData");
		}
	}
}
