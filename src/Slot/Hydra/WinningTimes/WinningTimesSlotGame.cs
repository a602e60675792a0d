/*
 * Runs the Winning Times five-reel slot on top of HydraReelSlotGame by filling in the base class's
 * init hooks. These build the asset map, the math model, ten symbols with wild multipliers and
 * mixed-pay groups, and one reel set whose reels stop one after another as each lands. During
 * payline cycling, HandleShowWinningLine fills highlight sprites, cloned animated winner sprites
 * and a win amount text, which the pre-symbol, payline-overlay and game-overlay layers then update
 * and draw. A shared sound sprite queues reel-stop, multiplier, spin and payout sounds, and
 * StartStoryboardMusic loops one of four tracks chosen on each start.
 */
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.WinningTimes
{
	public class WinningTimesSlotGame : HydraReelSlotGame
	{
		
		/// <summary>
		/// Index into pSample_NorvaTixs of the looping track. It stays -1 until
		/// StartStoryboardMusic picks one, and StopStoryboardMusic stops that same entry.
		/// </summary>
		protected int iCurrentNorvaTix = -1;
        /// <summary>
        /// Eighteen durations handed to the celebration manager in InitCelebrations, together with
        /// a null win-amount list.
        /// </summary>
        protected float[] fCountupDurations = { 0.0f, 0.0f, 300.0f, 300.0f, 700.0f, 700.0f, 12500.0f, 12500.0f, 18000.0f, 18000.0f, 26500.0f, 26500.0f, 26500.0f, 32000.0f, 32000.0f, 32000.0f, 40057.0f, 40057.0f };

        private PhantomSprite[] pSpriteArray_ReelFrames;

        /// <summary>
        /// Built in InitPostAssetVariables over 0 and the NorvaTixs length, and asked for a track
        /// index on each storyboard start.
        /// </summary>
        protected HydraRandomWithoutRepeat rwor_norvaTixSelector;
        protected WinningTimesAssetMap pAssetMap_WinningTimes;
       	
        /// <summary>
        /// Ten symbols indexed by symbol id; filled by InitSymbolLists and passed to the reel set.
        /// </summary>
        protected HydraSymbol[] pSymbols_Main;

		protected PhantomArrayList<PhantomRect> pList_WinningTimesCoords;

        /// <summary>
        /// Used only to queue sounds; it is updated each frame in UpdateGameLayers alongside the
        /// win text.
        /// </summary>
        private PhantomSprite pSprite_Sounds;

        /// <summary>
        /// One highlight per reel (five), placed under each winning symbol of the line being shown.
        /// </summary>
        private PhantomSprite[] pWinningSymbolChargers;
        private PhantomSprite pWinAmountText;

        /// <summary>
        /// Counts line showings since the last spin, which limits the multiplier sound to the first
        /// pass through the winning lines.
        /// </summary>
        private int iWinningLinesPlayed;
        /// <summary>
        /// Animated copies of the shown line's winning symbols; rebuilt for each shown line and
        /// cleared at spin start.
        /// </summary>
        private List<PhantomSprite> pList_Winners; 


        public WinningTimesSlotGame() : base()
		{
		}
		
		public override string GetSlotName()
		{
			return "Winning Times";
		}

        protected override void UpdateGameLayers()
        {
            base.UpdateGameLayers();

            pSprite_Sounds.Update();
            pWinAmountText.Update();
        }

        /// <summary>
        /// Drawn after the base overlay, so the win amount sits on top of it.
        /// </summary>
        public override void RenderGameOverlay()
        {
            base.RenderGameOverlay();

            pWinAmountText.Draw();
        }
		
		/// <summary>
		/// Every later init step reads assets through pAssetMap_WinningTimes, so it is created and
		/// registered here first.
		/// </summary>
		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			pAssetMap_WinningTimes = new WinningTimesAssetMap(atlas);
			assetMapManager.Add(pAssetMap_WinningTimes);
		}
		
		/// <summary>
		/// Needs mathModel already built, because the pays and mixed pays come from it. Symbol i
		/// takes its static art from slot i of the asset map and its size from the SymbolSize rect.
		/// </summary>
		protected override void InitSymbolLists()
		{
			base.InitSymbolLists();
			
			HydraSymbol symbol;
            PhantomRect tileRect = pAssetMap_WinningTimes.pCoordLoader_WinningTimes.GetRect(WinningTimesSlotEnums.COORDS_SymbolSize);
				
			// Initialize MAIN symbol atlas info
			pSymbols_Main = new HydraSymbol[WinningTimesSlotEnums.SYMBOL_COUNT];
			for (int i = 0; i < pSymbols_Main.Length; i++)
			{
				symbol = new HydraSymbol(i, pAssetMap_WinningTimes.pAnimTileMap_MainStaticSymbols[i], tileRect.w, tileRect.h);
                symbol.SetSymbolPay(mathModel.GetHydraSymbolPays(i));
				pSymbols_Main[i] = symbol;
            }
				
			// Symbols 0 to 2 are wilds whose payline multipliers are 2, 3 and 5 respectively.
			pSymbols_Main[WinningTimesSlotEnums.SYMBOL_WILD_TWO_X].SetWildBehavior(true, true);
			pSymbols_Main[WinningTimesSlotEnums.SYMBOL_WILD_THREE_X].SetWildBehavior(true, true);
			pSymbols_Main[WinningTimesSlotEnums.SYMBOL_WILD_FIVE_X].SetWildBehavior(true, true);
			pSymbols_Main[WinningTimesSlotEnums.SYMBOL_WILD_TWO_X].SetPaylineMultiplierBehavior(2, true);
			pSymbols_Main[WinningTimesSlotEnums.SYMBOL_WILD_THREE_X].SetPaylineMultiplierBehavior(3, true);
			pSymbols_Main[WinningTimesSlotEnums.SYMBOL_WILD_FIVE_X].SetPaylineMultiplierBehavior(5, true);


            // Only the three wilds and A and B get animated compositions; C to G keep their static
            // tile maps, and this decides which art HandleShowWinningLine copies for a winner.
            pSymbols_Main[WinningTimesSlotEnums.SYMBOL_WILD_TWO_X].SetAECompAsSymbolAnimation(pAssetMap_WinningTimes.pAEComp_SymbolWildAAECompData);
            pSymbols_Main[WinningTimesSlotEnums.SYMBOL_WILD_THREE_X].SetAECompAsSymbolAnimation(pAssetMap_WinningTimes.pAEComp_SymbolWildBAECompData);
            pSymbols_Main[WinningTimesSlotEnums.SYMBOL_WILD_FIVE_X].SetAECompAsSymbolAnimation(pAssetMap_WinningTimes.pAEComp_SymbolWildCAECompData);
            pSymbols_Main[WinningTimesSlotEnums.SYMBOL_A].SetAECompAsSymbolAnimation(pAssetMap_WinningTimes.pAEComp_SymbolAAECompData);
            pSymbols_Main[WinningTimesSlotEnums.SYMBOL_B].SetAECompAsSymbolAnimation(pAssetMap_WinningTimes.pAEComp_SymbolBAECompData);



            // 7s any pays
            pSymbols_Main[WinningTimesSlotEnums.SYMBOL_A].AddAnyPaySymbol(WinningTimesSlotEnums.SYMBOL_B);
            // Each symbol in a group names every other member, so A and B form one mixed group and
            // E, F and G form another.
            pSymbols_Main[WinningTimesSlotEnums.SYMBOL_B].AddAnyPaySymbol(WinningTimesSlotEnums.SYMBOL_A);

            // Bar any pays
            pSymbols_Main[WinningTimesSlotEnums.SYMBOL_E].AddAnyPaySymbol(WinningTimesSlotEnums.SYMBOL_F);
            pSymbols_Main[WinningTimesSlotEnums.SYMBOL_E].AddAnyPaySymbol(WinningTimesSlotEnums.SYMBOL_G);
            pSymbols_Main[WinningTimesSlotEnums.SYMBOL_F].AddAnyPaySymbol(WinningTimesSlotEnums.SYMBOL_E);
            pSymbols_Main[WinningTimesSlotEnums.SYMBOL_F].AddAnyPaySymbol(WinningTimesSlotEnums.SYMBOL_G);
            pSymbols_Main[WinningTimesSlotEnums.SYMBOL_G].AddAnyPaySymbol(WinningTimesSlotEnums.SYMBOL_E);
            pSymbols_Main[WinningTimesSlotEnums.SYMBOL_G].AddAnyPaySymbol(WinningTimesSlotEnums.SYMBOL_F);

            // Seven mixed pay
            pSymbols_Main[WinningTimesSlotEnums.SYMBOL_A].SetAnySymbolPay(((WinningTimesMathModel)mathModel).GetSevensMixedPay());
            // Every member of a group gets the same mixed-pay table; each getter call builds its
            // own array.
            pSymbols_Main[WinningTimesSlotEnums.SYMBOL_B].SetAnySymbolPay(((WinningTimesMathModel)mathModel).GetSevensMixedPay());

            // Bar mixed pay
            pSymbols_Main[WinningTimesSlotEnums.SYMBOL_E].SetAnySymbolPay(((WinningTimesMathModel)mathModel).GetBarsMixedPay());
            pSymbols_Main[WinningTimesSlotEnums.SYMBOL_F].SetAnySymbolPay(((WinningTimesMathModel)mathModel).GetBarsMixedPay());
            pSymbols_Main[WinningTimesSlotEnums.SYMBOL_G].SetAnySymbolPay(((WinningTimesMathModel)mathModel).GetBarsMixedPay());
		}
			
		/// <summary>
		/// Relies on pSymbols_Main, pPaylineConfigData and mathModel all being built by earlier
		/// init steps.
		/// </summary>
		protected override void InitReelSets()
		{
			base.InitReelSets();

            InitReelSet(WinningTimesSlotEnums.REELSET_MAIN, m_iBetPerLine, pSymbols_Main,
            pPaylineConfigData.GetPaylineShapes(), pPaylineConfigData.GetPaylineColors(), ((HydraPhantomMathModel)mathModel).GetReelProbsForSet(WinningTimesSlotEnums.REELSET_MAIN));
		}

		public override void InitPhantomSprites()
		{
		    base.InitPhantomSprites();

		    spriteReelPlate = pAssetMap_WinningTimes.GetReelPlateSprite();
            pSpriteArray_ReelFrames = pAssetMap_WinningTimes.GetReelFrames();
		    
            pSprite_Sounds = new PhantomSprite();
            pList_Winners = new List<PhantomSprite>();
            

            pWinAmountText = new PhantomSprite();
            pWinAmountText.CreateFromText(string.Empty, pAssetMap_WinningTimes.pFont_PayFont);
		    pWinAmountText.SetDrawWithinWidth(pAssetMap_WinningTimes.pCoordLoader_WinningTimes.GetRect(WinningTimesSlotEnums.COORDS_SymbolSize).w);

            pWinningSymbolChargers = new PhantomSprite[WinningTimesSlotEnums.REEL_SET_NUMREELS];

		    for (int i = 0; i < pWinningSymbolChargers.Length; i++)
		    {
                pWinningSymbolChargers[i] = PhantomSpriteFactory.CreateTextureSprite(pAssetMap_WinningTimes.pTexture_Highlight, new PhantomPoint(0.5f, 0.5f), 0f);
		    }
		}
		
		/// <summary>
		/// Builds one reel set of five reels and adds it to pListReelSets. Its reel-landed and
		/// multiplier delegates point back at this game, and reelProbs needs at least five rows,
		/// one per reel.
		/// </summary>
		protected override void InitReelSet(int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			base.InitReelSet(reelSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);
			
			// Initialize the first reel set (main)
			HydraReelSet reelSet = new HydraReelSet();
			
			// Attach the renderer
            HydraPaylineRendererHD paylineRenderer = new HydraPaylineRendererHD(assetMap_HydraBase.paylineDrawable, null);
            paylineRenderer.SetPaylineThickness(9);
			
			// HandleReelLandedEvent below is what chains each reel's stop to the next.
			reelSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
			reelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
			reelSet.AttachPaylineRenderer(paylineRenderer);
			reelSet.AttachPaylineShapes(paylines);
			reelSet.AttachPaylineColors(paylineColors);
			
			reelSet.SetReelSetID(reelSetID);
			reelSet.SetBetPerLine(betPerLine);
			reelSet.SetPaylinesBetCount(m_iPaylinesBetCount);
			reelSet.SetUseConstantPaylineCycleRate(false);
			
			// Attach specific reels for this configuration
			for (int i = 0; i < 5; i++)
			{
                // Reel i gets its own probability row, and its screen rect comes from
                // GetRectForReel.
                HydraSlotReel reel = new HydraSlotReel(i, symbols, reelProbs[i], 3, GetRectForReel(i), true);
                reel.SetBounceEnabled(true);
                reel.SetReelStopSound(pAssetMap_WinningTimes.pSample_reelstop);
				reel.SetStandardNorvaTixSpeed(0.0045f);
				reel.SetUseDirectSymbolSizeOption(true);

                reel.fBouncePixelsPerSecond = .00006f;
	            reel.SetBounceHeight(2.7f / 72.0f, 2.5f / 72.0f, 1.5f / 72.0f);

				reelSet.Add(reel);	
			}
			
			reelSet.Init();
			reelSet.SetDoBroadcastLineInfo(true);
            pListReelSets.Add(reelSet);
		}

        /// <summary>
        /// Reels 0 to 3 map to ReelHack1 to ReelHack4. Any other id, including 4, a negative id or
        /// one past the end, falls through to ReelHack5. For example, reelID 2 gives
        /// COORDS_ReelHack3 (coord 13).
        /// </summary>
        public PhantomRect GetRectForReel(int reelID)
        {
            if (reelID == 0)
                return pAssetMap_WinningTimes.pCoordLoader_WinningTimes.GetRect(WinningTimesSlotEnums.COORDS_ReelHack1);
            if (reelID == 1)
                return pAssetMap_WinningTimes.pCoordLoader_WinningTimes.GetRect(WinningTimesSlotEnums.COORDS_ReelHack2);
            if (reelID == 2)
                return pAssetMap_WinningTimes.pCoordLoader_WinningTimes.GetRect(WinningTimesSlotEnums.COORDS_ReelHack3);
            if (reelID == 3)
                return pAssetMap_WinningTimes.pCoordLoader_WinningTimes.GetRect(WinningTimesSlotEnums.COORDS_ReelHack4);
            else
                return pAssetMap_WinningTimes.pCoordLoader_WinningTimes.GetRect(WinningTimesSlotEnums.COORDS_ReelHack5);
        }

	    /// <summary>
	    /// The order matters: the loader must be attached before InitMathVars reads from it, and
	    /// the asset map must already exist.
	    /// </summary>
	    public override void InitMathModel()
		{
			base.InitMathModel();
			
			mathModel = new WinningTimesMathModel();
			mathModel.SetMathLoader(pAssetMap_WinningTimes.pMathLoader_WinningTimes);
			mathModel.InitMathVars();
		}
		
		protected override void InitPaylineConfigData()
		{
            // Reads the text asset that the asset map queued as WinningTimesPaylineData.
            pPaylineConfigData = new PaylineConfigData(pAssetMap_WinningTimes.GetTextAssetData("WinningTimesPaylineData"));
		}
		
		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();

			// Twenty lines are both counted and bet on; InitReelSet passes the bet count on to the
			// reel set.
			m_iPaylinesBetCount = 20;
            m_iNumberOfPaylines = 20;
		}

        public override void InitPostAssetVariables()
        {
            base.InitPostAssetVariables();

            // Runs after the assets exist because it needs the length of the NorvaTixs array
            // (four).
            rwor_norvaTixSelector = new HydraRandomWithoutRepeat(0, pAssetMap_WinningTimes.pSample_NorvaTixs.Length);            
        }

        public override void InitCelebrations()
        {
            base.InitCelebrations();

            pSlotCelebrationManager = new HydraSlotCelebrations(false);
            pSlotCelebrationManager.SetWinAmountsAndCountupDurations(null, fCountupDurations);
        }

        public override void HandleReelLandedEvent(int reelSetID, int reelID)
        {
            base.HandleReelLandedEvent(reelSetID, reelID);

            // Chains the stops: when reel n lands, reel n + 1 is asked to stop, with 30.0 passed
            // along. The last reel (id 4) has no successor. For example, reel 1 landing stops reel
            // 2.
            if (reelID + 1 < WinningTimesSlotEnums.REEL_SET_NUMREELS)
            {
                pListReelSets.At(reelSetID).StopReel(reelID + 1, 30.0f);
            }

            // The reel-stop sample is queued at the current time on every landing.
            pSprite_Sounds.QueuePlaySound(PhantomUtil.PhantomGetTimeMS(), pAssetMap_WinningTimes.pSample_reelstop);
        }

        /// <summary>
        /// Frames and highlights live in the pre-symbol layer, so they are updated and drawn
        /// beneath the symbols.
        /// </summary>
        public override void UpdatePreSymbolLayer()
        {
            base.UpdatePreSymbolLayer();

            foreach (PhantomSprite s in pSpriteArray_ReelFrames)
            {
                s.Update();
            }

            foreach (PhantomSprite s in pWinningSymbolChargers)
            {
                s.Update();
            }
        }

        public override void RenderPreSymbolLayer()
        {
            base.RenderPreSymbolLayer();

            foreach (PhantomSprite s in pSpriteArray_ReelFrames)
            {
                s.Draw();
            }           
            
            foreach (PhantomSprite s in pWinningSymbolChargers)
            {
                s.Draw();
            }
        }

        public override void UpdatePaylineOverlayLayer()
        {
            base.UpdatePaylineOverlayLayer();

            // Clear the payline selection drawn just on the first symbol only under the pWinningSymbolChargers when mouse is clicked
            // Otherwise, when a player takes a win and plays again with BET ONE or BET MAX, the highlighted symbol shows the selection of both states
            // Only happens when player takes a win, and does not affect the first game. 
            // Only in cheat, when player does not do anything after a win and press his next spin, the highlight will fade away and not show selection overlap forever.
            if (PhantomGame.CONFIG_IsCheatingEnabled && PhantomUtil.IsMouseButtonDown())
            {
                for (int i = 0; i < pListReelSets.Size(); i++)
                {
                    pListReelSets.At(i).ClearWinningLines();
                    pListReelSets.At(i).EndPaylineCycle();
                }
                foreach (PhantomSprite s in pWinningSymbolChargers)
                {
                    s.SetFadeLevel(0);
                }
                pList_Winners.Clear();
            }
           

            // Winner sprites are updated only in this overlay layer; HandleShowWinningLine refills
            // the list for each shown line.
            if (pList_Winners.Count > 0)
            {
                foreach (PhantomSprite sprite in pList_Winners)
                {
                    sprite.Update();
                }
            }
        }

        public override void RenderPaylineOverlayLayer()
        {
            base.RenderPaylineOverlayLayer();

            if (pList_Winners.Count > 0)
            {
                foreach (PhantomSprite sprite in pList_Winners)
                {
                    sprite.Draw();
                }
            }
        }

        /// <summary>
        /// Adds four pages, matching the four entries of the asset map's paychart array; the count
        /// must not go past what GetPayChartPage can index.
        /// </summary>
        public override void InitPaycharts()
        {
            base.InitPaycharts();

            // The payglass rect spans the full 0 to 1 range on both axes.
            m_pPaychartObject.SetPayglassDrawRect(new PhantomRect(0, 0, 1.0f, 1.0f));
            m_pPaychartObject.SetPaychartOpenSound(assetMap_HydraBase.pSample_ButtonClick);
                    
            for (int i = 0; i < 4; i++)
            {
                m_pPaychartObject.AddPaychartPageSprite(pAssetMap_WinningTimes.GetPayChartPage(i));
            }
        }

	    /// <summary>
	    /// Picks a new track index on every start and loops that sample.
	    /// </summary>
	    public override void StartStoryboardMusic(float fFadeInTime)
        {
            base.StartStoryboardMusic(fFadeInTime);

            iCurrentNorvaTix = rwor_norvaTixSelector.GetNextIndex();
            pAssetMap_WinningTimes.pSample_NorvaTixs[iCurrentNorvaTix].Loop();
        }

        /// <summary>
        /// Stops whichever sample the most recent StartStoryboardMusic chose.
        /// </summary>
        public override void StopStoryboardMusic(float fFadeOutTime)
        {
            base.StopStoryboardMusic(fFadeOutTime);

            pAssetMap_WinningTimes.pSample_NorvaTixs[iCurrentNorvaTix].Stop();
        }

        /// <summary>
        /// Runs once per shown line during payline cycling: it rebuilds the highlights and winner
        /// sprites for that line, may queue the multiplier sound, and places the win text.
        /// </summary>
        protected override void HandleShowWinningLine(SlotEvent e)
        {
            base.HandleShowWinningLine(e);

            SlotEventShowWinningLine evt = e as SlotEventShowWinningLine;
            int winningLines = evt.winningLines.Size();
            WinningLineInfo info = evt.winningLines.At(evt.currentShowingIndex);

            // Clears the previous line's winners and highlights before building this line's.
            pList_Winners.Clear();
            ResetPaylineInfo();

            // Highlight fades and the multiplier sound are queued 150 after the current time.
            float t = PhantomUtil.PhantomGetTimeMS() + 150f;
            PhantomArrayList<HydraSymbol> symbols = info.GetSymbolsInPayline();
            // One pass per winning symbol, from the first reel onward; each gets the highlight of
            // the same index, out of five.
            for (int i = 0; i < info.winningSymbolCount; i++)
            {
                pWinningSymbolChargers[i].SetMidPosition(symbols.At(i).GetMidPosition());
                pWinningSymbolChargers[i].QueueFade(t, 0.0f, 1.0f, 0.0f);
                pWinningSymbolChargers[i].SetColor(info.payboxColor);

                // Winner art comes from a clone of the symbol: its first composition, cloned
                // again, when it has one (the wilds, A and B), otherwise its static tile map.
                HydraSymbol hydraSymbol = symbols.At(i).Clone(false);
                PhantomSprite sprite = new PhantomSprite();

                if (hydraSymbol.GetAECompSymbolAnimations().Size() > 0)
                {
                    sprite.CreateFromAnimatingTileMap(hydraSymbol.GetAECompSymbolAnimations().At(0).GetAEComp().Clone());
                }
                else
                {
                    sprite.CreateFromAnimatingTileMap(hydraSymbol.GetAnimatingTileMap());
                }
                
                sprite.SetMidPosition(hydraSymbol.GetMidPosition());
                sprite.StartAnimation();
                sprite.SetFadeLevel(1.0f);

                pList_Winners.Add(sprite);
            }

            // The multiplier sound plays only on the first pass through the lines. With 3 winning
            // lines, showings 1 to 3 see counts 0, 1 and 2 (all <= 2) and may play it; a fourth
            // showing sees 3 and does not. The count goes up whether or not a paying wild is
            // present, and it resets at spin start.
            if (iWinningLinesPlayed <= winningLines - 1)
            {
                if (info.ContainsAPayingWildSymbol())
                {
                    pSprite_Sounds.QueuePlaySound(t, pAssetMap_WinningTimes.pSample_Mult);
                }
                iWinningLinesPlayed++;
            }


            // Shows the line's credits at the first winning symbol; whether m_iBetPerLine >= 100
            // is passed to the money formatter as a flag.
            pWinAmountText.SetText(HydraUtil.GetMoneyStringFromPennies(info.creditsWon, true, m_iBetPerLine >= 100, false, 1));
            pWinAmountText.SetMidPosition(symbols.At(0).GetMidPosition());
            pWinAmountText.SetFadeLevel(1.0f);
        }

        /// <summary>
        /// Drops any fade still queued from an earlier line before hiding each highlight, so a
        /// pending fade cannot bring it back; also hides the win text.
        /// </summary>
        private void ResetPaylineInfo()
        {
            pWinAmountText.SetFadeLevel(0f);
            for (int i = 0; i < pWinningSymbolChargers.Length; i++)
            {
                pWinningSymbolChargers[i].ClearActionsQueue();
                pWinningSymbolChargers[i].SetFadeLevel(0);
            }
        }

        /// <summary>
        /// When cycling ends, the win text and highlights are hidden, but the winner sprites stay
        /// until the next shown line, cheat click or spin.
        /// </summary>
        protected override void EndPaylineCycling()
        {
            base.EndPaylineCycling();

            ResetPaylineInfo();
        }
		
        /// <summary>
        /// Paychart navigation only plays the click sound here.
        /// </summary>
        public override void HandleNextPaychart(SlotEvent e)
        {
            assetMap_HydraBase.pSample_ButtonClick.Play();
        }

        public override void HandlePreviousPaychart(SlotEvent e)
        {
            assetMap_HydraBase.pSample_ButtonClick.Play();
        }

        public override void HandleReturnToGamePaychart(SlotEvent e)
        {
            assetMap_HydraBase.pSample_ButtonClick.Play();
        }

        /// <summary>
        /// Per-spin state is reset before the base handler runs. Then any multiplier sound is
        /// stopped and the max coin sample is queued at time 0.
        /// </summary>
        public override void HandleSpinStarted(SlotEvent e)
        {
            iWinningLinesPlayed = 0;
            pList_Winners.Clear();

            base.HandleSpinStarted(e);

            pAssetMap_WinningTimes.pSample_Mult.Stop();
            pSprite_Sounds.QueuePlaySound(0, pAssetMap_WinningTimes.pSample_maxcoin); 
        }

        /// <summary>
        /// Subscribes HandleSlotEvent to payout start and finish; RemoveSlotEventListeners removes
        /// the same pair.
        /// </summary>
        public override void AddSlotEventListeners()
        {
            base.AddSlotEventListeners();

            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FINISHED_PAYOUT, HandleSlotEvent);
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.START_PAYOUTS, HandleSlotEvent); 
        }

        public override void RemoveSlotEventListeners()
        {
            base.RemoveSlotEventListeners();

            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FINISHED_PAYOUT, HandleSlotEvent);
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.START_PAYOUTS, HandleSlotEvent); 
        }

        /// <summary>
        /// Payout start plays the credit sample; payout finish stops it and plays credit-end. Both
        /// are queued at time 0.
        /// </summary>
        public override void HandleSlotEvent(SlotEvent e)
        {
            base.HandleSlotEvent(e);

            if (e.eventType == SlotEventTypes.FINISHED_PAYOUT)
            {
                pSprite_Sounds.QueueStopSound(0, pAssetMap_WinningTimes.pSample_credit);
                pSprite_Sounds.QueuePlaySound(0, pAssetMap_WinningTimes.pSample_credit_end); 
            }
            else if (e.eventType == SlotEventTypes.START_PAYOUTS)
            {
                pSprite_Sounds.QueuePlaySound(0, pAssetMap_WinningTimes.pSample_credit); 
            }
        }

        /// <summary>
        /// The outro sample is what the game returns as its intro music.
        /// </summary>
        public override PhantomSample GetIntroMusic()
        {
            return pAssetMap_WinningTimes.pSample_outro;
        }
	};
}
