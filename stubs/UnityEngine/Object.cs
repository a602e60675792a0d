// Stand-in for the Unity engine (not the engine's code): the base of every engine object.
namespace UnityEngine
{
	public class Object
	{
	}
}
