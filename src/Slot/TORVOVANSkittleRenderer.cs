using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Draws the skittles of the classic five-reel games: the numbered payline markers in a column
	/// left and right of the reels, one for each payline, in the payline's colour. The lines that
	/// are bet are lit; the others are drawn dim. The numbers come from one texture holding a grid
	/// of ten by ten cells, cell i showing line i + 1.
	/// </summary>
	public class TORVOVANSkittleRenderer
	{
		protected class Skittle
		{
			public int payline;
			public PhantomRect drawRect;
			public PhantomRect extractRect;
			public RenderTransform transform;
		}

		protected const int GRID_COLUMNS = 10;
		protected const int GRID_ROWS = 10;
		// Width of a skittle as a fraction of the screen; the height comes from the column.
		protected const float SKITTLE_WIDTH = 0.028125f;
		// Alpha of the skittles of lines that are not bet.
		protected const float UNLIT_ALPHA = 0.25f;

		protected PhantomTexture skittlesDrawable;
		protected SlotTypes slotType;
		protected int numberOfPaylines;
		protected bool bDrawSkittles;

		protected List<Skittle> skittles = new List<Skittle>();
		protected long iLinesBet = -1;
		protected long iBetPerLine = -1;
		protected bool bLayoutChanged = true;
		protected PhantomPoint drawRectOffsetL = new PhantomPoint(0f, 0f);
		protected PhantomPoint drawRectOffsetR = new PhantomPoint(0f, 0f);

		public TORVOVANSkittleRenderer(PhantomTexture skittlesDrawable, SlotTypes slotType, int numberOfPaylines, bool bDrawSkittles)
		{
			this.skittlesDrawable = skittlesDrawable;
			this.slotType = slotType;
			this.numberOfPaylines = numberOfPaylines;
			this.bDrawSkittles = bDrawSkittles;
		}

		/// <summary>
		/// Builds the skittles for linesBet lines bet at betPerLine; called every frame, it rebuilds
		/// them only when the bet or the layout has changed.
		/// </summary>
		public void CreateSkittles(long linesBet, long betPerLine)
		{
			if (!bLayoutChanged && linesBet == iLinesBet && betPerLine == iBetPerLine)
			{
				return;
			}
			iLinesBet = linesBet;
			iBetPerLine = betPerLine;
			bLayoutChanged = false;
			skittles.Clear();

			// The first half of the lines go in the left column, the rest in the right one, top to
			// bottom in line order, spread over the height of the reels.
			PhantomRect reels = SlotUtilityFunctions.GetSlotReelsClipRect(slotType);
			int leftCount = (numberOfPaylines + 1) / 2;
			int rightCount = numberOfPaylines - leftCount;
			for (int payline = 0; payline < numberOfPaylines; payline++)
			{
				bool bLeft = payline < leftCount;
				int index = bLeft ? payline : payline - leftCount;
				int count = bLeft ? leftCount : rightCount;
				float h = reels.h / count;
				PhantomPoint offset = bLeft ? drawRectOffsetL : drawRectOffsetR;
				float x = bLeft ? reels.x - SKITTLE_WIDTH : reels.x + reels.w;

				Skittle skittle = new Skittle();
				skittle.payline = payline;
				skittle.drawRect = new PhantomRect(x + offset.x, reels.y + index * h + offset.y, SKITTLE_WIDTH, h);
				int cell = payline % (GRID_COLUMNS * GRID_ROWS);
				skittle.extractRect = new PhantomRect((cell % GRID_COLUMNS) / (float)GRID_COLUMNS, (cell / GRID_COLUMNS) / (float)GRID_ROWS, 1f / GRID_COLUMNS, 1f / GRID_ROWS);
				PhantomColor color = SlotUtilityFunctions.GetPaylineColor(payline, slotType, numberOfPaylines);
				skittle.transform = new RenderTransform();
				skittle.transform.color = new PhantomColor(color.r, color.g, color.b, payline < linesBet ? color.a : color.a * UNLIT_ALPHA);
				skittles.Add(skittle);
			}
		}

		/// <summary>
		/// Rebuilds the skittles with the last bet when the layout has changed since they were
		/// built.
		/// </summary>
		public void Update()
		{
			if (bLayoutChanged && iLinesBet >= 0)
			{
				CreateSkittles(iLinesBet, iBetPerLine);
			}
		}

		public void Draw()
		{
			if (!bDrawSkittles || skittlesDrawable == null)
			{
				return;
			}
			for (int i = 0; i < skittles.Count; i++)
			{
				skittlesDrawable.Draw(skittles[i].drawRect, skittles[i].extractRect, skittles[i].transform);
			}
		}

		/// <summary>
		/// Moves the left column by x, y from its place beside the reels.
		/// </summary>
		public void SetDrawRectOffsetL(float x, float y)
		{
			drawRectOffsetL = new PhantomPoint(x, y);
			bLayoutChanged = true;
		}

		public void SetDrawRectOffsetR(float x, float y)
		{
			drawRectOffsetR = new PhantomPoint(x, y);
			bLayoutChanged = true;
		}

		/// <summary>
		/// Back in focus the skittles are built again on the next update.
		/// </summary>
		public void OnApplicationFocus()
		{
			bLayoutChanged = true;
		}

		public void OnDestroy()
		{
			skittles.Clear();
			iLinesBet = -1;
			iBetPerLine = -1;
		}
	}
}
