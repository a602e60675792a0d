/*
 * Bundles the per-draw settings passed to Draw and PostDraw: rotation, pivot, tint, overall and
 * per-axis scale, flips and an additive flag. Every constructor starts from Reset, so fields left
 * unset take identity values, and CopyTo assigns each field to the target. isSame compares
 * rotation, pivot, scales, flips, the additive flag and colour, the last by channel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation
{
    public class RenderTransform
    {
        public float rotate;
        public PhantomPoint pivot;
        public bool usePivot;
        public PhantomColor color;
        public float globalScale;

        public bool horizFlip;
        public bool vertFlip;
        public bool bAdditive;

        public float xScale, yScale;

        public RenderTransform()
        {
            Reset();
        }

        public RenderTransform(float rot, PhantomColor col, float scale)
        {
            Reset();
            rotate = rot;
            color = col;
            globalScale = scale;
        }

        public RenderTransform(RenderTransform copyFrom)
        {
            Reset();
            // A null source leaves the new transform at its reset values.
            if (copyFrom != null)
            {
                copyFrom.CopyTo(this);
            }
        }

        /// <summary>
        /// The identity values are no rotation, an unused pivot at the origin, opaque white, scale
        /// 1 everywhere and no flips or additive blending.
        /// </summary>
        public void Reset()
        {
            rotate = 0;
            pivot = new PhantomPoint(0, 0);
            usePivot = false;
            color = new PhantomColor(1, 1, 1, 1);
            globalScale = 1.0f;
            horizFlip = false;
            vertFlip = false;
            bAdditive = false;

            xScale = 1.0f;
            yScale = 1.0f;
        }

        public void CopyTo(RenderTransform copyTo)
        {
            copyTo.rotate = rotate;
            copyTo.pivot = pivot;
            copyTo.usePivot = usePivot;
            copyTo.color = color;
            copyTo.globalScale = globalScale;
            copyTo.horizFlip = horizFlip;
            copyTo.vertFlip = vertFlip;
            copyTo.bAdditive = bAdditive;
            copyTo.xScale = xScale;
            copyTo.yScale = yScale;
        }

        /// <summary>
        /// Floats are compared exactly, so values that differ only by rounding count as different;
        /// other must not be null.
        /// </summary>
        public bool isSame(RenderTransform other)
        {
            if (this.rotate != other.rotate)
            {
                return false;
            }
            if (this.pivot.x != other.pivot.x ||
                this.pivot.y != other.pivot.y)
            {
                return false;
            }
            if (this.globalScale != other.globalScale)
            {
                return false;
            }
            if (this.horizFlip != other.horizFlip)
            {
                return false;
            }
            if (this.vertFlip != other.vertFlip)
            {
                return false;
            }
            if (this.bAdditive != other.bAdditive)
            {
                return false;
            }
            if (this.xScale != other.xScale)
            {
                return false;
            }
            if (this.yScale != other.yScale)
            {
                return false;
            }
            if (this.color.r != other.color.r)
            {
                return false;
            }
            if (this.color.g != other.color.g)
            {
                return false;
            }
            if (this.color.b != other.color.b)
            {
                return false;
            }
            if (this.color.a != other.color.a)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// A single instance is shared by every caller of Default, so writing to its fields changes
        /// it for all of them.
        /// </summary>
        private static RenderTransform _Default = new RenderTransform();
        public static RenderTransform Default { get { return _Default; } }
    }
}
