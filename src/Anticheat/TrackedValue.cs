using UnityEngine;

namespace RENNOTIA.Foundation.Anticheat
{
	/// <summary>
	/// Only the starting value is kept in scrambled form; the list of updates is stored as given.
	/// </summary>
	public abstract class TrackedValue
	{
		public TrackedValue(object value)
		{
			updatesToValue = new PhantomArrayList<object>();
			obfuscator = CreateObfuscator();
			originalValue = obfuscator.Obfuscate(value);
		}

		public void RecordUpdateToValue(object updateToValue)
		{
			updatesToValue.PushBack(updateToValue);
		}

		/// <summary>
		/// Restores the starting value each time and then replays every recorded update, so each
		/// call costs time in proportion to the number of updates.
		/// </summary>
		public object GetFullyUpdatedValue()
		{
			object ret = obfuscator.Deobfuscate(originalValue);
			return PerformAllUpdatesOnValue(ret);
		}

		protected PhantomArrayList<object> GetUpdatesToValue()
		{
			return updatesToValue;
		}

		public abstract bool IsValueSameAs(object comparedValue);

		protected abstract object PerformAllUpdatesOnValue(object value);

		protected abstract TrackedValueObfuscator CreateObfuscator();


		private object							originalValue;
		private PhantomArrayList<object>		updatesToValue;
		private TrackedValueObfuscator			obfuscator;
	}

}
