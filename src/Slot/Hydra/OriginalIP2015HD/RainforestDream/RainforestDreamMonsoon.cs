/*
 * Runs the monsoon feature. SetMonsoonVariables draws a lightning wild count each spin. When the
 * count is above zero, it copies the base reels onto a separate monsoon reel set, swaps to it and
 * queues sky, rain and sound effects. DistributeWilds then spends that count on random distinct
 * spots. For each spot it schedules a lightning effect and a queued action that sets symbol 2
 * there, each later than the last, and it finishes by queuing the bonus timer that IsBonusComplete
 * polls. EndMonsoonFeature fades the effects and copies the monsoon reels back onto the base set.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.RainforestDream
{
public class RainforestDreamMonsoon
{
	public RainforestDreamMonsoon(HydraBaseAssetMap pBaseAssetMap,
	                              RainforestDreamAssetMap pAssetMap,
	                              HydraReelSet pReelSet,
	                              HydraReelSet pMonsoonReelSet,
	                              RainforestDreamMathModel pMathModel,
	                              HydraActionQueue pHydraActionQueue,
	                              bool bInstaSpinsEnabled)
	{
		_pBaseAssetMap = pBaseAssetMap;
	    _pAssetMap = pAssetMap;
	    _pReelSet = pReelSet;
	    _pMonsoonReelSet = pMonsoonReelSet;
		_pMathModel = pMathModel;
	    _pHydraActionQueue = pHydraActionQueue;
	    
	    InitSprites();
		
		this.bInstaSpinsEnabled=bInstaSpinsEnabled;
		
		//-----init locked wilds
		for(int i=0; i<5; i++)
		{
			// bWildOnSpot is indexed [reel][row]. It marks spots already struck this spin, so
			// DistributeWilds never picks one twice.
			bWildOnSpot[i] = new bool[5];
			
			for(int j=0; j<5; j++)
			{
				bWildOnSpot[i][j] = false;
			}
		}
	}
	
	private void InitSprites()
	{
		//darkened sky
		pSprite_DarkenedSky.CreateFromPhantomTexture(_pBaseAssetMap.pTexture_coloredBox);
		pSprite_DarkenedSky.SetMidPositionXY(0.5f,0.5f);
		pSprite_DarkenedSky.SetFadeLevel(0.0f);
		// Starts fully faded. TriggerMonsoonFeatures fades it to 0.4, and EndMonsoonFeature fades
		// it back to 0.
		pSprite_DarkenedSky.SetScale(40.0f);
		
		//monsoon
		pSprite_Monsoon.CreateFromAnimatingTileMap(_pAssetMap.pAEComp_Monsoon);
		pSprite_Monsoon.SetMidPositionXY(0.5f,0.5f);
		pSprite_Monsoon.SetFadeLevel(0.0f);
		
		pSprite_MonsoonRainFall.CreateFromParticleSystem(_pAssetMap.pPart_MonsoonRainFall);
		pSprite_MonsoonRainFall.SetMidPositionXY(0.5f,0.5f);
		pSprite_MonsoonRainFall.SetFadeLevel(0.0f);
		
		//lightning
		pSprite_LightningWild.CreateFromParticleSystem(_pAssetMap.pPart_LightningWild);
		pSprite_LightningWild.SetMidPositionXY(0.5f,0.5f);
		
		pSprite_LightningWildFlash.CreateFromParticleSystem(_pAssetMap.pPart_LightningWildFlash);
		pSprite_LightningWildFlash.SetMidPositionXY(0.5f,0.5f);
	}
	
	//draw darkened sky after the reel set is switched
	public void DrawDarkenedSky()
	{
		pSprite_DarkenedSky.Update();
		pSprite_DarkenedSky.Draw();
	}
	
	public void Draw()
	{
		// The bonus timer has no image. It is only updated so that its queued dummy action
		// advances for IsBonusComplete.
		pSprite_BonusTimer.Update();
		
		
		pSprite_MonsoonRainFall.Update();
		pSprite_MonsoonRainFall.Draw();
		
		pSprite_Monsoon.Update();
		pSprite_Monsoon.Draw();
		
		pSprite_LightningWild.Update();
		pSprite_LightningWild.Draw();
		
		pSprite_LightningWildFlash.Update();
		pSprite_LightningWildFlash.Draw();
	}
	
	public void SetMonsoonVariables()
	{
		//check this spin is for monsoon
		if(bForceMonsoonThisSpin)
		{
			//need wilds to distribute this spin. force spin might reset this
			while(bForceMonsoonThisSpin && 0 == iNumberOfWildsToDistribute)
			{
				// A non-zero count left from an earlier call is kept. Otherwise the code redraws
				// until the two-stage draw gives a non-zero count, for as long as the force flag
				// stays set.
				iNumberOfWildsToDistribute = _pMathModel.GetNumberLightningWilds();
			}
			
			//turn off forcing monsoon
			bForceMonsoonThisSpin = false;
		}
		else
		{
			//if this is a random spin, get wilds to distribute
			iNumberOfWildsToDistribute = _pMathModel.GetNumberLightningWilds();
		}
		
		//if monsoon is triggered, switch reel set and start effects
		if(0 < iNumberOfWildsToDistribute)
		{
			TriggerMonsoonFeatures();
		}
		
		//reset what symbols are locked
		for(int i=0; i<5; i++)
		{
			for(int j=0; j<5; j++)
			{
				bWildOnSpot[i][j] = false;
			}
		}
	}
		
	public void SetForceMonsoonThisSpin()
	{
		// Takes effect on the next SetMonsoonVariables call, which clears the flag again.
		bForceMonsoonThisSpin = true;
	}
	
	public bool ShouldMonsoonTrigger()
	{
		// Stays true from SetMonsoonVariables until DistributeWilds has used up the count.
		return (0 < iNumberOfWildsToDistribute);
	}
	
	
	//set reel set variables
	private void SwitchReelSets(HydraReelSet pReelSetOld, HydraReelSet pReelSetNew)
	{
		// The new set is activated and given the old set's symbols before the old set is hidden,
		// so the visible reels show the same symbols across the swap.
		pReelSetNew.SetIsActive(true);
		pReelSetNew.SetIsVisible(true);
		pReelSetNew.SetDoBroadcastLineInfo(true);
		
		DulplicateReelSymbols(pReelSetOld, pReelSetNew);
		
		pReelSetOld.SetIsActive(false);
		pReelSetOld.SetIsVisible(false);
		pReelSetOld.SetDoBroadcastLineInfo(false);
	}
	
	//ensure that new reel set is set to match the old one
	private void DulplicateReelSymbols(HydraReelSet pReelSet_Source, HydraReelSet pReelSet_Target)
	{
		int i=0, j=0, iDummyID;
		// Copies positions 0-5 of every reel by image index.
		for(i=0; i<5; i++)
		{
			for(j=0; j<6; j++)
			{
				iDummyID = pReelSet_Source.GetSymbolImageIndex(i,j);
				pReelSet_Target.SetSymbolType(i, j, iDummyID);
			}
		}
		
		//stack background symbol
		iDummyID = pReelSet_Source.GetSymbolImageIndex(0,0);
		
		// Depending on reel 0's top image index, pushes a descending run of temporary symbols onto
		// reel 0. For example, index 3 adds 2 then 1, index 4 adds 3, 2, 1, and other indices add
		// nothing.
		if(2 == iDummyID)
		{
			pReelSet_Target.GetReel(0).AddTemporarySymbolToList(1);
		}
		else if(3 == iDummyID)
		{
			pReelSet_Target.GetReel(0).AddTemporarySymbolToList(2);
			pReelSet_Target.GetReel(0).AddTemporarySymbolToList(1);
		}
		else if(4 == iDummyID)
		{
			pReelSet_Target.GetReel(0).AddTemporarySymbolToList(3);
			pReelSet_Target.GetReel(0).AddTemporarySymbolToList(2);
			pReelSet_Target.GetReel(0).AddTemporarySymbolToList(1);
		}
	}
	
	/// <summary>
	/// Winning lines are cleared on the base set before that set is hidden.
	/// </summary>
	private void TriggerMonsoonFeatures()
	{
		//clear winning lines
		_pReelSet.ClearWinningLines();
		
		//switch reelsets
		SwitchReelSets(_pReelSet,_pMonsoonReelSet);
		
		// Every effect starts 2000 ms from now.
		float fTimeNow = PhantomUtil.PhantomGetTimeMS() + 2000.0f;
		
		//do play-once features for lightning reel set
		if(!bInstaSpinsEnabled)
		{
			pSprite_DarkenedSky.QueueFade(fTimeNow,0.0f,0.4f,1000.0f);
			
			// The storyboard audio fades out while the monsoon start sound plays, and the loop and
			// music fade in on repeat.
			pSprite_DarkenedSky.QueueFadeOutSound(fTimeNow,10.0f,_pAssetMap.pSample_StoryBoard,false);
			pSprite_DarkenedSky.QueueFadeOutSound(fTimeNow,10.0f,_pAssetMap.pSample_StoryBoardAmbience,false);
			pSprite_DarkenedSky.QueuePlaySound(fTimeNow,_pAssetMap.pSample_MonsoonStart);
			pSprite_DarkenedSky.QueueFadeInSound(fTimeNow,1.0f,_pAssetMap.pSample_MonsoonLoop,true,100);
			pSprite_DarkenedSky.QueueFadeInSound(fTimeNow,1.0f,_pAssetMap.pSample_MonsoonMusic,true,100);
			
			pSprite_Monsoon.QueueFade(fTimeNow,0.0f,1.0f,1.0f);
			pSprite_Monsoon.QueueStartAnimation(fTimeNow);
			
			pSprite_MonsoonRainFall.QueueFade(fTimeNow,0.0f,1.0f,1.0f);
			pSprite_MonsoonRainFall.QueueStartAnimation(fTimeNow);
		}
	}
	
	public void DistributeWilds()
	{
		int iReelChoice=UnityEngine.Random.Range(0,5);
		int iRowChoice = UnityEngine.Random.Range(1,5);
		
		float fBaseActionTime = PhantomUtil.PhantomGetTimeMS();
		
		// Each pass uses up one wild, so the count is zero when the loop exits.
		while(0 < iNumberOfWildsToDistribute)
		{
			--iNumberOfWildsToDistribute;
			
			iReelChoice = UnityEngine.Random.Range(0,5);
			// Picks reels 0-4 and rows 1-4, since the integer upper bound of Range is exclusive.
			iRowChoice = UnityEngine.Random.Range(1,5);
			
			// Rerolls until the spot holds a non-zero image index and has not been struck this
			// spin. The loop only ends once such a spot exists.
			while(0 == _pMonsoonReelSet.GetSymbolImageIndex(iReelChoice,iRowChoice) || bWildOnSpot[iReelChoice][iRowChoice])
			{
				iReelChoice = UnityEngine.Random.Range(0,5);
				
				iRowChoice = UnityEngine.Random.Range(1,5);
			}
			
			//--this space has a wild on it, don't make it a wild again
			bWildOnSpot[iReelChoice][iRowChoice] = true;
			
			// With insta-spins off, each call returns its input plus 2510 ms. For example, from T
			// the first lightning plays at T + 10 and the second at T + 2520.
			fBaseActionTime = PlayWildAnimation(iReelChoice, iRowChoice, fBaseActionTime);
		}
		
		if(!bInstaSpinsEnabled)
		{
			// The timer action starts at the time after the last wild, for example T + 5020 for
			// two wilds.
			pSprite_BonusTimer.QueueDummyAction(fBaseActionTime,1.0f);
		}
	}
	
	private float PlayWildAnimation(int iReelID, int iRowID, float fTime)
	{
		PhantomPoint pLightningPosition = _pMonsoonReelSet.GetSymbolMidPosition(iReelID, iRowID);
		
		if(!bInstaSpinsEnabled)
		{
			pSprite_LightningWild.QueueMove(fTime,pLightningPosition,1.0f);
			
			fTime+=10.0f;
			
			pSprite_LightningWild.QueueStartAnimation(fTime);
			pSprite_LightningWild.QueuePlaySound(fTime,_pAssetMap.pSamples_Lightning[rwor_LightningSample.GetNextIndex()]);
			
			pSprite_LightningWildFlash.QueueStartAnimation(fTime);
		}
		
		//set the hydra action, so that it happens at this time in the future
		_pHydraActionQueue.AddAction(new HydraSlotGameActionSetSymbolType(
		                             (bInstaSpinsEnabled? PhantomUtil.PhantomGetTimeMS():fTime+40.0f), // time
		                             0.0f, // not used
		                             0, // action type we're trying to do
		                             2, // wildID
		                             iReelID, // reelID
		                             iRowID, // symbol position in a column
		                             0 // not used
		                             ));
		
		// Moves past the queued symbol change, which runs at fTime + 40 (40 ms after the lightning
		// starts), or at the current time with insta-spins on.
		fTime += 2500.0f;
		
		return fTime;
	}

	/// <summary>
	/// The switch back runs even with insta-spins on. It copies the monsoon set's symbols,
	/// including wilds already set there, onto the base set.
	/// </summary>
	public void EndMonsoonFeature()
	{
		float fTimeNow = PhantomUtil.PhantomGetTimeMS();
		
		if(!bInstaSpinsEnabled)
		{
			//sky and sound
			pSprite_DarkenedSky.QueueFade(fTimeNow,0.4f,0.0f,1000.0f);
			
			pSprite_DarkenedSky.QueueFadeOutSound(fTimeNow,1.0f,_pAssetMap.pSample_MonsoonLoop,false);
			pSprite_DarkenedSky.QueueFadeOutSound(fTimeNow,1.0f,_pAssetMap.pSample_MonsoonMusic,false);
			pSprite_DarkenedSky.QueuePlaySound(fTimeNow,_pAssetMap.pSample_MonsoonEnd);
			
			//THEN remove monsoon
			pSprite_Monsoon.QueueFade(fTimeNow,1.0f,0.0f,1.0f);
			pSprite_Monsoon.QueueStopAnimation(fTimeNow);
			
			pSprite_MonsoonRainFall.QueueFade(fTimeNow,1.0f,0.0f,1.0f);
			pSprite_MonsoonRainFall.QueueStopAnimation(fTimeNow);
			
			pSprite_LightningWild.QueueStopAnimation(fTimeNow);
			pSprite_LightningWildFlash.QueueStopAnimation(fTimeNow);
		}
		
		//switch back to the main reel set
		SwitchReelSets(_pMonsoonReelSet,_pReelSet);
	}
	
	public bool IsBonusComplete()
	{
		return pSprite_BonusTimer.ActionsComplete();
	}
	
	#region members
	private HydraBaseAssetMap 		_pBaseAssetMap;
	private RainforestDreamAssetMap _pAssetMap;
	private HydraReelSet 			_pReelSet;
	private HydraReelSet 			_pMonsoonReelSet;
	
	private RainforestDreamMathModel	_pMathModel;
	
	private bool 					bForceMonsoonThisSpin;
	private int 					iNumberOfWildsToDistribute;
	
	private bool 					bInstaSpinsEnabled;
	
	private HydraActionQueue 		_pHydraActionQueue=new HydraActionQueue();
	
	private bool [][] 			bWildOnSpot=new bool[5][];
	
	//random sample choice
	RandomWithoutRepeat 		rwor_LightningSample=new RandomWithoutRepeat(0, 5);
	#endregion
	
	#region sprites
	private PhantomSprite 			pSprite_BonusTimer=new PhantomSprite();
	private PhantomSprite 			pSprite_DarkenedSky=new PhantomSprite();
	private PhantomSprite 			pSprite_Monsoon=new PhantomSprite();
	private PhantomSprite 			pSprite_MonsoonRainFall=new PhantomSprite();
	private PhantomSprite 			pSprite_LightningWild=new PhantomSprite();
	private PhantomSprite 			pSprite_LightningWildFlash=new PhantomSprite();
	
	#endregion

}

}
