/*
 * Drives a three-reel slot game with a Dragon Wheel bonus, on top of the shared reel game base.
 * The Init overrides take assets from the game's asset map and build the coordinates, sprites,
 * math model, symbols, a single reel set and its payline renderer. Several steps depend on earlier
 * ones: _cl_DW must be set before any rect lookup, and _pMath must be set before the reel set and
 * bonus wheel are built. A spin is a bonus trigger when three bonus-type symbols land on one of
 * five fixed lines. During the bonus, reel set 0 is switched off while the wheel runs each frame,
 * and the wheel's payout becomes the bonus win when it finishes.
 */
using UnityEngine;
using System.Collections.Generic;


namespace RENNOTIA.Foundation.Slot.Hydra.DragonWheel
{
	public class DragonWheelSlotGame : HydraReelSlotGame
	{
		/// <summary>
		/// Assigned in InitCoords before the base call. InitBaseGameCoords, InitPhantomSprites and
		/// GetRectForReel all read rects from it.
		/// </summary>
		private CoordLoader _cl_DW;
		/// <summary>
		/// The typed view of mathModel, cached in InitMathModel. The reel probabilities, the bonus
		/// wheel and the cheat log read it.
		/// </summary>
		private DragonWheelMathModel _pMath;
		/// <summary>
		/// Built in InitPostAssetVariables, which passes it _pMath as it stands at that moment.
		/// </summary>
		private DragonWheelBonusWheel _pDWBonusWheel;

		protected DragonWheelAssetMap pAssetMap_DragonWheel;		// cast to this.ASSETMAP_CLASS type
		/// <summary>
		/// Indexed by symbol id 0–11 and filled by InitSymbolLists.
		/// </summary>
		public HydraSymbol[] pSymbols_Main = new HydraSymbol[12];

		// ANIMATING TILEMAPS THAT NEED TO BE RETURNED FROM GET SYMBOL LIST
		private Dictionary<int, AnimatingTileMap> pDict_PaylineRendererAnims = new Dictionary<int, AnimatingTileMap>();

		// A BUNCH OF SPRITES
		private PhantomSample[] pSample_ReelStops = new PhantomSample[3];
		/// <summary>
		/// StartStoryboardMusic plays one entry at random, and StopStoryboardMusic fades whichever
		/// entries are playing.
		/// </summary>
		private PhantomSample[] pSample_NorvaTixs = new PhantomSample[8];
		/// <summary>
		/// Only slots 0–2 are filled, one per reel. HandleReelLandedEvent indexes it by the id of
		/// the reel that landed.
		/// </summary>
		private PhantomSample[] pSample_BonusLandings = new PhantomSample[8];

		/// <summary>
		/// One cover per reel window, built in InitPhantomSprites.
		/// </summary>
		private PhantomSprite[] _pSprite_ReelCovers = new PhantomSprite[3];
		private PhantomSprite _pSprite_PaylineOverlay = new PhantomSprite();

		private PhantomSprite _pSprite_CurveLeft = new PhantomSprite();
		private PhantomSprite _pSprite_CurveRight = new PhantomSprite();

		/// <summary>
		/// -1 means no forced wheel stop. NextWheelSlice steps it, and InitBonus passes it to the
		/// wheel once and then resets it.
		/// </summary>
		private int iCheatStop = -1;

		public override string GetSlotName() { return "Dragon Wheel"; }

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			// Built from the shared atlas and registered next to the base Hydra map.
			pAssetMap_DragonWheel = new DragonWheelAssetMap(atlas);
			assetMapManager.Add(pAssetMap_DragonWheel);
			assetMapManager.Add(assetMap_HydraBase);
		}

		public override void InitBonus()
		{
			base.InitBonus();
			RenderGameLayers();
			
			if (GetCurrentBonusID() == (int)BonusRoundType.DRAGON_WHEEL)
			{
				// Turns the reels off so that only the wheel runs during the bonus.
				pListReelSets.At(0).SetIsActive(false);
				float fTime = PhantomUtil.PhantomGetTimeMS();
				// GetBonusTrigger reads the symbols still showing on reel set 0, so the reels must
				// still hold the triggering result here.
				_pDWBonusWheel.InitBonus(fTime, m_iBetPerLine, GetBonusTrigger(), iCheatStop);
				iCheatStop = -1;
			}
		}

		public override void InitPhantomSamples()
		{
			base.InitPhantomSamples();
			this.pSample_NorvaTixs[0] = this.pAssetMap_DragonWheel.pSample_DW_NorvaTix1;
			this.pSample_NorvaTixs[1] = this.pAssetMap_DragonWheel.pSample_DW_NorvaTix2;
			this.pSample_NorvaTixs[2] = this.pAssetMap_DragonWheel.pSample_DW_NorvaTix3;
			this.pSample_NorvaTixs[3] = this.pAssetMap_DragonWheel.pSample_DW_NorvaTix4;
			this.pSample_NorvaTixs[4] = this.pAssetMap_DragonWheel.pSample_DW_NorvaTix5;
			this.pSample_NorvaTixs[5] = this.pAssetMap_DragonWheel.pSample_DW_NorvaTix6;
			this.pSample_NorvaTixs[6] = this.pAssetMap_DragonWheel.pSample_DW_NorvaTix7;
			this.pSample_NorvaTixs[7] = this.pAssetMap_DragonWheel.pSample_DW_NorvaTix8;

			this.pSample_BonusLandings[0] = this.pAssetMap_DragonWheel.pSample_DW_JP_Ant1;
			this.pSample_BonusLandings[1] = this.pAssetMap_DragonWheel.pSample_DW_JP_Ant2;
			this.pSample_BonusLandings[2] = this.pAssetMap_DragonWheel.pSample_DW_JP_Ant3;

		}

		public override PhantomSample GetIntroMusic()
		{
			return this.pAssetMap_DragonWheel.pSample_DW_GameIntro;
		}

		public override void StartStoryboardMusic(float fFadeInTime)
		{
			// Unity's integer Random.Range excludes the maximum, so i runs 0–7, matching the eight
			// samples.
			int i = Random.Range(0, 8);
			this.pSample_NorvaTixs[i].Play();

			FadeOutIntro(500f);
		}

		public override void StopStoryboardMusic(float fFadeOutTime)
		{
			foreach (PhantomSample sample in this.pSample_NorvaTixs)
			{
				if (sample.IsPlaying())
				{
					sample.SetFadeOut(200f);
				}
			}
		}

		public override void UpdateBonus()
		{
			base.UpdateBonus();
			UpdateGameLayers();

			if (GetCurrentBonusID() == (int)BonusRoundType.DRAGON_WHEEL)
			{
				_pDWBonusWheel.UpdateLogic();
				_pDWBonusWheel.UpdateGraphics();

				if (_pDWBonusWheel.IsFinished)
				{
					// The celebration amount and offset are cleared before the wheel's payout
					// becomes the bonus win.
					pSlotCelebrationManager.ResetWinAmount();
                    pSlotCelebrationManager.ResetWinOffset();
					m_i64BonusWinAmount = _pDWBonusWheel.EndBonus();
					// Turns the reels back on after they were switched off in InitBonus, then
					// settles the payout.
					pListReelSets.At(0).SetIsActive(true);
					CheckPayoutStatus();
				}
			}
		}
		
		#region Init Functions

		protected override void InitBaseGameCoords()
		{
			base.InitBaseGameCoords();
			// Slot 0 of the base coordinates is replaced with this game's rect 0.
			pList_HydraBaseCoords.ReplaceAt(0, _cl_DW.GetRect(0));
		}

		protected override void InitCoords()
		{
			this._cl_DW = pAssetMap_DragonWheel.pCoordLoader_DragonWheel;

			base.InitCoords();
		}

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			// Starting value only. InitPaylineRenderer later replaces it with the number of shapes
			// in the payline config.
			m_iNumberOfPaylines = 3;
			m_iPaylinesBetCount = m_iNumberOfPaylines;
			m_iBetPerLine = 1L;
		}

		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();

			pSample_ReelStops[0] = this.pAssetMap_DragonWheel.pSample_HighDenom_ReelStop1;
			this.pSample_ReelStops[1] = this.pAssetMap_DragonWheel.pSample_HighDenom_ReelStop2;
			this.pSample_ReelStops[2] = this.pAssetMap_DragonWheel.pSample_HighDenom_ReelStop3;

			// The media controller receives m_iBetPerLine as it is at this point, which is 1
			// unless something has changed it since InitPreAssetVariables.
			this._pDWBonusWheel = new DragonWheelBonusWheel(new DragonWheelMediaController(this.pAssetMap_DragonWheel, m_iBetPerLine), this._pMath, pSlotCelebrationManager, bInstaSpinsEnabled);
		}

		public override void InitPaycharts()
		{
			base.InitPaycharts();

			// REGISTER THE BOUNDS FOR THE PAY GLASS AREA (WHERE WE ALLOW CLICKS TO CYCLE BETWEEN PAGES)
			PhantomRect thePayGlassRect = new PhantomRect(0, 0, 1, 1);
			// The rect starts at (0,0) with width and height 1, the same full-unit form
			// GetRectForReel uses as its fallback.
			this.m_pPaychartObject.SetPayglassDrawRect(thePayGlassRect);

			this.m_pPaychartObject.AddPaychartPageSprite(this.CreateSpriteFromAEComp(pAssetMap_DragonWheel.pAEComp_HelpScreen));

			// SET THE PAYCHART OPEN SOUND
			this.m_pPaychartObject.SetPaychartOpenSound(this.pAssetMap_DragonWheel.pSample_HelpButton);
		}

		public override void RenderPaycharts()
		{			
			// The plate is drawn before the base paychart pass, so it sits under it. The covers
			// and the payline overlay are drawn after, on top.
			spriteReelPlate.Draw();
			
			// RENDER THE GAME FIRST
			base.RenderPaycharts();
			
			// THEN RENDER THE PAY GUYS
			for (int i = 0; i < _pSprite_ReelCovers.Length; i++)
			{
				_pSprite_ReelCovers[i].Draw();
			}
			_pSprite_PaylineOverlay.Draw();
		}

		public override void UpdatePaycharts()
		{
			base.UpdatePaycharts();
			for (int i = 0; i < _pSprite_ReelCovers.Length; i++)
			{
				_pSprite_ReelCovers[i].Update();
			}
			_pSprite_PaylineOverlay.Update();
		}

		public override void HandleReturnToGamePaychart(SlotEvent e)
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			base.HandleReturnToGamePaychart(e);			
			
			for (int i = 0; i < _pSprite_ReelCovers.Length; i++)
			{
				// Same fade as in HandleShowPaycharts, but with the 0 and 1 arguments swapped.
				_pSprite_ReelCovers[i].QueueFade(fTime, 0, 1, 1);
			}
			_pSprite_PaylineOverlay.QueueFade(fTime, 0, 1, 1);			
		}

		public override void HandleShowPaycharts(SlotEvent e)
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			base.HandleShowPaycharts(e);
			
			for (int i = 0; i < _pSprite_ReelCovers.Length; i++)
			{
				_pSprite_ReelCovers[i].QueueFade(fTime, 1, 0, 1);
			}
			_pSprite_PaylineOverlay.QueueFade(fTime, 1, 0, 1);
		}

		public override void HandleClosePaycharts(SlotEvent e)
		{
			base.HandleClosePaycharts(e);
			this.pAssetMap_DragonWheel.pSample_HelpButton.Play();
		}
		
		/// <summary>
		/// INITIALIZE ALL OF THE VARIABLES WE WILL USE IN THE MATH MODEL
		/// </summary>
		// BASED ON THE ASSETS LOADED NOW, IS THERE ANYTHING I NEED TO MODIFY IN THE DEFAULT MATHMODEL?
		public override void InitMathModel()
		{
			base.InitMathModel();

			// Replaces any model set by the base call. The loader must be attached before
			// InitMathVars runs.
			mathModel = new DragonWheelMathModel();
			mathModel.SetMathLoader(pAssetMap_DragonWheel.pMathLoader_DragonWheel);
			mathModel.InitMathVars();
			_pMath = this.mathModel as DragonWheelMathModel;
			_pMath.AddPaylineConfig(pAssetMap_DragonWheel.pcd_DragonWheel);
			// Payouts are worked out by the math model. The reel set built in InitReelSet is given
			// the same setting.
			this.bEvaluatePayoutsInMathModel = true;
		}

		/// <summary>
		/// CREATES ALL OF OUR PHANTOM TEXTURES
		/// </summary>
		public override void InitPhantomTextures()
		{
			// ALWAYS RUN THIS FIRST
			base.InitPhantomTextures();
			// The reel plate uses the plain coloured box, scaled by 32 in InitPhantomSprites.
			reelPlateDrawable = this.assetMap_HydraBase.pTexture_coloredBox;
		}

		/// <summary>
		/// CREATES ALL OF OUR PHANTOM SPRITES
		/// </summary>
		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();
			this._pSprite_PaylineOverlay = CreateSpriteFromTexture(pAssetMap_DragonWheel.pTexture_PayLines);
			this._pSprite_PaylineOverlay.SetMidPosition(new PhantomPoint(0.5f, 0.45f));
			// Overrides the fixed position set on the line above with the centre of the overlay
			// rect.
			this._pSprite_PaylineOverlay.SetMidPosition(_cl_DW.GetRect((int)DragonWheelHydraBase.Paylines_Overlay_Mega).Center());
			this.spriteReelPlate.SetScale(32);

			// COVERS FOR THE REEL WINDOWS
			for (int i = 0; i < _pSprite_ReelCovers.Length; i++)
			{
				_pSprite_ReelCovers[i] = new PhantomSprite();
				_pSprite_ReelCovers[i].CreateFromPhantomTexture(this.pAssetMap_DragonWheel.pTexture_ReelCover);
				_pSprite_ReelCovers[i].SetFadeLevel(1f);
				// Depends on the three cover ids following Reel1_cover in the enum, one after
				// another.
				_pSprite_ReelCovers[i].SetMidPosition(_cl_DW.GetRect((int)DragonWheelHydraBase.Reel1_cover + i).Center());
			}

			_pSprite_CurveLeft = CreateSpriteFromTexture(this.pAssetMap_DragonWheel.pTexture_Curve);
			_pSprite_CurveLeft.SetMidPosition(_cl_DW.GetRect((int)DragonWheelHydraBase.Curve_left).Center());

			_pSprite_CurveRight = CreateSpriteFromTexture(this.pAssetMap_DragonWheel.pTexture_Curve);
			// The right curve uses the same texture as the left one, mirrored.
			_pSprite_CurveRight.SetHorizontalFlip(true);
			_pSprite_CurveRight.SetMidPosition(_cl_DW.GetRect((int)DragonWheelHydraBase.Curve_right).Center());
		}

		/// <summary>
		/// INITIALIZES THE PAYLINE RENDERER
		/// </summary>
		public override void InitPaylineRenderer()
		{
			pPaylineConfigData = this.pAssetMap_DragonWheel.pcd_DragonWheel;
			// The payline count follows the config. Both the renderer and the reel set's bet count
			// use it.
			m_iNumberOfPaylines = pPaylineConfigData.GetPaylineShapes().Length;
			m_iPaylinesBetCount = m_iNumberOfPaylines;
		}

		/// <summary>
		/// Sets the config for the inital number generation
		/// </summary>
		public override void InitCelebrations()
		{
			base.InitCelebrations();
			// Entries pair by index with fDurationsInMs. For example, a win at level 50 counts up
			// over 4990 ms.
			int[] iWinLevels = new int[] { 0, 10, 50, 100, 200, 2000, 10000 };
			float[] fDurationsInMs = new float[] { 1000, 2000, 4990, 5500, 7000, 11000, 16000 };
			this.pSlotCelebrationManager = new HydraSlotCelebrations(m_bShowAsCash);
			this.pSlotCelebrationManager.SetWinAmountsAndCountupDurations(iWinLevels, fDurationsInMs);
			PhantomSample[] pSampleFinalSpin = new PhantomSample[1];
			pSampleFinalSpin[0] = this.pAssetMap_DragonWheel.pSample_CreditRack_End;
			// Seven entries, one per win level, all holding the same credit-rack sample.
			PhantomSample[] pSampleSpin = new PhantomSample[7];
			for (int i = 0; i < 7; i++)
			{
				pSampleSpin[i] = this.pAssetMap_DragonWheel.pSample_CreditRack_STEREO;
			}
			this.pSlotCelebrationManager.InitBaseSamples(pSampleSpin, pSampleFinalSpin);
			this.pSlotCelebrationManager.SetDoesBangupLoop(true);

		}

		#endregion

		#region Handling Graphics

		/// <summary>
		/// INITIALIZES THE ARRAYLIST OF HYDRASYMBOLS
		/// The order you add the symbols in should correspond to the symbol id you want to correspond to those symbols
		/// </summary>
		protected override void InitSymbolLists()
		{
			HydraSymbol thisSym;
			// Every symbol takes its size from the Symbol_Animated_1 rect.
			PhantomRect rCoord = pAssetMap_DragonWheel.pCoordLoader_DragonWheel.GetRect((int)DragonWheelHydraBase.Symbol_Animated_1);
			float fSymbolHeight = rCoord.h;
			float fSymbolWidth = rCoord.w;

			// ALL THE NORMAL SYMBOLS  symbols_animated_1, id = 0
			for (int i = 0; i < 12; i++)
			{
				// The loop index is the symbol id, so pSymbols_Main[i] holds id i.
				thisSym = new HydraSymbol(i, this.pAssetMap_DragonWheel.GetSymbolAnimTileMap(i), fSymbolWidth, fSymbolHeight);
				// Keys are symbol ids 0–11. Dictionary.Add throws on a key that already exists, so
				// this loop can fill the dictionary only once per instance.
				this.pDict_PaylineRendererAnims.Add(i, pAssetMap_DragonWheel.pAnimTileMap_MainGLOWStaticSymbols[i]);
				
				// Every symbol except id 11 gets the render behaviour.
				if (i != 11)
				{
					thisSym.SetRenderBehavior(true, true);
				}
				
				// These five ids are the same set that ReelHasBonusSymbolInPayline and
				// GetBonusTrigger count.
				if (i == (int)DragonWheelSymbols.BONUS_3 || i == (int)DragonWheelSymbols.BONUS_2 || i == (int)DragonWheelSymbols.BONUS_1 || i == (int)DragonWheelSymbols.JACKPOT_POS_3 || i ==(int)DragonWheelSymbols.JACKPOT_POS_4)
				{
					thisSym.SetIsBonusSymbol(true);
				}
				
				this.pSymbols_Main[i] = thisSym;
			}
		}
			
		
		/// <summary>
		/// Initialize the Reel Sets
		/// NOTE: The symbols list in ALL the reelsets WILL NEED TO BE DIFFERENT OR YOU WILL FIND YOURSELF AM END UP DEBUGGING LIKE MAD!
		/// </summary>
		protected override void InitReelSets()
		{
			base.InitReelSets();

			// Builds only set 0. Code elsewhere reaches it as pListReelSets.At(0).
			InitReelSet
				(
					0,
					m_iBetPerLine,
					pSymbols_Main,
					pPaylineConfigData.GetPaylineShapes(),
					pPaylineConfigData.GetPaylineColors(),
					_pMath.GetReelProbsForSet(0)
				);
		}

		/// <summary>
		/// CREATES THE REEL SET WE ARE GOING TO USE FOR THIS GAME..
		/// </summary>
		/// <param name="iSetID">CURRENT SET ID, WHEN INITING MULTIPLE SETS THIS ID NEEDS TO BE DIFFERENT FOR EACH.</param>
		/// <param name="betPerLine">RECIEVES 'betPerLine,' WHICH IS GIVEN AT THE SCENE</param>
		/// <param name="symbols">RECIEVES ALL OF THE HYDRASYMBOLS FROM THE SYMBOL ARRAY</param>
		/// <param name="paylines">RECIEVES PAYLINES, WHICH ARE THE PAYLINE SHAPES</param>
		/// <param name="paylineColors">RECIEVES THE PAYLINE COLORS, WHICH WE WILL USE WITH THE PAYLINE RENDERER</param>
		/// <param name="reelProbs">RECIEVES REEL PROBABILITIES FROM THE MATH MODEL</param>
		protected override void InitReelSet
			(
				int iSetID,
				long betPerLine,
				HydraSymbol[] symbols,
				int[][] paylines,
				PhantomColor[] paylineColors,
				int[][] reelProbs
			)
		{
			base.InitReelSet(iSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);

			// Fills the stop samples so they are ready when each reel takes its sample below.
			pSample_ReelStops[0] = this.pAssetMap_DragonWheel.pSample_HighDenom_ReelStop1;
			this.pSample_ReelStops[1] = this.pAssetMap_DragonWheel.pSample_HighDenom_ReelStop2;
			this.pSample_ReelStops[2] = this.pAssetMap_DragonWheel.pSample_HighDenom_ReelStop3;

			HydraReelSet hrs = new HydraReelSet();
			// Reel landings feed HandleReelLandedEvent, which stops each following reel in turn.
			hrs.AttachHandleReelLandedEventDelegate(this.HandleReelLandedEvent);
			hrs.AttachGetMultiplierForPayoutDelegate(this.GetMultiplierForPayout);
			hrs.SetReelSetID(iSetID);
			hrs.AttachPaylineShapes(paylines);
			hrs.AttachPaylineColors(paylineColors);
			hrs.SetBetPerLine(betPerLine);
			hrs.SetPaylinesBetCount(m_iPaylinesBetCount);

			
			// THIS IS WHERE WE CREATE THE PAYLINE RENDERER AND ADD IT TO THE REEL SET
			hrs.AttachPaylineRenderer(GetPaylineRenderer());
			
			HydraSlotReelMechanical reel;
			InitMechSlotGameAdvancedSettings advancedInit = new InitMechSlotGameAdvancedSettings(
			    symbols[0].GetSymbolHeight(),
			    this.pAssetMap_DragonWheel.ae_MechOverlays,
			    this.pAssetMap_DragonWheel.pList_SeamOptions,
			    true);

			// Three reels, each showing five symbol positions at a time.
			for (int i = 0; i < 3; i++)
			{
				// there are 5 symbols in a reel at a time
				reel = new HydraSlotReelMechanical(i, symbols, reelProbs[i], 5, GetRectForReel(i));
				
				// Reel 0 gets 1 as the second overlay argument, and the other reels get 0.
				if (i == 0)
				{
				    reel.SetReelStripOverlays( advancedInit.ReturnAlteredMechanicalOverlays()[i], 1);
				}
				else
				{
				    reel.SetReelStripOverlays( advancedInit.ReturnAlteredMechanicalOverlays()[i], 0);
				}
				
				reel.RandYOffsetForReel = advancedInit.GetReelOffsetAmount(i) ;
				reel.SetDoesReelWindUpBeforeSpinning(false);

				reel.SetStandardNorvaTixSpeed(0.0052f);
				reel.SetBounceHeight(0.034722224f, -0.011111111f, 0.009722223f);
				reel.fBouncePixelsPerSecond = 0.0002f;
				reel.SetUseDirectSymbolSizeOption(true);
				// SET THE REEL STOP NOISE
				reel.SetReelStopSound(pSample_ReelStops[i]);
				hrs.Add(reel);


			}
			hrs.SetIsActive(true);
			hrs.SetIsVisible(true);
			hrs.SetDoBroadcastLineInfo(true);
			hrs.EvaluatePayoutsInMathModel = true;
			hrs.SetMathModel(this.mathModel as DragonWheelMathModel);
			// The window information comes from the same payline config as the shapes.
			hrs.AttachWindowInformation(pAssetMap_DragonWheel.pcd_DragonWheel);
			hrs.Init();

			// Appended to the list. Code elsewhere always reaches it as index 0.
			pListReelSets.Add(hrs);

		}

		/// <summary>
		/// Returns the actually mechanical payline renderer
		/// </summary>
		private HydraPaylineRenderer GetPaylineRenderer()
		{
			// Three display sprites, starting fully faded out.
			PhantomSprite[] spritePaylineDisplay = new PhantomSprite[3];
			
			// CREATE THE PAYLINE DISPLAYS
			for (int i = 0; i < spritePaylineDisplay.Length; i++)
			{
				// CREATE
				spritePaylineDisplay[i] = new PhantomSprite();
				spritePaylineDisplay[i].CreateFromPhantomTexture(this.assetMap_HydraBase.pTexture_coloredBox);
				spritePaylineDisplay[i].SetFadeLevel(0);
			}
			
			HydraPaylineRendererMechanical pr = new HydraPaylineRendererMechanical(
				spritePaylineDisplay,
				pDict_PaylineRendererAnims,
				null, null,
				default(PhantomRect));
			
			pr.FadeDuration = 400f;
			// Calls base, not the override, because the override reads this renderer before it is
			// attached. Example: a base interval of 5000 gives 5000 / (400 × 3) = 4.17, cut to 4.
			// The next line then sets 400 × 3 × 4 = 4800 ms. Any base below 1200 gives 0 for both.
			pr.TimesToHighlightLine = (int) (base.GetPaylineCycleInterval() / (pr.FadeDuration * spritePaylineDisplay.Length));
			pr.PaylineCycleInterval = pr.FadeDuration * spritePaylineDisplay.Length * pr.TimesToHighlightLine;
			pr.UseAdditive = true;
			pr.ScaleOfPaylineOverlay = 4;
			pr.UseAdditive = true;

			return pr;
		}

		/// <summary>
		/// getter for payline cycle interval
		/// </summary>
		/// <returns></returns>
		public override float GetPaylineCycleInterval()
		{
			// Depends on the active set's renderer being the mechanical one built in
			// GetPaylineRenderer.
			HydraPaylineRendererMechanical temp = GetCurrentlyActiveSet().GetPaylineRenderer() as HydraPaylineRendererMechanical;
			return temp.PaylineCycleInterval;
		}

		private HydraReelSet GetCurrentlyActiveSet()
		{
			// Returns the first active set. If none is active, it returns the last set checked,
			// and null if the list is empty. During the wheel bonus set 0 is inactive, so with one
			// set it still returns set 0.
			HydraReelSet hrs = null;
			for (int i = 0; i < pListReelSets.Size(); ++i)
			{
				hrs = GetHydraReelSet(i);
				if (hrs.GetIsActive()) break;
			}

			return hrs;
		}

		/// <summary>
		/// getter for hydrareelset at a given id
		/// </summary>
		/// <param name="iSetID"></param>
		/// <returns></returns>
		private HydraReelSet GetHydraReelSet(int iSetID)
		{
			return pListReelSets.At(iSetID);
		}


		/// <summary>
		/// return a rect to render the given reel on
		/// </summary>
		/// <param name="iReelID">The reel we want to render</param>
		/// <returns>a phantom rect</returns>
		protected PhantomRect GetRectForReel( int iReelID )
		{
			// Fallback for any id outside 0–2.
			PhantomRect rRect = new PhantomRect(0, 0, 1, 1);
			switch ( iReelID )
			{
				case 0:
					rRect = _cl_DW.GetRect((int)DragonWheelHydraBase.Reel1);
					break;
				
				case 1:
					rRect = _cl_DW.GetRect((int)DragonWheelHydraBase.Reel2);
					break;
				
				case 2:
					rRect = _cl_DW.GetRect((int)DragonWheelHydraBase.Reel3);
					break;
			}
			
			return rRect;
		}

		#endregion

		#region Render/Update




		/// <summary>
		/// RENDER BEFORE WE DRAW THE SYMBOL LAYER,<br/>
		/// FOR EXAMPLE: BG ANIMATION
		/// </summary>
		public override void RenderPreSymbolLayer()
		{
			base.RenderPreSymbolLayer();
		}

		/// <summary>
		/// UPDATE BEFORE WE DRAW THE SYMBOL LAYER,<br/>
		/// FOR EXAMPLE: BG ANIMATION
		/// </summary>
		public override void UpdatePreSymbolLayer()
		{
			base.UpdatePreSymbolLayer();
		}

		public override void RenderBonusRound()
		{
			base.RenderBonusRound();


			RenderGameLayers();


		}

		/// <summary>
		/// Renders all graphics relatively not associated with the wheel.
		/// </summary>
		protected override void RenderGameLayers()
		{
			base.RenderGameLayers();

			_pSprite_CurveLeft.Draw();
			_pSprite_CurveRight.Draw();

			for (int i = 0; i < _pSprite_ReelCovers.Length; i++)
			{
				_pSprite_ReelCovers[i].Draw();
			}

			_pSprite_PaylineOverlay.Draw();

			if (GetCurrentBonusID() == (int)BonusRoundType.DRAGON_WHEEL)
			{
				_pDWBonusWheel.DrawGraphics();
			}



		}

		protected override void UpdateGameLayers()
		{
			base.UpdateGameLayers();
			
			_pSprite_CurveLeft.Update();
			_pSprite_CurveRight.Update();
			
			for (int i = 0; i < _pSprite_ReelCovers.Length; i++)
			{
				_pSprite_ReelCovers[i].Update();
			}
			
			_pSprite_PaylineOverlay.Update();

			if (GetCurrentBonusID() == (int)BonusRoundType.DRAGON_WHEEL)
			{
				_pDWBonusWheel.UpdateGraphics();
			}
			
		}
		#endregion

		public override void HandleReelLandedEvent(int reelSetID, int reelID)
		{
			int iNumOfReels = 2; //there are activeReels-1 additional cascading steps, nad one intiial spin that we listen for

			// Example: when reel 0 lands, reel 1 is told to stop with 150. When reel 1 lands, reel
			// 2 is told to stop. Reel 2 landing sends no stop.
			int currentReel = reelID + 1;
			if (reelID < iNumOfReels)
			{
				pListReelSets.At(reelSetID).StopReel(currentReel, 150);
			}

			// Plays the landing sound for the reel that just stopped.
			if (this.ReelHasBonusSymbolInPayline(reelID))
			{
				this.pSample_BonusLandings[reelID].Play();
			}
		}

		private bool ReelHasBonusSymbolInPayline(int iReelID)
		{
			// Five fixed lines given as the position to read on each reel: three straight rows
			// over positions 2–4 and two diagonals.
			int [][] pBonusLines = new int[5][];
			pBonusLines[0] = new int[] {3, 3, 3};
			pBonusLines[1] = new int[]{2, 2, 2};
			pBonusLines[2] = new int[]{4, 4, 4};
			pBonusLines[3] = new int[]{2, 3, 4};
			pBonusLines[4] = new int[]{4, 3, 2};

			HydraSlotReel reel;
			int numBonusSymbols;

			HydraReelSet activeReel = pListReelSets.At(0);

			for (int lineId = 0; lineId < pBonusLines.Length; lineId++)
			{
				numBonusSymbols = 0;
				
				// Only the reels up to and including the one that just landed are checked.
				for (int reels = 0; reels <= iReelID; reels++)
				{
					reel = activeReel.GetReel(reels);
					HydraSymbol symbol = reel.GetReelSymbol(pBonusLines[lineId][reels]);
					
					switch (symbol.GetIndex())
					{
						case (int)DragonWheelSymbols.BONUS_1:
						case (int)DragonWheelSymbols.BONUS_2:
						case (int)DragonWheelSymbols.BONUS_3:
						case (int)DragonWheelSymbols.JACKPOT_POS_3:
						case (int)DragonWheelSymbols.JACKPOT_POS_4:
							numBonusSymbols++;
							break;
					}
				}

				// All checked reels must match. For example, when reel 1 lands, a line needs bonus
				// symbols on both reel 0 and reel 1, which gives 2, equal to 1 + 1.
				if (numBonusSymbols == iReelID + 1)
				{
					return true;
				}
			}

			return false;
		}

		private PhantomSprite CreateSpriteFromTexture( PhantomTexture pTexture )
		{
			PhantomSprite sprite = new PhantomSprite();
			sprite.CreateFromPhantomTexture( pTexture );
			return sprite;
		}

		private PhantomSprite CreateSpriteFromAEComp(AnimatingAEComposition pAEComp)
		{
			PhantomSprite sprite = new PhantomSprite();
			sprite.CreateFromAnimatingTileMap(pAEComp);
			return sprite;
		}

		#region ACCOUNTING

		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPrePayBonusRoundsToQueue(theQueue);

			int bonusTrigger = GetBonusTrigger();
			// -1 from GetBonusTrigger means no trigger.
			if (bonusTrigger != -1)
			{
				AddDragonWheelToQueue(theQueue);
			}
		}

		protected virtual void AddDragonWheelToQueue(PhantomArrayList<BonusInformation> theQueue)
		{

			BonusInformation bonusData = new BonusInformation();
			bonusData.bHideHUDItems = false;
			bonusData.bNeedsToShowPaylineInfo = true;
			bonusData.bNeedToShowTriggeredText = false;
			bonusData.eTaskType = BonusRoundTasks.BONUS;
			bonusData.iUniqueID = (int)BonusRoundType.DRAGON_WHEEL;
			// With insta-spins on, the trigger and transition delays drop to 0.
			bonusData.fTimeToShowTriggered = (bInstaSpinsEnabled) ? 0 : 1000;
			bonusData.fTimeToTransitionOutOf = (bInstaSpinsEnabled) ? 0 : 1000;
			bonusData.line.winningLineType = WinningLineTypes.BONUS;
			
			HydraSymbol symbol;
			PhantomArrayList<HydraSymbol> winningSymbols = new PhantomArrayList<HydraSymbol>();
			HydraReelSet activeReel = pListReelSets.At(0);

			// Scans the active paylines. For each one it collects the bonus symbols from the left
			// and stops at the first symbol that is not a bonus. The scan ends at the first line
			// with three. If no line reaches three, the last line scanned is the one added.
			for (int lineId = 0; lineId < activeReel.GetNumberOfActivePaylines(); lineId++)
			{
				int[] currLine = activeReel.GetPaylineShape(lineId);
				winningSymbols.Clear();
				bonusData.line.symbolsOfInterest.Clear();
				
				for (int reels = 0; reels < currLine.Length; reels++)
				{
					int currSym = currLine[reels];
					symbol = activeReel.GetHydraSymbolImage(reels, currSym);
					
					if (symbol.IsBonusSymbol())
					{
						bonusData.line.AddSymbolOfInterest(reels, currSym);
						winningSymbols.Add(symbol);
					}
					else
					{
						 break;
					}
				}
				
				if (winningSymbols.Size() == 3)
				{
					//loop ends and finds bonus
					break;

				}
			}

			// actually add our bonus
			bonusData.line.SetSymbolsInPayline(winningSymbols);
			// The count comes from whichever line the scan stopped on.
			bonusData.line.winningSymbolCount = winningSymbols.Size();
			this.pListReelSets.At(0).AddWinningLine(bonusData.line);
			AddBonusToQueue(bonusData, theQueue);
		}
		protected override void InitCheatWindow()
		{
			
			base.InitCheatWindow();
			
			this.pCheatWindow.AddCustomCheat("Trigger Dragon Wheel", this.TriggerDragonWheel, true);
			this.pCheatWindow.AddCustomCheat("Next Wheel Slice:", this.NextWheelSlice, true);
		}
		
		/// <summary>
		/// Iterates the stop of the next jackpot wheel
		/// </summary>
		/// <param name="e"></param>
		private void NextWheelSlice(ButtonEvent e)
		{
			// Steps -1 → 0 → 1 … → 22 → 0, giving 23 stops, and logs the prize for the new stop.
			iCheatStop = (iCheatStop < 22) ? (iCheatStop + 1) : 0;
			Debug.Log("Currently cheating to value: " + _pMath.GetPrizeForWheelStop(iCheatStop));
		}
		
		private void TriggerDragonWheel(ButtonEvent e)
		{
			// One forced stop per reel: 4, 5 and 3 for reels 0–2.
			int[][] newGame = new int[3][] { new int[1], new int[1], new int[1] };
			HydraReelSet hrs = pListReelSets.At(0);
			
			newGame[0][0] = 4;
			newGame[1][0] = 5;
			newGame[2][0] = 3;
			
			// Sets each reel's position directly, then also queues the same stops as a cheat.
			for (int i = 0; i < hrs.GetNumberOfReels(); i++)
			{
				hrs.GetReel(i).SetReelPosition(newGame[i][0]);
			}
			
			pListReelSets.At(0).CheatAllReels(newGame);
			pListReelSets.At(0).SetReelsToCheat();
		}
		
		public override string GetBonusPaidText(long credits)
		{
			if (GetCurrentBonusID() == (int)BonusRoundType.DRAGON_WHEEL)
			{
				// Adds "at 2x" when the wheel's multiplier is 2. The money string's third argument
				// is true when the bet per line is 100 or more.
				return "Dragon Wheel Bonus Paid" + ((_pDWBonusWheel.GetMultiplier() == 2) ? " at 2x: " : ": ") + HydraUtil.GetMoneyStringFromPennies(credits, true, (m_iBetPerLine >= 100L));
			}
			else
			{
				return base.GetBonusPaidText( credits );
			}
		}
		
		private int GetBonusTrigger()
		{
			int [][] pBonusLines = new int[5][];
			pBonusLines[0] = new int[] {3, 3, 3};
			pBonusLines[1] = new int[]{2, 2, 2};
			pBonusLines[2] = new int[]{4, 4, 4};
			pBonusLines[3] = new int[]{2, 3, 4};
			pBonusLines[4] = new int[]{4, 3, 2};

			HydraSlotReel reel;
			int numBonusSymbols;
			int winType = -1;
			
			HydraReelSet activeReel = pListReelSets.At(0);
				
				// Lines are checked in order, and the first line with three bonus-type symbols
				// decides the result.
				for (int lineId = 0; lineId < pBonusLines.Length; lineId++)
				{
					numBonusSymbols = 0;

					winType = -1;
					for (int reels = 0; reels < pBonusLines[lineId].Length; reels++)
					{
						reel = activeReel.GetReel(reels);
						int tID = reel.GetReelSymbol(pBonusLines[lineId][reels]).GetIndex();

						switch (tID)
						{
							case (int)DragonWheelSymbols.BONUS_1:
							case (int)DragonWheelSymbols.BONUS_2:
							case (int)DragonWheelSymbols.JACKPOT_POS_4:
							case (int)DragonWheelSymbols.BONUS_3:
								// winType keeps the last of these ids seen on the line.
								// JACKPOT_POS_3 adds to the count but does not change winType. For
								// example, BONUS_1, BONUS_2, JACKPOT_POS_3 returns BONUS_2.
								winType = tID;
								numBonusSymbols++;
								break;
							case (int)DragonWheelSymbols.JACKPOT_POS_3:
								numBonusSymbols++;
								break;
						}
					}

					if (numBonusSymbols == 3)
					{
						return winType;
					}
				}

			return -1;
		}
		#endregion
	}
}
