/*
 * Runs the locked-wild respin. CheckForPaysWithLockedSymbols puts wilds into the locked spots and
 * asks the reel set for paylines. With no win it restores the spun symbols and locks each new wild
 * spot with overlay sprites; with a win it clears all locks. RespinReels queues a 2000 ms
 * wash-away effect and raises a flag, and Draw spins all reels once that timer has run out. Locks
 * live in bLockedWilds, indexed [reel][row], and only rows 1-4 are locked or drawn.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.RainforestDream
{
internal class RainforestDreamRespinFeature
{
	public RainforestDreamRespinFeature(HydraBaseAssetMap pBaseAssetMap, RainforestDreamAssetMap pAssetMap,HydraReelSet pReelSet,RainforestDreamMathModel pMathModel, bool bInstaSpinsEnabled)
	{
		_pAssetMap= pAssetMap;
		_pBaseAssetMap = pBaseAssetMap;
		_pReelSet=pReelSet;
		_pMathModel=pMathModel;
		
		InitSprites();
		
		this.bInstaSpinsEnabled=bInstaSpinsEnabled;
	}
	
	private void InitSprites()
	{
		//locked wilds and animate it on the symbols
		for(int i=0; i<5; i++)
		{
			pSprites_LockedWildSymbol[i] = new PhantomSprite[5];
			pSprites_LockedWildVines[i] = new PhantomSprite[5];
			pSprites_LockedWildLeaves[i] = new PhantomSprite[5];
			pSprites_LockedWildBorder[i] = new PhantomSprite[5];
			bLockedWilds[i] = new bool[5];
			
			for(int j=0; j<5; j++)
			{
				pSprites_LockedWildSymbol[i][j] = new PhantomSprite();
				pSprites_LockedWildSymbol[i][j].CreateFromAnimatingTileMap(_pAssetMap.pAnims_BaseSymbols[0]);
				// Every overlay sits on its symbol's position and starts fully faded out.
				pSprites_LockedWildSymbol[i][j].SetMidPosition( _pReelSet.GetSymbolMidPosition(i, j) );
				pSprites_LockedWildSymbol[i][j].SetFadeLevel(0.0f);
				
				pSprites_LockedWildVines[i][j] = new PhantomSprite();
				pSprites_LockedWildVines[i][j].CreateFromPhantomTexture(_pAssetMap.pTexture_Vines);
				pSprites_LockedWildVines[i][j].SetMidPosition( _pReelSet.GetSymbolMidPosition(i, j) );
				pSprites_LockedWildVines[i][j].SetFadeLevel(0.0f);
				
				
				pSprites_LockedWildLeaves[i][j] = new PhantomSprite();
				pSprites_LockedWildLeaves[i][j].CreateFromParticleSystem(_pAssetMap.pPart_LockedWildLeaves.Clone());
				pSprites_LockedWildLeaves[i][j].SetMidPosition( _pReelSet.GetSymbolMidPosition(i, j));
				pSprites_LockedWildLeaves[i][j].SetFadeLevel(0.0f);
				
				pSprites_LockedWildBorder[i][j] = new PhantomSprite();
				pSprites_LockedWildBorder[i][j].CreateFromParticleSystem(_pAssetMap.pPart_LockedWildBorder.Clone());
				pSprites_LockedWildBorder[i][j].SetMidPosition( _pReelSet.GetSymbolMidPosition(i, j));
				pSprites_LockedWildBorder[i][j].SetFadeLevel(0.0f);
				
				bLockedWilds[i][j]=false;
			}
			
			//reel respin sprites
			pSprite_ReelFade[i] = new PhantomSprite();
			pSprite_ReelFade[i].CreateFromPhantomTexture(_pBaseAssetMap.pTexture_coloredBox);
			pSprite_ReelFade[i].SetMidPosition(_pReelSet.GetClipRectForReel(i).Center());
			// A box scaled by 15 at each reel's centre, which Draw clips to that reel.
			pSprite_ReelFade[i].SetScale(15.0f);
			pSprite_ReelFade[i].SetFadeLevel(0.0f);
			
			pSprite_ReelWashAway[i] = new PhantomSprite();
			pSprite_ReelWashAway[i].CreateFromParticleSystem(_pAssetMap.pPart_ReelWashAway.Clone());
			pSprite_ReelWashAway[i].SetMidPosition(_pReelSet.GetClipRectForReel(i).Center());
		}
	}
	
	public void Draw()
	{
		pSprite_FeatureTimer.Update();
		pSprite_RespinTimer.Update();
		
		// Spins only once: the flag is cleared before the spin, so later frames do not spin again.
		if(pSprite_RespinTimer.ActionsComplete() && bReadyToRespin)
		{
			bReadyToRespin=false;
			_pReelSet.SpinAllReels(500.0f,_pMathModel);
		}
		
		//locked wilds
		for(int i=0;i<5;i++)
		{
			//sprites using the clip rect of each reel
			DrawUtils.SetClipRect(_pReelSet.GetClipRectForReel(i));
			pSprite_ReelFade[i].Update();
			pSprite_ReelFade[i].Draw();
			DrawUtils.UnSetClipRect();
			
			// Row 0 overlays exist but are never drawn.
			for(int j=1;j<5;j++)
			{
				pSprites_LockedWildSymbol[i][j].Update();
				pSprites_LockedWildSymbol[i][j].Draw();
				
				pSprites_LockedWildVines[i][j].Update();
				pSprites_LockedWildVines[i][j].Draw();
				
				pSprites_LockedWildLeaves[i][j].Update();
				pSprites_LockedWildLeaves[i][j].Draw();
				
				pSprites_LockedWildBorder[i][j].Update();
				pSprites_LockedWildBorder[i][j].Draw();	
			}
			
			pSprite_ReelWashAway[i].Update();
			pSprite_ReelWashAway[i].Draw();
		}
	}
	
	/// <summary>
	/// Returns true when the locked wilds produce any payline win.
	/// </summary>
	public bool CheckForPaysWithLockedSymbols(long lTotalBet, long lBetPerLine, bool bDoingFreeSpins)
	{
		int i,j;
		// Takes a snapshot of rows 1-4 as spun, before SetLockedSymbol overwrites them.
		int[][] iSymbolIDs = new int[5][];
		for(i=0;i<5;i++)
		{
			iSymbolIDs[i] = new int[5];
			for(j=1;j<5;j++)
			{
				iSymbolIDs[i][j] = _pReelSet.GetSymbolImageIndex(i,j);
			}
		}
		
		//set the locked symbols in the reels that need it, so wins will be taken against them
		SetLockedSymbol();
		
		//test the lines for locked wild wins
		PhantomArrayList<WinningLineInfo> pDummyWins = _pReelSet.GetDummyPaylines(lTotalBet,lBetPerLine,bDoingFreeSpins);
		
		//if there are no wins, replace the ids that were originally there, lock those new wild symbols
		if(pDummyWins.Size()==0)
		{
			// Restores the spun symbols, so LockWildSymbols only finds wilds that landed this
			// spin. Spots locked earlier stay locked in bLockedWilds.
			for(i=0;i<5;i++)
			{
				for(j=1;j<5;j++)
				{
					_pReelSet.SetSymbolType(i,j, iSymbolIDs[i][j]);
				}
			}
			
			LockWildSymbols();
		}
		
		//If there ARE wins, remove locked wilds
		if(pDummyWins.Size()>0)
		{
			// On a win the reels keep the wild symbols that SetLockedSymbol wrote. The lock flags
			// and every overlay except the vines are cleared.
			ResetLockedWildSymbols();
		}
		
		return (pDummyWins.Size()>0);
	}
	
	public void ResetLockedWildSymbols()
	{
		for(int i=0; i<5; i++)
		{
			for(int j=0; j<5; j++)
			{
				bLockedWilds[i][j] = false;
				
				// Clearing each queue first keeps a pending fade-in from showing the sprite again.
				pSprites_LockedWildSymbol[i][j].ClearActionsQueue();
				pSprites_LockedWildSymbol[i][j].SetFadeLevel(0.0f);
				
				pSprites_LockedWildLeaves[i][j].ClearActionsQueue();
				pSprites_LockedWildLeaves[i][j].SetFadeLevel(0.0f);
				
				pSprites_LockedWildBorder[i][j].ClearActionsQueue();
				pSprites_LockedWildBorder[i][j].SetFadeLevel(0.0f);
			}
		}
	}
	
	/// <summary>
	/// Vines are cleared apart from ResetLockedWildSymbols, so they can stay visible after the
	/// other overlays go.
	/// </summary>
	public void ResetLockedWildVines()
	{
		for(int i=0; i<5; i++)
		{
			for(int j=0; j<5; j++)
			{	
				pSprites_LockedWildVines[i][j].ClearActionsQueue();
				pSprites_LockedWildVines[i][j].SetFadeLevel(0.0f);
			}
		}
	}
	
	public void LockWildSymbols()
	{
		float fTimeNow = PhantomUtil.PhantomGetTimeMS();
		
		for(int i=0; i<5; i++)
		{
			for(int j=1; j<5; j++)
			{
				// Spots already locked are skipped, so the fade-in and the lock sound play once
				// per spot.
				if(0 == _pReelSet.GetSymbolImageIndex(i,j) && false == bLockedWilds[i][j])
				{
					bLockedWilds[i][j] = true;
					
					if(!bInstaSpinsEnabled)
					{
						pSprites_LockedWildSymbol[i][j].QueueFade(fTimeNow,0.0f,1.0f,1.0f);
						pSprites_LockedWildSymbol[i][j].QueuePlaySound(fTimeNow,_pAssetMap.pSample_LockWilds);
						
						pSprites_LockedWildVines[i][j].QueueFade(fTimeNow,0.0f,1.0f,1.0f);
						
						pSprites_LockedWildLeaves[i][j].QueueFade(fTimeNow,0.0f,1.0f,1.0f);
						pSprites_LockedWildLeaves[i][j].QueueStartAnimation(fTimeNow);
						
						pSprites_LockedWildBorder[i][j].QueueFade(fTimeNow,0.0f,1.0f,1.0f);
						pSprites_LockedWildBorder[i][j].QueueStartAnimation(fTimeNow);
					}
					else
					{
						// With insta-spins on, only the symbol and the vines appear, and they
						// appear at once; the leaves and border stay hidden.
						pSprites_LockedWildSymbol[i][j].SetFadeLevel(1.0f);
						pSprites_LockedWildVines[i][j].SetFadeLevel(1.0f);
					}
				}
			}
		}
	}
	public void SetLockedSymbol()
	{
		for(int i=0; i<5; i++)
		{
			for(int j=1; j<5; j++)
			{
				if(bLockedWilds[i][j])
				{
					_pReelSet.SetSymbolType(i, j, 0); // 0 corresponds to wilds
				}
			}
		}
	}
	public void RespinReels()
	{
		float fTimeNow = PhantomUtil.PhantomGetTimeMS();
		
		if(!bInstaSpinsEnabled)
		{
			for(int i=0;i<5;i++)
			{
				// Each reel's box fades in over 1000 ms and holds until 1500 ms. It then fades out
				// over 500 ms and is clear at 2000 ms, when the wash-away stops.
				pSprite_ReelFade[i].QueueFade(fTimeNow,0.0f,1.0f,1000.0f);
				pSprite_ReelFade[i].QueueFade(fTimeNow+1500.0f,1.0f,0.0f,500.0f);
				pSprite_ReelWashAway[i].QueueStartAnimation(fTimeNow);
				pSprite_ReelWashAway[i].QueueStopAnimation(fTimeNow+2000.0f);
			}
			
			pSprite_RespinTimer.QueuePlaySound(fTimeNow,_pAssetMap.pSample_RainTorrent);
			// Draw and IsReadyForRespin both wait on this 2000 ms dummy action.
			pSprite_RespinTimer.QueueDummyAction(fTimeNow,2000.0f);
		}
		
		// Set even with insta-spins on, when no timer action is queued.
		bReadyToRespin=true;
	}
	
	public bool IsReadyForRespin()
	{
		return pSprite_RespinTimer.ActionsComplete();
	}
	
	public bool IsBonusComplete()
	{
		return (pSprite_FeatureTimer.ActionsComplete());
	}
	
	#region sprites---------------------
	PhantomSprite 		pSprite_RespinTimer=new PhantomSprite();
	PhantomSprite 		pSprite_FeatureTimer=new PhantomSprite();
	PhantomSprite[] 	pSprite_ReelFade=new PhantomSprite[5];
	PhantomSprite[] 	pSprite_ReelWashAway=new PhantomSprite[5];
	PhantomSprite[][]	pSprites_LockedWildSymbol=new PhantomSprite[5][];
	PhantomSprite[][] 	pSprites_LockedWildVines=new PhantomSprite[5][];
	PhantomSprite[][] 	pSprites_LockedWildLeaves=new PhantomSprite[5][];
	PhantomSprite[][] 	pSprites_LockedWildBorder=new PhantomSprite[5][];
	
	#endregion

	#region members---------------------

	RainforestDreamAssetMap 		_pAssetMap;
	HydraBaseAssetMap			 	_pBaseAssetMap;
	HydraReelSet 					_pReelSet;
	RainforestDreamMathModel		_pMathModel;
	
	private bool[][] 			bLockedWilds = new bool[5][];
	private bool 				bReadyToRespin;
	private bool 				bInstaSpinsEnabled;
	#endregion members
}

}
