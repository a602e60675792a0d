/*
 * Out-of-credits modal for guest play, opened from its prefab with an optional title and message;
 * empty strings keep the prefab's texts.
 */
using Solmevio;
using UnityEngine;
using UnityEngine.UI;

public class GuestPlayOutOfCredits : GuestPlayModal
{
    private const string MODAL_PATH = "prefabs/GuestPlayOutOfCredits";
    private const string MODAL_NAME = "GuestPlayOutOfCredits";

    [Tooltip("Assign to text object that will display the title message")]
    public UnityEngine.UI.Text titleText;
    private bool showTitle;

    public static void Show(bool showTitle, string titleText, string messageText)
    {
        Object myPrefab = Resources.Load(MODAL_PATH);
        PerformanceTracking.TrackEvent("Opening Modal: GuestPlayOutOfCredits");
        GuestPlayOutOfCredits myOutOfCreditsModal =
            ((GameObject)Instantiate(myPrefab)).GetComponent<GuestPlayOutOfCredits>();

        if (titleText.Length > 0)
            myOutOfCreditsModal.titleText.text = titleText;

        if (messageText.Length > 0)
            myOutOfCreditsModal.messageTitleText.text = messageText;

        myOutOfCreditsModal.showTitle = showTitle;
        // Awake ran inside Instantiate before showTitle was assigned, so the title's visibility is
        // applied again here with the caller's flag.
        myOutOfCreditsModal.titleText.enabled = showTitle;
    }

    protected override void Awake()
    {
        // Set before base.Awake so that its tracking events use this name.
        modalName = MODAL_NAME;
        titleText.enabled = showTitle;
        base.Awake();
    }


}
