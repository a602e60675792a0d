/*
 * Blends between two Unity gradients: both are sampled at the same time, and the reference index
 * picks a point between their two colors for each channel. The last sampled time and its two
 * colors are cached, so reading red, green, blue and alpha for one time evaluates each gradient
 * only once.
 */
using System;
using UnityEngine;

namespace RENNOTIA.Foundation
{
	public class Phantom2ColorGradient : IPhantomGradient
	{
		public Gradient myCurve1;
		public Gradient myCurve2;
		
		Color tempColor1, tempColor2;
		/// <summary>
		/// Starts at -1 so that the first call with any other time samples both gradients; the
		/// cache is keyed on time alone.
		/// </summary>
		float tempTimeInterp = -1;
	
		
		public int GetRandomIndex ()
		{
			return UnityEngine.Random.Range(0,256);
		}
	
		public float GetGradientValue(float timeInterp, int referenceIndex, int channel) 
		{
			if (timeInterp != tempTimeInterp)
			{
				tempTimeInterp = timeInterp;
				tempColor1 = myCurve1.Evaluate(timeInterp);
				tempColor2 = myCurve2.Evaluate(timeInterp);
			}
			switch (channel)
			{
			case PhantomGradient.CHANNEL_RED:
				// referenceIndex 0 gives the first gradient's value and 255 gives the second; 128
				// gives a point about 0.502 of the way across.
				return (tempColor2.r - tempColor1.r) * (PhantomGradient.B2F * referenceIndex) + tempColor1.r;
			case PhantomGradient.CHANNEL_GREEN:
				return (tempColor2.g - tempColor1.g) * (PhantomGradient.B2F * referenceIndex) + tempColor1.g;
			case PhantomGradient.CHANNEL_BLUE:
				return (tempColor2.b - tempColor1.b) * (PhantomGradient.B2F * referenceIndex) + tempColor1.b;
			case PhantomGradient.CHANNEL_ALPHA:
				return (tempColor2.a - tempColor1.a) * (PhantomGradient.B2F * referenceIndex) + tempColor1.a;
			}
			// Only channels 0 to 3 are handled, so the position channel, the scale channel or any
			// other value ends here.
			throw new Exception("Bad Channel=" + channel + " Requested!");
		}
		
		public int ChannelCount {
			get {
				return 4;
			}
		}
	}
}
