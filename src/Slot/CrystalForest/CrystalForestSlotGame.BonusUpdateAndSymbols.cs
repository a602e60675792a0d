/*
 * Runs the cascade bonus of this five-reel game and draws its symbols and overlays. UpdateBonus is
 * called every update. For bonus 3 it waits until every cascade sprite has finished its actions.
 * It then drops the kept symbols over the faded cells and feeds new symbols in from the reel
 * strip. On a later settled frame it writes the landing rows back into the reels and queues a
 * payout, followed by another cascade if anything won, or a free-spin or meter bonus if not. The 5
 * by 3 m_pCascadeSymbolSprite grid stands for reel rows 1 to 3 and is shared with the render and
 * fade methods. Those methods draw a sprite in place of the reel symbol whenever it is moving, not
 * fully visible, or bDoingCollapseSymbolSwitch is set. m_SavedReels and
 * m_pSavedCascadeSymbolSprite hold a second reel set used to fade between two sets.
 */
namespace RENNOTIA.Foundation.Slot.CrystalForest
{
	public partial class CrystalForestSlotGame : TORVOVANFiveReelSlotGame
	{
		/// <summary>
		/// Base handling runs first, then the steps for the bonus that GetCurrentBonusID reports.
		/// Bonus 3 works in two phases split by bCollapsedSymbols: the first settled frame starts
		/// the drop, and a later settled frame commits it to the reels.
		/// </summary>
		public override void UpdateBonus()
		{
			base.UpdateBonus();
			int reel = 0;
			int row = 0;
			int dropCount = 0;
			// Bonus 4 ends once the trigger text sprite has played out its queued actions. Its
			// text, the eight meter tiles and the more-credits button are then hidden before
			// payout status is checked.
			if (GetCurrentBonusID() == 4 && m_pBonusTriggerFontSprite.ActionsComplete())
			{
				m_pBonusTriggerFontSprite.SetFadeLevel(0f);
				for (reel = 0; reel < 8; reel++)
				{
					m_pBonusMeterTilesSprite[reel].SetFadeLevel(0f);
				}
				m_pMoreCreditsWonButtonSprite.ClearActionsQueue();
				m_pMoreCreditsWonButtonSprite.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
				m_pMoreCreditsWonButtonSprite.SetVisible(false);
				CheckPayoutStatus();
			}
			if (GetCurrentBonusID() == 2)
			{
				CheckPayoutStatus();
			}
			// Everything below applies only to the cascade bonus, ID 3.
			if (GetCurrentBonusID() != 3)
			{
				return;
			}
			// The grid counts as settled only when all 15 sprites have empty action queues. This
			// includes the 2000 ms dummy action queued with each drop.
			bool cascadeFinished = true;
			for (reel = 0; reel < 5; reel++)
			{
				for (row = 0; row < 3; row++)
				{
					if (!m_pCascadeSymbolSprite[reel, row].ActionsComplete())
					{
						cascadeFinished = false;
					}
				}
			}
			PhantomPoint symbolMidPosition;
			int soundDelay;
			if (cascadeFinished && !bCollapsedSymbols)
			{
				bShowingBigWin = false;
				bDoingCollapseSymbolSwitch = true;
				bCollapsedSymbols = true;
				// Rows are visited from 0 to 2. Cells lower in a column are therefore still in
				// their pre-drop fade state when an upper cell examines them, even though refilled
				// cells are set visible during this loop.
				for (reel = 0; reel < 5; reel++)
				{
					for (row = 0; row < 3; row++)
					{
						// A fully visible sprite is kept. dropCount counts the fully faded cells
						// below it, and the sprite moves to reel row row+1+dropCount. For example,
						// row 0 with rows 1 and 2 faded gives dropCount 2 and lands on reel row 3.
						if (m_pCascadeSymbolSprite[reel, row].GetFadeLevel() == 1f)
						{
							dropCount = 0;
							if (row == 1)
							{
								if (m_pCascadeSymbolSprite[reel, 2].GetFadeLevel() == 0f)
								{
									dropCount++;
								}
							}
							else if (row == 0)
							{
								if (m_pCascadeSymbolSprite[reel, 1].GetFadeLevel() == 0f)
								{
									dropCount++;
								}
								if (m_pCascadeSymbolSprite[reel, 2].GetFadeLevel() == 0f)
								{
									dropCount++;
								}
							}
							symbolMidPosition = SlotUtilityFunctions.GetSymbolMidPosition(reel, row + 1 + dropCount, m_eSlotType);
							if (!bInstaSpinsEnabled)
							{
								m_pCascadeSymbolSprite[reel, row].QueueMoveAtSpeed(PhantomUtil.PhantomGetTimeMS() + 500f, symbolMidPosition, 1f);
								// The dummy action keeps ActionsComplete false for 2000 ms after
								// the move, so the commit phase waits for it.
								m_pCascadeSymbolSprite[reel, row].QueueDummyAction(PhantomUtil.PhantomGetTimeMS() + 500f, 2000f);
								// The samples are shuffled before indexing by reel, so each drop
								// can pick a different reel-stop sound.
								pArray_ReelStopSampleList.Shuffle();
								// For example, row 0 with dropCount 2 gives (0+2-1)*400+100 = 500,
								// so the sound plays 1000 ms from now. A kept symbol that does not
								// move gets no sound.
								soundDelay = (row + dropCount - 1) * 400 + 100;
								if (dropCount != 0)
								{
									m_pCascadeSymbolSprite[reel, row].QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 500f + (float)soundDelay, pArray_ReelStopSampleList[reel]);
								}
							}
							else
							{
								// With insta spins the sprite jumps straight to its spot and
								// nothing is queued, so the next frame already counts as settled.
								m_pCascadeSymbolSprite[reel, row].SetMidPosition(symbolMidPosition);
							}
						}
						else
						{
							// A cell that is not fully visible is refilled. The strip symbol at
							// the reel's position 0 becomes its tile, and the reel steps back one
							// stop, so the next refill in the column takes the next strip symbol.
							int newSymbol = 0;
							newSymbol = slotReels[reel].iReelStrip[slotReels[reel].GetReelPosition(0)];
							slotReels[reel].SetReelPosition(slotReels[reel].GetReelPosition(-1));
							// Codes 0 to 9 and 14 are used directly as tile indices; the other
							// codes go through the named constants. A code outside 0 to 27 leaves
							// the tile as it was.
							switch (newSymbol)
							{
							case 0:
								m_pCascadeSymbolSprite[reel, row].SetCurrentTile(0);
								break;
							case 1:
								m_pCascadeSymbolSprite[reel, row].SetCurrentTile(1);
								break;
							case 2:
								m_pCascadeSymbolSprite[reel, row].SetCurrentTile(2);
								break;
							case 3:
								m_pCascadeSymbolSprite[reel, row].SetCurrentTile(3);
								break;
							case 4:
								m_pCascadeSymbolSprite[reel, row].SetCurrentTile(4);
								break;
							case 5:
								m_pCascadeSymbolSprite[reel, row].SetCurrentTile(5);
								break;
							case 6:
								m_pCascadeSymbolSprite[reel, row].SetCurrentTile(6);
								break;
							case 7:
								m_pCascadeSymbolSprite[reel, row].SetCurrentTile(7);
								break;
							case 8:
								m_pCascadeSymbolSprite[reel, row].SetCurrentTile(8);
								break;
							case 9:
								m_pCascadeSymbolSprite[reel, row].SetCurrentTile(9);
								break;
							case 10:
								m_pCascadeSymbolSprite[reel, row].SetCurrentTile(CRYSTAL_FOREST_SYMBOL_FROG);
								break;
							case 11:
								m_pCascadeSymbolSprite[reel, row].SetCurrentTile(CRYSTAL_FOREST_SYMBOL_SNOWFLAKES);
								break;
							case 12:
								m_pCascadeSymbolSprite[reel, row].SetCurrentTile(CRYSTAL_FOREST_SYMBOL_SPELLBOOK);
								break;
							case 13:
								m_pCascadeSymbolSprite[reel, row].SetCurrentTile(CRYSTAL_FOREST_SYMBOL_WILD);
								break;
							case 14:
								m_pCascadeSymbolSprite[reel, row].SetCurrentTile(14);
								break;
							case 15:
								m_pCascadeSymbolSprite[reel, row].SetCurrentTile(CRYSTAL_FOREST_SYMBOL_FS_WOLF);
								break;
							case 16:
								m_pCascadeSymbolSprite[reel, row].SetCurrentTile(CRYSTAL_FOREST_SYMBOL_FS_DRAGON);
								break;
							case 17:
								m_pCascadeSymbolSprite[reel, row].SetCurrentTile(CRYSTAL_FOREST_SYMBOL_FS_SNOWQUEEN);
								break;
							case 18:
								m_pCascadeSymbolSprite[reel, row].SetCurrentTile(CRYSTAL_FOREST_SYMBOL_FS_GOATBOY);
								break;
							case 19:
								m_pCascadeSymbolSprite[reel, row].SetCurrentTile(CRYSTAL_FOREST_SYMBOL_FS_UNICORN);
								break;
							case 20:
								m_pCascadeSymbolSprite[reel, row].SetCurrentTile(CRYSTAL_FOREST_SYMBOL_FS_CRYSTAL);
								break;
							case 21:
								m_pCascadeSymbolSprite[reel, row].SetCurrentTile(CRYSTAL_FOREST_SYMBOL_FS_CRYSTALBALL);
								break;
							case 22:
								m_pCascadeSymbolSprite[reel, row].SetCurrentTile(CRYSTAL_FOREST_SYMBOL_FS_CANDLE);
								break;
							case 23:
								m_pCascadeSymbolSprite[reel, row].SetCurrentTile(CRYSTAL_FOREST_SYMBOL_FS_MUSHROOMS);
								break;
							case 24:
								m_pCascadeSymbolSprite[reel, row].SetCurrentTile(CRYSTAL_FOREST_SYMBOL_FS_FROG);
								break;
							case 25:
								m_pCascadeSymbolSprite[reel, row].SetCurrentTile(CRYSTAL_FOREST_SYMBOL_FS_SNOWFLAKES);
								break;
							case 26:
								m_pCascadeSymbolSprite[reel, row].SetCurrentTile(CRYSTAL_FOREST_SYMBOL_FS_SPELLBOOK);
								break;
							case 27:
								m_pCascadeSymbolSprite[reel, row].SetCurrentTile(CRYSTAL_FOREST_SYMBOL_FS_WILD);
								break;
							}
							// For a refill, dropCount starts at 1 and adds one for each lower cell
							// that is not fully visible, giving 1 to 3; the new symbol lands on
							// reel row dropCount. For example, if rows 0 and 2 are refilled and
							// row 1 is kept, row 0 lands on reel row 2, row 2 lands on reel row 1,
							// and the kept row 1 drops to reel row 3.
							dropCount = 1;
							for (int i = 0; i < 5; i++)
							{
								// Every refill queues a stop on all five crystal animations.
								pSprite_CrystalAnimations[i].QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
							}
							if (row == 0)
							{
								if (m_pCascadeSymbolSprite[reel, 1].GetFadeLevel() != 1f)
								{
									dropCount++;
								}
								if (m_pCascadeSymbolSprite[reel, 2].GetFadeLevel() != 1f)
								{
									dropCount++;
								}
							}
							if (row == 1)
							{
								if (m_pCascadeSymbolSprite[reel, 2].GetFadeLevel() != 1f)
								{
									dropCount++;
								}
							}
							m_pCascadeSymbolSprite[reel, row].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel, 0, m_eSlotType).x, (float)(-0.25 * (double)dropCount));
							// The start height above the reels depends on dropCount: -0.65 for 1,
							// -0.4 for 2 and -0.15 for 3.
							switch (dropCount)
							{
							case 1:
								m_pCascadeSymbolSprite[reel, row].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel, 0, m_eSlotType).x, -0.65f);
								break;
							case 2:
								m_pCascadeSymbolSprite[reel, row].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel, 0, m_eSlotType).x, -0.4f);
								break;
							case 3:
								m_pCascadeSymbolSprite[reel, row].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel, 0, m_eSlotType).x, -0.15f);
								break;
							}
							symbolMidPosition = SlotUtilityFunctions.GetSymbolMidPosition(reel, dropCount, m_eSlotType);
							// Once fully visible, the refill is treated by the render methods and
							// the commit phase like any other symbol.
							m_pCascadeSymbolSprite[reel, row].SetFadeLevel(1f);
							if (!bInstaSpinsEnabled)
							{
								m_pCascadeSymbolSprite[reel, row].QueueMoveAtSpeed(PhantomUtil.PhantomGetTimeMS() + 500f, symbolMidPosition, 1f);
								m_pCascadeSymbolSprite[reel, row].QueueDummyAction(PhantomUtil.PhantomGetTimeMS() + 500f, 2000f);
								pArray_ReelStopSampleList.Shuffle();
								soundDelay = (row + dropCount - 1) * 400 + 100;
								if (dropCount != 0)
								{
									m_pCascadeSymbolSprite[reel, row].QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 500f + (float)soundDelay, pArray_ReelStopSampleList[reel]);
								}
							}
							else
							{
								m_pCascadeSymbolSprite[reel, row].SetMidPosition(symbolMidPosition);
							}
						}
					}
				}
				// Return so the commit happens on a later frame, after the queued drop actions are
				// done.
				return;
			}
			if (!cascadeFinished || !bCollapsedSymbols)
			{
				return;
			}
			for (reel = 0; reel < 5; reel++)
			{
				for (row = 0; row < 3; row++)
				{
					int iReelPosition = 0;
					// After a drop the sprite grid no longer matches reel rows, so each sprite's
					// current y is compared exactly with the mid y of reel rows 1 to 3 to find
					// where it landed. A sprite that matches none of them is written to reel row
					// 0.
					if (m_pCascadeSymbolSprite[reel, row].GetMidPosition().y == SlotUtilityFunctions.GetSymbolMidPosition(reel, 1, m_eSlotType).y)
					{
						iReelPosition = 1;
					}
					if (m_pCascadeSymbolSprite[reel, row].GetMidPosition().y == SlotUtilityFunctions.GetSymbolMidPosition(reel, 2, m_eSlotType).y)
					{
						iReelPosition = 2;
					}
					if (m_pCascadeSymbolSprite[reel, row].GetMidPosition().y == SlotUtilityFunctions.GetSymbolMidPosition(reel, 3, m_eSlotType).y)
					{
						iReelPosition = 3;
					}
					slotReels[reel].SetSymbolType(iReelPosition, GetCascadeSymbol(reel, row));
				}
			}
			// Clearing this flag lets both render layers draw reel symbols again instead of the
			// sprites.
			bDoingCollapseSymbolSwitch = false;
			BonusInformation payoutTask = new BonusInformation
			{
				eTaskType = BonusRoundTasks.PAYOUT,
				bAddPaylinePayoutsEvent = true,
				bAddScatterPayoutsEvent = true,
				m_bUsePayoutTaskQueue = true
			};
			GetRelevantTaskQueue().Add(payoutTask);
			// The payout task is queued before the grid is scored, and GetTotalWinAmount below
			// reads the result of DoPaylinePayouts.
			DoPaylinePayouts();
			// Any win queues another bonus 3, so cascades repeat until a drop produces no win.
			if (GetTotalWinAmount() > 0)
			{
				BonusInformation cascadeBonus = new BonusInformation
				{
					eTaskType = BonusRoundTasks.BONUS,
					iUniqueID = 3,
					fTimeToShowTriggered = 0f,
					m_bUsePayoutTaskQueue = false,
					line =
					{
						winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS
					},
					bNeedsToShowPaylineInfo = false
				};
				AddBonusToQueue(cascadeBonus, GetRelevantTaskQueue());
			}
			else
			{
				cf_antspinPhantomSample.Stop();
				cf_3rd_symbol_hitPhantomSample.SetFadeOut(250f);
				cf_4th_trigger_siren4PhantomSample.SetFadeOut(250f);
				// Free games need four or more consecutive collapses, or a hit on Random.Range(0,
				// 477), whose upper bound is exclusive, giving a 1 in 477 chance. The roll is made
				// only when the count is below 4, and a hit raises the count to 4.
				if (iConsecutiveCollapse >= 4 || UnityEngine.Random.Range(0, 477) == 0)
				{
					iConsecutiveCollapse = UnityEngine.Mathf.Max(4, iConsecutiveCollapse);
					// Outside free spins, three tasks are queued in order: the trigger display
					// (bonus 1), the free spins, and a payout.
					if (!m_bDoingFreeSpins)
					{
						BonusInformation triggerBonus = new BonusInformation
						{
							eTaskType = BonusRoundTasks.BONUS,
							iUniqueID = 1,
							fTimeToShowTriggered = 2500f,
							fTimeToTransitionOutOf = 0f,
							m_bUsePayoutTaskQueue = true,
							line =
							{
								winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS
							},
							bNeedsToShowPaylineInfo = false
						};
						if (bInstaSpinsEnabled)
						{
							triggerBonus.fTimeToShowTriggered = 10f;
						}
						AddBonusToQueue(triggerBonus, GetRelevantTaskQueue());
						BonusInformation freeSpins = new BonusInformation
						{
							eTaskType = BonusRoundTasks.FREE_SPINS,
							iUniqueID = 0,
							fTimeToShowTriggered = 0f,
							fTimeToTransitionOutOf = 2500f,
							m_bUsePayoutTaskQueue = true,
							bAddScatterPayoutsEvent = true,
							bAddBonusOnlyPayoutEvent = true,
							line =
							{
								winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS
							},
							bNeedsToShowPaylineInfo = true
						};
						if (bInstaSpinsEnabled)
						{
							freeSpins.fTimeToTransitionOutOf = 10f;
						}
						// Spin count by collapse count: 4 gives 7, 5 to 7 take the values of the
						// named constants, and 8 or more give 50.
						switch (iConsecutiveCollapse)
						{
						case 4:
							freeSpins.iFreeSpinCount = 7;
							break;
						case 5:
							freeSpins.iFreeSpinCount = CRYSTAL_FOREST_SYMBOL_FROG;
							break;
						case 6:
							freeSpins.iFreeSpinCount = CRYSTAL_FOREST_SYMBOL_FS_WOLF;
							break;
						case 7:
							freeSpins.iFreeSpinCount = CRYSTAL_FOREST_SYMBOL_FS_SNOWFLAKES;
							break;
						case 8:
							freeSpins.iFreeSpinCount = 50;
							break;
						default:
							freeSpins.iFreeSpinCount = 50;
							break;
						}
						// The special event is broadcast only at exactly 8 collapses.
						if (iConsecutiveCollapse == 8)
						{
							SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(0, 8));
						}
						AddBonusToQueue(freeSpins, GetRelevantTaskQueue());
						BonusInformation freeSpinPayout = new BonusInformation
						{
							eTaskType = BonusRoundTasks.PAYOUT,
							bAddPaylinePayoutsEvent = true,
							bAddScatterPayoutsEvent = true,
							bAddBonusOnlyPayoutEvent = false
						};
						AddBonusToQueue(freeSpinPayout, GetRelevantTaskQueue());
					}
					else if (iConsecutiveCollapse >= 4)
					{
						BonusInformation meterBonus = new BonusInformation
						{
							eTaskType = BonusRoundTasks.BONUS,
							iUniqueID = 4,
							fTimeToShowTriggered = 750f,
							m_bUsePayoutTaskQueue = true,
							line =
							{
								winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS
							},
							bNeedsToShowPaylineInfo = true
						};
						if (bInstaSpinsEnabled)
						{
							meterBonus.fTimeToShowTriggered = 10f;
						}
						AddBonusToQueue(meterBonus, GetRelevantTaskQueue());
					}
				}
			}
			// Both the win and the no-win paths end here, clearing lines and checking payout
			// status.
			ClearWinningLines();
			CheckPayoutStatus();
		}

		/// <summary>
		/// Copies every reel into m_SavedReels: a new reel with the same strip, position and six
		/// symbol slots, kept invisible. Each saved cascade sprite takes its tile from saved reel
		/// rows 1 to 3 and starts fully faded, ready for SetSavedReelsToFadeIn.
		/// </summary>
		public override void SetSavedReels()
		{
			for (int i = 0; i < m_iNumberOfReels; i++)
			{
				m_SavedReels[i] = new SlotReel(i, slotReels[i].GetNumberOfStops(), this);
				m_SavedReels[i].InitReelStrip(slotReels[i].iReelStrip, slotReels[i].GetNumberOfStops());
				m_SavedReels[i].SetReelPosition(slotReels[i].GetReelPosition());
				for (int j = 0; j < 6; j++)
				{
					m_SavedReels[i].slotSymbolTypes[j] = slotReels[i].GetReelSymbol(j);
				}
				m_SavedReels[i].SetInvisible();
			}
			for (int k = 0; k < 5; k++)
			{
				for (int l = 0; l < 3; l++)
				{
					m_pSavedCascadeSymbolSprite[k, l].SetCurrentTile(GetSavedCascadeSymbolTile(k, l + 1));
					m_pSavedCascadeSymbolSprite[k, l].SetFadeLevel(0f);
				}
			}
		}

		/// <summary>
		/// The live cascade sprites are hidden at once rather than faded. The saved sprites fade
		/// from 1 to 0 over fFadeDuration.
		/// </summary>
		public override void SetSavedReelsToFadeOut(float fFadeDuration)
		{
			base.SetSavedReelsToFadeOut(fFadeDuration);
			for (int i = 0; i < 5; i++)
			{
				for (int j = 0; j < 3; j++)
				{
					m_pCascadeSymbolSprite[i, j].SetFadeLevel(0f);
					m_pSavedCascadeSymbolSprite[i, j].QueueFade(PhantomUtil.PhantomGetTimeMS(), 1f, 0f, fFadeDuration);
				}
			}
		}

		public override void SetSavedReelsToFadeIn(float fFadeDuration)
		{
			base.SetSavedReelsToFadeIn(fFadeDuration);
			for (int i = 0; i < 5; i++)
			{
				for (int j = 0; j < 3; j++)
				{
					m_pSavedCascadeSymbolSprite[i, j].QueueFade(PhantomUtil.PhantomGetTimeMS(), 0f, 1f, fFadeDuration);
				}
			}
		}

		/// <summary>
		/// The live sprites take the saved tiles and are shown fully at once, with no fade.
		/// </summary>
		public override void RestoreSavedReels()
		{
			base.RestoreSavedReels();
			for (int i = 0; i < 5; i++)
			{
				for (int j = 0; j < 3; j++)
				{
					m_pCascadeSymbolSprite[i, j].SetCurrentTile(GetSavedCascadeSymbolTile(i, j + 1));
					m_pCascadeSymbolSprite[i, j].SetFadeLevel(1f);
				}
			}
		}

		public override void SetReelsToFadeOut(float fFadeDuration)
		{
			base.SetReelsToFadeOut(fFadeDuration);
			for (int i = 0; i < 5; i++)
			{
				for (int j = 0; j < 3; j++)
				{
					m_pCascadeSymbolSprite[i, j].QueueFade(PhantomUtil.PhantomGetTimeMS(), 1f, 0f, fFadeDuration);
				}
			}
		}

		/// <summary>
		/// Tiles are refreshed from reel rows 1 to 3 before fading in, so the sprites match the
		/// current reel symbols.
		/// </summary>
		public override void SetReelsToFadeIn(float fFadeDuration)
		{
			base.SetReelsToFadeIn(fFadeDuration);
			for (int i = 0; i < 5; i++)
			{
				for (int j = 0; j < 3; j++)
				{
					m_pCascadeSymbolSprite[i, j].SetCurrentTile(slotReels[i].GetReelSymbol(j + 1));
					m_pCascadeSymbolSprite[i, j].QueueFade(PhantomUtil.PhantomGetTimeMS(), 0f, 1f, fFadeDuration);
				}
			}
		}

		/// <summary>
		/// Walks all six symbol slots of each reel, but only slots 1 to 3 have a cascade sprite, at
		/// sprite row slot minus 1. Each of those sprites is updated here once per frame before
		/// choosing what to draw.
		/// </summary>
		public override void RenderSymbolsLayer()
		{
			int reel = 0;
			int row = 0;
			float x = 0f;
			float y = 0f;
			RenderTransform current = new RenderTransform();
			for (reel = 0; reel < 5; reel++)
			{
				for (row = 0; row < 6; row++)
				{
					// INVISIBLE reels and INVISIBLE symbols are skipped. No alpha is computed and
					// nothing is drawn for them.
					if (slotReels[reel].iFadeState == ReelFadeStates.INVISIBLE || slotReels[reel].slotSymbolAnimStates[row] == SymbolAnimStates.INVISIBLE)
					{
						continue;
					}
					// Alpha is the elapsed fade time divided by the fade length, reversed for a
					// fade-out, then clamped to 0 to 1. For example, 250 ms into a 1000 ms fade
					// gives 0.25 when fading in and 0.75 when fading out.
					if (slotReels[reel].iFadeState == ReelFadeStates.FADE_IN)
					{
						current.color.a = (PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength;
					}
					else if (slotReels[reel].iFadeState == ReelFadeStates.FADE_OUT)
					{
						current.color.a = 1f - (PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength;
					}
					else
					{
						current.color.a = 1f;
					}
					if (current.color.a > 1f)
					{
						current.color.a = 1f;
					}
					else if (current.color.a < 0f)
					{
						current.color.a = 0f;
					}
					PhantomPoint symbolMidPosition = SlotUtilityFunctions.GetSymbolMidPosition(reel, row, m_eSlotType);
					x = symbolMidPosition.x;
					y = symbolMidPosition.y + slotReels[reel].fCurrentYOffset;
					if (row >= 1 && row <= 3)
					{
						m_pCascadeSymbolSprite[reel, row - 1].Update();
					}
					// An animating symbol plays its reel animation only when its sprite is fully
					// visible and idle and no collapse switch is running. Symbols that animate on
					// the second layer are not drawn here. Otherwise the sprite is drawn, and
					// continue skips the clip rectangle.
					if (slotReels[reel].slotSymbolAnimStates[row] == SymbolAnimStates.ANIMATING && row >= 1 && row <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType))
					{
						if (row >= 1 && row <= 3)
						{
							if ((double)m_pCascadeSymbolSprite[reel, row - 1].GetFadeLevel() == 1.0 && m_pCascadeSymbolSprite[reel, row - 1].ActionsComplete() && !bDoingCollapseSymbolSwitch)
							{
								if (!SymbolAnimatesOnSecondLayer(slotReels[reel].slotSymbolTypes[row]))
								{
									RenderSymbolAnimation(slotReels[reel].slotSymbolTypes[row], reel, row);
								}
							}
							else
							{
								m_pCascadeSymbolSprite[reel, row - 1].Draw();
							}
						}
						continue;
					}
					// Static symbols are drawn inside the reel clip rectangle. Slots 0, 4 and 5
					// set and clear the clip but draw nothing.
					DrawUtils.SetClipRect(SlotUtilityFunctions.GetSlotReelsClipRect(m_eSlotType));
					if (row >= 1 && row <= 3)
					{
						if ((double)m_pCascadeSymbolSprite[reel, row - 1].GetFadeLevel() == 1.0 && m_pCascadeSymbolSprite[reel, row - 1].ActionsComplete() && !bDoingCollapseSymbolSwitch)
						{
							animatingSymbols[slotReels[reel].slotSymbolTypes[row]].DrawMid(x, y, false, current);
						}
						else
						{
							m_pCascadeSymbolSprite[reel, row - 1].Draw();
						}
					}
					DrawUtils.UnSetClipRect();
				}
			}
		}

		/// <summary>
		/// Uses the same selection as RenderSymbolsLayer, applied to m_SavedReels and the saved
		/// sprites, and it also checks bDoingCollapseSymbolSwitch.
		/// </summary>
		public override void RenderSavedSymbolsLayer()
		{
			int reel = 0;
			int row = 0;
			float x = 0f;
			float y = 0f;
			RenderTransform current = new RenderTransform();
			for (reel = 0; reel < 5; reel++)
			{
				for (row = 0; row < 6; row++)
				{
					if (m_SavedReels[reel].iFadeState == ReelFadeStates.INVISIBLE || m_SavedReels[reel].slotSymbolAnimStates[row] == SymbolAnimStates.INVISIBLE)
					{
						continue;
					}
					if (m_SavedReels[reel].iFadeState == ReelFadeStates.FADE_IN)
					{
						current.color.a = (PhantomUtil.PhantomGetTimeMS() - m_SavedReels[reel].fFadeTimer) / m_SavedReels[reel].fFadeLength;
					}
					else if (m_SavedReels[reel].iFadeState == ReelFadeStates.FADE_OUT)
					{
						current.color.a = 1f - (PhantomUtil.PhantomGetTimeMS() - m_SavedReels[reel].fFadeTimer) / m_SavedReels[reel].fFadeLength;
					}
					else
					{
						current.color.a = 1f;
					}
					if (current.color.a > 1f)
					{
						current.color.a = 1f;
					}
					else if (current.color.a < 0f)
					{
						current.color.a = 0f;
					}
					PhantomPoint symbolMidPosition = SlotUtilityFunctions.GetSymbolMidPosition(reel, row, m_eSlotType);
					x = symbolMidPosition.x;
					y = symbolMidPosition.y + m_SavedReels[reel].fCurrentYOffset;
					if (row >= 1 && row <= 3)
					{
						m_pSavedCascadeSymbolSprite[reel, row - 1].Update();
					}
					if (m_SavedReels[reel].slotSymbolAnimStates[row] == SymbolAnimStates.ANIMATING && row >= 1 && row <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType))
					{
						if (row >= 1 && row <= 3)
						{
							if ((double)m_pSavedCascadeSymbolSprite[reel, row - 1].GetFadeLevel() == 1.0 && m_pSavedCascadeSymbolSprite[reel, row - 1].ActionsComplete() && !bDoingCollapseSymbolSwitch)
							{
								if (SymbolAnimatesOnSecondLayer(m_SavedReels[reel].slotSymbolTypes[row]))
								{
									continue;
								}
								RenderSymbolAnimation(m_SavedReels[reel].slotSymbolTypes[row], reel, row);
							}
							else
							{
								m_pSavedCascadeSymbolSprite[reel, row - 1].Draw();
							}
						}
						continue;
					}
					DrawUtils.SetClipRect(SlotUtilityFunctions.GetSlotReelsClipRect(m_eSlotType));
					if (row >= 1 && row <= 3)
					{
						if ((double)m_pSavedCascadeSymbolSprite[reel, row - 1].GetFadeLevel() == 1.0 && m_pSavedCascadeSymbolSprite[reel, row - 1].ActionsComplete() && !bDoingCollapseSymbolSwitch)
						{
							animatingSymbols[m_SavedReels[reel].slotSymbolTypes[row]].DrawMid(x, y, false, current);
						}
						else
						{
							m_pSavedCascadeSymbolSprite[reel, row - 1].Draw();
						}
					}
					DrawUtils.UnSetClipRect();
				}
			}
		}

		/// <summary>
		/// Alpha is worked out as in the symbol layers. The wild and bonus symbols are drawn with
		/// small fixed offsets, and drawing a wild sets m_bNeedToPlayWinningWildSound.
		/// </summary>
		public override void RenderSymbolAnimation(int symbolType, int reel, int row)
		{
			RenderTransform current = new RenderTransform();
			if (slotReels[reel].iFadeState == ReelFadeStates.FADE_IN)
			{
				current.color.a = (PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength;
			}
			else if (slotReels[reel].iFadeState == ReelFadeStates.FADE_OUT)
			{
				current.color.a = 1f - (PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength;
			}
			else
			{
				current.color.a = 1f;
			}
			if (current.color.a > 1f)
			{
				current.color.a = 1f;
			}
			else if (current.color.a < 0f)
			{
				current.color.a = 0f;
			}
			PhantomPoint symbolMidPosition = SlotUtilityFunctions.GetSymbolMidPosition(reel, row, m_eSlotType);
			float x = symbolMidPosition.x;
			float y = symbolMidPosition.y + slotReels[reel].fCurrentYOffset;
			if (symbolType == GetWildSymbol())
			{
				x += 0.01484375f;
				y -= 0.011111111f;
				m_bNeedToPlayWinningWildSound = true;
			}
			if (symbolType == GetBonusSymbol())
			{
				x -= 0.0046875f;
				y -= 0.023333332f;
			}
			animatingSymbols[symbolType].DrawMidWithAnimationOverride(x, y, true, current);
		}

		/// <summary>
		/// Layers are drawn back to front, so the saved symbol layer covers the live one and the
		/// overlay comes last.
		/// </summary>
		public void RenderReelStuff()
		{
			RenderReelPlateLayer();
			RenderCaseDenomination();
			RenderGameLogoAndInfoBanners();
			RenderSlotCaseButtons();
			RenderPreSymbolLayer();
			RenderSymbolsLayer();
			RenderSavedSymbolsLayer();
			RenderSymbolOverlayLayer();
			RenderPaylineLayer();
			RenderPaylineOverlayLayer();
			RenderCreditAndBetInformation();
			RenderDashboardInformationText();
			RenderSkittles();
			RenderGameOverlay();
		}

		/// <summary>
		/// Builds the payline highlighter, skittle renderer and payline renderer from their
		/// textures, all sized by m_eSlotType and m_iNumberOfPaylines.
		/// </summary>
		public override void InitAllOtherAssets()
		{
			highlighter = new TORVOVANPaylineHighlighter(torvovanPaylineSurround, m_eSlotType, m_iNumberOfPaylines);
			skittleRenderer = new TORVOVANSkittleRenderer(pTexture_skittleNums, m_eSlotType, m_iNumberOfPaylines, SlotGame.CONFIG_drawSkittles);
			paylineRenderer = new TORVOVANPaylineRenderer(torvovanPayline, torvovanInnerPaybox, torvovanOuterPaybox, torvovanPaylineAnimationTileMap, m_eSlotType, m_iNumberOfPaylines);
		}

		/// <summary>
		/// The side skittle sprites are drawn only when skittles are enabled, before
		/// base.RenderSkittles draws over them.
		/// </summary>
		public override void RenderSkittles()
		{
			if (SlotGame.CONFIG_drawSkittles)
			{
				pSprite_skittlesL.Update();
				pSprite_skittlesR.Update();
				pSprite_skittlesL.Draw();
				pSprite_skittlesR.Draw();
			}
			base.RenderSkittles();
		}

		public override void RenderGameOverlay()
		{
			for (int i = 0; i < 5; i++)
			{
				pSprite_CrystalAnimations[i].Update();
				pSprite_CrystalAnimations[i].Draw();
			}
			if (bShowingBigWin)
			{
				string creditsString = PhantomSlotUtil.GetCreditsString(m_iWinAmount, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine);
				// In JPSC format the big-win panel is shifted down by 0.0555556 while keeping its
				// size.
				if (usingJPSCFormat)
				{
					bigWinDrawable.Draw(new PhantomRect(bigWinDrawRect.x, bigWinDrawRect.y + 0.055555556f, bigWinDrawRect.w, bigWinDrawRect.h), (RenderTransform)null);
				}
				else
				{
					bigWinDrawable.Draw(bigWinDrawRect, (RenderTransform)null);
				}
				bigWinText.SetText(creditsString);
				bigWinText.Draw(null);
				pCoinSpray.Update();
				pCoinSpray.Draw();
				// Once bigWinTimer is 7000 ms old, the payout music fades in over 500;
				// bigWinSoundDone makes this happen only once.
				if (!bigWinSoundDone && PhantomUtil.PhantomGetTimeMS() - bigWinTimer >= 7000f)
				{
					bigWinSoundDone = true;
					payoutMusic.SetFadeIn(500f);
				}
			}
			m_pCrystalFxSprite.Update();
			m_pCrystalFxSprite.Draw();
			m_pRetriggerSprite.Update();
			m_pRetriggerSprite.Draw();
			m_pFreeSpinPlaysRemainSprite.Update();
			m_pFreeSpinPlaysRemainSprite.Draw();
			// The plays-left number copies the fade level of its panel so the two appear and
			// disappear together.
			m_pPlaysLeftTextSprite.SetText(m_iNumberOfFreeSpins.ToString());
			m_pPlaysLeftTextSprite.SetFadeLevel(m_pFreeSpinPlaysRemainSprite.GetFadeLevel());
			m_pPlaysLeftTextSprite.Update();
			m_pPlaysLeftTextSprite.Draw();
			m_pTransitionBackgroundSprite.Update();
			m_pTransitionBackgroundSprite.Draw();
			pSprite_alphaOrb.Update();
			pSprite_alphaOrb.Draw();
			m_pTransitionButtonSprite.Update();
			m_pTransitionButtonSprite.Draw();
			m_pTransitionOutBonusSprite.Update();
			m_pTransitionOutBonusSprite.Draw();
			m_pCreditsWonButtonSprite.Update();
			m_pCreditsWonButtonSprite.Draw();
			m_pMoreCreditsWonButtonSprite.Update();
			m_pMoreCreditsWonButtonSprite.Draw();
			// The "x" text is drawn only while the credits-won font sprite is fully visible.
			if (m_pBonusCreditsWonFontSprite.GetFadeLevel() == 1f)
			{
				PhantomText phantomText = new PhantomText(m_pBonusCreditsWonFont);
				phantomText.SetText("x");
				phantomText.SetCenterAligned();
				phantomText.SetMiddleAligned();
				phantomText.SetAnchorPosition(0.5f, 0.5388889f);
				phantomText.Draw(null);
			}
			m_pBonusCreditsWonFontSprite.Update();
			m_pBonusCreditsWonFontSprite.Draw();
			// When nothing is left to pay out, the bang-up loop is swapped for its end sound.
			if (m_i64CreditsToPayout == 0L && banguploopPhantomSample.IsPlaying())
			{
				banguploopPhantomSample.Stop();
				bangupendPhantomSample.Play();
			}
			// These frame sprites are updated here but not drawn in this method.
			pSprite_BonusFrame.Update();
			pSprite_TotalBetFrame.Update();
			pSprite_WinFrame.Update();
			pSprite_CreditsFrame.Update();
			m_pBonusTriggerFontSprite.Update();
			// The trigger text is drawn only during bonus 1 or 4. Bonus 1 also updates and draws
			// the alpha orb a second time this frame.
			if (GetCurrentBonusID() == 1)
			{
				m_pBonusTriggerFontSprite.Draw();
				pSprite_alphaOrb.Update();
				pSprite_alphaOrb.Draw();
			}
			else if (GetCurrentBonusID() == 4)
			{
				m_pBonusTriggerFontSprite.Draw();
			}
			pSprite_WhiteBox.Update();
			pSprite_WhiteBox.Draw();
			playButtonParticleSprite.Update();
			playButtonParticleSprite.Draw();
			// The 5 by 4 explosion overlays are drawn last, on top of everything else in the
			// overlay.
			for (int j = 0; j < 5; j++)
			{
				for (int k = 0; k < 4; k++)
				{
					pSprite_RegExplosionOverlay[j, k].Update();
					pSprite_RegExplosionOverlay[j, k].Draw();
				}
			}
		}
	}
}
