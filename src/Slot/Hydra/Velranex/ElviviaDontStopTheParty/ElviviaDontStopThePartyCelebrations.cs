/*
 * Extends the base slot celebrations with a big-win presentation, used when a payout reaches
 * celebration level 1 or higher and the big-win animation is allowed. HandleSlotPaidOut works out
 * the level, records the rollup amount and duration through AddToAccumulator, and then starts the
 * main-area celebration and the delayed sound. Update advances the sprites, refreshes the meter
 * text and replays the particle effect. StopMainAreaCelebrations awards what is left, switches to
 * the exit animation and fades everything out, and KillBigWinExitAnim cuts that exit short. Every
 * step is gated on the same level-and-flag check, so changing the level mid-celebration changes
 * what is drawn and updated.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.ElviviaDontStopTheParty {
	public class ElviviaDontStopThePartyCelebrations : HydraSlotCelebrations {
		/// <summary>
		/// Peak backdrop opacity, copied into fBackDropMaxAlpha; the backdrop fades in to this
		/// value and fades out from it.
		/// </summary>
		private const float BACKDROP_MAX_ALPHA = 0.9f;

		private ElviviaDontStopThePartyAssetMap pAssetMap;

		// Sprites.
		private PhantomSample pSample_BaseGameStinger;

		private PhantomSprite dummySoundSprite;
		
		private AmbientMusicController controller;

		//Big Win animations
		private PhantomSprite pSprite_Big_Win_Enter;
		private PhantomSprite pSprite_Big_Win_Exit;
		private PhantomSprite pSprite_Big_Win_Font;
		private PhantomSprite pSprite_BigWinEnter_Particle;
		private PhantomSprite particleTimer;
		private float fBackDropMaxAlpha;
		private PhantomSprite pSprite_BlackBackdrop;
		private CreditAccumulator bigWinAccumulator;
		/// <summary>
		/// Set by AddToAccumulator only for big wins and read by HandleMainAreaCelebrations, so
		/// AddToAccumulator must run first, as it does in HandleSlotPaidOut.
		/// </summary>
		private long rollupCreditAmt = 0;
		private float rollupDuration = 0;
		/// <summary>
		/// Length in ms of one particle pass, used both as the timer length and to work out how
		/// many replays to queue.
		/// </summary>
		private float fParticleLength = 6000f;
		/// <summary>
		/// Replays still to run; Update subtracts one each time particleTimer finishes while the
		/// value is above zero.
		/// </summary>
		private float fNumberOfTimesToPlayParticle = 0;
		private float fBigAnimDelay;
		private AmbientMusicController pAmbientMusicController;

		// Clip Rects
		private PhantomRect animationsClipRect;

		private bool bShowBigWinAnimation;
		private bool bIncreaseCountupForGig;
		/// <summary>
		/// Handle of the delayed bangup timer; -1 means no timer is pending.
		/// </summary>
		private int nBigWinTimer = -1;

		private bool bBigWinPlaying = false;

		public ElviviaDontStopThePartyCelebrations( bool showingCash, ElviviaDontStopThePartyAssetMap assetMap_ElviviaPB, PhantomTexture blackBoxTexture, AmbientMusicController _controller ) : base( showingCash ) {
			pAssetMap = assetMap_ElviviaPB;

			// Samples.
			pSample_BaseGameStinger = pAssetMap.pSample_BGSRollupSnap;
			bShowBigWinAnimation = true;

			particleTimer = new PhantomSprite();

			animationsClipRect = new PhantomRect();
			animationsClipRect = assetMap_ElviviaPB.pCoords.GetRect( 386 );

			dummySoundSprite = new PhantomSprite();


			PhantomSprite sprite = new PhantomSprite();
			// The particle sprite replaces a layer of the enter composition, so Update can restart
			// it on its own while it still draws as part of that animation.
			pSprite_BigWinEnter_Particle = new PhantomSprite(assetMap_ElviviaPB.pParticle_BigWinEffect.Clone());
			AnimatingAEComposition aeComp = assetMap_ElviviaPB.pAEComp_CelebrationAnimations_BigWinEnter_AECompData.Clone() as AnimatingAEComposition;
			aeComp.ReplaceLayerWithPhantomSprite(15,pSprite_BigWinEnter_Particle,false);
			sprite.CreateFromAnimatingTileMap( aeComp );
			sprite.SetMidPosition( assetMap_ElviviaPB.pCoords.GetMidPoint( 0 ) );
			sprite.SetFadeLevel( 0 );
			pSprite_Big_Win_Enter = sprite;

			controller = _controller;

			sprite = new PhantomSprite();
			aeComp = assetMap_ElviviaPB.pAEComp_CelebrationAnimations_BigWinExit_AECompData;
			sprite.CreateFromAnimatingTileMap( aeComp );
			sprite.SetMidPosition( assetMap_ElviviaPB.pCoords.GetMidPoint( 0 ));
			sprite.SetFadeLevel( 0 );
			pSprite_Big_Win_Exit = sprite;

			CoordLoader coords = assetMap_ElviviaPB.pCoords;

			pSprite_Big_Win_Font = new PhantomSprite();
			PhantomRect fontRect = coords.GetRect( 379 );
			pSprite_Big_Win_Font.CreateFromText( string.Empty, assetMap_ElviviaPB.pFont_PBBaseFont );
			pSprite_Big_Win_Font.SetMidPosition( fontRect.Center() );
			pSprite_Big_Win_Font.SetDrawWithinWidth( fontRect.w );
			pSprite_Big_Win_Font.SetFadeLevel( 0 );

			bigWinAccumulator = new CreditAccumulator( pSprite_Big_Win_Font );
			bigWinAccumulator.SetUsesAbbreviatedMoneyString( true );

			pSprite_BlackBackdrop = new PhantomSprite();
			pSprite_BlackBackdrop.CreateFromPhantomTexture( blackBoxTexture );
			pSprite_BlackBackdrop.SetMidPosition( coords.GetMidPoint( 0 ) );
			pSprite_BlackBackdrop.SetFadeLevel( 0 );
			pSprite_BlackBackdrop.SetScale( 100.0f );
			fBackDropMaxAlpha = BACKDROP_MAX_ALPHA;
			fBigAnimDelay = 3750f;

		}

		public bool IsBigWinPlaying()
		{
			return bBigWinPlaying;
		}

		protected override PhantomSample GetCounterLoop( int iCelebrationLevel ) {
			return null;
		}

		protected override PhantomSample GetStinger( int iCelebrationLevel ) {
			return null;
		}

		protected override void HandleSlotPaidOut( int gameType, long credits, long betAmount, SlotMachineDenominations denom, bool bDreamWorld, bool bDoingFreeSpins, bool bPaidForSpin ) {
			// For a big win the count-up starts fBigAnimDelay (3750 ms) from now, which leaves the
			// enter animation on screen before the meter moves.
			iCurrentCelebrationLevel = GetPayoutThreshold( betAmount, credits );
			float fAccumulatorStartTime = PhantomUtil.PhantomGetTimeMS();
			if (iCurrentCelebrationLevel >= 1 && bShowBigWinAnimation)
			{
				fAccumulatorStartTime += fBigAnimDelay;
			}
			// The pre-pay offset is taken off both the duration and the amount, then zeroed so it
			// applies to this payout only.
			float durationForCountup = GetDurationForCountup( betAmount, credits - lPrePayOffset );
			AddToAccumulator( credits - lPrePayOffset, durationForCountup, fAccumulatorStartTime);
			lPrePayOffset = 0;
			if( GetShowCelebrations() ) {
				// Gets the delayed start time so the big-win meter starts counting at the same
				// moment as the base accumulator.
				HandleMainAreaCelebrations(fAccumulatorStartTime);
				HandleWinMeterCelebrations();
			}
			PlayPayingOutSound( bDoingFreeSpins );
		}

		protected override void PlayPayingOutSound( bool m_bDoingFreeSpins ) {

			// Big wins skip the base paying-out sound and start the ambient bangup only when the
			// timer fires after fBigAnimDelay. Smaller wins play the base sound at once and,
			// outside free spins, the ambient sample.
			if (iCurrentCelebrationLevel >= 1 && bShowBigWinAnimation)
				nBigWinTimer = HydraTime.StartTimer( fBigAnimDelay, false, -1, PlayDelayedBangup );
			else
			{
				base.PlayPayingOutSound( m_bDoingFreeSpins );

				if (!m_bDoingFreeSpins )
				{
					controller.FadeInThenFadeOutAmbientSample();
				}
			}
		}

		protected void HandleMainAreaCelebrations( float fAccumulatorStartTime ) {
			base.HandleMainAreaCelebrations();

			float fTimeNow = PhantomUtil.PhantomGetTimeMS();

			if (iCurrentCelebrationLevel >= 1 && bShowBigWinAnimation)
			{
				bigWinAccumulator.Reset();

				// Animate
				pSprite_BlackBackdrop.QueueFade( fTimeNow, 0, fBackDropMaxAlpha, 0 );
				pSprite_Big_Win_Enter.QueueFade( fTimeNow + 10, 0, 1f, 50);
				pSprite_Big_Win_Enter.QueueStartAnimation( fTimeNow );
				pSprite_BigWinEnter_Particle.QueueStartAnimation(fTimeNow);
				pSprite_BigWinEnter_Particle.QueueFade( fTimeNow + 100, 0, 1f, 10); //This is a step function, 0 or 1, time is used to avoid q problem

				dummySoundSprite.QueueFadeInSound(fTimeNow, 10f, pAssetMap.pSample_BIGWIN_introWcrowd, false, 100);

				// Example: a 15000 ms rollup gives 15000/6000 - 1 = 1.5, and Update's
				// decrement-while-positive turns that into two replays after the first pass; a
				// rollup of 6000 ms or less gets one replay.
				if (rollupDuration > fParticleLength)
				{
					fNumberOfTimesToPlayParticle = (rollupDuration / fParticleLength) - 1;
				}
				else {
					fNumberOfTimesToPlayParticle = 1;
				}
				// The dummy action marks when the current particle pass ends; Update polls it with
				// ActionsComplete.
				particleTimer.QueueDummyAction(fTimeNow, fParticleLength);

				// The meter text stays hidden until the delayed count-up start.
				pSprite_Big_Win_Font.QueueFade( fAccumulatorStartTime, 0, 1f, 0);
				bigWinAccumulator.Add( rollupCreditAmt, rollupDuration, fAccumulatorStartTime);
				bBigWinPlaying = true;

			}
		}

		public override void DrawMainAreaCelebrations() {
			base.DrawMainAreaCelebrations();

			if (iCurrentCelebrationLevel >= 1 && bShowBigWinAnimation)
			{
				// Draw order places the backdrop under the clipped animations, and the clipped
				// meter text on top of both.
				pSprite_BlackBackdrop.Draw();

				DrawUtils.SetClipRect( animationsClipRect );
				pSprite_Big_Win_Enter.Draw();
				pSprite_Big_Win_Exit.Draw();

				DrawUtils.UnSetClipRect();
				DrawUtils.SetClipRect( animationsClipRect );
				pSprite_Big_Win_Font.Draw();

				DrawUtils.UnSetClipRect();
			}
		}

		public override void StopCreditCounterLoop()
		{
			base.StopCreditCounterLoop();

			// Outside free spins, the end of the counter plays the stinger and stops the ambient
			// music.
			if ( !m_bDoingFreeSpins)
			{
					pSample_BaseGameStinger.Play();
				controller.StopAmbientMusic();
			}
		}

		protected override void StopMainAreaCelebrations() {
			base.StopMainAreaCelebrations();

			float fTimeNow = PhantomUtil.PhantomGetTimeMS();

			if (iCurrentCelebrationLevel >= 1 && bShowBigWinAnimation)
			{
				// Cancels the bangup if the celebration stops before the delay has passed, and
				// marks the handle empty again.
				if (nBigWinTimer != -1)
				{
					HydraTime.StopTimer( nBigWinTimer, true );
					nBigWinTimer = -1;
				}

				particleTimer.ClearActionsQueue();

				// Animate
				pSprite_Big_Win_Exit.ClearActionsQueue();
				pSprite_BigWinEnter_Particle.SetFadeLevel(0f);
				pSprite_BigWinEnter_Particle.QueueKillParticles(fTimeNow);

				// Shows the first frame of the exit animation at once and holds it until its
				// animation starts 2000 ms later.
				pSprite_Big_Win_Exit.SetFadeLevel(1f);
				pSprite_Big_Win_Exit.GetAEComp().SetCurrentFrame( 1 );

				// An enter animation that is still running is stopped; otherwise only its queued
				// actions are cleared. It is hidden in both cases.
				if (!pSprite_Big_Win_Enter.GetAnimatingTileMap().IsAnimating()) 
				{
					pSprite_Big_Win_Enter.ClearActionsQueue();
				}
				else 
				{
					pSprite_Big_Win_Enter.StopAnimation();
				}
				pSprite_Big_Win_Enter.SetFadeLevel( 0 );

				dummySoundSprite.QueueFadeOutSound(fTimeNow, 10f, pAssetMap.pSample_BIGWIN_introWcrowd, false);

				// Jumps the meter to the final amount. The text is forced fully visible if it was
				// still fading in, so the total shows during the hold.
				bigWinAccumulator.AwardRemainingCredits();

				
				if (pSprite_Big_Win_Font.GetFadeLevel() < 1f)
				{
					pSprite_Big_Win_Font.ClearActionsQueue();
					pSprite_Big_Win_Font.SetFadeLevel(1f);
				}

				// Exit timeline from the stop: at +2000 ms the exit animation starts and the text
				// fades out over 500 ms, at +2500 ms the outro plays, and at +6500 ms the backdrop
				// fades out over 500 ms.
				fTimeNow += 2000;

				pSprite_Big_Win_Exit.QueueStartAnimation( fTimeNow );
				bBigWinPlaying = false;
				pSprite_Big_Win_Font.QueueFade( fTimeNow, 1.0f, 0, 500 );
				pSprite_BlackBackdrop.QueueFade(fTimeNow + 4500, fBackDropMaxAlpha, 0, 500);

				dummySoundSprite.QueueFadeInSound(fTimeNow + 500, 10f, pAssetMap.pSample_BIGWIN_outro, false, 100);

				// Uses the controller given to SetAmbientMusicController, not the one passed to
				// the constructor, so that setter must be called before a big win ends.
				pAmbientMusicController.FadeInThenFadeOutAmbientSample();
			}
		}

		/// <summary>
		/// Resets the exit state at once: stops or dequeues the exit animation, drops queued
		/// sounds, and hides the exit, text and backdrop.
		/// </summary>
		public void KillBigWinExitAnim()
		{
			if (pSprite_Big_Win_Exit.GetAnimatingTileMap().IsAnimating())
			{
				pSprite_Big_Win_Exit.StopAnimation();
			}
			else {
				pSprite_Big_Win_Exit.ClearActionsQueue();
			}
			dummySoundSprite.ClearActionsQueue();
			pSprite_Big_Win_Exit.SetFadeLevel( 0f );
			pSprite_Big_Win_Font.SetFadeLevel( 0f );
			pSprite_Big_Win_Font.ClearActionsQueue();
			pSprite_BlackBackdrop.ClearActionsQueue();
			pSprite_BlackBackdrop.SetFadeLevel(0f);
			bBigWinPlaying = false;
		}

		/// <summary>
		/// Timer callback scheduled by PlayPayingOutSound for big wins.
		/// </summary>
		private void PlayDelayedBangup()
		{
			controller.FadeInThenFadeOutAmbientSample();
		}

		public override void Update() {
			base.Update();
			// The backdrop and text update whatever the level, so their queued fades still finish.
			pSprite_BlackBackdrop.Update();
			pSprite_Big_Win_Font.Update();
			
			if (iCurrentCelebrationLevel >= 1 && bShowBigWinAnimation)
			{
				dummySoundSprite.Update();
				pSprite_Big_Win_Enter.Update();
				pSprite_Big_Win_Exit.Update();

				particleTimer.Update();

				// Update rollup
				bigWinAccumulator.Update( SlotMachineDenominations.PENNY, true, m_iBetPerLine );
				// Rebuilds the meter text every frame from the accumulator's current value.
				pSprite_Big_Win_Font.SetText( HydraUtil.GetMoneyStringFromPennies( bigWinAccumulator.GetCurrentValue(), true, m_iBetPerLine >= 100, true ) );
				// When a pass ends and replays remain, starts another pass and re-arms the timer
				// for fParticleLength.
				if (particleTimer.ActionsComplete() && fNumberOfTimesToPlayParticle > 0)
				{
					pSprite_BigWinEnter_Particle.QueueStartAnimation( PhantomUtil.PhantomGetTimeMS() );
					particleTimer.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), fParticleLength);
					fNumberOfTimesToPlayParticle--;
				}
			}
		}

		protected override void AddToAccumulator( long credits, float fDuration, float fStartTime ) {
			base.AddToAccumulator( credits, fDuration, fStartTime);
			// Records values only for big wins; for other levels the previous values stay but are
			// not read.
			if (iCurrentCelebrationLevel >= 1 && bShowBigWinAnimation)
			{
				rollupDuration = fDuration;
				rollupCreditAmt = credits;
			}
		}

		public float GetDurationForCountup( long betAmount, long winAmount )
		{
			float duration = GetCountupDuration(betAmount, winAmount);
			// For gigs the count-up lasts at least 2000 ms: 1200 becomes 2000, while 3000 is left
			// as it is.
			if (bIncreaseCountupForGig && duration < 2000f)
				duration = 2000f;

			return duration;
		}

		protected override void HandleFreeSpinsStarted( SlotEvent e ) {
			ResetWinAmount();
			base.HandleFreeSpinsStarted( e );
		}

		public void SetTheFreeSpinOffsetByHand(long offset)//USE THIS SPARINGLY
		{
			// A zero duration combined with UpdateAccumulator makes the offset show at once;
			// during a big win it also overwrites the recorded rollup values.
			AddToAccumulator( offset, 0, PhantomUtil.PhantomGetTimeMS());
			UpdateAccumulator();
		}

		public void AllowBigWinAnimation(bool bShow)
		{
			bShowBigWinAnimation = bShow;
		}
		public void IncreaseCountupForGig( bool bShouldIncreaseCountup )
		{
			bIncreaseCountupForGig = bShouldIncreaseCountup;
		}

		public void SetAmbientMusicController(AmbientMusicController ambientMusicController)
		{
			pAmbientMusicController = ambientMusicController;
		}
	}
}
