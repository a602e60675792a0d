/*
 * Runs the characters' idle animations between spins. StartIdleAnimations queues a delay on a
 * timer sprite that is never drawn. Update advances that timer and the four idle sprites every
 * frame, and when the timer's queue empties it calls PlayNextIdle. PlayNextIdle shows one sprite
 * and queues the timer again for that animation's length plus the delay, so the cycle keeps itself
 * going until StopIdleAnimations clears every queue and hides the sprites.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Alice
{
	/// <summary>
	/// The characters' idle animations between spins: while idle animations run, every few
	/// seconds one of the four (the caterpillar, the cat's hairball, the Mad Hatter, the Queen)
	/// plays once at its place, never the same one twice in a row.
	/// </summary>
	public class AliceCommonIdleAnim
	{
		/// <summary>
		/// Milliseconds, since it is added to PhantomGetTimeMS times; it is the pause between the
		/// end of one idle and the start of the next.
		/// </summary>
		const float IDLE_DELAY = 8000.0f;

		AliceCommonAssetMap pAssetMapCommon;
		bool bInstaSpinsEnabled;
		bool bIdleOn = false;
		int iLastIdle = -1;

		/// <summary>
		/// Used only for its action queue as a countdown: it is never built from a tile map and
		/// Render never draws it.
		/// </summary>
		PhantomSprite pSpriteTimer = new PhantomSprite();
		PhantomSprite[] pSprites_Idle = new PhantomSprite[AliceCommonSlotEnums.IDLE_ANIMS_COUNT];

		public AliceCommonIdleAnim(AliceCommonAssetMap pAssetMapCommonIn, bool bInstaSpinsEnabledIn)
		{
			pAssetMapCommon = pAssetMapCommonIn;
			bInstaSpinsEnabled = bInstaSpinsEnabledIn;

			PhantomTileMap[] idleMaps = new PhantomTileMap[AliceCommonSlotEnums.IDLE_ANIMS_COUNT];
			int[] idleCoords = new int[AliceCommonSlotEnums.IDLE_ANIMS_COUNT];
			idleMaps[AliceCommonSlotEnums.IDLE_CATERPILLAR] = pAssetMapCommon.pTileMap_CaterpillarIdle;
			idleCoords[AliceCommonSlotEnums.IDLE_CATERPILLAR] = AliceCommonSlotEnums.COORDS_CaterpillarIdleBegin;
			idleMaps[AliceCommonSlotEnums.IDLE_CAT_HAIRBALL] = pAssetMapCommon.pTileMap_CatIdleHairball;
			idleCoords[AliceCommonSlotEnums.IDLE_CAT_HAIRBALL] = AliceCommonSlotEnums.COORDS_CatIdle;
			idleMaps[AliceCommonSlotEnums.IDLE_MAD_HATTER] = pAssetMapCommon.pTileMap_HatterIdle;
			idleCoords[AliceCommonSlotEnums.IDLE_MAD_HATTER] = AliceCommonSlotEnums.COORDS_HatterIdle;
			idleMaps[AliceCommonSlotEnums.IDLE_QUEEN] = pAssetMapCommon.pTileMap_QueenIdle;
			idleCoords[AliceCommonSlotEnums.IDLE_QUEEN] = AliceCommonSlotEnums.COORDS_QueenIdleBegin;

			for (int i = 0; i < pSprites_Idle.Length; i++)
			{
				pSprites_Idle[i] = new PhantomSprite();
				pSprites_Idle[i].CreateFromTileMap(idleMaps[i]);
				pSprites_Idle[i].SetMidPosition(pAssetMapCommon.cl_AliceCommon.GetMidPoint(idleCoords[i]));
				// Every idle starts hidden and is shown only when PlayNextIdle picks it.
				pSprites_Idle[i].SetFadeLevel(0.0f);
			}
		}

		public void StartIdleAnimations()
		{
			// With insta spins idles never start, and a second call while running does not restart
			// the countdown.
			if (bIdleOn || bInstaSpinsEnabled)
			{
				return;
			}

			bIdleOn = true;
			pSpriteTimer.ClearActionsQueue();
			// The first idle plays IDLE_DELAY (8 s) after the start.
			pSpriteTimer.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), IDLE_DELAY);
		}

		public void StopIdleAnimations()
		{
			bIdleOn = false;
			pSpriteTimer.ClearActionsQueue();
			for (int i = 0; i < pSprites_Idle.Length; i++)
			{
				pSprites_Idle[i].ClearActionsQueue();
				pSprites_Idle[i].SetFadeLevel(0.0f);
			}
		}

		public void Update()
		{
			pSpriteTimer.Update();
			for (int i = 0; i < pSprites_Idle.Length; i++)
			{
				pSprites_Idle[i].Update();
			}

			// The sprites are updated before the check, so a timer that finished this frame starts
			// the next idle on the same frame.
			if (bIdleOn && pSpriteTimer.ActionsComplete())
			{
				PlayNextIdle();
			}
		}

		protected void PlayNextIdle()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			// Unity's integer Random.Range excludes its upper bound, so this draws 0 to Length-2
			// and the bump below skips the previous pick; with iLastIdle 1, a draw of 0 stays 0
			// and draws of 1 or 2 become 2 or 3.
			int iIdle = Random.Range(0, pSprites_Idle.Length - 1);
			if (iIdle >= iLastIdle && iLastIdle >= 0)
			{
				iIdle++;
			}
			iLastIdle = iIdle;

			PhantomSprite pSprite = pSprites_Idle[iIdle];
			// 16 tiles per second, so a 32-tile animation lasts 32 * 1000 / 16 = 2000 ms.
			float fDuration = pSprite.GetNumberOfTiles() * 1000.0f / 16.0f;
			pSprite.SetCurrentTile(0);
			pSprite.SetFadeLevel(1.0f);
			pSprite.QueueStartAnimation(fTime);
			// The sprite fades out over 100 ms once its animation has run through.
			pSprite.QueueFade(fTime + fDuration, 1.0f, 0.0f, 100.0f);
			// The next idle starts fDuration + IDLE_DELAY after this one, for example 2000 + 8000
			// = 10 s later.
			pSpriteTimer.QueueDummyAction(fTime, fDuration + IDLE_DELAY);
		}

		public void Render()
		{
			for (int i = 0; i < pSprites_Idle.Length; i++)
			{
				pSprites_Idle[i].Draw();
			}
		}
	}
}
