/*
 * Runs a small bonus round of mini reels shown over the main slot game. The sprites are built
 * hidden, so the caller first sets samples, tiles, offsets and the set ID. Then SetupMathVars
 * picks the reel stops and StartFeature queues the payline flashes and the spin, returning how
 * long they take. CountupWin then counts the pay from the math model into the win meter. Update
 * and Draw are run each frame, and TurnOffEverything ends the round. Timing is built by queueing
 * timed actions on sprites, not by waiting.
 */
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.HotShotProgressive
{
	public class HotShotProgressiveGameInGame
	{
		/// <summary>
		/// Every sprite starts at fade level 0, so nothing shows until a fade is queued. Each reel
		/// is centred on pPoint_Reels. The accumulator owns the win font sprite's text and is reset
		/// so the meter starts empty.
		/// </summary>
		public HotShotProgressiveGameInGame(PhantomTileMap[] pTileMaps_Reels, PhantomTexture pTexture_WinMeter, PhantomTexture pTexture_Line, PhantomFont pFont_Win, PhantomPoint pPoint_Reels, PhantomMathModel mathModel)
		{
			this.pSprites_Reels = new PhantomSprite[pTileMaps_Reels.Length];
			this.iReelStops = new int[pTileMaps_Reels.Length];
			this.pPoint_Reels = pPoint_Reels;
			int i = 0;
			while (i < this.pSprites_Reels.Length)
			{
				this.pSprites_Reels[i] = new PhantomSprite();
				this.pSprites_Reels[i].CreateFromTileMap(pTileMaps_Reels[i]);
				this.pSprites_Reels[i].SetFadeLevel(0f);
				this.pSprites_Reels[i].SetMidPosition(pPoint_Reels);
				i++;
			}
			this.pSprite_WinMeter = new PhantomSprite();
			this.pSprite_WinMeter.CreateFromPhantomTexture(pTexture_WinMeter);
			this.pSprite_WinMeter.SetFadeLevel(0f);
			this.pSprite_WinFont = new PhantomSprite();
			this.pSprite_WinFont.CreateFromText(string.Empty, pFont_Win);
			this.pSprite_WinFont.SetFadeLevel(0f);
			this.cAccum_WinAmount = new CreditAccumulator(this.pSprite_WinFont);
			this.cAccum_WinAmount.SetUsesAbbreviatedMoneyString(true);
			this.cAccum_WinAmount.Reset();
			this.pSprite_Payline = new PhantomSprite();
			this.pSprite_Payline.CreateFromPhantomTexture(pTexture_Line);
			this.pSprite_Payline.SetFadeLevel(0f);
			this.mathModel = mathModel;
		}

		public virtual void ToggleReelCheats(bool bActivate)
		{
			this.bIsCheatingReels = bActivate;
		}

		public virtual void ActivateCheatReel(int iReelID)
		{
			this.iReelToCheat = iReelID;
		}

		/// <summary>
		/// Runs only when cheats are on and a reel has been chosen, since iReelToCheat stays -1
		/// until ActivateCheatReel is called. Each mouse release moves that reel on by one tile.
		/// The wrap uses the tile count minus one, so with 10 tiles, tile 8 goes to 9 % 9 = 0 and
		/// the index cycles through 0 to 8.
		/// </summary>
		public virtual void HandleCheatInput()
		{
			if (this.bIsCheatingReels && this.iReelToCheat >= 0 && PhantomUtil.IsMouseButtonUp())
			{
				PhantomSprite pSprite_Reel = this.pSprites_Reels[this.iReelToCheat];
				pSprite_Reel.SetCurrentTile((pSprite_Reel.GetCurrentTile() + 1) % (pSprite_Reel.GetNumberOfTiles() - 1));
			}
		}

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
			this.pSample_Anticipation = pSample;
		}

		public virtual PhantomSample GetAnticipationSample()
		{
			return this.pSample_Anticipation;
		}

		public virtual void SetSpinSample(PhantomSample pSample)
		{
			this.pSample_Spin = pSample;
		}

		public virtual PhantomSample GetSpinSample()
		{
			return this.pSample_Spin;
		}

		public virtual void SetAnimationSpeed(float fSpeed)
		{
			this.fAnimationSpeed = fSpeed;
		}

		public virtual float GetAnimationSpeed()
		{
			return this.fAnimationSpeed;
		}

		public virtual bool GetWasJackpotTriggered()
		{
			return this.bWasJackpotTriggered;
		}

		public virtual void SetWillBeActive(bool bWillBeActive)
		{
			this.bWillBeActive = bWillBeActive;
		}

		public virtual bool GetWillBeActive()
		{
			return this.bWillBeActive;
		}

		public virtual void SetIsActive(bool bIsActive)
		{
			this.bIsActive = bIsActive;
		}

		public virtual bool GetIsActive()
		{
			return this.bIsActive;
		}

		public virtual void SetStartTile(int iTile)
		{
			this.iStartingTile = iTile;
		}

		public virtual int GetStartTile()
		{
			return this.iStartingTile;
		}

		/// <summary>
		/// Every reel is snapped back to the starting tile, whether it is being shown or hidden.
		/// The new visibility is then queued as a fade whose start and end levels are both the
		/// target level.
		/// </summary>
		public virtual void SetIsVisible(float fStartTime, bool bIsVisible)
		{
			float fFade = (!bIsVisible) ? 0f : 1f;
			for (int i = 0; i < this.pSprites_Reels.Length; i++)
			{
				this.pSprites_Reels[i].SetCurrentTile(this.iStartingTile);
				this.pSprites_Reels[i].QueueFade(fStartTime, fFade, fFade, 0f);
			}
			this.bIsVisible = bIsVisible;
		}

		public virtual bool GetIsVisible()
		{
			return this.bIsVisible;
		}

		public virtual void SetReelStopRosettaStone(int[] iTiles)
		{
			this.iCorrespondingTilesForReelStops = iTiles;
		}

		public virtual int[] GetReelStopRosettaStone()
		{
			return this.iCorrespondingTilesForReelStops;
		}

		/// <summary>
		/// The rect holds the reel point in x and y and the offset in w and h. Update reads only w
		/// and h and adds them to the current reel point, and the other two offset setters work the
		/// same way.
		/// </summary>
		public virtual void SetWinMeterOffset(float xOffset, float yOffset)
		{
			this.pRect_WinMeterOffset = new PhantomRect(this.pPoint_Reels.x, this.pPoint_Reels.y, xOffset, yOffset);
		}

		public virtual void SetWinFontOffset(float xOffset, float yOffset)
		{
			this.pRect_WinFontOffset = new PhantomRect(this.pPoint_Reels.x, this.pPoint_Reels.y, xOffset, yOffset);
		}

		public virtual void SetPaylineOffset(float xOffset, float yOffset)
		{
			this.pRect_PaylineOffset = new PhantomRect(this.pPoint_Reels.x, this.pPoint_Reels.y, xOffset, yOffset);
		}

		public virtual void SetNumberOfPaylineFlashes(int iNum)
		{
			this.iNumOfFlashes = iNum;
		}

		public virtual int GetNumberOfPaylineFlashes()
		{
			return this.iNumOfFlashes;
		}

		public virtual void SetSetID(int iSetID)
		{
			this.iSetID = iSetID;
		}

		public virtual int GetSetID()
		{
			return this.iSetID;
		}

		public virtual void SetSlotSymbolPosition(int iReelID, int iRowID)
		{
			this.pSymbolPosition = new SlotSymbolPosition(iReelID, iRowID);
		}

		public virtual SlotSymbolPosition GetSlotSymbolPosition()
		{
			return this.pSymbolPosition.Clone();
		}

		public virtual void SetUseCheatReelStops(bool bUseCheatReelStops)
		{
			this.bUseCheatReelStops = bUseCheatReelStops;
		}

		public virtual bool GetUseCheatReelStops()
		{
			return this.bUseCheatReelStops;
		}

		/// <summary>
		/// With cheat stops on, each reel's stop is found from the tile it is showing now, so tiles
		/// picked through HandleCheatInput become the result. Otherwise the math model gives the
		/// next stop for this set and reel. The flag is cleared at the end, so cheat stops apply to
		/// a single setup only.
		/// </summary>
		public virtual void SetupReelStops()
		{
			for (int i = 0; i < this.pSprites_Reels.Length; i++)
			{
				if (this.bUseCheatReelStops)
				{
					this.iReelStops[i] = this.GetCorrespondingReelStopForTile(this.pSprites_Reels[i].GetCurrentTile());
				}
				else
				{
					this.iReelStops[i] = this.mathModel.GetNextReelStop(this.iSetID, i);
				}
			}
			this.bUseCheatReelStops = false;
		}

		public virtual int[] GetCurrentReelStops()
		{
			return this.iReelStops;
		}

		/// <summary>
		/// Must come before StartFeature and GetWinAmount, because both read the reel stops chosen
		/// here, and GetWinAmount also uses the stored bet.
		/// </summary>
		public virtual void SetupMathVars(long lTotalBet)
		{
			this.lTotalBet = lTotalBet;
			this.SetupReelStops();
		}

		/// <summary>
		/// The meter is cleared first. The spin is queued to start only after the payline flashes
		/// end, and the value returned is the total time span. The flash count is fixed at 4 here,
		/// not taken from iNumOfFlashes.
		/// </summary>
		public virtual float StartFeature(float fStartTime)
		{
			float fTime = fStartTime;
			this.cAccum_WinAmount.Reset();
			fTime += this.TurnOnPayline(fTime, 0f, 1f, 250f, 4);
			fTime += this.StartSpinningMiniReels(fTime);
			return fTime - fStartTime;
		}

		public virtual int GetCorrespondingTileForReelStop(int iStop)
		{
			return this.iCorrespondingTilesForReelStops[iStop];
		}

		/// <summary>
		/// Searches the whole table and keeps the last stop whose tile matches. If no stop matches,
		/// it returns 0.
		/// </summary>
		public virtual int GetCorrespondingReelStopForTile(int iTile)
		{
			int iStop = 0;
			for (int i = 0; i < this.iCorrespondingTilesForReelStops.Length; i++)
			{
				if (this.GetCorrespondingTileForReelStop(i) == iTile)
				{
					iStop = i;
				}
			}
			return iStop;
		}

		public virtual CreditAccumulator GetAccumulator()
		{
			return this.cAccum_WinAmount;
		}

		/// <summary>
		/// The given duration is handed back so callers can move their timeline on. The queued
		/// fades get 0 as their last argument.
		/// </summary>
		public virtual float FadeReels(float fStartTime, float fStartFade, float fEndFade, float fDuration)
		{
			for (int i = 0; i < this.pSprites_Reels.Length; i++)
			{
				this.pSprites_Reels[i].QueueFade(fStartTime, fStartFade, fEndFade, 0f);
			}
			return fDuration;
		}

		/// <summary>
		/// With 4 flashes and a 250 delay, the fades go up at 0, down at 250, up at 500, and so on,
		/// ending with a rise at 1500. It returns 1750. The last pulse has no fade down, so the
		/// payline stays at fTopFade.
		/// </summary>
		protected virtual float TurnOnPayline(float fStartTime, float fBottomFade, float fTopFade, float fDelayBetweenPulses, int iNumOfFlashes)
		{
			float fTime = fStartTime;
			for (int i = 0; i < iNumOfFlashes; i++)
			{
				this.pSprite_Payline.QueueFade(fTime, fBottomFade, fTopFade, 0f);
				fTime += fDelayBetweenPulses;
				if (i != iNumOfFlashes - 1)
				{
					this.pSprite_Payline.QueueFade(fTime, fTopFade, fBottomFade, 0f);
					fTime += fDelayBetweenPulses;
				}
			}
			return fTime - fStartTime;
		}

		/// <summary>
		/// Every reel starts at fStartTime, so all spin together. Later reels stop later because
		/// their loop count rises with the reel index. The value returned is the last reel's spin
		/// duration.
		/// </summary>
		protected virtual float StartSpinningMiniReels(float fStartTime)
		{
			float fTime = fStartTime;
			float fDuration = 0f;
			int iJackpotSymbolCount = 0;
			PhantomSample pSample_Stop = this.pSample_ReelStop;
			bool bAnticipating = false;
			this.bWasJackpotTriggered = false;
			if (this.pSample_Spin != null)
			{
				this.pSprite_DummyTimer.QueuePlaySound(fTime, this.pSample_Spin, false);
			}
			for (int i = 0; i < this.pSprites_Reels.Length; i++)
			{
				fTime = fStartTime;
				int iCurrentTile = this.pSprites_Reels[i].GetCurrentTile();
				fDuration = fStartTime - fTime;
				pSample_Stop = this.pSample_ReelStop;
				// A reel not resting on the starting tile first animates between its current tile
				// and the starting tile. That delays its main spin by the added time.
				if (iCurrentTile != this.iStartingTile)
				{
					if (iCurrentTile > this.iStartingTile)
					{
						this.pSprites_Reels[i].QueueTileMapAnimation(fTime, this.iStartingTile, iCurrentTile, this.fAnimationSpeed);
					}
					else if (iCurrentTile < this.iStartingTile)
					{
						this.pSprites_Reels[i].QueueTileMapAnimation(fTime, iCurrentTile, this.iStartingTile, this.fAnimationSpeed);
					}
					fDuration += 1000f / this.fAnimationSpeed * (float)(this.iStartingTile - iCurrentTile);
					fTime += fDuration;
				}
				int iLastTile = this.pSprites_Reels[i].GetNumberOfTiles() - 1;
				int iTargetTile = this.GetCorrespondingTileForReelStop(this.iReelStops[i]);
				// Once anticipation has begun, each later reel spins one extra loop. With 12
				// tiles, reel index 1, target tile 5 and no anticipation, this gives 2 loops and
				// 2*12+5 = 29 tiles, so 1000/48*29 is about 604.2 at the default speed.
				int iLoops = (!bAnticipating) ? (i + 1) : (i + 2);
				int iTotalTiles = iLoops * (iLastTile + 1) + iTargetTile;
				fDuration = 1000f / this.fAnimationSpeed * (float)iTotalTiles;
				this.pSprites_Reels[i].QueueTileMapAnimation(fTime, this.iStartingTile, iTargetTile, this.fAnimationSpeed, iLoops, iLastTile, 0, PhantomSpriteInterpolationCurveTypes.NONE, 0f, 0f);
				// The special stop sound plays only while enough reels are left to still reach
				// three jackpot symbols. With 3 reels, reel 0 always qualifies, reel 1 needs one
				// symbol so far and reel 2 needs two.
				if (this.pSprites_Reels.Length - i + iJackpotSymbolCount > 2 && this.IsJackpotSymbolTile(i, iTargetTile))
				{
					pSample_Stop = this.pSamples_JackpotReelStop[i];
				}
				if (pSample_Stop != null)
				{
					this.pSprites_Reels[i].QueuePlaySound(fTime + fDuration, pSample_Stop, false);
				}
				if (this.IsJackpotSymbolTile(i, iTargetTile))
				{
					iJackpotSymbolCount++;
				}
				// The anticipation sound is stopped when the last reel lands. It is started below
				// when a reel that is not the last one brings the jackpot symbol count above 1.
				if (i == this.pSprites_Reels.Length - 1 && this.pSample_Anticipation != null)
				{
					this.pSprites_Reels[i].QueueStopSound(fTime + fDuration, this.pSample_Anticipation, false);
				}
				if (iJackpotSymbolCount > 1 && i != this.pSprites_Reels.Length - 1)
				{
					if (this.pSample_Anticipation != null)
					{
						this.pSprites_Reels[i].QueuePlaySound(fTime + fDuration, this.pSample_Anticipation, false);
					}
					bAnticipating = true;
				}
				// The jackpot flag is set only when a jackpot sample is assigned. Without one,
				// three symbols leave GetWasJackpotTriggered false.
				if (iJackpotSymbolCount == 3 && this.pSample_Jackpot != null)
				{
					this.pSprites_Reels[i].QueuePlaySound(fTime + fDuration, this.pSample_Jackpot, false);
					this.bWasJackpotTriggered = true;
				}
			}
			if (this.pSample_Spin != null)
			{
				this.pSprite_DummyTimer.QueueStopSound(fTime + fDuration, this.pSample_Spin, false);
			}
			return fDuration;
		}

		/// <summary>
		/// Each reel has its own list of jackpot tiles, indexed by reel ID, so SetJackpotTiles must
		/// provide one list per reel.
		/// </summary>
		protected virtual bool IsJackpotSymbolTile(int iReelID, int iTile)
		{
			for (int i = 0; i < this.iJackpotTiles[iReelID].Size(); i++)
			{
				if (this.iJackpotTiles[iReelID].At(i) == iTile)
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

		/// <summary>
		/// Returns 0 so that fading in the meter and font does not push back the count-up that
		/// follows.
		/// </summary>
		protected virtual float FadeInMeterAndFont(float fStartTime)
		{
			this.pSprite_WinMeter.QueueFade(fStartTime, 0f, 1f, 0f);
			this.pSprite_WinFont.QueueFade(fStartTime, 0f, 1f, 0f);
			return 0f;
		}

		/// <summary>
		/// The math model's pay for the current stops is multiplied by the total bet stored in
		/// SetupMathVars.
		/// </summary>
		public virtual long GetWinAmount()
		{
			return this.mathModel.GetPayForReelStops(this.iSetID, this.iReelStops) * this.lTotalBet;
		}

		public virtual void SetBangupFadeDuration(float fFadeInDuration, float fFadeOutDuration)
		{
			this.fBangupFadeInDuration = fFadeInDuration;
			this.fBangupFadeOutDuration = fFadeOutDuration;
		}

		/// <summary>
		/// The celebrations and the win meter count up the same amount over the same span. The
		/// looping bangup sound fades in at the start. At the end it fades out while the stinger
		/// plays. The return value equals fCountupDuration.
		/// </summary>
		public virtual float CountupWin(float fStartTime, float fCountupDuration, HydraSlotCelebrations pCelebrations)
		{
			float fTime = fStartTime;
			pCelebrations.DoPrePayCountup(this.GetWinAmount(), fCountupDuration, fTime);
			this.cAccum_WinAmount.Add(this.GetWinAmount(), fCountupDuration, fTime);
			if (this.pSample_Bangup != null)
			{
				this.pSprite_DummyTimer.QueueFadeInSound(fTime, this.fBangupFadeInDuration, this.pSample_Bangup, true, 100);
			}
			fTime += this.FadeInMeterAndFont(fTime);
			fTime += fCountupDuration;
			if (this.pSample_Bangup != null)
			{
				this.pSprite_DummyTimer.QueueFadeOutSound(fTime, this.fBangupFadeOutDuration, this.pSample_Bangup, false);
				if (this.pSample_Stinger != null)
				{
					this.pSprite_DummyTimer.QueuePlaySound(fTime, this.pSample_Stinger, false);
				}
			}
			return fTime - fStartTime;
		}

		/// <summary>
		/// Every queue is cleared before the fade-outs are queued, so pending spins, flashes or
		/// sounds cannot play after the round ends. SetIsVisible then also resets the reels to the
		/// starting tile.
		/// </summary>
		public virtual void TurnOffEverything(float fStartTime)
		{
			this.pSprite_DummyTimer.ClearActionsQueue();
			for (int i = 0; i < this.pSprites_Reels.Length; i++)
			{
				this.pSprites_Reels[i].ClearActionsQueue();
				this.pSprites_Reels[i].QueueFade(fStartTime, 1f, 0f, 0f);
			}
			this.pSprite_Payline.ClearActionsQueue();
			this.pSprite_Payline.QueueFade(fStartTime, 1f, 0f, 0f);
			this.pSprite_WinMeter.ClearActionsQueue();
			this.pSprite_WinMeter.QueueFade(fStartTime, 1f, 0f, 0f);
			this.pSprite_WinFont.ClearActionsQueue();
			this.pSprite_WinFont.QueueFade(fStartTime, 1f, 0f, 0f);
			this.SetIsActive(false);
			this.SetIsVisible(fStartTime, false);
			this.SetWillBeActive(false);
		}

		/// <summary>
		/// The payline, meter and font are placed again each frame from the reel point and their
		/// offsets, so moving pPoint_Reels carries them along.
		/// </summary>
		public virtual void Update(long lBetPerLine)
		{
			this.pSprite_DummyTimer.Update();
			this.cAccum_WinAmount.Update(SlotMachineDenominations.PENNY, false, lBetPerLine);
			for (int i = 0; i < this.pSprites_Reels.Length; i++)
			{
				this.pSprites_Reels[i].Update();
			}
			this.pSprite_Payline.SetMidPosition(new PhantomPoint(this.pPoint_Reels.x + this.pRect_PaylineOffset.w, this.pPoint_Reels.y + this.pRect_PaylineOffset.h));
			this.pSprite_Payline.Update();
			this.pSprite_WinMeter.SetMidPosition(new PhantomPoint(this.pPoint_Reels.x + this.pRect_WinMeterOffset.w, this.pPoint_Reels.y + this.pRect_WinMeterOffset.h));
			this.pSprite_WinMeter.Update();
			this.pSprite_WinFont.SetMidPosition(new PhantomPoint(this.pPoint_Reels.x + this.pRect_WinFontOffset.w, this.pPoint_Reels.y + this.pRect_WinFontOffset.h));
			this.pSprite_WinFont.Update();
		}

		/// <summary>
		/// The payline, meter and font are drawn after the reels.
		/// </summary>
		public virtual void Draw()
		{
			for (int i = 0; i < this.pSprites_Reels.Length; i++)
			{
				this.pSprites_Reels[i].Draw();
			}
			this.pSprite_Payline.Draw();
			this.pSprite_WinMeter.Draw();
			this.pSprite_WinFont.Draw();
		}

		protected PhantomSprite[] pSprites_Reels;

		protected PhantomSprite pSprite_WinMeter;

		protected PhantomSprite pSprite_Payline;

		protected PhantomSprite pSprite_WinFont;

		/// <summary>
		/// Never drawn here. It only carries the timed spin and bangup sound actions, and it is
		/// updated each frame so they fire.
		/// </summary>
		protected PhantomSprite pSprite_DummyTimer = new PhantomSprite();

		protected CreditAccumulator cAccum_WinAmount;

		protected PhantomMathModel mathModel;

		/// <summary>
		/// One stop per reel, filled by SetupReelStops.
		/// </summary>
		protected int[] iReelStops;

		/// <summary>
		/// Maps a reel stop index to the tile shown for it.
		/// </summary>
		protected int[] iCorrespondingTilesForReelStops;

		protected PhantomArrayList<int>[] iJackpotTiles;

		protected long lTotalBet;

		protected int iStartingTile;

		protected int iMatchingStop;

		protected PhantomPoint pPoint_Reels;

		protected PhantomRect pRect_WinMeterOffset;

		protected PhantomRect pRect_WinFontOffset;

		protected PhantomRect pRect_PaylineOffset;

		protected SlotSymbolPosition pSymbolPosition;

		protected bool bIsVisible;

		protected bool bWillBeActive;

		protected bool bIsActive;

		protected bool bWasJackpotTriggered;

		protected PhantomSample[] pSamples_JackpotReelStop;

		protected PhantomSample pSample_Bangup;

		protected PhantomSample pSample_Stinger;

		protected PhantomSample pSample_Spin;

		protected PhantomSample pSample_ReelStop;

		protected PhantomSample pSample_Jackpot;

		protected PhantomSample pSample_Anticipation;

		protected float fAnimationSpeed = 48f;

		protected float fBangupFadeInDuration = 150f;

		protected float fBangupFadeOutDuration = 150f;

		/// <summary>
		/// Set ID passed to the math model, -1 until SetSetID is called.
		/// </summary>
		protected int iSetID = -1;

		protected int iNumOfFlashes = 4;

		protected bool bIsCheatingReels;

		/// <summary>
		/// Reel chosen for cheat input. -1 means none, and HandleCheatInput does nothing.
		/// </summary>
		protected int iReelToCheat = -1;

		protected bool bUseCheatReelStops;
	}
}
