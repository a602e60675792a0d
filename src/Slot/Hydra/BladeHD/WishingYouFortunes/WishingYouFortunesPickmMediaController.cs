/*
 * Drives the pick-em bonus screen: each Play method queues fades and sounds on the sprites from
 * the given time and returns how long its step takes, while Update and Draw advance and render
 * those queues every frame. PlayIntro covers the screen with the transition overlay, and
 * PlayActivateButtons reveals the cards and lets Update pulse their glows. PlayShowPicked records
 * the choice, fetches the free-spin count from the math model and fades out the other cards, then
 * PlayOutro hides the remaining card under the overlay. The overlay sprite must be supplied
 * through TranstionSprite before PlayIntro, and PlayShowPicked must run before PlayOutro, which
 * indexes the arrays with the recorded pick.
 */
using UnityEngine;
using System;
using RENNOTIA.Foundation.Slot.Hydra.BladeHD.WishingYouFortunes;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.WishingYouFortunes {
public class WishingYouFortunesPickmMediaController : IPickemBonusMediaController {
	WishingYouFortunesAssetMap pAssetMap;
	WishingYouFortunesMathModel pMathModel;
	
	public System.Action SwitchToFreeSpins;
	
	PhantomSprite pSprite_SoundPlayer = new PhantomSprite();
	/// <summary>
	/// -1 means no card has been picked yet. Update pulses the glows only while this is negative.
	/// </summary>
	int iWinningPickID = -1;
	int iNumberOfFreeSpins;
	
	//Sprites for background/pick window
	PhantomSprite[] pSprites_PickCards;
	/// <summary>
	/// Indexed in step with pSprites_PickCards, so both arrays need the same length.
	/// </summary>
	PhantomSprite[] pSprites_PickGlows;
	PhantomSprite[] pSprite_Title;
	PhantomSprite pSprite_PickBG;
	
	//Fade overlay
	PhantomSprite pSprite_Transition;
	/// <summary>
	/// Set by PlayActivateButtons and cleared by ResetGFX. Glows pulse only while it is true.
	/// </summary>
	bool bBonusIsFadedIn = false;
	
	#region ====================
	//-Constructor----------------------------------
	public WishingYouFortunesPickmMediaController(WishingYouFortunesAssetMap assetMap, WishingYouFortunesMathModel mathModel) {
		pAssetMap			= assetMap;
		pMathModel			= mathModel;
		pSprite_PickBG		= pAssetMap.pSprite_PickBG;
		pSprite_Title		= pAssetMap.pSprites_BonusTitle;
		pSprites_PickCards  = pAssetMap.pSprites_PickCards;
		// These fields hold the asset map's own arrays, so fades queued here act on the shared
		// sprites.
		pSprites_PickGlows	= pAssetMap.pSprites_PickCardGlow;
	}
	#endregion
	
	#region ====================
	//-Public---------------------------------------
	public int NumberOfFreeSpins
	{
		get {return iNumberOfFreeSpins;}
	}
	
	public int WinningPickID
	{
		get {return iWinningPickID;}
	}
	
	public PhantomSprite TranstionSprite
	{
		set {pSprite_Transition = value;}
	}
	
	//-Update/Draw----------------------------------
	public void Update() {
		float fTime				= HydraTime.Time;
		// Each pulse fades in for this long and out for this long, so one full cycle spans 2000.
		float fFlashLength		= 1000;
		
		//Update phantom sprite
		pSprite_SoundPlayer.Update();
		pSprite_PickBG.Update();
		
		for(int i = 0; i < pSprite_Title.Length; i++)
		{
			pSprite_Title[i].Update();
		}
		
		for(int i = 0; i < pSprites_PickCards.Length; i++)
		{
			pSprites_PickCards[i].Update();
			// A glow is requeued only once its previous fade-in and fade-out pair has finished, so
			// the pulse repeats without stacking.
			if(bBonusIsFadedIn && i != iWinningPickID && iWinningPickID < 0 && pSprites_PickGlows[i].ActionsComplete())
			{
				pSprites_PickGlows[i].QueueFade(fTime, 0f, 1f, fFlashLength);
				pSprites_PickGlows[i].QueueFade(fTime + fFlashLength, 1f, 0f, fFlashLength);
			}
			
			pSprites_PickGlows[i].Update();
		}
	}
	
	public void Draw() {
		//Draw PickEm bonus
		pSprite_PickBG.Draw();
		
		for(int i = 0; i < pSprite_Title.Length; i++)
		{
			pSprite_Title[i].Draw();
		}
		
		// Each glow is drawn right after its card, so it appears on top of it.
		for(int i = 0; i < pSprites_PickCards.Length; i++)
		{
			pSprites_PickCards[i].Draw();
			pSprites_PickGlows[i].Draw();
		}
	}
	
	/// <summary>
	/// Resets only the state Update reads. Sprite fade levels are left as they are.
	/// </summary>
	public void ResetGFX() {
		iWinningPickID 	= -1;
		bBonusIsFadedIn = false;
	}
	
	public float PlayIntro(float fTime)
	{
		float fStartTime = fTime;
		
		pSprite_Transition.QueueFade(fTime, pSprite_Transition.GetFadeLevel(), 1f, 500f);
		// The overlay fade takes 500, but the step reports 1000, which keeps the screen covered
		// for the remainder.
		fTime += 1000f;
		
		return fTime - fStartTime;
	}
	
	/// <summary>
	/// All fades here have zero duration and fTime is never advanced, so the step reports 0 and the
	/// overlay's 500-long fade-out overlaps whatever is queued next.
	/// </summary>
	public float PlayActivateButtons(float fTime) {
		float fStartTime = fTime;
						
		//Bring in pick background
		pSprite_PickBG.QueueFade(fTime, pSprite_PickBG.GetFadeLevel(), 1f, 0);
		pSprite_SoundPlayer.QueuePlaySound(fTime, pAssetMap.pSample_FortuneIntro);
		// The loop sample is queued to start when the intro sample finishes.
		pSprite_SoundPlayer.QueuePlaySound(fTime + pAssetMap.pSample_FortuneIntro.GetSampleLength(), pAssetMap.pSample_FortuneIntroLoop, true);
		
		for(int i = 0; i < pSprite_Title.Length; i++)
		{
			pSprite_Title[i].QueueFade(fTime, pSprite_Title[i].GetFadeLevel(), 1f, 0);
		}
		
		for(int i = 0; i < pSprites_PickGlows.Length; i++)
		{
			pSprites_PickGlows[i].QueueFade(fTime, pSprites_PickGlows[i].GetFadeLevel(), 1f, 0);
			pSprites_PickCards[i].QueueFade(fTime, pSprites_PickCards[i].GetFadeLevel(), 1f, 0);
			pSprites_PickGlows[i].StartAnimation();
		}
		
		pSprite_Transition.QueueFade(fTime, pSprite_Transition.GetFadeLevel(), 0f, 500f);
		bBonusIsFadedIn = true;
				
		return fTime - fStartTime;
	}
	
	public float PlayShowPicked(float fTime, int iWinningID) 
	{
		float fStartTime 	= fTime;
		iWinningPickID		= iWinningID;
		iNumberOfFreeSpins  = pMathModel.GetNumberOfInitialFreeSpins(iWinningID);
		
		// Clearing the queue first drops the loop start if it has not fired yet, and then both
		// samples are stopped.
		pSprite_SoundPlayer.ClearActionsQueue();
		pSprite_SoundPlayer.QueueStopSound(fTime, pAssetMap.pSample_FortuneIntro);
		pSprite_SoundPlayer.QueueStopSound(fTime, pAssetMap.pSample_FortuneIntroLoop);
		pSprite_SoundPlayer.QueuePlaySound(fTime, pAssetMap.pSample_FreeSpinChoose);
		
		for(int i = 0; i < pSprite_Title.Length; i++)
		{
			pSprite_Title[i].QueueFade(fTime, pSprite_Title[i].GetFadeLevel(), 0f, 1000);
		}
		
		//Hide the windows that were not picked
		for(int i = 0; i < pSprites_PickGlows.Length; i++)
		{
			if(i != iWinningID)
			{
				// Clearing drops any pending pulse fades, so they do not run after this fade-out.
				pSprites_PickGlows[i].ClearActionsQueue();
				pSprites_PickGlows[i].QueueFade(fTime, pSprites_PickGlows[i].GetFadeLevel(), 0f, 1000);
				pSprites_PickCards[i].QueueFade(fTime, pSprites_PickCards[i].GetFadeLevel(), 0f, 1000);
			}
		}
		
		fTime += 1000;
		return fTime - fStartTime;
	}
	
	/// <summary>
	/// Adds a 500 pause and animates nothing.
	/// </summary>
	public float PlayShowUnpicked(float fTime) 
	{
		float fStartTime = fTime;		
		fTime += 500;
		return fTime - fStartTime;
	}
	
	public float PlayOutro(float fTime)
	{
		float fStartTime = fTime;

		pSprite_Transition.ClearActionsQueue();
		pSprite_Transition.QueueFade(fTime, pSprite_Transition.GetFadeLevel(), 1f, 500f);
		// The hides below happen at +600, after the 500-long overlay fade-in, so they are covered.
		fTime += 600f;
		
		
		//hide background
		pSprite_PickBG.QueueFade(fTime, pSprite_PickBG.GetFadeLevel(), 0, 0);
		pSprites_PickCards[iWinningPickID].QueueFade(fTime, pSprites_PickCards[iWinningPickID].GetFadeLevel(), 0, 0);
		pSprites_PickGlows[iWinningPickID].QueueFade(fTime, pSprites_PickGlows[iWinningPickID].GetFadeLevel(), 0, 0);
		// This fade-out starts 1000 after the returned time, so it runs after the caller has moved
		// on to its next step.
		pSprite_Transition.QueueFade(fTime + 1000f, 1f, 0f, 250f);

		return fTime - fStartTime;
	}

	/// <summary>
	/// Queues nothing and reports zero time.
	/// </summary>
	public float PlayPayAndLeave(float fTime) {
		float fStartTime = fTime;
		return fTime - fStartTime;
	}
	
	public void DeInit() {
	}
	
	/// <summary>
	/// Always false, so the bonus allows a single pick.
	/// </summary>
	public bool ShouldPickAgain(int iWinningID)
	{
		return false;
	}
	#endregion
}
}
