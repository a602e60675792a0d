/*
 * Typed action base: the object-based Compare casts to T and calls the typed overload. T is
 * reported as both the accepted type and the parameter type.
 */
using System;

namespace UnityTest
{
    public abstract class ActionBaseGeneric<T> : ActionBase
    {
        protected abstract bool Compare(T objVal);

        protected override bool Compare(object objVal)
        {
            return Compare((T) objVal);
        }

        public override Type[] GetAccepatbleTypesForA()
        {
            return new[] {typeof(T)};
        }

        public override Type GetParameterType()
        {
            return typeof(T);
        }

        protected override bool UseCache
        {
            get { return true; }
        }
    }
}
