using UnityEngine;
using System;

namespace RENNOTIA.Foundation.Anticheat
{
	public class TrackedLongObfuscator : TrackedValueObfuscator
	{
		private long lObfuscatorVal;
		
		public TrackedLongObfuscator()
		{
			uint iLeftSideVal = (uint)UnityEngine.Random.Range(0,Int32.MaxValue);
			uint iRightSideVal= (uint)UnityEngine.Random.Range(0,Int32.MaxValue);
			// Each half comes from Range(0, Int32.MaxValue), so bit 63 is zero and the XOR keeps
			// the sign.
			lObfuscatorVal = ((long)(iRightSideVal) << 32) | (iLeftSideVal);
		}
		
		public override object Obfuscate(object value)
		{
			long nValue = (long)value;
			return nValue ^ lObfuscatorVal;
		}
		
		public override object Deobfuscate(object obfuscatedValue)
		{
			return Obfuscate(obfuscatedValue);
		}
	}

}
