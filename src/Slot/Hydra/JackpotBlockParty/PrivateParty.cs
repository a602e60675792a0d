/*
 * Runs a pick bonus in which the player opens presents, each hiding a prize multiplier of the
 * total bet. The constructor creates sprites and buttons once; InitParty then stores the bet and
 * prize list, shuffles the list, resets picks to two and rebuilds every graphic. StartParty fades
 * the panel in and enables the buttons. A pick reaches the attached delegate only while that
 * present is still open and the dummy timer has no pending actions. RevealPresent animates the
 * chosen present, and on the last pick it opens the prizes of the rest. The bonus counts as
 * finished when no picks remain and the timer is idle.
 */
using System;
using System.Linq;

namespace RENNOTIA.Foundation.Slot.Hydra.JackpotBlockParty
{
	/// <summary>
	/// Contains all logic to run PVP Bonus 
	/// </summary>
	public class PrivateParty
	{
		/// <summary>
		/// Holds a PVPARTYSTATE value cast to int; while it is INACTIVE, Update skips the sprites
		/// and buttons and Draw skips the presents.
		/// </summary>
		protected int iPartyState;
		protected int iPartyPickState;
		protected int iButtonPickID;
		/// <summary>
		/// Set to 2 by InitParty and decremented on each reveal; reaching 0 triggers the reveal of
		/// the remaining presents and allows IsBonusFinished to return true.
		/// </summary>
		protected int iNumberOfPicksLeft;
        /// <summary>
        /// Records the first pick so that the final reveal can skip it. For example, picking
        /// present 3 with 2 picks left stores 3; then picking 7 with 1 left leaves it at 3, so the
        /// loop opens every present except 7 and 3.
        /// </summary>
        protected int iLastPresentPick = -1;

        /// <summary>
        /// Multiplied by each prize entry and passed to the money formatter as pennies.
        /// </summary>
        protected long lTotalBet;

		/// <summary>
		/// Used only for its queue timing: picks are ignored, and the bonus is not finished, until
		/// its queued actions complete.
		/// </summary>
		protected PhantomSprite pSprite_DummyTimer;

		protected PhantomSprite pSprite_PartyBackground;
		protected PhantomSprite pSprite_PartyBanner;
		protected PhantomSprite pSprite_InfoText;

		protected PhantomArrayList<PhantomRect> pList_ButtonPositions = new PhantomArrayList<PhantomRect>();
		/// <summary>
		/// Entry i is the prize multiplier behind present i after shuffling; InitParty assigns the
		/// caller's list here, replacing the initial empty one.
		/// </summary>
		protected PhantomArrayList<int> iPrizeList = new PhantomArrayList<int>();

		/// <summary>
		/// Marks presents that have already been picked. Entries are reset only by
		/// InitializeButtons, and every loop that indexes this array and the three below runs to
		/// BUTTONFLOWER.MAX.
		/// </summary>
		protected bool[] bHasBeenDisabled = new bool[10];

		/// <summary>
		/// Read only in InitializePrizeSprites, so a change made through SetCheating takes effect
		/// at the next InitParty.
		/// </summary>
		protected bool bShowPrizes;

		protected PhantomSprite[] pSprite_Present = new PhantomSprite[10];
        protected PhantomSprite[] pSprite_Prizes = new PhantomSprite[10];

        protected HydraPhantomButton[] pButtons_PresentPicks = new HydraPhantomButton[10];

        /// <summary>
        /// Chooses which host intro sample plays at each start.
        /// </summary>
        protected RandomWithoutRepeat rworIntroSelector;
        /// <summary>
        /// Chooses which host reveal sample plays on each opened present.
        /// </summary>
        protected RandomWithoutRepeat rworPrizeReveal;

		/// <summary>
		/// Invoked with the present index on every accepted pick, with no null check, so it must be
		/// attached before StartParty.
		/// </summary>
		protected BlockParty.DelegateGetPrivatePartyPrizeInformation getPrizeInfo;

		protected JackpotBlockPartyAssetMap pAssetMap;

		private Random rand;
        protected bool bInstaSpinsEnabled;

		/// <summary>
		/// The Construct calls only allocate objects; the matching Initialize calls in InitParty
		/// depend on them, so InitParty must not run before this constructor finishes.
		/// </summary>
		public PrivateParty( JackpotBlockPartyAssetMap assetMap )
		{
			pAssetMap = assetMap;
			rworIntroSelector		 = new RandomWithoutRepeat(0, 3);
			rworPrizeReveal			 = new RandomWithoutRepeat(0, 4);

			iPartyState 			 = (int)PVPARTYSTATE.INACTIVE;

			pSprite_DummyTimer		 = new PhantomSprite();
			ConstructPartyGraphics();
            ConstructPresentOverlays();
            ConstructPrizeSprites();
			ConstructButtons();
		}

		/// <summary>
		/// Attached the delegate to get pvp information from the game manager
		/// </summary>
		/// <param name="handler">Handler.</param>
		public void AttachGetPrivatePartyPrizeInfoDelegate( BlockParty.DelegateGetPrivatePartyPrizeInformation handler )
		{
			getPrizeInfo = handler;
		}

		/// <summary>
		/// Initializes the party.
		/// </summary>
        public void InitParty( PhantomArrayList<int> prizeList, long totalBet, float fTime, bool instaSpinsEnabled )
		{
			lTotalBet = totalBet;

            bInstaSpinsEnabled = instaSpinsEnabled;

			// Later reads of the list go through this field, so prize indexes follow the shuffled
			// order.
			iPrizeList = prizeList;
			iPartyState = (int)PVPARTYSTATE.INACTIVE;
			// Each party allows exactly two picks.
			iNumberOfPicksLeft = 2;
            iLastPresentPick = -1;
			// Shuffles before the prize sprites are built, so the displayed text matches the
			// shuffled order.
			ShufflePrizeList();

			InitializePartyGraphics();
			InitializePresentOverlays();
            InitializePrizeSprites();
			InitializeButtons();
		}

		public void StartParty( float fTime )
		{
			// Leaving INACTIVE lets Update and Draw process the presents, prizes and buttons.
			iPartyState = (int)PVPARTYSTATE.STARTUP;
			FadeInFirstGraphics( fTime );
            // Queues a timer action at the start time, so picks wait until it completes. With
            // insta spins on, nothing is queued and picks pass the timer check.
            if ( !bInstaSpinsEnabled)
                pSprite_DummyTimer.QueueDummyAction( fTime, 0.0f );
			EnableButtons();
			AnimatePresentPopIn( fTime );
		}

		/// <summary>
		/// Sets the state to INACTIVE, fades the background and banner when insta spins are off,
		/// stops the two looping samples, and fades the presents.
		/// </summary>
		public void CleanupGraphics( float fTime )
		{
			iPartyState = (int)PVPARTYSTATE.INACTIVE;

            if ( !bInstaSpinsEnabled )
            {
            pSprite_PartyBackground.QueueFade( fTime, 1.0f, 0.0f,  0.0f );
            pSprite_PartyBanner.QueueFade( fTime, 1.0f, 0.0f,  0.0f );
            }
			// These are the two samples started in FadeInFirstGraphics.
			pAssetMap.pSample_PRIVATE_AMBIENCE.Stop();
			pAssetMap.pSample_BACH_PIANO.Stop();


			FadeOutPresents( fTime );
		}
		
        /// <summary>
        /// Queues the fade-out only when insta spins are off. Prizes fade from their current level,
        /// so ones that were never shown stay at 0.
        /// </summary>
        protected void FadeOutPresents(float fTime)
        {
            for (int i = 0; i < 10; i++)
            {
                if (!bInstaSpinsEnabled)
                {
                    pSprite_Present[i].QueueFade(fTime, 1.0f, 0.0f, 0.0f);
                    pSprite_Prizes[i].QueueFade(fTime, pSprite_Prizes[i].GetFadeLevel(), 0.0f, 0.0f);
                }
            }
        }

		
		/// <summary>
		/// Queues the panel and info-text fades together with three sounds, all at the same start
		/// time, and picks a different host intro through the selector.
		/// </summary>
		protected void FadeInFirstGraphics( float fTime )
		{
			pSprite_PartyBackground.QueueFade( fTime, 0.0f, 1.0f,  0.0f );
			pSprite_PartyBackground.QueuePlaySound( fTime, pAssetMap.pSample_PRIVATE_AMBIENCE );
			pSprite_PartyBackground.QueuePlaySound( fTime, pAssetMap.pSample_BACH_PIANO );
			pSprite_PartyBackground.QueuePlaySound( fTime, pAssetMap.pSample_PrivateParty_HostIntro[rworIntroSelector.GetNextIndex()]);

			pSprite_PartyBanner.QueueFade( fTime, 0.0f, 1.0f,  0.0f );
			pSprite_InfoText.QueueFade( fTime, 0.0f, 1.0f,  0.0f );
        }

        #region Initialize Helpers
        protected void ConstructPartyGraphics()
        {
            pSprite_PartyBackground = new PhantomSprite();
            pSprite_PartyBanner = new PhantomSprite();
            pSprite_InfoText = new PhantomSprite();
        }

		/// <summary>
		/// All three sprites are centered on the same panel rect and start fully transparent; the
		/// info text starts on tile 0.
		/// </summary>
		protected void InitializePartyGraphics() 
		{
			pSprite_PartyBackground.CreateFromPhantomTexture( pAssetMap.pTexture_PVP_Panel );
			pSprite_PartyBackground.SetMidPosition( pAssetMap.coordLoader_JPBP.GetRect( "PrivatePartyPanel" ).Center() );
			pSprite_PartyBackground.SetFadeLevel( 0.0f );

			pSprite_PartyBanner.CreateFromPhantomTexture( pAssetMap.pTexture_PVP_Banner );
			pSprite_PartyBanner.SetMidPosition( pAssetMap.coordLoader_JPBP.GetRect( "PrivatePartyPanel" ).Center() );
			pSprite_PartyBanner.SetFadeLevel( 0.0f );

			pSprite_InfoText.CreateFromTileMap( pAssetMap.pTileMap_PVP_Texts );
			pSprite_InfoText.SetMidPosition( pAssetMap.coordLoader_JPBP.GetRect( "PrivatePartyPanel" ).Center() );
			pSprite_InfoText.SetFadeLevel( 0.0f );
			pSprite_InfoText.SetCurrentTile( 0 );
		}

        protected void ConstructPresentOverlays()
        {
            for (int i = 0; i < (int)BUTTONFLOWER.MAX; i++ )
            {
                pSprite_Present[i] = new PhantomSprite();
            }
        }

        /// <summary>
        /// Coordinate names are one-based, so index 0 reads "PrivatePartyPresent1". Each present
        /// gets its own clone of the animating tile map.
        /// </summary>
        protected void InitializePresentOverlays()
        {
            for (int i = 0; i < (int)BUTTONFLOWER.MAX; i++ )
            {
				PhantomRect presentLocalBounds = pAssetMap.coordLoader_JPBP.GetRect( "PrivatePartyPresent" + ( i + 1 ).ToString() );

				pSprite_Present[i].CreateFromAnimatingTileMap( pAssetMap.pAnimTileMap_PVP_PresentAnims.Clone() );
				pSprite_Present[i].SetMidPosition( presentLocalBounds.Center() );
				pSprite_Present[i].SetFadeLevel( 0.0f );
            }
        }

        protected void ConstructPrizeSprites()
        {
			for ( int i = 0; i < (int)BUTTONFLOWER.MAX; ++i )
			{
                pSprite_Prizes[i] = new PhantomSprite();
            }
        }

		/// <summary>
		/// Builds the prize text in grey. For a total bet of 4000 pennies and a multiplier of 5, it
		/// formats 20000 pennies; the second argument is true because 4000 / 40 = 100, whereas a
		/// bet of 3999 gives 99 and false.
		/// </summary>
		protected void InitializePrizeSprites()
		{
			for ( int i = 0; i < (int)BUTTONFLOWER.MAX; i++ )
			{
				PhantomRect prizeMidpoint = pAssetMap.coordLoader_JPBP.GetRect( "PrivatePartyPresent" + ( i + 1 ).ToString() + "_FontRect" );
                string prizeText = PhantomUtil.GetAbbreviatedMoneyStringFromPennies( lTotalBet * iPrizeList[i],
					( lTotalBet / 40 ) >= 100L, true, 2 );
                
                pSprite_Prizes[i].SetMidPosition(prizeMidpoint.Center());
                pSprite_Prizes[i].CreateFromText(prizeText, pAssetMap.pFont_PresentFontGrey);

			// Prizes stay hidden until revealed unless SetCheating turned showing on before
			// InitParty.
			if ( !bShowPrizes )
			{
                pSprite_Prizes[i].SetFadeLevel( 0.0f );
				}
			else
				{
				pSprite_Prizes[i].SetFadeLevel( 1.0f );
				}
            }
		}


		#region Button Helpers

		/// <summary>
		/// Constructs the buttons.
		/// </summary>
		protected void ConstructButtons()
		{
			for ( int i = 0; i < (int)BUTTONFLOWER.MAX; ++i )
			{
				PhantomRect bounds;
				PhantomRect localBounds;

				bounds = pAssetMap.coordLoader_JPBP.GetRect( "PrivatePartyPresent" + ( i + 1 ).ToString() );

				// The clickable area is offset from the present's rect by fixed amounts and covers
				// half its width and 0.45 of its height; for example, a width of 0.2 gives a
				// button 0.1 wide.
				localBounds = new PhantomRect(	bounds.x + 0.01796875f, 
												bounds.y + 0.104166664f,
												bounds.w * 0.5f,
												bounds.h * 0.45f );


				pButtons_PresentPicks[i] = new HydraPhantomButton( localBounds, localBounds.Center(), pAssetMap.pTexture_PAP_PunchText, null, null, null );
			}
		}

		/// <summary>
		/// Initializes the buttons.
		/// </summary>
		protected void InitializeButtons()
		{
			// The event ID equals the present index, and that index is what the pick handler
			// forwards. Buttons stay disabled until StartParty, and every pick mark is cleared.
			for ( int i = 0; i < (int)BUTTONFLOWER.MAX; i++ )
			{						
				pButtons_PresentPicks[i].SetEventID( i );
				pButtons_PresentPicks[i].buttonEventHandler = HandlePrivatePartyPick;
				pButtons_PresentPicks[i].SetEnabled( false );
                bHasBeenDisabled[i] = false;
			}
		}

		#endregion

		#endregion

		protected void ShufflePrizeList()
		{
			// Shuffles the list twice as many times as there are presents.
			for ( int i = 0; i < ( (int)BUTTONFLOWER.MAX * 2 ); i++ )
			{
				iPrizeList.Shuffle();
			}
		}

		/// <summary>
		/// Handles the buttons.
		/// </summary>
		/// <param name="be">The button event.</param>
		protected void HandlePrivatePartyPick( ButtonEvent be )
		{
			// Drops the press if the present was already picked or the timer still has pending
			// actions, including the 4000 ms wait queued by RevealPresent.
			if ( !bHasBeenDisabled[be.eventID] && pSprite_DummyTimer.ActionsComplete() )
			{
				getPrizeInfo.Invoke( be.eventID );
			}
		}

		public void HandleAutomatedPick()
		{
			// Chooses uniformly among unpicked presents. For example, with presents 2 and 5
			// picked, eight indexes remain and Next(0, 8) selects one of them. Unlike a button
			// press, this path does not check the timer.
			rand = new Random();
			// Automated picks choose among all presents that have not been picked yet.
			int[] openPresents = Enumerable.Range( 0, (int)BUTTONFLOWER.MAX ).Where( i => !bHasBeenDisabled[i] ).ToArray();
			getPrizeInfo.Invoke( openPresents[rand.Next( 0, openPresents.Length )] );
		}

		/// <summary>
		/// sets up the presents to pop in with their animation initializations
		/// </summary>
		public float AnimatePresentPopIn( float fTime )
		{
            // Starts every present at the same time and returns fTime unchanged.
            for (int i = 0; i < (int)BUTTONFLOWER.MAX; i++)
            {
				pSprite_Present[i].QueueFade( fTime, 0.0f, 1.0f,  0.0f );
				pSprite_Present[i].QueueStartAnimation( fTime );
            }

            return fTime;
		}

		/// <summary>
		/// Reveals the present after a button has been picked, else does nothing
		/// </summary>
		public float RevealPresent( int presentID, float fTime )
		{
			// Does nothing for a present that is already disabled, so it must be called before
			// DisableButtonBecausePick or DisablePrize for the same present.
			if ( !bHasBeenDisabled[presentID] )
			{
                if ( iNumberOfPicksLeft > 1 )
                    iLastPresentPick = presentID;
				int i;

				// Plays frames 13 to 24 once as the opening animation.
				AnimatingTileMap atmFinalPresent = new AnimatingTileMap( pAssetMap.pTileMap_PVP_PresentAnims, 13, 24, 16.0f, false );

                if ( !bInstaSpinsEnabled )
                {
                // set the original sprite to the animation..
                pSprite_Present[presentID].CreateFromAnimatingTileMap( atmFinalPresent );
                pSprite_Present[presentID].QueueStartAnimation( fTime );
				pSprite_Present[presentID].QueuePlaySound( fTime, pAssetMap.pSample_HARP_REVEAL );
				pSprite_Present[presentID].QueuePlaySound( fTime, pAssetMap.pSample_PrivateParty_HostPrizeReveal[rworPrizeReveal.GetNextIndex()] );
                // if you add time here, make sure you update it a few lines below where you add time again
				fTime += 750.0f;

					pSprite_Prizes[presentID].QueueFade( fTime, 0.0f, 1.0f, 0.0f );
                    // if you have an animated prize (patty prizes), start its animation, otherwise just change the prize font color to white
                    if (pSprite_Prizes[presentID].GetAnimatingTileMap() != null)
                    {
                        pSprite_Prizes[presentID].QueueStartAnimation(fTime);
                    }
                    else
                    {
                        pSprite_Prizes[presentID].SetFont(pAssetMap.pFont_PresentFontWhite);
                    }
                }

                // Decrements in both modes, so IsBonusFinished still reaches 0 with insta spins
                // on.
                --iNumberOfPicksLeft;
                // if it's the second pick, reveal the prizes of the other 8 presents and close them
                if (!bInstaSpinsEnabled)
                {
                    // On the last pick, every other present shows its prize and switches to the
                    // single closed frame 25.
                    if ( iNumberOfPicksLeft == 0 )
                    {
                        for (i = 0; i < (int)BUTTONFLOWER.MAX; i++)
                        {
                        if ( i != presentID && i != iLastPresentPick ) 
                        {
                                pSprite_Prizes[i].QueueFade( fTime, 0.0f, 1.0f, 0.0f );
                                    
                                AnimatingTileMap closedPresentAnim = new AnimatingTileMap( pAssetMap.pTileMap_PVP_PresentAnims, 25, 25, 16.0f, false);
                                pSprite_Present[i].CreateFromAnimatingTileMap(closedPresentAnim.Clone());
                                pSprite_Present[i].QueueStartAnimation(fTime);
                    }
                        }
                    }
				// These two lines run after every pick while insta spins are off, not only the
				// last. For a call at 1000 ms, the prize fades in at 1750 ms, the timer is queued
				// at 5750 ms, and 5750 is returned.
				pSprite_InfoText.QueueFade( fTime, 1.0f, 0.0f,  0.0f );
				pSprite_DummyTimer.QueueDummyAction( fTime += 4000.0f, 0.0f );
			}
                else
                {
                    // With insta spins on, each pick switches the info text to tile 1 instead.
                    pSprite_InfoText.SetCurrentTile(1);
                }
			}

			return fTime;
		}

		#region Button Enabling/Disabling Methods

		/// <summary>
		/// Enables the buttons.
		/// </summary>
		protected void EnableButtons()
		{
			// Skips picked presents, so only unopened ones become clickable.
			for ( int i = 0; i < (int)BUTTONFLOWER.MAX; i++ )
			{
				if ( !bHasBeenDisabled[i] )
				{				
				pButtons_PresentPicks[i].SetEnabled( true );
			}
		}
		}

		/// <summary>
		/// Disables the party buttons
		/// </summary>
		public void DisableButtons()
		{
			// Does not mark presents as picked, so a later EnableButtons turns them all back on
			// except those already picked.
			for ( int i = 0; i < (int)BUTTONFLOWER.MAX; i++ )
			{						
				pButtons_PresentPicks[i].SetEnabled( false );
			}
		}

		/// <summary>
		/// Dsiables the presents when it has already been picked
		/// </summary>
		public void DisableButtonBecausePick( int presentID )
		{
			// Stays set until the next InitParty.
			bHasBeenDisabled[presentID] = true;
			pButtons_PresentPicks[presentID].SetEnabled( false );
        }

		/// <summary>
		/// Does not revea this prize, instead just changes it's state, so that when your 
		/// picks are up it won't re-animate 
		/// </summary>
		public void DisablePrize( int presentID )
		{
			// Marks the present as picked, drops its queued actions and holds it on the static
			// frame 26. It needs the present's animating tile map, which InitializePresentOverlays
			// and RevealPresent set.
			DisableButtonBecausePick( presentID );
			pSprite_Present[presentID].ClearActionsQueue();
			pSprite_Present[presentID].GetAnimatingTileMap().SetPlaybackInfo( 26, 26, 16.0f, false, 0.0f, 0, 0 );
		}

		#endregion

		/// <summary>
		/// Gets the prize value.
		/// </summary>
		/// <returns>The prize value.</returns>
		public int GetPrizeValueFromList( int presentID )
		{
			// Uses the shuffled order, so the index matches the present on screen.
			return iPrizeList.At( presentID );
		}

		/// <summary>
		/// Gets the state.
		/// </summary>
		/// <returns>The state.</returns>
		public int GetState()
		{
			return iPartyState;
		}

		/// <summary>
		/// Determines whether this instance is private party bonus finished.
		/// </summary>
		/// <returns><c>true</c> if this instance is private party bonus finished; otherwise, <c>false</c>.</returns>
		public bool IsBonusFinished()
		{
			// Both conditions are needed: picks can reach 0 while the 4000 ms timer is still
			// running.
			return iNumberOfPicksLeft == 0 && pSprite_DummyTimer.ActionsComplete();
		}

		/// <summary>
		/// Gets the number of picks remaining.
		/// </summary>
		/// <returns>The number of picks remaining.</returns>
		public int GetNumberOfPicksRemaining()
		{
			return iNumberOfPicksLeft;
		}

		/// <summary>
		/// Updates the party.
		/// </summary>
		public void Update()
		{
            // The timer advances even while the state is INACTIVE, but only when insta spins are
            // off.
            if (!bInstaSpinsEnabled)
                pSprite_DummyTimer.Update();

			if ( iPartyState != (int)PVPARTYSTATE.INACTIVE )
			{
				pSprite_PartyBackground.Update();
				pSprite_PartyBanner.Update();
				pSprite_InfoText.Update();

				for ( int i = 0; i < (int)BUTTONFLOWER.MAX; i++ )
				{
					pSprite_Present[i].Update();
                    pSprite_Prizes[i].Update();
					pButtons_PresentPicks[i].Update();
				}
			}
		}

		/// <summary>
		/// Draw this instance.
		/// </summary>
		public void Draw()
		{
			// The background, banner and info text are drawn in every state; they are only
			// invisible while their fade level is 0.
			pSprite_PartyBackground.Draw();
			pSprite_PartyBanner.Draw();
		pSprite_InfoText.Draw();

			if ( iPartyState != (int)PVPARTYSTATE.INACTIVE )
			{
				for ( int i = 0; i < (int)BUTTONFLOWER.MAX; i++ )
				{
					pSprite_Present[i].Draw();
					pSprite_Prizes[i].Draw();
				}
			}
		}

		public void SetCheating( bool bActivate )
		{
			// Only takes effect through InitializePrizeSprites, which runs in InitParty.
			bShowPrizes = bActivate;
		}
	}
}
