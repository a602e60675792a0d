/*
 * Reads payline shapes, colors, and pay-window offsets, sizes and patterns from a JSON string into
 * private fields matched by their JsonProperty names. The getters return those arrays by
 * reference.
 */
using UnityEngine;
using Newtonsoft.Json;

namespace RENNOTIA.Foundation.Slot
{
    public class PaylineConfigData
    {
        [JsonProperty("paylines")]
        private int[][] paylines;
        [JsonProperty("paylineColors")]
        private PhantomColor[] paylineColors;
        [JsonProperty("payWindowOffset")]
        private int[] iWindowOffset;
        [JsonProperty("payWindowSize")]
        private int[] iWindowSize;
        [JsonProperty("payWindowPatterns")]
        private int[][][] payWindowPatterns;

        /// <summary>
        /// PopulateObject leaves a field null when its key is missing from the JSON, because no
        /// field has an initializer; malformed JSON throws from here.
        /// </summary>
        public PaylineConfigData( string data )
        {
            JsonConvert.PopulateObject( data, this );
        }

        public int[][] GetPaylineShapes()
        {
            return paylines;
        }

        public PhantomColor[] GetPaylineColors()
        {
            return paylineColors;
        }

        public int[] GetPayWindowOffset()
        {
            return iWindowOffset;
        }

        public int[] GetPayWindowSize()
        {
            return iWindowSize;
        }

        public int[][][] GetPayWindowPatterns()
        {
            return payWindowPatterns;
        }
    }
}
