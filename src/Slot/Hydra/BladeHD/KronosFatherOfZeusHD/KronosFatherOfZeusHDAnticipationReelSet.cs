/*
 * Adds a screen-dimming sprite to a reel set, lets callers queue or clear fades on it, and updates
 * and draws it alongside the reels every frame.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.KronosFatherOfZeusHD {
	public class KronosFatherOfZeusHDAnticipationReelSet : HydraReelSet
	{
		private PhantomSprite pSprite_dimScreen;

		public KronosFatherOfZeusHDAnticipationReelSet(PhantomSprite dimScreen)
		{
			pSprite_dimScreen = dimScreen;
		}

		public void DimScreenQueueFade(float time, float fadeFrom, float fadeTo, float duration)
		{
			pSprite_dimScreen.QueueFade(time, fadeFrom, fadeTo, duration);
		}

		public void DimScreenClearActionsQueue()
		{
			pSprite_dimScreen.ClearActionsQueue();
		}

		public override void Update()
		{
			pSprite_dimScreen.Update();
			base.Update();
		}

		public override void Render()
		{
			// The dim sprite is drawn before the base rendering, so the reels end up drawn over
			// it.
			pSprite_dimScreen.Draw();
			base.Render();
		}
	}
}
