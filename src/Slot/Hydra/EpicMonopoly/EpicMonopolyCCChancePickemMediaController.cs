/*
 * Presents a three-card chance pick: cards enter, idle, one is revealed as picked, then the rest
 * are revealed. The constructor builds a sprite tree for each card. Card faces, prize text, card
 * backs and particle systems are placed into layers of cloned reveal and idle compositions, and
 * those are placed into enter, winner and loser compositions at coordinate midpoints 155 to 157.
 * Each Play method queues fades, animation starts and sounds at the given time and returns the
 * time span it used. Prize entries are popped from the front of a shared list, so PlayShowPicked
 * must run before PlayShowUnpicked to give the picked card the first entry.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.EpicMonopoly
{
	public class EpicMonopolyCCChancePickemMediaController : IPickemBonusMediaController
	{
		/// <summary>
		/// Read only in PlayShowUnpicked, where GetChildActive(i) decides which card positions get
		/// a loser reveal.
		/// </summary>
		private HydraPhantomButtonPalette pPalette_Buttons = null;
		private EpicMonopolyAssetMap assetMap_Base = null;
		private EpicMonopolyAroundTheBoardAssetMap assetMap_ATB = null;
		
		// Prize arrays
		private PhantomArrayList<int[]> pList_Prizes = new PhantomArrayList<int[]>();
		/// <summary>
		/// Set by PlayShowPicked to the entry popped for the picked card. Index 0 holds the prize
		/// value and index 1 holds the prize type.
		/// </summary>
		int[] iWinningPrizeArray = null;
		
		/// <summary>
		/// A sprite with no visuals that serves as a timeline for queued sounds. It is updated in
		/// Update but never drawn.
		/// </summary>
		private PhantomSprite pSprite_SoundPlayer = new PhantomSprite();
		/// <summary>
		/// Every array below is indexed by card position 0 to 2. The face and text sprites become
		/// layers 1 and 2 of a reveal composition. The back and two particle sprites become layers
		/// 1 to 3 of an idle composition. Idle and reveal then fill layers 1 and 0 of the winner or
		/// loser composition.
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

		private PhantomSprite[] pSprites_CardRevealAEAttachToCardWinner = new PhantomSprite[3];
		private PhantomSprite[] pSprites_CardIdleAEAttachToCardWinner = new PhantomSprite[3];
		private PhantomSprite[] pSprites_CardRevealAEAttachToCardLoser = new PhantomSprite[3];
		private PhantomSprite[] pSprites_CardIdleAEAttachToCardLoser = new PhantomSprite[3];
		
		/// <summary>
		/// These three top-level arrays are the only sprites that Update and Draw handle directly.
		/// Each starts at fade level 0.
		/// </summary>
		private PhantomSprite[] pSprites_CardEnterAE = new PhantomSprite[3];
		private PhantomSprite[] pSprites_CardLoserAE = new PhantomSprite[3];
		private PhantomSprite[] pSprites_CardWinnerAE = new PhantomSprite[3];
		/// <summary>
		/// Both values scale prize amounts in GetPrizeText. The defaults of 1 are replaced in the
		/// constructor.
		/// </summary>
		private long m_iBetPerLine = 1;
		private int iWheelMultiplier = 1;
		
		/// <summary>
		/// pList is stored by reference, so the list created by the field initializer is dropped.
		/// Every PopFront here removes entries from the caller's list.
		/// </summary>
		public EpicMonopolyCCChancePickemMediaController( EpicMonopolyAssetMap assetMap_Base,
		                                                 EpicMonopolyAroundTheBoardAssetMap assetMap_ATB,
														 HydraPhantomButtonPalette pPalette, 
														 PhantomArrayList<int[]> pList, 
														 int iWheelMultiplier, 
														 long m_iBetPerLine )
		{
			this.assetMap_Base = assetMap_Base;
			this.assetMap_ATB = assetMap_ATB;
			this.pPalette_Buttons = pPalette;
			this.pList_Prizes = pList;
			this.iWheelMultiplier = iWheelMultiplier;
			this.m_iBetPerLine = m_iBetPerLine;
			// Must run after the asset maps are assigned, because it reads textures, tile maps,
			// particles and compositions from both maps.
			InitPhantomSprites();
		}
		
		private void InitPhantomSprites()
		{
			int iCounter = 0;

			for( iCounter = 0; iCounter < 3; iCounter++ )
			{
				pSprites_CardAttachToCardRevealWinner[iCounter] = new PhantomSprite();
				// Winner and loser faces are separate sprites built from the same tile map, so a
				// card can show a different tile in each state.
				pSprites_CardAttachToCardRevealWinner[iCounter].CreateFromTileMap( assetMap_ATB.pTileMap_CCChanceCard );
				
				pSprites_CardFontAttachToRevealWinner[iCounter] = new PhantomSprite();
				pSprites_CardFontAttachToRevealWinner[iCounter].CreateFromText( string.Empty, assetMap_Base.pFont_CCGold );
				// Prize text is limited to the width of rect 158 and drawn at 0.75 scale.
				pSprites_CardFontAttachToRevealWinner[iCounter].SetDrawWithinWidth( assetMap_Base.coords_EpicMonopoly.GetRect( 158 ).w );
				pSprites_CardFontAttachToRevealWinner[iCounter].SetScale( .75f );
				
				pSprites_CardAttachToCardRevealLoser[iCounter] = new PhantomSprite();
				pSprites_CardAttachToCardRevealLoser[iCounter].CreateFromTileMap( assetMap_ATB.pTileMap_CCChanceCard );
				
				pSprites_CardFontAttachToRevealLoser[iCounter] = new PhantomSprite();
				pSprites_CardFontAttachToRevealLoser[iCounter].CreateFromText( string.Empty, assetMap_Base.pFont_CCGrey );
				pSprites_CardFontAttachToRevealLoser[iCounter].SetDrawWithinWidth( assetMap_Base.coords_EpicMonopoly.GetRect( 158 ).w );
				pSprites_CardFontAttachToRevealLoser[iCounter].SetScale( .75f );

				pSprites_CardBackAttachToCardEnter[iCounter] = new PhantomSprite();
				pSprites_CardBackAttachToCardEnter[iCounter].CreateFromPhantomTexture( assetMap_ATB.pTexture_CCChanceCardBack );

				pSprites_CardBackAttachToCardIdleWinner[iCounter] = new PhantomSprite();
				pSprites_CardBackAttachToCardIdleWinner[iCounter].CreateFromPhantomTexture( assetMap_ATB.pTexture_CCChanceCardBack );
				
				pSprites_CardBackAttachToCardIdleLoser[iCounter] = new PhantomSprite();
				pSprites_CardBackAttachToCardIdleLoser[iCounter].CreateFromPhantomTexture( assetMap_ATB.pTexture_CCChanceCardBack );

				pSprites_CardHighlightParticleOneAttachToCardIdleWinner[iCounter] = new PhantomSprite();
				// Particle systems are taken by card index, so each of the four chaser-light
				// arrays needs at least three entries.
				pSprites_CardHighlightParticleOneAttachToCardIdleWinner[iCounter].CreateFromParticleSystem( assetMap_ATB.pParts_CCChaserLightsOneWinner[iCounter] );
				
				pSprites_CardHighlightParticleTwoAttachToCardIdleWinner[iCounter] = new PhantomSprite();
				pSprites_CardHighlightParticleTwoAttachToCardIdleWinner[iCounter].CreateFromParticleSystem( assetMap_ATB.pParts_CCChaserLightsTwoWinner[iCounter] );
				
				pSprites_CardHighlightParticleOneAttachToCardIdleLoser[iCounter] = new PhantomSprite();
				pSprites_CardHighlightParticleOneAttachToCardIdleLoser[iCounter].CreateFromParticleSystem( assetMap_ATB.pParts_CCChaserLightsOneLoser[iCounter] );
				
				pSprites_CardHighlightParticleTwoAttachToCardIdleLoser[iCounter] = new PhantomSprite();
				pSprites_CardHighlightParticleTwoAttachToCardIdleLoser[iCounter].CreateFromParticleSystem( assetMap_ATB.pParts_CCChaserLightsTwoLoser[iCounter] );
				
				pSprites_CardRevealAEAttachToCardWinner[iCounter] = new PhantomSprite();
				// Each of the four reveal and idle sprites for a card gets its own Clone() of the
				// shared composition before its layers are replaced.
				pSprites_CardRevealAEAttachToCardWinner[iCounter].CreateFromAnimatingTileMap( assetMap_ATB.aeComp_CCCardReveal.Clone() );
				(pSprites_CardRevealAEAttachToCardWinner[iCounter].GetAnimatingTileMap() as AnimatingAEComposition).ReplaceLayerWithPhantomSprite( 1, pSprites_CardAttachToCardRevealWinner[iCounter], false );
				(pSprites_CardRevealAEAttachToCardWinner[iCounter].GetAnimatingTileMap() as AnimatingAEComposition).ReplaceLayerWithPhantomSprite( 2, pSprites_CardFontAttachToRevealWinner[iCounter], false );
				
				pSprites_CardRevealAEAttachToCardLoser[iCounter] = new PhantomSprite();
				pSprites_CardRevealAEAttachToCardLoser[iCounter].CreateFromAnimatingTileMap( assetMap_ATB.aeComp_CCCardReveal.Clone() );
				(pSprites_CardRevealAEAttachToCardLoser[iCounter].GetAnimatingTileMap() as AnimatingAEComposition).ReplaceLayerWithPhantomSprite( 1, pSprites_CardAttachToCardRevealLoser[iCounter], false );
				(pSprites_CardRevealAEAttachToCardLoser[iCounter].GetAnimatingTileMap() as AnimatingAEComposition).ReplaceLayerWithPhantomSprite( 2, pSprites_CardFontAttachToRevealLoser[iCounter], false );
				
				pSprites_CardIdleAEAttachToCardWinner[iCounter] = new PhantomSprite();
				pSprites_CardIdleAEAttachToCardWinner[iCounter].CreateFromAnimatingTileMap( assetMap_ATB.aeComp_CCCardIdle.Clone() );
				(pSprites_CardIdleAEAttachToCardWinner[iCounter].GetAnimatingTileMap() as AnimatingAEComposition).ReplaceLayerWithPhantomSprite( 1, pSprites_CardBackAttachToCardIdleWinner[iCounter], false );
				(pSprites_CardIdleAEAttachToCardWinner[iCounter].GetAnimatingTileMap() as AnimatingAEComposition).ReplaceLayerWithPhantomSprite( 2, pSprites_CardHighlightParticleOneAttachToCardIdleWinner[iCounter], false );
				(pSprites_CardIdleAEAttachToCardWinner[iCounter].GetAnimatingTileMap() as AnimatingAEComposition).ReplaceLayerWithPhantomSprite( 3, pSprites_CardHighlightParticleTwoAttachToCardIdleWinner[iCounter], false );
				
				pSprites_CardIdleAEAttachToCardLoser[iCounter] = new PhantomSprite();
				pSprites_CardIdleAEAttachToCardLoser[iCounter].CreateFromAnimatingTileMap( assetMap_ATB.aeComp_CCCardIdle.Clone() );
				(pSprites_CardIdleAEAttachToCardLoser[iCounter].GetAnimatingTileMap() as AnimatingAEComposition).ReplaceLayerWithPhantomSprite( 1, pSprites_CardBackAttachToCardIdleLoser[iCounter], false );
				(pSprites_CardIdleAEAttachToCardLoser[iCounter].GetAnimatingTileMap() as AnimatingAEComposition).ReplaceLayerWithPhantomSprite( 2, pSprites_CardHighlightParticleOneAttachToCardIdleLoser[iCounter], false );
				(pSprites_CardIdleAEAttachToCardLoser[iCounter].GetAnimatingTileMap() as AnimatingAEComposition).ReplaceLayerWithPhantomSprite( 3, pSprites_CardHighlightParticleTwoAttachToCardIdleLoser[iCounter], false );
				
				pSprites_CardEnterAE[iCounter] = new PhantomSprite();
				pSprites_CardEnterAE[iCounter].CreateFromAnimatingTileMap( assetMap_ATB.aeComp_CCCardEnter.Clone() );
				// Starts at fade 0 so nothing shows until a Play method fades it in. Card i is
				// centred on midpoint 155 + i, so cards 0, 1 and 2 use 155, 156 and 157.
				pSprites_CardEnterAE[iCounter].SetFadeLevel( 0 );
				pSprites_CardEnterAE[iCounter].SetMidPosition( assetMap_Base.coords_EpicMonopoly.GetMidPoint( 155 + iCounter ) );
				(pSprites_CardEnterAE[iCounter].GetAnimatingTileMap() as AnimatingAEComposition).ReplaceLayerWithPhantomSprite( 1, pSprites_CardBackAttachToCardEnter[iCounter], false );
				
				// Layer 1 takes the loser idle sprite and layer 0 the loser reveal sprite. The
				// winner composition below is wired the same way from the winner sprites.
				pSprites_CardLoserAE[iCounter] = new PhantomSprite();
				pSprites_CardLoserAE[iCounter].CreateFromAnimatingTileMap( assetMap_ATB.aeComp_CCCardLoser.Clone() );
				pSprites_CardLoserAE[iCounter].SetFadeLevel( 0 );
				pSprites_CardLoserAE[iCounter].SetMidPosition( assetMap_Base.coords_EpicMonopoly.GetMidPoint( 155 + iCounter ) );
				(pSprites_CardLoserAE[iCounter].GetAnimatingTileMap() as AnimatingAEComposition).ReplaceLayerWithPhantomSprite( 1, pSprites_CardIdleAEAttachToCardLoser[iCounter], false );
				(pSprites_CardLoserAE[iCounter].GetAnimatingTileMap() as AnimatingAEComposition).ReplaceLayerWithPhantomSprite( 0, pSprites_CardRevealAEAttachToCardLoser[iCounter], false );
				
				pSprites_CardWinnerAE[iCounter] = new PhantomSprite();
				pSprites_CardWinnerAE[iCounter].CreateFromAnimatingTileMap( assetMap_ATB.aeComp_CCCardWinner.Clone() );
				pSprites_CardWinnerAE[iCounter].SetFadeLevel( 0 );
				pSprites_CardWinnerAE[iCounter].SetMidPosition( assetMap_Base.coords_EpicMonopoly.GetMidPoint( 155 + iCounter ) );
				(pSprites_CardWinnerAE[iCounter].GetAnimatingTileMap() as AnimatingAEComposition).ReplaceLayerWithPhantomSprite( 1, pSprites_CardIdleAEAttachToCardWinner[iCounter], false );
				(pSprites_CardWinnerAE[iCounter].GetAnimatingTileMap() as AnimatingAEComposition).ReplaceLayerWithPhantomSprite( 0, pSprites_CardRevealAEAttachToCardWinner[iCounter], false );

			}
		}
		
		/// <summary>
		/// Starts at 0 for a winner or 5 for a loser, then adds an offset by type. Type 0 adds 0
		/// and type -3 adds 1. Type -4 adds 2, 4 or 3 for values 0, 1 or 2. Any other type, or a -4
		/// value outside 0 to 2, keeps the base tile. For example, type -4 with value 2 on a losing
		/// card gives 5 + 3 = 8.
		/// </summary>
		private int GetTileToDisplay( int iPrizeType, int iPrizeValue, bool bIsWinning )
		{
			//  0 = blank winner
			//  1 = turbo winner
			//  2 = advance to utility 2 winner
			//  3 = advance to RR winner
			//  4 = advance to boardwalk winner
			//  5 = blank loser
			//  6 = turbo loser
			//  7 = advance to utility 2 loser
			//  8 = advance to RR loser
			//  9 = advance to boardwalk loser
			
			int iTileToUse = ( bIsWinning == true ) ? 0 : 5;
			
			if( iPrizeType == 0 )
			{
				iTileToUse += 0;
			}
			else if( iPrizeType == -3 )
			{
				// extra roll
				iTileToUse += 1;
			}
			else if( iPrizeType == -4 )
			{
				// go to advance to utilities 2
				if( iPrizeValue == 0 )
				{
					iTileToUse += 2;
				}
				
				//  go to advance to reading rail road
				else if( iPrizeValue == 2 )
				{
					iTileToUse += 3;
				}
				
				// boardwalk
				else if( iPrizeValue == 1 )
				{
					iTileToUse += 4;
				}
			}
			
			return iTileToUse;
		}
		
		/// <summary>
		/// Only types -3 and 0 produce text, so advance cards show an empty string. The amount is
		/// value × multiplier × bet per line. For example, 5 × 2 × 25 gives 250 pennies. The third
		/// argument is true only when the bet per line is at least 100.
		/// </summary>
		private string GetPrizeText( int iPrizeType, int iPrizeValue )
		{
			string strPrizeToShow = string.Empty;
			if( iPrizeType == -3 )
			{
				// extra roll
				strPrizeToShow = HydraUtil.GetMoneyStringFromPennies( iPrizeValue * iWheelMultiplier * m_iBetPerLine, true, m_iBetPerLine >= 100, true,1 );
			}
			else if( iPrizeType == 0 )
			{
				// show credit count
				strPrizeToShow += HydraUtil.GetMoneyStringFromPennies( iPrizeValue * iWheelMultiplier * m_iBetPerLine, true, m_iBetPerLine >= 100, true,1 );
				
			}
			return strPrizeToShow;
		}
		
		/// <summary>
		/// Returns null for type 0, for types other than -3 and -4, and for a -4 value outside 0 to
		/// 2.
		/// </summary>
		private PhantomSample GetWinningSample( int iPrizeType, int iPrizeValue )
		{
			PhantomSample pSamp_Out = null;
			
			if( iPrizeType == -3 )
			{
				// turbo
				pSamp_Out = assetMap_ATB.pSample_en_US_ATB_ExtraRoll1;
			}
			else if( iPrizeType == -4 )
			{
				// For type -4 the value-to-sample mapping here is the same as the
				// value-to-tile mapping in GetTileToDisplay.
				if( iPrizeValue == 0 )
				{
					pSamp_Out = assetMap_ATB.pSample_en_US_ATB_AdvanceToUtility2;
				}
				else if( iPrizeValue == 2 )
				{
					pSamp_Out = assetMap_ATB.pSample_en_US_ATB_AdvanceToRR;
				}
				else if( iPrizeValue == 1 )
				{
					pSamp_Out = assetMap_ATB.pSample_en_US_ATB_Boardwalk1;
				}
			}
			return pSamp_Out;
		}
		
		// IPickemBonusMediaController Passthrough
		#region IPickemBonusMediaController Passthrough
		public void Update()
		{
			// Ticks the sound timeline and the three top-level compositions of each card. Nested
			// sprites are not updated directly here.
			int iCounter = 0;
			
			pSprite_SoundPlayer.Update();
			
			for( iCounter = 0; iCounter < 3; iCounter++ )
			{
				pSprites_CardEnterAE[iCounter].Update();
				pSprites_CardLoserAE[iCounter].Update();
				pSprites_CardWinnerAE[iCounter].Update();
			}
		}
		
		/// <summary>
		/// Draws all three top-level compositions for every card each frame. Which one shows
		/// depends on the fade levels queued by the Play methods.
		/// </summary>
		public void Draw()
		{
			int iCounter = 0;
			for( iCounter = 0; iCounter < 3; iCounter++ )
			{
				pSprites_CardEnterAE[iCounter].Draw();
				pSprites_CardLoserAE[iCounter].Draw();
				pSprites_CardWinnerAE[iCounter].Draw();
			}
		}
		
		/// <summary>
		/// Left empty, so no graphics state is reset here.
		/// </summary>
		public void ResetGFX()
		{
		}
		
		/// <summary>
		/// Fades in every enter composition and starts it at fTime. The returned span is the
		/// duration of card 0's enter animation. For example, with fTime 2000 and a duration of
		/// 1500, it returns 1500.
		/// </summary>
		public float PlayIntro( float fTime )
		{
			float fInitTime = fTime;
			
			// play Card Intro
			for( int i = 0; i < pSprites_CardEnterAE.Length; i++ )
			{
				pSprites_CardEnterAE[i].QueueFade( fTime, 1.0f, 1.0f, 0 );
				pSprites_CardEnterAE[i].QueueStartAnimation( fTime );
			}
			
			// set new time base to generate return value
			fTime += pSprites_CardEnterAE[0].GetAnimatingTileMap().GetAnimationDuration();
			
			return fTime - fInitTime;
		}
		/// <summary>
		/// At fTime, enter compositions fade out and winner compositions fade in. The idle
		/// animations and particles for both the winner and loser sets start at the same time.
		/// fTime is never advanced, so this returns 0.
		/// </summary>
		public float PlayActivateButtons( float fTime )
		{
			float fInitTime = fTime;
			
			// swap intro cards for idling cards
			for( int i = 0; i < pSprites_CardEnterAE.Length; i++ )
			{
				pSprites_CardEnterAE[i].QueueFade( fTime, 0.0f, 0.0f, 0 );
				pSprites_CardWinnerAE[i].QueueFade( fTime, 1.0f, 1.0f, 0 );
				
				pSprites_CardIdleAEAttachToCardWinner[i].QueueStartAnimation( fTime );
				pSprites_CardHighlightParticleOneAttachToCardIdleWinner[i].QueueStartAnimation( fTime );
				pSprites_CardHighlightParticleTwoAttachToCardIdleWinner[i].QueueStartAnimation( fTime );
				
				pSprites_CardIdleAEAttachToCardLoser[i].QueueStartAnimation( fTime );
				pSprites_CardHighlightParticleOneAttachToCardIdleLoser[i].QueueStartAnimation( fTime );
				pSprites_CardHighlightParticleTwoAttachToCardIdleLoser[i].QueueStartAnimation( fTime );
			}
			
			// Played immediately through Play(), unlike the sounds queued on pSprite_SoundPlayer
			// at a given time.
			assetMap_ATB.pSample_ATBChanceCCCardAppear.Play();
			
			return fTime - fInitTime;
		}
		/// <summary>
		/// iWinningID must be 0 to 2. The popped entry supplies the type at index 1 and the value
		/// at index 0. Text and tile are set on the reveal face in this call, while the fade and
		/// animation start are queued for fTime.
		/// </summary>
		public float PlayShowPicked( float fTime, int iWinningID )
		{
			float fInitTime = fTime;
			
			// get prize config for current index
			iWinningPrizeArray = pList_Prizes.PopFront();
			int iPrizeType = iWinningPrizeArray[1];
			int iPrizeValue = iWinningPrizeArray[0];
			
			pSprite_SoundPlayer.QueuePlaySound( fTime, assetMap_ATB.pSample_ATBChanceCCCardPickReveal, false );
			
			pSprites_CardWinnerAE[iWinningID].QueueFade( fTime, 1.0f, 1.0f, 0 );
			pSprites_CardWinnerAE[iWinningID].QueueStartAnimation( fTime );
			
			// Set card reveal tile values
			pSprites_CardFontAttachToRevealWinner[iWinningID].SetText( GetPrizeText( iPrizeType, iPrizeValue ) );
			pSprites_CardAttachToCardRevealWinner[iWinningID].SetCurrentTile( GetTileToDisplay( iPrizeType, iPrizeValue, true ) );
			
			// set new time base to generate return value
			fTime += assetMap_ATB.pSample_ATBChanceCCCardPickReveal.GetSampleLength();
			
			// Play prize win sound - only if prize is not blank
			if( iPrizeType != 0 )
			{
				// GetWinningSample is called twice with the same arguments: once to queue the
				// sound and once for its length.
				pSprite_SoundPlayer.QueuePlaySound( fTime, GetWinningSample( iPrizeType, iPrizeValue ), false );
				
				// set new time base to generate return value
				fTime += GetWinningSample( iPrizeType, iPrizeValue ).GetSampleLength();
			}

			return fTime - fInitTime;
		}
		/// <summary>
		/// Each active card is scheduled at the same moment, fInitTime + 1000, and pops the next
		/// prize in card order. The return value is the last active card's start, plus its loser
		/// duration, plus 2000. With two active cards and a loser duration of 1500, it returns 1000
		/// + 1500 + 2000 = 4500. With no active cards, it returns 2000.
		/// </summary>
		public float PlayShowUnpicked( float fTime )
		{
			float fInitTime = fTime;
			
			// show unchoosen cards and setup text for them
			float fStaggerBetweenUnpickedCards = 1000f;
			for( int i = 0; i < 3; i++ )
			{
				if( pPalette_Buttons.GetChildActive( i ) )
				{
					fTime = fInitTime + fStaggerBetweenUnpickedCards;
					
					// get actual prizes shown with these boxes
					int[] iPrizeArray = pList_Prizes.PopFront();
					int iPrizeType = iPrizeArray[1];
					int iPrizeValue = iPrizeArray[0];
					
					// Set card reveal tile values
					pSprites_CardFontAttachToRevealLoser[i].SetText( GetPrizeText( iPrizeType, iPrizeValue ) );
					pSprites_CardAttachToCardRevealLoser[i].SetCurrentTile( GetTileToDisplay( iPrizeType, iPrizeValue, false ) );
					
					// set card ae to be displayed an later transitions to card loser
					pSprites_CardWinnerAE[i].QueueFade( fTime, 0f, 0.0f, 0 );
					pSprites_CardLoserAE[i].QueueFade( fTime, 1f, 1.0f, 0 );
					pSprites_CardLoserAE[i].QueueStartAnimation( fTime );
					
					// set new time base to generate return value
					fTime += pSprites_CardLoserAE[i].GetAnimatingTileMap().GetAnimationDuration();
				}
			}
			
			// add delay period before next step so user can review losers
			fTime += fStaggerBetweenUnpickedCards * 2;
			
			return fTime - fInitTime;
		}
		
		/// <summary>
		/// Queues nothing, so the span is always 0.
		/// </summary>
		public float PlayOutro( float fTime )
		{
			float fInitTime = fTime;
			return fTime - fInitTime;
		}
		
		/// <summary>
		/// Returns 0 with no queued work.
		/// </summary>
		public float PlayPayAndLeave( float fTime )
		{
			return 0f;
		}
		
		/// <summary>
		/// Calls nullPointers on the sound player and on every sprite in all eighteen per-card
		/// arrays, nested layer sprites included.
		/// </summary>
		public void DeInit()
		{
			int iCounter = 0;
			pSprite_SoundPlayer.nullPointers();
			for( iCounter = 0; iCounter < 3; iCounter++ )
			{
				pSprites_CardAttachToCardRevealWinner[iCounter].nullPointers();
				pSprites_CardFontAttachToRevealWinner[iCounter].nullPointers();
				pSprites_CardAttachToCardRevealLoser[iCounter].nullPointers();
				pSprites_CardFontAttachToRevealLoser[iCounter].nullPointers();
				pSprites_CardBackAttachToCardEnter[iCounter].nullPointers();
				pSprites_CardBackAttachToCardIdleWinner[iCounter].nullPointers();
				pSprites_CardBackAttachToCardIdleLoser[iCounter].nullPointers();
				
				pSprites_CardHighlightParticleOneAttachToCardIdleWinner[iCounter].nullPointers();
				pSprites_CardHighlightParticleTwoAttachToCardIdleWinner[iCounter].nullPointers();
				pSprites_CardHighlightParticleOneAttachToCardIdleLoser[iCounter].nullPointers();
				pSprites_CardHighlightParticleTwoAttachToCardIdleLoser[iCounter].nullPointers();

				pSprites_CardRevealAEAttachToCardWinner[iCounter].nullPointers();
				pSprites_CardRevealAEAttachToCardLoser[iCounter].nullPointers();
				pSprites_CardIdleAEAttachToCardWinner[iCounter].nullPointers();
				pSprites_CardIdleAEAttachToCardLoser[iCounter].nullPointers();
				
				pSprites_CardEnterAE[iCounter].nullPointers();
				pSprites_CardLoserAE[iCounter].nullPointers();
				pSprites_CardWinnerAE[iCounter].nullPointers();
			}
		}
		
		/// <summary>
		/// Always returns false, whatever iWinningID is.
		/// </summary>
		public bool ShouldPickAgain( int iWinningID )
		{
			return false;
		}
		#endregion
	}
}
