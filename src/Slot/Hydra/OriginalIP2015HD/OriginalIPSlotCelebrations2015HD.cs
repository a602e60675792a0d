/*
 * Drives slot win celebrations by extending HydraSlotCelebrations and handing the game-specific
 * media work to an SD or HD media controller, chosen from the graphics mode. Setup calls forward
 * asset maps, samples and tile maps to that controller. The update, draw, handle and stop hooks
 * run the base behaviour first and then the controller's matching step, so the controller always
 * acts after the base has run for that call.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD;
using RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD
{
	public class OriginalIPSlotCelebrations2015HD : HydraSlotCelebrations
	{
		OriginalIPSlotCelebrationsMediaController myMedia;
		public OriginalIPSlotCelebrations2015HD (bool showingCash,int iGraphicsMode) : base(showingCash) 
		{
			// Only modes 1 and 2 create a controller, and every other method here dereferences
			// myMedia, so callers must pass one of these two modes.
			if(iGraphicsMode == 1) //in SD
			{
				myMedia = new OriginalIPSlotCelebrationsMediaControllerSD();
			}
			else if(iGraphicsMode == 2) //in HD
			{
				myMedia = new OriginalIPSlotCelebrationsMediaControllerHD();
			}
		}
		
		public void AddAssetMap(RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015.OriginalIP2015AssetMap assetMap)
		{
			//load layer counters
			myMedia.AttachControllerSpecificAssetMap(assetMap);
		}
		
		public virtual void AddCelebrationSample(int iCelebrationLevel, OriginalIPSlotCelebrationsSample pCelSample)
		{
			myMedia.AddCelebrationSample(iCelebrationLevel, pCelSample);
		}
		
		public virtual void AddCelebrationVoiceSamples(PhantomSample[] pVoiceSamples)
		{
			myMedia.AddCelebrationVoiceSamples(pVoiceSamples);
		}
		
		public virtual void AddCelebrationWinSamples(PhantomSample[] pWinSamples)
		{
			myMedia.AddCelebrationWinSamples(pWinSamples);
		}
		public virtual void SetThresholds(float[] fThresholds)
		{
			// Stores the given array itself in the inherited fThresholds field.
			this.fThresholds = fThresholds;
		}
		
		//HydraCelebration
		protected override PhantomSample GetCounterLoop(int iCelebrationLevel)
		{
			// The counter loop and the celebration sample are the same per-level sample, taken
			// from the controller.
			return (myMedia.GetCelebrationSample(iCelebrationLevel));
		}
		
		protected override PhantomSample GetStinger(int iCelebrationLevel)
		{
			return (myMedia.GetStinger(iCelebrationLevel));
		}
		
		protected override PhantomSample GetCelebrationSample(int iCelebrationLevel)
		{
			return (myMedia.GetCelebrationSample(iCelebrationLevel));
		}
		
		protected override bool IsCounterLoop(int celebrationLevel)
		{
			// A level with no registered sample counts as not being a counter loop.
			if(myMedia.GetOriginalIPSample(celebrationLevel) != null)
				return (bool)(myMedia.GetOriginalIPSample(celebrationLevel).GetIsCounterLoop());
			return false;
		}
		
		public override void StopNonCounterLoopSounds()
		{
			base.StopNonCounterLoopSounds();
			//the media controller has ones that need stopping if not counter loops so forware it so it can kill them too
			myMedia.StopNonCounterLoopSounds();
			
			
		}
		public void SetTileMapAnimations(int iCelLevel, AnimatingTileMap pAnimTileMap)
		{
			myMedia.SetTileMapAnimations(iCelLevel, pAnimTileMap);
		}
		
		//HydraSlotCelebrations Add for celebs and render etc.
		public override void Update()
		{
			base.Update();
			myMedia.UpdateAllSprites();
		}
		
		public void AddEffects(int iGraphicsMode)
		{
			// The controller reads its attached asset map here and registers particle systems, and
			// in SD also tile maps, back through this object, so AddAssetMap must run first.
			myMedia.AddEffects(this);
		}
		
		public override void DrawWinMeterCelebrations()
		{
			base.DrawWinMeterCelebrations();
		}
		public override void DrawMainAreaCelebrations()
		{
			base.DrawMainAreaCelebrations();
			myMedia.RenderMainAreaCelebrations();
		}
		
		protected override void HandleMainAreaCelebrations()
		{
			base.HandleMainAreaCelebrations();
			// The level is read after the base step has run and is used as an index into the
			// controller's 10-slot arrays.
			int iCurCelebration = this.GetCurrentCelebrationLevel();
			myMedia.HandleMainAreaCelebrations(iCurCelebration);
		}
		
		protected override void StopMainAreaCelebrations()
		{
			base.StopMainAreaCelebrations();
			myMedia.StopMainAreaCelebrations();
		}
		
		
		
	}
}
