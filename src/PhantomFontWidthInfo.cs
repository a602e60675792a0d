/*
 * Holds placement data for one font glyph: its character, width, UV rect, offset, full width and
 * rotation flag. Each constructor sets rotated to false and offset to (0, 0) unless they are
 * passed in. Only the last constructor sets a nonzero full width.
 */
using UnityEngine;

namespace RENNOTIA.Foundation {
    public class PhantomFontWidthInfo
    {
        public char letter;
        public int width;
        public PhantomRect uvRect;
        public bool rotated;
        public PhantomPoint offset;
        public int fullWidth;

        /// <summary>
        /// Leaves uvRect at its default.
        /// </summary>
        public PhantomFontWidthInfo(char letter, int width)
        {
            this.letter = letter;
            this.width = width;
			this.rotated = false;
			this.offset = new PhantomPoint(0, 0);
			this.fullWidth = 0;
        }

        /// <summary>
        /// Leaves width at 0.
        /// </summary>
        public PhantomFontWidthInfo(char letter, PhantomRect uvRect)
        {
            this.letter = letter;
            this.uvRect = uvRect;
            this.rotated = false;
            this.offset = new PhantomPoint(0, 0);
            this.fullWidth = 0;
        }

        public PhantomFontWidthInfo(char letter, PhantomRect uvRect, PhantomPoint offset, int fullWidth, bool rotated)
        {
            this.letter = letter;
            this.uvRect = uvRect;
            this.rotated = rotated;
            this.offset = offset;
            this.fullWidth = fullWidth;
        }
    }
}
