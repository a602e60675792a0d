#if UNITY_58
using UnityEngine.Purchasing;
#endif


namespace RENNOTIA.Foundation.Slot.ReelRichesDevil
{
	public partial class ReelRichDevilSlotGame :
		TORVOVANFiveReelSlotGame
	{

		public override void HandleCheatInput() 
		{
			if (!PhantomGame.CONFIG_IsCheatingEnabled)
			{
				return;
			}

			bool bCheat = UnityEngine.Input.GetKey(UnityEngine.KeyCode.LeftAlt) || CONFIG_handleCheatInputWithoutAltKey;
			
			PhantomPoint mousePos = PhantomUtil.GetCurrentMouseCoord();
			if (!bCheat || UnityEngine.Input.GetMouseButtonUp(0))
			{
				bIsCheatingReels = false;
			}
			
			if (UnityEngine.Input.GetMouseButtonDown(0) && bCheat)
			{
				if (NeedToAwardRemainingCredits())
				{
					AwardRemainingCredits();
					bHaveHandledInputEvent = true;
				}
				else if (IsCountupAndSpinCompleted())
				{
					ClearWinningLines();
					SetAllSymbolsState(SymbolStates.IDLE);
					fCheatLastYPos = mousePos.y;
					iCheatReel = -1;
					for (int i = 0 ; i < ACTUAL_PHYSICAL_REELS ; ++i)
					{
						int view_reel;
						int view_row;
						if (i > 4 && i <= 9)
						{
							view_reel = 2;
							view_row = i - 5;
						}
						else if (i > 9 && i <= 14)
						{
							view_reel = 3;
							view_row = i - ReelRichDevilSlotGame.REEL_RICH_DEVIL_SYMBOL_WILD;
						}
						else
						{
							view_reel = 1;
							view_row = i;
						}
						
						
						PhantomRect symbol_rect = SlotUtilityFunctions.GetSymbolBoundingRect(view_row, view_reel, m_eSlotType);
						if (mousePos.x >= symbol_rect.x && mousePos.x <= (symbol_rect.x + symbol_rect.w) &&
						    mousePos.y >= symbol_rect.y && mousePos.y <= (symbol_rect.y + symbol_rect.h))
						{
							iCheatReel = i;
							break;
						}
					}
				
					if (iCheatReel >= 0)
					{					
						bIsCheatingReels = true;
						fCheatLastYPos = mousePos.y;
						bShouldNextSpinBeCheat = true;
						for (int i = 0 ; i < ACTUAL_PHYSICAL_REELS ; ++i)
						{
							iCheatSymbols[i] = slotRRDReels[i].GetReelPosition() % slotRRDReels[i].GetNumberOfStops();
						}			
					}

					bHaveHandledInputEvent = true;
				}
			}
			
			if (bIsCheatingReels && UnityEngine.Input.GetMouseButton(0))
			{
				float fDifference = (mousePos.y - fCheatLastYPos);
				if ((fDifference >= 0.025f || fDifference <= -0.025f) && iCheatReel != -1)
				{
					int iReelTicks = (int)(fDifference / 0.025f);
					int iNewPosition = slotRRDReels[iCheatReel].GetReelPosition() - iReelTicks;
					
					for (; iNewPosition >= slotRRDReels[iCheatReel].GetNumberOfStops(); iNewPosition -= slotRRDReels[iCheatReel].GetNumberOfStops())
					{
					}
					
					while (iNewPosition < 0)
					{
						iNewPosition += slotRRDReels[iCheatReel].GetNumberOfStops();
					}

					
					slotRRDReels[iCheatReel].SetReelPosition(iNewPosition);
					iCheatSymbols[iCheatReel] = iNewPosition % slotRRDReels[iCheatReel].GetNumberOfStops();
					
					fCheatLastYPos = mousePos.y;
					bHaveHandledInputEvent = true;
				}
			}
		}
	}
}
