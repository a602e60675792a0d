/*
 * Drives the big-win celebration for this slot: each level's message sprite loops its animation,
 * and the count-up fades in and out with it. The constructor sets up the base class first: counter
 * loop on, thresholds, message rects and the last count-up duration. AddCelebrationMessageTexture
 * must run after that, because it writes into the rect arrays. HandleMainAreaTextures sets
 * bIsCelebrationPlaying and queues a delay on pSprite_Timer. Update restarts the animation each
 * time that delay completes while the flag holds. StopMainAreaCelebrations clears the flag and
 * fades the sprite out, and StopCelebrations drops any pending delay.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.QuickHitPlatinumHD
{
    public class QuickHitPlatinumHDCelebrations : HydraSlotCelebrations
    {
        private PhantomSample pSample_Bangup;
        private PhantomSample pSample_Stinger;

        private PhantomRect[] pRects_CelebrationMsgStartRect;
        private PhantomRect[] pRects_CelebrationMsgEndRect;

        /// <summary>
        /// Carries only dummy actions, so it works as a repeating delay timer for restarting the
        /// message animation.
        /// </summary>
        private PhantomSprite pSprite_Timer;

        /// <summary>
        /// Restart period in milliseconds for the looping message animation.
        /// </summary>
        private float fBigWinAnimDuration = 2000;

        /// <summary>
        /// Set by HandleMainAreaTextures and cleared by StopMainAreaCelebrations; Update restarts
        /// the animation only while this is true.
        /// </summary>
        private bool bIsCelebrationPlaying;

        public QuickHitPlatinumHDCelebrations(bool bShowAsCash, PhantomSample bangupSample, PhantomSample stingerSample) : base(bShowAsCash)
        {
            pSample_Bangup = bangupSample;
            SetUsesCounterloop(true);
            SetThresholds();
            InitMessageRects();
            pSample_Stinger = stingerSample;

            pSprite_Timer = new PhantomSprite();

            bIsCelebrationPlaying = false;
            // Only the last count-up duration is overridden; the earlier entries keep their base
            // values.
            fCountupDurations[fCountupDurations.Length - 1] = 40057;
        }

        /// <summary>
        /// iCelebrationLvl must be a valid index into the base sprite and rect arrays and below 10.
        /// The same rect is stored as start, end and main-area rect, so the sprite appears at and
        /// returns to that rect's centre.
        /// </summary>
        public void AddCelebrationMessageTexture(AnimatingTileMap pAnim, int iCelebrationLvl, PhantomRect pRectStart)
        {
            pRect_MainAreaTexture[iCelebrationLvl] = pRectStart;
            pSprite_MainAreaTexture[iCelebrationLvl] = new PhantomSprite();
            pSprite_MainAreaTexture[iCelebrationLvl].CreateFromAnimatingTileMap(pAnim);
            pSprite_MainAreaTexture[iCelebrationLvl].SetMidPosition(pRect_MainAreaTexture[iCelebrationLvl].Center());
            // Starts invisible; HandleMainAreaTextures raises the fade to 1 when the level plays.
            pSprite_MainAreaTexture[iCelebrationLvl].SetFadeLevel(0);
            pRects_CelebrationMsgStartRect[iCelebrationLvl] = pRectStart;
            pRects_CelebrationMsgEndRect[iCelebrationLvl] = pRectStart;
        }

        public override void Update()
        {
            base.Update();
            pSprite_Timer.Update();
            // Before any celebration the timer is idle but the flag is false, so nothing restarts.
            // During one, each completed delay restarts the animation and queues the next delay
            // from the current time.
            if (pSprite_Timer.ActionsComplete() && bIsCelebrationPlaying)
            {
                float fStart = PhantomUtil.PhantomGetTimeMS();
                if (pSprite_MainAreaTexture[iCurrentCelebrationLevel] != null)
                {
                    pSprite_MainAreaTexture[iCurrentCelebrationLevel].ClearActionsQueue();
                    pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueStartAnimation(fStart);
                }
                pSprite_Timer.QueueDummyAction(fStart + fBigWinAnimDuration, 1);
            }
        }

        protected override void HandleMainAreaTextures()
        {
            float fMilliseconds = PhantomUtil.PhantomGetTimeMS();
            bool bRollupBegun = false;

            bIsCelebrationPlaying = true;

            if (pSprite_MainAreaTexture[iCurrentCelebrationLevel] != null)
            {
                pSprite_MainAreaTexture[iCurrentCelebrationLevel].ClearActionsQueue();
                pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueStartAnimation(fMilliseconds);
                pSprite_MainAreaTexture[iCurrentCelebrationLevel].SetFadeLevel(1f);
                pSprite_MainAreaTexture[iCurrentCelebrationLevel].SetMidPosition(pRects_CelebrationMsgEndRect[iCurrentCelebrationLevel].Center());
                pSprite_MainAreaTexture[iCurrentCelebrationLevel].SetScale(1f);

                pSprite_Timer.QueueDummyAction(fMilliseconds + fBigWinAnimDuration, 1);
                bRollupBegun = true;
            }

            // The count-up fades in over 250 ms only if a message sprite exists for this level, so
            // the two always appear together.
            if (bRollupBegun && pSprite_CelebrationCountup != null)
            {
                pSprite_CelebrationCountup.ClearActionsQueue();
                // Requires pList_CelebrationRects to hold at least three entries.
                pSprite_CelebrationCountup.SetMidPosition(pList_CelebrationRects[2].Center());
                pSprite_CelebrationCountup.QueueFade(fMilliseconds, 0, 1, 250);
            }
        }

        protected override void StopMainAreaCelebrations()
        {
            float fMilliseconds = PhantomUtil.PhantomGetTimeMS();
            bool bStoppedCountup = false;
            bIsCelebrationPlaying = false;

            if (pSprite_MainAreaTexture[iCurrentCelebrationLevel] != null)
            {
                // Scaling by the current fade keeps the fade rate constant: at fade 0.4 the
                // fade-out takes 100 ms, and at full fade it takes 250 ms.
                float fFadeTimeMS = 250f * pSprite_MainAreaTexture[iCurrentCelebrationLevel].GetFadeLevel();
                pSprite_MainAreaTexture[iCurrentCelebrationLevel].ClearActionsQueue();
                pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueStopAnimation(fMilliseconds);
                pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueFade(fMilliseconds, pSprite_MainAreaTexture[iCurrentCelebrationLevel].GetFadeLevel(), 0f, fFadeTimeMS);
                pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueMove(fMilliseconds, pSprite_MainAreaTexture[iCurrentCelebrationLevel].GetMidPosition(), pRects_CelebrationMsgStartRect[iCurrentCelebrationLevel].Center(), fFadeTimeMS);

                bStoppedCountup = true;
            }

            // The count-up fades out only when a level sprite was stopped, mirroring
            // HandleMainAreaTextures.
            if (bStoppedCountup && pSprite_CelebrationCountup != null)
            {
                pSprite_CelebrationCountup.QueueFade(fMilliseconds, 1, 0, 250);
            }
        }

        protected override float GetCountupDuration(long betAmount, long totalWinAmount)
        {
            // Defers fully to the base calculation.
            return base.GetCountupDuration(betAmount, totalWinAmount); 
        }

        protected override PhantomSample GetCelebrationSample(int iCelebrationLevel)
        {
            // Every level uses the same bangup sample, which also serves as the counter loop
            // below.
            return pSample_Bangup;
        }

        protected override PhantomSample GetCounterLoop(int iCelebrationLevel)
        {
            return pSample_Bangup;
        }

        protected override PhantomSample GetStinger(int iCelebrationLevel)
        {
            return pSample_Stinger;
        }

        public override void StopCelebrations()
        {
            // After the base stop, the pending delay is cleared so no restart stays queued. The
            // shared bangup sample is halted if it is still playing.
            base.StopCelebrations();

            pSprite_Timer.ClearActionsQueue();
            if (pSample_Bangup.IsPlaying())
            {
                pSample_Bangup.Stop();
            }
        }


        /// <summary>
        /// Index 0 is left at its base value. The thresholds from 4 on get float.MaxValue so that
        /// no win can reach them, which leaves only levels 1 to 3 reachable.
        /// </summary>
        private void SetThresholds()
        {
            fThresholds[1] = 10;
            fThresholds[2] = 100;
            fThresholds[3] = 150;

            for (int i = 4; i < fThresholds.Length; i++)
            {
                fThresholds[i] = float.MaxValue;
            }
        }
        private void InitMessageRects()
        {
            // Slot 0 stays null, and slots 1 to 9 get blank rects, so those levels have a rect
            // before any texture is added.
            pRects_CelebrationMsgEndRect = new PhantomRect[10];
            pRects_CelebrationMsgStartRect = new PhantomRect[10];
            for (int i = 1; i < 10; i++)
            {
                pRects_CelebrationMsgEndRect[i] = new PhantomRect();
                pRects_CelebrationMsgStartRect[i] = new PhantomRect();
            }
        }
    }
}
