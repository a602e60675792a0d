using UnityEngine;

namespace Solmevio
{
	/// <summary>
	/// A singleton that no scene holds: the first read of Instance makes its own object, which
	/// then lives across scene loads.
	/// </summary>
	public class LazyPersistentSingleton<T> : MonoBehaviour where T : LazyPersistentSingleton<T>
	{
		private static T _instance;

		public static T Instance
		{
			get
			{
				if (_instance == null)
				{
					new GameObject(typeof(T).Name).AddComponent<T>();
				}
				return _instance;
			}
		}

		public static bool HasInstance
		{
			get { return _instance != null; }
		}

		/// <summary>
		/// Drops the instance now, so a copy that wakes next takes its place.
		/// </summary>
		public static void DestroyInstance()
		{
			if (_instance != null)
			{
				Destroy(_instance.gameObject);
				_instance = null;
			}
		}

		protected virtual void Awake()
		{
			if (_instance != null && _instance != this)
			{
				Destroy(gameObject);
				return;
			}
			_instance = (T)this;
			DontDestroyOnLoad(gameObject);
		}

		protected virtual void OnDestroy()
		{
			if (_instance == this)
			{
				_instance = null;
			}
		}
	}
}
