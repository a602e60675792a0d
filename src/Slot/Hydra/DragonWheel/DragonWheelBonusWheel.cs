/*
 * Runs one wheel bonus as a frame-driven state machine. InitBonus sets the spin count and
 * multiplier from the triggering symbol and draws the stops for all spins up front. UpdateLogic
 * then steps through intro, button, click, spin and stop, looping back to the button for each
 * extra spin, and EndBonus totals the prize. Controller animations return durations that are
 * queued on pTimer, and UpdateLogic returns early until they finish. With insta-spins on, nothing
 * is queued and no click is needed.
 */
using System;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.DragonWheel
{
	public class DragonWheelBonusWheel
	{
		DragonWheelMediaController 					_pDWController;
		DragonWheelMathModel 						_pDWMathModel;
		
		/// <summary>
		/// One stop per spin, three at most; the values persist from one bonus to the next.
		/// </summary>
		private int[] 								iWheelIndices = new int[3];
		
		private int 								_iCurrentBonusState;
		private int 								_iBonusType;
		
		private int iSpins = 0;
		private int iMultiplier = 0;
		
		private long								m_iBetPerLine;
		
		private CoordLoader 						_cl_DW;	
		
		private int									iSpin;
		
		HydraSlotCelebrations 						pHydraSlotCelebrationsManager_CelebrationsManager;
		PhantomSprite 								pTimer = new PhantomSprite();
		
		private bool _bInstaSpinsEnabled;
		
		/// <summary>
		/// Flow: INITIAL, TRANS_IN, BUTTON, CLICK_TO_CONTINUE, WHEEL_SPIN, WHEEL_STOP, then either
		/// BUTTON again or TRANS_OUT and END.
		/// </summary>
		const int BONUS_INITIAL				 = 90;
		const int BONUS_TRANS_IN			 = 91;	
		const int BONUS_CLICK_TO_CONTINUE	 = 92;	
		const int BONUS_WHEEL_SPIN			 = 93;	
		const int BONUS_TRANS_OUT			 = 94;		
		const int BONUS_END					 = 95;	
		const int BONUS_BUTTON				 = 96;	
		const int BONUS_WHEEL_STOP			 = 97;
		
		public DragonWheelBonusWheel(DragonWheelMediaController pDWController, DragonWheelMathModel pDWMathModel, HydraSlotCelebrations pCeleb, bool bInstaSpinning)
		{
			_pDWMathModel			= pDWMathModel;
			_pDWController			= pDWController;
			pHydraSlotCelebrationsManager_CelebrationsManager = pCeleb;
			
			_bInstaSpinsEnabled		= bInstaSpinning;
		}
		
		/// <summary>
		/// True only once the outro queued in TRANS_OUT has finished, not merely on reaching
		/// BONUS_END.
		/// </summary>
		public bool IsFinished
		{
			get{ return _iCurrentBonusState == BONUS_END && pTimer.ActionsComplete();}
		}
		
		public void InitBonus(float fTime, long iBetPerLine, int iBonusType, int iCheatStop)	
		{
			_iCurrentBonusState = BONUS_INITIAL;
			
			m_iBetPerLine = iBetPerLine;
			
			_iBonusType = iBonusType;
			
			iSpin = 0;
			
			// A bonus type not listed here leaves iSpins and iMultiplier as set by the previous
			// bonus, or 0 on the first bonus.
			switch(_iBonusType)
			{
				case DragonWheelMathModel.Symbol_BonusA:
					iSpins = 1;
					iMultiplier = 1;
					break;
					
				case DragonWheelMathModel.Symbol_BonusB:
					iSpins = 2;
					iMultiplier = 1;
					break;
					
				case DragonWheelMathModel.Symbol_BonusC:
					iSpins = 3;
					iMultiplier = 1;
					break;
					
				case DragonWheelMathModel.Symbol_WheelB:
					iSpins = 1;
					iMultiplier = 2;
					break;		
			}
			
			if(!_bInstaSpinsEnabled)
			{
				_pDWController.InitMediaController(iBetPerLine);
			}
			
			if(iCheatStop == -1)
			{
				for(int i = 0; i < iSpins; ++i)
				{
					iWheelIndices[i] = _pDWMathModel.GetNextWheelStop();
				}
			}
			else
			{
				// Draws stops until GetNextWheelStop returns iCheatStop. A slot still holding that
				// value from an earlier bonus is kept without a draw.
				for(int i = 0; i < iSpins; ++i)
				{
					while(iWheelIndices[i] != iCheatStop)
					{
						iWheelIndices[i] = _pDWMathModel.GetNextWheelStop();
					}
				}
			}
		}
		
		public void UpdateLogic()
		{
			pHydraSlotCelebrationsManager_CelebrationsManager.UpdateAccumulator();	
			
			pTimer.Update();
			
			float fTime = 0.0f;
			
			float fTimeMS = PhantomUtil.PhantomGetTimeMS();
			
			if(!pTimer.ActionsComplete())
			{
				return;
			}
			
			switch(_iCurrentBonusState)
			{
				case BONUS_INITIAL:
					_iCurrentBonusState = BONUS_TRANS_IN;
					break;
					
				case BONUS_TRANS_IN:
				
					if(!_bInstaSpinsEnabled)
					{
						pTimer.QueueDummyAction(fTimeMS, _pDWController.PerformIntroAnimation(fTimeMS));
					}

					_iCurrentBonusState = BONUS_BUTTON;
					break;
				
				case BONUS_BUTTON:
					
					if(!_bInstaSpinsEnabled)
					{
						pTimer.QueueDummyAction(fTimeMS, _pDWController.PerformButton(fTimeMS));
					}
					
					_iCurrentBonusState = BONUS_CLICK_TO_CONTINUE;
					break;
					
				case BONUS_CLICK_TO_CONTINUE:
					// Waits for a mouse press unless insta-spins skip the prompt.
					if(PhantomUtil.IsMouseButtonDown() || _bInstaSpinsEnabled)
					{
						
						if(!_bInstaSpinsEnabled)
						{
							pTimer.QueueDummyAction(fTimeMS, _pDWController.PerformClick(fTimeMS));
						}
						
						_iCurrentBonusState = BONUS_WHEEL_SPIN;
					}
					break;
				
				case BONUS_WHEEL_SPIN:
					
					if(!_bInstaSpinsEnabled)
					{
						pTimer.QueueDummyAction(fTimeMS, _pDWController.PerformSpin(fTimeMS, GetDegreeForIndex(iWheelIndices[iSpin])));
					}
					
					_iCurrentBonusState = BONUS_WHEEL_STOP;
					break;
					
				case BONUS_WHEEL_STOP:
					if(!_bInstaSpinsEnabled)
					{
						fTime = _pDWController.PerformStop(fTimeMS);
						pTimer.QueueDummyAction(fTimeMS, fTime);
					}
					
					_iCurrentBonusState = BONUS_TRANS_OUT;
					
					// The countup amount is the wheel prize times bet per line, without
					// iMultiplier, which only EndBonus applies. With insta-spins, fTime stays 0,
					// so the countup gets zero duration.
					pHydraSlotCelebrationsManager_CelebrationsManager.DoPrePayCountup(_pDWMathModel.GetPrizeForWheelStop(iWheelIndices[iSpin]) * m_iBetPerLine, fTime*0.5f , fTimeMS);
					
					// If spins remain, the machine goes back to BUTTON for the next stop; the
					// countup above has already used the current index.
					if(iSpin < (iSpins-1))
					{
						_iCurrentBonusState = BONUS_BUTTON;
						iSpin++;
					}
					
					break;
					
				case BONUS_TRANS_OUT:
					if(!_bInstaSpinsEnabled)
					{
						pTimer.QueueDummyAction(fTimeMS, _pDWController.PerformOutro(fTimeMS));
					}
					
					_iCurrentBonusState = BONUS_END;
					break;
			}
		}
		
		/// <summary>
		/// Picks a random angle in the middle 60% of the stop's segment. The index is reversed
		/// against 22 segments of about 16.36 degrees each and shifted by -90. Example: index 5
		/// becomes 17, giving a range from about 191.5 to 201.3 degrees.
		/// </summary>
		public float GetDegreeForIndex(int iIndex)
		{
			float fMin;
			float fMax;
			
			int iCount = 22;
			
			iIndex = iCount - iIndex;
			
			fMin = (iIndex + 0.2f) * (360f/iCount) - 90;
			fMax = (iIndex + 0.8f) * (360f/iCount) - 90;
			
			float fRand = UnityEngine.Random.Range(fMin, fMax);

			return fRand;
		}
		
		public void UpdateGraphics()
		{
			_pDWController.Update();
		}
		
		public void DrawGraphics()
		{
			_pDWController.Draw(); 
		}
		
		public void Reset()
		{
	
		}

		/// <summary>
		/// Sums the prize of each drawn stop, then multiplies by bet per line and the multiplier.
		/// For WheelB with a stop prize of 10 and a bet of 3, the result is 10 × 3 × 2 = 60.
		/// </summary>
		public long EndBonus()
		{
			long iPrize;
			
			long iSpinPrize = 0;
			for(int i = 0; i < iSpins; ++i)
			{
				iSpinPrize += _pDWMathModel.GetPrizeForWheelStop(iWheelIndices[i]);
				Debug.Log("Wheel spin value: " + _pDWMathModel.GetPrizeForWheelStop(iWheelIndices[i]).ToString());
			}
			
			iPrize = m_iBetPerLine * iSpinPrize * iMultiplier;
			
			return iPrize;
		}
		
		public int GetMultiplier()
		{
			return iMultiplier;
		}
	}
}
