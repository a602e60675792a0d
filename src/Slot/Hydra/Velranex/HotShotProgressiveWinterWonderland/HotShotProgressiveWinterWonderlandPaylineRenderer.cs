/*
 * Draws win boxes and a short-lived win amount label for each winning payline, on top of what the
 * inherited payline renderer draws. SetPayboxAssets has to run before any other method, because
 * they all use the sprites it builds. CreatePayline picks the yellow or fire box for the payline
 * and stores that choice in a field that CreateBox reads. Draw then loops the box animations each
 * frame, and Reset clears the label.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.HotShotProgressiveWinterWonderland
{
	public class HotShotProgressiveWinterWonderlandPaylineRenderer : HydraPaylineRendererHD
	{
		/// <summary>
		/// Only one of these two compositions is used for a payline, picked by bUseFirePayBox.
		/// </summary>
		private AnimatingAEComposition aeComp_PayboxYellow;
		private AnimatingAEComposition aeComp_PayboxFire;

		private PhantomSprite pSprite_WinAmount;
		private PhantomSprite pSprite_WinAmountGlow;

		private bool bUseFirePayBox;

		/// <summary>
		/// The threshold is strict: a win must exceed it to get the fire box. With 500, a 500 win
		/// gets yellow and a 501 win gets fire. If it is never set it stays 0, so any positive win
		/// uses fire.
		/// </summary>
		private long lWinThresholdForFireBox;

		public long WinThresholdForFireBox { set { this.lWinThresholdForFireBox = value; } }

		public HotShotProgressiveWinterWonderlandPaylineRenderer(PhantomTexture paylineDrawable, PhantomTexture payboxDrawable)
			: base(paylineDrawable, payboxDrawable)
		{
		}

		public void SetPayboxAssets(PhantomFont fontCreditsWon, AnimatingAEComposition aePayboxYellow, AnimatingAEComposition aePayboxFire, PhantomTexture fontGlow, float textDrawWidth)
		{
			this.aeComp_PayboxYellow = aePayboxYellow;
			this.aeComp_PayboxFire = aePayboxFire;

			this.pSprite_WinAmount = PhantomSpriteFactory.CreateFontSprite(fontCreditsWon, default(PhantomPoint), 1.0f, string.Empty, 1.0f);
			this.pSprite_WinAmount.SetDrawWithinWidth(textDrawWidth);
			this.pSprite_WinAmountGlow = PhantomSpriteFactory.CreateTextureSprite(fontGlow, default(PhantomPoint), 1.0f);
			this.pSprite_WinAmountGlow.SetFadeLevel(0.0f);
		}

		public override void CreatePayline(WinningLineInfo payline)
		{
			// Set before base.CreatePayline so that any CreateBox call made during it uses this
			// payline's box.
			this.bUseFirePayBox = (payline.creditsWon > this.lWinThresholdForFireBox);

			base.CreatePayline(payline);

			if (!this.IsGIGSymbol(payline.GetWinningSymbol()))
			{
				// The label is skipped for the five scatter symbols. Otherwise it shows the text
				// from the first '$' onward, centred on the first payline symbol, so the payline
				// must hold at least one symbol.
				this.pSprite_WinAmount.SetText(this.ExtractWinAmountFromString(payline.text));
				this.pSprite_WinAmount.SetMidPosition(payline.GetSymbolsInPayline().At(0).GetMidPosition());
				this.pSprite_WinAmount.SetFadeLevel(1.0f);

				// The glow is 20% wider than the text, so text 100 wide gives a glow 120 wide, at
				// the glow texture's own height.
				this.pSprite_WinAmountGlow.SetDesiredDimensions(this.pSprite_WinAmount.GetCurrentTextWidth() * 1.2f, this.pSprite_WinAmountGlow.GetPhantomTexture().GetHeight());
				this.pSprite_WinAmountGlow.SetFadeLevel(1.0f);
				this.pSprite_WinAmountGlow.SetMidPosition(payline.GetSymbolsInPayline().At(0).GetMidPosition());

				float time = PhantomUtil.PhantomGetTimeMS();
				time += 2000.0f;

				// Both fades are queued for 2000 ms from now, so the label holds for two seconds
				// and then fades out.
				this.pSprite_WinAmount.QueueFade(time, 1.0f, 0.0f, 0.0f);
				this.pSprite_WinAmountGlow.QueueFade(time, 1.0f, 0.0f, 0.0f);
			}
		}

		private bool IsGIGSymbol(int symbolID)
		{
			return (symbolID == HotShotProgressiveWinterWonderlandSlotEnums.SYMBOL_SCATTER_BLAZING_SEVENS || 
				symbolID == HotShotProgressiveWinterWonderlandSlotEnums.SYMBOL_SCATTER_DIAMOND_LINE || 
				symbolID == HotShotProgressiveWinterWonderlandSlotEnums.SYMBOL_SCATTER_DOUBLE_JP_TRIPLE_BLAZING_SEVENS || 
				symbolID == HotShotProgressiveWinterWonderlandSlotEnums.SYMBOL_SCATTER_TRIPLE_JP_TRIPLE_BLAZING_SEVENS ||
				symbolID == HotShotProgressiveWinterWonderlandSlotEnums.SYMBOL_SCATTER_BLAZING_SEVENS_SEVEN_TIMES_PAY);
		}

		private string ExtractWinAmountFromString(string winAmount)
		{
			return winAmount.Contains("$") ? winAmount.Substring(winAmount.IndexOf("$")) : string.Empty;
		}

		protected override void CreateBox(HydraSymbol pSymbol, PhantomColor color)
		{
			PhantomSprite pPrimaryPaybox = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.bUseFirePayBox ? this.aeComp_PayboxFire : this.aeComp_PayboxYellow, pSymbol.GetMidPosition(), 1.0f);

			if (this.bUseFirePayBox)
			{
				// Fire boxes are tinted with this fixed color; yellow boxes keep their default.
				pPrimaryPaybox.SetColor(new PhantomColor(0.0f, 0.0f, 1.0f, 1.0f));
			}

			pPrimaryPaybox.StartAnimation();

			this.pSpriteList_Payboxes.Add(pPrimaryPaybox);
		}

		public override void Draw()
		{
			base.Draw();
			int i;
			float when = PhantomUtil.PhantomGetTimeMS();

			for (i = 0; i < this.pSpriteList_Payboxes.Size(); ++i)
			{
				// Restarting each box whose queued actions have finished makes the box animations
				// loop for as long as the payline is shown.
				if (this.pSpriteList_Payboxes[i].ActionsComplete())
				{
					this.pSpriteList_Payboxes[i].QueueStartAnimation(when);
				}
			}

			// The glow is drawn before the amount so the amount sits over it.
			this.pSprite_WinAmountGlow.Update();
			this.pSprite_WinAmountGlow.Draw();

			this.pSprite_WinAmount.Update();
			this.pSprite_WinAmount.Draw();
		}

		public override void Reset()
		{
			base.Reset();
			// Clearing the queues drops any fade still pending from the last payline, so it cannot
			// hide a later label.
			this.pSprite_WinAmount.ClearActionsQueue();
			this.pSprite_WinAmount.SetText(string.Empty);

			this.pSprite_WinAmountGlow.ClearActionsQueue();
			this.pSprite_WinAmountGlow.SetFadeLevel(0.0f);
		}
	}
}
