namespace RENNOTIA.Foundation.Slot.Hydra.Colossal.ColossalTemplate
{
	/** This class extends HydraColossalSlotGame and overrides GetSlotName. In addition, it holds the symbol lists, phantom sprites
	 * and phantom textures that are specific to the Colossal Template game.
	 */ 
	public class ColossalTemplateSlotGame : HydraColossalSlotGame
	{
		public ColossalTemplateAssetMap assetMap_Colossal_GraphicsTemplate;

		protected PhantomSprite pSprite_TransitionAnim;
		protected PhantomSprite pSprite_TallyScreen;
		protected PhantomSprite pSprite_TallyFont;

		// Graphics
		public HydraSymbol[] pSymbols_Main_Normal 							= new HydraSymbol[17];
		public HydraSymbol[] pSymbols_Main_Colossal 						= new HydraSymbol[17];
		public HydraSymbol[] pSymbols_Free_Normal 							= new HydraSymbol[17];
		public HydraSymbol[] pSymbols_Free_Colossal 						= new HydraSymbol[17];


		//      Override this method to pass in the title of the game. This will appear on the in-game cabinet and in the menus.
		public override string GetSlotName()
		{
			return "Colossal Template";
		}


		public override void Start()
		{
			base.Start();

			// With insta-spins enabled, celebrations are switched off, and this runs after the
			// base start has finished.
			if (bInstaSpinsEnabled)
				pSlotCelebrationManager.SetShowCelebrations(false);
		}

		/** Here, we can initialize our graphics asset maps and add them to the asset map manager. */
		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();

			// Normal Graphics
			assetMap_Colossal_GraphicsTemplate 	= new ColossalTemplateAssetMap( atlas );	// Path to atlas

			assetMapManager.Add( assetMap_Colossal_GraphicsTemplate );
		}

		/** This is the proper area to specify all of the game-specific variables, including number of paylines and number of reels,
		 * which must be set before the asset maps can be initialized.
		 */
		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();

			// These values must be set here, because the asset maps are initialized after this
			// method and depend on them.
			m_iNumberOfPaylines			=	100;
			// The bet count follows the payline count, so 100 paylines gives a bet count of 100.
			m_iPaylinesBetCount			=	(long)m_iNumberOfPaylines;
			m_iNumberOfPaycharts		=	5;

			nNumberOfNormalReels		=	5;
			nNumberOfColossalReels		=	5;

			// Both counts are set just above, so this is 5 + 5 = 10 reels; change it only by
			// changing those two counts.
			nNumberOfTotalReels			=	nNumberOfNormalReels + nNumberOfColossalReels;

			nNumberOfNormalRows			=	4;
			nNumberOfColossalRows		=	12;
		}

		/** This method is called after InitPreAssetVariables, once the assets have been loaded. */
		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables ();

			bReelsNudge = true;
		}

		public override void InitPaycharts()
		{
			base.InitPaycharts();

			m_pPaychartObject.AddPaychartPage( assetMap_Colossal_GraphicsTemplate.pTexture_Payglass01 );
			m_pPaychartObject.AddPaychartPage( assetMap_Colossal_GraphicsTemplate.pTexture_Payglass02 );
			m_pPaychartObject.AddPaychartPage( assetMap_Colossal_GraphicsTemplate.pTexture_Payglass03 );
		}

		public override void InitMathModel()
		{
			mathModel.SetMathLoader( assetMap_Colossal_GraphicsTemplate.mathLoader_CT );
			mathModel.InitMathVars();
		}

		protected override void InitSymbolPays()
		{
			base.InitSymbolPays();

			// Each symbol ID gets five pay entries, and all of them start at zero. If the math
			// model is not a ColossalTemplateMathClass, the "as" cast below yields null and every
			// pay stays zero.
			iSymbolPay = new int[MAX_SYMBOL_COUNT][];
			for (int iIndex = 0; iIndex < MAX_SYMBOL_COUNT; iIndex++)
			{
				iSymbolPay[iIndex] = new int[5];
			}

			ColossalTemplateMathClass templateMath = mathModel as ColossalTemplateMathClass;
			if (templateMath != null)
				templateMath.InitSymbolPays(iSymbolPay);
		}

		/** Once all asset maps are loaded and initialized, here we assign the reel plate textures of the main and free spins games. */
		public override void InitPhantomTextures()
		{
			base.InitPhantomTextures();

			reelPlateDrawable			= assetMap_Colossal_GraphicsTemplate.pTexture_ReelPlateDrawable;
			freeSpinReelPlateDrawable	= assetMap_Colossal_GraphicsTemplate.pTexture_FreeSpinReelPlateDrawable;
		}

		/** The renderer used to draw symbol tallies for paylines is in the abstract class now - can be referenced anywhere. */
		public override void InitPaylineRenderer()
		{
			base.InitPaylineRenderer();
		}

		protected override void InitSymbolLists()
		{
			// Ultimately, here we need to populate a table that will describe how to pull symbols from an atlas to display later.
			// The atlas is the large graphic that contains all of the symbols and we will pull them out with this table that describes
			// SYMBOL ID/REEL/POSITION ON REEL.

			int iIndex = 0;
			
			// Get the size of the symbols from the normal reels
			float iSymbolHeight = (assetMap_Colossal_Graphics.coordLoader_HydraColossal.GetRect("MainSymbol_107x70").h); 	// If the symbols are equal in height, they can also be retrieved as the h variable
			float iSymbolWidth	= (assetMap_Colossal_Graphics.coordLoader_HydraColossal.GetRect("MainSymbol_107x70").w);	// If the symbols are equal in height, they can also be retrieved as the h variable

			// Get the size of symbols from the special reels
			float iSpecialSymbolWidth			= (assetMap_Colossal_Graphics.coordLoader_HydraColossal.GetRect("ColossalSymbol_72x47").w);
			float iSpecialSymbolHeight			= (assetMap_Colossal_Graphics.coordLoader_HydraColossal.GetRect("ColossalSymbol_72x47").h);

			// Populate the list of symbols with the symbol type and specify which frame in the atlas to start at
			iIndex = 0;
			// The count of 17 must match the length of each pSymbols array and the number of
			// frames in each tilemap, or indexing fails.
			for (iIndex=0; iIndex < 17; iIndex++)
			{
				HydraSymbol hs = new HydraSymbol(iIndex, assetMap_Colossal_GraphicsTemplate.pAnimTilemap_MainNormal[iIndex], iSymbolWidth, iSymbolHeight);
				hs.SetSymbolPay(iSymbolPay[iIndex]);
				// Only symbol IDs 1 to 8 get a rank, from 0 to 7; for example, ID 1 gets rank 0.
				// Symbols in the free-spin sets are never ranked.
				if (iIndex > 0 && iIndex < 9)
					hs.SetSymbolRank(iIndex - 1);
				pSymbols_Main_Normal[iIndex] = hs;
			}

			//Special symbols
			iIndex = 0;
			for (iIndex=0; iIndex < 17; iIndex++)
			{
				HydraSymbol hs = new HydraSymbol(iIndex, assetMap_Colossal_GraphicsTemplate.pAnimTilemap_MainColossal[iIndex], iSpecialSymbolWidth, iSpecialSymbolHeight);
				hs.SetSymbolPay(iSymbolPay[iIndex]);
				if (iIndex > 0 && iIndex < 9)
					hs.SetSymbolRank(iIndex - 1);
				pSymbols_Main_Colossal[iIndex] = hs;
			}

			iIndex = 0;
			for (iIndex=0; iIndex < 17; iIndex++)
			{
				HydraSymbol hs = new HydraSymbol(iIndex, assetMap_Colossal_GraphicsTemplate.pAnimTilemap_FreeNormal[iIndex], iSymbolWidth, iSymbolHeight);
				hs.SetSymbolPay(iSymbolPay[iIndex]);
				pSymbols_Free_Normal[iIndex] = hs;
			}

			//Special symbols
			iIndex = 0;
			for (iIndex=0; iIndex < 17; iIndex++)
			{
				HydraSymbol hs = new HydraSymbol(iIndex, assetMap_Colossal_GraphicsTemplate.pAnimTilemap_FreeColossal[iIndex], iSpecialSymbolWidth, iSpecialSymbolHeight);
				hs.SetSymbolPay(iSymbolPay[iIndex]);
				pSymbols_Free_Colossal[iIndex] = hs;
			}

			// Tall symbol pieces
			pSymbols_Main_Normal[1].AddTallSymbolPiece(2);
			pSymbols_Main_Normal[1].AddTallSymbolPiece(3);
			pSymbols_Main_Normal[2].AddTallSymbolPiece(1);
			pSymbols_Main_Normal[2].AddTallSymbolPiece(3);
			pSymbols_Main_Normal[3].AddTallSymbolPiece(2);
			pSymbols_Main_Normal[3].AddTallSymbolPiece(1);
			pSymbols_Main_Normal[4].AddTallSymbolPiece(5);
			pSymbols_Main_Normal[4].AddTallSymbolPiece(6);
			pSymbols_Main_Normal[5].AddTallSymbolPiece(4);
			pSymbols_Main_Normal[5].AddTallSymbolPiece(6);
			pSymbols_Main_Normal[6].AddTallSymbolPiece(5);
			pSymbols_Main_Normal[6].AddTallSymbolPiece(4);

			pSymbols_Main_Colossal[1].AddTallSymbolPiece(2);
			pSymbols_Main_Colossal[1].AddTallSymbolPiece(3);
			pSymbols_Main_Colossal[2].AddTallSymbolPiece(1);
			pSymbols_Main_Colossal[2].AddTallSymbolPiece(3);
			pSymbols_Main_Colossal[3].AddTallSymbolPiece(2);
			pSymbols_Main_Colossal[3].AddTallSymbolPiece(1);
			pSymbols_Main_Colossal[4].AddTallSymbolPiece(5);
			pSymbols_Main_Colossal[4].AddTallSymbolPiece(6);
			pSymbols_Main_Colossal[5].AddTallSymbolPiece(4);
			pSymbols_Main_Colossal[5].AddTallSymbolPiece(6);
			pSymbols_Main_Colossal[6].AddTallSymbolPiece(5);
			pSymbols_Main_Colossal[6].AddTallSymbolPiece(4);

			pSymbols_Free_Normal[1].AddTallSymbolPiece(2);
			pSymbols_Free_Normal[1].AddTallSymbolPiece(3);
			pSymbols_Free_Normal[2].AddTallSymbolPiece(1);
			pSymbols_Free_Normal[2].AddTallSymbolPiece(3);
			pSymbols_Free_Normal[3].AddTallSymbolPiece(2);
			pSymbols_Free_Normal[3].AddTallSymbolPiece(1);
			pSymbols_Free_Normal[4].AddTallSymbolPiece(5);
			pSymbols_Free_Normal[4].AddTallSymbolPiece(6);
			pSymbols_Free_Normal[5].AddTallSymbolPiece(4);
			pSymbols_Free_Normal[5].AddTallSymbolPiece(6);
			pSymbols_Free_Normal[6].AddTallSymbolPiece(5);
			pSymbols_Free_Normal[6].AddTallSymbolPiece(4);

			pSymbols_Free_Colossal[1].AddTallSymbolPiece(2);
			pSymbols_Free_Colossal[1].AddTallSymbolPiece(3);
			pSymbols_Free_Colossal[2].AddTallSymbolPiece(1);
			pSymbols_Free_Colossal[2].AddTallSymbolPiece(3);
			pSymbols_Free_Colossal[3].AddTallSymbolPiece(2);
			pSymbols_Free_Colossal[3].AddTallSymbolPiece(1);
			pSymbols_Free_Colossal[4].AddTallSymbolPiece(5);
			pSymbols_Free_Colossal[4].AddTallSymbolPiece(6);
			pSymbols_Free_Colossal[5].AddTallSymbolPiece(4);
			pSymbols_Free_Colossal[5].AddTallSymbolPiece(6);
			pSymbols_Free_Colossal[6].AddTallSymbolPiece(5);
			pSymbols_Free_Colossal[6].AddTallSymbolPiece(4);
			
			// Symbol IDs 15 and 16 are marked as bonus symbols in every set.
			pSymbols_Main_Normal[15].SetIsBonusSymbol(true);
			pSymbols_Main_Normal[16].SetIsBonusSymbol(true);

			pSymbols_Main_Colossal[15].SetIsBonusSymbol(true);
			pSymbols_Main_Colossal[16].SetIsBonusSymbol(true);
			
			pSymbols_Free_Normal[15].SetIsBonusSymbol(true);
			pSymbols_Free_Normal[16].SetIsBonusSymbol(true);
			
			pSymbols_Free_Colossal[15].SetIsBonusSymbol(true);
			pSymbols_Free_Colossal[16].SetIsBonusSymbol(true);
			
			// Symbol ID 0 is the wild in all four sets.
			pSymbols_Main_Normal[0].SetWildBehavior(true, true);
			pSymbols_Main_Colossal[0].SetWildBehavior(true, true);
			pSymbols_Free_Normal[0].SetWildBehavior(true, true);
			pSymbols_Free_Colossal[0].SetWildBehavior(true, true);
		}


		/** This is where the colossal reel sets are initialized. This class extends the Hydra Colossal Slot Game */
		protected override void InitReelSets()
		{
			base.InitReelSets();

			// Here, we will call our initialization of the colossal reel sets for the Main game and the Free Spins game. In the final parameter that we pass on, we are retrieving the
			// reel sets from our math model. These are the reel sets that are populated with symbol IDs.
			InitColossalReelSet(0, m_iBetPerLine, pSymbols_Main_Normal, pSymbols_Main_Colossal, pPaylineConfiguration.GetPaylineShapes(), pPaylineConfiguration.GetPaylineColors(), ((ColossalTemplateMathClass)mathModel).GetReelProbsForSet(0) );
			InitColossalReelSet(1, m_iBetPerLine, pSymbols_Free_Normal, pSymbols_Free_Colossal, pPaylineConfiguration.GetPaylineShapes(), pPaylineConfiguration.GetPaylineColors(), ((ColossalTemplateMathClass)mathModel).GetReelProbsForSet(1) );
		}

		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();
			
			pSprite_TransitionAnim = new PhantomSprite();
			pSprite_TransitionAnim.CreateFromPhantomTexture( assetMap_HydraBase.pTexture_whiteBox );
			pSprite_TransitionAnim.SetMidPosition( new PhantomPoint(0.5f, 0.5f) );
			pSprite_TransitionAnim.SetFadeLevel( 0);
			// The white box sits at the screen midpoint, is scaled up 15 times and starts fully
			// faded out. It stays invisible until a bonus queues a fade on it.
			pSprite_TransitionAnim.SetScale( 15);

			pSprite_TallyScreen = new PhantomSprite();
			pSprite_TallyScreen.CreateFromPhantomTexture( assetMap_HydraBase.pTexture_coloredBox );
			pSprite_TallyScreen.SetScale( 10 );
			pSprite_TallyScreen.SetMidPosition( assetMap_Colossal_Graphics.coordLoader_HydraColossal.GetRect("MoreSpinsAwarded").Center() );
			// The tally box and the tally text both start at fade 0. They are drawn every frame
			// but only appear once bonus 98 fades them in.
			pSprite_TallyScreen.SetFadeLevel( 0);

			pSprite_TallyFont = new PhantomSprite();
			pSprite_TallyFont.CreateFromText(string.Empty, assetMap_Colossal_Graphics.pFont_TallyFont);
			pSprite_TallyFont.SetMidPosition(assetMap_Colossal_Graphics.coordLoader_HydraColossal.GetRect("MoreSpinsAwarded_FontRect").Center());
			pSprite_TallyFont.SetFadeLevel( 0 );
		}

		public override void InitCelebrations()
		{
			base.InitCelebrations();
		}
		
		public override void InitBonusTriggered()
		{
			base.InitBonusTriggered();
			
			// If the bonus that was triggered was Bonus ID 95 (the free spins bonus).
			if ( GetCurrentBonusID() == 95 )
			{
				// The free-spin win offset is applied only when the triggered bonus is ID 95.
				SetFreeSpinWinOffset();
			}
		}
		
		public override void InitBonus()
		{
			base.InitBonus();
	
			// All queued times below are in milliseconds, counted from this moment.
			float fStart = PhantomUtil.PhantomGetTimeMS();
			
			// INIT: Bonus Free Spins
			if( GetCurrentBonusID() == 95 )
			{
				// The fade-in takes 250 ms and the fade-out begins at +350, so the screen holds
				// fully white for 100 ms. The dummy timer is queued at the start of the fade-out,
				// and UpdateBonus waits on that timer.
				pSprite_TransitionAnim.QueueFade( fStart, 0, 1, 250 );
				fStart += 350;
				pSprite_TransitionAnim.QueueFade( fStart, 1, 0, 250 );
				
				pSprite_DummyTimer.QueueDummyAction( fStart, 1 );
			}
			// INIT: Pick Ahjur
			else if( GetCurrentBonusID() == 97 )
			{	
			}
			// INIT: Tumble Win
			else if( GetCurrentBonusID() == 98 )
			{
				// The box and the text fade in together over 250 ms.
				pSprite_TallyScreen.QueueFade( fStart, 0, 1, 250 );
				pSprite_TallyFont.QueueFade( fStart, 0, 1, 250 );
				
				// Whether the amount is abbreviated in the larger format depends on whether the
				// bet per line is at least 100.
				pSprite_TallyFont.SetText(PhantomUtil.GetAbbreviatedMoneyStringFromPennies(pSlotCelebrationManager.GetCurrentValue(), m_iBetPerLine >= 100L, true, 1));
				
				// The tally stays on screen for 2000 ms before the dummy timer completes and
				// UpdateBonus hides it.
				fStart += 2000;
				pSprite_DummyTimer.QueueDummyAction( fStart, 1);
			}
			// INIT: Zone
			else if( GetCurrentBonusID() == 96 ) // all - continue bonus message
			{
				pSprite_TransitionAnim.QueueFade( fStart, 0, 1, 250 );
				// Unlike bonus 95, the fade-out starts as soon as the fade-in ends, so there is no
				// hold on white.
				fStart += 250;
				pSprite_TransitionAnim.QueueFade( fStart, 1, 0, 250 );
				
				pSprite_DummyTimer.QueueDummyAction( fStart, 1 );
			}
		}
		
		public override void UpdateBonus()
		{
			base.UpdateBonus();

			float fStart = PhantomUtil.PhantomGetTimeMS();
			
			// Check for transition to Main game
			if( GetCurrentBonusID() == 95 ) // all - initial bonus message
			{
				// The free-spin count is calibrated and the payout checked only after the
				// transition timer queued in InitBonus has finished.
				if (pSprite_DummyTimer.ActionsComplete())
				{	
					CalibrateFreeSpins();
					CheckPayoutStatus();
				}
			}
			else if( GetCurrentBonusID() == 98 ) // all - continue bonus message
			{
				if (pSprite_DummyTimer.ActionsComplete())
				{
					// A duration of 0 hides the tally at once rather than fading it out.
					pSprite_TallyScreen.QueueFade( fStart,  1, 0, 0 );
					pSprite_TallyFont.QueueFade( fStart,  1, 0, 0 );
					// Check to see when collection is complete
					CheckPayoutStatus();
				}
			}
		}

		protected override bool ShouldGameAnticipateFullReelWilds()
		{
			return true;
		}
		
		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();

			// The sprites are updated before drawing so that the queued fades advance each frame.
			pSprite_TallyScreen.Update();
			pSprite_TallyScreen.Draw();

			pSprite_TallyFont.Update();
			pSprite_TallyFont.Draw();
		}

		public override void RenderMovieLayer()
		{
			base.RenderMovieLayer();
			
			// The transition box is drawn on the movie layer, apart from the tally, which is drawn
			// in the game overlay.
			pSprite_TransitionAnim.Update();
			pSprite_TransitionAnim.Draw();
		}
	}
}
