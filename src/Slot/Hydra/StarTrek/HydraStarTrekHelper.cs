using RENNOTIA.Foundation.Slot.Hydra;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.StarTrek
{
	/// <summary>
	/// Helper class for base game logics and UI.
	/// </summary>
	public class HydraStarTrekHelper
	{
		public HydraStarTrekHelper()
		{
		}
		
		// Builds frame names of the form baseName + separator + frame number, zero-padded below 10.
		public static string[] PopulateStringArray( string baseName, string separator, int baseFrame, int frameCount)
		{
			// A frameCount of 0 returns an empty array.
			string[] result = new string[frameCount];
			for(int i = baseFrame; i < baseFrame + frameCount; i++)
			{
				int idx = i - baseFrame;
				result[idx] = baseName + separator;
				// Only frames 0 to 9 are padded, so 5 becomes "05" and 123 stays "123". For
				// example, ("f", "_", 8, 3) gives f_08, f_09, f_10.
				if(i < 10) {
					result[idx] += "0";
				}
				result[idx] += "" + i;
			}
			return result;
		}
	}
}
