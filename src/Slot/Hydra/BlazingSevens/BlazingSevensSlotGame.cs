using System;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.BlazingSevens
{
	public class BlazingSevensSlotGame : HydraReelSlotGame
	{
		// Asset Map
		private BlazingSevensAssetMap _assetMap_Blazing = null;
		private CoordLoader _cl_Blazing = null;

		// Math Model
		private BlazingSevensMathModel _BSMath = null;

		// Music
		private PhantomSample _pSample_CurrentNorvaTix = null;
		private RandomWithoutRepeat rwor_CurrentNorvaTixIndex = null;

		// Symbols
		private HydraSymbol[] _pSymbols_Main;

		// Sprites
		private PhantomSprite[] _pSprites_ReelPlateCovers;
		private PhantomSprite[] _pSprite_ReelCurves;
		private PhantomSprite[] _pSprites_Payline;


		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();

			_assetMap_Blazing = new BlazingSevensAssetMap(atlas);
			assetMapManager.Add(_assetMap_Blazing);
		}


		protected override void InitCheatWindow()
		{
			base.InitCheatWindow();
		}


		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();
			m_iBetPerLine = 1L;
			// Picks a spin tune index from 0 to 3 without repeating the previous one;
			// pSamples_NorvaTix must hold enough entries for every index it can return.
			rwor_CurrentNorvaTixIndex = new RandomWithoutRepeat(0, 3);
		}


		protected override void InitCoords()
		{
			// _cl_Blazing must be set before base.InitCoords, because the base call leads on to
			// InitBaseGameCoords, which reads it.
			_cl_Blazing = _assetMap_Blazing.cl_pCoords;
			base.InitCoords();
		}


		//The first coordinate in the coordinate file point to the position of the reel plate.
		protected override void InitBaseGameCoords()
		{
			base.InitBaseGameCoords();
			// Coordinate 0 of this game's file replaces the base reel plate position.
			pList_HydraBaseCoords.ReplaceAt(0, _cl_Blazing.GetRect(0));
		}


		public override void InitPaycharts()
		{
			base.InitPaycharts();
			
			//Standard implemetation of a paychart page
			m_pPaychartObject.AddPaychartPage(_assetMap_Blazing.pTexture_ReelPlate);
			m_pPaychartObject.AddElementTexture(_assetMap_Blazing.pTexture_HelpScreen,
				_cl_Blazing.GetRect(13), 0, false, 2);


			//Override the paychart open sound to something different.
			m_pPaychartObject.SetPaychartOpenSound(assetMap_HydraBase.pSample_ButtonClick);
		}


		public override void HandleReturnToGamePaychart(SlotEvent e)
		{
			PhantomSample pSample = new PhantomSample();
			// This replaces the new instance at once; the shared click sample is what actually
			// plays, and its volume is set on that shared sample.
			pSample = assetMap_HydraBase.pSample_ButtonClick;
			pSample.SetVolume(100f);
			pSample.Play();
		}

	
		public override void InitMathModel()
		{
			base.InitMathModel();
			mathModel = new BlazingSevensMathModel();
			mathModel.SetMathLoader(_assetMap_Blazing.ml_pMath);
			mathModel.InitMathVars();

			//Allows access to the Math Model from the Game Frame.
			_BSMath = mathModel as BlazingSevensMathModel;
		}


		protected override void InitSymbolLists()
		{
			int i = 0;
			float fSymbolW = _cl_Blazing.GetRect(4).w; 	//Since all coords are the same size, this doesn't matter
			float fSymbolH = _cl_Blazing.GetRect(4).h; 	//Easier to grab this info from anywhere than hard coding.

			HydraSymbol pSymbol = null;


			//Main Symbol Table (No wilds)
			_pSymbols_Main = new HydraSymbol[6];
			for (i = 0; i < 6; i++)
			{
				pSymbol= new HydraSymbol(i, _assetMap_Blazing.pAnimTileMap_Main[i], fSymbolW, fSymbolH);
				pSymbol.SetRenderBehavior(true, true);
				pSymbol.SetWildBehavior(false, false);
				pSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays(i));

				//Bar pay logic
				if      (i == 4) 
				{
					pSymbol.AddAnyPaySymbol(3);
					pSymbol.AddAnyPaySymbol(2);
					pSymbol.SetAnySymbolPay(_BSMath.GetBarMixedPay());
				}
				else if (i == 3)
				{
					pSymbol.AddAnyPaySymbol(4);
					pSymbol.AddAnyPaySymbol(2);
					pSymbol.SetAnySymbolPay(_BSMath.GetBarMixedPay());
				}
				else if (i == 2)
				{
					pSymbol.AddAnyPaySymbol(4);
					pSymbol.AddAnyPaySymbol(3);
					pSymbol.SetAnySymbolPay(_BSMath.GetBarMixedPay());
				}
				//7's logic
				else if (i == 1)
				{
					pSymbol.AddAnyPaySymbol(0);
					pSymbol.SetAnySymbolPay(_BSMath.GetSevensMixedPay());
				}
				else if (i == 0)
				{
					pSymbol.AddAnyPaySymbol(1);
					pSymbol.SetAnySymbolPay(_BSMath.GetSevensMixedPay());
				}

				_pSymbols_Main[i] = pSymbol;
			}
		}


		public override void InitPaylineRenderer()
		{
			pPaylineConfiguration = new BlazingSevensPaylineConfig();
			// The payline count follows the config's shapes, and all lines are always bet.
			m_iNumberOfPaylines   = pPaylineConfiguration.GetPaylineShapes().Length;
			m_iPaylinesBetCount   = m_iNumberOfPaylines;
		}


		protected override void InitReelSets()
		{
			// Only reel set 0 is built; reelProbs must hold at least three entries, one per reel,
			// for the loop in InitReelSet.
			int[][] reelProbs = _BSMath.GetReelProbsForSet(0);
			InitReelSet(0, m_iBetPerLine, _pSymbols_Main, pPaylineConfiguration.GetPaylineShapes(),
					pPaylineConfiguration.GetPaylineColors(), reelProbs);
		}


		protected override void InitReelSet(int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines,
			PhantomColor[] paylineColors, int[][] reelProbs)
		{
			base.InitReelSet(reelSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);
			HydraReelSet pReelSet = new HydraReelSet();
			pReelSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
			pReelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);

			pReelSet.SetReelSetID(reelSetID);
			pReelSet.AttachPaylineShapes(paylines);
			pReelSet.AttachPaylineColors(paylineColors);
			pReelSet.SetBetPerLine(betPerLine);
			pReelSet.SetPaylinesBetCount(m_iPaylinesBetCount);

			HydraSlotReelMechanical pReel;
			int i = 0;

			HydraPaylineRenderer pPaylineRenderer = new HydraPaylineRenderer(null, null);
			pReelSet.AttachPaylineRenderer(pPaylineRenderer);


			InitMechSlotGameAdvancedSettings settings = new InitMechSlotGameAdvancedSettings(symbols[0].GetSymbolHeight(),
				_assetMap_Blazing.ae_MechOverlays, _assetMap_Blazing.pList_SeamOptions, true, -1f);

			// The reel count is fixed at three here and must match GetClipRectForReel and the
			// length of reelProbs.
			for (i = 0; i < 3; i++)
			{ 
				//Set the clipping rect and reel strip overlay for each individual reel.
				pReel = new HydraSlotReelMechanical(i, symbols, reelProbs[i], 5, GetClipRectForReel(i));
				
				// Each reel takes its own overlay by reel index, so the settings must yield at
				// least three overlays.
				pReel.SetReelStripOverlays(settings.ReturnAlteredMechanicalOverlays()[i], 1);

				//Set the offset buffer
				pReel.RandYOffsetForReel = settings.GetReelOffsetAmount(i);

				pReel.SetDoesReelWindUpBeforeSpinning(false);
				pReel.SetStandardNorvaTixSpeed(0.0052f);
				// Bounce offsets are written as values over 7.2 to scale them to the units the
				// reel works in.
				pReel.SetBounceHeight(0.25f / 7.2f, -0.08f / 7.2f, 0.07f / 7.2f);
				pReel.fBouncePixelsPerSecond = 0.0002f;
				pReel.SetUseDirectSymbolSizeOption(true);
				pReel.SetReelStopSound(_assetMap_Blazing.pSample_ReelStop);

				//Add the reel to the reel set
				pReelSet.Add(pReel);
			}

			pReelSet.SetIsActive(true);
			pReelSet.SetIsVisible(true);
			pReelSet.SetDoBroadcastLineInfo(true);
			pReelSet.Init();
			pListReelSets.Add(pReelSet);
		}



		public override void InitPhantomTextures()
		{
			base.InitPhantomTextures();
			reelPlateDrawable = _assetMap_Blazing.pTexture_ReelPlate;
		}



		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();

			//Reel Plate Covers
			_pSprites_ReelPlateCovers    = new PhantomSprite[3];
			// Coordinate indices 5 to 13 in the coordinate file are laid out per sprite: covers 7
			// to 9, curves 5 and 6, payline pieces 10 to 12, help screen 13.
			_pSprites_ReelPlateCovers[0] = CreatePhantomTexture(_assetMap_Blazing.pTexture_CenterReelCover, 9, 1f);
			_pSprites_ReelPlateCovers[1] = CreatePhantomTexture(_assetMap_Blazing.pTexture_CenterReelCover, 8, 1f);
			_pSprites_ReelPlateCovers[2] = CreatePhantomTexture(_assetMap_Blazing.pTexture_CenterReelCover, 7, 1f);
			// The right cover and right curve reuse the left texture, mirrored.
			_pSprites_ReelPlateCovers[2].SetHorizontalFlip(true);
			
			//Reel Curves
			_pSprite_ReelCurves    = new PhantomSprite[2];
			_pSprite_ReelCurves[0] = CreatePhantomTexture(_assetMap_Blazing.pTexture_ReelCurve, 6, 1f);
			_pSprite_ReelCurves[1] = CreatePhantomTexture(_assetMap_Blazing.pTexture_ReelCurve, 5, 1f);
			_pSprite_ReelCurves[1].SetHorizontalFlip(true);

			//Payline Pointers
			_pSprites_Payline    = new PhantomSprite[4];
			_pSprites_Payline[1] = CreatePhantomTexture(_assetMap_Blazing.pTexture_Payline, 10, 1f);
			_pSprites_Payline[2] = CreatePhantomTexture(_assetMap_Blazing.pTexture_PaylinePointerLeft, 11, 1f);
			_pSprites_Payline[3] = CreatePhantomTexture(_assetMap_Blazing.pTexture_PaylinePointerRight, 12, 1f);
			_pSprites_Payline[3].SetHorizontalFlip(true);
		}


		//Creates common phantom textures
		private PhantomSprite CreatePhantomTexture(PhantomTexture pTexture, int pCoord, float pFade)
		{
			PhantomSprite pPt = new PhantomSprite();
			pPt.CreateFromPhantomTexture(pTexture);
			pPt.SetMidPosition(_cl_Blazing.GetRect(pCoord).Center());
			pPt.SetFadeLevel(pFade);
			return pPt;
		}


		public override void InitCelebrations()
		{
			base.InitCelebrations();

			//Define the base win amounts
			int[] iWinAmounts = new int[]{0,9,17,25,33,41,65,97,129,161,201,241,281,520,800,1250,1500,10000000};

			//Count up durations for the paylines.
			float[] fCountups = new float[]{0, 450, 900, 1200, 1500, 2400, 2800, 3500, 3700, 
				5400, 6800, 9800, 15500, 22250, 28000, 34000, 39500, 48000};

			//Presentation Sounds
			PhantomSample[] pCountUpSample  = new PhantomSample[1];
            pCountUpSample[0] = _assetMap_Blazing.pSample_Credit;
			PhantomSample[] pCountEndSample = new PhantomSample[1];
            pCountEndSample[0] = _assetMap_Blazing.pSample_CreditEnd;

			//Declares the game specific instance of the class and define the base win amounts and the count up durations
			pSlotCelebrationManager = new BlazingSevensCelebrations(m_bShowAsCash);
			pSlotCelebrationManager.SetWinAmountsAndCountupDurations(iWinAmounts, fCountups);
			pSlotCelebrationManager.InitBaseSamples(pCountUpSample, pCountEndSample);

			//Specific to BS as it includes a jackpot sound and an alarm for when the 
			//jackpot countup pops and is about to roll.
			(pSlotCelebrationManager as BlazingSevensCelebrations).SetJackpotSound(_assetMap_Blazing.pSample_Jackpot);
			(pSlotCelebrationManager as BlazingSevensCelebrations).SetAlarmSound(_assetMap_Blazing.pSample_ProgessiveAlarm_5Sec);
		}


		//When there are more then one paylines over symbol backgrounds and symbol overlays, render them in this order
		public override void RenderSymbolOverlayLayer()
		{
			int i = 0;
			
			//Render the symbols and any glows, animations, etc.
			base.RenderSymbolOverlayLayer();

			//Lets render the reel curves first
			for (i = 0; i < _pSprite_ReelCurves.Length; i++)
			{
				_pSprite_ReelCurves[i].Draw();
			}

			//Render the center reel covers over the curves
			for (i = 0; i < _pSprites_ReelPlateCovers.Length; i++)
			{
				_pSprites_ReelPlateCovers[i].Draw();
			}
		}


		//The payline itself is also overlapping on a different layer.
		public override void RenderPaylineLayer()
		{
			base.RenderPaylineLayer();
			int i = 0;

			//Index 0 is unused in this slot game and kept for compatibility with other titles.
			for (i = 0; i < _pSprites_Payline.Length; i++)
			{
				if (_pSprites_Payline[i] != null) { _pSprites_Payline[i].Draw(); }
			}
			
		}




		//This banner is on top of everything else within the Symbol Overlay Layer.
		//Any sprites drawn here will be over any animations overlayed on top of Symbols
		//but not over any effects, plane, or typography.
		public override void UpdateSymbolOverlayLayer()
		{
			int i = 0;
			
			base.UpdateSymbolOverlayLayer();

			for (i = 0; i < _pSprites_ReelPlateCovers.Length; i++)
			{
				_pSprites_ReelPlateCovers[i].Update();
				// This loop runs three times over a four-slot array, so it visits payline indices
				// 0 to 2; index 0 is null and is skipped, and index 3 is updated separately below.
				if (_pSprites_Payline[i] != null) { _pSprites_Payline[i].Update(); }
			}


			for (i = 0; i < _pSprite_ReelCurves.Length; i++)
			{
				_pSprite_ReelCurves[i].Update();
			}
			//Right side payline pointer, not reached by the loop above.
			_pSprites_Payline[3].Update();
		}



		//The below will accomplish a forced delay on the first two reels
		//as each of them lands.
		public override void HandleReelLandedEvent(int reelSetID, int reelID)
		{
			const int NUM_REELS_FORCED_WAIT = 2; //Total number of reels to be slow to land

			//Calculate the stop time of the next reel id as the current reel id is about to stop.
			int nextReelID = reelID + 1;

			//As each reel lands, if we still have reels to land that need to be delayed, delay the next one.
			if (reelID < NUM_REELS_FORCED_WAIT) { pListReelSets.At(reelSetID).StopReel(nextReelID, 150f); }
		}

		//In this example we are playing a selected random sound during reel spin.
		public override void StartStoryboardMusic(float fFadeInTime)
		{
			int nextIndex = rwor_CurrentNorvaTixIndex.GetNextIndex();
			_pSample_CurrentNorvaTix = _assetMap_Blazing.pSamples_NorvaTix[nextIndex];
			_pSample_CurrentNorvaTix.Play();
			
			// The intro fade time is fixed here and does not use fFadeInTime.
			FadeOutIntro(500f);
		}


		//If the previously randomly selected music is playing, Stop it.
		public override void StopStoryboardMusic(float fFadeOutTime)
		{
			// Assumes StartStoryboardMusic has run first; before that, _pSample_CurrentNorvaTix is
			// null.
			if (_pSample_CurrentNorvaTix.IsPlaying()) { _pSample_CurrentNorvaTix.Stop(); }
		}


		public override string GetSlotName()
		{
			return "Blazing Sevens"; 
		}


		private PhantomRect GetClipRectForReel(int iReelID)
		{
			switch (iReelID)
			{
				case 0 : return _cl_Blazing.GetRect(1); 
				case 1 : return _cl_Blazing.GetRect(2);
				case 2 : return _cl_Blazing.GetRect(3);
			}

			// Fallback rect for any reel ID other than 0 to 2.
			return new PhantomRect(0, 0, 1, 1);
		}


		public override PhantomSample GetIntroMusic()
		{ return _assetMap_Blazing.pSample_Intro; }
	}
}
