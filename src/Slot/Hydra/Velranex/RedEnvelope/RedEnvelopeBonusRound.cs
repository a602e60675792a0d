namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.RedEnvelope
{
    /// <summary>
    /// The red envelope bonus: the envelope sprites stand where the envelope symbols landed, the
    /// queued bonus sequence plays (shaker, dragons, packet, tally), and the tally shows the
    /// envelope's win, read when the bonus starts. The bonus is finished once the sequence has run
    /// its whole duration.
    /// </summary>
    public class RedEnvelopeBonusRound
    {
        private TextStringSetter pTallyTextSetter;
        private IQueuedAction pBonusActions;
        private System.Func<long> pWinAmountGetter;
        private System.Func<long> pBetPerLineGetter;
        private HydraReelSet pReelSet;
        private PhantomSprite pSprite_LeftEnvelope;
        private PhantomSprite pSprite_RightEnvelope;

        private SlotSymbolPosition pLeftPosition = new SlotSymbolPosition(0, 0);
        private SlotSymbolPosition pRightPosition = new SlotSymbolPosition(0, 0);
        private float fEndTime;
        private bool bRunning;

        public BonusInformation BonusInfo { get; set; }

        public RedEnvelopeBonusRound(TextStringSetter pTextSetter, IQueuedAction pActions, System.Func<long> winAmountGetter,
            System.Func<long> betPerLineGetter, HydraReelSet pSet, PhantomSprite pLeftEnvelope, PhantomSprite pRightEnvelope)
        {
            pTallyTextSetter = pTextSetter;
            pBonusActions = pActions;
            pWinAmountGetter = winAmountGetter;
            pBetPerLineGetter = betPerLineGetter;
            pReelSet = pSet;
            pSprite_LeftEnvelope = pLeftEnvelope;
            pSprite_RightEnvelope = pRightEnvelope;
        }

        public void SetRedEnvelopePositions(SlotSymbolPosition pLeft, SlotSymbolPosition pRight)
        {
            pLeftPosition = pLeft;
            pRightPosition = pRight;
        }

        /// <summary>Places the envelopes, sets the tally's text and starts the sequence now.</summary>
        public void Init()
        {
            pSprite_LeftEnvelope.SetMidPosition(pReelSet.GetSymbolMidPosition(pLeftPosition.reel, pLeftPosition.row));
            pSprite_RightEnvelope.SetMidPosition(pReelSet.GetSymbolMidPosition(pRightPosition.reel, pRightPosition.row));

            long lWin = pWinAmountGetter();
            pTallyTextSetter.Text = HydraUtil.GetMoneyStringFromPennies(lWin, true, pBetPerLineGetter() >= 100, true, 1);

            float fTime = PhantomUtil.PhantomGetTimeMS();
            pBonusActions.QueueAction(new QueuedActionTimeInfo(fTime, pBonusActions.TimeInfo.Duration));
            fEndTime = fTime + pBonusActions.TimeInfo.Duration;
            bRunning = true;
        }

        public void Update()
        {
        }

        public bool IsFinished
        {
            get { return bRunning && PhantomUtil.PhantomGetTimeMS() >= fEndTime; }
        }

        public void End()
        {
            bRunning = false;
            pBonusActions.Stop();
            pSprite_LeftEnvelope.SetFadeLevel(0f);
            pSprite_RightEnvelope.SetFadeLevel(0f);
        }
    }
}
