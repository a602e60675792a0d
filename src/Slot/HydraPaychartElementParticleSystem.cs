/*
 * Wraps a particle system in a sprite whose start and stop are queued at the given time. Moving to
 * another page kills its particles unless it is shown on all pages, and KillParticles performs the
 * same kill on request.
 */
namespace RENNOTIA.Foundation.Slot
{
    public class HydraPaychartElementParticleSystem : HydraPaychartElement
    {
		public HydraPaychartElementParticleSystem(PhantomParticleSystem particle)
			: base()
		{
			if (particle != null)
			{
				sprite = new PhantomSprite(particle);
				sprite.SetMidPosition(rect.Center());
			}
		}

		public override void StartAnimating(float ftime)
		{
			base.StartAnimating(ftime);
			if (sprite != null)
			{
				sprite.QueueStartAnimation(ftime);
			}
		}

		public override void StopAnimating(float ftime)
		{
			base.StopAnimating(ftime);
			if (sprite != null)
			{
				sprite.QueueStopAnimation(ftime);
			}
		}

		/// <summary>
		/// Runs on every page change and uses the current time, so particles are killed again each
		/// time a different page is chosen.
		/// </summary>
		public override void ChangeCurrentPage(int newPage)
		{
			base.ChangeCurrentPage(newPage);

			float currTime = PhantomUtil.PhantomGetTimeMS();

			if (!bShowOnAllPages && iCurrentPage != page)
			{
				if (sprite != null)
				{
					sprite.QueueKillParticles(currTime);
				}
			}
		}

		public override void KillParticles(float ftime)
		{
			if (sprite != null)
			{
				sprite.QueueKillParticles(ftime);
			}
		}
    }
}
