/*
 * Runs the lobby's bottom bar. It shows a progress bar filling toward the next timed bonus and
 * then reveals a collect button. It also switches the lobby between its main and classic-reel
 * menus. On start it adds a widget for each active sneak peek, hot offer or spin-to-win offer.
 * When a widget finishes, it is destroyed and its container's width shrinks along an animation
 * curve. Collecting a bonus calls the server, updates the player's bonus data and restarts the
 * countdown routine.
 */
using RENNOTIA.Foundation.Slot;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace Solmevio
{
    public class BottomBar : CasinoTintBehaviour
    {
        [Header("UI Elements")]
        [SerializeField]
        private Image bonusBarBackground;
        [SerializeField]
        private Text bonusCreditsText;
        [SerializeField]
        private Button collectButton;
        [SerializeField]
        private Button changeLobbyTypeButton;
        [SerializeField]
        private Sprite changeLobbyTypeButtonMainImage;
        [SerializeField]
        private Sprite changeLobbyTypeButtonClassicReelsImage;
        [SerializeField]
        private RectTransform sneakPeekContainer;
        [SerializeField]
        private LobbyActiveEventDisplay sneakPeekPrefab;
        [SerializeField]
        private RectTransform hotOfferContainer;
        [SerializeField]
        private LobbyActiveEventDisplay activeEventPrefab;
        [SerializeField]
        private RectTransform spin2WinContainer;
        [SerializeField]
        private LobbyActiveEventDisplay spin2WinPrefab;
        [SerializeField]
        private RectTransform progressBar;
        [SerializeField]
        private Animator treasureChest;
        [SerializeField]
        private AnimationCurve lobbyWidgetLerpCurve;



        /// <summary>
        /// Width of the progress bar as laid out in the scene, read once in Start before the
        /// routine resizes it; it stands for 100% elapsed.
        /// </summary>
        private float progressBarFullWidth;

        /// <summary>
        /// Must be assigned before Start, which reads its MenuType to pick the toggle button's
        /// sprite.
        /// </summary>
        public Lobby lobby;

        // Use this for initialization
        void Start()
        {
            // The full width must be read before UpdateBonusRoutine starts, because the routine
            // begins shrinking the bar on its first frame.
            progressBarFullWidth = progressBar.rect.width;
            StartCoroutine(UpdateBonusRoutine());
            SetChangeLobbyButtonImage();

            if (SneakPeekManager.IsOfferActive)
            {
                // Each offer block follows the same pattern: create the widget, give it a done
                // callback and a tap action, place it in its container, then give the container a
                // fixed preferred width.
                LobbyActiveEventDisplay sneakPeekDisplay = Instantiate(sneakPeekPrefab);
                sneakPeekDisplay.SetupCell(ActiveEventDisplay.ActiveEventType.SNEAK_PEEK, (cell) =>
                {
                    // Destroys the cell handed back by the widget, then collapses the container
                    // from its current preferred width over the animation curve.
                    Destroy(cell);
                    sneakPeekDisplay = null;
                    StartCoroutine(AnimateLayoutWidth(sneakPeekContainer.GetComponent<LayoutElement>()));
                }, tintColor: CasinoInfo.DashboardTintColor, backgroundColor: (DashboardColorScheme)CasinoInfo.DashboardBackgroundColorEnum, tapAction: () =>
                {
                    SneakPeekManager.ForceShowSneakPeekModal();
                });
                // SetParent with worldPositionStays true keeps world placement, so scale and
                // anchored position are reset next to put the widget at the container origin at
                // unit size.
                sneakPeekDisplay.transform.SetParent(sneakPeekContainer, true);
                sneakPeekDisplay.transform.localScale = Vector3.one;
                sneakPeekDisplay.transform.GetRectTransform().anchoredPosition = Vector2.zero;
                sneakPeekContainer.GetComponent<LayoutElement>().preferredWidth = 170;
            }
            if (HotOfferManager.MillisRemaining > 0)
            {
                LobbyActiveEventDisplay hotOfferDisplay = Instantiate(activeEventPrefab);
                hotOfferDisplay.SetupCell(ActiveEventDisplay.ActiveEventType.HOT_OFFER, doneSpinningCallback: (cell) =>
                {
                    Destroy(cell);
                    hotOfferDisplay = null;
                    StartCoroutine(AnimateLayoutWidth(hotOfferContainer.GetComponent<LayoutElement>()));
                }, tintColor: CasinoInfo.DashboardTintColor, backgroundColor: (DashboardColorScheme)CasinoInfo.DashboardBackgroundColorEnum, tapAction: () =>
                {
                    // Passing true to ShowHotOfferIfActive skips HotOfferManager's
                    // once-per-product check, so a tap reopens the modal while the offer is
                    // active.
                    hotOfferDisplay.StopAnimation();
                    HotOfferManager.ShowHotOfferIfActive(true);
                });
                hotOfferDisplay.transform.SetParent(hotOfferContainer, true);
                hotOfferDisplay.transform.localScale = Vector3.one;
                hotOfferDisplay.transform.GetRectTransform().anchoredPosition = Vector2.zero;
                // Recalculates the parent layout group's horizontal input before the container is
                // widened to 220.
                gameObject.GetComponent<LayoutGroup>().CalculateLayoutInputHorizontal();
                hotOfferContainer.GetComponent<LayoutElement>().preferredWidth = 220;
            }

            if (Spin2WinManager.IsOfferActive)
            {
                LobbyActiveEventDisplay spin2WinDisplay = Instantiate(spin2WinPrefab);
                spin2WinDisplay.SetupCell(ActiveEventDisplay.ActiveEventType.SPIN_2_WIN, (cell) =>
                {
                    // re-request the spin2win data here so that the #spins is up to date, which doesn't happen after initially getting the feature, until the lobby is refreshed (here)
                    ApiHandler.GetCasinoUser(PlayerInfo.PlayerID,
                        (data) =>
                        {
                            // The widget is destroyed and collapsed below right away, without
                            // waiting for this request; if the request fails or returns no
                            // spin-to-win data, nothing else happens.
                            if(data.spin2WinData != null)
                            {
                                Spin2WinManager.UpdateSpin2WinInfo(data.spin2WinData);
                                Spin2WinManager.ShowSpin2WinModal(false);
                            } 
                             },
                        (error) => { }
                    );

                    Destroy(cell);
                    spin2WinDisplay = null;
                    StartCoroutine(AnimateLayoutWidth(spin2WinContainer.GetComponent<LayoutElement>()));
                }, tintColor: CasinoInfo.DashboardTintColor, backgroundColor: (DashboardColorScheme)CasinoInfo.DashboardBackgroundColorEnum, tapAction: () =>
                {
                    Spin2WinManager.ShowSpin2WinModal(true);
                });
                spin2WinDisplay.transform.SetParent(spin2WinContainer, true);
                spin2WinDisplay.transform.localScale = Vector3.one;
                spin2WinDisplay.transform.GetRectTransform().anchoredPosition = Vector2.zero;
                gameObject.GetComponent<LayoutGroup>().CalculateLayoutInputHorizontal();
                spin2WinContainer.GetComponent<LayoutElement>().preferredWidth = 210;
            }
            ColorizeElements();
        }

        /// <summary>
        /// Shows elapsed bonus time as a share of the full bar. Example: TotalBonusMillis 3,600,000
        /// and BonusMillisRemaining 900,000 give 0.75, so the bar is three quarters of
        /// progressBarFullWidth. The collect button stays hidden until the timer ends.
        /// </summary>
        private IEnumerator UpdateBonusRoutine()
        {
            var bonusTimer = new Timer(PlayerInfo.BonusMillisRemaining);
            collectButton.gameObject.SetActive(false);

            while (!bonusTimer.IsDone)
            {
                // Reads PlayerInfo every frame instead of the local timer, so the bar follows any
                // change to the player's remaining bonus time.
                float percentElapsed = (float)(PlayerInfo.TotalBonusMillis - PlayerInfo.BonusMillisRemaining) / (float)PlayerInfo.TotalBonusMillis;
                progressBar.sizeDelta = new Vector2(progressBarFullWidth * percentElapsed, progressBar.sizeDelta.y);
                yield return null;
            }

            yield return new WaitForEndOfFrame(); // Protect against bonus ending on the same frame as a spin

            // Holds off revealing the collect button while any modal is open, then waits one more
            // second.
            while (ModalManager.ModalIsActive)
            {
                yield return null;
            }

            yield return new WaitForSeconds(1);

            collectButton.gameObject.SetActive(true);
            collectButton.interactable = true;
            // The chest animation opens here and closes only in the success popup's callback in
            // CollectBonusSuccess.
            treasureChest.SetTrigger("OpenTreasure");

        }

        public void CollectBonus()
        {
            // Disabling the button stops repeated collect requests while the server call is
            // pending; only the error path turns it back on.
            collectButton.interactable = false;
            ApiHandler.GetCasinoCollectBonus(PlayerInfo.PlayerID, CollectBonusSuccess, CollectBonusError);
        }

        private void CollectBonusError(BaseError data)
        {
            collectButton.gameObject.SetActive(true);
            collectButton.interactable = true;
            DefaultModal.Show("Error", "There was an error collecting the bonus. Please try again.");
        }

        /// <summary>
        /// The player's bonus info is updated before the countdown restarts, so the new Timer and
        /// progress bar use the new remaining time. The restarted routine hides the collect button
        /// again.
        /// </summary>
        private void CollectBonusSuccess(ApiCollectBonusGoodResponse data)
        {
            Play4FunCollectBonus.Show(() =>
            {
                // Runs when the collect popup's callback fires: it announces the credit change to
                // slot listeners and closes the chest.
                SlotEventDispatcher.Broadcast(new SlotEventServerEvent(ServerEventType.CREDITS_CHANGE));
                treasureChest.SetTrigger("CloseTreasure");

            });

            PlayerInfo.UpdateBonusInfo(data);

            TelemetryManager.TrackBonusCollected(
                data.bonusData.amount,
                data.userCurrency.credits,
                PlayerInfo.Level,
                data.bonusData.minTimePeriod,
                data.bonusData.actualTimePeriod
            );

            StartCoroutine(UpdateBonusRoutine());
        }

        public void ChangeLobbyType()
        {
            // Toggles between the two menu types; any other current type falls through and
            // switches to MAIN_LOBBY.
            var typeToChangeTo = LobbyMenuType.MAIN_LOBBY;
            switch (lobby.MenuType)
            {
                case LobbyMenuType.MAIN_LOBBY:
                    {
                        typeToChangeTo = LobbyMenuType.CLASSIC_REELS;
                    }
                    break;
                case LobbyMenuType.CLASSIC_REELS:
                    {
                        typeToChangeTo = LobbyMenuType.MAIN_LOBBY;
                    }
                    break;
            }

            lobby.ChangeLobbyMenuType(typeToChangeTo);
            SetChangeLobbyButtonImage();
        }

        /// <summary>
        /// The button shows the menu it leads to: the classic-reels sprite while in the main lobby,
        /// and the main sprite while in classic reels. Other types leave the sprite unchanged.
        /// </summary>
        private void SetChangeLobbyButtonImage()
        {
            switch (lobby.MenuType)
            {
                case LobbyMenuType.MAIN_LOBBY:
                    {
                        changeLobbyTypeButton.image.sprite = changeLobbyTypeButtonClassicReelsImage;
                    }
                    break;
                case LobbyMenuType.CLASSIC_REELS:
                    {
                        changeLobbyTypeButton.image.sprite = changeLobbyTypeButtonMainImage;
                    }
                    break;
            }
        }


        /// <summary>
        /// Scales the starting width by the curve value at the elapsed seconds, running for just
        /// over one second. Example: start 220 and a curve value of 0.4 at 0.5 s give 88. The final
        /// width is whatever the curve gives just past 1.0.
        /// </summary>
        private IEnumerator AnimateLayoutWidth(LayoutElement layoutElement)
        {
            float startingWidth = layoutElement.preferredWidth;
            float lerpTime = 0f;
            float totalTime = 1.0f;

            while (lerpTime <= totalTime)
            {
                lerpTime += Time.deltaTime;
                float lerpValue = lobbyWidgetLerpCurve.Evaluate(lerpTime);
                layoutElement.preferredWidth = lerpValue * startingWidth;
                // Steps once per frame, at end of frame, so each step advances by that frame's
                // deltaTime.
                yield return new WaitForEndOfFrame();
            }
        }
    }
}
