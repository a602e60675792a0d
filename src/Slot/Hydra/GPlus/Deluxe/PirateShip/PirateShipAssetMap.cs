/*
 * Collects the Pirate Ship slot's textures, symbol animations, sounds, math table and coordinate
 * table for the game. InitAssetConfigs declares one bundle, PirateShip.unity3d, and queues its
 * JSON texture sheets, four audio clips and two text files. InitializeAssets then looks those
 * assets up by name and stores them in the public fields that PirateShipSlotGame reads. The audio
 * keys and text names used in InitializeAssets match those queued in InitAssetConfigs, so they
 * must be changed together. A private helper builds the numbered frame names used for the symbol
 * animations.
 */
using UnityEngine;

using RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.PirateShip;


namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.PirateShip
{
	/// <summary>
	/// Built with the game's atlas. Its fields keep their initial values until InitializeAssets
	/// runs.
	/// </summary>
	public class PirateShipAssetMap : AssetMap 
    {

		//------------------------------------------------------

		public PhantomTexture[] pTextures_HelpScreen = new PhantomTexture[5];
        /// <summary>
        /// The reel plate and the two reel frames. The frame textures back the base and free-spin
        /// frame sprites, which PirateShipSlotGame swaps between.
        /// </summary>
        public PhantomTexture pTexture_BaseReelframe;
        public PhantomTexture pTexture_FSReelframe;
        public PhantomTexture pTexture_Reelplate;

        //------------------------------------------------------

        public AnimatingTileMap[] pAnims_Main;
        /// <summary>
        /// One entry per symbol id, 0 to 12, for the main and free-spin reel sets. Both arrays stay
        /// null until InitializeAssets sizes them from the symbol name lists.
        /// </summary>
        public AnimatingTileMap[] pAnims_Free;

        //------------------------------------------------------

        public PhantomSample pSample_FD_BONUS_SYMBOL_ANIMATION = new PhantomSample();
        /// <summary>
        /// Placeholder instances keep these fields non-null until InitializeAssets replaces each
        /// one with the sample loaded under its SND_ key.
        /// </summary>
        public PhantomSample pSample_PIRATESHIP_MUSIC_INTRO = new PhantomSample();
        public PhantomSample pSample_PIRATESHIP_MUSIC_INTRO_CYMBAL = new PhantomSample();
        public PhantomSample pSample_PIRATESHIP_MUSIC_LOOP = new PhantomSample();

        //------------------------------------------------------

        public MathLoader ml_PirateShip;
        /// <summary>
        /// Math and coordinate tables read from the two text assets. The math loader is handed to
        /// the math model, and the coordinate loader supplies reel, frame and symbol rectangles by
        /// index.
        /// </summary>
        public CoordLoader cl_PirateShip;
		

		//-----------------------------------------------


		public PirateShipAssetMap (Atlas atlas)  : base(atlas) {}

		/// <summary>
		/// Fills every slot with baseName, an underscore and a one-based number padded to two
		/// digits. For "Wild" and 24 slots, index 0 becomes Wild_01 and index 8 becomes Wild_09
		/// (padded because 8 &lt; 9), while index 9 becomes Wild_10.
		/// </summary>
		private static void PopulateStringArray( string[] strArray, string baseName ) {
			for (int i = 0; i < strArray.Length; ++i ) {
                strArray[i] = baseName + '_';
				if (i < 9)
                    strArray[i] += '0';
                strArray[i] += (i + 1).ToString();
			} // end for loop - i
		} // end PopulateStringArray()
		

		//-----------------------------------------------


		protected override void InitAssetConfigs() 
        {
            base.InitAssetConfigs();

            // Every file for this game comes from this single bundle. The config is added to
            // assetConfigs only at the end, after all files have been queued.
            AssetConfig pac = new AssetConfig( "PirateShip.unity3d" );

            pac.AddFileToLoad( new JsonAssetData( "Alpha1") ); // helpscreen 1
            pac.AddFileToLoad( new JsonAssetData( "Alpha2") ); // helpscreen 2
            pac.AddFileToLoad( new JsonAssetData( "Alpha3") ); // helpscreen 3
            pac.AddFileToLoad( new JsonAssetData( "Alpha4") ); // helpscreen 4
            pac.AddFileToLoad( new JsonAssetData( "Alpha5") ); // helpscreen 5
            pac.AddFileToLoad( new JsonAssetData( "NonAlpha1") ); // overlay
            pac.AddFileToLoad( new JsonAssetData( "NonAlpha2") ); // overlay
            pac.AddFileToLoad( new JsonAssetData( "NonAlpha3") ); // overlay
            pac.AddFileToLoad( new JsonAssetData( "NonAlpha4") ); // reelframe
            pac.AddFileToLoad( new JsonAssetData( "NonAlpha5") ); // reelframe
            pac.AddFileToLoad( new JsonAssetData( "NonAlpha6") ); // reelframe

            // The first name of each audio entry is the key that InitializeAssets later passes to
            // GetPhantomSample.
            pac.AddFileToLoad( new AssetData( "SND_FD_BONUS_SYMBOL_ANIMATION", 
                                             "FD_BONUS_SYMBOL_ANIMATION",
                                              AssetType.Audio
                                             ) 
            );
            pac.AddFileToLoad( new AssetData( "SND_PIRATESHIP_MUSIC_INTRO", 
                                             "PIRATESHIP_MUSIC_INTRO",
                                              AssetType.Audio
                                             ) 
            );
            pac.AddFileToLoad( new AssetData( "SND_PIRATESHIP_MUSIC_INTRO_CYMBAL", 
                                             "PIRATESHIP_MUSIC_INTRO_CYMBAL",
                                              AssetType.Audio
                                             ) 
            );
            pac.AddFileToLoad( new AssetData( "SND_PIRATESHIP_MUSIC_LOOP", 
                                             "PIRATESHIP_MUSIC_LOOP",
                                              AssetType.Audio
                                             ) 
            );

            // These text assets are read back by GetMathLoader and GetCoordLoader at the end of
            // InitializeAssets.
            pac.AddFileToLoad( new AssetData( "PirateShip96Percent", AssetType.Text ) );
            pac.AddFileToLoad( new AssetData( "PirateShipCoords", AssetType.Text ) );

            assetConfigs.Add( pac );
		}
		
		protected override void InitializeAssets() 
        {
			base.InitializeAssets();
            
            // Names run from HelpScreen_01 to HelpScreen_05. The fixed "_0" prefix gives two-digit
            // names only while the array holds at most nine entries.
            for ( int j = 0 ; j < pTextures_HelpScreen.Length ; j++ ) {
                pTextures_HelpScreen[j] = GetPhantomTextureFromJSON( "HelpScreen_0" + (j+1).ToString() );
            }

            pTexture_Reelplate = GetPhantomTextureFromJSON( "Reelplate" );
            pTexture_BaseReelframe = GetPhantomTextureFromJSON( "BaseReelframe" );
            pTexture_FSReelframe = GetPhantomTextureFromJSON( "FSReelframe" );

            // Each array position is a symbol id matching PirateShipSlotEnums (0 wild, 1 skull, 12
            // bonus). Both lists need 13 entries, because the game reads pAnims_Main and
            // pAnims_Free for every id from 0 to SYMBOL_COUNT - 1.
            string[] pMainSymbolTileMapStrings = new string[13]{ "WildSymbol",     // 00
                                                                "SkullSymbol",    // 01
                                                                "PirateSymbol",    // 02
                                                                "LadySymbol",    // 03
                                                                "AdmiralSymbol",    // 04
                                                                "ParrotSymbol",    // 05
                                                                "CannonSymbol",    // 06
                                                                "SpadeSymbol",    // 07
                                                                "HeartSymbol",    // 08
                                                                "ClubSymbol",    // 09
                                                                "DiamondSymbol",    // 10
                                                                "HeartSymbol",    // 11
                                                                "BonusSymbol",    // 12
            };

            // Differs from the main list only at indices 1 to 4, which use the FS-prefixed
            // sprites.
            string[] pFreeSymbolTileMapStrings = new string[13]{ "WildSymbol",     // 00
                                                                "FSSkullSymbol",    // 01
                                                                "FSPirateSymbol",    // 02
                                                                "FSLadySymbol",    // 03
                                                                "FSAdmiralSymbol",    // 04
                                                                "ParrotSymbol",    // 05
                                                                "CannonSymbol",    // 06
                                                                "SpadeSymbol",    // 07
                                                                "HeartSymbol",    // 08
                                                                "ClubSymbol",    // 09
                                                                "DiamondSymbol",    // 10
                                                                "HeartSymbol",    // 11
                                                                "BonusSymbol",    // 12
            };

            // Builds three 24-frame sequences (Wild_01 to Wild_24, Bonus_01 to Bonus_24, Skull_01
            // to Skull_24). Each becomes one tile map shared by every symbol that animates with
            // it, and the bonus map is reused by both reel sets.
            string[] pWildAnimationTileMapStrings = new string[24];
            PopulateStringArray( pWildAnimationTileMapStrings, "Wild" );
            PhantomTileMap pWildAnimationTileMap = GetPhantomTileMap( pWildAnimationTileMapStrings );
            string[] pBonusAnimationTileMapStrings = new string[24];
            PopulateStringArray( pBonusAnimationTileMapStrings, "Bonus" );
            PhantomTileMap pBonusAnimationTileMap = GetPhantomTileMap( pBonusAnimationTileMapStrings );
            string[] pSkullAnimationTileMapStrings = new string[24];
            PopulateStringArray( pSkullAnimationTileMapStrings, "Skull" );
            PhantomTileMap pSkullAnimationTileMap = GetPhantomTileMap( pSkullAnimationTileMapStrings );

            pAnims_Main = new AnimatingTileMap[pMainSymbolTileMapStrings.Length];
            pAnims_Free = new AnimatingTileMap[pFreeSymbolTileMapStrings.Length];
            
            // Each static symbol sprite becomes a one-name tile map. Ids 0, 1 and 12 get their
            // frame sequence, passed with the sequence length minus one (23) and a trailing false.
            // Every other id gets no sequence and uses the shorter constructor.
            for ( int j = 0 ; j < pMainSymbolTileMapStrings.Length ; j++ ) {
                string[] strToPass = new string[1]{ pMainSymbolTileMapStrings[j] };
                PhantomTileMap tempAnim = GetPhantomTileMap( strToPass );

                switch ( j ) {
                    case 0:
                        pAnims_Main[j] = new AnimatingTileMap( tempAnim, pWildAnimationTileMap, 
                        0, 0, (pWildAnimationTileMapStrings.Length - 1), 16.0f, false );
                        break;
                    case 1:
                        pAnims_Main[j] = new AnimatingTileMap( tempAnim, pSkullAnimationTileMap, 
                        0, 0, (pSkullAnimationTileMapStrings.Length - 1), 16.0f, false );
                        break;
                    case 12:
                        pAnims_Main[j] = new AnimatingTileMap( tempAnim, pBonusAnimationTileMap, 
                        0, 0, (pBonusAnimationTileMapStrings.Length - 1), 16.0f, false );
                        break;
                    default :
                        pAnims_Main[j] = new AnimatingTileMap( tempAnim, null, 
                        0, 0, 0, 16.0f );
                        break;
                }
            }
            // In free spins only the bonus symbol, id 12, gets a frame sequence. The wild and the
            // FS skull use the static form.
            for ( int j = 0 ; j < pFreeSymbolTileMapStrings.Length ; j++ ) {
                string[] strToPass = new string[1]{ pFreeSymbolTileMapStrings[j] };
                PhantomTileMap tempAnim = GetPhantomTileMap( strToPass );

                switch ( j ) {
                    case 12:
                        pAnims_Free[j] = new AnimatingTileMap( tempAnim, pBonusAnimationTileMap, 
                        0, 0, (pBonusAnimationTileMapStrings.Length - 1), 16.0f, false );
                        break;
                    default :
                        pAnims_Free[j] = new AnimatingTileMap( tempAnim, null, 
                        0, 0, 0, 16.0f );
                        break;
                }
            }

            // -----------------------

            pSample_FD_BONUS_SYMBOL_ANIMATION = GetPhantomSample( "SND_FD_BONUS_SYMBOL_ANIMATION", true );
            // These keys match the first names of the audio entries queued in InitAssetConfigs.
            pSample_PIRATESHIP_MUSIC_INTRO = GetPhantomSample( "SND_PIRATESHIP_MUSIC_INTRO", true );
            pSample_PIRATESHIP_MUSIC_INTRO_CYMBAL = GetPhantomSample( "SND_PIRATESHIP_MUSIC_INTRO_CYMBAL", true );
            pSample_PIRATESHIP_MUSIC_LOOP = GetPhantomSample( "SND_PIRATESHIP_MUSIC_LOOP", true );

            // -----------------------

            ml_PirateShip = GetMathLoader( "PirateShip96Percent", false, false );
            // ml_PirateShip is what PirateShipSlotGame.InitMathModel hands to the math model, so
            // this method must have run before that call.
            cl_PirateShip = GetCoordLoader( "PirateShipCoords" );
		}
	} // end class PirateShipAssetMap
} // end namespace
