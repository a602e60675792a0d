/*
 * Represents one hot-zone cell at a reel and row: a texture sprite that travels from a start point
 * to an end point, plus a wild-hit composition sprite placed at the end point. The two timing
 * methods queue effects from a shared start time, and Update and Draw forward to both sprites.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.ActionBank
{
    public class HydraActionBankHotZone
    {
		/// <summary>
		/// The delay used both to time the drop and to start the wild hit.
		/// </summary>
		private const float _START_DELAY = 700f;

		private int _iReelId;
		private int _iRowId;
		private PhantomSprite _sprite_HotZone;
		private PhantomSprite _sprite_WildHit;
		private PhantomPoint _point_StartMidPoint;
		private PhantomPoint _point_EndMidPoint;

		public HydraActionBankHotZone(int iReelId, int iRowId, PhantomTexture texture_Block, PhantomPoint point_StartMidPoint, PhantomPoint point_EndMidPoint, AnimatingAEComposition aeComp_WildHit)
		{
			_iReelId = iReelId;
			_iRowId = iRowId;
			_point_StartMidPoint = point_StartMidPoint;
			_point_EndMidPoint = point_EndMidPoint;
			_sprite_HotZone = PhantomSpriteFactory.CreateTextureSprite(texture_Block, point_StartMidPoint, 0f);
			_sprite_WildHit = PhantomSpriteFactory.CreateAnimatingAECompSprite(aeComp_WildHit, point_EndMidPoint, 0.0f);
		}

		public int iReelId { get { return _iReelId; } }
		public int iRowId { get { return _iRowId; } }
		public PhantomSprite sprite_HotZone
		{
			get { return _sprite_HotZone; }
			set { _sprite_HotZone = value; }
		}
		public PhantomSprite sprite_WildHit
		{
			get { return _sprite_WildHit; }
			set { _sprite_WildHit = value; }
		}
		/// <summary>
		/// Fades the tile in and queues a bounce from the start point to the end point. It returns
		/// only the delay, not an absolute time.
		/// </summary>
		public float MoveToDestination(float fStartTime)
		{
			_sprite_HotZone.QueueFade(fStartTime, 0.0f, 1f, 0.0f);
			_sprite_HotZone.QueueMoveBounce(fStartTime, fStartTime + _START_DELAY, fStartTime + 600f, _point_StartMidPoint, _point_EndMidPoint, 0.03f, 1);
			return _START_DELAY;
		}

		/// <summary>
		/// Starts the wild hit _START_DELAY after fStartTime. The result excludes that delay: given
		/// start 0, the animation ends at 700 plus the returned duration.
		/// </summary>
		public float StartWildHitAnimation(float fStartTime)
		{
			_sprite_WildHit.QueueFade(fStartTime + _START_DELAY, 0.0f, 1.0f, 0.0f);
			_sprite_WildHit.QueueStartAnimation(fStartTime + _START_DELAY);
			return _sprite_WildHit.GetAEComp().GetAnimationDuration();
		}

		public void Update()
		{
			_sprite_HotZone.Update();
			_sprite_WildHit.Update();
		}
		public void Draw()
		{
			_sprite_HotZone.Draw();
			_sprite_WildHit.Draw();
		}
    }
}
