/*
 * Three IPhantomGradient implementations that turn a time value into a float for a requested
 * channel. The first reads a byte table in which each reference index owns one row. The second
 * samples a Unity Gradient and exposes its four color channels. The third samples an
 * AnimationCurve and has a single channel. Only the byte table uses GetRandomIndex and
 * referenceIndex; the other two ignore the index and channel as far as their data allows.
 */
using System;
using UnityEngine;

namespace RENNOTIA.Foundation
{
    public class Phantom1ChannelGradient : IPhantomGradient
    {
        private int mWidth;
        private int mHeight;
        private int mLookupWidth;
        private byte[] mChannelBytes;
        public Phantom1ChannelGradient(int width, int height, byte[] channelBytes)
        {
            mWidth = width;
            mHeight = height;
            // Time 0 maps to column 0 and time 1 to the last column, so the scale is one less than
            // the width.
            mLookupWidth = width - 1;
            mChannelBytes = channelBytes;
        }

        public int GetRandomIndex()
        {
            return UnityEngine.Random.Range(0, mHeight);
        }

        public int ChannelCount
        {
            get { return 1; }
        }

        public float GetGradientValue(float timeInterp, int referenceIndex, int channel)
        {
            // The table holds one column per time step, with each column storing mHeight
            // consecutive bytes. Example: width 5, height 3, timeInterp 0.5 and referenceIndex 1
            // give column (int)(4*0.5)=2 and index 2*3+1=7.
            int lookup = (int)(mLookupWidth * timeInterp);
            lookup = (lookup * mHeight) + referenceIndex;

            // Scales a byte to the 0..1 range, so 255 becomes 1.0 and 0 becomes 0.
            return mChannelBytes[lookup] * (1.0f / 255.0f);
        }
    }


    public class Phantom1ColorGradient : IPhantomGradient
    {
        public Gradient myCurve1;
        private UnityEngine.Color tempColor1;
        private float tempTimeInterp = -1;

        public int GetRandomIndex()
        {
            return 0;
        }

        public float GetGradientValue(float timeInterp, int referenceIndex, int channel)
        {
            // Caches the last evaluated color so that reading r, g, b and a for the same time
            // evaluates the Gradient once. The initial -1 makes the first call evaluate.
            if (timeInterp != tempTimeInterp)
            {
                tempTimeInterp = timeInterp;
                tempColor1 = myCurve1.Evaluate(timeInterp);
            }

            switch (channel)
            {
                case 0:
                    return tempColor1.r;
                case 1:
                    return tempColor1.g;
                case 2:
                    return tempColor1.b;
                case 3:
                    return tempColor1.a;
                default:
                    throw new System.Exception("Bad Channel=" + channel + " Requested!");
            }
        }

        public int ChannelCount
        {
            get { return 4; }
        }
    }

    public class Phantom1CurveGradient : IPhantomGradient
    {
        public AnimationCurve myCurve1;

        public int GetRandomIndex()
        {
            return 0;
        }

        public float GetGradientValue(float timeInterp, int referenceIndex, int channel)
        {
            // The reference index and channel are ignored because the curve gives one value per
            // time.
            return myCurve1.Evaluate(timeInterp);
        }

        public int ChannelCount
        {
            get { return 1; }
        }
    }
}
