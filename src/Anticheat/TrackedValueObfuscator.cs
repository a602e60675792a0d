using UnityEngine;

namespace RENNOTIA.Foundation.Anticheat
{
	public abstract class TrackedValueObfuscator
	{
		public TrackedValueObfuscator()
		{
		}

		public abstract object Obfuscate(object value);
		public abstract object Deobfuscate(object obfuscatedValue);
	}
}
