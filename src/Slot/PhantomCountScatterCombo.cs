using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	// A combo used for line counting scatter games . . .
	public class PhantomCountScatterCombo : PhantomCombo
	{
		//Constructor
		public PhantomCountScatterCombo( int comboId, int groupID, long payoutValue ) : base ( comboId, groupID, payoutValue )
		{
		}
	}
}
