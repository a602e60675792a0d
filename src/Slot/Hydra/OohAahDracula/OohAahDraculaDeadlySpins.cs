/*
 * Runs a bonus round on its own reel set: a choice screen offers two spin modes charged at 20 or
 * 30, then five spins whose wins are capped and counted up, with a hand-off to an outside
 * free-spin feature when three or more index-11 symbols land. The host calls InitializeAssets once
 * and StartBonus to enter, then calls UpdateBonus and the Draw methods every frame and polls
 * GetBonusCompleted. Button handlers, the attached delegates, ContinueSpins and AddGraveyardPay
 * link the round to the main machine. Control moves through the integer iBonusState, and most
 * steps wait on _pSprite_Timer's action queue, which also carries delays and sounds. With
 * insta-spins on, most sounds, fades and count-ups are skipped, but the state changes still
 * happen.
 */
using UnityEngine;

using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Timers;


using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.OohAahDracula
{
    /// <summary>
    /// iBonusState values used here: 0 idle, 1 choice screen opening, 2 choice open, 3 mode bought,
    /// 4 ready to spin, 5 spinning, 6 counting up, 7 handed off to free spins, 8 back from free
    /// spins, 9 leaving for the main machine, 10 round finished; GetBonusCompleted also accepts 11.
    /// </summary>
    public class OohAahDraculaDeadlySpins
    {
        // Hook up fun bonus game vars
        HydraReelSet _pSet_Main;
        /// <summary>
        /// This set is only visible and active during the round; SwitchToDeadlySpins and
        /// SetReelsBackToBase swap it with _pSet_Main and copy the visible symbols across.
        /// </summary>
        HydraReelSet _pSet_DeadlySpins;
        /// <summary>
        /// SpinReels casts this to the game-specific math model and uses the result without a
        /// check, so the object passed in must be that subtype.
        /// </summary>
        PhantomMathModel _pMathModel;
        /// <summary>
        /// UpdateBonus and GetBonusCompleted cast this to the game-specific celebrations type and
        /// use the result without a null check, so the manager passed in must be that subtype.
        /// </summary>
        HydraSlotCelebrations _pSlotCelebrationManager;
        OohAahDraculaAssetMap _pAssetMap_OAD;

        // Freespin vars
        bool bDoingSkillStop;
        
        /// <summary>
        /// Each callback below is invoked without a null check, so its Attach method must run
        /// before the step that fires it: cost in SwitchToDeadlySpins, bonus in states 5 and 6,
        /// repeat on the repeat button, spin started in state 4, exited in state 9 or a finished
        /// state 11, and the cost check on the start button.
        /// </summary>
        public delegate void DelegateHandleDeadlySpinsCostEvent(long lDeadlySpinsCost);
        public DelegateHandleDeadlySpinsCostEvent handleDeadlySpinsCost;
        
        public delegate void DelegateHandleBonusEvent(long lCurrentAccumulatedWin);
        public DelegateHandleBonusEvent handleDeadlySpinsBonus;

        public delegate void DelegateHandleRepeatBetEvent();
        public DelegateHandleRepeatBetEvent handleRepeatBet;

        public delegate void DelegateHandleSpinStarted();
        public DelegateHandleSpinStarted handleSpinStarted;

        public delegate void DelegateHandleDeadlySpinsExited();
        public DelegateHandleDeadlySpinsExited handleDeadlySpinsExited;

        /// <summary>
        /// Receives the price of the chosen mode (20 or 30); a false result leaves the choice
        /// screen open with the selection kept.
        /// </summary>
        public delegate bool DelegateHandleCheckDeadlySpinsCost(int iCost);
        public DelegateHandleCheckDeadlySpinsCost CheckDeadlySpinsCost;

        /// <summary>
        /// Set by ContinueSpins from the win of the outside free-spin feature, then folded into
        /// lDeadlySpinsAmountWon when state 8 runs.
        /// </summary>
        private long lFreespinAmountWon;
        // Bonus Variables

        // Buttons
        HydraPhantomButton _pButton_TriggerButton;
        /// <summary>
        /// Shares the exit button's texture, but it is never shown here; it only becomes enabled
        /// after a mode is picked, and the choice handlers call its handler directly through
        /// bAdvance.
        /// </summary>
        HydraPhantomButton _pButton_StartBonus;
        HydraPhantomButton _pButton_DeadlySpins;
        HydraPhantomButton _pButton_DeadlierSpins;
        HydraPhantomButton _pButton_ExitBonus;
        HydraPhantomButton _pButton_RepeatBetBonus;

        // Sprites
        PhantomSprite _pSprite_DeadlyChoiceBackground = new PhantomSprite();
		/// <summary>
		/// After InitializeAssets every sprite sits at fade level 0, so each appears only once a
		/// SetFadeLevel or QueueFade raises it.
		/// </summary>
		PhantomSprite _pSprite_DeadlyChoice = new PhantomSprite();
		PhantomSprite _pSprite_DeadlySpinsSelected = new PhantomSprite();
		PhantomSprite _pSprite_EvenDeadlierSelected = new PhantomSprite();
		PhantomSprite _pSprite_DeadlySpinsInfoText = new PhantomSprite();
		PhantomSprite _pSprite_EvenDeadlierInfoText = new PhantomSprite();
		PhantomSprite _pSprite_ReelDividers = new PhantomSprite();
		PhantomSprite _pSprite_DeadlySpinsRemaining = new PhantomSprite();
		PhantomSprite _pSprite_DeadlySpinsRemainingFont = new PhantomSprite();

        /// <summary>
        /// Never created or drawn; its action queue serves as the round's clock, and
        /// ActionsComplete on it gates nearly every state change in UpdateBonus.
        /// </summary>
        PhantomSprite _pSprite_Timer = new PhantomSprite();

        // Vars
        int iBonusState;
        /// <summary>
        /// Set to 5 by SwitchToDeadlySpins and decreased before each spin; reaching 0 after a
        /// spin's payout ends the round in state 10, and EndSpins or the win cap can force it to 0
        /// early.
        /// </summary>
        int iDeadlySpinsRemaining;
        /// <summary>
        /// Running total paid in this round, reset by StartBonus; the count-up shows the gap
        /// between it and the celebration manager's current value.
        /// </summary>
        public long lDeadlySpinsAmountWon;
        /// <summary>
        /// -1 means nothing picked, 1 is the 20-cost mode and 2 is the 30-cost mode; the choice
        /// handlers set it and the start handler reads it.
        /// </summary>
        int iSelectedDeadlySpins = -1;
        /// <summary>
        /// Raised when the choice buttons turn on in state 1 and cleared on exit; callers read it
        /// through GetDeadlySpinsVisible.
        /// </summary>
        bool bDeadlySpinsVisible;

        /// <summary>
        /// Set in GetBonusCompleted after a large win so that, back in state 0, the selection loop
        /// restarts only after the win queue empties or the timer's wait runs out.
        /// </summary>
        bool bNeedToFadeInSelectionMusic;
        /// <summary>
        /// When true, the round skips most sounds, sprite fades, count-up animations and the
        /// spins-remaining text, and sets bExit and bButtonsFaded for the host.
        /// </summary>
        bool bInstaSpinsEnabled;

        /// <summary>
        /// All three default to 10; m_iTotalBet sets the win cap (500 times it), m_iBetPerLine
        /// scales win levels and end-of-round sound choices, and m_iMaxTotalBetAmount shifts the
        /// count-up level.
        /// </summary>
        public long m_iBetPerLine = 10;
        public long m_iTotalBet = 10;
        public long m_iMaxTotalBetAmount = 10;
        /// <summary>
        /// Win-level thresholds in multiples of bet per line; GetCountupDuration picks the highest
        /// index whose threshold the win level strictly exceeds.
        /// </summary>
        int[] iWinAmounts = new int[] {0, 2, 3, 5, 10, 20, 55, 100, 150, 199, 199, 4999, 4999, 4999, 10000000};
        /// <summary>
        /// Parallel to iWinAmounts, with the same 15 entries; the chosen index gives the duration
        /// passed to DoPrePayCountup.
        /// </summary>
        float[] fDurations = new float[] {0, 500f, 500f, 700f, 1000f, 1500f, 2000f, 2500f, 3000f, 3300f, 3300f, 3300f, 12650f, 12650f, 12650f};

        /// <summary>
        /// Marks that this spin has already handed off to the free-spin feature, so state 6 does
        /// not trigger it a second time when play returns through state 8.
        /// </summary>
        public bool bFreeSpinsHaveOccuredThisSpin;

        /// <summary>
        /// Supplied by the constructor's caller; StartBonus resets its accumulated value, and state
        /// 5 and AddGraveyardPay add to it, so a round's total stops at the threshold.
        /// </summary>
        private ValueCapper pValueCapper_WinCap;
        /// <summary>
        /// The mode actually started (1 or 2), or 0 after exit or SetBackToDecisionState; it picks
        /// the reel strips in SpinReels and lets StartBonus skip the choice screen.
        /// </summary>
        int iLastDeadlySpins;
        /// <summary>
        /// When set from outside, the next UpdateBonus tick with a finished timer picks the mode
        /// given by iCost and then arms bAdvance.
        /// </summary>
        public bool bHaveTriggered;
        /// <summary>
        /// Armed after an automatic choice so that the next tick with a finished timer presses
        /// start; the gap lets the 1000 wait queued in state 1 elapse first.
        /// </summary>
        bool bAdvance;
        /// <summary>
        /// Set only in insta mode when the round finishes in state 10; this class never clears it.
        /// </summary>
        public bool bExit;
        /// <summary>
        /// Read alongside bHaveTriggered: 30 picks the second mode, and any other value picks the
        /// first.
        /// </summary>
        public int iCost;
        /// <summary>
        /// Set only in insta mode on the state 9 exit; this class never clears it.
        /// </summary>
        public bool bButtonsFaded = false;

        /// <summary>
        /// Stores the shared win capper and the insta-spins flag; all other setup waits for
        /// InitializeAssets, which must run before any update, draw or handler call.
        /// </summary>
        public OohAahDraculaDeadlySpins(ValueCapper pCapper, bool bInstaSpinsInput)
        {
            pValueCapper_WinCap = pCapper;
            bInstaSpinsEnabled = bInstaSpinsInput;
        }

        /// <summary>
        /// Stores the reel sets, model and celebration manager, builds every sprite at fade 0, and
        /// creates the five round buttons disabled, with their rectangles and positions read by
        /// index from the game coordinate loader.
        /// </summary>
        public void InitializeAssets(OohAahDraculaAssetMap pAssetMap_OAD, HydraReelSet pSet_Main, HydraReelSet pSet_DeadlySpins, PhantomMathModel pMathModel, HydraSlotCelebrations pSlotCelebrationManager, HydraPhantomButton pButton_TriggerButton)
        {// Assign values
            _pAssetMap_OAD = pAssetMap_OAD;
            _pSet_Main = pSet_Main;
            _pSet_DeadlySpins = pSet_DeadlySpins;
            _pMathModel = pMathModel;
            _pSlotCelebrationManager = pSlotCelebrationManager;

			// free spins sprites
			_pSprite_DeadlyChoiceBackground.CreateFromAnimatingTileMap(pAssetMap_OAD._aeComp_FreespinBackground);
			_pSprite_DeadlyChoiceBackground.SetMidPositionXY(0.5f, 0.5f);
			_pSprite_DeadlyChoiceBackground.SetFadeLevel(0);

			_pSprite_DeadlyChoice.CreateFromAnimatingTileMap(pAssetMap_OAD._aeComp_DeadlyChoice);
			_pSprite_DeadlyChoice.SetMidPositionXY(0.5f, 0.5f);
			_pSprite_DeadlyChoice.SetFadeLevel(0);

			_pSprite_DeadlySpinsSelected.CreateFromAnimatingTileMap(pAssetMap_OAD._aeComp_DeadlySpinsSelected);
			_pSprite_DeadlySpinsSelected.SetMidPositionXY(0.5f, 0.5f);
			_pSprite_DeadlySpinsSelected.SetFadeLevel(0);

			_pSprite_EvenDeadlierSelected.CreateFromAnimatingTileMap(pAssetMap_OAD._aeComp_EvenDeadlierSelected);
			_pSprite_EvenDeadlierSelected.SetMidPositionXY(0.5f, 0.5f);
			_pSprite_EvenDeadlierSelected.SetFadeLevel(0);

			_pSprite_DeadlySpinsInfoText.CreateFromPhantomTexture(pAssetMap_OAD._pTexture_DeadlySpins);
			// NOTE THAT THIS COORD IS A MID POINT AND IS AT TOP LEFT
			_pSprite_DeadlySpinsInfoText.SetMidPosition(pAssetMap_OAD._coordLoader_Game.GetMidPoint(10));
			_pSprite_DeadlySpinsInfoText.SetFadeLevel(0);

			_pSprite_EvenDeadlierInfoText.CreateFromPhantomTexture(pAssetMap_OAD._pTexture_EvenDeadlier);
			_pSprite_EvenDeadlierInfoText.SetMidPosition(pAssetMap_OAD._coordLoader_Game.GetMidPoint(11));
			_pSprite_EvenDeadlierInfoText.SetFadeLevel(0);

			_pButton_TriggerButton = pButton_TriggerButton;

			// The two mode buttons are built with no textures; they stay disabled until state 1
			// turns them on.
			PhantomRect rPhantomButton = _pAssetMap_OAD._coordLoader_Game.GetRect(113);
	        _pButton_DeadlySpins = new HydraPhantomButton(rPhantomButton, rPhantomButton.Center(),
				null, null, null, null);
	        _pButton_DeadlySpins.buttonEventHandler = HandleDeadlySpinsButtonEvent;
	        _pButton_DeadlySpins.SetEnabled(false);

			rPhantomButton = _pAssetMap_OAD._coordLoader_Game.GetRect(114);
	        _pButton_DeadlierSpins = new HydraPhantomButton(rPhantomButton, rPhantomButton.Center(),
				null, null, null, null);
	        _pButton_DeadlierSpins.buttonEventHandler = HandleDeadlierSpinsButtonEvent;
	        _pButton_DeadlierSpins.SetEnabled(false);

			rPhantomButton = _pAssetMap_OAD._coordLoader_Game.GetRect(110);
            _pButton_ExitBonus = new HydraPhantomButton(rPhantomButton, rPhantomButton.Center(),
				_pAssetMap_OAD._pTexture_DeadlySpinsExitButton, _pAssetMap_OAD._pTexture_DeadlySpinsExitButton,
				null, null);
            _pButton_ExitBonus.buttonEventHandler = HandleExitBonusButtonEvent;
            _pButton_ExitBonus.SetEnabled(false);
            _pButton_ExitBonus.SetVisible(false);

            rPhantomButton = _pAssetMap_OAD._coordLoader_Game.GetRect(115);
            _pButton_RepeatBetBonus = new HydraPhantomButton(rPhantomButton, rPhantomButton.Center(),
                _pAssetMap_OAD._pTexture_DeadlySpinsRepeatButton, _pAssetMap_OAD._pTexture_DeadlySpinsRepeatButton,
                null, null);
            _pButton_RepeatBetBonus.buttonEventHandler = HandleRepeatButtonEvent;
            _pButton_RepeatBetBonus.SetEnabled(false);
            _pButton_RepeatBetBonus.SetVisible(false);

			rPhantomButton = _pAssetMap_OAD._coordLoader_Game.GetRect(116);
			_pButton_StartBonus = new HydraPhantomButton(rPhantomButton, rPhantomButton.Center(),
				_pAssetMap_OAD._pTexture_DeadlySpinsExitButton, _pAssetMap_OAD._pTexture_DeadlySpinsExitButton,
				null, null);
			_pButton_StartBonus.buttonEventHandler = HandleStartBonusButtonEvent;
			_pButton_StartBonus.SetEnabled(false);
			_pButton_StartBonus.SetVisible(false);

			_pSprite_ReelDividers.CreateFromAnimatingTileMap(_pAssetMap_OAD._aeComp_Chains);
			_pSprite_ReelDividers.SetMidPositionXY(0.5f, 0.5f);
			_pSprite_ReelDividers.SetFadeLevel(0);

			_pSprite_DeadlySpinsRemaining.CreateFromPhantomTexture(pAssetMap_OAD._pTexture_DeadlySpinsReamining);
			_pSprite_DeadlySpinsRemaining.SetMidPosition(_pAssetMap_OAD._coordLoader_Game.GetRect(111).Center());
			_pSprite_DeadlySpinsRemaining.SetFadeLevel(0);

			// Starts with empty text; the count is written in SwitchToDeadlySpins and after each
			// decrement.
			_pSprite_DeadlySpinsRemainingFont.CreateFromText("", pAssetMap_OAD._pFont_DeadlySpinsFont);
			_pSprite_DeadlySpinsRemainingFont.SetMidPosition(_pAssetMap_OAD._coordLoader_Game.GetRect(112).Center());
			// Keeps the count's text within the width of the rectangle it is centred on.
			_pSprite_DeadlySpinsRemainingFont.SetDrawWithinWidth(_pAssetMap_OAD._coordLoader_Game.GetRect(112).w);
			_pSprite_DeadlySpinsRemainingFont.SetFadeLevel(0);
        }

        /// <summary>
        /// Per-frame driver: it always advances the timer, the celebration accumulator and all five
        /// buttons, then runs at most one iBonusState step per call, and only when the timer queue
        /// has finished. m_bPauseBetweenFreeSpins only holds state 4.
        /// </summary>
        public void UpdateBonus(bool m_bPauseBetweenFreeSpins)
        {
            // One timestamp for every action queued during this call, so delays chain from the
            // same moment.
            float fTime = PhantomUtil.PhantomGetTimeMS();

            _pSprite_Timer.Update();
            _pSlotCelebrationManager.UpdateAccumulator();

            _pButton_DeadlySpins.Update();
            _pButton_DeadlierSpins.Update();
            _pButton_ExitBonus.Update();
            _pButton_RepeatBetBonus.Update();
            _pButton_StartBonus.Update();

            // Runs even while the timer is busy, so the selection loop can start as soon as the
            // celebration queue is empty instead of waiting out the full delay GetBonusCompleted
            // queued.
            if(iBonusState == 0 && bNeedToFadeInSelectionMusic)
            {
                OohAahDraculaCelebrations celebs = _pSlotCelebrationManager as OohAahDraculaCelebrations;
                if (celebs.IsWinAmountQueueEmptyAndNotAdjusting() || _pSprite_Timer.ActionsComplete())
                {
                    // The pending wait is dropped so the looped sound is the timer's only queued
                    // action.
                    _pSprite_Timer.ClearActionsQueue();
                    // do not play
                    if (!bInstaSpinsEnabled)
                    {
                        _pSprite_Timer.QueuePlaySound(fTime, _pAssetMap_OAD._pSample_B2Selection, true);
                    }
                    bNeedToFadeInSelectionMusic = false;
                }
            }

            if (_pSprite_Timer.ActionsComplete())
            {
	            if(iBonusState == 1)
                {
                    // The extra wait time is so the bell does not overlap the enter sound
                    // Bell actually has a lingering sound which is desired so we must delay the next step
                    if (!bInstaSpinsEnabled)
                    {
                        _pSprite_Timer.QueueDummyAction(fTime, 1000f);
                    }
					// Exit is enabled together with the two choices, so the player can leave
					// without buying; start stays disabled until a choice is made.
					_pButton_DeadlySpins.SetEnabled(true);
					_pButton_DeadlierSpins.SetEnabled(true);
					_pButton_ExitBonus.SetEnabled(true);
					bDeadlySpinsVisible = true;
                    iBonusState = 2;
                }
                // Update win state then move into freespins
                else if(iBonusState == 3)
                {
                    // The celebration win is reset before the first spin so the count-up
                    // differences computed in states 5 and 8 begin from the manager's reset value.
                    _pSlotCelebrationManager.ResetWinAmount();
                    iBonusState = 4;
                }
                // Increment free spins and start spin
                else if(iBonusState == 4 && !m_bPauseBetweenFreeSpins)
                {
                    // The count drops before the spin starts, so a fresh round shows 4 during its
                    // first spin and 0 during its fifth; the check in states 5 and 6 then sends 0
                    // to state 10.
                    bFreeSpinsHaveOccuredThisSpin = false;
                    iDeadlySpinsRemaining--;
                    if (!bInstaSpinsEnabled)
                    {
                        _pSprite_DeadlySpinsRemainingFont.SetText(iDeadlySpinsRemaining.ToString());
                    }
                    // Ends the previous spin's payline cycle before handleSpinStarted and
                    // SpinReels, so old lines are not still cycling when the new spin begins.
                    _pSet_DeadlySpins.EndPaylineCycle(true);
					bDoingSkillStop = false;
                    handleSpinStarted();
					SpinReels();
                    iBonusState = 5;
                }
                // Check if reels are spinning and do payline payouts
                else if(iBonusState == 5)
                {
                    // Waits for every reel to stop; until then the state stays 5, and DoSkillStop
                    // can only act during this window.
                    if(!_pSet_DeadlySpins.AnyReelIsSpinning())
                    {
						// Pays the lines, sums their credits, and then clamps the sum so the
						// round's total never passes 500 times the total bet.
						_pSet_DeadlySpins.DoPaylinePayouts();

                        // Get amount we can add to prepay
                        long lNewAccumulatedWin = GetTotalWinAmount();

                        // Grab threshold from cap data, set it
                        pValueCapper_WinCap.Threshold = m_iTotalBet * 500;

                        // Then add accumulation
				        pValueCapper_WinCap.IncrementAcumulatedValue(lNewAccumulatedWin);

				        // Determine left over
				        if(pValueCapper_WinCap.IsAtOrOverCap())
                        {
					        // Only the part up to the cap is paid: with a total bet of 10 the
					        // threshold is 5000, so a PreviousValue of 4800 leaves 200. Zeroing
					        // the count then ends the round after this payout.
					        ValueCapperData vcp = pValueCapper_WinCap.GetValueCapperData();
					        lNewAccumulatedWin = vcp.Threshold - vcp.PreviousValue;

					        // Empty font
					        _pSprite_DeadlySpinsRemainingFont.SetText("0");

                            // Zero out free spins remaining
                            iDeadlySpinsRemaining = 0;
				        }

				        // Do prepay count up
				        if (lNewAccumulatedWin > 0)
				        {
                            // Store amount won
                            lDeadlySpinsAmountWon += lNewAccumulatedWin;

                            // In insta mode the count-up and payline cycle are skipped, but the
                            // amount is still added to lDeadlySpinsAmountWon and the state still
                            // moves to 6.
                            if (!bInstaSpinsEnabled)
                            {
                                _pSet_DeadlySpins.SetPaylinesToCycle(1500f);

                                Debug.Log("Increased Deadly Spins Pay (" + lDeadlySpinsAmountWon.ToString() + ") Here By: " + lNewAccumulatedWin.ToString());
                                _pSlotCelebrationManager.DoPrePayCountup(lDeadlySpinsAmountWon - _pSlotCelebrationManager.GetCurrentValue(), GetCountupDuration((long)100, lNewAccumulatedWin), fTime);
                            }
                            // A paying spin always goes through state 6 first, so a free-spin
                            // trigger on that spin is handled there after the count-up.
                            iBonusState = 6;
				        }
                        // If we do not need to prepay see if we have more free spins
                        else if(FreeSpinsTriggered())
                        {
                            // If we have free spins bookmark triggering the free spins
                            iBonusState = 7;

                            // Queue input for free spins
                            SlotEventDispatcher.Broadcast(new SlotEventEnableInput());

                            // Call back into main machine to award more free spins
                            handleDeadlySpinsBonus(pValueCapper_WinCap.AccumulatedValue);
                            // Flagged after the callback so that, when ContinueSpins brings play
                            // back through states 8 and 6, this spin cannot trigger a second
                            // hand-off.
                            bFreeSpinsHaveOccuredThisSpin = true;
                            if (!bInstaSpinsEnabled)
                            {
                                // The background and dividers fade out 4000 after now, while the
                                // info text and counter hide at once.
                                _pSprite_DeadlyChoiceBackground.QueueFade(fTime + 4000, 1f, 0f, 1f);
                                _pSprite_ReelDividers.QueueFade(fTime + 4000, 1f, 0f, 1f);
                                _pSprite_EvenDeadlierInfoText.SetFadeLevel(0f);
                                _pSprite_DeadlySpinsInfoText.SetFadeLevel(0f);
                                _pSprite_DeadlySpinsRemaining.SetFadeLevel(0f);
                                _pSprite_DeadlySpinsRemainingFont.SetFadeLevel(0f);
                            }
                        }
                        // Else no free spins, continue free spins
                        else if(iDeadlySpinsRemaining > 0)
                        {
							// A spin with no pay and no trigger goes straight back to state 4 for
							// the next spin.
							bFreeSpinsHaveOccuredThisSpin = false;
							iBonusState = 4;
                        }
                        // Else there are no more free spins, free spins over
						else if(iDeadlySpinsRemaining == 0)
						{
							// The 1500 wait lets the end sound play before GetBonusCompleted,
							// which waits on the timer, reports completion.
							iBonusState = 10;
                            if (!bInstaSpinsEnabled)
                            {
                                _pAssetMap_OAD._pSample_MegaSpinsLoop.Stop();
                                _pAssetMap_OAD._pSample_MegaSpinsEnd.Play();
                                _pSprite_Timer.QueueDummyAction(fTime, 1500f);
                            }
						}
                    }
                }
                // Prepay state
                // First win player does this to show prepay is working (to show player winnings)
                else if(iBonusState == 6)
                {
                    // Waits until the count-up has stopped adjusting and every winning payline has
                    // been shown; a mouse click can bring this forward through HandleMouseClick.
                    if(!_pSlotCelebrationManager.IsWinAmountAdjusting() && _pSet_DeadlySpins.HasShownAllWinningPaylines())
                    {
                        Debug.Log(FreeSpinsTriggered() + ", " + (!bFreeSpinsHaveOccuredThisSpin) + ", " + (!pValueCapper_WinCap.IsAtOrOverCap()));
                        // If our winnings total more than threshold go into free spins otherwise stay in spins remaining
                        if (FreeSpinsTriggered() && !bFreeSpinsHaveOccuredThisSpin && !pValueCapper_WinCap.IsAtOrOverCap())
                        {
                            // Switch to free spins
                            iBonusState = 7;

                            // Queue input for free spins
                            SlotEventDispatcher.Broadcast(new SlotEventEnableInput());
                            // The flag is cleared and then set again around the callback; after
                            // this branch it is true, which blocks a repeat hand-off when play
                            // returns.
                            bFreeSpinsHaveOccuredThisSpin = false;

                            // Call back into main machine to award more free spins
                            handleDeadlySpinsBonus(pValueCapper_WinCap.AccumulatedValue);
                            bFreeSpinsHaveOccuredThisSpin = true;
                            if (!bInstaSpinsEnabled)
                            {
                                _pSprite_DeadlyChoiceBackground.QueueFade(fTime + 4000, 1f, 0f, 1f);
                                _pSprite_ReelDividers.QueueFade(fTime + 4000, 1f, 0f, 1f);
                                _pSprite_EvenDeadlierInfoText.SetFadeLevel(0f);
                                _pSprite_DeadlySpinsInfoText.SetFadeLevel(0f);
                                _pSprite_DeadlySpinsRemaining.SetFadeLevel(0f);
                                _pSprite_DeadlySpinsRemainingFont.SetFadeLevel(0f);
                            }
                        }
                        // Else no free spins, continue free spins, if we have not triggered setting to done will follow free spins till end
                        else if (iDeadlySpinsRemaining > 0)
                        {
                            bFreeSpinsHaveOccuredThisSpin = false;

                            // Fade music back in
                            if (_pAssetMap_OAD._pSample_MegaSpinsLoop.GetVolume() == 0)
                            {
                                // Fades the loop back in only if it was silenced, for example by
                                // FadeOutMusic, so a loop still playing is not restarted.
                                _pAssetMap_OAD._pSample_MegaSpinsLoop.SetFadeIn(250f);
                            }
                            iBonusState = 4;
                        }
                        // Else there are no more free spins, free spins over
                        else if (iDeadlySpinsRemaining == 0)
                        {
                            iBonusState = 10;
                            if (!bInstaSpinsEnabled)
                            {
                                _pAssetMap_OAD._pSample_MegaSpinsLoop.Stop();
                                _pAssetMap_OAD._pSample_MegaSpinsEnd.Play();
                                _pSprite_Timer.QueueDummyAction(fTime, 1500f);
                            }
                        }
                    }
                }
                // See if we won any more of a scatter
                else if(iBonusState == 8)
                {
                    // A returned free-spin win below the cap is added to the round total; one at
                    // or above the threshold replaces the total instead.
                    if (lFreespinAmountWon < pValueCapper_WinCap.Threshold)
                    {
                        // Store amount won
                        lDeadlySpinsAmountWon += lFreespinAmountWon;
                    }
                    else
                    {
                        // Store amount won
                        lDeadlySpinsAmountWon = lFreespinAmountWon;
                    }

                    // Paylines cycle even in insta mode here, unlike the paying branch of state 5.
                    _pSet_DeadlySpins.SetPaylinesToCycle(1500f);

                    if (!bInstaSpinsEnabled)
                    {
                        Debug.Log("Increased Deadly Spins Pay (" + lDeadlySpinsAmountWon.ToString() + ") Here By: " + lFreespinAmountWon.ToString());
                        // The count-up covers the gap between the round total and what the manager
                        // shows, but its duration comes from the whole round total, not just the
                        // returned win.
                        _pSlotCelebrationManager.DoPrePayCountup(lDeadlySpinsAmountWon - _pSlotCelebrationManager.GetCurrentValue(), GetCountupDuration((long)100, lDeadlySpinsAmountWon), fTime);
                    }

                    iBonusState = 6;

                    // Fade music back in
                    if (_pAssetMap_OAD._pSample_MegaSpinsLoop.GetVolume() == 0)
                    {
                        _pAssetMap_OAD._pSample_MegaSpinsLoop.SetFadeIn(250f);
                    }
                }
                // Return to the main machine
                else if(iBonusState == 9)
                {
                    // Reached from the exit button: the trigger button works again, the state
                    // returns to idle, input is re-enabled and the host is told the round has been
                    // left.
                    _pButton_TriggerButton.SetEnabled(true);
                    iBonusState = 0;
					_pSet_DeadlySpins.EndPaylineCycle(true);
					SlotEventDispatcher.Broadcast(new SlotEventEnableInput());
					handleDeadlySpinsExited();
                    if (bInstaSpinsEnabled)
                    {
                        bButtonsFaded = true;
                    }
                }

                // Runs after the state chain in the same tick, so if this tick just moved state 1
                // to 2, the automatic choice already sees state 2 and takes effect.
                ButtonEvent e = new ButtonEvent();
                if (bHaveTriggered)
                {
                    if (iCost == 30)
                    {
                        HandleDeadlierSpinsButtonEvent(e);
                    }
                    else
                    {
                        HandleDeadlySpinsButtonEvent(e);
                    }
                    bHaveTriggered = false;
                    // Start is pressed only on a later tick with a finished timer, giving the
                    // state 1 wait time to run.
                    bAdvance = true;
                }
                else if (bAdvance)
                {
                    HandleStartBonusButtonEvent(e);
                    bAdvance = false;
                }
            }
        }

		/// <summary>
		/// Any value of iLastDeadlySpins other than 1 shows the second mode's info text, including
		/// 0 after an exit.
		/// </summary>
		public void FadeInDeadlySpinsBackGround()
		{
			if(iLastDeadlySpins == 1)
			{
				_pSprite_DeadlySpinsInfoText.SetFadeLevel(1f);
			}
			else
			{
				_pSprite_EvenDeadlierInfoText.SetFadeLevel(1f);
			}

			_pSprite_DeadlyChoiceBackground.SetFadeLevel(1f);
		}

		/// <summary>
		/// Entry point when the outside free-spin feature finishes: input is disabled, the win is
		/// stored, the round's sprites return, and state 8 adds the win and counts it up.
		/// </summary>
		public void ContinueSpins(long lFreeSpinWinAmount)
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();

			SlotEventDispatcher.Broadcast(new SlotEventDisableInput());
            lFreespinAmountWon = lFreeSpinWinAmount;

            // Resets the celebration's win so the state 8 count-up difference is measured from the
            // reset value.
            _pSlotCelebrationManager.ResetWinAmount();

            if (!bInstaSpinsEnabled)
            {
                _pSprite_Timer.QueueDummyAction(fTime, 100);

                if (iLastDeadlySpins == 1)
                {
                    _pSprite_DeadlySpinsInfoText.SetFadeLevel(1f);
                }
                else
                {
                    _pSprite_EvenDeadlierInfoText.SetFadeLevel(1f);
                }

                _pSprite_DeadlyChoiceBackground.SetFadeLevel(1f);
                _pSprite_ReelDividers.SetFadeLevel(1f);
                _pSprite_DeadlySpinsRemaining.SetFadeLevel(1f);
                _pSprite_DeadlySpinsRemainingFont.SetFadeLevel(1f);
            }

			// State 8 acts on the next UpdateBonus tick after the 100 wait, or straight away in
			// insta mode.
			iBonusState = 8;
		}

		/// <summary>
		/// Only zeroes the count; the round ends the next time state 5 or 6 sees zero remaining,
		/// such as after AddGraveyardPay reaches the cap.
		/// </summary>
		public void EndSpins()
		{
			iDeadlySpinsRemaining = 0;
            if (!bInstaSpinsEnabled)
            {
                _pSprite_DeadlySpinsRemainingFont.SetText(iDeadlySpinsRemaining.ToString());
            }
		}

		/// <summary>
		/// Fades the loop only while it is audible; states 6 and 8 fade it back in when they find
		/// its volume at 0.
		/// </summary>
		public void FadeOutMusic()
		{
			if(_pAssetMap_OAD._pSample_MegaSpinsLoop.GetVolume() > 0)
			{
				_pAssetMap_OAD._pSample_MegaSpinsLoop.SetFadeOut(250f);
			}
		}

		/// <summary>
		/// Counts cells on rows 1 to 3 of the five round reels whose symbol index is 11;
		/// FreeSpinsTriggered counts through the reel set instead.
		/// </summary>
		private int CountNumberOfBonusSymbolsOnSet()
		{
			int iReel = 0;
            int iRow = 1;

			int iNumOfBonusSymbolsWins = 0;

			for(iReel = 0; iReel < 5; iReel++)
			{
				for(iRow = 1; iRow < 4; iRow++)
				{
					if(_pSet_DeadlySpins.GetReel(iReel).GetReelSymbol(iRow).GetIndex() == 11)
					{
						iNumOfBonusSymbolsWins++;
					}
				}
			}

			return iNumOfBonusSymbolsWins;
		}

		/// <summary>
		/// True for three or more index-11 symbols: a count of 3 passes the greater-than-2 test,
		/// while 2 does not.
		/// </summary>
		public bool FreeSpinsTriggered()
        {
			if(_pSet_DeadlySpins.GetTotalNumberOfSymbolsOnReels(11, true) > 2)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

		/// <summary>
		/// The flag limits a skill stop to one per spin, and state 4 clears it before each new
		/// spin.
		/// </summary>
		public void DoSkillStop()
		{
		    if(iBonusState == 5 && _pSet_DeadlySpins.AnyReelIsSpinning() && !bDoingSkillStop)
            {
				bDoingSkillStop = true;
				_pSet_DeadlySpins.DoSkillStop(50f);
            }
		}

		/// <summary>
		/// A click during the count-up pays out the rest at once and moves to the next spin or to
		/// the end of the round. If this spin still has free spins to award, state 6 hands them off.
		/// </summary>
		public void HandleMouseClick(bool m_bPauseBetweenFreeSpins)
		{
			if(iBonusState == 6)
			{
				_pSlotCelebrationManager.AwardRemainingCredits();
				// Returning here keeps state 6 and the payline cycle running, so UpdateBonus still
				// sees all lines shown and performs the free-spin hand-off.
				if (FreeSpinsTriggered() && !bFreeSpinsHaveOccuredThisSpin && !pValueCapper_WinCap.IsAtOrOverCap())
				{
					return;
				}
                // Otherwise the payline cycle ends at once and the same routing as state 6 runs,
                // without waiting for the lines to finish.
                _pSet_DeadlySpins.EndPaylineCycle();
				if(iDeadlySpinsRemaining > 0)
				{
					bFreeSpinsHaveOccuredThisSpin = false;
					iBonusState = 4;
				}
				else if(iDeadlySpinsRemaining == 0)
				{			
					iBonusState = 10;
                    if (!bInstaSpinsEnabled)
                    {
                        _pAssetMap_OAD._pSample_MegaSpinsLoop.Stop();
                        _pAssetMap_OAD._pSample_MegaSpinsEnd.Play();
                        _pSprite_Timer.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 1500f);
                    }
                    
				}
			}
		}

		/// <summary>
		/// Before every spin the five reel strips are rebuilt from the model's table for the
		/// started mode, so each mode spins its own strips; the table must hold at least five rows.
		/// </summary>
		public void SpinReels()
		{
			SlotEventDispatcher.Broadcast(new SlotEventClearWinningLines());
			_pSet_DeadlySpins.ClearWinningLines();

			int[][] deadlySpinReelProbs = (_pMathModel as OohAahDraculaMathModel).SetUpDeadlySpinReelProbs(iLastDeadlySpins);

			for (int iReelIndex = 0; iReelIndex < 5; iReelIndex++)
			{
				_pSet_DeadlySpins.GetReel(iReelIndex).InitReelStrip
					(deadlySpinReelProbs[iReelIndex], deadlySpinReelProbs[iReelIndex].Length);
			}

			// Spins with the fixed value 500 and the model used for results; state 5 then waits
			// for AnyReelIsSpinning to be false.
			_pSet_DeadlySpins.SpinAllReels(500f, _pMathModel);
		}

		/// <summary>
		/// Draws the layer that sits behind the reels; the two info texts draw here as well, and
		/// their fade levels decide which one shows.
		/// </summary>
		public void DrawBonusBackground()
		{
			_pSprite_DeadlyChoiceBackground.Update();
			_pSprite_DeadlyChoiceBackground.Draw();

			_pSprite_DeadlySpinsInfoText.Update();
			_pSprite_DeadlySpinsInfoText.Draw();

			_pSprite_EvenDeadlierInfoText.Update();
			_pSprite_EvenDeadlierInfoText.Draw();
		}

		/// <summary>
		/// Draws the choice art, the selection highlights and the exit and repeat buttons; the
		/// start and mode buttons have no textures and are not drawn.
		/// </summary>
		public void DrawBonus()
		{
			_pSprite_DeadlyChoice.Update();
			_pSprite_DeadlyChoice.Draw();

			// Restarting the highlight whenever its queue is empty keeps the chosen mode's
			// highlight animating while it stays selected.
			if(iSelectedDeadlySpins == 1 && _pSprite_DeadlySpinsSelected.ActionsComplete())
			{
				_pSprite_DeadlySpinsSelected.StartAnimation();
			}
			else if(iSelectedDeadlySpins == 2 && _pSprite_EvenDeadlierSelected.ActionsComplete())
			{
				_pSprite_EvenDeadlierSelected.StartAnimation();
			}

            // Update spin my bonus
            _pSprite_DeadlySpinsSelected.Update();
			_pSprite_DeadlySpinsSelected.Draw();

            _pSprite_EvenDeadlierSelected.Update();
			_pSprite_EvenDeadlierSelected.Draw();

			_pButton_ExitBonus.Draw();
			_pButton_RepeatBetBonus.Draw();
		}

		/// <summary>
		/// Drawn separately so the host can layer the spins-remaining counter apart from the
		/// background and choice art.
		/// </summary>
		public void DrawSpinsReaminingLayer()
		{
			_pSprite_DeadlySpinsRemaining.Update();
			_pSprite_DeadlySpinsRemaining.Draw();

			_pSprite_DeadlySpinsRemainingFont.Update();
			_pSprite_DeadlySpinsRemainingFont.Draw();
		}

		/// <summary>
		/// Resets the round total, the capper and the selection. If a mode was already started
		/// before (iLastDeadlySpins 1 or 2), that mode is bought again right away; otherwise the
		/// choice screen opens in state 1.
		/// </summary>
		public void StartBonus(float fTime)
		{
			SlotEventDispatcher.Broadcast(new SlotEventDisableInput());

			lDeadlySpinsAmountWon = 0;
			pValueCapper_WinCap.ResetAccumulatedValue();
			iSelectedDeadlySpins = -1;

            // This path goes straight to SwitchToDeadlySpins with the stored mode, so the choice
            // screen and start button are skipped.
            if (iLastDeadlySpins == 1)
            {
                iSelectedDeadlySpins = iLastDeadlySpins;
                _pAssetMap_OAD._pSample_Button.Play();
                SwitchToDeadlySpins(20);

                if (!bInstaSpinsEnabled)
                {
                    _pAssetMap_OAD._pSample_B2Selection.Stop();
                    _pAssetMap_OAD._pSample_Button.Play();
                    _pSprite_Timer.QueuePlaySound(fTime, _pAssetMap_OAD._pSample_MegaSpinsIntro);
                    // The loop is queued to begin once the intro sample's length has passed, so
                    // the two sounds play back to back.
                    fTime += _pAssetMap_OAD._pSample_MegaSpinsIntro.GetSampleLength();
                    _pSprite_Timer.QueuePlaySound(fTime, _pAssetMap_OAD._pSample_MegaSpinsLoop, true);
                }
            }
            else if (iLastDeadlySpins == 2)
            {
                iSelectedDeadlySpins = iLastDeadlySpins;
                _pAssetMap_OAD._pSample_Button.Play();
                SwitchToDeadlySpins(30);

                if (!bInstaSpinsEnabled)
                {
                    _pAssetMap_OAD._pSample_B2Selection.Stop();
                    _pAssetMap_OAD._pSample_Button.Play();
                    _pSprite_Timer.QueuePlaySound(fTime, _pAssetMap_OAD._pSample_MegaSpinsIntro);
                    fTime += _pAssetMap_OAD._pSample_MegaSpinsIntro.GetSampleLength();
                    _pSprite_Timer.QueuePlaySound(fTime, _pAssetMap_OAD._pSample_MegaSpinsLoop, true);
                }
            }
			else
			{
                // The background fades in over 250 while the short 50 wait holds state 1, which
                // turns the choice buttons on once it finishes.
                if (!bInstaSpinsEnabled)
                {
                    _pSprite_DeadlyChoiceBackground.ClearActionsQueue();
                    _pSprite_DeadlyChoiceBackground.QueueFade(fTime, 1f, 250f);
                    _pSprite_Timer.QueueDummyAction(fTime, 50);
                    _pSprite_ReelDividers.SetFadeLevel(0);
                    _pSprite_DeadlyChoice.SetFadeLevel(1);
                }

				_pButton_TriggerButton.SetEnabled(false);
				_pButton_TriggerButton.SetVisible(false);
				_pButton_ExitBonus.SetVisible(true);
                if (!bInstaSpinsEnabled)
                {
                    _pSprite_Timer.QueuePlaySound(fTime, _pAssetMap_OAD._pSample_B2Selection, true);
                }
				// The trigger button is hidden and exit shown before state 1, so the only way out
				// before a purchase is the exit button.
				iBonusState = 1;
			}
			
		}

		/// <summary>
		/// Works only in state 2: it selects the first mode, turns the other choice and start on,
		/// and swaps the highlight and info text; the click is ignored in any other state.
		/// </summary>
		public void HandleDeadlySpinsButtonEvent(ButtonEvent e)
		{
            float fTime = PhantomUtil.PhantomGetTimeMS();

			if (iBonusState == 2)
			{
				_pButton_DeadlySpins.SetEnabled(false);
				_pButton_DeadlierSpins.SetEnabled(true);
				_pButton_StartBonus.SetEnabled(true);
                if (!bInstaSpinsEnabled)
                {
                    _pSprite_EvenDeadlierSelected.SetFadeLevel(0f);
                    _pSprite_EvenDeadlierSelected.QueueStopAnimation(fTime);
                    _pSprite_DeadlySpinsSelected.SetFadeLevel(1f);
                    _pSprite_DeadlySpinsSelected.QueueStartAnimation(fTime);
                    _pSprite_EvenDeadlierInfoText.SetFadeLevel(0f);
                    _pSprite_DeadlySpinsInfoText.SetFadeLevel(1f);
                    _pAssetMap_OAD._pSample_Button.Play();
                }

				iSelectedDeadlySpins = 1;
			}
		}

		/// <summary>
		/// Mirror of the first-mode handler for the second mode, also limited to state 2.
		/// </summary>
		public void HandleDeadlierSpinsButtonEvent(ButtonEvent e)
		{
            float fTime = PhantomUtil.PhantomGetTimeMS();

			if (iBonusState == 2)
			{
				_pButton_DeadlySpins.SetEnabled(true);
				_pButton_DeadlierSpins.SetEnabled(false);
				_pButton_StartBonus.SetEnabled(true);

                if (!bInstaSpinsEnabled)
                {
                    _pSprite_DeadlySpinsSelected.SetFadeLevel(0f);
                    _pSprite_DeadlySpinsSelected.QueueStopAnimation(fTime);
                    _pSprite_EvenDeadlierSelected.SetFadeLevel(1f);
                    _pSprite_EvenDeadlierSelected.QueueStartAnimation(fTime);
                    _pSprite_DeadlySpinsInfoText.SetFadeLevel(0f);
                    _pSprite_EvenDeadlierInfoText.SetFadeLevel(1f);
                    _pAssetMap_OAD._pSample_Button.Play();
                }
				
				iSelectedDeadlySpins = 2;
			}
		}

		public int GetLastDeadlySpins()
		{
			return iLastDeadlySpins;
		}

		/// <summary>
		/// The mode is recorded before the cost check, so a failed check still changes
		/// iLastDeadlySpins; with nothing picked (-1) no check runs and nothing else happens.
		/// </summary>
		public void HandleStartBonusButtonEvent(ButtonEvent e)
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();

			iLastDeadlySpins = iSelectedDeadlySpins;

			// Get cost of action
			if(iSelectedDeadlySpins == 1 && CheckDeadlySpinsCost(20))
			{
                // Only reached once the host's cost check accepts 20; the second branch does the
                // same with 30.
                SwitchToDeadlySpins(20);
                if (!bInstaSpinsEnabled)
                {
                    _pAssetMap_OAD._pSample_B2Selection.Stop();
                    _pAssetMap_OAD._pSample_Button.Play();
                    _pSprite_Timer.QueuePlaySound(fTime, _pAssetMap_OAD._pSample_MegaSpinsIntro);
                    fTime += _pAssetMap_OAD._pSample_MegaSpinsIntro.GetSampleLength();
                    _pSprite_Timer.QueuePlaySound(fTime, _pAssetMap_OAD._pSample_MegaSpinsLoop, true);
                }
			}
			else if(iSelectedDeadlySpins == 2 && CheckDeadlySpinsCost(30))
			{
				SwitchToDeadlySpins(30);
                if (!bInstaSpinsEnabled)
                {
                    _pAssetMap_OAD._pSample_B2Selection.Stop();
                    _pAssetMap_OAD._pSample_Button.Play();
                    _pSprite_Timer.QueuePlaySound(fTime, _pAssetMap_OAD._pSample_MegaSpinsIntro);
                    fTime += _pAssetMap_OAD._pSample_MegaSpinsIntro.GetSampleLength();
                    _pSprite_Timer.QueuePlaySound(fTime, _pAssetMap_OAD._pSample_MegaSpinsLoop, true);
                }
			}
		}

		/// <summary>
		/// Copies the visible symbols from the main set so the round's reels start showing the same
		/// board, disables every round button, swaps which set is visible, active and broadcasting
		/// line info, charges through handleDeadlySpinsCost, and sets five spins.
		/// </summary>
		private void SwitchToDeadlySpins(long lCostForSpins)
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();

			// Switch reels
			SetReelsToMatch(_pSet_Main, _pSet_DeadlySpins);
			_pButton_StartBonus.SetEnabled(false);
			_pButton_DeadlySpins.SetEnabled(false);
			_pButton_DeadlierSpins.SetEnabled(false);
			_pButton_ExitBonus.SetEnabled(false);
			_pButton_ExitBonus.SetVisible(false);
            _pButton_RepeatBetBonus.SetEnabled(false);
            _pButton_RepeatBetBonus.SetVisible(false);

            // Line info broadcasting is switched over together with visibility, so only the shown
            // set reports lines.
            _pSet_Main.SetIsVisible(false);
			_pSet_Main.SetIsActive(false);
			_pSet_Main.SetDoBroadcastLineInfo(false);

			_pSet_DeadlySpins.SetIsVisible(true);
			_pSet_DeadlySpins.SetIsActive(true);
			_pSet_DeadlySpins.SetDoBroadcastLineInfo(true);

            if (!bInstaSpinsEnabled)
            {
                _pSprite_EvenDeadlierSelected.SetFadeLevel(0f);
                _pSprite_EvenDeadlierSelected.QueueStopAnimation(fTime);
                _pSprite_DeadlySpinsSelected.SetFadeLevel(0f);
                _pSprite_DeadlySpinsSelected.QueueStopAnimation(fTime);
                _pSprite_ReelDividers.SetFadeLevel(1f);
                _pSprite_DeadlyChoice.SetFadeLevel(0);
            }
			// Charged after the reels and buttons are switched, and before the counter and state
			// are set.
			handleDeadlySpinsCost(lCostForSpins);
			
			iDeadlySpinsRemaining = 5;
            if (!bInstaSpinsEnabled)
            {
                _pSprite_DeadlySpinsRemaining.SetFadeLevel(1f);
                _pSprite_DeadlySpinsRemainingFont.SetFadeLevel(1f);
                _pSprite_DeadlySpinsRemainingFont.SetText(iDeadlySpinsRemaining.ToString());
            }
			
			// State 3 resets the celebration win on the next tick with a finished timer, and state
			// 4 then starts the first spin.
			iBonusState = 3;
			SlotEventDispatcher.Broadcast(new SlotEventDisableInput());
		}

		/// <summary>
		/// Copies the main set's symbols into the round set, disables the round buttons, shows the
		/// trigger button again, clears the selection and the last mode, and enters state 9.
		/// </summary>
		public void HandleExitBonusButtonEvent(ButtonEvent e)
		{
			// Exit bonus
			// Return to main machine

			// Switch reels
			SetReelsToMatch(_pSet_Main, _pSet_DeadlySpins);
			_pButton_DeadlySpins.SetEnabled(false);
			_pButton_DeadlierSpins.SetEnabled(false);
			_pButton_ExitBonus.SetEnabled(false);
			_pButton_ExitBonus.SetVisible(false);
            _pButton_RepeatBetBonus.SetEnabled(false);
            _pButton_RepeatBetBonus.SetVisible(false);
            _pButton_TriggerButton.SetVisible(true);

            if (!bInstaSpinsEnabled)
            {
                _pSprite_DeadlyChoice.SetFadeLevel(0);
                _pSprite_DeadlyChoiceBackground.ClearActionsQueue();
                _pSprite_DeadlyChoiceBackground.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0f, 250f);
                _pSprite_DeadlySpinsInfoText.SetFadeLevel(0);
                _pSprite_EvenDeadlierInfoText.SetFadeLevel(0);
                _pSprite_DeadlySpinsSelected.StopAnimation();
                _pSprite_EvenDeadlierSelected.StopAnimation();
                _pSprite_DeadlySpinsSelected.SetFadeLevel(0);
                _pSprite_EvenDeadlierSelected.SetFadeLevel(0);
                _pSprite_Timer.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 50);
            }
            // Clearing iLastDeadlySpins makes the next StartBonus open the choice screen instead
            // of repeating a mode.
            bDeadlySpinsVisible = false;
            iSelectedDeadlySpins = -1;
            iLastDeadlySpins = 0;
            if (!bInstaSpinsEnabled)
            {
                _pAssetMap_OAD._pSample_Bell.Play();
                _pAssetMap_OAD._pSample_B2Selection.Stop();
                _pAssetMap_OAD._pSample_LightningSmoke.Stop();
            }    
			iBonusState = 9;
			// Clearing the timer queue here lets the direct UpdateBonus call below handle state 9
			// at once instead of waiting out queued actions.
			_pSprite_Timer.ClearActionsQueue();
			bNeedToFadeInSelectionMusic = false;
			// Passing false keeps state 4's pause from applying; this call finishes the exit
			// within the button click.
			UpdateBonus(false);
		}

		/// <summary>
		/// Only forwards to the host; the repeat button is shown and enabled when a round finishes
		/// in state 10.
		/// </summary>
		public void HandleRepeatButtonEvent(ButtonEvent e)
		{
			handleRepeatBet();
		}

		/// <summary>
		/// Reopens the choice screen after a finished round: state 1 turns the choice buttons back
		/// on once the 50 wait ends, and clearing the last mode stops FadeInDeadlySpinsBackGround
		/// and SpinReels from using the old choice.
		/// </summary>
		public void SetBackToDecisionState()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();

            if (!bInstaSpinsEnabled)
            {
                _pSprite_Timer.QueueDummyAction(fTime, 50);
                _pSprite_ReelDividers.SetFadeLevel(0);
                _pSprite_DeadlyChoice.SetFadeLevel(1f);
            }

			_pButton_RepeatBetBonus.SetEnabled(false);
            _pButton_RepeatBetBonus.SetVisible(false);

			iSelectedDeadlySpins = -1;
			iLastDeadlySpins = 0;

			iBonusState = 1;
		}

		public bool GetDeadlySpinsVisible()
		{
			return bDeadlySpinsVisible;
		}

		public int GetSelectedDeadlySpins()
		{
			return iSelectedDeadlySpins;
		}

		/// <summary>
		/// True only while the outside free-spin feature runs; ContinueSpins moves the state on to
		/// 8.
		/// </summary>
		public bool InFreeSpins()
		{
			return iBonusState == 7;
		}

		/// <summary>
		/// Reverse of the switch: the round set's symbols are copied back to the main set so the
		/// main reels show the round's last board, then visibility, activity and line broadcasting
		/// move back to the main set.
		/// </summary>
		public void SetReelsBackToBase()
		{
			SetReelsToMatch(_pSet_DeadlySpins, _pSet_Main);
			_pSet_Main.SetIsVisible(true);
			_pSet_Main.SetIsActive(true);
			_pSet_Main.SetDoBroadcastLineInfo(true);
			_pSet_DeadlySpins.SetIsVisible(false);
			_pSet_DeadlySpins.SetIsActive(false);
			_pSet_DeadlySpins.SetDoBroadcastLineInfo(false);
		}

		/// <summary>
		/// Polled by the host: returns true once, on the first call after state 10 or 11 whose
		/// timer queue is finished, and it also re-enables input, resets the celebration win and
		/// offset, and sets state 0.
		/// </summary>
		public bool GetBonusCompleted()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();

			if(iBonusState == 10 || iBonusState == 11)
			{
				
				if(_pSprite_Timer.ActionsComplete())
				{
                    if (!bInstaSpinsEnabled)
                    {
                        _pSprite_ReelDividers.SetFadeLevel(0);
                        _pSprite_DeadlySpinsRemaining.SetFadeLevel(0);
                        _pSprite_DeadlySpinsRemainingFont.SetFadeLevel(0);
                    }
					// The offset and the amount are both reset, so the next round's count-up
					// differences start from the reset value.
					_pSlotCelebrationManager.ResetWinOffset();
					_pSlotCelebrationManager.ResetWinAmount();
                    SlotEventDispatcher.Broadcast(new SlotEventEnableInput());

					// State 10 keeps the player on the bonus screen with exit and repeat offered;
					// state 11 instead tells the host the round has been left.
					if(iBonusState == 10)
					{
                        _pButton_ExitBonus.SetVisible(true);
                        _pButton_ExitBonus.SetEnabled(true);
                        _pButton_RepeatBetBonus.SetVisible(true);
                        _pButton_RepeatBetBonus.SetEnabled(true);

                        if (bInstaSpinsEnabled)
                        {
                            bExit = true;
                        }

                        float fTotalAmount = (float)pValueCapper_WinCap.AccumulatedValue;
                        if ((fTotalAmount / m_iBetPerLine) < ((8f)))
                        {
                            _pSprite_Timer.QueuePlaySound(fTime, _pAssetMap_OAD._pSample_B2Selection, true);
                        }
                        else
                        {
                            if (!bInstaSpinsEnabled)
                            {
                                // 12650 and 3300 are the longest durations in fDurations, so the
                                // wait before the selection loop returns matches a long count-up.
                                if ((fTotalAmount / m_iBetPerLine) >= (200f))
                                {
                                    _pSprite_Timer.QueueDummyAction(fTime, 12650f);
                                }
                                else
                                {
                                    _pSprite_Timer.QueueDummyAction(fTime, 3300f);
                                }
                            }

                            // The flag lets the state 0 check in UpdateBonus start the loop early
                            // if the celebration queue empties before the wait ends.
                            bNeedToFadeInSelectionMusic = true;
                        }
					}
					else
					{
						handleDeadlySpinsExited();
					}

                    (_pSlotCelebrationManager as OohAahDraculaCelebrations).ResetCurrentCelebrationLevel();

					// Returning to 0 stops later calls from reporting completion again until
					// another round reaches state 10 or 11.
					iBonusState = 0;
                    return true;
				}
            }
            return false;
		}

        /// <summary>
        /// Copies only rows 1 to 3 of reels 0 to 4 from the source set's symbol images to the
        /// target set; other rows are left as they were.
        /// </summary>
        public void SetReelsToMatch(HydraReelSet pSet_Source, HydraReelSet pSet_Traget)
        {
            // Transfer reel data from one set to the other
            for (int iReel = 0; iReel < 5; iReel++)
            {
                for (int iRow = 1; iRow < 4; iRow++)
                {
                    int symbolIndex = pSet_Source.GetSymbolImageIndex(iReel, iRow);
                    pSet_Traget.SetSymbolType(iReel, iRow, symbolIndex);
                }
            }
        }

        public void AttachHandleDeadlySpinsCostEventDelegate(DelegateHandleDeadlySpinsCostEvent delegateMethod)
        {
            handleDeadlySpinsCost = delegateMethod;
        }

        public void AttachHandleDeadlySpinsBonusDelegate(DelegateHandleBonusEvent delegateMethod)
        {
			handleDeadlySpinsBonus = delegateMethod;
        }

        public void AttachHandleRepeatBetDelegate(DelegateHandleRepeatBetEvent delegateMethod)
        {
            handleRepeatBet = delegateMethod;
        }

        public void AttachHandleSpinStartedDelegate(DelegateHandleSpinStarted delegateMethod)
        {
            handleSpinStarted = delegateMethod;
        }

        public void AttachHandleDeadlySpinsExitedDelegate(DelegateHandleDeadlySpinsExited delegateMethod)
        {
            handleDeadlySpinsExited = delegateMethod;
        }

        public void AttachCheckDeadlySpinsCostDelegate(DelegateHandleCheckDeadlySpinsCost delegateMethod)
        {
            CheckDeadlySpinsCost = delegateMethod;
        }

        /// <summary>
        /// Adds an outside win to the same cap as the spins; if the cap is reached, only the part
        /// up to the threshold counts and the remaining spins are zeroed, so the round ends after
        /// the current payout check.
        /// </summary>
        public void AddGraveyardPay(long lNewWin)
        {
            pValueCapper_WinCap.IncrementAcumulatedValue(lNewWin);

            if (pValueCapper_WinCap.IsAtOrOverCap())
            {
                // Same capping rule as state 5: threshold 5000 with a PreviousValue of 4900 adds
                // 100 to the round total.
                lDeadlySpinsAmountWon += pValueCapper_WinCap.Threshold - pValueCapper_WinCap.GetValueCapperData().PreviousValue;
                EndSpins();
            }
            else
            {
                lDeadlySpinsAmountWon += lNewWin;
            }
            Debug.Log(lDeadlySpinsAmountWon);
        }

		/// <summary>
		/// Sums creditsWon over the round set's current winning lines; with no lines it returns 0,
		/// which state 5 treats as a non-paying spin.
		/// </summary>
		private long GetTotalWinAmount()
		{
			long lWinAmount = 0;
			PhantomArrayList<WinningLineInfo> winningLines = _pSet_DeadlySpins.GetCurrentWinningLines();
			for(int iWinIndex = 0; iWinIndex < winningLines.Size(); iWinIndex++)
			{
				WinningLineInfo winningLine = winningLines[iWinIndex];
				lWinAmount += winningLine.creditsWon;
			}

			return lWinAmount;
		}

        /// <summary>
        /// Maps a win to a count-up duration: the win in bets per line selects a level from
        /// iWinAmounts, the level moves up or down one step by betAmount against the max total bet,
        /// and it is clamped to the table. Bet per line must be nonzero for the division.
        /// </summary>
        private float GetCountupDuration(long betAmount, long totalWinAmount)
        {
            // Integer division: 400 at 10 per line gives 40, whose highest threshold it exceeds is
            // 20 at index 5; a win below one bet per line gives 0, which exceeds no threshold and
            // stays at index 0.
            long winLevel = totalWinAmount / GetBetPerLine();
            int winArrayIndex = 0;

            // I simply need to get value such that I know where this value sits in the win amounts array I have up above
            // Adjust this level based on Total win amount vs bet amount
            for (int iLevelIndex = iWinAmounts.Length - 1; iLevelIndex >= 0; iLevelIndex--)
            {
                if (winLevel > iWinAmounts[iLevelIndex])
                {
                    winArrayIndex = iLevelIndex;
                    break;
                }
            }

            // With the defaults the max total bet is 10, so a betAmount of 100 exceeds 6.67 and
            // raises the level; the earlier example then goes from index 5 to 6, giving 2000.
            if (betAmount > (GetTotalMaxBet() * 2f / 3f))
            {
                // If our bet is greater than 2/3 of total bet add a level as this means win is easier to achieve
                winArrayIndex++;
            }
            else if (betAmount < (GetTotalMaxBet() / 3f))
            {
                // We want the opposite of the above, make it easier to achieve wins
                winArrayIndex--;
            }

            // Ensure win amount array index remains inside array
            if (winArrayIndex <= 0)
            {
                winArrayIndex = 0;
            }
            else if (winArrayIndex > (iWinAmounts.Length - 1))
            {
                winArrayIndex = iWinAmounts.Length - 1;
            }

            // After clamping, index 0 gives 0 and the top index gives 12650; a level above the
            // table and one below 0 are both pulled back inside.
            return fDurations[winArrayIndex];
        }
        /// <summary>
        /// Protected so that a subclass can supply a different bet per line for count-up levels.
        /// </summary>
        protected long GetBetPerLine()
        {
            return m_iBetPerLine;
        }
        /// <summary>
        /// Protected so that a subclass can supply a different max total bet for the two-thirds and
        /// one-third level shifts.
        /// </summary>
        protected long GetTotalMaxBet()
        {
            return m_iMaxTotalBetAmount;
        }
    }
}
