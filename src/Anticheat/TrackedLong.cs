using UnityEngine;

namespace RENNOTIA.Foundation.Anticheat
{
	public class TrackedLong : TrackedValue
	{
		public TrackedLong(object lValue) : base(lValue)
		{
		}
		
		override public bool IsValueSameAs(object comparedValue)
		{
			long nValue = (long)GetFullyUpdatedValue();
			long nValueToCompare = (long)comparedValue;
			return (nValue == nValueToCompare);
		}

		protected override object PerformAllUpdatesOnValue(object value)
		{
			long nValue = (long)value;

			PhantomArrayList<object> pUpdateList = GetUpdatesToValue();
			
			// Every entry must be a boxed long, because unboxing to long rejects other boxed types
			// such as int.
			for(int i = 0; i < pUpdateList.Size(); ++i)
			{
				//For now only worry about integer values
				long nUpdateVal = (long)pUpdateList.At(i);
				nValue += nUpdateVal;
			}
			
			return nValue;
		}

		protected override TrackedValueObfuscator CreateObfuscator()
		{
			return new TrackedLongObfuscator();
		}
	}

}
