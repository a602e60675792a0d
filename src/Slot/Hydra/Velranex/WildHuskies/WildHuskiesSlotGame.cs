/*
 * Runs a five-reel, four-row, 50-line slot game on top of HydraReelSlotGame. The Init overrides
 * build the asset maps, sprites, symbols, math model and two reel sets: set 0 for the base game
 * and set 1 for free spins. The reel-landed handler counts pick-one symbols (index 10) and bonus
 * symbols (index 11) during each spin, and ResetSpinBasedVariables clears those counts. After a
 * spin the queue builders add bonus tasks by numeric ID, InitBonus queues the matching animations,
 * and UpdateBonus polls pSprite_BonusTimer each frame until its queued actions finish, then calls
 * CheckPayoutStatus. The pick-one bonus moves m_eSubgameState from INTRO to MID to PICK, and
 * HandlePickOneButton sets the bonus win.
 */
using System;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.WildHuskies
{
	public class WildHuskiesSlotGame : HydraReelSlotGame
	{
		//Subgame states
		protected const int WILD_HUSKIES_STATE_INTRO = 1;
		protected const int WILD_HUSKIES_STATE_MID = 2;
		protected const int WILD_HUSKIES_STATE_PICK = 3;

		//Asset and Coord Maps 
		protected HydraVelranexAssetMap assetMap_VelranexBase;
		private   WildHuskiesAssetMap pAssetMap_WildHuskies;
		
		//Math Class specific to This Game
		protected WildHuskiesMathClass WH_MathClass;

		//Symbols
		public 		HydraSymbol[] 	pSymbols_Main = new HydraSymbol[12];
		public		HydraSymbol[] 	pSymbols_Free = new HydraSymbol[12];
		
		//Button Palettes & Buttons
		protected	HydraPhantomButtonPalette pPalette_PickOne;

		//Reel Frame
		protected	PhantomSprite			pSprite_ReelFrame			= new PhantomSprite();

		//Logo
		protected	PhantomSprite			pSprite_Logo				= new PhantomSprite();

		//5 OAK
		protected	PhantomSprite			pSprite_FiveOfAKind			= new PhantomSprite();

		//Bonus Timer
		protected	PhantomSprite			pSprite_BonusTimer			= new PhantomSprite();

		//PickOne
		protected	HydraPhantomButton[]	pButtons_PickOne			= new HydraPhantomButton[3];

		/// <summary>
		/// Each per-pick array holds three entries, and entry a belongs to the pick-one symbol on
		/// reel a+1, as InitPickOneBonus places them. All slots are null until InitPhantomSprites
		/// creates them.
		/// </summary>
		protected 	PhantomSprite[]			pSprite_PickOneIntro		= new PhantomSprite[3];
		protected 	PhantomSprite[]			pSprite_PickOneLoop			= new PhantomSprite[3];
		protected	PhantomSprite			pSprite_PickOneOpen			= new PhantomSprite();
		protected	PhantomSprite			pSprite_PickOneSelectedPrize= new PhantomSprite();
		protected	PhantomSprite[]			pSprite_PickOneGreyPrizes	= new PhantomSprite[3];
		protected	PhantomSprite[]			pSprite_PickOneGreyButton	= new PhantomSprite[3];
		protected	PhantomSprite[]			pSprite_PickOneGreyEmpty	= new PhantomSprite[3];

		//Bonus Landing
		protected	PhantomSprite[]			pSprite_BonusLanding		= new PhantomSprite[3];

		//Free Game Retrigger
		protected	PhantomSprite[]			pSprite_OneMoreFreeSpin		= new PhantomSprite[3];
		
		//Free Spins Screens
		protected	PhantomSprite			pSprite_BonusInPlay			= new PhantomSprite();
		protected	PhantomSprite			pSprite_FSReelFrame			= new PhantomSprite();

		//5x Free Games Transition
		protected	PhantomSprite			pSprite_TallyScreen			= new PhantomSprite();
		protected	PhantomSprite			pSprite_Transition			= new PhantomSprite();
		protected	PhantomSprite			pSprite_TransText			= new PhantomSprite();
		protected	PhantomSprite 			pSprite_TallyFont			= new PhantomSprite();

		/// <summary>
		/// Set in InitPreAssetVariables. InitCheatWindow sizes its cheat table from iNumberOfReels.
		/// </summary>
		protected	int						iNumberOfReels;
		protected	int						iNumberOfRows;
		/// <summary>
		/// Index into pSamples_Frenzy. It advances once per free spin and wraps from 9 back to 0.
		/// </summary>
		protected	int						iPreviousFrenzyPlayed		= 0;

		/// <summary>
		/// iPrizeValues holds multipliers of the total bet, filled from the math model in
		/// InitPickOneBonus. iSelectedPrize is the index of the chosen pick.
		/// </summary>
		protected	int						iSelectedPrize;
		protected 	int[]					iPrizeValues				= new int[3];
		protected 	int						m_eSubgameState;
		/// <summary>
		/// Per-spin counters written by HandleReelLandedEvent and read by the queue builders.
		/// ResetSpinBasedVariables zeroes them.
		/// </summary>
		protected 	int						iPickOnesLanded				= 0;
		protected 	int						iFreeGamesLanded			= 0;
		/// <summary>
		/// Free spins granted in the current feature: the initial award plus retriggers, capped at
		/// 50 in AddPrePayBonusRoundsToQueue.
		/// </summary>
		protected 	int						iTotalNumberOfFreeSpinsWon	= 0;
		
		/// <summary>
		/// Set when a retrigger adds spins this spin. It stops AddPostPayBonusRoundsToQueue from
		/// queuing the exit transition.
		/// </summary>
		protected 	bool 					bHasRetriggered				= false;

		/// <summary>
		/// Shared slot that GetHandlerFunctionForReelSet overwrites each time it is called.
		/// </summary>
		public 		HydraReelSet.DelegateHandleReelLandedEvent handler;

		public WildHuskiesSlotGame()
		: base()
		{
		}

		//Implemented from HydraSlotGame
		public override string GetSlotName()
		{
			return "Wild Huskies";
		}

		protected override void 	InitializeAssetMaps()
		{
			base.InitializeAssetMaps();	
			
			// Both maps are built from the same atlas. The game map must exist before
			// InitPhantomTextures and InitPhantomSprites, which read from it.
			pAssetMap_WildHuskies = new WildHuskiesAssetMap(atlas);
			assetMapManager.Add(pAssetMap_WildHuskies);

			// We need Ballys base as well for stuff like dashboard and selector buttons
			assetMap_VelranexBase = new HydraVelranexAssetMap(atlas);	
			assetMapManager.Add(assetMap_VelranexBase);
		}

		//Implemented from HydraSlotGame
		public override void InitPhantomTextures()
		{	
			base.InitPhantomTextures();
			// Separate plates for base and free spins. The base class chooses which one to draw.
			reelPlateDrawable = pAssetMap_WildHuskies.pTexture_ReelPlate;
			freeSpinReelPlateDrawable = pAssetMap_WildHuskies.pTexture_FSReelPlate;
		}
		
		//Implemented from HydraReelSlotGame
		public override void InitPhantomSprites()
		{
			int a;
			PhantomRect schemeholder;

			// The base sprites are created first. The sprites below only add to them.
			base.InitPhantomSprites();
			
			pSprite_ReelFrame.CreateFromPhantomTexture(pAssetMap_WildHuskies.pTexture_ReelFrame);
			// The base and free-spin reel frames share rect 1, and the logo and bonus-in-play
			// banner share rect 11. Only one of each pair is visible at a time, through the fade
			// levels set in CalibrateNormalSpins and CalibrateFreeSpins.
			pSprite_ReelFrame.SetMidPosition(pAssetMap_WildHuskies.coordLoader_WH.GetNewRect(1).Center());
			
			pSprite_Logo.CreateFromPhantomTexture(pAssetMap_WildHuskies.pTexture_WildHuskiesLogo);
			pSprite_Logo.SetMidPosition(pAssetMap_WildHuskies.coordLoader_WH.GetNewRect(11).Center());

			pSprite_BonusInPlay.CreateFromPhantomTexture(pAssetMap_WildHuskies.pTexture_BonusInPlay);
			pSprite_BonusInPlay.SetMidPosition(pAssetMap_WildHuskies.coordLoader_WH.GetNewRect(11).Center());
			// Overlay sprites start fully faded out. The bonus code reveals them with queued
			// fades.
			pSprite_BonusInPlay.SetFadeLevel(0.0f);

			pSprite_FiveOfAKind.CreateFromPhantomTexture(pAssetMap_WildHuskies.pTexture_FiveOfAKind);
			pSprite_FiveOfAKind.SetMidPosition(pAssetMap_WildHuskies.coordLoader_WH.GetNewRect(10).Center());
			pSprite_FiveOfAKind.SetFadeLevel(0.0f);

			pSprite_TallyScreen.CreateFromPhantomTexture(pAssetMap_WildHuskies.pTexture_TallyScreen);
			pSprite_TallyScreen.SetMidPosition(pAssetMap_WildHuskies.coordLoader_WH.GetRect(0).Center());
			pSprite_TallyScreen.SetFadeLevel(0.0f);

			pSprite_TallyFont.CreateFromText(string.Empty, pAssetMap_WildHuskies.pFont_Tally);	
			pSprite_TallyFont.SetMidPosition(pAssetMap_WildHuskies.coordLoader_WH.GetRect(8).Center());
			pSprite_TallyFont.SetFadeLevel(0.0f);

			pSprite_FSReelFrame.CreateFromPhantomTexture(pAssetMap_WildHuskies.pTexture_FSReelFrame);
			pSprite_FSReelFrame.SetMidPosition(pAssetMap_WildHuskies.coordLoader_WH.GetNewRect(1).Center());
			pSprite_FSReelFrame.SetFadeLevel(0.0f);

			// The transition tile map is centred on the full-screen rect 0 and drawn at twice its
			// size.
			pSprite_Transition.CreateFromTileMap(pAssetMap_WildHuskies.pTileMap_TransitionOut);
			pSprite_Transition.SetMidPosition(pAssetMap_WildHuskies.coordLoader_WH.GetRect(0).Center());
			pSprite_Transition.SetScale(2.0f);
			pSprite_Transition.SetFadeLevel(0.0f);

			pSprite_TransText.CreateFromPhantomTexture(pAssetMap_WildHuskies.pTexture_IntroText);
			pSprite_TransText.SetMidPosition(pAssetMap_WildHuskies.coordLoader_WH.GetRect(0).Center());
			pSprite_TransText.SetScale(0.85f);
			pSprite_TransText.SetFadeLevel(0.0f);

			//Create PickOne Button Palette
			pPalette_PickOne = new HydraPhantomButtonPalette();
			// The palette stays inactive until the pick-one bonus starts.
			pPalette_PickOne.SetActive(false);

			for(a = 0; a < 3; a++)
			{
				pSprite_BonusLanding[a] = new PhantomSprite();
				pSprite_BonusLanding[a].CreateFromAnimatingTileMap(pAssetMap_WildHuskies.pAnims_FGAnticipation[a]);
				pSprite_BonusLanding[a].SetFadeLevel(0.0f);

				pSprite_OneMoreFreeSpin[a] = new PhantomSprite();
				pSprite_OneMoreFreeSpin[a].CreateFromAnimatingTileMap(pAssetMap_WildHuskies.pAnims_FSFGRetriggerSymbol[a]);
				pSprite_OneMoreFreeSpin[a].SetFadeLevel(0.0f);

				pSprite_PickOneIntro[a] = new PhantomSprite();
				pSprite_PickOneIntro[a].CreateFromTileMap(pAssetMap_WildHuskies.pTileMap_PickOneIntro);
				pSprite_PickOneIntro[a].SetFadeLevel(0.0f);

				pSprite_PickOneLoop[a] = new PhantomSprite();
				pSprite_PickOneLoop[a].CreateFromAnimatingTileMap(pAssetMap_WildHuskies.pAnim_PickOneLoop[a]);
				pSprite_PickOneLoop[a].SetFadeLevel(0.0f);

				// Buttons start with an empty hit rect. InitPickOneBonus later sizes each one over
				// its pick-one symbol with SetMORect.
				schemeholder = new PhantomRect(0, 0, 0, 0);
				//Create Button
				pButtons_PickOne[a] = new HydraPhantomButton(schemeholder, schemeholder.Center());
				// All three buttons share one handler. The event ID equals the array index, so a
				// fake ButtonEvent with eventID 0 to 2 in UpdateBonus selects the same pick.
				pButtons_PickOne[a].buttonEventHandler = new HydraPhantomButton.HandleButtonEvent(HandlePickOneButton);
				pButtons_PickOne[a].SetEventID(a);
				pPalette_PickOne.AddButton(pButtons_PickOne[a]);

				pSprite_PickOneGreyPrizes[a] = new PhantomSprite();
				pSprite_PickOneGreyPrizes[a].CreateFromText(string.Empty, pAssetMap_WildHuskies.pFont_GreyPickNumber);
				pSprite_PickOneGreyPrizes[a].SetFadeLevel(0.0f);
				// Prize text is kept within the width of rect 7, the same width used for symbols.
				pSprite_PickOneGreyPrizes[a].SetDrawWithinWidth(pAssetMap_WildHuskies.coordLoader_WH.GetNewRect(7).w);

				pSprite_PickOneGreyButton[a] = new PhantomSprite();
				pSprite_PickOneGreyButton[a].CreateFromPhantomTexture(pAssetMap_WildHuskies.pTexture_PickOneGreyButton);
				pSprite_PickOneGreyButton[a].SetFadeLevel(0.0f);

				pSprite_PickOneGreyEmpty[a] = new PhantomSprite();
				pSprite_PickOneGreyEmpty[a].CreateFromPhantomTexture(pAssetMap_WildHuskies.pTexture_PickOneGreyEmpty);
				pSprite_PickOneGreyEmpty[a].SetFadeLevel(0.0f);
			}

			pSprite_PickOneOpen = new PhantomSprite();
			pSprite_PickOneOpen.CreateFromAnimatingTileMap(pAssetMap_WildHuskies.pAnim_PickOneOpen);
			pSprite_PickOneOpen.SetFadeLevel(0.0f);

			pSprite_PickOneSelectedPrize = new PhantomSprite();
			pSprite_PickOneSelectedPrize.CreateFromText(string.Empty, pAssetMap_WildHuskies.pFont_PickNumber);
			pSprite_PickOneSelectedPrize.SetDrawWithinWidth(pAssetMap_WildHuskies.coordLoader_WH.GetNewRect(7).w);
			pSprite_PickOneSelectedPrize.SetFadeLevel(0.0f);
	
			//Create border Sprites
		
			InitBorderSprite(2, pAssetMap_WildHuskies.pTextures_ReelPlateBorders[2], pAssetMap_WildHuskies.coordLoader_WH.GetMidPoint(17));
			// The four border textures are paired with mid-points 17, 15, 16 and 14 in that order.
			InitBorderSprite(3, pAssetMap_WildHuskies.pTextures_ReelPlateBorders[3], pAssetMap_WildHuskies.coordLoader_WH.GetMidPoint(15));
			InitBorderSprite(0, pAssetMap_WildHuskies.pTextures_ReelPlateBorders[0], pAssetMap_WildHuskies.coordLoader_WH.GetMidPoint(16));
			InitBorderSprite(1, pAssetMap_WildHuskies.pTextures_ReelPlateBorders[1], pAssetMap_WildHuskies.coordLoader_WH.GetMidPoint(14));			
		}
			
		//Implemented from HydraSlotGame
		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			// Every one of the 50 lines is bet, so the line bet count always equals the line
			// count.
			iNumberOfRows = 4;
			iNumberOfReels = 5;
			m_iNumberOfPaylines = 50;
			m_iPaylinesBetCount = m_iNumberOfPaylines;

			m_iBetPerLine = CONFIG_defaultBetPerLine;
		}

		protected override void 	InitBaseGameCoords()
		{
			base.InitBaseGameCoords();
			// Replaces slot 0 of the base coordinate list with this game's rect 0, the same rect
			// used for the full-screen overlays.
			pList_HydraBaseCoords.ReplaceAt(0, pAssetMap_WildHuskies.coordLoader_WH.GetRect(0));
		}

		//Implemented from HydraSlotGame
		protected override void InitDashboard()
		{		
			base.InitDashboard();
			// The dashboard is only built from the shared base asset map when the in-game
			// dashboard option is on.
			if (HydraReelSlotGame.CONFIG_UsingInGameDashboard) {
				pDashboard = assetMap_VelranexBase.CreateDashboard();
			}
		}

		//Implemented from HydraSlotGame
		public override void InitCelebrations()
		{	
			base.InitCelebrations();
			// The celebration manager is recreated with this game's subclass. The casts below
			// depend on that type.
			pSlotCelebrationManager = new WildHuskiesCelebrations(m_bShowAsCash);
			((WildHuskiesCelebrations)pSlotCelebrationManager).SetBangups(pAssetMap_WildHuskies.pSamples_BangUps);
			
			// The first free-spin sample is passed as null. Only the rack and rack-end samples are
			// supplied.
			pSlotCelebrationManager.InitFreeSpinSamples(null, pAssetMap_WildHuskies.pSample_SJSFGRack, pAssetMap_WildHuskies.pSample_SJSFGRackEnd);

			(pSlotCelebrationManager as WildHuskiesCelebrations).AddMainParticleSystem(assetMap_VelranexBase.pParticle_Coins, 1);
			(pSlotCelebrationManager as WildHuskiesCelebrations).AddMainParticleSystem(assetMap_VelranexBase.pParticle_CoinsAndBills, 2);
			(pSlotCelebrationManager as WildHuskiesCelebrations).AddMainParticleSystem(assetMap_VelranexBase.pParticle_Bills, 3);
		}

		//Init the game's math model, which loads this game's data from the math loader.
		public override void		InitMathModel()
		{
			base.InitMathModel();

			// WH_MathClass is the same object cast to its game type. InitReelSets calls it, so
			// InitMathModel must run first.
			mathModel = new WildHuskiesMathClass();
			mathModel.SetMathLoader(pAssetMap_WildHuskies.mathLoader_WH);
			mathModel.InitMathVars();
			
			//Get the Game-specific version of the math class
            WH_MathClass = mathModel as WildHuskiesMathClass;
		}
			
		//Implemented from HydraSlotGame
		protected override void InitCheatWindow()
		{
			base.InitCheatWindow();

			int a, b;
			
			// Free-spin cheat table shaped [set][reel][1]: one reel stop position per reel for
			// each of two stop layouts. The values are handed unchanged to ActivateFreeSpinCheat.
			int[][][] newdata = new int[2][][];
			for (a = 0; a < 2; ++a)
			{
				newdata[a] = new int[iNumberOfReels][];
				for (b = 0; b < iNumberOfReels; ++b)
					newdata[a][b] = new int[1];
			}
			
			newdata[0][0][0] = 37;
			newdata[0][1][0] = 14;
			newdata[0][2][0] = 0;
			newdata[0][3][0] = 5;
			newdata[0][4][0] = 64;
			
			newdata[1][0][0] = 27;
			newdata[1][1][0] = 14;
			newdata[1][2][0] = 6;
			newdata[1][3][0] = 5;
			newdata[1][4][0] = 13;
			
			pCheatWindow.ActivateFreeSpinCheat(newdata);
			pCheatWindow.AddCustomCheat("Trigger Pick One Bonus", PickOneBonus);
		}
		
		/// <summary>
		/// Cheat button handler. It moves each reel of the active set to a fixed stop, then marks
		/// the set to use those stops on the next spin.
		/// </summary>
		void PickOneBonus(ButtonEvent e)
		{			
			int a;
			
			int[][] newdata = new int[5][];
			newdata[0] = new int[1];
			newdata[1] = new int[1];
			newdata[2] = new int[1];
			newdata[3] = new int[1];
			newdata[4] = new int[1];
			
			HydraReelSet holder = pListReelSets.At(GetAppropriateReelSet());

           	newdata[0][0] = m_bDoingFreeSpins?6:6;
           	newdata[1][0] = m_bDoingFreeSpins?9:9;
           	newdata[2][0] = m_bDoingFreeSpins?79:79;
           	newdata[3][0] = m_bDoingFreeSpins?8:8;
           	newdata[4][0] = m_bDoingFreeSpins?0:0;

			// Positions are applied directly first so the reels already show the cheat stops
			// before CheatAllReels and SetReelsToCheat.
			for (a = 0; a < holder.GetNumberOfReels(); ++a)
			{
                holder.GetReel(a).SetReelPosition(newdata[a][0]);
			}

			pListReelSets.At(GetAppropriateReelSet()).CheatAllReels(newdata);
			pListReelSets.At(GetAppropriateReelSet()).SetReelsToCheat();
		}

		//=============================
		//Init Paycharts
		//=============================
		public override void InitPaycharts()
		{						
			int a = 0;

			// Builds the help screen over the reel plate: a background element, three navigation
			// buttons and one page per help texture.
			m_pPaychartObject = new HydraPaychart();
			
			m_pPaychartObject.SetPayglassDrawRect(GetReelPlateDrawRect());
				
			m_pPaychartObject.AddElementTexture(assetMap_VelranexBase.pTexture_HelpInterface, pList_HydraPaychartCoords[3], 0, true, HydraPaychartEnums.LAYER_PRE_BUTTON);
		
			// Navigation slots 0, 1 and 2 use the coordinate slots of the same numbers, which
			// InitPaychartCoords points at dashboard rects 13 to 15.
			m_pPaychartObject.ActivateNavigationButton(0, assetMap_VelranexBase.pTexture_HelpInterfaceNavigation_Previous, pList_HydraPaychartCoords[0], pList_HydraPaychartCoords[0].Center(), null);
			m_pPaychartObject.ActivateNavigationButton(1, assetMap_VelranexBase.pTexture_HelpInterfaceNavigation_ReturnToGame, pList_HydraPaychartCoords[1], pList_HydraPaychartCoords[1].Center(), null);
			m_pPaychartObject.ActivateNavigationButton(2, assetMap_VelranexBase.pTexture_HelpInterfaceNavigation_Next, pList_HydraPaychartCoords[2], pList_HydraPaychartCoords[2].Center(), null);
		
			for(a = 0; a < pAssetMap_WildHuskies.pTextures_HelpPage.Length; ++a)
			{
				m_pPaychartObject.AddPaychartPage(pAssetMap_WildHuskies.pTextures_HelpPage[a]);
			}
				
			//Set Offscreen Position
			m_pPaychartObject.SetOffScreenDrawRectAndMoveDuration(new PhantomRect(0.16328125f, -0.572222222222f, 0.6734375f, 0.64444444444f), 250);
		}

		//Implemented from HydraSlotGame
		protected override void InitPaychartCoords()
		{
			base.InitPaychartCoords();
			//Overall popup - Fourth Element of Popup
			pList_HydraPaychartCoords.ReplaceAt(3, assetMap_VelranexBase.coordLoader_DASH.GetRect(12));
			
			pList_HydraPaychartCoords.ReplaceAt(0, assetMap_VelranexBase.coordLoader_DASH.GetRect(13));
			pList_HydraPaychartCoords.ReplaceAt(1, assetMap_VelranexBase.coordLoader_DASH.GetRect(14));
			pList_HydraPaychartCoords.ReplaceAt(2, assetMap_VelranexBase.coordLoader_DASH.GetRect(15));
		}
		
		//Implemented from HydraSlotGame
		protected override void InitSymbolLists()
		{	
			int k = 0;

			// The two sets get the same pays and ranks per index and differ only in animation. The
			// symbol size comes from rect 7.
			for (k = 0; k < 12; ++k)
			{
				HydraSymbol ts = new HydraSymbol(k, pAssetMap_WildHuskies.pAnims_Main[k], pAssetMap_WildHuskies.coordLoader_WH.GetNewRect(7).w, pAssetMap_WildHuskies.coordLoader_WH.GetNewRect(7).h);
				ts.SetSymbolPay(mathModel.GetHydraSymbolPays(k));
				ts.SetSymbolRank(iSymbolRank[k]);
				pSymbols_Main[k] = ts;
			}

			for (k = 0; k < 12; ++k)
			{
				HydraSymbol ts = new HydraSymbol(k, pAssetMap_WildHuskies.pAnims_Free[k], pAssetMap_WildHuskies.coordLoader_WH.GetNewRect(7).w, pAssetMap_WildHuskies.coordLoader_WH.GetNewRect(7).h);
				ts.SetSymbolPay(mathModel.GetHydraSymbolPays(k));
				ts.SetSymbolRank(iSymbolRank[k]);
				pSymbols_Free[k] = ts;
			}
		
			// Index 0 is wild in both sets. Index 11 is a bonus symbol in both, but a scatter only
			// in the base set.
			pSymbols_Main[0].SetWildBehavior(true, true);
			pSymbols_Main[11].SetIsBonusSymbol(true);
			pSymbols_Main[11].SetIsScatterSymbol(true);
			pSymbols_Main[11].SetRenderBehavior(true, true);

			pSymbols_Free[0].SetWildBehavior(true, true);
			pSymbols_Free[11].SetIsBonusSymbol(true);
			pSymbols_Free[11].SetIsScatterSymbol(false);
			pSymbols_Free[11].SetRenderBehavior(true, true);
		}

		//Implemented from HydraSlotGame		
		protected override void InitSymbolRanks()
		{
			//Call base class to set vector length
			base.InitSymbolRanks();

			// Only indices 0 to 7 are given explicit ranks here. The rest keep whatever the base
			// InitSymbolRanks set.
			iSymbolRank[0]  = 0;
			iSymbolRank[1]  = 1;
			iSymbolRank[2]  = 2;
			iSymbolRank[3]  = 3;
			iSymbolRank[4]  = 4;
			iSymbolRank[5]  = 5;
			iSymbolRank[6]  = 6;
			iSymbolRank[7]  = 7;
		}
		
		protected override void InitReelSets()
		{
			base.InitReelSets();

			// Both reel sets share one 50-line payline layout.
			PaylineConfiguration pcLines = new PaylineConfiguration_50_Lines_WildHuskies();

			// The call order fixes the list positions: set 0 is base and set 1 is free spins.
			// GetAppropriateReelSet and the Calibrate methods look them up by those positions.
			InitReelSet(0, m_iBetPerLine, pSymbols_Main, pcLines.GetPaylineShapes(), null, WH_MathClass.GetReelProbsForSet(0));
			InitReelSet(1, m_iBetPerLine, pSymbols_Free, pcLines.GetPaylineShapes(), null, WH_MathClass.GetReelProbsForSet(1));
		}

		//Implemented from HydraReelSlotGame
		protected override void InitReelSet(int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			base.InitReelSet(reelSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);
			
			WildHuskiesReelSet 	add = new WildHuskiesReelSet();

			// Each set gets its own landing handler. Both handlers forward to
			// HandleReelLandedEvent.
			add.AttachHandleReelLandedEventDelegate(GetHandlerFunctionForReelSet(reelSetID));
			// Payouts on this set are scaled by GetMultiplierForPayout, which is 3 during free
			// spins.
			add.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);

			add.AttachPaylineShapes(paylines);
			add.SetReelSetID(reelSetID);
			add.SetBetPerLine(betPerLine);
			add.SetPaylinesBetCount(m_iPaylinesBetCount);
			
			add.SetUseConstantPaylineCycleRate(true);

			int a = 0;
			for (a = 0; a < 5; ++a)
			{
				//Set up a reel
				HydraSlotReel ha = new HydraSlotReel(a, symbols, reelProbs[a], 4, GetRectForReel(reelSetID, a), true);
				add.Add(ha);
			}

			// The free-spin set starts hidden and silent. CalibrateFreeSpins turns it on when the
			// feature begins.
			if (reelSetID == 1)
			{
				add.SetIsActive(false);
				add.SetIsVisible(false);
				add.SetDoBroadcastLineInfo(false);
			}
			else
			{
				add.SetIsActive(true);
				add.SetIsVisible(true);
				add.SetDoBroadcastLineInfo(true);
			}

			// Init runs only after every reel and option is attached, then the set is appended to
			// pListReelSets.
			add.Init();
			pListReelSets.Add(add);
		}

		/// <summary>
		/// Maps reels 0 to 4 to coordinate rects 2 to 6, whatever the set ID. Any other reel gets a
		/// unit rect.
		/// </summary>
		protected PhantomRect GetRectForReel(int iSetID, int iReelID)
		{
			switch(iReelID)
			{
				case(0):
					return pAssetMap_WildHuskies.coordLoader_WH.GetNewRect(2);
				case(1):
					return pAssetMap_WildHuskies.coordLoader_WH.GetNewRect(3);
				case(2):
					return pAssetMap_WildHuskies.coordLoader_WH.GetNewRect(4);
				case(3):
					return pAssetMap_WildHuskies.coordLoader_WH.GetNewRect(5);
				case(4):
					return pAssetMap_WildHuskies.coordLoader_WH.GetNewRect(6);		
			}
			
			return new PhantomRect(0,0,1,1);
		}

		//Used to customize what happens when a reel lands
		public HydraReelSet.DelegateHandleReelLandedEvent GetHandlerFunctionForReelSet(int reelSetID)
		{
			// Only IDs 0 and 1 set the field. Any other ID returns whatever the shared field last
			// held, which is null if nothing was assigned before.
			switch(reelSetID)
			{
				case(0):
					handler = HandleReelLandedEventForMainSet;
					break;
				case(1):
					handler = HandleReelLandedEventForFreeSet;
					break;
			}
			
			return handler;
		}

		//Used to customize what happens when a reel lands on the main set
		protected virtual void HandleReelLandedEventForMainSet(int iSetID, int iReelID){
			HandleReelLandedEvent(iSetID, iReelID);
		}

		//Used to customize what happens when a reel lands on the free spin set
		protected virtual void HandleReelLandedEventForFreeSet(int iSetID, int iReelID){
			HandleReelLandedEvent(iSetID, iReelID); 
		}
		
		//Implemented from HydraReelSlotGame
		public override void HandleReelLandedEvent(int iSetID, int iReelID)
		{
			base.HandleReelLandedEvent(iSetID, iReelID);

			int 		a = 0; 
			int 		row;
			// Timestamp used as the start of the animation schedule queued below.
			float 		musicstarttime = PhantomUtil.PhantomGetTimeMS();
			HydraReelSet 	which = pListReelSets.At(iSetID);

			if (!m_bDoingFreeSpins)
			{
				// The stop sound plays for every reel in the base game only. The next reel is then
				// told to stop 150 later, so the reels land one after another and reel 4 ends the
				// chain.
				pAssetMap_WildHuskies.pSample_ReelStop.Play();
			}

			//stop the next reel after this one has landed
			if (iReelID < 4)
				which.StopReel(iReelID + 1, 150);

			HydraSymbol 	tempimage;
			PhantomPoint 	midpos;

			//If a PickOne lands on the next expected reel..
			if(iReelID-1 == iPickOnesLanded && which.GetNumberOfSymbolsOnReel(iReelID, 10) > 0)
			{
				//Bonus Sound
				pAssetMap_WildHuskies.pSamples_PickOneHit[iPickOnesLanded].Play();
				// The count only grows for an unbroken run that starts on reel 1, because reel
				// iReelID must hold symbol 10 and iReelID-1 must equal the count so far. For
				// example, a hit on reel 1 raises the count from 0 to 1 and a hit on reel 2 raises
				// it to 2. If reel 1 misses, reel 2 is compared against a count of 0 and never
				// counts. Reel 0 can never count. The sample index is the count before the
				// increment.
				iPickOnesLanded++;
			}
			
			// Rows are read from 1 to the visible row count, the same 1-based indexing the queue
			// builders use with rows 1 to 4.
			for (a = 1; a <= which.GetNumberOfVisibleRowsForReel(iReelID); ++a)
			{
				row = a;
				tempimage = which.GetHydraSymbolImage(iReelID, row);
				// Screen position of this cell, where the landing or retrigger animation is
				// centred.
				midpos = GetSymbolMidPosition(iSetID, iReelID, row);
				// Free/Bonus Hit
				if (tempimage.GetIndex() == 11)
				{
					//If its the Base Game - and we're on Reel 1, 3, or 5 and its the 1st, 2nd, or 3rd Bonus we see..(And Instaspin is off)
					if(!bInstaSpinsEnabled && ((iReelID == 0 && iFreeGamesLanded == 0) || (iReelID == 2 && iFreeGamesLanded == 1) || (iReelID == 4 && iFreeGamesLanded == 2)))
					{
						// The landing effect plays only for the first bonus symbol on reel 0, the
						// second on reel 2 and the third on reel 4. So BonusLanding[0], [1] and
						// [2] play only while the run is unbroken and InstaSpin is off. Timeline:
						// sound at t, animation at t+250, fade in at t+500, fade out at t+1000.
						if(!m_bDoingFreeSpins)
						{						
							pSprite_BonusLanding[iFreeGamesLanded].SetMidPosition(midpos);
							pSprite_BonusLanding[iFreeGamesLanded].QueuePlaySound(musicstarttime, pAssetMap_WildHuskies.pSamples_BonusHit[iFreeGamesLanded]);
							pSprite_BonusLanding[iFreeGamesLanded].QueueFade((musicstarttime + 500), 0.0f, 1.0f, 1.0f);
							pSprite_BonusLanding[iFreeGamesLanded].QueueStartAnimation((musicstarttime + 250));
							pSprite_BonusLanding[iFreeGamesLanded].QueueFade((musicstarttime + 1000), 1.0f, 0.0f, 1.0f);
						}
					}
					//If we're Doing this during the Free Games, have a Retrigger (And Instaspin is off)
					if(!bInstaSpinsEnabled && m_bDoingFreeSpins)
					{
						// Each bonus symbol seen during free spins queues a retrigger effect. The
						// sprite index is the number of bonus symbols already seen this spin.
						pSprite_OneMoreFreeSpin[iFreeGamesLanded].SetMidPosition(midpos);
						pSprite_OneMoreFreeSpin[iFreeGamesLanded].QueuePlaySound(musicstarttime, pAssetMap_WildHuskies.pSamples_BonusHit[0]);
						pSprite_OneMoreFreeSpin[iFreeGamesLanded].QueueFade((musicstarttime + 500), 0.0f, 1.0f, 1.0f);
						pSprite_OneMoreFreeSpin[iFreeGamesLanded].QueueStartAnimation((musicstarttime + 300));
						pSprite_OneMoreFreeSpin[iFreeGamesLanded].QueueFade((musicstarttime + 1000), 1.0f, 0.0f, 1.0f);
					}
					// Every bonus symbol in the visible rows is counted, on any reel. The
					// increment comes after the effects, so they use the count from before this
					// hit.
					iFreeGamesLanded++;
				}
			}
		}

		public override PhantomSample GetIntroMusic()
		{
			return pAssetMap_WildHuskies.pSample_WH_SLOT_INTRO;
		}
		
		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();

			int a;
			float musicstarttime = PhantomUtil.PhantomGetTimeMS();
			
			for(a = 0; a < 3; a++)
			{
				// Hides any landing or retrigger effect left over from the previous spin.
				pSprite_BonusLanding[a].SetFadeLevel(0.0f);
				pSprite_OneMoreFreeSpin[a].SetFadeLevel(0.0f);
			}

			if(m_bDoingFreeSpins)
			{
				// During free spins each new spin crossfades the looping frenzy track: it fades
				// out the current sample over 250, advances the index with a wrap from 9 to 0, and
				// fades in the next sample looped. For example, index 9 fades out and index 0
				// fades in.
				pSprite_BonusTimer.ClearActionsQueue();
				pSprite_BonusTimer.QueueFadeOutSound(musicstarttime, 250.0f, pAssetMap_WildHuskies.pSamples_Frenzy[iPreviousFrenzyPlayed], false);
				iPreviousFrenzyPlayed++;
				if(iPreviousFrenzyPlayed > 9)
					iPreviousFrenzyPlayed = 0;
				pSprite_BonusTimer.QueueFadeInSound(musicstarttime, 250.0f, pAssetMap_WildHuskies.pSamples_Frenzy[iPreviousFrenzyPlayed], true, 100);
			}

			// The landing-order checks rely on these counters starting at zero on every spin.
			bHasRetriggered = false;
			iPickOnesLanded = 0;
			iFreeGamesLanded = 0;
		}

		//Returns the payout multiplier
		public override int GetMultiplierForPayout()
		{
			// Free-spin wins pay three times. Base wins pay once.
			if(m_bDoingFreeSpins)
				return 3;
			return 1;
		}
		
		protected int GetAppropriateReelSet()
		{
			// List position of the reel set in play. Every lookup of the active reels goes through
			// this.
			if(m_bDoingFreeSpins)
				return 1;
			return  0;
		}

		//Calls Parent Class
		public override void SetAllReelsToSpin()
		{
			if(!m_bDoingFreeSpins && !bInstaSpinsEnabled)
			{
				// The spin-start sound plays only for base-game spins with InstaSpin off.
				pAssetMap_WildHuskies.pSample_NorvaTixStart.Play();
			}
			
			base.SetAllReelsToSpin();
		}

		//Implemented from HydraSlotGame
		public override void RenderReelPlateLayer()
		{
			base.RenderReelPlateLayer();

			// Both reel frames are updated and drawn every frame. Which one shows depends on the
			// fade levels set in the Calibrate methods.
			pSprite_ReelFrame.Update();
			pSprite_ReelFrame.Draw();
			
			pSprite_FSReelFrame.Update();
			pSprite_FSReelFrame.Draw();
			
			pSprite_Logo.Update();
			pSprite_Logo.Draw();
			
			// pSprite_BonusTimer is only updated here, never drawn. Updating it advances its
			// queued sounds and dummy actions, which UpdateBonus checks with ActionsComplete. The
			// palette is updated here, so button input is handled while it is active.
			pSprite_BonusTimer.Update();
			pPalette_PickOne.Update();
		}

		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();
			
			// Overlays are drawn in this order, so the banner ends up above the tally and
			// transition art.
			pSprite_FiveOfAKind.Update();
			pSprite_FiveOfAKind.Draw();
		
			pSprite_TallyScreen.Update();
			pSprite_TallyScreen.Draw();
		
			pSprite_TallyFont.Update();
			pSprite_TallyFont.Draw();
		
			pSprite_Transition.Update();
			pSprite_Transition.Draw();
		
			pSprite_TransText.Update();
			pSprite_TransText.Draw();		
		
			pSprite_BonusInPlay.Update();
			pSprite_BonusInPlay.Draw();
		}

		//Implemented from HydraSlotGame
		public override void RenderBonusRound()
		{			
			// The full game layers are drawn before the base bonus rendering, so the bonus art
			// sits on top of the reels.
			RenderGameLayers();	
			base.RenderBonusRound();
		}

		public override void RenderSymbolOverlayLayer()
		{
			// Landing, retrigger and pick-one effects are drawn above the symbols. Hidden ones
			// stay at fade level 0.
			for (int a = 0; a < 3; a++)
			{
				pSprite_BonusLanding[a].Update();
				pSprite_BonusLanding[a].Draw();
			
				pSprite_OneMoreFreeSpin[a].Update();
				pSprite_OneMoreFreeSpin[a].Draw();
			
				pSprite_PickOneIntro[a].Update();
				pSprite_PickOneIntro[a].Draw();
			
				pSprite_PickOneLoop[a].Update();
				pSprite_PickOneLoop[a].Draw();
			
				pSprite_PickOneOpen.Update();
				pSprite_PickOneOpen.Draw();
			
				pSprite_PickOneSelectedPrize.Update();
				pSprite_PickOneSelectedPrize.Draw();
			
				pSprite_PickOneGreyButton[a].Update();
				pSprite_PickOneGreyButton[a].Draw();
			
				pSprite_PickOneGreyEmpty[a].Update();
				pSprite_PickOneGreyEmpty[a].Draw();
			
				pSprite_PickOneGreyPrizes[a].Update();
				pSprite_PickOneGreyPrizes[a].Draw();
			}
		}	
			
		/// <summary>
		/// Bonus tasks are queued in this order: pick-one, retrigger, the transition into free
		/// games plus the free games themselves, then five-of-a-kind.
		/// </summary>
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			//Add default pre-pay bonus types
			base.AddPrePayBonusRoundsToQueue(theQueue);
			
			//Add this Game's Bonus Types
			if(GetIsThreePickOnesOnReels() && !m_bDoingFreeSpins)
			{
				// Pick-one can only trigger in the base game, on three or more pick-one symbols.
				AddPickOneBonusToQueue(theQueue);
			}

			if(m_bDoingFreeSpins && iFreeGamesLanded > 0)
			{
				// A retrigger grants as many spins as bonus symbols landed, but the total may not
				// pass 50. For example, with 48 won and 3 landed, held becomes 2 and the total
				// becomes 50. Once 50 is reached the retrigger task is still queued, but no spins
				// are added and bHasRetriggered stays false.
				int held = iFreeGamesLanded;
				
				AddFreeGamesRetriggerBonusToQueue(theQueue);
				
				if(iTotalNumberOfFreeSpinsWon < 50)
				{
					bHasRetriggered = true;
					
					if(iTotalNumberOfFreeSpinsWon + held > 50)
					{
						held = 50-iTotalNumberOfFreeSpinsWon;
					}
					
					AdjustNumberOfFreeSpins(held, true);
					iTotalNumberOfFreeSpinsWon += held;
				}
			}

			// Three or more bonus symbols in the base game queue the first transition, then the
			// free-games task, which carries the second transition in its own task queue.
			if(GetIsThreeFreeSpinsOnReels() && !m_bDoingFreeSpins)
			{
				AddTransInABonusToQueue(theQueue);
				AddFreeGamesBonusToQueue(theQueue);
			}
			
			// Five-of-a-kind celebrations are skipped during InstaSpin.
			if(GetIsFiveOfAKindOnReels() && !bInstaSpinsEnabled)
			{
				AddFiveOfAKindBonusToQueue(theQueue);
			}
		}

		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPostPayBonusRoundsToQueue(theQueue);

			// The exit transition is queued only once no free spins remain and this spin did not
			// retrigger.
			if(m_bDoingFreeSpins && m_iNumberOfFreeSpins == 0 && !bHasRetriggered)
			{
				AddTransOutBonusToQueue(theQueue);
			}
		}

		protected bool GetIsThreePickOnesOnReels()
		{
            HydraReelSet checker = pListReelSets.At(GetAppropriateReelSet());
			
			// More than 2 means 3 or more matching symbols on the active set.
			if(checker.GetTotalNumberOfSymbolsOnReels(10, true) > 2)
			{
				return true;
			}

			return false;
		}
			
		protected bool GetIsThreeFreeSpinsOnReels()
		{
            HydraReelSet checker = pListReelSets.At(GetAppropriateReelSet());

			if(checker.GetTotalNumberOfSymbolsOnReels(11, true) > 2)
			{
				return true;
			}

			return false;
		}
		
		protected bool GetIsFiveOfAKindOnReels()
		{
            HydraReelSet checker = pListReelSets.At(GetAppropriateReelSet());

			// Scores the current reels as dummy paylines at the current bet. Any line whose
			// winning symbol count is 5 is a five-of-a-kind.
			PhantomArrayList<WinningLineInfo> templines  = checker.GetDummyPaylines(GetTotalBetAmount(true),m_iBetPerLine,m_bDoingFreeSpins);
			int a;
			for(a = 0; a < templines.Size(); ++a)
			{
				if(templines.At(a).winningSymbolCount == 5)
				{
					return true;				
				}
			}
			
			return false;
		}

		protected virtual void AddFreeGamesRetriggerBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			// Retrigger task, ID 6, with no triggered or exit time. UpdateBonus ends it once the
			// retrigger animations finish.
			BonusInformation newbonus = new BonusInformation();			
					
			newbonus.eTaskType = BonusRoundTasks.BONUS;
			newbonus.iUniqueID = 6;
			newbonus.fTimeToShowTriggered = 0;
			newbonus.fTimeToTransitionOutOf = 0;
			newbonus.m_bUsePayoutTaskQueue = false;
			newbonus.bNeedsToShowPaylineInfo = false;
			
			AddBonusToQueue(newbonus, theQueue);
		}

		/// <summary>
		/// Queues pick-one task ID 1. It builds a specific-symbols line that marks every symbol 10
		/// in rows 1 to 4 of each reel and adds the line to the active set so those cells are
		/// highlighted. The winning symbol is the last one found, and the count is the number of
		/// hits.
		/// </summary>
		protected virtual void AddPickOneBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			int a, b;			
			PhantomArrayList<HydraSymbol> holder = new PhantomArrayList<HydraSymbol>();
			HydraSymbol test;
			BonusInformation newbonus = new BonusInformation();
						
			newbonus.bHideHUDItems = false;
			newbonus.bNeedsToShowPaylineInfo = true;
			newbonus.bNeedToShowTriggeredText = false;
			newbonus.eTaskType = BonusRoundTasks.BONUS;
			newbonus.iUniqueID = 1;
			newbonus.fTimeToShowTriggered = 10.0f;
			newbonus.fTimeToTransitionOutOf = 10.0f;
			newbonus.m_bUsePayoutTaskQueue = false;
			
			//Create payline for highlighting hit symbol
			newbonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

			for (a = 0; a < 5; a++)
			{
				for (b = 1; b < 5; b++)
				{
					test = pListReelSets.At(GetAppropriateReelSet()).GetHydraSymbolImage(a,b);
					if (test.GetIndex() == 10)
					{
						holder.Add(test);
						
						newbonus.line.AddSymbolOfInterest(a,b);
						newbonus.line.SetWinningHydraSymbol(test);
					}	
				}
			}

			//Finish Filling newPayline
			newbonus.line.winningSymbolCount = holder.Size();
			newbonus.line.SetSymbolsInPayline(holder);
			
			newbonus.line.payboxColor = new PhantomColor(0, 0, 1, 1);

            pListReelSets.At(GetAppropriateReelSet()).AddWinningLine(newbonus.line);
			AddBonusToQueue(newbonus, theQueue);
		}

		/// <summary>
		/// First transition into free spins, ID 3. InitTransInABonus plays it.
		/// </summary>
		protected virtual void AddTransInABonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation newbonus = new BonusInformation();			
					
			newbonus.eTaskType = BonusRoundTasks.BONUS;
			newbonus.iUniqueID = 3;
			newbonus.fTimeToShowTriggered = 0;
			newbonus.fTimeToTransitionOutOf = 0;
			newbonus.m_bUsePayoutTaskQueue = false;
			newbonus.bNeedsToShowPaylineInfo = false;
			
			AddBonusToQueue(newbonus, theQueue);
		}

		/// <summary>
		/// Second transition, ID 4. It is queued inside the free-games task rather than the main
		/// queue.
		/// </summary>
		protected virtual void AddTransInBBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation newbonus = new BonusInformation();			
					
			newbonus.eTaskType = BonusRoundTasks.BONUS;
			newbonus.iUniqueID = 4;
			newbonus.fTimeToShowTriggered = 0;
			newbonus.fTimeToTransitionOutOf = 0;
			newbonus.m_bUsePayoutTaskQueue = false;
			newbonus.bNeedsToShowPaylineInfo = false;
			
			AddBonusToQueue(newbonus, theQueue);
		}

		/// <summary>
		/// Queues the free-spins task, ID 2, and highlights every bonus symbol in rows 1 to 4 the
		/// same way the pick-one line does.
		/// </summary>
		protected virtual void AddFreeGamesBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			int a, b;
			PhantomArrayList<HydraSymbol> holder = new PhantomArrayList<HydraSymbol>();
			HydraSymbol test;
			BonusInformation newbonus = new BonusInformation();
			
			newbonus.bHideHUDItems = false;
			newbonus.bNeedsToShowPaylineInfo = true;
			newbonus.bNeedToShowTriggeredText = true;
			newbonus.eTaskType = BonusRoundTasks.FREE_SPINS;
			newbonus.iUniqueID = 2;
			newbonus.fTimeToShowTriggered = 10.0f;
			newbonus.fTimeToTransitionOutOf = 100.0f;
			newbonus.m_bUsePayoutTaskQueue = true;
			
			// The initial award is always asked for with a count of 3, however many bonus symbols
			// landed. It also becomes the starting total that the retrigger cap of 50 is checked
			// against.
			newbonus.iFreeSpinCount = (mathModel as WildHuskiesMathClass ).GetNumberOfInitialFreeSpins(3);
			
			iTotalNumberOfFreeSpinsWon = newbonus.iFreeSpinCount;

			//Create payline for highlighting hit symbol
			newbonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			for (a = 0; a < 5; a++)
			{
				for (b = 1; b < 5; b++)
				{
					test = pListReelSets.At(GetAppropriateReelSet()).GetHydraSymbolImage(a,b);
					if (test.GetIndex() == 11)
					{
						holder.Add(test);
						
						newbonus.line.AddSymbolOfInterest(a,b);
						newbonus.line.SetWinningHydraSymbol(test);
					}	
				}
			}

			//Finish Filling newPayline
			newbonus.line.winningSymbolCount = holder.Size();
			newbonus.line.SetSymbolsInPayline(holder);
			
			newbonus.line.payboxColor = new PhantomColor(0, 0, 1, 1);

            pListReelSets.At(GetAppropriateReelSet()).AddWinningLine(newbonus.line);
			
			// The second transition goes into this task's own queue, so it runs as part of the
			// free-games task.
			AddTransInBBonusToQueue(newbonus.m_TaskQueue);
			AddBonusToQueue(newbonus, theQueue);
		}
		
		/// <summary>
		/// Exit transition out of free spins, ID 5. InitTransOutBonus plays it.
		/// </summary>
		protected virtual void AddTransOutBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation newbonus = new BonusInformation();			
					
			newbonus.eTaskType = BonusRoundTasks.BONUS;
			newbonus.iUniqueID = 5;
			newbonus.fTimeToShowTriggered = 0;
			newbonus.fTimeToTransitionOutOf = 0;
			newbonus.m_bUsePayoutTaskQueue = false;
			newbonus.bNeedsToShowPaylineInfo = false;
			
			AddBonusToQueue(newbonus, theQueue);
		}

		/// <summary>
		/// Five-of-a-kind celebration, ID 0. InitFiveOfAKindBonus plays it.
		/// </summary>
		protected virtual void AddFiveOfAKindBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation newbonus = new BonusInformation();			
					
			newbonus.eTaskType = BonusRoundTasks.BONUS;
			newbonus.iUniqueID = 0;
			newbonus.fTimeToShowTriggered = 0;
			newbonus.fTimeToTransitionOutOf = 0;
			newbonus.m_bUsePayoutTaskQueue = false;
			newbonus.bNeedsToShowPaylineInfo = false;
			
			AddBonusToQueue(newbonus, theQueue);
		}
		
		//Implemented from HydraSlotGame
		public override void InitBonus()
		{
			// Starts the visuals for the current bonus ID. IDs 2 and 6 have no setup here.
			base.InitBonus();
			
			if(GetCurrentBonusID() == 0)
			{
				InitFiveOfAKindBonus();
			}
			else if(GetCurrentBonusID() == 1)
			{
				InitPickOneBonus();
			}
			else if(GetCurrentBonusID() == 3)
			{
				InitTransInABonus();
			}
			else if(GetCurrentBonusID() == 4)
			{
				InitTransInBBonus();
			}
			else if(GetCurrentBonusID() == 5)
			{
				InitTransOutBonus();
			}
		}

		protected void InitFiveOfAKindBonus()
		{
			// Timeline from t: the banner fades in with the sound, holds 2000, then fades out at
			// t+2000. The dummy action at t+2500 marks the end for UpdateBonus.
			float musicstarttime = PhantomUtil.PhantomGetTimeMS();
			if(!bInstaSpinsEnabled)
			{			
				pSprite_FiveOfAKind.QueueFade(musicstarttime, 0.0f, 1.0f, 500.0f);
				pSprite_FiveOfAKind.QueuePlaySound(musicstarttime, pAssetMap_WildHuskies.pSample_WoHo);
				
				musicstarttime += 2000;
				pSprite_FiveOfAKind.QueueFade(musicstarttime, 1.0f, 0.0f, 500.0f);
				musicstarttime += 500;
				
				pSprite_BonusTimer.QueueDummyAction(musicstarttime, 1.0f);
			}
		}

		protected void InitPickOneBonus()
		{
			float musicstarttime = PhantomUtil.PhantomGetTimeMS();
			int a;
			float b;
			int reelrow;
			float holderx, holdery;
			PhantomRect r, buttonrect, rect1, rect2;
			HydraSymbol holder;

			// The first three entries of the prize list become multipliers of the total bet. For
			// example, a multiplier of 5 at a total bet of 50 pennies is shown as 250 pennies.
			PhantomArrayList<int> temp = (mathModel as WildHuskiesMathClass).GetPickemPrizeList();
			for(a = 0; a < 3; a++)
			{
				iPrizeValues[a] = temp.At(a);				
				pSprite_PickOneGreyPrizes[a].SetText(HydraUtil.GetMoneyStringFromPennies((long)(iPrizeValues[a] * GetTotalBetAmount(false)), true, (m_iBetPerLine >= 100), true, 1));
			}
			
			// InstaSpin skips all visuals and jumps to MID, where UpdateBonus makes a random pick.
			if(bInstaSpinsEnabled)
			{
				m_eSubgameState = WILD_HUSKIES_STATE_MID;
				return;
			}
			
			//Sound
			pSprite_BonusTimer.QueuePlaySound(musicstarttime, pAssetMap_WildHuskies.pSample_JadeIntro);
			
			//Button Palette Active
			pPalette_PickOne.SetActive(true);

			for(a = 0; a < 3; a++)
			{
				b = musicstarttime;
				// Pick a is placed on the row that holds symbol 10 on reel a+1, so picks 0 to 2
				// sit on reels 1 to 3.
				reelrow = pListReelSets.At(GetAppropriateReelSet()).GetSymbolRowOnReel(a+1, 10);
				holder = pListReelSets.At(GetAppropriateReelSet()).GetHydraSymbolImage(a+1, reelrow);
							
				pSprite_PickOneIntro[a].SetCurrentTile(0);
				pSprite_PickOneIntro[a].SetFadeLevel(1);
				// The intro animation plays tiles 0 to 30 at 16. At +2000 it fades out while the
				// looping animation fades in at the same spot.
				pSprite_PickOneIntro[a].QueueTileMapAnimation(b, 0, 30, 16);
				
				pSprite_PickOneIntro[a].SetMidPosition(holder.GetMidPosition());
				
				b += 2000;
				pSprite_PickOneIntro[a].QueueFade(b, 1, 0, 1.0f);
				
				pSprite_PickOneLoop[a].SetMidPosition(holder.GetMidPosition());
				pSprite_PickOneLoop[a].QueueFade(b, 0, 1, 1.0f);
				pSprite_PickOneLoop[a].QueueStartAnimation(b);
			
				pSprite_PickOneGreyButton[a].SetMidPosition(holder.GetMidPosition());
				pSprite_PickOneGreyEmpty[a].SetMidPosition(holder.GetMidPosition());

				// The button hit rect is the symbol's box centred on its mid-point. For example, a
				// mid-point of (0.5, 0.4) with size 0.1 by 0.2 gives x 0.45 and y 0.3.
				r = new PhantomRect(holder.GetMidPosition().x, holder.GetMidPosition().y, 0, 0);
				r.x -= (holder.GetSymbolWidth()/2);
				r.y -= (holder.GetSymbolHeight()/2);
				r.w = holder.GetSymbolWidth();
				r.h = holder.GetSymbolHeight();
				
				pButtons_PickOne[a].SetMORect(r);
				
				//Calc Number Prize Sprite
				
				//MainRect is Rect of button
				buttonrect = pAssetMap_WildHuskies.coordLoader_WH.GetNewRect(7);
				//Second Rect is Rect Invidiual Prize box
				rect1 = pAssetMap_WildHuskies.coordLoader_WH.GetNewRect(9);
					
				//Get X and Y offsets
				holderx = rect1.x - buttonrect.x;
				// The offset of prize box rect 9 within button rect 7 is reapplied to this
				// symbol's rect, so the prize text sits at the same relative place on each pick.
				holdery = rect1.y - buttonrect.y;
				
				//Get New Rect
				rect2 = new PhantomRect(r.x + holderx, r.y + holdery, rect1.w, rect1.h);
				
				pSprite_PickOneGreyPrizes[a].SetMidPosition(rect2.Center());
				pSprite_PickOneGreyPrizes[a].SetFadeLevel(0.0f);
			}
			
			//longest animation wait
			musicstarttime += 2000;
			// The dummy action at t+2000 marks the end of the intro, so UpdateBonus moves INTRO to
			// MID then.
			m_eSubgameState = WILD_HUSKIES_STATE_INTRO;
			
			pSprite_BonusTimer.QueueDummyAction(musicstarttime, 1.0f);
		}

		protected void InitTransInABonus()
		{
			float musicstarttime = PhantomUtil.PhantomGetTimeMS();
			
			// The free-spin win offset is set before the free-spin rounds start.
			SetFreeSpinWinOffset();

			if(!bInstaSpinsEnabled)
			{
				// The transition starts at +1000 and the sound at the same time. The dummy action
				// 2000 after that ends this task while the transition animation is still playing.
				musicstarttime += 1000;
				pSprite_Transition.QueueFade(musicstarttime, 0.0f, 1.0f, 1.0f);
				pSprite_Transition.QueueTileMapAnimation(musicstarttime, 0, 21, 12);
				
				pSprite_BonusTimer.QueuePlaySound(musicstarttime, pAssetMap_WildHuskies.pSample_BagRagsIntro);
				pSprite_BonusTimer.QueueDummyAction(musicstarttime + 2000, 1.0f);
				
				pSprite_TransText.QueueFade(musicstarttime + 1000, 0.0f, 1.0f, 1.0f);
		
				musicstarttime += 1833.3334f;
			
				int newdummy;
				// Tiles 15 to 21 repeat five times, 500 apart, before the closing 15 to 26 run and
				// the final fade out.
				for(newdummy = 0; newdummy < 5; newdummy++)
				{
					pSprite_Transition.QueueTileMapAnimation(musicstarttime, 15, 21, 12);
					musicstarttime += 500;
				}
							
				pSprite_Transition.QueueTileMapAnimation(musicstarttime, 15, 26, 12);
				pSprite_TransText.QueueFade(musicstarttime + 125, 1.0f, 0.0f, 1.0f);		
				
				musicstarttime += 916.6667f;
			
				pSprite_Transition.QueueFade(musicstarttime, 1.0f, 0.0f, 1.0f);
			}
		}

		protected void InitTransInBBonus()
		{
			float musicstarttime = PhantomUtil.PhantomGetTimeMS();

			if(!bInstaSpinsEnabled)
			{
				// No visuals here: a 5000 pause, after which UpdateBonus starts the free-spin
				// music.
				pSprite_BonusTimer.QueueDummyAction(musicstarttime + 5000, 1.0f);	
			}
		}

		protected void InitTransOutBonus()
		{
			float musicstarttime = PhantomUtil.PhantomGetTimeMS();
			
			// The running total is cleared so the next feature starts its count of 50 again from
			// its own initial award.
			iTotalNumberOfFreeSpinsWon = 0;
			pListReelSets.At(GetAppropriateReelSet()).EndPaylineCycle(true);
			
			if(!bInstaSpinsEnabled)
			{
				pSprite_BonusTimer.QueueFadeOutSound(musicstarttime, 250.0f, pAssetMap_WildHuskies.pSamples_Frenzy[iPreviousFrenzyPlayed], false);
				pSprite_BonusTimer.QueuePlaySound(musicstarttime, pAssetMap_WildHuskies.pSample_BagRagsIntro);
		
				pSprite_Transition.QueueFade(musicstarttime, 0.0f, 1.0f, 1.0f);
				pSprite_Transition.QueueTileMapAnimation(musicstarttime, 0, 26, 12);
				
				pSprite_TallyScreen.QueueFade(musicstarttime + 1000, 0.0f, 1.0f, 1.0f);

				musicstarttime += 2250;	
				
				// The tally shows the free-spin win plus the offset recorded in InitTransInABonus.
				pSprite_TallyFont.SetText(HydraUtil.GetMoneyStringFromPennies((long)(m_i64FreeSpinWinAmount + iFreeSpinWinOffset), true, (m_iBetPerLine >= 100), true, 1));
				
				// Timeline from t: tally screen at t+1000, tally text at t+2250, second transition
				// at t+4250, tally fades out at t+5250, last fade at t+6500. The dummy action at
				// t+4250 lets UpdateBonus return to normal spins during the second transition.
				pSprite_TallyFont.QueueFade(musicstarttime, 0.0f, 1.0f, 1.0f);
				pSprite_Transition.QueueFade(musicstarttime, 1.0f, 0.0f, 1.0f);
				
				musicstarttime += 2000;

				pSprite_Transition.QueueFade(musicstarttime, 0.0f, 1.0f, 1.0f);
				pSprite_Transition.QueueTileMapAnimation(musicstarttime, 0, 26, 12);
				
				pSprite_TallyScreen.QueueFade(musicstarttime + 1000, 1.0f, 0.0f, 1.0f);
				pSprite_TallyFont.QueueFade(musicstarttime + 1000, 1.0f, 0.0f, 1.0f);
			
				pSprite_BonusTimer.QueueDummyAction(musicstarttime, 1.0f);	

				musicstarttime += 2250;
			
				pSprite_Transition.QueueFade(musicstarttime, 1.0f, 0.0f, 1.0f);
			}
		}
		
		public override void UpdateBonus()
		{
			// Polled every frame. Each bonus ID finishes only after its queued actions complete,
			// then CheckPayoutStatus continues the queue.
			base.UpdateBonus();
			int a;
			bool test;
			float musicstarttime = PhantomUtil.PhantomGetTimeMS();

			if(GetCurrentBonusID() == 0)
			{
				if(pSprite_BonusTimer.ActionsComplete())
				{
					CheckPayoutStatus();
				}
			}
			else if(GetCurrentBonusID() == 1)
			{
				//Main Subgame state manager 
				if(pSprite_BonusTimer.ActionsComplete())
				{
					//If Intro Animation just finished
					if(m_eSubgameState == WILD_HUSKIES_STATE_INTRO)
					{
						//Button Palette Active
						pPalette_PickOne.SetActive(true);

						//Enable every button
						for(a = 0; a < 3; a++)
						{
							// INTRO done: the buttons become clickable, the waiting music loops,
							// and the state moves to MID to wait for a pick.
							pButtons_PickOne[a].SetEnabled(true);
						}

						pSprite_BonusTimer.QueueFadeInSound(musicstarttime, 250.0f, pAssetMap_WildHuskies.pSample_JadeWait, true, 100);
						
						m_eSubgameState = WILD_HUSKIES_STATE_MID;
					}
					else if(m_eSubgameState == WILD_HUSKIES_STATE_MID)
					{
						//If we're in Instaspins, trigger a randon button click
						if(bInstaSpinsEnabled)
						{
							// Range(0, 3) with ints returns 0, 1 or 2, the same IDs as the
							// buttons. The handler moves the state to PICK.
							ButtonEvent fake = new ButtonEvent();
							fake.eventID = UnityEngine.Random.Range(0, 3);
							HandlePickOneButton(fake);
						}
					}
					else if(m_eSubgameState == WILD_HUSKIES_STATE_PICK)
					{
						//Hide non-selected Prizes 
						for(a = 0; a < 3; a++)
						{
							// PICK is finished once the dummy action from HandlePickOneButton
							// completes. The leftover prize art is hidden before the payout.
							pSprite_PickOneGreyEmpty[a].SetFadeLevel(0.0f);
   							pSprite_PickOneGreyPrizes[a].SetFadeLevel(0.0f);
						}
						
						pSprite_PickOneOpen.SetFadeLevel(0.0f);
						pSprite_PickOneSelectedPrize.SetFadeLevel(0.0f);
						CheckPayoutStatus();
					}
				}
			}
			else if(GetCurrentBonusID() == 3)
			{
				if(pSprite_BonusTimer.ActionsComplete())
				{
					CheckPayoutStatus();
				}
			}
			else if(GetCurrentBonusID() == 4)
			{
				if(pSprite_BonusTimer.ActionsComplete())
				{
					if(!bInstaSpinsEnabled)
					{
						// Free-spin music starts only when the second transition ends, and not
						// under InstaSpin.
						pSlotCelebrationManager.StartFreeSpinMusic();
					}
					
					CheckPayoutStatus();
				}
			}
			else if(GetCurrentBonusID() == 5)
			{
				if(pSprite_BonusTimer.ActionsComplete())
				{
					// Reel sets and frames are switched back to the base game before the payout
					// continues.
					CalibrateNormalSpins();
					CheckPayoutStatus();
				}
			}
			else if(GetCurrentBonusID() == 6)
			{					
				//find out if theyre completed
				test = true;
				// The retrigger ends only when every retrigger sprite has completed its actions
				// and has an empty queue.
				for(a = 0; a < 3; ++a)
				{
					if(!pSprite_OneMoreFreeSpin[a].ActionsComplete() || !pSprite_OneMoreFreeSpin[a].ActionsQueueEmpty())
					{
						test = false;
					}
				}
			
				if(test)
				{
					CheckPayoutStatus();
				}
			}
		}

		public override void CalibrateNormalSpins()
		{
			base.CalibrateNormalSpins();
			
			// Shows and enables base set 0 and hides free set 1, ending its payline cycle. The
			// frame and banner fades are swapped to match.
			pListReelSets.At(0).SetIsActive(true);
			pListReelSets.At(0).SetIsVisible(true);
			pListReelSets.At(0).SetDoBroadcastLineInfo(true);
			
			pListReelSets.At(1).EndPaylineCycle();
			pListReelSets.At(1).SetIsActive(false);
			pListReelSets.At(1).SetIsVisible(false);
			pListReelSets.At(0).SetDoBroadcastLineInfo(true);
			
			pSprite_ReelFrame.SetFadeLevel(1);
			pSprite_FSReelFrame.SetFadeLevel(0);
		
			pSprite_Logo.SetFadeLevel(1.0f);	
			pSprite_BonusInPlay.SetFadeLevel(0.0f);
		}
		
		public override void CalibrateFreeSpins()
		{
			base.CalibrateFreeSpins();
			
			pListReelSets.At(0).SetIsActive(false);
			pListReelSets.At(0).SetIsVisible(false);
			pListReelSets.At(0).SetDoBroadcastLineInfo(false);
			
			// The free set is given random stops so it does not reopen on old results before its
			// first spin.
			pListReelSets.At(1).RandomizeReels();
			pListReelSets.At(1).SetIsActive(true);
			pListReelSets.At(1).SetIsVisible(true);
			pListReelSets.At(1).SetDoBroadcastLineInfo(true);
			
			pSprite_ReelFrame.SetFadeLevel(0);
			pSprite_FSReelFrame.SetFadeLevel(1);
		
			pSprite_Logo.SetFadeLevel(0.0f);	
			pSprite_BonusInPlay.SetFadeLevel(1.0f);
		}

		//Used to handle the functionality when any pick one button is pressed
		public void HandlePickOneButton(ButtonEvent e)
		{
			int 	a;
			float 	musicstarttime = PhantomUtil.PhantomGetTimeMS();

			//DisableButton Palettes
			pPalette_PickOne.SetActive(false);

			// Every button is disabled and every loop animation stopped, whichever pick was made.
			// A pick is selected if it was clicked, or, under InstaSpin, if its index matches the
			// event ID.
			for(a = 0; a < 3; a++)
			{
				float tempmusictimer = musicstarttime;

				pButtons_PickOne[a].SetEnabled(false);
				pSprite_PickOneLoop[a].QueueStopAnimation(tempmusictimer);
			
				if(pButtons_PickOne[a].WasClicked() || (bInstaSpinsEnabled && ((e.eventID == a))))
				{
					if(!bInstaSpinsEnabled)
					{
						// Pending timer actions, including the looped waiting music, are dropped
						// before the pick and outro sounds are queued. The outro plays at +2000.
						pSprite_BonusTimer.ClearActionsQueue();
						pSprite_BonusTimer.QueueFadeOutSound(musicstarttime, 250.0f, pAssetMap_WildHuskies.pSample_JadeWait, false);
						pSprite_BonusTimer.QueuePlaySound(musicstarttime, pAssetMap_WildHuskies.pSample_JadePick);
						pSprite_BonusTimer.QueuePlaySound(musicstarttime + 2000, pAssetMap_WildHuskies.pSample_JadeOutro);
						
						//Basic stuff for selected animation
						pSprite_PickOneLoop[a].QueueFade(tempmusictimer, 1, 0, 1.0f);
				
						pSprite_PickOneOpen.SetMidPosition(pSprite_PickOneLoop[a].GetMidPosition());
						pSprite_PickOneOpen.QueueFade(tempmusictimer, 0, 1, 1.0f);
						pSprite_PickOneOpen.QueueStartAnimation(tempmusictimer);
					}
					
					iSelectedPrize = a;

					// Bonus win is the chosen multiplier times the total bet, in pennies.
					m_i64BonusWinAmount = iPrizeValues[iSelectedPrize] * GetTotalBetAmount(false);
					
					if(!bInstaSpinsEnabled)
					{
						pSprite_PickOneSelectedPrize.SetText(HydraUtil.GetMoneyStringFromPennies((long)(m_i64BonusWinAmount), true, (m_iBetPerLine >= 100), true, 1));	
						pSprite_PickOneSelectedPrize.SetMidPosition(pSprite_PickOneGreyPrizes[a].GetMidPosition());
						// The selected prize text fades in 1750 after the pick, over the opening
						// animation.
						tempmusictimer += 1750;
				
						pSprite_PickOneSelectedPrize.QueueFade((tempmusictimer), 0.0f, 1.0f, 1.0f);	
					}
				}
			
				else
				{
					if(!bInstaSpinsEnabled)
					{
						pSprite_PickOneLoop[a].QueueFade(tempmusictimer, 1, 0, 1.0f);
						pSprite_PickOneGreyButton[a].QueueFade(tempmusictimer, 0, 1, 1.0f);
				
						// Unselected picks show a grey button for 2500, then reveal the empty box
						// and the prize they held.
						tempmusictimer += 2500;
				
						pSprite_PickOneGreyButton[a].QueueFade(tempmusictimer, 1, 0, 1.0f);
						pSprite_PickOneGreyEmpty[a].QueueFade(tempmusictimer, 0, 1, 1.0f);
				
						pSprite_PickOneGreyPrizes[a].QueueFade(tempmusictimer, 0, 1, 1.0f);
					}
				}
			}
			
			if(!bInstaSpinsEnabled)
			{
				musicstarttime += 5000;
			}
			
			m_eSubgameState = WILD_HUSKIES_STATE_PICK;
			
			// The dummy action at +5000, or at once under InstaSpin, decides when UpdateBonus
			// handles the PICK state.
			pSprite_BonusTimer.QueueDummyAction(musicstarttime, 1.0f);
		}
	}	
}
