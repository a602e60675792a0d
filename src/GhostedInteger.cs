/*
 * Wraps an int with a negated shadow copy so that a write which bypasses SetValue can be detected.
 * SetValue and UpdateGhostVal keep ghostVal equal to minus value, and IsValid tests that relation.
 * Arithmetic operators build their results through SetValue, so sums and differences come out
 * consistent. Comparisons, equality and the int conversion read value alone and ignore the shadow.
 */
using UnityEngine;

/*  To Use...
 * 
 * Declare int as GhostedInteger
 * Set val in trusted then run UpdateGhostVal
 * call IsValid to check if current int has been modified from server data..

*/

namespace RENNOTIA.Foundation
{
	public struct GhostedInteger {
		/// <summary>
		/// Writing this field directly leaves ghostVal stale. For example, after SetValue(5) the
		/// shadow is -5, and then setting value to 7 makes IsValid compare 7 with 5 and fail.
		/// </summary>
		public int value;
		public int ghostVal;
		
		public GhostedInteger (int i){    
			value = i;
			// A default-constructed instance has both fields zero, which IsValid also accepts
			// because minus zero is zero.
			ghostVal = -1 * i;
		}
		
		/// <summary>
		/// Hashing and both Equals methods use value only, so two instances with the same value but
		/// different shadows count as equal.
		/// </summary>
		public override int GetHashCode ()
		{
			return value;
		}
		
		public override bool Equals(object obj){
			if (obj == null){
				return false;
			}
			
			if ( obj is GhostedInteger == false){
				return false;
			}
		
			GhostedInteger p = (GhostedInteger)obj;
			return (value == p.value);
		}

		public bool Equals(GhostedInteger g)
		{
			if (object.ReferenceEquals(g, null)) return false;
			return value == g.value;
		}

		public int GetValue()
		{
		    return value;
		}

		public void SetValue(int i)
		{
		    value = i;
		    UpdateGhostVal();
		}

		/// <summary>
		/// Starts from a zeroed instance and lets SetValue fill both fields. With 3 and 4 the
		/// result holds 7 and shadow -7, valid whatever the inputs' shadows were.
		/// </summary>
		public static GhostedInteger operator +(GhostedInteger g1, GhostedInteger g2)
		{
			GhostedInteger ret = new GhostedInteger();
			ret.SetValue(g1.value + g2.value);
			return ret;
		}

		public static GhostedInteger operator +(GhostedInteger g1, int i)
		{
			GhostedInteger ret = new GhostedInteger();
			ret.SetValue(g1.value + i);
			return ret;
		}

		public static GhostedInteger operator -(GhostedInteger g1, GhostedInteger g2)
		{
			GhostedInteger ret = new GhostedInteger();
			ret.SetValue(g1.value - g2.value);
			return ret;
		}

		public static GhostedInteger operator -(GhostedInteger g1, int i)
		{
			GhostedInteger ret = new GhostedInteger();
			ret.SetValue(g1.value - i);
			return ret;
		}

		public static bool operator > (GhostedInteger g1, GhostedInteger g2)
		{
			return g1.value > g2.value;
		}

		public static bool operator > (GhostedInteger g1, int i)
		{
			return g1.value > i;
		}

		public static bool operator > (int i, GhostedInteger g1)
		{
			return i > g1.value;
		}

		public static bool operator < (GhostedInteger g1, GhostedInteger g2)
		{
			return g1.value < g2.value;
		}

		public static bool operator < (GhostedInteger g1, int i)
		{
			return g1.value < i;
		}

		public static bool operator < (int i, GhostedInteger g1)
		{
			return i < g1.value;
		}

		public static bool operator >= (GhostedInteger g1, GhostedInteger g2)
		{
			return g1.value >= g2.value;
		}

		public static bool operator >= (GhostedInteger g1, int i)
		{
			return g1.value >= i;
		}

		public static bool operator >= (int i, GhostedInteger g1)
		{
			return i >= g1.value;
		}

		public static bool operator <= (GhostedInteger g1, GhostedInteger g2)
		{
			return g1.value <= g2.value;
		}

		public static bool operator <= (GhostedInteger g1, int i)
		{
			return g1.value <= i;
		}

		public static bool operator <= (int i, GhostedInteger g1)
		{
			return i <= g1.value;
		}



		public static bool operator == (GhostedInteger g1, GhostedInteger g2)
		{
		    return g1.value == g2.value;
		}
		
		public static bool operator == (GhostedInteger g1, int i)
		{
		    return g1.value == i;
		}

		public static bool operator == (int i, GhostedInteger g1)
		{
		    return i == g1.value;
		}

		public static bool operator !=(GhostedInteger g1, GhostedInteger g2)
		{
			return (g1.value != g2.value);
		}

		public static bool operator !=(GhostedInteger g1, int i)
		{
			return (g1.value != i);
		}

		public static bool operator !=(int i, GhostedInteger g1)
		{
			return (i != g1.value);
		}

		/// <summary>
		/// Conversion from int goes through the constructor, so assigning a literal such as 10
		/// yields the valid pair 10 and -10.
		/// </summary>
		public static implicit operator GhostedInteger(int i)
		{
			return new GhostedInteger(i);
		}

		public static implicit operator int(GhostedInteger g)
		{
		    return g.value;
		}

		public void UpdateGhostVal(){
			ghostVal = -1 * value;
		}

		/// <summary>
		/// In an unchecked context int.MinValue negates to itself, so that value also passes this
		/// check.
		/// </summary>
		public bool IsValid(){
			return (value == -1*ghostVal);
		}
	}
	
}
