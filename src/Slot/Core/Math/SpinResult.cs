namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Base of the results a math model's generators put into a Frame.
	/// </summary>
	public abstract class Result
	{
	}

	/// <summary>
	/// The reel stops drawn for one reel set and the window of symbols they show.
	/// </summary>
	public class SpinResult : Result, IResult
	{
		public int iReelSetId;
		public int[] iReelStops;
		public PayWindow pwPayWindow;

		public SpinResult( int nReels )
		{
			iReelStops = new int[nReels];
		}

		/// <summary>
		/// The stops are drawn by the math model (SetupNorvaTixFrame); nothing is read from earlier
		/// frames.
		/// </summary>
		public virtual void SetupResult( Frame lPreviousResults )
		{
		}

		public virtual void Cleanup()
		{
		}

		public virtual IResult Clone()
		{
			SpinResult clone = new SpinResult( iReelStops.Length );
			clone.iReelSetId = iReelSetId;
			iReelStops.CopyTo( clone.iReelStops, 0 );
			clone.pwPayWindow = ( pwPayWindow != null ) ? pwPayWindow.Clone() : null;
			return clone;
		}
	}
}
