/*
 * Shows one jackpot's progress as a row of coloured tick boxes that appear one at a time. The
 * constructor builds one hidden, colour-tinted box per slot, each with its own pair of sparkle
 * particles. IncrementTickBox reveals the next box at a queued time and returns the running count.
 * The controller uses that count to decide wins and anticipation. ResetTickBoxes only zeroes the
 * count, and FadeOutPickTracker fades just the boxes already shown.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.ActionBank
{
	public class HydraActionBankJackpotPickTracker
	{
		private int _iTickCount;
		
		
		private PhantomSprite[] _sprites_TickBox;
		
	
		public HydraActionBankJackpotPickTracker(HydraActionBankAssetMap assetMap_ActionBank, int iJackpotId, PhantomPoint[] points_MidPoint, PhantomColor color)
		{
			PhantomPoint point_Center = assetMap_ActionBank.Coords.GetMidPoint(0);
			
			// points_MidPoint needs at least JACKPOT_SMALL_OVERLAY_SIZE entries; the jackpot
			// controller supplies three per tracker.
			_sprites_TickBox = new PhantomSprite[HydraPickemBasePlayscreenView.JACKPOT_SMALL_OVERLAY_SIZE];
			
			for (int j = 0; j < HydraPickemBasePlayscreenView.JACKPOT_SMALL_OVERLAY_SIZE; ++j)
			{
				PhantomSprite sprite_LeftParticle = PhantomSpriteFactory.CreateParticleSprite(assetMap_ActionBank.particles_Jackpot_TickSparkles[iJackpotId].Clone() as NewPhantomParticleSystem,
																							  point_Center, 1.0f, false, true);
				
				PhantomSprite sprite_RightParticle = PhantomSpriteFactory.CreateParticleSprite(assetMap_ActionBank.particles_Jackpot_TickSparkles[iJackpotId].Clone() as NewPhantomParticleSystem,
																							   point_Center, 1.0f, false, true);
					
				// Jackpot 0 uses its own tick-box composition; all others share a common one, and
				// both get the same sparkle attachments.
				if (iJackpotId == 0)
				{
					_sprites_TickBox[j] = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_ActionBank.aeComp_JP_TickBox_Mega.Clone() as AnimatingAEComposition,
																						   points_MidPoint[j], 0.0f);
						
					_sprites_TickBox[j].GetAEComp().ReplaceLayerWithPhantomSprite(ActionBankJackpotDefines.TICK_LAYER_ID_LEFT_SPARKLE, sprite_LeftParticle, false);
					_sprites_TickBox[j].GetAEComp().ReplaceLayerWithPhantomSprite(ActionBankJackpotDefines.TICK_LAYER_ID_RIGHT_SPARKLE, sprite_RightParticle, false);
				}
				else
				{
					_sprites_TickBox[j] = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_ActionBank.aeComp_JP_TickBox_All.Clone() as AnimatingAEComposition,
																						   points_MidPoint[j], 0.0f);
					
					_sprites_TickBox[j].GetAEComp().ReplaceLayerWithPhantomSprite(ActionBankJackpotDefines.TICK_LAYER_ID_LEFT_SPARKLE, sprite_LeftParticle, false);
					_sprites_TickBox[j].GetAEComp().ReplaceLayerWithPhantomSprite(ActionBankJackpotDefines.TICK_LAYER_ID_RIGHT_SPARKLE, sprite_RightParticle, false);
				}
				
				_sprites_TickBox[j].GetAEComp().SetAttachedLayersToAnimateSimultaneously(true);
				
				_sprites_TickBox[j].SetColor(color);
				// Boxes start fully transparent and become visible only when IncrementTickBox
				// fades them in.
				_sprites_TickBox[j].SetFadeLevel(0.0f);
			}
		}
		
		public int iTickCount { get { return _iTickCount; } }
		
		
		public void Update()
		{
			for (int i = 0; i < HydraPickemBasePlayscreenView.JACKPOT_SMALL_OVERLAY_SIZE; ++i)
				_sprites_TickBox[i].Update();
		}
		
		
		public void Draw()
		{
			for (int i = 0; i < HydraPickemBasePlayscreenView.JACKPOT_SMALL_OVERLAY_SIZE; ++i)
				_sprites_TickBox[i].Draw();
		}
		
		
		public void FadeOutPickTracker(float fTime, float fDuration)
		{
			for (int i = 0; i < _iTickCount; ++i)
			{
				_sprites_TickBox[i].QueueFade(fTime, 1.0f, 0.0f, fDuration);
				_sprites_TickBox[i].QueueStopAnimation(fTime + fDuration);
			}
		}
		
		
		public void ResetTickBoxes()
		{
			_iTickCount = 0;
		}
		
		
		/// <summary>
		/// The count keeps rising past the number of boxes, but only the first
		/// JACKPOT_SMALL_OVERLAY_SIZE ticks show a box. Example: the first call reveals box 0 and
		/// returns 1.
		/// </summary>
		public int IncrementTickBox(float fTime)
		{
			_iTickCount++;
			
			if (_iTickCount <= HydraPickemBasePlayscreenView.JACKPOT_SMALL_OVERLAY_SIZE)
			{
				_sprites_TickBox[_iTickCount - 1].QueueFade(fTime, 0.0f, 1.0f, 0.0f);
				_sprites_TickBox[_iTickCount - 1].QueueStartAnimation(fTime);
			}
			
			return _iTickCount;
		}
		
		
		/// <summary>
		/// Box 0 stands in for all boxes, since every box in a tracker is cloned from the same
		/// composition.
		/// </summary>
		public float GetTickBoxAnimationDuration()
		{
			return _sprites_TickBox[0].GetAEComp().GetAnimationDuration();
		}
	}
}
