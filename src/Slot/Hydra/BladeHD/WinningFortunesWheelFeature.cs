/*
 * Runs the progressive wheel as a small state machine driven by one timer sprite. Start queues the
 * transition and the wheel's fade-in; after that, each UpdateBonus call returns early until the
 * timer's queued wait ends, and only then moves on one step: intro, pick, spinning, award, done.
 * The pick waits for a touch release. With insta spins it passes at once, and every queued
 * duration shrinks to 10 ms. The wheel always lands on the lowest-indexed wedge whose entry in
 * pArray_ProgressivePrizesInOrderForWheel matches WheelPrize. The draw methods only update and
 * draw sprites, so they can run every frame.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD
{
	/// <summary>
	/// The wheel of WinningFortunesAssetMap, after the spinning bar stops on a progressive: the
	/// transition brings in the wheel of eight wedges (the progressives in the wheel's order); the
	/// player touches a wedge (the nearest to the touch is picked), then the wheel turns to the
	/// first wedge holding the prize the bar awarded; the wedge and its meter light up and the
	/// wheel goes.
	/// </summary>
	public class WinningFortunesWheelFeature
	{
		/// <summary>
		/// STATE_IDLE and STATE_DONE have no case in UpdateBonus, so the feature does nothing in
		/// them until Start is called.
		/// </summary>
		private const int STATE_IDLE = 0;
		private const int STATE_INTRO = 1;
		private const int STATE_PICK = 2;
		private const int STATE_SPINNING = 3;
		private const int STATE_AWARD = 4;
		private const int STATE_DONE = 5;

		private const int WEDGE_COUNT = 8;
		private const float FADE_DURATION = 250f;
		private const float SPIN_DURATION = 4000f;
		private const float AWARD_DURATION = 2000f;

		private WinningFortunesAssetMap pAssetMap;
		private bool bInstaSpinsEnabled;
		/// <summary>
		/// This sprite is never drawn; it only holds dummy actions, and their completion gates each
		/// step of UpdateBonus.
		/// </summary>
		private PhantomSprite pSprite_Timer = new PhantomSprite();
		private int iState = STATE_IDLE;
		private int iPrizeWedge;

		public WinningFortunesWheelFeature(WinningFortunesAssetMap assetMap, bool bInstaSpins)
		{
			pAssetMap = assetMap;
			bInstaSpinsEnabled = bInstaSpins;
			pAssetMap.pSprite_TransitionToWheel.SetFadeLevel(0f);
		}

		private float Duration(float fDuration)
		{
			return bInstaSpinsEnabled ? 10f : fDuration;
		}

		/// <summary>The wheel's sprites: its plate, the wheel, the indicator and the wedges' progressives.</summary>
		private PhantomSprite[] GetWheelSprites()
		{
			PhantomSprite[] sprites = new PhantomSprite[3 + WEDGE_COUNT];
			sprites[0] = pAssetMap.pSprite_BaseWheelReelPlate;
			sprites[1] = pAssetMap.pSprite_MainWheelRotation;
			sprites[2] = pAssetMap.pSprite_MainWheelIndicator;
			for (int i = 0; i < WEDGE_COUNT; i++)
			{
				sprites[3 + i] = pAssetMap.pSprites_PickProgressiveForWheel[i];
			}
			return sprites;
		}

		/// <summary>The transition flashes the wheel in, each wedge's progressive on its place.</summary>
		public void Start()
		{
			float fTime = HydraTime.Time;
			PhantomRect[] wedges = pAssetMap.GetPickRects();
			for (int i = 0; i < WEDGE_COUNT; i++)
			{
				pAssetMap.pSprites_PickProgressiveForWheel[i].SetMidPosition(wedges[i].Center());
				pAssetMap.pSprites_WheelHighlights[i].SetMidPosition(wedges[i].Center());
				pAssetMap.pSprites_WheelHighlights[i].SetFadeLevel(0f);
			}
			pAssetMap.pSprite_MainWheelRotation.SetRotation(0f);
			// The transition fades in over 250 ms from fTime and fades out from fTime + 500. The
			// wheel sprites snap in at fTime + 250 with a 1 ms fade, while the transition covers
			// them.
			pAssetMap.pSprite_TransitionToWheel.QueueFade(fTime, 0f, 1f, Duration(FADE_DURATION));
			pAssetMap.pSprite_TransitionToWheel.QueueStartAnimation(fTime);
			pAssetMap.pSprite_TransitionToWheel.QueueFade(fTime + Duration(FADE_DURATION * 2f), 1f, 0f, Duration(FADE_DURATION));
			foreach (PhantomSprite sprite in GetWheelSprites())
			{
				sprite.QueueFade(fTime + Duration(FADE_DURATION), sprite.GetFadeLevel(), 1f, 1f);
			}
			if (!bInstaSpinsEnabled)
			{
				pAssetMap.pSample_TransitionSparkle.Play();
				pAssetMap.pSample_PickingAmbientMusicLoop.Loop();
			}
			// The intro step waits 750 ms, the length of the whole transition, before the prompt
			// appears.
			pSprite_Timer.QueueDummyAction(fTime, Duration(FADE_DURATION * 3f));
			iState = STATE_INTRO;
		}

		public void UpdateBonus()
		{
			pSprite_Timer.Update();
			// Each step queues its wait on the timer, so nothing advances until that wait runs
			// out. In the pick step no wait is queued, so the touch is checked on every call.
			if (!pSprite_Timer.ActionsComplete())
			{
				return;
			}
			float fTime = HydraTime.Time;
			switch (iState)
			{
			case STATE_INTRO:
				pAssetMap.pSprite_PressWedgeToPlace.QueueFade(fTime, 0f, 1f, FADE_DURATION);
				iState = STATE_PICK;
				break;
			case STATE_PICK:
				// With insta spins the pick happens on the first call, using whatever the pointer
				// position is at that moment.
				if (PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled)
				{
					PickWedge(GetNearestWedge(PhantomUtil.GetCurrentMouseCoord()), fTime);
				}
				break;
			case STATE_SPINNING:
				pAssetMap.pSprites_WheelHighlights[iPrizeWedge].QueueFade(fTime, 0f, 1f, 100f);
				// The gold highlight is chosen by the wedge's parity, so wedges 1, 3, 5 and 7 all
				// use gold highlight 1.
				pAssetMap.pSprites_GoldWedgeHighlights[iPrizeWedge % 2].QueueFade(fTime, 0f, 1f, 100f);
				pAssetMap.pSprites_ProgressiveMeterHighlight[iPrizeWedge].QueueFade(fTime, 0f, 1f, 100f);
				if (!bInstaSpinsEnabled)
				{
					pAssetMap.pSample_WheelLandsOnAwardHighShelf.Play();
				}
				pSprite_Timer.QueueDummyAction(fTime, Duration(AWARD_DURATION));
				iState = STATE_AWARD;
				break;
			case STATE_AWARD:
				foreach (PhantomSprite sprite in GetWheelSprites())
				{
					sprite.QueueFade(fTime, sprite.GetFadeLevel(), 0f, Duration(FADE_DURATION));
				}
				PhantomSprite[] lit = new PhantomSprite[] { pAssetMap.pSprites_WheelHighlights[iPrizeWedge], pAssetMap.pSprites_GoldWedgeHighlights[iPrizeWedge % 2], pAssetMap.pSprites_ProgressiveMeterHighlight[iPrizeWedge] };
				foreach (PhantomSprite sprite in lit)
				{
					// These fades start from full because the prize highlights were lit in the
					// spinning step.
					sprite.QueueFade(fTime, 1f, 0f, Duration(FADE_DURATION));
				}
				pAssetMap.pSample_PickingAmbientMusicLoop.Stop();
				iState = STATE_DONE;
				break;
			default:
				break;
			}
		}

		/// <summary>The wedge nearest a touch.</summary>
		private int GetNearestWedge(PhantomPoint touch)
		{
			PhantomRect[] wedges = pAssetMap.GetPickRects();
			int iNearest = 0;
			float fBest = float.MaxValue;
			for (int i = 0; i < wedges.Length; i++)
			{
				PhantomPoint mid = wedges[i].Center();
				float fDistance = (mid.x - touch.x) * (mid.x - touch.x) + (mid.y - touch.y) * (mid.y - touch.y);
				// Squared distances order the wedges the same way true distances would. The strict
				// less-than keeps the lower index on a tie, and wedge 0 is returned when there are
				// no rects.
				if (fDistance < fBest)
				{
					fBest = fDistance;
					iNearest = i;
				}
			}
			return iNearest;
		}

		/// <summary>The touched wedge lights, then the wheel turns three times and on to the prize's wedge.</summary>
		private void PickWedge(int iWedge, float fTime)
		{
			pAssetMap.pSprite_PressWedgeToPlace.QueueFade(fTime, pAssetMap.pSprite_PressWedgeToPlace.GetFadeLevel(), 0f, FADE_DURATION);
			pAssetMap.pSprites_WheelHighlights[iWedge].QueueFade(fTime, 0f, 1f, 100f);
			pAssetMap.pSprites_WheelHighlights[iWedge].QueueFade(fTime + 500f, 1f, 0f, 100f);
			// The touched wedge only flashes; the landing wedge depends on the prize alone. It
			// stays 0 when no entry matches WheelPrize.
			iPrizeWedge = 0;
			int[] prizes = pAssetMap.pArray_ProgressivePrizesInOrderForWheel;
			// Walking backwards leaves the lowest matching index, so a prize that appears on
			// several wedges lands on the first of them.
			for (int i = prizes.Length - 1; i >= 0; i--)
			{
				if (prizes[i] == pAssetMap.WheelPrize)
				{
					iPrizeWedge = i;
				}
			}
			// The wheel turns three full times plus 45 degrees per wedge. For example, a prize at
			// index 2 gives 1080 + 90 = 1170 degrees, measured from the zero rotation Start set.
			float fDegrees = 360f * 3f + iPrizeWedge * (360f / WEDGE_COUNT);
			pAssetMap.pSprite_MainWheelRotation.QueueRotation(fTime, Duration(SPIN_DURATION), 0f, fDegrees);
			if (!bInstaSpinsEnabled)
			{
				pAssetMap.pSample_WedgePickBell.Play();
				pAssetMap.pSample_ProgressiveWheelWhoosh.Play();
			}
			// The wait matches the rotation's length, so the award step begins as the wheel stops.
			pSprite_Timer.QueueDummyAction(fTime, Duration(SPIN_DURATION));
			iState = STATE_SPINNING;
		}

		public bool IsFinished()
		{
			return iState == STATE_DONE;
		}

		/// <summary>The progressive meters under the reels, their particles and highlights.</summary>
		public void UpdateWheelProgressives()
		{
			for (int i = 0; i < pAssetMap.pSprites_Progressives.Length; i++)
			{
				pAssetMap.pSprites_Progressives[i].Update();
				pAssetMap.pSprites_Progressives[i].Draw();
				pAssetMap.pSprites_ProgressiveParticles[i].Update();
				pAssetMap.pSprites_ProgressiveParticles[i].Draw();
			}
			foreach (PhantomSprite highlight in pAssetMap.pSprites_ProgressiveMeterHighlight)
			{
				highlight.Update();
				highlight.Draw();
			}
		}

		/// <summary>The wheel while it shows, with its wedges, highlights and prompt, and the transition over it.</summary>
		public void UpdateAndDrawTransition()
		{
			foreach (PhantomSprite sprite in GetWheelSprites())
			{
				sprite.Update();
				sprite.Draw();
			}
			foreach (PhantomSprite sprite in pAssetMap.pSprites_WheelHighlights)
			{
				sprite.Update();
				sprite.Draw();
			}
			foreach (PhantomSprite sprite in pAssetMap.pSprites_GoldWedgeHighlights)
			{
				sprite.Update();
				sprite.Draw();
			}
			pAssetMap.pSprite_PressWedgeToPlace.Update();
			pAssetMap.pSprite_PressWedgeToPlace.Draw();
			// The transition is drawn last, so it covers the wheel while the wheel flashes in.
			pAssetMap.pSprite_TransitionToWheel.Update();
			pAssetMap.pSprite_TransitionToWheel.Draw();
		}
	}
}
