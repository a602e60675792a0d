// Stand-in for the Unity engine (not the engine's code): 2D physics queries. The game's scripts
// give no object a 2D collider shape, so a ray meets nothing.
namespace UnityEngine
{
	public class Collider2D : Behaviour
	{
	}

	public struct RaycastHit2D
	{
		private Collider2D m_collider;

		// Null when the ray hit nothing.
		public Collider2D collider { get { return m_collider; } }
	}

	public class Physics2D
	{
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
		{
			return new RaycastHit2D();
		}
	}
}
