/*
 * Runs the animation and sound of a pick among three boxes, drawing its prizes in order with
 * GetNext from the list given to SetSessionInfo. The steps rely on each other: PlayIntro shows the
 * darkened screen and then the boxes, PlayShowPicked gives the chosen box the next prize,
 * PlayShowUnpicked fills every box still at NO_PRIZE_ID, and HidePickemAssets fades everything
 * out. ResetGFX has to run before each pick so all boxes read as unrevealed and the last round's
 * reveal sprites are dropped. Update and Draw drive every sprite each frame, so queued fades,
 * animations and sounds play only through them.
 */
using UnityEngine;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.ActionBank
{
	/// <summary>
	/// Drives the visuals and sound of the action bank's three-box pick: the picked box reveals
	/// the first prize of the session list (the feature played), the other two the rest in grey.
	/// </summary>
	public class HydraActionBankPickMediaController : IPickemBonusMediaController
	{
		public const int TOTAL_BOXES = 3;
		public const int NO_PRIZE_ID = -1;

		/// <summary>
		/// The family coords of the three boxes, made for this build.
		/// </summary>
		public static readonly int[] BOX_COORDS = { 50, 51, 52 };

		private HydraActionBankAssetMap _assetMap_ActionBank;
		private PhantomPickemPrizeList _prizes_Boxes;

		private PhantomSprite	_sprite_Darken,
								_sprite_Intro,
								_sprite_SoundController;
		private PhantomSprite[] _sprites_Box;
		private List<PhantomSprite> _sprites_Action;

		/// <summary>
		/// The prize type revealed in each box, NO_PRIZE_ID until it is revealed.
		/// </summary>
		private int[] _iBoxPrizes;
		/// <summary>
		/// Set from the list's first prize in PlayShowPicked, and back to NO_PRIZE_ID after
		/// ResetGFX.
		/// </summary>
		private int _iPickedPrize;

		public HydraActionBankPickMediaController(HydraActionBankAssetMap assetMap_ActionBank, PhantomPoint point_Center)
		{
			_assetMap_ActionBank = assetMap_ActionBank;

			_sprite_Darken = PhantomSpriteFactory.CreateAnimatingAECompSprite(_assetMap_ActionBank.aeComp_PICK_Darken, point_Center, 0.0f);
			_sprite_Intro = PhantomSpriteFactory.CreateAnimatingAECompSprite(_assetMap_ActionBank.aeComp_PICK_Intro, point_Center, 0.0f);
			_sprite_SoundController = new PhantomSprite();

			// A new array holds zeros, not NO_PRIZE_ID, so ResetGFX must run before
			// PlayShowUnpicked or no box would count as unrevealed.
			_iBoxPrizes = new int[TOTAL_BOXES];
			_sprites_Box = new PhantomSprite[TOTAL_BOXES];
			for (int i = 0; i < TOTAL_BOXES; ++i)
			{
				// Each box gets its own Clone() of the idle composition rather than sharing the
				// asset map's instance, since PlayReveal stops one box's animation at a time.
				_sprites_Box[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite(_assetMap_ActionBank.aeComp_PICK_Box_Idle.Clone() as AnimatingAEComposition,
																				   _assetMap_ActionBank.Coords.GetMidPoint(BOX_COORDS[i]), 0.0f);
			}
			_sprites_Action = new List<PhantomSprite>();
		}

		public int iPickedPrize { get { return _iPickedPrize; } }

		public int GetBoxPrize(int iBox)
		{
			return _iBoxPrizes[iBox];
		}

		public void SetSessionInfo(PhantomPickemPrizeList prizes_Boxes)
		{
			_prizes_Boxes = prizes_Boxes;
		}

		public void HidePickemAssets(float fTime, float fDuration)
		{
			_sprite_Darken.QueueFade(fTime, 1.0f, 0.0f, fDuration);
			for (int i = 0; i < TOTAL_BOXES; ++i)
				_sprites_Box[i].QueueFade(fTime, 1.0f, 0.0f, fDuration);
			for (int i = 0; i < _sprites_Action.Count; ++i)
				_sprites_Action[i].QueueFade(fTime, 1.0f, 0.0f, fDuration);
			// Fades out the loop started in PlayIntro over the same duration as the sprites.
			_sprite_SoundController.QueueFadeOutSound(fTime, fDuration, _assetMap_ActionBank.sample_ABTB7_AB_Loop, false);
		}

		#region IPickemBonusMediaController_Functions

		public void Update()
		{
			_sprite_Darken.Update();
			_sprite_Intro.Update();
			for (int i = 0; i < TOTAL_BOXES; ++i)
				_sprites_Box[i].Update();
			for (int i = 0; i < _sprites_Action.Count; ++i)
				_sprites_Action[i].Update();
			// The sound controller is updated but never drawn; it only carries queued sound
			// actions.
			_sprite_SoundController.Update();
		}

		public void Draw()
		{
			_sprite_Darken.Draw();
			_sprite_Intro.Draw();
			for (int i = 0; i < TOTAL_BOXES; ++i)
				_sprites_Box[i].Draw();
			for (int i = 0; i < _sprites_Action.Count; ++i)
				_sprites_Action[i].Draw();
		}

		public void ResetGFX()
		{
			_iPickedPrize = NO_PRIZE_ID;
			for (int i = 0; i < TOTAL_BOXES; ++i)
				_iBoxPrizes[i] = NO_PRIZE_ID;
			// Reveal sprites pile up in _sprites_Action, up to three per round, until this clears
			// them.
			_sprites_Action.Clear();
		}

		public float PlayIntro(float fTime)
		{
			_sprite_Darken.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
			_sprite_Intro.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
			_sprite_Intro.QueueStartAnimation(fTime);
			_sprite_SoundController.QueuePlaySound(fTime, _assetMap_ActionBank.sample_ABTB7_AB_TransIn);
			// The loop keeps playing until HidePickemAssets fades it out.
			_sprite_SoundController.QueuePlaySound(fTime, _assetMap_ActionBank.sample_ABTB7_AB_Loop, true);

			float fIntroDuration = _assetMap_ActionBank.aeComp_PICK_Intro.GetAnimationDuration();
			// The intro hides and the boxes appear at the same moment, fTime plus the intro's
			// length, which is also returned so the caller waits for it.
			_sprite_Intro.QueueFade(fTime + fIntroDuration, 1.0f, 0.0f, 0.0f);
			for (int i = 0; i < TOTAL_BOXES; ++i)
			{
				_sprites_Box[i].QueueFade(fTime + fIntroDuration, 0.0f, 1.0f, 0.0f);
				_sprites_Box[i].QueueStartAnimation(fTime + fIntroDuration);
			}
			return fIntroDuration;
		}

		public float PlayActivateButtons(float fTime)
		{
			return 10.0f;
		}

		/// <summary>
		/// Takes the next prize of the session list, so the box picked shows the list's first
		/// prize whichever box it is.
		/// </summary>
		public float PlayShowPicked(float fTime, int iWinningID)
		{
			// Consumes one list entry, so a second call in the same round would take a prize that
			// PlayShowUnpicked expects.
			_iPickedPrize = _prizes_Boxes.GetNext().iPrizeType;
			_iBoxPrizes[iWinningID] = _iPickedPrize;
			PlayReveal(fTime, iWinningID, _assetMap_ActionBank.aeComp_PICK_Box_Reveal_Picked);
			_sprite_SoundController.QueuePlaySound(fTime, _assetMap_ActionBank.sample_ABTB7_AB_PickTouch);
			return _assetMap_ActionBank.aeComp_PICK_Box_Reveal_Picked.GetAnimationDuration();
		}

		/// <summary>
		/// The boxes not picked show the rest of the list, in grey.
		/// </summary>
		public float PlayShowUnpicked(float fTime)
		{
			for (int i = 0; i < TOTAL_BOXES; ++i)
			{
				if (_iBoxPrizes[i] == NO_PRIZE_ID)
				{
					// Boxes fill in index order: if box 1 was picked with prize p0, box 0 gets p1
					// and box 2 gets p2. The grey duration is returned even when no box was left.
					_iBoxPrizes[i] = _prizes_Boxes.GetNext().iPrizeType;
					PlayReveal(fTime, i, _assetMap_ActionBank.aeComp_PICK_Box_Reveal_Grey);
				}
			}
			return _assetMap_ActionBank.aeComp_PICK_Box_Reveal_Grey.GetAnimationDuration();
		}

		public float PlayOutro(float fTime)
		{
			return 0.0f;
		}

		public float PlayPayAndLeave(float fTime)
		{
			return 0.0f;
		}

		public void DeInit()
		{
		}

		/// <summary>
		/// One pick opens one box.
		/// </summary>
		public bool ShouldPickAgain(int iWinningID)
		{
			return false;
		}

		#endregion

		private void PlayReveal(float fTime, int iBox, AnimatingAEComposition aeComp_Reveal)
		{
			// The reveal starts fully faded in while the idle box is cut to 0 at the same fTime,
			// so one replaces the other with no overlap.
			PhantomSprite sprite_Reveal = PhantomSpriteFactory.CreateAnimatingAECompSprite(aeComp_Reveal.Clone() as AnimatingAEComposition,
																						   _assetMap_ActionBank.Coords.GetMidPoint(BOX_COORDS[iBox]), 1.0f);
			sprite_Reveal.QueueStartAnimation(fTime);
			_sprites_Action.Add(sprite_Reveal);
			_sprites_Box[iBox].QueueStopAnimation(fTime);
			_sprites_Box[iBox].QueueFade(fTime, 1.0f, 0.0f, 0.0f);
		}
	}
}
