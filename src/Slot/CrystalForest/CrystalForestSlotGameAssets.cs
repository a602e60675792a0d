using System.Collections;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.CrystalForest
{
	/// <summary>
	/// The game's own loader and the cascade helpers: the art, fonts, particle systems and sounds
	/// that the other files of the game use, and the tile maps, textures and symbol animations made
	/// from them. The asset names are made for this build.
	/// </summary>
	public partial class CrystalForestSlotGame : TORVOVANFiveReelSlotGame
	{
		IEnumerator InitAssetBundles()
		{
			bundle = new PhantomAssetBundle();
			bundle.Init("CrystalForest.unity3d", CrystalForestBundleVersion);
			// Nothing can be loaded until the bundle reports ready.
			while (!bundle.ReadyForLoad())
			{
				yield return null;
			}

			// The textures are loaded in the order of the sheet names; jsonData.Load pairs them by
			// index.
			string[] jsonFilenameArray = { "CrystalForest0", "CrystalForest_A0" };
			Texture2D[] textureArray = new Texture2D[jsonFilenameArray.Length];
			for (int looper = 0; looper < jsonFilenameArray.Length; looper++)
			{
				textureArray[looper] = bundle.Load<Texture2D>(jsonFilenameArray[looper], string.Empty);
				yield return null;
			}
			jsonData = new PhantomJSONData();
			jsonData.Load(bundle, jsonFilenameArray, string.Empty, textureArray);
			yield return null;

			BaseGame_BG = bundle.Load<Texture2D>("BaseGame_BG", string.Empty);
			CF_Bonus_BG = bundle.Load<Texture2D>("CF_Bonus_BG", string.Empty);
			reelPlateTexture = BaseGame_BG;
			freeSpinReelPlateTexture = CF_Bonus_BG;

			Help1 = bundle.Load<Texture2D>("Help1", string.Empty);
			Help2 = bundle.Load<Texture2D>("Help2", string.Empty);
			Help3 = bundle.Load<Texture2D>("Help3", string.Empty);
			Help4 = bundle.Load<Texture2D>("Help4", string.Empty);
			payglass1Texture = Help1;
			payglass2Texture = Help2;
			payglass3Texture = Help3;
			payglass4Texture = Help4;
			yield return null;

			CF_CN_meter_font_scaled = bundle.Load<Texture2D>("CF_CN_meter_font_scaled", string.Empty);
			CF_MessageFont_23 = bundle.Load<Texture2D>("CF_MessageFont_23", string.Empty);
			CF_PLAYS_LEFT_NUM_SCALED = bundle.Load<Texture2D>("CF_PLAYS_LEFT_NUM_SCALED", string.Empty);
			CF_TEXT_TALLY_NUMBS = bundle.Load<Texture2D>("CF_TEXT_TALLY_NUMBS", string.Empty);
			CF_TEXT_TRANS_NUMBERS = bundle.Load<Texture2D>("CF_TEXT_TRANS_NUMBERS", string.Empty);
			t2d_CF_MeterFontNew = bundle.Load<Texture2D>("CF_MeterFontNew", string.Empty);
			t2d_alphaOrb = bundle.Load<Texture2D>("alphaOrb", string.Empty);
			t2d_LinesPlayedNoArrows = bundle.Load<Texture2D>("LinesPlayedNoArrows", string.Empty);
			yield return null;

			m_pStartBonusParticleSystem = new PhantomParticleSystem();
			m_pStartBonusParticleSystem.LoadFromEFXFile(bundle, "StartBonus");
			m_pCreditsWonParticleSystem = new PhantomParticleSystem();
			m_pCreditsWonParticleSystem.LoadFromEFXFile(bundle, "CreditsWon");
			m_pMoreFreePlaysParticleSystem = new PhantomParticleSystem();
			m_pMoreFreePlaysParticleSystem.LoadFromEFXFile(bundle, "MoreFreePlays");
			partSys_StartBonus = new PhantomParticleSystem();
			partSys_StartBonus.LoadFromEFXFile(bundle, "StartBonusSparkle");
			yield return null;

			cf_end_tallyPhantomSample = LoadSample("cf_end_tally");
			crystal_introPhantomSample = LoadSample("crystal_intro");
			cf_antspinPhantomSample = LoadSample("cf_antspin");
			cf_3rd_trigger_bellPhantomSample = LoadSample("cf_3rd_trigger_bell");
			cf_4th_trigger_siren4PhantomSample = LoadSample("cf_4th_trigger_siren4");
			crystal_poof1PhantomSample = LoadSample("crystal_poof1");
			crystal_poof3PhantomSample = LoadSample("crystal_poof3");
			crystal_poof4PhantomSample = LoadSample("crystal_poof4");
			crystal_poof5PhantomSample = LoadSample("crystal_poof5");
			cf_3rd_symbol_hitPhantomSample = LoadSample("cf_3rd_symbol_hit");
			banguploopPhantomSample = LoadSample("banguploop");
			bangupendPhantomSample = LoadSample("bangupend");
			pSample_ZbellCF = LoadSample("ZbellCF");

			// One drop sound a reel; the cascade shuffles the list and plays entry [reel].
			reeldrop1PhantomSample = LoadSample("reeldrop1");
			reeldrop2PhantomSample = LoadSample("reeldrop2");
			reeldrop3PhantomSample = LoadSample("reeldrop3");
			reeldrop4PhantomSample = LoadSample("reeldrop4");
			reeldrop5PhantomSample = LoadSample("reeldrop5");
			pArray_ReelStopSampleList.Clear();
			pArray_ReelStopSampleList.Add(reeldrop1PhantomSample);
			pArray_ReelStopSampleList.Add(reeldrop2PhantomSample);
			pArray_ReelStopSampleList.Add(reeldrop3PhantomSample);
			pArray_ReelStopSampleList.Add(reeldrop4PhantomSample);
			pArray_ReelStopSampleList.Add(reeldrop5PhantomSample);

			// Every load from the bundle happens above; FlushAllTextures only flushes it later.
			bundle.Unload();
			InitCoroutineQueue.EndInitCoroutine();
		}

		private PhantomSample LoadSample(string filename)
		{
			PhantomSample sample = new PhantomSample();
			sample.LoadSound(bundle, filename);
			return sample;
		}

		public override void InitPhantomTextures()
		{
			base.InitPhantomTextures();

			// The buttons' normal, mouse-over, pressed and disabled looks.
			string[] buttonStates = { "normal", "mouseover", "pressed", "disabled" };
			for (int i = 0; i < 4; i++)
			{
				m_pHelpPageButtonTexture[i] = new PhantomTexture(jsonData, "HelpButton_" + buttonStates[i], 1280, 720);
				m_pMaxBetButtonTexture[i] = new PhantomTexture(jsonData, "MaxBetButton_" + buttonStates[i], 1280, 720);
				m_pChangeDenomButtonTexture[i] = new PhantomTexture(jsonData, "DenomButton_" + buttonStates[i], 1280, 720);
			}
			pTexture_WhiteBox = new PhantomTexture(jsonData, "WhiteBox", 1280, 720);
			pTexture_skittlesL = new PhantomTexture(jsonData, "SkittlesL", 1280, 720);
			pTexture_skittlesR = new PhantomTexture(jsonData, "SkittlesR", 1280, 720);
			pTexture_skittleNums = new PhantomTexture(jsonData, "SkittleNums", 1280, 720);
			m_pGameLogoTexture = new PhantomTexture(jsonData, "CF_Logo", 1280, 720);
			m_pTransitionOutBonusTexture = new PhantomTexture(jsonData, "TransitionOutBonus", 1280, 720);
			m_pRetriggerTexture = new PhantomTexture(jsonData, "Retrigger", 1280, 720);

			// The meter frames and the end-of-bonus and retrigger placards are made here, with
			// their textures; InitPhantomSprites places them.
			pSprite_BonusFrame = new PhantomSprite(new PhantomTexture(jsonData, "BonusFrame", 1280, 720));
			pSprite_CreditsFrame = new PhantomSprite(new PhantomTexture(jsonData, "CreditsFrame", 1280, 720));
			pSprite_TotalBetFrame = new PhantomSprite(new PhantomTexture(jsonData, "TotalBetFrame", 1280, 720));
			pSprite_WinFrame = new PhantomSprite(new PhantomTexture(jsonData, "WinFrame", 1280, 720));
			m_pTransitionOutBonusSprite = new PhantomSprite(m_pTransitionOutBonusTexture);
			m_pTransitionOutBonusSprite.SetMidPosition(0.5f, 0.4f);
			m_pTransitionOutBonusSprite.SetVisible(false);
			m_pRetriggerSprite = new PhantomSprite(m_pRetriggerTexture);
			m_pRetriggerSprite.SetMidPosition(0.5f, 0.4f);
			m_pRetriggerSprite.SetVisible(false);
		}

		public override void InitPhantomTileMaps()
		{
			base.InitPhantomTileMaps();

			// Tile n of the static symbol map is symbol n (0 to 27, base then free-spin symbols).
			m_pStaticSymbolTilemap = new PhantomTileMap(jsonData, "Symbols_", 1280, 720);
			m_pJackpotSymbolTilemap = new PhantomTileMap(jsonData, "JackpotAnim_", 1280, 720);
			m_pWildSymbolTilemap = new PhantomTileMap(jsonData, "WildAnim_", 1280, 720);
			m_pFSJackpotSymbolTilemap = new PhantomTileMap(jsonData, "FSJackpotAnim_", 1280, 720);
			m_pFSWildSymbolTilemap = new PhantomTileMap(jsonData, "FSWildAnim_", 1280, 720);
			m_pTransitionButtonTilemap = new PhantomTileMap(jsonData, "TransitionButton_", 1280, 720);
			// Each meter tile has four looks: locked, unlocked, unlocking and lit.
			m_pBonusMeterCrystal1Tilemap = new PhantomTileMap(jsonData, "MeterCrystal1_", 1280, 720);
			m_pBonusMeterCrystal2Tilemap = new PhantomTileMap(jsonData, "MeterCrystal2_", 1280, 720);
			m_pBonusMeterCrystal3Tilemap = new PhantomTileMap(jsonData, "MeterCrystal3_", 1280, 720);
			m_pBonusMeter7FreeplaysTilemap = new PhantomTileMap(jsonData, "Meter7Freeplays_", 1280, 720);
			m_pBonusMeter10FreeplaysTilemap = new PhantomTileMap(jsonData, "Meter10Freeplays_", 1280, 720);
			m_pBonusMeter15FreeplaysTilemap = new PhantomTileMap(jsonData, "Meter15Freeplays_", 1280, 720);
			m_pBonusMeter25FreeplaysTilemap = new PhantomTileMap(jsonData, "Meter25Freeplays_", 1280, 720);
			m_pBonusMeter50FreeplaysTilemap = new PhantomTileMap(jsonData, "Meter50Freeplays_", 1280, 720);
			m_pFreeSpinPlaysRemainingTilemap = new PhantomTileMap(jsonData, "PlaysRemaining_", 1280, 720);
			m_pHiRegularPayTilemap = new PhantomTileMap(jsonData, "Explosion_", 1280, 720);
			m_pCrystalFxTilemap = new PhantomTileMap(jsonData, "CrystalFx_", 1280, 720);
			for (int i = 0; i < 5; i++)
			{
				m_pCrystalsTilemap[i] = new PhantomTileMap(jsonData, "Crystal" + (i + 1) + "_", 1280, 720);
			}
		}

		public override void InitAnimatingTileMaps()
		{
			base.InitAnimatingTileMaps();

			// One animating symbol a symbol id; the jackpot and wild symbols (base and free-spin)
			// have their own animation, the others animate on their static tile.
			animatingSymbols = new AnimatingTileMap[CRYSTAL_FOREST_SYMBOL_COUNT];
			for (int symbol = 0; symbol < CRYSTAL_FOREST_SYMBOL_COUNT; symbol++)
			{
				PhantomTileMap animation = null;
				if (symbol == CRYSTAL_FOREST_SYMBOL_JACKPOT)
					animation = m_pJackpotSymbolTilemap;
				else if (symbol == CRYSTAL_FOREST_SYMBOL_WILD)
					animation = m_pWildSymbolTilemap;
				else if (symbol == CRYSTAL_FOREST_SYMBOL_FS_JACKPOT)
					animation = m_pFSJackpotSymbolTilemap;
				else if (symbol == CRYSTAL_FOREST_SYMBOL_FS_WILD)
					animation = m_pFSWildSymbolTilemap;
				animatingSymbols[symbol] = new AnimatingTileMap(m_pStaticSymbolTilemap, animation, symbol, 0, animation != null ? 7 : 0, 16f);
			}
			for (int i = 0; i < 5; i++)
			{
				m_pCrystalsAnimTilemap[i] = new AnimatingTileMap(m_pCrystalsTilemap[i], 0, 7, 16f, true);
			}
		}

		/// <summary>
		/// The tile that shows the symbol at a reel row: tile n of the static symbol map is symbol n.
		/// </summary>
		protected int GetCascadeSymbolTile(int reel, int row)
		{
			return slotReels[reel].GetReelSymbol(row);
		}

		/// <summary>
		/// The tile of the symbol that the saved reels hold at a row.
		/// </summary>
		protected int GetSavedCascadeSymbolTile(int reel, int row)
		{
			return m_SavedReels[reel].GetReelSymbol(row);
		}

		/// <summary>
		/// The symbol that a cascade sprite shows after the drop, read back from its tile.
		/// </summary>
		protected int GetCascadeSymbol(int reel, int row)
		{
			return m_pCascadeSymbolSprite[reel, row].GetCurrentTile();
		}

		/// <summary>
		/// The jackpot and the five character symbols (ranks 0 and 1), base or free-spin, are the
		/// high pays; their poofs are the big ones.
		/// </summary>
		protected bool SymbolIsHighPay(int symbol)
		{
			return symbol % BASE_SYMBOL_COUNT <= CRYSTAL_FOREST_SYMBOL_UNICORN;
		}
	}
}
