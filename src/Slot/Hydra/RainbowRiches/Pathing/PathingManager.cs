using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.RainbowRiches.Pathing
{
	/// <summary>
	/// A path of nodes (closed into a loop by SetLastNodeToLoop) and the followers on it. Draw
	/// draws the followers from the smallest (farthest) to the largest, calling drawLayerCallBack
	/// with each place in that order before the follower at it, so a caller can draw its own layer
	/// between them.
	/// </summary>
	public class PathingManager
	{
		public System.Action<int> drawLayerCallBack;

		private List<PathingNode> _pList_Nodes = new List<PathingNode>();
		private List<PathingFollower> _pList_Followers = new List<PathingFollower>();

		public void AddNode(PathingNode node)
		{
			node.ID = _pList_Nodes.Count;
			if (_pList_Nodes.Count > 0)
			{
				_pList_Nodes[_pList_Nodes.Count - 1].next = node;
			}
			_pList_Nodes.Add(node);
		}

		public void SetLastNodeToLoop()
		{
			_pList_Nodes[_pList_Nodes.Count - 1].next = _pList_Nodes[0];
		}

		public PathingFollower CreateFollowerAtLocation(int iNodeID)
		{
			PathingFollower follower = new PathingFollower(_pList_Nodes[iNodeID]);
			_pList_Followers.Add(follower);
			return follower;
		}

		/// <summary>
		/// The follower by the order it was created in.
		/// </summary>
		public PathingFollower GetFollower(int iFollower)
		{
			return _pList_Followers[iFollower];
		}

		public void ShiftAllFollowers(int iNodes)
		{
			foreach (PathingFollower follower in _pList_Followers)
			{
				follower.Shift(iNodes);
			}
		}

		public void QueueMoveAllFollowersToNext(float fStartTime, float fDuration)
		{
			foreach (PathingFollower follower in _pList_Followers)
			{
				follower.QueueMoveToNext(fStartTime, fDuration);
			}
		}

		public void Update()
		{
			foreach (PathingFollower follower in _pList_Followers)
			{
				follower.Update();
			}
		}

		public void Draw()
		{
			List<PathingFollower> order = new List<PathingFollower>(_pList_Followers);
			order.Sort((a, b) => a.GetCurrentScale().CompareTo(b.GetCurrentScale()));
			for (int i = 0; i < order.Count; i++)
			{
				if (drawLayerCallBack != null)
				{
					drawLayerCallBack(i);
				}
				order[i].Draw();
			}
		}

		public void SetFadeLevel(float fFadeLevel)
		{
			foreach (PathingFollower follower in _pList_Followers)
			{
				follower.SetFadeLevel(fFadeLevel);
			}
		}
	}
}
