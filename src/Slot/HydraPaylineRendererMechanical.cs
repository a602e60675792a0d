using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The Hydra payline renderer of the mechanical (three reel) games: instead of lines and boxes,
	/// an overlay sprite (a dimmer or a light, one per reel) flashes over each winning symbol of the
	/// line shown, one reel after the other (FadeDuration each), the whole chase repeated
	/// TimesToHighlightLine times. A line of few winning symbols (FlashTogetherThreshold), or every
	/// winning line of the assigned reel set (FlashAllLinesTogether), flashes all at once instead.
	/// A symbol with a glow animation of its own (by symbol index) shows that animation instead of
	/// the overlay.
	/// </summary>
	public class HydraPaylineRendererMechanical : HydraPaylineRenderer
	{
		/// <summary>
		/// Time in ms one overlay takes to fade in and out again.
		/// </summary>
		public float FadeDuration { get; set; }

		/// <summary>
		/// How many times the chase over the line runs.
		/// </summary>
		public int TimesToHighlightLine { get; set; }

		/// <summary>
		/// How long the reel set shows each line, in ms (the games read it back as their cycle
		/// interval).
		/// </summary>
		public float PaylineCycleInterval { get; set; }

		/// <summary>
		/// The fade an overlay reaches at the height of its flash.
		/// </summary>
		public float FadeLevelOfSprite { get; set; }

		public float ScaleOfPaylineOverlay { get; set; }

		public bool UseAdditive { get; set; }

		public bool FlashAllLinesTogether { get; set; }

		/// <summary>
		/// A line of at most this many winning symbols flashes them all at once.
		/// </summary>
		public int FlashTogetherThreshold { get; set; }

		/// <summary>
		/// The reel set whose winning lines flash together when FlashAllLinesTogether is set.
		/// </summary>
		public HydraReelSet AssignedSet { get; set; }

		/// <summary>
		/// The shapes of the assigned reel set's paylines (the row on each reel), as the game
		/// configures them.
		/// </summary>
		public int[][] PaylineShapes { get; set; }

		protected PhantomSprite[] pSprites_Overlays;
		protected Dictionary<int, AnimatingTileMap> pDict_SymbolAnimations;
		// Added to each overlay's position over its symbol.
		protected PhantomRect pRect_OverlayOffset;

		public HydraPaylineRendererMechanical(PhantomSprite[] pSprites_OverlayInput, Dictionary<int, AnimatingTileMap> pDict_SymbolAnimationsInput,
			PhantomTexture paylineDrawable, PhantomTexture payboxDrawable, PhantomRect pRect_OverlayOffsetInput)
			: base(paylineDrawable, payboxDrawable)
		{
			pSprites_Overlays = pSprites_OverlayInput;
			pDict_SymbolAnimations = pDict_SymbolAnimationsInput;
			pRect_OverlayOffset = pRect_OverlayOffsetInput;
			FadeDuration = 250f;
			TimesToHighlightLine = 3;
			FadeLevelOfSprite = 1f;
			ScaleOfPaylineOverlay = 1f;
			UseAdditive = false;
			FlashAllLinesTogether = false;
			FlashTogetherThreshold = 0;
			PaylineCycleInterval = FadeDuration * GetOverlayCount() * TimesToHighlightLine;
		}

		protected int GetOverlayCount()
		{
			return (pSprites_Overlays != null && pSprites_Overlays.Length > 0) ? pSprites_Overlays.Length : 1;
		}

		public override void CreatePayline(WinningLineInfo payline)
		{
			base.CreatePayline(payline);

			PhantomArrayList<HydraSymbol> pSymbols = new PhantomArrayList<HydraSymbol>();
			bool bTogether;
			if (FlashAllLinesTogether && AssignedSet != null)
			{
				bTogether = true;
				PhantomArrayList<WinningLineInfo> pLines = AssignedSet.GetCurrentWinningLines();
				for (int i = 0; i < pLines.Size(); i++)
				{
					AddWinningSymbols(pLines[i], pSymbols);
				}
			}
			else
			{
				bTogether = payline.winningSymbolCount <= FlashTogetherThreshold;
				AddWinningSymbols(payline, pSymbols);
			}

			float fNow = PhantomUtil.PhantomGetTimeMS();
			float fPassDuration = FadeDuration * GetOverlayCount();
			for (int k = 0; k < pSymbols.Size(); k++)
			{
				PhantomSprite pOverlay = CreateOverlay(pSymbols[k], k);
				if (pOverlay == null)
				{
					continue;
				}
				float fOffset = bTogether ? 0f : (k % GetOverlayCount()) * FadeDuration;
				float fFlashDuration = bTogether ? fPassDuration : FadeDuration;
				for (int iPass = 0; iPass < TimesToHighlightLine; iPass++)
				{
					float fStart = fNow + iPass * fPassDuration + fOffset;
					pOverlay.QueueFade(fStart, 0f, FadeLevelOfSprite, fFlashDuration / 2f);
					pOverlay.QueueFade(fStart + fFlashDuration / 2f, FadeLevelOfSprite, 0f, fFlashDuration / 2f);
				}
				pSpriteList_Payboxes.Add(pOverlay);
			}
		}

		private static void AddWinningSymbols(WinningLineInfo payline, PhantomArrayList<HydraSymbol> pSymbols)
		{
			PhantomArrayList<HydraSymbol> pLineSymbols = payline.GetSymbolsInPayline();
			if (pLineSymbols == null)
			{
				return;
			}
			for (int i = 0; i < payline.winningSymbolCount && i < pLineSymbols.Size(); i++)
			{
				if (!pSymbols.Contains(pLineSymbols[i]))
				{
					pSymbols.Add(pLineSymbols[i]);
				}
			}
		}

		/// <summary>
		/// The sprite that flashes over pSymbol, the k-th winning symbol: its glow animation when the
		/// game gave one for its symbol index, else a copy of the overlay of its reel.
		/// </summary>
		protected virtual PhantomSprite CreateOverlay(HydraSymbol pSymbol, int k)
		{
			PhantomSprite pOverlay;
			AnimatingTileMap pAnim;
			if (pDict_SymbolAnimations != null && pDict_SymbolAnimations.TryGetValue(pSymbol.GetIndex(), out pAnim) && pAnim != null)
			{
				pOverlay = new PhantomSprite();
				pOverlay.CreateFromAnimatingTileMap(pAnim);
				pOverlay.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
			}
			else if (pSprites_Overlays != null && pSprites_Overlays.Length > 0 && pSprites_Overlays[k % pSprites_Overlays.Length] != null)
			{
				pOverlay = pSprites_Overlays[k % pSprites_Overlays.Length].Clone();
				pOverlay.ClearActionsQueue();
			}
			else
			{
				return null;
			}
			PhantomPoint pMid = pSymbol.GetMidPosition();
			pOverlay.SetMidPosition(new PhantomPoint(pMid.x + pRect_OverlayOffset.x, pMid.y + pRect_OverlayOffset.y));
			pOverlay.SetScale(ScaleOfPaylineOverlay);
			pOverlay.SetAdditive(UseAdditive);
			pOverlay.SetFadeLevel(0f);
			return pOverlay;
		}
	}
}
