/*
 * Sets up a nine-payline slot game on the speed-spins base, and runs its jackpot reel, picture
 * pays, bonus landing effects, wild-reel flames and ambient music. The asset map must exist before
 * the texture, sprite, symbol, paychart and math setup can run, because those methods read it. The
 * math model must exist before symbols and reel sets are built, because it supplies their pays and
 * reel probabilities. Per-spin state is the landed-bonus count, the two landing sprite lists and
 * the jackpot prize. ResetSpinBasedVariables resets it, and FirePostSpinEvent clears the sprite
 * lists again. Spins, countups, payouts and bonus transitions fade the ambient loop in or out.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.SpeedSpins.LadyOfEgypt
{
	public class LadyOfEgyptSlotGame : HydraSpeedSpinsSlotGame
	{	
		/// <summary>
		/// Created in InitializeAssetMaps from the shared atlas, and read by nearly every other
		/// method of this class.
		/// </summary>
		protected LadyOfEgyptAssetMap assetMap_LadyOfEgypt;
		/// <summary>
		/// The same object as mathModel, kept with its concrete type so InitReelSets can ask it for
		/// reel probabilities per set.
		/// </summary>
		protected LadyOfEgyptMathClass LoE_MathClass;
		
		/// <summary>
		/// Indexed by symbol id: 0 is the wild, 11 the bonus symbol, and 1-6 form two mixed-pay
		/// groups.
		/// </summary>
		public HydraSymbol[] pSymbols_Main = new HydraSymbol[12];
		/// <summary>
		/// One flame per reel, ten reels, with reel 9 being the jackpot reel. It stays at fade 0
		/// until a free spin's wild-reel mask turns it on.
		/// </summary>
		protected PhantomSprite[] pSprite_WildFireTop = new PhantomSprite[10];
		protected PhantomSprite[] pSprite_WildFireBottom = new PhantomSprite[10];
		
		/// <summary>
		/// Bonus symbols landed so far in the current spin. It picks the trigger sample and limits
		/// which later reels still count.
		/// </summary>
		protected int iBonusSymbolsLandedCount = 0;
		
		/// <summary>
		/// Slots 0-3 are credit prizes, 4 is the jackpot and 5 is an invisible blank.
		/// </summary>
		protected DecoratedHydraSymbol[] pSymbols_JackpotReel = new DecoratedHydraSymbol[6];
		
		/// <summary>
		/// Landing sprites on reels past the active set's range, drawn after the first symbols
		/// layer.
		/// </summary>
		protected PhantomArrayList<PhantomSprite> pList_InactiveLanding = new PhantomArrayList <PhantomSprite> ();
		/// <summary>
		/// Landing sprites inside the active set's range, drawn after the second symbols layer.
		/// </summary>
		protected PhantomArrayList<PhantomSprite> pList_ActiveLanding = new PhantomArrayList <PhantomSprite> ();
		
		
		/// <summary>
		/// Both jackpot sprites are centred on row 2 of reel 9 when a jackpot lands.
		/// </summary>
		protected PhantomSprite pSprite_JackpotIntro = new PhantomSprite();
		protected PhantomSprite pSprite_JackpotAward = new PhantomSprite();
	
		public LadyOfEgyptSlotGame()
		{
		}
		
		// Get the product name
        public override string GetSlotName()
        {
            return "Lady of Egypt";
        }
		
		// Register event listeners for the slot game
		public override void AddSlotEventListeners()
		{
			base.AddSlotEventListeners();
			// After a payout outside free spins, the ambient loop fades back in. The same delegate
			// is removed in RemoveSlotEventListeners.
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FINISHED_PAYOUT, HandleFinishPayouts);
		}
        
        // Remove event listeners for this slot game
		public override void RemoveSlotEventListeners()
		{
			base.RemoveSlotEventListeners();
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FINISHED_PAYOUT, HandleFinishPayouts);
		}
		
		// Initialize all of the asset maps for this slot game
		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			assetMap_LadyOfEgypt = new LadyOfEgyptAssetMap(atlas);
			assetMapManager.Add(assetMap_LadyOfEgypt);
		}
		
		// Initialize the reel plate textures from the AssetMap
		public override void InitPhantomTextures()
		{
			base.InitPhantomTextures();
			
			reelPlateDrawable = assetMap_LadyOfEgypt.pTexture_ReelPlate;
			freeSpinReelPlateDrawable = assetMap_LadyOfEgypt.pTexture_FSReelPlate;
		}
		
		// Initialize the wild fire sprites for each reel and the jackpot sprites
		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();
			
			for(int i = 0; i < 10; i++)
			{
				pSprite_WildFireTop[i] = new PhantomSprite();
				pSprite_WildFireTop[i].CreateFromAnimatingTileMap(assetMap_SpeedSpins.pAnim_WildFlameAnim);
				// The animation starts now, but the fade level of 0 keeps the flame hidden until
				// ResetSpinBasedVariables shows it.
				pSprite_WildFireTop[i].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
				pSprite_WildFireTop[i].SetFadeLevel(0.0f);
				
				pSprite_WildFireBottom[i] = new PhantomSprite();
				pSprite_WildFireBottom[i].CreateFromAnimatingTileMap(assetMap_SpeedSpins.pAnim_WildFlameAnim);
				pSprite_WildFireBottom[i].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
				// The bottom copy is mirrored and placed under the reel's clip rect in
				// RenderSymbolsLayer.
				pSprite_WildFireBottom[i].SetVerticalFlip(true);
				pSprite_WildFireBottom[i].SetFadeLevel(0.0f);
			}
			
			InitJackpotSprites();
		}
		
		// Initialize in game help pages for this slot game
		public override void InitPaycharts()
		{
			int i = 0;
			
			m_pPaychartObject = new HydraPaychart();
			m_pPaychartObject.SetPayglassDrawRect(GetReelPlateDrawRect());
			// Button slots 0, 1 and 2 take coordinate rects 121, 122 and 120; each button is
			// centred in its rect.
			m_pPaychartObject.ActivateNavigationButton(0, assetMap_SpeedSpins.pTextures_PreviousButton, assetMap_SpeedSpins.cl_SpeedSpinsCoords.GetRect(121),
				assetMap_SpeedSpins.cl_SpeedSpinsCoords.GetRect(121).Center(), assetMap_SpeedSpins.pSamples_PaychartButtons);//first index in array is for previous button
			m_pPaychartObject.ActivateNavigationButton(1, assetMap_SpeedSpins.pTextures_ReturnToGameButton, assetMap_SpeedSpins.cl_SpeedSpinsCoords.GetRect(122),
				assetMap_SpeedSpins.cl_SpeedSpinsCoords.GetRect(122).Center(), assetMap_SpeedSpins.pSamples_PaychartButtons);//second index in array is for return to game button
			m_pPaychartObject.ActivateNavigationButton(2, assetMap_SpeedSpins.pTextures_NextButton, assetMap_SpeedSpins.cl_SpeedSpinsCoords.GetRect(120),
				assetMap_SpeedSpins.cl_SpeedSpinsCoords.GetRect(120).Center(), assetMap_SpeedSpins.pSamples_PaychartButtons);//third index in array is for next button
			
			// Adds one page per help texture in order, so an empty texture array leaves only the
			// buttons.
			int number_of_paycharts = assetMap_LadyOfEgypt.pTextures_HelpPage.Length;
			
			for(i = 0; i < number_of_paycharts; i++)
			{
				m_pPaychartObject.AddPaychartPage(assetMap_LadyOfEgypt.pTextures_HelpPage[i]);
			}	
		}
		
		// Initialize the number of paylines and bet per line before the asset map
		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			
			m_iNumberOfPaylines = 9;
			// Setting the bet count to the line count means all nine lines are bet.
			m_iPaylinesBetCount = m_iNumberOfPaylines;
			
			m_iBetPerLine = HydraReelSlotGame.CONFIG_defaultBetPerLine;
		}
		
		// Initialize the mathmodel with the game's mathmodel
		public override void InitMathModel()
		{
			base.InitMathModel();
			mathModel = new LadyOfEgyptMathClass();
			mathModel.SetMathLoader(assetMap_LadyOfEgypt.mathLoader_LoE);
			mathModel.InitMathVars();
			// The same instance as mathModel, cast once for later typed calls.
			LoE_MathClass = mathModel as LadyOfEgyptMathClass;
		}
		
		//Initializes the samples for the Free Spin celebration.
		public override void InitCelebrations()
		{
			base.InitCelebrations();
			// Only the loop sample is supplied; the other two free-spin sample slots get null.
			pSlotCelebrationManager.InitFreeSpinSamples(assetMap_LadyOfEgypt.pSample_Zanzibar_FSMusicLoop, null, null);
		}
		
		/// <summary>
		/// No storyboard music for this game.
		/// </summary>
		public override PhantomSample GetStoryboardMusicSample()
		{
			return null;
		}
		
		// Initialize the main, bonus symbols and 10th reel symbols	
		protected override void InitSymbolLists()
		{
			int i= 0;
			
			// Each symbol is as wide as coordinate rect 15 and one third of its height, a size
			// that fits three rows on a reel.
			for(i = 0; i < 12; i++)
			{
				HydraSymbol m_pHydraSymbol_Temp = new HydraSymbol(i, assetMap_LadyOfEgypt.pAnims_Main[i], assetMap_SpeedSpins.cl_SpeedSpinsCoords.GetNewRect(15).w, assetMap_SpeedSpins.cl_SpeedSpinsCoords.GetNewRect(15).h / 3);
				m_pHydraSymbol_Temp.SetSymbolPay(mathModel.GetHydraSymbolPays(i));
				m_pHydraSymbol_Temp.SetSymbolRank(iSymbolRank[i]);
				pSymbols_Main[i] = m_pHydraSymbol_Temp;
			}
			
			pSymbols_Main[0].SetWildBehavior(true, true);
			pSymbols_Main[11].SetIsBonusSymbol(true);
			
			// Any Symbol 1 pays
			int[] paytable = new int[] {0, 0, 10};
			pSymbols_Main[1].SetAnySymbolPay(paytable);
			pSymbols_Main[2].SetAnySymbolPay(paytable);
			pSymbols_Main[3].SetAnySymbolPay(paytable);
			pSymbols_Main[1].AddAnyPaySymbol(2);
			pSymbols_Main[1].AddAnyPaySymbol(3);
			pSymbols_Main[2].AddAnyPaySymbol(1);
			pSymbols_Main[2].AddAnyPaySymbol(3);
			pSymbols_Main[3].AddAnyPaySymbol(1);
			pSymbols_Main[3].AddAnyPaySymbol(2);
			
			// Any Symbol 2 pays
			paytable = new int[] {0, 0, 5};
			pSymbols_Main[4].SetAnySymbolPay(paytable);
			pSymbols_Main[5].SetAnySymbolPay(paytable);
			pSymbols_Main[6].SetAnySymbolPay(paytable);
			pSymbols_Main[4].AddAnyPaySymbol(5);
			pSymbols_Main[4].AddAnyPaySymbol(6);
			pSymbols_Main[5].AddAnyPaySymbol(4);
			pSymbols_Main[5].AddAnyPaySymbol(6);
			pSymbols_Main[6].AddAnyPaySymbol(4);
			pSymbols_Main[6].AddAnyPaySymbol(5);
			
			// Runs last, because the jackpot symbols need the math model and m_iBetPerLine.
			InitJackpotReelSymbols();
		}
		
		// Get the bonus symbol
		protected override HydraSymbol GetBonusSymbol()
		{
			return pSymbols_Main[11];
		}
	
		/// <summary>
		/// Builds the six jackpot reel symbols. Only index 4 uses the jackpot animation, and each
		/// text rect is centred by starting at minus half the symbol width.
		/// </summary>
		private void InitJackpotReelSymbols()
		{
			int i;
			for(i=0;i<6;i++)
			{
				float width = assetMap_SpeedSpins.cl_SpeedSpinsCoords.GetNewRect(15).w; 
				AnimatingTileMap newTm = i == 4 ? assetMap_SpeedSpins.pAnim_JackpotSymbol : assetMap_SpeedSpins.pAnim_EmptyCreditSymbol;
				DecoratedHydraSymbol m_pHydraSymbol_Temp = new DecoratedHydraSymbol(assetMap_SpeedSpins.pFont_10thReelCredits, 
				new PhantomRect(-width/2,0,width,0), null, new PhantomRect(0,0,0,0), i, newTm,
				width, assetMap_SpeedSpins.cl_SpeedSpinsCoords.GetNewRect(15).h / 3);
				
				{
					// Slot 5 is only hidden. Slots 0-3 take math pays 12-15, and each label is
					// entry 1 of its pay times the bet per line. For example, a pay of 50 at a bet
					// of 25 shows 1250 pennies. Slot 4 holds the current progressive prize as a
					// one-entry pay.
					if(i==5) {
						m_pHydraSymbol_Temp.SetVisibility(false);
					}
					else if(i!=4)
					{
						m_pHydraSymbol_Temp.SetSymbolPay(mathModel.GetHydraSymbolPays(i+12));
						m_pHydraSymbol_Temp.SetText(PhantomUtil.GetAbbreviatedMoneyStringFromPennies(m_pHydraSymbol_Temp.GetSymbolPay(1) * m_iBetPerLine, (m_iBetPerLine >= 100), true, 1));
					}
					else
					{
						m_pHydraSymbol_Temp.SetSymbolPay(new int[] { (mathModel as LadyOfEgyptMathClass).GetProgressivePrize() });
					}
				}
				pSymbols_JackpotReel[i] = m_pHydraSymbol_Temp;
			}
		}
		
		/// <summary>
		/// When the bet changes, the credit labels are rewritten both on the prototype symbols and
		/// on the images already on reel 9.
		/// </summary>
		protected override void SetBetPerLineOnJackpotReel()
		{
			base.SetBetPerLineOnJackpotReel();
			
			for(int i = 0; i < 6; i++)
			{
				if(i != 4 && i != 5)
				{
					pSymbols_JackpotReel[i].SetText(PhantomUtil.GetAbbreviatedMoneyStringFromPennies(pSymbols_JackpotReel[i].GetSymbolPay(1) * m_iBetPerLine, (m_iBetPerLine >= 100), true, 1));
				}
			}
			
			// Visible rows plus the two buffer rows, so three visible rows means five images are
			// relabelled.
			for(int i = 0; i < GetAppropriateMasterReelSet().GetReel(9).GetNumberOfVisibleRows() + 2; i++)
			{
				DecoratedHydraSymbol sym = GetAppropriateMasterReelSet().GetHydraSymbolImage(9, i) as DecoratedHydraSymbol;
				// Jackpot and blank images carry no credit text, so they are skipped.
				if(sym.GetIndex() != 4 && sym.GetIndex() != 5)
				{
					sym.SetText(PhantomUtil.GetAbbreviatedMoneyStringFromPennies(sym.GetSymbolPay(1) * m_iBetPerLine, (m_iBetPerLine >= 100), true, 1));
				}
			}
		}
		
		// Get the pay received for triggering the bonus
		protected override long GetBonusTriggeredPay()
		{
			// The scatter pay for the number of bonus symbols on the reels times the total bet.
			// For example, 3 symbols with a scatter pay of 2 and a total bet of 900 gives 1800.
			return (mathModel as LadyOfEgyptMathClass).GetScatterPay(GetAppropriateMasterReelSet().GetTotalNumberOfSymbolsOnReels(GetBonusSymbol().GetIndex(), false)) * GetTotalBetAmount(false);
		}
		
		// Get the intro music for the bonus game
		public override PhantomSample GetIntroMusic()
		{
			return assetMap_LadyOfEgypt.pSample_ZanzibarEnd;
		}
		
		// Get the reel used for the 10th reel (the jackpot reel)
		protected override HydraSlotReel GetJackpotReel(int reelSetID, int[][] reelProbs)
		{
			// Reel 9 shows three rows, draws from the jackpot symbol array and uses probability
			// row 9.
			HydraSlotReel newReel = new HydraSlotReel(9, pSymbols_JackpotReel, reelProbs[9], 3, GetRectForReel(reelSetID, 9), true );
			
			newReel.SetClipRectTiedToGlobalScale(false);
			
			return newReel;
		}
		
		/// <summary>
		/// Stops the last-reel anticipation and plays the hit sound. The intro then fades in and
		/// animates; after its duration it fades out while the level's award animation fades in
		/// with its sound. After the award animation's length, plus 1000 ms for levels above 0, the
		/// award stops and fades out. In insta-spin mode only the timed anticipation sound is
		/// queued.
		/// </summary>
		protected override void InitJackpotLandingBonus()
		{
			base.InitJackpotLandingBonus();
			
			float startTime = PhantomUtil.PhantomGetTimeMS();
			
			if(!bInstaSpinsEnabled)
			{
				assetMap_LadyOfEgypt.pSample_LastReelAnticipation.Stop();
				assetMap_LadyOfEgypt.pSample_JackpotHit.Play();
			}
			pSprite_Timer.QueuePlaySound(startTime, assetMap_LadyOfEgypt.pSample_JackpotAnticipation);
			pSprite_Timer.QueueStopSound(startTime + 750.0f, assetMap_LadyOfEgypt.pSample_JackpotAnticipation);
			
			int jpLevel = GetCurrentJackpotLevel();
			
			PhantomPoint loc = GetAppropriateMasterReelSet().GetSymbolMidPosition(9, 2);
			pSprite_JackpotIntro.SetMidPosition(loc);
			pSprite_JackpotAward.SetMidPosition(loc);
			
			if(!bInstaSpinsEnabled)
			{
				pSprite_JackpotAward.QueueChangeAnimatingTilemap(startTime, assetMap_SpeedSpins.pAnim_JackpotAwards[jpLevel]);
			
				pSprite_JackpotIntro.QueueFade(startTime, 0.0f, 1.0f, 1.0f);
				pSprite_JackpotIntro.QueueStartAnimation(startTime);

				startTime += pSprite_JackpotIntro.GetAnimatingTileMap().GetAnimationDuration();
				pSprite_JackpotIntro.QueueFade(startTime, 1.0f, 0.0f, 1.0f);
				pSprite_JackpotAward.QueueFade(startTime, 0.0f, 1.0f, 1.0f);
				pSprite_JackpotAward.QueueStartAnimation(startTime);
				pSprite_JackpotAward.QueuePlaySound(startTime, assetMap_LadyOfEgypt.pSample_TFTenthReelProgressive);
			
				startTime += assetMap_SpeedSpins.pAnim_JackpotAwards[jpLevel].GetAnimationDuration();
				if(jpLevel != 0)
				{
					startTime +=1000.0f;
				}
				pSprite_JackpotAward.QueueStopAnimation(startTime);
				pSprite_JackpotAward.QueueFade(startTime, 1.0f, 0.0f, 1.0f);
			}
		}
		
		/// <summary>
		/// Matches the jackpot symbol's entry-1 pay against the three prize values and returns the
		/// first matching level, 0 to 2, or -1 if none matches.
		/// </summary>
		protected int GetCurrentJackpotLevel()
		{
			int currentPay = pSymbols_JackpotReel[4].GetSymbolPay(1);
			for(int i = 0; i < 3; i++)
			{
				if(currentPay == (mathModel as HydraSpeedSpinsMathModel).GetJackpotPrizeValue(i))
				{
					return i;
				}
			}
			
			return -1;
		}
		
		/// <summary>
		/// Payout waits until every action queued on the award sprite has finished.
		/// </summary>
		protected override void UpdateJackpotLandingBonus()
		{
			if(pSprite_JackpotAward.ActionsComplete())
			{
				CheckPayoutStatus();
			}
		}
		
		protected void InitJackpotSprites()
		{
			pSprite_JackpotIntro.CreateFromAnimatingTileMap(assetMap_SpeedSpins.pAnim_JackpotIntro);
			pSprite_JackpotIntro.SetFadeLevel(0.0f);
			// Loaded with the level-2 animation only as a start; InitJackpotLandingBonus swaps in
			// the tilemap for the level that hit.
			pSprite_JackpotAward.CreateFromAnimatingTileMap(assetMap_SpeedSpins.pAnim_JackpotAwards[2]);
			pSprite_JackpotAward.SetFadeLevel(0.0f);
		}
		
		protected void RenderJackpotSprites()
		{
			pSprite_JackpotAward.Update();
			pSprite_JackpotIntro.Update();
			
			// The intro is drawn after the award, so it sits on top while they cross-fade.
			pSprite_JackpotAward.Draw();
			pSprite_JackpotIntro.Draw();
		}
		
		#region MAIN_REEL_ANIMATION
		public override void RenderBonusRound()
		{
			base.RenderBonusRound();
			
			RenderJackpotSprites();
		}
		#endregion Main Reel Animation	
		#region MAIN_REEL_PLATE_CREATION
		//Creates the two main reel sets and registers the picture pays on them.
		protected override void InitReelSets()
		{
			base.InitReelSets();
			
			// Both reel sets share the symbols and payline shapes; they differ only in reel
			// probabilities.
			PaylineConfiguration_9_SpeedSpins p_paylines = new PaylineConfiguration_9_SpeedSpins();
			
			//Initialize the first reel set
			InitReelSet(0, m_iBetPerLine,
						pSymbols_Main, p_paylines.GetPaylineShapes(), p_paylines.GetPaylineColors(), LoE_MathClass.GetReelProbsForSet(0));
			
			//Initialize the second reel set
			InitReelSet(1, m_iBetPerLine,
						pSymbols_Main, p_paylines.GetPaylineShapes(), p_paylines.GetPaylineColors(), LoE_MathClass.GetReelProbsForSet(1));
			
			(pListReelSets.At(0) as HydraSpeedSpinsReelSet).SetJackpotAnticipationSample(assetMap_LadyOfEgypt.pSample_LastReelAnticipation);
			(pListReelSets.At(1) as HydraSpeedSpinsReelSet).SetJackpotAnticipationSample(assetMap_LadyOfEgypt.pSample_LastReelAnticipation);
			
			// Each call pairs the wild with one symbol from 1 to 10. For example, 7 gives indexes
			// {0, 7}, expanded pay 6 and picture 7.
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

			// Three group pays: {0,1,2,3} with expanded pay 10 and picture 12, {0,4,5,6} with pay
			// 11 and picture 13, and {0,7,8,9,10} with pay 12 and picture 14.
			PhantomArrayList<int> p_pictureIndexes = new PhantomArrayList<int>();//0,1,2,3
			p_pictureIndexes.Add(0);
			p_pictureIndexes.Add(1);
			p_pictureIndexes.Add(2);
			p_pictureIndexes.Add(3);
			
			HydraPicturePay p_picturePay_1_2_3 = 
				new HydraPicturePay((mathModel as LadyOfEgyptMathClass).GetExpandedPay(10), p_pictureIndexes, 9, 12);
			p_picturePay_1_2_3.AttachHandleGraphicsDelegate(HandleGraphicsPicturePay);
			
			RegisterPicturePay(p_picturePay_1_2_3);
			
			p_pictureIndexes = new PhantomArrayList<int>();//0,4,5,6
			p_pictureIndexes.Add(0);
			p_pictureIndexes.Add(4);
			p_pictureIndexes.Add(5);
			p_pictureIndexes.Add(6);
			
			HydraPicturePay p_picturePay_4_5_6 = 
				new HydraPicturePay((mathModel as LadyOfEgyptMathClass).GetExpandedPay(11), p_pictureIndexes, 9, 13);
			p_picturePay_4_5_6.AttachHandleGraphicsDelegate(HandleGraphicsPicturePay);
			
			RegisterPicturePay(p_picturePay_4_5_6);
			
			p_pictureIndexes = new PhantomArrayList<int>();//0,7,8,9,10
			p_pictureIndexes.Add(0);
			p_pictureIndexes.Add(7);
			p_pictureIndexes.Add(8);
			p_pictureIndexes.Add(9);
			p_pictureIndexes.Add(10);
			
			HydraPicturePay p_picturePay_7_8_9_10 = 
				new HydraPicturePay((mathModel as LadyOfEgyptMathClass).GetExpandedPay(12), p_pictureIndexes, 9, 14);
			p_picturePay_7_8_9_10.AttachHandleGraphicsDelegate(HandleGraphicsPicturePay);
			
			RegisterPicturePay(p_picturePay_7_8_9_10);
					
		}
		
		protected void CreateSingleSymbolPicturePay(int	iTriggerSymbol)
		{
			PhantomArrayList<int> p_pictureIndexes = new PhantomArrayList<int>();
			p_pictureIndexes.Add(0);
			p_pictureIndexes.Add(iTriggerSymbol);
			
			HydraPicturePay p_picturePay =
				new HydraPicturePay((mathModel as LadyOfEgyptMathClass).GetExpandedPay(iTriggerSymbol-1), p_pictureIndexes, 9, iTriggerSymbol);
			p_picturePay.AttachHandleGraphicsDelegate(HandleGraphicsPicturePay);
			
			RegisterPicturePay(p_picturePay);
		}
		
		/// <summary>
		/// The same picture pay object goes to both reel sets, so they share its state and sprite
		/// list.
		/// </summary>
		protected void RegisterPicturePay(HydraPicturePay pPicturePay)
		{
			(pListReelSets.At(0) as HydraSpeedSpinsReelSet).RegisterPicturePay(pPicturePay);
			(pListReelSets.At(1) as HydraSpeedSpinsReelSet).RegisterPicturePay(pPicturePay);
			
		}
		
		
		/// <summary>
		/// Rebuilds the pay's sprites on every call. A large static tile, picked by picture index,
		/// starts hidden at the anchor under a reveal animation scaled by 2.1. The reveal starts
		/// now, its hit sound plays at +250 ms and the picture fades in at +625 ms.
		/// </summary>
		protected void HandleGraphicsPicturePay(HydraPicturePay pPicturePay, PhantomPoint ppAnchor)
		{
			pPicturePay.pList_Sprites.Clear();
			
			PhantomSprite small_Picture = new PhantomSprite();
			
			small_Picture.CreateFromTileMap(assetMap_LadyOfEgypt.pTileMap_MainStaticLargeSymbols);
			
			small_Picture.SetCurrentTile(pPicturePay.GetPictureIndex());
			
			small_Picture.SetFadeLevel(0.0f);
			small_Picture.SetMidPosition(ppAnchor);
			
			pPicturePay.pList_Sprites.Add(small_Picture);

			PhantomSprite revealSprite = new PhantomSprite();
			revealSprite.CreateFromAnimatingTileMap(assetMap_SpeedSpins.pAnim_Reveal);
			
			revealSprite.SetMidPosition(ppAnchor);
			revealSprite.SetScale(2.1f);
			
			pPicturePay.pList_Sprites.Add(revealSprite);
			
			{
				float startTime = PhantomUtil.PhantomGetTimeMS();
				revealSprite.QueueStartAnimation(startTime);
				revealSprite.QueuePlaySound(startTime + 250.0f, assetMap_SpeedSpins.pSample_ExpandHit);
				startTime += 625.0f;
				
				small_Picture.QueueFade(startTime, 0.0f, 1.0f, 1.0f);
			}
		}
		#endregion
		
		/// <summary>
		/// These must match the indexes used in InitSymbolLists and InitJackpotReelSymbols.
		/// </summary>
		protected override int GetBonusSymbolIndex() { return 11; }
		protected override int GetJackpotSymbolIndex() { return 4; }
		
		#region Cheat Window Functions
		protected override void InitCheatWindow()
		{
			base.InitCheatWindow();
			
			// Ten single-value free-spin picks, the same for both reel sets.
			int[] p_iPicks = { 8, 0, 48, 13, 17, 15, 22, 53, 32, 88 };
			int[][][] p_pFreeSpinPossibilities = new int[2][][];
			
			for(int i = 0; i < 2; i++)
			{
				p_pFreeSpinPossibilities[i] = new int[10][];
				for(int j = 0; j < 10; j++)
				{
					p_pFreeSpinPossibilities[i][j] = new int[] { p_iPicks[j] };
				}
			}
			
			pCheatWindow.ActivateFreeSpinCheat(p_pFreeSpinPossibilities);
		}
		
		protected override int GetNumberOfFreeSpinsAwarded()
		{
			// Counts the bonus symbols on the current set. The initial table applies outside free
			// spins, the retrigger table inside them.
			int p_iNumberOfScatters = GetNumberOfSymbols(GetAppropriateMasterReelSet().GetReelSetID(), GetBonusSymbolIndex(), true);
			
			if(m_bDoingFreeSpins == false)
			{
				return mathModel.GetNumberOfInitialFreeSpins(p_iNumberOfScatters);
			}
			else
			{
				return mathModel.GetNumberOfRetriggerFreeSpins(p_iNumberOfScatters);
			}
		}
		#endregion /* CHEAT WINDOW FUNCTIONS */
		
		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
			
			iBonusSymbolsLandedCount = 0;
			pList_InactiveLanding.Clear();
			pList_ActiveLanding.Clear();
			// The jackpot symbol is given the current progressive prize at every spin reset.
			pSymbols_JackpotReel[4].SetSymbolPay(new int[] { (mathModel as LadyOfEgyptMathClass).GetProgressivePrize()});
			for(int i = 0; i < 10; i++)
			{
				pSprite_WildFireTop[i].SetFadeLevel(0.0f);
				pSprite_WildFireBottom[i].SetFadeLevel(0.0f);
				// Bit i of the wild-reel mask lights reel i, but only during free spins. For
				// example, mask 0b10100 lights reels 2 and 4.
				if((((mathModel as LadyOfEgyptMathClass).GetWildReels() >> i) & 1) == 1 && m_bDoingFreeSpins)
				{
					pSprite_WildFireTop[i].SetFadeLevel(1.0f);
					pSprite_WildFireBottom[i].SetFadeLevel(1.0f);
				}
			}
		}
		
		#region RenderMethods
		public override void RenderSymbolsLayer()
		{
			for(int i = 0; i < 10; i++)
			{
				// The flame is centred on the top edge of the reel's clip rect, pushed a small
				// fixed amount further out, and scaled like that reel's symbols.
				PhantomPoint pos = GetAppropriateMasterReelSet().GetReel(i).GetClipRect().Center();;
				pos.y -= GetAppropriateMasterReelSet().GetReel(i).GetClipRect().h/2;
				pos.y -= 0.034722224f;
				pSprite_WildFireTop[i].SetScale(GetAppropriateMasterReelSet().GetSymbolScaleOnReel(i));
				pSprite_WildFireTop[i].SetMidPosition(pos);
				pSprite_WildFireTop[i].Update();
				pSprite_WildFireTop[i].Draw();
				
				// The bottom flame mirrors the top one around the clip rect's bottom edge.
				pos = GetAppropriateMasterReelSet().GetReel(i).GetClipRect().Center();;
				pos.y += GetAppropriateMasterReelSet().GetReel(i).GetClipRect().h/2;
				pos.y += 0.034722224f;
				pSprite_WildFireBottom[i].SetScale(GetAppropriateMasterReelSet().GetSymbolScaleOnReel(i));
				pSprite_WildFireBottom[i].SetMidPosition(pos);
				pSprite_WildFireBottom[i].Update();
				pSprite_WildFireBottom[i].Draw();
			}
			
            // The flames are drawn before the base symbols, so symbols appear over them.
            base.RenderSymbolsLayer();
        }
        
        protected override void RenderAfterFirstSymbolsLayer()
        {
        	// Draws the base overlay, then the landing sprites for reels past the active range.
        	base.RenderSymbolOverlayLayer();
        	
        	for(int i = 0; i < pList_InactiveLanding.Size(); i++)
        	{
        		pList_InactiveLanding.At(i).Update();
        		pList_InactiveLanding.At(i).Draw();
        	}
        }
        
        protected override void RenderAfterSecondSymbolsLayer()
        {
        	// Draws the base overlay again, then the landing sprites for reels in the active
        	// range.
        	base.RenderSymbolOverlayLayer();
        	
        	for(int i = 0; i < pList_ActiveLanding.Size(); i++)
        	{
        		pList_ActiveLanding.At(i).Update();
        		pList_ActiveLanding.At(i).Draw();
        	}
        }
        
		#endregion
		
		#region ReelAnimations
		/// <summary>
		/// Checks visible rows 1 to N of the landed reel, skipping the buffer rows. A bonus symbol
		/// counts only while the reel id minus the landed count is at most 6, and the trigger
		/// sample index is capped at 5. Its sprite fades in and animates at +500 ms and fades out
		/// at +1000 ms. When the reel id exceeds (active set index + 1) * 2, the sprite is scaled
		/// to 0.6 and goes to the inactive list; for example, set 1 gives a threshold of 4, so reel
		/// 5 is scaled. The count rises even in insta-spin mode.
		/// </summary>
		protected override void PlayBonusLandingAnimation(int iSetID, int iReelID)
		{
			HydraSpeedSpinsReelSet bonusSet = GetAppropriateMasterReelSet();
			PhantomSprite bonusBG = new PhantomSprite();
			float time = PhantomUtil.PhantomGetTimeMS() + 500.0f;
			
			for(int i = 1; i < bonusSet.GetReel(iReelID).GetNumberOfVisibleRows() + 1; i++)
			{
				if (bonusSet.GetSymbolImageIndex(iReelID, i) == GetBonusSymbolIndex()
					&& (iReelID - iBonusSymbolsLandedCount) <= 6)
				{
					if (iBonusSymbolsLandedCount < 6)
					{
						pAssetMap_Blade.pSamples_BladeBonusTrigs[iBonusSymbolsLandedCount].Play();
					}
					else
					{
						pAssetMap_Blade.pSamples_BladeBonusTrigs[5].Play();
					}
					
					bonusBG = new PhantomSprite();
					bonusBG.CreateFromAnimatingTileMap(assetMap_LadyOfEgypt.pAnim_BonusLanding);
					
					if((bonusSet.GetActiveSetIndex()+1)*2 < iReelID)
					{
						bonusBG.SetScale(0.6f);
					}
					
					if(bInstaSpinsEnabled == false)
					{
						bonusBG.SetFadeLevel(0.0f);
						bonusBG.QueueFade(time, 0.0f, 1.0f, 1.0f);
						bonusBG.QueueStartAnimation(time);
						bonusBG.QueueFade(time + 500, 1.0f, 0.0f, 1.0f);
						bonusBG.SetMidPosition(bonusSet.GetSymbolMidPosition(iReelID, i));
					}
					iBonusSymbolsLandedCount++;
					
					if(bInstaSpinsEnabled == false)
					{
						if((bonusSet.GetActiveSetIndex()+1)*2 < iReelID)
						{
							pList_InactiveLanding.Add(bonusBG);
						}
						else
						{
							pList_ActiveLanding.Add(bonusBG);	
						}
			
					}
				}
			}
			
		}
		#endregion
		
		public override void FadeBackToBaseReelPlate(float fDuration)
		{
			base.FadeBackToBaseReelPlate(fDuration);
			
			// Hides every flame when the plate returns to the base game.
			for(int i = 0; i < 10; i++)
			{
				pSprite_WildFireTop[i].SetFadeLevel(0.0f);
				pSprite_WildFireBottom[i].SetFadeLevel(0.0f);
			}
		}
		
		protected override void FirePostSpinEvent()
		{
			base.FirePostSpinEvent();
			// Landing sprites last only for one spin.
			pList_InactiveLanding.Clear();
			pList_ActiveLanding.Clear();
		}
		
		#region MusicAndFade
		private void AmbientMusicFadeIn(float fFadeDuration)
		{
			// Restarts the loop only when it is silent or still fading, so repeated calls do not
			// restart a loop that is already playing.
			if(!assetMap_LadyOfEgypt.pSample_GG_SpinsLoop.IsPlaying() || assetMap_LadyOfEgypt.pSample_GG_SpinsLoop.IsFading())
			{
				assetMap_LadyOfEgypt.pSample_GG_SpinsLoop.SetFadeIn(fFadeDuration, 50, 2);
			}
		}
		
		private void AmbientMusicFadeOut()
		{
			if(assetMap_LadyOfEgypt.pSample_GG_SpinsLoop.IsPlaying())
			{
				assetMap_LadyOfEgypt.pSample_GG_SpinsLoop.SetFadeOut(1000.0f, 100, 4);
			}
		}
		#endregion
		
		#region Transitions
		protected override void InitTransInABonus()
		{
			base.InitTransInABonus();
			AmbientMusicFadeOut();
		}
		
		/// <summary>
		/// This runs on every update after the timer finishes; the check inside AmbientMusicFadeIn
		/// keeps the repeats harmless.
		/// </summary>
		protected override void UpdateFSTransOut()
		{
			base.UpdateFSTransOut();
			if(pSprite_Timer.ActionsComplete())
			{
				AmbientMusicFadeIn(2000.0f);
			}
		}
		
		public override void SetAllReelsToSpin()
		{
			base.SetAllReelsToSpin();
			// During free spins the free-spin music plays instead of the ambient loop.
			if(!m_bDoingFreeSpins)
			{
				AmbientMusicFadeIn(100.0f);
			}
		}
		
		public override void HandleReelLandedEvent(int iSetID, int iReelID)
		{
			base.HandleReelLandedEvent(iSetID, iReelID);
			HydraSpeedSpinsReelSet pSetToSpin = GetAppropriateMasterReelSet();
			
			// Any landing reel cuts off the last-reel anticipation sound.
			if(assetMap_LadyOfEgypt.pSample_LastReelAnticipation.IsPlaying())
			{
				assetMap_LadyOfEgypt.pSample_LastReelAnticipation.Stop();
			}
		}
		
		protected override void InitTransOutBonus()
		{
			// Outside insta-spin mode, the free-spin music fades over 500 ms and the end sting
			// plays before the base transition runs.
			if(!bInstaSpinsEnabled)
			{
				pSlotCelebrationManager.StopFreeSpinMusic(500.0f);
				assetMap_LadyOfEgypt.pSample_ZanzibarEnd.Play();
			}
			base.InitTransOutBonus();
		}
		#endregion
		
		public override void StartCountup(long winAmount)
		{
			base.StartCountup(winAmount);
			// Silenced for the countup; HandleFinishPayouts brings it back after payout.
			AmbientMusicFadeOut();
		}
		
		#region EventHandlers
        protected void HandleFinishPayouts(SlotEvent e)
        {
            if(!m_bDoingFreeSpins)
            {
            	AmbientMusicFadeIn(500.0f);	
            }
        }
		#endregion
	}
}
