/*
 * Kirk warp: after the base intro it shows a title, a title background and a full-reel green-girl
 * animation with music. It then turns every Kirk symbol on the reels wild, marking each with
 * result and sparkle animations. Init extends the shared fTime timeline, so each stage starts
 * where the previous one ends, and the final dummy action keeps the warp running until the last
 * overlay finishes. Titles draw before symbols and overlays after them. Reset hides the titles,
 * drops the per-symbol overlays and removes the wild behavior from the symbols Init changed.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.StarTrek
{
    public class WinWarpKirk : HydraStarTrekWinWarp
    {
        private PhantomSprite pSprite_KirkTitleBackground;
        private PhantomSprite pSprite_KirkTitle;
        
        private PhantomSprite pSprite_GreenGirl;
        
        private AnimatingTileMap pAnim_SymbolResult;
        private AnimatingTileMap pAnim_SymbolSparkles;
        /// <summary>
        /// Indexed by reel then row (0 to 2). An entry is non-null only for a cell that held a Kirk
        /// symbol in the current run.
        /// </summary>
        private PhantomSprite[][] pSprites_SymbolResultOverlay = new PhantomSprite[5][];
        private PhantomSprite[][] pSprites_SymbolSparkleOverlay = new PhantomSprite[5][];

        public WinWarpKirk()
        {
            // KIRK_GIRLFRONT and KIRK_GIRLREAR are not in this map, so GetSample for them would
            // throw.
            this.WinWarpName = "Kirks Gone Wild";
            // init the sample id dictionary
            this.sl_Samples = new SampleLoader(new Dictionary<int, string>()
                {
                    {HydraStarTrekWinWarpEnums.SAMPLE_WINWARP_KIRK_WILD,     "KirkWild"},
                    {HydraStarTrekWinWarpEnums.SAMPLE_WINWARP_KIRK_GIRLMIX,  "MQ_GreenGirlMix"},
                });
        }

        /// <summary>
        /// Loads frames baseName_1 to baseName_frameCount as tiles 0 to frameCount - 1. For
        /// example, 41 frames give tiles 0 to 40.
        /// </summary>
        private AnimatingTileMap AnimHelper(string baseName, int frameCount, float fps)
        {
            PhantomTileMap ptm = assetMap_Warps.GetPhantomTileMap(HydraStarTrekHelper.PopulateStringArray(baseName, "_", 1, frameCount));
            return new AnimatingTileMap(ptm, 0, frameCount - 1, fps, false, 0f, 0, 0);
        }

        public override void InitializeAssets()
        {
            // Samples must be stored first; Init later reads them through sl_Samples.GetSample.
            base.InitializeAssets();

            PhantomTexture kirkTitleBackground = assetMap_Warps.GetPhantomTextureFromJSON("KirksTitleBackground");
            pSprite_KirkTitleBackground = new PhantomSprite(kirkTitleBackground);
            pSprite_KirkTitleBackground.SetMidPosition(assetMap_Warps.cl_Coords.GetMidPoint(HydraStarTrekWinWarpEnums.COORDS_TitleBackground));

            PhantomTexture kirkTitle = assetMap_Warps.GetPhantomTextureFromJSON("KirksTitle");
            pSprite_KirkTitle = new PhantomSprite(kirkTitle);
            pSprite_KirkTitle.SetMidPosition(assetMap_Warps.cl_Coords.GetMidPoint(HydraStarTrekWinWarpEnums.COORDS_Title));

            // 41 frames at 12 frames per second run about 3.4 seconds.
            pSprite_GreenGirl = new PhantomSprite(AnimHelper("KirksGreenGirlReelsAnim", 41, 12.0f));
            pSprite_GreenGirl.SetMidPosition(assetMap_Warps.cl_Coords.GetMidPoint(HydraStarTrekWinWarpEnums.COORDS_KirksGreenGirlReelsAnim));

            pAnim_SymbolResult = AnimHelper("KirksSymbolResultAnim", 56, 16.0f);
            pAnim_SymbolSparkles = AnimHelper("KirksSymbolSparklesAnim", 22, 16.0f);
            // Inner arrays must exist before Reset below, which indexes every [i][j].
            for (int i = 0; i < 5; ++i)
            {
                pSprites_SymbolResultOverlay[i] = new PhantomSprite[5];
                pSprites_SymbolSparkleOverlay[i] = new PhantomSprite[5];
            }

            // Hides both titles. At this point no overlay exists, so Reset does not touch the reel
            // set, which may not be ready yet.
            Reset();
        }

        protected override void Init()
        {
            // Base Init leaves fTime at the intro's end, so the titles and the girl appear as the
            // intro fades out.
            base.Init();

            pSprite_KirkTitleBackground.ClearActionsQueue();
            pSprite_KirkTitle.ClearActionsQueue();

            pSprite_KirkTitleBackground.QueueFade(fTime, 0, 1, 0);
            pSprite_KirkTitle.QueueFade(fTime, 0, 1, 0);
            pSprite_KirkTitle.QueueStartAnimation(fTime);

            // Reuses duration, now the girl animation length.
            float duration = pSprite_GreenGirl.GetAnimatingTileMap().GetAnimationDuration();
            pSprite_GreenGirl.ClearActionsQueue();
            pSprite_GreenGirl.QueueFade(fTime, 0, 1, 0);
            pSprite_GreenGirl.QueueStartAnimation(fTime);
            pSprite_GreenGirl.QueuePlaySound(fTime, sl_Samples.GetSample(HydraStarTrekWinWarpEnums.SAMPLE_WINWARP_KIRK_GIRLMIX));
            // If the intro ends at time T and the girl animation lasts D, the girl fades out at T
            // + D and the symbol overlays start there.
            fTime += duration;
            pSprite_GreenGirl.QueueFade(fTime, 1, 0, 250f);
            // The picture fades over 250 and the music over 1000, both starting at the same
            // moment.
            pSprite_GreenGirl.QueueFadeOutSound(fTime, 1000f, sl_Samples.GetSample(HydraStarTrekWinWarpEnums.SAMPLE_WINWARP_KIRK_GIRLMIX), false);

            HydraSymbol hs0;
            // Checks every reel from 0 to 4 and row from 1 to 3; j + 1 maps each 0-based overlay
            // row to those reel-set rows.
            HydraReelSet hrs0 = HydraStarTrekSlotGame.Instance.GetReelSet();
            bool playWild = false;
            for (int i = 0; i < 5; ++i)
            {
                for (int j = 0; j < 3; ++j)
                {
                    hs0 = hrs0.GetHydraSymbolImage(i, j + 1);
                    if (hs0.GetIndex() == HydraStarTrekSlotGame.Instance.GetKirkSymbol())
                    {
                        // Only the first Kirk symbol found sets duration to the result animation
                        // length. With no Kirk symbol, duration keeps the girl's length but is
                        // never added.
                        if (playWild == false)
                        {
                            playWild = true;
                            duration = pAnim_SymbolResult.GetAnimationDuration();
                        }
                        // Changes the symbol itself. Reset undoes it with (false, false) for every
                        // cell that has a result overlay.
                        hs0.SetWildBehavior(true, true);

                        // Sprites are created lazily per cell. Reset nulls them, so each run
                        // builds new sprites that share one AnimatingTileMap.
                        if (pSprites_SymbolResultOverlay[i][j] == null)
                        {
                            pSprites_SymbolResultOverlay[i][j] = new PhantomSprite(pAnim_SymbolResult);
                        }
                        // Starting hidden at tile 0 means nothing shows before the queued fade-in
                        // at fTime.
                        pSprites_SymbolResultOverlay[i][j].SetFadeLevel(0f);
                        pSprites_SymbolResultOverlay[i][j].SetCurrentTile(0);
                        pSprites_SymbolResultOverlay[i][j].QueueFade(fTime, 0, 1, 0);
                        pSprites_SymbolResultOverlay[i][j].SetMidPosition(hrs0.GetSymbolMidPosition(i, j + 1));
                        pSprites_SymbolResultOverlay[i][j].QueueStartAnimation(fTime);

                        if (pSprites_SymbolSparkleOverlay[i][j] == null)
                        {
                            pSprites_SymbolSparkleOverlay[i][j] = new PhantomSprite(pAnim_SymbolSparkles);
                        }
                        pSprites_SymbolSparkleOverlay[i][j].SetFadeLevel(0f);
                        pSprites_SymbolSparkleOverlay[i][j].SetCurrentTile(0);
                        pSprites_SymbolSparkleOverlay[i][j].QueueFade(fTime, 0, 1, 0);
                        // Sparkles fade out over 250 once their own animation ends. The result
                        // overlay has no fade-out queued and stays visible until Reset.
                        pSprites_SymbolSparkleOverlay[i][j].QueueFade(fTime + pAnim_SymbolSparkles.GetAnimationDuration(), 1, 0, 250f);
                        pSprites_SymbolSparkleOverlay[i][j].SetMidPosition(hrs0.GetSymbolMidPosition(i, j + 1));
                        pSprites_SymbolSparkleOverlay[i][j].QueueStartAnimation(fTime);
                    }
                }
            }
            // With no Kirk symbol, no wild sound plays and the timeline ends right after the girl
            // animation.
            if (playWild)
            {
                pSprite_KirkTitle.QueuePlaySound(fTime, sl_Samples.GetSample(HydraStarTrekWinWarpEnums.SAMPLE_WINWARP_KIRK_WILD));
                fTime += duration;
            }
            // Placed after the result animation, so Update keeps returning true until the last
            // overlay has finished.
            pSprite_Dummy.QueueDummyAction(fTime, 1);
        }

        protected override bool Update()
        {
            // The base result is discarded; the same dummy-queue test is repeated below.
            base.Update();

            // Return true while the WinWarp is still running.
            return !pSprite_Dummy.ActionsComplete();
        }

        protected override void Reset()
        {
            base.Reset();
            pSprite_KirkTitleBackground.SetFadeLevel(0);
            pSprite_KirkTitle.SetFadeLevel(0);
            
            // The result overlay being non-null is the record of which symbols Init made wild.
            // That is why the wild flag is cleared inside that check.
            for (int i = 0; i < 5; ++i)
            {
                for (int j = 0; j < 3; ++j)
                {
                    if (pSprites_SymbolResultOverlay[i][j] != null)
                    {
                        pSprites_SymbolResultOverlay[i][j] = null;
                        
                        HydraSymbol hs0 = HydraStarTrekSlotGame.Instance.GetReelSet().GetHydraSymbolImage(i, j + 1);
                        hs0.SetWildBehavior(false, false);
                    }

                    if (pSprites_SymbolSparkleOverlay[i][j] != null)
                    {
                        pSprites_SymbolSparkleOverlay[i][j] = null;
                    }
                }
            }
        }
        /// <summary>
        /// Titles drawn here sit underneath the reel symbols. The base has already drawn the intro
        /// sprite.
        /// </summary>
        protected override void RenderPreSymbol()
        {
            base.RenderPreSymbol();

            pSprite_Dummy.Update();
            pSprite_KirkTitleBackground.Update();
            pSprite_KirkTitleBackground.Draw();
            pSprite_KirkTitle.Update();
            pSprite_KirkTitle.Draw();
        }

        /// <summary>
        /// Draws after the symbols: the girl first, then for each cell the result overlay with the
        /// sparkles on top of it.
        /// </summary>
        protected override void RenderOverlay()
        {
            base.RenderOverlay();
            pSprite_GreenGirl.Update();
            pSprite_GreenGirl.Draw();

            for (int i = 0; i < 5; ++i)
            {
                for (int j = 0; j < 3; ++j)
                {
                    if (pSprites_SymbolResultOverlay[i][j] != null)
                    {
                        pSprites_SymbolResultOverlay[i][j].Update();
                        pSprites_SymbolResultOverlay[i][j].Draw();
                    }

                    if (pSprites_SymbolSparkleOverlay[i][j] != null)
                    {
                        pSprites_SymbolSparkleOverlay[i][j].Update();
                        pSprites_SymbolSparkleOverlay[i][j].Draw();
                    }
                }
            }
        }
    }
}
