/*
 * Holds an RGB lookup table of width time columns by height rows, unpacked into one byte plane per
 * channel. It returns a stored byte as a 0 to 1 float for a given time and row.
 */
using System;
using UnityEngine;

namespace RENNOTIA.Foundation
{
	public class Phantom3ChannelGradient : IPhantomGradient
	{
		int mWidth;
		int mHeight;
		int mLookupWidth;
		
		byte[][] mChannelBytes;
		
		public Phantom3ChannelGradient(int width, int height, byte[] channelBytes)
		{
			mWidth = width;
			mHeight = height;
			mLookupWidth = width - 1;
			
			mChannelBytes = new byte[3][]; // RGB Channels
			mChannelBytes[0] = new byte[mWidth * mHeight];
			mChannelBytes[1] = new byte[mWidth * mHeight];
			mChannelBytes[2] = new byte[mWidth * mHeight];
			int index = 0;
			for(int i = 0; i < mWidth; i++)
			{
				for(int j = 0; j < mHeight; j++)
				{
					// The input holds four bytes per cell in column order, with columns outer and
					// rows inner. The fourth byte of each cell is skipped, so channelBytes needs
					// width * height * 4 bytes.
					int wp = i * mHeight + j;
					mChannelBytes[0][wp] = channelBytes[index++];
					mChannelBytes[1][wp] = channelBytes[index++];
					mChannelBytes[2][wp] = channelBytes[index++];
					
					index ++;
				}
			}	
		}
		

	
		public int ChannelCount {
			get {
				return 3;
			}
		}
	
		public int GetRandomIndex ()
		{
			return UnityEngine.Random.Range(0,mHeight);
		}
	
		public float GetGradientValue(float timeInterp, int referenceIndex, int channel) 
		{		
			// Time is truncated to a column. With width 5, time 0.6 gives (int)(4 * 0.6) = 2, and
			// time 1 gives the last column, 4.
			int ti = (int)(mLookupWidth * timeInterp);
			
			// referenceIndex must lie in 0..height-1, which is the range GetRandomIndex returns,
			// and channel must lie in 0..2.
			int wp = ti * mHeight + referenceIndex;
			
			return mChannelBytes[channel][wp] * PhantomGradient.B2F;
		}
	}
}
