using RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2014
{
	/// <summary>
	/// Base of the Original IP games of 2014: Hydra reel games sharing the Original IP base assets
	/// (button, reel stop and click sounds, the celebration voices and wins) and their celebrations,
	/// with an ambient track under their
	/// storyboard music (it loops from the end of loading, fades out while the storyboard music
	/// plays and back in when it stops, the free spins leaving both alone), and whose bonus rounds
	/// keep the game's layers moving under them (UpdateBonusRound, which a game may replace).
	/// </summary>
	public abstract class OriginalIPSlotGame2014 : HydraReelSlotGame
	{
		protected PhantomSample m_pSampleAmbientStoryBoardMusic;

		protected OriginalIP2015AssetMap assetMap_OIPBase;

		/// <summary>
		/// Time (ms) the ambient track takes to fade in once the game has loaded.
		/// </summary>
		protected float fInitialAmbientFadeInTime = 1000f;

		/// <summary>
		/// The game's ambient track, or none.
		/// </summary>
		public virtual PhantomSample GetAmbientStoryboardMusicSample()
		{
			return null;
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();

			assetMap_OIPBase = new OriginalIP2015AssetMap(atlas);
			assetMapManager.Add(assetMap_OIPBase);
		}

		/// <summary>
		/// The game adds its samples, fonts and voices to these celebrations.
		/// </summary>
		public override void InitCelebrations()
		{
			base.InitCelebrations();

			pSlotCelebrationManager = new OriginalIPSlotCelebrations2015(m_bShowAsCash);
		}

		public override void InitPhantomSamples()
		{
			base.InitPhantomSamples();

			m_pSampleAmbientStoryBoardMusic = GetAmbientStoryboardMusicSample();
		}

		protected override void HandleFinishedLoading(SlotEvent e)
		{
			base.HandleFinishedLoading(e);

			if (m_pSampleAmbientStoryBoardMusic != null)
			{
				m_pSampleAmbientStoryBoardMusic.SetFadeIn(fInitialAmbientFadeInTime, 100, PhantomSample.PS_AUTO_LOOP);
			}
		}

		public override void StartStoryboardMusic(float fFadeInTime)
		{
			base.StartStoryboardMusic(fFadeInTime);

			if (!m_bDoingFreeSpins && m_pSampleAmbientStoryBoardMusic != null && m_pSampleAmbientStoryBoardMusic.IsPlaying())
			{
				m_pSampleAmbientStoryBoardMusic.SetFadeOut(fFadeInTime, 100, PhantomSample.PS_STOP_AFTER_FADE);
			}
		}

		public override void StopStoryboardMusic(float fFadeOutTime)
		{
			base.StopStoryboardMusic(fFadeOutTime);

			if (!m_bDoingFreeSpins && m_pSampleAmbientStoryBoardMusic != null && !m_pSampleAmbientStoryBoardMusic.IsPlaying())
			{
				m_pSampleAmbientStoryBoardMusic.SetFadeIn(fFadeOutTime, 100, PhantomSample.PS_AUTO_LOOP);
			}
		}

		/// <summary>
		/// The storyboard music and the ambient track fade out together (a bonus round has its own
		/// music).
		/// </summary>
		protected virtual void StopStoryboardAndAmbientMusic(float fFadeOutTime)
		{
			if (m_pSampleStoryBoardMusic != null && m_pSampleStoryBoardMusic.IsPlaying())
			{
				m_pSampleStoryBoardMusic.SetFadeOut(fFadeOutTime);
			}
			if (m_pSampleAmbientStoryBoardMusic != null && m_pSampleAmbientStoryBoardMusic.IsPlaying())
			{
				m_pSampleAmbientStoryBoardMusic.SetFadeOut(fFadeOutTime);
			}
		}

		/// <summary>
		/// Back from a bonus round: the ambient track fades in again, the storyboard music waiting
		/// for the next spin.
		/// </summary>
		protected virtual void StartAmbientAndStoryboardMusic(float fFadeInTime)
		{
			if (m_pSampleAmbientStoryBoardMusic != null)
			{
				m_pSampleAmbientStoryBoardMusic.SetFadeIn(fFadeInTime, 100, PhantomSample.PS_AUTO_LOOP);
			}
		}

		#region Bonus Symbols

		/// <summary>
		/// Bonus symbols showing on the reel, rows 1 to iNumberOfRows.
		/// </summary>
		protected virtual int GetNumberOfBonusSymbolsOnReel(int iSetID, int iReelID)
		{
			int iNumberOfBonusSymbols = 0;
			HydraReelSet pReelSet = GetReelSet(iSetID);

			for (int iRow = 1; iRow <= pReelSet.GetNumberOfVisibleRowsForReel(iReelID); iRow++)
			{
				if (pReelSet.GetHydraSymbolImage(iReelID, iRow).IsBonusSymbol())
				{
					iNumberOfBonusSymbols++;
				}
			}
			return iNumberOfBonusSymbols;
		}

		/// <summary>
		/// Bonus symbols showing on all the set's reels (they trigger anywhere).
		/// </summary>
		protected virtual int GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(int iSetID)
		{
			int iNumberOfBonusSymbols = 0;
			for (int i = 0; i < GetReelSet(iSetID).GetNumberOfReels(); i++)
			{
				iNumberOfBonusSymbols += GetNumberOfBonusSymbolsOnReel(iSetID, i);
			}
			return iNumberOfBonusSymbols;
		}

		/// <summary>
		/// The bonus's line holds every bonus symbol showing on the set; it is shown with the
		/// set's winning lines when the bonus shows its payline info.
		/// </summary>
		protected virtual void SetWinningLinesForBonus(BonusInformation pBonusInfo, int iSetIDToQuery)
		{
			PhantomArrayList<HydraSymbol> pSymbols = new PhantomArrayList<HydraSymbol>();
			HydraReelSet pReelSet = GetReelSet(iSetIDToQuery);
			WinningLineInfo pLine = new WinningLineInfo();
			pLine.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

			for (int iReel = 0; iReel < pReelSet.GetNumberOfReels(); iReel++)
			{
				for (int iRow = 1; iRow < pReelSet.GetNumberOfVisibleRowsForReel(iReel) + 1; iRow++)
				{
					HydraSymbol pSymbol = pReelSet.GetHydraSymbolImage(iReel, iRow);
					if (pSymbol.IsBonusSymbol())
					{
						pLine.AddSymbolOfInterest(iReel, iRow);
						pLine.SetWinningHydraSymbol(pSymbol);
						pSymbols.Add(pSymbol);
					}
				}
			}
			pLine.winningSymbolCount = pSymbols.Size();
			pLine.SetSymbolsInPayline(pSymbols);

			if (pBonusInfo.bNeedsToShowPaylineInfo)
			{
				pReelSet.AddWinningLine(pLine);
			}
			pBonusInfo.line = pLine;
		}

		#endregion

		/// <summary>
		/// During a bonus round the game's layers keep updating under it.
		/// </summary>
		protected virtual void UpdateBonusRound()
		{
			UpdateGameLayers();
		}
	}
}
