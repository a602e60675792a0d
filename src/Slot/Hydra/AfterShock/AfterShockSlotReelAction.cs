/*
 * Provides a typed base for Hydra actions that run on an AfterShockSlotReel, along with one shake
 * action. Sealed overrides pass the untyped BeginAction, ContinueAction and FinishAction calls on
 * to the typed Fire, Update and End methods. Only BeginAction checks the parent type and throws
 * for anything else; the other two rely on the as-cast alone. The shake action does all its work
 * at begin, handing its stored timing and speed values to the reel's Shake.
 */
using UnityEngine;

using RENNOTIA;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot.Hydra.AfterShock {
	public abstract class AfterShockSlotReelAction : HydraAction {
		protected abstract void FireAction( AfterShockSlotReel pParent );
		protected abstract void UpdateAction( AfterShockSlotReel pParent );
		protected abstract void EndAction( AfterShockSlotReel pParent );

		public AfterShockSlotReelAction( float fStartTime, float fDuration ) : base( fStartTime, fDuration ) { }

		public sealed override void BeginAction( object pParent ) {
			// IsAssignableFrom also accepts subclasses of AfterShockSlotReel, so derived reels
			// pass the check.
			if( !( typeof( AfterShockSlotReel ).IsAssignableFrom( pParent.GetType() ) ) ) {
				throw new System.Exception( "This action requires a AfterShockSlotReel or subClass derived from." );
			}

			FireAction( pParent as AfterShockSlotReel );
		}

		public sealed override void ContinueAction( object pParent ) {
			UpdateAction( pParent as AfterShockSlotReel );
		}

		public sealed override void FinishAction( object pParent ) {
			EndAction( pParent as AfterShockSlotReel );
		}
	}



	public class AfterShockSlotReelActionQueueShake : AfterShockSlotReelAction {
		private float _fStartTime;
		private float _fShakeSymbolHeightMultiplier;
		private float _fShakePixelsToMovePerSecond;
		private float _fDuration;

		/// <summary>
		/// The start time and duration go both to the base action and to private copies, because
		/// Shake needs them again as arguments.
		/// </summary>
		public AfterShockSlotReelActionQueueShake( float fStartTime, float fShakeSymbolHeightMultiplier, float fShakePixelsToMovePerSecond, float fDuration ) : base( fStartTime, fDuration ) {
			_fStartTime = fStartTime;
			_fShakeSymbolHeightMultiplier = fShakeSymbolHeightMultiplier;
			_fShakePixelsToMovePerSecond = fShakePixelsToMovePerSecond;
			_fDuration = fDuration;
		}

		protected override void FireAction( AfterShockSlotReel pParent ) {
			pParent.Shake( _fStartTime, _fShakeSymbolHeightMultiplier, _fShakePixelsToMovePerSecond, _fDuration );
		}

		protected override void UpdateAction( AfterShockSlotReel pParent ) { }

		protected override void EndAction( AfterShockSlotReel pParent ) { }
	}
}
