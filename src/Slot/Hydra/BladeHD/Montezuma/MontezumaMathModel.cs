/*
 * Math model that registers its reel, weight and value key names with the base lists in its
 * constructor and answers two wheel queries. GetNextWheelStop draws a random ID from the weight
 * table of the chosen wheel. GetWheelPrize reads the value at that stop index from the matching
 * prize list. A stop drawn with one flag value should be priced with the same flag, because true
 * selects the multiplier tables and false the free-spin tables.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.Montezuma
{
    public class MontezumaMathModel : HydraPhantomMathModel 
    {
        private static string STR_CONST_MAIN = "Main";
        private static string STR_CONST_FREE = "Free";

        //Weights
        private static string STR_CONST_FREE_SPIN_WHEEL_STOPS = "FreeSpinWheelStops";
        private static string STR_CONST_FS_MULTIPLIER_WHEEL_STOPS = "FSMultiplierWheelStops";
        
        //Values
        private static string STR_CONST_FREE_SPIN_WHEEL_PRIZES = "FreeSpinWheelPrizes";
        private static string STR_CONST_FS_MULTIPLIER_WHEEL_PRIZES = "FSMultiplierWheelPrizes";
        
        public MontezumaMathModel()
        {
            sReelProbKeys.Add( STR_CONST_MAIN );
            sReelProbKeys.Add( STR_CONST_FREE );
            
            sWeightKeys.Add( STR_CONST_FREE_SPIN_WHEEL_STOPS );
            sWeightKeys.Add( STR_CONST_FS_MULTIPLIER_WHEEL_STOPS );
            
            sValueKeys.Add( STR_CONST_FREE_SPIN_WHEEL_PRIZES );
            sValueKeys.Add( STR_CONST_FS_MULTIPLIER_WHEEL_PRIZES );
        }
		
		public int GetNextWheelStop( bool bIsMultiplierWheel )
		{
            string weightKey = bIsMultiplierWheel ? STR_CONST_FS_MULTIPLIER_WHEEL_STOPS : STR_CONST_FREE_SPIN_WHEEL_STOPS;
			return GetWeightTable( weightKey ).GetRandomID();
		}

        public int GetWheelPrize( bool bIsMultiplierWheel, int iWheelStop )
        {
            string valueKey = bIsMultiplierWheel ? STR_CONST_FS_MULTIPLIER_WHEEL_PRIZES : STR_CONST_FREE_SPIN_WHEEL_PRIZES;
            return (int)GetArrayListValueAt( valueKey, iWheelStop );
        }
    }
}
