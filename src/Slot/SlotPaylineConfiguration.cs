/*
 * Holds payline shapes, colours and offsets for a slot game. The constructor calls the empty
 * InitPaylineShapes, InitPaylineColors and InitPaylineOffsets hooks in that order for a subclass
 * to fill.
 */
using UnityEngine;
namespace RENNOTIA.Foundation.Slot {
	public class SlotPaylineConfiguration {
		protected int[,] paylineShapes;
		protected int[][] paylineShapesZeroBased;
		protected float[] paylineOffsets;
		protected PhantomArrayList<PhantomColor> paylineColors = new PhantomArrayList<PhantomColor> ();

		/// <summary>
		/// These virtual calls run before a subclass constructor body, so the hooks see only its
		/// field initializers.
		/// </summary>
		public SlotPaylineConfiguration() {
			InitPaylineShapes ();
			InitPaylineColors ();
			InitPaylineOffsets ();
		}

		public virtual void InitPaylineShapes() {

		}

		public virtual void InitPaylineColors() {

		}

		public virtual void InitPaylineOffsets() {
			
		}


	    public virtual PhantomColor GetScatterPayboxColor() {
	        return new PhantomColor(0.98f, 0.0f, 0.482f, 1.0f);
	    }

		public virtual PhantomColor GetBonusPayboxColor() {
	        return new PhantomColor(0.992f, 0.549f, 0.0f, 1.0f);
	    }

		/// <summary>
		/// Only the payline index is checked, against GetNumberOfPaylines, which is 0 here; any
		/// payline outside gives row 1.
		/// </summary>
		public int GetRowForPaylineShape(int payline, int reel) {
	        if (payline >= 0 && payline < GetNumberOfPaylines()) {
	            return paylineShapes[payline, reel];
	        }
	        return (1);
	    }

		public PhantomColor GetPaylineColor(int payline) {
	        if(payline >= 0 && payline < paylineColors.Size()) {
	            return paylineColors[payline];
	        }
	        return(new PhantomColor(0.0f, 0.0f, 0.0f, 1.0f));
	    }

		public float GetPaylineOffset(int payline) {
			return(paylineOffsets[payline]);
		}


	    public virtual int GetNumberOfPaylines() {
	        return 0;
	    }

	    /// <summary>
	    /// Returns the stored array itself, so changes made by the caller show through.
	    /// </summary>
	    public int[] GetPaylineShapeForMathModel(int payline) {
	        return paylineShapesZeroBased[payline];
	    }

	}
}
