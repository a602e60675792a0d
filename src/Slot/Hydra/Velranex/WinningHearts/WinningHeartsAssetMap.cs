/*
 * Declares the asset catalogue for the WinningHearts slot game, then turns the loaded assets into
 * ready-to-use sprites, sounds and compositions. InitAssetConfigs registers every file of the
 * WinningHearts.unity3d bundle under a key. InitializeAssets looks those same keys up and stores
 * the results in fields, and it prebuilds five per-reel payline compositions for nine symbols. The
 * public builder methods then combine an AE composition with particle, number or font sprites and
 * return a new PhantomSprite. Those builders read fields that only InitializeAssets fills, so they
 * can only run after it. Several builders share the same tally font sprite and particle-system
 * fields.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.WinningHearts
{
	// ------------
	// ATTRIBUTES
	// ------------
		
		public class WinningHeartsAssetMap : AssetMap
		{
			
			
			// Font
				private PhantomSprite pSpriteTallyFont;
				/// <summary>
				/// Indexed first by symbol id (outer length 13, set in InitializeAssets) and then
				/// by reel 0 to 4. Only the nine symbols listed in InitializeAssets get rows, and
				/// every other outer slot stays null.
				/// </summary>
				private PhantomSprite[][] pSprite_SymbolParticles;
			
			// Animating Tile Maps (Quasi-Animating, Quasi-Symbols)
				public AnimatingTileMap[] pAnimTileMap_MainStaticSymbols;
				/// <summary>
				/// Main and free arrays are both allocated with 13 slots indexed by symbol id. Only
				/// the main array has slots assigned in InitializeAssets.
				/// </summary>
				public AnimatingTileMap[] pAnimTileMap_FreeStaticSymbols;
			
			// Animating AE Comps (Symbols)
				public AnimatingAEComposition[] pAEComp_SYM_BonusLanding_AECompData;
				/// <summary>
				/// The bonus-landing array holds five compositions, each with its own cloned
				/// BonusLanding particle sprite on layer 1. The single compositions below are
				/// fetched once, and GetBonusTriggerSprites clones the BonusTrigger one per call.
				/// </summary>
				public AnimatingAEComposition pAEComp_SYM_BonusTrigger_AECompData;
				public AnimatingAEComposition pAEComp_SYM_B_AECompData;
				public AnimatingAEComposition pAEComp_SYM_C_AECompData;
				public AnimatingAEComposition pAEComp_SYM_D_AECompData;
				public AnimatingAEComposition pAEComp_SYM_E_AECompData;
				public AnimatingAEComposition pAEComp_SYM_F_AECompData;
				public AnimatingAEComposition pAEComp_SYM_G_AECompData;
				public AnimatingAEComposition pAEComp_SYM_H_AECompData;
				public AnimatingAEComposition pAEComp_SYM_I_AECompData;
				public AnimatingAEComposition pAEComp_SYM_J_AECompData;
				/// <summary>
				/// Jagged [symbol][reel] table of payline compositions, read through
				/// GetAECompForPayline. Each entry is a Clone() of its SYM_ composition with a
				/// particle sprite placed on a symbol-specific layer.
				/// </summary>
				private AnimatingAEComposition[][] pAEComp_PaylineSymbols;
				public AnimatingAEComposition[] pAEComp_FG_Bonus;
			
			// Particles
				private NewPhantomParticleSystem pParticleSystem_BigEnding;
				private NewPhantomParticleSystem pParticleSystem_BigHeart;
				private NewPhantomParticleSystem pParticleSystem_BonusLanding;
				private NewPhantomParticleSystem pParticleSystem_BonusTrigger;
				private NewPhantomParticleSystem pParticleSystem_FGShower;
				private NewPhantomParticleSystem pParticleSystem_FGTransOut;
				private NewPhantomParticleSystem pParticleSystem_FiveOfAKind;
				private NewPhantomParticleSystem pParticleSystem_HugeWin;
				private NewPhantomParticleSystem pParticleSystem_LastFreeGame;
				private NewPhantomParticleSystem pParticleSystem_MultiplierSym;
				private NewPhantomParticleSystem pParticleSystem_Precog;
				private NewPhantomParticleSystem pParticleSystem_RoyalSparks;
				private NewPhantomParticleSystem pParticleSystem_SymAFlare;
			
			// Fonts
				private PhantomFont pFont_TallyFont;
			
			// Samples
				public PhantomSample pSample_Set3_AlarmBell;
				public PhantomSample pSample_Set3_CoinsAndGems;
				public PhantomSample pSample_Set3_Coins;
				public PhantomSample pSample_ST_BG_ReelStop1_4;
				public PhantomSample pSample_WH_5aK;
				public PhantomSample pSample_WH_BG_Ant1;
				public PhantomSample pSample_WH_BG_Ant2;
				public PhantomSample pSample_WH_BG_Ant3;
				public PhantomSample pSample_WH_BG_Ant4;
				public PhantomSample pSample_WH_BG_Ant5;
				/// <summary>
				/// Holds the five WH_BG_Ant samples in order, so index 0 is Ant1 and index 4 is
				/// Ant5.
				/// </summary>
				public PhantomSample[] pSample_Ants;
				public PhantomSample pSample_WH_BG_BigWin;
				public PhantomSample pSample_WH_BG_HugeWin;
				public PhantomSample pSample_WH_FG_BigWin;
				public PhantomSample pSample_WH_FG_CreditStop;
				public PhantomSample pSample_WH_FG_CreditSync;
				public PhantomSample pSample_WH_FG_HugeWin;
				public PhantomSample pSample_WH_FG_LastFG;
				public PhantomSample pSample_WH_FG_Loop;
				public PhantomSample pSample_WH_FG_ReTrigger_Rack;
				public PhantomSample pSample_WH_FG_Touch;
				public PhantomSample pSample_WH_FG_TransIn;
				public PhantomSample pSample_WH_FG_TransOut;
				public PhantomSample pSample_WH_FG_Wait;
				public PhantomSample pSample_WH_PreCog;
				public PhantomSample pSample_WH_Shake;
				public PhantomSample pSample_WH_2X;
				public PhantomSample pSample_WH_5X;
				public PhantomSample pSample_WH_Retrigger;
				/// <summary>
				/// Nine rollup samples; index k holds the clip registered as SND_ST1_BG_CR(k+1).
				/// </summary>
				public PhantomSample[]	pSample_CreditRollups;
			
			// Sprites
				private PhantomSprite[] pSprite_Numbers = new PhantomSprite[16];
				/// <summary>
				/// pSprite_Numbers and this retrigger array both have 16 slots indexed directly by
				/// free-game count. Only counts 5, 8, 10 and 15 are filled in InitializeAssets, and
				/// every other slot stays null.
				/// </summary>
				private PhantomSprite[] pSrites_NumberForRetrigger = new PhantomSprite[16];
			
			// System
				private int iNumHelpPages = 7;			// Used to create animated help pages below
			
			// Tile Maps
				public AnimatingTileMap		pATM_Bonus;
			
			// Loaders
				public CoordLoader 	pCoordLoader_WinningHearts;
				/// <summary>
				/// Built from the WinningHeartsCoords and WinningHearts96 text assets.
				/// InitializeAssets reads the coord loader while sizing the tally font sprite.
				/// </summary>
				public MathLoader 	pMathLoader_WinningHearts;

			
	// ------------
	// OPERATIONS
	// ------------
	
			
			/*
			* @brief	Function to create instantiate this class
			*/
			public WinningHeartsAssetMap(Atlas atlas) : base(atlas)
			{
			}
			
			/// <summary>
			/// Builds one AssetConfig describing the whole bundle and appends it to assetConfigs.
			/// Every key added here must match, character for character, the name that
			/// InitializeAssets or a builder later passes to GetAeComposition,
			/// GetNewParticleSystem, GetPhantomSample, GetCoordLoader or GetMathLoader.
			/// </summary>
			protected override void InitAssetConfigs()
			{
				// The base registration runs before this game's config is added.
				base.InitAssetConfigs();
				
				int i;
				// All files registered below belong to this one bundle name.
				AssetConfig assetConfig = new AssetConfig("WinningHearts.unity3d");
				
				// The helper adds the atlas JSON descriptions for the Alpha and NonAlpha groups.
				// GetPhantomTileMap and GetPhantomTextureFromJSON in InitializeAssets and the
				// builders read frames such as Symbol_A, FG_5FG and FGReelOrnates by name.
				AssetMapHelper.AddJsonFilesToAssetConfig (assetConfig, "Alpha", 2);
				AssetMapHelper.AddJsonFilesToAssetConfig (assetConfig, "NonAlpha", 3);
				
				// Font1 is the JSON that GetPhantomFont later reads with the TallyFont_ prefix.
				assetConfig.AddFileToLoad (new JsonAssetData ("Font1"));
				
				// Each AE composition is wrapped with the current viewWidth and viewHeight. The
				// seven Help_Page01 to Help_Page07 entries must stay in step with iNumHelpPages
				// and with the name pattern built in pSprites_HelpPages.
				assetConfig.AddFileToLoad (new WrappedAssetData ("FG_LastFreeGame_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
				assetConfig.AddFileToLoad (new WrappedAssetData ("FG_PlusAdditional_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
				assetConfig.AddFileToLoad (new WrappedAssetData ("FG_TallyIn_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
				assetConfig.AddFileToLoad (new WrappedAssetData ("FG_TallyOut_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
				assetConfig.AddFileToLoad (new WrappedAssetData ("FG_TransIn_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
				assetConfig.AddFileToLoad (new WrappedAssetData ("FG_TransLoop_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
				assetConfig.AddFileToLoad (new WrappedAssetData ("FG_TransOut_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
				assetConfig.AddFileToLoad (new WrappedAssetData ("Help_Page01_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
				assetConfig.AddFileToLoad (new WrappedAssetData ("Help_Page02_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
				assetConfig.AddFileToLoad (new WrappedAssetData ("Help_Page03_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
				assetConfig.AddFileToLoad (new WrappedAssetData ("Help_Page04_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
				assetConfig.AddFileToLoad (new WrappedAssetData ("Help_Page05_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
				assetConfig.AddFileToLoad (new WrappedAssetData ("Help_Page06_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
				assetConfig.AddFileToLoad (new WrappedAssetData ("Help_Page07_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
				assetConfig.AddFileToLoad (new WrappedAssetData ("Reel_Background_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
				assetConfig.AddFileToLoad (new WrappedAssetData ("Reel_BaseFrame_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
				assetConfig.AddFileToLoad (new WrappedAssetData ("Reel_FGFrame_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
				// SYM_A, SYM_BonusTrigger, SYM_FG2x, SYM_FG5x and SYM_F to SYM_J are also reached
				// through the "SYM_" + name + "_AECompData" pattern in InitializeAssets, so
				// renaming one here breaks that lookup.
				assetConfig.AddFileToLoad (new WrappedAssetData ("SYM_A_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
				assetConfig.AddFileToLoad (new WrappedAssetData ("SYM_BonusLanding_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
				assetConfig.AddFileToLoad (new WrappedAssetData ("SYM_BonusTrigger_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
				assetConfig.AddFileToLoad (new WrappedAssetData ("SYM_B_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
				assetConfig.AddFileToLoad (new WrappedAssetData ("SYM_C_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
				assetConfig.AddFileToLoad (new WrappedAssetData ("SYM_D_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
				assetConfig.AddFileToLoad (new WrappedAssetData ("SYM_E_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
				assetConfig.AddFileToLoad (new WrappedAssetData ("SYM_FG2x_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
				assetConfig.AddFileToLoad (new WrappedAssetData ("SYM_FG5x_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
				assetConfig.AddFileToLoad (new WrappedAssetData ("SYM_FGBonus_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
				assetConfig.AddFileToLoad (new WrappedAssetData ("SYM_F_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
				assetConfig.AddFileToLoad (new WrappedAssetData ("SYM_G_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
				assetConfig.AddFileToLoad (new WrappedAssetData ("SYM_H_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
				assetConfig.AddFileToLoad (new WrappedAssetData ("SYM_I_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
				assetConfig.AddFileToLoad (new WrappedAssetData ("SYM_J_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
				assetConfig.AddFileToLoad (new WrappedAssetData ("Win_BigWin_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
				assetConfig.AddFileToLoad (new WrappedAssetData ("Win_FiveOfAKind_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
				assetConfig.AddFileToLoad (new WrappedAssetData ("Win_HugeWin_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
				
				// The particle system names must match the strings passed to GetNewParticleSystem
				// in InitializeAssets.
				assetConfig.AddFileToLoad (new WrappedAssetData ("BigEnding", typeof(NewPhantomParticleSystem)));
				assetConfig.AddFileToLoad (new WrappedAssetData ("BigHeart", typeof(NewPhantomParticleSystem)));
				assetConfig.AddFileToLoad (new WrappedAssetData ("BonusLanding", typeof(NewPhantomParticleSystem)));
				assetConfig.AddFileToLoad (new WrappedAssetData ("BonusTrigger", typeof(NewPhantomParticleSystem)));
				assetConfig.AddFileToLoad (new WrappedAssetData ("FGShower", typeof(NewPhantomParticleSystem)));
				assetConfig.AddFileToLoad (new WrappedAssetData ("FGTransOut", typeof(NewPhantomParticleSystem)));
				assetConfig.AddFileToLoad (new WrappedAssetData ("FiveOfAKind", typeof(NewPhantomParticleSystem)));
				assetConfig.AddFileToLoad (new WrappedAssetData ("HugeWin", typeof(NewPhantomParticleSystem)));
				assetConfig.AddFileToLoad (new WrappedAssetData ("LastFreeGame", typeof(NewPhantomParticleSystem)));
				assetConfig.AddFileToLoad (new WrappedAssetData ("MultiplierSym", typeof(NewPhantomParticleSystem)));
				assetConfig.AddFileToLoad (new WrappedAssetData ("Precog", typeof(NewPhantomParticleSystem)));
				assetConfig.AddFileToLoad (new WrappedAssetData ("RoyalSparks", typeof(NewPhantomParticleSystem)));
				assetConfig.AddFileToLoad (new WrappedAssetData ("SymAFlare", typeof(NewPhantomParticleSystem)));
				
				// The first argument is the lookup key, which carries an SND_ prefix, and the
				// second is the file name. GetPhantomSample always uses the key.
				assetConfig.AddFileToLoad (new AssetData ("SND_Set3_AlarmBell", "Set3_AlarmBell", AssetType.Audio));
				assetConfig.AddFileToLoad (new AssetData ("SND_Set3_CoinsAndGems", "Set3_CoinsAndGems", AssetType.Audio));
				assetConfig.AddFileToLoad (new AssetData ("SND_ST_BG_ReelStop1_4", "ST_BG_ReelStop1_4", AssetType.Audio));
				assetConfig.AddFileToLoad (new AssetData ("SND_WH_5aK", "WH_5aK", AssetType.Audio));
				assetConfig.AddFileToLoad (new AssetData ("SND_WH_BG_Ant1", "WH_BG_Ant1", AssetType.Audio));
				assetConfig.AddFileToLoad (new AssetData ("SND_WH_BG_Ant2", "WH_BG_Ant2", AssetType.Audio));
				assetConfig.AddFileToLoad (new AssetData ("SND_WH_BG_Ant3", "WH_BG_Ant3", AssetType.Audio));
				assetConfig.AddFileToLoad (new AssetData ("SND_WH_BG_Ant4", "WH_BG_Ant4", AssetType.Audio));
				assetConfig.AddFileToLoad (new AssetData ("SND_WH_BG_Ant5", "WH_BG_Ant5", AssetType.Audio));
				assetConfig.AddFileToLoad (new AssetData ("SND_WH_BG_BigWin", "WH_BG_BigWin", AssetType.Audio));
				assetConfig.AddFileToLoad (new AssetData ("SND_WH_BG_HugeWin", "WH_BG_HugeWin", AssetType.Audio));
				assetConfig.AddFileToLoad (new AssetData ("SND_WH_FG_BigWin", "WH_FG_BigWin", AssetType.Audio));
				assetConfig.AddFileToLoad (new AssetData ("SND_WH_FG_CreditStop", "WH_FG_CreditStop", AssetType.Audio));
				assetConfig.AddFileToLoad (new AssetData ("SND_WH_FG_CreditSync", "WH_FG_CreditSync", AssetType.Audio));
				assetConfig.AddFileToLoad (new AssetData ("SND_WH_FG_HugeWin", "WH_FG_HugeWin", AssetType.Audio));
				assetConfig.AddFileToLoad (new AssetData ("SND_WH_FG_LastFG", "WH_FG_LastFG", AssetType.Audio));
				assetConfig.AddFileToLoad (new AssetData ("SND_WH_FG_Loop", "WH_FG_Loop", AssetType.Audio));
				assetConfig.AddFileToLoad (new AssetData ("SND_WH_FG_ReTrigger_Rack", "WH_FG_ReTrigger_Rack", AssetType.Audio));
				assetConfig.AddFileToLoad (new AssetData ("SND_WH_FG_Touch", "WH_FG_Touch", AssetType.Audio));
				assetConfig.AddFileToLoad (new AssetData ("SND_WH_FG_TransIn", "WH_FG_TransIn", AssetType.Audio));
				assetConfig.AddFileToLoad (new AssetData ("SND_WH_FG_TransOut", "WH_FG_TransOut", AssetType.Audio));
				assetConfig.AddFileToLoad (new AssetData ("SND_WH_FG_Wait", "WH_FG_Wait", AssetType.Audio));
				assetConfig.AddFileToLoad (new AssetData ("SND_WH_PreCog", "WH_PreCog", AssetType.Audio));
				assetConfig.AddFileToLoad (new AssetData ("SND_WH_Shake", "WH_Shake", AssetType.Audio));
				assetConfig.AddFileToLoad (new AssetData ("SND_Set3_Coins", "Set3_Coins", AssetType.Audio));
				// These three keys are stored in fields with different names: MultiplierHit_02
				// goes to pSample_WH_2X, 5X_MultiplierHit_01 to pSample_WH_5X and 10FreeGames_01
				// to pSample_WH_Retrigger.
				assetConfig.AddFileToLoad (new AssetData ("SND_ImpT_5X_MultiplierHit_01", "ImpT_5X_MultiplierHit_01", AssetType.Audio));
				assetConfig.AddFileToLoad (new AssetData ("SND_ImpT_10FreeGames_01", "ImpT_10FreeGames_01", AssetType.Audio));
				assetConfig.AddFileToLoad (new AssetData ("SND_ImpT_MultiplierHit_02", "ImpT_MultiplierHit_02", AssetType.Audio));
				// SND_WHGameIntro is registered but not cached in a field; GetGameIntro fetches it
				// on each call.
				assetConfig.AddFileToLoad (new AssetData ("SND_WHGameIntro", "WHGameIntro", AssetType.Audio));
				
				// Registers the nine rollup clips ST1_BG_CR1 to ST1_BG_CR9, with i running from 1
				// to 9. The matching fetch loop in InitializeAssets uses the same bounds.
				for ( i = 1; i < 10;i++ ){
					assetConfig.AddFileToLoad (new AssetData ("SND_ST1_BG_CR"+i.ToString (), "ST1_BG_CR"+i.ToString (), AssetType.Audio));
				}
				
				// The key names alone identify these text assets, which feed the coordinate and
				// math loaders.
				assetConfig.AddFileToLoad (new AssetData ("WinningHeartsCoords", AssetType.Text));
				assetConfig.AddFileToLoad (new AssetData ("WinningHearts96", AssetType.Text));
				
				// The config only takes effect once it is added to the list the base class works
				// from.
				this.assetConfigs.Add(assetConfig);
				
			}
			
			/// <summary>
			/// Pulls every registered asset out by key into fields, then assembles the shared and
			/// per-reel compositions. The order inside matters: particle systems and loaders are
			/// fetched before the compositions and the tally sprite that use them.
			/// </summary>
			protected override void InitializeAssets()
			{
				// The base assets are initialised before this game's lookups.
				base.InitializeAssets ();
				
				int i,j;
				
				// Single-name arrays for GetPhantomTileMap. Only these four symbols get atlas
				// frames; the other main slots receive an empty PhantomTileMap.
				string[] sSymbol2X = {"Symbol_2x"};							// One Frame
				string[] sSymbol5X = {"Symbol_5x"};							// One Frame
				string[] sSymbolBonus = {"Symbol_Bonus"};					// One Frame
				string[] sSymbolA = {"Symbol_A"};							// One Frame
				
				// Both arrays are indexed by symbol id 0 to 12. Slots 0, 1, 2 and 12 carry atlas
				// artwork, while slots 3 to 11 are built around new PhantomTileMap instances.
				pAnimTileMap_MainStaticSymbols = new AnimatingTileMap[13];
				pAnimTileMap_FreeStaticSymbols = new AnimatingTileMap[13];
					
				pAnimTileMap_MainStaticSymbols[ 1]	= new AnimatingTileMap( GetPhantomTileMap(sSymbol2X), null, 0, 0, -1, 16 );
				pAnimTileMap_MainStaticSymbols[ 2]	= new AnimatingTileMap( GetPhantomTileMap(sSymbol5X), null, 0, 0, -1, 16 );
				// pATM_Bonus is built first because slot 12 below stores this same object. The
				// field and the array slot are therefore two references to one AnimatingTileMap.
				pATM_Bonus							= new AnimatingTileMap( GetPhantomTileMap(sSymbolBonus), null, 0, 0, 0, 16 );
				pAnimTileMap_MainStaticSymbols[ 3]	= new AnimatingTileMap( new PhantomTileMap(), null, 0, 0, 1, 16 );
				pAnimTileMap_MainStaticSymbols[12]	= pATM_Bonus;
				pAnimTileMap_MainStaticSymbols[ 4]	= new AnimatingTileMap( new PhantomTileMap(), null, 0, 0, 0, 16 );
				pAnimTileMap_MainStaticSymbols[ 5]	= new AnimatingTileMap( new PhantomTileMap(), null, 0, 0, 0, 16 );
				pAnimTileMap_MainStaticSymbols[ 6]	= new AnimatingTileMap( new PhantomTileMap(), null, 0, 0, 0, 16 );
				pAnimTileMap_MainStaticSymbols[ 7]	= new AnimatingTileMap( new PhantomTileMap(), null, 0, 0, 0, 16 );
				pAnimTileMap_MainStaticSymbols[ 8]	= new AnimatingTileMap( new PhantomTileMap(), null, 0, 0, 0, 16 );
				pAnimTileMap_MainStaticSymbols[ 9]	= new AnimatingTileMap( new PhantomTileMap(), null, 0, 0, 0, 16 );
				pAnimTileMap_MainStaticSymbols[10]	= new AnimatingTileMap( new PhantomTileMap(), null, 0, 0, 0, 16 );
				pAnimTileMap_MainStaticSymbols[11]	= new AnimatingTileMap( new PhantomTileMap(), null, 0, 0, 0, 16 );
				// Slot 0 is filled last, but it is a plain assignment, so the order of these lines
				// does not change the result.
				pAnimTileMap_MainStaticSymbols[0]	= new AnimatingTileMap( GetPhantomTileMap(sSymbolA), null, 0, 0, 0, 16 );
				
				// Particles
			
				pParticleSystem_BigEnding = GetNewParticleSystem("BigEnding");
				// Each system is fetched once here and kept as a template. Most builders hand
				// Clone() results to sprites, while a few pass the field itself.
				pParticleSystem_BigHeart = GetNewParticleSystem("BigHeart");
				pParticleSystem_BonusLanding = GetNewParticleSystem("BonusLanding");
				pParticleSystem_BonusTrigger = GetNewParticleSystem("BonusTrigger");
				pParticleSystem_FGShower = GetNewParticleSystem("FGShower");
				pParticleSystem_FGTransOut = GetNewParticleSystem("FGTransOut");
				pParticleSystem_FiveOfAKind = GetNewParticleSystem("FiveOfAKind");
				pParticleSystem_HugeWin = GetNewParticleSystem("HugeWin");
				pParticleSystem_LastFreeGame = GetNewParticleSystem("LastFreeGame");
				pParticleSystem_MultiplierSym = GetNewParticleSystem("MultiplierSym");
				pParticleSystem_Precog = GetNewParticleSystem("Precog");
				pParticleSystem_RoyalSparks = GetNewParticleSystem("RoyalSparks");
				pParticleSystem_SymAFlare = GetNewParticleSystem("SymAFlare");
				
				// Fonts
				
				pFont_TallyFont = GetPhantomFont("Font1", "TallyFont_");
				
				// Samples
				
				pSample_Set3_AlarmBell = GetPhantomSample("SND_Set3_AlarmBell", true);
				// Each field takes the sample under the key registered in InitAssetConfigs, so a
				// typo in a key shows up here at lookup time rather than at registration.
				pSample_Set3_CoinsAndGems = GetPhantomSample("SND_Set3_CoinsAndGems", true);
				pSample_ST_BG_ReelStop1_4 = GetPhantomSample("SND_ST_BG_ReelStop1_4", true);
				pSample_WH_5aK = GetPhantomSample("SND_WH_5aK", true);
				pSample_WH_BG_Ant1 = GetPhantomSample("SND_WH_BG_Ant1", true);
				pSample_WH_BG_Ant2 = GetPhantomSample("SND_WH_BG_Ant2", true);
				pSample_WH_BG_Ant3 = GetPhantomSample("SND_WH_BG_Ant3", true);
				pSample_WH_BG_Ant4 = GetPhantomSample("SND_WH_BG_Ant4", true);
				pSample_WH_BG_Ant5 = GetPhantomSample("SND_WH_BG_Ant5", true);
				// Collects the five Ant samples in ascending order, so callers can pick one by
				// zero-based index.
				pSample_Ants = new PhantomSample[] {
					 pSample_WH_BG_Ant1
					,pSample_WH_BG_Ant2
					,pSample_WH_BG_Ant3
					,pSample_WH_BG_Ant4
					,pSample_WH_BG_Ant5
				};
				pSample_WH_BG_BigWin = GetPhantomSample("SND_WH_BG_BigWin", true);
				pSample_WH_BG_HugeWin = GetPhantomSample("SND_WH_BG_HugeWin", true);
				pSample_WH_FG_BigWin = GetPhantomSample("SND_WH_FG_BigWin", true);
				pSample_WH_FG_CreditStop = GetPhantomSample("SND_WH_FG_CreditStop", true);
				pSample_WH_FG_CreditSync = GetPhantomSample("SND_WH_FG_CreditSync", true);
				pSample_WH_FG_HugeWin = GetPhantomSample("SND_WH_FG_HugeWin", true);
				pSample_WH_FG_LastFG = GetPhantomSample("SND_WH_FG_LastFG", true);
				pSample_WH_FG_Loop = GetPhantomSample("SND_WH_FG_Loop", true);
				pSample_WH_FG_ReTrigger_Rack = GetPhantomSample("SND_WH_FG_ReTrigger_Rack", true);
				pSample_WH_FG_Touch = GetPhantomSample("SND_WH_FG_Touch", true);
				pSample_WH_FG_TransIn = GetPhantomSample("SND_WH_FG_TransIn", true);
				pSample_WH_FG_TransOut = GetPhantomSample("SND_WH_FG_TransOut", true);
				pSample_WH_FG_Wait = GetPhantomSample("SND_WH_FG_Wait", true);
				pSample_WH_PreCog = GetPhantomSample("SND_WH_PreCog", true);
				pSample_WH_Shake = GetPhantomSample("SND_WH_Shake", true);
				pSample_Set3_Coins = GetPhantomSample("SND_Set3_Coins", true);
				
				// The multiplier and retrigger fields take clips whose keys do not share the field
				// names, as noted where they are registered.
				pSample_WH_2X = GetPhantomSample("SND_ImpT_MultiplierHit_02", true);
				pSample_WH_5X = GetPhantomSample("SND_ImpT_5X_MultiplierHit_01", true);
				pSample_WH_Retrigger = GetPhantomSample("SND_ImpT_10FreeGames_01", true);
				
				// Fills nine rollups: for i = 1 the key SND_ST1_BG_CR1 lands at index 0, and for i
				// = 9 SND_ST1_BG_CR9 lands at index 8.
				pSample_CreditRollups = new PhantomSample[9];
				for ( i = 1; i < 10;i++ ){
					pSample_CreditRollups[i-1] = GetPhantomSample("SND_ST1_BG_CR"+i.ToString (), true);
				}
				
				// Loaders
				
				pCoordLoader_WinningHearts = GetCoordLoader( "WinningHeartsCoords" );
				// The two false arguments are passed straight to GetMathLoader.
				pMathLoader_WinningHearts = GetMathLoader( "WinningHearts96", false, false );
				
				// Symbols
				
				pAEComp_SYM_BonusLanding_AECompData = new AnimatingAEComposition[5];
				// Five bonus-landing compositions, one per reel index 0 to 4. Each gets its own
				// particle sprite built from a fresh Clone() of the BonusLanding system and placed
				// on layer 1.
				for ( i = 0; i < 5;i++ ){
					pAEComp_SYM_BonusLanding_AECompData[i] = GetAeComposition("SYM_BonusLanding_AECompData");
					pAEComp_SYM_BonusLanding_AECompData[i].ReplaceLayerWithPhantomSprite(1, PhantomSpriteFactory.CreateParticleSprite(this.pParticleSystem_BonusLanding.Clone(), new PhantomPoint(), 1, true, true), false);
				}
				pAEComp_SYM_BonusTrigger_AECompData = GetAeComposition("SYM_BonusTrigger_AECompData");
				pAEComp_SYM_B_AECompData = GetAeComposition("SYM_B_AECompData");
				pAEComp_SYM_C_AECompData = GetAeComposition("SYM_C_AECompData");
				pAEComp_SYM_D_AECompData = GetAeComposition("SYM_D_AECompData");
				pAEComp_SYM_E_AECompData = GetAeComposition("SYM_E_AECompData");
				pAEComp_SYM_F_AECompData = GetAeComposition("SYM_F_AECompData");
				pAEComp_SYM_G_AECompData = GetAeComposition("SYM_G_AECompData");
				pAEComp_SYM_H_AECompData = GetAeComposition("SYM_H_AECompData");
				pAEComp_SYM_I_AECompData = GetAeComposition("SYM_I_AECompData");
				pAEComp_SYM_J_AECompData = GetAeComposition("SYM_J_AECompData");
				
				// Sprites
				
				this.pSpriteTallyFont = PhantomSpriteFactory.CreateFontSprite(pFont_TallyFont, new PhantomPoint(), 1, string.Empty, 1);
				// Starts with empty text and is capped to the width of the WinResult rectangle
				// from the coord loader. That loader is assigned just above, and this line would
				// fail if it ran before that assignment.
				this.pSpriteTallyFont.SetDrawWithinWidth(pCoordLoader_WinningHearts.GetRect((int)winResultElements.WinResult).w);
				
				// Only counts 5, 8, 10 and 15 receive FG_nFG textures. pSprite_FG_TransIn indexes
				// this array with its argument, so other counts from 0 to 15 yield a null sprite,
				// and counts outside 0 to 15 throw IndexOutOfRangeException.
				this.pSprite_Numbers[5] = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("FG_5FG"), new PhantomPoint(), 1);
				this.pSprite_Numbers[8] = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("FG_8FG"), new PhantomPoint(), 1);
				this.pSprite_Numbers[10] = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("FG_10FG"), new PhantomPoint(), 1);
				this.pSprite_Numbers[15] = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("FG_15FG"), new PhantomPoint(), 1);
				
				// Same four counts for the retrigger banner, using the FG_n textures that
				// pSprite_FG_PlusAdditional places in its gold and white layers.
				this.pSrites_NumberForRetrigger[5] = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("FG_5"), new PhantomPoint(), 1);
				this.pSrites_NumberForRetrigger[8] = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("FG_8"), new PhantomPoint(), 1);
				this.pSrites_NumberForRetrigger[10] = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("FG_10"), new PhantomPoint(), 1);
				this.pSrites_NumberForRetrigger[15] = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("FG_15"), new PhantomPoint(), 1);
				
				// Payline Symbols
				int[] particlesToApply = {
					(int)symbols.Symbol_A,
					(int)symbols.Symbol_Bonus,
					(int)symbols.Symbol_2x,
					(int)symbols.Symbol_5x,
					(int)symbols.Symbol_F,
					(int)symbols.Symbol_G,
					(int)symbols.Symbol_H,
					(int)symbols.Symbol_I,
					(int)symbols.Symbol_J
				};
				// This array and particlesToApply, particlesSystems and animatingComps are
				// parallel, so entry i of each belongs together. For example, i = 1 pairs
				// Symbol_Bonus with layer 8, the BonusTrigger system and the composition
				// SYM_BonusTrigger_AECompData. A symbol added or removed in one array must be
				// changed in all four, and also in ResetParticles.
				int[] particleLayers = {
					1, 8, 3, 3, 2, 2, 2, 2, 2
				};
				
				// The last five entries are default-constructed systems. F to J still get a
				// particle sprite on layer 2 of their composition, but their GetParticleForPayline
				// result comes from RoyalSparks, as set below.
				NewPhantomParticleSystem[] particlesSystems = {
					pParticleSystem_SymAFlare,
					pParticleSystem_BonusTrigger,
					pParticleSystem_MultiplierSym,
					pParticleSystem_MultiplierSym,
					new PhantomParticleSystem(),
					new PhantomParticleSystem(),
					new PhantomParticleSystem(),
					new PhantomParticleSystem(),
					new PhantomParticleSystem()
				};
				// These are the middle parts of the composition names. The lookup below builds
				// "SYM_" + part + "_AECompData", so "FG2x" becomes SYM_FG2x_AECompData.
				string[] animatingComps = {
					"A",
					"BonusTrigger",
					"FG2x",
					"FG5x",
					"F",
					"G",
					"H",
					"I",
					"J"
				};
				
				// Both outer arrays are indexed by the int value of the symbol enum, so each
				// listed symbol must have a value from 0 to 12. Any symbol not in particlesToApply
				// keeps a null row.
				pAEComp_PaylineSymbols = new AnimatingAEComposition[13][];
				pSprite_SymbolParticles = new PhantomSprite[13][];
				
				// Each pass builds five reel entries, indices 0 to 4, for one symbol. That gives 9
				// × 5 = 45 compositions and 45 particle sprites in total.
				for ( i = 0; i < particlesToApply.Length; i++ ){
					
					pSprite_SymbolParticles[particlesToApply[i]] = new PhantomSprite[5];
					pAEComp_PaylineSymbols[particlesToApply[i]] = new AnimatingAEComposition[5];
					
					for ( j = 0; j < 5; j++ ){
						// ActivateFullOffset(true) is set on the shared BonusTrigger template
						// before it is cloned. GetBonusTriggerSprites later clones the same
						// template field.
						if ( particlesToApply[i] == (int)symbols.Symbol_Bonus ){
							particlesSystems[i].ActivateFullOffset(true);
						}
						// Each reel gets its own Clone() of the system, wrapped in a particle
						// sprite that is placed inside the composition.
						PhantomSprite particleSprite = PhantomSpriteFactory.CreateParticleSprite(particlesSystems[i].Clone(), new PhantomPoint(), 1, false, true);
						// Clone() gives each reel its own composition object, so the five entries
						// for one symbol do not share one AnimatingAEComposition.
						AnimatingAEComposition test = this.GetAeComposition("SYM_"+animatingComps[i]+"_AECompData").Clone() as AnimatingAEComposition;
						// particleLayers[i] picks the layer that receives the particle sprite.
						// Attached layers are then set to animate together with the composition.
						test.ReplaceLayerWithPhantomSprite(particleLayers[i], particleSprite, false);
						test.SetAttachedLayersToAnimateSimultaneously(true);
						// Every slot is first given a separate RoyalSparks sprite. This is the
						// sprite GetParticleForPayline returns unless the check below replaces it.
						this.pSprite_SymbolParticles[particlesToApply[i]][j] = PhantomSpriteFactory.CreateParticleSprite(pParticleSystem_RoyalSparks.Clone(), new PhantomPoint(), 1, false, true);
						
						// A symbol whose enum value is below Symbol_F's gets the particle sprite
						// that sits inside its own composition. Symbols at or above F keep the
						// RoyalSparks sprite.
						if ( particlesToApply[i] < (int)symbols.Symbol_F ){
							pSprite_SymbolParticles[particlesToApply[i]][j] = particleSprite;
						}
						
						// The composition is stored under the same [symbol][reel] pair as its
						// particle sprite.
						pAEComp_PaylineSymbols[particlesToApply[i]][j] = test;
					}
					
					// The array is reallocated with five empty slots on each pass, and the loop
					// below fills the one left after the last pass.
					this.pAEComp_FG_Bonus = new AnimatingAEComposition[5];
					
				}
				
				// Bonus Symbols
				for ( j = 0; j < 5; j++ ){
					// Five FGBonus compositions, one per reel index, fetched by name without
					// Clone().
					this.pAEComp_FG_Bonus[j] = this.GetAeComposition("SYM_FGBonus_AECompData");
				}
			
			}
			
			// Help Pages
				public PhantomSprite[] pSprites_HelpPages(){
					// The array has iNumHelpPages + 1 slots, so with 7 pages it holds 8 entries.
					// Index 0 stays null, and page n sits at index n.
					PhantomSprite[] tSprites = new PhantomSprite[iNumHelpPages+1];
					// The name is formed as "Help_Page0" + i, which gives Help_Page01 to
					// Help_Page07 for i from 1 to 7. Those are the names registered in
					// InitAssetConfigs. With i = 10 the pattern would produce Help_Page010.
					for ( int i = 1; i <= iNumHelpPages; i++ ){
						tSprites[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite(GetAeComposition("Help_Page0"+i.ToString ()+"_AECompData"), new PhantomPoint(), 1);
					}
					return tSprites;
				}
			
			// Free Games
				public PhantomSprite	pSprite_FG_LastFreeGame(){
					// The LastFreeGame field itself is passed here rather than a Clone(), and it
					// lands on the white layer of the LastFreeGame composition.
					PhantomSprite 			tParticleSprite = PhantomSpriteFactory.CreateParticleSprite( pParticleSystem_LastFreeGame, new PhantomPoint(), 1, false, true );
					AnimatingAEComposition	tAECompData = GetAeComposition("FG_LastFreeGame_AECompData");
					tAECompData.ReplaceLayerWithPhantomSprite( (int)LAYERS.FG_LastFreeGame_White, tParticleSprite, false);
					tAECompData.SetAttachedLayersToAnimateSimultaneously( true );
					return PhantomSpriteFactory.CreateAnimatingAECompSprite(tAECompData, new PhantomPoint( 0.5f, 0.5f ), 1 );
				}
				
				public PhantomSprite	pSprite_FG_PlusAdditional( int iNumberOfGamesWon ){
					// The number of games won indexes the retrigger sprites directly, so only 5,
					// 8, 10 or 15 give a sprite. Other values from 0 to 15 give null, and values
					// outside 0 to 15 throw.
					PhantomSprite 			tNumberSprite = this.pSrites_NumberForRetrigger[iNumberOfGamesWon];
					AnimatingAEComposition	tAECompData = GetAeComposition("FG_PlusAdditional_AECompData");
					// The same sprite instance is placed in both the gold and the white layer.
					tAECompData.ReplaceLayerWithPhantomSprite( (int)LAYERS.FG_PlusAdditional_Gold, tNumberSprite, false );
					tAECompData.ReplaceLayerWithPhantomSprite( (int)LAYERS.FG_PlusAdditional_White, tNumberSprite, false );
					tAECompData.SetAttachedLayersToAnimateSimultaneously( true );
					return PhantomSpriteFactory.CreateAnimatingAECompSprite(tAECompData, new PhantomPoint( 0.5f, 0.5f ), 0 );
				}
				
				public PhantomSprite	pSprite_FG_TallyIn(){
					AnimatingAEComposition	tAECompData = GetAeComposition("FG_TallyIn_AECompData");
					// The tally-in and tally-out compositions both receive the single
					// pSpriteTallyFont instance built in InitializeAssets.
					tAECompData.ReplaceLayerWithPhantomSprite( (int)LAYERS.FG_TallyIn_ElementResult, this.pSpriteTallyFont, false );
					return PhantomSpriteFactory.CreateAnimatingAECompSprite(tAECompData, new PhantomPoint(), 1 );
				}
				
				public PhantomSprite	pSprite_FG_TallyOut(){
					AnimatingAEComposition	tAECompData = GetAeComposition("FG_TallyOut_AECompData");
					tAECompData.ReplaceLayerWithPhantomSprite( (int)LAYERS.FG_TallyOut_ElementResult, this.pSpriteTallyFont, false );
					return PhantomSpriteFactory.CreateAnimatingAECompSprite(tAECompData, new PhantomPoint(), 1 );
				}
				
				public PhantomSprite	pSprite_TallyFont(){
					// Returns that same shared tally sprite rather than a new one, so callers get
					// the object already placed into the tally compositions.
					return this.pSpriteTallyFont;
				}
			
				public PhantomSprite	pSprite_FG_TransIn( int iNumberOfFreeGames ){
					// The free-game count indexes pSprite_Numbers directly, under the same 5, 8,
					// 10 and 15 rule as the retrigger banner.
					PhantomSprite 			tNumberSprite = this.pSprite_Numbers[iNumberOfFreeGames];
					// The FGShower field is used without Clone(). pSprite_FG_TransOut passes the
					// same field.
					PhantomSprite 			tParticleSprite = PhantomSpriteFactory.CreateParticleSprite( pParticleSystem_FGShower, new PhantomPoint(), 1, true, true );
					AnimatingAEComposition	tAECompData = GetAeComposition("FG_TransIn_AECompData");
					tAECompData.ReplaceLayerWithPhantomSprite( (int)LAYERS.FG_TransIn_ElementNumber, tNumberSprite, false );
					tAECompData.ReplaceLayerWithPhantomSprite( (int)LAYERS.FG_TransIn_Particle_Shower_A, tParticleSprite, false );
					tAECompData.SetAttachedLayersToAnimateSimultaneously( true );
					return PhantomSpriteFactory.CreateAnimatingAECompSprite(tAECompData, new PhantomPoint( 0.5f, 0.5f ), 0 );
				}
				
				public PhantomSprite	pSprite_FG_TransLoop(){
					AnimatingAEComposition tAECompData = GetAeComposition("FG_TransLoop_AECompData");
					// This is the only builder here that sets the loop flag, which marks the
					// composition to loop.
					tAECompData.SetLoopFlag( true );
					return PhantomSpriteFactory.CreateAnimatingAECompSprite( tAECompData, new PhantomPoint( 0.5f, 0.5f ), 0 );
				}
				
				public PhantomSprite	pSprite_FG_TransOut(){
					// Two particle layers are built from the shared FGShower and FGTransOut
					// fields, neither cloned.
					PhantomSprite 	tParticleSpriteA = PhantomSpriteFactory.CreateParticleSprite( pParticleSystem_FGShower, new PhantomPoint(), 1, true, true );
					PhantomSprite 	tParticleSpriteB = PhantomSpriteFactory.CreateParticleSprite( pParticleSystem_FGTransOut, new PhantomPoint(), 1, true, true );
					AnimatingAEComposition	tAECompData = GetAeComposition("FG_TransOut_AECompData");
					tAECompData.ReplaceLayerWithPhantomSprite( (int)LAYERS.FG_TransOut_Particle_Shower_B, tParticleSpriteA, false );
					tAECompData.ReplaceLayerWithPhantomSprite( (int)LAYERS.FG_TransOut_Particle_Explosion, tParticleSpriteB, false );
					tAECompData.SetAttachedLayersToAnimateSimultaneously( true );
					return PhantomSpriteFactory.CreateAnimatingAECompSprite(tAECompData, new PhantomPoint( 0.5f, 0.5f ), 0 );
				}
			
			// Reel
				public PhantomSprite	pSprite_Reel_Background(){
					// The reel background, base frame and FG frame builders each wrap their
					// composition in a new sprite. The FG frame alone uses a centred point and
					// last argument 0.
					AnimatingAEComposition tAECompData = GetAeComposition("Reel_Background_AECompData");
					return PhantomSpriteFactory.CreateAnimatingAECompSprite( tAECompData, new PhantomPoint(), 1 );
				}
				
				public PhantomSprite	pSprite_FGReelOrnates(){
					// FGReelOrnates is a plain texture from the atlas JSON, not an AE composition.
					return PhantomSpriteFactory.CreateTextureSprite( GetPhantomTextureFromJSON("FGReelOrnates"), new PhantomPoint(), 1 );
				}
				
				public PhantomSprite	pSprite_Reel_BaseFrame(){
					AnimatingAEComposition tAECompData = GetAeComposition("Reel_BaseFrame_AECompData");
					return PhantomSpriteFactory.CreateAnimatingAECompSprite( tAECompData, new PhantomPoint(), 1 );
				}
				
				
				public PhantomSprite	pSprite_Reel_FGFrame(){
					AnimatingAEComposition tAECompData = GetAeComposition("Reel_FGFrame_AECompData");
					return PhantomSpriteFactory.CreateAnimatingAECompSprite( tAECompData, new PhantomPoint( 0.5f, 0.5f ), 0 );
				}
			
			// Wins
				public PhantomSprite	pSprite_Win_BigWin(){
					// Each of the five particle sprites gets its own Clone(). The two BigHeart
					// sprites use a centred point and false for both flags, unlike the others.
					PhantomSprite 	tFocusParticles = PhantomSpriteFactory.CreateParticleSprite( pParticleSystem_BigEnding.Clone(), new PhantomPoint(), 1, true, true );
					PhantomSprite 	tBigHeartA = PhantomSpriteFactory.CreateParticleSprite( pParticleSystem_BigHeart.Clone(), new PhantomPoint( 0.5f, 0.5f ), 1, false, false );
					PhantomSprite 	tBigHeartB = PhantomSpriteFactory.CreateParticleSprite( pParticleSystem_BigHeart.Clone(), new PhantomPoint( 0.5f, 0.5f ), 1, false, false );
					PhantomSprite 	tFiveOfAKindA = PhantomSpriteFactory.CreateParticleSprite( pParticleSystem_FiveOfAKind.Clone(), new PhantomPoint(), 1, false, true );
					PhantomSprite 	tFiveOfAKindB = PhantomSpriteFactory.CreateParticleSprite( pParticleSystem_FiveOfAKind.Clone(), new PhantomPoint(), 1, false, true );
					AnimatingAEComposition	tAECompData = GetAeComposition("Win_BigWin_AECompData");
					tAECompData.ReplaceLayerWithPhantomSprite( (int)LAYERS.Win_BigWin_Particle_FocusLoop, tFocusParticles, false );
					tAECompData.ReplaceLayerWithPhantomSprite( (int)LAYERS.Win_BigWin_Particle_HearOutBack, tBigHeartA, false );
					tAECompData.ReplaceLayerWithPhantomSprite( (int)LAYERS.Win_BigWin_Particle_HeartOutFront, tBigHeartB, false );
					tAECompData.ReplaceLayerWithPhantomSprite( (int)LAYERS.Win_BigWin_Particle_Sparkle_A, tFiveOfAKindA, false );
					tAECompData.ReplaceLayerWithPhantomSprite( (int)LAYERS.Win_BigWin_Particle_Sparkle_B, tFiveOfAKindB, false );
					tAECompData.SetAttachedLayersToAnimateSimultaneously( true );
					return PhantomSpriteFactory.CreateAnimatingAECompSprite(tAECompData, new PhantomPoint(), 1 );
				}
				
				public PhantomSprite	pSprite_Win_FiveOfAKind(){
					PhantomSprite 	tFiveOfAKindA = PhantomSpriteFactory.CreateParticleSprite( pParticleSystem_FiveOfAKind.Clone(), new PhantomPoint(), 1, false, true );
					PhantomSprite 	tFiveOfAKindB = PhantomSpriteFactory.CreateParticleSprite( pParticleSystem_FiveOfAKind.Clone(), new PhantomPoint(), 1, false, true );
					AnimatingAEComposition	tAECompData = GetAeComposition("Win_FiveOfAKind_AECompData");
					// Here the animate-together flag is set before the two layers are replaced,
					// while the other builders set it after.
					tAECompData.SetAttachedLayersToAnimateSimultaneously( true );
					tAECompData.ReplaceLayerWithPhantomSprite( (int)LAYERS.WinFiveOfAKind_Particle_Left, tFiveOfAKindA, false );
					tAECompData.ReplaceLayerWithPhantomSprite( (int)LAYERS.WinFiveOfAKind_Particle_Right, tFiveOfAKindB, false );
					return PhantomSpriteFactory.CreateAnimatingAECompSprite(tAECompData, new PhantomPoint(), 1 );
				}
				
				public PhantomSprite	pSprite_Win_HugeWin(){
					// The focus loop reuses the FGTransOut field, the same one pSprite_FG_TransOut
					// passes, and neither particle system is cloned here.
					PhantomSprite 	tFGTransOut = PhantomSpriteFactory.CreateParticleSprite( pParticleSystem_FGTransOut, new PhantomPoint(), 1, true, true );
					PhantomSprite 	tHugeWin = PhantomSpriteFactory.CreateParticleSprite( pParticleSystem_HugeWin, new PhantomPoint(), 1, true, true );
					AnimatingAEComposition	tAECompData = GetAeComposition("Win_HugeWin_AECompData");
					tAECompData.ReplaceLayerWithPhantomSprite( (int)LAYERS.Win_HugeWin_Particle_FocusLoop, tFGTransOut, false );
					tAECompData.ReplaceLayerWithPhantomSprite( (int)LAYERS.Win_HugeWin_Particle_ElementResult, tHugeWin, false );
					tAECompData.SetAttachedLayersToAnimateSimultaneously( true );
					return PhantomSpriteFactory.CreateAnimatingAECompSprite(tAECompData, new PhantomPoint(), 1 );
				}
			
			// Symbols
				public AnimatingAEComposition	GetAECompForPayline( int iSymbol, int iReelID ) {
					// iSymbol must be one of the nine symbols built in InitializeAssets and
					// iReelID must be 0 to 4. Any other symbol within 0 to 12 hits a null row and
					// throws NullReferenceException.
					return pAEComp_PaylineSymbols[iSymbol][iReelID];
				}
				
				public PhantomSprite			GetParticleForPayline( int iSymbol, int iReelID ) {
					// Returns either the in-composition particle sprite or the RoyalSparks sprite,
					// following the Symbol_F rule in InitializeAssets, under the same index limits
					// as GetAECompForPayline.
					return this.pSprite_SymbolParticles[iSymbol][iReelID];
				}
				
				/// <summary>
				/// Clears and kills all 45 payline particle sprites. The symbol list must match
				/// particlesToApply in InitializeAssets, or the loop would reach a null row.
				/// </summary>
				public void						ResetParticles( ){
					int	i, j;
					int[] tParticles = {
						(int)symbols.Symbol_A,
						(int)symbols.Symbol_Bonus,
						(int)symbols.Symbol_2x,
						(int)symbols.Symbol_5x,
						(int)symbols.Symbol_F,
						(int)symbols.Symbol_G,
						(int)symbols.Symbol_H,
						(int)symbols.Symbol_I,
						(int)symbols.Symbol_J
					};
					
					// The time is read once, so every sprite gets the same kill time rather than
					// one that drifts across the loop.
					float ts = HydraTime.Time;
					for ( i = 0; i < tParticles.Length; i++ ){
						for ( j = 0; j < 5; j++ ){
							// Queued actions are cleared before the kill is queued, so the kill
							// runs after no earlier queued action.
							this.pSprite_SymbolParticles[tParticles[i]][j].ClearActionsQueue();
							this.pSprite_SymbolParticles[tParticles[i]][j].QueueKillParticles( ts );
						}
					}
				}
			
			// Scatters
				public PhantomSprite[]			GetBonusTriggerSprites(){
					// Builds five fresh scatter sprites on each call, one per reel index. Each
					// clones the stored BonusTrigger composition and fills its TextureAdd layer
					// with its own Clone() of the BonusTrigger system.
					PhantomSprite[]	tPhanSprites = new PhantomSprite[5];
					for ( int i = 0; i < tPhanSprites.Length; i++ ){
						// The stored composition stays untouched as a template, and only the clone
						// receives the particle layer.
						AnimatingAEComposition	tAECompData = (AnimatingAEComposition)this.pAEComp_SYM_BonusTrigger_AECompData.Clone();
						PhantomSprite 			tParticleSprite = PhantomSpriteFactory.CreateParticleSprite( pParticleSystem_BonusTrigger.Clone(), new PhantomPoint(), 1, true, true );
						tAECompData.ReplaceLayerWithPhantomSprite( (int)LAYERS.Symbol_BonusTrigger_Particle_TextureAdd, tParticleSprite, false );
						tAECompData.SetAttachedLayersToAnimateSimultaneously( true );
						tPhanSprites[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite( tAECompData, new PhantomPoint(), 1 );
					}
					return tPhanSprites;
				}
			
			// Misc
				public PhantomSprite			GetPreCogSprite(){
					// The Precog field is passed directly, so each call wraps the same particle
					// system object in a new centred sprite.
					return PhantomSpriteFactory.CreateParticleSprite( pParticleSystem_Precog, new PhantomPoint( 0.5f, 0.5f ),1,true,true );
				}
				
				public PhantomSample				GetGameIntro(){
					// Looks up the intro sample by key on each call, using the key registered in
					// InitAssetConfigs.
					return GetPhantomSample("SND_WHGameIntro",true);
				}
			
	}
}
