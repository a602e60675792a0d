namespace RENNOTIA.Foundation
{
	/// <summary>
	/// Angle constants for the sprite and point rotations.
	/// </summary>
	public static class MathUtil
	{
		/// <summary>
		/// Multiplies degrees into radians.
		/// </summary>
		public const float _pi_OVER_180 = (float)(System.Math.PI / 180.0);
	}
}
