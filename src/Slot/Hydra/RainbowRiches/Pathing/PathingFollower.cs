using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.RainbowRiches.Pathing
{
	/// <summary>
	/// Sprites that ride the path together: each child keeps its offset from the follower's point,
	/// scaled with it. Queued moves take the follower from its node to the next one, each from its
	/// start time over its duration (ms).
	/// </summary>
	public class PathingFollower
	{
		private PathingNode _pCurrentNode;
		private List<PhantomSprite> _pList_Sprites = new List<PhantomSprite>();
		private List<PhantomPoint> _pList_Offsets = new List<PhantomPoint>();
		private Queue<float[]> _pQueue_Moves = new Queue<float[]>();

		public PathingFollower(PathingNode startNode)
		{
			_pCurrentNode = startNode;
		}

		public void AddChildSprite(PhantomSprite sprite, PhantomPoint offset)
		{
			_pList_Sprites.Add(sprite);
			_pList_Offsets.Add(offset);
		}

		public PathingNode GetCurrentNode()
		{
			return _pCurrentNode;
		}

		public float GetCurrentScale()
		{
			return _pCurrentNode.scale;
		}

		/// <summary>
		/// Moves at once, n nodes on, dropping any queued moves.
		/// </summary>
		public void Shift(int iNodes)
		{
			_pQueue_Moves.Clear();
			for (int i = 0; i < iNodes && _pCurrentNode.next != null; i++)
			{
				_pCurrentNode = _pCurrentNode.next;
			}
		}

		public void QueueMoveToNext(float fStartTime, float fDuration)
		{
			_pQueue_Moves.Enqueue(new float[] { fStartTime, fDuration });
		}

		public void Update()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			float fFraction = 0.0f;

			while (_pQueue_Moves.Count > 0 && fTime >= _pQueue_Moves.Peek()[0])
			{
				float[] move = _pQueue_Moves.Peek();
				if (_pCurrentNode.next == null || fTime >= move[0] + move[1])
				{
					_pQueue_Moves.Dequeue();
					_pCurrentNode = _pCurrentNode.next ?? _pCurrentNode;
					continue;
				}
				fFraction = (fTime - move[0]) / move[1];
				break;
			}

			PathingNode to = fFraction > 0.0f ? _pCurrentNode.next : _pCurrentNode;
			PhantomPoint from = _pCurrentNode.GetPosition();
			float x = from.x + (to.GetPosition().x - from.x) * fFraction;
			float y = from.y + (to.GetPosition().y - from.y) * fFraction;
			float scale = _pCurrentNode.scale + (to.scale - _pCurrentNode.scale) * fFraction;

			for (int i = 0; i < _pList_Sprites.Count; i++)
			{
				_pList_Sprites[i].SetScale(scale);
				_pList_Sprites[i].SetMidPosition(new PhantomPoint(x + _pList_Offsets[i].x * scale, y + _pList_Offsets[i].y * scale));
				_pList_Sprites[i].Update();
			}
		}

		public void Draw()
		{
			foreach (PhantomSprite sprite in _pList_Sprites)
			{
				sprite.Draw();
			}
		}

		public void SetFadeLevel(float fFadeLevel)
		{
			foreach (PhantomSprite sprite in _pList_Sprites)
			{
				sprite.SetFadeLevel(fFadeLevel);
			}
		}
	}
}
