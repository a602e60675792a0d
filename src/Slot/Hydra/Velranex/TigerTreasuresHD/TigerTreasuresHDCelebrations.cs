/*
 * Extends the Hydra slot celebration flow for this game: it picks a count-up duration and a sound
 * index from the win-to-bet ratio, fades the main area texture and win counter in and out, can
 * keep an award particle sprite looping, and stops or finishes count-up audio. GetCountupDuration
 * stores iBangupSampleIndex, which GetCelebrationSample and GetCelebrationStinger read later, so
 * it has to run for a win before those. HandleMainAreaParticles hands a sprite to Update, which
 * restarts it until StopMainAreaCelebrations clears it.
 */
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot;

//==============================================================================
// This class manages celebrations.
//==============================================================================
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.TigerTreasuresHD
{
    public class TigerTreasuresHDCelebrations : HydraSlotCelebrations
    {
        //------------------------------------
        // Constants
        //------------------------------------
        private const float _STANDARD_DURATION  = 250.0f;
        /// <summary>
        /// _FLOAT0 is the level stop fades end at and show fades start from, and _FLOAT1 is the
        /// level show fades reach.
        /// </summary>
        private const float _FLOAT0             = 0.0f;
        private const float _FLOAT1             = 1.0f;
        private const float _FLOAT_HALF         = 0.5f;
        private const float _VOLUME_FULL        = 100.0f;
        //------------------------------------
        // Delegates
        //------------------------------------
        public delegate void MainAreaTextureDelegate( PhantomSprite targetSprite, float fTime );
        //------------------------------------
        // Public vars
        //------------------------------------
        public bool playFullDurationBangups = false;
        /// <summary>
        /// When true, HandleMainAreaParticles hands the current level's award sprite to Update,
        /// which restarts its animation each time its queued actions finish.
        /// </summary>
        public bool forceLoopingParticleSystems = false;
        /// <summary>
        /// Played at every restart Update queues for the looping particle sprite; null makes those
        /// restarts silent.
        /// </summary>
        public PhantomSample pSample_LoopingParticleSound = null;
        //------------------------------------
        // Protected vars
        //------------------------------------
        protected PhantomSprite pSprite_LoopingParticles = null;
        //------------------------------------
        // Private vars
        //------------------------------------
        private PhantomSprite pSprite_InternalDummySprite = new PhantomSprite();
        // Delegates
        private MainAreaTextureDelegate mainAreaTextureFunction;

        //------------------------------------
        // Class constructor
        //------------------------------------
        public TigerTreasuresHDCelebrations(bool showingCash) : base( showingCash )
        {
            // Binds the default so mainAreaTextureFunction is set before HandleMainAreaTextures
            // can invoke it.
            DefaultMainAreaTextureFunction();
        }
        //------------------------------------
        // Sets a custom main area texture function
        //------------------------------------
        public void SetMainAreaTextureFunction( MainAreaTextureDelegate targetFunction )
        {
            // The delegate receives the sprite already cleared and centred, plus the current time.
            // A null value is stored as is, and HandleMainAreaTextures would then throw
            // NullReferenceException for a level that has a texture.
            mainAreaTextureFunction = targetFunction;
        }
        //------------------------------------
        // Default main area texture function
        //------------------------------------
        public void DefaultMainAreaTextureFunction()
        {
            // DefaultMainAreaFunction is virtual, so this delegate calls the most derived override
            // and a subclass can change the default without calling SetMainAreaTextureFunction.
            mainAreaTextureFunction = (MainAreaTextureDelegate)DefaultMainAreaFunction;
        }
        //*********************************************************************
        //
        // Purpose: 
        //      This function animates the main area texture.
        //
        // Arguments: 
        //      targetSprite : the texture sprite
        //      fTime        : the current time
        //
        //*********************************************************************
        protected virtual void DefaultMainAreaFunction( PhantomSprite targetSprite, float fTime )
        {
            targetSprite.QueueFade( fTime, _FLOAT0, _FLOAT1, _STANDARD_DURATION );
        }
        //*********************************************************************
        //
        //      Overridden Functions
        //
        //*********************************************************************
        protected override float GetCountupDuration( long betAmount, long totalWinAmount )
        {
            // Truncated integer ratio: a win of 1200 on a bet of 100 gives 12, and 150 on 100
            // gives 1. A betAmount of 0 throws DivideByZeroException.
            long i = totalWinAmount / betAmount;
			
            // Reset so that a ratio below every threshold leaves index 0.
            this.iBangupSampleIndex = 0;
			
            // Scans from the top and stops at the first threshold the ratio reaches: with
            // iWinAmounts {0, 5, 10, 25} and ratio 12 it rejects 25 and takes index 2.
            for( int j = this.iWinAmounts.Length - 1; j >= 0; j-- )
            {
                if( i >= this.iWinAmounts[j] )
                {
                    this.iBangupSampleIndex = j;
                    break;
                }
            }
			
            // Keeps the index in 0..iWinAmounts.Length - 1; fCountupDurations needs at least that
            // many entries or the lookup throws IndexOutOfRangeException.
            if( this.iBangupSampleIndex <= 0 )
            {
                this.iBangupSampleIndex = 0;
            }
            else if( this.iBangupSampleIndex > ( this.iWinAmounts.Length - 1 ) )
            {
                this.iBangupSampleIndex = ( this.iWinAmounts.Length - 1 );
            }
			
            return fCountupDurations[iBangupSampleIndex];
        }
        //---------------------------------------------------------------------
        // Stops the main area celebrations.
        //---------------------------------------------------------------------
        protected override void StopMainAreaCelebrations()
        {
            // Cleared before the show check so Update stops restarting the particles even when
            // celebrations are hidden.
            this.pSprite_LoopingParticles = null;
			
            if( GetShowCelebrations() )
            {
                float currentGameTime = PhantomUtil.PhantomGetTimeMS();
                bool hideCounter = false;
				
                if( this.pSprite_MainAreaTexture[this.iCurrentCelebrationLevel] != null )
                {
                    // Fades from the sprite's current level rather than from 1, so stopping during
                    // a fade-in does not jump to full before fading out.
                    this.pSprite_MainAreaTexture[this.iCurrentCelebrationLevel].QueueFade( currentGameTime, this.pSprite_MainAreaTexture[this.iCurrentCelebrationLevel].GetFadeLevel(), _FLOAT0, _STANDARD_DURATION );
                    hideCounter = true;
                }
				
                // The counter fades out only together with a main area texture, just as
                // HandleMainAreaTextures shows it only in that case.
                if( ( hideCounter == true ) && ( this.pSprite_CelebrationCountup != null ) )
                {
                    this.pSprite_CelebrationCountup.QueueFade( currentGameTime, this.pSprite_CelebrationCountup.GetFadeLevel(), _FLOAT0, _STANDARD_DURATION );
                }
            }
        }
		
        protected override void HandleMainAreaTextures()
        {
            float currentGameTime = PhantomUtil.PhantomGetTimeMS();
            bool showCounter = false;
			
            if( this.pSprite_MainAreaTexture[this.iCurrentCelebrationLevel] != null )
            {
                // Drops pending actions, such as a fade-out queued by StopMainAreaCelebrations, so
                // they cannot run after the new fade-in.
                this.pSprite_MainAreaTexture[this.iCurrentCelebrationLevel].ClearActionsQueue();
                this.pSprite_MainAreaTexture[this.iCurrentCelebrationLevel].SetMidPosition( this.pRect_MainAreaTexture[this.iCurrentCelebrationLevel].Center() );
				
                mainAreaTextureFunction( this.pSprite_MainAreaTexture[this.iCurrentCelebrationLevel], currentGameTime );
				
                showCounter = true;
            }
			
            if( ( showCounter == true ) && ( this.pSprite_CelebrationCountup != null ) )
            {
                this.pSprite_CelebrationCountup.ClearActionsQueue();
                // The counter is centred on entry 2 of pList_CelebrationRects at every level, so
                // that list needs at least three entries.
                this.pSprite_CelebrationCountup.SetMidPosition( this.pList_CelebrationRects[2].Center() );
                this.pSprite_CelebrationCountup.QueueFade( currentGameTime, _FLOAT0, _FLOAT1, _STANDARD_DURATION );
            }
        }
        //---------------------------------------------------------------------
        // Calls base class and then the looping particle system controller
        //---------------------------------------------------------------------
        protected override void HandleMainAreaParticles()
        {
            // Base particles start first; the forced loop only records the award sprite, and a
            // null sprite leaves pSprite_LoopingParticles unchanged.
            base.HandleMainAreaParticles();
            if( this.forceLoopingParticleSystems == true )
            {
                if( this.pMainAreaAward_Sprite[this.iCurrentCelebrationLevel] != null )
                {
                    this.pSprite_LoopingParticles = this.pMainAreaAward_Sprite[this.iCurrentCelebrationLevel];
                }
            }
        }
        //---------------------------------------------------------------------
        // Update function for looping particles
        //---------------------------------------------------------------------
        public override void Update()
        {
            base.Update();
            this.pSprite_InternalDummySprite.Update();
			
            if( this.pSprite_LoopingParticles != null )
            {
                // On each frame where ActionsComplete reports true, a new start animation is
                // queued at the current time and the sound is played, so the particles repeat
                // until StopMainAreaCelebrations sets the field to null.
                if( this.pSprite_LoopingParticles.ActionsComplete() == true )
                {
                    this.pSprite_LoopingParticles.QueueStartAnimation( PhantomUtil.PhantomGetTimeMS() );
					
                    if( this.pSample_LoopingParticleSound != null )
                    {
                        this.pSample_LoopingParticleSound.Play();
                    }
                }
            }
        }
        /// <summary>
        /// Returns the fThresholds array itself, so changes the caller makes change the values held
        /// here.
        /// </summary>
        public float[] GetThresholds()
        {
            return (this.fThresholds);
        }
        protected override PhantomSample GetCelebrationSample( int iCelebrationLevel )
        {
            // A negative iBangupSampleIndex or no counter samples gives null, which
            // StopCreditCounterLoop checks for.
            if( ( this.pSamples_BaseCounters != null ) && ( this.iBangupSampleIndex > -1 ) )
            {
                int sampleId = this.iBangupSampleIndex;
				
                // With exactly Length - 1 samples the index is used as is; otherwise it is divided
                // by a bucket of winLen / sampleLen + 1, using integer division. With 10
                // thresholds and 3 samples the bucket is 10 / 3 + 1 = 4, so index 9 maps to 2 and
                // index 5 to 1.
                if( this.pSamples_BaseCounters.Length != ( this.iWinAmounts.Length - 1 ) )
                {
                    sampleId = sampleId / ( ( this.iWinAmounts.Length / this.pSamples_BaseCounters.Length ) + 1 );
                }
				
                // With 5 thresholds and 4 samples, index 4 passes the check above unchanged and is
                // clamped here to 3.
                if( sampleId >= this.pSamples_BaseCounters.Length )
                {
                    sampleId = ( this.pSamples_BaseCounters.Length - 1 );
                }
				
                if( this.pSamples_BaseCounters[sampleId] != null )
                {
                    return (this.pSamples_BaseCounters[sampleId]);
                }
            }
			
            return (null);
        }
        /// <summary>
        /// Same index scaling and clamping as GetCelebrationSample, applied to
        /// pSamples_BaseStingers.
        /// </summary>
        protected override PhantomSample GetCelebrationStinger( int iCelebrationLevel )
        {
            if( ( this.pSamples_BaseStingers != null ) && ( this.iBangupSampleIndex > -1 ) )
            {
                int sampleId = this.iBangupSampleIndex;
				
                if( this.pSamples_BaseStingers.Length != ( this.iWinAmounts.Length - 1 ) )
                {
                    sampleId = sampleId / ( ( this.iWinAmounts.Length / this.pSamples_BaseStingers.Length ) + 1 );
                }
				
                if( sampleId >= this.pSamples_BaseStingers.Length )
                {
                    sampleId = ( this.pSamples_BaseStingers.Length - 1 );
                }
				
                if( this.pSamples_BaseStingers[sampleId] != null )
                {
                    return (this.pSamples_BaseStingers[sampleId]);
                }
            }
			
            return (null);
        }
		
		
        //=====================================================================
        //
        // FreeSpin & Base count-up complete
        //
        //=====================================================================
        public override void StopCreditCounterLoop()
        {
            float currentGameTime = PhantomUtil.PhantomGetTimeMS();
			
            if( this.m_pSlotCounterLoop != null )
            {
                this.m_pSlotCounterLoop.Stop();
            }
			
            if( this.m_bDoingFreeSpins == true )
            {
                if( ( this.pSprite_FreeSpinMusicController != null ) && ( this.pSprite_FreeSpinCounterController != null ) )
                {
                    // Music and counter fade over 500 ms, and the stinger is queued 250 ms in,
                    // partway through that fade.
                    FadeOutFreeSpinMusicCounter( _STANDARD_DURATION * 2 );
					
                    if( ( this.pSample_FreeSpinsStinger != null ) && ( this.pSprite_FreeSpinStingerController != null ) )
                    {
                        if( this.pSprite_FreeSpinStingerController.ActionsComplete() == true )
                        {
                            // Queued only when the stinger controller is idle, so repeated calls
                            // while it plays do not stack a second stinger.
                            this.pSprite_FreeSpinStingerController.QueuePlaySound( currentGameTime + _STANDARD_DURATION, this.pSample_FreeSpinsStinger, false );
                        }
                    }
                }
            }
            else
            {
                if( this.pSprite_BaseCountersController != null )
                {
                    // Both lookups depend on iBangupSampleIndex as set by GetCountupDuration.
                    PhantomSample counter_sample = GetCelebrationSample( (int)this.iCurrentCelebrationLevel );
                    PhantomSample stinger_sample = GetCelebrationStinger( (int)this.iCurrentCelebrationLevel );
					
                    if( counter_sample != null )
                    {
                        // The counter sample fades over 150 ms unless playFullDurationBangups is
                        // set and the accumulator has stopped adjusting; in that case it plays to
                        // its end.
                        if( ( this.playFullDurationBangups == false ) || ( this.m_Accumulator_winAmount.IsAdjusting() == true ) )
                        {
                            this.qc.QueueFadeOutSound( currentGameTime, 150.0f, counter_sample, false );
                        }
                    }
					
                    // The stinger plays only while the counters controller still has actions and
                    // the stinger controller is idle.
                    if( ( this.pSprite_BaseStingersController != null ) && ( this.pSprite_BaseCountersController.ActionsComplete() == false ) && ( this.pSprite_BaseStingersController.ActionsComplete() == true ) )
                    {
                        if( stinger_sample != null )
                        {
                            this.qc.QueuePlaySound( currentGameTime, stinger_sample );
							
                            // A dummy action as long as the stinger keeps its controller busy, so
                            // the check above blocks another stinger until this one finishes.
                            this.pSprite_BaseStingersController.QueueDummyAction( currentGameTime, stinger_sample.GetSampleLength() );
                        }
                    }
                }
            }
        }
    }
}
