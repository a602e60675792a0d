/*
 * Holds an ordered queue of frames, each a list of results, which AdvanceFrame consumes from the
 * front. The queue can be cloned frame by frame, searched for matching results, or rebuilt with
 * its matches swapped out.
 */
namespace RENNOTIA.Foundation.Slot
{
	public class FrameInfo
	{
		public int iFrameId;
		public FrameInfo()
		{ }
	}

	public class FrameSequence
	{

		public System.Collections.Generic.List<Frame> lfFrameSequence = new System.Collections.Generic.List<Frame>();

		public FrameSequence()
		{
		}

		public void AdvanceFrame()
		{
			// Drops the front frame without calling its Cleanup, and List.RemoveAt throws if the
			// sequence is empty.
			lfFrameSequence.RemoveAt(0);
		}

		public void Add(Frame fFrameIn)
		{
			lfFrameSequence.Add(fFrameIn);
		}

		public void Cleanup()
		{
			for (int i = 0; i < lfFrameSequence.Count; i++)
			{
				// Each frame's Cleanup runs before the list is emptied.
				lfFrameSequence[i].Cleanup();
			}
			lfFrameSequence.Clear();
		}

		public FrameSequence Clone()
		{
			FrameSequence sequenceClone = new FrameSequence();
			foreach (Frame frametemp in lfFrameSequence)
			{
				sequenceClone.Add(frametemp.Clone());
			}
			return sequenceClone;
		}

		public System.Collections.Generic.List<IResult> FindResults(System.Func<IResult, FrameInfo, bool> searchFunc, System.Func<IResult, IResult> toDoResult = null)
		{
			System.Collections.Generic.List<IResult> resultList = new System.Collections.Generic.List<IResult>();

			foreach (Frame tempFrame in lfFrameSequence)
			{
				foreach (IResult tempResult in tempFrame.fFrame)
				{
					if (searchFunc(tempResult, tempFrame.searchInformation))
						resultList.Add(toDoResult != null ? toDoResult(tempResult) : tempResult);
				}
			}

			return resultList;
		}

		public void ReplaceResults(System.Func<IResult, FrameInfo, bool> searchFunc, System.Func<IResult, IResult> replace)
		{

			System.Collections.Generic.List<Frame> tempList = new System.Collections.Generic.List<Frame>();
			Frame tempFrame;
			foreach (Frame tFrame in lfFrameSequence)
			{
				tempFrame = new Frame();
				foreach (IResult tempResult in tFrame.fFrame)
				{
					if (searchFunc(tempResult, tFrame.searchInformation))
						tempFrame.Add(replace(tempResult));
					else
						tempFrame.Add(tempResult.Clone());
				}
				tempList.Add(tempFrame.Clone());
			}
			// The sequence now holds new frames: matched results come from replace, the rest are
			// clones, and each rebuilt frame was cloned once more.
			lfFrameSequence = tempList;

		}
	}
}
