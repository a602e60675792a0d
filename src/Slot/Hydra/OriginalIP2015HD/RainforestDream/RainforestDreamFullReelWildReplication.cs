/*
 * Plays and applies the full-reel wild replication. AnimateWildReplication takes a reel mask from
 * the math model. Unless insta-spins are on, it slides a column of wild sprites from reel 0 onto
 * each chosen reel and queues a 2000 ms action on a timer sprite that IsBonusComplete polls.
 * SetReplicatedWilds then writes the matching symbols into the reel set, and ResetBonus clears the
 * mask and stops the effects. HandleWinningLine, subscribed in the constructor and removed by
 * RemoveSlotEventListeners, plays the full-reel animation on masked reels.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.RainforestDream
{
internal class RainforestDreamFullReelWildReplication
{
	public RainforestDreamFullReelWildReplication(RainforestDreamAssetMap pAssetMap,HydraReelSet pReelSet,RainforestDreamMathModel pMathModel, bool bInstaSpinsEnabled)
	{
		_pAssetMap= pAssetMap;
		_pReelSet=pReelSet;
		_pMathModel=pMathModel;
		
		// Must run after the asset map and reel set fields are assigned, because sprite setup
		// reads both.
		InitSprites();
		
		this.bInstaSpinsEnabled=bInstaSpinsEnabled;

		
		//----add slot event listener
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SHOW_WINNING_LINE, HandleWinningLine);
	}
	
	private void InitSprites()
	{
		//wild replication symbols
		for(int i=0;i<4;i++)
		{
			// Indexed [row - 1][reel]. Row j uses base symbol animation 1 + j, the same ID that
			// SetReplicatedWilds writes into that row, and every sprite starts fully faded out.
			pSprites_FullReelWild[i] = new PhantomSprite[5];
			for(int j=0;j<5;j++)
			{
				pSprites_FullReelWild[i][j] = new PhantomSprite();
				pSprites_FullReelWild[i][j].CreateFromAnimatingTileMap(_pAssetMap.pAnims_BaseSymbols[1+i]);
				pSprites_FullReelWild[i][j].SetFadeLevel(0.0f);
			}
		}
		
		//full reel wild replicate
		for(int i=0;i<5;i++)
		{
			pSprites_FullReelWildReplication[i] = new PhantomSprite();
			pSprites_FullReelWildReplication[i].CreateFromParticleSystem(_pAssetMap.pPart_FullReelWildReplicate[i]);
		}
		
		
		//full reel wild animation
		for(int i=0;i<5;i++)
		{
			pSprites_FullReelWildAnimation[i] = new PhantomSprite();
			// Each reel gets its own cloned composition, centred on that reel's clip rectangle.
			pSprites_FullReelWildAnimation[i].CreateFromAnimatingTileMap(_pAssetMap.pAEComp_FullReelWild.Clone());
			pSprites_FullReelWildAnimation[i].SetMidPosition(_pReelSet.GetReel(i).GetClipRect().Center());
			
			// This particle sprite and the second one below are swapped in as layers 0 and 1 of
			// the reel's composition.
			pSprites_FullReelWildParticle[i] = new PhantomSprite();
			pSprites_FullReelWildParticle[i].CreateFromParticleSystem(_pAssetMap.pPart_FullReelWildAnim[i].Clone());
			
			
			pSprites_FullReelWildParticle2[i] = new PhantomSprite();
			pSprites_FullReelWildParticle2[i].CreateFromParticleSystem(_pAssetMap.pPart_FullReelWildAnim2[i].Clone());
			
			(pSprites_FullReelWildAnimation[i].GetAnimatingTileMap() as AnimatingAEComposition).ReplaceLayerWithPhantomSprite(0,
				pSprites_FullReelWildParticle[i]);
			(pSprites_FullReelWildAnimation[i].GetAnimatingTileMap() as AnimatingAEComposition).ReplaceLayerWithPhantomSprite(1,
				pSprites_FullReelWildParticle2[i]);
				
		}
		
	}
	
	public void Draw()
	{
		// The feature timer has no image. It is only updated so that its queued dummy action
		// advances for IsBonusComplete.
		pSprite_FeatureTimer.Update();
		
		for(int i=0;i<4;i++)
		{
			for(int j=0;j<5;j++)
			{
				pSprites_FullReelWild[i][j].Update();
				pSprites_FullReelWild[i][j].Draw();
			}
		}
		
		for(int i=0;i<5;i++)
		{
			// Replication sprite 0 is the trigger effect on reel 0, and sprites 1-4 are the ones
			// that travel to other reels.
			pSprites_FullReelWildReplication[i].Update();
			pSprites_FullReelWildReplication[i].Draw();
			
			pSprites_FullReelWildAnimation[i].Update();
			pSprites_FullReelWildAnimation[i].Draw();
		}
	}
	
	public void ResetBonus()
	{
		float fTimeNow = PhantomUtil.PhantomGetTimeMS();
		
		for(int i=0;i<5;i++)
		{
			// Clearing the mask also keeps HandleWinningLine from starting animations on these
			// reels until a new mask is drawn.
			bFullReelWilds[i] = false;
			
			//wild replicate init
			for(int j=0;j<4;j++)
			{
				pSprites_FullReelWild[j][i].SetFadeLevel(0.0f);
			}
			
			//full reel wild anim init
			pSprites_FullReelWildAnimation[i].QueueStopAnimation(fTimeNow);
			
			pSprites_FullReelWildParticle[i].QueueStopAnimation(fTimeNow);
			
			pSprites_FullReelWildParticle2[i].QueueStopAnimation(fTimeNow);
			
			pSprites_FullReelWildParticle[i].QueueKillParticles(fTimeNow);
			
			pSprites_FullReelWildParticle2[i].QueueKillParticles(fTimeNow);
		}
	}
	
	public void AnimateWildReplication()
	{
		float fTimeNow = PhantomUtil.PhantomGetTimeMS();
		float fActionDuration = 1000.0f;
		uint i,j;

		// The mask is drawn even with insta-spins on, so SetReplicatedWilds still has reels to
		// fill.
		bFullReelWilds = _pMathModel.GetReelsForFullReelWilds();

		if(!bInstaSpinsEnabled)
		{
			pSprites_FullReelWildReplication[0].SetMidPosition(_pReelSet.GetReel(0).GetClipRect().Center());
			pSprites_FullReelWildReplication[0].QueueStartAnimation(fTimeNow);
			pSprites_FullReelWildReplication[0].QueuePlaySound(fTimeNow,_pAssetMap.pSample_PrincessTrig);
			
			// Counts down from reel 4 to reel 1. Reel 0 is the source of the copies, and the
			// unsigned counter ends the loop at 0.
			for(i=4;i>0;i--)
			{
				if(bFullReelWilds[i])
				{
					for(j=0;j<4;j++)
					{
						pSprites_FullReelWild[j][i].SetMidPosition(_pReelSet.GetSymbolMidPosition(0,(int)j+1));
						// Each wild starts on reel 0 at row j + 1 and moves over fActionDuration
						// (1000 ms) to the same row on reel i.
						pSprites_FullReelWild[j][i].QueueFade(fTimeNow,0.0f,1.0f,1.0f);
						pSprites_FullReelWild[j][i].QueueMove(fTimeNow,_pReelSet.GetSymbolMidPosition((int)i,(int)j+1),fActionDuration);
					}
					
					pSprites_FullReelWildReplication[i].SetMidPosition(_pReelSet.GetReel(0).GetClipRect().Center());
					pSprites_FullReelWildReplication[i].QueueFade(fTimeNow,0.0f,1.0f,1.0f);
					pSprites_FullReelWildReplication[i].QueueMove(fTimeNow,_pReelSet.GetReel((int)i).GetClipRect().Center(),fActionDuration);
					
					// The landing effect and sound start when the move ends, at fTimeNow + 1000.
					pSprites_FullReelWildReplication[i].QueueStartAnimation(fTimeNow+fActionDuration);
					pSprites_FullReelWildReplication[i].QueuePlaySound(fTimeNow+fActionDuration,_pAssetMap.pSample_ReplicatingWildLand);
				}
			}
			
			
			// Ends the feature 2000 ms after the start, which is 1000 ms after the wilds land.
			pSprite_FeatureTimer.QueueDummyAction(fTimeNow+2000.0f,1.0f);
		}
		
	}
	
	public void SetReplicatedWilds()
	{
		for(int i=0;i<5;i++)
		{
			// Writes symbols 1-4 into rows 1-4 of each masked reel, reel 0 included. It then hides
			// the overlay sprites, since the reels now show those symbols.
			if(bFullReelWilds[i])
			{
				for(int j=0;j<4;j++)
				{
					_pReelSet.SetSymbolType(i,j+1,1+j);
					pSprites_FullReelWild[j][i].SetFadeLevel(0.0f);
				}
			}
		}
	}
	
	public void RemoveSlotEventListeners()
	{
		SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SHOW_WINNING_LINE, HandleWinningLine); 
	}
	
	public void HandleWinningLine(SlotEvent e)
	{
		WinningLineInfo pWinningLineInfo = (e as SlotEventShowWinningLine).winningLines.At((e as SlotEventShowWinningLine).currentShowingIndex);
		float fTimeNow = PhantomUtil.PhantomGetTimeMS();
		
		// Treats i as a reel index over reels 0 to winningSymbolCount - 1. For example, a 3-symbol
		// win animates only the masked reels among reels 0, 1 and 2.
		for(int i=0;i<pWinningLineInfo.winningSymbolCount;i++)
		{
			if(bFullReelWilds[i])
			{
				pSprites_FullReelWildAnimation[i].QueueStartAnimation(fTimeNow);
				pSprites_FullReelWildParticle[i].QueueStartAnimation(fTimeNow);
				pSprites_FullReelWildParticle2[i].QueueStartAnimation(fTimeNow);
			}
		}
	}
	
	public bool IsBonusComplete()
	{
		return (pSprite_FeatureTimer.ActionsComplete());
	}
	
	#region sprites---------------------
	private PhantomSprite 		pSprite_FeatureTimer=new PhantomSprite();
	private PhantomSprite[] 	pSprites_FullReelWildReplication=new PhantomSprite[5];
	private PhantomSprite[] 	pSprites_FullReelWildAnimation=new PhantomSprite[5];
	private PhantomSprite[] 	pSprites_FullReelWildParticle=new PhantomSprite[5];
	private PhantomSprite[] 	pSprites_FullReelWildParticle2=new PhantomSprite[5];
	private PhantomSprite[][] 	pSprites_FullReelWild=new PhantomSprite[4][];
	#endregion

	#region members---------------------

	RainforestDreamAssetMap 		_pAssetMap;
	HydraReelSet 				_pReelSet;
	RainforestDreamMathModel		_pMathModel;
	
	/// <summary>
	/// Replaced by the math model's array on each AnimateWildReplication call.
	/// </summary>
	private bool[] 				bFullReelWilds = new bool[5];
	private bool 				bInstaSpinsEnabled;
	
	#endregion members
}

}
