/*
 * Loads every asset the ExoticButterfly game draws or plays and exposes each one as a public
 * field. The work happens in two stages. InitAssetConfigs registers file names in a single
 * AssetConfig for the "ExoticButterfly.unity3d" bundle. InitializeAssets then fetches the loaded
 * items by the same string keys and builds arrays and tile maps from them. Because both stages use
 * matching literal keys (for example "SND_WildFeature" and "AddingWilds" plus an index), renaming
 * an asset means changing both places. Within InitializeAssets, the compositions and static tile
 * maps are created before the animated symbol arrays that clone or wrap them.
 */
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.ExoticButterfly
{
		/// <summary>
		///A collection of all resources used in the ExoticButterfly.
		///Assets are broken down into major associated categories: wild feature.
		/// </summary>
	    public class ExoticButterflyAssetMap : AssetMap
		{
			/// <summary>
			/// Filled in InitializeAssets from the "ExoticButterflyHD_Unity" text file, which
			/// InitAssetConfigs registers as an AssetType.Text entry.
			/// </summary>
			public CoordLoader pCoords;
			/// <summary>
			/// Filled from the "ExoticButterfly96MathData" text file that InitAssetConfigs
			/// registers alongside the coordinate file.
			/// </summary>
			public MathLoader pMaths;
			
			public PhantomTexture pTexture_HelpPageBackground;
			public PhantomTexture pTexture_HelpLogo;
	
			/// <summary>
			/// Each help page array is sized to its own item count (5, 4, 2 and 3 for pages 01 to
			/// 04). Index i holds the texture keyed "HelpNNText" with i + 1, so index 0 of page 02
			/// is "Help02Text01".
			/// </summary>
			public PhantomTexture [] pTextures_PayglassPage01Items;
			public PhantomTexture [] pTextures_PayglassPage02Items;
			public PhantomTexture [] pTextures_PayglassPage03Items;
			public PhantomTexture [] pTextures_PayglassPage04Items;

			public PhantomTexture pTexture_Reelplate;
			public PhantomTexture pTexture_ReelFrame;
			public PhantomTexture pTexture_Waterfall;
			public PhantomTexture pTexture_WinstackPanel;
			public PhantomTexture pTexture_WinstackReelFrame;
			public PhantomTexture pTexture_WinstackPays;
			public PhantomTexture pTexture_BaseSymbolOutline;
			public PhantomTexture pTexture_BaseSymbolShadow;
			public PhantomTexture pTexture_BaseSymbolVoid;
			public PhantomTexture pTexture_BonusSymbolOutline;
			public PhantomTexture pTexture_BonusSymbolShadow;
			public PhantomTexture pTexture_BonusSymbolVoid;
			public PhantomTexture pTexture_WildSymbolOutline;
			public PhantomTexture pTexture_WildSymbolShadow;
			public PhantomTexture pTexture_WildSymbolVoid;
			public PhantomTexture pTexture_WaterfallTop;
			public PhantomTexture pTexture_FSBackground;
			public PhantomTexture pTexture_FSMushrooms;
			public PhantomTexture pTexture_FSRiver;
			public PhantomTexture pTexture_FSWaterfall;
			public PhantomTexture pTexture_FSReelFrame;
		    public PhantomTexture pTexture_40LinePanel_Left;
			public PhantomTexture pTexture_40LinePanel_Right;
			public PhantomTexture pTexture_80LinePanel_Left;
			public PhantomTexture pTexture_80LinePanel_Right;
			public PhantomTexture pTexture_AddingWildsButterfly;
			public PhantomTexture pTexture_BonusTriggered;
			public PhantomTexture pTexture_FSGoldenWildPlus1Symbol;
			public PhantomTexture pTexture_FreeSpinsAwarded;
			public PhantomTexture pTexture_SymbolBlack;
			public PhantomTexture pTexture_TouchAnyButton;
			public PhantomTexture pTexture_WinstackGoodluck;
			public PhantomTexture pTexture_touch_to_start;
			public PhantomTexture pTexture_BonusGuarantee;
			public PhantomTexture pTexture_ExoticButterflyLogo;
			public PhantomTexture pTexture_WinstackMinireel_5x4_symbol;
			public PhantomTexture pTexture_FSBlankSymbol;
			public PhantomTexture pTexture_BlankSymbolMain;
			/// <summary>
			/// Each tile map is built from an array of texture names, and a name's position in that
			/// array is the index the animated tile maps below pass in.
			/// </summary>
			public PhantomTileMap  pTileMap_FSStaticSymbols;
			public PhantomTileMap  pTileMap_WinstackCenterText;
			public PhantomTileMap  pTileMap_WildStaticSymbol;
			public PhantomTileMap  pTileMap_BonusStaticSymbol;
			public PhantomTileMap  pTileMap_MainStaticSymbols;
			public PhantomTileMap  pTileMap_MinireelText;
            /// <summary>
            /// Fifteen entries, one per position in tileMainSymbols. Slots 0 and 11 hold clones of
            /// the Wild and BonusHit compositions, and every other slot wraps a frame of the main
            /// static symbol map.
            /// </summary>
            public AnimatingTileMap[] pAnimTilemap_Main;
            /// <summary>
            /// Fifteen entries, one per position in tileFSSymbols. Slot 0 and slots 12 to 14 hold
            /// composition clones, and slot 11 uses the single-entry bonus symbol map.
            /// </summary>
            public AnimatingTileMap[] pAnimTilemap_FS;
			
			/// <summary>
			/// Both fonts come from the same "Fonts1" asset and differ only by the name prefix
			/// passed to GetPhantomFont.
			/// </summary>
			public PhantomFont pFont_Lines;
			public PhantomFont pFont_FreeSpins;
			
			/// <summary>
			/// Each sample is registered in InitAssetConfigs under a key with the SND_ prefix plus
			/// a second name, and is fetched by that key.
			/// </summary>
			public PhantomSample pSample_BangupEndOverlay;
			public PhantomSample pSample_BellTree2;
			public PhantomSample pSample_EBSlotIntro;
			public PhantomSample pSample_FSMusicNoLoop;
			public PhantomSample pSample_FSMusicNoLoopNoPiano;
			public PhantomSample pSample_FSMusicODHeavy;
			public PhantomSample pSample_FSMusic_v4Intro;
			public PhantomSample pSample_FSMusic_v4EQ1;
			public PhantomSample pSample_FSBangup;
			public PhantomSample pSample_FSMusic10xOD_v2;
			public PhantomSample pSample_WildFeature;
			public PhantomSample pSample_WindChimesEdit;
			
			/// <summary>
			/// Registered as WrappedAssetData sized to viewWidth by viewHeight. Six of them are set
			/// to loop in InitializeAssets.
			/// </summary>
			public AnimatingAEComposition ae_BonusHit;
			public AnimatingAEComposition ae_BonusTrigger;
			public AnimatingAEComposition ae_FSGoldenWildAddingWilds;
			public AnimatingAEComposition ae_FSGoldenWildAddingWildsPlus1;
			public AnimatingAEComposition ae_FSGoldenWildHit;
			public AnimatingAEComposition ae_FSGoldenWildPlust1Hit;
			public AnimatingAEComposition ae_FSSpecialWildAddedHit;
			public AnimatingAEComposition ae_FSSpecialWildBeenAdded;
			public AnimatingAEComposition ae_FSWildHit;
			public AnimatingAEComposition ae_FSWildSpecialCounting;
			public AnimatingAEComposition ae_Transition;
			public AnimatingAEComposition ae_Wild;
			
			/// <summary>
			/// Five systems, keyed "AddingWilds0" to "AddingWilds4". All five are registered from
			/// the same "AddingWildsButterfly" source.
			/// </summary>
			public NewPhantomParticleSystem[] pParticles_CreatingWilds;
			
			/// <summary>
			/// Only passes the atlas to the base class. Every field stays null until the overridden
			/// initialisation methods run.
			/// </summary>
			public ExoticButterflyAssetMap(Atlas atlas) : base(atlas)
			{
			}

			/// <summary>
			/// Adds the json files to the asset config.
			/// </summary>
		    protected override void InitAssetConfigs()
			{
				// Base configuration runs first. This game's config is added to assetConfigs only
				// at the end of the method, after every file has been attached to it.
				base.InitAssetConfigs();
				int i;
				// Every file added below belongs to this one config, so it is loaded from this
				// bundle name.
				AssetConfig exoticButterflyAssetConfig = new AssetConfig("ExoticButterfly.unity3d");
				AssetMapHelper.AddJsonFilesToAssetConfig(exoticButterflyAssetConfig, "NonAlpha", 4);
				AssetMapHelper.AddJsonFilesToAssetConfig(exoticButterflyAssetConfig, "Fonts", 1);
				AssetMapHelper.AddJsonFilesToAssetConfig(exoticButterflyAssetConfig, "Alpha", 1);
				// These two text entries are the sources read later by GetCoordLoader and
				// GetMathLoader, under exactly these names.
				exoticButterflyAssetConfig.AddFileToLoad(new AssetData("ExoticButterflyHD_Unity", AssetType.Text));
				exoticButterflyAssetConfig.AddFileToLoad(new AssetData("ExoticButterfly96MathData", AssetType.Text));
				// Audio entries take a load key with the SND_ prefix and a second name.
				// InitializeAssets looks each one up by the first argument.
				exoticButterflyAssetConfig.AddFileToLoad(new AssetData("SND_BangupEndOverlay", "BANGUP_END_OVERLAY", AssetType.Audio));
				exoticButterflyAssetConfig.AddFileToLoad(new AssetData("SND_BellTree2", "BELL_TREE_2", AssetType.Audio));
				exoticButterflyAssetConfig.AddFileToLoad(new AssetData("SND_EBSlotIntro", "EB_SLOT_INTRO", AssetType.Audio));
				exoticButterflyAssetConfig.AddFileToLoad(new AssetData("SND_FSMusicNoLoop", "FREESPIN_MUSIC_NO_LOOP", AssetType.Audio));
				exoticButterflyAssetConfig.AddFileToLoad(new AssetData("SND_FSMusicNoLoopNoPiano", "FREESPIN_MUSIC_NO_LOOP_NO_PIANO", AssetType.Audio));
				exoticButterflyAssetConfig.AddFileToLoad(new AssetData("SND_FSMusicODHeavy", "FREESPIN_MUSIC_OD_HEAVY", AssetType.Audio));
				exoticButterflyAssetConfig.AddFileToLoad(new AssetData("SND_FSMusic_v4Intro", "FREESPIN_MUSIC_v4_INTRO", AssetType.Audio));
				exoticButterflyAssetConfig.AddFileToLoad(new AssetData("SND_FSMusic_v4EQ1", "FREESPIN_MUSIC_v4EQ1", AssetType.Audio));
				exoticButterflyAssetConfig.AddFileToLoad(new AssetData("SND_FSBangup", "FS_BANGUP", AssetType.Audio));
				exoticButterflyAssetConfig.AddFileToLoad(new AssetData("SND_FSMusic10xOD_v2", "FS_MUSIC_10X_OD_v2", AssetType.Audio));
				exoticButterflyAssetConfig.AddFileToLoad(new AssetData("SND_WildFeature", "WILD_FEATURE", AssetType.Audio));
				exoticButterflyAssetConfig.AddFileToLoad(new AssetData("SND_WindChimesEdit", "WIND_CHIMES_EDIT", AssetType.Audio));
				// Each composition is registered with its AnimatingAEComposition type and the
				// current view size. The keys must match the GetAeComposition calls, including
				// "TransitionAEComp", which ends up in ae_Transition.
				exoticButterflyAssetConfig.AddFileToLoad(new WrappedAssetData("BonusHit", typeof(AnimatingAEComposition), viewWidth, viewHeight));
				exoticButterflyAssetConfig.AddFileToLoad(new WrappedAssetData("BonusTrigger", typeof(AnimatingAEComposition), viewWidth, viewHeight));
				exoticButterflyAssetConfig.AddFileToLoad(new WrappedAssetData("FSGoldenWildAddingWilds", typeof(AnimatingAEComposition), viewWidth, viewHeight));
				exoticButterflyAssetConfig.AddFileToLoad(new WrappedAssetData("FSGoldenWildAddingWildsPlus1", typeof(AnimatingAEComposition), viewWidth, viewHeight));
				exoticButterflyAssetConfig.AddFileToLoad(new WrappedAssetData("FSGoldenWildHit", typeof(AnimatingAEComposition), viewWidth, viewHeight));
				exoticButterflyAssetConfig.AddFileToLoad(new WrappedAssetData("FSGoldenWildPlus1Hit", typeof(AnimatingAEComposition), viewWidth, viewHeight));
				exoticButterflyAssetConfig.AddFileToLoad(new WrappedAssetData("FSSpecialWildAddedHit", typeof(AnimatingAEComposition), viewWidth, viewHeight));
				exoticButterflyAssetConfig.AddFileToLoad(new WrappedAssetData("FSSpecialWildBeenAdded", typeof(AnimatingAEComposition), viewWidth, viewHeight));
				exoticButterflyAssetConfig.AddFileToLoad(new WrappedAssetData("FSWildHit", typeof(AnimatingAEComposition), viewWidth, viewHeight));
				exoticButterflyAssetConfig.AddFileToLoad(new WrappedAssetData("FSWildSpecialCounting", typeof(AnimatingAEComposition), viewWidth, viewHeight));
				exoticButterflyAssetConfig.AddFileToLoad(new WrappedAssetData("TransitionAEComp", typeof(AnimatingAEComposition), viewWidth, viewHeight));
				exoticButterflyAssetConfig.AddFileToLoad(new WrappedAssetData("Wild", typeof(AnimatingAEComposition), viewWidth, viewHeight));
				
				// The count of 5 must equal the size of pParticles_CreatingWilds and the bound of
				// the loop that fills it; otherwise a lookup would ask for an unregistered key or
				// leave a slot empty.
				for( i = 0; i < 5; i ++ )
				{
					// Each copy gets its own key, "AddingWilds0" to "AddingWilds4", while all
					// share the "AddingWildsButterfly" source name.
					exoticButterflyAssetConfig.AddFileToLoad(new WrappedAssetData("AddingWilds" + i, "AddingWildsButterfly", typeof(NewPhantomParticleSystem)));
				}
				// The config is added only after all files are attached, so it is registered
				// complete.
				assetConfigs.Add(exoticButterflyAssetConfig);
			}
			
			
			/// <summary>
			/// Runs after the files registered in InitAssetConfigs are available, and turns each
			/// key into a typed asset. The order inside matters: compositions and static tile maps
			/// must exist before the animated tile map arrays reference them.
			/// </summary>
			protected override void InitializeAssets ()
			{
				base.InitializeAssets ();
				
				//textures
				pTexture_HelpPageBackground= GetPhantomTextureFromJSON("HelpPageBackground");
				pTexture_HelpLogo= GetPhantomTextureFromJSON("HelpLogo");
				
				// The array size must equal the number of initialiser entries, so adding a help
				// text means changing both.
				this.pTextures_PayglassPage01Items = new PhantomTexture[5]{
					GetPhantomTextureFromJSON("Help01Text01"),
					GetPhantomTextureFromJSON("Help01Text02"),
					GetPhantomTextureFromJSON("Help01Text03"),
					GetPhantomTextureFromJSON("Help01Text04"),
					GetPhantomTextureFromJSON("Help01Text05")
				};         
				this.pTextures_PayglassPage02Items = new PhantomTexture[4]{
					GetPhantomTextureFromJSON("Help02Text01"),
					GetPhantomTextureFromJSON("Help02Text02"),
					GetPhantomTextureFromJSON("Help02Text03"),
					GetPhantomTextureFromJSON("Help02Text04")
				}; 
				this.pTextures_PayglassPage03Items = new PhantomTexture[2]{
					GetPhantomTextureFromJSON("Help03Text01"),
					GetPhantomTextureFromJSON("Help03Text02")
				}; 
				this.pTextures_PayglassPage04Items = new PhantomTexture[3]{
					GetPhantomTextureFromJSON("Help04Text01"),
					GetPhantomTextureFromJSON("Help04Text02"),
					GetPhantomTextureFromJSON("Help04Text03")
				}; 
	
				// The texture key "Background" differs from the field name, so a search by field
				// name will not find the asset key.
				pTexture_Reelplate= GetPhantomTextureFromJSON("Background");
				pTexture_ReelFrame= GetPhantomTextureFromJSON("ReelFrame");
				pTexture_Waterfall= GetPhantomTextureFromJSON("Waterfall");
				pTexture_WinstackPanel = GetPhantomTextureFromJSON("WinstackPanel");
				pTexture_WinstackReelFrame = GetPhantomTextureFromJSON("WinstackReelFrame");
				pTexture_WinstackPays = GetPhantomTextureFromJSON("WinstackPays");
				pTexture_BaseSymbolOutline = GetPhantomTextureFromJSON("SymbolOutline");
				pTexture_BaseSymbolShadow = GetPhantomTextureFromJSON("SymbolShadow");
				pTexture_BaseSymbolVoid = GetPhantomTextureFromJSON("SymbolShadow");
				pTexture_BonusSymbolOutline = GetPhantomTextureFromJSON("SymbolOutline");
				pTexture_BonusSymbolShadow = GetPhantomTextureFromJSON("BonusShadow");
				pTexture_BonusSymbolVoid = GetPhantomTextureFromJSON("BonusShadow");
				pTexture_WaterfallTop= GetPhantomTextureFromJSON("WaterfallTop");
				pTexture_FSBackground= GetPhantomTextureFromJSON("FSBackground");
				pTexture_FSMushrooms= GetPhantomTextureFromJSON("FSMushrooms");
				pTexture_FSRiver= GetPhantomTextureFromJSON("FSRiver");
				pTexture_FSWaterfall= GetPhantomTextureFromJSON("FSWaterfall");
				pTexture_FSReelFrame= GetPhantomTextureFromJSON("FSReelFrame");
				
				// The line-panel keys start with digits ("40LinePanel_Left" and so on) and are
				// used exactly as written.
				this.pTexture_40LinePanel_Left= GetPhantomTextureFromJSON("40LinePanel_Left");
				this.pTexture_40LinePanel_Right= GetPhantomTextureFromJSON("40LinePanel_Right");
				this.pTexture_80LinePanel_Left= GetPhantomTextureFromJSON("80LinePanel_Left");
				this.pTexture_80LinePanel_Right= GetPhantomTextureFromJSON("80LinePanel_Right");
				this.pTexture_AddingWildsButterfly= GetPhantomTextureFromJSON("AddingWildsButterfly");
				this.pTexture_BonusTriggered= GetPhantomTextureFromJSON("BonusTriggered");
				this.pTexture_FSGoldenWildPlus1Symbol= GetPhantomTextureFromJSON("FSGoldenWildPlus1Symbol");
				this.pTexture_FreeSpinsAwarded= GetPhantomTextureFromJSON("FreeSpinsAwarded");
				this.pTexture_SymbolBlack= GetPhantomTextureFromJSON("SymbolBlack");
				this.pTexture_TouchAnyButton= GetPhantomTextureFromJSON("TouchAnyButton");
				this.pTexture_WinstackGoodluck= GetPhantomTextureFromJSON("WinstackGoodluck");
				this.pTexture_touch_to_start= GetPhantomTextureFromJSON("touch_to_start");
				this.pTexture_BonusGuarantee= GetPhantomTextureFromJSON("BonusGuarantee");
				this.pTexture_ExoticButterflyLogo= GetPhantomTextureFromJSON("ExoticButterflyLogo");
				this.pTexture_WinstackMinireel_5x4_symbol= GetPhantomTextureFromJSON("WinstackMinireel_5x4_symbol");
				this.pTexture_FSBlankSymbol= GetPhantomTextureFromJSON("FSBlankSymbol");
				// This main-game blank symbol is stored under the key "BlankSymbol", while the
				// free-spin one uses "FSBlankSymbol".
				this.pTexture_BlankSymbolMain= GetPhantomTextureFromJSON("BlankSymbol");  
				
				//animating aecompositions
				ae_BonusHit = GetAeComposition("BonusHit");
				// Looping is enabled right after fetching for BonusTrigger, FSGoldenWildHit,
				// FSGoldenWildPlus1Hit, FSSpecialWildAddedHit, FSWildHit and Wild. The remaining
				// compositions keep whatever default GetAeComposition gives.
				ae_BonusTrigger = GetAeComposition("BonusTrigger");
				ae_BonusTrigger.SetLoopFlag(true);
				ae_FSGoldenWildAddingWilds = GetAeComposition("FSGoldenWildAddingWilds");
				ae_FSGoldenWildAddingWildsPlus1 = GetAeComposition("FSGoldenWildAddingWildsPlus1");
				ae_FSGoldenWildHit = GetAeComposition("FSGoldenWildHit");
				ae_FSGoldenWildHit.SetLoopFlag(true);
				ae_FSGoldenWildPlust1Hit = GetAeComposition("FSGoldenWildPlus1Hit");
				ae_FSGoldenWildPlust1Hit.SetLoopFlag(true);
				ae_FSSpecialWildAddedHit = GetAeComposition("FSSpecialWildAddedHit");
				ae_FSSpecialWildAddedHit.SetLoopFlag(true);
				ae_FSSpecialWildBeenAdded = GetAeComposition("FSSpecialWildBeenAdded");
				ae_FSWildHit = GetAeComposition("FSWildHit");
				ae_FSWildHit.SetLoopFlag(true);
				ae_FSWildSpecialCounting = GetAeComposition("FSWildSpecialCounting");
				// The key "TransitionAEComp" matches the name registered in InitAssetConfigs, not
				// the field name.
				ae_Transition = GetAeComposition("TransitionAEComp");
				ae_Wild = GetAeComposition("Wild");
				ae_Wild.SetLoopFlag(true);
				
				// i is declared here and reused by the particle loop at the end of the method.
				int i;
				//tilemaps
				string[] tileWildSymbol = new string[1]{"WildSymbol"};
				string[] tileBonusSymbol = new string[1]{"BonusSymbol"};
	            // The fifteen names line up by index with pAnimTilemap_Main. "WomanSymbol" fills
	            // indices 0 and 1 and "9Symbol" fills 10 and 11. pAnimTilemap_Main does not use
	            // entries 0 and 11 of this map, because it takes composition clones at those
	            // slots.
	            string[] tileMainSymbols = new string[15]{"WomanSymbol","WomanSymbol","LadybugSymbol","CaterpillarSymbol","FlowerSymbol",
														"ASymbol","KSymbol","QSymbol","JSymbol","10Symbol","9Symbol","9Symbol",
														"FSGoldenWildSymbol","FSGoldenWildPlus1Symbol","FSSpecialWildAddedSymbol"};
				// Same layout as the main list, with the FS prefix on the regular symbols. Indices
				// 0 and 11 again repeat a neighbour. The last three names are shared with the main
				// list.
				string[] tileFSSymbols = new string[15]{"FSWomanSymbol","FSWomanSymbol","FSLadybugSymbol","FSCaterpillarSymbol","FSFlowerSymbol",
														"FSASymbol","FSKSymbol","FSQSymbol","FSJSymbol","FS10Symbol","FS9Symbol","FS9Symbol",
														"FSGoldenWildSymbol","FSGoldenWildPlus1Symbol","FSSpecialWildAddedSymbol"};														
				// Four minireel text frames and three winstack centre text frames, each fetched by
				// its numbered name.
				string[] tileMinireelText = new string[4]{"MinireelText_01","MinireelText_02","MinireelText_03","MinireelText_04"};
				string[] tileWinstackCenterText = new string[3]{"WinstackCenterText_01","WinstackCenterText_02","WinstackCenterText_03"};
				// Wild and bonus maps hold one name each, so index 0 is their only valid frame,
				// which is the index pAnimTilemap_FS uses for the bonus map.
				pTileMap_WildStaticSymbol = GetPhantomTileMap(tileWildSymbol);
				pTileMap_BonusStaticSymbol = GetPhantomTileMap(tileBonusSymbol);
				pTileMap_MainStaticSymbols = GetPhantomTileMap(tileMainSymbols);
				pTileMap_FSStaticSymbols = GetPhantomTileMap(tileFSSymbols);
				pTileMap_MinireelText = GetPhantomTileMap(tileMinireelText);
				pTileMap_WinstackCenterText = GetPhantomTileMap(tileWinstackCenterText);
				
				
				//Animating tilemaps
				pAnimTilemap_Main = new AnimatingTileMap[15];
				// Slot 0 is a clone of ae_Wild rather than a static frame, so it must come after
				// ae_Wild is fetched and set to loop.
				pAnimTilemap_Main[0] = ae_Wild.Clone();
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
				// Slot 11 animates with a clone of ae_BonusHit, which is not among the
				// compositions set to loop.
				pAnimTilemap_Main[11] = ae_BonusHit.Clone();
				pAnimTilemap_Main[12] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 12);
				pAnimTilemap_Main[13] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 13);
				pAnimTilemap_Main[14] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 14);
				
				// Free-spin slots 1 to 10 follow the same rule against tileFSSymbols; for example,
				// slot 6 pairs with "FSKSymbol".
				pAnimTilemap_FS = new AnimatingTileMap[15];
				// Slot 0 in free spins uses the FSWildHit composition instead of the Wild one used
				// in the main game.
				pAnimTilemap_FS[0] = ae_FSWildHit.Clone();
				pAnimTilemap_FS[1] = new AnimatingTileMap(pTileMap_FSStaticSymbols, null, 1);
				pAnimTilemap_FS[2] = new AnimatingTileMap(pTileMap_FSStaticSymbols, null, 2);
				pAnimTilemap_FS[3] = new AnimatingTileMap(pTileMap_FSStaticSymbols, null, 3);
				pAnimTilemap_FS[4] = new AnimatingTileMap(pTileMap_FSStaticSymbols, null, 4);
				pAnimTilemap_FS[5] = new AnimatingTileMap(pTileMap_FSStaticSymbols, null, 5);
				pAnimTilemap_FS[6] = new AnimatingTileMap(pTileMap_FSStaticSymbols, null, 6);
				pAnimTilemap_FS[7] = new AnimatingTileMap(pTileMap_FSStaticSymbols, null, 7);
				pAnimTilemap_FS[8] = new AnimatingTileMap(pTileMap_FSStaticSymbols, null, 8);
				pAnimTilemap_FS[9] = new AnimatingTileMap(pTileMap_FSStaticSymbols, null, 9);
				pAnimTilemap_FS[10] = new AnimatingTileMap(pTileMap_FSStaticSymbols, null, 10);
				// Free-spin slot 11 takes frame 0 of the single-entry bonus map, not index 11 of
				// the free-spin map.
				pAnimTilemap_FS[11] = new AnimatingTileMap(pTileMap_BonusStaticSymbol, null, 0);
				// Slots 12 to 14 are clones of the golden-wild adding-wilds, golden-wild plus-one
				// hit and special-wild-added hit compositions.
				pAnimTilemap_FS[12] = ae_FSGoldenWildAddingWilds.Clone();
				pAnimTilemap_FS[13] = ae_FSGoldenWildPlust1Hit.Clone();
				pAnimTilemap_FS[14] = ae_FSSpecialWildAddedHit.Clone();  
				
				//font
				pFont_Lines = GetPhantomFont("Fonts1","LinesFont_");
				pFont_FreeSpins = GetPhantomFont("Fonts1","FreeSpins_");
				
				//coords
				pCoords = GetCoordLoader("ExoticButterflyHD_Unity");
				// Reads the math text file registered in InitAssetConfigs, with both flag
				// arguments passed as false.
				pMaths = GetMathLoader("ExoticButterfly96MathData", false, false);
				
				//sounds
				pSample_BangupEndOverlay =GetPhantomSample("SND_BangupEndOverlay", true);
				pSample_BellTree2 =GetPhantomSample("SND_BellTree2", true);
				pSample_EBSlotIntro =GetPhantomSample("SND_EBSlotIntro", true);
				pSample_FSMusicNoLoop =GetPhantomSample("SND_FSMusicNoLoop", true);
				pSample_FSMusicNoLoopNoPiano =GetPhantomSample("SND_FSMusicNoLoopNoPiano", true);
				pSample_FSMusicODHeavy =GetPhantomSample("SND_FSMusicODHeavy", true);
				pSample_FSMusic_v4Intro =GetPhantomSample("SND_FSMusic_v4Intro", true);
				pSample_FSMusic_v4EQ1 =GetPhantomSample("SND_FSMusic_v4EQ1", true);
				pSample_FSBangup =GetPhantomSample("SND_FSBangup", true);
				pSample_FSMusic10xOD_v2 =GetPhantomSample("SND_FSMusic10xOD_v2", true);
				pSample_WildFeature =GetPhantomSample("SND_WildFeature", true);
				pSample_WindChimesEdit =GetPhantomSample("SND_WindChimesEdit", true);
		
				//particles
				pParticles_CreatingWilds = new NewPhantomParticleSystem[5];
				
				for( i = 0; i < 5; i ++ )
				{
					// The keys "AddingWilds0" to "AddingWilds4" are built the same way as at
					// registration, so index i holds the system registered as "AddingWilds" + i.
					pParticles_CreatingWilds[i] = GetNewParticleSystem("AddingWilds" + i);
				}
			}
		}
}
