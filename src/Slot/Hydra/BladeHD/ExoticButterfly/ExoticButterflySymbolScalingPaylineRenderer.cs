using System;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.ExoticTreasures;
using UnityEngine;
namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.ExoticButterfly
{
	/// <summary>
	/// All symbols scale when scaling animation is run.
	/// </summary>
	public class ExoticButterflySymbolScalingPaylineRenderer : HydraSymbolScalingPaylineRenderer
	{
		#region CONSTRUCTOR
		/// <summary>
		/// Basic Constructor.
		/// </summary>
		/// <param name="globalScaleFunc">The delegate that is used to
		/// decide the symbols scaling amount.</param>
		/// 
		/// <param name="winstack">The winstack where paylines are to
		/// be shown.</param>
		/// 
		/// <param name="fMaxScale">The maximum amount that a symbol
		/// is to be scaled up by.</param>
		/// 
		/// <param name="fScaleDuration">How long the scaling animations
		/// are to function for..</param>
		/// 
		/// <param name="pMinScalePoint">The symbols do not scale to their
		/// maximum values until this percentage of the scaling animation
		/// has been completed.  This makes scaling animations appear to
		/// function more smoothly.</param>
		/// 
		/// <param name="shadowTexture">The texture that is to be used
		/// to draw symbols drop shadows, if any.</param>
		/// 
		/// <param name="outlineTexture">The texture that is to be used
		/// to draw symbols outlines, if any.</param>
		/// 
		/// <param name="symbolVoidTexture">The texture that is to be
		/// used to draw symbols voids, if any.</param>
		/// 
		/// <param name="maxShadowOffset">The furthest distance that
		/// any symbols drop shadows are allowed to be from their associated
		/// symbols.  This can be zero to force no shadows to be seen.</param>
		public ExoticButterflySymbolScalingPaylineRenderer(HydraSymbolScalingPaylineRenderer.ReelplateScaleFunc globalScaleFunc,
				HydraWinstack winstack, float fMaxScale, float fScaleDuration, PhantomPoint pMinScalePoint,
				PhantomTexture shadowTexture, PhantomTexture outlineTexture, PhantomTexture symbolVoidTexture,
				PhantomPoint maxShadowOffset)
			: base(globalScaleFunc, winstack, fMaxScale, fScaleDuration, pMinScalePoint,
					shadowTexture, outlineTexture, symbolVoidTexture, maxShadowOffset)
		{
		}
		#endregion



		#region DRAW FUNCS
		/// <summary>
		/// Draws this renderer, accounting for the player's configured
		/// options when determining what to render and not to render
		/// and accounting for all winstack and combination information.
		/// </summary>
		public override void Draw()
		{
			// Runs from 1 at unscaled to 0 at the maximum scale. With a max of 1.5 and a current
			// scale of 1.25 it comes to 0.5. A max scale of exactly 1 would divide by zero.
			float currentScalarPercentage = InterpolateNumbers(1.0f, 0.0f, (this.pSprite_WinningSymbolScale.GetScale() - 1.0f) / (this.fMaxSymbolScale - 1.0f));

			//Although we always have separate values per reel, all
			//	of the clones will be a uniform size.  This is because
			//	we want all of the winning symbols to scale at the
			//	same rate.
			RenderTransform renderAttributes = new RenderTransform(0.0f, new PhantomColor(1.0f, 1.0f,
					1.0f, 1.0f), getReelplateGlobalScale() * pSprite_WinningSymbolScale.GetScale());
			// Every loop below reuses one position and one counter; each loop resets the counter
			// to zero before it starts.
			PhantomPoint position;
			int i = 0;

			//Draw the symbols voids first, since they have do not have a background and regular symbols do.
			for (; i < pSymbols_SymbolClones.Size(); ++i)
			{
				//Our sprite might not even exist, and we never draw
				//	voids for wilds or for any gambler bonus symbols.
				if (pSprites_SymbolVoids[i] != null && !IsThisSymbolWild(pSymbols_SymbolClones.At(i)) && !IsThisSymbolBonus(pSymbols_SymbolClones.At(i)))
				{
					//Position always starts at the original symbol's position.
					position = pSymbols_SymbolBases[i].GetMidPosition();

					//Set the scale of the void sprite.
					//	We want it to scale as much as the reelplate does.
					pSprites_SymbolVoids[i].SetScale(getReelplateGlobalScale());

					//Then set the position of the symbol void and draw it.
					pSprites_SymbolVoids[i].SetMidPosition(position);
					// Voids get only the reelplate scale, not the winning-symbol scale, so they
					// stay the size of the cell they sit in while the clone grows over them.
					pSprites_SymbolVoids[i].Draw();
				}
			}

			//Draw the shadows second, on top of the reelplate.
			i = 0;
			// Drawn after the voids and before the outlines and clones, so each shadow sits above
			// its void and below the scaled symbol.
			for (; i < pSymbols_SymbolClones.Size(); ++i)
			{
				//Our sprite might not even exist, and we never draw
				//	shadows for wilds or for any gambler bonus symbols.
				if (pSprites_SymbolShadows[i] != null && !IsThisSymbolWild(pSymbols_SymbolClones.At(i)) && !IsThisSymbolBonus(pSymbols_SymbolClones.At(i)))
				{
					//Position starts at the original symbol's position.
					position = pSymbols_SymbolBases[i].GetMidPosition();

					//But then we offset it by the offset to the bottom and
					//	right hand corner of the original symbol's position.
					position.x += this.pPoint_MaxShadowOffset.x;
					// This is the fully offset position; the interpolation below pulls it back
					// toward the base symbol as the scaling goes on.
					position.y += this.pPoint_MaxShadowOffset.y;

					//Move the shadow between its offset and the original position as the scaling progresses.
					position = PhantomUtil.InterpolatePointsGlobally(position,
							pSymbols_SymbolBases[i].GetMidPosition(), currentScalarPercentage);

					//Set the sprite's color, size, and position and draw it.
					pSprites_SymbolShadows[i].SetFadeLevel(currentScalarPercentage * 0.50f);
					// The shadow's alpha runs from 0.5 at unscaled to 0 at the maximum scale, so
					// it fades out while it slides back under the symbol.
					pSprites_SymbolShadows[i].SetMidPosition(position);
					// Shadows share the clones' scale so their outline matches the grown symbol.
					pSprites_SymbolShadows[i].SetScale(renderAttributes.globalScale);
					pSprites_SymbolShadows[i].Draw();
				}
			}


			//Draw the symbol outlines, if any.
			i = 0;
			// Every list here is indexed by the clone's position in the payline, so a null entry
			// only skips that one symbol.
			for (; i < pSymbols_SymbolClones.Size(); ++i)
			{
				//Our sprite might not even exist, and we never draw
				//	outlines for wilds or for any gambler bonus symbols.
				if (pSprites_SymbolOutlines[i] != null && !IsThisSymbolWild(pSymbols_SymbolClones.At(i)) && !IsThisSymbolBonus(pSymbols_SymbolClones.At(i)))
				{
					//We want the outline to appear to grow behind the symbol, so
					//	we draw from the original position to the reelplate minimum.
					position = PhantomUtil.InterpolatePointsGlobally(pSymbols_SymbolBases[i].GetMidPosition(),
							pPoint_ReelPlateMin, pSprite_WinningSymbolScale.GetScale());

					//Set the sprite's faded level, position, and scale, and draw it.
					pSprites_SymbolOutlines[i].SetFadeLevel(currentScalarPercentage);
					// The outline's alpha equals currentScalarPercentage, so it is fully opaque at
					// the start and fully faded at the maximum scale.
					pSprites_SymbolOutlines[i].SetMidPosition(position);
					pSprites_SymbolOutlines[i].SetScale(renderAttributes.globalScale);
					pSprites_SymbolOutlines[i].Draw();
				}
			}



			//We do this last because it is what gets drawn on top.
			//	The winning symbol cells always scale at the same
			//	rate.  Then, we render the symbol clones.
			RenderSymbolClones(false, renderAttributes);
			// The clones are rendered in two passes, first with false and then with true, so
			// whatever the true pass draws lands on top of the false pass.
			RenderSymbolClones(true, renderAttributes);
		}



		/// <summary>
		/// Only symbols before winningSymbolCount are cloned and hidden. Symbols past that count in
		/// the payline stay as they are.
		/// </summary>
		public override void CreatePayline(WinningLineInfo payline)
		{
			// The winstack is optional; when it is null the reel symbols still scale.
			if (this.pWinstack != null)
			{
				// This is set before the null check below, so the winstack shows the payline even
				// when its symbols could not be read.
				this.pWinstack.SetPaylineToDisplay(payline);
			}

			//Grab all of the symbols that are to be scaled.
			pSymbols_SymbolBases = payline.GetSymbolsInPayline();

			//This sometimes happens because the symbols might not be properly placed.
			if (pSymbols_SymbolBases == null)
			{
				// On this path nothing is cloned or hidden and scaling never starts.
				return;
			}

			//And then, clone each symbol, hiding the original symbol.
			//	We are now free to scale the clone to our heart's content.
			//	We will always have a section on all of the winstack's reels for cloning.
			//	And our number of symbols might not always match the number of reels.
			for (int i = 0; i < this.pSymbols_SymbolBases.Size(); ++i)
			{
				//Make sure that we keep track of all of the paying symbols and winning symbols.
				if (i < payline.winningSymbolCount)
				{
					// Clone, shadow, outline and void are added once per winning symbol, so these
					// lists share indices with the clones.
					HydraSymbol currentOriginalSymbol = this.pSymbols_SymbolBases[i];
					// The clone carries the visuals from here on, and the original is hidden
					// below, so the clone must exist before the original goes out of view.
					HydraSymbol currentSymbolClone = currentOriginalSymbol.Clone(false);

					//Wild symbols should be identical.
					if (this.IsThisSymbolWild(currentOriginalSymbol))
					{
						// Copying the animation state keeps a wild clone in the same frame as the
						// reel it replaces, instead of restarting its animation.
						currentOriginalSymbol.CopyAnimationStateInto(currentSymbolClone);
					}

					//Otherwise, if the original symbol is animating, we need to animate the clone to match.
					else if (pSymbols_SymbolBases[i].GetAnimatingTileMap().IsAnimating() || this.bShouldAllClonedSymbolsAnimate)
					{
						// Non-wild clones are restarted as normal payline wins, even when the
						// original was animating another win type.
						currentSymbolClone.StartAnimation(WinningLineTypes.NORMAL_PAYLINE);
					}

					//Add whatever we have at the end of the process.
					this.pSymbols_SymbolClones.Add(currentSymbolClone);

					//Then, hide the original and create other symbols decorations.
					currentOriginalSymbol.SetVisibility(false);


					//Create stuff out of symbol shadow, outline, void images, if any.
					PhantomSprite currentSpriteToAdd = CreateShadowSprite(currentOriginalSymbol);
					// A null shadow is still added so the indices keep matching the clones; Draw
					// skips null entries.
					this.pSprites_SymbolShadows.Add(currentSpriteToAdd);

					// The same sprite variable is reused for each decoration in turn.
					currentSpriteToAdd = CreateOutlineSprite(currentOriginalSymbol);
					this.pSprites_SymbolOutlines.Add(currentSpriteToAdd);

					// A null void is still added so void i always belongs to clone i.
					currentSpriteToAdd = CreateVoidSprite(currentOriginalSymbol);
					this.pSprites_SymbolVoids.Add(currentSpriteToAdd);
				}
			}

			//And now, prepare the symbols for scaling.
			BeginWinningSymbolScaling(0.0f);
		}
		#endregion



		/// <summary>
		/// Check if a symbol is wild.
		/// 
		///		I have no access to PhantomSymbol.IS_THIS_SYMBOL_PART_OF_WILD_PACKET
		///		here, so I cannot do a proper check.  Further, because Symbol0 is a
		///		wild symbol, I cannot use that check.  Therefore, I must use a more
		///		fragile implementation that is dependant on the actual symbol indices
		///		for this particular slot.
		///		
		///		In this slot, wild symbols occupy the following 4 indices:
		///			(Index == 0) -> Standard Wild Symbol
		///			(Index == 12) -> Additional Wild: 10x
		///			(Index == 13) -> Additional Wild: 25x
		///			(Index == 14) -> Additional Wild: 100x
		/// </summary>
		/// 
		/// <param name="pSymbol">The symbol to check wildness against.</param>
		private bool IsThisSymbolWild(HydraSymbol pSymbol)
		{
			// These index values are fixed for this game. If the symbol set is renumbered, every
			// wild check in the renderer must change with it.
			return (pSymbol.GetIndex() == 0 || pSymbol.GetIndex() == 12 ||
					pSymbol.GetIndex() == 13 || pSymbol.GetIndex() == 14);
		}


		/// <summary>
		/// Check if a symbol is the bonus symbol.
		/// 
		///		I have no access to PhantomSymbol.IS_THIS_SYMBOL_BONUS_SYMBOL
		///		here, so I cannot do a proper check. Therefore, I must use a
		///		more fragile implementation that is dependant on the actual
		///		symbol indices for this particular slot.
		///		
		///		In this slot, the bonus symbol is (Index == 11).
		/// </summary>
		/// 
		/// <param name="pSymbol">The symbol to check bonusness against.</param>
		private bool IsThisSymbolBonus(HydraSymbol pSymbol)
		{
			// Index 11 is treated as the bonus here; it must match the bonus symbol of this slot.
			return (pSymbol.GetIndex() == 11);
		}
	}
}
