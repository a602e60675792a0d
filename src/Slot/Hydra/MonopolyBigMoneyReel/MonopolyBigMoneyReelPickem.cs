/*
 * Runs a pick-a-tile bonus round for the parent slot game, which passes in a prize list and a
 * bonus spin count, calls InitPickemRound, and then calls Update and Draw every frame.
 * SetPrizeList must run first: it builds the prize sprite list, with the winning outro tile at
 * index 0 and grey prize sprites at 1 to 4, and marks which grey prize to reveal first. When the
 * spin count is zero, an intro plays and a timer turns on clicking. A click on one of five tile
 * rects, or an automatic pick when instant spins are on, starts the outro, which ends in TransOut
 * calling the parent's CheckPayoutStatus. When the count is not zero, only the spin info text is
 * shown, and the parent is called back at once.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyBigMoneyReel
{
    public class MonopolyBigMoneyReelPickem
    {
        private MonopolyBigMoneyReelSlotGame pSlot_Parent;
        private MonopolyBigMoneyReelAssetMap pAssetMap_MonopolyBigMoneyReel;

        /// <summary>
        /// Prize entries from the last SetPrizeList call; entry 0 is the one awarded, and entries 1
        /// to 4 fill the tiles that were not picked.
        /// </summary>
        private List<PhantomPickemPrize> pList_Prizes;
        /// <summary>
        /// Index 0 is the outro tile showing the winning prize, and 1 to 4 are grey sprites for
        /// prize entries 1 to 4; PickemOutro, Update and Draw all rely on this layout.
        /// </summary>
        private List<PhantomSprite> pList_PrizeSprites = new List<PhantomSprite>();

        private bool bAllowClicking;
        /// <summary>
        /// Index into pList_PrizeSprites (1 to 4) of the grey prize revealed ahead of the others,
        /// or -1 when no other prize type beats the winning one.
        /// </summary>
        private int iHighestPrize = -1;
        /// <summary>
        /// Prize type of entry 0; it selects the cash sprites for the outro tile and decides
        /// whether the outro plays the extra sample.
        /// </summary>
        private int iWinningPrize = -1;
        /// <summary>
        /// Tile (0 to 4) the player picked; PickemOutro places the winning sprite there.
        /// </summary>
        private int iPickedIndex = -1;
        private int iBonusSpins;
        /// <summary>
        /// Random index into the pick-again samples, kept so that PickemOutro can stop the same
        /// sample it started.
        /// </summary>
        private int iPickIntroSound;
        /// <summary>
        /// Set once the outro tile has been moved onto tile 4's rect; it is cleared only on a
        /// zero-spin round, so the move happens once per run of bonus spins.
        /// </summary>
        private bool bMovedGoSymbol;

        /// <summary>
        /// Timer handles start at -1 and are replaced by the IDs that HydraTime returns in the
        /// constructor.
        /// </summary>
        private int iTimerID_TransOut = -1;
        private int iTimerID_AllowClicking = -1;

        private PhantomSprite pSprite_PickemReelDimmer = new PhantomSprite();
        public PhantomSprite pSprite_PickemSounds = new PhantomSprite();

        public bool bInstaSpinsEnabled;

        public MonopolyBigMoneyReelPickem(MonopolyBigMoneyReelSlotGame pParent,
            MonopolyBigMoneyReelAssetMap AssetMap)
        {
            pSlot_Parent = pParent;
            pAssetMap_MonopolyBigMoneyReel = AssetMap;
            // Binds both timers to their callbacks once; later StartTimer calls pass only the ID
            // and a delay.
            iTimerID_AllowClicking =
                HydraTime.InitializeTimer(iTimerID_AllowClicking, AllowClicking);
            iTimerID_TransOut = HydraTime.InitializeTimer(iTimerID_TransOut, TransOut);

            PhantomRect coords_ScreenDimmer =
                pAssetMap_MonopolyBigMoneyReel.pCoordLoader_MonopolyBigMoneyReel.GetRect(0);
            // The dimmer starts at fade 0 and is faded in only on the first free spin's intro.
            pSprite_PickemReelDimmer = PhantomSpriteFactory.CreateTextureSprite(
                pSlot_Parent.GetScreenDimmer(), coords_ScreenDimmer.Center(), 0.0f);
            pSprite_PickemReelDimmer.SetDesiredDimensions(
                coords_ScreenDimmer.w, coords_ScreenDimmer.h);
        }

        public void SetPrizeList(PhantomPickemPrizeList pPrizes)
        {
            ClearInfoText();
            // The round assumes the prize list holds at least five entries; indexes 0 to 4 are
            // read without checks.
            pList_Prizes = new List<PhantomPickemPrize>();
            pList_Prizes = pPrizes.prizes;
            pList_PrizeSprites.Clear();

            int prizeType = -1;
            int curCashHighest = -1;
            int curCashSecondHighest = -1;
            iHighestPrize = -1;

            iWinningPrize = pList_Prizes[0].iPrizeType;
            // For the running comparison, a winning prize of type 6 counts as 0, so any non-6
            // prize above 0 can be shown as higher.
            curCashHighest = (iWinningPrize == 6)
                ? 0
                : iWinningPrize;

            // Layers 0, 2 and 3 of the outro animation take the three cash sprites for the winning
            // type, so the animation shows that prize.
            pAssetMap_MonopolyBigMoneyReel.pSprite_PickemTiles_Outro.GetAEComp()
                .ReplaceLayerWithPhantomSprite(0,
                    pAssetMap_MonopolyBigMoneyReel.pSprites_PickemCash[iWinningPrize][0], false);
            pAssetMap_MonopolyBigMoneyReel.pSprite_PickemTiles_Outro.GetAEComp()
                .ReplaceLayerWithPhantomSprite(2,
                    pAssetMap_MonopolyBigMoneyReel.pSprites_PickemCash[iWinningPrize][1], false);
            pAssetMap_MonopolyBigMoneyReel.pSprite_PickemTiles_Outro.GetAEComp()
                .ReplaceLayerWithPhantomSprite(3,
                    pAssetMap_MonopolyBigMoneyReel.pSprites_PickemCash[iWinningPrize][2], false);

            pList_PrizeSprites.Add(pAssetMap_MonopolyBigMoneyReel.pSprite_PickemTiles_Outro);

            for (int i = 1; i < 5; i++)
            {
                prizeType = pList_Prizes[i].iPrizeType;
                pList_PrizeSprites.Add(
                    pAssetMap_MonopolyBigMoneyReel.pSprites_PickemCash_Grey[prizeType]);

                // Type 6 prizes are never picked as the highest. Each prize that beats both the
                // winner and every earlier non-6 prize takes over the spot. Example: winner 2 and
                // entries 1 to 4 of types 1, 3, 6, 5. Entry 2 (3 > 2) takes it, then entry 4 (5 >
                // 3), so iHighestPrize ends at 4.
                if (prizeType != 6)
                {
                    if (prizeType > curCashHighest && prizeType > curCashSecondHighest)
                    {
                        curCashSecondHighest = prizeType;
                        iHighestPrize = i;
                    }
                }
            }
        }

        public void SetNumBonusSpins(int iSpins)
        {
            iBonusSpins = iSpins;
        }

        /// <summary>
        /// The spin count decides between a new pick (zero) and a spin info update. With instant
        /// spins on, the intro is skipped and clicking is allowed at once, so the next Update makes
        /// the automatic pick.
        /// </summary>
        public void InitPickemRound()
        {
            if (iBonusSpins == 0)
            {
                if (bInstaSpinsEnabled)
                    AllowClicking();
                else
                    PickemIntro();
                bMovedGoSymbol = false;
            }
            else
            {
                DisplayBonusSpinText();
            }
        }

        /// <summary>
        /// CleanUp(false) hides the tiles and grey prizes but keeps the outro tile, which is then
        /// moved to tile 4's rect the first time. It shows the count minus one, e.g. 3 gives "2"
        /// with the "S" sprite, 2 gives "1" without it, and 1 hides the number and "More" and shows
        /// "Last".
        /// </summary>
        public void DisplayBonusSpinText()
        {
            float fTime = HydraTime.Time;
            InitInfoText();

            pAssetMap_MonopolyBigMoneyReel.pSprite_InfoText_Last.SetFadeLevel(0.0f);
            pAssetMap_MonopolyBigMoneyReel.pSprite_InfoText_FreeSpin.SetFadeLevel(1.0f);
            pAssetMap_MonopolyBigMoneyReel.pSprite_InfoText_With.SetFadeLevel(1.0f);

            if (!bMovedGoSymbol)
            {
                pAssetMap_MonopolyBigMoneyReel.pSprite_PickemTiles_Outro.QueueMove(
                    fTime, pAssetMap_MonopolyBigMoneyReel.pRects_PickemTiles[4].Center(), 250.0f);
                bMovedGoSymbol = true;
            }

            if (iBonusSpins > 1)
            {
                pAssetMap_MonopolyBigMoneyReel.pSprite_BonusSpinText.SetText(
                    (iBonusSpins - 1).ToString());
                pAssetMap_MonopolyBigMoneyReel.pSprite_BonusSpinText.SetFadeLevel(1.0f);
                pAssetMap_MonopolyBigMoneyReel.pSprite_InfoText_More.SetFadeLevel(1.0f);

                if (iBonusSpins > 2)
                    pAssetMap_MonopolyBigMoneyReel.pSprite_InfoText_S.SetFadeLevel(1.0f);
                else
                    pAssetMap_MonopolyBigMoneyReel.pSprite_InfoText_S.SetFadeLevel(0.0f);
            }
            else if (iBonusSpins == 1)
            {
                pAssetMap_MonopolyBigMoneyReel.pSprite_BonusSpinText.SetFadeLevel(0.0f);
                pAssetMap_MonopolyBigMoneyReel.pSprite_InfoText_More.SetFadeLevel(0.0f);
                pAssetMap_MonopolyBigMoneyReel.pSprite_InfoText_Last.SetFadeLevel(1.0f);
            }

            // The parent is called back straight away here, because no pick happens on this path.
            pSlot_Parent.CheckPayoutStatus();
        }

        public void AllowClicking()
        {
            bAllowClicking = true;
        }

        public void PickemIntro()
        {
            // Range with int bounds excludes the upper bound, so this picks 0, 1 or 2.
            iPickIntroSound = UnityEngine.Random.Range(0, 3);
            float fTime = HydraTime.Time;

            // With five intro tiles, the first-spin path below fades them in, starts them 500
            // later at steps of 150 (ending 1250 after now), then adds one animation length. So
            // clicking opens just as the idle tiles replace the intro tiles.
            float fFirstAllowDelay = 1250.0f +
                pAssetMap_MonopolyBigMoneyReel.pSprites_PickemTiles_Intro[0].GetAEComp()
                    .GetAnimationDuration();

            // Later picks skip the intro animation, and clicking opens after only 150.
            HydraTime.StartTimer(pSlot_Parent.bFirstFreeSpin ? fFirstAllowDelay : 150.0f,
                false, iTimerID_AllowClicking, null);

            if (pSlot_Parent.bFirstFreeSpin)
            {
                // Dims the reels to 0.5; PickemOutro fades the dimmer back from 0.5 to 0 on the
                // same first spin.
                pSprite_PickemReelDimmer.QueueFade(
                    fTime, 0.0f, 0.5f, 0.0f);
                pSprite_PickemSounds.QueuePlaySound(
                    HydraTime.Time + 1450.0f,
                    pAssetMap_MonopolyBigMoneyReel.pSamples_en_US_PickAGo[
                        UnityEngine.Random.Range(0, 3)]);

                pAssetMap_MonopolyBigMoneyReel.pSprite_PickemBanner.QueueFade(
                    fTime, 0.0f, 1.0f, 0.0f);
                pAssetMap_MonopolyBigMoneyReel.pSprite_PickemBanner.QueueStartAnimation(fTime);

                //  Fade in and start all of the intro animations
                for (int tile = 0; tile < pAssetMap_MonopolyBigMoneyReel.pSprites_PickemTiles_Intro.Length; tile++)
                {
                    pAssetMap_MonopolyBigMoneyReel.pSprites_PickemTiles_Intro[tile].QueueFade(
                        fTime,
                        0.0f,
                        1.0f,
                        150.0f);
                }

                // Tiles finish fading in before their staggered animations begin 500 later.
                fTime += 500.0f;

                for (int tile = 0; tile < pAssetMap_MonopolyBigMoneyReel.pSprites_PickemTiles_Intro.Length; tile++)
                {
                    pAssetMap_MonopolyBigMoneyReel.pSprites_PickemTiles_Intro[tile]
                        .QueueStartAnimation(fTime);

                    fTime += 150.0f;
                }

                fTime += pAssetMap_MonopolyBigMoneyReel.pSprites_PickemTiles_Intro[0]
                    .GetAEComp().GetAnimationDuration();
            }
            else
            {
                // On later picks the previous round's grey prizes and outro tile are hidden, and
                // the idle tiles below appear at once because fTime is still now.
                ResetPickem();
                pSprite_PickemSounds.QueuePlaySound(fTime,
                    pAssetMap_MonopolyBigMoneyReel.pSamples_en_US_PickAgain[iPickIntroSound]);
            }

            //  Transition from the intro tile to the static idle sprite when the intro
            //  animation has finished.
            for (int tile = 0; tile < pAssetMap_MonopolyBigMoneyReel.pSprites_PickemTiles_Intro.Length; tile++)
            {
                // Cross-fades each intro tile to its idle sprite at the time the intro ends, or at
                // once on later picks.
                pAssetMap_MonopolyBigMoneyReel.pSprites_PickemTiles_Intro[tile].QueueFade(
                    fTime, 1.0f, 0.0f, 0.0f);

                pAssetMap_MonopolyBigMoneyReel.pSprites_PickemTiles_Idle[tile].QueueFade(
                    fTime, 0.0f, 1.0f, 0.0f);
                pAssetMap_MonopolyBigMoneyReel.pSprites_PickemTiles_Idle[tile]
                    .QueueStartAnimation(fTime);
            }
        }

        public void InitInfoText()
        {
            // Hides the tiles and grey prizes without touching the outro tile or the info text.
            CleanUp(false);
        }

        public void ClearInfoText()
        {
            pAssetMap_MonopolyBigMoneyReel.pSprite_BonusSpinText.SetFadeLevel(0.0f);
            pAssetMap_MonopolyBigMoneyReel.pSprite_InfoText_FreeSpin.SetFadeLevel(0.0f);
            pAssetMap_MonopolyBigMoneyReel.pSprite_InfoText_S.SetFadeLevel(0.0f);
            pAssetMap_MonopolyBigMoneyReel.pSprite_InfoText_More.SetFadeLevel(0.0f);
            pAssetMap_MonopolyBigMoneyReel.pSprite_InfoText_Last.SetFadeLevel(0.0f);
            pAssetMap_MonopolyBigMoneyReel.pSprite_InfoText_With.SetFadeLevel(0.0f);
        }

        /// <summary>
        /// Hides what the previous outro showed, before a new intro.
        /// </summary>
        public void ResetPickem()
        {
            for (int i = 0; i < pAssetMap_MonopolyBigMoneyReel.pSprites_PickemCash_Grey.Length; i
                ++)
                pAssetMap_MonopolyBigMoneyReel.pSprites_PickemCash_Grey[i].SetFadeLevel(0.0f);
            pAssetMap_MonopolyBigMoneyReel.pSprite_PickemTiles_Outro.StopAnimation();
            pAssetMap_MonopolyBigMoneyReel.pSprite_PickemTiles_Outro.SetFadeLevel(0.0f);
        }

        /// <summary>
        /// Only the last free spin also clears the outro tile and info text; otherwise those stay
        /// visible between spins.
        /// </summary>
        public void CleanUp(bool bLastFreeSpin)
        {
            //  Stop all animations so they don't linger and rear their ugly heads durring the
            //  outro transition
            if (bLastFreeSpin)
            {
                pAssetMap_MonopolyBigMoneyReel.pSprite_PickemTiles_Outro.StopAnimation();
                pAssetMap_MonopolyBigMoneyReel.pSprite_PickemTiles_Outro.SetFadeLevel(0.0f);
                ClearInfoText();
            }

            for (int i = 0; i < pAssetMap_MonopolyBigMoneyReel.pSprites_PickemCash_Grey.Length; i
                ++)
                pAssetMap_MonopolyBigMoneyReel.pSprites_PickemCash_Grey[i].SetFadeLevel(0.0f);

            // Loops over the idle array length but also indexes the intro array, so both arrays
            // need the same length.
            for (int tile = 0; tile < pAssetMap_MonopolyBigMoneyReel.pSprites_PickemTiles_Idle.Length; tile++)
            {
                pAssetMap_MonopolyBigMoneyReel.pSprites_PickemTiles_Idle[tile].StopAnimation();
                pAssetMap_MonopolyBigMoneyReel.pSprites_PickemTiles_Idle[tile].SetFadeLevel(0.0f);
                pAssetMap_MonopolyBigMoneyReel.pSprites_PickemTiles_Intro[tile].SetFadeLevel(0.0f);
                pAssetMap_MonopolyBigMoneyReel.pSprites_PickemTiles_Intro[tile].StopAnimation();
            }
        }

        public void PickemOutro()
        {
            //  Move the winnings to the appropiate locations and play the outro animation, 
            //  transitioning back to the idle sprites 
            float fTime = HydraTime.Time;
            int i = 1;

            // True when no other prize beats the winner, so no prize is revealed ahead of the
            // rest.
            bool bMultsHighestPrize = iHighestPrize == -1;

            if (!bInstaSpinsEnabled)
            {
                // The winning sprite goes on the picked tile, and sprites 1 to 4 fill the other
                // tiles from left to right. Example: picked tile 2 puts sprites 1 to 4 on tiles 0,
                // 1, 3 and 4.
                pList_PrizeSprites[0].SetMidPosition(
                    pAssetMap_MonopolyBigMoneyReel.pRects_PickemTiles[iPickedIndex].Center());

                for (int tile = 0; tile < 5; tile++)
                {
                    if (tile != iPickedIndex)
                    {
                        pList_PrizeSprites[i++].SetMidPosition(
                            pAssetMap_MonopolyBigMoneyReel.pRects_PickemTiles[tile].Center());
                    }
                }

                for (int tile = 0; tile < pAssetMap_MonopolyBigMoneyReel.pSprites_PickemTiles_Intro.Length; tile++)
                {
                    pAssetMap_MonopolyBigMoneyReel.pSprites_PickemTiles_Idle[tile]
                        .QueueStopAnimation(fTime);
                }
            }

            if (pSlot_Parent.bFirstFreeSpin)
            {
                if (!bInstaSpinsEnabled)
                {
                    pSprite_PickemReelDimmer.QueueFade(
                        fTime,
                        0.5f,
                        0.0f,
                        150.0f);
                    pAssetMap_MonopolyBigMoneyReel.pSprite_PickemBanner.QueueFade(
                        fTime,
                        1.0f,
                        0.0f,
                        150.0f);
                }

                // Cleared even with instant spins, so every later intro and outro takes the
                // shorter non-first-spin path.
                pSlot_Parent.bFirstFreeSpin = false;
            }

            if (!bInstaSpinsEnabled)
            {
                // For prize types 4 and 7, the pick-again voice started in PickemIntro is cut off
                // and a different sample plays through the parent's sound sprite.
                if (iWinningPrize == 4
                    || iWinningPrize == 7)
                {
                    pSprite_PickemSounds.QueueStopSound(fTime,
                        pAssetMap_MonopolyBigMoneyReel.pSamples_en_US_PickAgain[iPickIntroSound]);
                    pSlot_Parent.pSprite_Sounds.QueuePlaySound(fTime,
                        pAssetMap_MonopolyBigMoneyReel.pSample_GOPickNice1);
                }

                pList_PrizeSprites[0].QueueStartAnimation(fTime);
                pList_PrizeSprites[0].QueueFade(
                    fTime, 0.0f, 1.0f, 0.0f
                    );

                // Both branches add 925 in total before the other grey prizes appear. Example:
                // with the highest prize at index 3, reveals fall at 350, then 1000, 1075 and
                // 1150. With none, they fall at 1000, 1075, 1150 and 1225.
                if (!bMultsHighestPrize)
                {
                    fTime += 350.0f;
                    pList_PrizeSprites[iHighestPrize].QueueFade(
                        fTime,
                        0.0f,
                        1.0f,
                        0.0f);

                    fTime += 575.0f;
                }
                else
                {
                    fTime += 925.0f;
                }

                for (int tile = 1; tile < 5; tile++)
                {
                    if (tile != iHighestPrize)
                    {
                        fTime += 75.0f;
                        pList_PrizeSprites[tile].QueueFade(
                            fTime,
                            0.0f,
                            1.0f,
                            0.0f);
                    }
                }

                // Converts the absolute time of the last reveal into a delay, so TransOut runs
                // once every prize is showing.
                HydraTime.StartTimer(fTime - HydraTime.Time, false, iTimerID_TransOut, null);
            }
            else
            {
                // With instant spins on, nothing is shown, and the parent is called back at once.
                TransOut();
            }
        }

        public void TransOut()
        {
            // Reached from the outro timer, or directly for instant spins; it hands control back
            // to the parent.
            pSlot_Parent.CheckPayoutStatus();
        }

        public void HandlePicking()
        {
            // A release outside all five tile rects does nothing, and clicking stays allowed.
            if (PhantomUtil.IsMouseButtonUp())
            {
                //  We can't resume clicking at this point, but we need to keep bAllowClicking
                //  true until the end of the outro in case we aren't at the end of free spins.
                //  Resume clicking when we start the next PickemIntro.
                for (int tile = 0; tile < 5; tile++)
                {
                    if (pAssetMap_MonopolyBigMoneyReel.pRects_PickemTiles[tile].Contains(
                        PhantomUtil.GetCurrentMouseCoord()))
                    {
                        // Clicking is turned off before the outro starts, so later frames cannot
                        // pick again until AllowClicking runs.
                        iPickedIndex = tile;
                        bAllowClicking = false;
                        pSprite_PickemSounds.QueuePlaySound(HydraTime.Time,
                            pAssetMap_MonopolyBigMoneyReel.pSample_GoPick);

                        //  Start outro animation
                        PickemOutro();
                        return;
                    }
                }
            }

            // With instant spins on, tile 0 is picked automatically on the first frame that
            // clicking is allowed.
            if (bInstaSpinsEnabled)
            {
                iPickedIndex = 0;
                bAllowClicking = false;
                PickemOutro();
            }
        }

        public void Update()
        {
            pSprite_PickemSounds.Update();

            // Assumes at least five intro and idle tiles.
            for (int tile = 0; tile < 5; tile++)
            {
                pAssetMap_MonopolyBigMoneyReel.pSprites_PickemTiles_Intro[tile].Update();
                pAssetMap_MonopolyBigMoneyReel.pSprites_PickemTiles_Idle[tile].Update();
            }

            foreach (PhantomSprite sprite in pList_PrizeSprites)
            {
                sprite.Update();
            }

            // Picks are checked only after the tiles and prize sprites have updated in this frame.
            if (bAllowClicking)
            {
                HandlePicking();
            }

            pSprite_PickemReelDimmer.Update();
            pAssetMap_MonopolyBigMoneyReel.pSprite_PickemBanner.Update();
            pAssetMap_MonopolyBigMoneyReel.pSprite_BonusSpinText.Update();
            pAssetMap_MonopolyBigMoneyReel.pSprite_InfoText_FreeSpin.Update();
            pAssetMap_MonopolyBigMoneyReel.pSprite_BonusSpinText.Update();
            pAssetMap_MonopolyBigMoneyReel.pSprite_InfoText_More.Update();
            pAssetMap_MonopolyBigMoneyReel.pSprite_InfoText_S.Update();
            pAssetMap_MonopolyBigMoneyReel.pSprite_InfoText_Last.Update();
            pAssetMap_MonopolyBigMoneyReel.pSprite_InfoText_With.Update();
        }

        /// <summary>
        /// Draw order sets the stacking: the dimmer goes behind the tiles, prize sprites go over
        /// the tiles, and the banner and info text go on top.
        /// </summary>
        public void Draw()
        {
            pSprite_PickemReelDimmer.Draw();

            for (int tile = 0; tile < 5; tile++)
            {
                pAssetMap_MonopolyBigMoneyReel.pSprites_PickemTiles_Intro[tile].Draw();
                pAssetMap_MonopolyBigMoneyReel.pSprites_PickemTiles_Idle[tile].Draw();
            }

            foreach (PhantomSprite sprite in pList_PrizeSprites)
            {
                sprite.Draw();
            }

            pAssetMap_MonopolyBigMoneyReel.pSprite_PickemBanner.Draw();
            pAssetMap_MonopolyBigMoneyReel.pSprite_BonusSpinText.Draw();
            pAssetMap_MonopolyBigMoneyReel.pSprite_InfoText_FreeSpin.Draw();
            pAssetMap_MonopolyBigMoneyReel.pSprite_InfoText_S.Draw();
            pAssetMap_MonopolyBigMoneyReel.pSprite_InfoText_More.Draw();
            pAssetMap_MonopolyBigMoneyReel.pSprite_InfoText_Last.Draw();
            pAssetMap_MonopolyBigMoneyReel.pSprite_InfoText_With.Draw();
        }
    }
}
