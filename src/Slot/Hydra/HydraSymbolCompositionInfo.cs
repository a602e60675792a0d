namespace RENNOTIA.Foundation.Slot.Hydra
{
	/// <summary>
	/// What a game's symbol is built from: its animation and size, and for a decorated symbol the
	/// text drawn on it, its font and the font's rect relative to the symbol's centre.
	/// </summary>
	public class HydraSymbolCompositionInfo
	{
		public AnimatingTileMap SymbolAnim;
		public float Width;
		public float Height;
		public string DecoratingText;
		public PhantomFont DecoratingFont;
		public PhantomRect DecoratedFontOffset;

		public HydraSymbolCompositionInfo(AnimatingTileMap symbolAnim, float width, float height)
		{
			SymbolAnim = symbolAnim;
			Width = width;
			Height = height;
		}

		public void AddDecoratingText(string text, PhantomFont font, PhantomRect fontOffset)
		{
			DecoratingText = text;
			DecoratingFont = font;
			DecoratedFontOffset = fontOffset;
		}
	}
}
