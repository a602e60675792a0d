/*
 * Base for guest-play modals. Subclasses set modalName in Awake before calling base.Awake. That
 * name then labels the tracking events, the game object's name set in Init, and the close event.
 * Login and register clicks both end guest play through ReturnToLogin.
 */
using Solmevio;
using RENNOTIA.Foundation;
using UnityEngine;
using UnityEngine.UI;

public class GuestPlayModal : Modal
{

    [Space]
    [Tooltip("Assign to text object that will display the message")]
    public UnityEngine.UI.Text messageTitleText;

    [Tooltip("Assign to Login Button's Child Text Object")]
    public UnityEngine.UI.Text loginBtnText;

    [Tooltip("Assign to Register Button's Child Text Object")]
    public UnityEngine.UI.Text registerBtnText;


    /// <summary>
    /// Holds a single space until a subclass assigns its name.
    /// </summary>
    protected string modalName=" ";

    public static void Show()
    {
                
    }

    protected override void Awake()
    {
        base.Awake();

        if (messageTitleText == null)
            PerformanceTracking.TrackEvent(modalName + ": P4F Guest Play Modal: Login Button Not Found");

        if (loginBtnText == null)
            PerformanceTracking.TrackEvent(modalName + ": P4F Guest Play Modal: Login Button Not Found");

        if (registerBtnText == null)
            PerformanceTracking.TrackEvent(modalName + ": P4F Guest Play Modal: Login Button Not Found");
    }

    protected override void Init()
    {
        // The object is renamed before base.Init runs, and OnInitComplete is called only after
        // base.Init returns.
        gameObject.name = modalName;

        base.Init();

        OnInitComplete();
    }

    protected override void OnCloseStart()
    {
        PerformanceTracking.TrackEvent("Closing Modal: " + modalName);
    }

    public virtual void OnLoginClick()
    {
        PerformanceTracking.TrackEvent(modalName + ": GuestPlay Restarting To Register");
        ReturnToLogin();
    }

    public virtual void OnRegisterClick()
    {
        PerformanceTracking.TrackEvent(modalName + ": GuestPlay Restarting To Register");
        ReturnToLogin();
    }

    /// <summary>
    /// Throws if messageTitleText was never assigned; Awake only logs that case.
    /// </summary>
    public void SetMessage(string newMessage)
    {
        messageTitleText.text = newMessage;
    }


    /// <summary>
    /// Clears the tracked username, login data and preloaded bundles, restarts to startup with
    /// false, and then destroys this modal.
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
