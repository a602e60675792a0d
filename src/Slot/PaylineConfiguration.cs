/*
 * Base for hard-coded payline sets: subclasses fill the shape and color arrays in the two abstract
 * setters, and the virtual getters return those arrays.
 */
using UnityEngine;
using Newtonsoft.Json;

namespace RENNOTIA.Foundation.Slot
{
    public abstract class PaylineConfiguration
    {
        [JsonProperty("paylines")]
        protected int[][] paylines = new int[ 0 ][ ];
        [JsonProperty("paylineColors")]
        protected PhantomColor[] paylineColors = new PhantomColor[ 0 ];

        /// <summary>
        /// Runs the overrides before any derived constructor body. Until a setter replaces them,
        /// the fields hold empty arrays, not null.
        /// </summary>
        public PaylineConfiguration()
        {
            SetPaylineShapes();
            SetPaylineColors();
        }

        public virtual int[][] GetPaylineShapes()
        {
            return paylines;
        }

        public virtual PhantomColor[] GetPaylineColors()
        {
            return paylineColors;
        }

        protected abstract void SetPaylineShapes();
        protected abstract void SetPaylineColors();
    }
}
