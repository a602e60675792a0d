/*
 * Registers and then builds every texture, tile map, animation, sound, math table and coordinate
 * table the Bruce Lee game reads. InitAssetConfigs runs first and lists the files of one bundle
 * config, each under a key. InitializeAssets then looks the assets up by those same keys and fills
 * the public fields, so a key renamed in one method must be renamed in the other. The tile map,
 * texture and loader fields stay null until InitializeAssets has run. Inside it, tile maps are
 * built before the animations that take them, and single samples before the arrays that group
 * them.
 */
#region Using statements

using UnityEngine;

#endregion

namespace RENNOTIA.Foundation.Slot.Hydra.MoneyBurst.BruceLee
{
	// BruceLeeHydraAssetMap contains the Asset loading for Bruce Lee Game
	public class BruceLeeHydraAssetMap : AssetMap
	{
		//constructor
		public BruceLeeHydraAssetMap( Atlas atlas ) : base( atlas ){ ; }
		
		/// <summary>
		/// Full-screen images, each fetched by GetPhantomTextureFromJSON at 1280 by 720; the seven
		/// Payglass pages come from HelpScreen_01 to HelpScreen_07 in order.
		/// </summary>
		public PhantomTexture
			pTexture_PayglassPage1,
			pTexture_PayglassPage2,
			pTexture_PayglassPage3,
			pTexture_PayglassPage4,
			pTexture_PayglassPage5,
			pTexture_PayglassPage6,
			pTexture_PayglassPage7,
			pTexture_ReelPlateDrawable,
			pTexture_FreeSpinReelPlateDrawable,
			pTexture_ReelFrame,
			pTexture_WildSymbolOverlay,
			pTexture_Retrigger;
		
		/// <summary>
		/// Tile maps built from the name lists in InitializeAssets; pTileMap_InfoText, for example,
		/// has the three names Infotext_01 to Infotext_03.
		/// </summary>
		public PhantomTileMap	
			pTileMap_MainStaticSymbols,
			pTileMap_FreeStaticSymbols,
			pTileMap_TransMessage,
			pTileMap_InfoText,
			pTileMap_LongDoor,
			pTileMap_LongWild,
			pTileMap_Bonus;
		
		/// <summary>
		/// Per-symbol animations of 13 entries each, indexed by the symbol IDs in
		/// BruceLeeHydraSlotEnums, from 0 (wild) to 12 (bonus); entries 0 to 11 are built on static
		/// symbol tiles and entry 12 on the 70 Bonus tiles.
		/// </summary>
		public AnimatingTileMap[]
			pAnimTilemap_Main,
			pAnimTilemap_Free;
		
		/// <summary>
		/// Animation built on the 66 ExpandedWild tiles.
		/// </summary>
		public AnimatingTileMap
			pAnim_LongWild;
		
		/// <summary>
		/// Built from the "BruceLee96" text asset, with both flags passed as false.
		/// </summary>
		public MathLoader		ml_BruceLeeHydra;
		/// <summary>
		/// Built from the "BruceLeeCoords" text asset.
		/// </summary>
		public CoordLoader		cl_BruceLeeHydra;
		
		/// <summary>
		/// Each starts as an empty PhantomSample and is replaced in InitializeAssets by the sample
		/// loaded under its SND_ key, so a reference copied before that call still points to the
		/// empty object.
		/// </summary>
		public PhantomSample
			pSample_anticipation = new PhantomSample(),
			pSample_BL_FreeSpinTuneNOcymbals = new PhantomSample(),
			pSample_BL5_expwild1 = new PhantomSample(),
			pSample_BL5_expwild2 = new PhantomSample(),
			pSample_BL5_expwild3 = new PhantomSample(),
			pSample_BL5StartBonusButton = new PhantomSample(),
			pSample_BL5TallyScreenUnpitched = new PhantomSample(),
			pSample_BL5TransitionScreen = new PhantomSample(),
			pSample_BONUS_TRIGGER1 = new PhantomSample(),
			pSample_BONUS_TRIGGER2 = new PhantomSample(),
			pSample_BONUS_TRIGGER3 = new PhantomSample(),
			pSample_BONUS_TRIGGER4 = new PhantomSample(),
			pSample_BONUS_TRIGGER5 = new PhantomSample(),
			pSample_BruceLeeBangUp = new PhantomSample(),
			pSample_BruceLeeStinger = new PhantomSample(),
			pSample_norvatix1 = new PhantomSample(),
			pSample_norvatix2 = new PhantomSample(),
			pSample_norvatix3 = new PhantomSample(),
			pSample_norvatix4 = new PhantomSample(),
			pSample_norvatix5 = new PhantomSample(),
			pSample_norvatix6 = new PhantomSample(),
			pSample_norvatix7 = new PhantomSample(),
			pSample_norvatix8 = new PhantomSample(),
			pSample_norvatix9 = new PhantomSample(),
			pSample_RETRIGGER = new PhantomSample(),
			pSample_BL_SLOT_INTRO = new PhantomSample();
		
		/// <summary>
		/// Fixed-size groups whose elements stay null until the end of InitializeAssets; the sizes
		/// 3 and 9 match the three expwild and the nine norvatix samples.
		/// </summary>
		public PhantomSample[]	
			pSamples_WildKickSounds  = new PhantomSample[ 3 ],
			pSamples_StoryboardMusic = new PhantomSample[ 9 ];
		
		//================================================================================
		// Function	: InitAssetConfigs
		// Purpose	: Adds the asset files to load
		//================================================================================
		
		protected override void InitAssetConfigs()
		{
			// The base configs are set up first, and this game's bundle config is appended after
			// them.
			base.InitAssetConfigs();
			
			AssetConfig c;
			// One config for the BruceLeeHydra.unity3d bundle; every file below is added to it
			// before it is stored.
			c = new AssetConfig( "BruceLeeHydra.unity3d" );
			// Adds JSON files Alpha1 to Alpha3; the i+1 makes the numbering start at 1, not 0.
			for( int i=0; i < 3; i++ )
			{
				c.AddFileToLoad( new JsonAssetData( "Alpha" + ( i+1 ).ToString() ) );
			}
			// Adds NonAlpha1 to NonAlpha11, numbered from 1 in the same way.
			for( int i=0; i < 11; i++ )
			{
				c.AddFileToLoad( new JsonAssetData( "NonAlpha" + ( i+1 ).ToString() ) );
			}
			
			// Text assets whose keys must match the names passed to GetMathLoader and
			// GetCoordLoader in InitializeAssets.
			c.AddFileToLoad( new AssetData( "BruceLee96", AssetType.Text ) );
			c.AddFileToLoad( new AssetData( "BruceLeeCoords", AssetType.Text ) );

			// Each sound is registered under an SND_ key plus a second name; InitializeAssets
			// fetches samples by the SND_ key, so the two lists must stay in step.
			c.AddFileToLoad( new AssetData( "SND_anticipation", "anticipation", AssetType.Audio ) );
			c.AddFileToLoad( new AssetData( "SND_BL_FreeSpinTuneNOcymbals", "BL_FreeSpinTuneNOcymbals", AssetType.Audio ) );
			c.AddFileToLoad( new AssetData( "SND_BL5_expwild1", "BL5_expwild1", AssetType.Audio ) );
			c.AddFileToLoad( new AssetData( "SND_BL5_expwild2", "BL5_expwild2", AssetType.Audio ) );
			c.AddFileToLoad( new AssetData( "SND_BL5_expwild3", "BL5_expwild3", AssetType.Audio ) );
			c.AddFileToLoad( new AssetData( "SND_BL5StartBonusButton", "BL5StartBonusButton", AssetType.Audio ) );
			c.AddFileToLoad( new AssetData( "SND_BL5TallyScreenUnpitched", "BL5TallyScreenUnpitched", AssetType.Audio ) );
			c.AddFileToLoad( new AssetData( "SND_BL5TransitionScreen", "BL5TransitionScreen", AssetType.Audio ) );
			c.AddFileToLoad( new AssetData( "SND_BONUS_TRIGGER1", "BONUS_TRIGGER1", AssetType.Audio ) );
			c.AddFileToLoad( new AssetData( "SND_BONUS_TRIGGER2", "BONUS_TRIGGER2", AssetType.Audio ) );
			c.AddFileToLoad( new AssetData( "SND_BONUS_TRIGGER3", "BONUS_TRIGGER3", AssetType.Audio ) );
			c.AddFileToLoad( new AssetData( "SND_BONUS_TRIGGER4", "BONUS_TRIGGER4", AssetType.Audio ) );
			c.AddFileToLoad( new AssetData( "SND_BONUS_TRIGGER5", "BONUS_TRIGGER5", AssetType.Audio ) );
			c.AddFileToLoad( new AssetData( "SND_BruceLeeBangUp", "BruceLeeBangUp", AssetType.Audio ) );
			c.AddFileToLoad( new AssetData( "SND_BruceLeeStinger", "BruceLeeStinger", AssetType.Audio ) );
			c.AddFileToLoad( new AssetData( "SND_norvatix1", "norvatix1", AssetType.Audio ) );
			c.AddFileToLoad( new AssetData( "SND_norvatix2", "norvatix2", AssetType.Audio ) );
			c.AddFileToLoad( new AssetData( "SND_norvatix3", "norvatix3", AssetType.Audio ) );
			c.AddFileToLoad( new AssetData( "SND_norvatix4", "norvatix4", AssetType.Audio ) );
			c.AddFileToLoad( new AssetData( "SND_norvatix5", "norvatix5", AssetType.Audio ) );
			c.AddFileToLoad( new AssetData( "SND_norvatix6", "norvatix6", AssetType.Audio ) );
			c.AddFileToLoad( new AssetData( "SND_norvatix7", "norvatix7", AssetType.Audio ) );
			c.AddFileToLoad( new AssetData( "SND_norvatix8", "norvatix8", AssetType.Audio ) );
			c.AddFileToLoad( new AssetData( "SND_norvatix9", "norvatix9", AssetType.Audio ) );
			c.AddFileToLoad( new AssetData( "SND_RETRIGGER", "RETRIGGER", AssetType.Audio ) );
			c.AddFileToLoad( new AssetData( "SND_BL_SLOT_INTRO", "BL_SLOT_INTRO", AssetType.Audio ) );
			
			// Stored only after all files are added, so the stored config is complete.
			assetConfigs.Add( c );
		}
		
		//================================================================================
		// Function	: InitializeAssets
		// Purpose	: Populates assets with actual objects.  This is the implementation
		// 				class of AssetMap for this game.  
		// Returns	: void
		//================================================================================
		protected override void InitializeAssets()
		{
			// Every texture below is requested at this 1280 by 720 size.
			int
				i,
				nSlotScreenWidth = 1280,
				nSlotScreenHeight = 720;
			
			// The two symbol lists put their names in symbol-ID order, with "wild" at 0 and
			// "Bonus_01" at 12, matching SYMBOL_WILD and SYMBOL_BONUS in BruceLeeHydraSlotEnums;
			// the other lists are sized here and filled by the loops below.
			string[]
				list_Infotext 		= new string[ 3 ],
				list_TransMessage 	= new string[ 3 ],
				list_Shutters 		= new string[ 11 ],
				list_ExpandedWild 	= new string[ 66 ],
				list_Bonus 			= new string[ 70 ],
				list_SymbolsMain 	= new string[] 
				{ 	
					"wild", "Hi1", "Hi2", "Hi3", 
					"Mid1", "Mid2", "Mid3", "Mid4", 
					"Lo3", "Lo1", "Lo2", "Lo4","Bonus_01" 
				},
				list_SymbolsFree 	= new string[] 
				{ 	
					"wild", "Hi1", "Hi2", "Hi3", 
					"Mid1", "Mid2", "Mid3", "Mid4", 
					"Lo3", "Lo1", "Lo2", "Lo4", "Bonus_01"
				};
			
			// Always uses the "_0" form, giving Infotext_01 to Infotext_03; that form keeps names
			// two digits wide only while the list has no more than nine entries.
			for( i=0; i < list_Infotext.Length; i++ )
				list_Infotext[ i ] = "Infotext_0" + (i+1).ToString();
			
			for( i=0; i < list_TransMessage.Length; i++ )
				list_TransMessage[ i ] = "TransMessage_0" + (i+1).ToString();
			
			// Two-digit numbering: indices 0 to 8 get a leading zero and later indices do not, so
			// i=8 gives Shutters_09 and i=9 gives Shutters_10.
			for( i=0; i < list_Shutters.Length; i++ )
				if( i < 9 )
					list_Shutters[ i ] = "Shutters_0" + (i+1).ToString();
				else
					list_Shutters[ i ] = "Shutters_" + (i+1).ToString();
			
			// Same padding, running from ExpandedWild_01 to ExpandedWild_66.
			for( i=0; i < list_ExpandedWild.Length; i++ )
				if( i < 9 )
					list_ExpandedWild[ i ] = "ExpandedWild_0" + (i+1).ToString();
				else
					list_ExpandedWild[ i ] = "ExpandedWild_" + (i+1).ToString();
			
			// Same padding, running from Bonus_01 to Bonus_70; Bonus_01 is also the last name in
			// both symbol lists.
			for( i=0; i < list_Bonus.Length; i++ )
				if( i < 9 )
					list_Bonus[ i ] = "Bonus_0" + (i+1).ToString();
				else
					list_Bonus[ i ] = "Bonus_" + (i+1).ToString();
			
			// These maps are built before the animations below, which take them as arguments.
			pTileMap_InfoText 			= GetPhantomTileMap( list_Infotext );
			pTileMap_LongDoor 			= GetPhantomTileMap( list_Shutters );
			pTileMap_LongWild 			= GetPhantomTileMap( list_ExpandedWild );
			pTileMap_TransMessage 		= GetPhantomTileMap( list_TransMessage );
			pTileMap_Bonus 				= GetPhantomTileMap( list_Bonus );
			
			// The fifth argument is list_ExpandedWild.Length-1, which is 66-1 = 65, the last index
			// of the list, so it follows the list size if that changes.
			pAnim_LongWild = new AnimatingTileMap( 
				pTileMap_LongWild,
				pTileMap_LongWild,
				0,
				0,
				list_ExpandedWild.Length-1,
				16.0f,
				true,		
				0,
				0,	
				38 
			);
			
			// These must exist before the per-symbol animations, which take them as their first
			// argument.
			pTileMap_MainStaticSymbols 	= GetPhantomTileMap( list_SymbolsMain );
			pTileMap_FreeStaticSymbols 	= GetPhantomTileMap( list_SymbolsFree );
			
			// Thirteen slots, one for each symbol ID from 0 to 12 (SYMBOL_COUNT is 13).
			pAnimTilemap_Main = new AnimatingTileMap[13];
			pAnimTilemap_Free = new AnimatingTileMap[13];
			
			// Each entry passes its own index as the third argument, the position of its name in
			// list_SymbolsMain; entry 4, for example, lines up with "Mid1".
			pAnimTilemap_Main[  1 ] = new AnimatingTileMap( pTileMap_MainStaticSymbols, null, 1, 0, 0, 16.0f );
			pAnimTilemap_Main[  2 ] = new AnimatingTileMap( pTileMap_MainStaticSymbols, null, 2, 0, 0, 16.0f );
			pAnimTilemap_Main[  3 ] = new AnimatingTileMap( pTileMap_MainStaticSymbols, null, 3, 0, 0, 16.0f );
			pAnimTilemap_Main[  4 ] = new AnimatingTileMap( pTileMap_MainStaticSymbols, null, 4, 0, 0, 16.0f );
			pAnimTilemap_Main[  5 ] = new AnimatingTileMap( pTileMap_MainStaticSymbols, null, 5, 0, 0, 16.0f );
			pAnimTilemap_Main[  6 ] = new AnimatingTileMap( pTileMap_MainStaticSymbols, null, 6, 0, 0, 16.0f );
			pAnimTilemap_Main[  7 ] = new AnimatingTileMap( pTileMap_MainStaticSymbols, null, 7, 0, 0, 16.0f );
			pAnimTilemap_Main[  8 ] = new AnimatingTileMap( pTileMap_MainStaticSymbols, null, 8, 0, 0, 16.0f );
			pAnimTilemap_Main[  9 ] = new AnimatingTileMap( pTileMap_MainStaticSymbols, null, 9, 0, 0, 16.0f );
			pAnimTilemap_Main[ 10 ] = new AnimatingTileMap( pTileMap_MainStaticSymbols, null, 10, 0, 0, 16.0f );
			pAnimTilemap_Main[ 11 ] = new AnimatingTileMap( pTileMap_MainStaticSymbols, null, 11, 0, 0, 16.0f );
			// Entry 0, the wild, is set last but follows the same pattern.
			pAnimTilemap_Main[ 0 ] = new AnimatingTileMap( pTileMap_MainStaticSymbols, null, 0, 0, 0, 16.0f );
			
			// Slot 12, the bonus symbol, is built on pTileMap_Bonus instead of the static symbol
			// map; its fifth argument is 70-1 = 69.
			pAnimTilemap_Main[ 12 ] = new AnimatingTileMap( 
				pTileMap_Bonus,
				pTileMap_Bonus,
				0,
				0,
				list_Bonus.Length-1,
				16.0f,
				false,		
				0,
				0,	
				0 
			);

			
			// Free-spin entries 1 to 11 follow the main pattern, built on
			// pTileMap_FreeStaticSymbols.
			pAnimTilemap_Free[  1 ] = new AnimatingTileMap( pTileMap_FreeStaticSymbols, null, 1, 0, 0, 16.0f );
			pAnimTilemap_Free[  2 ] = new AnimatingTileMap( pTileMap_FreeStaticSymbols, null, 2, 0, 0, 16.0f );
			pAnimTilemap_Free[  3 ] = new AnimatingTileMap( pTileMap_FreeStaticSymbols, null, 3, 0, 0, 16.0f );
			pAnimTilemap_Free[  4 ] = new AnimatingTileMap( pTileMap_FreeStaticSymbols, null, 4, 0, 0, 16.0f );
			pAnimTilemap_Free[  5 ] = new AnimatingTileMap( pTileMap_FreeStaticSymbols, null, 5, 0, 0, 16.0f );
			pAnimTilemap_Free[  6 ] = new AnimatingTileMap( pTileMap_FreeStaticSymbols, null, 6, 0, 0, 16.0f );
			pAnimTilemap_Free[  7 ] = new AnimatingTileMap( pTileMap_FreeStaticSymbols, null, 7, 0, 0, 16.0f );
			pAnimTilemap_Free[  8 ] = new AnimatingTileMap( pTileMap_FreeStaticSymbols, null, 8, 0, 0, 16.0f );
			pAnimTilemap_Free[  9 ] = new AnimatingTileMap( pTileMap_FreeStaticSymbols, null, 9, 0, 0, 16.0f );
			pAnimTilemap_Free[ 10 ] = new AnimatingTileMap( pTileMap_FreeStaticSymbols, null, 10, 0, 0, 16.0f );
			pAnimTilemap_Free[ 11 ] = new AnimatingTileMap( pTileMap_FreeStaticSymbols, null, 11, 0, 0, 16.0f );
			pAnimTilemap_Free[ 0 ] = new AnimatingTileMap( pTileMap_MainStaticSymbols, null, 0, 0, 0, 16.0f );
			
			// Built the same way as main slot 12, over the 70 Bonus tiles.
			pAnimTilemap_Free[ 12 ] = new AnimatingTileMap( 
				pTileMap_Bonus,
				pTileMap_Bonus,
				0,
				0,
				list_Bonus.Length-1,
				16.0f,
				false,		
				0,
				0,	
				0	
			);
			
			
			// The main and free-spin reel plates come from separate images, Reelplate and
			// ReelplateFS.
			pTexture_ReelPlateDrawable 		= GetPhantomTextureFromJSON( "Reelplate",	nSlotScreenWidth, nSlotScreenHeight );
			pTexture_FreeSpinReelPlateDrawable 		= GetPhantomTextureFromJSON( "ReelplateFS",	nSlotScreenWidth, nSlotScreenHeight );
			pTexture_ReelFrame 				= GetPhantomTextureFromJSON( "Reelframe",	nSlotScreenWidth, nSlotScreenHeight );
			
			// Payglass pages 1 to 7 map in order to HelpScreen_01 to HelpScreen_07.
			pTexture_PayglassPage1 			= GetPhantomTextureFromJSON( "HelpScreen_01", nSlotScreenWidth, nSlotScreenHeight );
			pTexture_PayglassPage2 			= GetPhantomTextureFromJSON( "HelpScreen_02", nSlotScreenWidth, nSlotScreenHeight );
			pTexture_PayglassPage3 			= GetPhantomTextureFromJSON( "HelpScreen_03", nSlotScreenWidth, nSlotScreenHeight );
			pTexture_PayglassPage4			= GetPhantomTextureFromJSON( "HelpScreen_04", nSlotScreenWidth, nSlotScreenHeight );
			pTexture_PayglassPage5 			= GetPhantomTextureFromJSON( "HelpScreen_05", nSlotScreenWidth, nSlotScreenHeight );
			pTexture_PayglassPage6 			= GetPhantomTextureFromJSON( "HelpScreen_06", nSlotScreenWidth, nSlotScreenHeight );
			pTexture_PayglassPage7 			= GetPhantomTextureFromJSON( "HelpScreen_07", nSlotScreenWidth, nSlotScreenHeight );
			pTexture_WildSymbolOverlay 		= GetPhantomTextureFromJSON( "wild", nSlotScreenWidth, nSlotScreenHeight );
			pTexture_Retrigger				= GetPhantomTextureFromJSON( "Retrigger", nSlotScreenWidth, nSlotScreenHeight );
			
			// These keys must match the text asset names registered in InitAssetConfigs.
			ml_BruceLeeHydra = GetMathLoader( "BruceLee96", false, false );
			cl_BruceLeeHydra = GetCoordLoader( "BruceLeeCoords" ); 
			
			// Replaces each empty sample with the one loaded under its SND_ key; every call passes
			// true.
			pSample_anticipation 						= GetPhantomSample( "SND_anticipation", true );
			pSample_BL_FreeSpinTuneNOcymbals 			= GetPhantomSample( "SND_BL_FreeSpinTuneNOcymbals", true );
			pSample_BL5_expwild1 						= GetPhantomSample( "SND_BL5_expwild1", true );
			pSample_BL5_expwild2 						= GetPhantomSample( "SND_BL5_expwild2", true );
			pSample_BL5_expwild3 						= GetPhantomSample( "SND_BL5_expwild3"	, true );
			pSample_BL5StartBonusButton 				= GetPhantomSample( "SND_BL5StartBonusButton", true );
			pSample_BL5TallyScreenUnpitched 			= GetPhantomSample( "SND_BL5TallyScreenUnpitched", true );
			pSample_BL5TransitionScreen 				= GetPhantomSample( "SND_BL5TransitionScreen", true );
			pSample_BONUS_TRIGGER1 						= GetPhantomSample( "SND_BONUS_TRIGGER1", true );
			pSample_BONUS_TRIGGER2 						= GetPhantomSample( "SND_BONUS_TRIGGER2", true );
			pSample_BONUS_TRIGGER3 						= GetPhantomSample( "SND_BONUS_TRIGGER3", true );
			pSample_BONUS_TRIGGER4 						= GetPhantomSample( "SND_BONUS_TRIGGER4", true );
			pSample_BONUS_TRIGGER5 						= GetPhantomSample( "SND_BONUS_TRIGGER5", true );
			pSample_BruceLeeBangUp						= GetPhantomSample( "SND_BruceLeeBangUp", true );
			pSample_BruceLeeStinger						= GetPhantomSample( "SND_BruceLeeStinger", true );
			pSample_norvatix1 							= GetPhantomSample( "SND_norvatix1", true );
			pSample_norvatix2 							= GetPhantomSample( "SND_norvatix2", true );
			pSample_norvatix3 							= GetPhantomSample( "SND_norvatix3", true );
			pSample_norvatix4 							= GetPhantomSample( "SND_norvatix4", true );
			pSample_norvatix5 							= GetPhantomSample( "SND_norvatix5", true );
			pSample_norvatix6 							= GetPhantomSample( "SND_norvatix6", true );
			pSample_norvatix7 							= GetPhantomSample( "SND_norvatix7", true );
			pSample_norvatix8 							= GetPhantomSample( "SND_norvatix8", true );
			pSample_norvatix9 							= GetPhantomSample( "SND_norvatix9", true );
			pSample_RETRIGGER 							= GetPhantomSample( "SND_RETRIGGER", true );
			pSample_BL_SLOT_INTRO 						= GetPhantomSample( "SND_BL_SLOT_INTRO", true );
			
			// The three expwild samples in order, so one can be picked by index 0 to 2.
			pSamples_WildKickSounds[ 0 ] = pSample_BL5_expwild1;
			pSamples_WildKickSounds[ 1 ] = pSample_BL5_expwild2;
			pSamples_WildKickSounds[ 2 ] = pSample_BL5_expwild3;
			
			// Index n holds norvatix(n+1), so the nine spin tracks can be chosen by index 0 to 8.
			pSamples_StoryboardMusic[ 0 ] = pSample_norvatix1;
			pSamples_StoryboardMusic[ 1 ] = pSample_norvatix2;
			pSamples_StoryboardMusic[ 2 ] = pSample_norvatix3;
			pSamples_StoryboardMusic[ 3 ] = pSample_norvatix4;
			pSamples_StoryboardMusic[ 4 ] = pSample_norvatix5;
			pSamples_StoryboardMusic[ 5 ] = pSample_norvatix6;
			pSamples_StoryboardMusic[ 6 ] = pSample_norvatix7;
			pSamples_StoryboardMusic[ 7 ] = pSample_norvatix8;
			pSamples_StoryboardMusic[ 8 ] = pSample_norvatix9;
			
		}
	
	}
}
