/*
 * Supplies five fixed payline colours for the 20-line payline layout by overriding
 * SetPaylineColors.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.WrapAround {
	public class HydraWrapAroundPaylineConfiguration_20Lines : PaylineConfiguration_20_Lines {

		public HydraWrapAroundPaylineConfiguration_20Lines() {
		}

		/// <summary>
		/// Components are written on a 0 to 255 scale and divided by 255, so 225 becomes about
		/// 0.882. The leading 1.0f factor leaves each value unchanged, and alpha is fully opaque.
		/// </summary>
		protected override void SetPaylineColors() {
			//Hard-coded payline colors
			paylineColors = new PhantomColor[] {
				new PhantomColor(1.0f * 225.0f / 255.0f,1.0f * 47.0f / 255.0f,1.0f * 47.0f / 255.0f,1.0f), //Red
				new PhantomColor(1.0f * 56.0f / 255.0f,1.0f * 130.0f / 255.0f,1.0f * 219.0f / 255.0f,1.0f), //Blue
				new PhantomColor(1.0f * 73.0f / 255.0f,1.0f * 223.0f / 255.0f,1.0f * 76.0f / 255.0f,1.0f), //Green
				new PhantomColor(1.0f * 183.0f / 255.0f,1.0f * 37.0f / 255.0f,1.0f * 180.0f / 255.0f,1.0f), //Pink
				new PhantomColor(1.0f * 254.0f / 255.0f,1.0f * 223.0f / 255.0f,1.0f * 76.0f / 255.0f,1.0f)
			}; //Yellow
		}
	}
}
