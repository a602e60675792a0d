using UnityEngine;

namespace Solmevio
{
	/// <summary>
	/// A singleton component that belongs to its scene: Instance is the copy that woke last and is
	/// null once it is destroyed, so callers check it before use.
	/// </summary>
	public class Singleton<T> : MonoBehaviour where T : Singleton<T>
	{
		public static T Instance { get; private set; }

		protected virtual void Awake()
		{
			Instance = (T)this;
		}

		protected virtual void OnDestroy()
		{
			if (Instance == this)
			{
				Instance = null;
			}
		}
	}
}
