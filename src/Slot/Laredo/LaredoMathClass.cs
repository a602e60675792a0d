using UnityEngine;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot.Laredo
{
	/// <summary>
	/// Base of the Laredo math models: the reel and pay hooks LaredoSlotGame calls on its
	/// mathModel. Init* install the strips when a mode starts; Set* rebuild them before each spin
	/// (ResetSpinBasedVariables). The free spins a bonus count awards come from PhantomMathModel's
	/// GetNumberOfInitialFreeSpins and GetNumberOfRetriggerFreeSpins.
	/// </summary>
	public abstract class LaredoMathClass : PhantomMathModel
	{
		public abstract void InitReelProbs (SlotReel[] slotReels);
		public abstract void InitFreeSpinReelProbs (SlotReel[] slotReels);
		public abstract void SetReelProbs (SlotReel[] slotReels);
		public abstract void SetFreeSpinReelProbs (SlotReel[] slotReels);
		public abstract void InitSymbolPays (int[,] symbolPays);
	}
}
