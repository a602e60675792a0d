/*
 * Plays one exploding pays pass on the reels. It is configured first: special wild ids, the unique
 * id tables (sized by SetTotalNumberOfUniqueIDs before any Add call), and the per-type idle
 * animations. InitBonusRound then starts the effects and vanishes and returns the duration.
 * UpdateBonusRound and RenderBonusRound run each frame, and ShouldBonusEnd turns true at the
 * computed end time.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Cascading.ExplodingPays
{
	/// <summary>
	/// The explosion of one exploding pays pass: each special wild that explodes plays its
	/// activation (or its wild type's idle animation) at its place, then every destroyed place's
	/// symbol vanishes. The bonus ends when the vanishes are over.
	/// </summary>
	public class HydraExplodingPaysExplosionBonus
	{
		/// <summary>
		/// -1 means no wild type; both per-id tables stay empty until SetTotalNumberOfUniqueIDs
		/// sizes them.
		/// </summary>
		protected int[] iWildTypeForUniqueID = new int[0];
		protected AnimatingTileMap[] pAnim_ActivationForUniqueID = new AnimatingTileMap[0];
		/// <summary>
		/// Indexed by the calculator's WILD_TYPE_SQUARE, WILD_TYPE_CROSS and WILD_TYPE_X.
		/// </summary>
		protected AnimatingTileMap[] pAnim_WildIdleForType = new AnimatingTileMap[3];
		protected PhantomArrayList<PhantomSprite> pList_EffectSprites = new PhantomArrayList<PhantomSprite>();
		protected float fBonusEndTime;

		protected int[] iSpecialWildIDs = new int[0];

		/// <summary>
		/// The game's square, cross and X wilds, whose idle animations play when they explode.
		/// </summary>
		public void SetSpecialWildIDs(int iSquareWildID, int iCrossWildID, int iXWildID)
		{
			iSpecialWildIDs = new int[] { iSquareWildID, iCrossWildID, iXWildID };
		}

		protected int GetWildTypeForID(int iID)
		{
			// The special ids win over the table, and a negative special id never matches, so a
			// game's default -1 cannot claim the id -1: with special ids (4, -1, 9), id 9 gives
			// type 2, and id -1 falls through to the table check, which returns -1.
			for (int iType = 0; iType < iSpecialWildIDs.Length; iType++)
			{
				if (iSpecialWildIDs[iType] >= 0 && iSpecialWildIDs[iType] == iID)
					return iType;
			}
			return (iID >= 0 && iID < iWildTypeForUniqueID.Length) ? iWildTypeForUniqueID[iID] : -1;
		}

		public void SetTotalNumberOfUniqueIDs(int iTotal)
		{
			iWildTypeForUniqueID = new int[iTotal];
			pAnim_ActivationForUniqueID = new AnimatingTileMap[iTotal];
			for (int i = 0; i < iTotal; i++)
			{
				iWildTypeForUniqueID[i] = -1;
			}
		}

		public void AddUniqueIDAndCorrespondingWildType(int iUniqueID, int iWildType)
		{
			iWildTypeForUniqueID[iUniqueID] = iWildType;
		}

		public void AddUniqueIDActivationForID(int iUniqueID, AnimatingTileMap pAnim)
		{
			pAnim_ActivationForUniqueID[iUniqueID] = pAnim;
		}

		public void AddBlastingWildIdleAnimation(AnimatingTileMap pAnim) { pAnim_WildIdleForType[HydraExplodingPaysCalculator.WILD_TYPE_SQUARE] = pAnim; }

		public void AddShockingWildIdleAnimation(AnimatingTileMap pAnim) { pAnim_WildIdleForType[HydraExplodingPaysCalculator.WILD_TYPE_CROSS] = pAnim; }

		public void AddExplodingWildIdleAnimation(AnimatingTileMap pAnim) { pAnim_WildIdleForType[HydraExplodingPaysCalculator.WILD_TYPE_X] = pAnim; }

		/// <summary>
		/// Starts the pass at fTime: the wilds' effects, then the destroyed symbols vanish. Returns
		/// the time the bonus takes.
		/// </summary>
		public float InitBonusRound(float fTime, HydraReelSet pReelSet, bool[][] bArray_Destroyed, int[][] iArray_WildIDs, bool bInstaSpinsEnabled)
		{
			pList_EffectSprites.Clear();
			float fVanishStart = fTime;
			for (int iReel = 0; iReel < bArray_Destroyed.Length; iReel++)
			{
				for (int iRow = 1; iRow < bArray_Destroyed[iReel].Length; iRow++)
				{
					int iID = iArray_WildIDs[iReel][iRow];
					// An id's own activation comes first; without one, its wild type's idle
					// animation plays.
					AnimatingTileMap pAnim = iID < 0 || iID >= pAnim_ActivationForUniqueID.Length ? null : pAnim_ActivationForUniqueID[iID];
					if (pAnim == null && GetWildTypeForID(iID) >= 0)
					{
						pAnim = pAnim_WildIdleForType[GetWildTypeForID(iID)];
					}
					// With insta spins no effect plays and the vanish starts at fTime.
					if (pAnim != null && !bInstaSpinsEnabled)
					{
						PhantomSprite pSprite = new PhantomSprite();
						pSprite.CreateFromAnimatingTileMap(pAnim.Clone());
						pSprite.SetMidPosition(pReelSet.GetSymbolMidPosition(iReel, iRow));
						pSprite.QueueStartAnimation(fTime);
						pList_EffectSprites.Add(pSprite);
						fVanishStart = fTime + 500f;
					}
				}
			}
			fBonusEndTime = fVanishStart;
			for (int iReel = 0; iReel < bArray_Destroyed.Length; iReel++)
			{
				HydraCascadingSlotReel pReel = pReelSet.GetReel(iReel) as HydraCascadingSlotReel;
				pReel.SetReelCascadable(false);
				for (int iRow = 1; iRow < bArray_Destroyed[iReel].Length; iRow++)
				{
					if (bArray_Destroyed[iReel][iRow])
					{
						HydraCascadingSymbol pSymbol = pReel.slotSymbols[iRow] as HydraCascadingSymbol;
						pSymbol.SetShouldVanish(true);
						if (!bInstaSpinsEnabled)
						{
							// The end is the latest vanish finish: at fTime 1000 with one effect,
							// vanishing starts at 1500, and a VanishSymbol time of 300 makes the
							// end 1800 and the return 800. With insta spins the return is 0.
							fBonusEndTime = UnityEngine.Mathf.Max(fBonusEndTime, fVanishStart + pReel.VanishSymbol(fVanishStart, iRow));
						}
					}
				}
			}
			return fBonusEndTime - fTime;
		}

		public void UpdateBonusRound()
		{
			for (int i = 0; i < pList_EffectSprites.Size(); i++)
			{
				pList_EffectSprites.At(i).Update();
			}
		}

		public void RenderBonusRound()
		{
			for (int i = 0; i < pList_EffectSprites.Size(); i++)
			{
				pList_EffectSprites.At(i).Draw();
			}
		}

		public bool ShouldBonusEnd()
		{
			return PhantomUtil.PhantomGetTimeMS() >= fBonusEndTime;
		}
	}
}
