/*
 * Dashboard bar for guest play. It routes its back and login buttons through HandleButton and
 * answers a spin that lacks funds with the out-of-credits modal. Leaving guest play clears the
 * login state, restarts to startup and destroys the bar.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot;
using Solmevio;
using RENNOTIA.Foundation;

public class GuestPlayBar : InGameDashboard
{
    public override void OnInsufficientFundsForSpin(SlotEvent se)
    {
        // Nothing is shown while another modal is up, so the prompts don't stack. The empty
        // strings keep the prefab's own title and message, and true shows the title.
        if (ModalManager.ModalIsActive)
            return;

        GuestPlayOutOfCredits.Show(true, string.Empty, string.Empty);

    }

    public void HandleBackButton()
    {
        HandleButton(BarButtonType.GuestPlay);
    }

    public void HandleLoginButton()
    {
        HandleButton(BarButtonType.Login);
    }

    public override void HandleButton(BarButtonType button)
    {
        switch (button)
        {
            case BarButtonType.GuestPlay:
                if (buttonsEnabled)
                {
                    PerformanceTracking.TrackEvent("GameController Closing: " + P4FSGSlotGameController.Instance.slotInfo.DisplayName);
                    ReturnToLogin();
                }
                break;
            case BarButtonType.Login:
                if (buttonsEnabled)
                {
                    GuestPlayGetCredits.Show(string.Empty);
                }
                break;
            // Hide works even when buttonsEnabled is false, unlike the two cases above.
            case BarButtonType.Hide:
                HidePlay4FunBar();
                break;
            default:
                base.HandleButton(button);
                break;
        }
    }

    public void ReturnToLogin()
    {
        PerformanceTracking.SetUsername(string.Empty);

        PlayerInfo.ClearLoginData();
        PhantomAssetBundle.ClearPreloadedAssetBundles();
        Play4FunRestart.ResetToStartup(false);
        Destroy(gameObject);
    }
}
