using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
		// Small class to represent a set of combos . .
		public class PhantomCountScatterComboSet : PhantomComboSet
		{
			//The list of scatter combos . .
			PhantomArrayList<PhantomCountScatterCombo> pListCombos = new PhantomArrayList<PhantomCountScatterCombo>();               
			
			public PhantomCountScatterComboSet()
			{
			}
			
			/// <summary>
			/// Returns the live list, not a copy, so callers that change it change this set.
			/// </summary>
			public PhantomArrayList<PhantomCountScatterCombo> GetListCombos()
			{
				return pListCombos;	
			}
			
			public void AddCombo( PhantomCountScatterCombo pCombo )
			{
				pListCombos.Add( pCombo );	
			}
		}
}
