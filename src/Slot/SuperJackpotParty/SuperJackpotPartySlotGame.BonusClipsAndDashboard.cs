/*
 * Drives the bonus presentation, dashboard text, reel stop timing, paychart screen and input
 * routing for a five-reel slot game. Most methods do not draw at once: they queue fades, moves,
 * tile animations and sounds on sprites at absolute times taken from PhantomUtil.PhantomGetTimeMS.
 * Those actions play out only when the sprites are updated and drawn each frame.
 * StartBalloonTransition must run before RenderBalloonTransition, which advances and draws the
 * sprites it scheduled. ResetBonusAssets sets every bonus sprite's fade level to 0, and
 * RevealAllInBonus later reads a fade level of 0 as "not picked".
 */
using System;
using UnityEngine;
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot.SuperJackpotParty
{
	public partial class SuperJackpotPartySlotGame : TORVOVANFiveReelSlotGame
	{
		/// <summary>
		/// Overridden with an empty body and no base call, so this game draws nothing at this step.
		/// </summary>
		public override void RenderReelPlateButtons()
		{
		}

		/// <summary>
		/// Shows one of nine dance sprites, chosen by clipNumber 0 to 8. At danceTimer every other
		/// dance sprite is faded to 0, the chosen one is faded to 1, and its tile-map animation is
		/// queued at the same time, so only one dancer is visible at once. Any other clipNumber
		/// queues nothing, which leaves the sprites as they were. danceTimer is an absolute time in
		/// the same milliseconds as PhantomGetTimeMS.
		/// </summary>
		public void PlayDanceClip(int clipNumber, float danceTimer)
		{
			if (clipNumber == 0)
			{
				psDanceCabbagePatchAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDanceChinAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDanceHeadAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDanceOuchAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDancePoseAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDanceRunningAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDancetongueAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDanceSpinAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDanceArmUpAnim.QueueFade(danceTimer, 1f, 0.0f);
				psDanceArmUpAnim.QueueTileMapAnimation(danceTimer, 0, 16, 16f);
			}
			else if (clipNumber == 1)
			{
				psDanceArmUpAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDanceChinAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDanceHeadAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDanceOuchAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDancePoseAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDanceRunningAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDancetongueAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDanceSpinAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDanceCabbagePatchAnim.QueueFade(danceTimer, 1f, 0.0f);
				psDanceCabbagePatchAnim.QueueTileMapAnimation(danceTimer, 0, 19, 16f);
			}
			else if (clipNumber == 2)
			{
				psDanceArmUpAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDanceCabbagePatchAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDanceHeadAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDanceOuchAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDancePoseAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDanceRunningAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDancetongueAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDanceSpinAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDanceChinAnim.QueueFade(danceTimer, 1f, 0.0f);
				psDanceChinAnim.QueueTileMapAnimation(danceTimer, 0, 8, 16f);
			}
			else if (clipNumber == 3)
			{
				psDanceArmUpAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDanceCabbagePatchAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDanceChinAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDanceOuchAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDancePoseAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDanceRunningAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDancetongueAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDanceSpinAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDanceHeadAnim.QueueFade(danceTimer, 1f, 0.0f);
				psDanceHeadAnim.QueueTileMapAnimation(danceTimer, 0, 6, 16f);
			}
			else if (clipNumber == 4)
			{
				psDanceArmUpAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDanceCabbagePatchAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDanceChinAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDanceHeadAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDancePoseAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDanceRunningAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDancetongueAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDanceSpinAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDanceOuchAnim.QueueFade(danceTimer, 1f, 0.0f);
				psDanceOuchAnim.QueueTileMapAnimation(danceTimer, 0, 15, 16f);
			}
			else if (clipNumber == 5)
			{
				psDanceArmUpAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDanceCabbagePatchAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDanceChinAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDanceHeadAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDanceOuchAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDanceRunningAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDancetongueAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDanceSpinAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDancePoseAnim.QueueFade(danceTimer, 1f, 0.0f);
				psDancePoseAnim.QueueTileMapAnimation(danceTimer, 0, 9, 16f);
			}
			else if (clipNumber == 6)
			{
				psDanceArmUpAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDanceCabbagePatchAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDanceChinAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDanceHeadAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDanceOuchAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDancePoseAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDancetongueAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDanceSpinAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDanceRunningAnim.QueueFade(danceTimer, 1f, 0.0f);
				psDanceRunningAnim.QueueTileMapAnimation(danceTimer, 0, 30, 16f);
			}
			else if (clipNumber == 7)
			{
				psDanceArmUpAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDanceCabbagePatchAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDanceChinAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDanceHeadAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDanceOuchAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDancePoseAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDanceRunningAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDanceSpinAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDancetongueAnim.QueueFade(danceTimer, 1f, 0.0f);
				psDancetongueAnim.QueueTileMapAnimation(danceTimer, 0, 8, 16f);
			}
			else if (clipNumber == 8)
			{
				psDanceArmUpAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDanceCabbagePatchAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDanceChinAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDanceHeadAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDanceOuchAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDancePoseAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDanceRunningAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				psDancetongueAnim.QueueFade(danceTimer, 0.0f, 0.0f);
				// Clip 8 queues two tile-map runs over tiles 0 to 3. The second starts 187.5 ms
				// later, three steps of 62.5 ms, with 8 instead of 16 as the last argument.
				psDanceSpinAnim.QueueFade(danceTimer, 1f, 0.0f);
				psDanceSpinAnim.QueueTileMapAnimation(danceTimer, 0, 3, 16);
				psDanceSpinAnim.QueueTileMapAnimation(danceTimer + 187.5f, 0, 3, 8);
			}
		}

		/// <summary>
		/// Gives the length in milliseconds of each clip for PlayDanceClip's timing. Every value is
		/// a whole multiple of 62.5 ms, which is 1000 divided by the 16 passed to the tile-map
		/// animations: clip 2 is 9 × 62.5 = 562.5 and clip 6 is 30 × 62.5 = 1875. Any index outside
		/// 0 to 8 returns 0.
		/// </summary>
		public float GetDanceLengthTime(int clipNumber)
		{
			if (clipNumber == 0)
			{
				return 1000f;
			}
			if (clipNumber == 1)
			{
				return 1250f;
			}
			if (clipNumber == 2)
			{
				return 562.5f;
			}
			if (clipNumber == 3)
			{
				return 437.5f;
			}
			if (clipNumber == 4)
			{
				return 1000f;
			}
			if (clipNumber == 5)
			{
				return 625f;
			}
			if (clipNumber == 6)
			{
				return 1875f;
			}
			if (clipNumber == 7)
			{
				return 562.5f;
			}
			if (clipNumber == 8)
			{
				return 375f;
			}
			return 0f;
		}

		/// <summary>
		/// Start frames of each clip within one frame sequence, in ascending order. Case 9 exists
		/// so that GetDanceClipEndFrame(8) has an upper bound.
		/// </summary>
		public int GetDanceClipStartFrame(int clipNumber)
		{
			switch (clipNumber)
			{
				case 0:
				{
					return 0;
				}
				case 1:
				{
					return 16;
				}
				case 2:
				{
					return 54;
				}
				case 3:
				{
					return 70;
				}
				case 4:
				{
					return 82;
				}
				case 5:
				{
					return 111;
				}
				case 6:
				{
					return 129;
				}
				case 7:
				{
					return 159;
				}
				case 8:
				{
					return 174;
				}
				case 9:
				{
					return 177;
				}
				// Unknown indexes return 1, so GetDanceClipEndFrame(9) gives 0 and
				// GetDanceClipEndFrame(-1) gives -1.
				default:
				{
					return 1;
				}
			}
		}

		/// <summary>
		/// A clip ends one frame before the next one starts. For clip 1 that is 54 - 1 = 53, so
		/// clip 1 covers frames 16 to 53, and clip 8 covers 174 to 176.
		/// </summary>
		public int GetDanceClipEndFrame(int clipNumber)
		{
			return this.GetDanceClipStartFrame(clipNumber + 1) - 1;
		}

		/// <summary>
		/// Schedules the balloon transition from the current time. Every sprite is first made fully
		/// visible. Twelve letters then rise from y = -0.5 to their resting points, a big balloon
		/// mass rises across the screen, and eight extra balloons float up at random. Each
		/// PhantomGetTimeMS call reads the clock again, so the offsets are relative to nearly the
		/// same moment. The arrays must hold at least 8 and 12 sprites.
		/// </summary>
		public void StartBalloonTransition()
		{
			m_pBalloonMassSprite.SetFadeLevel(1f);
			int i = 0;

			for (; i < 8; i++)
			{
				m_pExtraBalloonSprite[i].SetFadeLevel(1f);
			}

			i = 0;

			for (; i < 12; i++)
			{
				m_pTransitionLettersSprite[i].SetFadeLevel(1f);
			}

			// Letters 0 to 6 start 125 ms apart, from 2000 to 2750 ms. Letters 7 to 11 start 125
			// ms apart, from 2125 to 2625 ms. Each move takes 1000 ms, so letter 0 lands at 3000
			// ms.
			m_pTransitionLettersSprite[0].QueueMove(PhantomUtil.PhantomGetTimeMS() + 2000f, new PhantomPoint(0.26835936f, -0.5f), new PhantomPoint(0.26835936f, -0.027083334f), 1000f);
			m_pTransitionLettersSprite[1].QueueMove(PhantomUtil.PhantomGetTimeMS() + 2125f, new PhantomPoint(0.35625f, -0.5f), new PhantomPoint(0.35625f, 0.07083333f), 1000f);
			m_pTransitionLettersSprite[2].QueueMove(PhantomUtil.PhantomGetTimeMS() + 2250f, new PhantomPoint(0.43515626f, -0.5f), new PhantomPoint(0.43515626f, 0.14652778f), 1000f);
			m_pTransitionLettersSprite[3].QueueMove(PhantomUtil.PhantomGetTimeMS() + 2375f, new PhantomPoint(0.5097656f, -0.5f), new PhantomPoint(0.5097656f, 0.08055556f), 1000f);
			m_pTransitionLettersSprite[4].QueueMove(PhantomUtil.PhantomGetTimeMS() + 2500f, new PhantomPoint(0.5726563f, -0.5f), new PhantomPoint(0.5726563f, 0.084027775f), 1000f);
			m_pTransitionLettersSprite[5].QueueMove(PhantomUtil.PhantomGetTimeMS() + 2625f, new PhantomPoint(0.65664065f, -0.5f), new PhantomPoint(0.65664065f, 0.15625f), 1000f);
			m_pTransitionLettersSprite[6].QueueMove(PhantomUtil.PhantomGetTimeMS() + 2750f, new PhantomPoint(0.7445313f, -0.5f), new PhantomPoint(0.7445313f, 0.10138889f), 1000f);
			m_pTransitionLettersSprite[7].QueueMove(PhantomUtil.PhantomGetTimeMS() + 2125f, new PhantomPoint(0.3292969f, -0.5f), new PhantomPoint(0.3292969f, 0.19652778f), 1000f);
			m_pTransitionLettersSprite[8].QueueMove(PhantomUtil.PhantomGetTimeMS() + 2250f, new PhantomPoint(0.40820312f, -0.5f), new PhantomPoint(0.40820312f, 0.16944444f), 1000f);
			m_pTransitionLettersSprite[9].QueueMove(PhantomUtil.PhantomGetTimeMS() + 2375f, new PhantomPoint(0.4875f, -0.5f), new PhantomPoint(0.4875f, 0.23402777f), 1000f);
			m_pTransitionLettersSprite[10].QueueMove(PhantomUtil.PhantomGetTimeMS() + 2500f, new PhantomPoint(0.5796875f, -0.5f), new PhantomPoint(0.5796875f, 0.21111111f), 1000f);
			m_pTransitionLettersSprite[11].QueueMove(PhantomUtil.PhantomGetTimeMS() + 2625f, new PhantomPoint(0.6734375f, -0.5f), new PhantomPoint(0.6734375f, 0.21111111f), 1000f);
			// The mass moves from y = 1.5 up to y = -0.75 over 6000 ms, starting at 2000 ms. Its
			// rising sound is queued for that same moment.
			m_pBalloonMassSprite.QueueMove(PhantomUtil.PhantomGetTimeMS() + 2000f, new PhantomPoint(0.5f, 1.5f), new PhantomPoint(0.5f, -0.75f), 6000f);
			m_pBalloonMassSprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 2000f, balloonsUpSample, false);
			i = 0;

			for (; i < 8; i++)
			{
				// Each extra balloon gets a random x in 0 to 1 and is placed below the screen at y
				// = 1.5. It rises to y = -0.5 over 4000 to 6000 ms, starting anywhere in the first
				// 4000 ms. For example, a start of 3500 and a rise of 5500 finish at 9000 ms.
				float balloonX = UnityEngine.Random.Range(0f, 1f);
				m_pExtraBalloonSprite[i].SetMidPosition(balloonX, 1.5f);
				float riseTime = 4000f + UnityEngine.Random.Range(0f, 2000f);
				float startTimeMS = PhantomUtil.PhantomGetTimeMS() + UnityEngine.Random.Range(0f, 4000f);
				m_pExtraBalloonSprite[i].QueueMove(startTimeMS, new PhantomPoint(balloonX, 1.5f), new PhantomPoint(balloonX, -0.5f), riseTime);
			}

			// The bonus music fade-in is queued only when the sample's volume is not 0.
			if (newBonusMusicSample.GetVolume() != 0)
			{
				m_pBalloonMassSprite.QueueFadeInSound(PhantomUtil.PhantomGetTimeMS() + 2000f, 1000f, newBonusMusicSample, true, 0);
			}

			// The letters leave with the same stagger as they arrived, 4000 ms later. Each letter
			// rests for 3000 ms: letter 0 lands at 3000 and leaves at 6000.
			m_pTransitionLettersSprite[0].QueueMove(PhantomUtil.PhantomGetTimeMS() + 6000f, new PhantomPoint(0.26835936f, -0.027083334f), new PhantomPoint(0.26835936f, -0.5f), 1000f);
			m_pTransitionLettersSprite[1].QueueMove(PhantomUtil.PhantomGetTimeMS() + 6125f, new PhantomPoint(0.35625f, 0.07083333f), new PhantomPoint(0.35625f, -0.5f), 1000f);
			m_pTransitionLettersSprite[2].QueueMove(PhantomUtil.PhantomGetTimeMS() + 6250f, new PhantomPoint(0.43515626f, 0.14652778f), new PhantomPoint(0.43515626f, -0.5f), 1000f);
			m_pTransitionLettersSprite[3].QueueMove(PhantomUtil.PhantomGetTimeMS() + 6375f, new PhantomPoint(0.5097656f, 0.08055556f), new PhantomPoint(0.5097656f, -0.5f), 1000f);
			m_pTransitionLettersSprite[4].QueueMove(PhantomUtil.PhantomGetTimeMS() + 6500f, new PhantomPoint(0.5726563f, 0.084027775f), new PhantomPoint(0.5726563f, -0.5f), 1000f);
			m_pTransitionLettersSprite[5].QueueMove(PhantomUtil.PhantomGetTimeMS() + 6625f, new PhantomPoint(0.65664065f, 0.15625f), new PhantomPoint(0.65664065f, -0.5f), 1000f);
			m_pTransitionLettersSprite[6].QueueMove(PhantomUtil.PhantomGetTimeMS() + 6750f, new PhantomPoint(0.7445313f, 0.10138889f), new PhantomPoint(0.7445313f, -0.5f), 1000f);
			m_pTransitionLettersSprite[7].QueueMove(PhantomUtil.PhantomGetTimeMS() + 6125f, new PhantomPoint(0.3292969f, 0.19652778f), new PhantomPoint(0.3292969f, -0.5f), 1000f);
			m_pTransitionLettersSprite[8].QueueMove(PhantomUtil.PhantomGetTimeMS() + 6250f, new PhantomPoint(0.40820312f, 0.16944444f), new PhantomPoint(0.40820312f, -0.5f), 1000f);
			m_pTransitionLettersSprite[9].QueueMove(PhantomUtil.PhantomGetTimeMS() + 6375f, new PhantomPoint(0.4875f, 0.23402777f), new PhantomPoint(0.4875f, -0.5f), 1000f);
			m_pTransitionLettersSprite[10].QueueMove(PhantomUtil.PhantomGetTimeMS() + 6500f, new PhantomPoint(0.5796875f, 0.21111111f), new PhantomPoint(0.5796875f, -0.5f), 1000f);
			m_pTransitionLettersSprite[11].QueueMove(PhantomUtil.PhantomGetTimeMS() + 6625f, new PhantomPoint(0.6734375f, 0.21111111f), new PhantomPoint(0.6734375f, -0.5f), 1000f);
		}

		/// <summary>
		/// Must be called every frame after StartBalloonTransition. Update runs the queued actions,
		/// then Draw paints the sprite. Later draws appear on top, so the letters cover the
		/// balloons.
		/// </summary>
		public void RenderBalloonTransition()
		{
			// The clip rectangle is the reel plate's draw area. Its left edge is the mid x minus
			// half the width, and its top edge is the mid y minus half the height, so balloons
			// outside the reels are cut off.
			PhantomRect pPhantomRect = new PhantomRect(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x - (SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType) / 2f), SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y - (SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType) / 2f), SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType), SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType));
			DrawUtils.SetClipRect(pPhantomRect);
			m_pBalloonMassSprite.Update();
			m_pBalloonMassSprite.Draw();
			int i;
			{
				i = 0;

				for (; i < 8; i++)
				{
					m_pExtraBalloonSprite[i].Update();
					m_pExtraBalloonSprite[i].Draw();
				}

				i = 0;

				for (; i < 12; i++)
				{
					m_pTransitionLettersSprite[i].Update();
					m_pTransitionLettersSprite[i].Draw();
				}

				// Clears the clip rectangle so drawing that follows is not limited to the reel
				// plate.
				DrawUtils.UnSetClipRect();
			}
		}

		/// <summary>
		/// At the end of the bonus, fades in grey versions of everything the player did not pick,
		/// one item every 125 ms, while a disco loop plays. A sprite whose fade level is still 0
		/// counts as unpicked.
		/// </summary>
		public void RevealAllInBonus()
		{
			int i = 0;
			// A permutation of the 43 present indexes 0 to 42. It sets the order in which the
			// unpicked presents are shown.
			int[] revealOrder = new int[]
			{
				0,
				7,
				19,
				20,
				21,
				22,
				23,
				24,
				25,
				1,
				8,
				26,
				27,
				28,
				29,
				30,
				31,
				32,
				2,
				9,
				33,
				34,
				3,
				10,
				35,
				36,
				4,
				11,
				37,
				38,
				5,
				12,
				39,
				40,
				6,
				13,
				14,
				15,
				16,
				17,
				18,
				41,
				42
			};

			i = 0;

			for (; i < 5; i++)
			{
				// For each unpicked party favor, the grey sprite fades in at i × 125 ms, so the
				// last of five starts at 500 ms. Each one plays one of popSample[0] to
				// popSample[2], because the integer form of Random.Range excludes its maximum.
				if (partyFavorSprites[i].GetFadeLevel() == 0f)
				{
					partyFavorSpritesGrey[i].QueueFade(PhantomUtil.PhantomGetTimeMS() + (float)(i * 125), 1f, 0f);
					m_pPartyPickemBackgroundSprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + (float)(i * 125), popSample[UnityEngine.Random.Range(0, 3)]);
				}
			}

			// The loop starts at 625 ms, right after the five favor slots, and fades out at 8000
			// ms. By then the last present, at (42 + 5) × 125 = 5875 ms, has been revealed.
			m_pPartyPickemBackgroundSprite.QueueFadeInSound(PhantomUtil.PhantomGetTimeMS() + 625f, 125f, discoLoopSample, true, 100);
			m_pPartyPickemBackgroundSprite.QueueFadeOutSound(PhantomUtil.PhantomGetTimeMS() + 6000f + 2000f, 500f, discoLoopSample, false);
			i = 0;

			for (; i < 43; i++)
			{
				// A present value of -2 or -3 does not fade in its own grey sprite. It fades in
				// one shared sprite through a four-argument QueueFade instead. Every other value
				// uses the present's own grey sprite.
				if (presentPrizesValues[revealOrder[i]] == -2)
				{
					if (presentPrizesSprites[revealOrder[i]].GetFadeLevel() == 0f)
					{
						pSprite_Dance_Bonus_Gray.QueueFade(PhantomUtil.PhantomGetTimeMS() + (float)(i + 5) * 125f, 0f, 1f, 0f);
					}
				}
				else if (presentPrizesValues[revealOrder[i]] == -3)
				{
					if (presentPrizesSprites[revealOrder[i]].GetFadeLevel() == 0f)
					{
						pSprite_Whack_Pooper_Gray.QueueFade(PhantomUtil.PhantomGetTimeMS() + (float)(i + 5) * 125f, 0f, 1f, 0f);
					}
				}
				else if (presentPrizesSprites[revealOrder[i]].GetFadeLevel() == 0f)
				{
					presentPrizesSpritesGrey[revealOrder[i]].QueueFade(PhantomUtil.PhantomGetTimeMS() + (float)(i + 5) * 125f, 1f, 0f);
				}
			}
		}

		/// <summary>
		/// Returns the bonus screen to its starting look. All 5 favors and all 43 presents, both
		/// colour and grey, are hidden. The present tiles and rotations are cleared, both character
		/// sprites go back to tile 0, and the party room is shown at its home position. Because
		/// RevealAllInBonus treats fade level 0 as unpicked, this also marks every item as
		/// unpicked.
		/// </summary>
		protected void ResetBonusAssets()
		{
			int i = 0;

			for (; i < 5; i++)
			{
				partyFavorSprites[i].SetFadeLevel(0f);
				partyFavorSpritesGrey[i].SetFadeLevel(0f);
			}

			i = 0;

			for (; i < 43; i++)
			{
				presentPrizesSprites[i].SetFadeLevel(0f);
				presentPrizesSpritesGrey[i].SetFadeLevel(0f);
				m_pBonusPresentSprite[i].SetCurrentTile(0);
				m_pBonusPresentSprite[i].SetRotation(0f);
			}

			m_pBillyPartySprite.SetCurrentTile(0);
			m_pCindyPartySprite.SetCurrentTile(0);
			m_pPartyRoomSprite.SetFadeLevel(1f);
			m_pPartyRoomSprite.SetMidPosition(0.5f, 0.40555555f);
		}

		/// <summary>
		/// Sets the message text in two passes. The first pass picks a message from the game state.
		/// The second pass, for bonus ID 0, overwrites it on every branch, so the state message is
		/// shown only when another bonus ID is active. The text is also anchored at a different
		/// spot in each case.
		/// </summary>
		public override void RenderDashboardInformationText()
		{
			if (m_eGameState == GameStates.SHOWING_PAYOUTS && currentWinningLines.Size() >= 1)
			{
				// Shows the winning line at m_iCurrentWinningLineIndex, which must be a valid
				// index into currentWinningLines whenever at least one line exists.
				SetMessageText(currentWinningLines[m_iCurrentWinningLineIndex].text, currentWinningLines[m_iCurrentWinningLineIndex].payboxColor);
			}
			else if (m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED)
			{
				SetMessageText("BONUS!", new PhantomColor(1f, 1f, 1f, 1f));
			}
			else if (m_eGameState == GameStates.SPINNING_REELS)
			{
				SetMessageText("Good Luck!", new PhantomColor(1f, 1f, 1f, 1f));
			}
			else
			{
				SetMessageText(string.Empty, new PhantomColor(1f, 1f, 1f, 1f));
			}

			if (this.GetCurrentBonusID() == 0)
			{
				// The checks run in priority order, so the first one that matches wins. While the
				// multiplier background still has actions pending, its message hides every later
				// one.
				if (!m_pMultiplierBonusBackgroundSprite.ActionsComplete())
				{
					SetMessageText("Multiplier Bonus!", new PhantomColor(1f, 1f, 0f, 1f));
				}
				else if (m_bWaitingOnWhackSelection && m_iWhackPicksRemaining > 0)
				{
					SetMessageText("Whack-A-Pooper!", new PhantomColor(1f, 1f, 0f, 1f));
				}
				else if (m_pPartyFavorBackgroundSprite.GetFadeLevel() == 1f && m_pPartyPickemBackgroundSprite.ActionsComplete())
				{
					SetMessageText("Select A Party Favor", new PhantomColor(1f, 1f, 0f, 1f));
				}
				else if (bonusSubState == 1)
				{
					SetMessageText("Dance Bonus!", new PhantomColor(1f, 1f, 0f, 1f));
				}
				else if (m_pPartyPickemBackgroundSprite.ActionsComplete() && m_pPartyPickemBackgroundSprite.GetFadeLevel() == 1f && iRemainingMultiplierPicks1 > 0 && m_iPresentMultiplier1 > 1)
				{
					SetMessageText("Pick For " + m_iPresentMultiplier1.ToString() + "x!", new PhantomColor(1f, 1f, 0f, 1f));
				}
				else if (m_pPartyPickemBackgroundSprite.ActionsComplete() && m_pPartyPickemBackgroundSprite.GetFadeLevel() == 1f)
				{
					SetMessageText("Pick Any Present!", new PhantomColor(1f, 1f, 0f, 1f));
				}
				else
				{
					SetMessageText(string.Empty, new PhantomColor(1f, 1f, 1f, 1f));
				}

				torvovanMessageCenterText.SetAnchorPosition(0.440625f, 0.80694443f);
			}
			else
			{
				torvovanMessageCenterText.SetAnchorPosition(0.490625f, 0.6875f);
			}
		}

		/// <summary>
		/// Returns a random delay in milliseconds for the given reel. The base is 125 with a 60%
		/// chance, a whole number from 125 to 200 with a 30% chance (Random.Range excludes 201),
		/// and 200 with a 10% chance. Fixed amounts are then added for slow-down, anticipation and
		/// the first reel. For example, reel 0 with both flags set and chance 95 gives 200 + 3000 +
		/// 1500 + 1000 = 5700.
		/// </summary>
		public override float GetNorvaTixDuration(int reel)
		{
			float time = 0f;
			int chance = UnityEngine.Random.Range(0, 100);

			if (chance < 60)
			{
				time = 125f;
			}
			else if (chance < 90)
			{
				time = (float)UnityEngine.Random.Range(125, 201);
			}
			else
			{
				time = 200f;
			}

			if (slotReels[reel].bDoingReelSlowDown)
			{
				time += 3000f;
			}

			if (this.bDoingAnticipation)
			{
				time += 1500f;
			}

			if (reel == 0)
			{
				time += 1000f;
			}

			return time;
		}

		/// <summary>
		/// Draws the current paychart over the reel plate and handles its three buttons. Indexes 0
		/// to 7 each choose one payglass image. Any other index draws no chart, but the button
		/// panel is still drawn.
		/// </summary>
		public override void RenderPaycharts()
		{
			if (m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
			{
				switch (m_iCurrentPaychartIndex)
				{
					case 0:
						payglass1Drawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType), null);
						break;
					case 1:
						payglass2Drawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType), null);
						break;
					case 2:
						payglass3Drawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType), null);
						break;
					case 3:
						payglass4Drawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType), null);
						break;
					case 4:
						payglass5Drawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType), null);
						break;
					case 5:
						payglass6Drawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType), null);
						break;
					case 6:
						payglass7Drawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType), null);
						break;
					case 7:
						payglass8Drawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType), null);
						break;
				}

				paychartButtonPanelDrawable.Draw(paychartButtonPanelDrawRect, paychartButtonPanelUVRect, null);
				PhantomPoint currentMouseCoord = PhantomUtil.GetCurrentMouseCoord();

				// The checks are else-if, so only one button can be highlighted or clicked per
				// frame. An action fires on the frame the left button is released over the
				// highlighted button.
				if (paychartPrevButtonRect.Contains(currentMouseCoord))
				{
					paychartButtonPanelDrawable.Draw(paychartPrevButtonMODrawRect, paychartPrevButtonMOUVRect, null);

					if (Input.GetMouseButtonUp(0))
					{
						FireAction(SlotActions.SHOW_PREVIOUS_PAYCHART);
					}
				}
				else if (paychartReturnButtonRect.Contains(currentMouseCoord))
				{
					paychartButtonPanelDrawable.Draw(paychartReturnButtonMODrawRect, paychartReturnButtonMOUVRect, null);

					if (Input.GetMouseButtonUp(0))
					{
						FireAction(SlotActions.CLOSE_PAYCHARTS);
					}
				}
				else if (paychartNextButtonRect.Contains(currentMouseCoord))
				{
					paychartButtonPanelDrawable.Draw(paychartNextButtonMODrawRect, paychartNextButtonMOUVRect, null);

					if (Input.GetMouseButtonUp(0))
					{
						FireAction(SlotActions.SHOW_NEXT_PAYCHART);
					}
				}
			}
		}

		/// <summary>
		/// Routes the input for one frame. The bet buttons update only while the reels are shown.
		/// Cheat input is always checked. Bonus input goes to HandleBonusInput. During free spins,
		/// any left-click release outside the bonus and paychart views repeats the bet.
		/// </summary>
		public override void HandleInput()
		{
			if (m_eRenderState == RenderStates.SHOWING_REELS)
			{
				collectButton.Update();
				linesPlayedPlusButton.Update();
				creditsPerLinePlusButton.Update();
				torvovanMaxBetButton.Update();
				torvovanRepeatBetButton.Update();
				torvovanPlayButton.Update();
				linesPlayedMinusButton.Update();
				creditsPerLineMinusButton.Update();
			}

			HandleCheatInput();

			if (m_eRenderState == RenderStates.SHOWING_BONUS)
			{
				HandleBonusInput();
			}
			else if (m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
			{
			}
			else if (m_bDoingFreeSpins)
			{
				if (Input.GetMouseButtonUp(0))
				{
					FireAction(SlotActions.PLAY_REPEAT_BET);
				}
			}

			// The M key fires MAX_BET in every render and game state.
			if (Input.GetKeyUp(KeyCode.M))
			{
				FireAction(SlotActions.MAX_BET);
			}

			if (m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
			{
				if (Input.GetKeyUp(KeyCode.Comma))
				{
					// On the first paychart, Comma closes the charts because there is no previous
					// one. On any other chart it steps back one chart.
					if (m_iCurrentPaychartIndex != 0)
					{
						FireAction(SlotActions.SHOW_PREVIOUS_PAYCHART);
					}
					else
					{
						FireAction(SlotActions.CLOSE_PAYCHARTS);
					}
				}

				if (Input.GetKeyUp(KeyCode.Period))
				{
					FireAction(SlotActions.SHOW_NEXT_PAYCHART);
				}
			}

			if (m_eGameState == GameStates.PLACING_BETS || m_eGameState == GameStates.SHOWING_PAYOUTS)
			{
				// A fixed hotspot, given by its centre and size, opens the paycharts. It works
				// only while bets are being placed or payouts are shown, and not when the charts
				// are already open.
				PhantomRect pPhantomRect = PhantomUtil.CreateRectFromCenterCoord(0.39296874f, 0.7361111f, 0.059375f, 0.08194444f);

				if (pPhantomRect.Contains(PhantomUtil.GetCurrentMouseCoord()) && Input.GetMouseButtonUp(0) && m_eRenderState != RenderStates.SHOWING_PAYCHARTS)
				{
					FireAction(SlotActions.SHOW_PAYCHART);
				}
			}
		}

		/// <summary>
		/// Redraws the credits, win, total bet, line bet and line count texts every frame. Every
		/// amount is formatted with the same denomination and settings, and the line count is shown
		/// as a plain number.
		/// </summary>
		public override void RenderCreditAndBetInformation()
		{
			creditsTextSprite.SetText(PhantomSlotUtil.GetCreditsString(m_iCredits, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
			creditsTextSprite.Update();
			creditsTextSprite.Draw();
			winTextSprite.SetText(PhantomSlotUtil.GetCreditsString(m_iWinAmount, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
			winTextSprite.Update();
			winTextSprite.Draw();
			// The total bet is the bet per line times the lines played. For example, 5 per line on
			// 20 lines gives 100.
			long totalBet = m_iBetPerLine * m_iPaylinesBetCount;
			betText.SetAnchorPosition(0.61328125f, 0.7361111f);
			betText.SetText(PhantomSlotUtil.GetCreditsString(totalBet, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
			betText.Draw(null);
			lineBetText.SetAnchorPosition(0.5390625f, 0.7361111f);
			lineBetText.SetText(PhantomSlotUtil.GetCreditsString(m_iBetPerLine, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
			lineBetText.Draw(null);
			linesPlayedText.SetAnchorPosition(0.4625f, 0.7361111f);
			linesPlayedText.SetText(m_iPaylinesBetCount.ToString());
			linesPlayedText.Draw(null);
		}

		/// <summary>
		/// Draws one frame of the reel screen. Each layer is drawn over the previous ones, so the
		/// plate comes first, then the symbols, paylines and credit figures. The dashboard text is
		/// followed by RenderSkittles and RenderGameOverlay, which draw last.
		/// </summary>
		public void RenderReelStuff()
		{
			this.RenderReelPlateLayer();
			this.RenderCaseDenomination();
			this.RenderSlotCaseButtons();
			this.RenderPreSymbolLayer();
			this.RenderSymbolsLayer();
			this.RenderSavedSymbolsLayer();
			this.RenderSymbolOverlayLayer();
			this.RenderGameLogoAndInfoBanners();
			this.RenderPaylineLayer();
			this.RenderPaylineOverlayLayer();
			this.RenderCreditAndBetInformation();
			this.RenderDashboardInformationText();
			this.RenderSkittles();
			this.RenderGameOverlay();
		}
	}
}
