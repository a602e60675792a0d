/*
 * Runs the hot hot super respin as a pre-pay bonus and draws its locks, fire and flame effects.
 * AddPrePayBonusRoundsToQueue queues the bonus when reel 0 shows lockables in every visible row;
 * InitBonus then locks the symbols showing, and UpdateHHSR steps a sub-state machine through the
 * trigger pause, the respins, and the flame's entry and exit before calling CheckPayoutStatus. The
 * lock flags, locked symbol indexes and sprite grids are indexed [reel][row - 1] and are shared by
 * the lock, restore, clear and render methods, so InitPhantomSprites must have built them before
 * any of those runs. The pauses rest on the action queue of an undrawn timer sprite.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.HotHotSuperRespin
{
	/// <summary>
	/// HD base of the hot hot super respin games. When the first reel lands filled with lockable
	/// symbols, the hot hot super respin (bonus BONUS_HHSR) runs before the pay: every lockable
	/// symbol on the reels locks in place, the reels respin twice, each respin locking the
	/// lockables it lands, and the line pays are taken from the reels as they stand at the end.
	/// Runs of lockable symbols on a reel are framed by fire on any other spin.
	/// </summary>
	public abstract class HydraHHSRSlotGameHD : HydraGPlusFiveByThreeSlotGameHD
	{
		/// <summary>
		/// Made in InitializeAssetMaps; InitPhantomSprites reads its flame particle system, so it
		/// has to be loaded by then.
		/// </summary>
		protected HydraHotHotSuperRespinAssetMapHD pAssetMap_HotHotSuperRespin;

		/// <summary>
		/// Bonus symbol landing animations, one for each of the first BONUS_REELS_COUNT reels.
		/// </summary>
		protected PhantomSprite[] pSprites_BonusLanding = new PhantomSprite[HydraHHSRSlotEnumsHD.BONUS_REELS_COUNT];

		/// <summary>
		/// Indexed [reel][row - 1]: the locked symbol graphics and fire overlays of the visible rows.
		/// </summary>
		protected PhantomSprite[][] pSprites_LockedSymbols;
		/// <summary>
		/// Only the entry at the first row of a lockable run holds a fire effect; the other rows of
		/// that run stay empty.
		/// </summary>
		protected PhantomSprite[][] pSprites_FireOverlays;
		/// <summary>
		/// The lock flag of each visible position, with the symbol it was locked on; the indexes
		/// are read only where the flag is set.
		/// </summary>
		protected bool[][] bLockedSymbols;
		protected int[][] iLockedSymbolIndexes;

		/// <summary>
		/// Set up to appear after the last respin, then swapped to the exit particle system.
		/// </summary>
		protected PhantomSprite pSprite_Flamey;
		/// <summary>
		/// Never drawn: its queued sounds and dummy actions act as the timer the sub-states wait on
		/// through ActionsComplete.
		/// </summary>
		protected PhantomSprite pSprite_HHSRTimer = new PhantomSprite();

		protected int m_eHHSRSubState = HydraHHSRSlotEnumsHD.SUBSTATE_INITIAL_STATE;
		/// <summary>
		/// Respins finished in the current bonus, compared against HHSR_RESPIN_COUNT.
		/// </summary>
		protected int iHHSRRespinsDone;

		/// <summary>
		/// After the first landing iHHSRRespinsDone is 1, below 2, so the reels spin again; after
		/// the second it is 2 and the flame starts.
		/// </summary>
		public const int HHSR_RESPIN_COUNT = 2;

		protected HydraHHSRSlotGameHD()
		{
		}

		/// <summary>
		/// The tile map drawn over a locked symbol of the given reel set.
		/// </summary>
		protected abstract PhantomTileMap GetLockedSymbolTileMap(int iSetID);

		/// <summary>
		/// Whether a symbol of this index locks during the respin (and fills a reel to trigger it).
		/// </summary>
		protected abstract bool GetIsSymbolLockable(int iSymbolIndex);

		/// <summary>
		/// Compared with each landed row in HandleReelLandedEvent to place the landing animation.
		/// </summary>
		protected abstract int GetBonusSymbolIndex();

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			pAssetMap_HotHotSuperRespin = new HydraHotHotSuperRespinAssetMapHD(atlas);
			// Registering the map with the manager loads it along with the game's other maps.
			assetMapManager.Add(pAssetMap_HotHotSuperRespin);
		}

		public override HydraSlotCelebrations GetNewSlotCelebrationsInstance()
		{
			return new HydraHHSRSlotCelebrationsHD(m_bShowAsCash);
		}

		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();

			// Sized from iNumberOfReels and iNumberOfRows, so both must be set before this runs.
			pSprites_LockedSymbols = new PhantomSprite[iNumberOfReels][];
			pSprites_FireOverlays = new PhantomSprite[iNumberOfReels][];
			bLockedSymbols = new bool[iNumberOfReels][];
			iLockedSymbolIndexes = new int[iNumberOfReels][];
			for (int i = 0; i < iNumberOfReels; i++)
			{
				pSprites_LockedSymbols[i] = new PhantomSprite[iNumberOfRows];
				pSprites_FireOverlays[i] = new PhantomSprite[iNumberOfRows];
				bLockedSymbols[i] = new bool[iNumberOfRows];
				iLockedSymbolIndexes[i] = new int[iNumberOfRows];
				for (int j = 0; j < iNumberOfRows; j++)
				{
					pSprites_LockedSymbols[i][j] = new PhantomSprite();
					// Starts invisible with the main set's tile map; LockLandedSymbols rebuilds it
					// from the reel set in use when it locks.
					pSprites_LockedSymbols[i][j].CreateFromTileMap(GetLockedSymbolTileMap(HydraHHSRSlotEnumsHD.REEL_SET_MAIN));
					pSprites_LockedSymbols[i][j].SetFadeLevel(0f);
					// Stays empty until SetupParticleOverlays gives it a particle system.
					pSprites_FireOverlays[i][j] = new PhantomSprite();
				}
			}

			pSprite_Flamey = new PhantomSprite();
			pSprite_Flamey.CreateFromParticleSystem(pAssetMap_HotHotSuperRespin.pParticleSystem_FlameyAppearsAndLoops);
			pSprite_Flamey.SetMidPosition(new PhantomPoint(0.5f, 0.5f));
		}

		#region Lockables

		/// <summary>
		/// True when every visible row of the reel holds a lockable symbol.
		/// </summary>
		protected bool GetIsReelFilledWithLockables(int iSetID, int iReelID)
		{
			HydraReelSet pReelSet = pListReelSets.At(iSetID);
			// Visible rows run 1 to iNumberOfRows in the reel set, matching the row - 1 indexing
			// of the arrays.
			for (int j = 1; j <= iNumberOfRows; j++)
			{
				if (!GetIsSymbolLockable(pReelSet.GetSymbolImageIndex(iReelID, j)))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Frames each run of lockable symbols on a reel with the fire of its height: a single
		/// symbol gets the one-tall fire of its row, a longer run the fire of that many rows.
		/// </summary>
		protected virtual void SetupParticleOverlays()
		{
			int iSetID = GetAppropriateReelSet();
			HydraReelSet pReelSet = pListReelSets.At(iSetID);
			float fTime = PhantomUtil.PhantomGetTimeMS();
			// Clearing first keeps fire from the previous reels from lingering where no run now
			// starts.
			ClearParticleOverlays();

			for (int i = 0; i < iNumberOfReels; i++)
			{
				// Example with four rows, lockable on rows 1, 2 and 4: rows 1 and 2 give a run of
				// 2 in sprite [i][0] with the 2-tall fire centred between them; row 3 is skipped;
				// row 4 gives a run of 1 in sprite [i][3] with that row's 1-tall fire.
				int j = 1;
				while (j <= iNumberOfRows)
				{
					if (!GetIsSymbolLockable(pReelSet.GetSymbolImageIndex(i, j)))
					{
						j++;
						continue;
					}
					int iFirstRow = j;
					while (j <= iNumberOfRows && GetIsSymbolLockable(pReelSet.GetSymbolImageIndex(i, j)))
					{
						j++;
					}
					int iRunLength = j - iFirstRow;
					PhantomPoint pTop = pReelSet.GetSymbolMidPosition(i, iFirstRow);
					PhantomPoint pBottom = pReelSet.GetSymbolMidPosition(i, j - 1);
					PhantomSprite pSprite = pSprites_FireOverlays[i][iFirstRow - 1];
					pSprite.CreateFromParticleSystem(GetFireParticleSystem(i, iFirstRow - 1, iRunLength));
					pSprite.SetMidPosition(new PhantomPoint((pTop.x + pBottom.x) * 0.5f, (pTop.y + pBottom.y) * 0.5f));
					pSprite.SetFadeLevel(1f);
					// With insta spins the fire is set visible but its animation is not started.
					if (!bInstaSpinsEnabled)
					{
						pSprite.QueueStartAnimation(fTime);
					}
				}
			}
		}

		protected virtual NewPhantomParticleSystem GetFireParticleSystem(int iReelID, int iRow, int iRunLength)
		{
			switch (iRunLength)
			{
				case 1: return pAssetMap_HotHotSuperRespin.pParticleSystem_FireReels1Tall[iReelID][iRow];
				case 2: return pAssetMap_HotHotSuperRespin.pParticleSystem_FireReels2Tall[iReelID];
				case 3: return pAssetMap_HotHotSuperRespin.pParticleSystem_FireReels3Tall[iReelID];
				// A run of four or more rows takes the 4-tall fire.
				default: return pAssetMap_HotHotSuperRespin.pParticleSystem_FireReels4Tall[iReelID];
			}
		}

		protected virtual void ClearParticleOverlays()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			for (int i = 0; i < iNumberOfReels; i++)
			{
				for (int j = 0; j < iNumberOfRows; j++)
				{
					// Emptying the queue first stops any start still pending from running after
					// the stop.
					pSprites_FireOverlays[i][j].ClearActionsQueue();
					pSprites_FireOverlays[i][j].QueueStopAnimation(fTime);
					pSprites_FireOverlays[i][j].QueueKillParticles(fTime);
					pSprites_FireOverlays[i][j].SetFadeLevel(0f);
				}
			}
		}

		/// <summary>
		/// Locks every lockable symbol now showing that is not locked yet; returns how many locked.
		/// </summary>
		protected virtual int LockLandedSymbols()
		{
			// Works on whichever reel set is in use, so free spins lock too.
			int iSetID = GetAppropriateReelSet();
			HydraReelSet pReelSet = pListReelSets.At(iSetID);
			float fTime = PhantomUtil.PhantomGetTimeMS();
			int iNewlyLocked = 0;

			for (int i = 0; i < iNumberOfReels; i++)
			{
				for (int j = 0; j < iNumberOfRows; j++)
				{
					// j + 1 turns the array row into the reel set's visible row.
					int iSymbol = pReelSet.GetSymbolImageIndex(i, j + 1);
					// Already locked positions are skipped, so a position is counted once and the
					// return value is only the new locks.
					if (!bLockedSymbols[i][j] && GetIsSymbolLockable(iSymbol))
					{
						bLockedSymbols[i][j] = true;
						iLockedSymbolIndexes[i][j] = iSymbol;
						iNewlyLocked++;
						pSprites_LockedSymbols[i][j].CreateFromTileMap(GetLockedSymbolTileMap(iSetID));
						pSprites_LockedSymbols[i][j].SetMidPosition(pReelSet.GetSymbolMidPosition(i, j + 1));
						pSprites_LockedSymbols[i][j].SetFadeLevel(1f);
					}
				}
			}

			// The douse sound plays only when a new symbol locked, and not with insta spins.
			if (iNewlyLocked > 0 && !bInstaSpinsEnabled)
			{
				pSprite_HHSRTimer.QueuePlaySound(fTime, pAssetMap_HotHotSuperRespin.pSample_hhp_douse1);
			}
			return iNewlyLocked;
		}

		/// <summary>
		/// After a respin, the locked positions show again the symbols that were locked there.
		/// </summary>
		protected virtual void RestoreLockedSymbols()
		{
			// Called after a respin lands and before LockLandedSymbols, so the locked positions
			// show their locked symbols again and the pay reads the reels with every lock in
			// place.
			HydraReelSet pReelSet = pListReelSets.At(GetAppropriateReelSet());
			for (int i = 0; i < iNumberOfReels; i++)
			{
				for (int j = 0; j < iNumberOfRows; j++)
				{
					if (bLockedSymbols[i][j])
					{
						pReelSet.SetSymbolType(i, j + 1, iLockedSymbolIndexes[i][j]);
					}
				}
			}
		}

		/// <summary>
		/// Only the flags are reset; the stale indexes are harmless because they are read only
		/// where a flag is set.
		/// </summary>
		protected virtual void ClearLockedSymbols()
		{
			for (int i = 0; i < iNumberOfReels; i++)
			{
				for (int j = 0; j < iNumberOfRows; j++)
				{
					bLockedSymbols[i][j] = false;
					pSprites_LockedSymbols[i][j].ClearActionsQueue();
					pSprites_LockedSymbols[i][j].SetFadeLevel(0f);
				}
			}
		}

		public int GetNumberOfLockedSymbols()
		{
			int iCount = 0;
			for (int i = 0; i < iNumberOfReels; i++)
			{
				for (int j = 0; j < iNumberOfRows; j++)
				{
					if (bLockedSymbols[i][j])
					{
						iCount++;
					}
				}
			}
			return iCount;
		}

		#endregion

		#region Hot hot super respin bonus

		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPrePayBonusRoundsToQueue(theQueue);

			// Skipped while this bonus is already current, so its own respins cannot queue it
			// again; only reel 0 is checked.
			if (GetCurrentBonusID() != HydraHHSRSlotEnumsHD.BONUS_HHSR && GetIsReelFilledWithLockables(GetAppropriateReelSet(), 0))
			{
				BonusInformation pBonus = new BonusInformation();
				pBonus.bHideHUDItems = false;
				pBonus.bNeedsToShowPaylineInfo = false;
				pBonus.bNeedToShowTriggeredText = false;
				pBonus.eTaskType = BonusRoundTasks.BONUS;
				pBonus.iUniqueID = HydraHHSRSlotEnumsHD.BONUS_HHSR;
				pBonus.fTimeToShowTriggered = 10;
				pBonus.fTimeToTransitionOutOf = 10;
				pBonus.m_bUsePayoutTaskQueue = false;
				pBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
				AddBonusToQueue(pBonus, theQueue);
			}
		}

		public override void InitBonus()
		{
			base.InitBonus();

			if (GetCurrentBonusID() == HydraHHSRSlotEnumsHD.BONUS_HHSR)
			{
				float fTime = PhantomUtil.PhantomGetTimeMS();
				// Order matters: the count and the previous effects are reset before the
				// triggering lockables are locked, so the first respin starts with those locks.
				iHHSRRespinsDone = 0;
				ClearParticleOverlays();
				ClearLockedSymbols();
				LockLandedSymbols();
				m_eHHSRSubState = HydraHHSRSlotEnumsHD.SUBSTATE_HHSR_TRIGGER_SPIN;
				if (!bInstaSpinsEnabled)
				{
					pSprite_HHSRTimer.QueuePlaySound(fTime, pAssetMap_HotHotSuperRespin.pSample_hhp_respin);
					// Holds the trigger sub-state for 1000 ms before the first respin.
					pSprite_HHSRTimer.QueueDummyAction(fTime, 1000f);
				}
			}
		}

		public override void UpdateBonus()
		{
			base.UpdateBonus();

			if (GetCurrentBonusID() == HydraHHSRSlotEnumsHD.BONUS_HHSR)
			{
				UpdateHHSR();
			}
		}

		protected virtual void UpdateHHSR()
		{
			// The timer sprite is updated only here, so its queue advances only while this bonus
			// runs.
			pSprite_HHSRTimer.Update();
			HydraReelSet pReelSet = pListReelSets.At(GetAppropriateReelSet());
			float fTime = PhantomUtil.PhantomGetTimeMS();

			switch (m_eHHSRSubState)
			{
				case HydraHHSRSlotEnumsHD.SUBSTATE_HHSR_TRIGGER_SPIN:
					if (pSprite_HHSRTimer.ActionsComplete())
					{
						RespinReels();
						m_eHHSRSubState = HydraHHSRSlotEnumsHD.SUBSTATE_HHSR_FIRST_RESPIN;
					}
					break;

				case HydraHHSRSlotEnumsHD.SUBSTATE_HHSR_FIRST_RESPIN:
				case HydraHHSRSlotEnumsHD.SUBSTATE_HHSR_SECOND_RESPIN:
					// Both respin sub-states share this step; iHHSRRespinsDone decides whether to
					// spin again or move to the flame.
					if (!pReelSet.AnyReelIsSpinning())
					{
						RestoreLockedSymbols();
						LockLandedSymbols();
						iHHSRRespinsDone++;
						if (iHHSRRespinsDone < HHSR_RESPIN_COUNT)
						{
							RespinReels();
							m_eHHSRSubState = HydraHHSRSlotEnumsHD.SUBSTATE_HHSR_SECOND_RESPIN;
						}
						else
						{
							m_eHHSRSubState = HydraHHSRSlotEnumsHD.SUBSTATE_HHSR_FLAMEY_ANIMATION;
							if (!bInstaSpinsEnabled)
							{
								// Rebuilt from the appear-and-loop system each time, since the
								// exit sub-state swaps it to the exit system.
								pSprite_Flamey.CreateFromParticleSystem(pAssetMap_HotHotSuperRespin.pParticleSystem_FlameyAppearsAndLoops);
								pSprite_Flamey.QueueStartAnimation(fTime);
								pSprite_HHSRTimer.QueuePlaySound(fTime, pAssetMap_HotHotSuperRespin.pSample_HHSR_RESPIN_END);
								// The flame plays for 1500 ms before its exit.
								pSprite_HHSRTimer.QueueDummyAction(fTime, 1500f);
							}
						}
					}
					break;

				case HydraHHSRSlotEnumsHD.SUBSTATE_HHSR_FLAMEY_ANIMATION:
					if (pSprite_HHSRTimer.ActionsComplete())
					{
						m_eHHSRSubState = HydraHHSRSlotEnumsHD.SUBSTATE_HHSR_FLAMEY_EXIT;
						if (!bInstaSpinsEnabled)
						{
							pSprite_Flamey.QueueStopAnimation(fTime);
							pSprite_Flamey.QueueKillParticles(fTime);
							// The old particles are killed before the sprite takes the exit
							// system.
							pSprite_Flamey.CreateFromParticleSystem(pAssetMap_HotHotSuperRespin.pParticleSystem_FlameyExits);
							pSprite_Flamey.QueueStartAnimation(fTime);
							pSprite_HHSRTimer.QueuePlaySound(fTime, pAssetMap_HotHotSuperRespin.pSample_hhp_poof);
							pSprite_HHSRTimer.QueueDummyAction(fTime, 1000f);
						}
					}
					break;

				case HydraHHSRSlotEnumsHD.SUBSTATE_HHSR_FLAMEY_EXIT:
					if (pSprite_HHSRTimer.ActionsComplete())
					{
						// Back to the initial sub-state before CheckPayoutStatus moves on to the
						// pay of the reels as they now stand.
						m_eHHSRSubState = HydraHHSRSlotEnumsHD.SUBSTATE_INITIAL_STATE;
						CheckPayoutStatus();
					}
					break;
			}
		}

		/// <summary>
		/// Spins the reels again; RestoreLockedSymbols puts the locked symbols back once they land.
		/// </summary>
		protected virtual void RespinReels()
		{
			HydraReelSet pReelSet = pListReelSets.At(GetAppropriateReelSet());
			// The reel set takes the game's insta spin flag before spinning, and the math model
			// picks the new stops.
			pReelSet.m_bInstaSpinsEnabled = bInstaSpinsEnabled;
			pReelSet.SpinAllReels(fFirstNorvaTixDuration, mathModel);
		}

		public override void HandleReelLandedEvent(int iReelSetID, int iReelID)
		{
			base.HandleReelLandedEvent(iReelSetID, iReelID);

			// The bonus symbol lands with its animation on the first reels.
			if (iReelID < HydraHHSRSlotEnumsHD.BONUS_REELS_COUNT && pSprites_BonusLanding[iReelID] != null && !bInstaSpinsEnabled)
			{
				HydraReelSet pReelSet = pListReelSets.At(iReelSetID);
				for (int j = 1; j <= iNumberOfRows; j++)
				{
					// Only the first bonus symbol found on the reel gets the animation and the
					// reel's trigger sound.
					if (pReelSet.GetSymbolImageIndex(iReelID, j) == GetBonusSymbolIndex())
					{
						float fTime = PhantomUtil.PhantomGetTimeMS();
						pSprites_BonusLanding[iReelID].SetMidPosition(pReelSet.GetSymbolMidPosition(iReelID, j));
						pSprites_BonusLanding[iReelID].QueueStartAnimation(fTime);
						pSprites_BonusLanding[iReelID].QueuePlaySound(fTime, pAssetMap_HotHotSuperRespin.pSamples_BonusTriggers[iReelID]);
						break;
					}
				}
			}
		}

		#endregion

		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
			// Every new spin starts with no fire and no locks left from the previous one.
			ClearParticleOverlays();
			ClearLockedSymbols();
		}

		public override void RenderSymbolOverlayLayer()
		{
			base.RenderSymbolOverlayLayer();

			// Each grid sprite is updated and drawn in turn, locked symbol then fire overlay, with
			// the bonus landing and flame drawn after them.
			for (int i = 0; i < iNumberOfReels; i++)
			{
				for (int j = 0; j < iNumberOfRows; j++)
				{
					pSprites_LockedSymbols[i][j].Update();
					pSprites_LockedSymbols[i][j].Draw();
					pSprites_FireOverlays[i][j].Update();
					pSprites_FireOverlays[i][j].Draw();
				}
			}
			for (int i = 0; i < pSprites_BonusLanding.Length; i++)
			{
				if (pSprites_BonusLanding[i] != null)
				{
					pSprites_BonusLanding[i].Update();
					pSprites_BonusLanding[i].Draw();
				}
			}
			pSprite_Flamey.Update();
			pSprite_Flamey.Draw();
		}
	}
}
