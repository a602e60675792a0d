// Stand-in for the Unity engine (not the engine's code): what Object.Instantiate copies. A game
// object is copied with its children and components; a script's serialized fields are copied, and
// references to objects inside the copied tree point at their copies. Awake and OnEnable run once
// the whole copy stands. A copy made while the host builds a prefab is part of that prefab.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	internal static class ObjectCloner
	{
		const int MaxDepth = 10;

		public static Object Clone(Object original)
		{
			GameObject sourceObject = original as GameObject;
			Component sourceComponent = original as Component;
			if (sourceObject == null && sourceComponent == null)
				return CloneAsset(original);

			GameObject sourceRoot = sourceObject ?? sourceComponent.gameObject;
			Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			EngineHost.BeginDeferAwake();
			try
			{
				GameObject root = CloneTree(sourceRoot, map);
				foreach (KeyValuePair<object, object> pair in new List<KeyValuePair<object, object>>(map))
					if (pair.Key is Component && !(pair.Key is Transform))
						CopyFields(pair.Key, pair.Value, map, 0);
				root.name = sourceRoot.name + "(Clone)";
				return sourceObject != null ? (Object)root : (Object)map[sourceComponent];
			}
			finally
			{
				EngineHost.EndDeferAwake();
			}
		}

		static GameObject CloneTree(GameObject source, Dictionary<object, object> map)
		{
			bool rect = source.transform is RectTransform;
			GameObject copy = rect ? new GameObject(source.name, typeof(RectTransform)) : new GameObject(source.name);
			copy.SetActive(source.activeSelf);
			copy.tag = source.tag;
			copy.transform.CopyLocalFrom(source.transform);
			map[source] = copy;
			map[source.transform] = copy.transform;
			if (rect)
				CopyFields(source.transform, copy.transform, map, 0);
			foreach (Component component in source.m_Components)
			{
				if (component is Transform || component.m_Destroyed)
					continue;
				map[component] = copy.AddClonedComponent(component);
			}
			foreach (Transform child in source.transform.m_Children)
			{
				GameObject childCopy = CloneTree(child.gameObject, map);
				childCopy.transform.m_Parent = copy.transform;
				copy.transform.m_Children.Add(childCopy.transform);
			}
			return copy;
		}

		static Object CloneAsset(Object original)
		{
			Object copy;
			if (original is ScriptableObject && original.GetType().Assembly != typeof(Object).Assembly)
			{
				copy = ScriptableObject.CreateInstance(original.GetType());
				CopyFields(original, copy, new Dictionary<object, object>(ReferenceEqualityComparer.Instance), 0);
			}
			else
				copy = original.ShallowCopy();
			copy.m_IsAsset = false;
			copy.name = original.name + "(Clone)";
			return copy;
		}

		// Fields the engine would keep: in the stand-in's own classes all of their fields (the engine
		// keeps their state natively); in the game's classes the serialized ones.
		static void CopyFields(object source, object target, Dictionary<object, object> map, int depth)
		{
			for (Type t = source.GetType(); t != null && t != typeof(object); t = t.BaseType)
			{
				if (t == typeof(MonoBehaviour) || t == typeof(Behaviour) || t == typeof(Component) || t == typeof(Object) || t == typeof(Transform))
				{
					if (t == typeof(Behaviour))
						((Behaviour)target).enabled = ((Behaviour)source).enabled;
					continue;
				}
				bool engineType = t.Assembly == typeof(Object).Assembly;
				foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (field.IsInitOnly || field.IsLiteral)
						continue;
					if (!engineType && !IsSerialized(field))
						continue;
					field.SetValue(target, CopyValue(field.GetValue(source), map, depth, engineType));
				}
			}
		}

		static bool IsSerialized(FieldInfo field)
		{
			if (field.IsNotSerialized)
				return false;
			if (!field.IsPublic && !field.IsDefined(typeof(SerializeField), true))
				return false;
			return IsSerializableType(field.FieldType);
		}

		static bool IsSerializableType(Type type)
		{
			// Arrays of any rank and nested arrays or lists count as serialized here, so such
			// fields are copied into the clone. Unity serializes neither multidimensional arrays
			// nor arrays or lists whose elements are arrays or lists, so its clone leaves those
			// fields as the class initializes them.
			if (type.IsArray)
				return IsSerializableType(type.GetElementType());
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
				return IsSerializableType(type.GetGenericArguments()[0]);
			if (type.IsPrimitive || type.IsEnum || type == typeof(string) || typeof(Object).IsAssignableFrom(type))
				return true;
			if (type.IsGenericType || type.IsAbstract || type.IsInterface || typeof(Delegate).IsAssignableFrom(type))
				return false;
			return type.IsSerializable || type.Assembly == typeof(Object).Assembly;
		}

		static object CopyValue(object value, Dictionary<object, object> map, int depth, bool engineType)
		{
			// A null stays null in the copy here. Unity's serializer gives a copied script an
			// empty array or list for a null one. It also gives a new instance with default values
			// for a null field of a serializable class of the game.
			if (value == null || value is string || value is Delegate || value.GetType().IsPrimitive || value.GetType().IsEnum)
				return value;
			Object engineObject = value as Object;
			if (engineObject != null)
			{
				object mapped;
				return map.TryGetValue(engineObject, out mapped) ? mapped : value;
			}
			if (depth >= MaxDepth)
				return value;
			Type type = value.GetType();
			if (type.IsArray)
			{
				Array source = (Array)value;
				if (source.Rank != 1)
					return source.Clone();
				Array copy = Array.CreateInstance(type.GetElementType(), source.Length);
				for (int i = 0; i < source.Length; i++)
					copy.SetValue(CopyValue(source.GetValue(i), map, depth + 1, engineType), i);
				return copy;
			}
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList copy = (IList)Activator.CreateInstance(type);
				foreach (object item in (IList)value)
					copy.Add(CopyValue(item, map, depth + 1, engineType));
				return copy;
			}
			// A struct comes back as the same boxed value, so references inside it still point at
			// the original's objects. Unity remaps references inside a serialized struct to the
			// copies like any other reference.
			if (type.IsValueType)
				return value;
			if (type.IsSerializable && !type.IsGenericType && type.GetConstructor(Type.EmptyTypes) != null)
			{
				object copy = Activator.CreateInstance(type, true);
				CopyFields(value, copy, map, depth + 1);
				return copy;
			}
			return value;
		}
	}
}
