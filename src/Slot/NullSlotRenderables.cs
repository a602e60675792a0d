/*
 * Renderable that draws nothing and reports Vector3.zero as its last screen position; SymbolInfo
 * falls back to it instead of null.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
    public sealed class NullSlotRenderables : ISlotRenderable
    {
        public void OnReelStateChanged( ReelStates iReelState){}

        public void Draw( float xMid, float yMid, RenderTransform renderTrans){}

        public Vector3 GetLastDrawnScreenPosition()
        {
            return Vector3.zero;
        }
    }
}
