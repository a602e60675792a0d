/*
 * Drives the win celebration for this slot. GetCountupDuration turns the win-to-bet ratio into a
 * level from 1 to 8 and a count-up time. PlayPayingOutSound picks bangup or big-win audio from
 * that level, and HandleMainAreaCelebrations starts the big-win composition, its particles and
 * four flare sprites. Two sprites serve only as timers through dummy actions: one spans the whole
 * count-up, and one marks a 3000 ms cycle that Update uses to restart the animations.
 * AddMainAreaSprite must run before AddMainAEcomp, which creates the sprites the update, draw and
 * stop paths use; StopCelebrations cancels it all, playing the stinger if a bangup was cut off.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.TreeOfEternalFortune
{
	public class TreeOfEternalFortuneCelebrations : HydraSlotCelebrations
	{
		
		/// <summary>
		/// bigWin must not be null: its length sets the range of the index generator built here,
		/// and it replaces the five-slot default array. Unlike the BangUps and Stinger setters,
		/// these assignments take whatever values are passed.
		/// </summary>
		public TreeOfEternalFortuneCelebrations(bool bShowingCash,PhantomSample[] bigWin, PhantomSample bangups, PhantomSample stopSound,PhantomSample bigWinBangups)
			: base(bShowingCash)
		{
			this.pSample_StopSound = stopSound;
			this.pSample_Bangups = bangups;
			this.pSample_BigWin = bigWin;
			this.pSample_BigWinBangups = bigWinBangups;
			this._rowr_BigWinIndex = new HydraRandomWithoutRepeat(0, this.pSample_BigWin.Length);
		}
		
		public PhantomSample BangUps
		{
			get
			{
				return this.pSample_Bangups;
			}
			// A null value is ignored, so the current bangup sample stays in place.
			set
			{
				if (value != null)
				{
					this.pSample_Bangups = value;
				}
			}
		}
		
		public PhantomSample Stinger
		{
			get
			{
				return this.pSample_StopSound;
			}
			// Null is ignored here as well; StopCelebrations plays this sample when it cuts off a
			// running bangup.
			set
			{
				if (value != null)
				{
					this.pSample_StopSound = value;
				}
			}
		}
		
		/// <summary>
		/// Fills threshold levels 1 to 4: level 1 is 20 and the higher levels rise to
		/// float.MaxValue. Index 0 is not set here.
		/// </summary>
		protected override void InitThresholdLevels()
		{
			this.fThresholds[1] = 20f;
			this.fThresholds[2] = 8.50705872E+37f;
			this.fThresholds[3] = 1.70141175E+38f;
			this.fThresholds[4] = float.MaxValue;
		}
		
		/// <summary>
		/// Reads _pAssetMap, so AddMainAreaSprite must have run first. Each flare sprite gets its
		/// own clone of the flare particle system and takes the place of one of layers 12 to 15 of
		/// pAecomp before _pSprite_BigWin is built from that composition. Both big-win sprites
		/// start fully faded out; HandleMainAreaCelebrations fades them in.
		/// </summary>
		public void AddMainAEcomp(AnimatingAEComposition pAecomp, NewPhantomParticleSystem pParticleSys_BigWin, int celebrationLevel)
		{
			this._pSprite_FlareRightOne.CreateFromParticleSystem(this._pAssetMap.pParticle_Flare.Clone());
			this._pSprite_FlareRightTwo.CreateFromParticleSystem(this._pAssetMap.pParticle_Flare.Clone());
			this._pSprite_FlareLeftOne.CreateFromParticleSystem(this._pAssetMap.pParticle_Flare.Clone());
			this._pSprite_FlareLeftTwo.CreateFromParticleSystem(this._pAssetMap.pParticle_Flare.Clone());
			pAecomp.ReplaceLayerWithPhantomSprite(12, this._pSprite_FlareRightOne, false);
			pAecomp.ReplaceLayerWithPhantomSprite(13, this._pSprite_FlareRightTwo, false);
			pAecomp.ReplaceLayerWithPhantomSprite(14, this._pSprite_FlareLeftOne, false);
			pAecomp.ReplaceLayerWithPhantomSprite(15, this._pSprite_FlareLeftTwo, false);
			this._pSprite_BigWin = new PhantomSprite();
			this._pSprite_BigWin.CreateFromAnimatingTileMap(pAecomp);
			this._pSprite_BigWin.SetFadeLevel(0f);
			this._pSprite_BigWin.SetMidPositionXY(0.5f, 0.5f);
			this._pSprite_BigWinParticles = new PhantomSprite();
			this._pSprite_BigWinParticles.CreateFromParticleSystem(pParticleSys_BigWin);
			this._pSprite_BigWinParticles.SetFadeLevel(0f);
			this._pSprite_BigWinParticles.SetMidPosition(this._pAssetMap.cl_pCoords.GetMidPoint(0));
		}
		
		public void AddMainAreaSprite(TreeOfEternalFortuneAssetMap pAssetMap)
		{
			this._pAssetMap = pAssetMap;
		}
		
		/// <summary>
		/// Levels below 3 share the single bangup sample. From level 3 up, the next index from
		/// _rowr_BigWinIndex selects a big-win sample and is kept in _iCurrentBigWinIndex so
		/// StopCelebrations stops that same sample.
		/// </summary>
		protected override PhantomSample GetCelebrationSample(int iCelebrationLevel)
		{
			if (iCelebrationLevel < 3)
			{
				return this.pSample_Bangups;
			}
			this._iCurrentBigWinIndex = this._rowr_BigWinIndex.GetNextIndex();
			return this.pSample_BigWin[this._iCurrentBigWinIndex];
		}
		
		/// <summary>
		/// Maps the win-to-bet ratio onto iBangupSampleIndex: below 1 gives 1, each whole step adds
		/// one, and 7 or more gives 8. For example, a win of 350 on a total bet of 100 lands in the
		/// band at or above 3, giving index 4 and a 13000 ms count-up. The duration is stored for
		/// HandleMainAreaCelebrations.
		/// </summary>
		protected override float GetCountupDuration(long betAmount, long totalWinAmount)
		{
			float num = totalWinAmount / base.GetTotalBetAmount();
			if (num >= 7f)
			{
				this.iBangupSampleIndex = 8;
			}
			else if (num >= 6f)
			{
				this.iBangupSampleIndex = 7;
			}
			else if (num >= 5f)
			{
				this.iBangupSampleIndex = 6;
			}
			else if (num >= 4f)
			{
				this.iBangupSampleIndex = 5;
			}
			else if (num >= 3f)
			{
				this.iBangupSampleIndex = 4;
			}
			else if (num >= 2f)
			{
				this.iBangupSampleIndex = 3;
			}
			else if (num >= 1f)
			{
				this.iBangupSampleIndex = 2;
			}
			else
			{
				this.iBangupSampleIndex = 1;
			}
			switch (this.iBangupSampleIndex)
			{
			// Index 1 lands here and gets the 2000 ms minimum.
			default:
				this._fCountUpDuration = 2000f;
				break;
			case 2:
				this._fCountUpDuration = 4000f;
				break;
			case 3:
				this._fCountUpDuration = 8000f;
				break;
			case 4:
				this._fCountUpDuration = 13000f;
				break;
			case 5:
				this._fCountUpDuration = 22000f;
				break;
			case 6:
				this._fCountUpDuration = 28000f;
				break;
			case 7:
				this._fCountUpDuration = 32000f;
				break;
			case 8:
				this._fCountUpDuration = 40000f;
				break;
			}
			// Only indices 3 to 8, a win of at least twice the total bet, turn the main-area
			// celebration on.
			if (this.iBangupSampleIndex > 2)
			{
				base.SetShowCelebrations(true);
			}
			else
			{
				base.SetShowCelebrations(false);
			}
			return this._fCountUpDuration;
		}
		
		/// <summary>
		/// num is taken before the base call and used for both fade-outs. iBangupSampleIndex is 0
		/// only until GetCountupDuration first runs, so nothing here runs before a win has been
		/// sized. _pSprite_Timer, which holds the count-up window Update checks, is cleared along
		/// with the sprites' action queues, and both big-win sprites then fade from their current
		/// level to 0.
		/// </summary>
		public override void StopCelebrations()
		{
			float num = PhantomUtil.PhantomGetTimeMS();
			base.StopCelebrations();
			if (this.iBangupSampleIndex > 0)
			{
				this._pSprite_Timer.ClearActionsQueue();
				// Stops the big-win sample at the last drawn index, or index 0 if none has been
				// drawn.
				this.pSample_BigWin[this._iCurrentBigWinIndex].Stop();
				this._pSprite_BigWinParticles.QueueKillParticles(PhantomUtil.PhantomGetTimeMS());
				this._pSprite_FlareRightOne.ClearActionsQueue();
				this._pSprite_FlareRightTwo.ClearActionsQueue();
				this._pSprite_FlareLeftOne.ClearActionsQueue();
				this._pSprite_FlareLeftTwo.ClearActionsQueue();
				this._pSprite_BigWin.ClearActionsQueue();
				this._pSprite_FlareRightOne.ClearActionsQueue();
				this._pSprite_FlareRightTwo.ClearActionsQueue();
				this._pSprite_BigWin.QueueFade(num, this._pSprite_BigWin.GetFadeLevel(), 0f, 0f);
				this._pSprite_BigWinParticles.QueueFade(num, this._pSprite_BigWinParticles.GetFadeLevel(), 0f, 0f);
				base.SetShowCelebrations(false);
				this.UpdateFinalTime();
				// The stinger plays only when a bangup sample is still playing at the stop.
				if (this.pSample_Bangups.IsPlaying() || this.pSample_BigWinBangups.IsPlaying())
				{
					this.pSample_StopSound.Play();
					this.pSample_Bangups.Stop();
					this.pSample_BigWinBangups.Stop();
				}
			}
		}
		
		/// <summary>
		/// iBangupSampleIndex serves as the celebration level. Index 1 or 2 plays the bangup
		/// sample. Index 3 or more plays a big-win sample and also starts the big-win bangup layer,
		/// unless it is already playing.
		/// </summary>
		protected override void PlayPayingOutSound(bool m_bDoingFreeSpins)
		{
			PhantomSample celebrationSample = this.GetCelebrationSample(this.iBangupSampleIndex);
			celebrationSample.Play();
			if (!this.pSample_BigWinBangups.IsPlaying() && this.iBangupSampleIndex >= 3)
			{
				this.pSample_BigWinBangups.Play();
			}
		}
		
		/// <summary>
		/// Starts every big-win visual at one timestamp, with the particles 800 ms later. It then
		/// arms both timers: _pSprite_BWTimer for the first 3000 ms cycle and _pSprite_Timer for
		/// the full count-up duration.
		/// </summary>
		protected override void HandleMainAreaCelebrations()
		{
			float num = PhantomUtil.PhantomGetTimeMS();
			base.HandleMainAreaCelebrations();
			this._pSprite_BigWin.QueueFade(num, 0f, 1f, 0f);
			this._pSprite_BigWinParticles.SetFadeLevel(1f);
			this._pSprite_BigWin.QueueStartAnimation(num);
			this._pSprite_BigWinParticles.QueueStartAnimation(num + 800f);
			this._pSprite_BWTimer.QueueDummyAction(num, 3000f);
			this._pSprite_FlareRightOne.QueueStartAnimation(num);
			this._pSprite_FlareRightTwo.QueueStartAnimation(num);
			this._pSprite_FlareLeftOne.QueueStartAnimation(num);
			this._pSprite_FlareLeftTwo.QueueStartAnimation(num);
			this._pSprite_Timer.QueueDummyAction(num, this._fCountUpDuration);
		}
		
		/// <summary>
		/// While the count-up timer still has actions and the 3000 ms cycle has finished, the
		/// animations restart and a new cycle is queued. For a 13000 ms count-up this gives
		/// restarts at about 3, 6, 9 and 12 s.
		/// </summary>
		public override void Update()
		{
			float num = PhantomUtil.PhantomGetTimeMS();
			base.Update();
			this._pSprite_Timer.Update();
			this._pSprite_BWTimer.Update();
			if (!this._pSprite_Timer.ActionsComplete() && this._pSprite_BWTimer.ActionsComplete())
			{
				this._pSprite_BigWin.QueueStartAnimation(num);
				this._pSprite_BigWinParticles.QueueStartAnimation(num + 800f);
				this._pSprite_FlareRightOne.QueueStartAnimation(num);
				this._pSprite_FlareRightTwo.QueueStartAnimation(num);
				this._pSprite_FlareLeftOne.QueueStartAnimation(num);
				this._pSprite_FlareLeftTwo.QueueStartAnimation(num);
				this._pSprite_BWTimer.QueueDummyAction(num, 3000f);
			}
			this._pSprite_BigWin.Update();
			this._pSprite_FlareRightOne.Update();
			this._pSprite_FlareRightTwo.Update();
			this._pSprite_FlareLeftOne.Update();
			this._pSprite_FlareLeftTwo.Update();
		}
		
		public void UpdateFinalTime()
		{
		}
		
		/// <summary>
		/// Updates the composition and two of the flares again, then draws the composition before
		/// its particles.
		/// </summary>
		public override void DrawMainAreaCelebrations()
		{
			base.DrawMainAreaCelebrations();
			this._pSprite_BigWin.Update();
			this._pSprite_FlareRightOne.Update();
			this._pSprite_FlareRightTwo.Update();
			this._pSprite_BigWin.Draw();
			this._pSprite_BigWinParticles.Update();
			this._pSprite_BigWinParticles.Draw();
		}
		
		/// <summary>
		/// Adds credits to the base accumulator over fduration from fStartTime, without going
		/// through GetCountupDuration.
		/// </summary>
		public void SpoofCountUp(long credits, float fduration, float fStartTime)
		{
			base.AddToAccumulator(credits, fduration, fStartTime);
		}
		
		protected PhantomSample pSample_StopSound = new PhantomSample();
		
		protected PhantomSample pSample_BigWinBangups = new PhantomSample();
		
		protected PhantomSample pSample_Bangups = new PhantomSample();
		
		/// <summary>
		/// Replaced by the constructor's array; indices come from _rowr_BigWinIndex.
		/// </summary>
		protected PhantomSample[] pSample_BigWin = new PhantomSample[5];
		
		private PhantomSprite _pSprite_FlareRightOne = new PhantomSprite();
		
		private PhantomSprite _pSprite_FlareRightTwo = new PhantomSprite();
		
		private PhantomSprite _pSprite_FlareLeftOne = new PhantomSprite();
		
		private PhantomSprite _pSprite_FlareLeftTwo = new PhantomSprite();
		
		/// <summary>
		/// Never drawn; its dummy action spans the count-up, and Update keeps looping the big-win
		/// display while that action is pending.
		/// </summary>
		private PhantomSprite _pSprite_Timer = new PhantomSprite();
		
		/// <summary>
		/// Marks each 3000 ms big-win cycle.
		/// </summary>
		private PhantomSprite _pSprite_BWTimer = new PhantomSprite();
		
		private PhantomSprite _pSprite_BigWin;
		
		private PhantomSprite _pSprite_BigWinParticles;
		
		private HydraRandomWithoutRepeat _rowr_BigWinIndex;
		
		private TreeOfEternalFortuneAssetMap _pAssetMap;
		
		/// <summary>
		/// Index of the big-win sample last returned by GetCelebrationSample; 0 until one is drawn.
		/// </summary>
		private int _iCurrentBigWinIndex;
		
		/// <summary>
		/// Count-up time in ms set by GetCountupDuration, from 2000 to 40000.
		/// </summary>
		private float _fCountUpDuration;
	}
}
