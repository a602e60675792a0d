/*
 * Runs the handoff from the main reels to the free-spin reels as a small state machine held in
 * iCurrentTransitionState. AnimateTransintionIn starts the intro, swaps the music, arms a
 * one-second timer and sets state 1. Each Draw call updates the sprites and then UpdateState,
 * which swaps the reel sets (state 2) once the timer drains, then polls HandleUserInput until a
 * click or insta-spins sets state 3. IsBonusComplete then reports true once, queues the rain
 * ambience and resets to 0.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.RainforestDream
{
	public class RainforestDreamTransitionIn
	{
		PhantomSprite pSprite_TransIntroEnter = new PhantomSprite();
		PhantomSprite pSprite_TransIntroExit = new PhantomSprite();

		/// <summary>
		/// Never drawn; it only holds queued dummy actions, and their completion gates each state
		/// change.
		/// </summary>
		PhantomSprite pSprite_BonusTimer = new PhantomSprite();

		OriginalIP2015AssetMapHD	_pOIPAssetMap		= null;
		RainforestDreamAssetMap		_pAssetMap			= null;

		HydraReelSet _pMainReelSet					= null;
		HydraReelSet _pFreeReelSet					= null;

		/// <summary>
		/// 0 idle, 1 intro playing, 2 reels swapped and waiting for input, 3 exit playing.
		/// </summary>
		int 	iCurrentTransitionState				= 0;
		bool	bInstaSpinsEnabled					= false;

		public RainforestDreamTransitionIn(OriginalIP2015AssetMapHD pOIPAssetMap, RainforestDreamAssetMap pAssetMap, HydraReelSet pMainReelSet, HydraReelSet pFreeReelSet, bool bInstaSpinsEnabled)
		{
			_pOIPAssetMap = pOIPAssetMap;
			_pAssetMap = pAssetMap;
			_pMainReelSet = pMainReelSet;
			_pFreeReelSet = pFreeReelSet;

			InitSprites();
			this.bInstaSpinsEnabled = bInstaSpinsEnabled;
		}

		void InitSprites()
		{
			pSprite_TransIntroEnter.CreateFromAnimatingTileMap(_pAssetMap.pAEComp_FGTransInEnter);
			pSprite_TransIntroEnter.SetMidPositionXY(0.5f, 0.5f);
			// Starts at fade level 0, the same level the queued fades in AnimateTransintionIn
			// begin from.
			pSprite_TransIntroEnter.SetFadeLevel(0f);

			pSprite_TransIntroExit.CreateFromAnimatingTileMap(_pAssetMap.pAEComp_FGTransInExit);
			pSprite_TransIntroExit.SetMidPositionXY(0.5f, 0.5f);
			pSprite_TransIntroExit.SetFadeLevel(0f);
		}

		public void AnimateTransintionIn()
		{
			float fCurrTimeMS = PhantomUtil.PhantomGetTimeMS();

			// With insta-spins on, nothing is queued here, so the bonus timer holds no pending
			// actions for UpdateState to wait on.
			if (!bInstaSpinsEnabled)
			{
				pSprite_TransIntroEnter.QueueFadeOutSound(fCurrTimeMS, 150f, _pAssetMap.pSample_JungleAmbience, false);
				pSprite_TransIntroEnter.QueueFadeInSound(fCurrTimeMS, 1f, _pAssetMap.pSample_SpinMusicIntro, true, 100);
				pSprite_TransIntroEnter.QueueFade(fCurrTimeMS, 0f, 1f, 1f);
				pSprite_TransIntroEnter.QueueStartAnimation(fCurrTimeMS);

				// One-second wait before UpdateState may hide the main reels and show the free
				// reels.
				pSprite_BonusTimer.QueueDummyAction(fCurrTimeMS, 1000f);
			}

			iCurrentTransitionState = 1;
		}

		public void HandleUserInput()
		{
			float fCurrTimeMS = PhantomUtil.PhantomGetTimeMS();

			// Insta-spins skips the click and the exit animation and goes straight to state 3.
			if (PhantomUtil.IsMouseButtonDown() || true == bInstaSpinsEnabled)
			{
				if (!bInstaSpinsEnabled)
				{
					_pOIPAssetMap.pSample_ClickToStart.Play();

					pSprite_TransIntroEnter.QueueFade(fCurrTimeMS, 1f, 0f, 1f);
					pSprite_TransIntroEnter.QueueStopAnimation(fCurrTimeMS);

					pSprite_TransIntroExit.QueueFade(fCurrTimeMS, 0f, 1f, 1f);
					pSprite_TransIntroExit.QueueStartAnimation(fCurrTimeMS);

					pSprite_BonusTimer.QueueDummyAction(fCurrTimeMS, 1000f);
				}

				iCurrentTransitionState = 3;
			}
		}

		public bool ShouldFreespinsTrigger()
		{
			// True when GetTotalNumberOfSymbolsOnReels(14, true) on the main reels is above two;
			// for example, 3 gives 3 > 2 and triggers, while 2 does not.
			return (_pMainReelSet.GetTotalNumberOfSymbolsOnReels(14, true) > 2);
		}

		public void Draw()
		{
			pSprite_TransIntroEnter.Update();
			pSprite_TransIntroEnter.Draw();

			pSprite_TransIntroExit.Update();
			pSprite_TransIntroExit.Draw();

			// The state machine only advances while Draw is called every frame.
			UpdateState();
		}

		public void UpdateState()
		{
			pSprite_BonusTimer.Update();

			if (pSprite_BonusTimer.ActionsComplete())
			{
				// Hide the main reel set, and show the free reel set (symbols already randomized)
				if (iCurrentTransitionState == 1)
				{
					_pMainReelSet.SetIsActive(false);
					_pMainReelSet.SetIsVisible(false);
					_pMainReelSet.SetDoBroadcastLineInfo(false);

					_pFreeReelSet.RandomizeReels();
					_pFreeReelSet.SetIsActive(true);
					_pFreeReelSet.SetIsVisible(true);
					_pFreeReelSet.SetDoBroadcastLineInfo(true);

					iCurrentTransitionState = 2;
				}
				else if (iCurrentTransitionState == 2)
				{
					// In state 2 this is re-polled every frame until a click or insta-spins moves
					// the state to 3.
					HandleUserInput();
				}
			}
		}

		public bool IsBonusComplete()
		{
			float fCurrTimeMS = PhantomUtil.PhantomGetTimeMS();

			if (pSprite_BonusTimer.ActionsComplete() && iCurrentTransitionState == 3)
			{
				// Resetting to 0 makes later calls return false until AnimateTransintionIn runs
				// again.
				iCurrentTransitionState = 0;

				pSprite_TransIntroEnter.QueueFadeOutSound(fCurrTimeMS, 1f, _pAssetMap.pSample_SpinMusicIntro, false);
				pSprite_TransIntroEnter.QueueFadeInSound(fCurrTimeMS, 1f, _pAssetMap.pSample_RainAmbience, true, 100);

				return true;
			}

			return false;
		}
	}
}
