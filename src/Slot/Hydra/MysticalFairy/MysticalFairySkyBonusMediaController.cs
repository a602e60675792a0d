/*
 * Plays the sky pick bonus: five symbol slots, each with a symbol, a glow, a coloured prize font,
 * a grey prize font and an idle particle. Every fade, particle start and sound is queued ahead of
 * time, at absolute times the caller passes in. The constructor builds all sprites once;
 * SetupBonusVariables must then supply the prize list, the first prize and the bet values. A
 * caller runs PlayIntro, PlayShowPicked, PlayShowUnpicked and PlayOutro, which return durations,
 * while Update and Draw tick and render every sprite each frame. Each reveal takes the current
 * prize and then advances it, so the picked slot shows the first prize and the unpicked slots show
 * the following ones in slot order.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.MysticalFairy
{
	/////////////////////////////////////
	// MysticalFairySkyBonusMediaController
	// Generated on: 10/05/2016 6:47:04
	/////////////////////////////////////
	public class MysticalFairySkyBonusMediaController : IPickemBonusMediaController
	{
		#region Variables
		// References
		private MysticalFairyMoonBonus 			_moonBonus;

		/// <summary>
		/// Set by SetupBonusVariables. The current prize is read and then replaced with
		/// _pickemPrizeList.GetNext() on every reveal, so both fields must be set before
		/// PlayShowPicked.
		/// </summary>
		private PhantomPickemPrizeList 			_pickemPrizeList;
		private PhantomPickemPrize 				_pickemPrize_CurrentWinningPrize;
		private MysticalFairyAssetMap 				_assetMap_Game;

		// Sprites
		private PhantomPoint 				_point_WorldMid;

		/// <summary>
		/// _sprite_Sounds is never drawn; it only holds queued sound plays and is ticked in Update
		/// so they fire.
		/// </summary>
		private PhantomSprite 				_sprite_Intro;
		private PhantomSprite 				_sprite_Sounds;
		private PhantomSprite 				_sprite_PickParticle;
		/// <summary>
		/// One entry per sky slot, index 0 to 4, all built in InitPhantomSprites; the same index
		/// means the same slot across all five arrays.
		/// </summary>
		private PhantomSprite[] 			_sprites_SkySymbols;
		private PhantomSprite[] 			_sprites_SkySymbolsGlow;
		private PhantomSprite[] 			_sprites_PickFont;
		private PhantomSprite[] 			_sprites_PickGreyFont;
		private PhantomSprite[] 			_sprites_PickIdleParticle;

		//
		private long _lTotalBet;
		/// <summary>
		/// Prize text is iPrizeValue times _lTotalBet in pennies; _lBetPerLine only sets a
		/// formatting flag, true when it is 100 or more.
		/// </summary>
		private long _lBetPerLine;

		//Random numbers
		private HydraRandomWithoutRepeat 	_random_SkyPick;
		/// <summary>
		/// Non-repeating pickers for the pick and bonus-end sound samples; their upper bounds 3 and
		/// 2 equal SKY_PICK_SOUND_COUNT and SKY_BONUS_END_SOUND_COUNT.
		/// </summary>
		private HydraRandomWithoutRepeat 	_random_SkyBonusEnd;

		/// <summary>
		/// Slot indices in the order PlayIntro reveals them: slot 3 first, then 4, 2, 1 and 0, each
		/// 200 after the previous one.
		/// </summary>
		private int[] _iOrderToFadeIn = {
			3,
			4,
			2,
			1,
			0
		};

        #endregion

        #region Construction		
		/// <summary>
		/// Both references must be stored before InitPhantomSprites runs, because it reads
		/// coordinates and assets from _assetMap_Game.
		/// </summary>
		public MysticalFairySkyBonusMediaController ( MysticalFairyAssetMap assetMap_Game, MysticalFairyMoonBonus moonBonus )
		{
			// Asset references
			_assetMap_Game = assetMap_Game;
			_moonBonus = moonBonus;

			InitPhantomSprites();
		}

		/// <summary>
		/// Must run before PlayShowPicked and PlayShowUnpicked, which read the prize list and the
		/// current prize set here.
		/// </summary>
		public void SetupBonusVariables ( PhantomPickemPrizeList pickemPrizeList, PhantomPickemPrize pickemPrize_CurrentWinningPrize, long lTotalBet, long lBetPerLine )
		{
			_pickemPrizeList = pickemPrizeList;
			_pickemPrize_CurrentWinningPrize = pickemPrize_CurrentWinningPrize;

			//
			_lTotalBet = lTotalBet;
			_lBetPerLine = lBetPerLine;
		}

		/// <summary>
		/// Slot i sits at coordinate 51 - i, so slot 0 uses COORDS_Pick01_ClickRect (51) and slot 4
		/// uses COORDS_Pick05_ClickRect (47). Index 45 supplies the font base width.
		/// </summary>
		private void InitPhantomSprites ( )
		{
			int iIndex = 0;

			// Font rect width/height
			float fFontBaseWidth = _assetMap_Game.Coords.GetRect(45).w;

			// Sound sprite
			_sprite_Sounds = new PhantomSprite();

			_random_SkyPick = new HydraRandomWithoutRepeat( 0, 3 );
			_random_SkyBonusEnd = new HydraRandomWithoutRepeat( 0, 2 );

			//
			PhantomPoint phantomPoint_Temp;

			//
			_point_WorldMid = _assetMap_Game.Coords.GetMidPoint(0);

			// Intro
			_sprite_Intro = PhantomSpriteFactory.CreateAnimatingAECompSprite( _assetMap_Game.aeComp_SkyBns_AECompData, _point_WorldMid, 0 );

			// Pick
			_sprite_PickParticle = PhantomSpriteFactory.CreateParticleSprite( _assetMap_Game.particle_SkyPick, new PhantomPoint() );

			//
			_sprites_SkySymbols = new PhantomSprite[ 5 ];
			_sprites_SkySymbolsGlow = new PhantomSprite[ 5 ];
			_sprites_PickFont = new PhantomSprite[ 5 ];
			_sprites_PickGreyFont = new PhantomSprite[ 5 ];
			_sprites_PickIdleParticle = new PhantomSprite[ 5 ];

			//
			for ( iIndex = 0; iIndex < 5; iIndex ++ )
			{
				_sprites_SkySymbols[ iIndex ] = PhantomSpriteFactory.CreateTextureSprite( _assetMap_Game.textures_SkySymbols[ iIndex ], _assetMap_Game.Coords.GetMidPoint( MysticalFairySlotEnums.SKY_SYMBOLS_MID_COORD_OFFSET - iIndex ), 0 );
				_sprites_SkySymbolsGlow[ iIndex ] = PhantomSpriteFactory.CreateTextureSprite( _assetMap_Game.textures_SkySymbolsGlow[ iIndex ], _assetMap_Game.Coords.GetMidPoint( MysticalFairySlotEnums.SKY_SYMBOLS_MID_COORD_OFFSET - iIndex ), 0 );

				// Font
				phantomPoint_Temp = _assetMap_Game.Coords.GetMidPoint( 51 - iIndex );
				// y position raised by the font offset height, for every symbol
				PhantomPoint posOffset = new PhantomPoint(phantomPoint_Temp.x, _assetMap_Game.Coords.GetMidPoint( 51 - iIndex ).y - _assetMap_Game.Coords.GetRect( MysticalFairySlotEnums.COORDS_Pick_FontOffset ).h);
				// Coloured and grey fonts share posOffset: the slot midpoint moved up by the
				// height of COORDS_Pick_FontOffset. Their text starts empty and is set when the
				// prize is revealed.
				_sprites_PickFont[ iIndex ] = PhantomSpriteFactory.CreateFontSprite( _assetMap_Game.font_SkyPickFont, posOffset, 0, string.Empty, fFontBaseWidth );
				_sprites_PickFont[ iIndex ].SetScale( 0.9f );

				_sprites_PickGreyFont[ iIndex ] = PhantomSpriteFactory.CreateFontSprite( _assetMap_Game.font_PickGreyFont, posOffset, 0, string.Empty, fFontBaseWidth );
				_sprites_PickGreyFont[ iIndex ].SetScale( 0.9f );

				// Idle
				_sprites_PickIdleParticle[ iIndex ] = PhantomSpriteFactory.CreateParticleSprite( _assetMap_Game.particle_Pick_Idle.Clone(), _assetMap_Game.Coords.GetMidPoint( 51 - iIndex ) );
			}
		}
		#endregion

		#region Utils
		/// <summary>
		/// Trace with fTime = 0: the intro fades in over 0–1000. The k-th slot in fade order starts
		/// at 1000 + 200k. Its glow rises over 300, its symbol fades in at +300, the glow fades out
		/// at +600 and its idle particle starts at +900.
		/// </summary>
		public float PlayIntro ( float fTime )
		{
			int iIndex = 0;
			float fElapsedTime = fTime;

			_sprite_Intro.QueueFade( fElapsedTime, 0, 1, 1000 );
			fElapsedTime += 1000;

			_sprite_Sounds.QueuePlaySound( fElapsedTime, _assetMap_Game.sample_constell_appear );

			_sprite_Sounds.QueuePlaySound( fElapsedTime + 1000 + 300, _assetMap_Game.sample_MM_FF_5a );

			for (iIndex = 0; iIndex < 5; iIndex++)
			{
				_sprites_SkySymbolsGlow[_iOrderToFadeIn[iIndex]].QueueFade(fElapsedTime, 0, 1, 300);
				_sprites_SkySymbolsGlow[_iOrderToFadeIn[iIndex]].QueueFade(fElapsedTime + 300 + 300, 1, 0, 300);

				_sprites_SkySymbols[_iOrderToFadeIn[iIndex]].QueueFade(fElapsedTime + 300, 0, 1);

				_sprites_PickIdleParticle[_iOrderToFadeIn[iIndex]].QueueStartAnimation(fElapsedTime + 600 + 300);

				fElapsedTime += 200;
			}

			// fElapsedTime ends one 200 step past the last slot's start, so the result runs from
			// fTime to the last idle particle start: 2000 - 200 + 600 + 300 = 2700.
			return fElapsedTime - fTime - 200 + 600 + 300;
		}

		/// <summary>
		/// Nothing is animated on button activation; always returns 0.
		/// </summary>
		public float PlayActivateButtons ( float fTime )
		{
			float fElapsedTime = fTime;

			return fElapsedTime - fTime;
		}

		/// <summary>
		/// iWinningID is a slot index, 0 to 4. From fTime, the glow rises over 0–1250. At 1250 the
		/// symbol drops to 0 at once, the glow fades out and the pick particle starts at the prize
		/// text spot. At 2050 the prize text fades in with a random pick sound and the low sound.
		/// </summary>
		public float PlayShowPicked ( float fTime, int iWinningID )
		{
			// Winning font position
			PhantomPoint posOffset = new PhantomPoint(_assetMap_Game.Coords.GetMidPoint( 51 - iWinningID ).x, _assetMap_Game.Coords.GetMidPoint( 51 - iWinningID ).y - _assetMap_Game.Coords.GetRect( MysticalFairySlotEnums.COORDS_Pick_FontOffset ).h);
			_moonBonus.ResetAssets();

			_sprite_Sounds.QueuePlaySound( fTime, _assetMap_Game.sample_constell_change );

			_sprite_Sounds.QueuePlaySound( fTime + 1250 + 800, _assetMap_Game.sample_constell_low );

			_sprite_PickParticle.SetMidPosition( posOffset );
			_sprite_PickParticle.QueueStartAnimation( fTime + 1250 );

			_sprites_SkySymbolsGlow[ iWinningID ].QueueFade( fTime, 0, 1, 1250 );
			// Leaving the picked symbol at fade level 0 is what lets PlayShowUnpicked and
			// PlayOutro tell this slot apart from the others.
			_sprites_SkySymbols[ iWinningID ].QueueFade( fTime + 1250, 1, 0, 0 );

			_sprites_SkySymbolsGlow[ iWinningID ].QueueFade( fTime + 1250, 1, 0, 1250 );

			_sprites_PickIdleParticle[ iWinningID ].KillParticles();

			// Example: an iPrizeValue of 5 with _lTotalBet 200 formats 1000 pennies.
			_sprites_PickFont[ iWinningID ].SetText( HydraUtil.GetMoneyStringFromPennies( _pickemPrize_CurrentWinningPrize.iPrizeValue * _lTotalBet, true, _lBetPerLine >= 100 ));
			_sprites_PickFont[ iWinningID ].QueueFade( fTime + 1250 + 800, 0, 1 );

			//
			_sprite_Sounds.QueuePlaySound( fTime + 1250 + 800, _assetMap_Game.samples_SkyPick[ _random_SkyPick.GetNextIndex() ] );

			// Advance so the first unpicked slot shows the next prize in the list.
			_pickemPrize_CurrentWinningPrize = _pickemPrizeList.GetNext();

			// Fixed duration, equal to SKY_PICKED_DURATION, later than the 2050 text reveal.
			return 3000;
		}

		/// <summary>
		/// Handles each slot whose symbol is still visible, in slot order 0 to 4, spaced
		/// SKY_DELAY_BETWEEN_UNPICKED apart. Each one dims to SKY_UNPICKED_FADE_LEVEL over 150,
		/// loses its idle particle and shows its prize in the grey font.
		/// </summary>
		public float PlayShowUnpicked ( float fTime )
		{
			float fElapsedTime = fTime;

			_sprite_PickParticle.StopAnimation();

			for ( int iIndex = 0; iIndex < 5; iIndex ++ )
			{
				// A fade level of 0 marks the slot PlayShowPicked hid, so that slot is skipped.
				if (_sprites_SkySymbols[ iIndex ].GetFadeLevel() > 0)
				{
					_sprites_SkySymbols[ iIndex ].QueueFade( fElapsedTime, 1f, MysticalFairySlotEnums.SKY_UNPICKED_FADE_LEVEL, 150 );

					_sprites_PickIdleParticle[ iIndex ].ClearActionsQueue();
					_sprites_PickIdleParticle[ iIndex ].KillParticles();

					_sprites_PickGreyFont[ iIndex ].SetText( HydraUtil.GetMoneyStringFromPennies( _pickemPrize_CurrentWinningPrize.iPrizeValue * _lTotalBet, true, _lBetPerLine >= 100 ));
					_sprites_PickGreyFont[ iIndex ].QueueFade( fElapsedTime, 0, 1 );

					_pickemPrize_CurrentWinningPrize = _pickemPrizeList.GetNext();

					//
					fElapsedTime += MysticalFairySlotEnums.SKY_DELAY_BETWEEN_UNPICKED;
				}
			}

			// Step back one delay so the end sound plays with the last reveal. With four unpicked
			// slots: 4 × 800 − 800 = 2400, and the result is 2400 + 1000 = 3400. With none
			// visible, the sound is queued at fTime − 800 and 200 is returned.
			fElapsedTime -= MysticalFairySlotEnums.SKY_DELAY_BETWEEN_UNPICKED;

			_sprite_Sounds.QueuePlaySound( fElapsedTime, _assetMap_Game.samples_SkyBonusEnd[ _random_SkyBonusEnd.GetNextIndex() ] );

			return fElapsedTime - fTime + MysticalFairySlotEnums.SKY_WAIT_AFTER_LAST_UNPICKED;
		}

		/// <summary>
		/// Fades everything out over SKY_BONUS_INTRO_FADE_OUT_DURATION from fTime and returns that
		/// duration.
		/// </summary>
		public float PlayOutro ( float fTime )
		{
			float fElapsedTime = fTime;

			//
			_moonBonus.ResetFairyIdleAnimation( fTime, MysticalFairySlotEnums.SKY_BONUS_INTRO_FADE_OUT_DURATION );
			_sprite_Intro.QueueFade( fElapsedTime, 1f, 0, MysticalFairySlotEnums.SKY_BONUS_INTRO_FADE_OUT_DURATION );

			// sfx
			_sprite_Sounds.QueueFadeOutSound( fElapsedTime, MysticalFairySlotEnums.SKY_BONUS_INTRO_FADE_OUT_DURATION, _assetMap_Game.sample_sky_music_loop, false );

			// gfx
			_sprite_PickParticle.ClearActionsQueue();
			_sprite_PickParticle.KillParticles();

			for ( int iIndex = 0; iIndex < 5; iIndex ++ )
			{
				// Dimmed unpicked slots fade from 0.6 along with their grey text. The else branch
				// covers the picked slot, whose symbol is already at 0, so only its coloured prize
				// text fades.
				if (_sprites_SkySymbols[ iIndex ].GetFadeLevel() > 0)
				{
					_sprites_SkySymbols[ iIndex ].QueueFade( fElapsedTime, MysticalFairySlotEnums.SKY_UNPICKED_FADE_LEVEL, 0, MysticalFairySlotEnums.SKY_BONUS_INTRO_FADE_OUT_DURATION );

					_sprites_PickGreyFont[ iIndex ].QueueFade( fElapsedTime, 1, 0f, MysticalFairySlotEnums.SKY_BONUS_INTRO_FADE_OUT_DURATION );
				}
				else
				{
					_sprites_PickFont[ iIndex ].QueueFade( fElapsedTime, 1, 0f, MysticalFairySlotEnums.SKY_BONUS_INTRO_FADE_OUT_DURATION );
				}
			}

			return MysticalFairySlotEnums.SKY_BONUS_INTRO_FADE_OUT_DURATION;
		}

		/// <summary>
		/// Returns 0; no pay sequence is animated here.
		/// </summary>
		public float PlayPayAndLeave ( float fTime )
		{
			float fElapsedTime = fTime;

			return fTime - fElapsedTime;
		}

		public void DeInit ()
		{}

		/// <summary>
		/// Returns false for every slot, so a single pick ends the picking.
		/// </summary>
		public bool ShouldPickAgain ( int iWinningID )
		{
			return false;
		}

		/// <summary>
		/// Clears pending actions and hides the intro and all five slots' sprites;
		/// _sprite_PickParticle and _sprite_Sounds are not touched here.
		/// </summary>
		public void ResetGFX ( )
		{
			int iIndex = 0;

			_sprite_Intro.ClearActionsQueue();
			_sprite_Intro.SetFadeLevel( 0f );

			for ( iIndex = 0; iIndex < 5; iIndex ++ )
			{
				_sprites_SkySymbols[ iIndex ].ClearActionsQueue();
				_sprites_SkySymbols[ iIndex ].SetFadeLevel( 0f );

				_sprites_SkySymbolsGlow[ iIndex ].ClearActionsQueue();
				_sprites_SkySymbolsGlow[ iIndex ].SetFadeLevel( 0f );

				_sprites_PickFont[ iIndex ].ClearActionsQueue();
				_sprites_PickFont[ iIndex ].SetFadeLevel( 0f );

				_sprites_PickGreyFont[ iIndex ].ClearActionsQueue();
				_sprites_PickGreyFont[ iIndex ].SetFadeLevel( 0f );

				_sprites_PickIdleParticle[ iIndex ].ClearActionsQueue();
				_sprites_PickIdleParticle[ iIndex ].KillParticles();
			}
		}

		private void ResetSFX ( )
		{}

		public void ResetAssets ()
		{
			ResetGFX();
			ResetSFX();	    
		}

		/// <summary>
		/// Ticks every sprite, including the sound-only one, so the actions queued by the Play
		/// methods advance.
		/// </summary>
		public void Update ()
		{
			int iIndex = 0;

			//
			_sprite_Sounds.Update();

			_sprite_Intro.Update();
			_sprite_PickParticle.Update();

			for ( iIndex = 0; iIndex < 5; iIndex ++ )
			{
				_sprites_SkySymbols[ iIndex ].Update();
				_sprites_SkySymbolsGlow[ iIndex ].Update();
				_sprites_PickFont[ iIndex ].Update();
				_sprites_PickGreyFont[ iIndex ].Update();
				_sprites_PickIdleParticle[ iIndex ].Update();
			}
		}

		/// <summary>
		/// Draw order sets the layering, back to front: the intro clipped to the reel background
		/// rect, then symbols, glows, the pick particle, coloured fonts, grey fonts and idle
		/// particles.
		/// </summary>
		public void Draw ()
		{
			int iIndex = 0;

			DrawUtils.AddClipRect( _assetMap_Game.Coords.GetRect( MysticalFairySlotEnums.COORDS_ReelBkg));
			_sprite_Intro.Draw();
			DrawUtils.RemoveLastClipRectAdded();
			
			// skysymobls under control 
			for ( iIndex = 0; iIndex < 5; iIndex ++ )
			{
				_sprites_SkySymbols[ iIndex ].Draw();
			}
			
			// skysymobls on top of control 
			for ( iIndex = 0; iIndex < 5; iIndex ++ )
			{
				_sprites_SkySymbolsGlow[ iIndex ].Draw();
			}
			
			_sprite_PickParticle.Draw();

			for ( iIndex = 0; iIndex < 5; iIndex ++ )
			{
				_sprites_PickFont[ iIndex ].Draw();
			}

			for ( iIndex = 0; iIndex < 5; iIndex ++ )
			{
				_sprites_PickGreyFont[ iIndex ].Draw();
			}

			for ( iIndex = 0; iIndex < 5; iIndex ++ )
			{
				_sprites_PickIdleParticle[ iIndex ].Draw();
			}
		}

		#endregion
	}
}
