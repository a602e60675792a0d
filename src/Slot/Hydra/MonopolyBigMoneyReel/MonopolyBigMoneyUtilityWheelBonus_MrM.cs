/*
 * Runs the pick-a-hand bonus, in which the MrM character holds out two hands and the player picks
 * one to reveal a prize. SetPrizeList must be called before the first click, because HandleInput
 * reads each revealed prize type from that list. The caller is expected to run Update and Draw
 * every frame and to poll HandleInput. Animations are scheduled as timed actions on shared
 * sprites, so the Queue* helpers pass absolute times along, each building on the time the previous
 * one returned. Prize type 0 spins the wheel, 1 collects and any other value collects double.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyBigMoneyReel
{
public class MonopolyBigMoneyUtilityWheelBonus_MrM
{
	/// <summary>
	/// Hand IDs are 0 and 1, so the code can find the other hand as (id * -1) + 1.
	/// </summary>
	private const int HAND_ID_LEFT = 0;
	private const int HAND_ID_RIGHT = 1;

	/// <summary>
	/// All durations and delays are in the same units as HydraTime.Time and the timer.
	/// </summary>
	private const float HAND_GLOW_DELAY = 500.0f;
	private const float HAND_GLOW_DURATION = 500.0f;
	private const float BOTH_HAND_DELAY = 1100.0f;

	private const float INFO_TEXT_GROW_DURATION_1 = 300.0f;
	private const float INFO_TEXT_GROW_SIZE_1 = 1.2f;
	private const float INFO_TEXT_GROW_DURATION_2 = 75.0f;
	private const float INFO_TEXT_GROW_SIZE_2 = 1.0f;

	private MonopolyBigMoneyReelAssetMap pAssetMap_Parent;

	private PhantomSprite pSprite_Left_Info;
	private PhantomSprite pSprite_Left_Pick;
	private PhantomSprite pSprite_Left_Glow;

	private PhantomSprite pSprite_Right_Info;
	private PhantomSprite pSprite_Right_Pick;
	private PhantomSprite pSprite_Right_Glow;

	private PhantomSprite pSprite_Bonus_Sparkle;
	private PhantomSprite pSprite_Bonus_Sparkle_X2;

	private PhantomSprite pSprite_MrM;

	private PhantomRect clickRect_Left;
	private PhantomRect clickRect_Right;

	private PhantomSimpleTimer pTimer = new PhantomSimpleTimer();

	private PhantomPickemPrizeList prizeList;

	/// <summary>
	/// Absolute time at which the spin hand starts playing back in reverse; set only when a spin
	/// prize is picked.
	/// </summary>
	private float fTime_Spin;

	/// <summary>
	/// When set, HandleInput returns the next prize type on any call where no hand was hit.
	/// </summary>
	public bool bInstaSpinsEnabled = false;

	public MonopolyBigMoneyUtilityWheelBonus_MrM(MonopolyBigMoneyReelAssetMap assetMap)
	{
		pAssetMap_Parent = assetMap;

		InitSprites();
	}

	public void InitSprites()
	{
		PhantomPoint midPoint = new PhantomPoint(0.5f, 0.5f);

		pSprite_MrM = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAssetMap_Parent.pAEComp_Bonus_MrM_Idle, midPoint, 0.0f);

		// Coords 71 and 68 double as the pick and glow sprite positions and as the Collect2 award
		// positions in GetCoordID.
		clickRect_Left		= pAssetMap_Parent.pCoordLoader_MonopolyBigMoneyReel.GetRect(71);
		clickRect_Right		= pAssetMap_Parent.pCoordLoader_MonopolyBigMoneyReel.GetRect(68);

		pSprite_Bonus_Sparkle	 = PhantomSpriteFactory.CreateParticleSprite(pAssetMap_Parent.pParticle_Bonus_AwardSparkle2, midPoint, 0, true, true);
		pSprite_Bonus_Sparkle_X2 = PhantomSpriteFactory.CreateParticleSprite(pAssetMap_Parent.pParticle_Bonus_AwardSparkle1, midPoint, 0, true, true);

		pSprite_Left_Info  = GetBlankSprite(72);
		pSprite_Left_Pick  = GetBlankSprite(71);
		pSprite_Left_Glow  = GetBlankSprite(71);

		pSprite_Right_Info = GetBlankSprite(69);
		pSprite_Right_Pick = GetBlankSprite(68);
		pSprite_Right_Glow = GetBlankSprite(68);

		pSprite_Left_Info.CreateFromAnimatingTileMap(pAssetMap_Parent.pAEComp_Bonus_Award_PickAHand_AECompData);
		pSprite_Right_Info.CreateFromAnimatingTileMap(pAssetMap_Parent.pAEComp_Bonus_Award_PickAHand_AECompData);

		pTimer.ResetTimer();
	}

	/// <summary>
	/// Builds an empty sprite centred on a coord-loader point and fully faded out, so it stays
	/// invisible until a tile map or texture is given and a fade is queued.
	/// </summary>
	private PhantomSprite GetBlankSprite(int coordEnum)
	{
		PhantomSprite newSprite = new PhantomSprite();
		newSprite.SetMidPosition(pAssetMap_Parent.pCoordLoader_MonopolyBigMoneyReel.GetMidPoint(coordEnum));
		newSprite.SetFadeLevel(0);

		return newSprite;
	}

	public bool DoneWaitingForMrM()
	{
		return pSprite_MrM.ActionsComplete();
	}

	/// <summary>
	/// Returns the picked prize type, or -1 if nothing was picked this frame. If the click falls
	/// inside both rects, the right hand wins because its test runs second. Between clicks, it
	/// keeps a random idle animation cycle going on a timer.
	/// </summary>
	public int HandleInput()
	{
		if (PhantomUtil.IsMouseButtonDown())
		{
			PhantomPoint mousePoint = PhantomUtil.GetCurrentMouseCoord();

			int handSelected = -1;

			if (clickRect_Left.Contains(mousePoint))
			{
				handSelected = HAND_ID_LEFT;
				pSprite_MrM.SetAnimatingTileMap(pAssetMap_Parent.pAEComp_Bonus_MrM_LeftHand);
			}

			if (clickRect_Right.Contains(mousePoint))
			{
				handSelected = HAND_ID_RIGHT;
				pSprite_MrM.SetAnimatingTileMap(pAssetMap_Parent.pAEComp_Bonus_MrM_RightHand);
			}

			if (handSelected > -1)
			{
				// The prize comes from the list, not from which hand was clicked.
				int prizeType = prizeList.GetNext().iPrizeType;

				AnimatingAEComposition pAnimatingTileMap = pSprite_MrM.GetAnimatingTileMap() as AnimatingAEComposition;

				// Stops any animation that is still running before the reveal composition is reset
				// and queued.
				if (pAnimatingTileMap.IsAnimating())
				{
					Debug.Log("An Animation Was Interupted!");
					pAnimatingTileMap.StopAnimating();
				}

				if (prizeType == 0)
				{
					// A spin uses the one-hand composition; a collect uses a both-hands
					// composition for the clicked side.
					pAnimatingTileMap = handSelected == HAND_ID_LEFT ? pAssetMap_Parent.pAEComp_Bonus_MrM_LeftHand : pAssetMap_Parent.pAEComp_Bonus_MrM_RightHand;
				}
				else
				{
					pAnimatingTileMap = handSelected == HAND_ID_LEFT ? pAssetMap_Parent.pAEComp_Bonus_MrM_LeftBothHands : pAssetMap_Parent.pAEComp_Bonus_MrM_RightBothHands;
				}

				// Puts the composition back to forward playback and frame 0, since an earlier spin
				// left it reversed by QueueFlipAnimationPlayback.
				if (pAnimatingTileMap.IsFlippedPlayback())
				{
					pAnimatingTileMap.FlipPlayback();
				}

				pAnimatingTileMap.StopAnimating();
				pAnimatingTileMap.SetCurrentFrame(0);

				float fTime = HydraTime.Time;

				pSprite_MrM.QueueChangeAnimatingTilemap(fTime, pAnimatingTileMap);
				pSprite_MrM.QueueStartAnimation(fTime);

				pAssetMap_Parent.pSprite_BG_Wheel_Indicator.QueueStartAnimation(fTime);
				pAssetMap_Parent.pSprite_BG_Wheel_Indicator.SetFadeLevel(1.0f);

				pSprite_MrM.QueuePlaySound(fTime, pAssetMap_Parent.pSample_PickHandSFX380);

				// The info text shrinks for 300, so the award appears at fTime + 300.
				float fTimeEnd = QueueHideInfoText(fTime);

				QueueShowHandAward(prizeType, fTimeEnd, handSelected);

				if (prizeType == 0)
				{
					// Example: with an animation duration of 2000, the hand starts closing in
					// reverse at now + 3000, and GetSpinWaitTime reports that time.
					fTime += (1000.0f + pSprite_MrM.GetAEComp().GetAnimationDuration());

					pSprite_MrM.QueueFlipAnimationPlayback(fTime);
					pSprite_MrM.QueueStartAnimation(fTime);
					
					fTime_Spin = fTime;
					fTime = QueueHideHandAward(prizeType, fTime, handSelected);

					// Resetting the timer makes the else-if branches restart the random idle
					// countdown once MrM's queued actions finish.
					pTimer.ResetTimer();

					// Idle animation has a 1 in 6 chance here (0 to 5).
					if (UnityEngine.Random.Range(0, 6) == 0)
					{
						QueueIdleAnimation(fTime);
					}
				}
				else
				{
					// Takes another entry from the prize list to show, greyed out, on the hand
					// that was not picked.
					int example = prizeList.GetNext().iPrizeType;

					fTime += BOTH_HAND_DELAY;

					QueueShowHandLoser(example, fTime, (handSelected * -1) + 1);
				}

				return prizeType;
			}
		}
		else if (pSprite_MrM.ActionsComplete() && pTimer.IsDone())
		{
			QueueIdleAnimation(HydraTime.Time);
			
			// Unity's integer Random.Range excludes the upper bound, so the wait is 3000 to 29999.
			pTimer.StartTimer(UnityEngine.Random.Range(3000, 30000));
		}
		else if (pSprite_MrM.ActionsComplete() && !pTimer.IsStarted())
		{
			pTimer.StartTimer(UnityEngine.Random.Range(3000, 30000));
		}

		if ( bInstaSpinsEnabled )
		{ return prizeList.GetNext().iPrizeType; }
		
		return -1;
	}

	/// <summary>
	/// Meaningful only after a spin pick; otherwise it returns whatever the last spin set (0 before
	/// any spin).
	/// </summary>
	public float GetSpinWaitTime()
	{
		return fTime_Spin;
	}

	/// <summary>
	/// Also logs the types and values. For example, types 0,1,2 log as "Prize List
	/// Picks[3]:[0,1,2]", and an empty list logs "Prize List Picks[0]:[]".
	/// </summary>
	public void SetPrizeList(PhantomPickemPrizeList prizeList)
	{
		this.prizeList = prizeList;

		string a = "[";
		string v = "[";

		List<PhantomPickemPrize> prizes = prizeList.prizes;
		foreach (PhantomPickemPrize prize in prizes)
		{
			a += (prize.iPrizeType + ",");
			v += (prize.iPrizeValue + ",");
		}

		a = "Prize List Picks[" + prizes.Count + "]:" + a.TrimEnd(',') + "]";
		v = "Prize List Values[" + prizes.Count + "]:" + v.TrimEnd(',') + "]";

		Debug.Log(a);
		Debug.Log(v);
	}

	

	/// <summary>
	/// Chooses Idle or Idle2 with even odds. The tile map change is queued at fTime, but the start
	/// is queued at the current time.
	/// </summary>
	public void QueueIdleAnimation(float fTime)
	{
		if (UnityEngine.Random.Range(0, 2) == 0)
		{
			pSprite_MrM.QueueChangeAnimatingTilemap(fTime, pAssetMap_Parent.pAEComp_Bonus_MrM_Idle);
		}
		else
		{
			pSprite_MrM.QueueChangeAnimatingTilemap(fTime, pAssetMap_Parent.pAEComp_Bonus_MrM_Idle2);
		}

		pSprite_MrM.QueueStartAnimation(HydraTime.Time);
	}

	public void SetVisable()
	{
		pSprite_MrM.SetFadeLevel(1f);
	}

	/// <summary>
	/// Resets MrM to a stopped idle pose and drops every pending action on the six hand sprites, so
	/// nothing queued from an unfinished reveal plays on the next showing. The sparkle sprites are
	/// left as they are.
	/// </summary>
	public void SetInvisable()
	{
		pSprite_MrM.SetFadeLevel(0f);

		pSprite_MrM.SetAnimatingTileMap(pAssetMap_Parent.pAEComp_Bonus_MrM_Idle);
		pSprite_MrM.StopAnimation();

		pSprite_Left_Info.ClearActionsQueue();
		pSprite_Left_Pick.ClearActionsQueue();
		pSprite_Left_Glow.ClearActionsQueue();

		pSprite_Right_Info.ClearActionsQueue();
		pSprite_Right_Pick.ClearActionsQueue();
		pSprite_Right_Glow.ClearActionsQueue();

		pSprite_Left_Info.SetFadeLevel(0f);
		pSprite_Left_Pick.SetFadeLevel(0f);
		pSprite_Left_Glow.SetFadeLevel(0f);

		pSprite_Right_Info.SetFadeLevel(0f);
		pSprite_Right_Pick.SetFadeLevel(0f);
		pSprite_Right_Glow.SetFadeLevel(0f);
	}

	public void Update()
	{
		pSprite_MrM.Update();
		pSprite_Bonus_Sparkle.Update();
		pSprite_Bonus_Sparkle_X2.Update();

		pSprite_Left_Info.Update();
		pSprite_Left_Pick.Update();
		pSprite_Left_Glow.Update();

		pSprite_Right_Info.Update();
		pSprite_Right_Pick.Update();
		pSprite_Right_Glow.Update();

		pTimer.Update();
	}

	public void Draw()
	{
		pSprite_MrM.Draw();
		pSprite_Bonus_Sparkle.Draw();
		pSprite_Bonus_Sparkle_X2.Draw();

		pSprite_Left_Info.Draw();
		pSprite_Left_Pick.Draw();
		pSprite_Left_Glow.Draw();

		pSprite_Right_Info.Draw();
		pSprite_Right_Pick.Draw();
		pSprite_Right_Glow.Draw();
	}


	/// <summary>
	/// Reveals the picked prize on the chosen hand. The pick sprite appears at fTime. The sparkle,
	/// with its sound, appears 500 later. The glow then pulses, once for a spin and three times for
	/// either collect, each pulse being 500 in and 500 out.
	/// </summary>
	private float QueueShowHandAward(int prizeType, float fTime, int handID)
	{
		PhantomSprite pickSprite = (handID == HAND_ID_LEFT) ? pSprite_Left_Pick : pSprite_Right_Pick;
		PhantomSprite glowSprite = (handID == HAND_ID_LEFT) ? pSprite_Left_Glow : pSprite_Right_Glow;
		// Type 2 uses the second sparkle effect; types 0 and 1 share the first.
		PhantomSprite sparkleSprite = (prizeType == 2) ? pSprite_Bonus_Sparkle_X2 : pSprite_Bonus_Sparkle;

		PhantomSample sample = null;

		PhantomPoint midPoint = pAssetMap_Parent.pCoordLoader_MonopolyBigMoneyReel.GetMidPoint(GetCoordID(prizeType, handID));

		if (prizeType == 1) //Collect
		{
			pickSprite.CreateFromPhantomTexture(pAssetMap_Parent.pTexture_Bonus_Info_Collect);
			// Only the plain collect grows in by scaling from 0 to 1 over 500; the animated awards
			// start their own animation instead.
			pickSprite.QueueScale(fTime, 0.0f, 1.0f, 500.0f);

			glowSprite.CreateFromPhantomTexture(pAssetMap_Parent.pTexture_Bonus_Info_Collect_Glow);

			sample = pAssetMap_Parent.pSample_UtilitiesCollect;
		}
		else
		{
			if (prizeType == 0) //Spin
			{
				pickSprite.CreateFromAnimatingTileMap(pAssetMap_Parent.pAEComp_Bonus_Award_Spin_AECompData);
				glowSprite.CreateFromPhantomTexture(pAssetMap_Parent.pTexture_Bonus_Info_Spin_Glow);

				sample = pAssetMap_Parent.pSample_FSBillHit;
			}
			else //Collect2
			{
				pickSprite.CreateFromAnimatingTileMap(pAssetMap_Parent.pAEComp_Bonus_Award_Collect2x_AECompData);
				glowSprite.CreateFromAnimatingTileMap(pAssetMap_Parent.pAEComp_Bonus_Award_Collect_X2_Glow_AECompData);

				sample = pAssetMap_Parent.pSample_UtilitiesCollect2x;
			}

			pickSprite.QueueStartAnimation(fTime);
		}

		pickSprite.SetMidPosition(midPoint);
		glowSprite.SetMidPosition(midPoint);
		
		// Clears leftover particles from an earlier reveal before the sparkle is moved.
		sparkleSprite.KillParticles();
		sparkleSprite.SetMidPosition(midPoint);
		sparkleSprite.QueueFade(fTime + HAND_GLOW_DELAY, 0f, 1f, 0f);
		sparkleSprite.QueueStartAnimation(fTime + HAND_GLOW_DELAY);
		sparkleSprite.QueuePlaySound(fTime + HAND_GLOW_DELAY, sample);

		pickSprite.QueueFade(fTime, 0.0f, 1.0f, 0.0f);

		int loopTimes = (prizeType == 0) ? 1 : 3;

		fTime += HAND_GLOW_DELAY;

		for (int i = 0; i < loopTimes; i++)
		{
			glowSprite.QueueFade(fTime, 0.0f, 1.0f, HAND_GLOW_DELAY);
			fTime += HAND_GLOW_DELAY;

			glowSprite.QueueFade(fTime, 1.0f, 0.0f, HAND_GLOW_DELAY);
			fTime += HAND_GLOW_DELAY;
		}

		// Returns the start of the last fade-out. For a spin starting at T, the glow fades in at
		// T+500 and out at T+1000, so this returns T+1000.
		return fTime - HAND_GLOW_DELAY;
	}

	/// <summary>
	/// Shows the unpicked hand's prize in grey, fading in over 250, and returns the time that fade
	/// ends.
	/// </summary>
	private float QueueShowHandLoser(int prizeType, float fTime, int handID)
	{
		PhantomPoint midPoint = pAssetMap_Parent.pCoordLoader_MonopolyBigMoneyReel.GetMidPoint(GetCoordID(prizeType, handID));

		PhantomSprite pickSprite = (handID == HAND_ID_LEFT) ? pSprite_Left_Pick : pSprite_Right_Pick;

		if (prizeType == 0)
		{
			pickSprite.CreateFromPhantomTexture(pAssetMap_Parent.pTexture_Bonus_Info_Spin_Grey);
		}
		else if (prizeType == 1)
		{
			pickSprite.CreateFromPhantomTexture(pAssetMap_Parent.pTexture_Bonus_Info_Collect_Grey);
		}
		else
		{
			pickSprite.CreateFromAnimatingTileMap(pAssetMap_Parent.pAEComp_Bonus_Award_Collect_X2_Grey_AECompData);
		}

		pickSprite.SetMidPosition(midPoint);
		pickSprite.QueueFade(fTime, 0.0f, 1.0f, 250.0f);

		return fTime + 250.0f;
	}

	/// <summary>
	/// Collect2 awards use coords 71 and 68; spin and collect use 73 and 70.
	/// </summary>
	private int GetCoordID(int prizeType, int handID)
	{
		int coordID = 0;

		if (prizeType == 2)
		{
			coordID = (handID == HAND_ID_LEFT) ? 71 : 68;
		}
		else
		{
			coordID = (handID == HAND_ID_LEFT) ? 73 : 70;
		}

		return coordID;
	}

	/// <summary>
	/// Closes the award over 500: a plain collect scales down, while the animated awards play in
	/// reverse, then stop and flip back to forward. The sprite is hidden at fTime + 500.
	/// </summary>
	private float QueueHideHandAward(int prizeType, float fTime, int handID)
	{
		PhantomSprite pickSprite = (handID == HAND_ID_LEFT) ? pSprite_Left_Pick : pSprite_Right_Pick;

		if (prizeType == 1)
		{
			pickSprite.QueueScale(fTime, 1.0f, 0.0f, 500.0f);
		}
		else
		{
			pickSprite.QueueFlipAnimationPlayback(fTime);
			pickSprite.QueueStartAnimation(fTime);
			pickSprite.QueueStopAnimation(fTime + 500.0f);
			pickSprite.QueueFlipAnimationPlayback(fTime + 500.0f);
		}

		pickSprite.QueueFade(fTime + 500.0f, 1.0f, 0.0f, 0.0f);


		return (fTime + 500.0f);
	}

	/// <summary>
	/// Shows both info texts by growing them to 1.2 over 300, then easing to 1.0 over 75; it
	/// returns fTime + 375.
	/// </summary>
	public float QueueShowInfoText(float fTime)
	{
		pSprite_Left_Info.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
		pSprite_Left_Info.QueueScale(fTime, 0.0f, INFO_TEXT_GROW_SIZE_1, INFO_TEXT_GROW_DURATION_1);
		pSprite_Left_Info.QueueScale(fTime + INFO_TEXT_GROW_DURATION_1, INFO_TEXT_GROW_SIZE_1, INFO_TEXT_GROW_SIZE_2, INFO_TEXT_GROW_DURATION_2);

		pSprite_Right_Info.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
		pSprite_Right_Info.QueueScale(fTime, 0.0f, INFO_TEXT_GROW_SIZE_1, INFO_TEXT_GROW_DURATION_1);
		pSprite_Right_Info.QueueScale(fTime + INFO_TEXT_GROW_DURATION_1, INFO_TEXT_GROW_SIZE_1, INFO_TEXT_GROW_SIZE_2, INFO_TEXT_GROW_DURATION_2);

		return fTime + INFO_TEXT_GROW_DURATION_1 + INFO_TEXT_GROW_DURATION_2;
	}

	/// <summary>
	/// Shrinks both info texts from 1.2 to 0 over 300, then hides them. The ding is queued only on
	/// the left sprite, so it plays once.
	/// </summary>
	private float QueueHideInfoText(float fTime)
	{
		pSprite_Left_Info.QueuePlaySound(fTime, pAssetMap_Parent.pSample_PickHandDing);
		pSprite_Left_Info.QueueScale(fTime, INFO_TEXT_GROW_SIZE_1, 0f, INFO_TEXT_GROW_DURATION_1);
		pSprite_Left_Info.QueueFade(fTime + INFO_TEXT_GROW_DURATION_1, 1.0f, 0.0f, 0.0f);
		
		pSprite_Right_Info.QueueScale(fTime, INFO_TEXT_GROW_SIZE_1, 0f, INFO_TEXT_GROW_DURATION_1);
		pSprite_Right_Info.QueueFade(fTime + INFO_TEXT_GROW_DURATION_1, 1.0f, 0.0f, 0.0f);

		return fTime + INFO_TEXT_GROW_DURATION_1;
	}
}
}
