/*
 * Treats one rectangle as a clickable area and tests whether a point falls inside it, with points
 * on any edge counted as inside.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyPartyTrain
{
	public class MonopolyButton
	{
		private PhantomRect _pRect;

		public MonopolyButton(PhantomRect pButtonRect)
		{
			_pRect = pButtonRect;
		}
		
		public bool ClickIsInsideButton(PhantomPoint pPoint)
		{
			bool bClickIsInside = false;
			if (pPoint.x >= _pRect.x && pPoint.y >= _pRect.y && pPoint.x <= _pRect.x + _pRect.w && pPoint.y <= _pRect.y + _pRect.h)
			{
				bClickIsInside = true;
			}
			return bClickIsInside;
		}
	}
}
