using UnityEngine;
using System;

namespace RENNOTIA.Foundation.Anticheat
{
	public class TrackedIntObfuscator : TrackedValueObfuscator
	{
		private int iObfuscatorVal;

		public TrackedIntObfuscator()
		{
			// Random.Range with int arguments excludes the upper bound, so the key falls between 1
			// and 1073741822.
			iObfuscatorVal = UnityEngine.Random.Range(1,1073741823); //the two most significant bits are 0 so that when XORing, the sign doesn't change (2^30 -1 = 1073741823)
		}

		public override object Obfuscate(object value)
		{
			int nValue = (int)value;
			return nValue ^ iObfuscatorVal;
		}

		/// <summary>
		/// XOR with the same key reverses itself, so one operation both hides and restores the
		/// value.
		/// </summary>
		public override object Deobfuscate(object obfuscatedValue)
		{
			return Obfuscate(obfuscatedValue);
		}
	}


}
