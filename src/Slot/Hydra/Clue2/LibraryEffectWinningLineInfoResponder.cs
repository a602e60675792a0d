/*
 * Scales the fade of a set of overlay sprites on each shown winning line, but only while the
 * free-spin reelset is 3, and clears them when free spins end. SpritesToFade must be assigned
 * before any of the three subscribed events arrive, since the handlers iterate it.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra.Clue2;

namespace RENNOTIA.Foundation.Slot.Hydra.Clue2
{
	public class LibraryEffectWinningLineInfoResponder : IWinningLineInfoResponder {
		private PhantomSprite[] pSprites_ToFade;
		/// <summary>
		/// Set from special event 98753 and left unchanged by every other event, including free
		/// spins ending.
		/// </summary>
		private bool bIsInLibrary;
		public LibraryEffectWinningLineInfoResponder(){
			bIsInLibrary = false;
		}
		
		public PhantomSprite[] SpritesToFade{
			set{
				pSprites_ToFade = value;
			}
		}

		// inherited event listener management methods
		public void AddSlotEventListeners() 
		{
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SHOW_WINNING_LINE, HandleShowWinningLine);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SLOT_SPECIAL_EVENT, HandleReelsetProgression);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, HandleFreeSpinsEnded);
		}

		public void RemoveSlotEventListeners() 
		{
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SHOW_WINNING_LINE, HandleShowWinningLine);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SLOT_SPECIAL_EVENT, HandleReelsetProgression);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, HandleFreeSpinsEnded);
		}

		//Standard event handling
		private void HandleShowWinningLine(SlotEvent e)
		{
			SlotEventShowWinningLine lineInfo = e as SlotEventShowWinningLine;
			HandleWinningLineShown(lineInfo.winningLines.At(lineInfo.currentShowingIndex));
		}
		
		private void HandleFreeSpinsEnded(SlotEvent e)
		{
			FadeOutOverlays();
		}

		/// <summary>
		/// When free spins end, every overlay's fade level drops to 0 whatever the reelset.
		/// </summary>
		private void FadeOutOverlays(){

			foreach(PhantomSprite sprite in pSprites_ToFade){
				sprite.SetFadeLevel(0);
			}
		}

		private void HandleReelsetProgression(SlotEvent e){
			if(e.eventType == SlotEventTypes.SLOT_SPECIAL_EVENT){
				SlotEventSlotSpecialEvent actionEvent = e as SlotEventSlotSpecialEvent;		
				// Only special event ID 98753 counts as a reelset progression, and the event is
				// then read as SlotEventFreeSpinsProgression.
				if(actionEvent.specialEventID == 98753){
					SlotEventFreeSpinsProgression freeSpinsEvent = e as SlotEventFreeSpinsProgression;
					bIsInLibrary = freeSpinsEvent.CurrentReelset == 3;
				}
			}
		}
		public void HandleWinningLineShown(WinningLineInfo lineInfo)
		{
			if(bIsInLibrary){
				// Each shown line doubles every overlay's fade, capped at 1, while a line with
				// paylineIndex -1 halves it. For example, 0.3 becomes 0.6 and then 1.0, and a -1
				// line takes 1.0 to 0.5.
				float fMaxFadeValue = 2;
				if(lineInfo.paylineIndex == -1){
					fMaxFadeValue = 0.5f;
				}
				foreach(PhantomSprite sprite in pSprites_ToFade){
					sprite.SetFadeLevel(Mathf.Min( fMaxFadeValue*sprite.GetFadeLevel(), 1.0f) );
				}
			}
		}
	}
}
