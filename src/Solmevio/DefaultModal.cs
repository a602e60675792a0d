/*
 * Builds a message dialog from the "Prefabs/DefaultModal" prefab with a header, a body and either
 * one button or a left and right pair. Every Show overload calls ShowCommon to create the dialog
 * and fill its texts. It then stores the ButtonConfig objects the handlers will read and switches
 * on just the buttons it configured. Each button handler closes the dialog first and then runs the
 * stored callback, if there is one.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

namespace Solmevio
{
    /// <summary>
    /// Pairs a button label with the action to run when that button is pressed; the callback may be
    /// null, which the handlers skip.
    /// </summary>
    [Serializable]
    public class ButtonConfig
    {
        public string text;
        public Action callback;

        public ButtonConfig(string text, Action cb)
        {
            this.text = text;
            this.callback = cb;
        }
    }

    public class DefaultModal : Modal
    {
        public Text errorHeaderText;
        public Text errorBoddyText;

        [SerializeField]
        private Button singleButton;
        [SerializeField]
        private Button leftButton;
        [SerializeField]
        private Button rightButton;

        [SerializeField]
        private Text singleButtonText;
        [SerializeField]
        private Text leftButtonText;
        [SerializeField]
        private Text rightButtonText;

        private ButtonConfig leftButtonConfig;
        private ButtonConfig rightButtonConfig;

        private ButtonConfig singleButtonConfig;

        /// <summary>
        /// Shows a single OK button whose callback does nothing; its label is left as set in the
        /// prefab.
        /// </summary>
        public static void Show(string headerText, string bodyText)
        {
            DefaultModal instance = ShowCommon(headerText, bodyText);

            instance.singleButtonConfig = new ButtonConfig("OK", () => { });
            instance.singleButton.gameObject.SetActive(true);
        }

        /// <summary>
        /// The same config also drives closeButtonPressedAction, so dismissing through the close
        /// button runs the same callback as the single button.
        /// </summary>
        public static void Show(string headerText, string bodyText, ButtonConfig singleButton)
        {
            DefaultModal instance = ShowCommon(headerText, bodyText);
            instance.singleButtonConfig = singleButton;
            instance.closeButtonPressedAction = singleButton.callback;
            instance.singleButton.gameObject.SetActive(true);
            instance.singleButtonText.text = singleButton.text;
        }

        public static void Show(string headerText, string bodyText, ButtonConfig leftButton, ButtonConfig rightButton,
            Action closeButtonAction = null)
        {
            DefaultModal instance = ShowCommon(headerText, bodyText);
            instance.leftButtonConfig = leftButton;
            instance.rightButtonConfig = rightButton;
            instance.closeButtonPressedAction = closeButtonAction;
            instance.leftButton.gameObject.SetActive(true);
            instance.rightButton.gameObject.SetActive(true);
            instance.leftButtonText.text = leftButton.text;
            instance.rightButtonText.text = rightButton.text;
        }

        /// <summary>
        /// Shared setup for all overloads: creates the dialog from the prefab and writes the header
        /// and body before the caller attaches buttons.
        /// </summary>
        private static DefaultModal ShowCommon(string headerText, string bodyText)
        {
            DefaultModal instance = Utils.LoadAndInstantiatePrefab<DefaultModal>("Prefabs/DefaultModal");

            instance.errorHeaderText.text = headerText;
            instance.errorBoddyText.text = bodyText;

            return instance;
        }

        /// <summary>
        /// Close runs before the callback, so a callback that opens another dialog does so after
        /// this one has started closing.
        /// </summary>
        public void LeftButtonHandler()
        {
            Close();
            if (leftButtonConfig.callback != null)
            {
                leftButtonConfig.callback();
            }
        }

        public void RightButtonHandler()
        {
            Close();
            if (rightButtonConfig.callback != null)
            {
                rightButtonConfig.callback();
            }
        }

        public void SingleButtonHandler()
        {
            Close();
            if (singleButtonConfig.callback != null)
            {
                singleButtonConfig.callback();
            }
        }
    }
}
