/*
 * Opens the guest-play get-credits modal from its prefab; an empty message keeps the prefab's own
 * title text.
 */
using Solmevio;
using UnityEngine;
using UnityEngine.UI;

public class GuestPlayGetCredits : GuestPlayModal
{
    private const string MODAL_PATH = "prefabs/GuestPlayGetCredits";
    private const string MODAL_NAME = "GuestPlayGetCredits";

    public static void Show(string messageText)
    {
        Object myPrefab = Resources.Load(MODAL_PATH);
        PerformanceTracking.TrackEvent("Opening Modal: GuestPlayGetCredits");
        GuestPlayGetCredits myGuestPlayGetCredits =
            ((GameObject)Instantiate(myPrefab)).GetComponent<GuestPlayGetCredits>();

        if (messageText.Length > 0)
            myGuestPlayGetCredits.messageTitleText.text = messageText;
    }

    protected override void Awake()
    {
        // Set before base.Awake so that the missing-field events logged there carry this modal's
        // name.
        modalName = MODAL_NAME;
        base.Awake();
    }
}
