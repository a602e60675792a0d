/*
 * Decodes gradients and animation curves stored as Base64 text and wraps them in the gradient
 * types that blend by reference index. A comma in the encoded string means two encodings, which
 * gives a two-gradient or two-curve blend; otherwise one encoding is decoded. Curves are read as
 * little-endian binary through BinaryReader, while gradient keys are read byte by byte with
 * big-endian 16-bit times.
 */
using System;
using System.IO;
using UnityEngine;

namespace RENNOTIA.Foundation
{	
	
	public static class PhantomGradient
	{
		public const int CHANNEL_RED = 0;
		public const int CHANNEL_GREEN = 1;
		public const int CHANNEL_BLUE = 2;
		public const int CHANNEL_ALPHA = 3;
		public const int CHANNEL_POSITION = 4;
		public const int CHANNEL_SCALE = 5;
		
		// The constant used to convert bytes to float time
		// by multiplying them
		public const float B2F = 0.003921569f; // = 1.0 / 255
		
		// The constant used to convert packed tangents
		// values back to floats
		const float TAN_PACK = 20860.12109375f;
			
		public static IPhantomGradient DecodeGradientFromString(string encodedString)
		{
			string[] stringArr = encodedString.Split(',');
			
			// Only the first two comma-separated pieces are used; any further pieces are ignored.
			if (stringArr.Length > 1)
			{
				// 2 Color gradient
				Phantom2ColorGradient gradient = new Phantom2ColorGradient();		
				gradient.myCurve1 = DecodeUnityGradient(stringArr[0]);
				gradient.myCurve2 = DecodeUnityGradient(stringArr[1]);	
				
				return gradient;
			}
			else
			{
				// Normal 
				Phantom1ColorGradient gradient = new Phantom1ColorGradient();
				gradient.myCurve1 = DecodeUnityGradient(stringArr[0]);	

				return gradient;
			}
		}
		
		public static IPhantomGradient DecodeCurveFromString(string encodedString)
		{
			
			string[] stringArr = encodedString.Split(',');
			
			if (stringArr.Length > 1)
			{
				// 2 Curve gradient
				Phantom2CurveGradient gradient = new Phantom2CurveGradient();
				
				gradient.myCurve1 = DecodeUnityCurve(stringArr[0]);
				gradient.myCurve2 = DecodeUnityCurve(stringArr[1]);	
				
				return gradient;
			}
			else
			{
				// Normal 
				Phantom1CurveGradient gradient = new Phantom1CurveGradient();
				
				gradient.myCurve1 = DecodeUnityCurve(stringArr[0]);				
						
				return gradient;
			}
		}
		
		// Decompress a Unity Animation Curve from a string	
		public static AnimationCurve DecodeUnityCurve(string str){			
			var bytes = Convert.FromBase64String(str);
			var r = new AnimationCurve();
			using(var reader = new BinaryReader(new MemoryStream(bytes)))
			{
				// Layout: a 16-bit key count, then ten bytes per key: a 16-bit time, a 32-bit
				// float value, and 16-bit in and out tangents.
				int count = reader.ReadUInt16();
				var keys = new Keyframe[count];
				var key = new Keyframe();
				for(int i = 0; i < count; i++)
				{
					key.time = UnPackTime01(reader.ReadUInt16());
					key.value = reader.ReadSingle();
					key.inTangent = UnPackTangent(reader.ReadInt16());
					key.outTangent = UnPackTangent(reader.ReadInt16());
					keys[i] = key;
				}
				r.keys = keys;
			}
			return r;
		}
		
		
		// Transform a packed tangent back into a float
		private static float UnPackTangent(short tangent){
			// 32767, the largest short, stands for an infinite tangent. Any other value is divided
			// by TAN_PACK and passed through tan, so 0 unpacks to a flat tangent of 0.
			if(tangent >= 32767){
				return Mathf.Infinity;
			}
			else
			{
				return Mathf.Tan(tangent / TAN_PACK);
			}
		}
		
		// Transform a byte back into time between 0-1
		private static float UnPackTime01(ushort time){
			// 0 maps to 0 and 65535 maps to 1, in steps of 1/65535.
			return time / (float)65535;
		}
		
		// Decompress a Unity Gradient from a string
		public static Gradient DecodeUnityGradient(string str){		
			var bytes = Convert.FromBase64String(str);
			var r = new Gradient();
			
			int idx = 0;
			
			// Color keys
			var colorKeys = new GradientColorKey[bytes[idx]];
			idx++;
			
			int t;
			int i;
			GradientColorKey colorKey = new GradientColorKey();
			for(i = 0; i < colorKeys.Length; i++)
			{
					// Time bytes 0x80, 0x00 give 32768 / 65535, which is about 0.5.
					t = bytes[idx] * 256 + bytes[idx+1];
	                colorKey.time = t / 65535f;
	                colorKey.color.r = bytes[idx+2] * B2F;
	                colorKey.color.g = bytes[idx+3] * B2F;
	                colorKey.color.b = bytes[idx+4] * B2F;
	                colorKeys[i] = colorKey;
	                idx += 5;
			}
			
			// Alpha Keys
			var alphaKeys = new GradientAlphaKey[bytes[idx]];
			idx++;
			
			
			GradientAlphaKey alphaKey = new GradientAlphaKey();
			for(i = 0; i < alphaKeys.Length; i++)
			{
					t = bytes[idx] * 256 + bytes[idx+1];
	                alphaKey.time = t / 65535f;
	                alphaKey.alpha = bytes[idx+2] * B2F;
	                alphaKeys[i] = alphaKey;
	                idx += 3;
			}
						
			r.SetKeys(colorKeys, alphaKeys);
			
			return r;
		}

	}
}
