/*
 * Draws the winning symbols of one payline as clones that grow over the reel plate, with animated
 * overlays for the wild and for the Lady Godiva symbol that spans three cells. CreatePayline
 * passes the payline to the winstack and hides the original symbols. It then fills parallel lists
 * of clones, shadows, outlines, voids and overlay sprites with one entry per winning symbol,
 * adding null where a symbol gets no sprite, so index i refers to the same symbol in every list.
 * Draw layers these lists from back to front. It pulls each position toward pPoint_ReelPlateMin by
 * the current winning scale and clips drawing to a reel plate rect scaled the same way. Reset
 * stops the animations, empties the lists and shows the hidden symbols again. AssignReelSet must
 * be called before Draw or FindCorrectAnimationMidpoint, because both read reelset.
 */
using RENNOTIA.Foundation.Slot.Hydra.Blade.LadyGodiva;

using RENNOTIA.Foundation.Slot.Hydra;


using RENNOTIA.Foundation;


namespace RENNOTIA.Foundation.Slot.Hydra.Blade.LadyGodiva
{
	public class LadyGodivaSymbolScalingPaylineRenderer : HydraSymbolScalingPaylineRenderer
	{
		/// <summary>
		/// Tile maps that supply the frames for each new overlay sprite: one for the three-cell
		/// Lady Godiva piece and one for the wild.
		/// </summary>
		protected AnimatingTileMap ladySymbol3AnimTileMap;
		protected AnimatingTileMap wildAnimTileMap;

		protected LadyGodivaReelSet reelset;

		/// <summary>
		/// One entry per winning symbol, in the same order as pSymbols_SymbolClones, with null
		/// where a symbol has no overlay. Draw reads this list using indices bounded by the clone
		/// list's size, so CreatePayline adds to both lists on every pass.
		/// </summary>
		protected PhantomArrayList<PhantomSprite> pSprites_WildAndLadyAnimSprites = new PhantomArrayList<PhantomSprite>();

		public LadyGodivaSymbolScalingPaylineRenderer(HydraSymbolScalingPaylineRenderer.ReelplateScaleFunc globalScaleFunc, HydraWinstack winstack, float fMaxScale, float fScaleDuration, PhantomPoint pMinScalePoint, PhantomTexture shadowTexture, PhantomTexture outlineTexture, PhantomTexture symbolVoidTexture, PhantomPoint maxShadowOffset, AnimatingTileMap ladySymbol3AnimTileMapInput, AnimatingTileMap wildAnimTileMapInput) : base(globalScaleFunc, winstack, fMaxScale, fScaleDuration, pMinScalePoint, shadowTexture, outlineTexture, symbolVoidTexture, maxShadowOffset)
		{
			ladySymbol3AnimTileMap = ladySymbol3AnimTileMapInput;
			wildAnimTileMap = wildAnimTileMapInput;
		}

		/// <summary>
		/// The stored reel set supplies the clip rect in Draw and the row positions in
		/// FindCorrectAnimationMidpoint.
		/// </summary>
		public void AssignReelSet(LadyGodivaReelSet reelSetInput)
		{
			reelset = reelSetInput;
		}

		/// <summary>
		/// Runs the base update first, then advances each overlay sprite. Null placeholders in the
		/// list are skipped.
		/// </summary>
		public override void Update()
		{
			base.Update();
			for (int i = 0; i < pSprites_WildAndLadyAnimSprites.Size(); i++)
			{
				if(pSprites_WildAndLadyAnimSprites[i] != null)
				{
					pSprites_WildAndLadyAnimSprites[i].Update();
				}
			}
		}

		public override void Draw()
		{
			// The ratio (scale - 1) / (fMaxSymbolScale - 1) is 0 at normal size and 1 at full
			// size. For example, with fMaxSymbolScale 1.5 and a current scale of 1.25, the ratio
			// is 0.25 / 0.5 = 0.5. This factor fades the shadows and outlines as the clones grow.
			float fFadeBetween_ShadowAndSymbol = InterpolateNumbers(1.0f, 0.0f, (pSprite_WinningSymbolScale.GetScale() - 1.0f) / (fMaxSymbolScale - 1.0f));
			// Starts from the reel set's clip rect. Only the top-left and top-right corners are
			// pulled toward pPoint_ReelPlateMin by the winning scale. Width comes from the
			// distance between those two corners. Height comes from the scaled top edge down to
			// the unscaled bottom-left corner.
			PhantomRect reelPlateRect = reelset.GetClipRect().Clone();
			PhantomPoint pClippingCornerTL = new PhantomPoint();
			PhantomPoint pClippingCornerTR = new PhantomPoint();
			PhantomPoint pClippingCornerBL = new PhantomPoint();
			pClippingCornerTL = reelPlateRect.Corners()[0]; // topleft
			pClippingCornerTR = reelPlateRect.Corners()[1]; // topright
			pClippingCornerBL = reelPlateRect.Corners()[2]; // bottomleft
			pClippingCornerTL = PhantomUtil.InterpolatePointsGlobally(
				pClippingCornerTL,
				this.pPoint_ReelPlateMin,
				pSprite_WinningSymbolScale.GetScale());
			pClippingCornerTR = PhantomUtil.InterpolatePointsGlobally(
				pClippingCornerTR,
				this.pPoint_ReelPlateMin,
				pSprite_WinningSymbolScale.GetScale());
			reelPlateRect.x = pClippingCornerTL.x;
			reelPlateRect.y = pClippingCornerTL.y;
			reelPlateRect.w = pClippingCornerTR.x - pClippingCornerTL.x;
			reelPlateRect.h = pClippingCornerBL.y - pClippingCornerTL.y;
			// No rotation, opaque white, and a scale equal to the reel plate's global scale times
			// the current winning scale. Clones draw with this transform, and shadows, outlines
			// and overlays reuse its globalScale.
			RenderTransform transform = new RenderTransform(
				0.0f,
				new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f),
				this.getReelplateGlobalScale() * pSprite_WinningSymbolScale.GetScale());
			PhantomPoint pSymbolMidpoint;

			// Draw voids
			for (int i = 0; i < pSymbols_SymbolClones.Size(); i++)
			{
				// Voids stay at the original symbol positions and use only the reel plate scale,
				// not the winning scale. Each sprite sets and unsets the clip rect around its own
				// Draw call.
				if (pSprites_SymbolVoids[i] != null)
				{
					pSymbolMidpoint = pSymbols_SymbolBases[i].GetMidPosition();

					pSprites_SymbolVoids[i].SetScale(this.getReelplateGlobalScale());
					pSprites_SymbolVoids[i].SetMidPosition(pSymbolMidpoint);
					DrawUtils.SetClipRect(reelPlateRect);
					pSprites_SymbolVoids[i].Draw();
					DrawUtils.UnSetClipRect();
				}
			}

			// Draw shadows
			for (int i = 0; i < pSymbols_SymbolClones.Size(); i++)
			{
				if (pSprites_SymbolShadows[i] != null)
				{
					// The shadow's midpoint is the base midpoint plus pPoint_MaxShadowOffset,
					// blended back toward the base midpoint by the fade factor.
					pSymbolMidpoint = pSymbols_SymbolBases[i].GetMidPosition();
					pSymbolMidpoint.x += pPoint_MaxShadowOffset.x;
					pSymbolMidpoint.y += pPoint_MaxShadowOffset.y;
					pSymbolMidpoint = PhantomUtil.InterpolatePointsGlobally(
						pSymbolMidpoint,
						pSymbols_SymbolBases[i].GetMidPosition(),
						fFadeBetween_ShadowAndSymbol);

					// Shadow opacity is half the fade factor, so shadows are at most half opaque.
					pSprites_SymbolShadows[i].SetFadeLevel(fFadeBetween_ShadowAndSymbol * 0.5f);
					pSprites_SymbolShadows[i].SetMidPosition(pSymbolMidpoint);
					pSprites_SymbolShadows[i].SetScale(transform.globalScale);
					DrawUtils.SetClipRect(reelPlateRect);
					pSprites_SymbolShadows[i].Draw();
					DrawUtils.UnSetClipRect();
				}
			}

			// Draw outlines
			for (int i = 0; i < pSymbols_SymbolClones.Size(); i++)
			{
				if (pSprites_SymbolOutlines[i] != null)
				{
					pSymbolMidpoint = pSymbols_SymbolBases[i].GetMidPosition();
					// Outlines, clones and overlays are all moved by the same interpolation toward
					// pPoint_ReelPlateMin with the winning scale, so they stay aligned as they
					// grow.
					pSymbolMidpoint = PhantomUtil.InterpolatePointsGlobally(pSymbolMidpoint, this.pPoint_ReelPlateMin, pSprite_WinningSymbolScale.GetScale());
					pSprites_SymbolOutlines[i].SetFadeLevel(fFadeBetween_ShadowAndSymbol);
					pSprites_SymbolOutlines[i].SetMidPosition(pSymbolMidpoint);
					pSprites_SymbolOutlines[i].SetScale(transform.globalScale);
					DrawUtils.SetClipRect(reelPlateRect);
					pSprites_SymbolOutlines[i].Draw();
					DrawUtils.UnSetClipRect();
				}
			}

			// Draw symbols
			for (int i = 0; i < pSymbols_SymbolClones.Size(); i++)
			{
				// Clone entries for the three-cell Lady Godiva cells are null, so those cells show
				// only their overlay, if they have one.
				if (pSymbols_SymbolClones[i] != null)
				{
					pSymbolMidpoint = pSymbols_SymbolBases[i].GetMidPosition();
					pSymbolMidpoint = PhantomUtil.InterpolatePointsGlobally(pSymbolMidpoint, this.pPoint_ReelPlateMin, pSprite_WinningSymbolScale.GetScale());
					pSymbols_SymbolClones[i].SetMidPosition(pSymbolMidpoint);
					pSymbols_SymbolClones[i].Draw(transform);
				}
			}

			for (int i = 0; i < pSymbols_SymbolClones.Size(); i++)
			{
				// The overlay's position is worked out again every frame through
				// FindCorrectAnimationMidpoint. This replaces the position set in CreatePayline,
				// and for the three-cell piece it places the overlay on the middle cell.
				if(pSprites_WildAndLadyAnimSprites[i] != null) 
				{
					pSprites_WildAndLadyAnimSprites[i].SetScale(transform.globalScale);
					PhantomPoint animationMidpoint = FindCorrectAnimationMidpoint(pSymbols_SymbolBases[i]);
					pSymbolMidpoint = PhantomUtil.InterpolatePointsGlobally(animationMidpoint, this.pPoint_ReelPlateMin, pSprite_WinningSymbolScale.GetScale());
					pSprites_WildAndLadyAnimSprites[i].SetMidPosition(pSymbolMidpoint);
					DrawUtils.SetClipRect(reelPlateRect);
					pSprites_WildAndLadyAnimSprites[i].Draw();
					DrawUtils.UnSetClipRect();
				}
			}
		}
		
		/// <summary>
		/// Empties the payline, paybox, highlighter, quad, outline, shadow and void lists. It stops
		/// each clone's animation before dropping the clones. It makes visible again every base
		/// symbol that CreatePayline hid. Finally it queues a stop at the current time on each
		/// overlay and then drops them.
		/// </summary>
		public override void Reset()
		{
			pSpriteList_Paylines.Clear();
			pRectList_Paylines_A.Clear();
			pRectList_Paylines_B.Clear();
			pSpriteList_PayboxesUnder.Clear();
			pSpriteList_Payboxes.Clear();
			pSpriteList_HighlighterCorners.Clear();
			pSpriteList_HighlighterLines.Clear();
			pListQuads.Clear();
			pSprites_SymbolOutlines.Clear();
			pSprites_SymbolShadows.Clear();
			pSprites_SymbolVoids.Clear();

			for(int i = 0; i < pSymbols_SymbolClones.Size(); i++)
			{
				if(pSymbols_SymbolClones[i] != null)
				{
					pSymbols_SymbolClones[i].StopAnimation();
				}
			}
			pSymbols_SymbolClones.Clear();

			if (pSymbols_SymbolBases != null)
			{
				for (int i = 0; i < pSymbols_SymbolBases.Size(); i++)
				{
					pSymbols_SymbolBases[i].SetVisibility(true); // Re-show the symbols that we hid while winstepping (will get re-hidden next time winstepping)
				}
			}

			float currentTimeMS = PhantomUtil.PhantomGetTimeMS();
			for (int i = 0; i < pSprites_WildAndLadyAnimSprites.Size(); i++)
			{
				if(pSprites_WildAndLadyAnimSprites[i] != null)
				{
					pSprites_WildAndLadyAnimSprites[i].QueueStopAnimation(currentTimeMS);
				}
			}
			pSprites_WildAndLadyAnimSprites.Clear();
		}

		// This is the method that creates clone symbols for the payline to be scaled up and displayed while rendering this class in Draw()
		public override void CreatePayline(WinningLineInfo payline)
		{
			int i;
			HydraSymbol symbolBase;
			HydraSymbol previousSymbol = null;

			// If we have a winstack, set the payline to display in the winstack first
			if (pWinstack != null)
			{
				(pWinstack as LadyGodivaWinstack).SetPaylineToDisplay(payline);
			}

			// Copy symbols of interest
			pSymbols_SymbolBases = payline.GetSymbolsInPayline();

			// With no symbols in the payline, the method returns before hiding anything or adding
			// to any list. The winstack has already been given the payline at this point.
			if (pSymbols_SymbolBases == null)
			{
				return;
			}

			for (i = 0; i < pSymbols_SymbolBases.Size(); i++)
			{
				// Only the first winningSymbolCount symbols are cloned and hidden. Any later
				// symbols in the payline stay visible and get no list entries.
				if (i < payline.winningSymbolCount)
				{
					symbolBase = pSymbols_SymbolBases[i];
					// previousSymbol starts as the first winning symbol. Only the three Lady
					// Godiva branches update it, and they store a clone of the base symbol, which
					// is compared later by index and x position.
					if (previousSymbol == null)
					{
						previousSymbol = symbolBase;
					}
					HydraSymbol clonedHydraSymbol = symbolBase.Clone(false);
					PhantomSprite clonedSymbolSprite;
					int symbolIndex = symbolBase.GetIndex();

					// An overlay or clone animation starts only when the base symbol is already
					// animating or bShouldAllClonedSymbolsAnimate is set. Otherwise a null
					// placeholder keeps the overlay list aligned with the other lists.
					if(symbolBase.GetAnimatingTileMap().IsAnimating() || bShouldAllClonedSymbolsAnimate)
					{
						float currentTime = PhantomUtil.PhantomGetTimeMS();

						// The wild gets an overlay at its own position. Its clone is still added
						// further down, so both the clone and the overlay are drawn.
						if(symbolIndex == LadyGodivaSlotGameEnums.SYMBOL_WILD)
						{
							PhantomSprite animatingWildSprite;
							animatingWildSprite = new PhantomSprite();
							animatingWildSprite.CreateFromAnimatingTileMap(wildAnimTileMap);
							animatingWildSprite.SetMidPosition(symbolBase.GetMidPosition());
							animatingWildSprite.QueueStartAnimation(currentTime);
							pSprites_WildAndLadyAnimSprites.Add(animatingWildSprite);
						}
						else if(symbolIndex == LadyGodivaSlotGameEnums.SYMBOL_LADY_GODIVA3A) 
						{
							PhantomSprite animatingLadyGodivaSprite;
							animatingLadyGodivaSprite = new PhantomSprite();
							animatingLadyGodivaSprite.CreateFromAnimatingTileMap(ladySymbol3AnimTileMap);

							PhantomPoint animationMidpoint = FindCorrectAnimationMidpoint(symbolBase);

							animatingLadyGodivaSprite.SetMidPosition(animationMidpoint);
							animatingLadyGodivaSprite.QueueStartAnimation(currentTime);
							pSprites_WildAndLadyAnimSprites.Add(animatingLadyGodivaSprite);
							previousSymbol = symbolBase.Clone(false);
						}
						else if(symbolIndex == LadyGodivaSlotGameEnums.SYMBOL_LADY_GODIVA3B) 
						{
							// The middle cell gets its own overlay only when the previous Lady
							// Godiva cell was not a top cell in the same column. For example, a
							// column stacked 3A, 3B, 3C gets one overlay from 3A and null entries
							// for 3B and 3C.
							if(previousSymbol.GetIndex() != LadyGodivaSlotGameEnums.SYMBOL_LADY_GODIVA3A
							|| previousSymbol.GetMidPosition().x != clonedHydraSymbol.GetMidPosition().x)
							{
								PhantomSprite animatingLadyGodivaSprite;
								animatingLadyGodivaSprite = new PhantomSprite();
								animatingLadyGodivaSprite.CreateFromAnimatingTileMap(ladySymbol3AnimTileMap);
								animatingLadyGodivaSprite.SetMidPosition(symbolBase.GetMidPosition());
								animatingLadyGodivaSprite.QueueStartAnimation(currentTime);
								pSprites_WildAndLadyAnimSprites.Add(animatingLadyGodivaSprite);
							}
							else 
							{
								pSprites_WildAndLadyAnimSprites.Add(null);
							}
							previousSymbol = symbolBase.Clone(false);
						}
						else if(symbolIndex == LadyGodivaSlotGameEnums.SYMBOL_LADY_GODIVA3C)
						{
							// The bottom cell gets its own overlay only when the previous Lady
							// Godiva cell was not a middle cell in the same column. If it gets
							// one, the overlay is placed one row up.
							if(	previousSymbol.GetIndex() != LadyGodivaSlotGameEnums.SYMBOL_LADY_GODIVA3B
							|| previousSymbol.GetMidPosition().x != clonedHydraSymbol.GetMidPosition().x)
							{
								PhantomSprite animatingLadyGodivaSprite;
								animatingLadyGodivaSprite = new PhantomSprite();
								animatingLadyGodivaSprite.CreateFromAnimatingTileMap(ladySymbol3AnimTileMap);

								PhantomPoint animationMidpoint = FindCorrectAnimationMidpoint(symbolBase);

								animatingLadyGodivaSprite.SetMidPosition(animationMidpoint);
								animatingLadyGodivaSprite.QueueStartAnimation(currentTime);
								pSprites_WildAndLadyAnimSprites.Add(animatingLadyGodivaSprite);
							}
							else 
							{
								pSprites_WildAndLadyAnimSprites.Add(null);
							}
							previousSymbol = symbolBase.Clone(false);
						}
						else
						{
							// Any other animating symbol plays its normal payline animation on the
							// clone and gets no overlay.
							clonedHydraSymbol.StartAnimation(WinningLineTypes.NORMAL_PAYLINE);
							pSprites_WildAndLadyAnimSprites.Add(null);
						}
					}
					else
					{
						pSprites_WildAndLadyAnimSprites.Add(null);
					}

					// The three Lady Godiva cells get a null clone. If such a cell is not
					// animating, it also has no overlay, so only its void, shadow and outline are
					// drawn.
					if(symbolIndex != LadyGodivaSlotGameEnums.SYMBOL_LADY_GODIVA3A 
					&& symbolIndex != LadyGodivaSlotGameEnums.SYMBOL_LADY_GODIVA3B 
					&& symbolIndex != LadyGodivaSlotGameEnums.SYMBOL_LADY_GODIVA3C) 
					{
						pSymbols_SymbolClones.Add(clonedHydraSymbol);
					}
					else
					{
						pSymbols_SymbolClones.Add(null);
					}

					symbolBase.SetVisibility(false); // Hide this symbol to create the illusion that the symbol is not there
					clonedSymbolSprite = CreateShadowSprite(symbolBase);
					pSprites_SymbolShadows.Add(clonedSymbolSprite);
					clonedSymbolSprite = CreateOutlineSprite(symbolBase);
					pSprites_SymbolOutlines.Add(clonedSymbolSprite);
					clonedSymbolSprite = CreateVoidSprite(symbolBase);
					// A null placeholder keeps the void list aligned by index with the clone list.
					if (clonedSymbolSprite != null)
					{
						pSprites_SymbolVoids.Add(clonedSymbolSprite);
					}
					else
					{
						pSprites_SymbolVoids.Add(null);
					}
				}
			}

			// Now that all the clones are created, call BeginWinningSymbolScaling() to begin scaling them up
			BeginWinningSymbolScaling(0.00f); // Tell this class to begin blowing up the clones
		}

		/// <summary>
		/// Wild symbols return their own midpoint. For the three Lady Godiva cells, the method
		/// scans each reel's rows, GetNumberOfVisibleRowsForReel plus two of them, to find the row
		/// whose midpoint is within half a symbol height of the symbol. It then returns the
		/// midpoint of the middle cell: row j+1 for 3A, row j for 3B and row j-1 for 3C. For
		/// example, a 3A found at row 1 returns the midpoint of row 2. If nothing matches, or the
		/// symbol is some other index, a new default PhantomPoint is returned.
		/// </summary>
		protected PhantomPoint FindCorrectAnimationMidpoint(HydraSymbol symbol)
		{
			PhantomPoint checkPoint = symbol.GetMidPosition();
			PhantomPoint animationMidpoint = new PhantomPoint();
			PhantomPoint reelsetPoint = new PhantomPoint();

			if(symbol.GetIndex() == LadyGodivaSlotGameEnums.SYMBOL_WILD)
			{
				return symbol.GetMidPosition();
			}

			for(int i=0; i<reelset.GetNumberOfReels(); i++)
			{
				for(int j=0; j<reelset.GetNumberOfVisibleRowsForReel(i)+2; j++)
				{
					reelsetPoint = reelset.GetSymbolMidPosition(i, j);
					// A reel is abandoned as soon as one of its rows has a different x from the
					// symbol, so only the symbol's own column is searched row by row.
					if(checkPoint.x != reelsetPoint.x) // Will skip running inner loop if X does not match to keep the Y value correct from loop
					{
						break;
					}
					float symbolHeight = symbol.GetSymbolHeight()/2f;
					if(checkPoint.y < reelsetPoint.y + symbolHeight && checkPoint.y > reelsetPoint.y - symbolHeight)
					{
						if(symbol.GetIndex() == LadyGodivaSlotGameEnums.SYMBOL_LADY_GODIVA3A)
						{
							animationMidpoint = reelset.GetSymbolMidPosition(i, j + 1);
							return animationMidpoint;
						}
						else if(symbol.GetIndex() == LadyGodivaSlotGameEnums.SYMBOL_LADY_GODIVA3B)
						{
							animationMidpoint = reelset.GetSymbolMidPosition(i, j);
							return animationMidpoint;
						}
						else if(symbol.GetIndex() == LadyGodivaSlotGameEnums.SYMBOL_LADY_GODIVA3C)
						{
							animationMidpoint = reelset.GetSymbolMidPosition(i, j - 1);
							return animationMidpoint;
						}
					}
				}
			}
			return animationMidpoint;
		}
	}
}
