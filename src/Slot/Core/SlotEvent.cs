/*
 * Defines the event objects that travel through SlotEventDispatcher. Each kind passes its fixed
 * SlotEventTypes value to the base constructor, so a listener that checks eventType can cast to
 * the matching class, as the dispatcher test casts an INSERT_MONEY event to SlotEventInsertMoney.
 * The events are plain carriers of public fields with no behaviour: the sender fills them at
 * construction and every listener reads the same object. Many kinds take the denomination either
 * as an int or as SlotMachineDenominations, and the enum form casts and chains to the int form, so
 * both store the same number. The payout family shares one protected constructor, so its
 * subclasses differ only in their type.
 */
using System;

namespace RENNOTIA.Foundation.Slot
{
/// <summary>
/// Base of every slot event: the type decides which listeners of SlotEventDispatcher receive it,
/// and which derived kind a listener may cast it to.
/// </summary>
public class SlotEvent
{
	/// <summary>
	/// Set once by the constructor, and each subclass fixes the value. Changing it afterwards would
	/// hand the object to listeners that cast it to a different class.
	/// </summary>
	public SlotEventTypes eventType;

	public SlotEvent( SlotEventTypes type )
	{
		eventType = type;
	}
}

// ---------------------------------------------------------------------------------------------
// Kinds that carry nothing but their type
// ---------------------------------------------------------------------------------------------
public class SlotEventSpinEnded : SlotEvent { public SlotEventSpinEnded() : base( SlotEventTypes.SPIN_ENDED ) { } }
public class SlotEventClearWinningLines : SlotEvent { public SlotEventClearWinningLines() : base( SlotEventTypes.CLEAR_WINNING_LINES ) { } }
public class SlotEventShowPaycharts : SlotEvent { public SlotEventShowPaycharts() : base( SlotEventTypes.SHOW_PAYCHARTS ) { } }
public class SlotEventClosePaycharts : SlotEvent { public SlotEventClosePaycharts() : base( SlotEventTypes.CLOSE_PAYCHARTS ) { } }
public class SlotEventEnableInput : SlotEvent { public SlotEventEnableInput() : base( SlotEventTypes.ENABLE_INPUT ) { } }
public class SlotEventDisableInput : SlotEvent { public SlotEventDisableInput() : base( SlotEventTypes.DISABLE_INPUT ) { } }
public class SlotEventDoCashout : SlotEvent { public SlotEventDoCashout() : base( SlotEventTypes.DO_CASHOUT ) { } }
public class SlotEventFinishedLoading : SlotEvent { public SlotEventFinishedLoading() : base( SlotEventTypes.FINISHED_LOADING ) { } }
/// <summary>
/// The fake game in the dashboard test sends this instead of spinning when fewer than 10 credits
/// remain.
/// </summary>
public class SlotEventInsufficientFundsBet : SlotEvent { public SlotEventInsufficientFundsBet() : base( SlotEventTypes.INSUFFICIENT_FUNDS_BET ) { } }
public class SlotEventVetoHasBeenCalled : SlotEvent { public SlotEventVetoHasBeenCalled() : base( SlotEventTypes.VETO_HAS_BEEN_CALLED ) { } }
public class SlotEventRequestMaxBetExternal : SlotEvent { public SlotEventRequestMaxBetExternal() : base( SlotEventTypes.REQUEST_MAX_BET_EXTERNAL ) { } }
/// <summary>
/// The REQUEST_..._EXTERNAL kinds carry only the request itself. Whoever listens decides what
/// happens and reports it with other events, as the fake game in the dashboard test does for a
/// repeat bet by sending spin-started, spin-ended and ready events.
/// </summary>
public class SlotEventRequestRepeatBetExternal : SlotEvent { public SlotEventRequestRepeatBetExternal() : base( SlotEventTypes.REQUEST_REPEAT_BET_EXTERNAL ) { } }
public class SlotEventRequestLineIncrementExternal : SlotEvent { public SlotEventRequestLineIncrementExternal() : base( SlotEventTypes.REQUEST_LINE_INCREMENT_EXTERNAL ) { } }
public class SlotEventRequestLineDecrementExternal : SlotEvent { public SlotEventRequestLineDecrementExternal() : base( SlotEventTypes.REQUEST_LINE_DECREMENT_EXTERNAL ) { } }
public class SlotEventRequestBetIncrementExternal : SlotEvent { public SlotEventRequestBetIncrementExternal() : base( SlotEventTypes.REQUEST_BET_INCREMENT_EXTERNAL ) { } }
public class SlotEventRequestBetDecrementExternal : SlotEvent { public SlotEventRequestBetDecrementExternal() : base( SlotEventTypes.REQUEST_BET_DECREMENT_EXTERNAL ) { } }
public class SlotEventRequestPayglassExternal : SlotEvent { public SlotEventRequestPayglassExternal() : base( SlotEventTypes.REQUEST_PAYGLASS_EXTERNAL ) { } }
public class SlotEventRequestPayglassReturnToGameExternal : SlotEvent { public SlotEventRequestPayglassReturnToGameExternal() : base( SlotEventTypes.REQUEST_PAYGLASS_RETURN_TO_GAME_EXTERNAL ) { } }

// ---------------------------------------------------------------------------------------------
// Spin and payout
// ---------------------------------------------------------------------------------------------
public class SlotEventSpinStarted : SlotEvent
{
	public long paylinesBet;
	public int numberOfPaylines;
	public long creditsPerLine;
	public long maxCreditsPerLine;
	public long totalBetAmount;
	public long totalMaxBetAmount;
	public bool bFreeSpin;			// free spin, or a spin that was not paid for
	public long featureBet;
	public long linesPerBet;
	public bool bShowEncouragement;
	public string encouragementText;

	/// <summary>
	/// The optional values default to no feature bet, one line per bet and no encouragement. In the
	/// dashboard test, (10, 20, 1, 5, 10, 100, false) sets paylinesBet 10, numberOfPaylines 20,
	/// creditsPerLine 1, maxCreditsPerLine 5, totalBetAmount 10 and totalMaxBetAmount 100, and the
	/// dashboard then reports 20 as TotalPaylines.
	/// </summary>
	public SlotEventSpinStarted( long _paylinesBet, int _numberOfPaylines, long _creditsPerLine, long _maxCreditsPerLine, long _totalBetAmount, long _totalMaxBetAmount, bool _bFreeSpin, long _featureBet = 0, long _linesPerBet = 1, bool _bShowEncouragement = false, string _encouragementText = "" )
		: base( SlotEventTypes.SPIN_STARTED )
	{
		paylinesBet = _paylinesBet;
		numberOfPaylines = _numberOfPaylines;
		creditsPerLine = _creditsPerLine;
		maxCreditsPerLine = _maxCreditsPerLine;
		totalBetAmount = _totalBetAmount;
		totalMaxBetAmount = _totalMaxBetAmount;
		bFreeSpin = _bFreeSpin;
		featureBet = _featureBet;
		linesPerBet = _linesPerBet;
		bShowEncouragement = _bShowEncouragement;
		encouragementText = _encouragementText;
	}
}

/// <summary>
/// The win of a spin as it is paid (PAYOUT) or as its count-up starts (START_PAYOUTS).
/// </summary>
public class SlotEventPayout : SlotEvent
{
	/// <summary>
	/// Starts at -1 and no constructor sets it, so a sender that needs it must assign the field
	/// after construction.
	/// </summary>
	public int gameType = -1;
	public long creditsPaid;
	public long creditsBet;
	/// <summary>
	/// Kept as an int. The overloads taking SlotMachineDenominations cast to it, so listeners never
	/// see the enum.
	/// </summary>
	public int denom;
	public bool bDreamWorldOdds;
	public bool bDoingFreeSpins;
	public bool bPaidForSpin;

	/// <summary>
	/// Both public forms fix the type to PAYOUT, so a START_PAYOUTS or FINISHED_PAYOUT event needs
	/// its own subclass.
	/// </summary>
	public SlotEventPayout( long _creditsPaid, long _creditsBet, int _denom, bool _bDreamWorldOdds, bool _bDoingFreeSpins, bool _bPaidForSpin )
		: this( SlotEventTypes.PAYOUT, _creditsPaid, _creditsBet, _denom, _bDreamWorldOdds, _bDoingFreeSpins, _bPaidForSpin )
	{
	}

	public SlotEventPayout( long _creditsPaid, long _creditsBet, SlotMachineDenominations _denom, bool _bDreamWorldOdds, bool _bDoingFreeSpins, bool _bPaidForSpin )
		: this( SlotEventTypes.PAYOUT, _creditsPaid, _creditsBet, (int)_denom, _bDreamWorldOdds, _bDoingFreeSpins, _bPaidForSpin )
	{
	}

	/// <summary>
	/// Shared by PAYOUT, START_PAYOUTS and FINISHED_PAYOUT so that one field layout serves all
	/// three. It is protected, so only subclasses can choose another type.
	/// </summary>
	protected SlotEventPayout( SlotEventTypes type, long _creditsPaid, long _creditsBet, int _denom, bool _bDreamWorldOdds, bool _bDoingFreeSpins, bool _bPaidForSpin )
		: base( type )
	{
		creditsPaid = _creditsPaid;
		creditsBet = _creditsBet;
		denom = _denom;
		bDreamWorldOdds = _bDreamWorldOdds;
		bDoingFreeSpins = _bDoingFreeSpins;
		bPaidForSpin = _bPaidForSpin;
	}
}

/// <summary>
/// Same fields as a payout, but typed START_PAYOUTS, so it reaches that type's listeners, and they
/// may still cast it to SlotEventPayout.
/// </summary>
public class SlotEventStartPayouts : SlotEventPayout
{
	public SlotEventStartPayouts( long _creditsPaid, long _creditsBet, int _denom, bool _bDreamWorldOdds, bool _bDoingFreeSpins, bool _bPaidForSpin )
		: base( SlotEventTypes.START_PAYOUTS, _creditsPaid, _creditsBet, _denom, _bDreamWorldOdds, _bDoingFreeSpins, _bPaidForSpin )
	{
	}

	public SlotEventStartPayouts( long _creditsPaid, long _creditsBet, SlotMachineDenominations _denom, bool _bDreamWorldOdds, bool _bDoingFreeSpins, bool _bPaidForSpin )
		: base( SlotEventTypes.START_PAYOUTS, _creditsPaid, _creditsBet, (int)_denom, _bDreamWorldOdds, _bDoingFreeSpins, _bPaidForSpin )
	{
	}
}

/// <summary>
/// The count-up of the spin's win ended; bonusID is -1 when no bonus round paid it.
/// </summary>
public class SlotEventFinishedPayout : SlotEventPayout
{
	public int bonusID;

	/// <summary>
	/// bonusID comes first, ahead of the shared payout values, so the argument order differs from
	/// SlotEventPayout's constructors.
	/// </summary>
	public SlotEventFinishedPayout( int _bonusID, long _creditsPaid, long _creditsBet, int _denom, bool _bDreamWorldOdds, bool _bDoingFreeSpins, bool _bPaidForSpin )
		: base( SlotEventTypes.FINISHED_PAYOUT, _creditsPaid, _creditsBet, _denom, _bDreamWorldOdds, _bDoingFreeSpins, _bPaidForSpin )
	{
		bonusID = _bonusID;
	}

	public SlotEventFinishedPayout( int _bonusID, long _creditsPaid, long _creditsBet, SlotMachineDenominations _denom, bool _bDreamWorldOdds, bool _bDoingFreeSpins, bool _bPaidForSpin )
		: this( _bonusID, _creditsPaid, _creditsBet, (int)_denom, _bDreamWorldOdds, _bDoingFreeSpins, _bPaidForSpin )
	{
	}
}

public class SlotEventLinePay : SlotEvent
{
	public int symbolRank;
	public int symbolCount;
	public bool bDoingFreeSpins;

	public SlotEventLinePay( int _symbolRank, int _symbolCount, bool _bDoingFreeSpins )
		: base( SlotEventTypes.LINE_PAY )
	{
		symbolRank = _symbolRank;
		symbolCount = _symbolCount;
		bDoingFreeSpins = _bDoingFreeSpins;
	}
}

public class SlotEventScatterPay : SlotEvent
{
	public int symbolCount;
	public bool bDoingFreeSpins;
	public long creditsPaid;

	public SlotEventScatterPay( int _symbolCount, bool _bDoingFreeSpins, long _creditsPaid )
		: base( SlotEventTypes.SCATTER_PAY )
	{
		symbolCount = _symbolCount;
		bDoingFreeSpins = _bDoingFreeSpins;
		creditsPaid = _creditsPaid;
	}
}

public class SlotEventReadyForNewSpin : SlotEvent
{
	/// <summary>
	/// In the dashboard test, the last ready event carries 0 credits, and the dashboard's Bankroll
	/// ends at 0.
	/// </summary>
	public long credits;
	public int denom;

	public SlotEventReadyForNewSpin( long _credits, int _denom ) : base( SlotEventTypes.READY_FOR_NEW_SPIN )
	{
		credits = _credits;
		denom = _denom;
	}

	public SlotEventReadyForNewSpin( long _credits, SlotMachineDenominations _denom ) : this( _credits, (int)_denom ) { }
}

// ---------------------------------------------------------------------------------------------
// Bonus rounds and free spins
// ---------------------------------------------------------------------------------------------
public class SlotEventBonusStarted : SlotEvent
{
	public bool bHideHUDItems;
	public int bonusID;
	public bool bShowTriggeredInfoText;
	public string triggeredText;
	/// <summary>
	/// No constructor sets it, so it stays false unless the sender assigns it.
	/// </summary>
	public bool bShowingCash;

	public SlotEventBonusStarted( bool _bHideHUDItems, int _bonusID = -1, bool _bShowTriggeredInfoText = false, string _triggeredText = "" )
		: base( SlotEventTypes.BONUS_STARTED )
	{
		bHideHUDItems = _bHideHUDItems;
		bonusID = _bonusID;
		bShowTriggeredInfoText = _bShowTriggeredInfoText;
		// A null text is stored as empty, so listeners can use triggeredText without a null check.
		triggeredText = _triggeredText ?? string.Empty;
	}
}

public class SlotEventBonusEnded : SlotEvent
{
	public long creditsPaid;
	public int denom;
	public bool bDreamWorld;
	public bool bDoingFreeSpins;
	public int bonusID;

	/// <param name="isMiniRound">the bonus ran inside another round (free spins)</param>
	public SlotEventBonusEnded( long _creditsPaid, int _denom, bool _bDreamWorld, bool isMiniRound, int _bonusID )
		: base( SlotEventTypes.BONUS_ENDED )
	{
		creditsPaid = _creditsPaid;
		denom = _denom;
		bDreamWorld = _bDreamWorld;
		// The mini-round flag is stored in bDoingFreeSpins, the field name other kinds use for the
		// free-spins state.
		bDoingFreeSpins = isMiniRound;
		bonusID = _bonusID;
	}

	public SlotEventBonusEnded( long _creditsPaid, SlotMachineDenominations _denom, bool _bDreamWorld, bool isMiniRound, int _bonusID )
		: this( _creditsPaid, (int)_denom, _bDreamWorld, isMiniRound, _bonusID )
	{
	}
}

public class SlotEventFreeSpinsStarted : SlotEvent
{
	public long iFreeSpinWinOffset;

	/// <summary>
	/// Defaults to 0, so a free-spin round can start without an offset.
	/// </summary>
	public SlotEventFreeSpinsStarted( long _iFreeSpinWinOffset = 0 ) : base( SlotEventTypes.FREE_SPINS_STARTED )
	{
		iFreeSpinWinOffset = _iFreeSpinWinOffset;
	}
}

public class SlotEventFreeSpinsEnded : SlotEvent
{
	public long creditsPaid;
	public int denom;
	public bool bDreamWorld;
	public int bonusID;

	public SlotEventFreeSpinsEnded( long _creditsPaid, int _denom, bool _bDreamWorld, int _bonusID ) : base( SlotEventTypes.FREE_SPINS_ENDED )
	{
		creditsPaid = _creditsPaid;
		denom = _denom;
		bDreamWorld = _bDreamWorld;
		bonusID = _bonusID;
	}

	public SlotEventFreeSpinsEnded( long _creditsPaid, SlotMachineDenominations _denom, bool _bDreamWorld, int _bonusID )
		: this( _creditsPaid, (int)_denom, _bDreamWorld, _bonusID )
	{
	}
}

public class SlotEventFreeSpinsTriggered : SlotEvent
{
	public float fTimeToShowTriggered;
	public int bonusID;
	public bool bShowTriggeredText;
	public bool bShowTriggeredInfoText;
	public string triggeredText;
	/// <summary>
	/// Like the bonus-started event, no constructor sets bShowingCash, and the text gets the same
	/// null-to-empty rule below.
	/// </summary>
	public bool bShowingCash;

	public SlotEventFreeSpinsTriggered( float _fTimeToShowTriggered, int _bonusID, bool _bShowTriggeredText, bool _bShowTriggeredInfoText, string _triggeredText = "" )
		: base( SlotEventTypes.FREE_SPINS_TRIGGERED )
	{
		fTimeToShowTriggered = _fTimeToShowTriggered;
		bonusID = _bonusID;
		bShowTriggeredText = _bShowTriggeredText;
		bShowTriggeredInfoText = _bShowTriggeredInfoText;
		triggeredText = _triggeredText ?? string.Empty;
	}
}

public class SlotEventTransitionOutOfFreeSpins : SlotEvent
{
	public bool bHideHUDItems;
	public float fTimeToTransitionOutOf;
	public int bonusID;
	public bool bShowTriggeredText;

	public SlotEventTransitionOutOfFreeSpins( bool _bHideHUDItems, float _fTimeToTransitionOutOf, int _bonusID, bool _bShowTriggeredText )
		: base( SlotEventTypes.TRANSITION_OUT_OF_FREE_SPINS )
	{
		bHideHUDItems = _bHideHUDItems;
		fTimeToTransitionOutOf = _fTimeToTransitionOutOf;
		bonusID = _bonusID;
		bShowTriggeredText = _bShowTriggeredText;
	}
}

/// <summary>
/// A game's own event: specialEventID says which, eventData carries its value.
/// </summary>
public class SlotEventSlotSpecialEvent : SlotEvent
{
	/// <summary>
	/// Kept as a plain int, separate from SpecialEvent. Its value 5 does not collide with
	/// SpecialEvent's 0 to 2.
	/// </summary>
	public const int FIVE_OF_A_KIND_WIN = 5;

	/// <summary>
	/// Special events the games share; THREESCATTERRULE is sent as the event's data when three
	/// scatters award a game's free spins.
	/// </summary>
	public enum SpecialEvent
	{
		/// <summary>
		/// Values follow declaration order: NONE is 0, MEGA_WIN is 1 and THREESCATTERRULE is 2.
		/// Reordering them changes the ints that senders and listeners compare.
		/// </summary>
		NONE,
		MEGA_WIN,
		THREESCATTERRULE
	}

	/// <summary>
	/// Holds either a shared SpecialEvent value or a game's own number in the same int, so a game's
	/// IDs must avoid 0 to 2 to stay distinct from the shared ones.
	/// </summary>
	public int specialEventID;
	public int eventData;

	public SlotEventSlotSpecialEvent( int _specialEventID, int _eventData = 0 ) : base( SlotEventTypes.SLOT_SPECIAL_EVENT )
	{
		specialEventID = _specialEventID;
		eventData = _eventData;
	}

	/// <summary>
	/// The cast is unchecked by default, so a uint above int.MaxValue becomes a negative ID.
	/// </summary>
	public SlotEventSlotSpecialEvent( uint _specialEventID, int _eventData = 0 ) : this( (int)_specialEventID, _eventData ) { }

	/// <summary>
	/// Lets callers pass a SpecialEvent directly, and it is stored as its int value.
	/// </summary>
	public SlotEventSlotSpecialEvent( SpecialEvent _specialEvent, int _eventData = 0 ) : this( (int)_specialEvent, _eventData ) { }
}

public class SlotEventSpecialAward : SlotEvent
{
	public long awardAmount;

	public SlotEventSpecialAward( long _awardAmount ) : base( SlotEventTypes.SPECIAL_AWARD )
	{
		awardAmount = _awardAmount;
	}
}

// ---------------------------------------------------------------------------------------------
// Credits, bets and the dashboard
// ---------------------------------------------------------------------------------------------
public class SlotEventCashOut : SlotEvent
{
	public long credits;
	public int denom;
	public bool bDreamWorld;
	public bool bLeaveSlot;

	public SlotEventCashOut( long _credits, int _denom, bool _bDreamWorld, bool _bLeaveSlot ) : base( SlotEventTypes.CASH_OUT )
	{
		credits = _credits;
		denom = _denom;
		bDreamWorld = _bDreamWorld;
		bLeaveSlot = _bLeaveSlot;
	}

	public SlotEventCashOut( long _credits, SlotMachineDenominations _denom, bool _bDreamWorld, bool _bLeaveSlot )
		: this( _credits, (int)_denom, _bDreamWorld, _bLeaveSlot )
	{
	}
}

/// <summary>
/// Asks for the insert-money prompt. The dispatcher test sends it with VetoableBroadcast, where a
/// vetoer denies it and supplies credits instead.
/// </summary>
public class SlotEventShowInsertMoney : SlotEvent
{
	public long credits;
	public int denom;
	public bool bDreamWorld;
	public long maxMoneyInput;

	public SlotEventShowInsertMoney( long _credits, int _denom, bool _bDreamWorld, long _maxMoneyInput ) : base( SlotEventTypes.SHOW_INSERT_MONEY )
	{
		credits = _credits;
		denom = _denom;
		bDreamWorld = _bDreamWorld;
		maxMoneyInput = _maxMoneyInput;
	}

	public SlotEventShowInsertMoney( long _credits, SlotMachineDenominations _denom, bool _bDreamWorld, long _maxMoneyInput )
		: this( _credits, (int)_denom, _bDreamWorld, _maxMoneyInput )
	{
	}
}

/// <summary>
/// Money put into the machine. With a denomination it is a delta added to the credits; the
/// one-value form carries the player's whole balance, which replaces the credits.
/// </summary>
public class SlotEventInsertMoney : SlotEvent
{
	public long credits;
	public int denom;
	public bool bDreamWorld;
	public bool bShowCash;
	/// <summary>
	/// Listeners must check this before using credits. For example, with 200 on the machine, a
	/// delta event of 500 gives 700, while new SlotEventInsertMoney(500) leaves 500.
	/// </summary>
	public bool bIsDelta;

	public SlotEventInsertMoney( long _credits, int _denom, bool _bDreamWorld ) : base( SlotEventTypes.INSERT_MONEY )
	{
		credits = _credits;
		denom = _denom;
		bDreamWorld = _bDreamWorld;
		bIsDelta = true;
	}

	/// <summary>
	/// denom, bDreamWorld and bShowCash stay at 0 and false here, so a listener handling a
	/// whole-balance event must not rely on them.
	/// </summary>
	public SlotEventInsertMoney( long _credits ) : base( SlotEventTypes.INSERT_MONEY )
	{
		credits = _credits;
		bIsDelta = false;
	}
}

public class SlotEventChangeDenom : SlotEvent
{
	public int denom;

	/// <summary>
	/// Uses the same int form as the other events' denom, so a value from
	/// (int)SlotMachineDenominations compares directly.
	/// </summary>
	public SlotEventChangeDenom( int _denom ) : base( SlotEventTypes.CHANGE_DENOM )
	{
		denom = _denom;
	}
}

public class SlotEventChangeDenomButtonState : SlotEvent
{
	public bool visible;

	public SlotEventChangeDenomButtonState( bool _visible ) : base( SlotEventTypes.CHANGE_DENOM_BUTTON_STATE )
	{
		visible = _visible;
	}
}

public class SlotEventChangePaybackOdds : SlotEvent
{
	public bool bDreamWorld;

	public SlotEventChangePaybackOdds( bool _bDreamWorld ) : base( SlotEventTypes.CHANGE_PAYBACK_ODDS )
	{
		bDreamWorld = _bDreamWorld;
	}
}

public class SlotEventChangePaylinesBet : SlotEvent
{
	public bool bIncreasedBet;
	public long paylinesBet;

	/// <summary>
	/// paylinesBet is 0 when the caller passes only the direction of the change.
	/// </summary>
	public SlotEventChangePaylinesBet( bool _bIncreasedBet, long _paylinesBet = 0 ) : base( SlotEventTypes.CHANGE_PAYLINES_BET )
	{
		bIncreasedBet = _bIncreasedBet;
		paylinesBet = _paylinesBet;
	}
}

public class SlotEventChangeCoinsBet : SlotEvent
{
	public bool bIncreasedBet;
	public long coinsBet;

	public SlotEventChangeCoinsBet( bool _bIncreasedBet, long _coinsBet = 0 ) : base( SlotEventTypes.CHANGE_COINS_BET )
	{
		bIncreasedBet = _bIncreasedBet;
		coinsBet = _coinsBet;
	}
}

/// <summary>
/// The player's answer to the change-bet warning: bChange says whether the bet change of
/// betChangeType to newBetValue goes ahead.
/// </summary>
public class SlotEventChangeBetWarningDecision : SlotEvent
{
	/// <summary>
	/// When bChange is false, betChangeType and newBetValue still describe the change that was
	/// turned down.
	/// </summary>
	public bool bChange;
	public SlotBetChangeTypes betChangeType;
	public long newBetValue;

	public SlotEventChangeBetWarningDecision( bool _bChange, SlotBetChangeTypes _betChangeType, long _newBetValue ) : base( SlotEventTypes.WARNING_DECISION )
	{
		bChange = _bChange;
		betChangeType = _betChangeType;
		newBetValue = _newBetValue;
	}
}

public class SlotEventAdjustPowerMultiplier : SlotEvent
{
	public int amount;

	public SlotEventAdjustPowerMultiplier( int _amount ) : base( SlotEventTypes.ADJUST_POWER_MULTIPLIER )
	{
		amount = _amount;
	}
}

public class SlotEventPowerData : SlotEvent
{
	public bool hyperspinsActive;

	public SlotEventPowerData( bool _hyperspinsActive ) : base( SlotEventTypes.HANDLE_POWER_DATA )
	{
		hyperspinsActive = _hyperspinsActive;
	}
}

/// <summary>
/// What the dashboard shows and which of its buttons take input, sent by the game every update.
/// </summary>
public class SlotEventDashInfo : SlotEvent
{
	public long paylinesBet;
	public long betPerLine;
	public long totalBetAmount;
	public long creditsInMachine;
	public long creditsWon;
	public int numberOfFreeSpins;
	public bool buttonInputEnabled;
	public bool drawingDash;			// the reels (not the pay charts or a bonus) are shown
	public bool bonusButtonEnabled;
	public string encouragementText;
	public bool skillStopButtonEnabled;
	public bool cashOutButtonEnabled;
	public bool reelsSpinning;
	/// <summary>
	/// Optional and 0 by default, so a listener cannot tell a count that was never set from zero
	/// lines.
	/// </summary>
	public int numberOfPaylines;

	/// <summary>
	/// Every value except numberOfPaylines is positional and must follow the declared order.
	/// Swapping two of the many bools at a call site still compiles.
	/// </summary>
	public SlotEventDashInfo( long _paylinesBet, long _betPerLine, long _totalBetAmount, long _creditsInMachine, long _creditsWon, int _numberOfFreeSpins,
		bool _buttonInputEnabled, bool _drawingDash, bool _bonusButtonEnabled, string _encouragementText, bool _skillStopButtonEnabled,
		bool _cashOutButtonEnabled, bool _reelsSpinning, int _numberOfPaylines = 0 )
		: base( SlotEventTypes.DASH_INFO )
	{
		paylinesBet = _paylinesBet;
		betPerLine = _betPerLine;
		totalBetAmount = _totalBetAmount;
		creditsInMachine = _creditsInMachine;
		creditsWon = _creditsWon;
		numberOfFreeSpins = _numberOfFreeSpins;
		buttonInputEnabled = _buttonInputEnabled;
		drawingDash = _drawingDash;
		bonusButtonEnabled = _bonusButtonEnabled;
		encouragementText = _encouragementText;
		skillStopButtonEnabled = _skillStopButtonEnabled;
		cashOutButtonEnabled = _cashOutButtonEnabled;
		reelsSpinning = _reelsSpinning;
		numberOfPaylines = _numberOfPaylines;
	}
}

public class SlotEventSetDashText : SlotEvent
{
	public string str_DashText;

	public SlotEventSetDashText( string _str_DashText ) : base( SlotEventTypes.SET_DASH_TEXT )
	{
		str_DashText = _str_DashText;
	}
}

/// <summary>
/// Sent under TOGGLE_SHOW_CASH_CREDITS but carries the state to set in bShowingCash.
/// </summary>
public class SlotEventSetShowCashOrCredits : SlotEvent
{
	public bool bShowingCash;

	public SlotEventSetShowCashOrCredits( bool _bShowingCash ) : base( SlotEventTypes.TOGGLE_SHOW_CASH_CREDITS )
	{
		bShowingCash = _bShowingCash;
	}
}

public class SlotEventSetSubRegionRect : SlotEvent
{
	public int iEventID;
	public float fInterp;

	public SlotEventSetSubRegionRect( int _iEventID, float _fInterp ) : base( SlotEventTypes.SET_SUBREGION_RECT )
	{
		iEventID = _iEventID;
		fInterp = _fInterp;
	}
}

public class SlotEventServerEvent : SlotEvent
{
	public ServerEventType serverEvent;

	public SlotEventServerEvent( ServerEventType _serverEvent ) : base( SlotEventTypes.SERVER_EVENT )
	{
		serverEvent = _serverEvent;
	}
}

// ---------------------------------------------------------------------------------------------
// Saved data, cheats and records
// ---------------------------------------------------------------------------------------------
public class SlotEventSaveSpecialData : SlotEvent
{
	/// <summary>
	/// The array reference is kept, not copied, so a change the sender makes to it later shows in
	/// the event.
	/// </summary>
	public byte[] byteArray;

	public SlotEventSaveSpecialData( byte[] _byteArray ) : base( SlotEventTypes.SAVE_SPECIAL_DATA )
	{
		byteArray = _byteArray;
	}
}

public class SlotEventLoadSpecialData : SlotEvent
{
	/// <summary>
	/// Holds the given array as it is; nothing here checks its length or contents.
	/// </summary>
	public byte[] byteArray;

	public SlotEventLoadSpecialData( byte[] _byteArray ) : base( SlotEventTypes.LOAD_SPECIAL_DATA )
	{
		byteArray = _byteArray;
	}
}

public class SlotEventSetCheatForNextSpin : SlotEvent
{
	/// <summary>
	/// The same array reference the sender passed; nothing here checks its length against the reel
	/// count.
	/// </summary>
	public int[] stops;

	public SlotEventSetCheatForNextSpin( int[] _stops ) : base( SlotEventTypes.SET_CHEAT_FOR_NEXT_SPIN )
	{
		stops = _stops;
	}
}

public class SlotEventSetReels : SlotEvent
{
	/// <summary>
	/// Jagged, so each reel's strip may have its own length. symbolPays has the same int[,] shape
	/// that InitSymbolPays fills as [symbol, reel].
	/// </summary>
	public int[][] slotReels;
	public int[,] symbolPays;

	/// <summary>
	/// Typed REQUEST_SET_REELS_EXTERNAL, so listeners must register under that request type to
	/// receive it.
	/// </summary>
	public SlotEventSetReels( int[][] _slotReels, int[,] _symbolPays ) : base( SlotEventTypes.REQUEST_SET_REELS_EXTERNAL )
	{
		slotReels = _slotReels;
		symbolPays = _symbolPays;
	}
}

public class SlotEventToggleCheating : SlotEvent
{
	public bool bIsCheating;

	public SlotEventToggleCheating( bool _bIsCheating ) : base( SlotEventTypes.TOGGLE_CHEATING )
	{
		bIsCheating = _bIsCheating;
	}
}

}
