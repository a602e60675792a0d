/*
 * Loads and hands out the art, animation, particle, font and audio assets of a train-themed slot
 * game that has a forty-space board bonus, several pick bonuses and free spins. InitAssetConfigs
 * registers every file of one asset bundle under the names that later lookups use.
 * InitializeAssets reads files registered there and fills the fields the getters depend on: symbol
 * tile maps, fonts, the coordinate and math loaders, dice sprites, and the paytable and tile
 * lookup tables. The getters turn these into sprites, samples, rects and dictionaries, and place
 * most sprites at midpoints that the coordinate loader returns for the _COORDS_ indices. Board
 * spaces are numbered 0 to 39, and the name, colour, tile graphic, voice sample and card tables
 * all share that numbering. A few getters keep their result in a field, so later calls return the
 * same objects.
 */
using System.Collections.Generic;
using UnityEngine;
using Assets;

namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyPartyTrain
{
    /// <summary>
    /// Overrides the two AssetMap hooks. Each hook calls its base version first. Every getter that
    /// touches _pCoordLoader, the fonts, the dice arrays or the lookup dictionaries reads fields
    /// that only InitializeAssets assigns, so calling one of them earlier fails on a null field.
    /// </summary>
    public class MonopolyPartyTrainAssetMap : AssetMap
    {
        /// <summary>
        /// These are indices into the rect list of the coordinate text file, read through
        /// _pCoordLoader; GetRect and GetMidPoint take them. Several getters add an offset to the
        /// first index of a run, such as _COORDS_Reel1 + reel. Elsewhere in the class some of these
        /// constants are also used only for their number, as array sizes, layer numbers, loop
        /// bounds or board space keys, so changing a value here also changes those uses.
        /// </summary>
        private const int _COORDS_ReelPlate = 0;
        private const int _COORDS_PartyTrainLogo = 1;
        private const int _COORDS_ReelFrame1 = 2;
        /// <summary>
        /// Indices 13 to 52 are the forty board spot rects. GetSpotDictionary and GetSpotRects read
        /// rect 13 + n as the spot of board space n, so space 0 is rect 13 and space 39 is rect 52.
        /// </summary>
        private const int _COORDS_ReelFrame2 = 3;
        private const int _COORDS_ReelFrame3 = 4;
        private const int _COORDS_ReelFrame4 = 5;
        private const int _COORDS_ReelFrame5 = 6;
        private const int _COORDS_Reel1 = 7;
        private const int _COORDS_Reel2 = 8;
        private const int _COORDS_Reel3 = 9;
        private const int _COORDS_Reel4 = 10;
        private const int _COORDS_Reel5 = 11;
        private const int _COORDS_SymbolSize = 12;
        private const int _COORDS_HighlightHorizontal1 = 13;
        private const int _COORDS_HighlightHorizontal2 = 14;
        private const int _COORDS_HighlightHorizontal3 = 15;
        private const int _COORDS_HighlightHorizontal4 = 16;
        private const int _COORDS_HighlightHorizontal5 = 17;
        private const int _COORDS_HighlightCorner1 = 18;
        private const int _COORDS_HighlightVerticle1 = 19;
        private const int _COORDS_HighlightVerticle2 = 20;
        private const int _COORDS_HighlightVerticle3 = 21;
        private const int _COORDS_HighlightVerticle4 = 22;
        private const int _COORDS_HighlightVerticle5 = 23;
        private const int _COORDS_HighlightVerticle6 = 24;
        private const int _COORDS_HighlightVerticle7 = 25;
        private const int _COORDS_HighlightVerticle8 = 26;
        private const int _COORDS_HighlightVerticle9 = 27;
        private const int _COORDS_HighlightCorner2 = 28;
        private const int _COORDS_HighlightHorizontal6 = 29;
        private const int _COORDS_HighlightHorizontal7 = 30;
        private const int _COORDS_HighlightHorizontal8 = 31;
        private const int _COORDS_HighlightHorizontal9 = 32;
        private const int _COORDS_HighlightHorizontal10 = 33;
        private const int _COORDS_HighlightHorizontal11 = 34;
        private const int _COORDS_HighlightHorizontal12 = 35;
        private const int _COORDS_HighlightHorizontal13 = 36;
        private const int _COORDS_HighlightHorizontal14 = 37;
        private const int _COORDS_HighlightCorner3 = 38;
        private const int _COORDS_HighlightVerticle10 = 39;
        private const int _COORDS_HighlightVerticle11 = 40;
        private const int _COORDS_HighlightVerticle12 = 41;
        private const int _COORDS_HighlightVerticle13 = 42;
        private const int _COORDS_HighlightVerticle14 = 43;
        private const int _COORDS_HighlightVerticle15 = 44;
        private const int _COORDS_HighlightVerticle16 = 45;
        private const int _COORDS_HighlightVerticle17 = 46;
        private const int _COORDS_HighlightVerticle18 = 47;
        private const int _COORDS_HighlightCorner4 = 48;
        private const int _COORDS_HighlightHorizontal15 = 49;
        private const int _COORDS_HighlightHorizontal16 = 50;
        private const int _COORDS_HighlightHorizontal17 = 51;
        private const int _COORDS_HighlightHorizontal18 = 52;
        /// <summary>
        /// Indices 53 to 96 are forty-four train positions. GetTrainSpotDictionary reads them as 53
        /// + n for n from 0 to 43.
        /// </summary>
        private const int _COORDS_GBTrainA1 = 53;
        private const int _COORDS_GBTrainA2 = 54;
        private const int _COORDS_GBTrainA3 = 55;
        private const int _COORDS_GBTrainA4 = 56;
        private const int _COORDS_GBTrainA5 = 57;
        private const int _COORDS_GBTrainA6 = 58;
        private const int _COORDS_GBTrainA7 = 59;
        private const int _COORDS_GBTrainA8 = 60;
        private const int _COORDS_GBTrainA9 = 61;
        private const int _COORDS_GBTrainA10 = 62;
        private const int _COORDS_GBTrainA11 = 63;
        private const int _COORDS_GBTrainA12 = 64;
        private const int _COORDS_GBTrainA13 = 65;
        private const int _COORDS_GBTrainA14 = 66;
        private const int _COORDS_GBTrainA15 = 67;
        private const int _COORDS_GBTrainA16 = 68;
        private const int _COORDS_GBTrainA17 = 69;
        private const int _COORDS_GBTrainA18 = 70;
        private const int _COORDS_GBTrainA19 = 71;
        private const int _COORDS_GBTrainA20 = 72;
        private const int _COORDS_GBTrainA21 = 73;
        private const int _COORDS_GBTrainA22 = 74;
        private const int _COORDS_GBTrainA23 = 75;
        private const int _COORDS_GBTrainA24 = 76;
        private const int _COORDS_GBTrainA25 = 77;
        private const int _COORDS_GBTrainA26 = 78;
        private const int _COORDS_GBTrainA27 = 79;
        private const int _COORDS_GBTrainA28 = 80;
        private const int _COORDS_GBTrainA29 = 81;
        private const int _COORDS_GBTrainA30 = 82;
        private const int _COORDS_GBTrainA31 = 83;
        private const int _COORDS_GBTrainA32 = 84;
        private const int _COORDS_GBTrainA33 = 85;
        private const int _COORDS_GBTrainA34 = 86;
        private const int _COORDS_GBTrainA35 = 87;
        private const int _COORDS_GBTrainA36 = 88;
        private const int _COORDS_GBTrainA37 = 89;
        private const int _COORDS_GBTrainA38 = 90;
        private const int _COORDS_GBTrainA39 = 91;
        private const int _COORDS_GBTrainA40 = 92;
        private const int _COORDS_GBTrainA41 = 93;
        private const int _COORDS_GBTrainA42 = 94;
        private const int _COORDS_GBTrainA43 = 95;
        private const int _COORDS_GBTrainA44 = 96;
        private const int _COORDS_GameTilePanelBottomA = 97;
        private const int _COORDS_GameTilePanelLeftA = 98;
        private const int _COORDS_GameTilePanelRight = 99;
        private const int _COORDS_GameTilePanelTopA = 100;
        private const int _COORDS_BlackBoxColorFill = 101;
        private const int _COORDS_GBCardDiceRoll = 102;
        private const int _COORDS_SmallMultiFont3 = 103;
        private const int _COORDS_GBCard = 104;
        private const int _COORDS_MultiFontRect4 = 105;
        private const int _COORDS_SmallMultiGreyFont1 = 106;
        private const int _COORDS_SmallMultiGreyFont2 = 107;
        private const int _COORDS_GreenCardFontRect = 108;
        private const int _COORDS_MultiFontRect5 = 109;
        private const int _COORDS_TrainMoviePosition = 110;
        private const int _COORDS_GameTilePosition1 = 111;
        private const int _COORDS_GameTilePosition6 = 112;
        private const int _COORDS_MultiGlow = 113;
        private const int _COORDS_Wheel = 114;
        private const int _COORDS_WheelCenter = 115;
        private const int _COORDS_MultiFontRect2 = 116;
        private const int _COORDS_MultiFontRect3 = 117;
        private const int _COORDS_PickMessageFont = 118;
        private const int _COORDS_PickTitle = 119;
        private const int _COORDS_Attach_MultiFont = 120;
        private const int _COORDS_Attach_MultiGreyFont = 121;
        private const int _COORDS_CardWidth = 122;
        private const int _COORDS_TotalCard = 123;
        private const int _COORDS_SmallMultiFont = 124;
        private const int _COORDS_CPickTwentyX1 = 125;
        /// <summary>
        /// Its value, 126, is also the lower bound of the loop in InitAssetConfigs that registers
        /// the numbered voice clips mm126 to mm149.
        /// </summary>
        private const int _COORDS_CPickTwentyX2 = 126;
        private const int _COORDS_CPickTwentyX3 = 127;
        private const int _COORDS_CPickTwentyX4 = 128;
        private const int _COORDS_CPickTwentyX5 = 129;
        private const int _COORDS_CPickTwentyX6 = 130;
        private const int _COORDS_MeterCenter = 131;
        private const int _COORDS_MeterRight = 132;
        private const int _COORDS_MeterLeft = 133;
        private const int _COORDS_PiackACharacter = 134;
        private const int _COORDS_ExtraAt = 135;
        private const int _COORDS_CPickThreeX = 136;
        private const int _COORDS_SmallMultiFont2 = 137;
        /// <summary>
        /// Six consecutive rects, 138 to 143, that GetCharacterPickemButtonRects reads as 138 + n
        /// for the character pick buttons.
        /// </summary>
        private const int _COORDS_CharacterClickRect1 = 138;
        private const int _COORDS_CharacterClickRect2 = 139;
        private const int _COORDS_CharacterClickRect3 = 140;
        private const int _COORDS_CharacterClickRect4 = 141;
        private const int _COORDS_CharacterClickRect5 = 142;
        private const int _COORDS_CharacterClickRect6 = 143;
        private const int _COORDS_CommunityChestMeter = 144;
        private const int _COORDS_FiveChest = 145;
        private const int _COORDS_SmallMultiFont4 = 146;
        private const int _COORDS_CommunityMeterFont1 = 147;
        private const int _COORDS_CommunityMeterFont2 = 148;
        /// <summary>
        /// Button clip rects in three groups: 149 and 150 for GetElectricWaterButtonRect, 151 to
        /// 154 for GetBWPPButtonRects, and 155 to 159 for GetFourCornersButtonRect. The last two
        /// getters add the button number to the first index of their group. The value 149 also
        /// closes the voice clip loop in InitAssetConfigs.
        /// </summary>
        private const int _COORDS_PickTwoClipRect1 = 149;
        private const int _COORDS_PickTwoClipRect2 = 150;
        private const int _COORDS_PickFourClipRect1 = 151;
        private const int _COORDS_PickFourClipRect2 = 152;
        private const int _COORDS_PickFourClipRect3 = 153;
        private const int _COORDS_PickFourClipRect4 = 154;
        private const int _COORDS_PickFiveClipRect1copy = 155;
        private const int _COORDS_PickFiveClipRect2 = 156;
        private const int _COORDS_PickFiveClipRect3 = 157;
        private const int _COORDS_PickFiveClipRect4 = 158;
        private const int _COORDS_PickFiveClipRect5 = 159;
        /// <summary>
        /// Indices 170 to 218 are the help page rects; SetupPaychartRects groups them into pages 0
        /// to 9.
        /// </summary>
        private const int _COORDS_TallyScreen = 160;
        private const int _COORDS_ReadingRRTally = 161;
        private const int _COORDS_MultiFontRect6 = 162;
        private const int _COORDS_ATTACH_MultiGreyFont1 = 163;
        private const int _COORDS_ATTACH_MultiGreyFont2 = 164;
        private const int _COORDS_ATTACH_MultiGreyFont3 = 165;
        private const int _COORDS_ATTACH_MultiGreyFont4 = 166;
        private const int _COORDS_ATTACH_MultiGreyFont5 = 167;
        private const int _COORDS_ATTACH_MultiGreyFont6 = 168;
        private const int _COORDS_ATTACH_MultiGreyFont7 = 169;
        private const int _COORDS_HelpLogo = 170;
        private const int _COORDS_HelpTORVOVAN = 171;
        private const int _COORDS_PayTable = 172;
        private const int _COORDS_HelpText1 = 173;
        private const int _COORDS_HelpSymbol1 = 174;
        private const int _COORDS_HelpSymbol2 = 175;
        private const int _COORDS_HelpSymbol3 = 176;
        private const int _COORDS_HelpSymbol4 = 177;
        private const int _COORDS_HelpSymbol5 = 178;
        private const int _COORDS_HelpSymbol6 = 179;
        private const int _COORDS_HelpSymbol7 = 180;
        private const int _COORDS_HelpText2 = 181;
        private const int _COORDS_MoveFeature = 182;
        private const int _COORDS_HelpText3 = 183;
        private const int _COORDS_HelpText4 = 184;
        private const int _COORDS_WaterWorksAndElectricCompany = 185;
        private const int _COORDS_HelpText5 = 186;
        private const int _COORDS_HelpText6 = 187;
        private const int _COORDS_ChanceAndCommunity = 188;
        private const int _COORDS_HelpText7 = 189;
        private const int _COORDS_HelpText8 = 190;
        private const int _COORDS_ParkPlaceAndBoardWalk = 191;
        private const int _COORDS_HelpText9 = 192;
        private const int _COORDS_HelpText10 = 193;
        private const int _COORDS_HelpText11 = 194;
        private const int _COORDS_GoGoToJailAndFreeParking = 195;
        private const int _COORDS_HelpText12 = 196;
        private const int _COORDS_HelpText13 = 197;
        private const int _COORDS_HelpText14 = 198;
        private const int _COORDS_FreeSpins = 199;
        private const int _COORDS_HelpText15 = 200;
        private const int _COORDS_HelpText16 = 201;
        private const int _COORDS_HelpText17 = 202;
        private const int _COORDS_ContinuedToTheNextPage = 203;
        private const int _COORDS_FreeSpinsContinued = 204;
        private const int _COORDS_HelpText18 = 205;
        private const int _COORDS_HelpText19 = 206;
        private const int _COORDS_HelpText20 = 207;
        private const int _COORDS_HelpText21 = 208;
        private const int _COORDS_HelpText22 = 209;
        private const int _COORDS_HelpText23 = 210;
        private const int _COORDS_HelpText24 = 211;
        private const int _COORDS_WinLines = 212;
        private const int _COORDS_HelpText25 = 213;
        private const int _COORDS_HelpText26 = 214;
        private const int _COORDS_HelpText27 = 215;
        private const int _COORDS_HelpPay1 = 216;
        private const int _COORDS_HelpPay2 = 217;
        private const int _COORDS_HelpPay3 = 218;
        /// <summary>
        /// One past the last index, 218, so it equals the number of rect indices listed above.
        /// </summary>
        private const int _COORDS_COUNT = 219;
        #region Fields

        /// <summary>
        /// Maps help page 0 to 9 to the rect indices drawn on that page. SetupPaychartRects fills
        /// it, and GetPaychartRectsForPage and GetPaychartTexturesForPage both read it.
        /// </summary>
        private Dictionary<int, int[]> _iDictionary_PaychartRectsCoordsEnums = null;
        /// <summary>
        /// Maps each help page to texture names and is kept parallel to the rect dictionary: name n
        /// of a page is drawn in rect n of the same page. GetPaychartTexturesForPage sizes its
        /// result from the rect array, so both arrays of a page must have the same length.
        /// </summary>
        private Dictionary<int, string[]> _pTextureDictionary_PaychartTexturesStrings = null;

        /// <summary>
        /// InitializeAssets builds these, one tile map per symbol id from 0 to 10. The free spins
        /// array holds separate AnimatingTileMap objects built from the same texture names.
        /// </summary>
        public AnimatingTileMap[] pAnimTileMap_MainStaticSymbols;
        public AnimatingTileMap[] pAnimTileMap_FreeStaticSymbols;
        /// <summary>
        /// All five fonts come from the single Font1 file and differ only in the name prefix passed
        /// to GetPhantomFont.
        /// </summary>
        private PhantomFont _pFont_MultiFont;
        private PhantomFont _pFont_MultiGreyFont;
        private PhantomFont _pFont_SmallMultiFont;
        private PhantomFont _pFont_GreenCardFont;
        private PhantomFont _pFont_PickMessageFont;

        /// <summary>
        /// GetMainGameTrains fills this on its first call and returns it unchanged afterwards. The
        /// four looping train sprites are therefore the same objects for every caller, including
        /// both sets of board intros.
        /// </summary>
        private PhantomSprite[] _pSprite_MainTrains;
        /// <summary>
        /// Six prebuilt particle sprites per die, created once in InitializeAssets and indexed by
        /// face value minus one in GetDiceForResult.
        /// </summary>
        private PhantomSprite[] _pSprite_LeftDice;
        private PhantomSprite[] _pSprite_RightDice;
        /// <summary>
        /// GetAnticipations fills this only when bBase and bFirst are both true, with one particle
        /// sprite per reel. With bBase true and bFirst false it fills the array below instead.
        /// Entries stay null until the matching call has run.
        /// </summary>
        private PhantomSprite[] _pSpriteArray_AntParticles = new PhantomSprite[5];
        private PhantomSprite[] _pSpriteArray_AntParticles_Free = new PhantomSprite[5];
        private PhantomSample[] _pSampleArray_PropertyNames;
        private PhantomSprite pSpriteArray_MainTrains;

        private PhantomSprite _pSprite_ReelFrame;

        /// <summary>
        /// Maps a board space number to its tile graphic texture. InitializeAssets fills it and
        /// GetPropertyCards reads it; that method indexes it directly for spaces 5, 15, 25 and 35,
        /// so those four keys must be present.
        /// </summary>
        private Dictionary<int, PhantomTexture> _pDictionary_GameTilePositionGraphic;
        /// <summary>
        /// Assigned in InitializeAssets. Every getter that places a sprite from the coordinate
        /// table or returns a rect goes through it.
        /// </summary>
        private CoordLoader _pCoordLoader;
        private MathLoader _pMathLoader;
        /// <summary>
        /// Each GetAnticipations call with bBase false appends five two-element arrays, one per
        /// reel. No method of this class removes entries, so the list grows by five per such call.
        /// </summary>
        private List<PhantomSprite[]> _pSpriteList_AntParticlesFree = new List<PhantomSprite[]>();
        
        /// <summary>
        /// Fetched on first use by GetAnticipationSample and kept, so every call returns the same
        /// sample object. _pSample_WheelSpin works the same way for GetWheelSpinSample.
        /// </summary>
        private PhantomSample _pSample_Anticipation;
        private PhantomSample _pSample_WheelSpin;
        #endregion

        /// <summary>
        /// Passes the atlas to AssetMap; all setup work happens in the two overrides.
        /// </summary>
        public MonopolyPartyTrainAssetMap(Atlas atlas) : base(atlas)
        {
        }

        /// <summary>
        /// Registers every file the bundle must load in one AssetConfig. The keys given here are
        /// the names that InitializeAssets and the getters later pass to GetAeComposition,
        /// GetNewParticleSystem, GetPhantomSample, GetCoordLoader and GetMathLoader, so a name
        /// requested there must match an entry here.
        /// </summary>
        protected override void InitAssetConfigs()
        {
            base.InitAssetConfigs();

            // Every file below is added to this single config. It reaches assetConfigs only on the
            // last line, after the whole file list is in place.
            AssetConfig pAssetConfig_Base = new AssetConfig("MonopolyPartyTrain.unity3d");

            AssetMapHelper.AddJsonFilesToAssetConfig(pAssetConfig_Base, "Alpha", 2);
            AssetMapHelper.AddJsonFilesToAssetConfig(pAssetConfig_Base, "AlphaCompressed", 1);
            AssetMapHelper.AddJsonFilesToAssetConfig(pAssetConfig_Base, "NonAlpha", 5);
            AssetMapHelper.AddJsonFilesToAssetConfig(pAssetConfig_Base, "NonAlphaCompressed", 2);
            // The font file that the five GetPhantomFont calls in InitializeAssets read by name.
            pAssetConfig_Base.AddFileToLoad(new JsonAssetData("Font1"));
            // AE compositions are wrapped together with the view width and height.
            // GetAeComposition later looks each one up by the name given here, and many getters
            // clone the result before changing it or wrapping it in a sprite.
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("GameBoardCoordsAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("ReelFrameAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("GBCardCoordsAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("GameTilesAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("CardFlipAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("CardFourShuffleAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("CardGreyAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("CardPickGlowAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("Pick2CardCoordsAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("Pick5CardCoordsAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("SymbolBonusHitAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("SymbolWildData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("PickemTallyAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("WheelTabAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("CowAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("PartyTrains_TrainA_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("PartyTrains_TrainB_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("PartyTrains_TrainC_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("PartyTrains_TrainD_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("TrainATransitionGameBoardAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("TrainBTransitionGameBoardAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("TrainCTransitionGameBoardAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("TrainDTransitionGameBoardAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("GreenTrainGlowAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("YellowTrainGlowAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("BlueTrainGlowAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("PurpleTrainGlowAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("CommunityChestFiveXAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("CommunityChestTenXAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("CommunityChestFifteenXAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("CommunityChestTwentyXAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("CommunityChestThirtyXAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("BigWinAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("MoooveFeatureAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("CardRevealAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("ChanceWildAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("ChanceQuestionMarkAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("PartyTrainHotRodPickEmAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("PartyTrainDragonPickEmAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("PartyTrainFuturamaPickEmAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("PartyTrainChooChooPickEmAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("CharacterPickGlowAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("TrainATransitionPickemAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("TrainBTransitionPickemAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("TrainCTransitionPickemAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("TrainDTransitionPickemAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("CPickTwoXAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("CPickThreeXAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("CPickFiveXAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("CPickTenXAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("CPickTwentyXAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("CPickThirtyXAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("CPickWild1AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("CPickWild2AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("RollDiceButtonRiseAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("RollDiceButtonGlowAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("AnticipationAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("WildAnticipationAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            // Particle systems. The twelve dice entries, LeftDice_1 to LeftDice_6 and RightDice_1
            // to RightDice_6, are turned into sprites once in InitializeAssets by building each
            // name from a loop index.
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("BigWin_Money", typeof(NewPhantomParticleSystem)));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("ChanceParticles", typeof(NewPhantomParticleSystem)));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("Anticipation", typeof(NewPhantomParticleSystem)));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("CharacterPickNumberParticle", typeof(NewPhantomParticleSystem)));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("LeftDice_1", typeof(NewPhantomParticleSystem)));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("LeftDice_2", typeof(NewPhantomParticleSystem)));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("LeftDice_3", typeof(NewPhantomParticleSystem)));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("LeftDice_4", typeof(NewPhantomParticleSystem)));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("LeftDice_5", typeof(NewPhantomParticleSystem)));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("LeftDice_6", typeof(NewPhantomParticleSystem)));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("RightDice_1", typeof(NewPhantomParticleSystem)));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("RightDice_2", typeof(NewPhantomParticleSystem)));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("RightDice_3", typeof(NewPhantomParticleSystem)));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("RightDice_4", typeof(NewPhantomParticleSystem)));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("RightDice_5", typeof(NewPhantomParticleSystem)));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("RightDice_6", typeof(NewPhantomParticleSystem)));
            pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("WildAnticipation", typeof(NewPhantomParticleSystem)));
            // Each audio entry has a lookup key, which GetPhantomSample is later called with, and
            // a clip name. Every key in this method carries the SND_ prefix in front of the clip
            // name.
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_REEL01", "REEL01", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_REEL02", "REEL02", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_REEL03", "REEL03", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_train_whistle_1", "train_whistle_1", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_reelstop", "reelstop", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_BONUS_TRIGGER_DRUM_ROLL", "BONUS_TRIGGER_DRUM_ROLL", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_BONUS_TRIGGER_DRUM_CRASH", "BONUS_TRIGGER_DRUM_CRASH", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_Wild_Hit", "Wild_Hit", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_BANGUP_01_LOOP", "BANGUP_01_LOOP", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_BANGUP_02_LOOP", "BANGUP_02_LOOP", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_BANGUP_03_LOOP", "BANGUP_03_LOOP", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_BANGUP_04_LOOP", "BANGUP_04_LOOP", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_BANGUP_05_LOOP", "BANGUP_05_LOOP", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_BANGUP_01_STINGER", "BANGUP_01_STINGER", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_BANGUP_02_STINGER", "BANGUP_02_STINGER", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_BANGUP_03_STINGER", "BANGUP_03_STINGER", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_BANGUP_04_STINGER", "BANGUP_04_STINGER", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_BANGUP_05_STINGER", "BANGUP_05_STINGER", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_Big_Win", "Big_Win", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_bu_groove1", "bu_groove1", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_JackpotStation2_TrainTransistion", "JackpotStation2_TrainTransistion", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_space_move", "space_move", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_JackpotStation2_Mooove", "JackpotStation2_Mooove", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_JackpotStation2_Chug_Music", "JackpotStation2_Chug_Music", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_en_US_Now_On_The_Short_Line_Everybody_Grab_A_Seat", "en_US_Now_On_The_Short_Line_Everybody_Grab_A_Seat", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_en_US_Now_Boarding_The_Reading_Railroad", "en_US_Now_Boarding_The_Reading_Railroad", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_en_US_Now_Changing_To_The_Pennsylvania", "en_US_Now_Changing_To_The_Pennsylvania", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_en_US_en_US_Switching_To_The_B_and_O_Railroad_I_Like_This_Train", "en_US_Switching_To_The_B_and_O_Railroad_I_Like_This_Train", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_en_US_mm05", "en_US_mm05", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_en_US_mm064", "en_US_mm064", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_en_US_PTPW_MM045", "en_US_PTPW_MM045", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_en_US_PTPW_MM046", "en_US_PTPW_MM046", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_en_US_TB_WATER_WORKS", "en_US_TB_WATER_WORKS", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_en_US_PTPW_MM047", "en_US_PTPW_MM047", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_en_US_PTPW_MM048", "en_US_PTPW_MM048", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_en_US_PTPW_MM049", "en_US_PTPW_MM049", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_en_US_PTPW_MM050", "en_US_PTPW_MM050", AssetType.Audio));
            // Registers the numbered voice clips mm126 to mm149, 24 in all, by using the values
            // 126 and 149 of these two constants as inclusive bounds. GetPropertyNameDictionary
            // asks for many of these keys, for example mm129 and mm149.
            for (int i = _COORDS_CPickTwentyX2; i <= _COORDS_PickTwoClipRect1; i++)
            {
                // Key and clip name differ only in the SND_ prefix. For i = 133 this gives the key
                // SND_en_US_mm133 and the clip en_US_mm133.
                pAssetConfig_Base.AddFileToLoad(new AssetData("SND_en_US_mm" + i.ToString(), "en_US_mm" + i.ToString(), AssetType.Audio));
            }
            // mm169 and mm170 lie outside the loop range, so they are added one by one.
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_en_US_mm169", "en_US_mm169", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_en_US_mm170", "en_US_mm170", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_en_US_PTPW_MM051", "en_US_PTPW_MM051", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_Jackpot_Station_2_Picking_Bonus_Credit", "Jackpot_Station_2_Picking_Bonus_Credit", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_Jackpot_Station_2_Picking_Bonus_Multiplier", "Jackpot_Station_2_Picking_Bonus_Multiplier", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_Jackpot_Station_2_Picking_Bonus_Music_End", "Jackpot_Station_2_Picking_Bonus_Music_End", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_Jackpot_Station_2_Picking_Bonus_Music_Loop", "Jackpot_Station_2_Picking_Bonus_Music_Loop", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_Card_Shuffle", "Card_Shuffle", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_All_Aboard_Welcome", "All_Aboard_Welcome", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_Spin_Cycle", "Spin_Cycle", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_WHEEL_SPIN_END", "WHEEL_SPIN_END", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_en_US_How_Many_Wilds_Will_You_Get", "en_US_How_Many_Wilds_Will_You_Get", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_en_US_Here_Come_The_Wilds", "en_US_Here_Come_The_Wilds", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_Chance_SFX", "Chance_SFX", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_Chance_SFX_REELS", "Chance_SFX_REELS", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_Community_Chest_Bonus_Credits", "Community_Chest_Bonus_Credits", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_Community_Chest_Drop", "Community_Chest_Drop", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_Community_Chest_Spin_Total", "Community_Chest_Spin_Total", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_Community_Chest_Win", "Community_Chest_Win", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_JackpotStation2_Freespins_Awarded", "JackpotStation2_Freespins_Awarded", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_Free_Spins_Awarded_SFX", "Free_Spins_Awarded_SFX", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_JackpotStation2_Roll_Dice", "JackpotStation2_Roll_Dice", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_JackpotStation2_Bonus_Funk_Loop", "JackpotStation2_Bonus_Funk_Loop", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_JackpotStation2_Bonus_Funk_End", "JackpotStation2_Bonus_Funk_End", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_en_US_Here_We_Go", "en_US_Here_We_Go", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_en_US_Let_s_Roll_The_Dice", "en_US_Let_s_Roll_The_Dice", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_en_US_Let_s_Roll_Them_Again", "en_US_Let_s_Roll_Them_Again", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_en_US_Roll_Again", "en_US_Roll_Again", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_en_US_Now_Your_Short_Line_Bonus_Roll", "en_US_Now_Your_Short_Line_Bonus_Roll", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_en_US_Another_Roll", "en_US_Another_Roll", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_en_US_10x", "en_US_10x", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_en_US_20x", "en_US_20x", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_en_US_Two_Wild_Reels", "en_US_Two_Wild_Reels", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_en_US_Wild_Reel", "en_US_Wild_Reel", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_Wild_Reel_SFX", "Wild_Reel_SFX", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_JackpotStation2_PickCharacter", "JackpotStation2_PickCharacter", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_FS_BANGUP_LOOP", "FS_BANGUP_LOOP", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_FS_BANGUP_STINGER", "FS_BANGUP_STINGER", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_en_US_Free_Spins_Awarded_B_and_O", "en_US_Free_Spins_Awarded_B_and_O", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_en_US_Free_Spins_Awarded_Pennsylvania", "en_US_Free_Spins_Awarded_Pennsylvania", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_en_US_Free_Spins_Awarded_Reading", "en_US_Free_Spins_Awarded_Reading", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_en_US_Free_Spins_Awarded_Short_Line", "en_US_Free_Spins_Awarded_Short_Line", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_en_US_Chugga_Chugga_Cha_Ching", "en_US_Chugga_Chugga_Cha_Ching", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_en_US_Whoa_Now_You_re_Riding_In_First_Class", "en_US_Whoa_Now_You_re_Riding_In_First_Class", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_en_US_That_s_A_Whole_Lotta_Train_Fare", "en_US_That_s_A_Whole_Lotta_Train_Fare", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_Big_Win_OUTRO", "Big_Win_OUTRO", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_en_US_Round_And_Round_She_Goes", "en_US_Round_And_Round_She_Goes", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_en_US_Let_s_Spin_That_Wheel", "en_US_Let_s_Spin_That_Wheel", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_en_US_Keep_Picking_2", "en_US_Keep_Picking_2", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_en_US_KEEPPICKING_2", "en_US_KEEPPICKING_2", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_en_US_KEEPPICKING_3", "en_US_KEEPPICKING_3", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_en_US_Pick_A_Card", "en_US_Pick_A_Card", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_en_US_Pick_A_Card_For_A_Multiplier", "en_US_Pick_A_Card_For_A_Multiplier", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_en_US_Pick_A_Card_Until_You_Find_A_Multiplier", "en_US_Pick_A_Card_Until_You_Find_A_Multiplier", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_en_US_Pick_A_Card_Until_You_Find_Credits", "en_US_Pick_A_Card_Until_You_Find_Credits", AssetType.Audio));
            pAssetConfig_Base.AddFileToLoad(new AssetData("SND_en_US_pick_idle_2", "en_US_pick_idle_2", AssetType.Audio));

            // Two text assets: the coordinate table that GetCoordLoader reads and the data that
            // GetMathLoader reads, both in InitializeAssets.
            pAssetConfig_Base.AddFileToLoad(new AssetData("MonopolyPartyTrainCoords", AssetType.Text));
            pAssetConfig_Base.AddFileToLoad(new AssetData("MonopolyPartyTrain96", AssetType.Text));

            // The config is appended only after every file is added, so it is handed over with its
            // full file list.
            assetConfigs.Add(pAssetConfig_Base);
        }

        /// <summary>
        /// Fills the fields that the getters read. The order matters only where a step reads a
        /// field: the coordinate loader is assigned before any getter can use it, and the two
        /// paychart setup calls store only ints and strings. The dice sprites and the tile graphic
        /// table are built here once and reused on every later call.
        /// </summary>
        protected override void InitializeAssets()
        {
            base.InitializeAssets();

            // The tile graphic table is created up front and filled at the end of this method with
            // board space keys.
            _pDictionary_GameTilePositionGraphic = new Dictionary<int, PhantomTexture>();

            // GetPhantomTileMap takes an array of texture names, so each symbol gets a one-name
            // array.
            string[] strArray_SymbolA = { "SymbolA" };
            string[] strArray_SymbolB = { "SymbolB" };
            string[] strArray_SymbolBonus = { "SymbolBonus" };
            string[] strArray_SymbolC = { "SymbolC" };
            string[] strArray_SymbolD = { "SymbolD" };
            string[] strArray_SymbolE = { "SymbolE" };
            string[] strArray_SymbolF = { "SymbolF" };
            string[] strArray_SymbolG = { "SymbolG" };
            string[] strArray_SymbolH = { "SymbolH" };
            string[] strArray_SymbolScatter = { "SymbolScatter" };
            string[] strArray_SymbolWild = { "SymbolWild" };

            // Both arrays have length 11, the value of _COORDS_Reel5, which holds symbol ids 0 to
            // 10.
            pAnimTileMap_MainStaticSymbols = new AnimatingTileMap[_COORDS_Reel5];
            pAnimTileMap_FreeStaticSymbols = new AnimatingTileMap[_COORDS_Reel5];
            // The slot number is the symbol id: 0 wild, 1 scatter, 2 to 8 symbols A to G, 9 symbol
            // H and 10 bonus. The bonus entry is written before H but goes to the higher index.
            pAnimTileMap_MainStaticSymbols[0] = new AnimatingTileMap(GetPhantomTileMap(strArray_SymbolWild));
            pAnimTileMap_MainStaticSymbols[1] = new AnimatingTileMap(GetPhantomTileMap(strArray_SymbolScatter));
            pAnimTileMap_MainStaticSymbols[2] = new AnimatingTileMap(GetPhantomTileMap(strArray_SymbolA));
            pAnimTileMap_MainStaticSymbols[3] = new AnimatingTileMap(GetPhantomTileMap(strArray_SymbolB));
            pAnimTileMap_MainStaticSymbols[4] = new AnimatingTileMap(GetPhantomTileMap(strArray_SymbolC));
            pAnimTileMap_MainStaticSymbols[5] = new AnimatingTileMap(GetPhantomTileMap(strArray_SymbolD));
            pAnimTileMap_MainStaticSymbols[6] = new AnimatingTileMap(GetPhantomTileMap(strArray_SymbolE));
            pAnimTileMap_MainStaticSymbols[7] = new AnimatingTileMap(GetPhantomTileMap(strArray_SymbolF));
            pAnimTileMap_MainStaticSymbols[8] = new AnimatingTileMap(GetPhantomTileMap(strArray_SymbolG));
            // Index 10 here is only the numeric value of _COORDS_Reel4, not a reel rect.
            pAnimTileMap_MainStaticSymbols[_COORDS_Reel4] = new AnimatingTileMap(GetPhantomTileMap(strArray_SymbolBonus));
            pAnimTileMap_MainStaticSymbols[9] = new AnimatingTileMap(GetPhantomTileMap(strArray_SymbolH));

            // Same id layout as the main set, built from new AnimatingTileMap objects.
            pAnimTileMap_FreeStaticSymbols[0] = new AnimatingTileMap(GetPhantomTileMap(strArray_SymbolWild));
            pAnimTileMap_FreeStaticSymbols[1] = new AnimatingTileMap(GetPhantomTileMap(strArray_SymbolScatter));
            pAnimTileMap_FreeStaticSymbols[2] = new AnimatingTileMap(GetPhantomTileMap(strArray_SymbolA));
            pAnimTileMap_FreeStaticSymbols[3] = new AnimatingTileMap(GetPhantomTileMap(strArray_SymbolB));
            pAnimTileMap_FreeStaticSymbols[4] = new AnimatingTileMap(GetPhantomTileMap(strArray_SymbolC));
            pAnimTileMap_FreeStaticSymbols[5] = new AnimatingTileMap(GetPhantomTileMap(strArray_SymbolD));
            pAnimTileMap_FreeStaticSymbols[6] = new AnimatingTileMap(GetPhantomTileMap(strArray_SymbolE));
            pAnimTileMap_FreeStaticSymbols[7] = new AnimatingTileMap(GetPhantomTileMap(strArray_SymbolF));
            pAnimTileMap_FreeStaticSymbols[8] = new AnimatingTileMap(GetPhantomTileMap(strArray_SymbolG));
            pAnimTileMap_FreeStaticSymbols[_COORDS_Reel4] = new AnimatingTileMap(GetPhantomTileMap(strArray_SymbolBonus));
            pAnimTileMap_FreeStaticSymbols[9] = new AnimatingTileMap(GetPhantomTileMap(strArray_SymbolH));

            // Each font is the Font1 data selected by a name prefix. The multi and multi grey
            // fonts back GetMultiFontColored and GetMultiFontGrey, the pick message font backs the
            // pick message getters, and the green card font backs GetRollNumberFont.
            _pFont_MultiFont = GetPhantomFont("Font1", "MultiFont_");
            _pFont_MultiGreyFont = GetPhantomFont("Font1", "MultiGreyFont_");
            _pFont_SmallMultiFont = GetPhantomFont("Font1", "SmallMultiFont_");
            _pFont_GreenCardFont = GetPhantomFont("Font1", "GreenCardFont_");
            _pFont_PickMessageFont = GetPhantomFont("Font1", "PickMessageFont_");
            // From this point on the coordinate loader is set, and all later getters read
            // positions and rects through it.
            _pCoordLoader = GetCoordLoader("MonopolyPartyTrainCoords");
            // Kept as is and returned unchanged by its getter.
            _pMathLoader = GetMathLoader("MonopolyPartyTrain96");
            // Both calls fill only lookup tables of rect indices and texture names. The rects and
            // textures are resolved later, when a page is requested.
            SetupPaychartRects();
            SetupPaychartImages();

            // One sprite per die face: index 0 is a one and index 5 a six.
            _pSprite_LeftDice = new PhantomSprite[6];
            _pSprite_RightDice = new PhantomSprite[6];

            for (int i = 0; i < _pSprite_LeftDice.Length; i++)
            {
                // The names use i + 1, so index 0 loads LeftDice_1 and RightDice_1; each sprite is
                // placed at point (0.5, 0.5).
                _pSprite_LeftDice[i] = PhantomSpriteFactory.CreateParticleSprite(GetNewParticleSystem("LeftDice_" + (i + 1).ToString()), new PhantomPoint(0.5f, 0.5f));
                _pSprite_RightDice[i] = PhantomSpriteFactory.CreateParticleSprite(GetNewParticleSystem("RightDice_" + (i + 1).ToString()), new PhantomPoint(0.5f, 0.5f));
            }

            // The keys are board space numbers, some written as _COORDS_ constants used only for
            // their value. Spaces 12, 27 and 1 are the chance spaces, 7, 22 and 38 the community
            // chests, and 17 and 33 the two utilities. Spaces 7, 22 and 38 share one texture.
            _pDictionary_GameTilePositionGraphic.Add(_COORDS_SymbolSize, GetPhantomTextureFromJSON("GameTilePositionGraphic2"));
            _pDictionary_GameTilePositionGraphic.Add(_COORDS_HighlightVerticle9, GetPhantomTextureFromJSON("GameTilePositionGraphic13"));
            _pDictionary_GameTilePositionGraphic.Add(1, GetPhantomTextureFromJSON("GameTilePositionGraphic28"));
            _pDictionary_GameTilePositionGraphic.Add(7, GetPhantomTextureFromJSON("GameTilePositionGraphic8"));
            _pDictionary_GameTilePositionGraphic.Add(_COORDS_HighlightVerticle4, GetPhantomTextureFromJSON("GameTilePositionGraphic8"));
            _pDictionary_GameTilePositionGraphic.Add(_COORDS_HighlightCorner3, GetPhantomTextureFromJSON("GameTilePositionGraphic8"));
            _pDictionary_GameTilePositionGraphic.Add(_COORDS_HighlightHorizontal5, GetPhantomTextureFromJSON("GameTilePositionGraphic18"));
            _pDictionary_GameTilePositionGraphic.Add(_COORDS_HighlightHorizontal10, GetPhantomTextureFromJSON("GameTilePositionGraphic34"));
            // Spaces 20, 0, 30 and 10 are the four railroad spaces, and all four share the train
            // texture.
            _pDictionary_GameTilePositionGraphic.Add(_COORDS_HighlightVerticle2, GetPhantomTextureFromJSON("GameTilePositionGraphicTrain"));
            _pDictionary_GameTilePositionGraphic.Add(_COORDS_ReelPlate, GetPhantomTextureFromJSON("GameTilePositionGraphicTrain"));
            _pDictionary_GameTilePositionGraphic.Add(_COORDS_HighlightHorizontal7, GetPhantomTextureFromJSON("GameTilePositionGraphicTrain"));
            _pDictionary_GameTilePositionGraphic.Add(_COORDS_Reel4, GetPhantomTextureFromJSON("GameTilePositionGraphicTrain"));
            // The four corners 5, 35, 15 and 25 (GO, GO TO JAIL, JUST VISITING, FREE PARKING).
            // GetPropertyCards uses these textures directly as whole cards instead of building a
            // tile composition for them.
            _pDictionary_GameTilePositionGraphic.Add(5, GetPhantomTextureFromJSON("GameTilePosition6"));
            _pDictionary_GameTilePositionGraphic.Add(_COORDS_HighlightHorizontal12, GetPhantomTextureFromJSON("GameTilePosition36"));
            _pDictionary_GameTilePositionGraphic.Add(_COORDS_HighlightHorizontal3, GetPhantomTextureFromJSON("GameTilePosition16"));
            _pDictionary_GameTilePositionGraphic.Add(_COORDS_HighlightVerticle7, GetPhantomTextureFromJSON("GameTilePosition26"));
        }

        /// <summary>
        /// Returns a new clone of the loaded wild composition on each call.
        /// </summary>
        public AnimatingAEComposition GetWildSymbolAnimation()
        {
            return GetAeComposition("SymbolWildData").Clone() as AnimatingAEComposition;
        }

        public PhantomSample GetWildSymbolSound()
        {
            return GetPhantomSample("SND_Wild_Hit");
        }

        public PhantomSample GetReelStopSample()
        {
            return GetPhantomSample("SND_reelstop");
        }

        /// <summary>
        /// Clones the bonus hit composition on each call and wraps it at point (0.5, 0.5).
        /// </summary>
        public PhantomSprite GetBonusHitSprite()
        {
            return PhantomSpriteFactory.CreateAnimatingAECompSprite(GetAeComposition("SymbolBonusHitAECompData").Clone() as AnimatingAEComposition, new PhantomPoint(0.5f, 0.5f), 0.0f);
        }

        public PhantomSample GetBonusHitSample()
        {
            return GetPhantomSample("SND_train_whistle_1");
        }

        /// <summary>
        /// Builds five looping anticipation sprites, one per reel, each placed at the midpoint of
        /// reel rect 7 + reel, with particle sprites put into layers of its composition. bBase
        /// selects the plain or the Wild variant of both the composition and the particle system.
        /// In base mode one particle goes into layer 0 and is stored in the per-reel array that
        /// bFirst selects. In wild mode two particles go into layers 4 and 5 and are appended as a
        /// pair to the free spins list.
        /// </summary>
        public PhantomSprite[] GetAnticipations(bool bBase, bool bFirst)
        {
            PhantomSprite[] aPhantomSpriteArray_Anticipations = new PhantomSprite[5];
            for (int i = 0; i < aPhantomSpriteArray_Anticipations.Length; i++)
            {
                // The name is built from a prefix: bBase true gives AnticipationAECompData and
                // false gives WildAnticipationAECompData. For reel 2 the position is the midpoint
                // of rect 9, _COORDS_Reel3.
                aPhantomSpriteArray_Anticipations[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite(GetAeComposition((bBase ? string.Empty : "Wild") + "AnticipationAECompData").Clone() as AnimatingAEComposition, _pCoordLoader.GetMidPoint(_COORDS_Reel1 + i), 0f);
                // The particle system is cloned once per reel, so each reel gets its own particle
                // sprite.
                PhantomSprite aPhantomSprite_Particle_Temp = PhantomSpriteFactory.CreateParticleSprite(GetNewParticleSystem((bBase ? string.Empty : "Wild") + "Anticipation").Clone(), new PhantomPoint(0.5f, 0.5f), 1.0f, false, false);
                if (bBase)
                {
                    if (bFirst)
                    {
                        // Stored so that GetAnticipationParticles(true) can return this reel's
                        // particle sprite. A later call with the same flags overwrites the entry.
                        _pSpriteArray_AntParticles[i] = aPhantomSprite_Particle_Temp;
                        ((AnimatingAEComposition)(aPhantomSpriteArray_Anticipations[i].GetAnimatingTileMap()))
                            .ReplaceLayerWithPhantomSprite(0, aPhantomSprite_Particle_Temp);
                    }
                    else
                    {
                        // This is the array that GetAnticipationParticles returns when bBase is
                        // false.
                        _pSpriteArray_AntParticles_Free[i] = aPhantomSprite_Particle_Temp;
                        ((AnimatingAEComposition)(aPhantomSpriteArray_Anticipations[i].GetAnimatingTileMap()))
                            .ReplaceLayerWithPhantomSprite(0, aPhantomSprite_Particle_Temp);
                    }
                }
                else
                {
                    // Holds this reel's two particle sprites in layer order: entry 0 goes into
                    // layer 4 and entry 1 into layer 5.
                    PhantomSprite[] aPhantomSpriteArray_Temp = new PhantomSprite[2];
                    aPhantomSpriteArray_Temp[0] = aPhantomSprite_Particle_Temp;
                    ((AnimatingAEComposition)(aPhantomSpriteArray_Anticipations[i].GetAnimatingTileMap()))
                        .ReplaceLayerWithPhantomSprite(4, aPhantomSprite_Particle_Temp);

                    // bBase is always false in this branch, so the prefix resolves to Wild and the
                    // second particle is another clone of WildAnticipation.
                    aPhantomSprite_Particle_Temp = PhantomSpriteFactory.CreateParticleSprite(
                            GetNewParticleSystem((bBase ? string.Empty : "Wild") + "Anticipation").Clone(),
                            new PhantomPoint(0.5f, 0.5f),
                            1.0f, false, false);
                    aPhantomSpriteArray_Temp[1] = aPhantomSprite_Particle_Temp;
                    ((AnimatingAEComposition)(aPhantomSpriteArray_Anticipations[i].GetAnimatingTileMap()))
                        .ReplaceLayerWithPhantomSprite(5, aPhantomSprite_Particle_Temp);

                    // Pairs are appended in reel order, so after the first such call list entries
                    // 0 to 4 belong to reels 0 to 4, and a second call adds entries 5 to 9.
                    _pSpriteList_AntParticlesFree.Add(aPhantomSpriteArray_Temp);

                }
                // Looping is switched on after all particle layers have been replaced.
                aPhantomSpriteArray_Anticipations[i].GetAnimatingTileMap().SetLoopFlag(true);
            }//End for()
            return aPhantomSpriteArray_Anticipations;

        }

        /// <summary>
        /// Returns one of the stored per-reel particle arrays: the base array when bBase is true,
        /// otherwise the other array. The field itself is returned, so its entries are the same
        /// sprite objects that GetAnticipations put into the composition layers.
        /// </summary>
        public PhantomSprite[] GetAnticipationParticles(bool bBase)
        {
            PhantomSprite[] aPhantomSpriteArray_Particles = new PhantomSprite[1];
            if (bBase && _pSpriteArray_AntParticles != null)
            {
                aPhantomSpriteArray_Particles = _pSpriteArray_AntParticles;
            }
            else if (_pSpriteArray_AntParticles_Free != null)
            {
                aPhantomSpriteArray_Particles = _pSpriteArray_AntParticles_Free;
            }
            return aPhantomSpriteArray_Particles;
        }

        /// <summary>
        /// Returns the live list, so the caller also sees pairs that later GetAnticipations calls
        /// append.
        /// </summary>
        public List<PhantomSprite[]> GetFreeSpinsAntParticles()
        {
            return _pSpriteList_AntParticlesFree;
        }

        /// <summary>
        /// The first call fetches the drum roll sample and keeps it; later calls return the same
        /// object.
        /// </summary>
        public PhantomSample GetAnticipationSample()
        {
            if (_pSample_Anticipation == null)
            {
                _pSample_Anticipation = GetPhantomSample("SND_BONUS_TRIGGER_DRUM_ROLL");
            }
            return _pSample_Anticipation;
        }

        /// <summary>
        /// The crash sample is fetched on every call rather than kept.
        /// </summary>
        public PhantomSample GetAnticipationBudumTish()
        {
            return GetPhantomSample("SND_BONUS_TRIGGER_DRUM_CRASH");
        }

        public PhantomSample GetSlotIntroSample()
        {
            return GetPhantomSample("SND_All_Aboard_Welcome");
        }

        /// <summary>
        /// The symbol cell size is rect 12 of the coordinate table.
        /// </summary>
        public PhantomRect GetSymbolRect()
        {
            return _pCoordLoader.GetRect(_COORDS_SymbolSize);
        }

        public MathLoader GetMonopolyMathLoader()
        {
            return _pMathLoader;
        }

        /// <summary>
        /// Places the ReelPlate texture at the midpoint of rect 0 and scales it by 2.02.
        /// </summary>
        public PhantomSprite GetStaticReelPlate(int iBonusID)
        {
            PhantomSprite pSprite_Board = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("ReelPlate"), _pCoordLoader.GetMidPoint(_COORDS_ReelPlate));
            pSprite_Board.SetScale(2.02f);
            return pSprite_Board;
        }

        /// <summary>
        /// Returns the ReelPlate1 texture at point (0.5, 0.5), scaled by 2.0. Unlike
        /// GetStaticReelPlate, it does not take its position from the coordinate table.
        /// </summary>
        public PhantomSprite GetReelPlate(int iBonusID)
        {
            PhantomSprite aPhantomSprite_Temp = new PhantomSprite();

            aPhantomSprite_Temp = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("ReelPlate1"), new PhantomPoint(0.5f, 0.5f));
            aPhantomSprite_Temp.SetScale(2.0f);

            return aPhantomSprite_Temp;
        }

        /// <summary>
        /// Returns the clipping rect for reel 0 to 4, taken from rect 7 + reel and then adjusted.
        /// Example with y 0.2 and h 0.5: y becomes 0.1973958333 and h becomes 0.5026041667, so the
        /// top edge moves up while the bottom edge, y + h, stays at 0.7.
        /// </summary>
        public PhantomRect GetClipRectForReel(int iReelID)
        {
            PhantomRect aPhantomRect_Temp = _pCoordLoader.GetRect(_COORDS_Reel1 + iReelID);

            // This is kinda hacky, but adding in the same half-a-symbol heights just work, okay?
            aPhantomRect_Temp.y -= 0.0026041667f;
            aPhantomRect_Temp.h += 0.0026041667f;

            // Reels 0, 2 and 3 shift right by the same small amount with an unchanged width, so
            // both of their edges move. Reel 4 shifts left and widens by that amount, so only its
            // left edge moves. Reel 1 keeps its horizontal bounds.
            if (iReelID == 0 || iReelID == 2 || iReelID == 3)
            {
                aPhantomRect_Temp.x += 0.00086805556f;
            }
            else if (iReelID == 4)
            {
                aPhantomRect_Temp.x -= 0.00086805556f;
                aPhantomRect_Temp.w += 0.00086805556f;
            }
            return aPhantomRect_Temp;
        }

        /// <summary>
        /// Builds the frame sprite for reel 0 to 4 at the midpoint of rect 2 + reel. Layers 1 to 4
        /// of the composition are replaced with the side, second side, bottom and top textures
        /// before it is wrapped.
        /// </summary>
        public PhantomSprite GetReelFrameForReelID(int iReelID)
        {
            AnimatingAEComposition frame = GetAeComposition("ReelFrameAECompData");
            frame.ReplaceLayerWithPhantomSprite(1, PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("ReelFrameSide"), new PhantomPoint(0.5f, 0.5f)));
            frame.ReplaceLayerWithPhantomSprite(2, PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("ReelFrameSide2"), new PhantomPoint(0.5f, 0.5f)));
            frame.ReplaceLayerWithPhantomSprite(3, PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("ReelFrameBottom"), new PhantomPoint(0.5f, 0.5f)));
            frame.ReplaceLayerWithPhantomSprite(4, PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("ReelFrameTop"), new PhantomPoint(0.5f, 0.5f)));

            return PhantomSpriteFactory.CreateAnimatingAECompSprite(frame,
                                                                _pCoordLoader.GetMidPoint(_COORDS_ReelFrame1 + iReelID));
        }


        /// <summary>
        /// Returns the three reel spin samples, REEL01 to REEL03, at indices 0 to 2.
        /// </summary>
        public PhantomSample[] GetNorvaTixSamples()
        {
            PhantomSample[] sndArray = new PhantomSample[3];

            for (int i = 0; i < sndArray.Length; i++)
            {
                sndArray[i] = GetPhantomSample("SND_REEL0" + (i + 1).ToString());
            }

            return sndArray;
        }

        /// <summary>
        /// Returns five loop samples, with index 0 holding BANGUP_01. GetBangupStingers returns the
        /// matching stinger for each index.
        /// </summary>
        public PhantomSample[] GetBangupSamples()
        {
            PhantomSample[] sndArray = new PhantomSample[5];

            for (int i = 0; i < sndArray.Length; i++)
            {
                // The name is built from a fixed 0 and i + 1. For i = 2 this gives
                // SND_BANGUP_03_LOOP.
                sndArray[i] = GetPhantomSample("SND_BANGUP_0" + (i + 1).ToString() + "_LOOP");
            }

            return sndArray;
        }

        public PhantomSample[] GetBangupStingers()
        {
            PhantomSample[] sndArray = new PhantomSample[5];

            for (int i = 0; i < sndArray.Length; i++)
            {
                // Same naming as the loops with the _STINGER suffix. For i = 0 this gives
                // SND_BANGUP_01_STINGER.
                sndArray[i] = GetPhantomSample("SND_BANGUP_0" + (i + 1).ToString() + "_STINGER");
            }

            return sndArray;
        }

        public PhantomSample GetBigWinSample()
        {
            return GetPhantomSample("SND_Big_Win");
        }

        /// <summary>
        /// Returns the three big win voice lines in a fixed order, at indices 0 to 2.
        /// </summary>
        public PhantomSample[] GetBigWinVoiceOvers()
        {
            PhantomSample[] sndArray = new PhantomSample[3];

            sndArray[0] = GetPhantomSample("SND_en_US_Chugga_Chugga_Cha_Ching");
            sndArray[1] = GetPhantomSample("SND_en_US_Whoa_Now_You_re_Riding_In_First_Class");
            sndArray[2] = GetPhantomSample("SND_en_US_That_s_A_Whole_Lotta_Train_Fare");

            return sndArray;
        }

        public PhantomSample GetBigWinOutro()
        {
            return GetPhantomSample("SND_Big_Win_OUTRO");
        }

        /// <summary>
        /// The bonus bang-up and its stinger reuse the first of the five bangup samples.
        /// </summary>
        public PhantomSample GetNonFSBonusBangupSound()
        {
            return GetPhantomSample("SND_BANGUP_01_LOOP");
        }

        public PhantomSample GetNonFSBonusStingerSound()
        {
            return GetPhantomSample("SND_BANGUP_01_STINGER");
        }

        /// <summary>
        /// Builds the four looping train sprites, A to D, on the first call and keeps them.
        /// GetBoardIntros and GetBoardIntrosFS both place these same sprite objects into their
        /// compositions, so one train sprite can be a layer of two intros at once.
        /// </summary>
        public PhantomSprite[] GetMainGameTrains()
        {
            if (_pSprite_MainTrains == null)
            {
                PhantomSprite[] pSpriteArray_Trains = new PhantomSprite[4];
                pSpriteArray_Trains[0] = PhantomSpriteFactory.CreateAnimatingAECompSprite(GetAeComposition("PartyTrains_TrainA_AECompData"), new PhantomPoint(0.5f, 0.5f));
                pSpriteArray_Trains[1] = PhantomSpriteFactory.CreateAnimatingAECompSprite(GetAeComposition("PartyTrains_TrainB_AECompData"), new PhantomPoint(0.5f, 0.5f));
                pSpriteArray_Trains[2] = PhantomSpriteFactory.CreateAnimatingAECompSprite(GetAeComposition("PartyTrains_TrainC_AECompData"), new PhantomPoint(0.5f, 0.5f));
                pSpriteArray_Trains[3] = PhantomSpriteFactory.CreateAnimatingAECompSprite(GetAeComposition("PartyTrains_TrainD_AECompData"), new PhantomPoint(0.5f, 0.5f));

                foreach (PhantomSprite pSprite_Train in pSpriteArray_Trains)
                {
                    // Looping is set once on each sprite's tile map, when the cached array is
                    // built.
                    pSprite_Train.GetAnimatingTileMap().SetLoopFlag(true);
                }

                _pSprite_MainTrains = pSpriteArray_Trains;
            }
            return _pSprite_MainTrains;
        }

        /// <summary>
        /// Clones the big win composition and sets the clone to loop before returning it.
        /// </summary>
        public PhantomSprite GetBigWin()
        {
            PhantomSprite aPhantomSprite_Temp = PhantomSpriteFactory.CreateAnimatingAECompSprite(GetAeComposition("BigWinAECompData").Clone() as AnimatingAEComposition, new PhantomPoint(0.5f, 0.5f), 0f);
            aPhantomSprite_Temp.GetAnimatingTileMap().SetLoopFlag(true);
            return aPhantomSprite_Temp;
        }

        public PhantomSprite GetBigWinMoney()
        {
            // Builds a new money particle sprite at point (0.5, 0.5) on each call.
            return PhantomSpriteFactory.CreateParticleSprite(GetNewParticleSystem("BigWin_Money"), new PhantomPoint(0.5f, 0.5f));
        }

        public PhantomSprite GetChanceParticle()
        {
            return PhantomSpriteFactory.CreateParticleSprite(GetNewParticleSystem("ChanceParticles"), new PhantomPoint(0.5f, 0.5f));
        }

        /// <summary>
        /// The question mark and wild overlay compositions are cloned on each call.
        /// </summary>
        public PhantomSprite GetChanceSpinningQuestionMark()
        {
            return PhantomSpriteFactory.CreateAnimatingAECompSprite(GetAeComposition("ChanceQuestionMarkAECompData").Clone() as AnimatingAEComposition, new PhantomPoint(0.5f, 0.5f));
        }

        public PhantomSprite GetChanceSymbolOverlay()
        {
            return PhantomSpriteFactory.CreateAnimatingAECompSprite(GetAeComposition("ChanceWildAECompData").Clone() as AnimatingAEComposition, new PhantomPoint(0.5f, 0.5f));
        }

        public PhantomSample GetChanceHarpSample()
        {
            return GetPhantomSample("SND_Chance_SFX");
        }

        /// <summary>
        /// iVersion 0 returns the win sample and any other value the spin total sample; these are
        /// the same keys that GetCommChestWinSample and GetCommChestSpinTotalSample use.
        /// </summary>
        public PhantomSample GetChancePoofSound(int iVersion)
        {
            string sSampleName = (iVersion == 0 ? "SND_Community_Chest_Win" : "SND_Community_Chest_Spin_Total");
            return GetPhantomSample(sSampleName);
        }

        public PhantomSample GetCommChestDropSample()
        {
            return GetPhantomSample("SND_Community_Chest_Drop");
        }

        public PhantomSample GetCommChestBonusCredSample()
        {
            return GetPhantomSample("SND_Community_Chest_Bonus_Credits");
        }

        public PhantomSample GetCommChestSpinTotalSample()
        {
            return GetPhantomSample("SND_Community_Chest_Spin_Total");
        }

        public PhantomSample GetCommChestWinSample()
        {
            return GetPhantomSample("SND_Community_Chest_Win");
        }

        public PhantomSample GetPickemLandingSample()
        {
            return GetPhantomSample("SND_JackpotStation2_Freespins_Awarded");
        }

        public PhantomSample GetTrainLandingSample()
        {
            return GetPhantomSample("SND_Free_Spins_Awarded_SFX");
        }

        /// <summary>
        /// Defines help pages 0 to 9, each a list of rect indices in drawing order. Every page
        /// starts with the logo, rect 170, and _COORDS_HelpTORVOVAN, rect 171, followed by the
        /// page's own title and text blocks. The entries must match SetupPaychartImages one for
        /// one.
        /// </summary>
        private void SetupPaychartRects()
        {
            _iDictionary_PaychartRectsCoordsEnums = new Dictionary<int, int[]>();
            // Page 0 has twelve entries: the paytable, two text blocks and the seven help symbols.
            _iDictionary_PaychartRectsCoordsEnums.Add(0,
                new int[]
                {
                    _COORDS_HelpLogo,
                    _COORDS_HelpTORVOVAN,
                    _COORDS_PayTable,
                    _COORDS_HelpText1,
                    _COORDS_HelpText2,
                    _COORDS_HelpSymbol1,
                    _COORDS_HelpSymbol2,
                    _COORDS_HelpSymbol3,
                    _COORDS_HelpSymbol4,
                    _COORDS_HelpSymbol5,
                    _COORDS_HelpSymbol6,
                    _COORDS_HelpSymbol7
                });
            _iDictionary_PaychartRectsCoordsEnums.Add(1,
                new int[]
                {
                    _COORDS_HelpLogo,
                    _COORDS_HelpTORVOVAN,
                    _COORDS_MoveFeature,
                    _COORDS_HelpText3,
                    _COORDS_HelpText4
                });
            _iDictionary_PaychartRectsCoordsEnums.Add(2,
                new int[]
                {
                    _COORDS_HelpLogo,
                    _COORDS_HelpTORVOVAN,
                    _COORDS_WaterWorksAndElectricCompany,
                    _COORDS_HelpText5,
                    _COORDS_HelpText6
                });
            _iDictionary_PaychartRectsCoordsEnums.Add(3,
                new int[]
                {
                    _COORDS_HelpLogo,
                    _COORDS_HelpTORVOVAN,
                    _COORDS_ChanceAndCommunity,
                    _COORDS_HelpText7,
                    _COORDS_HelpText8
                });
            _iDictionary_PaychartRectsCoordsEnums.Add(4,
                new int[]
                {
                    _COORDS_HelpLogo,
                    _COORDS_HelpTORVOVAN,
                    _COORDS_ParkPlaceAndBoardWalk,
                    _COORDS_HelpText9,
                    _COORDS_HelpText10,
                    _COORDS_HelpText11
                });
            _iDictionary_PaychartRectsCoordsEnums.Add(5,
                new int[]
                {
                    _COORDS_HelpLogo,
                    _COORDS_HelpTORVOVAN,
                    _COORDS_GoGoToJailAndFreeParking,
                    _COORDS_HelpText12,
                    _COORDS_HelpText13,
                    _COORDS_HelpText14
                });
            // Pages 6 and 7 end with the continued-to-next-page rect; page 8 ends with a text
            // block instead.
            _iDictionary_PaychartRectsCoordsEnums.Add(6,
                new int[]
                {
                    _COORDS_HelpLogo,
                    _COORDS_HelpTORVOVAN,
                    _COORDS_FreeSpins,
                    _COORDS_HelpText15,
                    _COORDS_HelpText16,
                    _COORDS_HelpText17,
                    _COORDS_ContinuedToTheNextPage
                });
            _iDictionary_PaychartRectsCoordsEnums.Add(7,
                new int[]
                {
                    _COORDS_HelpLogo,
                    _COORDS_HelpTORVOVAN,
                    _COORDS_FreeSpinsContinued,
                    _COORDS_HelpText18,
                    _COORDS_HelpText19,
                    _COORDS_HelpText20,
                    _COORDS_ContinuedToTheNextPage
                });
            _iDictionary_PaychartRectsCoordsEnums.Add(8,
                new int[]
                {
                    _COORDS_HelpLogo,
                    _COORDS_HelpTORVOVAN,
                    _COORDS_FreeSpinsContinued,
                    _COORDS_HelpText21,
                    _COORDS_HelpText22,
                    _COORDS_HelpText23,
                    _COORDS_HelpText24
                });
            // Page 9 has nine entries: the win lines art, three text blocks and three pay blocks.
            _iDictionary_PaychartRectsCoordsEnums.Add(9,
                new int[]
                {
                    _COORDS_HelpLogo,
                    _COORDS_HelpTORVOVAN,
                    _COORDS_WinLines,
                    _COORDS_HelpText25,
                    _COORDS_HelpText26,
                    _COORDS_HelpText27,
                    _COORDS_HelpPay1,
                    _COORDS_HelpPay2,
                    _COORDS_HelpPay3,
                });
        }

        /// <summary>
        /// Texture names per page, parallel to SetupPaychartRects, with the same keys, the same
        /// lengths and the same order, so texture n of a page is drawn into rect n. The marker
        /// texture is named ContinuedToNextPage here, while its rect constant is
        /// _COORDS_ContinuedToTheNextPage.
        /// </summary>
        private void SetupPaychartImages()
        {
            _pTextureDictionary_PaychartTexturesStrings = new Dictionary<int, string[]>();
            _pTextureDictionary_PaychartTexturesStrings.Add(0,
                new string[]
                {
                    "HelpLogo",
                    "HelpTORVOVAN",
                    "PayTable",
                    "HelpText1",
                    "HelpText2",
                    "HelpSymbol1",
                    "HelpSymbol2",
                    "HelpSymbol3",
                    "HelpSymbol4",
                    "HelpSymbol5",
                    "HelpSymbol6",
                    "HelpSymbol7"
                });
            _pTextureDictionary_PaychartTexturesStrings.Add(1,
                new string[]
                {
                    "HelpLogo",
                    "HelpTORVOVAN",
                    "MoveFeature",
                    "HelpText3",
                    "HelpText4"
                });
            _pTextureDictionary_PaychartTexturesStrings.Add(2,
                new string[]
                {
                    "HelpLogo",
                    "HelpTORVOVAN",
                    "WaterWorksAndElectricCompany",
                    "HelpText5",
                    "HelpText6"
                });
            _pTextureDictionary_PaychartTexturesStrings.Add(3,
                new string[]
                {
                    "HelpLogo",
                    "HelpTORVOVAN",
                    "ChanceAndCommunity",
                    "HelpText7",
                    "HelpText8"
                });
            _pTextureDictionary_PaychartTexturesStrings.Add(4,
                new string[]
                {
                    "HelpLogo",
                    "HelpTORVOVAN",
                    "ParkPlaceAndBoardWalk",
                    "HelpText9",
                    "HelpText10",
                    "HelpText11"
                });
            _pTextureDictionary_PaychartTexturesStrings.Add(5,
                new string[]
                {
                    "HelpLogo",
                    "HelpTORVOVAN",
                    "GoGoToJailAndFreeParking",
                    "HelpText12",
                    "HelpText13",
                    "HelpText14"
                });
            _pTextureDictionary_PaychartTexturesStrings.Add(6,
                new string[]
                {
                    "HelpLogo",
                    "HelpTORVOVAN",
                    "FreeSpins",
                    "HelpText15",
                    "HelpText16",
                    "HelpText17",
                    "ContinuedToNextPage"
                });
            _pTextureDictionary_PaychartTexturesStrings.Add(7,
                new string[]
                {
                    "HelpLogo",
                    "HelpTORVOVAN",
                    "FreeSpinsContinued",
                    "HelpText18",
                    "HelpText19",
                    "HelpText20",
                    "ContinuedToNextPage"
                });
            _pTextureDictionary_PaychartTexturesStrings.Add(8,
                new string[]
                {
                    "HelpLogo",
                    "HelpTORVOVAN",
                    "FreeSpinsContinued",
                    "HelpText21",
                    "HelpText22",
                    "HelpText23",
                    "HelpText24"
                });
            _pTextureDictionary_PaychartTexturesStrings.Add(9,
                new string[]
                {
                    "HelpLogo",
                    "HelpTORVOVAN",
                    "WinLines",
                    "HelpText25",
                    "HelpText26",
                    "HelpText27",
                    "HelpPay1",
                    "HelpPay2",
                    "HelpPay3"
                });
        }


        /// <summary>
        /// The help background reuses the free spins reel plate texture.
        /// </summary>
        public PhantomTexture GetPaychartBackground()
        {
            return GetPhantomTextureFromJSON("FSReelPlate");
        }

        /// <summary>
        /// Turns a page's rect indices into rects through the coordinate loader, keeping the same
        /// length and order. Pages outside 0 to 9 have no key, so the dictionary indexer throws
        /// KeyNotFoundException.
        /// </summary>
        public PhantomRect[] GetPaychartRectsForPage(int iPage)
        {
            // For page 1 the result holds five rects: 170, 171, 182, 183 and 184.
            PhantomRect[] pPhantomRectArray_Temp = new PhantomRect[_iDictionary_PaychartRectsCoordsEnums[iPage].Length];
            for (int i = 0; i < pPhantomRectArray_Temp.Length; i++)
            {
                pPhantomRectArray_Temp[i] = _pCoordLoader.GetRect(_iDictionary_PaychartRectsCoordsEnums[iPage][i]);
            }
            return pPhantomRectArray_Temp;
        }

        /// <summary>
        /// Loads a page's textures by name. The result length comes from the rect dictionary while
        /// the names come from the texture dictionary. If a page had fewer names than rects, the
        /// loop would go out of range; if it had more, the extra names would be skipped.
        /// </summary>
        public PhantomTexture[] GetPaychartTexturesForPage(int iPage)
        {
            PhantomTexture[] pPhantomTextureArray_Temp = new PhantomTexture[_iDictionary_PaychartRectsCoordsEnums[iPage].Length];
            for (int i = 0; i < pPhantomTextureArray_Temp.Length; i++)
            {
                pPhantomTextureArray_Temp[i] = GetPhantomTextureFromJSON(_pTextureDictionary_PaychartTexturesStrings[iPage][i]);
            }
            return pPhantomTextureArray_Temp;
        }

        /// <summary>
        /// Returns the whole unit rect: origin (0, 0) with width and height 1.
        /// </summary>
        public PhantomRect GetPayglassDrawRect()
        {
            return new PhantomRect(0f, 0f, 1f, 1f);
        }

        public PhantomSprite GetFivePickemAEComp()
        {
            return PhantomSpriteFactory.CreateAnimatingAECompSprite(GetAeComposition("Pick5CardCoordsAECompData"), new PhantomPoint(0.5f, 0.5f));
        }

        /// <summary>
        /// Clones the card glow composition and sets the clone to loop before wrapping it.
        /// </summary>
        public PhantomSprite GetCardPickGlowSprite()
        {
            AnimatingAEComposition aComp_Glow = GetAeComposition("CardPickGlowAECompData").Clone() as AnimatingAEComposition;
            aComp_Glow.SetLoopFlag(true);
            return PhantomSpriteFactory.CreateAnimatingAECompSprite(aComp_Glow, new PhantomPoint(0.5f, 0.5f));
        }

        /// <summary>
        /// The colored card uses the card flip composition and the grey card uses the card grey
        /// composition; both are cloned on each call.
        /// </summary>
        public PhantomSprite GetCardPickColored()
        {
            PhantomSprite aPhantomSprite_Colored = PhantomSpriteFactory.CreateAnimatingAECompSprite(GetAeComposition("CardFlipAECompData").Clone() as AnimatingAEComposition, new PhantomPoint(0.5f, 0.5f));
            return aPhantomSprite_Colored;
        }

        public PhantomSprite GetCardPickGrey()
        {
            PhantomSprite aPhantomSprite_Colored = PhantomSpriteFactory.CreateAnimatingAECompSprite(GetAeComposition("CardGreyAECompData").Clone() as AnimatingAEComposition, new PhantomPoint(0.5f, 0.5f));
            return aPhantomSprite_Colored;
        }

        public PhantomSprite GetPickCard()
        {
            return PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("PickCard"), new PhantomPoint(0.5f, 0.5f));
        }

        /// <summary>
        /// Maps a train id to its character composition. Ids 0 to 3 each have a case, written in
        /// the order 0, 1, 3, 2, and any other id leaves the name empty. The composition is set to
        /// loop and its start is queued at the current time from PhantomUtil.PhantomGetTimeMS.
        /// </summary>
        public PhantomSprite GetCharacterPickemAEComp(int iTrainID)
        {
            string colorID = string.Empty;
            switch (iTrainID)
            {
                case 0:
                    colorID = "PartyTrainChooChooPickEmAECompData";
                    break;
                case 1:
                    colorID = "PartyTrainHotRodPickEmAECompData";
                    break;
                case 3:
                    colorID = "PartyTrainDragonPickEmAECompData";
                    break;
                case 2:
                    colorID = "PartyTrainFuturamaPickEmAECompData";
                    break;
            }
            AnimatingAEComposition aeComp = GetAeComposition(colorID);
            aeComp.SetLoopFlag(true);

            PhantomSprite aPhantomSprite_Temp = PhantomSpriteFactory.CreateAnimatingAECompSprite(aeComp, new PhantomPoint(0.5f, 0.5f));
            // GetBoardIntrosFS calls this once per train, with i from 0 to 3, and places the
            // result in layer 0 of each pickem intro.
            aPhantomSprite_Temp.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
            return aPhantomSprite_Temp;
        }

        /// <summary>
        /// Returns six click areas, rects 138 to 143, in order.
        /// </summary>
        public PhantomRect[] GetCharacterPickemButtonRects()
        {
            PhantomRect[] aPhantomRectArray_Temp = new PhantomRect[6];
            for (int i = 0; i < aPhantomRectArray_Temp.Length; i++)
            {
                aPhantomRectArray_Temp[i] = _pCoordLoader.GetRect(_COORDS_CharacterClickRect1 + i);
            }
            return aPhantomRectArray_Temp;
        }

        public PhantomSprite GetCharacterPickemGlow()
        {
            AnimatingAEComposition aeComp_Glow = GetAeComposition("CharacterPickGlowAECompData").Clone() as AnimatingAEComposition;
            aeComp_Glow.SetLoopFlag(true);
            return PhantomSpriteFactory.CreateAnimatingAECompSprite(aeComp_Glow, new PhantomPoint(0.5f, 0.5f));
        }

        /// <summary>
        /// Returns eight prize sprites, colored or grey depending on bColored. Each name list holds
        /// nine entries, from TwoX to Wild2, and the loop reads indices 0 to 7, which is TwoX up to
        /// Wild1.
        /// </summary>
        public PhantomSprite[] GetCharacterPickemPrizes(bool bColored)
        {
            PhantomSprite[] pSpriteArray_Temp = new PhantomSprite[8];
            string[] strArray_Textures = bColored ? GetColoredPrizeStringArray() : GetGreyPrizeStringArray();
            for (int i = 0; i < pSpriteArray_Temp.Length; i++)
            {
                pSpriteArray_Temp[i] = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON(strArray_Textures[i]), new PhantomPoint(0.5f, 0.5f));
            }
            return pSpriteArray_Temp;
        }

        /// <summary>
        /// bPicked chooses the form. A picked prize is the animated AECompData composition and an
        /// unpicked one is the grey texture. Example: type 1 with value 10 gives
        /// CPickTenXAECompData when picked and the texture CPickGreyTenX when not.
        /// </summary>
        public PhantomSprite GetCharacterPickemPrize(int iType, long iValue, bool bPicked)
        {
            // The grey flag passed on is the inverse of bPicked.
            string sPrizeName_Temp = GetPrizeNameString(iType, iValue, !bPicked);
            PhantomSprite aPrize_Temp = bPicked ?
                PhantomSpriteFactory.CreateAnimatingAECompSprite(GetAeComposition(sPrizeName_Temp), new PhantomPoint(0.5f, 0.5f), 0f)
                : PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON(sPrizeName_Temp), new PhantomPoint(0.5f, 0.5f), 0f);
            return aPrize_Temp;
        }

        public PhantomSprite GetPickedParticle()
        {
            return PhantomSpriteFactory.CreateParticleSprite(GetNewParticleSystem("CharacterPickNumberParticle"), new PhantomPoint(0.5f, 0.5f));
        }

        public PhantomSprite GetPickACharacterTitle()
        {
            PhantomSprite aPhantomSprite_Temp = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("PickACharacter"),
                                                                                            _pCoordLoader.GetMidPoint(_COORDS_PickTitle), 0);

            return aPhantomSprite_Temp;
        }

        /// <summary>
        /// Builds a prize asset name from a type and a value. Type 1 is a multiplier whose value
        /// must be 2, 3, 5, 10, 20 or 30. Types 4 and 5 are the first and second wild and ignore
        /// the value. Any other type or value returns an empty string. With bGray the name gets
        /// Grey after CPick and no AECompData tail, so one method yields either a texture name or a
        /// composition name.
        /// </summary>
        private string GetPrizeNameString(int iType, long iValue, bool bGray)
        {
            string sType = string.Empty;
            string sColor = bGray ? "Grey" : string.Empty;
            string sAECompTail = bGray ? string.Empty : "AECompData";
            switch (iType)
            {
                case 1:
                    // The switch compares the long value against int case labels; a value with no
                    // matching case leaves sType empty.
                    switch (iValue)
                    {
                        case 2:
                            sType = "CPick" + sColor + "TwoX" + sAECompTail;
                            break;
                        case 3:
                            sType = "CPick" + sColor + "ThreeX" + sAECompTail;
                            break;
                        case 5:
                            sType = "CPick" + sColor + "FiveX" + sAECompTail;
                            break;
                        case 10:
                            sType = "CPick" + sColor + "TenX" + sAECompTail;
                            break;
                        case 20:
                            sType = "CPick" + sColor + "TwentyX" + sAECompTail;
                            break;
                        case 30:
                            sType = "CPick" + sColor + "ThirtyX" + sAECompTail;
                            break;
                    }
                    break;
                case 4:
                    sType = "CPick" + sColor + "Wild1" + sAECompTail;
                    break;
                case 5:
                    sType = "CPick" + sColor + "Wild2" + sAECompTail;
                    break;
            }
            return sType;
        }

        /// <summary>
        /// Nine colored prize texture names. GetCharacterPickemPrizes reads them by index, so each
        /// name's position is its prize slot.
        /// </summary>
        private string[] GetColoredPrizeStringArray()
        {
            return new string[]
                    {
                       "CPickTwoX",
                       "CPickThreeX",
                       "CPickFiveX",
                       "CPickTenX",
                       "CPickFifteenX",
                       "CPickTwentyX",
                       "CPickThirtyX",
                       "CPickWild1",
                       "CPickWild2"
                    };
        }

        /// <summary>
        /// Grey counterparts, in the same order as the colored list.
        /// </summary>
        private string[] GetGreyPrizeStringArray()
        {
            return new string[]
                    {
                       "CPickGreyTwoX",
                       "CPickGreyThreeX",
                       "CPickGreyFiveX",
                       "CPickGreyTenX",
                       "CPickGreyFifteenX",
                       "CPickGreyTwentyX",
                       "CPickGreyThirtyX",
                       "CPickGreyWild1",
                       "CPickGreyWild2"
                    };
        }

        /// <summary>
        /// The one and two wild reel voice lines and the click effect are separate samples, each
        /// fetched by key on every call.
        /// </summary>
        public PhantomSample GetWildReelVoiceOver()
        {
            return GetPhantomSample("SND_en_US_Wild_Reel");
        }

        public PhantomSample GetTwoWildReelVoiceOver()
        {
            return GetPhantomSample("SND_en_US_Two_Wild_Reels");
        }

        public PhantomSample GetWildReelClickSample()
        {
            return GetPhantomSample("SND_Wild_Reel_SFX");
        }

        public PhantomSample GetTenXVoiceOver()
        {
            return GetPhantomSample("SND_en_US_10x");
        }

        public PhantomSample GetTwentyXVoiceOver()
        {
            return GetPhantomSample("SND_en_US_20x");
        }

        public PhantomSample GetCharacterPickSample()
        {
            return GetPhantomSample("SND_JackpotStation2_PickCharacter");
        }

        /// <summary>
        /// Clones the two-card pick composition of the utility bonus on each call.
        /// </summary>
        public PhantomSprite GetWaterElectricMasterAEComp()
        {
            return PhantomSpriteFactory.CreateAnimatingAECompSprite(GetAeComposition("Pick2CardCoordsAECompData").Clone() as AnimatingAEComposition, new PhantomPoint(0.5f, 0.5f));
        }

        /// <summary>
        /// ID 2 returns the water works title and any other id the electric company title; the
        /// sprite is placed at the midpoint of rect 119.
        /// </summary>
        public PhantomSprite GetWaterElectricBonusName(int ID)
        {
            string textureString = ID == 2 ? "PickTitleWaterWorks" : "PickTitleElectricCompany";

            PhantomSprite aPhantomSprite_Temp = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON(textureString),
                                                                                            _pCoordLoader.GetMidPoint(_COORDS_PickTitle), 0);

            return aPhantomSprite_Temp;
        }

        /// <summary>
        /// iMessage 1 asks for credits, 2 asks for a multiplier, and any other value shows the
        /// final pick text. The font sprite sits at the midpoint of rect 118.
        /// </summary>
        public PhantomSprite GetPickMessage(int iMessage)
        {
            string sMessage = iMessage == 1 ? "Pick Until You Find Credits" : iMessage == 2 ? "Pick Until You Find A Multiplier" : "Final Pick!";
            return PhantomSpriteFactory.CreateFontSprite(_pFont_PickMessageFont,
                _pCoordLoader.GetMidPoint(_COORDS_PickMessageFont), 0f, sMessage, 1f);
        }

        /// <summary>
        /// Clones the pick tally composition on each call.
        /// </summary>
        public PhantomSprite GetWaterElectricTallyAEComp()
        {
            return PhantomSpriteFactory.CreateAnimatingAECompSprite(GetAeComposition("PickemTallyAECompData").Clone() as AnimatingAEComposition, new PhantomPoint(0.5f, 0.5f), 0f);
        }

        /// <summary>
        /// Side 0 uses clip rect 149 and any other side uses rect 150.
        /// </summary>
        public PhantomRect GetElectricWaterButtonRect(int iSide)
        {
            return iSide == 0 ? _pCoordLoader.GetRect(_COORDS_PickTwoClipRect1) : _pCoordLoader.GetRect(_COORDS_PickTwoClipRect2);
        }

        /// <summary>
        /// Uses the same id rule as the title: 2 is water works and anything else is electric
        /// company.
        /// </summary>
        public PhantomSprite GetWaterWorksElectricCompanyIconSprite(int ID)
        {
            PhantomTexture aTexture = ID == 2 ? GetPhantomTextureFromJSON("PickIconWaterWorks") : GetPhantomTextureFromJSON("PickIconElectricCompnay");

            return PhantomSpriteFactory.CreateTextureSprite(aTexture, new PhantomPoint(0.5f, 0.5f), 0f);
        }

        /// <summary>
        /// Ids 0 to 3 select the credit, multiplier, music end and music loop samples; any other id
        /// leaves the key empty.
        /// </summary>
        public PhantomSample GetMoveFeaturePickemMusics(int iSampleID)
        {
            string sSampleKeyString = string.Empty;
            switch (iSampleID)
            {
                case 0:
                    sSampleKeyString = "SND_Jackpot_Station_2_Picking_Bonus_Credit";
                    break;
                case 1:
                    sSampleKeyString = "SND_Jackpot_Station_2_Picking_Bonus_Multiplier";
                    break;
                case 2:
                    sSampleKeyString = "SND_Jackpot_Station_2_Picking_Bonus_Music_End";
                    break;
                case 3:
                    sSampleKeyString = "SND_Jackpot_Station_2_Picking_Bonus_Music_Loop";
                    break;
            }
            return GetPhantomSample(sSampleKeyString);
        }

        /// <summary>
        /// Board walk and park place buttons: id 0 to 3 maps to rects 151 to 154.
        /// </summary>
        public PhantomRect GetBWPPButtonRects(int iButtonID)
        {
            return _pCoordLoader.GetRect(_COORDS_PickFourClipRect1 + iButtonID);
        }

        /// <summary>
        /// Bonus id 3 returns the board walk icon and every other id the park place icon.
        /// </summary>
        public PhantomSprite GetBWPPPickIcon(int iBonusID)
        {
            PhantomTexture aTexture = iBonusID == 3 ? GetPhantomTextureFromJSON("PickIconBoardWalk") : GetPhantomTextureFromJSON("PickIconParkPlace");


            return PhantomSpriteFactory.CreateTextureSprite(aTexture, new PhantomPoint(0.5f, 0.5f));
        }

        /// <summary>
        /// The four-card shuffle intro composition, cloned on each call.
        /// </summary>
        public PhantomSprite GetBWPPIntroAnim()
        {
            return PhantomSpriteFactory.CreateAnimatingAECompSprite(GetAeComposition("CardFourShuffleAECompData").Clone() as AnimatingAEComposition, new PhantomPoint(0.5f, 0.5f), 0f);
        }

        /// <summary>
        /// Uses the same id rule as the icon: 3 is board walk and anything else is park place, at
        /// the midpoint of rect 119.
        /// </summary>
        public PhantomSprite GetBWPPPickTitle(int iBonusID)
        {
            string pickTitleString = iBonusID == 3 ? "PickTitleBoardWalk" : "PickTitleParkPlace";
            PhantomSprite aPhantomSprite_Temp = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON(pickTitleString),
                                                                                            _pCoordLoader.GetMidPoint(_COORDS_PickTitle), 0);

            return aPhantomSprite_Temp;
        }

        public PhantomSprite GetBWPPPickMessage()
        {
            return PhantomSpriteFactory.CreateFontSprite(_pFont_PickMessageFont,
                _pCoordLoader.GetMidPoint(_COORDS_PickMessageFont), 0f, "Pick A Card", 1f);
        }

        /// <summary>
        /// Id 0 is the music end and id 1 the music loop, the reverse of their positions in
        /// GetMoveFeaturePickemMusics. Any other id leaves the key empty.
        /// </summary>
        public PhantomSample GetBWPPSample(int iSampleID)
        {
            string sSampleKeyString = string.Empty;
            switch (iSampleID)
            {
                case 0:
                    sSampleKeyString = "SND_Jackpot_Station_2_Picking_Bonus_Music_End";
                    break;
                case 1:
                    sSampleKeyString = "SND_Jackpot_Station_2_Picking_Bonus_Music_Loop";
                    break;
            }
            return GetPhantomSample(sSampleKeyString);
        }

        public PhantomSample GetCardShuffleSound()
        {
            return GetPhantomSample("SND_Card_Shuffle");
        }

        /// <summary>
        /// Uses the seventh award texture, colored when picked and grey otherwise. Awards 1 to 6
        /// come from GetChanceCommChestFSPrizeName.
        /// </summary>
        public PhantomSprite GetAwardAllPrize(bool bPicked)
        {
            PhantomTexture aTexture = GetPhantomTextureFromJSON(bPicked ? "SpinAward7" : "SpinGreyAward7");

            return PhantomSpriteFactory.CreateTextureSprite(aTexture, new PhantomPoint(0.5f, 0.5f), 0f);
        }

        /// <summary>
        /// Four corners buttons: id 0 to 4 maps to rects 155 to 159.
        /// </summary>
        public PhantomRect GetFourCornersButtonRect(int iButtonID)
        {
            return _pCoordLoader.GetRect(_COORDS_PickFiveClipRect1copy + iButtonID);
        }

        /// <summary>
        /// Bonus ids 5 to 8 select the GO, GO TO JAIL, FREE PARKING and JUST VISITING titles; any
        /// other id leaves the texture name empty. The title is placed at the midpoint of rect 119.
        /// </summary>
        public PhantomSprite GetFourCornersPickTitle(int iBonusID)
        {
            string pickTitleString = string.Empty;
            switch (iBonusID)
            {
                case 5:
                    pickTitleString = "PickTitleGo";
                    break;
                case 6:
                    pickTitleString = "PickTitleGoToJail";
                    break;
                case 7:
                    pickTitleString = "PickTitleFreeParking";
                    break;
                case 8:
                    pickTitleString = "PickTitleJustVisiting";
                    break;
            }
            PhantomSprite aPhantomSprite_Temp = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON(pickTitleString),
                                                                                            _pCoordLoader.GetMidPoint(_COORDS_PickTitle), 0);

            return aPhantomSprite_Temp;
        }

        public PhantomSprite GetFourCornersPickMessage()
        {
            return PhantomSpriteFactory.CreateFontSprite(_pFont_PickMessageFont,
                _pCoordLoader.GetMidPoint(_COORDS_PickMessageFont), 0f, "Pick A Multiplier", 1f);
        }

        /// <summary>
        /// Uses the same id range as the title. For ids outside 5 to 8 the texture is still null
        /// when it is passed to the factory.
        /// </summary>
        public PhantomSprite GetFourCornersPickIcon(int iBonusID)
        {
            PhantomTexture aTexture = null;
            switch (iBonusID)
            {
                case 5:
                    aTexture = GetPhantomTextureFromJSON("PickIconGo");
                    break;
                case 6:
                    aTexture = GetPhantomTextureFromJSON("PickIconGoToJail");
                    break;
                case 7:
                    aTexture = GetPhantomTextureFromJSON("PickIconFreeParking");
                    break;
                case 8:
                    aTexture = GetPhantomTextureFromJSON("PickIconJustVisiting");
                    break;
            }

            return PhantomSpriteFactory.CreateTextureSprite(aTexture, new PhantomPoint(0.5f, 0.5f), 0f);
        }

        /// <summary>
        /// The wheel and its centre piece use rects 114 and 115; the tab composition is placed at
        /// point (0.5, 0.5).
        /// </summary>
        public PhantomSprite GetFourCornersWheel()
        {
            return PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("Wheel"), _pCoordLoader.GetMidPoint(_COORDS_Wheel), 0f);
        }

        public PhantomSprite GetFourCornersTally()
        {
            return PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("WheelCenter"), _pCoordLoader.GetMidPoint(_COORDS_WheelCenter), 0f);
        }

        public PhantomSprite GetFourCornersWheelTab()
        {
            return PhantomSpriteFactory.CreateAnimatingAECompSprite(GetAeComposition("WheelTabAECompData"), new PhantomPoint(0.5f, 0.5f), 0f);
        }

        public PhantomSprite GetMultiGlow()
        {
            return PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("MultiGlow"), _pCoordLoader.GetMidPoint(_COORDS_MultiGlow), 0f);
        }

        /// <summary>
        /// Both tally font parts use the colored multi font bounded to the card width. They are
        /// placed at the midpoints of rects 116 and 117 and start at fade level 0.
        /// </summary>
        public PhantomSprite GetFourCornersTallyFontPartOne()
        {
            PhantomSprite aPhantomSprite_Multi = GetMultiFontColored();
            aPhantomSprite_Multi.SetMidPosition(_pCoordLoader.GetMidPoint(_COORDS_MultiFontRect2));
            aPhantomSprite_Multi.SetFadeLevel(0.0f);

            return aPhantomSprite_Multi;
        }

        public PhantomSprite GetFourCornersTallyFontPartTwo()
        {
            PhantomSprite aPhantomSprite_Multi = GetMultiFontColored();
            aPhantomSprite_Multi.SetMidPosition(_pCoordLoader.GetMidPoint(_COORDS_MultiFontRect3));
            aPhantomSprite_Multi.SetFadeLevel(0.0f);

            return aPhantomSprite_Multi;
        }

        /// <summary>
        /// Fetches the spin sample once and returns the kept object on every later call.
        /// </summary>
        public PhantomSample GetWheelSpinSample()
        {
            if (_pSample_WheelSpin == null)
            {
                _pSample_WheelSpin = GetPhantomSample("SND_Spin_Cycle");   
            }
            return _pSample_WheelSpin;
        }

        public PhantomSample GetWheelSpinEndSample()
        {
            return GetPhantomSample("SND_WHEEL_SPIN_END");
        }

        /// <summary>
        /// Returns the two wheel voice lines at indices 0 and 1.
        /// </summary>
        public PhantomSample[] GetWheelSpinVoiceOvers()
        {
            PhantomSample[] sndArray = new PhantomSample[2];

            sndArray[0] = GetPhantomSample("SND_en_US_Round_And_Round_She_Goes");
            sndArray[1] = GetPhantomSample("SND_en_US_Let_s_Spin_That_Wheel");

            return sndArray;
        }

        /// <summary>
        /// The community chest meter background sits at rect 144; the plain meter background below
        /// is placed at point (0.5, 0.5).
        /// </summary>
        public PhantomSprite GetCommChestMeterBackground()
        {
            return PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("CommunityChestMeter"), _pCoordLoader.GetMidPoint(_COORDS_CommunityChestMeter), 0f);
        }

        public PhantomSprite GetMeterBackground()
        {
            return PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("Meter"), new PhantomPoint(0.5f, 0.5f), 0f);
        }

        /// <summary>
        /// Multipliers 5, 10, 15, 20 and 30 each have a composition, and the chosen one is cloned
        /// before it is wrapped. For any other value, the empty composition created on the first
        /// lines is the one that gets cloned.
        /// </summary>
        public PhantomSprite GetCommChestMultiplierSprite(int iMulti)
        {
            PhantomSprite aPhantomSprite_Temp = new PhantomSprite();
            AnimatingAEComposition aComp_Multi = new AnimatingAEComposition();
            switch (iMulti)
            {
                case 5:
                    aComp_Multi = GetAeComposition("CommunityChestFiveXAECompData");
                    break;
                case 10:
                    aComp_Multi = GetAeComposition("CommunityChestTenXAECompData");
                    break;
                case 15:
                    aComp_Multi = GetAeComposition("CommunityChestFifteenXAECompData");
                    break;
                case 20:
                    aComp_Multi = GetAeComposition("CommunityChestTwentyXAECompData");
                    break;
                case 30:
                    aComp_Multi = GetAeComposition("CommunityChestThirtyXAECompData");
                    break;
            }
            aPhantomSprite_Temp = PhantomSpriteFactory.CreateAnimatingAECompSprite(aComp_Multi.Clone() as AnimatingAEComposition, new PhantomPoint(0.5f, 0.5f), 0f);

            return aPhantomSprite_Temp;
        }

        /// <summary>
        /// Uses the same multiplier set as the animated version, but unknown values fall back to
        /// the five chest texture. Every result is placed at the midpoint of rect 145.
        /// </summary>
        public PhantomSprite GetCommChestTextureMultiplier(int iMulti)
        {
            PhantomSprite aPhantomSprite_Temp = new PhantomSprite();
            PhantomTexture textureMulti;
            switch (iMulti)
            {
                case 5:
                    textureMulti = GetPhantomTextureFromJSON("FiveChest");
                    break;
                case 10:
                    textureMulti = GetPhantomTextureFromJSON("TenChest");
                    break;
                case 15:
                    textureMulti = GetPhantomTextureFromJSON("FifteenChest");
                    break;
                case 20:
                    textureMulti = GetPhantomTextureFromJSON("TwentyChest");
                    break;
                case 30:
                    textureMulti = GetPhantomTextureFromJSON("ThirtyChest");
                    break;
                default:
                    textureMulti = GetPhantomTextureFromJSON("FiveChest");
                    break;
            }
            aPhantomSprite_Temp = PhantomSpriteFactory.CreateTextureSprite(textureMulti, _pCoordLoader.GetMidPoint(_COORDS_FiveChest), 0f);

            return aPhantomSprite_Temp;
        }

        /// <summary>
        /// Index 0 and 1 are the two meter lines at rects 147 and 148; any other index uses rect
        /// 146. The width bound is 0.14648438 for indices 0 and 1 and 0.24414062 above 1. The scale
        /// is 0.6 only for index 2 and 0.37 for every other index, so index 3 gets the wide bound
        /// with the small scale. The sprite starts at fade level 0.
        /// </summary>
        public PhantomSprite GetCommChestFontSprite(int iIndex)
        {
            PhantomSprite aPhantomSprite_Temp = GetMultiFontColored();
            aPhantomSprite_Temp.SetMidPosition(_pCoordLoader.GetMidPoint(iIndex == 0 ? _COORDS_CommunityMeterFont1
                                                                                                    : iIndex == 1 ? _COORDS_CommunityMeterFont2 : _COORDS_SmallMultiFont4));

            // This width replaces the card width that GetMultiFontColored set, and is itself
            // replaced below for indices above 1.
            aPhantomSprite_Temp.SetDrawWithinWidth(0.14648438f);
            if (iIndex > 1)
            {
                aPhantomSprite_Temp.SetDrawWithinWidth(0.24414062f);
            }

            if (iIndex == 2)
                aPhantomSprite_Temp.SetScale(0.6f);
            else
                aPhantomSprite_Temp.SetScale(0.37f);

            aPhantomSprite_Temp.SetFadeLevel(0.0f);

            return aPhantomSprite_Temp;
        }

        /// <summary>
        /// Returns two sets of the four board edge panels: set 0 from the A textures and set 1 from
        /// the B textures. Both sets share the same positions, in the order right, bottom, left,
        /// top.
        /// </summary>
        public PhantomSprite[][] GetBoardPanels()
        {
            PhantomSprite[][] aSpriteArrayArray = new PhantomSprite[2][];

            aSpriteArrayArray[0] = new PhantomSprite[4];
            aSpriteArrayArray[0][0] = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("GameTilePanelRightA"), _pCoordLoader.GetMidPoint(_COORDS_GameTilePanelRight), 0f);
            aSpriteArrayArray[0][1] = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("GameTilePanelBottomA"), _pCoordLoader.GetMidPoint(_COORDS_GameTilePanelBottomA), 0f);
            aSpriteArrayArray[0][2] = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("GameTilePanelLeftA"), _pCoordLoader.GetMidPoint(_COORDS_GameTilePanelLeftA), 0f);
            aSpriteArrayArray[0][3] = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("GameTilePanelTopA"), _pCoordLoader.GetMidPoint(_COORDS_GameTilePanelTopA), 0f);

            // Set B reuses the positions of set A, including the two rect constants whose names
            // end in A.
            aSpriteArrayArray[1] = new PhantomSprite[4];
            aSpriteArrayArray[1][0] = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("GameTilePanelRightB"), _pCoordLoader.GetMidPoint(_COORDS_GameTilePanelRight), 0f);
            aSpriteArrayArray[1][1] = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("GameTilePanelBottomB"), _pCoordLoader.GetMidPoint(_COORDS_GameTilePanelBottomA), 0f);
            aSpriteArrayArray[1][2] = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("GameTilePanelLeftB"), _pCoordLoader.GetMidPoint(_COORDS_GameTilePanelLeftA), 0f);
            aSpriteArrayArray[1][3] = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("GameTilePanelTopB"), _pCoordLoader.GetMidPoint(_COORDS_GameTilePanelTopA), 0f);

            return aSpriteArrayArray;
        }

        /// <summary>
        /// The dice roll card sits at rect 102.
        /// </summary>
        public PhantomSprite GetRollMoveCard()
        {
            return PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("GBCardDiceRoll"), _pCoordLoader.GetMidPoint(_COORDS_GBCardDiceRoll), 0f);
        }

        /// <summary>
        /// Colored multi font without the card width bound, at rect 103, starting at fade level 0.
        /// </summary>
        public PhantomSprite GetMovementAmountFontSprite()
        {
            PhantomSprite aPhantomSprite_Multi = GetMultiFontColored(false);
            aPhantomSprite_Multi.SetMidPosition(_pCoordLoader.GetMidPoint(_COORDS_SmallMultiFont3));
            aPhantomSprite_Multi.SetFadeLevel(0.0f);
            return aPhantomSprite_Multi;
        }

        /// <summary>
        /// Green card font with empty text at rect 108, starting at fade level 0.
        /// </summary>
        public PhantomSprite GetRollNumberFont()
        {
            PhantomSprite aPhantomSprite_Font = PhantomSpriteFactory.CreateFontSprite(_pFont_GreenCardFont, _pCoordLoader.GetMidPoint(_COORDS_GreenCardFontRect), 1f, string.Empty, 1f);
            aPhantomSprite_Font.SetFadeLevel(0f);
            return aPhantomSprite_Font;
        }

        /// <summary>
        /// Colored multi font without the card width bound, at rect 109, starting at fade level 0.
        /// </summary>
        public PhantomSprite GetTotalNumberOfFreeSpins()
        {
            PhantomSprite pSprite_Multi = GetMultiFontColored(false);
            pSprite_Multi.SetMidPosition(_pCoordLoader.GetMidPoint(_COORDS_MultiFontRect5));
            pSprite_Multi.SetFadeLevel(0.0f);
            return pSprite_Multi;
        }

        /// <summary>
        /// The free spins awarded card sits at rect 104, the same spot as the board cards.
        /// </summary>
        public PhantomSprite GetFreeSpinsWonCard()
        {
            return PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("GBCardSpinsAwarded"), _pCoordLoader.GetMidPoint(_COORDS_GBCard), 0f);
        }

        /// <summary>
        /// Maps board space 0 to 39 to the midpoint of rect 13 + space. The loop bound is 39, the
        /// value of _COORDS_HighlightVerticle10, so space 0 reads rect 13 and space 39 reads rect
        /// 52.
        /// </summary>
        public Dictionary<int, PhantomPoint> GetSpotDictionary()
        {
            Dictionary<int, PhantomPoint> aSpotDictionary = new Dictionary<int, PhantomPoint>();

            for (int i = 0; i <= _COORDS_HighlightVerticle10; i++)
            {
                aSpotDictionary.Add(i, _pCoordLoader.GetMidPoint(_COORDS_HighlightHorizontal1 + i));
            }

            return aSpotDictionary;
        }

        /// <summary>
        /// Returns the same spots as rects instead of midpoints. The array length is 40, the value
        /// of _COORDS_HighlightVerticle11, and the loop fills every slot.
        /// </summary>
        public PhantomRect[] GetSpotRects()
        {
            PhantomRect[] aRectArray = new PhantomRect[_COORDS_HighlightVerticle11];
            for (int i = 0; i <= _COORDS_HighlightVerticle10; i++)
            {
                aRectArray[i] = _pCoordLoader.GetRect(_COORDS_HighlightHorizontal1 + i);
            }

            return aRectArray;
        }

        /// <summary>
        /// Maps train positions 0 to 43 to the midpoints of rects 53 to 96. The loop bound 43 is
        /// the value of _COORDS_HighlightVerticle14.
        /// </summary>
        public Dictionary<int, PhantomPoint> GetTrainSpotDictionary()
        {
            Dictionary<int, PhantomPoint> aSpotDictionary = new Dictionary<int, PhantomPoint>();

            for (int i = 0; i <= _COORDS_HighlightVerticle14; i++)
            {
                aSpotDictionary.Add(i, _pCoordLoader.GetMidPoint(_COORDS_GBTrainA1 + i));
            }

            return aSpotDictionary;
        }

        /// <summary>
        /// Returns four horizontal highlight sprites, one per train, in the order of GetTrainGlows:
        /// green, yellow, blue, purple. The colour values equal the byte/255 fractions in
        /// GetBoardAEComps; for example, 93/255 ≈ 0.3647 is the first component of the green.
        /// </summary>
        public PhantomSprite[] GetSpotHighlighterHorizontal()
        {
            PhantomSprite[] highlighters = new PhantomSprite[4];
            for (int i = 0; i < 4; i++)
            {
                highlighters[i] = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("HighlightHorizontal"), new PhantomPoint(0.5f, 0.5f), 0f);
            }
            highlighters[0].SetColor(new PhantomColor(0.364705890f, 0.796078444f, 0.247058824f));
            highlighters[1].SetColor(new PhantomColor(1.0f, 0.909803927f, 0.160784319f));
            highlighters[2].SetColor(new PhantomColor(0.0862745121f, 0.666666687f, 0.980392158f));
            highlighters[3].SetColor(new PhantomColor(1.0f, 0.164705887f, 0.831372559f));


            return highlighters;
        }

        /// <summary>
        /// Same four colours and order as the horizontal highlighters, on the vertical texture.
        /// </summary>
        public PhantomSprite[] GetSpotHighlighterVertical()
        {
            PhantomSprite[] highlighters = new PhantomSprite[4];
            for (int i = 0; i < 4; i++)
            {
                highlighters[i] = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("HighlightVerticle"), new PhantomPoint(0.5f, 0.5f), 0f);
            }
            highlighters[0].SetColor(new PhantomColor(0.364705890f, 0.796078444f, 0.247058824f));
            highlighters[1].SetColor(new PhantomColor(1.0f, 0.909803927f, 0.160784319f));
            highlighters[2].SetColor(new PhantomColor(0.0862745121f, 0.666666687f, 0.980392158f));
            highlighters[3].SetColor(new PhantomColor(1.0f, 0.164705887f, 0.831372559f));
            return highlighters;
        }

        /// <summary>
        /// Same four colours and order again, on the corner texture.
        /// </summary>
        public PhantomSprite[] GetSpotCornerHighlighter()
        {
            PhantomSprite[] highlighters = new PhantomSprite[4];
            for (int i = 0; i < 4; i++)
            {
                highlighters[i] = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("HighlightCorner"), new PhantomPoint(0.5f, 0.5f), 0f);
            }
            highlighters[0].SetColor(new PhantomColor(0.364705890f, 0.796078444f, 0.247058824f));
            highlighters[1].SetColor(new PhantomColor(1.0f, 0.909803927f, 0.160784319f));
            highlighters[2].SetColor(new PhantomColor(0.0862745121f, 0.666666687f, 0.980392158f));
            highlighters[3].SetColor(new PhantomColor(1.0f, 0.164705887f, 0.831372559f));
            return highlighters;
        }

        /// <summary>
        /// Static train textures A to D, one for each train id 0 to 3.
        /// </summary>
        public PhantomSprite[] GetTrains()
        {
            PhantomSprite[] trains = new PhantomSprite[4];
            trains[0] = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("GBTrainA"), new PhantomPoint(0.5f, 0.5f), 0f);
            trains[1] = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("GBTrainB"), new PhantomPoint(0.5f, 0.5f), 0f);
            trains[2] = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("GBTrainC"), new PhantomPoint(0.5f, 0.5f), 0f);
            trains[3] = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("GBTrainD"), new PhantomPoint(0.5f, 0.5f), 0f);
            return trains;
        }

        /// <summary>
        /// Builds one board intro composition per train, with that train's cached looping sprite
        /// placed in layer 0.
        /// </summary>
        public PhantomSprite[] GetBoardIntros()
        {
            PhantomSprite[] aIntros = new PhantomSprite[4];
            PhantomSprite[] trains = GetMainGameTrains();
            aIntros[0] = PhantomSpriteFactory.CreateAnimatingAECompSprite(GetAeComposition("TrainATransitionGameBoardAECompData"), new PhantomPoint(0.5f, 0.5f));
            aIntros[1] = PhantomSpriteFactory.CreateAnimatingAECompSprite(GetAeComposition("TrainBTransitionGameBoardAECompData"), new PhantomPoint(0.5f, 0.5f), 0f);
            aIntros[2] = PhantomSpriteFactory.CreateAnimatingAECompSprite(GetAeComposition("TrainCTransitionGameBoardAECompData"), new PhantomPoint(0.5f, 0.5f), 0f);
            aIntros[3] = PhantomSpriteFactory.CreateAnimatingAECompSprite(GetAeComposition("TrainDTransitionGameBoardAECompData"), new PhantomPoint(0.5f, 0.5f), 0f);
            for (int i = 0; i < aIntros.Length; i++)
            {
                ((AnimatingAEComposition)aIntros[i].GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(
                                                0,
                                                trains[i]);
            }
            return aIntros;
        }

        /// <summary>
        /// Builds one pickem intro composition per train. Layer 0 gets the character composition
        /// from GetCharacterPickemAEComp(i) and layer 1 the cached train sprite.
        /// </summary>
        public PhantomSprite[] GetBoardIntrosFS()
        {
            PhantomSprite[] aIntros = new PhantomSprite[4];
            PhantomSprite[] trains = GetMainGameTrains();
            aIntros[0] = PhantomSpriteFactory.CreateAnimatingAECompSprite(GetAeComposition("TrainATransitionPickemAECompData"), new PhantomPoint(0.5f, 0.5f), 0f);
            aIntros[1] = PhantomSpriteFactory.CreateAnimatingAECompSprite(GetAeComposition("TrainBTransitionPickemAECompData"), new PhantomPoint(0.5f, 0.5f), 0f);
            aIntros[2] = PhantomSpriteFactory.CreateAnimatingAECompSprite(GetAeComposition("TrainCTransitionPickemAECompData"), new PhantomPoint(0.5f, 0.5f), 0f);
            aIntros[3] = PhantomSpriteFactory.CreateAnimatingAECompSprite(GetAeComposition("TrainDTransitionPickemAECompData"), new PhantomPoint(0.5f, 0.5f), 0f);
            for (int i = 0; i < aIntros.Length; i++)
            {
                ((AnimatingAEComposition)aIntros[i].GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(
                                0,
                                GetCharacterPickemAEComp(i));
                ((AnimatingAEComposition)aIntros[i].GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(
                                1,
                                trains[i]);
            }
            return aIntros;
        }

        /// <summary>
        /// Builds one card sprite per board space 0 to 39. The four corners become plain textures
        /// from the tile graphic table. Every other space clones the tile composition, writes its
        /// name lines as grey font sprites into text layers, and adds a tile graphic in layer 9
        /// when the table has one. It then tints layer 1 with the space's group colour, or, for a
        /// space without a colour, moves the composition to frame 1.
        /// </summary>
        public PhantomSprite[] GetPropertyCards()
        {
            // 40 slots, the value of _COORDS_HighlightVerticle11, one per board space;
            // GetPropertyNames returns an array of the same length.
            PhantomSprite[] pCards = new PhantomSprite[_COORDS_HighlightVerticle11];
            string[][] pNames = GetPropertyNames();
            Dictionary<int, PhantomColor> pColors = GetGameTileColor();
            AnimatingAEComposition gameTileComp;
            int iTextLayer_Temp = 0;
            for (int i = 0; i < pCards.Length; i++)
            {
                // 35, 25 and 15 are the values of the constants named here, so this test sends
                // spaces 5, 15, 25 and 35 to the plain texture branch.
                if (i != 5 && i != _COORDS_HighlightHorizontal12 && i != _COORDS_HighlightVerticle7 && i != _COORDS_HighlightHorizontal3)
                {
                    gameTileComp = GetCopyOfGameTilesAEComp();
                    for (int j = 0; j < pNames[i].Length; j++)
                    {
                        // Chooses the first text layer. Spaces with a tile graphic (railroads,
                        // chances, community chests, utilities) and luxury tax at space 3 start at
                        // layer 5, income tax at space 9 starts at layer 7, and plain properties
                        // start at layer 2; line j adds j. Example: space 0 writes its two lines
                        // into layers 5 and 6, and space 6 writes MEDITER-, RANEAN, AVENUE into
                        // layers 2, 3 and 4.
                        iTextLayer_Temp = i == _COORDS_HighlightHorizontal7 || i == _COORDS_HighlightVerticle2 ||
                                i == 0 || i == _COORDS_Reel4 ||
                                i == _COORDS_SymbolSize ||
                                i == _COORDS_HighlightVerticle9 ||
                                i == 1 ||
                                i == 7 ||
                                i == _COORDS_HighlightVerticle4 ||
                                i == _COORDS_HighlightCorner3 ||
                                i == _COORDS_HighlightHorizontal5 ||
                                i == _COORDS_HighlightHorizontal10 ||
                                i == 3 ? j + 5 :
                                i == 9 ? j + 7 :
                                j + 2;
                        // Each name line is fitted within the width of rect 163.
                        gameTileComp.ReplaceLayerWithPhantomSprite(iTextLayer_Temp,
                            PhantomSpriteFactory.CreateFontSprite(
                            _pFont_MultiGreyFont, new PhantomPoint(0.5f, 0.5f), 1f, pNames[i][j], _pCoordLoader.GetRect(_COORDS_ATTACH_MultiGreyFont1).w));
                    }
                    // Spaces with a graphic have at most two name lines starting at layer 5, and
                    // space 9 has no graphic, so text never reaches layer 9.
                    if (_pDictionary_GameTilePositionGraphic.ContainsKey(i))
                    {
                        gameTileComp.ReplaceLayerWithPhantomSprite(9, PhantomSpriteFactory.CreateTextureSprite(_pDictionary_GameTilePositionGraphic[i], new PhantomPoint(0.5f, 0.5f)));
                    }
                    // Only the 22 colour group properties have a tint.
                    if (pColors.ContainsKey(i))
                    {
                        gameTileComp.SetColorForLayer(1, pColors[i]);
                    }
                    else
                    {
                        // Spaces with no colour entry, such as the railroads, chances and taxes,
                        // show frame 1 instead of a tint.
                        gameTileComp.SetCurrentFrame(1);
                    }
                    // Composed cards sit at the midpoint of rect 112.
                    pCards[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite(gameTileComp, _pCoordLoader.GetMidPoint(_COORDS_GameTilePosition6), 0f);
                }
                else
                {
                    // Corner cards come straight from the tile graphic table at rect 111, so
                    // removing key 5, 15, 25 or 35 from that table would make this lookup throw
                    // KeyNotFoundException.
                    pCards[i] = PhantomSpriteFactory.CreateTextureSprite(_pDictionary_GameTilePositionGraphic[i], _pCoordLoader.GetMidPoint(_COORDS_GameTilePosition1), 0f);
                }
            }
            return pCards;
        }

        /// <summary>
        /// Name lines per board space, one string per line; the index is the space number. A space
        /// with three lines uses three text layers in GetPropertyCards.
        /// </summary>
        private string[][] GetPropertyNames()
        {
            string[][] aStrings = new string[_COORDS_HighlightVerticle11][];
            aStrings[0] = new string[2] { "SHORT", "LINE" };
            aStrings[1] = new string[1] { "CHANCE" };
            aStrings[2] = new string[2] { "PARK", "PLACE" };
            aStrings[3] = new string[2] { "LUXURY", "TAX" };
            aStrings[4] = new string[1] { "BOARDWALK" };
            aStrings[5] = new string[1] { "GO" };
            aStrings[6] = new string[3] { "MEDITER-", "RANEAN", "AVENUE" };
            aStrings[7] = new string[2] { "COMMUNITY", "CHEST" };
            aStrings[8] = new string[2] { "BALTIC", "AVENUE" };
            aStrings[9] = new string[2] { "TAX", "INCOME" };
            aStrings[_COORDS_Reel4] = new string[2] { "READING", "RAILROAD" };
            aStrings[_COORDS_Reel5] = new string[2] { "ORIENTAL", "AVENUE" };
            aStrings[_COORDS_SymbolSize] = new string[1] { "CHANCE" };
            aStrings[_COORDS_HighlightHorizontal1] = new string[2] { "VERMONT", "AVENUE" };
            aStrings[_COORDS_HighlightHorizontal2] = new string[2] { "CONNECTICUT", "AVENUE" };
            aStrings[_COORDS_HighlightHorizontal3] = new string[2] { "JUST", "VISITING" };
            aStrings[_COORDS_HighlightHorizontal4] = new string[2] { "ST. CHARLES", "PLACE" };
            aStrings[_COORDS_HighlightHorizontal5] = new string[2] { "ELECTRIC", "COMPANY" };
            aStrings[_COORDS_HighlightCorner1] = new string[2] { "STATES", "AVENUE" };
            aStrings[_COORDS_HighlightVerticle1] = new string[2] { "VIRGINIA", "AVENUE" };
            aStrings[_COORDS_HighlightVerticle2] = new string[2] { "PENNSYLVANIA", "RAILROAD" };
            aStrings[_COORDS_HighlightVerticle3] = new string[2] { "ST. JAMES", "PLACE" };
            aStrings[_COORDS_HighlightVerticle4] = new string[2] { "COMMUNITY", "CHEST" };
            aStrings[_COORDS_HighlightVerticle5] = new string[2] { "TENNESSEE", "AVENUE" };
            aStrings[_COORDS_HighlightVerticle6] = new string[2] { "NEW YORK", "AVENUE" };
            aStrings[_COORDS_HighlightVerticle7] = new string[2] { "FREE", "PARKING" };
            aStrings[_COORDS_HighlightVerticle8] = new string[2] { "KENTUCKY", "AVENUE" };
            aStrings[_COORDS_HighlightVerticle9] = new string[1] { "CHANCE" };
            aStrings[_COORDS_HighlightCorner2] = new string[2] { "INDIANA", "AVENUE" };
            aStrings[_COORDS_HighlightHorizontal6] = new string[2] { "ILLINOIS", "AVENUE" };
            aStrings[_COORDS_HighlightHorizontal7] = new string[2] { "B & O", "RAILROAD" };
            aStrings[_COORDS_HighlightHorizontal8] = new string[2] { "ATLANTIC", "AVENUE" };
            aStrings[_COORDS_HighlightHorizontal9] = new string[2] { "VENTOR", "AVENUE" };
            aStrings[_COORDS_HighlightHorizontal10] = new string[2] { "WATER", "WORKS" };
            aStrings[_COORDS_HighlightHorizontal11] = new string[2] { "MARVIN", "GARDENS" };
            aStrings[_COORDS_HighlightHorizontal12] = new string[3] { "GO", "TO", "JAIL" };
            aStrings[_COORDS_HighlightHorizontal13] = new string[2] { "PACIFIC", "AVENUE" };
            aStrings[_COORDS_HighlightHorizontal14] = new string[3] { "NORTH", "CAROLINA", "AVENUE" };
            aStrings[_COORDS_HighlightCorner3] = new string[2] { "COMMUNITY", "CHEST" };
            aStrings[_COORDS_HighlightVerticle10] = new string[2] { "PENNSYLVANIA", "AVENUE" };

            return aStrings;
        }

        /// <summary>
        /// Colour group table keyed by board space, with two or three spaces per group and 22
        /// spaces in all. GetPropertyCards shows frame 1 instead of a tint for spaces missing from
        /// it.
        /// </summary>
        private Dictionary<int, PhantomColor> GetGameTileColor()
        {
            Dictionary<int, PhantomColor> pGameTileColor = new Dictionary<int, PhantomColor>();

            PhantomColor[] pColorArray = new PhantomColor[8]
            {
                new PhantomColor(150f / 255f, 72f / 255f, 24f / 255f), //Brown
                new PhantomColor(186f / 255f, 228f / 255f, 249f / 255f), // Light Blue
                new PhantomColor(216f / 255f, 47f / 255f, 142f / 255f), // Purple
                new PhantomColor(242f / 255f, 142f / 255f, 0f), //Orange 
                new PhantomColor(230f / 255f, 0f, 4f / 255f), // Red 
                new PhantomColor(225f / 255f, 237f / 255f, 0f), // Yellow
                new PhantomColor(45f / 255f, 169f / 255f, 70f / 255f), // Green
                new PhantomColor(0f / 255f, 104f / 255f, 181f / 255f) // Dark Blue


            };
            pGameTileColor.Add(6, pColorArray[0]);
            pGameTileColor.Add(8, pColorArray[0]);

            pGameTileColor.Add(_COORDS_Reel5, pColorArray[1]);
            pGameTileColor.Add(_COORDS_HighlightHorizontal1, pColorArray[1]);
            pGameTileColor.Add(_COORDS_HighlightHorizontal2, pColorArray[1]);

            pGameTileColor.Add(_COORDS_HighlightHorizontal4, pColorArray[2]);
            pGameTileColor.Add(_COORDS_HighlightCorner1, pColorArray[2]);
            pGameTileColor.Add(_COORDS_HighlightVerticle1, pColorArray[2]);

            pGameTileColor.Add(_COORDS_HighlightVerticle3, pColorArray[3]);
            pGameTileColor.Add(_COORDS_HighlightVerticle5, pColorArray[3]);
            pGameTileColor.Add(_COORDS_HighlightVerticle6, pColorArray[3]);

            pGameTileColor.Add(_COORDS_HighlightVerticle8, pColorArray[4]);
            pGameTileColor.Add(_COORDS_HighlightCorner2, pColorArray[4]);
            pGameTileColor.Add(_COORDS_HighlightHorizontal6, pColorArray[4]);

            pGameTileColor.Add(_COORDS_HighlightHorizontal8, pColorArray[5]);
            pGameTileColor.Add(_COORDS_HighlightHorizontal9, pColorArray[5]);
            pGameTileColor.Add(_COORDS_HighlightHorizontal11, pColorArray[5]);

            pGameTileColor.Add(_COORDS_HighlightHorizontal13, pColorArray[6]);
            pGameTileColor.Add(_COORDS_HighlightHorizontal14, pColorArray[6]);
            pGameTileColor.Add(_COORDS_HighlightVerticle10, pColorArray[6]);

            pGameTileColor.Add(2, pColorArray[7]);
            pGameTileColor.Add(4, pColorArray[7]);

            return pGameTileColor;
        }

        /// <summary>
        /// Gives each card a new clone of the tile composition.
        /// </summary>
        private AnimatingAEComposition GetCopyOfGameTilesAEComp()
        {
            return GetAeComposition("GameTilesAECompData").Clone() as AnimatingAEComposition;
        }

        /// <summary>
        /// Four glow compositions in train order: green, yellow, blue, purple.
        /// </summary>
        public PhantomSprite[] GetTrainGlows()
        {
            PhantomSprite[] pTrainGlows = new PhantomSprite[4];
            pTrainGlows[0] = PhantomSpriteFactory.CreateAnimatingAECompSprite(GetAeComposition("GreenTrainGlowAECompData"), new PhantomPoint(0.5f, 0.5f));
            pTrainGlows[1] = PhantomSpriteFactory.CreateAnimatingAECompSprite(GetAeComposition("YellowTrainGlowAECompData"), new PhantomPoint(0.5f, 0.5f));
            pTrainGlows[2] = PhantomSpriteFactory.CreateAnimatingAECompSprite(GetAeComposition("BlueTrainGlowAECompData"), new PhantomPoint(0.5f, 0.5f));
            pTrainGlows[3] = PhantomSpriteFactory.CreateAnimatingAECompSprite(GetAeComposition("PurpleTrainGlowAECompData"), new PhantomPoint(0.5f, 0.5f));

            return pTrainGlows;
        }

        /// <summary>
        /// Clones the card reveal composition on each call.
        /// </summary>
        public PhantomSprite GetMonopolyBoardCardPoof()
        {
            PhantomSprite pPoof = PhantomSpriteFactory.CreateAnimatingAECompSprite(GetAeComposition("CardRevealAECompData").Clone() as AnimatingAEComposition, new PhantomPoint(0.5f, 0.5f), 0f);

            return pPoof;
        }

        /// <summary>
        /// Fills indices 0 to 2 with the train transition, the space move sound and the chug music.
        /// </summary>
        public PhantomSample[] GetMonopolyBoardSamples()
        {
            PhantomSample[] aSoundedSounds = new PhantomSample[5];
            aSoundedSounds[0] = GetPhantomSample("SND_JackpotStation2_TrainTransistion");
            aSoundedSounds[1] = GetPhantomSample("SND_space_move");
            aSoundedSounds[2] = GetPhantomSample("SND_JackpotStation2_Chug_Music");

            return aSoundedSounds;
        }

        /// <summary>
        /// Maps each board space 0 to 39 to a voice sample. Spaces of the same kind share a clip:
        /// chances 1, 12 and 27 use PTPW_MM045, and community chests 7, 22 and 38 use mm05. The
        /// keys are written as _COORDS_ constants only for their values.
        /// </summary>
        public Dictionary<int, PhantomSample> GetPropertyNameDictionary()
        {
            Dictionary<int, PhantomSample> aNameDictionary = new Dictionary<int, PhantomSample>();
            aNameDictionary.Add(_COORDS_ReelPlate, GetPhantomSample("SND_en_US_PTPW_MM047"));
            aNameDictionary.Add(_COORDS_PartyTrainLogo, GetPhantomSample("SND_en_US_PTPW_MM045"));
            aNameDictionary.Add(_COORDS_ReelFrame1, GetPhantomSample("SND_en_US_mm169"));
            aNameDictionary.Add(_COORDS_ReelFrame2, GetPhantomSample("SND_en_US_mm129"));
            aNameDictionary.Add(_COORDS_ReelFrame3, GetPhantomSample("SND_en_US_mm170"));
            aNameDictionary.Add(_COORDS_ReelFrame4, GetPhantomSample("SND_en_US_PTPW_MM051"));
            aNameDictionary.Add(_COORDS_ReelFrame5, GetPhantomSample("SND_en_US_mm130"));
            aNameDictionary.Add(_COORDS_Reel1, GetPhantomSample("SND_en_US_mm05"));
            aNameDictionary.Add(_COORDS_Reel2, GetPhantomSample("SND_en_US_mm131"));
            aNameDictionary.Add(_COORDS_Reel3, GetPhantomSample("SND_en_US_mm126"));
            aNameDictionary.Add(_COORDS_Reel4, GetPhantomSample("SND_en_US_PTPW_MM048"));
            aNameDictionary.Add(_COORDS_Reel5, GetPhantomSample("SND_en_US_mm132"));
            aNameDictionary.Add(_COORDS_SymbolSize, GetPhantomSample("SND_en_US_PTPW_MM045"));
            aNameDictionary.Add(_COORDS_HighlightHorizontal1, GetPhantomSample("SND_en_US_mm133"));
            aNameDictionary.Add(_COORDS_HighlightHorizontal2, GetPhantomSample("SND_en_US_mm134"));
            aNameDictionary.Add(_COORDS_HighlightHorizontal3, GetPhantomSample("SND_en_US_mm127"));
            aNameDictionary.Add(_COORDS_HighlightHorizontal4, GetPhantomSample("SND_en_US_mm135"));
            aNameDictionary.Add(_COORDS_HighlightHorizontal5, GetPhantomSample("SND_en_US_PTPW_MM046"));
            aNameDictionary.Add(_COORDS_HighlightCorner1, GetPhantomSample("SND_en_US_mm136"));
            aNameDictionary.Add(_COORDS_HighlightVerticle1, GetPhantomSample("SND_en_US_mm137"));
            aNameDictionary.Add(_COORDS_HighlightVerticle2, GetPhantomSample("SND_en_US_PTPW_MM049"));
            aNameDictionary.Add(_COORDS_HighlightVerticle3, GetPhantomSample("SND_en_US_mm138"));
            aNameDictionary.Add(_COORDS_HighlightVerticle4, GetPhantomSample("SND_en_US_mm05"));
            aNameDictionary.Add(_COORDS_HighlightVerticle5, GetPhantomSample("SND_en_US_mm139"));
            aNameDictionary.Add(_COORDS_HighlightVerticle6, GetPhantomSample("SND_en_US_mm140"));
            aNameDictionary.Add(_COORDS_HighlightVerticle7, GetPhantomSample("SND_en_US_mm064"));
            aNameDictionary.Add(_COORDS_HighlightVerticle8, GetPhantomSample("SND_en_US_mm141"));
            aNameDictionary.Add(_COORDS_HighlightVerticle9, GetPhantomSample("SND_en_US_PTPW_MM045"));
            aNameDictionary.Add(_COORDS_HighlightCorner2, GetPhantomSample("SND_en_US_mm142"));
            aNameDictionary.Add(_COORDS_HighlightHorizontal6, GetPhantomSample("SND_en_US_mm143"));
            aNameDictionary.Add(_COORDS_HighlightHorizontal7, GetPhantomSample("SND_en_US_PTPW_MM050"));
            aNameDictionary.Add(_COORDS_HighlightHorizontal8, GetPhantomSample("SND_en_US_mm144"));
            aNameDictionary.Add(_COORDS_HighlightHorizontal9, GetPhantomSample("SND_en_US_mm145"));
            aNameDictionary.Add(_COORDS_HighlightHorizontal10, GetPhantomSample("SND_en_US_TB_WATER_WORKS"));
            aNameDictionary.Add(_COORDS_HighlightHorizontal11, GetPhantomSample("SND_en_US_mm146"));
            aNameDictionary.Add(_COORDS_HighlightHorizontal12, GetPhantomSample("SND_en_US_mm128"));
            aNameDictionary.Add(_COORDS_HighlightHorizontal13, GetPhantomSample("SND_en_US_mm147"));
            aNameDictionary.Add(_COORDS_HighlightHorizontal14, GetPhantomSample("SND_en_US_mm148"));
            aNameDictionary.Add(_COORDS_HighlightCorner3, GetPhantomSample("SND_en_US_mm05"));
            aNameDictionary.Add(_COORDS_HighlightVerticle10, GetPhantomSample("SND_en_US_mm149"));

            return aNameDictionary;
        }

        /// <summary>
        /// Builds the board card sprite for each space. The texture table is filled with keys 0 to
        /// 39 in order, and the loop walks its Values with a counter that stands in for the key, so
        /// each card matches its key only while enumeration follows insertion order. Feature
        /// spaces, corners and the two bonus spaces become plain textures. The others get a card
        /// composition with the texture in layer 2, or, for railroads, in layer 3 with a train
        /// backing in layer 1.
        /// </summary>
        public Dictionary<int, PhantomSprite> GetPropertyCardDictionary()
        {
            Dictionary<int, PhantomTexture> aCardDictionary = new Dictionary<int, PhantomTexture>();
            aCardDictionary.Add(_COORDS_ReelPlate, GetPhantomTextureFromJSON("GBTrainShortRR"));
            aCardDictionary.Add(_COORDS_PartyTrainLogo, GetPhantomTextureFromJSON("GBCardChanceFeature"));
            aCardDictionary.Add(_COORDS_ReelFrame1, GetPhantomTextureFromJSON("GBCardParkPlaceBonus"));
            aCardDictionary.Add(_COORDS_ReelFrame2, GetPhantomTextureFromJSON("GBCardLuxuryTax"));
            aCardDictionary.Add(_COORDS_ReelFrame3, GetPhantomTextureFromJSON("GBCardBoardWalkBonus"));
            aCardDictionary.Add(_COORDS_ReelFrame4, GetPhantomTextureFromJSON("GBCardGo"));
            aCardDictionary.Add(_COORDS_ReelFrame5, GetPhantomTextureFromJSON("GBCardMediterranean"));
            aCardDictionary.Add(_COORDS_Reel1, GetPhantomTextureFromJSON("GBCardCommunityChestFeature"));
            aCardDictionary.Add(_COORDS_Reel2, GetPhantomTextureFromJSON("GBCardBaltic"));
            aCardDictionary.Add(_COORDS_Reel3, GetPhantomTextureFromJSON("GBCardIncomeTax"));
            aCardDictionary.Add(_COORDS_Reel4, GetPhantomTextureFromJSON("GBTrainReadingRR"));
            aCardDictionary.Add(_COORDS_Reel5, GetPhantomTextureFromJSON("GBCardOriental"));
            aCardDictionary.Add(_COORDS_SymbolSize, GetPhantomTextureFromJSON("GBCardChanceFeature"));
            aCardDictionary.Add(_COORDS_HighlightHorizontal1, GetPhantomTextureFromJSON("GBCardVermont"));
            aCardDictionary.Add(_COORDS_HighlightHorizontal2, GetPhantomTextureFromJSON("GBCardConnecticut"));
            aCardDictionary.Add(_COORDS_HighlightHorizontal3, GetPhantomTextureFromJSON("GBCardVisiting"));
            aCardDictionary.Add(_COORDS_HighlightHorizontal4, GetPhantomTextureFromJSON("GBCardStCharles"));
            aCardDictionary.Add(_COORDS_HighlightHorizontal5, GetPhantomTextureFromJSON("GBCardElectricCompany"));
            aCardDictionary.Add(_COORDS_HighlightCorner1, GetPhantomTextureFromJSON("GBCardState"));
            aCardDictionary.Add(_COORDS_HighlightVerticle1, GetPhantomTextureFromJSON("GBCardVirginia"));
            aCardDictionary.Add(_COORDS_HighlightVerticle2, GetPhantomTextureFromJSON("GBTrainPennRR"));
            aCardDictionary.Add(_COORDS_HighlightVerticle3, GetPhantomTextureFromJSON("GBCardStJame"));
            aCardDictionary.Add(_COORDS_HighlightVerticle4, GetPhantomTextureFromJSON("GBCardCommunityChestFeature"));
            aCardDictionary.Add(_COORDS_HighlightVerticle5, GetPhantomTextureFromJSON("GBCardTennessee"));
            aCardDictionary.Add(_COORDS_HighlightVerticle6, GetPhantomTextureFromJSON("GBCardNewYork"));
            aCardDictionary.Add(_COORDS_HighlightVerticle7, GetPhantomTextureFromJSON("GBCardFreeParking"));
            aCardDictionary.Add(_COORDS_HighlightVerticle8, GetPhantomTextureFromJSON("GBCardKentucky"));
            aCardDictionary.Add(_COORDS_HighlightVerticle9, GetPhantomTextureFromJSON("GBCardChanceFeature"));
            aCardDictionary.Add(_COORDS_HighlightCorner2, GetPhantomTextureFromJSON("GBCardIndiana"));
            aCardDictionary.Add(_COORDS_HighlightHorizontal6, GetPhantomTextureFromJSON("GBCardIllinois"));
            aCardDictionary.Add(_COORDS_HighlightHorizontal7, GetPhantomTextureFromJSON("GBTrainBORR"));
            aCardDictionary.Add(_COORDS_HighlightHorizontal8, GetPhantomTextureFromJSON("GBCardAtlantic"));
            aCardDictionary.Add(_COORDS_HighlightHorizontal9, GetPhantomTextureFromJSON("GBCardVentnor"));
            aCardDictionary.Add(_COORDS_HighlightHorizontal10, GetPhantomTextureFromJSON("GBCardWaterWork"));
            aCardDictionary.Add(_COORDS_HighlightHorizontal11, GetPhantomTextureFromJSON("GBCardMarvin"));
            aCardDictionary.Add(_COORDS_HighlightHorizontal12, GetPhantomTextureFromJSON("GBCardGoToJail"));
            aCardDictionary.Add(_COORDS_HighlightHorizontal13, GetPhantomTextureFromJSON("GBCardPacific"));
            aCardDictionary.Add(_COORDS_HighlightHorizontal14, GetPhantomTextureFromJSON("GBCardNCarolina"));
            aCardDictionary.Add(_COORDS_HighlightCorner3, GetPhantomTextureFromJSON("GBCardCommunityChestFeature"));
            aCardDictionary.Add(_COORDS_HighlightVerticle10, GetPhantomTextureFromJSON("GBCardPennAve"));

            Dictionary<int, PhantomSprite> aCardAECompDictionary = new Dictionary<int, PhantomSprite>();
            int iKeyCount_Temp = 0;
            int iLayer_Temp = 0;
            // The counter starts at 0 and grows by one per value, so with 40 entries it runs from
            // 0 to 39.
            foreach (PhantomTexture textItem in aCardDictionary.Values)
            {
                AnimatingAEComposition myComp = GetCardAECompCopy();
                // Railroad spaces 20, 0, 10 and 30 put their texture in layer 3; all other spaces
                // use layer 2.
                iLayer_Temp = iKeyCount_Temp == _COORDS_HighlightVerticle2 || iKeyCount_Temp == _COORDS_ReelPlate || iKeyCount_Temp == _COORDS_Reel4 ||
                    iKeyCount_Temp == _COORDS_HighlightHorizontal7 ? 3 :
                    2;

                // Fourteen spaces skip the composition: utilities 17 and 33, community chests 7,
                // 22 and 38, chances 12, 27 and 1, corners 5, 35, 25 and 15, and bonus spaces 2
                // and 4.
                if (iKeyCount_Temp != _COORDS_HighlightHorizontal5 && iKeyCount_Temp != _COORDS_HighlightHorizontal10 &&
                    iKeyCount_Temp != _COORDS_Reel1 && iKeyCount_Temp != _COORDS_HighlightVerticle4 &&
                    iKeyCount_Temp != _COORDS_HighlightCorner3 && iKeyCount_Temp != _COORDS_SymbolSize &&
                    iKeyCount_Temp != _COORDS_HighlightVerticle9 && iKeyCount_Temp != 1 &&
                    iKeyCount_Temp != _COORDS_ReelFrame4 && iKeyCount_Temp != _COORDS_HighlightHorizontal12 &&
                    iKeyCount_Temp != _COORDS_HighlightVerticle7 && iKeyCount_Temp != _COORDS_HighlightHorizontal3 &&
                    iKeyCount_Temp != _COORDS_ReelFrame1 && iKeyCount_Temp != _COORDS_ReelFrame3)
                {
                    // Always true for counters 0 to 39, since every key in that range was added
                    // above.
                    if (aCardDictionary.ContainsKey(iKeyCount_Temp))
                    {
                        myComp.ReplaceLayerWithPhantomSprite(iLayer_Temp,
                                PhantomSpriteFactory.CreateTextureSprite(aCardDictionary[iKeyCount_Temp], new PhantomPoint(0.5f, 0.5f)));
                    }
                    // Railroad cards also get the GBCardTrain texture in layer 1.
                    if (iLayer_Temp == 3)
                    {
                        myComp.ReplaceLayerWithPhantomSprite(1,
                                    PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("GBCardTrain"), new PhantomPoint(0.5f, 0.5f)));
                    }
                    // Every card, composed or plain, sits at the midpoint of rect 104.
                    PhantomSprite sprite_Temp = PhantomSpriteFactory.CreateAnimatingAECompSprite(myComp, _pCoordLoader.GetMidPoint(_COORDS_GBCard), 0f);
                    aCardAECompDictionary.Add(iKeyCount_Temp, sprite_Temp);
                }
                else
                {
                    // Skipped spaces use their texture alone, with no card composition behind it.
                    PhantomSprite sprite_Temp = PhantomSpriteFactory.CreateTextureSprite(textItem, _pCoordLoader.GetMidPoint(_COORDS_GBCard), 0f);
                    aCardAECompDictionary.Add(iKeyCount_Temp, sprite_Temp);
                }
                // Advancing after each value keeps the counter equal to the key of the next
                // texture.
                iKeyCount_Temp = iKeyCount_Temp + 1;
            }

            return aCardAECompDictionary;
        }

        private AnimatingAEComposition GetCardAECompCopy()
        {
            return GetAeComposition("GBCardCoordsAECompData").Clone() as AnimatingAEComposition;
        }

        /// <summary>
        /// Returns the train change voice lines, one per train at indices 0 to 3.
        /// </summary>
        public PhantomSample[] GetTrainChangeSamples()
        {
            PhantomSample[] aSamples = new PhantomSample[4];
            aSamples[0] = GetPhantomSample("SND_en_US_Now_On_The_Short_Line_Everybody_Grab_A_Seat");
            aSamples[1] = GetPhantomSample("SND_en_US_Now_Boarding_The_Reading_Railroad");
            aSamples[2] = GetPhantomSample("SND_en_US_Now_Changing_To_The_Pennsylvania");
            aSamples[3] = GetPhantomSample("SND_en_US_en_US_Switching_To_The_B_and_O_Railroad_I_Like_This_Train");

            return aSamples;
        }


        /// <summary>
        /// Grey multi font at rect 106, bounded to that rect's width, scaled to 0.6 and starting at
        /// fade level 0.
        /// </summary>
        public PhantomSprite GetBoardGBCardInitialValFont()
        {
            PhantomSprite sprite = GetMultiFontGrey();
            sprite.SetMidPosition(_pCoordLoader.GetMidPoint(_COORDS_SmallMultiGreyFont1));
            sprite.SetDrawWithinWidth(_pCoordLoader.GetRect(_COORDS_SmallMultiGreyFont1).w);
            sprite.SetScale(0.6f);
            sprite.SetFadeLevel(0f);

            return sprite;
        }

        /// <summary>
        /// Same setup as the initial value font, but at rect 107 and bounded to its width.
        /// </summary>
        public PhantomSprite GetBoardGBCardBetPerLineFont()
        {
            PhantomSprite sprite = GetMultiFontGrey();
            sprite.SetMidPosition(_pCoordLoader.GetMidPoint(_COORDS_SmallMultiGreyFont2));
            sprite.SetDrawWithinWidth(_pCoordLoader.GetRect(_COORDS_SmallMultiGreyFont2).w);
            sprite.SetScale(0.6f);
            sprite.SetFadeLevel(0f);

            return sprite;
        }

        /// <summary>
        /// Colored font created without the card width bound, then bounded to the width of rect
        /// 105, starting at fade level 0.
        /// </summary>
        public PhantomSprite GetBoardGBCardTotalWinningsFont()
        {
            PhantomSprite sprite = GetMultiFontColored(false);
            sprite.SetMidPosition(_pCoordLoader.GetMidPoint(_COORDS_MultiFontRect4));
            sprite.SetDrawWithinWidth(_pCoordLoader.GetRect(_COORDS_MultiFontRect4).w);
            sprite.SetFadeLevel(0f);

            return sprite;
        }

        /// <summary>
        /// Free spins reel plate at point (0.5, 0.5), scaled by 1.01.
        /// </summary>
        public PhantomSprite GetFreeSpinBackground()
        {
            PhantomSprite fsBg = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("FSReelPlate"), new PhantomPoint(0.5f, 0.5f), 0f);
            fsBg.SetScale(1.01f);
            return fsBg;
        }

        /// <summary>
        /// Uses the picked, colored form of the prize name, so the type and value must be a pair
        /// that GetPrizeNameString recognises. The cloned composition is placed at the midpoint of
        /// rect 136, queued to start at the current time and scaled by 1.25.
        /// </summary>
        public PhantomSprite GetPersistentPrize(int iType, long iValue)
        {
            string sPrizeName_Temp = GetPrizeNameString(iType, iValue, false);
            PhantomSprite aPrize_Temp = PhantomSpriteFactory.CreateAnimatingAECompSprite(GetAeComposition(sPrizeName_Temp).Clone() as AnimatingAEComposition, _pCoordLoader.GetMidPoint(_COORDS_CPickThreeX), 0f);
            aPrize_Temp.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
            aPrize_Temp.SetScale(1.25f);
            return aPrize_Temp;
        }

        /// <summary>
        /// Meter pieces in the order left, centre, right, at rects 133, 131 and 132.
        /// </summary>
        public PhantomSprite[] GetAdditionalFSMeter()
        {
            PhantomSprite[] aMeters = new PhantomSprite[3];
            aMeters[0] = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("MeterLeft"), _pCoordLoader.GetMidPoint(_COORDS_MeterLeft), 0f);
            aMeters[1] = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("MeterCenter"), _pCoordLoader.GetMidPoint(_COORDS_MeterCenter), 0f);
            aMeters[2] = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("MeterRight"), _pCoordLoader.GetMidPoint(_COORDS_MeterRight), 0f);
            return aMeters;
        }

        /// <summary>
        /// Colored font placed at rect 137 and bounded to its width, starting at fade level 0.
        /// </summary>
        public PhantomSprite GetAdditionalFreeSpinsRemainingFont()
        {
            PhantomSprite sprite = GetMultiFontColored(false);
            sprite.SetMidPosition(_pCoordLoader.GetMidPoint(_COORDS_SmallMultiFont2));
            sprite.SetDrawWithinWidth(_pCoordLoader.GetRect(_COORDS_SmallMultiFont2).w);
            sprite.SetFadeLevel(0f);

            return sprite;
        }

        public PhantomSprite GetFreeSpinsAtGraphic()
        {
            return PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("ExtraAt"), _pCoordLoader.GetMidPoint(_COORDS_ExtraAt), 0f);
        }

        /// <summary>
        /// Builds five board compositions. Boards 0 to 3 tint layers 1 to 12 with one train colour
        /// each; the loop bound 13 is the value of _COORDS_HighlightHorizontal1. Board 4, selected
        /// by comparing with the value 4 of _COORDS_ReelFrame3, splits the layers into groups of
        /// three: 1, 2 and 12 green, 3 to 5 yellow, 6 to 8 blue, 9 to 11 purple.
        /// </summary>
        public PhantomSprite[] GetBoardAEComps()
        {
            PhantomSprite[] aBoards = new PhantomSprite[5];
            PhantomColor[] aColors = new PhantomColor[4] { new PhantomColor(93f / 255f, 203f / 255f, 63f / 255f),
                new PhantomColor(255f / 255f, 232f / 255f, 41f / 255f),
                new PhantomColor(22f / 255f, 170f / 255f, 250f / 255f),
                new PhantomColor(255f / 255f, 42f / 255f, 212f / 255f)};
            AnimatingAEComposition aeComp;
            for (int i = 0; i < aBoards.Length; i++)
            {
                aeComp = GetAeComposition("GameBoardCoordsAECompData").Clone() as AnimatingAEComposition;
                if (i == _COORDS_ReelFrame3)
                {
                    // Layer 12 here is the value of _COORDS_SymbolSize; the later layers 10 and 11
                    // likewise come from _COORDS_Reel4 and _COORDS_Reel5.
                    aeComp.SetColorForLayer(_COORDS_SymbolSize, aColors[0]);
                    aeComp.SetColorForLayer(1, aColors[0]);
                    aeComp.SetColorForLayer(2, aColors[0]);
                    aeComp.SetColorForLayer(3, aColors[1]);
                    aeComp.SetColorForLayer(4, aColors[1]);
                    aeComp.SetColorForLayer(5, aColors[1]);
                    aeComp.SetColorForLayer(6, aColors[2]);
                    aeComp.SetColorForLayer(7, aColors[2]);
                    aeComp.SetColorForLayer(8, aColors[2]);
                    aeComp.SetColorForLayer(9, aColors[3]);
                    aeComp.SetColorForLayer(_COORDS_Reel4, aColors[3]);
                    aeComp.SetColorForLayer(_COORDS_Reel5, aColors[3]);
                    aBoards[_COORDS_ReelFrame3] = PhantomSpriteFactory.CreateAnimatingAECompSprite(aeComp, new PhantomPoint(0.5f, 0.5f), 0f);

                }
                else
                {
                    // Example: board 2 gets the blue colour (22, 170, 250)/255 on all twelve
                    // layers.
                    for (int j = 1; j < _COORDS_HighlightHorizontal1; j++)
                    {
                        aeComp.SetColorForLayer(j, aColors[i]);
                    }
                    aBoards[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite(aeComp, new PhantomPoint(0.5f, 0.5f), 0f);
                }
            }

            return aBoards;
        }

        /// <summary>
        /// Clones the feature composition on each call.
        /// </summary>
        public PhantomSprite GetMoooveAEComp()
        {
            return PhantomSpriteFactory.CreateAnimatingAECompSprite(GetAeComposition("MoooveFeatureAECompData").Clone() as AnimatingAEComposition, new PhantomPoint(0.5f, 0.5f));
        }

        public PhantomSprite[] GetMooveCows()
        {
            PhantomSprite[] cows = new PhantomSprite[3];
            cows[0] = PhantomSpriteFactory.CreateAnimatingAECompSprite(GetAeComposition("CowAECompData"), new PhantomPoint(0.5f, 0.5f), 0f);
            return cows;
        }

        public PhantomSample GetMoooo()
        {
            return GetPhantomSample("SND_JackpotStation2_Mooove");
        }

        /// <summary>
        /// Free spins intro voice lines, one per train at indices 0 to 3, in the same train order
        /// as GetTrainChangeSamples.
        /// </summary>
        public PhantomSample[] GetFreeSpinsIntroVoiceOvers()
        {
            PhantomSample[] sndArray = new PhantomSample[4];

            sndArray[0] = GetPhantomSample("SND_en_US_Free_Spins_Awarded_Short_Line");
            sndArray[1] = GetPhantomSample("SND_en_US_Free_Spins_Awarded_Reading");
            sndArray[2] = GetPhantomSample("SND_en_US_Free_Spins_Awarded_Pennsylvania");
            sndArray[3] = GetPhantomSample("SND_en_US_Free_Spins_Awarded_B_and_O");

            return sndArray;
        }

        /// <summary>
        /// Two tally sprites; the length 2 is the value of _COORDS_ReelFrame1. Index 0 is the tally
        /// screen at rect 160, scaled by 1.257, and index 1 is the back card at rect 161.
        /// </summary>
        public PhantomSprite[] GetTallyScreens()
        {
            PhantomSprite[] aTallies = new PhantomSprite[_COORDS_ReelFrame1];
            aTallies[0] = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("TallyScreen"), _pCoordLoader.GetMidPoint(_COORDS_TallyScreen), 0f);
            aTallies[1] = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("TallyBackCard"), _pCoordLoader.GetMidPoint(_COORDS_ReadingRRTally), 0f);
            aTallies[0].SetScale(1.257f);

            return aTallies;
        }

        public PhantomSample GetPartyTrainLoopSample()
        {
            return GetPhantomSample("SND_JackpotStation2_Bonus_Funk_Loop");
        }

        public PhantomSample GetPartyTrainEndSample()
        {
            return GetPhantomSample("SND_JackpotStation2_Bonus_Funk_End");
        }

        public PhantomSample GetAnotherRollSample()
        {
            return GetPhantomSample("SND_en_US_Another_Roll");
        }

        /// <summary>
        /// Returns a prebuilt die sprite, the same object on every call for a given face and side.
        /// iResult must be 1 to 6, because the index is iResult - 1. iSide 0 is the left die and
        /// any other value the right. Example: result 4 on side 1 returns _pSprite_RightDice[3].
        /// </summary>
        public PhantomSprite GetDiceForResult(int iResult, int iSide)
        {
            return iSide == 0 ? _pSprite_LeftDice[iResult - 1] : _pSprite_RightDice[iResult - 1];
        }

        public PhantomSprite GetRollDiceRise()
        {
            return PhantomSpriteFactory.CreateAnimatingAECompSprite(GetAeComposition("RollDiceButtonRiseAECompData"), new PhantomPoint(0.5f, 0.5f), 0f);
        }

        /// <summary>
        /// The glow composition is set to loop before it is wrapped.
        /// </summary>
        public PhantomSprite GetRollDiceGlow()
        {
            AnimatingAEComposition aeComp_Glow = GetAeComposition("RollDiceButtonGlowAECompData");
            aeComp_Glow.SetLoopFlag(true);
            return PhantomSpriteFactory.CreateAnimatingAECompSprite(aeComp_Glow, new PhantomPoint(0.5f, 0.5f), 0f);
        }

        /// <summary>
        /// Click area of the roll dice button. It takes the card rect from rect 104 and moves its y
        /// by its own height, so the area starts where the card rect ends. Example: y 0.6 and h 0.2
        /// give y 0.8, with the same width and height.
        /// </summary>
        public PhantomRect GetRollDiceClickRect()
        {
            PhantomRect pRect_Temp = _pCoordLoader.GetRect(_COORDS_GBCard);
            pRect_Temp.y = pRect_Temp.y + pRect_Temp.h;
            return pRect_Temp;
        }

        public PhantomSample GetDiceRollSample()
        {
            return GetPhantomSample("SND_JackpotStation2_Roll_Dice");
        }

        /// <summary>
        /// Each voice over getter returns an array whose length is its number of lines; this one
        /// has a single entry.
        /// </summary>
        public PhantomSample[] GetShortlineRollVoiceOvers()
        {
            PhantomSample[] sndArray = new PhantomSample[1];

            sndArray[0] = GetPhantomSample("SND_en_US_Now_Your_Short_Line_Bonus_Roll");

            return sndArray;
        }

        /// <summary>
        /// The first roll and second roll getters each return two alternative lines at indices 0
        /// and 1.
        /// </summary>
        public PhantomSample[] GetFirstRollVoiceOvers()
        {
            PhantomSample[] sndArray = new PhantomSample[2];

            sndArray[0] = GetPhantomSample("SND_en_US_Here_We_Go");
            sndArray[1] = GetPhantomSample("SND_en_US_Let_s_Roll_The_Dice");

            return sndArray;
        }

        public PhantomSample[] GetSecondRollVoiceOvers()
        {
            PhantomSample[] sndArray = new PhantomSample[2];

            sndArray[0] = GetPhantomSample("SND_en_US_Let_s_Roll_Them_Again");
            sndArray[1] = GetPhantomSample("SND_en_US_Roll_Again");

            return sndArray;
        }

        /// <summary>
        /// Three keep picking lines at indices 0 to 2.
        /// </summary>
        public PhantomSample[] GetKeepPickingSamples()
        {
            PhantomSample[] sndArray = new PhantomSample[3];

            sndArray[0] = GetPhantomSample("SND_en_US_Keep_Picking_2");
            sndArray[1] = GetPhantomSample("SND_en_US_KEEPPICKING_2");
            sndArray[2] = GetPhantomSample("SND_en_US_KEEPPICKING_3");

            return sndArray;
        }

        public PhantomSample GetPickACardForAMulti()
        {
            return GetPhantomSample("SND_en_US_Pick_A_Card_For_A_Multiplier");
        }

        public PhantomSample GetPickACardSample()
        {
            return GetPhantomSample("SND_en_US_Pick_A_Card");
        }

        /// <summary>
        /// Bonus id 2 gets the multiplier prompt and any other id the credits prompt; id 2 also
        /// selects water works in GetWaterElectricBonusName.
        /// </summary>
        public PhantomSample GetPickACardForUtility(int iBonusId)
        {
            string sampleKeyString = iBonusId == 2 ? "SND_en_US_Pick_A_Card_Until_You_Find_A_Multiplier" : "SND_en_US_Pick_A_Card_Until_You_Find_Credits";
            return GetPhantomSample(sampleKeyString);
        }

        public PhantomSample[] GetPickAgainSamples()
        {
            PhantomSample[] sndArray = new PhantomSample[1];

            sndArray[0] = GetPhantomSample("SND_en_US_pick_idle_2");

            return sndArray;
        }

        public PhantomSample GetFreeSpinsBangup()
        {
            return GetPhantomSample("SND_FS_BANGUP_LOOP");
        }

        public PhantomSample GetFreeSpinsStinger()
        {
            return GetPhantomSample("SND_FS_BANGUP_STINGER");
        }

        /// <summary>
        /// Colored font at the midpoint of rect 161, the same spot as the back card in
        /// GetTallyScreens, bounded to that rect's width.
        /// </summary>
        public PhantomSprite GetFSTallyFont()
        {
            PhantomSprite aPhantomSprite_Multi = GetMultiFontColored(false);
            PhantomPoint pointPos_Temp = _pCoordLoader.GetMidPoint(_COORDS_ReadingRRTally);
            aPhantomSprite_Multi.SetMidPosition(pointPos_Temp);
            aPhantomSprite_Multi.SetDrawWithinWidth(_pCoordLoader.GetRect(_COORDS_ReadingRRTally).w);
            return aPhantomSprite_Multi;
        }

        /// <summary>
        /// Texture for a free spins award in the chance or community chest pick; it is grey when
        /// not picked.
        /// </summary>
        public PhantomSprite GetCommChanceFSPickPrize(int iType, long iValue, bool bPicked)
        {
            string sPrizeName = GetChanceCommChestFSPrizeName(iType, iValue, bPicked);
            PhantomSprite pPrize = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON(sPrizeName), new PhantomPoint(0.5f, 0.5f));
            return pPrize;
        }

        /// <summary>
        /// Types 3 and 6 share one value table, where values 3 to 6 give awards 1 to 4. Type 7
        /// gives award 5 and type 8 award 6, ignoring the value. Any other type or value returns an
        /// empty string. Example: type 6 with value 5, not picked, gives SpinGreyAward3.
        /// </summary>
        private string GetChanceCommChestFSPrizeName(int iType, long iValue, bool bPicked)
        {
            string sType = string.Empty;
            string sColor = !bPicked ? "Grey" : string.Empty;
            switch (iType)
            {
                case 3:
                case 6:
                    switch (iValue)
                    {
                        case 3:
                            sType = "Spin" + sColor + "Award1";
                            break;
                        case 4:
                            sType = "Spin" + sColor + "Award2";
                            break;
                        case 5:
                            sType = "Spin" + sColor + "Award3";
                            break;
                        case 6:
                            sType = "Spin" + sColor + "Award4";
                            break;
                    }
                    break;
                case 7:
                    sType = "Spin" + sColor + "Award5";
                    break;
                case 8:
                    sType = "Spin" + sColor + "Award6";
                    break;
            }

            return sType;
        }

        /// <summary>
        /// The logo sits at rect 1.
        /// </summary>
        public PhantomSprite GetLogo()
        {
            return PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("PartyTrainLogo"), _pCoordLoader.GetMidPoint(_COORDS_PartyTrainLogo));
        }

        /// <summary>
        /// Returns the two chance voice lines at indices 0 and 1.
        /// </summary>
        public PhantomSample[] GetChanceVoiceOvers()
        {
            PhantomSample[] voiceOvers = new PhantomSample[2];
            voiceOvers[0] = GetPhantomSample("SND_en_US_How_Many_Wilds_Will_You_Get");
            voiceOvers[1] = GetPhantomSample("SND_en_US_Here_Come_The_Wilds");
            return voiceOvers;
        }

        /// <summary>
        /// Bonus id 11 returns the chance icon and any other id the community chest icon;
        /// GetChanceCommChestPickTitle uses the same rule.
        /// </summary>
        public PhantomSprite GetQuestionMarkPickIcon(int iBonusId)
        {
            PhantomTexture textureString = iBonusId == 11 ? GetPhantomTextureFromJSON("PickIconChance") : GetPhantomTextureFromJSON("PickIconCommunityChest");

            return PhantomSpriteFactory.CreateTextureSprite(textureString, new PhantomPoint(0.5f, 0.5f));
        }

        public PhantomSprite GetChanceCommChestPickTitle(int iBonusId)
        {
            string pickTitleString = iBonusId == 11 ? "PickTitleChance" : "PickTtileCommunityChest";
            PhantomSprite aPhantomSprite_Temp = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON(pickTitleString),
                                                                                            _pCoordLoader.GetMidPoint(_COORDS_PickTitle), 0);

            return aPhantomSprite_Temp;
        }

        /// <summary>
        /// Colored multi font sprite with empty text at point (0.5, 0.5); callers move it. With the
        /// flag true, which is the default, its width bound is the width of rect 122; otherwise the
        /// bound is 1.
        /// </summary>
        public PhantomSprite GetMultiFontColored(bool bDrawWithinWidth = true)
        {
            PhantomSprite aPhantomSprite_MultiFont = PhantomSpriteFactory.CreateFontSprite(_pFont_MultiFont,
                                                         new PhantomPoint(0.5f, 0.5f),
                                                         1.0f,
                                                         string.Empty,
                                                         bDrawWithinWidth ? _pCoordLoader.GetRect(_COORDS_CardWidth).w : 1f);
            return aPhantomSprite_MultiFont;
        }

        /// <summary>
        /// Grey counterpart of GetMultiFontColored, with the same width rule.
        /// </summary>
        public PhantomSprite GetMultiFontGrey(bool bDrawWithinWidth = true)
        {
            PhantomSprite aPhantomSprite_MultiFont = PhantomSpriteFactory.CreateFontSprite(_pFont_MultiGreyFont,
                                                         new PhantomPoint(0.5f, 0.5f),
                                                         1.0f,
                                                         string.Empty,
                                                         bDrawWithinWidth ? _pCoordLoader.GetRect(_COORDS_CardWidth).w : 1f);
            return aPhantomSprite_MultiFont;
        }

        /// <summary>
        /// Small multi font with empty text and a width bound of 1.
        /// </summary>
        private PhantomSprite GetBlackFont()
        {
            PhantomSprite aPhantomSprite_MultiFont = PhantomSpriteFactory.CreateFontSprite(_pFont_SmallMultiFont,
                                                         new PhantomPoint(0.5f, 0.5f),
                                                         1.0f,
                                                         string.Empty,
                                                         1);
            return aPhantomSprite_MultiFont;
        }
    }
}
