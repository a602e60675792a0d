using UnityEngine;
using UnityEngine.UI;
using Solmevio;

namespace Solmevio
{
    // Animates a text element from its original value to a final number
    public class NumericalTextAccumulator : MonoBehaviour
    {
        // Length (in seconds) for how long the accumulation should be
        static readonly float ACCUMULATION_TIME = 2f;

        /// <summary>
        /// When true, any decrease jumps to the final value on the next Update. This includes
        /// overriding a running accumulation with a lower target.
        /// </summary>
        static readonly bool INSTANTLY_ACCUMULATE_NEGATIVE_VALUES = true;

        private Text textElement;
        private double previousValue;
        private double currentValue;
        private double finalValue;
        private float startTime;
        private bool formatAsCredits;
        private bool instantlyAccumulate;
        private bool markedForDestroy;

        public static NumericalTextAccumulator Create(Text textToAccumulate, string originalValue, long desiredValue, bool useCreditFormatting = true)
        {
            
            double parsedOriginalValue = System.Convert.ToDouble(originalValue);
            double parsedDesiredValue = (double) desiredValue;

            NumericalTextAccumulator accumulator = null;
            GameObject gameObject = textToAccumulate.gameObject;

            bool isNegativeAccumulation = false;

            //check if the values really need accumulation
            if (parsedOriginalValue == parsedDesiredValue)
            {
                NumericalTextAccumulator runningAccumulator = gameObject.GetComponent<NumericalTextAccumulator>();
                if (runningAccumulator != null)
                {
                    runningAccumulator.markedForDestroy = true;
                    GameObject.Destroy(runningAccumulator);
                }
                return null;
            }


            NumericalTextAccumulator existingAccumulator = gameObject.GetComponent<NumericalTextAccumulator>();

            if (existingAccumulator != null && !existingAccumulator.markedForDestroy)
            {
                //then there is already an accumulator trying to do this, but we need to override it
                //because if we stomp two accumulators, the one that was accumulating before
                //will overwrite it later, which is bad
                accumulator = existingAccumulator;                

                //in case the old accumulator is a negative accumulator, set this too so that we can decide to instantly accumulate
                if (accumulator.finalValue > parsedDesiredValue)
                {
                    isNegativeAccumulation = true;
                }
            }
            else
            {
                accumulator = gameObject.AddComponent<NumericalTextAccumulator>();    
                   
            }



            accumulator.textElement = textToAccumulate;
            accumulator.previousValue = parsedOriginalValue;
            accumulator.currentValue = parsedOriginalValue;
            accumulator.finalValue = parsedDesiredValue;
            accumulator.formatAsCredits = useCreditFormatting;
            float changeAmount = (float) (accumulator.finalValue - accumulator.previousValue);
            isNegativeAccumulation = isNegativeAccumulation || changeAmount < 0;

            //check if we need to override accumulation to be instant
            if (isNegativeAccumulation && INSTANTLY_ACCUMULATE_NEGATIVE_VALUES)
            {
                accumulator.instantlyAccumulate = true;
            }

            // Resetting the start time restarts the full ACCUMULATION_TIME window, even when
            // overriding a run midway.
            accumulator.startTime = Time.time;

            

            return accumulator;
        }

        void Update()
        {

            // The text is not touched while a modal is open. startTime keeps moving, so after the
            // modal closes the count runs the whole window again from previousValue.
            if (ModalManager.ModalIsActive)
            {
                //while a modal is active, we pause the accumulation
                startTime = Time.time;


                return;
            }
            
            float deltaTime = Time.time - startTime;

            // This interpolates linearly over elapsed time. Going from 100 to 300, 0.5 s in gives
            // 100 + 200 * 0.25 = 150.
            currentValue = previousValue + ((finalValue - previousValue) * (deltaTime/ACCUMULATION_TIME));

            //check if we should instantly accumulate
            if (instantlyAccumulate || deltaTime >= ACCUMULATION_TIME)
            {
                currentValue = finalValue;
                UpdateText(currentValue);
                // Only this component is removed and the final text stays. The next Create adds a
                // fresh accumulator.
                markedForDestroy = true;
                GameObject.Destroy(this);
            }
            else
            {
                UpdateText(currentValue);
            }
            



        }

        void UpdateText(double newTextValue)
        {
            if (this.formatAsCredits)
            {
                // The cast to long truncates, so 149.9 is shown as the credits for 149.
                textElement.text = RENNOTIA.Foundation.PhantomUtil.GetFormattedCreditsString((long)currentValue);
            }
            else
            { 
                textElement.text = currentValue.ToString();
            }
        }
    }

}
