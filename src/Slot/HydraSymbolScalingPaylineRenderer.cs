using RENNOTIA.Foundation.Slot.Hydra;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The Hydra payline renderer of the Blade games: the winning symbols of the line shown are hidden
	/// and drawn again as clones that grow from their place towards the reel plate's scaling point
	/// (pPoint_ReelPlateMin) up to fMaxSymbolScale over fScaleDuration, each over a void left in the
	/// reel, with a shadow that slides in under it and an outline, both fading out as the clone
	/// grows. The game's win stack, when there is one, is told which line is shown.
	/// </summary>
	public class HydraSymbolScalingPaylineRenderer : HydraPaylineRenderer
	{
		/// <summary>
		/// The reel plate's own scale at the moment (the reels zoom in the Blade games).
		/// </summary>
		public delegate float ReelplateScaleFunc();

		protected ReelplateScaleFunc getReelplateGlobalScale;
		protected HydraWinstack pWinstack;
		protected float fMaxSymbolScale;
		protected float fScaleDuration;
		protected PhantomPoint pPoint_ReelPlateMin;
		protected PhantomPoint pPoint_MaxShadowOffset;

		protected PhantomTexture pTexture_Shadow;
		protected PhantomTexture pTexture_Outline;
		protected PhantomTexture pTexture_SymbolVoid;
		// Art of a symbol's own, by symbol index, in place of the common art.
		protected Dictionary<int, PhantomTexture> pDict_CustomShadows = new Dictionary<int, PhantomTexture>();
		protected Dictionary<int, PhantomTexture> pDict_CustomOutlines = new Dictionary<int, PhantomTexture>();
		protected Dictionary<int, PhantomTexture> pDict_CustomVoids = new Dictionary<int, PhantomTexture>();

		// The symbols of the line shown, and their clones, shadows, outlines and voids, index by index.
		protected PhantomArrayList<HydraSymbol> pSymbols_SymbolBases;
		protected PhantomArrayList<HydraSymbol> pSymbols_SymbolClones = new PhantomArrayList<HydraSymbol>();
		protected PhantomArrayList<PhantomSprite> pSprites_SymbolShadows = new PhantomArrayList<PhantomSprite>();
		protected PhantomArrayList<PhantomSprite> pSprites_SymbolOutlines = new PhantomArrayList<PhantomSprite>();
		protected PhantomArrayList<PhantomSprite> pSprites_SymbolVoids = new PhantomArrayList<PhantomSprite>();

		// Line art the games lay between two rects of the reels.
		protected PhantomArrayList<PhantomSprite> pSpriteList_Paylines = new PhantomArrayList<PhantomSprite>();
		protected PhantomArrayList<PhantomRect> pRectList_Paylines_A = new PhantomArrayList<PhantomRect>();
		protected PhantomArrayList<PhantomRect> pRectList_Paylines_B = new PhantomArrayList<PhantomRect>();

		/// <summary>
		/// Its scale is the clones' scale (times the reel plate's).
		/// </summary>
		protected PhantomSprite pSprite_WinningSymbolScale;
		protected bool bShouldBeScaling;
		protected bool bShouldAllClonedSymbolsAnimate;
		protected bool bUsesDynamicCycleRate;
		// How long a line is shown; the clones shrink back by its end. 0: they stay grown.
		protected float fPaylineCycleRate;

		public HydraSymbolScalingPaylineRenderer(ReelplateScaleFunc globalScaleFunc, HydraWinstack winstack, float fMaxScale, float fScaleDurationInput,
			PhantomPoint pMinScalePoint, PhantomTexture shadowTexture, PhantomTexture outlineTexture, PhantomTexture symbolVoidTexture, PhantomPoint maxShadowOffset)
			: base((PhantomTexture)null, (PhantomTexture)null)
		{
			getReelplateGlobalScale = globalScaleFunc;
			pWinstack = winstack;
			fMaxSymbolScale = fMaxScale;
			fScaleDuration = fScaleDurationInput;
			pPoint_ReelPlateMin = pMinScalePoint;
			pTexture_Shadow = shadowTexture;
			pTexture_Outline = outlineTexture;
			pTexture_SymbolVoid = symbolVoidTexture;
			pPoint_MaxShadowOffset = maxShadowOffset;
			pSprite_WinningSymbolScale = new PhantomSprite();
			pSprite_WinningSymbolScale.SetScale(1f);
			bShouldBeScaling = false;
			bShouldAllClonedSymbolsAnimate = false;
			bUsesDynamicCycleRate = false;
			fPaylineCycleRate = 0f;
		}

		public void SetCustomShadowTextureForSymbol(HydraSymbol pSymbol, PhantomTexture pTexture)
		{
			pDict_CustomShadows[pSymbol.GetIndex()] = pTexture;
		}

		public void SetCustomOutlineTextureForSymbol(HydraSymbol pSymbol, PhantomTexture pTexture)
		{
			pDict_CustomOutlines[pSymbol.GetIndex()] = pTexture;
		}

		public void SetCustomVoidTextureForSymbol(HydraSymbol pSymbol, PhantomTexture pTexture)
		{
			pDict_CustomVoids[pSymbol.GetIndex()] = pTexture;
		}

		/// <summary>
		/// Clones animate even when the symbol they stand for did not.
		/// </summary>
		public void SetShouldAllClonedSymbolsAnimate(bool bShouldAnimate = true)
		{
			bShouldAllClonedSymbolsAnimate = bShouldAnimate;
		}

		public void SetPaylineCycleRate(float fCycleRate)
		{
			fPaylineCycleRate = fCycleRate;
		}

		/// <summary>
		/// Each line is then shown as long as its longest symbol animation.
		/// </summary>
		public void SetUsesDynamicCycleRate(bool bUses = true)
		{
			bUsesDynamicCycleRate = bUses;
		}

		public virtual void SetPaylineTexture(PhantomTexture pTexture)
		{
			pTexture_Payline = pTexture;
		}

		protected float GetReelplateScale()
		{
			return (getReelplateGlobalScale != null) ? getReelplateGlobalScale() : 1f;
		}

		/// <summary>
		/// a at t 0 and b at t 1, t kept within 0..1.
		/// </summary>
		public static float InterpolateNumbers(float a, float b, float t)
		{
			if (t < 0f)
			{
				t = 0f;
			}
			else if (t > 1f)
			{
				t = 1f;
			}
			return a + (b - a) * t;
		}

		protected PhantomSprite CreateSymbolSprite(HydraSymbol pSymbol, Dictionary<int, PhantomTexture> pDict_Custom, PhantomTexture pTexture_Common)
		{
			PhantomTexture pTexture;
			if (!pDict_Custom.TryGetValue(pSymbol.GetIndex(), out pTexture))
			{
				pTexture = pTexture_Common;
			}
			if (pTexture == null)
			{
				return null;
			}
			PhantomSprite pSprite = new PhantomSprite(pTexture);
			pSprite.SetMidPosition(pSymbol.GetMidPosition());
			pSprite.SetScale(GetReelplateScale());
			return pSprite;
		}

		protected PhantomSprite CreateShadowSprite(HydraSymbol pSymbol)
		{
			return CreateSymbolSprite(pSymbol, pDict_CustomShadows, pTexture_Shadow);
		}

		protected PhantomSprite CreateOutlineSprite(HydraSymbol pSymbol)
		{
			return CreateSymbolSprite(pSymbol, pDict_CustomOutlines, pTexture_Outline);
		}

		protected PhantomSprite CreateVoidSprite(HydraSymbol pSymbol)
		{
			return CreateSymbolSprite(pSymbol, pDict_CustomVoids, pTexture_SymbolVoid);
		}

		/// <summary>
		/// The clones grow from scale 1 to fMaxSymbolScale over fScaleDuration, fDelay ms from now;
		/// with a cycle rate they shrink back to 1 by the end of the line's showing.
		/// </summary>
		protected void BeginWinningSymbolScaling(float fDelay)
		{
			float fStart = PhantomUtil.PhantomGetTimeMS() + fDelay;
			pSprite_WinningSymbolScale.ClearActionsQueue();
			pSprite_WinningSymbolScale.SetScale(1f);
			pSprite_WinningSymbolScale.QueueScale(fStart, 1f, fMaxSymbolScale, fScaleDuration);
			if (fPaylineCycleRate > 2f * fScaleDuration)
			{
				pSprite_WinningSymbolScale.QueueScale(fStart + fPaylineCycleRate - fScaleDuration, fMaxSymbolScale, 1f, fScaleDuration);
			}
			bShouldBeScaling = true;
		}

		/// <summary>
		/// Hides each winning symbol of the line (all of a bonus or specific symbols win) behind a
		/// clone with its shadow, outline and void, and starts the scaling; also builds what the base
		/// draws.
		/// </summary>
		public override void CreatePayline(WinningLineInfo payline)
		{
			base.CreatePayline(payline);
			if (pWinstack != null)
			{
				pWinstack.SetPaylineToDisplay(payline);
			}
			if (bUsesDynamicCycleRate)
			{
				SetPaylineCycleRate(payline.GetLongestAnimationInPayline());
			}
			pSymbols_SymbolBases = payline.GetSymbolsInPayline();
			if (pSymbols_SymbolBases == null)
			{
				return;
			}
			int nSymbolCount = payline.winningSymbolCount;
			if (payline.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS || payline.winningLineType == WinningLineTypes.BONUS)
			{
				nSymbolCount = pSymbols_SymbolBases.Size();
			}
			for (int i = 0; i < nSymbolCount && i < pSymbols_SymbolBases.Size(); i++)
			{
				HydraSymbol pSymbolBase = pSymbols_SymbolBases[i];
				HydraSymbol pSymbolClone = pSymbolBase.Clone(false);
				if ((pSymbolBase.GetAnimatingTileMap() != null && pSymbolBase.GetAnimatingTileMap().IsAnimating()) || bShouldAllClonedSymbolsAnimate)
				{
					pSymbolClone.StartAnimation(WinningLineTypes.NORMAL_PAYLINE);
				}
				pSymbols_SymbolClones.Add(pSymbolClone);
				pSymbolBase.SetVisibility(false);
				pSprites_SymbolShadows.Add(CreateShadowSprite(pSymbolBase));
				pSprites_SymbolOutlines.Add(CreateOutlineSprite(pSymbolBase));
				pSprites_SymbolVoids.Add(CreateVoidSprite(pSymbolBase));
			}
			BeginWinningSymbolScaling(0f);
		}

		/// <summary>
		/// Shows the hidden symbols again and drops the clones and their sprites.
		/// </summary>
		public override void Reset()
		{
			base.Reset();
			pSpriteList_Paylines.Clear();
			pRectList_Paylines_A.Clear();
			pRectList_Paylines_B.Clear();
			for (int i = 0; i < pSymbols_SymbolClones.Size(); i++)
			{
				if (pSymbols_SymbolClones[i] != null)
				{
					pSymbols_SymbolClones[i].StopAnimation();
				}
			}
			pSymbols_SymbolClones.Clear();
			pSprites_SymbolShadows.Clear();
			pSprites_SymbolOutlines.Clear();
			pSprites_SymbolVoids.Clear();
			if (pSymbols_SymbolBases != null)
			{
				for (int i = 0; i < pSymbols_SymbolBases.Size(); i++)
				{
					pSymbols_SymbolBases[i].SetVisibility(true);
				}
			}
			pSymbols_SymbolBases = null;
			pSprite_WinningSymbolScale.ClearActionsQueue();
			pSprite_WinningSymbolScale.SetScale(1f);
			bShouldBeScaling = false;
		}

		public override void Update()
		{
			base.Update();
			pSprite_WinningSymbolScale.Update();
			if (bShouldBeScaling && pSprite_WinningSymbolScale.ActionsComplete())
			{
				bShouldBeScaling = false;
			}
		}

		/// <summary>
		/// Draws the clones whose symbol animates (bAnimating) or those that do not, each moved from
		/// its symbol's place towards the scaling point as it grows.
		/// </summary>
		protected void RenderSymbolClones(bool bAnimating, RenderTransform renderAttributes)
		{
			for (int i = 0; i < pSymbols_SymbolClones.Size() && i < pSymbols_SymbolBases.Size(); i++)
			{
				HydraSymbol pClone = pSymbols_SymbolClones[i];
				if (pClone == null)
				{
					continue;
				}
				bool bCloneAnimating = pClone.GetAnimatingTileMap() != null && pClone.GetAnimatingTileMap().IsAnimating();
				if (bCloneAnimating != bAnimating)
				{
					continue;
				}
				pClone.SetMidPosition(PhantomUtil.InterpolatePointsGlobally(pSymbols_SymbolBases[i].GetMidPosition(), pPoint_ReelPlateMin, pSprite_WinningSymbolScale.GetScale()));
				pClone.Draw(renderAttributes);
			}
		}

		/// <summary>
		/// Voids, then shadows, then outlines, then the clones (the animating ones on top); the
		/// shadows and outlines fade out as the clones reach their full size.
		/// </summary>
		public override void Draw()
		{
			base.Draw();
			if (pSymbols_SymbolBases == null)
			{
				return;
			}
			float fScale = pSprite_WinningSymbolScale.GetScale();
			float fUnscaled = (fMaxSymbolScale != 1f) ? InterpolateNumbers(1f, 0f, (fScale - 1f) / (fMaxSymbolScale - 1f)) : 1f;
			RenderTransform renderAttributes = new RenderTransform(0f, new PhantomColor(1f, 1f, 1f, 1f), GetReelplateScale() * fScale);
			int nClones = pSymbols_SymbolClones.Size();

			for (int i = 0; i < nClones && i < pSprites_SymbolVoids.Size(); i++)
			{
				if (pSprites_SymbolVoids[i] != null)
				{
					pSprites_SymbolVoids[i].SetScale(GetReelplateScale());
					pSprites_SymbolVoids[i].SetMidPosition(pSymbols_SymbolBases[i].GetMidPosition());
					pSprites_SymbolVoids[i].Draw();
				}
			}
			for (int i = 0; i < nClones && i < pSprites_SymbolShadows.Size(); i++)
			{
				if (pSprites_SymbolShadows[i] != null)
				{
					PhantomPoint pMid = pSymbols_SymbolBases[i].GetMidPosition();
					PhantomPoint pOffset = new PhantomPoint(pMid.x + pPoint_MaxShadowOffset.x, pMid.y + pPoint_MaxShadowOffset.y);
					pSprites_SymbolShadows[i].SetFadeLevel(fUnscaled * 0.5f);
					pSprites_SymbolShadows[i].SetMidPosition(PhantomUtil.InterpolatePointsGlobally(pOffset, pMid, fUnscaled));
					pSprites_SymbolShadows[i].SetScale(renderAttributes.globalScale);
					pSprites_SymbolShadows[i].Draw();
				}
			}
			for (int i = 0; i < nClones && i < pSprites_SymbolOutlines.Size(); i++)
			{
				if (pSprites_SymbolOutlines[i] != null)
				{
					pSprites_SymbolOutlines[i].SetFadeLevel(fUnscaled);
					pSprites_SymbolOutlines[i].SetMidPosition(PhantomUtil.InterpolatePointsGlobally(pSymbols_SymbolBases[i].GetMidPosition(), pPoint_ReelPlateMin, fScale));
					pSprites_SymbolOutlines[i].SetScale(renderAttributes.globalScale);
					pSprites_SymbolOutlines[i].Draw();
				}
			}
			RenderSymbolClones(false, renderAttributes);
			RenderSymbolClones(true, renderAttributes);
		}
	}
}
