/*
 * Lobby header that shows level, XP progress and credits and forwards its buttons to settings,
 * purchase, debug, exit and hot offer actions. Start fills the display and subscribes to server
 * events, and OnDestroy unsubscribes. Each CREDITS_CHANGE event reruns UpdatePlayerInfo.
 */
using UnityEngine;
using UnityEngine.UI;
using RENNOTIA.Foundation.Slot;

namespace Solmevio
{
    public class TopBar : CasinoTintBehaviour
    {
        [Header("UI Elements")]
        public Text xpText;
        public Text levelNumberText;
        public RectTransform progressBar;
        public Text creditsText;
        public Button settingsButton;
        public Button buyCreditsButton;
        public Button debugButton;

        SlotEventListener serverEventListener;

        void Start()
        {
	  HotOfferManager.ShowHotOfferIfActive(false);
	  
            UpdatePlayerInfo();

            serverEventListener = new SlotEventListener(SlotEventTypes.SERVER_EVENT, HandleServerEvent, null);
            serverEventListener.AddToDispatcher();

            // The debug button is switched on here just in debug builds; in other builds it keeps
            // its state from the scene.
            if (Debug.isDebugBuild)
            {
                debugButton.gameObject.SetActive(true);
            }
            
            ColorizeElements();
        }

        public void OnDestroy()
        {
            serverEventListener.RemoveFromDispatcher();
        }
        
        void HandleServerEvent(SlotEvent e)
        {
            var serverEvent = e as SlotEventServerEvent;
            if (serverEvent.serverEvent == ServerEventType.CREDITS_CHANGE)
            {
                UpdatePlayerInfo();
            }
        }

        void UpdatePlayerInfo()
        {
            levelNumberText.text = PlayerInfo.Level.ToString();
            
            // An empty credits text marks the first fill, which is written directly; later updates
            // animate from the displayed text to the new total through NumericalTextAccumulator.
            if (creditsText.text.Length > 0)
            {
                NumericalTextAccumulator.Create(creditsText, creditsText.text, PlayerInfo.Credits, true);
            }
            else
            {
                creditsText.text = StringUtils.FormatCreditsString(PlayerInfo.Credits);
            }
            UpdateXPBar();
        }
        
        void UpdateXPBar()
        {
            // For example, an XpPercentage of 0.456 becomes 46 and shows "46%".
            int number = Mathf.RoundToInt(PlayerInfo.XpPercentage * 100);
            xpText.text = string.Format("{0}%", number);
            levelNumberText.text = PlayerInfo.Level.ToString();
            if(number==100 && PlayerInfo.Level==900)
                xpText.enabled = false;
            
            // The bar slides right in proportion to progress: at 0.5 of a 400-wide bar its x
            // becomes 200, keeping its current y.
            float pos = PlayerInfo.XpPercentage * progressBar.rect.width;
            progressBar.anchoredPosition = new Vector2(pos, progressBar.anchoredPosition.y);
        }

        public void ShowPlay4FunSettings()
        {
            Play4FunSettings.Show();
        }

        public void ShowPlay4FunBuyCredits()
        {
            BuyCreditsModal.Show(BuyCreditsDisplayReason.STANDARD);
        }
        
        public void ShowDebugModal()
        {
            DebugModal.Show();
        }
        
        public void ExitLobbyButtonPressed()
        {
	    PerformanceTracking.TrackEvent("Lobby: exitLobbyButtonPressed.");
	    
            Play4FunRestart.ResetToStartup(true); 
        }

        public void HotOfferButtonPressed()
        {
	    PerformanceTracking.TrackEvent("Lobby: HotOfferButtonPressed.");
		HotOfferManager.ShowHotOfferIfActive(true);
        }

    }
}
