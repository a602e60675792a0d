/*
 * Drives this game's big-win celebration on top of the shared Hydra celebration flow. The
 * constructor sets up tiered count-up amounts, thresholds, pay sounds and looping coin particles.
 * It also builds two screen-centred animations, an intro and an outro, which both start invisible.
 * When the base pays out at a level with a main-area award sprite, the intro starts.
 * StopCelebrations swaps a visible intro for the outro, which fades out when its animation ends.
 * DrawMainAreaCelebrations advances and renders both sprites.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.SpiritGuidePanda
{
    public class SpiritGuidePandaSlotCelebrations : HydraSlotCelebrations
    { 
        /// <summary>
        /// Kept so the overrides can reach this game's big-win sound after construction; the
        /// Velranex map is used only inside the constructor.
        /// </summary>
        private SpiritGuidePandaAssetMap assetMap_SpiritGuide = null;

        /// <summary>
        /// Both sprites are updated and drawn every frame, so their fade level alone decides
        /// whether they show: 0 hides them and 1 shows them.
        /// </summary>
        private PhantomSprite pSprite_BigWinAECompIntro = new PhantomSprite();
        private PhantomSprite pSprite_BigWinAECompOutro = new PhantomSprite();

        private PhantomPoint pPoint_WorldMid = new PhantomPoint(0.5f, 0.5f);

        public SpiritGuidePandaSlotCelebrations(bool showingCash, RENNOTIA.Foundation.Slot.Hydra.Velranex.HydraVelranexAssetMap assetMap_Velranex, SpiritGuidePandaAssetMap assetMap_SpiritGuide) : base(showingCash)
        {
            this.assetMap_SpiritGuide = assetMap_SpiritGuide;

            // Init the amounts for each walk, and their animation lengths
            float[]      iAmounts  = { 0.5f * 1500f, 0.5f * 1500f,
                                       0.5f * 1510f, 0.5f * 1510f,
                                       1600f, 1600f, 1600f,
                                       6286f, 6286f, 6286f,
                                       14507f, 14507f, 14500f, 14500f,
                                       77072f, 77072f, 77022f, 77022f
                                     };
            // The 18 entries fall into groups of 4, 3, 3, 4 and 4, which match the pay-sample
            // groups below index for index. For example, the first entry is 0.5 * 1500 = 750. The
            // first argument is passed as null.
            SetWinAmountsAndCountupDurations(null, iAmounts);

            // Set the walk thresholds
            SetThreshold(0,  0.0f);
            SetThreshold(1, 10.0f);
            SetThreshold(2, 25.0f);
            SetThreshold(3, 75.0f);

            // Sample i lines up with amounts entry i. Pays 0, 3 and 4 fill four slots each and
            // pays 1 and 2 fill three each, for 18 in all.
            PhantomSample[] aSamples = { assetMap_SpiritGuide.pSamples_Pays[0], assetMap_SpiritGuide.pSamples_Pays[0],
                                         assetMap_SpiritGuide.pSamples_Pays[0], assetMap_SpiritGuide.pSamples_Pays[0],


                                         assetMap_SpiritGuide.pSamples_Pays[1],
                                         assetMap_SpiritGuide.pSamples_Pays[1], assetMap_SpiritGuide.pSamples_Pays[1],
                                         assetMap_SpiritGuide.pSamples_Pays[2],
                                         assetMap_SpiritGuide.pSamples_Pays[2], assetMap_SpiritGuide.pSamples_Pays[2],
                                         assetMap_SpiritGuide.pSamples_Pays[3],
                                         assetMap_SpiritGuide.pSamples_Pays[3], assetMap_SpiritGuide.pSamples_Pays[3], assetMap_SpiritGuide.pSamples_Pays[3],
                                         assetMap_SpiritGuide.pSamples_Pays[4],
                                         assetMap_SpiritGuide.pSamples_Pays[4], assetMap_SpiritGuide.pSamples_Pays[4], assetMap_SpiritGuide.pSamples_Pays[4]
                                       }; 
            InitBaseSamples(aSamples, null);
            
            // Set the various fade outs
            SetBangupFadeOutDuration(500f);

            // Set main area particle systems
            AddMainParticleSystem(assetMap_Velranex.pParticle_GlowCoins, 1);
            // Particle systems go into slots 1, 2 and 3 only, and each loops with a 3000 ms delay;
            // slots 1 and 2 use the same glow-coins asset.
            SetMainAreaParticleSystemToLoopWithDelay(1, true, 3000f);
            AddMainParticleSystem(assetMap_Velranex.pParticle_GlowCoins, 2);
            SetMainAreaParticleSystemToLoopWithDelay(2, true, 3000f);
            AddMainParticleSystem(assetMap_Velranex.pParticle_GlowCoinsAndGems, 3);
            SetMainAreaParticleSystemToLoopWithDelay(3, true, 3000f);

            // Sprites
            pSprite_BigWinAECompIntro.CreateFromAnimatingTileMap(assetMap_SpiritGuide.ae_BigWinIntro_Comp1);
            pSprite_BigWinAECompIntro.SetFadeLevel(0.0f);
            pSprite_BigWinAECompIntro.SetMidPosition(pPoint_WorldMid);

            pSprite_BigWinAECompOutro.CreateFromAnimatingTileMap(assetMap_SpiritGuide.ae_BigWinOutro_Comp1);
            pSprite_BigWinAECompOutro.SetFadeLevel(0.0f);
            pSprite_BigWinAECompOutro.SetMidPosition(pPoint_WorldMid);
        }
  
        /// <summary>
        /// Calls the base first. Only if the current celebration level has a main-area award sprite
        /// does it play the big-win sound and restart the intro from tile 0, so levels without one
        /// get neither.
        /// </summary>
        protected override void PlayPayingOutSound(bool m_bDoingFreeSpins)
        {
            base.PlayPayingOutSound(m_bDoingFreeSpins); 

            float fTime = PhantomUtil.PhantomGetTimeMS();
            if (pMainAreaAward_Sprite[iCurrentCelebrationLevel] != null)
            {
                assetMap_SpiritGuide.pSample_SGP_BigWin.Play();
                pSprite_BigWinAECompIntro.SetCurrentTile(0);
                pSprite_BigWinAECompIntro.QueueStartAnimation(fTime);
                pSprite_BigWinAECompIntro.SetFadeLevel(1.0f);
            }
        }
 
        public override void StopCelebrations()
        {
            // Do the base first
            base.StopCelebrations();

            // The intro counts as shown only above a fade of 0.05, so the outro runs only after an
            // intro actually played; otherwise both sprites stay hidden.
            float fTime = PhantomUtil.PhantomGetTimeMS();

            // Hide the intro
            if (pSprite_BigWinAECompIntro.GetFadeLevel() > 0.05f)
            {
                pSprite_BigWinAECompIntro.QueueStopAnimation(fTime);
                pSprite_BigWinAECompIntro.SetFadeLevel(0.0f);
                // Start the outro
                pSprite_BigWinAECompOutro.SetCurrentTile(0);
                pSprite_BigWinAECompOutro.QueueStartAnimation(fTime);
                pSprite_BigWinAECompOutro.SetFadeLevel(1.0f);
                // The fade from 1 to 0 and the stop are both queued for when the outro's animation
                // duration has elapsed, so it plays through once and then disappears.
                pSprite_BigWinAECompOutro.QueueFade(fTime + pSprite_BigWinAECompOutro.GetAnimatingTileMap().GetAnimationDuration(), 1f, 0f, 0f);
                pSprite_BigWinAECompOutro.QueueStopAnimation(fTime + pSprite_BigWinAECompOutro.GetAnimatingTileMap().GetAnimationDuration());
            }
        }

        public override void DrawMainAreaCelebrations()
        {
            // Update and draw BG animation
            pSprite_BigWinAECompIntro.Update();
            pSprite_BigWinAECompIntro.Draw();
             
            pSprite_BigWinAECompOutro.Update();
            pSprite_BigWinAECompOutro.Draw();
           
            // The base celebrations are drawn after both sprites.
            base.DrawMainAreaCelebrations();
        }
    }
}
