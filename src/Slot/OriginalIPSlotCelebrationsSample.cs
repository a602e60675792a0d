/*
 * Holds a pool of main samples, a pool of stingers and a loop flag, and hands out one sample from
 * a pool on each call. The constructor sets up a RandomWithoutRepeat index source for each pool
 * that has more than one entry. GetSample and GetStinger use that source when it exists, read
 * index 0 when it does not, and return null for a null pool.
 */
namespace RENNOTIA.Foundation.Slot
{
    public class OriginalIPSlotCelebrationsSample
    {
        protected PhantomSample[] pSamples_Samples;
        protected PhantomSample[] pSamples_Stingers;
        protected bool bIsCounterLoop;
        protected RandomWithoutRepeat rwr_Samples;
        protected RandomWithoutRepeat rwr_Stingers;

        /// <summary>
        /// Keeps the caller's arrays rather than copies. The index sources are built last because
        /// they read the lengths of the stored arrays.
        /// </summary>
        public OriginalIPSlotCelebrationsSample( PhantomSample[] pSamples_Samples, PhantomSample[] pSample_Stingers, bool bIsCounterLoop )
        {
            this.pSamples_Samples = pSamples_Samples;
            this.pSamples_Stingers = pSample_Stingers;
            this.bIsCounterLoop = bIsCounterLoop;

            CreateRandomWithoutRepeatElements();
        }

        /// <summary>
        /// A pool of three gets the range 0 to 3, and a pool of one gets no source. A non-null pool
        /// must hold at least one entry, because the getters read index 0 when no source exists.
        /// </summary>
        private void CreateRandomWithoutRepeatElements()
        {
            if( this.pSamples_Samples != null && this.pSamples_Samples.Length > 1 )
            {
                this.rwr_Samples = new RandomWithoutRepeat( 0, this.pSamples_Samples.Length );
            }

            if( this.pSamples_Stingers != null && this.pSamples_Stingers.Length > 1 )
            {
                this.rwr_Stingers = new RandomWithoutRepeat( 0, this.pSamples_Stingers.Length );
            }
        }

        public PhantomSample GetSample()
        {
            PhantomSample pSample = null;

            if( this.pSamples_Samples != null )
            {
                if( this.rwr_Samples != null )
                    pSample = this.pSamples_Samples[ this.rwr_Samples.GetNextIndex() ];
                else
                    pSample = this.pSamples_Samples[ 0 ];
            }

            return pSample;
        }

        public PhantomSample GetStinger()
        {
            PhantomSample pSample = null;

            if( this.pSamples_Stingers != null )
            {
                if( this.rwr_Stingers != null )
                    pSample = this.pSamples_Stingers[ this.rwr_Stingers.GetNextIndex() ];
                else
                    pSample = this.pSamples_Stingers[ 0 ];
            }

            return pSample;
        }

        public bool GetIsCounterLoop()
        {
            return bIsCounterLoop;
        }

        /// <summary>
        /// Calls Stop on each entry of the main pool only; a null pool is skipped and the stinger
        /// pool is not touched.
        /// </summary>
        public void Stop()
        {
            if( this.pSamples_Samples != null )
            {
                for( int i = 0; i < this.pSamples_Samples.Length; i++ )
                {
                    this.pSamples_Samples[ i ].Stop();
                }
            }
        }
    }
}
