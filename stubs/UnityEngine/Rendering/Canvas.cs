// Stand-in for the Unity engine (not the engine's code): the root of a UI tree. Nothing is drawn;
// it keeps how it would be drawn.
namespace UnityEngine
{
	public enum RenderMode
	{
		ScreenSpaceOverlay,
		ScreenSpaceCamera,
		WorldSpace
	}

	public sealed class Canvas : Behaviour
	{
		private RenderMode m_renderMode = RenderMode.ScreenSpaceOverlay;
		private Camera m_worldCamera;

		public RenderMode renderMode { get { return m_renderMode; } set { m_renderMode = value; } }
		public Camera worldCamera { get { return m_worldCamera; } set { m_worldCamera = value; } }
	}
}
