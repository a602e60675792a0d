// Stand-in for the Unity engine (not the engine's code): how a curve is read outside its keys.
namespace UnityEngine
{
	public enum WrapMode
	{
		// Holds the value of the nearest end key.
		Default = 0,
		// Repeats the keyed span.
		Loop = 2
	}
}
