/*
 * Draws the cat picture-pay celebration and the mixed 3, 4 and 5 border displays. It also
 * overrides parts of the five-reel base game: reel randomizing and skill stop are kept in step
 * with a parallel set of cat reels, and it handles reel-landed sounds and anticipation, win text
 * with free-spin and cat multipliers, and the layer order of the reel plate and overlays. Each
 * render step sets position and scale, then calls Update and Draw every frame. Positions come from
 * InterpolatePoints of a center point and pPoint_ReelFrameMinPos, using the scale of
 * pSprite_WinningSymbolScaler. Color cycles are queued only when a sprite's action queue is
 * complete, so they repeat by being queued again. FadeOutPicturePay stops that repetition and
 * queues the fades.
 */
using System;
using UnityEngine;
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot.OMGKittens
{
	/*! \class OMGKittensSlotGame
	 * \brief Instance of a SlotGame for this game
	 * \sa SlotGame
	 */
	public partial class OMGKittensSlotGame : TORVOVANFiveReelSlotGame
	{
		#region OMGKITTENS SPECIFIC RENDER FUNCTIONS
		/*
		 * Picture pay
		 */

		private void RenderPicturePayGraphics()
		{
			// Read once so that every color shift queued below counts from the same instant;
			// initialTime keeps that start so each paw can begin from it again.
			float currentTimeMS = PhantomUtil.PhantomGetTimeMS();

			float initialTime = currentTimeMS;
			// Each color step lasts 500 ms, so the six steps queued below make one 3000 ms cycle.
			float colorFlashTime = (500.0f);

			// Nothing is updated or drawn unless the picture pay is showing. Particles are given
			// new moves first, so those moves are in place before any particle is drawn this
			// frame.
			if (bShowingPicturePay)
			{
				UpdatePicturePayParticles();

				/*
				 * Tiger (5PP image)
				 */

				if (GetCatSymbolImageIndex(0, 1) == 0)
				{
					// Image index 0 at reel 0, row 1 selects the tiger. The background and the cat
					// get the same interpolated point and scale, so they stay aligned while the
					// scaler sprite's scale changes.
					pSprite_FiveOfACat_TigerBG.SetMidPosition(InterpolatePoints(pPoint_CatAndBGCenter, pPoint_ReelFrameMinPos, pSprite_WinningSymbolScaler.GetScale()));

					pSprite_FiveOfACat_TigerBG.SetScale(pSprite_WinningSymbolScaler.GetScale());

					pSprite_FiveOfACat_Tiger.SetMidPosition(InterpolatePoints(pPoint_CatAndBGCenter, pPoint_ReelFrameMinPos, pSprite_WinningSymbolScaler.GetScale()));

					pSprite_FiveOfACat_Tiger.SetScale(pSprite_WinningSymbolScaler.GetScale());

					// The background is drawn before the particles and the cat after them, so
					// particles appear between the two layers. The bubbles and whiskers branches
					// keep this same order.
					pSprite_FiveOfACat_TigerBG.Update();

					pSprite_FiveOfACat_TigerBG.Draw();

					// Only the first five particles are touched. The size check skips the loop
					// once FadeOutPicturePay has cleared the list.
					if (pSprites_ParticleList.Size() > 0)
					{
						for (int i = 0; i < 5; i++)
						{
							// The particle's own current mid position is fed back into
							// InterpolatePoints each frame, unlike the cat sprites, which use a
							// fixed center.
							pSprites_ParticleList[i].SetMidPosition(InterpolatePoints(pSprites_ParticleList[i].GetMidPosition(), pPoint_ReelFrameMinPos, pSprite_WinningSymbolScaler.GetScale()));

							// The clip rect is set and unset around each particle, so only
							// particles are cut to the scaled reel plate and later sprites are
							// drawn unclipped.
							DrawUtils.SetClipRect(GetReelPlateScaledRect());

							pSprites_ParticleList[i].Update();

							pSprites_ParticleList[i].Draw();

							DrawUtils.UnSetClipRect();
						}
					}

					pSprite_FiveOfACat_Tiger.Update();

					pSprite_FiveOfACat_Tiger.Draw();
				}

				/*
				 * Bubble balls (5PP image)
				 */

				if (GetCatSymbolImageIndex(0, 1) == 4)
				{
					pSprite_FiveOfACat_BubblesBG.SetMidPosition(InterpolatePoints(pPoint_CatAndBGCenter, pPoint_ReelFrameMinPos, pSprite_WinningSymbolScaler.GetScale()));

					pSprite_FiveOfACat_BubblesBG.SetScale(pSprite_WinningSymbolScaler.GetScale());

					pSprite_FiveOfACat_Bubbles.SetMidPosition(InterpolatePoints(pPoint_CatAndBGCenter, pPoint_ReelFrameMinPos, pSprite_WinningSymbolScaler.GetScale()));

					pSprite_FiveOfACat_Bubbles.SetScale(pSprite_WinningSymbolScaler.GetScale());
			
					pSprite_FiveOfACat_BubblesBG.Update();

					pSprite_FiveOfACat_BubblesBG.Draw();

					if (pSprites_ParticleList.Size() > 0)
					{
						for (int i = 0; i < 5; i++)
						{
							pSprites_ParticleList[i].SetMidPosition(InterpolatePoints(pSprites_ParticleList[i].GetMidPosition(), pPoint_ReelFrameMinPos, pSprite_WinningSymbolScaler.GetScale()));

							// Only this branch gives the particles the reel frame's scale; the
							// tiger and whiskers branches leave particle scale unchanged.
							pSprites_ParticleList[i].SetScale(pSprite_ReelFrame.GetScale());

							DrawUtils.SetClipRect(GetReelPlateScaledRect());

							pSprites_ParticleList[i].Update();

							pSprites_ParticleList[i].Draw();

							DrawUtils.UnSetClipRect();
						}
					}

					pSprite_FiveOfACat_Bubbles.Update();

					pSprite_FiveOfACat_Bubbles.Draw();

				}

				/*
				 * Whiskers (5PP image)
				 */

				if (GetCatSymbolImageIndex(0, 1) == 8)
				{
					// Image index 8 selects the whiskers cat, drawn in the same background,
					// particles, cat order.
					pSprite_FiveOfACat_WhiskersBG.SetMidPosition(InterpolatePoints(pPoint_CatAndBGCenter, pPoint_ReelFrameMinPos, pSprite_WinningSymbolScaler.GetScale()));

					pSprite_FiveOfACat_WhiskersBG.SetScale(pSprite_WinningSymbolScaler.GetScale());

					pSprite_FiveOfACat_Whiskers.SetMidPosition(InterpolatePoints(pPoint_CatAndBGCenter, pPoint_ReelFrameMinPos, pSprite_WinningSymbolScaler.GetScale()));

					pSprite_FiveOfACat_Whiskers.SetScale(pSprite_WinningSymbolScaler.GetScale());
					
					pSprite_FiveOfACat_WhiskersBG.Update();

					pSprite_FiveOfACat_WhiskersBG.Draw();

					if (pSprites_ParticleList.Size() > 0)
					{
						for (int i = 0; i < 5; i++)
						{
							pSprites_ParticleList[i].SetMidPosition(InterpolatePoints(pSprites_ParticleList[i].GetMidPosition(), pPoint_ReelFrameMinPos, pSprite_WinningSymbolScaler.GetScale()));

							DrawUtils.SetClipRect(GetReelPlateScaledRect());

							pSprites_ParticleList[i].Update();

							pSprites_ParticleList[i].Draw();

							DrawUtils.UnSetClipRect();
						}
					}

					pSprite_FiveOfACat_Whiskers.Update();

					pSprite_FiveOfACat_Whiskers.Draw();
				}

				/*
				 * Color sparks (5PP)
				 */

				pSprite_ColorSparks.SetMidPosition(InterpolatePoints(pPoint_FiveOfACat_SparksCenter, pPoint_ReelFrameMinPos, pSprite_WinningSymbolScaler.GetScale()));

				// Sparks use twice the scaler scale. For example, a scaler scale of 0.5 draws the
				// sparks at 1.0.
				pSprite_ColorSparks.SetScale(pSprite_WinningSymbolScaler.GetScale() * 2.0f);

				pSprite_ColorSparks.Update();

				pSprite_ColorSparks.Draw();

				/*
				 * Border (5PP)
				 */

				pSprite_FiveOfACat_Border5PP_Underlay.SetMidPosition(InterpolatePoints(pPoint_FiveOfACat_BorderCenter, pPoint_ReelFrameMinPos, pSprite_WinningSymbolScaler.GetScale()));

				pSprite_FiveOfACat_Border5PP_Underlay.SetScale(pSprite_WinningSymbolScaler.GetScale());

				pSprite_FiveOfACat_Border5PP_Underlay.Update();

				pSprite_FiveOfACat_Border5PP_Underlay.Draw();

				// The border shares the underlay's center and is drawn after it, so it sits on
				// top. The white sparks drawn next go over both.
				pSprite_FiveOfACat_Border5PP.SetMidPosition(InterpolatePoints(pPoint_FiveOfACat_BorderCenter, pPoint_ReelFrameMinPos, pSprite_WinningSymbolScaler.GetScale()));

				pSprite_FiveOfACat_Border5PP.SetScale(pSprite_WinningSymbolScaler.GetScale());

				pSprite_FiveOfACat_Border5PP.Update();

				pSprite_FiveOfACat_Border5PP.Draw();

				/*
				 * White sparks (5PP)
				 */

				pSprite_WhiteSparks.SetMidPosition(InterpolatePoints(pPoint_FiveOfACat_SparksCenter, pPoint_ReelFrameMinPos, pSprite_WinningSymbolScaler.GetScale()));

				pSprite_WhiteSparks.SetScale(pSprite_WinningSymbolScaler.GetScale() * 2.0f);

				pSprite_WhiteSparks.Update();

				pSprite_WhiteSparks.Draw();

				/*
				 * Multiplier (5PP)
				 */

				if (bAddCatMultiplier)
				{
					// The multiplier background and number appear only while bAddCatMultiplier is
					// set; the background is drawn first.
					pSprite_FiveOfACat_MPBackground.SetMidPosition(InterpolatePoints(pPoint_FiveOfACat_MultiplierAndBGCenter, pPoint_ReelFrameMinPos, pSprite_WinningSymbolScaler.GetScale()));

					pSprite_FiveOfACat_MPBackground.SetScale(pSprite_WinningSymbolScaler.GetScale());

					pSprite_FiveOfACat_MPBackground.Update();

					pSprite_FiveOfACat_MPBackground.Draw();

					pSprite_FiveOfACat_Multiplier.SetMidPosition(InterpolatePoints(pPoint_FiveOfACat_MultiplierAndBGCenter, pPoint_ReelFrameMinPos, pSprite_WinningSymbolScaler.GetScale()));

					pSprite_FiveOfACat_Multiplier.SetScale(pSprite_WinningSymbolScaler.GetScale());

					pSprite_FiveOfACat_Multiplier.Update();

					pSprite_FiveOfACat_Multiplier.Draw();
				}

				/*
				 * Paws (5PP)
				 */

				for (int i = 0; i < 4; i++)
				{
					// Each of the four paws has a container and a paw at the same coordinate from
					// pPoint_SmallPawCoords. The container is drawn first, so the paw shows inside
					// it.
					pSprite_FiveOfACat_SmallPawContainer[i].SetMidPosition(InterpolatePoints(pPoint_SmallPawCoords[i], pPoint_ReelFrameMinPos, pSprite_WinningSymbolScaler.GetScale()));

					pSprite_FiveOfACat_SmallPaw[i].SetMidPosition(InterpolatePoints(pPoint_SmallPawCoords[i], pPoint_ReelFrameMinPos, pSprite_WinningSymbolScaler.GetScale()));

					pSprite_FiveOfACat_SmallPawContainer[i].SetScale(pSprite_WinningSymbolScaler.GetScale());

					pSprite_FiveOfACat_SmallPaw[i].SetScale(pSprite_WinningSymbolScaler.GetScale());

					pSprite_FiveOfACat_SmallPawContainer[i].Update();

					pSprite_FiveOfACat_SmallPawContainer[i].Draw();

					pSprite_FiveOfACat_SmallPaw[i].Update();

					pSprite_FiveOfACat_SmallPaw[i].Draw();
				}

				/*
				 * Flash color (5PP)
				 */

				if (pSprite_FiveOfACat_Border5PP.ActionsComplete() && bShowingPicturePay && pSprite_FiveOfACat_Border5PP_Underlay.GetFadeLevel() > 0.0f)
				{
					// Queued only once the border has no pending actions and the underlay is still
					// visible, so the cycle starts again each time it finishes. Start times are t,
					// t+500, …, t+2500. FadeOutPicturePay clears the queue and zeroes the
					// underlay, which ends the repetition.
					for (int i = 0; i < 6; i++)
					{
						// Wraps the last step back to the first color. For example, i = 5 gives
						// next index 0, so the cycle ends on the color it began with.
						int nextColorIndex = ((i + 1) >= 6) ? 0 : (i + 1);

						pSprite_FiveOfACat_Border5PP.QueueColorShift(currentTimeMS, pColor_BorderColors[i], pColor_BorderColors[nextColorIndex], colorFlashTime);

						currentTimeMS += colorFlashTime;
					}

					for (int i = 0; i < 4; i++)
					{
						// Reset for every paw, so all four paws run the same six steps at the same
						// times as the border instead of one after another.
						currentTimeMS = initialTime;

						for (int j = 0; j < 6; j++)
						{
							int nextColorIndex = ((j + 1) < 6) ? (j + 1) : 0;

							pSprite_FiveOfACat_SmallPaw[i].QueueColorShift(currentTimeMS, pColor_BorderColors[j], pColor_BorderColors[nextColorIndex], colorFlashTime);

							currentTimeMS += colorFlashTime;
						}
					}
				}
			}
		}

		/// <summary>
		/// Gives each of the first five particles a new move when its action queue is empty. The
		/// move goes from its spawn point to its end point, and fParticleSpeed[i] is passed as the
		/// fourth argument. A particle that is flagged also gets a rotation from 0 to 270 degrees
		/// with the same value. Because idle particles are given new moves every frame, each one
		/// repeats its path while the picture pay renders.
		/// </summary>
		private void UpdatePicturePayParticles ()
		{
			float timeUTC = PhantomUtil.PhantomGetTimeMS();

			/*
			 * Particles around border
			 */

			if (pSprites_ParticleList.Size() > 0)
			{
				for (int i = 0; i < 5; i++)
				{
					if (pSprites_ParticleList[i].ActionsComplete())
					{
						pSprites_ParticleList[i].QueueMove(timeUTC, pPoints_ParticleSpawns[i], pPoints_ParticleEnds[i], fParticleSpeed[i]);

						if (bThisParticleRotates[i])
						{
							pSprites_ParticleList[i].QueueRotation(timeUTC, fParticleSpeed[i], 0, 270.0f);
						}
					}
				}
			}
		}

		/// <summary>
		/// Ends the picture pay. Particles are removed at once, the border's pending color cycle is
		/// dropped, and 250 ms fades starting now are queued for the cat, the sparks, the paws and
		/// the multiplier.
		/// </summary>
		private void FadeOutPicturePay ()
		{
			float timeUTC = PhantomUtil.PhantomGetTimeMS();

			/*
			 * Particles around border
			 */

			pSprites_ParticleList.Clear();

			/*
			 * Cat preview in middle of picture pay
			 */

			pSprite_FiveOfACat_Border5PP.ClearActionsQueue();

			// Only the cat selected by the reel 0, row 1 image index is faded; the other two cat
			// sprite pairs are left unchanged.
			if (GetCatSymbolImageIndex(0, 1) == 0)
			{
				// The start level is the cat sprite's current fade level, used for both the
				// background and the cat, so the fade continues from the level shown instead of
				// jumping to full.
				pSprite_FiveOfACat_TigerBG.QueueFade(timeUTC, pSprite_FiveOfACat_Tiger.GetFadeLevel(), 0.0f, 250.0f);

				pSprite_FiveOfACat_Tiger.QueueFade(timeUTC, pSprite_FiveOfACat_Tiger.GetFadeLevel(), 0.0f, 250.0f);
			}

			if (GetCatSymbolImageIndex(0, 1) == 4)
			{
				pSprite_FiveOfACat_BubblesBG.QueueFade(timeUTC, pSprite_FiveOfACat_Bubbles.GetFadeLevel(), 0.0f, 250.0f);	

				pSprite_FiveOfACat_Bubbles.QueueFade(timeUTC, pSprite_FiveOfACat_Bubbles.GetFadeLevel(), 0.0f, 250.0f);	
			}

			if (GetCatSymbolImageIndex(0, 1) == 8)
			{
				pSprite_FiveOfACat_WhiskersBG.QueueFade(timeUTC, pSprite_FiveOfACat_Whiskers.GetFadeLevel(), 0.0f, 250.0f);

				pSprite_FiveOfACat_Whiskers.QueueFade(timeUTC, pSprite_FiveOfACat_Whiskers.GetFadeLevel(), 0.0f, 250.0f);
			}

			/*
			 * Border and sparks
			 */

			pSprite_FiveOfACat_Border5PP.SetFadeLevel(0.0f);
		
			// The border and underlay are cut to zero at once instead of faded. A zero underlay
			// level also stops the color-cycle test in both render methods from queueing the cycle
			// again.
			pSprite_FiveOfACat_Border5PP_Underlay.SetFadeLevel(0.0f);

			pSprite_ColorSparks.QueueFade(timeUTC, pSprite_ColorSparks.GetFadeLevel(), 0.0f, 250.0f);

			pSprite_WhiteSparks.QueueFade(timeUTC, pSprite_WhiteSparks.GetFadeLevel(), 0.0f, 250.0f);

			/*
			 * Paws on border
			 */

			for (int i = 0; i < 4; i++)
			{
				// Pending color shifts are cleared from each paw before its fade is queued,
				// leaving only the fade.
				pSprite_FiveOfACat_SmallPaw[i].ClearActionsQueue();

				// Paws and multiplier fade from 1.0 whatever their current level, unlike the cat
				// and spark fades above.
				pSprite_FiveOfACat_SmallPawContainer[i].QueueFade(timeUTC, 1.0f, 0.0f, 250.0f);

				pSprite_FiveOfACat_SmallPaw[i].QueueFade(timeUTC, 1.0f, 0.0f, 250.0f);
			}

			/*
			 * Cats multiplier
			 */

			pSprite_FiveOfACat_MPBackground.QueueFade(timeUTC, 1.0f, 0.0f, 250.0f);

			pSprite_FiveOfACat_Multiplier.QueueFade(timeUTC, 1.0f, 0.0f, 250.0f);
			
			pSprite_FiveOfACat_Multiplier.QueueStopAnimation(timeUTC);

			/*
			 * Clear after fade
			 */

			timeUTC += 250.0f;

			// Queued 250 ms later than the fades, so the spark animations stop just as the fades
			// reach zero.
			pSprite_ColorSparks.QueueStopAnimation(timeUTC);

			pSprite_WhiteSparks.QueueStopAnimation(timeUTC);

			/*
			 * Particles rotate
			 */

			for (int i = 0; i < 7; i++)
			{
				// Clears the rotation flags, so particles given new moves later travel without
				// rotating until a flag is set again.
				bThisParticleRotates[i] = false;
			}
		}

		/// <summary>
		/// Always draws the 3-picture border. An iShowThisBorder of 4 adds the 4 border over its
		/// underlay. A value of 5 draws sparks, the 5 border and white sparks in the same order as
		/// RenderPicturePayGraphics. Any other value draws only the 3 border.
		/// </summary>
		private void RenderMixedPayGraphics ()
		{

			// Given a value only inside the 4 and 5 branches, which are the only places it is
			// read.
			float timeUTC;
			float colorFlashTime = (500.0f);

			/*
			 * Picture pay 3 border
			 */
			
			pSprite_FiveOfACat_Border3PP.SetMidPosition(InterpolatePoints(pPoint_PicturePay3Center, pPoint_ReelFrameMinPos, pSprite_WinningSymbolScaler.GetScale()));

			pSprite_FiveOfACat_Border3PP.SetScale(pSprite_WinningSymbolScaler.GetScale());

			pSprite_FiveOfACat_Border3PP.Update();

			pSprite_FiveOfACat_Border3PP.Draw();
			
			/*
			 * Picture pay 4 border
			 */
			
			if (iShowThisBorder == 4)
			{
				timeUTC = PhantomUtil.PhantomGetTimeMS();

				pSprite_FiveOfACat_Border4PP_Underlay.SetMidPosition(InterpolatePoints(pPoint_PicturePay4Center, pPoint_ReelFrameMinPos, pSprite_WinningSymbolScaler.GetScale()));

				pSprite_FiveOfACat_Border4PP_Underlay.SetScale(pSprite_WinningSymbolScaler.GetScale());

				pSprite_FiveOfACat_Border4PP_Underlay.Update();

				pSprite_FiveOfACat_Border4PP_Underlay.Draw();

				pSprite_FiveOfACat_Border4PP.SetMidPosition(InterpolatePoints(pPoint_PicturePay4Center, pPoint_ReelFrameMinPos, pSprite_WinningSymbolScaler.GetScale()));

				pSprite_FiveOfACat_Border4PP.SetScale(pSprite_WinningSymbolScaler.GetScale());

				pSprite_FiveOfACat_Border4PP.Update();

				pSprite_FiveOfACat_Border4PP.Draw();

				// Same repeating rule as the picture pay, but this test reads the 4 border's own
				// fade level, not its underlay's.
				if (pSprite_FiveOfACat_Border4PP.ActionsComplete() && pSprite_FiveOfACat_Border4PP.GetFadeLevel() > 0.0f)
				{
					for (int i = 0; i < 6; i++)
					{
						int nextColorIndex = ((i + 1) < 6) ? (i + 1) : 0;

						pSprite_FiveOfACat_Border4PP.QueueColorShift(timeUTC, pColor_BorderColors[i], pColor_BorderColors[nextColorIndex], colorFlashTime);

						timeUTC += colorFlashTime;
					}
				}
			}
			else if (iShowThisBorder == 5)
			{
				timeUTC = PhantomUtil.PhantomGetTimeMS();

				pSprite_ColorSparks.SetMidPosition(InterpolatePoints(pPoint_FiveOfACat_SparksCenter, pPoint_ReelFrameMinPos, pSprite_WinningSymbolScaler.GetScale()));

				pSprite_ColorSparks.SetScale(pSprite_WinningSymbolScaler.GetScale() * 2.0f);

				pSprite_ColorSparks.Update();

				pSprite_ColorSparks.Draw();

				pSprite_FiveOfACat_Border5PP_Underlay.SetMidPosition(InterpolatePoints(pPoint_FiveOfACat_BorderCenter, pPoint_ReelFrameMinPos, pSprite_WinningSymbolScaler.GetScale()));

				pSprite_FiveOfACat_Border5PP_Underlay.SetScale(pSprite_WinningSymbolScaler.GetScale());

				pSprite_FiveOfACat_Border5PP_Underlay.Update();

				pSprite_FiveOfACat_Border5PP_Underlay.Draw();

				pSprite_FiveOfACat_Border5PP.SetMidPosition(InterpolatePoints(pPoint_FiveOfACat_BorderCenter, pPoint_ReelFrameMinPos, pSprite_WinningSymbolScaler.GetScale()));

				pSprite_FiveOfACat_Border5PP.SetScale(pSprite_WinningSymbolScaler.GetScale());

				pSprite_FiveOfACat_Border5PP.Update();

				pSprite_FiveOfACat_Border5PP.Draw();

				pSprite_WhiteSparks.SetMidPosition(InterpolatePoints(pPoint_FiveOfACat_SparksCenter, pPoint_ReelFrameMinPos, pSprite_WinningSymbolScaler.GetScale()));

				pSprite_WhiteSparks.SetScale(pSprite_WinningSymbolScaler.GetScale() * 2.0f);

				pSprite_WhiteSparks.Update();

				pSprite_WhiteSparks.Draw();

				// For the 5 border the test reads the underlay's fade level, as in
				// RenderPicturePayGraphics, so FadeOutPicturePay zeroing the underlay stops this
				// cycle too.
				if (pSprite_FiveOfACat_Border5PP.ActionsComplete() && pSprite_FiveOfACat_Border5PP_Underlay.GetFadeLevel() > 0.0f)
				{
					for (int i = 0; i < 6; i++)
					{
						int nextColorIndex = ((i + 1) < 6) ? (i + 1) : 0;

						pSprite_FiveOfACat_Border5PP.QueueColorShift(timeUTC, pColor_BorderColors[i], pColor_BorderColors[nextColorIndex], colorFlashTime);

						timeUTC += colorFlashTime;
					}
				}
			}
		}

		#endregion OMGKITTENS RENDER FUNCTIONS

		#region OMGKITTENS SPECIFIC SLOTROUND FUNCTIONS

		/// <summary>
		/// The cheat palette is updated and drawn only when PhantomGame.CONFIG_IsCheatingEnabled is
		/// set; null is passed to Draw.
		/// </summary>
		private void RenderCheatButtons()
		{
			if (PhantomGame.CONFIG_IsCheatingEnabled)
			{
				pPalette_CheatPalette.Update();
				pPalette_CheatPalette.Draw(null);
			}
		}

		#endregion OMGKITTENS SPECIFIC SLOTROUND FUNCTIONS

		#region SLOTGAME PARENT

		public override void RenderGameLogoAndInfoBanners()
		{
			base.RenderGameLogoAndInfoBanners();
		}

		public override void RenderCreditAndBetInformation()
		{
			//DISABLE PARENT TO HIDE DEFAULT BET/WIN ETC. DISPLAY
		}

		public override void RenderPaylineLayer()
		{
			//DISABLE PARENT (paylines display off by default)
		}

		/// <summary>
		/// After the base class randomizes the main reels, each cat reel at the same index is set
		/// to GetCatReelStopPosition, so both reel sets change together.
		/// </summary>
		protected override void RandomizeAllReelPositions()
		{
			base.RandomizeAllReelPositions();

			for (int i = 0; i < m_iNumberOfReels; i++)
			{
				pSlotReels_Cats[i].SetReelPosition(GetCatReelStopPosition(i));
			}
		}

		/// <summary>
		/// After base teardown, every slot in both cat reel arrays is set to null; an array that is
		/// itself null is skipped.
		/// </summary>
		public override void OnDestroy()
		{
			base.OnDestroy();

			if (pSlotReels_Cats != null)
			{
				for (int i = 0; i < pSlotReels_Cats.Length; i++)
				{
					pSlotReels_Cats[i] = null;
				}
			}

			if (pSlotReels_SavedCats != null)
			{
				for (int i = 0; i < pSlotReels_SavedCats.Length; i++)
				{
					pSlotReels_SavedCats[i] = null;
				}
			}
		}

		/// <summary>
		/// Runs only when OkayToDoSkillStop allows it. For every reel in both sets, the next stop
		/// is the final stop plus the slot adjust count, wrapped by the max stop. For example,
		/// final 18, adjust 2 and max 20 give next stop 0. Stopping is allowed and the end time is
		/// set to now.
		/// </summary>
		public override void DoSkillStop()
		{
			if (OkayToDoSkillStop())
			{
				m_bDoingSkillStop = true;

				for (int i = 0; i < m_iNumberOfReels; i++)
				{
					// Read once per reel, so the main reel and the cat reel at the same index
					// share one end time.
					float fUTCTimeInMS = PhantomUtil.PhantomGetTimeMS();

					slotReels[i].iNextReelStop = (slotReels[i].iFinalReelStop + SlotUtilityFunctions.GetSlotAdjustCount(m_eSlotType)) % slotReels[i].iMaxReelStop;
					slotReels[i].bOKToStopSpinning = true;
					slotReels[i].fNorvaTixEndTime = fUTCTimeInMS;

					pSlotReels_Cats[i].iNextReelStop = (pSlotReels_Cats[i].iFinalReelStop + SlotUtilityFunctions.GetSlotAdjustCount(m_eSlotType)) % pSlotReels_Cats[i].iMaxReelStop;
					pSlotReels_Cats[i].bOKToStopSpinning = true;
					pSlotReels_Cats[i].fNorvaTixEndTime = fUTCTimeInMS;
				}

				// The three winning-symbol overlay lists are emptied only after every reel in both
				// sets has been set.
				pSprites_WinningSymbolOverlay.Clear();
				pSprites_WinningSymbolShadowOverlay.Clear();
				pSprites_WinningSymbolShadowOutlineOverlay.Clear();
			}
		}

		public override void HandleInput()
		{
			base.HandleInput();
		}

		/// <summary>
		/// True when the reel's row 1 image index is 0, 4 or 8, the same three indices the picture
		/// pay uses for tiger, bubbles and whiskers.
		/// </summary>
		private bool GetWasReelACat (int reel)
		{
			return (GetSymbolImageIndex(reel, 1) == 0 || GetSymbolImageIndex(reel, 1) == 4 || GetSymbolImageIndex(reel, 1) == 8);
		}

		public override void HandleReelLandedEvent(int reel, int row)
		{
			float timeUTC = PhantomUtil.PhantomGetTimeMS();

			base.HandleReelLandedEvent(reel, row);

			// Reel 4, the fifth reel, ends anticipation. The kitten-hit sound plays only if
			// anticipation was active, a playing anticipation loop gives way to its stop sound,
			// the effect fades over 150 ms and the reel frame's queued actions are dropped.
			if (reel == 4)
			{
				if (bDoingAnticipation)
				{
					pSprite_DummyTimer.QueuePlaySound(timeUTC, pSample_Reel5KittenHit, false);
				}

				bDoingAnticipation = false;

				if (pSample_Anticipation.IsPlaying())
				{
					pSample_Anticipation.Stop();

					pSample_AnticipationStop.Play();
				}

				pSprite_AnticipationEffect.QueueFade(timeUTC, 1.0f, 0.0f, 150.0f);

				pSprite_AnticipationEffect.QueueStopAnimation(timeUTC);

				pSprite_ReelFrame.ClearActionsQueue();
			}

			// When reel 3 lands and reels 0 through 3 all show a cat, a sound plays and
			// anticipation starts on reel 4, the only reel that can still complete five cats.
			if (reel == 3 && GetWasReelACat(reel - 3) && GetWasReelACat(reel - 2) && GetWasReelACat(reel - 1) && GetWasReelACat(reel))
			{
				pSprite_DummyTimer.QueuePlaySound(timeUTC, pSample_Reel4KittenHit, false);

				DoReelAnticipation(reel + 1);
			}

			// In free spins, a reel already marked as landed this spin returns early, so the meow
			// below plays at most once per reel per spin. Outside free spins the reel is marked
			// again on every call.
			if (HasReelLandedThisSpin(reel) && m_bDoingFreeSpins)
			{
				return;
			}
			else
			{
				SetReelLandedThisSpin(reel);
			}

			if (m_bDoingFreeSpins && GetSymbolImageIndex(reel, 1) == 8 && bThereIsWhiskers)
			{
				// The integer Range excludes its maximum, so this yields 0 to 7 and
				// pSample_WhiskersMeow needs at least eight entries.
				int randomNumber = UnityEngine.Random.Range (0, 8);

				pSprite_DummyTimer.QueuePlaySound(timeUTC, pSample_WhiskersMeow[randomNumber], false);
			}
		}

		public override int GetFreeSpinMusicVolumeDuringBangup()
		{
			// Free-spin music is at volume 0 during the bangup.
			return 0;
		}

		public override PhantomSample GetFreeSpinMusicSoundFilename()
		{
			return pSample_FreeSpinMusic;
		}

		public override string GetLinePayText(int paylineIndex, long creditsWon)
		{
			if (iFreeSpinMultiplier > 0 && m_bDoingFreeSpins)
			{
				return ("Line " + paylineIndex.ToString() + " Pays at " + iFreeSpinMultiplier.ToString() + "X: " + PhantomSlotUtil.GetCreditsString(creditsWon, m_eCurrentDenomination, m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
			}
			else
			{
				return ("Line " + paylineIndex.ToString() + " Pays " + PhantomSlotUtil.GetCreditsString(creditsWon, m_eCurrentDenomination, m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
			}
		}

		public override string GetScatterPaidText(long credits)
		{
			// In free spins a positive cat multiplier is combined with the free-spin one. For
			// example, 3 and 2 give "Scatter Paid at 6X: ". Outside free spins the cat multiplier
			// is shown alone, and with neither multiplier the text has no X value.
			if (m_bDoingFreeSpins && iFreeSpinMultiplier > 0)
			{
				if (iFifthCatMultiplier > 0 && bAddCatMultiplier)
				{
					return ("Scatter Paid at " + (iFifthCatMultiplier * iFreeSpinMultiplier) + "X: " + PhantomSlotUtil.GetCreditsString(credits, m_eCurrentDenomination, m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
				}
				else
				{
					return ("Scatter Paid at " + iFreeSpinMultiplier + "X: " + PhantomSlotUtil.GetCreditsString(credits, m_eCurrentDenomination, m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
				}
			}
			else
			{
				if (iFifthCatMultiplier > 0 && bAddCatMultiplier)
				{
					return ("Scatter Paid at " + iFifthCatMultiplier + "X: " + PhantomSlotUtil.GetCreditsString(credits, m_eCurrentDenomination, m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
				}
				else
				{
					return ("Scatter Paid: " + PhantomSlotUtil.GetCreditsString(credits, m_eCurrentDenomination, m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
				}
			}
		}

		public override PhantomSample GetSlotSoundFilename(SoundTypes eSoundType)
		{
			// Only REEL_STOP returns a sample; every other sound type returns null.
			switch (eSoundType)
			{
			case SoundTypes.INTRO:

				return null;

			case SoundTypes.LARGE_JACKPOT:

				return null;

			case SoundTypes.LEVER_PULL:

				return null;

			case SoundTypes.REEL_STOP:
			
				return pSample_ReelStop;

			case SoundTypes.SMALL_JACKPOT:

				return null;

			default:

				return null;
			}
		}

		/// <summary>
		/// Returns null for every argument.
		/// </summary>
		public PhantomSample GetTriggerSound (int SoundToPlay)
		{
			return null;
		}

		public override void StopCreditCounterLoop()
		{
			// The game's own counter loop is stopped, if playing, before the base class handles
			// the stop.
			if (m_pSlotCounterLoop.IsPlaying())
			{
				m_pSlotCounterLoop.Stop();
			}

			base.StopCreditCounterLoop();
		}

		/// <summary>
		/// Layers are drawn in call order, so the cheat buttons come last and show over everything
		/// else.
		/// </summary>
		public override void RenderBonusRound()
		{
			RenderReelPlateLayer();
			RenderCaseDenomination();
			RenderSlotCaseButtons();
			RenderPreSymbolLayer();

			RenderSymbolsLayer();
			RenderSavedSymbolsLayer();

			RenderSymbolOverlayLayer();

			// Calls the empty override above, so no base credit and bet display appears in the
			// bonus round.
			RenderCreditAndBetInformation();
			RenderDashboardInformationText();

			RenderSkittles();

			RenderGameOverlay();

			RenderCheatButtons();
		}

		/// <summary>
		/// The base plate is drawn first and the reel frame last. Line panels and their texts are
		/// drawn only outside free spins, and the top overlays sit beneath the frame.
		/// </summary>
		public override void RenderReelPlateLayer ()
		{
			base.RenderReelPlateLayer();

			/*
			 * Winstack panel
			 */

			pSprite_WinstackPanel.Update();

			pSprite_WinstackPanel.Draw();

			/*
			 * Line panels
			 */

			if (!m_bDoingFreeSpins)
			{
				/*
				 * Left line panel
				 */

				pSprite_LeftLinePanel.Update();

				pSprite_LeftLinePanel.Draw();

				/*
				 * Right line panel
				 */

				pSprite_RightLinePanel.Update();

				pSprite_RightLinePanel.Draw();
			}

			/*
			 * Logo
			 */

			pSprite_Logo.Update();

			pSprite_Logo.Draw();

			/*
			 * Left receding
			 */

			if (!m_bDoingFreeSpins)
			{
				pSprite_LeftLineText.Update();

				pSprite_LeftLineText.Draw();

				/*
				 * Right receding
				 */

				pSprite_RightLineText.Update();

				pSprite_RightLineText.Draw();
			}

			/*
			 * Basegame and freespin overlays
			 */

			RenderTopOverlays();

			/*
			 * Reel frame
			 */

			pSprite_ReelFrame.Update();

			pSprite_ReelFrame.Draw();
		}

		/// <summary>
		/// The grid is always drawn. Grid blocks, mini sprites and the base-game texts appear only
		/// when GetCurrentBonusID() is below 0. The three feature overlays are drawn in every
		/// state.
		/// </summary>
		private void RenderTopOverlays()
		{
			/*
			 * Grid
			 */

			pSprite_Grid.Update();

			pSprite_Grid.Draw();

			/*
			 * Text overlays
			 */

			if (GetCurrentBonusID() < 0)
			{
				for (int i = 0; i < 5; i++)
				{
					pSprite_GridBlocks[i].Update();

					pSprite_GridBlocks[i].Draw();

					pSprite_CatGridBlocks[i].Update();

					pSprite_CatGridBlocks[i].Draw();
				}

				for (int i = 0; i < pSprites_MiniSprites.Size(); i++)
				{
					pSprites_MiniSprites[i].Update();

					pSprites_MiniSprites[i].Draw();
				}

				/*
				 * Basegame overlat texts
				 */

				pSprite_PaysText.Update();

				pSprite_PaysText.Draw();

				pSprite_GridLineText.Update();

				pSprite_GridLineText.Draw();

				pSprite_AmountPaidText.Update();

				pSprite_AmountPaidText.Draw();

				pSprite_GridText.Update();

				pSprite_GridText.Draw();
			}

			/*
			 * Freespins left text
			 */

			if (eSubGameState == 5)
			{
				// When eSubGameState is 5, feature font 2 is given m_iNumberOfFreeSpins as text
				// every frame, before it is drawn in the loop below.
				pSprite_FeatureFont[2].SetText(m_iNumberOfFreeSpins.ToString());
			}

			/*
			 * Freespin overlays
			 */

			for (int i = 0; i < 3; i++)
			{
				/*
				 * Freespin overlay display
				 */

				DrawUtils.SetClipRect(pRect_WinstackClipRect);

				// The bonus font and the flash are single sprites inside the loop, so each is
				// updated and drawn three times per frame, once per overlay index, within the
				// winstack clip rect.
				pSprite_BonusFont.Update();

				pSprite_BonusFont.Draw();

				pSprite_FeatureTopOverlays[i].Update();

				pSprite_FeatureTopOverlays[i].Draw();

				/*
				 * Flash a highlight for the actual reel symbols won
				 */

				pSprite_FeatureTopFlash.Update();

				pSprite_FeatureTopFlash.Draw();

				/*
				 * Text
				 */

				pSprite_FeatureFont[i].Update();

				pSprite_FeatureFont[i].Draw();

				DrawUtils.UnSetClipRect();
			}
		}

		public override void FlushAllTextures(float fTime)
		{
			// The base textures are flushed first, then bundle.
			base.FlushAllTextures(fTime);

			bundle.Flush();
		}

		/*
		 * Returns amount of cats in row starting from the first reel
		 */

		private int GetTopRowCatSymbol()
		{
			// Stops at the first reel that is not a cat. For example, cat, cat, other, cat gives
			// 2, not 3.
			int top = 0;

			for (int i = 0; i < m_iNumberOfReels; i++)
			{
				if (IsSymbolACat (i))
				{
					top++;
				}
				else
				{
					break;
				}
			}

			return top;
		}

		/*
		 * Returns amount of cats and bonus symbols in row starting from the first reel
		 */

		private int GetTopRowCatAndBonusSymbol()
		{
			int top = 0;

			for (int i = 0; i < m_iNumberOfReels; i++)
			{
				// Reads each reel's row 1 image index. Counting stops at the first reel that is
				// neither a cat nor a bonus symbol.
				int imageIndex = GetSymbolImageIndex(i, 1);

				if (IsSymbolACatOrBonus(imageIndex))
				{
					top++;
				}
				else
				{
					break;
				}
			}

			return top;
		}

		#endregion SLOTGAME PARENT
	}
}
