using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra
{
    /// <summary>
    /// A Hydra reel dressed as a physical (mechanical) reel: the whole strip sits RandYOffsetForReel
    /// off its nominal place (a slightly misaligned reel; the symbols and every position asked of
    /// the reel move with it), and over the symbols it draws the strip overlay that belongs to the
    /// stop in view (wear, seams and tape on the physical strip, one overlay per stop, from
    /// InitMechSlotGameAdvancedSettings.ReturnAlteredMechanicalOverlays).
    /// </summary>
    public class HydraSlotReelMechanical : HydraSlotReel
    {
        /// <summary>[layer][stop]: the overlays of this reel's strip.</summary>
        protected PhantomSprite[][] pSprites_ReelStripOverlays;
        /// <summary>Added to the reel position to pick the overlay of the stop in view.</summary>
        protected int iReelStripOverlayStopOffset;

        /// <summary>Vertical offset of the whole strip from its nominal place.</summary>
        public float RandYOffsetForReel { get; set; }

        public HydraSlotReelMechanical(int id, HydraSymbol[] pListSymbolsIn, int[] reelProbs, int visibleRowCount, PhantomRect clipRectIn)
            : base(id, pListSymbolsIn, reelProbs, visibleRowCount, clipRectIn)
        {
        }

        public void SetReelStripOverlays(PhantomSprite[][] pOverlays, int iStopOffset)
        {
            pSprites_ReelStripOverlays = pOverlays;
            iReelStripOverlayStopOffset = iStopOffset;
        }

        public override PhantomPoint GetSymbolMidPosition(int row)
        {
            PhantomPoint pPoint = base.GetSymbolMidPosition(row);
            pPoint.y += RandYOffsetForReel;
            return pPoint;
        }

        public override void RenderSymbols(bool bSecondLayer)
        {
            base.RenderSymbols(bSecondLayer);

            if (!bSecondLayer)
            {
                RenderReelStripOverlays();
            }
        }

        /// <summary>
        /// Draws, clipped to the reel, each layer's overlay for the stop in view, moving with the
        /// strip while it spins.
        /// </summary>
        protected virtual void RenderReelStripOverlays()
        {
            if (pSprites_ReelStripOverlays == null || iFadeState == ReelFadeStates.INVISIBLE)
            {
                return;
            }

            PhantomRect clipRect = GetClipRect();
            PhantomPoint pPoint_Mid = new PhantomPoint(clipRect.Center().x, clipRect.Center().y + RandYOffsetForReel + fCurrentYOffset);

            if (bClipReel)
            {
                DrawUtils.AddClipRect(clipRect);
            }

            for (int iLayer = 0; iLayer < pSprites_ReelStripOverlays.Length; iLayer++)
            {
                PhantomSprite[] pOverlays = pSprites_ReelStripOverlays[iLayer];
                if (pOverlays == null || pOverlays.Length == 0)
                {
                    continue;
                }

                PhantomSprite pOverlay = pOverlays[HydraUtil.Mod(GetReelPosition() + iReelStripOverlayStopOffset, pOverlays.Length)];
                if (pOverlay == null)
                {
                    continue;
                }

                pOverlay.SetMidPosition(pPoint_Mid);
                pOverlay.Update();
                pOverlay.Draw();
            }

            if (bClipReel)
            {
                DrawUtils.RemoveLastClipRectAdded();
            }
        }
    }
}
