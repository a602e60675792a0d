/*
 * Collects IResult objects in fFrame alongside a FrameInfo. Cleanup is passed on to each result
 * while the list keeps its entries, and Clone copies each result through its own Clone into a new
 * Frame. The copy gets a fresh FrameInfo, not this frame's searchInformation.
 */
namespace RENNOTIA.Foundation.Slot
{
	public class Frame
	{
		public System.Collections.Generic.List<IResult> fFrame = new System.Collections.Generic.List<IResult>();
		public FrameInfo searchInformation = new FrameInfo();

		public Frame()
		{
		}

		public void Add(IResult irResultIn)
		{
			fFrame.Add(irResultIn);
		}

		public void Cleanup()
		{
			for (int i = 0; i < fFrame.Count; i++)
			{
				fFrame[i].Cleanup();
			}

		}

		public Frame Clone()
		{
			Frame frameClone = new Frame();

			foreach (IResult tempResult in fFrame)
			{
				frameClone.Add(tempResult.Clone());
			}
			return frameClone;
		}

	}
}
