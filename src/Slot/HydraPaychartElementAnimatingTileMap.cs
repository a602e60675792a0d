/*
 * Wraps a tile-map animation in a sprite. Starting queues the animation at the given time, while
 * stopping halts the tile map directly rather than through the queue.
 */
namespace RENNOTIA.Foundation.Slot
{
    public class HydraPaychartElementAnimatingTileMap : HydraPaychartElement
    {
		public HydraPaychartElementAnimatingTileMap(AnimatingTileMap animTileMap) : base()
		{
			if (animTileMap != null)
			{
				sprite = new PhantomSprite(animTileMap);
                sprite.SetMidPosition(rect.Center());
			}
		}

		public override void StartAnimating(float ftime)
		{
			base.StartAnimating(ftime);
			if (sprite != null)
			{
				sprite.QueueStartAnimation(ftime);
			}
		}

		public override void StopAnimating(float ftime)
		{
			base.StopAnimating(ftime);
			if (sprite != null)
			{
				sprite.GetAnimatingTileMap().StopAnimating();
			}
		}
    }
}
