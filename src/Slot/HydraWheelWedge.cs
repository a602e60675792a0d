/*
 * Describes one wheel wedge as a degree range with an ID and a value, and answers hit tests,
 * random degrees and centre degrees for it, including ranges that wrap through 0.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot {
	public class HydraWheelWedge {
		private float fStartDegreeInclusive;
		private float fEndDegreeExclusive;
		private int iUniqueID = -1;
		private int iValue = -1;

		/// <summary>
		/// Stores the range mirrored (x becomes 360 - x, with the ends swapped): (0, 90) is kept as
		/// [270, 360), and (350, 10) stays the wrapping [350, 10).
		/// </summary>
		public HydraWheelWedge(float fStartDegreeInclusive, float fEndDegreeExclusive, int iUniqueID, int iValue) {
			
			this.fStartDegreeInclusive = 360 - fEndDegreeExclusive;
			this.fEndDegreeExclusive = 360 - fStartDegreeInclusive;
			this.iUniqueID = iUniqueID;
			this.iValue = iValue;
		}
		
		/// <summary>
		/// Stores the value as given, without the constructor's mirroring.
		/// </summary>
		public float StartDegreeInclusive {
			set { this.fStartDegreeInclusive = value; }
		}
		
		public float EndDegreeExclusive {
			set { this.fEndDegreeExclusive = value; }
		}
		
		public int GetUniqueID() {
			return this.iUniqueID;
		}
		
		public int GetValue() {
			return this.iValue;
		}
		
		public bool IsInZone(float fCurrentDegree) {
			if (this.fStartDegreeInclusive > this.fEndDegreeExclusive) {
				if (fCurrentDegree >= this.fStartDegreeInclusive || fCurrentDegree < this.fEndDegreeExclusive) {
					return true;
				}
			}else if (fCurrentDegree >= this.fStartDegreeInclusive && fCurrentDegree < this.fEndDegreeExclusive) {
				return true;
			}
			
			return false;
		}
		
		public float GetRandomDegree() {		
			if (this.fStartDegreeInclusive > this.fEndDegreeExclusive) {
				// Draws over the wrapped length and maps the draw back: for [350, 10), a draw of
				// 15 gives 5 and a draw of 4 gives 354.
				float fLowToMax = (360 - this.fStartDegreeInclusive);
				float fRand = Random.Range(0, this.fEndDegreeExclusive + fLowToMax);
				if (fRand >= fLowToMax) {
					return fRand - fLowToMax;
				}else{
					return this.fStartDegreeInclusive + fRand;
				}
			}else{
				return Random.Range(this.fStartDegreeInclusive, this.fEndDegreeExclusive);
			}
		}
		
		public float GetCenterDegree() {
			float fCenter = 0;
	
			if (this.fStartDegreeInclusive > this.fEndDegreeExclusive) {
				float fLowToMax = (360 - this.fStartDegreeInclusive);		
				// For [340, 10), this gives 15 - 20 = -5, which is returned as 355. A centre of
				// exactly 0 is returned as 360.
				fCenter = (this.fEndDegreeExclusive + fLowToMax)/2.0f - fLowToMax;
	
				if (fCenter > 0) {
					return fCenter;
				}else{
					return 360 + fCenter;
				}
			}else{
				fCenter = this.fStartDegreeInclusive + (this.fEndDegreeExclusive - this.fStartDegreeInclusive) / 2.0f;
				return fCenter;
			}
		}
	}
}
