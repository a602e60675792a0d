/*
 * Loads and holds the Wizard Spins assets: background and frame textures, help screens, symbol
 * tile animations, a transition particle system, sound clips, and the text files behind the math
 * and coordinate loaders. InitAssetConfigs registers the files of the WizardSpins.unity3d bundle
 * by name, and InitializeAssets then fetches assets into the public fields by name. The audio,
 * text and particle names in the two methods must therefore match, as with BONUS_TRIGGER_1 to
 * BONUS_TRIGGER_5 or Transition. Both overrides call their base version first.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByFour.WizardSpins
{
	public class WizardSpinsAssetMap : AssetMap
	{		
		public PhantomTexture	pTexture_Reelplate;
		public PhantomTexture	pTexture_FSReelplate;

        public PhantomTexture pTexture_Reelframe;
        
		/// <summary>
		/// Four slots, filled by InitializeAssets with HelpScreen01 to HelpScreen04; its loop
		/// derives the names from this length.
		/// </summary>
		public PhantomTexture[] pTextures_HelpScreen = new PhantomTexture[4];
		
		public PhantomTexture	pTexture_BaseDash;
		public PhantomTexture	pTexture_FreeDash;
		

        /// <summary>
        /// One clip per BONUS_TRIGGER_1 to BONUS_TRIGGER_5 file, stored at indexes 0 to 4.
        /// </summary>
        public PhantomSample[] pSamples_BonusHit = new PhantomSample[5];
		
		public PhantomSample	pSample_FSOutro;

        public PhantomSample pSample_CymRoll;

        /// <summary>
        /// Both arrays are indexed by the WizardSpinsSlotEnums symbol ids 0 to 12, Main for the
        /// base game and Free for free spins.
        /// </summary>
        public AnimatingTileMap[]	pAnims_Main;
		public AnimatingTileMap[]	pAnims_Free;
			
		public NewPhantomParticleSystem	pParticleSystem_Transition;
			
		public MathLoader		ml_WizardSpins;
		public CoordLoader		cl_WizardSpins;

        public PhantomSample pSample_WindChimes;
        public PhantomSample pSample_FSIntro;
        public PhantomSample pSample_FSMusicLoop;

        public PhantomSample pSample_SlotIntro;
			
		public WizardSpinsAssetMap( Atlas atlas )
        : base( atlas )
        { }
		
		protected override void InitAssetConfigs()
	    {
	        base.InitAssetConfigs();
			
			AssetConfig config = new AssetConfig( "WizardSpins.unity3d" );

			// Runs once, registering only Alpha1; the loop below registers NonAlpha1 to NonAlpha6.
			for ( int i = 1; i <= 1; ++i )
				config.AddFileToLoad( new JsonAssetData( "Alpha" + i ) );
				
			for ( int i = 1; i <= 6; ++i )
				config.AddFileToLoad( new JsonAssetData( "NonAlpha" + i ) );
				
			config.AddFileToLoad( new WrappedAssetData("Transition", typeof(NewPhantomParticleSystem)));
			
			config.AddFileToLoad( new AssetData( "WizardSpins96", AssetType.Text ) );
			config.AddFileToLoad( new AssetData( "WizardSpins_UNITY", AssetType.Text ) );

            config.AddFileToLoad(new AssetData("BONUS_TALLY", AssetType.Audio));
            config.AddFileToLoad(new AssetData("BONUS_TRIGGER_1", AssetType.Audio));
            config.AddFileToLoad(new AssetData("BONUS_TRIGGER_2", AssetType.Audio));
            config.AddFileToLoad(new AssetData("BONUS_TRIGGER_3", AssetType.Audio));
            config.AddFileToLoad(new AssetData("BONUS_TRIGGER_4", AssetType.Audio));
            config.AddFileToLoad(new AssetData("BONUS_TRIGGER_5", AssetType.Audio));
			
			config.AddFileToLoad(new AssetData("CYMROLL", AssetType.Audio));
            config.AddFileToLoad(new AssetData("WIND_CHIMES", AssetType.Audio));
            config.AddFileToLoad(new AssetData("WIZARD_SPINS_FS_INTRO", AssetType.Audio));
            config.AddFileToLoad(new AssetData("WIZARD_SPINS_FS_MUSIC_LOOP", AssetType.Audio));

            config.AddFileToLoad(new AssetData("WizardSpins_Slot_Intro", AssetType.Audio));

			assetConfigs.Add( config );
	    }   
		
		/// <summary>
		/// Fills each slot with baseName, an underscore and its one-based position, padding
		/// positions 1 to 9 with a zero. For a 36-slot array and Bonus this gives Bonus_01 up to
		/// Bonus_09, then Bonus_10 up to Bonus_36. Above 99 slots the number simply grows to three
		/// digits.
		/// </summary>
		private void PopulateStringArray(string[] strArray, string baseName)
		{
			for (int i = 0; i < strArray.Length; i++)
			{
				strArray[i] = baseName + "_";

				if (i < 9)
				{
					strArray[i] += "0";
				}
				
				strArray[i] += (i+1);
			}
		}
		
		protected override void InitializeAssets()
	    {
	        base.InitializeAssets();
			
			// The name is built as HelpScreen0 followed by i, so this pattern holds only while the
			// array has at most nine entries.
			for ( int i = 1; i <= pTextures_HelpScreen.Length; ++i )
				pTextures_HelpScreen[i-1] = GetPhantomTextureFromJSON( "HelpScreen0" + i );
				
			pTexture_Reelplate	= GetPhantomTextureFromJSON("Background");
			pTexture_FSReelplate = GetPhantomTextureFromJSON("BackgroundFS");
			
            pTexture_Reelframe = GetPhantomTextureFromJSON("Reelframe");

			pTexture_BaseDash 	= GetPhantomTextureFromJSON("BaseGameDash");
			pTexture_FreeDash	= GetPhantomTextureFromJSON("FreeSpinsDash");
				
			// c lists the base-game tile names in symbol id order (Wild_01 is SYMBOL_WILD 0,
			// Bonus_01 is SYMBOL_BONUS 12). m lists the free-spin versions in the same order,
			// sharing the wild and bonus tiles. h and o receive the 36 Bonus_NN and 24 Wild_NN
			// frame names.
			string[] c = new string[]{
				"Wild_01", "Castle", "Tiger", "Owl", "Hat", "Book", "Hourglass", "Candles",
					"Spade", "Club", "Diamond", "Heart", "Bonus_01"},
m = new string[]	{ "Wild_01", "CastleFS", "TigerFS", "OwlFS", "HatFS", "BookFS", "HourglassFS", "CandlesFS",
					"SpadeFS", "ClubFS", "DiamondFS", "HeartFS", "Bonus_01"},
				 
			h = new string[36];
				PopulateStringArray(h, "Bonus");
					
			string[] o = new string[24];
				PopulateStringArray(o, "Wild");
			
				
				PhantomTileMap castleTileMap	= GetPhantomTileMap(c);
				PhantomTileMap freecastleTileMap= GetPhantomTileMap(m);
				PhantomTileMap otherTileMap		= GetPhantomTileMap(o);
				PhantomTileMap BonustileMap		= GetPhantomTileMap(h);
				
			pAnims_Main		            = new AnimatingTileMap[13];
            // Symbols 1 to 11 each get their own tile from castleTileMap, with no second map and 0
            // as both the fourth and fifth arguments.
            pAnims_Main[1] = new AnimatingTileMap(castleTileMap, null, 1, 0, 0, 16.0f);
            pAnims_Main[2] = new AnimatingTileMap(castleTileMap, null, 2, 0, 0, 16.0f);
            pAnims_Main[3] = new AnimatingTileMap(castleTileMap, null, 3, 0, 0, 16.0f);
            pAnims_Main[4] = new AnimatingTileMap(castleTileMap, null, 4, 0, 0, 16.0f);
            pAnims_Main[5] = new AnimatingTileMap(castleTileMap, null, 5, 0, 0, 16.0f);
            pAnims_Main[6] = new AnimatingTileMap(castleTileMap, null, 6, 0, 0, 16.0f);
            pAnims_Main[7] = new AnimatingTileMap(castleTileMap, null, 7, 0, 0, 16.0f);
            pAnims_Main[8] = new AnimatingTileMap(castleTileMap, null, 8, 0, 0, 16.0f);
            pAnims_Main[9] = new AnimatingTileMap(castleTileMap, null, 9, 0, 0, 16.0f);
            pAnims_Main[10] = new AnimatingTileMap(castleTileMap, null, 10, 0, 0, 16.0f);
            pAnims_Main[11] = new AnimatingTileMap(castleTileMap, null, 11, 0, 0, 16.0f);
            // Only the wild and the bonus are paired with a frame map. The fifth argument is the
            // last index of those names: o.Length - 1 = 23 for the wild and h.Length - 1 = 35 for
            // the bonus.
            pAnims_Main[0] = new AnimatingTileMap(castleTileMap, otherTileMap, 0, 0, (o.Length - 1), 16.0f,false, 0f, 0, 0);
			pAnims_Main[12] = new AnimatingTileMap( castleTileMap, BonustileMap, 12, 0, ( h.Length - 1 ), 16.0f, false, 0f, 0, 0 );
			
			pAnims_Free	= new AnimatingTileMap[13];


            pAnims_Free[1] = new AnimatingTileMap(freecastleTileMap, null, 1, 0, 0, 16.0f);
            pAnims_Free[2] = new AnimatingTileMap(freecastleTileMap, null, 2, 0, 0, 16.0f);
            pAnims_Free[3] = new AnimatingTileMap(freecastleTileMap, null, 3, 0, 0, 16.0f);
            pAnims_Free[4] = new AnimatingTileMap(freecastleTileMap, null, 4, 0, 0, 16.0f);
            pAnims_Free[5] = new AnimatingTileMap(freecastleTileMap, null, 5, 0, 0, 16.0f);
            pAnims_Free[6] = new AnimatingTileMap(freecastleTileMap, null, 6, 0, 0, 16.0f);
            pAnims_Free[7] = new AnimatingTileMap(freecastleTileMap, null, 7, 0, 0, 16.0f);
            pAnims_Free[8] = new AnimatingTileMap(freecastleTileMap, null, 8, 0, 0, 16.0f);
            pAnims_Free[9] = new AnimatingTileMap(freecastleTileMap, null, 9, 0, 0, 16.0f);
            pAnims_Free[10] = new AnimatingTileMap(freecastleTileMap, null, 10, 0, 0, 16.0f);
            pAnims_Free[11] = new AnimatingTileMap(freecastleTileMap, null, 11, 0, 0, 16.0f);
            // Unlike the base game, the free-spin wild is built like symbols 1 to 11, with no
            // Wild_NN frames; only the bonus keeps its frame map below.
            pAnims_Free[0] = new AnimatingTileMap(freecastleTileMap, null, 0, 0, 0, 16.0f);

            pAnims_Free[12] = new AnimatingTileMap(freecastleTileMap, BonustileMap, 12, 0, (h.Length - 1), 16.0f, false, 0f, 0, 0);
			
				pParticleSystem_Transition = GetNewParticleSystem("Transition");
		     	
			// The free-spin outro sound is the BONUS_TALLY clip.
			pSample_FSOutro = GetPhantomSample("BONUS_TALLY", true);

            pSamples_BonusHit[0] = GetPhantomSample("BONUS_TRIGGER_1", true);
            pSamples_BonusHit[1] = GetPhantomSample("BONUS_TRIGGER_2", true);
            pSamples_BonusHit[2] = GetPhantomSample("BONUS_TRIGGER_3", true);
            pSamples_BonusHit[3] = GetPhantomSample("BONUS_TRIGGER_4", true);
            pSamples_BonusHit[4] = GetPhantomSample("BONUS_TRIGGER_5", true);

			pSample_CymRoll = GetPhantomSample("CYMROLL", true);
            pSample_WindChimes = GetPhantomSample("WIND_CHIMES", true);
            pSample_FSIntro = GetPhantomSample("WIZARD_SPINS_FS_INTRO", true);
            pSample_FSMusicLoop = GetPhantomSample("WIZARD_SPINS_FS_MUSIC_LOOP", true);
            pSample_SlotIntro = GetPhantomSample("WizardSpins_Slot_Intro", true);
			
			// The math and coordinate loaders read the two text assets registered as WizardSpins96
			// and WizardSpins_UNITY.
			ml_WizardSpins = GetMathLoader("WizardSpins96", false, false);
			cl_WizardSpins = GetCoordLoader("WizardSpins_UNITY");
	    }
	}
}
