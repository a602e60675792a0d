using UnityEngine;

//This class contains everything for one character in Clue2's bonus game.
namespace RENNOTIA.Foundation.Slot.Hydra.Clue2
{
    public class Clue2CelebrationInfo
    {
        #region Class Members
        //The various declarations of delegate functions that do things on
        //   the sprite.

        //Function to set up the entering animations for celebrations; also sets
        //   up the delays.
        public delegate void DoActionOnSprite(PhantomSprite pSprite, float fTime);

        //Function to go through the critical path of the exiting animation(s);
        //   it returns the time the animation takes.
        public delegate float FloatDoActionOnSprite(PhantomSprite pSprite, float fTime);

        private PhantomSprite pCelebrationSprite;
        private float fDelay;
        private float fFadeOutDelay;
        private DoActionOnSprite enterFunc;
        private FloatDoActionOnSprite exitFunc;
        /// <summary>
        /// The three delegates are stored as given and called by Enter, Exit and Fade without a
        /// null check, so each one must be non-null for the matching call to work.
        /// </summary>
        private DoActionOnSprite fadeFunc;

        #endregion


		#region methods
        //----------------------------------------------------------------------
        //
        //  Clue2CelebrationInfo
        //
        //  This class contains everything for one celebration character in 
        //      Clue2's bonus game.
        //
        //  Parameters:
        //      _pSprite: the sprite for the character or effect of this celebration
        //      _fDelay: display delay of the sprite
        //      _fFadeOutDelay: the celebration exiting delay
        //      _enterFunc: entering function
        //      _exitFunc: exiting function
        //      _fadeFunc: ending function
        //----------------------------------------------------------------------
        public Clue2CelebrationInfo(PhantomSprite _pSprite,
                float _fDelay,
                float _fFadeOutDelay,
                DoActionOnSprite _enterFunc,
                FloatDoActionOnSprite _exitFunc,
                DoActionOnSprite _fadeFunc)
        {
            // Times passed to the delegates are PhantomGetTimeMS values, so the delays are added
            // to a millisecond clock by the celebrations code.
            pCelebrationSprite = _pSprite;
            fDelay = _fDelay;
            fFadeOutDelay = _fFadeOutDelay;

            enterFunc = _enterFunc;
            exitFunc = _exitFunc;
            fadeFunc = _fadeFunc;
        }
        #endregion

        #region Getters

        public PhantomSprite CelebrationSprite
        {
            get { return (pCelebrationSprite); }
        }
        public float Delay
        {
            get { return (fDelay); }
        }
        public float FadeOutDelay
        {
            get { return (fFadeOutDelay); }
        }
        #endregion

        #region wrapper functions for the delegate functions
        //----------------------------------------------------------------------
        //
        //  Enter
        //
        //  Wrapper for the entering function - calls the delegate function
        //
        //  Parameters:
        //      fTime - the time to start
        //----------------------------------------------------------------------
        public void Enter(float fTime)
        {
            enterFunc(pCelebrationSprite, fTime);
        }

        //----------------------------------------------------------------------
        //
        //  Exit
        //
        //  Wrapper for the exiting function - calls the delegate function
        //
        //  Parameters:
        //      fTime - the time to start
        //----------------------------------------------------------------------
        public float Exit(float fTime)
        {
            // The celebrations code reports this return value through onCelebrationEnd only when
            // it is above zero, so return zero or less for an exit with nothing to wait on.
            return (exitFunc(pCelebrationSprite, fTime));
        }

        //----------------------------------------------------------------------
        //
        //  Fade
        //
        //  Wrapper for the fading function - calls the delegate function
        //
        //  Parameters:
        //      fTime - the time to start
        //----------------------------------------------------------------------
        public void Fade(float fTime)
        {
            // StopMainAreaCelebrations calls this with the stop time plus FadeOutDelay, and then
            // fades the count-up text once the longest of those delays has passed.
            fadeFunc(pCelebrationSprite, fTime);
        }

        #endregion
    }
}
