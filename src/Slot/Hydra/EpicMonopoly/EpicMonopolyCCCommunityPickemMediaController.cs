/*
 * Runs the sounds and animations of a three-card pick bonus. The constructor builds, for each
 * card, nested animated compositions whose layers are swapped for the card's own sprites. Each
 * Play method then queues fades, animation starts and sounds at the time the caller passes in, and
 * returns how long that phase takes. Prizes come from a shared list of int pairs, popped in order:
 * index 0 is the value and index 1 is the type. Update and Draw must run every frame to advance
 * and render the sound player and the three top-level compositions of each card.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.EpicMonopoly
{
using UnityEngine;

	/// <summary>
	/// Card index 0 to 2 is shared by every sprite array and by the child index of the button
	/// palette, so card i, its sprites and its button always refer to the same position.
	/// </summary>
	public class EpicMonopolyCCCommunityPickemMediaController: IPickemBonusMediaController
	{

		/// <summary>
		/// The asset maps must be stored before InitPhantomSprites runs, because it reads them. The
		/// wheel multiplier and bet per line scale every prize amount that GetPrizeText formats.
		/// </summary>
		public EpicMonopolyCCCommunityPickemMediaController( EpicMonopolyAssetMap assetMap_Base, EpicMonopolyAroundTheBoardAssetMap assetMap_ATB, HydraPhantomButtonPalette pPalette, PhantomArrayList<int[]>  pList, int iWheelMultiplier, long m_iBetPerLine ) 
		{
			this.assetMap_Base = assetMap_Base;
			this.assetMap_ATB = assetMap_ATB;
			this.pPalette_Buttons = pPalette;
			pList_Prizes = pList;
			this.iWheelMultiplier = iWheelMultiplier;
			this.m_iBetPerLine = m_iBetPerLine;
			
			InitPhantomSprites( );
		}

		/// <summary>
		/// Leaf sprites (card face, prize text, card backs, particle systems) are created before
		/// the compositions that embed them, because ReplaceLayerWithPhantomSprite needs the sprite
		/// to exist. Each composition gets its own Clone of the shared asset, so the three cards
		/// can hold different layer sprites and animate separately. Winner and loser compositions
		/// each put a reveal composition on layer 0 and an idle composition on layer 1.
		/// </summary>
		private void InitPhantomSprites( )
		{
			for( int i = 0; i < 3; ++i )
			{
				this.pSprites_CardAttachToCardRevealWinner[i] = new PhantomSprite();
				this.pSprites_CardAttachToCardRevealWinner[i].CreateFromTileMap( this.assetMap_ATB.pTileMap_CCCommunityCard );
				
				this.pSprites_CardFontAttachToRevealWinner[i] = new PhantomSprite();
				this.pSprites_CardFontAttachToRevealWinner[i].CreateFromText( string.Empty, assetMap_Base.pFont_CCGold );
				// The prize text is fitted to the width of rect 158 and scaled to 0.7, so long
				// amounts shrink instead of spilling off the card.
				this.pSprites_CardFontAttachToRevealWinner[i].SetDrawWithinWidth( assetMap_Base.coords_EpicMonopoly.GetRect( 158 ).w );
				this.pSprites_CardFontAttachToRevealWinner[i].SetScale( 0.7f );
				
				this.pSprites_CardAttachToCardRevealLoser[i] = new PhantomSprite();
				this.pSprites_CardAttachToCardRevealLoser[i].CreateFromTileMap( this.assetMap_ATB.pTileMap_CCCommunityCard );
				
				this.pSprites_CardFontAttachToRevealLoser[i] = new PhantomSprite();
				this.pSprites_CardFontAttachToRevealLoser[i].CreateFromText( string.Empty, assetMap_Base.pFont_CCGrey );
				this.pSprites_CardFontAttachToRevealLoser[i].SetDrawWithinWidth( assetMap_Base.coords_EpicMonopoly.GetRect( 158 ).w );
				this.pSprites_CardFontAttachToRevealLoser[i].SetScale( 0.7f );

				// Each card back needs its own sprite instance, because each one becomes a layer
				// of a different composition (entry, idle winner, idle loser).
				this.pSprites_CardBackAttachToCardEnter[i] = new PhantomSprite();
				this.pSprites_CardBackAttachToCardEnter[i].CreateFromPhantomTexture( this.assetMap_ATB.pTexture_CCCommunityCardBack );

				this.pSprites_CardBackAttachToCardIdleWinner[i] = new PhantomSprite();
				this.pSprites_CardBackAttachToCardIdleWinner[i].CreateFromPhantomTexture( this.assetMap_ATB.pTexture_CCCommunityCardBack );
				
				this.pSprites_CardBackAttachToCardIdleLoser[i] = new PhantomSprite();
				this.pSprites_CardBackAttachToCardIdleLoser[i].CreateFromPhantomTexture( this.assetMap_ATB.pTexture_CCCommunityCardBack );

				this.pSprites_CardHighlightParticleOneAttachToCardIdleWinner[i] = new PhantomSprite();
				// The particle arrays in the asset map are indexed per card, so each needs at
				// least three entries.
				this.pSprites_CardHighlightParticleOneAttachToCardIdleWinner[i].CreateFromParticleSystem( this.assetMap_ATB.pParts_CCChaserLightsOneWinner[i] );
				
				this.pSprites_CardHighlightParticleTwoAttachToCardIdleWinner[i] = new PhantomSprite();
				this.pSprites_CardHighlightParticleTwoAttachToCardIdleWinner[i].CreateFromParticleSystem( this.assetMap_ATB.pParts_CCChaserLightsTwoWinner[i] );
				
				this.pSprites_CardHighlightParticleOneAttachToCardIdleLoser[i] = new PhantomSprite();
				this.pSprites_CardHighlightParticleOneAttachToCardIdleLoser[i].CreateFromParticleSystem( this.assetMap_ATB.pParts_CCChaserLightsOneLoser[i] );
				
				this.pSprites_CardHighlightParticleTwoAttachToCardIdleLoser[i] = new PhantomSprite();
				this.pSprites_CardHighlightParticleTwoAttachToCardIdleLoser[i].CreateFromParticleSystem( this.assetMap_ATB.pParts_CCChaserLightsTwoLoser[i] );
				
				this.pSprites_CardRevealAEAttachToCardWinner[i] = new PhantomSprite();
				// The reveal composition takes the face tile on layer 1 and the prize text on
				// layer 2. PlayShowPicked and PlayShowUnpicked change the tile and the text before
				// the animation starts.
				this.pSprites_CardRevealAEAttachToCardWinner[i].CreateFromAnimatingTileMap( this.assetMap_ATB.aeComp_CCCardReveal.Clone() );
				(this.pSprites_CardRevealAEAttachToCardWinner[i].GetAnimatingTileMap( ) as AnimatingAEComposition).ReplaceLayerWithPhantomSprite( 1, this.pSprites_CardAttachToCardRevealWinner[i], false );
				(this.pSprites_CardRevealAEAttachToCardWinner[i].GetAnimatingTileMap( ) as AnimatingAEComposition).ReplaceLayerWithPhantomSprite( 2, this.pSprites_CardFontAttachToRevealWinner[i], false );
				
				this.pSprites_CardRevealAEAttachToCardLoser[i] = new PhantomSprite();
				this.pSprites_CardRevealAEAttachToCardLoser[i].CreateFromAnimatingTileMap( this.assetMap_ATB.aeComp_CCCardReveal.Clone() );
				(this.pSprites_CardRevealAEAttachToCardLoser[i].GetAnimatingTileMap( ) as AnimatingAEComposition).ReplaceLayerWithPhantomSprite( 1, this.pSprites_CardAttachToCardRevealLoser[i], false );
				(this.pSprites_CardRevealAEAttachToCardLoser[i].GetAnimatingTileMap( ) as AnimatingAEComposition).ReplaceLayerWithPhantomSprite( 2, this.pSprites_CardFontAttachToRevealLoser[i], false );
				
				// The idle composition puts the card back on layer 1 and the two chaser-light
				// particle systems on layers 2 and 3.
				this.pSprites_CardIdleAEAttachToCardWinner[i] = new PhantomSprite();
				this.pSprites_CardIdleAEAttachToCardWinner[i].CreateFromAnimatingTileMap( this.assetMap_ATB.aeComp_CCCardIdle.Clone() );
				(this.pSprites_CardIdleAEAttachToCardWinner[i].GetAnimatingTileMap( ) as AnimatingAEComposition).ReplaceLayerWithPhantomSprite( 1, this.pSprites_CardBackAttachToCardIdleWinner[i], false );
				(this.pSprites_CardIdleAEAttachToCardWinner[i].GetAnimatingTileMap( ) as AnimatingAEComposition).ReplaceLayerWithPhantomSprite( 2, this.pSprites_CardHighlightParticleOneAttachToCardIdleWinner[i], false );
				(this.pSprites_CardIdleAEAttachToCardWinner[i].GetAnimatingTileMap( ) as AnimatingAEComposition).ReplaceLayerWithPhantomSprite( 3, this.pSprites_CardHighlightParticleTwoAttachToCardIdleWinner[i], false );
				
				this.pSprites_CardIdleAEAttachToCardLoser[i] = new PhantomSprite();
				this.pSprites_CardIdleAEAttachToCardLoser[i].CreateFromAnimatingTileMap( this.assetMap_ATB.aeComp_CCCardIdle.Clone() );
				(this.pSprites_CardIdleAEAttachToCardLoser[i].GetAnimatingTileMap( ) as AnimatingAEComposition).ReplaceLayerWithPhantomSprite( 1, this.pSprites_CardBackAttachToCardIdleLoser[i], false );
				(this.pSprites_CardIdleAEAttachToCardLoser[i].GetAnimatingTileMap( ) as AnimatingAEComposition).ReplaceLayerWithPhantomSprite( 2, this.pSprites_CardHighlightParticleOneAttachToCardIdleLoser[i], false );
				(this.pSprites_CardIdleAEAttachToCardLoser[i].GetAnimatingTileMap( ) as AnimatingAEComposition).ReplaceLayerWithPhantomSprite( 3, this.pSprites_CardHighlightParticleTwoAttachToCardIdleLoser[i], false );

				this.pSprites_CardEnterAE[i] = new PhantomSprite();
				this.pSprites_CardEnterAE[i].CreateFromAnimatingTileMap( this.assetMap_ATB.aeComp_CCCardEnter.Clone() );
				// Every top-level composition starts fully faded out. The entry, loser and winner
				// compositions of one card share the midpoint of rect 155+i (155, 156 and 157 for
				// cards 0 to 2), so switching between them by fade looks like one card changing
				// state.
				this.pSprites_CardEnterAE[i].SetFadeLevel( 0.0f );
				this.pSprites_CardEnterAE[i].SetMidPosition( assetMap_Base.coords_EpicMonopoly.GetMidPoint( 155 + i ) );
				(this.pSprites_CardEnterAE[i].GetAnimatingTileMap( ) as AnimatingAEComposition).ReplaceLayerWithPhantomSprite( 1, this.pSprites_CardBackAttachToCardEnter[i], false );
								
				this.pSprites_CardLoserAE[i] = new PhantomSprite();
				this.pSprites_CardLoserAE[i].CreateFromAnimatingTileMap( this.assetMap_ATB.aeComp_CCCardLoser.Clone() );
				this.pSprites_CardLoserAE[i].SetFadeLevel( 0.0f );
				this.pSprites_CardLoserAE[i].SetMidPosition( assetMap_Base.coords_EpicMonopoly.GetMidPoint( 155 + i ) );
				(this.pSprites_CardLoserAE[i].GetAnimatingTileMap( ) as AnimatingAEComposition).ReplaceLayerWithPhantomSprite( 1, this.pSprites_CardIdleAEAttachToCardLoser[i], false );
				(this.pSprites_CardLoserAE[i].GetAnimatingTileMap( ) as AnimatingAEComposition).ReplaceLayerWithPhantomSprite( 0, this.pSprites_CardRevealAEAttachToCardLoser[i], false );

				this.pSprites_CardWinnerAE[i] = new PhantomSprite();
				this.pSprites_CardWinnerAE[i].CreateFromAnimatingTileMap( this.assetMap_ATB.aeComp_CCCardWinner.Clone() );
				this.pSprites_CardWinnerAE[i].SetFadeLevel( 0.0f );
				this.pSprites_CardWinnerAE[i].SetMidPosition( assetMap_Base.coords_EpicMonopoly.GetMidPoint( 155 + i ) );
				(this.pSprites_CardWinnerAE[i].GetAnimatingTileMap( ) as AnimatingAEComposition).ReplaceLayerWithPhantomSprite( 1, this.pSprites_CardIdleAEAttachToCardWinner[i], false );
				(this.pSprites_CardWinnerAE[i].GetAnimatingTileMap( ) as AnimatingAEComposition).ReplaceLayerWithPhantomSprite( 0, this.pSprites_CardRevealAEAttachToCardWinner[i], false );
			}
		}

		/// <summary>
		/// Winner tiles are 0 to 2 and loser tiles 3 to 5; type 0 adds 0, type -3 adds 1 and type
		/// -1 adds 2. For example, a losing card of type -1 gives 3 + 2 = 5. Any other type returns
		/// the base tile, 0 or 3.
		/// </summary>
		private int GetTileToDisplay( int iPrizeType, int iPrizeValue, bool bIsWinning )
		{
			int iTile = bIsWinning ? 0 : 3;
	
			if( iPrizeType == 0 )
			{
				iTile += 0;
			}
			else if( iPrizeType == -3 )
			{
				iTile += 1;
			}
			else if( iPrizeType == -1 )
			{
				iTile += 2;
			}

			return iTile;
		}

		/// <summary>
		/// The three recognised types format the same amount in pennies: value × wheel multiplier ×
		/// bet per line. For example, value 5, multiplier 2 and bet 25 give 250 pennies. Any other
		/// type returns an empty string, so its card shows no text.
		/// </summary>
		private string GetPrizeText( int iPrizeType, int iPrizeValue )
		{
			string prizetext = string.Empty;

			if( iPrizeType == -3 )
			{
				prizetext = HydraUtil.GetMoneyStringFromPennies( iPrizeValue * this.iWheelMultiplier * this.m_iBetPerLine, true, this.m_iBetPerLine >= 100, true, 1 );
			}
			else if( iPrizeType == 0 )
			{
				prizetext = HydraUtil.GetMoneyStringFromPennies( iPrizeValue * this.iWheelMultiplier * this.m_iBetPerLine, true, this.m_iBetPerLine >= 100, true, 1 );
			}
			else if( iPrizeType == -1 )
			{
				prizetext = HydraUtil.GetMoneyStringFromPennies( iPrizeValue * this.iWheelMultiplier * this.m_iBetPerLine, true, this.m_iBetPerLine >= 100, true, 1 );
			}

			return prizetext;
		}
		
		/// <summary>
		/// Returns the extra voice sample for type -1 or -3, and null for any other type.
		/// </summary>
		private RENNOTIA.Foundation.PhantomSample GetWinningSample( int iPrizeType, int iPrizeValue )
		{
			RENNOTIA.Foundation.PhantomSample sample = null;

			if( iPrizeType == -1 )
			{
				sample = this.assetMap_ATB.pSample_en_US_ATB_WonAllCards1;
			}
			else if( iPrizeType == -3 )
			{
				sample = this.assetMap_ATB.pSample_en_US_ATB_ExtraRoll1;
			}

			return sample;
		}
		
		public void Update( )
		{
			// The sound player is never drawn; updating it is what fires the sounds queued by
			// PlayShowPicked.
			pSprite_SoundPlayer.Update();

			for( int i = 0 ; i < 3; ++i )
			{
				pSprites_CardEnterAE[i].Update();
				pSprites_CardLoserAE[i].Update();
				pSprites_CardWinnerAE[i].Update();
			}
		}

		/// <summary>
		/// All three compositions of each card are drawn every frame; which one is seen depends
		/// only on the fade levels queued by the Play methods.
		/// </summary>
		public void Draw( )
		{
			for( int i = 0 ; i < 3; ++i )
			{
				pSprites_CardEnterAE[i].Draw();
				pSprites_CardLoserAE[i].Draw();
				pSprites_CardWinnerAE[i].Draw();
			}
		}
		
		/// <summary>
		/// Does nothing; the sprites keep their state until DeInit.
		/// </summary>
		public void ResetGFX() {}
		
		public float PlayIntro(float fTime)
		{
			float fStart = fTime;

			for( int i = 0 ; i < pSprites_CardEnterAE.Length; ++i )
			{
				pSprites_CardEnterAE[i].QueueFade( fTime, 1.0f, 1.0f, 0.0f );   // fade on entry incase eae
				pSprites_CardEnterAE[i].QueueStartAnimation( fTime );
			}

			// The length is taken from card 0 only, since all three entry compositions are clones
			// of one asset.
			fTime += pSprites_CardEnterAE[0].GetAnimatingTileMap( ).GetAnimationDuration( );  // time to finish entry animations
			
			return fTime - fStart;
		}
		
		/// <summary>
		/// Everything is queued at the same fTime and fTime is never advanced, so this phase
		/// reports zero duration. The entry composition is hidden and the winner composition shown,
		/// and the idle loops and particles of both winner and loser start so either state is
		/// already running when revealed.
		/// </summary>
		public float PlayActivateButtons(float fTime)
		{
			float fStart = fTime;
				
				for( int i = 0 ; i < pSprites_CardEnterAE.Length; ++i )
				{
					this.pSprites_CardEnterAE[i].QueueFade( fTime, 0.0f, 0.0f, 0.0f );    
					this.pSprites_CardWinnerAE[i].QueueFade( fTime, 1.0f, 1.0f, 0.0f );    
					
					this.pSprites_CardIdleAEAttachToCardWinner[i].QueueStartAnimation( fTime );
					this.pSprites_CardHighlightParticleOneAttachToCardIdleWinner[i].QueueStartAnimation( fTime );
					this.pSprites_CardHighlightParticleTwoAttachToCardIdleWinner[i].QueueStartAnimation( fTime );

					this.pSprites_CardIdleAEAttachToCardLoser[i].QueueStartAnimation( fTime );
					this.pSprites_CardHighlightParticleOneAttachToCardIdleLoser[i].QueueStartAnimation( fTime );
					this.pSprites_CardHighlightParticleTwoAttachToCardIdleLoser[i].QueueStartAnimation( fTime );
					
				}

				// The appear sound plays immediately on the call, not at the queued fTime.
				assetMap_ATB.pSample_ATBChanceCCCardAppear.Play( );
			
			return fTime - fStart;
		}

		/// <summary>
		/// Each call pops one prize from the shared list. The text and tile are set before the
		/// queued start time so the reveal shows the right prize. Time advances by the reveal
		/// sound, plus the extra sample for any nonzero type.
		/// </summary>
		public float PlayShowPicked(float fTime, int iWinningID)
		{
			float fStart = fTime;

			// The popped array is also kept in iWinningPrizeArray, so after a type -1 win the
			// field holds the last card revealed.
			this.iWinningPrizeArray = this.pList_Prizes.PopFront();
			int iType  = this.iWinningPrizeArray[1];
			int iValue = this.iWinningPrizeArray[0];

			pSprite_SoundPlayer.QueuePlaySound( fTime, this.assetMap_ATB.pSample_ATBChanceCCCardPickReveal, false );

			this.pSprites_CardWinnerAE[iWinningID].QueueFade( fTime, 1.0f, 1.0f, 0.0f );
			this.pSprites_CardWinnerAE[iWinningID].QueueStartAnimation( fTime );
			
			this.pSprites_CardFontAttachToRevealWinner[iWinningID].SetText( GetPrizeText( iType, iValue ) );
			this.pSprites_CardAttachToCardRevealWinner[iWinningID].SetCurrentTile( GetTileToDisplay(  iType, iValue, true  ) );

			fTime += this.assetMap_ATB.pSample_ATBChanceCCCardPickReveal.GetSampleLength( );

			if( iType != 0 )
			{	
				RENNOTIA.Foundation.PhantomSample sample = GetWinningSample( iType, iValue );

				pSprite_SoundPlayer.QueuePlaySound( fTime, sample, false );
				fTime += sample.GetSampleLength();
			}

			// Type -1 reveals every other card as a winner, one after another, each through a
			// recursive call that pops its own prize. For example, picking card 1 pops card 1's
			// prize and then those of cards 0 and 2, and the returned time covers all three
			// reveals.
			if( iType == -1 )
			{
				for( int i= 0 ; i < pSprites_CardWinnerAE.Length; ++i )
				{
					if( i != iWinningID )
					{
						// Turning the button off also keeps PlayShowUnpicked from revealing this
						// card again as a loser.
						pPalette_Buttons.SetChildActive( i, false ); // stop any input
						fTime += PlayShowPicked( fTime, i );
					}
				}
			}
			
			return fTime - fStart;
		
		}
		
		/// <summary>
		/// Every card whose palette child is still active pops the next prize and plays the loser
		/// composition, including the picked card if its child was never turned off. fTime is reset
		/// to fStart + timegap for each such card, so all losers start together rather than one
		/// after another.
		/// </summary>
		public float PlayShowUnpicked(float fTime)
		{
			float fStart = fTime;
			float timegap = 1000.0f;
                                                  
			for( int i = 0 ; i < 3; ++i )
			{
				if( pPalette_Buttons.GetChildActive( i ) )
				{
					fTime = fStart + timegap  ;
					int[] iPrize = this.pList_Prizes.PopFront();
					int iType = iPrize[1];
					int iValue = iPrize[0];
					pSprites_CardFontAttachToRevealLoser[i].SetText( GetPrizeText( iType, iValue ) );
					pSprites_CardAttachToCardRevealLoser[i].SetCurrentTile( GetTileToDisplay( iType, iValue, false  ) );
			
					this.pSprites_CardWinnerAE[i].QueueFade( fTime, 0.0f, 0.0f, 0.0f );
					this.pSprites_CardLoserAE[i].QueueFade( fTime, 1.0f, 1.0f, 0.0f );
					this.pSprites_CardLoserAE[i].QueueStartAnimation( fTime );
					fTime += pSprites_CardLoserAE[i].GetAnimatingTileMap( ).GetAnimationDuration( ) ;
				}
			}
			 
			// For example, with a loser animation of length D and at least one active card, the
			// result is 1000 + D + 2000 = 3000 + D. With no active cards it is 2000.
			fTime += timegap * 2;
			
			return fTime - fStart;
		}
		
		/// <summary>
		/// Queues nothing and reports zero duration.
		/// </summary>
		public float PlayOutro(float fTime)
		{
			float fStart = fTime;

			return fTime - fStart;
		}
		
		/// <summary>
		/// Queues nothing and reports zero duration.
		/// </summary>
		public float PlayPayAndLeave( float fTime )
		{
			return 0.0f;
		}

		/// <summary>
		/// Calls nullPointers on the sound player and on every sprite that InitPhantomSprites
		/// created, all 18 arrays for each of the three cards.
		/// </summary>
		public void DeInit( )
		{
			pSprite_SoundPlayer.nullPointers();

			
			for( int i = 0 ; i < 3; ++i )
			{
			
				this.pSprites_CardAttachToCardRevealWinner[i].nullPointers();
				this.pSprites_CardFontAttachToRevealWinner[i].nullPointers();
			
				this.pSprites_CardAttachToCardRevealLoser[i].nullPointers();
				this.pSprites_CardFontAttachToRevealLoser[i].nullPointers();
			
				this.pSprites_CardBackAttachToCardEnter[i].nullPointers();
				this.pSprites_CardBackAttachToCardIdleWinner[i].nullPointers();
				this.pSprites_CardBackAttachToCardIdleLoser[i].nullPointers();
	
				this.pSprites_CardHighlightParticleOneAttachToCardIdleWinner[i].nullPointers();
				this.pSprites_CardHighlightParticleTwoAttachToCardIdleWinner[i].nullPointers();
				this.pSprites_CardHighlightParticleOneAttachToCardIdleLoser[i].nullPointers();
				this.pSprites_CardHighlightParticleTwoAttachToCardIdleLoser[i].nullPointers();
			

				this.pSprites_CardRevealAEAttachToCardWinner[i].nullPointers();
				this.pSprites_CardRevealAEAttachToCardLoser[i].nullPointers();

				this.pSprites_CardIdleAEAttachToCardWinner[i].nullPointers();
				this.pSprites_CardIdleAEAttachToCardLoser[i].nullPointers();

				this.pSprites_CardEnterAE[i].nullPointers();
				this.pSprites_CardLoserAE[i].nullPointers();
				this.pSprites_CardWinnerAE[i].nullPointers();
			}
		}

		/// <summary>
		/// Always false, so the bonus allows a single pick per round.
		/// </summary>
		public bool ShouldPickAgain( int iWinningID ){ return false; }

		private HydraPhantomButtonPalette pPalette_Buttons;
		private EpicMonopolyAssetMap assetMap_Base;
		private EpicMonopolyAroundTheBoardAssetMap assetMap_ATB;
		
		/// <summary>
		/// Last prize pair popped by PlayShowPicked, with the value at index 0 and the type at
		/// index 1.
		/// </summary>
		private int[] iWinningPrizeArray;
		
		/// <summary>
		/// Default of 1 is replaced by the constructor argument.
		/// </summary>
		private long m_iBetPerLine  = 1;

		private int iWheelMultiplier = 1;

		/// <summary>
		/// This empty list is replaced by the list passed to the constructor; every PopFront in the
		/// Play methods draws from that list.
		/// </summary>
		private PhantomArrayList<int[]> pList_Prizes = new PhantomArrayList<int[]>();

		/// <summary>
		/// Built from no asset; it is used only to schedule sounds at future times.
		/// </summary>
		private PhantomSprite pSprite_SoundPlayer = new PhantomSprite( ); 

		/// <summary>
		/// Card face sprites whose tile is chosen by GetTileToDisplay; they become layer 1 of the
		/// winner reveal composition.
		/// </summary>
		private PhantomSprite[] pSprites_CardAttachToCardRevealWinner = new PhantomSprite[3];

		private PhantomSprite[] pSprites_CardFontAttachToRevealWinner = new PhantomSprite[3];

		private PhantomSprite[] pSprites_CardAttachToCardRevealLoser = new PhantomSprite[3];

		private PhantomSprite[] pSprites_CardFontAttachToRevealLoser = new PhantomSprite[3];

		private PhantomSprite[] pSprites_CardBackAttachToCardEnter = new PhantomSprite[3];

		private PhantomSprite[] pSprites_CardBackAttachToCardIdleWinner = new PhantomSprite[3];

		private PhantomSprite[] pSprites_CardBackAttachToCardIdleLoser = new PhantomSprite[3];

		private PhantomSprite[] pSprites_CardHighlightParticleOneAttachToCardIdleWinner = new PhantomSprite[3];

		private PhantomSprite[] pSprites_CardHighlightParticleTwoAttachToCardIdleWinner = new PhantomSprite[3];

		private PhantomSprite[] pSprites_CardHighlightParticleOneAttachToCardIdleLoser = new PhantomSprite[3];

		private PhantomSprite[] pSprites_CardHighlightParticleTwoAttachToCardIdleLoser = new PhantomSprite[3];
		
		
		/// <summary>
		/// Reveal compositions: layer 1 holds the face tile and layer 2 the prize text.
		/// </summary>
		private PhantomSprite[] pSprites_CardRevealAEAttachToCardWinner = new PhantomSprite[3];

		/// <summary>
		/// Idle compositions: the card back plus two chaser-light particle systems.
		/// </summary>
		private PhantomSprite[] pSprites_CardIdleAEAttachToCardWinner = new PhantomSprite[3];

		private PhantomSprite[] pSprites_CardRevealAEAttachToCardLoser = new PhantomSprite[3];

		private PhantomSprite[] pSprites_CardIdleAEAttachToCardLoser = new PhantomSprite[3];
		
		/// <summary>
		/// Top-level entry compositions, faded in by PlayIntro and out by PlayActivateButtons.
		/// </summary>
		private PhantomSprite[] pSprites_CardEnterAE = new PhantomSprite[3];

		/// <summary>
		/// Top-level loser compositions, shown only by PlayShowUnpicked.
		/// </summary>
		private PhantomSprite[] pSprites_CardLoserAE = new PhantomSprite[3];

		/// <summary>
		/// Top-level winner compositions, shown by PlayActivateButtons and started by
		/// PlayShowPicked.
		/// </summary>
		private PhantomSprite[] pSprites_CardWinnerAE = new PhantomSprite[3];

		
		
	}
}
