/*
 * Makes a paytable symbol animate while the pointer is over it or pressing it on its page. An
 * invisible button tracks the symbol's rect to detect this. A held particle plays once per hover,
 * guarded by bHavePlayedParticleThisMO, and is killed when the hover ends or the page changes.
 */
namespace RENNOTIA.Foundation.Slot
{
    public class HydraPaychartAnimatingSymbol : HydraPaychartElementAnimatingTileMap
    {
		protected HydraPhantomButton button;
		protected PhantomSprite particle;

		protected bool bHavePlayedParticleThisMO;

		/// <summary>
		/// base(null) gives no tile-map sprite, and rect is still the zero rect, so the button and
		/// the symbol need SetRect to be placed.
		/// </summary>
		public HydraPaychartAnimatingSymbol(PhantomSprite symbol)
			: base(null)
		{
			button = new HydraPhantomButton(rect, rect.Center(), null, null, null, null);
			if (symbol != null)
			{
				sprite = symbol;
				sprite.SetMidPosition(rect.Center());
			}
		}

		public virtual void AddParticleToAnimatingSymbol(NewPhantomParticleSystem myParticle)
		{
			if (myParticle != null)
			{
				particle = new PhantomSprite(myParticle);
				particle.SetMidPosition(rect.Center());
			}
		}

		public override void SetRect(PhantomRect rect)
		{
			base.SetRect(rect);
			button.SetMORect(rect);
			if (particle != null)
			{
				particle.SetMidPosition(rect.Center());
			}
		}

		/// <summary>
		/// Runs every frame. Any frame without a hover or click calls StopAnimating, which resets
		/// the tile to 0 and queues particle removal.
		/// </summary>
		public override void Update()
		{
			float currTime = PhantomUtil.PhantomGetTimeMS();

			button.Update();

			if ((bShowOnAllPages || iCurrentPage == page) &&
				(button.IsBeingMousedOver() ||
				button.IsBeingClicked()))
			{
				StartAnimating(currTime);
			}
			else
			{
				StopAnimating(currTime);
			}

			if (particle != null)
			{
				particle.Update();
			}

			base.Update();
		}

		public override void Draw()
		{
			base.Draw();
			if (particle != null)
			{
				particle.Draw();
			}
		}

		/// <summary>
		/// The tile animation restarts only once the sprite's queued actions are done, so calling
		/// this on every hovered frame does not requeue it mid-play.
		/// </summary>
		public override void StartAnimating(float ftime)
		{
			if((sprite != null) &&
				(sprite.ActionsComplete()))
			{
				base.StartAnimating(ftime);
			}

			if ((particle != null) &&
				(!bHavePlayedParticleThisMO))
			{
				particle.QueueStartAnimation(ftime);
				bHavePlayedParticleThisMO = true;
			}
		}

		public override void StopAnimating(float ftime)
		{
			base.StopAnimating(ftime);

			if(sprite != null)
			{
				sprite.SetCurrentTile(0);
			}

			if (particle != null)
			{
				particle.QueueKillParticles(ftime);
				bHavePlayedParticleThisMO = false;
			}
		}

		/// <summary>
		/// Stops whenever the new page differs from page, even for a symbol shown on all pages.
		/// </summary>
		public override void ChangeCurrentPage(int newPage)
		{
			base.ChangeCurrentPage(newPage);

			float currTime = PhantomUtil.PhantomGetTimeMS();

			if (iCurrentPage != page)
			{
				StopAnimating(currTime);
			}
		}
    }
}
