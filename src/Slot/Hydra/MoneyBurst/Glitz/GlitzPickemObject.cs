/*
 * Pickem object that pulses the fade of its background sprite while picking is allowed, and can
 * hide everything except the reveal. PulseBackground starts the pulse, Update sets the background
 * fade from a triangle wave while the pick button is enabled, and NoBackgroundPulse stops the
 * pulse at a fixed fade.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.MoneyBurst.Glitz
{
    public class GlitzPickemObject : HydraPickemObject
    {
        #region Variables
        // Variables specific to the "pulsing" state.
        private bool    bPulsing = false;
        private float   fPulseStart = 0.0f;
        /// <summary>
        /// Despite its name, this holds the pulse period in milliseconds and is used as a divisor;
        /// a value of 0 makes the fade NaN.
        /// </summary>
        private float   fPulseFrequency = 1000.0f;
        #endregion

        public GlitzPickemObject(PhantomRect moRect, HydraPickemObject.TransferPrizeInfo transferInfoFunc, int iPrizeVal, int iPrizeID) : base(moRect, transferInfoFunc, iPrizeVal, iPrizeID)
        {
        }

        //#######################################
        #region Pulsing Logic... AKA... Picking Allowed animation.
        public void PulseBackground(float fPulseTime, float Fade)
        {
            // The starting fade and start time are set only on the first call; later calls while
            // pulsing keep the phase and change only the period.
            if (!bPulsing)
            {
                if (pSprite_Background != null)
                    pSprite_Background.SetFadeLevel(Fade);

                fPulseStart = PhantomUtil.PhantomGetTimeMS();
            }

            bPulsing = true;
            fPulseFrequency = fPulseTime;
        }

        public void NoBackgroundPulse(float Fade)
        {
            bPulsing = false;

            if(pSprite_Background != null)
                pSprite_Background.SetFadeLevel(Fade);
        }

        // Floating point modulo.
        private float FMod(float a, float b)
        {
            // Because Floor is used, the result lies in [0, b) for positive b even when a is
            // negative. For example, FMod(-250, 1000) = -250 + 1000 = 750, whereas C# % would
            // return -250.
            float f = Mathf.Floor(a / b);

            return (a - f * b);
        }

        // Triangle wave fade between 0 and 1 over the pulse period.
        private float ReturnFadeLevel()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();

			float t = FMod(fTime - fPulseStart, fPulseFrequency);

			// With a period of 1000, t = 0 gives 1, t = 250 gives 0.5, t = 500 gives 0, and the
			// value rises back toward 1 as t nears 1000.
			return Mathf.Abs(t / fPulseFrequency - 0.5f) * 2.0f;
        }
        #endregion

        //#######################################
        #region Main Update Function
        public override void Update()
        {
            // The fade is set only while the pick button is enabled, and base.Update runs after
            // it.
            if ( bPulsing && pButton_Pickem.GetEnabled() && pSprite_Background != null)
                pSprite_Background.SetFadeLevel( ReturnFadeLevel() );

            base.Update();
        }
        #endregion

        //#######################################
        #region Misc.

        public void KillAllButReveal()
        {
            // Clears the queued actions of five sprites and sets their fade to 0, skipping any
            // that are null. bPulsing is left unchanged, so if a pulse is still on and the button
            // is enabled, the next Update overwrites the background's zero fade.
            if (pSprite_UnpickedGraphic != null)
            {
                pSprite_UnpickedGraphic.ClearActionsQueue();
                pSprite_UnpickedGraphic.SetFadeLevel(0.0f);
            }

            if (pSprite_Background != null)
            {
                pSprite_Background.ClearActionsQueue();
                pSprite_Background.SetFadeLevel(0.0f);
            }

            if (pSprite_UnpickedPrize != null)
            {
                pSprite_UnpickedPrize.ClearActionsQueue();
                pSprite_UnpickedPrize.SetFadeLevel(0.0f);
            }

            if (pSprite_Overlay != null)
            {
                pSprite_Overlay.ClearActionsQueue();
                pSprite_Overlay.SetFadeLevel(0.0f);
            }

            if (pSprite_IntroGraphic != null)
            {
                pSprite_IntroGraphic.ClearActionsQueue();
                pSprite_IntroGraphic.SetFadeLevel(0.0f);
            }
        }
        #endregion Misc.
    }
}
