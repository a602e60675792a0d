/*
 * Drives a popup that starts 1000 units above its rest position, slides into place and fades its
 * background panel to 0.9 alpha, then slides back out and is destroyed. Awake registers it with
 * ModalManager and hides the listed elements. Start then plays the intro, which shows a spinner,
 * and calls Init. Init's default finishes at once by hiding the spinner and re-enabling those
 * elements. Close runs the outro once, schedules destruction for the outro's length and
 * deregisters right away.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

namespace Solmevio
{
    /// <summary>
    /// Controller for modal popup objects.
    /// </summary>
    public class Modal : MonoBehaviour
    {
        #region PublicInspectorVariables

        [Tooltip("Close button that exits the notification.")]
        public Button backgroundPanelButton;

        [Tooltip("Close button that exits the notification.")]
        public Button closeButton;

        #endregion

        #region PrivateInspectorVariables

        /// <summary>
        /// Objects kept inactive from Awake until OnInitComplete, so content isn't shown before the
        /// modal is ready.
        /// </summary>
        [SerializeField]
        private GameObject[] hiddenBeforeLoad;

        #endregion

        #region ProtectedFields

        /// <summary>
        /// Single spinner instance, created on demand and set back to null when destroyed.
        /// </summary>
        protected GameObject spinner;
        
        #endregion

        private Image backgroundImage;
        public RectTransform rect;
        protected Vector3 modalStopPosition;
        protected float animationDuration = 0.33f;
        
        protected virtual void Awake()
        {
            ModalManager.Register(this);
            // The rest position must be read before the offset below. For example, a rest of (0,
            // 0) starts the modal at (0, 1000), and the intro slides it back to (0, 0).
            modalStopPosition = rect.anchoredPosition;
            rect.anchoredPosition += new Vector2(0, 1000);
            backgroundImage = backgroundPanelButton.gameObject.GetComponent<Image>();

            // Disable elements.
            foreach (GameObject go in hiddenBeforeLoad)
            {
                go.SetActive(false);
            }
        }

        void Start()
        {
            RestartIntro();
            Init();
        }

        /// <summary>
        /// Subclasses that load content override this and call OnInitComplete themselves when done.
        /// Until then the spinner stays up and hiddenBeforeLoad stays inactive.
        /// </summary>
        protected virtual void Init()
        {
            OnInitComplete();
        }

        // This should always be called after all children modals have been initialized, NOT in their Init() call.
        protected void OnInitComplete()
        {
            HideSpinner();

            // Enable elements.
            foreach (GameObject go in hiddenBeforeLoad)
            {
                go.SetActive(true);
            }
        }

        protected virtual void RestartIntro()
        {
            BackgroundDarken();
            ModalShow();
            ShowSpinner();
        }

        protected void ModalShow()
        {
            iTween.MoveTo(rect.gameObject, iTween.Hash(
                "position", modalStopPosition,
                "easetype", "easeOutBack",
                "islocal", true,
                "time", animationDuration));
        }

        protected void BackgroundDarken()
        {
            // iTween calls _BackgroundAlpha by name each frame with the tweened value. It adds the
            // panel's click listener only after the 0.25 s fade, so taps during the fade do
            // nothing.
            iTween.ValueTo(gameObject, iTween.Hash(
                "from", 0.0f,
                "to", 0.9f,
                "easetype", "linear",
                "time", 0.25f,
                "onupdate", "_BackgroundAlpha",
                "oncomplete", "AddOnClickToPanel"));
        }

        private void _BackgroundAlpha(float value)
        {
            var color = backgroundImage.color;
            color.a = value;
            backgroundImage.color = color;
        }

        protected void AddOnClickToPanel()
        {
            // The action runs only while the modal isn't closing. Close is called either way and
            // ignores repeat taps through its own isClosing check.
            backgroundPanelButton.onClick.AddListener(() =>
            {
                if (closeButtonPressedAction != null && !isClosing)
                {
                    closeButtonPressedAction();
                }

                Close();
            });
        }

        protected void RemoveOnClickToPanel()
        {
            backgroundPanelButton.onClick.RemoveAllListeners();
        }

        protected virtual void OnCloseStart()
        {
        }

        protected Action closeButtonPressedAction;

        private bool isClosing;

        /* Slides the modal out of the screen and fades out the background. 
         * Override this in order to maintain function without these animations.
         */
        protected virtual float OutroAnimation()
        {
            iTween.MoveTo(rect.gameObject, iTween.Hash(
                "position", modalStopPosition + new Vector3(0, 1000, 0),
                "easetype", "easeOutBack",
                "islocal", true,
                "time", animationDuration));

            iTween.ValueTo(gameObject, iTween.Hash(
                "from", 0.9f,
                "to", 0f,
                "easetype", "linear",
                "time", 0.25f,
                "onupdate", "_BackgroundAlpha",
                "oncomplete", "RemoveOnClickToPanel"));

            // The caller uses this as the destroy delay; it covers the 0.33 s slide, which
            // outlasts the 0.25 s fade.
            return animationDuration;
        }

        /* Calls OutroAnimation() which returns a float, called here.
         * Returned float is used to determine when to delete the game object.
         * Closes the modal, doesn't go checking for next modal yet.
         */
        public virtual void Close()
        {
            // There is an occasional crash with this steps if multiple taps are made in a row.
            if (this != null && !isClosing)
            {
                isClosing = true;
                OnCloseStart();

                float delayAnim = OutroAnimation();
                // Destroy waits for the outro, but deregistration happens immediately, so
                // ModalManager stops counting this modal while it is still animating out.
                Destroy(gameObject, delayAnim);
                ModalManager.Deregister(this);
            }
        }

        protected virtual void SetInputInteractable(bool isInputInteractable)
        {
            if (backgroundPanelButton != null)
            {
                backgroundPanelButton.interactable = isInputInteractable;

            }
            if (closeButton != null)
            {
                closeButton.interactable = isInputInteractable;
            }
            // Disabling input shows the spinner and enabling it hides it, so the two states go
            // together.
            if (isInputInteractable)
            {
                HideSpinner();
            }
            else
            {
                ShowSpinner();
            }
        }

        protected void ShowSpinner()
        {
            if (spinner == null)
            {
                spinner = Utils.LoadAndInstantiatePrefab("Prefabs/Spinner");
                // Passing false keeps the prefab's local layout values instead of preserving its
                // world position under the new parent.
                spinner.transform.SetParent(rect, false);
            }

        }

        protected void HideSpinner()
        {
            if (spinner != null)
            {
                Destroy(spinner);
                spinner = null;
            }
        }
    }
}
