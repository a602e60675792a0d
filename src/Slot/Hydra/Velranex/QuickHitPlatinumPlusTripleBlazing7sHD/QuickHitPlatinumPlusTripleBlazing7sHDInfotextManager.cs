/*
 * Runs the game's top display. This covers a rotating set of infotext banners and two progressive
 * jackpot panels, each with a bar, number tile, amount text and win effect. It also covers
 * overlays for the bonus wheel, the free-games pick and the free-spin multiplier. InitAssets
 * builds every sprite from the asset map, and it must run before Update, Draw or any method that
 * touches a sprite. Each banner rotation crossfades to the next banner, steps both number tiles
 * and moves both jackpot amounts to the next pair of pay entries. Rotation is skipped while free
 * spins are flagged. The other public methods queue fades and animations at a time the caller
 * passes in.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.QuickHitPlatinumPlusTripleBlazing7sHD
{
    public class QuickHitPlatinumPlusTripleBlazing7sHDInfotextManager : HydraInfotextManager
    {
        /// <summary>
        /// One animated banner per infotext, and only the one at currentInfoTextBanner is faded in.
        /// </summary>
        private PhantomSprite[] pSprite_InfotextBanners;
        private PhantomSprite pSprite_Infotext_FreeGames;
        private PhantomSprite pSprite_Infotext_BonusSpin;
        private PhantomSprite pSprite_Infotext_Multiplier2;
        private PhantomSprite pSprite_Infotext_Multiplier3;
        private PhantomSprite pSprite_Infotext_MultiplierX;

        private PhantomSprite pSprite_ProgRightBar;
        private PhantomSprite pSprite_ProgRightNum;
        private PhantomSprite pSprite_ProgRightFont;
        private PhantomSprite pSprite_ProgWinnerRight;

        private PhantomSprite pSprite_ProgLeftBar;
        private PhantomSprite pSprite_ProgLeftNum;
        private PhantomSprite pSprite_ProgLeftFont;
        private PhantomSprite pSprite_ProgWinnerLeft;

        /// <summary>
        /// These three indices advance together on each banner rotation and wrap to 0.
        /// ResetCelebration restores the tiles from the two tile counters after a win display has
        /// overridden them.
        /// </summary>
        private int currentInfoTextBanner;
        private int currentRightProgNumberTile;
        private int currentLeftProgNumberTile;

        /// <summary>
        /// This is the pay-row index shown on the left jackpot panel, and the right panel shows the
        /// next index. It starts at 4, steps by 2 and wraps back to 4. GetProgFontColour has
        /// colours only for indices 4 to 8.
        /// </summary>
        private int currentJackpotFontIndex = 4;
        private int[] iQuickHitJackpotPay_Base;
        /// <summary>
        /// This is assigned the same array reference as the base row, and all displayed amounts are
        /// read through it.
        /// </summary>
        private int[] iQuickHitJackpotPay_Current;
        private long lTotalBet;
        private long lBetPerLine;
        /// <summary>
        /// While true, ChangeInfotextAndResetPrepWork returns at once, so banners, tiles and
        /// jackpot amounts stay frozen.
        /// </summary>
        private bool bDoingFreeSpins;

        /// <summary>
        /// Reads the pay row for SYM_BG_QUICK_HIT from the math model. It also keeps the bets used
        /// to turn pay entries into displayed amounts, which are the pay entry times the total bet.
        /// </summary>
        public QuickHitPlatinumPlusTripleBlazing7sHDInfotextManager(int iNumInfotexts, PhantomMathModel math, long totalBet, long betPerLine)
            : base(iNumInfotexts)
        {
            this.iQuickHitJackpotPay_Base = math.GetHydraSymbolPays(QuickHitPlatinumPlusTripleBlazing7sHDEnums.SYM_BG_QUICK_HIT);
            this.lTotalBet = totalBet;
            this.lBetPerLine = betPerLine;
            this.iQuickHitJackpotPay_Current = this.iQuickHitJackpotPay_Base;
        }

        /// <summary>
        /// Needs assetMap to be this game's asset map, or the cast gives null and the first member
        /// access throws. The banner array in the map must have at least iInfotextCount entries and
        /// at least three, since indices 1 and 2 are used directly. The pay row needs at least six
        /// entries, because indices 4 and 5 are read unguarded.
        /// </summary>
        public override void InitAssets(AssetMap assetMap)
        {
            QuickHitPlatinumPlusTripleBlazing7sHDAssetMap qhPlusAssetMap = assetMap as QuickHitPlatinumPlusTripleBlazing7sHDAssetMap;

            PhantomSprite BonusAnticSprite = PhantomSpriteFactory.CreateParticleSprite(
                qhPlusAssetMap.pPart_ATTACH_BonusAntic.Clone(),
                new PhantomPoint(),
                1f, true, true);

            PhantomSprite InfotextSprite02 = PhantomSpriteFactory.CreateParticleSprite(
                qhPlusAssetMap.pPart_ATTACH_Infotext02.Clone(),
                new PhantomPoint(),
                1f, true, true);

            // Particle sprites replace one layer in banners 1 and 2. This happens before the
            // banner sprites are built from those compositions below.
            qhPlusAssetMap.ae_Infotext_Banners[1].ReplaceLayerWithPhantomSprite(QuickHitPlatinumPlusTripleBlazing7sHDEnums.LAYERS_Infotext_Banner02_ATTACH_BonusAnticEFX, BonusAnticSprite, false);
            qhPlusAssetMap.ae_Infotext_Banners[2].ReplaceLayerWithPhantomSprite(QuickHitPlatinumPlusTripleBlazing7sHDEnums.LAYERS_Infotext_Banner03_ATTACH_Infotext02EFX, InfotextSprite02, false);

            qhPlusAssetMap.ae_Infotext_Banners[1].SetAttachedLayersToAnimateSimultaneously(true);
            qhPlusAssetMap.ae_Infotext_Banners[2].SetAttachedLayersToAnimateSimultaneously(true);

            // Every banner sprite starts at fade 0. Only the current banner is made visible and
            // animated right after.
            pSprite_InfotextBanners = new PhantomSprite[this.iInfotextCount];

            for (int i = 0; i < pSprite_InfotextBanners.Length; i++)
            {
                pSprite_InfotextBanners[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite(qhPlusAssetMap.ae_Infotext_Banners[i], new PhantomPoint(0.5f, 0.5f), 0f);
            }

            this.pSprite_InfotextBanners[currentInfoTextBanner].SetFadeLevel(1f);
            this.pSprite_InfotextBanners[currentInfoTextBanner].StartAnimation();

            PhantomSprite WinnerLeftSprite = PhantomSpriteFactory.CreateParticleSprite(
                qhPlusAssetMap.pPart_Progressive_Won.Clone(),
                new PhantomPoint(),
                1f, true, true);
            PhantomSprite WinnerRightSprite = PhantomSpriteFactory.CreateParticleSprite(
                qhPlusAssetMap.pPart_Progressive_Won.Clone(),
                new PhantomPoint(),
                1f, true, true);

            qhPlusAssetMap.ae_Progressive_WinnerLeft.ReplaceLayerWithPhantomSprite(QuickHitPlatinumPlusTripleBlazing7sHDEnums.LAYERS_Progressive_WinnerLeft_ATTACH_Progressive_WonEFX, WinnerLeftSprite, false);
            qhPlusAssetMap.ae_Progressive_WinnerRight.ReplaceLayerWithPhantomSprite(QuickHitPlatinumPlusTripleBlazing7sHDEnums.LAYERS_Progressive_WinnerRight_ATTACH_Progressive_WonEFX, WinnerRightSprite, false);

            qhPlusAssetMap.ae_Progressive_WinnerLeft.SetAttachedLayersToAnimateSimultaneously(true);
            qhPlusAssetMap.ae_Progressive_WinnerRight.SetAttachedLayersToAnimateSimultaneously(true);

            pSprite_ProgWinnerLeft = PhantomSpriteFactory.CreateAnimatingAECompSprite(qhPlusAssetMap.ae_Progressive_WinnerLeft, new PhantomPoint(0.5f, 0.5f), 0f);
            pSprite_ProgWinnerRight = PhantomSpriteFactory.CreateAnimatingAECompSprite(qhPlusAssetMap.ae_Progressive_WinnerRight, new PhantomPoint(0.5f, 0.5f), 0f);

            // Initial amounts for the starting pair of pay entries. For example, with index 4, a
            // pay of 500 and a total bet of 100, the left text is formatted from 50000. The third
            // argument is true when the bet per line is at least 100.
            string progLeftFontString = HydraUtil.GetMoneyStringFromPennies(iQuickHitJackpotPay_Base[currentJackpotFontIndex] * lTotalBet, true, lBetPerLine >= 100, false, 1);
            string progRightFontString = HydraUtil.GetMoneyStringFromPennies(iQuickHitJackpotPay_Base[currentJackpotFontIndex + 1] * lTotalBet, true, lBetPerLine >= 100, false, 1);

            pSprite_ProgLeftFont = PhantomSpriteFactory.CreateFontSprite(
                qhPlusAssetMap.pFont_Progressive,
                qhPlusAssetMap.cl_QH.GetMidPoint(QuickHitPlatinumPlusTripleBlazing7sHDEnums.COORDS_ProgressiveLeft_FontRect),
                1f,
                progLeftFontString,
                qhPlusAssetMap.cl_QH.GetRect(QuickHitPlatinumPlusTripleBlazing7sHDEnums.COORDS_ProgressiveLeft_FontRect).w
                );

            pSprite_ProgLeftFont.SetColor(GetProgFontColour(currentJackpotFontIndex));

            pSprite_ProgRightFont = PhantomSpriteFactory.CreateFontSprite(
                qhPlusAssetMap.pFont_Progressive,
                qhPlusAssetMap.cl_QH.GetMidPoint(QuickHitPlatinumPlusTripleBlazing7sHDEnums.COORDS_ProgressiveRight_FontRect),
                1f,
                progRightFontString,
                qhPlusAssetMap.cl_QH.GetRect(QuickHitPlatinumPlusTripleBlazing7sHDEnums.COORDS_ProgressiveRight_FontRect).w
                );

            pSprite_ProgRightFont.SetColor(GetProgFontColour(currentJackpotFontIndex + 1));

            // The number tiles come from tile maps, and their shown tile is picked with
            // SetCurrentTile.
            pSprite_ProgLeftNum = new PhantomSprite();
            pSprite_ProgLeftNum.CreateFromTileMap(qhPlusAssetMap.pTilemap_ProgLeft_Number);
            pSprite_ProgLeftNum.SetMidPosition(qhPlusAssetMap.cl_QH.GetMidPoint(QuickHitPlatinumPlusTripleBlazing7sHDEnums.COORDS_ProgLeft_Number));

            pSprite_ProgRightNum = new PhantomSprite();
            pSprite_ProgRightNum.CreateFromTileMap(qhPlusAssetMap.pTilemap_ProgRight_Number);
            pSprite_ProgRightNum.SetMidPosition(qhPlusAssetMap.cl_QH.GetMidPoint(QuickHitPlatinumPlusTripleBlazing7sHDEnums.COORDS_ProgRight_Number));

            pSprite_ProgLeftBar = PhantomSpriteFactory.CreateTextureSprite(
                qhPlusAssetMap.pTexture_ProgBar,
                qhPlusAssetMap.cl_QH.GetMidPoint(QuickHitPlatinumPlusTripleBlazing7sHDEnums.COORDS_ProgBarLeft),
                1f
                );

            pSprite_ProgRightBar = PhantomSpriteFactory.CreateTextureSprite(
                qhPlusAssetMap.pTexture_ProgBar,
                qhPlusAssetMap.cl_QH.GetMidPoint(QuickHitPlatinumPlusTripleBlazing7sHDEnums.COORDS_ProgBarRight),
                1f
                );

            pSprite_Infotext_FreeGames = PhantomSpriteFactory.CreateAnimatingAECompSprite(qhPlusAssetMap.ae_Infotext_FreeGames, new PhantomPoint(0.5f, 0.5f), 0f);
            pSprite_Infotext_BonusSpin = PhantomSpriteFactory.CreateAnimatingAECompSprite(qhPlusAssetMap.ae_Infotext_BonusSpin, new PhantomPoint(0.5f, 0.5f), 0f);
            // The multiplier overlays are created at fade 0 and are shown only by
            // StartFreeSpinInfotext.
            pSprite_Infotext_Multiplier2 = PhantomSpriteFactory.CreateTextureSprite(qhPlusAssetMap.pTexture_InfoTextMultiplier2, qhPlusAssetMap.cl_QH.GetMidPoint(QuickHitPlatinumPlusTripleBlazing7sHDEnums.COORDS_Multiplier_Rect), 0f);
            pSprite_Infotext_Multiplier3 = PhantomSpriteFactory.CreateTextureSprite(qhPlusAssetMap.pTexture_InfoTextMultiplier3, qhPlusAssetMap.cl_QH.GetMidPoint(QuickHitPlatinumPlusTripleBlazing7sHDEnums.COORDS_Multiplier_Rect), 0f);
            pSprite_Infotext_MultiplierX = PhantomSpriteFactory.CreateTextureSprite(qhPlusAssetMap.pTexture_InfoTextMultiplierX, qhPlusAssetMap.cl_QH.GetMidPoint(QuickHitPlatinumPlusTripleBlazing7sHDEnums.COORDS_Infotext_MultiplierX), 0f);
        }

        /// <summary>
        /// Returns true once the tracker reaches 2 and resets it to 0. From 0 the calls go false,
        /// false, true, so one call in three allows a rotation.
        /// </summary>
        protected override bool IsReadyToChangeInfotext()
        {
            if (iInfotextTracker == 2)
            {
                iInfotextTracker = 0;
                return true;
            }
            else
            {
                iInfotextTracker++;
                return false;
            }
        }

        /// <summary>
        /// Called when a rotation is allowed. The current banner is faded out and stopped, and the
        /// next banner, wrapping after the last, is faded in and started, all queued at the same
        /// timestamp.
        /// </summary>
        protected override void ChangeInfotextAndResetPrepWork()
        {
            if (bDoingFreeSpins)
            {
                return;
            }

            float fTime = PhantomUtil.PhantomGetTimeMS();

            pSprite_InfotextBanners[currentInfoTextBanner].QueueFadeFromCurrent(fTime, 0, 0f);
            pSprite_InfotextBanners[currentInfoTextBanner].QueueStopAnimation(fTime);

            currentInfoTextBanner++;
            if (currentInfoTextBanner == iInfotextCount)
            {
                currentInfoTextBanner = 0;
            }
            pSprite_InfotextBanners[currentInfoTextBanner].QueueFadeFromCurrent(fTime, 1f, 0f);
            pSprite_InfotextBanners[currentInfoTextBanner].QueueStartAnimation(fTime);

            // Both tile counters step and wrap at the tile count, giving a cycle like 0, 1, 2, 0
            // for three tiles. The left counter is compared against the right tile map's count.
            if (++currentRightProgNumberTile == pSprite_ProgRightNum.GetNumberOfTiles())
            {
                currentRightProgNumberTile = 0;
            }
            pSprite_ProgRightNum.SetCurrentTile(currentRightProgNumberTile);

            if (++currentLeftProgNumberTile == pSprite_ProgRightNum.GetNumberOfTiles())
            {
                currentLeftProgNumberTile = 0;
            }

            pSprite_ProgLeftNum.SetCurrentTile(currentLeftProgNumberTile);

            // The index steps by 2 so the two panels show the next two entries. With a nine-entry
            // row (indices 0 to 8) the sequence is 4, 6, 8, 4. At 8 there is no ninth entry, and
            // SetProgFontText shows entry 8 on both panels.
            currentJackpotFontIndex += 2;
            if (currentJackpotFontIndex >= iQuickHitJackpotPay_Base.Length)
            {
                currentJackpotFontIndex = 4;
            }

            SetProgFontText();
            SetProgFontColour();
        }

        /// <summary>
        /// Formats both panel amounts as pay entry times total bet. The right panel falls back to
        /// the same entry as the left when the left index is the last one, so index+1 never passes
        /// the end of the row.
        /// </summary>
        private void SetProgFontText()
        {
            pSprite_ProgLeftFont.SetText(HydraUtil.GetMoneyStringFromPennies(iQuickHitJackpotPay_Current[currentJackpotFontIndex] * lTotalBet, true, lBetPerLine >= 100, false, 1));

            if (currentJackpotFontIndex == iQuickHitJackpotPay_Base.Length - 1)
            {
                pSprite_ProgRightFont.SetText(HydraUtil.GetMoneyStringFromPennies(iQuickHitJackpotPay_Current[currentJackpotFontIndex] * lTotalBet, true, lBetPerLine >= 100, false, 1));
            }
            else
            {
                pSprite_ProgRightFont.SetText(HydraUtil.GetMoneyStringFromPennies(iQuickHitJackpotPay_Current[currentJackpotFontIndex + 1] * lTotalBet, true, lBetPerLine >= 100, false, 1));
            }
        }

        /// <summary>
        /// Uses the same last-entry fallback as SetProgFontText, so the right panel's colour
        /// matches the amount it shows.
        /// </summary>
        private void SetProgFontColour()
        {
            pSprite_ProgLeftFont.SetColor(GetProgFontColour(currentJackpotFontIndex));

            if (currentJackpotFontIndex == iQuickHitJackpotPay_Base.Length - 1)
            {
                pSprite_ProgRightFont.SetColor(GetProgFontColour(currentJackpotFontIndex));
            }
            else
            {
                pSprite_ProgRightFont.SetColor(GetProgFontColour(currentJackpotFontIndex + 1));
            }
        }

        /// <summary>
        /// Maps a pay-row index from 4 to 8 to a colour that goes from yellow toward red as the
        /// index grows. Any other index returns a default-constructed colour.
        /// </summary>
        private PhantomColor GetProgFontColour(int progNumber)
        {
            PhantomColor color = new PhantomColor();
            switch (progNumber)
            {
                case 4:
                    color = new PhantomColor(252f / 255f, 223f / 255f, 0, 1f);
                    break;
                case 5:
                    color = new PhantomColor(253f / 255f, 202f / 255f, 0, 1f);
                    break;
                case 6:
                    color = new PhantomColor(254f / 255f, 156f / 255f, 0, 1f);
                    break;
                case 7:
                    color = new PhantomColor(254f / 255f, 83f / 255f, 0, 1f);
                    break;
                case 8:
                    color = new PhantomColor(1f, 38f / 255f, 18f / 255f, 1f);
                    break;
            }
            return color;
        }

        /// <summary>
        /// Every sprite is updated each frame whatever its fade level, so queued fades and
        /// animations move forward even while they are hidden.
        /// </summary>
        public override void Update()
        {
            base.Update();

            for (int i = 0; i < pSprite_InfotextBanners.Length; i++)
            {
                pSprite_InfotextBanners[i].Update();
            }

            pSprite_ProgLeftBar.Update();
            pSprite_ProgLeftNum.Update();
            pSprite_ProgLeftFont.Update();
            pSprite_ProgWinnerLeft.Update();

            pSprite_ProgRightBar.Update();
            pSprite_ProgRightNum.Update();
            pSprite_ProgRightFont.Update();
            pSprite_ProgWinnerRight.Update();

            pSprite_Infotext_FreeGames.Update();
            pSprite_Infotext_BonusSpin.Update();
            pSprite_Infotext_MultiplierX.Update();
            pSprite_Infotext_Multiplier2.Update();
            pSprite_Infotext_Multiplier3.Update();
        }

        /// <summary>
        /// Draw order decides stacking. Banners go first, then the bonus, free-games and multiplier
        /// overlays, then each progressive panel as bar, amount text, win effect and finally the
        /// number tile.
        /// </summary>
        public override void Draw()
        {
            base.Draw();

            for (int i = 0; i < pSprite_InfotextBanners.Length; i++)
            {
                pSprite_InfotextBanners[i].Draw();
            }

            pSprite_Infotext_BonusSpin.Draw();
            pSprite_Infotext_FreeGames.Draw();
            pSprite_Infotext_MultiplierX.Draw();
            pSprite_Infotext_Multiplier2.Draw();
            pSprite_Infotext_Multiplier3.Draw();

            pSprite_ProgLeftBar.Draw();
            pSprite_ProgLeftFont.Draw();
            pSprite_ProgWinnerLeft.Draw();
            pSprite_ProgLeftNum.Draw();

            pSprite_ProgRightBar.Draw();
            pSprite_ProgRightFont.Draw();
            pSprite_ProgWinnerRight.Draw();
            pSprite_ProgRightNum.Draw();
        }

        /// <summary>
        /// Refreshes only the amount texts. Colours depend only on the jackpot index, which a bet
        /// change leaves alone.
        /// </summary>
        public void ChangeBet(long totalBet, long betPerLine)
        {
            this.lTotalBet = totalBet;
            this.lBetPerLine = betPerLine;
            SetProgFontText();
        }

        /// <summary>
        /// Maps a symbol count to the panels it celebrates. Counts 5, 7 and 9 pick left tiles 0, 1
        /// and 2, and counts 6, 8 and 9 pick right tiles 0, 1 and 2. A count of 9 lights both
        /// panels, and any other count does nothing. The tile set here replaces the rotating tile
        /// until ResetCelebration.
        /// </summary>
        public void PlayRegularProgWinAnim(int iNumberOfSymbols, float fTime)
        {
            switch (iNumberOfSymbols)
            {
                case 5:
                    pSprite_ProgLeftNum.SetCurrentTile(0);
                    pSprite_ProgWinnerLeft.QueueStartAnimation(fTime);
                    pSprite_ProgWinnerLeft.QueueFadeFromCurrent(fTime, 1, 0);
                    break;
                case 6:
                    pSprite_ProgRightNum.SetCurrentTile(0);
                    pSprite_ProgWinnerRight.QueueStartAnimation(fTime);
                    pSprite_ProgWinnerRight.QueueFadeFromCurrent(fTime, 1, 0);
                    break;
                case 7:
                    pSprite_ProgLeftNum.SetCurrentTile(1);
                    pSprite_ProgWinnerLeft.QueueStartAnimation(fTime);
                    pSprite_ProgWinnerLeft.QueueFadeFromCurrent(fTime, 1, 0);
                    break;
                case 8:
                    pSprite_ProgRightNum.SetCurrentTile(1);
                    pSprite_ProgWinnerRight.QueueStartAnimation(fTime);
                    pSprite_ProgWinnerRight.QueueFadeFromCurrent(fTime, 1, 0);
                    break;
                case 9:
                    pSprite_ProgLeftNum.SetCurrentTile(2);
                    pSprite_ProgWinnerLeft.QueueStartAnimation(fTime);
                    pSprite_ProgWinnerLeft.QueueFadeFromCurrent(fTime, 1, 0);
                    pSprite_ProgRightNum.SetCurrentTile(2);
                    pSprite_ProgWinnerRight.QueueStartAnimation(fTime);
                    pSprite_ProgWinnerRight.QueueFadeFromCurrent(fTime, 1, 0);
                    break;
            }
        }

        /// <summary>
        /// Undoes PlayRegularProgWinAnim by putting back the rotation's tile indices and hiding
        /// both win effects at once.
        /// </summary>
        public void ResetCelebration(float fTime)
        {
            pSprite_ProgRightNum.SetCurrentTile(currentRightProgNumberTile);
            pSprite_ProgWinnerRight.QueueStopAnimation(fTime);
            pSprite_ProgWinnerRight.QueueFadeFromCurrent(fTime, 0f, 0f);

            pSprite_ProgLeftNum.SetCurrentTile(currentLeftProgNumberTile);
            pSprite_ProgWinnerLeft.QueueStopAnimation(fTime);
            pSprite_ProgWinnerLeft.QueueFadeFromCurrent(fTime, 0f, 0f);
        }

        /// <summary>
        /// Shows the bonus-spin overlay and hides the current banner at once. It also fades the
        /// progressive panels out over a duration of 100.
        /// </summary>
        public void ShowWheelInfotext(float fTime)
        {
            pSprite_Infotext_BonusSpin.QueueFadeFromCurrent(fTime, 1f, 0f);
            pSprite_Infotext_BonusSpin.QueueStartAnimation(fTime);

            FadeBaseInfotextBanners(fTime, 0f, 0f);
            FadeProgressiveDisplays(fTime, 0f);
        }

        public void ExitWheelInfotext(float fTime)
        {
            pSprite_Infotext_BonusSpin.QueueFadeFromCurrent(fTime, 0f, 0f);
            pSprite_Infotext_BonusSpin.QueueStopAnimation(fTime);

            // The banner and panels come back over a duration of 100, while the overlay is removed
            // at once.
            FadeBaseInfotextBanners(fTime, 1f, 100f);
            FadeProgressiveDisplays(fTime, 1f);
        }

        /// <summary>
        /// Switches from the bonus-spin overlay to the free-games overlay at the same timestamp,
        /// leaving banners and panels as they are.
        /// </summary>
        public void ShowPickemInfotext(float fTime)
        {
            pSprite_Infotext_BonusSpin.QueueFadeFromCurrent(fTime, 0f, 0f);
            pSprite_Infotext_BonusSpin.QueueStopAnimation(fTime);

            pSprite_Infotext_FreeGames.QueueFadeFromCurrent(fTime, 1f, 0f);
            pSprite_Infotext_FreeGames.QueueStartAnimation(fTime);
        }

        public void ExitPickemInfotext(float fTime)
        {
            pSprite_Infotext_FreeGames.QueueFadeFromCurrent(fTime, 0f, 0f);
            pSprite_Infotext_FreeGames.QueueStopAnimation(fTime);
        }

        /// <summary>
        /// Only the current banner is faded, since the others are already at 0.
        /// </summary>
        private void FadeBaseInfotextBanners(float fTime, float fadeLevel, float duration)
        {
            pSprite_InfotextBanners[currentInfoTextBanner].QueueFadeFromCurrent(fTime, fadeLevel, duration);
        }

        /// <summary>
        /// Fades the bar, amount text and number tile of both panels over a fixed duration of 100.
        /// The win effects are left out.
        /// </summary>
        private void FadeProgressiveDisplays(float fTime, float fade)
        {
            pSprite_ProgLeftBar.QueueFadeFromCurrent(fTime, fade, 100f);
            pSprite_ProgLeftFont.QueueFadeFromCurrent(fTime, fade, 100f);
            pSprite_ProgLeftNum.QueueFadeFromCurrent(fTime, fade, 100f);

            pSprite_ProgRightBar.QueueFadeFromCurrent(fTime, fade, 100f);
            pSprite_ProgRightFont.QueueFadeFromCurrent(fTime, fade, 100f);
            pSprite_ProgRightNum.QueueFadeFromCurrent(fTime, fade, 100f);
        }

        /// <summary>
        /// Sets the flag that freezes banner rotation, then fades in the matching multiplier digit
        /// and the multiplier sign. A multiplier other than 2 or 3 shows only the sign. Banners and
        /// panels are not hidden here.
        /// </summary>
        public void StartFreeSpinInfotext(float fTime, int multiplier)
        {
            bDoingFreeSpins = true;

            switch (multiplier)
            {
                case 2:
                    pSprite_Infotext_Multiplier2.QueueFadeFromCurrent(fTime, 1f, 100f);
                    break;
                case 3:
                    pSprite_Infotext_Multiplier3.QueueFadeFromCurrent(fTime, 1f, 100f);
                    break;
            }
            
            pSprite_Infotext_MultiplierX.QueueFadeFromCurrent(fTime, 1, 100f);
        }

        /// <summary>
        /// Clears the rotation freeze and fades out both digits whichever was shown. It removes the
        /// sign at once and fades the progressive panels and current banner back in over a duration
        /// of 100.
        /// </summary>
        public void StopFreeSpinInfotext(float fTime)
        {
            bDoingFreeSpins = false;

            pSprite_Infotext_Multiplier2.QueueFadeFromCurrent(fTime, 0, 100f);
            pSprite_Infotext_Multiplier3.QueueFadeFromCurrent(fTime, 0, 100f);
            
            pSprite_Infotext_MultiplierX.QueueFadeFromCurrent(fTime, 0, 0f);

            FadeProgressiveDisplays(fTime, 1);
            FadeBaseInfotextBanners(fTime, 1, 100f);
        }
    }
}
