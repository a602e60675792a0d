/*
 * Drives each spin and its bonuses as a queue of rounds. Each reel landing orders the next reel to
 * stop. After the reels land, the pre-pay hook queues the pick, the bonus wheel and possibly free
 * games on the main set, or the upgrade or retrigger during free games. When the free games run
 * out, the post-pay hook queues the tally. InitBonus sets up the current round and UpdateBonus
 * advances it, waiting on pSprite_BonusDummyAction's queued delays before each step and calling
 * CheckPayoutStatus when the round is done. The free games reel set, its multiplier and the wheel
 * stop are set when rounds are queued and read when they play.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.KoozaCyriMex
{
	/// <summary>
	/// The spin's flow: the reels stop one after another. Three or more wheel bonus symbols on the
	/// base reels start the bonus wheel, turned by a touch: its badge pays credits times the bet
	/// per line, turns the jackpot wheel, or starts the trickster or the wheel of death free games.
	/// Three or more pick symbols start the box pick, where the chosen box shows the pick's award.
	/// In the trickster free games the symbol the trickster drew upgrades to the math's choice
	/// before the pay; in the wheel of death free games every pay is multiplied and free games
	/// bonus symbols add spins. A tally ends the free games. The timings are made for this build.
	/// </summary>
	public partial class KoozaCyriMexSlotGame
	{
		/// <summary>
		/// Symbol types that CreateSymbols also marks as bonus symbols.
		/// </summary>
		public const int SYMBOL_WHEEL_BONUS = 10;
		public const int SYMBOL_PICK_BONUS = 11;
		public const int SYMBOL_FREE_GAMES_BONUS = 12;
		/// <summary>
		/// IDs that GetCurrentBonusID returns and that InitBonus and UpdateBonus branch on.
		/// </summary>
		public const int BONUS_ID_WHEEL = 1;
		public const int BONUS_ID_PICK = 2;
		public const int BONUS_ID_UPGRADE = 3;
		public const int BONUS_ID_RETRIGGER = 4;
		public const int BONUS_ID_TALLY = 5;
		public const int BONUS_ID_FREE_SPINS = 6;
		/// <summary>
		/// Delay in ms between one reel landing and the next reel's stop order.
		/// </summary>
		const float REEL_STOP_DELAY = 150f;
		/// <summary>
		/// How long the retrigger, tally, upgrade and wheel result hold on screen, in ms; insta
		/// spins use 0.
		/// </summary>
		const float SHOW_TIME = 1000f;
		// The wheel's badges (textureBonusWheelBadges) that start the trickster and the wheel of
		// death free games.
		static readonly int[] WHEEL_BADGES_TRICKSTER = { 2, 11 };
		static readonly int[] WHEEL_BADGES_DEATH = { 5, 14 };

		/// <summary>
		/// One object reused for every free games trigger; its spin count is overwritten each time
		/// it is queued.
		/// </summary>
		BonusInformation pBonusInfo_FreeSpins;
		/// <summary>
		/// Set when the bonus wheel queues free games, and read by CalibrateFreeSpins,
		/// GetMultiplierForPayout and the pre-pay hook.
		/// </summary>
		int iFreeGamesReelSet = REEL_SET_MAIN;
		/// <summary>
		/// Pay multiplier for the wheel of death games; reset to 1 when trickster games are queued.
		/// </summary>
		int iFreeSpinMultiplier = 1;
		/// <summary>
		/// Drawn when the wheel round is queued, then shown and paid when it plays.
		/// </summary>
		int iWheelStop;
		long lWheelWinAmount;
		/// <summary>
		/// False until the wheel's result has been worked out after its spin.
		/// </summary>
		bool bWheelTurned;

		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();

			pBonusInfo_FreeSpins = new BonusInformation();
			pBonusInfo_FreeSpins.eTaskType = BonusRoundTasks.FREE_SPINS;
			pBonusInfo_FreeSpins.iUniqueID = BONUS_ID_FREE_SPINS;
			pBonusInfo_FreeSpins.bNeedsToShowPaylineInfo = true;
			// Free games show their trigger for 500 ms with payline info, unlike the plain rounds
			// from NewBonus, whose times are zero.
			pBonusInfo_FreeSpins.fTimeToShowTriggered = 500f;
			pBonusInfo_FreeSpins.fTimeToTransitionOutOf = 0f;
			pBonusInfo_FreeSpins.line.winningLineType = WinningLineTypes.BONUS;
		}

		private int GetCurrentSetID()
		{
			// During free games this is the set the bonus wheel chose, otherwise main.
			return m_bDoingFreeSpins ? iFreeGamesReelSet : REEL_SET_MAIN;
		}

		public override void HandleReelLandedEvent(int reelSetID, int reelID)
		{
			// Every landed reel orders the next one to stop 150 ms later, so the spin lands left
			// to right and the last reel orders nothing.
			HydraReelSet pSet = pListReelSets.At(reelSetID);

			if (pSet.GetNumberOfSymbolsOnReel(reelID, SYMBOL_WHEEL_BONUS) > 0 || pSet.GetNumberOfSymbolsOnReel(reelID, SYMBOL_PICK_BONUS) > 0)
			{
				// The anticipation sample goes by reel pair: reels 0 and 1 play sample 0, reels 2
				// and 3 sample 1, reel 4 sample 2, clamped to the last sample if there are fewer.
				pAssetMap.pSamples_Kooza_BG_Ant[System.Math.Min(reelID / 2, pAssetMap.pSamples_Kooza_BG_Ant.Length - 1)].Play();
			}
			if (reelID < pSet.GetNumberOfReels() - 1)
			{
				pSet.StopReel(reelID + 1, REEL_STOP_DELAY);
			}
		}

		/// <summary>
		/// The wheel of death free games multiply every pay.
		/// </summary>
		public override int GetMultiplierForPayout()
		{
			// With a drawn multiplier of 3, a wheel of death spin returns 3; trickster and base
			// spins return 1.
			return (m_bDoingFreeSpins && iFreeGamesReelSet == REEL_SET_WHEEL_OF_DEATH) ? iFreeSpinMultiplier : 1;
		}

		private BonusInformation NewBonus(int iID, bool bPays)
		{
			// Plain rounds show nothing on trigger and need no transition; bPays decides whether
			// payline info is shown.
			BonusInformation pBonus = new BonusInformation();
			pBonus.eTaskType = BonusRoundTasks.BONUS;
			pBonus.iUniqueID = iID;
			pBonus.bNeedsToShowPaylineInfo = bPays;
			pBonus.fTimeToShowTriggered = 0f;
			pBonus.fTimeToTransitionOutOf = 0f;
			return pBonus;
		}

		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPrePayBonusRoundsToQueue(theQueue);

			// Free games spins check only their own rounds and return early, so no pick or wheel
			// can start during them.
			if (m_bDoingFreeSpins)
			{
				if (iFreeGamesReelSet == REEL_SET_TRICKSTER)
				{
					// The upgrade round is queued on every trickster spin; UpgradeTricksterSymbols
					// decides whether anything changes.
					AddBonusToQueue(NewBonus(BONUS_ID_UPGRADE, false), theQueue);
				}
				else if (GetNumberOfSymbols(REEL_SET_WHEEL_OF_DEATH, SYMBOL_FREE_GAMES_BONUS, true) > 1)
				{
					// Needs two or more free games bonus symbols on the wheel of death set, since
					// the count must be above 1.
					AddBonusToQueue(NewBonus(BONUS_ID_RETRIGGER, false), theQueue);
				}
				return;
			}
			// The pick is added to the queue before the wheel.
			if (GetNumberOfSymbols(REEL_SET_MAIN, SYMBOL_PICK_BONUS, true) >= iNumBoxSymsToTriggerBonus)
			{
				AddBonusToQueue(NewBonus(BONUS_ID_PICK, true), theQueue);
			}
			if (GetNumberOfSymbols(REEL_SET_MAIN, SYMBOL_WHEEL_BONUS, true) >= iNumWheelSymsToTriggerBonus)
			{
				// The wheel's stop is drawn now: a trickster or death badge queues its free games.
				iWheelStop = pMath.GetBonusWheelStop();
				AddBonusToQueue(NewBonus(BONUS_ID_WHEEL, true), theQueue);
				// Badges 2 and 11 start trickster games at multiplier 1; badges 5 and 14 start
				// wheel of death games.
				if (System.Array.IndexOf(WHEEL_BADGES_TRICKSTER, iWheelStop) >= 0)
				{
					iFreeGamesReelSet = REEL_SET_TRICKSTER;
					iFreeSpinMultiplier = 1;
					pBonusInfo_FreeSpins.iFreeSpinCount = pMath.GetTricksterInitialFreeSpins();
					// The free spins round is added after the wheel round.
					AddBonusToQueue(pBonusInfo_FreeSpins, theQueue);
				}
				else if (System.Array.IndexOf(WHEEL_BADGES_DEATH, iWheelStop) >= 0)
				{
					// The info holds the spin count at [0] and the multiplier at [1]: {8, 2} gives
					// 8 games at twice the pay.
					int[] iFreeSpinInfo = pMath.GetWheelOfDeathInitialFreeSpins();
					iFreeGamesReelSet = REEL_SET_WHEEL_OF_DEATH;
					iFreeSpinMultiplier = iFreeSpinInfo[1];
					pBonusInfo_FreeSpins.iFreeSpinCount = iFreeSpinInfo[0];
					AddBonusToQueue(pBonusInfo_FreeSpins, theQueue);
				}
			}
		}

		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPostPayBonusRoundsToQueue(theQueue);

			// When the last free spin has been played the count is 0, and the tally is queued
			// after its pay.
			if (m_bDoingFreeSpins && m_iNumberOfFreeSpins == 0)
			{
				AddBonusToQueue(NewBonus(BONUS_ID_TALLY, false), theQueue);
			}
		}

		public override void InitBonus()
		{
			base.InitBonus();

			float fTime = PhantomUtil.PhantomGetTimeMS();
			int iBonus = GetCurrentBonusID();
			// Leftover delays are cleared so UpdateBonus waits only on what this round queues.
			pSprite_BonusDummyAction.ClearActionsQueue();

			if (iBonus == BONUS_ID_WHEEL)
			{
				// The wheel waits for a touch to turn.
				bPressToSpin = true;
				bWheelTurned = false;
				pAssetMap.pSample_Kooza_Wheel_TransIn.Play();
				ShowComposition(fTime, pSprite_Wheel_Overlay);
				ShowComposition(fTime, pSprite_Wheel_PressToSpin);
				// The jackpot badge is lit only when the drawn stop is that badge.
				TurnJackpotWheelHighlightOn(iWheelStop == WHEEL_BADGE_JACKPOT);
			}
			else if (iBonus == BONUS_ID_PICK)
			{
				// -1 marks that no box is picked yet; BoxPickClicked and UpdateBonus both read it.
				iWinningBoxSelectionNum = -1;
				lBoxWinAmount = 0;
				pAssetMap.pSample_Kooza_PF_TransIn.Play();
				ShowComposition(fTime, pSprite_Box_Table);
				for (int i = 0; i < iNumberBoxSymbols; i++)
				{
					hpButtons_BoxPick[i].SetEnabled(true);
					hpButtons_BoxPick[i].SetVisible(true);
				}
			}
			else if (iBonus == BONUS_ID_UPGRADE)
			{
				UpgradeTricksterSymbols(fTime);
			}
			else if (iBonus == BONUS_ID_RETRIGGER)
			{
				// The math gives the added spins from the count of free games symbols; zero adds
				// none but still holds the screen.
				int iAdded = pMath.GetWheelOfDeathRespins(GetNumberOfSymbols(REEL_SET_WHEEL_OF_DEATH, SYMBOL_FREE_GAMES_BONUS, true));
				if (iAdded > 0)
				{
					pAssetMap.pSample_Kooza_WOFFG_Retrig_Wheel.Play();
					AdjustNumberOfFreeSpins(iAdded, true);
				}
				pSprite_BonusDummyAction.QueueDummyAction(fTime, bInstaSpinsEnabled ? 0f : SHOW_TIME);
			}
			else if (iBonus == BONUS_ID_TALLY)
			{
				pSlotCelebrationManager.StopFreeSpinMusic(500f);
				pAssetMap.pSample_Kooza_TFG_TransOut.Play();
				// The tally shows the free games win plus the offset SetFreeSpinWinOffset took at
				// their start; a bet per line of 100 or more switches two formatting flags.
				pSprite_TallyFont.SetText(HydraUtil.GetMoneyStringFromPennies(m_i64FreeSpinWinAmount + iFreeSpinWinOffset, m_iBetPerLine >= 100, false, m_iBetPerLine >= 100, 0));
				pSprite_TallyFont.QueueFade(fTime, 0f, 1f, 250f);
				ShowComposition(fTime, pSprite_Tally);
				pSprite_BonusDummyAction.QueueDummyAction(fTime, bInstaSpinsEnabled ? 0f : SHOW_TIME);
			}
		}

		// In the trickster free games the symbol the trickster drew turns into its upgrade.
		private void UpgradeTricksterSymbols(float fTime)
		{
			int[] iUpgradeInfo = pMath.GetUpgradeMysterySymbol();
			HydraReelSet pSet = pListReelSets.At(REEL_SET_TRICKSTER);
			pList_SymbolsToUpgrade.Clear();
			// The math returns the symbol to replace at [0] and its replacement at [1]; equal
			// values mean no upgrade on this spin.
			if (iUpgradeInfo[0] != iUpgradeInfo[1])
			{
				for (int reel = 0; reel < NUM_REELS; reel++)
				{
					// Rows 1 to NUM_ROWS are scanned, four rows on each reel.
					for (int row = 1; row <= NUM_ROWS; row++)
					{
						if (pSet.GetSymbolImageIndex(reel, row) == iUpgradeInfo[0])
						{
							// Matching cells change type in place during the pre-pay rounds, so
							// the spin pays the upgraded symbols.
							pSet.SetSymbolType(reel, row, iUpgradeInfo[1]);
							pList_SymbolsToUpgrade.Add(pSet.GetHydraSymbolImage(reel, row));
						}
					}
				}
			}
			// The sound, animation and hold are queued only when some symbol changed.
			if (pList_SymbolsToUpgrade.Count > 0)
			{
				pAssetMap.pSample_Kooza_TFG_Upgrade_7_SymbolTransform.Play();
				pSprite_TricksterSymbolUpgradeAnim.QueueFade(fTime, 0f, 1f, 0f);
				pSprite_TricksterSymbolUpgradeAnim.QueueStartAnimation(fTime);
				pSprite_BonusDummyAction.QueueDummyAction(fTime, bInstaSpinsEnabled ? 0f : SHOW_TIME);
			}
		}

		private void ShowComposition(float fTime, PhantomSprite pSprite)
		{
			// Fades in over 250 ms and starts the composition's animation at fTime.
			pSprite.QueueFade(fTime, 0f, 1f, 250f);
			pSprite.QueueStartAnimation(fTime);
		}

		private void HideComposition(PhantomSprite pSprite)
		{
			// Dropping the queued actions first stops a pending fade from bringing the sprite
			// back.
			pSprite.ClearActionsQueue();
			pSprite.SetFadeLevel(0f);
		}

		public override void UpdateBonus()
		{
			base.UpdateBonus();

			// Every step waits until the queued delay has run out.
			if (!pSprite_BonusDummyAction.ActionsComplete())
			{
				return;
			}
			int iBonus = GetCurrentBonusID();
			float fTime = PhantomUtil.PhantomGetTimeMS();
			if (iBonus == BONUS_ID_WHEEL)
			{
				if (bPressToSpin)
				{
					// Without a mouse button release the wheel keeps waiting; insta spins turn it
					// without one.
					if (!PhantomUtil.IsMouseButtonUp() && !bInstaSpinsEnabled)
					{
						return;
					}
					// The touch turns the wheel, which stops with the drawn badge under the pointer.
					bPressToSpin = false;
					pAssetMap.pSample_Kooza_Wheel_Touch.Play();
					pAssetMap.pSample_Kooza_Wheel_SpinUp1.Play();
					HideComposition(pSprite_Wheel_PressToSpin);
					SetupBonusWheelStrips(iWheelStop);
					ShowComposition(fTime, pSprite_Wheel_Spin);
					// The turn is held for the sum of the three spin phases, 5000 ms.
					pSprite_BonusDummyAction.QueueDummyAction(fTime, bInstaSpinsEnabled ? 0f : fWheelOfDeathRampUpDuration + fWheelOfDeathMaxSpeedDuration + fWheelOfDeathRampDownDuration);
					return;
				}
				if (!bWheelTurned)
				{
					bWheelTurned = true;
					long lBetPerLine = m_iBetPerLine;
					// A jackpot stop draws a second stop on the jackpot wheel and pays that
					// jackpot's value; any other stop pays its wheel value by bet per line, never
					// below 0.
					if (iWheelStop == WHEEL_BADGE_JACKPOT)
					{
						pAssetMap.pSamples_Kooza_JPReelStop[0].Play();
						lWheelWinAmount = pMath.JackpotValueByStop(lBetPerLine, pMath.GetJackpotWheelStop());
					}
					else
					{
						lWheelWinAmount = System.Math.Max(0L, pMath.WheelValueFromBonusWheelByWheelStop(lBetPerLine, iWheelStop));
					}
					pSprite_BonusDummyAction.QueueDummyAction(fTime, bInstaSpinsEnabled ? 0f : SHOW_TIME);
					return;
				}
				// Third pass: the result becomes the bonus win and the wheel closes.
				m_i64BonusWinAmount = lWheelWinAmount;
				pAssetMap.pSample_Kooza_Wheel_TransOut.Play();
				TurnJackpotWheelHighlightOn(false);
				HideComposition(pSprite_Wheel_Spin);
				HideComposition(pSprite_Wheel_Overlay);
			}
			else if (iBonus == BONUS_ID_PICK)
			{
				// The pick stays open until a box is chosen and its count-up ends; with insta
				// spins a box is chosen using a default button event.
				if (iWinningBoxSelectionNum == -1 || Pickem_Accumulator.IsAdjusting())
				{
					if (iWinningBoxSelectionNum == -1 && bInstaSpinsEnabled)
					{
						BoxPickClicked(new ButtonEvent());
					}
					return;
				}
				// A negative award is paid as 0.
				m_i64BonusWinAmount = System.Math.Max(0L, lBoxWinAmount);
				pAssetMap.pSample_Kooza_PF_TransOut1.Play();
				for (int i = 0; i < iNumberBoxSymbols; i++)
				{
					hpButtons_BoxPick[i].SetVisible(false);
				}
				HideComposition(pSprite_Box_Table);
				HideComposition(pSprite_Box_Selected_Anim);
				HideComposition(pSprite_Box_Selected_Particle);
				HideComposition(pSprite_Pickem_Font);
			}
			else if (iBonus == BONUS_ID_UPGRADE)
			{
				HideComposition(pSprite_TricksterSymbolUpgradeAnim);
			}
			else if (iBonus == BONUS_ID_TALLY)
			{
				HideComposition(pSprite_Tally);
				pSprite_TallyFont.SetText(string.Empty);
			}
			// Every branch that reaches here has finished its round, including the retrigger and
			// free spins rounds, which have no step of their own.
			CheckPayoutStatus();
		}

		public override void CalibrateFreeSpins()
		{
			base.CalibrateFreeSpins();
			// The music starts and the win offset is taken before the chosen set is switched in.
			pSlotCelebrationManager.StartFreeSpinMusic();
			SetFreeSpinWinOffset();
			SwitchReelSets(iFreeGamesReelSet);
		}

		public override void CalibrateNormalSpins()
		{
			base.CalibrateNormalSpins();
			SwitchReelSets(REEL_SET_MAIN);
		}

		private void SwitchReelSets(int iActiveSet)
		{
			// Exactly one set ends up active, visible and broadcasting lines.
			for (int i = 0; i < pListReelSets.Size(); i++)
			{
				HydraReelSet pSet = pListReelSets.At(i);
				bool bActive = (i == iActiveSet);
				// A free games set gets fresh random reels as it comes in; the main set keeps its
				// own.
				if (bActive && i != REEL_SET_MAIN)
				{
					pSet.RandomizeReels();
				}
				pSet.SetIsActive(bActive);
				pSet.SetIsVisible(bActive);
				pSet.SetDoBroadcastLineInfo(bActive);
			}
			// Each free games backdrop shows fully only with its own set.
			pSprite_TricksterBackground.SetFadeLevel(iActiveSet == REEL_SET_TRICKSTER ? 1f : 0f);
			pSprite_WheelOfDeathReelLayout.SetFadeLevel(iActiveSet == REEL_SET_WHEEL_OF_DEATH ? 1f : 0f);
		}

		public override void UpdateGameObjects()
		{
			base.UpdateGameObjects();

			// Updating every frame advances the queued fades and delays; UpdateBonus waits on
			// pSprite_BonusDummyAction advancing here.
			pSprite_BonusDummyAction.Update();
			pReel_frame.Update();
			pSprite_Wheel_Overlay.Update();
			pSprite_Wheel_PressToSpin.Update();
			pSprite_Wheel_Spin.Update();
			pSprite_Box_Table.Update();
			pSprite_Box_Selected_Anim.Update();
			pSprite_Box_Selected_Particle.Update();
			pSprite_Pickem_Font.Update();
			Pickem_Accumulator.Update();
			for (int i = 0; i < iNumberBoxSymbols; i++)
			{
				hpButtons_BoxPick[i].Update();
			}
			pSprite_TricksterBackground.Update();
			pSprite_TricksterSymbolUpgradeAnim.Update();
			pSprite_WheelOfDeathReelLayout.Update();
			pSprite_Tally.Update();
			pSprite_TallyFont.Update();
		}

		public override void RenderReelPlateLayer()
		{
			base.RenderReelPlateLayer();
			// The backgrounds draw under the frame in the reel plate layer.
			pSprite_TricksterBackground.Draw();
			pSprite_WheelOfDeathReelLayout.Draw();
			pReel_frame.Draw();
		}

		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();

			// Draw order sets the layering: upgrade under wheel, wheel under pick, and the tally
			// last, on top.
			pSprite_TricksterSymbolUpgradeAnim.Draw();
			pSprite_Wheel_Overlay.Draw();
			pSprite_Wheel_Spin.Draw();
			pSprite_Wheel_PressToSpin.Draw();
			pSprite_Box_Table.Draw();
			for (int i = 0; i < iNumberBoxSymbols; i++)
			{
				hpButtons_BoxPick[i].Draw();
			}
			pSprite_Box_Selected_Anim.Draw();
			pSprite_Box_Selected_Particle.Draw();
			pSprite_Pickem_Font.Draw();
			pSprite_Tally.Draw();
			pSprite_TallyFont.Draw();
		}
	}
}
