/*
 * Draws winning-line visuals in two layers: payboxes are drawn before the symbols, while quads and
 * highlight sprites are drawn after. CreateHighlight places one animated sprite on each winning
 * symbol, and Draw advances and draws those sprites on every call.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyCoolNights
{
	public class MonopolyPaylineRenderer : HydraPaylineRenderer
	{
		protected AnimatingTileMap pAnim_Highlighter;
		public MonopolyPaylineRenderer(AnimatingTileMap highlighterAnimatingTileMap, PhantomTexture paylineDrawable, PhantomTexture payboxDrawable) : base(paylineDrawable, payboxDrawable)
		{
			pAnim_Highlighter = highlighterAnimatingTileMap;
			bUseCustomHighlighter = true;
			fPayboxGraphicWidthPixels = 64f;
			fPayboxGraphicHeightPixels = 64f;
		}
		public override void Draw()
		{
			CheckPaylineForChanges();

			for (int i = 0; i < pListQuads.Size(); i++)
			{
				pListQuads[i].Draw();
			}
			for (int i = 0; i < pSpriteList_HighlighterLines.Size(); i++)
			{
				pSpriteList_HighlighterLines[i].Update();
				pSpriteList_HighlighterLines[i].Draw();
			}
			for (int i = 0; i < pSpriteList_HighlighterCorners.Size(); i++)
			{
				pSpriteList_HighlighterCorners[i].Update();
				pSpriteList_HighlighterCorners[i].Draw();
			}
		}
		public override void RenderPreSymbolsLayer()
		{
			for (int i = 0; i < pSpriteList_PayboxesUnder.Size(); i++)
			{
				pSpriteList_PayboxesUnder[i].Update();
				pSpriteList_PayboxesUnder[i].Draw();
			}
			for (int i = 0; i < pSpriteList_Payboxes.Size(); i++)
			{
				pSpriteList_Payboxes[i].Update();
				pSpriteList_Payboxes[i].Draw();
			}
		}
		protected override void CreateHighlight(WinningLineInfo payline)
		{
			PhantomArrayList<HydraSymbol> symbols = payline.GetSymbolsInPayline();
			// Bonus wins get no per-symbol highlight, and existing line highlights are cleared,
			// while corner sprites are kept.
			if (payline.winningLineType == WinningLineTypes.BONUS)
			{
				pSpriteList_HighlighterLines.Clear();
				return;
			}
			// Only the first winningSymbolCount symbols are marked. A count of 3 marks symbols 0
			// to 2, and the new sprites are appended to any already listed.
			for (int i = 0; i < payline.winningSymbolCount; i++)
			{
				PhantomSprite winningLine_Lines = new PhantomSprite();
				winningLine_Lines.CreateFromAnimatingTileMap(pAnim_Highlighter);
				winningLine_Lines.SetMidPosition(symbols[i].GetMidPosition());
				// Each sprite starts at the current time, so sprites made in one call animate in
				// step.
				winningLine_Lines.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
				pSpriteList_HighlighterLines.Add(winningLine_Lines);
			}
		}
	}
}
