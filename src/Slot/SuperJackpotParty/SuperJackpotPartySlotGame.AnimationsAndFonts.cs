/*
 * Sets up the game's visual resources in three override hooks, each calling its base version first
 * and then adding game-specific setup. InitAnimatingTileMaps builds a per-symbol tilemap table,
 * InitPhantomFonts builds bitmap fonts by registering one texture rectangle per character, and
 * InitPhantomTexts creates two dashboard text fields. Fonts use texture fields and texts use a
 * font field defined elsewhere in the partial class. Per the existing comments, texts are
 * initialized after fonts, since each PhantomText is constructed with a font object.
 */
namespace RENNOTIA.Foundation.Slot.SuperJackpotParty
{
    public partial class SuperJackpotPartySlotGame : TORVOVANFiveReelSlotGame
    {
        // This is used to handle all of the static and animating tilemaps.
        // For animating tilemaps we should add an entry into the animating symbol table.
        // ie animatingSymbols[0] = new AnimatingTileMap(...)
        public override void InitAnimatingTileMaps()
        {
            // The base call runs first for its own setup. If it also fills animatingSymbols, the
            // new array below replaces that table.
            base.InitAnimatingTileMaps();

            // animatingSymbolCount must be at least 11, because slots 0 through 10 are written
            // below. A smaller value throws IndexOutOfRangeException, and any slot above 10 stays
            // null.
            animatingSymbols = new AnimatingTileMap[animatingSymbolCount];
            
            // Every entry shares the static symbol tilemap and passes its own slot number as the
            // third argument, so the array index and that argument always match. Only slots 0, 2,
            // 7 and 10 get a second tilemap. Those entries carry a nonzero fifth argument (25, 40,
            // 17, 19), while entries with null pass 0. All entries pass 16f last.
            animatingSymbols[0] = new AnimatingTileMap(m_pStaticSymbolTilemap, m_pBalloonsAnimTilemap, 0, 0, 25, 16f);
            // A null second tilemap with 0 in the fifth position gives this slot no animated
            // tilemap, only the static one.
            animatingSymbols[1] = new AnimatingTileMap(m_pStaticSymbolTilemap, null, 1, 0, 0, 16f);
            animatingSymbols[2] = new AnimatingTileMap(m_pStaticSymbolTilemap, m_pDiscoBallAnimTilemap, 2, 0, 40, 16f);
            animatingSymbols[3] = new AnimatingTileMap(m_pStaticSymbolTilemap, null, 3, 0, 0, 16f);
            animatingSymbols[4] = new AnimatingTileMap(m_pStaticSymbolTilemap, null, 4, 0, 0, 16f);
            animatingSymbols[5] = new AnimatingTileMap(m_pStaticSymbolTilemap, null, 5, 0, 0, 16f);
            animatingSymbols[6] = new AnimatingTileMap(m_pStaticSymbolTilemap, null, 6, 0, 0, 16f);
            animatingSymbols[7] = new AnimatingTileMap(m_pStaticSymbolTilemap, m_pPresentAnimTilemap, 7, 0, 17, 16f);
            animatingSymbols[8] = new AnimatingTileMap(m_pStaticSymbolTilemap, null, 8, 0, 0, 16f);
            animatingSymbols[9] = new AnimatingTileMap(m_pStaticSymbolTilemap, null, 9, 0, 0, 16f);
            animatingSymbols[10] = new AnimatingTileMap(m_pStaticSymbolTilemap, m_pJackpot7AnimTilemap, 10, 0, 19, 16f);
        }

        public override void InitPhantomFonts()
        {
            // Base fonts are built first, so any font the base class creates already exists when
            // the game-specific ones below are added.
            base.InitPhantomFonts();

            // Each rect is four fractions, and for this font they are exact multiples of 1/546
            // horizontally and 1/43 vertically. For example, 0.046511628 is 2/43 and 0.95348835 is
            // 41/43, so every glyph spans 2 + 41 = 43 in the second unit.
            m_pDanceFont = new PhantomFont(textureDanceFont, 546, 43);
            // For '0', 0.0073260074 is 4/546 and 0.06410257 is 35/546. The next glyph starts at
            // 47/546, so glyphs do not touch.
            m_pDanceFont.AddCharacter('0', new PhantomRect(0.0073260074f, 0.046511628f, 0.06410257f, 0.95348835f));
            m_pDanceFont.AddCharacter('1', new PhantomRect(0.08608059f, 0.046511628f, 0.06410257f, 0.95348835f));
            m_pDanceFont.AddCharacter('2', new PhantomRect(0.15384616f, 0.046511628f, 0.06410257f, 0.95348835f));
            m_pDanceFont.AddCharacter('3', new PhantomRect(0.22710623f, 0.046511628f, 0.06410257f, 0.95348835f));
            m_pDanceFont.AddCharacter('4', new PhantomRect(0.2967033f, 0.046511628f, 0.06410257f, 0.95348835f));
            m_pDanceFont.AddCharacter('5', new PhantomRect(0.37179488f, 0.046511628f, 0.06410257f, 0.95348835f));
            m_pDanceFont.AddCharacter('6', new PhantomRect(0.44139194f, 0.046511628f, 0.06410257f, 0.95348835f));
            m_pDanceFont.AddCharacter('7', new PhantomRect(0.50915754f, 0.046511628f, 0.06410257f, 0.95348835f));
            m_pDanceFont.AddCharacter('8', new PhantomRect(0.5805861f, 0.046511628f, 0.06410257f, 0.95348835f));
            m_pDanceFont.AddCharacter('9', new PhantomRect(0.6520147f, 0.046511628f, 0.06410257f, 0.95348835f));
            m_pDanceFont.AddCharacter('$', new PhantomRect(0.7271062f, 0.046511628f, 0.06410257f, 0.95348835f));
            // '.' and ',' use a narrower width of 16/546 instead of 35/546. Every other character
            // here shares one width.
            m_pDanceFont.AddCharacter('.', new PhantomRect(0.7948718f, 0.046511628f, 0.02930403f, 0.95348835f));
            m_pDanceFont.AddCharacter(',', new PhantomRect(0.87728935f, 0.046511628f, 0.02930403f, 0.95348835f));
            m_pDanceFont.AddCharacter('X', new PhantomRect(0.9285714f, 0.046511628f, 0.06410257f, 0.95348835f));

            // In this font the rects tile the row edge to edge. Each x plus width equals the next
            // x, as in 0.0039 + 0.0508 = 0.0547 for '0' then '1'. Widths differ per glyph, and all
            // heights are 0.6719 from the top.
            m_pPresentFont = new PhantomFont(texturePresent_Font_3, 512, 64);
            // The space entry is a sliver 0.0039 wide at x = 0, so a space in the text advances by
            // only that width.
            m_pPresentFont.AddCharacter(' ', new PhantomRect(0.0f, 0.0f, 0.0039f, 0.6719f));
            m_pPresentFont.AddCharacter('0', new PhantomRect(0.0039f, 0.0f, 0.0508f, 0.6719f));
            m_pPresentFont.AddCharacter('1', new PhantomRect(0.0547f, 0.0f, 0.0332f, 0.6719f));
            m_pPresentFont.AddCharacter('2', new PhantomRect(0.0879f, 0.0f, 0.0469f, 0.6719f));
            m_pPresentFont.AddCharacter('3', new PhantomRect(0.1348f, 0.0f, 0.0469f, 0.6719f));
            m_pPresentFont.AddCharacter('4', new PhantomRect(0.1816f, 0.0f, 0.0547f, 0.6719f));
            m_pPresentFont.AddCharacter('5', new PhantomRect(0.2363f, 0.0f, 0.0449f, 0.6719f));
            m_pPresentFont.AddCharacter('6', new PhantomRect(0.2813f, 0.0f, 0.0508f, 0.6719f));
            m_pPresentFont.AddCharacter('7', new PhantomRect(0.332f, 0.0f, 0.0508f, 0.6719f));
            m_pPresentFont.AddCharacter('8', new PhantomRect(0.3828f, 0.0f, 0.0527f, 0.6719f));
            m_pPresentFont.AddCharacter('9', new PhantomRect(0.4355f, 0.0f, 0.0547f, 0.6719f));
            m_pPresentFont.AddCharacter('$', new PhantomRect(0.4902f, 0.0f, 0.0527f, 0.6719f));
            m_pPresentFont.AddCharacter('.', new PhantomRect(0.543f, 0.0f, 0.0347f, 0.6719f));
            m_pPresentFont.AddCharacter(',', new PhantomRect(0.5957f, 0.0f, 0.0338f, 0.6719f));
            m_pPresentFont.AddCharacter('X', new PhantomRect(0.6484f, 0.0f, 0.082f, 0.6719f));

            // The gray font repeats the same rects for ' ' through ','. It registers no 'X', so
            // that character is only mapped in the colored font. A change to the glyph layout must
            // be made in both fonts.
            m_pPresentFontGray = new PhantomFont(texturePresent_Font_3_Gray, 512, 64);
            m_pPresentFontGray.AddCharacter(' ', new PhantomRect(0.0f, 0.0f, 0.0039f, 0.6719f));
            m_pPresentFontGray.AddCharacter('0', new PhantomRect(0.0039f, 0.0f, 0.0508f, 0.6719f));
            m_pPresentFontGray.AddCharacter('1', new PhantomRect(0.0547f, 0.0f, 0.0332f, 0.6719f));
            m_pPresentFontGray.AddCharacter('2', new PhantomRect(0.0879f, 0.0f, 0.0469f, 0.6719f));
            m_pPresentFontGray.AddCharacter('3', new PhantomRect(0.1348f, 0.0f, 0.0469f, 0.6719f));
            m_pPresentFontGray.AddCharacter('4', new PhantomRect(0.1816f, 0.0f, 0.0547f, 0.6719f));
            m_pPresentFontGray.AddCharacter('5', new PhantomRect(0.2363f, 0.0f, 0.0449f, 0.6719f));
            m_pPresentFontGray.AddCharacter('6', new PhantomRect(0.2813f, 0.0f, 0.0508f, 0.6719f));
            m_pPresentFontGray.AddCharacter('7', new PhantomRect(0.332f, 0.0f, 0.0508f, 0.6719f));
            m_pPresentFontGray.AddCharacter('8', new PhantomRect(0.3828f, 0.0f, 0.0527f, 0.6719f));
            m_pPresentFontGray.AddCharacter('9', new PhantomRect(0.4355f, 0.0f, 0.0547f, 0.6719f));
            m_pPresentFontGray.AddCharacter('$', new PhantomRect(0.4902f, 0.0f, 0.0527f, 0.6719f));
            m_pPresentFontGray.AddCharacter('.', new PhantomRect(0.543f, 0.0f, 0.0347f, 0.6719f));
            m_pPresentFontGray.AddCharacter(',', new PhantomRect(0.5957f, 0.0f, 0.0338f, 0.6719f));

            // The digits are registered in atlas order '1' through '9' and then '0', so '0' sits
            // at 0.5322 rather than at the left edge. Each x plus width gives the next x: 0 +
            // 0.0459 = 0.0459 for '2'. No space character is mapped.
            FavorFont = new PhantomFont(textureFavorFont, 1024, 128);
            FavorFont.AddCharacter('1', new PhantomRect(0f, 0f, 0.0459f, 0.5781f));
            FavorFont.AddCharacter('2', new PhantomRect(0.0459f, 0f, 0.0605f, 0.5781f));
            FavorFont.AddCharacter('3', new PhantomRect(0.1064f, 0f, 0.0576f, 0.5781f));
            FavorFont.AddCharacter('4', new PhantomRect(0.1641f, 0f, 0.0645f, 0.5781f));
            FavorFont.AddCharacter('5', new PhantomRect(0.2285f, 0f, 0.0566f, 0.5781f));
            FavorFont.AddCharacter('6', new PhantomRect(0.2852f, 0f, 0.0615f, 0.5781f));
            FavorFont.AddCharacter('7', new PhantomRect(0.3467f, 0f, 0.0615f, 0.5781f));
            FavorFont.AddCharacter('8', new PhantomRect(0.4082f, 0f, 0.0625f, 0.5781f));
            FavorFont.AddCharacter('9', new PhantomRect(0.4707f, 0f, 0.0615f, 0.5781f));
            FavorFont.AddCharacter('0', new PhantomRect(0.5322f, 0f, 0.0625f, 0.5781f));
            FavorFont.AddCharacter('$', new PhantomRect(0.5947f, 0f, 0.0596f, 0.5781f));
            FavorFont.AddCharacter('.', new PhantomRect(0.6543f, 0f, 0.0596f, 0.5781f));
            FavorFont.AddCharacter(',', new PhantomRect(0.7139f, 0f, 0.0596f, 0.5781f));

            // The gray copy uses the same rects as FavorFont, character for character. Keep the
            // two lists identical when either changes.
            FavorFontGray = new PhantomFont(textureFavorFontGray, 1024, 128);
            FavorFontGray.AddCharacter('1', new PhantomRect(0f, 0f, 0.0459f, 0.5781f));
            FavorFontGray.AddCharacter('2', new PhantomRect(0.0459f, 0f, 0.0605f, 0.5781f));
            FavorFontGray.AddCharacter('3', new PhantomRect(0.1064f, 0f, 0.0576f, 0.5781f));
            FavorFontGray.AddCharacter('4', new PhantomRect(0.1641f, 0f, 0.0645f, 0.5781f));
            FavorFontGray.AddCharacter('5', new PhantomRect(0.2285f, 0f, 0.0566f, 0.5781f));
            FavorFontGray.AddCharacter('6', new PhantomRect(0.2852f, 0f, 0.0615f, 0.5781f));
            FavorFontGray.AddCharacter('7', new PhantomRect(0.3467f, 0f, 0.0615f, 0.5781f));
            FavorFontGray.AddCharacter('8', new PhantomRect(0.4082f, 0f, 0.0625f, 0.5781f));
            FavorFontGray.AddCharacter('9', new PhantomRect(0.4707f, 0f, 0.0615f, 0.5781f));
            FavorFontGray.AddCharacter('0', new PhantomRect(0.5322f, 0f, 0.0625f, 0.5781f));
            FavorFontGray.AddCharacter('$', new PhantomRect(0.5947f, 0f, 0.0596f, 0.5781f));
            FavorFontGray.AddCharacter('.', new PhantomRect(0.6543f, 0f, 0.0596f, 0.5781f));
            FavorFontGray.AddCharacter(',', new PhantomRect(0.7139f, 0f, 0.0596f, 0.5781f));

            // Glyph height is 1f, so each glyph covers the full texture height, starting at y = 0.
            // Digits '0' through '$' abut, with each x plus width giving the next x.
            WhackFont = new PhantomFont(textureWhackFont, 1024, 64);
            WhackFont.AddCharacter('0', new PhantomRect(0.000f, 0f, 0.0518f, 1f));
            WhackFont.AddCharacter('1', new PhantomRect(0.0518f, 0f, 0.0361f, 1f));
            WhackFont.AddCharacter('2', new PhantomRect(0.0879f, 0f, 0.043f, 1f));
            WhackFont.AddCharacter('3', new PhantomRect(0.1309f, 0f, 0.0449f, 1f));
            WhackFont.AddCharacter('4', new PhantomRect(0.1758f, 0f, 0.0449f, 1f));
            WhackFont.AddCharacter('5', new PhantomRect(0.2207f, 0f, 0.0469f, 1f));
            WhackFont.AddCharacter('6', new PhantomRect(0.2676f, 0f, 0.0449f, 1f));
            WhackFont.AddCharacter('7', new PhantomRect(0.3125f, 0f, 0.0400f, 1f));
            WhackFont.AddCharacter('8', new PhantomRect(0.3525f, 0f, 0.0439f, 1f));
            WhackFont.AddCharacter('9', new PhantomRect(0.3965f, 0f, 0.0449f, 1f));
            WhackFont.AddCharacter('$', new PhantomRect(0.4414f, 0f, 0.0459f, 1f));
            // '.' ends at 0.5183, while ',' starts at 0.5283. Unlike the digits, these two rects
            // are not contiguous.
            WhackFont.AddCharacter('.', new PhantomRect(0.4873f, 0f, 0.0310f, 1f));
            WhackFont.AddCharacter(',', new PhantomRect(0.5283f, 0f, 0.0310f, 1f));

            // The gray copy mirrors WhackFont's rects exactly. Edits to one list need the same
            // edit in the other.
            WhackFontGray = new PhantomFont(textureWhackFontGray, 1024, 64);
            WhackFontGray.AddCharacter('0', new PhantomRect(0.000f, 0f, 0.0518f, 1f));
            WhackFontGray.AddCharacter('1', new PhantomRect(0.0518f, 0f, 0.0361f, 1f));
            WhackFontGray.AddCharacter('2', new PhantomRect(0.0879f, 0f, 0.043f, 1f));
            WhackFontGray.AddCharacter('3', new PhantomRect(0.1309f, 0f, 0.0449f, 1f));
            WhackFontGray.AddCharacter('4', new PhantomRect(0.1758f, 0f, 0.0449f, 1f));
            WhackFontGray.AddCharacter('5', new PhantomRect(0.2207f, 0f, 0.0469f, 1f));
            WhackFontGray.AddCharacter('6', new PhantomRect(0.2676f, 0f, 0.0449f, 1f));
            WhackFontGray.AddCharacter('7', new PhantomRect(0.3125f, 0f, 0.0400f, 1f));
            WhackFontGray.AddCharacter('8', new PhantomRect(0.3525f, 0f, 0.0439f, 1f));
            WhackFontGray.AddCharacter('9', new PhantomRect(0.3965f, 0f, 0.0449f, 1f));
            WhackFontGray.AddCharacter('$', new PhantomRect(0.4414f, 0f, 0.0459f, 1f));
            WhackFontGray.AddCharacter('.', new PhantomRect(0.4873f, 0f, 0.0310f, 1f));
            WhackFontGray.AddCharacter(',', new PhantomRect(0.5283f, 0f, 0.0310f, 1f));


        }

        // Text fields need to be initialized after the fonts have been loaded from the atlas
        // This gets called after InitPhantomFonts
        // Text fields (like balance text) should be defined here
        public override void InitPhantomTexts()
        {
            // The base texts are created first. torvovanDashboardCreditsFont is not built in
            // InitPhantomFonts above, so it comes from the inherited setup.
            base.InitPhantomTexts();

            // Both dashboard texts share one font and are centered horizontally and vertically on
            // their draw position. They start as empty strings until other code sets their values.
            lineBetText = new PhantomText(torvovanDashboardCreditsFont);
            lineBetText.SetCenterAligned();
            lineBetText.SetMiddleAligned();
            lineBetText.SetText(string.Empty);


            // Same setup as lineBetText, so the two fields render alike and differ only in the
            // text assigned later.
            linesPlayedText = new PhantomText(torvovanDashboardCreditsFont);
            linesPlayedText.SetCenterAligned();
            linesPlayedText.SetMiddleAligned();
            linesPlayedText.SetText(string.Empty);

        }
    }
}
