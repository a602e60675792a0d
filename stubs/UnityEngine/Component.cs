// Stand-in for the Unity engine (not the engine's code): components and scripts.
namespace UnityEngine
{
	public class Component : Object
	{
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
	}
}
