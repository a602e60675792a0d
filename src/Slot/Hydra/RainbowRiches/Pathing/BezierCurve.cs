namespace RENNOTIA.Foundation.Slot.Hydra.RainbowRiches.Pathing
{
	/// <summary>
	/// A cubic curve from (0, 0) to (1, 1) through two control points; GenerateCurve samples it at
	/// evenly spaced steps.
	/// </summary>
	public class BezierCurve
	{
		private PhantomPoint _p1, _p2;

		public BezierCurve(PhantomPoint p1, PhantomPoint p2)
		{
			_p1 = p1;
			_p2 = p2;
		}

		/// <summary>
		/// An S curve, slow at both ends: the control points sit at (fPull, fFlat) and
		/// (1 - fPull, 1 - fFlat).
		/// </summary>
		public static BezierCurve CreateSCurve(float fFlat, float fPull)
		{
			return new BezierCurve(new PhantomPoint(fPull, fFlat), new PhantomPoint(1.0f - fPull, 1.0f - fFlat));
		}

		/// <summary>
		/// iPoints points from the start (0, 0) to the end (1, 1).
		/// </summary>
		public PhantomPoint[] GenerateCurve(int iPoints)
		{
			PhantomPoint[] points = new PhantomPoint[iPoints];
			for (int i = 0; i < iPoints; i++)
			{
				float t = iPoints > 1 ? (float)i / (iPoints - 1) : 1.0f;
				float u = 1.0f - t;
				float a = 3.0f * u * u * t;
				float b = 3.0f * u * t * t;
				float c = t * t * t;
				points[i] = new PhantomPoint(a * _p1.x + b * _p2.x + c, a * _p1.y + b * _p2.y + c);
			}
			return points;
		}
	}
}
