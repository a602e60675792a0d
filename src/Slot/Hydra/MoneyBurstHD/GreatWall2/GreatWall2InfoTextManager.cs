/*
 * Cycles six infotext panels in the base game, moving to the next once a set number of update
 * passes have run. Even-indexed panels are revealed by a scroll-rollout animation while a moving
 * clip rect opens over them. Odd-indexed panels fade in after a roll-in animation closes that clip
 * rect over the previous panel. Queued moves drive a hidden reference sprite, and Draw copies its
 * x into the clip rect so the clip edge follows the animation. Free spin start and end events
 * pause and resume both counting and drawing.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.MoneyBurstHD.GreatWall2
{
    public class GreatWall2InfoTextManager : HydraInfotextManager
    {
        //=============Constructor===============
        public GreatWall2InfoTextManager(int iNumInfotexts, int iNumUpdatesTillChange) : base(iNumInfotexts)
        {
            // The change interval is counted in DoUpdatePrepWork calls; a value of 3 switches
            // panels on every third counted pass.
            iNumUpdatesTillInfotextChange = iNumUpdatesTillChange;
            iUpdateTracker = 0;

            // Counting and drawing start enabled, and only the free spin events change this.
            bIsUpdating = true;
        }

        /// <summary>
        /// The map must be a HydraMoneyBurstAssetMapHD and must be set before InitAssets, which
        /// reads its red logo texture and coordinates; as gives null for any other type.
        /// </summary>
        public virtual void SetBaseAssetmap(AssetMap assetmap)
        {
            assetMap_MB = assetmap as HydraMoneyBurstAssetMapHD;
        }

        public override void InitAssets(AssetMap assetMap)
        {
            //Assetmaps
            base.InitAssets(assetMap);
            assetMap_GW2 = assetMap as GreatWall2AssetMap;

            //Animating_AE_Sprites
            pSprite_INF_XX_Over_ScrollRollout = new PhantomSprite(assetMap_GW2.ae_INF_XX_Over_ScrollRollout);
            pSprite_INF_XX_Over_ScrollRollout.SetMidPosition(0.5f, 0.5f);
            pSprite_INF_XX_Over_ScrollRollout.SetFadeLevel(0);

            // The roll-in is a clone of the rollout composition played backwards, so the two can
            // run independently.
            pSprite_INF_XX_Over_ScrollRollin = new PhantomSprite(assetMap_GW2.ae_INF_XX_Over_ScrollRollout.Clone());
            pSprite_INF_XX_Over_ScrollRollin.SetMidPosition(0.5f, 0.5f);
            pSprite_INF_XX_Over_ScrollRollin.FlipAnimationPlayback();
            pSprite_INF_XX_Over_ScrollRollin.SetFadeLevel(0);

            //Infotext Sprites
            PhantomSprite infotextPortraitSprite1 = new PhantomSprite(assetMap_GW2.pTexture_INF_BG_Over_3Scattered);
            infotextPortraitSprite1.SetMidPosition(assetMap_GW2.coordLoader.GetMidPoint(6));
            pSprite_Infotexts.Add(infotextPortraitSprite1);

            // Panel 1 uses the shared MoneyBurst logo and coordinates rather than this game's map.
            PhantomSprite infotextPortraitSprite2 = new PhantomSprite(assetMap_MB.pTexture_INF_XX_LogoRed);
            infotextPortraitSprite2.SetMidPosition(assetMap_MB.cl_HydraMoneyBurstHD.GetMidPoint(16));
            infotextPortraitSprite2.SetFadeLevel(0);
            pSprite_Infotexts.Add(infotextPortraitSprite2);

            PhantomSprite infotextPortraitSprite3 = new PhantomSprite(assetMap_GW2.pTexture_INF_BG_Over_PaylinesForCredits);
            infotextPortraitSprite3.SetMidPosition(assetMap_GW2.coordLoader.GetMidPoint(8));
            infotextPortraitSprite3.SetFadeLevel(0);
            pSprite_Infotexts.Add(infotextPortraitSprite3);

            PhantomSprite infotextPortraitSprite4 = new PhantomSprite(assetMap_GW2.pTexture_INF_BG_Over_GreatWallLogo);
            infotextPortraitSprite4.SetMidPosition(assetMap_GW2.coordLoader.GetMidPoint(5));
            infotextPortraitSprite4.SetFadeLevel(0);
            pSprite_Infotexts.Add(infotextPortraitSprite4);

            PhantomSprite infotextPortraitSprite5 = new PhantomSprite(assetMap_GW2.pTexture_INF_BG_Over_MatchingSymbols);
            infotextPortraitSprite5.SetMidPosition(assetMap_GW2.coordLoader.GetMidPoint(7));
            infotextPortraitSprite5.SetFadeLevel(0);
            pSprite_Infotexts.Add(infotextPortraitSprite5);

            // Panel 5 repeats the logo panel, which keeps the count at six so the open and close
            // transitions alternate evenly around the cycle.
            PhantomSprite infotextPortraitSprite6 = new PhantomSprite(assetMap_GW2.pTexture_INF_BG_Over_GreatWallLogo);
            infotextPortraitSprite6.SetMidPosition(assetMap_GW2.coordLoader.GetMidPoint(5));
            infotextPortraitSprite6.SetFadeLevel(0);
            pSprite_Infotexts.Add(infotextPortraitSprite6);

            //Animation_Clip_Rect
            movingClipRect = new PhantomRect(0, 0, 0, 0);
            // The clip rect takes its position and width from rect 8 in the coordinate data.
            movingClipRect = assetMap_GW2.coordLoader.GetNewRect(8);
            movingClipRectOpen = new PhantomPoint(movingClipRect.x, movingClipRect.y);
            // The open point is the rect's own x, and the closed point is shifted right by its
            // full width, so the clip area slides clear of the panel.
            movingClipRectClosed = new PhantomPoint(movingClipRect.x + movingClipRect.w, movingClipRect.y);

            // This sprite is never drawn; Draw only reads its moving midpoint to place the clip
            // rect.
            movingClipRectReferenceSprite = new PhantomSprite();
            movingClipRectReferenceSprite.SetMidPosition(movingClipRect.x, movingClipRect.y);

        }

        public override void Update()
        {
            base.Update();

            pSprite_INF_XX_Over_ScrollRollout.Update();
            pSprite_INF_XX_Over_ScrollRollin.Update();

            // Panels are updated every frame, even during free spins, so their queued fades keep
            // advancing.
            for (int i = 0; i < pSprite_Infotexts.Size(); i++)
            {
                pSprite_Infotexts.At(i).Update();
            }
        }

        public override void Draw()
        {
            // While free spins run, nothing here is drawn, including the scroll animations.
            if (bIsUpdating)
            {
                base.Draw();

                movingClipRectReferenceSprite.Update();

                // Only x follows the reference sprite; y and the size stay as loaded.
                movingClipRect.x = movingClipRectReferenceSprite.GetMidPosition().x;

                // Panel 0's previous panel is the last in the list, drawn unclipped, while panel 0
                // is revealed inside the opening clip rect.
                if (iInfotextTracker == 0)
                {
                    pSprite_Infotexts.At(pSprite_Infotexts.Size() - 1).Draw();

                    DrawUtils.SetClipRect(movingClipRect);
                    pSprite_Infotexts.At(iInfotextTracker).Draw();
                    DrawUtils.UnSetClipRect();

                }
                else if ((iInfotextTracker == 1) || (iInfotextTracker == 3) || (iInfotextTracker == 5))
                {
                    // On odd panels, the previous even panel is drawn clipped so the closing rect
                    // wipes it away. The current panel is drawn on top, faded out until the close
                    // finishes.
                    DrawUtils.SetClipRect(movingClipRect);
                    pSprite_Infotexts.At(iInfotextTracker - 1).Draw();
                    DrawUtils.UnSetClipRect();

                    pSprite_Infotexts.At(iInfotextTracker).Draw();
                }
                else if ((iInfotextTracker == 2) || (iInfotextTracker == 4))
                {
                    // On panels 2 and 4, the previous odd panel is drawn normally and the new one
                    // is clipped as the rect opens.
                    pSprite_Infotexts.At(iInfotextTracker - 1).Draw();

                    DrawUtils.SetClipRect(movingClipRect);
                    pSprite_Infotexts.At(iInfotextTracker).Draw();
                    DrawUtils.UnSetClipRect();
                }

                // Both scroll sprites are drawn every frame, but each shows only while its queued
                // fade holds it at 1.
                pSprite_INF_XX_Over_ScrollRollout.Draw();
                pSprite_INF_XX_Over_ScrollRollin.Draw();
            }
        }

        protected override bool IsReadyToChangeInfotext()
        {
            // This uses equality, so it is true on exactly the pass where the count reaches the
            // interval. ChangeInfotextAndResetPrepWork then returns the count to 0.
            return (iUpdateTracker == iNumUpdatesTillInfotextChange);
        }

        protected override void DoUpdatePrepWork()
        {
            if (bIsUpdating)
            {
                base.DoUpdatePrepWork();
                // No passes are counted while free spins pause updating, so the interval resumes
                // where it stopped.
                iUpdateTracker++;
            }
        }

        protected override void ChangeInfotextAndResetPrepWork()
        {
            base.ChangeInfotextAndResetPrepWork();

            // The tracker must advance before TransInNewInfotext, which queues the transition for
            // the new index.
            UpdateInfotextTracker();
            TransInNewInfotext();
            iUpdateTracker = 0;
        }

        protected override void UpdateInfotextTracker()
        {
            iInfotextTracker++;
            // The tracker wraps to 0 at the base count. With six panels, 5 goes to 6 and then
            // becomes 0.
            if (iInfotextTracker == iInfotextCount)
            {
                iInfotextTracker = 0;
            }
        }

        protected override void HandleSwitchInfotextSet(SlotEvent pEvent)
        {
            switch (pEvent.eventType)
            {
                case SlotEventTypes.FREE_SPINS_STARTED:
                    {
                        // Pausing stops both the countdown and the drawing.
                        bIsUpdating = false;
                        break;
                    }
                case SlotEventTypes.FREE_SPINS_ENDED:
                    {
                        bIsUpdating = true;
                        break;
                    }
            }
        }

        private void TransInNewInfotext()
        {
            // All queued steps are timed from this one millisecond start.
            float fStartTime = PhantomUtil.PhantomGetTimeMS();

            // For index 0 starting at T: the last panel fades out from T to T+500. At T+500, panel
            // 0 and the rollout appear and the rollout starts. The clip rect opens from T+500 to
            // T+1490, and the rollout fades out over 250 ms after that.
            if (iInfotextTracker == 0)
            {
                pSprite_Infotexts.At(pSprite_Infotexts.Size() - 1).QueueFade(fStartTime, 0, fFadeDuration);

                pSprite_Infotexts.At(iInfotextTracker).QueueFade(fStartTime + fFadeDuration, 1, 0);
                pSprite_INF_XX_Over_ScrollRollout.QueueFade(fStartTime + fFadeDuration, 1, 0);

                pSprite_INF_XX_Over_ScrollRollout.QueueStartAnimation(fStartTime + fFadeDuration);
                pSprite_INF_XX_Over_ScrollRollout.QueueFade(fStartTime + fFadeDuration + fScrollRolloutAnimDuration, 0, 250);

                movingClipRectReferenceSprite.QueueMove(fStartTime + fFadeDuration, movingClipRectOpen, fScrollRolloutAnimDuration);
            }
            else if ((iInfotextTracker == 1) || (iInfotextTracker == 3) || (iInfotextTracker == 5))
            {
                // For odd index starting at T: the roll-in shows and starts at T, and the clip
                // rect closes from T to T+970. At T+970, the previous panel is hidden instantly
                // and the new one fades in until T+1470.
                pSprite_INF_XX_Over_ScrollRollin.QueueFade(fStartTime, 1, 0);
                pSprite_INF_XX_Over_ScrollRollin.QueueStartAnimation(fStartTime);
                pSprite_INF_XX_Over_ScrollRollin.QueueFade(fStartTime + fScrollRollinAnimDuration, 0, 250);

                movingClipRectReferenceSprite.QueueMove(fStartTime, movingClipRectClosed, fScrollRollinAnimDuration);

                pSprite_Infotexts.At(iInfotextTracker - 1).QueueFade(fStartTime + fScrollRollinAnimDuration, 0, 0);
                pSprite_Infotexts.At(iInfotextTracker).QueueFade(fStartTime + fScrollRollinAnimDuration, 1, fFadeDuration);
            }
            else if ((iInfotextTracker == 2) || (iInfotextTracker == 4))
            {
                // Indexes 2 and 4 follow the same timeline as index 0, but the panel that fades
                // out is the one just before them.
                pSprite_Infotexts.At(iInfotextTracker - 1).QueueFade(fStartTime, 0, fFadeDuration);

                pSprite_Infotexts.At(iInfotextTracker).QueueFade(fStartTime + fFadeDuration, 1, 0);
                pSprite_INF_XX_Over_ScrollRollout.QueueFade(fStartTime + fFadeDuration, 1, 0);

                pSprite_INF_XX_Over_ScrollRollout.QueueStartAnimation(fStartTime + fFadeDuration);
                pSprite_INF_XX_Over_ScrollRollout.QueueFade(fStartTime + fFadeDuration + fScrollRolloutAnimDuration, 0, 250);

                movingClipRectReferenceSprite.QueueMove(fStartTime + fFadeDuration, movingClipRectOpen, fScrollRolloutAnimDuration);
            }
        }

        GreatWall2AssetMap assetMap_GW2;
        HydraMoneyBurstAssetMapHD assetMap_MB;

        PhantomArrayList<PhantomSprite> pSprite_Infotexts = new PhantomArrayList<PhantomSprite>();
        PhantomSprite pSprite_INF_XX_Over_ScrollRollout;
        PhantomSprite pSprite_INF_XX_Over_ScrollRollin;

        /// <summary>
        /// All durations are in milliseconds, matching PhantomGetTimeMS, and fFadeDuration times
        /// both panel fade-outs and the odd-panel fade-in.
        /// </summary>
        float fFadeDuration = 500;

        /// <summary>
        /// These set how long the clip rect takes to open or close, so its motion spans the
        /// matching scroll animation.
        /// </summary>
        float fScrollRolloutAnimDuration = 990;
        float fScrollRollinAnimDuration = 970;

        int iNumUpdatesTillInfotextChange;
        int iUpdateTracker;

        bool bIsUpdating;

        /// <summary>
        /// Between transitions, the clip rect rests at the open point after even panels and at the
        /// closed point after odd panels.
        /// </summary>
        PhantomSprite movingClipRectReferenceSprite;
        PhantomPoint movingClipRectOpen, movingClipRectClosed;
        PhantomRect movingClipRect;
    }
}
