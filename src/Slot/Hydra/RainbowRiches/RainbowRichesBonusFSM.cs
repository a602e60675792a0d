/*
 * A base state machine for bonus rounds. Each state is a parameterless method stored in an
 * int-indexed array, and UpdateFSM runs the current one once per call. Slots 0 to 2 hold the
 * complete, idle and init states, and subclasses fill the rest from BASE_STATE_COUNT upward in
 * SetupStates. GotoNextState walks the slots by index and wraps to STATE_COMPLETE after the last.
 * A cash-out event removes the listener and clears the array.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.RainbowRiches
{
public abstract class RainbowRichesBonusFSM 
{
	public const int STATE_COMPLETE = 0;
	public const int STATE_IDLE = 1;
	public const int STATE_INIT = 2;
	protected const int BASE_STATE_COUNT = 3;

	protected const float _TRANSITION_BONUS_FADE_DURATION = 500f;

	private int previousState = STATE_IDLE;
	private int currentState = STATE_IDLE;
	protected StateDelegate[] states;

	protected PhantomSprite pController_BonusFade = new PhantomSprite();
	protected PhantomSprite dummyTimer = new PhantomSprite();


	public delegate void StateDelegate();

	/// <summary>
	/// SetupStates runs here, before the subclass constructor body has run, so it can only rely on
	/// subclass fields set by initializers.
	/// </summary>
	public RainbowRichesBonusFSM( int stateCount ) 
	{
		states = new StateDelegate[stateCount];

		states[STATE_COMPLETE] = State_Complete;
		states[STATE_IDLE] = State_Idle;
		states[STATE_INIT] = State_Init;
		SetupStates();
		AddSlotEventListeners();
	}

	protected abstract void SetupStates();

	protected virtual void AddSlotEventListeners()
	{
		SlotEventDispatcher.AddSlotEventListener( SlotEventTypes.CASH_OUT, Handle_CashoutSlotEvent );
	}

	protected virtual void RemoveSlotEventListeners()
	{
		SlotEventDispatcher.RemoveSlotEventListener( SlotEventTypes.CASH_OUT, Handle_CashoutSlotEvent );
	}

    private void Handle_CashoutSlotEvent( SlotEvent e )
    {
		RemoveSlotEventListeners();
		OnDestroy();
    }

    /// <summary>
    /// Runs the empty idle state until Init is called. After a cash out, states is null, so this
    /// method must not be called again.
    /// </summary>
    public virtual void UpdateFSM()
	{
		states[currentState]();
	}

	public virtual void Init()
	{
		GotoState( STATE_INIT );
	}

	public bool IsComplete()
	{
		return currentState == STATE_COMPLETE;
	}

	/// <summary>
	/// STATE_COMPLETE also counts as active here.
	/// </summary>
	public bool IsActive()
	{
		return currentState != STATE_IDLE;
	}

	protected virtual void State_Complete()
	{

	}

	protected virtual void State_Idle()
	{

	}

	protected virtual void State_Init()
	{
		GotoNextState();
	}
	
	/// <summary>
	/// Example with stateCount 5: init at 2 steps to 3, then to 4, and 5 wraps to 0, which is
	/// STATE_COMPLETE.
	/// </summary>
	protected void GotoNextState()
	{
		previousState = currentState;
		currentState++;

		if( currentState >= states.Length )
		{
			currentState = STATE_COMPLETE;
		}
	}

	protected void GotoState( int state )
	{
		previousState = currentState;
		currentState = state;
	}

	public int GetCurrentState()
	{
		return currentState;
	}

	public void Debug_LogFSMInfo()
	{
		Debug.Log("StateInfo[current:"+GetCurrentStateName()+", previous:"+GetPreviousStateName()+"]" );
	}

	public abstract void Update ();
	public abstract void Render();
	public abstract void SetBonusFadeLevel( float fadeLevel );
	public abstract void CleanUp();
	public abstract string GetName();

	public string GetCurrentStateName()
	{
		return states[currentState].Method.Name;
	}

	public string GetPreviousStateName()
	{
		return states[previousState].Method.Name;
	}

	protected void State_WaitingForUser()
	{
		if (PhantomUtil.IsMouseButtonDown())
			GotoNextState();
	}

	protected void State_WaitForDummyTimmer()
	{
		if(dummyTimer.ActionsComplete())
		GotoNextState();
	}

	protected void State_FadingBonus()
	{
		float alpha = (float)pController_BonusFade.GetFadeLevel();
		SetBonusFadeLevel(alpha);

		if( pController_BonusFade.ActionsComplete() )
		{
			GotoNextState();
		}
	}

	/// <summary>
	/// Queues a fade from 0 to 1 lasting _TRANSITION_BONUS_FADE_DURATION and moves on at once. The
	/// next slot is expected to watch the fade, as State_FadingBonus does.
	/// </summary>
	protected void State_BeginFadeInBonus()
	{
		pController_BonusFade.QueueFade( PhantomUtil.PhantomGetTimeMS(), 0f, 1f, _TRANSITION_BONUS_FADE_DURATION );
		GotoNextState();
	}

	protected void State_BeginFadeBonusOut()
	{
		pController_BonusFade.QueueFade( PhantomUtil.PhantomGetTimeMS(), 1f, 0f, _TRANSITION_BONUS_FADE_DURATION );
		GotoNextState();
	}

	protected virtual void OnDestroy()
	{
		for( int i = 0; i < states.Length; i++ )
		{
			states[i] = null;
		}
		states = null;
	}
}
}
