// Stand-in for the Unity engine (not the engine's code): the base of every engine object.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		static int s_NextInstanceId;

		int m_InstanceId = ++s_NextInstanceId;
		string m_Name = string.Empty;
		// Set once the object is destroyed: from then on it compares equal to null, as in the engine.
		internal bool m_Destroyed;
		// Set for objects that only describe an asset (a registered prefab): they take no part in the frame.
		internal bool m_IsAsset;
		internal bool m_DontDestroyOnLoad;

		public virtual string name
		{
			get { return m_Name; }
			set { m_Name = value ?? string.Empty; }
		}

		public int GetInstanceID()
		{
			return m_InstanceId;
		}

		public override string ToString()
		{
			return m_Name + " (" + GetType().FullName + ")";
		}

		public override bool Equals(object other)
		{
			Object o = other as Object;
			if (other != null && o == null)
				return false;
			return this == o;
		}

		public override int GetHashCode()
		{
			return m_InstanceId;
		}

		static bool IsAlive(Object o)
		{
			return !ReferenceEquals(o, null) && !o.m_Destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			bool aliveA = IsAlive(a);
			bool aliveB = IsAlive(b);
			if (!aliveA || !aliveB)
				return aliveA == aliveB;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object o)
		{
			return IsAlive(o);
		}

		// Destroy happens at the end of the frame (or after t seconds); the object stays usable until then.
		public static void Destroy(Object obj)
		{
			Destroy(obj, 0f);
		}

		public static void Destroy(Object obj, float t)
		{
			if (!IsAlive(obj))
				return;
			EngineHost.ScheduleDestroy(obj, t);
		}

		public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
		{
			if (!IsAlive(obj))
				return;
			EngineHost.DestroyNow(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			if (!IsAlive(target))
				return;
			GameObject go = target as GameObject;
			if (go == null && target is Component)
				go = ((Component)target).gameObject;
			if (go != null)
			{
				// Only a root object survives a scene change: as the engine, the call does nothing
				// for an object under another (a preserved sound under a game kept the whole game).
				if (go.transform.parent != null)
				{
					Debug.LogWarning("DontDestroyOnLoad only works for root GameObjects or components on root GameObjects.");
					return;
				}
				go.m_DontDestroyOnLoad = true;
			}
			else
				target.m_DontDestroyOnLoad = true;
		}

		public static Object Instantiate(Object original)
		{
			if (!IsAlive(original))
				throw new ArgumentException("The Object you want to instantiate is null.");
			return ObjectCloner.Clone(original);
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			return (T)Instantiate((Object)original);
		}

		public static Object FindObjectOfType(Type type)
		{
			Object[] found = FindObjectsOfType(type);
			return found.Length > 0 ? found[0] : null;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return (T)FindObjectOfType(typeof(T));
		}

		// The array's element type is the asked type, so callers may cast it to T[].
		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = EngineHost.FindLiveObjects(type);
			Array result = Array.CreateInstance(type, found.Count);
			for (int i = 0; i < found.Count; i++)
				result.SetValue(found[i], i);
			return (Object[])result;
		}

		internal Object ShallowCopy()
		{
			Object copy = (Object)MemberwiseClone();
			copy.SetFreshIdentity();
			return copy;
		}

		internal void SetFreshIdentity()
		{
			m_InstanceId = ++s_NextInstanceId;
			m_Destroyed = false;
			m_DontDestroyOnLoad = false;
		}
	}
}
