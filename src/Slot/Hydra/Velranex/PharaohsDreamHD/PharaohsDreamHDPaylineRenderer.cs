/*
 * Draws winning-line payboxes as animated sprites cloned from one tile map instead of textures.
 * CreateBoxes puts a box on each winning symbol of a payline. CreateBox queues that box's fades
 * and animation start, with different timing in free-spin mode, and adds it to the base sprite
 * list.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.PharaohsDreamHD
{
	internal class PharaohsDreamHDPaylineRenderer : HydraPaylineRenderer
	{
		protected AnimatingTileMap pAnimTileMap_PayboxAnimation;

		protected bool mFreeSpinMode;

		/// <summary>
		/// Both base textures are null because every box comes from pAnim.
		/// </summary>
		public PharaohsDreamHDPaylineRenderer(AnimatingTileMap pAnim, bool freeSpins)
			: base((PhantomTexture)null, (PhantomTexture)null)
		{
			pAnimTileMap_PayboxAnimation = pAnim;
			mFreeSpinMode = freeSpins;
		}

		public override void CreateBoxes(WinningLineInfo payline)
		{
			if (payline.bUsePayboxes)
			{
				PhantomArrayList<HydraSymbol> symbolsInPayline = payline.GetSymbolsInPayline();
				PhantomColor payboxColor = payline.payboxColor;
				int symbolCount = symbolsInPayline.Size();
				if (symbolCount != 0)
				{
					// Boxes go on the first winningSymbolCount symbols of the list; nothing is
					// made when the list is empty.
					for (int i = 0; i < payline.winningSymbolCount; i++)
					{
						CreateBox(symbolsInPayline.At(i), payboxColor);
					}
				}
			}
		}

		protected override void CreateBox(HydraSymbol pSymbol, PhantomColor color)
		{
			float time = PhantomUtil.PhantomGetTimeMS();
			PhantomSprite phantomSprite = new PhantomSprite();
			// Each box animates its own clone of the shared tile map.
			phantomSprite.CreateFromAnimatingTileMap(pAnimTileMap_PayboxAnimation.Clone());
			// In free spins both fades pass 0 as the last argument and switch at time and time +
			// 625 ms. The base game passes 500 for the first fade, then 200 for the second, which
			// begins at time + 1750 ms.
			if (mFreeSpinMode)
			{
				phantomSprite.QueueFade(time, 0f, 1f, 0f);
				phantomSprite.QueueFade(time + 625f, 1f, 0f, 0f);
			}
			else
			{
				phantomSprite.QueueFade(time, 0f, 1f, 500f);
				phantomSprite.QueueFade(time + 1750f, 1f, 0f, 200f);
			}
			phantomSprite.SetMidPosition(pSymbol.GetMidPosition());
			// The box starts invisible until the first queued fade takes effect.
			phantomSprite.SetFadeLevel(0f);
			phantomSprite.QueueStartAnimation(time);
			pSpriteList_Payboxes.Add(phantomSprite);
		}
	}
}
