/*
 * Runs a slot game with animations skipped and audio muted, and keeps running totals of credits
 * bet and won so it can report payback percentages over many spins. Awake sets up the camera,
 * display and game flags and subscribes handlers to slot events. Those handlers fill per-spin bet
 * and win counters, and OnReadyForNewSpin folds them into lifetime totals, appends them to text
 * files and resets them for the next spin. Bonus and feature results go into per-ID arrays from
 * the bonus-ended and free-spins-ended events. Update draws the game once assets are loaded, or a
 * looping loading bar before that, and OnGUI overlays the running statistics. Requests for money
 * are answered with a fixed credit insert, and special data is saved to and restored from
 * PlayerPrefs.
 */
using UnityEngine;
using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Text;
using UnityEngine.Purchasing;

namespace RENNOTIA.Foundation.Slot {
/// <summary>
/// Subclasses supply game-specific bonus values by overriding GetBonusValue and the virtual bonus
/// handlers; the versions here return 0 or do nothing.
/// </summary>
public class InstaSpinsGameController : GameController {

    /// <summary>
    /// Passed as the third argument of every SlotEventInsertMoney this class broadcasts, in both
    /// the insert-money handler and the veto; false unless a subclass or the inspector changes it.
    /// </summary>
    protected bool bTestDreamWorld = false;

    /// <summary>
    /// Awake forces this to true together with the game's bInstaSpinsEnabled, so Update skips
    /// PhantomText.UpdateAllObjects on every frame.
    /// </summary>
    protected bool bSkipAnimations = false;

    /// <summary>
    /// One-shot flag so InitFonts runs again only on the first frame after myGame reports
    /// doneLoadingAssets.
    /// </summary>
    protected bool bLoadedGameControllerAssets = false;

    /// <summary>
    /// Millisecond timestamp taken in Start; the loading bar in Update takes its width from the
    /// time elapsed since then.
    /// </summary>
    float loadingTimer;

    /// <summary>
    /// Per-spin accumulators cleared by ResetVarsForNextSpin. The bet counter is kept negative:
    /// OnSpinStarted subtracts each paid bet, and SubmitSpinData subtracts the counter from the
    /// lifetime total. For example, a bet of 50 leaves -50 here and adds 50 to
    /// totalLifetimeCreditsBet.
    /// </summary>
    protected long totalCreditsBetForSpin;
    protected long totalCreditsWonForSpin;
    /// <summary>
    /// In this class only ResetVarsForNextSpin writes these, setting them to zero before each spin;
    /// they are protected, so subclasses can read and set them during a spin.
    /// </summary>
    protected long bonus1Value, bonus2Value, bonus3Value, bonus4Value;
    protected int special1Value, special2Value, special3Value;
    
    /// <summary>
    /// Loaded from the "Black" resource in Start and wrapped in blackBGTexture, which Update draws
    /// behind the stats text only when DRAW_FONTS_ON is set.
    /// </summary>
    protected Texture2D STATS_BlackBGTexture2D;
    protected PhantomTexture blackBGTexture;

    /// <summary>
    /// While false, Update skips the PhantomText statistics and their background; the OnGUI label
    /// does not depend on this flag.
    /// </summary>
    private bool DRAW_FONTS_ON = false;
    /// <summary>
    /// Gates the whole OnGUI statistics label.
    /// </summary>
    protected bool GUI_ON = true;
    /// <summary>
    /// When true, Start limits game drawing to a region beginning 0.3 across and 0.7 wide, leaving
    /// the rest of the screen for the dashboard and statistics.
    /// </summary>
    protected bool SHIFT_GAME_RIGHT = true;

    /// <summary>
    /// Each message is drawn with two fonts built from two textures: a stroke font and a center
    /// font. The matching text objects share an anchor, and the stroke text is always drawn before
    /// the center text.
    /// </summary>
    protected Texture2D torvovanMessageCenterFontTexture;
    protected Texture2D torvovanMessageStrokeFontTexture;
    protected PhantomFont torvovanMessageStrokeFont;
    protected PhantomFont torvovanMessageCenterFont;
    protected PhantomText torvovanSpinsInfoCenterText;
    protected PhantomText torvovanSpinsInfoStrokeText;
    protected PhantomText torvovanBonusRoundInfoCenterText;
    protected PhantomText torvovanBonusRoundInfoStrokeText;

    /// <summary>
    /// Holds the single spin button; Update calls its Update only after assets have loaded, so the
    /// button does nothing while the loading bar is showing.
    /// </summary>
    private HydraPhantomButtonPalette pPalette_Dashboard;
    private HydraPhantomButton pButton_Spin;

    /// <summary>
    /// Incremented once per SubmitSpinData, before HandleSubmittedSpinReturnData checks whether the
    /// count is a multiple of 1000.
    /// </summary>
    public int totalLifetimeSpins = 0;

    /// <summary>
    /// Indexed directly by the bonusID carried in bonus and free-spin events, so IDs must stay
    /// within 0 to 99 or the update throws IndexOutOfRangeException. OnGUI shows only entry 0,
    /// while SubmitSpinData reports every entry that has at least one round.
    /// </summary>
    public int[] totalLifetimeBonusRounds = new int[100];
    public long[] totalLifetimeBonusWinAmount = new long[100];
    
    /// <summary>
    /// Lifetime totals used as numerator and divisor of every payback percentage. Until the first
    /// paid spin is submitted the bet total is 0, so the float divisions give NaN or Infinity
    /// instead of throwing.
    /// </summary>
    public long totalLifetimeCreditsBet = 0L;
    public long totalLifetimeCreditsWon = 0L;

    /// <summary>
    /// Counters for bonusID 99, which OnBonusEnded keeps apart from the per-ID arrays; they change
    /// only when the bonus does not end during free spins.
    /// </summary>
    protected int iLifetimeFeatureBonusRounds = 0;
    protected long iLifetimeFeatureBonusWinAmount = 0L;

    /// <summary>
    /// Captured once in Awake. It contains only digits, hyphens, underscores and AM/PM, so it can
    /// go into both output file names, giving each run its own files; it also heads the OnGUI
    /// label.
    /// </summary>
    private string dateTimeString;
    /// <summary>
    /// Built in Awake and used only by the OnGUI label: 32-point bold white text that turns red on
    /// hover.
    /// </summary>
    private GUIStyle guiTextStyle;

    public InstaSpinsGameController() : base() {}
    
    /// <summary>
    /// Sets the camera size before base.Awake runs. GameObject.Find returns null when no object is
    /// named "Main Camera", and the GetComponent call would then throw.
    /// </summary>
    public override void Awake() {

        GameObject.Find("Main Camera").GetComponent<Camera>().orthographicSize = 0.5f;

        base.Awake();

        // Chained assignment: sets the game's bInstaSpinsEnabled to true and copies that same true
        // into bSkipAnimations. myGame must be a SlotGame, or the cast throws
        // InvalidCastException.
        bSkipAnimations = ((SlotGame)myGame).bInstaSpinsEnabled = true;
        
        dateTimeString = System.DateTime.Now.ToString("MM-dd-yyyy_h-mm-ss-tt");

        guiTextStyle = new GUIStyle();
        guiTextStyle.fontSize = 32;
        guiTextStyle.fontStyle = FontStyle.Bold;
        guiTextStyle.normal.textColor = Color.white;
        guiTextStyle.hover.textColor = Color.red;
        guiTextStyle.onHover.textColor = Color.red;

        // Silences all audio for the whole application, not just this game.
        AudioListener.volume = 0f;

        // Fixes drawing to a 16:9 frame with no stretching; Start may then narrow the draw region
        // further.
        DrawUtils.SetAspectRatio(1280.0f/720.0f);
        DrawUtils.SetStretchMode(StretchMode.NONE);

        PhantomGame.CONFIG_IsCheatingEnabled = true;

        // Every subscription here has a matching RemoveSlotEventListener call with the same
        // arguments in OnDestroy. An event added here must also be removed there.
        // SHOW_INSERT_MONEY is registered with both a handler and a veto callback, and both must
        // be passed when removing it.
        SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SHOW_INSERT_MONEY, HandleShowInsertMoney, VetoShowInsertMoney);
        SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SAVE_SPECIAL_DATA, HandleSaveSpecialData);
        SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FINISHED_LOADING, HandleFinishedLoading);
        SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.PAYOUT, OnPayout);
        SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, OnReadyForNewSpin);
        SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_STARTED, OnSpinStarted);
        SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.BONUS_STARTED, OnBonusStarted);
        SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.BONUS_ENDED, OnBonusEnded);
        SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, OnFreeSpinsEnded);

        PhantomGame.CONFIG_IsCheatingEnabled = true;
        // Game-wide configuration flags applied after the listeners are in place: no skittles, no
        // credits mode, and skill stops enabled.
        SlotGame.CONFIG_drawSkittles = false;
        SlotGame.CONFIG_usingCredits = false;
        SlotGame.CONFIG_enableSkillStops = true;
        
    }
    
    /// <summary>
    /// Builds the background texture, fonts, draw region and button before base.Start runs. Fonts
    /// must exist before the first SubmitSpinData, because that method writes into the text
    /// objects.
    /// </summary>
    public override void Start() {

        // Starting point for the loading bar animation that Update draws until assets finish
        // loading.
        loadingTimer = PhantomUtil.PhantomGetTimeMS();

        // Keeps the game updating when the window loses focus and raises the frame cap to 300, so
        // spins keep running at a high rate without input.
        Application.runInBackground = true;
        Application.targetFrameRate = 300;

        STATS_BlackBGTexture2D = Resources.Load<Texture2D>("Black");
        // The two numbers after the texture are passed to PhantomTexture as they stand; the result
        // is drawn in Update at 0.48, 0.13 behind the statistics text.
        blackBGTexture = new PhantomTexture(STATS_BlackBGTexture2D, 0.85f, 0.11805555f);

        // First font build; Update rebuilds the fonts and text objects once more after the game's
        // assets finish loading.
        InitFonts();

        //Set game and dashboard to their own sections of the screen
        if(SHIFT_GAME_RIGHT) {
            DrawUtils.SetDrawRegion(new PhantomRect(0.3f, 0.0f, 0.7f, 1.0f));
        }

        InitButtons();

        base.Start();

    }

    /// <summary>
    /// Creates one button covering a 0.2 by 0.2 area at offset 0.8, 0.8 in the normalized draw
    /// space, anchored at its own center and with no textures, and puts it in an active, visible
    /// palette.
    /// </summary>
    private void InitButtons() {

        PhantomRect buttonShape = new PhantomRect(0.8f, 0.8f, 0.2f, 0.2f);
        pPalette_Dashboard = new HydraPhantomButtonPalette();

        pButton_Spin = new HydraPhantomButton(buttonShape, buttonShape.Center(), null, null, null, null);
        pButton_Spin.SetControlName("Spin");
        pButton_Spin.SetEnabled(true);
        pButton_Spin.SetVisible(true);
        pButton_Spin.buttonEventHandler = HandleSpinButton;
        // The palette owns the button from here. Its SetActive and SetVisible calls below are
        // needed for Update's pPalette_Dashboard.Update to treat the button as live.
        pPalette_Dashboard.AddButton(pButton_Spin, true);

        pPalette_Dashboard.SetActive(true);
        pPalette_Dashboard.SetVisible(true);

    }

    /// <summary>
    /// Does not spin the game directly; it broadcasts a request to repeat the last bet, and the
    /// slot game starts the spin through the dispatcher.
    /// </summary>
    private void HandleSpinButton(ButtonEvent e) {

        SlotEventDispatcher.Broadcast(new SlotEventRequestRepeatBetExternal());

    }

    /// <summary>
    /// Per-frame order: take an input snapshot, start rendering, update and draw the game, then
    /// clear input data last. Everything in between sees the same frame's input, and ResetInputData
    /// must stay at the end or the next frame would repeat this frame's input.
    /// </summary>
    public override void Update() { 

        PhantomUtil.SetInputInformation();

        // With bSkipAnimations set by Awake, text objects are not advanced each frame.
        if(!bSkipAnimations) {
            PhantomText.UpdateAllObjects();
        }

        DrawUtils.StartRender();
        
        // Before assets load, the else branch draws only a white loading bar. Its width is the
        // elapsed milliseconds modulo 1000, divided by 1000, so it sweeps from 0 to full width
        // once per second. For example, 2500 ms elapsed gives 500 / 1000 = 0.5 of the width.
        if(myGame.doneLoadingAssets) {
            
            pPalette_Dashboard.Update();

            // Runs once on the first loaded frame; the fonts and text objects built in Start are
            // replaced.
            if(bLoadedGameControllerAssets == false) {
                //Load some fonts only after we have loaded assets
                InitFonts();
                
                bLoadedGameControllerAssets = true;
                
            }

            // Game logic runs before input handling, and both run before drawing, so each frame
            // draws the state after that frame's input has been applied.
            myGame.UpdateGame();
            myGame.HandleInput();
            
            myGame.Draw();

            myGame.DrawOverSlotBar();        
            
            // The statistics text set by SubmitSpinData is drawn here only when DRAW_FONTS_ON is
            // set: first the background, then each stroke text followed by its center text at the
            // same anchor.
            if(DRAW_FONTS_ON) {
                blackBGTexture.DrawMid(0.48f, 0.13f);
                torvovanSpinsInfoStrokeText.Draw();
                torvovanSpinsInfoCenterText.Draw();
                torvovanBonusRoundInfoStrokeText.Draw();
                torvovanBonusRoundInfoCenterText.Draw();
            }

        }
        else {
            //Draw loading bar
            gameRenderer.DrawQuad(
                new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f),
                new PhantomRect(0.0f, 0.0f, (PhantomUtil.PhantomGetTimeMS() - loadingTimer) % 1000.0f / 1000.0f, 1.0f)
            );
        }

        // Clears input gathered by SetInputInformation at the top of this frame.
        PhantomUtil.ResetInputData();

    }

    /// <summary>
    /// Unity may call OnGUI several times per frame, so the percentages are recalculated on each
    /// call from the lifetime fields; nothing here changes them.
    /// </summary>
    public void OnGUI() {

        if(GUI_ON) {
            // Only bonus ID 0 is shown under "Bonus"; feature figures come from the separate ID 99
            // counters.
            int bonusFeatureRounds = totalLifetimeBonusRounds[0];
            long bonusFeatureWinAmount = totalLifetimeBonusWinAmount[0];
            long featureWinAmount = iLifetimeFeatureBonusWinAmount;

            // Each value is a share of the lifetime bet in percent. For example, 9500 won against
            // 10000 bet gives 95. Before any bet, 0/0 in float shows as NaN.
            float bonusValue = ((float)bonusFeatureWinAmount / (float)totalLifetimeCreditsBet) * 100.0f;
            float featureBonusValue = ((float)featureWinAmount / (float)totalLifetimeCreditsBet) * 100.0f;
            float value = ((float)totalLifetimeCreditsWon / (float)totalLifetimeCreditsBet) * 100.0f;

            // One multi-line label: timestamp, spin count, overall payback with its won/bet pair,
            // then rounds, win amount and value for bonus ID 0 and for the feature bonus.
            GUI.Label(new Rect(0f, 0f, Screen.height, Screen.width), 
                dateTimeString
                + "\nSpins: " + totalLifetimeSpins
                + "\nPayback %: "
                + value
                + "\n " + totalLifetimeCreditsWon
                + "/" + totalLifetimeCreditsBet
                + "\nBonus Rounds: "
                + bonusFeatureRounds
                + "\nBonus Win Amount: "
                + bonusFeatureWinAmount
                + "\nBonus Value: "
                + bonusValue
                + "\nFeature Rounds: "
                + iLifetimeFeatureBonusRounds
                + "\nFeature Win Amount: "
                + featureWinAmount
                + "\nFeature Value: "
                + featureBonusValue
                , guiTextStyle
            );
        }
    }
    
    /// <summary>
    /// Removes exactly the listeners added in Awake, with the same handler and veto pairs, before
    /// the base class tears down.
    /// </summary>
    public override void OnDestroy() {

        SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SHOW_INSERT_MONEY, HandleShowInsertMoney, VetoShowInsertMoney);
        SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SAVE_SPECIAL_DATA, HandleSaveSpecialData);
        SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FINISHED_LOADING, HandleFinishedLoading);
        SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.PAYOUT, OnPayout);
        SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, OnReadyForNewSpin);
        SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SPIN_STARTED, OnSpinStarted);
        SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.BONUS_STARTED, OnBonusStarted);
        SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.BONUS_ENDED, OnBonusEnded);
        SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, OnFreeSpinsEnded);

        base.OnDestroy();

    }

    /// <summary>
    /// Answers every request to show the insert-money screen by broadcasting a fixed insert of
    /// 100000000 credits, with 0 as the second argument and bTestDreamWorld as the third, so play
    /// continues without waiting for a deposit.
    /// </summary>
    public virtual void HandleShowInsertMoney(SlotEvent e) {

        SlotEventDispatcher.Broadcast(new SlotEventInsertMoney((long)100000000, 0, bTestDreamWorld));

    }

    /// <summary>
    /// Does the same credit insert as the handler, then returns VetoVote.DENY to the dispatcher's
    /// veto check for SHOW_INSERT_MONEY.
    /// </summary>
    public VetoVote VetoShowInsertMoney(SlotEvent e) {
        SlotEventDispatcher.Broadcast(new SlotEventInsertMoney((long)100000000, 0, bTestDreamWorld));
        return VetoVote.DENY;
    }

    /// <summary>
    /// Stores the event's byte array as Base64 in PlayerPrefs under the active scene name plus
    /// "TestSave", so each scene keeps its own slot. A null array is ignored and leaves the
    /// previous save in place.
    /// </summary>
    public void HandleSaveSpecialData(SlotEvent e) {
        if(((SlotEventSaveSpecialData)e).byteArray != null) {
            PlayerPrefs.SetString(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name + "TestSave", Convert.ToBase64String(((SlotEventSaveSpecialData)e).byteArray));
        }
    }

    /// <summary>
    /// Reads back the key written by HandleSaveSpecialData, decodes it and broadcasts it as special
    /// data to load. If the stored string is not valid Base64, Convert.FromBase64String throws
    /// FormatException.
    /// </summary>
    public void HandleFinishedLoading(SlotEvent e) {

        SlotEventDispatcher.Broadcast(new SlotEventLoadSpecialData(Convert.FromBase64String(PlayerPrefs.GetString(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name + "TestSave"))));
        
    }

    /// <summary>
    /// Broadcasts a cashout request when the application quits.
    /// </summary>
    public void OnApplicationQuit() {

        SlotEventDispatcher.Broadcast(new SlotEventDoCashout());
    }
    
    /// <summary>
    /// Only paid spins count toward the bet; free spins are skipped. Subtracting keeps the per-spin
    /// bet counter at zero or below, which SubmitSpinData reverses by subtracting it again.
    /// </summary>
    public void OnSpinStarted(SlotEvent se) {
        SlotEventSpinStarted sessR = (SlotEventSpinStarted)se;

        if(!sessR.bFreeSpin) totalCreditsBetForSpin -= sessR.totalBetAmount;
    }

    /// <summary>
    /// Adds each payout to the per-spin win unless it happens during free spins; free-spin totals
    /// reach the statistics only through OnFreeSpinsEnded.
    /// </summary>
    public void OnPayout(SlotEvent se) {

        SlotEventPayout sp = (SlotEventPayout)se;

        if(!sp.bDoingFreeSpins) totalCreditsWonForSpin += sp.creditsPaid;

    }

    /// <summary>
    /// Returns 0 here; subclasses override it to say what a finished bonus was worth. OnBonusEnded
    /// uses the result both as the feature win amount and as the test for counting other bonus IDs.
    /// </summary>
    public virtual long GetBonusValue(SlotEvent se) {
        return 0L;
    }

    public virtual void OnBonusStarted(SlotEvent se) {
    }

    /// <summary>
    /// With bonusID 99, a bonus that does not end during free spins adds one feature round and adds
    /// GetBonusValue's result to the feature win. Any other ID is counted only when GetBonusValue
    /// is above 0; it then adds one round and the event's creditsPaid to that ID's slot. Since
    /// GetBonusValue returns 0 in this class, only ID 99 is counted unless a subclass overrides it.
    /// </summary>
    public virtual void OnBonusEnded(SlotEvent se) {
        SlotEventBonusEnded sessR = (SlotEventBonusEnded)se;
        long bonusPaytableValue = GetBonusValue(sessR);
        if(sessR.bonusID == 99) {
            if(!sessR.bDoingFreeSpins) {
                iLifetimeFeatureBonusRounds++;
                iLifetimeFeatureBonusWinAmount += bonusPaytableValue;
            }
        }
        else if(bonusPaytableValue > 0L) {
            if(!sessR.bDoingFreeSpins) {
                totalLifetimeBonusRounds[sessR.bonusID]++;
                totalLifetimeBonusWinAmount[sessR.bonusID] += sessR.creditsPaid;
            }
        }
    }

    /// <summary>
    /// Counts every free-spins-ended event with no free-spin or value check, adding one round and
    /// the event's creditsPaid under its bonusID. An ID of 99 lands in the arrays here, not in the
    /// feature counters.
    /// </summary>
    public virtual void OnFreeSpinsEnded(SlotEvent se) {
        SlotEventFreeSpinsEnded sessR = (SlotEventFreeSpinsEnded)se;

        totalLifetimeBonusRounds[sessR.bonusID]++;
        totalLifetimeBonusWinAmount[sessR.bonusID] += sessR.creditsPaid;
    }

    /// <summary>
    /// Clears all per-spin accumulators. It is called at the end of HandleSubmittedSpinReturnData,
    /// so it runs once per SubmitSpinData.
    /// </summary>
    public void ResetVarsForNextSpin() {

        totalCreditsBetForSpin = 0L;

        totalCreditsWonForSpin = 0L;

        bonus1Value = 0L;

        bonus2Value = 0L;

        bonus3Value = 0L;

        bonus4Value = 0L;

        special1Value = 0;

        special2Value = 0;

        special3Value = 0;

    }

    /// <summary>
    /// The order matters: SubmitAllData must write the per-spin win before SubmitSpinData, whose
    /// last step resets totalCreditsWonForSpin to 0. SubmitAllData also creates the output folder
    /// that the 1000-spin report then appends to.
    /// </summary>
    public void OnReadyForNewSpin(SlotEvent e) {

        SubmitAllData();
        SubmitSpinData();
        
    }

    /// <summary>
    /// totalLifetimeSpins has already been incremented by SubmitSpinData, so a report is appended
    /// at spins 1000, 2000 and so on. Spin 999 gives 999 % 1000 = 999 and is skipped. Each report
    /// repeats the cumulative summary and adds the current bankroll, in a file named after the game
    /// class and run timestamp. The per-spin reset happens on every call, not only on report spins.
    /// </summary>
    public void HandleSubmittedSpinReturnData(string data) {
        if(totalLifetimeSpins % 1000 == 0) {
            data = "Spin results after "+totalLifetimeSpins.ToString()+" spins are: "+Environment.NewLine+data + Environment.NewLine+Environment.NewLine + "Bankroll is: " + ((SlotGame)myGame).GetBankroll().ToString();
            string gameName = myGame.GetType().Name;
            // Write the string to a file.
            System.IO.File.AppendAllText("C:/Temp/"+gameName+"Results_"+dateTimeString+".txt", data);
        }
        ResetVarsForNextSpin();
    }

    /// <summary>
    /// Appends one line per spin holding that spin's credits won, in a file named after the game
    /// class and this run's timestamp. Directory.CreateDirectory does nothing if the folder already
    /// exists, so calling it every spin is harmless.
    /// </summary>
    public void SubmitAllData() {
        string gameName = myGame.GetType().Name;
        Directory.CreateDirectory("C:/Temp/");
        System.IO.File.AppendAllText("C:/Temp/"+gameName+"SingleSpinResults_"+dateTimeString+".txt", totalCreditsWonForSpin+"\n");
    }

    /// <summary>
    /// Writes the error text to the Unity console with a fixed prefix.
    /// </summary>
    public void HandleSubmittedSpinError(string error) {
        Debug.Log("SubmitSpin error: " + error);
    }

    /// <summary>
    /// Folds the finished spin into the lifetime totals and builds the summary text. Example: a
    /// spin with bet counter -50 and win 30 raises the lifetime bet by 50 and the lifetime win by
    /// 30.
    /// </summary>
    protected void SubmitSpinData() {

        totalLifetimeSpins++;

        totalLifetimeCreditsBet -= totalCreditsBetForSpin;
        totalLifetimeCreditsWon += totalCreditsWonForSpin;

        // Overall payback in percent, from the totals just updated; at 3000 won over 4000 bet this
        // gives 75.
        float value = ((float)totalLifetimeCreditsWon / (float)totalLifetimeCreditsBet) * 100.0f;
        string output;
        string bonusesOutput = string.Empty;

        string freeSpinOutput = string.Empty;
        
        output = "{Spins: " + totalLifetimeSpins.ToString() + " Payback %: " + value.ToString() + " " + totalLifetimeCreditsWon.ToString() + "/" + totalLifetimeCreditsBet.ToString();
        output += "}";
        // These locals refer to the same arrays as the fields, so the loop reads the live totals.
        int[] myTotalLifetimeBonusRounds = totalLifetimeBonusRounds;
        long[] myTotalLifetimeBonusWinAmount = totalLifetimeBonusWinAmount;
        // Walks all 100 bonus slots and emits a block only for IDs with at least one round. For
        // example, ID 3 with 12 rounds and 6000 won against a lifetime bet of 100000 reports a
        // Bonus Value of 6 percent.
        for(int i = 0; i < myTotalLifetimeBonusRounds.Length; i += 1) {
            if(myTotalLifetimeBonusRounds[i] > 0) {
                float myValue = ((float)myTotalLifetimeBonusWinAmount[i] / (float)totalLifetimeCreditsBet) * 100.0f;
                bonusesOutput += "{  Bonus Rounds("+i+"): " + myTotalLifetimeBonusRounds[i].ToString() + "  Bonus Win Amount: " + myTotalLifetimeBonusWinAmount[i].ToString() + " Bonus Value: " + myValue.ToString();
                bonusesOutput += "%";
                bonusesOutput += "}";
                bonusesOutput += Environment.NewLine;
            }
        }

        // Passes the summary on to be written to file every 1000 spins. That call also resets the
        // per-spin fields, so nothing after this line may rely on totalCreditsBetForSpin or
        // totalCreditsWonForSpin.
        HandleSubmittedSpinReturnData(output + Environment.NewLine + bonusesOutput + Environment.NewLine + freeSpinOutput);

        // Stroke and center texts receive the same string so they stay aligned when drawn
        // together. InitFonts must already have created these objects, which Start ensures.
        torvovanSpinsInfoStrokeText.SetText(output);
        torvovanSpinsInfoCenterText.SetText(output);

        torvovanSpinsInfoCenterText.SetColor(new PhantomColor(1f, 1f, 1f, 1f));

        torvovanBonusRoundInfoStrokeText.SetText(bonusesOutput);
        torvovanBonusRoundInfoCenterText.SetText(bonusesOutput);

        torvovanBonusRoundInfoCenterText.SetColor(new PhantomColor(1f, 1f, 1f, 1f));

    }

    /// <summary>
    /// Builds the stroke and center fonts from their textures with the same sequence of
    /// AddCharacter calls, then creates four left-aligned text objects. The spins summary is
    /// anchored at 0.06, 0.10 and the bonus summary at 0.06, 0.15, each with a stroke and a center
    /// version at the same anchor. Called from Start and again once assets finish loading; each
    /// call replaces the fonts and text objects and discards any text set before.
    /// </summary>
    protected void InitFonts() {

        torvovanMessageCenterFontTexture = Resources.Load<Texture2D>("Message_Font_White");
        torvovanMessageStrokeFontTexture = Resources.Load<Texture2D>("Message_Font_Stroke");

        // Both fonts receive the same texture size and pixel-per-screen values of 1280 by 720,
        // matching the aspect ratio set in Awake.
        torvovanMessageStrokeFont = new PhantomFont(torvovanMessageStrokeFontTexture, 1024, 96);
        torvovanMessageStrokeFont.SetPixelPerScreenDimensions(1280.0f, 720.0f);
        torvovanMessageStrokeFont.SetOverlap(12, 0);//now kerning
        
        // Glyph rects here are laid out in three rows that start at heights 0, 0.333 and 0.667,
        // each 0.28126666 tall. Within a row, a glyph starts where the previous one ends: '!'
        // starts at 0 with width 0.0264, so '"' starts at 0.0264, and its width of 0.0254 puts '#'
        // at 0.0518.
        torvovanMessageStrokeFont.AddCharacter('!', new PhantomRect(0.0000f, 0.00000000f, 0.0264f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('\"', new PhantomRect(0.0264f, 0.00000000f, 0.0254f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('#', new PhantomRect(0.0518f, 0.00000000f, 0.0234f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('$', new PhantomRect(0.0752f, 0.00000000f, 0.0264f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('%', new PhantomRect(0.1016f, 0.00000000f, 0.0283f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('&', new PhantomRect(0.1299f, 0.00000000f, 0.0273f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('\'', new PhantomRect(0.1572f, 0.00000000f, 0.0166f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('(', new PhantomRect(0.1738f, 0.00000000f, 0.0234f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter(')', new PhantomRect(0.1973f, 0.00000000f, 0.0234f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('*', new PhantomRect(0.2207f, 0.00000000f, 0.0205f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('+', new PhantomRect(0.2412f, 0.00000000f, 0.0234f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter(',', new PhantomRect(0.2646f, 0.00000000f, 0.0205f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('-', new PhantomRect(0.2852f, 0.00000000f, 0.0195f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('.', new PhantomRect(0.3047f, 0.00000000f, 0.0186f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('/', new PhantomRect(0.3232f, 0.00000000f, 0.0205f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('0', new PhantomRect(0.3438f, 0.00000000f, 0.0254f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('1', new PhantomRect(0.3691f, 0.00000000f, 0.0225f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('2', new PhantomRect(0.3916f, 0.00000000f, 0.0264f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('3', new PhantomRect(0.4180f, 0.00000000f, 0.0264f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('4', new PhantomRect(0.4443f, 0.00000000f, 0.0273f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('5', new PhantomRect(0.4717f, 0.00000000f, 0.0273f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('6', new PhantomRect(0.4990f, 0.00000000f, 0.0264f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('7', new PhantomRect(0.5254f, 0.00000000f, 0.0273f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('8', new PhantomRect(0.5527f, 0.00000000f, 0.0264f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('9', new PhantomRect(0.5791f, 0.00000000f, 0.0254f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter(':', new PhantomRect(0.6045f, 0.00000000f, 0.0234f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter(';', new PhantomRect(0.6279f, 0.00000000f, 0.0234f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('<', new PhantomRect(0.6514f, 0.00000000f, 0.0254f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('=', new PhantomRect(0.6768f, 0.00000000f, 0.0254f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('>', new PhantomRect(0.7021f, 0.00000000f, 0.0264f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('?', new PhantomRect(0.7285f, 0.00000000f, 0.0254f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('@', new PhantomRect(0.7539f, 0.00000000f, 0.0283f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('A', new PhantomRect(0.7822f, 0.00000000f, 0.0283f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('B', new PhantomRect(0.8105f, 0.00000000f, 0.0293f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('C', new PhantomRect(0.8398f, 0.00000000f, 0.0273f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('D', new PhantomRect(0.8672f, 0.00000000f, 0.0293f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('E', new PhantomRect(0.8965f, 0.00000000f, 0.0293f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('F', new PhantomRect(0.9258f, 0.00000000f, 0.0283f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('G', new PhantomRect(0.9541f, 0.00000000f, 0.0264f, 0.28126666f));

        // Second row of the texture restarts at x 0 with 'H' and runs through 'l'.
        torvovanMessageStrokeFont.AddCharacter('H', new PhantomRect(0.0000f, 0.33333334f, 0.0303f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('I', new PhantomRect(0.0303f, 0.33333334f, 0.0234f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('J', new PhantomRect(0.0537f, 0.33333334f, 0.0273f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('K', new PhantomRect(0.0811f, 0.33333334f, 0.0303f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('L', new PhantomRect(0.1113f, 0.33333334f, 0.0254f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('M', new PhantomRect(0.1367f, 0.33333334f, 0.0332f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('N', new PhantomRect(0.1699f, 0.33333334f, 0.0313f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('O', new PhantomRect(0.2012f, 0.33333334f, 0.0283f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('P', new PhantomRect(0.2295f, 0.33333334f, 0.0283f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('Q', new PhantomRect(0.2578f, 0.33333334f, 0.0283f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('R', new PhantomRect(0.2861f, 0.33333334f, 0.0303f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('S', new PhantomRect(0.3164f, 0.33333334f, 0.0273f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('T', new PhantomRect(0.3438f, 0.33333334f, 0.0273f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('U', new PhantomRect(0.3711f, 0.33333334f, 0.0303f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('V', new PhantomRect(0.4014f, 0.33333334f, 0.0283f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('W', new PhantomRect(0.4297f, 0.33333334f, 0.0332f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('X', new PhantomRect(0.4629f, 0.33333334f, 0.0332f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('Y', new PhantomRect(0.4961f, 0.33333334f, 0.0283f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('Z', new PhantomRect(0.5244f, 0.33333334f, 0.0293f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('[', new PhantomRect(0.5537f, 0.33333334f, 0.0264f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('\\', new PhantomRect(0.5801f, 0.33333334f, 0.0166f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter(']', new PhantomRect(0.5967f, 0.33333334f, 0.0264f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('^', new PhantomRect(0.6230f, 0.33333334f, 0.0234f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('_', new PhantomRect(0.6465f, 0.33333334f, 0.0234f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('`', new PhantomRect(0.6699f, 0.33333334f, 0.0166f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('a', new PhantomRect(0.6865f, 0.33333334f, 0.0254f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('b', new PhantomRect(0.7119f, 0.33333334f, 0.0264f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('c', new PhantomRect(0.7383f, 0.33333334f, 0.0254f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('d', new PhantomRect(0.7637f, 0.33333334f, 0.0283f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('e', new PhantomRect(0.7920f, 0.33333334f, 0.0254f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('f', new PhantomRect(0.8174f, 0.33333334f, 0.0244f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('g', new PhantomRect(0.8418f, 0.33333334f, 0.0273f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('h', new PhantomRect(0.8691f, 0.33333334f, 0.0264f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('i', new PhantomRect(0.8955f, 0.33333334f, 0.0215f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('j', new PhantomRect(0.9170f, 0.33333334f, 0.0254f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('k', new PhantomRect(0.9424f, 0.33333334f, 0.0273f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('l', new PhantomRect(0.9697f, 0.33333334f, 0.0215f, 0.28126666f));

        // Third row restarts at x 0 with 'm' and runs through the space character.
        torvovanMessageStrokeFont.AddCharacter('m', new PhantomRect(0.0000f, 0.66666670f, 0.0322f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('n', new PhantomRect(0.0322f, 0.66666670f, 0.0264f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('o', new PhantomRect(0.0586f, 0.66666670f, 0.0254f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('p', new PhantomRect(0.0840f, 0.66666670f, 0.0273f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('q', new PhantomRect(0.1113f, 0.66666670f, 0.0264f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('r', new PhantomRect(0.1377f, 0.66666670f, 0.0244f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('s', new PhantomRect(0.1621f, 0.66666670f, 0.0254f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('t', new PhantomRect(0.1875f, 0.66666670f, 0.0215f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('u', new PhantomRect(0.2090f, 0.66666670f, 0.0264f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('v', new PhantomRect(0.2354f, 0.66666670f, 0.0244f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('w', new PhantomRect(0.2598f, 0.66666670f, 0.0303f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('x', new PhantomRect(0.2900f, 0.66666670f, 0.0283f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('y', new PhantomRect(0.3184f, 0.66666670f, 0.0283f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('z', new PhantomRect(0.3467f, 0.66666670f, 0.0254f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('{', new PhantomRect(0.3721f, 0.66666670f, 0.0225f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('|', new PhantomRect(0.3945f, 0.66666670f, 0.0186f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('}', new PhantomRect(0.4131f, 0.66666670f, 0.0225f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter('~', new PhantomRect(0.4355f, 0.66666670f, 0.5635f, 0.28126666f));
        torvovanMessageStrokeFont.AddCharacter(' ', new PhantomRect(0.5550f, 0.66666670f, 0.0203f, 0.28126666f));

        // The center font gets its own texture with the same texture size, screen scaling and
        // overlap as the stroke font; its text objects draw over the stroke versions.
        torvovanMessageCenterFont = new PhantomFont(torvovanMessageCenterFontTexture, 1024, 96);
        torvovanMessageCenterFont.SetPixelPerScreenDimensions(1280.0f, 720.0f);
        torvovanMessageCenterFont.SetOverlap(12, 0);//now kerning
        
        torvovanMessageCenterFont.AddCharacter('!', new PhantomRect(0.0000f, 0.00000000f, 0.0264f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('\"', new PhantomRect(0.0264f, 0.00000000f, 0.0254f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('#', new PhantomRect(0.0518f, 0.00000000f, 0.0234f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('$', new PhantomRect(0.0752f, 0.00000000f, 0.0264f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('%', new PhantomRect(0.1016f, 0.00000000f, 0.0283f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('&', new PhantomRect(0.1299f, 0.00000000f, 0.0273f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('\'', new PhantomRect(0.1572f, 0.00000000f, 0.0166f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('(', new PhantomRect(0.1738f, 0.00000000f, 0.0234f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter(')', new PhantomRect(0.1973f, 0.00000000f, 0.0234f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('*', new PhantomRect(0.2207f, 0.00000000f, 0.0205f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('+', new PhantomRect(0.2412f, 0.00000000f, 0.0234f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter(',', new PhantomRect(0.2646f, 0.00000000f, 0.0205f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('-', new PhantomRect(0.2852f, 0.00000000f, 0.0195f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('.', new PhantomRect(0.3047f, 0.00000000f, 0.0186f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('/', new PhantomRect(0.3232f, 0.00000000f, 0.0205f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('0', new PhantomRect(0.3438f, 0.00000000f, 0.0254f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('1', new PhantomRect(0.3691f, 0.00000000f, 0.0225f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('2', new PhantomRect(0.3916f, 0.00000000f, 0.0264f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('3', new PhantomRect(0.4180f, 0.00000000f, 0.0264f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('4', new PhantomRect(0.4443f, 0.00000000f, 0.0273f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('5', new PhantomRect(0.4717f, 0.00000000f, 0.0273f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('6', new PhantomRect(0.4990f, 0.00000000f, 0.0264f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('7', new PhantomRect(0.5254f, 0.00000000f, 0.0273f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('8', new PhantomRect(0.5527f, 0.00000000f, 0.0264f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('9', new PhantomRect(0.5791f, 0.00000000f, 0.0254f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter(':', new PhantomRect(0.6045f, 0.00000000f, 0.0234f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter(';', new PhantomRect(0.6279f, 0.00000000f, 0.0234f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('<', new PhantomRect(0.6514f, 0.00000000f, 0.0254f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('=', new PhantomRect(0.6768f, 0.00000000f, 0.0254f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('>', new PhantomRect(0.7021f, 0.00000000f, 0.0264f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('?', new PhantomRect(0.7285f, 0.00000000f, 0.0254f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('@', new PhantomRect(0.7539f, 0.00000000f, 0.0283f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('A', new PhantomRect(0.7822f, 0.00000000f, 0.0283f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('B', new PhantomRect(0.8105f, 0.00000000f, 0.0293f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('C', new PhantomRect(0.8398f, 0.00000000f, 0.0273f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('D', new PhantomRect(0.8672f, 0.00000000f, 0.0293f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('E', new PhantomRect(0.8965f, 0.00000000f, 0.0293f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('F', new PhantomRect(0.9258f, 0.00000000f, 0.0283f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('G', new PhantomRect(0.9541f, 0.00000000f, 0.0264f, 0.28126666f));

        torvovanMessageCenterFont.AddCharacter('H', new PhantomRect(0.0000f, 0.33333334f, 0.0303f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('I', new PhantomRect(0.0303f, 0.33333334f, 0.0234f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('J', new PhantomRect(0.0537f, 0.33333334f, 0.0273f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('K', new PhantomRect(0.0811f, 0.33333334f, 0.0303f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('L', new PhantomRect(0.1113f, 0.33333334f, 0.0254f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('M', new PhantomRect(0.1367f, 0.33333334f, 0.0332f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('N', new PhantomRect(0.1699f, 0.33333334f, 0.0313f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('O', new PhantomRect(0.2012f, 0.33333334f, 0.0283f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('P', new PhantomRect(0.2295f, 0.33333334f, 0.0283f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('Q', new PhantomRect(0.2578f, 0.33333334f, 0.0283f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('R', new PhantomRect(0.2861f, 0.33333334f, 0.0303f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('S', new PhantomRect(0.3164f, 0.33333334f, 0.0273f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('T', new PhantomRect(0.3438f, 0.33333334f, 0.0273f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('U', new PhantomRect(0.3711f, 0.33333334f, 0.0303f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('V', new PhantomRect(0.4014f, 0.33333334f, 0.0283f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('W', new PhantomRect(0.4297f, 0.33333334f, 0.0332f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('X', new PhantomRect(0.4629f, 0.33333334f, 0.0332f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('Y', new PhantomRect(0.4961f, 0.33333334f, 0.0283f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('Z', new PhantomRect(0.5244f, 0.33333334f, 0.0293f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('[', new PhantomRect(0.5537f, 0.33333334f, 0.0264f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('\\', new PhantomRect(0.5801f, 0.33333334f, 0.0166f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter(']', new PhantomRect(0.5967f, 0.33333334f, 0.0264f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('^', new PhantomRect(0.6230f, 0.33333334f, 0.0234f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('_', new PhantomRect(0.6465f, 0.33333334f, 0.0234f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('`', new PhantomRect(0.6699f, 0.33333334f, 0.0166f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('a', new PhantomRect(0.6865f, 0.33333334f, 0.0254f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('b', new PhantomRect(0.7119f, 0.33333334f, 0.0264f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('c', new PhantomRect(0.7383f, 0.33333334f, 0.0254f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('d', new PhantomRect(0.7637f, 0.33333334f, 0.0283f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('e', new PhantomRect(0.7920f, 0.33333334f, 0.0254f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('f', new PhantomRect(0.8174f, 0.33333334f, 0.0244f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('g', new PhantomRect(0.8418f, 0.33333334f, 0.0273f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('h', new PhantomRect(0.8691f, 0.33333334f, 0.0264f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('i', new PhantomRect(0.8955f, 0.33333334f, 0.0215f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('j', new PhantomRect(0.9170f, 0.33333334f, 0.0254f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('k', new PhantomRect(0.9424f, 0.33333334f, 0.0273f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('l', new PhantomRect(0.9697f, 0.33333334f, 0.0215f, 0.28126666f));

        torvovanMessageCenterFont.AddCharacter('m', new PhantomRect(0.0000f, 0.66666670f, 0.0322f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('n', new PhantomRect(0.0322f, 0.66666670f, 0.0264f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('o', new PhantomRect(0.0586f, 0.66666670f, 0.0254f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('p', new PhantomRect(0.0840f, 0.66666670f, 0.0273f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('q', new PhantomRect(0.1113f, 0.66666670f, 0.0264f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('r', new PhantomRect(0.1377f, 0.66666670f, 0.0244f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('s', new PhantomRect(0.1621f, 0.66666670f, 0.0254f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('t', new PhantomRect(0.1875f, 0.66666670f, 0.0215f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('u', new PhantomRect(0.2090f, 0.66666670f, 0.0264f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('v', new PhantomRect(0.2354f, 0.66666670f, 0.0244f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('w', new PhantomRect(0.2598f, 0.66666670f, 0.0303f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('x', new PhantomRect(0.2900f, 0.66666670f, 0.0283f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('y', new PhantomRect(0.3184f, 0.66666670f, 0.0283f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('z', new PhantomRect(0.3467f, 0.66666670f, 0.0254f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('{', new PhantomRect(0.3721f, 0.66666670f, 0.0225f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('|', new PhantomRect(0.3945f, 0.66666670f, 0.0186f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('}', new PhantomRect(0.4131f, 0.66666670f, 0.0225f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter('~', new PhantomRect(0.4355f, 0.66666670f, 0.5635f, 0.28126666f));
        torvovanMessageCenterFont.AddCharacter(' ', new PhantomRect(0.5355f, 0.66666670f, 0.0203f, 0.28126666f));

        // Spins summary text; SubmitSpinData sets its string and color after each spin.
        torvovanSpinsInfoCenterText = new PhantomText(torvovanMessageCenterFont);
        torvovanSpinsInfoCenterText.SetAnchorPosition(new PhantomPoint(0.06f, 0.10f));
        torvovanSpinsInfoCenterText.SetLeftAligned();
    
        torvovanSpinsInfoStrokeText = new PhantomText(torvovanMessageStrokeFont);
        torvovanSpinsInfoStrokeText.SetAnchorPosition(new PhantomPoint(0.06f, 0.10f));
        torvovanSpinsInfoStrokeText.SetLeftAligned();

        // Bonus summary text, placed 0.05 below the spins summary and filled with the multi-line
        // per-ID block from SubmitSpinData.
        torvovanBonusRoundInfoCenterText = new PhantomText(torvovanMessageCenterFont);
        torvovanBonusRoundInfoCenterText.SetAnchorPosition(new PhantomPoint(0.06f, 0.15f));
        torvovanBonusRoundInfoCenterText.SetLeftAligned();
    
        torvovanBonusRoundInfoStrokeText = new PhantomText(torvovanMessageStrokeFont);
        torvovanBonusRoundInfoStrokeText.SetAnchorPosition(new PhantomPoint(0.06f, 0.15f));
        torvovanBonusRoundInfoStrokeText.SetLeftAligned();
        
    }

}//End of InstaSpinsGameController

}//End of namespace
