/*
 * Runs the wheel bonus presentation: a transition animation, a looping press-to-spin prompt, the
 * wheel spin and their sounds. Callers step through the Perform methods (intro, button, click,
 * spin, stop, outro); each one queues sprite fades and animations at the given fTime and returns
 * how long that step takes. Update and Draw must run every frame for the two sprites.
 * InitMediaController must run before PerformOutro, because it sets fTransitionTime.
 * bFlippedPlayback carries state from one bonus to the next: the outro reverses the transition,
 * and the next intro reverses it back.
 */
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot.Hydra.DragonWheel
{
    public class DragonWheelMediaController
    {
        #region Enums

        #endregion
        #region Public Fields

        #endregion
        #region Private Fields

        private DragonWheelAssetMap pAssetMap_DragonWheel;

        private PhantomSprite _pSprite_Transition = new PhantomSprite();
        private PhantomSprite _pSprite_WheelReelPlate;
        private PhantomSprite _pSprite_Pointer;
        private PhantomSprite _pSprite_Wheel;
        private PhantomSprite _pSprite_PressToSpin;

        private DragonWheelWheel dragonWheel;

        /// <summary>
        /// Set by PerformOutro. It tells the next PerformIntroAnimation that the transition's
        /// playback is still reversed.
        /// </summary>
        bool bFlippedPlayback;

        /// <summary>
        /// The transition animation's duration plus its 250 fade. It stays zero until
        /// InitMediaController runs.
        /// </summary>
        private float fTransitionTime;

        private CoordLoader _cl_DW;

        #endregion

        #region Constructors
        public DragonWheelMediaController(DragonWheelAssetMap AM_DragonWheel, float BetPerLine)
        {
            pAssetMap_DragonWheel = AM_DragonWheel;

            AnimatingAEComposition ae = pAssetMap_DragonWheel.pAEComp_WheelFeatureTransitionAECompData;

            // Create a sprite from the pointer and replace the animition sprite with that sprite
            _pSprite_Pointer = CreateSpriteFromTexture(pAssetMap_DragonWheel.pTexture_Pointer);
            // This replacement has to happen before CreateSpriteFromAEComp(ae) below builds the
            // transition sprite from this composition. The same pointer sprite is also handed to
            // DragonWheelWheel.
            ae.ReplaceLayerWithPhantomSprite(5, _pSprite_Pointer, false);

            // grab a reference to the dragonwheel coordloader
            _cl_DW = pAssetMap_DragonWheel.pCoordLoader_DragonWheel;

            // make a sprite for the after effect transitions
            _pSprite_Transition = CreateSpriteFromAEComp(ae);
            // make a sprite for the press to spin aftereffect
            _pSprite_PressToSpin = CreateSpriteFromAEComp(pAssetMap_DragonWheel.pAEComp_PressToSpin);
            // Both sprites start fully faded out. PerformButton and PerformIntroAnimation fade
            // them in.
            _pSprite_PressToSpin.SetFadeLevel(0.0f);

            _pSprite_Transition.SetMidPosition(new PhantomPoint(0.5f, 0.5f));
            _pSprite_Transition.SetFadeLevel(0.0f);
            _pSprite_PressToSpin.SetMidPosition(_cl_DW.GetRect(DragonWheelSlotEnums.COORDS_PressToSpinClickRect).Center());

            _pSprite_PressToSpin.GetAnimatingTileMap().SetLoopFlag(true);

            //Create the wheel
            dragonWheel = new DragonWheelWheel(_pSprite_Pointer);

            bFlippedPlayback = false;
        }
        #endregion
        #region Public Methods

        public void Update()
        {
            _pSprite_PressToSpin.Update();
            _pSprite_Transition.Update();
        }

        public void Draw()
        {
            _pSprite_Transition.Draw();
            _pSprite_PressToSpin.Draw();
        }

        public void InitMediaController(float lBetPerLine)
        {
            // For example, an animation duration of 2000 gives 2250.
            fTransitionTime = _pSprite_Transition.GetAnimatingTileMap().GetAnimationDuration() + 250.0f;
        }

        public float PerformIntroAnimation(float fTime)
        {
            // Restores forward playback after an earlier outro reversed it.
            if (bFlippedPlayback)
            {
                _pSprite_Transition.GetAnimatingTileMap().FlipPlayback();
            }

            _pSprite_Transition.QueueStartAnimation(fTime);
            _pSprite_Transition.QueueFade(fTime, 0.0f, 1.0f, 250.0f);

            pAssetMap_DragonWheel.pSample_DW_Spin_TransIn.Play();
            pAssetMap_DragonWheel.pSample_DW_Spin_SpinLoop.Loop();

            // A 250 fade-in plus a fixed 1000. The result doesn't depend on the animation's
            // length.
            return 250.0f + 1000.0f;
        }

        public float PerformStop(float fTime)
        {
            pAssetMap_DragonWheel.pSample_DW_Spin_Stop.Play();

            // The stop step lasts exactly as long as its sound.
            return pAssetMap_DragonWheel.pSample_DW_Spin_Stop.GetSampleLength();
        }

        public float PerformOutro(float fTime)
        {
            pAssetMap_DragonWheel.pSample_DW_Spin_SpinLoop.Stop();

            _pSprite_Transition.GetAnimatingTileMap().FlipPlayback();

            _pSprite_Transition.QueueStartAnimation(fTime);
            // The fade starts 250 before the reversed animation ends, so both finish together.
            // With fTransitionTime 2250, the fade runs from fTime+2000 to fTime+2250.
            _pSprite_Transition.QueueFade(fTime + fTransitionTime - 250.0f, 1.0f, 0.0f, 250.0f);

            bFlippedPlayback = true;

            pAssetMap_DragonWheel.pSample_DW_Spin_TransOut_Short.Play();

            return fTransitionTime + 1500.0f;
        }

        public float PerformButton(float fTime)
        {
            // The position is read from the coordloader again on every call, not only in the
            // constructor.
            _pSprite_PressToSpin.SetMidPosition(_cl_DW.GetRect(DragonWheelSlotEnums.COORDS_PressToSpinClickRect).Center());
            _pSprite_PressToSpin.QueueFade(fTime, 0.0f, 1.0f, 350.0F);
            _pSprite_PressToSpin.QueueStartAnimation(fTime);

            return 250.0f;
        }

        public float PerformClick(float fTime)
        {
            // Mirrors PerformButton's fade-in with the same 350 duration.
            _pSprite_PressToSpin.QueueFade(fTime, 1.0f, 0.0f, 350.0F);
            _pSprite_PressToSpin.QueueStopAnimation(fTime);

            pAssetMap_DragonWheel.pSample_DW_Spin_Touch.Play();

            return 250.0f;
        }

        public float PerformSpin(float fTime, float fDegreeForIndex)
        {
            // Make sure to pass in the correct frame when the motion is finished
            dragonWheel.Spin(fDegreeForIndex, 7948.0F, 1200.0F, 0.0f, 0.0f);

            pAssetMap_DragonWheel.pSample_DW_Spin_Spinup_End.Play();

            // Returns the same span that was passed to Spin as its duration, so the next step
            // waits for the wheel to stop.
            return 7948.0f;
        }

        #endregion

        #region Private Methods
        private PhantomSprite CreateSpriteFromTexture(PhantomTexture pTexture)
        {
            PhantomSprite spriteSheet = new PhantomSprite();

            spriteSheet.CreateFromPhantomTexture(pTexture);

            return spriteSheet;
        }

        private PhantomSprite CreateSpriteFromAEComp(AnimatingAEComposition pAEComp)
        {
            PhantomSprite spriteSheet = new PhantomSprite();

            spriteSheet.CreateFromAnimatingTileMap(pAEComp);

            return spriteSheet;
        }
        #endregion
    }
}
