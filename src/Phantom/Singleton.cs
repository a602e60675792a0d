using UnityEngine;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// Base of a script that stands once in a scene. The first one to wake becomes Instance and
	/// stays so until it is destroyed; Instance is null while none is alive, so callers can test
	/// whether one exists. Nothing is created on demand.
	/// </summary>
	public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
	{
		private static T s_instance = null;

		public static T Instance
		{
			get { return s_instance; }
		}

		protected virtual void Awake()
		{
			if (s_instance == null)
			{
				s_instance = this as T;
			}
		}

		protected virtual void OnDestroy()
		{
			if (s_instance == this)
			{
				s_instance = null;
			}
		}
	}
}
