/*
 * Sets up a five-reel, 40-line slot on top of a Hydra Blade base game and then runs its spins and
 * free-spin bonus through overridden state hooks. The Init overrides build, in turn, the asset
 * map, math model, sprites, symbol arrays, eleven reel sets, payline renderers, bonus wheels and
 * celebrations. A base spin uses reel set 0. When three or more bonus symbols (index 11) land, the
 * pre-pay queue adds a landing buffer, a scatter-pay transition and free spins. In the free-spin
 * intro the inner wheel's wedge value picks how many reel sets ActivateReelSet turns on. Timers
 * and a dummy sprite's action queue hold each bonus state until its animations finish.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.CheshireCatHD
{
	/// <summary>
	/// Most Init overrides call the base version first and then add this game's data. The symbol
	/// arrays and reel sets built here are looked up by index from many later methods.
	/// </summary>
	public class CheshireCatHDSlotGame : HydraBladeSlotGameHD
	{
		public CheshireCatHDSlotGame ()
		{
		
		}
		
		/// <summary>
		/// Get the name with for the slot game
		/// </summary>
		/// <returns></returns>
		public override string GetSlotName()
		{
		    return ("The Cheshire Cat");
		}

		/// <summary>
		/// This is the music that plays on the player select demo
		/// </summary>
		/// <returns></returns>
		public override PhantomSample GetIntroMusic()
		{
			// The same sample is queued again when free spins end, in InitFSTransOut.
			return (assetMap_CC.pSample_CheshireMusicEnding);
		}

		/// <summary>
		/// Handle some initializations here
		/// </summary>
		public override void InitPreAssetVariables()
		{
		    // Every line is bet: the bet count equals the 40 paylines, and the per-line bet starts
		    // at the configured default.
		    base.InitPreAssetVariables();
			m_iNumberOfPaylines = 40;
			m_iPaylinesBetCount = 40;
			m_iBetPerLine = CONFIG_defaultBetPerLine;
			
			// Every timer slot starts at -1, the same id value passed to the untracked StartTimer
			// calls in UpdateFSClickToContinue.
			for (int i = 0; i < iTimeIDs.Length; i ++)
			{
			    iTimeIDs [i] = (-1);
			}
		}

		/// <summary>
		/// Initializes the asset maps and add them to the asset map manager
		/// </summary>
		protected override void InitializeAssetMaps()
		{
		    base.InitializeAssetMaps();
			// Later init steps read assetMap_CC for sprites, coordinates, sounds and the math
			// loader, so they depend on this having run first.
			assetMap_CC = new CheshireCatHDAssetMap(atlas);			
			assetMapManager.Add(assetMap_CC);
		}

		/// <summary>
		/// Creates a CheshireCatHDMathModel to control wins and symbol generation
		/// </summary>
		public override void InitMathModel()
		{
		    base.InitMathModel();
			// Every later cast of mathModel to CheshireCatHDMathModel relies on this being the
			// object created. The loader must be attached before InitMathVars reads from it.
			mathModel = new CheshireCatHDMathModel();
			mathModel.SetMathLoader(assetMap_CC.mathLoader);
			mathModel.InitMathVars();
		}

		/// <summary>
		/// Inits the bonus wheel.
		/// </summary>
		public override void InitAllOtherAssets()
		{
			base.InitAllOtherAssets();

			// InitBonusWheel reads the wheel sprites made in InitPhantomSprites and the wedge
			// values from the math model, so both must exist before this runs.
			InitBonusWheel();
		}
		
		/// <summary>
		/// Creates the cheshire cat bonus wheel
		/// </summary>
		protected virtual void InitBonusWheel()
		{
		    // The inner wheel's wedges carry reel-set counts, and its stopped wedge value later
		    // becomes iNumOfArray. The outer wheel's wedges carry wild-state values.
		    pWheel_Inner = new CheshireCatHDWheel();
		    pWheel_Inner.AttachControlSprite(pSprite_InnerWheel);
			pWheel_Inner.SetSpinStartedSound(assetMap_CC.pSample_Wheel_sm_loop_fast);
			pWheel_Inner.SetSpinStoppedSound(assetMap_CC.pSample_CheshireWheelStop);
			pWheel_Inner.SetNeedleTickSamples(assetMap_CC.pSample_WheelSpinClick);
			pWheel_Inner.SetSlowDownSample(assetMap_CC.pSample_Wheel_sm_loop_slow);
			// In insta-spin mode the first three control values drop to 0.1 and the last becomes
			// 3600*1000. In normal mode the inner wheel gets -270 and the outer +270 as the last
			// value.
			if (!bInstaSpinsEnabled)
			    pWheel_Inner.SetControlVariables(750, 5500, 6500, -270);
			else
			    pWheel_Inner.SetControlVariables(0.1f, 0.1f, 0.1f, 3600*1000);
		    pWheel_Inner.SetNeedleLocationOffset(180);
			pWheel_Inner.SetRotationToDegree(45);
			pWheel_Inner.SlowDownInterpParam = 2.7f;
			int i;
			// With iNumWedges at 8, each wedge is 45 degrees and the half-width offset is 22.5.
			// The inner wheel's first wedge therefore starts at 112.5.
			float wedgeWidth = 360f / iNumWedges;
			float offsetStart = wedgeWidth / 2;
			float wedgeStart = 90f + offsetStart;
			float wedgeEnd;
			// The count list is read at indices 0 to iNumWedges-1, so it must hold at least eight
			// entries.
			PhantomArrayList<int> iCounts = (mathModel as CheshireCatHDMathModel).GetWheelValuesArrayCount();
			
			for (i = 0; i < iNumWedges; i++)
			{
			    // Each end becomes the next start, so the wedges tile the circle. Inner trace:
			    // 112.5-157.5, 157.5-202.5, and so on up to 337.5, which wraps to 22.5; then
			    // 22.5-67.5 and 67.5-112.5 close the ring.
			    wedgeEnd = GetWheelWedgeEnd(wedgeStart, wedgeWidth);
			    pWheel_Inner.AddWedge(new HydraWheelWedge(wedgeStart, wedgeEnd, i, iCounts.At(i)));
			    wedgeStart = wedgeEnd;
			}
			
			pWheel_Outer = new CheshireCatHDWheel();
		    pWheel_Outer.AttachControlSprite(pSprite_OuterWheel);
			pWheel_Outer.SetSpinStartedSound(assetMap_CC.pSample_Wheel_lg_loop_fast);
			pWheel_Outer.SetSpinStoppedSound(assetMap_CC.pSample_CheshireWheelStop_2);
			pWheel_Outer.SetNeedleTickSamples(assetMap_CC.pSample_WheelSpinClick);
			pWheel_Outer.SetSlowDownSample(assetMap_CC.pSample_Wheel_lg_loop_slow);
			pWheel_Outer.SetStopSparkleSample(assetMap_CC.pSample_Sparkle);
			if (!bInstaSpinsEnabled)
			    pWheel_Outer.SetControlVariables(750, 6500, 8000, 270);
			else
			    pWheel_Outer.SetControlVariables(0.1f, 0.1f, 0.1f, 3600*1000);
		    pWheel_Outer.SetNeedleLocationOffset(180);
			pWheel_Outer.SetRotationToDegree(180);
			pWheel_Outer.SlowDownInterpParam = 1.7f;
			
			// The outer wheel starts half a wedge below zero, so wedge 0 spans -22.5 to 22.5 and
			// wedge 7 ends at 337.5. The negative start is never wrapped; only ends that reach 360
			// are.
			wedgeStart = 0f - offsetStart;
			PhantomArrayList<int> iStates = (mathModel as CheshireCatHDMathModel).GetWheelValuesWildState();
			
			for (i = 0; i < iNumWedges; i++)
			{
			    wedgeEnd = GetWheelWedgeEnd(wedgeStart, wedgeWidth);
			    pWheel_Outer.AddWedge(new HydraWheelWedge(wedgeStart, wedgeEnd, i, iStates.At(i)));
			    wedgeStart = wedgeEnd;
			}
			
			// The two wheel sprites replace layers 8 and 7 of the intro composition, so the intro
			// animation draws the live wheels. That composition becomes pSprite_WheelAnim, which
			// starts at fade 0 until InitFSClickToContinue shows it.
			assetMap_CC.pAEComp_IntroWheel.ReplaceLayerWithPhantomSprite(8, pSprite_InnerWheel, false);
			assetMap_CC.pAEComp_IntroWheel.ReplaceLayerWithPhantomSprite(7, pSprite_OuterWheel, false);
			pSprite_WheelAnim = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_CC.pAEComp_IntroWheel, _CENTER, 0f);
		}

		/// <summary>
		/// Gets the wheel wedge's degree end
		/// </summary>
		/// <returns>The wheel wedge's degree end.</returns>
		/// <param name="fStart">The starting degree</param>
		/// <param name="fWidth">The wedge's width in degrees</param>
		private float GetWheelWedgeEnd(float fStart, float fWidth)
		{
		    // Only one 360 is subtracted, which is enough while the start is under 360 and the
		    // width is 45. Example: 337.5 + 45 = 382.5, which becomes 22.5.
		    float fEnd = fStart + fWidth;
		    if (fEnd >= 360)
		    {
		        fEnd -= 360;
		    }
		    return (fEnd);
		}
		
		/// <summary>
		/// The sprites created with a trailing 0f are the ones later shown by SetFadeLevel or
		/// QueueFade calls. Those created without it are drawn every frame from the start.
		/// </summary>
		public override void InitPhantomSprites()
		{
		    // Set up the phantom sprites that we will need
			base.InitPhantomSprites();
			
			// ENGINE
			pSprite_ReelFrame_BG = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_CC.pAEComp_FRM_Regular, _CENTER);
			
			// The free-spin frame starts from the first frame composition. SpinWheelToRandomWedge
			// replaces it with the composition at index iNumOfArray - 1 once the wheel result is
			// known.
			pSprite_ReelFrame_FS = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_CC.pAEComp_FSFrames[0], _CENTER, 0f);
			
			pSprite_Background = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_CC.pAEComp_BKG, _CENTER);
			// The inner and outer wheel sprites must exist before InitBonusWheel attaches them as
			// control sprites and inserts them into the intro composition.
			pSprite_InnerWheel = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_CC.pAEComp_InnerWheel, _CENTER);
			pSprite_OuterWheel = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_CC.pAEComp_OuterWheel, _CENTER);
			pSprite_FaceWheel = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_CC.pAEComp_FaceWheel, _CENTER, 0f);
			pSprite_AnticipationWheel = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_CC.pAEComp_AnticipationWheel, _CENTER, 0f);
			pSprite_HighlightWheel = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_CC.pAEComp_HighlightWheel, _CENTER, 0f);
			pSprite_SparkWheel = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_CC.pAEComp_SparkWheel, _CENTER, 0f);
			pSprite_PointerWheel = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_CC.pAEComp_PointerWheel, _CENTER, 0f);
			pSprite_CenterWheel = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_CC.pAEComp_CenterWheel, _CENTER, 0f);
			
			pSprite_TransitionBurst = PhantomSpriteFactory.CreateParticleSprite(assetMap_CC.pParticle_TransitionBurst, _CENTER, 0f, false, true);
			pSprite_BonusTriggered = PhantomSpriteFactory.CreateTextureSprite(assetMap_CC.pTexture_BonusTriggered, assetMap_CC.coordLoader.GetMidPoint(129), 0f);
			
			pSprite_FreeSpinsAwardedText = PhantomSpriteFactory.CreateTextureSprite(assetMap_CC.pTexture_FreeSpinsAwarded, assetMap_CC.coordLoader.GetMidPoint(130), 0f);
			// The initial text "10" is replaced by the awarded count in DisplayFreeSpinAwarded.
			// The width limit comes from coordinate rect 127, the same rect that gives the
			// midpoint.
			pSprite_FreeSpinsAwardedCount = PhantomSpriteFactory.CreateFontSprite(assetMap_CC.pFont_TallyWinStackFont, assetMap_CC.coordLoader.GetMidPoint(127), 0f, "10", assetMap_CC.coordLoader.GetRect(127).w);
			pSprite_FreeSpinsAwardedCount.SetScale(1.3f);
			pSprite_TouchToStartBonus = PhantomSpriteFactory.CreateTextureSprite(assetMap_CC.pTexture_TouchToStartBonus, assetMap_CC.coordLoader.GetMidPoint(131), 0f);
			
			// This texture comes from the shared Blade asset map and is centred. The win-stack
			// variant below uses this game's own texture at coordinate 134.
			pSprite_BonusGuarantee = PhantomSpriteFactory.CreateTextureSprite(pAssetMap_Blade.pTexture_BonusGuarantee, _CENTER, 0f);
			pSprite_BonusGuarantee_WinStack = PhantomSpriteFactory.CreateTextureSprite(assetMap_CC.pTexture_BonusGuaranteeWinStack, assetMap_CC.coordLoader.GetMidPoint(134), 0f);

			
			pSprite_LogoBanner = PhantomSpriteFactory.CreateTextureSprite(assetMap_CC.pTexture_LogoBanner, assetMap_CC.coordLoader.GetMidPoint(133), 0f);
			
			// Mini symbols
			for (int i = 0; i < 11; i++)
			{
			    // One mini sprite is made for each of symbol indices 0 to 10.
			    // InitPostAssetVariables hands these to the win stack, which draws the bonus
			    // symbol 11 from an AE composition instead.
			    pSprites_MiniSymbol[i] = PhantomSpriteFactory.CreateTextureSprite(assetMap_CC.pTextures_MiniSymbols[i], default(PhantomPoint), 1);
			}
		}

		protected override void InitSymbolLists()
		{
 			// The main set has 12 symbols, 0 to 10 plus the bonus symbol 11. The free and
 			// free-mini sets stop at index 10, so free-spin reels can never show the bonus symbol.
 			pSymbols_Main = new HydraSymbol[12];
			pSymbols_Free = new HydraSymbol[11];
 			pSymbols_FreeMini = new HydraSymbol[11];
 			
			int i = 0;
			PhantomRect normalRect = assetMap_CC.coordLoader.GetRect(8);
			PhantomRect miniRect = assetMap_CC.coordLoader.GetRect(19);
			// The reel area runs from reel 0's left edge (rect 3) to reel 4's right edge (rect 7 x
			// plus w), with reel 0's height. Example: with rect 3 at x 0.1 and rect 7 at x 0.7, w
			// 0.15, the width is 0.75. RenderSymbolOverlayLayer clips to it.
			pRect_Reel = new PhantomRect(assetMap_CC.coordLoader.GetRect(3).x, assetMap_CC.coordLoader.GetRect(3).y, assetMap_CC.coordLoader.GetRect(7).x + assetMap_CC.coordLoader.GetRect(7).w - assetMap_CC.coordLoader.GetRect(3).x, assetMap_CC.coordLoader.GetRect(3).h);
			for (i = 0; i < 12; i++)
			{
			    // Each array gets its own HydraSymbol objects even for the same index, so wild,
			    // scatter or render settings made on one set do not reach the others.
			    HydraSymbol symbol = new HydraSymbol(i, assetMap_CC.pAnims_MainSymbols[i], normalRect.w, normalRect.h);
			    symbol.SetSymbolPay(mathModel.GetHydraSymbolPays(i));
			    pSymbols_Main[i] = symbol;
			    
			    if (i < 11)
			    {
			        symbol = new HydraSymbol(i, assetMap_CC.pAnims_MainSymbols[i], normalRect.w, normalRect.h);
			        symbol.SetSymbolPay(mathModel.GetHydraSymbolPays(i));
			        pSymbols_Free[i] = symbol;
			        
			        // Free-mini symbols use the free-spin animations sized to rect 19, the reel
			        // layout of the smaller multi-set boards.
			        symbol = new HydraSymbol(i, assetMap_CC.pAnims_FreeSymbols[i], miniRect.w, miniRect.h);
			        symbol.SetSymbolPay(mathModel.GetHydraSymbolPays(i));
			        pSymbols_FreeMini[i] = symbol;
			    }
			}

			// Index 0 is the wild in all three sets. Only the main set marks 11 as bonus and
			// scatter. Index 1 gets special render behaviour in every set and a custom cat shadow
			// in GetPaylineRenderer.
			pSymbols_Main[0].SetWildBehavior(true, true);
			pSymbols_Main[0].SetAECompAsSymbolAnimation(assetMap_CC.pAEComp_SYM_WILD);
			pSymbols_Main[11].SetWildBehavior(false, false);
			pSymbols_Main[11].SetIsBonusSymbol(true);
			pSymbols_Main[11].SetIsScatterSymbol(true);
			pSymbols_Main[11].SetAECompAsSymbolAnimation(assetMap_CC.pAEComp_SYM_BONUS);
			pSymbols_Main[11].SetRenderBehavior(true, true);
			pSymbols_Main[1].SetRenderBehavior(true, true);
			
			pSymbols_Free[0].SetWildBehavior(true, true);
			pSymbols_Free[0].SetAECompAsSymbolAnimation(assetMap_CC.pAEComp_SYM_WILD);
			// The free-spin wild keeps its AE composition but has animation turned off. The
			// free-mini wild gets neither the composition nor this call.
			pSymbols_Free[0].SetAnimationEnabled(false);
			pSymbols_Free[1].SetRenderBehavior(true, true);
			
			pSymbols_FreeMini[0].SetWildBehavior(true, true);
			pSymbols_FreeMini[1].SetRenderBehavior(true, true);
		}

		/// <summary>
		/// Inits the paylines and colors
		/// </summary>
		public override void InitPaylineRenderer()
		{		
		    base.InitPaylineRenderer();
			// InitReelSets reads its shapes and colours from this configuration, so the
			// configuration must be created before the reel sets are built.
			pPaylineConfiguration = new PaylineConfiguration_40_Lines_Blade();
		}
		
        public override bool CollectablesEnabled()
        {
            return true;
        }

        protected override void SetupCollectablesInfo(CollectablesSlotInfo collectableInfo)
        {
            base.SetupCollectablesInfo(collectableInfo);

            // Set 0 is registered with 12 symbols, matching pSymbols_Main. Sets 1 to 10 are
            // registered with 11, matching the free-spin arrays that lack the bonus symbol.
            collectableInfo.SetReelSetInfo(0, 12, -1);

            for (int iReelSetId = 1; iReelSetId < 11; ++iReelSetId)
            {
                collectableInfo.SetReelSetInfo(iReelSetId, 11, 92);
            }
        }

		/// <summary>
		/// Inits the reel sets with paylines and probabilities
		/// </summary>
		protected override void InitReelSets()
		{
			// Sets are added in ID order 0 to 10: 0 uses the main symbols, 1 the full-size free
			// symbols and 2 to 10 the mini ones. ActivateReelSet and every pListReelSets.At(id)
			// lookup rely on that order.
			int[][] paylinesShape = pPaylineConfiguration.GetPaylineShapes();
			PhantomColor[] paylineColors = pPaylineConfiguration.GetPaylineColors();
			
			// Base game
			HydraSymbol[] syms;
			
			for (int i = 0; i < 11; i++)
			{
			    syms = null;
                if (i == 0) 
                {
                    syms = pSymbols_Main;
                } 
                else if (i == 1) 
                {
                    syms = pSymbols_Free;
                } 
                else 
                {
                    syms = pSymbols_FreeMini;
                }

				// The math model supplies per-set reel probabilities, and their outer length fixes
				// how many reels InitReelSet creates for the set.
				InitReelSet(i, m_iBetPerLine, syms, paylinesShape, paylineColors, (mathModel as CheshireCatHDMathModel).GetReelProbsForSet(i));
			}
			
			// Index 0 gives the range {0, 0}, so only the base set starts active and visible.
			ActivateReelSet(0);
		}
		
		/// <summary>
		/// The base game cycles its payline display every 1500, free spins every 650, and
		/// insta-spin mode every 5.
		/// </summary>
		public override float GetPaylineCycleInterval()
		{
		    if (!bInstaSpinsEnabled)
		    {
    			if (GetAppropriateReelSet() == 0)
    			    return 1500;
    			return 650;
	        }
	        
	        return 5;
		}
		
		protected override void InitReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
		    int iReelIndex;
			int iNumReels = reelProbs.Length;
			
			HydraReelSet newReelSet = new HydraReelSet();
			// HandleReelLandedEvent chains the reel stops and starts the bonus landing animations.
			// GetMultiplierForPayout is attached for payout calculation.
			newReelSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
			newReelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
			newReelSet.SetReelSetID(iSetID);
			newReelSet.AttachPaylineShapes(paylines);
			newReelSet.AttachPaylineColors(paylineColors);
			newReelSet.SetBetPerLine(betPerLine);
			newReelSet.SetPaylinesBetCount(m_iPaylinesBetCount);
			newReelSet.SetShouldStopAnimationsWhenCyclingPaylines(true);
			// Only the base set uses a variable cycle rate. This matches GetPaylineRenderer, which
			// turns on the dynamic rate only for set 0's renderer.
			if (iSetID == 0)
			    newReelSet.SetUseConstantPaylineCycleRate(false);
			else
    			newReelSet.SetUseConstantPaylineCycleRate(true);
			newReelSet.AttachPaylineRenderer(GetPaylineRenderer(iSetID));
			// Every set starts inactive, hidden and silent for line info; ActivateReelSet later
			// enables the chosen range.
			newReelSet.SetIsActive(false);
			newReelSet.SetIsVisible(false);
			newReelSet.SetDoBroadcastLineInfo(false);
						
			for(iReelIndex = 0; iReelIndex < iNumReels; iReelIndex++)
			{
				HydraSlotReel reel = new HydraSlotReel(iReelIndex, symbols, reelProbs[iReelIndex], 4, GetRectForReelWithSetID(iSetID, iReelIndex), true);
				// Sets 1, 2, 4 and 7 are the first IDs of the four ActivateReelSet ranges. With
				// several boards spinning together, only the first board plus the base set 0 plays
				// the reel-stop sound.
				if (iSetID == 0 || iSetID == 1 || iSetID == 2 || iSetID == 4 || iSetID == 7)
				{
					reel.SetReelStopSound(pAssetMap_Blade.pSample_ReelStop);
				}
				reel.SetRenderSymbolsOrder(false);
				reel.SetUseDirectSymbolSizeOption(true);
				
				//Add reel to reel set and increment the number of reels added to set
				newReelSet.Add(reel);
			}
			
			// Init runs only after every reel has been added, and the set is then appended so that
			// its list index equals iSetID.
			newReelSet.Init();
			pListReelSets.Add(newReelSet);
		}
		
		/// <summary>
		/// Each board's five reel rects sit in consecutive coordinate IDs, with boards 11 IDs
		/// apart: 3-7, 14-18, 25-29, 36-40, 47-51, 58-62, 69-73, 80-84. Sets 5 and 9 share one
		/// layout, as do 6 and 10. Example: set 3, reel 2 gives 27. An unmatched pair leaves -1,
		/// which is passed to GetRect as is.
		/// </summary>
		protected PhantomRect GetRectForReelWithSetID(int iSetID, int iReelID)
		{
			int iCoordID = -1;
			
			//Find coord ID
			if (iSetID == 0 || iSetID == 1)
			{
				switch (iReelID)
				{
					case (0): { iCoordID = 3; } break;
					case (1): { iCoordID = 4; } break;
					case (2): { iCoordID = 5; } break;
					case (3): { iCoordID = 6; } break;
					case (4): { iCoordID = 7; } break;
				}
			}
			else if (iSetID == 2)
			{
				switch (iReelID)
				{
					case (0): { iCoordID = 14; } break;
					case (1): { iCoordID = 15; } break;
					case (2): { iCoordID = 16; } break;
					case (3): { iCoordID = 17; } break;
					case (4): { iCoordID = 18; } break;
				}
			}
			else if (iSetID == 3)
			{
				switch (iReelID)
				{
					case (0): { iCoordID = 25; } break;
					case (1): { iCoordID = 26; } break;
					case (2): { iCoordID = 27; } break;
					case (3): { iCoordID = 28; } break;
					case (4): { iCoordID = 29; } break;
				}
			}
			else if (iSetID == 4)
			{
				switch (iReelID)
				{
					case (0): { iCoordID = 36; } break;
					case (1): { iCoordID = 37; } break;
					case (2): { iCoordID = 38; } break;
					case (3): { iCoordID = 39; } break;
					case (4): { iCoordID = 40; } break;
				}
			}
			else if (iSetID == 5 || iSetID == 9)
			{
				switch (iReelID)
				{
					case (0): { iCoordID = 47; } break;
					case (1): { iCoordID = 48; } break;
					case (2): { iCoordID = 49; } break;
					case (3): { iCoordID = 50; } break;
					case (4): { iCoordID = 51; } break;
				}
			}
			else if (iSetID == 6 || iSetID == 10)
			{
				switch (iReelID)
				{
					case (0): { iCoordID = 58; } break;
					case (1): { iCoordID = 59; } break;
					case (2): { iCoordID = 60; } break;
					case (3): { iCoordID = 61; } break;
					case (4): { iCoordID = 62; } break;
				}
			}
			else if (iSetID == 7)
			{
				switch (iReelID)
				{
					case (0): { iCoordID = 69; } break;
					case (1): { iCoordID = 70; } break;
					case (2): { iCoordID = 71; } break;
					case (3): { iCoordID = 72; } break;
					case (4): { iCoordID = 73 ; } break;
				}
			}
			else if (iSetID == 8)
			{
				switch (iReelID)
				{
					case (0): { iCoordID = 80; } break;
					case (1): { iCoordID = 81; } break;
					case (2): { iCoordID = 82; } break;
					case (3): { iCoordID = 83; } break;
					case (4): { iCoordID = 84; } break;
				}
			}
			
			PhantomRect reelRect = assetMap_CC.coordLoader.GetRect(iCoordID);
			
			//We need to nudge the reels up a 1/576th to make room for the reel enhancements
			if (iSetID == 0 || iSetID == 1)
			{
				// The height shrinks by twice the shift, so the rect loses 1/576 at both top and
				// bottom and stays centred.
				reelRect.y += 0.0017361111f;
				reelRect.h -= 0.0034722222f;
			}
			
			return (reelRect);
		}

		public override void HandleReelLandedEvent(int iSetID, int iReelID)
		{
		    // Reel landing is chained: when reel n lands it stops reel n+1 with 100 as the stop
		    // argument. Reel 4 is the last, so it stops nothing.
		    if (iReelID < 4)
		    {
		        pListReelSets.At(iSetID).StopReel(iReelID + 1, 100f);
		    }
		    
		    // A spin has five reels, so if each reel lands once, iBonusTrigCounter indexes 0 to 4
		    // of the five trigger samples. It is reset every spin in ResetSpinBasedVariables.
		    if (IsBonusPossible(iSetID, iReelID) && GetNumberOfBonusSymbolsOnReel(iSetID, iReelID) > 0)
		    {
		        PlaySymbolHitAnimation(iSetID, iReelID);
		        
    		    pSamples_BonusTrigs[iBonusTrigCounter].Play();
    		    iBonusTrigCounter++;
		    }
		}
		
		private void PlaySymbolHitAnimation(int iSetID, int iReelID)
		{
		    int i;
		    HydraSymbol[] syms = pListReelSets.At(iSetID).GetReel(iReelID).slotSymbols;
		    // The first and last entries of slotSymbols are skipped. Each bonus symbol found is
		    // hidden and a cloned hit animation is queued to start fBonusLandingDelay (250) after
		    // now.
		    for (i = 1; i < (syms.Length - 1); i++)
            {
                if (syms[i].GetIndex() == 11)
                {
                    HydraSymbol sym = syms[i];
                    sym.SetVisibility(false);
                    PhantomSprite tmp = new PhantomSprite();
                    tmp.CreateFromAnimatingTileMap(assetMap_CC.pAEComp_SYM_BONUS_HIT.Clone());
                    tmp.SetFadeLevel(1);
                    tmp.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS() + fBonusLandingDelay);
                    // Symbols and sprites are added in pairs, so the lists stay the same length.
                    // RenderSymbolOverlayLayer draws them in step, and ResetBonusLandingAnim shows
                    // the symbols again.
                    pList_Landing_Symbols.Add(sym);
                    pList_Landing_Sprites.Add(tmp);
                }
            }
		}
		
		/// <summary>
		/// The bonus symbols on the reels before iReelID are counted and compared with the minimum
		/// that still allows three in total. Reels 0 to 2 need none, reel 3 needs one earlier and
		/// reel 4 needs two, so hits only animate while a trigger is still reachable.
		/// </summary>
		private bool IsBonusPossible(int iReelSetID, int iReelID)
		{
		    bool bPossible = false;
		    
		    int iCheck = 0;
		    int i;
		    for (i = 0; i < iReelID; i++)
		    {
		        iCheck += GetNumberOfSymbolsOnReel(iReelSetID, i, 11);
		    }
		    
		    if (iCheck >= GetNumberOfBonusSymbolsNeededOnPreviousReels(iReelID))
		    {
		        bPossible = true;
		    }

		    return (bPossible);
		}
		
		private int GetNumberOfBonusSymbolsNeededOnPreviousReels(int iReelID)
		{
		    int iReturn = 0;
		    // Needed = max(3 - (5 - reel), 0). Trace: reel 4 gives 3 - 1 = 2, reel 3 gives 1, and
		    // reel 2 gives 0.
		    iReturn = UnityEngine.Mathf.Max(GetNumberOfBonusSymbolsToTriggerFreeSpins() - (5 - iReelID), 0);
		    
			return (iReturn);
		}
		
		private int GetNumberOfBonusSymbolsToTriggerFreeSpins()
		{
			return (3);
		}
		
		protected override void ResetSpinBasedVariables()
		{
			pNewWinstack.Reset(true);
			iBonusTrigCounter = 0;
			bUseBonusGuarantee = false;
			
		    // InitFSClickToContinue sets the first-spin flag, so the first free spin passes 1500
		    // to SpinAllReels and later spins pass 500.
		    if (bIsBonusFirstSpin)
		    {
		        bIsBonusFirstSpin = false;
		        fFirstNorvaTixDuration = 1500;
		    }
		    else
		        fFirstNorvaTixDuration = 500;
			
			// The landing animations are cleared before the base reset, so symbols hidden by last
			// spin's hit animations are visible again before the reels spin.
			ResetBonusLandingAnim();
			base.ResetSpinBasedVariables();
		}
		
		private void ResetBonusLandingAnim()
		{
		    for (int i = 0; i < pList_Landing_Symbols.Size(); i++)
		    {
		        // Visibility is restored before the lists are cleared; otherwise the symbols
		        // hidden in PlaySymbolHitAnimation would stay hidden. This also runs from the
		        // timer set in InitLandingAnimBuffer.
		        pList_Landing_Symbols.At(i).SetVisibility(true);
		    }
		    
		    pList_Landing_Symbols.Clear();
    	    pList_Landing_Sprites.Clear();
		}
		
		protected override void InitCoords()
		{
			base.InitCoords();
			// The logo takes rect 2 as is. The info banner gets a zero-height rect starting at the
			// logo's bottom edge. Example: y 0.05 and h 0.1 put the info rect at y 0.15 with h 0.
			PhantomRect tmpRect = assetMap_CC.coordLoader.GetRect(2);
			pList_HydraBladeCoords[0] = tmpRect.Clone();		// Game logo
			tmpRect.y += tmpRect.h;								
			tmpRect.h = 0;										// Game info
			pList_HydraBladeCoords[1] = tmpRect.Clone();
			
			// InitScalingVariables runs only after both Blade coordinates have been written.
			InitScalingVariables();
		}

		private HydraPaylineRenderer GetPaylineRenderer (int iSetID)
		{
			// Set 0's renderer uses 600 as its fourth argument, a dynamic cycle rate and custom
			// shadows for the cat (1) and bonus (11) symbols. The three renderers differ only in
			// the setup shown in each branch.
			if (iSetID == 0)
			{
				// The renderer takes pSymbols_Main[1] and [11], so InitSymbolLists must have run
				// before InitReelSets calls this.
				HydraPaylineRenderer pr = new HydraSymbolScalingPaylineRenderer(GetGlobalReelframeScale, null, GetWinningSymbolMaxScale(), 600, pPoint_ReelframeMinCenter, assetMap_CC.pTexture_Shadow, null, null, GetMaxShadowOffset());
				(pr as HydraSymbolScalingPaylineRenderer).SetShouldAllClonedSymbolsAnimate();
				(pr as HydraSymbolScalingPaylineRenderer).SetUsesDynamicCycleRate();
				(pr as HydraSymbolScalingPaylineRenderer).SetCustomShadowTextureForSymbol(pSymbols_Main[1],assetMap_CC.pTexture_ShadowCat);
				(pr as HydraSymbolScalingPaylineRenderer).SetCustomShadowTextureForSymbol(pSymbols_Main[11],assetMap_CC.pTexture_ShadowBonus);
				return (pr);
			}
			else if (iSetID == 1)
			{
				// The full-size free set uses 260 as its fourth argument, a fixed cycle rate and
				// only the cat shadow, since this set has no bonus symbol.
				HydraPaylineRenderer pr = new HydraSymbolScalingPaylineRenderer(GetGlobalReelframeScale, null, GetWinningSymbolMaxScale(), 260, pPoint_ReelframeMinCenter, assetMap_CC.pTexture_Shadow, null, null, GetMaxShadowOffset());
				(pr as HydraSymbolScalingPaylineRenderer).SetShouldAllClonedSymbolsAnimate();
				(pr as HydraSymbolScalingPaylineRenderer).SetUsesDynamicCycleRate(false);
				(pr as HydraSymbolScalingPaylineRenderer).SetCustomShadowTextureForSymbol(pSymbols_Free[1],assetMap_CC.pTexture_ShadowCat);
				return (pr);
			}
			else
			{
				// Sets 2 to 10 get the small shadow textures and the free-mini cat symbol to match
				// their smaller symbols.
				HydraPaylineRenderer pr = new HydraSymbolScalingPaylineRenderer(GetGlobalReelframeScale, null, GetWinningSymbolMaxScale(), 260, pPoint_ReelframeMinCenter, assetMap_CC.pTexture_Shadow_Small, null, null, GetMaxShadowOffset());
				(pr as HydraSymbolScalingPaylineRenderer).SetShouldAllClonedSymbolsAnimate();
				(pr as HydraSymbolScalingPaylineRenderer).SetUsesDynamicCycleRate(false);
				(pr as HydraSymbolScalingPaylineRenderer).SetCustomShadowTextureForSymbol(pSymbols_FreeMini[1],assetMap_CC.pTexture_ShadowCat_Small);
				return (pr);
			}
		}
		

		private PhantomPoint GetMaxShadowOffset()
		{
			// With a zero offset, shadows are not displaced from their symbols.
			return (new PhantomPoint(0, 0));
		}

		protected override HydraPaychart GetNewHydraPaychart()
		{
			// The paychart is loaded on demand under this game's key.
			return new HydraOnDemandPaychart("CheshireCatHD");
		}

		public override void InitPaycharts()
		{
			base.InitPaycharts();
			// This is the same reel span as pRect_Reel, widened by 1/1024 on each side: x moves
			// left by 1/1024 and the width grows by 2/1024.
			PhantomRect mapRect = new PhantomRect(assetMap_CC.coordLoader.GetRect(3).x - 0.0009765625f, assetMap_CC.coordLoader.GetRect(3).y, assetMap_CC.coordLoader.GetRect(7).x + assetMap_CC.coordLoader.GetRect(7).w - assetMap_CC.coordLoader.GetRect(3).x + 0.001953125f, assetMap_CC.coordLoader.GetRect(3).h);
			m_pPaychartObject.SetPayglassDrawRect(mapRect);
			m_pPaychartObject.SetPaychartOpenSound(null);
		}
		
		public override void HandleOpenPaycharts()
		{
		    base.HandleOpenPaycharts();
		    // The win stack is cleared when the paycharts open.
		    pNewWinstack.Reset(true);
		}
		
	    public override void HandleShowPaycharts(SlotEvent e)
	    {
	        // The four paychart sound handlers play one sample each and do not call the base
	        // handlers. The navigation handlers use entry 1 of their sample arrays.
	        assetMap_HydraBase.pSample_help.Play();
	    }
	    
	    public override void HandleNextPaychart(SlotEvent e)
	    {
	        assetMap_HydraBase.pSample_helpNext[1].Play();
	    }
	    
	    public override void HandlePreviousPaychart(SlotEvent e)
	    {
	        assetMap_HydraBase.pSample_helpPrevious[1].Play();
	    }
	    
	    public override void HandleReturnToGamePaychart(SlotEvent e)
	    {
	        assetMap_HydraBase.pSample_helpReturnToGame[1].Play();
	    }

		protected override void HandleShowWinningLine(SlotEvent e)
		{
			// The base handler is not called. Only the first symbol of the shown line is checked,
			// and the guarantee win-stack overlay appears only when that symbol is the bonus and
			// the guarantee is in force.
			SlotEventShowWinningLine lineEvent = (SlotEventShowWinningLine)e;
			WinningLineInfo winningLine = lineEvent.winningLines.At(lineEvent.currentShowingIndex);
			HydraSymbol sym;

			sym = winningLine.GetSymbolsInPayline().At(0);
			if (sym.IsBonusSymbol() && bUseBonusGuarantee)
			{
				pSprite_BonusGuarantee_WinStack.SetFadeLevel(1);
			}
		}

		public override void ClearWinningLines()
		{
			int i;
			// Lines are read from set 0 and the overlay is hidden under the same condition that
			// showed it, before the base clears the lines.
			PhantomArrayList<WinningLineInfo> winningPaylines = pListReelSets.At(0).GetCurrentWinningLines();
			for (i = 0; i < winningPaylines.Size(); i++)
			{
				WinningLineInfo line = winningPaylines.At(i);

				HydraSymbol symbol = line.GetSymbolsInPayline().At(0);
				if (symbol.IsBonusSymbol() && bUseBonusGuarantee)
				{
					pSprite_BonusGuarantee_WinStack.SetFadeLevel(0);
				}
			}
			base.ClearWinningLines();
		}
		
		
		public override void InitCelebrations()
		{
			// This and the later casts to HydraBladeSlotCelebrationsHD, plus the cast to
			// CheshireCatHDSlotCelebrations in InitFSTransIn, depend on the object created here
			// supporting both types.
			pSlotCelebrationManager = new CheshireCatHDSlotCelebrations(m_bShowAsCash, bCountupFreeSpinsInstantly);
			pSlotCelebrationManager.InitFreeSpinSamples(assetMap_CC.pSample_CheshireMusicLoop, null, null); 

			((HydraBladeSlotCelebrationsHD)pSlotCelebrationManager).SetBangups(pAssetMap_Blade.pSamples_BladeBangUps);
			((HydraBladeSlotCelebrationsHD)pSlotCelebrationManager).SetStingers(pAssetMap_Blade.pSamples_BladeStingers);

			// Coin spray and jewels come from the shared Blade assets and are registered with 3
			// and 4 as their second argument.
			pSlotCelebrationManager.AddMainParticleSystem(pAssetMap_Blade.pParticle_CoinSpray, 3);
			pSlotCelebrationManager.AddMainParticleSystem(pAssetMap_Blade.pParticle_Jewels, 4);

			((HydraBladeSlotCelebrationsHD)pSlotCelebrationManager).SetUsingWinMeter(true);
			
			((HydraBladeSlotCelebrationsHD)pSlotCelebrationManager).InitBigWinBeams(pAssetMap_Blade.pParticle_BladeHoG);

			((HydraBladeSlotCelebrationsHD)pSlotCelebrationManager).InitBigWinFaderSprite(assetMap_HydraBase.pTexture_coloredBox);

			((HydraBladeSlotCelebrationsHD)pSlotCelebrationManager).SetBigWinFont(pAssetMap_Blade.pFont_BigWinFont, pList_HydraBladeCoords[17]);

			((HydraBladeSlotCelebrationsHD)pSlotCelebrationManager).InitBigWinMeterGlowAndFlash(pAssetMap_Blade.pParticle_BladeWinMeter);
			((HydraBladeSlotCelebrationsHD)pSlotCelebrationManager).AddBigWinMeterBackgroundTextureAndCountupRect(pAssetMap_Blade.pTexture_BigWinMeter, pList_HydraBladeCoords[16], pList_HydraBladeCoords[17]);
			
			// The first three coin samples feed the three big-win sound slots in order.
			PhantomSample[] samples = pAssetMap_Blade.pSample_Coins;
			(pSlotCelebrationManager as HydraBladeSlotCelebrationsHD).SetBigWinSounds(samples[0], samples[1], samples[2]);
		}
		
		protected override PhantomSprite GetGlobalReelframeScalingSprite()
		{
		    // The reel plate sprite drives the global reel-frame scale, which the payline
		    // renderers read through GetGlobalReelframeScale.
		    return (spriteReelPlate);
		}
		
		public override void InitPostAssetVariables()
		{
		    base.InitPostAssetVariables();
			// The win stack needs the mini symbol sprites from InitPhantomSprites, so that method
			// must run before this one.
			pNewWinstack = new NewWinstack(assetMap_CC);
			pNewWinstack.MiniSymbolScale = 1;
			for (int i = 0; i < 11; i++)
			    pNewWinstack.AddSpriteReplacementForMiniSymbol(i, pSprites_MiniSymbol[i]);
			// The bonus symbol 11 has no mini sprite; it is drawn from its AE composition scaled
			// to 0.3.
			pNewWinstack.AddSymbolUsesAECompForMiniSymbol(11);
			pNewWinstack.AddScaleOverrideForSymbolIndex(11, 0.3f);
			pNewWinstack.BonusPaylineSymbolSearch = new SymbolsInPaylineSearch();
			pNewWinstack.Reset(true);
			
			// The five trigger samples are played in order by iBonusTrigCounter, so the first
			// bonus symbol landing in a spin plays the first one.
			pSamples_BonusTrigs[0] = pAssetMap_Blade.pSample_BTriggerNewBB3EQ1;
			pSamples_BonusTrigs[1] = pAssetMap_Blade.pSample_BTriggerNewBB3EQ2;
			pSamples_BonusTrigs[2] = pAssetMap_Blade.pSample_BTriggerNewBB3EQ3;
			pSamples_BonusTrigs[3] = pAssetMap_Blade.pSample_BTriggerNewBB3EQ4;
			pSamples_BonusTrigs[4] = pAssetMap_Blade.pSample_BTriggerNewBB3EQ5;
		}
		
		public override void UpdateGame()
		{
			// ENGINE
			base.UpdateGame();
			
			// CURRENT
			pSprite_DummyTimer.Update();
			pSprite_SoundTimer.Update();
		}
		
		public override void RenderReelPlateLayer()
		{
		    // The draw order sets the layering: background, win stack, logo, both reel frames and
		    // the guarantee overlay, then the base reel plate.
		    pSprite_Background.Update();
			pSprite_Background.Draw();
			
			pNewWinstack.Update();
		    pNewWinstack.Draw();
		
			pSprite_LogoBanner.Update();
			pSprite_LogoBanner.Draw();
			
			pSprite_ReelFrame_BG.Update();
			pSprite_ReelFrame_BG.Draw();
			pSprite_ReelFrame_FS.Update();
			pSprite_ReelFrame_FS.Draw();
			
			pSprite_BonusGuarantee_WinStack.Update();
			pSprite_BonusGuarantee_WinStack.Draw();

		    base.RenderReelPlateLayer();
		}
		
		public override void RenderSymbolOverlayLayer()
		{
		    base.RenderSymbolOverlayLayer();
		    
		    // The lists are always filled and cleared in pairs, and this size check keeps At(i) in
		    // range on both.
		    if (pList_Landing_Symbols.Size() == pList_Landing_Sprites.Size())
            {
                for (int i = 0; i < pList_Landing_Symbols.Size(); i++)
                {
                    // Each hit sprite copies its hidden symbol's transform and midpoint every
                    // frame, so it follows the symbol. It is clipped to the reel area so it does
                    // not draw outside the reels.
                    pList_Landing_Sprites.At(i).SetRenderTransform(pList_Landing_Symbols.At(i).GetRenderTransform());
                    pList_Landing_Sprites.At(i).SetMidPosition(pList_Landing_Symbols.At(i).GetMidPosition());
                    DrawUtils.SetClipRect(pRect_Reel);
                    pList_Landing_Sprites.At(i).Update();
                    pList_Landing_Sprites.At(i).Draw();
                    DrawUtils.UnSetClipRect();
                }
            }
            
			// Bonus wheel
			pWheel_Inner.Update();
			pWheel_Outer.Update();
		}

		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();
			
			// The wheel effects draw over the intro wheel. The transition and burst come next, and
			// the bonus guarantee banner is drawn last, on top of everything.
			pSprite_WheelAnim.Update();
			pSprite_WheelAnim.Draw();
			pSprite_AnticipationWheel.Update();
			pSprite_AnticipationWheel.Draw();
			pSprite_HighlightWheel.Update();
			pSprite_HighlightWheel.Draw();
			pSprite_PointerWheel.Update();
			pSprite_PointerWheel.Draw();
			pSprite_SparkWheel.Update();
			pSprite_SparkWheel.Draw();
			pSprite_CenterWheel.Update();
			pSprite_CenterWheel.Draw();
			pSprite_FaceWheel.Update();
			pSprite_FaceWheel.Draw();
			
			// ENGINE
			pSprite_TransitionAnim.Update();
			pSprite_TransitionAnim.Draw();
			pSprite_TransitionBurst.Update();
			pSprite_TransitionBurst.Draw();
			
			pSprite_BonusGuarantee.Update();
			pSprite_BonusGuarantee.Draw();
		}
		
		public override void RenderGameLogoAndInfoBanners()
		{
		    base.RenderGameLogoAndInfoBanners();
		
			// The trigger and free-spin award texts are drawn after the base banners, so they sit
			// over the logo and info areas.
			pSprite_BonusTriggered.Update();
			pSprite_BonusTriggered.Draw();
			pSprite_FreeSpinsAwardedText.Update();
			pSprite_FreeSpinsAwardedText.Draw();
			pSprite_FreeSpinsAwardedCount.Update();
			pSprite_FreeSpinsAwardedCount.Draw();
			pSprite_TouchToStartBonus.Update();
			pSprite_TouchToStartBonus.Draw();
		}

		public override void CalibrateFreeSpins()
		{
		    // The renderer of the set in use before the switch is reset first, because
		    // GetAppropriateReelSet may point elsewhere once the new sets are active.
		    ResetPaylineRenderer();
		    
			pNewWinstack.Enabled = false;
			pNewWinstack.Fade(false, 1);
			// With two boards the logo banner is shown instead of the win-stack logo; every other
			// count fades the win-stack logo in.
			if(iNumOfArray != 2)
			    pNewWinstack.FadeLogo(true, 0);
			else
			    pSprite_LogoBanner.SetFadeLevel(1);
		    
		    ActivateReelSet(iNumOfArray);
		}
		
		public override void CalibrateNormalSpins()
		{
		    // This undoes CalibrateFreeSpins: it clears the free-spin offset, brings back the win
		    // stack and its logo, hides the banner and swaps the free-spin frame back to the
		    // regular one.
		    ResetPaylineRenderer();
		    ClearFreeSpinWinOffset();
		    
			pNewWinstack.Enabled = true;
			pNewWinstack.Fade(true, 1);
			pNewWinstack.FadeLogo(false, 0);
			pSprite_LogoBanner.SetFadeLevel(0);
			
			pSprite_ReelFrame_BG.SetFadeLevel(1);
			pSprite_ReelFrame_FS.SetFadeLevel(0);
			
			// Go back to the base set
		    ActivateReelSet(0);
		}
		
		private void ActivateReelSet(int iSetArrayID)
		{
		    // Each array gives an inclusive range of set IDs. Case 0 yields {0, 0}. Only 0 to 4
		    // are accepted; any other value leaves the empty array, and reading enums[0] then
		    // throws.
		    int[] enums = new int[0];
		    switch (iSetArrayID)
		    {
		        case (0):
		        {
		            enums = new int[2];
		        }
		        break;

		        case (1):
		        {
		            enums = iSet_Array1Enums;
		        }
		        break;

		        case (2):
		        {
		            enums = iSet_Array2Enums;
		        }
		        break;

		        case (3):
		        {
		            enums = iSet_Array3Enums;
		        }
		        break;

		        case (4):
		        {
		            enums = iSet_Array4Enums;
		        }
		        break;
		    }
		    
		    int i;
		    HydraReelSet reelSet;
		    for (i = 0; i < 11; i++)
		    {
		        // Example: 3 selects {4, 6}, so sets 4, 5 and 6 become active and the other eight
		        // inactive.
		        bool bActivate = (i >= enums[0] && i <= enums[1]);
		        reelSet = pListReelSets.At(i);
		        reelSet.SetIsActive(bActivate);
		        reelSet.SetIsVisible(bActivate);
		        reelSet.SetDoBroadcastLineInfo(bActivate);
		        // Free-spin sets are hidden even when active and their reels are randomized.
		        // SetActiveReelToVisible later reveals the active ones one at a time.
		        if (i > 0)
		        {
		            reelSet.SetIsVisible(false);
		
		            reelSet.RandomizeReels();
		        }
		    }
		}
		
		private void ResetPaylineRenderer()
		{
		    (pListReelSets.At(GetAppropriateReelSet()).GetPaylineRenderer() as HydraSymbolScalingPaylineRenderer).Reset();
		}
		
		public override void SpinActiveReels()
		{
		    // Every set receives the current insta-spin flag, but only active sets spin, each with
		    // fFirstNorvaTixDuration from ResetSpinBasedVariables.
		    for (int i = 0; i < pListReelSets.Size(); i ++)
		    {
		        pListReelSets.At(i).m_bInstaSpinsEnabled = bInstaSpinsEnabled;
		        if (pListReelSets.At(i).GetIsActive())
		            pListReelSets.At(i).SpinAllReels(fFirstNorvaTixDuration, mathModel);
		    }

		    //Need to reset for Analytics
		    RecordSlotAnalyticsThisSpin();
		}

    	public override void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayout)
    	{
    	    // Scatter payouts are always switched off here. The scatter amount is instead paid
    	    // through the trans-in bonus line built in AddTransInBonusToQueue.
    	    base.SetSlotToPayout(bDoPaylinePayouts, false, bDoBonusOnlyPayout);
       	}
       	
       	/// <summary>
       	/// The count of symbolType is summed over reels 0 to iReelID-1 of the set in use. With (5,
       	/// 11) it counts bonus symbols on all five reels.
       	/// </summary>
       	protected int GetNumberOfSymbolsOnReels(int iReelID, int symbolType)
       	{
       	    int iReturn = 0;
       	    for (int i = 0; i < iReelID; i ++)
       	    {
       	        if (GetNumberOfSymbolsOnReel(GetAppropriateReelSet(),i,symbolType) > 0)
       	            iReturn += GetNumberOfSymbolsOnReel(GetAppropriateReelSet(),i,symbolType);
       	    }
       	    return (iReturn);
       	}
    
        /// <summary>
        /// We need to play a buffer animation before playing the other bonus rounds
        /// </summary>
        /// <param name="theQueue"></param>
        protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {   
            // The landing buffer is queued whenever a bonus hit sound played this spin, even if
            // fewer than three bonus symbols landed.
            if (iBonusTrigCounter > 0)
                AddSymbolLandingAnimationBufferToQueue(theQueue);
            
        	// Only a base-game spin with three or more bonus symbols queues the trans-in and then
        	// the free spins. Free-spin sets have no bonus symbol, so they could not trigger this
        	// anyway.
        	if (!m_bDoingFreeSpins && GetNumberOfSymbolsOnReels(5, 11) > 2)
        	{
        	    AddTransInBonusToQueue(theQueue);
        		AddFreeSpinsBonusToQueue(theQueue);
        	}
        }

        protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
        	// The trans-out is queued only when free spins are running, none remain and no
        	// retrigger happened.
        	if (m_bDoingFreeSpins && m_iNumberOfFreeSpins == 0 && !bHasRetriggered)
        	{
        		AddTransOutBonusToQueue(theQueue);
        	}
        	
        }

        protected override int GetNumberOfFreeSpinsAwarded()
        {
		    // Three, four and five bonus symbols award 5, 10 and 20 spins; any other count awards
		    // 0.
		    int bonusCount = GetTotalNumberOfBonusSymbolsOnReels(GetAppropriateReelSet());
		    if (bonusCount == 3)
		    {
		        return (5);
		    }
		    else if (bonusCount == 4)
		    {
		        return (10);
		    }
		    else if (bonusCount == 5)
		    {
		        return (20);
		    }
		    
		    return (0);
        }

		protected override float GetTransitionOutOfFreeSpinModeDuration()
        {
        	// The trans-in bonus built here does not read these timings; it sets its own values
        	// directly on its BonusInformation fields.
        	return 1.0f;
        }

        protected override float GetTimeToShowTriggeredForBonus(int iBonusID)
        {
        	return 1.0f;
        }

        protected override float GetTimeToTransitionOutOfForBonus(int iBonusID)
        {
        	return 1.0f;
        }

        private void AddSymbolLandingAnimationBufferToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
        	// The buffer uses ID 0, which InitBonus and UpdateBonus check before running the
        	// landing animation wait.
        	BonusInformation bonus = new BonusInformation();
            bonus.bHideHUDItems = false;
            bonus.bNeedsToShowPaylineInfo = false;
            bonus.bNeedToShowTriggeredText = true;
            bonus.eTaskType = BonusRoundTasks.BONUS;
            bonus.iUniqueID = 0;
            bonus.fTimeToShowTriggered = 1;
            bonus.fTimeToTransitionOutOf = 1;
            bonus.m_bUsePayoutTaskQueue = false;
            bonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            AddBonusToQueue(bonus, theQueue);
        }

        protected override void AddTransInBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
        	BonusInformation myBonus = new BonusInformation();
            myBonus.bHideHUDItems = false;
            // Payline info is shown only when the scatter pays something. The nested task with ID
            // 97 runs inside this bonus's task queue.
            myBonus.bNeedsToShowPaylineInfo = (GetScatterPayAmount() > 0) ? true : false;
            myBonus.bNeedToShowTriggeredText = false;
            myBonus.eTaskType = BonusRoundTasks.BONUS;
            myBonus.iUniqueID = 93;
            myBonus.fTimeToShowTriggered = 1500;
            myBonus.fTimeToTransitionOutOf = 10;
            myBonus.m_bUsePayoutTaskQueue = false;
            myBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            
            BonusInformation nextBonus = new BonusInformation();
            nextBonus.bHideHUDItems = false;
            nextBonus.bNeedsToShowPaylineInfo = false;
            nextBonus.bNeedToShowTriggeredText = false;
            nextBonus.eTaskType = BonusRoundTasks.BONUS;
            nextBonus.iUniqueID = 97;
            nextBonus.fTimeToShowTriggered = 10;
            nextBonus.fTimeToTransitionOutOf = 10;
            nextBonus.m_bUsePayoutTaskQueue = false;
            nextBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            myBonus.m_TaskQueue.Add(nextBonus);
            
            // The winning lines are set first, then the line type is overwritten with SCATTER and
            // given the scatter credits, a fixed paybox colour and its text.
            SetWinningLinesForBonus(myBonus, 0);
            myBonus.line.creditsWon = GetScatterPayAmount();
            myBonus.line.winningLineType = WinningLineTypes.SCATTER;
            myBonus.line.payboxColor = new PhantomColor(0.98f, 0f, 0.482f, 1.0f);
            myBonus.line.text = GetScatterPaidText(GetScatterPayAmount());
            AddBonusToQueue(myBonus, theQueue);
        }

        private string GetScatterPaidText (long credits)
        {
            // The money formatting's third argument is true only when the bet per line is at least
            // 100.
            return ("Scatter Paid: " + HydraUtil.GetMoneyStringFromPennies(credits, true, m_iBetPerLine >= 100,false,1));
        }

		public override void InitBonus()
		{
			base.InitBonus();
			// Only the landing buffer (ID 0) gets extra setup and updating; other bonuses use the
			// base behaviour alone.
			if (GetCurrentBonusID() == 0)
			    InitLandingAnimBuffer();
		}

		public override void UpdateBonus()
		{
			base.UpdateBonus();
			if (GetCurrentBonusID() == 0)
			    UpdateLandingAnimBuffer();
		}
		
		private void InitLandingAnimBuffer()
		{
		    float fStartTime = PhantomUtil.PhantomGetTimeMS();
		    // The wait covers the hit animation plus its 250 start delay. Example: a 1000
		    // animation gives 1250, after which ResetBonusLandingAnim runs from timer slot 0.
		    float fTotalDuration = assetMap_CC.pAEComp_SYM_BONUS_HIT.GetAnimationDuration() + fBonusLandingDelay;
		    iTimeIDs[0] = HydraTime.StartTimer(bInstaSpinsEnabled ? 5 : fTotalDuration, false, iTimeIDs[0], ResetBonusLandingAnim);
		    
		    // In insta-spin mode the timer shortens to 5 and no dummy action is queued for
		    // UpdateLandingAnimBuffer to wait on.
		    if (!bInstaSpinsEnabled)
		        pSprite_DummyTimer.QueueDummyAction(fStartTime, fTotalDuration);
		}
		
		private void UpdateLandingAnimBuffer()
		{
		    // Wait until the dummy action is complete
            if (pSprite_DummyTimer.ActionsComplete())
            {
                // Payout checking resumes only after the dummy action queued in
                // InitLandingAnimBuffer has finished.
                CheckPayoutStatus();
            }
		}
		
		public override void InitBonusTriggered()
		{
			base.InitBonusTriggered();
			
			// Only the trans-in bonus (ID 93) fades the win stack out, shows its panel and fades
			// the triggered text in over 250.
			if (GetCurrentBonusID() == 93)
			{
			    float fStartTime = PhantomUtil.PhantomGetTimeMS();
			    
			    pNewWinstack.Fade(false, 0);
				pNewWinstack.FadePanel(true, 0);
			    
			    pSprite_BonusTriggered.QueueFade(fStartTime, 0, 1f, 250);
			}
		}
		
		/// <summary>
		/// Overridden with no body, so the base version does not run at trans-in.
		/// </summary>
		protected override void TransInClearWinningLines()
		{
		    // Do nothing
		}
		
		private long GetScatterPayAmount()
		{
		    long lReturn = 0;
		    
		    int i;
		    // The scatter amount is rebuilt from set 0's dummy scatter-only lines on each call and
		    // summed. With no scatter lines it returns 0.
		    PhantomArrayList<WinningLineInfo> scatterLines = pListReelSets.At(0).GetDummyScatterOnlyPaylines(GetTotalBetAmount(false), m_iBetPerLine, m_bDoingFreeSpins);
		    for (i = 0; i < scatterLines.Size(); i++)
		    {
		        lReturn += scatterLines.At(i).creditsWon;
		    }
		    
		    return (lReturn);
		}
		
		protected override void InitFSTransIn()
		{
		    float fStartTime = PhantomUtil.PhantomGetTimeMS();
		    // The scatter pay is stored as the bonus-guarantee offset and added to the free-spin
		    // win offset. That offset then sets the countup and its duration.
		    SetBonusGuaranteeOffset(GetScatterPayAmount());
		    iFreeSpinWinOffset += GetScatterPayAmount();
		    float fCountupDuration = (pSlotCelebrationManager as HydraBladeSlotCelebrationsHD).GetSpoofFreeSpinOffsetCountupDuration(GetTotalBetAmount(true),iFreeSpinWinOffset);
		    (pSlotCelebrationManager as CheshireCatHDSlotCelebrations).DoSpoofFreeSpinOffsetCountupWithBigWinAnimations(iFreeSpinWinOffset, GetTotalBetAmount(true),fStartTime);
		
		    // With a nonzero offset the triggered text fades at once and the trigger spin's lines
		    // cycle in the win stack. Otherwise the text stays until the countup ends.
		    if (iFreeSpinWinOffset > 0)
		    {
		        pSprite_BonusTriggered.QueueFade(fStartTime, 1, 0, 200f);
			    pNewWinstack.Fade(true, 300f);
			    pNewWinstack.FadeLogo(false, 0.0f);

		        BroadcastWinningLineInfo();
		    }
		    else
		    {
    		    pSprite_BonusTriggered.QueueFade(fStartTime + fCountupDuration, 1, 0, 250);
		    }
		    
		    // Timer slot 5 shows the award when the countup ends, and a dummy action of the same
		    // length holds UpdateFSTransIn in its first phase.
		    iTimeIDs[5] =  HydraTime.StartTimer(fCountupDuration, false, iTimeIDs[5], DisplayFreeSpinAwarded);
		    pSprite_DummyTimer.QueueDummyAction(fStartTime, fCountupDuration);
		}
		
		private void BroadcastWinningLineInfo()
		{
		    PhantomArrayList<WinningLineInfo> winList = pListReelSets.At(0).GetCurrentWinningLines();
		    // Cycling starts at the first line, and the broadcast uses the same index 0.
		    StartPaylineCycling(0);
		    SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(winList, 0, false));
		}
		
		/// <summary>
		/// This runs either from timer slot 5 or early from a click in UpdateFSTransIn. The award
		/// count is read from the reels while the trigger set is still the one in use.
		/// </summary>
		private void DisplayFreeSpinAwarded()
		{
		    pNewWinstack.Enabled = false;
			pNewWinstack.Fade(false, 0);
			pNewWinstack.FadePanel(true, 0);
			
		    float fStartTime = PhantomUtil.PhantomGetTimeMS();
		    
		    pSprite_FreeSpinsAwardedText.QueueFade(fStartTime, 0, 1f, 250);
		    
		    pSprite_FreeSpinsAwardedCount.SetText(GetNumberOfFreeSpinsAwarded().ToString());
		    pSprite_FreeSpinsAwardedCount.QueueFade(fStartTime, 0, 1f, 250);
		    
		    pSprite_TouchToStartBonus.QueueFade(fStartTime, 0, 1f, 250);
		}
		
		protected override void UpdateFSTransIn()
		{
		    // Wait until the dummy action is complete
            if (pSprite_DummyTimer.ActionsComplete())
            {
            	(pSlotCelebrationManager as HydraBladeSlotCelebrationsHD).StopSpoofFreeSpinOffsetCountup();
                pSlotCelebrationManager.StopCelebrations();
                if (PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled)
                {
                	float fStartTime = PhantomUtil.PhantomGetTimeMS();
				    
				    pSprite_FreeSpinsAwardedText.QueueFade(fStartTime, 1f, 0, 250);
				    pSprite_FreeSpinsAwardedCount.QueueFade(fStartTime, 1f, 0, 250);
				    
				    pSprite_TouchToStartBonus.QueueFade(fStartTime, 1f, 0, 250);
                	
                    CheckPayoutStatus();
                }
            }
            else
            {
                // A click during the countup cancels timer slot 5, fades the triggered text, shows
                // the award at once and clears the dummy queue, so the next frame enters the
                // second phase.
                if (PhantomUtil.IsMouseButtonUp())
                {
                    HydraTime.StopTimer(iTimeIDs[5]);
                    pSprite_BonusTriggered.ClearActionsQueue();
                    pSprite_BonusTriggered.QueueFade(PhantomUtil.PhantomGetTimeMS(), 1f, 0, 250);
                    DisplayFreeSpinAwarded();
                    pSprite_DummyTimer.ClearActionsQueue();
                }

                // Advance the winstack for now
			    if (PhantomUtil.PhantomGetTimeMS() - m_fPaylineChangedTimer > m_fPaylineCycleRate || HasShownAllWinningPaylines() || bInstaSpinsEnabled)
			    {
			        AdvanceWinningLines();
			        
			        m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();
			    }
			    
			    pSlotCelebrationManager.UpdateAccumulator();
            }
		}
		
		protected override void InitFSClickToContinue()
		{
		    // This flag makes the first free spin use the longer 1500 spin duration in
		    // ResetSpinBasedVariables.
		    bIsBonusFirstSpin = true;

		    assetMap_CC.pSample_CheshireMusicIntroLoop.Loop();

		    if (!bInstaSpinsEnabled)
		    {
    		    pSprite_WheelAnim.SetFadeLevel(1);
    		    pSprite_WheelAnim.StartAnimation();
    		    // Timer slot 2 spins the wheels once the intro wheel animation has played; in
    		    // insta-spin mode they spin at once.
    		    iTimeIDs[2] = HydraTime.StartTimer(pSprite_WheelAnim.GetAnimatingTileMap().GetAnimationDuration(), false, iTimeIDs[2], SpinWheelToRandomWedge);
		    }
		    else
		        SpinWheelToRandomWedge();
		    
		    float fStartTime = PhantomUtil.PhantomGetTimeMS();
		    // The schedule counts from the intro duration D plus 20000. Example with D = 2000:
		    // centre and face appear at 2000, anticipation and pointer at 12000, highlight and
		    // spark at 17000, the transition, sounds and music at 22000, and the wheel sprites
		    // fade at 22250.
		    float fWheelSpinTime = pSprite_WheelAnim.GetAnimatingTileMap().GetAnimationDuration() + 20000;
		    
		    if (!bInstaSpinsEnabled)
		    {
    		    // The player will click any time within the next 20 seconds
    		    AnimatingTileMap tmpMap = assetMap_CC.pAEComp_TRN_Orange.Clone();
    		    pSprite_TransitionAnim.CreateFromAnimatingTileMap(tmpMap);
    		    pSprite_TransitionAnim.SetMidPosition(_CENTER);
    		    pSprite_TransitionAnim.QueueFade(fStartTime + fWheelSpinTime, 0, 1, 1);
    		    pSprite_TransitionAnim.QueueStartAnimation(fStartTime + fWheelSpinTime);
    		    
    		    pSprite_TransitionBurst.QueueFade(fStartTime + fWheelSpinTime, 0, 1, 1);
    		    pSprite_TransitionBurst.QueueStartAnimation(fStartTime + fWheelSpinTime);
    		    
    		    pSprite_SoundTimer.QueuePlaySound(fStartTime + fWheelSpinTime, assetMap_CC.pSample_WOOSH);
    		    pSprite_SoundTimer.QueuePlaySound(fStartTime + fWheelSpinTime, assetMap_CC.pSample_CYMBAL);
    		    
    		    iTimeIDs[1] = HydraTime.StartTimer(fWheelSpinTime, false, iTimeIDs[1], pSlotCelebrationManager.StartFreeSpinMusic);

    		    pSprite_WheelAnim.QueueFade(fStartTime + fWheelSpinTime + 250, 1, 0, 1);
    		    
    		    pSprite_CenterWheel.QueueFade(fStartTime + fWheelSpinTime - 20000, 0, 1, 1);
    		    pSprite_CenterWheel.QueueStartAnimation(fStartTime + fWheelSpinTime - 20000);
    		    pSprite_CenterWheel.QueueFade(fStartTime + fWheelSpinTime + 250, 1, 0, 1);

    		    pSprite_FaceWheel.QueueFade(fStartTime + fWheelSpinTime - 20000, 0, 1, 1);
    		    pSprite_FaceWheel.QueueStartAnimation(fStartTime + fWheelSpinTime - 20000);
    		    pSprite_FaceWheel.QueueFade(fStartTime + fWheelSpinTime + 250, 1, 0, 1);
    		    
    		    pSprite_AnticipationWheel.QueueFade(fStartTime + fWheelSpinTime - 10000, 0, 1, 1);
    		    pSprite_AnticipationWheel.QueueStartAnimation(fStartTime + fWheelSpinTime - 10000);
    		    pSprite_AnticipationWheel.QueueFade(fStartTime + fWheelSpinTime + 250, 1, 0, 1);

    		    pSprite_PointerWheel.QueueFade(fStartTime + fWheelSpinTime - 10000, 0, 1, 1);
    		    pSprite_PointerWheel.QueueStartAnimation(fStartTime + fWheelSpinTime - 10000);
    		    pSprite_PointerWheel.QueueFade(fStartTime + fWheelSpinTime + 250, 1, 0, 1);

    		    pSprite_HighlightWheel.QueueFade(fStartTime + fWheelSpinTime - 5000, 0, 1, 1);
    		    pSprite_HighlightWheel.QueueStartAnimation(fStartTime + fWheelSpinTime - 5000);
    		    pSprite_HighlightWheel.QueueFade(fStartTime + fWheelSpinTime + 250, 1, 0, 1);
    		    
    		    // Spark Wheel with particles
    		    AnimatingAEComposition spinmacab = assetMap_CC.pAEComp_SparkWheel.Clone() as AnimatingAEComposition;
    		    PhantomSprite behindSprite = PhantomSpriteFactory.CreateParticleSprite(assetMap_CC.pParticle_WheelSparkle.Clone(), _CENTER, 1, false, true);
    		    PhantomSprite aheadSprite = PhantomSpriteFactory.CreateParticleSprite(assetMap_CC.pParticle_WheelSparkle.Clone(), _CENTER, 1, false, true);
    		    spinmacab.ReplaceLayerWithPhantomSprite(1, behindSprite, false);
    		    spinmacab.ReplaceLayerWithPhantomSprite(0, aheadSprite, false);
    		    pSprite_SparkWheel = PhantomSpriteFactory.CreateAnimatingAECompSprite(spinmacab, _CENTER);
    		    pSprite_SparkWheel.QueueFade(fStartTime + fWheelSpinTime - 5000, 0, 1, 1);
    		    pSprite_SparkWheel.QueueStartAnimation(fStartTime + fWheelSpinTime - 5000);
    		    pSprite_SparkWheel.QueueFade(fStartTime + fWheelSpinTime + 250, 1, 0, 1);
    		    behindSprite.QueueStartAnimation(fStartTime + fWheelSpinTime - 5000);
    		    aheadSprite.QueueStartAnimation(fStartTime + fWheelSpinTime - 5000);
    		    
    		    // The state ends 500 before the transition animation finishes, and
    		    // UpdateFSClickToContinue waits on this dummy action.
    		    pSprite_DummyTimer.QueueDummyAction(fStartTime, fWheelSpinTime + pSprite_TransitionAnim.GetAnimatingTileMap().GetAnimationDuration() - 500);
    		}
		}
		
		private void SpinWheelToRandomWedge()
		{
		    // The stops come from the math model, which the cheat window can force through its
		    // CHEAT fields.
		    int iArrayStop = (mathModel as CheshireCatHDMathModel).GetWheelStopForArrayCount();
		    int iWildStateStop = (mathModel as CheshireCatHDMathModel).GetWheelStopForWildState();
		    pWheel_Inner.SpinToWedgeID(iArrayStop, true);
		    pWheel_Outer.SpinToWedgeID(iWildStateStop, true);
		    
		    // The inner wedge's value, taken from the math model's array counts, becomes
		    // iNumOfArray. That value selects the ActivateReelSet range, the frame composition and
		    // the number of reveals.
		    iNumOfArray = pWheel_Inner.GetWedgeValueAtID(iArrayStop);
		    
		    if (!bInstaSpinsEnabled)
		    {
    		    pSprite_ReelFrame_BG.SetFadeLevel(0);
    		    pSprite_ReelFrame_FS = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_CC.pAEComp_FSFrames[iNumOfArray - 1], _CENTER, 1);
    		    // Started from the timer at D after fStartTime, the frame animation begins at
    		    // fStartTime + fWheelSpinTime + T - 250, which is 250 after the dummy action ends.
    		    pSprite_ReelFrame_FS.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS() + 20000 + pSprite_TransitionAnim.GetAnimatingTileMap().GetAnimationDuration() - 250);
		    }
		}
		
		private void SetActiveReelToVisible()
		{
		    // Each call reveals only the first active set that is still hidden, so n calls reveal
		    // n sets in ID order. Sets must already be activated by CalibrateFreeSpins for any to
		    // be found.
		    for (int i = 0; i < 11; i++)
		    {
		        HydraReelSet rs = pListReelSets.At(i);
		        if (rs.GetIsActive() && !rs.GetIsVisible())
		        {
		            rs.SetIsVisible(true);
		            break;
		        }
		    }
		}
		
		protected override void UpdateFSClickToContinue()
		{
		    if (pSprite_DummyTimer.ActionsComplete())
            {
            	// Each array count activates exactly that many sets (ranges 1, 2-3, 4-6, 7-10), so
            	// one reveal is scheduled per board. A single board appears after 300; larger
            	// groups appear at 700, 900, 1100 and so on.
            	if (iNumOfArray == 1)
            	{
            	    HydraTime.StartTimer(300, false, -1, SetActiveReelToVisible);
            	}
            	else
            	{
            	    for (int i = 0; i < iNumOfArray; i ++)
            	    {
            	        if (!bInstaSpinsEnabled)
            	            HydraTime.StartTimer(700 + i * 200, false, -1, SetActiveReelToVisible);
        	            else
        	                SetActiveReelToVisible();
            	    }
            	}
            	
            	pSprite_SparkWheel.StopAnimation();
            	
            	assetMap_CC.pSample_CheshireMusicIntroLoop.Stop();
            	
                CheckPayoutStatus();
            }
		}
		
		protected override void InitFSTransOut()
		{
		    float fStartTime = PhantomUtil.PhantomGetTimeMS();
		    float fTransTime = assetMap_CC.pAEComp_TRN_Orange.GetAnimationDuration();
		    
		    // The guarantee applies when the free-spin win plus the offset is below ten times the
		    // total bet. Example: bet 40, win 150, offset 100 gives 250 < 400, so it applies.
		    bUseBonusGuarantee = 	m_i64FreeSpinWinAmount + i64BonusGuaranteeOffset <
									10 * GetTotalBetAmount(false);
		    // The scatter offset is added to the free-spin win after the guarantee test, so it
		    // does not count toward that test.
		    m_i64FreeSpinWinAmount += iFreeSpinWinOffset;
		    
		    AnimatingTileMap tmpMap = assetMap_CC.pAEComp_TRN_Orange.Clone();
		    pSprite_TransitionAnim.CreateFromAnimatingTileMap(tmpMap);
		    pSprite_TransitionAnim.SetMidPosition(_CENTER);
		    pSprite_TransitionAnim.QueueFade(fStartTime, 0, 1f, 1);
		    pSprite_TransitionAnim.QueueStartAnimation(fStartTime);
		    
		    pSprite_TransitionBurst.QueueFade(fStartTime, 0, 1, 1);
		    pSprite_TransitionBurst.QueueStartAnimation(fStartTime);

			// Timer slot 3 returns to the base set after 500; in insta-spin mode the return
			// happens at once.
			if (!bInstaSpinsEnabled)
		    	iTimeIDs[3] =  HydraTime.StartTimer(500, false, iTimeIDs[3], CalibrateNormalSpins);
		    else
		    	CalibrateNormalSpins();
		    
			pSlotCelebrationManager.StopFreeSpinMusic(0);
			
		    // The sounds and the dummy action are queued only outside insta-spin mode, so
		    // UpdateFSTransOut has nothing to wait on there.
		    if (!bInstaSpinsEnabled)
		    {
    		    pSprite_SoundTimer.QueuePlaySound(fStartTime, assetMap_CC.pSample_WOOSH);
    		    pSprite_SoundTimer.QueuePlaySound(fStartTime, assetMap_CC.pSample_CYMBAL);
    		    pSprite_SoundTimer.QueuePlaySound(fStartTime, assetMap_CC.pSample_CheshireMusicEnding);
    		    
    		    pSprite_DummyTimer.QueueDummyAction(fStartTime, fTransTime);
    		}
		}
		
		protected override void UpdateFSTransOut()
		{
		  	if (pSprite_DummyTimer.ActionsComplete())
            {
            	// The guarantee banner fades in over 100 with a bell and fades out after 3000.
            	if (bUseBonusGuarantee)
            	{
            	    float fStartTime = PhantomUtil.PhantomGetTimeMS();
					pSprite_BonusGuarantee.QueueFade(fStartTime, 0, 1, 100);
					assetMap_CC.pSample_BoxingBell.Play();

					fStartTime += 3000;
					pSprite_BonusGuarantee.QueueFade(fStartTime, 1, 0, 100);
            	}
            	
				PhantomArrayList<WinningLineInfo> winList = pListReelSets.At(0).GetCurrentWinningLines();

				// Scatter lines are removed from set 0's current winning lines before payout
				// resumes, so the scatter paid at trans-in is not shown again.
				for (int i = 0; i < winList.Count; i++)
				{
					WinningLineInfo win = winList.At(i);
					if(win.winningLineType == WinningLineTypes.SCATTER) {
						pListReelSets.At(0).GetCurrentWinningLines().Remove(win);
					}
				}

				CheckPayoutStatus();
            }
		}

		protected override void AddFreeSpinWinInfoToRelevantPaylineList(WinningLineInfo line)
        {
			WinningLineInfo win = new WinningLineInfo();

			// The passed line is not read; a new BONUS line is built from set 0's bonus symbols
			// instead.
			PhantomArrayList<HydraSymbol> symbolList = new PhantomArrayList<HydraSymbol>();

			//if we end because theres no free games - den do gud ol bonus guarantee...max bonus amount - existing scatter winnings.
			if(m_i64FreeSpinWinAmount + i64BonusGuaranteeOffset < 10 * GetTotalBetAmount(false))
			{
				m_i64FreeSpinWinAmount = 10 * GetTotalBetAmount(false) - i64BonusGuaranteeOffset;
			}

			win.creditsWon = m_i64FreeSpinWinAmount;
			win.text = GetFreeSpinsPaidText(win.creditsWon);
			win.winningLineType = WinningLineTypes.BONUS;

			int iNumOfBonus = 0;

			//auto win that puppy!
			for(int m = 0; m < 5; m++)
			{
				for(int n = 1; n < 5; n++)
				{ 

					HydraSymbol symbol = pListReelSets[0].GetHydraSymbolImage(m, n);
					if(symbol.GetIndex() == 11)
					{
						win.AddSlotSymbolPositionForWinningSymbol(new SlotSymbolPosition(m, n));
						win.AddSymbolOfInterest(m, n);
						win.SetWinningHydraSymbol(symbol);
						symbolList.Add(symbol);
						iNumOfBonus++;
					}
				}
			}
			
			win.SetSymbolsInPayline(symbolList);
			win.payboxColor = GetColorForBonusPaybox();
			win.winningSymbolCount = iNumOfBonus;
			pListReelSets[0].AddWinningLine(win);			
		}

		protected override void InitCheatWindow()
		{
			base.InitCheatWindow();
			int i, j, k;

			// There are 11 sets of 5 reels with one stop each. Only set 0 is filled, each reel
			// with a stop that lands the bonus symbol; the other sets keep the default zeros.
			int[][][] reelStops = new int[11][][];

			for(k=0; k< 11; k++)
			{
			reelStops[k] = new int[5][];
			for (i = 0; i < 5; i++)
			{
				reelStops[k][i] = new int[1];
			}
			}

			HydraReelSet reels = pListReelSets.At(0);

			reelStops[0][0][0] = reels.GetReel(0).GetRandomReelStopForDesiredLandingSymbol(11);
			reelStops[0][1][0] = reels.GetReel(1).GetRandomReelStopForDesiredLandingSymbol(11);
			reelStops[0][2][0] = reels.GetReel(2).GetRandomReelStopForDesiredLandingSymbol(11);
			reelStops[0][3][0] = reels.GetReel(3).GetRandomReelStopForDesiredLandingSymbol(11);
			reelStops[0][4][0] = reels.GetReel(4).GetRandomReelStopForDesiredLandingSymbol(11);


			pCheatWindow.ActivateFreeSpinCheat(reelStops);

			pCheatWindow.AddCustomCheat("Kill Bankroll", CheatKillBankRoll);
			pCheatWindow.AddCustomCheat("Kill Free Spins", KillFreeSpins, true);

			// The last three cheats must be added last and in this order, because their handlers
			// update their labels at button count minus 3, 2 and 1.
			pCheatWindow.AddCustomCheat("Mystery Symbol Index: Off", MysterySymbolIndexCheat, true);
			pCheatWindow.AddCustomCheat("Inner Wheel Index: Off", InnerWheelIndexCheat, true);
			pCheatWindow.AddCustomCheat("Outer Wheel Index: Off", OuterWheelIndexCheat, true);
		}

		private void KillFreeSpins(ButtonEvent e)
		{
			// Leaving one free spin lets the current run end after the next spin.
			m_iNumberOfFreeSpins = 1;
		}
		
		private void MysterySymbolIndexCheat(ButtonEvent e)
		{
		    // The index cycles through -1, 0, ..., 11 and back to -1, where -1 shows "Off".
		    // Example: 11 becomes 12, which resets to -1.
		    iMysterySymbolIndexCheat++;
		    
		    if (iMysterySymbolIndexCheat >= 12)
		    {
		        iMysterySymbolIndexCheat = -1;
		    }
		    
		    (mathModel as CheshireCatHDMathModel).CHEAT_iMysterySymbol = iMysterySymbolIndexCheat;

            pCheatWindow.SetCheatText(pCheatWindow.GetNumberOfCustomCheatButtons() - 3, "Mystery Symbol Index: " + ((iMysterySymbolIndexCheat == -1) ? "Off" : iMysterySymbolIndexCheat.ToString()));
		}
		
		private void InnerWheelIndexCheat(ButtonEvent e)
		{
		    // The index cycles through -1 and 0 to 7, one value per wedge, and is passed to the
		    // math model as the inner wheel's forced stop.
		    iInnerWheelIndexCheat++;
		    
		    if (iInnerWheelIndexCheat >= iNumWedges)
		    {
		        iInnerWheelIndexCheat = -1;
		    }
		    
		    (mathModel as CheshireCatHDMathModel).CHEAT_iWheelArrayStop= iInnerWheelIndexCheat;

            pCheatWindow.SetCheatText(pCheatWindow.GetNumberOfCustomCheatButtons() - 2, "Inner Wheel Index: " + ((iInnerWheelIndexCheat == -1) ? "Off" : iInnerWheelIndexCheat.ToString()));
		}
		
		private void OuterWheelIndexCheat(ButtonEvent e)
		{
		    // The index cycles the same way as the inner cheat and forces the outer wheel's
		    // wild-state stop.
		    iOuterWheelIndexCheat++;
		    
		    if (iOuterWheelIndexCheat >= iNumWedges)
		    {
		        iOuterWheelIndexCheat = -1;
		    }
		    
		    (mathModel as CheshireCatHDMathModel).CHEAT_iWheelStateStop = iOuterWheelIndexCheat;

            pCheatWindow.SetCheatText(pCheatWindow.GetNumberOfCustomCheatButtons() - 1, "Outer Wheel Index: " + ((iOuterWheelIndexCheat == -1) ? "Off" : iOuterWheelIndexCheat.ToString()));
		}


		private void CheatKillBankRoll (ButtonEvent e)
		{
			// Credits are set to exactly the maximum total bet, so one maximum bet uses them all.
			m_iCredits = GetMaxTotalBetAmount(true);
		}
		
		public override void OnDestroy()
		{
			base.OnDestroy();
			// The win stack is created in InitPostAssetVariables, so the null check covers
			// destruction before that has run.
			if (pNewWinstack != null)
				pNewWinstack.Destroy();
		}
		
		/// <summary>
		/// Normalised screen centre used as the position for full-screen sprites and compositions.
		/// </summary>
		private PhantomPoint _CENTER = new PhantomPoint(0.5f, 0.5f);

		public HydraSymbol[] pSymbols_Main;									// Symbol set for the main set
		public HydraSymbol[] pSymbols_Free;									// Symbol set for the free spin set
		public HydraSymbol[] pSymbols_FreeMini;								// Symbol set for the free spin set - mini graphics
		
		private PhantomSprite pSprite_BonusGuarantee;
		private PhantomSprite pSprite_BonusGuarantee_WinStack;
		private PhantomSprite pSprite_Background;
		/// <summary>
		/// Indexed by symbol 0 to 10 and handed to the win stack as mini-symbol replacements.
		/// </summary>
		private PhantomSprite[] pSprites_MiniSymbol = new PhantomSprite[11];
		
		private CheshireCatHDAssetMap assetMap_CC;							// The assets for this slot

		// Bonus Features
		private CheshireCatHDWheel pWheel_Inner;
		private CheshireCatHDWheel pWheel_Outer;
		private PhantomSprite pSprite_InnerWheel;
		private PhantomSprite pSprite_OuterWheel;
		private PhantomSprite pSprite_FaceWheel;
		private PhantomSprite pSprite_AnticipationWheel;
		private PhantomSprite pSprite_HighlightWheel;
		private PhantomSprite pSprite_SparkWheel;
		private PhantomSprite pSprite_SparkParticles;
		private PhantomSprite pSprite_PointerWheel;
		private PhantomSprite pSprite_CenterWheel;
		private PhantomSprite pSprite_LogoBanner;
		
		private PhantomSprite pSprite_TransitionBurst;

		private PhantomSprite pSprite_BonusTriggered;
		private PhantomSprite pSprite_FreeSpinsAwardedText;
		private PhantomSprite pSprite_FreeSpinsAwardedCount;
		private PhantomSprite pSprite_TouchToStartBonus;
		
		private PhantomSprite pSprite_ReelFrame_BG;
		private PhantomSprite pSprite_ReelFrame_FS;

		/// <summary>
		/// The dummy timer is never drawn; its queued dummy actions gate the bonus states through
		/// ActionsComplete. The sound timer plays queued sounds at scheduled times.
		/// </summary>
		private PhantomSprite pSprite_TransitionAnim = new PhantomSprite();
		private PhantomSprite pSprite_WheelAnim = new PhantomSprite();
		private PhantomSprite pSprite_DummyTimer = new PhantomSprite();
		private PhantomSprite pSprite_SoundTimer = new PhantomSprite();
		private PhantomRect pRect_Reel;		// We want to mask the landing symbols
		
		private NewWinstack pNewWinstack;
		/// <summary>
		/// Written from the inner wheel's stopped wedge in SpinWheelToRandomWedge and read by
		/// CalibrateFreeSpins, the frame choice and the reveal loop.
		/// </summary>
		private int iNumOfArray;							// 1 to 4
		/// <summary>
		/// Counts the bonus trigger sounds played this spin and indexes pSamples_BonusTrigs. A
		/// value above 0 also queues the landing buffer.
		/// </summary>
		private int iBonusTrigCounter;
		private bool bIsBonusFirstSpin;
		
		/// <summary>
		/// Inclusive ranges of reel-set IDs for each board count. Each range holds as many sets as
		/// its count: 1, 2, 3 and 4.
		/// </summary>
		private int[] iSet_Array1Enums = new int[]{ 1, 1 };
		private int[] iSet_Array2Enums = new int[]{ 2, 3 };
		private int[] iSet_Array3Enums = new int[]{ 4, 6 };
		private int[] iSet_Array4Enums = new int[]{ 7, 10 };
		
		private PhantomSample[] pSamples_BonusTrigs = new PhantomSample[5];

		/// <summary>
		/// These parallel lists pair each hidden bonus symbol with its hit sprite by index.
		/// </summary>
		private PhantomArrayList<HydraSymbol> pList_Landing_Symbols = new PhantomArrayList<HydraSymbol>();
		private PhantomArrayList<PhantomSprite> pList_Landing_Sprites = new PhantomArrayList<PhantomSprite>();
		/// <summary>
		/// The slots in use are 0 (landing buffer), 1 (free-spin music), 2 (wheel spin), 3 (return
		/// to normal spins) and 5 (award display).
		/// </summary>
		private int[] iTimeIDs = new int[6];
		private float fBonusLandingDelay = 250f;

		/// <summary>
		/// Eight wedges give 45 degrees per wedge, and the inner and outer cheats cycle over 0 to
		/// 7.
		/// </summary>
		private int iNumWedges = 8;
		/// <summary>
		/// A value of -1 means the cheat is off.
		/// </summary>
		private int iInnerWheelIndexCheat = -1;
		private int iOuterWheelIndexCheat = -1;
		private int iMysterySymbolIndexCheat = -1;
	}
}
