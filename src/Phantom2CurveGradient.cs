/*
 * Single-channel counterpart of the two-gradient blend: both animation curves are sampled at the
 * same time on every call and mixed by referenceIndex / 255, with the channel argument ignored.
 */
using System;
using UnityEngine;

namespace RENNOTIA.Foundation
{
	public class Phantom2CurveGradient : IPhantomGradient
	{
		public AnimationCurve myCurve1;
		public AnimationCurve myCurve2;
			
		public int GetRandomIndex ()
		{
			return UnityEngine.Random.Range(0,256);
		}
		
		public float GetGradientValue(float timeInterp, int referenceIndex, int channel) 
		{
	
			float v0 = myCurve1.Evaluate(timeInterp);
			float v1 = myCurve2.Evaluate(timeInterp);
			return (v1 - v0) * (PhantomGradient.B2F * referenceIndex) + v0;
		}
		
		public int ChannelCount {
			get {
				return 1;
			}
		}
	}
}
