/*
 * Draws win highlights for paylines, adding special highlighters after the base renderer builds
 * its own. Bonus lines, and lines whose third symbol has index 2, get a replicating-wild
 * highlighter; the row the payline crosses on reel index 2 chooses which one. Qualifying lines
 * whose last symbol has index 1 get a full-reel highlighter on the fifth reel, replacing the base
 * renderer's last highlight.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyCoolNights
{
	public class MonopolyCoolNightsPaylineRenderer : MonopolyPaylineRenderer
	{
		protected int[][] paylines;

		protected AnimatingTileMap pAnim_FullReelHighlighter;

		protected AnimatingTileMap pAnim_ReplicatingHighlighterTop;

		protected AnimatingTileMap pAnim_ReplicatingHighlighterMid;

		protected AnimatingTileMap pAnim_ReplicatingHighlighterBot;

		protected PhantomPoint pPoint_5thReelMidPoint;

		protected PhantomPoint pPoint_ReplicatingHighlighterTop;

		protected PhantomPoint pPoint_ReplicatingHighlighterMid;

		protected PhantomPoint pPoint_ReplicatingHighlighterBot;

		public MonopolyCoolNightsPaylineRenderer(int[][] paylines, MonopolyCoolNightsAssetMap MonopolyAssetMap, AnimatingTileMap highlighterAnimatingTileMap, PhantomTexture paylineDrawable, PhantomTexture payboxDrawable)
            : base(highlighterAnimatingTileMap, paylineDrawable, payboxDrawable)
		{
			// Payline rows per reel; CreateReplicatingWildHighlighter reads the entry at reel
			// index 2.
			this.paylines = paylines;
			pAnim_ReplicatingHighlighterBot = MonopolyAssetMap.pAnimTilemap_ReplicatingHighlighterBot;
			pAnim_ReplicatingHighlighterMid = MonopolyAssetMap.pAnimTilemap_ReplicatingHighlighterMid;
			pAnim_ReplicatingHighlighterTop = MonopolyAssetMap.pAnimTilemap_ReplicatingHighlighterTop;
			pAnim_FullReelHighlighter = MonopolyAssetMap.pAnimTilemap_FullReelHighlighter;
			// Highlighter positions come from fixed coordinate IDs in coordLoader_MCN.
			pPoint_5thReelMidPoint = MonopolyAssetMap.coordLoader_MCN.GetMidPoint(47);
			pPoint_ReplicatingHighlighterTop = MonopolyAssetMap.coordLoader_MCN.GetMidPoint(51);
			pPoint_ReplicatingHighlighterMid = MonopolyAssetMap.coordLoader_MCN.GetMidPoint(45);
			pPoint_ReplicatingHighlighterBot = MonopolyAssetMap.coordLoader_MCN.GetMidPoint(50);
		}

		protected override void CreateHighlight(WinningLineInfo payline)
		{
			// The base call fills pSpriteList_HighlighterLines first; the branches below append to
			// it or replace its entries.
			base.CreateHighlight(payline);
			PhantomSprite phantomSprite = new PhantomSprite();
			PhantomArrayList<HydraSymbol> symbolsInPayline = payline.GetSymbolsInPayline();
			if (payline.winningLineType == WinningLineTypes.BONUS)
			{
				phantomSprite = CreateReplicatingWildHighlighter(payline.paylineIndex);
				phantomSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
				pSpriteList_HighlighterLines.Add(phantomSprite);
			}
			else if (symbolsInPayline != null && symbolsInPayline.Size() > 2)
			{
				// A five-symbol or SPECIFIC_SYMBOLS win ending in symbol index 1 swaps the last
				// highlight for the full-reel animation on the fifth reel.
				if ((payline.winningSymbolCount == 5 || payline.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS) && symbolsInPayline[symbolsInPayline.Size() - 1].GetIndex() == 1)
				{
					phantomSprite.CreateFromAnimatingTileMap(pAnim_FullReelHighlighter);
					phantomSprite.SetMidPosition(pPoint_5thReelMidPoint);
					phantomSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
					pSpriteList_HighlighterLines.PopBack();
					pSpriteList_HighlighterLines.Add(phantomSprite);
				}
				// A third symbol with index 2 replaces highlight entry 2, so the list must already
				// hold at least three entries.
				if (symbolsInPayline[2].GetIndex() == 2)
				{
					phantomSprite = CreateReplicatingWildHighlighter(payline.paylineIndex);
					phantomSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
					pSpriteList_HighlighterLines[2] = phantomSprite;
				}
			}
		}

		protected PhantomSprite CreateReplicatingWildHighlighter(int index)
		{
			PhantomSprite phantomSprite = new PhantomSprite();
			// Row values 1, 2 and 3 pick the top, middle and bottom highlighter. Any other value
			// returns a sprite with no animation or position set.
			if (paylines[index][2] == 1)
			{
				phantomSprite.CreateFromAnimatingTileMap(pAnim_ReplicatingHighlighterTop);
				phantomSprite.SetMidPosition(pPoint_ReplicatingHighlighterTop);
			}
			else if (paylines[index][2] == 2)
			{
				phantomSprite.CreateFromAnimatingTileMap(pAnim_ReplicatingHighlighterMid);
				phantomSprite.SetMidPosition(pPoint_ReplicatingHighlighterMid);
			}
			else if (paylines[index][2] == 3)
			{
				phantomSprite.CreateFromAnimatingTileMap(pAnim_ReplicatingHighlighterBot);
				phantomSprite.SetMidPosition(pPoint_ReplicatingHighlighterBot);
			}
			return phantomSprite;
		}
	}
}
