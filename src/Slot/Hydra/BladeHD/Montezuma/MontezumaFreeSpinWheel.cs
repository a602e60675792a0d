/*
 * Spin wheel that drives an extra set of sprites, four blank ones by default, in step with the
 * base wheel. Update and Draw forward to each part after the base call, and SetCurrentRotation
 * copies the angle to every part. In the max-speed state the same slow-down rotation is queued on
 * the control sprite and on every part. AttachWheelTextureAsSprites swaps in a caller's array, but
 * Init overwrites every element of whatever array is current, so attach only after Init to keep
 * the caller's sprites.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.Montezuma
{
    public class MontezumaFreeSpinWheel : HydraWheelv2
    {
        protected PhantomSprite[] pSprite_WheelParts = new PhantomSprite[4];
		
        public MontezumaFreeSpinWheel()
        {
        }

        protected override void Init()
        {
            for ( int i = 0; i  < pSprite_WheelParts.Length; ++i )
            {
                pSprite_WheelParts[i] = new PhantomSprite();
            }

            base.Init();
        }
		
        public void AttachWheelTextureAsSprites( PhantomSprite[] pSprite_WheelParts )
        {
            this.pSprite_WheelParts = pSprite_WheelParts;
        }

        public override void Update()
        {
            base.Update();

            for ( int i = 0; i  < pSprite_WheelParts.Length; ++i )
            {
                pSprite_WheelParts[i].Update();
            }
        }

        public override void Draw()
        {
            base.Draw();

            for ( int i = 0; i  < pSprite_WheelParts.Length; ++i )
            {
                pSprite_WheelParts[i].Draw();
            }
        }

        protected override void SetCurrentRotation( float targetRotation )
        {
            base.SetCurrentRotation( targetRotation );

            for ( int i = 0; i < pSprite_WheelParts.Length; ++i )
            {
                // The parts get the angle reduced modulo 360, so 370 becomes 10, while the base
                // receives the unreduced value.
                pSprite_WheelParts[i].SetRotation( targetRotation % 360 );
            }
        }

        protected override void UpdateMaxSpeed()
        {
            float targetDegree = fCurrentDegree + fMaxDegreesPerSecond * fDeltaTimeSec;
            SetCurrentRotation( targetDegree );

            float fTimeElapsedInThisState = fTime - fStateStartTime;
            // Once the wheel has held full speed for fMinDurationAtMaxSpeed, the slow-down is
            // planned from the current degree. The control sprite and every part rotate from
            // startingSlowDownDegree to startingSlowDownDegree plus finalSlowDownDistance over
            // fMinDurationToSlowDown, all on the same curve.
            if ( fTimeElapsedInThisState >= fMinDurationAtMaxSpeed )
            {
                fStateStartTime = fTime;

                fCurrentDegreesPerSecond = fMaxDegreesPerSecond;
                startingSlowDownDegree = fCurrentDegree;
                currentSlowDownDegree = fCurrentDegree;
                finalSlowDownDistance = CalculateSlowDownDistance( fCurrentDegreesPerSecond, fCurrentDegree, fDegreeToLandOn, fMinDurationToSlowDown );

                pSprite_Control.QueueRotation( fTime, fMinDurationToSlowDown, startingSlowDownDegree, finalSlowDownDistance + startingSlowDownDegree, PhantomSpriteInterpolationCurveTypes.SWAPPED_EXPONENTIAL, 1.7f, 0.5f );

                for ( int i = 0; i  < pSprite_WheelParts.Length; ++i )
                {
                    pSprite_WheelParts[i].QueueRotation( fTime, fMinDurationToSlowDown, startingSlowDownDegree, finalSlowDownDistance + startingSlowDownDegree, PhantomSpriteInterpolationCurveTypes.SWAPPED_EXPONENTIAL, 1.7f, 0.5f );
                }

                fDegreesTravelledLastSlowDownUpdate = 0;
                iState = 3;
            }
        }

        protected override void UpdateSlowDown()
        {
            float fTimeElapsedInThisState = fTime - fStateStartTime;
            // Progress is the elapsed time divided by the slow-down duration, so 1.5 out of 3
            // gives 0.5. At 1 or more the parts' queued rotations are cleared before the base
            // handles the end of the slow-down.
            float fProgress = fTimeElapsedInThisState / fMinDurationToSlowDown;

            if ( fProgress >= 1.0f )
            {
                for ( int i = 0; i  < pSprite_WheelParts.Length; ++i )
                {
                    pSprite_WheelParts[i].ClearActionsQueue();
                }
            }

            base.UpdateSlowDown();
        }
    }
}
