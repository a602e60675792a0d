/*
 * Runs the handoff from the free-spin reels back to the main reels, showing a win tally inside the
 * outro animation. It uses the same state machine as RainforestDreamTransitionIn.
 * AnimateTransintionOut sets state 1 and, unless insta-spins is on, starts the outro and arms a
 * one-second timer. UpdateState, driven by Draw, restores the main reels (state 2) once the timer
 * drains, then waits for a click (state 3). IsBonusComplete returns true once the short exit timer
 * drains and queues the jungle ambience again. SetTallyValue can be called at any time because the
 * tally sprite lives inside the outro composition.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.RainforestDream
{
	public class RainforestDreamTransitionOut
	{
		PhantomSprite pSprite_TransOutroEnter = new PhantomSprite();
		PhantomSprite pSprite_TransOutroExit = new PhantomSprite();

		/// <summary>
		/// Text sprite built from pFont_Tally; it is not drawn directly but through layer 17 of the
		/// outro enter composition.
		/// </summary>
		PhantomSprite pSprite_TallyFont = new PhantomSprite();
		/// <summary>
		/// Never drawn; its queued dummy actions act as the timer for every state change.
		/// </summary>
		PhantomSprite pSprite_BonusTimer = new PhantomSprite();

		OriginalIP2015AssetMapHD	_pOIPAssetMap		= null;
		RainforestDreamAssetMap		_pAssetMap			= null;

		HydraReelSet _pMainReelSet					= null;
		HydraReelSet _pFreeReelSet					= null;
		
		int 	iCurrentTransitionState				= 0;
		bool	bInstaSpinsEnabled					= false;

		public RainforestDreamTransitionOut(OriginalIP2015AssetMapHD pOIPAssetMap, RainforestDreamAssetMap pAssetMap, HydraReelSet pMainReelSet, HydraReelSet pFreeReelSet, bool bInstaSpinsEnabled)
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
			// Created with empty text so nothing shows until SetTallyValue supplies a value.
			pSprite_TallyFont.CreateFromText("", _pAssetMap.pFont_Tally);
			pSprite_TallyFont.SetMidPosition(0.5f, 0.5f);
			// Text is kept within the width of rectangle 7 from coordLoader_RD.
			pSprite_TallyFont.SetDrawWithinWidth(_pAssetMap.coordLoader_RD.GetRect(7).w);

			pSprite_TransOutroEnter.CreateFromAnimatingTileMap(_pAssetMap.pAEComp_FGTransOutEnter);
			pSprite_TransOutroEnter.SetMidPositionXY(0.5f, 0.5f);
			pSprite_TransOutroEnter.SetFadeLevel(0f);
			// Puts the tally sprite in place of layer 17, so the tally fades and animates together
			// with the outro.
			pSprite_TransOutroEnter.GetAEComp().ReplaceLayerWithPhantomSprite(17, pSprite_TallyFont, false);

			pSprite_TransOutroExit.CreateFromAnimatingTileMap(_pAssetMap.pAEComp_FGTransOutExit);
			pSprite_TransOutroExit.SetMidPositionXY(0.5f, 0.5f);
			pSprite_TransOutroExit.SetFadeLevel(0f);
		}

		public void SetTallyValue(string sTally)
		{
			// Only changes the text; the tally appears when the outro composition is drawn.
			pSprite_TallyFont.SetText(sTally);
		}

		public void AnimateTransintionOut()
		{
			float fCurrTimeMS = PhantomUtil.PhantomGetTimeMS();

			// With insta-spins on, no sound, fade or timer action is queued, and the state is
			// simply set to 1.
			if (!bInstaSpinsEnabled)
			{
				pSprite_TransOutroEnter.QueueFadeOutSound(fCurrTimeMS, 1f, _pAssetMap.pSample_RainAmbience, false);
				pSprite_TransOutroEnter.QueuePlaySound(fCurrTimeMS, _pAssetMap.pSample_SpinMusicOutro);
				pSprite_TransOutroEnter.QueueFade(fCurrTimeMS, 0f, 1f, 1f);
				pSprite_TransOutroEnter.QueueStartAnimation(fCurrTimeMS);

				pSprite_BonusTimer.QueueDummyAction(fCurrTimeMS, 1000f);
			}
						
			iCurrentTransitionState = 1;
		}

		public void HandleUserInput()
		{
			float fCurrTimeMS = PhantomUtil.PhantomGetTimeMS();

			if (PhantomUtil.IsMouseButtonDown() || true == bInstaSpinsEnabled)
			{
				if (!bInstaSpinsEnabled)
				{
					_pOIPAssetMap.pSample_ClickToStart.Play();

					pSprite_TransOutroEnter.QueueFade(fCurrTimeMS, 1f, 0f, 1f);
					pSprite_TransOutroEnter.QueueStopAnimation(fCurrTimeMS);

					pSprite_TransOutroExit.QueueFade(fCurrTimeMS, 0f, 1f, 1f);
					pSprite_TransOutroExit.QueueStartAnimation(fCurrTimeMS);

					// Only a 100 ms wait here, so IsBonusComplete can report completion shortly
					// after the click while the exit animation is still playing.
					pSprite_BonusTimer.QueueDummyAction(fCurrTimeMS, 100f);
				}

				iCurrentTransitionState = 3;
			}
		}

		public void Draw()
		{
			pSprite_TransOutroEnter.Update();
			pSprite_TransOutroEnter.Draw();

			pSprite_TransOutroExit.Update();
			pSprite_TransOutroExit.Draw();

			UpdateState();
		}

		public void UpdateState()
		{
			pSprite_BonusTimer.Update();

			if (pSprite_BonusTimer.ActionsComplete())
			{
				// Hide the free reel set, and show the main reel set
				if (iCurrentTransitionState == 1)
				{
					_pMainReelSet.SetIsActive(true);
					_pMainReelSet.SetIsVisible(true);
					_pMainReelSet.SetDoBroadcastLineInfo(true);

					// The free reels' payline cycle is ended before they are deactivated and
					// hidden.
					_pFreeReelSet.EndPaylineCycle(true);
					_pFreeReelSet.SetIsActive(false);
					_pFreeReelSet.SetIsVisible(false);
					_pFreeReelSet.SetDoBroadcastLineInfo(false);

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
				// Resetting to 0 makes this return true only once per transition.
				iCurrentTransitionState = 0;

				// Brings back the jungle ambience that RainforestDreamTransitionIn faded out when
				// the free spins began.
				pSprite_TransOutroEnter.QueueFadeInSound(fCurrTimeMS, 1000f, _pAssetMap.pSample_JungleAmbience, true, 100);
				
				return true;
			}

			return false;
		}
	}
}
