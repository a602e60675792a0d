/*
 * A HydraSymbol whose Draw changes the global DrawUtils clip state around the base draw. It either
 * forces a given rectangle or drops clipping while the symbol animates, and afterwards restores
 * the earlier clip state. Copies made through GetNewInstaceOfSymbolForCloning keep both clip
 * settings.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot
{
	public class HydraSymbolUnclipped:HydraSymbol
	{
		bool bClipToSpecialClipRect = false;
		PhantomRect pRect_SpecialClip = new PhantomRect();
		/// <summary>
		/// The new PhantomRect() default is only legal for a value type, so PhantomRect is a struct
		/// and the rectangle is stored as a copy. bUnclipWidth switches on the special-rect mode.
		/// </summary>
		public HydraSymbolUnclipped(int index, AnimatingTileMap animation, float width, float height, bool bUnclipWidth=false, PhantomRect specializedClipRect = new PhantomRect()):base(index, animation, width, height)
		{
			bClipToSpecialClipRect = bUnclipWidth;
			pRect_SpecialClip = specializedClipRect;
		}
		
		override public void Draw( RenderTransform trans)
		{
			bool bUsingClipRect = DrawUtils.GetUsingClipRect();
			// The clip state is captured before any change so it can be put back after base.Draw.
			PhantomRect pRect_OldClip = DrawUtils.GetClipRect();
			if(bClipToSpecialClipRect)
			{
				DrawUtils.SetClipRect(pRect_SpecialClip);
			}
			else
			{
				if(bIsAnimating && bUsingClipRect)
				{
					//unclip clipping so MR is not broken
					DrawUtils.UnSetClipRect();
				}
			}
			base.Draw(trans);

			// Restores the clip state only in the cases where it was changed; if clipping was off
			// before, it is unset again after using the special rect.
			if((bIsAnimating && bUsingClipRect) || bClipToSpecialClipRect)
			{
				//Rebind clipping
				if(bUsingClipRect)
				{
					DrawUtils.SetClipRect(pRect_OldClip);
				}
				else
				{
					DrawUtils.UnSetClipRect();
				}
			}
		}
		
		override protected HydraSymbol GetNewInstaceOfSymbolForCloning()
		{
			return new HydraSymbolUnclipped(iSymbolIndex, pAnimation, fSymbolWidth, fSymbolHeight, bClipToSpecialClipRect, pRect_SpecialClip);
			
		}
	}
}
