namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe
{
	/// <summary>
	/// The media requests of the Hydra Napoleon and Josephine games: a game's media controller
	/// takes its asset map, math loader, reel rects and the G+ Deluxe scaling sprite, and answers
	/// with the symbols' compositions, the paychart, the expanding Napoleons, the Josephine hits,
	/// the bonus triggers, the wild overlays and the free spin sounds.
	/// </summary>
	public abstract class NapoleonJosephineHydraMediaController : HydraMediaController
	{
		protected PhantomRect[] reelRects;
		/// <summary>The rect around all the reels.</summary>
		protected PhantomRect combinedReelRect;
		/// <summary>The same rect, the place the reels are scaled from.</summary>
		protected PhantomRect combinedReelRect0Scale;
		/// <summary>A sprite that only plays the controller's queued sounds.</summary>
		protected PhantomSprite SoundSprite = new PhantomSprite();
		/// <summary>The cheat's extra spins text over each reel.</summary>
		protected PhantomSprite[] pSpriteCurrentCheatedBonusSpins;

		protected NapoleonJosephineHydraMediaController()
		{
		}

		public abstract AssetMap NJAssetMap { set; }

		public MathLoader MathLoader { get; set; }

		/// <summary>The G+ Deluxe sprite whose scale the reels follow.</summary>
		public PhantomSprite GPlusDeluxeControlSprite { get; set; }

		/// <summary>Setting the reels' rects also sets the rect around them all.</summary>
		public PhantomRect[] ReelRects
		{
			get { return reelRects; }
			set
			{
				reelRects = value;
				PhantomRect first = reelRects[0];
				PhantomRect last = reelRects[reelRects.Length - 1];
				combinedReelRect = new PhantomRect(first.x, first.y, last.x + last.w - first.x, first.h);
				combinedReelRect0Scale = combinedReelRect.Clone();
			}
		}

		public abstract PhantomTexture ReelplateTexture { get; }

		public override void UpdateAllSprites()
		{
			base.UpdateAllSprites();
			SoundSprite.Update();
		}

		public abstract void InitializeCheatButtonSprites();
		public abstract HydraSymbolCompositionInfo GetCompositionInfoForBaseGameSymbol(int iSymbolIndex);
		public abstract HydraSymbolCompositionInfo GetCompositionInfoForFreeSpinSymbol(int iSymbolIndex);
		public abstract HydraPaychart CreatePaychart(int _nPaycharts, PhantomTexture _backgroundTexture, PhantomRect _drawRect);
		public abstract void ClearExpandingNapoleons();
		public abstract void PlayFSIntro();
		public abstract void StopFSIntro();
		public abstract float DoExpandingNapoleonBonus(int[] _napoleonCountOnReelset, PhantomPoint[] _positions, float _fStartTime);
		public abstract void RenderSymbolOverlayLayer();

		public virtual void RenderGameOverlay()
		{
		}

		public abstract void SetupCelebrations(HydraSlotCelebrations _celebrations);
		public abstract void PlayJosephineHitAnimation(int _iReel, float _fTimeToPlay, PhantomPoint _symbolMidPos);
		public abstract void FadeOutJosephineHitAnimations();
		public abstract void PlayTriggerAnimation(float _fTime, PhantomPoint[] _symbolMidPositions);
		public abstract void FadeTriggerAnimation();
		public abstract void PlayFSOutroSound(float _fTime);
		public abstract void AffixWildAnimToSymbol(HydraSymbol _pSymbol, int _iReel, int _iRow);
		public abstract void ClearWildAnimsFromSymbols();
		public abstract void AddJosephineTextSpriteAsOverlay(PhantomSprite _pSprite);
		public abstract void SetBonusSpinCheatText(int iReel, string str_CheatedBonusSpins);
		public abstract void UpdateNapoleonScalesAndPositions();
		public abstract void UpdateWildSymbols(PhantomArrayList<HydraSymbol> wildSymbols);
	}
}
