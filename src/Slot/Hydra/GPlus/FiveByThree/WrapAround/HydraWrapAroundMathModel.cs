namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.WrapAround {
	/// <summary>
	/// Math model for wrap around.
	/// </summary>
	public abstract class HydraWrapAroundMathModel : PhantomMathModel {
		
		//CTOR
		public HydraWrapAroundMathModel(){
			//Reel probs for base and free spins
			iReelProbs = new int[2][][];
			// Index 0 holds the base game reel probabilities and index 1 holds the free spins
			// ones. The inner arrays are filled elsewhere.
			iReelProbsCopy = new int[2][][];
		}

		/// <summary>
		/// Gets the reel probs for set.
		/// </summary>
		/// <returns>The reel probs for set.</returns>
		/// <param name="iSetID">The reel set ID.</param>
		public int[][] GetReelProbsForSet(int iSetID){
			// iSetID must be 0 or 1.
			return iReelProbs[iSetID];
		}

		public virtual int GetRevealSymbolIndex(bool bDoingFreeSpins){
			return 0; //Default, override to implement
		}

	}
}
