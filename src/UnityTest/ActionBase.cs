using System;
using System.Reflection;
using UnityEngine;

namespace UnityTest
{
    /// <summary>
    /// A check that reads a value from a game object, through a dotted path of fields and
    /// properties starting at the object or one of its components (for example
    /// "Transform.localPosition.x" or "MyScript.score"), and judges it with Compare. An
    /// AssertionComponent runs it on its schedule and calls Fail when it does not hold.
    /// </summary>
    [Serializable]
    public abstract class ActionBase : ScriptableObject
    {
        public GameObject go;
        public string thisPropertyPath = string.Empty;

        private MemberPath m_cachedPath;

        /// <summary>
        /// Reads the value at thisPropertyPath on go and judges it.
        /// </summary>
        public bool Compare()
        {
            return Compare(GetValue(go, thisPropertyPath, ref m_cachedPath));
        }

        protected abstract bool Compare(object objVal);

        public virtual Type[] GetAccepatbleTypesForA()
        {
            return null;
        }

        public virtual Type GetParameterType()
        {
            return typeof(object);
        }

        /// <summary>
        /// When true, the member path is resolved once and reused on later checks.
        /// </summary>
        protected virtual bool UseCache
        {
            get { return false; }
        }

        public virtual string GetFailureMessage()
        {
            return GetType().Name + " failed on " + (go != null ? go.name : "null") + "." + thisPropertyPath;
        }

        public virtual void Fail(AssertionComponent assertion)
        {
            Debug.LogException(new AssertionException(assertion, GetFailureMessage()));
        }

        protected object GetValue(GameObject gameObject, string path, ref MemberPath cachedPath)
        {
            if (gameObject == null)
            {
                return null;
            }
            if (string.IsNullOrEmpty(path))
            {
                return gameObject;
            }
            if (cachedPath == null || !UseCache)
            {
                cachedPath = new MemberPath(gameObject, path);
            }
            return cachedPath.GetValue(gameObject);
        }

        /// <summary>
        /// A dotted member path. The first part may name a component type on the game object;
        /// otherwise the walk starts at the game object itself.
        /// </summary>
        protected class MemberPath
        {
            private readonly Type m_componentType;
            private readonly MemberInfo[] m_members;

            public MemberPath(GameObject gameObject, string path)
            {
                string[] parts = path.Split('.');
                int first = 0;
                Type start = typeof(GameObject);
                Component component = FindComponent(gameObject, parts[0]);
                if (component != null)
                {
                    m_componentType = component.GetType();
                    start = m_componentType;
                    first = 1;
                }

                m_members = new MemberInfo[parts.Length - first];
                Type current = start;
                for (int i = first; i < parts.Length; i++)
                {
                    MemberInfo member = FindMember(current, parts[i]);
                    if (member == null)
                    {
                        throw new ArgumentException("No member " + parts[i] + " on " + current.Name + " in path " + path);
                    }
                    m_members[i - first] = member;
                    current = member is FieldInfo ? ((FieldInfo)member).FieldType : ((PropertyInfo)member).PropertyType;
                }
            }

            public object GetValue(GameObject gameObject)
            {
                object value = gameObject;
                if (m_componentType != null)
                {
                    value = gameObject.GetComponent(m_componentType);
                }
                foreach (MemberInfo member in m_members)
                {
                    if (value == null)
                    {
                        return null;
                    }
                    value = member is FieldInfo ? ((FieldInfo)member).GetValue(value) : ((PropertyInfo)member).GetValue(value, null);
                }
                return value;
            }

            private static Component FindComponent(GameObject gameObject, string typeName)
            {
                foreach (Component component in gameObject.GetComponents<Component>())
                {
                    if (component != null && component.GetType().Name == typeName)
                    {
                        return component;
                    }
                }
                return null;
            }

            private static MemberInfo FindMember(Type type, string name)
            {
                const BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
                for (Type t = type; t != null; t = t.BaseType)
                {
                    PropertyInfo property = t.GetProperty(name, flags | BindingFlags.DeclaredOnly);
                    if (property != null && property.GetIndexParameters().Length == 0)
                    {
                        return property;
                    }
                    FieldInfo field = t.GetField(name, flags | BindingFlags.DeclaredOnly);
                    if (field != null)
                    {
                        return field;
                    }
                }
                return null;
            }
        }
    }

    /// <summary>
    /// Raised (logged) when an assertion component's check does not hold.
    /// </summary>
    public class AssertionException : Exception
    {
        private readonly AssertionComponent m_assertion;

        public AssertionException(AssertionComponent assertion, string message) : base(message)
        {
            m_assertion = assertion;
        }

        public AssertionComponent Assertion
        {
            get { return m_assertion; }
        }
    }
}
