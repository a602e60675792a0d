/*
 * Slot reel that draws its own symbols so it can hide the first and last symbol slots while a
 * transition flag is set. The reel set calls SetIsDoingTransinAnimation to set that flag.
 * RenderSymbols reads the flag, derives alpha from the fade timer, scales the clip rect, and draws
 * only the symbols that belong to the requested layer.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.MermaidsDream
{
	public class MermaidsDreamReel : HydraSlotReel
	{
		/// <summary>
		/// Read by RenderSymbols; while true, the first and last entries of slotSymbolTypes are
		/// skipped.
		/// </summary>
		protected bool isDoingTransinAnimation; 

		public MermaidsDreamReel(int id, HydraSymbol[] pListSymbolsIn, int[] reelProbs, int visibleRowCount, PhantomRect clipRectIn): base(id, pListSymbolsIn, reelProbs, visibleRowCount, clipRectIn, true)
		{
		}//end of Constructor
#region Methods
		
		public override void RenderSymbols(bool bSecondLayer)
		{
			int 			i			= 0;
			float 			newX        = 0.0f;
			float 			newY        = 0.0f;
			RenderTransform r 			= renderTrans_Symbols;

			for (i=0; i<slotSymbolTypes.Length; i++)
			{
				if (isDoingTransinAnimation && (i == 0 || i == slotSymbolTypes.Length-1))
				{
					continue;
				}
				
				// INVISIBLE skips every slot, so no symbol is drawn or repositioned.
				if (this.iFadeState == ReelFadeStates.INVISIBLE)
				{
					continue;
				}
				
				if (this.iFadeState == ReelFadeStates.FADE_IN)
				{
					// Alpha is elapsed time over fade length: 250 ms into a 500 ms fade gives 0.5.
					// Fade-out gives 1 minus that value, and the clamp below keeps overruns within
					// 0 to 1.
					r.color.a = ((PhantomUtil.PhantomGetTimeMS() - fFadeTimer) / fFadeLength);
				}
				else if (this.iFadeState == ReelFadeStates.FADE_OUT)
				{
					r.color.a = 1.0f - ((PhantomUtil.PhantomGetTimeMS() - fFadeTimer) / fFadeLength);
				}
				else
				{
					r.color.a = 1.0f;
				}
				
				//Sanity
				if (r.color.a > 1.0f)
				{
					r.color.a = 1.0f;
				}
				else if (r.color.a < 0.0f)
				{
					r.color.a = 0.0f;
				}
				
				PhantomPoint position = GetSymbolMidPosition(i);
				
				newX = position.x;
				newY = position.y + fCurrentYOffset;
				
				PhantomRect clipRect = (bSecondLayer) ? prSecondLayerClipRect_Stored : prClipRect_Stored;
				
				// Whenever any of the three scales differs from 1, the clip rect is scaled about
				// pPoint_CenterPointMinPos by the global scale, then the x scale, then the y
				// scale.
				if ((r.globalScale != 1.0f) || (r.xScale != 1.0f) || (r.yScale != 1.0f))
				{
					clipRect = PhantomUtil.GetGlobalScaledRect(clipRect, pPoint_CenterPointMinPos, r.globalScale);
					if (r.xScale != 1.0f)
					{
						clipRect = PhantomUtil.GetXScaledRect(clipRect, pPoint_CenterPointMinPos, r.xScale);
					}
					if (r.yScale != 1.0f)
					{
						clipRect = PhantomUtil.GetYScaledRect(clipRect, pPoint_CenterPointMinPos, r.yScale);
					}
				}
				
				// The position is set for every visible slot, including slots that the layer test
				// then leaves undrawn.
				slotSymbols[i].SetMidPosition(new PhantomPoint(newX, newY));

				DrawUtils.SetClipRect(clipRect);
				if (slotSymbols[i].DoesSymbolRenderOnSecondLayer() == bSecondLayer)
				{
					slotSymbols[i].Draw(r);
				}
				DrawUtils.UnSetClipRect();
				
				// Stores the scaled clip rect for the layer being drawn; after the loop it holds
				// the value from the last slot processed.
				if (bSecondLayer)
				{
					prSecondLayerClipRect = clipRect;
				}
				else
				{
					prClipRect = clipRect;    
				}
			} 
		}//renderSymbols

		public virtual void SetIsDoingTransinAnimation(bool isDoingTransinAnimationInput)
		{
			isDoingTransinAnimation = isDoingTransinAnimationInput;
		} //end of SetIsDoingTransinAnimation
#endregion
	}//end of MermaidsDreamReel
}//namespace
