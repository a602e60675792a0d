/*
 * Runs a free-spin round that alternates dice rolls on a board with spins of a dedicated reel set,
 * as a state machine the host advances by calling UpdateBonusLogic each frame after Initialize.
 * Board landings add spins or open a chance or community-chest pick bonus, and a character pick
 * bonus chosen by the party train effect then sets a payout multiplier or wild-reel visuals. Three
 * delegates attached in the constructor let the reels report landings and ask for the multiplier.
 * Two or more free-spin symbols reopen the board for an extra roll whose spins are counted apart,
 * and a tally screen ends the round.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

using RENNOTIA.Foundation.Slot.Hydra; namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyPartyTrain {
    public class MonopolyPartyTrainFreeSpinRound
    {
        /// <summary>
        /// State values for _iState. They are not in step order: reels-done-bouncing is 0xb. The
        /// same constants are reused in this class as plain numbers, for example _STATE_INITIAL as
        /// 0, _STATE_WAIT_FOR_DICE_ROLL as 1, _STATE_FINISHED as the free-spin symbol index 10 and
        /// _STATE_DISPLAY_TALLY as board space 12. Changing a value here changes all of those uses
        /// too.
        /// </summary>
        const int _STATE_INITIAL = 0x0;
        const int _STATE_REELS_DONE_BOUNCING = 0xb;
        const int _STATE_WAIT_FOR_DICE_ROLL = 0x1;
        const int _STATE_PERFORMING_SPIN = 0x2;
        const int _STATE_PERFORMING_CHARACTER_PICKEM = 0x3;
        const int _STATE_PERFORMING_BOARD_MOVEMENT = 0x4;
        const int _STATE_PERFORMING_CHANCE_OR_COMM_BONUS = 0x5;
        const int _STATE_BEGIN_FREE_SPINS = 0x6;
        const int _STATE_BEGIN_SPIN = 0x7;
        const int _STATE_PAYING_OUT = 0x8;
        const int _STATE_BEGIN_CHARACTER_PICKEM = 0x9;
        const int _STATE_FINISHED = 0xa;
        const int _STATE_DISPLAY_TALLY = 0xc;
        const int _STATE_END = 0xd;
        /// <summary>
        /// Sub-state values for _iSubState, meaningful only together with the current _iState. Some
        /// code sets the sub-state to _STATE_INITIAL, which is the same 0 as _SUBSTATE_EMPTY.
        /// </summary>
        const int _SUBSTATE_EMPTY = 0x0;
        const int _SUBSTATE_ROLLING_DICE = 0x1;
        const int _SUBSTATE_WAITING_FOR_CHANCE_OR_COMM_END = 0x2;
        const int _SUBSTATE_SPINNING = 0x3;
        const int _SUBSTATE_PAYING_OUT = 0x4;
        const int _SUBSTATE_SHOWING_WINNING_LINES = 0x5;
        const int _SUBSTATE_DICE_ROLL_INTRO = 0x6;
        const int _SUBSTATE_TALLY_HAS_DISPLAYED = 0x7;
        const int _DICE_LEFT = 0x0;
        const int _DICE_RIGHT = 0x1;
        const float _DICE_ROLL_DURATION = 500f;
        private MonopolyPartyTrainAssetMap _pAssetMap;
        private MonopolyPartyTrainMathModel _pMathModel;
        private MonopolyPartyTrainBoard _pMonopolyBoard;
        /// <summary>
        /// Current step of the round; each UpdateBonusLogic call runs only the single branch that
        /// matches it.
        /// </summary>
        private int _iState = _STATE_INITIAL;
        private int _iSubState = _SUBSTATE_EMPTY;
        /// <summary>
        /// Winnings from spins in this round only. EndBonus returns this value, while the tally
        /// shows it plus _lPreWinnings.
        /// </summary>
        private long _lTotalWinnings = 0L;
        private long _lPreWinnings = 0L;
        /// <summary>
        /// Payout multiplier handed to the reel set through GetMultiplierForPayoutDelegate. A
        /// multiplier prize in the character pickem sets it, and any other prize resets it to 1.
        /// </summary>
        private long _iSpinMultiplier = 1L;
        /// <summary>
        /// Set once a landing has started anticipation on the next reel, so that the last reel's
        /// landing knows to play the closing sound.
        /// </summary>
        private bool _bAnticipating = false;
        /// <summary>
        /// During a skill stop, limits bonus-hit sounds to the first hit of the spin; reset in the
        /// payout step after each spin.
        /// </summary>
        private bool _bPlayedTrainWhistle = false;
        /// <summary>
        /// Serves only as a queue of timed dummy actions and sounds; most state steps wait until
        /// its queue is empty before moving on.
        /// </summary>
        private PhantomSprite _pSprite_Timer;
        /// <summary>
        /// Drives the idle reminder voiceover while the round waits for the player to roll; cleared
        /// when a roll starts or the round ends.
        /// </summary>
        private PhantomSprite _pSprite_RollAgainTimer;
        private PhantomSprite _pSprite_Background;
        private PhantomSprite[] _pSprite_AdditionalFSMeter;
        private PhantomSprite _pSprite_PersistentBonus;
        private PhantomSprite _pSprite_AdditionalSpinsRemaining;
        private PhantomSprite _pSprite_FSAt;
        private PhantomSprite _pSprite_RollDiceRise;
        private PhantomSprite _pSprite_RollDiceGlow;
        private PhantomSprite _pSprite_TallyFont;
        private List<PhantomSprite> _pSpriteList_BonusHits;
        private PhantomSprite[] _pSpriteArray_Anticipations;
        private List<PhantomSprite[]> _pSpriteList_AnticipationParticles;
        private PhantomSprite[] _pSpriteArray_BaseAnticipations;
        private PhantomSprite[] _pSpriteList_BaseAnticipationParticles;
        private PhantomSprite[] _pSprite_TallyScreens;
        private MonopolyPickUntilBonus _pBonus_ChanceBonus;
        private MonopolyPickUntilBonus _pBonus_CommChestBonus;
        /// <summary>
        /// The chance or community-chest bonus for the current board space, chosen by
        /// GetBoardPickemForSpot. It is null until the first such landing, which the graphics
        /// methods check.
        /// </summary>
        private MonopolyPickUntilBonus _pBonus_CurrentBoardPickem;
        /// <summary>
        /// The character pickem chosen in Initialize by party train effect. It is null before that,
        /// which UpdateGraphicsBelowReels and RenderGraphics check.
        /// </summary>
        private MonopolyPickUntilBonus _pBonus_CurrentCharacterPickem;
        private MonopolyPickUntilBonus[] _pBonus_CharacterPickems;
        private PhantomSample _pSample_DiceRollSample;
        private PhantomSample _pSample_PartyTrainLoops;
        private PhantomSample _pSample_PartyTrainEnds;
        private PhantomSample _pSample_AnotherRoll;
        private PhantomSample _pSample_Bangup_Loop;
        private PhantomSample _pSample_Bangup_Stinger;
        private PhantomSample[] _pSample_ShortlineRollVoiceOvers;
        private PhantomSample[] _pSample_FirstRollVoiceOvers;
        private PhantomSample[] _pSample_SecondRollVoiceOvers;
        private PhantomSample[] _pSampleArray_IntroVoiceOvers;
        private PhantomSample _pSample_WildReelSFX;
        private PhantomRect _pRect_DiceRollClickArea;
        private PhantomArrayList<HydraReelSet> _pList_ReelSets;
        /// <summary>
        /// Set 1 of the list passed in. Set 0 is the base game set, which is hidden for the round
        /// and restored at the end.
        /// </summary>
        private HydraReelSet _pReelSet_FreeSpinSet;
        private PhantomSprite _pSprite_ScreenDarkener;
        private PhantomSprite[] _pSpriteArray_ReelFrames;
        private MonopolyPartyTrainCelebrations _pSlotCelebrations;
        private bool _bNeedToStopCelebrations = false;
        /// <summary>
        /// While true, the BEGIN_SPIN branch never fires, so the round holds before its next spin.
        /// </summary>
        private bool _bCHEAT_PAUSE_SPINS = false;
        /// <summary>
        /// Set by the first click during a spin so that DoSkillStop runs once per spin; cleared
        /// when the next spin starts.
        /// </summary>
        private bool _bDoingSkillStop = false;
        /// <summary>
        /// Forced dice total. -1 means no override; otherwise PerformDiceRoll uses the value once
        /// and sets it back to -1.
        /// </summary>
        private int _CHEAT_DiceResult = -1;
        /// <summary>
        /// Rolls made since Initialize. It is incremented before each roll, so it reads 0 during
        /// the first roll's intro, 1 before the second and 2 before the third, which picks the
        /// voiceover.
        /// </summary>
        private int _iRollNumber = 0;
        /// <summary>
        /// Rolls still available. It is 2 by default and 3 for party train effect 0, and is raised
        /// again when free-spin symbols reopen the board.
        /// </summary>
        private int _iNumberOfDiceRolls = 2;
        /// <summary>
        /// Spaces to move for the latest roll, taken from the math model or from the cheat
        /// override.
        /// </summary>
        private int _iCurrentDiceResultTotal = 0;
        private int[] _iDiceResults;
        private bool _bInstaSpinsEnabled;
        /// <summary>
        /// True while the board is reopened by free-spin symbols. Board spins then go to
        /// _iNumberOfSecondarySpins and the retrigger meter is shown.
        /// </summary>
        private bool _bDoingSecondarySpins = false;
        /// <summary>
        /// Main free-spin count, filled by board landings and pick prizes. BEGIN_SPIN spends it
        /// only when no secondary spins remain.
        /// </summary>
        private long _iNumberOfFreeSpins;
        /// <summary>
        /// Spins won on a reopened board; they are always spent before any main spins.
        /// </summary>
        private long _iNumberOfSecondarySpins;
        private long _lTotalBet;
        private long _iBetPerLine;
        /// <summary>
        /// Party train effect, 0 to 3. It selects the character pickem and the intro voiceover, and
        /// through ProcessPartyTrainEffect the roll count or the board upgrade.
        /// </summary>
        private int _iCurrentPartyTrainEffect;
        /// <summary>
        /// Stores the shared objects, attaches the three reel delegates to the free-spin set and
        /// loads assets. CreateBonuses must stay after the asset map, math model and insta-spin
        /// flag are stored, because it reads all three. pSets needs at least two sets, since set 1
        /// is taken at once.
        /// </summary>
        public MonopolyPartyTrainFreeSpinRound(PhantomArrayList<HydraReelSet> pSets, MonopolyPartyTrainAssetMap pAssetMap, MonopolyPartyTrainMathModel pMathModel, MonopolyPartyTrainBoard pBoard, PhantomSprite[] pSpriteArray_ReelFrames, MonopolyPartyTrainCelebrations pSlotCeleb, PhantomSprite screenDarkener, bool bInstaSpinning)
        {
            _pList_ReelSets = pSets;
            _pReelSet_FreeSpinSet = _pList_ReelSets.At(1);
            _pAssetMap = pAssetMap;
            _pMathModel = pMathModel;
            _pSpriteArray_ReelFrames = pSpriteArray_ReelFrames;
            _pSlotCelebrations = pSlotCeleb;
            _iState = _STATE_INITIAL;
            _iSubState = _SUBSTATE_EMPTY;
            _bInstaSpinsEnabled = bInstaSpinning;
            _pMonopolyBoard = pBoard;
            _pSprite_ScreenDarkener = screenDarkener;
            _pSprite_Timer = new PhantomSprite();
            _pSprite_RollAgainTimer = new PhantomSprite();
            // The reel set calls this to get the multiplier for paylines that
            // GetShouldPaylineUseMultiplierDelegate accepts.
            _pReelSet_FreeSpinSet.AttachGetMultiplierForPayoutDelegate(new HydraReelSet.DelegateGetMultiplierForPayout(GetMultiplierForPayoutDelegate));
            // HandleReelLanded stops the next reel each time one lands, so the reels of this set
            // stop one after another.
            _pReelSet_FreeSpinSet.AttachHandleReelLandedEventDelegate(new HydraReelSet.DelegateHandleReelLandedEvent(HandleReelLanded));
            _pReelSet_FreeSpinSet.AttachPaylineUsesMultiplierForPayoutDelegate(new HydraReelSet.DelegatePaylineUsesMultiplierForPayout(GetShouldPaylineUseMultiplierDelegate));
            CreateBonuses();
        }

        /// <summary>
        /// Debug switch; while it is true, spins stay paused at BEGIN_SPIN.
        /// </summary>
        public bool CheatFreeSpins
        {
            get
            {
                return _bCHEAT_PAUSE_SPINS;
            }
            set
            {
                _bCHEAT_PAUSE_SPINS = value;
                Debug.Log("Cheating Free Spins: " + _bCHEAT_PAUSE_SPINS);
            }
        }

        /// <summary>
        /// True once the tally has run and the base reel set is back.
        /// </summary>
        public bool IsFinished
        {
            get
            {
                return (_iState == _STATE_END);
            }
        }

        public long NumberOfFreeSpinsRemaining
        {
            get
            {
                return _iNumberOfFreeSpins;
            }
        }

        /// <summary>
        /// Starts a round. It stores the bet values, resets the roll counters and winnings, applies
        /// the party train effect and queues the intro of background, board and voiceover. The
        /// effect must be 0 to 3, because it indexes both the four character pickems and the intro
        /// voiceover array. The state stays INITIAL until _pSprite_Timer finishes the intro wait.
        /// </summary>
        public void Initialize(int iPartyTrainEffect, long preWinnings, long lTotalBet, long lBetPerLine)
        {
            float theCurrentTime = PhantomUtil.PhantomGetTimeMS();
            _iCurrentPartyTrainEffect = iPartyTrainEffect;
            _lPreWinnings = preWinnings;
            _lTotalBet = lTotalBet;
            _iBetPerLine = lBetPerLine;
            _iRollNumber = 0;
            // Reset to the default of two rolls before ProcessPartyTrainEffect, which may raise it
            // to three. Swapping the two lines would lose the third roll.
            _iNumberOfDiceRolls = 2;
            _lTotalWinnings = 0L;
            ProcessPartyTrainEffect();
            // Chosen here so that the graphics methods draw this pickem for the rest of the round.
            _pBonus_CurrentCharacterPickem = _pBonus_CharacterPickems[_iCurrentPartyTrainEffect];
            _pSprite_Background.QueueFade(theCurrentTime, 0f, 1f, 250f);
            _pSprite_Background.QueuePlaySound(theCurrentTime, _pSample_PartyTrainLoops, true);
            // Index _STATE_INITIAL is 0 here, the base reel set, which stops broadcasting and is
            // hidden for the round.
            _pList_ReelSets.At(_STATE_INITIAL).bBroadcastLineInfo = false;
            _pList_ReelSets.At(_STATE_INITIAL).SetIsActive(false);
            _pList_ReelSets.At(_STATE_INITIAL).SetIsVisible(false);
            FadeReelFrames(false, theCurrentTime);
            _pMonopolyBoard.DoingFreeSpins = true;
            // ShowBoardForFS returns its animation length, so the voiceover queued next starts
            // after the board has appeared.
            theCurrentTime += _pMonopolyBoard.ShowBoardForFS(theCurrentTime, true);
            _pSprite_Background.QueuePlaySound(theCurrentTime, _pSampleArray_IntroVoiceOvers[_iCurrentPartyTrainEffect]);
            // With insta-spins no wait is queued, so the state moves on without waiting for the
            // voiceover.
            if (!_bInstaSpinsEnabled)
                _pSprite_Timer.QueueDummyAction(theCurrentTime, _pSampleArray_IntroVoiceOvers[_iCurrentPartyTrainEffect].GetSampleLength());
            _iState = _STATE_INITIAL;
            _iSubState = _SUBSTATE_EMPTY;
        }

        /// <summary>
        /// Advances the round by one frame. It first handles the reminder voiceover, then runs
        /// exactly one branch of the state chain, chosen by _iState and usually gated on
        /// _pSprite_Timer having no pending actions. The main path is INITIAL, WAIT_FOR_DICE_ROLL,
        /// BOARD_MOVEMENT (with an optional CHANCE_OR_COMM_BONUS), BEGIN_FREE_SPINS, then
        /// CHARACTER_PICKEM before every main spin, followed by BEGIN_SPIN, PERFORMING_SPIN,
        /// REELS_DONE_BOUNCING and PAYING_OUT. When spins run out, DISPLAY_TALLY leads to END.
        /// </summary>
        public void UpdateBonusLogic()
        {
            float theCurrentTime = PhantomUtil.PhantomGetTimeMS();
            _pSprite_Timer.Update();
            _pSprite_RollAgainTimer.Update();
            // Reminder: once the roll-again timer empties while the player has not rolled, a
            // voiceover for the current roll number is queued 19.5 s ahead. While that sound is
            // pending the timer is busy again, so only one reminder is queued at a time.
            if (_pSprite_RollAgainTimer.ActionsComplete() && (_iState == _STATE_WAIT_FOR_DICE_ROLL) && (_iSubState != _SUBSTATE_ROLLING_DICE))
            {
                if (_iRollNumber == _STATE_INITIAL)
                { // Straight Roll.
                    _pSprite_RollAgainTimer.QueuePlaySound(theCurrentTime + 19500f, _pSample_FirstRollVoiceOvers[UnityEngine.Random.Range(_STATE_INITIAL, _pSample_FirstRollVoiceOvers.Length)]);
                }
                else if ((_iRollNumber == _STATE_WAIT_FOR_DICE_ROLL) || ((_iRollNumber > _STATE_WAIT_FOR_DICE_ROLL) && (_iCurrentPartyTrainEffect != _STATE_INITIAL)))
                {
                    _pSprite_RollAgainTimer.QueuePlaySound(theCurrentTime + 19500f, _pSample_SecondRollVoiceOvers[UnityEngine.Random.Range(_STATE_INITIAL, _pSample_SecondRollVoiceOvers.Length)]);
                }
                else if ((_iRollNumber == 2) && (_iCurrentPartyTrainEffect == _STATE_INITIAL))
                { // Shortline roll.
                    _pSprite_RollAgainTimer.QueuePlaySound(theCurrentTime + 19500f, _pSample_ShortlineRollVoiceOvers[UnityEngine.Random.Range(_STATE_INITIAL, _pSample_ShortlineRollVoiceOvers.Length)]);
                }
            }
            // Insta-spins never play reminders, so anything queued above is dropped in the same
            // frame.
            if (_bInstaSpinsEnabled)
            {
                _pSprite_RollAgainTimer.ClearActionsQueue();
            }
            // The intro wait queued by Initialize has finished.
            if ((_iState == _STATE_INITIAL) && _pSprite_Timer.ActionsComplete())
            {
                _iState = _STATE_WAIT_FOR_DICE_ROLL;
                _iSubState = _SUBSTATE_DICE_ROLL_INTRO;
            }
            else if ((_iState == _STATE_WAIT_FOR_DICE_ROLL) && _pSprite_Timer.ActionsComplete())
            {
                // Intro sub-state: plays the roll prompt, raises the dice button, queues its glow
                // after the rise animation, then moves to sub-state 0 to wait for a click.
                if (_iSubState == _SUBSTATE_DICE_ROLL_INTRO)
                {
                    if (_iRollNumber == _STATE_INITIAL)
                    {
                        _pSprite_Timer.QueuePlaySound(theCurrentTime, _pSample_FirstRollVoiceOvers[UnityEngine.Random.Range(_STATE_INITIAL, _pSample_FirstRollVoiceOvers.Length)]);
                    }
                    else if (_iRollNumber == _STATE_WAIT_FOR_DICE_ROLL)
                    {
                        _pSprite_Timer.QueuePlaySound(theCurrentTime, _pSample_SecondRollVoiceOvers[UnityEngine.Random.Range(_STATE_INITIAL, _pSample_SecondRollVoiceOvers.Length)]);
                    }
                    else if ((_iRollNumber == 2) && (_iCurrentPartyTrainEffect == _STATE_INITIAL))
                    { // Shortline roll.
                        _pSprite_Timer.QueuePlaySound(theCurrentTime, _pSample_ShortlineRollVoiceOvers[UnityEngine.Random.Range(_STATE_INITIAL, _pSample_ShortlineRollVoiceOvers.Length)]);
                    }
                    // Keeps the reminder timer busy for 20 s, so no reminder is queued straight
                    // after this prompt.
                    _pSprite_RollAgainTimer.QueueDummyAction(theCurrentTime + 20000f, _STATE_INITIAL);
                    _pSprite_RollDiceRise.QueueFade(theCurrentTime, _STATE_INITIAL, 1f, 250f);
                    _pSprite_RollDiceRise.QueueStartAnimation(theCurrentTime);
                    // Rise animation length in ms plus the 250 ms fade. For example, end frame 24
                    // at 24 fps gives 24 * 1000 / 24 + 250 = 1250 ms before the glow starts.
                    theCurrentTime += (_pSprite_RollDiceRise.GetAnimatingTileMap().GetEndFrame() * 1000f) / _pSprite_RollDiceRise.GetAnimatingTileMap().GetFrameRate() + 250f;
                    _pSprite_RollDiceGlow.QueueFade(theCurrentTime, _STATE_INITIAL, 1f, 0f);
                    _pSprite_RollDiceGlow.QueueStartAnimation(theCurrentTime);
                    if (!_bInstaSpinsEnabled)
                        _pSprite_Timer.QueueDummyAction(theCurrentTime, _STATE_INITIAL);
                    // _STATE_INITIAL is 0, the same as _SUBSTATE_EMPTY, which the click branch
                    // below requires.
                    _iSubState = _STATE_INITIAL;
                }
                else if (((PhantomUtil.IsMouseButtonUp() && _pRect_DiceRollClickArea.Contains(PhantomUtil.GetCurrentMouseCoord())) || _bInstaSpinsEnabled) && (_iSubState == _STATE_INITIAL) && _pSprite_Timer.ActionsComplete())
                {
                    // Spends one roll. The timer then holds 2.5 s for the dice animation before
                    // the board moves.
                    if ((_iSubState == _STATE_INITIAL) && (_iNumberOfDiceRolls > _STATE_INITIAL))
                    {
                        _pSprite_RollAgainTimer.ClearActionsQueue();
                        _iRollNumber++;
                        _iNumberOfDiceRolls--;
                        PerformDiceRoll(theCurrentTime);
                        if (!_bInstaSpinsEnabled)
                            _pSprite_Timer.QueueDummyAction(theCurrentTime, 2500f);
                        _iSubState = _SUBSTATE_ROLLING_DICE;
                    }
                    else if (_iNumberOfDiceRolls == _STATE_INITIAL)
                    {
                        _pSprite_RollAgainTimer.ClearActionsQueue();
                        if (_iNumberOfSecondarySpins > _STATE_INITIAL)
                        {
                            _pSprite_RollDiceRise.QueueFade(theCurrentTime, _pSprite_RollDiceRise.GetFadeLevel(), _STATE_INITIAL, 250f);
                            _pSprite_RollDiceGlow.QueueFade(theCurrentTime, _pSprite_RollDiceGlow.GetFadeLevel(), _STATE_INITIAL, 250f);
                            _pMonopolyBoard.HideBoard(theCurrentTime);
                            _iState = _STATE_BEGIN_SPIN;
                            _iSubState = _SUBSTATE_EMPTY;
                        }
                        else
                        {
                            foreach (PhantomSprite theSprite in _pSprite_AdditionalFSMeter)
                            {
                                theSprite.QueueFade(theCurrentTime, theSprite.GetFadeLevel(), _STATE_INITIAL, 250f);
                            }
                            _pSprite_AdditionalSpinsRemaining.QueueFade(theCurrentTime, _pSprite_AdditionalSpinsRemaining.GetFadeLevel(), _STATE_INITIAL, 250f);
                            _pSprite_FSAt.QueueFade(theCurrentTime, _pSprite_FSAt.GetFadeLevel(), _STATE_INITIAL, 250f);
                            _pSprite_PersistentBonus.QueueFade(theCurrentTime, _pSprite_PersistentBonus.GetFadeLevel(), _STATE_INITIAL, 250f);
                            _bDoingSecondarySpins = false;
                            _iState = _STATE_BEGIN_CHARACTER_PICKEM;
                        }
                    }
                }
                else if ((_iSubState == _SUBSTATE_ROLLING_DICE) && _pSprite_Timer.ActionsComplete())
                {
                    float theAnimationTimeInMS = _pMonopolyBoard.MoveSpaces(_iCurrentDiceResultTotal, _iRollNumber, _iDiceResults, theCurrentTime);
                    if (!_bInstaSpinsEnabled)
                        _pSprite_Timer.QueueDummyAction(theCurrentTime, theAnimationTimeInMS);
                    _iState = _STATE_PERFORMING_BOARD_MOVEMENT;
                }
            }
            else if ((_iState == _STATE_PERFORMING_SPIN) && _pReelSet_FreeSpinSet.AllReelsAreDoneSpinning())
            {
                if (!_bInstaSpinsEnabled)
                    _pSprite_Timer.QueueDummyAction(theCurrentTime, 375f);
                _iState = _STATE_REELS_DONE_BOUNCING;
            }
            else if (_iState == _STATE_PERFORMING_SPIN && PhantomUtil.IsMouseButtonUp() && !_bDoingSkillStop)
            {
                _pReelSet_FreeSpinSet.DoSkillStop(50f);
                _bDoingSkillStop = true;
                // Removes base anticipation at once, so a skill stop shows no reel-by-reel
                // build-up.
                CancelAnticipations();
            }
            else if ((_iState == _STATE_REELS_DONE_BOUNCING) && _pSprite_Timer.ActionsComplete())
            {
                _pSpriteList_BonusHits.Clear();
                _bPlayedTrainWhistle = false;
                // Lets PAYING_OUT stop the celebrations once when the win count-up finishes.
                _bNeedToStopCelebrations = true;
                SlotEventDispatcher.Broadcast(new SlotEventSpinEnded());
                _pReelSet_FreeSpinSet.ClearWinningLines();
                SlotEventDispatcher.Broadcast(new SlotEventClearWinningLines());
                _pReelSet_FreeSpinSet.DoPaylinePayouts();
                _pReelSet_FreeSpinSet.SetScatterPayout(_lTotalBet, _iBetPerLine, true);
                _pSlotCelebrations.StopCelebrations();
                long totalWin = 0L;
                totalWin = GetTotalWinAmount();
                if (totalWin > 0L)
                {
                    // Only _lTotalWinnings grows; _lPreWinnings is added just for the tally.
                    _lTotalWinnings += totalWin;
                    _pSlotCelebrations.SetBetPerLine(_iBetPerLine);
                    SlotEventDispatcher.Broadcast(new SlotEventStartPayouts(totalWin, _lTotalBet, 0, false, true, false));
                    if (!_bInstaSpinsEnabled)
                        _pReelSet_FreeSpinSet.SetPaylinesToCycle(2000f);
                    _iState = _STATE_PAYING_OUT;
                    // Celebration level 1 only ducks the train loop to 20. Other levels start the
                    // bang-up loop, which PAYING_OUT later stops with a stinger.
                    var celebLevel = _pSlotCelebrations.GetExpectedCelebrationLevel(totalWin, _lTotalBet);
                    if (celebLevel != 1)
                    {
                        _pSprite_Background.QueuePlaySound(theCurrentTime, _pSample_Bangup_Loop, true);
                    }
                    else
                    {
                        _pSample_PartyTrainLoops.SetVolume(20f);
                    }
                }
                else
                {
                    // Two or more symbols of index 10 across all reels reopen the board for one
                    // secondary roll. This check comes before the spin counts, so a retrigger
                    // always wins over ending the round.
                    int iNumberOfFSSymbols = CountTotalNumberOfFSSymbols();
                    if (iNumberOfFSSymbols >= 2)
                    {
                        theCurrentTime += _pMonopolyBoard.ShowBoardForFS(theCurrentTime, false);
                        if (!_bInstaSpinsEnabled)
                            _pSprite_Timer.QueueDummyAction(theCurrentTime, _STATE_INITIAL);
                        _bDoingSecondarySpins = true;
                        // Set to exactly one roll, whereas the payout path adds one to the current
                        // count.
                        _iNumberOfDiceRolls = 1;
                        _iState = _STATE_WAIT_FOR_DICE_ROLL;
                        _iSubState = _SUBSTATE_DICE_ROLL_INTRO;
                        _pSprite_Background.QueuePlaySound(theCurrentTime, _pSample_AnotherRoll);
                    }
                    else if (_iNumberOfSecondarySpins > _STATE_INITIAL)
                    {
                        _pSprite_RollDiceRise.QueueFade(theCurrentTime, _pSprite_RollDiceRise.GetFadeLevel(), _STATE_INITIAL, 250f);
                        _pSprite_RollDiceGlow.QueueFade(theCurrentTime, _pSprite_RollDiceGlow.GetFadeLevel(), _STATE_INITIAL, 250f);
                        _iState = _STATE_BEGIN_SPIN;
                    }
                    else
                    {
                        foreach (PhantomSprite theSprite2 in _pSprite_AdditionalFSMeter)
                        {
                            theSprite2.QueueFade(theCurrentTime, theSprite2.GetFadeLevel(), _STATE_INITIAL, 250f);
                        }
                        _pSprite_AdditionalSpinsRemaining.QueueFade(theCurrentTime, _pSprite_AdditionalSpinsRemaining.GetFadeLevel(), _STATE_INITIAL, 250f);
                        _pSprite_FSAt.QueueFade(theCurrentTime, _pSprite_FSAt.GetFadeLevel(), _STATE_INITIAL, 250f);
                        _pSprite_PersistentBonus.QueueFade(theCurrentTime, _pSprite_PersistentBonus.GetFadeLevel(), _STATE_INITIAL, 250f);
                        _bDoingSecondarySpins = false;
                        if (_iNumberOfFreeSpins > _STATE_INITIAL)
                        {
                            _iState = _STATE_BEGIN_CHARACTER_PICKEM;
                        }
                        else
                        {
                            _iState = _STATE_DISPLAY_TALLY;
                            _iSubState = _SUBSTATE_EMPTY;
                        }
                    }
                }
            }
            else if (_iState == _STATE_BEGIN_CHARACTER_PICKEM)
            {
                _pSample_WildReelSFX.Stop();
                foreach (PhantomSprite theAnticipationSprite2 in _pSpriteArray_Anticipations)
                {
                    theAnticipationSprite2.QueueFade(theCurrentTime, theAnticipationSprite2.GetFadeLevel(), _STATE_INITIAL, 250f);
                }
                _pBonus_CurrentCharacterPickem.InitBonus(theCurrentTime, _iBetPerLine, 0);
                _iState = _STATE_PERFORMING_CHARACTER_PICKEM;
            }
            else if (_iState == _STATE_PERFORMING_CHARACTER_PICKEM)
            {
                _pBonus_CurrentCharacterPickem.UpdateBonusLogic();
                if (_pBonus_CurrentCharacterPickem.IsFinished)
                {
                    long winnings = _pBonus_CurrentCharacterPickem.EndBonus();
                    // Replaces the persistent prize sprite shown with the retrigger meter by the
                    // one for the selected prize type and value.
                    _pSprite_PersistentBonus = _pAssetMap.GetPersistentPrize(_pBonus_CurrentCharacterPickem.SelectedPrize.iPrizeType, _pBonus_CurrentCharacterPickem.SelectedPrize.iPrizeValue);
                    if (_pBonus_CurrentCharacterPickem.SelectedPrize.iPrizeType == (long) 0x1)
                    { // Multiplier
                        // A multiplier prize's winnings divided by the bet per line give the
                        // multiplier: 500 won at 100 per line gives 5. The division truncates and
                        // needs a non-zero bet per line.
                        _iSpinMultiplier = winnings / _iBetPerLine;
                    }
                    else
                    {
                        _pSample_WildReelSFX.Play();
                        _iSpinMultiplier = 1L;
                        _pSpriteArray_Anticipations[0].QueueFade(theCurrentTime, _pSpriteArray_Anticipations[0].GetFadeLevel(), 1f, 250f);
                        _pSpriteArray_Anticipations[0].QueueStartAnimation(theCurrentTime);
                        foreach (PhantomSprite theParticle in _pSpriteList_AnticipationParticles[_STATE_INITIAL])
                        {
                            theParticle.QueueStartAnimation(theCurrentTime);
                        }

                        if (_pBonus_CurrentCharacterPickem.SelectedPrize.iPrizeType == 5)
                        {
                            _pSpriteArray_Anticipations[_pBonus_CurrentCharacterPickem.SelectedPrize.iPrizeValue].QueueFade(theCurrentTime, _pSpriteArray_Anticipations[_pBonus_CurrentCharacterPickem.SelectedPrize.iPrizeValue].GetFadeLevel(), 1f, 250f);
                            _pSpriteArray_Anticipations[_pBonus_CurrentCharacterPickem.SelectedPrize.iPrizeValue].QueueStartAnimation(theCurrentTime);
                            foreach (PhantomSprite theRSParticle2 in _pSpriteList_AnticipationParticles[(int) _pBonus_CurrentCharacterPickem.SelectedPrize.iPrizeValue])
                            {
                                theRSParticle2.QueueStartAnimation(theCurrentTime);
                            }
                        }
                    }
                    // Reel probabilities are reset after every pickem, before the spin that
                    // follows.
                    _pMathModel.ResetReelProbs(true);
                    _iState = _STATE_BEGIN_SPIN;
                    _iSubState = _SUBSTATE_EMPTY;
                }
            }
            else if ((_iState == _STATE_PERFORMING_BOARD_MOVEMENT) && _pSprite_Timer.ActionsComplete())
            {
                if (IsCurrentPropertyAPickemRound(_pMonopolyBoard.CurrentProperty))
                {
                    _iState = _STATE_PERFORMING_CHANCE_OR_COMM_BONUS;
                }
                else
                {
                    if (!_bDoingSecondarySpins)
                    {
                        // The spin count comes from the math model, given the upgraded flag and
                        // the space. It goes to the main count unless the board was reopened by a
                        // retrigger.
                        _iNumberOfFreeSpins += _pMathModel.GetNumberOfFreeSpinsFromBoard(_pMonopolyBoard.IsUpgraded, _pMonopolyBoard.CurrentProperty);
                    }
                    else
                    {
                        _iNumberOfSecondarySpins += _pMathModel.GetNumberOfFreeSpinsFromBoard(_pMonopolyBoard.IsUpgraded, _pMonopolyBoard.CurrentProperty);
                        _pSprite_AdditionalSpinsRemaining.QueueChangeText(theCurrentTime, _iNumberOfSecondarySpins.ToString());
                    }
                    // Queued even with insta-spins, so the space voiceover always delays the next
                    // step.
                    _pSprite_Timer.QueueDummyAction(theCurrentTime, _pMonopolyBoard.VoiceoverLengthForCurrentSpot);
                    if (_iNumberOfDiceRolls > _STATE_INITIAL)
                    {
                        _iState = _STATE_WAIT_FOR_DICE_ROLL;
                        _iSubState = _SUBSTATE_DICE_ROLL_INTRO;
                    }
                    else
                    {
                        // Closing a reopened board shows the retrigger meter with the updated
                        // secondary count.
                        if (_bDoingSecondarySpins)
                        {
                            foreach (PhantomSprite theSprite3 in _pSprite_AdditionalFSMeter)
                            {
                                theSprite3.QueueFade(theCurrentTime, theSprite3.GetFadeLevel(), 1f, 250f);
                            }
                            _pSprite_AdditionalSpinsRemaining.QueueFade(theCurrentTime, _pSprite_AdditionalSpinsRemaining.GetFadeLevel(), 1f, 250f);
                            _pSprite_FSAt.QueueFade(theCurrentTime, _pSprite_FSAt.GetFadeLevel(), 1f, 250f);
                            _pSprite_PersistentBonus.QueueFade(theCurrentTime, _pSprite_PersistentBonus.GetFadeLevel(), 1f, 250f);
                        }
                        // Secondary spins start at once. Otherwise BEGIN_FREE_SPINS brings up the
                        // reels, followed by the character pickem.
                        if (_iNumberOfSecondarySpins > _STATE_INITIAL)
                        {
                            _pSprite_RollDiceRise.QueueFade(theCurrentTime, _pSprite_RollDiceRise.GetFadeLevel(), _STATE_INITIAL, 250f);
                            _pSprite_RollDiceGlow.QueueFade(theCurrentTime, _pSprite_RollDiceGlow.GetFadeLevel(), _STATE_INITIAL, 250f);
                            _pMonopolyBoard.HideBoard(theCurrentTime);
                            _iSubState = _SUBSTATE_EMPTY;
                            _iState = _STATE_BEGIN_SPIN;
                        }
                        else
                        {
                            _iSubState = _SUBSTATE_EMPTY;
                            _iState = _STATE_BEGIN_FREE_SPINS;
                        }
                    }
                }
            }
            else if (_iState == _STATE_PERFORMING_CHANCE_OR_COMM_BONUS)
            {
                if (_iSubState == _SUBSTATE_WAITING_FOR_CHANCE_OR_COMM_END)
                {
                    _pBonus_CurrentBoardPickem.UpdateBonusLogic();
                    if (_pBonus_CurrentBoardPickem.IsFinished)
                    {
                        _pSprite_ScreenDarkener.QueueFade(theCurrentTime, 0.75f, _STATE_INITIAL, 250f);
                        _pBonus_CurrentBoardPickem.EndBonus();
                        // Prize type 7 moves to the nearest railroad space, and BOARD_MOVEMENT
                        // then scores that landing as usual. Railroad spaces 0, 10, 20 and 30 are
                        // none of the pickem spaces.
                        if (_pBonus_CurrentBoardPickem.SelectedPrize.iPrizeType == (long) 0x7)
                        {
                            int iNumberOfSpacesTillNearestRailRoad = GetDistanceToNearestRailRoad();
                            float theAnimationTimeInMS2 = _pMonopolyBoard.MoveSpaces(iNumberOfSpacesTillNearestRailRoad, -1, null, theCurrentTime);
                            if (!_bInstaSpinsEnabled)
                                _pSprite_Timer.QueueDummyAction(theCurrentTime, theAnimationTimeInMS2);
                            _iSubState = _SUBSTATE_EMPTY;
                            _iState = _STATE_PERFORMING_BOARD_MOVEMENT;
                        }
                        else if (_pBonus_CurrentBoardPickem.SelectedPrize.iPrizeType == (long) 0x8)
                        {
                            // The board wraps at 40 spaces and Go is space 5, so 45 minus the
                            // current space takes the token to Go. For example, from 22 this
                            // moves 23 spaces and lands on 5.
                            int iNumberOfSpacesTillGo = (45 - _pMonopolyBoard.CurrentProperty);
                            float theAnimationTimeInMS3 = _pMonopolyBoard.MoveSpaces(iNumberOfSpacesTillGo, -1, null, theCurrentTime);
                            if (!_bInstaSpinsEnabled)
                                _pSprite_Timer.QueueDummyAction(theCurrentTime, theAnimationTimeInMS3);
                            _iSubState = _STATE_INITIAL;
                            _iState = _STATE_PERFORMING_BOARD_MOVEMENT;
                        }
                        else if (!_bDoingSecondarySpins)
                        {
                            _iNumberOfFreeSpins += _pBonus_CurrentBoardPickem.SelectedPrize.iPrizeValue;
                        }
                        else
                        {
                            _iNumberOfSecondarySpins += _pBonus_CurrentBoardPickem.SelectedPrize.iPrizeValue;
                            _pSprite_AdditionalSpinsRemaining.QueueChangeText(theCurrentTime, _iNumberOfSecondarySpins.ToString());
                        }
                        // Still true only when no move was started above; a move leaves the
                        // routing to BOARD_MOVEMENT.
                        if (_iState == _STATE_PERFORMING_CHANCE_OR_COMM_BONUS)
                        { // Still performing chance or comm bonus.
                            if (_iNumberOfDiceRolls > _STATE_INITIAL)
                            {
                                _iState = _STATE_WAIT_FOR_DICE_ROLL;
                                _iSubState = _SUBSTATE_DICE_ROLL_INTRO;
                            }
                            else if (_iNumberOfSecondarySpins > _STATE_INITIAL)
                            {
                                _pSprite_RollDiceRise.QueueFade(theCurrentTime, _pSprite_RollDiceRise.GetFadeLevel(), _STATE_INITIAL, 250f);
                                _pSprite_RollDiceGlow.QueueFade(theCurrentTime, _pSprite_RollDiceGlow.GetFadeLevel(), _STATE_INITIAL, 250f);
                                foreach (PhantomSprite theSprite4 in _pSprite_AdditionalFSMeter)
                                {
                                    theSprite4.QueueFade(theCurrentTime, theSprite4.GetFadeLevel(), 1f, 250f);
                                }
                                _pSprite_AdditionalSpinsRemaining.QueueFade(theCurrentTime, _pSprite_AdditionalSpinsRemaining.GetFadeLevel(), 1f, 250f);
                                _pSprite_FSAt.QueueFade(theCurrentTime, _pSprite_FSAt.GetFadeLevel(), 1f, 250f);
                                _pSprite_PersistentBonus.QueueFade(theCurrentTime, _pSprite_PersistentBonus.GetFadeLevel(), 1f, 250f);
                                _pMonopolyBoard.HideBoard(theCurrentTime);
                                _iState = _STATE_BEGIN_SPIN;
                                _iSubState = _SUBSTATE_EMPTY;
                            }
                            else if (_iState == _STATE_PERFORMING_CHANCE_OR_COMM_BONUS)
                            {
                                _iSubState = _SUBSTATE_EMPTY;
                                _iState = _STATE_BEGIN_FREE_SPINS;
                            }
                        }
                    }
                }
                else
                {
                    _pSprite_ScreenDarkener.QueueFade(theCurrentTime, _STATE_INITIAL, 0.75f, 250f);
                    GetBoardPickemForSpot(_pMonopolyBoard.CurrentProperty);
                    _pBonus_CurrentBoardPickem.InitBonus(theCurrentTime, (long)_STATE_INITIAL, _pMonopolyBoard.CurrentProperty);
                    _iSubState = _SUBSTATE_WAITING_FOR_CHANCE_OR_COMM_END;
                }
            }
            else if (_iState == _STATE_BEGIN_FREE_SPINS)
            {
                _pSprite_RollDiceGlow.QueueFade(theCurrentTime, _pSprite_RollDiceGlow.GetFadeLevel(), _STATE_INITIAL, 250f);
                _pSprite_RollDiceRise.QueueFade(theCurrentTime, _pSprite_RollDiceRise.GetFadeLevel(), _STATE_INITIAL, 250f);
                _pReelSet_FreeSpinSet.SetIsActive(true);
                _pReelSet_FreeSpinSet.SetIsVisible(true);
                _pReelSet_FreeSpinSet.bBroadcastLineInfo = true;
                FadeReelFrames(true, theCurrentTime);
                _pMonopolyBoard.HideBoard(theCurrentTime);
                _iState = _STATE_BEGIN_CHARACTER_PICKEM;
                _iSubState = _STATE_INITIAL;
            }
            else if ((_iState == _STATE_BEGIN_SPIN) && !_bCHEAT_PAUSE_SPINS && _pSprite_Timer.ActionsComplete())
            {
                SlotEventDispatcher.Broadcast(new SlotEventSpinStarted(27L, 27, _iBetPerLine, 27L, _lTotalBet, _lTotalBet, true, 13L, 1L, true, string.Empty));
                if (_iNumberOfSecondarySpins == _STATE_INITIAL)
                {
                    _iNumberOfFreeSpins--;
                }
                else
                {
                    _iNumberOfSecondarySpins--;
                    _pSprite_AdditionalSpinsRemaining.QueueChangeText(theCurrentTime, _iNumberOfSecondarySpins.ToString());
                }
                // HandleReelLanded then chains the reel stops one by one, so the next branch waits
                // for AllReelsAreDoneSpinning.
                _pReelSet_FreeSpinSet.SpinAllReels(250f, _pMathModel);
                _bDoingSkillStop = false;
                _iState = _STATE_PERFORMING_SPIN;
            }
            else if (_iState == _STATE_PAYING_OUT)
            {
                _pSlotCelebrations.UpdateAccumulator();
                if (PhantomUtil.IsMouseButtonUp() || _bInstaSpinsEnabled)
                {
                    if (_pSlotCelebrations.IsWinAmountAdjusting())
                    {
                        _pSlotCelebrations.AwardRemainingCredits();
                    }
                }
                if ((!_pSlotCelebrations.IsWinAmountAdjusting() && _pReelSet_FreeSpinSet.HasShownAllWinningPaylines()) || (!_pSlotCelebrations.IsWinAmountAdjusting() && PhantomUtil.IsMouseButtonUp()))
                {
                    // The bang-up loop ends with a stinger; otherwise the loop was only ducked, so
                    // its volume is restored.
                    if (_pSample_Bangup_Loop.IsPlaying())
                    {
                        _pSample_Bangup_Loop.Stop();
                        _pSample_Bangup_Stinger.Play();
                    }
                    else
                    {
                        _pSample_PartyTrainLoops.SetVolume(100f);
                    }
                    _pReelSet_FreeSpinSet.EndPaylineCycle();
                    _pSlotCelebrations.StopCelebrations();
                    int iNumberOfFSSymbols = CountTotalNumberOfFSSymbols();
                    if (iNumberOfFSSymbols >= 2)
                    {
                        theCurrentTime += _pMonopolyBoard.ShowBoardForFS(theCurrentTime, false);
                        if (!_bInstaSpinsEnabled)
                            _pSprite_Timer.QueueDummyAction(theCurrentTime, _STATE_INITIAL);
                        _bDoingSecondarySpins = true;
                        // Adds one roll here, while the no-win path sets the count to 1.
                        _iNumberOfDiceRolls++;
                        _iState = _STATE_WAIT_FOR_DICE_ROLL;
                        _iSubState = _SUBSTATE_DICE_ROLL_INTRO;
                        _pSprite_Background.QueuePlaySound(theCurrentTime, _pSample_AnotherRoll);
                    }
                    else if ((_iNumberOfSecondarySpins == _STATE_INITIAL) && _bDoingSecondarySpins)
                    {
                        _bDoingSecondarySpins = false;
                        foreach (PhantomSprite theSprite5 in _pSprite_AdditionalFSMeter)
                        {
                            theSprite5.QueueFade(theCurrentTime, theSprite5.GetFadeLevel(), _STATE_INITIAL, 250f);
                        }
                        _pSprite_AdditionalSpinsRemaining.QueueFade(theCurrentTime, _pSprite_AdditionalSpinsRemaining.GetFadeLevel(), _STATE_INITIAL, 250f);
                        _pSprite_FSAt.QueueFade(theCurrentTime, _pSprite_FSAt.GetFadeLevel(), _STATE_INITIAL, 250f);
                        _pSprite_PersistentBonus.QueueFade(theCurrentTime, _pSprite_PersistentBonus.GetFadeLevel(), _STATE_INITIAL, 250f);
                        if (_iNumberOfFreeSpins == _STATE_INITIAL)
                        {
                            _iState = _STATE_DISPLAY_TALLY;
                            _iSubState = _SUBSTATE_EMPTY;
                        }
                        else
                        {
                            _iState = _STATE_BEGIN_CHARACTER_PICKEM;
                            _iSubState = _SUBSTATE_EMPTY;
                        }
                    }
                    else if (_iNumberOfSecondarySpins > _STATE_INITIAL)
                    {
                        _iState = _STATE_BEGIN_SPIN;
                        _iSubState = _SUBSTATE_EMPTY;
                    }
                    else if (_iNumberOfFreeSpins == _STATE_INITIAL)
                    {
                        _iState = _STATE_DISPLAY_TALLY;
                        _iSubState = _SUBSTATE_EMPTY;
                    }
                    else
                    {
                        _iState = _STATE_BEGIN_CHARACTER_PICKEM;
                        _iSubState = _SUBSTATE_EMPTY;
                    }
                }
                else if (!_pSlotCelebrations.IsWinAmountAdjusting() && _bNeedToStopCelebrations)
                {
                    _bNeedToStopCelebrations = false;
                    if (_pSample_Bangup_Loop.IsPlaying())
                    {
                        _pSample_PartyTrainLoops.SetVolume(100f);
                        _pSample_Bangup_Stinger.Play();
                    }
                    _pSample_Bangup_Loop.Stop();
                    _pSlotCelebrations.StopCelebrations();
                }
            }
            else if (_iState == _STATE_DISPLAY_TALLY)
            {
                if ((_iSubState == _SUBSTATE_TALLY_HAS_DISPLAYED) && _pSprite_Timer.ActionsComplete())
                {
                    // Swaps back to the base reel set at index 0, clears the board's upgrade and
                    // free-spin flags, and sets END so that IsFinished reports true.
                    _pReelSet_FreeSpinSet.SetIsActive(false);
                    _pReelSet_FreeSpinSet.SetIsVisible(false);
                    _pReelSet_FreeSpinSet.bBroadcastLineInfo = false;
                    _pList_ReelSets.At(_STATE_INITIAL).SetIsActive(true);
                    _pList_ReelSets.At(_STATE_INITIAL).SetIsVisible(true);
                    _pList_ReelSets.At(_STATE_INITIAL).bBroadcastLineInfo = true;
                    _pMonopolyBoard.IsUpgraded = false;
                    _pMonopolyBoard.DoingFreeSpins = false;
                    _iState = _STATE_END;
                }
                else if (_iSubState != _SUBSTATE_TALLY_HAS_DISPLAYED)
                {
                    // Timeline from now: the tally screens fade in and the end sample replaces the
                    // train loop; at +250 ms the total appears; at +1500 ms anticipations and
                    // particles stop. After that the board hides, and the background and tally
                    // fade out in 250 ms steps.
                    _pBonus_CurrentCharacterPickem.Reset();
                    _pSprite_TallyScreens[_STATE_INITIAL].QueueFade(theCurrentTime, _STATE_INITIAL, 1f, 250f);
                    _pSprite_TallyScreens[_STATE_INITIAL].QueueStopSound(theCurrentTime, _pSample_PartyTrainLoops);
                    _pSprite_TallyScreens[_STATE_INITIAL].QueuePlaySound(theCurrentTime, _pSample_PartyTrainEnds);
                    _pSprite_TallyScreens[_STATE_WAIT_FOR_DICE_ROLL].QueueFade(theCurrentTime, _STATE_INITIAL, 1f, 250f);
                    theCurrentTime += 250f;
                    _pSprite_TallyFont.QueueFade(theCurrentTime, _STATE_INITIAL, 1f, 250f);
                    // The total adds pre-winnings to this round's wins, so 1500 and 2500 give 4000
                    // pennies, formatted as money. One formatting flag depends on whether the bet
                    // per line is at least 100.
                    _pSprite_TallyFont.QueueChangeText(theCurrentTime, HydraUtil.GetMoneyStringFromPennies(_lTotalWinnings + _lPreWinnings, true, (_iBetPerLine >= 100L), false, _STATE_WAIT_FOR_DICE_ROLL));
                    theCurrentTime += 1250f;
                    _pSample_WildReelSFX.Stop();
                    foreach (PhantomSprite theSprite6 in _pSpriteArray_Anticipations)
                    {
                        theSprite6.ClearActionsQueue();
                        theSprite6.QueueStopAnimation(theCurrentTime);
                        theSprite6.QueueFade(theCurrentTime, theSprite6.GetFadeLevel(), _STATE_INITIAL, _STATE_INITIAL);
                    }
                    foreach (PhantomSprite[] theParticleArray in _pSpriteList_AnticipationParticles)
                    {
                        foreach (PhantomSprite theParticle2 in theParticleArray)
                        {
                            theParticle2.QueueStopAnimation(theCurrentTime);
                            theParticle2.QueueKillParticles(theCurrentTime);
                        }
                    }
                    // HideBoardForFS returns its duration, so the timer's wait and the later fades
                    // start after the board is gone.
                    theCurrentTime += _pMonopolyBoard.HideBoardForFS(theCurrentTime);
                    if (!_bInstaSpinsEnabled)
                        _pSprite_Timer.QueueDummyAction(theCurrentTime, _STATE_INITIAL);
                    _pSprite_Background.QueueFade(theCurrentTime, 1f, _STATE_INITIAL, 250f);
                    theCurrentTime += 250f;
                    _pSprite_TallyScreens[_STATE_INITIAL].QueueFade(theCurrentTime, 1f, _STATE_INITIAL, 250f);
                    _pSprite_TallyScreens[_STATE_WAIT_FOR_DICE_ROLL].QueueFade(theCurrentTime, 1f, _STATE_INITIAL, 250f);
                    _pSprite_TallyFont.QueueFade(theCurrentTime, 1f, _STATE_INITIAL, 250f);
                    theCurrentTime += 250f;
                    _iSubState = _SUBSTATE_TALLY_HAS_DISPLAYED;
                }
            }
        }

        public void PrepareEndFreeSpins()
        {
        }

        /// <summary>
        /// Clears the reminder timer so no prompt plays after the round. Returns only this round's
        /// winnings, without _lPreWinnings.
        /// </summary>
        public long EndBonus()
        {
            _pSprite_RollAgainTimer.ClearActionsQueue();
            return _lTotalWinnings;
        }

        /// <summary>
        /// Background first, then the character pickem graphics once Initialize has chosen one.
        /// </summary>
        public void UpdateGraphicsBelowReels()
        {
            _pSprite_Background.Update();
            if (_pBonus_CurrentCharacterPickem != null)
            {
                _pBonus_CurrentCharacterPickem.UpdateBonusGraphics();
            }
        }

        public void DrawFSBackground()
        {
            _pSprite_Background.Draw();
        }

        public void DrawGraphicsBelowReels()
        {
        }

        /// <summary>
        /// Anticipation overlays for the free-spin reels, updated in the below-symbols layer and
        /// drawn by DrawGraphicsBelowSymbols.
        /// </summary>
        public void UpdateGraphicsBelowSymbols()
        {
            foreach (PhantomSprite theAnticipation in _pSpriteArray_Anticipations)
            {
                theAnticipation.Update();
            }
        }

        public void DrawGraphicsBelowSymbols()
        {
            foreach (PhantomSprite theAnticipation in _pSpriteArray_Anticipations)
            {
                theAnticipation.Draw();
            }
        }

        /// <summary>
        /// Updates the board bonus, retrigger meter, dice button, tally and base anticipation
        /// sprites. The persistent prize sprite updated is whichever one the last pickem set.
        /// </summary>
        public void UpdateGraphics()
        {
            if (_pBonus_CurrentBoardPickem != null)
            {
                _pBonus_CurrentBoardPickem.UpdateBonusGraphics();
            }
            foreach (PhantomSprite theSprite in _pSprite_AdditionalFSMeter)
            {
                theSprite.Update();
            }
            _pSprite_PersistentBonus.Update();
            _pSprite_AdditionalSpinsRemaining.Update();
            _pSprite_FSAt.Update();
            _pSprite_RollDiceRise.Update();
            _pSprite_RollDiceGlow.Update();
            foreach (PhantomSprite theScreenSprite in _pSprite_TallyScreens)
            {
                theScreenSprite.Update();
            }
            foreach (PhantomSprite theParticle in _pSpriteList_BaseAnticipationParticles)
            {
                theParticle.Update();
            }
            foreach (PhantomSprite theBaseAnticipation in _pSpriteArray_BaseAnticipations)
            {
                theBaseAnticipation.Update();
            }
            _pSprite_TallyFont.Update();
        }

        /// <summary>
        /// Retrigger meter layer. The state machine fades these sprites in and out instead of
        /// drawing them conditionally.
        /// </summary>
        public void RenderRetriggerInfo()
        {
            foreach (PhantomSprite theSprite in _pSprite_AdditionalFSMeter)
            {
                theSprite.Draw();
            }
            _pSprite_PersistentBonus.Draw();
            _pSprite_AdditionalSpinsRemaining.Draw();
            _pSprite_FSAt.Draw();
        }

        /// <summary>
        /// Darkener under the board bonus, with the dice button drawn on top.
        /// </summary>
        public void RenderRollDiceStuff()
        {
            _pSprite_ScreenDarkener.Draw();
            if (_pBonus_CurrentBoardPickem != null)
            {
                _pBonus_CurrentBoardPickem.DrawBonusGraphics();
            }
            _pSprite_RollDiceRise.Draw();
            _pSprite_RollDiceGlow.Draw();
        }

        public void RenderGraphics()
        {
            if (_pBonus_CurrentCharacterPickem != null)
            {
                _pBonus_CurrentCharacterPickem.DrawBonusGraphics();
            }

            foreach (PhantomSprite theParticle in _pSpriteList_BaseAnticipationParticles)
            {
                theParticle.Draw();
            }
            foreach (PhantomSprite theBaseAnticipation in _pSpriteArray_BaseAnticipations)
            {
                theBaseAnticipation.Draw();
            }
        }

        /// <summary>
        /// Tally screens and the total, faded in and out by DISPLAY_TALLY.
        /// </summary>
        public void RenderTally()
        {
            foreach (PhantomSprite theSprite in _pSprite_TallyScreens)
            {
                theSprite.Draw();
            }
            _pSprite_TallyFont.Draw();
        }

        /// <summary>
        /// Takes the per-die results and the total from the math model; a pending cheat value
        /// replaces only the total. Fades the dice button out while the roll sound plays; the
        /// per-die array is kept for MoveSpaces.
        /// </summary>
        private void PerformDiceRoll(float fTime)
        {
            _iDiceResults = _pMathModel.DiceRollResult();
            _iCurrentDiceResultTotal = _pMathModel.GetTotalDiceRollResult();
            if (_CHEAT_DiceResult >= 0)
            {
                _iCurrentDiceResultTotal = _CHEAT_DiceResult;
                _CHEAT_DiceResult = -1;
            }
            _pSprite_RollDiceGlow.QueueFade(fTime, 1f, _STATE_INITIAL, 250f);
            _pSprite_RollDiceRise.QueueFade(fTime, 1f, _STATE_INITIAL, 250f);
            _pSprite_RollDiceGlow.QueuePlaySound(fTime, _pSample_DiceRollSample);
        }

        /// <summary>
        /// Effect 0 gives three rolls and effect 1 upgrades the board; effects 2 and 3 change
        /// neither here.
        /// </summary>
        private void ProcessPartyTrainEffect()
        {
            if (_iCurrentPartyTrainEffect == _STATE_INITIAL)
            {
                _iNumberOfDiceRolls = 3;
            }
            else if (_iCurrentPartyTrainEffect == _STATE_WAIT_FOR_DICE_ROLL)
            {
                _pMonopolyBoard.IsUpgraded = true;
            }
        }

        /// <summary>
        /// Loads sprites and samples and builds six pick bonuses: two chance/community-chest
        /// bonuses, and four character pickems indexed by effect 0 to 3, each given a railroad zone
        /// equal to its index. The state constants passed here act as plain numbers: 11 and 12 for
        /// the board bonuses and 13 for the character pickems.
        /// </summary>
        private void CreateBonuses()
        {
            _pSprite_Background = _pAssetMap.GetFreeSpinBackground();
            _pSpriteList_BonusHits = new List<PhantomSprite>();
            _pSpriteArray_Anticipations = _pAssetMap.GetAnticipations(false, false);
            _pSpriteArray_BaseAnticipations = _pAssetMap.GetAnticipations(true, false);
            _pSpriteList_AnticipationParticles = _pAssetMap.GetFreeSpinsAntParticles();
            _pSpriteList_BaseAnticipationParticles = _pAssetMap.GetAnticipationParticles(false);
            _pSprite_AdditionalFSMeter = _pAssetMap.GetAdditionalFSMeter();
            // Starts as an empty sprite; the character pickem replaces it with the selected
            // prize's sprite.
            _pSprite_PersistentBonus = new PhantomSprite();
            _pSprite_AdditionalSpinsRemaining = _pAssetMap.GetAdditionalFreeSpinsRemainingFont();
            _pSprite_FSAt = _pAssetMap.GetFreeSpinsAtGraphic();
            _pSprite_RollDiceRise = _pAssetMap.GetRollDiceRise();
            _pSprite_RollDiceGlow = _pAssetMap.GetRollDiceGlow();
            _pRect_DiceRollClickArea = _pAssetMap.GetRollDiceClickRect();
            _pSprite_TallyScreens = _pAssetMap.GetTallyScreens();
            _pSample_DiceRollSample = _pAssetMap.GetDiceRollSample();
            _pSample_PartyTrainLoops = _pAssetMap.GetPartyTrainLoopSample();
            _pSample_PartyTrainEnds = _pAssetMap.GetPartyTrainEndSample();
            _pSample_AnotherRoll = _pAssetMap.GetAnotherRollSample();
            _pSample_ShortlineRollVoiceOvers = _pAssetMap.GetShortlineRollVoiceOvers();
            _pSample_FirstRollVoiceOvers = _pAssetMap.GetFirstRollVoiceOvers();
            _pSample_SecondRollVoiceOvers = _pAssetMap.GetSecondRollVoiceOvers();
            _pSample_WildReelSFX = _pAssetMap.GetWildReelClickSample();
            _pSampleArray_IntroVoiceOvers = _pAssetMap.GetFreeSpinsIntroVoiceOvers();
            _pSample_Bangup_Loop = _pAssetMap.GetFreeSpinsBangup();
            _pSample_Bangup_Stinger = _pAssetMap.GetFreeSpinsStinger();
            _pSprite_TallyFont = _pAssetMap.GetFSTallyFont();
            MonopolyPartyTrainFreeSpinsChanceCommChest theBonus = new MonopolyPartyTrainFreeSpinsChanceCommChest(_pAssetMap, _pMathModel, _STATE_REELS_DONE_BOUNCING, _bInstaSpinsEnabled);
            _pBonus_ChanceBonus = new MonopolyPickUntilBonus(theBonus, _pMathModel, 0x5, _STATE_REELS_DONE_BOUNCING, _bInstaSpinsEnabled);
            MonopolyPartyTrainFreeSpinsChanceCommChest theBonus2 = new MonopolyPartyTrainFreeSpinsChanceCommChest(_pAssetMap, _pMathModel, _STATE_DISPLAY_TALLY, _bInstaSpinsEnabled);
            _pBonus_CommChestBonus = new MonopolyPickUntilBonus(theBonus2, _pMathModel, 0x5, _STATE_DISPLAY_TALLY, _bInstaSpinsEnabled);
            MonopolyPartyTrainCharacterPickem theAirshipBonus = new MonopolyPartyTrainCharacterPickem(_pAssetMap, _pMathModel, 0x3, _bInstaSpinsEnabled);
            MonopolyPartyTrainCharacterPickem theBusBonus = new MonopolyPartyTrainCharacterPickem(_pAssetMap, _pMathModel, 0x2, _bInstaSpinsEnabled);
            MonopolyPartyTrainCharacterPickem theShortlineBonus = new MonopolyPartyTrainCharacterPickem(_pAssetMap, _pMathModel, 0x1, _bInstaSpinsEnabled);
            MonopolyPartyTrainCharacterPickem theRandomBonus = new MonopolyPartyTrainCharacterPickem(_pAssetMap, _pMathModel, 0x0, _bInstaSpinsEnabled);
            _pBonus_CharacterPickems = new MonopolyPickUntilBonus[0x4];
            _pBonus_CharacterPickems[0x3] = new MonopolyPickUntilBonus(theAirshipBonus, _pMathModel, 0x6, _STATE_END, _bInstaSpinsEnabled);
            _pBonus_CharacterPickems[0x2] = new MonopolyPickUntilBonus(theBusBonus, _pMathModel, 0x6, _STATE_END, _bInstaSpinsEnabled);
            _pBonus_CharacterPickems[_STATE_WAIT_FOR_DICE_ROLL] = new MonopolyPickUntilBonus(theShortlineBonus, _pMathModel, 0x6, _STATE_END, _bInstaSpinsEnabled);
            _pBonus_CharacterPickems[_STATE_INITIAL] = new MonopolyPickUntilBonus(theRandomBonus, _pMathModel, 0x6, _STATE_END, _bInstaSpinsEnabled);
            _pBonus_CharacterPickems[0x3].CurrentRailRoadZone = 0x3;
            _pBonus_CharacterPickems[0x2].CurrentRailRoadZone = 0x2;
            _pBonus_CharacterPickems[_STATE_WAIT_FOR_DICE_ROLL].CurrentRailRoadZone = _STATE_WAIT_FOR_DICE_ROLL;
            _pBonus_CharacterPickems[_STATE_INITIAL].CurrentRailRoadZone = _STATE_INITIAL;
        }

        /// <summary>
        /// Spaces 1, 7, 12, 22, 27 and 38 open a board bonus; _STATE_DISPLAY_TALLY supplies the 12.
        /// </summary>
        private bool IsCurrentPropertyAPickemRound(int iProperty)
        {
            bool bIsCurrentPropertyAPickem = false;
            if ((((iProperty == _STATE_DISPLAY_TALLY) || (iProperty == 27)) || (iProperty == 1)) || ((iProperty == 7) || (iProperty == 22)))
            {
                bIsCurrentPropertyAPickem = true;
            }
            if (iProperty == 38)
            {
                bIsCurrentPropertyAPickem = true;
            }
            return bIsCurrentPropertyAPickem;
        }

        /// <summary>
        /// Spaces 12, 27 and 1 use the chance bonus. It is called only for pickem spaces, so the
        /// rest, 7, 22 and 38, use the community-chest bonus.
        /// </summary>
        private void GetBoardPickemForSpot(int iProperty)
        {
            if (((iProperty == _STATE_DISPLAY_TALLY) || (iProperty == 27)) || (iProperty == 1))
                _pBonus_CurrentBoardPickem = _pBonus_ChanceBonus;
            else
                _pBonus_CurrentBoardPickem = _pBonus_CommChestBonus;
        }

        /// <summary>
        /// Forward distance to the closest railroad space on a 40-space loop: each railroad minus
        /// the current space, plus 40 if negative, keeping the smallest. From 25 that gives 5, 35,
        /// 25 and 15, so 5; from 31 it gives 39, 29, 19 and 9, so 9. On a railroad it returns 0,
        /// and 10000 starts above any such distance.
        /// </summary>
        private int GetDistanceToNearestRailRoad()
        {
            int iCurrentPlayerProperty = _pMonopolyBoard.CurrentProperty;
            int[] arrayRailroadProperties = new int[] { 30, 20, 10, 0 };
            int iSmallestDistance = 0x2710;
            for (int i = _STATE_INITIAL; i < arrayRailroadProperties.Length; i++)
            {
                int iDifference = arrayRailroadProperties[i] - iCurrentPlayerProperty;
                iDifference = (iDifference >= 0) ? iDifference : (iDifference + 40);
                if (iDifference < iSmallestDistance)
                {
                    iSmallestDistance = iDifference;
                }
            }
            return iSmallestDistance;
        }

        /// <summary>
        /// Fades every reel frame with a duration of 0, so the change is immediate.
        /// </summary>
        private void FadeReelFrames(bool bFadeIn, float fTime)
        {
            foreach (PhantomSprite theFrameSprite in _pSpriteArray_ReelFrames)
            {
                theFrameSprite.QueueFade(fTime, theFrameSprite.GetFadeLevel(), bFadeIn ? 1f : _STATE_INITIAL, _STATE_INITIAL);
            }
        }

        /// <summary>
        /// Five stops from the math model for set 1, one per reel in order.
        /// </summary>
        private int[] GetReelStopsForSet()
        {
            int[] reelStops = new int[5];
            for (int iReel = _STATE_INITIAL; iReel < reelStops.Length; ++iReel)
            {
                reelStops[iReel] = _pMathModel.GetNextReelStop(_STATE_WAIT_FOR_DICE_ROLL, iReel);
            }
            return reelStops;
        }

        /// <summary>
        /// Stops the anticipation sound at once and instantly clears the base anticipation sprites
        /// and their particles.
        /// </summary>
        private void CancelAnticipations()
        {
            float theCurTime = PhantomUtil.PhantomGetTimeMS();
            _pAssetMap.GetAnticipationSample().Stop();
            foreach (PhantomSprite theAnticipation in _pSpriteArray_BaseAnticipations)
            {
                theAnticipation.QueueFade(theCurTime, theAnticipation.GetFadeLevel(), _STATE_INITIAL, _STATE_INITIAL);
                theAnticipation.QueueStopAnimation(theCurTime);
            }
            foreach (PhantomSprite theParticleSprite in _pSpriteList_BaseAnticipationParticles)
            {
                theParticleSprite.QueueStopAnimation(theCurTime);
                theParticleSprite.QueueKillParticles(theCurTime);
            }
        }

        /// <summary>
        /// Called by the free-spin set as each reel lands. It marks free-spin symbols on this reel
        /// and starts anticipation on the next reel once one has shown. It then stops the next reel
        /// after 1750 ms when anticipating or 250 ms otherwise, so the reels stop one after
        /// another; the last reel instead ends any anticipation.
        /// </summary>
        protected void HandleReelLanded(int iSet, int iReelID)
        {
            float theCurTime = PhantomUtil.PhantomGetTimeMS();
            int iNumBonusSymbolsSoFar = _STATE_INITIAL;
            HydraSlotReel theReel = this._pReelSet_FreeSpinSet.GetReel(iReelID);
            bool bAnticipate = false;
            PhantomSprite theSprite;
            int iNumReelTotal = this._pReelSet_FreeSpinSet.GetNumberOfReels();
            // Free-spin symbols (index 10) on reels 0 through this one.
            int iNumBonusSymbolsOnReel = CountNumberOfSymbolsSoFar(_STATE_FINISHED, iReelID);
            // Reels still to land plus the symbols so far must total at least 1. With 5 reels,
            // landing reel 4 with none found gives 0 + 0, so the last reel skips this block when
            // nothing has shown.
            if (((this._pReelSet_FreeSpinSet.GetNumberOfReels() - _STATE_WAIT_FOR_DICE_ROLL) - iReelID) + iNumBonusSymbolsOnReel >= _STATE_WAIT_FOR_DICE_ROLL)
            {
                foreach (HydraSymbol Symbol in theReel.slotSymbols)
                {
                    // The counter rises for every position, so it acts as the row index. Only rows
                    // strictly between the first and last get a hit sprite, for example rows 1 to
                    // 3 of a five-row reel.
                    if (((iNumBonusSymbolsSoFar > _STATE_INITIAL) && (iNumBonusSymbolsSoFar < (theReel.slotSymbols.Length - _STATE_WAIT_FOR_DICE_ROLL))) && ((int) Symbol.GetIndex() == _STATE_FINISHED))
                    {
                        theSprite = _pAssetMap.GetBonusHitSprite();
                        theSprite.SetMidPosition(theReel.GetSymbolMidPosition(iNumBonusSymbolsSoFar));
                        theSprite.QueueFade(theCurTime, _STATE_INITIAL, 1f, _STATE_INITIAL);
                        theSprite.QueueStartAnimation(theCurTime);
                        // Plays the hit sound unless a skill stop is running and a hit has already
                        // sounded this spin.
                        if (!this._bDoingSkillStop || (this._bDoingSkillStop && !this._bPlayedTrainWhistle))
                            theSprite.QueuePlaySound(theCurTime, _pAssetMap.GetBonusHitSample());
                        // Fades the hit out when its animation ends, at end frame * 1000 / frame
                        // rate ms.
                        theSprite.QueueFade(theCurTime + ((theSprite.GetAnimatingTileMap().GetEndFrame() * 1000f) / theSprite.GetAnimatingTileMap().GetFrameRate()), 1f, _STATE_INITIAL, _STATE_INITIAL);
                        _pSpriteList_BonusHits.Add(theSprite);
                        this._bPlayedTrainWhistle = true;
                    }
                    iNumBonusSymbolsSoFar++;
                }
                // One free-spin symbol so far, outside a skill stop, means another could reach the
                // two needed for a retrigger, so anticipation moves from this reel to the next.
                if ((iNumBonusSymbolsOnReel >= _STATE_WAIT_FOR_DICE_ROLL) && !this._bDoingSkillStop)
                {
                    this._bAnticipating = true;
                    // The last reel has no next reel to light.
                    if ((iReelID + _STATE_WAIT_FOR_DICE_ROLL) < this._pSpriteArray_BaseAnticipations.Length)
                    {
                        this._pSpriteArray_BaseAnticipations[iReelID + _STATE_WAIT_FOR_DICE_ROLL].QueueFade(theCurTime, _STATE_INITIAL, 1f, _STATE_INITIAL);
                        this._pSpriteArray_BaseAnticipations[iReelID + _STATE_WAIT_FOR_DICE_ROLL].QueueStartAnimation(theCurTime);
                        this._pSpriteList_BaseAnticipationParticles[iReelID + _STATE_WAIT_FOR_DICE_ROLL].QueueStartAnimation(theCurTime);
                        this._pAssetMap.GetAnticipationSample().Stop();
                        this._pAssetMap.GetAnticipationSample().Loop();
                    }
                    this._pSpriteArray_BaseAnticipations[iReelID].QueueStopAnimation(theCurTime);
                    this._pSpriteArray_BaseAnticipations[iReelID].QueueFade(theCurTime, this._pSpriteArray_BaseAnticipations[iReelID].GetFadeLevel(), _STATE_INITIAL, _STATE_INITIAL);
                    this._pSpriteList_BaseAnticipationParticles[iReelID].QueueStopAnimation(theCurTime);
                    this._pSpriteList_BaseAnticipationParticles[iReelID].QueueKillParticles(theCurTime);
                    bAnticipate = true;
                }
            }
            // Chains the stop of the next reel; the longer delay gives the anticipation time to
            // play.
            if ((iReelID + _STATE_WAIT_FOR_DICE_ROLL) < iNumReelTotal)
            {
                this._pReelSet_FreeSpinSet.StopReel(iReelID + _STATE_WAIT_FOR_DICE_ROLL, bAnticipate ? 1750f : 250f);
            }
            else
            {
                if (this._bAnticipating)
                {
                    this._bAnticipating = false;
                    this._pAssetMap.GetAnticipationBudumTish().Play();
                }
                this._pSpriteArray_BaseAnticipations[iReelID].QueueFade(theCurTime, this._pSpriteArray_BaseAnticipations[iReelID].GetFadeLevel(), _STATE_INITIAL, _STATE_INITIAL);
                this._pSpriteArray_BaseAnticipations[iReelID].QueueStopAnimation(theCurTime);
                this._pSpriteArray_BaseAnticipations[iReelID].QueueKillParticles(theCurTime);
                this._pSpriteList_BaseAnticipationParticles[iReelID].QueueStopAnimation(theCurTime);
                this._pSpriteList_BaseAnticipationParticles[iReelID].QueueKillParticles(theCurTime);
                this._pAssetMap.GetAnticipationSample().Stop();
            }
        }

        /// <summary>
        /// Sums the counts of the symbol on reels 0 through iReelID, inclusive.
        /// </summary>
        private int CountNumberOfSymbolsSoFar(int iSymbolID, int iReelID)
        {
            int iNumSymbolsSoFar = _STATE_INITIAL;
            for (int iReel = _STATE_INITIAL; iReel < (iReelID + _STATE_WAIT_FOR_DICE_ROLL); iReel++)
            {
                iNumSymbolsSoFar += this._pReelSet_FreeSpinSet.GetReel(iReel).GetSymbolCountOnReel(iSymbolID, true);
            }
            return iNumSymbolsSoFar;
        }

        /// <summary>
        /// Called by the reel set; the long multiplier is narrowed to int.
        /// </summary>
        protected int GetMultiplierForPayoutDelegate()
        {
            return (int)_iSpinMultiplier;
        }

        /// <summary>
        /// Called for a payline's symbols. Paylines whose first symbol has index 1 are paid without
        /// the multiplier, and an empty list returns false.
        /// </summary>
        protected bool GetShouldPaylineUseMultiplierDelegate(PhantomArrayList<HydraSymbol> pList_PaylineSymbols, int iPaylineIndex)
        {
            if ((pList_PaylineSymbols.Size() > _STATE_INITIAL) && (pList_PaylineSymbols.At(_STATE_INITIAL).GetIndex() != 1))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sums creditsWon over the current winning lines; 0 when there are none.
        /// </summary>
        private long GetTotalWinAmount()
        {
            int i;
            long totalWinAmount = 0L;
            WinningLineInfo theWinnings;
            PhantomArrayList<WinningLineInfo> winningLines = this._pReelSet_FreeSpinSet.GetCurrentWinningLines();
            for (i = _STATE_INITIAL; i < winningLines.Size(); i++)
            {
                theWinnings = winningLines[i];
                totalWinAmount += theWinnings.creditsWon;
            }
            return totalWinAmount;
        }

        /// <summary>
        /// Counts symbol index 10 on every reel of the free-spin set; two or more reopen the board.
        /// </summary>
        private int CountTotalNumberOfFSSymbols()
        {
            int theCount = 0;
            {
            	HydraSlotReel reel ;
	            for (var i = _STATE_INITIAL; i < this._pReelSet_FreeSpinSet.GetNumberOfReels(); i++)
	            {
	                reel = this._pReelSet_FreeSpinSet.GetReel(i);
	                theCount += reel.GetSymbolCountOnReel(_STATE_FINISHED, true);
	            }
            }
            return theCount;
        }

        /// <summary>
        /// Debug move, only while waiting for a roll. It spends a roll and moves by the absolute
        /// difference between the current and target spaces, so 5 and 12 give 7 either way.
        /// BOARD_MOVEMENT then scores the landing after the move's duration.
        /// </summary>
        public void CHEAT_MoveToSpace(int iSpot) {
            if (this._iState == _STATE_WAIT_FOR_DICE_ROLL) {
                this._iNumberOfDiceRolls--;
                int spacesBetween = (this._pMonopolyBoard.CurrentProperty - iSpot) >= 0 ? (this._pMonopolyBoard.CurrentProperty - iSpot) : (iSpot - this._pMonopolyBoard.CurrentProperty);
                float curTime = PhantomUtil.PhantomGetTimeMS();
                float animationTimeInMS = this._pMonopolyBoard.MoveSpaces(spacesBetween, -1, null, curTime);
                _pSprite_RollDiceGlow.QueueFade(curTime, 0, 1f, 0);
                _pSprite_RollDiceGlow.QueueStartAnimation(curTime);
                this._pSprite_Timer.QueueDummyAction(curTime, animationTimeInMS);
                this._iState = _STATE_PERFORMING_BOARD_MOVEMENT;
            }
        }

        /// <summary>
        /// Each call steps the forced dice total from -1 through 0 to 39. Reaching 40 sets it back
        /// to -1, which turns the override off.
        /// </summary>
        public void CHEAT_CycleDiceResults() {
            string listLabel = "null";
            this._CHEAT_DiceResult++;
            if (this._CHEAT_DiceResult >= 0x28) {
                this._CHEAT_DiceResult = -1;
                listLabel = "No longer cheating the dice roll.";
            } else {
                listLabel = ("Cheating Dice Roll: " + this._CHEAT_DiceResult.ToString() + " spaces.");
            }
            Debug.Log(listLabel);

        }

        /// <summary>
        /// Always targets the chance bonus, whatever the round is doing.
        /// </summary>
        public void CHEAT_FreeSpinsChance(bool bRegen) {
            if (bRegen) {
                this._pBonus_ChanceBonus.CHEAT_RegenMath(this._iBetPerLine);
            } else {
                this._pBonus_ChanceBonus.CHEAT_CycleSpecialPrize();
            }
        }

        /// <summary>
        /// Acts only during a board bonus (state 5) or a character pickem (state 3), on the bonus
        /// that runs in that state.
        /// </summary>
        public void CHEAT_FreeSpinsPickem(bool bRegen) {
            if (bRegen) {
                if (this._iState == 5) {
                    this._pBonus_CurrentBoardPickem.CHEAT_RegenMath(this._iBetPerLine);
                } else if (this._iState == 3) {
                    this._pBonus_CurrentCharacterPickem.CHEAT_RegenMath(this._iBetPerLine);
                }
            } else if (this._iState == 5) {
                this._pBonus_CurrentBoardPickem.CHEAT_CycleSpecialPrize();
            } else if (this._iState == 3) {
                this._pBonus_CurrentCharacterPickem.CHEAT_CycleSpecialPrize();
            }
        }
    }
}
