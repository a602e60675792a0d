using UnityEngine;

namespace RENNOTIA.Foundation.Anticheat
{
	public class TrackedInt : TrackedValue
	{
		public TrackedInt(object nValue) : base(nValue)
		{
		}

		override public bool IsValueSameAs(object comparedValue)
		{
			int nValue = (int)GetFullyUpdatedValue();
			int nValueToCompare = (int)comparedValue;
			return (nValue == nValueToCompare);
		}

		protected override object PerformAllUpdatesOnValue(object value)
		{
			int nValue = (int)value;

			PhantomArrayList<object> pUpdateList = GetUpdatesToValue();

			for(int i = 0; i < pUpdateList.Size(); ++i)
			{
				//For now only worry about integer values
				int nUpdateVal = (int)pUpdateList.At(i);
				// Updates add up: a start of 100 with updates 5 and -20 reads as 85.
				nValue += nUpdateVal;
			}

			return nValue;
		}

		protected override TrackedValueObfuscator CreateObfuscator()
		{
			return new TrackedIntObfuscator();
		}
	}

}
