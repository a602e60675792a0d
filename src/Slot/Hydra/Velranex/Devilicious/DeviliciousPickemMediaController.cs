/*
 * Drives the visuals and sound of the free-spin pick bonus: one animated tile and one particle
 * sprite per button, an intro banner, a shared flip animation and a pick sound. Prizes come from a
 * shuffled list built by the math model at construction. They are handed out in list order,
 * whichever tile is touched. Each Play method queues its work at the time it is given and returns
 * how long that work runs, so calls can be chained. Picking continues until one prize value has
 * been revealed three times.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.Devilicious
{
	public class DeviliciousPickemMediaController : IPickemBonusMediaController
	{
		private HydraPhantomButtonPalette _buttonPalette_Buttons;
		private PhantomPickemPrizeList _pickemPrizeList;
		private PhantomSample _sample_TilePicked;

		private PhantomSprite[] _sprites_Tiles;
		private PhantomSprite _sprite_Intro;
		private PhantomSprite _sprite_TileFlip;
		private PhantomSprite[] _sprites_ParticleEffects;
		private PhantomSprite _sprite_TileBackground;
		private PhantomSprite _sprite_SoundController;

		private PhantomColor _pColor_White = new PhantomColor( 1.0f, 1.0f, 1.0f, 1.0f );
		private PhantomColor _pColor_DarkGray = new PhantomColor( 0.5f, 0.5f, 0.5f, 1.0f );

		private global::PhantomPickemPrize _pickemPrize_Current;
		/// <summary>
		/// Reveal count per prize value, sized to the tile fade layer list, so a prize value
		/// indexes both.
		/// </summary>
		private int[] _iRevealedPrizes;

		/// <summary>
		/// At -1 the cheat is off; any other value makes every reveal search the list for that
		/// prize value.
		/// </summary>
		private int _iCheatPrizeValue = -1;

		public DeviliciousPickemMediaController( DeviliciousAssetMap assetMap, DeviliciousMathModel mathModel, HydraPhantomButtonPalette buttonPalette )
		{
			// The prize list stays the same for the life of this controller.
			_pickemPrizeList = mathModel.GetFSPickField();
			_buttonPalette_Buttons = buttonPalette;

			_sprite_SoundController = new PhantomSprite();
			// One tile and one particle sprite per button, so a button index is also a tile index.
			_sprites_Tiles = new PhantomSprite[buttonPalette.GetNumberOfChildren()];
			_sprites_ParticleEffects = new PhantomSprite[buttonPalette.GetNumberOfChildren()];
			_iRevealedPrizes = new int[ DeviliciousSlotEnums.LAYERS_Bonus_TileFade.Length ];

			InitPhantomSprites( assetMap );
		}

		public void DeInit()
		{
			for( int i = 0; i < _sprites_Tiles.Length; ++i )
			{
				_sprites_Tiles[i].nullPointers();
				_sprites_ParticleEffects[i].nullPointers();
			}
			_sprite_Intro.nullPointers();
			_sprite_Intro = null;
			_sprite_TileFlip.nullPointers();
			_sprite_TileFlip = null;
			_sprites_ParticleEffects = null;
			_sprite_TileBackground.nullPointers();
			_sprite_TileBackground = null;
			_sprite_SoundController.nullPointers();
			_sprites_Tiles = null;
		}

		public void Destroy()
		{
			DeInit();
		}

		private void InitPhantomSprites( DeviliciousAssetMap assetMap )
		{
			// Template composition that every tile clones, so each tile can animate and swap
			// layers on its own.
			PhantomSprite placeholderBonusSprite = assetMap.CreateSprite( assetMap.string_Bonus_FadeTiles, 0, new PhantomPoint() );
			_sprite_Intro = assetMap.CreateSprite( assetMap.string_Bonus_SelectTiles, 0, assetMap.Coords.GetMidPoint( 1 ) );
			// Kept hidden and at zero scale until PlayIntro grows it in.
			_sprite_Intro.SetScale( 0.0f );
			_sprite_Intro.SetFadeLevel( 1.0f );
			_sprite_Intro.SetVisible( false );
			_sprite_TileFlip = assetMap.CreateSprite( assetMap.string_Bonus_FlipTile, 0 );
			_sprite_TileBackground = assetMap.CreateSprite( assetMap.string_BonusTile, 2 );
			_sprite_TileFlip.SetVisible( false );
			_sample_TilePicked = assetMap.sample_pick;

			PhantomPoint reelMidpoint;

			for( int i = 0; i < _sprites_Tiles.Length; i++ )
			{
				reelMidpoint = assetMap.Coords.GetMidPoint( DeviliciousSlotEnums._iReelRectCoordIDs[i] );
				// Each tile sits at the midpoint of the reel rectangle listed for its index in
				// _iReelRectCoordIDs.
				_sprites_Tiles[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite( ( placeholderBonusSprite.GetAEComp().Clone() as AnimatingAEComposition ), reelMidpoint, 1.0f );
				_sprites_ParticleEffects[i] = assetMap.CreateSprite( assetMap.string_Bonus_FadeTilesATTACH, 1, reelMidpoint );
				// Layer 5 of the tile's composition becomes its particle sprite, so the particles
				// move with the tile.
				_sprites_Tiles[i].GetAEComp().ReplaceLayerWithPhantomSprite( 5, _sprites_ParticleEffects[i] );
				_sprites_Tiles[i].SetMidPosition( assetMap.Coords.GetMidPoint( DeviliciousSlotEnums._iReelRectCoordIDs[i] ) );
			}
		}

		public global::PhantomPickemPrize AwardedPrize()
		{
			return _pickemPrize_Current;
		}

		public void PostDraw()
		{
			// The intro banner is drawn only here, not in Draw.
			_sprite_Intro.Draw();
		}
		public void Update()
		{
			_sprite_Intro.Update();
			_sprite_TileFlip.Update();
			_sprite_SoundController.Update();
			for( int i = 0; i < _sprites_Tiles.Length; ++i )
			{
				_sprites_ParticleEffects[i].Update();
				_sprites_Tiles[i].Update();
			}
		}

		public void Draw()
		{
			for( int i = 0; i < _sprites_Tiles.Length; ++i )
			{
				_sprites_Tiles[i].Draw();
				_sprites_ParticleEffects[i].Draw();

				// A single flip sprite serves every tile: it is moved to each tile's midpoint and
				// drawn again there.
				if( _sprite_TileFlip.GetVisible() )
				{
					_sprite_TileFlip.SetMidPosition( _sprites_Tiles[i].GetMidPosition() );
					_sprite_TileFlip.Draw();
				}
			}
		}

		public void ResetGFX()
		{
		}

		public float PlayIntro( float fTime )
		{
			float fDuration = _sprite_Intro.GetAnimatingTileMap().GetAnimationDuration();
			_sprite_Intro.SetVisible( true );
			// Scales the banner from 0 to 1 over the length of its own animation, then starts that
			// animation once the scale-up ends.
			_sprite_Intro.QueueScale( fTime, 0.0f, 1.0f, fDuration );
			_sprite_Intro.QueueStartAnimation( fTime + fDuration );
			return fDuration;
		}

		public float PlayShowPicked( float fTime, int iWinningID )
		{
			if( _sprite_Intro.GetVisible() )
			{
				// Fades the intro banner out if it is still showing when the first pick is
				// revealed.
				_sprite_Intro.QueueFade( fTime, 0.0f, 500.0f );
			}
			return RevealCard( iWinningID, fTime, false );
		}

		public float PlayShowUnpicked( float fTime )
		{
			float fDelay = 3000.0f;
			// Each button still active after picking gets a greyed reveal, and the fixed 3000
			// delay is returned however many there are.
			for( int i = 0; i < _buttonPalette_Buttons.GetNumberOfChildren(); i++ )
			{
				if( _buttonPalette_Buttons.GetChildActive( i ) )
				{
					RevealCard( i, fTime, true );
				}
			}
			return fDelay;
		}

		public float PlayActivateButtons( float fTime )
		{
			return 0.0f;
		}

		public float PlayOutro( float fTime )
		{
			float fStartTime = fTime;
			// Returns only the flip animation's duration, measured from fTime.
			_sprite_TileFlip.SetVisible( true );
			_sprite_TileFlip.QueueStartAnimation( fTime );
			fTime += _sprite_TileFlip.GetAEComp().GetAnimationDuration();
			return fTime - fStartTime;
		}

		public float PlayPayAndLeave( float fTime )
		{
			return 0.0f;
		}

		/// <summary>
		/// Picking ends once any prize value has been revealed three times; iWinningID is not used.
		/// </summary>
		public bool ShouldPickAgain( int iWinningID )
		{
			int i = 0;
			for( i = 0; i < _iRevealedPrizes.Length; i++ )
			{
				if( _iRevealedPrizes[i] >= 3 )
				{
					return false;
				}
			}
			return true;
		}

		private float RevealCard( int iCardID, float fTime, bool bIsGreyedOut )
		{
			// Every reveal uses up the next list entry, so greyed reveals show the prizes that
			// would have come next.
			global::PhantomPickemPrize prize = _pickemPrizeList.GetNext();

			// allow previous cheat settings to support debug display
			if( _iCheatPrizeValue >= 0 )
			{
				// Rewinds the list and walks it to the first entry carrying the cheat value, so
				// that value is shown whatever the shuffle order.
				_pickemPrizeList.Reset();
				while( prize.iPrizeValue != _iCheatPrizeValue )
				{
					prize = _pickemPrizeList.GetNext();
				}
			}

			AnimatingAEComposition animCmp = _sprites_Tiles[iCardID].GetAEComp();

			if( bIsGreyedOut )
			{
				float fShiftDuration = 500.0f;
				// place sprite at the last frame to play on the sequence 
				_sprites_Tiles[iCardID].SetCurrentTile( _sprites_Tiles[iCardID].GetLastFrameToPlay() );
				//enable the appropriate layer for the prize 
				animCmp.SetLayerDisabled( DeviliciousSlotEnums.LAYERS_Bonus_TileFade[prize.iPrizeValue], false );
				animCmp.ReplaceLayerWithPhantomSprite( 3, _sprite_TileBackground, false );
				_sprites_Tiles[iCardID].QueueColorShift( fTime, _pColor_White, _pColor_DarkGray, fShiftDuration );
				return fShiftDuration;
			}
			else
			{
				//queue the tile sprite for animation start
				_sprites_Tiles[iCardID].QueueStartAnimation( fTime );

				//enable the appropriate layer for the prize 
				animCmp.SetLayerDisabled( DeviliciousSlotEnums.LAYERS_Bonus_TileFade[prize.iPrizeValue], false );

				// Play the particles during the show of the symbols
				_sprites_ParticleEffects[iCardID].QueueStartAnimation( fTime );

				// Only picked reveals count toward the three-of-a-kind stop and become the prize
				// that AwardedPrize returns.
				_iRevealedPrizes[prize.iPrizeValue]++;
				_pickemPrize_Current = prize;

				// The sound is queued at the current time rather than at fTime.
				_sprite_SoundController.QueuePlaySound( HydraTime.Time, _sample_TilePicked );

				return animCmp.GetAnimationDuration();
			}
		}

		public void CheatSetPrizeValue( int iCheatPrizeValue )
		{
			// Stays in effect for every later reveal until set back to a negative value.
			_iCheatPrizeValue = iCheatPrizeValue;
		}
	}
}
