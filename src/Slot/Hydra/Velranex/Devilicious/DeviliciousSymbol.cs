namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.Devilicious
{
	/// <summary>
	/// A symbol of the game: a hydra symbol drawn over its game's symbol background, holding the
	/// symbol hidden under a bonus symbol, its hot zone composition and its transition sprite.
	/// </summary>
	public class DeviliciousSymbol : HydraSymbol
	{
		public DeviliciousSymbol(int index, AnimatingTileMap animation, float width, float height)
			: base(index, animation, width, height)
		{
			HiddenSymbolID = -1;
		}

		// Shared by every symbol of a reel set; null for the symbols drawn without it.
		public PhantomSprite Background { get; set; }

		// The symbol a bonus symbol stands for; -1 when it hides none.
		public int HiddenSymbolID { get; set; }

		public AnimatingAEComposition HotZone { get; set; }

		public PhantomSprite Transition { get; set; }

		public override void Draw(RenderTransform trans)
		{
			if (Background != null)
			{
				Background.SetMidPosition(GetMidPosition());
				Background.Draw();
			}
			base.Draw(trans);
		}
	}
}
