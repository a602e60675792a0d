using UnityEngine;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// GameObject helpers of the slot interface: finding a component by an interface it
	/// implements (the slot's game controller as ISGSlotGameController).
	/// </summary>
	public static class SGGameObjectExtensions
	{
		/// <summary>
		/// The first live component on the object that implements T, or null.
		/// </summary>
		public static T GetIComponent<T>(this GameObject gameObject) where T : class
		{
			foreach(Component component in gameObject.GetComponents<Component>())
			{
				T found = component as T;
				if(found != null)
					return found;
			}
			return null;
		}
	}
}
