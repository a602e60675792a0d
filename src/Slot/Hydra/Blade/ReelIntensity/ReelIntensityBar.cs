/*
 * Runs a six-layer multiplier bar with a logo, frame and background. The constructor allocates the
 * sprites, Create gives them art and positions from the asset map, and Update and Draw advance and
 * render them each frame. The activation methods do not act immediately; they queue timed actions
 * from the current program time. Sounds are queued on a sprite that is never drawn. A 750 ms dummy
 * action on a second undrawn sprite marks the end of a sequence, and callers poll for that through
 * ActionsComplete.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Blade.ReelIntensity
{	
	public class ReelIntensityBar {
		// Assets passed through from the AssetMap
		protected HydraReelIntensityAssetMap pAssetMap;

		// Sprites
		protected PhantomSprite pSprite_Timer;
		protected PhantomSprite pSprite_Logo;
		protected PhantomSprite pSprite_Frame;
		protected PhantomSprite pSprite_Background;
		protected PhantomSprite[] pSprites_Multipliers;
		/// <summary>
		/// Never drawn; it only carries the queued sound plays and stops.
		/// </summary>
		protected PhantomSprite pSprite_MusicDummy;

		// Something to say whether to do anticipation or not
		protected bool bInstaSpinsEnabled;

		public ReelIntensityBar(HydraReelIntensityAssetMap pAssetMap) {
			this.pAssetMap = pAssetMap;

			// Allocates every sprite up front, so Update, Draw and Reset never touch null
			// references, even before Create.
			Init();
		}

		public void SetInstaSpinsEnabled(bool bEnabled) {
			bInstaSpinsEnabled = bEnabled;
		}

		private void Init() {
			pSprite_Timer = new PhantomSprite();
			pSprite_MusicDummy = new PhantomSprite();
			pSprite_Logo = new PhantomSprite();
			pSprite_Frame = new PhantomSprite();
			pSprite_Background = new PhantomSprite();
			pSprites_Multipliers = new PhantomSprite[6];
			for (int i = 0; i < 6; i++) {
				pSprites_Multipliers[i] = new PhantomSprite();
			}
		}

		/// <summary>
		/// pPoints_Multipliers needs at least six entries, and entry i positions multiplier layer
		/// i.
		/// </summary>
		public void Create(PhantomPoint pPoint_Logo, PhantomPoint pPoint_Background, PhantomPoint pPoint_FrameGlow, PhantomPoint[] pPoints_Multipliers) {
			CreateLogo(pAssetMap.pAnim_Logo, pPoint_Logo);
			CreateFrame(pAssetMap.pTexture_Frame, pPoint_FrameGlow);
			CreateBackground(pAssetMap.pTexture_Background, pPoint_Background);
			CreateMultipliers(pAssetMap.pAnims_Multipliers, pPoints_Multipliers);
		}

		private void CreateLogo(AnimatingTileMap pAnim_Logo, PhantomPoint pMidPos) {
			pSprite_Logo.CreateFromAnimatingTileMap(pAnim_Logo);
			pSprite_Logo.SetMidPosition(pMidPos);
		}
		private void CreateFrame(PhantomTexture pTexture_Frame, PhantomPoint pMidPos) {
			pSprite_Frame.CreateFromPhantomTexture(pTexture_Frame);
			pSprite_Frame.SetMidPosition(pMidPos);
		}
		private void CreateBackground(PhantomTexture pTexture_Background, PhantomPoint pMidPos) {
			pSprite_Background.CreateFromPhantomTexture(pTexture_Background);
			pSprite_Background.SetMidPosition(pMidPos);
		}

		// This is a 6-layer bar that represents the
		//  possible hidden multipliers.
		private void CreateMultipliers(AnimatingTileMap[] pAnims_Multipliers, PhantomPoint[] pMidPos) {
			for (int i = 0; i < 6; i++) {
				pSprites_Multipliers[i].CreateFromAnimatingTileMap(pAnims_Multipliers[i]);
				pSprites_Multipliers[i].SetMidPosition(pMidPos[i]);
			}
		}

		public void Update() {
			// The timer and music sprites are updated even though they are never drawn, because
			// their queued actions carry this class's schedule.
			pSprite_Timer.Update();
			pSprite_MusicDummy.Update();
			pSprite_Logo.Update();
			pSprite_Frame.Update();
			pSprite_Background.Update();
			for (int i = 0; i < 6; i++) {
				pSprites_Multipliers[i].Update();
			}
		}

		public void Draw() {
			// Draws back to front: background, frame, the six layers in index order, then the logo
			// on top.
			pSprite_Background.Draw();
			pSprite_Frame.Draw();
			for (int i = 0; i < 6; i++) {
				pSprites_Multipliers[i].Draw();
			}
			pSprite_Logo.Draw();
		}

		public void Reset() {
			int i;
			// Clears pending timer and multiplier actions, then queues a stop for each
			// multiplier's animation at the current time. The logo and music queues are left as
			// they are.
			float fTime = PhantomUtil.PhantomGetTimeMS();
			pSprite_Timer.ClearActionsQueue();
			for (i = 0; i < 6; i++) {
				pSprites_Multipliers[i].ClearActionsQueue();
				pSprites_Multipliers[i].QueueStopAnimation(fTime);
			}
		}

	/// <summary>
	/// ID selects a layer from 0 (7x) to 5 (25x); any other value is outside the sprite array.
	/// </summary>
	public void ActivateMultiplier(int ID) {
		float fProgramTime = PhantomUtil.PhantomGetTimeMS();
		pSprites_Multipliers[ID].QueueStartAnimation(fProgramTime);

		if(!bInstaSpinsEnabled) {
			pSprite_MusicDummy.QueuePlaySound(fProgramTime, pAssetMap.pSample_RI_MULT_FLASH_LONG, false);

			pSprite_MusicDummy.QueuePlaySound(fProgramTime, pAssetMap.pSample_RI_MULT_FLASH_POPOUT, false);
			// This wait is the only action queued on the timer sprite here, and it is the action
			// ActionsComplete tracks. In insta-spin mode nothing is queued on the timer.
			pSprite_Timer.QueueDummyAction(fProgramTime, 750.0f);
		}
	}

	public void ActivateMultiplierWithAnticipation(int ID) {
		if(bInstaSpinsEnabled) {
			ActivateMultiplier(ID);
			return;
		}

		// Trace for ID = 2 starting at time t. The logo and the sequence sound start at t. Layers
		// 0 to 5 flicker 100 ms each from t+2000 to t+2600. Layers 5, 4 and 3 then flicker 200 ms
		// each, ending at t+3200. After a 200 ms gap, layer 2 starts at t+3400 and the timer wait
		// begins there.
		float fProgramTime = PhantomUtil.PhantomGetTimeMS();
		int i;
		float fFlickerTime = 100.0f;

		// Logo entrance
		pSprite_Logo.QueueStartAnimation(fProgramTime);
		pSprite_MusicDummy.QueuePlaySound(fProgramTime, pAssetMap.pSample_RI_MULT_SEQUENCE_ACTIVATED, false);
		fProgramTime += 2000.0f;

		// 7 frame, ~0.1s flicker.
		for (i = 0; i < 6; i++) {
			pSprites_Multipliers[i].QueueStartAnimation(fProgramTime);
			pSprite_MusicDummy.QueuePlaySound(fProgramTime, pAssetMap.pSample_RI_MULT_FLASH_SHORT, false);
			pSprites_Multipliers[i].QueueStopAnimation(fProgramTime + fFlickerTime);
			fProgramTime += fFlickerTime;
		}

		// 3 frame, 0.2s flicker.
		fFlickerTime = 200.0f;
		// Counts down from the top layer and stops just above ID. For ID = 5 this loop adds no
		// steps.
		for (i = 5; i > ID; i--) {
			pSprites_Multipliers[i].QueueStartAnimation(fProgramTime);
			pSprite_MusicDummy.QueuePlaySound(fProgramTime, pAssetMap.pSample_RI_MULT_FLASH_MED, false);
			pSprites_Multipliers[i].QueueStopAnimation(fProgramTime + fFlickerTime);
			fProgramTime += fFlickerTime;
		}
		// Adds one more flicker length of pause before the chosen layer is revealed.
		fProgramTime += fFlickerTime;

		// Scale up, flicker.
		pSprites_Multipliers[ID].QueueStartAnimation(fProgramTime);

		pSprite_MusicDummy.QueuePlaySound(fProgramTime, pAssetMap.pSample_RI_MULT_FLASH_POPOUT, false);
		pSprite_MusicDummy.QueuePlaySound(fProgramTime, pAssetMap.pSample_RI_MULT_FLASH_LONG, false);
		// The looping-sequence sound is stopped at the same moment the reveal sounds start.
		pSprite_MusicDummy.QueueStopSound(fProgramTime, pAssetMap.pSample_RI_MULT_SEQUENCE_ACTIVATED);
		pSprite_Timer.QueueDummyAction(fProgramTime, 750.0f);
	}

		/// <summary>
		/// Reports on the timer sprite alone; the queues of the other sprites are not consulted.
		/// </summary>
		public bool ActionsComplete() {
		return pSprite_Timer.ActionsComplete();
	}
	}
}
