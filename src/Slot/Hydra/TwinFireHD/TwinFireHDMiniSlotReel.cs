/*
 * Renders a mini reel whose symbols are squashed vertically by their distance from the clip
 * rectangle's centre. Rows near the middle keep their full scaled height, and rows toward the
 * edges flatten to nothing.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.TwinFireHD
{

    public class TwinFireHDMiniSlotReel : HydraSlotReel
    {
		private PhantomRect pRect_Scaled;

        public TwinFireHDMiniSlotReel(int id, HydraSymbol[] pListSymbolsIn, int[] reelProbs, int visibleRowCount, PhantomRect clipRectIn)
            : base(id, pListSymbolsIn, reelProbs, visibleRowCount, clipRectIn, true)
        {

        }

        protected override void RenderSymbol(bool bSecondLayer, int row)
        {
            if (slotSymbols[row].DoesSymbolRenderOnSecondLayer() == bSecondLayer)
            {
                if (iFadeState == ReelFadeStates.INVISIBLE)
                    return;
                PhantomPoint tMidPoint = GetSymbolMidPosition(row);

				float x = tMidPoint.x;
				float y = tMidPoint.y + fCurrentYOffset;

                slotSymbols[row].SetMidPosition(new PhantomPoint(x, y));
				PhantomRect currClip = bSecondLayer ? prSecondLayerClipRect_Stored : prClipRect_Stored;
				DrawUtils.SetClipRect(currClip);
                slotSymbols[row].Draw(GetRenderTransform(row));
				DrawUtils.UnSetClipRect();
            }
        }

		private RenderTransform GetRenderTransform(int row)
		{
			RenderTransform trans = new RenderTransform();
			renderTrans_Symbols.CopyTo(trans);
			// Working on a copy leaves the shared renderTrans_Symbols unchanged; every symbol
			// starts from a 0.6 vertical scale.
			trans.yScale *= 0.6f;
			trans.yScale *= GetScale(row, fCurrentYOffset);
			return trans;
		}

		private float GetScale (int row, float currentOffset)
		{
			float y = GetSymbolMidPosition(row).y;
			// Computes 1 - 18·d², where d is the row's scrolled distance from the clip centre: d =
			// 0 gives 1, d = 0.1 gives 0.82, and the result reaches 0 near d ≈ 0.236.
			float ret = ((-18) * Mathf.Pow(y + currentOffset - prClipRect.Center().y, 2) + 1);
			if(ret < 0f)
			{
				ret = 0f;
			}
			return ret;
		}
	}
}
