/*
 * Sets up and runs a slot game whose paylines span six reels, on top of the reel-boost base class.
 * During the base class's initialization calls it supplies symbol IDs, screen rectangles,
 * paylines, pay tables, animations, sprites and sounds. During play it counts bonus symbols as
 * reels land, slows later reels for anticipation, and queues the free-spins tasks. Order matters:
 * InitAnimatingTileMaps and InitPhantomSprites read the tile maps that InitPhantomTileMaps
 * assigns. InitPostAssetVariables builds paylines and pay tables before InitKKSymbolLists hands
 * them to reel set 0 (base game) and reel set 1 (free spins). iNumberOfBonusTrigs is the shared
 * per-spin state: it is reset each spin, raised as reels land, and read when queuing bonuses,
 * awarding spins and retriggering.
 */
using System;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.TORVOVANReelBoost.KnightsKeep
{
    public class KnightsKeepSlotGame : TORVOVANReelBoostSlotGame
    {
        /// <summary>
        /// Symbol IDs double as indices into the symbol, pay-table and animation arrays. KING
        /// through HEART also equal their tile index in the static symbol tile map, as
        /// InitAnimatingTileMaps shows.
        /// </summary>
        protected const int SYMBOL_WILD = 0;
        protected const int SYMBOL_KING = 1;
        protected const int SYMBOL_QUEEN = 2;
        protected const int SYMBOL_JESTER = 3;
        protected const int SYMBOL_CROWN = 4;
        protected const int SYMBOL_SCEPTRE = 5;
        protected const int SYMBOL_SPADE = 6;
        protected const int SYMBOL_DIAMOND = 7;
        protected const int SYMBOL_CLUB = 8;
        protected const int SYMBOL_HEART = 9;
        protected const int SYMBOL_BONUS = 10;
        /// <summary>
        /// Sizes every per-symbol array here and is the upper bound given to the storyboard music
        /// selector.
        /// </summary>
        protected const int SYMBOL_COUNT = 11;
        /// <summary>
        /// Used only as a bonus unique ID, which keeps it distinct from the IDs 0, 95, 96 and 97
        /// used by the other queued tasks. InitBonus recognizes it and runs CheckPayoutStatus.
        /// </summary>
        protected const int TIME_TO_LAND_BONUS = 987654;

        protected PhantomTileMap pTilemap_MainStaticSymbols;
        protected PhantomTileMap pTilemap_FreeStaticSymbols;
        protected PhantomTileMap pTilemap_BonusTrigger;
        protected PhantomTileMap pTilemap_BonusHit;
        protected PhantomTileMap pTilemap_Wild;
        protected AnimatingTileMap[] pAnimTilemap_Main;
        protected AnimatingTileMap[] pAnimTilemap_Free;
        protected AnimatingTileMap pAnimTileMap_Bonus;
        protected AnimatingTileMap pAnimTileMap_Wild;
        protected PhantomSprite pSprite_Logo;
        /// <summary>
        /// One overlay per reel, indexed by reel ID in PlayBonusHitAnimation, so reel IDs must stay
        /// within 0..5.
        /// </summary>
        protected PhantomSprite[] pSprite_BonusHitOverlay = new PhantomSprite[6];
        protected RandomWithoutRepeat pRandom_StoryboardMusicSelector;
        /// <summary>
        /// Bonus symbols counted so far on the current spin. ResetSpinBasedVariables sets it back
        /// to 0, and the reel-landed handlers raise it. GetNumberOfFreeSpinsWon,
        /// GetIsBonusTriggered and the bonus queue all read it.
        /// </summary>
        protected int iNumberOfBonusTrigs;
        /// <summary>
        /// Index of the storyboard track last started, so StopStoryboardMusic can fade the same
        /// track. It holds -1 until the first start.
        /// </summary>
        protected int iLastRandomNorvaTixMusic;
        /// <summary>
        /// Base-set paylines, with six row values each, one per reel. fsPaylines holds the same
        /// lines with the reel order reversed.
        /// </summary>
        protected int[][] paylines;
        protected int[][] fsPaylines;
        protected PhantomColor[] paylineColors;
        protected KnightsKeepAssetMap assetMap_KK;

        public KnightsKeepSlotGame()
            : base()
        {
        }

        public override string GetSlotName()
        {
            return "Knight's Keep";
        }

        /// <summary>
        /// Maps a bonus unique ID to a display name for stats. 0 is the ID of the free-spins task
        /// queued in AddPrePayBonusRoundsToQueue, and every other ID yields an empty string.
        /// </summary>
        public static string GetBonusStatsName(int iUniqueID)
        {
            switch (iUniqueID)
            {
                case (0):
                    return "Free Spins";
            }
            return string.Empty;
        }

        public override void Init()
        {
            base.Init();
        }

        public override void Awake()
        {
            base.Awake();
        }

        public override void Start()
        {
            base.Start();
        }

        protected override void InitializeAssetMaps()
        {
            base.InitializeAssetMaps();
            // The game's asset map is built from the shared atlas and added to the manager, so the
            // later Init methods can read its textures, tile maps and samples.
            this.assetMap_KK = new KnightsKeepAssetMap(this.atlas);
            this.assetMapManager.Add(this.assetMap_KK);
        }

        protected override void StartAssetLoading()
        {
            base.StartAssetLoading();
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
        }

        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();

            // The selector's bounds are the numeric values 0 and 11. Its results index
            // pSamples_StoryboardMusic, so that array must cover this range.
            this.pRandom_StoryboardMusicSelector = new RandomWithoutRepeat(KnightsKeepSlotGame.SYMBOL_WILD, KnightsKeepSlotGame.SYMBOL_COUNT);
            this.animatingSymbolCount = KnightsKeepSlotGame.SYMBOL_COUNT;
            // 192 equals the number of lines InitPaylineRenderer generates, and the bet count is
            // set to the same figure.
            this.m_iNumberOfPaylines = 192;
            this.m_iPaylinesBetCount = (long)192;
            this.m_iBetPerLine = (int)HydraReelSlotGame.CONFIG_defaultBetPerLine;
            this.iLastRandomNorvaTixMusic = -1;
        }
        public override void InitPostAssetVariables()
        {
            base.InitPostAssetVariables();

            // InitKKSymbolLists reads the paylines, colors and pay rows built by the two calls
            // before it, so these calls must stay in this order.
            this.InitPaylineRenderer();
            this.InitSymbolPays();
            this.InitKKSymbolLists();
            this.InitSlotAnalytics();
        }
        public override void InitPaycharts()
        {
            base.InitPaycharts();

            // Seven payglass pages are added in display order.
            this.m_pPaychartObject.AddPaychartPage(this.assetMap_KK.pTexture_PayglassPage1);
            this.m_pPaychartObject.AddPaychartPage(this.assetMap_KK.pTexture_PayglassPage2);
            this.m_pPaychartObject.AddPaychartPage(this.assetMap_KK.pTexture_PayglassPage3);
            this.m_pPaychartObject.AddPaychartPage(this.assetMap_KK.pTexture_PayglassPage4);
            this.m_pPaychartObject.AddPaychartPage(this.assetMap_KK.pTexture_PayglassPage5);
            this.m_pPaychartObject.AddPaychartPage(this.assetMap_KK.pTexture_PayglassPage6);
            this.m_pPaychartObject.AddPaychartPage(this.assetMap_KK.pTexture_PayglassPage7);
        }

        public override void InitMathModel()
        {
            // Table from math-model symbol IDs to image indices, sized so that the largest ID
            // used, 42, fits. Math IDs 8 through 16 map to KING through HEART, 0 maps to WILD and
            // 42 maps to BONUS.
            int[] symbolIDtoImgIndex = new int[248];
            symbolIDtoImgIndex[0] = KnightsKeepSlotGame.SYMBOL_WILD;
            symbolIDtoImgIndex[8] = KnightsKeepSlotGame.SYMBOL_KING;
            symbolIDtoImgIndex[9] = KnightsKeepSlotGame.SYMBOL_QUEEN;
            symbolIDtoImgIndex[10] = KnightsKeepSlotGame.SYMBOL_JESTER;
            symbolIDtoImgIndex[11] = KnightsKeepSlotGame.SYMBOL_CROWN;
            symbolIDtoImgIndex[12] = KnightsKeepSlotGame.SYMBOL_SCEPTRE;
            symbolIDtoImgIndex[13] = KnightsKeepSlotGame.SYMBOL_SPADE;
            symbolIDtoImgIndex[14] = KnightsKeepSlotGame.SYMBOL_DIAMOND;
            symbolIDtoImgIndex[15] = KnightsKeepSlotGame.SYMBOL_CLUB;
            symbolIDtoImgIndex[16] = KnightsKeepSlotGame.SYMBOL_HEART;
            symbolIDtoImgIndex[42] = KnightsKeepSlotGame.SYMBOL_BONUS;
            mathModel.SetSymbolImageIndices(symbolIDtoImgIndex);

            // Math variables are initialized only after the image indices have been handed over.
            this.mathModel.InitMathVars();
        }

        protected override void InitSymbolPays()
        {
            base.InitSymbolPays();

            // This replaces whatever pay rows the base built, giving each symbol a fresh row of
            // six ints for the math class to fill. InitKKSymbolLists later reads rows 0..10, so
            // MAX_SYMBOL_COUNT must be at least SYMBOL_COUNT.
            iSymbolPay = new int[MAX_SYMBOL_COUNT][];

            for (int iSymbol = 0; iSymbol < MAX_SYMBOL_COUNT; iSymbol++)
            {
                iSymbolPay[iSymbol] = new int[6];
            }

            ((KnightsKeepMathClass)mathModel).InitSymbolPays(iSymbolPay);
        }

        protected override void InitBaseGameCoords()
        {
            base.InitBaseGameCoords();

            //Celebration Coordinates Layer
            pList_RBCelebrationCoords[0] = new PhantomRect(0.125f, (10.0f / 600.0f), 0.128125f, 0.8333333f);//Left Border
            // Each border rectangle appears twice with identical values, once per paired index.
            pList_RBCelebrationCoords[1] = new PhantomRect(0.125f, (10.0f / 600.0f), 0.128125f, 0.8333333f);
            pList_RBCelebrationCoords[2] = new PhantomRect(0.746875f, (10.0f / 600.0f), 0.128125f, 0.8333333f);//Right Border
            pList_RBCelebrationCoords[3] = new PhantomRect(0.746875f, (10.0f / 600.0f), 0.128125f, 0.8333333f);
            pList_RBCelebrationCoords[4] = new PhantomRect(0.1453125f, (10.0f / 600.0f), 0.02578125f, 0.8333333f);//Left Interior Border
            pList_RBCelebrationCoords[5] = new PhantomRect(0.1453125f, (10.0f / 600.0f), 0.02578125f, 0.8333333f);
            pList_RBCelebrationCoords[6] = new PhantomRect(0.8296875f, (10.0f / 600.0f), 0.02578125f, 0.8333333f);//Right Interior Border
            pList_RBCelebrationCoords[7] = new PhantomRect(0.8296875f, (10.0f / 600.0f), 0.02578125f, 0.8333333f);
            pList_RBCelebrationCoords[8] = new PhantomRect(0.31484374f, 0.20277777f, 0.36953124f, 0.29305556f);//Type One
            pList_RBCelebrationCoords[9] = new PhantomRect(0.31484374f, 0.20277777f, 0.36953124f, 0.29305556f);//Type Two

            //Reel Set Coordinates Layer
            pList_RBBaseCoords[0] = new PhantomRect(0.1296875f, 0.023611112f, 0.740625f, 0.81805557f);//Black Background Square
            pList_RBBaseCoords[1] = new PhantomRect(0.1796875f, 0.20833333f, 0.13125f, 0.019444445f);//Red Indicator Left side
            // Reels 2..7 step right by 0.10546875 and grow taller by 65/600, the symbol height
            // used in InitKKSymbolLists. The leftmost reel (height 0.2167) therefore fits 2
            // symbols and the rightmost (0.7583) fits 7.
            pList_RBBaseCoords[2] = new PhantomRect(0.1890625f, 0.325f, 0.103125f, 0.21666667f);//Leftmost Reel - incomplete 
            pList_RBBaseCoords[3] = new PhantomRect(0.29453126f, 0.27083334f, 0.103125f, 0.325f);
            pList_RBBaseCoords[4] = new PhantomRect(0.4f, 0.21666667f, 0.103125f, 0.43333334f);
            pList_RBBaseCoords[5] = new PhantomRect(0.5054687f, 0.1625f, 0.103125f, 0.5416667f);
            pList_RBBaseCoords[6] = new PhantomRect(0.6109375f, 0.108333334f, 0.103125f, 0.65f);
            pList_RBBaseCoords[7] = new PhantomRect(0.7164062f, 0.054166667f, 0.103125f, 0.7583333f);
            pList_RBBaseCoords[8] = new PhantomRect(0.16640624f, 0.29027778f, 0.1421875f, 0.2847222f);//Left Currency Symbol
            pList_RBBaseCoords[9] = new PhantomRect(0.2546875f, 0.19027779f, 0.18203124f, 0.48333332f);//Leftmost reel - full column
            // These two indices use constants whose values, 10 and 11, simply continue the numeric
            // sequence of the list.
            pList_RBBaseCoords[KnightsKeepSlotGame.SYMBOL_BONUS] = new PhantomRect(0.36015624f, 0.125f, 0.18125f, 0.6166667f);
            pList_RBBaseCoords[KnightsKeepSlotGame.SYMBOL_COUNT] = new PhantomRect(0.4671875f, 0.0625f, 0.17734376f, 0.74027777f);
            pList_RBBaseCoords[12] = new PhantomRect(0.571875f, 0.008333334f, 0.1796875f, 0.8472222f);
            pList_RBBaseCoords[13] = new PhantomRect(0.68125f, 0.015277778f, 0.1796875f, 0.8333333f);
            pList_RBBaseCoords[14] = new PhantomRect(0.83984375f, 0.43611112f, 0.0125f, 0.19722222f);//Credit Amount
            pList_RBBaseCoords[15] = new PhantomRect(0.83203125f, 0.43611112f, 0.02734375f, 0.21111111f);//Credit Amount Border
            pList_RBBaseCoords[16] = new PhantomRect(0.83125f, 0.2361111f, 0.0265625f, 0.058333334f);//Button 1
            pList_RBBaseCoords[17] = new PhantomRect(0.83125f, 0.3f, 0.0265625f, 0.058333334f);//Button 2
            pList_RBBaseCoords[18] = new PhantomRect(0.83125f, 0.3638889f, 0.0265625f, 0.058333334f);//Button 3

            // Entries 19..28 place the pieces of the left lantern and its frame.
            pList_RBBaseCoords[19] = new PhantomRect(0.12734374f, 0.62777776f, 0.25546876f, 0.22222222f);//Left Lantern -- First Lantern
            pList_RBBaseCoords[20] = new PhantomRect(0.16015625f, 0.7f, 0.1890625f, 0.1388889f);
            pList_RBBaseCoords[21] = new PhantomRect(0.17578125f, 0.64166665f, 0.10859375f, 0.05277778f);
            pList_RBBaseCoords[22] = new PhantomRect(0.2875f, 0.64166665f, 0.0421875f, 0.05277778f);
            pList_RBBaseCoords[23] = new PhantomRect(0.1734375f, 0.7222222f, 0.1609375f, 0.10138889f);
            pList_RBBaseCoords[24] = new PhantomRect(0.18125f, 0.65694445f, 0.09921875f, 0.033333335f);
            pList_RBBaseCoords[25] = new PhantomRect(0.29140624f, 0.65833336f, 0.03359375f, 0.030555556f);
            pList_RBBaseCoords[26] = new PhantomRect(0.1984375f, 0.034722224f, 0.23125f, 0.15694444f);

            pList_RBBaseCoords[27] = new PhantomRect(0.8226563f, 0.65694445f, 0.040625f, 0.11666667f);
            pList_RBBaseCoords[28] = new PhantomRect(0.15234375f, 0.33888888f, 0.025f, 0.18888889f);


            pList_RBBaseCoords[29] = new PhantomRect(0.16875f, 0.29583332f, 0.6625f, 0.3125f);//Border surrounding Lantern

            pList_RBBaseCoords[30] = new PhantomRect(0.42890626f, 0.16944444f, 0.146875f, 0.22222222f);//Middle Lantern
            pList_RBBaseCoords[31] = new PhantomRect(0.32265624f, 0.19722222f, 0.3546875f, 0.19027779f);


            // Entries 32..57 roughly swap the left and right layout of entries 1..28. Reels 33..38
            // shrink from 0.7583 to 0.2167 in height, which matches fsPaylines running the reels
            // in reverse order.
            pList_RBBaseCoords[32] = new PhantomRect(0.6851562f, 0.20833333f, 0.13125f, 0.019444445f);
            pList_RBBaseCoords[33] = new PhantomRect(0.18125f, 0.054166667f, 0.103125f, 0.7583333f);
            pList_RBBaseCoords[34] = new PhantomRect(0.28671876f, 0.108333334f, 0.103125f, 0.65f);
            pList_RBBaseCoords[35] = new PhantomRect(0.3921875f, 0.1625f, 0.103125f, 0.5416667f);
            pList_RBBaseCoords[36] = new PhantomRect(0.49765626f, 0.21666667f, 0.103125f, 0.43333334f);
            pList_RBBaseCoords[37] = new PhantomRect(0.603125f, 0.27083334f, 0.103125f, 0.325f);
            pList_RBBaseCoords[38] = new PhantomRect(0.7085937f, 0.325f, 0.103125f, 0.21666667f);
            pList_RBBaseCoords[39] = new PhantomRect(0.13828126f, 0.015277778f, 0.1796875f, 0.8333333f);
            pList_RBBaseCoords[40] = new PhantomRect(0.24765626f, 0.008333334f, 0.1796875f, 0.8472222f);
            pList_RBBaseCoords[41] = new PhantomRect(0.3546875f, 0.0625f, 0.17734376f, 0.74027777f);
            pList_RBBaseCoords[42] = new PhantomRect(0.4578125f, 0.125f, 0.18125f, 0.6166667f);
            pList_RBBaseCoords[43] = new PhantomRect(0.5625f, 0.19027779f, 0.18203124f, 0.48333332f);
            pList_RBBaseCoords[44] = new PhantomRect(0.690625f, 0.29027778f, 0.1421875f, 0.2847222f);
            pList_RBBaseCoords[45] = new PhantomRect(0.15f, 0.44305557f, 0.0125f, 0.19722222f);
            pList_RBBaseCoords[46] = new PhantomRect(0.14296874f, 0.42222223f, 0.02578125f, 0.23194444f);
            pList_RBBaseCoords[47] = new PhantomRect(0.14296874f, 0.2361111f, 0.0265625f, 0.058333334f);
            pList_RBBaseCoords[48] = new PhantomRect(0.14296874f, 0.3f, 0.0265625f, 0.058333334f);
            pList_RBBaseCoords[49] = new PhantomRect(0.14296874f, 0.3638889f, 0.0265625f, 0.058333334f);
            pList_RBBaseCoords[50] = new PhantomRect(0.61640626f, 0.62777776f, 0.25546876f, 0.22222222f);
            pList_RBBaseCoords[51] = new PhantomRect(0.64921874f, 0.7f, 0.1890625f, 0.1388889f);
            pList_RBBaseCoords[52] = new PhantomRect(0.66484374f, 0.64166665f, 0.10859375f, 0.05277778f);
            pList_RBBaseCoords[53] = new PhantomRect(0.7765625f, 0.64166665f, 0.0421875f, 0.05277778f);
            pList_RBBaseCoords[54] = new PhantomRect(0.66328126f, 0.72083336f, 0.1625f, 0.104166664f);
            pList_RBBaseCoords[55] = new PhantomRect(0.6703125f, 0.65694445f, 0.0984375f, 0.030555556f);
            pList_RBBaseCoords[56] = new PhantomRect(0.78046876f, 0.65694445f, 0.03515625f, 0.030555556f);
            pList_RBBaseCoords[57] = new PhantomRect(0.8226563f, 0.33888888f, 0.025f, 0.18888889f);
            pList_RBBaseCoords[58] = new PhantomRect(0.2421875f, 0.12361111f, 0.515625f, 0.16527778f);
            pList_RBBaseCoords[59] = new PhantomRect(0.4109375f, 0.004166667f, 0.1765625f, 0.12222222f);
            pList_RBBaseCoords[60] = new PhantomRect(0.3140625f, 0.19166666f, 0.371875f, 0.50277776f);
            pList_RBBaseCoords[61] = new PhantomRect(0.415625f, 0.43888888f, 0.16875f, 0.17638889f);
            pList_RBBaseCoords[62] = new PhantomRect(0.37578124f, 0.28055555f, 0.24375f, 0.15555556f);
            pList_RBBaseCoords[63] = new PhantomRect(0.35390624f, 0.24444444f, 0.2921875f, 0.39722222f);
            pList_RBBaseCoords[64] = new PhantomRect(0.4125f, 0.7125f, 0.175f, 0.1388889f);
            pList_RBBaseCoords[65] = new PhantomRect(0.421875f, 0.7347222f, 0.16015625f, 0.075f);
            pList_RBBaseCoords[66] = new PhantomRect(0.3140625f, 0.19166666f, 0.371875f, 0.50277776f);
            pList_RBBaseCoords[67] = new PhantomRect(0.4f, 0.2361111f, 0.2046875f, 0.15833333f);


            // Paycharts
            pList_RBPaychartCoords[0] = new PhantomRect(0.125f, (10.0f / 600.0f), 0.75f, 0.8333333f);
            // The remaining paychart rectangles place three buttons (1..3) and one icon inside
            // each button (4..6).
            pList_RBPaychartCoords[1] = new PhantomRect(0.37421876f, 0.73055553f, 0.07578125f, 0.10694444f);
            pList_RBPaychartCoords[2] = new PhantomRect(0.46171874f, 0.73055553f, 0.07578125f, 0.10694444f);
            pList_RBPaychartCoords[3] = new PhantomRect(0.55f, 0.73055553f, 0.07578125f, 0.10694444f);
            pList_RBPaychartCoords[4] = new PhantomRect(0.396875f, 0.7430556f, 0.03125f, 0.079166666f);
            pList_RBPaychartCoords[5] = new PhantomRect(0.475f, 0.75555557f, 0.04921875f, 0.054166667f);
            pList_RBPaychartCoords[6] = new PhantomRect(0.5726563f, 0.7430556f, 0.03046875f, 0.079166666f);
        }



        public override void InitPhantomTextures()
        {
            base.InitPhantomTextures();

            // The base-game and free-spin reel plates are taken from this game's asset map.
            reelPlateDrawable = assetMap_KK.pTexture_BaseReelPlate;
            pTexture_FSReelPlate = assetMap_KK.pTexture_FSReelPlate;
        }

        public override void InitPhantomTileMaps()
        {
            base.InitPhantomTileMaps();

            // InitAnimatingTileMaps and InitPhantomSprites read these tile maps, so they must be
            // assigned before those methods run.
            this.pTilemap_MainStaticSymbols = this.assetMap_KK.pTilemap_MainStaticSymbols;
            this.pTilemap_Wild = this.assetMap_KK.pTilemap_WildAnim;
            this.pTilemap_BonusHit = this.assetMap_KK.pTilemap_BonusHit;
            this.pTilemap_BonusTrigger = this.assetMap_KK.pTilemap_BonusTrig;
        }


        public override void InitPaylineRenderer()
        {
            int iPlusMod, i;
            int iCounter = 0;
            // Both arrays must hold exactly m_iNumberOfPaylines entries, which is 192.
            paylines = new int[192][];
            fsPaylines = new int[192][];


            //Paylines are designated as an array of pairs, each pair correlating to (reelID, rowOfReel).
            for (int j = 1; j <= 2; j++)
            {
                // The nested loops run 2 × 3 × 4 × 2 = 48 times, and each pass writes 4 lines,
                // which fills indices 0..191 exactly.
                for (int k = 1; k <= 3; k++)
                {
                    for (i = 1; i <= 4; i++)
                    {
                        for (iPlusMod = 0; iPlusMod <= 1; iPlusMod++)
                        {
                            // The first three values are j, k and i. The rest step up by 0 or 1
                            // per reel, so the largest value at position p is p + 2. For example,
                            // j=1, k=1, i=1 and iPlusMod=0 give {1,1,1,1,1,1}, {1,1,1,1,1,2},
                            // {1,1,1,1,2,2} and {1,1,1,1,2,3}.
                            paylines[iCounter] = new int[] { j, k, i, i + iPlusMod, i + iPlusMod, i + iPlusMod };
                            paylines[iCounter + 1] = new int[] { j, k, i, i + iPlusMod, i + iPlusMod, (i + iPlusMod + 1) };
                            paylines[iCounter + 2] = new int[] { j, k, i, i + iPlusMod, (i + iPlusMod + 1), (i + iPlusMod + 1) };
                            paylines[iCounter + 3] = new int[] { j, k, i, i + iPlusMod, (i + iPlusMod + 1), (i + iPlusMod + 2) };
                            iCounter = iCounter + 4;
                        }
                    }
                }
            }

            // Each free-spin line is its base line reversed, so {1,1,1,1,2,3} becomes
            // {3,2,1,1,1,1}. This matches the free-spin reels, whose heights run in the opposite
            // direction.
            for (i = 0; i < 192; i++)
            {
                fsPaylines[i] = new int[6];
                for (int j = 0; j < 6; j++)
                {
                    fsPaylines[i][j] = paylines[i][5 - j];
                }
            }
            // The index is the number of matching symbols on a line, 0 through 6.
            paylineColors = new PhantomColor[7];
            paylineColors[0] = new PhantomColor(0.0f, 0.0f, 0.0f, 1.0f);//Black Border -- No win
            paylineColors[1] = new PhantomColor(0.0f, 0.0f, 0.0f, 1.0f);//Black Border
            paylineColors[2] = new PhantomColor(0.0f, 0.0f, 0.0f, 1.0f);//Black Border
            paylineColors[3] = new PhantomColor(0.0f, 1.0f, 0.0f, 1.0f);//Green Border
            paylineColors[4] = new PhantomColor(1.0f, 1.0f, 0.0f, 1.0f);//Yellow Border
            paylineColors[5] = new PhantomColor(1.0f, 126.0f / 255.0f, 0.0f, 1.0f);//Orange Border
            paylineColors[6] = new PhantomColor(1.0f, 0.0f, 0.0f, 1.0f);//Red Border
        }

        public override PhantomColor GetPayDetailsColor(int matchingSymbolCount)
        {
            // matchingSymbolCount must be in 0..6, because the array has seven entries.
            return paylineColors[matchingSymbolCount];
        }


        public void InitKKSymbolLists()
        {
            int i;
            // Two separate symbol sets are built because reel set 0 and reel set 1 get different
            // flags and animation arrays.
            HydraSymbol[] baseSymbols_Main = new HydraSymbol[KnightsKeepSlotGame.SYMBOL_COUNT];
            HydraSymbol[] baseSymbols_Free = new HydraSymbol[KnightsKeepSlotGame.SYMBOL_COUNT];

            for (i = 0; i < KnightsKeepSlotGame.SYMBOL_COUNT; i++)
            {
                // Each symbol is 0.103125 wide, the reel width in the base coordinates, and 65/600
                // high. Its pay row comes from InitSymbolPays.
                HydraSymbol symbolPiece = new HydraSymbol(i, this.pAnimTilemap_Main[i], 0.103125f, (65.0f/600.0f));
                symbolPiece.SetSymbolPay(iSymbolPay[i]);
                // The lower bound always holds, so ranks 0..7 go to WILD through DIAMOND. CLUB,
                // HEART and BONUS get no rank set here.
                if (i >= KnightsKeepSlotGame.SYMBOL_WILD && i <= KnightsKeepSlotGame.SYMBOL_DIAMOND)
                {
                    symbolPiece.SetSymbolRank(i - 0);
                }
                baseSymbols_Main[i] = symbolPiece;
            }

            // Free-spin symbols share the same pay rows as the base symbols but get no ranks.
            for (i = 0; i < KnightsKeepSlotGame.SYMBOL_COUNT; i++)
            {
                HydraSymbol symbolPiece = new HydraSymbol(i, this.pAnimTilemap_Free[i], 0.103125f, (65.0f / 600.0f));
                symbolPiece.SetSymbolPay(iSymbolPay[i]);
                baseSymbols_Free[i] = symbolPiece;
            }

            // In both sets, wild is flagged as wild, and bonus is marked as scatter and bonus and
            // explicitly set as not wild.
            baseSymbols_Main[0].SetWildBehavior(true, true);
            baseSymbols_Main[KnightsKeepSlotGame.SYMBOL_BONUS].SetIsScatterSymbol(true);
            baseSymbols_Main[KnightsKeepSlotGame.SYMBOL_BONUS].SetIsBonusSymbol(true);
            baseSymbols_Main[KnightsKeepSlotGame.SYMBOL_BONUS].SetWildBehavior(false, false);
            baseSymbols_Main[0].SetRenderBehavior(true, true);
            baseSymbols_Main[KnightsKeepSlotGame.SYMBOL_BONUS].SetRenderBehavior(true, true);

            baseSymbols_Free[0].SetWildBehavior(true, true);
            baseSymbols_Free[KnightsKeepSlotGame.SYMBOL_BONUS].SetIsScatterSymbol(true);
            baseSymbols_Free[KnightsKeepSlotGame.SYMBOL_BONUS].SetIsBonusSymbol(true);
            baseSymbols_Free[KnightsKeepSlotGame.SYMBOL_BONUS].SetWildBehavior(false, false);
            baseSymbols_Free[0].SetRenderBehavior(true, true);
            baseSymbols_Free[KnightsKeepSlotGame.SYMBOL_BONUS].SetRenderBehavior(true, true);

            // Wild animates once in both sets, while bonus animates once only in the free-spin
            // set.
            baseSymbols_Main[KnightsKeepSlotGame.SYMBOL_WILD].SetToAnimateOnce();
            baseSymbols_Free[KnightsKeepSlotGame.SYMBOL_WILD].SetToAnimateOnce();
            baseSymbols_Free[KnightsKeepSlotGame.SYMBOL_BONUS].SetToAnimateOnce();

            // Set 0 uses the base paylines and set 1 the reversed ones. Each set takes its reel
            // probabilities from the math model under the same index.
            this.InitReelSet(0, m_iBetPerLine, baseSymbols_Main, paylines, paylineColors, ((TORVOVANReelBoostMathClass)mathModel).GetReelProbsForSet(0));
            this.InitReelSet(1, m_iBetPerLine, baseSymbols_Free, fsPaylines, paylineColors, ((TORVOVANReelBoostMathClass)mathModel).GetReelProbsForSet(1));
        }


        public override void InitAnimatingTileMaps()
        {
            base.InitAnimatingTileMaps();
            
            this.pAnimTilemap_Main = new AnimatingTileMap[KnightsKeepSlotGame.SYMBOL_COUNT];

            // Wild animates from tile 0 of its own tile map across 43 frames, with the trailing
            // arguments also set to 43.
            this.pAnimTilemap_Main[KnightsKeepSlotGame.SYMBOL_WILD] = new AnimatingTileMap(this.pTilemap_Wild, this.pTilemap_Wild, 0, 0, 43, 16.0f, true, 0.0f, 43, 43);

            // Symbols 1..9 use a single static tile whose index equals the symbol ID, with no
            // second map and a frame count of 0.
            this.pAnimTilemap_Main[1] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 1, 0, 0, 16.0f);
            this.pAnimTilemap_Main[2] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 2, 0, 0, 16.0f);
            this.pAnimTilemap_Main[3] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 3, 0, 0, 16.0f);
            this.pAnimTilemap_Main[4] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 4, 0, 0, 16.0f);
            this.pAnimTilemap_Main[5] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 5, 0, 0, 16.0f);
            this.pAnimTilemap_Main[6] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 6, 0, 0, 16.0f);
            this.pAnimTilemap_Main[7] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 7, 0, 0, 16.0f);
            this.pAnimTilemap_Main[8] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 8, 0, 0, 16.0f);
            this.pAnimTilemap_Main[9] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 9, 0, 0, 16.0f);

            // Bonus animates 34 frames from its trigger tile map, with the flag argument false
            // unlike the wild's.
            this.pAnimTilemap_Main[KnightsKeepSlotGame.SYMBOL_BONUS] = new AnimatingTileMap(this.pTilemap_BonusTrigger, this.pTilemap_BonusTrigger, 0, 0, 34, 16.0f, false, 0.0f, 0, 0);

            // The free-spin animation array is built the same way, from the same tile maps, as the
            // main one.
            this.pAnimTilemap_Free = new AnimatingTileMap[KnightsKeepSlotGame.SYMBOL_COUNT];

            this.pAnimTilemap_Free[KnightsKeepSlotGame.SYMBOL_WILD] = new AnimatingTileMap(this.pTilemap_Wild, this.pTilemap_Wild, 0, 0, 43, 16.0f, true, 0.0f, 43, 43);

            this.pAnimTilemap_Free[1] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 1, 0, 0, 16.0f);
            this.pAnimTilemap_Free[2] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 2, 0, 0, 16.0f);
            this.pAnimTilemap_Free[3] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 3, 0, 0, 16.0f);
            this.pAnimTilemap_Free[4] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 4, 0, 0, 16.0f);
            this.pAnimTilemap_Free[5] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 5, 0, 0, 16.0f);
            this.pAnimTilemap_Free[6] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 6, 0, 0, 16.0f);
            this.pAnimTilemap_Free[7] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 7, 0, 0, 16.0f);
            this.pAnimTilemap_Free[8] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 8, 0, 0, 16.0f);
            this.pAnimTilemap_Free[9] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 9, 0, 0, 16.0f);

            this.pAnimTilemap_Free[KnightsKeepSlotGame.SYMBOL_BONUS] = new AnimatingTileMap(this.pTilemap_BonusTrigger, this.pTilemap_BonusTrigger, 0, 0, 34, 16.0f, false, 0.0f, 0, 0);
        }

        public override void InitPhantomFonts()
        {
            base.InitPhantomFonts();
        }
        public override void InitPhantomTexts()
        {
            base.InitPhantomTexts();
        }

        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();

            // Each overlay starts fully transparent on tile 0 and parked at (-0.5, -0.5), off the
            // visible area, until PlayBonusHitAnimation moves it.
            for (int i = 0; i < 6; i++)
            {
                this.pSprite_BonusHitOverlay[i] = new PhantomSprite(this.pTilemap_BonusHit);
                this.pSprite_BonusHitOverlay[i].SetFadeLevel(0.0f);
                this.pSprite_BonusHitOverlay[i].SetCurrentTile(0);
                this.pSprite_BonusHitOverlay[i].SetMidPositionXY(-0.5f, -0.5f);
            }

            // The logo is placed near the upper left and drawn at 1.2 times scale.
            // RenderSymbolOverlayLayer hides it in some states.
            this.pSprite_Logo = new PhantomSprite(this.assetMap_KK.pTexture_Logo);
            this.pSprite_Logo.SetMidPosition(new PhantomPoint(0.3359375f, 0.11805555f));
            this.pSprite_Logo.SetFadeLevel(1.0f);
            this.pSprite_Logo.SetScale(1.2f);
        }
        public override void InitButtons()
        {
            base.InitButtons();
        }
        public override void InitAllOtherAssets()
        {
            base.InitAllOtherAssets();
        }
        
        public override void InitCelebrations()
        {
            // The base celebration manager is set up first, then given this game's bonus music,
            // the second bang-up sample and a 500 ms fade-in for free-spin music.
            base.InitCelebrations();

            ((TORVOVANReelBoostSlotCelebrations)this.pSlotCelebrationManager).InitFreeSpinSamples(this.assetMap_KK.pSample_BonusMusic, this.assetMap_RB.pSample_BangUps[1], null);
            ((TORVOVANReelBoostSlotCelebrations)this.pSlotCelebrationManager).SetFreeSpinMusicFadeInDuration(500.0f);
        }

        /// <summary>
        /// Free spins awarded by bonus count: 3 gives 5, 4 gives 12, and 5 or 6 give 25. Any other
        /// count gives 0, which also covers counts below the 3 needed to trigger.
        /// </summary>
        public override int GetNumberOfFreeSpinsWon()
        {
            switch (this.iNumberOfBonusTrigs)
            {
                case 3:
    				return 5;
                case 4:
                    return 12;
				case 5:
					return 25;
				case 6:
					return 25;
				default:
    				return 0;
			}
        }

        /// <summary>
        /// Delay before the trigger transition, used for task 95 unless insta spins cut it to 10.
        /// </summary>
        protected float GetTimeToTriggerTransInBonus()
        {
            return (2187.5f);
        }

        /// <summary>
        /// Three or more counted bonus symbols on the current spin trigger the bonus.
        /// </summary>
        protected override bool GetIsBonusTriggered()
        {
			return (this.iNumberOfBonusTrigs >= 3);
        }

        protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            // The count is read before the base call, so the decision below uses the value as it
            // stood on entry.
            int iNumTrigs = this.iNumberOfBonusTrigs;
            base.AddPrePayBonusRoundsToQueue(theQueue);

            if (iNumTrigs >= 3)
            {
                // Outside free spins a new bonus is queued, while during free spins the same
                // trigger becomes a retrigger.
                if (this.m_bDoingFreeSpins == false)
                {
                    // If the last reel of set 0 shows a bonus symbol, a TIME_TO_LAND_BONUS task is
                    // queued first, and InitBonus runs CheckPayoutStatus for it.
                    int iReelID = this.pListReelSets[0].GetNumberOfReels() - 1;
                    if (this.pListReelSets[0].GetNumberOfSymbolsOnReel(iReelID, KnightsKeepSlotGame.SYMBOL_BONUS) > 0)
                    {
                        BonusInformation rrinfo = new BonusInformation();
                        rrinfo.eTaskType = BonusRoundTasks.BONUS;
                        rrinfo.iUniqueID = KnightsKeepSlotGame.TIME_TO_LAND_BONUS;
                        rrinfo.fTimeToShowTriggered = 812.5f;
                        rrinfo.m_bUsePayoutTaskQueue = false;
                        rrinfo.bNeedsToShowPaylineInfo = false;

                        this.AddBonusToQueue(rrinfo, theQueue);
                    }


                    // Task 95 presents the trigger by highlighting bonus symbols on set 0 in a
                    // blue pay box. InitBonusTriggered plays a bell for it and
                    // RenderSymbolOverlayLayer hides the logo while it runs.
                    BonusInformation tpinfo = new BonusInformation();
                    tpinfo.eTaskType = BonusRoundTasks.BONUS;
                    tpinfo.iUniqueID = 95;
                    tpinfo.fTimeToShowTriggered = ((bInstaSpinsEnabled == true) ? (10.0f) : (this.GetTimeToTriggerTransInBonus()));
                    tpinfo.m_bUsePayoutTaskQueue = false;
                    tpinfo.bNeedsToShowPaylineInfo = false;
                    tpinfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                    tpinfo.line.AddWinningSymbol(KnightsKeepSlotGame.SYMBOL_BONUS);
                    this.SetWinningLinesForBonus(tpinfo, 0);
                    tpinfo.line.payboxColor = new PhantomColor(0.2f, 0.4745098f, 1.0f, 1.0f);
                    this.AddBonusToQueue(tpinfo, theQueue);

                    // The free-spins task carries unique ID 0, the ID GetBonusStatsName names, and
                    // it uses the payout queue.
                    BonusInformation reel = new BonusInformation();
                    reel.eTaskType = BonusRoundTasks.FREE_SPINS;
                    reel.iUniqueID = 0;
                    reel.fTimeToShowTriggered = 0.0f;
                    reel.m_bUsePayoutTaskQueue = true;
                    reel.iFreeSpinCount = this.GetNumberOfFreeSpinsWon();
                    // A count of 25 covers both 5 and 6 bonus symbols, so special event 1 is
                    // broadcast in either case.
                    if (reel.iFreeSpinCount == 25)
                    {
                        SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(1, 1));
                        Debug.Log("Achievement Broadcast: #25   Hit the 25 Free Spins Bonus.  Special Event, ID = 1, Incr. = 1");
                    }
                    reel.bHideHUDItems = false;
                    reel.bNeedsToShowPaylineInfo = true;
                    reel.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                    reel.line.payboxColor = new PhantomColor(0.2f, 0.4745098f, 1.0f, 1.0f);
                    this.SetWinningLinesForBonus(reel, 0);

                    this.AddBonusToQueue(reel, theQueue);
                }
                else
                {
                    // Setting this flag keeps AddPostPayBonusRoundsToQueue from queuing the
                    // end-of-bonus task on this spin.
                    this.bFSRetriggered = true;

                    BonusInformation tpinfo = new BonusInformation();

                    tpinfo.eTaskType = BonusRoundTasks.BONUS;
                    tpinfo.iUniqueID = 97;
                    // Task 97 waits 2000 before showing and highlights bonus symbols on the
                    // free-spin set (1). InitRetriggerBonus then adds the extra spins.
                    tpinfo.fTimeToShowTriggered = 2000.0f;
                    tpinfo.fTimeToTransitionOutOf = (0.0f);
                    tpinfo.m_bUsePayoutTaskQueue = false;
                    tpinfo.bHideHUDItems = false;
                    tpinfo.bNeedsToShowPaylineInfo = false;
                    tpinfo.line.AddWinningSymbol(KnightsKeepSlotGame.SYMBOL_BONUS);
                    this.SetWinningLinesForBonus(tpinfo, 1);
                    this.AddBonusToQueue(tpinfo, theQueue);

                    // Special event 0 is broadcast once for every retrigger.
                    SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(0, 1));
                    Debug.Log("Achievement Broadcast: #24 Retrigger Bonus Round 5 Times.  Special Event, ID = 0, Incr. = 1");

                }
            }
        }

        public override void InitBonusTriggered()
        {
            base.InitBonusTriggered();
            // Tasks 95 and 97 play the same bell sample when triggered.
            if (this.GetCurrentBonusID() == 95)
            {
                this.assetMap_HydraBase.pSAmple_ZBELL_03a2.Play();
            }
            else if (this.GetCurrentBonusID() == 97)
            {
                this.assetMap_HydraBase.pSAmple_ZBELL_03a2.Play();
            }
        }
        protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            base.AddPostPayBonusRoundsToQueue(theQueue);
			// The end-of-bonus task 96 is queued only when the last free spin has been used, free
			// spins are active, and this spin did not retrigger.
			if(m_iNumberOfFreeSpins == 0 && m_bDoingFreeSpins && !bFSRetriggered)
			{
                BonusInformation point = new BonusInformation();
                point.eTaskType = BonusRoundTasks.BONUS;
                point.iUniqueID = 96;
                point.fTimeToShowTriggered = (this.bInstaSpinsEnabled == true) ? (0.0f) : (0.0f);
                point.fTimeToTransitionOutOf = (0.0f);
                point.m_bUsePayoutTaskQueue = false;
                point.bNeedsToShowPaylineInfo = false;
                this.AddBonusToQueue(point, theQueue);
			}			
        }

        protected override void ResetSpinBasedVariables()
        {
            base.ResetSpinBasedVariables();
            // The count starts from zero on each spin, so the landing handlers count only the
            // current spin's bonus symbols.
            this.iNumberOfBonusTrigs = 0;
        }

        public override void ClearOverlaysAndSetSymbolTypes()
        {
            base.ClearOverlaysAndSetSymbolTypes();
            for (int i = 0; i < 6; i++)
            {
                // Each overlay fades from 1 to 0 with zero duration, so it disappears at once.
                this.pSprite_BonusHitOverlay[i].QueueFade(PhantomUtil.PhantomGetTimeMS(), 1.0f, 0.0f, 0.0f);
            }
        }


        public override void InitBonus()
        {
            base.InitBonus();

            if (this.GetCurrentBonusID() == KnightsKeepSlotGame.TIME_TO_LAND_BONUS)
            {
                this.CheckPayoutStatus();
            }
        }
        public override void InitTransInBonus()
        {
            float currentTime = PhantomUtil.PhantomGetTimeMS();
            if (this.bInstaSpinsEnabled == false)
            {
                // The intro loop plays only without insta spins and keeps looping until
                // UpdateTransInBonus fades it out.
                this.pSprite_ReelFrame.QueuePlaySound(currentTime, this.assetMap_KK.pSample_BonusIntroLoop, true);
            }
            // The free-spin reels get a fresh random layout before the transition shows them.
            this.pListReelSets[1].RandomizeReels();
            
            base.InitTransInBonus();
        }
        public override void UpdateTransInBonus()
        {
            float currentTime = PhantomUtil.PhantomGetTimeMS();
            // Once the walk-in transition's actions are complete and the mouse button is up, the
            // intro loop fades out over 500 ms.
            if (this.m_eSubGameState == SubGameState.TRANS_IN_WALK && (this.pSprite_TransitionDummy.ActionsComplete() == true) && PhantomUtil.IsMouseButtonUp())
            {
                this.pSprite_ReelFrame.QueueFadeOutSound(currentTime, 500.0f, this.assetMap_KK.pSample_BonusIntroLoop, false);
            }
            
            base.UpdateTransInBonus();
        }
        public override void InitTransOutBonus()
        {
            // The tally and end sounds start as the bonus ends, and free-spin music stops over 100
            // ms.
            this.assetMap_KK.pSample_BONUS_TALLY.Play();
            this.assetMap_KK.pSample_BonusEnd.Play();
            ((TORVOVANReelBoostSlotCelebrations)this.pSlotCelebrationManager).StopFreeSpinMusic(100.0f);
            
            base.InitTransOutBonus();
        }
        public override void InitRetriggerBonus()
        {
			// The extra spins come from the same award table, using the retriggering spin's count.
			// For example, 4 bonus symbols add 12 spins and show "12".
			AdjustNumberOfFreeSpins(GetNumberOfFreeSpinsWon(), true);
			
            this.pSprite_RetriggerText.SetText(this.GetNumberOfFreeSpinsWon().ToString());
            base.InitRetriggerBonus();
        }
        public override void UpdateBonus()
        {
            base.UpdateBonus();
        }

        public virtual PhantomSample GetBonusTrigSample(int iCurrentNumberBonusTrig)
        {
            // Trigger sounds 1 through 6 match the running bonus count, and any other count
            // returns null.
            switch (iCurrentNumberBonusTrig)
            {
                case 1:
                    return this.assetMap_KK.pSample_BONUS_TRIGGER_1;
                case 2:
                    return this.assetMap_KK.pSample_BONUS_TRIGGER_2;
                case 3:
                    return this.assetMap_KK.pSample_BONUS_TRIGGER_3;
                case 4:
                    return this.assetMap_KK.pSample_BONUS_TRIGGER_4;
                case 5:
                    return this.assetMap_KK.pSample_BONUS_TRIGGER_5;
                case 6:
                    return this.assetMap_KK.pSample_BONUS_TRIGGER_6;
                default:
                    return null;
            }
        }

        public void PlayBonusHitAnimation(float fTime, int iSetID, int iReelID)
        {
            // The reel's overlay is centered on the row where that reel shows its bonus symbol.
            this.pSprite_BonusHitOverlay[iReelID].SetMidPosition(this.GetSymbolMidPosition(iSetID, iReelID, GetSymbolRowOnReel(iSetID, iReelID, KnightsKeepSlotGame.SYMBOL_BONUS)));
            // Starting at fTime, the overlay fades in over 250 ms, plays tiles 0..13, and then
            // drops out over 1 ms at fTime + 875.
            this.pSprite_BonusHitOverlay[iReelID].QueueFade(fTime, 0.0f, 1.0f, 250.0f);
            this.pSprite_BonusHitOverlay[iReelID].QueueTileMapAnimation(fTime, 0, 13, 16.0f);
            this.pSprite_BonusHitOverlay[iReelID].QueueFade(fTime + 875.0f, 1.0f, 0.0f, 1.0f);
        }


        public override void HandleReelLandedEventForMainSet(int iSetID, int iReelID)
        {
            bool bAnticipating = false;
            float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
            // A bonus counts only while a three-symbol trigger is still reachable, that is, while
            // iReelID - 3 <= count. Reels 0..3 always count. Reel 4 needs at least one earlier
            // bonus, so with 0 earlier, 1 <= 0 fails. Reel 5 needs two, so with 2 earlier the
            // check passes and the count reaches 3.
            if (this.GetNumberOfSymbolsOnReel(iSetID, iReelID, KnightsKeepSlotGame.SYMBOL_BONUS) > 0 && iReelID - 3 <= this.iNumberOfBonusTrigs)
            {
                this.iNumberOfBonusTrigs++;

                // The trigger sound is queued on the logo sprite at the current time and chosen by
                // the new count.
                this.pSprite_Logo.QueuePlaySound(PhantomUtil.PhantomGetTimeMS(), this.GetBonusTrigSample(this.iNumberOfBonusTrigs), false);

                if (this.bInstaSpinsEnabled == false)
                {
                    // The hit animation starts 325 ms after landing and is skipped under insta
                    // spins.
                    this.PlayBonusHitAnimation(fCurrentTime + 325.0f, iSetID, iReelID);
                }
            }

            // Once two or more bonus symbols are counted and a later reel remains, that reel gets
            // anticipation instead of the normal landing handling.
            if (this.bInstaSpinsEnabled == false && iReelID >= 0 && iReelID < 5 && this.iNumberOfBonusTrigs > 1)
            {
                this.DoReelAnticipationOnMainReelSet(iReelID + 1);
                bAnticipating = true;
            }

            if (bAnticipating == false)
            {
                base.HandleReelLandedEventForMainSet(iSetID, iReelID);
            }
            else
            {
                // During anticipation the next reel is told to stop with a 1000 delay, and the
                // base landing handler is skipped.
                if (iReelID < 5)
                {
                    this.pListReelSets[iSetID].StopReel(iReelID + 1, 1000.0f);
                }
            }
        }


        public override void HandleReelLandedEventForFreeSet(int iSetID, int iReelID)
        {
            bool bAnticipating = false;
            float fCurrentTime = PhantomUtil.PhantomGetTimeMS();

            if (this.GetNumberOfSymbolsOnReel(iSetID, iReelID, KnightsKeepSlotGame.SYMBOL_BONUS) > 0 && iReelID - 3 <= this.iNumberOfBonusTrigs)
            {
                this.iNumberOfBonusTrigs++;

                // On the free set the trigger sound plays immediately rather than being queued on
                // a sprite.
                this.GetBonusTrigSample(this.iNumberOfBonusTrigs).Play();
                if (this.bInstaSpinsEnabled == false)
                {
                    this.PlayBonusHitAnimation(fCurrentTime + 325.0f, iSetID, iReelID);
                }
            }

            if (this.bInstaSpinsEnabled == false && iReelID >= 0 && iReelID < 5 && this.iNumberOfBonusTrigs > 1)
            {
                this.DoReelAnticipationOnFreeReelSet(iReelID + 1);
                bAnticipating = true;
            }

            // A second anticipation case applies when reel 0 holds more than six of symbol 1 or
            // more than six of symbol 0, and HasPaysOfSymbolOrHigherStillGoing reports true for
            // symbol 1.
            if (iReelID < 5 && (this.GetNumberOfSymbolsOnReel(iSetID, 0, 1) > 6 || this.GetNumberOfSymbolsOnReel(iSetID, 0, 0) > 6))
            {
                if (this.HasPaysOfSymbolOrHigherStillGoing(iSetID, iReelID, 1))
                {
                    bAnticipating = true;
                    this.DoReelAnticipationOnFreeReelSet(iReelID + 1);
                }
            }

            if (bAnticipating == false)
            {
                base.HandleReelLandedEventForFreeSet(iSetID, iReelID);
            }
            else
            {
                if (iReelID < 5)
                {
                    this.pListReelSets[iSetID].StopReel(iReelID + 1, 1000.0f);
                }
            }
        }

        private void RenderReelStuff()
        {
            // Layers draw in this order, so each one is painted over the ones before it.
            this.RenderReelPlateLayer();
            this.RenderGameLogoAndInfoBanners();
            this.RenderPreSymbolLayer();
            this.RenderSymbolsLayer();
            this.RenderSymbolOverlayLayer();
            this.RenderPaylineLayer();
            this.RenderPaylineOverlayLayer();
            this.RenderCreditAndBetInformation();
            this.RenderDashboardInformationText();
			RenderSkittles();
            this.RenderGameOverlay();
        }
        public override void RenderGameLogoAndInfoBanners()
        {
            base.RenderGameLogoAndInfoBanners();
        }
        public override void RenderSymbolOverlayLayer()
        {
            base.RenderSymbolOverlayLayer();
            for (int i = 0; i < 6; i++)
            {
                // All six overlays update and draw every frame, even when faded to zero.
                this.pSprite_BonusHitOverlay[i].Update();
                this.pSprite_BonusHitOverlay[i].Draw();
            }

            // The logo shows only outside a big win, outside free spins and outside task 95.
            if (((TORVOVANReelBoostSlotCelebrations)this.pSlotCelebrationManager).IsDoingBigWin() == false && this.m_bDoingFreeSpins == false && this.GetCurrentBonusID() != 95)
            {
                this.pSprite_Logo.Update();
                this.pSprite_Logo.Draw();
            }
        }
        public override void RenderGameOverlay()
        {
            base.RenderGameOverlay();
        }
        public override void RenderBonusRound()
        {
            // The reels are drawn first so the base bonus rendering appears on top of them.
            this.RenderReelStuff();
            base.RenderBonusRound();
        }
        public override void KillAllParticleSystems()
        {
            base.KillAllParticleSystems();
        }

        public override void FlushAllTextures(float fTime)
        {
            base.FlushAllTextures(fTime);
        }
        protected override void InitPaychartCoords()
        {
            base.InitPaychartCoords();
        }
        public override PhantomSample GetStoryboardMusicSample()
        {
            // No single sample is returned, because StartStoryboardMusic plays its own randomly
            // chosen track.
            return null;
        }

        public override void StartStoryboardMusic(float fFadeInTime)
        {
            base.StartStoryboardMusic(fFadeInTime);

            if (this.m_bDoingFreeSpins == false)
            {
                // Outside free spins a track index is drawn without repeats and stored, so
                // StopStoryboardMusic fades the same track.
                this.iLastRandomNorvaTixMusic = this.pRandom_StoryboardMusicSelector.GetNextIndex();
                this.assetMap_KK.pSamples_StoryboardMusic[this.iLastRandomNorvaTixMusic].Play();
            }
        }
        public override void StopStoryboardMusic(float fFadeOutTime)
        {
            base.StopStoryboardMusic(fFadeOutTime);

            if (this.m_bDoingFreeSpins == false)
            {
                // This relies on iLastRandomNorvaTixMusic having been set by an earlier
                // StartStoryboardMusic call.
                this.assetMap_KK.pSamples_StoryboardMusic[this.iLastRandomNorvaTixMusic].SetFadeOut(fFadeOutTime);
            }
        }
    }
}
