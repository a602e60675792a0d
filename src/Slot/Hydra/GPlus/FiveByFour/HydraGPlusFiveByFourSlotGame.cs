/*
 * Adds a five-reel, four-row screen layout and its free-spin overlays on top of
 * HydraGPlusSlotGame. During init the class sets the grid size, loads its art and sound maps,
 * fills pRects_GPlusFiveByFourCoords with screen rects, and then builds the overlay sprites,
 * dashboard and celebrations from those rects and maps, so the rects and maps need to be filled
 * before the sprite and celebration setup reads them. Each overlay sequence (click to continue,
 * retrigger, five of a kind, tally) queues timed actions on sprites in its Init method. Its Update
 * method polls a sprite's ActionsComplete and calls CheckPayoutStatus once that sprite is idle.
 * RenderGameOverlay updates every overlay sprite each frame, and those Update calls are what move
 * the queued actions forward.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByFour
{
	/// <summary>
	/// Named indices of pRects_GPlusFiveByFourCoords: the dashboard message strip and the free
	/// spins number meter.
	/// </summary>
	public enum semGPlusFiveByFourCoordinates
	{
		/// <summary>
		/// Value 6 is the index InitCoords uses for the free spins number rect; value 8 is the rect
		/// InitReelSet gives every reel set as its message area.
		/// </summary>
		COORD_BONUS			= 6,
		COORD_DASH_MESSAGE	= 8,
	}

	/// <summary>
	/// Keeps the layout rects, overlay sprites, dummy timer sprites and the small click-to-continue
	/// state counter shared by the sequence methods below; concrete games derive from it.
	/// </summary>
	public abstract class HydraGPlusFiveByFourSlotGame : HydraGPlusSlotGame
	{
		/// <summary>
		/// Static, so one value is shared by every instance; InitFiveByFourCelebrations reads it,
		/// so it has to be set before InitCelebrations runs, and OnDestroy puts it back to false.
		/// </summary>
		public static bool CONFIG_BigWinsUseAnimations                      = false;

		/// <summary>
		/// Holds 43 rects, and InitCoords fills every index from 0 to 42; all of the values lie
		/// between 0 and 1, and the sprites, dashboard and reels look up rects here by index.
		/// </summary>
		protected PhantomRect[]		pRects_GPlusFiveByFourCoords			= new PhantomRect[43];
		
    	/// <summary>
    	/// Drawn over the reels while the free-spins award is shown; DoClickToStartInitial scales
    	/// it in and DoClickToStartClicked scales it back out.
    	/// </summary>
    	protected PhantomSprite		pSprite_ClickToContinue							= null;
    	/// <summary>
    	/// Its ActionsComplete is what UpdateFSTallyBonus waits on, so the length of the tally
    	/// sequence is set by this sprite's queue.
    	/// </summary>
    	protected PhantomSprite 	pSprite_TallyPanel									= null;
    	/// <summary>
    	/// Starts with empty text; InitFSTallyBonus queues the credits string and then clears it
    	/// again.
    	/// </summary>
    	protected PhantomSprite		pSprite_TallyText								= null;
    	
    	/// <summary>
    	/// Fades in, animates and fades out during InitFSRetrigger; UpdateFSRetrigger moves on once
    	/// this sprite is idle.
    	/// </summary>
    	protected PhantomSprite		pSprite_Retrigger								= null;
    	
		/// <summary>
		/// InitFiveOfAKind picks the singular sprite for one five-of-a-kind payline and the plural
		/// one for more than one.
		/// </summary>
		protected PhantomSprite		pSprite_FiveOfAKindSingular						= null;
    	protected PhantomSprite		pSprite_FiveOfAKindPlural						= null;
    	/// <summary>
    	/// A number tile map shown only for two to ten paylines, each on frame count minus one.
    	/// </summary>
    	protected PhantomSprite		pSprite_FiveOfAKindNumber						= null;
    	
    	protected PhantomSprite 	pSprite_FreeSpinsWords							= null;
    	protected PhantomSprite 	pSprite_AwardedWord								= null;
    	protected PhantomSprite 	pSprite_FreeSpinNumber							= null;
    	/// <summary>
    	/// First and last frame of the free spins number animation for the current award;
    	/// ResetSpinBasedVariables sets both to -1, and UpdateFSClickToContinue skips its replay
    	/// while the end frame is -1.
    	/// </summary>
    	protected int						iFSNumStartFrame						= 0;
    	protected int						iFSNumEndFrame							= 0;
    	
  	  	/// <summary>
  	  	/// Created by InitFiveByFourArtAssetMap; the sprite, dashboard and celebration setup all
  	  	/// read textures and tile maps from it.
  	  	/// </summary>
  	  	protected HydraGPlusFiveByFourAssetMap			assetMap_GPlusFiveByFour			= null;
		protected HydraGPlusFiveByFourSoundAssetMap		assetMap_GPlusFiveByFourSounds		= null;

		/// <summary>
		/// Never drawn; its queued dummy action acts as the delay that gates each step of
		/// UpdateFSClickToContinue.
		/// </summary>
		protected PhantomSprite		pSprite_ClickToContinueDummy					= new PhantomSprite();
		/// <summary>
		/// Never drawn; its dummy action ends the five-of-a-kind display, and UpdateFiveOfAKind
		/// waits for it.
		/// </summary>
		protected PhantomSprite		pSprite_FiveOfAKindDummy						= new PhantomSprite();
		/// <summary>
		/// Never drawn; holds the timed play and stop actions for the five-of-a-kind transition
		/// sound.
		/// </summary>
		protected PhantomSprite		pSprite_FiveOfAKindSoundTimer					= new PhantomSprite();

    	/// <summary>
    	/// Step counter for the click-to-continue sequence, cycling 0, 1, 2, 3 and back to 0;
    	/// InitFSClickToContinue resets it to 0.
    	/// </summary>
    	protected int		m_eHydraGPlusFiveByFourSubGameState 	= 0;

    	/// <summary>
    	/// Copied into bBaseTrigToggle at every spin reset; while it is false no per-reel trigger
    	/// sound plays.
    	/// </summary>
    	protected bool      bOkToPlayBaseBonusTrigSound     		= false;
    	/// <summary>
    	/// Re-armed each spin and cleared by HandleReelLandedEvent at the first landed reel with no
    	/// bonus symbol, which stops the trigger sounds for the rest of that spin.
    	/// </summary>
    	private bool		bBaseTrigToggle                         = false;
    	
        protected HydraGPlusFiveByFourSlotGame() : base()
        {
			// Empty
        }
        
		#region Init
		
		/// <summary>
		/// The base runs first, so the reel and row counts set here replace whatever the base
		/// assigned.
		/// </summary>
		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			
			iNumberOfReels = 5;
			iNumberOfRows = 4;
		}

		protected override void InitializeAssetMaps()
		{
			// The base maps are built first; assetMap_GPlus and assetMap_GPlusSounds, which are
			// used further down, come from there.
			base.InitializeAssetMaps();
			
			// Goes through the virtual hook, so a subclass can swap in other art while the sound
			// map stays the same.
			InitFiveByFourArtAssetMap();
			assetMap_GPlusFiveByFourSounds            = new HydraGPlusFiveByFourSoundAssetMap( atlas, CONFIG_UsingSlimmedAssets );

			// Registered with the manager alongside the art map so that both get loaded with the
			// rest of the game's assets.
			assetMapManager.Add( assetMap_GPlusFiveByFourSounds );
		}
		
		/// <summary>
		/// Loads the five-by-four art map; the HD games load their HD art in its place.
		/// </summary>
		protected virtual void InitFiveByFourArtAssetMap()
		{
			// Wraps the shared atlas; the slim setting is passed in right after construction so
			// that both art variants come from the same map type.
			assetMap_GPlusFiveByFour                  = new HydraGPlusFiveByFourAssetMap( atlas );
			assetMap_GPlusFiveByFour.SetUsesSlimAssets(CONFIG_UsingSlimmedAssets);
			assetMapManager.Add( assetMap_GPlusFiveByFour );
		}
		
		public override void InitPhantomSprites()
		{
			// Base sprites come first; the overlay sprites then read the art map built in
			// InitializeAssetMaps and the rects from InitCoords.
			base.InitPhantomSprites();
			InitFiveByFourSprites();
		}
		
		/// <summary>
		/// Makes the overlay sprites from the five-by-four art; the HD games make them from their HD art.
		/// </summary>
		protected virtual void InitFiveByFourSprites()
		{
			// Click To Continue
			pSprite_ClickToContinue = new PhantomSprite( assetMap_GPlusFiveByFour.pAnimTileMap_ClickToStart.Clone() );
			// Every overlay sprite starts at fade level 0, so nothing shows until a sequence
			// queues a fade or scale on it.
			pSprite_ClickToContinue.SetFadeLevel( 0.0f );
			pSprite_ClickToContinue.SetMidPosition( pRects_GPlusFiveByFourCoords[ 30 ].Center() );
			
			// Five of a kind textes
			pSprite_FiveOfAKindSingular = new PhantomSprite( assetMap_GPlusFiveByFour.pAnimTileMap_FiveOfAKindSingle );
			pSprite_FiveOfAKindSingular.SetFadeLevel( 0.0f );
			pSprite_FiveOfAKindSingular.SetMidPosition( pRects_GPlusFiveByFourCoords[ 26 ].Center() );

			pSprite_FiveOfAKindPlural = new PhantomSprite( assetMap_GPlusFiveByFour.pAnimTileMap_FiveOfAKindPlural );
			pSprite_FiveOfAKindPlural.SetFadeLevel( 0.0f );
			pSprite_FiveOfAKindPlural.SetMidPosition( pRects_GPlusFiveByFourCoords[ 27 ].Center() );
			
			pSprite_FiveOfAKindNumber = new PhantomSprite( assetMap_GPlusFiveByFour.pTileMap_FiveOfAKindNumbers );
			pSprite_FiveOfAKindNumber.SetFadeLevel( 0.0f );
			pSprite_FiveOfAKindNumber.SetMidPosition( pRects_GPlusFiveByFourCoords[ 28 ].Center() );
			
			// Tally texts
			pSprite_TallyPanel = new PhantomSprite( assetMap_GPlusFiveByFour.pTileMap_CreditsWon );
			pSprite_TallyPanel.SetFadeLevel( 0.0f );
			pSprite_TallyPanel.SetMidPosition( pRects_GPlusFiveByFourCoords[ 24 ].Center() );
			
			// A font sprite with empty text; its string only arrives through QueueChangeText in
			// InitFSTallyBonus.
			pSprite_TallyText = new PhantomSprite( "", assetMap_GPlus.pFont_GPlus5x4BigWinPanelFont );
			pSprite_TallyText.SetFadeLevel( 0.0f );
			pSprite_TallyText.SetMidPosition( pRects_GPlusFiveByFourCoords[ 25 ].Center() );
			// Limits the drawn text to the width of rect 25, so a long credits string stays inside
			// the tally panel.
			pSprite_TallyText.SetDrawWithinWidth( pRects_GPlusFiveByFourCoords[ 25 ].w );
			
			// Free spins awarded text
			pSprite_FreeSpinsWords = new PhantomSprite( assetMap_GPlusFiveByFour.pAnimTileMap_FreeSpinsText );
			pSprite_FreeSpinsWords.SetFadeLevel( 0.0f );
			pSprite_FreeSpinsWords.SetMidPosition( pRects_GPlusFiveByFourCoords[ 31 ].Center() );
			
			pSprite_AwardedWord = new PhantomSprite( assetMap_GPlusFiveByFour.pAnimTileMap_AwardedText );
			pSprite_AwardedWord.SetFadeLevel( 0.0f );
			pSprite_AwardedWord.SetMidPosition( pRects_GPlusFiveByFourCoords[ 32 ].Center() );
			
			pSprite_FreeSpinNumber = new PhantomSprite( assetMap_GPlusFiveByFour.pTileMap_FreeSpinNumbers );
			pSprite_FreeSpinNumber.SetFadeLevel( 0.0f );
			// Shares rect 31 with the free spins words, so the number and the words are centred on
			// the same point.
			pSprite_FreeSpinNumber.SetMidPosition( pRects_GPlusFiveByFourCoords[ 31 ].Center() );
			
			// Retrigger
			pSprite_Retrigger = new PhantomSprite( assetMap_GPlusFiveByFour.pAnimTileMap_Retrigger );
			pSprite_Retrigger.SetFadeLevel( 0.0f );
			pSprite_Retrigger.SetMidPosition( pRects_GPlusFiveByFourCoords[ 29 ].Center() );
		}
		
		protected override void InitCoords()
		{
			// The base coordinates are set up first; this array is separate from them and is only
			// read by the code in this class.
			base.InitCoords();
			
			// Dashboard individual button and meter placements.
			pRects_GPlusFiveByFourCoords[ 0 ]  = new PhantomRect( 0.21562500f, 0.71666664f, 0.070312500f, 0.125f );
			pRects_GPlusFiveByFourCoords[ 1 ]  = new PhantomRect( 0.28984374f, 0.71666664f, 0.068750000f, 0.125f );
			pRects_GPlusFiveByFourCoords[ 2 ]  = new PhantomRect( 0.5023438f, 0.76805556f, 0.028125000f, 0.07361111f );
			pRects_GPlusFiveByFourCoords[ 3 ]  = new PhantomRect( 0.58984375f, 0.76805556f, 0.027343750f, 0.07361111f );
			pRects_GPlusFiveByFourCoords[ 4 ]  = new PhantomRect( 0.62265620f, 0.71666664f, 0.160156250f, 0.125f );
			pRects_GPlusFiveByFourCoords[ 5 ]  = new PhantomRect( 0.6921875f, 0.82361114f, 0.021093750f, 0.015277778f );
			
			// Dashboard meter rects.
			pRects_GPlusFiveByFourCoords[ 6 ]  = new PhantomRect( 0.29296875f, 0.75277776f, 0.06093750f, 0.05277778f );		// Free spins number
			pRects_GPlusFiveByFourCoords[ 7 ]  = new PhantomRect( 0.21953125f, 0.7250000f, 0.13515624f, 0.09583333f );		// Win meter
			pRects_GPlusFiveByFourCoords[ 8 ]  = new PhantomRect( 0.36562500f, 0.7236111f, 0.24765626f, 0.036111113f );			// Dashboard message display.
			pRects_GPlusFiveByFourCoords[ 9 ]  = new PhantomRect( 0.36562500f, 0.77916664f, 0.12890625f, 0.044444446f );		// Meter Bet
			pRects_GPlusFiveByFourCoords[ 10 ] = new PhantomRect( 0.5367187f, 0.77916664f, 0.047656250f, 0.044444446f);		// Total Bet
			pRects_GPlusFiveByFourCoords[ 11 ] = new PhantomRect( 0.62578124f, 0.7250000f, 0.15390626f, 0.09583333f );		// Credit meter
			
			// Reel Coordinates
			pRects_GPlusFiveByFourCoords[ 12 ] = new PhantomRect( 0.21953125f, 0.033333335f, 0.1109375f, 0.64444447f);
			pRects_GPlusFiveByFourCoords[ 13 ] = new PhantomRect( 0.33203125f, 0.033333335f, 0.1109375f, 0.64444447f);
			pRects_GPlusFiveByFourCoords[ 14 ] = new PhantomRect( 0.44453126f, 0.033333335f, 0.1109375f, 0.64444447f);
			pRects_GPlusFiveByFourCoords[ 15 ] = new PhantomRect( 0.5570313f, 0.033333335f, 0.1109375f, 0.64444447f);
			pRects_GPlusFiveByFourCoords[ 16 ] = new PhantomRect( 0.6695312f, 0.033333335f, 0.1109375f, 0.64444447f);
			
			// PSEUDO REELS
			pRects_GPlusFiveByFourCoords[ 17 ] = new PhantomRect( 0.21953125f, 0.033333335f, 0.1109375f, 0.16111112f);
			
			// Base Game Bonus Symbol Landed - Interim Sequence
			pRects_GPlusFiveByFourCoords[ 18 ] = new PhantomRect( 0.14140625f, 0.016666668f, 0.703125f, 0.3472222f);
			pRects_GPlusFiveByFourCoords[ 19 ] = new PhantomRect( 0.31328124f, 0.06666667f, 0.37109375f, 0.09583333f);
			
			// Free Spins Mode - Interim Sequence
			pRects_GPlusFiveByFourCoords[ 20 ] = new PhantomRect( 0.125f, 0.016666668f, 0.7421875f, 0.48750000f);
			pRects_GPlusFiveByFourCoords[ 21 ] = new PhantomRect( 0.28593750f, 0.13333334f, 0.42656250f, 0.11111111f);
			pRects_GPlusFiveByFourCoords[ 22 ] = new PhantomRect( 0.125f, 0.016666668f, 0.75f, 0.372222210f);
			pRects_GPlusFiveByFourCoords[ 23 ] = new PhantomRect( 0.29453126f, 0.06666667f, 0.40859374f, 0.122222220f);
			
			// Tally Bonus Sequence
			pRects_GPlusFiveByFourCoords[ 24 ] = new PhantomRect( 0.125f, 0.016666668f, 0.75f, 0.3472222f);
			pRects_GPlusFiveByFourCoords[ 25 ] = new PhantomRect( 0.34218750f, 0.14583333f, 0.31406250f, 0.13888890f);
			
			// Five of a kind Transition
			pRects_GPlusFiveByFourCoords[ 26 ] = new PhantomRect( 0.2640625f, 0.05f, 0.46875f, 0.1388889f);
			pRects_GPlusFiveByFourCoords[ 27 ] = new PhantomRect( 0.2640625f, 0.20694445f, 0.46875f, 0.1388889f);
			pRects_GPlusFiveByFourCoords[ 28 ] = new PhantomRect( 0.45156250f, 0.033333335f, 0.09765625f, 0.17361110f);
			
			// Retrigger Transition
			pRects_GPlusFiveByFourCoords[ 29 ] = new PhantomRect( 0.19921875f, 0.044444446f, 0.61328125f, 0.14305556f );			
			
			// Click To Start Rect
			pRects_GPlusFiveByFourCoords[ 30 ] = new PhantomRect( 0.24296875f, 0.3888889f, 0.51484376f, 0.15138888f );			
			
			// Free Spins Awarded Text
			pRects_GPlusFiveByFourCoords[ 31 ] = new PhantomRect( 0.16953126f, 0.059722222f, 0.66015625f, 0.15277778f );
			pRects_GPlusFiveByFourCoords[ 32 ] = new PhantomRect( 0.2765625f, 0.2125f, 0.44765624f, 0.15277778f );
			
			// Congratulations Text
			pRects_GPlusFiveByFourCoords[ 33 ] = new PhantomRect( 0.22265625f, 0.55972224f, 0.5546875f, 0.0944444460f );
			
			// Credits Won Rect
			pRects_GPlusFiveByFourCoords[ 34 ] = new PhantomRect( 0.24296875f, 0.50555557f, 0.51484376f, 0.15138888f );			

			// Big Win Title screen rect.
			pRects_GPlusFiveByFourCoords[ 35 ] = new PhantomRect( 0.3796875f, 0.31666666f, 0.2421875f, 0.18055555f );
			// Main winnings panel rect.
			pRects_GPlusFiveByFourCoords[ 36 ] = new PhantomRect( 0.3796875f, 0.083333336f, 0.303125f, 0.2f );
			// Main winnings top row coordinates.
			pRects_GPlusFiveByFourCoords[ 37 ] = new PhantomRect( 0.31875f, 0.07777778f, 0.0875f, 0.115277775f );

			pRects_GPlusFiveByFourCoords[ 38 ] = new PhantomRect( 0.125f, 0.016666668f, 0.75f, 0.8333333f );
			pRects_GPlusFiveByFourCoords[ 39 ] = new PhantomRect( 0.33671874f, 0.7722222f, 0.32734376f, 0.06111111f );
			pRects_GPlusFiveByFourCoords[ 40 ] = new PhantomRect( 0.44296876f, 0.78055555f, 0.11484375f, 0.034722224f );
			pRects_GPlusFiveByFourCoords[ 41 ] = new PhantomRect( 0.6171875f, 0.78194445f, 0.0375f, 0.030555556f );
			pRects_GPlusFiveByFourCoords[ 42 ] = new PhantomRect( 0.34609374f, 0.78194445f, 0.0375f, 0.0305555560f );
		}
		
		protected override void InitReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			// Every reel set created gets rect 8 as its dashboard message area, for base and
			// free-spin sets alike.
			base.InitReelSet( iSetID, betPerLine, symbols, paylines, paylineColors, reelProbs );
			
			pListReelSets[ iSetID ].SetDashboardMessageRect( pRects_GPlusFiveByFourCoords[ 8 ] );
		}

		#region Dashboard
		
		protected override void InitDashboard()
		{
			base.InitDashboard();

			// With the in-game dashboard off, none of these meters or buttons are activated and
			// the base dashboard setup is left as it was.
			if( CONFIG_UsingInGameDashboard )
			{
				// Base Dashboard
				pDashboard.ActivateMeter( 0,  0, assetMap_GPlus.pFont_GPlusCreditsBetFont, pRects_GPlusFiveByFourCoords[ 10 ] );
				// The first argument picks the dashboard: 0 for base play here, 1 for the
				// free-spins block below.
				pDashboard.ActivateMeter( 0,  2, assetMap_GPlus.pFont_GPlusCreditsBetFont, pRects_GPlusFiveByFourCoords[ 9 ] );

				pDashboard.ActivateButton( 0, 7, assetMap_GPlusFiveByFour.pTexture_DecreaseBetPerLine, pRects_GPlusFiveByFourCoords[ 2 ], pRects_GPlusFiveByFourCoords[ 2 ].Center() );
				pDashboard.ActivateButton( 0, 6, assetMap_GPlusFiveByFour.pTexture_IncreaseBetPerLine, pRects_GPlusFiveByFourCoords[ 3 ], pRects_GPlusFiveByFourCoords[ 3 ].Center() );
				pDashboard.ActivateButton( 0, 2, assetMap_GPlusFiveByFour.pTexture_MenuButton, pRects_GPlusFiveByFourCoords[ 0 ], pRects_GPlusFiveByFourCoords[ 0 ].Center() );
				pDashboard.ActivateButton( 0, 3, assetMap_GPlusFiveByFour.pTexture_DenomButton, pRects_GPlusFiveByFourCoords[ 1 ], pRects_GPlusFiveByFourCoords[ 1 ].Center() );
				
				// Free Spins Dashboard
				pDashboard.ActivateMeter( 1, 3, assetMap_GPlus.pFont_GPlusCreditsBetFont, pRects_GPlusFiveByFourCoords[ 10 ] );
				pDashboard.ActivateMeter( 1, 2, assetMap_GPlus.pFont_GPlusCreditsBetFont, pRects_GPlusFiveByFourCoords[ 9 ] );
				pDashboard.ActivateMeter( 1, 4, assetMap_GPlus.pFont_GPlus5x4WinMeterFont, pRects_GPlusFiveByFourCoords[ 7 ] );

				// All buttons share the same press, hover and release sounds from the base asset
				// map.
				pDashboard.SetAllButtonSounds( assetMap_HydraBase.pSample_SlotButtonPress, assetMap_HydraBase.pSample_MouseOver, assetMap_HydraBase.pSample_SlotButtonRelease );
			}
		}
		
		#endregion
		protected override void InitCelebrationCoords()
		{
			// The base setup runs, but the list it may have made is then replaced by the new list
			// below.
			base.InitCelebrationCoords();
			
			// Eight placeholder rects are added first so that the assignments by index below all
			// hit existing entries.
			pList_HydraCelebrationCoords = new PhantomArrayList<PhantomRect>();
			for( int i = 0; i < 8; ++i )
			{
				pList_HydraCelebrationCoords.Add( new PhantomRect(0,0, 0,0) );
			}
			
			// Indices 3 and 4 hold the same rect, which is also rect 11 in
			// pRects_GPlusFiveByFourCoords.
			pList_HydraCelebrationCoords[ 3 ] = new PhantomRect( 0.62578124f, 0.7250000f, 0.15390626f, 0.09583333f ); // Credit Meter
			pList_HydraCelebrationCoords[ 4 ] = new PhantomRect( 0.62578124f, 0.7250000f, 0.15390626f, 0.09583333f ); // Win Meter
			
			// Indices 0 to 2 are the same as rects 18, 20 and 22 of the main coordinate array, one
			// for each big win tier.
			pList_HydraCelebrationCoords[ 0 ] = new PhantomRect( 0.14140625f, 0.016666668f, 0.703125f,   0.3472222f );   // Main area Coords | Big Win
			pList_HydraCelebrationCoords[ 1 ] = new PhantomRect( 0.125f,      0.016666668f, 0.7421875f,  0.48750000f ); // Main area Coords | Super Big Win
			pList_HydraCelebrationCoords[ 2 ] = new PhantomRect( 0.125f,      0.016666668f, 0.75f,       0.372222210f ); // Main area Coords | Mega Big Win
			
			// Indices 5 to 7 use the x, width and height of rects 19, 21 and 23 but sit higher:
			// 0.055555556 against 0.06666667 for index 5, which is 0.0111 up.
			pList_HydraCelebrationCoords[ 5 ] = new PhantomRect( 0.31328124f, 0.055555556f, 0.37109375f, 0.09583333f );   // Main area Coords | Inherit
			pList_HydraCelebrationCoords[ 6 ] = new PhantomRect( 0.28593750f, 0.12222222f, 0.42656250f, 0.11111111f );   // Main area Coords | Inherit
			pList_HydraCelebrationCoords[ 7 ] = new PhantomRect( 0.29453126f, 0.055555556f, 0.40859374f, 0.122222220f );  // Main area Coords | Inherit	
		}
		
		public override void InitCelebrations()
		{
			base.InitCelebrations();
			InitFiveByFourCelebrations();
		}
		
		/// <summary>
		/// Sets up the big win celebrations from the five-by-four art; the HD games use their HD celebrations.
		/// </summary>
		protected virtual void InitFiveByFourCelebrations()
		{
			// Replaces the manager created by the base; the casts below are needed because the
			// tier-specific calls exist only on the five-by-four celebration type.
			pSlotCelebrationManager = new HydraGPlusFiveByFourSlotCelebrations( m_bShowAsCash );
			((HydraGPlusFiveByFourSlotCelebrations)pSlotCelebrationManager).SetBigWinsUseAnimations( CONFIG_BigWinsUseAnimations );
			// The countup font is placed at celebration rect 5, and both win fonts use rect 3.
			pSlotCelebrationManager.InitCelebrationCountupFont( assetMap_GPlus.pFont_GPlus5x4BigWinPanelFont, pList_HydraCelebrationCoords[ 5 ] );
			pSlotCelebrationManager.InitWinFonts( assetMap_GPlus.pFont_GPlus5x4WinMeterFont, assetMap_GPlus.pFont_GPlus5x4WinMeterFont, pList_HydraCelebrationCoords[ 3 ], pList_HydraCelebrationCoords[ 3 ] );
		   		    
		   	((HydraGPlusFiveByFourSlotCelebrations)pSlotCelebrationManager).AddMainAreaTileMap( assetMap_GPlusFiveByFour.pTileMap_BigWin, 
		   																			 			 1, 
		   																			 			 pList_HydraCelebrationCoords[ 0 ] );

		    ((HydraGPlusFiveByFourSlotCelebrations)pSlotCelebrationManager).AddMainAreaTileMap( assetMap_GPlusFiveByFour.pTileMap_SuperBigWin, 
		    																				  2, 
		    																				  pList_HydraCelebrationCoords[ 1 ] );
		    															
		    ((HydraGPlusFiveByFourSlotCelebrations)pSlotCelebrationManager).AddMainAreaAnimatingTileMap(assetMap_GPlusFiveByFour.pAnimTileMap_MegaBigWin, 
		    																				  		   3, 
		    																				  	   	   pList_HydraCelebrationCoords[ 2 ]);
		   	// Reusable Celebration Key Elements
		   	((HydraGPlusFiveByFourSlotCelebrations)pSlotCelebrationManager).AddMainAreaCelebrationCountup( 1,  pList_HydraCelebrationCoords[ 5 ] );
		   	((HydraGPlusFiveByFourSlotCelebrations)pSlotCelebrationManager).AddMainAreaCelebrationCountup( 2, pList_HydraCelebrationCoords[ 6 ] );
		   	((HydraGPlusFiveByFourSlotCelebrations)pSlotCelebrationManager).AddMainAreaCelebrationCountup( 3,  pList_HydraCelebrationCoords[ 7 ] );
		   	
			((HydraGPlusFiveByFourSlotCelebrations)pSlotCelebrationManager).AddMainParticleSystem( assetMap_GPlus.pParticle_CoinSpray, 1  );
			((HydraGPlusFiveByFourSlotCelebrations)pSlotCelebrationManager).AddMainParticleSystem( assetMap_GPlus.pParticle_CoinSpray, 2 );
			((HydraGPlusFiveByFourSlotCelebrations)pSlotCelebrationManager).AddMainParticleSystem( assetMap_GPlus.pParticle_CoinSpray, 3 );

			((HydraGPlusFiveByFourSlotCelebrations)pSlotCelebrationManager).SetBigWinSounds( assetMap_GPlusSounds.pSample_GPLUSBigWin,
																						  	assetMap_GPlusFiveByFourSounds.pSample_SuperBigWin,
																						  	assetMap_GPlusFiveByFourSounds.pSample_MegaBigWin );
			((HydraGPlusFiveByFourSlotCelebrations)pSlotCelebrationManager).SetBangups( assetMap_GPlusSounds.pSample_BangUps );
			((HydraGPlusFiveByFourSlotCelebrations)pSlotCelebrationManager).SetStingers( assetMap_GPlusSounds.pSample_Stingers );

		}
		
		#endregion Init
		
		#region Effects

		#region Click to Continue
		
		protected override void InitFSClickToContinue()
		{
			// The time is read before the base call, so the black box fade is stamped with the
			// moment this method was entered.
			float fTime = PhantomUtil.PhantomGetTimeMS();
		
			base.InitFSClickToContinue();
			
			// Starts the step counter at 0 so that the next update runs DoClickToStartInitial.
			m_eHydraGPlusFiveByFourSubGameState = 0;

			if( !bInstaSpinsEnabled )
			{
				// Going by the other calls in this class, the arguments are start, from level, to
				// level and duration, so this dims the reel area to 0.4 with no fade time.
				pSprite_BlackBox.QueueFade( fTime, 0.0f, 0.4f, 0 );
			}
		}
		
		protected override void UpdateFSClickToContinue()
		{
			// Replays the free spins number from frame start plus 5 each time the last play ends;
			// for 10 spins with full art the first play runs 30 to 44 and each repeat runs 35 to
			// 44.
			if( iFSNumEndFrame != -1 && !CONFIG_UsingSlimmedAssets && pSprite_FreeSpinNumber.ActionsComplete() && !bInstaSpinsEnabled)
			{
				pSprite_FreeSpinNumber.QueueTileMapAnimation( PhantomUtil.PhantomGetTimeMS(),
				                                              iFSNumStartFrame + 5,
				                                              iFSNumEndFrame,
				                                              16 );
			}
			
			// Steps advance only while the dummy sprite is idle; steps 0 and 2 queue a dummy
			// action 500 ms ahead (none with insta spins), so most steps are spread across frames.
			if( pSprite_ClickToContinueDummy.ActionsComplete() )
			{
				if( m_eHydraGPlusFiveByFourSubGameState == 0 ) // Initial State
				{
					DoClickToStartInitial();
					m_eHydraGPlusFiveByFourSubGameState = 1;
				}
				else if( m_eHydraGPlusFiveByFourSubGameState == 1 )
				{
					// Waits on a mouse release unless insta spins are on, in which case it moves
					// on without input.
					if( PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled )
					{
						DoClickToStartMouseButtonUp();
						// Step 2 runs on the next idle update, because the fade queued by
						// DoClickToStartMouseButtonUp is not put on the dummy.
						m_eHydraGPlusFiveByFourSubGameState = 2;
					}
				}
				else if( m_eHydraGPlusFiveByFourSubGameState == 2 )
				{
					DoClickToStartClicked();
					m_eHydraGPlusFiveByFourSubGameState = 3;
				}
				else if( m_eHydraGPlusFiveByFourSubGameState == 3 )
				{
					// Resets to 0 so that the next free-spins award starts from the initial step
					// again.
					m_eHydraGPlusFiveByFourSubGameState = 0;
					
					CheckPayoutStatus();
				}
			}
		}

		#endregion Click To Continue
		
		#region Retrigger
		
		protected override void InitFSRetrigger()
		{
			base.InitFSRetrigger();

			float fTime = PhantomUtil.PhantomGetTimeMS();
			
			if( !bInstaSpinsEnabled )
			{
				// Fades in over 150 ms, starts the animation, and fades out again 1700 ms later,
				// so the whole sequence ends about 1850 ms after it begins.
				pSprite_Retrigger.QueueFade( fTime, 0.0f, 1.0f, 150.0f );
				pSprite_Retrigger.QueueStartAnimation( fTime );
				
				fTime += 1700.0f;
				
				pSprite_Retrigger.QueueFade( fTime, 1.0f, 0.0f, 150.0f );
			}
		}
		
		protected override void UpdateFSRetrigger()
		{
			// The payout check waits until the retrigger sprite has run out of queued actions.
			if( pSprite_Retrigger.ActionsComplete() )
			{
				CheckPayoutStatus();
			}
		}

		#endregion Retrigger
		
		#region Five of a kind
		
		protected override void InitFiveOfAKind()
		{
			base.InitFiveOfAKind();
			
			// The count of five-of-a-kind paylines picks the singular or plural text and decides
			// whether the number is shown.
			int iFiveOfAKindIterator = GetNumberOfFiveOfAKindPaylines();
			
			float fTime = PhantomUtil.PhantomGetTimeMS();
			
			PhantomSprite pSprite_FiveOfAKind = iFiveOfAKindIterator > 1 ? pSprite_FiveOfAKindPlural : pSprite_FiveOfAKindSingular;
			
			// Slim art fades the text in over 416.67 ms; full art appears at once and relies on
			// its animation.
			if( CONFIG_UsingSlimmedAssets )
			{
				pSprite_FiveOfAKind.QueueFade( fTime, 0.0f, 1.0f, 416.66666f );
			}
			else
			{
				pSprite_FiveOfAKind.QueueFade( fTime, 0.0f, 1.0f, 0.0f );
			}
			
			pSprite_FiveOfAKind.QueueStartAnimation( fTime );
			
			// 5 of a kind sound
			pSprite_FiveOfAKindSoundTimer.QueuePlaySound( fTime, assetMap_GPlusSounds.pSample_GPLUSSymbolTransition );
			
			// Only counts from 2 to 10 show a number; frame is count minus one, so 3 paylines show
			// frame 2, held on that single frame while it scales from 0 to 1 over 250 ms.
			if( iFiveOfAKindIterator > 1 && iFiveOfAKindIterator < 11 )
			{
				int iFiveOfAKindFrameToJumpTo = Mathf.Min( iFiveOfAKindIterator, 10 );
				
				pSprite_FiveOfAKindNumber.QueueTileMapAnimation( fTime, iFiveOfAKindFrameToJumpTo - 1, iFiveOfAKindFrameToJumpTo - 1, 16 );
				pSprite_FiveOfAKindNumber.QueueScale( fTime, 0.0f, 1.0f, 250 );
				pSprite_FiveOfAKindNumber.QueueFade( fTime, 0.0f, 1.0f, 0.0f );
			}
			
			// With slim art the text fades out at 833.33 ms and is back in by 1666.67 ms, and the
			// restart point becomes 833.33 + 416.67 = 1250 ms, the same as the full-art branch.
			if( CONFIG_UsingSlimmedAssets )
			{
				float fFadeTime = 416.66666f;

				fTime += 833.3333f;
				
				pSprite_FiveOfAKind.QueueFade( fTime, 1.0f, 0.0f, fFadeTime );
				
				fTime += fFadeTime;
				
				pSprite_FiveOfAKind.QueueFade( fTime, 0.0f, 1.0f, fFadeTime );
			}
			else
			{
				fTime += 1250.0f;
			}
			
			pSprite_FiveOfAKindSoundTimer.QueueStopSound( fTime, assetMap_GPlusSounds.pSample_GPLUSSymbolTransition );
			pSprite_FiveOfAKindSoundTimer.QueuePlaySound( fTime, assetMap_GPlusSounds.pSample_GPLUSSymbolTransition );

			fTime += 1250.0f;
			
			// The dummy action is queued at 2500 ms, and UpdateFiveOfAKind closes the display once
			// it completes.
			pSprite_FiveOfAKindDummy.QueueDummyAction( fTime, 1.0f );
		}
		
		protected override void UpdateFiveOfAKind()
		{
			base.UpdateFiveOfAKind();
			
			if( pSprite_FiveOfAKindDummy.ActionsComplete() )
			{
				// The count is worked out again here, so it has to match the one from
				// InitFiveOfAKind for the same sprite to be picked and faded out.
				int iFiveOfAKindIterator = GetNumberOfFiveOfAKindPaylines();
			
				float fTime = PhantomUtil.PhantomGetTimeMS();
				
				PhantomSprite pSprite_FiveOfAKind = iFiveOfAKindIterator > 1 ? pSprite_FiveOfAKindPlural : pSprite_FiveOfAKindSingular;
				
				// Anything still queued on the text is dropped before it fades out, so it cannot
				// fade back in afterwards.
				pSprite_FiveOfAKind.ClearActionsQueue();
				
				if( CONFIG_UsingSlimmedAssets )
				{
					pSprite_FiveOfAKind.QueueFade( fTime, 1.0f, 0.0f, 416.66666f );
				}
				else
				{
					pSprite_FiveOfAKind.QueueFade( fTime, 1.0f, 0.0f, 0.0f );
				}
				
				if( iFiveOfAKindIterator > 1 && iFiveOfAKindIterator < 11 )
				{
					if( CONFIG_UsingSlimmedAssets )
					{
						pSprite_FiveOfAKindNumber.QueueFade( fTime, 1.0f, 0.0f, 416.66666f );
						pSprite_FiveOfAKindNumber.QueueScale( fTime, 1.0f, 0.0f, 416.66666f );
					}
					else
					{
						pSprite_FiveOfAKindNumber.QueueFade( fTime, 1.0f, 0.0f, 0.0f );
						pSprite_FiveOfAKindNumber.QueueScale( fTime, 1.0f, 0.0f, 0.0f );
					}
				}
				
				// Called on every update in which the dummy is idle, right after the fade-outs are
				// queued.
				CheckPayoutStatus();
			}
		}
		
		protected override void DoFiveOfKindClickThrough()
		{
			base.DoFiveOfKindClickThrough();
			
			// Stops every pending five-of-a-kind action and hides all three text sprites straight
			// away, then fades the sound out over 150 ms; ResetSpinBasedVariables calls this on
			// each spin.
			pSprite_FiveOfAKindSoundTimer.ClearActionsQueue();
			pSprite_FiveOfAKindNumber.ClearActionsQueue();
			pSprite_FiveOfAKindPlural.ClearActionsQueue();
			pSprite_FiveOfAKindSingular.ClearActionsQueue();
			
			pSprite_FiveOfAKindNumber.SetFadeLevel( 0.0f );
			pSprite_FiveOfAKindPlural.SetFadeLevel( 0.0f );
			pSprite_FiveOfAKindSingular.SetFadeLevel( 0.0f );
			
			
			assetMap_GPlusSounds.pSample_GPLUSSymbolTransition.SetFadeOut( 150.0f );
		}
		
		#endregion Five of a kind
		
		#region Tally Bonus
		
		protected override void UpdateFSTallyBonus()
		{
			base.UpdateFSTallyBonus();
			
			// The tally ends when the panel's queue is empty, so the panel's fade-out is what sets
			// the end time.
			if( pSprite_TallyPanel.ActionsComplete() )
			{
				CheckPayoutStatus();
			}
		}

		protected override void InitFSTallyBonus()
		{
			base.InitFSTallyBonus();
			
			float fTime = PhantomUtil.PhantomGetTimeMS();
			
			if( !bInstaSpinsEnabled )
			{
				// The panel fades in over 250 ms while the text shows at once; with insta spins
				// nothing is queued and the panel is already idle.
				pSprite_TallyPanel.QueueFade( fTime, 0.0f, 1.0f, 250 );
				pSprite_TallyText.QueueFade( fTime, 0.0f, 1.0f, 0.0f );
				
				if( !CONFIG_UsingSlimmedAssets )
				{
					// Full art plays panel frames 0 to 9 first, which pushes the text back by 750
					// ms.
					pSprite_TallyPanel.QueueTileMapAnimation( fTime, 0, 9, 16 );
					
					fTime += 750;
				}
				
				// Shows the celebration manager's current value as credits or cash; the remaining
				// arguments come from the denomination and bet settings.
				pSprite_TallyText.QueueChangeText( fTime,  PhantomSlotUtil.GetCreditsString( pSlotCelebrationManager.GetCurrentValue(), 
																							( SlotMachineDenominations )m_eCurrentDenomination,
																							m_bShowAsCash,
																							false,
																							( m_iBetPerLine < 100 ),
																							m_iBetPerLine ) );// Set text
				// The amount stays up for 2500 ms: from 750 to 3250 ms with full art, or 0 to 2500
				// ms with slim art.
				fTime += 2500;
				
				pSprite_TallyText.QueueChangeText( fTime,  string.Empty );// Set text
				
				if( !HydraReelSlotGame.CONFIG_UsingSlimmedAssets )
				{
					pSprite_TallyPanel.QueueTileMapAnimation( fTime, 9, 11, 16 );

					// With full art, frames 9 to 11 play and the fade-out starts 187.5 ms later,
					// so the panel is gone at 3687.5 ms; slim art ends at 2750 ms.
					fTime += 187.5f; // Alignment Correction
				}
				
				pSprite_TallyPanel.QueueFade( fTime, 1.0f, 0.0f, 250 );
				pSprite_TallyText.QueueFade( fTime, 1.0f, 0.0f, 0.0f );	
			}
		}
		
		#endregion Tally Bonus

		#region Click To Start

		protected virtual void DoClickToStartInitial()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			
			// Sets the free spins number frame range even with insta spins, which the replay in
			// UpdateFSClickToContinue relies on.
			ShowFreeSpinsAwardedText( fTime );

			pSprite_ClickToContinue.ClearActionsQueue();
			
			if( !bInstaSpinsEnabled )
			{
				// Fades from the current level, so a sprite that is still partly faded does not
				// jump back to 0 first.
				pSprite_ClickToContinue.QueueFadeFromCurrent( fTime, 1.0f, 250 );
				pSprite_ClickToContinue.QueueStartAnimation( fTime );
				pSprite_ClickToContinue.QueueScale( fTime, 0.0f, 1.0f, 500 );
				
				fTime += 500;
				
				// Step 1 of UpdateFSClickToContinue starts checking for a click only after this
				// 500 ms pop-in has ended.
				pSprite_ClickToContinueDummy.QueueDummyAction( fTime, 1.0f );
			}
		}
		
		protected virtual void ShowFreeSpinsAwardedText(float fTime)
		{
			// m_iNumberOfFreeSpins is read at the moment the award text is shown and decides which
			// frame range plays.
			int iNumberOfFreeSpinsAwarded = m_iNumberOfFreeSpins;

			iFSNumStartFrame			  = GetStartingFrameNumberForFreeSpinsNumber( iNumberOfFreeSpinsAwarded );
			iFSNumEndFrame				  = GetEndingFrameNumberForFreeSpinsNumber  ( iNumberOfFreeSpinsAwarded );
			
			if( !bInstaSpinsEnabled )
			{
				// With full art 8 spins plays frames 15 to 29; with slim art it shows frame 1
				// only, since the start and end frames are the same.
				pSprite_FreeSpinNumber.QueueTileMapAnimation( fTime, 
		 					                              	  iFSNumStartFrame, 
		 					                              	  iFSNumEndFrame, 
		 					                              	  16 );
		 					                              	  
		 		pSprite_FreeSpinNumber.QueueFade( fTime, 0.0f, 1.0f, 250 );
		 		pSprite_FreeSpinsWords.QueueFade( fTime, 0.0f, 1.0f, 250 );
		 		pSprite_AwardedWord.QueueFade( fTime, 0.0f, 1.0f, 250 );
		 		
		 		pSprite_FreeSpinsWords.QueueStartAnimation( fTime );
		 		pSprite_AwardedWord.QueueStartAnimation( fTime );
			}
		}
		
		protected virtual void FadeFreeSpinsAwardedText(float fTime)
		{
			// The three award sprites fade out together over 250 ms, the reverse of the fade-in in
			// ShowFreeSpinsAwardedText.
			if( !bInstaSpinsEnabled )
			{
		 		pSprite_FreeSpinNumber.QueueFade( fTime, 1.0f, 0.0f, 250 );
		 		pSprite_FreeSpinsWords.QueueFade( fTime, 1.0f, 0.0f, 250 );
		 		pSprite_AwardedWord.QueueFade( fTime, 1.0f, 0.0f, 250 );
			}
		}
		
		protected virtual void DoClickToStartMouseButtonUp()
		{
			FadeFreeSpinsAwardedText( PhantomUtil.PhantomGetTimeMS() );
		}
		
		protected virtual void DoClickToStartClicked()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			
			if( !bInstaSpinsEnabled )
			{
				// Clears the dim set up by InitFSClickToContinue and sets it back to 0 at once.
				pSprite_BlackBox.ClearActionsQueue();
				pSprite_BlackBox.SetFadeLevel( 0.0f );

				pSprite_ClickToContinue.ClearActionsQueue();
				// Shrinks the prompt to scale 0 over 500 ms; its fade level is left at 1, so it is
				// hidden by the scale alone.
				pSprite_ClickToContinue.QueueScale( fTime, 1.0f, 0.0f, 500 );
				
				fTime += 500;
				
				pSprite_ClickToContinue.QueueStopAnimation( fTime );
				
				// Step 3 in UpdateFSClickToContinue waits for this dummy action, which is why the
				// payout check comes after the shrink.
				pSprite_ClickToContinueDummy.QueueDummyAction( fTime, 1.0f );
			}
		}
		
		#endregion Click To Start
		
		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();
			
			// The black box is clipped to the area of all reels, so the dim covers only the reels
			// and not the dashboard.
			DrawUtils.SetClipRect( GetRectForAllReels( GetAppropriateReelSet() ) );
			pSprite_BlackBox.Update();
			pSprite_BlackBox.Draw();
			DrawUtils.UnSetClipRect();
			
			// Timer sprites are updated without being drawn; leaving out their Update would keep
			// their queues from ever completing.
			pSprite_FiveOfAKindDummy.Update();
			pSprite_FiveOfAKindSoundTimer.Update();
			
			// Later draws appear over earlier ones, so the retrigger text at the end is drawn on
			// top of all the other overlays.
			pSprite_FiveOfAKindSingular.Update();
			pSprite_FiveOfAKindSingular.Draw();
			
			pSprite_FiveOfAKindPlural.Update();
			pSprite_FiveOfAKindPlural.Draw();
			
			pSprite_FiveOfAKindNumber.Update();
			pSprite_FiveOfAKindNumber.Draw();
			
			pSprite_ClickToContinueDummy.Update();
			pSprite_ClickToContinue.Update();
			pSprite_ClickToContinue.Draw();
			
			pSprite_FreeSpinNumber.Update();
			pSprite_FreeSpinNumber.Draw();
			
			pSprite_FreeSpinsWords.Update();
			pSprite_FreeSpinsWords.Draw();
			
			pSprite_AwardedWord.Update();
			pSprite_AwardedWord.Draw();
			
			pSprite_TallyPanel.Update();
			pSprite_TallyPanel.Draw();
			
			pSprite_TallyText.Update();
			pSprite_TallyText.Draw();
			
			pSprite_Retrigger.Update();
			pSprite_Retrigger.Draw();
		}
		#endregion Effects
		#region Utils
		
		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
			
			// Every spin starts by hiding and silencing any five-of-a-kind overlay left over from
			// the previous result.
			DoFiveOfKindClickThrough();
			
			// Re-arms the trigger sound toggle from the flag, and setting the end frame to -1
			// turns off the number replay until an award sets new frames.
			bBaseTrigToggle        = bOkToPlayBaseBonusTrigSound;
			iFSNumStartFrame       = -1;
			iFSNumEndFrame         = -1;
		}
				
		protected override float GetAnticipationYScale()
		{
			// A fixed anticipation vertical scale of 1.2 for this layout.
			return 1.2f;
		}

		protected override PhantomSample GetAnticipationSound()
		{
			// Indexed by the landed bonus symbol count minus one, so one symbol plays entry 0; the
			// count has to be at least 1 and within the array length.
			return assetMap_GPlusFiveByFourSounds.pSample_Anticipations[ iNumberOfBonusSymbolsLanded - 1 ];
		}

		protected override void StopAllAnticipationSounds()
		{
			base.StopAllAnticipationSounds();
			
			// Stops every anticipation sample in the five-by-four map, whichever one is playing.
			for( int i = 0; i < assetMap_GPlusFiveByFourSounds.pSample_Anticipations.Length; ++i )
			{
				assetMap_GPlusFiveByFourSounds.pSample_Anticipations[ i ].Stop();
			}
		}
		
		protected override float GetTransitionOutOfBonusRoundDuration()
		{
			// All four transition durations in this class return the same 10.0.
			return 10.0f;
		}
		
		public override float GetTransitionIntoFreeSpinsFadeDuration()
		{
			return 10.0f;
		}
		
		protected override float GetTransitionOutOfFreeSpinModeDuration()
		{
			return 10.0f;
		}
		
		protected override float GetTransitionOutOfFreeSpinsFadeDuration()
		{
			return 10.0f;
		}
		
		protected override PhantomRect GetRectForReel( int iReelSetID, int iReelID )
		{
			// The reel set id is not used, so every set shares reels at rects 12 to 16; any other
			// reel id gets the full 0,0,1,1 rect.
			switch( iReelID )
			{
			case 0: return pRects_GPlusFiveByFourCoords[12];
			case 1: return pRects_GPlusFiveByFourCoords[13];
			case 2: return pRects_GPlusFiveByFourCoords[14];
			case 3: return pRects_GPlusFiveByFourCoords[15];
			case 4: return pRects_GPlusFiveByFourCoords[16];
			
			default: return new PhantomRect( 0, 0, 1, 1 );
			}
		}
		
		protected int GetStartingFrameNumberForFreeSpinsNumber( int iNumberOfFreeSpins )
		{
			// Counts of 5, 8, 10, 20 and 50 have their own start frames; any other count gets 0,
			// which is the same as 5.
			if     ( iNumberOfFreeSpins == 5 )  { return 0; }
			else if( iNumberOfFreeSpins == 8 )  { return CONFIG_UsingSlimmedAssets ? 1 : 15;}
			else if( iNumberOfFreeSpins == 10 ) { return CONFIG_UsingSlimmedAssets ? 2 : 30;}
			else if( iNumberOfFreeSpins == 20 ) { return CONFIG_UsingSlimmedAssets ? 3 : 45;}
			else if( iNumberOfFreeSpins == 50 ) { return CONFIG_UsingSlimmedAssets ? 4 : 60;}
			else return 0;
		}
		
		protected int GetEndingFrameNumberForFreeSpinsNumber( int iNumberOfFreeSpins )
		{
			// Slim art has one frame per count, so the end frame is the start frame.
			if(CONFIG_UsingSlimmedAssets)
				return GetStartingFrameNumberForFreeSpinsNumber( iNumberOfFreeSpins );
			
			int iResult = GetStartingFrameNumberForFreeSpinsNumber( iNumberOfFreeSpins );
			
			// Full art has 15 frames per count, so 20 spins runs from 45 to 59.
			if(!CONFIG_UsingSlimmedAssets)
        		iResult += 14;
			
			return iResult;
		}
		
		#endregion Utils
		
		#region Main
		
		public override void OnDestroy()
		{
			base.OnDestroy();
			
			// Sets the shared static back to false so the next game instance starts with still big
			// wins unless it sets the flag again.
			CONFIG_BigWinsUseAnimations = false;
		}
		
		public override void HandleReelLandedEvent( int iSetID, int iReelID )
		{
			base.HandleReelLandedEvent( iSetID, iReelID );

			// The trigger sound plays only while both flags are set; the toggle falls to false at
			// the first landed reel with no bonus symbol.
			if( bOkToPlayBaseBonusTrigSound
			 && bBaseTrigToggle )
			{
				if( GetNumberOfBonusSymbolsOnReel( GetAppropriateReelSet(), iReelID ) > 0 )
				{
					// Picks the sample by reel id, so pSample_Trigs needs an entry for each of the
					// five reels.
					assetMap_GPlusFiveByFourSounds.pSample_Trigs[ iReelID ].Play();
				}
				else
				{
					bBaseTrigToggle = false;
				}
			}
		}
		
		#endregion Main
	}
}
