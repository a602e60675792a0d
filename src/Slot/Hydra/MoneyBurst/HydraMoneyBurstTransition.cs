/*
 * Animates a money-burst transition built from eleven sprites: four corner panels, a red ball with
 * an opening tile animation, a gold ring, a ball background, a message, and a credits-won panel
 * with its text. InitAssets builds the sprites from a HydraMoneyBurstAssetMap and two rect arrays
 * that are paired by index, one array per end of each move. Each Start method queues timed moves,
 * fades, sounds and tile animations on the sprites, then returns how long its sequence lasts from
 * the given start time. Closing sequences reset to the source layout and slide pieces to the
 * destination rects. Opening sequences slide them back from destination to source while the ball's
 * frames play in reverse. Queued actions only advance through Update, and Draw renders the sprites
 * in a fixed order.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.MoneyBurst
{
	using UnityEngine;

	public class HydraMoneyBurstTransition
	{
		public HydraMoneyBurstTransition()
		{
		}

		/// <summary>
		/// Requires assetMap to be a HydraMoneyBurstAssetMap: with the as cast, any other type
		/// gives null, and the font lookup below then throws NullReferenceException. Both rect
		/// arrays are indexed up to 8, so each needs at least nine entries. Index 0 is shared by
		/// the ball, its background and the opening animation; 2 is the ring; 3, 4, 5 and 6 are the
		/// SE, NW, NE and SW panels; 7 is the credits panel and 8 the credits text.
		/// </summary>
		public virtual void InitAssets(AssetMap assetMap, PhantomRect[] sourceCoords, PhantomRect[] destinationCoords)
		{
			HydraMoneyBurstAssetMap hydraMoneyBurstAssetMap = assetMap as HydraMoneyBurstAssetMap;
			// Kept so the Start methods can fetch the transition sounds later.
			this.assetMap_Transition = assetMap;
			this.pRects_SourceCoords = sourceCoords;
			this.pRects_DestinationCoords = destinationCoords;
			this.pSprite_CreditsWonText = new PhantomSprite();
			// The text sprite starts empty; SetTransitionOutText puts the amount into it at the
			// start of the out-closing sequence.
			this.pSprite_CreditsWonText.CreateFromText(string.Empty, hydraMoneyBurstAssetMap.pFont_BigWinAndTally);
			// The text's width is held to the width of source rect 8, the rect the text is
			// centered in.
			this.pSprite_CreditsWonText.SetDrawWithinWidth((float)this.pRects_SourceCoords[8].w);
			this.pSprite_BallBackground = new PhantomSprite();
			this.pSprite_GoldRing = new PhantomSprite();
			this.pSprite_GoldRing.CreateFromPhantomTexture(hydraMoneyBurstAssetMap.pTexture_GoldRing);
			// Left without an image here; SetFSTransitionMessageTileMap supplies the message's
			// tiles later.
			this.pSprite_TransitionMessage = new PhantomSprite();
			this.pSprite_RedBall = new PhantomSprite();
			this.pSprite_RedBall.CreateFromPhantomTexture(hydraMoneyBurstAssetMap.pTexture_RedBall);
			this.pSprite_RedBallOpens = new PhantomSprite();
			this.pSprite_RedBallOpens.CreateFromTileMap(hydraMoneyBurstAssetMap.pTileMap_RedBallOpens);
			// The opening animation is drawn at three quarters size, and Draw places it right
			// after the plain ball.
			this.pSprite_RedBallOpens.SetXScale(0.75f);
			this.pSprite_RedBallOpens.SetYScale(0.75f);
			this.pSprite_CreditsWonPanel = new PhantomSprite();
			this.pSprite_CreditsWonPanel.CreateFromPhantomTexture(hydraMoneyBurstAssetMap.pTexture_TransitionCreditsWon);
			this.pSprite_CreditsWonPanel.SetScale(1.2f);
			this.pSprite_TransitionNE = new PhantomSprite();
			this.pSprite_TransitionNE.CreateFromPhantomTexture(hydraMoneyBurstAssetMap.pTexture_TransitionNE);
			this.pSprite_TransitionNW = new PhantomSprite();
			this.pSprite_TransitionNW.CreateFromPhantomTexture(hydraMoneyBurstAssetMap.pTexture_TransitionNW);
			this.pSprite_TransitionSE = new PhantomSprite();
			this.pSprite_TransitionSE.CreateFromPhantomTexture(hydraMoneyBurstAssetMap.pTexture_TransitionSE);
			this.pSprite_TransitionSW = new PhantomSprite();
			this.pSprite_TransitionSW.CreateFromPhantomTexture(hydraMoneyBurstAssetMap.pTexture_TransitionSW);
			// Puts a new instance into a known layout, with every piece at its source rect and all
			// action queues empty.
			this.ResetToSourcePositions();
		}

		/// <summary>
		/// When true, every Start method queues nothing and returns a duration of 0, so the pieces
		/// stay wherever the last reset left them.
		/// </summary>
		public void SetInstaSpinsEnabled(bool bSimulating)
		{
			this.bInstaSpinsEnabled = bSimulating;
		}

		/// <summary>
		/// Snaps sprites to the centers of their source rects and shows the plain red ball (fade 1)
		/// with the opening animation hidden (fade 0).
		/// </summary>
		public void ResetToSourcePositions()
		{
			this.pSprite_BallBackground.SetMidPosition(this.pRects_SourceCoords[0].Center());
			this.pSprite_TransitionSE.SetMidPosition(this.pRects_SourceCoords[3].Center());
			this.pSprite_RedBallOpens.SetMidPosition(this.pRects_SourceCoords[0].Center());
			this.pSprite_RedBallOpens.SetFadeLevel(0f);
			this.pSprite_GoldRing.SetMidPosition(this.pRects_SourceCoords[2].Center());
			this.pSprite_RedBall.SetMidPosition(this.pRects_SourceCoords[0].Center());
			this.pSprite_RedBall.SetFadeLevel(1f);
			this.pSprite_TransitionSW.SetMidPosition(this.pRects_SourceCoords[6].Center());
			this.pSprite_TransitionNW.SetMidPosition(this.pRects_SourceCoords[4].Center());
			this.pSprite_CreditsWonPanel.SetMidPosition(this.pRects_SourceCoords[7].Center());
			this.pSprite_TransitionNE.SetMidPosition(this.pRects_SourceCoords[5].Center());
			this.pSprite_CreditsWonText.SetMidPosition(this.pRects_SourceCoords[8].Center());
			// Clearing the queues last drops any pending moves that would otherwise drag sprites
			// away from these positions on the next Update.
			this.ClearActionQueuesOnAllComponents();
		}

		/// <summary>
		/// Same layout, but from the destination rects. The queues are kept and the credits text is
		/// not repositioned, so pending actions still run and the text stays where it was.
		/// </summary>
		public void ResetToDestinationPositions()
		{
			this.pSprite_BallBackground.SetMidPosition(this.pRects_DestinationCoords[0].Center());
			this.pSprite_TransitionSE.SetMidPosition(this.pRects_DestinationCoords[3].Center());
			this.pSprite_RedBallOpens.SetMidPosition(this.pRects_DestinationCoords[0].Center());
			this.pSprite_RedBallOpens.SetFadeLevel(0f);
			this.pSprite_GoldRing.SetMidPosition(this.pRects_DestinationCoords[2].Center());
			this.pSprite_RedBall.SetMidPosition(this.pRects_DestinationCoords[0].Center());
			this.pSprite_RedBall.SetFadeLevel(1f);
			this.pSprite_TransitionSW.SetMidPosition(this.pRects_DestinationCoords[6].Center());
			this.pSprite_TransitionNW.SetMidPosition(this.pRects_DestinationCoords[4].Center());
			this.pSprite_CreditsWonPanel.SetMidPosition(this.pRects_DestinationCoords[7].Center());
			this.pSprite_TransitionNE.SetMidPosition(this.pRects_DestinationCoords[5].Center());
		}

		/// <summary>
		/// Empties the pending action queue of each of the eleven sprites, the message and credits
		/// text included.
		/// </summary>
		private void ClearActionQueuesOnAllComponents()
		{
			this.pSprite_BallBackground.ClearActionsQueue();
			this.pSprite_TransitionSE.ClearActionsQueue();
			this.pSprite_RedBallOpens.ClearActionsQueue();
			this.pSprite_GoldRing.ClearActionsQueue();
			this.pSprite_RedBall.ClearActionsQueue();
			this.pSprite_CreditsWonText.ClearActionsQueue();
			this.pSprite_TransitionMessage.ClearActionsQueue();
			this.pSprite_TransitionSW.ClearActionsQueue();
			this.pSprite_TransitionNW.ClearActionsQueue();
			this.pSprite_CreditsWonPanel.ClearActionsQueue();
			this.pSprite_TransitionNE.ClearActionsQueue();
		}

		/// <summary>
		/// Advances each sprite's queued actions; the times passed to the Start methods are only
		/// reached through repeated calls here.
		/// </summary>
		public virtual void Update()
		{
			this.pSprite_BallBackground.Update();
			this.pSprite_GoldRing.Update();
			this.pSprite_TransitionMessage.Update();
			this.pSprite_RedBall.Update();
			this.pSprite_RedBallOpens.Update();
			this.pSprite_CreditsWonPanel.Update();
			this.pSprite_CreditsWonText.Update();
			this.pSprite_TransitionNE.Update();
			this.pSprite_TransitionNW.Update();
			this.pSprite_TransitionSE.Update();
			this.pSprite_TransitionSW.Update();
		}

		/// <summary>
		/// Opens from the closed layout: the ball's frames play in reverse, then the pieces slide
		/// from the destination rects back to the source rects in a staggered order. With
		/// InstaSpins off the return is 375 + 100 + 75 + 100 + 0 + 500 = 1150, which is when the
		/// ball group, the last to start, lands. With InstaSpins on, fMoveTime stays 0 and the
		/// return is 0.
		/// </summary>
		public virtual float StartTransInOpening(float fStartTime)
		{
			float fMoveTimeNW = 450f;
			float fMoveTimeNE = 450f;
			float fMoveTimeSW = 500f;
			float fMoveTimeSE = 500f;
			float fMoveTimeBall = 500f;
			float fDelayBeforeNE = 75f;
			float fDelayBeforeBall = 0f;
			float fDelayBeforeNW = 100f;
			float fDelayBeforeSW = 100f;
			float fTime = fStartTime;
			// Starts at 0 so that the final addition adds nothing when InstaSpins skip the queued
			// steps.
			float fMoveTime = 0f;
			if (!this.bInstaSpinsEnabled)
			{
				// At the start time the plain ball is hidden and the opening sprite shown, so the
				// reversed frames play in its place.
				this.pSprite_RedBall.QueueFade(fTime, 1f, 0f, 0f);
				this.pSprite_RedBallOpens.QueueFade(fTime, 0f, 1f, 0f);
				this.pSprite_RedBallOpens.QueuePlaySound(fTime, (this.assetMap_Transition as HydraMoneyBurstAssetMap).pSample_MoneyBurstTransitionOpen);
				this.pSprite_RedBallOpens.QueueBackwardsTileMapAnimation(fTime, 0, 5, 16f);
				// After 375 the plain ball comes back, the message fades out, and the panels start
				// moving.
				fTime += 375f;
				this.pSprite_RedBallOpens.QueueFade(fTime, 1f, 0f, 0f);
				this.pSprite_TransitionMessage.QueueFade(fTime, 1f, 0f, 0f);
				this.pSprite_RedBall.QueueFade(fTime, 0f, 1f, 0f);
				fMoveTime = fMoveTimeSE;
				this.pSprite_TransitionSE.QueueMove(fTime, this.pRects_DestinationCoords[3].Center(), this.pRects_SourceCoords[3].Center(), fMoveTime);
				fTime += fDelayBeforeSW;
				fMoveTime = fMoveTimeSW;
				// Only the SW panel uses the exponential curve; the other panels use QueueMove's
				// default.
				this.pSprite_TransitionSW.QueueMove(fTime, this.pRects_DestinationCoords[6].Center(), this.pRects_SourceCoords[6].Center(), fMoveTime, PhantomSpriteInterpolationCurveTypes.EXPONENTIAL, 1f, 0f);
				fTime += fDelayBeforeNE;
				fMoveTime = fMoveTimeNE;
				this.pSprite_TransitionNE.QueueMove(fTime, this.pRects_DestinationCoords[5].Center(), this.pRects_SourceCoords[5].Center(), fMoveTime);
				fTime += fDelayBeforeNW;
				fMoveTime = fMoveTimeNW;
				this.pSprite_TransitionNW.QueueMove(fTime, this.pRects_DestinationCoords[4].Center(), this.pRects_SourceCoords[4].Center(), fMoveTime);
				// The ring, ball, background and opening sprite share one start and move time, so
				// they travel as a unit.
				fTime += fDelayBeforeBall;
				fMoveTime = fMoveTimeBall;
				this.pSprite_GoldRing.QueueMove(fTime, this.pRects_DestinationCoords[2].Center(), this.pRects_SourceCoords[2].Center(), fMoveTime);
				this.pSprite_RedBall.QueueMove(fTime, this.pRects_DestinationCoords[0].Center(), this.pRects_SourceCoords[0].Center(), fMoveTime);
				this.pSprite_BallBackground.QueueMove(fTime, this.pRects_DestinationCoords[0].Center(), this.pRects_SourceCoords[0].Center(), fMoveTime);
				this.pSprite_RedBallOpens.QueueMove(fTime, this.pRects_DestinationCoords[0].Center(), this.pRects_SourceCoords[0].Center(), fMoveTime);
			}
			// Only the last move time is added, because the ball group starts last and its arrival
			// ends the sequence.
			fTime += fMoveTime;
			return fTime - fStartTime;
		}

		/// <summary>
		/// Resets to the source layout and sets the message tile for iBonusType. It then slides NW,
		/// NE, the ball group, SW and SE toward the destination rects at offsets 0, 75, 75, 175 and
		/// 275. SE lands at 275 + 500 = 775, when the ball's frames run forward and the message
		/// fades in. The return is 775, or 0 with InstaSpins on.
		/// </summary>
		public virtual float StartTransInClosing(float fStartTime, int iFreeSpinCount, int iBonusType)
		{
			float fMoveTimeNW = 450f;
			float fMoveTimeNE = 450f;
			float fMoveTimeSW = 500f;
			float fMoveTimeSE = 500f;
			float fMoveTimeBall = 500f;
			float fDelayBeforeNE = 75f;
			float fDelayBeforeBall = 0f;
			float fDelayBeforeSW = 100f;
			float fDelayBeforeSE = 100f;
			// Resetting first drops any moves queued by an earlier sequence and starts every piece
			// from its source rect.
			this.ResetToSourcePositions();
			float fTime = fStartTime;
			float fMoveTime = fMoveTimeNW;
			this.SetTransitionInText(iFreeSpinCount, iBonusType);
			(this.assetMap_Transition as HydraMoneyBurstAssetMap).pSample_MoneyBurstTransCloseV4.Play();
			if (!this.bInstaSpinsEnabled)
			{
				this.pSprite_RedBallOpens.QueuePlaySound(fTime, (this.assetMap_Transition as HydraMoneyBurstAssetMap).pSample_MoneyBurstTransCloseV4);
				this.pSprite_TransitionNW.QueueMove(fTime, this.pRects_SourceCoords[4].Center(), this.pRects_DestinationCoords[4].Center(), fMoveTime);
				fTime += fDelayBeforeNE;
				fMoveTime = fMoveTimeNE;
				this.pSprite_TransitionNE.QueueMove(fTime, this.pRects_SourceCoords[5].Center(), this.pRects_DestinationCoords[5].Center(), fMoveTime);
				fTime += fDelayBeforeBall;
				fMoveTime = fMoveTimeBall;
				this.pSprite_GoldRing.QueueMove(fTime, this.pRects_SourceCoords[2].Center(), this.pRects_DestinationCoords[2].Center(), fMoveTime);
				this.pSprite_RedBall.QueueMove(fTime, this.pRects_SourceCoords[0].Center(), this.pRects_DestinationCoords[0].Center(), fMoveTime);
				this.pSprite_BallBackground.QueueMove(fTime, this.pRects_SourceCoords[0].Center(), this.pRects_DestinationCoords[0].Center(), fMoveTime);
				this.pSprite_RedBallOpens.QueueMove(fTime, this.pRects_SourceCoords[0].Center(), this.pRects_DestinationCoords[0].Center(), fMoveTime);
				fTime += fDelayBeforeSW;
				fMoveTime = fMoveTimeSW;
				this.pSprite_TransitionSW.QueueMove(fTime, this.pRects_SourceCoords[6].Center(), this.pRects_DestinationCoords[6].Center(), fMoveTime, PhantomSpriteInterpolationCurveTypes.EXPONENTIAL, 1f, 0f);
				fTime += fDelayBeforeSE;
				fMoveTime = fMoveTimeSE;
				this.pSprite_TransitionSE.QueueMove(fTime, this.pRects_SourceCoords[3].Center(), this.pRects_DestinationCoords[3].Center(), fMoveTime);
				// The closing swap is queued for the SE panel's arrival, the last move to finish.
				fTime += fMoveTime;
				this.pSprite_RedBall.QueueFade(fTime, 1f, 0f, 0f);
				this.pSprite_RedBallOpens.QueueFade(fTime, 0f, 1f, 0f);
				this.pSprite_RedBallOpens.QueueTileMapAnimation(fTime, 0, 5, 16f);
				this.pSprite_TransitionMessage.QueueFade(fTime, 0f, 1f, 0f);
			}
			return fTime - fStartTime;
		}

		/// <summary>
		/// Same timing as StartTransInOpening, but the credits panel and text move back in place of
		/// the ball group: 375 + 100 + 75 + 100 + 0 + 500 = 1150, or 0 with InstaSpins on.
		/// </summary>
		public virtual float StartTransOutOpening(float fStartTime)
		{
			float fMoveTimeNW = 450f;
			float fMoveTimeNE = 450f;
			float fMoveTimeSW = 500f;
			float fMoveTimeSE = 500f;
			float fMoveTimeCreditsWon = 500f;
			float fDelayBeforeNE = 75f;
			float fDelayBeforeCreditsWon = 0f;
			float fDelayBeforeNW = 100f;
			float fDelayBeforeSW = 100f;
			float fTime = fStartTime;
			if (!this.bInstaSpinsEnabled)
			{
				this.pSprite_RedBall.QueueFade(fTime, 1f, 0f, 0f);
				this.pSprite_RedBallOpens.QueueFade(fTime, 0f, 1f, 0f);
				this.pSprite_RedBallOpens.QueuePlaySound(fTime, (this.assetMap_Transition as HydraMoneyBurstAssetMap).pSample_MoneyBurstTransitionOpen);
				this.pSprite_RedBallOpens.QueueBackwardsTileMapAnimation(fTime, 0, 5, 16f);
				fTime += 375f;
				this.pSprite_RedBallOpens.QueueFade(fTime, 1f, 0f, 0f);
				this.pSprite_TransitionMessage.QueueFade(fTime, 1f, 0f, 0f);
				this.pSprite_RedBall.QueueFade(fTime, 0f, 1f, 0f);
				float fMoveTime = fMoveTimeSE;
				this.pSprite_TransitionSE.QueueMove(fTime, this.pRects_DestinationCoords[3].Center(), this.pRects_SourceCoords[3].Center(), fMoveTime);
				fTime += fDelayBeforeSW;
				fMoveTime = fMoveTimeSW;
				this.pSprite_TransitionSW.QueueMove(fTime, this.pRects_DestinationCoords[6].Center(), this.pRects_SourceCoords[6].Center(), fMoveTime, PhantomSpriteInterpolationCurveTypes.EXPONENTIAL, 1f, 0f);
				fTime += fDelayBeforeNE;
				fMoveTime = fMoveTimeNE;
				this.pSprite_TransitionNE.QueueMove(fTime, this.pRects_DestinationCoords[5].Center(), this.pRects_SourceCoords[5].Center(), fMoveTime);
				fTime += fDelayBeforeNW;
				fMoveTime = fMoveTimeNW;
				this.pSprite_TransitionNW.QueueMove(fTime, this.pRects_DestinationCoords[4].Center(), this.pRects_SourceCoords[4].Center(), fMoveTime);
				fTime += fDelayBeforeCreditsWon;
				fMoveTime = fMoveTimeCreditsWon;
				this.pSprite_CreditsWonPanel.QueueMove(fTime, this.pRects_DestinationCoords[7].Center(), this.pRects_SourceCoords[7].Center(), fMoveTime);
				// The panel and text share a start and move time, so the text travels with the
				// panel.
				this.pSprite_CreditsWonText.QueueMove(fTime, this.pRects_DestinationCoords[8].Center(), this.pRects_SourceCoords[8].Center(), fMoveTime);
				fTime += fMoveTime;
			}
			return fTime - fStartTime;
		}

		/// <summary>
		/// Like StartTransInClosing, but the credits panel and text, showing sAmountWon, take the
		/// slot the ball group used. The returned span adds 500 after the final swap: 75 + 0 + 100
		/// + 100 + 500 + 500 = 1275, or 0 with InstaSpins on.
		/// </summary>
		public virtual float StartTransOutClosing(float fStartTime, string sAmountWon)
		{
			float fMoveTimeNW = 450f;
			float fMoveTimeNE = 450f;
			float fMoveTimeSW = 500f;
			float fMoveTimeSE = 500f;
			float fMoveTimeCreditsWon = 500f;
			float fDelayBeforeNE = 75f;
			float fDelayBeforeCreditsWon = 0f;
			float fDelayBeforeSW = 100f;
			float fDelayBeforeSE = 100f;
			this.ResetToSourcePositions();
			float fTime = fStartTime;
			float fMoveTime = fMoveTimeNW;
			// Set after the reset, which moves the text sprite but never changes its content.
			this.SetTransitionOutText(sAmountWon);
			if (!this.bInstaSpinsEnabled)
			{
				this.pSprite_RedBallOpens.QueuePlaySound(fTime, (this.assetMap_Transition as HydraMoneyBurstAssetMap).pSample_MoneyBurstTransCloseV4);
				this.pSprite_TransitionNW.QueueMove(fTime, this.pRects_SourceCoords[4].Center(), this.pRects_DestinationCoords[4].Center(), fMoveTime);
				fTime += fDelayBeforeNE;
				fMoveTime = fMoveTimeNE;
				this.pSprite_TransitionNE.QueueMove(fTime, this.pRects_SourceCoords[5].Center(), this.pRects_DestinationCoords[5].Center(), fMoveTime);
				fTime += fDelayBeforeCreditsWon;
				fMoveTime = fMoveTimeCreditsWon;
				this.pSprite_CreditsWonPanel.QueueMove(fTime, this.pRects_SourceCoords[7].Center(), this.pRects_DestinationCoords[7].Center(), fMoveTime);
				this.pSprite_CreditsWonText.QueueMove(fTime, this.pRects_SourceCoords[8].Center(), this.pRects_DestinationCoords[8].Center(), fMoveTime);
				fTime += fDelayBeforeSW;
				fMoveTime = fMoveTimeSW;
				this.pSprite_TransitionSW.QueueMove(fTime, this.pRects_SourceCoords[6].Center(), this.pRects_DestinationCoords[6].Center(), fMoveTime, PhantomSpriteInterpolationCurveTypes.EXPONENTIAL, 1f, 0f);
				fTime += fDelayBeforeSE;
				fMoveTime = fMoveTimeSE;
				this.pSprite_TransitionSE.QueueMove(fTime, this.pRects_SourceCoords[3].Center(), this.pRects_DestinationCoords[3].Center(), fMoveTime);
				fTime += fMoveTime;
				this.pSprite_RedBall.QueueFade(fTime, 1f, 0f, 0f);
				this.pSprite_RedBallOpens.QueueFade(fTime, 0f, 1f, 0f);
				this.pSprite_RedBallOpens.QueueTileMapAnimation(fTime, 0, 5, 16f);
				this.pSprite_TransitionMessage.QueueFade(fTime, 0f, 1f, 0f);
				// Extends the returned span past the final swap; StartTransInClosing has no
				// matching step.
				fTime += 500f;
			}
			return fTime - fStartTime;
		}

		private void SetTransitionOutText(string sAmountWon)
		{
			this.pSprite_CreditsWonText.SetText(sAmountWon);
		}

		/// <summary>
		/// Bonus types 1, 2 and 3 select message tiles 0, 1 and 2. Any other value only logs at
		/// TESTING level and leaves the current tile unchanged.
		/// </summary>
		private void SetTransitionInText(int iFreeSpinCount, int iBonusType)
		{
			if (iBonusType == 1)
			{
				this.pSprite_TransitionMessage.SetCurrentTile(iBonusType - 1);
				return;
			}
			if (iBonusType == 3)
			{
				this.pSprite_TransitionMessage.SetCurrentTile(iBonusType - 1);
				return;
			}
			if (iBonusType == 2)
			{
				this.pSprite_TransitionMessage.SetCurrentTile(iBonusType - 1);
				return;
			}
			PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TESTING, "invalid bonus given to transition.");
		}

		/// <summary>
		/// Later calls draw over earlier ones: the message lies under the corner panels, and the
		/// gold ring, drawn last, lies over the ball and its opening frames.
		/// </summary>
		public virtual void Draw()
		{
			this.pSprite_BallBackground.Draw();
			this.pSprite_TransitionMessage.Draw();
			this.pSprite_TransitionNW.Draw();
			this.pSprite_TransitionSE.Draw();
			this.pSprite_TransitionNE.Draw();
			this.pSprite_TransitionSW.Draw();
			this.pSprite_CreditsWonPanel.Draw();
			this.pSprite_CreditsWonText.Draw();
			this.pSprite_RedBall.Draw();
			this.pSprite_RedBallOpens.Draw();
			this.pSprite_GoldRing.Draw();
		}

		/// <summary>
		/// Gives the message sprite its tile map, hidden at fade 0 and centered on pMidPos. Call it
		/// before StartTransInClosing so SetTransitionInText has tiles to choose from. Neither
		/// reset moves the message, so it keeps pMidPos.
		/// </summary>
		public virtual void SetFSTransitionMessageTileMap(PhantomTileMap pTileMap, PhantomPoint pMidPos)
		{
			this.pSprite_TransitionMessage.CreateFromTileMap(pTileMap);
			this.pSprite_TransitionMessage.SetFadeLevel(0f);
			this.pSprite_TransitionMessage.SetMidPosition(pMidPos);
		}

		private PhantomSprite pSprite_BallBackground;

		private PhantomSprite pSprite_GoldRing;

		private PhantomSprite pSprite_RedBall;

		/// <summary>
		/// Its fade level is swapped against pSprite_RedBall's at each step, so only one of the two
		/// ball images is visible at a time.
		/// </summary>
		private PhantomSprite pSprite_RedBallOpens;

		private PhantomSprite pSprite_CreditsWonPanel;

		private PhantomSprite pSprite_CreditsWonText;

		private PhantomSprite pSprite_TransitionNE;

		private PhantomSprite pSprite_TransitionNW;

		private PhantomSprite pSprite_TransitionSE;

		private PhantomSprite pSprite_TransitionSW;

		/// <summary>
		/// Its tile is chosen by bonus type; only SetFSTransitionMessageTileMap positions it.
		/// </summary>
		private PhantomSprite pSprite_TransitionMessage;

		/// <summary>
		/// Closing sequences start at these rects and opening sequences end at them.
		/// </summary>
		private PhantomRect[] pRects_SourceCoords;

		/// <summary>
		/// Paired by index with the source array; closing sequences end at these rects.
		/// </summary>
		private PhantomRect[] pRects_DestinationCoords;

		private AssetMap assetMap_Transition;

		/// <summary>
		/// Set through SetInstaSpinsEnabled and readable by subclasses that override the virtual
		/// Start methods.
		/// </summary>
		protected bool bInstaSpinsEnabled;
	}
}
