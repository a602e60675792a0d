/*
 * Shows wins by flashing overlays on the winning symbols rather than drawing payline lines, so the
 * base is built with no textures. CreatePayline adds one overlay per winning symbol, using the
 * tile that matches the symbol's index at the symbol's position. It then restarts the flash
 * timeline on every overlay. Draw both updates and draws the overlays, and Reset empties the list.
 */
using System;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.DiamondEternity
{
	public class DiamondEternityPaylineRenderer : HydraPaylineRenderer
	{
		public DiamondEternityPaylineRenderer(PhantomTileMap pTileMap_SymbolPays) : base((PhantomTexture)null, (PhantomTexture)null)
		{
			this.pTileMap_BlankSymbolPaysOut = pTileMap_SymbolPays;
		}

		public override void Update()
		{
			base.Update();
		}

		public override void Draw()
		{
			for (Int32 i = 0; i < this.pList_BlankReelOverlays.Size(); i++)
			{
				this.pList_BlankReelOverlays.At(i).Update();
				this.pList_BlankReelOverlays.At(i).Draw();
			}
		}

		public override void CreatePayline(WinningLineInfo payline)
		{
			this.pSymbols_SymbolBases = payline.GetSymbolsInPayline();
			if (this.pSymbols_SymbolBases == null)
			{
				return;
			}
			for (Int32 i = 0; i < this.pSymbols_SymbolBases.Size(); i++)
			{
				// Only the first winningSymbolCount symbols get an overlay, and overlays over
				// symbols with their own animation are hidden. At(i) picks the overlay just added
				// only when the list started empty, as after Reset.
				if (i < payline.winningSymbolCount)
				{
					PhantomSprite phantomSprite = new PhantomSprite();
					phantomSprite.CreateFromTileMap(this.pTileMap_BlankSymbolPaysOut);
					phantomSprite.SetFadeLevel(0f);
					phantomSprite.SetMidPosition(this.pSymbols_SymbolBases[i].GetMidPosition());
					phantomSprite.SetCurrentTile(this.pSymbols_SymbolBases[i].GetIndex());
					this.pList_BlankReelOverlays.Add(phantomSprite);
					if (this.pSymbols_SymbolBases[i].GetAnimationEnabled())
					{
						this.pList_BlankReelOverlays.At(i).SetVisible(false);
					}
				}
			}
			this.BeginSymbolFlashing();
		}

		public override void Reset()
		{
			this.pList_BlankReelOverlays.Clear();
		}

		private void BeginSymbolFlashing()
		{
			Int32 i = 0;
			Single pTimeMS = PhantomUtil.PhantomGetTimeMS();
			Single fTime;
			Single fHiddenDuration = 500f;
			Single fShownDuration = 500f;
			// Each overlay starts hidden and, counting from now, fades in at 500, out at 1000, in
			// at 1500, out at 2000, in at 2500 and out at 3000, each fade taking 10. It flashes
			// three times and ends hidden.
			for (i = 0; i < this.pList_BlankReelOverlays.Size(); i++)
			{
				this.pList_BlankReelOverlays.At(i).ClearActionsQueue();
				this.pList_BlankReelOverlays.At(i).SetFadeLevel(0f);
				fTime = pTimeMS;
				fTime += fHiddenDuration;
				this.pList_BlankReelOverlays.At(i).QueueFade(fTime, 0f, 1f, 10f);
				fTime += fShownDuration;
				this.pList_BlankReelOverlays.At(i).QueueFade(fTime, 1f, 0f, 10f);
				fTime += fHiddenDuration;
				this.pList_BlankReelOverlays.At(i).QueueFade(fTime, 0f, 1f, 10f);
				fTime += fShownDuration;
				this.pList_BlankReelOverlays.At(i).QueueFade(fTime, 1f, 0f, 10f);
				fTime += fHiddenDuration;
				this.pList_BlankReelOverlays.At(i).QueueFade(fTime, 0f, 1f, 10f);
				fTime += fShownDuration;
				this.pList_BlankReelOverlays.At(i).QueueFade(fTime, 1f, 0f, 10f);
			}
		}

		private Int32[][] paylines;
		private Single fPaylineCycleRate;
		private PhantomArrayList<PhantomSprite> pList_BlankReelOverlays = new PhantomArrayList<PhantomSprite>();
		private PhantomTileMap pTileMap_BlankSymbolPaysOut;
		private PhantomArrayList<HydraSymbol> pSymbols_SymbolBases;
		private Int64 i64BetPerLine;
	}
}
