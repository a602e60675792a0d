/*
 * Runs a two-level win celebration for this game on top of the shared Hydra celebration logic.
 * Wins under 25 times the bet get level 0 and wins of 25 times or more get level 1. Level 1 fades
 * in a banner that slides from a fixed start height to its end position, fades in a central
 * animation with two mirrored loop animations beside it, and plays an extra sound. Update and the
 * draw method use the sprites without null checks, so SetBigWinTextures must run before either of
 * them. The sound setters fill the samples that the counter, stinger and big-win playback use.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Yahtzee
{
	public class YahtzeeCelebrations : HydraSlotCelebrations
	{	
		//Sounds
		protected PhantomSample pSample_BaseCounter;	
		protected PhantomSample pSample_BaseStinger;	
		protected PhantomSample pSample_BigWin;

		//Main Area
		protected PhantomSprite pSprite_ChanceyBigWin;
		protected PhantomSprite pSprite_BigWinLoopRight;
		protected PhantomSprite pSprite_BigWinLoopLeft;
		protected PhantomSprite pSprite_BigWin;
		protected PhantomPoint pPoint_BigWinEndPos;

		public YahtzeeCelebrations(bool showingCash) : base(showingCash)
		{	
		}

		public override void Update()
		{
			base.Update();
			pSprite_ChanceyBigWin.Update();
			pSprite_BigWinLoopRight.Update();
			pSprite_BigWinLoopLeft.Update();
			pSprite_BigWin.Update();
		}

		public override void DrawMainAreaCelebrations()
		{
			// The banner is drawn before the base celebrations so base content covers it, while
			// the loops and central animation are drawn afterwards on top.
			pSprite_BigWin.Draw();

			base.DrawMainAreaCelebrations();

			pSprite_BigWinLoopRight.Draw();
			pSprite_BigWinLoopLeft.Draw();
			pSprite_ChanceyBigWin.Draw();
		}

		protected override void InitThresholdLevels()
		{
			base.InitThresholdLevels();

			// Thresholds are bet multiples, and GetPayoutThreshold reads only index 1.
			fThresholds[0] = 0.0f;
			fThresholds[1] = 25.0f;
		}

		protected override int GetPayoutThreshold(long betAmount, long winAmount)
	    {        
	        int index = 0;
			// Example: bet 100 and win 2500 give 25.0, which is level 1, while a win of 2400 gives
			// 24.0, which is level 0. A zero bet gives infinity or NaN, and since both fail the
			// "less than" test they fall to level 1.
			float betMulti = (float)winAmount / (float)betAmount;
						 
			if (betMulti < fThresholds[1])
	        {
	            index = 0;
	        }
	        else
	        {
	            index = 1;
	        }

	        return index;
	    }

		/// <summary>
		/// Every celebration level uses the same counter loop and stinger, set through
		/// SetCounterLoop and SetStinger.
		/// </summary>
		protected override PhantomSample GetCounterLoop(int iCelebrationLevel)
		{
			return pSample_BaseCounter;
		}

		protected override PhantomSample GetStinger(int iCelebrationLevel)
		{
			return pSample_BaseStinger;
		}
		
		//sounds
		public virtual void SetCounterLoop(PhantomSample counter)	
		{
			pSample_BaseCounter = counter;
		}	

		public virtual void SetStinger(PhantomSample stinger)	
		{
			pSample_BaseStinger = stinger;
		}

		protected override void PlayPayingOutSound(bool m_bDoingFreeSpins)
		{
			base.PlayPayingOutSound(m_bDoingFreeSpins);
			
			// The big-win sample plays on top of the base paying-out sound, and only at level 1.
			if (iCurrentCelebrationLevel == 1)
			{
				pSample_BigWin.Play();
			}
		}

		public override void StopCreditCounterLoop()
		{
			base.StopCreditCounterLoop();
			
			// The sample is checked first so it is stopped only while it is actually playing.
			if (pSample_BigWin.IsPlaying())
			{
				pSample_BigWin.Stop();
			}
		}

		protected override void HandleMainAreaCelebrations()
		{
			base.HandleMainAreaCelebrations();

			HandleMainAreaAnimations();
		}

		protected override void HandleMainAreaTextures()
		{
			base.HandleMainAreaTextures();

			// The banner starts below its end point, and stopping fades it to 0, so here it fades
			// back to full over 250 ms while moving to the centre of bigWinRect over 500 ms.
			if (iCurrentCelebrationLevel == 1)
			{
				float iCurTime = PhantomUtil.PhantomGetTimeMS();

				pSprite_BigWin.QueueFade(iCurTime, 1.0f, 250.0f);
				pSprite_BigWin.QueueMove(iCurTime, pPoint_BigWinEndPos, 500);
			}
		}

		protected virtual void HandleMainAreaAnimations()
		{
			if (iCurrentCelebrationLevel == 1)
			{
				// All three animated sprites share one timestamp, so they fade in from 0 and start
				// animating together.
				float iCurTime = PhantomUtil.PhantomGetTimeMS();

				pSprite_ChanceyBigWin.QueueFade(iCurTime, 1.0f, 250.0f);
				pSprite_BigWinLoopRight.QueueFade(iCurTime, 1.0f, 250.0f);
				pSprite_BigWinLoopLeft.QueueFade(iCurTime, 1.0f, 250.0f);

				pSprite_ChanceyBigWin.QueueStartAnimation(iCurTime);
				pSprite_BigWinLoopRight.QueueStartAnimation(iCurTime);
				pSprite_BigWinLoopLeft.QueueStartAnimation(iCurTime);
			}
		}

		protected override void StopMainAreaCelebrations()
		{
			base.StopMainAreaCelebrations();

			float iCurTime = PhantomUtil.PhantomGetTimeMS();

			pSprite_ChanceyBigWin.QueueStopAnimation(iCurTime);
			pSprite_BigWinLoopRight.QueueStopAnimation(iCurTime);
			pSprite_BigWinLoopLeft.QueueStopAnimation(iCurTime);

			pSprite_BigWin.QueueFade(iCurTime, 0.0f, 250.0f);
			pSprite_ChanceyBigWin.QueueFade(iCurTime, 0.0f, 250.0f);
			pSprite_BigWinLoopRight.QueueFade(iCurTime, 0.0f, 250.0f);
			pSprite_BigWinLoopLeft.QueueFade(iCurTime, 0.0f, 250.0f);
			// The banner returns to the start height used in SetBigWinTextures, so the next
			// level-1 win can slide it in again.
			pSprite_BigWin.SetMidPosition(new PhantomPoint(pPoint_BigWinEndPos.x, -0.16180556f));
		}

		public virtual void SetBigWinTextures(PhantomTexture pTexture_BigWin, PhantomRect bigWinRect, AnimatingTileMap pTileMap_ChanceyBigWinAnim, PhantomRect chanceyBigWinAnimRect, AnimatingTileMap pAnims_BigWinLoop, PhantomRect bigWinLoopRectRight, PhantomRect bigWinLoopRectLeft)
		{
			// The banner keeps the end point's x and starts at a fixed y, so its queued move is
			// vertical only.
			pPoint_BigWinEndPos = bigWinRect.Center();
			pSprite_BigWin = new PhantomSprite(pTexture_BigWin);
			pSprite_BigWin.SetMidPosition(new PhantomPoint(pPoint_BigWinEndPos.x, -0.16180556f));
			// The banner starts fully opaque, while the three animated sprites start invisible
			// until HandleMainAreaAnimations fades them in.
			pSprite_BigWin.SetFadeLevel( 1.0f );

			pSprite_ChanceyBigWin = new PhantomSprite(pTileMap_ChanceyBigWinAnim);
			pSprite_ChanceyBigWin.SetMidPosition(chanceyBigWinAnimRect.Center());
			pSprite_ChanceyBigWin.SetFadeLevel( 0.0f );

			pSprite_BigWinLoopRight = new PhantomSprite(pAnims_BigWinLoop);
			pSprite_BigWinLoopRight.SetMidPosition(bigWinLoopRectRight.Center());
			pSprite_BigWinLoopRight.SetFadeLevel( 0.0f );

			// Both loop sprites are built from the same tile map, and the left one is flipped
			// horizontally to mirror the right.
			pSprite_BigWinLoopLeft = new PhantomSprite(pAnims_BigWinLoop);
			pSprite_BigWinLoopLeft.SetMidPosition(bigWinLoopRectLeft.Center());
			pSprite_BigWinLoopLeft.SetHorizontalFlip(true);
			pSprite_BigWinLoopLeft.SetFadeLevel( 0.0f );
		}

		public virtual void SetBigWinSound(PhantomSample bigWin)
		{
			pSample_BigWin = bigWin;
		}
	}
}
