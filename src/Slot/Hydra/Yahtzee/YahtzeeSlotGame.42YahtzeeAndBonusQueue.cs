/*
 * Runs the later phases of the "42 Yahtzee" bonus and its back-to-back (B2B) dice round, and
 * builds the bonus-task queue for each spin. Each phase is an Init method that computes values,
 * queues animations and sounds, and ends with a dummy action on pSprite_Timer. Its paired Update
 * method polls that timer, or skips the wait when bInstaSpinsEnabled is set, and then calls
 * CheckPayoutStatus. With insta spins the visuals are skipped, but the values are still computed.
 * The phases share iB2B_HighestPair, iB2B_WinningDieValue and the award fields, so
 * B2BCalculateDice must run before HighlightDice and the tallies, and TransOut must read
 * yahtzee42WinAmount before it zeroes it. AddPrePayBonusRoundsToQueue picks the phases to run by
 * appending BonusInformation tasks, and each task is told apart by its iUniqueID.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Yahtzee
{
  public partial class YahtzeeSlotGame : HydraReelSlotGame
  {
    /// <summary>
    /// Each Update in this file works the same way: it waits until every action queued on
    /// pSprite_Timer is done, and those actions end with the dummy action the matching Init queued
    /// last. Insta spins queue no dummy action, so the bInstaSpinsEnabled test lets the phase
    /// advance at once.
    /// </summary>
    protected virtual void Update42YahtzeeB2BTransIn()
    {
      if (this.pSprite_Timer.ActionsComplete() || this.bInstaSpinsEnabled)
        this.CheckPayoutStatus();
    }

    /// <summary>
    /// Sets the B2B dice to their resting frames, then finds the largest count of matching dice and
    /// the die value that has it. The results go into iB2B_HighestPair and iB2B_WinningDieValue.
    /// </summary>
    protected virtual void Init42YahtzeeB2BCalculateDice()
    {
      // One timestamp is taken so that all five stop actions are queued for the same moment.
      float timeMs = PhantomUtil.PhantomGetTimeMS();
      if (!this.bInstaSpinsEnabled)
      {
        for (int index = 0; index < 5; ++index)
        {
          // Dice 1 and 4 use the frame block that starts at 6, and the others use the block at 18.
          // The frame is the die value plus the block offset, so a value of 2 on die 0 shows frame
          // 20. Playback loops from that frame to iValueOfLargeDie42Y plus the same offset.
          if (index == 1 || index == 4)
          {
            this.pSprite_B2B_LandingDice[index].QueueStopAnimation(timeMs);
            this.pSprite_B2B_LandingDice[index].GetAnimatingTileMap().SetStaticFrame(this.iValueOf_B2B_Dice[index] + 6);
            this.pSprite_B2B_LandingDice[index].GetAnimatingTileMap().SetPlaybackInfo(this.iValueOf_B2B_Dice[index] + 6, this.iValueOfLargeDie42Y + 6, 16f, true, 0.0f, 0, -1);
            this.pSprite_B2B_LandingDice[index].GetAnimatingTileMap().SetCurrentFrame(this.iValueOf_B2B_Dice[index] + 6);
          }
          else
          {
            this.pSprite_B2B_LandingDice[index].QueueStopAnimation(timeMs);
            this.pSprite_B2B_LandingDice[index].GetAnimatingTileMap().SetStaticFrame(this.iValueOf_B2B_Dice[index] + 18);
            this.pSprite_B2B_LandingDice[index].GetAnimatingTileMap().SetPlaybackInfo(this.iValueOf_B2B_Dice[index] + 18, this.iValueOfLargeDie42Y + 18, 16f, true, 0.0f, 0, -1);
            this.pSprite_B2B_LandingDice[index].GetAnimatingTileMap().SetCurrentFrame(this.iValueOf_B2B_Dice[index] + 18);
          }
        }
      }
      // Both counters are declared outside their loops so that their final values are still there
      // after the search.
      int iCount = 5;
      int iDiceLooper = 5;
      // Builds a six-slot histogram indexed by die value, so every value in iValueOf_B2B_Dice must
      // lie in 0..5.
      PhantomArrayList<int> phantomArrayList = new PhantomArrayList<int>();
      for (int index = 0; index < 6; ++index)
        phantomArrayList.Add(0);
      for (int index = 0; index < 5; ++index)
      {
        // Each count is read, incremented and written back through ReplaceAt. Example: dice
        // 3,3,0,5,3 give counts [1,0,0,3,0,1].
        int iAt = phantomArrayList.At(this.iValueOf_B2B_Dice[index]);
        int replacement = iAt + 1;
        phantomArrayList.ReplaceAt(this.iValueOf_B2B_Dice[index], replacement);
      }
      // Counts are tried from 5 down, so the first hit is the largest count. Within a count, die
      // values are tried from 5 down, so a tie goes to the higher value: dice 1,1,4,4,2 hit count
      // 2 at value 4 first. Five dice always give some count of at least 1, so a hit always
      // happens and iDiceLooper never ends at -1.
      bool bFound = false;
      for (iCount = 5; iCount > 0 && !bFound; --iCount)
      {
        // The inner loop counts down to 0 and breaks on a hit, so iDiceLooper holds the matching die
        // value when the outer loop stops.
        for (iDiceLooper = 5; iDiceLooper >= 0; --iDiceLooper)
        {
          if (phantomArrayList[iDiceLooper] == iCount)
          {
            bFound = true;
            break;
          }
        }
      }
      // The outer loop's --iCount runs once more after the hit, before bFound stops it, so iCount
      // ends one below the matched count. Example: dice 2,2,2,0,1 give counts[2]=3. The hit comes
      // at iCount=3, the decrement leaves 2, and iHighestPair becomes 3.
      int iHighestPair = iCount + 1;
      Debug.Log("Highest Pair  For B2B = " + iHighestPair.ToString());
      Debug.Log("iDiceLooper Value = " + iDiceLooper.ToString());
      // HighlightDice and B2BTally both read these two fields, so they must be set before either
      // phase starts.
      this.iB2B_HighestPair = iHighestPair;
      this.iB2B_WinningDieValue = iDiceLooper;
      // Insta spins return before any timer action is queued, and Update's bypass moves on without
      // waiting.
      if (this.bInstaSpinsEnabled)
        return;
      // Holds the resting dice on screen for 1000 ms before the phase can end.
      this.pSprite_Timer.QueueDummyAction(timeMs, 1000f);
    }

    protected virtual void Update42YahtzeeB2BCalculateDice()
    {
      if (this.pSprite_Timer.ActionsComplete() || this.bInstaSpinsEnabled)
        this.CheckPayoutStatus();
    }

    /// <summary>
    /// Shows which dice matched, plays the crowd sound for the result, and sets the award for the
    /// B2B round.
    /// </summary>
    protected virtual void Init42YahtzeeB2BHighlightDice()
    {
      float timeMs = PhantomUtil.PhantomGetTimeMS();
      if (!this.bInstaSpinsEnabled)
      {
        for (int index = 0; index < 5; ++index)
        {
          // Only dice showing the winning value change, and only when at least three match. A pair
          // or no match leaves every die on its CalculateDice frame. Matching dice move to the
          // blocks at 24 (dice 1 and 4) or 36 (the others).
          if (this.iValueOf_B2B_Dice[index] == this.iB2B_WinningDieValue && this.iB2B_HighestPair >= 3)
          {
            if (index == 1 || index == 4)
            {
              this.pSprite_B2B_LandingDice[index].QueueStopAnimation(timeMs);
              this.pSprite_B2B_LandingDice[index].GetAnimatingTileMap().SetStaticFrame(this.iValueOf_B2B_Dice[index] + 24);
              this.pSprite_B2B_LandingDice[index].GetAnimatingTileMap().SetPlaybackInfo(this.iValueOf_B2B_Dice[index] + 24, this.iValueOfLargeDie42Y + 24, 16f, true, 0.0f, 0, -1);
              this.pSprite_B2B_LandingDice[index].GetAnimatingTileMap().SetCurrentFrame(this.iValueOf_B2B_Dice[index] + 24);
            }
            else
            {
              this.pSprite_B2B_LandingDice[index].QueueStopAnimation(timeMs);
              this.pSprite_B2B_LandingDice[index].GetAnimatingTileMap().SetStaticFrame(this.iValueOf_B2B_Dice[index] + 36);
              this.pSprite_B2B_LandingDice[index].GetAnimatingTileMap().SetPlaybackInfo(this.iValueOf_B2B_Dice[index] + 36, this.iValueOfLargeDie42Y + 36, 16f, true, 0.0f, 0, -1);
              this.pSprite_B2B_LandingDice[index].GetAnimatingTileMap().SetCurrentFrame(this.iValueOf_B2B_Dice[index] + 36);
            }
          }
        }
        // The celebration, the highlight fades and the sounds below all start 250 ms after the
        // dice frames change. With insta spins timeMs stays at the entry time, but it is then used
        // only for the return check.
        timeMs += 250f;
        this.pSprite_CharacterCelebrationAnim.QueueStartAnimation(timeMs);
      }
      // Five of a kind writes yahtzee42WinAmount directly and not the second award. TotalTally
      // sums the awards only when that field is 0, so a nonzero prizes[3] replaces the sum. Four
      // and three of a kind set the second award from prizes[1] and prizes[0]. A count under 3
      // sets no award.
      if (this.iB2B_HighestPair == 5)
      {
        if (!this.bInstaSpinsEnabled)
        {
          this.pSprite_B2B_Highlight_Top.QueueFade(timeMs, 0.0f, 1f, 100f);
          this.pSprite_B2B_HappyTallyText.SetText("Total");
          this.pSprite_B2B_PadC.QueuePlaySound(timeMs, this.pAssetMap_Yahtzee.pSample_en_US_Crowd_WinBackToBack);
        }
        this.yahtzee42WinAmount = this.four2YahtzeePrizes[3];
      }
      else if (this.iB2B_HighestPair == 4)
      {
        if (!this.bInstaSpinsEnabled)
        {
          this.pSprite_B2B_Highlight_MidRight.QueueFade(timeMs, 0.0f, 1f, 100f);
          this.pSprite_B2B_Highlight_MidLeft.QueueFade(timeMs, 0.0f, 1f, 100f);
          this.pSprite_B2B_HappyTallyText.SetText("4 Of A Kind");
          this.pSprite_B2B_PadC.QueuePlaySound(timeMs, this.pAssetMap_Yahtzee.pSample_en_US_Crowd_FourOfAKind);
        }
        this.iValueOf_42Y_B2B_SecondAward = this.four2YahtzeePrizes[1];
      }
      else if (this.iB2B_HighestPair == 3)
      {
        if (!this.bInstaSpinsEnabled)
        {
          this.pSprite_B2B_Highlight_BotRight.QueueFade(timeMs, 0.0f, 1f, 100f);
          this.pSprite_B2B_Highlight_BotLeft.QueueFade(timeMs, 0.0f, 1f, 100f);
          this.pSprite_B2B_HappyTallyText.SetText("3 Of A Kind");
          this.pSprite_B2B_PadC.QueuePlaySound(timeMs, this.pAssetMap_Yahtzee.pSample_en_US_Crowd_ThreeOfAKind);
        }
        this.iValueOf_42Y_B2B_SecondAward = this.four2YahtzeePrizes[0];
      }
      else if (!this.bInstaSpinsEnabled)
      {
        // No three-of-a-kind or better: the tally caption is cleared and a crowd cheer is chosen
        // at random.
        this.pSprite_B2B_HappyTallyText.SetText(string.Empty);
        this.pSprite_B2B_PadC.QueuePlaySound(timeMs, this.GetRandomNoMatchingCrowdCheer());
      }
      if (this.bInstaSpinsEnabled)
        return;
      // The phase ends 200 ms after the delayed start, while the 100 ms highlight fades are
      // finishing.
      this.pSprite_Timer.QueueDummyAction(timeMs, 200f);
    }

    protected virtual void Update42YahtzeeB2BHighlightDice()
    {
      if (this.pSprite_Timer.ActionsComplete() || this.bInstaSpinsEnabled)
        this.CheckPayoutStatus();
    }

    /// <summary>
    /// Fades the result caption in and out, and shows the B2B prize on the tally screen.
    /// </summary>
    protected virtual void Init42YahtzeeB2BTally()
    {
      float fInStartTime = PhantomUtil.PhantomGetTimeMS();
      if (!this.bInstaSpinsEnabled)
      {
        // The caption fades in from +500 ms over 500 ms and starts fading out at +1000 ms. The
        // tally screen also starts at +500 ms.
        fInStartTime += 500f;
        this.pSprite_B2B_HappyTallyText.QueueFade(fInStartTime, 0.0f, 1f, 500f);
        this.pSprite_B2B_HappyTallyText.QueueFade(fInStartTime + 500f, 1f, 0.0f, 500f);
      }
      // Uses the same count-to-prize mapping as HighlightDice. A count under 3 leaves the tally
      // text as it was.
      if (this.iB2B_HighestPair == 5)
        this.pSprite_42Yahtzee_TallyScreenText.SetText(YahtzeeUtil.GetMoneyStringFromPennies(this.four2YahtzeePrizes[3], true, false, 2, this.m_iBetPerLine));
      else if (this.iB2B_HighestPair == 4)
        this.pSprite_42Yahtzee_TallyScreenText.SetText(YahtzeeUtil.GetMoneyStringFromPennies(this.four2YahtzeePrizes[1], true, false, 2, this.m_iBetPerLine));
      else if (this.iB2B_HighestPair == 3)
        this.pSprite_42Yahtzee_TallyScreenText.SetText(YahtzeeUtil.GetMoneyStringFromPennies(this.four2YahtzeePrizes[0], true, false, 2, this.m_iBetPerLine));
      if (this.bInstaSpinsEnabled)
        return;
      // The sound, both tally fades and the 2000 ms timer all start at the delayed time, so the
      // phase lasts about 2500 ms.
      this.pSprite_42Yahtzee_PadHighLight_Bot.QueuePlaySound(fInStartTime, this.pAssetMap_Yahtzee.pSample_TallyAppear);
      this.pSprite_42Yahtzee_TallyScreen.QueueFade(fInStartTime, 0.0f, 1f, 500f);
      this.pSprite_42Yahtzee_TallyScreenText.QueueFade(fInStartTime, 0.0f, 1f, 500f);
      this.pSprite_Timer.QueueDummyAction(fInStartTime, 2000f);
    }

    protected virtual void Update42YahtzeeB2BTally()
    {
      if (this.pSprite_Timer.ActionsComplete() || this.bInstaSpinsEnabled)
        this.CheckPayoutStatus();
    }

    /// <summary>
    /// Works out the final 42 Yahtzee total and puts it on the tally screen when a B2B round ran.
    /// </summary>
    protected virtual void Init42YahtzeeTotalTally()
    {
      float fInStartTime = PhantomUtil.PhantomGetTimeMS();
      // Zero means "not yet set". Example: a first award of 200 and a second award of 150 give
      // 350. After five of a kind the field already holds prizes[3], so no sum is made.
      if (this.yahtzee42WinAmount == 0L)
        this.yahtzee42WinAmount = this.iValueOf_42YahtzeeFirstAward + this.iValueOf_42Y_B2B_SecondAward;
      if (!this.bInstaSpinsEnabled)
      {
        this.pSprite_B2B_HappyTallyText.SetText("Total");
        this.pSprite_B2B_HappyTallyText.QueueFade(fInStartTime + 500f, 0.0f, 1f, 500f);
      }
      // The flag is cleared as it is used, so the total text is written once for each B2B round.
      // Without the flag, the tally screen keeps the text it had before.
      if (this.bHaveDoneB2B_From42YahtzeeBonus)
      {
        this.bHaveDoneB2B_From42YahtzeeBonus = false;
        this.pSprite_42Yahtzee_TallyScreenText.SetText(YahtzeeUtil.GetMoneyStringFromPennies(this.yahtzee42WinAmount, true, false, 2, this.m_iBetPerLine));
      }
      if (this.bInstaSpinsEnabled)
        return;
      // A 1 ms dummy action starting at +2500 ms ends the phase about 2.5 s after entry, after the
      // caption fade at +500..+1000 ms.
      this.pSprite_Timer.QueueDummyAction(fInStartTime + 2500f, 1f);
    }

    protected virtual void Update42YahtzeeTotalTally()
    {
      if (this.pSprite_Timer.ActionsComplete() || this.bInstaSpinsEnabled)
        this.CheckPayoutStatus();
    }

    /// <summary>
    /// Hands the total to the payout, resets the round's state, fades out every bonus sprite and
    /// brings back the logo.
    /// </summary>
    protected virtual void Init42YahtzeeTransOut()
    {
      // This copy must come before the reset below, or the payout would read zero.
      this.m_i64BonusWinAmount = this.yahtzee42WinAmount;
      // Adds the line of the latest entry in m_CurrentBonusStack to the winning lines of reel set
      // 0.
      this.pListReelSets.At(0).AddWinningLine(this.m_CurrentBonusStack.Last().line);
      // Zeroing these lets the next round's TotalTally see 0 and build its sum again.
      this.iValueOf_42Y_B2B_SecondAward = 0L;
      this.iValueOf_42YahtzeeFirstAward = 0L;
      this.yahtzee42WinAmount = 0L;
      this.four2YahtzeeB2B5OAKCheatEnabled = false;
      this.four2YahtzeeB2BCheatEnabled = false;
      // The money and cheat state above is reset even with insta spins. Only the fades below are
      // skipped.
      if (this.bInstaSpinsEnabled)
        return;
      float timeMs = PhantomUtil.PhantomGetTimeMS();
      // The music fades over 350 ms, and each sprite fades to 0 over 250 ms from the same start.
      this.pSprite_SoundTimer.QueueFadeOutSound(timeMs, 350f, this.pAssetMap_Yahtzee.pSample_FreeRollMusicLoop);
      this.pSprite_BlackBox.QueueFade(timeMs, 0.0f, 250f);
      this.pSprite_RainbowAnim.QueueFade(timeMs, 0.0f, 250f);
      this.pSprite_CornerTumbler.QueueFade(timeMs, 0.0f, 250f);
      this.pSprite_TumblerSwoosh.QueueFade(timeMs, 0.0f, 250f);
      this.pSprite_4ToAYahtzeeFreeRoll.QueueFade(timeMs, 0.0f, 250f);
      this.pSprite_PadA.QueueFade(timeMs, 0.0f, 250f);
      this.pSprite_PadA_Logo.QueueFade(timeMs, 0.0f, 250f);
      this.pSprite_PadA_FourOfAKind.QueueFade(timeMs, 0.0f, 250f);
      this.pSprite_Text_PadATop.QueueFade(timeMs, 0.0f, 250f);
      this.pSprite_Text_PadABot.QueueFade(timeMs, 0.0f, 250f);
      this.pSprite_TableFrame.QueueFade(timeMs, 0.0f, 250f);
      this.pSprite_FreeRollPanel.QueueFade(timeMs, 0.0f, 250f);
      this.pSprite_CharacterCelebrationAnim.QueueFade(timeMs, 0.0f, 250f);
      for (int iSpriteId = 0; iSpriteId < this.pSprite_42Yahtzee_SmallDice.Length; ++iSpriteId)
        this.pSprite_42Yahtzee_SmallDice[iSpriteId].QueueFade(timeMs, 0.0f, 250f);
      for (int iSpriteId = 0; iSpriteId < this.pSprite_42Yahtzee_GlowSmallDice.Length; ++iSpriteId)
        this.pSprite_42Yahtzee_GlowSmallDice[iSpriteId].QueueFade(timeMs, 0.0f, 250f);
      this.pSprite_BigDiceBlueGreen.QueueFade(timeMs, 0.0f, 250f);
      this.pSprite_FreeRoll.QueueFade(timeMs, 0.0f, 250f);
      this.pSprite_42Yahtzee_LandingDice.QueueFade(timeMs, 0.0f, 250f);
      this.pSprite_CupShake_FreeRoll.QueueFade(timeMs, 0.0f, 250f);
      this.pSprite_42Yahtzee_BigDiceOverlay.QueueFade(timeMs, 0.0f, 250f);
      this.pSprite_42Yahtzee_PadHighLight_Top.QueueFade(timeMs, 0.0f, 250f);
      this.pSprite_42Yahtzee_PadHighLight_Bot.QueueFade(timeMs, 0.0f, 250f);
      this.pSprite_42Yahtzee_TallyScreen.QueueFade(timeMs, 0.0f, 250f);
      this.pSprite_42Yahtzee_TallyScreenText.QueueFade(timeMs, 0.0f, 250f);
      this.pSprite_B2B_HappyTallyText.QueueFade(timeMs, 0.0f, 250f);
      // The B2B dice fade from an explicit 1. Their playback goes back to frames 0..5, which drops
      // the block offsets set in the B2B phases.
      for (int index = 0; index < 5; ++index)
      {
        this.pSprite_B2B_LandingDice[index].QueueFade(timeMs, 1f, 0.0f, 250f);
        this.pSprite_B2B_LandingDice[index].GetAnimatingTileMap().SetPlaybackInfo(0, 5, 16f, true, 0.0f, 0, -1);
      }
      this.pSprite_B2B_PadC.QueueFade(timeMs, 1f, 0.0f, 250f);
      this.pSprite_B2B_Highlight_Top.QueueFade(timeMs, 0.0f, 250f);
      this.pSprite_B2B_Highlight_MidRight.QueueFade(timeMs, 0.0f, 250f);
      this.pSprite_B2B_Highlight_MidLeft.QueueFade(timeMs, 0.0f, 250f);
      this.pSprite_B2B_Highlight_BotRight.QueueFade(timeMs, 0.0f, 250f);
      this.pSprite_B2B_Highlight_BotLeft.QueueFade(timeMs, 0.0f, 250f);
      this.pSprite_B2B_Text_Yahtzee_Award.QueueFade(timeMs, 0.0f, 250f);
      this.pSprite_B2B_Text_4OfK_Award.QueueFade(timeMs, 0.0f, 250f);
      this.pSprite_B2B_Text_3OfK_Award.QueueFade(timeMs, 0.0f, 250f);
      this.pSprite_B2B_Text_Back2Back.QueueFade(timeMs, 0.0f, 250f);
      this.pSprite_B2B_Text_FourOfAKind.QueueFade(timeMs, 0.0f, 250f);
      this.pSprite_B2B_Text_ThreeOfAKind.QueueFade(timeMs, 0.0f, 250f);
      // The logo fade starts 200 ms in, so it overlaps the last 50 ms of the fade-outs. The timer
      // ends with it.
      float fInStartTime = timeMs + 200f;
      this.pSprite_Logo.QueueFade(fInStartTime, 1f, 250f);
      this.pSprite_Timer.QueueDummyAction(fInStartTime, 1f);
    }

    protected virtual void Update42YahtzeeTransOut()
    {
      // doing42Yahtzee is cleared only after the fades finish, or at once with insta spins.
      if (!this.pSprite_Timer.ActionsComplete() && !this.bInstaSpinsEnabled)
        return;
      this.doing42Yahtzee = false;
      this.CheckPayoutStatus();
    }

    /// <summary>
    /// Adds this game's bonus tasks after the base class's tasks, in a fixed order: wild
    /// multiplier, symbol landed, the Yahtzee bonus sequence, then the 42 Yahtzee sequence.
    /// </summary>
    protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
    {
      base.AddPrePayBonusRoundsToQueue(theQueue);
      // Whether the wild multiplier runs is decided from dummy paylines built from the total bet,
      // the bet per line and the free-spin flag.
      if (this.ShouldDoWildMultiplier(this.pListReelSets.At(0).GetDummyPaylines(this.GetTotalBetAmount(true), this.m_iBetPerLine, this.m_bDoingFreeSpins)))
        this.AddWildMultiplierToQueue(theQueue);
      // Counts symbol 9 on reel index 4 of reel set 0.
      int symbolCountOnReel = this.pListReelSets.At(0).GetReel(4).GetSymbolCountOnReel(9, false);
      if (symbolCountOnReel > 0)
      {
        // The count builds up in numBonusSymbolsLanded and is not reset here, so it grows over
        // several spins. A landed task (ID 0) is queued on every spin where any of these symbols
        // appear.
        this.numBonusSymbolsLanded += symbolCountOnReel;
        this.AddBonusSymbolLandedToQueue(theQueue);
      }
      // The test is for exactly 5, so a running total that goes from 4 to 6 does not queue the
      // sequence. The sequence runs trans-in, cup shake, dice roll, tally and trans-out (IDs 1, 2,
      // 4, 7, 3).
      if (this.numBonusSymbolsLanded == 5)
      {
        this.AddYahtzeeBonusTransInToQueue(theQueue);
        this.AddYahtzeeBonusCupShakeToQueue(theQueue, false);
        this.AddYahtzeeBonusDiceRollToQueue(theQueue, false);
        this.AddYahtzeeBonusTallyToQueue(theQueue, false);
        this.AddYahtzeeBonusTransOutToQueue(theQueue);
      }
      // numRollSymbolsLanded is only read here. When both tests pass, both sequences are queued
      // and the Yahtzee bonus comes first. The 42 Yahtzee order is IDs 8, 10, 11, 12, 9.
      if (this.numRollSymbolsLanded != 5)
        return;
      this.Add42YahtzeelTransInToQueue(theQueue);
      this.Add42YahtzeelDiceMatchToQueue(theQueue);
      this.Add42YahtzeelTallyToQueue(theQueue);
      this.Add42YahtzeelTotalTallyToQueue(theQueue);
      this.Add42YahtzeelTransOutToQueue(theQueue);
    }

    protected override void AddPostPayBonusRoundsToQueue(
      PhantomArrayList<BonusInformation> theQueue)
    {
      base.AddPostPayBonusRoundsToQueue(theQueue);
    }

    /// <summary>
    /// Every task builder below makes a new BonusInformation with the same settings: HUD shown, no
    /// payline info, no triggered text, task type BONUS, 1 s timings and no payout task queue. Only
    /// iUniqueID differs, and for the symbol-landed task it is 0.
    /// </summary>
    protected virtual void AddBonusSymbolLandedToQueue(PhantomArrayList<BonusInformation> theQueue)
    {
      BonusInformation bonusInfo = new BonusInformation();
      bonusInfo.bHideHUDItems = false;
      bonusInfo.bNeedsToShowPaylineInfo = false;
      bonusInfo.bNeedToShowTriggeredText = false;
      bonusInfo.eTaskType = BonusRoundTasks.BONUS;
      bonusInfo.iUniqueID = 0;
      bonusInfo.fTimeToShowTriggered = 1f;
      bonusInfo.fTimeToTransitionOutOf = 1f;
      bonusInfo.m_bUsePayoutTaskQueue = false;
      this.AddBonusToQueue(bonusInfo, theQueue);
    }

    protected virtual void Add42YahtzeelTransInToQueue(PhantomArrayList<BonusInformation> theQueue)
    {
      BonusInformation bonusInfo = new BonusInformation();
      bonusInfo.bHideHUDItems = false;
      bonusInfo.bNeedsToShowPaylineInfo = false;
      bonusInfo.bNeedToShowTriggeredText = false;
      bonusInfo.eTaskType = BonusRoundTasks.BONUS;
      bonusInfo.iUniqueID = 8;
      bonusInfo.fTimeToShowTriggered = 1f;
      bonusInfo.fTimeToTransitionOutOf = 1f;
      bonusInfo.m_bUsePayoutTaskQueue = false;
      this.AddBonusToQueue(bonusInfo, theQueue);
    }

    protected virtual void Add42YahtzeelDiceMatchToQueue(PhantomArrayList<BonusInformation> theQueue)
    {
      BonusInformation bonusInfo = new BonusInformation();
      bonusInfo.bHideHUDItems = false;
      bonusInfo.bNeedsToShowPaylineInfo = false;
      bonusInfo.bNeedToShowTriggeredText = false;
      bonusInfo.eTaskType = BonusRoundTasks.BONUS;
      bonusInfo.iUniqueID = 10;
      bonusInfo.fTimeToShowTriggered = 1f;
      bonusInfo.fTimeToTransitionOutOf = 1f;
      bonusInfo.m_bUsePayoutTaskQueue = false;
      this.AddBonusToQueue(bonusInfo, theQueue);
    }

    /// <summary>
    /// The builders that take addToFront can put their task at the head of the queue instead of
    /// appending it. IDs 13 to 16 are the B2B trans-in, calculate, highlight and tally phases.
    /// </summary>
    protected virtual void Add42YahtzeeB2BTransInToQueue(
      PhantomArrayList<BonusInformation> theQueue,
      bool addToFront)
    {
      BonusInformation bonusInfo = new BonusInformation();
      bonusInfo.bHideHUDItems = false;
      bonusInfo.bNeedsToShowPaylineInfo = false;
      bonusInfo.bNeedToShowTriggeredText = false;
      bonusInfo.eTaskType = BonusRoundTasks.BONUS;
      bonusInfo.iUniqueID = 13;
      bonusInfo.fTimeToShowTriggered = 1f;
      bonusInfo.fTimeToTransitionOutOf = 1f;
      bonusInfo.m_bUsePayoutTaskQueue = false;
      if (addToFront)
        this.AddBonusToFrontOfQueue(bonusInfo, theQueue);
      else
        this.AddBonusToQueue(bonusInfo, theQueue);
    }

    protected virtual void Add42YahtzeeB2BCalculateDiceToQueue(
      PhantomArrayList<BonusInformation> theQueue,
      bool addToFront)
    {
      BonusInformation bonusInfo = new BonusInformation();
      bonusInfo.bHideHUDItems = false;
      bonusInfo.bNeedsToShowPaylineInfo = false;
      bonusInfo.bNeedToShowTriggeredText = false;
      bonusInfo.eTaskType = BonusRoundTasks.BONUS;
      bonusInfo.iUniqueID = 14;
      bonusInfo.fTimeToShowTriggered = 1f;
      bonusInfo.fTimeToTransitionOutOf = 1f;
      bonusInfo.m_bUsePayoutTaskQueue = false;
      if (addToFront)
        this.AddBonusToFrontOfQueue(bonusInfo, theQueue);
      else
        this.AddBonusToQueue(bonusInfo, theQueue);
    }

    protected virtual void Add42YahtzeeB2BHighlightDiceToQueue(
      PhantomArrayList<BonusInformation> theQueue,
      bool addToFront)
    {
      BonusInformation bonusInfo = new BonusInformation();
      bonusInfo.bHideHUDItems = false;
      bonusInfo.bNeedsToShowPaylineInfo = false;
      bonusInfo.bNeedToShowTriggeredText = false;
      bonusInfo.eTaskType = BonusRoundTasks.BONUS;
      bonusInfo.iUniqueID = 15;
      bonusInfo.fTimeToShowTriggered = 1f;
      bonusInfo.fTimeToTransitionOutOf = 1f;
      bonusInfo.m_bUsePayoutTaskQueue = false;
      if (addToFront)
        this.AddBonusToFrontOfQueue(bonusInfo, theQueue);
      else
        this.AddBonusToQueue(bonusInfo, theQueue);
    }

    protected virtual void Add42YahtzeeB2BTallyToQueue(
      PhantomArrayList<BonusInformation> theQueue,
      bool addToFront)
    {
      BonusInformation bonusInfo = new BonusInformation();
      bonusInfo.bHideHUDItems = false;
      bonusInfo.bNeedsToShowPaylineInfo = false;
      bonusInfo.bNeedToShowTriggeredText = false;
      bonusInfo.eTaskType = BonusRoundTasks.BONUS;
      bonusInfo.iUniqueID = 16;
      bonusInfo.fTimeToShowTriggered = 1f;
      bonusInfo.fTimeToTransitionOutOf = 1f;
      bonusInfo.m_bUsePayoutTaskQueue = false;
      if (addToFront)
        this.AddBonusToFrontOfQueue(bonusInfo, theQueue);
      else
        this.AddBonusToQueue(bonusInfo, theQueue);
    }

    protected virtual void Add42YahtzeelTallyToQueue(PhantomArrayList<BonusInformation> theQueue)
    {
      BonusInformation bonusInfo = new BonusInformation();
      bonusInfo.bHideHUDItems = false;
      bonusInfo.bNeedsToShowPaylineInfo = false;
      bonusInfo.bNeedToShowTriggeredText = false;
      bonusInfo.eTaskType = BonusRoundTasks.BONUS;
      bonusInfo.iUniqueID = 11;
      bonusInfo.fTimeToShowTriggered = 1f;
      bonusInfo.fTimeToTransitionOutOf = 1f;
      bonusInfo.m_bUsePayoutTaskQueue = false;
      this.AddBonusToQueue(bonusInfo, theQueue);
    }

    protected virtual void Add42YahtzeelTotalTallyToQueue(
      PhantomArrayList<BonusInformation> theQueue)
    {
      BonusInformation bonusInfo = new BonusInformation();
      bonusInfo.bHideHUDItems = false;
      bonusInfo.bNeedsToShowPaylineInfo = false;
      bonusInfo.bNeedToShowTriggeredText = false;
      bonusInfo.eTaskType = BonusRoundTasks.BONUS;
      bonusInfo.iUniqueID = 12;
      bonusInfo.fTimeToShowTriggered = 1f;
      bonusInfo.fTimeToTransitionOutOf = 1f;
      bonusInfo.m_bUsePayoutTaskQueue = false;
      this.AddBonusToQueue(bonusInfo, theQueue);
    }

    /// <summary>
    /// Trans-out tasks differ from the others: they turn on payline info and mark their line as a
    /// BONUS winning line.
    /// </summary>
    protected virtual void Add42YahtzeelTransOutToQueue(PhantomArrayList<BonusInformation> theQueue)
    {
      BonusInformation bonusInfo = new BonusInformation();
      bonusInfo.bHideHUDItems = false;
      bonusInfo.bNeedsToShowPaylineInfo = true;
      bonusInfo.bNeedToShowTriggeredText = false;
      bonusInfo.eTaskType = BonusRoundTasks.BONUS;
      bonusInfo.iUniqueID = 9;
      bonusInfo.fTimeToShowTriggered = 1f;
      bonusInfo.fTimeToTransitionOutOf = 1f;
      bonusInfo.m_bUsePayoutTaskQueue = false;
      bonusInfo.line.winningLineType = WinningLineTypes.BONUS;
      this.AddBonusToQueue(bonusInfo, theQueue);
    }

    protected virtual void AddYahtzeeBonusTransInToQueue(PhantomArrayList<BonusInformation> theQueue)
    {
      BonusInformation bonusInfo = new BonusInformation();
      bonusInfo.bHideHUDItems = false;
      bonusInfo.bNeedsToShowPaylineInfo = false;
      bonusInfo.bNeedToShowTriggeredText = false;
      bonusInfo.eTaskType = BonusRoundTasks.BONUS;
      bonusInfo.iUniqueID = 1;
      bonusInfo.fTimeToShowTriggered = 1f;
      bonusInfo.fTimeToTransitionOutOf = 1f;
      bonusInfo.m_bUsePayoutTaskQueue = false;
      this.AddBonusToQueue(bonusInfo, theQueue);
    }

    protected virtual void AddYahtzeeBonusCupShakeToQueue(
      PhantomArrayList<BonusInformation> theQueue,
      bool addToFront)
    {
      BonusInformation bonusInfo = new BonusInformation();
      bonusInfo.bHideHUDItems = false;
      bonusInfo.bNeedsToShowPaylineInfo = false;
      bonusInfo.bNeedToShowTriggeredText = false;
      bonusInfo.eTaskType = BonusRoundTasks.BONUS;
      bonusInfo.iUniqueID = 2;
      bonusInfo.fTimeToShowTriggered = 1f;
      bonusInfo.fTimeToTransitionOutOf = 1f;
      bonusInfo.m_bUsePayoutTaskQueue = false;
      if (addToFront)
        this.AddBonusToFrontOfQueue(bonusInfo, theQueue);
      else
        this.AddBonusToQueue(bonusInfo, theQueue);
    }

    protected virtual void AddYahtzeeBonusDiceRollToQueue(
      PhantomArrayList<BonusInformation> theQueue,
      bool addToFront)
    {
      BonusInformation bonusInfo = new BonusInformation();
      bonusInfo.bHideHUDItems = false;
      bonusInfo.bNeedsToShowPaylineInfo = false;
      bonusInfo.bNeedToShowTriggeredText = false;
      bonusInfo.eTaskType = BonusRoundTasks.BONUS;
      bonusInfo.iUniqueID = 4;
      bonusInfo.fTimeToShowTriggered = 1f;
      bonusInfo.fTimeToTransitionOutOf = 1f;
      bonusInfo.m_bUsePayoutTaskQueue = false;
      if (addToFront)
        this.AddBonusToFrontOfQueue(bonusInfo, theQueue);
      else
        this.AddBonusToQueue(bonusInfo, theQueue);
    }

    protected virtual void AddYahtzeeBonusTallyToQueue(
      PhantomArrayList<BonusInformation> theQueue,
      bool addToFront)
    {
      BonusInformation bonusInfo = new BonusInformation();
      bonusInfo.bHideHUDItems = false;
      bonusInfo.bNeedsToShowPaylineInfo = false;
      bonusInfo.bNeedToShowTriggeredText = false;
      bonusInfo.eTaskType = BonusRoundTasks.BONUS;
      bonusInfo.iUniqueID = 7;
      bonusInfo.fTimeToShowTriggered = 1f;
      bonusInfo.fTimeToTransitionOutOf = 1f;
      bonusInfo.m_bUsePayoutTaskQueue = false;
      if (addToFront)
        this.AddBonusToFrontOfQueue(bonusInfo, theQueue);
      else
        this.AddBonusToQueue(bonusInfo, theQueue);
    }

    protected virtual void AddYahtzeeBonusBackToBackToQueue(
      PhantomArrayList<BonusInformation> theQueue,
      bool addToFront)
    {
      BonusInformation bonusInfo = new BonusInformation();
      bonusInfo.bHideHUDItems = false;
      bonusInfo.bNeedsToShowPaylineInfo = false;
      bonusInfo.bNeedToShowTriggeredText = false;
      bonusInfo.eTaskType = BonusRoundTasks.BONUS;
      bonusInfo.iUniqueID = 5;
      bonusInfo.fTimeToShowTriggered = 1f;
      bonusInfo.fTimeToTransitionOutOf = 1f;
      bonusInfo.m_bUsePayoutTaskQueue = false;
      if (addToFront)
        this.AddBonusToFrontOfQueue(bonusInfo, theQueue);
      else
        this.AddBonusToQueue(bonusInfo, theQueue);
    }

    protected virtual void AddYahtzeeBonusChanceFeatureToQueue(
      PhantomArrayList<BonusInformation> theQueue,
      bool addToFront)
    {
      BonusInformation bonusInfo = new BonusInformation();
      bonusInfo.bHideHUDItems = false;
      bonusInfo.bNeedsToShowPaylineInfo = false;
      bonusInfo.bNeedToShowTriggeredText = false;
      bonusInfo.eTaskType = BonusRoundTasks.BONUS;
      bonusInfo.iUniqueID = 6;
      bonusInfo.fTimeToShowTriggered = 1f;
      bonusInfo.fTimeToTransitionOutOf = 1f;
      bonusInfo.m_bUsePayoutTaskQueue = false;
      if (addToFront)
        this.AddBonusToFrontOfQueue(bonusInfo, theQueue);
      else
        this.AddBonusToQueue(bonusInfo, theQueue);
    }

    protected virtual void AddYahtzeeBonusTransOutToQueue(
      PhantomArrayList<BonusInformation> theQueue)
    {
      BonusInformation bonusInfo = new BonusInformation();
      bonusInfo.bHideHUDItems = false;
      bonusInfo.bNeedsToShowPaylineInfo = true;
      bonusInfo.bNeedToShowTriggeredText = false;
      bonusInfo.eTaskType = BonusRoundTasks.BONUS;
      bonusInfo.iUniqueID = 3;
      bonusInfo.fTimeToShowTriggered = 1f;
      bonusInfo.fTimeToTransitionOutOf = 1f;
      bonusInfo.line.winningLineType = WinningLineTypes.BONUS;
      bonusInfo.m_bUsePayoutTaskQueue = false;
      this.AddBonusToQueue(bonusInfo, theQueue);
    }

    /// <summary>
    /// Uses the same ID 3 as the plain Yahtzee trans-out and adds bAddBonusOnlyPayoutEvent.
    /// </summary>
    protected virtual void AddYahtzeeBonusTransOutToQueueWithManualPayout(
      PhantomArrayList<BonusInformation> theQueue)
    {
      BonusInformation bonusInfo = new BonusInformation();
      bonusInfo.bHideHUDItems = false;
      bonusInfo.bNeedsToShowPaylineInfo = true;
      bonusInfo.bNeedToShowTriggeredText = false;
      bonusInfo.eTaskType = BonusRoundTasks.BONUS;
      bonusInfo.iUniqueID = 3;
      bonusInfo.fTimeToShowTriggered = 1f;
      bonusInfo.fTimeToTransitionOutOf = 1f;
      bonusInfo.line.winningLineType = WinningLineTypes.BONUS;
      bonusInfo.bAddBonusOnlyPayoutEvent = true;
      bonusInfo.m_bUsePayoutTaskQueue = false;
      this.AddBonusToQueue(bonusInfo, theQueue);
    }

    /// <summary>
    /// The wild multiplier task (ID 17) also sets bAddBonusOnlyPayoutEvent.
    /// </summary>
    protected virtual void AddWildMultiplierToQueue(PhantomArrayList<BonusInformation> theQueue)
    {
      BonusInformation bonusInfo = new BonusInformation();
      bonusInfo.bHideHUDItems = false;
      bonusInfo.bNeedsToShowPaylineInfo = false;
      bonusInfo.bNeedToShowTriggeredText = false;
      bonusInfo.eTaskType = BonusRoundTasks.BONUS;
      bonusInfo.iUniqueID = 17;
      bonusInfo.fTimeToShowTriggered = 1f;
      bonusInfo.fTimeToTransitionOutOf = 1f;
      bonusInfo.bAddBonusOnlyPayoutEvent = true;
      bonusInfo.m_bUsePayoutTaskQueue = false;
      this.AddBonusToQueue(bonusInfo, theQueue);
    }

    /// <summary>
    /// PushFront puts the task ahead of everything already queued. If several tasks are pushed this
    /// way, the last one pushed runs first, so callers must push in reverse of the order they want.
    /// </summary>
    public virtual void AddBonusToFrontOfQueue(
      BonusInformation bonusInfo,
      PhantomArrayList<BonusInformation> pQueue)
    {
      pQueue.PushFront(bonusInfo);
    }

    /// <summary>
    /// The base method runs first, so the 25-line configuration set after it is the one that stays.
    /// </summary>
    public override void InitPaylineRenderer()
    {
      base.InitPaylineRenderer();
      this.pPaylineConfiguration = new YahtzeePaylineConfiguration_25_Lines();
    }

    public override PhantomSample GetIntroMusic()
    {
      return this.pAssetMap_Yahtzee.pSample_Y_SLOT_INTRO;
    }

    /// <summary>
    /// Base music starts first, then the currently selected reel-spin track plays on top.
    /// </summary>
    public override void StartStoryboardMusic(float fFadeInTime)
    {
      base.StartStoryboardMusic(fFadeInTime);
      // The reel-spin track index must be within pSamples_Norvatix, or At goes out of range.
      this.pAssetMap_Yahtzee.pSamples_Norvatix.At(this.iCurrentNorvaTixSoundTrack).Play();
    }
  }
}
