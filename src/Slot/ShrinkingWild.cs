using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The wild that a colossal game carries onto one spot of its colossal reels (one per reel and
	/// row of the colossal set). While it is active the spot counts as a colossal wild: the games
	/// write it into the reel when free spins end, save and restore whole reels of them around the
	/// free spins, and play the wild's win animation on it. It holds the wild's sprite (a tile map
	/// whose tiles are symbol images: the base image while off, the wild image while on) and the
	/// sprite of the transfer that brings it.
	/// </summary>
	public class ShrinkingWild
	{
		protected PhantomSprite pWildSprite;
		protected PhantomSprite pTransferSprite;
		protected PhantomSample pTransferSample;
		protected SlotTypes m_eSlotType;

		/// <summary>
		/// The spot: the colossal reel counted from 0 (m_iColumn), the group of three colossal rows
		/// it lies in (1 for rows 1 to 3 up to 4 for rows 10 to 12), and its reel and row as the
		/// slot game counts them (reels 5 to 9, rows 1 to 12).
		/// </summary>
		protected int m_iColumn;
		protected int m_iRowGroup;
		protected int m_iReel;
		protected int m_iRow;

		protected int m_iBaseImage;
		protected int m_iWildImage;

		/// <summary>
		/// How long (ms) a transfer waits before it reaches the spot: the games shorten it in
		/// insta-spins and lengthen it while the main reels' covers play.
		/// </summary>
		protected float m_fDelayTime;
		protected bool m_bInstaSpinsEnabled;

		protected bool m_bIsActive;

		public ShrinkingWild(PhantomSprite wildSprite, PhantomSprite transferSprite, PhantomSample transferSample, SlotTypes slotType,
		                     int column, int rowGroup, int reel, int row, int baseImage, int wildImage)
		{
			pWildSprite = wildSprite;
			pTransferSprite = transferSprite;
			pTransferSample = transferSample;
			m_eSlotType = slotType;
			m_iColumn = column;
			m_iRowGroup = rowGroup;
			m_iReel = reel;
			m_iRow = row;
			m_iBaseImage = baseImage;
			m_iWildImage = wildImage;
			m_fDelayTime = 0.0f;
			m_bInstaSpinsEnabled = false;

			// A shrinking wild starts off: the base image, faded out.
			Deactivate();
		}

		public void SetDelayTime(float fDelayTime)
		{
			m_fDelayTime = fDelayTime;
		}

		public void SetBInstaSpinsEnabled(bool bInstaSpinsEnabled)
		{
			m_bInstaSpinsEnabled = bInstaSpinsEnabled;
		}

		public bool GetIsActive()
		{
			return m_bIsActive;
		}

		/// <summary>
		/// Turns the wild off at once: whatever its sprites had queued is dropped and the spot shows
		/// the reel's own symbol again.
		/// </summary>
		public void Deactivate()
		{
			m_bIsActive = false;
			pWildSprite.ClearActionsQueue();
			pWildSprite.SetCurrentTile(m_iBaseImage);
			pWildSprite.SetFadeLevel(0.0f);
			pTransferSprite.ClearActionsQueue();
			pTransferSprite.SetFadeLevel(0.0f);
		}

		/// <summary>
		/// Turns the wild on with no transfer (a saved wild put back): the wild image fades in over
		/// fFadeTime ms.
		/// </summary>
		public void InstantActivate(float fFadeTime)
		{
			m_bIsActive = true;
			pTransferSprite.ClearActionsQueue();
			pTransferSprite.SetFadeLevel(0.0f);
			pWildSprite.ClearActionsQueue();
			pWildSprite.SetCurrentTile(m_iWildImage);
			pWildSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, 1.0f, fFadeTime);
		}

		/// <summary>
		/// Plays the wild's win animation (tiles startTile to endTile at fps) on the spot from
		/// startTime; a wild that is off has nothing to animate.
		/// </summary>
		public void QueueTilemapAnimationOnWildSymbol(float startTime, int startTile, int endTile, float fps)
		{
			if (m_bIsActive)
			{
				pWildSprite.QueueTileMapAnimation(startTime, startTile, endTile, fps);
			}
		}
	}
}
