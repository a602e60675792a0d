/*
 * Drives the visuals and sound for a pick-until-three-match jackpot bonus through the
 * IPickemBonusMediaController calls. The constructor builds a central winstack with anticipation
 * and winner variants, a grid of pick buttons and one pick tracker per jackpot. Each particle
 * layer, sparkle layer and tracker uses the same index as the jackpot prize type. SetSessionInfo
 * has to supply the prize list and hold times before PlayIntro and PlayShowPicked run. Each pick
 * reveals the next prize and ticks its tracker. A tracker reaching the maximum tick count sets
 * iWinningPrize, which ends picking via ShouldPickAgain and lets PlayShowUnpicked highlight the
 * winner. ResetGFX clears per-session state for the next round.
 */
using UnityEngine;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.ActionBank
{
	public class HydraActionBankJackpotMediaController : IPickemBonusMediaController
	{
		/// <summary>
		/// -1 while no tracker has filled up; otherwise the prize type (and tracker index) that
		/// won.
		/// </summary>
		private int _iWinningPrize;
		
		private HydraActionBankJackpotPickTracker[] _jackpotPickTrackers;
		
		/// <summary>
		/// Coordinate ids of the pick buttons, indexed by button. A button's pick id is used
		/// directly as an index here.
		/// </summary>
		private int[] _iButtonCoords;
		private PhantomPoint[][] _point_TickMidPoints;
		
		private HydraActionBankAssetMap _assetMap_ActionBank;
		
		private PhantomPickemPrizeList _prizes_Jackpot;
		
		private PhantomSprite   _sprite_Winstack,
								_sprite_Winstack_Anticipation,
								_sprite_Winstack_Winner,
								_sprite_SoundController;
								
		private PhantomSprite[] _sprites_Button,
								_sprites_ButtonRevealParticle;
		
		private List<PhantomSprite> _sprites_Action,
									_sprites_GreyButton;
		
		/// <summary>
		/// Offsets added to the intro time: _fMusicHoldStartTime delays the loop music, and
		/// _fHoldStartTime is what PlayIntro returns.
		/// </summary>
		private float _fHoldStartTime, _fMusicHoldStartTime;
		/// <summary>
		/// The prize type revealed on each button, or NO_PRIZE_ID while unpicked; this decides
		/// which buttons fade, grey out or play the winner animation.
		/// </summary>
		private int[] _iButtonPrizes;
		private PhantomColor[] _colors_Jackpot;
		
		/// <summary>
		/// Winstack layer ids per jackpot index, filled in by InitializeCoordsAndLayers before any
		/// sprite is built.
		/// </summary>
		private int[] _iWinstackAnticipationLayerIds,
					  _iWinstackWinnerSparkleLeftLayerId,
					  _iWinstackWinnerSparkleRightLayerId;
		
		
		public HydraActionBankJackpotMediaController(HydraActionBankAssetMap assetMap_ActionBank, PhantomColor[] colors_Jackpot, PhantomPoint point_Center)
		{
			_assetMap_ActionBank = assetMap_ActionBank;
			_colors_Jackpot = colors_Jackpot;
			
			// Must run first: the particle layer ids, button coordinates and tick midpoints it
			// fills are read later in this constructor.
			InitializeCoordsAndLayers();
			
			_sprite_Winstack = PhantomSpriteFactory.CreateAnimatingAECompSprite(_assetMap_ActionBank.aeComp_JP_Winstack, point_Center, 0.0f);
			
			_sprite_Winstack_Anticipation = PhantomSpriteFactory.CreateAnimatingAECompSprite(_assetMap_ActionBank.aeComp_JP_Winstack_Anti, point_Center, 0.0f);
			
			_sprite_Winstack_Winner = PhantomSpriteFactory.CreateAnimatingAECompSprite(_assetMap_ActionBank.aeComp_JP_Winstack_Winner, point_Center, 0.0f);
			
			// Per jackpot index, one particle is attached to its anticipation layer and two
			// sparkle particles to its winner layers. Each is its own clone, so every layer runs
			// an independent system.
			for (int i = 0; i < ActionBankJackpotDefines.TOTAL_WINSTACK_PARTICLE_LAYERS; ++i)
			{
				PhantomSprite sprite_Particle = PhantomSpriteFactory.CreateParticleSprite(assetMap_ActionBank.particle_Jackpot_Winstack_Anti.Clone() as NewPhantomParticleSystem, point_Center, 1.0f, true, true);
				
				_sprite_Winstack_Anticipation.GetAEComp().ReplaceLayerWithPhantomSprite(_iWinstackAnticipationLayerIds[i], sprite_Particle, false);
				
				
				PhantomSprite sprite_ParticleLeft = PhantomSpriteFactory.CreateParticleSprite(assetMap_ActionBank.particles_Jackpot_Sparkles[i].Clone() as NewPhantomParticleSystem, point_Center, 1.0f, false, true);
				
				_sprite_Winstack_Winner.GetAEComp().ReplaceLayerWithPhantomSprite(_iWinstackWinnerSparkleLeftLayerId[i], sprite_ParticleLeft, false);
				
				
				PhantomSprite sprite_ParticleRight = PhantomSpriteFactory.CreateParticleSprite(assetMap_ActionBank.particles_Jackpot_Sparkles[i].Clone() as NewPhantomParticleSystem, point_Center, 1.0f, false, true);
				
				_sprite_Winstack_Winner.GetAEComp().ReplaceLayerWithPhantomSprite(_iWinstackWinnerSparkleRightLayerId[i], sprite_ParticleRight, false);
			}
			
			_sprite_Winstack_Anticipation.GetAEComp().SetAttachedLayersToAnimateSimultaneously(true);
			
			_sprite_Winstack_Winner.GetAEComp().SetAttachedLayersToAnimateSimultaneously(true);
			_sprite_Winstack_Winner.GetAEComp().SetLoopFlag(true);
			
			_iButtonPrizes = new int[ActionBankJackpotObjects.TOTAL_PRIZE_BUTTONS];
			
			_sprites_Button = new PhantomSprite[ActionBankJackpotObjects.TOTAL_PRIZE_BUTTONS];
			_sprites_ButtonRevealParticle = new PhantomSprite[ActionBankJackpotObjects.TOTAL_PRIZE_BUTTONS];
			
			int iCoordIdx = 0;
			
			// The arrays are sized by ActionBankJackpotObjects.TOTAL_PRIZE_BUTTONS but this loop
			// counts to the playscreen's constant, so the two must agree (15 coordinates are
			// listed).
			for (int i = 0; i < HydraPickemBasePlayscreenView.TOTAL_PRIZE_BUTTONS; ++i)
			{
				_iButtonPrizes[i] = ActionBankJackpotObjects.NO_PRIZE_ID;
				
				PhantomPoint point_MidPoint = assetMap_ActionBank.Coords.GetMidPoint(_iButtonCoords[iCoordIdx++]);
				
				_sprites_Button[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite(_assetMap_ActionBank.aeComp_JP_Pick_Idle.Clone() as AnimatingAEComposition, point_MidPoint, 0.0f);
				
				// The reveal particle is created at the centre; PlayShowPicked attaches it to the
				// reveal composition's particle layer, which draws it at the button.
				_sprites_ButtonRevealParticle[i] = PhantomSpriteFactory.CreateParticleSprite(_assetMap_ActionBank.particle_JP_Box_Reveal_Picked.Clone() as NewPhantomParticleSystem,
																							 point_Center, 1.0f, true, true);
			}
			
			_jackpotPickTrackers = new HydraActionBankJackpotPickTracker[HydraActionBankAssetMap.TOTAL_JP_TRACKERS];
			
			for (int i = 0; i < HydraActionBankAssetMap.TOTAL_JP_TRACKERS; ++i)
			{
				// Tracker i gets tick points row i and colour i, so _colors_Jackpot needs at least
				// TOTAL_JP_TRACKERS entries.
				_jackpotPickTrackers[i] = new HydraActionBankJackpotPickTracker(_assetMap_ActionBank, i, _point_TickMidPoints[i], _colors_Jackpot[i]);
			}
			
			_sprites_Action = new List<PhantomSprite>();
			_sprites_GreyButton = new List<PhantomSprite>();
			// An otherwise empty sprite used only to queue sounds on the same timeline as the
			// visuals; it is updated but never drawn.
			_sprite_SoundController = new PhantomSprite();
		}
		
		
		public int iWinningPrize { get { return _iWinningPrize; } }
		
		
		#region Queueing_Functions
		
		/// <summary>
		/// Must be called before PlayIntro and PlayShowPicked, which read the hold times and draw
		/// prizes from this list.
		/// </summary>
		public void SetSessionInfo(PhantomPickemPrizeList prizes_Jackpot, float fMuiscHoldStartTime, float fHoldStartTime)
		{
			_prizes_Jackpot = prizes_Jackpot;
			_fMusicHoldStartTime = fMuiscHoldStartTime;
			_fHoldStartTime = fHoldStartTime;
		}
		
	
		/// <summary>
		/// Picked buttons were already faded out when picked, so only buttons still at NO_PRIZE_ID
		/// fade here. Each tracker fades only the boxes it has ticked.
		/// </summary>
		public void HidePickemAssets(float fTime, float fDuration)
		{
			_sprite_Winstack.QueueFade(fTime, 1.0f, 0.0f, fDuration);
			_sprite_Winstack_Anticipation.QueueFade(fTime, 1.0f, 0.0f, fDuration);
			_sprite_Winstack_Winner.QueueFade(fTime, 1.0f, 0.0f, fDuration);
			_sprite_Winstack_Winner.QueueStopAnimation(fTime + fDuration);
				
			for (int i = 0; i < _sprites_GreyButton.Count; ++i)
				_sprites_GreyButton[i].QueueFade(fTime, 1.0f, 0.0f, fDuration);
				
			for (int i = 0; i < _sprites_Action.Count; ++i)
			{
				_sprites_Action[i].QueueStopAnimation(fTime);
				_sprites_Action[i].QueueFade(fTime, 1.0f, 0.0f, fDuration);
			}
				
			for (int i = 0; i < HydraPickemBasePlayscreenView.TOTAL_PRIZE_BUTTONS; ++i)
				if (_iButtonPrizes[i] == ActionBankJackpotObjects.NO_PRIZE_ID)
					_sprites_Button[i].QueueFade(fTime, 1.0f, 0.0f, fDuration);
						
			for (int i = 0; i < HydraActionBankAssetMap.TOTAL_JP_TRACKERS; ++i)
				_jackpotPickTrackers[i].FadeOutPickTracker(fTime, fDuration);
			
			//Fade out the Looping music
			_sprite_SoundController.QueueFadeOutSound(fTime, 500.0f, _assetMap_ActionBank.sample_ABTB7_JP_Loop, false);
					
		}
		
		#endregion
		
		#region IPickemBonusMediaController_Functions
		
		public void Update()
		{
			_sprite_Winstack.Update();
			_sprite_Winstack_Anticipation.Update();
			_sprite_Winstack_Winner.Update();
			
			for (int i = 0; i < HydraActionBankAssetMap.TOTAL_JP_TRACKERS; ++i)
				_jackpotPickTrackers[i].Update();
			
			for (int i = 0; i < HydraPickemBasePlayscreenView.TOTAL_PRIZE_BUTTONS; ++i)
				_sprites_Button[i].Update();
				
			for (int i = 0; i < _sprites_GreyButton.Count; ++i)
				_sprites_GreyButton[i].Update();
				
			for (int i = 0; i < _sprites_Action.Count; ++i)
				_sprites_Action[i].Update();
			
			_sprite_SoundController.Update();
		}
		
		public void Draw()
		{
			_sprite_Winstack.Draw();
			_sprite_Winstack_Anticipation.Draw();
			_sprite_Winstack_Winner.Draw();
			
			for (int i = 0; i < HydraActionBankAssetMap.TOTAL_JP_TRACKERS; ++i)
				_jackpotPickTrackers[i].Draw();
			
			for (int i = 0; i < HydraPickemBasePlayscreenView.TOTAL_PRIZE_BUTTONS; ++i)
				_sprites_Button[i].Draw();
				
			for (int i = 0; i < _sprites_GreyButton.Count; ++i)
				_sprites_GreyButton[i].Draw();
				
			for (int i = 0; i < _sprites_Action.Count; ++i)
				_sprites_Action[i].Draw();
		}
		
		
		/// <summary>
		/// Setting _iWinningPrize to -1 makes ShouldPickAgain true again. Revealed button sprites
		/// and grey buttons are dropped, and tracker counts go back to zero.
		/// </summary>
		public void ResetGFX()
		{
			_iWinningPrize = -1;
			
			for (int i = 0; i < HydraPickemBasePlayscreenView.TOTAL_PRIZE_BUTTONS; ++i)
			{
				_iButtonPrizes[i] = ActionBankJackpotObjects.NO_PRIZE_ID;
				
				_sprites_Action.Clear();
				_sprites_GreyButton.Clear();
			}
			
			for (int i = 0; i < HydraActionBankAssetMap.TOTAL_JP_TRACKERS; ++i)
				_jackpotPickTrackers[i].ResetTickBoxes();
		}
		
		
		/// <summary>
		/// All particle and sparkle layers are disabled, so the anticipation starts empty and only
		/// RefreshWinstackAnticipations or PlayShowUnpicked re-enables them. Fades of duration 0
		/// make each sprite appear instantly at fTime. Returns the hold time set by SetSessionInfo.
		/// </summary>
		public float PlayIntro(float fTime)
		{
			_sprite_Winstack.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
			
			for (int i = 0; i < ActionBankJackpotDefines.TOTAL_WINSTACK_PARTICLE_LAYERS; ++i)
			{
				_sprite_Winstack_Anticipation.GetAEComp().SetLayerDisabled(_iWinstackAnticipationLayerIds[i], true);
				
				_sprite_Winstack_Winner.GetAEComp().SetLayerDisabled(_iWinstackWinnerSparkleLeftLayerId[i], true);
				_sprite_Winstack_Winner.GetAEComp().SetLayerDisabled(_iWinstackWinnerSparkleRightLayerId[i], true);
			}
			
			_sprite_Winstack_Anticipation.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
			
			_sprite_Winstack_Anticipation.QueueStartAnimation(fTime);
			
			_sprite_SoundController.QueuePlaySound(fTime + _fMusicHoldStartTime, _assetMap_ActionBank.sample_ABTB7_JP_Loop, true);
			
			for (int i = 0; i < HydraPickemBasePlayscreenView.TOTAL_PRIZE_BUTTONS; ++i)
			{
				_sprites_Button[i].QueueFade(fTime, 0.0f, 1.0f, 0.0f);
				_sprites_Button[i].QueueStartAnimation(fTime);
			}
			
			return _fHoldStartTime;
		}
		
		
		/// <summary>
		/// Returns a fixed 10 regardless of fTime.
		/// </summary>
		public float PlayActivateButtons(float fTime)
		{
			return 10.0f;
		}
		
		
		/// <summary>
		/// Reveals the next prize from the session list on button iWinningID, ticks that prize's
		/// tracker, and returns the time before the next pick. The default return is 500. Once a
		/// tracker completes, it instead returns the full reveal-plus-tick duration.
		/// </summary>
		public float PlayShowPicked(float fTime, int iWinningID)
		{
			float fTouchTimeTally = 500.0f;
			
			PhantomPickemPrize pickem_Prize = _prizes_Jackpot.GetNext();
			
			PhantomPoint point_Button = _assetMap_ActionBank.Coords.GetMidPoint(_iButtonCoords[iWinningID]);
			
			// The prize type selects both the reveal composition and, below, the tracker, sound
			// and grey texture, so it must stay within the bank's jackpot count.
			PhantomSprite sprite_Reveal = PhantomSpriteFactory.CreateAnimatingAECompSprite(_assetMap_ActionBank.aeComps_JP_PickReveal[pickem_Prize.iPrizeType].Clone() as AnimatingAEComposition,
																						   point_Button, 1.0f);
																						   
			sprite_Reveal.GetAEComp().ReplaceLayerWithPhantomSprite(ActionBankJackpotDefines.BUTTON_REVEAL_AE_PARTICLE_LAYER,
																	_sprites_ButtonRevealParticle[iWinningID], false);
																	
			sprite_Reveal.GetAEComp().SetAttachedLayersToAnimateSimultaneously(true);
																						   
			sprite_Reveal.QueueStartAnimation(fTime);
			
			_sprites_Action.Add(sprite_Reveal);
			
			// The idle button vanishes instantly, leaving the reveal animation in its place.
			_sprites_Button[iWinningID].QueueFade(fTime, 1.0f, 0.0f, 0.0f);
			_sprites_Button[iWinningID].QueueStopAnimation(fTime);
			
			_iButtonPrizes[iWinningID] = pickem_Prize.iPrizeType;
			
			// Plays immediately rather than being queued at fTime, unlike the touch sound 50
			// later.
			_assetMap_ActionBank.samples_ABTB7_JP_Jackpot[pickem_Prize.iPrizeType].Play();
			
			_sprite_SoundController.QueuePlaySound(fTime + 50.0f, _assetMap_ActionBank.sample_ABTB7_JP_PickTouch);
			
			// The tick starts 500 before the reveal ends. Example: a 2000 reveal queues the tick
			// at fTime + 1500.
			float fRevealAnimationDuration = _assetMap_ActionBank.aeComps_JP_PickReveal[pickem_Prize.iPrizeType].GetAnimationDuration()
											 - 500.0f;
			
			float fTickBoxAnimationDuration = _jackpotPickTrackers[pickem_Prize.iPrizeType].GetTickBoxAnimationDuration();
			
			// The tick is queued at the reveal-based time, but the count changes immediately, so
			// the checks below see the new total.
			int iTickCount = _jackpotPickTrackers[pickem_Prize.iPrizeType].IncrementTickBox(fTime + fRevealAnimationDuration);
			
			if (iTickCount == ActionBankJackpotObjects.MAX_JACKPOT_TICKS)
			{
				_iWinningPrize = pickem_Prize.iPrizeType;
				
				fTouchTimeTally = fRevealAnimationDuration + fTickBoxAnimationDuration;
			}
			else if (iTickCount == ActionBankJackpotObjects.REFRESH_ANTICIPATION_JACKPOT_TICKS)
			{
				// The timer is given a relative delay (reveal minus 500 plus tick length), so the
				// anticipation layers refresh once the tick box has played.
				HydraTime.StartTimer(fRevealAnimationDuration + fTickBoxAnimationDuration, false, -1, RefreshWinstackAnticipations);
			}
			
			return fTouchTimeTally;
		}
		
		
		/// <summary>
		/// Indexes the sparkle layers with _iWinningPrize, so this must only run after a tracker
		/// has completed (ShouldPickAgain returned false). With -1 it would index out of range.
		/// </summary>
		public float PlayShowUnpicked(float fTime)
		{
			// Removes the reveal sprites; picked buttons are redrawn below as winner animations or
			// grey textures.
			_sprites_Action.Clear();
			
			_sprite_Winstack_Anticipation.QueueStopAnimation(fTime);
			
			_sprite_Winstack_Winner.GetAEComp().SetLayerDisabled(_iWinstackWinnerSparkleLeftLayerId[_iWinningPrize], false);
			_sprite_Winstack_Winner.GetAEComp().SetLayerDisabled(_iWinstackWinnerSparkleRightLayerId[_iWinningPrize], false);

			_sprite_Winstack_Winner.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
			_sprite_Winstack_Winner.QueueStartAnimation(fTime);
			
			for (int i = 0; i < HydraPickemBasePlayscreenView.TOTAL_PRIZE_BUTTONS; ++i)
			{
				int iPrizeType = _iButtonPrizes[i];
				
				if (iPrizeType != ActionBankJackpotObjects.NO_PRIZE_ID)
				{
					if (iPrizeType == _iWinningPrize)
					{
						PhantomPoint point_Button = _assetMap_ActionBank.Coords.GetMidPoint(_iButtonCoords[i]);
						
						PhantomSprite sprite_Flip = PhantomSpriteFactory.CreateAnimatingAECompSprite(_assetMap_ActionBank.aeComps_JP_PickWinner[iPrizeType].Clone() as AnimatingAEComposition,
																									 point_Button, 1.0f);

						sprite_Flip.QueueStartAnimation(fTime);
				
						_sprites_Action.Add(sprite_Flip);
					}
					else 
					{
						PhantomPoint point_Button = _assetMap_ActionBank.Coords.GetMidPoint(_iButtonCoords[i]);
						
						PhantomSprite sprite_Flip = PhantomSpriteFactory.CreateTextureSprite(_assetMap_ActionBank.textures_JP_GreyButton[iPrizeType],
																							 point_Button, 1.0f);
						_sprites_GreyButton.Add(sprite_Flip);
					}
				}
				else
					_sprites_Button[i].QueueStopAnimation(fTime);
			}
			
			_assetMap_ActionBank.sample_Set3_AlarmBell.Play();
			_assetMap_ActionBank.sample_ABTB7_JP_3SymbolMatch.Play();
			
			return ActionBankJackpotObjects.LOST_PRIZES_PAUSE_DURATION_MS;
		}
		
		
		public float PlayOutro(float fTime)
		{
			// Not used for JP.
			return 0.0f;
		}
		
		public float PlayPayAndLeave(float fTime)
		{
			// Not used for JP.
			return 0.0f;
		}
		
		
		public void DeInit()
		{
			// Not used for JP.
		}
		
		
		/// <summary>
		/// The winning id is ignored; picking continues only until some tracker reaches the maximum
		/// tick count.
		/// </summary>
		public bool ShouldPickAgain(int iWinningID)
		{
			return (_iWinningPrize == -1);
		}
		
		#endregion
		
		
		private void InitializeCoordsAndLayers()
		{
			// Prize button coords.
			_iButtonCoords = new int[ActionBankJackpotObjects.TOTAL_PRIZE_BUTTONS] { 20, 21, 22, 23, 24, 25, 26, 27,
																					 28, 29, 30, 31, 32, 33, 34 };
																					 
			// Ticker points.
			_point_TickMidPoints = new PhantomPoint[HydraActionBankAssetMap.TOTAL_JP_TRACKERS][];
			
			// One row of three tick positions per tracker; only rows 0 to 4 are filled.
			_point_TickMidPoints[0] =
				new PhantomPoint[] { _assetMap_ActionBank.Coords.GetMidPoint(35), _assetMap_ActionBank.Coords.GetMidPoint(36), _assetMap_ActionBank.Coords.GetMidPoint(37) };
				
			_point_TickMidPoints[1] =
				new PhantomPoint[] { _assetMap_ActionBank.Coords.GetMidPoint(38), _assetMap_ActionBank.Coords.GetMidPoint(39), _assetMap_ActionBank.Coords.GetMidPoint(40) };
				
			_point_TickMidPoints[2] =
				new PhantomPoint[] { _assetMap_ActionBank.Coords.GetMidPoint(41), _assetMap_ActionBank.Coords.GetMidPoint(42), _assetMap_ActionBank.Coords.GetMidPoint(43) };
				
			_point_TickMidPoints[3] =
				new PhantomPoint[] { _assetMap_ActionBank.Coords.GetMidPoint(44), _assetMap_ActionBank.Coords.GetMidPoint(45), _assetMap_ActionBank.Coords.GetMidPoint(46) };
				
			_point_TickMidPoints[4] =
				new PhantomPoint[] { _assetMap_ActionBank.Coords.GetMidPoint(47), _assetMap_ActionBank.Coords.GetMidPoint(48), _assetMap_ActionBank.Coords.GetMidPoint(49) };
				
								
			// Winstack anticipation layers.
			_iWinstackAnticipationLayerIds = new int[ActionBankJackpotDefines.TOTAL_WINSTACK_PARTICLE_LAYERS] { 9, 7, 5, 3, 1 };
			
			
			// Winstack winner layers.
			_iWinstackWinnerSparkleLeftLayerId = new int[ActionBankJackpotDefines.TOTAL_WINSTACK_PARTICLE_LAYERS] { 0, 2, 4, 6, 8 };
																													
			_iWinstackWinnerSparkleRightLayerId = new int[ActionBankJackpotDefines.TOTAL_WINSTACK_PARTICLE_LAYERS] { 1, 3, 5, 7, 9 };
		}
		
		/// <summary>
		/// Runs from the timer started in PlayShowPicked. Layer index i is matched with tracker i,
		/// so at least TOTAL_WINSTACK_PARTICLE_LAYERS trackers must exist.
		/// </summary>
		private void RefreshWinstackAnticipations()
		{
			for (int i = 0; i < ActionBankJackpotDefines.TOTAL_WINSTACK_PARTICLE_LAYERS; ++i)
			{
				// Display the anticipation if there are at least 2 ticks in this tracker.
				if (_jackpotPickTrackers[i].iTickCount >= 2)
					_sprite_Winstack_Anticipation.GetAEComp().SetLayerDisabled(_iWinstackAnticipationLayerIds[i], false);
				else
					_sprite_Winstack_Anticipation.GetAEComp().SetLayerDisabled(_iWinstackAnticipationLayerIds[i], true);
			}
		}
	}
}
