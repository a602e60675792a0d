/*
 * Runs the pick-a-present bonus and its whack mini game from one per-frame update, with bonusState
 * as the shared switch: 0 is plain picking, 3 is picking under a multiplier, 4 is a character
 * visit and 2 is the whack game. A released click on a closed present queues its opening animation
 * and prize text, adds credit prizes to m_i64BonusWinAmount, and moves a two-slot multiplier queue
 * (m_iPresentMultiplier1 and 2 with their pick counts). Negative prize values start features
 * instead: multipliers, the dance, the whack game, or a character visit. Every effect is queued on
 * a sprite at a time offset from PhantomGetTimeMS, so the next input is held back by checking
 * whether sprites still have queued actions, not by waiting. In state 2 each frame arms a whack
 * pick, resolves a hit, or pays the whack winnings times the active multiplier and returns to
 * state 3 or 0.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.SuperJackpotParty
{
	public partial class SuperJackpotPartySlotGame : TORVOVANFiveReelSlotGame
	{
		#region Update
		#region Bonus Update
		/// <summary>
		/// Runs once per frame for the pick-a-present bonus. The first part handles a click on a
		/// present while bonusState is 0 or 3. The second part drives the whack mini game every
		/// frame while bonusState is 2. Time offsets are whole animation frames of 62.5 ms, since
		/// tile map animations run at 16 frames per second (1000 / 16 = 62.5). For example, 7 *
		/// 62.5f is 437.5 ms.
		/// </summary>
		public override void UpdateBonus()
		{
			// Shared by the busy scan and the pick scan. Once the pick scan matches a present,
			// every branch below uses it to index the present, rect, prize sprite, grey text and
			// prize value arrays, so nothing inside that block may reuse it for another purpose.
			int iBonusLoop;

			// Only bonus 0 is the present board; other bonus IDs skip the pick handling but still
			// reach the whack update below.
			if (GetCurrentBonusID() == 0)
			{
				// Unity reports GetMouseButtonUp(0) only in the frame the left button is released,
				// so holding the button does nothing and each release is handled once. The whack
				// block further down reads the same call on its own, so a release in state 2 is
				// seen there and not here.
				if (Input.GetMouseButtonUp(0))
				{
					// Picks are taken only in state 0, with no multiplier pending, and state 3,
					// with a multiplier active. State 2 is the whack game and state 4 is a
					// character visit, so clicks are ignored while either runs.
					if (bonusState == 0 || bonusState == 3)
					{
                            // A new pick is refused while any of the 43 present sprites or the
                            // character sprite still has queued actions. Otherwise a second pick
                            // could start its timeline on top of one that has not finished.
                            bool busy = false;
                            // Stops at the first present that still has queued work, because one
                            // busy sprite is enough to refuse the pick and the rest need not be
                            // checked.
                            for (iBonusLoop=0;iBonusLoop<43;iBonusLoop++)
                            {
                                // ActionsComplete turns true only after every timed item queued on
                                // the sprite (tile animations, fades, text changes) has run. A
                                // present opened with a multiplier keeps its text changes queued
                                // until 2625 to 3000 ms after the click, so the whole board stays
                                // locked that long.
                                if (!m_pBonusPresentSprite[iBonusLoop].ActionsComplete())
                                {
                                    busy = true;
                                    break;
                                }
                            }
                              
                            // The character sprite is checked separately because a visit queues
                            // several seconds of work on it; a full cop visit, for example, is not
                            // hidden until 4750 ms after the pick. Only the sprite currently held
                            // in m_pPooperPersonSprite is checked.
                            if (!m_pPooperPersonSprite.ActionsComplete())
                            {
                                busy = true;
                            }

                            // When busy the click is dropped, not stored, so the player has to
                            // click again after the animations end. The scan below does not stop
                            // at the first matching present, so every present whose rect holds the
                            // cursor is handled by the same click.
                            if (!busy)
                            {
                                // The board has exactly 43 presents. This bound must match the
                                // sizes of the present sprite, rect, prize sprite and prize value
                                // arrays.
                                for (iBonusLoop = 0; iBonusLoop < 43; iBonusLoop++)
                                {

                                    // A present can be picked only while its prize text is fully
                                    // faded out (level 0). Opening a present queues that text to
                                    // fade level 1, so the same present cannot be scored twice.
                                    // The exact float compare relies on the fade being set to 0,
                                    // not animated down to near 0.
                                    if (m_pBonusPresentRect[iBonusLoop].Contains(PhantomUtil.GetCurrentMouseCoord()) &&
                                        presentPrizesSprites[iBonusLoop].GetFadeLevel() == 0.0f)
                                    {
                                        // Dance (-2) and whack (-3) presents skip the box-opening
                                        // animation here; their own branches further down play the
                                        // reveal.
                                        if (presentPrizesValues[iBonusLoop] != -2 &&
                                            presentPrizesValues[iBonusLoop] != -3)
                                        {
                                            // Reused as the index for all four colour lists. Each
                                            // loop compares the picked index with every entry of
                                            // one list, so a present that is in no colour list
                                            // gets no opening animation and no prize fade from
                                            // these loops.
                                            int iRedLoop;
                                            // The board is split into colour groups (8 red, 14
                                            // purple, greens, 8 yellow) by index. Each colour's
                                            // box-opening tile map has a different length, and the
                                            // length sets every later delay in that branch.
                                            for (iRedLoop = 0; iRedLoop < 8; iRedLoop++)   
                                            {
                                                // Current tile 0 means the box is still closed. This
                                                // stops a present from replaying its opening
                                                // animation.
                                                if (iBonusLoop == reds[iRedLoop] && m_pBonusPresentSprite[iBonusLoop].GetCurrentTile() == 0)
                                                {
                                                    // With a multiplier active, the revealed prize first
                                                    // shows its base value, then "NX", then the
                                                    // multiplied value. The final total uses the same
                                                    // bet * lines * value * multiplier product that is
                                                    // added to the win at the credit step.
                                                    if (m_iPresentMultiplier1 > 1 && iRemainingMultiplierPicks1 > 0)
                                                    {
                                                        // Red boxes open over 7 frames, so the prize fades
                                                        // in at 7 * 62.5 = 437.5 ms.
                                                        m_pBonusPresentSprite[iBonusLoop].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 7, 16);
                                                        presentPrizesSprites[iBonusLoop].QueueChangeText(PhantomUtil.PhantomGetTimeMS(), PhantomSlotUtil.GetCreditsString(m_iBetPerLine * m_iPaylinesBetCount * presentPrizesValues[iBonusLoop], m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));
                                                        // The "NX" text appears at 15 frames + 500 ms =
                                                        // 1437.5 ms, and the multiplied total at 22 frames +
                                                        // 1500 ms = 2875 ms. This keeps each text change
                                                        // after the fade-in that reveals it.
                                                        presentPrizesSprites[iBonusLoop].QueueChangeText(PhantomUtil.PhantomGetTimeMS() + 15 * 62.5f + 500, m_iPresentMultiplier1.ToString() + "X");
                                                        // Goes to level 1 with a duration of 0, so the prize
                                                        // text appears in one step when the 7-frame opening
                                                        // ends at 437.5 ms. Because the level is no longer 0
                                                        // afterwards, the pick test above will not accept
                                                        // this present again.
                                                        presentPrizesSprites[iBonusLoop].QueueFade(PhantomUtil.PhantomGetTimeMS() + 7 * 62.5f, 1f, 0f);
                                                        // Uses the same bet * lines * prize * multiplier
                                                        // product that the credit step adds. With the
                                                        // example above and 3X this is 3000, and it replaces
                                                        // the "3X" label 1437.5 ms after the label appeared.
                                                        // In every colour the total appears at exactly twice
                                                        // the label time (here 2 * 1437.5 = 2875 ms).
                                                        presentPrizesSprites[iBonusLoop].QueueChangeText(PhantomUtil.PhantomGetTimeMS() + 22 * 62.5f + 1500, PhantomSlotUtil.GetCreditsString(m_iBetPerLine * m_iPaylinesBetCount * presentPrizesValues[iBonusLoop] * m_iPresentMultiplier1, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));
                                                        // Narrows long numbers so they fit the box. Worked
                                                        // example: bet per line 5, 20 lines, prize 10,
                                                        // multiplier 3 gives 3000. That is at least 1000, so
                                                        // the text is scaled to 0.7 and its grey copy to
                                                        // 0.8. Values under 100 keep their current scale.
                                                        if ((m_iBetPerLine * m_iPaylinesBetCount * presentPrizesValues[iBonusLoop] * m_iPresentMultiplier1) >= 10000)
                                                        {
                                                            // Totals of 10000 and above get the narrowest scale.
                                                            // The grey copy is always scaled a little less than
                                                            // the coloured text, here 0.7 against 0.55.
                                                            presentPrizesSprites[iBonusLoop].SetXScale(.55f);
                                                            presentPrizesSpritesGrey[iBonusLoop].SetXScale(.7f);
                                                        }
                                                        else if ((m_iBetPerLine * m_iPaylinesBetCount * presentPrizesValues[iBonusLoop] * m_iPresentMultiplier1) >= 1000)
                                                        {
                                                            // Totals from 1000 to 9999 use 0.7 for the text and
                                                            // 0.8 for the grey copy.
                                                            presentPrizesSprites[iBonusLoop].SetXScale(.7f);
                                                            presentPrizesSpritesGrey[iBonusLoop].SetXScale(.8f);
                                                        }
                                                        else if ((m_iBetPerLine * m_iPaylinesBetCount * presentPrizesValues[iBonusLoop] * m_iPresentMultiplier1) >= 100)
                                                        {
                                                            // Totals from 100 to 999 use 0.85 and 0.9. The
                                                            // thresholds are tested from largest to smallest, so
                                                            // each total matches only one band.
                                                            presentPrizesSprites[iBonusLoop].SetXScale(.85f);
                                                            presentPrizesSpritesGrey[iBonusLoop].SetXScale(.9f);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // With no multiplier active, only the opening
                                                        // animation and the fade-in of the plain prize are
                                                        // queued. The prize text set up before the pick is
                                                        // shown unchanged.
                                                        m_pBonusPresentSprite[iBonusLoop].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 7, 16);
                                                        // Only the fade is queued here; no text change is
                                                        // queued, so whatever prize text the sprite already
                                                        // holds is what appears at 437.5 ms, and its scale
                                                        // is not touched.
                                                        presentPrizesSprites[iBonusLoop].QueueFade(PhantomUtil.PhantomGetTimeMS() + 7f * 62.5f, 1f, 0f);
                                                    }
                                                }
                                            }
                                            // Bounded by the 14 entries of the purple list.
                                            for (iRedLoop = 0; iRedLoop < 14; iRedLoop++)
                                            {
                                                // Purple boxes open over 8 frames. Every delay in
                                                // this branch is one frame later than in the red
                                                // branch, for example the total appears at 24 frames
                                                // + 1500 ms = 3000 ms.
                                                if (iBonusLoop == purples[iRedLoop] && m_pBonusPresentSprite[iBonusLoop].GetCurrentTile() == 0)
                                                {
                                                    // The same slot-1 test as in the red branch: a
                                                    // multiplier counts only while slot 1 is above 1X
                                                    // and still has picks left.
                                                    if (m_iPresentMultiplier1 > 1 && iRemainingMultiplierPicks1 > 0)
                                                    {
                                                        // 8-frame opening; the fade, "NX" text and total
                                                        // delays below are all keyed to this length.
                                                        m_pBonusPresentSprite[iBonusLoop].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 8, 16);
                                                        // Base value at the moment of the click, as in the
                                                        // red branch.
                                                        presentPrizesSprites[iBonusLoop].QueueChangeText(PhantomUtil.PhantomGetTimeMS(), PhantomSlotUtil.GetCreditsString(m_iBetPerLine * m_iPaylinesBetCount * presentPrizesValues[iBonusLoop], m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));
                                                        // The "NX" label appears at 16 frames + 500 ms =
                                                        // 1500 ms, which is 1000 ms after the 500 ms
                                                        // fade-in; every colour keeps this 1000 ms gap.
                                                        presentPrizesSprites[iBonusLoop].QueueChangeText(PhantomUtil.PhantomGetTimeMS() + 16 * 62.5f + 500, m_iPresentMultiplier1.ToString() + "X");
                                                        // Fade-in at 8 * 62.5 = 500 ms, the end of the
                                                        // purple opening.
                                                        presentPrizesSprites[iBonusLoop].QueueFade(PhantomUtil.PhantomGetTimeMS() + 8 * 62.5f, 1f, 0f);
                                                        // Multiplied total at 3000 ms, twice the 1500 ms
                                                        // label time.
                                                        presentPrizesSprites[iBonusLoop].QueueChangeText(PhantomUtil.PhantomGetTimeMS() + 24 * 62.5f + 1500, PhantomSlotUtil.GetCreditsString(m_iBetPerLine * m_iPaylinesBetCount * presentPrizesValues[iBonusLoop] * m_iPresentMultiplier1, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));
                                                        // The scaling bands and factors are the same as in
                                                        // the red branch; a change to one colour must be
                                                        // copied into the other three to keep the boxes
                                                        // consistent.
                                                        if ((m_iBetPerLine * m_iPaylinesBetCount * presentPrizesValues[iBonusLoop] * m_iPresentMultiplier1) >= 10000)
                                                        {
                                                            presentPrizesSprites[iBonusLoop].SetXScale(.55f);
                                                            presentPrizesSpritesGrey[iBonusLoop].SetXScale(.7f);
                                                        }
                                                        else if ((m_iBetPerLine * m_iPaylinesBetCount * presentPrizesValues[iBonusLoop] * m_iPresentMultiplier1) >= 1000)
                                                        {
                                                            presentPrizesSprites[iBonusLoop].SetXScale(.7f);
                                                            presentPrizesSpritesGrey[iBonusLoop].SetXScale(.8f);
                                                        }
                                                        else if ((m_iBetPerLine * m_iPaylinesBetCount * presentPrizesValues[iBonusLoop] * m_iPresentMultiplier1) >= 100)
                                                        {
                                                            presentPrizesSprites[iBonusLoop].SetXScale(.85f);
                                                            presentPrizesSpritesGrey[iBonusLoop].SetXScale(.9f);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // No multiplier: 8-frame opening, then the plain
                                                        // prize fades in at 500 ms.
                                                        m_pBonusPresentSprite[iBonusLoop].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 8, 16);
                                                        presentPrizesSprites[iBonusLoop].QueueFade(PhantomUtil.PhantomGetTimeMS() + 8f * 62.5f, 1f, 0f);
                                                    }
                                                }
                                            }
                                            for (iRedLoop = 0; iRedLoop < WHACK_STATE_TRANS_OUT; iRedLoop++)
                                            {
                                                // Green boxes share the red 7-frame timing.
                                                if (iBonusLoop == greens[iRedLoop] && m_pBonusPresentSprite[iBonusLoop].GetCurrentTile() == 0)
                                                {
                                                    if (m_iPresentMultiplier1 > 1 && iRemainingMultiplierPicks1 > 0)
                                                    {
                                                        // 7-frame opening; the delays match the red branch.
                                                        m_pBonusPresentSprite[iBonusLoop].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 7, 16);
                                                        // Base value at the moment of the click, as in the
                                                        // red branch.
                                                        presentPrizesSprites[iBonusLoop].QueueChangeText(PhantomUtil.PhantomGetTimeMS(), PhantomSlotUtil.GetCreditsString(m_iBetPerLine * m_iPaylinesBetCount * presentPrizesValues[iBonusLoop], m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));
                                                        // "NX" label at 15 frames + 500 ms = 1437.5 ms, the
                                                        // same as red.
                                                        presentPrizesSprites[iBonusLoop].QueueChangeText(PhantomUtil.PhantomGetTimeMS() + 15 * 62.5f + 500, m_iPresentMultiplier1.ToString() + "X");
                                                        // Fade-in at 7 * 62.5 = 437.5 ms, the end of the
                                                        // green opening.
                                                        presentPrizesSprites[iBonusLoop].QueueFade(PhantomUtil.PhantomGetTimeMS() + 7 * 62.5f, 1f, 0f);
                                                        // Multiplied total at 22 frames + 1500 ms = 2875 ms,
                                                        // the same as red.
                                                        presentPrizesSprites[iBonusLoop].QueueChangeText(PhantomUtil.PhantomGetTimeMS() + 22 * 62.5f + 1500, PhantomSlotUtil.GetCreditsString(m_iBetPerLine * m_iPaylinesBetCount * presentPrizesValues[iBonusLoop] * m_iPresentMultiplier1, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));
                                                        // Same scaling bands as the red branch.
                                                        if ((m_iBetPerLine * m_iPaylinesBetCount * presentPrizesValues[iBonusLoop] * m_iPresentMultiplier1) >= 10000)
                                                        {
                                                            presentPrizesSprites[iBonusLoop].SetXScale(.55f);
                                                            presentPrizesSpritesGrey[iBonusLoop].SetXScale(.7f);
                                                        }
                                                        else if ((m_iBetPerLine * m_iPaylinesBetCount * presentPrizesValues[iBonusLoop] * m_iPresentMultiplier1) >= 1000)
                                                        {
                                                            presentPrizesSprites[iBonusLoop].SetXScale(.7f);
                                                            presentPrizesSpritesGrey[iBonusLoop].SetXScale(.8f);
                                                        }
                                                        else if ((m_iBetPerLine * m_iPaylinesBetCount * presentPrizesValues[iBonusLoop] * m_iPresentMultiplier1) >= 100)
                                                        {
                                                            presentPrizesSprites[iBonusLoop].SetXScale(.85f);
                                                            presentPrizesSpritesGrey[iBonusLoop].SetXScale(.9f);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // No multiplier: 7-frame opening, then the plain
                                                        // prize fades in at 437.5 ms.
                                                        m_pBonusPresentSprite[iBonusLoop].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 7, 16);
                                                        presentPrizesSprites[iBonusLoop].QueueFade(PhantomUtil.PhantomGetTimeMS() + 7f * 62.5f, 1f, 0f);
                                                    }
                                                }
                                            }
                                            for (iRedLoop = 0; iRedLoop < 8; iRedLoop++)
                                            {
                                                // Yellow boxes open over 5 frames. The prize fades
                                                // in at 312.5 ms and the multiplied total appears at
                                                // 18 frames + 1500 ms = 2625 ms.
                                                if (iBonusLoop == yellows[iRedLoop] && m_pBonusPresentSprite[iBonusLoop].GetCurrentTile() == 0)
                                                {
                                                    if (m_iPresentMultiplier1 > 1 && iRemainingMultiplierPicks1 > 0)
                                                    {
                                                        // 5-frame opening; all delays in this branch are
                                                        // shorter to match it.
                                                        m_pBonusPresentSprite[iBonusLoop].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 5, 16);
                                                        // Base value at the moment of the click, as in the
                                                        // other colours.
                                                        presentPrizesSprites[iBonusLoop].QueueChangeText(PhantomUtil.PhantomGetTimeMS(), PhantomSlotUtil.GetCreditsString(m_iBetPerLine * m_iPaylinesBetCount * presentPrizesValues[iBonusLoop], m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));
                                                        // "NX" label at 13 frames + 500 ms = 1312.5 ms, 1000
                                                        // ms after the 312.5 ms fade-in.
                                                        presentPrizesSprites[iBonusLoop].QueueChangeText(PhantomUtil.PhantomGetTimeMS() + 13 * 62.5f + 500, m_iPresentMultiplier1.ToString() + "X");
                                                        // Fade-in at 5 * 62.5 = 312.5 ms, the end of the
                                                        // 5-frame yellow opening.
                                                        presentPrizesSprites[iBonusLoop].QueueFade(PhantomUtil.PhantomGetTimeMS() + 5 * 62.5f, 1f, 0f);
                                                        // Multiplied total at 2625 ms, twice the 1312.5 ms
                                                        // label time.
                                                        presentPrizesSprites[iBonusLoop].QueueChangeText(PhantomUtil.PhantomGetTimeMS() + 18 * 62.5f + 1500, PhantomSlotUtil.GetCreditsString(m_iBetPerLine * m_iPaylinesBetCount * presentPrizesValues[iBonusLoop] * m_iPresentMultiplier1, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));
                                                        // Same scaling bands as the red branch.
                                                        if ((m_iBetPerLine * m_iPaylinesBetCount * presentPrizesValues[iBonusLoop] * m_iPresentMultiplier1) >= 10000)
                                                        {
                                                            presentPrizesSprites[iBonusLoop].SetXScale(.55f);
                                                            presentPrizesSpritesGrey[iBonusLoop].SetXScale(.7f);
                                                        }
                                                        else if ((m_iBetPerLine * m_iPaylinesBetCount * presentPrizesValues[iBonusLoop] * m_iPresentMultiplier1) >= 1000)
                                                        {
                                                            presentPrizesSprites[iBonusLoop].SetXScale(.7f);
                                                            presentPrizesSpritesGrey[iBonusLoop].SetXScale(.8f);
                                                        }
                                                        else if ((m_iBetPerLine * m_iPaylinesBetCount * presentPrizesValues[iBonusLoop] * m_iPresentMultiplier1) >= 100)
                                                        {
                                                            presentPrizesSprites[iBonusLoop].SetXScale(.85f);
                                                            presentPrizesSpritesGrey[iBonusLoop].SetXScale(.9f);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // No multiplier: 5-frame opening, then the plain
                                                        // prize fades in at 312.5 ms.
                                                        m_pBonusPresentSprite[iBonusLoop].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 5, 16);
                                                        presentPrizesSprites[iBonusLoop].QueueFade(PhantomUtil.PhantomGetTimeMS() + 5f * 62.5f, 1f, 0f);
                                                    }
                                                }
                                            }
                                        }
                                        // The pick sound plays for every accepted pick, including
                                        // feature presents.
                                        prizeSpinSample.Play();

                                        // Positive values are credit prizes in bet multiples. Zero
                                        // and negative values are feature codes and add nothing
                                        // here. The multiplier is applied even when it is 1, so no
                                        // separate plain path is needed.
                                        if (presentPrizesValues[iBonusLoop] > 0)
                                        {
                                            m_i64BonusWinAmount += m_iBetPerLine * m_iPaylinesBetCount * presentPrizesValues[iBonusLoop] * m_iPresentMultiplier1;
                                            // The total on screen changes after 4 frames (250 ms),
                                            // so it lags slightly behind the box opening rather
                                            // than jumping at the click.
                                            m_pBonusCreditsWonSprite.QueueChangeText(
                                                PhantomUtil.PhantomGetTimeMS() + 4 * 62.5f,
                                                PhantomSlotUtil.GetCreditsString(m_i64BonusWinAmount, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));
                                        }

                                        // Multiplier (-1, -12), dance (-2) and whack (-3) picks
                                        // neither use up a multiplier pick nor advance the
                                        // multiplier queue.
                                        if (presentPrizesValues[iBonusLoop] != -1 && presentPrizesValues[iBonusLoop] != -2 &&
                                            presentPrizesValues[iBonusLoop] != -3 && presentPrizesValues[iBonusLoop] != -12)
                                        {
                                            // The "> -4" check below means only credit or zero
                                            // prizes use up a multiplier pick. Character presents
                                            // (-4 and lower) leave the count unchanged.
                                            if (iRemainingMultiplierPicks1 > 0 && (bonusState == 3 || bonusState == 1 || bonusState == 2))
                                            {
                                                if (presentPrizesValues[iBonusLoop] > -4)
                                                {
                                                    // Worked example: slot 1 at 3X with 2 picks. The
                                                    // first credit pick adds 3X and leaves 1; the second
                                                    // adds 3X and leaves 0, which triggers the hand-over
                                                    // below in the same click. The decrement comes after
                                                    // the win was added, so the pick that spends the
                                                    // last count is still multiplied.
                                                    iRemainingMultiplierPicks1--;
                                                }
                                            }

                                            // Two multiplier slots form a queue. When slot 1 runs
                                            // out, slot 2 moves up and slot 2 resets to 1X with 1
                                            // pick. If the value that moves up is 1, no multiplier
                                            // remains and the board returns to state 0.
                                            if (iRemainingMultiplierPicks1 == 0)
                                            {
                                                // Only states 1, 2 and 3 move values between the
                                                // slots; in state 0 the slots are left as they are.
                                                if (bonusState == 3 || bonusState == 1 || bonusState == 2)
                                                {
                                                    // Worked example: slot 1 at 3X has just spent its
                                                    // last pick and slot 2 holds 5X with 1 pick. Slot 1
                                                    // becomes 5X with 1 pick, slot 2 goes back to 1X
                                                    // with 1 pick, and the state stays 3. When that pick
                                                    // is spent too, slot 1 takes 1X and the state drops
                                                    // to 0.
                                                    m_iPresentMultiplier1 = m_iPresentMultiplier2;
                                                    m_iPresentMultiplier2 = 1;

                                                    // Slot 1 takes slot 2's count even when slot 2 was
                                                    // idle, so after the last multiplier ends slot 1
                                                    // holds 1X with 1 pick rather than 0. The colour
                                                    // branches still treat this as no multiplier because
                                                    // their test needs a value above 1.
                                                    iRemainingMultiplierPicks1 = iRemainingMultiplierPicks2;
                                                    iRemainingMultiplierPicks2 = 1;

                                                    // Slot 1 can only hold 1X here when slot 2 was idle,
                                                    // so no multiplier is waiting.
                                                    if (m_iPresentMultiplier1 == 1)
                                                    {
                                                        // Back in state 0, the next multiplier present will
                                                        // slide the banner in again, because the banner only
                                                        // moves while the state is not yet 3.
                                                        bonusState = 0;
                                                    }
                                                }
                                            }
                                        }
                                        // Multiplier presents. -1 always awards 3X for 1 pick. -12
                                        // draws one of four weighted outcomes below.
                                        if (presentPrizesValues[iBonusLoop] == -1 ||
                                            presentPrizesValues[iBonusLoop] == -12)
                                        {
                                            // The multiplier jingle starts after 8 frames (500
                                            // ms), in line with the longest box-opening animation.
                                            m_pPartyPickemBackgroundSprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 8 * 62.5f, paMultiBonusSample[Random.Range(0, 2)]);

                                            // Both start at 0 and are set by the value branches
                                            // below, then copied into whichever slot is free.
                                            int iXAmount = 0;
                                            int iXPicks = 0;
                                            if (presentPrizesValues[iBonusLoop] == -1)
                                            {

                                                // A -1 present always gives 3X lasting one pick.
                                                iXAmount = 3;
                                                iXPicks = 1;
                                                // A new multiplier fills slot 1 if it is idle (1X);
                                                // otherwise it waits in slot 2. A third multiplier
                                                // found while both slots are busy overwrites slot 2.
                                                if (m_iPresentMultiplier1 == 1)
                                                {
                                                    // Slot 1 counts as idle whenever it holds 1X,
                                                    // whatever its pick count.
                                                    m_iPresentMultiplier1 = iXAmount;
                                                    iRemainingMultiplierPicks1 = iXPicks;
                                                }
                                                else
                                                {
                                                    // Slot 1 is busy, so the new multiplier waits in
                                                    // slot 2. Anything already waiting there is lost;
                                                    // for example a 10X in slot 2 is replaced by this 3X
                                                    // and its picks by 1.
                                                    m_iPresentMultiplier2 = iXAmount;
                                                    iRemainingMultiplierPicks2 = iXPicks;
                                                }
                                            }
                                            else if (presentPrizesValues[iBonusLoop] == -12)
                                            {
                                                // Outcome index to (multiplier, picks): 0 gives 3X
                                                // for 2 picks, 1 gives 3X for 3, 2 gives 5X for 1,
                                                // and 3 gives 10X for 1. Any other ID leaves both at
                                                // 0, so the slot would hold 0X.
                                                switch (pwtVariableMultipliers.GetRandomID())
                                                {
                                                    case 0:
                                                        iXAmount = 3;
                                                        iXPicks = 2;

                                                        break;
                                                    case 1:
                                                        iXAmount = 3;
                                                        iXPicks = 3;

                                                        break;
                                                    case 2:
                                                        iXAmount = 5;
                                                        iXPicks = 1;

                                                        break;
                                                    case 3:
                                                        iXAmount = 10;
                                                        iXPicks = 1;

                                                        break;
                                                }

                                                // Same slot choice as for -1: fill slot 1 if it
                                                // holds 1X, otherwise overwrite slot 2.
                                                if (m_iPresentMultiplier1 == 1)
                                                {
                                                    m_iPresentMultiplier1 = iXAmount;
                                                    iRemainingMultiplierPicks1 = iXPicks;  
                                                }
                                                else
                                                {
                                                    m_iPresentMultiplier2 = iXAmount;
                                                    iRemainingMultiplierPicks2 = iXPicks;
                                                }
                                            }
                                              // The multiplier banner slides in only when entering
                                              // state 3. A second multiplier found while one is
                                              // active updates the values without replaying it.
                                              // Each element moves up by exactly 1.0 screen unit
                                              // over 1000 ms.
                                              if (bonusState != 3)
                                              {
                                                  // The label rises from y -0.6917 to 0.3083 with x
                                                  // fixed at 0.4921875, so it travels straight up. It
                                                  // is queued at the current time, in step with the
                                                  // other four elements.
                                                  MultPickText.QueueMove(PhantomUtil.PhantomGetTimeMS(), new PhantomPoint(0.4921875f, -0.69166666f), new PhantomPoint(0.4921875f, 0.30833334f), 1000);
                                                  // The 10X, 3X and 5X sprites share one start and end
                                                  // point (x 0.546875, y -0.5278 to 0.4722), and all
                                                  // three are moved whichever multiplier was awarded.
                                                  p10x_Sprite.QueueMove(PhantomUtil.PhantomGetTimeMS(), new PhantomPoint(0.546875f, -0.5277778f), new PhantomPoint(0.546875f, 0.4722222f), 1000);
                                                  p3x_Sprite.QueueMove(PhantomUtil.PhantomGetTimeMS(), new PhantomPoint(0.546875f, -0.5277778f), new PhantomPoint(0.546875f, 0.4722222f), 1000);
                                                  p5X_Sprite.QueueMove(PhantomUtil.PhantomGetTimeMS(), new PhantomPoint(0.546875f, -0.5277778f), new PhantomPoint(0.546875f, 0.4722222f), 1000);

                                                  // The banner background rises from y -0.5944 to
                                                  // 0.4056 with x fixed at 0.5, in the same 1000 ms as
                                                  // the label and value sprites.
                                                  m_pMultiplierBonusBackgroundSprite.QueueMove(PhantomUtil.PhantomGetTimeMS(), new PhantomPoint(0.5f, -0.59444445f), new PhantomPoint(0.5f, 0.40555555f), 1000);
                                                  // Get-ready plays for 8 frames, then hands off to
                                                  // the 4-frame exit animation. The exit starts and
                                                  // hides at the same frame times at which get-ready
                                                  // ends (8 and 12 frames).
                                                  psGetReadyAnim.SetFadeLevel(1f);
                                                  // Eight tiles at 16 tiles per second take 500 ms,
                                                  // which is exactly when the hide on the next line is
                                                  // queued.
                                                  psGetReadyAnim.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 8, 16);
                                                  psGetReadyAnim.QueueFade(PhantomUtil.PhantomGetTimeMS() + 8 * 62.5f, 0f, 0f);
                                                  // The exit animation is shown at 500 ms, runs 4
                                                  // tiles (250 ms) and is hidden at 750 ms.
                                                  psExitFromWapAnim.QueueFade(PhantomUtil.PhantomGetTimeMS() + 8 * 62.5f, 1f, 0f);
                                                  psExitFromWapAnim.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 8 * 62.5f, 0, 4, 16);
                                                  psExitFromWapAnim.QueueFade(PhantomUtil.PhantomGetTimeMS() + 12 * 62.5f, 0f, 0f);
                                              }
                                          // State 3 means a multiplier is active. The next pick
                                          // will apply it, and later credit picks use up its pick
                                          // count.
                                          bonusState = 3;
                                      }

                                        // Whack present. The board animation runs 19 frames
                                        // (1187.5 ms), then the mallet-throw animation takes over
                                        // at the same moment.
                                        if (presentPrizesValues[iBonusLoop] == -3)
                                        {
                                            // Broadcasts a special-animation event with ID 1
                                            // through SlotEventDispatcher before any whack visuals
                                            // are queued.
                                            SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(Base_SpecialAnimation.DO_SPECIAL_ANIM, 1));


                                            // Forced visible first so all 19 tiles show from the
                                            // click; it is hidden at 1187.5 ms.
                                            psGetWapBoardAnim.SetFadeLevel(1f);
                                            psGetWapBoardAnim.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 19, 16);
                                            psGetWapBoardAnim.QueueFade(PhantomUtil.PhantomGetTimeMS() + 19f * 62.5f, 0f, 0f);

                                            // The mallet-throw animation is shown at 1187.5 ms and
                                            // runs 14 tiles, ending at 33 frames (2062.5 ms).
                                            // Nothing here hides it again; the whack payout sets
                                            // its fade level to 0 when the game ends.
                                            psThrowsMalletAnim.QueueFade(PhantomUtil.PhantomGetTimeMS() + 19f * 62.5f, 1f, 0f);
                                            psThrowsMalletAnim.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 19f * 62.5f, 0, 14, 16);
                                            // Picks one of three whack voices, indices 0 to 2, and
                                            // plays it at once rather than queuing it.
                                            paPlayWhackSample[Random.Range(0, 3)].Play();

                                            // The whack screen starts fully hidden.
                                            // SetupNewWhackPick, in the state-2 loop below, is
                                            // expected to bring these elements in.
                                            m_pWhackBackgroundSprite.SetFadeLevel(0f);
                                            // The whack elements are hidden with SetFadeLevel,
                                            // which takes effect immediately, not through a queued
                                            // fade.
                                            m_pWhackMeterSprite.SetFadeLevel(0f);
                                            // Reduced graphics uses a separate mallet tilemap.
                                            // Both whack branches below check the same flag to
                                            // decide which mallet object to drive.
                                            if (CONFIG_useReducedGraphics == true)
                                            {
                                                // The reduced-graphics mallet is hidden through its
                                                // visibility flag, because it is a separate tilemap
                                                // object rather than a sprite with a fade level.
                                                WhackMalletIrrTilemap.SetVisible(false);
                                            }
                                            else
                                            {
                                                m_pWhackMalletSprite.SetFadeLevel(0f);
                                            }
                                            // The picks and win meters start hidden along with the
                                            // meter background.
                                            m_pWhackMeterPicksSprite.SetFadeLevel(0f);
                                            m_pWhackMeterWinSprite.SetFadeLevel(0f);
                                            // All six targets, indices 0 to 5, are hidden. The
                                            // hover scan skips any target at fade level 0, so none
                                            // can be hovered or hit until its fade level is raised
                                            // again.
                                            m_pWhackPooperSprite[0].SetFadeLevel(0f);
                                            m_pWhackPooperSprite[1].SetFadeLevel(0f);
                                            m_pWhackPooperSprite[2].SetFadeLevel(0f);
                                            m_pWhackPooperSprite[3].SetFadeLevel(0f);
                                            m_pWhackPooperSprite[4].SetFadeLevel(0f);
                                            m_pWhackPooperSprite[5].SetFadeLevel(0f);

                                            // The whack game starts with 3 picks. Substate 11 is
                                            // the value at which this method waits before it
                                            // begins calling SetupNewWhackPick.
                                            m_iWhackPicksRemaining = 3;
                                            // Stays true for the whole whack game and is cleared
                                            // only in the payout branch.
                                            m_bDoingWhackPooperBonus = true;
                                            // The state-2 block at the end of this method is
                                            // reached in this same frame. While the state is 2,
                                            // the pick check above ignores clicks on the present
                                            // board.
                                            bonusState = 2;
                                            bonusSubState = 11;
                                        }

                                        // The dance feature is handled entirely by
                                        // HandleDancePrizeSelected.
                                        if (presentPrizesValues[iBonusLoop] == -2)
                                        {
                                            HandleDancePrizeSelected();
                                        }

                                        // Character presents run from -11 to -4. -12 is the
                                        // variable multiplier and is excluded here. Every value in
                                        // this range is counted in poopersFound, even one without
                                        // its own animation branch.
                                        if (presentPrizesValues[iBonusLoop] <= -4 && presentPrizesValues[iBonusLoop] > -12)
                                        {
                                            // Incremented on every character pick, in both the
                                            // full-visit path and the bump path.
                                            poopersFound++;
                                            // Characters appear 7 + 5 = 12 frames (750 ms) after
                                            // the pick, so the box finishes opening first.
                                            int iApproachTime = 5;

                                            // With no multiplier active, the character plays its
                                            // full sequence under state 4 and the bonus music
                                            // fades out. While a multiplier is active (state 3),
                                            // only a short bump plays (the else branch), and the
                                            // state and music are left alone.
                                            if (bonusState != 3)  
                                            {
                                                // State 4 is not one of the states that accept
                                                // picks, and nothing in this method moves the state
                                                // out of 4.
                                                bonusState = 4;
                                                bonusSubState = 0;

                                                // The bonus music fade-out is queued for 12 frames
                                                // (750 ms), the moment the character appears.
                                                m_pPartyPickemBackgroundSprite.QueueFadeOutSound(
                                                     PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f, 0,
                                                     newBonusMusicSample, false);

                                                // Each character branch picks its voice sample,
                                                // tilemap index and sequence. In every branch the
                                                // final fade-out time equals the end of its last
                                                // animation segment plus 250 ms.
                                                if (presentPrizesValues[iBonusLoop] == -4)
                                                {
                                                    // The voice starts 500 ms after the character
                                                    // appears, at 1250 ms.
                                                    m_pPartyPickemBackgroundSprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f + 500, bossSample[Random.Range(0, 2)]);
                                              
                                                    // Reduced graphics reuses a preloaded sprite with a
                                                    // dummy action instead of a tile animation. The
                                                    // dummy action lasts 12 + 36 frames (3000 ms), which
                                                    // keeps ActionsComplete false, and so blocks new
                                                    // picks, through the drop sound.
                                                    if (CONFIG_useReducedGraphics == true)
                                                    {
                                                        // The same pSprite_Boss object is reused on every
                                                        // visit, so its position is set again each time
                                                        // before the dummy action is queued.
                                                        m_pPooperPersonSprite = pSprite_Boss;
                                                        m_pPooperPersonSprite.SetMidPosition(BossMidPos);
                                                        m_pPooperPersonSprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), (7 + iApproachTime) * 62.5f + 36 * 62.5f);
                                                    }
                                                    else
                                                    {
                                                        // Full graphics makes a new sprite each time. It is
                                                        // anchored at x 0.7 with its bottom edge on the top
                                                        // of the reel plate: reel plate mid y + half plate
                                                        // height - half tilemap height.
                                                        m_pPooperPersonSprite = new PhantomSprite(m_pPooperAnimationTilemap[1]);
                                                        // A new sprite replaces the previous one in
                                                        // m_pPooperPersonSprite, so the busy scan only sees
                                                        // the newest character. Tilemap 1 holds this
                                                        // character; the indices follow no value order (-4
                                                        // uses 1, -5 uses 0, -6 uses 3, -7 uses 4, -8 uses
                                                        // 6, -10 uses 2, -11 uses 5).
                                                        m_pPooperPersonSprite.SetMidPosition(0.7f,
                                                                                             SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y +
                                                                                             SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType) / 2f -
                                                                                             m_pPooperAnimationTilemap[1].GetDrawHeight() / 2f);

                                                        // Boss sequence: intro for 10 frames, three
                                                        // forward/backward loops of frames 5-10, then exit
                                                        // frames 10-15. It ends 35 + 5 = 40 frames after
                                                        // appearing.
                                                        m_pPooperPersonSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f, 0, 10, 16);
                                                        // Each back-and-forth segment covers tiles 5 to 10,
                                                        // five frames or 312.5 ms, so the segments start
                                                        // every 5 frames after the 10-frame intro: at 10,
                                                        // 15, 20, 25 and 30.
                                                        m_pPooperPersonSprite.QueueBackwardsTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f + 10 * 62.5f, 5, 10, 16);
                                                        m_pPooperPersonSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f + 15 * 62.5f, 5, 10, 16);
                                                        m_pPooperPersonSprite.QueueBackwardsTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f + 20 * 62.5f, 5, 10, 16);
                                                        m_pPooperPersonSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f + 25 * 62.5f, 5, 10, 16);
                                                        m_pPooperPersonSprite.QueueBackwardsTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f + 30 * 62.5f, 5, 10, 16);
                                                        m_pPooperPersonSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f + 35 * 62.5f, 10, 15, 16);
                                                    }

                                                    // Goes from 0 to 1 with no duration at 750 ms, so
                                                    // the character appears in one step just as its
                                                    // first animation starts.
                                                    m_pPooperPersonSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f, 0f, 1f, 0f);
                                                    // 40 frames = 2500 ms, so the boss hides at 750 +
                                                    // 2500 + 250 = 3500 ms.
                                                    m_pPooperPersonSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f + 2500f + 250, 0f, 0f);

                                                }
                                                else if (presentPrizesValues[iBonusLoop] == -5)
                                                {
                                                    // One of four alien voices, indices 0 to 3.
                                                    m_pPartyPickemBackgroundSprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f + 500, alienSample[Random.Range(0, 4)]);
                                                    if (CONFIG_useReducedGraphics == true)
                                                    {
                                                        // Reduced graphics reuses the shared alien sprite.
                                                        // The -7 visit and several bump branches take this
                                                        // same object and position.
                                                        m_pPooperPersonSprite = pSprite_Alien;
                                                        m_pPooperPersonSprite.SetMidPosition(AlienMidPos);
                                                        m_pPooperPersonSprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), (7 + iApproachTime) * 62.5f + 36 * 62.5f);
                                                    }
                                                    else
                                                    {
                                                        // Tilemap 0 holds this character; it is placed with
                                                        // the same bottom-edge rule as the boss.
                                                        m_pPooperPersonSprite = new PhantomSprite(m_pPooperAnimationTilemap[0]);
                                                        m_pPooperPersonSprite.SetMidPosition(0.7f,
                                                                                             SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y +
                                                                                             SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType) / 2f -
                                                                                             m_pPooperAnimationTilemap[0].GetDrawHeight() / 2f);

                                                        // Alien sequence ends at 45 + 5 = 50 frames, which
                                                        // is the 3125 ms used in its fade-out.
                                                        m_pPooperPersonSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f, 0, 15, 16);
                                                        // The loop segments cover tiles 8 to 18, ten frames
                                                        // each, and start at 15, 25 and 35 frames after
                                                        // appearing.
                                                        m_pPooperPersonSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f + 15 * 62.5f, 8, 18, 16);
                                                        m_pPooperPersonSprite.QueueBackwardsTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f + 25 * 62.5f, 8, 18, 16);
                                                        m_pPooperPersonSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f + 35 * 62.5f, 8, 18, 16);
                                                        m_pPooperPersonSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f + 45 * 62.5f, 15, 20, 16);
                                                    }

                                                    m_pPooperPersonSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f, 0f, 1f, 0f);
                                                    // Hidden at 750 + 3125 + 250 = 4125 ms after the
                                                    // pick.
                                                    m_pPooperPersonSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f + 3125f + 250, 0f, 0f);

                                                }
                                                else if (presentPrizesValues[iBonusLoop] == -6)
                                                {
                                                    // One of two nerd voices, indices 0 and 1.
                                                    m_pPartyPickemBackgroundSprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f + 500, nerdSample[Random.Range(0, 2)]);
                                                    if (CONFIG_useReducedGraphics == true)
                                                    {
                                                        m_pPooperPersonSprite = pSprite_Nerd;
                                                        m_pPooperPersonSprite.SetMidPosition(NerdMidPos);
                                                        m_pPooperPersonSprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), (7 + iApproachTime) * 62.5f + 36 * 62.5f);
                                                    }
                                                    else
                                                    {
                                                        // Tilemap 3 holds this character.
                                                        m_pPooperPersonSprite = new PhantomSprite(m_pPooperAnimationTilemap[3]);
                                                        m_pPooperPersonSprite.SetMidPosition(0.7f,
                                                                                             SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y +
                                                                                             SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType) / 2f -
                                                                                             m_pPooperAnimationTilemap[3].GetDrawHeight() / 2f);
                                                        // Nerd sequence ends at 50 + 5 = 55 frames, which is
                                                        // the 3437.5 ms used in its fade-out.
                                                        m_pPooperPersonSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f, 0, 15, 16);
                                                        // The loop segments cover tiles 8 to 15, seven
                                                        // frames each, starting at 15, 22, 29, 36 and 43
                                                        // frames and alternating forward and backward.
                                                        m_pPooperPersonSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f + 15 * 62.5f, 8, 15, 16);
                                                        m_pPooperPersonSprite.QueueBackwardsTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f + 22 * 62.5f, 8, 15, 16);
                                                        m_pPooperPersonSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f + 29 * 62.5f, 8, 15, 16);
                                                        m_pPooperPersonSprite.QueueBackwardsTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f + 36 * 62.5f, 8, 15, 16);
                                                        m_pPooperPersonSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f + 43 * 62.5f, 8, 15, 16);
                                                        m_pPooperPersonSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f + 50 * 62.5f, 15, 20, 16);
                                                    }
                                                    m_pPooperPersonSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f, 0f, 1f, 0f);
                                                    // Hidden at 750 + 3437.5 + 250 = 4437.5 ms after the
                                                    // pick.
                                                    m_pPooperPersonSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f + 3437.5f + 250, 0f, 0f);

                                                }
                                                else if (presentPrizesValues[iBonusLoop] == -7)
                                                {
                                                    // -7 has one voice sample, so index 0 is fixed. In
                                                    // reduced graphics it reuses the alien sprite and
                                                    // position.
                                                    m_pPartyPickemBackgroundSprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f + 500, nunSample[0]);
                                                    if (CONFIG_useReducedGraphics == true)
                                                    {
                                                        // Shown with the shared alien sprite at AlienMidPos,
                                                        // the same object the -5 visit uses.
                                                        m_pPooperPersonSprite = pSprite_Alien;
                                                        m_pPooperPersonSprite.SetMidPosition(AlienMidPos);
                                                        m_pPooperPersonSprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), (7 + iApproachTime) * 62.5f + 36 * 62.5f);
                                                    }
                                                    else
                                                    {
                                                        // Tilemap 4 holds this character.
                                                        m_pPooperPersonSprite = new PhantomSprite(m_pPooperAnimationTilemap[4]);
                                                        m_pPooperPersonSprite.SetMidPosition(0.7f,
                                                                                             SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y +
                                                                                             SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType) / 2f -
                                                                                             m_pPooperAnimationTilemap[4].GetDrawHeight() / 2f);
                                                        // Intro over 20 frames, a back-and-forth loop, then
                                                        // exit frames 20-29. It ends at 50 + 9 = 59 frames,
                                                        // which matches its fade-out.
                                                        m_pPooperPersonSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f, 0, 20, 16);
                                                        // The loop covers tiles 5 to 20, fifteen frames each
                                                        // way, so its backward half starts at 20 frames and
                                                        // its forward half at 35.
                                                        m_pPooperPersonSprite.QueueBackwardsTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f + 20 * 62.5f, 5, 20, 16);
                                                        m_pPooperPersonSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f + 35 * 62.5f, 5, 20, 16);
                                                        m_pPooperPersonSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f + 50 * 62.5f, 20, 29, 16);
                                                    }

                                                    m_pPooperPersonSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f, 0f, 1f, 0f);

                                                    // In frames: 750 + 59 * 62.5 + 250 = 4687.5 ms after
                                                    // the pick.
                                                    m_pPooperPersonSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f + 59f * 62.5f + 250, 0f, 0f);

                                                }
                                                else if (presentPrizesValues[iBonusLoop] == -8)
                                                {
                                                    // -8 has no reduced-graphics branch here and always
                                                    // builds a full tilemap sprite.
                                                    m_pPartyPickemBackgroundSprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f + 500, sargSample[0]);
                                                    // Always a new sprite from tilemap 6, even when
                                                    // reduced graphics is set, so this visit plays its
                                                    // real animation and queues no dummy action.
                                                    m_pPooperPersonSprite = new PhantomSprite(m_pPooperAnimationTilemap[6]);
                                                    m_pPooperPersonSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f, 0f, 1f, 0f);
                                                    m_pPooperPersonSprite.SetMidPosition(0.7f,
                                                                                         SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y +
                                                                                         SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType) / 2f -
                                                                                         m_pPooperAnimationTilemap[6].GetDrawHeight() / 2f);
                                                    // This sequence ends at 35 + 9 = 44 frames, which
                                                    // matches its fade-out.
                                                    m_pPooperPersonSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f, 0, 5, 16);
                                                    // Segments: tiles 0 to 5 as intro, then 5 to 15
                                                    // forward at 5 frames, backward at 15, forward at
                                                    // 25, and the exit 15 to 24 at 35.
                                                    m_pPooperPersonSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f + 5 * 62.5f, 5, 15, 16);
                                                    m_pPooperPersonSprite.QueueBackwardsTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f + 15 * 62.5f, 5, 15, 16);
                                                    m_pPooperPersonSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f + 25 * 62.5f, 5, 15, 16);
                                                    m_pPooperPersonSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f + 35 * 62.5f, 15, 24, 16);
                                                    // Hidden at 750 + 2750 + 250 = 3750 ms after the
                                                    // pick.
                                                    m_pPooperPersonSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f + 44 * 62.5f + 250, 0f, 0f);
                                                }
                                                else if (presentPrizesValues[iBonusLoop] == -10)
                                                {
                                                    // One of two cop voices, indices 0 and 1.
                                                    m_pPartyPickemBackgroundSprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f + 500, copSample[Random.Range(0, 2)]);
                                                    if (CONFIG_useReducedGraphics == true)
                                                    {
                                                        // Reuses the shared cop sprite at CopMidPos.
                                                        m_pPooperPersonSprite = pSprite_Cop;
                                                        m_pPooperPersonSprite.SetMidPosition(CopMidPos);
                                                        m_pPooperPersonSprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), (7 + iApproachTime) * 62.5f + 36 * 62.5f);
                                                    }
                                                    else
                                                    {
                                                        // Tilemap 2 holds this character.
                                                        m_pPooperPersonSprite = new PhantomSprite(m_pPooperAnimationTilemap[2]);
                                                        m_pPooperPersonSprite.SetMidPosition(0.7f,
                                                                                             SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y +
                                                                                             SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType) / 2f -
                                                                                             m_pPooperAnimationTilemap[2].GetDrawHeight() / 2f);

                                                        // Cop sequence ends at 55 + 5 = 60 frames, written
                                                        // as (30 + 30) in its fade-out.
                                                        m_pPooperPersonSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f, 0, 5, 16);
                                                        // After the 5-frame intro, ten-frame segments over
                                                        // tiles 5 to 15 start at 5, 15, 25, 35 and 45
                                                        // frames, alternating forward and backward.
                                                        m_pPooperPersonSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f + 5 * 62.5f, 5, 15, 16);
                                                        m_pPooperPersonSprite.QueueBackwardsTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f + 15 * 62.5f, 5, 15, 16);
                                                        m_pPooperPersonSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f + 25 * 62.5f, 5, 15, 16);
                                                        m_pPooperPersonSprite.QueueBackwardsTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f + 35 * 62.5f, 5, 15, 16);
                                                        m_pPooperPersonSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f + 45 * 62.5f, 5, 15, 16);
                                                        m_pPooperPersonSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f + 55 * 62.5f, 15, 20, 16);

                                                    }

                                                    m_pPooperPersonSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f, 0f, 1f, 0f);
                                                    // Hidden at 750 + 3750 + 250 = 4750 ms after the
                                                    // pick, the longest of the character visits.
                                                    m_pPooperPersonSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f + (30f + 30) * 62.5f + 250, 0f, 0f);
                                                }
                                                else if (presentPrizesValues[iBonusLoop] == -11)
                                                {
                                                    // One of four rocker voices, indices 0 to 3.
                                                    m_pPartyPickemBackgroundSprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f + 500, rockerSample[Random.Range(0, 4)]);
                                                    if (CONFIG_useReducedGraphics == true)
                                                    {
                                                        // Reuses the shared punk sprite at PunkMidPos.
                                                        m_pPooperPersonSprite = pSprite_Punk;
                                                        m_pPooperPersonSprite.SetMidPosition(PunkMidPos);
                                                        m_pPooperPersonSprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), (7 + iApproachTime) * 62.5f + 36 * 62.5f);
                                                    }
                                                    else
                                                    {
                                                        // Tilemap 5 holds this character.
                                                        m_pPooperPersonSprite = new PhantomSprite(m_pPooperAnimationTilemap[5]);
                                                        m_pPooperPersonSprite.SetMidPosition(0.7f,
                                                                                             SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y +
                                                                                             SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType) / 2f -
                                                                                             m_pPooperAnimationTilemap[5].GetDrawHeight() / 2f);

                                                        // Rocker sequence ends at 37 + 5 = 42 frames,
                                                        // written as (15 + 27) in its fade-out.
                                                        m_pPooperPersonSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f, 0, 5, 16);
                                                        m_pPooperPersonSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f + 5 * 62.5f, 5, 15, 16);
                                                        // After a 5 to 15 segment at 5 frames, the loop uses
                                                        // tiles 10 to 21, eleven frames each, with halves
                                                        // starting at 15 and 26 frames.
                                                        m_pPooperPersonSprite.QueueBackwardsTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f + 15 * 62.5f, 10, 21, 16);
                                                        m_pPooperPersonSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f + 26 * 62.5f, 10, 21, 16);
                                                        m_pPooperPersonSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f + 37 * 62.5f, 21, 26, 16);
                                                    }

                                                    m_pPooperPersonSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f, 0f, 1f, 0f);
                                                    // Hidden at 750 + 2625 + 250 = 3625 ms after the
                                                    // pick.
                                                    m_pPooperPersonSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f + (15f + 27) * 62.5f + 250, 0f, 0f);
                                                }

                                                // Every full character visit plays the pop-up sound
                                                // when the character appears (750 ms) and the drop
                                                // sound 36 frames later (3000 ms).
                                                m_pPartyPickemBackgroundSprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f, pooperUpSample);
                                                // Both sounds are queued on the background sprite,
                                                // which the busy scan does not watch, so they do not
                                                // extend the lock on picks.
                                                m_pPartyPickemBackgroundSprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f+36*62.5f, pooperDropSample);
                                            }
                                            else
                                            {
                                                // Short bump while a multiplier is active. The
                                                // character rises for 5 frames, a bump animation
                                                // plays, and then the character slides off to the
                                                // right.
                                                int iBumpTime = 3;
                                                // Each bump branch swaps in the character's sprite
                                                // and, in full graphics, plays only its rise over
                                                // tiles 0 to 5 (312.5 ms) from 750 ms.
                                                if (presentPrizesValues[iBonusLoop] == -4)
                                                {
                                                    m_pPooperPersonSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f, 0f, 1f, 0f);
                                                    if (CONFIG_useReducedGraphics == true)
                                                    {
                                                        // Reduced graphics: the dummy action lasts only
                                                        // until the character appears at 750 ms, so picks
                                                        // unlock far sooner than after a full visit.
                                                        m_pPooperPersonSprite = pSprite_Boss;
                                                        m_pPooperPersonSprite.SetMidPosition(BossMidPos);
                                                        m_pPooperPersonSprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), (7 + iApproachTime) * 62.5f);
                                                    }
                                                    else
                                                    {
                                                        m_pPooperPersonSprite = new PhantomSprite(m_pPooperAnimationTilemap[1]);
                                                        m_pPooperPersonSprite.SetMidPosition(0.7f,
                                                                                             SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y +
                                                                                             SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType) / 2f -
                                                                                             m_pPooperAnimationTilemap[1].GetDrawHeight() / 2f);
                                                        // Five-tile rise from 750 ms, ending at 1062.5 ms.
                                                        m_pPooperPersonSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f, 0, 5, 16);
                                                    }
                                                }
                                                else if (presentPrizesValues[iBonusLoop] == -5)
                                                {
                                                    m_pPooperPersonSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f, 0f, 1f, 0f);
                                                    if (CONFIG_useReducedGraphics == true)
                                                    {
                                                        m_pPooperPersonSprite = pSprite_Alien;
                                                        m_pPooperPersonSprite.SetMidPosition(AlienMidPos);
                                                        // The dummy action ends at 750 ms, as for the other
                                                        // reduced bump branches.
                                                        m_pPooperPersonSprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), (7 + iApproachTime) * 62.5f);
                                                    }
                                                    else
                                                    {
                                                        m_pPooperPersonSprite = new PhantomSprite(m_pPooperAnimationTilemap[0]);
                                                        m_pPooperPersonSprite.SetMidPosition(0.7f,
                                                                                             SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y +
                                                                                             SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType) / 2f -
                                                                                             m_pPooperAnimationTilemap[0].GetDrawHeight() / 2f);
                                                        // Five-tile rise from 750 ms.
                                                        m_pPooperPersonSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f, 0, 5, 16);
                                                    }
                                                }
                                                else if (presentPrizesValues[iBonusLoop] == -6)
                                                {
                                                    m_pPooperPersonSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f, 0f, 1f, 0f);
                                                    if (CONFIG_useReducedGraphics == true)
                                                    {
                                                        m_pPooperPersonSprite = pSprite_Nerd;
                                                        m_pPooperPersonSprite.SetMidPosition(NerdMidPos);
                                                        // For this character only, reduced graphics holds
                                                        // the dummy action through the full bump timeline
                                                        // (2625 + 250 ms past appearance), not just until it
                                                        // appears.
                                                        m_pPooperPersonSprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), (7 + iApproachTime) * 62.5f + 2625f + 250);
                                                    }
                                                    else
                                                    {
                                                        m_pPooperPersonSprite = new PhantomSprite(m_pPooperAnimationTilemap[3]);
                                                        m_pPooperPersonSprite.SetMidPosition(0.7f,
                                                                                             SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y +
                                                                                             SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType) / 2f -
                                                                                             m_pPooperAnimationTilemap[3].GetDrawHeight() / 2f);
                                                        // Five-tile rise from 750 ms.
                                                        m_pPooperPersonSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f, 0, 5, 16);
                                                    }
                                                }
                                                else if (presentPrizesValues[iBonusLoop] == -7)
                                                {
                                                    m_pPooperPersonSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f, 0f, 1f, 0f);
                                                    if (CONFIG_useReducedGraphics == true)
                                                    {
                                                        m_pPooperPersonSprite = pSprite_Alien;
                                                        m_pPooperPersonSprite.SetMidPosition(AlienMidPos);
                                                        // Shown with the shared alien sprite, as in the full
                                                        // -7 visit.
                                                        m_pPooperPersonSprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), (7 + iApproachTime) * 62.5f);
                                                    }
                                                    else
                                                    {
                                                        m_pPooperPersonSprite = new PhantomSprite(m_pPooperAnimationTilemap[4]);
                                                        m_pPooperPersonSprite.SetMidPosition(0.7f,
                                                                                             SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y +
                                                                                             SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType) / 2f -
                                                                                             m_pPooperAnimationTilemap[4].GetDrawHeight() / 2f);
                                                        // Five-tile rise from 750 ms.
                                                        m_pPooperPersonSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f, 0, 5, 16);
                                                    }
                                                }
                                                else if (presentPrizesValues[iBonusLoop] == -8)
                                                {
                                                    m_pPooperPersonSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f, 0f, 1f, 0f);
                                                    if (CONFIG_useReducedGraphics == true)
                                                    {
                                                        m_pPooperPersonSprite = pSprite_Alien;
                                                        m_pPooperPersonSprite.SetMidPosition(AlienMidPos);
                                                        // The -8 bump uses the shared alien sprite in
                                                        // reduced graphics, although the full -8 visit
                                                        // always builds its own tilemap sprite.
                                                        m_pPooperPersonSprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), (7 + iApproachTime) * 62.5f);
                                                    }
                                                    else
                                                    {
                                                        m_pPooperPersonSprite = new PhantomSprite(m_pPooperAnimationTilemap[6]);
                                                        m_pPooperPersonSprite.SetMidPosition(0.7f,
                                                                                             SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y +
                                                                                             SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType) / 2f -
                                                                                             m_pPooperAnimationTilemap[6].GetDrawHeight() / 2f);
                                                        // Five-tile rise from 750 ms.
                                                        m_pPooperPersonSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f, 0, 5, 16);
                                                    }
                                                }
                                                else if (presentPrizesValues[iBonusLoop] == -10)
                                                {
                                                    m_pPooperPersonSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f, 0f, 1f, 0f);
                                                    if (CONFIG_useReducedGraphics == true)
                                                    {
                                                        m_pPooperPersonSprite = pSprite_Cop;
                                                        m_pPooperPersonSprite.SetMidPosition(CopMidPos);
                                                        // Dummy action until 750 ms.
                                                        m_pPooperPersonSprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), (7 + iApproachTime) * 62.5f);
                                                    }
                                                    else
                                                    {
                                                        m_pPooperPersonSprite = new PhantomSprite(m_pPooperAnimationTilemap[2]);
                                                        m_pPooperPersonSprite.SetMidPosition(0.7f,
                                                                                             SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y +
                                                                                             SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType) / 2f -
                                                                                             m_pPooperAnimationTilemap[2].GetDrawHeight() / 2f);
                                                        // Five-tile rise from 750 ms.
                                                        m_pPooperPersonSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f, 0, 5, 16);
                                                    }
                                                }
                                                else if (presentPrizesValues[iBonusLoop] == -11)
                                                {
                                                    m_pPooperPersonSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f, 0f, 1f, 0f);
                                                    if (CONFIG_useReducedGraphics == true)
                                                    {
                                                        m_pPooperPersonSprite = pSprite_Punk;
                                                        m_pPooperPersonSprite.SetMidPosition(PunkMidPos);
                                                        // Dummy action until 750 ms.
                                                        m_pPooperPersonSprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), (7 + iApproachTime) * 62.5f);
                                                    }
                                                    else
                                                    {
                                                        m_pPooperPersonSprite = new PhantomSprite(m_pPooperAnimationTilemap[5]);
                                                        m_pPooperPersonSprite.SetMidPosition(0.7f,
                                                                                             SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y +
                                                                                             SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType) / 2f -
                                                                                             m_pPooperAnimationTilemap[5].GetDrawHeight() / 2f);
                                                        // Five-tile rise from 750 ms.
                                                        m_pPooperPersonSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f, 0, 5, 16);
                                                    }
                                                }

                                                // Here the pop-up sound is queued on the character
                                                // sprite itself, unlike the full visit, which queues
                                                // it on the background sprite.
                                                m_pPooperPersonSprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime) * 62.5f, pooperUpSample);
                                                // Bump timeline in frames from the pick: it fades in
                                                // at 15, animates from 18 for 29 frames, plays a
                                                // random bump voice at 25, and fades out at 41.
                                                psSurpriseBumpingAnim.QueueFade(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime + iBumpTime) * 62.5f, 1f, 0f);
                                                psSurpriseBumpingAnim.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (7 + iApproachTime + iBumpTime + 3) * 62.5f, 0, 29, 16);
                                                // Unity's integer Random.Range(0, 6) picks one of
                                                // six bump voices, indices 0 to 5.
                                                m_pPartyPickemBackgroundSprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + (14 + iApproachTime + iBumpTime + 3) * 62.5f, paPooperSample[Random.Range(0, 6)]);
                                                // At 32 frames the character slides from its current
                                                // x to 1.2, past the right screen edge, in 250 ms. y
                                                // is read now, so the slide is horizontal.
                                                m_pPooperPersonSprite.QueueMove(PhantomUtil.PhantomGetTimeMS() + (iBumpTime + 3 + (14 + iApproachTime) + 7) * 62.5f, new PhantomPoint(1.2f, m_pPooperPersonSprite.GetMidPosition().y), 250f);
                                                // 41 frames is 2562.5 ms after the pick.
                                                psSurpriseBumpingAnim.QueueFade(PhantomUtil.PhantomGetTimeMS() + (14 + iApproachTime + iBumpTime + 3 + 16) * 62.5f, 0f, 0f);
                                            }
                                        }
                                    }
                                }
                            }
					}
				}
			}
			
			// The whack game runs every frame in state 2, whether or not the mouse button was
			// released. It must poll both the mallet animation and hover input.
			if (bonusState == 2)
			{
				// Each frame does one of three things. It arms a new pick once the mallet is idle
				// and picks remain. It pays out and leaves once the mallet is idle and no picks
				// remain. Otherwise it handles hover and clicks while a pick is armed.
				if (bonusSubState == WHACK_STATE_SELECTING)
				{
					// Starts true and is then overwritten by whichever mallet object the graphics
					// setting uses.
					bool bMalletIsDone = true;
					// Reduced graphics tracks the mallet through its own tilemap. The full sprite
					// reports completion through ActionsComplete.
					if (CONFIG_useReducedGraphics == true)
					{
						// DoingAction stays true through the 48-frame dummy action set on each
						// hit, so the next pick waits 3000 ms after a click.
						bMalletIsDone = !WhackMalletIrrTilemap.DoingAction();
					}
					else
					{
						// For the full sprite the same 3000 ms wait comes from the dummy action
						// queued with the swing.
						bMalletIsDone = m_pWhackMalletSprite.ActionsComplete();
					}
					// m_bWaitingOnWhackSelection stays false until SetupNewWhackPick arms the next
					// pick, so a pick cannot be set up twice.
					if (!m_bWaitingOnWhackSelection && m_iWhackPicksRemaining > 0 && bMalletIsDone)
					{
						// Called only once the mallet is idle, so one hit's swing and reveal never
						// overlap the next pick.
						SetupNewWhackPick();
					}
					else if (!m_bWaitingOnWhackSelection && m_iWhackPicksRemaining == 0 && bMalletIsDone)
					{
						// Payout uses slot 1 while it still has picks. Otherwise it uses slot 2
						// and spends one of slot 2's picks. With neither slot active, both are
						// reset to 1X before paying.
						m_bDoingWhackPooperBonus = false;

						// This payout leaves slot 1's pick count unchanged.
						if (iRemainingMultiplierPicks1 > 0)
						{
							// Worked example: whack winnings of 400 with slot 1 at 3X and picks
							// left add 1200.
							m_i64BonusWinAmount += m_iWhackWinnings * m_iPresentMultiplier1;
						}
						else if (iRemainingMultiplierPicks2 > 0)
						{
							// Slot 1 has no picks left but slot 2 has: slot 2's multiplier pays
							// and one of its picks is spent. Example: slot 2 at 5X with 1 pick
							// pays 400 * 5 = 2000 and leaves 0.
							iRemainingMultiplierPicks2--;
							m_i64BonusWinAmount += m_iWhackWinnings * m_iPresentMultiplier2;
						}
						else
						{
							// No slot has picks, so both multipliers go back to 1X and the
							// winnings are added unmultiplied.
							m_iPresentMultiplier1 = m_iPresentMultiplier2 = 1;
							m_i64BonusWinAmount += m_iWhackWinnings * m_iPresentMultiplier1;
						}
						// Hides the mallet-throw animation and plays the 4-frame exit, hidden
						// after 5 frames. The updated total appears at 250 ms.
						psThrowsMalletAnim.SetFadeLevel(0f);
						psExitFromWapAnim.SetFadeLevel(1f);
						// Four tiles take 250 ms; the hide follows at 5 frames (312.5 ms).
						psExitFromWapAnim.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 4, 16);
						psExitFromWapAnim.QueueFade(PhantomUtil.PhantomGetTimeMS() + 5 * 62.5f, 0f, 0f);
						// Shows the new total, whack payout included, at 250 ms.
						m_pBonusCreditsWonSprite.QueueChangeText(
							PhantomUtil.PhantomGetTimeMS() + 4 * 62.5f,
							PhantomSlotUtil.GetCreditsString(m_i64BonusWinAmount, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));

                        // The game returns to the multiplier state only if slot 1 still has picks;
                        // otherwise it returns to plain picking.
                        if (iRemainingMultiplierPicks1 > 0)
						{
							// State 3 keeps the multiplier active on the present board.
							bonusState = 3;
						}
						else
						{
							// State 0 resumes plain picking; the multiplier values are not changed
							// here.
							bonusState = 0;
						}
                        // Called after the state change, so it runs with the state already back at
                        // 0 or 3.
                        SetWhackWinAmount();
					}
					// Hover and click handling for the six whack targets. Only targets that are
					// still visible (fade level not 0) react.
					if (m_bWaitingOnWhackSelection && m_iWhackPicksRemaining > 0)
					{
                        // Set when the cursor is over a visible target; it ends the scan, so at
                        // most one target is enlarged per frame.
                        bool gotOne = false;
                        int temp;
                        // Draws random indices 0 to 5 until one lands on a target with a nonzero
                        // fade level, so this loop ends only while at least one target is still
                        // visible.
                        for (temp = Random.Range(0, 6); m_pWhackPooperSprite[temp].GetFadeLevel() == 0.0f; temp = Random.Range(0, 6))
                        {}
                        // The first visible target under the cursor is enlarged to 1.1 and the
                        // loop stops there. Targets the cursor is not over are reset to 1.0.
                        for (int i = 0; i < 6 && !gotOne; i++)
                        {
                             // Hidden targets, including every target whose knocked-out fade has
                             // run, are skipped, so they cannot be hovered or hit again.
                             if (m_pWhackPooperSprite[i].GetFadeLevel() == 0.0f)
                            {
                                continue;
                            }
							// The hit box is 0.1 wide and 0.2 tall, in screen units, centred on
							// the target.
							PhantomRect pWhackPooperRect = PhantomUtil.CreateRectFromCenterCoord(m_pWhackPooperSprite[i].GetMidPosition().x, m_pWhackPooperSprite[i].GetMidPosition().y, .1f, .2f);
							// The cursor is read in the same coordinates used for the presents'
							// rects.
							if (pWhackPooperRect.Contains(PhantomUtil.GetCurrentMouseCoord()))
							{
                                // The enlarged scale returns to 1.0 when the cursor leaves the
                                // target or when it is clicked.
                                m_pWhackPooperSprite[i].SetScale(1.1f);
                                gotOne = true;
								if (Input.GetMouseButtonUp(0))
								{
                                    // Reset before the hit plays so the knocked-out animation runs
                                    // at normal size.
                                    m_pWhackPooperSprite[i].SetScale(1.0f);
									// One pick is used per hit. Hitting the bonus location adds it
									// back, so that hit costs nothing. The meter is set now and
									// set again after 30 frames (1875 ms), once the reveal shows.
									m_iWhackPicksRemaining--;
									// Worked example: with 3 picks a hit shows 2 at once. If it
									// was the bonus location the count goes back to 3, and the
									// update queued at 1875 ms sets the meter to 3.
									m_pWhackMeterPicksSprite.SetText(m_iWhackPicksRemaining.ToString());
									// Clearing this stops hover and clicks until a new pick is
									// armed, and lets the mallet-idle checks above run again on
									// later frames.
									m_bWaitingOnWhackSelection = false;
									if (i == m_iBonusWhackLocation)
									{
										// Each hit creates a new marker sprite and the field keeps
										// only the latest one. A bonus hit uses the full texture
										// at scale 0.8, a miss the grey texture at 1.0.
										m_pExtraWhackSprite = new PhantomSprite(m_pExtraWhackTexture);
                                        m_pExtraWhackSprite.SetScale(.8f);
										// Refunds the pick just spent, so a bonus hit leaves the
										// count unchanged.
										m_iWhackPicksRemaining++;
									}
									else
									{
										m_pExtraWhackSprite = new PhantomSprite(m_pExtraWhackGrayTexture);
                                        m_pExtraWhackSprite.SetScale(1.0f);
									}
									// Starts hidden; it is raised only by the fades queued for
									// 1875 ms.
									m_pExtraWhackSprite.SetFadeLevel(0f);
                                    // The extra-pick marker is always placed just above the bonus
                                    // location (0.5/18 ≈ 0.028 up), whichever target was hit, and
                                    // fades in at 1875 ms.
                                    m_pExtraWhackSprite.SetMidPosition(m_pWhackPooperSprite[m_iBonusWhackLocation].GetMidPosition().x, m_pWhackPooperSprite[m_iBonusWhackLocation].GetMidPosition().y - .5f / 18f);
									// Fades from 0 to 1 over 125 ms, starting at 1875 ms together
									// with the hit target's prize.
									m_pExtraWhackSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 30 * 62.5f, 0f, 1f, 125);
									// Second meter update at 1875 ms, carrying the count after any
									// refund.
									m_pWhackMeterPicksSprite.QueueChangeText(PhantomUtil.PhantomGetTimeMS() + 30 * 62.5f, m_iWhackPicksRemaining.ToString());
                                    m_pExtraWhackSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 30 * 62.5f, 0f, 1f, 125);
                                    // Reduced graphics moves the mallet along five preset points
                                    // per target. Targets 4 and 5 use rows 5 and 4 of
                                    // malletPoints, so the rows are not in target order. The
                                    // 48-frame dummy action (3000 ms) keeps the mallet busy until
                                    // the reveal is done.
                                    if (CONFIG_useReducedGraphics == true)
                                    {
                                        // The animation start and the 48-frame (3000 ms) dummy
                                        // action are set before the points, so DoingAction covers
                                        // the whole swing.
                                        WhackMalletIrrTilemap.StartAnimation(PhantomUtil.PhantomGetTimeMS());
                                        WhackMalletIrrTilemap.DummyAction(48*62.5f);
                                        switch (i)
                                        {
                                            case 0:
                                                {
                                                    // Targets 0 to 3 use rows 0 to 3 of malletPoints.
                                                    // Each row holds five points, passed in order 0 to
                                                    // 4.
                                                    WhackMalletIrrTilemap.ReplacePoint(malletPoints[i, 0]);
                                                    WhackMalletIrrTilemap.ReplacePoint(malletPoints[i, 1]);
                                                    WhackMalletIrrTilemap.ReplacePoint(malletPoints[i, 2]);
                                                    WhackMalletIrrTilemap.ReplacePoint(malletPoints[i, 3]);
                                                    WhackMalletIrrTilemap.ReplacePoint(malletPoints[i, 4]);
                                                    break;
                                                }
                                            case 1:
                                                {
                                                    WhackMalletIrrTilemap.ReplacePoint(malletPoints[i, 0]);
                                                    WhackMalletIrrTilemap.ReplacePoint(malletPoints[i, 1]);
                                                    WhackMalletIrrTilemap.ReplacePoint(malletPoints[i, 2]);
                                                    WhackMalletIrrTilemap.ReplacePoint(malletPoints[i, 3]);
                                                    WhackMalletIrrTilemap.ReplacePoint(malletPoints[i, 4]);
                                                    break;
                                                }
                                            case 2:
                                                {
                                                    WhackMalletIrrTilemap.ReplacePoint(malletPoints[i, 0]);
                                                    WhackMalletIrrTilemap.ReplacePoint(malletPoints[i, 1]);
                                                    WhackMalletIrrTilemap.ReplacePoint(malletPoints[i, 2]);
                                                    WhackMalletIrrTilemap.ReplacePoint(malletPoints[i, 3]);
                                                    WhackMalletIrrTilemap.ReplacePoint(malletPoints[i, 4]);
                                                    break;
                                                }
                                            case 3:
                                                {
                                                    WhackMalletIrrTilemap.ReplacePoint(malletPoints[i, 0]);
                                                    WhackMalletIrrTilemap.ReplacePoint(malletPoints[i, 1]);
                                                    WhackMalletIrrTilemap.ReplacePoint(malletPoints[i, 2]);
                                                    WhackMalletIrrTilemap.ReplacePoint(malletPoints[i, 3]);
                                                    WhackMalletIrrTilemap.ReplacePoint(malletPoints[i, 4]);
                                                    break;
                                                }
                                            case 4:
                                                {
                                                    // Target 4 takes row 5.
                                                    WhackMalletIrrTilemap.ReplacePoint(malletPoints[5, 0]);
                                                    WhackMalletIrrTilemap.ReplacePoint(malletPoints[5, 1]);
                                                    WhackMalletIrrTilemap.ReplacePoint(malletPoints[5, 2]);
                                                    WhackMalletIrrTilemap.ReplacePoint(malletPoints[5, 3]);
                                                    WhackMalletIrrTilemap.ReplacePoint(malletPoints[5, 4]);
                                                    break;
                                                }
                                            case 5:
                                                {
                                                    // Target 5 takes row 4.
                                                    WhackMalletIrrTilemap.ReplacePoint(malletPoints[4, 0]);
                                                    WhackMalletIrrTilemap.ReplacePoint(malletPoints[4, 1]);
                                                    WhackMalletIrrTilemap.ReplacePoint(malletPoints[4, 2]);
                                                    WhackMalletIrrTilemap.ReplacePoint(malletPoints[4, 3]);
                                                    WhackMalletIrrTilemap.ReplacePoint(malletPoints[4, 4]);
                                                    break;
                                                }
                                        }
                                    }
                                    else
                                    {
                                        // Full graphics swings the mallet from its rest spot to
                                        // the hit target in 7 frames and back in 7 frames. Its
                                        // 48-frame dummy action sets how long the next pick waits.
                                        // The hit sound plays at 2 frames (125 ms).
                                        m_pWhackMalletSprite.SetCurrentTile(0);
                                        // The mallet is made visible on tile 0 at its rest spot
                                        // before the swing is queued, so every swing starts from
                                        // the same frame and place.
                                        m_pWhackMalletSprite.SetFadeLevel(1f);
                                        m_pWhackMalletSprite.SetMidPosition(0.559375f, 0.41944444f);
                                        // Nine tiles take 562.5 ms, running past the 437.5 ms
                                        // outward move.
                                        m_pWhackMalletSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 9, 16);

                                        // Default destination if i is not 0-5. Each case below is
                                        // the on-screen position of that target.
                                        PhantomPoint hammerDestination = new PhantomPoint(0.3640625f, 0.4097222f);
                                        switch (i)
                                        {
                                            case 0:
                                                {
                                                    hammerDestination = new PhantomPoint(0.5703125f, 0.17222223f);
                                                    break;
                                                }
                                            case 1:
                                                {
                                                    hammerDestination = new PhantomPoint(0.671875f, 0.25416666f);
                                                    break;
                                                }
                                            case 2:
                                                {
                                                    hammerDestination = new PhantomPoint(0.7679688f, 0.25694445f);
                                                    break;
                                                }
                                            case 3:
                                                {
                                                    hammerDestination = new PhantomPoint(0.5601562f, 0.41805556f);
                                                    break;
                                                }
                                            case 4:
                                                {
                                                    hammerDestination = new PhantomPoint(0.78515625f, 0.41527778f);
                                                    break;
                                                }
                                            case 5:
                                                {
                                                    hammerDestination = new PhantomPoint(0.675f, 0.42777777f);
                                                    break;
                                                }
                                        }
                                        // Outward move over 7 frames (437.5 ms) to the hit
                                        // target's position.
                                        m_pWhackMalletSprite.QueueMove(PhantomUtil.PhantomGetTimeMS(), hammerDestination, 7 * 62.5f);
                                        // Return from the target starts at 437.5 ms and takes
                                        // another 437.5 ms, ending at 875 ms. Its end point (y
                                        // 0.42222223) differs slightly from the rest spot set
                                        // above (y 0.41944444).
                                        m_pWhackMalletSprite.QueueMove(PhantomUtil.PhantomGetTimeMS() + 7 * 62.5f, hammerDestination, new PhantomPoint(0.559375f, 0.42222223f), 7 * 62.5f);
                                        // A zero-length animation from tile 0 to 0 at 11 frames
                                        // (687.5 ms) puts the mallet back on its first tile during
                                        // the return.
                                        m_pWhackMalletSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 11 * 62.5f, 0, 0, 16);
                                        // ActionsComplete stays false for these 3000 ms, which is
                                        // what holds back the next pick.
                                        m_pWhackMalletSprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 48 * 62.5f);
                                        // The hit sound is queued on the mallet sprite at 125 ms,
                                        // before the mallet reaches the target at 437.5 ms.
                                        m_pWhackMalletSprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 2 * 62.5f, hammerHitSample);
                                    }
                                    // Each target's knocked-out animation starts at 3.6 frames
                                    // (225 ms), just after the hit sound. Its frame range differs
                                    // by character, and the fade-out timings below are matched to
                                    // those lengths.
                                    switch (i)
                                    {
                                        case 0:
                                            {
                                                // Tiles 3 to 17 take 14 frames, ending at 17.6; the
                                                // hide for this target is queued at 18.
                                                m_pWhackPooperSprite[0].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 3.6f * 62.5f, 3, 17, 16);
                                                break;
                                            }
                                        case 1:
                                            {
                                                // Tiles 3 to 18 take 15 frames, ending at 18.6; its
                                                // hide is at 19.
                                                m_pWhackPooperSprite[1].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 3.6f * 62.5f, 3, 18, 16);
                                                break;
                                            }
                                        case 2:
                                            {
                                                // Tiles 4 to 26 take 22 frames, ending at 25.6.
                                                m_pWhackPooperSprite[2].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 3.6f * 62.5f, 4, 26, 16);
                                                break;
                                            }
                                        case 3:
                                            {
                                                // Tiles 3 to 29 take 26 frames, ending at 29.6; its
                                                // hide is at 30.
                                                m_pWhackPooperSprite[3].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 3.6f * 62.5f, 3, 29, 16);
                                                break;
                                            }
                                        case 4:
                                            {
                                                // Tiles 3 to 28 take 25 frames, ending at 28.6; its
                                                // hide is at 29.
                                                m_pWhackPooperSprite[4].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 3.6f * 62.5f, 3, 28, 16);
                                                break;
                                            }
                                        case 5:
                                            {
                                                // Same range as target 3, ending at 29.6; its hide
                                                // is at 30.
                                                m_pWhackPooperSprite[5].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 3.6f * 62.5f, 3, 29, 16);
                                                break;
                                            }
                                    }
                                    // Each target is hidden once its knocked-out animation ends,
                                    // for example target 2 plays frames 4-26 from 3.6 and is
                                    // hidden at 27 frames. A hidden target then no longer reacts
                                    // to hover or clicks.
                                    switch (i)
                                    {
                                        case 0:
                                            {
                                                // 18 frames = 1125 ms.
                                                m_pWhackPooperSprite[0].QueueFade(PhantomUtil.PhantomGetTimeMS() + 18 * 62.5f, 0f, 0f);
                                                break;
                                            }
                                        case 1:
                                            {
                                                // 19 frames = 1187.5 ms.
                                                m_pWhackPooperSprite[1].QueueFade(PhantomUtil.PhantomGetTimeMS() + 19 * 62.5f, 0f, 0f);
                                                break;
                                            }
                                        case 2:
                                            {
                                                // 27 frames = 1687.5 ms.
                                                m_pWhackPooperSprite[2].QueueFade(PhantomUtil.PhantomGetTimeMS() + 27 * 62.5f, 0f, 0f);
                                                break;
                                            }
                                        case 3:
                                            {
                                                // 30 frames = 1875 ms, the same time the prize and
                                                // marker appear.
                                                m_pWhackPooperSprite[3].QueueFade(PhantomUtil.PhantomGetTimeMS() + 30 * 62.5f, 0f, 0f);
                                                break;
                                            }
                                        case 4:
                                            {
                                                // 29 frames = 1812.5 ms.
                                                m_pWhackPooperSprite[4].QueueFade(PhantomUtil.PhantomGetTimeMS() + 29 * 62.5f, 0f, 0f);
                                                break;
                                            }
                                        case 5:
                                            {
                                                // 30 frames = 1875 ms.
                                                m_pWhackPooperSprite[5].QueueFade(PhantomUtil.PhantomGetTimeMS() + 30 * 62.5f, 0f, 0f);
                                                break;
                                            }
                                    }
                                    // Target 1 has no knocked-out voice.
                                    switch (i)
                                    {
                                        case 0:
                                            {
                                                // Each knocked-out voice starts with the animation
                                                // at 225 ms and is queued on the target sprite
                                                // itself.
                                                m_pWhackPooperSprite[0].QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 3.6f * 62.5f, alienStarsSample);
                                                break;
                                            }
                                        case 2:
                                            {
                                                m_pWhackPooperSprite[2].QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 3.6f * 62.5f, nerdStarsSample);
                                                break;
                                            }
                                        case 3:
                                            {
                                                m_pWhackPooperSprite[3].QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 3.6f * 62.5f, rockStarsSample);
                                                break;
                                            }
                                        case 4:
                                            {
                                                m_pWhackPooperSprite[4].QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 3.6f * 62.5f, sargStarsSample);
                                                break;
                                            }
                                        case 5:
                                            {
                                                m_pWhackPooperSprite[5].QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 3.6f * 62.5f, constructStarsSample);
                                                break;
                                            }
                                    }
                                    // The hit target's prize fades in at 1875 ms, the same time as
                                    // the extra-pick marker.
                                    m_pWhackPrizeSprite[i].QueueFade(PhantomUtil.PhantomGetTimeMS() + 30 * 62.5f, 0f, 1f, 125);
                                    // The hit sound is chosen by picks remaining modulo 3, so
                                    // consecutive hits rotate through the three samples.
                                    switch (m_iWhackPicksRemaining % 3)
                                    {
                                        // Worked example: from 3 picks with no bonus hit, the
                                        // counts after each hit are 2, 1 and 0, so the samples
                                        // play as 2, 1, 0. A bonus hit on the first pick keeps the
                                        // count at 3 and gives sample 0.
                                        case 0:
                                            {
                                                
                                                // Queued on the whack background at 12 frames (750
                                                // ms), after the mallet has reached the target at
                                                // 437.5 ms.
                                                m_pWhackBackgroundSprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 12 * 62.5f, paHitSample[0]);
                                                break;
                                            }
                                        case 1:
                                            {
                                                m_pWhackBackgroundSprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 12 * 62.5f, paHitSample[1]);
                                                break;
                                            }
                                        case 2:
                                            {
                                                m_pWhackBackgroundSprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 12 * 62.5f, paHitSample[2]);
                                                break;
                                            }
                                    }
                                    // The prize is added immediately, but the meter text changes
                                    // only at 32 frames (2000 ms), after the prize reveal. The
                                    // multiplier is applied only at payout.
                                    m_iWhackWinnings += m_iWhackPrizeValue[i];
                                    // The meter shows the raw sum of whack prizes at 2000 ms.
                                    // Worked example: prizes of 150 and 250 make it read 400 after
                                    // the second hit; with slot 1 at 3X the payout then adds 1200.
                                    m_pWhackMeterWinSprite.QueueChangeText(PhantomUtil.PhantomGetTimeMS() + 32 * 62.5f, PhantomSlotUtil.GetCreditsString(m_iWhackWinnings, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));
								}
							}
                            else
                            {
                                // Targets scanned before the hovered one are reset to 1.0; the
                                // scan stops at the hovered one, so any target after it keeps its
                                // scale for this frame.
                                m_pWhackPooperSprite[i].SetScale(1.0f);
                            }
						}
					}
				}
			}
		}
        #endregion
        #endregion
    }
}
