
namespace RENNOTIA.Foundation.Slot.Hydra.SpeedSpins.PrideAndPrey
{
	// A nine-line speed spins game with two reel sets, a jackpot reel,
	// wild reel flames and expanded symbol features.

	public class PrideAndPreySlotGame : HydraSpeedSpinsSlotGame
	{
		/**********************************************
		 *
		 * Properties
		 *
		 **********************************************/

		protected PrideAndPreyAssetMap				assetMap_PrideAndPrey;
		protected PrideAndPreyMathClass			PnP_MathClass;

		public		HydraSymbol[]	pSymbols_Main					=	new HydraSymbol[12];
		protected	PhantomSprite[]	pSprite_WildFireTop				=	new PhantomSprite[10];
		protected	PhantomSprite[]	pSprite_WildFireBottom			=	new PhantomSprite[10];
		protected	DecoratedHydraSymbol[]	pSymbols_JackpotReel			=	new DecoratedHydraSymbol[6];

		// List of all reel effects sprites to match the landing of bonus symbols
		protected	PhantomArrayList<PhantomSprite>	pList_InactiveLanding			=	new PhantomArrayList<PhantomSprite>();
		protected	PhantomArrayList<PhantomSprite>	pList_ActiveLanding				=	new PhantomArrayList<PhantomSprite>();
		protected	PhantomArrayList<PhantomSprite>	pList_WildLanding				=	new PhantomArrayList<PhantomSprite>();

		protected	PhantomSprite					pSprite_JackpotIntro			=	new PhantomSprite();	// Subtitles that appear when jackpot hit comes
		protected	PhantomSprite					pSprite_JackpotAward			=	new PhantomSprite();	// Shows the jackpot prize won

		// How many bonus symbols have landed on this reel set so far?
		protected	int								iBonusSymbolsLandedCount;


		/**********************************************
		 *
		 * Major Functions
		 *
		 **********************************************/

		public PrideAndPreySlotGame() : base()
		{

		}

		public override string GetSlotName ()
		{
			return "Pride and Prey";
		}

		public override void AddSlotEventListeners()
		{
			// Call the RSG to add listeners
			base.AddSlotEventListeners();

			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FINISHED_PAYOUT, 	new SlotEventDispatcher.EventHandler(HandleFinishPayouts));
		}

		public override void RemoveSlotEventListeners()
		{
			// Call the RSG to remove listeners
			base.RemoveSlotEventListeners();

			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FINISHED_PAYOUT, 	new SlotEventDispatcher.EventHandler(HandleFinishPayouts));
		}


		protected override void InitializeAssetMaps()
		{
			// Load asset maps from the atlas
			base.InitializeAssetMaps();

			assetMap_PrideAndPrey = new PrideAndPreyAssetMap(atlas);
			assetMapManager.Add(assetMap_PrideAndPrey);
		}

		public override void InitPhantomTextures()
		{
			// All done already in the RSG
			base.InitPhantomTextures();

			// Mapping the textures
			reelPlateDrawable		=	assetMap_PrideAndPrey.pTexture_ReelPlate;
			freeSpinReelPlateDrawable	=	assetMap_PrideAndPrey.pTexture_FSReelPlate;
		}

		// Initialize all the animating sprites that show up over the reel game area
		public override void InitPhantomSprites()
		{
			// Call the RSG function
			base.InitPhantomSprites();

			// Initial WildReelFire sprites
			for(int i = 0; i < 10; i++)
			{
				pSprite_WildFireTop[i]						=	new PhantomSprite();
				pSprite_WildFireTop[i].CreateFromAnimatingTileMap(assetMap_SpeedSpins.pAnim_WildFlameAnim);
				pSprite_WildFireTop[i].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
				pSprite_WildFireTop[i].SetFadeLevel(0.0f);
				pSprite_WildFireBottom[i]					=	new PhantomSprite();
				pSprite_WildFireBottom[i].CreateFromAnimatingTileMap(assetMap_SpeedSpins.pAnim_WildFlameAnim);
				pSprite_WildFireBottom[i].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
				pSprite_WildFireBottom[i].SetVerticalFlip(true);
				pSprite_WildFireBottom[i].SetFadeLevel(0.0f);
			}

			InitJackpotSprites();
		}

		public override void InitPaycharts()
		{
			int	i					=	0;

			m_pPaychartObject		=	new HydraPaychart();

			m_pPaychartObject.SetPayglassDrawRect(GetReelPlateDrawRect());

			// Prev button
			m_pPaychartObject.ActivateNavigationButton(0,
				assetMap_SpeedSpins.pTextures_PreviousButton,
				assetMap_SpeedSpins.cl_SpeedSpinsCoords.GetRect(121),
				assetMap_SpeedSpins.cl_SpeedSpinsCoords.GetRect(121).Center(),
				assetMap_SpeedSpins.pSamples_PaychartButtons);

			// Return to game button
			m_pPaychartObject.ActivateNavigationButton(1,
				assetMap_SpeedSpins.pTextures_ReturnToGameButton,
				assetMap_SpeedSpins.cl_SpeedSpinsCoords.GetRect(122),
				assetMap_SpeedSpins.cl_SpeedSpinsCoords.GetRect(122).Center(),
				assetMap_SpeedSpins.pSamples_PaychartButtons);

			// Next page
			m_pPaychartObject.ActivateNavigationButton(2,
				assetMap_SpeedSpins.pTextures_NextButton,
				assetMap_SpeedSpins.cl_SpeedSpinsCoords.GetRect(120),
				assetMap_SpeedSpins.cl_SpeedSpinsCoords.GetRect(120).Center(),
				assetMap_SpeedSpins.pSamples_PaychartButtons);

			i	=	0;
			for(; i < assetMap_PrideAndPrey.pTextures_HelpPage.Length; i++)
			{
				m_pPaychartObject.AddPaychartPage(assetMap_PrideAndPrey.pTextures_HelpPage[i]);
			}
		}

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			m_iNumberOfPaylines		=	9;

			// Every line of the nine is bet by default.
			m_iPaylinesBetCount		=	m_iNumberOfPaylines;	// default amount of bet, after spin begins (0 between regular spins)

			m_iBetPerLine			=	HydraReelSlotGame.CONFIG_defaultBetPerLine;
		}

		public override void InitMathModel()
		{
			base.InitMathModel();
			mathModel				=		new PrideAndPreyMathClass();
			mathModel.SetMathLoader(assetMap_PrideAndPrey.mathLoader_PnP);
			mathModel.InitMathVars();
			PnP_MathClass			=		mathModel as PrideAndPreyMathClass;
		}

		public override void InitCelebrations()
		{
			base.InitCelebrations();
			pSlotCelebrationManager.InitFreeSpinSamples(assetMap_PrideAndPrey.pSample_FSMusicLoop, null, null);
		}

		public override PhantomSample GetStoryboardMusicSample()
		{
			return null;
		}


		// Initializes all the symbols that may appear on the reels
		protected override void InitSymbolLists()
		{
			int					i						=		0;

			//Symbols
			i	=	0;
			for(; i < 12; i++)
			{

				HydraSymbol	pNewSymbol		=	new HydraSymbol(
					i,									// symbol index
					assetMap_PrideAndPrey.pAnims_Main[i],	// animation
					assetMap_SpeedSpins.cl_SpeedSpinsCoords.GetNewRect(15).w,
					(assetMap_SpeedSpins.cl_SpeedSpinsCoords.GetNewRect(15).h / 3f));	// width, height

				pNewSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays(i));
				pNewSymbol.SetSymbolRank(iSymbolRank[i]);

				pSymbols_Main[i]		=		pNewSymbol;
			}

			// Symbol 0 is the wild and 11 is the bonus; GetWildSymbolIndex and GetBonusSymbolIndex
			// must keep returning these indices.
			pSymbols_Main[0].SetWildBehavior(true, true);

			pSymbols_Main[11].SetIsBonusSymbol(true);

			// Symbols 1 to 3 pay as a group via any-symbol pay; 4 to 6 use their own pay list
			// below.
			int[]	anyPay				=		{0, 0, 10};
			pSymbols_Main[1].SetAnySymbolPay(anyPay);
			pSymbols_Main[2].SetAnySymbolPay(anyPay);
			pSymbols_Main[3].SetAnySymbolPay(anyPay);

			pSymbols_Main[1].AddAnyPaySymbol(2);
			pSymbols_Main[1].AddAnyPaySymbol(3);
			pSymbols_Main[2].AddAnyPaySymbol(1);
			pSymbols_Main[2].AddAnyPaySymbol(3);
			pSymbols_Main[3].AddAnyPaySymbol(1);
			pSymbols_Main[3].AddAnyPaySymbol(2);

			anyPay				=		new[]{0, 0, 5};
			pSymbols_Main[4].SetAnySymbolPay(anyPay);
			pSymbols_Main[5].SetAnySymbolPay(anyPay);
			pSymbols_Main[6].SetAnySymbolPay(anyPay);

			pSymbols_Main[4].AddAnyPaySymbol(5);
			pSymbols_Main[4].AddAnyPaySymbol(6);
			pSymbols_Main[5].AddAnyPaySymbol(4);
			pSymbols_Main[5].AddAnyPaySymbol(6);
			pSymbols_Main[6].AddAnyPaySymbol(4);
			pSymbols_Main[6].AddAnyPaySymbol(5);

			//JackpotSymbols
			InitJackpotReelSymbols();
		}


		// Function for bonus triggered on reels
		protected override HydraSymbol GetBonusSymbol()
		{
			return pSymbols_Main[11];
		} //end GetBonusSymbol


		// Sets up all jackpot reel symbols
		private void InitJackpotReelSymbols()
		{
			int					i					=	0;

			// For every jackpot reel symbol
			for(; i < 6; i++)
			{
				float			symbolWidth			=	assetMap_SpeedSpins.cl_SpeedSpinsCoords.GetNewRect(15).w;
				// Index 4 is the jackpot symbol and index 5 is hidden; the rest are credit
				// symbols.
				AnimatingTileMap	symAnim				=	((i == 4) ? assetMap_SpeedSpins.pAnim_JackpotSymbol : assetMap_SpeedSpins.pAnim_EmptyCreditSymbol);
				DecoratedHydraSymbol	jackpotImage		=	new DecoratedHydraSymbol(
					assetMap_SpeedSpins.pFont_10thReelCredits,						// font
					new PhantomRect(-symbolWidth / 2f, 0, symbolWidth, 0),		// rect
					null,
					new PhantomRect(0, 0, 0, 0),			// Offset
					i,										// index
					symAnim,								// anim
					symbolWidth,
					(assetMap_SpeedSpins.cl_SpeedSpinsCoords.GetNewRect(15).h / 3f));

				if(i == 5)
				{
					jackpotImage.SetVisibility(false);
				}
				else if(i != 4)
				{
					// Credit pays are stored in the math model after the 12 main symbols, so
					// credit symbol i reads pay index i + 12.
					jackpotImage.SetSymbolPay(mathModel.GetHydraSymbolPays(i + 12));
					// The shown text is pay times bet per line; a bet of 100 or more is passed as
					// true, which toggles the money format.
					jackpotImage.SetText(PrideAndPreyUtil.MoneyStringFromPennies(
						jackpotImage.GetSymbolPay(1) * m_iBetPerLine,
						m_iBetPerLine >= 100,
						false,
						1,
						m_iBetPerLine));
				}
				else
				{
					// The jackpot symbol carries the current progressive prize as its only pay
					// entry; it is refreshed each spin in ResetSpinBasedVariables.
					jackpotImage.SetSymbolPay(new[]{((PrideAndPreyMathClass)mathModel).GetProgressivePrize()});
				}
				pSymbols_JackpotReel[i]		=		jackpotImage;
			}
		}

		protected override void SetBetPerLineOnJackpotReel()
		{
			base.SetBetPerLineOnJackpotReel();

			// Fill in the tops of all the inactive jackpot reels
			for(int i = 0; i < 6; i++)
			{
				if(i != 4 && i != 5)
				{
					pSymbols_JackpotReel[i].SetText(PrideAndPreyUtil.MoneyStringFromPennies(
						pSymbols_JackpotReel[i].GetSymbolPay(1) * m_iBetPerLine,
						m_iBetPerLine >= 100,
						false,
						1,
						m_iBetPerLine));
				}
			}

			// Go through the whole jackpot reel
			for(int i = 0; i < GetAppropriateMasterReelSet().GetReel(9).GetNumberOfVisibleRows() + 2; i++)
			{
				// If this jackpot wheel is a credits wheel
				DecoratedHydraSymbol	symbol	=	(DecoratedHydraSymbol)GetAppropriateMasterReelSet().GetHydraSymbolImage(9, i);

				// Symbol 4 shows the progressive prize and 5 is hidden, so neither gets a credit
				// amount.
				if(symbol.GetIndex() != 4 && symbol.GetIndex() != 5)
				{
					// Fill in the payout in pennies, or dollars
					symbol.SetText(PrideAndPreyUtil.MoneyStringFromPennies(
						symbol.GetSymbolPay(1) * m_iBetPerLine,
						m_iBetPerLine >= 100,
						false,
						1,
						m_iBetPerLine));
				}
			}
		}

		// Determine the amount of money a free spins feature is worth
		protected override long GetBonusTriggeredPay()
		{
			// Scatter pay scales with the total bet, not bet per line. Example: if GetScatterPay
			// returns 5 for the bonus count and the total bet is 90, the feature pays 450.
			return ((PrideAndPreyMathClass)mathModel).GetScatterPay(GetAppropriateMasterReelSet().GetTotalNumberOfSymbolsOnReels(GetBonusSymbol().GetIndex(), false)) * GetTotalBetAmount(false);
		}

		public override PhantomSample GetIntroMusic()
		{
			return assetMap_PrideAndPrey.pSample_Intro;
		}


		// Initializes a jackpot reel for this game
		protected override HydraSlotReel GetJackpotReel(int reelSetID, int[][] reelProbs)
		{
			// The jackpot reel is built from the six jackpot symbols and reel probability row 9,
			// with three visible rows like the main reels.
			HydraSlotReel fakeJackpot		=	new HydraSlotReel(			// 10th Reel
				9,								// index
				pSymbols_JackpotReel,			// symbols
				reelProbs[9],					// probabilities for rols
				3,								// number of visible rows
				GetRectForReel(reelSetID, 9),	// draw rect
				true);							// full visibility window

			fakeJackpot.SetClipRectTiedToGlobalScale(false);
			return fakeJackpot;
		}


		// Plays the jackpot intro and award animations when the jackpot symbol lands
		protected override void InitJackpotLandingBonus()
		{
			base.InitJackpotLandingBonus();

			// Set up the jackpot
			float	fDelay		=	PhantomUtil.PhantomGetTimeMS();

			// Do not play the sound if we're being instant bang bang
			if(!bInstaSpinsEnabled)
			{
				assetMap_PrideAndPrey.pSample_LastReelAnticipation.Stop();
				assetMap_PrideAndPrey.pSample_JackpotHit.Play();
			}

			// The anticipation sample is queued on the timer even during insta spins, stopping 750
			// ms after it starts.
			pSprite_Timer.QueuePlaySound(fDelay, assetMap_PrideAndPrey.pSample_JackpotAnticipation);
			pSprite_Timer.QueueStopSound(fDelay + 750, assetMap_PrideAndPrey.pSample_JackpotAnticipation);

			int				iJackpotLevel		=	GetCurrentJackpotLevel();
			// Row 2 of reel 9 is the middle visible row, where the intro and award sprites are
			// centred.
			PhantomPoint	p			=	GetAppropriateMasterReelSet().GetSymbolMidPosition(9, 2);

			pSprite_JackpotIntro.SetMidPosition(p);
			pSprite_JackpotAward.SetMidPosition(p);

			// Set up sprites only if we're not being instant bang bang
			if(!bInstaSpinsEnabled)
			{
				pSprite_JackpotAward.QueueChangeAnimatingTilemap(fDelay, assetMap_SpeedSpins.pAnim_JackpotAwards[iJackpotLevel]);
				pSprite_JackpotIntro.QueueFade(fDelay, 0, 1, 1);
				pSprite_JackpotIntro.QueueStartAnimation(fDelay);
				// The award fades in only once the intro animation has run its full length, so the
				// two never overlap.
				fDelay		+=	pSprite_JackpotIntro.GetAnimatingTileMap().GetAnimationDuration();
				pSprite_JackpotIntro.QueueFade(fDelay, 1, 0, 1);
				pSprite_JackpotAward.QueueFade(fDelay, 0, 1, 1);
				pSprite_JackpotAward.QueueStartAnimation(fDelay);
				pSprite_JackpotAward.QueuePlaySound(fDelay, assetMap_PrideAndPrey.pSample_TFTenthReelProgressive);
				fDelay		+=	assetMap_SpeedSpins.pAnim_JackpotAwards[iJackpotLevel].GetAnimationDuration();

				// Levels other than 0 hold the award on screen for an extra second before it
				// fades.
				if(iJackpotLevel != 0)
				{
					fDelay			+=	1000;
				}


				pSprite_JackpotAward.QueueStopAnimation(fDelay);
				pSprite_JackpotAward.QueueFade(fDelay, 1f, 0f, 1f);
			}
		}

		protected int		GetCurrentJackpotLevel()
		{
			// The jackpot level is found by matching the pay on jackpot symbol 4 against the three
			// prize values. The -1 return would index pAnim_JackpotAwards out of range in
			// InitJackpotLandingBonus.
			int	pay		=	pSymbols_JackpotReel[4].GetSymbolPay(1);

			for(int i = 0; i < 3; i++)
			{
				if(pay == ((HydraSpeedSpinsMathModel)mathModel).GetJackpotPrizeValue(i))
				{
					return i;
				}
			}

			return -1;	//should never get here
		}

		protected override void UpdateJackpotLandingBonus()
		{
			// Payouts are checked only once every queued award action has finished, so the jackpot
			// display is never cut short.
			if(pSprite_JackpotAward.ActionsComplete())
			{
				CheckPayoutStatus();
			}
		}

		protected void InitJackpotSprites()
		{
			pSprite_JackpotIntro.CreateFromAnimatingTileMap(assetMap_SpeedSpins.pAnim_JackpotIntro);
			pSprite_JackpotIntro.SetFadeLevel(0f);
			pSprite_JackpotAward.CreateFromAnimatingTileMap(assetMap_SpeedSpins.pAnim_JackpotAwards[2]);
			pSprite_JackpotAward.SetFadeLevel(0f);
		}

		// Calls the update and draw methods for the jackpot-related sprites
		protected void RenderJackpotSprites()
		{
			pSprite_JackpotAward.Update();
			pSprite_JackpotIntro.Update();

			pSprite_JackpotAward.Draw();
			pSprite_JackpotIntro.Draw();
		}

		public override void RenderBonusRound()
		{
			base.RenderBonusRound();
			RenderJackpotSprites();
		}


		// Makes the two ReelSets that this game uses
		protected override void InitReelSets()
		{
			// Regular reel sets
			base.InitReelSets();

			PaylineConfiguration pConfig = new PaylineConfiguration_9_SpeedSpins();

			// Reel stuff
			InitReelSet(0, m_iBetPerLine, pSymbols_Main, pConfig.GetPaylineShapes(), pConfig.GetPaylineColors(), PnP_MathClass.GetReelProbsForSet(0));
			InitReelSet(1, m_iBetPerLine, pSymbols_Main, pConfig.GetPaylineShapes(), pConfig.GetPaylineColors(), PnP_MathClass.GetReelProbsForSet(1));

			((HydraSpeedSpinsReelSet)pListReelSets.At(0)).SetJackpotAnticipationSample(assetMap_PrideAndPrey.pSample_LastReelAnticipation);
			((HydraSpeedSpinsReelSet)pListReelSets.At(1)).SetJackpotAnticipationSample(assetMap_PrideAndPrey.pSample_LastReelAnticipation);

			// Set up picture pays for every symbol
			CreateSingleSymbolPicturePay(1);
			CreateSingleSymbolPicturePay(2);
			CreateSingleSymbolPicturePay(3);
			CreateSingleSymbolPicturePay(4);
			CreateSingleSymbolPicturePay(5);
			CreateSingleSymbolPicturePay(6);
			CreateSingleSymbolPicturePay(7);
			CreateSingleSymbolPicturePay(8);
			CreateSingleSymbolPicturePay(9);
			CreateSingleSymbolPicturePay(10);

			// Mixed picture pay for symbols 1 to 3
			PhantomArrayList<int>	picList				=	new PhantomArrayList<int>();
			picList.Add(0);	// Wild
			picList.Add(1);
			picList.Add(2);
			picList.Add(3);
			// Wild plus any of symbols 1 to 3 fills the reel with picture 12; the math model uses
			// expanded pay 10.
			HydraPicturePay	pRedAntPay			=	new HydraPicturePay(((PrideAndPreyMathClass)mathModel).GetExpandedPay(10), picList, 9, 12);
			pRedAntPay.AttachHandleGraphicsDelegate(HandleGraphicsPicturePay);
			RegisterPicturePay(pRedAntPay);

			// Mixed picture pay for symbols 4 to 6
			picList						=	new PhantomArrayList<int>();
			picList.Add(0);	// Wild
			picList.Add(4);
			picList.Add(5);
			picList.Add(6);
			HydraPicturePay	pGreenAntPay		=	new HydraPicturePay(((PrideAndPreyMathClass)mathModel).GetExpandedPay(11), picList, 9, 13);
			pGreenAntPay.AttachHandleGraphicsDelegate(HandleGraphicsPicturePay);
			RegisterPicturePay(pGreenAntPay);

			// Mixed picture pay for symbols 7 to 10
			picList						=	new PhantomArrayList<int>();
			picList.Add(0);	// Wild
			picList.Add(7);
			picList.Add(8);
			picList.Add(9);
			picList.Add(10);
			HydraPicturePay	pSnakePay			=	new HydraPicturePay(((PrideAndPreyMathClass)mathModel).GetExpandedPay(12), picList, 9, 14);
			pSnakePay.AttachHandleGraphicsDelegate(HandleGraphicsPicturePay);
			RegisterPicturePay(pSnakePay);
		}

		// Makes one of the ReelSets that this game uses
		protected override void InitReelSet(int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			HydraSpeedSpinsReelSet	reelSet;
			int						i					=	0;
			CoordLoader				cl					=	assetMap_SpeedSpins.cl_SpeedSpinsCoords;

			// Create the reel set
			reelSet			=	new PrideAndPreyReelSet();
			reelSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
			reelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
			reelSet.AttachPaylineShapes(paylines);
			reelSet.SetReelSetID(reelSetID);
			reelSet.SetBetPerLine(betPerLine);
			reelSet.SetPaylinesBetCount(m_iPaylinesBetCount);

			reelSet.SetUseConstantPaylineCycleRate(true);
			reelSet.SetCoordinateArraysForReels(assetMap_SpeedSpins.pList_ReelSetCoords);
			reelSet.SetCoordinateArraysForReelFrames(assetMap_SpeedSpins.pList_ReelFrameCoords);
			reelSet.SetFinalReelGraphics(assetMap_SpeedSpins.pTexture_FinalReelBackground);

			// Set up the slide sound effects
			reelSet.SetShiftSoundEffects(assetMap_SpeedSpins.pSamples_SlideSFX, assetMap_SpeedSpins.pSamples_SlideNotes);

			// Set up the delegates for rendering overlay type graphics underneath and on top of a symbols layer
			reelSet.AttachRenderAfterFirstSymbolsLayerDelegate(RenderAfterFirstSymbolsLayer);
			reelSet.AttachRenderAfterSecondSymbolsLayerDelegate(RenderAfterSecondSymbolsLayer);

			if(reelSetID == 0)
			{
				reelSet.AttachUnderlayTexture(assetMap_SpeedSpins.pTexture_BSReelFrame);
				reelSet.SetReelFramePosition(cl.GetRect(12).Center());
				reelSet.AttachSpeedSpinReelFrameAssets(
					assetMap_SpeedSpins.pTexture_SpeedSpinReels,
					assetMap_HydraBase.pTexture_coloredBox,
					assetMap_SpeedSpins.pTexture_SkinnyFrame,
					assetMap_SpeedSpins.pTexture_SkinnyFrameArrow,
					assetMap_SpeedSpins.cl_SpeedSpinsCoords.GetNewRect(111).Center(),
					assetMap_SpeedSpins.pTexture_SkinnyFrameBackground,
					assetMap_SpeedSpins.pFont_Meter,
					assetMap_SpeedSpins.pList_BaseMultiplierAnims,
					assetMap_SpeedSpins.pTileMap_MiniInfoText);
				reelSet.AttachTenthReelOverlay(assetMap_SpeedSpins.pTexture_Reel10Top, assetMap_SpeedSpins.pTexture_Reel10Bottom);
			}
			else
			{
				reelSet.AttachUnderlayTexture(assetMap_SpeedSpins.pTexture_FSReelFrame);
				reelSet.SetReelFramePosition(cl.GetRect(12).Center());
				reelSet.AttachSpeedSpinReelFrameAssets(
					assetMap_SpeedSpins.pTexture_BonusSpeedSpinReels,
					assetMap_HydraBase.pTexture_coloredBox,
					assetMap_SpeedSpins.pTexture_BonusSkinnyFrame,
					assetMap_SpeedSpins.pTexture_FSSkinnyFrameArrow,
					assetMap_SpeedSpins.cl_SpeedSpinsCoords.GetNewRect(111).Center(),
					assetMap_SpeedSpins.pTexture_SkinnyFrameBackground,
					assetMap_SpeedSpins.pFont_Meter,
					assetMap_SpeedSpins.pList_FSMultiplierAnims,
					assetMap_SpeedSpins.pTileMap_MiniInfoText);
				reelSet.AttachTenthReelOverlay(assetMap_SpeedSpins.pTexture_Reel10Top, assetMap_SpeedSpins.pTexture_Reel10Bottom);
			}

			// Data for reel effects
			PhantomPoint	center		=	cl.GetRect(25).Center();
			PhantomPoint	refPoint	=	cl.GetRect(26).Center();
			PhantomPoint	inactive	=	new PhantomPoint(
				refPoint.x - center.x,
				refPoint.y - center.y);
			refPoint	=	cl.GetRect(28).Center();

			PhantomPoint	inactive_r	=	new PhantomPoint(
				refPoint.x - center.x,
				refPoint.y - center.y);
			refPoint	=	cl.GetRect(27).Center();
			PhantomPoint	active		=	new PhantomPoint(
				refPoint.x - center.x,
				refPoint.y - center.y);
			// PhantomPoint is copied here, so changing active_r and wild_r leaves inactive_r and
			// active untouched.
			PhantomPoint	active_r	=	inactive_r;
			// 0.0390625 is 1/25.6 of a unit; it shifts the light offset to the right.
			active_r.x	+=	0.0390625f;	// The rounding below the symbols means the lights need to appear to be smaller
			PhantomPoint	wild_r	=	active;
			wild_r.x	+=	0.0390625f;	// The rounding below the symbols means the lights need to appear to be smaller
			reelSet.SetGraphicOffsets(
				cl.GetRect(28).w,
				inactive_r,
				active,
				inactive,
				active_r,
				wild_r);

			// Instantiate all regular reels
			i	=	0;
			// The last probability row belongs to the jackpot reel, which GetJackpotReel builds
			// separately as reel 9.
			for(; i < reelProbs.Length - 1; i++)
			{
				HydraSlotReel	tempReel		=	new HydraSlotReel(
					i,												// index
					symbols,										// symbols
					reelProbs[i],									// probabilities for rols
					3,												// number of visible rows
					GetRectForReel(reelSetID, i),					// draw rect
					true);											// full visibility window

				tempReel.SetClipRectTiedToGlobalScale(false);
				reelSet.Add(tempReel);
			}

			// Create jackpot Reel
			reelSet.Add(GetJackpotReel(reelSetID, reelProbs));


			// Set visibility/controllability states for reel setups
			if(reelSetID == 0)
			{
				reelSet.SetIsActive(true);
				reelSet.SetIsVisible(true);
				reelSet.SetDoBroadcastLineInfo(true);
			}
			else
			{
				// Set 1 is the free spins set; it stays hidden and idle and does not broadcast
				// line info until swapped in.
				reelSet.SetIsActive(false);
				reelSet.SetIsVisible(false);
				reelSet.SetDoBroadcastLineInfo(false);
			}

			reelSet.SetPaylineCycleRate(GetPaylineCycleInterval());


			// Five multipliers in order 1, 2, 3, 5, 1; the set reads them by its own rules.
			PhantomArrayList<int>		multiplierList		=	new PhantomArrayList<int>();
			multiplierList.Add(1);
			multiplierList.Add(2);
			multiplierList.Add(3);
			multiplierList.Add(5);
			multiplierList.Add(1);


			reelSet.SetMultipliersList(multiplierList);

			// Finish!
			reelSet.Init();
			pListReelSets.Add(reelSet);
		}


		// Helper function to set up Expanded Symbol Features that convert an entire reel to the same symbol
		protected void

		CreateSingleSymbolPicturePay(int iTriggerSymbol)
		{
			PhantomArrayList<int>	picList				=	new PhantomArrayList<int>();
			picList.Add(0);	// Wild
			picList.Add(iTriggerSymbol);	//Trigger Symbol
			// Expanded pay index is the trigger symbol minus 1, so symbols 1 to 10 use pays 0 to
			// 9; the mixed pays use 10 to 12.
			HydraPicturePay pPicturePay		=	new HydraPicturePay(((PrideAndPreyMathClass)mathModel).GetExpandedPay(iTriggerSymbol - 1), picList, 9, iTriggerSymbol);
			pPicturePay.AttachHandleGraphicsDelegate(HandleGraphicsPicturePay);
			RegisterPicturePay(pPicturePay);
		}


		// Add this picture pay to every reel set we are using
		protected void RegisterPicturePay(HydraPicturePay pPicturePay)
		{
			((HydraSpeedSpinsReelSet)pListReelSets.At(0)).RegisterPicturePay(pPicturePay);
			((HydraSpeedSpinsReelSet)pListReelSets.At(1)).RegisterPicturePay(pPicturePay);
		}


		// Determine the graphics for the Expanded Symbol Feature
		protected void HandleGraphicsPicturePay(HydraPicturePay pPicturePay, PhantomPoint ppAnchor)
		{
			// The sprites are rebuilt each time the feature fires, so earlier sprites must be
			// cleared first.
			pPicturePay.pList_Sprites.Clear();

			PhantomSprite	pSprite		=	new PhantomSprite();
			pSprite.CreateFromTileMap(assetMap_PrideAndPrey.pTileMap_MainStaticLargeSymbols);
			pSprite.SetCurrentTile(pPicturePay.GetPictureIndex());
			pSprite.SetFadeLevel(0);
			pSprite.SetMidPosition(ppAnchor);
			pPicturePay.pList_Sprites.Add(pSprite);

			PhantomSprite	pSprite2		=	new PhantomSprite();
			pSprite2.CreateFromAnimatingTileMap(assetMap_SpeedSpins.pAnim_Reveal);
			pSprite2.SetMidPosition(ppAnchor);
			pSprite2.SetScale(2.1f);
			pPicturePay.pList_Sprites.Add(pSprite2);

			//Anim
			float			iDelay			=	PhantomUtil.PhantomGetTimeMS();
			pSprite2.QueueStartAnimation(iDelay);
			pSprite2.QueuePlaySound(iDelay + 250.0f, assetMap_SpeedSpins.pSample_ExpandHit);
			// The large symbol fades in 625 ms after the reveal starts, with its sound at 250 ms.
			iDelay	+=	625;
			pSprite.QueueFade(iDelay, 0, 1, 1);
		}


		protected virtual int GetWildSymbolIndex()
		{
			return 0;
		}


		protected override int GetBonusSymbolIndex()
		{
			return 11;
		}


		protected override int GetJackpotSymbolIndex()
		{
			return 4;
		}


		protected override void InitCheatWindow()
		{
			base.InitCheatWindow();

			// Cycle through the things that match up to [reelset][wheel][bet line]
			int			x, y;
			int[][][]	arr		=	new int[2][][];

			for(x = 0; x < 2; x++)
			{
				arr[x]		=	new int[10][];
				for(y = 0; y < 10; y++)
				{
					arr[x][y]	=	new int[1];
				}
			}

			arr[0][0][0]	=	8;
			arr[0][1][0]	=	0;
			arr[0][2][0]	=	48;
			arr[0][3][0]	=	13;
			arr[0][4][0]	=	17;
			arr[0][5][0]	=	15;
			arr[0][6][0]	=	22;
			arr[0][7][0]	=	53;
			arr[0][8][0]	=	32;
			arr[0][9][0]	=	88;

			arr[1][0][0]	=	8;
			arr[1][1][0]	=	0;
			arr[1][2][0]	=	48;
			arr[1][3][0]	=	13;
			arr[1][4][0]	=	17;
			arr[1][5][0]	=	15;
			arr[1][6][0]	=	22;
			arr[1][7][0]	=	53;
			arr[1][8][0]	=	32;
			arr[1][9][0]	=	88;

			pCheatWindow.ActivateFreeSpinCheat(arr);
		}


		// Will need change for each game's special behaviors
		protected override int GetNumberOfFreeSpinsAwarded()
		{
			// Scatters are counted on the current master set; the first trigger and a retrigger
			// read separate math tables.
			int	iNumScatters	=	GetNumberOfSymbols(GetAppropriateMasterReelSet().GetReelSetID(), GetBonusSymbolIndex(), true);

			if(!m_bDoingFreeSpins)
			{
				return mathModel.GetNumberOfInitialFreeSpins(iNumScatters);
			}

			return mathModel.GetNumberOfRetriggerFreeSpins(iNumScatters);
		}


		// Reset the reel lights to off, etc.
		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();

			iBonusSymbolsLandedCount		=	0;

			pList_InactiveLanding.Clear();
			// Landing sprites from the last spin are dropped here and again after each spin, so
			// they never carry into a new spin.
			pList_ActiveLanding.Clear();
			pList_WildLanding.Clear();

			pSymbols_JackpotReel[4].SetSymbolPay(new[]{((PrideAndPreyMathClass)mathModel).GetProgressivePrize()});

			for(int i = 0; i < 10; i++)
			{
				pSprite_WildFireTop[i].SetFadeLevel(0);
				pSprite_WildFireBottom[i].SetFadeLevel(0);

				// Bit i of GetWildReels() marks reel i as wild; flames show only during free
				// spins. Example: a mask of 5 (binary 101) lights reels 0 and 2.
				if((((PrideAndPreyMathClass)mathModel).GetWildReels() >> i & 1) == 1 && m_bDoingFreeSpins)
				{
					pSprite_WildFireTop[i].SetFadeLevel(1);
					pSprite_WildFireBottom[i].SetFadeLevel(1);
				}
			}
		}


		// function that renders symbols (ahead of the overlay)
		public override void RenderSymbolsLayer()
		{
			// RenderSymbols
			int				i						=	0;
			PhantomPoint	pPhantomPoint;
			// Flames sit 500/14400 of a unit beyond the top and bottom edges of each reel clip
			// rect.
			float			topTileMovedY			=	(500 / 14400f);
			float			bottomTileMovedY		=	(500 / 14400f);

			for(; i < 10; i++)
			{
				// Fire at top of reels
				pPhantomPoint				=	GetAppropriateMasterReelSet().GetReel(i).GetClipRect().Center();
				pPhantomPoint.y				-=	GetAppropriateMasterReelSet().GetReel(i).GetClipRect().h / 2f;
				pPhantomPoint.y				-=	topTileMovedY;
				pSprite_WildFireTop[i].SetScale(GetAppropriateMasterReelSet().GetSymbolScaleOnReel(i));
				pSprite_WildFireTop[i].SetMidPosition(pPhantomPoint);
				pSprite_WildFireTop[i].Update();
				pSprite_WildFireTop[i].Draw();

				// Fire at bottom of reels
				pPhantomPoint				=	GetAppropriateMasterReelSet().GetReel(i).GetClipRect().Center();
				pPhantomPoint.y				+=	GetAppropriateMasterReelSet().GetReel(i).GetClipRect().h / 2f;
				pPhantomPoint.y				+=	bottomTileMovedY;
				pSprite_WildFireBottom[i].SetScale(GetAppropriateMasterReelSet().GetSymbolScaleOnReel(i));
				pSprite_WildFireBottom[i].SetMidPosition(pPhantomPoint);
				pSprite_WildFireBottom[i].Update();
				pSprite_WildFireBottom[i].Draw();
			}

			// Flames are drawn before the base symbol layer, so the symbols paint over them.
			base.RenderSymbolsLayer();
		}


		// function that renders symbol overlays (above symbols, below any reel controls)
		protected override void RenderAfterFirstSymbolsLayer()
		{
			base.RenderSymbolOverlayLayer();

			// For each sprite
			for(int i = 0; i < pList_InactiveLanding.Size(); i++)
			{
				pList_InactiveLanding.At(i).Update();
				pList_InactiveLanding.At(i).Draw();
			}
		}

		protected override void RenderAfterSecondSymbolsLayer()
		{
			base.RenderSymbolOverlayLayer();

			// For each sprite
			for(int i		=	0; i < pList_ActiveLanding.Size(); i++)
			{
				pList_ActiveLanding.At(i).Update();
				pList_ActiveLanding.At(i).Draw();
			}

			// For each wild sprite
			for(int i		=	0; i < pList_WildLanding.Size(); i++)
			{
				pList_WildLanding.At(i).Update();
				pList_WildLanding.At(i).Draw();
			}
		}


		protected virtual void PlayWildLandingAnimation(int iSetID, int iReelID)
		{
			HydraSpeedSpinsReelSet	pReelSet	=	GetAppropriateMasterReelSet();
			float					fDelay		=	PhantomUtil.PhantomGetTimeMS() + 500f;

			// Rows run from 1 to the visible row count, so row 0 and the row below the window are
			// skipped.
			for(int i = 1; i < pReelSet.GetReel(iReelID).GetNumberOfVisibleRows() + 1; i++)
			{
				if(pReelSet.GetSymbolImageIndex(iReelID, i) == GetWildSymbolIndex())
				{
					// Reels past (active set index + 1) * 2 belong to the settling set. Example:
					// with active set 1, reels 5 and up are settling, so no wild animation is
					// queued there, and the return also skips any lower rows.
					if((pReelSet.GetActiveSetIndex() + 1) * 2 < iReelID)
					{
						// It's in the settling set
						return;
					}

					// Do not play any animations if we're being instant bang bang
					if(!bInstaSpinsEnabled)
					{
						PhantomSprite	pSprite		=	new PhantomSprite();

						pSprite.CreateFromAnimatingTileMap(assetMap_PrideAndPrey.pAnim_WildLanding);
						pSprite.SetFadeLevel(0);
						pSprite.QueueFade(fDelay, 0, 1, 1);
						pSprite.QueueStartAnimation(fDelay);
						pSprite.QueueFade(fDelay + 500, 1, 0, 1);
						pSprite.SetMidPosition(pReelSet.GetSymbolMidPosition(iReelID, i));
						pList_WildLanding.Add(pSprite);
					}
				}
			}
		}

		protected override void PlayBonusLandingAnimation(int iSetID, int iReelID)
		{
			HydraSpeedSpinsReelSet	pReelSet	=	GetAppropriateMasterReelSet();
			PhantomSprite			pSprite		=	new PhantomSprite();
			float					fDelay		=	PhantomUtil.PhantomGetTimeMS() + 500f;

			for(int i = 1; i < pReelSet.GetReel(iReelID).GetNumberOfVisibleRows() + 1; i++)
			{
				// Only bonus symbols whose reel index minus the bonus count so far is at most 6
				// get a landing effect. Example: on reel 8 with two bonus symbols landed, 8 - 2 =
				// 6 still qualifies.
				if(pReelSet.GetSymbolImageIndex(iReelID, i) == GetBonusSymbolIndex() && (iReelID - iBonusSymbolsLandedCount) <= 6)
				{
					// "[anything]Hit"
					if(iBonusSymbolsLandedCount < 6)
					{
						pAssetMap_Blade.pSamples_BladeBonusTrigs[iBonusSymbolsLandedCount].Play();
					}
					else
					{
						pAssetMap_Blade.pSamples_BladeBonusTrigs[5].Play();
					}

					// make the landing animation
					pSprite		=	new PhantomSprite();
					pSprite.CreateFromAnimatingTileMap(assetMap_PrideAndPrey.pAnim_BonusLanding);

					// A settling-set sprite is shrunk here and added to the inactive list below,
					// which draws after the first symbols layer instead of above the second.
					if((pReelSet.GetActiveSetIndex() + 1) * 2 < iReelID)
					{
						// It's in the settling set
						// Make it smaller
						pSprite.SetScale(0.6f);
					}

					// Do not play any animations if we're being instant bang bang
					if(!bInstaSpinsEnabled)
					{
						pSprite.SetFadeLevel(0);
						pSprite.QueueFade(fDelay, 0, 1, 1);
						pSprite.QueueStartAnimation(fDelay);
						pSprite.QueueFade(fDelay + 500, 1, 0, 1);

						// place it on the symbol
						pSprite.SetMidPosition(pReelSet.GetSymbolMidPosition(iReelID, i));
					}

					// The count rises even during insta spins, so the sample index and reel limit
					// stay consistent whether or not animations play.
					iBonusSymbolsLandedCount++;

					// Add it to the renderable list for us
					// Do not play any animations if we're being instant bang bang
					if(!bInstaSpinsEnabled)
					{
						// This repeats the settling-set test because the sprite list chosen must
						// match the scale chosen above.
						if((pReelSet.GetActiveSetIndex() + 1) * 2 < iReelID)
						{
							pList_InactiveLanding.Add(pSprite);
						}
						else
						{
							pList_ActiveLanding.Add(pSprite);
						}
					}
				}
			}
		}


		public override void FadeBackToBaseReelPlate(float fDuration)
		{
			base.FadeBackToBaseReelPlate(fDuration);

			for(int i = 0; i < 10; i++)
			{
				pSprite_WildFireTop[i].SetFadeLevel(0);
				pSprite_WildFireBottom[i].SetFadeLevel(0);
			}
		}



		// Clears the landing animations after the spin
		protected override void FirePostSpinEvent()
		{
			// Clears things that were there before
			base.FirePostSpinEvent();

			pList_InactiveLanding.Clear();
			pList_ActiveLanding.Clear();
			pList_WildLanding.Clear();
		}


		// Fade in if we don't have background music
		private void AmbientMusicFadeIn(float fFadeDuration)
		{
			// A loop that is still fading counts as not playing, so a fade-out in progress is
			// turned back into a fade-in.
			if(assetMap_PrideAndPrey.pSample_MusicLoop.IsPlaying() == false || assetMap_PrideAndPrey.pSample_MusicLoop.IsFading())
			{
				assetMap_PrideAndPrey.pSample_MusicLoop.SetFadeIn(fFadeDuration, 50, 2);
			}
		}

		// Fade out if we're playing background music
		private void AmbientMusicFadeOut()
		{
			if(assetMap_PrideAndPrey.pSample_MusicLoop.IsPlaying())
			{
				assetMap_PrideAndPrey.pSample_MusicLoop.SetFadeOut(1000, 100, 4);
			}
		}


		protected override void InitTransInABonus()
		{
			base.InitTransInABonus();

			// Fade out the background music
			AmbientMusicFadeOut();
		}


		protected override void UpdateFSTransOut()
		{
			base.UpdateFSTransOut();

			// MAKE SURE WE HAVE BACKGROUND MUSIC

			if(pSprite_Timer.ActionsComplete())
			{
				// The music returns only after the timer's queued actions finish, after the free
				// spins exit transition.
				AmbientMusicFadeIn(2000);
			}
		}


		// If we are starting spin sequence, set up the background music to start playing
		public override void SetAllReelsToSpin()
		{
			base.SetAllReelsToSpin();

			if(!m_bDoingFreeSpins)
			{
				// During free spins the free spin loop plays instead, so ambient music starts only
				// in base spins.
				AmbientMusicFadeIn(100);
			}
		}


		// Manages sound effects based on those reels that have landed
		public override void HandleReelLandedEvent(int iSetID, int iReelID)
		{
			base.HandleReelLandedEvent(iSetID, iReelID);

			// Wild anim
			// Do not play any animations if we're being instant bang bang
			if(!bInstaSpinsEnabled && iReelID != 9)
			{
				PlayWildLandingAnimation(iSetID, iReelID);
			}

			// Any reel landing ends the last reel anticipation sound.
			if(assetMap_PrideAndPrey.pSample_LastReelAnticipation.IsPlaying())
			{
				assetMap_PrideAndPrey.pSample_LastReelAnticipation.Stop();
			}
		}


		// Stop the free spin music before leaving the bonus
		protected override void InitTransOutBonus()
		{
			// Fade Music loop
			if(!bInstaSpinsEnabled)
			{
				pSlotCelebrationManager.StopFreeSpinMusic(500f);
				assetMap_PrideAndPrey.pSample_FSMusicEnd.Play();
			}

			base.InitTransOutBonus();
		}


		// Payout countup sample
		public override void StartCountup(long winAmount)
		{
			base.StartCountup(winAmount);

			// Fade and stops the music
			AmbientMusicFadeOut();
		}


		// When done showing payouts, restart the background music
		protected void HandleFinishPayouts(SlotEvent e)
		{
			if(!m_bDoingFreeSpins)
			{
				AmbientMusicFadeIn(500);
			}
		}


		// Clears wild effects too
		public override void AdvanceGameToShowingPayouts()
		{
			base.AdvanceGameToShowingPayouts();

			pList_WildLanding.Clear();
		}


		// Steps to the next winning line
		public override void AdvanceWinningLines()
		{
			// Once every winning line has been shown, the index wraps to 0 and the all-shown flag
			// is set for the caller.
			m_iCurrentWinningLineIndex++;

			// Once we've shown ALL the ways, we're done!
			if(HasShownAllWinningPaylines())
			{
				m_iCurrentWinningLineIndex		=	0;
				m_bShownAllWinningPaylines		=	true;
			}
		} //end AdvanceWinningLines


		public override void RenderReelPlateLayer()
		{
			// Reel Plate
			spriteReelPlate.SetXScale(reelPlateXScale);
			spriteReelPlate.SetYScale(reelPlateYScale);
			spriteReelPlate.Draw();

			if(spriteFreeSpinReelPlate != null)
			{
				spriteFreeSpinReelPlate.SetXScale(reelPlateXScale);
				spriteFreeSpinReelPlate.SetYScale(reelPlateYScale);
				spriteFreeSpinReelPlate.Draw();
			}

			// Timer, Bet Displays
			pSprite_Timer.Update();

			pSprite_NineLines.Update();
			pSprite_NineLines.Draw();

			// Jackpot indicators
			for(int i = 0; i < 3; i++)
			{
				pSprites_JackpotMeter[i].Update();
				pSprites_JackpotMeter[i].Draw();
				// Jackpot meters show each prize level times the bet per line.
				pSprites_JackpotFonts[i].SetText(PrideAndPreyUtil.MoneyStringFromPennies(GetJackpotValue(i), m_iBetPerLine >= 100, false, 1, m_iBetPerLine));
				pSprites_JackpotFonts[i].Update();
				pSprites_JackpotFonts[i].Draw();
			}
		} //end RenderReelPlateLayer

		private long GetJackpotValue(int iProgressiveLevel)
		{
			return ((HydraSpeedSpinsMathModel)mathModel).GetJackpotPrizeValue(iProgressiveLevel)*m_iBetPerLine;
		}
	}//end class
} //end package
