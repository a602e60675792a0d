/*
 * Runs the game-in-game bonus for a five-reel slot. For each triggering symbol, in list order, it
 * slides in a pay chart, blinks a payline, spins that reel's small reel set, counts up any win and
 * slides the chart back out. InitBonus places the per-reel sprites and sets the progressive
 * amounts. After that, the owner calls Update and Draw every frame and calls UpdateBonus to
 * advance an integer substate. Each substate waits on a dummy timer sprite, and the owner must
 * call SpinCompleteGIG when a GIG's reels stop. With insta-spins on, sounds, fades and timers are
 * skipped.
 */
using RENNOTIA.Foundation.Slot;
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.HotShotProgressiveWinterWonderland
{
    public class HotShotProgressiveWinterWonderlandGIGBonus
    {
        private const float _FLOAT0 = 0f;
        private const float _FLOAT1 = 1f;
        private const float _FLOAT_HALF = 0.5f;
        /// <summary>
        /// Milliseconds the pay chart takes to slide in or out; UpdateBonus writes the same 1500 as
        /// a literal.
        /// </summary>
        private const float _PAY_MOVE_DURATION = 1500f;
        /// <summary>
        /// Milliseconds between successive fades in BlinkPayline.
        /// </summary>
        private const float _BLINK = 250f;
        /// <summary>
        /// Normalised screen centre, used as the creation point of the sprites and as the spot the
        /// pay chart slides to.
        /// </summary>
        private PhantomPoint _CENTER = new PhantomPoint(0.5f, 0.5f);
        /// <summary>
        /// iSubstate takes these values, but UpdateBonus switches on the bare numbers. Value 3 has
        /// no case there, so the machine idles until SpinCompleteGIG moves it to 4 or 5.
        /// </summary>
        private const int STATE_INITIAL = 0;
        private const int STATE_PLAY_INTRO = 1;
        private const int STATE_SPIN_REEL = 2;
        private const int STATE_WAIT_REEL_STOP = 3;
        private const int STATE_DO_COUNTUP = 4;
        private const int STATE_PLAY_OUTRO = 5;
        private const int STATE_PAY_AND_LEAVE = 6;
        private const int STATE_LIMBO = 7;

        /// <summary>
        /// UpdateBonus puts the fire particle sprite into layer 0 of the active pay chart's
        /// composition.
        /// </summary>
        private const int LAYERS_GIG_Pays_Attach = 0;

        /// <summary>
        /// Layer in each win box composition that is replaced by that reel's win text sprite.
        /// </summary>
        private const int LAYERS_SYM_B0_Reels_Win_CEL_GIG_MeterWin_FontRect = 1;

        /// <summary>
        /// Layers in the pay chart compositions that receive the progressive amount text; the
        /// constructor picks one per reel index.
        /// </summary>
        private const int LAYERS_GIG_Pays_Blazing_GamePAY_MainTallyFontBox_Rect = 25;

        private const int LAYERS_GIG_Pays_DiamondLine_GamePAY_MainTallyFontBox_Rect = 31;

        private const int LAYERS_GIG_Pays_DoubleJackpot_GamePAY_MainTallyFontBox_Rect = 30;

        private const int LAYERS_GIG_Pays_TripleJackpot_GamePAY_MainTallyFontBox_Rect = 35;

        private const int LAYERS_GIG_Pays_BlazingSevenTimes_GamePAY_MainTallyFontBox_Rect = 31;

        /// <summary>
        /// Never drawn. UpdateBonus only advances once this sprite's queued actions are complete,
        /// so queuing a dummy action that ends later holds the current substate until that time.
        /// </summary>
        private PhantomSprite pSprite_DummyTimer = new PhantomSprite();

        private PhantomSprite pSprite_PayFire;

        /// <summary>
        /// This array and the per-reel arrays below have five entries, indexed by the reel of the
        /// triggering symbol.
        /// </summary>
        private PhantomSprite[] pSprite_GIG_Frame;

        private PhantomSprite[] pSprite_GIG_Logos;

        private PhantomSprite[] pSprite_GIG_Pays;

        private PhantomSprite[] pSprite_GIG_PaysProgWin;

        private PhantomSprite[] pSprite_GIG_WinBox;

        private PhantomSprite[] pSprite_GIG_WinTxt;

        private PhantomSprite[] pSprite_Payline;

        /// <summary>
        /// Nine value texts shared by all five pay charts. Each chart's composition holds the first
        /// N of them, and SetPayChartAmounts rewrites them for whichever chart is active.
        /// </summary>
        private PhantomSprite[] pSprite_GIG_PayAmounts;

        private PhantomSprite[] pSprite_GIG_Statics;

        /// <summary>
        /// One counter per reel that drives that reel's win text; Update ticks all five.
        /// </summary>
        private CreditAccumulator[] pAccum_WinTxt;

        /// <summary>
        /// Length of the run of reels, starting at reel 0, that landed the active GIG's highest
        /// paying symbol; it picks which landing sound plays.
        /// </summary>
        private int iNumHighGIGLanded;

        /// <summary>
        /// Per GIG index, the symbol image index that HandleGigReelLanded treats as the highest
        /// paying symbol.
        /// </summary>
        private int[] iHighestPayingGIGSymbol;

        private int iSubstate;

        /// <summary>
        /// Per GIG index, the bet multipliers shown on its pay chart, in the same order as that
        /// chart's layer list in InitPayChartWinAmounts.
        /// </summary>
        private int[][] iPaychartMultipliers;

        /// <summary>
        /// The same list object that was passed to InitBonus. UpdateBonus removes entries from its
        /// front as it plays each GIG, so the caller's list ends up empty.
        /// </summary>
        private List<HydraSymbol> hydraSymbols_GIGsymbols;

        /// <summary>
        /// Flags the reels whose GIG paid during this bonus; ShowWinBox reads them.
        /// </summary>
        private bool[] bReelsWon;

        private long lBetAmount;

        /// <summary>
        /// Win from the latest GIG spin, set in SpinCompleteGIG and counted up in substate 4.
        /// </summary>
        private long lReelWinAmount;

        /// <summary>
        /// Progressive amount per reel in pennies, equal to that reel's meter multiplier times the
        /// bet.
        /// </summary>
        private long[] lProgWinAmount;

        private PhantomRect pRect_ReelFrame;

        /// <summary>
        /// Rest point of the pay charts between GIGs; they slide from it and back to it, and Draw
        /// clips them to the reel frame.
        /// </summary>
        private PhantomPoint pPoint_PaysOffScreen;

        private PhantomSample[] pSample_GIG;

        private PhantomSample[] pSample_GIG_VoiceOver;

        private PhantomSprite pSprite_SoundController;

        private bool bInstaSpinsEnabled;

        /// <summary>
        /// One GIG reel set per main reel. It must be set through GIG_Reels before InitBonus, as
        /// must ProgMeterMultipers and Rect_SymSize. SlotCelebrationManager is needed later, by the
        /// countup step.
        /// </summary>
        private NewGameInGame[] mGIG_Reels;

        /// <summary>
        /// Sum of all GIG wins since the last InitBonus.
        /// </summary>
        private long lTotalWinAmount;

        private long[] lProgMeterMultipers;

        private HotShotProgressiveWinterWonderlandSlotCelebrations pSlotCelebrationManager;

        private PhantomRect pRect_SymSize;

        /// <summary>
        /// While this is true, substate 2 shows the GIG without spinning it and stays at 2, so the
        /// spin starts on a later update once the flag is cleared.
        /// </summary>
        private bool _pausedBetweenSpin;

        private bool bCheatShowGIGs;

        /// <summary>
        /// Reel index of the GIG being played, or -1 before the first one is taken.
        /// </summary>
        private int _iCurrentActiveGIG = -1;

        public int iCurrentActiveGIG
        {
            get
            {
                return this._iCurrentActiveGIG;
            }
        }

        public NewGameInGame[] GIG_Reels
        {
            set
            {
                mGIG_Reels = value;
            }
        }

        public long TotalWinAmount
        {
            get
            {
                return this.lTotalWinAmount;
            }
        }

        public long[] ProgMeterMultipers
        {
            set
            {
                this.lProgMeterMultipers = value;
            }
        }

        public HotShotProgressiveWinterWonderlandSlotCelebrations SlotCelebrationManager
        {
            set
            {
                this.pSlotCelebrationManager = value;
            }
        }

        public PhantomRect Rect_SymSize
        {
            set
            {
                this.pRect_SymSize = value;
            }
        }

        public bool pausedBetweenSpin
        {
            set
            {
                this._pausedBetweenSpin = value;
            }
        }

        public bool CheatShowGIGs
        {
            set
            {
                this.bCheatShowGIGs = value;
            }
        }

        /// <summary>
        /// Builds five of each per-reel sprite. The frame and win box compositions go through Clone
        /// for every index. Logos, pays and statics take one array entry per index, so those arrays
        /// need at least five entries. Pay charts start parked at their rest point, and the pay
        /// tables are built last, after the nine shared amount sprites exist.
        /// </summary>
        public HotShotProgressiveWinterWonderlandGIGBonus(AnimatingAEComposition aeFrame, AnimatingAEComposition[] aeLogos, AnimatingAEComposition[] aePays, AnimatingAEComposition aeWinBox, PhantomFont fontWin, PhantomFont fontProg, PhantomRect rectReelFrame, PhantomTexture texPayline, PhantomTexture texPaylineDiamond, PhantomSample[] sample_GIG, PhantomSample[] sample_GIG_VoiceOver, bool bInstaSpinsEnabledIn, float textWidthWin, float textWidthPayProg, float textWidthPayRegular, NewPhantomParticleSystem particleFire, PhantomTexture[] texGigStatics)
        {
            // Layer per reel index that holds the progressive text; index 4 uses the same layer
            // number as index 1.
            int[] layers_Pay_Progs = new int[]{
                LAYERS_GIG_Pays_Blazing_GamePAY_MainTallyFontBox_Rect,
                LAYERS_GIG_Pays_DiamondLine_GamePAY_MainTallyFontBox_Rect,
                LAYERS_GIG_Pays_DoubleJackpot_GamePAY_MainTallyFontBox_Rect,
                LAYERS_GIG_Pays_TripleJackpot_GamePAY_MainTallyFontBox_Rect,
                LAYERS_GIG_Pays_DiamondLine_GamePAY_MainTallyFontBox_Rect
            };
            bInstaSpinsEnabled = bInstaSpinsEnabledIn;
            pRect_ReelFrame = rectReelFrame;
            // Worked example: with a reel frame height of 0.6, the rest point is (0.5, 1.1).
            pPoint_PaysOffScreen = new PhantomPoint(0.5f, 0.5f + pRect_ReelFrame.h);
            pSprite_GIG_Frame = new PhantomSprite[5];
            pSprite_GIG_Logos = new PhantomSprite[5];
            pSprite_GIG_Pays = new PhantomSprite[5];
            pSprite_GIG_PaysProgWin = new PhantomSprite[5];
            pSprite_GIG_WinBox = new PhantomSprite[5];
            pSprite_GIG_WinTxt = new PhantomSprite[5];
            pSprite_Payline = new PhantomSprite[5];
            pSprite_GIG_Statics = new PhantomSprite[5];
            pAccum_WinTxt = new CreditAccumulator[5];
            for (int i = 0; i < 5; i++)
            {
                pSprite_GIG_Frame[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite(aeFrame.Clone() as AnimatingAEComposition, _CENTER, 0f);
                pSprite_GIG_Logos[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite(aeLogos[i], _CENTER, 0f);
                pSprite_GIG_Pays[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite(aePays[i], _CENTER, 0f);
                pSprite_GIG_WinBox[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite(aeWinBox.Clone() as AnimatingAEComposition, _CENTER, 0f);
                pSprite_GIG_WinTxt[i] = PhantomSpriteFactory.CreateFontSprite(fontWin, default(PhantomPoint), 1f, string.Empty, 1f);
                pSprite_GIG_WinTxt[i].SetDrawWithinWidth(textWidthWin);
                pSprite_GIG_PaysProgWin[i] = PhantomSpriteFactory.CreateFontSprite(fontProg, default(PhantomPoint), 1f, string.Empty, 1f);
                pSprite_GIG_PaysProgWin[i].SetDrawWithinWidth(textWidthPayProg);
                // The win text lives inside the win box composition and the progressive text
                // inside the pay chart, so Draw never draws these text sprites on their own.
                pSprite_GIG_WinBox[i].GetAEComp().ReplaceLayerWithPhantomSprite(LAYERS_SYM_B0_Reels_Win_CEL_GIG_MeterWin_FontRect, pSprite_GIG_WinTxt[i], false);
                pSprite_GIG_Pays[i].GetAEComp().ReplaceLayerWithPhantomSprite(layers_Pay_Progs[i], pSprite_GIG_PaysProgWin[i], false);
                pSprite_GIG_Pays[i].SetMidPosition(pPoint_PaysOffScreen);
                pAccum_WinTxt[i] = new CreditAccumulator(pSprite_GIG_WinTxt[i]);
                pAccum_WinTxt[i].SetUsesAbbreviatedMoneyString(true);
                // Reel 1's payline uses the diamond texture, and the others share the plain one.
                pSprite_Payline[i] = PhantomSpriteFactory.CreateTextureSprite((i == 1) ? texPaylineDiamond : texPayline, _CENTER, 0f);
                pSprite_GIG_Statics[i] = PhantomSpriteFactory.CreateTextureSprite(texGigStatics[i], _CENTER, 0f);
            }
            lProgWinAmount = new long[5];
            // Nine matches the longest pay table, chart 1.
            pSprite_GIG_PayAmounts = new PhantomSprite[9];
            for (int i = 0; i < pSprite_GIG_PayAmounts.Length; i++)
            {
                pSprite_GIG_PayAmounts[i] = PhantomSpriteFactory.CreateFontSprite(fontWin, default(PhantomPoint), 1f, string.Empty, 1f);
                pSprite_GIG_PayAmounts[i].SetDrawWithinWidth(textWidthPayRegular);
            }
            // This must come after the amount sprites above, because it embeds them in each pay
            // chart.
            InitPayChartWinAmounts();
            pSample_GIG = sample_GIG;
            pSample_GIG_VoiceOver = sample_GIG_VoiceOver;
            pSprite_SoundController = new PhantomSprite();
            iHighestPayingGIGSymbol = new int[]{
                15,
                21,
                30,
                37,
                44
            };
            pSprite_PayFire = PhantomSpriteFactory.CreateParticleSprite(particleFire, _CENTER, 1f, true, true);
        }

        /// <summary>
        /// Prepares a bonus from the triggering symbols and the bet in pennies. It resets the
        /// substate to 0 and clears the wins. For each symbol it places that reel's sprites and GIG
        /// reel set at the symbol and computes the progressive win. UpdateBonus later consumes the
        /// list, so it must hold at least one symbol.
        /// </summary>
        public void InitBonus(List<HydraSymbol> hydraSymbols, long betAmount)
        {
            lBetAmount = betAmount;
            iSubstate = 0;
            _iCurrentActiveGIG = -1;
            lTotalWinAmount = 0L;
            bReelsWon = new bool[5];
            hydraSymbols_GIGsymbols = hydraSymbols;
            for (int i = 0; i < hydraSymbols_GIGsymbols.Count; i++)
            {
                PhantomPoint midPosition = hydraSymbols_GIGsymbols[i].GetMidPosition();
                // The payline and GIG reels are centred half a symbol height away in y from the
                // symbol's middle.
                PhantomPoint point = new PhantomPoint(midPosition.x, midPosition.y - pRect_SymSize.h * 0.5f);
                int reel = hydraSymbols_GIGsymbols[i].SymbolPosition.reel;
                if (!bInstaSpinsEnabled)
                {
                    pSprite_GIG_Frame[reel].SetMidPosition(midPosition);
                    pSprite_GIG_Logos[reel].SetMidPosition(midPosition);
                    pSprite_GIG_WinBox[reel].SetMidPosition(midPosition);
                    pSprite_Payline[reel].SetMidPosition(point);
                    mGIG_Reels[reel].RepositionWithCenter(point);
                    pSprite_GIG_Statics[reel].SetMidPosition(midPosition);
                    pSprite_GIG_Statics[reel].SetFadeLevel(1f);
                }
                // Worked example: a multiplier of 50 and a bet of 100 pennies give 5000 pennies.
                // This is computed even with insta-spins, where only the text is skipped.
                lProgWinAmount[reel] = lProgMeterMultipers[reel] * lBetAmount;
                if (!bInstaSpinsEnabled)
                {
                    // The lBetAmount >= 100 argument switches the money format once the bet
                    // reaches 100 pennies.
                    pSprite_GIG_PaysProgWin[reel].SetText(HydraUtil.GetMoneyStringFromPennies(lProgWinAmount[reel], true, lBetAmount >= 100L, false, 1));
                }
            }
            // Clears all five win counters, including those of reels without a GIG.
            foreach (var accumulator in pAccum_WinTxt)
            {
                accumulator.Reset();
            }
            ResetGIGReelStops();
            if (bCheatShowGIGs)
            {
                // The cheat shows every triggered GIG at once instead of one at a time.
                ShowGIGCheat();
            }
        }

        private void ShowGIGCheat()
        {
            for (int i = 0; i < hydraSymbols_GIGsymbols.Count; i++)
            {
                int reel = hydraSymbols_GIGsymbols[i].SymbolPosition.reel;
                ShowGIG(reel);
            }
        }

        /// <summary>
        /// Reveals a GIG only while its reel set is hidden, so repeat calls do nothing. It hides
        /// the static image, queues reel activation (a tiny delay with insta-spins, zero otherwise)
        /// and fades in the frame and logo.
        /// </summary>
        private void ShowGIG(int gigID)
        {
            if (!mGIG_Reels[gigID].ReelSetForGameInGame.GetIsVisible())
            {
                pSprite_GIG_Statics[gigID].SetFadeLevel(0f);
                mGIG_Reels[gigID].QueueActivation(bInstaSpinsEnabled ? 0.0001f : 0f);
                pSprite_GIG_Frame[gigID].SetFadeLevel(1f);
                pSprite_GIG_Logos[gigID].SetFadeLevel(1f);
            }
        }

        /// <summary>
        /// Puts every reel of every GIG reel set at stop position 20, so each bonus starts from the
        /// same strip position.
        /// </summary>
        private void ResetGIGReelStops()
        {
            for (int i = 0; i < mGIG_Reels.Length; i++)
            {
                for (int j = 0; j < mGIG_Reels[i].ReelSetForGameInGame.GetNumberOfReels(); j++)
                {
                    mGIG_Reels[i].ReelSetForGameInGame.GetReel(j).SetReelPosition(20);
                }
            }
        }

        /// <summary>
        /// Called for each landed GIG reel. It counts a run of the active GIG's top symbol from
        /// reel 0 and always returns 1000. A reel counts only when its ID equals the run so far, so
        /// a gap ends the run. Worked example for GIG 0: reels 0 and 1 show 15 at image index 2,
        /// giving runs of 1 and 2 and samples 4 and 5. Reel 2 misses, so when reel 3 shows 15, its
        /// ID of 3 no longer equals the run of 2 and it adds nothing.
        /// </summary>
        public float HandleGigReelLanded(HydraSlotReel hSlotReel)
        {
            int iD = hSlotReel.GetSlotReelID();
            // For GIG 1, reel 1 after one hit must instead show the symbol at image indexes 1 and
            // 3, and the index 2 test below is not tried.
            if ((_iCurrentActiveGIG == 1) && iD == 1 && iNumHighGIGLanded == 1)
            {
                if ((hSlotReel.GetSymbolImageIndex(1) == iHighestPayingGIGSymbol[_iCurrentActiveGIG]) &&
                    hSlotReel.GetSymbolImageIndex(3) == iHighestPayingGIGSymbol[_iCurrentActiveGIG])
                {
                    iNumHighGIGLanded++;
                    PlayHighestGIGLandingSound(iNumHighGIGLanded);
                }
            }
            else if ((hSlotReel.GetSymbolImageIndex(2) == iHighestPayingGIGSymbol[_iCurrentActiveGIG]) &&
                     (iD == iNumHighGIGLanded))
            {
                iNumHighGIGLanded++;
                PlayHighestGIGLandingSound(iNumHighGIGLanded);
            }
            return 1000f;
        }

        /// <summary>
        /// Plays samples 4, 5 and 6 for runs of one, two and three; longer runs play nothing.
        /// </summary>
        private void PlayHighestGIGLandingSound(int numSymLanded)
        {
            if (numSymLanded == 1)
            {
                this.pSample_GIG[4].Play();
            }
            else if (numSymLanded == 2)
            {
                this.pSample_GIG[5].Play();
            }
            else if (numSymLanded == 3)
            {
                this.pSample_GIG[6].Play();
            }
        }

        /// <summary>
        /// UpdateBonus has no case for substate 3, so the owner must call this when the active
        /// GIG's reels stop. It stops the spin loop (sample 9) and reads the win. It then goes to
        /// the countup (4) when the spin pays, or straight to removing the chart (5) otherwise.
        /// </summary>
        public void SpinCompleteGIG()
        {
            pSample_GIG[9].Stop();
            lReelWinAmount = (mGIG_Reels[_iCurrentActiveGIG].CalculateAndGetWinnings());
            if (lReelWinAmount > 0L)
            {
                bReelsWon[_iCurrentActiveGIG] = true;
                lTotalWinAmount += lReelWinAmount;
                iSubstate = 4;
            }
            else
            {
                iSubstate = 5;
            }
        }

        /// <summary>
        /// Advances the bonus by one step per call while the dummy timer is idle. Each case does
        /// its work, may queue a later timer end and sets the next substate. Per GIG the flow runs
        /// 1 (pick and present the chart), 2 (spin), 3 (wait), 4 (count up) and 5 (remove the
        /// chart). It then returns to 1, or moves through 6 to 7 once the list is empty.
        /// </summary>
        public void UpdateBonus()
        {
            // Cases add to curTime to schedule later actions relative to this moment.
            float curTime = PhantomUtil.PhantomGetTimeMS();
            if (pSprite_DummyTimer.ActionsComplete())
            {
                switch (iSubstate)
                {
                    case 0:
                        // The intro sound plays first, and the timer holds substate 1 until the
                        // sound ends.
                        if (!this.bInstaSpinsEnabled)
                        {
                            this.pSample_GIG[0].Play();
                            curTime = curTime + pSample_GIG[0].GetSampleLength();
                            pSprite_DummyTimer.QueueDummyAction(curTime, 0f);
                        }
                        this.iSubstate = 1;
                        break;
                    case 1:
                        // The background loop (sample 1) starts with the first GIG and is not
                        // restarted for later ones.
                        if (!this.bInstaSpinsEnabled && !this.pSample_GIG[1].IsPlaying())
                        {
                            this.pSample_GIG[1].Loop();
                        }
                        // Takes GIGs in list order and removes each one from the caller's list.
                        HydraSymbol hydraSymbol = this.hydraSymbols_GIGsymbols[0];
                        this.hydraSymbols_GIGsymbols.RemoveAt(0);
                        this._iCurrentActiveGIG = hydraSymbol.SymbolPosition.reel;
                        this.SetPayChartAmounts(this._iCurrentActiveGIG);
                        if (!this.bInstaSpinsEnabled)
                        {
                            this.pSample_GIG[3].Play();
                            this.pSprite_GIG_Pays[this._iCurrentActiveGIG].SetFadeLevel(1f);
                            // Slides the chart in over 1500 ms and fills its layer 0 with the fire
                            // particles; the payline blink starts once the slide ends.
                            this.pSprite_GIG_Pays[this._iCurrentActiveGIG].QueueMoveFromCurrentPosition(curTime, this._CENTER, 1500f);
                            this.pSprite_PayFire.QueueStartAnimation(curTime);
                            this.pSprite_GIG_Pays[this._iCurrentActiveGIG].GetAEComp().ReplaceLayerWithPhantomSprite(0, this.pSprite_PayFire, false);
                            curTime += 1500f;
                        }
                        // Without insta-spins, the 1500 ms slide plus the 1000 ms blink means
                        // substate 2 starts 2500 ms later.
                        curTime += this.BlinkPayline(this.pSprite_Payline[this._iCurrentActiveGIG], curTime);
                        if (!this.bInstaSpinsEnabled)
                        {
                            this.pSprite_DummyTimer.QueueDummyAction(curTime, 0f);
                        }
                        this.iSubstate = 2;
                        break;
                    case 2:
                        if (!this.bInstaSpinsEnabled)
                        {
                            this.pSample_GIG_VoiceOver[this._iCurrentActiveGIG].Play();
                        }
                        this.pSprite_PayFire.StopAnimation();
                        // Reset before the spin so HandleGigReelLanded counts from reel 0.
                        this.iNumHighGIGLanded = 0;
                        this.ShowGIG(this._iCurrentActiveGIG);
                        if (!this._pausedBetweenSpin)
                        {
                            this.mGIG_Reels[this._iCurrentActiveGIG].Spin(500f);
                            if (!this.bInstaSpinsEnabled)
                            {
                                this.pSample_GIG[9].Play();
                                this.pSprite_DummyTimer.QueueDummyAction(curTime, 0f);
                                this.iSubstate = 3;
                            }
                        }
                        break;
                    case 4:
                        // The celebration manager sets the countup length from the bet and the
                        // win. The counter, loop sample 7 and the timer all span that length, and
                        // sample 8 plays when it ends.
                        float value = this.pSlotCelebrationManager.GetCountupDurationPublic(this.lBetAmount, this.lReelWinAmount);
                        if (!this.bInstaSpinsEnabled)
                        {
                            this.pSprite_GIG_WinBox[this._iCurrentActiveGIG].SetFadeLevel(1f);
                        }
                        this.pAccum_WinTxt[this._iCurrentActiveGIG].Add(this.lReelWinAmount, value, curTime);
                        if (!this.bInstaSpinsEnabled)
                        {
                            this.pSprite_SoundController.QueuePlaySound(curTime, this.pSample_GIG[7]);
                            curTime += value;
                            this.pSprite_SoundController.QueueStopSound(curTime, this.pSample_GIG[7]);
                            this.pSprite_SoundController.QueuePlaySound(curTime, this.pSample_GIG[8]);
                            this.pSprite_DummyTimer.QueueDummyAction(curTime, 0f);
                        }
                        this.iSubstate = 5;
                        break;
                    case 5:
                        if (!this.bInstaSpinsEnabled)
                        {
                            // Slides the chart back out over 1500 ms, fades it at the end, and
                            // waits 2000 ms in total before the next GIG or the wrap-up.
                            this.pSprite_GIG_Pays[this._iCurrentActiveGIG].QueueMoveFromCurrentPosition(curTime, this.pPoint_PaysOffScreen, 1500f);
                            this.pSprite_GIG_Pays[this._iCurrentActiveGIG].QueueFade(curTime + 1500f, 1f, 0f, 0f);
                            curTime += 2000f;
                            this.pSprite_DummyTimer.QueueDummyAction(curTime, 0f);
                        }
                        // Moves on to the next GIG if any remain, otherwise to the wrap-up.
                        this.iSubstate = ((this.hydraSymbols_GIGsymbols.Count == 0) ? 6 : 1);
                        break;
                    case 6:
                        if (!this.bInstaSpinsEnabled)
                        {
                            this.pSample_GIG[1].Stop();
                            this.pSample_GIG[2].Play();
                        }
                        // Visible GIG reel sets are deactivated here but stay visible until Reset
                        // hides them.
                        for (int i = 0; i < this.mGIG_Reels.Length; i++)
                        {
                            if (this.mGIG_Reels[i].ReelSetForGameInGame.GetIsVisible())
                            {
                                this.mGIG_Reels[i].ReelSetForGameInGame.SetIsActive(false);
                            }
                        }
                        if (!this.bInstaSpinsEnabled)
                        {
                            this.pSprite_DummyTimer.QueueDummyAction(curTime, 0f);
                        }
                        // Substate 7 has no case; IsFinished reports it once the timer drains.
                        this.iSubstate = 7;
                        break;
                }
            }
        }

        /// <summary>
        /// Queues alternating fades at fTime, +250, +500, +750 and +1000 ms, ending visible. It
        /// returns a fixed 1000, which the caller adds to its time.
        /// </summary>
        private float BlinkPayline(PhantomSprite spritePayline, float fTime)
        {
            if (!bInstaSpinsEnabled)
            {
                spritePayline.QueueFade(fTime, 0f, 1f, 0f);
                fTime += _BLINK;
                spritePayline.QueueFade(fTime, 1f, 0f, 0f);
                fTime += _BLINK;
                spritePayline.QueueFade(fTime, 0f, 1f, 0f);
                fTime += _BLINK;
                spritePayline.QueueFade(fTime, 1f, 0f, 0f);
                fTime += _BLINK;
                spritePayline.QueueFade(fTime, 0f, 1f, 0f);
            }
            return 1000f;
        }

        /// <summary>
        /// Skips the rest of a running countup, and only acts in substate 5. It jumps the active
        /// counter to its total and writes that value. It also clears the timer so the next
        /// UpdateBonus proceeds at once, and swaps loop sample 7 for end sample 8 straight away.
        /// </summary>
        public void AwardRemainingCredits()
        {
            if (this.iSubstate == 5)
            {
                float time = PhantomUtil.PhantomGetTimeMS();
                this.pAccum_WinTxt[this._iCurrentActiveGIG].AwardRemainingCredits();
                this.pAccum_WinTxt[this._iCurrentActiveGIG].pSprite.SetText(HydraUtil.GetMoneyStringFromPennies(this.pAccum_WinTxt[this._iCurrentActiveGIG].GetCurrentValue(), true, this.lBetAmount >= 100L, false, 1));
                this.pSprite_DummyTimer.ClearActionsQueue();
                this.pSprite_SoundController.ClearActionsQueue();
                this.pSprite_SoundController.QueueStopSound(time, this.pSample_GIG[7]);
                this.pSprite_SoundController.QueuePlaySound(time, this.pSample_GIG[8]);
                this.iSubstate = 5;
            }
        }

        /// <summary>
        /// Shows the win boxes of GIGs that paid and the paylines of visible GIGs again, for
        /// example after HideWinBox; it relies on bReelsWon from InitBonus.
        /// </summary>
        public void ShowWinBox()
        {
            if (!bInstaSpinsEnabled)
            {
                for (int i = 0; i < this.bReelsWon.Length; i++)
                {
                    if (this.bReelsWon[i])
                    {
                        this.pSprite_GIG_WinBox[i].SetFadeLevel(1f);
                    }
                    if (this.mGIG_Reels[i].ReelSetForGameInGame.GetIsVisible())
                    {
                        this.pSprite_Payline[i].SetFadeLevel(1f);
                    }
                }
            }
        }

        public void HideWinBox()
        {
            if (!bInstaSpinsEnabled)
            {
                for (int i = 0; i < this.pSprite_GIG_WinBox.Length; i++)
                {
                    this.pSprite_GIG_WinBox[i].SetFadeLevel(0f);
                    this.pSprite_Payline[i].SetFadeLevel(0f);
                }
            }
        }

        /// <summary>
        /// Becomes true only after substate 6 has run and any wait it queued has ended.
        /// </summary>
        public bool IsFinished()
        {
            if (this.iSubstate == 7 && this.pSprite_DummyTimer.ActionsComplete())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Hides all GIG visuals and reel sets after the bonus. The wrap-up sound (sample 2) is
        /// stopped unless free spins follow, in which case it keeps playing.
        /// </summary>
        public void Reset(bool doingFreeSpins)
        {
            for (int i = 0; i < this.mGIG_Reels.Length; i++)
            {
                if (this.mGIG_Reels[i].ReelSetForGameInGame.GetIsVisible())
                {
                    this.mGIG_Reels[i].ReelSetForGameInGame.SetIsVisible(false);
                    this.mGIG_Reels[i].ReelSetForGameInGame.SetIsActive(false);
                }
                this.pSprite_GIG_Frame[i].SetFadeLevel(0f);
                this.pSprite_GIG_Logos[i].SetFadeLevel(0f);
                this.pSprite_GIG_WinBox[i].SetFadeLevel(0f);
                this.pSprite_Payline[i].SetFadeLevel(0f);
            }
            if (this.pSample_GIG[2].IsPlaying() && !doingFreeSpins)
            {
                this.pSample_GIG[2].Stop();
            }
        }

        /// <summary>
        /// The cheat display stays on across bonuses until this is called.
        /// </summary>
        public void DeInit()
        {
            bCheatShowGIGs = false;
        }

        /// <summary>
        /// Ticks the timer, counters and sound queue. Drawn sprites are updated inside Draw
        /// instead.
        /// </summary>
        public void Update()
        {
            pSprite_DummyTimer.Update();
            for (int i = 0; i < pAccum_WinTxt.Length; i++)
            {
                pAccum_WinTxt[i].Update(SlotMachineDenominations.PENNY, false, lBetAmount);
            }
            pSprite_SoundController.Update();
        }

        /// <summary>
        /// Draws statics, frames, GIG reels, logos, win boxes and paylines, then the pay charts
        /// clipped to the reel frame, so the charts show only inside it.
        /// </summary>
        public void Draw()
        {
            DrawSprites(pSprite_GIG_Statics);
            DrawSprites(pSprite_GIG_Frame);
            for (int i = 0; i < mGIG_Reels.Length; i++)
            {
                mGIG_Reels[i].RenderReelSetOwnedByGameInGame();
            }
            DrawSprites(pSprite_GIG_Logos);
            DrawSprites(pSprite_GIG_WinBox);
            DrawSprites(pSprite_Payline);
            DrawUtils.SetClipRect(pRect_ReelFrame);
            DrawSprites(pSprite_GIG_Pays);
            DrawUtils.UnSetClipRect();
        }

        /// <summary>
        /// Each sprite is updated as well as drawn here.
        /// </summary>
        private void DrawSprites(PhantomSprite[] sprites)
        {
            for (int i = 0; i < sprites.Length; i++)
            {
                sprites[i].Update();
                sprites[i].Draw();
            }
        }

        /// <summary>
        /// Fills the shared amount sprites with the bet times each of the chart's multipliers.
        /// Worked example, chart 2 with a 50 penny bet: 50, 100, 250, 500, 150, 750, 1000 and 1250
        /// pennies. Only the first eight sprites are rewritten, and chart 2's composition holds
        /// only those eight.
        /// </summary>
        private void SetPayChartAmounts(int iCurrentPayChart)
        {
            if (!bInstaSpinsEnabled)
            {
                for (int i = 0; i < iPaychartMultipliers[iCurrentPayChart].Length; i++)
                {
                    pSprite_GIG_PayAmounts[i].SetText(HydraUtil.GetMoneyStringFromPennies(lBetAmount * iPaychartMultipliers[iCurrentPayChart][i], true, lBetAmount >= 100L, false, 1));
                }
            }
        }

        /// <summary>
        /// Builds the five multiplier tables and embeds the shared amount sprites in each pay
        /// chart. For each GIG, the i-th listed layer receives amount sprite i, which
        /// SetPayChartAmounts fills with multiplier i times the bet. Each layer list therefore
        /// matches its table's length.
        /// </summary>
        private void InitPayChartWinAmounts()
        {
            iPaychartMultipliers = new int[5][];
            iPaychartMultipliers[0] = new int[]{
                1,
                3,
                4,
                2,
                5,
                10
            };
            iPaychartMultipliers[1] = new int[]{
                1,
                2,
                3,
                4,
                5,
                5,
                10,
                15,
                25
            };
            iPaychartMultipliers[2] = new int[]{
                1,
                2,
                5,
                10,
                3,
                15,
                20,
                25
            };
            iPaychartMultipliers[3] = new int[]{
                1,
                2,
                4,
                5,
                3,
                10,
                15,
                20
            };
            iPaychartMultipliers[4] = new int[]{
                1,
                1,
                2,
                3,
                5,
                10,
                15,
                25
            };
            ReplaceGIGPaysLayers(0, new int[]{
                19,
                20,
                21,
                22,
                23,
                24
            });
            ReplaceGIGPaysLayers(1, new int[]{
                22,
                23,
                24,
                25,
                26,
                27,
                28,
                29,
                30
            });
            ReplaceGIGPaysLayers(2, new int[]{
                22,
                23,
                24,
                25,
                26,
                27,
                28,
                29
            });
            ReplaceGIGPaysLayers(3, new int[]{
                27,
                28,
                29,
                30,
                31,
                32,
                33,
                34
            });
            ReplaceGIGPaysLayers(4, new int[]{
                23,
                24,
                25,
                26,
                27,
                28,
                29,
                30
            });
        }

        /// <summary>
        /// Layer payLayers[i] of the chart's composition receives amount sprite i, so with nine
        /// sprites at most nine layers fit.
        /// </summary>
        private void ReplaceGIGPaysLayers(int iGIGReelID, int[] payLayers)
        {
            for (int i = 0; i < payLayers.Length; i++)
            {
                pSprite_GIG_Pays[iGIGReelID].GetAEComp().ReplaceLayerWithPhantomSprite(payLayers[i], pSprite_GIG_PayAmounts[i], false);
            }
        }
    }
}
