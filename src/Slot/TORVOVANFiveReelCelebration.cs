/*
 * Runs a slot game's big-win celebration: a queued coin-spray animation with sound, a background
 * texture and the formatted win amount. StartCelebration queues the sound and animation for a
 * given time and marks the celebration active. UpdateCelebration must run each frame to advance
 * the sprite and, 7000 ms after the start time, fade in the payout music. DrawCelebration renders
 * the background, then the amount, then the spray.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot {
	public class TORVOVANFiveReelCelebration
	{
		protected Texture2D bigWinTexture;					// Background texture
		protected PhantomTexture bigWinDrawable;					// Background texture drawable
		protected PhantomText bigWinText;							// Win amount
		protected bool bShowingBigWin;						// Showing a big win
		protected PhantomSample bigWinSound;						// Sound played on big wins
		protected float bigWinTimer;							// Timer for the sound and animation
		protected bool bigWinSoundDone;						// Sound done playing?
		
		protected TORVOVANSlotCounterLoop payoutMusic;						// Payout sound/music loop

		protected PhantomRect bigWinDrawRect = new PhantomRect(0.2281250f,0.01805556f,0.54453120f,0.1986111f);

		public int betPerLine;
		public long winAmount;
		
		protected bool isActive;

		protected PhantomParticleSystem pCoinSprayParticleSystem;
		protected PhantomSprite pCoinSpray;
		
		public TORVOVANFiveReelCelebration(PhantomSprite pcs, PhantomTexture bwd, PhantomText bwt, PhantomSample bws, TORVOVANSlotCounterLoop pm)
		{
			bShowingBigWin = true;
			pCoinSpray = pcs;
			// The timer starts at construction, but isActive stays false until StartCelebration is
			// called.
			bigWinTimer = PhantomUtil.PhantomGetTimeMS();
			bigWinSoundDone = false;
			bigWinDrawable = bwd;
			bigWinText = bwt;
			bigWinSound = bws;
			payoutMusic = pm;
		}

		public virtual bool IsActive()
		{
			return isActive;
		}
		
		public virtual void StartCelebration(float startTime)
		{
			bShowingBigWin = true;
			pCoinSpray.QueuePlaySound(startTime, bigWinSound);
			// UpdateCelebration measures its 7000 ms from here, so a start time of 1000 fades the
			// music in at clock 8000.
			bigWinTimer = startTime;
			bigWinSoundDone = false;
			
			//Start the drawing
			pCoinSpray.QueueStartAnimation(startTime);
			
			isActive = true;
		}
		
		public virtual void StopCelebration(float stopTime)
		{
			bShowingBigWin = false;
			pCoinSpray.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
			isActive = false;
		}
		
		public virtual void UpdateCelebration()
		{
			pCoinSpray.Update();
			
			// The flag latches, so SetFadeIn(500) runs once per celebration until StartCelebration
			// clears it again.
			if (!bigWinSoundDone && PhantomUtil.PhantomGetTimeMS() - bigWinTimer >= 7000 )
			{
				bigWinSoundDone = true;
				payoutMusic.SetFadeIn(500);
				
			}
		}
		
		public virtual void DrawCelebration()
		{
			string bigWinString;
			
			// The amount is formatted as pennies, shown as credits or currency depending on
			// CONFIG_usingCredits.
			bigWinString = PhantomSlotUtil.GetCreditsString(winAmount, SlotMachineDenominations.PENNY, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, 0);
			
			bigWinDrawable.Draw(bigWinDrawRect, null);
			bigWinText.SetText(bigWinString);
			bigWinText.Draw(null);
			// The spray is drawn last so it appears over the background and text.
			pCoinSpray.Draw();
		}
	}
}
