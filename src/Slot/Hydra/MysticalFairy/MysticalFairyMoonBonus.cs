/*
 * Runs the moon pick'em bonus. The prize sequence is fixed from the math model when the bonus
 * starts, and a media controller animates each pick. MysticalFairyMoonBonus owns 18 buttons and
 * builds a new HydraPickemBonus around them on each InitBonus. It also sums the prize values
 * before the first prize with iPrizeType -1 into a multiplier, which the sky bonus reads later.
 * The controller holds the same prize list and steps through it with GetNext: one prize per pick,
 * then one per unpicked spot in a fixed reveal order. A credit pick lets play continue; the type
 * -1 (fairy) pick stops further picks and moves the fairy to its idle point, drawn only through
 * RenderAboveSkyBonus.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;


namespace RENNOTIA.Foundation.Slot.Hydra.MysticalFairy {
	/// <summary>
	/// InitBonus must run before Update, UpdateBonus and RenderAboveReelFrameDividers do anything,
	/// because they act only once _pickemBonus_MoonPickem exists.
	/// </summary>
	public class MysticalFairyMoonBonus
	{
		/// <summary>
		/// Hit areas for the 18 spots. List index i becomes button event ID i, the same 0–17 range
		/// the media controller uses to index its 18-entry sprite arrays.
		/// </summary>
		private List<PhantomRect> _rects_MoonPickem = new List<PhantomRect>();
		private PhantomPickemPrizeList _pickemPrizeList_MoonPickemPrizes = new PhantomPickemPrizeList();
		private HydraPhantomButtonPalette _phantomButtonPalette_Pickem = new HydraPhantomButtonPalette();
		/// <summary>
		/// Read once when the object is created, then passed as both flags to every
		/// HydraPickemBonus built in InitBonus.
		/// </summary>
		private bool _bInstaSpinsEnabled = PhantomUtil.bInstaSpinsEnabled;

		private MysticalFairyAssetMap _assetMap_Game;
		private MysticalFairyMathModel _mathModel;

		/// <summary>
		/// First prize of the sequence. The media controller receives this reference in
		/// SetupBonusVariables and advances its own copy after each pick.
		/// </summary>
		private PhantomPickemPrize _pickemPrize_CurrentWinningPrize;
		private HydraPickemBonus _pickemBonus_MoonPickem;
		private IPickemBonusMediaController _mediaController_MoonPickem;
		/// <summary>
		/// Sum of prize values before the first prize with iPrizeType -1; recomputed from zero on
		/// each InitBonus.
		/// </summary>
		private long _lTotalMultiplier;
		/// <summary>
		/// Latched true by UpdateBonus once the pick'em finishes; cleared only by InitBonus.
		/// </summary>
		private bool bIsBonusFinished;

		public MysticalFairyMoonBonus(MysticalFairyAssetMap assetMap_Game, MysticalFairyMathModel mathModel)
		{
			_assetMap_Game = assetMap_Game;
			_mathModel = mathModel;
			// Stored as the interface type, so every call below to a method outside
			// IPickemBonusMediaController casts back to the concrete controller.
			_mediaController_MoonPickem = new MysticalFairyMoonBonusMediaController(_assetMap_Game);

			SetupMoonPickemRectsAndButtons();
		}

		private void SetupMoonPickemRectsAndButtons()
		{
			// Coord rects 27 through 44 inclusive give exactly 18 areas. The controller places
			// glow, pick particle and grey fairy at midpoints 27+i, so changing this range
			// separates hit areas from those sprites.
			for(int cntRect = 27; cntRect <= 44; cntRect++)
			{
				_rects_MoonPickem.Add(_assetMap_Game.Coords.GetRect(cntRect));
			}

			for(int cntButton = 0; cntButton < _rects_MoonPickem.Count; cntButton++)
			{
				HydraPhantomButton btn = new HydraPhantomButton(_rects_MoonPickem[cntButton], _rects_MoonPickem[cntButton].Center(), null, null, null, null);
				// Event ID is the list index (0 to 17), not the coord index.
				btn.SetEventID(cntButton);
				_phantomButtonPalette_Pickem.AddButton(btn, false);
			}
		}

		/// <summary>
		/// Starts a round: fetches a fresh prize list, hands it and its first prize to the
		/// controller, builds a new HydraPickemBonus and recomputes the multiplier.
		/// </summary>
		public void InitBonus(long lTotalBet, long lBetPerLine)
		{
			_lTotalMultiplier = 0;

			bIsBonusFinished = false;

			// Clears the previous round's list before the field is replaced by the list from
			// GetFairyLandPickemPrizes.
			_pickemPrizeList_MoonPickemPrizes.Clear();
			_pickemPrizeList_MoonPickemPrizes = _mathModel.GetFairyLandPickemPrizes();
			// The sum is walked on the clone, so the loop's GetNext calls are made on a different
			// object from the list the controller steps through during picks.
			PhantomPickemPrizeList tempPickemPrizeList = _pickemPrizeList_MoonPickemPrizes.Clone();
			// Both lists advance once here: the original's first prize becomes the current prize,
			// and the clone's first prize seeds the sum.
			_pickemPrize_CurrentWinningPrize = _pickemPrizeList_MoonPickemPrizes.GetNext();
			PhantomPickemPrize tempPickemPrize = tempPickemPrizeList.GetNext();

			(_mediaController_MoonPickem as MysticalFairyMoonBonusMediaController).SetupBonusVariables(_pickemPrizeList_MoonPickemPrizes, _pickemPrize_CurrentWinningPrize, lTotalBet, lBetPerLine);

			// A new pick'em is built each round around the same button palette.
			_pickemBonus_MoonPickem = new HydraPickemBonus(_mediaController_MoonPickem, _phantomButtonPalette_Pickem, _bInstaSpinsEnabled, _bInstaSpinsEnabled);
			
			// Stops at the first prize with iPrizeType -1 without adding that prize's value, so
			// the list must contain such a prize. Example: values 3, 2, 5 followed by a -1 prize
			// give _lTotalMultiplier 10.
			while(tempPickemPrize.iPrizeType != -1)
			{
				_lTotalMultiplier += tempPickemPrize.iPrizeValue;
				tempPickemPrize = tempPickemPrizeList.GetNext();
			}
		}

		public void UpdateBonus()
		{
			if (_pickemBonus_MoonPickem != null)
			{
				_pickemBonus_MoonPickem.UpdateBonus();

				// Once set, the flag stays true until the next InitBonus, whatever IsFinished
				// returns later.
				if (_pickemBonus_MoonPickem.IsFinished())
				{
					bIsBonusFinished = true;
				}
			}
		}
		
		/// <summary>
		/// Fades out the idle fairy and clears its particles. ResetAssets does not touch the idle
		/// fairy, so this is the only reset for it.
		/// </summary>
		public void ResetFairyIdleAnimation(float fTime, float fDuration)
		{
			if (_mediaController_MoonPickem != null)
			{
				(_mediaController_MoonPickem as MysticalFairyMoonBonusMediaController).ResetFairyIdleAnimation(fTime, fDuration);
			}
		}
		
		public void ResetAssets()
		{
			if (_mediaController_MoonPickem != null)
			{
				(_mediaController_MoonPickem as MysticalFairyMoonBonusMediaController).ResetAssets();
			}
		}

		public bool GetIsFinished()
		{
			return bIsBonusFinished;
		}

		/// <summary>
		/// Valid after InitBonus; MysticalFairySkyBonus.InitBonus adds its own first prize to this
		/// value to compute the total win.
		/// </summary>
		public long GetTotalMultiplier()
		{
			return _lTotalMultiplier;
		}

		public void Update()
		{
			if (_pickemBonus_MoonPickem != null)
			{
				_pickemBonus_MoonPickem.Update();
			}
		}
		
		public void RenderAboveReelFrameDividers()
		{
			if (_pickemBonus_MoonPickem != null)
			{
				_pickemBonus_MoonPickem.Draw();
			}
		}
		
		/// <summary>
		/// Draws only the fairy pick and idle sprites, which the controller's Draw leaves out.
		/// </summary>
		public void RenderAboveSkyBonus()
		{
			if (_mediaController_MoonPickem != null)
			{
				(_mediaController_MoonPickem as MysticalFairyMoonBonusMediaController).DrawAboveSkyBonus();
			}
		}
	}

	/// <summary>
	/// Every visual and sound is scheduled as a timed queued action. Each Play method queues work
	/// starting at fTime and returns how long that work lasts, in the same units as its queued
	/// offsets.
	/// </summary>
	public class MysticalFairyMoonBonusMediaController : IPickemBonusMediaController
	{
		/// <summary>
		/// Same list object as the moon bonus's field. _pickemPrize_CurrentWinningPrize is the
		/// prize the next pick or unpicked reveal will show, advanced with GetNext after each one.
		/// </summary>
		private PhantomPickemPrizeList _pickemPrizeList;
		private PhantomPickemPrize _pickemPrize_CurrentWinningPrize;
		private MysticalFairyAssetMap _assetMap_Game;

		private PhantomPoint _point_WorldMid;

		private PhantomSprite _sprite_Intro, _sprite_Pickem, _sprite_Sounds, _sprite_PickParticle, _sprite_FairyWings, _sprite_FairyWingsPick, _sprite_FairyWand, _sprite_FairyReveal, _sprite_FairyPick, _sprite_FairyIdle;
		private PhantomSprite[] _sprites_MoonSymbols, _sprites_MoonSymbolsGlow, _sprites_PickFont, _sprites_PickGreyFont, _sprites_FairyGrey;
		
		private long _lTotalBet, _lBetPerLine;
		/// <summary>
		/// Set true by PlayIntro, set false when a pick reveals the type -1 prize, and reported by
		/// ShouldPickAgain.
		/// </summary>
		private bool _bShouldPickAgain;

		private HydraRandomWithoutRepeat _random_MoonIntroPullSound, _random_MoonCreditPick, _random_MoonFairyPick;
		/// <summary>
		/// Order in which PlayShowUnpicked reveals the remaining spots; each value 0–17 appears
		/// exactly once, so every unpicked spot is reached.
		/// </summary>
		int[] _iOrderToShowUnpicked = new int[]{14, 13, 12, 7, 6, 5, 4, 3, 2, 1, 0, 16, 15, 11, 10, 8, 9, 17};

		public MysticalFairyMoonBonusMediaController(MysticalFairyAssetMap assetMap_Game)
		{
			_assetMap_Game = assetMap_Game;
			InitPhantomSprites();
		}

		public void SetupBonusVariables(PhantomPickemPrizeList pickemPrizeList, PhantomPickemPrize pickemPrize_CurrentWinningPrize, long lTotalBet, long lBetPerLine)
		{	
			_pickemPrizeList = pickemPrizeList;
			_pickemPrize_CurrentWinningPrize = pickemPrize_CurrentWinningPrize;
			_lTotalBet = lTotalBet;
			_lBetPerLine = lBetPerLine;
		}

		private void InitPhantomSprites()
		{
			int cntLoop = 0;
			AnimatingAEComposition newAEComp;
			// The width of coord rect 71 becomes the text width of every pick font sprite.
			PhantomRect rect_Grid = _assetMap_Game.Coords.GetRect(71);
			float fPickFontWidth = rect_Grid.w;
			
			_random_MoonIntroPullSound = new HydraRandomWithoutRepeat(0, 2);
			_random_MoonCreditPick = new HydraRandomWithoutRepeat(0, 7);
			_random_MoonFairyPick = new HydraRandomWithoutRepeat(0,2);

			_sprite_Sounds = new PhantomSprite();
			_point_WorldMid = _assetMap_Game.Coords.GetMidPoint(0);
			
			//setup pickem
			_sprite_Pickem = PhantomSpriteFactory.CreateAnimatingAECompSprite(_assetMap_Game.aeComp_EFBns_AECompData, new PhantomPoint(), 1f);
			
			// Layer 0 of the transition composition is replaced by the pick'em sprite, so drawing
			// _sprite_Intro also draws the pick board.
			newAEComp = _assetMap_Game.aeComp_EFBns_Transition_AECompData;
			newAEComp.ReplaceLayerWithPhantomSprite(0, _sprite_Pickem, false);
			_sprite_Intro = PhantomSpriteFactory.CreateAnimatingAECompSprite(newAEComp, _point_WorldMid, 0);
			
			//setup pickparticle
			_sprite_PickParticle = PhantomSpriteFactory.CreateParticleSprite(_assetMap_Game.particle_Pick, new PhantomPoint(), 1f);
			
			//setup pickfairy
			_sprite_FairyReveal = PhantomSpriteFactory.CreateParticleSprite(_assetMap_Game.particle_ATTACH_Pick_FairyRevealDot.Clone(), new PhantomPoint(), 1f);
			_sprite_FairyWingsPick = PhantomSpriteFactory.CreateParticleSprite(_assetMap_Game.particle_ATTACH_Fairy_Wings.Clone(), new PhantomPoint(), 1f);

			// The reveal dot and wings particles ride layers 0 and 1 of the fairy reveal
			// composition and animate with it.
			newAEComp = _assetMap_Game.aeComp_Pick_FairyReveal_AECompData;
			newAEComp.ReplaceLayerWithPhantomSprite(0, _sprite_FairyReveal, false);
			newAEComp.ReplaceLayerWithPhantomSprite(1, _sprite_FairyWingsPick, false);
			newAEComp.SetAttachedLayersToAnimateSimultaneously(true);
			_sprite_FairyPick = PhantomSpriteFactory.CreateAnimatingAECompSprite(newAEComp, new PhantomPoint(), 0);
			
			//setup fairy idle
			_sprite_FairyWings = PhantomSpriteFactory.CreateParticleSprite(_assetMap_Game.particle_ATTACH_Fairy_Wings.Clone(), new PhantomPoint(), 1f);
			_sprite_FairyWand = PhantomSpriteFactory.CreateParticleSprite(_assetMap_Game.particle_ATTACH_Fairy_Wand.Clone(), new PhantomPoint(), 1f);

			// The idle fairy gets its own wings and wand sprites on layers 0 and 1. It sits at
			// midpoint 52, the same point the picked fairy moves to in PlayShowPicked.
			newAEComp = _assetMap_Game.aeComp_Fairy_Intro_Move_AECompData.Clone() as AnimatingAEComposition;
			newAEComp.ReplaceLayerWithPhantomSprite(0, _sprite_FairyWings, false);
			newAEComp.ReplaceLayerWithPhantomSprite(1, _sprite_FairyWand, false);
			newAEComp.SetAttachedLayersToAnimateSimultaneously(true);
			_sprite_FairyIdle = PhantomSpriteFactory.CreateAnimatingAECompSprite(newAEComp, _assetMap_Game.Coords.GetMidPoint(52), 0);
			_sprite_FairyIdle.SetScale(0.4f);
			
			//setup pickable symbols
			_sprites_MoonSymbols = new PhantomSprite[18];
			_sprites_MoonSymbolsGlow = new PhantomSprite[18];
			_sprites_PickFont = new PhantomSprite[18];
			_sprites_PickGreyFont = new PhantomSprite[18];
			_sprites_FairyGrey = new PhantomSprite[18];
			
			// For spot i: the symbol sits at midpoint 53+i, the glow and grey fairy at 27+i (the
			// button centres), and both fonts at 71+i.
			for(cntLoop = 0; cntLoop < 18; cntLoop++)
			{
				_sprites_MoonSymbols[cntLoop] = PhantomSpriteFactory.CreateTextureSprite(_assetMap_Game.textures_MoonSymbols[cntLoop], _assetMap_Game.Coords.GetMidPoint(cntLoop + 53), 0);

				_sprites_MoonSymbolsGlow[cntLoop] = PhantomSpriteFactory.CreateTextureSprite(_assetMap_Game.textures_MoonSymbolsGlow[cntLoop], _assetMap_Game.Coords.GetMidPoint(cntLoop + 27), 0);
				_sprites_MoonSymbolsGlow[cntLoop].SetScale(2f);
				_sprites_MoonSymbolsGlow[cntLoop].SetAdditive(true);

				_sprites_PickFont[cntLoop] = PhantomSpriteFactory.CreateFontSprite(_assetMap_Game.font_MoonPickFont, _assetMap_Game.Coords.GetMidPoint(cntLoop + 71), 0, string.Empty, fPickFontWidth);
				_sprites_PickGreyFont[cntLoop] = PhantomSpriteFactory.CreateFontSprite(_assetMap_Game.font_PickGreyFont, _assetMap_Game.Coords.GetMidPoint(cntLoop + 71), 0, string.Empty, fPickFontWidth);

				_sprites_FairyGrey[cntLoop] = PhantomSpriteFactory.CreateTextureSprite(_assetMap_Game.texture_FairyGrey, _assetMap_Game.Coords.GetMidPoint(cntLoop + 27), 0);
			}
		}
		
		public float PlayIntro(float fTime)
		{
			int cntLoop = 0;
			
			// Reset for each round, because a type -1 pick turns it off.
			_bShouldPickAgain = true;
			
			//Intro sounds	
			_sprite_Sounds.QueuePlaySound(fTime, _assetMap_Game.samples_MoonIntroPull[_random_MoonIntroPullSound.GetNextIndex()]);
			// The loop sound starts 100 before the intro animation ends.
			_sprite_Sounds.QueuePlaySound(fTime + _sprite_Intro.GetAEComp().GetAnimationDuration() - 100, _assetMap_Game.sample_FF_loop, true);

			//Media:  fade in and start intro animation
			_sprite_Intro.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
			_sprite_Intro.QueueStartAnimation(fTime);
			
			for (cntLoop = 0; cntLoop < 18; cntLoop++)
			{
				// Symbols appear when the intro ends, and glow pulsing begins 2000 later.
				_sprites_MoonSymbols[cntLoop].QueueFade(fTime + _sprite_Intro.GetAEComp().GetAnimationDuration(), 0.0f, 1.0f, 0.0f);
				_sprites_MoonSymbolsGlow[cntLoop].SetPulseFade(fTime + _sprite_Intro.GetAEComp().GetAnimationDuration() + 2000, 0, 1, 500, 2000);
			}

			// The returned duration covers the intro animation only, not the later glow start.
			return _sprite_Intro.GetAEComp().GetAnimationDuration();
		}
		
		public float PlayActivateButtons(float fTime)
		{
			float fTimeTemp = fTime;

			return fTimeTemp - fTime;
		}

		/// <summary>
		/// iWinningID is a spot index 0–17. The method hides that spot's symbol and glow, disables
		/// its board layers 10+id and 28+id, and starts the pick particle there. It then reveals
		/// the current prize and advances to the next one.
		/// </summary>
		public float PlayShowPicked(float fTime, int iWinningID)
		{
			AnimatingAEComposition aecomp_Pickem = _sprite_Pickem.GetAEComp();

			_sprites_MoonSymbols[iWinningID].QueueFade(fTime, 1f, 0f, 0f);
			_sprites_MoonSymbolsGlow[iWinningID].ClearActionsQueue();
			_sprites_MoonSymbolsGlow[iWinningID].EndPulseFade(0f);
			aecomp_Pickem.SetLayerDisabled(iWinningID + 10, true);
			aecomp_Pickem.SetLayerDisabled(iWinningID + 28, true);
			_sprite_PickParticle.SetMidPosition(_assetMap_Game.Coords.GetMidPoint(iWinningID + 27));
			_sprite_PickParticle.QueueStartAnimation(fTime);
			
			long lTotal;
			float fTotalTime;
			
			// A credit prize shows its amount and returns 1100. A prize with type -1 shows the
			// fairy and ends picking.
			if (_pickemPrize_CurrentWinningPrize.iPrizeType != -1)
			{
				_sprite_Sounds.QueuePlaySound(fTime, _assetMap_Game.sample_pick_low);
				_sprite_Sounds.QueuePlaySound(fTime + 550, _assetMap_Game.samples_MoonPickCredit[_random_MoonCreditPick.GetNextIndex()]);
				
				// Prize value times total bet, in pennies; for example, value 5 at total bet 200
				// shows 1000.
				lTotal = _pickemPrize_CurrentWinningPrize.iPrizeValue * _lTotalBet;
				_sprites_PickFont[iWinningID].SetText(HydraUtil.GetMoneyStringFromPennies(lTotal, true, (_lBetPerLine >= 100), false, 1));
				_sprites_PickFont[iWinningID].QueueFade(fTime + 550, 0f, 1f, 0f);
				
				fTotalTime = 1100;
			}
			else
			{
				_bShouldPickAgain = false;
				
				_sprite_Sounds.QueueStopSound(fTime, _assetMap_Game.sample_FF_loop);
				_sprite_Sounds.QueuePlaySound(fTime, _assetMap_Game.sample_sky_music_intro);
				// The sky loop is queued to start when the sky intro sample finishes.
				_sprite_Sounds.QueuePlaySound(fTime + _assetMap_Game.sample_sky_music_intro.GetSampleLength(), _assetMap_Game.sample_sky_music_loop, true);
				
				fTotalTime = 550;
				
				_sprite_FairyPick.SetMidPosition(_assetMap_Game.Coords.GetMidPoint(iWinningID + 27));
				_sprite_FairyPick.QueueFade(fTime + fTotalTime, 0, 1, 0);
				_sprite_FairyPick.QueueStartAnimation(fTime + fTotalTime);
				
				_sprite_Sounds.QueuePlaySound(fTime + fTotalTime, _assetMap_Game.sample_suck_in);
				_sprite_Sounds.QueuePlaySound(fTime + fTotalTime, _assetMap_Game.samples_MoonPickFairy[_random_MoonFairyPick.GetNextIndex()]);
				
				// Example: with a 1200 reveal animation, the fairy starts moving at fTime+1750,
				// arrives at +2150, and 2150 is returned.
				fTotalTime += _sprite_FairyPick.GetAEComp().GetAnimationDuration();
				
				// Moves the revealed fairy from its spot to midpoint 52, then on arrival swaps it
				// for the idle fairy sprite.
				_sprite_FairyPick.QueueMove(fTime + fTotalTime, _assetMap_Game.Coords.GetMidPoint(iWinningID + 27), _assetMap_Game.Coords.GetMidPoint(52), 400);
				
				_sprite_Sounds.QueuePlaySound(fTime + fTotalTime, _assetMap_Game.sample_suck_in);
				
				fTotalTime += 400;
				
				_sprite_FairyPick.QueueFade(fTime + fTotalTime, 1, 0, 0);
				_sprite_FairyIdle.QueueFade(fTime + fTotalTime, 0, 1, 0);
				_sprite_FairyIdle.QueueStartAnimation(fTime + fTotalTime);
			}

			// Advances after every pick, so the next pick, or PlayShowUnpicked, shows the
			// following prize in list order.
			_pickemPrize_CurrentWinningPrize = _pickemPrizeList.GetNext();

			return fTotalTime;
		}

		/// <summary>
		/// Reveals what each unpicked spot held, continuing the same prize list from just after the
		/// last pick.
		/// </summary>
		public float PlayShowUnpicked(float fTime)
		{
			float fTimeTemp = fTime;
 			int i;
 			AnimatingAEComposition aecomp_Pickem = _sprite_Pickem.GetAEComp();
 			long lTotal;
 			
 			_sprite_PickParticle.KillParticles();
 			for(i = 0; i < 18; i++)
 			{
 				// A spot counts as unpicked while its symbol's fade level is above zero;
 				// PlayShowPicked queued picked symbols to fade to zero.
 				if(_sprites_MoonSymbols[_iOrderToShowUnpicked[i]].GetFadeLevel() > 0)
 				{
	 				_sprite_Sounds.QueuePlaySound(fTimeTemp, _assetMap_Game.sample_MM_trigger_3);
 					_sprites_MoonSymbols[_iOrderToShowUnpicked[i]].QueueFade(fTimeTemp, 1f, 0f, 150);
					_sprites_MoonSymbolsGlow[_iOrderToShowUnpicked[i]].ClearActionsQueue();
					_sprites_MoonSymbolsGlow[_iOrderToShowUnpicked[i]].EndPulseFade(0f);
					// Only layer 28+id is disabled here; layer 10+id stays enabled for unpicked
					// spots.
					aecomp_Pickem.SetLayerDisabled(_iOrderToShowUnpicked[i] + 28, true);
					
					// Credit prizes appear in the grey font; the type -1 prize appears as the grey
					// fairy image.
					if (_pickemPrize_CurrentWinningPrize.iPrizeType != -1)
					{
						lTotal = _pickemPrize_CurrentWinningPrize.iPrizeValue * _lTotalBet;
						_sprites_PickGreyFont[_iOrderToShowUnpicked[i]].SetText(HydraUtil.GetMoneyStringFromPennies(lTotal, true, (_lBetPerLine >= 100), false, 1));
						_sprites_PickGreyFont[_iOrderToShowUnpicked[i]].QueueFade(fTimeTemp, 0f, 1f, 0f);
					}
					else
					{
						_sprites_FairyGrey[_iOrderToShowUnpicked[i]].QueueFade(fTimeTemp, 0f, 1f, 0f);
					}
					
					_pickemPrize_CurrentWinningPrize = _pickemPrizeList.GetNext();
					
					// Successive reveals are spaced 350 apart.
					fTimeTemp = fTimeTemp + 350;
				}
			}
		
			// Removes the spacing added after the last reveal. Example: three unpicked spots
			// reveal at 0, 350 and 700, and the method returns 700.
			fTimeTemp = fTimeTemp - 350;
			return fTimeTemp - fTime;
		}

 		public float PlayOutro(float fTime)
 		{
			float fTimeTemp = fTime;

			return fTimeTemp - fTime;
 		}

		public float PlayPayAndLeave(float fTime)
		{
			float fTimeTemp = fTime;
			
			return fTime - fTimeTemp;
		}

		public void DeInit() 
		{
			
		}
		
		/// <summary>
		/// Ignores iWinningID; the answer was decided in the last PlayShowPicked.
		/// </summary>
		public bool ShouldPickAgain(int iWinningID) 
		{ 
			return _bShouldPickAgain;
		}
		
		/// <summary>
		/// Pending actions are cleared first so earlier queued fades or animations cannot run after
		/// the fade-out. The animation stops once the fade completes.
		/// </summary>
		public void ResetFairyIdleAnimation(float fTime, float fFadeDuration)
		{
			_sprite_FairyIdle.ClearActionsQueue();
			_sprite_FairyIdle.QueueFade(fTime, 1, 0, fFadeDuration);
			_sprite_FairyIdle.QueueStopAnimation(fTime + fFadeDuration);
			
			_sprite_FairyWand.ClearActionsQueue();
			_sprite_FairyWand.KillParticles();
			_sprite_FairyWings.ClearActionsQueue();
			_sprite_FairyWings.KillParticles();
			_sprite_FairyWingsPick.ClearActionsQueue();
			_sprite_FairyWingsPick.KillParticles();
		}
		
		/// <summary>
		/// Hides every per-spot sprite with no queued actions left and re-enables layers 10+i and
		/// 28+i, so the next round's board shows all 18 spots. The idle fairy is left to
		/// ResetFairyIdleAnimation.
		/// </summary>
		public void ResetGFX()
		{
			int cntLoop = 0;

			_sprite_Intro.ClearActionsQueue();
			_sprite_Intro.SetFadeLevel(0);
			_sprite_PickParticle.ClearActionsQueue();
			_sprite_PickParticle.KillParticles();
			_sprite_FairyPick.ClearActionsQueue();
			_sprite_FairyPick.SetFadeLevel(0);
			_sprite_FairyReveal.ClearActionsQueue();
			_sprite_FairyReveal.KillParticles();

			AnimatingAEComposition aecomp_Pickem = _sprite_Pickem.GetAEComp();

			for (cntLoop = 0; cntLoop < 18; cntLoop++)
			{
				aecomp_Pickem.SetLayerDisabled(cntLoop + 28, false);
				aecomp_Pickem.SetLayerDisabled(cntLoop + 10, false);
				_sprites_MoonSymbols[cntLoop].ClearActionsQueue();
				_sprites_MoonSymbols[cntLoop].SetFadeLevel(0);
				_sprites_MoonSymbolsGlow[cntLoop].ClearActionsQueue();
				_sprites_MoonSymbolsGlow[cntLoop].SetFadeLevel(0);
				_sprites_PickFont[cntLoop].ClearActionsQueue();
				_sprites_PickFont[cntLoop].SetFadeLevel(0);
				_sprites_PickGreyFont[cntLoop].ClearActionsQueue();
				_sprites_PickGreyFont[cntLoop].SetFadeLevel(0);
				_sprites_FairyGrey[cntLoop].ClearActionsQueue();
				_sprites_FairyGrey[cntLoop].SetFadeLevel(0);
			}
		}
		
		private void ResetSFX()
		{
		}

		public void ResetAssets()
		{
			ResetGFX();
			ResetSFX();
		}

		/// <summary>
		/// Ticks every sprite that has queued actions, including _sprite_Sounds, whose queue plays
		/// the scheduled samples.
		/// </summary>
		public void Update()
		{
			int cntLoop = 0;

			_sprite_Sounds.Update();
			_sprite_Intro.Update();
			_sprite_PickParticle.Update();
			_sprite_FairyPick.Update();
			_sprite_FairyIdle.Update();

			for(cntLoop = 0; cntLoop < 18; cntLoop++)
			{
				_sprites_MoonSymbols[cntLoop].Update();
				_sprites_MoonSymbolsGlow[cntLoop].Update();
				_sprites_PickFont[cntLoop].Update();
				_sprites_PickGreyFont[cntLoop].Update();
				_sprites_FairyGrey[cntLoop].Update();
			}
		}

		/// <summary>
		/// Draw order sets the layering: the intro (with the board) clipped to coord rect 8, then
		/// symbols, glows, the pick particle, credit fonts, grey fonts, and grey fairies on top.
		/// </summary>
		public void Draw()
		{
			int cntLoop = 0;
			
			DrawUtils.AddClipRect(_assetMap_Game.Coords.GetRect(8));
			_sprite_Intro.Draw();
			DrawUtils.RemoveLastClipRectAdded();

			for(cntLoop = 0; cntLoop < 18; cntLoop++)
			{
				_sprites_MoonSymbols[cntLoop].Draw();
			}
			
			for(cntLoop = 0; cntLoop < 18; cntLoop++)
			{
				_sprites_MoonSymbolsGlow[cntLoop].Draw();
			}
			
			_sprite_PickParticle.Draw();
			
			for(cntLoop = 0; cntLoop < 18; cntLoop++)
			{
				_sprites_PickFont[cntLoop].Draw();
			}
			
			for(cntLoop = 0; cntLoop < 18; cntLoop++)
			{
				_sprites_PickGreyFont[cntLoop].Draw();
			}
			
			for(cntLoop = 0; cntLoop < 18; cntLoop++)
			{
				_sprites_FairyGrey[cntLoop].Draw();
			}
		}
		
		/// <summary>
		/// These fairy sprites reach the screen only through
		/// MysticalFairyMoonBonus.RenderAboveSkyBonus.
		/// </summary>
		public void DrawAboveSkyBonus()
		{
			_sprite_FairyPick.Draw();
 			_sprite_FairyIdle.Draw();
		}
	}
}
