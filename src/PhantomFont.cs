/*
 * Wraps a PhantomFontAsset ScriptableObject holding glyph data, plus the sizes used to turn font
 * pixels into screen space. Fonts are filled either from TexturePacker JSON or, for uniform grid
 * fonts, by AddStandardAsciiCharacters and AddCharacter(char, int), which derive each glyph's rect
 * from its cell. Width queries return a glyph's Size.x rounded to an int. ScreenSize supplies the
 * divisor that text layout uses to convert font pixels to screen units.
 */
using UnityEngine;
using Newtonsoft.Json;

namespace RENNOTIA.Foundation {
    public class PhantomFont
    {
        public PhantomFont(Texture2D tex, float textureWidth, float textureHeight)
        {
            Font = ScriptableObject.CreateInstance<PhantomFontAsset>();
            // This constructor is the only one here that registers the asset with the game
            // renderer.
            DrawUtils.GetGameRenderer().AddFont(Font);
            Font.Texture = tex;
            // The ratio of the given texture size to the real texture size. Example: 512 given for
            // a 256-pixel texture gives 2.
            TextureScale = new Vector2(textureWidth / tex.width, textureHeight / tex.height);
            ScreenSize = DrawUtils.GetGameRenderer().DefaultScreenSize;
        }

        public PhantomFont(Texture2D tex, int gridWidth, int charHeight, int charsPerLine, float textureWidth, float textureHeight)
        {
            Font = ScriptableObject.CreateInstance<PhantomFontAsset>();
            Font.Texture = tex;
            TextureScale = new Vector2(textureWidth / tex.width, textureHeight / tex.height);
            // Only this constructor sets the grid cell size and cells per line that the grid-based
            // glyph methods require.
            UniformCellSize = new Vector2(gridWidth, charHeight);
            CellsPerLine = charsPerLine;
            ScreenSize = DrawUtils.GetGameRenderer().DefaultScreenSize;
        }

        //updated with texture parser
        public PhantomFont(Texture2D fontTexture2D, TextAsset fontTextAsset, string filenamePrefix, int screenWidth, int screenHeight)
        {
            Font = ScriptableObject.CreateInstance<PhantomFontAsset>();
            Font.Texture = fontTexture2D;
            TextureScale = Vector2.one;
            Font.ImportFromTexturePacker(fontTextAsset.text, filenamePrefix);
            ScreenSize = new Vector2(screenWidth, screenHeight);
        }

        //updated with texture parser (passes in the string rather than a parser, to allow for a coherent scriptable object)
        public PhantomFont(PhantomAssetBundle assetBundle, string jsonFilePath, string jsonDirectory, string filenamePrefix, Texture2D tex, int screenWidth, int screenHeight)
        {
            Font = ScriptableObject.CreateInstance<PhantomFontAsset>();

            //set texture
            Font.Texture = tex;
            TextureScale = Vector2.one;
            // Loads the JSON text from the bundle before importing glyphs from it.
            TextAsset jsonAsset = assetBundle.Load<TextAsset>(jsonFilePath, jsonDirectory);
            Font.ImportFromTexturePacker(jsonAsset.text, filenamePrefix);
            ScreenSize = new Vector2(screenWidth, screenHeight);
        }

        //updated with texture parser (passes in the string rather than a parser, to allow for a coherent scriptable object)
        public PhantomFont(string jsonText, string jsonFilePath, string jsonDirectory, string filenamePrefix, Texture2D tex, int screenWidth, int screenHeight)
        {
            Font = ScriptableObject.CreateInstance<PhantomFontAsset>();

            //set texture
            Font.Texture = tex;
            TextureScale = Vector2.one;
			Font.ImportFromTexturePacker(jsonText, filenamePrefix);
            ScreenSize = new Vector2(screenWidth, screenHeight);
        }

        public PhantomFontAsset Font { get; private set; }

        // Screen Units (should match your game's virtual screen size)
        public Vector2 ScreenSize { get; private set; }

        /// <summary>Only set for fonts where the chars map to square tiles in a uniform grid</summary>
        private Vector2? UniformCellSize { get; set; }

        /// <summary>Only set for fonts where the chars map to square tiles in a uniform grid</summary>
        private int? CellsPerLine { get; set; }

        // Normal font textureScale
        public Vector2 TextureScale { get; private set; }

        // updated with texture parser (passes in the string rather than a parser, to allow for a coherent scriptable object)
        public void LoadFromJSON(string jsonText, string filenamePrefix, Texture2D tex, int screenWidth, int screenHeight)
        {
            //set texture
            Font.Texture = tex;
            TextureScale = Vector2.one;
            Font.ImportFromTexturePacker(jsonText, filenamePrefix);
            ScreenSize = new Vector2(screenWidth, screenHeight);
        }

        public void AddStandardAsciiCharacters(int[] widths, int count, char startCharacter = '\0')
        {
            // A count other than 256 only logs a warning. Casting the nullable grid values throws
            // unless the grid constructor set them.
            if (count != 256)
                Debug.LogWarning("The number of characters passed to AddStandardAsciiCharacters() was not 256!");
            Font.ImportAsStandardASCII((Vector2)UniformCellSize, (int)CellsPerLine, startCharacter, count, widths);
        }

        public void AddCharacter(char letter, PhantomRect uvRect)
        {
            if (UniformCellSize != null)
                PhantomDebug.Log(PhantomDebug.DebugLevelEnum.MINOR, "Warning: calling AddCharacter with a uvRect for a TileMap font.");
            // uvRect is normalized. Example: x 0.5 on a 256-pixel texture becomes pixel 128.
            Vector2 textureSize = new Vector2((float)Font.Texture.width, (float)Font.Texture.height);
            Rect uvRectPixels = new Rect(
                uvRect.x * textureSize.x, uvRect.y * textureSize.y,
                uvRect.w * textureSize.x, uvRect.h * textureSize.y
            );

            // (no offset, not rotated)
            Font[letter] = new PhantomFontAsset.Glyph(letter, uvRectPixels, new Vector2(uvRectPixels.width, uvRectPixels.height), Vector2.zero, uvRectPixels.width, false);
        }

        public void AddCharacter(char letter, int width)
        {
            if (UniformCellSize == null)
            {
                PhantomDebug.Log(PhantomDebug.DebugLevelEnum.MINOR, "Warning: calling AddCharacter with an int width for a non-TileMap font");
                return;
            }

            // The next free cell comes from the current glyph count. Example: count 18 with 16
            // cells per line gives column 2, row 1.
            var charIndex = Font.CharacterCount;
            var col = charIndex % (int)CellsPerLine;
            var row = charIndex / (int)CellsPerLine;

            Vector2 glyphSize = (Vector2)UniformCellSize;
            // The width in font units is divided by the texture scale to get texture pixels.
            var size = new Vector2(width / TextureScale.x, glyphSize.y / TextureScale.y);
            var uvRect = new Rect((col * glyphSize.x) / TextureScale.x, (row * glyphSize.y) / TextureScale.y, size.x, glyphSize.y / TextureScale.y);

            Font[letter] = new PhantomFontAsset.Glyph(letter, uvRect, size, Vector2.zero, width, false);
        }

        public void SetPixelPerScreenDimensions(float w, float h)
        {
            ScreenSize = new Vector2(w, h);
        }

        public void SetOverlap(int x, int y)
        {
            Vector2 v2 = new Vector2((float)x, (float)y);
            Font.Overlap = v2;
        }

        public int GetCharacterWidth(char letter)
        {
            return Mathf.RoundToInt(Font[letter].Size.x);
        }

        /// <summary>
        /// Same value as GetCharacterWidth, the glyph's Size.x rounded.
        /// </summary>
        public int GetCharacterFullWidth(char letter)
        {
            return Mathf.RoundToInt(Font[letter].Size.x);
        }

        public int GetMaxCharacterHeight()
        {
            // Grid fonts report the cell height; other fonts report the asset's line height.
            if (UniformCellSize == null)
                return Mathf.RoundToInt(Font.LineHeight);
            else
                return Mathf.RoundToInt(((Vector2)UniformCellSize).y);
        }

        public float GetPixelsPerScreenWidth()
        {
            // (not really returning a ratio, rather the width scalar for screenspace conversion in Draw_Text)
            return ScreenSize.x;
        }

        public float GetPixelsPerScreenHeight()
        {
            return ScreenSize.y;
        }

        public void Persist()
        {
            Font.Persist = true;
        }
    }
}
