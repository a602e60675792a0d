namespace RENNOTIA.Foundation.Slot.Hydra.Colossal.Kiss
{
	/// <summary>
	/// What the Kiss slot game and its free spin bonus share: the math model, the symbols of the
	/// normal grid (0 to 22) and the colossal grid (23 to 57) and their sizes, the two reel sets'
	/// rects, the path of the drop-down panels and the celebrations.
	/// </summary>
	public class KissHydraData
	{
		public const int SYMBOL_COUNT = 58;
		public const int FIRST_COLOSSAL_SYMBOL = 23;

		// Coordinates of KissHydraCoords that the data reads.
		private const int _COORD_DROPDOWN_START = 23;
		private const int _COORD_DROPDOWN_END = 24;
		private const int _COORD_WIN_PLATE = 28;

		public HydraSymbol[] pSymbols_Main = new HydraSymbol[SYMBOL_COUNT];

		public PhantomRect pRect_MainSymbol;
		public PhantomRect pRect_ColossalSymbol;
		public PhantomRect pRect_MainSet;
		public PhantomRect pRect_ColossalSet;

		public PhantomPoint pPoint_DropDownStart;
		public PhantomPoint pPoint_DropDownEnd;

		public KissHydraCelebrations celebrationManager;

		private KissHydraAssetMap assetMap_Kiss;
		private HydraColossalGraphicsAssetMap assetMap_Colossal_Graphics;
		private KissHydraMathClass mathModel;

		public KissHydraData(KissHydraAssetMap assetMap, HydraColossalGraphicsAssetMap assetMap_Colossal)
		{
			assetMap_Kiss = assetMap;
			assetMap_Colossal_Graphics = assetMap_Colossal;
		}

		public PhantomMathModel GetMathModel()
		{
			mathModel = new KissHydraMathClass();
			mathModel.SetMathLoader(assetMap_Kiss.mathLoader_Kiss);
			mathModel.InitMathVars();
			return mathModel;
		}

		/// <summary>
		/// The symbol sizes of both grids (the family's coordinates) and the drop-down path.
		/// </summary>
		public void InitalizePreSymbols()
		{
			// As in the family's coordinates, a symbol rect's h is its width and its w its height.
			PhantomRect pMain = assetMap_Colossal_Graphics.coordLoader_HydraColossal.GetRect("MainSymbol_107x70");
			PhantomRect pColossal = assetMap_Colossal_Graphics.coordLoader_HydraColossal.GetRect("ColossalSymbol_72x47");
			pRect_MainSymbol = new PhantomRect(0f, 0f, pMain.h, pMain.w);
			pRect_ColossalSymbol = new PhantomRect(0f, 0f, pColossal.h, pColossal.w);

			pPoint_DropDownStart = assetMap_Kiss.coordloader_Kiss.GetMidPoint(_COORD_DROPDOWN_START);
			pPoint_DropDownEnd = assetMap_Kiss.coordloader_Kiss.GetMidPoint(_COORD_DROPDOWN_END);
		}

		/// <summary>
		/// One symbol for each id but the clump ids (19 to 22 and 50 to 57), which the strips name
		/// and no symbol draws. The wilds (0, 23) substitute; the bonus symbols (17, 18, 48, 49)
		/// pay as scatters. A normal symbol and its colossal counterparts share a rank: the four
		/// Starchilds (1-4) with the eight colossal ones (24-31), the Demons (5-8) with 32-39, and
		/// the single symbols 9-16 with 40-47.
		/// </summary>
		public void InitalizeSymbols()
		{
			for (int i = 0; i < SYMBOL_COUNT; i++)
			{
				if (IsClumpSymbol(i))
				{
					continue;
				}

				PhantomRect pSize = (i < FIRST_COLOSSAL_SYMBOL) ? pRect_MainSymbol : pRect_ColossalSymbol;
				HydraSymbol pSymbol = new HydraSymbol(i, assetMap_Kiss.pAnims_BaseSymbols[i], pSize.h, pSize.w);

				if (mathModel.IsBonusSymbol(i))
				{
					pSymbol.SetIsBonusSymbol(true);
					pSymbol.SetIsScatterSymbol(true);
					pSymbol.SetSymbolPay(mathModel.GetScatterPayout(i));
				}
				else
				{
					pSymbol.SetSymbolPay(mathModel.GetSymbolPays(i));
				}

				if (i == 0 || i == FIRST_COLOSSAL_SYMBOL)
				{
					pSymbol.SetWildBehavior(true, true);
				}
				else if ((i >= 1 && i <= 4) || (i >= 24 && i <= 31))
				{
					pSymbol.SetSymbolRank(0);
					pSymbol.SetAnyPaySymbolRank(0);
				}
				else if ((i >= 5 && i <= 8) || (i >= 32 && i <= 39))
				{
					pSymbol.SetSymbolRank(1);
					pSymbol.SetAnyPaySymbolRank(1);
				}
				else if (i >= 9 && i <= 16)
				{
					pSymbol.SetSymbolRank(i - 7);
				}
				else if (i >= 40 && i <= 47)
				{
					pSymbol.SetSymbolRank(i - 38);
				}

				pSymbols_Main[i] = pSymbol;
			}
		}

		private bool IsClumpSymbol(int iSymbolID)
		{
			return (iSymbolID >= 19 && iSymbolID <= 22) || (iSymbolID >= 50 && iSymbolID < SYMBOL_COUNT);
		}

		/// <summary>
		/// Makes the celebrations: Kiss's bangups and stingers, and its big (2), super (3) and mega
		/// (4) win plates.
		/// </summary>
		public HydraSlotCelebrations GetCelebrationManager(bool bShowAsCash, PhantomSprite pSprite_DummyTimer)
		{
			celebrationManager = new KissHydraCelebrations(bShowAsCash);
			celebrationManager.SetBangups(assetMap_Kiss.pSamples_Bangups);
			celebrationManager.SetStingers(assetMap_Kiss.pSamples_Stingers);

			PhantomRect pRect = assetMap_Kiss.coordloader_Kiss.GetRect(_COORD_WIN_PLATE);
			celebrationManager.AddMainTexture(assetMap_Kiss.pTexture_WinBigPlate, 2, pRect);
			celebrationManager.AddMainTexture(assetMap_Kiss.pTexture_WinSuperPlate, 3, pRect);
			celebrationManager.AddMainTexture(assetMap_Kiss.pTexture_WinMegaPlate, 4, pRect);
			return celebrationManager;
		}
	}
}
