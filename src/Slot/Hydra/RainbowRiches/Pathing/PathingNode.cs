namespace RENNOTIA.Foundation.Slot.Hydra.RainbowRiches.Pathing
{
	/// <summary>
	/// One stop on a path: its position, the scale a follower takes there, its index in the
	/// manager (ID) and the node a move from it goes to.
	/// </summary>
	public class PathingNode
	{
		public int ID;
		public float scale = 1.0f;
		public PathingNode next;

		private PhantomPoint _pPoint_Position = new PhantomPoint(0.0f, 0.0f);

		public void SetPosition(PhantomPoint position)
		{
			_pPoint_Position = position;
		}

		public PhantomPoint GetPosition()
		{
			return _pPoint_Position;
		}
	}
}
