using UnityEngine;

namespace Solmevio
{
	/// <summary>
	/// A singleton component that lives across scene loads. The first instance to wake becomes
	/// Instance; a later copy (a scene loaded again) destroys itself. Read before any copy woke,
	/// Instance looks for one in the scene and makes one only when there is none.
	/// </summary>
	public class PersistentSingleton<T> : MonoBehaviour where T : PersistentSingleton<T>
	{
		private static T _instance;

		public static T Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = (T)FindObjectOfType(typeof(T));
					if (_instance == null)
					{
						new GameObject(typeof(T).Name).AddComponent<T>();
					}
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
