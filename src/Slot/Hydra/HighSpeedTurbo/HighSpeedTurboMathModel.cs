/*
 * Runs the free-spin, turbo and cop states of a slot game and the payout multiplier tied to them.
 * Each spin goes through DoFSLogic, which applies the pending multiplier increment and then moves
 * iGameState. Each state assignment recomputes that increment, so a change made on one spin alters
 * the multiplier on the next. The state also picks the reel set, and both multiplier hooks return
 * the multiplier truncated to int.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.HighSpeedTurbo
{
    /// <summary>
    /// OverDrive Math Model
    /// </summary>
    public class HighSpeedTurboMathModel : HydraPhantomMathModel	
    {
		//debug to use to cut out base.
		public bool bTestBaseGameOnly;

		private const int BASE = 0;
		private const int TURBO = 1;
		private const int FS_NO_COP = 2;
		private const int FS_COP = 3;

		private const long PROG_WILD_PAY = 10000;
		private const int PROG_WILD_LINE = 0;
		private const long NON_PROG_WILD_PAY = 4000;
	
			
		private int iFreeSpinCount;
		private int iTurboSpins;

		protected bool bDoingFreeSpins;
		
		/// <summary>
		/// Listed in state order, so each name's index equals its state constant, e.g. FSCop is
		/// FS_COP 3.
		/// </summary>
		private string[] sReelSets = {"Main", "Turbo", "FSNoCop", "FSCop"};
		private int _iGameState;
        private double _iMultiplier = 1;
        private double _iMultInc = 1;

        public HighSpeedTurboMathModel()
		{
			bEvaluatePayoutsInMathModel = true;
			
			foreach(string reelString in sReelSets)
			{
				sReelProbKeys.Add(reelString);
			}
			
			sWeightKeys.Add("FSSpins");
			iActiveSets[0] = BASE;
			
		}	
		
        private double iMultiplier
		{
			set
			{
				_iMultiplier = (value <= 8) ? value : 8;
			}
            get
			{
				return _iMultiplier;
			}
		}
		
		/// <summary>
		/// Read-once: the getter returns the stored increment and resets it to 1, so only the first
		/// multiply after a state change uses it.
		/// </summary>
		private double iMultInc
		{
			set
			{
				_iMultInc = value;
			}
			get
			{
				double result = _iMultInc;
				_iMultInc = 1;
				return result;
			}
		}
		
		/// <summary>
		/// Every assignment, even of the same state, recomputes the increment from the current
		/// multiplier.
		/// </summary>
		private int iGameState 
		{
			set
			{ 
				_iGameState = value;
				UpdateMultInc(_iGameState);
			}
			get
			{
				return _iGameState;
			}
		}

	#region Abstract functions
		
		
		
		/// <summary>
		/// Subclass: Since bEvaluatePayoutsInMathModel is true let's pass ourselvs the extra params, our math model.
        /// </summary>
		public override void InitMathVars () 
		{
			//=== FORCE EVALUATES PAYOUTS IN RESULT GENERATOR ========================
			base.InitMathVars();
			
			//=== CACHE HACKERY, you won't have to do this if you are using this math model!! ======
			//overwrite the result generation stack(The init function in the base class sets the stack up for you, you aren't supposed to do this!!!!)
			resultGenerator = new List<HydraPhantomMathModel.FrameGenrator>()
			{
				SpinGenerator,
				DoFSLogic,
				PayGenerator
			}; 
		}
		
		private bool IsCopOnCenterLine(PayWindow pwTemp, int iSymbol)
		{
			int FS_PAY_WINDOW_REEL = 2; // middle reel
			int FS_PAY_WINDOW_ROW = 1; // middle row
			
			bool retBool = false;
			
			if (pwTemp.iWindow[FS_PAY_WINDOW_REEL][FS_PAY_WINDOW_ROW] == iSymbol)
			{
				retBool = true;
			}
			
			return retBool;
		}
		
		protected Frame DoFSLogic(Frame spinFrameIn)
		{

			PayWindow result = new PayWindow(new int[3], -1);
			result = ((SpinResult)spinFrameIn.fFrame[0]).pwPayWindow;
			
			// Consumes the increment queued by the previous spin's state change: at multiplier 2,
			// entering TURBO queued 2, so this becomes 4.
			iMultiplier *= iMultInc;

            //Cheat Cop.
            if (bSpinIsCheated && iGameState != TURBO && IsCopOnCenterLine(result, HighSpeedTurboSlotEnums.SYMBOL_BONUS_END_SYMBOL))
			{
				iFreeSpinCount = 0;
				iGameState = FS_COP;
                UpdateMultInc(BASE); //Have to set the FSWash Mult??
			}
			
			//GOING INTO BONUS GAME ... BASE
			if(iGameState == BASE && !bTestBaseGameOnly)
			{
				if(result.GetSymbolCount(HighSpeedTurboSlotEnums.SYMBOL_BONUS) > 0)
				{
					// The weighted FSSpins draw sets how many FS_NO_COP spins run before the cop
					// state.
					iFreeSpinCount = GetWeightTable("FSSpins").GetRandomID() ;
					iGameState = FS_NO_COP;	
				}
			}
			else if(iGameState == FS_NO_COP)
			{
				iFreeSpinCount --;
				
				if(iFreeSpinCount == 0)
				{
					iGameState = FS_COP;
				}
				CheckforTurboMode(result);
			}
			
			else if(iGameState == TURBO)
			{
				iTurboSpins --;
				
				if(iTurboSpins == 0)
				{
					if(iFreeSpinCount == 0)
					{
						iGameState = FS_COP;
					}
					else
					{
						iGameState = FS_NO_COP;
					}
				}
				CheckforTurboMode(result);
			}
			else if (iGameState == FS_COP)
			{
				iGameState = BASE;
			}
			
			bSpinIsCheated = false;
			
			return spinFrameIn;
		}
		
		
        /// <summary>
        /// Each increment makes the next multiply land on a fixed value: BASE gives 1/m, resetting
        /// to 1; free-spin states give 2/m, e.g. 8 × 2/8 = 2; TURBO doubles, capped at 8 by the
        /// setter.
        /// </summary>
        protected void UpdateMultInc(int iGameState)
		{
			switch (iGameState)
			{
				case BASE :
					iMultInc = 1 / iMultiplier;
					break;
				case FS_COP :
				case FS_NO_COP :
					iMultInc = 2 / iMultiplier ;
					break;
				case TURBO :
					iMultInc = 2;
					break;
			}
		}
		
		protected void CheckforTurboMode(PayWindow pwTemp)
		{
			if(pwTemp.GetSymbolCount(HighSpeedTurboSlotEnums.SYMBOL_BONUS) > 0)
			{
				iGameState = TURBO;
				iTurboSpins = 3;
			}
		}
		
		protected override long GetPayForPayline(List<int> iPossiblePayCombos, int iPayline, bool bIsPatternPay = false)
		{
			long result = base.GetPayForPayline(iPossiblePayCombos, iPayline, bIsPatternPay);
			
			if(result == PROG_WILD_PAY)
			{
                if(iPayline != PROG_WILD_LINE || iGameState != BASE)
				{
					result = NON_PROG_WILD_PAY;
				}
			}
			
			return result;
		}
		
		/// <summary>
		/// Ignores the requested reel set and uses the game state, relying on sReelSets order.
		/// </summary>
		protected override int GetRandomStopForReel(int iReelSetId, int iReel)
		{
			return base.GetRandomStopForReel(iGameState, iReel);
		}
		
		protected override int GetMultiplierForPaylinePayout (int iPaylineIndex, List<int> lSymbolsIn)
		{
			return (int)iMultiplier;
		}
		
		protected override int GetMultiplierForScatterPayout (int iScaterIndex)
		{
			return (int)iMultiplier;
		}
		
		#endregion
		
		public int GetCurrentMultiplier()
		{	
			return (int)iMultiplier;
		}
		
		public int GetGameState()
		{	
			return iGameState;
		}
		
		/// <summary>
		/// Queues a drop of the multiplier to 2 and sets FS_COP, so the next DoFSLogic call returns
		/// to BASE.
		/// </summary>
		public void KillFreeSpins()
		{	
			iFreeSpinCount  = 1;
			iTurboSpins = 0;
			UpdateMultInc (FS_NO_COP);
			iGameState = FS_COP;
		}
		
		public void CheateTurboOverboost()
		{	
			iFreeSpinCount  = 3;
			iTurboSpins = 3;
			UpdateMultInc(TURBO);
		}


       
    }
}
