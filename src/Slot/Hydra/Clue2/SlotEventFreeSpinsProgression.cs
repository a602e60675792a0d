/*
 * Carries free-spin progress as a special event. The current reel set travels as the base event
 * data, alongside the spins played so far and how many music steps to advance.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Clue2
{
	public class SlotEventFreeSpinsProgression : SlotEventSlotSpecialEvent
	{
        private int nSpinsPlayedSoFar;
        private int nMusicIndicesToAdvance;
		
		/// <summary>
		/// The reel set goes to the base constructor, and CurrentReelset reads it back from
		/// eventData.
		/// </summary>
		public SlotEventFreeSpinsProgression( int _nCurrentReelset, int _nSpinsPlayedSoFar, int _nMusicIndicesToAdvance )
			:base( 98753, _nCurrentReelset )
		{
            nSpinsPlayedSoFar = _nSpinsPlayedSoFar;
            nMusicIndicesToAdvance = _nMusicIndicesToAdvance;
		}
		
		public int CurrentReelset 
		{
			get 
			{
				return this.eventData;
			}
		}
        public int ReelsetsPlayedSoFar
        {
            get {
                // Returns the spins-played count that was given to the constructor.
                return nSpinsPlayedSoFar;
            }
        }

        public int MusicIndicesToAdvance
        {
            get
            {
                return nMusicIndicesToAdvance;
            }
        }
	}
}
