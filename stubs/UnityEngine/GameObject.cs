// Stand-in for the Unity engine (not the engine's code): scene objects.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> m_Components = new List<Component>();
		internal Transform m_Transform;
		bool m_ActiveSelf = true;
		string m_Tag = "Untagged";
		int m_Layer;

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name) : this(name, null)
		{
		}

		public GameObject(string name, params Type[] components)
		{
			base.name = name;
			m_IsAsset = EngineHost.BuildingAsset;
			bool rect = components != null && Array.IndexOf(components, typeof(RectTransform)) >= 0;
			m_Transform = (Transform)EngineHost.Construct(rect ? typeof(RectTransform) : typeof(Transform), this);
			m_Components.Add(m_Transform);
			EngineHost.RegisterGameObject(this);
			if (components != null)
				foreach (Type type in components)
					if (!typeof(Transform).IsAssignableFrom(type))
						AddComponent(type);
		}

		public Transform transform
		{
			get { return m_Transform; }
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public string tag
		{
			get { return m_Tag; }
			set { m_Tag = value; }
		}

		public int layer
		{
			get { return m_Layer; }
			set { m_Layer = value; }
		}

		public bool CompareTag(string tag)
		{
			return m_Tag == tag;
		}

		public bool activeSelf
		{
			get { return m_ActiveSelf; }
		}

		public bool activeInHierarchy
		{
			get
			{
				if (!m_ActiveSelf || m_Destroyed)
					return false;
				Transform parent = m_Transform.parent;
				return parent == null || parent.gameObject.activeInHierarchy;
			}
		}

		public void SetActive(bool value)
		{
			if (m_ActiveSelf == value)
				return;
			bool wasActive = activeInHierarchy;
			m_ActiveSelf = value;
			if (wasActive != activeInHierarchy)
				EngineHost.ActiveChanged(this, !wasActive);
		}

		public Component AddComponent(Type componentType)
		{
			if (componentType == null || !typeof(Component).IsAssignableFrom(componentType) || componentType.IsAbstract)
			{
				Debug.LogError("AddComponent asked for a type that is no component: " + componentType);
				return null;
			}
			if (typeof(Transform).IsAssignableFrom(componentType))
			{
				if (componentType == typeof(RectTransform) && !(m_Transform is RectTransform))
				{
					RectTransform rect = (RectTransform)EngineHost.Construct(typeof(RectTransform), this);
					m_Transform.MoveTo(rect);
					m_Components[m_Components.IndexOf(m_Transform)] = rect;
					m_Transform = rect;
					return rect;
				}
				return null;
			}
			foreach (RequireComponent require in componentType.GetCustomAttributes(typeof(RequireComponent), true))
				foreach (Type required in new Type[] { require.m_Type0, require.m_Type1, require.m_Type2 })
					if (required != null && GetComponent(required) == null)
						AddComponent(required);
			Component component = (Component)EngineHost.Construct(componentType, this);
			m_Components.Add(component);
			EngineHost.ComponentAdded(component);
			return component;
		}

		// A component of the same class as one of another object (Instantiate), without its requirements.
		internal Component AddClonedComponent(Component source)
		{
			Component component = (Component)EngineHost.Construct(source.GetType(), this);
			m_Components.Add(component);
			EngineHost.ComponentAdded(component);
			return component;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			foreach (Component component in m_Components)
				if (!component.m_Destroyed && type.IsInstanceOfType(component))
					return component;
			return null;
		}

		public T GetComponent<T>()
		{
			Component component = GetComponent(typeof(T));
			return component == null ? default(T) : (T)(object)component;
		}

		public Component GetComponent(string type)
		{
			foreach (Component component in m_Components)
				if (!component.m_Destroyed && component.GetType().Name == type)
					return component;
			return null;
		}

		public Component[] GetComponents(Type type)
		{
			return (Component[])Collect(type, false, false, false);
		}

		public T[] GetComponents<T>()
		{
			return (T[])Collect(typeof(T), false, false, false);
		}

		public Component GetComponentInChildren(Type type)
		{
			return GetComponentInChildren(type, false);
		}

		public Component GetComponentInChildren(Type type, bool includeInactive)
		{
			Array found = Collect(type, true, false, includeInactive);
			return found.Length > 0 ? (Component)found.GetValue(0) : null;
		}

		public T GetComponentInChildren<T>()
		{
			return GetComponentInChildren<T>(false);
		}

		public T GetComponentInChildren<T>(bool includeInactive)
		{
			Component component = GetComponentInChildren(typeof(T), includeInactive);
			return component == null ? default(T) : (T)(object)component;
		}

		public T[] GetComponentsInChildren<T>()
		{
			return GetComponentsInChildren<T>(false);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			return (T[])Collect(typeof(T), true, false, includeInactive);
		}

		public Component[] GetComponentsInChildren(Type type, bool includeInactive)
		{
			return (Component[])Collect(type, true, false, includeInactive);
		}

		public T GetComponentInParent<T>()
		{
			Array found = Collect(typeof(T), false, true, false);
			return found.Length > 0 ? (T)found.GetValue(0) : default(T);
		}

		public T[] GetComponentsInParent<T>()
		{
			return (T[])Collect(typeof(T), false, true, false);
		}

		// Components of the asked type on this object, then (as asked) down its children depth first
		// or up its parents; inactive objects below this one count only when asked.
		Array Collect(Type type, bool children, bool parents, bool includeInactive)
		{
			List<Component> found = new List<Component>();
			if (children)
				CollectDown(this, type, includeInactive, found, true);
			else
			{
				for (GameObject go = this; go != null; go = parents && go.m_Transform.parent != null ? go.m_Transform.parent.gameObject : null)
				{
					if (parents && !includeInactive && !go.activeInHierarchy && !go.m_IsAsset)
						continue;
					foreach (Component component in go.m_Components)
						if (!component.m_Destroyed && type.IsInstanceOfType(component))
							found.Add(component);
				}
			}
			Type elementType = type.IsValueType ? typeof(Component) : type;
			Array result = Array.CreateInstance(elementType, found.Count);
			for (int i = 0; i < found.Count; i++)
				result.SetValue(found[i], i);
			return result;
		}

		static void CollectDown(GameObject go, Type type, bool includeInactive, List<Component> found, bool self)
		{
			if (!includeInactive && !go.m_IsAsset && !go.activeInHierarchy)
				return;
			foreach (Component component in go.m_Components)
				if (!component.m_Destroyed && type.IsInstanceOfType(component))
					found.Add(component);
			foreach (Transform child in go.m_Transform.m_Children)
				CollectDown(child.gameObject, type, includeInactive, found, false);
		}

		// The active object of that name; "a/b" names a path from a root object down.
		public static GameObject Find(string name)
		{
			if (string.IsNullOrEmpty(name))
				return null;
			if (name.Contains("/"))
			{
				string trimmed = name.TrimStart('/');
				int slash = trimmed.IndexOf('/');
				string rootName = slash < 0 ? trimmed : trimmed.Substring(0, slash);
				foreach (GameObject go in EngineHost.LiveGameObjects())
				{
					if (go.m_Transform.parent != null || go.name != rootName || !go.activeInHierarchy)
						continue;
					if (slash < 0)
						return go;
					Transform found = go.m_Transform.Find(trimmed.Substring(slash + 1));
					if (found != null && found.gameObject.activeInHierarchy)
						return found.gameObject;
				}
				return null;
			}
			foreach (GameObject go in EngineHost.LiveGameObjects())
				if (go.name == name && go.activeInHierarchy)
					return go;
			return null;
		}

		public static GameObject FindWithTag(string tag)
		{
			return FindGameObjectWithTag(tag);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			foreach (GameObject go in EngineHost.LiveGameObjects())
				if (go.m_Tag == tag && go.activeInHierarchy)
					return go;
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			List<GameObject> found = new List<GameObject>();
			foreach (GameObject go in EngineHost.LiveGameObjects())
				if (go.m_Tag == tag && go.activeInHierarchy)
					found.Add(go);
			return found.ToArray();
		}
	}
}
