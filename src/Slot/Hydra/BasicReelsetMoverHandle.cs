/*
 * Holds a ReelsetMover given at construction and exposes it through Item.
 */
namespace RENNOTIA.Foundation.Slot.Hydra {
	public class BasicReelsetMoverHandle : IReelsetMoverHandle {
		private ReelsetMover mover;
		public BasicReelsetMoverHandle(ReelsetMover _mover) {
			mover = _mover;
		}
		public ReelsetMover Item {
			get { return mover; }
		}
	}
}
