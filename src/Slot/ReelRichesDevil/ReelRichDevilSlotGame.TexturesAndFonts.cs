/*
 * Builds the textures, tile maps, animated symbol table, bitmap fonts and text objects that the
 * Reel Rich Devil game draws. Each override calls its base method and then assigns fields shared
 * with the rest of the partial class. Most textures are looked up by name in jsonData against a
 * 1280x720 reference size, while the denomination and reel-plate pieces are cut from shared
 * atlases by rectangles. Fonts are built glyph by glyph from strip images, and the text objects
 * reuse one of those fonts. InitAnimatingTileMaps reads the symbol tile maps built by
 * InitPhantomTileMaps, and InitPhantomTexts reads m_pMeterSlimFont from InitPhantomFonts, so each
 * of those must run before the method that reads its fields.
 */
namespace RENNOTIA.Foundation.Slot.ReelRichesDevil
{
    using UnityEngine;
    using RENNOTIA; 

    /// <summary>
    /// 
    /// Reel Rich Devil
    /// 
    /// The main slot's class
    /// </summary>
    public partial class ReelRichDevilSlotGame : TORVOVANFiveReelSlotGame
    {   


        //---------------------------------------------------------------------

        public override void InitPhantomTextures()
        {
            // The pixel sizes of the atlas pieces below are divided by these two values to get
            // fractional draw sizes. For example, a 32 by 27 pixel piece becomes 32/1024 = 0.03125
            // wide and 27/768 = 0.03515625 tall. The reel-plate pieces use the same divisors, not
            // only the denominations.
            int DEVIL_DENOM_TEXTURE_WIDTH = 1024;
            int DEVIL_DENOM_TEXTURE_HEIGHT = 768;

            // The base class's textures are built first, so any field assigned both there and
            // below ends up holding the instance created here.
            base.InitPhantomTextures();

            // Each texture in this run is found in jsonData by its string key, with 1280x720 as
            // the reference size. The keys must match the entries in the data text for text,
            // including bracketed names such as "payTableRRDButtonTexture[0]".
            bigWinDrawable = new PhantomTexture(jsonData, "BW_meter", 1280, 720);
            m_pBonusMeterTotalBetTexture = new PhantomTexture(jsonData, "BonusMeterTotalBetTexture", 1280, 720);
            m_pBonusPrizeExtra3xPick = new PhantomTexture(jsonData, "BonusPrizeExtra3xPick", 1280, 720);
            m_pBonusPrizeExtra3xPickGray = new PhantomTexture(jsonData, "BonusPrizeExtra3xPickGray", 1280, 720);
            m_pYellowLineOverlayTexture = new PhantomTexture(jsonData, "YellowReelLines", 1280, 720);
            // The three button states fill indices 0 to 2. This code only assigns elements and
            // never creates the array, so the array must already exist with at least three slots,
            // or the assignment throws.
            payTableRRDButtonTexture[0] = new PhantomTexture(jsonData, "payTableRRDButtonTexture[0]", 1280, 720);
            payTableRRDButtonTexture[1] = new PhantomTexture(jsonData, "payTableRRDButtonTexture[1]", 1280, 720);
            payTableRRDButtonTexture[2] = new PhantomTexture(jsonData, "payTableRRDButtonTexture[2]", 1280, 720);
            m_pTransitionPopupTexture = new PhantomTexture(jsonData, "TransitionPopupTexture", 1280, 720);
            m_pSelectFireballTexture = new PhantomTexture(jsonData, "SelectFireballTexture", 1280, 720);
            maxBetRRDButtonTexture[0] = new PhantomTexture(jsonData, "maxBetRRDButtonTexture[0]", 1280, 720);
            maxBetRRDButtonTexture[1] = new PhantomTexture(jsonData, "maxBetRRDButtonTexture[1]", 1280, 720);
            maxBetRRDButtonTexture[2] = new PhantomTexture(jsonData, "maxBetRRDButtonTexture[2]", 1280, 720);
            m_pBonusPrizeExtra2xPick = new PhantomTexture(jsonData, "BonusPrizeExtra2xPick", 1280, 720);
            m_pBonusPrizeExtra2xPickGray = new PhantomTexture(jsonData, "BonusPrizeExtra2xPickGray", 1280, 720);
            // Tier icons are placed by explicit index rather than in line order: 0 is Hot, 1
            // Super, 2 Extreme and 3 Blazing, each with its gray twin at the same index. Code that
            // indexes these arrays by tier depends on this mapping, and each array needs at least
            // four slots.
            m_pPrizeTierIconTexture[3] = new PhantomTexture(jsonData, "PrizeTierIcon_Blazing", 1280, 720);
            m_pPrizeTierIconGrayTexture[3] = new PhantomTexture(jsonData, "PrizeTierIconGray_Blazing", 1280, 720);
            m_pPrizeTierIconTexture[2] = new PhantomTexture(jsonData, "PrizeTierIcon_Extreme", 1280, 720);
            m_pPrizeTierIconGrayTexture[2] = new PhantomTexture(jsonData, "PrizeTierIconGray_Extreme", 1280, 720);
            m_pPrizeTierIconTexture[0] = new PhantomTexture(jsonData, "PrizeTierIcon_Hot", 1280, 720);
            m_pPrizeTierIconGrayTexture[0] = new PhantomTexture(jsonData, "PrizeTierIconGray_Hot", 1280, 720);            
            m_pPrizeTierIconTexture[1] = new PhantomTexture(jsonData, "PrizeTierIcon_Super", 1280, 720);
            m_pPrizeTierIconGrayTexture[1] = new PhantomTexture(jsonData, "PrizeTierIconGray_Super", 1280, 720);
            // Glow and label textures pair by index, and the key suffix does not equal the index.
            // Index 0 uses the "_3" keys, 1 the unsuffixed keys, 2 the "_1" keys and 3 the "_2"
            // keys. Change glow and label together so each tier's pair stays matched.
            m_pPrizeTierLabelGlowTexture[0] = new PhantomTexture(jsonData, "PrizeTierLabelGlowTexture_3", 1280, 720);
            m_pPrizeTierLabelGlowTexture[1] = new PhantomTexture(jsonData, "PrizeTierLabelGlowTexture", 1280, 720);
            m_pPrizeTierLabelGlowTexture[2] = new PhantomTexture(jsonData, "PrizeTierLabelGlowTexture_1", 1280, 720);
            m_pPrizeTierLabelGlowTexture[3] = new PhantomTexture(jsonData, "PrizeTierLabelGlowTexture_2", 1280, 720);
            m_pPrizeTierLabelTexture[0] = new PhantomTexture(jsonData, "PrizeTierLabel_3", 1280, 720);
            m_pPrizeTierLabelTexture[1] = new PhantomTexture(jsonData, "PrizeTierLabelTexture", 1280, 720);
            m_pPrizeTierLabelTexture[2] = new PhantomTexture(jsonData, "PrizeTierLabelTexture_1", 1280, 720);
            m_pPrizeTierLabelTexture[3] = new PhantomTexture(jsonData, "PrizeTierLabelTexture_2", 1280, 720);
            // Gem and gem-glow textures also pair by index. Indices 0 and 1 use keys ending in 1
            // and 2, and indices 2 and 3 use the "_1" and "_2" keys.
            m_pPrizeTierSelectGemGlowTexture[0] = new PhantomTexture(jsonData, "PrizeTierSelectGemGlowTexture1", 1280, 720);
            m_pPrizeTierSelectGemGlowTexture[1] = new PhantomTexture(jsonData, "PrizeTierSelectGemGlowTexture2", 1280, 720);
            m_pPrizeTierSelectGemGlowTexture[2] = new PhantomTexture(jsonData, "PrizeTierSelectGemGlow_1", 1280, 720);
            m_pPrizeTierSelectGemGlowTexture[3] = new PhantomTexture(jsonData, "PrizeTierSelectGemGlow_2", 1280, 720);
            m_pPrizeTierSelectGemTexture[0] = new PhantomTexture(jsonData, "PrizeTierSelectGemTexture1", 1280, 720);
            m_pPrizeTierSelectGemTexture[1] = new PhantomTexture(jsonData, "PrizeTierSelectGemTexture2", 1280, 720);
            m_pPrizeTierSelectGemTexture[2] = new PhantomTexture(jsonData, "PrizeTierSelectGem_1", 1280, 720);
            m_pPrizeTierSelectGemTexture[3] = new PhantomTexture(jsonData, "PrizeTierSelectGem_2", 1280, 720);
            m_pGameDashTexture = new PhantomTexture(jsonData, "GameDashTexture", 1280, 720);
            m_pGameLogoTexture = new PhantomTexture(jsonData, "GameLogoTexture", 1280, 720);
            m_pBonusMeterCreditsTexture = new PhantomTexture(jsonData, "BonusMeterCredits", 1280, 720);
            m_pBonusMeterCreditsWonTexture = new PhantomTexture(jsonData, "BonusMeterCreditsWon", 1280, 720);
            m_pBonusPrizeAwardAll = new PhantomTexture(jsonData, "BonusPrizeAwardAllGray", 1280, 720);
            m_pBonusPrizeAwardAllGray = new PhantomTexture(jsonData, "BonusPrizeAwardAll", 1280, 720);
            m_pBonusPrizeAwardAllPlusRepick = new PhantomTexture(jsonData, "BonusPrizeAwardAllPlusRepick", 1280, 720);
            m_pBonusPrizeAwardAllPlusRepickGray = new PhantomTexture(jsonData, "BonusPrizeAwardAllPlusRepickGray", 1280, 720);
            m_pBonusAwardPopupTexture = new PhantomTexture(jsonData, "BonusAwardPopup", 1280, 720);
           
            //Texture 1024 X 768 graphics         
            PhantomPoint pPoint;
            // The point only carries the reel plate's draw width and height from the utility
            // functions into the texture constructor.
            pPoint = new PhantomPoint();

            // The reel plate's width and height are chosen from m_eSlotType, so that field must be
            // set before this method runs.
            pPoint.x = SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType);
            pPoint.y = SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType);
            reelPlateDrawable = new PhantomTexture(gfxReelPlateBackground,pPoint.x,pPoint.y);

            // The six help pages share one draw size, 0.6250 by 0.835, which is also the size
            // given to the bonus background below. Screens 3a and 3b become payglass3 and
            // payglass4, so from there on the payglass numbers run one ahead of the screen names.
            payglass1Drawable = new PhantomTexture(gfxHelpScreen1, 0.6250f, 0.835f);
            payglass2Drawable = new PhantomTexture(gfxHelpScreen2, 0.6250f, 0.835f);
            payglass3Drawable = new PhantomTexture(gfxHelpScreen3a, 0.6250f, 0.835f);
            payglass4Drawable = new PhantomTexture(gfxHelpScreen3b, 0.6250f, 0.835f);
            payglass5Drawable = new PhantomTexture(gfxHelpScreen4, 0.6250f, 0.835f);
            payglass6Drawable = new PhantomTexture(gfxHelpScreen5, 0.6250f, 0.835f);

            // Each denomination is a piece of the RRD_Denoms atlas. The first two arguments are
            // its pixel size over the 1024x768 divisors, and the PhantomRect picks its region. The
            // five pieces are all 27 pixels high and differ in width: 32, 37, 37, 50 and 52.
            pCent01_Texture = new PhantomTexture(RRD_Denoms, 32.0f / DEVIL_DENOM_TEXTURE_WIDTH, 27.0f / DEVIL_DENOM_TEXTURE_HEIGHT, new PhantomRect(0.6484375f, 0.515625f, 0.2500f, 0.421875f));
            pCent02_Texture = new PhantomTexture(RRD_Denoms, 37.0f / DEVIL_DENOM_TEXTURE_WIDTH, 27.0f / DEVIL_DENOM_TEXTURE_HEIGHT, new PhantomRect(0.3359375f, 0.515625f, 0.2890625f, 0.421875f));
            pCent05_Texture = new PhantomTexture(RRD_Denoms, 37.0f / DEVIL_DENOM_TEXTURE_WIDTH, 27.0f / DEVIL_DENOM_TEXTURE_HEIGHT, new PhantomRect(0.0234375f, 0.515625f, 0.2890625f, 0.421875f));
            pCent10_Texture = new PhantomTexture(RRD_Denoms, 50.0f / DEVIL_DENOM_TEXTURE_WIDTH, 27.0f / DEVIL_DENOM_TEXTURE_HEIGHT, new PhantomRect(0.4531250f, 0.046875f, 0.3906250f, 0.421875f));
            pCent25_Texture = new PhantomTexture(RRD_Denoms, 52.0f / DEVIL_DENOM_TEXTURE_WIDTH, 27.0f / DEVIL_DENOM_TEXTURE_HEIGHT, new PhantomRect(0.0234375f, 0.046875f, 0.4062500f, 0.421875f));

            //Reelplate graphics
            pBigWin1_Texture = new PhantomTexture(gfxReelPlateStuff, 429.0f / DEVIL_DENOM_TEXTURE_WIDTH, 82.0f / DEVIL_DENOM_TEXTURE_HEIGHT, new PhantomRect(0.5595703f, 0.63671875f, 0.4189453f, 0.16015625f));
            // This piece has the same size as pBigWin1_Texture, and its rect differs only in y
            // (0.47265625 instead of 0.63671875). The rect width 0.4189453 equals 429/1024, the
            // same as the draw width.
            pBigWin2_Texture = new PhantomTexture(gfxReelPlateStuff, 429.0f / DEVIL_DENOM_TEXTURE_WIDTH, 82.0f / DEVIL_DENOM_TEXTURE_HEIGHT, new PhantomRect(0.5595703f, 0.47265625f, 0.4189453f, 0.16015625f));
            // The two info-text pieces share a size of 569 by 74 pixels and a rect width of
            // 0.555664063, which is 569/1024. Only their y differs: 0.359375 for pInfoText2 and
            // 0.5078125 for pInfotext1.
            pInfoText2_Texture = new PhantomTexture(gfxReelPlateStuff, 569.0f / DEVIL_DENOM_TEXTURE_WIDTH, 74.0f / DEVIL_DENOM_TEXTURE_HEIGHT, new PhantomRect(0.001953125f, 0.359375f, 0.555664063f, 0.14453125f));
            pInfotext1_Texture = new PhantomTexture(gfxReelPlateStuff, 569.0f / DEVIL_DENOM_TEXTURE_WIDTH, 74.0f / DEVIL_DENOM_TEXTURE_HEIGHT, new PhantomRect(0.001953125f, 0.5078125f, 0.555664063f, 0.14453125f));

            // The bonus background uses the same fractional draw size as the help pages rather
            // than a pixel-derived one.
            m_pBonusBackgroundTexture = new PhantomTexture(gfxBonusBackground, 0.6250f, 0.835f);

        }

        /// <summary>
        /// Builds the two symbol sheets as tile maps. Each tile is 144 by 132 pixels, drawn at
        /// 144/1280 = 0.1125 by 132/720 ≈ 0.1833 of the reference screen, with 7 columns per row (7
        /// × 144 = 1008 pixels). The static sheet has 4 rows on a 1024x512 image, and the animated
        /// sheet has 7 rows on 1024x1024.
        /// </summary>
        public override void InitPhantomTileMaps()
        {
            // The base tile maps come first, then the two symbol sheets that InitAnimatingTileMaps
            // passes into every animated symbol.
            base.InitPhantomTileMaps();

            m_pSymbolStaticTilemap = new PhantomTileMap(gfxAloneSymbols000, 144.0f / 1280.0f, 132.0f / 720.0f, 144, 132, 7/*columns*/, 4/*rows*/, 0/*numFrames*/, 1024, 512);
            m_pSymbolAnimTilemap = new PhantomTileMap(gfxAnimatedSymbols000, 144.0f / 1280.0f, 132.0f / 720.0f, 144, 132, 7/*columns*/, 7/*rows*/, 0/*numFrames*/, 1024, 1024);

        }

        /// <summary>
        /// Loads four named animations from jsonData, then builds animatingSymbols, the per-symbol
        /// table pairing the static sheet with an optional animated sheet.
        /// </summary>
        public override void InitAnimatingTileMaps()
        {
            base.InitAnimatingTileMaps();

            m_pFireballPickTilemap = new PhantomTileMap(jsonData, "FireballPicks", 1280, 720);
            m_pBonusGemsTilemap = new PhantomTileMap(jsonData, "Gems", 1280, 720);
            // The last two tile maps pass two extra arguments on top of the shared 1280x720
            // reference size: 1.0 and 0.5 for the spin streak, 2.0 and 2.0 for the curtains.
            m_pSpinStreakTilemap = new PhantomTileMap(jsonData, "SpinningStreakAnim", 1280, 720, 1.0f,0.5f);
            m_pTransitionCurtainTilemap = new PhantomTileMap(jsonData, "transitioncurtains", 1280, 720,2.0f,2.0f);

            // The count and the array length both come from the same constant, so they stay equal.
            // Any index not assigned below stays null.
            animatingSymbolCount = REEL_RICH_DEVIL_SYMBOL_MAX_SYMBOL_ENUM;
            animatingSymbols = new AnimatingTileMap[REEL_RICH_DEVIL_SYMBOL_MAX_SYMBOL_ENUM];
            // Symbol 0 gets both the static and the animated sheet, and passes the symbol-count
            // constant as its fifth argument. Symbols 1 to 9 get null in place of the animated
            // sheet and 0 there, so they have only the static sheet. If InitPhantomTileMaps has
            // not run yet, these constructors receive whatever the two sheet fields hold at this
            // point.
            animatingSymbols[0] = new AnimatingTileMap(m_pSymbolStaticTilemap, this.m_pSymbolAnimTilemap, 0, 0, REEL_RICH_DEVIL_SYMBOL_MAX_SYMBOL_ENUM, 16);
            animatingSymbols[1] = new AnimatingTileMap(m_pSymbolStaticTilemap, (PhantomTileMap)null, 1, 0, 0, 16);
            animatingSymbols[2] = new AnimatingTileMap(m_pSymbolStaticTilemap, (PhantomTileMap)null, 2, 0, 0, 16);
            animatingSymbols[3] = new AnimatingTileMap(m_pSymbolStaticTilemap, (PhantomTileMap)null, 3, 0, 0, 16);
            animatingSymbols[4] = new AnimatingTileMap(m_pSymbolStaticTilemap, (PhantomTileMap)null, 4, 0, 0, 16);
            animatingSymbols[5] = new AnimatingTileMap(m_pSymbolStaticTilemap, (PhantomTileMap)null, 5, 0, 0, 16);
            animatingSymbols[6] = new AnimatingTileMap(m_pSymbolStaticTilemap, (PhantomTileMap)null, 6, 0, 0, 16);
            animatingSymbols[7] = new AnimatingTileMap(m_pSymbolStaticTilemap, (PhantomTileMap)null, 7, 0, 0, 16);
            animatingSymbols[8] = new AnimatingTileMap(m_pSymbolStaticTilemap, (PhantomTileMap)null, 8, 0, 0, 16);
            animatingSymbols[9] = new AnimatingTileMap(m_pSymbolStaticTilemap, (PhantomTileMap)null, 9, 0, 0, 16);
            // The wild is indexed by its constant rather than a literal. It gets the animated
            // sheet with 12 and 45 as its fourth and fifth arguments. Because it is assigned last,
            // it replaces any entry the lines above left at that index.
            animatingSymbols[REEL_RICH_DEVIL_SYMBOL_WILD] = new AnimatingTileMap(m_pSymbolStaticTilemap, m_pSymbolAnimTilemap, REEL_RICH_DEVIL_SYMBOL_WILD, 12, 45, 16); //  the wild devil

        }

        /// <summary>
        /// Builds four bitmap fonts by registering each character's rectangle in a strip image,
        /// using strips of 512x128, 2048x64 and 256x64. Within a strip, each glyph's x is usually
        /// the previous glyph's x plus its width, so widening one glyph means shifting every later
        /// x. Only the characters registered here are part of each font.
        /// </summary>
        public override void InitPhantomFonts()
        {
            base.InitPhantomFonts();

            m_pMeterSlimFont = new PhantomFont(gfxDevilToTexturePackerReelRichDevilFontsrhw_meter_slim_fnt, 512, 128);

            // Packing example: '$' ends at 0.0527, '.' runs from 0.0527 to 0.0820, and ',' ends at
            // 0.1074. Each digit then adds 0.0430, so '1' starts at 0.1074 + 0.0430 = 0.1504.
            m_pMeterSlimFont.AddCharacter('$', new PhantomRect(0.000F, 0.000F, 0.0527F, 0.5234F));
            m_pMeterSlimFont.AddCharacter('.', new PhantomRect(0.0527F, 0.000F, 0.0293F, 0.5234F));
            m_pMeterSlimFont.AddCharacter(',', new PhantomRect(0.0820F, 0.000F, 0.0254F, 0.5234F));
            m_pMeterSlimFont.AddCharacter('0', new PhantomRect(0.1074F, 0.000F, 0.0430F, 0.5234F));
            m_pMeterSlimFont.AddCharacter('1', new PhantomRect(0.1504F, 0.000F, 0.0430F, 0.5234F));
            m_pMeterSlimFont.AddCharacter('2', new PhantomRect(0.1934F, 0.000F, 0.0430F, 0.5234F));
            m_pMeterSlimFont.AddCharacter('3', new PhantomRect(0.2363F, 0.000F, 0.0430F, 0.5234F));
            m_pMeterSlimFont.AddCharacter('4', new PhantomRect(0.2793F, 0.000F, 0.0430F, 0.5234F));
            m_pMeterSlimFont.AddCharacter('5', new PhantomRect(0.3223F, 0.000F, 0.0430F, 0.5234F));
            m_pMeterSlimFont.AddCharacter('6', new PhantomRect(0.3652F, 0.000F, 0.0430F, 0.5234F));
            m_pMeterSlimFont.AddCharacter('7', new PhantomRect(0.4082F, 0.000F, 0.0430F, 0.5234F));
            m_pMeterSlimFont.AddCharacter('8', new PhantomRect(0.4512F, 0.000F, 0.0430F, 0.5234F));
            m_pMeterSlimFont.AddCharacter('9', new PhantomRect(0.4941F, 0.000F, 0.0430F, 0.5234F));

            //Message font 40 point
            m_pRRDMessageFont = new PhantomFont(gfxDevilToTexturePackerReelRichDevilFontsrhw_currency_slim_fnt, 2048, 64);
            // This strip has gaps. '9' ends at 0.1245 + 0.0098 = 0.1343 but 'A' starts at 0.1411,
            // and 'Z' ends at 0.4092 while 'a' starts at 0.4150, so these x values cannot be
            // rebuilt from the widths alone.
            m_pRRDMessageFont.AddCharacter('$', new PhantomRect(0.0029F, 0.000000F, 0.0093F, 0.9219F));
            m_pRRDMessageFont.AddCharacter(' ', new PhantomRect(0.0122F, 0.000000F, 0.0070F, 0.9219F));
            m_pRRDMessageFont.AddCharacter(',', new PhantomRect(0.0190F, 0.000000F, 0.0049F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('.', new PhantomRect(0.0239F, 0.000000F, 0.0054F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('/', new PhantomRect(0.0293F, 0.000000F, 0.0073F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('0', new PhantomRect(0.0366F, 0.000000F, 0.0098F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('1', new PhantomRect(0.0464F, 0.000000F, 0.0098F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('2', new PhantomRect(0.0562F, 0.000000F, 0.0098F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('3', new PhantomRect(0.0659F, 0.000000F, 0.0098F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('4', new PhantomRect(0.0757F, 0.000000F, 0.0098F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('5', new PhantomRect(0.0854F, 0.000000F, 0.0098F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('6', new PhantomRect(0.0952F, 0.000000F, 0.0098F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('7', new PhantomRect(0.1050F, 0.000000F, 0.0098F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('8', new PhantomRect(0.1147F, 0.000000F, 0.0098F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('9', new PhantomRect(0.1245F, 0.000000F, 0.0098F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('A', new PhantomRect(0.1411F, 0.000000F, 0.0112F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('B', new PhantomRect(0.1523F, 0.000000F, 0.0103F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('C', new PhantomRect(0.1626F, 0.000000F, 0.0112F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('D', new PhantomRect(0.1738F, 0.000000F, 0.0103F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('E', new PhantomRect(0.1841F, 0.000000F, 0.0093F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('F', new PhantomRect(0.1934F, 0.000000F, 0.0098F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('G', new PhantomRect(0.2031F, 0.000000F, 0.0112F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('H', new PhantomRect(0.2144F, 0.000000F, 0.0103F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('I', new PhantomRect(0.2246F, 0.000000F, 0.0054F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('J', new PhantomRect(0.2300F, 0.000000F, 0.0083F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('K', new PhantomRect(0.2383F, 0.000000F, 0.0107F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('L', new PhantomRect(0.2490F, 0.000000F, 0.0093F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('M', new PhantomRect(0.2583F, 0.000000F, 0.0112F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('N', new PhantomRect(0.2695F, 0.000000F, 0.0103F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('O', new PhantomRect(0.2798F, 0.000000F, 0.0112F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('P', new PhantomRect(0.2910F, 0.000000F, 0.0098F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('Q', new PhantomRect(0.3008F, 0.000000F, 0.0112F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('R', new PhantomRect(0.3120F, 0.000000F, 0.0103F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('S', new PhantomRect(0.3223F, 0.000000F, 0.0103F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('T', new PhantomRect(0.3325F, 0.000000F, 0.0103F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('U', new PhantomRect(0.3428F, 0.000000F, 0.0103F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('V', new PhantomRect(0.3530F, 0.000000F, 0.0112F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('W', new PhantomRect(0.3643F, 0.000000F, 0.0142F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('X', new PhantomRect(0.3784F, 0.000000F, 0.0103F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('Y', new PhantomRect(0.3887F, 0.000000F, 0.0107F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('Z', new PhantomRect(0.3994F, 0.000000F, 0.0098F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('a', new PhantomRect(0.4150F, 0.000000F, 0.0117F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('b', new PhantomRect(0.4268F, 0.000000F, 0.0122F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('c', new PhantomRect(0.4390F, 0.000000F, 0.0122F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('d', new PhantomRect(0.4512F, 0.000000F, 0.0127F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('e', new PhantomRect(0.4639F, 0.000000F, 0.0117F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('f', new PhantomRect(0.4756F, 0.000000F, 0.0088F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('g', new PhantomRect(0.4844F, 0.000000F, 0.0127F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('h', new PhantomRect(0.4971F, 0.000000F, 0.0117F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('i', new PhantomRect(0.5088F, 0.000000F, 0.0073F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('j', new PhantomRect(0.5161F, 0.000000F, 0.0063F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('k', new PhantomRect(0.5225F, 0.000000F, 0.0117F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('l', new PhantomRect(0.5342F, 0.000000F, 0.0068F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('m', new PhantomRect(0.5410F, 0.000000F, 0.0166F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('n', new PhantomRect(0.5576F, 0.000000F, 0.0117F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('o', new PhantomRect(0.5693F, 0.000000F, 0.0132F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('p', new PhantomRect(0.5825F, 0.000000F, 0.0127F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('q', new PhantomRect(0.5952F, 0.000000F, 0.0122F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('r', new PhantomRect(0.6074F, 0.000000F, 0.0093F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('s', new PhantomRect(0.6167F, 0.000000F, 0.0122F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('t', new PhantomRect(0.6289F, 0.000000F, 0.0093F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('u', new PhantomRect(0.6382F, 0.000000F, 0.0127F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('v', new PhantomRect(0.6509F, 0.000000F, 0.0127F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('w', new PhantomRect(0.6636F, 0.000000F, 0.0166F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('x', new PhantomRect(0.6802F, 0.000000F, 0.0122F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('y', new PhantomRect(0.6924F, 0.000000F, 0.0127F, 0.9219F));
            m_pRRDMessageFont.AddCharacter('z', new PhantomRect(0.7051F, 0.000000F, 0.0107F, 0.9219F));
            //Want it Opposite alphabetical draw order for this, Z first, space last!.
            m_pRRDMessageFont.SetOverlap(2, 0);

            //Font award 64 point
            //    ASCII    28 thru 57 (29 characters in total)
            // BIG and SLIM

            m_pBonusPrizeFont = new PhantomFont(gfxDevilToTexturePackerReelRichDevilFontsnumberstrip_award_slim, 256, 64);
            // The award digits are 0.0547 wide, except '1' at 0.0508. They are followed by '$',
            // ',' and '.' starting at 0.546875, 0.609375 and 0.64453125.
            m_pBonusPrizeFont.AddCharacter('0', new PhantomRect(0.0000F, 0.0F, 0.0547F, 0.6563F));
            m_pBonusPrizeFont.AddCharacter('1', new PhantomRect(0.0547F, 0.0F, 0.0508F, 0.6563F));
            m_pBonusPrizeFont.AddCharacter('2', new PhantomRect(0.1055F, 0.0F, 0.0547F, 0.6563F));
            m_pBonusPrizeFont.AddCharacter('3', new PhantomRect(0.1602F, 0.0F, 0.0547F, 0.6563F));
            m_pBonusPrizeFont.AddCharacter('4', new PhantomRect(0.2148F, 0.0F, 0.0547F, 0.6563F));
            m_pBonusPrizeFont.AddCharacter('5', new PhantomRect(0.2695F, 0.0F, 0.0547F, 0.6563F));
            m_pBonusPrizeFont.AddCharacter('6', new PhantomRect(0.3242F, 0.0F, 0.0547F, 0.6563F));
            m_pBonusPrizeFont.AddCharacter('7', new PhantomRect(0.3789F, 0.0F, 0.0547F, 0.6563F));
            m_pBonusPrizeFont.AddCharacter('8', new PhantomRect(0.4336F, 0.0F, 0.0547F, 0.6563F));
            m_pBonusPrizeFont.AddCharacter('9', new PhantomRect(0.4883F, 0.0F, 0.0547F, 0.6563F));
            m_pBonusPrizeFont.AddCharacter('$', new PhantomRect(0.546875F, 0.0F, 0.062500F, 0.6563F));
            m_pBonusPrizeFont.AddCharacter(',', new PhantomRect(0.609375F, 0.0F, 0.03515625F, 0.6563F));
            m_pBonusPrizeFont.AddCharacter('.', new PhantomRect(0.64453125F, 0.0F, 0.03515625F, 0.6563F));

            // The gray award font repeats the slim award font's x positions and widths exactly and
            // differs only in height, 0.5469 instead of 0.6563. Keep both lists in step when a
            // glyph moves.
            m_pBonusPrizeFontGray = new PhantomFont(gfxDevilToTexturePackerReelRichDevilFontsnumberstrip_award_gray, 256, 64);
            m_pBonusPrizeFontGray.AddCharacter('0', new PhantomRect(0.0000F, 0.0F, 0.0547F, 0.5469F));
            m_pBonusPrizeFontGray.AddCharacter('1', new PhantomRect(0.0547F, 0.0F, 0.0508F, 0.5469F));
            m_pBonusPrizeFontGray.AddCharacter('2', new PhantomRect(0.1055F, 0.0F, 0.0547F, 0.5469F));
            m_pBonusPrizeFontGray.AddCharacter('3', new PhantomRect(0.1602F, 0.0F, 0.0547F, 0.5469F));
            m_pBonusPrizeFontGray.AddCharacter('4', new PhantomRect(0.2148F, 0.0F, 0.0547F, 0.5469F));
            m_pBonusPrizeFontGray.AddCharacter('5', new PhantomRect(0.2695F, 0.0F, 0.0547F, 0.5469F));
            m_pBonusPrizeFontGray.AddCharacter('6', new PhantomRect(0.3242F, 0.0F, 0.0547F, 0.5469F));
            m_pBonusPrizeFontGray.AddCharacter('7', new PhantomRect(0.3789F, 0.0F, 0.0547F, 0.5469F));
            m_pBonusPrizeFontGray.AddCharacter('8', new PhantomRect(0.4336F, 0.0F, 0.0547F, 0.5469F));
            m_pBonusPrizeFontGray.AddCharacter('9', new PhantomRect(0.4883F, 0.0F, 0.0547F, 0.5469F));
            m_pBonusPrizeFontGray.AddCharacter('$', new PhantomRect(0.546875F, 0.0F, 0.062500F, 0.5469F));
            m_pBonusPrizeFontGray.AddCharacter(',', new PhantomRect(0.609375F, 0.0F, 0.03515625F, 0.5469F));
            m_pBonusPrizeFontGray.AddCharacter('.', new PhantomRect(0.64453125F, 0.0F, 0.03515625F, 0.5469F));


        }
        /// <summary>
        /// Creates text objects on top of m_pMeterSlimFont, so InitPhantomFonts must have built
        /// that font before this runs.
        /// </summary>
        public override void InitPhantomTexts()
        {
            base.InitPhantomTexts();

            // The win text reuses the meter font, so it can only show the '$', '.', ',' and digit
            // glyphs registered for that font.
            bonusSymbolWinText = new PhantomText(m_pMeterSlimFont);
            bonusSymbolWinText.SetMiddleAligned();
            bonusSymbolWinText.SetCenterAligned();
            // Middle and center alignment are set before the anchor, and the text is placed
            // relative to the anchor at 0.6 and 0.44.
            bonusSymbolWinText.SetAnchorPosition(0.6f, 0.44f);

            // The count text shares the meter font but gets no alignment or anchor here, so it
            // keeps PhantomText's defaults until other code sets them.
            bonusSymbolCountText = new PhantomText(m_pMeterSlimFont);
        }
        
    }
}
