// Stand-in for the Unity engine (not the engine's code): the bridge to a Java class of the
// Android device. This host has no Java machine, so every static field reads empty.
using System;

namespace UnityEngine
{
	public class AndroidJavaClass : IDisposable
	{
		private readonly string m_className;

		public AndroidJavaClass(string className)
		{
			m_className = className;
		}

		public T GetStatic<T>(string fieldName)
		{
			if(typeof(T) == typeof(string))
				return (T)(object)string.Empty;
			return default(T);
		}

		public void Dispose()
		{
		}
	}
}
