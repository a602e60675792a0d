/*
 * Base paytable element: a sprite with a rect and a page. It is drawn and offset only when it is
 * shown on all pages or the current page matches. Subclasses build the sprite from a texture, tile
 * map or particle system and fill in the empty animation hooks.
 */
namespace RENNOTIA.Foundation.Slot
{
    public class HydraPaychartElement
    {
		protected PhantomSprite sprite;
		protected PhantomRect rect;
		protected int page;
		protected bool bShowOnAllPages;

		/// <summary>
		/// The value -1 hides page-bound elements until the first ChangeCurrentPage.
		/// </summary>
		protected int iCurrentPage = -1;

		public HydraPaychartElement()
		{
			rect = new PhantomRect(0, 0, 0, 0);
			page = 0;
		}

		public virtual void SetSprite(PhantomSprite sprite)
		{
			this.sprite = sprite;
		}

		public virtual void SetRect(PhantomRect rect)
		{
			this.rect = rect;

			if (sprite != null)
			{
				sprite.SetMidPosition(rect.Center());
			}
		}

		public virtual void SetPageToDraw(int iPage)
		{
			page = iPage;
		}

		public virtual int GetPage()
		{
			return page;
		}

		public virtual void SetShowOnAllPages(bool showOnAllPages)
		{
			bShowOnAllPages = showOnAllPages;
		}

		public virtual bool GetShowOnAllPages()
		{
			return bShowOnAllPages;
		}

		public virtual void StartAnimating(float ftime)
		{

		}

		public virtual void StopAnimating(float ftime)
		{

		}

		public virtual void ChangeCurrentPage(int newPage)
		{
			iCurrentPage = newPage;
		}

		public virtual void Update()
		{
			if (sprite != null)
			{
				sprite.Update();
			}
		}

		public virtual void Draw()
		{
			if (bShowOnAllPages ||
				iCurrentPage == page)
			{
				if (sprite != null)
				{
					sprite.Draw();
				}
			}
		}

		/// <summary>
		/// Adds the offset to the sprite's present centre, so the shift is relative to where the
		/// sprite already is.
		/// </summary>
		public virtual void UpdateOffset(PhantomPoint offsetPoint)
		{
			if (bShowOnAllPages ||
				iCurrentPage == page)
			{
				if (sprite != null)
				{
					PhantomPoint currentPos = sprite.GetMidPosition();
					currentPos.x += offsetPoint.x;
					currentPos.y += offsetPoint.y;
					sprite.ModifyMidPosition(currentPos);
				}
			}
		}

		/// <summary>
		/// rect takes toRect at once, while the sprite reaches it only after duration.
		/// </summary>
		public virtual void QueueMove(float fTime, PhantomRect fromRect, PhantomRect toRect, float duration)
		{
			rect = toRect;
			if (sprite != null)
			{
				sprite.QueueMove(fTime, fromRect.Center(), toRect.Center(), duration);
			}
		}

		public virtual void ClearActionsQueue()
		{
			if (sprite != null)
			{
				sprite.ClearActionsQueue();
			}
		}

		public virtual PhantomRect GetRect()
		{
			return rect;
		}

		/// <summary>
		/// Does nothing here; the particle-system subclass overrides it.
		/// </summary>
		public virtual void KillParticles(float ftime)
		{

		}
    }
}
