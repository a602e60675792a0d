/*
 * Runs the math for the bonus wheel and a pick-em that sets the free-spin count and multiplier.
 * Both are rolled in the base game from weight and value tables registered by key in the
 * constructor. RollForFreeSpinPickemPrizes builds and shuffles a prize pool. SetPickemPrizeOutcome
 * then draws from that pool until the pick-em is decided and stores the winning type, spins,
 * multiplier and pick count. A media controller reads a clone of the pool together with these
 * getters to replay the same picks on screen.
 */
using System.Linq;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.QuickHitPlatinumPlusTripleBlazing7sHD {
	public class QuickHitPlatinumPlusTripleBlazing7sHDMathModel : HydraPhantomMathModel {
		public bool																	bCHEATSetWheelToFreeSpins;

		protected int																iBonusWheelStop;
		protected int																iBonusWheelValue;

		protected int																iInitialFreeSpins;
		protected int																iFreeSpinsMultiplier;
		protected int																iWinningPickemPrizeType;

		protected PhantomPickemPrizeList											ppplFreeSpinPickems;
		protected int																iTotalPicksMade;
		private const string														WK_WHEEL_STOPS = "WheelStopWeights";
		private const string														WK_PICKEM_PRIZES = "PickemPrizeWeights";

		private const string														VK_WHEEL_VALUES = "WheelValues";
		private const string														VK_PICKEM_NUM_SPINS = "PickemFreeSpins";
		private const string														VK_PICKEM_MULTIPLIER = "PickemMultiplier";

		private const string														VK_MIXED_SEVENS_PAY = "MixedSevensPay";
		private const string														VK_MIXED_BAR_PAY = "MixedBarPay";

		private const string														VK_QH_BASE_SCATTER_PAY = "QuickHitBaseScatterPay";
		private const string														VK_QH_FS_SCATTER_PAY = "QuickHitFreeScatterPay";

		public int																	iCHEATBonusWheelStop = -1;

		/// <summary>
		/// Every key added here must be present in the loaded math data, because the roll methods
		/// look tables up by these names.
		/// </summary>
		public QuickHitPlatinumPlusTripleBlazing7sHDMathModel() : base(){
			sReelProbKeys.Add("Main");
			sReelProbKeys.Add("Free");

			sWeightKeys.Add(WK_WHEEL_STOPS);
			sWeightKeys.Add(WK_PICKEM_PRIZES);

			sValueKeys.Add(VK_WHEEL_VALUES);
			sValueKeys.Add(VK_PICKEM_NUM_SPINS);
			sValueKeys.Add(VK_PICKEM_MULTIPLIER);
			sValueKeys.Add(VK_MIXED_SEVENS_PAY);
			sValueKeys.Add(VK_MIXED_BAR_PAY);
			sValueKeys.Add(VK_QH_BASE_SCATTER_PAY);
			sValueKeys.Add(VK_QH_FS_SCATTER_PAY);

			ppplFreeSpinPickems = new PhantomPickemPrizeList();
		}


		// Wheel Bonus Stuff
		protected override int[][][] SetHydraClumpSymbols(bool bDoingFreeSpins){
			// Wheel and pick-em are rolled only outside free spins, so the outcome rolled in the
			// base game stays fixed for the whole free-spin round.
			if(!bDoingFreeSpins){
				RollForBonusWheel();
				RollForFreeSpinPickemPrizes();
			}
			return base.SetHydraClumpSymbols(bDoingFreeSpins);
		}

		public override int[] GetHydraSymbolPays(int iSymbolType){
			// Symbol types 10 and 11 take their pays from the base and free-spin scatter tables;
			// every other type falls through to the base model.
			switch(iSymbolType){
				case 10: return GetArrayList(VK_QH_BASE_SCATTER_PAY).ToArray();
				case 11: return GetArrayList(VK_QH_FS_SCATTER_PAY).ToArray();
				default: return base.GetHydraSymbolPays(iSymbolType);
			}
		}

		public override int GetNumberOfInitialFreeSpins(int nBonusSymbols){
			// Only exactly three bonus symbols award the pick-em spins; any other count, four
			// included, gives 0.
			return (nBonusSymbols == 3 ? iInitialFreeSpins : 0);
		}

		protected void RollForBonusWheel(){
			// A non-negative iCHEATBonusWheelStop replaces the weighted roll.
			// bCHEATSetWheelToFreeSpins overrides both with stop 13.
			iBonusWheelStop = (iCHEATBonusWheelStop > -1 ? iCHEATBonusWheelStop : GetWeightTable(WK_WHEEL_STOPS).GetRandomID());
			if(bCHEATSetWheelToFreeSpins){
				iBonusWheelStop = 13;
			}
			iBonusWheelValue = GetArrayListValueAt(VK_WHEEL_VALUES, iBonusWheelStop);
		}


		// Pickem/Cardpick Stuff
		protected void RollForFreeSpinPickemPrizes(){
			ppplFreeSpinPickems.Clear();

			// The pool holds as many entries of each prize type j as its weight. For example,
			// weights 2 and 5 give two type-0 entries and five type-1 entries. Each entry carries
			// the spin value for j, and weight IDs are assumed to run from 0 to n-1.
			int iNumPrizeTypes = GetWeightTable(WK_PICKEM_PRIZES).GetNumberOfItems();
			for(int j=0; j<iNumPrizeTypes; ++j){
				int iWeight = GetWeightTable(WK_PICKEM_PRIZES).GetWeightForUniqueID(j);
				for(int i=0; i < iWeight; ++i){
					ppplFreeSpinPickems.AddPrize(GetArrayListValueAt(VK_PICKEM_NUM_SPINS, j), j);
				}
			}

			ppplFreeSpinPickems.Shuffle();

			SetPickemPrizeOutcome();
		}

		protected void SetPickemPrizeOutcome(){
			// Seven counters, so prize types must lie between 0 and 6.
			int[] aiPrizeTypeTotal = new int[7]{0,0,0,0,0,0,0};
			int iWinningPrizeType = 0;
			int iWinningPrizeCount = 0;
			int iFreeSpinsPrizeCount = 0;
			iTotalPicksMade = 0;

			// Picks go on until the leading type's count plus the number of type-0 picks reaches
			// 3. Ties go to the lower type. For example, picks 3,0,3 lead with 3 (1), then 0 (1,
			// the tie goes to the lower type), then 3 (2); the free-spin count is 1, so 2+1=3
			// stops the loop.
			while((iWinningPrizeCount + iFreeSpinsPrizeCount) < 3){
				++iTotalPicksMade;
				PhantomPickemPrize ppPrizeAward = ppplFreeSpinPickems.GetNext();
				aiPrizeTypeTotal[ppPrizeAward.iPrizeType] = aiPrizeTypeTotal[ppPrizeAward.iPrizeType] + 1;
				if(ppPrizeAward.iPrizeType == 0){
					++iFreeSpinsPrizeCount;
				}
				if(aiPrizeTypeTotal[ppPrizeAward.iPrizeType] > iWinningPrizeCount || (aiPrizeTypeTotal[ppPrizeAward.iPrizeType] == iWinningPrizeCount && ppPrizeAward.iPrizeType < iWinningPrizeType)){
					iWinningPrizeType = ppPrizeAward.iPrizeType;
					iWinningPrizeCount = aiPrizeTypeTotal[iWinningPrizeType];
				}
			}

			iWinningPickemPrizeType = iWinningPrizeType;
			// Spins are the winner's value plus the type-0 value once per type-0 pick. With picks
			// 3,0,3 that is spins[3] + spins[0]×1.
			iInitialFreeSpins = GetArrayListValueAt(VK_PICKEM_NUM_SPINS, iWinningPrizeType) + (GetArrayListValueAt(VK_PICKEM_NUM_SPINS, 0) * iFreeSpinsPrizeCount);
			iFreeSpinsMultiplier = GetPickemPrizeFSMultiplier(iWinningPrizeType);

			ppplFreeSpinPickems.Reset();
		}



		public int GetWinningPickemPrizeType(){
			return iWinningPickemPrizeType;
		}

		public PhantomPickemPrizeList GetFreeSpinPickemPrizeList(){
			// A clone is returned, so a caller stepping through it with GetNext does not move this
			// model's list.
			return ppplFreeSpinPickems.Clone();
		}

		public int GetPickemPrizeResultingFreeSpins(){
			return iInitialFreeSpins;
		}

		public int GetPickemPrizeResultingMultiplier(){
			return iFreeSpinsMultiplier;
		}

		public int GetPickemPrizeTotalPicksMade(){
			return iTotalPicksMade;
		}

		public int GetPickemPrizeFSMultiplier(int iPrizeType){
			return GetArrayListValueAt(VK_PICKEM_MULTIPLIER, iPrizeType);
		}


		public int[] GetMixedSevensPay(){
			return GetArrayList(VK_MIXED_SEVENS_PAY).ToArray();
		}

		public int[] GetMixedBarsPay(){
			return GetArrayList(VK_MIXED_BAR_PAY).ToArray();
		}

		public int GetBonusWheelStop(){
			return iBonusWheelStop;
		}

		public int GetBonusWheelValue(){
			return iBonusWheelValue;
		}
	}
}
