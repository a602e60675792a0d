/**
 * LanternFestivalAssetMap Class for Lantern Festival
 * This loads and assigns all necessary assets to be used by the game. Hydra extends phantom AssetMaps (see below).
 * As such, a lot (majority) of this code is setting up the pAnims animations. Some slots use values to declare pAnims,
 * while others pull values from their respective phantomTileMaps.
 */
using RENNOTIA.Foundation.Slot.Hydra.Blade.LanternFestival;


namespace RENNOTIA.Foundation.Slot.Hydra.Blade.LanternFestival
{
    /**
    * This loads all assets for the game On Class creation.
    * As such, when pAnims_BaseSymbols[1] is called for the first time, that animation has already been loaded,
    * and is merelly being referenced at this point (saving tons of load time during the game).
    */
    public class LanternFestivalAssetMap : AssetMap
    {
        #region JSON Assets
        /// <summary>
        /// Each field stays null until InitializeAssets assigns it. The text, audio and AE lookups
        /// there use the same keys that InitAssetConfigs queues, so adding one of those assets
        /// needs an entry in both methods.
        /// </summary>
        public CoordLoader pCoords = null;
        public MathLoader pMaths = null;
        public PhantomSample pSamples_FSIntro = null;
        public PhantomSample pSamples_FSEnd = null;
        public PhantomSample pSamples_FSLoop = null;
        public PhantomSample pSamples_Intro = null;
        public PhantomSample pSamples_ProgressiveHit = null;
        public PhantomSample pSamples_BonusGuarantee = null;
        public PhantomFont pFont_AFSBonus = null;
        public PhantomFont pFont_DashNum = null;
        public PhantomFont pFont_FSAwarded = null;
        public PhantomFont pFont_Meter = null;
        public PhantomFont pFont_Orange = null;
        public PhantomFont pFont_OrangeSmall = null;
        public PhantomFont pFont_Pays = null;
        public PhantomFont pFont_Transition = null;
        public PhantomFont pFont_White = null;
        public PhantomFont pFont_WhiteSmall = null;
        public PhantomFont pFont_Yellow = null;
        public PhantomFont pFont_YellowSmall = null;
        public PhantomTexture pTexture_Backgound = null;
        public PhantomTexture pTexture_BackgoundFS = null;
        /// <summary>
        /// Six help pages, filled in order from HelpScreen01 to HelpScreen06.
        /// </summary>
        public PhantomTexture[] pTexture_HelpScreens = null;
        /// <summary>
        /// The previous, next and return button arrays each hold four entries, and all four entries
        /// of an array are fetched by the same texture name, so every index shows the same image.
        /// </summary>
        public PhantomTexture[] pTextures_PreviousButton = null;
        public PhantomTexture[] pTextures_NextButton = null;
        public PhantomTexture[] pTextures_ReturnButton = null;
        public PhantomTexture pTexture_DashBigWinMeter = null;
        public PhantomTexture pTexture_DashCredits = null;
        public PhantomTexture pTexture_DashFreeSpinsPlayed = null;
        /// <summary>
        /// Four entries: MenuA at indices 0 and 3, MenuB at indices 1 and 2.
        /// </summary>
        public PhantomTexture[] pTextures_DashMenuButton = null;
        public PhantomTexture pTexture_DashSpinsRemaining = null;
        public PhantomTexture pTexture_DashTotalBet = null;
        public PhantomTexture pTexture_DashWin = null;
        public PhantomTexture pTexture_BaseReelFrame = null;
        public PhantomTexture pTexture_FSReelFrame = null;
        public PhantomTexture pTexture_AdditionalFSAwarded = null;
        public PhantomTexture pTexture_FSAwarded = null;
        public PhantomTexture pTexture_MustAwardBy = null;
        public PhantomTexture pTexture_MustAwradByCenter = null;
        public PhantomTexture pTexture_OrangeBoarder = null;
        public PhantomTexture pTexture_WhiteBoarder = null;
        public PhantomTexture pTexture_YellowBoarder = null;
        public PhantomTexture pTexture_Transition = null;
        public PhantomTexture pTexture_WinStackBonusAwarded = null;
        public PhantomTexture pTexture_WinStackFrame = null;
        public PhantomTexture pTexture_WinStackFreeSpinsAwarded = null;
        public PhantomTexture pTexture_FSLinePanel_Left = null;
        public PhantomTexture pTexture_FSLinePanel_Right = null;
        public PhantomTexture pTexture_LinePanel_Left = null;
        public PhantomTexture pTexture_LinePanel_Right = null;
        public PhantomTexture pTexture_Logo = null;
        public PhantomTexture pTexture_MiniReelFrame = null;
        public PhantomTexture pTexture_WinStackPays = null;
        public PhantomTexture pTexture_TouchAnyButtonToStart = null;
        public PhantomTexture pTexture_WinStackCenterText = null;
        public PhantomTexture pTexture_FrameTop = null;
        /// <summary>
        /// Indexed white 0, yellow 1, orange 2.
        /// </summary>
        public PhantomTexture[] pTextures_JackpotWinstack = null;
        public PhantomTexture pTexture_Yellow = null;
        public PhantomTexture pTexture_Awarded = null;
        public PhantomTexture pTexture_Cutout = null;
        public PhantomTexture pTexture_Jackpot = null;
        public PhantomTexture pTexture_Line = null;
        public PhantomTexture pTexture_MainShape = null;
        public PhantomTexture pTexture_Orange = null;
        public PhantomTexture pTexture_White = null;
        public PhantomTexture pTexture_WhiteShape = null;
        /// <summary>
        /// Built from the three MiniReelText_ names created in InitializeAssets.
        /// </summary>
        public PhantomTileMap pTilemap_MiniReelText = null;
        /// <summary>
        /// Entry i shows tile i of the base symbol tilemap, in the order of pSymbolArray (21
        /// names). Entries 0, 1, 19 and 20 also carry a second, animating tilemap.
        /// </summary>
        public AnimatingTileMap[] pAnims_BaseSymbols = null;
        /// <summary>
        /// Sized 44, but only indices 21 to 43 are filled, where index i shows tile i - 21 of the
        /// free-spin tilemap. Indices 0 to 20 stay null.
        /// </summary>
        public AnimatingTileMap[] pAnims_FreeSymbols = null;
        /// <summary>
        /// Indices 0 to 18 follow pMiniSymbolArray. Indices 19 and 20 both show the single
        /// MiniEnvelopeSymbol tile.
        /// </summary>
        public AnimatingTileMap[] pAnims_MiniSymbols = null;
        public PhantomTexture pTexture_BaseSymbolOutline = null;
        public PhantomTexture pTexture_BaseSymbolShadow = null;
        public PhantomTexture pTexture_FreeSymbolOutline = null;
        public PhantomTexture pTexture_FreeSymbolShadow = null;
        /// <summary>
        /// Each one steps through tiles 0 to 14 of its own 15-name tilemap.
        /// </summary>
        public AnimatingTileMap pAnims_MinorAward = null;
        public AnimatingTileMap pAnims_GrandAward = null;
        /// <summary>
        /// These compositions are queued in InitAssetConfigs as wrapped data sized to the inherited
        /// viewWidth and viewHeight.
        /// </summary>
        public AnimatingAEComposition ae_WhiteJackpot = null;
        public AnimatingAEComposition ae_YellowJackpot = null;
        public AnimatingAEComposition ae_OrangeJackpot = null;

        #endregion

        /// <summary>
        /// The atlas is handed to the base as an ILoader. This constructor does no loading itself;
        /// the overrides below declare and fetch the game's assets.
        /// </summary>
        public LanternFestivalAssetMap(Atlas atlas) : base((ILoader)atlas)
        {
        }




        protected override void InitAssetConfigs()
        {


            // The base configs are added first, so this game's bundle config is appended after
            // them in assetConfigs.
            base.InitAssetConfigs();

            // A single bundle config carries every game-specific asset: the JSON groups, the
            // coordinate and math text files, the audio and the jackpot AE compositions.
            AssetConfig commonAndFontsConfig = new AssetConfig("LanternFestival.unity3d");

            // Registers the JSON groups by name and count (8 NonAlpha, 1 Fonts, 4 Alpha). The
            // texture and font names fetched in InitializeAssets are looked up from what is loaded
            // here.
            AssetMapHelper.AddJsonFilesToAssetConfig(commonAndFontsConfig, "NonAlpha", 8);
            AssetMapHelper.AddJsonFilesToAssetConfig(commonAndFontsConfig, "Fonts", 1);
            AssetMapHelper.AddJsonFilesToAssetConfig(commonAndFontsConfig, "Alpha", 4);

            // GetCoordLoader and GetMathLoader read these two text files back in InitializeAssets,
            // so the names must stay identical on both sides.
            commonAndFontsConfig.AddFileToLoad(new AssetData("LanternFestival5x4_UNITY", AssetType.Text));
            commonAndFontsConfig.AddFileToLoad(new AssetData("LanternFestival96", AssetType.Text));

            // GetPhantomSample later fetches each audio key by the same string.
            commonAndFontsConfig.AddFileToLoad(new AssetData("LanternFestivalFSEnd", "LanternFestivalFSEnd", AssetType.Audio));
            commonAndFontsConfig.AddFileToLoad(new AssetData("LanternFestivalFSIntro", "LanternFestivalFSIntro", AssetType.Audio));
            commonAndFontsConfig.AddFileToLoad(new AssetData("LanternFestivalFSLoop", "LanternFestivalFSLoop", AssetType.Audio));

            commonAndFontsConfig.AddFileToLoad(new AssetData("GPlus2ProgressiveHit", "GPlus2ProgressiveHit", AssetType.Audio));
            commonAndFontsConfig.AddFileToLoad(new AssetData("BoxingBell", "BoxingBell", AssetType.Audio));

            // GetAeComposition reads these three keys back at the end of InitializeAssets.
            commonAndFontsConfig.AddFileToLoad(new WrappedAssetData("JackpotAwardedOrangeAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            commonAndFontsConfig.AddFileToLoad(new WrappedAssetData("JackpotAwardedWhiteAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            commonAndFontsConfig.AddFileToLoad(new WrappedAssetData("JackpotAwardedYellowAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));

            // Without this Add, the config built above is never registered in assetConfigs.
            assetConfigs.Add(commonAndFontsConfig);

        }

        protected override void InitializeAssets()
        {
            #region Load Json Assets
            // The base assets are initialised before any of this game's lookups run.
            base.InitializeAssets();


            // These keys match the two text files queued in InitAssetConfigs.
            pCoords = GetCoordLoader("LanternFestival5x4_UNITY");
            pMaths = GetMathLoader("LanternFestival96");

            // Each sample is fetched by the key it was queued under as audio.
            pSamples_FSIntro = GetPhantomSample("LanternFestivalFSIntro");
            pSamples_FSEnd = GetPhantomSample("LanternFestivalFSEnd");
            pSamples_FSLoop = GetPhantomSample("LanternFestivalFSLoop");
            pSamples_Intro = GetPhantomSample("LanternFestivalFSEnd");
            pSamples_ProgressiveHit = GetPhantomSample("GPlus2ProgressiveHit");
            pSamples_BonusGuarantee = GetPhantomSample("BoxingBell");

            // Every font comes from the one Fonts1 group and is picked by its second argument.
            pFont_AFSBonus = GetPhantomFont("Fonts1", "AFSBonusFont_");
            pFont_DashNum = GetPhantomFont("Fonts1", "DashNum_");
            pFont_FSAwarded = GetPhantomFont("Fonts1", "FSAwarded_");
            pFont_Meter = GetPhantomFont("Fonts1", "MeterFont_");
            pFont_Orange = GetPhantomFont("Fonts1", "OrangeFont_");
            pFont_OrangeSmall = GetPhantomFont("Fonts1", "OrangeSmallFont");
            pFont_Pays = GetPhantomFont("Fonts1", "PaysFont_");
            pFont_Transition = GetPhantomFont("Fonts1", "TransitionFont_");
            pFont_White = GetPhantomFont("Fonts1", "WhiteFont_");
            pFont_WhiteSmall = GetPhantomFont("Fonts1", "WhiteSmallFont");
            pFont_Yellow = GetPhantomFont("Fonts1", "YellowFont_");
            pFont_YellowSmall = GetPhantomFont("Fonts1", "YellowSmallFont_");

            // Each texture is fetched by name from the JSON groups registered in InitAssetConfigs.
            pTexture_Backgound = GetPhantomTextureFromJSON("Background");
            pTexture_BackgoundFS = GetPhantomTextureFromJSON("BackgroundFS");

            pTexture_HelpScreens = new PhantomTexture[6];
            // For i = 0 the name is "HelpScreen0" + "1", which gives "HelpScreen01". The last
            // pass, i = 5, gives "HelpScreen06".
            for (int i = 0; i < pTexture_HelpScreens.Length; i++)
            {
                pTexture_HelpScreens[i] = GetPhantomTextureFromJSON("HelpScreen0" + (i + 1).ToString());
            }

            // All four slots take the same PreviousButton texture. The next and return buttons
            // below follow the same pattern.
            pTextures_PreviousButton = new PhantomTexture[4];
            pTextures_PreviousButton[0] = GetPhantomTextureFromJSON("PreviousButton");
            pTextures_PreviousButton[1] = GetPhantomTextureFromJSON("PreviousButton");
            pTextures_PreviousButton[2] = GetPhantomTextureFromJSON("PreviousButton");
            pTextures_PreviousButton[3] = GetPhantomTextureFromJSON("PreviousButton");

            pTextures_NextButton = new PhantomTexture[4];
            pTextures_NextButton[0] = GetPhantomTextureFromJSON("NextButton");
            pTextures_NextButton[1] = GetPhantomTextureFromJSON("NextButton");
            pTextures_NextButton[2] = GetPhantomTextureFromJSON("NextButton");
            pTextures_NextButton[3] = GetPhantomTextureFromJSON("NextButton");

            pTextures_ReturnButton = new PhantomTexture[4];
            pTextures_ReturnButton[0] = GetPhantomTextureFromJSON("ReturnToGameButton");
            pTextures_ReturnButton[1] = GetPhantomTextureFromJSON("ReturnToGameButton");
            pTextures_ReturnButton[2] = GetPhantomTextureFromJSON("ReturnToGameButton");
            pTextures_ReturnButton[3] = GetPhantomTextureFromJSON("ReturnToGameButton");

            pTexture_DashBigWinMeter = GetPhantomTextureFromJSON("BigWinMeter");
            pTexture_DashCredits = GetPhantomTextureFromJSON("Credits");
            pTexture_DashFreeSpinsPlayed = GetPhantomTextureFromJSON("FreeSpinsPlayed");

            // The slots alternate as A, B, B, A.
            pTextures_DashMenuButton = new PhantomTexture[4] ;
            pTextures_DashMenuButton[0] = GetPhantomTextureFromJSON("MenuA");
            pTextures_DashMenuButton[1] = GetPhantomTextureFromJSON("MenuB");
            pTextures_DashMenuButton[2] = GetPhantomTextureFromJSON("MenuB");
            pTextures_DashMenuButton[3] = GetPhantomTextureFromJSON("MenuA");
            
            pTexture_DashSpinsRemaining = GetPhantomTextureFromJSON("SpinsRemaining");
            pTexture_DashTotalBet = GetPhantomTextureFromJSON("TotalBet");
            pTexture_DashWin = GetPhantomTextureFromJSON("Win");
            pTexture_BaseReelFrame = GetPhantomTextureFromJSON("ReelFrame");  
            pTexture_FSReelFrame = GetPhantomTextureFromJSON("FSReelFrame");
            pTexture_AdditionalFSAwarded = GetPhantomTextureFromJSON("AdditionalFSAwarded"); 
            pTexture_FSAwarded = GetPhantomTextureFromJSON("FSAwarded");
            pTexture_MustAwardBy = GetPhantomTextureFromJSON("MustAwardBy"); 
            pTexture_MustAwradByCenter = GetPhantomTextureFromJSON("MustAwardByCenter");
            pTexture_OrangeBoarder = GetPhantomTextureFromJSON("OrangeBoarder"); 
            pTexture_WhiteBoarder = GetPhantomTextureFromJSON("WhiteBoarder"); 
            pTexture_YellowBoarder =GetPhantomTextureFromJSON("YellowBoarder");
            pTexture_Transition = GetPhantomTextureFromJSON("Transition");
            pTexture_WinStackBonusAwarded = GetPhantomTextureFromJSON("BonusAwarded");
            pTexture_WinStackFrame = GetPhantomTextureFromJSON("Frame_Winstack");
            pTexture_WinStackFreeSpinsAwarded = GetPhantomTextureFromJSON("FreeSpinsAwarded");
            pTexture_FSLinePanel_Left = GetPhantomTextureFromJSON("FSLinePanel_Left");
            pTexture_FSLinePanel_Right = GetPhantomTextureFromJSON("FSLinePanel_Right");
            pTexture_LinePanel_Left=GetPhantomTextureFromJSON("LinePanel_Left");
            pTexture_LinePanel_Right=GetPhantomTextureFromJSON("LinePanel_Right");
            pTexture_Logo=GetPhantomTextureFromJSON("Logo");
            pTexture_MiniReelFrame=GetPhantomTextureFromJSON("MiniReelFrame");
            // The entries follow the same white, yellow, orange order as the ae_ jackpot
            // compositions.
            pTextures_JackpotWinstack = new PhantomTexture[3];
            pTextures_JackpotWinstack[0] = GetPhantomTextureFromJSON("whitejackpot");
            pTextures_JackpotWinstack[1] = GetPhantomTextureFromJSON("yellowjackpot");
            pTextures_JackpotWinstack[2] = GetPhantomTextureFromJSON("orangejackpot");
            pTexture_WinStackPays=GetPhantomTextureFromJSON("Pays_WinStack");
            pTexture_TouchAnyButtonToStart=GetPhantomTextureFromJSON("TouchAnyButtonToStart");
            pTexture_WinStackCenterText=GetPhantomTextureFromJSON("WinStackCenterText");

            pTexture_Yellow = GetPhantomTextureFromJSON("Yellow");
            pTexture_Awarded = GetPhantomTextureFromJSON("Awarded");
            pTexture_Cutout=GetPhantomTextureFromJSON("Cutout");
            pTexture_Jackpot=GetPhantomTextureFromJSON("Jackpot");
            pTexture_Line = GetPhantomTextureFromJSON("Line");
            pTexture_MainShape = GetPhantomTextureFromJSON("MainShape");
            pTexture_Orange = GetPhantomTextureFromJSON("Orange");
            pTexture_White = GetPhantomTextureFromJSON("White");
            pTexture_WhiteShape = GetPhantomTextureFromJSON("WhiteShape");

            pTexture_FrameTop = GetPhantomTextureFromJSON("FrameTop");

            // The position of each name is its tile index, so base index 0 is FirecrackersA, and
            // indices 19 and 20 are the two envelopes that receive animations further down.
            string[] pSymbolArray = new string[]
            { "FirecrackersA" ,"FirecrackersBSymbold","DragonASymbol","DragonBSymbol","DragonCSymbol","DragonDSymbol"
            ,"DragonESymbol","DragonFSymbol","DragonGSymbol","DragonHSymbol","FortressSymbol","LionSymbol","FlowerSymbol",
            "FoodSymbol","ASymbol","KSymbol","QSymbol","JSymbol","10Symbol","EnvelopeA","EnvelopeB"
            };

            // 23 names. The name at position n ends up in pAnims_FreeSymbols[n + 21].
            string[] pFreeSymbolArray = new string[]
            {"FSFirecrackersASymbol","FSFirecrackersBSymbol","FSDragonASymbol","FSDragonBSymbol",
            "FSDragonCSymbol","FSDragonDSymbol","FSDragonESymbol","FSDragonFSymbol","FSDragonGSymbol",
            "FSDragonHSymbol","FSFortressASymbol","FSFortressBSymbol","FSLionASymbol","FSLionBSymbol",
            "FSFlowerSymbol","FSFoodSymbol","FSASymbol","FSKSymbol","FSQSymbol","FSJSymbol","FS10Symbol",
            "FSEnvelopeA","FSEnvelopeB"};

            // 19 names, used for mini indices 0 to 18. The envelope is kept in its own one-name
            // tilemap, pMiniSymbolArray2.
            string[] pMiniSymbolArray = new string[]
            {"MiniFirecrackersASymbol","MiniFirecrackersBSymbol","MiniDragon1Symbol",
            "MiniDragon2Symbol","MiniDragon3Symbol","MiniDragon4Symbol","MiniDragon5Symbol",
            "MiniDragon6Symbol","MiniDragon7Symbol","MiniDragon8Symbol","MiniFortressSymbol",
            "MiniLionSymbol","MiniFlowerSymbol","MiniFoodSymbol","MiniASymbol",
            "MiniKSymbol","MiniQSymbol","MiniJSymbol","Mini10Symbol"
            };

            string[] pMiniSymbolArray2 = new string[]
            {
                "MiniEnvelopeSymbol"
            };

            // Frame name lists: the base game uses 20 top and 20 bottom envelope frames, free
            // spins use 10 of each, and both modes use 12 top and 12 bottom firecracker frames.
            string[] pLanternJSONArray1 = AssetMapHelper.CreateStringArrayForAsset("EnvelopeBottom_", 20);
            string[] pLanternJSONArray2 = AssetMapHelper.CreateStringArrayForAsset("EnvelopeTop_", 20);

            string[] pAnimJSONArray1 = AssetMapHelper.CreateStringArrayForAsset("FirecrackerBottom_", 12);
            string[] pAnimJSONArray2 = AssetMapHelper.CreateStringArrayForAsset("FirecrackerTop_", 12);

            string[] pFSLanternJSONArray1 = AssetMapHelper.CreateStringArrayForAsset("FSEnvelopeBottom_", 10);
            string[] pFSLanternJSONArray2 = AssetMapHelper.CreateStringArrayForAsset("FSEnvelopeTop_", 10);

            string[] pFSAnimJSONArray1 = AssetMapHelper.CreateStringArrayForAsset("FSFirecrackerBottom_", 12);
            string[] pFSAnimJSONArray2 = AssetMapHelper.CreateStringArrayForAsset("FSFirecrackerTop_", 12);
            

            // Three names, which become the mini reel text tilemap.
            string[] pMiniSymbolText = AssetMapHelper.CreateStringArrayForAsset("MiniReelText_", 3);
            pTilemap_MiniReelText = GetPhantomTileMap(pMiniSymbolText);


            // One tilemap per symbol name list. The tile index inside each tilemap is the name's
            // position in its array.
            PhantomTileMap pTileMap_Symbols = GetPhantomTileMap(pSymbolArray);
            PhantomTileMap pTileMap_FreeSymbols = GetPhantomTileMap(pFreeSymbolArray);
            PhantomTileMap pTileMap_MiniSymbols = GetPhantomTileMap(pMiniSymbolArray);
            PhantomTileMap pTileMap_MiniSymbols2 = GetPhantomTileMap(pMiniSymbolArray2);


            //These Upper Assets are for the Base Game, FreeSpins, and MiniReels
            
            PhantomTileMap pSymbolAnimBottom = GetPhantomTileMap(pLanternJSONArray1);
            PhantomTileMap pSymbolAnimTop = GetPhantomTileMap(pLanternJSONArray2);
            
            PhantomTileMap pFirecrackerAnimBottom = GetPhantomTileMap(pAnimJSONArray1);
            PhantomTileMap pFirecrackerAnimTop = GetPhantomTileMap(pAnimJSONArray2);


            PhantomTileMap pFSSymbolAnimBottom = GetPhantomTileMap(pFSLanternJSONArray1);
            PhantomTileMap pFSSymbolAnimTop = GetPhantomTileMap(pFSLanternJSONArray2);

            
            PhantomTileMap pFSFirecrackerAnimBottom = GetPhantomTileMap(pFSAnimJSONArray1);
            PhantomTileMap pFSFirecrackerAnimTop = GetPhantomTileMap(pFSAnimJSONArray2);


            // Sizes are 21 base entries, 44 free entries (of which only 21 to 43 are used), and 21
            // mini entries.
            pAnims_BaseSymbols = new AnimatingTileMap[21];
            pAnims_FreeSymbols = new AnimatingTileMap[44];
            pAnims_MiniSymbols = new AnimatingTileMap[21];

            // Every slot is first given a static entry with a null second tilemap. The animated
            // overrides below then replace some of these entries.
            for (int i = 0; i < 21; i++)
            {
                pAnims_BaseSymbols[i]   = new AnimatingTileMap(pTileMap_Symbols , null                      , i);
            }
            // i - 21 maps array index 21 to tile 0, and index 43 to tile 22, the last of the 23
            // free symbol names.
            for (int i = 21; i < 44; i++)
            {
                pAnims_FreeSymbols[i]   = new AnimatingTileMap(pTileMap_FreeSymbols , null                  , i - 21);
            }
            // The test <= 18 covers the 19 mini names. Slots 19 and 20 are set after the loops.
            for (int i = 0; i <= 18; i++)
            {
                pAnims_MiniSymbols[i]   = new AnimatingTileMap(pTileMap_MiniSymbols , null                  , i);
            }


            // These lines must run after the loops, or the loops would overwrite them. Tile 19
            // (EnvelopeA) takes the EnvelopeTop frames and tile 20 (EnvelopeB) takes
            // EnvelopeBottom, where 0 and 19 span the 20 names requested for each list.
            pAnims_BaseSymbols[19]  = new AnimatingTileMap(pTileMap_Symbols , pSymbolAnimTop               , 19, 0, 19);
            pAnims_BaseSymbols[20]  = new AnimatingTileMap(pTileMap_Symbols , pSymbolAnimBottom            , 20, 0, 19);
            // Firecracker tiles 0 and 1 use the 12-name top and bottom lists, hence the range 0 to
            // 11.
            pAnims_BaseSymbols[0]   = new AnimatingTileMap(pTileMap_Symbols , pFirecrackerAnimTop           , 0 , 0, 11);
            pAnims_BaseSymbols[1]   = new AnimatingTileMap(pTileMap_Symbols , pFirecrackerAnimBottom        , 1 , 0, 11);
            
            // The free-spin envelopes are tiles 21 and 22, stored in slots 42 and 43, with ranges
            // 0 to 9 over the 10-name lists. The firecrackers are tiles 0 and 1, stored in slots
            // 21 and 22.
            pAnims_FreeSymbols[42]  = new AnimatingTileMap(pTileMap_FreeSymbols , pFSSymbolAnimTop          , 21, 0, 9);
            pAnims_FreeSymbols[43]  = new AnimatingTileMap(pTileMap_FreeSymbols , pFSSymbolAnimBottom       , 22, 0, 9);
            pAnims_FreeSymbols[21]  = new AnimatingTileMap(pTileMap_FreeSymbols , pFSFirecrackerAnimTop     , 0 , 0, 11);
            pAnims_FreeSymbols[22]  = new AnimatingTileMap(pTileMap_FreeSymbols , pFSFirecrackerAnimBottom  , 1 , 0, 11);


            // Both mini envelope slots show tile 0 of the one-name envelope tilemap, with no
            // second tilemap.
            pAnims_MiniSymbols[19]  = new AnimatingTileMap(pTileMap_MiniSymbols2, null                      , 0);
            pAnims_MiniSymbols[20]  = new AnimatingTileMap(pTileMap_MiniSymbols2, null                      , 0);

            // Separate outline and shadow textures are loaded for base-game and free-spin symbols.
            pTexture_BaseSymbolOutline = GetPhantomTextureFromJSON("SymbolOutline");
            pTexture_BaseSymbolShadow = GetPhantomTextureFromJSON("SymbolShadow");
            pTexture_FreeSymbolOutline = GetPhantomTextureFromJSON("FSSymbolOutline");
            pTexture_FreeSymbolShadow = GetPhantomTextureFromJSON("FSSymbolShadow");      



            // Each array holds 15 names, and the animations below use indices 0 to 14 of them.
            string[] pAwardStringArray1 = AssetMapHelper.CreateStringArrayForAsset("MinorAward_", 15);
            string[] pAwardStringArray2 = AssetMapHelper.CreateStringArrayForAsset("GrandAward_", 15);

            PhantomTileMap pTileMap_MinorAward = GetPhantomTileMap(pAwardStringArray1);
            PhantomTileMap pTileMap_GrandAward = GetPhantomTileMap(pAwardStringArray2);

            pAnims_MinorAward = new AnimatingTileMap(pTileMap_MinorAward, 0, 14, 15f, true);
            pAnims_GrandAward = new AnimatingTileMap(pTileMap_GrandAward, 0, 14, 15f, true);


            // The keys match the WrappedAssetData entries queued in InitAssetConfigs.
            ae_WhiteJackpot = GetAeComposition("JackpotAwardedWhiteAECompData");
            ae_YellowJackpot = GetAeComposition("JackpotAwardedYellowAECompData");
            ae_OrangeJackpot = GetAeComposition("JackpotAwardedOrangeAECompData");
            #endregion
        }
        
    }
}
