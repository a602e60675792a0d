/*
 * After the base Awake, turns on touch-to-start through a static flag on another game class and
 * installs a fixed math model on the slot.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot.MysticalUnicorn;

namespace RENNOTIA.Foundation.Slot.MysticalUnicorn
{
	[RequireComponent( typeof( MysticalUnicornSlotGame ) )]
	public class SDSlotMysticalUnicornGameController : SGSlotGameController<MysticalUnicornSlotGame> {
		// Use this for initialization
		protected override void Awake() {
			base.Awake ();
			
			TORVOVAN5x4GPlusDeluxeSlotGame.CONFIG_UseTouchToStart = true;

			Slot.mathModel = new MysticalUnicornMathTorvovan96Percent();
		}
	}
}
