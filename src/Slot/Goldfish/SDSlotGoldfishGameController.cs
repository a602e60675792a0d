/*
 * Unity component that runs a GoldfishSlotGame, and the RequireComponent attribute makes that game
 * component present. Awake sets static layout flags shared by every game using those base classes,
 * installs the Goldfish96Percent math model and subscribes to bonus start and end events.
 * OnDestroy removes those listeners. When the fish-food bonus starts, the screen switches to the
 * fish-food subregion and hides the dashboard. The layout is restored only when the fish-food
 * scale-out bonus ends, not when the fish-food bonus itself ends.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Goldfish
{
[RequireComponent(typeof(GoldfishSlotGame))]

public class SDSlotGoldfishGameController : SGSlotGameController<GoldfishSlotGame>
{
    [SerializeField]
    SGSlotGameSubregionRect m_fishFoodRect;

    [SerializeField]
    SGSlotGameSubregionRect m_negotiationSubregionRect;

	protected SGSlotGameSubregionRect FishFoodRect
	{
		get {
			return m_fishFoodRect;
		}
	}

    protected SGSlotGameSubregionRect AspectNegotiationSubregionRect
    {
        get
        {
            return m_negotiationSubregionRect;
        }
    }

    protected override void Awake()
    {
        base.Awake();

        #region derrived class settable properties
        TORVOVANFiveReelSlotGame.drawSlotInPaycharts = false;
        TORVOVANFiveReelSlotGame.useHelpScreenSubRegion = true;

        // These fields are static, so the values apply to every slot game that reads them, not
        // just this instance.
        FiveReelSlotGame.reelPlateYOffset = 0; 
        TORVOVANFiveReelSlotGame.drawSlotInPaycharts = false;
        SlotGame.CONFIG_useMobileOffset = true;
        SlotGame.CONFIG_useButtonScale = true;
        #endregion

        this.Slot.mathModel = new Goldfish96Percent();

		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.BONUS_STARTED, OnBonusStarted);
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.BONUS_ENDED, OnBonusEnded);
    }

	protected override void OnDestroy()
	{
		base.OnDestroy();

		SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.BONUS_STARTED, OnBonusStarted);
		SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.BONUS_ENDED, OnBonusEnded);
	}

	public void OnBonusStarted(SlotEvent se)
	{
		SlotEventBonusStarted bonusEvent = se as SlotEventBonusStarted;
		if (bonusEvent.bonusID == this.Slot.GetFishFoodID()) 
		{
			// Takes the fish-food rect's Current value at the moment the bonus starts.
			this.SubregionRect = this.FishFoodRect.Current;
			this.SlotInterface.IsDashboardVisible = false;
		} 
	}

	public void OnBonusEnded(SlotEvent se)
	{
		SlotEventBonusEnded bonusEvent = se as SlotEventBonusEnded;
		if (bonusEvent.bonusID == this.Slot.GetFishFoodScaleOutID())
		{
			this.SlotInterface.IsDashboardVisible = true;
			// Restores the base AspectSubregionRect, not the AspectNegotiationSubregionRect
			// property declared in this class.
			this.SubregionRect = this.AspectSubregionRect.Current;
		}
	}
}

}
