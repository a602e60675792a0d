namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// One straight piece of a composite of paylines: its ends, the quad drawn for it and the
	/// part of the line texture it shows. A piece shared by several lines is kept once.
	/// </summary>
	public struct CompLineSeg
	{
		public PhantomPoint pStart;
		public PhantomPoint pEnd;
		public Quad pPaylineQuad;
		public PhantomRect uvRect;
	}
}
