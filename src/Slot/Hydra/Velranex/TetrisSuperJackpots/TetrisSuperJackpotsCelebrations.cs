/*
 * Adds a big-win layer to the base slot celebrations: a composition sprite and two particle
 * sprites, all centred on coord midpoint 0, plus a black box sprite supplied by the caller that
 * dims the screen behind them. When a celebration of BIG_WIN level or higher starts, all three
 * sprites start and fades are queued around _fBigWinDuration. While the big win still has queued
 * actions, the award particles wait that long before they start. Stopping snaps the big win to its
 * last frame and hides it. Update and DrawMainAreaCelebrations advance and draw the three sprites
 * alongside the base content, but not the black box.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.TetrisSuperJackpots
{
	public class TetrisSuperJackpotsCelebrations : HydraSlotCelebrations
	{
		// AeComps
		PhantomSprite     _sprite_BigWin;
		PhantomSprite     _sprite_BigWin_Grid;
		PhantomSprite     _sprite_BigWin_Blocks;

		/// <summary>
		/// The caller creates and draws this sprite. This class only queues fades on it and clears
		/// its queue.
		/// </summary>
		PhantomSprite     _sprite_BlackBox;

		/// <summary>
		/// This is 0.75 of the big-win composition's length, and it times both the fade-out and the
		/// particle delay. For example, a 4000 composition gives 3000.
		/// </summary>
		float             _fBigWinDuration;
		/********************************************************************************/
		public TetrisSuperJackpotsCelebrations(bool showingCash, TetrisSuperJackpotsAssetMap assetMap_Game, PhantomSprite sprite_BlackBox)
		: base(showingCash)
		{
		
			// All three big-win sprites share this midpoint and are tracked by the asset map.
			PhantomPoint   midPoint_BigWin = assetMap_Game.Coords.GetMidPoint(0);

			_sprite_BigWin       = assetMap_Game.CreateSprite(assetMap_Game.string_Celebrations_BigWin, TetrisSuperJackpotsAssetMap.ASSET_AECOMP, midPoint_BigWin);
			_sprite_BigWin_Grid  = assetMap_Game.CreateSprite("Celebrations_BigWin_Grid", TetrisSuperJackpotsAssetMap.ASSET_PARTICLE, midPoint_BigWin);
			_sprite_BigWin_Blocks= assetMap_Game.CreateSprite("Celebrations_BigWin_Blocks", TetrisSuperJackpotsAssetMap.ASSET_PARTICLE, midPoint_BigWin);

			_sprite_BlackBox     = sprite_BlackBox;
			// The per-level countup table starts as the base's default (a second per level
			// reached), so SetWinLevelDurations can change single levels.
			fCountupDurations = new float[NUM_CELEBRATION_LEVELS];
			for (int iLevel = 0; iLevel < fCountupDurations.Length; iLevel++)
				fCountupDurations[iLevel] = 1000.0f * (iLevel + 1);
			_fBigWinDuration     = _sprite_BigWin.GetAEComp().GetAnimationDuration() * 0.75f;
		}

		/********************************************************************************/
		virtual public void SetWinLevelDurations(int iWinLevel, float fDuration)
		{
			// iWinLevel must be below NUM_CELEBRATION_LEVELS, the size the constructor gave the
			// table.
			fCountupDurations[iWinLevel] = fDuration;
		}

		/********************************************************************************/
		protected override void HandleMainAreaCelebrations()
		{
			HandleMainAreaAEComps();
			base.HandleMainAreaCelebrations();
		}

		/********************************************************************************/
		protected void HandleMainAreaAEComps()
		{
			// The comparison relies on the enum ordering, so only BIG_WIN and the levels after it
			// show the big-win layer.
			if (iCurrentCelebrationLevel >= (int)CelebrationLevel.BIG_WIN)
			{
				float fCurrentTime = HydraTime.Time;
				float fFadeDuration = 250;
				// The box dims to 0.7 at once. The four-argument call below starts at T plus the
				// big-win duration and fades the box from 0.7 to 0 over 250. With a duration of
				// 3000 and a start time T, the box begins fading out at T plus 3000.
				_sprite_BlackBox.QueueFade(fCurrentTime, 0.7f, fFadeDuration);
				_sprite_BigWin.SetFadeLevel(1);
				_sprite_BigWin.StartAnimation();
				_sprite_BigWin_Blocks.SetFadeLevel(1);
				_sprite_BigWin_Blocks.StartAnimation();
				_sprite_BigWin_Grid.SetFadeLevel(1);
				_sprite_BigWin_Grid.StartAnimation();
				_sprite_BlackBox.QueueFade(fCurrentTime + _fBigWinDuration, 0.7f, 0f, fFadeDuration);
				// Only the composition sprite is queued to fade out. The blocks and grid sprites
				// keep running until StopMainAreaCelebrations sets their fade level to 0.
				_sprite_BigWin.QueueFade(fCurrentTime + _fBigWinDuration, 0.0f, fFadeDuration);
			}
		}

		/********************************************************************************/
		protected override void HandleMainAreaParticles()
		{
			float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
			// While the big-win sprite still has queued actions, the award start moves back by
			// _fBigWinDuration so the award follows the big win. Once its queue is empty, the
			// award starts now.
			fCurrentTime += _sprite_BigWin.ActionsComplete() ? 0 : _fBigWinDuration;
			// Levels without an award sprite skip the particle loop and its sample, and they leave
			// bIsParticleSystemAnimating unset.
			if (pMainAreaAward_Sprite[iCurrentCelebrationLevel] != null)
			{
				pMainAreaAward_Sprite[iCurrentCelebrationLevel].QueueStartAnimation(fCurrentTime);

				if (pSprite_ParticleLoopController[iCurrentCelebrationLevel] != null)
				{
					pSprite_ParticleLoopController[iCurrentCelebrationLevel].QueueDummyAction(fCurrentTime, fParticleSystemDelayDuration[iCurrentCelebrationLevel]);
					if (pSample_ParticleLoopSamples[iCurrentCelebrationLevel] != null)
					{
						pSample_ParticleLoopSamples[iCurrentCelebrationLevel].Play();
					}	
				}

				bIsParticleSystemAnimating[iCurrentCelebrationLevel] = true;
			}
			if (pWinTypeExclamation_Sprite[iCurrentCelebrationLevel] != null)
			{
				pWinTypeExclamation_Sprite[iCurrentCelebrationLevel].QueueStartAnimation(fCurrentTime);
			}

		}

		/********************************************************************************/
		protected override void StopMainAreaCelebrations()
		{
			base.StopMainAreaCelebrations();
			// This only runs when the big win is still visible, and it cuts the big-win layer
			// short.
			if (_sprite_BigWin.GetFadeLevel() > 0)
			{
				float fFadeTime    = PhantomUtil.PhantomGetTimeMS();
				int   iEndFrame    = _sprite_BigWin.GetAEComp().GetEndFrame();
				if(pMainAreaAward_Sprite[iCurrentCelebrationLevel]!=null)
				pMainAreaAward_Sprite[iCurrentCelebrationLevel].ClearActionsQueue();
				_sprite_BigWin.ClearActionsQueue();
				_sprite_BlackBox.ClearActionsQueue();
				_sprite_BigWin.StopAnimation();
				// After the stop, the composition is parked on its end frame rather than left
				// mid-animation.
				_sprite_BigWin.GetAEComp().SetCurrentFrame(iEndFrame);
				_sprite_BigWin_Blocks.StopAnimation();
				_sprite_BigWin_Blocks.SetFadeLevel(0);
				_sprite_BigWin_Grid.StopAnimation();
				_sprite_BigWin_Grid.SetFadeLevel(0);
				// A fade from 1 to 0 over zero time hides the big win and the black box at once.
				_sprite_BigWin.QueueFade(fFadeTime, 1.0f, 0, 0);
				_sprite_BlackBox.QueueFade(fFadeTime, 1.0f, 0, 0);
				samples_WinTypeExclamation[(int)GetCurrentCelebrationLevel()].Stop();
			}
		}

		/********************************************************************************/
		protected override void HandleFreeSpinsStarted(SlotEvent e)
		{
			SlotEventFreeSpinsStarted evt = (SlotEventFreeSpinsStarted)e;

			// Free spins start with the win offset and amount cleared. The spin offset is then
			// added to the accumulator, and remaining credits are awarded before the win text is
			// moved.
			SetDoingFreeSpins(true);
			ResetWinOffset();
			ResetWinAmount();
			AddToAccumulator(evt.iFreeSpinWinOffset, 1, PhantomUtil.PhantomGetTimeMS());
            AwardRemainingCredits();

            if (pSprite_WinAmount != null)
			{
				if (pFont_FS_WinAmount != null)
				{
					pSprite_WinAmount.SetFont(pFont_FS_WinAmount);
					pSprite_WinAmount.SetFadeLevel(1f);
				}
				// The win amount is centred in the FREE_SPINS celebration rect and limited to its
				// width.
				pSprite_WinAmount.SetMidPosition(pList_CelebrationRects[(int)CelebrationLevel.FREE_SPINS].Center());
				pSprite_WinAmount.SetDrawWithinWidth(pList_CelebrationRects[(int)CelebrationLevel.FREE_SPINS].w);
			}
		}

		public virtual void StartFreeSpinMusicWithDelay(float fDelay)
		{
			// StartFreeSpinMusic runs through a HydraTime timer once fDelay has passed.
			HydraTime.StartTimer(fDelay, false, -1, StartFreeSpinMusic);
		}

		/********************************************************************************/
		public override void ResetWinAmount()
		{
			base.ResetWinAmount();
			// The queued fades are dropped and the big win is hidden, so a reset leaves none of it
			// on screen.
			_sprite_BigWin.ClearActionsQueue();
			_sprite_BigWin.SetFadeLevel(0);
		}

		/********************************************************************************/
        public override void DrawMainAreaCelebrations()
        {
			// Drawing runs back to front, with grid, blocks and then the big-win composition, so
			// the base celebrations end up drawn above all three.
			_sprite_BigWin_Grid.Draw();
			_sprite_BigWin_Blocks.Draw();
			_sprite_BigWin.Draw();
            base.DrawMainAreaCelebrations();
        }

		/********************************************************************************/
        public override void Update()
        {
            base.Update();
			// The three big-win sprites need this per-frame update for their animations and queued
			// fades to advance.
			_sprite_BigWin.Update();
			_sprite_BigWin_Grid.Update();
			_sprite_BigWin_Blocks.Update();
        }
	}
}
