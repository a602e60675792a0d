using UnityEngine;
using Newtonsoft.Json;

namespace RENNOTIA.Foundation {
    /// <summary>
    /// Only the four channels marked below go into or come out of JSON.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public struct PhantomColor 
    {
        [JsonProperty("r")]
        public float r;
		[JsonProperty("g")]
		public float g;
		[JsonProperty("b")]
		public float b;
		[JsonProperty("a")]
		public float a;

        //Init values to passed color
        public PhantomColor(float newR, float newG, float newB, float newA)
        {
            r = newR;
            g = newG;
            b = newB;
            a = newA;
        }

        public void Init(float newR, float newG, float newB, float newA)
        {
            r = newR;
            g = newG;
            b = newB;
            a = newA;
        }

        /// <summary>
        /// The struct is a value type, so this gives the same result as a plain assignment.
        /// </summary>
        public PhantomColor Clone()
        {
            return new PhantomColor(r, g, b, a);
        }
    }
}
