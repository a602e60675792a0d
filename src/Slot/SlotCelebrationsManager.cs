/*
 * Serves as a base for slot win celebrations in which every member is empty, so an instance draws
 * and reacts to nothing. Subclasses override the members they need: listener registration and
 * removal, per-frame Update and Draw, main-area and win-meter drawing, payout timing, paid-out and
 * event hooks, and texture flushing.
 */
using UnityEngine;


namespace RENNOTIA.Foundation.Slot
{
    public class SlotCelebrationsManager
    {
        public SlotCelebrationsManager()
        {
        }

        public virtual void AddSlotEventListeners()
        {
        }

        public virtual void RemoveSlotEventListeners()
        {
        }

        public virtual void Update()
        {
        }

        public virtual void Draw()
        {
        }

        public virtual void DrawMainAreaCelebrations()
        {
        }

        public virtual void DrawWinMeterCelebrations()
        {
        }

        public virtual void SetPayoutDurationInfo(float fDuration, long iStartValue, long iWinValue, long totalBet)
        {
        }

        public virtual void HandleSlotEvent(SlotEvent e)
        {
        }

        public virtual void HandleSlotPaidOut(int gameType, long credits, long betAmount, SlotMachineDenominations denom, bool bDreamWorld, bool bDoingFreeSpins, bool bPaidForSpin)
        {

        }

        public virtual void StopWinMeterCelebrations()
        {

        }

        public virtual void FlushAllTextures(float fTime)
        {

        }
    }
}
