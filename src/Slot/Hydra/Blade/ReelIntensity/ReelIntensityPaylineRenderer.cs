/*
 * Highlights a winning payline. For each winning symbol it builds two shadow sprites and one
 * animated copy of the symbol, updating and drawing all shadows before all symbols so the symbols
 * sit on top. Each CreatePayline call resets first, so only one payline's sprites exist at a time.
 * Within each cycle of fPaylineCycleRate, a sprite grows during the first quarter, holds, and
 * shrinks during the last quarter. The setters change values read only when sprites are built, so
 * they take effect on the next CreatePayline.
 */
using UnityEngine;

using System.Xml.Serialization;

namespace RENNOTIA.Foundation.Slot.Hydra.Blade.ReelIntensity
{	
	public class ReelIntensityPaylineRenderer : HydraPaylineRenderer {
		protected PhantomTexture pTexture_Shadow;
		protected PhantomColor pColor_Shadow;

		/// <summary>
		/// The point that symbols are pushed away from during the pulse.
		/// </summary>
		protected PhantomPoint pPoint_ScalingAnchor = new PhantomPoint(0.5f, 0.5f);
		protected float fMaxScale = 1.05f;
		/// <summary>
		/// The fraction of a symbol's offset from the anchor that is added at the peak of the
		/// pulse.
		/// </summary>
		protected float fRelativeDistanceRatio = 0.05f;
		protected float fPaylineCycleRate = 2000.0f;

		protected PhantomArrayList<PhantomSprite> pListSprites_Shadows = new PhantomArrayList<PhantomSprite>();
		protected PhantomArrayList<PhantomSprite> pListSprites_Symbols = new PhantomArrayList<PhantomSprite>();

		/// <summary>
		/// The base receives nulls; this class draws only with the shadow texture and color given
		/// here.
		/// </summary>
		public ReelIntensityPaylineRenderer(PhantomTexture pTextureShadow, PhantomColor pColorShadow) : base(null, null) {
			// Assume we're going to be passed in assets
			pTexture_Shadow = pTextureShadow;
			pColor_Shadow = pColorShadow;

			Reset();
		}
		public void SetRelativeDistanceRatio(float fNewRelativeDistanceRatio) {
			fRelativeDistanceRatio = fNewRelativeDistanceRatio;
		}

		public void SetMaxScale(float fNewMaxScale) {
			fMaxScale = fNewMaxScale;
		}

		public void SetScalingAnchorPoint(PhantomPoint pPoint_ScaleAnchor) {
			// Stores a new point, so later changes to the caller's point do not affect it.
			pPoint_ScalingAnchor = new PhantomPoint(pPoint_ScaleAnchor.x, pPoint_ScaleAnchor.y);
		}

		public void SetPaylineCycleRate(float fNewPaylineCycleRate) {
			fPaylineCycleRate = fNewPaylineCycleRate;
		}

		public override void Update() {
			for (int i = 0; i < pListSprites_Shadows.Size(); i++) {
				pListSprites_Shadows.At(i).Update();
			}
			for (int i = 0; i < pListSprites_Symbols.Size(); i++) {
				pListSprites_Symbols.At(i).Update();
			}
		}

		public override void Draw() {
			for (int i = 0; i < pListSprites_Shadows.Size(); i++) {
				pListSprites_Shadows.At(i).Draw();
			}
			for (int i = 0; i < pListSprites_Symbols.Size(); i++) {
				pListSprites_Symbols.At(i).Draw();
			}
		}

		public override void CreatePayline(WinningLineInfo payline) {
			Reset();

			int i;
			PhantomArrayList<HydraSymbol> pSymbols = payline.GetSymbolsInPayline();
			// Only the first winningSymbolCount symbols of the payline list are highlighted.
			for (i = 0; i < payline.winningSymbolCount; i++) {
				CreateShadowSprite(pSymbols.At(i));
				CreateSymbolSprite(pSymbols.At(i));
			}
		}

		protected void CreateShadowSprite(HydraSymbol pSymbol) {
			float fProgramTime = PhantomUtil.PhantomGetTimeMS();
			PhantomSprite pSprite_Shadow = new PhantomSprite();
			pSprite_Shadow.CreateFromPhantomTexture(pTexture_Shadow);
			// Stretches the shadow texture to the symbol's size. For example, a symbol 200 wide
			// over a texture 100 wide gives an X scale of 2.
			pSprite_Shadow.SetXScale(pSymbol.GetSymbolWidth() / pTexture_Shadow.GetWidth());
			pSprite_Shadow.SetYScale(pSymbol.GetSymbolHeight() / pTexture_Shadow.GetHeight());
			pSprite_Shadow.SetColor(pColor_Shadow);
			pSprite_Shadow.SetMidPosition(new PhantomPoint(pSymbol.GetMidPosition().x, pSymbol.GetMidPosition().y));
			pListSprites_Shadows.Add(pSprite_Shadow);

			PhantomSprite pSprite_Shadow2 = new PhantomSprite();
			pSprite_Shadow2.CreateFromPhantomTexture(pTexture_Shadow);
			pSprite_Shadow2.SetXScale(pSymbol.GetSymbolWidth() / pTexture_Shadow.GetWidth());
			pSprite_Shadow2.SetYScale(pSymbol.GetSymbolHeight() / pTexture_Shadow.GetHeight());
			pSprite_Shadow2.SetColor(pColor_Shadow);
			pSprite_Shadow2.SetMidPosition(new PhantomPoint(pSymbol.GetMidPosition().x, pSymbol.GetMidPosition().y));
			// A second, half-faded shadow pulses with the symbol, while the first one stays still
			// underneath.
			pSprite_Shadow2.SetFadeLevel(0.5f);
			// With the default 2000 ms cycle, the scale goes from 1 to 1.05 over 0 to 500 ms and
			// back down from 1500 to 2000 ms.
			pSprite_Shadow2.QueueScale(fProgramTime, 1.0f, fMaxScale, fPaylineCycleRate / 4.0f);
			fProgramTime += fPaylineCycleRate * (3.0f / 4.0f);
			pSprite_Shadow2.QueueScale(fProgramTime, fMaxScale, 1.0f, fPaylineCycleRate / 4.0f);
			pListSprites_Shadows.Add(pSprite_Shadow2);
		}

		protected void CreateSymbolSprite(HydraSymbol pSymbol) {
			float fProgramTime = PhantomUtil.PhantomGetTimeMS();

			PhantomPoint pPoint_Mid = new PhantomPoint(pSymbol.GetMidPosition().x, pSymbol.GetMidPosition().y);

			PhantomSprite pSprite_Upgrade = new PhantomSprite();
			// Animates a clone of the symbol's tile map rather than the symbol's own.
			pSprite_Upgrade.CreateFromAnimatingTileMap(pSymbol.GetAnimatingTileMap().Clone());
			pSprite_Upgrade.SetMidPosition(pPoint_Mid);
			// Moves the symbol outward along its offset from the anchor. With an anchor x of 0.5,
			// a mid x of 0.9 and a ratio of 0.05, the result is 0.9 + 0.4 × 0.05 = 0.92. A symbol
			// sitting exactly on the anchor does not move.
			PhantomPoint pPointOut_Mid = new PhantomPoint(
					pPoint_Mid.x + ((pPoint_Mid.x - pPoint_ScalingAnchor.x) * fRelativeDistanceRatio),
					pPoint_Mid.y + ((pPoint_Mid.y - pPoint_ScalingAnchor.y) * fRelativeDistanceRatio));
			pSprite_Upgrade.QueueStartAnimation(fProgramTime);
			pSprite_Upgrade.QueueMove(fProgramTime, pPoint_Mid, pPointOut_Mid, fPaylineCycleRate / 4.0f);
			pSprite_Upgrade.QueueScale(fProgramTime, 1.0f, fMaxScale, fPaylineCycleRate / 4.0f);
			fProgramTime += fPaylineCycleRate * (3.0f / 4.0f);
			pSprite_Upgrade.QueueMove(fProgramTime, pPointOut_Mid, pPoint_Mid, fPaylineCycleRate / 4.0f);
			pSprite_Upgrade.QueueScale(fProgramTime, fMaxScale, 1.0f, fPaylineCycleRate / 4.0f);

			pListSprites_Symbols.Add(pSprite_Upgrade);
		}

		/// <summary>
		/// Drops every shadow and symbol sprite after the base reset.
		/// </summary>
		public override void Reset() {
			base.Reset();
			pListSprites_Shadows.Clear();
			pListSprites_Symbols.Clear();
		}
	}
}
