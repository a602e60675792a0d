/*
 * Holds celebration data for ten levels, 0 to 9: sample wrappers that answer the base class's
 * stinger, loop and counter-loop queries, plus optional tile-map animation sprites with voice and
 * win sounds. HandleMainAreaCelebrations schedules the current level's sprite as a timed queue of
 * fade-in, sounds and closing fade. Update and DrawMainAreaCelebrations tick and draw every sprite
 * that exists, and StopMainAreaCelebrations cancels pending queues. Voice and win sounds are only
 * ever stored at levels 6 to 9.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015
{
    public class OriginalIPSlotCelebrations2015 : HydraSlotCelebrations
    {
        /// <summary>
        /// Indexed by celebration level; an empty slot makes the getters below return null or false
        /// for that level.
        /// </summary>
        protected OriginalIPSlotCelebrationsSample[] pSamples_CelebrationSamples = new OriginalIPSlotCelebrationsSample[10];

        /* For celebrations that include a sprite to accompany the particle system, add it here. */
        protected PhantomSprite[] pSprite_CelebrationAnims = new PhantomSprite[10];
        /// <summary>
        /// Only slots 6–9 are filled, by the two Add...Samples methods; a level's sounds are queued
        /// when its animation starts.
        /// </summary>
        private PhantomSample[] pSample_CelebrationVoices = new PhantomSample[10];
        private PhantomSample[] pSample_CelebrationWins = new PhantomSample[10];

        public OriginalIPSlotCelebrations2015(bool showingCash) : base(showingCash) { }

        public virtual void AddCelebrationSample(int iCelebrationLevel, OriginalIPSlotCelebrationsSample pCelSample)
        {
            pSamples_CelebrationSamples[iCelebrationLevel] = pCelSample;
        }

        public virtual void AddCelebrationVoiceSamples(PhantomSample[] pVoiceSamples)
        {
            // Input entries 0, 3, 1 and 2 go to levels 6, 7, 8 and 9 in that order, so the array
            // needs at least four entries; entries past index 3 are ignored.
            pSample_CelebrationVoices[6] = pVoiceSamples[0];
            pSample_CelebrationVoices[7] = pVoiceSamples[3];
            pSample_CelebrationVoices[8] = pVoiceSamples[1];
            pSample_CelebrationVoices[9] = pVoiceSamples[2];
        }

        public virtual void AddCelebrationWinSamples(PhantomSample[] pWinSamples)
        {
            pSample_CelebrationWins[6] = pWinSamples[0];
            pSample_CelebrationWins[7] = pWinSamples[3];
            pSample_CelebrationWins[8] = pWinSamples[1];
            pSample_CelebrationWins[9] = pWinSamples[2];
        }

        public virtual void SetThresholds(float[] fThresholds)
        {
            // Replaces the base class's threshold array with the caller's array itself, not a
            // copy.
            this.fThresholds = fThresholds;
        }

        protected override PhantomSample GetCounterLoop(int iCelebrationLevel)
        {
            // The counter loop is the same sample that GetCelebrationSample returns.
            return GetCelebrationSample(iCelebrationLevel);
        }

        protected override PhantomSample GetStinger(int iCelebrationLevel)
        {
            if (pSamples_CelebrationSamples[iCelebrationLevel] != null)
            {
                return pSamples_CelebrationSamples[iCelebrationLevel].GetStinger();
            }
            return null;
        }

        protected override PhantomSample GetCelebrationSample(int iCelebrationLevel)
        {
            if (pSamples_CelebrationSamples[iCelebrationLevel] != null)
            {
                return pSamples_CelebrationSamples[iCelebrationLevel].GetSample();
            }
            return null;
        }

        protected override bool IsCounterLoop(int celebrationLevel)
        {
            if (pSamples_CelebrationSamples[celebrationLevel] != null)
            {
                return pSamples_CelebrationSamples[celebrationLevel].GetIsCounterLoop();
            }
            return false;
        }

        public override void StopNonCounterLoopSounds()
        {
            base.StopNonCounterLoopSounds();

            // After the base stops its own sounds, each level's wrapper that is not a counter loop
            // is stopped, whichever level is current.
            for (int i = 0; i < 10; i++)
            {
                if (pSamples_CelebrationSamples[i] != null)
                {
                    if (pSamples_CelebrationSamples[i].GetIsCounterLoop() == false)
                    {
                        pSamples_CelebrationSamples[i].Stop();
                    }
                }
            }
        }

        public void SetTileMapAnimations(int iCelLevel, AnimatingTileMap pAnimTileMap)
        {
            // Each call builds a new sprite, replacing any earlier one for the level, centred at
            // (0.5, 0.4). It starts at fade level 0 until HandleMainAreaCelebrations queues its
            // fade.
            pSprite_CelebrationAnims[iCelLevel] = new PhantomSprite();
            pSprite_CelebrationAnims[iCelLevel].CreateFromAnimatingTileMap(pAnimTileMap);
            pSprite_CelebrationAnims[iCelLevel].SetMidPosition(new PhantomPoint(0.5f, 0.4f));
            pSprite_CelebrationAnims[iCelLevel].SetFadeLevel(0);
        }

        public override void Update()
        {
            base.Update();

            // Sprites of every level are updated each frame, not only the current level's.
            for (int i = 0; i < 10; i++)
            {
                if (pSprite_CelebrationAnims[i] != null)
                {
                    pSprite_CelebrationAnims[i].Update();
                }
            }
        }

        public override void DrawWinMeterCelebrations()
        {
            base.DrawWinMeterCelebrations();
        }

        public override void DrawMainAreaCelebrations()
        {
            base.DrawMainAreaCelebrations();

            for (int i = 0; i < 10; i++)
            {
                if (pSprite_CelebrationAnims[i] != null)
                {
                    pSprite_CelebrationAnims[i].Draw();
                }
            }
        }

        protected override void HandleMainAreaCelebrations()
        {
            base.HandleMainAreaCelebrations();

            float fCurrentTimeMS = PhantomUtil.PhantomGetTimeMS();
            // The level indexes ten-slot arrays, so it must be 0–9; a level without a sprite does
            // nothing further here.
            int iCelLevel = this.GetCurrentCelebrationLevel();

            if (pSprite_CelebrationAnims[iCelLevel] != null)
            {
                // Clearing first drops any fades or sounds still queued from an earlier trigger of
                // this level.
                pSprite_CelebrationAnims[iCelLevel].ClearActionsQueue();

                //Numbers for playback here were copied from AnimatingSprite
                float pFramesPerSecond = 16;
                float pDelayMS = 1000f;
                pSprite_CelebrationAnims[iCelLevel].GetAnimatingTileMap().SetPlaybackInfo(0, 15, pFramesPerSecond, true, pDelayMS, 15, 5);

                /* CELEBRATION ANIM TIMINGS */
                float	fLoopTimes = 3;

                // 62.5 ms is one frame at 16 frames per second (1000 / 16).
                float fFrameTime = 62.5f;
                int iLoopLength = 16;
                int iLoopStart = 11;

                // (16 + 3 × 11) × 62.5 = 49 × 62.5 = 3062.5 ms.
                float fExitDuration = ((float)iLoopLength + (fLoopTimes * (float)iLoopStart)) * fFrameTime;

                float fLoopTimingHack = pDelayMS * fLoopTimes;	//Because of the delay, we should play the animation for a longer length of time.
                // Adding 1000 × 3 = 3000 ms gives 6062.5 ms from the start to the closing fade.
                float fTotalLength = fExitDuration + fLoopTimingHack;

                pSprite_CelebrationAnims[iCelLevel].QueueStartAnimation(fCurrentTimeMS);
                // The opening fade and both sounds are queued at the same start time.
                pSprite_CelebrationAnims[iCelLevel].QueueFade(fCurrentTimeMS, 0, 1, 0);

                if (pSample_CelebrationVoices[iCelLevel] != null)
                {
                    pSprite_CelebrationAnims[iCelLevel].QueuePlaySound(fCurrentTimeMS, pSample_CelebrationVoices[iCelLevel]);
                }
                if (pSample_CelebrationWins[iCelLevel] != null)
                {
                    pSprite_CelebrationAnims[iCelLevel].QueuePlaySound(fCurrentTimeMS, pSample_CelebrationWins[iCelLevel]);
                }

                // The closing fade from 1 to 0 with 800 is scheduled 6062.5 ms after the start.
                fCurrentTimeMS += fTotalLength;

                pSprite_CelebrationAnims[iCelLevel].QueueFade(fCurrentTimeMS, 1, 0, 800f);
            }
        }

        protected override void StopMainAreaCelebrations()
        {
            base.StopMainAreaCelebrations();

            float fCurrentTimeMS = PhantomUtil.PhantomGetTimeMS();

            // Every sprite's queue is cleared, cancelling pending sounds and closing fades. Only
            // sprites whose fade level is above 0 get a new fade, with 0 and 250, so sprites
            // already at 0 are left alone.
            for (int i = 0; i < 10; i++)
            {
                if (pSprite_CelebrationAnims[i] != null)
                {
                    pSprite_CelebrationAnims[i].ClearActionsQueue();

                    if (pSprite_CelebrationAnims[i].GetFadeLevel() > 0)
                    {
                        pSprite_CelebrationAnims[i].QueueFade(fCurrentTimeMS, 0f, 250f);
                    }
                }
            }
        }
    }
}
