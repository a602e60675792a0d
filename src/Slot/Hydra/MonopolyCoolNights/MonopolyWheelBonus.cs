/*
 * Runs the wheel bonus as a state machine held in iBonusSubstate, which the slot game reads along
 * with the public flags. InitWheelBonus resets everything and enters WHEELSTATE_INIT.
 * UpdateWheelBonus then moves through the spin, an optional Go flash and respin on the second
 * wheel, and a hand-off state for the Community Chest and Chance pickems. It ends with the tally,
 * which sets iFinalBonusWinAmount and bShouldEndBonus. SetState is the only place the state
 * changes: it restarts fStateTimer and shows or hides the buttons. The caller runs Update each
 * frame to advance queued sprite actions and the button palette, and Draw to render.
 */
using UnityEngine;

using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyCoolNights
{
/// <summary>
/// The wheel bonus: the Monopoly money the player brought is multiplied by the wedge the wheel
/// stops on. Before the first spin the player may cancel and keep the money. A Go wedge spins
/// again on the 2X wheel; a Community Chest or Chance wedge hands over to that pickem (the slot
/// game runs it while iBonusSubstate is WHEELSTATE_SPIN_STOPPED), whose prize comes back through
/// SetMultiplierFromPickem. The tally shows the win, then the bonus ends with iFinalBonusWinAmount.
/// </summary>
public class MonopolyWheelBonus
{
    /// <summary>
    /// Wedges per wheel. Neighbouring stops are 360 / 24 = 15 degrees apart, and the math's stop is
    /// reduced modulo this count.
    /// </summary>
    private const int WHEEL_STOP_COUNT = 24;
    /// <summary>
    /// Times are in milliseconds and are compared against PhantomGetTimeMS. An animated spin takes
    /// this long however far it turns.
    /// </summary>
    private const float WHEEL_SPIN_DURATION = 4000.0f;
    /// <summary>
    /// The Go blink switches every 250 ms, so 1500 ms gives three lit and three dark phases before
    /// the respin.
    /// </summary>
    private const float GO_RESPIN_FLASH_DURATION = 1500.0f;
    /// <summary>
    /// The tally waits this long unless a mouse button is released or insta spins are on.
    /// </summary>
    private const float TALLY_DURATION = 3000.0f;

    /// <summary>
    /// The multipliers the tally screen has art for, in the order of its tiles (TALLY_MULTIS_*).
    /// </summary>
    private static readonly int[] TALLY_MULTIPLIERS = new int[] { 1, 2, 3, 4, 5, 7, 10, 14, 15, 20, 25, 30, 50, 100, 200 };

    //Cheats
    public bool bCheatCurrentSpin = false;
    /// <summary>
    /// While bCheatCurrentSpin is set, the next SpinWheel takes this stop and this value exactly as
    /// given, without looking the value up in the wheel's table, and then clears the flag.
    /// </summary>
    public int iCurrentCheatedWheelStop = 0;
    public int iCurrentCheatedWheelValue = 0;

    //Read by the slot game
    public int iBonusSubstate = MonopolyWheelBonusEnums.WHEELSTATE_END;
    /// <summary>
    /// Set only when the tally finishes. Cancelling leaves it false; the caller learns of a cancel
    /// through BonusShouldEndBecauseOfCancelButton instead.
    /// </summary>
    public bool bShouldEndBonus = false;
    /// <summary>
    /// Raised by a Community Chest or Chance stop, and cleared by a Go respin or by the next
    /// InitWheelBonus.
    /// </summary>
    public bool bShouldStartCChestBonus = false;
    public bool bShouldStartChanceBonus = false;
    /// <summary>
    /// Money times multiplier, written only when the tally closes and zero until then.
    /// </summary>
    public long iFinalBonusWinAmount = 0;

    protected MonopolyCoolNightsAssetMap assetMap_MCN;
    protected MonopolyCoolNightsMathClass mathModel;
    /// <summary>
    /// Insta spins skip the button wait, the spin animation, the Go flash and the tally wait.
    /// </summary>
    protected bool bInstaSpinsEnabled;

    protected PhantomSprite pSprite_Background = new PhantomSprite();
    protected PhantomSprite pSprite_Wheel = new PhantomSprite();
    protected PhantomSprite pSprite_WheelTwo = new PhantomSprite();
    protected PhantomSprite pSprite_WheelPointer = new PhantomSprite();
    protected PhantomSprite pSprite_WheelBlink = new PhantomSprite();
    protected PhantomSprite pSprite_TallyScreen = new PhantomSprite();
    protected PhantomSprite pSprite_TallyMultiplier = new PhantomSprite();
    protected PhantomSprite pSprite_TallyFont = new PhantomSprite();
    protected HydraPhantomButton pButton_Spin;
    protected HydraPhantomButton pButton_Cancel;
    protected HydraPhantomButtonPalette pButtonPalette;

    /// <summary>
    /// The base amount the multiplier applies to. It is formatted with
    /// GetAbbreviatedMoneyStringFromPennies, so it is held in pennies.
    /// </summary>
    private long i64MonopolyMoneyEarned = 0;
    /// <summary>
    /// Chooses both the sprite that is spun and drawn and the value table. When false, the math's
    /// second-wheel values are read.
    /// </summary>
    private bool bUseBaseWheel = true;
    private bool bCancelled = false;
    /// <summary>
    /// Set by the first spin and kept through a Go respin, so the cancel button stays hidden until
    /// the next InitWheelBonus.
    /// </summary>
    private bool bHasSpun = false;
    /// <summary>
    /// iWheelStop sets the landing angle. iWheelValue is the outcome that HandleWheelStopped acts
    /// on once the rotation completes.
    /// </summary>
    private int iWheelStop = 0;
    private int iWheelValue = 0;
    /// <summary>
    /// Starts at 1, so a tally reached without a multiplier being set pays the money unchanged.
    /// </summary>
    private int iMultiplier = 1;
    private int iTallyBackground = MonopolyWheelBonusEnums.TALLY_BG_REGULAR;
    /// <summary>
    /// Time of the last SetState call, the base of every timed wait.
    /// </summary>
    private float fStateTimer = 0.0f;
    /// <summary>
    /// Draw renders nothing while this is false; a cancel and the end of the tally both clear it.
    /// </summary>
    private bool bVisible = false;

    public MonopolyWheelBonus(MonopolyCoolNightsAssetMap assetMap, HydraBaseAssetMap assetMap_HydraBase, MonopolyCoolNightsCelebrations pCelebrations, bool bInstaSpins, MonopolyCoolNightsMathClass pMathModel)
    {
        assetMap_MCN = assetMap;
        mathModel = pMathModel;
        bInstaSpinsEnabled = bInstaSpins;

        // The base wheel, 2X wheel and blink share one midpoint so they overlay exactly. Only one
        // wheel is drawn at a time.
        PhantomPoint pPoint_Wheel = assetMap.coordLoader_MCN.GetMidPoint("Wheel");
        pSprite_Background.CreateFromPhantomTexture(assetMap.pTexture_WheelBonusBG);
        pSprite_Background.SetMidPositionXY(0.5f, 0.5f);
        pSprite_Wheel.CreateFromPhantomTexture(assetMap.pTexture_WheelBase);
        pSprite_Wheel.SetMidPosition(pPoint_Wheel);
        pSprite_WheelTwo.CreateFromPhantomTexture(assetMap.pTexture_WheelTwo);
        pSprite_WheelTwo.SetMidPosition(pPoint_Wheel);
        pSprite_WheelPointer.CreateFromPhantomTexture(assetMap.pTexture_WheelPointer);
        pSprite_WheelPointer.SetMidPosition(assetMap.coordLoader_MCN.GetMidPoint("WheelPointer"));
        pSprite_WheelBlink.CreateFromPhantomTexture(assetMap.pTexture_WheelBlink);
        pSprite_WheelBlink.SetMidPosition(pPoint_Wheel);

        // The tally screen and the multiplier are tile maps, and SetState picks their tiles when
        // the tally opens.
        pSprite_TallyScreen.CreateFromTileMap(assetMap.pTileMap_TallyScreens);
        pSprite_TallyScreen.SetMidPositionXY(0.5f, 0.5f);
        pSprite_TallyMultiplier.CreateFromTileMap(assetMap.pTileMap_TallyMultipliers);
        pSprite_TallyMultiplier.SetMidPosition(assetMap.coordLoader_MCN.GetMidPoint("TallyMultiplier"));
        pSprite_TallyFont.CreateFromText(string.Empty, assetMap.pFont_BonusTallyFont);
        pSprite_TallyFont.SetMidPosition(assetMap.coordLoader_MCN.GetMidPoint("TallyAmount"));
        // The win text is kept within the width of the TallyAmount rectangle.
        pSprite_TallyFont.SetDrawWithinWidth(assetMap.coordLoader_MCN.GetRect("TallyAmount").w);

        pButtonPalette = new HydraPhantomButtonPalette();
        PhantomRect altRect = assetMap.coordLoader_MCN.GetRect("WheelSpinButton");
        // The spin button uses one texture for its first three states and a separate texture when
        // disabled.
        pButton_Spin = new HydraPhantomButton(altRect, altRect.Center(), assetMap.pTexture_WheelButton, assetMap.pTexture_WheelButton, assetMap.pTexture_WheelButton, assetMap.pTexture_WheelButtonDisabled);
        pButton_Spin.buttonEventHandler = HandleSpinPressed;
        pButtonPalette.AddButton(pButton_Spin, false);
        altRect = assetMap.coordLoader_MCN.GetRect("WheelCancelButton");
        pButton_Cancel = new HydraPhantomButton(altRect, altRect.Center(), assetMap.pTexture_Cancel, assetMap.pTexture_Cancel, assetMap.pTexture_Cancel, assetMap.pTexture_Cancel);
        pButton_Cancel.buttonEventHandler = HandleCancelPressed;
        pButtonPalette.AddButton(pButton_Cancel, false);
        // Both buttons start hidden and disabled; SetState shows them only in WHEELSTATE_INIT.
        SetButtons(false, false);
    }

    /// <summary>
    /// Opens the wheel on the base wheel with the player's Monopoly money, waiting for a spin or a
    /// cancel.
    /// </summary>
    public void InitWheelBonus(long i64MonopolyMoney, long iCredits)
    {
        i64MonopolyMoneyEarned = i64MonopolyMoney;
        bUseBaseWheel = true;
        bCancelled = false;
        bHasSpun = false;
        bShouldEndBonus = false;
        bShouldStartCChestBonus = false;
        bShouldStartChanceBonus = false;
        iFinalBonusWinAmount = 0;
        iMultiplier = 1;
        iTallyBackground = MonopolyWheelBonusEnums.TALLY_BG_REGULAR;
        // Both wheels return to angle 0, so the next spin turns from the top.
        pSprite_Wheel.SetRotation(0.0f);
        pSprite_WheelTwo.SetRotation(0.0f);
        pSprite_TallyFont.SetText(string.Empty);
        bVisible = true;
        // Must come last, because SetState reads bHasSpun and bInstaSpinsEnabled to decide which
        // buttons to show.
        SetState(MonopolyWheelBonusEnums.WHEELSTATE_INIT);
    }

    public void UpdateWheelBonus()
    {
        // Read once per call, so every timed check in this pass uses the same time.
        float fNow = PhantomUtil.PhantomGetTimeMS();
        switch (iBonusSubstate)
        {
            case MonopolyWheelBonusEnums.WHEELSTATE_INIT:
                // With insta spins nobody waits for the button: the wheel spins at once.
                if (bInstaSpinsEnabled)
                    SpinWheel();
                break;
            case MonopolyWheelBonusEnums.WHEELSTATE_SPINNING:
                // The wheel counts as stopped when the current wheel sprite's queued actions are
                // complete; only then is the stored value acted on.
                if (GetCurrentWheelSprite().ActionsComplete())
                    HandleWheelStopped(iWheelValue);
                break;
            case MonopolyWheelBonusEnums.WHEELSTATE_SPIN_STOPPED:
                // The slot game runs the Community Chest or Chance pickem from here and reports its
                // prize through SetMultiplierFromPickem and SetAppropriateTallyScreenBool.
                break;
            case MonopolyWheelBonusEnums.WHEELSTATE_TALLY:
                if (bInstaSpinsEnabled || fNow - fStateTimer >= TALLY_DURATION || PhantomUtil.IsMouseButtonUp())
                {
                    // The win uses whatever multiplier is current at this moment. For example, 500
                    // money with multiplier 3 gives an iFinalBonusWinAmount of 1500.
                    iFinalBonusWinAmount = i64MonopolyMoneyEarned * iMultiplier;
                    bShouldEndBonus = true;
                    bVisible = false;
                    SetState(MonopolyWheelBonusEnums.WHEELSTATE_END);
                }
                break;
            case MonopolyWheelBonusEnums.WHEELSTATE_GO_RESPIN_FLASH:
                // Elapsed time is split into 250 ms steps: even steps show the blink fully and odd
                // steps hide it. At 600 ms, 600 / 250 truncates to 2, which is even, so the blink
                // shows.
                pSprite_WheelBlink.SetFadeLevel(((int)((fNow - fStateTimer) / 250.0f)) % 2 == 0 ? 1.0f : 0.0f);
                if (bInstaSpinsEnabled || fNow - fStateTimer >= GO_RESPIN_FLASH_DURATION)
                {
                    // Hidden before leaving, so the blink does not stay lit over the 2X wheel.
                    pSprite_WheelBlink.SetFadeLevel(0.0f);
                    SetState(MonopolyWheelBonusEnums.WHEELSTATE_GO_RESPIN_INIT);
                }
                break;
            case MonopolyWheelBonusEnums.WHEELSTATE_GO_RESPIN_INIT:
                // Go spins again on the 2X wheel; there is no cancelling once the wheel has spun.
                bUseBaseWheel = false;
                bShouldStartCChestBonus = false;
                bShouldStartChanceBonus = false;
                pSprite_WheelTwo.SetRotation(0.0f);
                // Back to INIT. Because bHasSpun is still true, only the spin button appears; with
                // insta spins, the next update spins at once.
                SetState(MonopolyWheelBonusEnums.WHEELSTATE_INIT);
                break;
        }
    }

    private void SetState(int iState)
    {
        iBonusSubstate = iState;
        fStateTimer = PhantomUtil.PhantomGetTimeMS();
        // Buttons appear only while waiting in INIT without insta spins. The cancel button also
        // needs no earlier spin.
        bool bWaitingForSpin = iState == MonopolyWheelBonusEnums.WHEELSTATE_INIT && !bInstaSpinsEnabled;
        SetButtons(bWaitingForSpin, bWaitingForSpin && !bHasSpun);
        if (iState == MonopolyWheelBonusEnums.WHEELSTATE_TALLY)
        {
            pSprite_TallyScreen.SetCurrentTile(iTallyBackground);
            // The multiplier's position in TALLY_MULTIPLIERS picks its art tile; for example, 7
            // sits at index 5. A value not in the table gets tile 0 faded to zero, so no
            // multiplier art shows.
            int iTile = System.Array.IndexOf(TALLY_MULTIPLIERS, iMultiplier);
            pSprite_TallyMultiplier.SetCurrentTile(iTile < 0 ? 0 : iTile);
            pSprite_TallyMultiplier.SetFadeLevel(iTile < 0 ? 0.0f : 1.0f);
            // The amount shown is the same product that the end of the tally pays.
            pSprite_TallyFont.SetText(PhantomUtil.GetAbbreviatedMoneyStringFromPennies(i64MonopolyMoneyEarned * iMultiplier, true, true, 1));
        }
    }

    private void SetButtons(bool bSpin, bool bCancel)
    {
        pButton_Spin.SetEnabled(bSpin);
        pButton_Spin.SetVisible(bSpin);
        pButton_Cancel.SetEnabled(bCancel);
        pButton_Cancel.SetVisible(bCancel);
    }

    private void HandleSpinPressed(ButtonEvent e)
    {
        // Presses outside INIT are ignored, so pressing again during a spin does nothing.
        if (iBonusSubstate == MonopolyWheelBonusEnums.WHEELSTATE_INIT)
            SpinWheel();
    }

    private void HandleCancelPressed(ButtonEvent e)
    {
        // A cancel is accepted only before the first spin. The state stays INIT, and the caller
        // ends the bonus after reading BonusShouldEndBecauseOfCancelButton.
        if (iBonusSubstate == MonopolyWheelBonusEnums.WHEELSTATE_INIT && !bHasSpun)
        {
            bCancelled = true;
            bVisible = false;
            SetButtons(false, false);
            // One cancel speech is picked at random. Unity's integer Random.Range excludes its
            // upper bound, so every index in the array can come up.
            assetMap_MCN.pSamples_CancelSpeeches[Random.Range(0, assetMap_MCN.pSamples_CancelSpeeches.Length)].Play();
        }
    }

    /// <summary>
    /// The stop comes from the math (or the cheat, once); the wheel turns three times and lands
    /// with the stop's wedge under the pointer at the top.
    /// </summary>
    private void SpinWheel()
    {
        bHasSpun = true;
        if (bCheatCurrentSpin)
        {
            iWheelStop = iCurrentCheatedWheelStop;
            iWheelValue = iCurrentCheatedWheelValue;
            bCheatCurrentSpin = false;
        }
        else
        {
            // The math's stop is wrapped into 0 to 23, and its value is read from the current
            // wheel's table.
            iWheelStop = mathModel.GetWheelStop() % WHEEL_STOP_COUNT;
            iWheelValue = GetCurrentWheelValues()[iWheelStop];
        }
        float fNow = PhantomUtil.PhantomGetTimeMS();
        PhantomSprite pWheel = GetCurrentWheelSprite();
        // Starting from the current angle within one turn keeps the wheel from jumping before a
        // respin on the same sprite.
        float fStart = pWheel.GetRotation() % 360.0f;
        // Three full turns plus 15 degrees per stop: stop 6 gives 1080 + 90 = 1170 degrees.
        float fEnd = 3 * 360.0f + iWheelStop * (360.0f / WHEEL_STOP_COUNT);
        // Cleared first, so this rotation is the only action queued.
        pWheel.ClearActionsQueue();
        if (bInstaSpinsEnabled)
            pWheel.SetRotation(fEnd % 360.0f);
        else
            pWheel.QueueRotation(fNow, WHEEL_SPIN_DURATION, fStart, fEnd);
        assetMap_MCN.pSamples_WheelSpinStarts[Random.Range(0, assetMap_MCN.pSamples_WheelSpinStarts.Length)].Play();
        // SPINNING is entered even with insta spins, so HandleWheelStopped still runs from
        // UpdateWheelBonus.
        SetState(MonopolyWheelBonusEnums.WHEELSTATE_SPINNING);
    }

    /// <summary>
    /// -1 is Go (spin again on the 2X wheel), -2 Community Chest, -3 Chance; any other value is the
    /// multiplier.
    /// </summary>
    private void HandleWheelStopped(int iValue)
    {
        switch (iValue)
        {
            case -1:
                SetState(MonopolyWheelBonusEnums.WHEELSTATE_GO_RESPIN_FLASH);
                break;
            case -2:
                bShouldStartCChestBonus = true;
                // SPIN_STOPPED has no timer; only SetAppropriateTallyScreenBool moves the bonus on
                // from it.
                SetState(MonopolyWheelBonusEnums.WHEELSTATE_SPIN_STOPPED);
                break;
            case -3:
                bShouldStartChanceBonus = true;
                SetState(MonopolyWheelBonusEnums.WHEELSTATE_SPIN_STOPPED);
                break;
            default:
                // Overwrites any earlier multiplier; after a Go respin, this is the 2X wheel's
                // value.
                iMultiplier = iValue;
                iTallyBackground = MonopolyWheelBonusEnums.TALLY_BG_REGULAR;
                SetState(MonopolyWheelBonusEnums.WHEELSTATE_TALLY);
                break;
        }
    }

    private PhantomSprite GetCurrentWheelSprite()
    {
        return bUseBaseWheel ? pSprite_Wheel : pSprite_WheelTwo;
    }

    private int[] GetCurrentWheelValues()
    {
        // The math is asked for the second wheel's values whenever the base wheel is not in use.
        return mathModel.GetWheelValues(!bUseBaseWheel);
    }

    public bool BonusShouldEndBecauseOfCancelButton()
    {
        return bCancelled;
    }

    public bool GetShouldUseBaseWheel()
    {
        return bUseBaseWheel;
    }

    public long GetMonopolyMoneyEarned()
    {
        return i64MonopolyMoneyEarned;
    }

    /// <summary>
    /// Must be called before SetAppropriateTallyScreenBool, which builds the tally text from
    /// iMultiplier.
    /// </summary>
    public void SetMultiplierFromPickem(int iPickemMultiplier)
    {
        iMultiplier = iPickemMultiplier;
    }

    /// <summary>
    /// Called when a pickem has given its prize: the tally shows it over that pickem's
    /// background.
    /// </summary>
    public void SetAppropriateTallyScreenBool(bool bChance, bool bChest)
    {
        // Chance is checked first, so if both flags are true the Chance background is used. If
        // neither is true, the regular background is used.
        iTallyBackground = bChance ? MonopolyWheelBonusEnums.TALLY_BG_CHANCE : (bChest ? MonopolyWheelBonusEnums.TALLY_BG_CHEST : MonopolyWheelBonusEnums.TALLY_BG_REGULAR);
        SetState(MonopolyWheelBonusEnums.WHEELSTATE_TALLY);
    }

    /// <summary>
    /// Advances every sprite's queued actions and the buttons. It runs whether or not the bonus is
    /// visible.
    /// </summary>
    public void Update()
    {
        pSprite_Background.Update();
        pSprite_Wheel.Update();
        pSprite_WheelTwo.Update();
        pSprite_WheelPointer.Update();
        pSprite_WheelBlink.Update();
        pSprite_TallyScreen.Update();
        pSprite_TallyMultiplier.Update();
        pSprite_TallyFont.Update();
        pButtonPalette.Update();
    }

    public void Draw()
    {
        if (!bVisible)
            return;
        pSprite_Background.Draw();
        // Only the active wheel is drawn, with the blink and the pointer on top of it.
        GetCurrentWheelSprite().Draw();
        pSprite_WheelBlink.Draw();
        pSprite_WheelPointer.Draw();
        pButtonPalette.Draw(null);
        // The tally layers are drawn over the wheel only in the TALLY state.
        if (iBonusSubstate == MonopolyWheelBonusEnums.WHEELSTATE_TALLY)
        {
            pSprite_TallyScreen.Draw();
            pSprite_TallyMultiplier.Draw();
            pSprite_TallyFont.Draw();
        }
    }

    public void OnDestroy()
    {
        // Drops any rotation still queued on either wheel and hides the bonus.
        pSprite_Wheel.ClearActionsQueue();
        pSprite_WheelTwo.ClearActionsQueue();
        bVisible = false;
    }
}
}
