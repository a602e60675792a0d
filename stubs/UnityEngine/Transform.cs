// Stand-in for the Unity engine (not the engine's code): the transform tree.
namespace UnityEngine
{
	public class Transform : Component
	{
	}

	public class RectTransform : Transform
	{
	}
}
