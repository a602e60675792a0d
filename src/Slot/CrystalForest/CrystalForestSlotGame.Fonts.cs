/*
 * Builds the lookup tables for the game's bitmap fonts. Each font pairs one texture strip and its
 * pixel size with a set of characters, and each character maps to a horizontal slice of the strip
 * given as fractions of its width. The single override runs the base setup first, then adjusts the
 * inherited win-meter font. It then builds six more fonts in sequence, each stored in a field of
 * this partial class for use elsewhere. These fonts serve the meters, the plays-left counter,
 * messages and bonus amounts. The method only creates and configures font objects, so it has to
 * run before any drawing that reads those fields.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.CrystalForest
{
    public partial class CrystalForestSlotGame : TORVOVANFiveReelSlotGame
    {
        /// <summary>
        /// Each field below is assigned a new PhantomFont, so calling this again replaces the
        /// earlier font objects in those fields and registers every character afresh.
        /// </summary>
        public override void InitPhantomFonts ()
        {
            // winMeterLargeFont is not created in this method, so the base fonts must be set up
            // first. This override then rescales that font and adds this game's own fonts on top.
            base.InitPhantomFonts ();

            // This sets winMeterLargeFont's pixel-per-screen dimensions to the 1280×720 screen the
            // game lays out for.
            this.winMeterLargeFont.SetPixelPerScreenDimensions (1280.0f, 720.0f);

            // Every PhantomRect is (x, y, width, height) as fractions of the texture, with y 0 and
            // height 1 because each font is a single-row strip. Pixel position is fraction ×
            // texture width. In this 615×20 texture, '0' starts at 0.0715 × 615 ≈ 44 px and is
            // 0.013 × 615 ≈ 8 px wide. x + width must stay within 1. The last cell here ends at
            // 0.9821 + 0.0163 = 0.9984.
            this.m_pMeterFontScaledHORZ = new PhantomFont (this.CF_CN_meter_font_scaled, 615, 20);
                                              // These space entries cover cells of the strip
                                              // before '$'. Later glyph offsets are written out
                                              // explicitly, so they do not depend on these entries
                                              // or their order.
                                              this.m_pMeterFontScaledHORZ.AddCharacter (' ', new PhantomRect (0, 0, 0.0033f, 1));
            // Each of these narrow cells is 0.0033 wide, about 2 px of the 615-px strip (0.0033 ×
            // 615 ≈ 2.03). Each x is the previous x plus 0.0033, rounded to four places, for
            // example 0.0033 + 0.0033 ≈ 0.0065.
            this.m_pMeterFontScaledHORZ.AddCharacter (' ', new PhantomRect (0.0033f, 0, 0.0033f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter (' ', new PhantomRect (0.0065f, 0, 0.0033f, 1));
            // '$' spans 0.0098 to 0.0228, about 8 px (0.013 × 615 ≈ 8), the same width as each
            // digit cell further on.
            this.m_pMeterFontScaledHORZ.AddCharacter ('$', new PhantomRect (0.0098f, 0, 0.013f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter (' ', new PhantomRect (0.0228f, 0, 0.0033f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter (' ', new PhantomRect (0.026f, 0, 0.0033f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter (' ', new PhantomRect (0.0293f, 0, 0.0033f, 1));
            // The step stays at 0.0033: 0.0293 + 0.0033 ≈ 0.0325, then 0.0358, 0.039 and 0.0423
            // for the following cells.
            this.m_pMeterFontScaledHORZ.AddCharacter (' ', new PhantomRect (0.0325f, 0, 0.0033f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter (' ', new PhantomRect (0.0358f, 0, 0.0033f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter (' ', new PhantomRect (0.039f, 0, 0.0033f, 1));
                                              this.m_pMeterFontScaledHORZ.AddCharacter (' ', new PhantomRect (0.0423f, 0, 0.0033f, 1));
            // ',' is twice a space cell, 0.0065 × 615 ≈ 4 px, and starts where the last space
            // ends: 0.0423 + 0.0033 ≈ 0.0455.
            this.m_pMeterFontScaledHORZ.AddCharacter (',', new PhantomRect (0.0455f, 0, 0.0065f, 1));
            // '.' is a single 0.0033 cell, about 2 px, ending at 0.052 + 0.0033 = 0.0553, the next
            // cell's x.
            this.m_pMeterFontScaledHORZ.AddCharacter ('.', new PhantomRect (0.052f, 0, 0.0033f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter ('/', new PhantomRect (0.0553f, 0, 0.0065f, 1));
            // This cell runs from 0.0618 to 0.0618 + 0.0098 = 0.0716, which meets '0' at 0.0715
            // after rounding, so no gap is left before the digits.
            this.m_pMeterFontScaledHORZ.AddCharacter ('/', new PhantomRect (0.0618f, 0, 0.0098f, 1));
            // Digits share one width, 0.013, so each starts where the previous one ends. For
            // example, 0.0715 + 0.013 ≈ 0.0846 after rounding to four places. A wider or narrower
            // digit image needs every later x shifted by the difference.
            this.m_pMeterFontScaledHORZ.AddCharacter ('0', new PhantomRect (0.0715f, 0, 0.013f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter ('1', new PhantomRect (0.0846f, 0, 0.013f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter ('2', new PhantomRect (0.0976f, 0, 0.013f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter ('3', new PhantomRect (0.1106f, 0, 0.013f, 1));
            // '4' starts at 0.1236 × 615 ≈ 76 px. The whole digit run spans roughly 44 px to 124
            // px of the strip.
            this.m_pMeterFontScaledHORZ.AddCharacter ('4', new PhantomRect (0.1236f, 0, 0.013f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter ('5', new PhantomRect (0.1366f, 0, 0.013f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter ('6', new PhantomRect (0.1496f, 0, 0.013f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter ('7', new PhantomRect (0.1626f, 0, 0.013f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter ('8', new PhantomRect (0.1756f, 0, 0.013f, 1));
            // '9' ends at 0.1886 + 0.013 = 0.2016, exactly where the next space cell starts.
            this.m_pMeterFontScaledHORZ.AddCharacter ('9', new PhantomRect (0.1886f, 0, 0.013f, 1));
                                              // The space entries between the digits and 'A'
                                              // likewise only cover cells. 'A' still starts at its
                                              // own explicit x of 0.2211.
                                              this.m_pMeterFontScaledHORZ.AddCharacter (' ', new PhantomRect (0.2016f, 0, 0.0033f, 1));
            // These cells keep the 0.0033 step: 0.2016 + 0.0033 ≈ 0.2049, and so on until 0.2179 +
            // 0.0033 ≈ 0.2211.
            this.m_pMeterFontScaledHORZ.AddCharacter (' ', new PhantomRect (0.2049f, 0, 0.0033f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter (' ', new PhantomRect (0.2081f, 0, 0.0033f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter (' ', new PhantomRect (0.2114f, 0, 0.0033f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter (' ', new PhantomRect (0.2146f, 0, 0.0033f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter (' ', new PhantomRect (0.2179f, 0, 0.0033f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter ('A', new PhantomRect (0.2211f, 0, 0.0033f, 1));
            // 'B' starts at 0.2211 + 0.0033 = 0.2244. From here the letter cells have individual
            // widths, and each x still equals the previous x plus the previous width, e.g. 0.2244
            // + 0.0163 ≈ 0.2407 for 'C'.
            this.m_pMeterFontScaledHORZ.AddCharacter ('B', new PhantomRect (0.2244f, 0, 0.0163f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter ('C', new PhantomRect (0.2407f, 0, 0.0146f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter ('D', new PhantomRect (0.2553f, 0, 0.0163f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter ('E', new PhantomRect (0.2715f, 0, 0.0163f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter ('F', new PhantomRect (0.2878f, 0, 0.0146f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter ('G', new PhantomRect (0.3024f, 0, 0.0146f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter ('H', new PhantomRect (0.3171f, 0, 0.0163f, 1));
            // 'I' is 0.0179 × 615 ≈ 11 px while 'J' is 0.0098 × 615 ≈ 6 px. Every cell width has
            // to match the texture cell, whatever the letter.
            this.m_pMeterFontScaledHORZ.AddCharacter ('I', new PhantomRect (0.3333f, 0, 0.0179f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter ('J', new PhantomRect (0.3512f, 0, 0.0098f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter ('K', new PhantomRect (0.361f, 0, 0.0114f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter ('L', new PhantomRect (0.3724f, 0, 0.0179f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter ('M', new PhantomRect (0.3902f, 0, 0.0146f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter ('N', new PhantomRect (0.4049f, 0, 0.0211f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter ('O', new PhantomRect (0.426f, 0, 0.0179f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter ('P', new PhantomRect (0.4439f, 0, 0.0179f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter ('Q', new PhantomRect (0.4618f, 0, 0.0163f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter ('R', new PhantomRect (0.478f, 0, 0.0179f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter ('S', new PhantomRect (0.4959f, 0, 0.0163f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter ('T', new PhantomRect (0.5122f, 0, 0.013f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter ('U', new PhantomRect (0.5252f, 0, 0.0146f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter ('V', new PhantomRect (0.5398f, 0, 0.0179f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter ('W', new PhantomRect (0.5577f, 0, 0.0179f, 1));
            // 'X' is the widest uppercase cell, 0.0244 × 615 ≈ 15 px, so 'Y' starts at 0.5756 +
            // 0.0244 = 0.6.
            this.m_pMeterFontScaledHORZ.AddCharacter ('X', new PhantomRect (0.5756f, 0, 0.0244f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter ('Y', new PhantomRect (0.6f, 0, 0.0163f, 1));
            // 'Z' ends at 0.6163 + 0.0163 ≈ 0.6325, the x of the wide space cell that follows.
            this.m_pMeterFontScaledHORZ.AddCharacter ('Z', new PhantomRect (0.6163f, 0, 0.0163f, 1));
                                              // This block of space cells sits between 'Z' and
                                              // 'a', and its first cell, 0.0146 wide, is wider
                                              // than the rest.
                                              this.m_pMeterFontScaledHORZ.AddCharacter (' ', new PhantomRect (0.6325f, 0, 0.0146f, 1));
            // After the wide first cell (0.6325 + 0.0146 ≈ 0.6472), the spaces return to the
            // 0.0033 step used before '$'.
            this.m_pMeterFontScaledHORZ.AddCharacter (' ', new PhantomRect (0.6472f, 0, 0.0033f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter (' ', new PhantomRect (0.6504f, 0, 0.0033f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter (' ', new PhantomRect (0.6537f, 0, 0.0033f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter (' ', new PhantomRect (0.6569f, 0, 0.0033f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter (' ', new PhantomRect (0.6602f, 0, 0.0033f, 1));
            // 'a' starts where the last space cell ends, 0.6602 + 0.0033 ≈ 0.6634 after rounding,
            // and 'b' begins at 0.6634 + 0.0033 ≈ 0.6667.
            this.m_pMeterFontScaledHORZ.AddCharacter ('a', new PhantomRect (0.6634f, 0, 0.0033f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter ('b', new PhantomRect (0.6667f, 0, 0.013f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter ('c', new PhantomRect (0.6797f, 0, 0.013f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter ('d', new PhantomRect (0.6927f, 0, 0.0114f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter ('e', new PhantomRect (0.7041f, 0, 0.013f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter ('f', new PhantomRect (0.7171f, 0, 0.0114f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter ('g', new PhantomRect (0.7285f, 0, 0.0098f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter ('h', new PhantomRect (0.7382f, 0, 0.013f, 1));
            // 'i' is wider than 'h' in this strip, 0.0146 against 0.013, about 9 px against 8 px.
            // Each cell simply follows its texture slice.
            this.m_pMeterFontScaledHORZ.AddCharacter ('i', new PhantomRect (0.7512f, 0, 0.0146f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter ('j', new PhantomRect (0.7659f, 0, 0.0081f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter ('k', new PhantomRect (0.774f, 0, 0.0081f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter ('l', new PhantomRect (0.7821f, 0, 0.0146f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter ('m', new PhantomRect (0.7967f, 0, 0.0098f, 1));
            // 'n' is the widest lowercase cell, 0.0195 × 615 ≈ 12 px, so 'o' starts at 0.8065 +
            // 0.0195 = 0.826.
            this.m_pMeterFontScaledHORZ.AddCharacter ('n', new PhantomRect (0.8065f, 0, 0.0195f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter ('o', new PhantomRect (0.826f, 0, 0.0146f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter ('p', new PhantomRect (0.8407f, 0, 0.0146f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter ('q', new PhantomRect (0.8553f, 0, 0.013f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter ('r', new PhantomRect (0.8683f, 0, 0.0146f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter ('s', new PhantomRect (0.8829f, 0, 0.0114f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter ('t', new PhantomRect (0.8943f, 0, 0.0098f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter ('u', new PhantomRect (0.9041f, 0, 0.0081f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter ('v', new PhantomRect (0.9122f, 0, 0.013f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter ('w', new PhantomRect (0.9252f, 0, 0.013f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter ('x', new PhantomRect (0.9382f, 0, 0.0179f, 1));
            this.m_pMeterFontScaledHORZ.AddCharacter ('y', new PhantomRect (0.9561f, 0, 0.013f, 1));
            // 'z' ends at 0.9691 + 0.013 = 0.9821, where the closing space cell begins.
            this.m_pMeterFontScaledHORZ.AddCharacter ('z', new PhantomRect (0.9691f, 0, 0.013f, 1));
                                              // This final space cell closes the strip at 0.9821 +
                                              // 0.0163 ≈ 0.998 of the width.
                                              this.m_pMeterFontScaledHORZ.AddCharacter (' ', new PhantomRect (0.9821f, 0, 0.0163f, 1));

            // Unlike the other fonts, this one is not built from explicit rects. The constructor
            // takes the symbol constants and sizes, and each character is then added with a number
            // instead of a PhantomRect.
            pFont_MeterFontsUpdated = new PhantomFont (this.t2d_CF_MeterFontNew, 14, CRYSTAL_FOREST_SYMBOL_COUNT, CRYSTAL_FOREST_SYMBOL_SNOWFLAKES, 168, 28);
            // Only this font and winMeterLargeFont get pixel-per-screen dimensions set in this
            // method.
            pFont_MeterFontsUpdated.SetPixelPerScreenDimensions (1280.0f, 720.0f);

            // Every digit passes the same 14 that the constructor receives as its second argument.
            // Digits are added in '0' to '9' order, and no other characters are registered, so
            // this font draws digits only.
            pFont_MeterFontsUpdated.AddCharacter ('0', 14);
            // These calls differ from one another only in their character, so nothing here but the
            // call itself places each digit in this font.
            pFont_MeterFontsUpdated.AddCharacter ('1', 14);
            pFont_MeterFontsUpdated.AddCharacter ('2', 14);
            pFont_MeterFontsUpdated.AddCharacter ('3', 14);
            pFont_MeterFontsUpdated.AddCharacter ('4', 14);
            pFont_MeterFontsUpdated.AddCharacter ('5', 14);
            pFont_MeterFontsUpdated.AddCharacter ('6', 14);
            pFont_MeterFontsUpdated.AddCharacter ('7', 14);
            pFont_MeterFontsUpdated.AddCharacter ('8', 14);
            pFont_MeterFontsUpdated.AddCharacter ('9', 14);

            // The plays-left digits have individual widths in a 158×21 texture. '0' is 0.1203 ×
            // 158 ≈ 19 px and '1' is 0.057 × 158 ≈ 9 px. Each x equals the previous x plus its
            // width, for example 0.1203 + 0.057 ≈ 0.1772 for '2'. Resizing one glyph therefore
            // moves all those after it.
            this.m_pPlaysLeftFontSCALED = new PhantomFont (this.CF_PLAYS_LEFT_NUM_SCALED, 158, 21);
            // '0' sits at x 0, so this strip has no leading margin, unlike the two bonus strips
            // that start at 0.0563.
            this.m_pPlaysLeftFontSCALED.AddCharacter ('0', new PhantomRect (  0, 0, 0.1203f, 1));
            this.m_pPlaysLeftFontSCALED.AddCharacter ('1', new PhantomRect (0.1203f, 0, 0.057f, 1));
            this.m_pPlaysLeftFontSCALED.AddCharacter ('2', new PhantomRect (0.1772f, 0, 0.1013f, 1));
            // '2' and '3' share width 0.1013 ≈ 16 px (0.1013 × 158), so '3' starts at 0.1772 +
            // 0.1013 = 0.2785.
            this.m_pPlaysLeftFontSCALED.AddCharacter ('3', new PhantomRect (0.2785f, 0, 0.1013f, 1));
            this.m_pPlaysLeftFontSCALED.AddCharacter ('4', new PhantomRect (0.3797f, 0, 0.0886f, 1));
            this.m_pPlaysLeftFontSCALED.AddCharacter ('5', new PhantomRect (0.4684f, 0, 0.0949f, 1));
            // '4', '6' and '7' share width 0.0886 ≈ 14 px, so '7' starts at 0.5633 + 0.0886 =
            // 0.6519.
            this.m_pPlaysLeftFontSCALED.AddCharacter ('6', new PhantomRect (0.5633f, 0, 0.0886f, 1));
            this.m_pPlaysLeftFontSCALED.AddCharacter ('7', new PhantomRect (0.6519f, 0, 0.0886f, 1));
            this.m_pPlaysLeftFontSCALED.AddCharacter ('8', new PhantomRect (0.7405f, 0, 0.0949f, 1));
            // '9' ends at 0.8354 + 0.0759 ≈ 0.9113, so the digit cells run straight into ',' at
            // 0.9114.
            this.m_pPlaysLeftFontSCALED.AddCharacter ('9', new PhantomRect (0.8354f, 0, 0.0759f, 1));
            // The separators follow the digits. '.' ends at 0.9494 + 0.0443 ≈ 0.994, inside the
            // texture.
            this.m_pPlaysLeftFontSCALED.AddCharacter (',', new PhantomRect (0.9114f, 0, 0.038f, 1));
            // '.' is 0.0443 × 158 ≈ 7 px and ',' is 0.038 × 158 ≈ 6 px. Both are narrower than
            // every digit, including '1' at about 9 px.
            this.m_pPlaysLeftFontSCALED.AddCharacter ('.', new PhantomRect (0.9494f, 0, 0.0443f, 1));

            // This is the message font texture, 905×23. Glyph cells run in character-code order
            // from '!' up to 'Z'. 'A' starts just past halfway, at 0.5003 × 905 ≈ 453 px.
            this.m_pCrystalForestMessageFont = new PhantomFont (this.CF_MessageFont_23, 905, 23);
            // '!' starts at 0.0084 × 905 ≈ 8 px and is about 10 px wide (0.0112 × 905 ≈ 10).
            this.m_pCrystalForestMessageFont.AddCharacter ('!', new PhantomRect (0.0084f, 0, 0.0112f, 1));
                                              // The space cell is given in pixels of the
                                              // 905-pixel-wide texture: x 0, width 9.5 px. That is
                                              // 9.5/905 ≈ 0.0105 of the texture width.
                                              this.m_pCrystalForestMessageFont.AddCharacter (' ', new PhantomRect (  0f/905f, 0,  9.5f/905f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('\"', new PhantomRect (0.0188f, 0, 0.0155f, 1)); // double quote
            this.m_pCrystalForestMessageFont.AddCharacter ('#', new PhantomRect (0.0343f, 0, 0.0177f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('$', new PhantomRect (0.0519f, 0, 0.0177f, 1));
            // '%' is the widest symbol at 0.0243 × 905 ≈ 22 px, so '&' starts at 0.0696 + 0.0243 =
            // 0.0939.
            this.m_pCrystalForestMessageFont.AddCharacter ('%', new PhantomRect (0.0696f, 0, 0.0243f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('&', new PhantomRect (0.0939f, 0, 0.0221f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('*', new PhantomRect (0.116f, 0, 0.0088f, 1));
            // '(' and ')' are both 0.011 wide, about 10 px, and ')' begins at 0.1249 + 0.011 ≈
            // 0.1359.
            this.m_pCrystalForestMessageFont.AddCharacter ('(', new PhantomRect (0.1249f, 0, 0.011f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter (')', new PhantomRect (0.1359f, 0, 0.011f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('*', new PhantomRect (0.147f, 0, 0.0133f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('+', new PhantomRect (0.1602f, 0, 0.0177f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter (',', new PhantomRect (0.1779f, 0, 0.0088f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('-', new PhantomRect (0.1867f, 0, 0.0122f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('.', new PhantomRect (0.1989f, 0, 0.0088f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('/', new PhantomRect (0.2077f, 0, 0.011f, 1));
            // The message-font digits have individual widths. '0' is 0.0188 × 905 ≈ 17 px but '1'
            // only 0.0144 × 905 ≈ 13 px, so the width of a number depends on which digits it
            // holds.
            this.m_pCrystalForestMessageFont.AddCharacter ('0', new PhantomRect (0.2188f, 0, 0.0188f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('1', new PhantomRect (0.2376f, 0, 0.0144f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('2', new PhantomRect (0.2519f, 0, 0.0188f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('3', new PhantomRect (0.2707f, 0, 0.0177f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('4', new PhantomRect (0.2884f, 0, 0.0177f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('5', new PhantomRect (0.3061f, 0, 0.0177f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('6', new PhantomRect (0.3238f, 0, 0.0166f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('7', new PhantomRect (0.3403f, 0, 0.0166f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('8', new PhantomRect (0.3569f, 0, 0.0166f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('9', new PhantomRect (0.3735f, 0, 0.0177f, 1));
            // ':' and ';' share the narrow 0.0088 width (≈ 8 px) that ',' and '.' also use.
            this.m_pCrystalForestMessageFont.AddCharacter (':', new PhantomRect (0.3912f, 0, 0.0088f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter (';', new PhantomRect (0.4f, 0, 0.0088f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('<', new PhantomRect (0.4088f, 0, 0.0177f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('=', new PhantomRect (0.4265f, 0, 0.0177f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('>', new PhantomRect (0.4442f, 0, 0.0177f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('?', new PhantomRect (0.4619f, 0, 0.0177f, 1));
            // '@' ends at 0.4796 + 0.0199 = 0.4995, just before 'A' at 0.5003.
            this.m_pCrystalForestMessageFont.AddCharacter ('@', new PhantomRect (0.4796f, 0, 0.0199f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('A', new PhantomRect (0.5003f, 0, 0.0201f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('B', new PhantomRect (0.5204f, 0, 0.0188f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('C', new PhantomRect (0.5392f, 0, 0.0188f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('D', new PhantomRect (0.558f, 0, 0.0188f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('E', new PhantomRect (0.5768f, 0, 0.0177f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('F', new PhantomRect (0.5945f, 0, 0.0166f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('G', new PhantomRect (0.611f, 0, 0.0199f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('H', new PhantomRect (0.6309f, 0, 0.0199f, 1));
            // 'I' is the narrowest letter, 0.0066 × 905 ≈ 6 px, so 'J' starts at 0.6508 + 0.0066 ≈
            // 0.6575 after rounding.
            this.m_pCrystalForestMessageFont.AddCharacter ('I', new PhantomRect (0.6508f, 0, 0.0066f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('J', new PhantomRect (0.6575f, 0, 0.0166f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('K', new PhantomRect (0.674f, 0, 0.021f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('L', new PhantomRect (0.695f, 0, 0.0155f, 1));
            // 'M' is 0.0232 × 905 ≈ 21 px. 'W' further on is wider still, at 0.0265 × 905 ≈ 24 px.
            this.m_pCrystalForestMessageFont.AddCharacter ('M', new PhantomRect (0.7116f, 0, 0.0232f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('N', new PhantomRect (0.7348f, 0, 0.0199f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('O', new PhantomRect (0.7547f, 0, 0.021f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('P', new PhantomRect (0.7757f, 0, 0.0177f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('Q', new PhantomRect (0.7934f, 0, 0.021f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('R', new PhantomRect (0.8144f, 0, 0.0199f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('S', new PhantomRect (0.8343f, 0, 0.0177f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('T', new PhantomRect (0.8519f, 0, 0.0188f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('U', new PhantomRect (0.8712f, 0, 0.0199f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('V', new PhantomRect (0.8906f, 0, 0.021f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('W', new PhantomRect (0.9116f, 0, 0.0265f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('X', new PhantomRect (0.9381f, 0, 0.021f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('Y', new PhantomRect (0.9591f, 0, 0.021f, 1));
            // 'Z' ends at 0.9801 + 0.0188 = 0.9989, the last used column of this strip.
            this.m_pCrystalForestMessageFont.AddCharacter ('Z', new PhantomRect (0.9801f, 0, 0.0188f, 1));
            // Lowercase letters point at the same texture cells as their uppercase counterparts,
            // so both cases draw the same glyphs. Only 'a' differs slightly, with x 0.5001 and
            // width 0.0209 against 0.5003 and 0.0201. Moving an uppercase cell without its
            // lowercase twin makes the two cases draw different glyphs.
            this.m_pCrystalForestMessageFont.AddCharacter ('a', new PhantomRect (0.5001f, 0, 0.0209f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('b', new PhantomRect (0.5204f, 0, 0.0188f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('c', new PhantomRect (0.5392f, 0, 0.0188f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('d', new PhantomRect (0.558f, 0, 0.0188f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('e', new PhantomRect (0.5768f, 0, 0.0177f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('f', new PhantomRect (0.5945f, 0, 0.0166f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('g', new PhantomRect (0.611f, 0, 0.0199f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('h', new PhantomRect (0.6309f, 0, 0.0199f, 1));
            // 'i' reuses the 6-px cell of 'I', so the lowercase letter gets the same narrow
            // advance as the capital.
            this.m_pCrystalForestMessageFont.AddCharacter ('i', new PhantomRect (0.6508f, 0, 0.0066f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('j', new PhantomRect (0.6575f, 0, 0.0166f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('k', new PhantomRect (0.674f, 0, 0.021f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('l', new PhantomRect (0.695f, 0, 0.0155f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('m', new PhantomRect (0.7116f, 0, 0.0232f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('n', new PhantomRect (0.7348f, 0, 0.0199f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('o', new PhantomRect (0.7547f, 0, 0.021f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('p', new PhantomRect (0.7757f, 0, 0.0177f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('q', new PhantomRect (0.7934f, 0, 0.021f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('r', new PhantomRect (0.8144f, 0, 0.0199f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('s', new PhantomRect (0.8343f, 0, 0.0177f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('t', new PhantomRect (0.8519f, 0, 0.0188f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('u', new PhantomRect (0.8712f, 0, 0.0199f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('v', new PhantomRect (0.8906f, 0, 0.021f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('w', new PhantomRect (0.9116f, 0, 0.0265f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('x', new PhantomRect (0.9381f, 0, 0.021f, 1));
            this.m_pCrystalForestMessageFont.AddCharacter ('y', new PhantomRect (0.9591f, 0, 0.021f, 1));
            // 'z' repeats the cell of 'Z' ending at 0.9989, and no character is registered past it
            // in this font.
            this.m_pCrystalForestMessageFont.AddCharacter ('z', new PhantomRect (0.9801f, 0, 0.0188f, 1));

            // The bonus trigger font and the credits-won font both use 1244×192 textures with the
            // same cell layout, so a change to one layout normally needs the same change in the
            // other. The first glyph starts at 0.0563, not 0. '0' is about 0.1045 × 1244 ≈ 130 px
            // wide.
            this.m_pBonusTriggerFont = new PhantomFont (this.CF_TEXT_TRANS_NUMBERS, 1244, 192);
            // The left margin is 0.0563 × 1244 ≈ 70 px, and '0' ends at 0.0563 + 0.1045 = 0.1608,
            // where '1' starts.
            this.m_pBonusTriggerFont.AddCharacter ('0', new PhantomRect (0.0563f, 0, 0.1045f, 1));
            // '1' is 0.0482 × 1244 ≈ 60 px, less than half of '0', so digit strings in this font
            // are not fixed-width.
            this.m_pBonusTriggerFont.AddCharacter ('1', new PhantomRect (0.1608f, 0, 0.0482f, 1));
            this.m_pBonusTriggerFont.AddCharacter ('2', new PhantomRect (0.209f, 0, 0.0916f, 1));
            this.m_pBonusTriggerFont.AddCharacter ('3', new PhantomRect (0.3006f, 0, 0.0892f, 1));
            this.m_pBonusTriggerFont.AddCharacter ('4', new PhantomRect (0.3899f, 0, 0.082f, 1));
            // '5' and '6' share width 0.0844 ≈ 105 px, so '6' starts at 0.4719 + 0.0844 = 0.5563.
            this.m_pBonusTriggerFont.AddCharacter ('5', new PhantomRect (0.4719f, 0, 0.0844f, 1));
            this.m_pBonusTriggerFont.AddCharacter ('6', new PhantomRect (0.5563f, 0, 0.0844f, 1));
            this.m_pBonusTriggerFont.AddCharacter ('7', new PhantomRect (0.6407f, 0, 0.0828f, 1));
            this.m_pBonusTriggerFont.AddCharacter ('8', new PhantomRect (0.7235f, 0, 0.0916f, 1));
            // '9' ends at 0.8151 + 0.0748 = 0.8899, the start of ','.
            this.m_pBonusTriggerFont.AddCharacter ('9', new PhantomRect (0.8151f, 0, 0.0748f, 1));
            // ',' and '.' sit after '9' at the right end of the strip. '.' ends at 0.9437 + 0.0555
            // ≈ 0.999.
            this.m_pBonusTriggerFont.AddCharacter (',', new PhantomRect (0.8899f, 0, 0.0539f, 1));
            this.m_pBonusTriggerFont.AddCharacter ('.', new PhantomRect (0.9437f, 0, 0.0555f, 1));

            // This uses the same rects as the trigger font, except that '0' is 0.1053 wide here
            // against 0.1045 there.
            this.m_pBonusCreditsWonFont = new PhantomFont (this.CF_TEXT_TALLY_NUMBS, 1244, 192);
            // '0' here spans 0.1053 × 1244 ≈ 131 px, one pixel more than the ≈ 130 px of the
            // trigger font.
            this.m_pBonusCreditsWonFont.AddCharacter ('0', new PhantomRect (0.0563f, 0, 0.1053f, 1));
            this.m_pBonusCreditsWonFont.AddCharacter ('1', new PhantomRect (0.1608f, 0, 0.0482f, 1));
            this.m_pBonusCreditsWonFont.AddCharacter ('2', new PhantomRect (0.209f, 0, 0.0916f, 1));
            this.m_pBonusCreditsWonFont.AddCharacter ('3', new PhantomRect (0.3006f, 0, 0.0892f, 1));
            this.m_pBonusCreditsWonFont.AddCharacter ('4', new PhantomRect (0.3899f, 0, 0.082f, 1));
            // From '1' onward every rect matches the trigger font, e.g. '5' at 0.4719 with width
            // 0.0844.
            this.m_pBonusCreditsWonFont.AddCharacter ('5', new PhantomRect (0.4719f, 0, 0.0844f, 1));
            this.m_pBonusCreditsWonFont.AddCharacter ('6', new PhantomRect (0.5563f, 0, 0.0844f, 1));
            this.m_pBonusCreditsWonFont.AddCharacter ('7', new PhantomRect (0.6407f, 0, 0.0828f, 1));
            this.m_pBonusCreditsWonFont.AddCharacter ('8', new PhantomRect (0.7235f, 0, 0.0916f, 1));
            this.m_pBonusCreditsWonFont.AddCharacter ('9', new PhantomRect (0.8151f, 0, 0.0748f, 1));
            this.m_pBonusCreditsWonFont.AddCharacter (',', new PhantomRect (0.8899f, 0, 0.0539f, 1));
            // '.' is the last cell here, as in the trigger font, ending near 0.999 of the 1244-px
            // width. Neither bonus font registers any letters.
            this.m_pBonusCreditsWonFont.AddCharacter ('.', new PhantomRect (0.9437f, 0, 0.0555f, 1));
        }
    }
}
