using UnityEngine;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot.CirqueDuMasquerade
{
	/// <summary>
	/// Abstract, so each concrete game's math class must implement every reel and pay hook below.
	/// </summary>
	public abstract class CirqueDuMasqueradeMathClass : PhantomMathModel
	{
		//The math class would have functions to be Initialized when first start a new game or loading a game
		//reel generation
		public abstract void InitReelProbs (SlotReel[] slotReels);
		/// <summary>
		/// Free spins have their own init and set hooks, separate from normal spins.
		/// </summary>
		public abstract void InitFreeSpinReelProbs (SlotReel[] slotReels);
		public abstract void SetReelProbs (SlotReel[] slotReels);
		public abstract void SetFreeSpinReelProbs (SlotReel[] slotReels);
		//symbol pays
		public abstract void InitSymbolPays (int[,] symbolPays);
	}
}
