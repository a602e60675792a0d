using UnityEngine;

namespace RENNOTIA.Foundation.Slot.SeaTales
{
    /// <summary>
    /// The project specific implementation for the game controller. The GameController is a top level
    /// object that controls how the game operates.
    /// </summary>
    [RequireComponent(typeof(SeaTalesSlotGame))]
	public class SDSlotSeaTalesGameController : SGSlotGameController<SeaTalesSlotGame>
	{
        /// <summary>
        /// Semi-standard Unity callback.  Invoked before Start.
        /// </summary>
        protected override void Awake()
        {
			// The base Awake runs first, so Slot is set up before the math model is assigned to
			// it.
			base.Awake ();
            // Every controller instance replaces the game's math model here, before Start runs.
            Slot.mathModel = new SeaTalesGameMathTorvovan96Percent();
        }
	}
}
