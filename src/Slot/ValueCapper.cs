using UnityEngine;

namespace RENNOTIA.Foundation.Slot{
	/// <summary>
	/// Running total checked against a threshold. A disabled capper always reports as capped.
	/// </summary>
	public class ValueCapper{
		private long threshold;
		private long accumulatedValue;
		private long oldAccumulatedValue;
		private bool isEnabled; //Enabled by default.
		public ValueCapper(long desiredThreshold, bool bIsEnabled = true){
			threshold = desiredThreshold;
			isEnabled = bIsEnabled;
			oldAccumulatedValue = 0;
		}

		public long Threshold{
			get{return threshold;}
			set{threshold = value;}
		}
		
		public long AccumulatedValue{
			get{return accumulatedValue;}
			set{accumulatedValue = value;}
		}
		
		public bool IsEnabled{
			get{return isEnabled;}
			set{isEnabled = value;}
		}
		
		
		public void IncrementAcumulatedValue(long incrementVal){
			// Keeps the value before this increment so GetValueCapperData can report previous and
			// latest values. ResetAccumulatedValue leaves it unchanged.
			oldAccumulatedValue = accumulatedValue;
			accumulatedValue += incrementVal;
		}
		
		public void ResetAccumulatedValue(){
			accumulatedValue = 0;
		}
			
		/// <summary>
		/// Determines whether this instance have a current accumulated value at or over the threshold cap.
		/// If the instance isn't enabled, will return true.
		/// </summary>
		/// <returns><c>true</c> if this instance at or over cap; otherwise, <c>false</c>.</returns>
		public bool IsAtOrOverCap(){
			return  accumulatedValue >= threshold || !isEnabled;
		}

		public ValueCapperData GetValueCapperData(){
			// A snapshot of the values at the time of the call. Later increments do not change it.
			ValueCapperData data = new ValueCapperData(threshold,oldAccumulatedValue,accumulatedValue);
			return data;
		}
	}

	public class ValueCapperData{
		private long threshold;
		private long previous;
		private long latest;
		public ValueCapperData(long thresholdValue, long previousVal, long latestValue){
			threshold = thresholdValue;
			previous = previousVal;
			latest = latestValue;
		}

		public long Threshold{
			get{return threshold;}
		}

		public long PreviousValue{
			get{return previous;}
		}

		public long LatestValue{
			get{return latest;}
		}
	}
}
