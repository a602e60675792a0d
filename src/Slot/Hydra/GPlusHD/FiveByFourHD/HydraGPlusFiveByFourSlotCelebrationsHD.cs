/*
 * Runs the big win celebrations for the HD five-by-four game. GetCountupDuration turns a win into
 * a multiple of the bet per line, moves it up or down by the size of the total bet, and stores a
 * bangup index from 1 to 19. That index picks the countup duration and the bangup and stinger
 * samples that GetCelebrationSample and StopCreditCounterLoop use later. HandleMainAreaTextures
 * and StopMainAreaCelebrations show and hide the sprite for the current celebration level, either
 * as an animated tile map or as a static fade, depending on bUseFullAnimations. Before any
 * celebration plays, setup code must supply the sounds, sprites and countup rects through the Set
 * and Add methods.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlusHD.FiveByFourHD
{
	public class HydraGPlusFiveByFourSlotCelebrationsHD : HydraGPlusSlotCelebrationsHD
	{
		protected PhantomSample pSample_BigWin;
		protected PhantomSample pSample_SuperBigWin;
		protected PhantomSample pSample_MegaBigWin;
		protected PhantomSample pSample_Bells;

		public HydraGPlusFiveByFourSlotCelebrationsHD(bool showingCash) : base(showingCash)
		{
		}

        /// <summary>
        /// Returns false for every celebration level.
        /// </summary>
        protected override bool IsCounterLoop(int celebrationLevel)
        {
            return false;
        }

        protected override void InitVariables()
		{
			base.InitVariables ();

			// Fills all nine countup rects with 1×1 placeholders, which
			// AddMainAreaCelebrationCountup later replaces per level. The array already exists
			// here because C# runs field initializers before the base constructor.
			for (int i = 0; i < 9; i++)
			{
				pRects_CelebrationCountupRects[i] = new PhantomRect(1f, 1f, 1f, 1f);
			}
		}

		//--|| Overloaded Functions ||-------------------------------

		protected override void InitThresholdLevels()
		{
			// Only thresholds 1 to 4 are written here, and index 0 is left untouched.
			fThresholds[1] = 25.0f;
			fThresholds[2] = 100.0f;
			fThresholds[3] = 250.0f;
			fThresholds[4] = 1000000.0f;
        }

		/// <summary>
		/// Inits the custom font number images.
		/// </summary>
		/// <param name="pCountupFont">Countup font.</param>
		public override void InitCelebrationCountupFont(PhantomFont pCountupFont, PhantomRect pRect)
		{
			// Adds nothing to what the base method does.
			base.InitCelebrationCountupFont(pCountupFont, pRect);
		}

		protected override PhantomSample GetCelebrationSample(int iCelebrationLevel)
		{
			// Ignores iCelebrationLevel and uses the stored bangup index instead, so
			// GetCountupDuration must run first. That method leaves the index between 1 and 19,
			// which maps to array slots 0 to 18.
			if (pSample_Bangups[iBangupIndex - 1] != null)
			{
				return pSample_Bangups[iBangupIndex - 1];
			}

			return null;
		}

		/// <summary>
		/// Slot i holds the bangup for index i + 1. SetBangups replaces the array reference with
		/// the caller's array, which therefore needs at least 19 entries to cover index 19.
		/// </summary>
		protected PhantomSample[] pSample_Bangups = new PhantomSample[19];
		/// <summary>
		/// Same indexing as the bangups. For index 4 and above, StopCreditCounterLoop plays a
		/// stinger once it stops the matching bangup.
		/// </summary>
		protected PhantomSample[] pSample_Stingers = new PhantomSample[19];
		/// <summary>
		/// Written only by GetCountupDuration and read by GetCelebrationSample and
		/// StopCreditCounterLoop.
		/// </summary>
		protected int iBangupIndex;

		public void SetBangups(PhantomSample[] pBangUps)
		{
			pSample_Bangups = pBangUps;
		}

		public void SetStingers(PhantomSample[] pStingers)
		{
			pSample_Stingers = pStingers;
		}

		public void SetBigWinSounds(PhantomSample pBigWin, PhantomSample pSuperBigWin, PhantomSample pMegaBigWin)
		{
			// A null argument leaves the sample already held for that level in place.
			if(pBigWin != null)		pSample_BigWin = pBigWin;
			if(pSuperBigWin != null) pSample_SuperBigWin = pSuperBigWin;
			if(pMegaBigWin != null) pSample_MegaBigWin = pMegaBigWin;
		}

		/// <summary>
		/// Sets the countup duration.
		/// </summary>
		/// <returns>The countup duration.</returns>
		/// <param name="betAmount">Bet amount - This is the amount that is bet per spin</param>
		/// <param name="totalWinAmount">Total win amount - This is the total amount</param>
		protected override float GetCountupDuration(long betAmount, long totalWinAmount)
		{
			float rtnValue = 00.0f;

			// Integer division: the win counted in whole multiples of the bet per line, with any
			// remainder dropped.
			long multiplier = totalWinAmount / GetBetPerLine();

			iBangupIndex = 0;
			// Each test is a strict greater-than, so a multiplier of exactly 9 gives index 1 and
			// 10 gives index 2.
			if (multiplier > 10000000) iBangupIndex = 19;
			else if (multiplier > 1500)iBangupIndex=18;
			else if (multiplier > 1250)iBangupIndex=17;
			else if (multiplier > 1000)iBangupIndex=16;
			else if (multiplier > 800)iBangupIndex=15;
			else if (multiplier > 520)iBangupIndex=14;
			else if (multiplier > 281)iBangupIndex=13;
			else if (multiplier > 241)iBangupIndex=12;
			else if (multiplier > 201)iBangupIndex=11;
			else if (multiplier > 161)iBangupIndex=10;
			else if (multiplier > 129)iBangupIndex=9;
			else if (multiplier > 97)iBangupIndex=8;
			else if (multiplier > 65)iBangupIndex=7;
			else if (multiplier > 41)iBangupIndex=6;
			else if (multiplier > 33)iBangupIndex=5;
			else if (multiplier > 25)iBangupIndex=4;
			else if (multiplier > 17)iBangupIndex=3;
			else if (multiplier > 9) iBangupIndex=2;
			else iBangupIndex=1;

			// betAmount can go either way.  Increase index if big, decrease if small
			if(betAmount > GetTotalMaxBet() * 2/3.0f)
			{
				// A bet above two thirds of the total max bet raises the index by one, a bet below
				// one third lowers it by one, and anything in between leaves it unchanged.
				iBangupIndex++;
			}
			else if(betAmount < GetTotalMaxBet() * 1/3.0f)
			{
				iBangupIndex--;
			}

			// Clamps the index after that adjustment, so 19 + 1 stays at 19 and 1 − 1 becomes 1.
			if (iBangupIndex <= 0) iBangupIndex = 1;
			else if (iBangupIndex > 19) iBangupIndex = 19;

			// Indices 1 and 2 give 0, and the values then rise from 450 at index 3 to 48000 at
			// index 19. For example, a win of 5000 at 50 per line is multiplier 100 and index 8: a
			// mid-range bet keeps index 8 and returns 2800, while a high bet moves it to 9 and
			// returns 3500.
			switch (iBangupIndex)
			{
			case 1:
			default:
				rtnValue = 00.0f/30.0f*1000.0f;
				break;
			case 2:
				rtnValue = 00.0f/30.0f*1000.0f;
				break;
			case 3:
				rtnValue = 450.0f;
				break;
			case 4:
				rtnValue = 900.0f;
				break;
			case 5:
				rtnValue = 1200.0f;
				break;
			case 6:
				rtnValue = 1500.0f;
				break;
			case 7:
				rtnValue = 2400.0f;
				break;
			case 8:
				rtnValue = 2800.0f;
				break;
			case 9:
				rtnValue = 3500.0f;
				break;
			case 10:
				rtnValue = 3700.0f;
				break;
			case 11:
				rtnValue = 5400.0f;
				break;
			case 12:
				rtnValue = 6800.0f;
				break;
			case 13:
				rtnValue = 9800.0f;
				break;
			case 14:
				rtnValue = 15500.0f;
				break;
			case 15:
				rtnValue = 22250.0f;
				break;
			case 16:
				rtnValue = 28000.0f;
				break;
			case 17:
				rtnValue = 34000.0f;
				break;
			case 18:
				rtnValue = 39500.0f;
				break;
			case 19:
				rtnValue = 48000.0f;
				break;
			}

			return rtnValue;
		}

		public override void StopCreditCounterLoop()
		{
			base.StopCreditCounterLoop();

			// Relies on the index left by the most recent GetCountupDuration.
			if (iBangupIndex > 0)
			{
				// For indices 1 to 3, the bangup is stopped only after it has played at least 850
				// ms; before that it keeps running, and no stinger plays.
				if (iBangupIndex < 4)
				{
					if (pSample_Bangups[iBangupIndex - 1] != null && pSample_Bangups[iBangupIndex - 1].IsPlaying() && pSample_Bangups[iBangupIndex - 1].GetCurrentPosMS() >= 850.0f)
					{
						pSample_Bangups[iBangupIndex - 1].Stop();
					}
				}
				else if (pSample_Bangups[iBangupIndex - 1] != null && pSample_Bangups[iBangupIndex - 1].IsPlaying())
				{
					// For index 4 and above, a playing bangup is cut off and the stinger for the
					// same index, if one is set, plays in its place.
					pSample_Bangups[iBangupIndex - 1].Stop();
					if (pSample_Stingers[iBangupIndex - 1] != null) pSample_Stingers[iBangupIndex - 1].Play();
				}
			}

			// Sets the free spin music back to 100 after PlayPayingOutSound lowered it to 1.
			if(m_bDoingFreeSpins)
			{
				pSample_FreeSpinsMusic.SetVolume(100f);	
			}
		}

		protected override void PlayPayingOutSound(bool m_bDoingFreeSpins)
		{
			// Reads the parameter of the same name, not the field that StopCreditCounterLoop
			// checks.
			if(m_bDoingFreeSpins)
			{
				pSample_FreeSpinsMusic.SetVolume(1.0f);	
			}

			float startMS = PhantomUtil.PhantomGetTimeMS ();
			// If the current level has a main area sprite, the big win sound path is used;
			// otherwise the base payout sound runs with free spins passed as false.
			if (pSprite_MainAreaTexture[iCurrentCelebrationLevel] != null)
			{
				// All three sound actions are queued at the same start time. The bangup fades out
				// and the level's big win sample plays; except at level 3, the bangup then fades
				// back in over 13000 for levels 1 and 2.
				qc.QueueFadeOutSound(startMS, 0f, GetCelebrationSample(iCurrentCelebrationLevel), false);
                qc.QueuePlaySound(startMS, GetBigWinSampleForCelebrationLevel(), false);
                
                if(iCurrentCelebrationLevel != 3)
                {
                    qc.QueueFadeInSound(startMS, GetBangupFadeInDurationForCelebrationLevel(), GetCelebrationSample(iCurrentCelebrationLevel), false, 100);
                }
				
				startMS += 500f;
			}
			else
			{
				base.PlayPayingOutSound(false);
			}
		}

		protected override void HandleMainAreaTextures()
		{
			bool mainAreaTexturesPresent = false;
			float startMS = PhantomUtil.PhantomGetTimeMS ();

			// play big win animations
			if (bUseFullAnimations)
			{
				// Only the current level's sprite is used, and a zero-length fade brings it
				// straight to full opacity.
				if (pSprite_MainAreaTexture[iCurrentCelebrationLevel] != null)
				{
					pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueFade(startMS, pSprite_MainAreaTexture[iCurrentCelebrationLevel].GetFadeLevel(), 1f, 00.0f);

					if(iCurrentCelebrationLevel == 1)
					{
						// Levels 1 and 2 play tiles 0 to 29. StopMainAreaCelebrations continues
						// from tile 29, which is also the value GetBigWinLastFrame reports for
						// these levels.
						pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueTileMapAnimation(startMS, 00, 29, 16);
					}
					else if(iCurrentCelebrationLevel == 2)
					{
						pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueTileMapAnimation(startMS, 00, 29, 16);
					}
					else if(iCurrentCelebrationLevel == 3)
					{
						// Level 3 starts its own animation instead of playing a range of tiles.
						pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueStartAnimation (startMS);
					}

					mainAreaTexturesPresent = true;
				}

				// count up is the same for all levels
				if (mainAreaTexturesPresent && pSprite_CelebrationCountup != null)
				{
					// The countup appears only when a main area sprite exists. It is re-centred on
					// this level's countup rect and fades in over 250.
					pSprite_CelebrationCountup.ClearActionsQueue ();
					pSprite_CelebrationCountup.SetMidPosition (pRects_CelebrationCountupRects[iCurrentCelebrationLevel].Center ());
					pSprite_CelebrationCountup.QueueFade (startMS, 0.0f, 1.0f, 250.0f);
				}
			}
			else // play static images for big wins
			{
				if (pSprite_MainAreaTexture[iCurrentCelebrationLevel] != null)
				{
					// Static path: clears queued actions, centres the sprite in the level's rect
					// and fades it from 0 to 1 over 250.
					pSprite_MainAreaTexture[iCurrentCelebrationLevel].ClearActionsQueue ();
					pSprite_MainAreaTexture[iCurrentCelebrationLevel].SetMidPosition (pRect_MainAreaTexture[iCurrentCelebrationLevel].Center());
					pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueFade(startMS, 0.0f, 1.0f, 250.0f);
					mainAreaTexturesPresent = true;
				}

				if (mainAreaTexturesPresent && pSprite_CelebrationCountup != null)
				{
					pSprite_CelebrationCountup.ClearActionsQueue ();
					pSprite_CelebrationCountup.SetMidPosition (pRects_CelebrationCountupRects[iCurrentCelebrationLevel].Center ());
					pSprite_CelebrationCountup.QueueFade (startMS, 0.0f, 1.0f, 250.0f);
				}
			}
		}

		protected override void StopMainAreaCelebrations()
		{
			bool mainAreaTexturesPresent = false;
			// The sound checks below stop at most one sample: the first one found playing, checked
			// in the order big win, super big win, mega big win.
			float startMS = PhantomUtil.PhantomGetTimeMS ();

			// stop sounds
			if(pSample_BigWin.IsPlaying()) pSample_BigWin.Stop();
			else if(pSample_SuperBigWin.IsPlaying()) pSample_SuperBigWin.Stop();
			else if(pSample_MegaBigWin.IsPlaying()) pSample_MegaBigWin.Stop();

			if (bUseFullAnimations)
			{
				if (pSprite_MainAreaTexture[iCurrentCelebrationLevel] != null)
				{
					if(iCurrentCelebrationLevel == 1)
					{
						// Level 1 plays tiles 29 to 32, and the fade is pushed back by (32 − 29) ×
						// 62.5 = 187.5. Level 2 plays tiles 29 to 33, with a delay of 4 × 62.5 =
						// 250.
						pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueTileMapAnimation(startMS, 29, 32, 16);
						startMS += (32.0f - 29.0f) * 62.5f;
					}
					else if(iCurrentCelebrationLevel == 2)
					{
						pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueTileMapAnimation(startMS, 29, 33, 16);
						startMS += (33.0f - 29.0f) * 62.5f;
					}
					else if(iCurrentCelebrationLevel == 3)
					{
                        // Level 3 plays from its current tile to 58, and the fade is pushed back
                        // by (32 − 29) × 125 = 375.
                        pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueTileMapAnimation(startMS, pSprite_MainAreaTexture[iCurrentCelebrationLevel].GetCurrentTile(), 58, 16);
                        startMS += (32.0f - 29.0f) * 125.0f;
                    }

					// this should be last frame of animation
					pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueFade(startMS, pSprite_MainAreaTexture[iCurrentCelebrationLevel].GetFadeLevel(), 0.0f, 00.0f);

					mainAreaTexturesPresent = true;
				}

				if (mainAreaTexturesPresent && pSprite_CelebrationCountup != null)
				{
					// The countup fades out over 250, starting at the same shifted time as the
					// main sprite's fade.
					pSprite_CelebrationCountup.QueueFade(startMS, 1.0f, 0.0f, 250.0f);
				}
			}
			else // do static fade out
			{
				// just call base
				base.StopMainAreaCelebrations();
			}
		}

		/// <summary>
		/// Defaults to false, so static images are shown until SetBigWinsUseAnimations(true) is
		/// called.
		/// </summary>
		protected bool bUseFullAnimations;
		public void SetBigWinsUseAnimations(bool bShouldUseAnims)
		{
			bUseFullAnimations = bShouldUseAnims;
		}

		public bool GetDoesBangupSyncWithFreeSpinMusic()
		{
			// Returns false in every case.
			return false;
		}

		public PhantomSample GetBigWinSampleForCelebrationLevel()
		{
			// Levels 1, 2 and 3 map to the big, super and mega samples; any other level falls back
			// to the big win sample.
			if(iCurrentCelebrationLevel == 1) return pSample_BigWin;
			else if(iCurrentCelebrationLevel == 2) return pSample_SuperBigWin;
			else if(iCurrentCelebrationLevel == 3) return pSample_MegaBigWin;

			return pSample_BigWin;
		}

		public float GetBangupFadeInDurationForCelebrationLevel()
		{
			// Returns 13000 for levels 1 and 2, 39000 for level 3 and 9000 otherwise.
			// PlayPayingOutSound does not ask for it at level 3.
			if(iCurrentCelebrationLevel == 1 || iCurrentCelebrationLevel == 2) return 13000;
			else if(iCurrentCelebrationLevel == 3) return 39000;

			return 9000;
		}

		public int GetBigWinLastFrame()
		{
			// With full animations, levels 1 and 2 end on tile 29 and level 3 on tile 52. Every
			// other case, including static mode, returns 0.
			if(bUseFullAnimations)
			{
				if(iCurrentCelebrationLevel == 1 || iCurrentCelebrationLevel == 2) return 29;
				else if(iCurrentCelebrationLevel == 3) return 52;
			}
			else return 0;

			return 0;
		}

		/// <summary>
		/// Nine slots indexed by celebration level, filled with placeholders in InitVariables until
		/// real rects are added.
		/// </summary>
		protected PhantomRect[] pRects_CelebrationCountupRects = new PhantomRect[9];
		public override void AddMainParticleSystem(PhantomParticleSystem pParticle, int celebrationLevel)
		{
			// After the base adds the system, this overwrites the centre of that level's award
			// sprite with (0.5, 0.485), replacing whatever the base set.
			base.AddMainParticleSystem(pParticle, celebrationLevel);

			// overwrite the center position
			pMainAreaAward_Sprite[celebrationLevel].SetMidPosition (0.5f, 0.485f);
		}
		
		public void AddMainAreaTileMap(PhantomTileMap pTileMap, int celebrationLevel, PhantomRect pRect)
		{
			// Stores the rect and wraps the tile map in a new sprite centred on it. The sprite
			// starts fully transparent so HandleMainAreaTextures can fade it in. Having a sprite
			// for this level also makes PlayPayingOutSound use the big win sound path.
			pRect_MainAreaTexture[celebrationLevel] = pRect;
			pSprite_MainAreaTexture[celebrationLevel] = new PhantomSprite(pTileMap);
			pSprite_MainAreaTexture[celebrationLevel].SetMidPosition (pRect_MainAreaTexture[celebrationLevel].Center ());
			pSprite_MainAreaTexture[celebrationLevel].SetFadeLevel (0f);
		}
		
		public void AddMainAreaAnimatingTileMap(AnimatingTileMap pAnimTileMap, int celebrationLevel, PhantomRect pRect)
		{
			// Same setup as AddMainAreaTileMap, but the sprite wraps an animating tile map.
			pRect_MainAreaTexture[celebrationLevel] = pRect;
			pSprite_MainAreaTexture[celebrationLevel] = new PhantomSprite(pAnimTileMap);
            pSprite_MainAreaTexture[celebrationLevel].SetMidPosition(pRect_MainAreaTexture[celebrationLevel].Center ());
			pSprite_MainAreaTexture[celebrationLevel].SetFadeLevel (0f);
		}
		
		public void AddMainAreaCelebrationCountup(int iCelebrationLevel, PhantomRect pRectPosition)
		{
			// Replaces the 1×1 placeholder that InitVariables set for this level.
			pRects_CelebrationCountupRects[iCelebrationLevel] = pRectPosition;
		}
	}
}
