/*
 * Declares the Glitz game's asset fields and fills them in two phases. InitAssetConfigs registers
 * one AssetConfig for the Glitz.unity3d bundle, listing JSON sprite sheets, two text assets, a
 * particle system and the audio files under SND_ keys. InitializeAssets then looks assets up by
 * name and builds textures, numbered-frame tile maps, per-symbol animations, a font, math and
 * coordinate loaders, big-win particles and sound samples into the public fields.
 * CreateStringArray generates most of the numbered frame names. Sound keys and audio array sizes
 * are shared by the field declarations and both methods, so a change in one place must be repeated
 * in the others.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.MoneyBurst.Glitz
{
    public class GlitzAssetMap : AssetMap
    {
        #region Variables
        // Image Assets - PhantomTexture
        public PhantomTexture[] pTexture_PayCharts;
        public PhantomTexture	pTexture_ReelPlateDrawable;
        public PhantomTexture	pTexture_FreeSpinReelPlateDrawable;
        public PhantomTexture   pTexture_BonusWon;
        public PhantomTexture   pTexture_ReTriggerFX;
        /// <summary>
        /// InitializeAssets fills this with six textures, InfoText_01 to InfoText_06, and sizes it
        /// from the generated name list.
        /// </summary>
        public PhantomTexture[] pTexture_InfoTexts;
        /// <summary>
        /// Both pickem arrays get 13 slots, but only indices 1 to 11 are assigned, so entries 0 and
        /// 12 stay null.
        /// </summary>
        public PhantomTexture[] pTexture_GrayPickems;
        public PhantomTexture[] pTexture_PrizePickems;
        public PhantomTexture   pTexture_PickemUnpicked;
        public PhantomTexture   pTexture_PickemBanner;
        public PhantomTexture   pTexture_PickemGlow;

        // Tile Maps - PhantomTileMap
        public PhantomTileMap pTileMap_Symbols;
        public PhantomTileMap pTileMap_FSSymbols;
        public PhantomTileMap pTileMap_Transition;
        /// <summary>
        /// Holds one animation per symbol index 0 to 12, and each entry points back into
        /// pTileMap_Symbols at that same index.
        /// </summary>
        public AnimatingTileMap[] pAnimTilemap_Main;
        public AnimatingTileMap[] pAnimTileMap_Free;
        /// <summary>
        /// Animated paybox built from the frames Paybox_01 to Paybox_11.
        /// </summary>
        public AnimatingTileMap pAnimTileMap_SpecialPaybox;
        public AnimatingTileMap pAnimTileMap_PickemReveal;

        // Audio Samples - PhantomSample
        public PhantomSample pSample_Anticipation;
        /// <summary>
        /// Audio arrays are sized here and filled by index in InitializeAssets: 16 bonus win lines,
        /// 3 bonus landings, 6 payout sounds, and 7 each for bangup loops and stingers. A fill loop
        /// that runs past one of these sizes throws IndexOutOfRangeException.
        /// </summary>
        public PhantomSample[] pSample_BonusWinLine = new PhantomSample[16];
        public PhantomSample[] pSample_BonusLanding = new PhantomSample[3];
        public PhantomSample pSample_Bns_BangupLoop;
        public PhantomSample pSample_Bns_BangupStinger;
        /// <summary>
        /// Slot 0 holds the wild sound, slots 1 to 3 hold HI1 to HI3, and slots 4 and 5 hold MID1
        /// and MID2.
        /// </summary>
        public PhantomSample[] highestPayoutPhantomSamples = new PhantomSample[6];
        public PhantomSample[] pSample_BangupLoop = new PhantomSample[7];
        public PhantomSample[] pSample_BangupStinger = new PhantomSample[7];
        public PhantomSample pSample_Ambient;
        public PhantomSample pSample_CurtainUp;
        public PhantomSample pSample_CurtainDown;
        public PhantomSample pSample_FreeSpinLoop;
        public PhantomSample pSample_FreeSpinEnd;
        public PhantomSample pSample_PickemPicked;
        public PhantomSample pSample_BonusTrigger;
        public PhantomSample pSample_BigWin;
        public PhantomSample pSample_BigWinEnd;
        public PhantomSample pSample_ReTrigger;

        // Fonts - PhantomFont
        public PhantomFont		pFont_Talley;

        // Particle Systems - PhantomParticleSystem
        public NewPhantomParticleSystem pParticle_BigWin;

        // Data Assets - Text
        public MathLoader		ml_Glitz;
        /// <summary>
        /// InitializeAssets builds this from the GlitzCoords text asset, in the same way ml_Glitz
        /// is built from Glitz96.
        /// </summary>
        public CoordLoader 		cl_Glitz;
        #endregion

        /// <summary>
        /// Passes the atlas straight to AssetMap; this class does its own loading in the two
        /// overrides below.
        /// </summary>
        public GlitzAssetMap(Atlas atlas) : base( atlas )
        {
        }

        /// <summary>
        /// Calls base first so the inherited configs are kept, then appends one config for this
        /// game's bundle.
        /// </summary>
        override protected void InitAssetConfigs()
        {
            base.InitAssetConfigs();

            AssetConfig ac = new AssetConfig( "Glitz.unity3d" );
            ac.AddFileToLoad( new JsonAssetData( "TallyFont" ) );
            // Registers Alpha1 to Alpha3. These names have no zero padding, unlike the names
            // CreateStringArray builds.
            for (int i = 0; i < 3; i++)
                ac.AddFileToLoad(new JsonAssetData("Alpha" + (i + 1)));
            // Registers NonAlpha1 to NonAlpha14, also without padding.
            for (int i = 0; i < 14; i++)
                ac.AddFileToLoad(new JsonAssetData("NonAlpha" + (i + 1)));
            // InitializeAssets reads these two text assets back under the same names, through
            // GetMathLoader and GetCoordLoader.
            ac.AddFileToLoad( new AssetData( "Glitz96", AssetType.Text ) );
            ac.AddFileToLoad( new AssetData( "GlitzCoords", AssetType.Text ) );
            // Wrapped as NewPhantomParticleSystem so that GetNewParticleSystem("Gems") can return
            // it as pParticle_BigWin.
            ac.AddFileToLoad( new WrappedAssetData( "Gems", typeof( NewPhantomParticleSystem ) ) );

            // Specific Glitz assets.
				ac.AddFileToLoad(new AssetData("SND_ANTICIPATION","ANTICIPATION",AssetType.Audio));
            // Each audio entry gives the SND_ key first and a second name after it.
            // GetPhantomSample in InitializeAssets asks for the SND_ key, so a key renamed here
            // must also be renamed there.
            ac.AddFileToLoad(new AssetData("SND_BNS_WINLINE_01","BNS_WINLINE_01", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_BNS_WINLINE_02","BNS_WINLINE_02", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_BNS_WINLINE_03","BNS_WINLINE_03", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_BNS_WINLINE_04","BNS_WINLINE_04", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_BNS_WINLINE_05","BNS_WINLINE_05", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_BNS_WINLINE_06","BNS_WINLINE_06", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_BNS_WINLINE_07","BNS_WINLINE_07", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_BNS_WINLINE_08","BNS_WINLINE_08", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_BNS_WINLINE_09","BNS_WINLINE_09", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_BNS_WINLINE_10","BNS_WINLINE_10", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_BNS_WINLINE_11","BNS_WINLINE_11", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_BNS_WINLINE_12","BNS_WINLINE_12", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_BNS_WINLINE_13","BNS_WINLINE_13", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_BNS_WINLINE_14","BNS_WINLINE_14", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_BNS_WINLINE_15","BNS_WINLINE_15", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_BNS_WINLINE_16","BNS_WINLINE_16", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_BONUS_ANIM_MUSIC","BONUS_ANIM_MUSIC", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_BONUS_TRIG_ANIMATION","BONUS_TRIG_ANIMATION", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_BONUS_TRIGGER1","BONUS_TRIGGER1", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_BONUS_TRIGGER2","BONUS_TRIGGER2", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_BONUS_TRIGGER3","BONUS_TRIGGER3", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_BonusBangupLoop","BonusBangupLoop", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_BonusBangupStinger","BonusBangupStinger", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_BOX_PICK","BOX_PICK", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_CURTAIN_DOWN","CURTAIN_DOWN", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_CURTAIN_UP","CURTAIN_UP", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_GLITZ_BONUS","GLITZ_BONUS", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_GLITZ_BONUS_END","GLITZ_BONUS_END", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_GLITZ_BONUS_END_SHORT","GLITZ_BONUS_END_SHORT", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_GLITZ_BONUS_INTRO","GLITZ_BONUS_INTRO", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_GLITZ_HIT_SOUND","GLITZ_HIT_SOUND", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_HI1_ANIM","HI1_ANIM", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_HI2_ANIM","HI2_ANIM", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_HI3_ANIM","HI3_ANIM", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_MID1_ANIM","MID1_ANIM", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_MID2_ANIM","MID2_ANIM", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_NORVATIX1","NORVATIX1", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_NORVATIX2","NORVATIX2", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_RETRIGGER_SFX","RETRIGGER_SFX", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_SNARE_ROLL","SNARE_ROLL", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_WILD_ANIM","WILD_ANIM", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_WINLINE_01","WINLINE_01", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_WINLINE_02","WINLINE_02", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_WINLINE_03","WINLINE_03", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_WINLINE_04","WINLINE_04", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_WINLINE_05","WINLINE_05", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_WINLINE_06","WINLINE_06", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_WINLINE_07","WINLINE_07", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_WINLINE_08","WINLINE_08", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_WINLINE_09","WINLINE_09", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_WINLINE_10","WINLINE_10", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_WINLINE_11","WINLINE_11", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_WINLINE_12","WINLINE_12", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_WINLINE_13","WINLINE_13", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_WINLINE_14","WINLINE_14", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_WINLINE_15","WINLINE_15", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_WINLINE_16","WINLINE_16", AssetType.Audio));
            // Loop and stinger keys 01 to 07 must match the strings that the bangup loops in
            // InitializeAssets build from "SND_BANGUP0" plus a 1-based number.
            ac.AddFileToLoad(new AssetData("SND_BANGUP01_LOOP","BANGUP01_LOOP", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_BANGUP02_LOOP","BANGUP02_LOOP", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_BANGUP03_LOOP","BANGUP03_LOOP", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_BANGUP04_LOOP","BANGUP04_LOOP", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_BANGUP05_LOOP","BANGUP05_LOOP", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_BANGUP06_LOOP","BANGUP06_LOOP", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_BANGUP07_LOOP","BANGUP07_LOOP", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_BANGUP01_STINGER","BANGUP01_STINGER", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_BANGUP02_STINGER","BANGUP02_STINGER", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_BANGUP03_STINGER","BANGUP03_STINGER", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_BANGUP04_STINGER","BANGUP04_STINGER", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_BANGUP05_STINGER","BANGUP05_STINGER", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_BANGUP06_STINGER","BANGUP06_STINGER", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_BANGUP07_STINGER","BANGUP07_STINGER", AssetType.Audio));

            // Adds the finished config to the inherited assetConfigs list; without this call none
            // of the entries above is registered.
            assetConfigs.Add( ac );
        }

        /// <summary>
        /// Returns Count names made of BaseName plus a 1-based number, where indexes below 9 get a
        /// leading zero. For example, ("Paybox_", 11) gives Paybox_01 to Paybox_09, then Paybox_10
        /// and Paybox_11. Count 0 gives an empty array, and counts past 99 give three-digit numbers
        /// such as 100.
        /// </summary>
        private string[] CreateStringArray(string BaseName, int Count)
        {
            string[] retArray = new string[Count];

            for (int i = 0; i < Count; i++)
            {
                if (i < 9)
                    retArray[i] = BaseName + "0" + (i + 1);
                else
                    retArray[i] = BaseName + (i + 1);
            }
            return retArray;
        }


        /// <summary>
        /// Runs base setup first, then fills every field declared above by looking its asset up by
        /// name. The sizes, counts and indices here must agree with the field declarations and the
        /// keys registered in InitAssetConfigs.
        /// </summary>
        override protected void InitializeAssets()
        {
            base.InitializeAssets();

            // Every texture below is requested with this 1280 by 720 size, although the names
            // begin with f they hold ints.
            int fSpriteWidth = 1280;
            int fSpriteHeight = 720;

			// Initialize information texts
			string[] total = CreateStringArray("InfoText_", 6);

            // Sized from the six generated names, so changing the count passed to
            // CreateStringArray resizes the array as well.
            pTexture_InfoTexts = new PhantomTexture[total.Length];

            for( int iii = 0; iii < total.Length; iii++)
            {
                pTexture_InfoTexts[iii] = GetPhantomTextureFromJSON(total[iii], fSpriteWidth, fSpriteHeight);
            }

			// Main Symbols Tilemap
            string[] stringArray = CreateStringArray("Wild_", 34);
            // Each symbol tile map holds the numbered frames Name_01 up to its count, for example
            // Wild_01 to Wild_34. Most symbols use 39 frames, while Diamond uses 41, Logo 54 and
            // Coin 55.
            PhantomTileMap pWildTileMap = GetPhantomTileMap(stringArray); 

            stringArray = CreateStringArray("Logo_", 54);
			PhantomTileMap pLogoTileMap = GetPhantomTileMap(stringArray); 

			stringArray = CreateStringArray("Diamond_", 41);
            PhantomTileMap pDiamondTileMap = GetPhantomTileMap(stringArray); 

			stringArray = CreateStringArray("Green_", 39);
            PhantomTileMap pGreenTileMap = GetPhantomTileMap(stringArray); 

			stringArray = CreateStringArray("Purple_", 39);
            PhantomTileMap pPurpleTileMap = GetPhantomTileMap(stringArray); 

			stringArray = CreateStringArray("Pearl_", 39);
            PhantomTileMap pPearlTileMap = GetPhantomTileMap(stringArray); 

			stringArray = CreateStringArray("Turquoise_", 39);
            PhantomTileMap pTurquiseTileMap = GetPhantomTileMap(stringArray); 
            
			stringArray = CreateStringArray("Oval_", 39);
            PhantomTileMap pOvalTileMap = GetPhantomTileMap(stringArray); 

			stringArray = CreateStringArray("Red_", 39);
            PhantomTileMap pRedTileMap = GetPhantomTileMap(stringArray); 

			stringArray = CreateStringArray("Orange_", 39);
            PhantomTileMap pOrangeTileMap = GetPhantomTileMap(stringArray); 

			stringArray = CreateStringArray("Blue_", 39);
            PhantomTileMap pBlueTileMap = GetPhantomTileMap(stringArray); 

			stringArray = CreateStringArray("Teardrop_", 39);
            PhantomTileMap pTeardropTileMap = GetPhantomTileMap(stringArray); 
            
			stringArray = CreateStringArray("Coin_", 55);
			PhantomTileMap pCoinTileMap = GetPhantomTileMap(stringArray);

            // Builds the paybox map from Paybox_01 to Paybox_11. The same map is then the base and
            // the source of the animation, which plays frames 0 to GetNumFrames() - 1 at 16.0f.
            PhantomTileMap pPayboxSpecialTileMap = GetPhantomTileMap( CreateStringArray( "Paybox_", 11 ) );

            pAnimTileMap_SpecialPaybox = new AnimatingTileMap( pPayboxSpecialTileMap, pPayboxSpecialTileMap, 0, 0, pPayboxSpecialTileMap.GetNumFrames() - 1, 16.0f );

            // The position of each name here fixes that symbol's tile index, from WildSymbol at 0
            // to CoinSymbol at 12. The pAnimTilemap_Main entries below pass the same index as
            // their third argument.
            string[] symList = new string[ 13 ];
            symList[ 0 ] = "WildSymbol";
            symList[ 1 ] = "LogoSymbol";
            symList[ 2 ] = "DiamondSymbol";
            symList[ 3 ] = "GreenSymbol";
            symList[ 4 ] = "PurpleSymbol";
            symList[ 5 ] = "PearlSymbol";
            symList[ 6 ] = "TurquoiseSymbol";
            symList[ 7 ] = "OvalSymbol";
            symList[ 8 ] = "RedSymbol";
            symList[ 9 ] = "OrangeSymbol";
            symList[ 10 ] = "BlueSymbol";
            symList[ 11 ] = "TeardropSymbol";
            symList[ 12 ] = "CoinSymbol";
            pTileMap_Symbols = GetPhantomTileMap( symList );

            // Entry i animates tile i of pTileMap_Symbols with that symbol's frame map, over all
            // its frames at 16.0f. If symList is reordered, these entries must be reordered the
            // same way, or one symbol's animation plays over another symbol's tile.
            pAnimTilemap_Main = new AnimatingTileMap[13];

            pAnimTilemap_Main[0] = new AnimatingTileMap(pTileMap_Symbols, pWildTileMap, 0, 0, pWildTileMap.GetNumFrames() - 1, 16.0f, false, 0.0f, 0, 0);
            pAnimTilemap_Main[1] = new AnimatingTileMap(pTileMap_Symbols, pLogoTileMap, 1, 0, pLogoTileMap.GetNumFrames() - 1, 16.0f, false, 0.0f, 0, 0);
            pAnimTilemap_Main[2] = new AnimatingTileMap(pTileMap_Symbols, pDiamondTileMap, 2, 0, pDiamondTileMap.GetNumFrames() - 1, 16.0f, false, 0.0f, 0, 0);
            pAnimTilemap_Main[3] = new AnimatingTileMap(pTileMap_Symbols, pGreenTileMap, 3, 0, pGreenTileMap.GetNumFrames() - 1, 16.0f, false, 0.0f, 0, 0);
            pAnimTilemap_Main[4] = new AnimatingTileMap(pTileMap_Symbols, pPurpleTileMap, 4, 0, pPurpleTileMap.GetNumFrames() - 1, 16.0f, false, 0.0f, 0, 0);
            pAnimTilemap_Main[5] = new AnimatingTileMap(pTileMap_Symbols, pPearlTileMap, 5, 0, pPearlTileMap.GetNumFrames() - 1, 16.0f, false, 0.0f, 0, 0);
            pAnimTilemap_Main[6] = new AnimatingTileMap(pTileMap_Symbols, pTurquiseTileMap, 6, 0, pTurquiseTileMap.GetNumFrames() - 1, 16.0f, false, 0.0f, 0, 0);
            pAnimTilemap_Main[7] = new AnimatingTileMap(pTileMap_Symbols, pOvalTileMap, 7, 0, pOvalTileMap.GetNumFrames() - 1, 16.0f, false, 0.0f, 0, 0);
            pAnimTilemap_Main[8] = new AnimatingTileMap(pTileMap_Symbols, pRedTileMap, 8, 0, pRedTileMap.GetNumFrames() - 1, 16.0f, false, 0.0f, 0, 0);
            pAnimTilemap_Main[9] = new AnimatingTileMap(pTileMap_Symbols, pOrangeTileMap, 9, 0, pOrangeTileMap.GetNumFrames() - 1, 16.0f, false, 0.0f, 0, 0);
            pAnimTilemap_Main[10] = new AnimatingTileMap(pTileMap_Symbols, pBlueTileMap, 10, 0, pBlueTileMap.GetNumFrames() - 1, 16.0f, false, 0.0f, 0, 0);
            pAnimTilemap_Main[11] = new AnimatingTileMap(pTileMap_Symbols, pTeardropTileMap, 11, 0, pTeardropTileMap.GetNumFrames() - 1, 16.0f, false, 0.0f, 0, 0);
            pAnimTilemap_Main[12] = new AnimatingTileMap(pTileMap_Symbols, pCoinTileMap, 12, 0, pCoinTileMap.GetNumFrames() - 1, 16.0f, false, 0.0f, 0, 0);
            
            // transition Tilemap
            pTileMap_Transition = GetPhantomTileMap(CreateStringArray("Transition_", 10));

            // Talley image
            pFont_Talley = GetPhantomFont("TallyFont", "TallyFont_");

            // Like the textures after it, this single image is requested at the shared 1280 by 720
            // size.
            pTexture_BonusWon = GetPhantomTextureFromJSON("TallyScreen", fSpriteWidth, fSpriteHeight );
            
            pTexture_ReTriggerFX = GetPhantomTextureFromJSON("5MoreSpins", fSpriteWidth, fSpriteHeight );

            pTexture_ReelPlateDrawable = GetPhantomTextureFromJSON("ReelPlate", fSpriteWidth, fSpriteHeight );
			
			pTexture_FreeSpinReelPlateDrawable = GetPhantomTextureFromJSON("FSReelPlate", fSpriteWidth, fSpriteHeight );

			// The name adds a literal "0" before the 1-based number, so this pattern gives
			// two-digit names only for up to nine screens.
			pTexture_PayCharts = new PhantomTexture[5];

            // Paytables
			for (int iii = 0 ; iii < 5; iii++)
			{
	            pTexture_PayCharts[iii] = GetPhantomTextureFromJSON("HelpScreen_0" + (iii + 1), fSpriteWidth, fSpriteHeight );
			}

            // Uses the Glitz96 and GlitzCoords text assets registered in InitAssetConfigs.
            ml_Glitz = GetMathLoader( "Glitz96", false, false );
            cl_Glitz = GetCoordLoader( "GlitzCoords" );

            // The Gems particle system was registered in InitAssetConfigs as a wrapped
            // NewPhantomParticleSystem.
            pParticle_BigWin = GetNewParticleSystem( "Gems" );

            // Pickems - Unpicked, revealed, overlays.
            pTexture_GrayPickems = new PhantomTexture[13];

            // Slot order does not follow the file numbers: slot 1 uses _05, slot 2 uses _03, and
            // so on. pTexture_PrizePickems below uses the same slot-to-number mapping, so the grey
            // and prize images for a slot stay paired only if both lists change together.
            pTexture_GrayPickems[1] = GetPhantomTextureFromJSON("PickSymbolGrey_05", fSpriteWidth, fSpriteHeight );	     
		    pTexture_GrayPickems[2] = GetPhantomTextureFromJSON("PickSymbolGrey_03", fSpriteWidth, fSpriteHeight );		    
		    pTexture_GrayPickems[3] = GetPhantomTextureFromJSON("PickSymbolGrey_04", fSpriteWidth, fSpriteHeight );		    
		    pTexture_GrayPickems[4] = GetPhantomTextureFromJSON("PickSymbolGrey_09", fSpriteWidth, fSpriteHeight );		    
		    pTexture_GrayPickems[5] = GetPhantomTextureFromJSON("PickSymbolGrey_08", fSpriteWidth, fSpriteHeight );		    
		    pTexture_GrayPickems[6] = GetPhantomTextureFromJSON("PickSymbolGrey_12", fSpriteWidth, fSpriteHeight );		    
		    pTexture_GrayPickems[7] = GetPhantomTextureFromJSON("PickSymbolGrey_07", fSpriteWidth, fSpriteHeight );		    
		    pTexture_GrayPickems[8] = GetPhantomTextureFromJSON("PickSymbolGrey_10", fSpriteWidth, fSpriteHeight );		    
		    pTexture_GrayPickems[9] = GetPhantomTextureFromJSON("PickSymbolGrey_06", fSpriteWidth, fSpriteHeight );		    
		    pTexture_GrayPickems[10] = GetPhantomTextureFromJSON("PickSymbolGrey_01", fSpriteWidth, fSpriteHeight );		    
		    pTexture_GrayPickems[11] = GetPhantomTextureFromJSON("PickSymbolGrey_11", fSpriteWidth, fSpriteHeight );

            pTexture_PrizePickems = new PhantomTexture[13];

            pTexture_PrizePickems[1] = GetPhantomTextureFromJSON("PickSymbol_05", fSpriteWidth, fSpriteHeight );
		    pTexture_PrizePickems[2] = GetPhantomTextureFromJSON("PickSymbol_03", fSpriteWidth, fSpriteHeight );		    
            pTexture_PrizePickems[3] = GetPhantomTextureFromJSON("PickSymbol_04", fSpriteWidth, fSpriteHeight );		    
            pTexture_PrizePickems[4] = GetPhantomTextureFromJSON("PickSymbol_09", fSpriteWidth, fSpriteHeight );		    
            pTexture_PrizePickems[5] = GetPhantomTextureFromJSON("PickSymbol_08", fSpriteWidth, fSpriteHeight );		    
            pTexture_PrizePickems[6] = GetPhantomTextureFromJSON("PickSymbol_12", fSpriteWidth, fSpriteHeight );		    
            pTexture_PrizePickems[7] = GetPhantomTextureFromJSON("PickSymbol_07", fSpriteWidth, fSpriteHeight );		    
            pTexture_PrizePickems[8] = GetPhantomTextureFromJSON("PickSymbol_10", fSpriteWidth, fSpriteHeight );		    
            pTexture_PrizePickems[9] = GetPhantomTextureFromJSON("PickSymbol_06", fSpriteWidth, fSpriteHeight );		    
            pTexture_PrizePickems[10] = GetPhantomTextureFromJSON("PickSymbol_01", fSpriteWidth, fSpriteHeight );		    
            pTexture_PrizePickems[11] = GetPhantomTextureFromJSON("PickSymbol_11", fSpriteWidth, fSpriteHeight );

            pTexture_PickemBanner = GetPhantomTextureFromJSON("PickAJewelBoxText", fSpriteWidth, fSpriteHeight );
            // PickBox_01 and PickBox_02 are also the first two frames of the reveal map built next
            // from PickBox_01 to PickBox_34.
            pTexture_PickemUnpicked = GetPhantomTextureFromJSON("PickBox_01", fSpriteWidth, fSpriteHeight );
            pTexture_PickemGlow = GetPhantomTextureFromJSON("PickBox_02", fSpriteWidth, fSpriteHeight );

		    PhantomTileMap pPickemRevealTileMap = GetPhantomTileMap( CreateStringArray( "PickBox_", 34 ) );

            // The reveal animation plays all frames 0 to GetNumFrames() - 1 at 16.0f, and uses the
            // same map as both base and source.
            pAnimTileMap_PickemReveal = new AnimatingTileMap( pPickemRevealTileMap, pPickemRevealTileMap, 0, 0, pPickemRevealTileMap.GetNumFrames() - 1, 16.0f, false, 0.0f, 0, 0 );

		    // Init the sounds
		    pSample_CurtainDown = GetPhantomSample( "SND_CURTAIN_DOWN", true );
		    pSample_CurtainUp = GetPhantomSample( "SND_CURTAIN_UP", true );
		    // Every sample in this method is requested with the same second argument, true.
		    pSample_Anticipation = GetPhantomSample( "SND_ANTICIPATION", true );
		    pSample_Bns_BangupLoop = GetPhantomSample( "SND_BonusBangupLoop", true );
		    pSample_Bns_BangupStinger = GetPhantomSample( "SND_BonusBangupStinger", true );

		    // Builds SND_BANGUP01_STINGER to SND_BANGUP07_STINGER. Because of the literal "0", a
		    // count above 9 would produce names such as SND_BANGUP010_STINGER that are not
		    // registered.
		    for (int bup = 0 ; bup < 7 ; bup++)
		    {
                pSample_BangupStinger[bup] = GetPhantomSample("SND_BANGUP0" + (bup + 1) + "_STINGER", true);
		    }

            // Uses the same pattern for the seven loop keys, SND_BANGUP01_LOOP to
            // SND_BANGUP07_LOOP.
            for (int bup = 0; bup < 7; bup++)
            {
                pSample_BangupLoop[bup] = GetPhantomSample("SND_BANGUP0" + (bup + 1) + "_LOOP", true);
            }

		    pSample_Ambient = GetPhantomSample( "SND_NORVATIX1", true );

			// Bonus Win line sounds
			total = CreateStringArray("SND_BNS_WINLINE_", 16);

			// Reuses total for SND_BNS_WINLINE_01 to SND_BNS_WINLINE_16; its 16 entries fill
			// pSample_BonusWinLine exactly.
			for (int i = 0 ; i < total.Length; i++)
			{
                pSample_BonusWinLine[i]  = GetPhantomSample(total[i], true);
			}

		    // The free-spin samples and the big-win samples below use the same two keys,
		    // SND_GLITZ_BONUS and SND_GLITZ_BONUS_END_SHORT.
		    pSample_FreeSpinLoop = GetPhantomSample("SND_GLITZ_BONUS", true);
		    pSample_FreeSpinEnd = GetPhantomSample("SND_GLITZ_BONUS_END_SHORT", true);
		    pSample_PickemPicked = GetPhantomSample("SND_BOX_PICK", true);
            pSample_BonusTrigger = GetPhantomSample("SND_BONUS_TRIG_ANIMATION", true);
            pSample_ReTrigger = GetPhantomSample("SND_RETRIGGER_SFX", true);

            // Slots 0 to 2 get one landing sound each, from SND_BONUS_TRIGGER1 to
            // SND_BONUS_TRIGGER3.
            pSample_BonusLanding[0] = GetPhantomSample("SND_BONUS_TRIGGER1", true);
            pSample_BonusLanding[1] = GetPhantomSample("SND_BONUS_TRIGGER2", true);
            pSample_BonusLanding[2] = GetPhantomSample("SND_BONUS_TRIGGER3", true);

		    pSample_BigWin = GetPhantomSample("SND_GLITZ_BONUS", true);
		    pSample_BigWinEnd = GetPhantomSample("SND_GLITZ_BONUS_END_SHORT", true);

			// Payout sounds
			highestPayoutPhantomSamples[0] = GetPhantomSample("SND_WILD_ANIM", true);
			// Slots 1 to 5 follow the wild sound in slot 0 and fill the six-entry array exactly.
			highestPayoutPhantomSamples[1] = GetPhantomSample("SND_HI1_ANIM", true);
			highestPayoutPhantomSamples[2] = GetPhantomSample("SND_HI2_ANIM", true);
			highestPayoutPhantomSamples[3] = GetPhantomSample("SND_HI3_ANIM", true);
			highestPayoutPhantomSamples[4] = GetPhantomSample("SND_MID1_ANIM", true);
			highestPayoutPhantomSamples[5] = GetPhantomSample("SND_MID2_ANIM", true);
        }
    }
}
