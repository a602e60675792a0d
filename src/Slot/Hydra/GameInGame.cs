/*
 * Runs a small bonus reel game shown inside the slot screen. The constructor builds sprites from
 * cloned compositions, and the SetLayerToReplace methods splice the reel, logo, font and payline
 * sprites into those compositions. A play runs SetupMathVars, which takes the bet and reel stops,
 * then StartFeature, which plays the payline animation and queues each reel's spin, stop sounds
 * and jackpot check, then CountupWin, which counts the payout into the win meter. Each timed
 * method queues actions from a start time and returns its own duration, so callers can chain them.
 * Update and Draw advance and render the queued actions each frame.
 */
namespace RENNOTIA.Foundation.Slot.Hydra
{
	public class GameInGame
	{
		/// <summary>
		/// Never drawn; its action queue only times the spin, bangup and stinger sounds, and Update
		/// advances it.
		/// </summary>
		protected PhantomSprite pSprite_DummyTimer = new PhantomSprite();
	
		// Sprite that represents the reels animating comp.
		protected PhantomSprite pSprite_Reels;
		
		// Sprite that represents the win meter animating comp.
		protected PhantomSprite pSprite_WinMeter;
			
		// Sprite that represents the reel text.
		protected PhantomSprite pSprite_WinFont;
		
		//The little logo next to the container
		protected PhantomSprite pSprite_ReelsLogo;
		
		//0th = far left most reel
		protected PhantomSprite[] pSprites_Reels;
		
		/// <summary>
		/// Texture sprite that SetLayerToReplaceForPayline places inside the payline composition.
		/// </summary>
		protected PhantomSprite pSprite_PaylineTexture;
	
		/// <summary>
		/// Animated payline drawn over the reels; TurnOnPayline sets how long play waits before the
		/// reels spin.
		/// </summary>
		protected PhantomSprite pSprite_PaylineAEComp;
		
		/// <summary>
		/// Counts the win into pSprite_WinFont; StartFeature resets it each play, and Update drives
		/// it.
		/// </summary>
		protected CreditAccumulator cAccum_WinAmount;
		
		// Animation speed of reel animations.
		protected float fAnimationSpeed = 48;
		
		/// <summary>
		/// Fade times for the bangup sound, in the same time units as the queued actions:
		/// milliseconds, given that a tile takes 1000/fAnimationSpeed.
		/// </summary>
		protected float fBangupFadeInDuration = 150;
		protected float fBangupFadeOutDuration = 150;
		
		
		/// <summary>
		/// Supplies the reel stops and the pay multiplier, both keyed by iSetID.
		/// </summary>
		protected PhantomMathModel mathModel;
		
		/// <summary>
		/// Must be set through SetSetID before SetupReelStops or GetWinAmount query the math model.
		/// </summary>
		protected int iSetID = -1;
		
		// The reel stops for the current play.
		protected int[] iReelStops;
		
		// Maps each reel stop to the tile shown on the reel.
		protected int[] iCorrespondingTilesForReelStops;
		
		// Jackpot tiles is per reel
		protected PhantomArrayList<int>[] iJackpotTiles;
		
		/// <summary>
		/// Total bet stored by SetupMathVars; GetWinAmount multiplies the pay by it.
		/// </summary>
		protected long lTotalBet;
		
		/// <summary>
		/// Tile that every reel is reset to when visibility changes, and where each spin starts.
		/// </summary>
		protected int iStartingTile;
		
		protected int iMatchingStop;
		
		// Winning Payline pieces.
		protected PhantomPoint pPoint_Reels;
		/// <summary>
		/// Cloned by GetSlotSymbolPosition, so SetSlotSymbolPosition must be called first.
		/// </summary>
		protected SlotSymbolPosition pSymbolPosition;
		protected int iNumOfFlashes = 4;
		
		/// <summary>
		/// Changed only through SetIsVisible, which also fades the reels and resets their tiles.
		/// </summary>
		protected bool bIsVisible = false;
		
		// Leave it to the GIG Manager to queue up when
		// the GIG will be turned on and off.
		protected bool bWillBeActive = false;
		protected bool bIsActive = false;
		
		/// <summary>
		/// Set by StartSpinningMiniReels once a third jackpot symbol lands, and cleared at the
		/// start of each spin.
		/// </summary>
		protected bool bWasJackpotTriggered = false;
		
		// Per-reel samples to play if a jackpot symbol appears on a reel.
		protected PhantomSample[] pSamples_JackpotReelStop;
		
		protected PhantomSample pSample_Bangup;
		
		protected PhantomSample pSample_Stinger;
		
		// Gets played continuously through out the length of the play
		protected PhantomSample pSample_Spin;
		
		// The normal ReelStop sound
		protected PhantomSample pSample_ReelStop;
		
		// The sample that will be played if a jackpot combination is triggered at the end.
		protected PhantomSample pSample_Jackpot;
		
		// The sample that will be played if a jackpot symbol (but not a jackpot combination is triggered).
		protected PhantomSample pSample_Anticipation;
		
		// Cheats
		protected bool bIsCheatingReels = false;
		/// <summary>
		/// Index into pSprites_Reels; a negative value makes HandleCheatInput do nothing.
		/// </summary>
		protected int iReelToCheat = -1;
		/// <summary>
		/// One-shot flag: SetupReelStops reads it and then clears it, so a cheat covers a single
		/// play.
		/// </summary>
		protected bool bUseCheatReelStops = false;
		
		
		public GameInGame(AnimatingAEComposition aeComp_ReelsContainer,
			PhantomTileMap[] pTileMaps_Reels,
			PhantomTexture pTexture_ReelsLogo,
			AnimatingAEComposition aeComp_WinMeter,
			AnimatingAEComposition aeComp_Line,
			PhantomTexture pTexture_Line,
			PhantomFont pFont_Win,
			PhantomRect pRect_Win,
			PhantomPoint pPoint_Reels,
			PhantomMathModel mathModel)
		{
			// Per-reel arrays are sized from the tile maps, so the reel count is fixed here.
			int i = 0;
			
			pSprites_Reels = new PhantomSprite[pTileMaps_Reels.Length];
			iReelStops = new int[pTileMaps_Reels.Length];
			
			this.pPoint_Reels = pPoint_Reels;
			for(i = 0; i < this.pSprites_Reels.Length; i++)
			{
				pSprites_Reels[i] = new PhantomSprite();
				pSprites_Reels[i].CreateFromTileMap(pTileMaps_Reels[i]);
			}
			
			// Create and setup the reel tilemap
			pSprite_Reels = new PhantomSprite();
			// Clones keep the queued fades and animations of this instance apart from other users
			// of the same compositions.
			pSprite_Reels.CreateFromAnimatingTileMap(aeComp_ReelsContainer.Clone());
			pSprite_Reels.SetMidPosition(pPoint_Reels);
			// The container, win meter and payline all start fully faded out until a fade is
			// queued.
			pSprite_Reels.SetFadeLevel(0);
			
			pSprite_ReelsLogo = new PhantomSprite();
			pSprite_ReelsLogo.CreateFromPhantomTexture(pTexture_ReelsLogo);

			// Create and setup the Win Meter tilemap
			pSprite_WinMeter = new PhantomSprite();
			pSprite_WinMeter.CreateFromAnimatingTileMap(aeComp_WinMeter.Clone());
			pSprite_WinMeter.SetFadeLevel(0);
			pSprite_WinMeter.SetMidPosition(pPoint_Reels);

			// Create and setup the winnings textbox
			pSprite_WinFont = new PhantomSprite();
			// Starts with empty text; the accumulator writes the win amount into this sprite.
			pSprite_WinFont.CreateFromText("", pFont_Win);
			// Need to do this to make sure text will fit within this box
			pSprite_WinFont.SetDrawWithinWidth(pRect_Win.w);
			// Create and setup the winnings accumulatr.
			cAccum_WinAmount = new CreditAccumulator(pSprite_WinFont);
			cAccum_WinAmount.SetUsesAbbreviatedMoneyString(true);
			cAccum_WinAmount.Reset();
			
			// Create and setup the upper payline
			pSprite_PaylineTexture = new PhantomSprite();
			pSprite_PaylineTexture.CreateFromPhantomTexture(pTexture_Line);
			
			pSprite_PaylineAEComp = new PhantomSprite();
			pSprite_PaylineAEComp.CreateFromAnimatingTileMap(aeComp_Line.Clone());
			pSprite_PaylineAEComp.SetFadeLevel(0);
			pSprite_PaylineAEComp.SetMidPosition(pPoint_Reels);
			this.mathModel = mathModel;
		}
		
		// ----------------------------------------------------------------------------
		//  Cheats
		// ----------------------------------------------------------------------------
		public virtual void ToggleReelCheats(bool bActivate)
		{
			bIsCheatingReels = bActivate;
		}
		
		public virtual void ActivateCheatReel(int iReelID)
		{
			iReelToCheat = iReelID;
		}
		
		public virtual void HandleCheatInput()
		{
			// Cheating needs both the toggle and a chosen reel.
			if(!bIsCheatingReels || iReelToCheat < 0)
			{
				return;
			}
			
			if(PhantomUtil.IsMouseButtonUp())
			{
				// Steps the displayed tile forward by one, wrapping modulo the tile count minus
				// one; with 10 tiles, tile 8 goes to 9 % 9 = 0, so tiles 0 to 8 cycle.
				// SetupReelStops later turns this tile back into a stop.
				this.pSprites_Reels[iReelToCheat].SetCurrentTile((this.pSprites_Reels[iReelToCheat].GetCurrentTile()+1)%(this.pSprites_Reels[iReelToCheat].GetNumberOfTiles()-1));
			}
		}
		
		// ----------------------------------------------------------------------------
		//  Sample Setting Functions
		// ----------------------------------------------------------------------------
		public virtual void SetBangupAndStingerSample(PhantomSample pSample_Bangup, PhantomSample pSample_Stinger)
		{
			this.pSample_Bangup = pSample_Bangup;
			this.pSample_Stinger = pSample_Stinger;
		}
		
		public virtual void SetReelStopSamples(PhantomSample pSample_Normal, PhantomSample[] pSamples_Jackpot)
		{
			this.pSample_ReelStop = pSample_Normal;
			this.pSamples_JackpotReelStop = pSamples_Jackpot;
		}
		
		public virtual void SetJackpotSample(PhantomSample pSample)
		{
			this.pSample_Jackpot = pSample;
		}
		
		public virtual void SetAnticipationSample(PhantomSample pSample)
		{
			pSample_Anticipation = pSample;
		}
		
		public virtual PhantomSample GetAnticipationSample()
		{
			return pSample_Anticipation;
		}
		
		public virtual void SetSpinSample(PhantomSample pSample)
		{
			pSample_Spin = pSample;
		}
		
		public virtual PhantomSample GetSpinSample()
		{
			return pSample_Spin;
		}
		
		
		// ----------------------------------------------------------------------------
		//  Trivial Setter/Getters
		// ----------------------------------------------------------------------------
		public virtual void SetAnimationSpeed(float fSpeed)
		{
			fAnimationSpeed = fSpeed;
		}
		
		public virtual float GetAnimationSpeed()
		{
			return fAnimationSpeed;
		}
		
		public virtual bool GetWasJackpotTriggered()
		{
			return bWasJackpotTriggered;
		}
		
		public virtual void SetWillBeActive(bool bWillBeActive)
		{
			this.bWillBeActive = bWillBeActive;
		}
		
		public virtual bool GetWillBeActive()
		{
			return bWillBeActive;
		}
		
		public virtual void SetIsActive(bool bIsActive)
		{
			this.bIsActive = bIsActive;
		}
		
		public virtual bool GetIsActive()
		{
			return bIsActive;
		}
		
		public virtual void SetStartTile(int iTile)
		{
			iStartingTile = iTile;
		}
		
		public virtual int GetStartTile()
		{
			return iStartingTile;
		}
		
		public virtual void SetIsVisible(float fStartTime, bool bIsVisible)
		{
			int i;
			// The fade has zero duration, so the reels jump to the new level at fStartTime.
			float fFade = bIsVisible ? 1.0f : 0.0f;
			
			//Not diretly called!
			//It's called by the manager!
			FadeReels(fStartTime, fFade, fFade, 0);
			// The tile reset takes effect now, not at fStartTime.
			for(i = 0; i < this.pSprites_Reels.Length; i++)
			{
				this.pSprites_Reels[i].SetCurrentTile(GetStartTile());
			}
		
			this.bIsVisible = bIsVisible;
		}
		
		public virtual bool GetIsVisible()
		{
			return bIsVisible;
		}
		
		public virtual void SetReelStopRosettaStone(int[] iTiles)
		{
			iCorrespondingTilesForReelStops = iTiles;
		}
		
		public virtual int[] GetReelStopRosettaStone()
		{
			return iCorrespondingTilesForReelStops;
		}
		
		public virtual void SetLayerToReplaceForGIGReels(int iLayerID)
		{
			int i = 0;
			for(i = 0; i < this.pSprites_Reels.Length; i++)
			{
				((AnimatingAEComposition)pSprite_Reels.GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(iLayerID+i, this.pSprites_Reels[i], false);
			}
		}
		
		public virtual void SetLayerToReplaceForGIGLogo(int iLayerID)
		{
			((AnimatingAEComposition)pSprite_Reels.GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(iLayerID, pSprite_ReelsLogo, false);
		}
		
		public virtual void SetLayerToReplaceForWinFont(int iLayerID)
		{
			((AnimatingAEComposition)pSprite_WinMeter.GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(iLayerID, pSprite_WinFont, false);
		}
		
		public virtual void SetLayerToReplaceForPayline(int iLayerID)
		{
			((AnimatingAEComposition)pSprite_PaylineAEComp.GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(iLayerID, pSprite_PaylineTexture, false);
		}
		
		public virtual void SetNumberOfPaylineFlashes(int iNum)
		{
			iNumOfFlashes = iNum;
		}
		
		public virtual int GetNumberOfPaylineFlashes()
		{
			return iNumOfFlashes;
		}
		
		public virtual void SetSetID(int iSetID)
		{
			this.iSetID = iSetID;
		}
		
		public virtual int GetSetID()
		{
			return iSetID;
		}
		
		public virtual void SetSlotSymbolPosition(int iReelID, int iRowID)
		{
			pSymbolPosition = new SlotSymbolPosition(iReelID, iRowID);
		}
		
		public virtual SlotSymbolPosition GetSlotSymbolPosition()
		{
			return pSymbolPosition.Clone();
		}
		
		public virtual void SetUseCheatReelStops(bool bUseCheatReelStops)
		{
			this.bUseCheatReelStops = bUseCheatReelStops;
		}
		
		public virtual bool GetUseCheatReelStops()
		{
			return bUseCheatReelStops;
		}
		
		// ----------------------------------------------------------------------------
		//  Main Functions
		// ----------------------------------------------------------------------------
		public virtual void SetupReelStops()
		{
			for(int i = 0; i < pSprites_Reels.Length; i++)
			{
				if(bUseCheatReelStops)
				{
					// Maps the tile shown on the reel back to a stop through the reverse lookup.
					iReelStops[i] = GetCorrespondingReelStopForTile(pSprites_Reels[i].GetCurrentTile());
				}
				else
				{
					iReelStops[i] = mathModel.GetNextReelStop(iSetID, i);
				}
			}
			
			bUseCheatReelStops = false;
		}
		
		public virtual int[] GetCurrentReelStops()
		{
			return iReelStops;
		}
		
		public virtual void SetupMathVars(long lTotalBet)
		{
			this.lTotalBet = lTotalBet;
			
			// Must run before StartFeature, which reads iReelStops to pick each reel's target
			// tile.
			SetupReelStops();
		}
		
		public virtual float StartFeature(float fStartTime)
		{
			float fCurrentTime = fStartTime;
			
			cAccum_WinAmount.Reset();
			
			// The reels start spinning only after the full payline animation has played.
			fCurrentTime += TurnOnPayline(fCurrentTime, 0, 1);
			
			fCurrentTime += StartSpinningMiniReels(fCurrentTime);
			
			return fCurrentTime - fStartTime;
		}
		
		public virtual int GetCorrespondingTileForReelStop(int iStop)
		{
			return iCorrespondingTilesForReelStops[iStop];
		}
		
		/// <summary>
		/// Linear scan that keeps the last stop mapping to iTile; it returns 0 when no stop
		/// matches, which cannot be told apart from a match at stop 0.
		/// </summary>
		public virtual int GetCorrespondingReelStopForTile(int iTile)
		{
			int i;
			int iRet = 0;
			for(i = 0; i < iCorrespondingTilesForReelStops.Length; i++)
			{
				if(GetCorrespondingTileForReelStop(i) == iTile)
				{
					iRet = i;
				}
			}
			return iRet;
		}
		
		public virtual CreditAccumulator GetAccumulator()
		{
			return cAccum_WinAmount;
		}
		
		public virtual float FadeReels(float fStartTime, float fStartFade, float fEndFade, float fDuration)
		{
			// Clearing first drops any fade or other action still pending on the reel container.
			pSprite_Reels.ClearActionsQueue();
			pSprite_Reels.QueueFade(fStartTime, fStartFade, fEndFade, fDuration);
			return fDuration;
		}
		
		protected virtual float TurnOnPayline(float fStartTime, float fBottomFade, float fTopFade)
		{
			float fCurrentTime = fStartTime;
			// Zero-duration fade, so the payline switches straight from fBottomFade to fTopFade as
			// its animation starts.
			pSprite_PaylineAEComp.QueueFade(fStartTime, fBottomFade, fTopFade, 0);
			pSprite_PaylineAEComp.QueueStartAnimation(fCurrentTime);
			// The returned duration equals the composition's animation length.
			fCurrentTime += pSprite_PaylineAEComp.GetAnimatingTileMap().GetAnimationDuration();
			
			return fCurrentTime - fStartTime;
		}
		
		protected virtual float StartSpinningMiniReels(float fStartTime)
		{
			float fCurrentTime = fStartTime;
			float fTime = 0;
			int i, iNewTile, iStoppingWhere, iStoppingSpeed, iStoppingTravel, iTapup;
			int iNumOfJacksFound = 0; //Number of Jacks Found on Reels
			
			PhantomSample pSample = pSample_ReelStop;
			
			bool bFlashSample = false;
			bWasJackpotTriggered = false;
			
			if(pSample_Spin != null)
			{
				pSprite_DummyTimer.QueuePlaySound(fCurrentTime, pSample_Spin, false);
			}
			
			for(i = 0; i < this.pSprites_Reels.Length; i++)
			{
				// Every reel's timing is measured from the same start, so reels spin together and
				// stop in turn.
				fCurrentTime = fStartTime;
				
				pSample = pSample_ReelStop;
				
				iTapup = pSprites_Reels[i].GetCurrentTile();
				
				fTime = fStartTime-fCurrentTime;
				
				// If a reel is not on the start tile, it first rolls between the two tiles, lower
				// index to higher, and its spin is delayed by that roll.
				if(iTapup != iStartingTile)
				{
					// This should not happen with certain games
					// as often times the start tile will be randomized by the mobile game.
					if(iTapup > iStartingTile)
					{
						pSprites_Reels[i].QueueTileMapAnimation(fCurrentTime, iStartingTile, iTapup, fAnimationSpeed);
					}
					else if(iTapup < iStartingTile)
					{
						pSprites_Reels[i].QueueTileMapAnimation(fCurrentTime, iTapup, iStartingTile, fAnimationSpeed);
					}
					
					
					// This is the time to roll from the current tile back to the start tile. The
					// tile distance is always counted as positive.
					fTime += 1000.0f/fAnimationSpeed*System.Math.Abs(iStartingTile - iTapup);
					
					fCurrentTime += fTime;
				}
				
				// iTapup is reused here as the last tile index.
				iTapup = pSprites_Reels[i].GetNumberOfTiles()-1;
				iNewTile = GetCorrespondingTileForReelStop(iReelStops[i]);
				
				// Reel i makes i+1 full rounds, or i+2 once anticipation has begun, so each later
				// reel stops after the one before it.
				iStoppingWhere = i + (bFlashSample ? 2 : 1); //Number of Rounds required to stop
				iStoppingSpeed = iTapup+1;
				// Example: 10 tiles, reel 2, no anticipation, target tile 4 gives 3*10+4 = 34
				// tiles; at speed 48 that takes 1000/48*34, about 708 ms.
				iStoppingTravel = (iStoppingWhere*iStoppingSpeed)+ iNewTile; //will stop at that symbol after traveling round with full speed.
				
				fTime =  1000.0f/fAnimationSpeed*(iStoppingTravel);
				
				pSprites_Reels[i].QueueTileMapAnimation(fCurrentTime, iStartingTile, iNewTile, fAnimationSpeed, iStoppingWhere, iTapup, 0, PhantomSpriteInterpolationCurveTypes.NONE, 0f, 0f);
				
				
				// The jackpot stop sample is used only when the jackpot symbols found so far plus
				// the reels from this one on exceed 2. With 3 reels, reel 0 always qualifies, reel
				// 1 only after a jackpot on reel 0, and reel 2 only after two.
				if(pSprites_Reels.Length - i + iNumOfJacksFound > 2 && IsJackpotSymbolTile(i, iNewTile) == true)
				{
					// pSamples_JackpotReelStop needs an entry for every reel index that can reach
					// this line; a null entry plays no sound.
					pSample =  pSamples_JackpotReelStop[i];
				}
				
				if(pSample != null)
				{
					pSprites_Reels[i].QueuePlaySound(fCurrentTime+fTime, pSample, false);
				}	
				
				
				// The count is updated only after this reel's sample has been chosen, so the check
				// above uses earlier reels only.
				if(IsJackpotSymbolTile(i, iNewTile) == true)
				{
					iNumOfJacksFound++;
				}
				
				
				//New Anticipation Part
				
				if(i == this.pSprites_Reels.Length - 1 && pSample_Anticipation != null)
				{
				    // The anticipation sound is stopped when the last reel lands, whether or not
				    // it was started.
				    pSprites_Reels[i].QueueStopSound(fCurrentTime+fTime, pSample_Anticipation, false);
				}
				
				// Two jackpot symbols before the last reel start the anticipation sound, and every
				// later reel spins one extra round.
				if(iNumOfJacksFound > 1  && i != this.pSprites_Reels.Length - 1)
				{
					if(pSample_Anticipation != null)
					{
						pSprites_Reels[i].QueuePlaySound(fCurrentTime+fTime, pSample_Anticipation, false);
					}
					
					bFlashSample = true;
				}
				
				//New Jackpot Sound part
				if(iNumOfJacksFound == 3 && pSample_Jackpot != null)
				{
					pSprites_Reels[i].QueuePlaySound(fCurrentTime+fTime, pSample_Jackpot, false);
					bWasJackpotTriggered = true;
				}
				
			}
			
			if(pSample_Spin != null)
			{
				// After the loop, fCurrentTime and fTime hold the last reel's values, so the spin
				// sound stops when that reel lands.
				pSprite_DummyTimer.QueueStopSound(fCurrentTime+fTime, pSample_Spin, false);
			}
			
			// The last reel's travel time is returned, including its tap-up delay.
			return fCurrentTime + fTime - fStartTime;
		}
		
		protected virtual bool IsJackpotSymbolTile(int iReelID, int iTile)
		{
			int	i=0;
			// Needs SetJackpotTiles to have supplied a list for every reel index before a spin.
			for(i = 0; i < iJackpotTiles[iReelID].Size(); i++)
			{
				if(iJackpotTiles[iReelID].At(i) == iTile)
				{
					return true;
				}
			}
			
			return false;
		}
		
		public virtual void SetJackpotTiles(PhantomArrayList<int>[] iJackpotTiles)
		{
			this.iJackpotTiles = iJackpotTiles;
		}
		
		protected virtual float FadeInMeterAndFont(float fStartTime)
		{
			// Keeps compatibility with AE comps that
			// don't start with the meter faded in.
			pSprite_WinMeter.QueueFade(fStartTime, 0, 1, 0);
			pSprite_WinFont.QueueFade(fStartTime, 0, 1, 0);
			// Returns 0 so the meter fade-in adds no time to the countup sequence.
			return 0;
		}
		
		public virtual long GetWinAmount()
		{
			// The pay comes from the current reel stops, so it is valid only after SetupReelStops
			// for this play.
			return mathModel.GetPayForReelStops(iSetID, iReelStops)*lTotalBet;
		}
		
		public virtual void SetBangupFadeDuration(float fFadeInDuration, float fFadeOutDuration)
		{
			fBangupFadeInDuration = fFadeInDuration;
			fBangupFadeOutDuration = fFadeOutDuration;
		}
		
		public virtual float CountupWin(float fStartTime, float fCountupDuration, HydraSlotCelebrations pCelebrations)
		{
			float fCurrentTime = fStartTime;
			
			// Make the countup accumulator accumulate.
			pCelebrations.DoPrePayCountup(GetWinAmount(), fCountupDuration, fCurrentTime);
			
			cAccum_WinAmount.Add(GetWinAmount(), fCountupDuration, fCurrentTime);
			
			if(pSample_Bangup != null)
			{
				// The bangup is queued as looping, so it lasts until the fade-out queued at the
				// end of the countup.
				pSprite_DummyTimer.QueueFadeInSound(fCurrentTime, this.fBangupFadeInDuration, pSample_Bangup, true, 100);
			}
			
			fCurrentTime += FadeInMeterAndFont(fCurrentTime);
			
			
			// Wait for count up to end.
			fCurrentTime += fCountupDuration;
			
			if(pSample_Bangup != null)
			{
				pSprite_DummyTimer.QueueFadeOutSound(fCurrentTime, fBangupFadeOutDuration, pSample_Bangup, false);
				// The stinger plays only when a bangup sample is also set.
				if(pSample_Stinger != null)
				{
					pSprite_DummyTimer.QueuePlaySound(fCurrentTime, pSample_Stinger, false);
				}
			}
			
			// Equals fCountupDuration, since the meter fade-in adds nothing.
			return fCurrentTime - fStartTime;
		}
		
		public virtual void TurnOffEverything(float fStartTime)
		{
			// Drops any sounds still queued, such as the bangup fade-out or the stinger.
			pSprite_DummyTimer.ClearActionsQueue();
			
			FadeReels(fStartTime, 1, 0, 0);
			
			//Win effects
			pSprite_PaylineAEComp.ClearActionsQueue();
			pSprite_PaylineAEComp.QueueFade(fStartTime, 1, 0, 0);
			pSprite_WinMeter.ClearActionsQueue();
			pSprite_WinMeter.QueueFade(fStartTime, 1, 0, 0);
			pSprite_WinFont.ClearActionsQueue();
			pSprite_WinFont.QueueFade(fStartTime, 1, 0, 0);
			
			SetIsActive(false);
			// Calls FadeReels again, which clears the fade queued just above and queues a fade to
			// 0; it also resets the reels to the start tile.
			SetIsVisible(fStartTime, false);
			SetWillBeActive(false); //This should be turned off by the GIG Manager.
		}
		
		public virtual void Update(long lBetPerLine)
		{
			pSprite_DummyTimer.Update();
			// The accumulator uses a fixed penny denomination here.
			cAccum_WinAmount.Update(SlotMachineDenominations.PENNY, false, lBetPerLine);
			
			pSprite_Reels.Update();
			pSprite_WinMeter.Update();
			
			pSprite_PaylineAEComp.Update();
		}
		
		public virtual void Draw()
		{
			// The reel, logo, font and payline texture sprites appear only through the layers they
			// replace in these compositions.
			pSprite_Reels.Draw();
			pSprite_PaylineAEComp.Draw();
			pSprite_WinMeter.Draw();
		}
	}
}
