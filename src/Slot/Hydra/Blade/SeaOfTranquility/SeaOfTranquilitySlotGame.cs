/*
 * Runs a five-reel, 40-line slot game on top of HydraBladeSlotGame. It builds the symbol tables, a
 * base and a free-spin reel set and a shared winstack, then drives spin features through
 * bonus-queue entries that InitBonus and UpdateBonus dispatch by ID. As each reel lands, a wild or
 * bonus symbol in row 0 or 4 sets a close-enough flag and lights that band. Before payout the lit
 * bands are revealed and reels holding a wild are turned wild; two or more consecutive bonus reels
 * from the left queue a scatter pay, a bonus-symbol reveal, a trans-in and free spins. Timed
 * effects are fades, moves and sounds queued on sprites at absolute millisecond times, and a timer
 * sprite's ActionsComplete gates each stage before CheckPayoutStatus moves on.
 * ResetSpinBasedVariables clears per-spin state, except the free-spin trigger lists, which survive
 * the free spins until the trans-out shows them again.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Blade.SeaOfTranquility
{
	/// <summary>
	/// Several Init overrides read objects built by others: the asset map from InitializeAssetMaps,
	/// the coords, the math model and the symbol tables. The base class must therefore call them in
	/// an order that builds these before InitSymbolLists and InitReelSets.
	/// </summary>
	public class SeaOfTranquilitySlotGame : HydraBladeSlotGame
	{
		/// <summary>
		/// Created in InitializeAssetMaps; every texture, sample, font, tile map and coord rect
		/// used below comes from it, so it must exist before any other Init override runs.
		/// </summary>
		protected SeaOfTranquilityAssetMap pAssetMap_SeaOfTranquility;
		
		/// <summary>
		/// Symbol table for reel set 0, indexed by symbol ID. InitSymbolLists fills all 19 entries;
		/// ID 0 is set up as the wild and ID 18 as the bonus/scatter symbol.
		/// </summary>
		public HydraSymbol[] pSymbols_Main = new HydraSymbol[19];
		/// <summary>
		/// Symbol table for reel set 1 with the same IDs. InitSymbolLists also gives pieces 1 to 9
		/// their any-pay groupings here.
		/// </summary>
		public HydraSymbol[] pSymbols_Free = new HydraSymbol[19];
		
		/// <summary>
		/// Expanding-wild overlays built by InitExpandingWilds. RenderGameOverlay draws them, and
		/// ResetSpinBasedVariables clears them each spin.
		/// </summary>
		protected PhantomArrayList<PhantomSprite> pList_WildOverlaySprites;
		/// <summary>
		/// Holds two entries for each revealed bonus symbol, the shadow target and then the moving
		/// bonus sprite, so the bonus sprite draws on top. UpdateBonusSymbols only draws them while
		/// pList_BonusSymbolPositions is also non-empty.
		/// </summary>
		protected PhantomArrayList<PhantomSprite> pList_BonusSymbols;
		/// <summary>
		/// Blinking highlights for wilds found in row 0 or 4, drawn in RenderGameOverlay and
		/// cleared each spin.
		/// </summary>
		protected PhantomArrayList<PhantomSprite> pList_CloseEnoughHigherlighterSprites;
		
		/// <summary>
		/// End points added alongside pList_BonusSymbols. Only their count is read, as a gate for
		/// drawing.
		/// </summary>
		protected PhantomArrayList<PhantomPoint> pList_BonusSymbolPositions;

		/// <summary>
		/// Shadow sprites left where a bonus symbol sat in rows 1 to 3. Entry i pairs with entry i
		/// of pList_BlankSymbolPositions, which holds the unscaled point that UpdateBonusSymbols
		/// rescales every frame.
		/// </summary>
		protected PhantomArrayList<PhantomSprite> pList_BlankSymbolSprites;
		protected PhantomArrayList<PhantomPoint> pList_BlankSymbolPositions;
		
		/// <summary>
		/// Base-game copies of the bonus reveal sprites and their end points. They are kept through
		/// free spins so FadeInFreeSpinLine can show the trigger line again at trans-out.
		/// </summary>
		protected PhantomArrayList<PhantomSprite> pList_FreeSpinPayline;
		protected PhantomArrayList<PhantomPoint> pList_FreeSpinPaylinePoints;
		
		/// <summary>
		/// Same as the list above, but for the shadows of bonus symbols that sat in rows 1 to 3;
		/// index-paired with the points list.
		/// </summary>
		protected PhantomArrayList<PhantomSprite> pList_FreeSpinPaylineBlanks;
		protected PhantomArrayList<PhantomPoint> pList_FreeSpinPaylineBlanksPoints;

		/// <summary>
		/// Five sprites each, copied from the row 0 (top) or row 4 (bottom) symbols of the active
		/// reel set by RevealCloseEnoughForTop and RevealCloseEnoughForBottom.
		/// SetFakeSymbolToBlankForReelAndRow indexes them by reel number.
		/// </summary>
		protected PhantomArrayList<PhantomSprite> pList_TopSymbolSprites;
		protected PhantomArrayList<PhantomSprite> pList_BottomSymbolSprites;
		
		///////////
		//Sprites//
		///////////
		protected PhantomSprite pSprite_BonusTimer;
		/// <summary>
		/// Index 0 is the top band at rect 14 and index 1 the bottom band at rect 15.
		/// UpdateCloseEnoughGraphics draws these after the hiders, so they sit above them.
		/// </summary>
		protected PhantomSprite[] pSprite_CloseEnough_SeeThrough;
		/// <summary>
		/// Covers over the top and bottom bands. A reveal fades one of them out to expose the
		/// copied symbols, and FadeOutRevealingCloseEnough fades both back in.
		/// </summary>
		protected PhantomSprite[] pSprite_CloseEnough_Hider;
		/// <summary>
		/// Lit overlays at rects 41 and 42 that start transparent. PerformCloseEnoughForTopSection
		/// and PerformCloseEnoughForBottomSection fade them up as reels land, and RevealCloseEnough
		/// fades them back down.
		/// </summary>
		protected PhantomSprite[] pSprite_CloseEnough_Highlight;

		protected PhantomSprite pSprite_BottomCloseEnough_Hider;
		
		/// <summary>
		/// Reel frame drawn under the symbols. GetGlobalReelframeScalingSprite also returns it to
		/// the base class as the reference for global reel-frame scaling.
		/// </summary>
		protected PhantomSprite pSprite_ReelFrameSprite;
		protected PhantomSprite pSprite_GlobalScaler;
		protected PhantomSprite pSprite_WinstackPanel;
		protected PhantomSprite pSprite_Logo;
		protected PhantomSprite pSprite_BonusTriggered;
		protected PhantomSprite pSprite_MiniGridCloseEnough;
		
		protected PhantomSprite pSprite_FreeSpinsAwarded;
		protected PhantomSprite pSprite_FSAWarded_Text;
		protected PhantomSprite pSprite_StartBonus;
		
		/// <summary>
		/// Both pairs are created at rect 84, but UpdateDividerGraphics moves them every frame: the
		/// plain pair to rects 43 and 44, and the win pair, which starts transparent, to rects 45
		/// and 46.
		/// </summary>
		protected PhantomSprite[] pSprite_CloseEnough_Divider;
		protected PhantomSprite[] pSprite_CloseEnough_DividerWin;
		
		/// <summary>
		/// Not drawn here; it only serves as a clock for the close-enough landing sounds queued by
		/// PlayCloseEnoughLandingSample.
		/// </summary>
		protected PhantomSprite pSprite_SoundTimer;
		/// <summary>
		/// Backdrop behind the six text pieces that follow, faded in and out by
		/// UpdateFSClickToContinue.
		/// </summary>
		protected PhantomSprite pSprite_TransitionBackground;
		
		/// <summary>
		/// Six text pieces that UpdateFSClickToContinue fades in one after another and then fades
		/// out together.
		/// </summary>
		protected PhantomSprite pSprite_All;
		protected PhantomSprite pSprite_DuringThe;
		protected PhantomSprite pSprite_FreeSpins;
		protected PhantomSprite pSprite_HighPaySymbols;
		protected PhantomSprite pSprite_Mixed;
		protected PhantomSprite pSprite_Pay;
		
		/// <summary>
		/// Coloured box scaled by 20 about the screen centre so that it covers the view during the
		/// trans-out fade to black.
		/// </summary>
		protected PhantomSprite pSprite_BlackFade;
		/// <summary>
		/// The number of retrigger spins and its banner, both shown by InitFSRetrigger.
		/// </summary>
		protected PhantomSprite pSprite_RetriggerText;
		protected PhantomSprite pSprite_Retrigger;
		/// <summary>
		/// Timer sprite whose queued dummy action UpdateFSTransOut waits on before paying out.
		/// </summary>
		protected PhantomSprite pSprite_FSTransOutTimer;
		
		/// <summary>
		/// Index 0 is the top mask at rect 16 and index 1 the bottom mask at rect 17. Base masks
		/// start opaque and free masks start transparent. Reveals and DoSkillStop raise the set for
		/// the current mode to 1, and FadeOutRevealingCloseEnough drops it to 0.
		/// </summary>
		protected PhantomSprite[] pSprite_BaseGameMasks;
		protected PhantomSprite[] pSprite_FreeGameMasks;

		/// <summary>
		/// Banner shown by PlayBonusGuarantee when the free-spin total is raised to the guaranteed
		/// floor.
		/// </summary>
		protected PhantomSprite pSprite_BonusGuarantee;

		/////////////////
		//State Markers//
		/////////////////
		
		//Expanding Wilds
		protected int iExpandingWildState = 0;
		
		//Click to Continue
		protected int iClickToContinueState = 0;
		
		/// <summary>
		/// Set when AddFreeSpinWinInfoToRelevantPaylineList raises the free-spin win.
		/// HandleShowNewWinningLine and SetSlotToPayout read it, and ResetSpinBasedVariables clears
		/// it each spin.
		/// </summary>
		protected bool bShouldDisplayBonusGuarantee;
		
		///////////////
		//Data Stores//
		///////////////
		
		protected WinningLineInfo pWinningLine_ScatterPay;
		/// <summary>
		/// Clone of the scatter line stored when free spins trigger in the base game.
		/// AddFreeSpinWinInfoToRelevantPaylineList copies its symbols into the summary line, then
		/// replaces it with an empty line.
		/// </summary>
		protected WinningLineInfo pWinningLine_OriginalScatterFromBase;
		/// <summary>
		/// Scatter pay computed by InitScatterPayBonus. SetSlotToPayout turns it into a winning
		/// line and zeroes it, so it is added only once.
		/// </summary>
		protected long winningsFromScatter = 0L;
		/// <summary>
		/// One flag per reel, set in InitExpandingWilds and consumed and cleared in state 1 of
		/// UpdateExpandingWilds.
		/// </summary>
		protected bool[] bArray_ThisReelTurnsWild;
		/// <summary>
		/// Set to true when the bonus-symbol reveal finishes; reset in InitPreAssetVariables and in
		/// ResetSpinBasedVariables.
		/// </summary>
		protected bool bStartRenderingBonusSymbolsInterpolation = false;

		/// <summary>
		/// Set when a wild or bonus symbol lands in row 0 (top) or row 4 (bottom).
		/// RevealCloseEnough uses these flags to decide which bands to open, and both can be set in
		/// one spin.
		/// </summary>
		protected bool bTopCloseEnoughActivates;
		protected bool bBottomCloseEnoughActivates;
		/// <summary>
		/// Set by ShouldWeRevealCloseEnough whenever either band has activated; reset each spin.
		/// </summary>
		protected bool bRevealedCloseEnough;
		
		public SeaOfTranquilitySlotGame ()
			: base()
		{
			
		}

		public override string GetSlotName ()
		{
			return "SeaOfTranquility";
		}
		
		/// <summary>
		/// Calls the base first, then registers this game's map. Every later Init reads
		/// pAssetMap_SeaOfTranquility, so this must run before them.
		/// </summary>
		protected override void InitializeAssetMaps ()
		{
			base.InitializeAssetMaps ();
			
			pAssetMap_SeaOfTranquility = new SeaOfTranquilityAssetMap( this.atlas );
			this.assetMapManager.Add( pAssetMap_SeaOfTranquility );
		}

		/// <summary>
		/// Adds to the base cheat window the free-spin cheat, fed with a nested stop array, plus
		/// two buttons that force fixed stops on the active reel set.
		/// </summary>
		protected override void InitCheatWindow ()
		{
			base.InitCheatWindow ();
			
			// The outer index picks a stop layout, the middle index the reel and the inner array
			// the stop for that reel. Layouts 0 and 1 carry identical values.
			int[][][] stops_Freespin = new int[3][][];
			
			//Stops
			
			//Reel Stops - Logical Order
			stops_Freespin[0] = new int[5][];
			stops_Freespin[1] = new int[5][];
	
			//124, 124, 113, 37, 39
			//124, 124, 113, 37, 39
			
			stops_Freespin[0][0] = new int[1];
			stops_Freespin[0][1] = new int[1];
			stops_Freespin[0][2] = new int[1];
			stops_Freespin[0][3] = new int[1];
			stops_Freespin[0][4] = new int[1];
			
			stops_Freespin[1][0] = new int[1];
			stops_Freespin[1][1] = new int[1];
			stops_Freespin[1][2] = new int[1];
			stops_Freespin[1][3] = new int[1];
			stops_Freespin[1][4] = new int[1];
			
			//Reel 1
			stops_Freespin[0][0][0] = 124;
	
			//Reel 2
			stops_Freespin[0][1][0] = 124;
			
			//Reel 3
			stops_Freespin[0][2][0] = 113;
			
			//Reel 4
			stops_Freespin[0][3][0] = 37;
			
			//Reel 5
			stops_Freespin[0][4][0] = 39;
			
			//////////////////////
	
			//Reel 1
			stops_Freespin[1][0][0] = 124;
			
			//Reel 2
			stops_Freespin[1][1][0] = 124;
			
			//Reel 3
			stops_Freespin[1][2][0] = 113;
			
			//Reel 4
			stops_Freespin[1][3][0] = 37;
			
			//Reel 5
			stops_Freespin[1][4][0] = 39;
			
			// Hands the stop arrays to the cheat window. Its free-spin cheat reads them in the
			// same layout, reel, stop order.
			this.pCheatWindow.ActivateFreeSpinCheat( stops_Freespin );
			this.pCheatWindow.AddCustomCheat( "Set Stops To Bonus", SetAllStopsToBonusSymbols, true );
			this.pCheatWindow.AddCustomCheat( "Set All Stops To Wilds", SetAllStopsToWilds, true );
		}
		
		/// <summary>
		/// Moves each reel of the active set to a fixed stop, then passes the same stops to
		/// CheatAllReels and switches the set to use its cheat stops.
		/// </summary>
		private void SetAllStopsToBonusSymbols (ButtonEvent e)
		{
			int i;
			
			int[][] reels = new int[5][];
			
			reels[0] = new int[1];
			reels[1] = new int[1];
			reels[2] = new int[1];
			reels[3] = new int[1];
			reels[4] = new int[1];
			
			// GetAppropriateReelSet chooses the base or free-spin set, so the cheat targets
			// whichever set is in play.
			HydraReelSet set = this.pListReelSets.At( GetAppropriateReelSet() );
			
			reels[0][0] = 159;
			reels[1][0] = 108;
			reels[2][0] = 113;
			reels[3][0] = 109;
			reels[4][0] = 29;
			
			// Moving the reels first makes the chosen stops visible at once; CheatAllReels then
			// records them as the set's cheat stops.
			for (i = 0; i < set.GetNumberOfReels(); i++)
			{
				set.GetReel(i).SetReelPosition(reels[i][0]);
			}

			
			this.pListReelSets.At( GetAppropriateReelSet() ).CheatAllReels(reels);
			this.pListReelSets.At( GetAppropriateReelSet() ).SetReelsToCheat();
		}
		
		/// <summary>
		/// Same pattern as SetAllStopsToBonusSymbols, with a different set of fixed stops for each
		/// of the five reels.
		/// </summary>
		private void SetAllStopsToWilds (ButtonEvent e)
		{
			int i;
			int[][] reels = new int[5][];
			
			reels[0] = new int[1];
			reels[1] = new int[1];
			reels[2] = new int[1];
			reels[3] = new int[1];
			reels[4] = new int[1];
			
			HydraReelSet set = this.pListReelSets.At( GetAppropriateReelSet() );
			
			reels[0][0] = 28;
			reels[1][0] = 45;
			reels[2][0] = 78;
			reels[3][0] = 68;
			reels[4][0] = 7;
			
			for (i = 0; i < set.GetNumberOfReels(); i++)
			{
				set.GetReel(i).SetReelPosition(reels[i][0]);
			}
			
			this.pListReelSets.At( GetAppropriateReelSet() ).CheatAllReels(reels);
			this.pListReelSets.At( GetAppropriateReelSet() ).SetReelsToCheat();
		}
		
		/// <summary>
		/// Runs before assets load and returns spin flags, the expanding-wild and click-to-continue
		/// states, and the per-reel wild flags to their idle values.
		/// </summary>
		public override void InitPreAssetVariables ()
		{
			base.InitPreAssetVariables ();
			
			this.bStartRenderingBonusSymbolsInterpolation = false;
			this.bRevealedCloseEnough = false;
			
			// The payline count also becomes the bet count, so all 40 lines are bet at the default
			// bet per line.
			this.m_iNumberOfPaylines = 40;
			this.m_iPaylinesBetCount = this.m_iNumberOfPaylines;
			this.m_iBetPerLine = CONFIG_defaultBetPerLine;
			
			this.iExpandingWildState = 0;
			this.iClickToContinueState = 0;
			
			// One flag per reel; its length of five matches the five reels built in InitReelSet.
			this.bArray_ThisReelTurnsWild = new bool[5];
			for (int i = 0; i < bArray_ThisReelTurnsWild.Length; i++)
			{
				this.bArray_ThisReelTurnsWild[i] = false;
			}
			
			this.bTopCloseEnoughActivates = false;
			this.bBottomCloseEnoughActivates = false;
		}
		
		/// <summary>
		/// Returns the same sample that InitFSTransOut plays as free spins end.
		/// </summary>
		public override PhantomSample GetIntroMusic ()
		{
			return this.pAssetMap_SeaOfTranquility.pSample_SeaOfTranquilityFSMusicEnd;
		}

		/// <summary>
		/// Subscribes to SHOW_WINNING_LINE so the winstack can show or hide the guarantee amount.
		/// RemoveSlotEventListeners removes the same handler, so the two must stay paired.
		/// </summary>
		public override void AddSlotEventListeners()
		{
			base.AddSlotEventListeners();
			
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SHOW_WINNING_LINE, this.HandleShowNewWinningLine);
		}
		
		public override void RemoveSlotEventListeners()
		{
			base.RemoveSlotEventListeners();
			
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SHOW_WINNING_LINE, this.HandleShowNewWinningLine);
		}
		
		/// <summary>
		/// Does not call the base handler; paychart navigation here only plays the click sample,
		/// and the two handlers below do the same.
		/// </summary>
		public override void HandleNextPaychart(SlotEvent e)
		{
			this.assetMap_HydraBase.pSample_Click.Play();
		}
		
		public override void HandlePreviousPaychart(SlotEvent e)
		{
			this.assetMap_HydraBase.pSample_Click.Play();
		}
		
		public override void HandleReturnToGamePaychart(SlotEvent e)
		{
			this.assetMap_HydraBase.pSample_Click.Play();
		}
		
		/// <summary>
		/// Runs each time the base class shows a new winning line and decides whether the winstack
		/// should display the bonus-guarantee amount.
		/// </summary>
		public void HandleShowNewWinningLine(SlotEvent e)
		{
			SlotEventShowWinningLine showWinEvent = e as SlotEventShowWinningLine;
			
			// currentShowingIndex selects the line now on display out of the event's list.
			WinningLineInfo activeLine = showWinEvent.winningLines.At(showWinEvent.currentShowingIndex);
			// A line with payline index -1 and type BONUS is the scatter or free-spin summary line
			// rather than a payline.
			if (activeLine.paylineIndex == -1 &&
			    activeLine.winningLineType == WinningLineTypes.BONUS)
			{
				// The amount shown is 5 times the total bet, the same floor used in
				// AddFreeSpinWinInfoToRelevantPaylineList. Any other line hides the amount, while
				// a bonus line without the flag leaves the current state unchanged.
				if (this.bShouldDisplayBonusGuarantee)
				{
					(this.pWinstack as SeaOfTranquilityWinstack).SetShouldShowBonusGuaranteeWinAmount(this.GetTotalBetAmount(true)*5, true);
				}
			}
			else
			{
				(this.pWinstack as SeaOfTranquilityWinstack).SetShouldShowBonusGuaranteeWinAmount(this.GetTotalBetAmount(true)*5, false);
			}
		}

		/// <summary>
		/// After the base pages, adds one paychart page per help texture, in array order.
		/// </summary>
		public override void InitPaycharts ()
		{
			base.InitPaycharts ();
			
			int i = 0;
			
			//Paychart Pages
			for ( i = 0; i < this.pAssetMap_SeaOfTranquility.pTextures_HelpPage.Length; i++ )
			{
				this.m_pPaychartObject.AddPaychartPage( this.pAssetMap_SeaOfTranquility.pTextures_HelpPage[i] );
			}
		}

		/// <summary>
		/// Derives the two blade coords from rect 13 and then lets the scaling variables see them.
		/// </summary>
		protected override void InitCoords ()
		{
			base.InitCoords ();
			
			CoordLoader loader = this.pAssetMap_SeaOfTranquility.pCoordLoader_SeaOfTranquility;
			
			// Coord 0 takes a clone of the frame rect, so the edits to tempRect below do not
			// change it.
			PhantomRect tempRect = loader.GetRect(13);
			
			//Reel Set Frame
			this.pList_HydraBladeCoords[0] = tempRect.Clone();

			//Coord 1 - Win Pane
			tempRect.y += tempRect.h;
			// Coord 1 becomes a zero-height rect starting at y + h of the frame rect. For example,
			// a frame with y 0.2 and h 0.5 gives a win pane at y 0.7 with height 0.
			tempRect.h = 0.0f;
			this.pList_HydraBladeCoords[1] = tempRect.Clone();
			
			// Runs after both coords are stored, so it reads the final values.
			this.InitScalingVariables();
		}

		protected override void InitBaseGameCoords ()
		{
			base.InitBaseGameCoords ();
			
			// Replaces base coord 0 with this game's rect 1 after the base has filled the list.
			this.pList_HydraBaseCoords.ReplaceAt(0, this.pAssetMap_SeaOfTranquility.pCoordLoader_SeaOfTranquility.GetRect(1) );
		}

		/// <summary>
		/// Lets the base run, then installs this game's model. The loader must be attached before
		/// InitMathVars reads from it.
		/// </summary>
		public override void InitMathModel ()
		{
			base.InitMathModel ();
			this.mathModel = new SeaOfTranquilityMathModel();
			this.mathModel.SetMathLoader( this.pAssetMap_SeaOfTranquility.pMathLoader_SeaOfTranquility );
			this.mathModel.InitMathVars();
		}

		/// <summary>
		/// Points the base and free-spin reel plates at this game's textures.
		/// </summary>
		public override void InitPhantomTextures ()
		{
			base.InitPhantomTextures ();
			
			this.reelPlateDrawable = this.pAssetMap_SeaOfTranquility.pTexture_BaseReelPlate;
			this.freeSpinReelPlateDrawable = this.pAssetMap_SeaOfTranquility.pTexture_FSReelPlate;
		}
		
		public override void InitCelebrations ()
		{
			base.InitCelebrations ();
			
			// Supplies the loop sample for free-spin music; the other two samples are passed as
			// null.
			this.pSlotCelebrationManager.InitFreeSpinSamples(this.pAssetMap_SeaOfTranquility.pSample_SeaOfTranquilityFSMusicLoop, null, null);
		}

		/// <summary>
		/// Builds every list and sprite used later. Most overlay sprites start at fade 0 and are
		/// shown only by fades queued during bonuses.
		/// </summary>
		public override void InitPhantomSprites ()
		{
			base.InitPhantomSprites ();
			
			this.pList_WildOverlaySprites = new PhantomArrayList<PhantomSprite>();
			this.pList_CloseEnoughHigherlighterSprites = new PhantomArrayList<PhantomSprite>();
			
			this.pList_BonusSymbols = new PhantomArrayList<PhantomSprite>();
			this.pList_FreeSpinPayline = new PhantomArrayList<PhantomSprite>();
			this.pList_FreeSpinPaylinePoints = new PhantomArrayList<PhantomPoint>();
			
			this.pList_FreeSpinPaylineBlanks = new PhantomArrayList<PhantomSprite>();
			this.pList_FreeSpinPaylineBlanksPoints = new PhantomArrayList<PhantomPoint>();
			
			this.pList_TopSymbolSprites = new PhantomArrayList<PhantomSprite>();
			this.pList_BottomSymbolSprites = new PhantomArrayList<PhantomSprite>();
			this.pList_BonusSymbolPositions = new PhantomArrayList<PhantomPoint>();
			this.pList_BlankSymbolSprites = new PhantomArrayList<PhantomSprite>();
			this.pList_BlankSymbolPositions = new PhantomArrayList<PhantomPoint>();
		
			// These three sprites are given no texture; they only run queued dummy actions and
			// sounds, and stages poll them through ActionsComplete.
			this.pSprite_BonusTimer = new PhantomSprite();
			this.pSprite_FSTransOutTimer = new PhantomSprite();
			this.pSprite_SoundTimer = new PhantomSprite();
			
			this.pSprite_ReelFrameSprite = new PhantomSprite();
			this.pSprite_ReelFrameSprite.CreateFromPhantomTexture(this.pAssetMap_SeaOfTranquility.pTexture_ReelFrame);
			// Initial placement only; RenderSymbolsLayer moves the frame every frame according to
			// the global scale.
			this.pSprite_ReelFrameSprite.SetMidPosition( this.pList_HydraBladeCoords[0].Center() );
			
			//Close Enough - Hider
			this.pSprite_CloseEnough_Hider			= new PhantomSprite[2];
			this.pSprite_CloseEnough_Hider[0]		= new PhantomSprite();
			this.pSprite_CloseEnough_Hider[0].CreateFromPhantomTexture(this.pAssetMap_SeaOfTranquility.pTexture_ReelFrameFillTop);
			// Hider and see-through pairs share the same centres, rect 14 for the top and rect 15
			// for the bottom. UpdateCloseEnoughGraphics overwrites both the position and the scale
			// each frame.
			this.pSprite_CloseEnough_Hider[0].SetMidPosition( this.pAssetMap_SeaOfTranquility.pCoordLoader_SeaOfTranquility.GetRect(14).Center() );
			this.pSprite_CloseEnough_Hider[1]		= new PhantomSprite();
			this.pSprite_CloseEnough_Hider[1].CreateFromPhantomTexture(this.pAssetMap_SeaOfTranquility.pTexture_ReelFrameFillBottom);
			this.pSprite_CloseEnough_Hider[1].SetMidPosition( this.pAssetMap_SeaOfTranquility.pCoordLoader_SeaOfTranquility.GetRect(15).Center() );
			
			//Close Enough - See Through
			this.pSprite_CloseEnough_SeeThrough		= new PhantomSprite[2];
			this.pSprite_CloseEnough_SeeThrough[0]	= new PhantomSprite();
			this.pSprite_CloseEnough_SeeThrough[0].CreateFromPhantomTexture(this.pAssetMap_SeaOfTranquility.pTexture_ReelFrameTop);
			this.pSprite_CloseEnough_SeeThrough[0].SetMidPosition( this.pAssetMap_SeaOfTranquility.pCoordLoader_SeaOfTranquility.GetRect(14).Center() );
			this.pSprite_CloseEnough_SeeThrough[1]	= new PhantomSprite();
			this.pSprite_CloseEnough_SeeThrough[1].CreateFromPhantomTexture(this.pAssetMap_SeaOfTranquility.pTexture_ReelFrameBottom);
			this.pSprite_CloseEnough_SeeThrough[1].SetMidPosition( this.pAssetMap_SeaOfTranquility.pCoordLoader_SeaOfTranquility.GetRect(15).Center() );
			
			//Close Enough - Highlight
			this.pSprite_CloseEnough_Highlight = new PhantomSprite[2];
			this.pSprite_CloseEnough_Highlight[0]		= new PhantomSprite();
			this.pSprite_CloseEnough_Highlight[0].CreateFromPhantomTexture(this.pAssetMap_SeaOfTranquility.pTexture_LitOverlayTop);
			this.pSprite_CloseEnough_Highlight[0].SetMidPosition( this.pAssetMap_SeaOfTranquility.pCoordLoader_SeaOfTranquility.GetRect(41).Center() );
			this.pSprite_CloseEnough_Highlight[0].SetFadeLevel( 0.0f );
			this.pSprite_CloseEnough_Highlight[1]		= new PhantomSprite();
			this.pSprite_CloseEnough_Highlight[1].CreateFromPhantomTexture(this.pAssetMap_SeaOfTranquility.pTexture_LitOverlayBottom);
			this.pSprite_CloseEnough_Highlight[1].SetMidPosition( this.pAssetMap_SeaOfTranquility.pCoordLoader_SeaOfTranquility.GetRect(42).Center() );
			this.pSprite_CloseEnough_Highlight[1].SetFadeLevel( 0.0f );
			
			//Winstack Panel
			this.pSprite_WinstackPanel = new PhantomSprite();
			this.pSprite_WinstackPanel.CreateFromPhantomTexture(this.pAssetMap_SeaOfTranquility.pTexture_WinStackPanel);
			this.pSprite_WinstackPanel.SetMidPosition( this.pAssetMap_SeaOfTranquility.pCoordLoader_SeaOfTranquility.GetRect(67).Center() );
			
			//Logo
			this.pSprite_Logo = new PhantomSprite();
			this.pSprite_Logo.CreateFromPhantomTexture(this.pAssetMap_SeaOfTranquility.pTexture_Logo);
			this.pSprite_Logo.SetMidPosition( this.pAssetMap_SeaOfTranquility.pCoordLoader_SeaOfTranquility.GetRect(79).Center() );
			
			//Bonus Triggered
			this.pSprite_BonusTriggered = new PhantomSprite();
			this.pSprite_BonusTriggered.CreateFromPhantomTexture(this.pAssetMap_SeaOfTranquility.pTexture_BonusTriggered);
			this.pSprite_BonusTriggered.SetMidPosition( this.pAssetMap_SeaOfTranquility.pCoordLoader_SeaOfTranquility.GetRect(80).Center() );
			this.pSprite_BonusTriggered.SetFadeLevel( 0.0f );

			//Close Enough
			this.pSprite_MiniGridCloseEnough = new PhantomSprite();
			this.pSprite_MiniGridCloseEnough.CreateFromPhantomTexture(this.pAssetMap_SeaOfTranquility.pTexture_CloseEnough);
			this.pSprite_MiniGridCloseEnough.SetMidPosition( this.pAssetMap_SeaOfTranquility.pCoordLoader_SeaOfTranquility.GetRect(77).Center() );
			this.pSprite_MiniGridCloseEnough.SetFadeLevel( 0.0f );
			
			//Free Spins Awarded
			this.pSprite_FreeSpinsAwarded = new PhantomSprite();
			this.pSprite_FreeSpinsAwarded.CreateFromPhantomTexture(this.pAssetMap_SeaOfTranquility.pTexture_FSAwarded);
			this.pSprite_FreeSpinsAwarded.SetMidPosition( this.pAssetMap_SeaOfTranquility.pCoordLoader_SeaOfTranquility.GetRect(81).Center() );
			this.pSprite_FreeSpinsAwarded.SetFadeLevel( 0.0f );
			
			//Free Spins Award - Number Text
			PhantomPoint text_loc = this.pAssetMap_SeaOfTranquility.pCoordLoader_SeaOfTranquility.GetRect(82).Center();
			text_loc.y -= ( 4.0f/180.0f );
			this.pSprite_FSAWarded_Text = new PhantomSprite();
			this.pSprite_FSAWarded_Text.CreateFromText( string.Empty, this.pAssetMap_Blade.pFont_Blue );
			this.pSprite_FSAWarded_Text.SetMidPosition( text_loc );
			this.pSprite_FSAWarded_Text.SetFadeLevel( 0.0f );
			
			//Start Bonus
			this.pSprite_StartBonus = new PhantomSprite();
			this.pSprite_StartBonus.CreateFromPhantomTexture( this.pAssetMap_SeaOfTranquility.pTexture_StartBonus );
			this.pSprite_StartBonus.SetMidPosition( this.pAssetMap_SeaOfTranquility.pCoordLoader_SeaOfTranquility.GetRect(84).Center() );
			this.pSprite_StartBonus.SetFadeLevel( 0.0f );
			
			//Divider
			this.pSprite_CloseEnough_Divider			= new PhantomSprite[2];
			this.pSprite_CloseEnough_Divider[0]			= new PhantomSprite();
			this.pSprite_CloseEnough_Divider[0].CreateFromPhantomTexture(this.pAssetMap_SeaOfTranquility.pTexture_SeperatorTop);
			this.pSprite_CloseEnough_Divider[0].SetMidPosition( this.pAssetMap_SeaOfTranquility.pCoordLoader_SeaOfTranquility.GetRect(84).Center() );
			// The plain dividers start visible; the win dividers below start hidden.
			this.pSprite_CloseEnough_Divider[0].SetFadeLevel( 1.0f );
			this.pSprite_CloseEnough_Divider[1]			= new PhantomSprite();
			this.pSprite_CloseEnough_Divider[1].CreateFromPhantomTexture(this.pAssetMap_SeaOfTranquility.pTexture_SeperatorBottom);
			this.pSprite_CloseEnough_Divider[1].SetMidPosition( this.pAssetMap_SeaOfTranquility.pCoordLoader_SeaOfTranquility.GetRect(84).Center() );
			this.pSprite_CloseEnough_Divider[1].SetFadeLevel( 1.0f );

			//Divider - Win
			this.pSprite_CloseEnough_DividerWin			= new PhantomSprite[2];
			this.pSprite_CloseEnough_DividerWin[0]		= new PhantomSprite();
			this.pSprite_CloseEnough_DividerWin[0].CreateFromPhantomTexture(this.pAssetMap_SeaOfTranquility.pTexture_SeperatorWinTop);
			this.pSprite_CloseEnough_DividerWin[0].SetMidPosition( this.pAssetMap_SeaOfTranquility.pCoordLoader_SeaOfTranquility.GetRect(84).Center() );
			this.pSprite_CloseEnough_DividerWin[0].SetFadeLevel( 0.0f );
			this.pSprite_CloseEnough_DividerWin[1]		= new PhantomSprite();
			this.pSprite_CloseEnough_DividerWin[1].CreateFromPhantomTexture(this.pAssetMap_SeaOfTranquility.pTexture_SeperatorWinBottom);
			this.pSprite_CloseEnough_DividerWin[1].SetMidPosition( this.pAssetMap_SeaOfTranquility.pCoordLoader_SeaOfTranquility.GetRect(84).Center() );
			this.pSprite_CloseEnough_DividerWin[1].SetFadeLevel( 0.0f );			

			//Transition Background
			this.pSprite_TransitionBackground = new PhantomSprite();
			this.pSprite_TransitionBackground.CreateFromPhantomTexture( this.pAssetMap_SeaOfTranquility.pTexture_TransitionBackground );
			this.pSprite_TransitionBackground.SetMidPosition( this.pAssetMap_SeaOfTranquility.pCoordLoader_SeaOfTranquility.GetRect(126).Center() );
			this.pSprite_TransitionBackground.SetFadeLevel( 0.0f );
			
			//All
			this.pSprite_All = new PhantomSprite();
			this.pSprite_All.CreateFromPhantomTexture( this.pAssetMap_SeaOfTranquility.pTexture_All );
			this.pSprite_All.SetMidPosition( this.pAssetMap_SeaOfTranquility.pCoordLoader_SeaOfTranquility.GetRect(128).Center() );
			this.pSprite_All.SetFadeLevel( 0.0f );
			
			//During The
			this.pSprite_DuringThe = new PhantomSprite();
			this.pSprite_DuringThe.CreateFromPhantomTexture( this.pAssetMap_SeaOfTranquility.pTexture_DuringThe );
			this.pSprite_DuringThe.SetMidPosition( this.pAssetMap_SeaOfTranquility.pCoordLoader_SeaOfTranquility.GetRect(131).Center() );
			this.pSprite_DuringThe.SetFadeLevel( 0.0f );

			//Free Spins
			this.pSprite_FreeSpins = new PhantomSprite();
			this.pSprite_FreeSpins.CreateFromPhantomTexture( this.pAssetMap_SeaOfTranquility.pTexture_FreeSpins );
			this.pSprite_FreeSpins.SetMidPosition( this.pAssetMap_SeaOfTranquility.pCoordLoader_SeaOfTranquility.GetRect(132).Center() );
			this.pSprite_FreeSpins.SetFadeLevel( 0.0f );
			
			//High Pay Symbols
			this.pSprite_HighPaySymbols = new PhantomSprite();
			this.pSprite_HighPaySymbols.CreateFromPhantomTexture( this.pAssetMap_SeaOfTranquility.pTexture_HighPaySymbols );
			this.pSprite_HighPaySymbols.SetMidPosition( this.pAssetMap_SeaOfTranquility.pCoordLoader_SeaOfTranquility.GetRect(127).Center() );
			this.pSprite_HighPaySymbols.SetFadeLevel( 0.0f );
			
			//Mixed
			this.pSprite_Mixed = new PhantomSprite();
			this.pSprite_Mixed.CreateFromPhantomTexture( this.pAssetMap_SeaOfTranquility.pTexture_Mixed );
			this.pSprite_Mixed.SetMidPosition( this.pAssetMap_SeaOfTranquility.pCoordLoader_SeaOfTranquility.GetRect(130).Center() );
			this.pSprite_Mixed.SetFadeLevel( 0.0f );
			
			//Pay
			this.pSprite_Pay = new PhantomSprite();
			this.pSprite_Pay.CreateFromPhantomTexture( this.pAssetMap_SeaOfTranquility.pTexture_Pay );
			this.pSprite_Pay.SetMidPosition( this.pAssetMap_SeaOfTranquility.pCoordLoader_SeaOfTranquility.GetRect(129).Center() );
			this.pSprite_Pay.SetFadeLevel( 0.0f );
			
			//Black Fade
			this.pSprite_BlackFade = new PhantomSprite();
			this.pSprite_BlackFade.CreateFromPhantomTexture( this.assetMap_HydraBase.pTexture_coloredBox );
			// Centred on the screen and scaled by 20 so that it covers the whole view when faded
			// up.
			this.pSprite_BlackFade.SetMidPosition( new PhantomPoint(0.5f, 0.5f) );
			this.pSprite_BlackFade.SetFadeLevel( 0.0f );
			this.pSprite_BlackFade.SetScale(20);
			
			//Retrigger
			PhantomPoint posRetrigVal = this.pAssetMap_SeaOfTranquility.pCoordLoader_SeaOfTranquility.GetRect(30).Center();
			posRetrigVal.x -= ( 3.0f/256.0f );
			
			this.pSprite_RetriggerText = new PhantomSprite();
			this.pSprite_RetriggerText.CreateFromText( string.Empty, this.pAssetMap_SeaOfTranquility.pFont_RetriggerFont );
			this.pSprite_RetriggerText.SetMidPosition( posRetrigVal );
			this.pSprite_RetriggerText.SetFadeLevel( 0.0f );
			this.pSprite_RetriggerText.SetScale( 0.5f );
			
			this.pSprite_Retrigger = new PhantomSprite();
			this.pSprite_Retrigger.CreateFromPhantomTexture( this.pAssetMap_SeaOfTranquility.pTexture_Retrigger );
			this.pSprite_Retrigger.SetMidPosition( this.pAssetMap_SeaOfTranquility.pCoordLoader_SeaOfTranquility.GetRect(29).Center() );
			this.pSprite_Retrigger.SetFadeLevel( 0.0f );
			
			//Updated Reel Image Mask
			this.pSprite_BaseGameMasks = new PhantomSprite[2];
			this.pSprite_BaseGameMasks[0] = new PhantomSprite();
			this.pSprite_BaseGameMasks[0].CreateFromPhantomTexture( this.pAssetMap_SeaOfTranquility.pTexture_BaseGameReelMask[0] );
			this.pSprite_BaseGameMasks[0].SetMidPosition( this.pAssetMap_SeaOfTranquility.pCoordLoader_SeaOfTranquility.GetRect(16).Center() );
			// Base-game masks start opaque.
			this.pSprite_BaseGameMasks[0].SetFadeLevel( 1f );
			
			this.pSprite_BaseGameMasks[1] = new PhantomSprite();
			this.pSprite_BaseGameMasks[1].CreateFromPhantomTexture( this.pAssetMap_SeaOfTranquility.pTexture_BaseGameReelMask[1] );
			this.pSprite_BaseGameMasks[1].SetMidPosition( this.pAssetMap_SeaOfTranquility.pCoordLoader_SeaOfTranquility.GetRect(17).Center() );
			this.pSprite_BaseGameMasks[1].SetFadeLevel( 1f );
			
			//Free Game
			this.pSprite_FreeGameMasks = new PhantomSprite[2];
			this.pSprite_FreeGameMasks[0] = new PhantomSprite();
			this.pSprite_FreeGameMasks[0].CreateFromPhantomTexture( this.pAssetMap_SeaOfTranquility.pTexture_FreeGameReelMask[0] );
			this.pSprite_FreeGameMasks[0].SetMidPosition( this.pAssetMap_SeaOfTranquility.pCoordLoader_SeaOfTranquility.GetRect(16).Center() );
			// Free-game masks start transparent and only rise during free-spin reveals or a skill
			// stop.
			this.pSprite_FreeGameMasks[0].SetFadeLevel( 0f );
			
			this.pSprite_FreeGameMasks[1] = new PhantomSprite();
			this.pSprite_FreeGameMasks[1].CreateFromPhantomTexture( this.pAssetMap_SeaOfTranquility.pTexture_FreeGameReelMask[1] );
			this.pSprite_FreeGameMasks[1].SetMidPosition( this.pAssetMap_SeaOfTranquility.pCoordLoader_SeaOfTranquility.GetRect(17).Center() );
			this.pSprite_FreeGameMasks[1].SetFadeLevel( 0f );
			
			//Bonus Guarantee
			this.pSprite_BonusGuarantee = new PhantomSprite();
			this.pSprite_BonusGuarantee.CreateFromPhantomTexture( this.pAssetMap_Blade.pTexture_BonusGuarantee );
			// Fixed screen position, independent of the coord loader.
			this.pSprite_BonusGuarantee.SetMidPosition( new PhantomPoint(0.5f, 0.4f) );
			this.pSprite_BonusGuarantee.SetFadeLevel( 0f );
		}

		public override void InitPaylineRenderer()
		{
			// Fixed payline configuration. Its shapes and colours feed both reel sets in
			// InitReelSets, and its shapes also feed GetSlotSymbolPositionsForPayline.
			this.pPaylineConfiguration = new PaylineConfiguration_40_Lines_Blade_5x3();
		}

		protected override void InitSymbolLists ()
		{
			HydraSymbol tempSym;
			int i = 0;
			// Rect 23 gives the size of one symbol. GetEvenNumberedEndPoint also uses its width to
			// space revealed bonus symbols.
			PhantomRect symbolSize = this.pAssetMap_SeaOfTranquility.pCoordLoader_SeaOfTranquility.GetRect(23);
			
			for ( i = 0; i < 19; i++ )
			{
				// Each ID gets a new HydraSymbol built from the static tile map of the same index,
				// with its pay table taken from the math model.
				tempSym = new HydraSymbol(i, this.pAssetMap_SeaOfTranquility.pAnimTileMap_MainStaticSymbols[i], symbolSize.w, symbolSize.h);
				tempSym.SetSymbolPay( this.mathModel.GetHydraSymbolPays(i) );
				this.pSymbols_Main[i] = tempSym;
			}
			
			// Symbol 0 is marked as the wild; InitExpandingWilds and the close-enough checks look
			// for index 0.
			pSymbols_Main[0].SetWildBehavior(true, true);
			pSymbols_Main[0].SetRenderBehavior(true, true);
			
			// Symbol 18 is marked as the bonus and scatter symbol; DoesReelHaveBonusSymbols and
			// the reveal code look for index 18.
			pSymbols_Main[18].SetIsBonusSymbol(true);
			pSymbols_Main[18].SetIsScatterSymbol(true);
			pSymbols_Main[18].SetRenderBehavior(true, true);
			
			//1 - 3
			pSymbols_Main[1].AddTallSymbolPiece(2);
			pSymbols_Main[1].AddTallSymbolPiece(3);
			
			pSymbols_Main[2].AddTallSymbolPiece(1);
			pSymbols_Main[2].AddTallSymbolPiece(3);	
			
			pSymbols_Main[3].AddTallSymbolPiece(1);
			pSymbols_Main[3].AddTallSymbolPiece(2);
			
			//4 - 6
			pSymbols_Main[4].AddTallSymbolPiece(5);
			pSymbols_Main[4].AddTallSymbolPiece(6);
			
			pSymbols_Main[5].AddTallSymbolPiece(4);
			pSymbols_Main[5].AddTallSymbolPiece(6);	
			
			pSymbols_Main[6].AddTallSymbolPiece(4);
			pSymbols_Main[6].AddTallSymbolPiece(5);
			
			//7 - 9
			pSymbols_Main[7].AddTallSymbolPiece(8);
			pSymbols_Main[7].AddTallSymbolPiece(9);
			
			pSymbols_Main[8].AddTallSymbolPiece(7);
			pSymbols_Main[8].AddTallSymbolPiece(9);	
			
			pSymbols_Main[9].AddTallSymbolPiece(7);
			pSymbols_Main[9].AddTallSymbolPiece(8);
			
			//////////////////
			//Free Spin Game//
			//////////////////

			for ( i = 0; i < 19; i++ )
			{
				// The free-spin table gets its own HydraSymbol instances, so changes made to one
				// table's symbols do not reach the other.
				tempSym = new HydraSymbol(i, this.pAssetMap_SeaOfTranquility.pAnimTileMap_MainStaticSymbols[i], symbolSize.w, symbolSize.h);
				tempSym.SetSymbolPay( this.mathModel.GetHydraSymbolPays(i) );
				this.pSymbols_Free[i] = tempSym;
			}
			
			pSymbols_Free[0].SetWildBehavior(true, true);
			pSymbols_Free[0].SetRenderBehavior(true, true);
			
			pSymbols_Free[18].SetIsBonusSymbol(true);
			pSymbols_Free[18].SetIsScatterSymbol(true);
			pSymbols_Free[18].SetRenderBehavior(true, true);
			
			//1 - 3
			pSymbols_Free[1].AddTallSymbolPiece(2);
			pSymbols_Free[1].AddTallSymbolPiece(3);
			// The free-spin pieces are then given their pay again, after their tall-piece links
			// are added.
			pSymbols_Free[1].SetSymbolPay( this.mathModel.GetHydraSymbolPays(1) );
			
			pSymbols_Free[2].AddTallSymbolPiece(1);
			pSymbols_Free[2].AddTallSymbolPiece(3);
			pSymbols_Free[2].SetSymbolPay( this.mathModel.GetHydraSymbolPays(2) );
			
			pSymbols_Free[3].AddTallSymbolPiece(1);
			pSymbols_Free[3].AddTallSymbolPiece(2);
			pSymbols_Free[3].SetSymbolPay( this.mathModel.GetHydraSymbolPays(3) );
			
			//4 - 6
			pSymbols_Free[4].AddTallSymbolPiece(5);
			pSymbols_Free[4].AddTallSymbolPiece(6);
			pSymbols_Free[4].SetSymbolPay( this.mathModel.GetHydraSymbolPays(4) );
			
			pSymbols_Free[5].AddTallSymbolPiece(4);
			pSymbols_Free[5].AddTallSymbolPiece(6);
			pSymbols_Free[5].SetSymbolPay( this.mathModel.GetHydraSymbolPays(5) );
			
			pSymbols_Free[6].AddTallSymbolPiece(4);
			pSymbols_Free[6].AddTallSymbolPiece(5);
			pSymbols_Free[6].SetSymbolPay( this.mathModel.GetHydraSymbolPays(6) );
			
			//7 - 9
			pSymbols_Free[7].AddTallSymbolPiece(8);
			pSymbols_Free[7].AddTallSymbolPiece(9);
			pSymbols_Free[7].SetSymbolPay( this.mathModel.GetHydraSymbolPays(7) );
			
			pSymbols_Free[8].AddTallSymbolPiece(7);
			pSymbols_Free[8].AddTallSymbolPiece(9);	
			pSymbols_Free[8].SetSymbolPay( this.mathModel.GetHydraSymbolPays(8) );
			
			pSymbols_Free[9].AddTallSymbolPiece(7);
			pSymbols_Free[9].AddTallSymbolPiece(8);
			pSymbols_Free[9].SetSymbolPay( this.mathModel.GetHydraSymbolPays(9) );
			
			//Any Bar Deals
			
			AddAnySymbolPaySymbolForPiece(false, 1, 1, 3);
			AddAnySymbolPaySymbolForPiece(false, 2, 1, 3);
			AddAnySymbolPaySymbolForPiece(false, 3, 1, 3);
			AddAnySymbolPaySymbolForPiece(false, 1, 4, 3);
			AddAnySymbolPaySymbolForPiece(false, 2, 4, 3);
			AddAnySymbolPaySymbolForPiece(false, 3, 4, 3);
			AddAnySymbolPaySymbolForPiece(false, 1, 7, 3);
			AddAnySymbolPaySymbolForPiece(false, 2, 7, 3);
			AddAnySymbolPaySymbolForPiece(false, 3, 7, 3);
			
			AddAnySymbolPaySymbolForPiece(false, 4, 1, 3);
			AddAnySymbolPaySymbolForPiece(false, 5, 1, 3);
			AddAnySymbolPaySymbolForPiece(false, 6, 1, 3);
			AddAnySymbolPaySymbolForPiece(false, 4, 4, 3);
			AddAnySymbolPaySymbolForPiece(false, 5, 4, 3);
			AddAnySymbolPaySymbolForPiece(false, 6, 4, 3);
			AddAnySymbolPaySymbolForPiece(false, 4, 7, 3);
			AddAnySymbolPaySymbolForPiece(false, 5, 7, 3);
			AddAnySymbolPaySymbolForPiece(false, 6, 7, 3);
			
			AddAnySymbolPaySymbolForPiece(false, 7, 1, 3);
			AddAnySymbolPaySymbolForPiece(false, 8, 1, 3);
			AddAnySymbolPaySymbolForPiece(false, 9, 1, 3);
			AddAnySymbolPaySymbolForPiece(false, 7, 4, 3);
			AddAnySymbolPaySymbolForPiece(false, 8, 4, 3);
			AddAnySymbolPaySymbolForPiece(false, 9, 4, 3);
			AddAnySymbolPaySymbolForPiece(false, 7, 7, 3);
			AddAnySymbolPaySymbolForPiece(false, 8, 7, 3);
			AddAnySymbolPaySymbolForPiece(false, 9, 7, 3);
		}

		/// <summary>
		/// When bAddToMainSymbols is false, sets the target's any-symbol pay from the model, then
		/// adds iNumberOfPieces consecutive IDs from iStartingPiece. For example, (false, 2, 4, 3)
		/// adds 4, 5 and 6 to free-spin symbol 2. SetAnySymbolPay is repeated with the same value
		/// on each call for a given target.
		/// </summary>
		private void AddAnySymbolPaySymbolForPiece(bool bAddToMainSymbols, int iTargetPiece, int iStartingPiece, int iNumberOfPieces)
		{
			if ( bAddToMainSymbols )
			{
				
			}
			else
			{
				this.pSymbols_Free[iTargetPiece].SetAnySymbolPay( (this.mathModel as SeaOfTranquilityMathModel).GetHydraSymbolPays(iTargetPiece) );
			}
			
			for ( int i = 0; i < iNumberOfPieces; i++)
			{
				if ( bAddToMainSymbols )
				{
					this.pSymbols_Main[iTargetPiece].AddAnyPaySymbol(iStartingPiece + i);
				}
				else
				{
					this.pSymbols_Free[iTargetPiece].AddAnyPaySymbol(iStartingPiece + i);
				}
			}
		}

		/// <summary>
		/// Set 0 must be built before set 1, because InitReelSet creates pWinstack only for ID 0
		/// and then uses it for every set. Sets are appended in call order, so list index equals
		/// set ID.
		/// </summary>
		protected override void InitReelSets ()
		{
			base.InitReelSets ();
			
			//Main Game
			this.InitReelSet(0, this.m_iBetPerLine, this.pSymbols_Main, this.pPaylineConfiguration.GetPaylineShapes(), this.pPaylineConfiguration.GetPaylineColors(), ( this.mathModel as SeaOfTranquilityMathModel ).GetReelProbsForSet(0));
			//Free Spin Game
			this.InitReelSet(1, this.m_iBetPerLine, this.pSymbols_Free, this.pPaylineConfiguration.GetPaylineShapes(), this.pPaylineConfiguration.GetPaylineColors(), ( this.mathModel as SeaOfTranquilityMathModel ).GetReelProbsForSet(0));
		}

		/// <summary>
		/// Builds one reel set: it wires the delegates, adds five reels, builds the winstack for
		/// set 0, attaches a payline renderer, sets visibility, initialises the set and appends it.
		/// </summary>
		protected override void InitReelSet (int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			// Construct our Reel Set
			HydraReelSet tempSet = new HydraReelSet( );
			// Every landed reel calls HandleReelLandedEvent, which drives the close-enough bands
			// and the chained reel stops.
			tempSet.AttachHandleReelLandedEventDelegate( HandleReelLandedEvent );
			tempSet.AttachGetMultiplierForPayoutDelegate( GetMultiplierForPayout );
			
			tempSet.SetReelSetID(reelSetID);
			tempSet.SetBetPerLine( m_iBetPerLine );
			tempSet.SetPaylinesBetCount( m_iPaylinesBetCount );
			tempSet.AttachPaylineShapes( paylines );
			tempSet.AttachPaylineColors( paylineColors );
			
			// Create & add our reels to the set
			int i = 0;
			// Five reels, each placed by GetRectForReel and scaling toward
			// pPoint_ReelframeMinCenter as the frame shrinks.
			for ( i = 0; i < 5; i++ )
			{
				HydraSlotReel newReel = new HydraSlotReel( i, symbols, reelProbs[i], 3, GetRectForReel(i), true );
				newReel.SetReelStopSound( this.pAssetMap_Blade.pSample_ReelStop );
				newReel.SetMinimumScalePosition( pPoint_ReelframeMinCenter );
				tempSet.Add( newReel );
			}
			
			// Only the base set builds the winstack; the free set reuses it. The
			// SetCloseEnoughGraphic call after this block runs for both sets and casts pWinstack,
			// so set 0 must come first.
			if ( reelSetID == 0 )
			{
				CoordLoader loader = this.pAssetMap_SeaOfTranquility.pCoordLoader_SeaOfTranquility;
				
				PhantomArrayList<PhantomRect> backdropRects = new PhantomArrayList<PhantomRect>();
				PhantomArrayList<PhantomRect> frameRects = new PhantomArrayList<PhantomRect>();
				
				for (i = 0; i < tempSet.GetNumberOfReels(); i++)
				{
					// Per-reel rects: backdrops come from rects 71 to 75 and winning-symbol frames
					// from rects 86 to 90.
					backdropRects.Add( loader.GetRect(71 + i) );
					
					PhantomRect r = loader.GetRect (86 + i);
					
					frameRects.Add( r );
				}
				
				PhantomRect gridPos = this.pAssetMap_SeaOfTranquility.pCoordLoader_SeaOfTranquility.GetRect(76);
				
				// Mini reel frame for the winstack, placed by rect 70 and scaled by 0.9.
				this.pWinstack = new SeaOfTranquilityWinstack( this.pAssetMap_SeaOfTranquility.pTexture_WinStackMiniReelFrame, loader.GetRect (70), 0.9f);
				this.pWinstack.InitGrid( assetMap_HydraBase.pTexture_whiteBox, gridPos.Clone(), backdropRects, 3, this.pAssetMap_SeaOfTranquility.pTileMap_MiniReelText, 1.0f, loader.GetRect (78), 0, 1, 2 );
				
				PhantomRect line_text_pos = this.pAssetMap_SeaOfTranquility.pCoordLoader_SeaOfTranquility.GetRect(70);
				// Line text reuses rect 70, shifted and widened by fixed fractions. The same rect
				// is cloned for the winning-symbol area below.
				line_text_pos.x += ( 2.6f / 256.0f );
				line_text_pos.y -= ( 19.0f / 360.0f );
				line_text_pos.w += ( 7.2f / 256.0f );
				
				PhantomRect win_text_pos = this.pAssetMap_SeaOfTranquility.pCoordLoader_SeaOfTranquility.GetRect(69);
				win_text_pos.y -= 6.0f / 360.0f;
				
				this.pWinstack.InitLineText(this.pAssetMap_SeaOfTranquility.pFont_SmallPinkFont, line_text_pos, 0.8f );
				this.pWinstack.InitWinningSymbolArea(frameRects, 0.3f, line_text_pos.Clone(), line_text_pos.Clone() );
				this.pWinstack.InitPaysArea( this.pAssetMap_Blade.pFont_Blue, win_text_pos, 0.7f, this.pAssetMap_SeaOfTranquility.pTexture_Pays, loader.GetRect(68) );

				PhantomRect bonus_guarantee_win_text_pos = this.pAssetMap_SeaOfTranquility.pCoordLoader_SeaOfTranquility.GetRect(69);
				// Guarantee amount text sits on rect 69, shifted by fixed fractions away from the
				// pays text.
				bonus_guarantee_win_text_pos.y -= 1.5f / 360.0f;
				bonus_guarantee_win_text_pos.x += ( 18.0f / 256.0f );
				
				this.pWinstack.InitBonusGuaranteeComponents(this.pAssetMap_Blade.pTexture_BonusGuarantee, bonus_guarantee_win_text_pos, 0.2f);
				
				// The winstack gets its own clone of each symbol tile map for IDs 0 to 18, so its
				// animations run apart from the reels.
				for (i = 0; i < 19; i++)
				{
					this.pWinstack.SetWinstackAnimatingTilemapForSymbol(i, this.pAssetMap_SeaOfTranquility.pAnimTileMap_MainStaticSymbols[i].Clone(), i);
				}
			}

			(this.pWinstack as SeaOfTranquilityWinstack).SetCloseEnoughGraphic(this.pAssetMap_SeaOfTranquility.pTexture_CloseEnough, this.pAssetMap_SeaOfTranquility.pCoordLoader_SeaOfTranquility.GetRect(77) );
			
			PhantomTexture texSymbolSprite = this.pAssetMap_SeaOfTranquility.pTexture_SymbolShadow;
			PhantomTexture texForSymbolGlow = this.pAssetMap_SeaOfTranquility.pTexture_SymbolOutline;
			// Offset for the shadow and glow textures passed to the payline renderer.
			PhantomPoint ptOffset = new PhantomPoint(5f/1024f, (5f/576f));
			
			// Each set gets its own renderer, but both draw through the shared winstack and follow
			// the global reel-frame scale.
			SeaOfTranquilityPaylineRenderer paylineRender = new SeaOfTranquilityPaylineRenderer(GetGlobalReelframeScale, pWinstack, GetWinningSymbolMaxScale(), m_fPaylineCycleRate * 0.4f, pPoint_ReelframeMinCenter, texSymbolSprite, texForSymbolGlow, texSymbolSprite, ptOffset);
			paylineRender.SetPaylineCycleRate( GetPaylineCycleInterval() );
			tempSet.AttachPaylineRenderer( paylineRender );
			
			// The free set starts inactive, hidden and not broadcasting line info.
			// CalibrateFreeSpins and CalibrateNormalSpins later switch which set broadcasts.
			if ( reelSetID == 1 )
			{
				tempSet.SetIsActive( false );
				tempSet.SetIsVisible( false );
				tempSet.SetDoBroadcastLineInfo( false );
			}
			else
			{
				tempSet.SetIsActive( true );
				tempSet.SetIsVisible( true );
				tempSet.SetDoBroadcastLineInfo( true );
			}
			
			// Init runs only after every reel and option is attached; the set is then appended at
			// index reelSetID.
			tempSet.Init();
			
			// Add our constructed set to the list
			this.pListReelSets.Add(tempSet);
		}
		
		/// <summary>
		/// Returns the bottom centre of frame rect 13 as centre.y minus half the height. For
		/// example, a centre y of 0.5 with h 0.6 gives 0.2.
		/// </summary>
		protected PhantomPoint GetBottomOfReelSet()
		{
			PhantomPoint mid = this.pAssetMap_SeaOfTranquility.pCoordLoader_SeaOfTranquility.GetRect(13).Center();
			
			PhantomPoint ret = new PhantomPoint(mid.x, mid.y - (this.pAssetMap_SeaOfTranquility.pCoordLoader_SeaOfTranquility.GetRect(13).h/2.0f) );
			
			return ret;
		}
		
		/// <summary>
		/// Reels 0 to 4 map to rects 18 to 22. Any other ID gets a rect at 0,0 with width and
		/// height 1.
		/// </summary>
		protected PhantomRect GetRectForReel (int iReelID)
		{
			switch (iReelID)
			{
			case 0:
				return this.pAssetMap_SeaOfTranquility.pCoordLoader_SeaOfTranquility.GetNewRect(18);
			case 1:
				return this.pAssetMap_SeaOfTranquility.pCoordLoader_SeaOfTranquility.GetNewRect(19);
			case 2:
				return this.pAssetMap_SeaOfTranquility.pCoordLoader_SeaOfTranquility.GetNewRect(20);
			case 3:
				return this.pAssetMap_SeaOfTranquility.pCoordLoader_SeaOfTranquility.GetNewRect(21);
			case 4:
				return this.pAssetMap_SeaOfTranquility.pCoordLoader_SeaOfTranquility.GetNewRect(22);
			default:
				return new PhantomRect(0f, 0f, 1f, 1f);
			}
		}

		/// <summary>
		/// Each frame, the frame centre is interpolated between its full-size position and
		/// pPoint_ReelframeMinCenter by the global scale. Draw order is frame, copied row symbols,
		/// real symbols, bonus sprites, close-enough bands, then dividers, so each later layer
		/// covers the earlier ones.
		/// </summary>
		public override void RenderSymbolsLayer ()
		{
			CoordLoader loader = this.pAssetMap_SeaOfTranquility.pCoordLoader_SeaOfTranquility;
			
			PhantomPoint reelCenter = PhantomUtil.InterpolatePointsGlobally(loader.GetRect(13).Center(), this.pPoint_ReelframeMinCenter, GetGlobalReelframeScale());
			this.pSprite_ReelFrameSprite.SetMidPosition(reelCenter);
			
			this.pSprite_ReelFrameSprite.Update();
			this.pSprite_ReelFrameSprite.Draw();
			
			RenderFakeSymbols();
			
			base.RenderSymbolsLayer ();
			
			UpdateBonusSymbols();
			UpdateCloseEnoughGraphics();
			UpdateDividerGraphics();
		}
		
		/// <summary>
		/// Draws the top and bottom row copies before the real symbols. They stay at fade 0 until a
		/// reveal fades them in.
		/// </summary>
		private void RenderFakeSymbols()
		{
			int i;
			if (this.pList_TopSymbolSprites.Size() > 0)
			{
				//Close Enough Symbols
				for (i = 0; i < this.pList_TopSymbolSprites.Size(); i++)
				{
					this.pList_TopSymbolSprites.At(i).Update();
					this.pList_TopSymbolSprites.At(i).Draw();
				}
			}
			
			if (this.pList_BottomSymbolSprites.Size() > 0)
			{
				for (i = 0; i < this.pList_BottomSymbolSprites.Size(); i++)
				{
					this.pList_BottomSymbolSprites.At(i).Update();
					this.pList_BottomSymbolSprites.At(i).Draw();
				}
			}
		}
		/// <summary>
		/// Fixes the layer order for the whole game: each call draws over the ones before it, with
		/// celebrations, the bet warning and the border on top.
		/// </summary>
		protected override void RenderGameLayers ()
		{
			this.RenderReelPlateLayer();
			
			this.RenderDashboard();
			this.RenderGameLogoAndInfoBanners();
			
			this.RenderPreSymbolLayer();
			
			this.RenderSymbolsLayer();
			this.RenderSymbolOverlayLayer();
			this.RenderPaylineOverlayLayer();
			
			this.RenderCreditAndBetInformation();
			this.RenderDashboardInformationText();
			
			this.RenderSkittles();
			
			this.RenderGameOverlay();
			this.RenderPaylineLayer();
			
			this.RenderCelebrations();
			
			this.RenderChangeBetWarningInterface();
			
			this.RenderBorderLayer();
			
		}

		/// <summary>
		/// The timer sprites are updated so their queued sounds and dummy actions advance, but they
		/// are never drawn.
		/// </summary>
		public override void RenderGameOverlay ()
		{
			base.RenderGameOverlay ();
			
			this.pSprite_FSTransOutTimer.Update();
			this.pSprite_BonusTimer.Update();
			this.pSprite_SoundTimer.Update();

			int i = 0;
			for (i = 0; i < this.pList_WildOverlaySprites.Size(); i++)
			{
				this.pList_WildOverlaySprites.At(i).Update();
				this.pList_WildOverlaySprites.At(i).Draw();
			}
			
			for (i = 0; i < this.pList_CloseEnoughHigherlighterSprites.Size(); i++)
			{
				this.pList_CloseEnoughHigherlighterSprites.At(i).Update();
				this.pList_CloseEnoughHigherlighterSprites.At(i).Draw();
			}

			this.pSprite_BonusTriggered.Update();
			this.pSprite_BonusTriggered.Draw();
			
			this.pSprite_MiniGridCloseEnough.Update();
			this.pSprite_MiniGridCloseEnough.Draw();

			this.pSprite_FreeSpinsAwarded.Update();
			this.pSprite_FreeSpinsAwarded.Draw();
			
			this.pSprite_FSAWarded_Text.Update();
			this.pSprite_FSAWarded_Text.Draw();

			this.pSprite_StartBonus.Update();
			this.pSprite_StartBonus.Draw();
			
			// All transition sprites are updated first and drawn afterwards, background before
			// text, so the text pieces sit above the backdrop.
			this.pSprite_TransitionBackground.Update();
			
			this.pSprite_All.Update();
			this.pSprite_DuringThe.Update();
			this.pSprite_FreeSpins.Update();
			this.pSprite_HighPaySymbols.Update();
			this.pSprite_Mixed.Update();
			this.pSprite_Pay.Update();

			this.pSprite_TransitionBackground.Draw();
			
			this.pSprite_All.Draw();
			this.pSprite_DuringThe.Draw();
			this.pSprite_FreeSpins.Draw();
			this.pSprite_HighPaySymbols.Draw();
			this.pSprite_Mixed.Draw();
			this.pSprite_Pay.Draw();
			
			this.pSprite_RetriggerText.Update();
			this.pSprite_RetriggerText.Draw();
			
			this.pSprite_Retrigger.Update();
			this.pSprite_Retrigger.Draw();
			
			// Masks draw after the transition text; the black fade and the guarantee banner come
			// last, so they cover everything else.
			for ( i = 0; i < 2; i++ )
			{
				this.pSprite_BaseGameMasks[i].Update();
				this.pSprite_BaseGameMasks[i].Draw();
			}
			
			for ( i = 0; i < 2; i++ )
			{
				this.pSprite_FreeGameMasks[i].Update();
				this.pSprite_FreeGameMasks[i].Draw();
			}
			
			this.pSprite_BlackFade.Update();
			this.pSprite_BlackFade.Draw();
			
			this.pSprite_BonusGuarantee.Update();
			this.pSprite_BonusGuarantee.Draw();			
		}
		
		/// <summary>
		/// Repositions and rescales both close-enough bands every frame so they follow the reel
		/// frame as it scales.
		/// </summary>
		protected void UpdateCloseEnoughGraphics ()
		{
			CoordLoader loader = this.pAssetMap_SeaOfTranquility.pCoordLoader_SeaOfTranquility;
			
			PhantomPoint[] inAndOuts = new PhantomPoint[2];
			
			// Same interpolation as the reel frame, applied to the band centres from rects 14 and
			// 15.
			inAndOuts[0] = PhantomUtil.InterpolatePointsGlobally(loader.GetRect(14).Center(), this.pPoint_ReelframeMinCenter, GetGlobalReelframeScale());
			inAndOuts[1] = PhantomUtil.InterpolatePointsGlobally(loader.GetRect(15).Center(), this.pPoint_ReelframeMinCenter, GetGlobalReelframeScale());
			
			int iIndex = 0;
			for (iIndex = 0; iIndex < 2; iIndex++)
			{
				// Each hider is drawn before its see-through sprite, so the see-through layer sits
				// on top of the cover.
				this.pSprite_CloseEnough_Hider[iIndex].SetMidPosition( inAndOuts[iIndex] );
				this.pSprite_CloseEnough_Hider[iIndex].SetScale(GetGlobalReelframeScale());
				
				this.pSprite_CloseEnough_Hider[iIndex].Update();
				this.pSprite_CloseEnough_Hider[iIndex].Draw();
				
				this.pSprite_CloseEnough_SeeThrough[iIndex].SetMidPosition( inAndOuts[iIndex] );
				this.pSprite_CloseEnough_SeeThrough[iIndex].SetScale(GetGlobalReelframeScale());
				
				this.pSprite_CloseEnough_SeeThrough[iIndex].Update();
				this.pSprite_CloseEnough_SeeThrough[iIndex].Draw();
			}
			
			// Highlights use rects 41 and 42 and are drawn last, above both band layers.
			inAndOuts[0] = PhantomUtil.InterpolatePointsGlobally(loader.GetRect(41).Center(), this.pPoint_ReelframeMinCenter, GetGlobalReelframeScale());
			inAndOuts[1] = PhantomUtil.InterpolatePointsGlobally(loader.GetRect(42).Center(), this.pPoint_ReelframeMinCenter, GetGlobalReelframeScale());
			
			for (iIndex = 0; iIndex < 2; iIndex++)
			{
				this.pSprite_CloseEnough_Highlight[iIndex].SetMidPosition( inAndOuts[iIndex] );
				this.pSprite_CloseEnough_Highlight[iIndex].SetScale(GetGlobalReelframeScale());
				
				this.pSprite_CloseEnough_Highlight[iIndex].Update();
				this.pSprite_CloseEnough_Highlight[iIndex].Draw();
			}
		}
		
		/// <summary>
		/// Repositions both divider pairs each frame from rects 43 to 46 using the current global
		/// scale.
		/// </summary>
		protected void UpdateDividerGraphics ()
		{
			CoordLoader loader = this.pAssetMap_SeaOfTranquility.pCoordLoader_SeaOfTranquility;
			
			int i;
			
			PhantomPoint[] centers = new PhantomPoint[2];
			
			centers[0] = PhantomUtil.InterpolatePointsGlobally(loader.GetRect(43).Center(), this.pPoint_ReelframeMinCenter, GetGlobalReelframeScale());
			centers[1] = PhantomUtil.InterpolatePointsGlobally(loader.GetRect(44).Center(), this.pPoint_ReelframeMinCenter, GetGlobalReelframeScale());
			
			for (i = 0; i < 2; i++)
			{
				this.pSprite_CloseEnough_Divider[i].SetMidPosition( centers[i] );
				this.pSprite_CloseEnough_Divider[i].SetScale(GetGlobalReelframeScale());
				
				this.pSprite_CloseEnough_Divider[i].Update();
				this.pSprite_CloseEnough_Divider[i].Draw();
			}
			
			centers[0] = PhantomUtil.InterpolatePointsGlobally(loader.GetRect(45).Center(), this.pPoint_ReelframeMinCenter, GetGlobalReelframeScale());
			centers[1] = PhantomUtil.InterpolatePointsGlobally(loader.GetRect(46).Center(), this.pPoint_ReelframeMinCenter, GetGlobalReelframeScale());
			for (i = 0; i < 2; i++)
			{
				this.pSprite_CloseEnough_DividerWin[i].SetMidPosition( centers[i] );
				this.pSprite_CloseEnough_DividerWin[i].SetScale(GetGlobalReelframeScale());
				
				this.pSprite_CloseEnough_DividerWin[i].Update();
				this.pSprite_CloseEnough_DividerWin[i].Draw();
			}
		}
		
		/// <summary>
		/// Draws the reveal sprites each frame. Shadow sprites are repositioned from their stored
		/// unscaled points, while moving bonus sprites and trigger-line copies are drawn wherever
		/// their queued moves left them.
		/// </summary>
		protected void UpdateBonusSymbols()
		{
			PhantomPoint p;
			int iIndex;
			
			////////////////////////
			//Close Enough Symbols//
			////////////////////////
			if (this.pList_BlankSymbolSprites.Size() > 0)
			{
				for (iIndex = 0; iIndex < this.pList_BlankSymbolSprites.Size(); iIndex++)
				{
					// Reads position i for sprite i, so the sprite and point lists must have the
					// same length.
					p = PhantomUtil.InterpolatePointsGlobally(this.pList_BlankSymbolPositions.At(iIndex), this.pPoint_ReelframeMinCenter, GetGlobalReelframeScale());
					this.pList_BlankSymbolSprites.At(iIndex).SetMidPosition(p);
					this.pList_BlankSymbolSprites.At(iIndex).SetScale(GetGlobalReelframeScale());
					
					this.pList_BlankSymbolSprites.At(iIndex).Update();
					this.pList_BlankSymbolSprites.At(iIndex).Draw();
				}
			}
			
			if (this.pList_FreeSpinPaylineBlanks.Size() > 0)
			{
				for (iIndex = 0; iIndex < this.pList_FreeSpinPaylineBlanks.Size(); iIndex++)
				{
					p = PhantomUtil.InterpolatePointsGlobally(this.pList_FreeSpinPaylineBlanksPoints.At(iIndex), this.pPoint_ReelframeMinCenter, GetGlobalReelframeScale());
					this.pList_FreeSpinPaylineBlanks.At(iIndex).SetMidPosition(p);
					this.pList_FreeSpinPaylineBlanks.At(iIndex).SetScale(GetGlobalReelframeScale());
					
					this.pList_FreeSpinPaylineBlanks.At(iIndex).Update();
					this.pList_FreeSpinPaylineBlanks.At(iIndex).Draw();
				}
			}
			
			// Drawn only when both the sprite list and the end-point list are non-empty.
			if (this.pList_BonusSymbolPositions.Size() > 0 &&
			    this.pList_BonusSymbols.Size() > 0)
			{
				//Close Enough Symbols
				for (iIndex = 0; iIndex < this.pList_BonusSymbols.Size(); iIndex++)
				{
					this.pList_BonusSymbols.At(iIndex).Update();
					this.pList_BonusSymbols.At(iIndex).Draw();
				}
			}
			
			// In the base game these are the same sprite objects that are held in
			// pList_BonusSymbols.
			if (this.pList_FreeSpinPayline.Size() > 0 &&
			    this.pList_FreeSpinPaylinePoints.Size() > 0)
			{
				for (iIndex = 0; iIndex < this.pList_FreeSpinPayline.Size(); iIndex++)
				{
					this.pList_FreeSpinPayline.At(iIndex).Update();
					this.pList_FreeSpinPayline.At(iIndex).Draw();
				}
			}
		}

		/// <summary>
		/// Tells the base class to take the global scale from the reel frame sprite.
		/// </summary>
		protected override PhantomSprite GetGlobalReelframeScalingSprite ()
		{
			return this.pSprite_ReelFrameSprite;
		}

		/// <summary>
		/// The time is read once, so a reel that lights both bands starts both effects at the same
		/// moment.
		/// </summary>
		public override void HandleReelLandedEvent (int iSetID, int iReelID)
		{
			base.HandleReelLandedEvent (iSetID, iReelID);
			
			float fTimeToExecute = PhantomUtil.PhantomGetTimeMS();
			
			// Rows 0 and 4 are the hidden rows. A wild (0) or bonus symbol (18) landing there
			// lights that section. Each row is checked on its own, so a reel can light both.
			if ( DidSpecificSymbolLandInCloseEnough(iSetID, iReelID, 0, 0) || DidSpecificSymbolLandInCloseEnough(iSetID, iReelID, 0, 18) )
			{
				PerformCloseEnoughForTopSection(fTimeToExecute);
			}
			if ( DidSpecificSymbolLandInCloseEnough(iSetID, iReelID, 4, 0) || DidSpecificSymbolLandInCloseEnough(iSetID, iReelID, 4, 18) )
			{
				PerformCloseEnoughForBottomSection(fTimeToExecute);
			}
			
			// Chains the stops: each landed reel asks the next reel to stop with argument 200, and
			// reel 4 ends the chain.
			if (iReelID + 1 < 5)
			{
				this.pListReelSets.At(iSetID).StopReel(iReelID + 1, 200f);
			}
		}
		
		/// <summary>
		/// Looks up the symbol shown at the given reel and row of the set and compares its index
		/// with iSymbolID.
		/// </summary>
		private bool DidSpecificSymbolLandInCloseEnough (int iSetID, int iReelID, int iRowID, int iSymbolID)
		{
			bool retVal = false;
			HydraReelSet check = this.pListReelSets.At(iSetID);
			
			HydraSymbol match = check.GetHydraSymbolImage(iReelID, iRowID);
			
			if ( match.GetIndex() == iSymbolID || match.GetIndex() == iSymbolID )
			{
				retVal = true;
			}
			
			return retVal;
		}
		
		/// <summary>
		/// Effects start 375 ms after landing. The flag is set even under insta spins or a skill
		/// stop, so the reveal still happens; only the highlight fade is skipped.
		/// </summary>
		private void PerformCloseEnoughForTopSection (float fTime)
		{
			fTime += 375f;
			this.bTopCloseEnoughActivates = true;
			
			this.PlayCloseEnoughLandingSample(fTime);
			
			if ( !this.bInstaSpinsEnabled && !this.m_bDoingSkillStop )
			{
				this.pSprite_CloseEnough_Highlight[0].QueueFade(fTime, this.pSprite_CloseEnough_Highlight[0].GetFadeLevel(), 1.0f, 150f);
			}
		}
		
		/// <summary>
		/// Bottom-band counterpart of PerformCloseEnoughForTopSection, using highlight 1.
		/// </summary>
		private void PerformCloseEnoughForBottomSection (float fTime)
		{
			fTime += 375f;
			this.bBottomCloseEnoughActivates = true;
			
			this.PlayCloseEnoughLandingSample(fTime);
			
			if ( !this.bInstaSpinsEnabled && !this.m_bDoingSkillStop  )
			{
				this.pSprite_CloseEnough_Highlight[1].QueueFade(fTime, this.pSprite_CloseEnough_Highlight[1].GetFadeLevel(), 1.0f, 150f);
			}
		}
		
		/// <summary>
		/// Top reveal timeline from fTime: the current mode's mask rises to 1 over 125 ms, the
		/// symbol copies fade in over 50 ms at +150, and the hider fades out over 250 ms at +200.
		/// </summary>
		private void RevealCloseEnoughForTop ( float fTime )
		{
			
			// Cleared before rebuilding, so the list always holds exactly five copies indexed by
			// reel.
			this.pList_TopSymbolSprites.Clear();
			
			this.GetListOfSpritesForRow(this.pList_TopSymbolSprites, 0);
			
			// The base-game mask is used outside free spins and the free-game mask during them.
			if ( !this.m_bDoingFreeSpins )
			{
				if ( !this.bInstaSpinsEnabled )
				{
					this.pSprite_BaseGameMasks[0].QueueFade(fTime, this.pSprite_BaseGameMasks[0].GetFadeLevel(), 1f, 125f);
				}
			}
			else
			{
				if ( !this.bInstaSpinsEnabled )
				{
					this.pSprite_FreeGameMasks[0].QueueFade(fTime, this.pSprite_FreeGameMasks[0].GetFadeLevel(), 1f, 125f);
				}
			}
			
			fTime += 150f;
			
			for (int i = 0; i < this.pList_TopSymbolSprites.Size(); i++)
			{
				this.pList_TopSymbolSprites.At(i).QueueFade(fTime, 0f, 1f, 50f);
			}
			
			fTime += 50f;
			
			if ( !this.bInstaSpinsEnabled )
			{
				this.pSprite_CloseEnough_Hider[0].QueueFade(fTime, this.pSprite_CloseEnough_Hider[0].GetFadeLevel(), 0f, 250f);
			}
		}
		
		/// <summary>
		/// Bottom counterpart of RevealCloseEnoughForTop, copying row 4 and using index 1 of each
		/// sprite array.
		/// </summary>
		private void RevealCloseEnoughForBottom ( float fTime )
		{
			this.pList_BottomSymbolSprites.Clear();
			
			this.GetListOfSpritesForRow(this.pList_BottomSymbolSprites, 4);
			
			if ( !this.m_bDoingFreeSpins )
			{
				if ( !this.bInstaSpinsEnabled )
				{
					this.pSprite_BaseGameMasks[1].QueueFade(fTime, this.pSprite_BaseGameMasks[1].GetFadeLevel(), 1f, 125f);
				}
			}
			else
			{
				if ( !this.bInstaSpinsEnabled )
				{
					this.pSprite_FreeGameMasks[1].QueueFade(fTime, this.pSprite_FreeGameMasks[1].GetFadeLevel(), 1f, 125f);
				}
			}
			
			fTime += 150f;
			
			for (int i = 0; i < this.pList_BottomSymbolSprites.Size(); i++)
			{
				this.pList_BottomSymbolSprites.At(i).QueueFade(fTime, 0f, 1f, 50f);
			}
			
			fTime += 50f;
			
			if ( !this.bInstaSpinsEnabled )
			{
				this.pSprite_CloseEnough_Hider[1].QueueFade(fTime, this.pSprite_CloseEnough_Hider[1].GetFadeLevel(), 0f, 250f);
			}
		}
		
		/// <summary>
		/// Closes both bands and returns the time it schedules: 175 ms (125 + 50) normally and 0
		/// under insta spins.
		/// </summary>
		private float FadeOutRevealingCloseEnough (float fTime)
		{
			float fStartTime = fTime;
			
			if ( !this.bInstaSpinsEnabled )
			{
				// Queued reveal fades are cleared first, so a pending fade-out cannot override the
				// fade back to opaque.
				this.pSprite_CloseEnough_Hider[0].ClearActionsQueue();
				this.pSprite_CloseEnough_Hider[0].QueueFade(fTime, this.pSprite_CloseEnough_Hider[0].GetFadeLevel(), 1f, 125f);
				this.pSprite_CloseEnough_Hider[1].ClearActionsQueue();
				this.pSprite_CloseEnough_Hider[1].QueueFade(fTime, this.pSprite_CloseEnough_Hider[1].GetFadeLevel(), 1f, 125f);
				
				fTime += 125f;
				
				for (int i = 0; i < this.pList_TopSymbolSprites.Size(); i++)
				{
					// At +125 the copies are hidden instantly with a zero-length fade, once the
					// hiders have covered them.
					this.pList_TopSymbolSprites.At(i).QueueFade(fTime, this.pList_TopSymbolSprites.At(i).GetFadeLevel(), 0f, 0f);
				}
				for (int i = 0; i < this.pList_BottomSymbolSprites.Size(); i++)
				{
					this.pList_BottomSymbolSprites.At(i).QueueFade(fTime, this.pList_BottomSymbolSprites.At(i).GetFadeLevel(), 0f, 0f);
				}
				
				// All four mask queues are cleared, then only the current mode's pair fades to 0
				// over 50 ms.
				this.pSprite_BaseGameMasks[0].ClearActionsQueue();
				this.pSprite_BaseGameMasks[1].ClearActionsQueue();
				this.pSprite_FreeGameMasks[0].ClearActionsQueue();
				this.pSprite_FreeGameMasks[1].ClearActionsQueue();
				
				if ( this.m_bDoingFreeSpins )
				{
					this.pSprite_FreeGameMasks[0].QueueFade(fTime, this.pSprite_FreeGameMasks[0].GetFadeLevel(), 0f, 50f);
					this.pSprite_FreeGameMasks[1].QueueFade(fTime, this.pSprite_FreeGameMasks[1].GetFadeLevel(), 0f, 50f);
				}
				else
				{
					this.pSprite_BaseGameMasks[0].QueueFade(fTime, this.pSprite_BaseGameMasks[0].GetFadeLevel(), 0f, 50f);
					this.pSprite_BaseGameMasks[1].QueueFade(fTime, this.pSprite_BaseGameMasks[1].GetFadeLevel(), 0f, 50f);
				}
				
				fTime += 50f;
			}
			
			return (fTime - fStartTime);
		}
		
		/// <summary>
		/// Appends five sprites copied from row iRow of the active set, each with a cloned tile
		/// map. They start at fade 0 so that only the reveal shows them.
		/// </summary>
		private void GetListOfSpritesForRow (PhantomArrayList<PhantomSprite> pList, int iRow)
		{
			HydraReelSet set = this.pListReelSets.At(this.GetAppropriateReelSet());
			
			for (int i = 0; i < 5; i++)
			{
				HydraSymbol tempSymbol = set.GetHydraSymbolImage(i, iRow);
				
				PhantomSprite toCreate = new PhantomSprite();
				toCreate.CreateFromAnimatingTileMap( tempSymbol.GetAnimatingTileMap().Clone() );
				toCreate.SetMidPosition( tempSymbol.GetMidPosition() );
				toCreate.SetFadeLevel(0f);
				
				pList.Add(toCreate);
			}
		}
		
		/// <summary>
		/// Queues the landing sound on the sound timer at fTime; nothing is queued under insta
		/// spins.
		/// </summary>
		private void PlayCloseEnoughLandingSample (float fTime)
		{
			if ( !this.bInstaSpinsEnabled )
			{
				this.pSprite_SoundTimer.QueuePlaySound( fTime, pAssetMap_SeaOfTranquility.pSample_wildhit );
			}
		}

		/// <summary>
		/// The reel frame scales down when a spin ends and scales back up when the next one starts.
		/// </summary>
		protected override SlotEventTypes GetSlotEventToTriggerReelFrameScaledown ()
		{
			return SlotEventTypes.SPIN_ENDED;
		}
		
		protected override SlotEventTypes GetSlotEventToTriggerReelFrameScaleup ()
		{
			return SlotEventTypes.SPIN_STARTED;
		}

		/// <summary>
		/// Clears per-spin state once the base class has reset its own.
		/// </summary>
		protected override void ResetSpinBasedVariables ()
		{
			base.ResetSpinBasedVariables ();
			
			this.winningsFromScatter = 0;
			// A fresh scatter line, so the previous spin's symbols cannot carry over.
			this.pWinningLine_ScatterPay = new WinningLineInfo();
			
			// pWinstack is null until InitReelSets builds it, hence the check.
			if ( this.pWinstack != null )
			{
				this.pWinstack.ResetForNewSpin();
				this.pWinstack.SetBonusGuaranteeShouldAppear(false);
				this.MakeWinstackInvisible();
			}
			
			this.bRevealedCloseEnough = false;
			this.bTopCloseEnoughActivates = false;
			this.bBottomCloseEnoughActivates = false;
			this.bShouldDisplayBonusGuarantee = false;
			this.pSprite_FSAWarded_Text.SetText(string.Empty);           
			
			this.iExpandingWildState = 0;
			this.bStartRenderingBonusSymbolsInterpolation = false;
			
			this.pList_WildOverlaySprites.Clear();
			this.pList_BonusSymbols.Clear();
			
			this.pList_BlankSymbolSprites.Clear();
			this.pList_BlankSymbolPositions.Clear();
			this.pList_BonusSymbolPositions.Clear();
			
			this.pList_CloseEnoughHigherlighterSprites.Clear();
			
			// The trigger-line lists are cleared only outside free spins, so the base-game trigger
			// display survives until the trans-out shows it again.
			if ( !this.m_bDoingFreeSpins )
			{
				this.pList_FreeSpinPayline.Clear();
				this.pList_FreeSpinPaylinePoints.Clear();
				
				this.pList_FreeSpinPaylineBlanks.Clear();
				this.pList_FreeSpinPaylineBlanksPoints.Clear();
			}
		}
		
		/// <summary>
		/// A winning spin fades the logo out; HandleLosingSpin below fades it back in.
		/// </summary>
		protected override void HandleWinningSpin (long lWinAmount)
		{
			base.HandleWinningSpin (lWinAmount);
			
			float currTime = PhantomUtil.PhantomGetTimeMS();
			
			if ( !this.bInstaSpinsEnabled )
			{
				this.pSprite_Logo.QueueFade( currTime, 1f, 0f, 250f );
			}
		}
		
		protected override void HandleLosingSpin()
		{
			base.HandleLosingSpin ();
			
			float currTime = PhantomUtil.PhantomGetTimeMS();
			
			if ( !this.bInstaSpinsEnabled  )
			{
				this.pSprite_Logo.QueueFade( currTime, 0f, 1f, 250f );
			}
		}
		
		/// <summary>
		/// Post-spin, the winstack panel fades from 1 to 0 and the logo fades from its current
		/// level to 0.
		/// </summary>
		public override void SetupPostSpinVariables ()
		{
			base.SetupPostSpinVariables ();
			
			float currTime = PhantomUtil.PhantomGetTimeMS();
			
			this.pSprite_WinstackPanel.QueueFade( currTime, 1f, 0f, 150f );
			this.pSprite_Logo.QueueFade( currTime, this.pSprite_Logo.GetFadeLevel(), 0f, 150f );
		}
		
		/// <summary>
		/// A skill stop snaps the current mode's masks to opaque and drops any queued mask fades.
		/// </summary>
		public override void DoSkillStop ()
		{
			base.DoSkillStop ();
			
			for ( int i = 0; i < 2; i++ )
			{
				if ( !this.m_bDoingFreeSpins )
				{
					this.pSprite_BaseGameMasks[i].ClearActionsQueue();
					this.pSprite_BaseGameMasks[i].SetFadeLevel(1.0f);
				}
				else
				{
					this.pSprite_FreeGameMasks[i].ClearActionsQueue();
					this.pSprite_FreeGameMasks[i].SetFadeLevel(1.0f);
				}
			}
		}
		
		/// <summary>
		/// Builds the free-spin summary line. It reuses the base-game scatter symbols, applies the
		/// bonus guarantee, and adds the line to reel set 0.
		/// </summary>
		protected override void AddFreeSpinWinInfoToRelevantPaylineList(WinningLineInfo line)
		{
			line.symbolsOfInterest = this.pWinningLine_OriginalScatterFromBase.symbolsOfInterest;
			
			line.SetSymbolsInPayline( this.pWinningLine_OriginalScatterFromBase.GetSymbolsInPayline() );
			line.SetWinningHydraSymbol( this.pWinningLine_OriginalScatterFromBase.GetWinningHydraSymbol() );
			line.winningSymbolCount = this.pWinningLine_OriginalScatterFromBase.winningSymbolCount;
			
			// Guarantee example: with a total bet of 100, an offset of 150 and a free-spin win of
			// 200, the sum 350 is below 500, so the win becomes 350 and the sum reaches 500.
			if ( this.m_i64FreeSpinWinAmount + this.i64BonusGuaranteeOffset < ( 5 * this.GetTotalBetAmount(false) ) )
			{
				this.bShouldDisplayBonusGuarantee = true;
				this.m_i64FreeSpinWinAmount = 5 * this.GetTotalBetAmount(false) - this.i64BonusGuaranteeOffset;
				this.pWinstack.SetBonusGuaranteeShouldAppear(true);
				
				this.PlayBonusGuarantee ();
			}
			
			// The credits reflect any guarantee raise applied just above.
			line.creditsWon = this.m_i64FreeSpinWinAmount;
			line.text = this.GetFreeSpinsPaidText( line.creditsWon );
			
			this.pListReelSets.At(0).AddWinningLine(line);
			
			// Reset so the next trigger records its own scatter line.
			this.pWinningLine_OriginalScatterFromBase = new WinningLineInfo();
		}
		
		/// <summary>
		/// Feeds the winstack each payline, adds the pending scatter pay as a winning line, and
		/// then lets the base pay out with scatter payouts turned off.
		/// </summary>
		public override void SetSlotToPayout (bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayout)
		{
			// Dummy paylines are built from the reel set now in play, at the current total bet and
			// bet per line.
			PhantomArrayList<WinningLineInfo> payoutLines = this.pListReelSets[this.GetAppropriateReelSet()].GetDummyPaylines(this.GetTotalBetAmount(false), this.m_iBetPerLine, this.m_bDoingFreeSpins);
			
			float currTime = PhantomUtil.PhantomGetTimeMS();

			if ( pWinstack != null )
			{
				for (int i = 0; i < payoutLines.Size(); i++)
				{
					// Payline index -1 yields an empty list; see GetSlotSymbolPositionsForPayline.
					PhantomArrayList<SlotSymbolPosition> symbolsOfInterest = this.GetSlotSymbolPositionsForPayline(payoutLines.At(i).paylineIndex);
					pWinstack.AddPaylineInformationForPaylineIndex(0, payoutLines[i].paylineIndex, symbolsOfInterest, payoutLines[i], payoutLines[i].winningSymbolCount, this.m_iBetPerLine);
				}
			}
			
			// Zeroing afterwards means the scatter line is added only once even if payout runs
			// again.
			if ( this.winningsFromScatter > 0 )
			{
				this.pWinningLine_ScatterPay.creditsWon = this.winningsFromScatter;
				this.pWinningLine_ScatterPay.text = this.GetBonusPaidText(this.winningsFromScatter);
				this.pListReelSets.At( this.GetAppropriateReelSet() ).AddWinningLine( this.pWinningLine_ScatterPay );
				this.winningsFromScatter = 0;
			}
			
			if (this.bShouldDisplayBonusGuarantee)
			{
				(this.pWinstack as SeaOfTranquilityWinstack).SetShouldShowBonusGuaranteeWinAmount(this.GetTotalBetAmount(true)*5, true);
			}
			
			this.pSprite_WinstackPanel.QueueFade( currTime, 0f, 1f, 125f );
			
			// Scatter payouts are passed as false because the scatter pay was already added above
			// as a winning line.
			base.SetSlotToPayout (bDoPaylinePayouts, false, bDoBonusOnlyPayout);
		}
		
		/// <summary>
		/// The winstack panel, the winstack and the logo are drawn here, beneath the symbol layer.
		/// </summary>
		public override void RenderPreSymbolLayer ()
		{
			base.RenderPreSymbolLayer ();
			
			this.pSprite_WinstackPanel.Update();
			this.pSprite_WinstackPanel.Draw();
			
			this.pWinstack.Draw();
			
			this.pSprite_Logo.Update();
			this.pSprite_Logo.Draw();
		}

		/// <summary>
		/// Pre-pay queue: opens any lit bands at once, queues the scatter pay (plus a retrigger
		/// during free spins) when bonus reels qualify, and always queues expanding wilds.
		/// </summary>
		protected override void AddPrePayBonusRoundsToQueue (PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPrePayBonusRoundsToQueue (theQueue);			
			float currTime = PhantomUtil.PhantomGetTimeMS();
			
			// ShouldWeRevealCloseEnough also marks bRevealedCloseEnough as a side effect.
			if ( this.ShouldWeRevealCloseEnough() )
			{
				this.RevealCloseEnough(currTime);
			}
			
			if ( this.CanWeTriggerFreeSpins() )
			{
				this.ClearGlobalScaleCountdown();
				
				this.AddBonusScatterPayToQueue(theQueue);
				
				// A trigger during free spins counts as a retrigger.
				if ( this.m_bDoingFreeSpins )
				{
					this.bHasRetriggered = true;
					this.AddRetriggerBonusToQueue(theQueue);
				}
			}
			
			// Queued every spin; UpdateExpandingWilds handles spins without wilds through its
			// state 0.
			this.AddExpandingWildsToQueue(theQueue);
		}
		
		/// <summary>
		/// Returns true, and sets bRevealedCloseEnough, when either band activated while the reels
		/// landed.
		/// </summary>
		private bool ShouldWeRevealCloseEnough ()
		{
			bool retVal = false;
			
			if ( this.bTopCloseEnoughActivates || this.bBottomCloseEnoughActivates )
			{
				this.bRevealedCloseEnough = true;
				retVal = true;
			}
			
			return retVal;
		}

		/// <summary>
		/// Post-pay queue: the bonus-symbol reveal on any trigger, then the trans-in and free spins
		/// from the base game, and the tally and trans-out after the last free spin unless a
		/// retrigger happened.
		/// </summary>
		protected override void AddPostPayBonusRoundsToQueue (PhantomArrayList<BonusInformation> theQueue)
		{
			if ( CanWeTriggerFreeSpins() )
			{
				ClearGlobalScaleCountdown();
				
				this.AddCloseEnoughBonusRevealToQueue(theQueue);
			}
			
			if ( !this.m_bDoingFreeSpins && this.CanWeTriggerFreeSpins() )
			{
				if (this.GameDoesDoTransIn())
				{
					this.AddTransInBonusToQueue(theQueue);
				}
				
				
				// With bTestFreeSpins set, the trans-in is still queued but the free-spins bonus
				// and its payout event are not.
				if ( !this.bTestFreeSpins )
				{
					this.AddFreeSpinsBonusToQueue (theQueue);
					this.AddPostPayFreeSpinPayoutEventToQueue (theQueue);
				}
			}
			
			// Reached on the final free spin; a retrigger skips the tally and trans-out.
			if ( this.m_bDoingFreeSpins && this.m_iNumberOfFreeSpins == 0 && !this.bHasRetriggered )
			{
				if ( GameDoesTallyScreenBonus() )
				{
					AddTallyBonusToQueue(theQueue);
				}
				
				if (this.GameDoesDoTransOut())
				{
					AddTransOutBonusToQueue(theQueue);
				}
			}
		}
		
		/// <summary>
		/// Trans-in bonus, ID 93. Insta spins shorten its show and transition times to 10 ms.
		/// </summary>
		protected override void AddTransInBonusToQueue (PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation tiBonus= new BonusInformation();
			tiBonus.bHideHUDItems = false;
			tiBonus.bNeedsToShowPaylineInfo = false;
			tiBonus.bNeedToShowTriggeredText = false;
			tiBonus.eTaskType = BonusRoundTasks.BONUS;
			tiBonus.iUniqueID = 93;
			tiBonus.fTimeToShowTriggered = (bInstaSpinsEnabled ? 10f : GetTimeToShowTriggeredForBonus(tiBonus.iUniqueID) );
			tiBonus.fTimeToTransitionOutOf = (bInstaSpinsEnabled ? 10f : GetTimeToTransitionOutOfForBonus (tiBonus.iUniqueID) );
			tiBonus.m_bUsePayoutTaskQueue = false;
			tiBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			
			AddBonusToQueue(tiBonus, theQueue);
		}
		
		/// <summary>
		/// The initial spin count is looked up by the number of consecutive bonus reels from the
		/// left.
		/// </summary>
		protected override int GetNumberOfFreeSpinsAwarded ()
		{
			return (this.mathModel as SeaOfTranquilityMathModel).GetNumberOfInitialFreeSpins( GetNumberOfBonusSymbolsToTrigger() );
		}

		/// <summary>
		/// For the reveal bonus (ID 91), winning lines are cleared and cycling stops before bonus
		/// symbols move.
		/// </summary>
		public override void InitBonusTriggered ()
		{
			base.InitBonusTriggered ();
			
			int iCurrBonus = GetCurrentBonusID();
			
			switch (iCurrBonus)
			{
			case 91:
				this.ClearWinningLines();
				this.EndPaylineCycling();
				break;
			default:
				break;
			}
		}

		/// <summary>
		/// Dispatches by bonus ID: 89 expanding wilds, 91 bonus-symbol reveal, 90 scatter pay.
		/// Other IDs get only the base behaviour, as in UpdateBonus below.
		/// </summary>
		public override void InitBonus ()
		{
			base.InitBonus ();
			
			int iCurrBonus = GetCurrentBonusID();
			
			switch (iCurrBonus)
			{
			case 89:
				InitExpandingWilds ();
				break;
			case 91:
				InitCloseEnoughBonusSymbolReveal();
				break;
			case 90:
				InitScatterPayBonus();
				break;
			default:
				break;
			}
		}
		
		public override void UpdateBonus ()
		{
			base.UpdateBonus ();
			
			int iCurrBonus = GetCurrentBonusID();
			
			switch (iCurrBonus)
			{
			case 89:
				UpdateExpandingWilds ();
				break;
			case 91:
				UpdateCloseEnoughBonusSymbolReveal();
				break;
			case 90:
				UpdateScatterPayBonus();
				break;
			default:
				break;
			}
		}

		protected override bool GameDoesDoTransIn ()
		{
			return true;
		}
		
		/// <summary>
		/// Timeline from start T: the logo fades out at T+1000 while the frame scales to 0.8 over
		/// 250 ms; the banner shows from T+1250 and fades at T+2250; the award panels fade in at
		/// T+2750; the count-up starts at T+3000, followed by the start prompt and the timer.
		/// </summary>
		protected override void InitFSTransIn ()
		{
			base.InitFSTransIn ();
			
			float currTime = PhantomUtil.PhantomGetTimeMS();

			currTime += 1000f;
			
			if ( !this.bInstaSpinsEnabled )
			{
				this.pSprite_Logo.QueueFade(currTime, this.pSprite_Logo.GetFadeLevel(), 0f, 250f);
			}
			
			// Scaling is queued even under insta spins, so the frame still reaches 0.8.
			this.BeginGlobalReelframeScaleFromCurrentScale(currTime, 0.8f, 250f);
			
			currTime += 250f;
			
			if ( !this.bInstaSpinsEnabled )
			{
				this.pSprite_BonusTriggered.QueueFade(currTime, 0f, 1f, 250f);
				
				currTime += 1000f;
				this.pSprite_BonusTriggered.QueueFade(currTime, 1f, 0f, 250f);
				
				currTime += 500f;
				
				this.pSprite_FreeSpinsAwarded.QueueFade(currTime, 0f, 1f, 250f);
				this.pSprite_FSAWarded_Text.QueueFade(currTime, 0f, 1f, 250f);
				
				currTime += 250f;
			}
			
			// The count-up duration is always added, even though its text and sounds are skipped
			// under insta spins.
			currTime += this.CountUpNumberOfFreeSpinsWon(currTime);
			
			if ( !this.bInstaSpinsEnabled )
			{
				this.pSprite_StartBonus.QueueFade(currTime, 0f, 1f, 250f);
				
				this.pSprite_BonusTimer.QueueDummyAction( currTime, 10f );
			}
		}
		
		/// <summary>
		/// Queues the award text counting from 0 to the total and returns the time that takes.
		/// </summary>
		protected float CountUpNumberOfFreeSpinsWon (float fTime)
		{
			float fStartTime = fTime;
			
			int i = 0;
			
			int iTotalFS = (this.mathModel as SeaOfTranquilityMathModel).GetNumberOfInitialFreeSpins( GetNumberOfBonusSymbolsToTrigger() );
			
			// For 10 spins the step is 1000/10 = 100 ms, so 11 steps take 1100 ms. For 20 or more
			// the span is 2500 ms, so 25 spins step every 100 ms and 20 spins every 125 ms.
			float stepTime = (iTotalFS < 20) ? 1000f : 2500f;
			float stepTimePerUnit = stepTime/( (float)iTotalFS );
			
			// Runs total + 1 times, so both 0 and the final total are shown.
			for ( i = 0; i < iTotalFS + 1; i ++ )
			{
				if ( !this.bInstaSpinsEnabled )
				{
					this.pSprite_FSAWarded_Text.QueueChangeText(fTime, i.ToString());
					
					// Sound cadence: above 20 spins every fifth value, from 13 to 20 every second
					// value, and otherwise every value.
					if ( iTotalFS > 20 )
					{
						if ( (i % 5) == 0 )
						{
							this.pSprite_FSAWarded_Text.QueuePlaySound( fTime, this.assetMap_HydraBase.pSample_menuup, false );
						}
					}
					else if ( iTotalFS <= 20 && iTotalFS > 12 )
					{
						if ( (i % 2) == 0 )
						{
							this.pSprite_FSAWarded_Text.QueuePlaySound( fTime, this.assetMap_HydraBase.pSample_menuup, false );
						}
					}
					else
					{
						this.pSprite_FSAWarded_Text.QueuePlaySound( fTime, this.assetMap_HydraBase.pSample_menuup, false );
					}
				}
				
				fTime += stepTimePerUnit;
			}
			
			return ( fTime - fStartTime );
		}

		/// <summary>
		/// Moves on to payout once the timer's dummy action queued in InitFSTransIn completes.
		/// </summary>
		protected override void UpdateFSTransIn ()
		{
			base.UpdateFSTransIn ();
			
			if ( this.pSprite_BonusTimer.ActionsComplete() )
			{
				this.CheckPayoutStatus();
			}
		}

		protected override bool GameDoesDoTransOut ()
		{
			return true;
		}
		
		/// <summary>
		/// Timeline from T: the end music starts; black fades in at T+2850; the bands close at
		/// T+3100; at T+3400 the frame rescales and black fades out. Under insta spins only the
		/// rescale is queued, at T.
		/// </summary>
		protected override void InitFSTransOut ()
		{
			base.InitFSTransOut ();
			
			float currTime = PhantomUtil.PhantomGetTimeMS();
			
			if ( !this.bInstaSpinsEnabled )
			{
				this.pSprite_BlackFade.QueueDummyAction( currTime, 10f );
			}
			
			this.pSlotCelebrationManager.StopFreeSpinMusic(0f); //NOTE: MUST register this as the first action on the fTimer!!!
			
			if ( !this.bInstaSpinsEnabled )
			{
				this.pSprite_BonusTimer.QueuePlaySound( currTime, this.pAssetMap_SeaOfTranquility.pSample_SeaOfTranquilityFSMusicEnd );
				
				currTime += 2850f;
				this.pSprite_BlackFade.QueueFade( currTime, 0f, 1f, 250f);
				
				currTime += 250f;
				
				this.FadeOutRevealingCloseEnough(currTime);
				
				// 300 ms leaves a margin after the 175 ms band close-out queued just above.
				currTime += 300f;
			}
			
			BeginGlobalReelframeScaleFromCurrentScale( currTime, 0.8f, 10f );
			
			if ( !this.bInstaSpinsEnabled )
			{
				this.pSprite_FSTransOutTimer.QueueDummyAction( currTime, 10f );
				this.pSprite_BlackFade.QueueFade( currTime, 1f, 0f, 100f );
			}
		}
		
		/// <summary>
		/// When the trans-out timer finishes, the kept trigger line is faded back in before payout
		/// continues.
		/// </summary>
		protected override void UpdateFSTransOut ()
		{
			base.UpdateFSTransOut ();
			
			if ( this.pSprite_FSTransOutTimer.ActionsComplete() )
			{
				this.FadeInFreeSpinLine();
				
				this.CheckPayoutStatus();
			}
		}

		protected override bool GameDoesRetriggerFreeSpins ()
		{
			return true;
		}
		
		/// <summary>
		/// Shows the retrigger banner and count for 2000 ms, then fades both out and queues the
		/// timer that UpdateFSRetrigger waits on.
		/// </summary>
		protected override void InitFSRetrigger ()
		{
			base.InitFSRetrigger ();
			
			float fTime = PhantomUtil.PhantomGetTimeMS();
			
			// The retrigger count is looked up by the number of consecutive bonus reels from the
			// left.
			string strAwardedSpins = (this.mathModel as SeaOfTranquilityMathModel).GetNumberOfRetriggerFreeSpins( GetNumberOfBonusSymbolsToTrigger() ).ToString();

			if ( !this.bInstaSpinsEnabled )
			{
				this.pSprite_Retrigger.QueueFade(fTime, 0f, 1f, 250f);
				this.pSprite_RetriggerText.QueueFade(fTime, 0f, 1f, 250f);
				this.pSprite_RetriggerText.QueueChangeText(fTime, strAwardedSpins);
				
				fTime += 2000f;
				
				this.pSprite_Retrigger.QueueFade(fTime, 1f, 0f, 250f);
				this.pSprite_RetriggerText.QueueFade(fTime, 1f, 0f, 250f);
				
				this.pSprite_BonusTimer.QueueDummyAction( fTime, 10f );
			}
		}
		
		protected override void UpdateFSRetrigger ()
		{
			base.UpdateFSRetrigger ();
			
			if ( this.pSprite_BonusTimer.ActionsComplete() )
			{
				this.CheckPayoutStatus();
			}
		}
		
		protected override int GetNumberOfRetriggerSpinsAwarded ()
		{
			return (this.mathModel as SeaOfTranquilityMathModel).GetNumberOfRetriggerFreeSpins( GetNumberOfBonusSymbolsToTrigger() );
		}

		/// <summary>
		/// Queues the free-spins bonus (ID 92), preceded by a click-to-continue bonus (ID 97),
		/// since GameDoesClickToContinue returns true.
		/// </summary>
		protected override void AddFreeSpinsBonusToQueue (PhantomArrayList<BonusInformation> theQueue)
		{	
			BonusInformation fsBonus = new BonusInformation();
			fsBonus.bHideHUDItems = false;
			fsBonus.bNeedsToShowPaylineInfo = false;
			fsBonus.bNeedToShowTriggeredText = true;
			fsBonus.eTaskType = BonusRoundTasks.FREE_SPINS;
			fsBonus.iUniqueID = 92;
			fsBonus.fTimeToShowTriggered = GetTimeToShowTriggeredForBonus(fsBonus.iUniqueID);
			fsBonus.fTimeToTransitionOutOf = GetTimeToTransitionOutOfForBonus (fsBonus.iUniqueID);
			fsBonus.m_bUsePayoutTaskQueue = true;
			fsBonus.iFreeSpinCount = GetNumberOfFreeSpinsAwarded();
			fsBonus.line.winningLineType = WinningLineTypes.BONUS;
			
			if (this.GameDoesClickToContinue())
			{
				BonusInformation c2c = new BonusInformation();
				c2c.bHideHUDItems = false;
				c2c.bNeedsToShowPaylineInfo = false;
				c2c.bNeedToShowTriggeredText = false;
				c2c.eTaskType = BonusRoundTasks.BONUS;
				c2c.iUniqueID = 97;
				c2c.fTimeToShowTriggered = GetTimeToShowTriggeredForBonus(c2c.iUniqueID);
				c2c.fTimeToTransitionOutOf = GetTimeToTransitionOutOfForBonus (c2c.iUniqueID);
				c2c.m_bUsePayoutTaskQueue = false;
				c2c.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
				
				AddBonusToQueue(c2c, theQueue);
			}
			
			// Attaches the bonus symbols to the line. It also stores pWinningLine_ScatterPay and,
			// in the base game, the original scatter line.
			this.SetBonusSymbolsForScatterPay(fsBonus, GetAppropriateReelSet());
			
			AddBonusToQueue(fsBonus, theQueue);
		}

		protected override bool GameDoesClickToContinue ()
		{
			return true;
		}
		
		/// <summary>
		/// Enters state 1 and queues the timer 750 ms ahead, so a click cannot move on before it
		/// completes.
		/// </summary>
		protected override void InitFSClickToContinue ()
		{
			base.InitFSClickToContinue ();
			
			float fTime = PhantomUtil.PhantomGetTimeMS();
			
			this.iClickToContinueState = 1;
			fTime += 750f;
			
			if ( !this.bInstaSpinsEnabled )
			{
				this.pSprite_BonusTimer.QueueDummyAction( fTime, 10f );
			}
		}
		
		/// <summary>
		/// State 1 waits for a mouse-up (or insta spins) and a finished timer, then starts the
		/// transition. State 2 waits for that transition's timer, then starts free-spin music and
		/// pays out.
		/// </summary>
		protected override void UpdateFSClickToContinue ()
		{
			base.UpdateFSClickToContinue ();
			
			float fTime = PhantomUtil.PhantomGetTimeMS();
			float baseFade = 250f;
			
			if ( this.iClickToContinueState == 1 )
			{
				if ( PhantomUtil.IsMouseButtonUp() || this.bInstaSpinsEnabled )
				{
					
					if ( this.pSprite_BonusTimer.ActionsComplete() )
					{
						if ( !this.bInstaSpinsEnabled )
						{
							this.pSprite_BonusTimer.QueuePlaySound( fTime, this.pAssetMap_SeaOfTranquility.pSample_SeaOfTranquilityFSMusicIntro);
						}
						
						// The reveal sprites are cleared; the trigger-line copies remain in their
						// own lists and are only hidden below.
						this.pList_BonusSymbols.Clear();
						this.pList_BonusSymbolPositions.Clear();
						
						this.FadeOutFreeSpinLine();
						
						if ( !this.bInstaSpinsEnabled )
						{
							this.pSprite_TransitionBackground.QueueFade(fTime, 0f, 1f, baseFade);
							
							// The backdrop fades in at t; the text pieces follow at t+500, t+625,
							// t+750, t+875, t+1000 and t+1125, each over 250 ms.
							fTime += (baseFade*2);
							
							this.pSprite_All.QueueFade(fTime, 0f, 1f, baseFade);
							fTime += (baseFade/2);
							
							this.pSprite_HighPaySymbols.QueueFade(fTime, 0f, 1f, baseFade);
							fTime += (baseFade/2);
							
							this.pSprite_Pay.QueueFade(fTime, 0f, 1f, baseFade);
							fTime += (baseFade/2);
							
							this.pSprite_Mixed.QueueFade(fTime, 0f, 1f, baseFade);
							fTime += (baseFade/2);
							
							this.pSprite_DuringThe.QueueFade(fTime, 0f, 1f, baseFade);
							fTime += (baseFade/2);
							
							this.pSprite_FreeSpins.QueueFade(fTime, 0f, 1f, baseFade);
							
							// The timer lands at t+5125, holding the full text for 4000 ms after
							// the last piece starts.
							fTime += 4000f;

							this.pSprite_BonusTimer.QueueDummyAction(fTime, 10f);
						}
						
						// State 2 is entered even under insta spins, where no timer is queued.
						iClickToContinueState = 2;
					}
				}
			}
			else if ( this.iClickToContinueState == 2 )
			{
				if ( this.pSprite_BonusTimer.ActionsComplete() )
				{
					if ( this.pAssetMap_SeaOfTranquility.pSample_SeaOfTranquilityFSMusicIntro.IsPlaying() )
					{
						this.pAssetMap_SeaOfTranquility.pSample_SeaOfTranquilityFSMusicIntro.Stop();
					}
					
					this.pSlotCelebrationManager.StartFreeSpinMusic();
					
					if ( !this.bInstaSpinsEnabled )
					{
						this.pSprite_FreeSpinsAwarded.QueueFade(fTime, 1f, 0f, 250f);
						this.pSprite_StartBonus.QueueFade(fTime, 1f, 0f, 250f);
						this.pSprite_FSAWarded_Text.QueueFade(fTime, 1f, 0f, 250f);
					}

					// Queues are cleared before the fade-outs, so unfinished fade-ins cannot
					// override them.
					this.pSprite_TransitionBackground.ClearActionsQueue();
					
					this.pSprite_All.ClearActionsQueue();
					this.pSprite_DuringThe.ClearActionsQueue();
					this.pSprite_FreeSpins.ClearActionsQueue();
					this.pSprite_HighPaySymbols.ClearActionsQueue();
					this.pSprite_Mixed.ClearActionsQueue();
					this.pSprite_Pay.ClearActionsQueue();
					
					if ( !this.bInstaSpinsEnabled )
					{
						this.pSprite_TransitionBackground.QueueFade(fTime, 1f, 0f, 250f);
						
						this.pSprite_All.QueueFade(fTime, 1f, 0f, 250f);
						this.pSprite_DuringThe.QueueFade(fTime, 1f, 0f, 250f);
						this.pSprite_FreeSpins.QueueFade(fTime, 1f, 0f, 250f);
						this.pSprite_HighPaySymbols.QueueFade(fTime, 1f, 0f, 250f);
						this.pSprite_Mixed.QueueFade(fTime, 1f, 0f, 250f);
						this.pSprite_Pay.QueueFade(fTime, 1f, 0f, 250f);
					}
					
					this.CheckPayoutStatus();
				}
			}
		}

		#region Expanding Wilds
		
		/// <summary>
		/// Returns true if a wild (0) or bonus (18) symbol appears in rows 0 to 4 of any of the
		/// five reels of the active set.
		/// </summary>
		private bool ShouldTriggerCloseEnoughReveal ()
		{
			bool retVal = false;
			
			int i, j;
			
			HydraReelSet set = this.pListReelSets.At(GetAppropriateReelSet ());
			
			HydraSymbol temp;
			
			for (i = 0; i < 5; i ++)
			{
				for (j = 0; j < 5; j++)
				{
					temp = set.GetHydraSymbolImage(i, j);
					
					if ( temp.GetIndex() == 0 || temp.GetIndex() == 18)
					{
						retVal = true;
					}
				}
			}
			
			return retVal;
		}
		
		/// <summary>
		/// Dims both highlights, then opens whichever bands activated; both can open in the same
		/// spin.
		/// </summary>
		private void RevealCloseEnough (float fTime)
		{
			if ( !this.bInstaSpinsEnabled )
			{
				this.pSprite_CloseEnough_Highlight[0].ClearActionsQueue();
				this.pSprite_CloseEnough_Highlight[1].ClearActionsQueue();
				
				this.pSprite_CloseEnough_Highlight[0].QueueFade(fTime, this.pSprite_CloseEnough_Highlight[0].GetFadeLevel(), 0f, 250f);
				this.pSprite_CloseEnough_Highlight[1].QueueFade(fTime, this.pSprite_CloseEnough_Highlight[1].GetFadeLevel(), 0f, 250f);
			}
			
			if (this.bTopCloseEnoughActivates)
			{
				RevealCloseEnoughForTop(fTime);
			}
			
			if (this.bBottomCloseEnoughActivates)
			{
				RevealCloseEnoughForBottom(fTime);
			}
		}

		#region Expanding Wilds
		
		/// <summary>
		/// For each reel, finds the first wild in rows 0 to 4, flags the reel, blinks a highlight
		/// if the wild is in row 0 or 4, and moves an expanding overlay to the reel centre. A timer
		/// then gates UpdateExpandingWilds.
		/// </summary>
		protected void InitExpandingWilds ()
		{	
			int i, j;
			
			float fCurrTime = PhantomUtil.PhantomGetTimeMS();
			float moveTime = fCurrTime;
			HydraReelSet set = this.pListReelSets.At(GetAppropriateReelSet ());
			
			HydraSymbol temp;
			
			PhantomPoint start = new PhantomPoint(0.5f, 0.5f);
			
			PhantomSprite wildOverlay, overlayHighLight;
			
			bool bHitWild;
			bool bDidAnyReelsActuallyContainWilds = false;
			
			// Delays the start by the expand animation's length, taking its end frame at 16 frames
			// per second into milliseconds.
			fCurrTime += (1000f)*( this.pAssetMap_SeaOfTranquility.pAnimTileMap_WildExpand.GetEndFrame()/16.0f );
			
			for (i = 0; i < 5; i++)
			{
				bHitWild = false;
				// Each reel's timeline starts at fCurrTime, which grows by 250 ms per wild reel,
				// so the reels expand one after another.
				moveTime = fCurrTime;
				
				// The scan stops at the first wild, so a reel gets at most one overlay and one
				// highlight.
				for (j = 0; !bHitWild && j < 5; j++)
				{
					temp = set.GetHydraSymbolImage(i, j);
					
					if (temp.GetIndex() == 0)
					{
						this.bArray_ThisReelTurnsWild[i] = true;
						
						bHitWild = true;
						bDidAnyReelsActuallyContainWilds = true;
						start = set.GetSymbolMidPosition(i, j);
					}
					
					// For a wild in row 0 or 4, the highlight blinks three times over 1200 ms.
					// This also pushes that reel's overlay 1000 ms later.
					if ( bHitWild && j == 0 )
					{
						overlayHighLight = new PhantomSprite();
						overlayHighLight.CreateFromPhantomTexture(this.pAssetMap_SeaOfTranquility.pTexture_HighlightTop);
						overlayHighLight.SetMidPosition( this.pAssetMap_SeaOfTranquility.pCoordLoader_SeaOfTranquility.GetRect(31+i).Center() );
						overlayHighLight.SetFadeLevel(0f);
						
						if ( !this.bInstaSpinsEnabled )
						{
							overlayHighLight.QueueFade(moveTime, 0f, 1f, 200f);
							
							moveTime += 200f;
							overlayHighLight.QueueFade(moveTime, 1f, 0f, 200f);
							
							moveTime += 200f;
							overlayHighLight.QueueFade(moveTime, 0f, 1f, 200f);

							moveTime += 200f;
							overlayHighLight.QueueFade(moveTime, 1f, 0f, 200f);
							
							moveTime += 200f;
							overlayHighLight.QueueFade(moveTime, 0f, 1f, 200f);

							moveTime += 200f;
							overlayHighLight.QueueFade(moveTime, 1f, 0f, 200f);
						}
						
						this.pList_CloseEnoughHigherlighterSprites.Add(overlayHighLight);
					}
					else if ( bHitWild && j == 4 )
					{
						overlayHighLight = new PhantomSprite();
						overlayHighLight.CreateFromPhantomTexture(this.pAssetMap_SeaOfTranquility.pTexture_HighlightBottom);
						overlayHighLight.SetMidPosition( this.pAssetMap_SeaOfTranquility.pCoordLoader_SeaOfTranquility.GetRect(36+i).Center() );
						overlayHighLight.SetFadeLevel(0f);
						
						if ( !this.bInstaSpinsEnabled )
						{
							overlayHighLight.QueueFade(moveTime, 0f, 1f, 200f);
							
							moveTime += 200f;
							overlayHighLight.QueueFade(moveTime, 1f, 0f, 200f);
							
							moveTime += 200f;
							overlayHighLight.QueueFade(moveTime, 0f, 1f, 200f);

							moveTime += 200f;
							overlayHighLight.QueueFade(moveTime, 1f, 0f, 200f);
							
							moveTime += 200f;
							overlayHighLight.QueueFade(moveTime, 0f, 1f, 200f);

							moveTime += 200f;
							overlayHighLight.QueueFade(moveTime, 1f, 0f, 200f);
						}
						
						this.pList_CloseEnoughHigherlighterSprites.Add(overlayHighLight);
					}
				}
				
				// The overlay fades in over 100 ms at moveTime, moves from the wild's position to
				// the reel centre over 250 ms, and starts its animation and sound.
				if (bHitWild)
				{
					this.iExpandingWildState = 1;
					
					wildOverlay = new PhantomSprite();
					wildOverlay.CreateFromAnimatingTileMap( this.pAssetMap_SeaOfTranquility.pAnimTileMap_WildExpand.Clone() );
					wildOverlay.SetMidPosition(start);
					wildOverlay.SetFadeLevel(0f);
					
					if ( !this.bInstaSpinsEnabled )
					{
						wildOverlay.QueueFade(moveTime, 0f, 1f, 100f);
						
						wildOverlay.QueueMove(moveTime, start, GetRectForReel(i).Center(), 250f);
						wildOverlay.QueueStartAnimation(moveTime);
						
						wildOverlay.QueuePlaySound( moveTime, this.pAssetMap_SeaOfTranquility.pSample_WildExpand, false );
					}
					
					this.pList_WildOverlaySprites.Add(wildOverlay);
					
					fCurrTime += 250f;
				}
			}
			
			// When any reel had a wild, the global scale countdown is cleared and 1250 ms more is
			// held.
			if ( bDidAnyReelsActuallyContainWilds )
			{
				ClearGlobalScaleCountdown();
				fCurrTime += 1250f;
			}
			
			// State 1 waits on this timer; under insta spins nothing is queued.
			if ( !this.bInstaSpinsEnabled )
			{
				this.pSprite_BonusTimer.QueueDummyAction( fCurrTime, 10f );
			}
		}
		
		/// <summary>
		/// State machine: state 0 (no wilds) waits 1500 ms, state 1 turns flagged reels wild, state
		/// 2 fades overlays and may close the bands, and state 3 rescales the frame and pays out.
		/// </summary>
		protected void UpdateExpandingWilds ()
		{
			float fCurrTime = PhantomUtil.PhantomGetTimeMS();
			
			if (this.iExpandingWildState == 0)
			{
				// No wild set state 1, so only a 1500 ms wait is queued before state 2.
				fCurrTime += (5*300.0f);
				this.iExpandingWildState = 2;
				this.pSprite_BonusTimer.QueueDummyAction( fCurrTime, 10f ); //NOTE: THIS IS BECAUSE THE INIT PHASE SETS THE FIRST TIMER
			}
			else if (this.pSprite_BonusTimer.ActionsComplete() && this.iExpandingWildState == 1)
			{
				// Flags are cleared as they are used, so the next spin starts with none set.
				for (int i = 0; i < this.bArray_ThisReelTurnsWild.Length; i++)
				{
					if (this.bArray_ThisReelTurnsWild[i])
					{
						this.TurnWholeReelWild(i);
						this.bArray_ThisReelTurnsWild[i] = false;
					}
				}
				
				if ( !this.bInstaSpinsEnabled )
				{
					this.pSprite_BonusTimer.QueueDummyAction( fCurrTime, 10f );
				}
				
				this.iExpandingWildState = 2;
			}
			else if (this.pSprite_BonusTimer.ActionsComplete() && this.iExpandingWildState == 2)
			{
				// 1750 ms is held when overlays exist, and 10 ms otherwise.
				fCurrTime += ( this.FadeOutWildOverlays(fCurrTime) ? 1750.0f : 10f );
				
				// Without a trigger the bands close here; on a trigger,
				// InitCloseEnoughBonusSymbolReveal closes them itself.
				if ( !this.CanWeTriggerFreeSpins() )
				{
					fCurrTime += this.FadeOutRevealingCloseEnough(fCurrTime);
				}
				
				this.iExpandingWildState = 3;
				this.pSprite_BonusTimer.QueueDummyAction( fCurrTime, 10f );
			}
			else if (this.pSprite_BonusTimer.ActionsComplete() && this.iExpandingWildState == 3)
			{
				// The frame shrinks to 0.8 unless free spins are about to trigger.
				if ( !this.CanWeTriggerFreeSpins() )
				{
					this.BeginGlobalReelframeScaleFromCurrentScale( fCurrTime, 0.8f, 250f );
				}
				
				this.CheckPayoutStatus();
			}
		}
		
		#endregion
		
		#region Bonus Symbols Reveal
		
		/// <summary>
		/// Animates each qualifying bonus symbol to a slot centred on reel 2, leaves a shadow at
		/// its old spot, and queues the timer that UpdateCloseEnoughBonusSymbolReveal waits on.
		/// </summary>
		protected void InitCloseEnoughBonusSymbolReveal ()
		{
			int i, j;
			int iCurrBonusSymbol = 0;
			int iPosToShift = 1;
			bool didReveal = false;

			
			HydraReelSet set = this.pListReelSets.At(GetAppropriateReelSet ());
			
			float fCurrent = PhantomUtil.PhantomGetTimeMS();
			float fResetContainer = fCurrent;
			
			// Counts bonus symbols while the count still equals the reel index. For example, one
			// symbol each on reels 0, 1 and 2 with none on reel 3 gives 3; a reel holding two
			// symbols also ends the scan.
			for (i = 0; (iCurrBonusSymbol == i && i < 5); i++)
			{
				for (j = 0; j < 5; j++)
				{
					HydraSymbol temp = set.GetHydraSymbolImage(i, j);
					
					if (temp.GetIndex() == 18 ||
					    temp.GetIndex() == 18)
					{
						iCurrBonusSymbol++;
						didReveal = true;
					}
				}
			}
			
			if (didReveal)
			{
				// Movement starts 1250 ms after now, together with the movement sound.
				fCurrent += 1250f;
				
				if ( !this.bInstaSpinsEnabled )
				{
					this.pSprite_BonusTimer.QueuePlaySound( fCurrent, this.pAssetMap_SeaOfTranquility.pSample_MoonMoveAnimation );
				}
				
				// A second pass over the same reels gives each bonus symbol its slot number
				// iPosToShift, from 1 up to the total.
				for (i = 0; i < iCurrBonusSymbol; i++)
				{
					
					for (j = 0; j < 5; j++)
					{
						HydraSymbol temp = set.GetHydraSymbolImage(i, j);
						
						if (temp.GetIndex() == 18)
						{
							fResetContainer = fCurrent;
							
							PhantomSprite bonusSymbol, blankSymbol;
							
							PhantomPoint start = set.GetSymbolMidPosition(i, j);
							// The end point depends on this symbol's slot number and on the total
							// being revealed.
							PhantomPoint end = GetEndingMidForBonusSymbolOnReel(iPosToShift, iCurrBonusSymbol);
							
							bonusSymbol = new PhantomSprite();
							bonusSymbol.CreateFromAnimatingTileMap(this.pAssetMap_SeaOfTranquility.pAnimTileMap_BonusTriggered);
							bonusSymbol.SetMidPosition( start.Clone() );
							
							if ( !this.bInstaSpinsEnabled )
							{
								bonusSymbol.QueueStartAnimation(fResetContainer);
							}
							
							bonusSymbol.SetFadeLevel(0f);
							
							blankSymbol = new PhantomSprite();
							blankSymbol.CreateFromPhantomTexture( this.pAssetMap_SeaOfTranquility.pTexture_BonusShadowSymbol );
							blankSymbol.SetMidPosition(end);
							blankSymbol.SetFadeLevel(0f);
							
							PhantomSprite baseShadow = new PhantomSprite();
							baseShadow.CreateFromPhantomTexture( this.pAssetMap_SeaOfTranquility.pTexture_BackgroundSymbol );
							baseShadow.SetMidPosition( start.Clone() );
							baseShadow.SetFadeLevel(0f);
		
							// Bonus-symbol timeline: it appears at fCurrent, moves to the reel
							// centre from +500 over 500 ms and to its slot from +1000 over 250 ms,
							// and the shadow target fades in at +1250.
							fResetContainer += 500f;
							
							if ( !this.bInstaSpinsEnabled )
							{
								bonusSymbol.QueueFade(fCurrent, 0f, 1f, 0f);
								baseShadow.QueueFade(fCurrent, 0f, 1f, 0f);
								
								// Pop sample chosen by slot number, using iPosToShift - 1 as the
								// array index.
								bonusSymbol.QueuePlaySound(fCurrent, this.pAssetMap_SeaOfTranquility.pSample_MoonPops[iPosToShift - 1]);
								
								bonusSymbol.QueueMove(fResetContainer, set.GetSymbolMidPosition(i, j), GetRectForReel(i).Center(), 500f);
								
								fResetContainer += 500f;
								
								bonusSymbol.QueueMove(fResetContainer, GetRectForReel(i).Center(), end, 250f);
								
								fResetContainer += 250f;
								
								blankSymbol.QueueFade(fResetContainer, 0f, 1f, 250f);
							}
							
							// The shadow target is added before the bonus sprite, so the bonus
							// sprite draws above it.
							this.pList_BonusSymbols.Add(blankSymbol);
							this.pList_BonusSymbolPositions.Add(end);
							
							// In the base game the same sprites are also stored for the trigger
							// line that is shown again at trans-out.
							if (!this.m_bDoingFreeSpins)
							{
								blankSymbol.SetFadeLevel(0f);
								this.pList_FreeSpinPayline.Add(blankSymbol);
								this.pList_FreeSpinPaylinePoints.Add(end);
							}
							
							// Rows 1 to 3 leave a shadow at the start point. Rows 0 and 4 instead
							// swap the copied row symbol to the background tile.
							if (j != 0 && j != 4)
							{
								pList_BlankSymbolSprites.Add(baseShadow);
								pList_BlankSymbolPositions.Add( start.Clone() );
								
								if (!this.m_bDoingFreeSpins)
								{
									this.pList_FreeSpinPaylineBlanks.Add(baseShadow);
									this.pList_FreeSpinPaylineBlanksPoints.Add( start.Clone() );
								}
							}
							else
							{
								this.SetFakeSymbolToBlankForReelAndRow(fCurrent, i, j);
							}
							
							this.pList_BonusSymbols.Add(bonusSymbol);
							this.pList_BonusSymbolPositions.Add(end);
							
							if (!this.m_bDoingFreeSpins)
							{
								bonusSymbol.SetFadeLevel(0f);
								this.pList_FreeSpinPayline.Add(bonusSymbol);
								this.pList_FreeSpinPaylinePoints.Add(end);
							}
							
							iPosToShift++;
							
							// Each following bonus symbol starts 250 ms later.
							fCurrent += 250f;
						}
					}
				}
				
				// A 500 ms hold, then the bands close, with the close-out time added before the
				// timer.
				fCurrent += 500f;
				fCurrent += this.FadeOutRevealingCloseEnough(fCurrent);
			}
			
			if ( !this.bInstaSpinsEnabled )
			{
				this.pSprite_BonusTimer.QueueDummyAction( fCurrent, 10f );
			}
		}
		
		/// <summary>
		/// Swaps the copied top or bottom symbol on reel iReelID to the background tile at fTime.
		/// It relies on RevealCloseEnoughForTop or RevealCloseEnoughForBottom having built that
		/// list this spin, which happens because a bonus symbol landing in row 0 or 4 activates the
		/// matching band.
		/// </summary>
		private void SetFakeSymbolToBlankForReelAndRow (float fTime, int iReelID, int iRowID)
		{
			if ( iRowID == 0 )
			{
				if ( !this.bInstaSpinsEnabled )
				{
					this.pList_TopSymbolSprites.At(iReelID).QueueChangeAnimatingTilemap( fTime, this.pAssetMap_SeaOfTranquility.pAnimTileMap_BackgroundSymbol );
				}
			}
			else
			{
				if ( !this.bInstaSpinsEnabled )
				{
					this.pList_BottomSymbolSprites.At(iReelID).QueueChangeAnimatingTilemap( fTime, this.pAssetMap_SeaOfTranquility.pAnimTileMap_BackgroundSymbol );
				}
			}
		}
		
		/// <summary>
		/// Once the reveal timer completes, marks the interpolation flag and moves on to payout.
		/// </summary>
		protected void UpdateCloseEnoughBonusSymbolReveal ()
		{
			if ( this.pSprite_BonusTimer.ActionsComplete() )
			{
				this.bStartRenderingBonusSymbolsInterpolation = true;
				
				this.CheckPayoutStatus();
			}
		}
		
		/// <summary>
		/// Chooses the slot position by whether the total being revealed is even or odd.
		/// </summary>
		protected PhantomPoint GetEndingMidForBonusSymbolOnReel (int iCurrentBonusSymbol, int iNumberToReveal)
		{
			PhantomPoint retVal = new PhantomPoint(0.5f, 0.5f);
			
			if ( iNumberToReveal % 2 == 0 )
			{
				retVal = GetEvenNumberedEndPoint(iCurrentBonusSymbol, iNumberToReveal);
			}
			else
			{
				retVal = GetOddNumberedEndPoint(iCurrentBonusSymbol, iNumberToReveal); 
			}
			
			return retVal;
		}
		
		/// <summary>
		/// Spreads slots around reel 2's centre using symbol width w. For a total of 2: -w and +w.
		/// For a total of 4: -2w, -w/1.5, +w/1.5 and +2w.
		/// </summary>
		protected PhantomPoint GetEvenNumberedEndPoint (int iCurrentBonusSymbol, int iNumberToReveal)
		{
			PhantomPoint retVal = new PhantomPoint(0.5f, 0.5f);
			PhantomRect symbolRect = this.pAssetMap_SeaOfTranquility.pCoordLoader_SeaOfTranquility.GetRect(23);
			
			retVal = GetRectForReel(2).Center();
			
			float fSubDivider;
			
			int iWidthSub = 1;
			
			if ( iCurrentBonusSymbol > iNumberToReveal/2 )
			{
				// For a total of 4, slot 2 is not past the half, and (2 % 4) % 2 is 0, so the
				// divider becomes 1.5.
				fSubDivider = ( (iCurrentBonusSymbol % iNumberToReveal) % 2 == 0 ) ? 1f : 1.5f;
			}
			else
			{
				fSubDivider = ( (iCurrentBonusSymbol % iNumberToReveal) % 2 == 0 ) ? 1.5f : 1f;
			}
			
			if ( iNumberToReveal == 4 )
			{
				iWidthSub = 2;
			}
			
			if (iCurrentBonusSymbol <= iNumberToReveal/2)
			{
				retVal.x -= (symbolRect.w / fSubDivider) * (iCurrentBonusSymbol == iNumberToReveal/2 ? 1 : iWidthSub);
			}
			else
			{
				retVal.x += (symbolRect.w / fSubDivider) * (iCurrentBonusSymbol == iNumberToReveal ? iWidthSub : 1) ;
			}
			
			return retVal;
		}
		
		/// <summary>
		/// Uses reel centres directly. A total of 3 maps slots 1 to 3 onto reels 1 to 3, while a
		/// total of 5 maps slots 1 to 5 onto reels 0 to 4.
		/// </summary>
		protected PhantomPoint GetOddNumberedEndPoint (int iCurrentBonusSymbol, int iNumberToReveal)
		{
			PhantomPoint retVal = new PhantomPoint(0.5f, 0.5f);
			
			retVal = GetRectForReel(2).Center();
			
			int iSubOff = 0;
			
			if ( iNumberToReveal == 3 )
			{
				iSubOff = 1;
			}
			
			retVal = this.GetRectForReel(iCurrentBonusSymbol-1+iSubOff).Center();
			
			return retVal;
		}

		#endregion

		#region ScatterPay
		/// <summary>
		/// Counts bonus symbols with the same consecutive-reel scan as the reveal; from two symbols
		/// up, stores the scatter pay and passes it on as the guarantee offset and the free-spin
		/// win offset.
		/// </summary>
		private void InitScatterPayBonus ()
		{
			int i = 0;
			int j = 0;
			int iCurrBonusSymbol = 0;
			
			int[] pays = (this.mathModel as SeaOfTranquilityMathModel).GetHydraSymbolPays(18);
			
			HydraReelSet set = this.pListReelSets.At(GetAppropriateReelSet ());
			
			for (i = 0; (iCurrBonusSymbol == i && i < 5); i++)
			{
				for (j = 0; j < 5; j++)
				{
					HydraSymbol temp = set.GetHydraSymbolImage(i, j);
					
					if (temp.GetIndex() == 18)
					{
						iCurrBonusSymbol++;
					}
				}
			}
			
			if (iCurrBonusSymbol >= 2)
			{
				// Example: 3 bonus symbols pay pays[2] times the total bet.
				this.winningsFromScatter = pays[iCurrBonusSymbol - 1] * GetTotalBetAmount(true);
				
				this.SetBonusGuaranteeOffset(winningsFromScatter);
				this.iFreeSpinWinOffset = this.winningsFromScatter;
			}
		}
		
		private void UpdateScatterPayBonus ()
		{
			this.CheckPayoutStatus();
		}
		
		/// <summary>
		/// Builds the bonus line from the bonus symbols on the consecutive reels found by the scan.
		/// Every symbol found becomes a symbol of interest, and the last one found is kept as the
		/// winning symbol.
		/// </summary>
		private void SetBonusSymbolsForScatterPay (BonusInformation pBonusInfo, int iSetIDToCheck)
		{
			PhantomArrayList<HydraSymbol> negativeOnes = new PhantomArrayList<HydraSymbol>();
			HydraSymbol toCheck = null;
			int iSetIDForWildPay = iSetIDToCheck;
			
			int i, j;
			int iNumFound = 0;
			
			WinningLineInfo line = new WinningLineInfo();
			line.winningLineType = pBonusInfo.line.winningLineType;
			
			// iNumFound counts symbols, so the scan continues only while the count equals the reel
			// index.
			for (i = 0; iNumFound == i && i < this.pListReelSets[iSetIDForWildPay].GetNumberOfReels(); i ++)
			{
				for (j = 0; j < 5; j++)
				{
					toCheck = this.pListReelSets.At(iSetIDForWildPay).GetHydraSymbolImage(i, j);
					
					if ( toCheck.IsBonusSymbol() )
					{
						iNumFound ++;
						line.AddSymbolOfInterest( i,  j );
						line.SetWinningHydraSymbol( toCheck );
						negativeOnes.Add( toCheck );
					}
				}
			}
			
			line.winningSymbolCount = negativeOnes.Size();
			line.SetSymbolsInPayline(negativeOnes);
			// The paybox colour comes from GetColorForBonusPaybox.
			line.payboxColor = GetColorForBonusPaybox();
			
			this.pWinningLine_ScatterPay = line;
			
			if ( !this.m_bDoingFreeSpins )
			{
				// Only a base-game trigger records the original; a retrigger keeps the base-game
				// line.
				this.pWinningLine_OriginalScatterFromBase = line.Clone();
			}
			
			pBonusInfo.line = line;
		}
		
		/// <summary>
		/// Prefixes the scatter amount. The abbreviation flag is true when the bet per line is 100
		/// or more.
		/// </summary>
		public override string GetBonusPaidText (long credits)
		{
			return "Scatter Paid: " + PhantomUtil.GetAbbreviatedMoneyStringFromPennies(credits,  (this.m_iBetPerLine >= 100L), true, 1);
		}
		
		#endregion
		
		#region Bonus Stuffs
		
		/// <summary>
		/// Scatter pay bonus, ID 90. It runs through the payout task queue and shows payline info.
		/// </summary>
		protected void AddBonusScatterPayToQueue (PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation tiBonus= new BonusInformation();
			tiBonus.eTaskType = BonusRoundTasks.BONUS;
			tiBonus.iUniqueID = 90;
			tiBonus.bHideHUDItems = false;
			tiBonus.bNeedsToShowPaylineInfo = true;
			tiBonus.fTimeToShowTriggered = 0.0f;
			tiBonus.fTimeToTransitionOutOf = 0.0f;
			tiBonus.m_bUsePayoutTaskQueue = true;
			tiBonus.line.winningLineType = WinningLineTypes.BONUS;
			
			SetBonusSymbolsForScatterPay (tiBonus, GetAppropriateReelSet());
			
			AddBonusToQueue(tiBonus, theQueue);
		}
		
		/// <summary>
		/// Expanding-wild bonus, ID 89, queued every spin with no show or transition time.
		/// </summary>
		protected void AddExpandingWildsToQueue (PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation ewBonus= new BonusInformation();
			ewBonus.eTaskType = BonusRoundTasks.BONUS;
			ewBonus.iUniqueID = 89;
			ewBonus.bHideHUDItems = false;
			ewBonus.bNeedsToShowPaylineInfo = false;
			ewBonus.fTimeToShowTriggered = 0.0f;
			ewBonus.fTimeToTransitionOutOf = 0.0f;
			ewBonus.m_bUsePayoutTaskQueue = false;
			ewBonus.line.winningLineType = WinningLineTypes.SCATTER;
			
			AddBonusToQueue(ewBonus, theQueue);
		}
		
		/// <summary>
		/// Bonus-symbol reveal, ID 91, queued from AddPostPayBonusRoundsToQueue when free spins
		/// trigger.
		/// </summary>
		protected void AddCloseEnoughBonusRevealToQueue (PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation ceBonus= new BonusInformation();
			ceBonus.eTaskType = BonusRoundTasks.BONUS;
			ceBonus.iUniqueID = 91;
			ceBonus.bHideHUDItems = false;
			ceBonus.bNeedsToShowPaylineInfo = false;
			ceBonus.fTimeToShowTriggered = 0.0f;
			ceBonus.fTimeToTransitionOutOf = 0.0f;
			ceBonus.m_bUsePayoutTaskQueue = false;
			ceBonus.line.winningLineType = WinningLineTypes.SCATTER;
			
			
			AddBonusToQueue(ceBonus, theQueue);
		}
		
		#endregion

		#endregion
		
		#region Misc Functions
		
		/// <summary>
		/// Shows the guarantee banner with bells for 2000 ms, then fades it out over 250 ms.
		/// </summary>
		protected void PlayBonusGuarantee ()
		{
			float fCurr = PhantomUtil.PhantomGetTimeMS();
				
			this.pSprite_BonusGuarantee.QueueFade(fCurr, 0f, 1f, 250f);
			this.pSprite_BonusGuarantee.QueuePlaySound(fCurr, this.pAssetMap_Blade.pSample_Bells, false);
				
			fCurr += 2000f;
			
			this.pSprite_BonusGuarantee.QueueFade(fCurr, 1f, 0f, 250f);
		}
		
		/// <summary>
		/// Fades the kept trigger-line copies back in over 250 ms; nothing is queued under insta
		/// spins.
		/// </summary>
		protected void FadeInFreeSpinLine ()
		{
			int i = 0;
			
			float fCurr = PhantomUtil.PhantomGetTimeMS();
			
			if ( this.pList_FreeSpinPayline.Size() > 0 &&
			     this.pList_FreeSpinPaylinePoints.Size() > 0)
			{
				
				for (i = 0; i < this.pList_FreeSpinPayline.Size(); i++)
				{
					if ( !this.bInstaSpinsEnabled )
					{
						this.pList_FreeSpinPayline.At(i).QueueFade(fCurr, 0f, 1f, 250f);
					}
				}
			}
			
			if ( this.pList_FreeSpinPaylineBlanks.Size() > 0 &&
			     this.pList_FreeSpinPaylineBlanksPoints.Size() > 0)
			{
				
				for (i = 0; i < this.pList_FreeSpinPaylineBlanks.Size(); i++)
				{
					if ( !this.bInstaSpinsEnabled )
					{
						this.pList_FreeSpinPaylineBlanks.At(i).QueueFade(fCurr, 0f, 1f, 250f);
					}
				}
			}
		}
		
		/// <summary>
		/// Hides the trigger-line copies instantly; they stay in their lists for the trans-out.
		/// </summary>
		protected void FadeOutFreeSpinLine ()
		{
			int i = 0;
			
			float fCurr = PhantomUtil.PhantomGetTimeMS();
			
			if ( this.pList_FreeSpinPayline.Size() > 0 &&
			     this.pList_FreeSpinPaylinePoints.Size() > 0)
			{
				
				for (i = 0; i < this.pList_FreeSpinPayline.Size(); i++)
				{
					if ( !this.bInstaSpinsEnabled )
					{
						this.pList_FreeSpinPayline.At(i).QueueFade(fCurr, 1f, 0f, 0f);
					}
				}
			}
			
			if ( this.pList_FreeSpinPaylineBlanks.Size() > 0 &&
			     this.pList_FreeSpinPaylineBlanksPoints.Size() > 0)
			{
				
				for (i = 0; i < this.pList_FreeSpinPaylineBlanks.Size(); i++)
				{
					if ( !this.bInstaSpinsEnabled )
					{
						this.pList_FreeSpinPaylineBlanks.At(i).QueueFade(fCurr, 1f, 0f, 0f);
					}
				}
			}
		}
		
		#endregion

		#region Retrigger Stuffs
		
		/// <summary>
		/// Counts reels holding a bonus symbol from reel 0 while the run is unbroken. For example,
		/// bonus symbols on reels 0 and 1 but not 2 give 2 and trigger, while a missing bonus on
		/// reel 0 gives 0.
		/// </summary>
		protected bool CanWeTriggerFreeSpins ()
		{
			bool retVal = false;
			
			int i;
			int iNumReelsWithBonus = 0;
			
			for (i = 0; iNumReelsWithBonus == i && i < 5; i ++)
			{
				if ( DoesReelHaveBonusSymbols( i ) )
				{
					iNumReelsWithBonus ++;
				}
			}
			
			if ( iNumReelsWithBonus >= 2 )
			{
				retVal = true;
			}
			
			return retVal;
		}
		
		/// <summary>
		/// Returns the same consecutive-reel count that CanWeTriggerFreeSpins tests; the free-spin
		/// and retrigger counts are looked up by it.
		/// </summary>
		protected int GetNumberOfBonusSymbolsToTrigger ()
		{
			int i;
			int iReturnVal = 0;
			
			for (i = 0; iReturnVal == i && i < 5; i ++)
			{
				if ( DoesReelHaveBonusSymbols( i ) )
				{
					iReturnVal ++;
				}
			}
			
			return iReturnVal;
		}

		/// <summary>
		/// Scans rows 0 to 4 of the reel in the active set and stops at the first bonus symbol.
		/// </summary>
		protected bool DoesReelHaveBonusSymbols (int iReelID)
		{
			bool retVal = false;
			int i = 0;
			
			HydraReelSet set = this.pListReelSets.At( GetAppropriateReelSet() );
			
			for (i = 0; !retVal && i < 5; i ++)
			{
				HydraSymbol possibility = set.GetHydraSymbolImage(iReelID, i);
				
				if ( possibility.GetIndex() == 18 )
				{
					retVal = true;
				}
			}
			
			return retVal;
		}
		
		/// <summary>
		/// Rows 1 to 3 become symbol 0 and take the top, middle and bottom wild tiles, so the whole
		/// visible reel pays as wild.
		/// </summary>
		protected void TurnWholeReelWild (int iReelID)
		{
			SetSymbolType(GetAppropriateReelSet(), iReelID, 1, 0);
			SetSymbolType(GetAppropriateReelSet(), iReelID, 2, 0);
			SetSymbolType(GetAppropriateReelSet(), iReelID, 3, 0);
			
			this.pListReelSets.At( GetAppropriateReelSet() ).GetReel(iReelID).slotSymbols[1].SetAnimatingTileMap( this.pAssetMap_SeaOfTranquility.pAnimTileMap_WildTop.Clone() );
			this.pListReelSets.At( GetAppropriateReelSet() ).GetReel(iReelID).slotSymbols[2].SetAnimatingTileMap( this.pAssetMap_SeaOfTranquility.pAnimTileMap_WildMid.Clone() );
			this.pListReelSets.At( GetAppropriateReelSet() ).GetReel(iReelID).slotSymbols[3].SetAnimatingTileMap( this.pAssetMap_SeaOfTranquility.pAnimTileMap_WildBot.Clone() );
		}
		
		/// <summary>
		/// Returns true whenever any overlay exists, even under insta spins when no fade is queued.
		/// </summary>
		protected bool FadeOutWildOverlays (float fTime)
		{
			int i = 0;
			bool retVal = false;
			
			for (i = 0; i < this.pList_WildOverlaySprites.Size(); i++)
			{
				if ( !this.bInstaSpinsEnabled )
				{
					this.pList_WildOverlaySprites.At(i).QueueFade(fTime, 1f, 0f, 250f);
				}
				
				if (!retVal)
				{
					retVal = true;
				}
			}
			
			return retVal;
		}
		
		/// <summary>
		/// Maps a payline to one reel/row position per reel, using the shape's row for each reel. A
		/// negative index, as on the bonus line, yields an empty list.
		/// </summary>
		protected PhantomArrayList<SlotSymbolPosition> GetSlotSymbolPositionsForPayline (int iPaylineIndex)
		{
			PhantomArrayList<SlotSymbolPosition> retVal = new PhantomArrayList<SlotSymbolPosition>();
			
			if ( iPaylineIndex > -1 )
			{
				int[][] ps = pPaylineConfiguration.GetPaylineShapes();

				int[] cell = ps[iPaylineIndex];

				for (int i = 0; i < cell.Length; i ++)
				{
					retVal.Add( new SlotSymbolPosition(i, cell[i]) );
				}
			}
			
			return retVal;
		}
		
		#endregion
		
		#region Test Calibration Stuffs

		/// <summary>
		/// During free spins only set 1 broadcasts line info; CalibrateNormalSpins swaps this back.
		/// </summary>
		public override void CalibrateFreeSpins ()
		{
			base.CalibrateFreeSpins ();
			
			this.pListReelSets[0].SetDoBroadcastLineInfo( false );
			this.pListReelSets[1].SetDoBroadcastLineInfo( true );
		}
		
		public override void CalibrateNormalSpins ()
		{
			base.CalibrateNormalSpins ();
			
			this.pListReelSets[0].SetDoBroadcastLineInfo( true );
			this.pListReelSets[1].SetDoBroadcastLineInfo( false );
		}
		
		#endregion

		/// <summary>
		/// Both transition-out durations are fixed at 10 ms.
		/// </summary>
		protected override float GetTransitionOutOfFreeSpinModeDuration ()
		{
			return 10f;
		}

		protected override float GetTransitionOutOfFreeSpinsFadeDuration ()
		{
			return 10f;
		}
	}
}
