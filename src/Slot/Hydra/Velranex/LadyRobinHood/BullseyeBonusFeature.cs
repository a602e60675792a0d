using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.LadyRobinHood
{
	/// <summary>
	/// The free games' bullseye: arrows shot at the targets of reels 2 to 5 break into shield
	/// pieces. A shield (index 1 to 4, reels 2 to 5) is completed by its four pieces, one a back
	/// arrow, or at once by a bullseye (a front arrow); a completed shield turns its reel wild.
	/// </summary>
	public class BullseyeBonusFeature
	{
		private const int FIRST_SHIELD = 1;
		private const int ARROW_VARIANTS = 4;

		/// <summary>
		/// Indexed by shield 1 to 4; index 0 (reel 1) never completes.
		/// </summary>
		public bool[] bIsShieldCompleted = new bool[LadyRobinHoodSlotEnums.SHIELD_MARKER_COUNT];

		private LadyRobinHoodAssetMap pAssetMap;
		private int[] iShieldPieces = new int[LadyRobinHoodSlotEnums.SHIELD_MARKER_COUNT];
		private int iArrowsWaiting;

		private PhantomSprite[] pSprites_ArrowsIn = new PhantomSprite[LadyRobinHoodSlotEnums.ARROW_ANIM_ZCOUNT];
		private PhantomSprite[] pSprites_ArrowsOut = new PhantomSprite[LadyRobinHoodSlotEnums.ARROW_ANIM_ZCOUNT];
		private PhantomSprite[] pSprites_Sparks = new PhantomSprite[LadyRobinHoodSlotEnums.SHIELD_MARKER_COUNT];
		private PhantomSprite[] pSprites_BullseyeSparks = new PhantomSprite[LadyRobinHoodSlotEnums.SHIELD_MARKER_COUNT];
		private PhantomSprite[] pSprites_LockedMarkers = new PhantomSprite[LadyRobinHoodSlotEnums.SHIELD_MARKER_COUNT];
		private PhantomSprite[] pSprites_GoldRings = new PhantomSprite[LadyRobinHoodSlotEnums.GOLDEN_RING_COUNT];
		private PhantomSprite pSprite_ShieldMarkers = new PhantomSprite();
		private List<PhantomSprite> pList_AllSprites = new List<PhantomSprite>();

		// The arrow variant each reel's next arrow takes, reshuffled every free games.
		private List<int>[] pList_ArrowVariants = new List<int>[LadyRobinHoodSlotEnums.NUM_OF_REELS];

		public BullseyeBonusFeature(LadyRobinHoodAssetMap assetMap)
		{
			pAssetMap = assetMap;
			CoordLoader coords = pAssetMap.coordLoader_LRH;

			for (int i = 0; i < LadyRobinHoodSlotEnums.ARROW_ANIM_ZCOUNT; i++)
			{
				pSprites_ArrowsIn[i] = NewSprite(coords.GetMidPoint(LadyRobinHoodSlotEnums.COORDS_ArrowIn));
				pSprites_ArrowsIn[i].CreateFromTileMap(pAssetMap.pTileMaps_Arrows_In[i]);
				pSprites_ArrowsOut[i] = NewSprite(coords.GetMidPoint(LadyRobinHoodSlotEnums.COORDS_ArrowOut));
				pSprites_ArrowsOut[i].CreateFromTileMap(pAssetMap.pTileMaps_Arrows_Out[i]);
			}
			for (int i = 0; i < LadyRobinHoodSlotEnums.SHIELD_MARKER_COUNT; i++)
			{
				pSprites_Sparks[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAssetMap.pAEC_ArrowSparks[i], new PhantomPoint(0.5f, 0.5f), 0f);
				pSprites_BullseyeSparks[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAssetMap.pAEC_BullsEyeSparks[i], new PhantomPoint(0.5f, 0.5f), 0f);
				pSprites_LockedMarkers[i] = NewSprite(coords.GetMidPoint(LadyRobinHoodSlotEnums.COORDS_Maker_1 + System.Math.Max(i - FIRST_SHIELD, 0)));
				pSprites_LockedMarkers[i].CreateFromAnimatingTileMap(pAssetMap.pAnims_LockedMarkers[i]);
				pList_AllSprites.Add(pSprites_Sparks[i]);
				pList_AllSprites.Add(pSprites_BullseyeSparks[i]);
			}
			for (int i = 0; i < LadyRobinHoodSlotEnums.GOLDEN_RING_COUNT; i++)
			{
				pSprites_GoldRings[i] = NewSprite(coords.GetMidPoint(LadyRobinHoodSlotEnums.COORDS_GoldRing));
				pSprites_GoldRings[i].CreateFromAnimatingTileMap(pAssetMap.pAnims_GoldRings[i]);
			}
			pSprite_ShieldMarkers.CreateFromTileMap(pAssetMap.pTileMap_ShieldMarkers);
			pSprite_ShieldMarkers.SetMidPosition(coords.GetMidPoint(LadyRobinHoodSlotEnums.COORDS_WhiteMarker));

			ShuffleAndCreateEnumsForArrowAnimations();
			InitializeEverythingAgain();
		}

		private PhantomSprite NewSprite(PhantomPoint pMid)
		{
			PhantomSprite pSprite = new PhantomSprite();
			pSprite.SetMidPosition(pMid);
			pList_AllSprites.Add(pSprite);
			return pSprite;
		}

		/// <summary>
		/// Targets 0 to 3 take one arrow on reels 2 to 5 (a back piece); 4 and on are the
		/// bullseyes of reels 2 to 5 (the front arrows).
		/// </summary>
		private static bool IsBullseyeTarget(int iTarget)
		{
			return iTarget >= LadyRobinHoodSlotEnums.TARGET_STATE_FOUR_ARROWS_REEL_TWO;
		}

		private static int GetShieldOfTarget(int iTarget)
		{
			return (iTarget % LadyRobinHoodSlotEnums.GOLDEN_RING_COUNT) + FIRST_SHIELD;
		}

		public void ShuffleAndCreateEnumsForArrowAnimations()
		{
			for (int r = 0; r < pList_ArrowVariants.Length; r++)
			{
				pList_ArrowVariants[r] = new List<int>();
				for (int v = 0; v < ARROW_VARIANTS; v++)
				{
					pList_ArrowVariants[r].Insert(UnityEngine.Random.Range(0, pList_ArrowVariants[r].Count + 1), v);
				}
			}
		}

		/// <summary>
		/// A bullseye takes the bullseye arrow of its reel (A_A to A_D for reels 2 to 5); a back
		/// arrow takes the next of its reel's shuffled variants (B to E for reels 2 to 5).
		/// </summary>
		public int GetArrowAnimEnumFromTargetLocation(int iTarget)
		{
			int iShield = GetShieldOfTarget(iTarget);
			if (IsBullseyeTarget(iTarget))
			{
				return LadyRobinHoodSlotEnums.ARROW_ANIM_A_A_BULLSEYE + iShield - FIRST_SHIELD;
			}
			List<int> variants = pList_ArrowVariants[iShield];
			int iVariant = variants[0];
			variants.RemoveAt(0);
			variants.Add(iVariant);
			return LadyRobinHoodSlotEnums.ARROW_ANIM_B_A_REEL2 + (iShield - FIRST_SHIELD) * ARROW_VARIANTS + iVariant;
		}

		public void ShootArrowOnThisArrowEnum(int iArrow, float fTime)
		{
			iArrowsWaiting++;
			PhantomSprite pArrow = pSprites_ArrowsIn[iArrow];
			pArrow.QueueFade(fTime, 0f, 1f, 0f);
			pArrow.QueuePlaySound(fTime, iArrow < LadyRobinHoodSlotEnums.ARROW_ANIM_B_A_REEL2 ? pAssetMap.pSample_LRH_SFX_Arrow3_Bullseye : pAssetMap.pSample_LRH_SFX_Arrow1);
		}

		public void QueueArrowToDissolve(int iArrow, float fTime)
		{
			pSprites_ArrowsIn[iArrow].QueueFade(fTime, 1f, 0f, 250f);
			PhantomSprite pOut = pSprites_ArrowsOut[iArrow];
			pOut.QueueFade(fTime, 0f, 1f, 0f);
			pOut.QueuePlaySound(fTime, iArrow < LadyRobinHoodSlotEnums.ARROW_ANIM_B_A_REEL2 ? pAssetMap.pSample_LRH_SFX_ArrowBurn_Bullseye : pAssetMap.pSample_LRH_SFX_ArrowBurn);
			pOut.QueueFade(fTime + 750f, 1f, 0f, 250f);
		}

		public void QueueSparkAnimation(int iTarget, float fTime)
		{
			int iShield = GetShieldOfTarget(iTarget);
			PhantomSprite pSpark = IsBullseyeTarget(iTarget) ? pSprites_BullseyeSparks[iShield] : pSprites_Sparks[iShield];
			float fDuration = pSpark.GetAEComp().GetAnimationDuration();
			pSpark.QueueFade(fTime, 0f, 1f, 0f);
			pSpark.QueueStartAnimation(fTime);
			pSpark.QueueFade(fTime + fDuration, 1f, 0f, 0f);
		}

		/// <summary>
		/// A back arrow adds one piece to the shield, a bullseye all that it lacks; the fourth
		/// piece locks the shield.
		/// </summary>
		public void AddAShieldPiece(int iShield, float fTime, bool bBullseye)
		{
			if (iArrowsWaiting > 0)
			{
				iArrowsWaiting--;
			}
			if (iShield < FIRST_SHIELD || iShield >= bIsShieldCompleted.Length || bIsShieldCompleted[iShield])
			{
				return;
			}
			iShieldPieces[iShield] = bBullseye ? LadyRobinHoodSlotEnums.SHIELD_PIECE_COUNT : iShieldPieces[iShield] + 1;
			PhantomSprite pMarker = pSprites_LockedMarkers[iShield];
			if (iShieldPieces[iShield] >= LadyRobinHoodSlotEnums.SHIELD_PIECE_COUNT)
			{
				bIsShieldCompleted[iShield] = true;
				pMarker.QueueFade(fTime, 0f, 1f, 0f);
				pMarker.QueueStartAnimation(fTime);
				pMarker.QueuePlaySound(fTime, pAssetMap.pSample_LRH_SFX_ShieldMarkerLock);
			}
			else
			{
				pMarker.QueuePlaySound(fTime, iShieldPieces[iShield] == 1 ? pAssetMap.pSample_LRH_SFX_ShieldMarker1 : pAssetMap.pSample_LRH_SFX_ShieldMarker2);
			}
		}

		/// <summary>
		/// The pieces of the arrows shot that have not yet reached their shields.
		/// </summary>
		public int GetTotalNumberOfShieldPiecesLeftOver()
		{
			return iArrowsWaiting;
		}

		public void QueueGoldRingAnimation(int iRing, float fTime)
		{
			PhantomSprite pRing = pSprites_GoldRings[iRing];
			pRing.QueueFade(fTime, 0f, 1f, 0f);
			pRing.QueueStartAnimation(fTime);
		}

		// Hides every sprite of the feature again.
		public void InitializeEverythingAgain()
		{
			foreach (PhantomSprite pSprite in pList_AllSprites)
			{
				pSprite.ClearActionsQueue();
				pSprite.SetFadeLevel(0f);
			}
		}

		public void ResetBullseyeBonusFeature()
		{
			for (int i = 0; i < bIsShieldCompleted.Length; i++)
			{
				bIsShieldCompleted[i] = false;
				iShieldPieces[i] = 0;
			}
			iArrowsWaiting = 0;
			InitializeEverythingAgain();
		}

		// The shields show in the free games only.
		public void Draw(bool bDoingFreeSpins)
		{
			foreach (PhantomSprite pSprite in pList_AllSprites)
			{
				pSprite.Update();
			}
			if (!bDoingFreeSpins)
			{
				return;
			}
			pSprite_ShieldMarkers.Draw();
			foreach (PhantomSprite pSprite in pList_AllSprites)
			{
				pSprite.Draw();
			}
		}
	}
}
