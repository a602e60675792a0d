/*
 * Declares a slot drawable that is told of reel state changes, is drawn at a midpoint, and reports
 * its last screen position.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	public interface ISlotRenderable
	{
		void OnReelStateChanged( ReelStates iReelState );
		void Draw(float xMid,float yMid,RenderTransform renderTrans);
		Vector3 GetLastDrawnScreenPosition();
	}
}
