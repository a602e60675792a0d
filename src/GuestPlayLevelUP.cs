/*
 * Level-up modal for guest play. Show instantiates it from a prefab and writes the player's
 * current level into it. Both of its buttons leave guest play by clearing login data and
 * restarting to the startup state. It derives from Play4FunLevelUp instead of GuestPlayModal, so
 * it repeats that class's ReturnToLogin steps.
 */
using Solmevio;
using RENNOTIA.Foundation;
using UnityEngine;
using UnityEngine.UI;

public class GuestPlayLevelUP : Play4FunLevelUp
{
    [Space]
    private string gameName;
    public const string MODAL_NAME = "GuestPlayLevelUp";


    [Space]
    [Tooltip("Assign to text object that will display Message")]
    public UnityEngine.UI.Text messageTitleText;

    [Tooltip("Assign to Login Button's Child Text Object")]
    public UnityEngine.UI.Text loginBtnText;

    [Tooltip("Assign to Register Button's Child Text Object")]
    public UnityEngine.UI.Text registerBtnText;

    public static void Show(long levelUpCredits)
    {
        Object myPrefab = Resources.Load("prefabs/GuestPlayLevelUP");
        GuestPlayLevelUP myGuestPlayLevelUP = ((GameObject)Instantiate(myPrefab)).GetComponent<GuestPlayLevelUP>();
        // The level text shows PlayerInfo.Level as it stands at the time of the call.
        myGuestPlayLevelUP.levelUpText.text = PlayerInfo.Level.ToString();
    }

    protected override void Awake()
    {
        base.Awake();

        // Awake runs during Instantiate, so this name is set before Show returns.
        gameObject.name = MODAL_NAME;

        if (messageTitleText == null)
            PerformanceTracking.TrackEvent("GuestPlayLevelUp: P4F Guest Play Modal: Login Button Not Found");

        if (loginBtnText == null)
            PerformanceTracking.TrackEvent("GuestPlayLevelUp: P4F Guest Play Modal: Login Button Not Found");

        if (registerBtnText == null)
            PerformanceTracking.TrackEvent("GuestPlayLevelUp: P4F Guest Play Modal: Login Button Not Found");
    }

    public override void Close()
    {
        base.Close();
    }

    protected override void OnCloseStart()
    {
        PerformanceTracking.TrackEvent("Closing Modal: GuestPlayLevelUp");
    }

    public virtual void OnLoginClick()
    {
        PerformanceTracking.TrackEvent("GuestPlay Restarting To Register: GuestPlayLevelUp");
        ReturnToLogin();
    }

    public virtual void OnRegisterClick()
    {
        PerformanceTracking.TrackEvent("GuestPlay Restarting To Register: GuestPlayLevelUp");
        ReturnToLogin();
    }

    public void SetMessage(string newMessage)
    {
        messageTitleText.text = newMessage;
    }


    /// <summary>
    /// The tracked username, login data and preloaded bundles are cleared before the restart, and
    /// then the modal destroys itself.
    /// </summary>
    private void ReturnToLogin()
    {
        PerformanceTracking.SetUsername(string.Empty);

        PlayerInfo.ClearLoginData();
        PhantomAssetBundle.ClearPreloadedAssetBundles();
        global::Play4FunRestart.ResetToStartup(false);

        Destroy(gameObject);
    }
}
