/*
 * Draws a progress bar built from three sprite layers (background, midground and foreground) and
 * reveals it by growing a clip rectangle through which the midground is drawn. Callers register
 * sprites per layer by index and choose, per layer, whether all sprites or one selected sprite is
 * shown. They also set a master clip rect and a slice count, then call ActivateProgressBar or
 * ResetClipRect to collapse the visible area and IncrementBarBySlices or IncrementBarByPercent to
 * grow it. UpdateProgressBarGraphics and DrawProgressBarGraphics walk the layers in the same
 * order, and drawing wraps the midground in the active clip rect.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
    /// <summary>
    /// The master rect supplies the full size and origin used for slice and percent sizes; the
    /// active rect is the revealed part that midground drawing is clipped to.
    /// </summary>
    public class HydraProgressBar
    {
        protected bool bDisplaysVertically;
        protected bool bDisplayBackgroundsSimultaneously;
        protected bool bDisplayMiddlegroundsSimultaneously;
        protected bool bDisplayForegroundsSimultaneously;

        /// <summary>
        /// Index of the single sprite used per layer when that layer is not in display-all mode;
        /// each defaults to 0.
        /// </summary>
        protected int iCurrentlyDrawingBackGround;
        protected int iCurrentlyDrawingMidGround;
        protected int iCurrentlyDrawingForeGround;

        /// <summary>
        /// Slice sizes are set only by SetNumberOfSlicesForBar; until then the slice count and both
        /// per-slice sizes are 0.
        /// </summary>
        protected int iNumberOfSlicesInBar;
        protected int iCurrentSlicesUsed;
        protected float fWidthPerSlice;
        protected float fHeightPerSlice;
        /// <summary>
        /// Last target passed to IncrementBarByPercent, as a fraction of the master size, since it
        /// multiplies the master width or height directly.
        /// </summary>
        protected float fCurrentPercentVisible;

        protected PhantomRect pRect_ActiveClipRect;
        protected PhantomRect pRect_Master_ClipRect;

        /// <summary>
        /// The outer list has LIST_COUNT entries indexed by the HydraProgressBarEnums layer
        /// constants; each inner list holds that layer's sprites, indexed by identifier.
        /// </summary>
        private PhantomArrayList<PhantomArrayList<PhantomSprite>> pList_ProgressBarGraphics;

        /// <summary>
        /// Creates one empty sprite list per layer; slice sizes stay 0 until
        /// SetNumberOfSlicesForBar is called.
        /// </summary>
        public HydraProgressBar(
            PhantomRect pRect_TheClipRect,
            bool bDrawVertical,
            bool bDisplayAllBackgrounds,
            bool bDisplayAllMiddleGrounds,
            bool bDisplayAllForegrounds)
        {
            pRect_ActiveClipRect = pRect_TheClipRect;
            pRect_Master_ClipRect = pRect_TheClipRect;

            bDisplaysVertically = bDrawVertical;

            bDisplayBackgroundsSimultaneously = bDisplayAllBackgrounds;
            bDisplayMiddlegroundsSimultaneously = bDisplayAllMiddleGrounds;
            bDisplayForegroundsSimultaneously = bDisplayAllForegrounds;

            iNumberOfSlicesInBar = 0;

            pList_ProgressBarGraphics = new PhantomArrayList<PhantomArrayList<PhantomSprite>>();
            for (int count = 0; count < HydraProgressBarEnums.LIST_COUNT; count++)
            {
                pList_ProgressBarGraphics.Add(new PhantomArrayList<PhantomSprite>());
            }
        }

        /// <summary>
        /// Wraps the texture in a sprite centred on pRect_Pos with fade level 0, the value
        /// ActivateProgressBar fades up from; iStyleOfBar picks the layer and iIdentifier the slot
        /// within it.
        /// </summary>
        public virtual void AddProgressBarTexture(int iStyleOfBar, int iIdentifier, PhantomTexture pTexture, PhantomRect pRect_Pos)
        {
            PhantomSprite pNewSprite = new PhantomSprite();
            pNewSprite.CreateFromPhantomTexture(pTexture);

            pNewSprite.SetMidPosition(pRect_Pos.Center());
            pNewSprite.SetFadeLevel(0.0f);
            AddNewBackgroundSpriteToList(pNewSprite, iStyleOfBar, iIdentifier);
        }

        /// <summary>
        /// Same as AddProgressBarTexture, except that the sprite is built from an animating tile
        /// map.
        /// </summary>
        public virtual void AddProgressBarAnimation(int iStyleOfBar, int iIdentifier, AnimatingTileMap pAnim, PhantomRect pRect_Pos)
        {
            PhantomSprite pNewSprite = new PhantomSprite();
            pNewSprite.CreateFromAnimatingTileMap(pAnim);

            pNewSprite.SetMidPosition(pRect_Pos.Center());
            pNewSprite.SetFadeLevel(0.0f);
            AddNewBackgroundSpriteToList(pNewSprite, iStyleOfBar, iIdentifier);
        }

        /// <summary>
        /// Places the sprite at index iIdentifier in the layer's list and pads any gap with blank
        /// sprites. Example: with an empty list and iIdentifier 2, blanks go to indices 0 and 1 and
        /// the sprite lands at 2; with three entries and iIdentifier 1, entry 1 is replaced.
        /// </summary>
        protected virtual void AddNewBackgroundSpriteToList(PhantomSprite pNewSprite, int iStyleOfBar, int iIdentifier)
        {
            int iCount;

            if (pList_ProgressBarGraphics.At(iStyleOfBar).Size() == 0)    //- Need to initialize this list with count entries (it's currently empty)
            {
                if (iIdentifier == 0)
                {
                    pList_ProgressBarGraphics.At(iStyleOfBar).Add(pNewSprite);
                }
                else
                {
                    // Pads indices 0 to iIdentifier-1 with blank sprites so that the new sprite
                    // ends up at index iIdentifier.
                    for(iCount = 0; iCount < iIdentifier; iCount++)
                    {
                        pList_ProgressBarGraphics.At(iStyleOfBar).Add(new PhantomSprite());
                    }
                    pList_ProgressBarGraphics.At(iStyleOfBar).Add(pNewSprite);
                }
            }
            else if(pList_ProgressBarGraphics.At(iStyleOfBar).Size() - 1 < iIdentifier)    //- Make sure we have enough entries in the list
            {
                // Adds blanks until the list holds iIdentifier entries.
                for(iCount = pList_ProgressBarGraphics.At(iStyleOfBar).Size(); iCount < iIdentifier; iCount++)
                {
                    pList_ProgressBarGraphics.At(iStyleOfBar).Add(new PhantomSprite());
                }
                // Example: with size 2 and iIdentifier 4, blanks are added at indices 2 and 3 and
                // the sprite at 4.
                pList_ProgressBarGraphics.At(iStyleOfBar).Add(pNewSprite);
            }
            else                                //- Simple case, just replace the value
            {
                // iIdentifier already lies within the list, so the sprite at that index is
                // replaced rather than appended.
                pList_ProgressBarGraphics.At(iStyleOfBar).ReplaceAt(iIdentifier, pNewSprite);
            }
        }

        public void SetDisplayAllBackgroundsSimultaneously(bool bDisplayAll)
        {
            bDisplayBackgroundsSimultaneously = bDisplayAll;
        }

        public void SetDisplayMiddlegroundsSimultaneously(bool bDisplayAll)
        {
            bDisplayMiddlegroundsSimultaneously = bDisplayAll;
        }

        public void SetDisplayForegroundsSimultaneously(bool bDisplayAll)
        {
            bDisplayForegroundsSimultaneously = bDisplayAll;
        }

        /// <summary>
        /// The index must be less than the background list's size, because
        /// UpdateProgressBarGraphics and DrawProgressBarGraphics index the list with it directly.
        /// </summary>
        public void SetBackGroundToDisplay(int iBackGroundToDisplay)
        {
            iCurrentlyDrawingBackGround = iBackGroundToDisplay;
        }

        public void SetMidGroundToDisplay(int iMidGroundToDisplay)
        {
            iCurrentlyDrawingMidGround = iMidGroundToDisplay;
        }

        public void SetForeGroundToDisplay(int iForeGroundToDisplay)
        {
            iCurrentlyDrawingForeGround = iForeGroundToDisplay;
        }

        /// <summary>
        /// Replaces both the master and the active rect; call SetNumberOfSlicesForBar afterwards,
        /// because slice sizes are computed from the master rect at the time of that call.
        /// </summary>
        public virtual void SetClipRectForBar(PhantomRect pRect)
        {
            pRect_ActiveClipRect = pRect;
            pRect_Master_ClipRect = pRect;
        }

        /// <summary>
        /// Splits the master rect evenly: a master rect 400 wide and 40 high with 10 slices gives
        /// 40 per slice across and 4 per slice down.
        /// </summary>
        public virtual void SetNumberOfSlicesForBar(int iNumberOfSlices)
        {
            iNumberOfSlicesInBar = iNumberOfSlices;
            fWidthPerSlice = pRect_Master_ClipRect.w / iNumberOfSlicesInBar;
            fHeightPerSlice = pRect_Master_ClipRect.h / iNumberOfSlicesInBar;
        }

        /// <summary>
        /// Moves the bar to an absolute fraction of the master size by growing the active rect by
        /// the difference from the last target, without moving x or y. Example: going from 0.25 to
        /// 0.6 on a 400-wide horizontal bar adds 0.35 * 400 = 140 to the width; a lower target than
        /// before gives a negative difference and shrinks the rect.
        /// </summary>
        public virtual void IncrementBarByPercent(float fPercent)
        {
            float fPercentToFill = fPercent - fCurrentPercentVisible;

            // Stores the target fPercent; the fPercentToFill difference is used for the size below.
            fCurrentPercentVisible = fPercent;

            if (bDisplaysVertically)
            {
                float fHeightToAdd = pRect_Master_ClipRect.h * fPercentToFill;
                pRect_ActiveClipRect = new PhantomRect(pRect_ActiveClipRect.x, pRect_ActiveClipRect.y, pRect_ActiveClipRect.w, pRect_ActiveClipRect.h + fHeightToAdd);
            }
            else
            {
                float fWidthToAdd = pRect_Master_ClipRect.w * fPercentToFill;
                pRect_ActiveClipRect = new PhantomRect(pRect_ActiveClipRect.x, pRect_ActiveClipRect.y, pRect_ActiveClipRect.w + fWidthToAdd, pRect_ActiveClipRect.h);
            }
        }

        /// <summary>
        /// Grows the active rect by whole slices and adds the count to iCurrentSlicesUsed.
        /// Vertically the bar grows downward from y unless ascending fill recomputes y so it grows
        /// upward; horizontally it grows rightward from x unless passing false recomputes x so it
        /// grows leftward.
        /// </summary>
        public virtual void IncrementBarBySlices(int iNumberOfSlicesToIncrement, bool bFillAscendingOrLeftToRight)
        {
            iCurrentSlicesUsed += iNumberOfSlicesToIncrement;

            if (bDisplaysVertically)
            {
                float fHeight = iNumberOfSlicesToIncrement * fHeightPerSlice;

                if (bFillAscendingOrLeftToRight)
                {
                    // Ascending fill keeps the bottom edge on the master's bottom and moves the top
                    // edge up as the height grows.
                    pRect_ActiveClipRect.y = pRect_Master_ClipRect.y + pRect_Master_ClipRect.h - pRect_ActiveClipRect.h - fHeight;
                }

                // Example: with master y 100 and h 200, current h 40 and a slice of 20, ascending
                // fill sets y to 100+200-40-20 = 240 and h to 60, so the bottom stays at 300.
                pRect_ActiveClipRect.h += fHeight;
            }
            else
            {
                float fWidth = iNumberOfSlicesToIncrement * fWidthPerSlice;
                if (!bFillAscendingOrLeftToRight)
                {
                    // Right-to-left fill keeps the right edge on the master's right and moves x left
                    // as the width grows.
                    pRect_ActiveClipRect.x = pRect_Master_ClipRect.x + pRect_Master_ClipRect.w - pRect_ActiveClipRect.w - fWidth;
                }

                // Example for right-to-left fill: with master x 50 and w 400, current w 80 and a
                // slice of 40, x becomes 50+400-80-40 = 330 and w 120, keeping the right edge at
                // 450.
                pRect_ActiveClipRect.w += fWidth;
            }
        }

        /// <summary>
        /// Collapses the revealed size to zero along the bar's axis and queues a fade from 0 to 1,
        /// starting at fTime and lasting fFadeDuration, on the first sprite of each layer only
        /// (indices 0, 1 and 2 are the background, midground and foreground lists). Unlike
        /// ResetClipRect, it leaves x, y and the slice and percent counters unchanged.
        /// </summary>
        public virtual void ActivateProgressBar(float fTime, float fFadeDuration)
        {
            if (bDisplaysVertically)
            {
                pRect_ActiveClipRect.h = 0;
            }
            else
            {
                pRect_ActiveClipRect.w = 0;
            }

            if (pList_ProgressBarGraphics.At(0).Size() > 0)
            {
                pList_ProgressBarGraphics.At(0).At(0).QueueFade(fTime, 0.0f, 1.0f, fFadeDuration);
            }

            if (pList_ProgressBarGraphics.At(1).Size() > 0)
            {
                pList_ProgressBarGraphics.At(1).At(0).QueueFade(fTime, 0.0f, 1.0f, fFadeDuration);
            }

            if (pList_ProgressBarGraphics.At(2).Size() > 0)
            {
                pList_ProgressBarGraphics.At(2).At(0).QueueFade(fTime, 0.0f, 1.0f, fFadeDuration);
            }
        }

        /// <summary>
        /// Returns to an empty bar: clears the slice and percent counters and puts the active
        /// rect's origin back on the master's along the bar's axis, so later increments start from
        /// zero.
        /// </summary>
        public virtual void ResetClipRect()
        {
            iCurrentSlicesUsed = 0;
            fCurrentPercentVisible = 0.0f;
            if (bDisplaysVertically)
            {
                pRect_ActiveClipRect.h = 0;
                pRect_ActiveClipRect.y = pRect_Master_ClipRect.y;
            }
            else
            {
                pRect_ActiveClipRect.w = 0;
                pRect_ActiveClipRect.x = pRect_Master_ClipRect.x;
            }
        }

        /// <summary>
        /// Updates either every sprite in a layer or only the selected one, layer by layer; here
        /// the midground clip rect is set only when a single midground sprite is updated.
        /// </summary>
        public virtual void UpdateProgressBarGraphics()
        {
            int iCount;

            if (pList_ProgressBarGraphics.At(HydraProgressBarEnums.LIST_BACKGROUND).Size() > 0)
            {
                if (bDisplayBackgroundsSimultaneously)
                {
                    for (iCount = 0; iCount < pList_ProgressBarGraphics.At(HydraProgressBarEnums.LIST_BACKGROUND).Size(); iCount++)
                    {
                        pList_ProgressBarGraphics.At(HydraProgressBarEnums.LIST_BACKGROUND).At(iCount).Update();
                    }
                }
                else
                {
                    pList_ProgressBarGraphics.At(HydraProgressBarEnums.LIST_BACKGROUND).At(iCurrentlyDrawingBackGround).Update();
                }
            }

            if (pList_ProgressBarGraphics.At(HydraProgressBarEnums.LIST_MIDGROUND).Size() > 0)
            {
                if (bDisplayMiddlegroundsSimultaneously)
                {
                    for (iCount = 0; iCount < pList_ProgressBarGraphics.At(HydraProgressBarEnums.LIST_MIDGROUND).Size(); iCount++)
                    {
                        pList_ProgressBarGraphics.At(HydraProgressBarEnums.LIST_MIDGROUND).At(iCount).Update();
                    }
                }
                else
                {
                    DrawUtils.SetClipRect(pRect_ActiveClipRect);
                    pList_ProgressBarGraphics.At(HydraProgressBarEnums.LIST_MIDGROUND).At(iCurrentlyDrawingMidGround).Update();
                    DrawUtils.UnSetClipRect();
                }
            }

            if (pList_ProgressBarGraphics.At(HydraProgressBarEnums.LIST_FOREGROUND).Size() > 0)
            {
                if (bDisplayForegroundsSimultaneously)
                {
                    for (iCount = 0; iCount < pList_ProgressBarGraphics.At(HydraProgressBarEnums.LIST_FOREGROUND).Size(); iCount++)
                    {
                        pList_ProgressBarGraphics.At(HydraProgressBarEnums.LIST_FOREGROUND).At(iCount).Update();
                    }
                }
                else
                {
                    pList_ProgressBarGraphics.At(HydraProgressBarEnums.LIST_FOREGROUND).At(iCurrentlyDrawingForeGround).Update();
                }
            }
        }

        /// <summary>
        /// Draws the background, midground and foreground lists in that order; only the midground
        /// block is clipped to the active rect, so midground sprites show only inside the revealed
        /// part of the bar.
        /// </summary>
        public virtual void DrawProgressBarGraphics()
        {
            int iCount;

            if (pList_ProgressBarGraphics.At(HydraProgressBarEnums.LIST_BACKGROUND).Size() > 0)
            {
                if (bDisplayBackgroundsSimultaneously)
                {
                    for (iCount = 0; iCount < pList_ProgressBarGraphics.At(HydraProgressBarEnums.LIST_BACKGROUND).Size(); iCount++)
                    {
                        pList_ProgressBarGraphics.At(HydraProgressBarEnums.LIST_BACKGROUND).At(iCount).Draw();
                    }
                }
                else
                {
                    pList_ProgressBarGraphics.At(HydraProgressBarEnums.LIST_BACKGROUND).At(iCurrentlyDrawingBackGround).Draw();
                }
            }

            if (pList_ProgressBarGraphics.At(HydraProgressBarEnums.LIST_MIDGROUND).Size() > 0)
            {
                // Paired with UnSetClipRect after the midground drawing, so the foreground is
                // drawn without this clip.
                DrawUtils.SetClipRect(pRect_ActiveClipRect);
                if (bDisplayMiddlegroundsSimultaneously)
                {
                    for (iCount = 0; iCount < pList_ProgressBarGraphics.At(HydraProgressBarEnums.LIST_MIDGROUND).Size(); iCount++)
                    {
                        pList_ProgressBarGraphics.At(HydraProgressBarEnums.LIST_MIDGROUND).At(iCount).Draw();
                    }
                }
                else
                {
                    pList_ProgressBarGraphics.At(HydraProgressBarEnums.LIST_MIDGROUND).At(iCurrentlyDrawingMidGround).Draw();
                }
                DrawUtils.UnSetClipRect();
            }

            if (pList_ProgressBarGraphics.At(HydraProgressBarEnums.LIST_FOREGROUND).Size() > 0)
            {
                if (bDisplayForegroundsSimultaneously)
                {
                    for (iCount = 0; iCount < pList_ProgressBarGraphics.At(HydraProgressBarEnums.LIST_FOREGROUND).Size(); iCount++)
                    {
                        pList_ProgressBarGraphics.At(HydraProgressBarEnums.LIST_FOREGROUND).At(iCount).Draw();
                    }
                }
                else
                {
                    pList_ProgressBarGraphics.At(HydraProgressBarEnums.LIST_FOREGROUND).At(iCurrentlyDrawingForeGround).Draw();
                }
            }
        }

    }


    /// <summary>
    /// Layer indices into the progress bar's outer list; LIST_COUNT is the number of lists the
    /// constructor creates.
    /// </summary>
    public class HydraProgressBarEnums
    {
        public const int LIST_BACKGROUND = 0;
        public const int LIST_MIDGROUND = 1;
        public const int LIST_FOREGROUND = 2;
        public const int LIST_COUNT = 3;
    }
}
