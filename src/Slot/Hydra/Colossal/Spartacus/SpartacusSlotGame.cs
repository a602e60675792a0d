/*
 * Sets up and runs one colossal-reel slot game on top of HydraColossalSlotGame. It has five normal
 * reels of four rows, five colossal reels of twelve rows, and a 58-entry symbol table in which IDs
 * below 23 are normal-sized and IDs from 23 up are colossal-sized. The Init overrides read the
 * asset map built in InitializeAssetMaps and the math model built in InitMathModel, so both must
 * exist before symbols, reel sets and sprites are set up. For each bonus ID, InitBonus queues
 * timed fades, sounds and a dummy-timer entry, and UpdateBonus waits on that timer or on a click
 * before it calls CheckPayoutStatus. The Render overrides update and draw every sprite created
 * here, and bonus landing splashes pile up in two lists until ClearOverlaysAndSetSymbolTypes
 * empties them.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Colossal.Spartacus
{
	public class SpartacusSlotGame : HydraColossalSlotGame
	{
		public SpartacusAssetMap assetMap_Spartacus;

		/// <summary>
		/// Transition animation played over the reel plate for bonus IDs 95 and 96; it is created
		/// at fade level 0, so it shows only while a queued fade raises it.
		/// </summary>
		protected PhantomSprite pSprite_TransitionAnim;
		/// <summary>
		/// Tally pieces are faded in by InitBonus for bonus 98 and faded out by UpdateBonus once
		/// the dummy timer completes.
		/// </summary>
		protected PhantomSprite pSprite_TallyScreen;
		protected PhantomSprite pSprite_TallyCreditsWon;
		protected PhantomSprite pSprite_TallyFont;

		/// <summary>
		/// One nudge effect per normal reel, indexed by reel ID in PerformReelNudge, so only IDs
		/// 0–4 are valid; the arrays are sized in InitPreAssetVariables and filled in
		/// InitPhantomSprites.
		/// </summary>
		protected PhantomSprite[] pSprite_NudgeEffect_Down;
		protected PhantomSprite[] pSprite_NudgeEffect_Up;

		/// <summary>
		/// Splash sprites added by PlayBonusLanding, kept apart by reel group so each group can be
		/// drawn under its own clip rect; they stay until ClearOverlaysAndSetSymbolTypes clears
		/// them.
		/// </summary>
		protected PhantomArrayList<PhantomSprite> pList_NormalBonusLandingSprites;
		protected PhantomArrayList<PhantomSprite> pList_ColossalBonusLandingSprites;

		/// <summary>
		/// The base infotext holds three sprites and is disabled during free spins; the free
		/// infotext holds one sprite and is enabled only between bonus 95 and bonus 96.
		/// </summary>
		protected HydraInfotext pInfoText_Base;
		protected HydraInfotext pInfoText_Free;

		/// <summary>
		/// Indexed by symbol ID; the entries for the IDs IsClumpSymbol reports (19–22 and 50–57)
		/// are never assigned and stay null.
		/// </summary>
		public HydraSymbol[] pSymbols_Main_Normal = new HydraSymbol[58];
		public HydraSymbol[] pSymbols_Free_Normal = new HydraSymbol[58];

		public SpartacusSlotGame()
			: base()
		{
		}

		public override string GetSlotName()
		{
			return "Spartacus Slot Game";
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();

			assetMap_Spartacus = new SpartacusAssetMap(atlas);
			assetMapManager.Add(assetMap_Spartacus);
		}

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();

			m_iNumberOfPaylines = 100;
			m_iPaylinesBetCount = 100;
			m_iNumberOfPaycharts = 5;
			nNumberOfNormalReels = 5;
			nNumberOfColossalReels = 5;
			// Ten reels in total: IDs 0–4 are the normal reels and 5–9 the colossal reels, which
			// is the split PlayBonusLanding tests and the size of the cheat stop arrays.
			nNumberOfTotalReels = nNumberOfNormalReels + nNumberOfColossalReels;
			nNumberOfNormalRows = 4;
			nNumberOfColossalRows = 12;
			// Only the arrays are allocated here; InitPhantomSprites fills them, so it must run
			// after this method.
			pSprite_NudgeEffect_Down = new PhantomSprite[5];
			pSprite_NudgeEffect_Up = new PhantomSprite[5];
		}

		protected override int GetColossalSymbolHeightIndex()
		{
			// Agrees with GetNumberOfNormalSymbols and GetFirstColossalSymbolImageIndex: ID 23 is
			// the first colossal symbol.
			return 23;
		}

		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();

			// Turns on nudging, whose per-reel effects are drawn by the PerformReelNudge override
			// below.
			bReelsNudge = true;
		}

		public override void InitInfotexts()
		{
			base.InitInfotexts();

			PhantomSprite pSprite_Infotext_Base_One = new PhantomSprite();
			pSprite_Infotext_Base_One.CreateFromPhantomTexture(assetMap_Spartacus.pTexture_InfoText_One);
			pSprite_Infotext_Base_One.SetMidPosition(assetMap_Spartacus.coordloader_Spartacus.GetRect("Infotext").Center());
			PhantomSprite pSprite_Infotext_Base_Two = new PhantomSprite();
			pSprite_Infotext_Base_Two.CreateFromPhantomTexture(assetMap_Spartacus.pTexture_InfoText_Two);
			pSprite_Infotext_Base_Two.SetMidPosition(assetMap_Spartacus.coordloader_Spartacus.GetRect("Infotext").Center());
			PhantomSprite pSprite_Infotext_Base_Three = new PhantomSprite();
			pSprite_Infotext_Base_Three.CreateFromPhantomTexture(assetMap_Spartacus.pTexture_InfoText_Three);
			pSprite_Infotext_Base_Three.SetMidPosition(assetMap_Spartacus.coordloader_Spartacus.GetRect("Infotext").Center());
			PhantomSprite pSprite_Infotext_Base_Four = new PhantomSprite();
			pSprite_Infotext_Base_Four.CreateFromPhantomTexture(assetMap_Spartacus.pTexture_InfoText_Four);
			pSprite_Infotext_Base_Four.SetMidPosition(assetMap_Spartacus.coordloader_Spartacus.GetRect("Infotext").Center());

			pInfoText_Base = new HydraInfotext(1, 3);
			pInfoText_Base.SetUpdateCheckSlotEvent(SlotEventTypes.SPIN_STARTED);
			pInfoText_Base.AddInfotextSpriteAndTransitionDelegates(pSprite_Infotext_Base_Three, null, null);
			pInfoText_Base.AddInfotextSpriteAndTransitionDelegates(pSprite_Infotext_Base_One, null, null);
			pInfoText_Base.AddInfotextSpriteAndTransitionDelegates(pSprite_Infotext_Base_Two, null, null);

			pInfoText_Free = new HydraInfotext(1, 10000);
			pInfoText_Free.SetUpdateCheckSlotEvent(SlotEventTypes.SPIN_STARTED);
			pInfoText_Free.AddInfotextSpriteAndTransitionDelegates(pSprite_Infotext_Base_Four, null, null);
			// Starts disabled; InitBonus enables it for bonus 95 and disables it again for bonus
			// 96.
			pInfoText_Free.SetEnabled(false);
		}

		public override void InitPaycharts()
		{
			base.InitPaycharts();

			m_pPaychartObject.AddPaychartPage(assetMap_Spartacus.pTexture_Payglass01);
			m_pPaychartObject.AddPaychartPage(assetMap_Spartacus.pTexture_Payglass02);
			m_pPaychartObject.AddPaychartPage(assetMap_Spartacus.pTexture_Payglass03);
			m_pPaychartObject.AddPaychartPage(assetMap_Spartacus.pTexture_Payglass04);
			m_pPaychartObject.AddPaychartPage(assetMap_Spartacus.pTexture_Payglass05);
			m_pPaychartObject.AddPaychartPage(assetMap_Spartacus.pTexture_Payglass06);
			m_pPaychartObject.AddPaychartPage(assetMap_Spartacus.pTexture_Payglass07);
		}

		public override void InitMathModel()
		{
			base.InitMathModel();

			// InitSymbolPays, InitSymbolLists and InitReelSets cast mathModel to
			// SpartacusMathClass, so this concrete type is required.
			mathModel = new SpartacusMathClass();
			mathModel.SetMathLoader(assetMap_Spartacus.mathLoader_Spartacus);
			mathModel.InitMathVars();
		}

		protected override void InitSymbolPays()
		{
			base.InitSymbolPays();

			// Gives each symbol ID a five-entry pay row that the math model fills in place;
			// InitSymbolLists later passes these rows to the non-bonus symbols.
			iSymbolPay = new int[MAX_SYMBOL_COUNT][];
			for (int i = 0; i < MAX_SYMBOL_COUNT; i++)
			{
				iSymbolPay[i] = new int[5];
			}
			(mathModel as SpartacusMathClass).InitSymbolPays(iSymbolPay);
		}

		public override void InitPhantomTextures()
		{
			base.InitPhantomTextures();

			// The base and free-spin reel plate textures, both taken from this game's asset map.
			reelPlateDrawable = assetMap_Spartacus.pTexture_ReelPlateDrawable;
			freeSpinReelPlateDrawable = assetMap_Spartacus.pTexture_FreeSpinReelPlateDrawable;
		}

		public override void InitPaylineRenderer()
		{
			base.InitPaylineRenderer();
		}

		/// <summary>
		/// Builds the main and free symbol tables, then groups tall symbols and flags render,
		/// bonus, scatter and wild behaviour. It reads mathModel and iSymbolPay, so InitMathModel
		/// and InitSymbolPays must already have run.
		/// </summary>
		protected override void InitSymbolLists()
		{
			int i = 0;
			int j = 0;

			float fNormalWidth = assetMap_Colossal_Graphics.coordLoader_HydraColossal.GetRect("MainSymbol_107x70").h;
			float fNormalHeight = assetMap_Colossal_Graphics.coordLoader_HydraColossal.GetRect("MainSymbol_107x70").w;
			float fColossalWidth = assetMap_Colossal_Graphics.coordLoader_HydraColossal.GetRect("ColossalSymbol_72x47").h;
			float fColossalHeight = assetMap_Colossal_Graphics.coordLoader_HydraColossal.GetRect("ColossalSymbol_72x47").w;

			for (i = 0; i < 58; i++)
			{
				if (!IsClumpSymbol(i))
				{
					float fWidth = 0.0f;
					float fHeight = 0.0f;
					// IDs below 23 take the normal symbol rect and IDs from 23 up take the
					// colossal rect, the same split that GetFirstColossalSymbolImageIndex returns.
					if (i < 23)
					{
						fWidth = fNormalWidth;
						fHeight = fNormalHeight;
					}
					else
					{
						fWidth = fColossalWidth;
						fHeight = fColossalHeight;
					}

					HydraSymbol s1 = new HydraSymbol(i, assetMap_Spartacus.pAnimTilemap_MainNormal[i], fHeight, fWidth);

					// Bonus symbols are marked as scatters and take their pay from
					// GetScatterPayout instead of from their iSymbolPay row.
					if ((mathModel as HydraColossalMathClass).IsBonusSymbol(i))
					{
						s1.SetIsScatterSymbol(true);
						s1.SetSymbolPay((mathModel as SpartacusMathClass).GetScatterPayout(i));
					}
					else
					{
						s1.SetSymbolPay(iSymbolPay[i]);
					}

					// Ranks in the main table: the tall groups 1–4 and 24–31 share rank 0, groups
					// 5–8 and 32–39 share rank 1, and IDs 9–14 and 40–45 get ranks 2–7. So ID 9
					// (9−7) and ID 40 (40−38) both get rank 2. Only ranks 0 and 1 also set the
					// any-pay rank.
					if ((i >= 1 && i <= 4) || (i >= 24 && i <= 31))
					{
						s1.SetSymbolRank(0);
						s1.SetAnyPaySymbolRank(0);
					}
					else if ((i >= 5 && i <= 8) || (i >= 32 && i <= 39))
					{
						s1.SetSymbolRank(1);
						s1.SetAnyPaySymbolRank(1);
					}
					else if (i >= 9 && i <= 14)
					{
						s1.SetSymbolRank(i - 7);
					}
					else if (i >= 40 && i <= 45)
					{
						s1.SetSymbolRank(i - 38);
					}

					pSymbols_Main_Normal[i] = s1;

				}
			}

			for (i = 0; i < 58; i++)
			{
				if (!IsClumpSymbol(i))
				{
					float fWidth = 0.0f;
					float fHeight = 0.0f;
					if (i < 23)
					{
						fWidth = fNormalWidth;
						fHeight = fNormalHeight;
					}
					else
					{
						fWidth = fColossalWidth;
						fHeight = fColossalHeight;
					}

					HydraSymbol s1 = new HydraSymbol(i, assetMap_Spartacus.pAnimTilemap_FreeNormal[i], fHeight, fWidth);

					if ((mathModel as HydraColossalMathClass).IsBonusSymbol(i))
					{
						s1.SetIsScatterSymbol(true);
						s1.SetSymbolPay((mathModel as SpartacusMathClass).GetScatterPayout(i));
					}
					else
					{
						s1.SetSymbolPay(iSymbolPay[i]);
					}

					// In the free table only IDs 1–8 get a rank, each equal to ID minus one (ID 5
					// gives rank 4). The two tall normal groups therefore spread over ranks 0–7,
					// and colossal IDs get no rank here.
					if (i > 0 && i < 9)
					{
						s1.SetSymbolRank(i - 1);
					}

					pSymbols_Free_Normal[i] = s1;
				}
			}


			// Links each ID to the first and last ID of its tall group in both tables. Every ID
			// passed must be non-clump, because clump entries are null.
			for (j = 1; j <= 4; j++)
			{
				SetupTallSymbol(pSymbols_Main_Normal[j], j, 1, 4);
				SetupTallSymbol(pSymbols_Free_Normal[j], j, 1, 4);
			}
			for (j = 5; j <= 8; j++)
			{
				SetupTallSymbol(pSymbols_Main_Normal[j], j, 5, 8);
				SetupTallSymbol(pSymbols_Free_Normal[j], j, 5, 8);
			}
			for (j = 24; j <= 31; j++)
			{
				SetupTallSymbol(pSymbols_Main_Normal[j], j, 24, 31);
				SetupTallSymbol(pSymbols_Free_Normal[j], j, 24, 31);
			}
			for (j = 32; j <= 39; j++)
			{
				SetupTallSymbol(pSymbols_Main_Normal[j], j, 32, 39);
				SetupTallSymbol(pSymbols_Free_Normal[j], j, 32, 39);
			}
			for (j = 17; j <= 18; j++)
			{
				SetupTallSymbol(pSymbols_Main_Normal[j], j, 17, 18);
				SetupTallSymbol(pSymbols_Free_Normal[j], j, 17, 18);
			}
			for (j = 48; j <= 49; j++)
			{
				SetupTallSymbol(pSymbols_Main_Normal[j], j, 48, 49);
				SetupTallSymbol(pSymbols_Free_Normal[j], j, 48, 49);
			}

			// The same eight IDs get SetRenderBehavior(true, true) in both the main and the free
			// table.
			pSymbols_Main_Normal[1].SetRenderBehavior(true, true);
			pSymbols_Main_Normal[4].SetRenderBehavior(true, true);
			pSymbols_Main_Normal[17].SetRenderBehavior(true, true);
			pSymbols_Main_Normal[18].SetRenderBehavior(true, true);
			pSymbols_Main_Normal[24].SetRenderBehavior(true, true);
			pSymbols_Main_Normal[27].SetRenderBehavior(true, true);
			pSymbols_Main_Normal[48].SetRenderBehavior(true, true);
			pSymbols_Main_Normal[49].SetRenderBehavior(true, true);

			pSymbols_Free_Normal[1].SetRenderBehavior(true, true);
			pSymbols_Free_Normal[4].SetRenderBehavior(true, true);
			pSymbols_Free_Normal[17].SetRenderBehavior(true, true);
			pSymbols_Free_Normal[18].SetRenderBehavior(true, true);
			pSymbols_Free_Normal[24].SetRenderBehavior(true, true);
			pSymbols_Free_Normal[27].SetRenderBehavior(true, true);
			pSymbols_Free_Normal[48].SetRenderBehavior(true, true);
			pSymbols_Free_Normal[49].SetRenderBehavior(true, true);

			// The pairs 17–18 (normal) and 48–49 (colossal) are flagged as bonus symbols that
			// count as scatters in both tables; they are also the two-ID tall groups linked above.
			pSymbols_Main_Normal[17].SetIsBonusSymbol(true);
			pSymbols_Main_Normal[18].SetIsBonusSymbol(true);
			pSymbols_Main_Normal[17].SetScatterCountingBehavior(true);
			pSymbols_Main_Normal[18].SetScatterCountingBehavior(true);
			pSymbols_Main_Normal[48].SetIsBonusSymbol(true);
			pSymbols_Main_Normal[49].SetIsBonusSymbol(true);
			pSymbols_Main_Normal[48].SetScatterCountingBehavior(true);
			pSymbols_Main_Normal[49].SetScatterCountingBehavior(true);

			pSymbols_Free_Normal[17].SetIsBonusSymbol(true);
			pSymbols_Free_Normal[18].SetIsBonusSymbol(true);
			pSymbols_Free_Normal[17].SetScatterCountingBehavior(true);
			pSymbols_Free_Normal[18].SetScatterCountingBehavior(true);
			pSymbols_Free_Normal[48].SetIsBonusSymbol(true);
			pSymbols_Free_Normal[49].SetIsBonusSymbol(true);
			pSymbols_Free_Normal[48].SetScatterCountingBehavior(true);
			pSymbols_Free_Normal[49].SetScatterCountingBehavior(true);

			// IDs 0 and 23, the first IDs of the normal and colossal ranges, are wild in both
			// tables.
			pSymbols_Main_Normal[0].SetWildBehavior(true, true);
			pSymbols_Main_Normal[23].SetWildBehavior(true, true);

			pSymbols_Free_Normal[0].SetWildBehavior(true, true);
			pSymbols_Free_Normal[23].SetWildBehavior(true, true);
		}

		/// <summary>
		/// True for the clump IDs; InitSymbolLists skips them, so their table entries stay null.
		/// </summary>
		private bool IsClumpSymbol(int iSymbolID)
		{
			return (IsMainClumpSymbol(iSymbolID) || IsColossalClumpSymbol(iSymbolID));
		}

		private bool IsMainClumpSymbol(int iSymbolID)
		{
			return (iSymbolID == 19 || iSymbolID == 20 || iSymbolID == 21 || iSymbolID == 22);
		}

		private bool IsColossalClumpSymbol(int iSymbolID)
		{
			return (iSymbolID == 50 || iSymbolID == 51 || iSymbolID == 52 || iSymbolID == 53 || iSymbolID == 54 || iSymbolID == 55 || iSymbolID == 56 || iSymbolID == 57);
		}

		protected override void InitReelSets()
		{
			base.InitReelSets();

			// Reel set 0 is built from the main table and reel set 1 from the free table, each
			// with the reel probabilities the math model returns for that set index; the same
			// table fills both symbol arguments.
			InitColossalReelSet(0, m_iBetPerLine, pSymbols_Main_Normal, pSymbols_Main_Normal, pPaylineConfiguration.GetPaylineShapes(), pPaylineConfiguration.GetPaylineColors(), (mathModel as SpartacusMathClass).GetReelProbsForSet(0));
			InitColossalReelSet(1, m_iBetPerLine, pSymbols_Free_Normal, pSymbols_Free_Normal, pPaylineConfiguration.GetPaylineShapes(), pPaylineConfiguration.GetPaylineColors(), (mathModel as SpartacusMathClass).GetReelProbsForSet(1));
		}

		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();

			pList_NormalBonusLandingSprites = new PhantomArrayList<PhantomSprite>();
			pList_ColossalBonusLandingSprites = new PhantomArrayList<PhantomSprite>();

			pSprite_TransitionAnim = new PhantomSprite();
			pSprite_TransitionAnim.CreateFromAnimatingTileMap(assetMap_Spartacus.pAnimTileMap_SpartacusTransition);
			// Centred on the reel plate and scaled by 5, at fade level 0 until InitBonus queues a
			// fade-in.
			pSprite_TransitionAnim.SetMidPosition(assetMap_Colossal_Graphics.coordLoader_HydraColossal.GetRect("Reelplate").Center());
			pSprite_TransitionAnim.SetFadeLevel(0.0f);
			pSprite_TransitionAnim.SetScale(5.0f);

			pSprite_TallyScreen = new PhantomSprite();
			pSprite_TallyScreen.CreateFromPhantomTexture(assetMap_Spartacus.pTexture_TallyScreen);
			pSprite_TallyScreen.SetMidPosition(assetMap_Spartacus.coordloader_Spartacus.GetRect("Tally").Center());
			pSprite_TallyScreen.SetFadeLevel(0.0f);

			pSprite_TallyCreditsWon = new PhantomSprite();
			pSprite_TallyCreditsWon.CreateFromPhantomTexture(assetMap_Spartacus.pTexture_CreditsWon);
			pSprite_TallyCreditsWon.SetMidPosition(assetMap_Spartacus.coordloader_Spartacus.GetRect("CreditsWon").Center());
			pSprite_TallyCreditsWon.SetFadeLevel(0.0f);

			pSprite_TallyFont = new PhantomSprite();
			// Starts with empty text; InitBonus writes the won amount for bonus 98, and drawing is
			// kept within the width of the font rect.
			pSprite_TallyFont.CreateFromText(string.Empty, assetMap_Spartacus.pFont_TallyFont);
			pSprite_TallyFont.SetMidPosition(assetMap_Spartacus.coordloader_Spartacus.GetRect("Tally_FontRect").Center());
			pSprite_TallyFont.SetDrawWithinWidth(assetMap_Spartacus.coordloader_Spartacus.GetRect("Tally_FontRect").w);
			pSprite_TallyFont.SetFadeLevel(0.0f);

			// No position is set here; PerformReelNudge moves each effect onto its reel every time
			// a nudge happens.
			for (int i = 0; i < pSprite_NudgeEffect_Down.Length; i++)
			{
				pSprite_NudgeEffect_Down[i] = new PhantomSprite();
				pSprite_NudgeEffect_Down[i].CreateFromAnimatingTileMap(assetMap_Spartacus.pAnimTileMap_WildReelDown);
				pSprite_NudgeEffect_Down[i].SetFadeLevel(0.0f);
			}
			for (int i = 0; i < pSprite_NudgeEffect_Up.Length; i++)
			{
				pSprite_NudgeEffect_Up[i] = new PhantomSprite();
				pSprite_NudgeEffect_Up[i].CreateFromAnimatingTileMap(assetMap_Spartacus.pAnimTileMap_WildReelUp);
				pSprite_NudgeEffect_Up[i].SetFadeLevel(0.0f);
			}
		}

		public override void InitCelebrations()
		{
			base.InitCelebrations();

			// The free-spin samples go to the celebration manager, which UpdateBonus
			// (StartFreeSpinMusic) and InitBonus (StopFreeSpinMusic) later call.
			pSlotCelebrationManager.InitFreeSpinSamples(assetMap_Spartacus.pSample_SPARTACUS_EQ, assetMap_Spartacus.pSample_Spartacus_Bangup_Loop, assetMap_Spartacus.pSample_Spartacus_Bangup_Stop);
		}

		protected override void InitCheatWindow()
		{
			base.InitCheatWindow();

			// Each cheat forces the stops of the next spin on whichever reel set
			// GetAppropriateReelSet returns.
			pCheatWindow.AddCustomCheat("Trigger Free Spins", TriggerFreeSpins, true);
			pCheatWindow.AddCustomCheat("Trigger Wild Transfer", TriggerWildTransfer, true);
			pCheatWindow.AddCustomCheat("Trigger Wild Transfer + FS", TriggerWildTransferAndFreeSpins, true);
		}

		/// <summary>
		/// Chooses a stop on each normal reel (0–4) that lands symbol 17 and a random stop on each
		/// colossal reel (5–9). It moves the reels there, then gives the same stops to the reel set
		/// as cheat values. There is one single-entry row for each of the ten reels.
		/// </summary>
		private void TriggerFreeSpins(ButtonEvent e)
		{
			int[][] iNumCheatReels = new int[10][] {
				new int[1] {0}, new int[1] {0}, new int[1] {0}, new int[1] {0}, new int[1] {0},
				new int[1] {0}, new int[1] {0}, new int[1] {0}, new int[1] {0}, new int[1] {0}
			};

			HydraReelSet reelSet = pListReelSets.At(GetAppropriateReelSet());
			iNumCheatReels[0][0] = reelSet.GetReel(0).GetRandomReelStopForDesiredLandingSymbol(17);
			iNumCheatReels[1][0] = reelSet.GetReel(1).GetRandomReelStopForDesiredLandingSymbol(17);
			iNumCheatReels[2][0] = reelSet.GetReel(2).GetRandomReelStopForDesiredLandingSymbol(17);
			iNumCheatReels[3][0] = reelSet.GetReel(3).GetRandomReelStopForDesiredLandingSymbol(17);
			iNumCheatReels[4][0] = reelSet.GetReel(4).GetRandomReelStopForDesiredLandingSymbol(17);
			iNumCheatReels[5][0] = reelSet.GetReel(5).GetRandomReelStop();
			iNumCheatReels[6][0] = reelSet.GetReel(6).GetRandomReelStop();
			iNumCheatReels[7][0] = reelSet.GetReel(7).GetRandomReelStop();
			iNumCheatReels[8][0] = reelSet.GetReel(8).GetRandomReelStop();
			iNumCheatReels[9][0] = reelSet.GetReel(9).GetRandomReelStop();

			for (int i = 0; i < reelSet.GetNumberOfReels(); i++)
			{
				reelSet.GetReel(i).SetReelPosition(iNumCheatReels[i][0]);
			}

			pListReelSets.At(GetAppropriateReelSet()).CheatAllReels(iNumCheatReels);
			pListReelSets.At(GetAppropriateReelSet()).SetReelsToCheat();
		}

		private void TriggerWildTransfer(ButtonEvent e)
		{
			int[][] iNumCheatReels = new int[10][] {
				new int[1] {0}, new int[1] {0}, new int[1] {0}, new int[1] {0}, new int[1] {0},
				new int[1] {0}, new int[1] {0}, new int[1] {0}, new int[1] {0}, new int[1] {0}
			};

			HydraReelSet reelSet = pListReelSets.At(GetAppropriateReelSet());
			// Fixed stops for the normal reels, with one value used while m_bDoingFreeSpins is
			// true and another in the base game; the colossal reels stop at random.
			iNumCheatReels[0][0] = m_bDoingFreeSpins ? 9 : 10;
			iNumCheatReels[1][0] = m_bDoingFreeSpins ? 12 : 26;
			iNumCheatReels[2][0] = m_bDoingFreeSpins ? 64 : 57;
			iNumCheatReels[3][0] = m_bDoingFreeSpins ? 9 : 38;
			iNumCheatReels[4][0] = m_bDoingFreeSpins ? 133 : 43;
			iNumCheatReels[5][0] = reelSet.GetReel(5).GetRandomReelStop();
			iNumCheatReels[6][0] = reelSet.GetReel(6).GetRandomReelStop();
			iNumCheatReels[7][0] = reelSet.GetReel(7).GetRandomReelStop();
			iNumCheatReels[8][0] = reelSet.GetReel(8).GetRandomReelStop();
			iNumCheatReels[9][0] = reelSet.GetReel(9).GetRandomReelStop();

			for (int i = 0; i < reelSet.GetNumberOfReels(); i++)
			{
				reelSet.GetReel(i).SetReelPosition(iNumCheatReels[i][0]);
			}

			pListReelSets.At(GetAppropriateReelSet()).CheatAllReels(iNumCheatReels);
			pListReelSets.At(GetAppropriateReelSet()).SetReelsToCheat();
		}

		/// <summary>
		/// Uses the same normal-reel stops as TriggerWildTransfer, and chooses colossal-reel stops
		/// that each land bonus symbol 48.
		/// </summary>
		private void TriggerWildTransferAndFreeSpins(ButtonEvent e)
		{
			int[][] iNumCheatReels = new int[10][] {
				new int[1] {0}, new int[1] {0}, new int[1] {0}, new int[1] {0}, new int[1] {0},
				new int[1] {0}, new int[1] {0}, new int[1] {0}, new int[1] {0}, new int[1] {0}
			};

			HydraReelSet reelSet = pListReelSets.At(GetAppropriateReelSet());
			iNumCheatReels[0][0] = m_bDoingFreeSpins ? 9 : 10;
			iNumCheatReels[1][0] = m_bDoingFreeSpins ? 12 : 26;
			iNumCheatReels[2][0] = m_bDoingFreeSpins ? 64 : 57;
			iNumCheatReels[3][0] = m_bDoingFreeSpins ? 9 : 38;
			iNumCheatReels[4][0] = m_bDoingFreeSpins ? 133 : 43;
			iNumCheatReels[5][0] = reelSet.GetReel(5).GetRandomReelStopForDesiredLandingSymbol(48);
			iNumCheatReels[6][0] = reelSet.GetReel(6).GetRandomReelStopForDesiredLandingSymbol(48);
			iNumCheatReels[7][0] = reelSet.GetReel(7).GetRandomReelStopForDesiredLandingSymbol(48);
			iNumCheatReels[8][0] = reelSet.GetReel(8).GetRandomReelStopForDesiredLandingSymbol(48);
			iNumCheatReels[9][0] = reelSet.GetReel(9).GetRandomReelStopForDesiredLandingSymbol(48);

			for (int i = 0; i < reelSet.GetNumberOfReels(); i++)
			{
				reelSet.GetReel(i).SetReelPosition(iNumCheatReels[i][0]);
			}

			pListReelSets.At(GetAppropriateReelSet()).CheatAllReels(iNumCheatReels);
			pListReelSets.At(GetAppropriateReelSet()).SetReelsToCheat();

		}

		public override void InitBonusTriggered()
		{
			base.InitBonusTriggered();

			// Among the bonus IDs, only 95 sets the free-spin win offset when the bonus is
			// triggered.
			if (GetCurrentBonusID() == 95)
			{
				SetFreeSpinWinOffset();
			}
		}

		public override void InitBonus()
		{
			base.InitBonus();

			float fTime = PhantomUtil.PhantomGetTimeMS();
			// Timings treat the transition as 16 frames per second, so frames × 1000 / 16 gives
			// milliseconds. With an end frame of 40, the dummy-timer entry falls 1000 × (40 − 12)
			// / 16 = 1750 ms after start, and the 12 remaining frames add 750 ms before the
			// fade-out.
			float fFramesToPlayThroughFirstPortion = 12.0f;
			if (GetCurrentBonusID() == 95)
			{
				pInfoText_Base.SetEnabled(false);
				pInfoText_Free.SetEnabled(true);

				// With insta spins enabled nothing is queued here: no transition, no sound and no
				// dummy-timer entry.
				if (!bInstaSpinsEnabled)
				{
					pSprite_TransitionAnim.QueueFade(fTime, 0.0f, 1.0f, 250.0f);
					pSprite_TransitionAnim.QueuePlaySound(fTime, assetMap_Spartacus.pSample_SpartacusBonusOpen);
					pSprite_TransitionAnim.QueueStartAnimation(fTime);
					fTime += 1000.0f * (pSprite_TransitionAnim.GetAnimatingTileMap().GetEndFrame() - fFramesToPlayThroughFirstPortion) / 16.0f; /// wait until transition is over (minus the first 12 frames)
					pSprite_DummyTimer.QueueDummyAction(fTime, 1.0f);

					// The intro sound starts together with the dummy-timer entry; UpdateBonus
					// fades it out for bonus 99.
					pSprite_TransitionAnim.QueuePlaySound(fTime, assetMap_Spartacus.pSample_SPARTACUS_INTRO, true);
					fTime += 1000.0f * fFramesToPlayThroughFirstPortion / 16.0f;
					pSprite_TransitionAnim.QueueFade(fTime, 1.0f, 0.0f, 250.0f);
				}
			}
			else if (GetCurrentBonusID() == 99)
			{

			}
			else if (GetCurrentBonusID() == 98)
			{
				// Free-spin music stops at once on entering the tally, even when insta spins are
				// enabled.
				pSlotCelebrationManager.StopFreeSpinMusic(0.0f);

				if (!bInstaSpinsEnabled)
				{
					pSprite_TallyScreen.QueueFade(fTime, 0.0f, 1.0f, 250.0f);
					pSprite_TallyCreditsWon.QueueFade(fTime, 0.0f, 1.0f, 250.0f);
					pSprite_TallyFont.QueueFade(fTime, 0.0f, 1.0f, 250.0f);
					pSprite_TallyScreen.QueuePlaySound(fTime, assetMap_Spartacus.pSample_SpartacusBonusTally);
					// Formats the celebration manager's current value as credits or as currency,
					// depending on CONFIG_usingCredits.
					pSprite_TallyFont.SetText(PhantomSlotUtil.GetCreditsString(pSlotCelebrationManager.GetCurrentValue(), SlotMachineDenominations.PENNY, !SlotGame.CONFIG_usingCredits, false, !SlotGame.CONFIG_usingCredits, m_iBetPerLine));
					// The tally stays on screen for 2000 ms before the dummy-timer entry
					// completes.
					fTime += 1000.0f * 2;
					pSprite_DummyTimer.QueueDummyAction(fTime, 1.0f);
				}
			}
			else if (GetCurrentBonusID() == 96)
			{
				// Brings the base infotext back, starting from its first sprite.
				pInfoText_Base.SetEnabled(true);
				pInfoText_Base.ResetToFirstFrame();
				pInfoText_Free.SetEnabled(false);

				if (!bInstaSpinsEnabled)
				{
					pSprite_TransitionAnim.QueueFade(fTime, 0.0f, 1.0f, 250.0f);
					pSprite_TransitionAnim.QueuePlaySound(fTime, assetMap_Spartacus.pSample_SpartacusBonusOpen);
					pSprite_TransitionAnim.QueueStartAnimation(fTime);
					fTime += 1000.0f * (pSprite_TransitionAnim.GetAnimatingTileMap().GetEndFrame() - fFramesToPlayThroughFirstPortion) / 16.0f; /// wait until transition is over (minus the first 12 frames)
					pSprite_DummyTimer.QueueDummyAction(fTime, 1.0f);
					fTime += 1000.0f * fFramesToPlayThroughFirstPortion / 16.0f;
					// Unlike bonus 95, the closing fade has zero duration and no intro sound is
					// queued.
					pSprite_TransitionAnim.QueueFade(fTime, 1.0f, 0.0f, 0.0f);
				}
			}
		}

		/// <summary>
		/// Each branch calls CheckPayoutStatus once its wait is over. Bonuses 95 and 98 wait for
		/// the dummy timer, and bonus 99 waits for a mouse-button release or for insta spins. Bonus
		/// 96 has no branch here.
		/// </summary>
		public override void UpdateBonus()
		{
			base.UpdateBonus();

			float fTime = PhantomUtil.PhantomGetTimeMS();
			if (GetCurrentBonusID() == 95)
			{
				if (pSprite_DummyTimer.ActionsComplete())
				{
					// Runs only after every action queued on the dummy timer by InitBonus has
					// finished.
					CalibrateFreeSpins();
					CheckPayoutStatus();
				}
			}
			else if (GetCurrentBonusID() == 99)
			{
				if (PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled)
				{
					pSlotCelebrationManager.StartFreeSpinMusic();
					if (!bInstaSpinsEnabled)
					{
						// Fades out the intro sound that InitBonus queued for bonus 95.
						pSprite_TransitionAnim.QueueFadeOutSound(fTime, 0.0f, assetMap_Spartacus.pSample_SPARTACUS_INTRO, true);
					}
					CheckPayoutStatus();
				}
			}
			else if (GetCurrentBonusID() == 98)
			{
				if (pSprite_DummyTimer.ActionsComplete())
				{
					if (!bInstaSpinsEnabled)
					{
						pSprite_TallyScreen.QueueFade(fTime, 1.0f, 0.0f, 250.0f);
						pSprite_TallyCreditsWon.QueueFade(fTime, 1.0f, 0.0f, 250.0f);
						pSprite_TallyFont.QueueFade(fTime, 1.0f, 0.0f, 250.0f);
					}
					CheckPayoutStatus();
				}
			}
		}

		protected override bool ShouldGameAnticipateFullReelWilds()
		{
			return true;
		}

		/// <summary>
		/// Plays a landing sound chosen by how many bonus symbols have landed so far, then places a
		/// splash animation on the bonus symbol and keeps it in the list for its reel group.
		/// </summary>
		protected override void PlayBonusLanding(int iReelID, float fTime)
		{
			base.PlayBonusLanding(iReelID, fTime);

			PhantomPoint pos = GetMidPositionForBonusSymbol(iReelID);

			AnimatingTileMap pLandingAnim;
			// The first, second and third landings each have their own sample; a fourth or later
			// landing reuses the second sample.
			if (GetNumberOfBonusSymbolsSoFar(iReelID) == 1)
			{
				assetMap_Spartacus.pSample_BONUS_TRIG1.Play();
			}
			else if (GetNumberOfBonusSymbolsSoFar(iReelID) == 2)
			{
				assetMap_Spartacus.pSample_BONUS_TRIG2.Play();
			}
			else if (GetNumberOfBonusSymbolsSoFar(iReelID) == 3)
			{
				assetMap_Spartacus.pSample_BONUS_TRIG3.Play();
			}
			else if (GetNumberOfBonusSymbolsSoFar(iReelID) >= 4)
			{
				assetMap_Spartacus.pSample_BONUS_TRIG2.Play();
			}

			// Normal reels use half a normal symbol height and colossal reels half a colossal one.
			// The offset depends on rows 1 and 2 of the reel: if both hold a bonus symbol, y goes
			// up by half; if only row 1 does, y goes down by half; if row 1 does not, y goes up by
			// half.
			if (iReelID < nNumberOfNormalReels)
			{
				if (pListReelSets[GetAppropriateReelSet()].GetHydraSymbolImage(iReelID, 1).IsBonusSymbol())
				{
					if (pListReelSets[GetAppropriateReelSet()].GetHydraSymbolImage(iReelID, 2).IsBonusSymbol())
					{
						pos.y += (assetMap_Colossal_Graphics.coordLoader_HydraColossal.GetRect("MainSymbol_107x70").h / 2);
					}
					else
					{
						pos.y -= (assetMap_Colossal_Graphics.coordLoader_HydraColossal.GetRect("MainSymbol_107x70").h / 2);
					}
				}
				else
				{
					pos.y += (assetMap_Colossal_Graphics.coordLoader_HydraColossal.GetRect("MainSymbol_107x70").h / 2);
				}

				// Each landing gets a Clone of the tile map, so splashes animate independently.
				pLandingAnim = assetMap_Spartacus.pAnimTileMap_NormalBonusLanding.Clone();
			}
			else
			{
				if (pListReelSets[GetAppropriateReelSet()].GetHydraSymbolImage(iReelID, 1).IsBonusSymbol())
				{
					if (pListReelSets[GetAppropriateReelSet()].GetHydraSymbolImage(iReelID, 2).IsBonusSymbol())
					{
						pos.y += (assetMap_Colossal_Graphics.coordLoader_HydraColossal.GetRect("ColossalSymbol_72x47").h / 2);
					}
					else
					{
						pos.y -= (assetMap_Colossal_Graphics.coordLoader_HydraColossal.GetRect("ColossalSymbol_72x47").h / 2);
					}
				}
				else
				{
					pos.y += (assetMap_Colossal_Graphics.coordLoader_HydraColossal.GetRect("ColossalSymbol_72x47").h / 2);
				}

				pLandingAnim = assetMap_Spartacus.pAnimTileMap_ColossalBonusLanding.Clone();
			}

			PhantomSprite pSprite_SymbolBonusLandingSplash = new PhantomSprite();

			pSprite_SymbolBonusLandingSplash.CreateFromAnimatingTileMap(pLandingAnim);
			pSprite_SymbolBonusLandingSplash.SetMidPosition(pos);
			pSprite_SymbolBonusLandingSplash.SetFadeLevel(0.0f);
			// The splash shows 375 ms after the given time, plays its full tile map at 16 frames
			// per second, and is hidden by a zero-duration fade at its end frame.
			fTime += 375.0f;
			pSprite_SymbolBonusLandingSplash.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
			pSprite_SymbolBonusLandingSplash.QueueStartAnimation(fTime);
			fTime += 1000.0f * pSprite_SymbolBonusLandingSplash.GetAnimatingTileMap().GetEndFrame() / 16.0f;
			pSprite_SymbolBonusLandingSplash.QueueFade(fTime, 1.0f, 0.0f, 0.0f);

			// Stored by reel group so that RenderSymbolsLayer draws it inside that group's clip
			// rect.
			if (iReelID < nNumberOfNormalReels)
			{
				pList_NormalBonusLandingSprites.Add(pSprite_SymbolBonusLandingSplash);
			}
			else
			{
				pList_ColossalBonusLandingSprites.Add(pSprite_SymbolBonusLandingSplash);
			}
		}

		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();

			// The tally and nudge sprites are updated and drawn every frame; they start at fade
			// level 0 and show only after a queued fade raises it.
			pSprite_TallyScreen.Update();
			pSprite_TallyScreen.Draw();

			pSprite_TallyCreditsWon.Update();
			pSprite_TallyCreditsWon.Draw();

			pSprite_TallyFont.Update();
			pSprite_TallyFont.Draw();

			for (int i = 0; i < pSprite_NudgeEffect_Down.Length; i++)
			{
				pSprite_NudgeEffect_Down[i].Update();
				pSprite_NudgeEffect_Down[i].Draw();
			}
			for (int i = 0; i < pSprite_NudgeEffect_Up.Length; i++)
			{
				pSprite_NudgeEffect_Up[i].Update();
				pSprite_NudgeEffect_Up[i].Draw();
			}
		}

		public override void RenderSymbolsLayer()
		{
			base.RenderSymbolsLayer();

			int i;
			// The clip rect is set only when the list has entries, and each SetClipRect is paired
			// with UnSetClipRect around its own loop.
			if (pList_NormalBonusLandingSprites.Size() > 0)
			{
				DrawUtils.SetClipRect(GetRectForNormalSet());
				for (i = 0; i < pList_NormalBonusLandingSprites.Size(); i++)
				{
					pList_NormalBonusLandingSprites[i].Update();
					pList_NormalBonusLandingSprites[i].Draw();
				}
				DrawUtils.UnSetClipRect();
			}

			if (pList_ColossalBonusLandingSprites.Size() > 0)
			{
				DrawUtils.SetClipRect(GetRectForColossalSet());
				for (i = 0; i < pList_ColossalBonusLandingSprites.Size(); i++)
				{
					pList_ColossalBonusLandingSprites[i].Update();
					pList_ColossalBonusLandingSprites[i].Draw();
				}
				DrawUtils.UnSetClipRect();
			}
		}

		public override void RenderMovieLayer()
		{
			base.RenderMovieLayer();

			pSprite_TransitionAnim.Update();
			pSprite_TransitionAnim.Draw();
		}

		public override void RenderGameLogoAndInfoBanners()
		{
			base.RenderGameLogoAndInfoBanners();

			// The free infotext is always updated and drawn, so its enabled state decides whether
			// it shows; the base infotext is skipped during a big win.
			pInfoText_Free.Update();
			pInfoText_Free.Draw();
			if (!(pSlotCelebrationManager as HydraColossalSlotCelebrations).CurrentlyDoingBigWin())
			{
				pInfoText_Base.Update();
				pInfoText_Base.Draw();
			}
		}

		protected override float PerformReelNudge(float fTime, int iReelID)
		{
			// The return value adds the length of the down effect at 16 frames per second to the
			// base nudge time; for example, an end frame of 24 adds 1000 × 24 / 16 = 1500 ms.
			float fNudgeTime = base.PerformReelNudge(fTime, iReelID);
			float fNudgeAnimTime = 0.0f;

			if (!bInstaSpinsEnabled)
			{
				// The nudge sound is queued on the down sprite whatever the nudge direction is.
				pSprite_NudgeEffect_Down[iReelID].QueuePlaySound(fTime, assetMap_Spartacus.pSample_Spartacus_Fireball_Nudge);
			}

			// Centres the effect on row nNumberOfNormalRows / 2 = 2 of the reel.
			PhantomPoint pnt = pListReelSets[GetAppropriateReelSet()].GetSymbolMidPosition(iReelID, nNumberOfNormalRows / 2);
			pnt.y += 0.034722224f;
			fNudgeAnimTime = (1000.0f * (float)pSprite_NudgeEffect_Down[iReelID].GetAnimatingTileMap().GetEndFrame()) / 16.0f;
			// Direction 0 uses the down effect; any other value uses the up effect.
			if (GetNudgeDirection(iReelID) == 0)
			{
				pSprite_NudgeEffect_Down[iReelID].SetMidPosition(pnt);
				if (!bInstaSpinsEnabled)
				{
					pSprite_NudgeEffect_Down[iReelID].QueueFade(fTime, 0.0f, 1.0f, 0.0f);
					pSprite_NudgeEffect_Down[iReelID].QueueStartAnimation(fTime);
					fTime += 1000.0f * (float)pSprite_NudgeEffect_Down[iReelID].GetAnimatingTileMap().GetEndFrame() / 16.0f;
					pSprite_NudgeEffect_Down[iReelID].QueueFade(fTime, 1.0f, 0.0f, 0.0f);
				}
			}
			else
			{
				pSprite_NudgeEffect_Up[iReelID].SetMidPosition(pnt);
				if (!bInstaSpinsEnabled)
				{
					pSprite_NudgeEffect_Up[iReelID].QueueFade(fTime, 0.0f, 1.0f, 0.0f);
					pSprite_NudgeEffect_Up[iReelID].QueueStartAnimation(fTime);
					fTime += 1000.0f * (float)pSprite_NudgeEffect_Up[iReelID].GetAnimatingTileMap().GetEndFrame() / 16.0f;
					pSprite_NudgeEffect_Up[iReelID].QueueFade(fTime, 1.0f, 0.0f, 0.0f);
				}
			}

			return (fNudgeTime + fNudgeAnimTime);
		}

		protected override float GetNudgingDuration()
		{
			return 75.0f;
		}

		protected override AnimatingTileMap GetTransferBorderAnimatingTileMap()
		{
			return assetMap_Spartacus.pAnimTileMap_TransferBorder;
		}

		protected override int GetNumberOfNormalSymbols()
		{
			return 23;
		}

		protected override int GetFirstColossalSymbolImageIndex()
		{
			return 23;
		}

		public override void ClearOverlaysAndSetSymbolTypes()
		{
			// The splash lists are emptied before the base call, so splashes from an earlier spin
			// are no longer drawn.
			pList_NormalBonusLandingSprites.Clear();
			pList_ColossalBonusLandingSprites.Clear();
			base.ClearOverlaysAndSetSymbolTypes();
		}

		protected override float GetDelayBeforeColossalReelsStop()
		{
			// 1700 ms before the colossal reels stop.
			return 850.0f * 2;
		}

		protected override int GetNumberOfFreeSpinsAwarded()
		{
			// Counts bonus symbols up to the last reel (index nNumberOfTotalReels − 1 = 9) plus
			// those counted before the transfer; for example, 3 landed plus 2 before the transfer
			// passes 5 to the math model.
			return mathModel.GetNumberOfInitialFreeSpins(GetNumberOfBonusSymbolsSoFar(nNumberOfTotalReels - 1) + iNumberOfBonusSymbolsBeforeTransfer);
		}

		protected override int GetNumberOfRetriggerSpinsAwarded()
		{
			// Same count as GetNumberOfFreeSpinsAwarded, passed to the retrigger table.
			return mathModel.GetNumberOfRetriggerFreeSpins(GetNumberOfBonusSymbolsSoFar(nNumberOfTotalReels - 1) + iNumberOfBonusSymbolsBeforeTransfer);
		}

		protected override void PlayBonusTallySound()
		{
			// this is handled by the special animation
		}

		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			// Broadcasts special event (0, 1) when the combined bonus count is at least 5 outside
			// free spins, before the base class queues any bonus rounds; retriggers during free
			// spins never broadcast it.
			if (GetNumberOfBonusSymbolsSoFar(nNumberOfTotalReels - 1) + iNumberOfBonusSymbolsBeforeTransfer >= 5 && !m_bDoingFreeSpins)
			{
				UnityEngine.Debug.Log("Achievement #24, Trigger FS with 5 bonus symbols or more. ID = 0; Inc = 1");
				SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(0, 1));
			}
			base.AddPrePayBonusRoundsToQueue(theQueue);
		}
	}
}
