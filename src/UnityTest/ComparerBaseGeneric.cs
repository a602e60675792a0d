/*
 * Single-type comparer base that uses T for both compared values.
 */
using System;

namespace UnityTest
{
    [Serializable]
    public abstract class ComparerBaseGeneric<T> : ComparerBaseGeneric<T, T>
    {
    }
}
