/*
 * Runs this reel game's big-win celebration on top of the shared slot celebration base. The
 * constructor gives the base its win thresholds, countup durations and bangup sounds.
 * PlayPayingOutSound turns the big-win layers on, Update refreshes them and writes the counting
 * win into the font sprite each frame, and DrawMainAreaCelebrations layers them. StopCelebrations
 * hides and resets them. Every sprite and sample lives on the asset map passed in.
 */
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.MonopolyBigMoneyReel;

namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyBigMoneyReel
{
    public class MonopolyBigMoneyReelCelebrations : HydraSlotCelebrations
    {
        private MonopolyBigMoneyReelAssetMap pAssetMap_Parent;
        /// <summary>
        /// Added to the rays sprite's rotation on every draw call, so the spin speed follows the
        /// draw rate.
        /// </summary>
        private float fRotation = 0.5f;

        private PhantomSprite pSprite_Sounds = new PhantomSprite();

        public MonopolyBigMoneyReelCelebrations(bool bShowingCash, MonopolyBigMoneyReelAssetMap pMap) : base(bShowingCash)
        {
            pAssetMap_Parent = pMap;
            // The two arrays pair by index: threshold 25 gets countup duration 2100, and the last
            // entry, 10000000, pairs with 59000.
            float[] fCountupDurationsTmp = new float[] {1260f, 2100f, 3260f, 5040f, 10070f, 20000f, 29000f, 39000f, 59000f};
            int[] iWinAmountsTmp = new int[] {0, 25, 41, 97, 161, 241, 520, 1250, 10000000};
            SetThreshold(1, 25f);
            InitBaseSamples(pAssetMap_Parent.pSample_BANGUP2, pAssetMap_Parent.pSample_BANGUP2_STINGER);
            // Free spins reuse the first base bangup sample and stinger, with an empty sample as
            // the first argument.
            InitFreeSpinSamples(new PhantomSample(), pAssetMap_Parent.pSample_BANGUP2[0], pAssetMap_Parent.pSample_BANGUP2_STINGER[0]);
            SetDoesBangupLoop(true);
            SetWinAmountsAndCountupDurations(iWinAmountsTmp, fCountupDurationsTmp);
        }

        public void DoBigWin() {
            pAssetMap_Parent.pSprite_BigWinRays.SetFadeLevel(1f);
            pAssetMap_Parent.pSprite_ScreenDimmer.SetFadeLevel(0.25f);
            pAssetMap_Parent.pSprite_BigWinFont.SetFadeLevel(1f);
            pAssetMap_Parent.pSprite_BigWin_Particle.SetFadeLevel(1f);
            pAssetMap_Parent.pSprite_BigWin_Particle.StartAnimation();
            pAssetMap_Parent.pSprite_BigWin_Left.SetFadeLevel(1f);
            pAssetMap_Parent.pSprite_BigWin_Left.StartAnimation();
            pAssetMap_Parent.pSample_BigWinFireworks.Loop();
        }

        protected override void PlayPayingOutSound(bool m_bDoingFreeSpins) {
            base.PlayPayingOutSound(m_bDoingFreeSpins);
            // Only celebration level 1 outside free spins starts the rays, dimmer, font, particles
            // and looping fireworks.
            if (iCurrentCelebrationLevel == 1 && !m_bDoingFreeSpins) {
                DoBigWin();
            }
        }

        public override void StopCelebrations()
        {
            base.StopCelebrations();
            pAssetMap_Parent.pSprite_BigWinRays.SetFadeLevel(0f);
            pAssetMap_Parent.pSprite_BigWin_Left.StopAnimation();
            pAssetMap_Parent.pSprite_BigWin_Left.SetFadeLevel(0f);
            pAssetMap_Parent.pSprite_BigWin_Particle.StopAnimation();
            pAssetMap_Parent.pSprite_BigWin_Particle.SetFadeLevel(0f);
            pAssetMap_Parent.pSprite_BigWinFont.SetFadeLevel(0f);
            // Clears the amount so the next big win does not briefly show the previous total.
            pAssetMap_Parent.pSprite_BigWinFont.SetText(0 + "");
            pAssetMap_Parent.pSprite_ScreenDimmer.SetFadeLevel(0f);
            pAssetMap_Parent.pSample_BigWinFireworks.Stop();
        }

/// <summary>
/// Refreshes the celebration visuals, effects, sounds and animation state.
/// </summary>
public override void Update()
{
    base.Update();

    pSprite_Sounds.Update();
    pAssetMap_Parent.pSprite_BigWin_Particle.Update();
    pAssetMap_Parent.pSprite_BigWinRays.Update();
    pAssetMap_Parent.pSprite_BigWin_Left.Update();
    // The text is rebuilt every frame from the accumulator's current value, so the font follows
    // the countup as it runs; a bet per line of 100 or more sets the third formatting flag.
    pAssetMap_Parent.pSprite_BigWinFont.SetText(HydraUtil.GetMoneyStringFromPennies(m_Accumulator_winAmount.GetCurrentValue(), true, (m_iBetPerLine >= 100L), true, 1));
    pAssetMap_Parent.pSprite_BigWinFont.Update();
    pAssetMap_Parent.pSprite_ScreenDimmer.Update();
}

/// <summary>
/// Draws the celebration visuals over the game screen.
/// </summary>
public override void DrawMainAreaCelebrations()
{
    base.DrawMainAreaCelebrations();
    pAssetMap_Parent.pSprite_BigWinRays.SetRotation(pAssetMap_Parent.pSprite_BigWinRays.GetRotation() + fRotation);
    // Draw order sets the layering: dimmer at the back, then rays, particles, the left animation
    // and the amount, with the wheel transition and free-spin intro drawn over all of them.
    pAssetMap_Parent.pSprite_ScreenDimmer.Draw();
    pAssetMap_Parent.pSprite_BigWinRays.Draw();
    pAssetMap_Parent.pSprite_BigWin_Particle.Draw();
    pAssetMap_Parent.pSprite_BigWin_Left.Draw();
    pAssetMap_Parent.pSprite_BigWinFont.Draw();
    pAssetMap_Parent.pSprite_BG_Wheel_Transition.Draw();
    pAssetMap_Parent.pSprite_FS_Intro.Draw();
}

/// <summary>
/// Returns the base's threshold array itself rather than a copy, so a caller that changes it
/// changes the celebration table.
/// </summary>
public int[] GetIWinAmount() {
    return iWinAmounts;
}
    }
}
