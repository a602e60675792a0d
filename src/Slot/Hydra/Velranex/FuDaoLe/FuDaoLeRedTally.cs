/*
 * Plays the red packet prize tally as a small state machine that runs idle, intro, count-up, outro
 * and then finished. SetupGraphicsForBonus must run first, because it builds the sprites and the
 * accumulator. After that, InitTallyVariables loads a prize and StartTally begins the intro. From
 * then on, the owner calls UpdateTallyStates and UpdateGraphics every frame until IsFinished
 * returns true. The intro and the outro end on pSprite_Timer's dummy actions, which last as long
 * as their animations. The count-up phase ends when the accumulator stops adjusting. EndTally
 * jumps straight to finished from any state.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.FuDaoLe {
    /// <summary>
    /// The red packet tally of the envelope feature: the packet comes in, waits while the envelope
    /// prize counts up on it in the red packet font, then goes out. The feature polls it through
    /// UpdateTallyStates until IsFinished.
    /// </summary>
    public class FuDaoLeRedTally {
        /// <summary>
        /// The states only move forward. UpdateTallyStates advances them one step at a time, and
        /// EndTally sets finished directly.
        /// </summary>
        private const int _STATE_IDLE = 0;
        private const int _STATE_INTRO = 1;
        private const int _STATE_COUNTUP = 2;
        private const int _STATE_OUTRO = 3;
        private const int _STATE_FINISHED = 4;
        /// <summary>
        /// This is the count-up length in milliseconds, the same unit as PhantomGetTimeMS.
        /// </summary>
        private const float _fCountupDuration = 2000f;
        private FuDaoLeAssetMap assetMap_FDL;
        /// <summary>
        /// This sprite is never drawn. Its queued dummy actions act as a clock, and ActionsComplete
        /// reports when the intro or the outro has run its length.
        /// </summary>
        private PhantomSprite pSprite_Timer = new PhantomSprite();
        private PhantomSprite pSprite_PacketIntro;
        private PhantomSprite pSprite_PacketWait;
        private PhantomSprite pSprite_PacketOut;
        private PhantomSprite pSprite_TallyText;
        /// <summary>
        /// The accumulator is created in SetupGraphicsForBonus and writes into pSprite_TallyText,
        /// so InitTallyVariables and UpdateGraphics depend on that setup having run.
        /// </summary>
        private CreditAccumulator pAccumulator_Tally;
        private long lWinAmount;
        private long lBetPerLine;
        private int _iState;

        public FuDaoLeRedTally(FuDaoLeAssetMap pAMap) {
            assetMap_FDL = pAMap;
        }

        public void SetupGraphicsForBonus() {
            // Each packet sprite is centred on the screen and starts at fade 0. Each phase fades
            // in only its own sprite.
            PhantomPoint pScreenMid = new PhantomPoint(0.5f, 0.5f);
            pSprite_PacketIntro = CreatePacketSprite(assetMap_FDL.pAEComp_RedEnvelope_RedPacketIntro_AECompData, pScreenMid);
            pSprite_PacketWait = CreatePacketSprite(assetMap_FDL.pAEComp_RedEnvelope_RedPacketWait_AECompData, pScreenMid);
            pSprite_PacketOut = CreatePacketSprite(assetMap_FDL.pAEComp_RedEnvelope_RedPacketOut_AECompData, pScreenMid);
            pSprite_TallyText = new PhantomSprite();
            pSprite_TallyText.CreateFromText(string.Empty, assetMap_FDL.pFont_RedPacketFont);
            pSprite_TallyText.SetMidPosition(pScreenMid);
            pSprite_TallyText.SetFadeLevel(0f);
            pAccumulator_Tally = new CreditAccumulator(pSprite_TallyText);
        }

        private PhantomSprite CreatePacketSprite(AnimatingAEComposition pAEComp, PhantomPoint pMid) {
            PhantomSprite pSprite = new PhantomSprite();
            pSprite.CreateFromAnimatingTileMap(pAEComp);
            pSprite.SetMidPosition(pMid);
            pSprite.SetFadeLevel(0f);
            return pSprite;
        }

        public void InitTallyVariables(long long_WinAmount, long long_BetPerLine) {
            lWinAmount = long_WinAmount;
            lBetPerLine = long_BetPerLine;
            pAccumulator_Tally.Reset();
            pSprite_TallyText.SetText(string.Empty);
            // Idle matches none of UpdateTallyStates' branches, so nothing happens until
            // StartTally.
            _iState = _STATE_IDLE;
        }

        /// <summary>
        /// The packet plays in; the count-up starts once it has.
        /// </summary>
        public void StartTally() {
            float fTime = PhantomUtil.PhantomGetTimeMS();
            pSprite_PacketIntro.QueueFade(fTime, 0f, 1f, 10f);
            pSprite_PacketIntro.QueueStartAnimation(fTime);
            // The timer waits for the intro animation's full duration. UpdateTallyStates then sees
            // ActionsComplete and moves to the count-up.
            pSprite_Timer.QueueDummyAction(fTime, assetMap_FDL.pAEComp_RedEnvelope_RedPacketIntro_AECompData.GetAnimationDuration());
            _iState = _STATE_INTRO;
        }

        public void UpdateTallyStates() {
            float fTime = PhantomUtil.PhantomGetTimeMS();
            // The intro sprite is cut at once while the wait loop and the text fade in over 10 ms.
            // The accumulator starts adding lWinAmount over 2000 ms from this frame.
            if (_iState == _STATE_INTRO && pSprite_Timer.ActionsComplete()) {
                pSprite_PacketIntro.SetFadeLevel(0f);
                pSprite_PacketWait.QueueFade(fTime, 0f, 1f, 10f);
                pSprite_PacketWait.QueueStartAnimation(fTime);
                pSprite_TallyText.QueueFade(fTime, 0f, 1f, 10f);
                pAccumulator_Tally.Add(lWinAmount, _fCountupDuration, fTime);
                _iState = _STATE_COUNTUP;
            } else if (_iState == _STATE_COUNTUP) {
                // The count-up ends once the accumulator stops adjusting. The text then fades out
                // over 250 ms while the out animation plays, and the timer is re-armed for the out
                // animation's length.
                if (!pAccumulator_Tally.IsAdjusting()) {
                    pSprite_PacketWait.SetFadeLevel(0f);
                    pSprite_TallyText.QueueFade(fTime, 1f, 0f, 250f);
                    pSprite_PacketOut.QueueFade(fTime, 0f, 1f, 10f);
                    pSprite_PacketOut.QueueStartAnimation(fTime);
                    pSprite_Timer.QueueDummyAction(fTime, assetMap_FDL.pAEComp_RedEnvelope_RedPacketOut_AECompData.GetAnimationDuration());
                    _iState = _STATE_OUTRO;
                }
            } else if (_iState == _STATE_OUTRO && pSprite_Timer.ActionsComplete()) {
                pSprite_PacketOut.SetFadeLevel(0f);
                _iState = _STATE_FINISHED;
            }
        }

        public bool IsFinished() {
            return _iState == _STATE_FINISHED;
        }

        /// <summary>
        /// Ends the tally where it stands: the packet is put away and the text holds the whole
        /// prize.
        /// </summary>
        public void EndTally() {
            // Every queue is cleared before the fades are zeroed, so no pending fade or timer
            // action can bring a sprite back or delay anything later.
            pSprite_Timer.ClearActionsQueue();
            pSprite_PacketIntro.ClearActionsQueue();
            pSprite_PacketWait.ClearActionsQueue();
            pSprite_PacketOut.ClearActionsQueue();
            pSprite_TallyText.ClearActionsQueue();
            pSprite_PacketIntro.SetFadeLevel(0f);
            pSprite_PacketWait.SetFadeLevel(0f);
            pSprite_PacketOut.SetFadeLevel(0f);
            pSprite_TallyText.SetFadeLevel(0f);
            // The text is set to the full amount, formatted with lBetPerLine >= 100 as the third
            // argument. For example, a bet of 100 passes true and a bet of 50 passes false.
            pSprite_TallyText.SetText(HydraUtil.GetMoneyStringFromPennies(lWinAmount, true, lBetPerLine >= 100, true, 1));
            _iState = _STATE_FINISHED;
        }

        public void UpdateGraphics() {
            pSprite_Timer.Update();
            pSprite_PacketIntro.Update();
            pSprite_PacketWait.Update();
            pSprite_PacketOut.Update();
            pSprite_TallyText.Update();
            // The accumulator only advances during the count-up, so the text stays fixed before
            // and after it.
            if (_iState == _STATE_COUNTUP) {
                pAccumulator_Tally.Update(SlotMachineDenominations.PENNY, true, lBetPerLine);
            }
        }

        public void DrawBonusGraphics() {
            pSprite_PacketIntro.Draw();
            pSprite_PacketWait.Draw();
            pSprite_PacketOut.Draw();
            // The text is drawn last, so it sits over whichever packet sprite is visible.
            pSprite_TallyText.Draw();
        }
    }
}
