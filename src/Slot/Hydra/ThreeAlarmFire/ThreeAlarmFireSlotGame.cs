/*
 * Builds and runs a three-reel mechanical slot game on HydraReelSlotGame, overriding its init
 * hooks to create the asset map, math model, eleven symbols, payline renderer and one reel set.
 * The init overrides depend on each other's fields. The coord loader and math model must exist
 * before symbols are built, symbols and the reel set before the pay modifier, and help-page
 * sprites before the paycharts. During a spin, each landed reel orders the next reel to stop and
 * is scanned for the wild symbol, which plays one coin-drop sample per reel, tracked by a per-reel
 * flag array and a counter. After the spin the pay modifier rechecks paylines, and
 * ResetSpinBasedVariables clears the flags, counter and modified pay for the next spin.
 */
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.ThreeAlarmFire
{
	public class ThreeAlarmFireSlotGame : HydraReelSlotGame
	{
		/// <summary>
		/// One flag per reel, set the first time a wild is counted on that reel this spin, so each
		/// reel adds at most one coin-drop sound; ResetCheckedArray clears them.
		/// </summary>
		private bool[] _bHasAlreadyBeenChecked = new bool[3];

		private ThreeAlarmFireAssetMap	_AssetMap_TAF;
		private CoordLoader				_cl_TAF;

		private ThreeAlarmFireMathModel	_TAFMath;

		private HydraSymbol[]		_pSymbols_Main;
		private PhantomSprite[]		_pSprites_SymbolOverlay;
		private PhantomSprite[]		_pSprites_HelpPages;

		//Reel Plate animations and ReelFrame
		private PhantomSprite _pSprite_ReelFrame; 


		/// <summary>
		/// Picks which storyboard music sample plays; created with the range (0, 3) in
		/// InitPostAssetVariables and read in StartStoryboardMusic.
		/// </summary>
		private HydraRandomWithoutRepeat _rwor_CurrentNorvaTixIndex;
		/// <summary>
		/// The sample last started by StartStoryboardMusic, kept so StopStoryboardMusic can fade
		/// it; it stays null until the first start.
		/// </summary>
		private PhantomSample _pSample_CurrentNorvaTix;

		/// <summary>
		/// Built in InitReelSet; GetPaylineCycleInterval reports its cycle interval.
		/// </summary>
		private HydraPaylineRendererMechanical _paylineRenderer;

		/// <summary>
		/// Adjusts line pays for reel set 0 using the special jackpot line pay; it is checked after
		/// each spin and reset before the next.
		/// </summary>
		private PaylinePayModifier _PayModifier;
		/// <summary>
		/// Index of the only reel set, the one the pay modifier is tied to.
		/// </summary>
		private const int _associatedReelSet = 0;
		/// <summary>
		/// Number of reels where a wild has been counted this spin, 0 to 3; it also serves as the
		/// one-based position in the coin-drop sample array.
		/// </summary>
		private int _iSymbolCount = 0;

		//====================================================================
		//
		//                              SETUP
		//
		//====================================================================

		public ThreeAlarmFireSlotGame () {}
			
		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();

			// The game's own asset map is added to the manager alongside the base maps.
			_AssetMap_TAF = new ThreeAlarmFireAssetMap( this.atlas );
			this.assetMapManager.Add( _AssetMap_TAF );
		}

		/// <summary>
		/// Reads the jackpot line pay from mathModel before the base call, so mathModel must
		/// already be a ThreeAlarmFireMathModel; the pay modifier then needs reel set 0 and symbol
		/// 0, which InitReelSets and InitSymbolLists create.
		/// </summary>
		public override void InitPostAssetVariables()
		{
			// Key 0 maps to the jackpot line pay array; the table is handed to the pay modifier as
			// its bonus control data.
			var bonusControlArray = new System.Collections.Generic.Dictionary<int, int[]>()
			{
				{0, (mathModel as ThreeAlarmFireMathModel).GetSpecialJackpotLinePay()}
			};

			base.InitPostAssetVariables();
			// Bet per line is fixed at 1 and later passed to the reel set and the post-spin
			// payline check.
			this.m_iBetPerLine = 1;

			_rwor_CurrentNorvaTixIndex = new HydraRandomWithoutRepeat(0 , 3);

			_PayModifier = new PaylinePayModifier(this.pListReelSets.At(_associatedReelSet), this._pSymbols_Main[0], mathModel.GetHydraSymbolPays(0), bonusControlArray);

			// The game starts with no reel flagged.
			ResetCheckedArray();
		}

		protected override void InitCoords()
		{
			// Cached before the base call so every method here that reads _cl_TAF
			// (InitBaseGameCoords, InitSymbolLists, CreatePhantomSprite, GetClipRectForReel) finds
			// the loader.
			this._cl_TAF			= this._AssetMap_TAF.cl_pCoords;

			base.InitCoords();
		}

		protected override void InitBaseGameCoords()
		{
			base.InitBaseGameCoords();

			// Swaps the first base coordinate for rect 0 of this game's loader, the same rect the
			// reel plate and frame are centred on.
			this.pList_HydraBaseCoords.ReplaceAt(0, this._cl_TAF.GetRect(0));
		}

		public override void InitPaycharts()
		{
			base.InitPaycharts();

			// Create a "Paygrid" by just drawing an unbounded PhantomRect
			var paygridRect = new PhantomRect(0f, 0f, 1f, 1f);
			this.m_pPaychartObject.SetPayglassDrawRect(paygridRect);

			// One paychart page per help sprite; _pSprites_HelpPages comes from
			// InitPhantomSprites, which must have run first or Length throws.
			for (int x = 0; x < _pSprites_HelpPages.Length; x++)
			{
				this.m_pPaychartObject.AddPaychartPageSprite(this._pSprites_HelpPages[x]);
			}

			this.m_pPaychartObject.SetPaychartOpenSound(this.assetMap_HydraBase.pSample_Click);
		}

		public override void InitMathModel()
		{
			base.InitMathModel();

			// Replaces the base math model; the asset map's math loader is attached before
			// InitMathVars runs, and the typed reference is cached in _TAFMath for InitSymbolLists
			// and InitReelSets.
			this.mathModel	= new ThreeAlarmFireMathModel();
			this.mathModel.SetMathLoader( this._AssetMap_TAF.ml_pMath );
			this.mathModel.InitMathVars();

			this._TAFMath		= this.mathModel as ThreeAlarmFireMathModel;
		}

		/// <summary>
		/// Builds symbols 0 to 10, each sized from coord rect 5 and paid from _TAFMath, so
		/// InitCoords and InitMathModel must come first. Symbol 0 is wild with multiplier 3, symbol
		/// 1 has multiplier 5, and symbols 2, 4, 6 and 8 have multiplier 2; symbol 10 gets its pays
		/// only, with no render, multiplier or any-pay setup.
		/// </summary>
		protected override void InitSymbolLists()
		{
			//Init Symbol Dimensions
			float width			= this._cl_TAF.GetRect( 5 ).w;
			float height		= this._cl_TAF.GetRect( 5 ).h;

			//Symbol to be created
			HydraSymbol symbol	= null;

			//prepare the main array of symbols with the loaded tilemaps and set up
			this._pSymbols_Main	= new HydraSymbol[ 11 ];

			int i = 0;
			for( i = 0; i < 11; i++ )
			{
				symbol	= new HydraSymbol( i, _AssetMap_TAF.pAnimTileMap_Main[i], width, height );
				symbol.SetSymbolPay( this._TAFMath.GetHydraSymbolPays( i ) );

				//Handle Rendering & Other Behaviors of Symbol
				if( i != 10 )
				{
					symbol.SetRenderBehavior( true, true );
				}
				if( i==0 )
				{
					symbol.SetWildBehavior( true, true );
					symbol.SetPaylineMultiplierBehavior( 3, true );

				}
				else if (i == 2 || i == 4 || i ==6 || i == 8)
				{
					symbol.SetPaylineMultiplierBehavior( 2, true );
				}
				else if (i == 1)
				{
					symbol.SetPaylineMultiplierBehavior( 5, true );
				}

				// Symbols 1, 2 and 3 each list the other two as any-pay partners, forming one
				// mixed group.
				if(i == 1) //RHINO
				{
					symbol.AddAnyPaySymbol(2); // Bear
					symbol.AddAnyPaySymbol(3); // Moose
				}
				else if(i ==2) //BEAR
				{
					symbol.AddAnyPaySymbol(1); // Rhino
					symbol.AddAnyPaySymbol(3); // Moose
				}
				else if(i ==3) //MOOSE
				{
					symbol.AddAnyPaySymbol(2); // Bear
					symbol.AddAnyPaySymbol(1); // Rhino
				}
				else if(i ==4) //BAR
				{
					// Symbols 4 to 9 each list the other five of that range as any-pay partners
					// and share the bar mixed pay; they also pair up as tall-symbol pieces, 4 with
					// 5, 6 with 7 and 8 with 9.
					symbol.AddTallSymbolPiece(5);
					symbol.AddAnyPaySymbol(6); // 333
					symbol.AddAnyPaySymbol(7); // 777
					symbol.AddAnyPaySymbol(8); // JKQA
					symbol.AddAnyPaySymbol(9); // LKAA
					symbol.AddAnyPaySymbol(5); // Super

					symbol.SetAnySymbolPay( this._TAFMath.GetBarMixedPay() );
				}
				else if(i ==5) //SUPER
				{
					symbol.AddTallSymbolPiece(4);
					symbol.AddAnyPaySymbol(6); // 333
					symbol.AddAnyPaySymbol(7); // 777
					symbol.AddAnyPaySymbol(8); // JKQA
					symbol.AddAnyPaySymbol(9); // LKAA
					symbol.AddAnyPaySymbol(4); // Bar

					symbol.SetAnySymbolPay( this._TAFMath.GetBarMixedPay() );
				}
				else if(i ==6) //333
				{
					symbol.AddAnyPaySymbol(4); // Bar
					symbol.AddAnyPaySymbol(5); // Super
					symbol.AddTallSymbolPiece(7);
					symbol.AddAnyPaySymbol(8); // JKQA
					symbol.AddAnyPaySymbol(9); // LKAA
					symbol.AddAnyPaySymbol(7); // 777

					symbol.SetAnySymbolPay( this._TAFMath.GetBarMixedPay() );
				}
				else if(i ==7) //777
				{
					symbol.AddAnyPaySymbol(4); // Bar
					symbol.AddAnyPaySymbol(5); // Super
					symbol.AddTallSymbolPiece(6);
					symbol.AddAnyPaySymbol(8); // JKQA
					symbol.AddAnyPaySymbol(9); // LKAA
					symbol.AddAnyPaySymbol(6); // 333

					symbol.SetAnySymbolPay( this._TAFMath.GetBarMixedPay() );
				}
				else if(i ==8) //JKQA
				{
					symbol.AddAnyPaySymbol(4); // Bar
					symbol.AddAnyPaySymbol(5); // Super
					symbol.AddAnyPaySymbol(6); // 333
					symbol.AddAnyPaySymbol(7); // 777
					symbol.AddTallSymbolPiece(9);
					symbol.AddAnyPaySymbol(9); // LKAA

					symbol.SetAnySymbolPay( this._TAFMath.GetBarMixedPay() );
				}
				else if(i ==9) //LKAA
				{
					symbol.AddAnyPaySymbol(4); // Bar
					symbol.AddAnyPaySymbol(5); // Super
					symbol.AddAnyPaySymbol(6); // 333
					symbol.AddAnyPaySymbol(7); // 777
					symbol.AddTallSymbolPiece(8);
					symbol.AddAnyPaySymbol(8); // JKQA

					symbol.SetAnySymbolPay( this._TAFMath.GetBarMixedPay() );
				}

				this._pSymbols_Main[i]	= symbol;

			}
		}

		public override void InitPaylineRenderer()
		{
			pPaylineConfiguration = new ThreeAlarmFirePaylineConfig();

			// Payline count and paylines bet count both equal the number of shapes in the config,
			// so all lines are bet.
			this.m_iNumberOfPaylines = pPaylineConfiguration.GetPaylineShapes().Length;
			this.m_iPaylinesBetCount = this.m_iNumberOfPaylines;

		}

		protected override void InitReelSets()
		{
			// Only set 0 is used; its probabilities must hold at least three strips, one per reel
			// built in InitReelSet.
			int[][] reelProbs 	= this._TAFMath.GetReelProbsForSet( 0 );
			this.InitReelSet( 0, this.m_iBetPerLine, this._pSymbols_Main, this.pPaylineConfiguration.GetPaylineShapes(), this.pPaylineConfiguration.GetPaylineColors(), reelProbs );
		}

		/// <summary>
		/// After the base call, builds the reel set: wires the landed and multiplier delegates to
		/// this class, attaches paylines, bet and bet count, creates the overlays and payline
		/// renderer, then adds three mechanical reels before Init and registration in
		/// pListReelSets.
		/// </summary>
		protected override void InitReelSet( int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			base.InitReelSet( reelSetID, betPerLine, symbols, paylines, paylineColors, reelProbs );

			var reelSet = new HydraReelSet();

			reelSet.AttachHandleReelLandedEventDelegate( HandleReelLandedEvent );
			reelSet.AttachGetMultiplierForPayoutDelegate( GetMultiplierForPayout );

			reelSet.SetReelSetID( reelSetID );
			reelSet.AttachPaylineColors( paylineColors );
			reelSet.AttachPaylineShapes( paylines );
			reelSet.SetBetPerLine( betPerLine );
			reelSet.SetPaylinesBetCount( this.m_iPaylinesBetCount );

			this._pSprites_SymbolOverlay = new PhantomSprite[3];
			// Three dimmer overlays centred on coord rect 5, fully faded out, handed to the
			// payline renderer.
			this._pSprites_SymbolOverlay[0] = CreatePhantomSprite(_AssetMap_TAF.pTexture_SymbolDimmer, null, 5, 0.0f);
			this._pSprites_SymbolOverlay[1] = CreatePhantomSprite(_AssetMap_TAF.pTexture_SymbolDimmer, null, 5, 0.0f);
			this._pSprites_SymbolOverlay[2] = CreatePhantomSprite(_AssetMap_TAF.pTexture_SymbolDimmer, null, 5, 0.0f);

			PhantomRect	alarmLampOnlySquare	= this._AssetMap_TAF.cl_pCoords.GetRect( 4 );

			this._paylineRenderer = new HydraPaylineRendererMechanical(this._pSprites_SymbolOverlay, null, null, null,alarmLampOnlySquare);

			this._paylineRenderer.UseAdditive				= false;
			this._paylineRenderer.FadeDuration				= 125.0f;
			this._paylineRenderer.ScaleOfPaylineOverlay		= 4.0f;
			this._paylineRenderer.TimesToHighlightLine		= 3;
			// With the values above: 125 × 3 × 3 + 1000 = 2125, the value GetPaylineCycleInterval
			// returns.
			this._paylineRenderer.PaylineCycleInterval		= (this._paylineRenderer.FadeDuration * 3f) * this._paylineRenderer.TimesToHighlightLine + 1000f;

			reelSet.AttachPaylineRenderer( this._paylineRenderer );

			HydraSlotReelMechanical reel;

			// Shared by all three reels, built from symbol 0's height plus the asset map's
			// mechanical overlays and seam options.
			InitMechSlotGameAdvancedSettings mechGameSettings = new InitMechSlotGameAdvancedSettings(symbols[0].GetSymbolHeight(), _AssetMap_TAF.ae_MechOverlays, _AssetMap_TAF.pList_SeamOptions, true, -1f);

			// Reels has 3 reels.
			for( int reelID = 0; reelID < 3; reelID ++ )
			{
				// Each reel uses its own strip probabilities and a clip rect from
				// GetClipRectForReel.
				reel = new HydraSlotReelMechanical( reelID, symbols, reelProbs[reelID], 5, GetClipRectForReel( reelID ) );

				reel.SetReelStripOverlays(mechGameSettings.ReturnAlteredMechanicalOverlays()[reelID], 0);
				reel.RandYOffsetForReel = mechGameSettings.GetReelOffsetAmount(reelID);

				reel.SetDoesReelWindUpBeforeSpinning(false);

				reel.SetStandardNorvaTixSpeed		( 0.0052f );
				reel.SetBounceHeight				( 0.034722224f,-0.0111111114f, 0.009722223f );
				reel.fBouncePixelsPerSecond = 0.000200000009f;

				reel.SetUseDirectSymbolSizeOption(true);

				reel.SetReelStopSound				( _AssetMap_TAF.pSample_REEL_STOP_01 );


				reelSet.Add( reel );
			}

			
			reelSet.SetIsActive					( true );
			reelSet.SetIsVisible				( true );

			reelSet.SetDoBroadcastLineInfo		( true );

			// Init runs only after all reels and flags are set, and the set is registered in
			// pListReelSets afterwards.
			reelSet.Init();

			this.pListReelSets.Add( reelSet );
		}

		/// <summary>
		/// Creates the help-page and reel decoration sprites; this must precede InitPaycharts,
		/// which reads _pSprites_HelpPages.
		/// </summary>
		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();

			// There are two help pages for the pay chart
			this._pSprites_HelpPages		= new PhantomSprite[ 2 ];

			this._pSprites_HelpPages[0]		= CreatePhantomSprite(null, this._AssetMap_TAF.ae_HelpPages[0], 0, 1.0f);
			this._pSprites_HelpPages[1]		= CreatePhantomSprite(null, this._AssetMap_TAF.ae_HelpPages[1], 0, 1.0f);

			spriteReelPlate = new PhantomSprite();
			spriteReelPlate.CreateFromAnimatingTileMap(_AssetMap_TAF.ae_ReelPlate);
			spriteReelPlate.SetMidPosition(this._cl_TAF.GetRect( 0 ).Center());


			// The frame is advanced and drawn in the symbol overlay layer methods below, not
			// alongside the reel plate.
			this._pSprite_ReelFrame			    = new PhantomSprite();
			this._pSprite_ReelFrame.CreateFromAnimatingTileMap(_AssetMap_TAF.ae_ReelFrame);
			this._pSprite_ReelFrame.SetMidPosition( this._cl_TAF.GetRect( 0 ).Center() );
			this._pSprite_ReelFrame.SetFadeLevel( 1.0f );
		}

		/// <summary>
		/// A non-null texture takes precedence over the tile map; either way the sprite is centred
		/// on coord rect pCoord and given the fade level pFade.
		/// </summary>
		private PhantomSprite CreatePhantomSprite(PhantomTexture pTexture, AnimatingTileMap pAnimTileMap, int pCoord, float pFade){
			
			PhantomSprite pSprite = new PhantomSprite();

			if(pTexture == null)
			{
				pSprite.CreateFromAnimatingTileMap(pAnimTileMap);
			}
			else
			{
				pSprite.CreateFromPhantomTexture(pTexture);
			}
			pSprite.SetMidPosition(this._cl_TAF.GetRect( pCoord ).Center());
			pSprite.SetFadeLevel( pFade );

			return pSprite;	

		}

		public override void InitCelebrations()
		{
			base.InitCelebrations();

			// Replaces the base celebration manager; the casts below rely on it being
			// ThreeAlarmFireCelebrations.
			this.pSlotCelebrationManager = new ThreeAlarmFireCelebrations(this.m_bShowAsCash);

			(this.pSlotCelebrationManager as ThreeAlarmFireCelebrations).SetBangupSounds(this._AssetMap_TAF.pSample_Bangup_Loop_Slow);
			(this.pSlotCelebrationManager as ThreeAlarmFireCelebrations).SetStopBangup(this._AssetMap_TAF.pSample_Stinger);
		}

		/// <summary>
		/// Chains reel stops: when reel N lands, reel N+1 is told to stop with 150, so reels 0 and
		/// 1 trigger reels 1 and 2, and reel 2, the last, stops nothing. Every landing runs the
		/// wild scan for that reel first.
		/// </summary>
		public override void HandleReelLandedEvent( int reelSetID, int reelID )
		{
			// The max number of reels that should be spun, this is zero indexed.
			int maxReelsToSpin		= 2;

			// This is the next reel
			int nextReelToStop		= reelID + 1;

			IsWildSymbol(reelSetID,reelID);

			// Only stop reel if it has reel to stop
			if (reelID < maxReelsToSpin )
			{
				this.pListReelSets.At( reelSetID ).StopReel( nextReelToStop, 150.0f );
			}
		}

		public override void SetupPostSpinVariables()
		{
			base.SetupPostSpinVariables();

			// Runs after the base post-spin setup and rechecks paylines with the total bet and the
			// bet per line.
			_PayModifier.CheckPayLines(this.GetTotalBetAmount(true), this.m_iBetPerLine, false);
		}

		/// <summary>
		/// The first time any dummy payline shows symbol 0 on reel iReelID this spin, flags the
		/// reel, bumps _iSymbolCount and plays the matching coin-drop sample. Example: wilds land
		/// on reels 0 and 2 only, so reel 0 plays sample 0 and reel 2 plays sample 1. The outer
		/// loop repeats the scan visible rows + 1 times, and the flag keeps repeats from adding
		/// anything.
		/// </summary>
		private void IsWildSymbol(int iReelSet, int iReelID)
		{

			for (int i = 0; i < this.pListReelSets.At(iReelSet).GetNumberOfVisibleRowsForReel(iReelID) + 1; i++)
			{


				var pDummylines = this.pListReelSets.At(iReelSet).GetDummyPaylines(this.GetTotalBetAmount(true), this.m_iBetPerLine, false);
				for (int inc = 0; inc < pDummylines.Size(); inc++)
				{
					var pLine = pDummylines.At(inc);
					if (pLine.GetSymbolsInPayline()[iReelID].GetIndex() == 0)
					{
						if (!_bHasAlreadyBeenChecked[iReelID])
						{
							_bHasAlreadyBeenChecked[iReelID] = true;

							_iSymbolCount++;

							// _iSymbolCount is 1 to 3 here, so pSamples_CoinDrop needs at least
							// three entries.
							_AssetMap_TAF.pSamples_CoinDrop[_iSymbolCount-1].Play();
						}
					}
				}
			}
		}

		public override void StartStoryboardMusic(float fFadeInTime)
		{
			// The picker supplies the next sample index; the intro then fades over a fixed 500,
			// and fFadeInTime is not used.
			int iNorvaTixIndex = _rwor_CurrentNorvaTixIndex.GetNextIndex();

			_pSample_CurrentNorvaTix = _AssetMap_TAF.pSamples_NorvaTix[iNorvaTixIndex];
			
			_pSample_CurrentNorvaTix.Play();

			this.FadeOutIntro(500f);
		}

		public override void StopStoryboardMusic(float fFadeOutTime)
		{
			// Fades only while still playing; this expects StartStoryboardMusic to have set the
			// sample.
			if (_pSample_CurrentNorvaTix.IsPlaying())
			{

				_pSample_CurrentNorvaTix.SetFadeOut(.05f);
			}
		}

		/// <summary>
		/// Per-spin reset: stops celebrations, clears the pay modifier's changes, and clears the
		/// wild flags and count so the coin-drop sequence starts again at sample 0.
		/// </summary>
		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
			
			this.pSlotCelebrationManager.StopCelebrations();

			_PayModifier.ResetPay();

			ResetCheckedArray();

			_iSymbolCount = 0;
		}

		private void ResetCheckedArray()
		{
			for (int i = 0; i < _bHasAlreadyBeenChecked.Length;i++)
			{
				_bHasAlreadyBeenChecked[i] = false;
			}
		}

		/// <summary>
		/// All three paychart navigation handlers only play the base click sound.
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

		public override void UpdateSymbolOverlayLayer()
		{
			base.UpdateSymbolOverlayLayer();

			// Advanced here and drawn in RenderSymbolOverlayLayer after the base overlay content,
			// so the frame sits on top of it.
			this._pSprite_ReelFrame.Update();
		}

		public override void RenderSymbolOverlayLayer()
		{
			base.RenderSymbolOverlayLayer();

			this._pSprite_ReelFrame.Draw();
		}

		public override string GetSlotName()
		{
			return "3 Alarm Fire";
		}

		/// <summary>
		/// Reel 0 takes rect 3, reel 1 rect 2 and reel 2 rect 1; any other ID gets the unit rect
		/// (0, 0, 1, 1).
		/// </summary>
		private PhantomRect GetClipRectForReel( int iReelID )
		{
			PhantomRect clipRect = new PhantomRect(0,0,1.0f,1.0f);

			switch (iReelID)
			{
				case 0:
					clipRect = this._cl_TAF.GetRect(3); 
					break;

				case 1:
					clipRect = this._cl_TAF.GetRect(2);
					break;

				case 2:
					clipRect = this._cl_TAF.GetRect(1);
					break;
			}
			return clipRect;
		}
	
		public override PhantomSample GetIntroMusic()
		{
			return this._AssetMap_TAF.pSample_MECH_SLOT_INTRO;
		}

		/// <summary>
		/// Returns the value computed in InitReelSet, 2125 with the settings there.
		/// </summary>
		public override float GetPaylineCycleInterval()
		{
			return this._paylineRenderer.PaylineCycleInterval;
		}
	}
}
