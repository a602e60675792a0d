/*
 * Holds a symbol index and a spin count. Clone builds a new instance through the setters, so the
 * copy can be changed without touching the original.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot
{
	public class MorphingSymbolData
	{
		public int i_SymbolIndex;
		public int i_SpinsToSwitch;

		public MorphingSymbolData()
		{
			
		}
		
		public MorphingSymbolData Clone()
		{
			MorphingSymbolData newObj = new MorphingSymbolData();
			newObj.SetSymbolIndex(i_SymbolIndex);
			newObj.SetSpinsToSwitch(i_SpinsToSwitch);
			return newObj;
		}
		
		public void SetSymbolIndex(int newIndex)
		{
			i_SymbolIndex = newIndex;
		}
		
		public void SetSpinsToSwitch(int newSpins)
		{
			i_SpinsToSwitch = newSpins;
		}
	}
}
