/*
 * An RGBA color held as four floats, serialized to JSON through opt-in members so that only r, g,
 * b and a are written under those names.
 */
using UnityEngine;
using Newtonsoft.Json;

namespace RENNOTIA.Foundation {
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

        /// <summary>
        /// Callers give three channels for an opaque color.
        /// </summary>
        public PhantomColor(float newR, float newG, float newB) : this(newR, newG, newB, 1.0f)
        {
        }

        /// <summary>
        /// Copies the four channels of a Unity Color.
        /// </summary>
        public PhantomColor(Color color) : this(color.r, color.g, color.b, color.a)
        {
        }

        public static PhantomColor white
        {
            get { return new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f); }
        }

        /// <summary>
        /// Overwrites the channels in place; since this is a struct, the change affects only the
        /// copy it is called on.
        /// </summary>
        public void Init(float newR, float newG, float newB, float newA)
        {
            r = newR;
            g = newG;
            b = newB;
            a = newA;
        }

        /// <summary>
        /// Returns a new value with equal channels.
        /// </summary>
        public PhantomColor Clone()
        {
            return new PhantomColor(r, g, b, a);
        }
    }
}
