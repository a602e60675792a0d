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

		public string tag
		{
			get { return m_Tag; }
			// Any string is stored as the tag here, with no check. Unity throws when the tag is
			// not defined in the project's tag list.
			set { m_Tag = value; }
		}

		// Marks an object that never moves; the stand-in keeps the flag only.
		public bool isStatic { get; set; }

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

		// Adds the components the class requires ([RequireComponent]) first, then the component;
		// Awake and OnEnable run inside when the object is active.
		internal Component AddComponent(Type componentType)
		{
			// AddComponent(Type) is internal in this stub, while Unity's
			// GameObject.AddComponent(Type) is public, so code outside the stub can only call the
			// generic form.
			if (componentType == null || !typeof(Component).IsAssignableFrom(componentType) || componentType.IsAbstract)
			{
				Debug.LogError("AddComponent asked for a type that is no component: " + componentType);
				return null;
			}
			if (typeof(Transform).IsAssignableFrom(componentType))
				return null;
			foreach (RequireComponent require in componentType.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(require.m_Type0) == null)
					AddComponent(require.m_Type0);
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

		public T[] GetComponents<T>()
		{
			List<T> found = new List<T>();
			foreach (Component component in m_Components)
				if (!component.m_Destroyed && component is T)
					found.Add((T)(object)component);
			return found.ToArray();
		}

		// This object first, then its active children depth first.
		public T GetComponentInChildren<T>()
		{
			Component component = FindInChildren(this, typeof(T));
			return component == null ? default(T) : (T)(object)component;
		}

		static Component FindInChildren(GameObject go, Type type)
		{
			if (!go.m_IsAsset && !go.activeInHierarchy)
				return null;
			Component found = go.GetComponent(type);
			if (found != null)
				return found;
			foreach (Transform child in go.m_Transform.m_Children)
			{
				found = FindInChildren(child.gameObject, type);
				if (found != null)
					return found;
			}
			return null;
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
	}
}
