/*
 * Holds one word-wrapped payout text that is drawn only while the current page equals its page.
 * iCurrentPage starts at -1, so nothing is drawn before the first ChangeCurrentPage for a
 * non-negative page.
 */
namespace RENNOTIA.Foundation.Slot
{
    public class HydraPaychartDynamicPayout
    {
		protected PhantomWordWrapText wrText;
		protected int iPage;

		protected int iCurrentPage = -1;

		public HydraPaychartDynamicPayout()
		{
			iPage = 0;
		}

		public virtual void SetText(PhantomWordWrapText wrText)
		{
			this.wrText = wrText;
		}

		public virtual void SetPageToDraw(int iPage)
		{
			this.iPage = iPage;
		}

		public virtual int GetPage()
		{
			return iPage;
		}

		public virtual void ChangeCurrentPage(int newPage)
		{
			iCurrentPage = newPage;
		}

		public virtual void Update()
		{
			if (wrText != null)
			{
				wrText.Update();
			}
		}

		public virtual void Draw()
		{
			if (iCurrentPage == iPage &&
				wrText != null)
			{
				wrText.Draw();
			}
		}
    }
}
