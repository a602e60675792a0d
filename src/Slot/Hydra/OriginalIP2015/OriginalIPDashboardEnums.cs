/*
 * Layer indices for OriginalIPDashboard's sprite lists, in draw order; LAYER_COUNT sizes both
 * dimensions of its list array.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015
{
    public class OriginalIPDashboardEnums
    {
        public const int LAYER_PreTextures = 0;
        public const int LAYER_PreMeters = 1;
        public const int LAYER_PreButtons = 2;
        public const int LAYER_PostButtons = 3;
        public const int LAYER_COUNT = 4;
    }
}
