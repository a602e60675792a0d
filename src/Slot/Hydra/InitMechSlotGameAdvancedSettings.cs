/*
 * Builds randomized cosmetic results for three reels at construction: which wobble overlay graphic
 * each reel uses, a vertical offset for each reel, and, when seam options are on, which seam
 * texture replaces layer 0 of each reel's last overlay frame. The constructor's order is required:
 * wobble results must exist before SetUpFinalReelOverlays indexes by them, the maximum offset must
 * be set before InitOffsetResults draws from it, and the seam pools must be filled before
 * InitSeamOptionResults takes from them. Each of the three rolls compares a 1..100 chance against
 * TopEnd, Middle and Bottom percentages to choose none, one or two affected reels.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot.Hydra
{
	public class InitMechSlotGameAdvancedSettings
	{
		/// <summary>
		/// For a roll r: r &gt;= TopEnd means no reel is affected, Bottom &lt;= r &lt;= Middle
		/// means one reel, and any other value means two reels. With 40/39/6, the values 40..100
		/// give none (61%), 6..39 give one (34%) and 1..5 give two (5%).
		/// </summary>
		public int iPercentage_Wobble_TopEnd = 40;
		public int iPercentage_Wobble_Middle = 39;
		public int iPercentage_Wobble_Bottom = 6;
		public int iPercentage_Offset_TopEnd = 40;
		public int iPercentage_Offset_Middle = 39;
		public int iPercentage_Offset_Bottom = 6;
		public int iPercentage_Seam_TopEnd = 40;
		public int iPercentage_Seam_Middle = 39;
		public int iPercentage_Seam_Bottom = 6;
		/// <summary>
		/// Holds one wobble graphic index per reel (0 clean, 1 colour, 2 duplicate, as labelled in
		/// InitWobbleResults), read by reel position in SetUpFinalReelOverlays.
		/// </summary>
		PhantomArrayList<int> pList_WobbleGraphicToUse = new PhantomArrayList<int>();
		PhantomArrayList<int> pList_ShuffleListOfWobbles = new PhantomArrayList<int>();
		PhantomArrayList<int> pList_ShuffleListOfSeams = new PhantomArrayList<int>();
		float fMaximiumOffsetAmount;
		PhantomArrayList<float> pList_ReelOffsetAmounts = new PhantomArrayList<float>();
		PhantomSprite[][][] _pSprite_FinalMechOverlays = new PhantomSprite[3][][];//[ Reel ] [ Layer ] [Speed of frame]
		/// <summary>
		/// Clean and dirty seam pools that are consumed from the front; they stay empty unless seam
		/// options are on.
		/// </summary>
		PhantomArrayList<PhantomTexture> pList_CleanSeams = new PhantomArrayList<PhantomTexture>();
		PhantomArrayList<PhantomTexture> pList_DirtySeams = new PhantomArrayList<PhantomTexture>();

		public const int SEAM_ENUM_ONE = 0;
		public const int SEAM_ENUM_TWO = 1;
		public const int SEAM_ENUM_THREE = 2;
		public const int SEAM_ENUM_FOUR = 3;
		public const int SEAM_ENUM_FIVE = 4;
		public const int SEAM_ENUM_SIX = 5;
		public const int SEAM_ENUM_SEVEN = 6;
		public const int SEAM_ENUM_EIGHT = 7;

		public const float STANDARD_NORVATIX_SPEED = 0.0052f;
		public const float STANDARD_BOUNCE_ONE = 0.034722224f;
		public const float STANDARD_BOUNCE_TWO = -0.011111111f;
		public const float STANDARD_BOUNCE_THREE = 0.009722223f;
		public const float STANDARD_BOUNCE_PIXELS_PER_SECOND = 0.00020000001f;

		public InitMechSlotGameAdvancedSettings(float fSymbolHeight, AnimatingAEComposition[][][] ae_MechOverlays, PhantomArrayList<PhantomTexture> pListSeamz, bool bGameUsesSeamOptions, float fMaximumRandomYOffset = -1)
		{
			InitWobbleResults();
			SetupShuffledLists();
			SetUpFinalReelOverlays(ae_MechOverlays);
			// -1 means no value was given, so the maximum becomes one eighth of the symbol height;
			// for example, 160 gives 20. Passing -1 explicitly has the same effect.
			if(fMaximumRandomYOffset == -1){
				fMaximumRandomYOffset = fSymbolHeight/8;
			}
			fMaximiumOffsetAmount = fMaximumRandomYOffset;
			InitOffsetResults();
			if(bGameUsesSeamOptions){
				SetupSeams(pListSeamz);
			}
			InitSeamOptionResults(_pSprite_FinalMechOverlays, bGameUsesSeamOptions);	
		}

		public float MaximumRandomYOffset
		{
			get
			{
				return fMaximiumOffsetAmount;
			}
			set
			{
				fMaximiumOffsetAmount = value;
			}
		}

		/// <summary>
		/// Holds reel indices 0..2 in random order. The seam list holds its own copy in the same
		/// order, so taking from one leaves the other intact.
		/// </summary>
		private void SetupShuffledLists()
		{
			pList_ShuffleListOfWobbles.Add(0);
			pList_ShuffleListOfWobbles.Add(1);
			pList_ShuffleListOfWobbles.Add(2);
			pList_ShuffleListOfWobbles.Shuffle();
			pList_ShuffleListOfSeams = pList_ShuffleListOfWobbles.CreateCopy();
		}

		/// <summary>
		/// Takes and removes the first index. It holds three entries in all, so after three calls
		/// to this method there is nothing left to take.
		/// </summary>
		public int GetShuffledWobbleList()
		{
			int _i = pList_ShuffleListOfWobbles.At(0);
			pList_ShuffleListOfWobbles.RemoveAt(0);
			return _i;
		}

		int GetShuffledSeamList()
		{
			int _i = pList_ShuffleListOfSeams.At(0);
			pList_ShuffleListOfSeams.RemoveAt(0);
			return _i;
		}


		private void SetUpFinalReelOverlays(AnimatingAEComposition[][][] aeComp_MechOverlays)
		{
			//For Each Reel
			int i = 0;
			// Builds a 3 x 1 x 22 [reel][layer][frame] array. Each sprite comes from a clone of
			// the source frame for that reel's wobble graphic, so reels that share a graphic still
			// get separate copies. ae_MechOverlays needs every chosen graphic index with 22 frames
			// in layer 0.
			for(i = 0; i < _pSprite_FinalMechOverlays.Length;++i)
			{
				//for all layers
				_pSprite_FinalMechOverlays[i]= new PhantomSprite[1][];
				int n_Z = 0;
				for(n_Z = 0; n_Z < _pSprite_FinalMechOverlays[i].Length;++n_Z)
				{
					_pSprite_FinalMechOverlays[i][n_Z] = new PhantomSprite[22];
					//for all frames in the layer
					int t = 0;
					for(t = 0; t < _pSprite_FinalMechOverlays[i][n_Z].Length;++t)
					{
						_pSprite_FinalMechOverlays[i][n_Z][t] = new PhantomSprite();
						_pSprite_FinalMechOverlays[i][n_Z][t].CreateFromAnimatingTileMap(aeComp_MechOverlays[pList_WobbleGraphicToUse.At(i)][n_Z][t].Clone());
						// Logs once per reel, after its last frame is built.
						if(t == _pSprite_FinalMechOverlays[i][n_Z].Length-1)
						{
							Debug.Log("WOBBLE RESULT ON REEL "+(i+1) +" == "+pList_WobbleGraphicToUse.At(i));
						}
					}
				}
			}
		}

		private void InitWobbleResults()
		{
			// Random.Range with int arguments excludes the upper bound, so this gives 1..100.
			int i_Chance = UnityEngine.Random.Range(1,101);
			
			int i_Duplicate_GFX = 2;
			int i_Color_GFX = 1;
			int i_Clean_GFX = 0;
			//FIRST check will be for no wobbles
			if(i_Chance >=iPercentage_Wobble_TopEnd)
			{
				Debug.Log("WOBBLE AMOUNTS = NONE");
				pList_WobbleGraphicToUse.Add(i_Clean_GFX);
				pList_WobbleGraphicToUse.Add(i_Clean_GFX);
				pList_WobbleGraphicToUse.Add(i_Clean_GFX);
			}
			else if(i_Chance <= iPercentage_Wobble_Middle && i_Chance >= iPercentage_Wobble_Bottom)
			{
				Debug.Log("WOBBLE AMOUNTS = 1 Wobble On 1 Reel");
				// Gives 0 or 1, an even choice between the duplicate graphic and the colour
				// graphic for the single wobbling reel.
				int nRand = UnityEngine.Random.Range(0, 2);
				if(nRand == 0)
				{
					//IDENTICAL REELS
					pList_WobbleGraphicToUse.Add(i_Clean_GFX);
					pList_WobbleGraphicToUse.Add(i_Clean_GFX);
					pList_WobbleGraphicToUse.Add(i_Duplicate_GFX);
					// Shuffling moves the non-clean graphic to a random reel.
					ShuffleWobbleList();
				}
				else
				{
					//NON IDENTICAL REELS
					pList_WobbleGraphicToUse.Add(i_Clean_GFX);
					pList_WobbleGraphicToUse.Add(i_Clean_GFX);
					pList_WobbleGraphicToUse.Add(i_Color_GFX);
					ShuffleWobbleList();
				}
			}
			else
			{
				Debug.Log("WOBBLE AMOUNTS = 2 Wobbles On 2 Reels");
				pList_WobbleGraphicToUse.Add(i_Clean_GFX);
				pList_WobbleGraphicToUse.Add(i_Color_GFX);
				pList_WobbleGraphicToUse.Add(i_Duplicate_GFX);
				ShuffleWobbleList();
			}
		}

		private void ShuffleWobbleList()
		{
			pList_WobbleGraphicToUse.Shuffle();
		}

		private void InitOffsetResults()
		{
			int i_Chance = UnityEngine.Random.Range(1,101);

			float i_Clean_Offset = 0f;
			// Both candidate offsets are drawn on every call, even when unused, from the inclusive
			// float range [-max, max].
			float offsetThisReel_Main = UnityEngine.Random.Range(-fMaximiumOffsetAmount, fMaximiumOffsetAmount);
			float offsetThisOtherReel_Secondary = UnityEngine.Random.Range(-fMaximiumOffsetAmount, fMaximiumOffsetAmount);
			if(i_Chance >=iPercentage_Offset_TopEnd)
			{
				Debug.Log("OFFSET =  NO OFFSETS AT ALL");
				pList_ReelOffsetAmounts.Add(i_Clean_Offset);
				pList_ReelOffsetAmounts.Add(i_Clean_Offset);
				pList_ReelOffsetAmounts.Add(i_Clean_Offset);
			}
			else if(i_Chance <= iPercentage_Offset_Middle && i_Chance >= iPercentage_Offset_Bottom)
			{
				Debug.Log("OFFSET =  1 OFFSET ON 1 REEL");

				pList_ReelOffsetAmounts.Add(offsetThisReel_Main);
				pList_ReelOffsetAmounts.Add(i_Clean_Offset);
				pList_ReelOffsetAmounts.Add(i_Clean_Offset);
				
				// Shuffling places the nonzero offset on a random reel, and the list always ends
				// up holding three entries indexed by reel.
				pList_ReelOffsetAmounts.Shuffle();
			}
			else
			{
				Debug.Log("OFFSET =  2 OFFSETS ON 2 REELS");
				pList_ReelOffsetAmounts.Add(offsetThisReel_Main);
				pList_ReelOffsetAmounts.Add(offsetThisOtherReel_Secondary);
				pList_ReelOffsetAmounts.Add(i_Clean_Offset);

				pList_ReelOffsetAmounts.Shuffle();
			}
		}

		/// <summary>
		/// iReel must be 0..2. The list is not consumed, so repeated calls return the same value.
		/// </summary>
		public float GetReelOffsetAmount(int iReel)
		{
			float _offset = pList_ReelOffsetAmounts.At(iReel);
			Debug.Log("OFFSET RESULT = " + _offset);
			return _offset;
		}

		/// <summary>
		/// pListSeamz needs at least eight textures: entries 0..2 form the clean pool and entries
		/// 3..7 form the dirty pool. Each pool is shuffled so that taking from the front picks at
		/// random.
		/// </summary>
		private void SetupSeams(PhantomArrayList<PhantomTexture> pListSeamz)
		{
			pList_DirtySeams = new PhantomArrayList<PhantomTexture>();
			pList_CleanSeams = new PhantomArrayList<PhantomTexture>();
			int i = 0;
			for(i = 0; i < 3; ++i)
			{
				pList_CleanSeams.Add(pListSeamz.At(i));
			}

			for(i = 3; i < 8; ++i)
			{
				pList_DirtySeams.Add(pListSeamz.At(i));
			}
			
			pList_DirtySeams.Shuffle();
			pList_CleanSeams.Shuffle();
		}

		/// <summary>
		/// Each call consumes one clean texture; the pool of three matches the most that any
		/// outcome takes.
		/// </summary>
		PhantomSprite GetRandomCleanSeam()
		{
			PhantomTexture _i = pList_CleanSeams.At(0);
			PhantomSprite pSprite_AE = new PhantomSprite();
			pSprite_AE.CreateFromPhantomTexture(_i);
			pList_CleanSeams.RemoveAt(0);
			return pSprite_AE;
		}

		PhantomSprite GetRandomDirtySeam()
		{
			PhantomTexture _i = pList_DirtySeams.At(0);
			PhantomSprite pSprite_AE = new PhantomSprite();
			pSprite_AE.CreateFromPhantomTexture(_i);
			pList_DirtySeams.RemoveAt(0);
			return pSprite_AE;
		}

		private void InitSeamOptionResults(PhantomSprite[][][] reelStripOverlaysIn, bool bGameUsesSeamOptions)
		{
			int i_Chance = UnityEngine.Random.Range(1,101);
			
			
			int i_FirstMechanicalLayer = 0;

			int i_layer = i_FirstMechanicalLayer;
			// Stores the overlays passed in, which the constructor supplies as this same field's
			// array.
			_pSprite_FinalMechOverlays = reelStripOverlaysIn;
			
			if(bGameUsesSeamOptions)
			{
				// The seam list hands out each reel index once, so the three replacements land on
				// three different reels. Each replacement goes to layer 0 of frame 21, the last of
				// the 22 frames.
				if(i_Chance >=iPercentage_Seam_TopEnd)
				{
					
					Debug.Log("SEAM RESULTS = NO TAPE OR TEARS SHOULD BE CLEAN");
					
					//all get clean tear layer
					_pSprite_FinalMechOverlays[GetShuffledSeamList()][0][21].GetAEComp().ReplaceLayerWithPhantomSprite(i_layer, GetRandomCleanSeam(), false);
					_pSprite_FinalMechOverlays[GetShuffledSeamList()][0][21].GetAEComp().ReplaceLayerWithPhantomSprite(i_layer, GetRandomCleanSeam(), false);
					_pSprite_FinalMechOverlays[GetShuffledSeamList()][0][21].GetAEComp().ReplaceLayerWithPhantomSprite(i_layer, GetRandomCleanSeam(), false);
					
				}
				else if(i_Chance <= iPercentage_Seam_Middle && i_Chance >= iPercentage_Seam_Bottom)
				{
					//THERE WILL BE TAPE / TEAR ON 1 REEL
					Debug.Log("SEAM RESULTS = 1 REEL HAS TAPE / TEARS");
					
					_pSprite_FinalMechOverlays[GetShuffledSeamList()][0][21].GetAEComp().ReplaceLayerWithPhantomSprite(i_layer, GetRandomCleanSeam(), false);
					_pSprite_FinalMechOverlays[GetShuffledSeamList()][0][21].GetAEComp().ReplaceLayerWithPhantomSprite(i_layer, GetRandomCleanSeam(), false);
					_pSprite_FinalMechOverlays[GetShuffledSeamList()][0][21].GetAEComp().ReplaceLayerWithPhantomSprite(i_layer, GetRandomDirtySeam(), false);
					
				}
				else
				{
					//THERE WILL BE TAPE /TEAR ON 2 REELS
					Debug.Log("SEAM RESULTS = 2 REELS HAVE TAPE / TEARS");

					_pSprite_FinalMechOverlays[GetShuffledSeamList()][0][21].GetAEComp().ReplaceLayerWithPhantomSprite(i_layer, GetRandomCleanSeam(), false);
					_pSprite_FinalMechOverlays[GetShuffledSeamList()][0][21].GetAEComp().ReplaceLayerWithPhantomSprite(i_layer, GetRandomDirtySeam(), false);
					_pSprite_FinalMechOverlays[GetShuffledSeamList()][0][21].GetAEComp().ReplaceLayerWithPhantomSprite(i_layer, GetRandomDirtySeam(), false);
				}
			}
		}

		/// <summary>
		/// Returns the array built here, including any replaced seam layers, not a copy.
		/// </summary>
		public PhantomSprite[][][] ReturnAlteredMechanicalOverlays()
		{
			return _pSprite_FinalMechOverlays;
		}
	}
}
