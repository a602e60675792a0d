using UnityEngine;

namespace RENNOTIA
{
	/// <summary>
	/// Base of the scripts that live once in the program. Instance finds the one in the scene, or
	/// makes a game object for it that survives scene loads.
	/// </summary>
	public class SGMonoBehaviourSingleton<T> : MonoBehaviour where T : MonoBehaviour
	{
		private static T s_instance = null;
		private static bool s_quitting = false;

		public static T Instance
		{
			get
			{
				if(s_instance == null && s_quitting == false)
				{
					s_instance = FindObjectOfType<T>();
					
					if(s_instance == null)
					{
						GameObject singletonObject = new GameObject(typeof(T).Name);
						s_instance = singletonObject.AddComponent<T>();
						DontDestroyOnLoad(singletonObject);
					} // if
				} // if
				
				return s_instance;
			}
		} // Instance property
		
		protected virtual void Awake()
		{
			if(s_instance == null)
			{
				s_instance = this as T;
			} // if
		} // Awake()
		
		protected virtual void OnApplicationQuit()
		{
			s_quitting = true;
		} // OnApplicationQuit()
		
		protected virtual void OnDestroy()
		{
			if(s_instance == this)
			{
				s_instance = null;
			} // if
		} // OnDestroy()
	} // SGMonoBehaviourSingleton
} // RENNOTIA
