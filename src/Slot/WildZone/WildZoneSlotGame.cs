/*
 * Runs the Wild Zone three-reel mechanical slot on top of TORVOVANThreeReelMechanicalSlotGame by
 * overriding its init, render, input, sound and payout hooks. Startup goes through the base
 * class's init chain: the asset-bundle coroutine loads the textures, the Phantom texture, tilemap,
 * sprite and button builders wrap them, and InitMathModel and Init hand the symbol image mapping,
 * pay table and reel probabilities to mathModel. Reel stops, "any bar" pays, symbol equivalence
 * and wild multipliers are all delegated to mathModel, and SetPaylinePayout combines them into a
 * line win. The isOnTopPayGlass flag and the dummy sprite's action queue are shared by the
 * topglass handlers and UpdateGame, which hide the topglass and pays buttons and later restore
 * them.
 */
namespace RENNOTIA.Foundation.Slot.WildZone
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using UnityEngine;

    // WildZone is a 3 reel game with mechanical reels.
    // See TORVOVANThreeReelMechanicalSlotGame.cs for more details about mechanical reels.

    public class WildZoneSlotGame : TORVOVANThreeReelMechanicalSlotGame
    {
        /// <summary>
        /// Math model every pay, reel and symbol query is delegated to. Nothing in this class
        /// assigns it, so it must be set before InitMathModel, InitSymbolPays, InitReelProbs or
        /// GetNewReelStop run, because each of them dereferences it.
        /// </summary>
        public WildZoneSlotGame.WildZoneMathClass mathModel;

        #region texture images
        // If the symbol texture images are ever updated, it is important that
        // the order in which the symbols are listed in the texture and the 
        // constants below match.
        protected const int WILDZ_SYMBOL_BLANK = 0;

        /// <summary>
        /// The image indices 0 through 8 also index symbolTextures and animatingSymbols, so they
        /// must stay dense and below WILDZ_SYMBOL_COUNT.
        /// </summary>
        protected const int WILDZ_SYMBOL_SINGLE_BAR = 1;

        protected const int WILDZ_SYMBOL_DUB_BAR = 2;

        protected const int WILDZ_SYMBOL_TRIP_BAR = 3;

        protected const int WILDZ_SYMBOL_SEVEN = 4;

        /// <summary>
        /// The only wild that SymbolIsDoubleWild accepts; three of them on a line switch the wild
        /// pay to this symbol's pay row.
        /// </summary>
        protected const int WILDZ_SYMBOL_DUB_WILD = 5;

        /// <summary>
        /// The three WILDZONE pieces are all wild, and TOP is the symbol GetWildSymbol reports for
        /// every wild.
        /// </summary>
        protected const int WILDZ_SYMBOL_WILDZONE_TOP = 6;

        protected const int WILDZ_SYMBOL_WILDZONE_MID = 7;

        protected const int WILDZ_SYMBOL_WILDZONE_BOT = 8;

        /// <summary>
        /// Sizes symbolTextures and animatingSymbols and matches the animatingSymbolCount set in
        /// InitPreAssetVariables.
        /// </summary>
        protected const int WILDZ_SYMBOL_COUNT = 9;

        /// <summary>
        /// Lies outside the 0..8 image range, so it has no texture or animation entry; it is
        /// returned as both the bonus and the scatter symbol, and a line whose leading symbol
        /// resolves to it pays nothing.
        /// </summary>
        protected const int WILDZ_SYMBOL_BONUS = 14;

        /// <summary>
        /// Passed to PhantomAssetBundle.Init together with the bundle file name.
        /// </summary>
        protected static int WildZoneSlotGameBundleVersion = 1;

        #endregion

        #region texture tilemap images
        /// <summary>
        /// Equals the length of the eight-entry texture2DAnimatedSymbols array built in
        /// InitAssetBundles.
        /// </summary>
        protected const int animatedSymbolTilemapCount = 8;

        #endregion

        #region bonus setting
        /// <summary>
        /// Bonus IDs compared against GetCurrentBonusID; only WILDZ_MY_BONUS_GAME has a stats name
        /// and only WILDZ_MY_ON_REELS has rendering.
        /// </summary>
        public const int WILDZ_MY_BONUS_GAME = 0;

        public const int WILDZ_MY_ON_REELS = 1;

        #endregion

        #region skittle variables
        protected int bonusSymbolsLanded;
        #endregion

        #region texture variables
        protected Texture2D texture2DSymbols;

        protected Texture2D[] texture2DAnimatedSymbols;

        protected Texture2D t2d_Overlays;

        #endregion

        #region phantom texture variables
        protected PhantomTexture pTexture_ReelPlateCash;

        protected PhantomTexture pTexture_ReelPlateCredits;

        protected PhantomTexture pTexture_HelpScreenCash;

        protected PhantomTexture pTexture_HelpScreenCredits;

        #endregion

        #region phantom tilemap variables
        protected PhantomTileMap tileMapSymbols;

        protected PhantomTileMap tileMapAnimatedSymbols;

        #endregion

        #region phantom text variables
        protected PhantomTexture pTextureLogo;
        #endregion

        #region phantom sprite variables
        protected PhantomSprite pSprite_Logo;

        protected PhantomSprite pSprite_Dummy4Buttons;

        #endregion

        /// <summary>
        /// True while the topglass pay screen is open; the topglass handlers set it,
        /// HandleReturnFromTopglassButton clears it, and UpdateGame branches on it every frame.
        /// </summary>
        protected bool isOnTopPayGlass;

        /// <summary>
        /// Created in InitAssetBundles and flushed in FlushAllTextures, so the flush is only valid
        /// after the init coroutine has run.
        /// </summary>
        protected PhantomAssetBundle bundle;

        /// <summary>
        /// Cleared to 0 at the start of each spin by ResetSpinBasedVariables.
        /// </summary>
        protected int m_iNumberOfBonusSymbolsLanded;


        public WildZoneSlotGame()
        {
        }

        #region bonus stats methods
        /// <summary>
        /// Only WILDZ_MY_BONUS_GAME has a display name; any other ID, including WILDZ_MY_ON_REELS,
        /// returns String.Empty.
        /// </summary>
        public static string GetBonusStatsName(int iUniqueID)
        {
            switch (iUniqueID)
            {
                case WILDZ_MY_BONUS_GAME:
                    return "Free Spins";
                default:
                    return String.Empty;
            }
        }
        #endregion

        #region init methods
        /// <summary>
        /// Flushes the base textures first, then the game's own bundle.
        /// </summary>
        public override void FlushAllTextures(float fTime)
        {
            base.FlushAllTextures(fTime);
            bundle.Flush();
        }

        /// <summary>
        /// Sets nine paylines with all nine bet by default and no paycharts; that paylines-bet
        /// equal to paylines condition is what IsAMaxBetSpin_WZ tests.
        /// </summary>
        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();
            animatingSymbolCount = 9;
            m_iNumberOfPaylines = 9;
            m_iNumberOfPaycharts = 0;
            m_iPaylinesBetCount = 9;
        }

        /// <summary>
        /// Queues the bundle loader after the base class's loaders, so it runs as one step of the
        /// shared init coroutine queue.
        /// </summary>
        public override void AddInitAssetBundlesMethods()
        {
            base.AddInitAssetBundlesMethods();
            InitCoroutineQueue.Add(InitAssetBundles());
        }

        /// <summary>
        /// Yields one frame at a time until the bundle reports it is ready, loads the four textures
        /// this game uses, unloads the bundle and only then calls EndInitCoroutine so the queue can
        /// move to its next step. If EndInitCoroutine were skipped, the init queue would not
        /// advance.
        /// </summary>
        IEnumerator InitAssetBundles()
        {
            bundle = new PhantomAssetBundle();
            bundle.Init("WildZone.unity3d", WildZoneSlotGameBundleVersion);
            while (!bundle.ReadyForLoad())
            {
                yield return null;
            }
            texture2DAnimatedSymbols = new Texture2D[8];
            #region texture init
            // The loads must happen before bundle.Unload; the texture fields filled here are read
            // later by InitPhantomTextures, InitPhantomTileMaps and InitPhantomTexts.
            reelPlateTexture = bundle.Load<Texture2D>("ReelPlate");
            // load the symbol texture which has all the symbols on it. 
            texture2DSymbols = bundle.Load<Texture2D>("Symbols");
            TopGlassInsertTexture = bundle.Load<Texture2D>("Topglass");
            t2d_Overlays = bundle.Load<Texture2D>("Overlays");
            bundle.Unload();
            #endregion
            InitCoroutineQueue.EndInitCoroutine();
        }

        public override void InitPhantomTextures()
        {
            base.InitPhantomTextures();
            // Pixel sizes are divided by a 1024 by 768 reference, so a 156 by 103 symbol becomes
            // about 0.152 by 0.134 of the draw area.
            float fWidth = 1024.0f;
            float fHeight = 768.0f;

            #region texture init
            PhantomPoint phantomDrawDimensions = new PhantomPoint();
            phantomDrawDimensions.x = SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType);
            phantomDrawDimensions.y = SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType);
            // Both reel plate drawables share the reel plate draw size that SlotUtilityFunctions
            // gives for this slot type.
            reelPlateDrawable = new PhantomTexture(reelPlateTexture, phantomDrawDimensions.x, phantomDrawDimensions.y);
            freeSpinReelPlateDrawable = new PhantomTexture(freeSpinReelPlateTexture, phantomDrawDimensions.x, phantomDrawDimensions.y);
            // really only going to use the symbol texture
            symbolTextures = new PhantomTexture[WILDZ_SYMBOL_COUNT];
            // Entry 0 is WILDZ_SYMBOL_BLANK; each entry takes its own region of the shared Symbols
            // texture, so array positions must match the symbol constants.
            symbolTextures[0] = new PhantomTexture(texture2DSymbols, 156.0f / fWidth, 51.0f / fHeight, new PhantomRect(0.34375f, 0.619140625f, 0.3359375f, 0.099609375f));
            symbolTextures[WILDZ_SYMBOL_SINGLE_BAR] = new PhantomTexture(texture2DSymbols, 156.0f / fWidth, 103.0f / fHeight, new PhantomRect(0.34375f, 0.4140625f, 0.3359375f, 0.20117188f));
            symbolTextures[WILDZ_SYMBOL_DUB_BAR] = new PhantomTexture(texture2DSymbols, 156.0f / fWidth, 103.0f / fHeight, new PhantomRect(0.34375f, 0.208984375f, 0.3359375f, 0.20117188f));
            symbolTextures[WILDZ_SYMBOL_TRIP_BAR] = new PhantomTexture(texture2DSymbols, 156.0f / fWidth, 103.0f / fHeight, new PhantomRect(0.00390625f, 0.509765625f, 0.3359375f, 0.20117188f));
            symbolTextures[WILDZ_SYMBOL_SEVEN] = new PhantomTexture(texture2DSymbols, 156.0f / fWidth, 103.0f / fHeight, new PhantomRect(0.00390625f, 0.71484375f, 0.3359375f, 0.20117188f));
            symbolTextures[WILDZ_SYMBOL_DUB_WILD] = new PhantomTexture(texture2DSymbols, 156.0f / fWidth, 103.0f / fHeight, new PhantomRect(0.34375f, 0.00390625f, 0.3359375f, 0.20117188f));
            // The three WILDZONE pieces use slightly different heights, 95, 96.67 and 91 pixels,
            // so together they fill the stacked wild image.
            symbolTextures[WILDZ_SYMBOL_WILDZONE_TOP] = new PhantomTexture(texture2DSymbols, 156.0f / fWidth, 95.0f / fHeight, new PhantomRect(0.00390625f, -(1.0f / 768.0f), 0.3359375f, 0.17773438f));
            symbolTextures[WILDZ_SYMBOL_WILDZONE_MID] = new PhantomTexture(texture2DSymbols, 156.0f / fWidth, 96.66666667f / fHeight, new PhantomRect(0.00390625f, 0.1663411458f, 0.3359375f, 0.17773438f));
            symbolTextures[WILDZ_SYMBOL_WILDZONE_BOT] = new PhantomTexture(texture2DSymbols, 156.0f / fWidth, 91.0f / fHeight, new PhantomRect(0.00390625f, 0.3401692708f, 0.3359375f, 0.17773438f));
            #endregion
        }

        public override void InitPhantomTileMaps()
        {
            base.InitPhantomTileMaps();
            // The symbol sheet is mapped as 1024 wide by half of 1024, i.e. 512 high, in a 6 by 3
            // grid of 156 by 156 cells.
            float fWidth = 1024.0f;
            float fHeight = 1024.0f;

            #region tilemap init
            tileMapSymbols = new PhantomTileMap(new PhantomTexture(texture2DSymbols), SlotUtilityFunctions.GetSymbolWidth(m_eSlotType), SlotUtilityFunctions.GetSymbolHeight(m_eSlotType),
                156.0f, 156.0f, 6, 3, 1, fWidth, fHeight / 2.0f);
            // The animated tilemap starts with the first animated texture; the next six add 6 by 6
            // grids at full 1024 size, and the eighth adds a 1 by 2 grid at 512 by 512.
            tileMapAnimatedSymbols = new PhantomTileMap(new PhantomTexture(texture2DAnimatedSymbols[0]), SlotUtilityFunctions.GetSymbolWidth(m_eSlotType),
                SlotUtilityFunctions.GetSymbolHeight(m_eSlotType), 156.0f, 156.0f, 6, 6, 1, fWidth, fHeight);

            tileMapAnimatedSymbols.AddTexture(new PhantomTexture(texture2DAnimatedSymbols[1]), 6, 6, fWidth, fHeight);
            tileMapAnimatedSymbols.AddTexture(new PhantomTexture(texture2DAnimatedSymbols[2]), 6, 6, fWidth, fHeight);
            tileMapAnimatedSymbols.AddTexture(new PhantomTexture(texture2DAnimatedSymbols[3]), 6, 6, fWidth, fHeight);
            tileMapAnimatedSymbols.AddTexture(new PhantomTexture(texture2DAnimatedSymbols[4]), 6, 6, fWidth, fHeight);
            tileMapAnimatedSymbols.AddTexture(new PhantomTexture(texture2DAnimatedSymbols[5]), 6, 6, fWidth, fHeight);
            tileMapAnimatedSymbols.AddTexture(new PhantomTexture(texture2DAnimatedSymbols[6]), 6, 6, fWidth, fHeight);
            tileMapAnimatedSymbols.AddTexture(new PhantomTexture(texture2DAnimatedSymbols[7]), 1, 2, fWidth / 2.0f, fHeight / 2.0f);
            #endregion
        }

        public override void InitAnimatingTileMaps()
        {
            base.InitAnimatingTileMaps();
            // One AnimatingTileMap per symbol index over the static symbol tilemap, each with a
            // null second argument.
            animatingSymbols = new AnimatingTileMap[WILDZ_SYMBOL_COUNT];
            animatingSymbols[WILDZ_SYMBOL_BLANK] = new AnimatingTileMap(tileMapSymbols, null, 0, 40, 64, 16);
            animatingSymbols[WILDZ_SYMBOL_DUB_BAR] = new AnimatingTileMap(tileMapSymbols, null, 1, 40, 64, 16);
            animatingSymbols[WILDZ_SYMBOL_SINGLE_BAR] = new AnimatingTileMap(tileMapSymbols, null, 2, 81, 109, 16);
            animatingSymbols[WILDZ_SYMBOL_SEVEN] = new AnimatingTileMap(tileMapSymbols, null, 3, 110, 141, 16);
            animatingSymbols[WILDZ_SYMBOL_TRIP_BAR] = new AnimatingTileMap(tileMapSymbols, null, 4, 142, 165, 16);
            animatingSymbols[WILDZ_SYMBOL_DUB_WILD] = new AnimatingTileMap(tileMapSymbols, null, 5, 11, 11, 16);
            animatingSymbols[WILDZ_SYMBOL_WILDZONE_TOP] = new AnimatingTileMap(tileMapSymbols, null, 6, 214, 252, 16);
            animatingSymbols[WILDZ_SYMBOL_WILDZONE_MID] = new AnimatingTileMap(tileMapSymbols, null, 7, 142, 165, 16);
            animatingSymbols[WILDZ_SYMBOL_WILDZONE_BOT] = new AnimatingTileMap(tileMapSymbols, null, 8, 40, 64, 16);
        }

        public override void InitPhantomFonts()
        {
            base.InitPhantomFonts();
            #region font init
            #endregion
        }

        /// <summary>
        /// Overlay sizes use a 1280 by 720 reference, so the 352 by 156 logo becomes 0.275 by about
        /// 0.217 of the screen.
        /// </summary>
        public override void InitPhantomTexts()
        {
            base.InitPhantomTexts();
            float fWidth = 1280.0f;
            float fHeight = 720.0f;

            #region text init
            pTextureLogo = new PhantomTexture(t2d_Overlays, 352.0f / fWidth,
                156.0f / fHeight, new PhantomRect(0.001953125f, 0.23828125f, 0.34375f, 0.3046875f));
            #endregion
        }

        /// <summary>
        /// Must run after InitPhantomTexts, since both sprites wrap pTextureLogo.
        /// </summary>
        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();
            #region sprite init
            pSprite_Logo = new PhantomSprite(pTextureLogo);
            // The logo starts fully visible and centred horizontally near the top of the
            // normalised screen.
            pSprite_Logo.SetFadeLevel(1.0f);
            pSprite_Logo.SetMidPosition(.5f, 0.109722222f);
            // dummy sprite is used to queue up events in game time
            pSprite_Dummy4Buttons = new PhantomSprite(pTextureLogo);
            #endregion
        }

        public override void InitButtons()
        {
            base.InitButtons();
            #region button init
            // The topglass button and its handler are wired here; the return button below differs
            // between layouts only in its vertical centre, 0.625 on mobile and 0.6319444
            // otherwise.
            topglassButton = new PhantomButton(PhantomUtil.CreateRectFromCenterCoord(0.83125f, 0.7138889f, 0.0578125f, 0.083333336f),
                PhantomUtil.CreateRectFromCenterCoord(0.83125f, 0.7138889f, 0.0796875f, 0.094444446f), atlasTexture,
                PhantomUtil.CreateRectFromCenterCoord(0.37402344f, 0.8203125f, 0.099609375f, 0.12695312f),
                PhantomUtil.CreateRectFromCenterCoord(0.47460938f, 0.8203125f, 0.099609375f, 0.1328125f),
                PhantomUtil.CreateRectFromCenterCoord(0.47460938f, 0.8203125f, 0.099609375f, 0.1328125f));
            topglassButton.buttonEventHandler = HandleTopglassButton;
            if (bUsingMobileUILayout)
            {
                returnToGameButton = new PhantomButton(PhantomUtil.CreateRectFromCenterCoord(0.82421875f, 0.625f, 0.0609375f, 0.08611111f),
                    PhantomUtil.CreateRectFromCenterCoord(0.82421875f, 0.625f, 0.0796875f, 0.094444446f),
                    returnToGameButtonTextures[0], returnToGameButtonTextures[1], returnToGameButtonTextures[2], returnToGameButtonTextures[3]);
                returnToGameButton.buttonEventHandler = HandleReturnFromTopglassButton;
            }
            else
            {
                returnToGameButton = new PhantomButton(PhantomUtil.CreateRectFromCenterCoord(0.82421875f, 0.6319444f, 0.0609375f, 0.08611111f),
                    PhantomUtil.CreateRectFromCenterCoord(0.82421875f, 0.6319444f, 0.0796875f, 0.094444446f),
                    returnToGameButtonTextures[0], returnToGameButtonTextures[1], returnToGameButtonTextures[2], returnToGameButtonTextures[3]);
                returnToGameButton.buttonEventHandler = HandleReturnFromTopglassButton;
            }
            #endregion
        }

        public override void InitAllOtherAssets()
        {
            base.InitAllOtherAssets();
            #region audio init
            #endregion
        }

        public override void InitPostAssetVariables()
        {
            base.InitPostAssetVariables();
            #region general variable init
            #endregion
        }

        /// <summary>
        /// Builds a 248-entry lookup passed to the math model before InitMathVars runs. Unassigned
        /// slots keep the default 0, which equals WILDZ_SYMBOL_BLANK, so every index not set here
        /// holds the blank image.
        /// </summary>
        public override void InitMathModel()
        {
            int[] ImageIndices = new int[248];
            ImageIndices[32] = WILDZ_SYMBOL_WILDZONE_TOP;
            ImageIndices[33] = WILDZ_SYMBOL_WILDZONE_MID;
            ImageIndices[35] = WILDZ_SYMBOL_WILDZONE_BOT;
            ImageIndices[1] = WILDZ_SYMBOL_DUB_WILD;
            ImageIndices[126] = WILDZ_SYMBOL_SINGLE_BAR;
            ImageIndices[127] = WILDZ_SYMBOL_DUB_BAR;
            ImageIndices[128] = WILDZ_SYMBOL_TRIP_BAR;
            ImageIndices[129] = WILDZ_SYMBOL_SEVEN;
            ImageIndices[41] = WILDZ_SYMBOL_BLANK;
            // Slot 0 is given the value GetWildSymbol returns, WILDZ_SYMBOL_WILDZONE_TOP.
            ImageIndices[0] = GetWildSymbol();

            // The indices must be set before InitMathVars so the model initialises with them.
            mathModel.SetSymbolImageIndices(ImageIndices);
            mathModel.InitMathVars();
        }

        /// <summary>
        /// Runs the base init first, then the game steps in this order; InitSymbolPays needs
        /// mathModel, and InitReelProbs runs after InitReels and passes slotReels to the model.
        /// </summary>
        public override void Init()
        {
            base.Init();
            InitPaylineRenderer();
            InitSymbolPays();
            InitReels();
            InitReelProbs();
            SetSavedReels();
            InitBonusCoords();
        }

        protected override void InitRevInfo()
        {
            // The keyword string is logged at TRIVIAL debug level through GetLastRevInfo.
            revKeywordSubstitionIdString = "$Id: WildZoneSlotGame.cs 10932 2013-04-17 14:31:52Z devuser $:";
            PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "File's Last Change: " + GetLastRevInfo());
        }

        /// <summary>
        /// Sets display ranks, with lower numbers for higher symbols: double wild 0, the three
        /// WILDZONE pieces 1, seven 2, triple bar 3, double bar 4. Single bar and blank keep
        /// whatever the base set. SetPaylinePayout reads these ranks for SlotEventLinePay, and the
        /// model then fills symbolPays according to whether the current bet covers every payline.
        /// </summary>
        public override void InitSymbolPays()
        {
            base.InitSymbolPays();
            iSymbolRank[WILDZ_SYMBOL_DUB_WILD] = 0;
            iSymbolRank[WILDZ_SYMBOL_WILDZONE_BOT] = 1;
            iSymbolRank[WILDZ_SYMBOL_WILDZONE_MID] = 1;
            iSymbolRank[WILDZ_SYMBOL_WILDZONE_TOP] = 1;
            iSymbolRank[WILDZ_SYMBOL_SEVEN] = 2;
            iSymbolRank[WILDZ_SYMBOL_TRIP_BAR] = 3;
            iSymbolRank[WILDZ_SYMBOL_DUB_BAR] = 4;

            mathModel.InitSymbolPays(symbolPays, IsAMaxBetSpin_WZ());
        }

        /// <summary>
        /// Scores one payline in two left-to-right scans, each stopping at its first mismatch. The
        /// first scan follows the leading symbol, counting wilds in wildCount while that symbol is
        /// still wild and switching to the first non-wild that WildsCountForSymbol accepts. The
        /// second scan follows mathModel's SymbolCountsAsSymbol, for "any bar" style pays. Three
        /// candidate payouts are then compared: pure wild, symbol with wilds, and any-symbol.
        /// Example: DUB_WILD, DUB_WILD, DUB_WILD gives wildCount 3 and doubleWildCount 3, so the
        /// wild payout uses DUB_WILD's pay for 3.
        /// </summary>
        public override void SetPaylinePayout(PhantomArrayList<int> paylineSymbols, int payline)
        {
            WinningLineInfo winLine = new WinningLineInfo();
            long creditsWon = 0;
            // baseWildCount acts as a flag, 0 or 1, that a wild took part in the first scan;
            // wildCount and doubleWildCount count wilds only while the followed symbol is still a
            // wild.
            int wildWinningSymbolCount = 1, wildCount = 0, doubleWildCount = 0, baseWildCount = 0;
            int wildWinningSymbol = paylineSymbols.First();
            int wildwinningSymbolForDisplay = 0;

            int nonWildWinningSymbolCount = 1, nonWildCount = 0;
            int nonWildWinningSymbol = paylineSymbols.First();
            bool bAnySymbolIncomplete = false;

            // A leading wild counts at once, since the loop starts at the second position.
            if (SymbolIsWild(wildWinningSymbol))
            {
                wildCount = 1;
                baseWildCount = 1;
                if (SymbolIsDoubleWild(wildWinningSymbol))
                {
                    doubleWildCount = 1;
                }
            }
            for (int i = 1; i < paylineSymbols.Size(); i++)
            {
                if (paylineSymbols[i] == wildWinningSymbol)
                {
                    wildWinningSymbolCount++;

                    if (SymbolIsWild(wildWinningSymbol))
                    {
                        ++wildCount;
                        baseWildCount = 1;
                        if (SymbolIsDoubleWild(wildWinningSymbol))
                        {
                            ++doubleWildCount;
                        }
                    }
                }
                else if (SymbolIsWild(paylineSymbols[i]) && WildsCountForSymbol(wildWinningSymbol))
                {
                    wildWinningSymbolCount++;
                    baseWildCount = 1;
                    if (SymbolIsWild(wildWinningSymbol))
                    {
                        ++wildCount;
                        if (SymbolIsDoubleWild(paylineSymbols[i]))
                        {
                            ++doubleWildCount;
                        }
                    }
                }
                else if (SymbolIsWild(wildWinningSymbol) && WildsCountForSymbol(paylineSymbols[i]))
                {
                    wildWinningSymbol = paylineSymbols[i];
                    wildWinningSymbolCount++;
                    baseWildCount = 1;
                }
                else
                {
                    break;
                }
            }

            for (int i = 1; i < paylineSymbols.Size(); i++)
            {
                // Wilds always extend the second scan and set nonWildCount, which later applies
                // the wild multiplier to the any-symbol pay.
                if (SymbolCountsAsSymbol(nonWildWinningSymbol, paylineSymbols[i]) ||
                        SymbolIsWild(paylineSymbols[i]) || nonWildWinningSymbol == paylineSymbols[i])
                {
                    nonWildWinningSymbolCount++;
                    if (SymbolIsWild(paylineSymbols[i]))
                    {
                        nonWildCount = 1;
                    }
                }
                else if (SymbolIsWild(nonWildWinningSymbol) && WildsCountForSymbol(paylineSymbols[i]))
                {
                    nonWildWinningSymbolCount++;
                    nonWildWinningSymbol = paylineSymbols[i];
                    nonWildCount = 1;
                }
                else
                {
                    break;
                }
            }

            // Nothing pays when the first scan's symbol is the scatter/bonus symbol.
            if (wildWinningSymbol != GetScatterSymbol())
            {
                long wildPayout = 0, nonWildPayout = 0;

                // Each payout is base pay times bet per line times the payline multiplier; for
                // example a pay of 10 at 2 per line with multiplier 1 gives 20 before any wild
                // multiplier.
                long anyPayout = GetAnySymbolPay(nonWildWinningSymbol, nonWildWinningSymbolCount) * m_iBetPerLine * GetMultiplierForPayline(payline);
                if (nonWildCount > 0)
                {
                    anyPayout *= GetWildMultiplier(paylineSymbols, nonWildWinningSymbolCount);
                }

                if (!SymbolIsWild(wildWinningSymbol))
                {
                    nonWildPayout = GetSymbolPayout(wildWinningSymbol, wildWinningSymbolCount) * m_iBetPerLine
                            * GetMultiplierForPayline(payline);
                    if (baseWildCount > 0)
                    {
                        nonWildPayout *= GetWildMultiplier(paylineSymbols, wildWinningSymbolCount);
                    }
                }
                if (wildCount != 0)
                {
                    int wildSymbol = GetWildSymbol();
                    // Only a line of exactly three double wilds uses the double wild pay row; any
                    // other wild mix pays as WILDZONE_TOP.
                    if (doubleWildCount == 3)
                    {
                        wildSymbol = GetDoubleWildSymbol();
                    }

                    wildPayout = GetSymbolPayout(wildSymbol, wildCount) * m_iBetPerLine
                            * GetMultiplierForPayline(payline);
                    if (baseWildCount > 0)
                    {
                        wildPayout *= GetWildOnlyMultiplier(paylineSymbols, wildWinningSymbolCount);
                    }
                }

                // Comparisons are strict, so ties go to the later branch: a wild payout equal to
                // another loses, and a symbol payout of 40 against an any-symbol payout of 40 pays
                // as the any-symbol win.
                if (wildPayout > nonWildPayout && wildPayout > anyPayout)
                {
                    creditsWon = wildPayout;

                    // The win line records GetWildSymbol even when double wilds won; only the
                    // display symbol switches to DUB_WILD.
                    winLine.AddWinningSymbol(GetWildSymbol());
                    winLine.winningSymbolCount = wildCount;
                    if (doubleWildCount == 3)
                    {
                        wildwinningSymbolForDisplay = GetDoubleWildSymbol();
                    }
                    else
                    {
                        wildwinningSymbolForDisplay = GetWildSymbol();
                    }
                }
                else if (nonWildPayout > 0 && nonWildPayout > anyPayout)
                {
                    if (DoesGamePlayWinningWildSounds() && baseWildCount == 1)
                    {
                        m_bNeedToPlayWinningWildSound = true;
                    }
                    creditsWon = nonWildPayout;

                    winLine.AddWinningSymbol(wildWinningSymbol);
                    if (baseWildCount == 1)
                    {
                        winLine.AddWinningSymbol(GetWildSymbol());
                    }

                    winLine.winningSymbolCount = wildWinningSymbolCount;
                    wildwinningSymbolForDisplay = wildWinningSymbol;
                }
                else if (anyPayout > 0)
                {
                    creditsWon = anyPayout;

                    winLine.AddWinningSymbol(nonWildWinningSymbol);
                    winLine.winningSymbolCount = nonWildWinningSymbolCount;
                    wildwinningSymbolForDisplay = nonWildWinningSymbol;
                    // Flags that the line rank should come from GetAnyPaySymbolRank instead of
                    // iSymbolRank.
                    bAnySymbolIncomplete = true;
                }
            }
            if (creditsWon > 0)
            {
                winLine.winningLineType = WinningLineTypes.NORMAL_PAYLINE;
                winLine.paylineIndex = payline;
                // The final credits apply the game payout multiplier and m_iPowerMultiplier on top
                // of the line payout; the pay text shows the payline as 1-based.
                winLine.creditsWon = creditsWon * GetMultiplierForPayout() * m_iPowerMultiplier;
                winLine.text = GetLinePayText(payline + 1, winLine.creditsWon);
                winLine.payboxColor = SlotUtilityFunctions.GetPaylineColor(payline, m_eSlotType, m_iNumberOfPaylines);
                // The rank lookup uses the display symbol; the any-symbol case then overrides it.
                int symbolRank = iSymbolRank[wildwinningSymbolForDisplay];
                if (bAnySymbolIncomplete)
                {
                    symbolRank = GetAnyPaySymbolRank();
                }
                SlotEventDispatcher.Broadcast(new SlotEventLinePay(symbolRank, winLine.winningSymbolCount, m_bDoingFreeSpins));
                AddWinningLine(winLine);
            }
        }

        /// <summary>
        /// Lets the base set up reel probabilities first, then hands the reels to the math model.
        /// </summary>
        public override void InitReelProbs()
        {
            base.InitReelProbs();
            mathModel.InitReelProbs(slotReels);
        }
        #endregion

        #region sound methods
        /// <summary>
        /// Every sound type, listed or not, returns no sample.
        /// </summary>
        public override PhantomSample GetSlotSoundFilename(SoundTypes eSoundType)
        {
            switch (eSoundType)
            {
                case SoundTypes.INTRO: return null;
                case SoundTypes.LEVER_PULL: return null;
                case SoundTypes.REEL_STOP: return null;
                case SoundTypes.SMALL_JACKPOT: return null;
                case SoundTypes.LARGE_JACKPOT: return null;
            }

            return null;
        }

        public override PhantomSample GetStoryboardMusicFilename()
        {
            return null;
        }

        public override PhantomSample GetTriggeredFeatureSoundFilename(int triggeringSymbol)
        {
            if (GetCurrentBonusID() == WILDZ_MY_BONUS_GAME)
            {
                return null;
            }

            return null;
        }

        /// <summary>
        /// The generic ding and any unlisted type beat at 125; normal and both jackpot loops beat
        /// at 500.
        /// </summary>
        public override float GetCounterLoopBeatTime(CreditCounterLoopTypes eType)
        {
            switch (eType)
            {
                case CreditCounterLoopTypes.GENERIC_DING: return 125.0f;
                case CreditCounterLoopTypes.NORMAL: return 500.0f;
                case CreditCounterLoopTypes.SMALL_JACKPOT: return 500.0f;
                case CreditCounterLoopTypes.LARGE_JACKPOT: return 500.0f;
            }
            return 125.0f;
        }
        #endregion

        #region gameplay logic
        /// <summary>
        /// Rebuilds the pay table on every spin because its content depends on whether that spin's
        /// bet covers all paylines, and clears the bonus symbol count.
        /// </summary>
        public override void ResetSpinBasedVariables()
        {
            mathModel.InitSymbolPays(symbolPays, IsAMaxBetSpin_WZ());
            m_iNumberOfBonusSymbolsLanded = 0;
        }

        /// <summary>
        /// True only when every payline is bet, for example 9 of 9 with the values set in
        /// InitPreAssetVariables.
        /// </summary>
        public bool IsAMaxBetSpin_WZ()
        {
            if (m_iPaylinesBetCount == m_iNumberOfPaylines)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// WILDZ_SYMBOL_WILDZONE_BOT, 8, is the highest index that has a texture.
        /// </summary>
        public override int GetLastSymbol()
        {
            return WILDZ_SYMBOL_WILDZONE_BOT;
        }

        public override int GetBonusSymbol()
        {
            return WILDZ_SYMBOL_BONUS;
        }

        public override int GetScatterSymbol()
        {
            return WILDZ_SYMBOL_BONUS;
        }

        /// <summary>
        /// Stands for all four wilds wherever a single wild symbol is needed.
        /// </summary>
        public override int GetWildSymbol()
        {
            return WILDZ_SYMBOL_WILDZONE_TOP;
        }

        private int GetDoubleWildSymbol()
        {
            return WILDZ_SYMBOL_DUB_WILD;
        }

        /// <summary>
        /// -1 matches no symbol index.
        /// </summary>
        public override int GetFreeSpinSymbol()
        {
            return -1;
        }

        /// <summary>
        /// Only the on-reels bonus draws anything; the calls run in this order, from the reel plate
        /// up to the game overlay.
        /// </summary>
        public override void RenderBonusRound()
        {
            if (GetCurrentBonusID() == WILDZ_MY_BONUS_GAME)
            {
            }
            else if (GetCurrentBonusID() == WILDZ_MY_ON_REELS)
            {
                RenderReelPlateLayer();
                RenderCaseDenomination();
                RenderGameLogoAndInfoBanners();
                RenderSlotCaseButtons();
                RenderPreSymbolLayer();
                RenderSymbolsLayer();
                RenderSavedSymbolsLayer();
                RenderSymbolOverlayLayer();
                RenderPaylineLayer();
                RenderPaylineOverlayLayer();
                RenderCreditAndBetInformation();
                RenderDashboardInformationText();
                RenderSkittles();
                RenderGameOverlay();
            }
        }

        /// <summary>
        /// The logo is updated every frame but drawn only when paycharts are not showing; the dummy
        /// sprite is updated so its queued actions count down.
        /// </summary>
        public override void RenderGameOverlay()
        {
            pSprite_Logo.Update();
            if (m_eRenderState != RenderStates.SHOWING_PAYCHARTS)
            {
                pSprite_Logo.Draw();
            }
            pSprite_Dummy4Buttons.Update();
        }

        public override void UpdateGameOverlayLayer()
        {
        }

        /// <summary>
        /// While the topglass is open, a left mouse release anywhere closes it and queues a 150
        /// action on the dummy sprite starting at the current time. Once closed, the two buttons
        /// are moved back on screen only after that action completes, and they are re-placed every
        /// frame after that.
        /// </summary>
        public override void UpdateGame()
        {
            base.UpdateGame();
            if (isOnTopPayGlass)
            {
                if (Input.GetMouseButtonUp(0))
                {
                    HandleReturnFromTopglassButton(new ButtonEvent());
                    pSprite_Dummy4Buttons.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 150);
                }
            }
            else if (!isOnTopPayGlass)
            {
                if (pSprite_Dummy4Buttons.ActionsComplete())
                {
                    topglassButton.SetMidPosition(new PhantomPoint(0.7875f, 0.7138889f));
                    paysButton.SetMidPosition(new PhantomPoint(0.20664063f, 0.7895833f));
                }
            }
        }

        /// <summary>
        /// Moving both buttons to -0.3, -0.3 places them outside the 0 to 1 screen range, hiding
        /// them until UpdateGame restores them.
        /// </summary>
        public override void HandleRequestPayglassExternal(SlotEvent e)
        {
            base.HandleRequestPayglassExternal(e);
            SlotEventDispatcher.Broadcast(new SlotEventShowPaycharts());
            isOnTopPayGlass = true;
            topglassButton.SetMidPosition(new PhantomPoint(-0.3f, -0.3f));
            paysButton.SetMidPosition(new PhantomPoint(-0.3f, -0.3f));
        }

        /// <summary>
        /// Same hiding as the external request, but the paycharts event is broadcast before the
        /// base handler runs instead of after.
        /// </summary>
        public override void HandleTopglassButton(ButtonEvent e)
        {
            SlotEventDispatcher.Broadcast(new SlotEventShowPaycharts());
            base.HandleTopglassButton(e);
            isOnTopPayGlass = true;
            topglassButton.SetMidPosition(new PhantomPoint(-0.3f, -0.3f));
            paysButton.SetMidPosition(new PhantomPoint(-0.3f, -0.3f));
        }

        /// <summary>
        /// Clearing the flag lets UpdateGame start waiting for the dummy action before restoring
        /// the buttons.
        /// </summary>
        public override void HandleReturnFromTopglassButton(ButtonEvent e)
        {
            base.HandleReturnFromTopglassButton(e);
            SlotEventDispatcher.Broadcast(new SlotEventClosePaycharts());
            isOnTopPayGlass = false;
        }

        public override void HandleBonusInput()
        {
            if (GetCurrentBonusID() == WILDZ_MY_ON_REELS)
            {
            }
        }

        public override int GetSymbolImageIndex(int reel, int row)
        {
            return base.GetSymbolImageIndex(reel, row);
        }
        #endregion

        #region symbol methods
        public override bool SymbolCountsAsSymbol(int controlSymbol, int candidateSymbol)
        {
            // Decides whether a symbol joins the second payline scan's run, together with the wild
            // check there.
            return mathModel.SymbolCountsAsSymbol(controlSymbol, candidateSymbol);
        }

        /// <summary>
        /// The any-symbol pay comes from the model's bar pay table.
        /// </summary>
        public override int GetAnySymbolPay(int symbolType, int count)
        {
            return mathModel.GetAnyBarPay(symbolType, count);
        }

        /// <summary>
        /// DUB_WILD and all three WILDZONE pieces count as wild; blank, bars and seven do not.
        /// </summary>
        public override bool SymbolIsWild(int symbol)
        {
            return symbol == WILDZ_SYMBOL_DUB_WILD || symbol == WILDZ_SYMBOL_WILDZONE_TOP || symbol == WILDZ_SYMBOL_WILDZONE_MID || symbol == WILDZ_SYMBOL_WILDZONE_BOT;
        }

        public bool SymbolIsDoubleWild(int symbol)
        {
            return symbol == WILDZ_SYMBOL_DUB_WILD;
        }

        public override int GetWildMultiplier(PhantomArrayList<int> paylineSymbols, int winningSymbolCount)
        {
            return mathModel.GetWildMultiplier(paylineSymbols, winningSymbolCount);
        }

        /// <summary>
        /// Returns true for this game.
        /// </summary>
        public override bool CanWildsMultiplyWilds()
        {
            return true;
        }
        #endregion

        #region bonus methods
        public override void InitBonus()
        {
            base.InitBonus();
            if (GetCurrentBonusID() == WILDZ_MY_ON_REELS)
            {
            } //next bonus
            else if (GetCurrentBonusID() == WILDZ_MY_BONUS_GAME)
            {
            }
        }

        public override void UpdateBonus()
        {
            if (GetCurrentBonusID() == WILDZ_MY_ON_REELS)
            {
            } //next bonus
            else if (GetCurrentBonusID() == WILDZ_MY_BONUS_GAME)
            {
            }
        }

        public override string GetTriggeredBonusText()
        {
            return String.Empty;
        }
        #endregion

        #region animation methods
        /// <summary>
        /// Adds one to the suspense count when the landed reel shows at least one double wild,
        /// plays the trigger sample matching that count, and always plays the reel stop sound.
        /// </summary>
        public override void HandleReelLandedEvent(int reel, int row)
        {
            int suspenseCount = 0;

            if (GetNumberOfSymbolsOnReel(reel, GetDoubleWildSymbol(), false) > 0)
            {
                suspenseCount++;
            }
            if (suspenseCount > 0)
            {
                if (suspenseCount == 1)
                {
                    pSample_RODTrigger1.Play();
                }
                else if (suspenseCount == 2)
                {
                    pSample_RODTrigger2.Play();
                }
                else if (suspenseCount == 3)
                {
                    pSample_RODTrigger3.Play();
                }
            }
            sample_reelStop.Play();
        }

        /// <summary>
        /// Scales with bet per line; at 2 credits per line the threshold is 10000.
        /// </summary>
        public override long GetJackpotThreshold()
        {
            return 5000 * m_iBetPerLine;
        }

        /// <summary>
        /// Three double wilds on the reels at max bet start the jackpot intro sound and record its
        /// start time; otherwise any non-zero total bet, paylines times bet per line, starts the
        /// bang-up counter loop with 40.
        /// </summary>
        public override void PlayPayingOutSound()
        {
            bool is5xThing = GetTotalNumberOfSymbolsOnReels(GetDoubleWildSymbol()) == 3 &&
            (m_iPaylinesBetCount == m_iNumberOfPaylines);

            if (is5xThing)
            {
                jackpotIntroSound.Play();
                jackpotSoundPlaying = true;
                jackpountSoundTimer = PhantomUtil.PhantomGetTimeMS();
            }
            else if (m_iPaylinesBetCount * m_iBetPerLine > 0)
            {
                m_pSlotCounterLoop.Start(threeReelBangupSample, SndEvtBangupFastLoop40Sample, 40);
            }
        }
        #endregion

        #region mech reel methods
        /// <summary>
        /// Each mechanical reel's stop is drawn by the math model, so reel outcome odds come from
        /// there.
        /// </summary>
        protected override int GetNewReelStop(int reel)
        {
            return mathModel.GetRandomReelStop(reel);
        }
        #endregion

        public override string GetSlotName()
        {
            return "Wild Zone";
        }

        /// <summary>
        /// Abstract contract the game relies on for reel probabilities, the pay table for a max or
        /// non-max bet, symbol equivalence, any-bar pays, random reel stops and wild multipliers.
        /// </summary>
        public abstract class WildZoneMathClass : PhantomMathModel
        {
            public abstract void InitReelProbs(SlotReel[] slotReels);
            public abstract void InitSymbolPays(int[,] symbolPays, bool bIsMaxBetSpin);
            public abstract bool SymbolCountsAsSymbol(int controlSymbol, int candidateSymbol);
            public abstract int GetAnyBarPay(int symbolType, int count);
            public abstract int GetRandomReelStop(int reel);
            public abstract int GetWildMultiplier(PhantomArrayList<int> paylineSymbols, int winningSymbolCount);
        }
    }
}
