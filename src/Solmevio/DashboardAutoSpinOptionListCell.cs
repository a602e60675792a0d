/*
 * One auto-spin option button: SetupCell stores the spin count and the press callback, shows the
 * count as text and applies the tint, and ButtonPressed passes the stored count back to that
 * callback.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Solmevio {
    public class DashboardAutoSpinOptionListCell : MonoBehaviour {
        public Text spinCountText;
        public CasinoTintBehaviour tintBehaviour;

        private int spinCount;
        private Action<int> buttonPressedAction;

        public int SpinCount {
            get {
                return spinCount;
            }
        }

        public void SetupCell(int numberOfSpins, Action<int> buttonPressed) {
            spinCount = numberOfSpins;
            buttonPressedAction = buttonPressed;
            spinCountText.text = string.Format("{0} SPINS", spinCount);
            tintBehaviour.ColorizeElements();
        }

        public void ButtonPressed() {
            // A press before SetupCell, or with a null callback, does nothing.
            if (buttonPressedAction != null) {
                buttonPressedAction(spinCount);
            }
        }
    }
}
