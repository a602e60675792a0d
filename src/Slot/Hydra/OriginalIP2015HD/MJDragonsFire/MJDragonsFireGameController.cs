/*
 * After the base Awake runs, gives the slot game a new MJDragonsFireMathModel as its math model.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.MJDragonsFire
{
	[RequireComponent(typeof(MJDragonsFireSlotGame))]
	public class MJDragonsFireGameController : SGSlotGameController<MJDragonsFireSlotGame>
	{
		protected override void Awake()
		{
			base.Awake();
			Slot.mathModel = new MJDragonsFireMathModel();
		}
	}
}
