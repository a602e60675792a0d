using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
		// Small class to represent a set of combos . .
		public class PhantomComboSet
		{	
			/// <summary>
			/// Stays null until SetIdentifier is called.
			/// </summary>
			string str_Identifier = null;                          //Optional string to name group
		
			public PhantomComboSet()
			{
			}
			
			//Identifiers are useful for finding a particular set of combos
			public void SetIdentifier( string id )
			{
				str_Identifier = id;
			}
				
			public string GetIdentifier()
			{
				return str_Identifier;	
			}
		}
}
