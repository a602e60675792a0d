using UnityEngine;
using System;
using System.Collections;

namespace RENNOTIA.Foundation.Slot
{
    /// <summary>
    /// Family base of the second money burst generation: five reels and three rows like the rest
    /// of the classic line, with bonus-symbol free spins in several methods (the method is the
    /// free spins' bonus id), retriggers, the games' own ambient loops, tiered bang-up loops and
    /// stingers, win-line and bonus-landing sounds, and the free-spin symbol set. Each game hands
    /// in its samples and tile maps through the Get* hooks; a hook left null plays or shows
    /// nothing.
    /// </summary>
    public abstract class TORVOVANMoneyBurstSlotGame2 : TORVOVANFiveReelSlotGame
    {
        /// <summary>
        /// Bonus id of a retrigger during free spins; the free spins themselves use their method
        /// (0, 1 or 2) as id.
        /// </summary>
        protected const int FREE_SPINS_RETRIGGER_ID = 5;
        protected const int FREE_SPINS_METHOD_COUNT = 3;
        protected const int BONUS_SYMBOLS_TO_TRIGGER = 3;
        protected static readonly int[] FREE_SPINS_AWARDED = { 5, 10, 20 };

        /// <summary>
        /// Each bang-up tier covers this many times the total bet; a win of more tiers than the
        /// game has samples plays the last one.
        /// </summary>
        protected const long BANGUP_TIER_BET_MULTIPLE = 5L;

        /// <summary>
        /// The paytable buttons' touch areas while a page transition runs.
        /// </summary>
        protected PhantomRect paychartPrevButtonMTDoTransitionRect;
        protected PhantomRect paychartReturnButtonMTDoTransitionRect;
        protected PhantomRect paychartNextButtonMTDoTransitionRect;

        /// <summary>
        /// Reel stop sounds: a plain stop and the heavier one of a reel that lands a bonus symbol.
        /// The games load both from their bundle.
        /// </summary>
        protected PhantomSample reelstop = new PhantomSample();
        protected PhantomSample reelstopchunk = new PhantomSample();

        /// <summary>
        /// The game's ambient loops (GetAmbientMusicSample), taken once the assets are loaded.
        /// </summary>
        protected PhantomSample[] m_pSample_AmbientMusicSamples;

        /// <summary>
        /// The method of the free spins being played: the bonus id they were triggered with.
        /// </summary>
        protected int iCurrentFreeSpinMethod = 0;

        protected int m_iRetriggerFreeSpins = 0;
        protected int m_iBonusReelsLanded = 0;

        protected PhantomSprite m_pSpr_FreeSpinTransitionMessage;
        protected PhantomSprite[] m_pSpr_Retrigger;
        protected PhantomSprite m_pSpr_ShownRetrigger;

        protected PhantomSample m_pSample_CurrentBangupLoop;
        protected PhantomSample m_pSample_CurrentBangupStinger;

        public static int TORVOVANMoneyBurstSlotGame2BundleVersion = 1;

        /// <summary>
        /// The font of the credit and bet meters, from the family's bundle; the win meter and the
        /// message line use the classic line's fonts, and the games bring the rest of their art.
        /// </summary>
        protected PhantomAssetBundle familyBundle;
        protected Texture2D torvovanMB2_CreditTotalBetFont_texture;

        public TORVOVANMoneyBurstSlotGame2()
        {
        }

        public override void AddInitAssetBundlesMethods()
        {
            base.AddInitAssetBundlesMethods();
            InitCoroutineQueue.Add(InitFamilyAssetBundles(), 1);
        }

        /// <summary>
        /// Loads the meter font; the bundle is unloaded once it is taken.
        /// </summary>
        private IEnumerator InitFamilyAssetBundles()
        {
            familyBundle = new PhantomAssetBundle();
            familyBundle.Init("TORVOVANMoneyBurstSlotGame2.unity3d", TORVOVANMoneyBurstSlotGame2BundleVersion);
            while (!familyBundle.ReadyForLoad())
            {
                yield return null;
            }

            torvovanMB2_CreditTotalBetFont_texture = familyBundle.Load<Texture2D>("CreditsTotalBetFont");
            InitCoroutineQueue.Increment();
            yield return null;

            familyBundle.Unload();
            InitCoroutineQueue.EndInitCoroutine();
        }

        public override void InitPhantomFonts()
        {
            base.InitPhantomFonts();

            torvovanDashboardCreditsFont = new PhantomFont(torvovanMB2_CreditTotalBetFont_texture, 1024f, 32f);
            winMeterLargeFont = new PhantomFont(fontWinMeterFontL, 54, 128, 15, 1024, 128);
            torvovanMessageCenterFont = new PhantomFont(torvovanMessageCenterFontTexture, 1024, 96);
        }

        /// <summary>
        /// The dashboard meters: credits, bet, win and the free spins left, and the message line.
        /// </summary>
        public override void InitPhantomTexts()
        {
            base.InitPhantomTexts();

            creditsText = new PhantomText(torvovanDashboardCreditsFont);
            creditsText.SetAnchorPosition(0.3828125f, 0.9236111f);
            creditsText.SetRightAligned();

            betText = new PhantomText(torvovanDashboardCreditsFont);
            betText.SetAnchorPosition(0.6171875f, 0.9236111f);
            betText.SetRightAligned();

            winText = new PhantomText(winMeterLargeFont);
            winText.SetAnchorPosition(0.5f, 0.8472222f);

            freeSpinsRemainingText = new PhantomText(torvovanDashboardCreditsFont);
            freeSpinsRemainingText.SetAnchorPosition(0.5f, 0.0833333f);

            torvovanMessageCenterText = new PhantomText(torvovanMessageCenterFont);
            torvovanMessageCenterText.SetAnchorPosition(0.5f, 0.5833333f);
        }

        /// <summary>
        /// The payboxes and the paylines are drawn from the classic line's textures.
        /// </summary>
        public override void InitPhantomTextures()
        {
            base.InitPhantomTextures();

            torvovanInnerPaybox = new PhantomTexture(torvovanInnerPayboxTexture, 0.140625f, 0.22916667f);
            torvovanOuterPaybox = new PhantomTexture(torvovanOuterPayboxTexture, 0.140625f, 0.22916667f);
            torvovanPaylineSurround = new PhantomTexture(torvovanPaylineSurroundTexture);
        }

        public override void InitPhantomTileMaps()
        {
            base.InitPhantomTileMaps();

            torvovanPaylineAnimationTileMap = new PhantomTileMap(torvovanPaylineAnimation1Texture,
                SlotUtilityFunctions.GetSymbolWidth(m_eSlotType),
                SlotUtilityFunctions.GetSymbolHeight(m_eSlotType),
                128f, 128f, 8, 8, 0, 1024f, 1024f);
            torvovanPaylineAnimationTileMap.AddTexture(torvovanPaylineAnimation2Texture, 8, 4, 1024f, 512f);
        }

        public override void InitAllOtherAssets()
        {
            base.InitAllOtherAssets();

            highlighter = new TORVOVANPaylineHighlighter(torvovanPaylineSurround, m_eSlotType, m_iNumberOfPaylines);
            skittleRenderer = new TORVOVANSkittleRenderer(torvovanSkittles, m_eSlotType, m_iNumberOfPaylines, SlotGame.CONFIG_drawSkittles);
            paylineRenderer = new TORVOVANPaylineRenderer(torvovanPayline, torvovanInnerPaybox, torvovanOuterPaybox, torvovanPaylineAnimationTileMap, m_eSlotType, m_iNumberOfPaylines);
        }

        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();

            PhantomTileMap transitionMessage = GetFreeSpinTransitionMessageTileMap();
            if (transitionMessage != null)
            {
                m_pSpr_FreeSpinTransitionMessage = new PhantomSprite(transitionMessage);
                m_pSpr_FreeSpinTransitionMessage.SetMidPositionXY(0.5f, 0.4f);
                m_pSpr_FreeSpinTransitionMessage.SetFadeLevel(0f);
            }

            PhantomTileMap[] retrigger = GetFreeSpinsRetriggerTileMap();
            if (retrigger != null)
            {
                m_pSpr_Retrigger = new PhantomSprite[retrigger.Length];
                for (int i = 0; i < retrigger.Length; i++)
                {
                    m_pSpr_Retrigger[i] = new PhantomSprite(retrigger[i]);
                    m_pSpr_Retrigger[i].SetMidPositionXY(0.5f, 0.4f);
                    m_pSpr_Retrigger[i].SetFadeLevel(0f);
                }
            }
        }

        public override void InitPostAssetVariables()
        {
            base.InitPostAssetVariables();

            m_pSample_AmbientMusicSamples = GetAmbientMusicSample();
            AmbientMusicFadeIn();
        }

        #region Hooks the games fill in

        /// <summary>
        /// The tile of the free-spin transition message for the current method.
        /// </summary>
        protected virtual int GetFreeSpinTransitionMessageTile()
        {
            return 0;
        }

        protected virtual PhantomTileMap GetFreeSpinTransitionMessageTileMap()
        {
            return null;
        }

        /// <summary>
        /// The retrigger messages, the biggest award first.
        /// </summary>
        protected virtual PhantomTileMap[] GetFreeSpinsRetriggerTileMap()
        {
            return null;
        }

        protected virtual PhantomSample[] GetAmbientMusicSample()
        {
            return null;
        }

        /// <summary>
        /// One sample per bonus symbol landed in a spin, the first bonus reel playing the first.
        /// </summary>
        protected virtual PhantomSample[] GetBonusTriggerLandingSample()
        {
            return null;
        }

        /// <summary>
        /// One sample per count of winning lines in a base game spin, one line playing the first.
        /// </summary>
        protected virtual PhantomSample[] GetWinLineSample()
        {
            return null;
        }

        /// <summary>
        /// The base game's bang-up loops and stingers, one per tier of the win.
        /// </summary>
        protected virtual PhantomSample[] GetBaseGameBangupLoopSample()
        {
            return null;
        }

        protected virtual PhantomSample[] GetBaseGameBangupStingerSample()
        {
            return null;
        }

        protected virtual PhantomSample GetFreeSpinBangupLoopSample()
        {
            return null;
        }

        protected virtual PhantomSample GetFreeSpinBangupStingerSample()
        {
            return null;
        }

        /// <summary>
        /// Loops while the free spins' trigger shows; the end plays as they are left.
        /// </summary>
        protected virtual PhantomSample GetBonusIntroLoopSample()
        {
            return null;
        }

        protected virtual PhantomSample GetBonusEndSample()
        {
            return null;
        }

        /// <summary>
        /// Played with the retrigger message; the bonus intro loop unless the game has its own.
        /// </summary>
        protected virtual PhantomSample GetRetriggerSample()
        {
            return GetBonusIntroLoopSample();
        }

        /// <summary>
        /// Played over a big win in free spins.
        /// </summary>
        protected virtual PhantomSample GetBigWinBonusSample()
        {
            return null;
        }

        protected virtual PhantomSample GetAnticipationSound()
        {
            return null;
        }

        /// <summary>
        /// The symbol tile maps of free spins and of the base game.
        /// </summary>
        protected virtual void ChangeToFreeSpinSymbols()
        {
        }

        protected virtual void ChangeToBaseSymbols()
        {
        }

        #endregion

        #region Ambient music

        protected virtual void AmbientMusicFadeIn()
        {
            if (m_pSample_AmbientMusicSamples != null)
            {
                for (int i = 0; i < m_pSample_AmbientMusicSamples.Length; i++)
                {
                    if (m_pSample_AmbientMusicSamples[i] != null)
                    {
                        m_pSample_AmbientMusicSamples[i].SetFadeIn(100f);
                    }
                }
            }
        }

        protected virtual void AmbientMusicFadeOut()
        {
            if (m_pSample_AmbientMusicSamples != null)
            {
                for (int i = 0; i < m_pSample_AmbientMusicSamples.Length; i++)
                {
                    if (m_pSample_AmbientMusicSamples[i] != null && m_pSample_AmbientMusicSamples[i].IsPlaying())
                    {
                        m_pSample_AmbientMusicSamples[i].SetFadeOut(100f);
                    }
                }
            }
        }

        #endregion

        #region Reels

        public override void PreSpinCleanUp()
        {
            base.PreSpinCleanUp();

            m_iBonusReelsLanded = 0;
        }

        /// <summary>
        /// A reel that lands a bonus symbol stops with the heavier sound and plays its landing
        /// sample; any other reel stops plainly.
        /// </summary>
        public override void HandleReelLandedEvent(int reel, int row)
        {
            base.HandleReelLandedEvent(reel, row);

            if (GetNumberOfSymbolsOnReel(reel, GetBonusSymbol(), false) > 0)
            {
                reelstopchunk.Play();
                PlayBonusLandSound(reel);
            }
            else
            {
                reelstop.Play();
            }
        }

        /// <summary>
        /// Plays the landing sample of the count of bonus reels landed so far in this spin.
        /// </summary>
        public virtual void PlayBonusLandSound(int reel)
        {
            m_iBonusReelsLanded++;

            PhantomSample[] samples = GetBonusTriggerLandingSample();
            if (samples != null && samples.Length > 0)
            {
                PhantomSample sample = samples[Math.Min(m_iBonusReelsLanded, samples.Length) - 1];
                if (sample != null)
                {
                    sample.Play();
                }
            }
        }

        public override void DoReelAnticipation(int reel)
        {
            if (anticipationSound == null)
            {
                anticipationSound = GetAnticipationSound();
            }

            base.DoReelAnticipation(reel);
        }

        #endregion

        #region Payouts

        /// <summary>
        /// The bang-up loop of the win's tier (free spins have their own), with the stinger that
        /// ends it. A base game win also plays the win-line sample of its count of lines.
        /// </summary>
        public override void PlayPayingOutSound()
        {
            if (m_bDoingFreeSpins)
            {
                m_pSample_CurrentBangupLoop = GetFreeSpinBangupLoopSample();
                m_pSample_CurrentBangupStinger = GetFreeSpinBangupStingerSample();
            }
            else
            {
                m_pSample_CurrentBangupLoop = GetBangupTierSample(GetBaseGameBangupLoopSample());
                m_pSample_CurrentBangupStinger = GetBangupTierSample(GetBaseGameBangupStingerSample());
                PlayWinLineSample();
            }

            if (m_pSample_CurrentBangupLoop == null)
            {
                base.PlayPayingOutSound();
                return;
            }

            m_pSample_CurrentBangupLoop.Loop();
        }

        public override void StopCreditCounterLoop()
        {
            base.StopCreditCounterLoop();

            if (m_pSample_CurrentBangupLoop != null && m_pSample_CurrentBangupLoop.IsPlaying())
            {
                m_pSample_CurrentBangupLoop.Stop();
                if (m_pSample_CurrentBangupStinger != null)
                {
                    m_pSample_CurrentBangupStinger.Play();
                }
            }
            m_pSample_CurrentBangupLoop = null;
            m_pSample_CurrentBangupStinger = null;
        }

        protected void PlayWinLineSample()
        {
            PhantomSample[] samples = GetWinLineSample();
            if (samples == null || samples.Length == 0 || currentWinningLines.Size() == 0)
            {
                return;
            }

            PhantomSample sample = samples[Math.Min(currentWinningLines.Size(), samples.Length) - 1];
            if (sample != null)
            {
                sample.Play();
            }
        }

        protected PhantomSample GetBangupTierSample(PhantomSample[] samples)
        {
            if (samples == null || samples.Length == 0)
            {
                return null;
            }

            long bet = Math.Max(1L, GetTotalBetAmount());
            long tier = GetTotalWinAmount() / (bet * BANGUP_TIER_BET_MULTIPLE);
            return samples[(int)Math.Min(tier, samples.Length - 1)];
        }

        public override void BigWinHelperMethod()
        {
            base.BigWinHelperMethod();

            PhantomSample sample = GetBigWinBonusSample();
            if (m_bDoingFreeSpins && sample != null && !sample.IsPlaying())
            {
                sample.Play();
            }
        }

        #endregion

        #region Free spins

        /// <summary>
        /// Three or more bonus symbols anywhere start free spins: the method grows with the count
        /// of bonus symbols, and the math model gives the number of spins. In free spins they
        /// retrigger more spins instead.
        /// </summary>
        protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            base.AddPrePayBonusRoundsToQueue(theQueue);

            int iBonusSymbols = GetTotalNumberOfSymbolsOnReels(GetBonusSymbol());
            if (iBonusSymbols < BONUS_SYMBOLS_TO_TRIGGER)
            {
                return;
            }

            if (!m_bDoingFreeSpins)
            {
                SetFreeSpinWinOffset();

                BonusInformation freeSpins = new BonusInformation();
                freeSpins.eTaskType = BonusRoundTasks.FREE_SPINS;
                freeSpins.iUniqueID = Math.Min(iBonusSymbols - BONUS_SYMBOLS_TO_TRIGGER, FREE_SPINS_METHOD_COUNT - 1);
                freeSpins.fTimeToShowTriggered = bInstaSpinsEnabled ? 10.0f : 3000.0f;
                freeSpins.m_bUsePayoutTaskQueue = true;
                freeSpins.bHideHUDItems = false;
                freeSpins.bNeedsToShowPaylineInfo = false;
                freeSpins.iFreeSpinCount = GetNumberOfInitialFreeSpins(iBonusSymbols);

                freeSpins.line.winningSymbolCount = iBonusSymbols;
                freeSpins.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                for (int reel = 0; reel < GAME_REEL_COUNT; reel++)
                {
                    if (GetNumberOfSymbolsOnReel(reel, GetBonusSymbol(), false) > 0)
                    {
                        freeSpins.line.AddSymbolOfInterest(reel, GetSymbolRowOnReel(reel, GetBonusSymbol()));
                    }
                }
                freeSpins.line.AddWinningSymbol(GetBonusSymbol());
                freeSpins.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);

                AddBonusToQueue(freeSpins, theQueue);
            }
            else
            {
                m_iRetriggerFreeSpins = GetNumberOfRetriggerFreeSpins(iBonusSymbols);
                m_iNumberOfFreeSpins += m_iRetriggerFreeSpins;

                BonusInformation retrigger = new BonusInformation();
                retrigger.eTaskType = BonusRoundTasks.BONUS;
                retrigger.iUniqueID = FREE_SPINS_RETRIGGER_ID;
                retrigger.fTimeToShowTriggered = 0.0f;
                retrigger.fTimeToTransitionOutOf = 0.0f;
                retrigger.m_bUsePayoutTaskQueue = false;
                retrigger.bHideHUDItems = false;
                retrigger.bNeedsToShowPaylineInfo = false;

                AddBonusToQueue(retrigger, theQueue);
            }
        }

        /// <summary>
        /// The free spins of each method: three bonus symbols give 5 spins, four give 10 and five
        /// give 20. A game with other awards overrides these.
        /// </summary>
        protected virtual int GetNumberOfInitialFreeSpins(int iBonusSymbols)
        {
            return FREE_SPINS_AWARDED[Math.Min(iBonusSymbols - BONUS_SYMBOLS_TO_TRIGGER, FREE_SPINS_METHOD_COUNT - 1)];
        }

        /// <summary>
        /// A retrigger of three bonus symbols adds 5 spins, of four or more 20.
        /// </summary>
        protected virtual int GetNumberOfRetriggerFreeSpins(int iBonusSymbols)
        {
            return iBonusSymbols > BONUS_SYMBOLS_TO_TRIGGER ? 20 : 5;
        }

        public override void InitFreeSpinsTriggered()
        {
            base.InitFreeSpinsTriggered();

            iCurrentFreeSpinMethod = GetCurrentBonusID();
            AmbientMusicFadeOut();

            PhantomSample intro = GetBonusIntroLoopSample();
            if (intro != null)
            {
                intro.Loop();
            }

            if (m_pSpr_FreeSpinTransitionMessage != null)
            {
                float fTimeMS = PhantomUtil.PhantomGetTimeMS();
                m_pSpr_FreeSpinTransitionMessage.SetCurrentTile(GetFreeSpinTransitionMessageTile());
                m_pSpr_FreeSpinTransitionMessage.QueueFade(fTimeMS, 0f, 1f, 250f);
                m_pSpr_FreeSpinTransitionMessage.QueueFade(fTimeMS + m_CurrentBonusStack.Last().fTimeToShowTriggered, 1f, 0f, 250f);
            }
        }

        /// <summary>
        /// As the free spins start, the intro loop stops and the free-spin symbols come in.
        /// </summary>
        public override void UpdateFreeSpinsTriggeredState()
        {
            bool bWasDoingFreeSpins = m_bDoingFreeSpins;

            base.UpdateFreeSpinsTriggeredState();

            if (m_bDoingFreeSpins && !bWasDoingFreeSpins)
            {
                PhantomSample intro = GetBonusIntroLoopSample();
                if (intro != null)
                {
                    intro.Stop();
                }
                ChangeToFreeSpinSymbols();
            }
        }

        /// <summary>
        /// A retrigger shows its message (the biggest one for an award of at least its count) with
        /// its sound; the payouts go on once it has faded.
        /// </summary>
        public override void InitBonus()
        {
            base.InitBonus();

            if (GetCurrentBonusID() != FREE_SPINS_RETRIGGER_ID)
            {
                return;
            }

            PhantomSample sample = GetRetriggerSample();
            if (sample != null)
            {
                sample.Play();
            }

            m_pSpr_ShownRetrigger = null;
            if (m_pSpr_Retrigger != null && m_pSpr_Retrigger.Length > 0)
            {
                m_pSpr_ShownRetrigger = m_pSpr_Retrigger[m_iRetriggerFreeSpins >= 20 || m_pSpr_Retrigger.Length == 1 ? 0 : 1];
                float fTimeMS = PhantomUtil.PhantomGetTimeMS();
                m_pSpr_ShownRetrigger.SetCurrentTile(0);
                m_pSpr_ShownRetrigger.QueueFade(fTimeMS, 0f, 1f, 250f);
                m_pSpr_ShownRetrigger.QueueFade(fTimeMS + (bInstaSpinsEnabled ? 10f : 2000f), 1f, 0f, 250f);
            }
        }

        public override void UpdateBonus()
        {
            base.UpdateBonus();

            if (GetCurrentBonusID() == FREE_SPINS_RETRIGGER_ID && (m_pSpr_ShownRetrigger == null || m_pSpr_ShownRetrigger.ActionsComplete()))
            {
                m_pSpr_ShownRetrigger = null;
                CheckPayoutStatus();
            }
        }

        public override void TransitionOutOfFreeSpins()
        {
            base.TransitionOutOfFreeSpins();

            ChangeToBaseSymbols();

            PhantomSample end = GetBonusEndSample();
            if (end != null)
            {
                end.Play();
            }
            AmbientMusicFadeIn();
        }

        #endregion

        #region Drawing

        public override void UpdateGameOverlayLayer()
        {
            base.UpdateGameOverlayLayer();

            if (m_pSpr_FreeSpinTransitionMessage != null)
            {
                m_pSpr_FreeSpinTransitionMessage.Update();
            }
            if (m_pSpr_ShownRetrigger != null)
            {
                m_pSpr_ShownRetrigger.Update();
            }
        }

        public override void RenderGameOverlay()
        {
            base.RenderGameOverlay();

            if (m_pSpr_FreeSpinTransitionMessage != null)
            {
                m_pSpr_FreeSpinTransitionMessage.Draw();
            }
            if (m_pSpr_ShownRetrigger != null)
            {
                m_pSpr_ShownRetrigger.Draw();
            }
        }

        #endregion
    }
}
