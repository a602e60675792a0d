// Stand-in for the Unity engine (not the engine's code): scene objects.
namespace UnityEngine
{
	public sealed class GameObject : Object
	{
	}
}
