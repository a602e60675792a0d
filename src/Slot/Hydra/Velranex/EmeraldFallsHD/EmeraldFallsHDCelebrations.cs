using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.EmeraldFallsHD
{
    public class EmeraldFallsHDCelebrations : HydraSlotCelebrations
    {
        /// <summary>
        /// Indexed by the caller's music number; it must hold at least 10 entries, since slot 9 is
        /// read when it is set up.
        /// </summary>
        protected PhantomSample[] pSample_FreeSpinsMusics;

        public EmeraldFallsHDCelebrations(bool showingCash)
            : base(showingCash)
        { }

        /// <summary>
        /// Initializes the free spin music, counter and stinger samples.
        /// </summary>
        /// <param name="pSample_FSMusics"> Free spin music samples </param>
        /// <param name="pSample_Bangup"> Looping counter sound during free spins </param>
        /// <param name="pSample_Stinger"> Final counter sound during free spins </param>
        public virtual void InitFreeSpinSamplesWithFSMusics( PhantomSample[] pSample_FSMusics, PhantomSample pSample_Bangup, PhantomSample pSample_Stinger)
        {
            // Initialize 
            pSample_FreeSpinsMusics = pSample_FSMusics;
            // Free spins start on the last music sample, index 9; IncrementFreeSpinsMusic later
            // switches to other indexes.
            pSample_FreeSpinsMusic = pSample_FreeSpinsMusics[9];


            pSample_FreeSpinsCounter = pSample_Bangup;
            pSample_FreeSpinsStinger = pSample_Stinger;
            pSprite_FreeSpinMusicController = new PhantomSprite();
            pSprite_FreeSpinCounterController = new PhantomSprite();
            pSprite_FreeSpinStingerController = new PhantomSprite();
        }

        /// <summary>
        /// Stops the current free spin music and loops the music sample at the given index instead.
        /// </summary>
        /// <param name="index"> index of the music sample to play </param>
        public virtual void IncrementFreeSpinsMusic(int index)
        {
            // Volume is set to zero before Stop so the old track makes no sound even if Stop does
            // not cut it at once.
            pSample_FreeSpinsMusic.SetVolume(0f);
            pSample_FreeSpinsMusic.Stop();
            // index must be within the array passed to InitFreeSpinSamplesWithFSMusics, or this
            // throws and the old music stays stopped.
            pSample_FreeSpinsMusic = pSample_FreeSpinsMusics[index];
            pSample_FreeSpinsMusic.Loop();
        }
    }
}
