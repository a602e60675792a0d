/*
 * Draws winning paylines and the boxes around their symbols for one slot layout, blinking their
 * colors and optionally swapping the boxes for an animation or a tile-map sequence. DrawPayline
 * and DrawPaybox share one blink state in fLastDarkTime and fGoDarkUntilTime, so whichever runs
 * first advances it and both dim together. SetLastPaylineChangedTime resets that state and the
 * frame clock used by right-to-left boxes. Paylines numbered 20 and above place their boxes from
 * the rightmost reel inward. GetQuad, GetLineIntersection and ClipQuadToPayBox are geometry
 * helpers: a band built around a segment can be trimmed where its long edges meet the box of the
 * last winning symbol.
 */
using System;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Extends PaylineRenderer, overriding its paybox, payline, timing and skittle-offset members;
	/// one instance carries the blink and animation state for every payline it draws.
	/// </summary>
	public class TORVOVANClassicPaylineRenderer : PaylineRenderer
	{
		protected PhantomTexture paylineDrawable;

		protected PhantomTexture payboxDrawable;

		/// <summary>
		/// Drawn in place of the paybox texture only while both bUseSpecialPayboxAnim and
		/// bToggleSpecialPaybox are true; SetLastPaylineChangedTime restarts it.
		/// </summary>
		protected AnimatingTileMap specialPayboxAnim;

		/// <summary>
		/// Holds seven frames per payline for boxes drawn right to left, addressed as payline % 20
		/// * 7 plus the current frame; read only when bUseRightToLeftLines is set and the payline
		/// is 20 or above.
		/// </summary>
		protected PhantomTileMap rightToLeftPayboxTileMap;

		public SlotTypes slotType;

		/// <summary>
		/// Time in milliseconds of the last SetLastPaylineChangedTime call; the right-to-left frame
		/// index counts from it.
		/// </summary>
		protected float fLastPaylineChangedTime;

		/// <summary>
		/// End time of the current half-brightness phase; zero means no phase is running.
		/// </summary>
		protected float fGoDarkUntilTime;

		/// <summary>
		/// End of the last dark phase; the next one starts once the clock passes this plus 620 ms.
		/// Shared by DrawPaybox and DrawPayline.
		/// </summary>
		protected float fLastDarkTime;

		protected bool bUseSpecialPayboxAnim;

		/// <summary>
		/// Starts true, so the special animation shows by default whenever bUseSpecialPayboxAnim is
		/// set.
		/// </summary>
		protected bool bToggleSpecialPaybox;

		protected bool bUseRightToLeftLines;

		/// <summary>
		/// Stored and handed back through SetSkittleOffset and GetSkittleOffset; the drawing
		/// methods here do not read it.
		/// </summary>
		protected PhantomPoint skittleOffset;

		/// <summary>
		/// Filled by the constructor as twenty consecutive groups of eight points; in several
		/// groups the trailing entries repeat the same point.
		/// </summary>
		protected PhantomPoint[] paylinePivotCoords = new PhantomPoint[160];

		/// <summary>
		/// Stores the arguments as given; the special animation and tile map are used later only
		/// when their flags are set.
		/// </summary>
		public TORVOVANClassicPaylineRenderer(PhantomTexture paylineDrawable, PhantomTexture payboxDrawable, AnimatingTileMap specialPayboxAnim, bool bUseSpecialPayboxAnim, PhantomTileMap rightToLeftPayboxTileMap, bool bUseRightToLeftLines, SlotTypes slotType, PhantomPoint newSkittleOffset)
		{
			this.paylineDrawable = paylineDrawable;
			this.payboxDrawable = payboxDrawable;
			this.specialPayboxAnim = specialPayboxAnim;
			this.bUseSpecialPayboxAnim = bUseSpecialPayboxAnim;
			this.rightToLeftPayboxTileMap = rightToLeftPayboxTileMap;
			this.bUseRightToLeftLines = bUseRightToLeftLines;
			this.slotType = slotType;
			bToggleSpecialPaybox = true;
			skittleOffset = newSkittleOffset;
			paylinePivotCoords[0] = new PhantomPoint(0.228125f, 0.36041668f);
			paylinePivotCoords[1] = new PhantomPoint(0.3125f, 0.36041668f);
			paylinePivotCoords[2] = new PhantomPoint(0.39765626f, 0.36041668f);
			paylinePivotCoords[3] = new PhantomPoint(0.5058594f, 0.36041668f);
			paylinePivotCoords[4] = new PhantomPoint(0.6140625f, 0.36041668f);
			paylinePivotCoords[5] = new PhantomPoint(0.7691406f, 0.36041668f);
			paylinePivotCoords[6] = new PhantomPoint(0.7691406f, 0.36041668f);
			paylinePivotCoords[7] = new PhantomPoint(0.7691406f, 0.36041668f);
			paylinePivotCoords[8] = new PhantomPoint(0.228125f, 0.21111111f);
			paylinePivotCoords[9] = new PhantomPoint(0.3125f, 0.21111111f);
			paylinePivotCoords[10] = new PhantomPoint(0.39765626f, 0.21111111f);
			paylinePivotCoords[11] = new PhantomPoint(0.5058594f, 0.21111111f);
			paylinePivotCoords[12] = new PhantomPoint(0.6140625f, 0.21111111f);
			paylinePivotCoords[13] = new PhantomPoint(0.7691406f, 0.21111111f);
			paylinePivotCoords[14] = new PhantomPoint(0.7691406f, 0.21111111f);
			paylinePivotCoords[15] = new PhantomPoint(0.7691406f, 0.21111111f);
			paylinePivotCoords[16] = new PhantomPoint(0.228125f, 0.5125f);
			paylinePivotCoords[17] = new PhantomPoint(0.3125f, 0.5125f);
			paylinePivotCoords[18] = new PhantomPoint(0.39765626f, 0.5125f);
			paylinePivotCoords[19] = new PhantomPoint(0.5058594f, 0.5125f);
			paylinePivotCoords[20] = new PhantomPoint(0.6140625f, 0.5125f);
			paylinePivotCoords[21] = new PhantomPoint(0.7691406f, 0.5125f);
			paylinePivotCoords[22] = new PhantomPoint(0.7691406f, 0.5125f);
			paylinePivotCoords[23] = new PhantomPoint(0.7691406f, 0.5125f);
			paylinePivotCoords[24] = new PhantomPoint(0.22109374f, 0.13194445f);
			paylinePivotCoords[25] = new PhantomPoint(0.31601563f, 0.26712963f);
			paylinePivotCoords[26] = new PhantomPoint(0.4109375f, 0.4023148f);
			paylinePivotCoords[27] = new PhantomPoint(0.5058594f, 0.5375f);
			paylinePivotCoords[28] = new PhantomPoint(0.6375f, 0.34930557f);
			paylinePivotCoords[29] = new PhantomPoint(0.7691406f, 0.16111112f);
			paylinePivotCoords[30] = new PhantomPoint(0.7691406f, 0.16111112f);
			paylinePivotCoords[31] = new PhantomPoint(0.7691406f, 0.16111112f);
			paylinePivotCoords[32] = new PhantomPoint(0.22226563f, 0.59305555f);
			paylinePivotCoords[33] = new PhantomPoint(0.28563368f, 0.50262344f);
			paylinePivotCoords[34] = new PhantomPoint(0.4123698f, 0.32175925f);
			paylinePivotCoords[35] = new PhantomPoint(0.50742185f, 0.18611111f);
			paylinePivotCoords[36] = new PhantomPoint(0.6382812f, 0.375f);
			paylinePivotCoords[37] = new PhantomPoint(0.7691406f, 0.5638889f);
			paylinePivotCoords[38] = new PhantomPoint(0.7691406f, 0.5638889f);
			paylinePivotCoords[39] = new PhantomPoint(0.7691406f, 0.5638889f);
			paylinePivotCoords[40] = new PhantomPoint(0.21992187f, 0.44236112f);
			paylinePivotCoords[41] = new PhantomPoint(0.30878907f, 0.31493056f);
			paylinePivotCoords[42] = new PhantomPoint(0.39765626f, 0.1875f);
			paylinePivotCoords[43] = new PhantomPoint(0.51660156f, 0.3576389f);
			paylinePivotCoords[44] = new PhantomPoint(0.63554686f, 0.5277778f);
			paylinePivotCoords[45] = new PhantomPoint(0.7691406f, 0.33402777f);
			paylinePivotCoords[46] = new PhantomPoint(0.7691406f, 0.33402777f);
			paylinePivotCoords[47] = new PhantomPoint(0.7691406f, 0.33402777f);
			paylinePivotCoords[48] = new PhantomPoint(0.22226563f, 0.29652777f);
			paylinePivotCoords[49] = new PhantomPoint(0.30996093f, 0.42256945f);
			paylinePivotCoords[50] = new PhantomPoint(0.39765626f, 0.5486111f);
			paylinePivotCoords[51] = new PhantomPoint(0.5162109f, 0.37916666f);
			paylinePivotCoords[52] = new PhantomPoint(0.6347656f, 0.20972222f);
			paylinePivotCoords[53] = new PhantomPoint(0.7691406f, 0.40486112f);
			paylinePivotCoords[54] = new PhantomPoint(0.7691406f, 0.40486112f);
			paylinePivotCoords[55] = new PhantomPoint(0.7691406f, 0.40486112f);
			paylinePivotCoords[56] = new PhantomPoint(0.228125f, 0.1625f);
			paylinePivotCoords[57] = new PhantomPoint(0.30996093f, 0.16215278f);
			paylinePivotCoords[58] = new PhantomPoint(0.3917969f, 0.16180556f);
			paylinePivotCoords[59] = new PhantomPoint(0.5220703f, 0.3517361f);
			paylinePivotCoords[60] = new PhantomPoint(0.65234375f, 0.5416667f);
			paylinePivotCoords[61] = new PhantomPoint(0.7691406f, 0.5416667f);
			paylinePivotCoords[62] = new PhantomPoint(0.7691406f, 0.5416667f);
			paylinePivotCoords[63] = new PhantomPoint(0.7691406f, 0.5416667f);
			paylinePivotCoords[64] = new PhantomPoint(0.228125f, 0.5638889f);
			paylinePivotCoords[65] = new PhantomPoint(0.309375f, 0.5638889f);
			paylinePivotCoords[66] = new PhantomPoint(0.390625f, 0.5638889f);
			paylinePivotCoords[67] = new PhantomPoint(0.5214844f, 0.37395832f);
			paylinePivotCoords[68] = new PhantomPoint(0.65234375f, 0.18402778f);
			paylinePivotCoords[69] = new PhantomPoint(0.7691406f, 0.18402778f);
			paylinePivotCoords[70] = new PhantomPoint(0.7691406f, 0.18402778f);
			paylinePivotCoords[71] = new PhantomPoint(0.7691406f, 0.18402778f);
			paylinePivotCoords[72] = new PhantomPoint(0.2421875f, 0.18680556f);
			paylinePivotCoords[73] = new PhantomPoint(0.2421875f, 0.18680556f);
			paylinePivotCoords[74] = new PhantomPoint(0.35078126f, 0.3576389f);
			paylinePivotCoords[75] = new PhantomPoint(0.4859375f, 0.16597222f);
			paylinePivotCoords[76] = new PhantomPoint(0.6207031f, 0.35833332f);
			paylinePivotCoords[77] = new PhantomPoint(0.7402344f, 0.18611111f);
			paylinePivotCoords[78] = new PhantomPoint(0.7402344f, 0.18611111f);
			paylinePivotCoords[79] = new PhantomPoint(0.7710937f, 0.18611111f);
			paylinePivotCoords[80] = new PhantomPoint(0.2421875f, 0.53680557f);
			paylinePivotCoords[81] = new PhantomPoint(0.2421875f, 0.53680557f);
			paylinePivotCoords[82] = new PhantomPoint(0.35117188f, 0.36597222f);
			paylinePivotCoords[83] = new PhantomPoint(0.48632812f, 0.55833334f);
			paylinePivotCoords[84] = new PhantomPoint(0.6207031f, 0.36597222f);
			paylinePivotCoords[85] = new PhantomPoint(0.7398437f, 0.53680557f);
			paylinePivotCoords[86] = new PhantomPoint(0.7398437f, 0.53680557f);
			paylinePivotCoords[87] = new PhantomPoint(0.7710937f, 0.53680557f);
			paylinePivotCoords[88] = new PhantomPoint(0.2421875f, 0.40486112f);
			paylinePivotCoords[89] = new PhantomPoint(0.2421875f, 0.40486112f);
			paylinePivotCoords[90] = new PhantomPoint(0.37695312f, 0.19097222f);
			paylinePivotCoords[91] = new PhantomPoint(0.49355468f, 0.19097222f);
			paylinePivotCoords[92] = new PhantomPoint(0.61015624f, 0.19097222f);
			paylinePivotCoords[93] = new PhantomPoint(0.71015626f, 0.33402777f);
			paylinePivotCoords[94] = new PhantomPoint(0.71015626f, 0.33402777f);
			paylinePivotCoords[95] = new PhantomPoint(0.7722656f, 0.33402777f);
			paylinePivotCoords[96] = new PhantomPoint(0.2421875f, 0.31805557f);
			paylinePivotCoords[97] = new PhantomPoint(0.2421875f, 0.31805557f);
			paylinePivotCoords[98] = new PhantomPoint(0.37695312f, 0.53194445f);
			paylinePivotCoords[99] = new PhantomPoint(0.49355468f, 0.53194445f);
			paylinePivotCoords[100] = new PhantomPoint(0.61015624f, 0.53194445f);
			paylinePivotCoords[101] = new PhantomPoint(0.71132815f, 0.3861111f);
			paylinePivotCoords[102] = new PhantomPoint(0.71132815f, 0.3861111f);
			paylinePivotCoords[103] = new PhantomPoint(0.7722656f, 0.3861111f);
			paylinePivotCoords[104] = new PhantomPoint(0.2421875f, 0.23125f);
			paylinePivotCoords[105] = new PhantomPoint(0.2421875f, 0.23125f);
			paylinePivotCoords[106] = new PhantomPoint(0.3503906f, 0.3888889f);
			paylinePivotCoords[107] = new PhantomPoint(0.48632812f, 0.3888889f);
			paylinePivotCoords[108] = new PhantomPoint(0.62226564f, 0.3888889f);
			paylinePivotCoords[109] = new PhantomPoint(0.7320312f, 0.23125f);
			paylinePivotCoords[110] = new PhantomPoint(0.7320312f, 0.23125f);
			paylinePivotCoords[111] = new PhantomPoint(0.7722656f, 0.23125f);
			paylinePivotCoords[112] = new PhantomPoint(0.2421875f, 0.49166667f);
			paylinePivotCoords[113] = new PhantomPoint(0.2421875f, 0.49166667f);
			paylinePivotCoords[114] = new PhantomPoint(0.3503906f, 0.32708332f);
			paylinePivotCoords[115] = new PhantomPoint(0.48632812f, 0.32708332f);
			paylinePivotCoords[116] = new PhantomPoint(0.62226564f, 0.32708332f);
			paylinePivotCoords[117] = new PhantomPoint(0.7320312f, 0.48402777f);
			paylinePivotCoords[118] = new PhantomPoint(0.7320312f, 0.48402777f);
			paylinePivotCoords[119] = new PhantomPoint(0.7722656f, 0.48402777f);
			paylinePivotCoords[120] = new PhantomPoint(0.2421875f, 0.3236111f);
			paylinePivotCoords[121] = new PhantomPoint(0.2421875f, 0.3236111f);
			paylinePivotCoords[122] = new PhantomPoint(0.36992186f, 0.3236111f);
			paylinePivotCoords[123] = new PhantomPoint(0.4875f, 0.15763889f);
			paylinePivotCoords[124] = new PhantomPoint(0.6046875f, 0.32430556f);
			paylinePivotCoords[125] = new PhantomPoint(0.76054686f, 0.32430556f);
			paylinePivotCoords[126] = new PhantomPoint(0.76054686f, 0.32430556f);
			paylinePivotCoords[127] = new PhantomPoint(0.7722656f, 0.30694443f);
			paylinePivotCoords[128] = new PhantomPoint(0.2421875f, 0.3923611f);
			paylinePivotCoords[129] = new PhantomPoint(0.2421875f, 0.3923611f);
			paylinePivotCoords[130] = new PhantomPoint(0.36914062f, 0.3923611f);
			paylinePivotCoords[131] = new PhantomPoint(0.48632812f, 0.55972224f);
			paylinePivotCoords[132] = new PhantomPoint(0.6046875f, 0.39166668f);
			paylinePivotCoords[133] = new PhantomPoint(0.7597656f, 0.39166668f);
			paylinePivotCoords[134] = new PhantomPoint(0.7597656f, 0.39166668f);
			paylinePivotCoords[135] = new PhantomPoint(0.7722656f, 0.41111112f);
			paylinePivotCoords[136] = new PhantomPoint(0.234375f, 0.19375f);
			paylinePivotCoords[137] = new PhantomPoint(0.2765625f, 0.19375f);
			paylinePivotCoords[138] = new PhantomPoint(0.37851563f, 0.5069444f);
			paylinePivotCoords[139] = new PhantomPoint(0.48828125f, 0.17569445f);
			paylinePivotCoords[140] = new PhantomPoint(0.59648436f, 0.5048611f);
			paylinePivotCoords[141] = new PhantomPoint(0.70390624f, 0.17847222f);
			paylinePivotCoords[142] = new PhantomPoint(0.7597656f, 0.17847222f);
			paylinePivotCoords[143] = new PhantomPoint(0.77382815f, 0.15972222f);
			paylinePivotCoords[144] = new PhantomPoint(0.234375f, 0.5236111f);
			paylinePivotCoords[145] = new PhantomPoint(0.27382812f, 0.5236111f);
			paylinePivotCoords[146] = new PhantomPoint(0.3761719f, 0.21180555f);
			paylinePivotCoords[147] = new PhantomPoint(0.4859375f, 0.54236114f);
			paylinePivotCoords[148] = new PhantomPoint(0.59414065f, 0.21319444f);
			paylinePivotCoords[149] = new PhantomPoint(0.70234376f, 0.5402778f);
			paylinePivotCoords[150] = new PhantomPoint(0.75703126f, 0.5402778f);
			paylinePivotCoords[151] = new PhantomPoint(0.771875f, 0.5611111f);
			paylinePivotCoords[152] = new PhantomPoint(0.22539063f, 0.4409722f);
			paylinePivotCoords[153] = new PhantomPoint(0.2980469f, 0.5625f);
			paylinePivotCoords[154] = new PhantomPoint(0.41835937f, 0.16666667f);
			paylinePivotCoords[155] = new PhantomPoint(0.53515625f, 0.34097221f);
			paylinePivotCoords[156] = new PhantomPoint(0.65234375f, 0.16597222f);
			paylinePivotCoords[157] = new PhantomPoint(0.7679688f, 0.55277777f);
			paylinePivotCoords[158] = new PhantomPoint(0.7679688f, 0.55277777f);
			paylinePivotCoords[159] = new PhantomPoint(0.7679688f, 0.55277777f);
		}

		/// <summary>
		/// Builds a band of the given thickness around the segment, corners ordered start and end
		/// on one side, then end and start on the other. The perpendicular is the segment's atan2
		/// plus a quarter turn; for thickness 4 from (0,0) to (0,10) the angle is pi, cos -1 and
		/// sin 0, giving corners (2,0), (2,10), (-2,10), (-2,0).
		/// </summary>
		public Quad GetQuad(PhantomPoint startPos, PhantomPoint endPos, float thickness)
		{
			Quad result;
			float pi = (float)Math.PI;
			float halfPi = pi / 2f;
			float deltaY = endPos.y - startPos.y;
			float deltaX = endPos.x - startPos.x;
			float angle = 0f;
			float cos = 0f;
			float sin = 0f;
			float halfThickness = thickness / 2f;
			// A horizontal segment takes the branch below, which offsets only y and always puts
			// corner 0 below start by half the thickness, whichever way the segment runs;
			// thickness 4 from (0,0) to (10,0) gives (0,-2), (10,-2), (10,2), (0,2).
			if (deltaY != 0f)
			{
				angle = Mathf.Atan2(deltaY, deltaX);
				angle += halfPi;
				cos = Mathf.Cos(angle);
				sin = Mathf.Sin(angle);
				result = new Quad(new PhantomPoint(startPos.x - halfThickness * cos, startPos.y - halfThickness * sin), new PhantomPoint(endPos.x - halfThickness * cos, endPos.y - halfThickness * sin), new PhantomPoint(endPos.x + halfThickness * cos, endPos.y + halfThickness * sin), new PhantomPoint(startPos.x + halfThickness * cos, startPos.y + halfThickness * sin));
			}
			else
			{
				result = new Quad(new PhantomPoint(startPos.x, startPos.y - halfThickness), new PhantomPoint(endPos.x, endPos.y - halfThickness), new PhantomPoint(endPos.x, endPos.y + halfThickness), new PhantomPoint(startPos.x, startPos.y + halfThickness));
			}
			return result;
		}

		/// <summary>
		/// Intersects the two infinite lines, without limiting the result to either segment.
		/// </summary>
		public PhantomPoint GetLineIntersection(float x1, float y1, float x2, float y2, float x3, float y3, float x4, float y4)
		{
			return GetLineIntersection(x1, y1, x2, y2, x3, y3, x4, y4, false);
		}

		/// <summary>
		/// Intersects the line through (x1,y1)-(x2,y2) with the line through (x3,y3)-(x4,y4) using
		/// the cross-product form. For (0,0)-(2,2) and (0,2)-(2,0) the denominator is -8, the first
		/// position is -4 / -8 = 0.5, and the result is (1,1).
		/// </summary>
		public PhantomPoint GetLineIntersection(float x1, float y1, float x2, float y2, float x3, float y3, float x4, float y4, bool constrainToSegment)
		{
			float denominator = (y4 - y3) * (x2 - x1) - (x4 - x3) * (y2 - y1);
			// A zero denominator means the lines are parallel, coincident or one has zero length;
			// (-1,-1) is the no-hit marker that callers test for.
			if (denominator == 0f)
			{
				return new PhantomPoint(-1f, -1f);
			}
			// firstSegmentPos is the position along the first segment, 0 at (x1,y1) and 1 at
			// (x2,y2). secondSegmentPos is the same measure for the second segment.
			float firstSegmentPos = ((x4 - x3) * (y1 - y3) - (y4 - y3) * (x1 - x3)) / denominator;
			// With constrainToSegment both positions must lie in 0..1 inclusive, so a crossing
			// just past either endpoint also yields (-1,-1).
			if (constrainToSegment)
			{
				if (firstSegmentPos < 0f || firstSegmentPos > 1f)
				{
					return new PhantomPoint(-1f, -1f);
				}
				float secondSegmentPos = ((x2 - x1) * (y1 - y3) - (y2 - y1) * (x1 - x3)) / denominator;
				if (secondSegmentPos < 0f || secondSegmentPos > 1f)
				{
					return new PhantomPoint(-1f, -1f);
				}
			}
			return new PhantomPoint(x1 + firstSegmentPos * (x2 - x1), y1 + firstSegmentPos * (y2 - y1));
		}



		/// <summary>
		/// Trims a payline band against the paybox of the last winning symbol, editing quad.points
		/// in place; a count of zero leaves it untouched. The box is centered on reel symbolCount -
		/// 1 at the row the payline shape gives for that reel. Each long edge, 0→1 and 3→2, is
		/// tested against the box's four sides, and a hit replaces one corner of that edge.
		/// </summary>
		public void ClipQuadToPayBox(Quad quad, int payline, int symbolCount)
		{
			if (symbolCount == 0)
			{
				return;
			}
			PaylineShape paylineShape = SlotUtilityFunctions.GetPaylineShape(payline, slotType);
			PhantomPoint symbolMidPosition = SlotUtilityFunctions.GetSymbolMidPosition(symbolCount - 1, paylineShape.GetRowForReel(symbolCount - 1), slotType);
			PhantomRect rect = new PhantomRect(symbolMidPosition.x - SlotUtilityFunctions.GetPayboxWidth(slotType) / 2f, symbolMidPosition.y - SlotUtilityFunctions.GetPayboxHeight(slotType) / 2f, SlotUtilityFunctions.GetPayboxWidth(slotType), SlotUtilityFunctions.GetPayboxHeight(slotType));
			int startPoint_index;
			int endPoint_index;
			// If corner 0 lies left of the box, the end corners 1 and 2 are replaced; otherwise
			// the start corners 0 and 3 are. The side tests then move those two corners onto the
			// box boundary.
			if (quad.points[0].x < rect.x)
			{
				startPoint_index = 1;
				endPoint_index = 2;
			}
			else
			{
				startPoint_index = 0;
				endPoint_index = 3;
			}
			// Sides are tested in the order left, right, the edge at rect.y, then the edge at
			// rect.y + rect.h. Each later test uses the corners already moved, and a later hit
			// overwrites an earlier one.
			PhantomPoint lineIntersection = GetLineIntersection(quad.points[0].x, quad.points[0].y, quad.points[1].x, quad.points[1].y, rect.x, rect.y, rect.x, rect.y + rect.h, true);
			PhantomPoint lineIntersection2 = GetLineIntersection(quad.points[3].x, quad.points[3].y, quad.points[2].x, quad.points[2].y, rect.x, rect.y, rect.x, rect.y + rect.h, true);
			if (lineIntersection.x != -1f && lineIntersection.y != -1f)
			{
				quad.points[startPoint_index].x = lineIntersection.x;
				quad.points[startPoint_index].y = lineIntersection.y;
			}
			if (lineIntersection2.x != -1f && lineIntersection2.y != -1f)
			{
				quad.points[endPoint_index].x = lineIntersection2.x;
				quad.points[endPoint_index].y = lineIntersection2.y;
			}
			lineIntersection = GetLineIntersection(quad.points[0].x, quad.points[0].y, quad.points[1].x, quad.points[1].y, rect.x + rect.w, rect.y, rect.x + rect.w, rect.y + rect.h, true);
			lineIntersection2 = GetLineIntersection(quad.points[3].x, quad.points[3].y, quad.points[2].x, quad.points[2].y, rect.x + rect.w, rect.y, rect.x + rect.w, rect.y + rect.h, true);
			if (lineIntersection.x != -1f && lineIntersection.y != -1f)
			{
				quad.points[startPoint_index].x = lineIntersection.x;
				quad.points[startPoint_index].y = lineIntersection.y;
			}
			if (lineIntersection2.x != -1f && lineIntersection2.y != -1f)
			{
				quad.points[endPoint_index].x = lineIntersection2.x;
				quad.points[endPoint_index].y = lineIntersection2.y;
			}
			lineIntersection = GetLineIntersection(quad.points[0].x, quad.points[0].y, quad.points[1].x, quad.points[1].y, rect.x, rect.y, rect.x + rect.w, rect.y, true);
			lineIntersection2 = GetLineIntersection(quad.points[3].x, quad.points[3].y, quad.points[2].x, quad.points[2].y, rect.x, rect.y, rect.x + rect.w, rect.y, true);
			if (lineIntersection.x != -1f && lineIntersection.y != -1f)
			{
				quad.points[startPoint_index].x = lineIntersection.x;
				quad.points[startPoint_index].y = lineIntersection.y;
			}
			if (lineIntersection2.x != -1f && lineIntersection2.y != -1f)
			{
				quad.points[endPoint_index].x = lineIntersection2.x;
				quad.points[endPoint_index].y = lineIntersection2.y;
			}
			lineIntersection = GetLineIntersection(quad.points[0].x, quad.points[0].y, quad.points[1].x, quad.points[1].y, rect.x, rect.y + rect.h, rect.x + rect.w, rect.y + rect.h, true);
			lineIntersection2 = GetLineIntersection(quad.points[3].x, quad.points[3].y, quad.points[2].x, quad.points[2].y, rect.x, rect.y + rect.h, rect.x + rect.w, rect.y + rect.h, true);
			if (lineIntersection.x != -1f && lineIntersection.y != -1f)
			{
				quad.points[startPoint_index].x = lineIntersection.x;
				quad.points[startPoint_index].y = lineIntersection.y;
			}
			if (lineIntersection2.x != -1f && lineIntersection2.y != -1f)
			{
				quad.points[endPoint_index].x = lineIntersection2.x;
				quad.points[endPoint_index].y = lineIntersection2.y;
			}
			// When every corner ends up inside the box, the quad collapses onto corner 0 and has
			// zero area, so nothing of it shows over the box.
			if (PhantomUtil.IsPointInRect(quad.points[0], rect) && PhantomUtil.IsPointInRect(quad.points[1], rect) && PhantomUtil.IsPointInRect(quad.points[2], rect) && PhantomUtil.IsPointInRect(quad.points[3], rect))
			{
				quad.points[1].x = quad.points[0].x;
				quad.points[2].x = quad.points[0].x;
				quad.points[3].x = quad.points[0].x;
				quad.points[1].y = quad.points[0].y;
				quad.points[2].y = quad.points[0].y;
				quad.points[3].y = quad.points[0].y;
			}
		}

		/// <summary>
		/// Reports whether a payline counts as left-side for this layout. With four rows, paylines
		/// 0 to 19 are left-side. Otherwise the remainder by 20 decides: payline 27 gives 7 and is
		/// left-side, while payline 30 gives 10 and is not.
		/// </summary>
		public bool IsLeftSidePayline(int payline)
		{
			if (SlotUtilityFunctions.GetSlotRowCount(slotType) == 4)
			{
				if (payline < 20)
				{
					return true;
				}
				return false;
			}
			if (payline % 20 >= 0 && payline % 20 <= 8)
			{
				return true;
			}
			// Since payline % 20 is at most 19 for non-negative paylines, this range matches only
			// a remainder of 19, as for payline 39.
			if (payline % 20 >= 19 && payline % 20 <= 22)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Draws one box centered on the middle of the given reel and row, sized by the slot type's
		/// paybox width and height; winAmount is not read here.
		/// </summary>
		public override void DrawPaybox(int reel, int row, long winAmount, PhantomColor color)
		{
			// The special animation replaces the box entirely and skips the blink, so its
			// brightness never changes.
			if (bUseSpecialPayboxAnim && bToggleSpecialPaybox)
			{
				specialPayboxAnim.Update();
				specialPayboxAnim.DrawMid(SlotUtilityFunctions.GetSymbolMidPosition(reel, row, slotType), null);
				return;
			}
			float brightness = 1f;
			float now = PhantomUtil.PhantomGetTimeMS();
			// Works on a copy so dimming does not alter the color passed in; alpha is never
			// scaled.
			PhantomColor phantomColor = new PhantomColor(color.r, color.g, color.b, color.a);
			// Blink cycle: once the clock is more than 620 ms past the end of the last dark phase,
			// a new 180 ms dark phase begins, giving one half-brightness flash about every 800 ms.
			// A phase starting at 1000 ms runs to 1180, and the next starts after 1800.
			if (now > fLastDarkTime + 620f)
			{
				fGoDarkUntilTime = now + 180f;
				fLastDarkTime = fGoDarkUntilTime;
			}
			if (now < fGoDarkUntilTime)
			{
				brightness = 0.5f;
			}
			phantomColor.r *= brightness;
			phantomColor.g *= brightness;
			phantomColor.b *= brightness;
			float payboxWidth = SlotUtilityFunctions.GetPayboxWidth(slotType);
			float payboxHeight = SlotUtilityFunctions.GetPayboxHeight(slotType);
			RenderTransform transform = new RenderTransform();
			transform.color = phantomColor;
			PhantomRect rect = new PhantomRect(0f, 0f, payboxWidth, payboxHeight);
			PhantomPoint symbolMidPosition = SlotUtilityFunctions.GetSymbolMidPosition(reel, row, slotType);
			rect.x = symbolMidPosition.x - payboxWidth / 2f;
			rect.y = symbolMidPosition.y - payboxHeight / 2f;
			payboxDrawable.Draw(rect, transform);
		}

		/// <summary>
		/// Draws a winning payline: the line mesh first, then a box on each of the first
		/// symbolCount reels, so the boxes sit over the line. winAmount is not read here.
		/// </summary>
		public override void DrawPayline(int payline, int symbolCount, long winAmount, bool useOffset)
		{
			float payboxWidth = SlotUtilityFunctions.GetPayboxWidth(slotType);
			float payboxHeight = SlotUtilityFunctions.GetPayboxHeight(slotType);
			float now = PhantomUtil.PhantomGetTimeMS();
			float brightness = 1f;
			// Same blink test as DrawPaybox on the same fields, so lines and boxes dim together
			// whichever is drawn first.
			if (now > fLastDarkTime + 620f)
			{
				fGoDarkUntilTime = now + 180f;
				fLastDarkTime = fGoDarkUntilTime;
			}
			if (now < fGoDarkUntilTime)
			{
				brightness = 0.5f;
			}
			PhantomColor phantomColor = SlotUtilityFunctions.GetPaylineColor(payline, slotType, 20);
			// With useOffset set, the line and boxes stay at full brightness.
			if (!useOffset)
			{
				phantomColor.r *= brightness;
				phantomColor.g *= brightness;
				phantomColor.b *= brightness;
			}
			// The id carries the current, possibly dimmed, color, so dark and bright moments
			// present different color values in the lookup key.
			object id = new object[]
			{
				payline,
				symbolCount,
				new Color(phantomColor.r, phantomColor.g, phantomColor.b, phantomColor.a)
			};
			// The name changes with free-spin mode and encodes payline and symbol count, e.g.
			// payline_3-4 for payline 3 with four symbols.
			string name = ((!m_freeSpinMode) ? "payline_" : "freespin_payline") + payline + "-" + symbolCount;
			PhantomQuadArrayMeshRenderable quadArray = DrawUtils.GetGameRenderer().GetOrCreateQuadArray(id, name, CreatePaylineQuadArray);
			// A null result skips the line, but the boxes below are still drawn.
			if (quadArray != null)
			{
				quadArray.Draw(null, null);
			}
			RenderTransform renderTransform = new RenderTransform();
			PhantomRect phantomRect = new PhantomRect(0f, 0f, payboxWidth, payboxHeight);
			for (int i = 0; i < symbolCount; i++)
			{
				renderTransform.color = phantomColor;
				// Paylines 20 and above count reels from the right: i = 0 is reel 4, so three
				// symbols cover reels 4, 3 and 2. The row still comes from the payline's own
				// shape.
				if (payline >= 20)
				{
					PhantomPoint symbolMidPosition = SlotUtilityFunctions.GetSymbolMidPosition(4 - i, SlotUtilityFunctions.GetPaylineShape(payline, slotType).GetRowForReel(4 - i), slotType);
					if (bUseRightToLeftLines)
					{
						// The frame advances every 125 ms since the last payline change and wraps
						// after seven frames; payline 23 at 1000 ms elapsed gives frame 8 % 7 = 1
						// and tile 3 * 7 + 1 = 22. These tiles ignore the blink and the special
						// animation.
						float elapsed = PhantomUtil.PhantomGetTimeMS() - fLastPaylineChangedTime;
						int index = (int)(elapsed / 125f);
						index = payline % 20 * 7 + index % 7;
						rightToLeftPayboxTileMap.DrawMid(index, symbolMidPosition, null);
						continue;
					}
					phantomRect.x = symbolMidPosition.x - payboxWidth / 2f;
					phantomRect.y = symbolMidPosition.y - payboxHeight / 2f;
					// As in DrawPaybox, the special animation replaces the texture box and ignores
					// the blink color.
					if (bUseSpecialPayboxAnim && bToggleSpecialPaybox)
					{
						specialPayboxAnim.Update();
						specialPayboxAnim.DrawMid(symbolMidPosition, null);
						continue;
					}
					payboxDrawable.Draw(phantomRect, renderTransform);
					continue;
				}
				// Paylines below 20 run left to right, reel i taking the row the shape gives for
				// it.
				PhantomPoint symbolMidPosition2 = SlotUtilityFunctions.GetSymbolMidPosition(i, SlotUtilityFunctions.GetPaylineShape(payline, slotType).GetRowForReel(i), slotType);
				phantomRect.x = symbolMidPosition2.x - payboxWidth / 2f;
				phantomRect.y = symbolMidPosition2.y - payboxHeight / 2f;
				if (bUseSpecialPayboxAnim && bToggleSpecialPaybox)
				{
					specialPayboxAnim.Update();
					specialPayboxAnim.DrawMid(symbolMidPosition2, null);
					continue;
				}
				payboxDrawable.Draw(phantomRect, renderTransform);
			}
		}

		/// <summary>
		/// Takes effect only while bUseSpecialPayboxAnim is true; passing false falls back to the
		/// blinking texture box.
		/// </summary>
		public void ToggleSpecialPaybox(bool bUse)
		{
			bToggleSpecialPaybox = bUse;
		}

		/// <summary>
		/// Call when the shown payline changes. Zeroing fGoDarkUntilTime ends any dark phase at
		/// once, and setting fLastDarkTime to the current time delays the next one by 620 ms. The
		/// right-to-left frame clock restarts at frame 0, and the special animation is stopped and
		/// then started again.
		/// </summary>
		public override void SetLastPaylineChangedTime()
		{
			fLastPaylineChangedTime = PhantomUtil.PhantomGetTimeMS();
			fGoDarkUntilTime = 0f;
			fLastDarkTime = fLastPaylineChangedTime;
			if (bUseSpecialPayboxAnim)
			{
				specialPayboxAnim.StopAnimating();
				specialPayboxAnim.StartAnimating();
			}
		}

		public override void SetSkittleOffset(PhantomPoint newSkittleOffset)
		{
			skittleOffset = newSkittleOffset;
		}

		public override PhantomPoint GetSkittleOffset()
		{
			return skittleOffset;
		}
	}
}
