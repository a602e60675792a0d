using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	// Represents a combo of symbols
	public class PhantomCombo
	{		
		// identifiers set by the source of the combos
		protected int comboID;       // the id of this combo
		protected int groupID;       // the group to which this combo belongs		
		
		// pay information/strategy
		protected long comboValue;   // symbol combination payout value --- this becomes the credits won for the WinningLineInfo that represents this combo
						  		
		// Actual set of symbols that make up the combo
		protected PhantomArrayList<PhantomMathSymbol> pListSymbols = new PhantomArrayList<PhantomMathSymbol>();

		
		// Constructor
		public PhantomCombo(int comboId, int groupID, long payoutValue)
		{
			this.comboID = comboId;
			this.groupID = groupID;
			this.comboValue = payoutValue;
		}
		
		public PhantomCombo()
		{
		}
		
		// ToString override for debuging
		public override string ToString()
		{
			string outputStr = string.Empty;
			
			//Loop through and add all symbols . . .			
			outputStr += "\t\t\tSYMBOLS IN COMBO:  ";
			for( int i = 0; i < pListSymbols.Size(); ++i )
			{
				outputStr += pListSymbols[i].ToString() + "\t";	
			}	
			outputStr += "\n";
			
			string str2 = "\t\t\t\t";
			str2 += "Combo ID: " + this.comboID.ToString() + "\t";
			str2 += "Group ID: " + this.groupID.ToString() + "\t";
			str2 += "Combo Value: " + this.comboValue.ToString() + "\t";
			
			string str = string.Empty;
			
			str += outputStr + str2 + "\n";
			
			return str;
		}
		// end override
		
		// Checks if this input combo is a unique combo . .
		public bool IsNull()
		{
			// A combo counts as null only when id, group and value are all -1; the parameterless
			// constructor leaves them at 0, which is not null.
			return( this.comboID == -1 && this.groupID == -1 && this.comboValue == -1 );	
		}

		
		// Needed since we are overriding the equals method
		public static bool operator == ( PhantomCombo lhs, PhantomCombo rhs )
	    {
			// Casting to object avoids calling this operator again, which would recurse without
			// end.
			if ( (object)lhs == null )
			{
				return (object)rhs == null;
			}
	        return lhs.Equals( rhs );
	    }

	    public static bool operator != ( PhantomCombo lhs, PhantomCombo rhs )
	    {
			// Two null operands are equal, so != is false only when both are null.
			if ( (object)lhs == null )
			{
				return (object)rhs != null;
			}
	        return !lhs.Equals( rhs );
	    }
		
		public override bool Equals ( object obj )
		{
			if ( obj == null )
            {
                return false;
            }
			
			PhantomCombo objAs = obj as PhantomCombo;
			if ( (object)objAs == null )
			{
				return false;
			}

			// Combos are equal only when ids, group, payout value and the symbol lists all match.
			return this.comboID == objAs.comboID && this.groupID == objAs.groupID && this.comboValue == objAs.comboValue && this.pListSymbols.Equals(objAs.pListSymbols);
		}
		
		public bool Equals ( PhantomCombo pCombo )
		{
			if ( (object)pCombo == null )
            {
                return false;
            }
			
			return this.comboID == pCombo.comboID && this.groupID == pCombo.groupID && this.comboValue == pCombo.comboValue && this.pListSymbols.Equals(pCombo.pListSymbols);
		}
		
		public override int GetHashCode ()
        {
            // XOR of the same fields used by Equals, so equal combos give equal hashes as long as
            // the symbol list hashes consistently.
            return this.comboID ^ this.groupID ^ this.comboValue.GetHashCode() ^ this.pListSymbols.GetHashCode();
        }
		
		public void AddSymbol(PhantomMathSymbol newSymbol)
		{
			this.pListSymbols.Add(newSymbol);
		}
		
		public int GetComboListSize()
		{
			return this.pListSymbols.Size();	
		}
		
		public void SetPayoutValue( long payoutValue )
		{
			this.comboValue = payoutValue;	
		}
		 
		public long GetPayoutValue()
		{
			return this.comboValue;	
		}
		
		public PhantomMathSymbol GetSymbol( int index )
		{
			// No range check here; index must lie within 0 to GetComboListSize() - 1.
			return this.pListSymbols[index];	
		}
	}
}
