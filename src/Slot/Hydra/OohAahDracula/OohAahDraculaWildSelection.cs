/*
 * Runs a wild-symbol selection bonus as a small state machine. StartBonus picks one of three round
 * layouts with 1, 3 or 6 slots and starts cycling random tiles. Each time the hidden timer
 * sprite's queued actions finish, UpdateBonus calls ChangeWildSymbolSelectionShowing, which
 * reshuffles the unlocked slots and, after a countdown, locks the next slot to the value the math
 * model drew. A click during selection reveals all remaining slots at once, and a click at the
 * press-start prompt plays the outro. GetBonusCompleted reports the end once. InitializeAssets
 * must run before StartBonus.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;
namespace RENNOTIA.Foundation.Slot.Hydra.OohAahDracula{
	public class OohAahDraculaWildSelection
	{
		/// <summary>
		/// Never drawn; its queued dummy actions and sounds pace the state machine, which only
		/// moves on once ActionsComplete is true.
		/// </summary>
		private PhantomSprite _pSprite_Timer = new PhantomSprite();
		private OohAahDraculaMathModel _pMathModel;
		private OohAahDraculaAssetMap _pAssetMap_OAD;
		
		private HydraSymbol[] _pSymbolArray_Free;
		
		private HydraReelSet pSet_FreeSpins;
		
		private PhantomSprite _pSprite_WildSelectionBackground = new PhantomSprite();
		private PhantomSprite _pSprite_PressStartText = new PhantomSprite();
		private PhantomSprite[] _pSprites_Round = new PhantomSprite[3];
		
		/// <summary>
		/// Indexed [round][slot]: round 0 uses slot 0, round 1 slots 0–2 and round 2 slots 0–5,
		/// matching the layers wired into each round composition below.
		/// </summary>
		private PhantomSprite[][] _pSprites_WildSymbols = new PhantomSprite[3][];
		private PhantomSprite[][] _pSprites_GrayWildSymbols = new PhantomSprite[3][];
		private PhantomSprite[][] _pSprites_WildSymbolRipples = new PhantomSprite[3][];
		private PhantomSprite[] _pSprites_WildSymbolSelected = new PhantomSprite[6];
		
		private int iCurrentState;
		/// <summary>
		/// Index of the slot now counting down; all slots below it are locked. It stays -1 until
		/// StartBonus sets it to 0, and it equals iNumberOfSymbols once every slot is locked.
		/// </summary>
		private int iNextSymbolToLock = -1;
		/// <summary>
		/// Reshuffles left before the current slot locks: 5 for the first slot, then reset to 2 for
		/// each later one.
		/// </summary>
		private int iSymbolChangesUntilStop = 5;
		
		private int iNumberOfSymbols;
		/// <summary>
		/// Zero-based round index (0–2) that picks the composition, the slot count and the sprite
		/// row; StartBonus derives it from the awarded round count.
		/// </summary>
		private int iRoundAwarded = 2;
		
		/// <summary>
		/// Random rotation, 0–2, applied when slots 1–5 are mapped to math-model positions.
		/// </summary>
		private int iOffset;
				
		/// <summary>
		/// Tiles shown in each slot on the previous step, or -1 before the first step; a spinning
		/// slot is never given its last tile again.
		/// </summary>
		private int[] arraylist_PreviouslyUsedSymbols = new int[6];
		
		private bool bBonusCompleted = false;
		
		private bool bInstaSpinsEnabled;
	
		public OohAahDraculaWildSelection(bool bInstaSpinsInput)
		{
			bInstaSpinsEnabled = bInstaSpinsInput;
		}
		
		public void InitializeAssets(HydraBaseAssetMap assetMap_HydraBase,
										OohAahDraculaAssetMap pAssetMap_OAD, 
										OohAahDraculaMathModel pMathModel, 
										HydraSymbol[] pSymbolArray_Free)
		{
			_pAssetMap_OAD = pAssetMap_OAD;
			_pSymbolArray_Free = pSymbolArray_Free;
			_pMathModel = pMathModel;
			
			_pSprite_WildSelectionBackground.CreateFromPhantomTexture(assetMap_HydraBase.pTexture_coloredBox);
			_pSprite_WildSelectionBackground.SetMidPositionXY(0.5f,0.5f);
			_pSprite_WildSelectionBackground.SetScale(35);
			_pSprite_WildSelectionBackground.SetFadeLevel(0);
			
			_pSprite_PressStartText.CreateFromPhantomTexture(_pAssetMap_OAD._pTexture_PressStartText);
			_pSprite_PressStartText.SetMidPosition(_pAssetMap_OAD._coordLoader_Game.GetMidPoint(117));
			_pSprite_PressStartText.SetFadeLevel(0);
			
			for (int i=0; i<3; i++)
			{
				_pSprites_Round[i] = new PhantomSprite();
				_pSprites_Round[i].CreateFromAnimatingTileMap(pAssetMap_OAD._aeComp_BonusRound[i].Clone());
				_pSprites_Round[i].SetMidPositionXY(0.5f, 0.5f);
				_pSprites_Round[i].SetFadeLevel(0);
			}
			
			for (int i=0; i<3; i++)
			{
				_pSprites_WildSymbols[i] = new PhantomSprite[6] ;
				_pSprites_GrayWildSymbols[i] = new PhantomSprite[6] ;
				_pSprites_WildSymbolRipples[i] = new PhantomSprite[6];
				for (int j=0; j<6; j++)
				{
					_pSprites_WildSymbols[i][j] = new PhantomSprite();
					_pSprites_WildSymbols[i][j].CreateFromTileMap(_pAssetMap_OAD._pTileMap_WildSelection);
					_pSprites_WildSymbols[i][j].SetMidPositionXY(0.5f, 0.5f);
					
					_pSprites_GrayWildSymbols[i][j] = new PhantomSprite();
					_pSprites_GrayWildSymbols[i][j].CreateFromTileMap(_pAssetMap_OAD._pTileMap_WildSelection);
					_pSprites_GrayWildSymbols[i][j].SetMidPositionXY(0.5f, 0.5f);
					
					_pSprites_WildSymbolRipples[i][j] = new PhantomSprite();
					_pSprites_WildSymbolRipples[i][j].CreateFromAnimatingTileMap(_pAssetMap_OAD._aeComp_RoundSymbolRipple.Clone());
					((_pSprites_WildSymbolRipples[i][j].GetAnimatingTileMap()) as AnimatingAEComposition).ReplaceLayerWithPhantomSprite(0, _pSprites_WildSymbols[i][j], false);
				}
			}
			
			for(int i=0; i<6; i++)
			{
				_pSprites_WildSymbolSelected[i] = new PhantomSprite();
				_pSprites_WildSymbolSelected[i].CreateFromParticleSystem(_pAssetMap_OAD._pPart_BonusSymbolSelection[i]);
			}
			
			// Each round composition takes the ripple sprites for its slots, and in later rounds
			// gray wild symbols, into fixed layers, so drawing the round draws its slots.
			_pSprites_Round[0].GetAEComp().ReplaceLayerWithPhantomSprite(5, _pSprites_WildSymbolRipples[0][0], false);
			_pSprites_Round[0].GetAEComp().SetLayerDisabled(8, true);
			
			_pSprites_Round[1].GetAEComp().ReplaceLayerWithPhantomSprite(14, _pSprites_WildSymbolRipples[1][0], false);
			_pSprites_Round[1].GetAEComp().ReplaceLayerWithPhantomSprite(24, _pSprites_WildSymbolRipples[1][1], false);
			_pSprites_Round[1].GetAEComp().ReplaceLayerWithPhantomSprite(25, _pSprites_WildSymbolRipples[1][2], false);
			_pSprites_Round[1].GetAEComp().ReplaceLayerWithPhantomSprite(5, _pSprites_GrayWildSymbols[1][0], false);
			_pSprites_Round[1].GetAEComp().SetLayerDisabled(17, true);
			_pSprites_Round[1].GetAEComp().SetLayerDisabled(29, true);
			_pSprites_Round[1].GetAEComp().SetLayerDisabled(8, true);
			
			_pSprites_Round[2].GetAEComp().ReplaceLayerWithPhantomSprite(25, _pSprites_WildSymbolRipples[2][0], false);
			_pSprites_Round[2].GetAEComp().ReplaceLayerWithPhantomSprite(35, _pSprites_WildSymbolRipples[2][1], false);
			_pSprites_Round[2].GetAEComp().ReplaceLayerWithPhantomSprite(36, _pSprites_WildSymbolRipples[2][2], false);
			_pSprites_Round[2].GetAEComp().ReplaceLayerWithPhantomSprite(49, _pSprites_WildSymbolRipples[2][3], false);
			_pSprites_Round[2].GetAEComp().ReplaceLayerWithPhantomSprite(47, _pSprites_WildSymbolRipples[2][4], false);
			_pSprites_Round[2].GetAEComp().ReplaceLayerWithPhantomSprite(48, _pSprites_WildSymbolRipples[2][5], false);
			_pSprites_Round[2].GetAEComp().ReplaceLayerWithPhantomSprite(5, _pSprites_GrayWildSymbols[2][0], false);
			_pSprites_Round[2].GetAEComp().ReplaceLayerWithPhantomSprite(14, _pSprites_GrayWildSymbols[2][1], false);
			_pSprites_Round[2].GetAEComp().ReplaceLayerWithPhantomSprite(15, _pSprites_GrayWildSymbols[2][2], false);
			_pSprites_Round[2].GetAEComp().SetLayerDisabled(28, true);
			_pSprites_Round[2].GetAEComp().SetLayerDisabled(40, true);
			_pSprites_Round[2].GetAEComp().SetLayerDisabled(54, true);
			_pSprites_Round[2].GetAEComp().SetLayerDisabled(8, true);
			_pSprites_Round[2].GetAEComp().SetLayerDisabled(19, true);
			
			// -1 never equals a tile from Random.Range(1,10), so the first reshuffle excludes no
			// previous tile.
			for (int i=0; i<6; i++)
			{
				arraylist_PreviouslyUsedSymbols[i] = -1;
			}
		}
		
		public void UpdateBonus()
		{
			float fTime = 0;
			fTime = PhantomUtil.PhantomGetTimeMS();
			_pSprite_Timer.Update(); 
			
			// Nothing moves on while the timer still has queued actions, so the 500 ms dummy
			// actions below set the reshuffle rate.
			if (_pSprite_Timer.ActionsComplete())
			{
				if (iCurrentState == (int)BonusRoundState.RoundSelection)
				{
					if (iNextSymbolToLock == iNumberOfSymbols)
					{
						iCurrentState = (int)BonusRoundState.PressStartApparition;
						if (!bInstaSpinsEnabled)
							_pSprite_Timer.QueueDummyAction(fTime, 500f);
					}
					else
					{	
						for (int i=iNextSymbolToLock; i<iNumberOfSymbols; i++)
						{
							if(!bInstaSpinsEnabled)
								_pSprites_WildSymbolRipples[iRoundAwarded][i].StartAnimation();
						}
						
						// Worked count for round 2: the first slot takes six reshuffles (counter 5
						// down to 0) and each of the other five takes three (2, 1, 0), 21 in all.
						// StartBonus makes the first call, and this branch makes the rest, one per
						// 500 ms step.
						ChangeWildSymbolSelectionShowing();
						_pSprite_Timer.QueueDummyAction(fTime, 500f);
					}
				}
				else if (iCurrentState == (int)BonusRoundState.PressStartApparition)
				{
					_pSprite_PressStartText.SetFadeLevel(1);
					iCurrentState = (int)BonusRoundState.PressStart;
				}
				else if (iCurrentState == (int)BonusRoundState.BonusOutro)
				{
					bBonusCompleted = true;
				}
			}
		}
		
		public void HandleMouseClick()
		{
			float fTime = 0; 
			fTime = PhantomUtil.PhantomGetTimeMS();
			
			int i = 0;
			int iX = 0;
			int iY = 0;
			
			if (iCurrentState == (int)BonusRoundState.RoundSelection)
			{
				// A click during selection skips the countdown: each slot not yet locked is set
				// straight to its math-model value and gets the reveal effects.
				for (i=iNextSymbolToLock; i<iNumberOfSymbols; i++)
				{
					// Same slot-to-position mapping as in ChangeWildSymbolSelectionShowing, so any
					// change must be made in both places.
					switch(i)
					{
						case 0:
							iX = 0;
							iY = 0;
							break;
						case 1:
							iX = 1;
							iY = (iOffset % 2);
							break;
						case 2:
							iX = 1;
							iY = ((iOffset+1) % 2);
							break;
						case 3:
							iX = 2;
							iY = iOffset%3;
							break;
						case 4:
							iX = 2;
							iY = (iOffset+1)%3;
							break;
						case 5:
							iX = 2;
							iY = (iOffset+2)%3;
							break;
					}
									
					int iSymbol = _pMathModel.iFSWilds[iX][iY];
					
					_pSprites_WildSymbolRipples[iRoundAwarded][i].StartAnimation();
					_pSprites_WildSymbols[iRoundAwarded][i].SetCurrentTile(iSymbol);
					_pSprites_WildSymbolSelected[i].SetMidPosition(_pSprites_WildSymbolRipples[iRoundAwarded][i].GetMidPosition());
					_pSprites_WildSymbolSelected[i].StartAnimation();
					_pSprites_WildSymbolSelected[i].QueuePlaySound(fTime, _pAssetMap_OAD._pSample_WildReveal);
					_pSprites_WildSymbolSelected[i].QueueStopAnimation(fTime+500);
	
					_pAssetMap_OAD._pSample_WildSelect.Stop();
					
					_pSprite_Timer.QueuePlaySound(fTime, _pAssetMap_OAD._pSample_BattyLaugh2);	
					_pSprite_Timer.QueuePlaySound(fTime + _pAssetMap_OAD._pSample_BattyLaugh2.GetSampleLength(), _pAssetMap_OAD._pSample_FSWait2, true);			

					// Leaving RoundSelection here means that once the timer is idle, UpdateBonus
					// takes the PressStartApparition branch and shows the prompt.
					iCurrentState = (int)BonusRoundState.PressStartApparition;
				}
			} 
			else if (iCurrentState == (int)BonusRoundState.PressStart)
			{
				// With insta spins nothing is hidden and nothing is queued here; only the state
				// changes.
				if (!bInstaSpinsEnabled)
				{
					_pAssetMap_OAD._pSample_FSWait2.Stop();
					
					_pSprite_PressStartText.SetFadeLevel(0);
					_pSprite_WildSelectionBackground.SetFadeLevel(0);
					_pSprites_Round[iRoundAwarded].SetFadeLevel(0);
					_pSprites_Round[iRoundAwarded].QueueStopAnimation(fTime);
					
					_pSprite_Timer.QueuePlaySound(fTime, _pAssetMap_OAD._pSamples_FSIntro[0]);
					_pSprite_Timer.QueueDummyAction(fTime, 1850f);
				}
				
				// UpdateBonus sets bBonusCompleted once the 1850 ms intro wait, if one was queued,
				// has run.
				iCurrentState = (int)BonusRoundState.BonusOutro;
			}
		}
		
		private void ChangeWildSymbolSelectionShowing()
		{
			int i;
			int iX = 0;
			int iY = 0;
			
			// Slot 0 reads iFSWilds[0][0], slots 1–2 read row 1 rotated by iOffset mod 2, and
			// slots 3–5 read row 2 rotated mod 3. With iOffset = 2, slots 1 and 2 read [1][0] and
			// [1][1], and slots 3, 4 and 5 read [2][2], [2][0] and [2][1].
			switch(iNextSymbolToLock)
			{
				case 0:
					iX = 0;
					iY = 0;
					break;
				case 1:
					iX = 1;
					iY = iOffset%2;
					break;
				case 2:
					iX = 1;
					iY = (iOffset+1)%2;
					break;
				case 3:
					iX = 2;
					iY = iOffset%3;
					break;
				case 4:
					iX = 2;
					iY = (iOffset+1)%3;
					break;
				case 5:
					iX = 2;
					iY = (iOffset+2)%3;
					break;
			}
							
			int iLock = _pMathModel.iFSWilds[iX][iY];
			int iRandom = -1;
			int iMax = -1;
			
			// Starts as the last step's tiles and is overwritten slot by slot in order. Duplicate
			// checks against earlier slots in the same row therefore see this step's new tiles,
			// while locked slots keep their values.
			int[] arraylistTempUsedSymbols = new int[6] ;		
			
			float fTime = 0;
			fTime = PhantomUtil.PhantomGetTimeMS();
			
			for (i=0; i<6; i++)
			{
				arraylistTempUsedSymbols[i] = arraylist_PreviouslyUsedSymbols[i];
			}
			
			if (iRoundAwarded == 0)
				iMax = 1;
			else if (iRoundAwarded == 1)
				iMax = 3;
			else if (iRoundAwarded == 2)
				iMax = 6;
			
			// At counter 1 the current slot shows a random tile that differs from the lock value,
			// so the lock on the next step always visibly changes the tile. At counter 0 the slot
			// locks. Otherwise, and for every later slot, it spins at random. Slots below
			// iNextSymbolToLock are not touched.
			for (i=0; i<iMax; i++)
			{
				if (iSymbolChangesUntilStop == 1 && i == iNextSymbolToLock)
				{
					// Integer Random.Range excludes its maximum, so tiles are 1–9; at most four
					// values are excluded, so the loop always finds one.
					iRandom = UnityEngine.Random.Range(1,10);
					while(iRandom == iLock
						|| GetSymbolUsedBeforePosition(arraylistTempUsedSymbols, iRandom, i)
						|| arraylist_PreviouslyUsedSymbols[i] == iRandom)
					{
						iRandom = UnityEngine.Random.Range(1,10);
					}
					
					arraylistTempUsedSymbols[i] = iRandom;
					_pSprites_WildSymbols[iRoundAwarded][i].SetCurrentTile(iRandom);
				}
				else if (iSymbolChangesUntilStop == 0 && i == iNextSymbolToLock)
				{
					arraylistTempUsedSymbols[i] = iLock;
					_pSprites_WildSymbols[iRoundAwarded][i].SetCurrentTile(iLock);
					_pSprites_WildSymbolSelected[i].SetMidPosition(_pSprites_WildSymbolRipples[iRoundAwarded][i].GetMidPosition());
					
					if (!bInstaSpinsEnabled)
					{
						_pSprites_WildSymbolSelected[i].StartAnimation();
						_pSprites_WildSymbolSelected[i].QueuePlaySound(fTime, _pAssetMap_OAD._pSample_WildReveal);
						_pSprites_WildSymbolSelected[i].QueueStopAnimation(fTime+500);
					
					}

					// Locking the last slot of the round ends selection directly: the looping
					// select sound stops, and the laugh is queued followed by the looped wait
					// sound.
					if (i == iMax - 1)
					{
						_pAssetMap_OAD._pSample_WildSelect.Stop();
						
						if (!bInstaSpinsEnabled)
						{
							_pSprite_Timer.QueuePlaySound(fTime, _pAssetMap_OAD._pSample_BattyLaugh2);	
							_pSprite_Timer.QueuePlaySound(fTime + _pAssetMap_OAD._pSample_BattyLaugh2.GetSampleLength(), _pAssetMap_OAD._pSample_FSWait2, true);
						}			
						iCurrentState = (int)BonusRoundState.PressStartApparition;
					}
				}
				else if (i >= iNextSymbolToLock)
				{
					iRandom = UnityEngine.Random.Range(1,10);
					while(GetSymbolUsedBeforePosition(arraylistTempUsedSymbols, iRandom, i) || arraylist_PreviouslyUsedSymbols[i] == iRandom)
					{
						iRandom = UnityEngine.Random.Range(1,10);
					}
					
					arraylistTempUsedSymbols[i] = iRandom;
					_pSprites_WildSymbols[iRoundAwarded][i].SetCurrentTile(iRandom);					
				}
			}
			
			if (iSymbolChangesUntilStop == 0)
			{
				iSymbolChangesUntilStop = 2;
				iNextSymbolToLock++;
			}
			else
			{
				iSymbolChangesUntilStop--;
			}
			
			for (i = 0; i<6; i++)
			{
				arraylist_PreviouslyUsedSymbols[i] = arraylistTempUsedSymbols[i];
			}
		}
		
		/// <summary>
		/// Keeps tiles distinct within each math-model row: slot 2 is checked against slot 1, slot
		/// 4 against slot 3, and slot 5 against slots 3 and 4. Slots 0, 1 and 3 start a row and are
		/// never checked.
		/// </summary>
		private bool GetSymbolUsedBeforePosition(int[] arraylist_UsedSymbols, int iSymbol, int iPosition)
		{
			if (iPosition == 2)
			{
				if (arraylist_UsedSymbols[1] == iSymbol)
					return true;
			}
			else if (iPosition == 4)
			{
				if (arraylist_UsedSymbols[3] == iSymbol)
					return true;
			}
			else if (iPosition == 5)
			{
				if (arraylist_UsedSymbols[3] == iSymbol || arraylist_UsedSymbols[4] == iSymbol)
					return true;
			}
			return false;
		}
		
		public void DrawBonus()
		{	
			_pSprite_WildSelectionBackground.Update();
			_pSprite_WildSelectionBackground.Draw();
			
			_pSprite_PressStartText.Update();
			_pSprite_PressStartText.Draw();

			// All three rounds are updated each frame; fade levels decide what shows, and
			// StartBonus raises only the awarded round to 1.
			for (int i=0; i<3; i++)
			{
				_pSprites_Round[i].Update();
				_pSprites_Round[i].Draw();
				
				for (int j=0; j<6; j++)
				{
					_pSprites_WildSymbolSelected[j].Update();
					_pSprites_WildSymbolSelected[j].Draw();
				}
			}
		}
		
		public void StartBonus(float fTime, int iRoundsAwarded)
		{
			// Runs before the first reshuffle, which reads the lock values from the math model's
			// iFSWilds.
			_pMathModel.InitFSRound();
			
			iNextSymbolToLock = 0;
			iSymbolChangesUntilStop = 5;
			
			iCurrentState = (int)BonusRoundState.RoundSelection;
			// 1, 2 or 3 rounds awarded become index 0, 1 or 2; this overwrites any value set
			// through SetRoundsAwarded.
			iRoundAwarded = iRoundsAwarded - 1;
			
			// Unity's integer Random.Range excludes its maximum, so this gives 0, 1 or 2.
			iOffset = UnityEngine.Random.Range(0,3);
			
			// The first reshuffle runs at once with the counter at 5; the later ones come from
			// UpdateBonus.
			ChangeWildSymbolSelectionShowing();
			
			if (!bInstaSpinsEnabled)
			{
				_pAssetMap_OAD._pSample_LightningSmoke.Play();
				
				_pSprite_WildSelectionBackground.SetFadeLevel(1);
				_pSprites_Round[iRoundAwarded].SetFadeLevel(1);
				_pSprites_Round[iRoundAwarded].QueueStartAnimation(fTime);
			}
			
			if (iRoundAwarded == 0)
				iNumberOfSymbols=1;
			else if (iRoundAwarded == 1)
				iNumberOfSymbols=3;
			else
				iNumberOfSymbols=6;
			
			for (int i=0; i<iNumberOfSymbols; i++)
			{
				_pSprites_WildSymbolRipples[iRoundAwarded][i].StartAnimation();
			}
			
			if (!bInstaSpinsEnabled)
			{
				_pSprite_Timer.QueuePlaySound(fTime, _pAssetMap_OAD._pSample_WildSelect, true);
				_pSprite_Timer.QueueDummyAction(fTime, 500f);
			}
		}
		
		public void SetRoundsAwarded(int iRoundsAwardedInput)
		{
			// Stored as given, without the minus one that StartBonus applies.
			iRoundAwarded = iRoundsAwardedInput;
		}
		
		public bool GetBonusCompleted()
		{
			// Returns true only once per bonus: the flag is cleared and the state set to
			// Invisible, so later polls return false until the next outro.
			if (bBonusCompleted && _pSprite_Timer.ActionsComplete())
			{
				iCurrentState = (int)BonusRoundState.Invisible;
				bBonusCompleted = false;
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Rebuilds the free-spin symbol at iSymbolID from its static tiles, the symbol rect size
		/// and the math-model pays, replacing any wild version. The array is the one passed to
		/// InitializeAssets, so the caller sees the change.
		/// </summary>
		public void SetSymbolToNormal(int iSymbolID)
		{			
			HydraSymbol symbol;
			PhantomRect rectSymbolL20 = _pAssetMap_OAD.GetSymbolRect();
			
			symbol = new HydraSymbol(iSymbolID, _pAssetMap_OAD._pAnimTileMap_MainStaticSymbols[iSymbolID], rectSymbolL20.w, rectSymbolL20.h);
			symbol.SetSymbolPay(_pMathModel.GetHydraSymbolPays(iSymbolID));
			
			_pSymbolArray_Free[iSymbolID] = symbol;
		}
		
		public void SetSymbolToWild(int iSymbolID)
		{	
			HydraSymbol symbol;
			PhantomRect rectSymbolLow = _pAssetMap_OAD.GetSymbolRect();
			
			symbol = new HydraSymbol(iSymbolID, _pAssetMap_OAD._pAnimTileMap_MainStaticSymbols[iSymbolID], rectSymbolLow.w, rectSymbolLow.h);
			symbol.SetSymbolPay(_pMathModel.GetHydraSymbolPays(iSymbolID));
			// Same construction as SetSymbolToNormal, with wild behavior added.
			symbol.SetWildBehavior(true, true);
			
			_pSymbolArray_Free[iSymbolID] = symbol;
		}
	}
}
