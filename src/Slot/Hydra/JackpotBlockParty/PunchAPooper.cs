/*
 * Runs a one-pick bonus round in which four animated characters stand over four shuffled prize
 * values, and one pick (from a button press or HandleAutomatedPick) punches a character and
 * reveals the prizes. The constructor only allocates sprites and buttons; InitParty must run
 * before each round to store the bet and prizes, shuffle them and load assets, and StartBonus then
 * fades the scene in and enables the buttons. Presses go out through the getPrizeInfo delegate, so
 * AttachGetPunchAPooperPrizeInfoDelegate must be called first. RevealPresent queues the punch and
 * reveal timeline and uses up the pick, and IsBonusFinished waits for the dummy timer's queue to
 * drain. Update and Draw run every frame and skip characters, prizes and buttons while iPartyState
 * is 0.
 */
using System;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.JackpotBlockParty
{
	public class PunchAPooper
	{
		/// <summary>
		/// 0 after construction, InitParty and CleanupGraphics, 1 after StartBonus; while 0, Update
		/// and Draw skip the characters, award indicator, prizes and buttons.
		/// </summary>
		protected int iPartyState;
		protected int iPartyPickState;
		protected int iButtonPickID;
		/// <summary>
		/// InitParty sets this to 1, so each round allows exactly one RevealPresent that animates;
		/// later calls fall through and return fTime unchanged.
		/// </summary>
		protected int iNumberOfPicksLeft;
		protected int iSelectedRefIntro;
		protected bool bIsConsolationPickem;
		/// <summary>
		/// Maps a screen slot to the character group used for every asset and table lookup: slot 0
		/// shows group 3, slot 1 group 0, slot 2 group 1, slot 3 group 2.
		/// </summary>
		protected int[] iCharacterDisplayOrder = { 3,0,1,2 };
		/// <summary>
		/// Per slot, the randomly chosen variant (0 or 1) within that slot's group, reused by
		/// RevealPresent to find the glove, chicks and hit animation.
		/// </summary>
		protected int[] iCharacterSelections = new int[4];
		protected int[] iCharactersAlreadyPicked = new int[4];
		/// <summary>
		/// Prize multipliers indexed by slot after shuffling; 0 marks the party-saver slot, which
		/// shows the total bet rather than a multiple of it.
		/// </summary>
		protected PhantomArrayList<int> iPrizeList = new PhantomArrayList<int>();
		protected PhantomArrayList<PhantomRect> pList_ButtonPositions = new PhantomArrayList<PhantomRect>();
		protected PhantomRect[] pRect_CharacterButtonPositions;
		protected long lTotalBet;
		/// <summary>
		/// Never drawn; its queued dummy actions serve purely as a delay that gates picks in
		/// HandlePunchAPooperPrizePick and the end check in IsBonusFinished.
		/// </summary>
		protected PhantomSprite pSprite_DummyTimer;
		protected PhantomSprite pSprite_PartyBackground;
		protected PhantomSprite pSprite_PartyBanner;
		protected PhantomSprite pSprite_PunchGlove;
		protected PhantomSprite pSprite_Chicks;
		protected PhantomSprite pSprite_PartySaver;
		protected PhantomSprite pSprite_CreditAwardIndicator;
		protected PhantomSprite[] pSprite_Character = new PhantomSprite[4];
		protected PhantomSprite[] pSprite_Prizes = new PhantomSprite[4];
		protected HydraPhantomButton[] pButtons_PresentPicks = new HydraPhantomButton[4];
		/// <summary>
		/// Set only through SetCheating and read in InitializePrizeSprites, where true makes every
		/// prize label visible from the start.
		/// </summary>
		protected bool bShowPrizes;
		protected RandomWithoutRepeat rworRefIntroSelector;
		protected RandomWithoutRepeat rworRefKnockoutCommentSelector;
		protected BlockParty.DelegateGetPrivatePartyPrizeInformation getPrizeInfo;
		protected JackpotBlockPartyAssetMap pAssetMap;
		private System.Random rand;
		protected bool bInstaSpinsEnabled;
		
		/// <summary>
		/// Creates every sprite and button object once; texture, position and prize setup waits for
		/// InitParty, because it depends on the asset map coordinates and the round's prizes.
		/// </summary>
		public PunchAPooper (JackpotBlockPartyAssetMap assetMap)
		{
			pAssetMap = assetMap;
			
			iPartyState = 0;
			pSprite_DummyTimer = new PhantomSprite();
			pRect_CharacterButtonPositions = new PhantomRect[4];
			
			// Index ranges for the referee intro and knockout comment sample arrays.
			rworRefIntroSelector = new RandomWithoutRepeat(0, 3);
			rworRefKnockoutCommentSelector = new RandomWithoutRepeat(0, 4);
			
			ConstructPartyGraphics();
			ConstructCharacters();
			ConstructPunchGlove();
			ConstructChicks();
			ConstructPrizeSprites();
			ConstructButtons();
		}

		public void AttachGetPunchAPooperPrizeInfoDelegate(BlockParty.DelegateGetPrivatePartyPrizeInformation handler)
		{
			this.getPrizeInfo = handler;
		}

		/// <summary>
		/// ShufflePrizeList must run before InitializePrizeSprites, because each slot's label is
		/// read from the shuffled list by slot index.
		/// </summary>
		public void InitParty(PhantomArrayList<int> prizeList, long totalBet,float fTime, bool instaSpinsEnabled)
		{
			lTotalBet = totalBet;
			iPrizeList = prizeList;
			
			bInstaSpinsEnabled = instaSpinsEnabled;
			
			iPartyState = 0;
			iNumberOfPicksLeft = 1;
			iSelectedRefIntro = 0;
			
			ShufflePrizeList();
			InitializePartyGraphics();
			InitializeCharacters();
			InitializePunchGlove();
			InitializeChicks();
			InitializePrizeSprites();
			InitializeButtons();
		}
		
		/// <summary>
		/// Without insta-spins, a dummy action queued at fTime keeps HandlePunchAPooperPrizePick
		/// ignoring presses until the timer reports completion.
		/// </summary>
		public void StartBonus(bool consolationBonus, float fTime)
		{
			bIsConsolationPickem = consolationBonus;
			iPartyState = 1;
			
			FadeInFirstGraphics(fTime);
			if (!bInstaSpinsEnabled)
			{
				pSprite_DummyTimer.QueueDummyAction( fTime, 0.0f);
			}
			EnableButtons();
			AnimatePresentPopIn(fTime);
		}
		
		public bool GetIsBonusConsolation()
		{
			return bIsConsolationPickem;
		}
		
		/// <summary>
		/// Background and banner fade out over the queue, but everything else is cleared and hidden
		/// at once; resetting the state to 0 stops character and prize drawing.
		/// </summary>
		public void CleanupGraphics( float fTime )
		{
			iPartyState = 0;
			
			pSprite_PartyBackground.QueueFade( fTime, 1.0f, 0.0f);
			pSprite_PartyBanner.QueueFade( fTime, 1.0f, 0.0f);
			
			pSprite_Chicks.ClearActionsQueue();
			pSprite_Chicks.SetFadeLevel(0.0f);
			pSprite_PunchGlove.ClearActionsQueue();
			pSprite_PunchGlove.SetFadeLevel(0.0f);
			pSprite_PartySaver.SetFadeLevel(0.0f);

			for ( int i = 0; i < 4; ++i )
			{
				pSprite_Character[i].ClearActionsQueue();
				pSprite_Character[i].SetFadeLevel(0.0f);
			}

			pAssetMap.pSample_CROWD_ARENA.Stop();
			pAssetMap.pSample_CROWD_CHEER.Stop();
			FadeOutCharacters(fTime);
		}

		protected void FadeOutCharacters( float fTime )
		{
			for ( int i = 0; i < 4; ++i )
			{
				pSprite_Character[i].ClearActionsQueue();
				pSprite_Character[i].SetFadeLevel(0.0f);
			}
		}
		
		/// <summary>
		/// The bell plays with the fade-in, and the crowd loop and a referee intro play 1500 later
		/// on the same clock.
		/// </summary>
		protected void FadeInFirstGraphics( float fTime )
		{
			pSprite_PartyBackground.QueueFade( fTime, 0.0f, 1.0f);

			pSprite_PartyBackground.QueuePlaySound( fTime, pAssetMap.pSample_BOXING_BELL);

			pSprite_PartyBanner.QueueFade( fTime, 0.0f, 1.0f);
			fTime += 1500.0f;
			pSprite_PartyBackground.QueuePlaySound( fTime, pAssetMap.pSample_CROWD_ARENA);
			
			// Stored so RevealPresent can stop this intro clip when the punch lands.
			iSelectedRefIntro = rworRefIntroSelector.GetNextIndex();
			
			pSprite_PartyBackground.QueuePlaySound( fTime, pAssetMap.pSample_PunchAPooper_RefIntro[iSelectedRefIntro]);
		}
		
		protected void ConstructPartyGraphics()
		{
			pSprite_PartyBackground = new PhantomSprite();
			pSprite_PartyBanner = new PhantomSprite();
		}

		protected void InitializePartyGraphics()
		{
			pSprite_PartyBackground.CreateFromPhantomTexture( pAssetMap.pTexture_PAP_PunchPanel );
			pSprite_PartyBackground.SetMidPosition( pAssetMap.coordLoader_JPBP.GetRect("PunchPanel").Center() );
			pSprite_PartyBackground.SetFadeLevel(0.0f);
			
			pSprite_PartyBanner.CreateFromPhantomTexture( pAssetMap.pTexture_PAP_PunchText );
			pSprite_PartyBanner.SetMidPosition( pAssetMap.coordLoader_JPBP.GetRect("PunchText").Center() );
			pSprite_PartyBanner.SetFadeLevel(0.0f);
		}
		
		protected void ConstructCharacters()
		{
			for ( int i = 0; i < 4; ++i )
			{
				pSprite_Character[i] = new PhantomSprite();
			}
		}

		/// <summary>
		/// UnityEngine.Random.Range with ints excludes the maximum, so the variant is 0 or 1. Each
		/// slot gets a cloned animation, so slots showing the same template do not share one
		/// instance, and the sprite starts hidden until AnimatePresentPopIn fades it in.
		/// </summary>
		protected void InitializeCharacters()
		{
			int party, character = 0;
			for ( party = 0; party < 4; ++party )
			{
				character = UnityEngine.Random.Range(0, 2);
				pRect_CharacterButtonPositions[party] = GetRectForCharacter( iCharacterDisplayOrder[party], character );
				iCharacterSelections[party] = character;
				
				AnimatingTileMap animSprite = pAssetMap.pAnimTileMap_Characters[ iCharacterDisplayOrder[party] ][character].Clone();
				pSprite_Character[party].CreateFromAnimatingTileMap( animSprite );
				pSprite_Character[party].SetMidPosition( pRect_CharacterButtonPositions[party].Center() );
				pSprite_Character[party].SetFadeLevel(0.0f);
			}
		}

		protected void ConstructPunchGlove()
		{
			pSprite_PunchGlove = new PhantomSprite();
		}
		
		protected void InitializePunchGlove()
		{
			pSprite_PunchGlove.CreateFromAnimatingTileMap( pAssetMap.pAnimTileMap_PAP_PunchGlove );
			pSprite_PunchGlove.SetFadeLevel(0.0f);
		}
		
		protected void ConstructChicks()
		{
			pSprite_Chicks = new PhantomSprite();
		}

		protected void InitializeChicks()
		{
			pSprite_Chicks.CreateFromAnimatingTileMap( pAssetMap.pAnimTileMap_PAP_Chicks );
			pSprite_Chicks.SetFadeLevel(0.0f);
		}
		
		/// <summary>
		/// Looks up the (group, variant) pair in the JPBP coordinates; any pair outside 0-3 / 0-1
		/// falls back to a 1x1 rect at the origin.
		/// </summary>
		protected PhantomRect GetRectForCharacter( int party, int character )
		{
			PhantomRect rect = new PhantomRect(0.0f, 0.0f, 1,1);
			
			switch(party)
			{
				case 0:
					switch(character)
					{
						case 0:
							rect = pAssetMap.coordLoader_JPBP.GetRect("PunchAlien");
							break;
						case 1:
							rect = pAssetMap.coordLoader_JPBP.GetRect("PunchOldLady");
							break;
					}
					break;
				case 1:
					switch(character)
					{
						case 0:
							rect = pAssetMap.coordLoader_JPBP.GetRect("PunchBoss");
							break;
						case 1:
							rect = pAssetMap.coordLoader_JPBP.GetRect("PunchOrrin");
							break;
					}
					break;
				case 2:
					switch(character)
					{
						case 0:
							rect = pAssetMap.coordLoader_JPBP.GetRect("PunchMagician");
							break;
						case 1:
							rect = pAssetMap.coordLoader_JPBP.GetRect("PunchJester");
							break;
					}
					break;
				case 3:
					switch(character)
					{
						case 0:
							rect = pAssetMap.coordLoader_JPBP.GetRect("PunchSnobGirl");
							break;
						case 1:
							rect = pAssetMap.coordLoader_JPBP.GetRect("PunchBouncer");
							break;
					}
					break;
			}
			return rect;
		}

		/// <summary>
		/// Same lookup shape as GetRectForCharacter, but returns a centre point; both variants of
		/// group 2 share one glove rect.
		/// </summary>
		protected PhantomPoint GetPunchGloveMidPosition(int party, int character)
		{
			PhantomRect rect = new PhantomRect(0.0f, 0.0f, 1,1);
			
			switch(party)
			{
				case 0:
					switch(character)
					{
						case 0:
							rect = pAssetMap.coordLoader_JPBP.GetRect("PunchGlove_Alien");
							break;
						case 1:
							rect = pAssetMap.coordLoader_JPBP.GetRect("PunchGlove_OldLady");
							break;
					}
					break;
				case 1:
					switch(character)
					{
						case 0:
							rect = pAssetMap.coordLoader_JPBP.GetRect("PunchGlove_Boss");
							break;
						case 1:
							rect = pAssetMap.coordLoader_JPBP.GetRect("PunchGlove_Orrin");
							break;
					}
					break;
				case 2:
					switch(character)
					{
						case 0:
							rect = pAssetMap.coordLoader_JPBP.GetRect("PunchGlove_JesterAndMagician");
							break;
						case 1:
							rect = pAssetMap.coordLoader_JPBP.GetRect("PunchGlove_JesterAndMagician");
							break;
					}
					break;
				case 3:
					switch(character)
					{
						case 0:
							rect = pAssetMap.coordLoader_JPBP.GetRect("PunchGlove_SnobGirl");
							break;
						case 1:
							rect = pAssetMap.coordLoader_JPBP.GetRect("PunchGlove_Bouncer");
							break;
					}
					break;
			}
			return rect.Center();
		}
		
		protected PhantomPoint GetChicksPosition(int party, int character)
		{
			PhantomRect rect = new PhantomRect(0.0f, 0.0f, 1,1);
			
			switch(party)
			{
				case 0:
					switch(character)
					{
						case 0:
							rect = pAssetMap.coordLoader_JPBP.GetRect("Chicks_Alien");
							break;
						case 1:
							rect = pAssetMap.coordLoader_JPBP.GetRect("Chicks_OldLady");
							break;
					}
					break;
				case 1:
					switch(character)
					{
						case 0:
							rect = pAssetMap.coordLoader_JPBP.GetRect("Chicks_Boss");
							break;
						case 1:
							rect = pAssetMap.coordLoader_JPBP.GetRect("Chicks_Orrin");
							break;
					}
					break;
				case 2:
					switch(character)
					{
						case 0:
							rect = pAssetMap.coordLoader_JPBP.GetRect("Chicks_Magician");
							break;
						case 1:
							rect = pAssetMap.coordLoader_JPBP.GetRect("Chicks_Jester");
							break;
					}
					break;
				case 3:
					switch(character)
					{
						case 0:
							rect = pAssetMap.coordLoader_JPBP.GetRect("Chicks_SnobGirl");
							break;
						case 1:
							rect = pAssetMap.coordLoader_JPBP.GetRect("Chicks_Bouncer");
							break;
					}
					break;
			}
			return rect.Center();
		}
		
		/// <summary>
		/// Frame index of the hit pose for (group, variant); unmatched pairs return 0. The
		/// after-hit and grey frames are derived from it, e.g. group 2 variant 0 gives 69, 70 and
		/// 71.
		/// </summary>
		public int GetCharacterOnHitFrame(int party, int character)
		{
			int frame = 0;
			
			switch(party)
			{
				case 0:
					switch(character)
					{
						case 0:
							frame = 34;
							break;
						case 1:
							frame = 17;
							break;
					}
					break;
				case 1:
					switch(character)
					{
						case 0:
							frame = 30;
							break;
						case 1:
							frame = 21;
							break;
					}
					break;
				case 2:
					switch(character)
					{
						case 0:
							frame = 69;
							break;
						case 1:
							frame = 24;
							break;
					}
					break;
				case 3:
					switch(character)
					{
						case 0:
							frame = 40;
							break;
						case 1:
							frame = 17;
							break;
					}
					break;
			}
			return frame;
		}
		
		protected int GetCharacterAfterHitFrame(int party, int character)
		{
			return GetCharacterOnHitFrame(party, character) + 1;
		}
		protected int GetCharacterGreyFrame(int party, int character)
		{
			return GetCharacterOnHitFrame(party, character) + 2;
		}

		/// <summary>
		/// Independent table rather than an offset from the hit frame; group 2 uses 19 for both
		/// variants, and unmatched pairs return 0.
		/// </summary>
		protected int GetCharacterBeforeHitFrame(int party, int character)
		{
			int frame = 0;
			
			switch(party)
			{
				case 0:
					switch(character)
					{
						case 0:
							frame = 22;
							break;
						case 1:
							frame = 11;
							break;
					}
					break;
				case 1:
					switch(character)
					{
						case 0:
							frame = 25;
							break;
						case 1:
							frame = 16;
							break;
					}
					break;
				case 2:
					switch(character)
					{
						case 0:
							frame = 19;
							break;
						case 1:
							frame = 19;
							break;
					}
					break;
				case 3:
					switch(character)
					{
						case 0:
							frame = 34;
							break;
						case 1:
							frame = 10;
							break;
					}
					break;
			}
			return frame;
		}
		
		protected void ConstructPrizeSprites()
		{
			for ( int i = 0; i < 4; ++i )
			{
				pSprite_Prizes[i] = new PhantomSprite();
			}
			pSprite_PartySaver = new PhantomSprite();
			pSprite_CreditAwardIndicator = new PhantomSprite();
		}

		/// <summary>
		/// Only one party-saver sprite exists, so if several slots hold 0 it ends up at the last of
		/// them.
		/// </summary>
		protected void InitializePrizeSprites()
		{
			for ( int i = 0; i < 4; ++i )
			{
				PhantomRect winTextRect = pAssetMap.coordLoader_JPBP.GetRect("PunchAward"+(i+1) + "_FontRect" );
				if( iPrizeList.At( i ) == 0 )
				{
					// The abbreviation flag is computed by integer division: a bet of 4000 pennies
					// gives 100 and abbreviates, while 3999 gives 99 and does not.
					string partySaverText = PhantomUtil.GetAbbreviatedMoneyStringFromPennies(lTotalBet, (lTotalBet/40 >= 100) , true, 2);
					// The bet label sits 0.1388889 above the normal prize text rect to leave room
					// for the party-saver badge.
					PhantomRect partySaverRect = new PhantomRect(winTextRect.x, winTextRect.y - 0.1388889f, winTextRect.w, winTextRect.h);
					pSprite_PartySaver.CreateFromTileMap( pAssetMap.pTileMap_PAP_Prizes );
					pSprite_PartySaver.SetMidPosition(pAssetMap.coordLoader_JPBP.GetRect("PunchAward"+(i+1)).Center());
					pSprite_PartySaver.QueueTileMapAnimation( PhantomUtil.PhantomGetTimeMS(), 2, 2, 16.0f);
					if (!bShowPrizes)
					{
						pSprite_PartySaver.SetFadeLevel(0.0f);
					}

					pSprite_Prizes[i].SetMidPosition( partySaverRect.Center() );
					pSprite_Prizes[i].CreateFromText( partySaverText, pAssetMap.pFont_FeatureFontGrey );
				}
				else
				{
					// Shown amount is bet times multiplier, e.g. 100 pennies × 5 = 500 pennies,
					// formatted as money.
					string winText = PhantomUtil.GetAbbreviatedMoneyStringFromPennies(lTotalBet * iPrizeList[i], (lTotalBet/40 >= 100) , true, 2);

					pSprite_Prizes[i].SetMidPosition( winTextRect.Center() );
					pSprite_Prizes[i].CreateFromText( winText, pAssetMap.pFont_FeatureFontGrey );
				}
				if (!bShowPrizes)
				{
					pSprite_Prizes[i].SetFadeLevel(0.0f);
				}
				else
				{
					pSprite_Prizes[i].SetFadeLevel(1.0f);
				}
			}

			pSprite_CreditAwardIndicator.CreateFromAnimatingTileMap( pAssetMap.pAnimTileMap_PAP_AwardAnim );
			pSprite_CreditAwardIndicator.SetFadeLevel(0.0f);
		}
		
		protected void ConstructButtons()
		{
			for ( int i = 0; i < 4; ++i )
			{
				PhantomRect prztPickRect = pAssetMap.coordLoader_JPBP.GetRect("PunchAPooper_Button" + (i+1) );
				// Event IDs and the click handler are not set here; InitializeButtons assigns them
				// and leaves the buttons disabled until StartBonus.
				pButtons_PresentPicks[i] = new HydraPhantomButton(prztPickRect, prztPickRect.Center(), null, null, null, null);
			}
		}
		
		protected void InitializeButtons()
		{
			for ( int i = 0; i < 4; ++i )
			{
				pButtons_PresentPicks[i].SetMORect( pAssetMap.coordLoader_JPBP.GetRect("PunchAPooper_Button" + (i+1) ) );
				pButtons_PresentPicks[i].SetMidPosition( pAssetMap.coordLoader_JPBP.GetRect("PunchAPooper_Button" + (i+1) ).Center() );
				// The event ID equals the slot index, which is what getPrizeInfo receives.
				pButtons_PresentPicks[i].SetEventID( i );
				pButtons_PresentPicks[i].buttonEventHandler = HandlePunchAPooperPrizePick;
				pButtons_PresentPicks[i].SetEnabled( false );
			}
		}
		
		protected void ShufflePrizeList()
		{
			for ( int i = 0; i < 20; ++i )
			{
				iPrizeList.Shuffle();
			}
		}
		
#region Bonus_Game
		/// <summary>
		/// Presses arriving while the dummy timer still has queued actions are dropped.
		/// </summary>
		protected void HandlePunchAPooperPrizePick( ButtonEvent be )
		{
			if( pSprite_DummyTimer.ActionsComplete())
			{
				getPrizeInfo( be.eventID );
			}
		}
		
		/// <summary>
		/// Picks a slot from 0 to 3, since Next excludes its upper bound, and calls the delegate
		/// directly without the dummy timer gate.
		/// </summary>
		public void HandleAutomatedPick()
		{
			rand = new System.Random();
			getPrizeInfo(rand.Next(0, 4));
		}
		
		/// <summary>
		/// Queues nothing that advances time, so it returns fTime unchanged.
		/// </summary>
		public float AnimatePresentPopIn( float fTime )
		{
			for ( int i = 0; i < 4; ++i )
			{
				pSprite_Character[i].QueueFade( fTime, 0.0f, 1.0f );
				pSprite_Character[i].QueueStartAnimation( fTime );
			}
			return fTime;
		}
		
		/// <summary>
		/// Timeline from start time T: glove, punch sound at T; chirps, hit animation, referee
		/// comment and cheer at T+187.5; chicks at T+375; prizes and award indicator at T+437.5;
		/// glove fade-out at T+875. On the last pick the dummy timer ends at T+4437.5 and the glove
		/// fades at T+4875, which is returned. With insta-spins on, only the pick count changes.
		/// </summary>
		public float RevealPresent( int presentID, float fTime )
		{
			if( iNumberOfPicksLeft > 0 && presentID < 4 )
			{
				pSprite_CreditAwardIndicator.SetMidPosition(pAssetMap.coordLoader_JPBP.GetRect("PunchAward"+(presentID+1)).Center());
				// Glove and chicks positions come from the displayed group and the stored variant,
				// not from the slot index.
				pSprite_PunchGlove.SetMidPosition(GetPunchGloveMidPosition(iCharacterDisplayOrder[presentID], iCharacterSelections[presentID]));
				
				if (!bInstaSpinsEnabled)
				{
					pSprite_PunchGlove.QueueFade( fTime, 0.0f, 1.0f );
					pSprite_PunchGlove.QueueStartAnimation( fTime );
					
					pAssetMap.pSample_PunchAPooper_RefIntro[iSelectedRefIntro].Stop();
					
					pSprite_PunchGlove.QueuePlaySound( fTime, pAssetMap.pSample_PUNCH_SFX);
					
					fTime += 187.5f;
					float fTimePip = fTime + 187.5f;
					
					pSprite_Chicks.SetMidPosition(GetChicksPosition(iCharacterDisplayOrder[presentID], iCharacterSelections[presentID]));
					pSprite_Chicks.QueueFade( fTimePip, 0.0f, 1.0f );
					pSprite_Chicks.QueuePlaySound( fTime, pAssetMap.pSample_BIRD_CHIRPS);
					pSprite_Chicks.QueueStartAnimation( fTimePip );
					
					// Replaces the slot's idle animation with one built from the hit tile map for
					// its group and variant.
					AnimatingTileMap anim = new AnimatingTileMap( pAssetMap.pTileMap_Characters_Hit[ iCharacterDisplayOrder[presentID] ][ iCharacterSelections[presentID] ], 0, 2, 4f, false );
					
					pSprite_Character[presentID].CreateFromAnimatingTileMap(anim);
					pSprite_Character[presentID].QueueStartAnimation( fTime );
					
					
					pSprite_Character[presentID].QueuePlaySound(fTime, pAssetMap.pSample_PunchAPooper_RefKnockoutComments[rworRefKnockoutCommentSelector.GetNextIndex()]);
					pSprite_Character[presentID].QueuePlaySound(fTime, pAssetMap.pSample_CROWD_CHEER);
					fTime += 250.0f;
					
					pSprite_Prizes[presentID].QueueFade( fTime, 0.0f, 1.0f );
					pSprite_CreditAwardIndicator.QueueFade( fTime, 0.0f, 1.0f );
					pSprite_CreditAwardIndicator.QueueStartAnimation( fTime );
					// Swaps the picked slot's label to the win font so it stands apart from the
					// unpicked prizes revealed below.
					pSprite_Prizes[presentID].SetFont(pAssetMap.pFont_BonusWinFont);
					
					if( iPrizeList.At( presentID ) == 0 )
					{
						// For a party-saver pick the award indicator moves onto the text rect,
						// overriding the position set above.
						pSprite_CreditAwardIndicator.SetMidPosition(pAssetMap.coordLoader_JPBP.GetRect("PunchAward"+(presentID+1)+"_FontRect").Center());
						pSprite_PartySaver.QueueFade(fTime, 0.0f, 1.0f);
						pSprite_PartySaver.QueueTileMapAnimation(fTime, 0, 0, 16.0f);
					}
				}
				
				iNumberOfPicksLeft--;
				
				if (!bInstaSpinsEnabled)
				{
					for (int i = 0; i < 4; i++)
					{
						if (i != presentID)
						{
							pSprite_Prizes[i].QueueFade( fTime, 0.0f, 1.0f );
						}
						// Reveals the party-saver badge when the zero prize was under a slot that
						// was not picked.
						if (iPrizeList[i] == 0 && i != presentID)
						{
							pSprite_PartySaver.QueueFade(fTime, 0.0f, 1.0f);
						}
					}

					if (iNumberOfPicksLeft == 0)
					{
						// The 4000 added here also shifts the glove fade-out below, and
						// IsBonusFinished waits for this action.
						pSprite_DummyTimer.QueueDummyAction( fTime += 4000, 0.0f);
					}

					fTime += 437.5f;
					pSprite_PunchGlove.QueueFade( fTime, 1.0f, 0.0f );
				}
			}
			return fTime;
		}
		
		protected void EnableButtons()
		{
			for ( int i = 0; i < 4; ++i )
			{
				pButtons_PresentPicks[i].SetEnabled( true );
			}
		}
		
		public void DisableButtons()
		{
			for ( int i = 0; i < 4; ++i )
			{
				pButtons_PresentPicks[i].SetEnabled( false );
			}
		}
		
		public void DisableButtonBecausePick( int presentID)
		{
			pButtons_PresentPicks[presentID].SetEnabled( false );
		}
		
		/// <summary>
		/// Besides disabling the button, drops the slot's queued actions and sets its animation
		/// playback info to 26, 26, 16, false.
		/// </summary>
		public void DisablePrize( int presentID )
		{
			DisableButtonBecausePick(presentID);
			
				pSprite_Character[presentID].ClearActionsQueue();
				pSprite_Character[presentID].GetAnimatingTileMap().SetPlaybackInfo(26, 26, 16f, false);
			
		}
		
		public int GetPrizeValueFromList( int presentID )
		{
			return iPrizeList.At( presentID );
		}
		
		public int GetState()
		{
			return iPartyState;
		}
		
		public bool IsBonusFinished()
		{
			return iNumberOfPicksLeft == 0 && pSprite_DummyTimer.ActionsComplete();
		}
		
		public int GetNumberOfPicksRemaining()
		{
			return iNumberOfPicksLeft;
		}
#endregion

#region Updating
		/// <summary>
		/// The dummy timer advances only without insta-spins, matching the only places that queue
		/// actions on it.
		/// </summary>
		public void Update()
		{
			if (!bInstaSpinsEnabled)
			{
				pSprite_DummyTimer.Update();
			}
			
			pSprite_PartyBackground.Update();
			pSprite_PartyBanner.Update();
			pSprite_PunchGlove.Update();
			pSprite_Chicks.Update();
			
			if( iPartyState != 0 )
			{
				for ( int i = 0; i < 4; ++i )
				{
					pSprite_Character[i].Update();
				}
				pSprite_CreditAwardIndicator.Update();
				for ( int i = 0; i < 4; ++i )
				{
					pSprite_Prizes[i].Update();
					pButtons_PresentPicks[i].Update();
				}
			}
			pSprite_PartySaver.Update();
		}
		
		/// <summary>
		/// Later draws land on top: characters, then the award indicator, then prize text, then
		/// glove and chicks, and the party-saver badge last; buttons are never drawn.
		/// </summary>
		public void Draw()
		{
			pSprite_PartyBackground.Draw();
			pSprite_PartyBanner.Draw();
			
			if( iPartyState != 0 )
			{
				for ( int i = 0; i < 4; ++i )
				{
					pSprite_Character[i].Draw();
				}
				pSprite_CreditAwardIndicator.Draw();
				for ( int i = 0; i < 4; ++i )
				{
					pSprite_Prizes[i].Draw();
				}
			}
			
		
			pSprite_PunchGlove.Draw();
			pSprite_Chicks.Draw();
			
			pSprite_PartySaver.Draw();
		}

		/// <summary>
		/// Affects only visibility set during the next InitParty, because bShowPrizes is read
		/// solely in InitializePrizeSprites.
		/// </summary>
		public void SetCheating(bool bActivate)
		{
			bShowPrizes = bActivate;
		}
		#endregion
	}
}
