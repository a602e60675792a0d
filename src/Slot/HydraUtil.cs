/*
 * Static helpers for the slot code: money formatting from integer cents, string insertion,
 * allocation of nested reel-stop arrays, rectangle interpolation, a modulo that wraps negatives,
 * and range normalization. The methods keep no state and do not call each other.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot {
	public static class HydraUtil {
		public static string GetMoneyStringFromPennies(long number
		                                               ,bool bAbbreviate
		                                               ,bool truncate
		                                               ,bool showDecimal = true
		                                               , int significantDigitsAfterDecimal = 1) {
			// Delegates all formatting to PhantomUtil, passing truncate, showDecimal and the digit
			// count through.
			return PhantomUtil.GetAbbreviatedMoneyStringFromPennies(number,truncate,showDecimal,significantDigitsAfterDecimal);
		}

		public static string  InsertString(string targetString, string insert, int insertIndex){
			// insertIndex must lie between 0 and the string length, or Substring throws. For
			// example, inserting "," at 1 into "1000" gives "1,000".
			string firstPart = targetString.Substring(0,insertIndex);
			string secondPart = targetString.Substring(insertIndex);
			return firstPart + insert + secondPart;
		}

		public static string GetFormattedFromCents(long amount, bool bShowCommas, bool bShowMoney, bool bShowCents) {
			string iFormatter = "G";
			string dollar = string.Empty;
			string cents = string.Empty;
			// Splits the amount into cents and whole dollars: 123456 gives 56 and 1234, and with
			// every flag set the result is $1,234.56.
			long iFractionIndex = amount % 100;
			amount /= 100;
			
			if(bShowMoney)
			{
				dollar = "$";
			}
			
			
			if(bShowCommas)
			{
				// N0 adds group separators and no decimals, following the current culture; G
				// prints the number plainly.
				iFormatter = "N0";
			}
			
			if(bShowCents)
			{
				cents = ".";
				
				// Single-digit cents get a leading zero, so 5 cents shows as .05 and not .5.
				if(iFractionIndex < 10)
				{
					cents += "0";
				}
				
				cents += iFractionIndex.ToString();
			}
			
			return dollar + amount.ToString(iFormatter) + cents;
		}
		
		/// <summary>
		/// Every innermost array has length one and starts at zero. For example, 2 sets of 5 reels
		/// give 10 one-element arrays.
		/// </summary>
		public static int[][][] CreateActiveReelStops(int iReelSetCount, int iReelCount)
		{
			int[][][] iActiveReelStops = new int[iReelSetCount][][];
			
			int i;
			int j;
			for(i = 0; i < iReelSetCount; i++)
			{
				iActiveReelStops[i] = new int[iReelCount][];
				for(j = 0; j < iReelCount; j++)
				{
					iActiveReelStops[i][j] = new int[1];
				}
			}
			
			return iActiveReelStops;
		}
		
		public static int[][] CreateReelStops(int iReelCount)
		{
			int[][] iStops = new int[iReelCount][];
			
			int i;
			for (i = 0; i < iReelCount; i++)
			{
				iStops[i] = new int[1];
			}
			return iStops;
		}

		
		/// <summary>
		/// interp is not clamped. A value of 0 gives the start rectangle, 1 gives the end and 0.5
		/// the midpoint, while values outside 0 to 1 extrapolate.
		/// </summary>
		public static PhantomRect GetInterpolatedRectangle(PhantomRect pRectStart, PhantomRect pRectEnd, float interp ){
			//Interpolate from start to end...
			float xInterp  = pRectStart.x+(pRectEnd.x - pRectStart.x)*interp;
			float yInterp  = pRectStart.y+(pRectEnd.y - pRectStart.y)*interp;
			float wInterp  = pRectStart.w+(pRectEnd.w - pRectStart.w)*interp;
			float hInterp  = pRectStart.h+(pRectEnd.h - pRectStart.h)*interp;
			
			//Return result
			return new PhantomRect(xInterp,yInterp,wInterp,hInterp);
		}


		/// <summary>
		/// Adding b before the second modulo puts the result in 0 to b-1 for positive b. For
		/// example, Mod(-1, 5) is 4, where -1 % 5 is -1. The integer versions throw when b is 0.
		/// </summary>
		public static int Mod(int a, int b) {
			return (a % b + b) % b;
		}

		public static long Mod(long a, long b){
			return (a % b + b) % b;
		}

		public static float Mod(float a, float b){
			return (a % b + b) % b;
		}

		public static double Mod(double a, double b){
			return (a % b + b) % b;
		}


		/// <summary>
		/// Maps fMin to 0 and fMax to 1; note that fMax comes before fMin in the arguments. For
		/// example, 5 between 0 and 10 gives 0.5. Values outside the range fall below 0 or above 1,
		/// and equal bounds divide by zero.
		/// </summary>
		public static float Normalize(float iCurrentVal, float fMax, float fMin){
			return (iCurrentVal - fMin) / (fMax - fMin);
		}
	}
}
