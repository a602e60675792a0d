/*
 * Runs a wheel-spin bonus round as a five-phase state machine, advanced by repeated
 * UpdateBonusRoundLogic calls, while UpdateBonusRoundGraphics and DrawBonusRoundGraphics tick and
 * draw every sprite. The constructor builds the wheel and allocates the chase-light sprites. The
 * Add methods load textures, fonts and samples. InitializeBonus followed by ActivateBonusRound
 * then arms one round with its target wedge, win amount and prize value. pSprite_Timer acts as a
 * shared timeline: sounds and dummy actions are queued on it at absolute millisecond times, and
 * phases advance when its queue empties. With insta spins enabled, the animation and sound steps
 * are skipped and the phases advance without them.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.CashSpin 
{
	using UnityEngine;

	public class CashSpinWheelBonus
	{
		/// <summary>
		/// The wheel that spins to the target wedge; its control sprite carries the wheel texture,
		/// and every graphics update copies its rotation to the center sprite.
		/// </summary>
		protected HydraWheel pCashSpinWheel;
		/// <summary>
		/// Wedge ID the wheel should stop on, set per round by ActivateBonusRound and passed to
		/// SpinToWedgeID.
		/// </summary>
		protected int iWheelWedgeStop;
		/// <summary>
		/// Current phase: 0 waits for the intro, 1 waits for a click, 2 spins, 3 counts up the win
		/// and queues the outro, and 4 means finished, which GetIsBonusReadyToEnd reports.
		/// </summary>
		protected int iBonusState = 0;
		/// <summary>
		/// Prize value from ActivateBonusRound; 2500 and 50 select the jackpot sounds, and 0 delays
		/// the outro voice-over.
		/// </summary>
		protected int iSelectedPrize;
		
		protected PhantomSprite pSprite_WheelBonus_WheelCenter = new PhantomSprite();
		protected PhantomSprite pSprite_WheelBonus_Background = new PhantomSprite();
		protected PhantomSprite pSprite_WheelBonus_WhiteFlash = new PhantomSprite();
		protected PhantomSprite pSprite_WheelBonus_WheelPointer = new PhantomSprite();
		/// <summary>
		/// Eighteen chase lights; CreateChaseLightSprites indexes the midpoint rects over this same
		/// range, so those rects need at least this many entries.
		/// </summary>
		protected PhantomSprite[] pSprites_WheelBonus_ChaseLights = new PhantomSprite[18];
		protected PhantomSprite pSprite_WheelBonus_WinMeterBG;
		protected PhantomSprite pSprite_WheelBonus_Countup;
		protected PhantomSprite pSprite_WheelBonus_WinningWedgeHighlighter;
		/// <summary>
		/// Invisible timeline sprite: the sounds and dummy actions queued on it decide when the
		/// state machine may move on, and the win accumulator is bound to it.
		/// </summary>
		protected PhantomSprite pSprite_Timer;
		protected PhantomSprite pSprite_SpinLightTimer;
		protected PhantomSprite pSprite_WheelPointerTimer;
		protected PhantomRect[] pRects_SpinLightMids;
		protected PhantomSprite pSprite_TouchToStart;
		
		protected CreditAccumulator m_Accumulator_WinAmount;
		protected int iCurrentSpinLightPosition = -1;
		/// <summary>
		/// Length of one chase-light animation cycle in milliseconds, derived in
		/// AddWheelPointerAndLightAnimBonusRound.
		/// </summary>
		protected float fSpinLightAnimDuration = 0;
		/// <summary>
		/// Win amount in pennies, since the countup formats the accumulated value with a
		/// pennies-to-money conversion.
		/// </summary>
		protected long lWinAmountFromSpin = 0;
		protected long m_iBetPerLine = 0;
		
		/// <summary>
		/// Set once the outro has been queued in phase 3, so it is queued only once and the next
		/// empty timeline moves the machine to phase 4.
		/// </summary>
		protected bool bReadyToEndBonus = false;
		/// <summary>
		/// Raises the winner threshold from the total bet to twice the total bet, and picks the
		/// "more free games" voice-over instead of the first one.
		/// </summary>
		protected bool bDoingFreeSpinsBeforeWheel = false;
		
		protected float fCountupDuration;
		
		protected float fWheelPointerMaxRotation;
		protected float fWheelPointerLowRotation;
		protected float fWheelPointerChangeMax;
		protected long lTotalBetAmount;
		/// <summary>
		/// Direction of the pointer swing during the spin; true adds 15 per update, false subtracts
		/// 15.
		/// </summary>
		protected bool bWheelPointerAdd = false;
		
		protected PhantomSample pSample_Intro_VO;
		protected PhantomSample pSample_ClickAndSpin_VO;
		protected PhantomSample pSample_MoreFreeGames_VO;
		protected PhantomSample pSample_WaitToClick_Music;
		protected PhantomSample pSample_Bangup_Music;
		protected PhantomSample pSample_MotorDown2_SFX;
		protected PhantomSample pSample_WheelClickFast_SFX;
		protected PhantomSample pSample_JackpotMajor_VO;
		protected PhantomSample pSample_JackpotMinor_VO;
		protected PhantomSample pSample_JackpotCelebration_Music;
		protected PhantomSample pSample_FreeGames_VO;
		protected PhantomSample pSample_Outro_VO;
		protected PhantomSample pSample_Winner_VO;
		
		protected bool bInstaSpinsEnabled;
		
		/// <summary>
		/// bInstaSpinsEnabled is assigned before CreateWheel because CreateWheel reads it to choose
		/// the wheel's control values. The virtual CreateWheel and InitializeArrays run here, so
		/// any override runs before a derived class's constructor body.
		/// </summary>
		public CashSpinWheelBonus(PhantomTexture pTexture_WheelTexture, int iNumberOfWedgesInWheel, PhantomRect pRect_WheelMidPos, bool bInstaSpinsEnabledInput)
		{
			pSprite_WheelBonus_WinMeterBG = new PhantomSprite();
			pSprite_WheelBonus_Countup = new PhantomSprite();
			pSprite_TouchToStart = new PhantomSprite();
			pSprite_WheelBonus_WinningWedgeHighlighter = new PhantomSprite();
			pSprite_Timer = new PhantomSprite();
			pSprite_SpinLightTimer = new PhantomSprite();
			pSprite_WheelPointerTimer = new PhantomSprite();
			
			// The accumulator is bound to pSprite_Timer, the same timeline the logic queues its
			// sounds on.
			m_Accumulator_WinAmount = new CreditAccumulator(pSprite_Timer);
			
			bReadyToEndBonus = false;
			
			bDoingFreeSpinsBeforeWheel = false;
			
			iCurrentSpinLightPosition = -1;
			fSpinLightAnimDuration = 0;
			lWinAmountFromSpin = 0;
			m_iBetPerLine = 0;
			
			bInstaSpinsEnabled = bInstaSpinsEnabledInput;
			
			fWheelPointerLowRotation = 0;
			fWheelPointerMaxRotation = -40;
			fWheelPointerChangeMax = 15;			
			
			CreateWheel(pTexture_WheelTexture, iNumberOfWedgesInWheel, pRect_WheelMidPos);
			
			InitializeArrays();
		}
		
		/// <summary>
		/// Allocates every chase-light sprite; CreateChaseLightSprites fills them later, so this
		/// has to run first, as the constructor ensures.
		/// </summary>
		protected virtual void InitializeArrays() 
		{
			//Initialize the chaselights
			for (int i = 0; i < pSprites_WheelBonus_ChaseLights.Length; i++) 
			{
				pSprites_WheelBonus_ChaseLights[i] = new PhantomSprite();
			}
		}
		
		/// <summary>
		/// Each Add method creates its sprite at the center of the given rect with fade level 0, so
		/// nothing shows until PerformWheelIntro queues the fade-ins.
		/// </summary>
		public virtual void AddBackgroundToBonusRound(PhantomTexture pTexture_Background, PhantomRect pRect_MidPos)
		{
			pSprite_WheelBonus_Background.CreateFromPhantomTexture(pTexture_Background);
			pSprite_WheelBonus_Background.SetMidPosition(pRect_MidPos.Center());
			pSprite_WheelBonus_Background.SetFadeLevel(0);
		}
		
		public virtual void AddWhiteFlashGraphicToBonusRound(PhantomTexture pTexture_WhiteFlash, PhantomRect pRect_MidPos)
		{
			pSprite_WheelBonus_WhiteFlash.CreateFromPhantomTexture(pTexture_WhiteFlash);
			pSprite_WheelBonus_WhiteFlash.SetMidPosition(pRect_MidPos.Center());
			pSprite_WheelBonus_WhiteFlash.SetFadeLevel(0);
			pSprite_WheelBonus_WhiteFlash.SetScale(15); //artist wanted the white flash to be big
		}
		
		public virtual void AddStationaryCircleToBonusRound(PhantomTexture pTexture_WheelCenter, PhantomRect pRect_MidPos)
		{
			pSprite_WheelBonus_WheelCenter.CreateFromPhantomTexture(pTexture_WheelCenter);
			pSprite_WheelBonus_WheelCenter.SetMidPosition(pRect_MidPos.Center());
			pSprite_WheelBonus_WheelCenter.SetFadeLevel(0);
		}
		
		/// <summary>
		/// Stores the midpoint rects before CreateChaseLightSprites runs, because that method reads
		/// them to place each light.
		/// </summary>
		public virtual void AddWheelPointerAndLightAnimBonusRound(PhantomTexture pTexture_Pointer, PhantomRect pRect_PointerMid, AnimatingTileMap pAnim_ChaseLights, PhantomRect[] pRect_ChaseLightMids)
		{
			pRects_SpinLightMids = pRect_ChaseLightMids;
			iCurrentSpinLightPosition = 0;
			// One cycle in ms from end frame and frame rate; for example, end frame 24 at 30
			// frames per second gives 1000 * 24 / 30 = 800 ms.
			fSpinLightAnimDuration = 1000.0f * (float)pAnim_ChaseLights.GetEndFrame() / pAnim_ChaseLights.GetFrameRate();
			
			pSprite_WheelBonus_WheelPointer.CreateFromPhantomTexture(pTexture_Pointer);
			pSprite_WheelBonus_WheelPointer.SetMidPosition(pRect_PointerMid.Center());
			pSprite_WheelBonus_WheelPointer.SetFadeLevel(0);
			
			CreateChaseLightSprites(pAnim_ChaseLights);
		}
		
		public virtual void AddWinMeterBackgroundAndFontToBonusRound(PhantomTexture pTexture_Background, PhantomRect pRect_BGMid, PhantomFont pFont_WinMeter, PhantomRect pRect_WinMeterRect)
		{
			pSprite_WheelBonus_WinMeterBG.CreateFromPhantomTexture(pTexture_Background);
			pSprite_WheelBonus_WinMeterBG.SetMidPosition(pRect_BGMid.Center());
			pSprite_WheelBonus_WinMeterBG.SetFadeLevel(0);
			
			// The win meter text starts empty and is drawn within the meter rect's width;
			// ActivateBonusRound later sets it to a zero amount.
			pSprite_WheelBonus_Countup.CreateFromText(string.Empty, pFont_WinMeter);
			pSprite_WheelBonus_Countup.SetMidPosition(pRect_WinMeterRect.Center());
			pSprite_WheelBonus_Countup.SetDrawWithinWidth(pRect_WinMeterRect.w);
			pSprite_WheelBonus_Countup.SetFadeLevel(0);
		}
		
		public virtual void AddWinningWedgeHighlighter(AnimatingTileMap pAnim_WedgeHighlighter, PhantomRect pRect_MidPos)
		{
			pSprite_WheelBonus_WinningWedgeHighlighter.CreateFromAnimatingTileMap(pAnim_WedgeHighlighter);
			pSprite_WheelBonus_WinningWedgeHighlighter.SetMidPosition(pRect_MidPos.Center());
			pSprite_WheelBonus_WinningWedgeHighlighter.SetFadeLevel(0);
		}
		
		public virtual void AddTouchToSpinGraphicToBonusRound(PhantomTexture pTexture, PhantomRect pRect_MidPos)
		{
			pSprite_TouchToStart.CreateFromPhantomTexture(pTexture);
			pSprite_TouchToStart.SetMidPosition(pRect_MidPos.Center());
			pSprite_TouchToStart.SetFadeLevel(0);
		}
		
		public virtual void AddVoiceOverSamplesToBonusRound(PhantomSample pSample_Intro, PhantomSample pSample_TouchAndSpin, PhantomSample pSample_FreeGames, PhantomSample pSample_MoreFreeGames, PhantomSample pSample_jpmajor, PhantomSample pSample_jpminor, PhantomSample pSample_Outro, PhantomSample pSample_Winner)
		{
			this.pSample_Intro_VO = pSample_Intro;
			this.pSample_ClickAndSpin_VO = pSample_TouchAndSpin;
			this.pSample_FreeGames_VO = pSample_FreeGames;
			this.pSample_MoreFreeGames_VO = pSample_MoreFreeGames;
			this.pSample_JackpotMajor_VO = pSample_jpmajor;
			this.pSample_JackpotMinor_VO = pSample_jpminor;
			this.pSample_Outro_VO = pSample_Outro;
			this.pSample_Winner_VO = pSample_Winner;
		}
		
		public virtual void AddMusicSamplesToBonusRound(PhantomSample pSample_Wait, PhantomSample pSample_Bangup, PhantomSample pSample_JackpotBangup)
		{
			pSample_WaitToClick_Music = pSample_Wait;
			pSample_Bangup_Music = pSample_Bangup;
			pSample_JackpotCelebration_Music = pSample_JackpotBangup;
		}
		
		public virtual void AddSFXSamplesToBonusRound(PhantomSample pSample_Motor, PhantomSample pSample_WheelClick)
		{			
			this.pSample_MotorDown2_SFX = pSample_Motor;
			this.pSample_WheelClickFast_SFX = pSample_WheelClick;
		}
		
		/// <summary>
		/// Each light is given a separate Clone of the tile map rather than the shared instance.
		/// </summary>
		protected virtual void CreateChaseLightSprites(AnimatingTileMap pAnim_ChaseLights)
		{
			for (int i = 0; i < pSprites_WheelBonus_ChaseLights.Length; i++)
			{
				pSprites_WheelBonus_ChaseLights[i].CreateFromAnimatingTileMap(pAnim_ChaseLights.Clone());
				pSprites_WheelBonus_ChaseLights[i].SetMidPosition(pRects_SpinLightMids[i].Center());
				pSprites_WheelBonus_ChaseLights[i].SetFadeLevel(0);
			}
		}

		/// <summary>
		/// Splits 360 degrees into equal wedges and adds them to a new HydraWheel in order, with
		/// wedge 0 straddling 0 degrees. Example with 10 wedges: each spans 36, and the start
		/// offset is 36 * 0.52 = 18.72. Wedge 0 runs from 341.28 to 377.28, which GetWedgeEnd wraps
		/// to 17.28. Wedge 1 runs from 17.28 to 53.28, and so on, until wedge 9 ends at 341.28
		/// again.
		/// </summary>
		protected virtual void CreateWheel(PhantomTexture pTexture, int iNumberOfWedges, PhantomRect pRect_MidPos) 
		{
			float fCurrentDegree;
			float fWedgeTotalDegree = (360f / iNumberOfWedges);
			float fWedgeWidth = fWedgeTotalDegree * 0.52f;
			float fWedgeEnd;
				
			//Attach wheel graphics to the wheel!
			PhantomSprite pSprite_WheelBonus_Wheel			= new PhantomSprite();
		    pSprite_WheelBonus_Wheel.CreateFromPhantomTexture(pTexture);
			pSprite_WheelBonus_Wheel.SetMidPosition(pRect_MidPos.Center());
			pSprite_WheelBonus_Wheel.SetFadeLevel(0);
			
			//Create the cash spin wheel itself
			pCashSpinWheel = new HydraWheel();
			pCashSpinWheel.AttachControlSprite(pSprite_WheelBonus_Wheel);
			
			// Insta spins pass 1.0 for all four control values instead of the normal set.
			if(!bInstaSpinsEnabled)
			{
				pCashSpinWheel.SetControlVariables(	500.0f,
													5250.0f, 
													500.0f, 
													360.0f); 	
			}
			else
			{
				pCashSpinWheel.SetControlVariables(	1.0f,
													1.0f, 
													1.0f, 
													1.0f);
			}
			
			//Setup the wheel wedges
			fCurrentDegree = 360.0f - fWedgeWidth; //start one wedge width back from the full circle
			
			for (int i = 0; i < iNumberOfWedges; i++)
			{
				//A wedge is some segment on the number line where a wedge pointer will stop. 
				fWedgeEnd = GetWedgeEnd(fCurrentDegree, fWedgeTotalDegree);
				
				pCashSpinWheel.AddWedge(new HydraWheelWedge(fCurrentDegree, fWedgeEnd, i, 0));
				
				//The end of this wedge is the same as the beginning of the next wedge.
				fCurrentDegree = fWedgeEnd;
			}
		}
		
		/// <summary>
		/// Call before each round: it returns the machine to phase 0 and clears the accumulated win
		/// and the end flag, otherwise a finished round stays in phase 4.
		/// </summary>
		public virtual void InitializeBonus()
		{
			iBonusState = 0;
			m_Accumulator_WinAmount.Reset();
			bReadyToEndBonus = false;
		}
		
		/// <summary>
		/// lWinAmountFromSpin is stored before GetCountupDuration runs, because that method divides
		/// it by the total bet. The countup text is reset to a zero amount and the intro is queued
		/// from fTime. The pointer swing then starts in the negative direction.
		/// </summary>
		public virtual void ActivateBonusRound(int iTargetWedgeStop, long lEndingWinAmount, int iPrizeVal, long iBetPerLine, long lTotalBet, bool bDoingFreeSpins, float fTime)
		{
			iWheelWedgeStop = iTargetWedgeStop;
			lWinAmountFromSpin = lEndingWinAmount;
			m_iBetPerLine = iBetPerLine;
			iSelectedPrize = iPrizeVal;
			bDoingFreeSpinsBeforeWheel = bDoingFreeSpins;
			
			lTotalBetAmount = lTotalBet;
			fCountupDuration = GetCountupDuration(lTotalBetAmount);
			pSprite_WheelBonus_Countup.SetText(PhantomUtil.GetAbbreviatedMoneyStringFromPennies(0, m_iBetPerLine >= 100, m_iBetPerLine < 100));

			PerformWheelIntro(fTime);
			
			bWheelPointerAdd = false;
		}
		
		/// <summary>
		/// In normal mode the white flash fades in over 250 ms, then every other sprite appears at
		/// once beneath it while the flash fades out over the next 250 ms. The intro voice-over
		/// starts at that moment. The dummy action at 60% of its length is what phase 0 waits for,
		/// so the click prompt starts before the voice-over ends. Insta mode queues nothing and
		/// leaves the sprites at fade level 0.
		/// </summary>
		protected virtual void PerformWheelIntro(float fTime)
		{
			if(bInstaSpinsEnabled)
			{ 
				return;
			}
			
			pSprite_WheelBonus_WhiteFlash.QueueFade(fTime, 0, 1, 250);
			fTime += 250;
			
			pSprite_WheelBonus_WheelPointer.QueueFade(fTime, 0,  1,  0);
			pSprite_WheelBonus_Countup.QueueFade(fTime, 0, 1,  0);
			pSprite_WheelBonus_WinMeterBG.QueueFade(fTime, 0, 1,  0);
			pSprite_WheelBonus_Background.QueueFade(fTime, 0, 1,  0);
			pSprite_WheelBonus_WheelCenter.QueueFade(fTime, 0, 1,  0);
			pCashSpinWheel.GetControlSprite().QueueFade(fTime, 0, 1,  0);
			pSprite_TouchToStart.QueueFade(fTime, 0, 1, 0);
			
			pSprite_WheelBonus_WhiteFlash.QueueFade(fTime, 1, 0, 250);
			
			pSprite_Timer.QueuePlaySound(fTime, pSample_Intro_VO, false);
			fTime += pSample_Intro_VO.GetSampleLength() * 0.6f;
			pSprite_Timer.QueueDummyAction(fTime, 10);
		}
		
		/// <summary>
		/// Mirrors the intro: the flash fades in over 250 ms, every bonus sprite is hidden at once
		/// at the flash's peak, and the flash then fades out over the following 250 ms.
		/// </summary>
		protected virtual float PerformWheelOutro(float fTime)
		{
			float debugStart = fTime;
			
			if(bInstaSpinsEnabled)
			{ 
				return debugStart;
			}
			
			pSprite_WheelBonus_WhiteFlash.QueueFade(fTime, 0, 1, 250);
			fTime += 250;

			pSprite_WheelBonus_WheelCenter.QueueFade(fTime, 1, 0,  0);
			pSprite_WheelBonus_WheelPointer.QueueFade(fTime, 1, 0,  0);
			pSprite_WheelBonus_Background.QueueFade(fTime, 1, 0,  0);
			pSprite_WheelBonus_Countup.QueueFade(fTime, 1, 0,  0);
			pSprite_WheelBonus_WinMeterBG.QueueFade(fTime, 1, 0,  0);
			pSprite_WheelBonus_Background.QueueFade(fTime, 1, 0,  0);
			pCashSpinWheel.GetControlSprite().QueueFade(fTime, 1, 0,  0);
			pSprite_WheelBonus_WinningWedgeHighlighter.QueueFade(fTime, 1, 0, 0);
			
			fTime += 250;
			pSprite_WheelBonus_WhiteFlash.QueueFade(fTime, 1, 0, 250);

			return fTime - debugStart - 250*2.0f; //return the duration since we started counting
		}

		/// <summary>
		/// Fades all lights in over 50 ms and starts them together, then queues a dummy action one
		/// cycle later on the spin-light timer, so UpdateSpinLights waits a full cycle before its
		/// first staggered pass.
		/// </summary>
		protected virtual void StartIdleAnimation(float fTime)
		{
			if(bInstaSpinsEnabled)
			{ 
				return;
			}
			
			iCurrentSpinLightPosition = 0;
			for (int i = 0; i < pSprites_WheelBonus_ChaseLights.Length; i++)
			{
				pSprites_WheelBonus_ChaseLights[i].QueueFade(fTime, 0, 1, 50);
				pSprites_WheelBonus_ChaseLights[i].QueueStartAnimation(fTime);
			}
			fTime += fSpinLightAnimDuration;
			pSprite_SpinLightTimer.QueueDummyAction(fTime, 10);
			
		}
		
		/// <summary>
		/// The queues are cleared first, so staggered fades that UpdateSpinLights queued earlier
		/// cannot turn lights back on after the stop.
		/// </summary>
		protected virtual void StopIdleAnimation(float fTime)
		{
			if(bInstaSpinsEnabled)
			{ 
				return;
			}
			
			for (int i = 0; i < pSprites_WheelBonus_ChaseLights.Length; i++)
			{
				pSprites_WheelBonus_ChaseLights[i].ClearActionsQueue();
				pSprites_WheelBonus_ChaseLights[i].QueueStopAnimation(fTime);
				pSprites_WheelBonus_ChaseLights[i].QueueFade(fTime, 1, 0, 50);
			}
		}

		/// <summary>
		/// Each time the spin-light timer empties, light i starts i * cycle / 8 after fTime and
		/// fades out one cycle after its own start. With an 800 ms cycle, light 17 starts 1700 ms
		/// in, and the next pass is allowed at 18 * 100 + 800 = 2600 ms.
		/// </summary>
		protected virtual void UpdateSpinLights(float fTime)
		{
			if (pSprite_SpinLightTimer.ActionsComplete() && !bInstaSpinsEnabled)
			{
				for (int i = 0; i < pSprites_WheelBonus_ChaseLights.Length; i++)
				{
					pSprites_WheelBonus_ChaseLights[i].QueueFade(fTime, 0, 1, 0);
					pSprites_WheelBonus_ChaseLights[i].QueueStartAnimation(fTime);
					pSprites_WheelBonus_ChaseLights[i].QueueFade(fTime + fSpinLightAnimDuration, 1, 0, 0);
					fTime += (fSpinLightAnimDuration / 8);
				}
				fTime += fSpinLightAnimDuration;
				pSprite_SpinLightTimer.QueueDummyAction(fTime, 10);
			}
		}
		
		/// <summary>
		/// Called once per logic update in phase 2, so the swing speed follows the update rate. The
		/// pointer steps by 15 and reverses at the limits, e.g. 0, -15, -30, -45, then -30, -15, 0,
		/// -15.
		/// </summary>
		protected virtual void RotateWheelPointer(float fTime)
		{
			if(bInstaSpinsEnabled)
			{ 
				return;
			}
			
			if(pSprite_WheelBonus_WheelPointer.GetRotation() <= -40)
			{
				bWheelPointerAdd = true;
				
			}
			else if(pSprite_WheelBonus_WheelPointer.GetRotation() >= 0)
			{
				bWheelPointerAdd = false;
			}												

			float distanceChanged;
			if(bWheelPointerAdd == true)
			{
				distanceChanged = 15;
			}
			else 
			{
				distanceChanged = -15;
			}			
												
			float targetVal = pSprite_WheelBonus_WheelPointer.GetRotation() + distanceChanged;
			pSprite_WheelBonus_WheelPointer.SetRotation(targetVal);
		}
		
		/// <summary>
		/// Builds one blink of the prompt: a 750 ms hold, a 250 ms fade-out, then a 250 ms fade
		/// back in.
		/// </summary>
		protected virtual void FlashTouchToStart(float fTime)
		{
			if (pSprite_TouchToStart.GetFadeLevel() == 1 && bInstaSpinsEnabled)
			{
				//Wait pause seconds and then flash
				fTime += 750;
				pSprite_TouchToStart.QueueFade(fTime, 1, 0, 250);
				fTime += 250;
				pSprite_TouchToStart.QueueFade(fTime, 0, 1, 250);
			}
		}
		
		/// <summary>
		/// Clears the queue so a pending blink cannot bring the prompt back, then fades out from
		/// the current level so a half-faded prompt does not jump to full first.
		/// </summary>
		protected virtual void StopTouchToStart(float fTime)
		{
			pSprite_TouchToStart.ClearActionsQueue();
			pSprite_TouchToStart.QueueFade(fTime, pSprite_TouchToStart.GetFadeLevel(), 0, 150);
		}
		
		/// <summary>
		/// totalBet must be nonzero, because the integer division runs before the insta check. The
		/// quotient truncates, and only the listed multiples get longer countups. For example, 1550
		/// over a bet of 100 gives 15 and 3500 ms, while 1200 over 100 gives 12 and falls to the
		/// 1500 ms default. Insta mode returns 1.
		/// </summary>
		protected float GetCountupDuration(long totalBet)
		{
			float duration = 0;
			long betMultiple = lWinAmountFromSpin / totalBet;
			
			if (bInstaSpinsEnabled)
			{ 
				return 1.0f; 
			}
			
			switch (betMultiple)
			{
			case 2:
				duration = 2000;
				break;
			case 5:
				duration = 2500;
				break;
			case 9:
				duration = 3000;
				break;
			case 15:
				duration = 3500;
				break;
			case 30:
				duration = 4000;
				break;
			case 50:
				duration = 7000;
				break;
			case 2500:
				duration = 10000;
				break;
			default:
				duration = 1500;
				break;
			}
			
			return duration;
		}
		
		public virtual void UpdateBonusRoundLogic()
		{
			// Every time scheduled below uses this single millisecond timestamp as its base.
			float fTime = PhantomUtil.PhantomGetTimeMS();
			
			//Stop all and Wait for the wheel to get ready for the user to click. 
			if (iBonusState == 0)
			{
				// The timeline holds the intro's dummy action, so in normal mode this waits until
				// about 60% of the intro voice-over has played.
				if (pSprite_Timer.ActionsComplete())
				{
					if(!bInstaSpinsEnabled)
					{ 
						StartIdleAnimation(fTime);
						pSample_ClickAndSpin_VO.Play();
						pSample_WaitToClick_Music.Loop();
					}
					
					iBonusState = 1;
				}
			}
			//State where user has to click in order to get the wheel to start spinning. 
			else if (iBonusState == 1)
			{
				UpdateSpinLights(fTime);
				FlashTouchToStart(fTime);
				
				// Insta mode spins without waiting for a click.
				if (PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled == true)
				{
					if(!bInstaSpinsEnabled)
					{ 
						StopTouchToStart(fTime);
						if (pSample_ClickAndSpin_VO.IsPlaying())
						{
							pSample_ClickAndSpin_VO.Stop();
						}
						if(pSample_Intro_VO.IsPlaying())
						{
							pSprite_Timer.QueueStopSound(fTime, pSample_Intro_VO, false);
						}
						pSample_WaitToClick_Music.Stop();
						pSample_WheelClickFast_SFX.Play();
						StopIdleAnimation(fTime);
					}
					
					pCashSpinWheel.SpinToWedgeID(iWheelWedgeStop, true);
					iBonusState = 2;
				}
			}
			//State where the wheel is currently spinning. 
			else if (iBonusState == 2)
			{
				RotateWheelPointer(fTime);
				
				// Insta mode does not wait for the wheel to report that it has stopped.
				if (pCashSpinWheel.IsStopped() || bInstaSpinsEnabled == true)
				{
					if(!bInstaSpinsEnabled)
					{ 
						pSample_WheelClickFast_SFX.Stop();
						
						//Animate the pointer back to rest when the wheel stops.
						pSprite_WheelBonus_WheelPointer.QueueRotation(fTime, 50, pSprite_WheelBonus_WheelPointer.GetRotation(), 0);
						
						//Highlight the winning wedge
						pSprite_WheelBonus_WinningWedgeHighlighter.QueueFade(fTime, 0, 1, 0);
						pSprite_WheelBonus_WinningWedgeHighlighter.QueueStartAnimation(fTime);
						
						// Later steps start 250 ms after the stop, so the highlight appears first.
						fTime += 250;
					}
					 
					//Count up the win text from 0 to the target amount. Do cute voice overs and sound effects if you win over total bet.
					//If you are doing free spins before, the threshold is twotimes total bet
					if ((!bDoingFreeSpinsBeforeWheel && lWinAmountFromSpin > lTotalBetAmount) || (bDoingFreeSpinsBeforeWheel && lWinAmountFromSpin > lTotalBetAmount*2)) 
					{
						if(!bInstaSpinsEnabled)
						{ 
							pSprite_Timer.QueuePlaySound(fTime, pSample_Winner_VO, false);
							fTime += pSample_Winner_VO.GetSampleLength() + 250; //we dont start the countup until the sample plays out + 250ms. 
						}
						// The countup begins only after the winner voice-over plus 250 ms. With a
						// total bet of 100, this branch is taken for a win of 150 outside free
						// spins, but needs a win over 200 after them.
						m_Accumulator_WinAmount.Add(lWinAmountFromSpin, fCountupDuration, fTime);
						
						if(!bInstaSpinsEnabled) {
							//Play special win sound for jackpots.
							if (iSelectedPrize == 2500)
							{
								// Prizes 2500 and 50 both loop the celebration music; only the
								// voice-over differs.
								pSprite_Timer.QueuePlaySound(fTime, pSample_JackpotCelebration_Music, true);
								pSprite_Timer.QueuePlaySound(fTime, pSample_JackpotMajor_VO, false);
							}
							else if (iSelectedPrize == 50)
							{
								pSprite_Timer.QueuePlaySound(fTime, pSample_JackpotCelebration_Music, true);
								pSprite_Timer.QueuePlaySound(fTime, pSample_JackpotMinor_VO, false);
							}
							else //not a jackpot, but a multiple.
							{
								// This music loops until phase 3 queues its stop.
								pSprite_Timer.QueuePlaySound(fTime, pSample_Bangup_Music, true);
							}
							
						}
					}
					else
					{
						// Wins at or below the threshold, including zero, start counting at once,
						// and the bangup music is stopped when the countup duration has elapsed.
						m_Accumulator_WinAmount.Add(lWinAmountFromSpin, fCountupDuration, fTime);
						if(!bInstaSpinsEnabled)
						{ 
							pSprite_Timer.QueuePlaySound(fTime, pSample_Bangup_Music, true);
							pSprite_Timer.QueueStopSound(fTime+fCountupDuration, pSample_Bangup_Music, false);

							if(bDoingFreeSpinsBeforeWheel == false)
							{
								// The voice-over length plus 500 ms extends the timeline, which
								// phase 3 waits on when the win is zero.
								pSprite_Timer.QueuePlaySound(fTime, pSample_FreeGames_VO, false);
								fTime += pSample_FreeGames_VO.GetSampleLength();
							}
							else 
							{
								pSprite_Timer.QueuePlaySound(fTime, pSample_MoreFreeGames_VO, false);
								fTime += pSample_MoreFreeGames_VO.GetSampleLength();
							}
							fTime += 500;
						}
					}
					// This dummy action marks the end of the phase's timeline for phase 3's
					// checks.
					pSprite_Timer.QueueDummyAction(fTime, 10);
			
					iBonusState = 3;
				}
			}
			//State where the win amount bounces up to it's target level. Only done on wins > 0. 
			else if (iBonusState == 3)
			{				
				// Advances the countup on each logic update and shows the new value.
				m_Accumulator_WinAmount.Update();
				UpdateCountupSprite();
				
				//Our countup is done, play cute little vo and finish this state. If we won nothing though, do the same without counting up.
				if ((!m_Accumulator_WinAmount.IsAdjusting() && !bReadyToEndBonus) || (lWinAmountFromSpin == 0 && !bReadyToEndBonus && pSprite_Timer.ActionsComplete()))
				{
					// Reached when the countup has finished, or, for a zero win, once the timeline
					// is empty; bReadyToEndBonus keeps this branch from running twice.
					if(!bInstaSpinsEnabled)
					{ 
						pSprite_Timer.QueueStopSound(fTime, pSample_JackpotCelebration_Music, false);
						pSprite_Timer.QueueStopSound(fTime, pSample_Bangup_Music, false);
						
						if (iSelectedPrize == 0)
						{
							// With prize 0 the outro voice-over is delayed by half its length,
							// while other prizes start it at once; both then wait half its length
							// before the visual outro.
							fTime += pSample_Outro_VO.GetSampleLength() * 0.5f;
							pSprite_Timer.QueuePlaySound(fTime, pSample_Outro_VO, false);
							fTime += pSample_Outro_VO.GetSampleLength() * 0.5f;
							
							fTime += this.PerformWheelOutro (fTime);
						}
						else
						{
							pSprite_Timer.QueuePlaySound(fTime, pSample_Outro_VO, false);
							fTime += pSample_Outro_VO.GetSampleLength() * 0.5f;
							
							fTime +=  this.PerformWheelOutro (fTime);
						}
					}
					
					// Phase 4 begins only after this dummy action completes.
					pSprite_Timer.QueueDummyAction(fTime, 10);
							
					bReadyToEndBonus = true;
				}
				else if (pSprite_Timer.ActionsComplete() && bReadyToEndBonus)
				{
					if(!bInstaSpinsEnabled)
					{ 
						// The outro voice-over fades out over 50 ms as the round ends.
						pSprite_Timer.QueueFadeOutSound(fTime, 50, pSample_Outro_VO, false);
					}
					
					iBonusState = 4;
				}
			}
			//State where all the objects fade out.
			else if (iBonusState == 4)
			{
				if(!bInstaSpinsEnabled)
				{ 
					// Runs on every call while in phase 4, stopping both looping tracks each time.
					pSample_JackpotCelebration_Music.Stop();
					pSample_Bangup_Music.Stop();
				}
			}
		}
		
		protected virtual void UpdateCountupSprite()
		{
			long currentValue = m_Accumulator_WinAmount.GetCurrentValue();
			
			// Zero is skipped, so the zero text set by ActivateBonusRound stays until the count
			// moves.
			if (currentValue > 0)
			{
				pSprite_WheelBonus_Countup.SetText(HydraUtil.GetMoneyStringFromPennies(currentValue, true, m_iBetPerLine >= 100, true));
			}
		}
		
		/// <summary>
		/// True once phase 4 is reached.
		/// </summary>
		public virtual bool GetIsBonusReadyToEnd()
		{
			return (iBonusState == 4) ? true : false;
		}
		
		//use this function to update the graphics for the bonus round.
		//This doesnt desync, so it can be called independently by the slot's graphic timer
		public virtual void UpdateBonusRoundGraphics()
		{
			pSprite_Timer.Update();
			pSprite_SpinLightTimer.Update();
			pSprite_WheelPointerTimer.Update();
			
			pSprite_WheelBonus_Background.Update();
			// The center sprite copies the wheel's rotation so it turns with the wheel.
			pSprite_WheelBonus_WheelCenter.SetRotation(pCashSpinWheel.GetControlSprite().GetRotation());
			pSprite_WheelBonus_WheelCenter.Update();
			pSprite_WheelBonus_WhiteFlash.Update();
			
			
			for (int i = 0; i < pSprites_WheelBonus_ChaseLights.Length; i++)
			{
				pSprites_WheelBonus_ChaseLights[i].Update();
			}
			
			pSprite_WheelBonus_WinMeterBG.Update();
			pSprite_WheelBonus_Countup.Update();
			
			pSprite_WheelBonus_WheelPointer.Update();
			pSprite_WheelBonus_WinningWedgeHighlighter.Update();
			pSprite_TouchToStart.Update();

			pCashSpinWheel.Update();
		}
		
		//use this function to draw the graphics for the free spin bonus.
		public virtual void DrawBonusRoundGraphics()
		{	
			// Drawn back to front: background, lights, meter, wheel and center, pointer and
			// highlight, prompt, and the white flash last so it covers everything during the intro
			// and outro.
			pSprite_WheelBonus_Background.Draw();
			
			for (int i = 0; i < pSprites_WheelBonus_ChaseLights.Length; i++)
			{
				pSprites_WheelBonus_ChaseLights[i].Draw();
			}
				
			pSprite_WheelBonus_WinMeterBG.Draw();
			pSprite_WheelBonus_Countup.Draw();
			
			pCashSpinWheel.Draw();
			pSprite_WheelBonus_WheelCenter.Draw();
			
			pSprite_WheelBonus_WheelPointer.Draw();
			pSprite_WheelBonus_WinningWedgeHighlighter.Draw();
			pSprite_TouchToStart.Draw();
			
			pSprite_WheelBonus_WhiteFlash.Draw();
		}
		
		/// <summary>
		/// Wraps ends past 360 back into range; an end of exactly 360 stays 360.
		/// </summary>
		private float GetWedgeEnd(float fStart, float fWidth)
		{
			float fEnd = fStart + fWidth;
			if (fEnd > 360.0f)
			{
				fEnd -= 360.0f;
			}
			return fEnd;
		}
	}
}
