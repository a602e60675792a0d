/*
 * Defines the shapes and display colours of 30 paylines for a 5-reel, 3-row grid. Each shape holds
 * one row value from 1 to 3 per reel, left to right, and the colour list holds 30 entries,
 * matching the shape count.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree
{
	public class HydraGPlusFiveByThree_30_PaylineConfig : PaylineConfiguration
	{

		public HydraGPlusFiveByThree_30_PaylineConfig ()
		{

		}

		protected override void SetPaylineShapes ()
		{
			// Each of the 30 entries has length 5, one value per reel.
			paylines = new int[30] [];

			paylines [0] = new int[5] { 2, 2, 2, 2, 2 }; 
			paylines [1] = new int[5] { 1, 1, 1, 1, 1 }; 
			paylines [2] = new int[5] { 3, 3, 3, 3, 3 }; 
			paylines [3] = new int[5] { 1, 2, 3, 2, 1 }; 
			paylines [4] = new int[5] { 3, 2, 1, 2, 3 }; 
			paylines [5] = new int[5] { 2, 1, 2, 3, 2 }; 
			paylines [6] = new int[5] { 2, 3, 2, 1, 2 }; 
			paylines [7] = new int[5] { 1, 1, 2, 3, 3 }; 
			paylines [8] = new int[5] { 3, 3, 2, 1, 1 }; 
			paylines [9] = new int[5] { 1, 2, 1, 2, 1 }; 
			paylines [10] = new int[5] { 3, 2, 3, 2, 3 }; 
			paylines [11] = new int[5] { 2, 1, 1, 1, 2 }; 
			paylines [12] = new int[5] { 2, 3, 3, 3, 2 }; 
			paylines [13] = new int[5] { 1, 2, 2, 2, 1 }; 
			paylines [14] = new int[5] { 3, 2, 2, 2, 3 }; 
			paylines [15] = new int[5] { 2, 2, 1, 2, 2 }; 
			paylines [16] = new int[5] { 2, 2, 3, 2, 2 }; 
			paylines [17] = new int[5] { 1, 3, 1, 3, 1 }; 
			paylines [18] = new int[5] { 3, 1, 3, 1, 3 }; 
			paylines [19] = new int[5] { 3, 1, 2, 1, 3 }; 
			paylines [20] = new int[5] { 1, 3, 2, 3, 1 }; 
			paylines [21] = new int[5] { 1, 3, 3, 3, 1 }; 
			paylines [22] = new int[5] { 3, 1, 1, 1, 3 }; 
			paylines [23] = new int[5] { 2, 1, 3, 1, 2 }; 
			paylines [24] = new int[5] { 2, 3, 1, 3, 2 }; 
			paylines [25] = new int[5] { 1, 1, 3, 1, 1 }; 
			paylines [26] = new int[5] { 3, 3, 1, 3, 3 }; 
			paylines [27] = new int[5] { 2, 1, 2, 1, 2 }; 
			paylines [28] = new int[5] { 2, 3, 2, 3, 2 }; 
			paylines [29] = new int[5] { 3, 3, 3, 2, 1 }; 


		}

		/// <summary>
		/// Colours are built from 0–255 channel values divided by 255 with full alpha, e.g. the
		/// first is (254/255, 160/255, 0) ≈ (0.996, 0.627, 0).
		/// </summary>
		protected override void SetPaylineColors ()
		{
			paylineColors = new PhantomColor[] { new PhantomColor (254f / 255f, 160f / 255f, 0f / 255f, 1f),
				new PhantomColor (232f / 255f, 81f / 255f, 28f / 255f, 1f),
				new PhantomColor (250f / 255f, 231f / 255f, 33f / 255f, 1f),
				new PhantomColor (1f, 1f / 255f, 0, 1f),
				new PhantomColor (245f / 255f, 231f / 255f, 11f / 255f, 1f),
				new PhantomColor (251f / 255f, 119f / 255f, 1f / 255f, 1f),
				new PhantomColor (1f, 210f / 255f, 18f / 255f, 1f),
				new PhantomColor (215f / 255f, 14f / 255f, 0, 1f),
				new PhantomColor (216f / 255f, 219f / 255f, 32f / 255f, 1f),
				new PhantomColor (169f / 255f, 0f / 255f, 0, 1f), 
				new PhantomColor (211f / 255f, 228f / 255f, 25f / 255f, 1f),
				new PhantomColor (197f / 255f, 89f / 255f, 4f / 255f, 1f),
				new PhantomColor (231f / 255f, 185f / 255f, 34f / 255f, 1f),
				new PhantomColor (227f / 255f, 95f / 255f, 1f / 255f, 1f),
				new PhantomColor (245f / 255f, 181f / 255f, 0, 1f),
				new PhantomColor (78f / 255f, 248f / 255f, 251f / 255f, 1f),
				new PhantomColor (168f / 255f, 22f / 255f, 238f / 255f, 1f),
				new PhantomColor (178f / 255f, 1f, 2f / 255f, 1f),
				new PhantomColor (210f / 255f, 8f / 255f, 166f / 255f, 1f),
				new PhantomColor (235f / 255f, 0f, 161f / 255f, 1f),
				new PhantomColor (111f / 255f, 243f / 255f, 5f / 255f, 1f),
				new PhantomColor (89f / 255f, 244f / 255f, 8f / 255f, 1f),
				new PhantomColor (1f, 42f / 255f, 250f / 255f, 1f),
				new PhantomColor (38f / 255f, 212f / 255f, 223f / 255f, 1f),
				new PhantomColor (32f / 255f, 103f / 255f, 225f / 255f, 1),
				new PhantomColor (150f / 255f, 238f / 255f, 21f / 255f, 1f),
				new PhantomColor (191f / 255f, 0f, 212f / 255f, 1f),
				new PhantomColor (19f / 255f, 240f / 255f, 201f / 255f, 1f),
				new PhantomColor (125f / 255f, 22f / 255f, 222f / 255f, 1f),
				new PhantomColor (43f / 255f, 188f / 255f, 138f / 255f, 1f)
			};

		}


	}




}
