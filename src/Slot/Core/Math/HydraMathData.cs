/*
 * Keeps the latest reel stops in a three-level jagged array. The array is copied on set and on
 * Clone, and Reset overwrites it with -1.
 */
namespace RENNOTIA.Foundation.Slot
{
	public class HydraMathData
	{
		public const int INVALID_DATA = -1;

		private int[][][] iMostRecentReelStops;

		public HydraMathData()
		{
		}

		/// <summary>
		/// Returns the stored array itself, so changes made through it alter this object.
		/// </summary>
		public int[][][] GetReelStops()
		{
			return iMostRecentReelStops;
		}

		public void SetReelStopData(int[][][] iReelStopData)
		{
			// Copies every level, so the caller's array can change later without touching the
			// stored stops. A null argument throws.
			iMostRecentReelStops = new int[iReelStopData.Length][][];

			for (int i = 0; i < iReelStopData.Length; i++)
			{
				iMostRecentReelStops[i] = new int[iReelStopData[i].Length][];
				for (int j = 0; j < iReelStopData[i].Length; j++)
				{
					iMostRecentReelStops[i][j] = new int[iReelStopData[i][j].Length];
					for (int k = 0; k < iMostRecentReelStops[i][j].Length; k++)
					{
						iMostRecentReelStops[i][j][k] = iReelStopData[i][j][k];
					}
				}
			}
		}

		public virtual HydraMathData Clone()
		{
			HydraMathData hClone = new HydraMathData();

			CopyDataIntoClone(hClone);
			return hClone;
		}

		protected virtual void CopyDataIntoClone(HydraMathData clone)
		{
			clone.SetReelStopData(iMostRecentReelStops);
		}

		public virtual void Reset()
		{
			//hydra info			
			ResetReelStops();
		}

		/// <summary>
		/// Keeps the array shapes and sets each entry to INVALID_DATA; SetReelStopData must have
		/// been called first.
		/// </summary>
		private void ResetReelStops()
		{
			for (int i = 0; i < iMostRecentReelStops.Length; i++)
			{
				for (int j = 0; j < iMostRecentReelStops[i].Length; j++)
				{
					for (int k = 0; k < iMostRecentReelStops[i][j].Length; k++)
					{
						iMostRecentReelStops[i][j][k] = INVALID_DATA;
					}
				}
			}
		}
	}
}
