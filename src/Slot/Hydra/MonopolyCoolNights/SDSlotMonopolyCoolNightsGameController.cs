/*
 * Unity controller for the game. At startup it sets the math model and turns off the dashboard
 * flag. While bonus 8 runs, it swaps the projection subregion. It subscribes to bonus start and
 * end events in Awake and unsubscribes in OnDestroy, so the two listener lists must be kept in
 * step.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyCoolNights {
/// <summary>
/// Unity adds a MonopolyCoolNightsSlotGame to the object if it is missing, which the generic base
/// type expects.
/// </summary>
[RequireComponent(typeof(MonopolyCoolNightsSlotGame))]
public class SDSlotMonopolyCoolNightsGameController : SGSlotGameController<MonopolyCoolNightsSlotGame>
{
    [SerializeField]
	private SGSlotGameSubregionRect m_wheelPickemBonusSubregionRect =	null;
	public	SGSlotGameSubregionRect	WheelPickemBonusSubregionRect => m_wheelPickemBonusSubregionRect;

    protected override void Awake () 
    {
		base.Awake ();
		
        // A static flag, so it applies to every HydraReelSlotGame and not just this instance.
        HydraReelSlotGame.CONFIG_UsingInGameDashboard = false;
        Slot.mathModel = new MonopolyCoolNightsMathClass ();
        
        SlotEventDispatcher.AddSlotEventListener( SlotEventTypes.BONUS_STARTED,  OnBonusStarted);
        SlotEventDispatcher.AddSlotEventListener ( SlotEventTypes.BONUS_ENDED, OnBonusEnded);
        
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();

        SlotEventDispatcher.RemoveSlotEventListener( SlotEventTypes.BONUS_STARTED,  OnBonusStarted);
        SlotEventDispatcher.RemoveSlotEventListener( SlotEventTypes.BONUS_ENDED, OnBonusEnded);
        
    }

	protected override void UpdateProjection ()
	{
		base.UpdateProjection();
	}

	public void OnBonusStarted( SlotEvent se )
	{
		SlotEventBonusStarted sebs = se as SlotEventBonusStarted;
		// Only bonus ID 8 switches to the wheel pick-em rect. Any other bonus leaves the current
		// rect in place.
		if( sebs.bonusID == 8 )
		{
			SubregionRect  = WheelPickemBonusSubregionRect.Current;
		}
	}

	public void OnBonusEnded ( SlotEvent se )
	{
		SlotEventBonusEnded  sebe = se as SlotEventBonusEnded;
		if (sebe.bonusID == 8)
		{
			// Returns to the aspect rect when bonus 8 ends, undoing the switch made in
			// OnBonusStarted.
			SubregionRect = AspectSubregionRect.Current;
		}
	}
}
}
