/*
 * Pairs one IAsset with a midpoint, a render transform and an action queue. Update runs queued
 * actions before updating the asset, so position or fade changes they make apply in the same
 * frame. Draw passes the transform to the asset only while alpha is above 0. PrepareDestroy ends
 * the actions, then calls ReleaseAsset on the asset and drops both references.
 */
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation
{
	public class HydraSprite
	{
		HydraActionQueue actionQueue_ActionQueue;

		IAsset asset_OwnedAsset;
		PhantomPoint point_Mid;

		RenderTransform renderTransform_Transform;

	    public HydraSprite(IAsset asset, PhantomPoint pMid = new PhantomPoint(), float fFadeLevel = 1.0f)
		{
			// A zero point, which is also the default, is replaced by (0.5, 0.5), so an exact
			// origin can only be set later through MidPosition.
			if(pMid.x == 0 && pMid.y == 0)
			{
				pMid = new PhantomPoint(0.5f, 0.5f);
			}

			asset_OwnedAsset = asset;
			point_Mid = pMid;

			actionQueue_ActionQueue = new HydraActionQueue();
			renderTransform_Transform = new RenderTransform();

			FadeLevel = fFadeLevel;
	    }

		public RenderTransform Transform
		{
			get{return renderTransform_Transform;}
		}

		public PhantomPoint MidPosition
		{
			get{return point_Mid;}
			set{point_Mid = value;}
		}

		public HydraActionQueue ActionQueue
		{
			get{return actionQueue_ActionQueue;}
		}

		/// <summary>
		/// Stored as the transform's alpha; negative values clamp to 0, and values above 1 are
		/// kept.
		/// </summary>
		public float FadeLevel
		{
			get{return renderTransform_Transform.color.a;}
			set
			{
				if(value < 0.0f)
				{
					renderTransform_Transform.color.a = 0;
				}
				else
				{
					renderTransform_Transform.color.a = value;
				}
			}
		}

		public float Scale
		{
			get{return renderTransform_Transform.globalScale;}
			set{renderTransform_Transform.globalScale = value;}
		}

		public IAsset Asset
		{
			get{return asset_OwnedAsset;}
		}

		public void Start()
		{
			asset_OwnedAsset.StartAnimating();
		}

		public void Stop()
		{
			asset_OwnedAsset.StopAnimating();
		}

		public void SetLoops(bool bLoops)
		{
			asset_OwnedAsset.SetLoops(bLoops);
		}

		public void Update()
		{
			actionQueue_ActionQueue.Update(this);
			asset_OwnedAsset.UpdateAsset(point_Mid.x, point_Mid.y);
		}

		public void Draw()
		{
			if(renderTransform_Transform.color.a > 0)
			{
				asset_OwnedAsset.DrawAsset(point_Mid.x, point_Mid.y, renderTransform_Transform);
			}
		}

		public void PrepareDestroy()
		{
			// Actions are ended while the asset is still attached. Afterwards both fields are
			// null, so Update, Start or Stop would throw.
			actionQueue_ActionQueue.EndAllActions(this);

			asset_OwnedAsset.ReleaseAsset();
			asset_OwnedAsset = null;

			actionQueue_ActionQueue = null;
		}

		public float GetAssetDuration()
		{
			return asset_OwnedAsset.GetAssetDuration();
		}
	}
}
