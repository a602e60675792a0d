/*
 * Runs the win celebration for the five-by-four G+ game on top of HydraGPlusSlotCelebrations.
 * GetCountupDuration turns the win-to-bet-per-line ratio and the bet size into a 1-based bangup
 * index and a countup time. GetCelebrationSample and StopCreditCounterLoop then read that stored
 * index to choose which bangup and stinger clips to play or stop. Per celebration level,
 * HandleMainAreaTextures and StopMainAreaCelebrations animate the main-area sprites in and out,
 * and PlayPayingOutSound layers the matching big-win clip. The Set and AddMainArea methods must
 * fill the sample arrays, sprites and rects before a celebration runs, because the celebration
 * code indexes into them directly.
 */
using System.Xml.Serialization;
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByFour
{
	
	public class HydraGPlusFiveByFourSlotCelebrations : HydraGPlusSlotCelebrations
	{
		public HydraGPlusFiveByFourSlotCelebrations(bool showingCash) 
			: base(showingCash)
		{
		}
		
		/// <summary>
		/// Overridden to return false for every celebration level.
		/// </summary>
		protected override bool IsCounterLoop(int celebrationLevel)
		{
			return false;
		}
		
		/// <summary>
		/// After the base setup, gives all nine countup rects a 1x1 rect, so Center() has an object
		/// to work on for any level never set through AddMainAreaCelebrationCountup.
		/// </summary>
		protected override void InitVariables()
		{
			base.InitVariables();
			
			for (int i = 0; i < 9; i++)
			{
				pRects_CelebrationCountupRects[i] = new PhantomRect(1, 1, 1, 1);
			}
		}
		
		/// <summary>
		/// Sets the four level thresholds in rising order; LEVEL4's 1000000 sits far above the
		/// others.
		/// </summary>
		protected override void InitThresholdLevels()
		{
			fThresholds[(int)Constants.SlotCelebrationLevels.LEVEL1] = 25;
			fThresholds[(int)Constants.SlotCelebrationLevels.LEVEL2] = 100;
			fThresholds[(int)Constants.SlotCelebrationLevels.LEVEL3] = 250;
			fThresholds[(int)Constants.SlotCelebrationLevels.LEVEL4] = 1000000;
		}
		
		public override void InitCelebrationCountupFont(PhantomFont pCountupFont, PhantomRect pRect)
		{
			base.InitCelebrationCountupFont(pCountupFont, pRect);
			
			// The count-up is text in this font, centred in the rect.
			pSprite_CelebrationCountup = new PhantomSprite();
			pSprite_CelebrationCountup.CreateFromText(string.Empty, pCountupFont);
			pSprite_CelebrationCountup.SetMidPosition(pRect.Center());
			pSprite_CelebrationCountup.SetScale(0.85f);
		}
	
		/// <summary>
		/// Ignores the level argument and returns the bangup at iBangupIndex - 1, so it reflects
		/// the index from the last GetCountupDuration call.
		/// </summary>
		protected override PhantomSample GetCelebrationSample(int iCelebrationLevel)
		{
			if (pSample_Bangups[iBangupIndex - 1] != null)
			{
				return pSample_Bangups[iBangupIndex - 1];
			}
			
			return null;
		}
		
		/// <summary>
		/// Replaces the whole array, so its Length becomes the upper clamp in GetCountupDuration;
		/// stingers are read with the same index, so that array needs at least as many entries.
		/// </summary>
		public void SetBangups(PhantomSample[] pBangUps)
		{
			pSample_Bangups = pBangUps;
		}
	
		public void SetStingers(PhantomSample[] pStingers)
		{
			pSample_Stingers = pStingers;
		}
		
		/// <summary>
		/// A null argument leaves the sample already stored for that level unchanged.
		/// </summary>
		public void SetBigWinSounds(PhantomSample pBigWin, PhantomSample pSuperBigWin, PhantomSample pMegaBigWin)
		{
			if (pBigWin != null)
			{
				pSample_BigWin = pBigWin;
			}
		
			if (pSuperBigWin != null)
			{
				pSample_SuperBigWin = pSuperBigWin;
			}
		
			if (pMegaBigWin != null)
			{
				pSample_MegaBigWin = pMegaBigWin;
			}
		}
		
		/// <summary>
		/// Picks the bangup index and countup time. Example: a win of 5000 with 25 per line gives a
		/// multiplier of 200, which is above 161, so the index is 10. A bet above two thirds of the
		/// max bet raises it to 11 (5400); a bet below one third lowers it to 9 (3500).
		/// </summary>
		protected override float GetCountupDuration(long betAmount, long totalWinAmount)
		{
			float countupTime = 0.0f;
			
			// Integer division truncates, so a multiplier of 9.9 counts as 9 and lands in the
			// bottom band.
			long hugeWinMultiplier = totalWinAmount / GetBetPerLine();
			iBangupIndex = 0;
			
			// Bands are tested from highest to lowest with strict greater-than, so a multiplier of
			// exactly 1500 falls to index 17.
			if (hugeWinMultiplier > 10000000)
			{
				iBangupIndex = 19;
			}
			else if (hugeWinMultiplier > 1500)
			{
				iBangupIndex = 18;
			}
			else if (hugeWinMultiplier > 1250)
			{
				iBangupIndex = 17;
			}
			else if (hugeWinMultiplier > 1000)
			{
				iBangupIndex = 16;
			}
			else if (hugeWinMultiplier > 800)
			{
				iBangupIndex = 15;
			}
			else if (hugeWinMultiplier > 520)
			{
				iBangupIndex = 14;
			}
			else if (hugeWinMultiplier > 281)
			{
				iBangupIndex = 13;
			}
			else if (hugeWinMultiplier > 241)
			{
				iBangupIndex = 12;
			}
			else if (hugeWinMultiplier > 201)
			{
				iBangupIndex = 11;
			}
			else if (hugeWinMultiplier > 161)
			{
				iBangupIndex = 10;
			}
			else if (hugeWinMultiplier > 129)
			{
				iBangupIndex = 9;
			}
			else if (hugeWinMultiplier > 97)
			{
				iBangupIndex = 8;
			}
			else if (hugeWinMultiplier > 65)
			{
				iBangupIndex = 7;
			}
			else if (hugeWinMultiplier > 41)
			{
				iBangupIndex = 6;
			}
			else if (hugeWinMultiplier > 33)
			{
				iBangupIndex = 5;
			}
			else if (hugeWinMultiplier > 25)
			{
				iBangupIndex = 4;
			}
			else if (hugeWinMultiplier > 17)
			{
				iBangupIndex = 3;
			}
			else if (hugeWinMultiplier > 9)
			{
				iBangupIndex = 2;
			}
			else
			{
				iBangupIndex = 1;
			}
			
			// The bet shift moves the index by at most one step in either direction; a bet between
			// one third and two thirds of the max leaves it unchanged.
			if (betAmount > (GetTotalMaxBet() * 0.6666667f))
			{
				iBangupIndex++;
			}
			else if (betAmount < (GetTotalMaxBet() * 0.33333334f))
			{
				iBangupIndex--;
			}
			
			// Clamp keeps the index inside 1 to the number of bangups given after the bet shift
			// (19, or the 16 of the Deluxe games).
			if (iBangupIndex <= 0)
			{
				iBangupIndex = 1;
			}
			else if (iBangupIndex > pSample_Bangups.Length)
			{
				iBangupIndex = pSample_Bangups.Length;
			}
			
			// Indexes 1 and 2 give no countup time, and default shares case 1's zero.
			switch (iBangupIndex)
			{
			default:
			case 1: countupTime = 0.0f; break;
			case 2: countupTime = 0.0f; break;
			case 3: countupTime = 450.0f; break;
			case 4: countupTime = 900.0f; break;
			case 5: countupTime = 1200.0f; break;
			case 6: countupTime = 1500.0f; break;
			case 7: countupTime = 2400.0f; break;
			case 8: countupTime = 2800.0f; break;
			case 9: countupTime = 3500.0f; break;
			case 10: countupTime = 3700.0f; break;
			case 11: countupTime = 5400.0f; break;
			case 12: countupTime = 6800.0f; break;
			case 13: countupTime = 9800.0f; break;
			case 14: countupTime = 15500.0f; break;
			case 15: countupTime = 22250.0f; break;
			case 16: countupTime = 28000.0f; break;
			case 17: countupTime = 34000.0f; break;
			case 18: countupTime = 39500.0f; break;
			case 19: countupTime = 48000.0f; break;
			}
		
			return countupTime;
		}
	
		public override void StopCreditCounterLoop()
		{
			base.StopCreditCounterLoop();
			
			// Index 0 means GetCountupDuration has not run yet, so there is no bangup to stop.
			if (iBangupIndex > 0)
			{
			       // Indexes 1 to 3 stop the bangup only once it has played at least 850 ms, so a
			       // short clip is not cut off early, and they play no stinger.
			       if(iBangupIndex < 4)
			       {
			         if (pSample_Bangups[iBangupIndex - 1] != null && pSample_Bangups[iBangupIndex - 1].IsPlaying())
			         {
			           if(pSample_Bangups[iBangupIndex - 1].GetCurrentPosMS() >= 850f)
              {
			             pSample_Bangups[iBangupIndex - 1].Stop();
              }
			         }
			       }
			       else
			       {
			         // From index 4 up, a bangup that is still playing is cut at once and replaced
			         // by the stinger at the same index; a bangup that has already finished
			         // triggers no stinger.
			         if (pSample_Bangups[iBangupIndex - 1] != null && pSample_Bangups[iBangupIndex - 1].IsPlaying())
			         {
			           pSample_Bangups[iBangupIndex - 1].Stop();
			           if (pSample_Stingers[iBangupIndex - 1] != null)
			           {
	               pSample_Stingers[iBangupIndex - 1].Play();
			           }
			         }
			       }
			}
			
			// Brings the free-spins music back to full volume after PlayPayingOutSound turned it
			// down to 1.
			if (m_bDoingFreeSpins)
			{
				pSample_FreeSpinsMusic.SetVolume(100);
			}			
		}
		
		/// <summary>
		/// Here the parameter, which has the same name as the field, decides whether the free-spins
		/// music is turned down.
		/// </summary>
		protected override void PlayPayingOutSound(bool m_bDoingFreeSpins)
		{
			if (m_bDoingFreeSpins)
			{
				pSample_FreeSpinsMusic.SetVolume(1);
			}
			
			float playtime = PhantomUtil.PhantomGetTimeMS();
			
			// A level with a main-area sprite cuts the bangup at once, plays that level's big-win
			// clip, and then fades the bangup back in; levels without a sprite use the base
			// behaviour.
			if (pSprite_MainAreaTexture[iCurrentCelebrationLevel] != null)
			{
				qc.QueueFadeOutSound(playtime, 0, GetCelebrationSample(iCurrentCelebrationLevel) , false);
				
				qc.QueuePlaySound(playtime, GetBigWinSampleForCelebrationLevel(), false);
				// LEVEL3 gets no bangup fade-in, so the mega big-win clip plays alone.
				if (iCurrentCelebrationLevel != (int)Constants.SlotCelebrationLevels.LEVEL3)
				{
					qc.QueueFadeInSound(playtime, GetBangupFadeInDurationForCelebrationLevel(), GetCelebrationSample(iCurrentCelebrationLevel), false, 100);
				}
				playtime += 500;
			}
			else
			{
				base.PlayPayingOutSound(false);
			}
		}
	
		/// <summary>
		/// Shows the current level's main-area sprite and moves the countup text to that level's
		/// rect; the countup is only shown when a sprite exists for the level.
		/// </summary>
		protected override void HandleMainAreaTextures()
		{
			bool bDoCelebration = false;
			float playtime = PhantomUtil.PhantomGetTimeMS();
			
			// Big Win with animations
			if (bUseFullAnimations)
			{
				if (pSprite_MainAreaTexture[iCurrentCelebrationLevel] != null)
				{
					// With a duration of 0, the fade goes straight from the sprite's current level
					// to fully visible.
					pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueFade(playtime, pSprite_MainAreaTexture[iCurrentCelebrationLevel].GetFadeLevel(), 1.0f, 0);
 					
 					// Levels 1 and 2 play tiles 0 to 29, which is the frame GetBigWinLastFrame
 					// reports for them; level 3 starts its own animation instead.
 					if (iCurrentCelebrationLevel == 1) 			// Big Win
 					{
 						pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueTileMapAnimation(playtime,  0, 29, 16.0f);
 					}
 					else if (iCurrentCelebrationLevel == 2)
 					{
						pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueTileMapAnimation(playtime,  0, 29, 16.0f);
 					}
 					else if (iCurrentCelebrationLevel == 3)
 					{
 						pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueStartAnimation(playtime);
 					}
 				
					bDoCelebration = true;
				}
			
				if (bDoCelebration && pSprite_CelebrationCountup != null)
				{
					pSprite_CelebrationCountup.ClearActionsQueue();
					pSprite_CelebrationCountup.SetMidPosition(pRects_CelebrationCountupRects[iCurrentCelebrationLevel].Center());
					pSprite_CelebrationCountup.QueueFade(playtime, 0, 1.0f, 250);			}
			}
			
			// Big Win with no animations
			else
			{
				if (pSprite_MainAreaTexture[iCurrentCelebrationLevel] != null)
				{
					// Clearing the queue first drops any fade still pending from an earlier
					// celebration before the sprite is re-centred and faded in.
					pSprite_MainAreaTexture[iCurrentCelebrationLevel].ClearActionsQueue();
					pSprite_MainAreaTexture[iCurrentCelebrationLevel].SetMidPosition(pRect_MainAreaTexture[iCurrentCelebrationLevel].Center());
					pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueFade(playtime, 0, 1.0f, 250);
			
					bDoCelebration = true;
				}
				
				if (bDoCelebration && pSprite_CelebrationCountup != null)
				{
					pSprite_CelebrationCountup.ClearActionsQueue();
					pSprite_CelebrationCountup.SetMidPosition(pRects_CelebrationCountupRects[iCurrentCelebrationLevel].Center());
					pSprite_CelebrationCountup.QueueFade(playtime, 0, 1.0f, 250);
				}
			}
		}
	
		protected override void StopMainAreaCelebrations()
		{
			bool bDoCelebration = false;
			float playtime = PhantomUtil.PhantomGetTimeMS();
			
			// The else-if chain stops only the first of the three big-win clips found playing.
			if (pSample_BigWin.IsPlaying())
			{
				pSample_BigWin.Stop();
			}
			else if (pSample_SuperBigWin.IsPlaying())
			{
				pSample_SuperBigWin.Stop();
			}
			else if (pSample_MegaBigWin.IsPlaying())
			{
				pSample_MegaBigWin.Stop();
			}
			
			if (bUseFullAnimations)
			{
				if (pSprite_MainAreaTexture[iCurrentCelebrationLevel] != null)
				{
					// Each outro plays on from tile 29 and pushes the fade-out back. The delay
					// equals the tile steps divided by the 16.0 rate: 3/16 s is 187.5 for tiles 29
					// to 32, and 4/16 s is 250 for tiles 29 to 33.
					if (iCurrentCelebrationLevel == 1) 					// Big Win
 					{
 						pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueTileMapAnimation(playtime, 29, 32, 16.0f);
 						playtime = playtime + 187.5f;
 					}
 					else if (iCurrentCelebrationLevel == 2)
 					{
 						pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueTileMapAnimation(playtime, 29, 33, 16.0f);
 						playtime = playtime + 250;
 					}
 					else if (iCurrentCelebrationLevel == 3)
 					{
 						// Level 3 runs from whatever tile is showing to tile 58, with a fixed 375
 						// delay.
 						pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueTileMapAnimation(playtime, pSprite_MainAreaTexture[iCurrentCelebrationLevel].GetCurrentTile(), 58, 16.0f);
						playtime = playtime + 375;		
 					}
 					
					// The fade to 0 is queued after the outro delay, so the sprite vanishes only
					// once its closing tiles have played.
					pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueFade(playtime, pSprite_MainAreaTexture[iCurrentCelebrationLevel].GetFadeLevel(), 0, 0);
 						
					bDoCelebration = true;
				}
				
				if (bDoCelebration && pSprite_CelebrationCountup != null)
				{
					pSprite_CelebrationCountup.QueueFade(playtime, 1.0f, 0, 250);
				}
			}
			else
			{
				base.StopMainAreaCelebrations();
			}
		}
		
		public void SetBigWinsUseAnimations(bool bShouldUseAnims)
		{
			bUseFullAnimations = bShouldUseAnims;
		}
		
		/// <summary>
		/// Returns false in every case.
		/// </summary>
		public bool GetDoesBangupSyncWithFreeSpinMusic()
		{
			return false;
		}
	
		/// <summary>
		/// Maps LEVEL1, LEVEL2 and LEVEL3 to big, super and mega clips; any other level falls back
		/// to the big-win clip.
		/// </summary>
		public PhantomSample GetBigWinSampleForCelebrationLevel()
		{
			if (iCurrentCelebrationLevel == (int)Constants.SlotCelebrationLevels.LEVEL1)
			{
				return pSample_BigWin;
			}
			else if (iCurrentCelebrationLevel == (int)Constants.SlotCelebrationLevels.LEVEL2)
			{
				return pSample_SuperBigWin;
			}
			else if (iCurrentCelebrationLevel == (int)Constants.SlotCelebrationLevels.LEVEL3)
			{
				return pSample_MegaBigWin;
			}
		
			else
			{
				return pSample_BigWin;
			}
		}
	
		/// <summary>
		/// Returns how long the bangup takes to fade back in after the big-win clip: 13000 for
		/// LEVEL1 and LEVEL2, 39000 for LEVEL3, and 9000 for any other level.
		/// </summary>
		public float GetBangupFadeInDurationForCelebrationLevel()
		{
			if (iCurrentCelebrationLevel == (int)Constants.SlotCelebrationLevels.LEVEL1 || iCurrentCelebrationLevel == (int)Constants.SlotCelebrationLevels.LEVEL2)
			{
				return 13000;
			}
			else if (iCurrentCelebrationLevel == (int)Constants.SlotCelebrationLevels.LEVEL3)
			{
				return 39000;
			}
		
			else
			{
				return 9000;
			}
		}
		
		/// <summary>
		/// Returns 0 whenever full animations are off, and also for levels other than LEVEL1 to
		/// LEVEL3 when they are on.
		/// </summary>
		public int GetBigWinLastFrame()
		{
			if (bUseFullAnimations)
			{
				if (iCurrentCelebrationLevel == (int)Constants.SlotCelebrationLevels.LEVEL1 || iCurrentCelebrationLevel == (int)Constants.SlotCelebrationLevels.LEVEL2)
				{
					return 29;
				}
				else if (iCurrentCelebrationLevel == (int)Constants.SlotCelebrationLevels.LEVEL3)
				{
					return 52;
				}
			}
			else
			{
				return 0;
			}
			
			return 0;
		}
		
		/// <summary>
		/// On top of the base registration, wraps the particle system in an award sprite placed at
		/// the mid-point (0.5, 0.485).
		/// </summary>
		public override void AddMainParticleSystem(PhantomParticleSystem pParticle, int celebrationLevel)
		{
			base.AddMainParticleSystem(pParticle, celebrationLevel);
			// The award sprite plays the level's particle system.
			pMainAreaAward_Sprite[celebrationLevel] = new PhantomSprite();
			pMainAreaAward_Sprite[celebrationLevel].CreateFromParticleSystem(pParticle);
			pMainAreaAward_Sprite[celebrationLevel].SetMidPosition(0.5f, 0.485f);
		}
		
		/// <summary>
		/// The sprite starts fully faded out at the centre of the rect; HandleMainAreaTextures
		/// fades it in. A non-null sprite is what lets a level run the main-area path.
		/// </summary>
		public void AddMainAreaTileMap(PhantomTileMap pTileMap, int celebrationLevel, PhantomRect pRect)
		{
			pRect_MainAreaTexture[celebrationLevel] = pRect;
			pSprite_MainAreaTexture[celebrationLevel] = new PhantomSprite(pTileMap);
			pSprite_MainAreaTexture[celebrationLevel].SetMidPosition(pRect_MainAreaTexture[celebrationLevel].Center());
			pSprite_MainAreaTexture[celebrationLevel].SetFadeLevel(0.0f);
		}
		
		/// <summary>
		/// Same setup as AddMainAreaTileMap, but built from an animating tile map.
		/// </summary>
		public void AddMainAreaAnimatingTileMap(AnimatingTileMap pAnimTileMap, int celebrationLevel, PhantomRect pRect)
		{
			pRect_MainAreaTexture[celebrationLevel] = pRect;
			pSprite_MainAreaTexture[celebrationLevel] = new PhantomSprite(pAnimTileMap);
			pSprite_MainAreaTexture[celebrationLevel].SetMidPosition(pRect_MainAreaTexture[celebrationLevel].Center());
			pSprite_MainAreaTexture[celebrationLevel].SetFadeLevel(0.0f);
		}
		
		/// <summary>
		/// Replaces the 1x1 rect set in InitVariables for this level.
		/// </summary>
		public void AddMainAreaCelebrationCountup(int iCelebrationLevel, PhantomRect pRectPosition)
		{
			pRects_CelebrationCountupRects[iCelebrationLevel] = pRectPosition;
		}
		
		protected PhantomSample pSample_BigWin;
		protected PhantomSample pSample_SuperBigWin;
		protected PhantomSample pSample_MegaBigWin;
		protected PhantomSample pSample_Bells;
		
		/// <summary>
		/// Indexed by celebration level, with nine slots.
		/// </summary>
		protected PhantomRect[] pRects_CelebrationCountupRects = new PhantomRect[9];
		/// <summary>
		/// Both arrays start with 19 empty slots until SetBangups or SetStingers replaces them.
		/// </summary>
		protected PhantomSample[] pSample_Bangups = new PhantomSample[19];
		protected PhantomSample[] pSample_Stingers = new PhantomSample[19];
		/// <summary>
		/// 1-based once GetCountupDuration has run, and kept between 1 and the bangup count; it
		/// stays 0 before the first call.
		/// </summary>
		protected int iBangupIndex;
		/// <summary>
		/// Chooses between the tile-map animation path and the plain fade path in the show and stop
		/// methods.
		/// </summary>
		protected bool bUseFullAnimations;
	}
	
}
