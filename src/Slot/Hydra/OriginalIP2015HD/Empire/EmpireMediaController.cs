using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.Empire
{
	/// <summary>
	/// Media controller of the game for the standard graphics mode and the base of the HD one. It
	/// keeps what the game hands it (asset maps, the reel set's midpoint, the game state and the
	/// free spins flag); its sprites and sounds are the HD controller's, so here every play, render
	/// and reset call does nothing and every query answers that nothing is showing.
	/// </summary>
	public class EmpireMediaController : HydraMediaController
	{
		/// <summary>
		/// Gives the screen position of a symbol of the main reel set (reel, row).
		/// </summary>
		public delegate PhantomPoint MidPositionLink(int reel, int row);

		/// <summary>
		/// Set by the game before InitializeMediaController.
		/// </summary>
		public MidPositionLink GetSymbolMidPosition;

		/// <summary>
		/// Copied from the game every frame.
		/// </summary>
		public bool m_bDoingFreeSpins = false;

		protected OriginalIP2015AssetMapHD assetMap_OIPBase;
		protected PhantomPoint pPoint_ReelSetMid = new PhantomPoint(0.5f, 0.5f);
		protected PhantomPoint pPoint_WorldMid = new PhantomPoint(0.5f, 0.5f);
		protected PhantomColor pColor_Normal = new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f);
		protected GameStates m_eGameState;

		public EmpireMediaController() : base()
		{
		}

		public virtual void AttachOIPBaseAssetMap(OriginalIP2015AssetMapHD pAssetMap)
		{
			assetMap_OIPBase = pAssetMap;
		}

		public virtual void SetReelSetMidPoint(PhantomPoint pPoint_Mid)
		{
			pPoint_ReelSetMid = pPoint_Mid;
		}

		public virtual void SetGameState(GameStates eGameState)
		{
			m_eGameState = eGameState;
		}

		public override void InitializeMediaController()
		{
			InitPhantomSprites();
		}

		public virtual void InitPaycharts(HydraPaychart m_pPaychartObject)
		{
		}

		public virtual void InitCelebrations(HydraSlotCelebrationsManager pSlotCelebrationManager)
		{
		}

		public virtual void InitPhantomSprites()
		{
		}

		protected virtual void SetUpReelBasedParticles(PhantomSprite[] pSprites_Particles, NewPhantomParticleSystem[] pParts_Particles)
		{
		}

		protected virtual void SetUpReelBasedAE(PhantomSprite[] pSprites_ae, AnimatingAEComposition[] ae_Particles)
		{
		}

		public virtual void RenderReelPlateLayer()
		{
		}

		public virtual void RenderPreSymbolLayer()
		{
		}

		public virtual void RenderSymbolsLayer()
		{
		}

		public virtual void RenderSymbolOverlayLayer()
		{
		}

		public virtual void RenderGameOverlay()
		{
		}

		public virtual void RenderDashboard()
		{
		}

		public virtual void RenderCelebrations()
		{
		}

		public virtual void RenderCelebrationsOverlayLayer()
		{
		}

		public virtual void RenderChangeBetWarningInterface()
		{
		}

		public virtual void PlayBonusTrigs(int reel, bool bContainsCookie, bool bContainsLucious, PhantomPoint pPoint_ThreeTall, int m_nBonusTriggerSoundsPlayed, int iNumPiecesOnReel)
		{
		}

		public virtual void PlayFreeSpinsTriggered(int iNumFreeSpins, int iNumReels)
		{
		}

		public virtual void DrawBonusPayAE(WinningLineInfo myInfo, int[] iSymbolTypes)
		{
		}

		public virtual void PlayAnticipation(int iReel, PhantomPoint pPoint_ReelMid)
		{
		}

		public virtual void StopAnticipations()
		{
		}

		public virtual float GetAnticipationTime()
		{
			return 0f;
		}

		public virtual void SetTallyAmount(long lWinAmount, SlotMachineDenominations m_eCurrentDenomination, bool bShowAsCash, bool bUseAbbreviation, bool bUsingCurrentDenomination, long lBetPerLine)
		{
		}

		public virtual void PlayFreeSpinsIntro(int iNumFreeSpins)
		{
		}

		public virtual void PlayFreeSpinsIntroEnd(int iNumFreeSpins)
		{
		}

		public virtual void PlayFreeSpinsOutro()
		{
		}

		public virtual void PlayFreeSpinsOutroEnd()
		{
		}

		public virtual void PlayRetrigger(int iNumFreeSpins, int iNumReels)
		{
		}

		public virtual void SetWaveformFade(float fAmbiance, float fSpin)
		{
		}

		public virtual float GetFreeSpinsIntroDuration()
		{
			return 0f;
		}

		public virtual void DrawCookiePayAEAtLocation(int iHeightOfThreeTall, int iReel, PhantomPoint pPoint_MidPoint)
		{
		}

		public virtual void DrawLuciousPayAEAtLocation(int iHeightOfThreeTall, int iReel, PhantomPoint pPoint_MidPoint)
		{
		}

		public virtual void ResetSpinBasedVariables()
		{
		}

		public virtual bool PayParticlesDrawing()
		{
			return false;
		}

		public virtual void ResetAllPayParticles()
		{
		}

		public virtual void ResetCookiePayParticles(int iReel)
		{
		}

		public virtual void ResetLuciousPayParticles(int iReel)
		{
		}

		protected virtual float GetWidthOfLargestSymbol()
		{
			return 0f;
		}

		public virtual PhantomRect GetSymbolCoord()
		{
			return new PhantomRect(0f, 0f, 0f, 0f);
		}

		public virtual PhantomRect GetReelRect(int iReel)
		{
			return new PhantomRect(0f, 0f, 0f, 0f);
		}
	}
}
