using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.Colossal;
using System.Linq;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Colossal.Jackpot.Lunaris
{
    /// <summary>
    /// Main file for the Lunaris slot game.
    /// </summary>
    public class LunarisSlotGame : HydraColossalJackpotsSlotGame
    {
		/// <summary>
		/// The constructor does nothing beyond the base class. All setup happens in the Init
		/// overrides.
		/// </summary>
		public LunarisSlotGame() : base() { }

        /// <summary>
        /// Gets the name of the slot machine.
        /// </summary>
        /// <returns></returns>
        public override string GetSlotName()
        {
            return "Lunaris Slot Game";
        }

        #region -------- Asset Variables And Methods --------
        protected LunarisAssetMap pAssetMap_Lunaris; // The asset map for this game (it keeps track of and allows easy access to the loaded graphics, samples, etc...)

        #region -------- Graphic Variables --------
        protected PhantomSprite pSprite_WinstackPanel;      // The background panel for the winstack.
        protected PhantomSprite pSprite_Logo;               // The background logo graphic.
		protected PhantomArrayList<PhantomSprite> pList_MysterySymbolLanding;       // The array list of the animations that play when a mystery symbol lands.
		protected PhantomArrayList<PhantomSprite> pList_MysterySymbolText;          // The array list of the animations that play when the landed mystery symbol counts down.
        protected PhantomArrayList<PhantomSprite> pList_BonusLandingAnims;          // The array list of the animations that play when a landed bonus symbol expands.
        #endregion

        #region -------- Symbol Sets --------
        protected HydraSymbol[] pSymbols_Main_Normal = new HydraSymbol[55];   // The main symbol set.
        protected HydraSymbol[] pSymbols_Free_Normal = new HydraSymbol[55];   // The free spin symbol set.
        #endregion

        /// <summary>
        /// Method to initialize the asset map for this game.  The asset map will track and make easy to access all loaded samples, graphics, coordinates, etc...
        /// </summary>
        protected override void InitializeAssetMaps()
        {
            base.InitializeAssetMaps();
            pAssetMap_Lunaris = new LunarisAssetMap(atlas);

            // Add this asset map to the manager.
            this.assetMapManager.Add(pAssetMap_Lunaris);
        }
        #endregion

        #region -------- Init Variables Methods --------
        /// <summary>
        /// Method to initialize variables required by the game before any assets are loaded.
        /// </summary>
		public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();
            #region -------- Set Paylines Related Variables -------- 
            // Line count and lines bet are both 100, so the total bet is 100 times the bet per
            // line.
            m_iNumberOfPaylines = 100;
            m_iPaylinesBetCount = 100;
            #endregion
            #region -------- Set Payguide Related Variables --------
            m_iNumberOfPaycharts = 7;
            #endregion
            #region -------- Set Reel Related Variables -------- 
            nNumberOfNormalReels = 5;
            nNumberOfColossalReels = 5;
            // There are 10 reels in total. Reel indices 0–4 are normal reels and 5–9 are colossal
            // reels; the cheat arrays and the bonus counts rely on this.
            nNumberOfTotalReels = nNumberOfNormalReels + nNumberOfColossalReels;

            nNumberOfNormalRows = 4;
            nNumberOfColossalRows = 12;
			#endregion
			#region -------- Init Mystery Symbol Collections -------- 
            pList_MysterySymbolLanding = new PhantomArrayList<PhantomSprite>();
            pList_MysterySymbolText = new PhantomArrayList<PhantomSprite>();
            #endregion
            #region -------- Init Bonus Landing Graphics Collection -------- 
            pList_BonusLandingAnims = new PhantomArrayList<PhantomSprite>();
            #endregion
        }

        /// <summary>
        /// Override to provide proper height index for the colossal set.
        /// </summary>
        /// <returns></returns>
        protected override int GetColossalSymbolHeightIndex()
        {
            // Id 21 is the colossal wild, which is the first colossal symbol id. This matches the
            // i < 21 split used when the symbols are built.
            return 21;
        }

        /// <summary>
        /// Method to initialize variables required by the game once assets are loaded.
        /// </summary>
        public override void InitPostAssetVariables()
        {
            base.InitPostAssetVariables();
        }

        /// <summary>
        /// Method to initialize the paycharts (the help pages (including regular paycharts and win frequency charts if desired)).
        /// </summary>
		public override void InitPaycharts()
        {
            // The paychart must be created after the buttons exist, so that its sprite list
            // initialises properly.
            m_pPaychartObject = new HydraPaychart(); // You need to create it after the buttons so that the list of sprites can be properly initialized.
            m_pPaychartObject.SetPayglassDrawRect(pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("HelpScreen"));

            // Add any help pages (in the order in which you want to see them)
            m_pPaychartObject.AddPaychartPage(pAssetMap_Lunaris.pTexture_HelpPage_01);
            m_pPaychartObject.AddPaychartPage(pAssetMap_Lunaris.pTexture_HelpPage_02);
            m_pPaychartObject.AddPaychartPage(pAssetMap_Lunaris.pTexture_HelpPage_03);
            m_pPaychartObject.AddPaychartPage(pAssetMap_Lunaris.pTexture_HelpPage_04);
            m_pPaychartObject.AddPaychartPage(pAssetMap_Lunaris.pTexture_HelpPage_05);
            m_pPaychartObject.AddPaychartPage(pAssetMap_Lunaris.pTexture_HelpPage_06);

            // Activate any help buttons.
            m_pPaychartObject.ActivateNavigationButton(0, pAssetMap_Lunaris.pTexture_PreviousButton, pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("PreviousButton"), pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("PreviousButton").Center(), assetMap_HydraBase.pSample_helpPrevious);
            m_pPaychartObject.ActivateNavigationButton(1, pAssetMap_Lunaris.pTexture_ReturnButton, pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("ReturnToGameButton"), pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("ReturnToGameButton").Center(), assetMap_HydraBase.pSample_helpReturnToGame);
            m_pPaychartObject.ActivateNavigationButton(2, pAssetMap_Lunaris.pTexture_NextButton, pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("NextButton"), pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("NextButton").Center(), assetMap_HydraBase.pSample_helpNext);
            // Set paycharts sample.
            m_pPaychartObject.SetPaychartOpenSound(assetMap_HydraBase.pSample_help);
        }

        /// <summary>
        /// Method to initialize the math model.
        /// </summary>
        public override void InitMathModel()
        {
            base.InitMathModel();

            // The math model must be built before InitSymbolPays and InitSymbolLists, because both
            // cast mathModel to LunarisMathClass.
            mathModel = new LunarisMathClass(); // create a new math class specific to this game	
            ((LunarisMathClass)mathModel).SetMathLoader(pAssetMap_Lunaris.mathLoader_Lunaris); // Pass along the math loader.
            mathModel.InitMathVars(); // Initialize math variables.
        }

        /// <summary>
        /// Method to initialize the symbol pays for this game.
        /// </summary>
        protected override void InitSymbolPays()
        {
            base.InitSymbolPays();

            // Setup symbol pays here.
            iSymbolPay = new int[MAX_SYMBOL_COUNT][];

            for (int i = 0; i < MAX_SYMBOL_COUNT; i++)
            {
                // Each symbol holds one pay per count of matching symbols, from 1 to 5, across the
                // five normal reels.
                iSymbolPay[i] = new int[5]; // Five reels... yo.
            }
            
            ((LunarisMathClass)mathModel).InitSymbolPays(iSymbolPay);
        }

        /// <summary>
        /// Method to initialize the PhantomTextures for this game.
        /// </summary>
        public override void InitPhantomTextures()
        {
            base.InitPhantomTextures();
			reelPlateDrawable = pAssetMap_Lunaris.pTexture_ReelPlateDrawable;
			freeSpinReelPlateDrawable = pAssetMap_Lunaris.pTexture_ReelPlateDrawableFS;
        }

        /// <summary>
        /// Method used to properly initialize the paylineRenderer for this game.
        /// </summary>
		public override void InitPaylineRenderer()
        {
            base.InitPaylineRenderer();
        }

        /// <summary>
        /// Method to initialize the symbol ranks array.
        /// </summary>
        protected override void InitSymbolRanks()
        {
            base.InitSymbolRanks();

            // Setup symbol ranks here.
			for (int i = 0; i < MAX_SYMBOL_COUNT; i++)
            {
                // This first check is not part of the else-if chain below. Ids 0 and 21 get rank 0
                // here and then fall through the chain without matching it. Ids that match nothing
                // keep whatever the base class set.
                if (i == 0 ||   // Wild
                    i == 21)    // Colossal Wild
                {
                    iSymbolRank[i] = 0;
                }
                // The normal butterfly sub-ids (2–5) and their colossal counterparts (23–30) share
                // one rank, so they rank as a single symbol.
                if ((i >= 2 && i <= 5) ||
                    (i >= 23 && i <= 30)) // A.Blue Butterfly
                {
                    iSymbolRank[i] = 1;
                }
                else if ((i >= 7 && i <= 10) ||
                         (i >= 32 && i <= 39)) // F.Blue Butterfly
                {
                    iSymbolRank[i] = 2;
                }
                else if (i == 11 ||   // Red Butterfly
                         i == 40)     // Colossal Red Butterfly
                {
                    iSymbolRank[i] = 3;
                }
                else if (i == 12 ||   // K
                         i == 41)     // Colossal K
                {
                    iSymbolRank[i] = 4;
                }
                else if (i == 13 ||   // Q
                         i == 42)     // Colossal Q
                {
                    iSymbolRank[i] = 5;
                }
                else if (i == 14 ||   // J
                         i == 43)     // Colossal J
                {
                    iSymbolRank[i] = 6;
                }
                else if (i == 15 ||   // 10
                         i == 44)     // Colossal 10
                {
                    iSymbolRank[i] = 7;
                }
            }
        }

        /// <summary>
        /// Method to init the HydraSymbol lists (and their winstack animating symbols 
		///    and set up the tall symbols (the last thing that SHOULD be done in order of ops).
        /// </summary>
		protected override void InitSymbolLists()
        {
            base.InitSymbolLists(); // Create the lists.

            int i = 0;

            #region -------- MAIN SET --------
			float fSymbolHeight = this.assetMap_Colossal_Graphics.coordLoader_HydraColossal.GetRect("MainSymbol_107x70").h;
            float fSymbolWidth = this.assetMap_Colossal_Graphics.coordLoader_HydraColossal.GetRect("MainSymbol_107x70").w;

            float fColossalSmbolHeight = this.assetMap_Colossal_Graphics.coordLoader_HydraColossal.GetRect("ColossalSymbol_72x47").h;
			float fColossalSymbolWidth = this.assetMap_Colossal_Graphics.coordLoader_HydraColossal.GetRect("ColossalSymbol_72x47").w;

            // Create main symbol set (the one that shows the retriggers in the free spins)
            for (i = 0; i < LunarisSlotEnums.SYMBOL_COUNT_TOTAL; i++)
            {
                float symbolHeight = 0;
                float symbolWidth = 0;
                // Ids below 21 are the normal 4-row symbols. Ids 21 and up are colossal symbols
                // and take the smaller colossal cell size.
                if (i < 21)
                {
                    symbolHeight = fSymbolHeight;
                    symbolWidth = fSymbolWidth;
                }
                else
                {
                    symbolHeight = fColossalSmbolHeight;
                    symbolWidth = fColossalSymbolWidth;
                }

                HydraSymbol newSymbol = new HydraSymbol(i, pAssetMap_Lunaris.pAnimTileMap_MainSymbols[i], symbolWidth, symbolHeight);

                // Bonus symbols pay as scatters through the math model. Every other symbol uses
                // its five-entry line pay from iSymbolPay.
                if (((LunarisMathClass)mathModel).IsBonusSymbol(i))
                {
                    newSymbol.SetSymbolPay(((LunarisMathClass)mathModel).GetScatterPayout(i));
                }
                else
                {
                    newSymbol.SetSymbolPay(iSymbolPay[i]);
                }

				pWinstack.SetWinstackAnimatingTilemapForSymbol(i, pAssetMap_Lunaris.pAnimTileMap_MainSymbols[i]);
                
                // Butterfly ids also get an any-pay rank, so they can pay as a group across their
                // sub-ids. All other symbols get only a line rank.
                if ((i >= 2 && i <= 5) ||
                    (i >= 23 && i <= 30)) // A.Blue Butterfly
                {
                    newSymbol.SetSymbolRank(iSymbolRank[i]);
                    newSymbol.SetAnyPaySymbolRank(iSymbolRank[i]); 
                }
                else if ((i >= 7 && i <= 10) ||
                         (i >= 32 && i <= 39)) // F.Blue Butterfly
                {
                    newSymbol.SetSymbolRank(iSymbolRank[i]);
                    newSymbol.SetAnyPaySymbolRank(iSymbolRank[i]);
                }
                else
                {
                    newSymbol.SetSymbolRank(iSymbolRank[i]);
                }

                pSymbols_Main_Normal[i] = newSymbol;
            }
            #endregion
         
            #region -------- FREE SPIN SET --------
            // Create free spin set. (The one with the tiled skins.)
            for (i=0; i < LunarisSlotEnums.SYMBOL_COUNT_TOTAL; i++)
            {
                float symbolHeight = 0;
                float symbolWidth = 0;
                if (i < 21)
                {
                    symbolHeight = fSymbolHeight;
                    symbolWidth = fSymbolWidth;
                }
                else
                {
                    symbolHeight = fColossalSmbolHeight;
                    symbolWidth = fColossalSymbolWidth;
                }

                HydraSymbol newSymbol = new HydraSymbol(i, pAssetMap_Lunaris.pAnimTileMap_MainSymbols[i], symbolWidth, symbolHeight);

                if (((LunarisMathClass)mathModel).IsBonusSymbol(i))
                {
                    newSymbol.SetSymbolPay(((LunarisMathClass)mathModel).GetScatterPayout(i));
                }
                else
                {
                    newSymbol.SetSymbolPay(iSymbolPay[i]);
                }

                // In the free spin set, only ids 1 to 8 get a rank here, equal to id − 1; for
                // example, id 1 gets rank 0 and id 8 gets rank 7. Other ids keep HydraSymbol's
                // default rank.
                if ((i > 0 && i < 9))
                {
                    newSymbol.SetSymbolRank(i - 1);
                }

				pSymbols_Free_Normal[i] = newSymbol;
			}
            #endregion

			#region -------- INIT TALL SYMBOLS --------
            // Set up main set tal symbols.
            for ( i = 1; i <= 5; i++ )
            {
				// The tall symbols are set up after all symbols in both sets exist, because each
				// call can reference other ids in its range.
				SetupTallSymbol(pSymbols_Main_Normal[i], i, 1, 5);
				SetupTallSymbol(pSymbols_Free_Normal[i], i, 1, 5);
            }
            for (i = 6; i <= 10; i++)
            {
				SetupTallSymbol(pSymbols_Main_Normal[i], i, 6, 10);
                SetupTallSymbol(pSymbols_Free_Normal[i], i, 6, 10);
            }

            for (i = 22; i <= 30; i++)
            {
				SetupTallSymbol(pSymbols_Main_Normal[i], i, 22, 30);
				SetupTallSymbol(pSymbols_Free_Normal[i], i, 22, 30);
            }
            for (i = 31; i <= 39; i++)
            {
				SetupTallSymbol(pSymbols_Main_Normal[i], i, 31, 39);
				SetupTallSymbol(pSymbols_Free_Normal[i], i, 31, 39);
            }
            #endregion

            // Setup bonus behavior for main set.
            pSymbols_Main_Normal[19].SetIsBonusSymbol(true);
            pSymbols_Main_Normal[19].SetScatterCountingBehavior(true);
            pSymbols_Main_Normal[19].SetIsScatterSymbol(true);
            pSymbols_Main_Normal[19].SetWildBehavior(false,false);

            pSymbols_Main_Normal[20].SetIsBonusSymbol(true);
			pSymbols_Main_Normal[20].SetScatterCountingBehavior(true);
			pSymbols_Main_Normal[20].SetIsScatterSymbol(true);
            pSymbols_Main_Normal[20].SetWildBehavior(false, false);

            pSymbols_Main_Normal[48].SetIsBonusSymbol(true);
            pSymbols_Main_Normal[48].SetScatterCountingBehavior(true);
            pSymbols_Main_Normal[48].SetIsScatterSymbol(true);
            pSymbols_Main_Normal[48].SetWildBehavior(false, false);

            pSymbols_Main_Normal[49].SetIsBonusSymbol(true);
            pSymbols_Main_Normal[49].SetScatterCountingBehavior(true);
            pSymbols_Main_Normal[49].SetIsScatterSymbol(true);
            pSymbols_Main_Normal[49].SetWildBehavior(false, false);

            // Setup bonus behavoir for free spin set.
            pSymbols_Free_Normal[19].SetIsBonusSymbol(true);
			pSymbols_Free_Normal[19].SetScatterCountingBehavior(true);
			pSymbols_Free_Normal[19].SetIsScatterSymbol(true);
            pSymbols_Free_Normal[19].SetWildBehavior(false, false);

            pSymbols_Free_Normal[20].SetIsBonusSymbol(true);
			pSymbols_Free_Normal[20].SetScatterCountingBehavior(true);
			pSymbols_Free_Normal[20].SetIsScatterSymbol(true);
            pSymbols_Free_Normal[20].SetWildBehavior(false, false);

            pSymbols_Free_Normal[48].SetIsBonusSymbol(true);
            pSymbols_Free_Normal[48].SetScatterCountingBehavior(true);
            pSymbols_Free_Normal[48].SetIsScatterSymbol(true);
            pSymbols_Free_Normal[48].SetWildBehavior(false, false);

            pSymbols_Free_Normal[49].SetIsBonusSymbol(true);
            pSymbols_Free_Normal[49].SetScatterCountingBehavior(true);
            pSymbols_Free_Normal[49].SetIsScatterSymbol(true);
            pSymbols_Free_Normal[49].SetWildBehavior(false, false);

            // Set the wild behavior.
            pSymbols_Main_Normal[0].SetWildBehavior(true, true);
            pSymbols_Main_Normal[21].SetWildBehavior(true, true);
            pSymbols_Free_Normal[0].SetWildBehavior(true, true);
            pSymbols_Free_Normal[21].SetWildBehavior(true, true);
        }

        /// <summary>
        /// Method to init all of the reel sets.
        /// </summary>
        protected override void InitReelSets()
        {
            base.InitReelSets();

            // Init main reel set.
            this.InitColossalReelSet(0, m_iBetPerLine, pSymbols_Main_Normal, pSymbols_Main_Normal, this.pPaylineConfiguration.GetPaylineShapes(), this.pPaylineConfiguration.GetPaylineColors(), ((LunarisMathClass)mathModel).GetReelProbsForSet(0));

            // Init free spin reel set.
            this.InitColossalReelSet(1, m_iBetPerLine, pSymbols_Free_Normal, pSymbols_Free_Normal, this.pPaylineConfiguration.GetPaylineShapes(), this.pPaylineConfiguration.GetPaylineColors(), ((LunarisMathClass)mathModel).GetReelProbsForSet(1));
        }

        /// <summary>
        /// Method to get the normal reel frame graphic for the normal reel.
        /// </summary>
        /// <returns></returns>
        protected override PhantomTexture GetNormalReelFrameTexture()
        {
            return pAssetMap_Lunaris.pTexture_Normal_ReelFrame;
        }

        /// <summary>
        /// Method to get the colossal reel frame graphic for the colossal reel.
        /// </summary>
        /// <returns></returns>
        protected override PhantomTexture GetColossalReelFrameTexture()
        {
            return pAssetMap_Lunaris.pTexture_Colossal_ReelFrame;
        }

        /// <summary>
        /// Method to init the PhantomSprites.
        /// </summary>
        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();

            #region -------- Init Winstack background graphic and position. --------
            pSprite_WinstackPanel = new PhantomSprite();
			pSprite_WinstackPanel.CreateFromPhantomTexture( pAssetMap_Lunaris.pTexture_WinstackPanel );
            pSprite_WinstackPanel.SetMidPosition(pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("WinStackPanel").Center());
            #endregion
			#region -------- Init Background logo graphic and position. --------
			pSprite_Logo = new PhantomSprite();
			pSprite_Logo.CreateFromPhantomTexture( pAssetMap_Lunaris.pTexture_LunarisLogo );
            pSprite_Logo.SetMidPosition(pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("Logo").Center());
			// The logo starts fully visible. FadeLogo changes this later.
			pSprite_Logo.SetFadeLevel(1.0f);
			#endregion

            // The retrigger font sprite is drawn at 70% of its size.
            pSprite_RetriggerFont.SetScale(0.7f);
        }

        /// <summary>
        /// Method used to get the indices (positions) of any of the bonus symbols.
        /// </summary>
        /// <returns></returns>
        protected override PhantomArrayList<int> GetBonusSymbolIndices()
        {
            PhantomArrayList<int> iArray_BonusID = new PhantomArrayList<int>();
            
            // This must list the same ids that InitSymbolLists flags as bonus scatters: 19, 20, 48
            // and 49.
            iArray_BonusID.Add(19);
            iArray_BonusID.Add(20);
            iArray_BonusID.Add(48);
            iArray_BonusID.Add(49);

            return iArray_BonusID;
        }
        #endregion

		#region -------- Slot Celebration Stuff --------
		/// <summary>
		/// Method to initialize the celebration related variables.
		/// </summary>
		public override void InitCelebrations()
		{
			base.InitCelebrations();

			// Init free spin with music sample list.  This plays when you trigger a free spin and continues while you spin in the free spins.
			pSlotCelebrationManager.InitFreeSpinSamples(pAssetMap_Lunaris.pSample_Lunaris_Bonus_Music, null, null);

            // Add win meter tint texture.
            ((HydraColossalJackpotsSlotCelebrations)pSlotCelebrationManager).AddWinMeterBackgroundTexture(pAssetMap_Lunaris.pTexture_WinMeterBackground, pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("WinMeter"));
        }
        #endregion

        #region -------- Dashboard and Cheat Related Methods --------
		/// <summary>
		/// Method to init the dashboard.
		/// </summary>
		protected override void InitDashboard()
		{
			pDashboard = new HydraDashboard();

			// Add (optional) dashboard stuff.
			if ( HydraReelSlotGame.CONFIG_UsingInGameDashboard )
			{                
                pDashboard.ActivateMeter(0, 2, pAssetMap_ColossalJackpots_Graphics.pFont_Meter, pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("CreditsFontRect"));
                pDashboard.ActivateMeter(0, 3, pAssetMap_ColossalJackpots_Graphics.pFont_Meter, pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("TotalBetFontRect"));

            	pDashboard.ActivateButton(0, 2, pAssetMap_Lunaris.pTexture_HelpPaysButton, pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("HelpButton"), pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("HelpButton").Center());

                pDashboard.ActivateDashElement(0, 0, pAssetMap_Lunaris.pTexture_CreditsMeter, pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("CreditsMeter").Center());
                pDashboard.ActivateDashElement(0, 1, pAssetMap_Lunaris.pTexture_TotalBetMeter, pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("TotalBetMeter").Center());

                // Redundant dashboard stuff, so just use same textures.
                pDashboard.ActivateMeter(1, 2, pAssetMap_ColossalJackpots_Graphics.pFont_Meter, pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("CreditsFontRect"));
                pDashboard.ActivateMeter(1, 3, pAssetMap_ColossalJackpots_Graphics.pFont_Meter, pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("TotalBetFontRect"));

                pDashboard.ActivateDashElement(1, 0, pAssetMap_Lunaris.pTexture_CreditsMeter, pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("CreditsMeter").Center());
                pDashboard.ActivateDashElement(1, 1, pAssetMap_Lunaris.pTexture_TotalBetMeter, pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("TotalBetMeter").Center());
			}
		}

        /// <summary>
        /// Overriden method to return the heat meter frame graphic for this game.
        /// </summary>
        /// <returns></returns>
        protected override PhantomTexture GetHeatMeterFrameTexture()
        {
            return pAssetMap_Lunaris.pTexture_HeatMeterFrame;
        }

		/// <summary>
		/// Method to initialize the cheat window (optional)
		/// </summary>
		protected override void InitCheatWindow()
		{
			base.InitCheatWindow();

			#region -------- YOUR CHEAT METHODS --------
			pCheatWindow.AddCustomCheat("Trigger Free Spins", new HydraPhantomButton.HandleButtonEvent(TriggerFreeSpins), true);
			pCheatWindow.AddCustomCheat("Biggest of Wins", new HydraPhantomButton.HandleButtonEvent(TriggerBigWin), true);

			pCheatWindow.AddCustomCheat("Trigger Wild Transfer + FS", new HydraPhantomButton.HandleButtonEvent(TriggerWildTransferAndFreeSpins), true);

			pCheatWindow.AddCustomCheat("Trigger Mystery Symbol 3", new HydraPhantomButton.HandleButtonEvent(TriggerMysterySymbolThree), true);

			pCheatWindow.AddCustomCheat("Trigger FS & Mystery Symbol", new HydraPhantomButton.HandleButtonEvent(TriggerFSAndMysterySymbolThree), true);

            pCheatWindow.AddCustomCheat("Max Butterflies", new HydraPhantomButton.HandleButtonEvent(CHEAT_MaxButterfliesOnReels), true);
			
			#endregion
		}

		#region -------- Cheat Methods --------
		/// <summary>
		/// Method to make bonus symbols land.
		/// </summary>
		/// <param name="e"></param>
		void TriggerFreeSpins(RENNOTIA.Foundation.ButtonEvent e)
		{			
			// First, we must determine if this spin is going to be a standard spin, or a free spin.
			int iReelSet = GetAppropriateReelSet();

			// There is one single-stop entry per reel. This covers 5 normal reels followed by 5
			// colossal reels, which must equal nNumberOfTotalReels.
			int[][] iCheatReelPositionsPP = new int[10][] {	new int[1], 
															new int[1], 
															new int[1],
															new int[1], 
															new int[1],
															new int[1], 
															new int[1],
															new int[1], 
															new int[1],
															new int[1]
															};

			HydraReelSet hSet = (HydraReelSet)pListReelSets.At(iReelSet);

			#region -------- SET UP 5 SCATTERS PATTERN --------
			// Reel 0
			iCheatReelPositionsPP[0][0] = hSet.GetReel(0).GetRandomReelStopForDesiredLandingSymbol(19);

			// Reel 1
			iCheatReelPositionsPP[1][0] = hSet.GetReel(1).GetRandomReelStopForDesiredLandingSymbol(19);

			// Reel 2
			iCheatReelPositionsPP[2][0] = hSet.GetReel(2).GetRandomReelStopForDesiredLandingSymbol(19);

			// Reel 3
			iCheatReelPositionsPP[3][0] = hSet.GetReel(3).GetRandomReelStopForDesiredLandingSymbol(19);

			// Reel 4
			iCheatReelPositionsPP[4][0] = hSet.GetReel(4).GetRandomReelStopForDesiredLandingSymbol(19);
			#endregion

			// Reel 5
			iCheatReelPositionsPP[5][0] = hSet.GetReel(5).GetRandomReelStop();

			// Reel 6
			iCheatReelPositionsPP[6][0] = hSet.GetReel(6).GetRandomReelStop();

			// Reel 7
			iCheatReelPositionsPP[7][0] = hSet.GetReel(7).GetRandomReelStop();

			// Reel 8
			iCheatReelPositionsPP[8][0] = hSet.GetReel(8).GetRandomReelStop();

			// Reel 9
			iCheatReelPositionsPP[9][0] = hSet.GetReel(9).GetRandomReelStop();

			#region -------- SET THE REEL POSITIONS --------
			// The stops are applied directly and also registered as a cheat. The reel set is
			// looked up again with GetAppropriateReelSet, which must return the same set as
			// iReelSet.
			for (int i = 0; i < hSet.GetNumberOfReels(); i++)
			{
				hSet.GetReel(i).SetReelPosition(iCheatReelPositionsPP[i][0]);
			}
			#endregion

			// Set up a cheat on each reel.
			(pListReelSets.At(GetAppropriateReelSet())).CheatAllReels(iCheatReelPositionsPP);

			// Toss this into cheat mode.
			(pListReelSets.At(GetAppropriateReelSet())).SetReelsToCheat();
		}

		/// <summary>
		/// Method to trigger a big win.
		/// </summary>
		/// <param name="e"></param>
		void TriggerBigWin(RENNOTIA.Foundation.ButtonEvent e)
		{			
			// First, we must determine if this spin is going to be a standard spin, or a free spin.
			int iReelSet = GetAppropriateReelSet();

			int[][] iCheatReelPositionsPP = new int[10][] {	new int[1], 
															new int[1], 
															new int[1],
															new int[1], 
															new int[1],
															new int[1], 
															new int[1],
															new int[1], 
															new int[1],
															new int[1]
															};

			HydraReelSet hSet = (HydraReelSet)pListReelSets.At(iReelSet);

			// Reel 0
			iCheatReelPositionsPP[0][0] = (m_bDoingFreeSpins == true) ? 9 : 1;

			// Reel 1
			iCheatReelPositionsPP[1][0] = (m_bDoingFreeSpins == true) ? 12 : 1;

			// Reel 2
			iCheatReelPositionsPP[2][0] = (m_bDoingFreeSpins == true) ? 64 : 77;

			// Reel 3
			iCheatReelPositionsPP[3][0] = (m_bDoingFreeSpins == true) ? 9 : 179;

			// Reel 4
			iCheatReelPositionsPP[4][0] = (m_bDoingFreeSpins == true) ? 133 : 179;

			// Reel 5
			iCheatReelPositionsPP[5][0] = (m_bDoingFreeSpins == true) ? 9 : 1;

			// Reel 6
			iCheatReelPositionsPP[6][0] = (m_bDoingFreeSpins == true) ? 9 : 119;

			// Reel 7
			iCheatReelPositionsPP[7][0] = (m_bDoingFreeSpins == true) ? 9 : 53;

			// Reel 8
			iCheatReelPositionsPP[8][0] = (m_bDoingFreeSpins == true) ? 9 : 69;

			// Reel 9
			iCheatReelPositionsPP[9][0] = (m_bDoingFreeSpins == true) ? 9 : 48;

			#region -------- SET THE REEL POSITIONS --------
			for (int i = 0; i < hSet.GetNumberOfReels(); i++)
			{
				hSet.GetReel(i).SetReelPosition(iCheatReelPositionsPP[i][0]);
			}
			#endregion

			// Set up a cheat on each reel.
			(pListReelSets.At(GetAppropriateReelSet())).CheatAllReels(iCheatReelPositionsPP);

			// Toss this into cheat mode.
			(pListReelSets.At(GetAppropriateReelSet())).SetReelsToCheat();
		}

		/// <summary>
		/// Method to trigger wild transfer and free spins.
		/// </summary>
		/// <param name="e"></param>
		void TriggerWildTransferAndFreeSpins(RENNOTIA.Foundation.ButtonEvent e)
		{
			// First, we must determine if this spin is going to be a standard spin, or a free spin.
			int iReelSet = GetAppropriateReelSet();

			int[][] iCheatReelPositionsPP = new int[10][] {	new int[1], 
															new int[1], 
															new int[1],
															new int[1], 
															new int[1],
															new int[1], 
															new int[1],
															new int[1], 
															new int[1],
															new int[1]
															};

			HydraReelSet hSet = (HydraReelSet)pListReelSets.At(iReelSet);

			// Reel 0
			iCheatReelPositionsPP[0][0] = (m_bDoingFreeSpins == true) ? 9 : 10;

			// Reel 1
			iCheatReelPositionsPP[1][0] = (m_bDoingFreeSpins == true) ? 12 : 26;

			// Reel 2
			iCheatReelPositionsPP[2][0] = (m_bDoingFreeSpins == true) ? 64 : 57;

			// Reel 3
			iCheatReelPositionsPP[3][0] = (m_bDoingFreeSpins == true) ? 9 : 38;

			// Reel 4
			iCheatReelPositionsPP[4][0] = (m_bDoingFreeSpins == true) ? 133 : 43;

			// Reel 5
			iCheatReelPositionsPP[5][0] = hSet.GetReel(5).GetRandomReelStopForDesiredLandingSymbol(48);

			// Reel 6
			iCheatReelPositionsPP[6][0] = hSet.GetReel(6).GetRandomReelStopForDesiredLandingSymbol(48);

			// Reel 7
			iCheatReelPositionsPP[7][0] = hSet.GetReel(7).GetRandomReelStopForDesiredLandingSymbol(48);

			// Reel 8
			iCheatReelPositionsPP[8][0] = hSet.GetReel(8).GetRandomReelStopForDesiredLandingSymbol(48);

			// Reel 9
			iCheatReelPositionsPP[9][0] = hSet.GetReel(9).GetRandomReelStopForDesiredLandingSymbol(48);

			#region -------- SET THE REEL POSITIONS --------
			for (int i = 0; i < hSet.GetNumberOfReels(); i++)
			{
				hSet.GetReel(i).SetReelPosition(iCheatReelPositionsPP[i][0]);
			}
			#endregion

			// Set up a cheat on each reel.
			(pListReelSets.At(GetAppropriateReelSet())).CheatAllReels(iCheatReelPositionsPP);

			// Toss this into cheat mode.
			(pListReelSets.At(GetAppropriateReelSet())).SetReelsToCheat();
		}

		/// <summary>
		/// Method to trigger Mystery Symbol 3
		/// </summary>
		/// <param name="e"></param>
		void TriggerMysterySymbolThree(RENNOTIA.Foundation.ButtonEvent e)
		{
			// First, we must determine if this spin is going to be a standard spin, or a free spin.
			int iReelSet = GetAppropriateReelSet();

			int[][] iCheatReelPositionsPP = new int[10][] {	new int[1], 
															new int[1], 
															new int[1],
															new int[1], 
															new int[1],
															new int[1], 
															new int[1],
															new int[1], 
															new int[1],
															new int[1]
															};

			HydraReelSet hSet = (HydraReelSet)pListReelSets.At(iReelSet);

			// Reel 0
			iCheatReelPositionsPP[0][0] = (m_bDoingFreeSpins == true) ? 102 : 102;

			// Reel 1
			iCheatReelPositionsPP[1][0] = (m_bDoingFreeSpins == true) ? 12 : 1;

			// Reel 2
			iCheatReelPositionsPP[2][0] = (m_bDoingFreeSpins == true) ? 64 : 148;

			// Reel 3
			iCheatReelPositionsPP[3][0] = (m_bDoingFreeSpins == true) ? 9 : 1;

			// Reel 4
			iCheatReelPositionsPP[4][0] = (m_bDoingFreeSpins == true) ? 133 : 112;

			// Reel 5
			iCheatReelPositionsPP[5][0] = hSet.GetReel(5).GetRandomReelStop();

			// Reel 6
			iCheatReelPositionsPP[6][0] = hSet.GetReel(6).GetRandomReelStop();

			// Reel 7
			iCheatReelPositionsPP[7][0] = hSet.GetReel(7).GetRandomReelStop();

			// Reel 8
			iCheatReelPositionsPP[8][0] = hSet.GetReel(8).GetRandomReelStop();

			// Reel 9
			iCheatReelPositionsPP[9][0] = hSet.GetReel(9).GetRandomReelStop();

			#region -------- SET THE REEL POSITIONS --------
			for (int i = 0; i < hSet.GetNumberOfReels(); i++)
			{
				hSet.GetReel(i).SetReelPosition(iCheatReelPositionsPP[i][0]);
			}
			#endregion

			// Set up a cheat on each reel.
			(pListReelSets.At(GetAppropriateReelSet())).CheatAllReels(iCheatReelPositionsPP);

			// Toss this into cheat mode.
			(pListReelSets.At(GetAppropriateReelSet())).SetReelsToCheat();
		}

		/// <summary>
		/// Method to trigger FS and Mystery Symbol 3
		/// </summary>
		/// <param name="e"></param>
		void TriggerFSAndMysterySymbolThree(RENNOTIA.Foundation.ButtonEvent e)
		{
			// First, we must determine if this spin is going to be a standard spin, or a free spin.
			int iReelSet = GetAppropriateReelSet();

			int[][] iCheatReelPositionsPP = new int[10][] {	new int[1], 
															new int[1], 
															new int[1],
															new int[1], 
															new int[1],
															new int[1], 
															new int[1],
															new int[1], 
															new int[1],
															new int[1]
															};

			HydraReelSet hSet = (HydraReelSet)pListReelSets.At(iReelSet);

			// Reel 0
			iCheatReelPositionsPP[0][0] = (m_bDoingFreeSpins == true) ? 102 : 102;

			// Reel 1
			iCheatReelPositionsPP[1][0] = (m_bDoingFreeSpins == true) ? 12 : 1;

			// Reel 2
			iCheatReelPositionsPP[2][0] = (m_bDoingFreeSpins == true) ? 64 : 148;

			// Reel 3
			iCheatReelPositionsPP[3][0] = (m_bDoingFreeSpins == true) ? 9 : 1;

			// Reel 4
			iCheatReelPositionsPP[4][0] = (m_bDoingFreeSpins == true) ? 133 : 112;

			// Reel 5
			iCheatReelPositionsPP[5][0] = (m_bDoingFreeSpins == true) ? 102 : 54;

			// Reel 6
			iCheatReelPositionsPP[6][0] = hSet.GetReel(6).GetRandomReelStop();

			// Reel 7
			iCheatReelPositionsPP[7][0] = (m_bDoingFreeSpins == true) ? 102 : 101;

			// Reel 8
			iCheatReelPositionsPP[8][0] = hSet.GetReel(8).GetRandomReelStop();

			// Reel 9
			iCheatReelPositionsPP[9][0] = (m_bDoingFreeSpins == true) ? 102 : 117;

			#region -------- SET THE REEL POSITIONS --------
			for (int i = 0; i < hSet.GetNumberOfReels(); i++)
			{
				hSet.GetReel(i).SetReelPosition(iCheatReelPositionsPP[i][0]);
			}
			#endregion

			// Set up a cheat on each reel.
			(pListReelSets.At(GetAppropriateReelSet())).CheatAllReels(iCheatReelPositionsPP);

			// Toss this into cheat mode.
			(pListReelSets.At(GetAppropriateReelSet())).SetReelsToCheat();
		}

        void CHEAT_MaxButterfliesOnReels(RENNOTIA.Foundation.ButtonEvent e)
        {
            // This only sets a flag. Whatever reads it decides the effect on the next spin.
            CHEAT_MaxButterflies = true;
        }
		#endregion

		#endregion

		#region -------- Bonus Stuff --------
        /// <summary>
        /// Override to setup initial win offset.
        /// </summary>
        public override void InitBonusTriggered()
        {
            base.InitBonusTriggered();

            // Bonus id 95 is the only one that sets the free spin win offset.
            if (GetCurrentBonusID() == 95)
            {
                SetFreeSpinWinOffset();
            }
        }

		public override void InitBonus()
		{
			base.InitBonus();

			// Bonus id 98 stops the free spin music with no fade time.
			if (GetCurrentBonusID() == 98)
			{
				pSlotCelebrationManager.StopFreeSpinMusic(0.0f);
			}
		}

		/// <summary>
		/// Method to update the current bonus.
		/// </summary>
		public override void UpdateBonus()
		{
			base.UpdateBonus();

			// Bonus 99 waits for a mouse-up or insta-spins before starting the music and checking
			// the payout. Bonus 98 waits for the dummy timer's queued actions to finish.
			if (GetCurrentBonusID() == 99)
			{
				if (PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled)
				{
					pSlotCelebrationManager.StartFreeSpinMusic();
                    CheckPayoutStatus();
                }
			}
            else if (GetCurrentBonusID() == 98)
            {
                if (pSprite_DummyTimer.ActionsComplete())
                {
                    CheckPayoutStatus();
                }
            }
		}

        /// <summary>
        /// Overriden method to return the number of initial free spins awarded for specific number
        /// of butterflies.
        /// </summary>
        /// <returns></returns>
        protected override int GetNumberOfFreeSpinsAwarded()
        {
            // The count is taken through the last reel (index nNumberOfTotalReels − 1 = 9), so
            // bonus symbols on both the normal and colossal reels decide the award.
            int nNumberOfFreeSpins = ((LunarisMathClass)mathModel).GetNumberOfInitialFreeSpins(GetNumberOfBonusSymbolsSoFar(nNumberOfTotalReels - 1));

            // Check if I should broadcast the Achievement event.
            if (nNumberOfFreeSpins == 25)
            {
                // Broadcast achievement
                SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(0, 1));
                Debug.Log("Achievement Broadcast: #24 Get the 25 Free Spin Bonus Round.  Special Event, ID = 0, Incr. = 1");
            }

			return nNumberOfFreeSpins;
        }

        /// <summary>
        /// Overriden method to return the number of retrigger free spins awarded for specific number
        /// of butterflies.
        /// </summary>
        /// <returns></returns>
        protected override int GetNumberOfRetriggerSpinsAwarded()
        {
            // Like the initial award, this counts bonus symbols through reel 9.
            return ((LunarisMathClass)mathModel).GetNumberOfRetriggerFreeSpins(GetNumberOfBonusSymbolsSoFar(nNumberOfTotalReels - 1));
        }

        /// <summary>
        /// Method to play bonus landing anim on specific reel.
        /// </summary>
        /// <param name="iReelID"></param>
        /// <param name="fTime"></param>
        protected override void PlayBonusLanding(int iReelID, float fTime)
        {
            base.PlayBonusLanding(iReelID, fTime);

            int j = 0;
            PhantomPoint pSymbolMiddle = pListReelSets[GetAppropriateReelSet()].GetSymbolMidPosition(iReelID,1);
            // The tile map is cloned so that each landing sprite animates its own frames instead
            // of sharing playback state with other reels.
            AnimatingTileMap pTemp = pAssetMap_Lunaris.pAnimTileMap_NormalBonusLanding.Clone();

            PhantomSprite pTemp_Sprite = new PhantomSprite();

            bool bSpriteExpanded = false;

            // Need to determine if this reel is colossal and main set.
            if (iReelID < nNumberOfNormalReels)
            {
                // Rows are 1-based here (1 to nNumberOfNormalRows), so the loop bound is rows + 1.
                // The loop stops at the first bonus symbol found, so only one landing sprite is
                // positioned per reel.
                for (j = 1; (!bSpriteExpanded) && j < nNumberOfNormalRows + 1; j++)
                {
                    pSymbolMiddle = pListReelSets[GetAppropriateReelSet()].GetSymbolMidPosition(iReelID, j);

                    if (pListReelSets[GetAppropriateReelSet()].GetHydraSymbolImage(iReelID, j).IsBonusSymbol() == true)
                    {
						bSpriteExpanded = true;
						// The sprite is moved half a symbol (h / 2.05) from the first bonus cell.
						// It goes one way when the cell below is also a bonus or this is the
						// bottom row, and the other way otherwise. This places the expanded
						// animation across the two cells it covers.
						if ((j + 1 < (nNumberOfNormalRows + 1) && pListReelSets[GetAppropriateReelSet()].GetHydraSymbolImage(iReelID, j + 1).IsBonusSymbol() == true) ||
                            j == nNumberOfNormalRows)
                        {
                            pSymbolMiddle.y += this.assetMap_Colossal_Graphics.coordLoader_HydraColossal.GetRect("MainSymbol_107x70").h / 2.05f;
                        }                          
                        else if (j + 1 < (nNumberOfNormalRows + 1))
						{
                            pSymbolMiddle.y -= this.assetMap_Colossal_Graphics.coordLoader_HydraColossal.GetRect("MainSymbol_107x70").h / 2.05f;
						}
                    }
                }
            }
            else
            {
                // This is the same search as for the normal reels, but over the 12 colossal rows
                // with the colossal symbol height (h / 2.25). The colossal branch has no "j + 1 in
                // range" check on the else side, because the bottom row is already handled by the
                // first condition.
                for (j = 1; (!bSpriteExpanded) && j < nNumberOfColossalRows + 1; j++)
                {
                    pSymbolMiddle = pListReelSets[GetAppropriateReelSet()].GetSymbolMidPosition(iReelID, j);

                    if (pListReelSets[GetAppropriateReelSet()].GetHydraSymbolImage(iReelID, j).IsBonusSymbol() == true)
                    {
						bSpriteExpanded = true;
                        if ((j + 1 < (nNumberOfColossalRows + 1) && pListReelSets[GetAppropriateReelSet()].GetHydraSymbolImage(iReelID, j + 1).IsBonusSymbol() == true) ||
                            j == nNumberOfColossalRows)
                        {
                            pSymbolMiddle.y += this.assetMap_Colossal_Graphics.coordLoader_HydraColossal.GetRect("ColossalSymbol_72x47").h / 2.25f;
                        }
                        else
                        {
                            pSymbolMiddle.y -= this.assetMap_Colossal_Graphics.coordLoader_HydraColossal.GetRect("ColossalSymbol_72x47").h / 2.25f;
                        }
                    }
                }

                // Colossal-reel landings use the normal landing tile map shrunk to 0.6.
                // RenderGameOverlay depends on this scale being below 1.0 to choose the colossal
                // clip rect.
                pTemp_Sprite.SetScale(0.6f);
            }

			pTemp_Sprite.CreateFromAnimatingTileMap(pTemp);
			pTemp_Sprite.SetMidPosition(pSymbolMiddle);
			pTemp_Sprite.SetFadeLevel(0.0f);

			// The animation starts 375 ms after the reel's landing time. The mystery symbol
			// landing uses the same offset.
			fTime += 375.0f;

			// The sprite was created fully transparent, so this instant fade to 1 at the start
			// time is what makes it appear.
			pTemp_Sprite.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
			pTemp_Sprite.QueueStartAnimation(fTime);

			// The animation is timed at 16 frames per second, so its run time in milliseconds is
			// 1000 × end frame / 16. For example, an end frame of 32 gives 2000 ms. The fade-out
			// is queued at that point, so it starts just as the last frame is reached.
			fTime += 1000.0f * pTemp_Sprite.GetAnimatingTileMap().GetEndFrame() / 16.0f;
			pTemp_Sprite.QueueFade(fTime, 1.0f, 0.0f, 0.0f);
			
			pList_BonusLandingAnims.Add(pTemp_Sprite);
        }

        /// <summary>
        /// Method to play the bonus landing sample on specific reel.
        /// </summary>
        /// <param name="iReelID"></param>
        /// <param name="fTime"></param>
        protected override void PlayBonusLandingSample(int iReelID, float fTime)
        {
            // The sample rises with the running bonus count up to this reel. Counts of 6 or more
            // all reuse the sixth sample, and a count of 0 plays nothing.
            if (GetNumberOfBonusSymbolsSoFar(iReelID) == 1)
            {
                pAssetMap_Lunaris.pSample_BonusTrigger_1.Play();
            }
            else if (GetNumberOfBonusSymbolsSoFar(iReelID) == 2)
            {
                pAssetMap_Lunaris.pSample_BonusTrigger_2.Play();
            }
            else if (GetNumberOfBonusSymbolsSoFar(iReelID) == 3)
            {
                pAssetMap_Lunaris.pSample_BonusTrigger_3.Play();
            }
            else if (GetNumberOfBonusSymbolsSoFar(iReelID) == 4)
            {
                pAssetMap_Lunaris.pSample_BonusTrigger_4.Play();
            }
            else if (GetNumberOfBonusSymbolsSoFar(iReelID) == 5)
            {
                pAssetMap_Lunaris.pSample_BonusTrigger_5.Play();
            }
            else if (GetNumberOfBonusSymbolsSoFar(iReelID) >= 6)
            {
                pAssetMap_Lunaris.pSample_BonusTrigger_6.Play();
            }
        }

		/// <summary>
		/// Method to play anticipation sample.
		/// </summary>
		protected override void PlayAnticipationSample(int iReelID)
		{
			pAssetMap_Lunaris.pSample_Anticipation.Play();
		}

		/// <summary>
		/// Method to stop anticipation sample.
		/// </summary>
		protected override void StopAnticipationSample(int iReelID)
		{
			pAssetMap_Lunaris.pSample_Anticipation.Stop();
		}

		/// <summary>
		/// Override to play Lunaris specific free spins intro sample.
		/// </summary>
		protected override void PlayFreeSpinsIntroSample()
		{
			pAssetMap_Lunaris.pSample_lunaris_bonus_intro.Play();
		}

        /// <summary>
        /// Overriden method to return the guarenteed payout threshold.
        /// </summary>
        /// <returns></returns>
        protected override long GetBonusGuaranteeThreshold()
        {
            // The value is in the base class's bonus guarantee units.
            return 5L;
        }

        /// <summary>
        /// Overriden method to provide symbol index of first shown colossal symbol.
        /// </summary>
        /// <returns></returns>
        protected override int GetFirstColossalSymbolImageIndex()
        {
            // Id 48 is the first colossal bonus scatter id.
            return 48;
        }

        /// <summary>
        /// Overriden method to add special achievement logic to the mystery symbol transition.
        /// </summary>
        /// <param name="theQueue"></param>
        protected override void AddMysterySymbolRevealBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            base.AddMysterySymbolRevealBonusToQueue(theQueue);

            // Broadcast achievement
			SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(1, 1));
			Debug.Log("Achievement Broadcast: #25 Trigger the Mystery Symbol Feature 25 Times.  Special Event, ID = 1, Incr. = 1");
        }
		#endregion

		#region -------- Render Methods --------
		/// <summary>
		/// Method to update and draw the items that should appear on top of the symbol layer.
		/// </summary>
		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();

            // The normal set's rect is the default clip rect. Once a scaled-down sprite switches
            // it, the colossal rect stays in use for the rest of this loop.
            PhantomRect pRect_ClipRect = GetRectForNormalSet();

			if (pList_MysterySymbolLanding.Size() > 0)
			{
				for (int i = 0; i < pList_MysterySymbolLanding.Size(); i++)
				{
					pList_MysterySymbolLanding[i].Update();
					pList_MysterySymbolLanding[i].Draw();
				}
			}

			if (pList_MysterySymbolText.Size() > 0)
			{
				for (int i = 0; i < pList_MysterySymbolText.Size(); i++)
				{
					pList_MysterySymbolText[i].Update();
					pList_MysterySymbolText[i].Draw();
				}
			}

            if (pList_BonusLandingAnims.Size() > 0)
            { 
                for (int i = 0; i < pList_BonusLandingAnims.Size(); i++)
                {
                    // A scale below 1 marks a colossal-reel landing, because PlayBonusLanding
                    // scales only those to 0.6. Such a sprite is clipped to the colossal set's
                    // rect instead of the normal set's rect.
                    if (pList_BonusLandingAnims[i].GetScale() < 1.0f)
                    {
                        pRect_ClipRect = GetRectForColossalSet();
                    }
                    DrawUtils.SetClipRect(pRect_ClipRect);
                    pList_BonusLandingAnims[i].Update();
                    pList_BonusLandingAnims[i].Draw();
                    DrawUtils.UnSetClipRect();
                }
            }

			// Draw the background logo.
			pSprite_Logo.Update();
			pSprite_Logo.Draw();
		}

		/// <summary>
		/// Method used to update and draw items on the symbol layer but below the symbols.
		/// </summary>
		public override void RenderPreSymbolLayer()
		{
			// Draw any panels or anything else that should appear on top of the background graphic but below the symbols.
			pSprite_WinstackPanel.Update();
			// The panel is drawn before the base pre-symbol layer, so it sits under whatever that
			// layer draws. The winstack is drawn on top of it.
			pSprite_WinstackPanel.Draw();

			base.RenderPreSymbolLayer();

            // update and render the winstack
            pWinstack.Draw();
		}
		#endregion

		#region -------- Sample Related Methods --------
		/// <summary>
		/// Method to play the bonus tally sound.
		/// </summary>
		protected override void PlayBonusTallySound()
		{
			// Play the Lunaris bonus tally sample.
			pAssetMap_Lunaris.pSample_lunaris_bonus_outro.Play();
		}
		#endregion

        #region -------- Mystery Symbols --------
        /// <summary>
        /// Method to check if symbol is a mystery symbol.
        /// </summary>
        /// <param name="iSymbolID"></param>
        /// <returns></returns>
        protected override bool IsThisSymbolAMysterySymbol(int iSymbolID)
        {            
            return ((LunarisMathClass)mathModel).IsThisSymbolAMysterySymbol(iSymbolID);
        }

        /// <summary>
        /// Method to return number of mystery symbols to generate for specific symbol ID.
        /// </summary>
        /// <param name="iSymbolID"></param>
        /// <returns></returns>
        protected override int GetNumberOfMysterySymbolsToGenerateForSymbol(int iSymbolID)
        {
            return ((LunarisMathClass)mathModel).GetNumberOfMysterySymbolsToCreate(iSymbolID, m_bDoingFreeSpins);
        }

        /// <summary>
        /// Method to return locations of mystery symbols on the [REEL][ROW] grid.
        /// </summary>
        /// <param name="nNumberOfSymbolsToGeneratePositionsFor"></param>
        /// <returns></returns>
        protected override bool[][] GetMysterySymbolPositions(int nNumberOfSymbolsToGeneratePositionsFor)
        {
            return ((LunarisMathClass)mathModel).GetMysterySymbolPositions(nNumberOfSymbolsToGeneratePositionsFor, m_bDoingFreeSpins);
        }

        /// <summary>
        /// Method to return animated tile map for symbol transition.
        /// </summary>
        /// <returns></returns>
        protected override AnimatingTileMap GetMysterySymbolTransferAnimation()
        {
            return pAssetMap_Lunaris.pAnimTileMap_MysterySymbolTransfer.Clone();
        }

        /// <summary>
        /// Overriden method to return animattion for the mystery symbol idle.
        /// </summary>
        /// <returns></returns>
		protected override AnimatingTileMap GetMysterySymbolIdleAnimation()
		{
			return pAssetMap_Lunaris.pAnimTileMap_MysterySymbolIdle.Clone();
		}

        /// <summary>
        /// Overriden method to return the symbol that the mystery symbol will turn into.
        /// </summary>
        /// <returns></returns>
        protected override int GetSymbolForMysterySymbolReveal()
        {
            return ((LunarisMathClass)mathModel).GetSymbolForMysterySymbolReveal(m_bDoingFreeSpins);
        }

		/// <summary>
		/// Method used to turn the mystery symbol into its final symbol type.
		/// </summary>
		protected override int GetColossalSymbolForMysterySymbolReveal()
		{
			int iSymbolID = -1;

            // This maps a main-set symbol id to its colossal counterpart. For example, 0 maps to
            // 21 and 1 maps to 22. Any id not listed returns −1.
            switch (iMainSymbolTypeToTurnInto)
            {
                #region -------- Wild --------
                case 0:
                    {
                        iSymbolID = 21;
                        break;
                    }
                #endregion

                #region -------- Butterflies --------
                case 1:
                    {
                        iSymbolID = 22;
                        break;
                    }
                case 6:
                    {
                        iSymbolID = 31;
                        break;
                    }
                case 11:
                    {
                        iSymbolID = 40;
                        break;
                    }
                #endregion

                #region -------- A - 10 --------
                case 12:
                    {
                        iSymbolID = 41;
                        break;
                    }
                case 13:
                    {
                        iSymbolID = 42;
                        break;
                    }
                case 14:
                    {
                        iSymbolID = 43;
                        break;
                    }
                case 15:
                    {
                        iSymbolID = 44;
                        break;
                    }
                case 16:
                    {
                        iSymbolID = 45;
                        break;
                    }
                case 17:
                    {
                        iSymbolID = 46;
                        break;
                    }
                case 18:
                    {
                        iSymbolID = 47;
                        break;
                    }
                #endregion
                default:
                    break;
            }

			return iSymbolID;
		}

		/// <summary>
		/// Method to determine the mystery symbol transition on the main set.
		/// </summary>
		/// <returns>AnimatingTileMap</returns>
		protected override AnimatingTileMap GetMainSetMysteryRevealAnimation()
		{
			return pAssetMap_Lunaris.pAnimTileMap_MainMysteryReveal.Clone();
		}

		/// <summary>
		/// Method to determine the mystery symbol transition on the colossal set.
		/// </summary>
		/// <returns>AnimatingTileMap</returns>
		protected override AnimatingTileMap GetColossalMysteryRevealAnimation()
		{
			return pAssetMap_Lunaris.pAnimTileMap_ColossalMysteryReveal.Clone();
		}

		/// <summary>
		/// Method to return the delay before setting the symbol type when there is a mystery symbol present.
		/// </summary>
		/// <returns></returns>
		protected override float GetTimeBeforeSettingSymbolType()
		{
			// The symbol type is set halfway through the reveal animation, at 16 frames per
			// second. For example, an end frame of 24 gives 1000 × 12 / 16 = 750 ms. With
			// insta-spins the delay drops to 5 ms. This reads pList_MysteryRevealSprites[0], so
			// that list must already hold at least one sprite when this is called.
			return (bInstaSpinsEnabled ? 5.0f : 1000.0f * (pList_MysteryRevealSprites[0].GetAnimatingTileMap().GetEndFrame() / 2.0f) / 16.0f);
		}

		/// <summary>
		/// Method to play the mystery symbol landing anim on specific reel.
		/// </summary>
		/// <param name="iSetID"></param>
		/// <param name="iReelID"></param>
		/// <param name="iRowID"></param>
		/// <param name="fTime"></param>
		protected override void PlayMysterySymbolLanding(int iSetID, int iReelID, int iRowID, float fTime)
		{
			base.PlayMysterySymbolLanding(iSetID, iReelID, iRowID, fTime);

			// Play landing animation.
			if (!bInstaSpinsEnabled)
			{
				// The text and the landing animation share the 375 ms delay. The text fades in
				// over 250 ms, while the landing appears instantly.
				fTime += 375.0f;

				PhantomPoint midPos = GetSymbolMidPosition(iSetID, iReelID, iRowID);
				
				// Offset the font a bit.
				midPos.x += pAssetMap_Lunaris.coordLoader_Lunaris.GetRect("MysterySymbolFontRect").w * 1.1f;
				midPos.y += pAssetMap_Lunaris.coordLoader_Lunaris.GetRect("MysterySymbolFontRect").h / 1.4f;

				PhantomSprite currentMysterySymbolText = new PhantomSprite();
				// The number shown is how many mystery symbols were generated on this reel.
				currentMysterySymbolText.CreateFromText(iArray_NumberOfMysterySymbolsGeneratedOnReel[iReelID].ToString(), pAssetMap_Lunaris.pFont_MysterySymbolFont);
				currentMysterySymbolText.SetScale(0.5f);
				currentMysterySymbolText.SetMidPosition(midPos);
				currentMysterySymbolText.SetFadeLevel(0.0f);

				PhantomSprite currentMysterySymbolLanding = new PhantomSprite();
				currentMysterySymbolLanding.CreateFromAnimatingTileMap(pAssetMap_Lunaris.pAnimTileMap_MainSetMysterySymbolLanding.Clone());
				currentMysterySymbolLanding.SetMidPosition(GetSymbolMidPosition(iSetID, iReelID, iRowID));
				currentMysterySymbolLanding.SetFadeLevel(0.0f);		

				currentMysterySymbolLanding.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
				currentMysterySymbolText.QueueFade(fTime, 0.0f, 1.0f, 250.0f);

				currentMysterySymbolLanding.QueueStartAnimation(fTime);

				// The landing disappears after its full run at 16 fps. The text stays visible
				// until RemoveAnyMysteryRelatedStuff fades it out.
				fTime += 1000.0f * pAssetMap_Lunaris.pAnimTileMap_MainSetMysterySymbolLanding.GetEndFrame() / 16.0f;
				currentMysterySymbolLanding.QueueFade(fTime, 1.0f, 0.0f, 0.0f);

				// Add the sprite to the list.
				pList_MysterySymbolLanding.Add(currentMysterySymbolLanding);
				pList_MysterySymbolText.Add(currentMysterySymbolText);
			}
		}

		/// <summary>
		/// Override to play symbol land sound.
		/// </summary>
		/// <param name="iReelID"></param>
		/// <param name="fTime"></param>
		protected override void PlayMysterySymbolLandingSample(int iReelID, float fTime)
		{
			// Only reels 0, 2 and 4 play a landing sound. The sound is queued on the dummy timer
			// so it plays at fTime, not immediately.
			if (iReelID == 0)
            {
                pSprite_DummyTimer.QueuePlaySound(fTime, pAssetMap_Lunaris.pSample_Lunaris_Symbol_Land_1);
            }
            else if (iReelID == 2)
            {
                pSprite_DummyTimer.QueuePlaySound(fTime, pAssetMap_Lunaris.pSample_Lunaris_Symbol_Land_2);
            }
            else if (iReelID == 4)
            {
                pSprite_DummyTimer.QueuePlaySound(fTime, pAssetMap_Lunaris.pSample_Lunaris_Symbol_Land_3);
            }
		}

		/// <summary>
		/// Method to remove anything to do with mystery symbols from the game.
		/// </summary>
		protected override void RemoveAnyMysteryRelatedStuff(float fTime)
		{
			base.RemoveAnyMysteryRelatedStuff(fTime);

			for (int i = 0; i < pList_MysterySymbolText.Size(); i++)
			{ 
				// With insta-spins no text sprites are created, so there is nothing to fade.
				if (!bInstaSpinsEnabled)
				{
					pList_MysterySymbolText[i].QueueFade(fTime, 1.0f, 0.0f, 0.0f);
				}
			}
		}

        /// <summary>
        /// Overriden to include clearing anything to do with mystery symbols on spin reset.
        /// </summary>
        protected override void ResetSpinBasedVariables()
        {
            base.ResetSpinBasedVariables();

			// The overlay lists are emptied every spin. Without this, sprites from earlier spins
			// would keep updating and drawing.
			pList_MysterySymbolText.Clear();
			pList_MysterySymbolLanding.Clear();
            pList_BonusLandingAnims.Clear();
        }

        /// <summary>
        /// Overriden to return the color of touch to start graphic.
        /// </summary>
        /// <returns></returns>
        protected override PhantomColor GetTouchToStartColor()
        {
            // The colour components are in the 0–1 range, with alpha 1, so the colour is opaque.
            return new PhantomColor(0.08235294f, 0.60784316f, 0.40392157f, 1.0f);
        }

        /// <summary>
        /// Overriden to fade logo.
        /// </summary>
        /// <param name="fFadeTarget"></param>
        protected override void FadeLogo(float fFadeTarget)
        {
            // The fade level is set immediately with no tween.
            pSprite_Logo.SetFadeLevel(fFadeTarget);
        }

        /// <summary>
        /// Overriden to include any mystery symbol clean up.
        /// </summary>
        protected override void PerformInstantTransfer()
        {
            base.PerformInstantTransfer();

            // An instant transfer drops the landing animations only when a reveal is pending. The
            // count text is left to RemoveAnyMysteryRelatedStuff.
            if (bNeedToDoMysterySymbolReveal && pList_MysterySymbolLanding.Size() > 0)
            {
                pList_MysterySymbolLanding.Clear();
            }
        }
        #endregion

		#region -------- Retrigger And Bonus Related Method Overrides --------
        protected override PhantomTexture GetRetriggerGraphic()
        {
            return pAssetMap_Lunaris.pTexture_RetriggerGraphic;
        }

        protected override PhantomFont GetRetriggerFont()
        {
            return pAssetMap_Lunaris.pFont_RetriggerFont;
        }

        protected override PhantomPoint GetRetriggerGraphicLocation()
        {
            PhantomRect pRect_Retrigger = pAssetMap_Lunaris.coordLoader_Lunaris.GetRect("Retrigger");
            // The retrigger rect coordinates are fractional, so 5/900 moves the graphic by a small
            // fixed step before the centre is taken.
            pRect_Retrigger.y -= 5.0f/900.0f;

            return pRect_Retrigger.Center();
        }

        protected override PhantomPoint GetRetriggerTextLocation()
        {
            return pAssetMap_Lunaris.coordLoader_Lunaris.GetRect("RetriggerFontRect").Center();
        }
		#endregion
    }
}
