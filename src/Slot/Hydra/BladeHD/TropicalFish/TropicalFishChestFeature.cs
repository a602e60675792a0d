using System;
using System.Collections.Generic;
using UnityEngine;
namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.TropicalFish
{
	//Handles all of the graphics and logic of the chest feature. Based prototype of said feature.
	public class TropicalFishChestFeature 
	{
		#region Constructors
		/// <summary>
		/// Registers the timers once and keeps their IDs; the timers only start later, in
		/// InitBonus, Evaluate, UpdateBonus and AdvanceStateFromEvaluate.
		/// </summary>
		public TropicalFishChestFeature (HydraReelSet pSet, TropicalFishAssetMap pAMap, TropicalFishMathModel pMath, Action<long> winAddFunc, bool bInstaSpinning)
		{
			this.winningsAdder = winAddFunc;
			pReelSet = pSet;
			pAssetMap = pAMap;
			pMathModel = pMath;
			bInstaSpinsEnabled= bInstaSpinning;

			this.AddSlotEventListeners();
			this.CreateBonus();
	

			iStateAdvanceTimerID = HydraTime.InitializeTimer(-1, AdvanceState);
			iFadeReelSetTimerID = HydraTime.InitializeTimer(-1, this.SwapGraphics);
			iEvaluateTimerID = HydraTime.InitializeTimer(-1, Evaluate);
			iRotateProgressivesTimerID = HydraTime.InitializeTimer(iRotateProgressivesTimerID, RotateProgressives);
			iAdvanceFromEvaluateTimerID = HydraTime.InitializeTimer(-1, AdvanceStateFromEvaluate);
			iAdvanceStateToEndTimerID = HydraTime.InitializeTimer(-1, AdvanceStateToEnd);
			
			// One flag per reel. The grid has 16 reels, four per row, and each reel counts as one
			// position.
			bArray_LockedSymbolPositions = new bool[16];
			
			for (int i = 0; i < bArray_LockedSymbolPositions.Length; i++) 
			{
				bArray_LockedSymbolPositions[i] = false;
			}


			pSpriteList_LockedSymbols = new List<PhantomSprite>();
			list_CheatRects_Top = new List<PhantomRect>();
			list_CheatRects_Bot = new List<PhantomRect>();
			pSet.m_bInstaSpinsEnabled = bInstaSpinsEnabled;
			pSprite_ProgSoundController= new PhantomSprite();
		}
		#endregion

		#region Properties
		//True if the spins should be paused.
		public bool PauseSpins
		{
			get{ return bPauseSpins; }
			set{ bPauseSpins = value; }
		}
		public PhantomSprite Sprite_ScreenDarkener
		{
			get{ return pSprite_ScreenDarkener; }
			set{ pSprite_ScreenDarkener = value; }
		}
		#endregion

		#region PrivateVariables
		//States used in the chest feature.
		private const int STATE_INIT = 					0;
		private const int STATE_PERFORMING_INTRO = 		1;
		private const int STATE_WAIT_TO_CLICK = 		2;
		private const int STATE_SPINNING = 				3;
		private const int STATE_EVALUATING = 			4;
		private const int STATE_BEGIN_SPIN = 			5;
		private const int STATE_END = 					6;

		//Milestone of the amount of time that has to pass in order to stop a reel when skill stopping.
		private const float SKILL_STOP_DELAY = 50.0f;
		//Milestone values of the amount of time the reels have to spin.
		private const float DEFAULT_TIME_TO_STOP_REELS = 1250.0f;
		private const float ADDITIONAL_TIME_TO_STOP_REELS = 500.0f;

		//Time between chest intro and when you can select
		private const float TIME_INTRO_DELAY = 3000.0f;

		//Tally ID used for the jackpot awarded when all positions are locked.
		private const int ALL_LOCK_JACKPOT_ID = 1;
		int iState=STATE_INIT;

		//Amount of spins left for the chest feature.
		private int iNumChestSpins=0;
		
		//List of PhantomSprites that need to be rendered.
		private PhantomSprite pSprite_ReelFrame;
		private PhantomSprite pSprite_ChestFont;
		private List<PhantomSprite>	pSpriteList_ProgBGs_CycleOne;
		private List<PhantomSprite>	pSpriteList_ProgBGs_CycleTwo;
		private List<PhantomSprite>	pSpriteList_ProgFonts_CycleOne;
		private List<PhantomSprite>	pSpriteList_ProgFonts_CycleTwo;
		private List<PhantomSprite> pSpriteList_SwimmingFishes;
		private List<PhantomSprite>	pSpriteList_CreditValues;
		private List<PhantomSprite> list_TallyScreens;
		private List<PhantomSprite> list_JackpotsSprites;
		private PhantomSprite 		pSprite_ScreenDarkener;
		private PhantomSprite pSprite_TransitionParticle;
		private PhantomSprite pSprite_TouchToStart;
		private PhantomSprite pSprite_Unlocked;
		private List<PhantomSprite> pSpriteList_UpdateRender;
		private List<PhantomSprite> pSpriteList_PlusBubbles;
		
		//Used to delay the intial feature start.
		PhantomSprite pSprite_SoundController;
		PhantomSprite pSprite_TallyScreen;
		PhantomSprite pSprite_CounterBG;
		PhantomSprite pSprite_ProgSoundController;
		
		//Used to handle cheat detection.
		private List<PhantomRect> list_CheatRects_Top;
		private List<PhantomRect> list_CheatRects_Bot;

		// The reelset for the feature
		private HydraReelSet pReelSet;
		// The asset map that holds all the feature assets.
		private TropicalFishAssetMap pAssetMap;
		// The math model for the game.
		private TropicalFishMathModel pMathModel;
		
		//Current bet per line.
		private long lBetPerLine=1;

		//Total feature winnings.
		private long lWinnings=0;

		// Timers for transitioning between states
		private int iStateAdvanceTimerID;
		private int iFadeReelSetTimerID;
		private int iEvaluateTimerID;
		private int iAdvanceStateToEndTimerID;
		private int iAdvanceFromEvaluateTimerID;
		private int iRotateProgressivesTimerID=-1;
		
		//Amount of locked symbols.
		private int iLockSymbolCount;

		//Callback to fade in and out the primary game reels.
		Action<bool> fadePrimaryGameReels;
		
		//True if the feature graphics and reelset are active.
		private bool bIsActive = false;
		
		//Used to determine if a symbol was already locked.
		private bool[] bArray_LockedSymbolPositions;
		
		//True if the reels are currently skill stopping.
		private bool bSkillStopping;
		
		//List containing sprites explaining what isn't the chest to the user.
		private List<PhantomSprite> pSpriteList_LockedSymbols;

		//List used to store the amount of tallys required to play.
		List<int> list_NeededTallyIDs;

		//List of locked symbol points used to place the tally on the correct locked symbol.
		List<PhantomPoint> list_SymbolMidPoints;
		
		//Amount of spins remaining on the current chest spin.
		private int iNumberOfSpins;

		//True if insta spins are enabled.
		private bool bInstaSpinsEnabled=false;

		//True if spins are being paused.
		bool bPauseSpins=false;

		//Action to add winnings to the global win counter.
		Action<long> winningsAdder;


		#endregion

		#region PrivateFunctions
		//Creates the feature sprites
		private void CreateBonus()
		{
			
			pSprite_SoundController = new PhantomSprite();
			pSpriteList_PlusBubbles=new List<PhantomSprite>();
			list_NeededTallyIDs = new List<int>();
			list_SymbolMidPoints = new List<PhantomPoint>();
			list_TallyScreens = new List<PhantomSprite> ();
			list_JackpotsSprites = new List<PhantomSprite>();
			pSpriteList_SwimmingFishes = new List<PhantomSprite> ();
			pSpriteList_CreditValues = new List<PhantomSprite>();
			pSpriteList_UpdateRender=new List<PhantomSprite>();

			list_JackpotsSprites.Clear();

			pSprite_ReelFrame = pAssetMap.GetReelFrameForChest();
			pSpriteList_ProgBGs_CycleOne=pAssetMap.GetProgressiveBackgrounds(1);
			pSpriteList_ProgBGs_CycleTwo=pAssetMap.GetProgressiveBackgrounds(4);
			pSpriteList_ProgFonts_CycleOne=pAssetMap.GetProgressiveFonts(true);
			pSpriteList_ProgFonts_CycleTwo=pAssetMap.GetProgressiveFonts(false);
			pSprite_TransitionParticle=pAssetMap.GetTransitionParticleSprite();
			pSprite_TouchToStart=pAssetMap.GetTouchToStart();
			pSprite_Unlocked=pAssetMap.GetChestUnlockedSprite();
			pSprite_TallyScreen=pAssetMap.GetTallyScreenForChest();
			pSprite_ChestFont=pAssetMap.GetChestChestJackpotFont();
			pSprite_CounterBG=pAssetMap.GetBonusCounterBGSprite();
			
		}
		//Stops current reel spinning.
		private void StopReels()
		{
			for (int i = 0; i < pReelSet.GetNumberOfReels(); i++) 
			{
				// Integer division staggers the stops by row. Reels 0-3 stop at 0 ms, reels 4-7 at
				// 50 ms, reels 8-11 at 100 ms and reels 12-15 at 150 ms.
				pReelSet.StopReel(i, (SKILL_STOP_DELAY * (i/4)));
			}
		}

		//Spins reels, starts timers for the reels, and sets the state.
		private void SpinReels()
		{
			bSkillStopping = false;
			// Two counters run here. iNumberOfSpins is the on-screen counter that IncreaseSpins
			// sets back to 3. iNumChestSpins is the total budget from the math model, and locks
			// never refill it.
			iNumberOfSpins--;

			pSprite_ChestFont.QueueChangeText(HydraTime.Time, iNumberOfSpins.ToString());

			// The anticipation sound plays only on the spin that brings the on-screen counter to
			// zero.
			if(iNumberOfSpins == 0)
			{
				pSprite_SoundController.QueuePlaySound(HydraTime.Time, pAssetMap.GetLastChestSpinAnticipation());
			}
			iNumChestSpins--;
			
			pReelSet.SpinAllReels(-1, pMathModel);

			for (int i = 0, iNumReels = pReelSet.GetNumberOfReels(); i < iNumReels; i++) 
			{
				// Stop time for each reel. On a normal spin reel 5 stops at 1250 + 500 * (5/4) =
				// 1750 ms. On the last spin reel 5 stops at 7300 + 500 = 7800 ms. With insta spins
				// every reel stops after 1 ms.
				pReelSet.StopReel(i, bInstaSpinsEnabled? 1.0f : ((iNumberOfSpins == 0? 7300 : DEFAULT_TIME_TO_STOP_REELS) + (ADDITIONAL_TIME_TO_STOP_REELS * (i/4))));
			}
			
			pMathModel.ResetReelProbs(false);
			
			
			// UpdateBonus waits in this state for a skill stop or for all reels to finish.
			this.iState = STATE_SPINNING;
		}

		private void RotateProgressives()
		{
			// The first background of cycle one decides which cycle is showing now. The fonts are
			// checked on their own, so the backgrounds and the fonts each swap based on their own
			// fade levels.
			List<PhantomSprite>pCurrBGSpriteList = ((pSpriteList_ProgBGs_CycleOne[0].GetFadeLevel() > 0.0f)? pSpriteList_ProgBGs_CycleOne : pSpriteList_ProgBGs_CycleTwo);
			List<PhantomSprite>pNextBGSpriteList = ((pSpriteList_ProgBGs_CycleOne[0].GetFadeLevel() > 0.0f)? pSpriteList_ProgBGs_CycleTwo : pSpriteList_ProgBGs_CycleOne);
			List<PhantomSprite>pCurrFontSpriteList = ((pSpriteList_ProgFonts_CycleOne[0].GetFadeLevel() > 0.0f)? pSpriteList_ProgFonts_CycleOne : pSpriteList_ProgFonts_CycleTwo);
			List<PhantomSprite>pNextFontSpriteList = ((pSpriteList_ProgFonts_CycleOne[0].GetFadeLevel() > 0.0f)? pSpriteList_ProgFonts_CycleTwo : pSpriteList_ProgFonts_CycleOne);
			float fCurrTime = HydraTime.Time;

			// Each index starts its cross-fade 250 ms after the one before, so index 2 begins 500
			// ms after the call.
			for(int i = 0; i <pSpriteList_ProgBGs_CycleOne.Count; i++)
			{
				pCurrBGSpriteList[i].QueueFade(fCurrTime, pCurrBGSpriteList[i].GetFadeLevel(), 0.0f, 250.0f);
				pCurrFontSpriteList[i].QueueFade(fCurrTime, pCurrFontSpriteList[i].GetFadeLevel(), 0.0f, 250.0f);
				
				pNextBGSpriteList[i].QueueFade(fCurrTime, pNextBGSpriteList[i].GetFadeLevel(), 1.0f, 250.0f);
				pNextFontSpriteList[i].QueueFade(fCurrTime, pNextFontSpriteList[i].GetFadeLevel(), 1.0f, 250.0f);
				fCurrTime+= 250.0f;
			}
		}
		
		//Evaluates the symbols landed on in the reel set.
		private void Evaluate()
		{
			int iReelID;
			long lTempWinningCredits = this.lWinnings;
			HydraSymbol pSymbol;
			long lWinningCredits=0;
			bool bLockedNewSymbols= false;
			// This delay is in ms and grows as tally and extra-spin animations are queued. It sets
			// when the state moves on.
			float delay =  bInstaSpinsEnabled ?1:1500;
			
			//Check reel positions first for new symbols.
			for (iReelID = 0; iReelID < bArray_LockedSymbolPositions.Length; iReelID++) 
			{
				// Only the symbol in slot 1 of each reel counts as landed.
				pSymbol = this.pReelSet.GetReel(iReelID).slotSymbols[1];
				//Check if it is a symbol that hasn't yet been locked, has a credit value, and is not the chest.
				if(bArray_LockedSymbolPositions[iReelID]==false && pSymbol.GetIndex() != 25)
				{
					bLockedNewSymbols = true;
					bArray_LockedSymbolPositions[iReelID] = true;
					this.pReelSet.GetReel(iReelID).SetReelLocked(true);
					
					// Example: a symbol paying 5 at a bet per line of 2 adds 10.
					lWinningCredits = pMathModel.GetPayForChestSymbol(pSymbol.GetIndex())*lBetPerLine;
					DisplayOverlay(lWinningCredits, iReelID);
					this.lWinnings += lWinningCredits;
				}
			}
			
			// The count is rebuilt from the flags on every evaluation, not kept as a running
			// total.
			iLockSymbolCount = 0;
			
			for (iReelID = 0; iReelID < bArray_LockedSymbolPositions.Length; iReelID++) 
			{
				if(bArray_LockedSymbolPositions[iReelID])
				{
					iLockSymbolCount++;
				}
			}
			
			// All 16 positions are locked. The top jackpot is paid once, and tally ID 1 (the same
			// value as ALL_LOCK_JACKPOT_ID) is queued so its screen plays.
			if(iLockSymbolCount == 16)
			{
				this.lWinnings+= (pMathModel.GetChestJackpotValue()*lBetPerLine);
				list_NeededTallyIDs.Add(1);
			}
			
			if(list_NeededTallyIDs.Count > 0)
			{
				// Tallies begin 1500 ms after the current delay. Their total length is added so
				// later steps wait for them.
				delay+= bInstaSpinsEnabled?0:PlayTallys(HydraTime.Time + delay + 1500);
			}
			
			//Play insufficient locks animation
			if (bLockedNewSymbols&& iLockSymbolCount!=16) 
			{
				// IncreaseSpins adds the current time itself, so it receives only an offset. It is
				// skipped when the grid is full, because the round ends anyway.
				delay+= bInstaSpinsEnabled?0:IncreaseSpins(delay+1500);
			}
			// Only the credits won during this evaluation go to the global counter. Example: 40
			// before and 65 after reports 25.
			if(lTempWinningCredits != lWinnings)
			{
				winningsAdder.Invoke(lWinnings - lTempWinningCredits);
			}

			// If nothing new locked, the state moves on at once.
			HydraTime.StartTimer(bInstaSpinsEnabled? 1: (bLockedNewSymbols? delay : 0), false, iAdvanceFromEvaluateTimerID);
		}
		//Finds and returns the midpoint of a certain reelID.
		private PhantomPoint GetReelMidPoint(int iReelID)
		{
			PhantomPoint pMidPoint;
			int iCol = 0;
			int iRow = 0;
			// Example: reel 6 is at column 6 % 4 = 2 and row 6 / 4 = 1.
			iCol = iReelID%4;	//Remainder is row
			iRow = iReelID/4;	//Division is column
			//Find mid point
			pMidPoint = pAssetMap.pCoordLoader_TropicalFish.GetRect(TropicalFishSlotEnums.COORDS_ChestReelLocations[iRow][iCol]).Center();
			
			return pMidPoint;
		}

		//Display overlay with the credit amounts over the reel.
		private void DisplayOverlay(long lWinAmount, int iReelID)
		{

			//Add this to the tally list if it needs to be.
			float fTime = HydraTime.Time;
			HydraSymbol pTempSYmbol = pReelSet.GetReel (iReelID).slotSymbols [1];
			PhantomPoint pPoint = GetReelMidPoint (iReelID);
			PhantomSprite pSpriteFadeOut = new PhantomSprite ();
			PhantomSprite pTempSprite = pAssetMap.GetChestCreditSprite ();
			pTempSprite.SetScale (0.8f);
			// Indexes 19 and up are credit symbols. Their win animation runs first, so the credit
			// text appears 1000 ms later.
			if (pTempSYmbol.GetIndex () >= 19) 
			{
				pTempSYmbol.StartAnimation(WinningLineTypes.NORMAL_PAYLINE);
				fTime += 1000.0f;
			} 
			
			// Cents are shown only when the bet per line is 100 or more.
			pTempSprite.QueueChangeText (fTime, HydraUtil.GetMoneyStringFromPennies (lWinAmount, true, (lBetPerLine >= 100), false, 0));
			pSpriteFadeOut.SetMidPosition (pPoint);
			pTempSprite.SetMidPosition (pPoint);
			
			//diamonds, red7s, and green 7s go away after a second.
			if (pTempSYmbol.GetIndex () >= 19) 
			{
				pTempSprite.QueueFade (fTime, 0.0f, 1.0f, 150.0f);
				
				pSpriteList_LockedSymbols.Add (pSpriteFadeOut);
				pSpriteList_CreditValues.Add (pTempSprite);
				
				
			}
			//Fish behave differently
			else
			{
				// The music loop is turned down while a fish plays. UpdateBonus fades it back up
				// once the progressive sound is done and the volume is 21 or below.
				pAssetMap.GetChestMusicLoop().SetFade (2500, 100, 20);
				pTempSYmbol.StartAnimation(WinningLineTypes.NORMAL_PAYLINE);
				float fDuration= pAssetMap.GetAnimationDurationForFishSymbolAEComp(pTempSYmbol.GetIndex());
				// The swim-out waits for the fish symbol's own animation length, or for 1 ms with
				// insta spins.
				fTime += bInstaSpinsEnabled ?1.0f: fDuration;
				PhantomSprite pFish = pAssetMap.GetFishParticleForReel(iReelID);
				
				
				pFish.SetMidPosition(pPoint);
				pFish.QueueStartAnimation(fTime);
				PhantomSprite pSwimFish= (pAssetMap.GetSwimFishAECompForSymbolIndex(pTempSYmbol.GetIndex()));

				pSwimFish.SetMidPosition(pPoint);
				pSwimFish.QueueFade(fTime, pSwimFish.GetFadeLevel(), 1.0f, 0.0f);
				pSwimFish.QueueStartAnimation(fTime);
				// Each later fish step waits another 500 ms when insta spins are off.
				fTime+=  bInstaSpinsEnabled ?1.0f: ADDITIONAL_TIME_TO_STOP_REELS;
				
				pSprite_SoundController.QueuePlaySound(fTime, pAssetMap.GetFishBreakOutSample());

				PhantomPoint finalPoint=    pAssetMap.GetFinalPointForSwimmingFish(iReelID, pTempSYmbol.GetIndex());
				pSwimFish.QueueMove(fTime, pSwimFish.GetMidPosition(), finalPoint, 450);
				fTime+=  bInstaSpinsEnabled ?1.0f: ADDITIONAL_TIME_TO_STOP_REELS;
				
				pSprite_SoundController.QueuePlaySound(fTime, pAssetMap.GetFishOffReelSample());
				
				pSpriteList_SwimmingFishes.Add(pSwimFish);
				pSpriteList_SwimmingFishes.Add(pFish);

				// The ID and the midpoint are added as a pair. PlayTallys reads both lists at the
				// same index.
				list_NeededTallyIDs.Add(pTempSYmbol.GetIndex());
				list_SymbolMidPoints.Add(pPoint);
			}
		}
		//Updates global win count and plays increased spins asset.
		private float IncreaseSpins(float fTimeDelay)
		{
			float fCurrTime = HydraTime.Time + fTimeDelay;
			// Example: with 1 spin left, 2 are added and the counter goes back to 3. With 3 left,
			// 0 are added.
			int iNumOfSpinsIncreased = 3 - iNumberOfSpins;
			
			iNumberOfSpins = 3;
			pSprite_ChestFont.QueueChangeText(fCurrTime, iNumberOfSpins.ToString());

			//Added the extra spin.
			if(iNumOfSpinsIncreased < 4)
			{
				// Which extra-spins animation plays depends on how many spins were added.
				PhantomSprite pTemp = pAssetMap.GetChestExtraSpinsForAdditionalSpins(iNumOfSpinsIncreased);
				pTemp.QueueStartAnimation(fCurrTime);

				pSprite_SoundController.QueuePlaySound(fCurrTime, pAssetMap.GetAdditionalSpinsSample());
				pSpriteList_PlusBubbles.Add(pTemp);
				
			}


			// This is the delay the caller adds before it advances.
			return bInstaSpinsEnabled? 1.0f:2500.0f;
		}
		
		//Resets the locked positions
		private void ResetLockedPositions()
		{
			for (int i = 0; i < bArray_LockedSymbolPositions.Length; i++) 
			{
				bArray_LockedSymbolPositions[i] = false;
			}
		}
		
		//Setup cheat offsets.
		private void SetupCheatInfo()
		{
			//Create clip rects
			
			PhantomRect rectTemp;
			
			//Tops
			for (int i = 0; i < pReelSet.GetNumberOfReels(); i++) 
			{
				rectTemp = pReelSet.GetReel(i).GetClipRect();
				// Each reel's clip rect is split in half, with the top half in one list and the
				// bottom half in the other. Both lists use the same reel index.
				rectTemp.h *= 0.5f;
				list_CheatRects_Top.Add(rectTemp);
			}
			
			//Bottoms
			for (int i = 0; i < pReelSet.GetNumberOfReels(); i++) 
			{
				rectTemp = pReelSet.GetReel(i).GetClipRect();
				rectTemp.h *= 0.5f;
				// The bottom half begins where the top half ends.
				rectTemp.y += rectTemp.h;
				list_CheatRects_Bot.Add(rectTemp);
			}
		}
		
		//Check to see if cheating takes place.
		private void CheckIfCheating()
		{
			if(iNumChestSpins < 3)
			{
				return;
			}

			for (int i = 0; i < list_CheatRects_Top.Count; i++) 
			{
				if(list_CheatRects_Top[i].Contains( PhantomUtil.GetCurrentMouseCoord() ))
				{
					AdjustReelStrip(i, false);
				}
			}
			
			for (int i = 0; i < list_CheatRects_Bot.Count; i++) 
			{
				if(list_CheatRects_Bot[i].Contains( PhantomUtil.GetCurrentMouseCoord() ))
				{	
					AdjustReelStrip(i, true);
				}
			}
		}
		
		//Adjust the reelstrip of the reel.
		private void AdjustReelStrip(int iReelID, bool bForward)
		{
			HydraSlotReel pReel = pReelSet.GetReel(iReelID);
			int iCurrPos = pReel.GetReelPosition();
			int iNewPos = iCurrPos + (bForward? -1 : 1);
			
			if(iNewPos >= pReel.iMaxReelStop)
			{
				iNewPos = 0;
			}
			else if(iNewPos < 0)
			{
				iNewPos = pReel.iMaxReelStop;
			}
			
			//Set the reel stop to our new reel stop
			pReel.SetReelPosition(iNewPos);
			pReel.SetReelToCheat(iNewPos);
		}

		//Plays the tally animatins required at the end of the chest feature.
		private float PlayTallys(float fTime)
		{
			// Everything is queued from fTime onward. The method returns how long the whole queue
			// takes, or 1 with insta spins.
			float fInitialTime = fTime;

			// After reordering, the fish tallies come in descending ID order and the jackpot tally
			// (ID 1) comes last.
			ReorderTallys ();

			//Loop through each need tally screen.
			for (int i = 0; i < list_NeededTallyIDs.Count; i++) 
			{
				//Load the tally screen.
				PhantomSprite pTampTallySprite = GetTallyScreen(list_NeededTallyIDs[i]);
				PhantomSprite pTempScreenFont = GetTallyScreenFont();
				PhantomSprite pTempFishJackpot =pAssetMap.GetJackpotBG (list_NeededTallyIDs [i], GetTallyText (list_NeededTallyIDs [i]));
			

				list_TallyScreens.Add(pTampTallySprite);

				// ID 1 is the all-locked jackpot. It has no fish, no midpoint and no darkened
				// overlay.
				if(list_NeededTallyIDs[i] != 1)
				{
					pTempFishJackpot.SetMidPosition(this.list_SymbolMidPoints[i]);
					// Maps fish IDs 14-18 to celebration IDs 4-0. Example: ID 15 becomes 3.
					PhantomSprite pTempFish = GetTallyFish(4-(list_NeededTallyIDs[i]-14));
					// Random.Range with ints excludes the upper bound, so the tilt runs from -30
					// to 29 degrees.
					float value = UnityEngine.Random.Range(0,60)-30;
					pTempFish.SetRotation(value);
					
					pTempFish.SetMidPosition(new PhantomPoint(.5f,0.5f));
					pSprite_ScreenDarkener.QueueFade(fTime, 0.0f, 0.7f, 250.0f);
					fTime+=250;
					pTempFish.QueueStartAnimation(fTime);
					pTempFish.SetFadeLevel(0);
					pTempFish.QueueFade(fTime, 0, 1, 0);
					pTempFish.QueueFade(fTime+pTampTallySprite.GetAEComp ().GetAnimationDuration(),1,0,0);
					pTempFishJackpot.QueueFade(fTime+pTampTallySprite.GetAEComp ().GetAnimationDuration(),0,1,0);
					pSprite_ScreenDarkener.QueueFade(fTime+pTampTallySprite.GetAEComp ().GetAnimationDuration(), 0.7f, 0, 250.0f);
					fTime+=250;
					list_TallyScreens.Add(pTempFish);
					list_JackpotsSprites.Add(pTempFishJackpot);
				}

				PlayTallySound(list_NeededTallyIDs[i], fTime);

				//Get text prepared
				pTempScreenFont.QueueChangeText(fTime, GetTallyText(list_NeededTallyIDs[i]));
				// The font sprite replaces layer 7 of the tally animation, so the amount shows
				// inside the screen.
				pTampTallySprite.GetAEComp().ReplaceLayerWithPhantomSprite(7, pTempScreenFont, false);
				// The intro music is muted while the tally plays and set back to 100 when the
				// tally ends.
				pAssetMap.GetChestMusicIntro ().SetVolume (0);
				pSprite_SoundController.QueuePlaySound(fTime, pAssetMap.GetProgressiveDisplaySample());
				//Fade it in, start it up.
				pTampTallySprite.QueueFade(fTime, pTampTallySprite.GetFadeLevel(), 1.0f, 0.0f);
				pTampTallySprite.QueueStartAnimation(fTime);
				
				//Determine length of the animation
				float fAnimDuration = pTampTallySprite.GetAEComp().GetAnimationDuration() > pAssetMap.GetProgressiveDisplaySample().GetSampleLength()? pTampTallySprite.GetAEComp().GetAnimationDuration() : pAssetMap.GetProgressiveDisplaySample ().GetSampleLength();
				fTime += fAnimDuration;
				
				pSprite_SoundController.QueuePlaySound(fTime, pAssetMap.GetProgressiveRemoveSample());
				pTampTallySprite.QueueStopAnimation(fTime);
				pTampTallySprite.QueueFade(fTime, pTampTallySprite.GetFadeLevel(), 0.0f, 0.0f);
				pTempFishJackpot.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
				pTempFishJackpot.QueueStartAnimation(fTime);
				pAssetMap.GetChestMusicIntro ().SetVolume (100);
				// The jackpot badge animation also has to finish before the next tally starts.
				fTime+=pTempFishJackpot.GetAnimatingTileMap().GetAnimationDuration();


			}
			
			return bInstaSpinsEnabled ?1.0f: (fTime - fInitialTime);
		}


		private PhantomSprite GetTallyFish(int iFishID)
		{
			PhantomSprite pRetSprite = pAssetMap.GetChestTallyProgressiveCelebration(iFishID);
			return pRetSprite;
		}

		//Plays the tally sound matching the symbol specified by iSymID
		private void PlayTallySound(int iSymId, float fTime)
		{
			// Symbols 17-18, 15-16 and 14 each have their own sound. Any other ID, including the
			// jackpot's 1, uses the master sound. The dummy action keeps
			// pSprite_ProgSoundController busy for the sample's length, which holds back the music
			// restore in UpdateBonus.
			switch(iSymId)
			{
			case 17:
			case 18:
				{
					pSprite_ProgSoundController.QueueDummyAction(fTime, pAssetMap.GetMiniMinorSample().GetSampleLength());
					pSprite_SoundController.QueuePlaySound(fTime, pAssetMap.GetMiniMinorSample());
					
				}break;
			case 15:
			case 16:
				{
					pSprite_ProgSoundController.QueueDummyAction(fTime, pAssetMap.GetMajorMegaSample().GetSampleLength());
					pSprite_SoundController.QueuePlaySound(fTime, pAssetMap.GetMajorMegaSample());
					
				}break;
			case 14:
				{
					pSprite_ProgSoundController.QueueDummyAction(fTime, pAssetMap.GetMaxSample().GetSampleLength());
					pSprite_SoundController.QueuePlaySound(fTime, pAssetMap.GetMaxSample());
				}break;
			default:
				{
					pSprite_ProgSoundController.QueueDummyAction(fTime, pAssetMap.GetMasterJackpotSample().GetSampleLength());
					pSprite_SoundController.QueuePlaySound(fTime, pAssetMap.GetMasterJackpotSample());
					
				}break;
			}
		}

		//Reorders the tallys in order.
		private void ReorderTallys()
		{
			//Prepare tempory lists
			List<int> tempTallyIDs = new List<int> ();
			List<PhantomPoint> tempPointList = new List<PhantomPoint>();


			tempTallyIDs.Add(list_NeededTallyIDs[0]);

			if(list_SymbolMidPoints.Count>0)
			{
				tempPointList.Add (list_SymbolMidPoints[0]);
			}

			bool bAdded = false;

			//Loop through and insert into list.
			for (int i = 1; i < list_NeededTallyIDs.Count; i++) 
			{
				bAdded = false;

				for (int j = 0; j < tempTallyIDs.Count; j++) 
				{
					if (list_NeededTallyIDs[i] > tempTallyIDs[j]) 
					{
						bAdded = true;
						tempTallyIDs.Insert(j, list_NeededTallyIDs[i]);
						// ID 1 has no midpoint and is never added to the point list.
						if(list_SymbolMidPoints.Count>0&&list_NeededTallyIDs[i]!=1)
						   tempPointList.Insert(j, list_SymbolMidPoints[i]);

						break;
					}
				}
				
				if (!bAdded) 
				{
					tempTallyIDs.Add(list_NeededTallyIDs[i]);

					if(list_SymbolMidPoints.Count>0&&list_NeededTallyIDs[i]!=1)
					   tempPointList.Add(list_SymbolMidPoints[i]);
				}
			}
			
			//Copy list
			list_NeededTallyIDs = tempTallyIDs;

			if (list_SymbolMidPoints.Count > 0) 
			{
				list_SymbolMidPoints = tempPointList;
			} 
		}

		//Returns a PhantomSprite with the tally screen that matches iSymID.
		private PhantomSprite GetTallyScreen(int iSymID)
		{
			return pAssetMap.GetChestTallyScreen(iSymID);
		}
		//Returns a phantom sprite with a font attatched to it that will contain text.
		private PhantomSprite GetTallyScreenFont()
		{
			return pAssetMap.GetChestTallyScreenFont();
		}
		
		/// <summary>
		/// ID 1 shows the chest jackpot value. Every other ID shows that symbol's pay. Both are
		/// scaled by the bet per line.
		/// </summary>
		private string GetTallyText(int iSymId)
		{
			long lTempWin = iSymId==1?pMathModel.GetChestJackpotValue():pMathModel.GetPayForChestSymbol(iSymId);
			return HydraUtil.GetMoneyStringFromPennies(lTempWin*lBetPerLine, true, (lBetPerLine >= 100), false, 0);
		}
		
		//State advancement
		private void AdvanceState()
		{
			// While evaluating, only the evaluate timers move the state on, so a stray advance
			// timer cannot skip the evaluation.
			if(iState == STATE_EVALUATING)
			{
				//Prevent state advancement if evaluating.
				return;
			}
			
			this.iState++;
		}

		public virtual void HandleReelLandedEvent(int reelSetID, int reelID)
		{
			PlayLandingSoundsForReelID(reelID);
		}

		//Plays the landing sounds for the reelID that matches iReelID
		private void PlayLandingSoundsForReelID(int iReelID)
		{
			HydraSlotReel pReel = pReelSet.GetReel(iReelID);
			float fCurrTime = HydraTime.Time;

			switch(pReel.slotSymbols[1].GetIndex())
			{
			case 22:case 23:case 24:
				//Purple, red, orange
				{
					pSprite_SoundController.QueuePlaySound(fCurrTime, pAssetMap.GetLowValueSymbolLand());
					
				}break;
			case 21:
				//Green
				{
					pSprite_SoundController.QueuePlaySound(fCurrTime, pAssetMap.GetGreenSymbolLand());
					
				}break;
			case 20:
				//Red
				{
					pSprite_SoundController.QueuePlaySound(fCurrTime, pAssetMap.GetRedSymbolLand());
					
				}break;
			case 19:
				//Diamond / wild
				{
					pSprite_SoundController.QueuePlaySound(fCurrTime, pAssetMap.GetDiamondSymbolLand());
					
				}break;
			case 14:case 15:case 16:case 17:case 18:
				//Fish Symbols
				{
					pSprite_SoundController.QueuePlaySound(fCurrTime + 125, pAssetMap.GetFishLandSample());
					
				}break;
			}
		}

		//Toggles graphics to match the feature.
		private void SwapGraphics()
		{
			float fTime = HydraTime.Time;
			// Toggles instead of setting, so it must be called in pairs: once after the intro and
			// once after the final tally.
			bIsActive = !bIsActive;


			fadePrimaryGameReels(bIsActive);
			
			//Activate or deactivate the given reel set.
			pReelSet.SetIsActive(bIsActive);
			pReelSet.SetIsVisible(bIsActive);
			this.pSpriteList_PlusBubbles.Clear();
			
			//If bonus game is not active then stop timer that rotates progressives.
			if(!bIsActive)
			{
				HydraTime.StopTimer(iRotateProgressivesTimerID, false);
			}
			
			//Determine the endlevel depending on if the bonus is or is not active.
			float fEndLevel = (bIsActive? 1.0f : 0.0f);
			
			//Fade the reel frame in/out.
			pSprite_ReelFrame.QueueFade(fTime , pSprite_ReelFrame.GetFadeLevel(), fEndLevel, 0.0f);
			
			//Fade in/out all of the elements on the game screen that are relative to the feature.
			for(int i = 0; i < pSpriteList_UpdateRender.Count; i++)
			{
				PhantomSprite p = pSpriteList_UpdateRender[i];
				p.ClearActionsQueue();
				p.QueueFade(fTime, p.GetFadeLevel(), fEndLevel, 0.0f);
			}
			// The first cycle-one font shows the chest jackpot. The other fonts show pays from
			// symbol 14 upward, and the count carries on into cycle two.
			int iSymIndexToPay = 14;
			for(int i = 0; i < this.pSpriteList_ProgBGs_CycleOne.Count; i++)
			{
				PhantomSprite pBg = pSpriteList_ProgBGs_CycleOne[i];
				pBg.ClearActionsQueue();
				pBg.QueueFade(fTime, pBg.GetFadeLevel(), fEndLevel, 0.0f);
			}
			
			for(int i = 0; i < this.pSpriteList_ProgBGs_CycleTwo.Count; i++)
			{
				PhantomSprite pBg = pSpriteList_ProgBGs_CycleTwo[i];
				pBg.ClearActionsQueue();
				// When turning on, cycle two stays at its current fade level, so only one cycle is
				// visible.
				if(bIsActive == false)
				{
					pBg.QueueFade(fTime, pBg.GetFadeLevel(), fEndLevel, 0.0f); 
				}
			}

			for(int i = 0; i < list_JackpotsSprites.Count; i++)
			{
				PhantomSprite pBg = list_JackpotsSprites[i];
				pBg.ClearActionsQueue();
				pBg.GetAEComp().SetCurrentFrame(0);
				pBg.QueueFade(fTime, pBg.GetFadeLevel(), fEndLevel, 0.0f);
			}
			
			bool bFirst = false;
			string 	strTemp;

			//Play the jackpot values out.
			for(int i = 0; i < this.pSpriteList_ProgFonts_CycleOne.Count; i++)
			{
				PhantomSprite pBg = pSpriteList_ProgFonts_CycleOne[i];
				pBg.ClearActionsQueue();
				pBg.QueueFade(fTime, pBg.GetFadeLevel(), fEndLevel, 0.0f);
				if(bFirst== false)
				{
					bFirst = true;
					strTemp=HydraUtil.GetMoneyStringFromPennies(pMathModel.GetChestJackpotValue()*lBetPerLine, true, (lBetPerLine>=100), false, 0);
				}
				else
				{
					strTemp = HydraUtil.GetMoneyStringFromPennies((((pMathModel.GetPayForChestSymbol(iSymIndexToPay)*lBetPerLine))), true, (lBetPerLine>=100), false, 0);
					iSymIndexToPay++;
				}
				
				pBg.QueueChangeText(fTime, strTemp);
				if(bIsActive == false)
				{
					pBg.QueueFade(fTime, pBg.GetFadeLevel(), fEndLevel, 0.00f);
				}
			}
			
			for(int i = 0; i < this.pSpriteList_ProgFonts_CycleTwo.Count; i++)
			{
				PhantomSprite pBg = pSpriteList_ProgFonts_CycleTwo[i];
				pBg.ClearActionsQueue();
				strTemp =  HydraUtil.GetMoneyStringFromPennies((((pMathModel.GetPayForChestSymbol(iSymIndexToPay)*lBetPerLine))), true, (lBetPerLine>=100), false, 0);
				iSymIndexToPay++;
				pBg.QueueChangeText(fTime, strTemp);
				if(bIsActive == false)
				{
					pBg.SetFadeLevel(0.0f);
				}
			}
			
			//Fade all needed elements.
			pSprite_ChestFont.QueueFade(fTime , pSprite_ChestFont.GetFadeLevel(), fEndLevel, 0.0f);
			// The visible counter always starts each activation at 3, the same as iNumberOfSpins
			// in InitBonus.
			pSprite_ChestFont.SetText("3");
			pSprite_CounterBG.QueueFade(fTime , pSprite_CounterBG.GetFadeLevel(), fEndLevel, 0.0f);
			pSprite_CounterBG.QueueStartAnimation(fTime);
			if(bIsActive == false)
			{
				// Credit overlays are dropped only when the feature turns off, so they stay on
				// screen through the final tally.
				pSpriteList_CreditValues.Clear();
				pSpriteList_LockedSymbols.Clear();
			}
		}
		
		private void AdvanceStateFromEvaluate()
		{
			float fTime = HydraTime.Time;

			//Clear lists for next round of feature.
			list_NeededTallyIDs.Clear();
			// These lists hold one evaluation's tallies only and are emptied before the next spin.
			list_SymbolMidPoints.Clear();
			
			//If we have chest spins left and haven't locked all symbols.
			if(iNumChestSpins > 0 && iLockSymbolCount != 16)
			{
				this.iState = STATE_BEGIN_SPIN;
			}
			else
			{
				//Next state is end.
				PhantomSprite pTemp = pAssetMap.GetChestTallyScreenFont();
				string tempStr = HydraUtil.GetMoneyStringFromPennies(lWinnings, true, (lBetPerLine >= 100), false, 0);
			
				pTemp.SetText(tempStr);
				pTemp.SetFadeLevel(1.0f);
				// The total replaces layer 5 of the final tally screen.
				pSprite_TallyScreen.GetAEComp().ReplaceLayerWithPhantomSprite(5, pTemp, false);
				
				pSprite_TallyScreen.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
				pSprite_TallyScreen.QueueStartAnimation(fTime);
				pSprite_SoundController.QueuePlaySound(fTime, pAssetMap.pSample_PROG_GEM_PRIZE_APPEAR);
				
				float fAnimDuration = pSprite_TallyScreen.GetAEComp().GetAnimationDuration();
				fTime += fAnimDuration +750;

				//Play expanding peak particle and sound.
				pSprite_TransitionParticle.QueueStartAnimation(fTime + 250);
				pSprite_TransitionParticle.QueuePlaySound(fTime + 250, pAssetMap.pSample_EXPANDING_PIX_PAY_inC);
				
				//Leave it up onscreen for one second
				fTime += 1500.0f;
				//Then get rid of it. fade out 
				pSprite_TallyScreen.QueueFade(fTime - 400, 1.0f, 0.0f, 0.0f);
				
				// The graphics swap back once the tally has shown. The end state waits a little
				// longer, using TIME_INTRO_DELAY.
				HydraTime.StartTimer(bInstaSpinsEnabled? 1:fAnimDuration +750+ 1500, false, iFadeReelSetTimerID);
				
				HydraTime.StartTimer(bInstaSpinsEnabled? 1:(fAnimDuration + 750 + TIME_INTRO_DELAY), false, iAdvanceStateToEndTimerID);

				pSprite_SoundController.QueuePlaySound(fTime + ADDITIONAL_TIME_TO_STOP_REELS, pAssetMap.pSample_FRENZY_MUSIC_END);
				pSprite_SoundController.QueueStopSound(fTime + ADDITIONAL_TIME_TO_STOP_REELS, pAssetMap.GetChestMusicLoop());
				
			}
		}

		private void AdvanceStateToEnd()
		{
			this.iState = STATE_END;
		}

		

		//Adds a delegate to fade the primary game reels
		public virtual void AddReelFadeDelegate(Action<bool>fadeReelDel)
		{
			fadePrimaryGameReels = fadeReelDel;
		}


		#endregion

		#region Loops and Render

		public void InitBonus()
		{
			// The cheat rects depend only on the reel layout, so they are built once and reused in
			// later rounds.
			if(this.list_CheatRects_Top.Count == 0)
			{
				SetupCheatInfo();
			}

			// Every round starts with 3 on-screen spins. The total budget comes from the math
			// model.
			this.iNumberOfSpins = 3;

			pSpriteList_LockedSymbols.Clear();	//Clear Lock icons
			lWinnings=0;						//Clear winnings
			iNumChestSpins = pMathModel.GetNumberOfChestSpins();				//Set the number of chest spins to the math data value.
			ResetLockedPositions();
			bIsActive=false;
			PerformIntro();

			iState=STATE_PERFORMING_INTRO;


			// The feature graphics swap in 1500 ms after the start. The state moves from intro to
			// waiting for a click after 3000 ms. The progressives rotate every 7500 ms.
			HydraTime.StartTimer(this.bInstaSpinsEnabled?1:1500, false, iFadeReelSetTimerID);
			HydraTime.StartTimer(bInstaSpinsEnabled?1:TIME_INTRO_DELAY, false, this.iStateAdvanceTimerID);
			HydraTime.StartTimer(7500, true, iRotateProgressivesTimerID);
			UnlockReels();
		}
		private void UnlockReels()
		{
			for(int i = 0; i < 16; i++)
			{
				// Clears the locks from the previous round before the reels are randomized.
				pReelSet.GetReel(i).SetReelLocked(false);
			}

			pReelSet.RandomizeReels();
		}


		//Loads and performs the chest feature intro.
		private void PerformIntro()
		{
			if(!bInstaSpinsEnabled)
			{
				float fTime = HydraTime.Time;
				
				this.pSprite_TransitionParticle.QueueFade(fTime, pSprite_TransitionParticle.GetFadeLevel(), 1.0f, 0.0f);
				this.pSprite_TransitionParticle.QueuePlaySound(fTime, pAssetMap.pSample_EXPANDING_PIX_PAY_inC);
				this.pSprite_TransitionParticle.QueueStartAnimation(fTime);
				
				
				
				fTime+=600;
				
				this.pSprite_Unlocked.QueueFade(fTime, pSprite_Unlocked.GetFadeLevel(), 1.0f, 0.0f);
				this.pSprite_Unlocked.QueueStartAnimation(fTime);
				this.pSprite_Unlocked.QueueFade(fTime + pSprite_Unlocked.GetAEComp().GetAnimationDuration(), 1.0f, 0.0f, 0.0f);
				
				
				this.pSprite_SoundController.QueuePlaySound(fTime, pAssetMap.GetChestTrigSample(), false);
				this.pSprite_SoundController.QueuePlaySound(fTime+1600, pAssetMap.GetChestFrenzyStart(), false);
				// The music intro starts halfway through the trigger sample and loops.
				this.pSprite_SoundController.QueuePlaySound(fTime + (pAssetMap.GetChestTrigSample().GetSampleLength()*.5F), pAssetMap.GetChestMusicIntro(), true);
				
				fTime+=900.00006f;
				
				this.pSprite_TouchToStart.QueueFade(fTime, pSprite_TouchToStart.GetFadeLevel(), 1.0f, 0.0f);
				this.pSprite_TouchToStart.QueueStartAnimation(fTime);
			}
		}

		//Updates the bonus the reel spinning.
		public void UpdateBonus()
		{
			
			this.pReelSet.Update();
			
			//Check if the user is trying to cheat.
			if(bPauseSpins && PhantomUtil.IsMouseButtonUp())
			{
				CheckIfCheating();
			}

			// Fades the music loop back up after a fish or tally has finished.
			if(pSprite_ProgSoundController.ActionsComplete()  && pAssetMap.GetChestMusicLoop ().GetVolume()<=21)
				pAssetMap.GetChestMusicLoop().SetFade(250.0f,25,100);
			
			if(iState == STATE_WAIT_TO_CLICK)
			{
				// With insta spins the round starts without a click. A pause blocks the start.
				if((PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled) && !bPauseSpins)
				{
					//Prepare to change sounds
					pSprite_SoundController.ClearActionsQueue();

					pSprite_SoundController.QueueStopSound( HydraTime.Time, this.pAssetMap.GetChestMusicIntro());
					
					pSprite_SoundController.QueuePlaySound( HydraTime.Time, this.pAssetMap.GetChestMusicLoop(), true);

					this.pSprite_TouchToStart.QueueFade(HydraTime.Time, pSprite_TouchToStart.GetFadeLevel(), 0.0f, 250.0f);

					this.RotateProgressives();
					this.RotateProgressives();

					// Returning here makes the first spin start on the next update.
					iState = STATE_BEGIN_SPIN;
					return;
				}
			}
			
			//Spin reels if we are beginning another spin.
			if(iState == STATE_BEGIN_SPIN)
			{
				if(!bPauseSpins)
				{
					SpinReels();
				}
			}
			else if(iState == STATE_SPINNING) 
			{
				//Stop reels if the user has clicked. Also prevents subsequent calls by checking for double call
				if((PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled) && !bSkillStopping)
				{
					if(pAssetMap.GetLastChestSpinAnticipation().IsPlaying())
					{
						pAssetMap.GetLastChestSpinAnticipation().Stop();
					}
					// Makes sure the skill stop is issued only once per spin. SpinReels clears the
					// flag.
					bSkillStopping = true;
					
					StopReels();
					return;
				}
				//Check if reels are all done spinning.
				if(iState == STATE_SPINNING && pReelSet.AllReelsAreDoneSpinning())
				{
					//Evaluate the spins.
					iState = STATE_EVALUATING;
					
					//Start timer to advance to next state.
					HydraTime.StartTimer(bInstaSpinsEnabled? 1: 375.0f, false, iEvaluateTimerID);
				}
				
			}

		}
		//Updates all the sprites in the sprites list.
		public void UpdateGraphics()
		{
			this.pSprite_SoundController.Update();

			for(int i = 0; i < pSpriteList_ProgBGs_CycleOne.Count; i++)
			{
				PhantomSprite p = pSpriteList_ProgBGs_CycleOne[i];					
				p.Update();
			}
			for(int i = 0; i < pSpriteList_ProgBGs_CycleTwo.Count; i++)
			{
				PhantomSprite p = pSpriteList_ProgBGs_CycleTwo[i];					
				p.Update();
			}
			for(int i = 0; i < pSpriteList_ProgFonts_CycleOne.Count; i++)
			{
				PhantomSprite p = pSpriteList_ProgFonts_CycleOne[i];					
				p.Update();
			}
			for(int i = 0; i < pSpriteList_ProgFonts_CycleTwo.Count; i++)
			{
				PhantomSprite p = pSpriteList_ProgFonts_CycleTwo[i];					
				p.Update();
			}
			
			this.pSprite_ReelFrame.Update();



			for(int i = 0; i < this.pSpriteList_LockedSymbols.Count; i++)
			{
				PhantomSprite p = pSpriteList_LockedSymbols[i];					
				p.Update();
			}

			
			for(int i = 0; i < this.pSpriteList_UpdateRender.Count; i++)
			{
				PhantomSprite p = pSpriteList_UpdateRender[i];					
				p.Update();
			}
			for(int i = 0; i < pSpriteList_CreditValues.Count; i++)
			{
				PhantomSprite p = pSpriteList_CreditValues[i];					
				p.Update();
			}
			
			this.pSprite_ScreenDarkener.Update();
			
			for(int i = 0; i < pSpriteList_SwimmingFishes.Count; i++)
			{
				PhantomSprite p = pSpriteList_SwimmingFishes[i];					
				p.Update();
			}

			
			for(int i = 0; i < list_JackpotsSprites.Count; i++)
			{
				PhantomSprite p = list_JackpotsSprites[i];					
				p.Update();
			}
			
			for(int i = 0; i < list_TallyScreens.Count; i++)
			{
				PhantomSprite p = list_TallyScreens[i];					
				p.Update();
			}
			
			for(int i = 0; i < this.pSpriteList_PlusBubbles.Count; i++)
			{
				PhantomSprite p = pSpriteList_PlusBubbles[i];					
				p.Update();
			}

			this.pSprite_ChestFont.Update();
			this.pSprite_CounterBG.Update();
			this.pSprite_TallyScreen.Update();
			this.pSprite_ProgSoundController.Update();
			this.pSprite_TouchToStart.Update();
			this.pSprite_TransitionParticle.Update();
			this.pSprite_Unlocked.Update();
			
		}
		//Renders the sprites
		public void Render()
		{
			for(int i = 0; i < this.pSpriteList_ProgBGs_CycleOne.Count; i++)
			{
				PhantomSprite p = pSpriteList_ProgBGs_CycleOne[i];
				p.Draw();
			}
			for(int i = 0; i < this.pSpriteList_ProgBGs_CycleTwo.Count; i++)
			{
				PhantomSprite p = pSpriteList_ProgBGs_CycleTwo[i];
				p.Draw();
			}
			for(int i = 0; i < this.pSpriteList_ProgFonts_CycleOne.Count; i++)
			{
				PhantomSprite p = pSpriteList_ProgFonts_CycleOne[i];
				p.Draw();
			}
			for(int i = 0; i < this.pSpriteList_ProgFonts_CycleTwo.Count; i++)
			{
				PhantomSprite p = pSpriteList_ProgFonts_CycleTwo[i];
				p.Draw();
			}
			
			this.pSprite_ReelFrame.Draw();
			
			
			this.pReelSet.Render();
			this.pSprite_CounterBG.Draw();
			
			this.pSprite_ChestFont.Draw();
			
			for(int i = 0; i < this.pSpriteList_UpdateRender.Count; i++)
			{
				PhantomSprite p = pSpriteList_UpdateRender[i];					
				p.Draw();
			}
			for(int i = 0; i <this.pSpriteList_LockedSymbols.Count; i++)
			{
				PhantomSprite p = pSpriteList_LockedSymbols[i];					
				p.Draw();
			}
			for(int i = 0; i < this.pSpriteList_CreditValues.Count; i++)
			{
				PhantomSprite p = pSpriteList_CreditValues[i];					
				p.Draw();
			}
			for(int i = 0; i < list_JackpotsSprites.Count; i++)
			{
				PhantomSprite p = list_JackpotsSprites[i];					
				p.Draw();
			}
			this.pSprite_ScreenDarkener.Draw();
			for(int i = 0; i <this.pSpriteList_SwimmingFishes.Count; i++)
			{
				PhantomSprite p = pSpriteList_SwimmingFishes[i];					
				p.Draw();
			}
			for(int i = 0; i < this.list_TallyScreens.Count; i++)
			{
				PhantomSprite p = list_TallyScreens[i];					
				p.Draw();
			}
			
			for(int i = 0; i < this.pSpriteList_PlusBubbles.Count; i++)
			{
				PhantomSprite p = pSpriteList_PlusBubbles[i];					
				p.Draw();
			}
			this.pSprite_TallyScreen.Draw();
			this.pSprite_ProgSoundController.Draw();
			this.pSprite_TouchToStart.Draw();
			this.pSprite_TransitionParticle.Draw();
			this.pSprite_Unlocked.Draw();
			
		}

		#endregion

		#region SlotEventListeners

		private void AddSlotEventListeners() 
		{
			SlotEventDispatcher.AddSlotEventListener( SlotEventTypes.SPIN_STARTED, HandleSpinStarted );
			
		}
		private void RemoveSlotEventListeners() 
		{
			SlotEventDispatcher.RemoveSlotEventListener( SlotEventTypes.SPIN_STARTED, HandleSpinStarted );
			
		}
		private void HandleSpinStarted( SlotEvent e ) 
		{
			// The bet per line from the last spin started. It scales every pay, the jackpot and
			// the displayed amounts.
			lBetPerLine = ((SlotEventSpinStarted) e).creditsPerLine;
		}
		
		#endregion

		public bool IsFinished()
		{
			return iState == STATE_END;
		}
		//Returns the winnings in the bonus.
		public long EndBonus()
		{
			// The total is kept until InitBonus clears it.
			return lWinnings;
		}
	}
}
