/*
 * Builds two-operand comparisons on top of ActionBase. ComparerBase picks the second operand from
 * compareToType and passes both operands to an abstract Compare. ComparerBaseGeneric casts both
 * operands to T1 and T2 and stores the constant as a T2. GetFailureMessage appends a description
 * of the second operand to the base message.
 */
using System;
using UnityEngine;

namespace UnityTest
{
    /// <summary>
    /// A check between two values: the one at thisPropertyPath on go, and either the one at
    /// otherPropertyPath on other, a constant, or null.
    /// </summary>
    [Serializable]
    public abstract class ComparerBase : ActionBase
    {
        public enum CompareToType
        {
            CompareToObject,
            CompareToConstantValue,
            CompareToNull
        }

        public CompareToType compareToType = CompareToType.CompareToObject;
        public GameObject other;
        public string otherPropertyPath = string.Empty;

        private MemberPath m_cachedOtherPath;

        protected abstract bool Compare(object a, object b);

        protected override bool Compare(object objValue)
        {
            if (compareToType == CompareToType.CompareToConstantValue)
            {
                return Compare(objValue, ConstValue);
            }
            if (compareToType == CompareToType.CompareToNull)
            {
                return Compare(objValue, null);
            }
            // Any compareToType other than the two above falls through to comparing against the
            // other object's member.
            return Compare(objValue, GetValue(other, otherPropertyPath, ref m_cachedOtherPath));
        }

        public virtual object ConstValue { get; set; }

        public override string GetFailureMessage()
        {
            // Example: other named Player with otherPropertyPath "transform.position" gives "…
            // compared to Player.transform.position". A missing other prints null before the dot.
            string b = compareToType == CompareToType.CompareToConstantValue ? Convert.ToString(ConstValue)
                : compareToType == CompareToType.CompareToNull ? "null"
                : (other != null ? other.name : "null") + "." + otherPropertyPath;
            return base.GetFailureMessage() + " compared to " + b;
        }
    }

    /// <summary>
    /// A comparer whose operands have the types T1 and T2.
    /// </summary>
    [Serializable]
    public abstract class ComparerBaseGeneric<T1, T2> : ComparerBase
    {
        public T2 constantValueGeneric = default(T2);

        public override object ConstValue
        {
            get { return constantValueGeneric; }
            // The cast throws InvalidCastException when value is not a T2. It also throws for null
            // when T2 is a value type.
            set { constantValueGeneric = (T2) value; }
        }

        protected abstract bool Compare(T1 a, T2 b);

        protected override bool Compare(object a, object b)
        {
            // The same cast rules apply here: an operand of another type throws, and so does a
            // null operand whose target type is a value type.
            return Compare((T1) a, (T2) b);
        }

        public override Type[] GetAccepatbleTypesForA()
        {
            return new[] {typeof(T1)};
        }

        public override Type GetParameterType()
        {
            return typeof(T2);
        }

        protected override bool UseCache
        {
            get { return true; }
        }
    }
}
