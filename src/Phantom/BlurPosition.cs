namespace RENNOTIA.Foundation
{
	/// <summary>
	/// One earlier position of a blurred sprite: where it was drawn, with which transform and
	/// tiles. A default one is a gap in the trail and is not drawn.
	/// </summary>
	public class BlurPosition
	{
		public bool draw;
		public PhantomPoint coord;
		public RenderTransform trans;
		public int tile;
		public int startTile;
		public int endTile;

		public BlurPosition()
		{
			draw = false;
		}

		public BlurPosition(PhantomPoint coord, RenderTransform trans, int tile, int startTile, int endTile)
		{
			draw = true;
			this.coord = coord;
			this.trans = trans;
			this.tile = tile;
			this.startTile = startTile;
			this.endTile = endTile;
		}
	}
}
