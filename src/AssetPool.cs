/*
 * Keeps clones of one prototype asset, split into an inactive list and an active list.
 * GetAvailableAsset hands out an inactive clone or makes a new one, so the pool only grows.
 * ReleaseAsset and ReleaseAll move clones back for reuse. The prototype itself is never handed
 * out.
 */
using System;
using System.Collections.Generic;

namespace RENNOTIA.Foundation
{
	public class AssetPool
	{
		List<IAsset> assets_Inactive;
		List<IAsset> assets_Active;

		int iDefaultCount;

		IAsset asset_PooledAsset;

		public AssetPool(IAsset asset_ToGovern, int iDefCount = 1)
		{
			asset_PooledAsset = asset_ToGovern;
			iDefaultCount = iDefCount;

			assets_Active = new List<IAsset>();
			assets_Inactive = new List<IAsset>();

			// iDefCount clones are made up front; 0 leaves the pool empty until the first request.
			PopulatePool();
		}

		public IAsset GetAvailableAsset()
		{
			IAsset asset_ToReturn;

			if (assets_Inactive.Count > 0)
			{
				//Remove the first one
				asset_ToReturn = assets_Inactive[0];
				assets_Inactive.Remove(asset_ToReturn);

				assets_Active.Add(asset_ToReturn);
			}
			else
			{
				//Create a new one
				asset_ToReturn = asset_PooledAsset.CloneAsset(this);
				assets_Active.Add(asset_ToReturn);
			}

			return asset_ToReturn;
		}

		public void ReleaseAsset(IAsset asset_ToRelease)
		{
			List<IAsset> assets_ToMove = new List<IAsset>();

			// Matching uses Equals, not EqualsAsset, and an asset that is not active is ignored.
			// Matches are gathered first because a List cannot be changed while it is being
			// enumerated.
			foreach (IAsset asset_ActiveAsset in assets_Active)
			{
				//This might come in a different format, like clone.
				if (asset_ActiveAsset.Equals(asset_ToRelease))
				{
					assets_ToMove.Add(asset_ActiveAsset);
				}
			}

			foreach (IAsset asset_ToMove in assets_ToMove)
			{
				assets_Active.Remove(asset_ToMove);
				assets_Inactive.Add(asset_ToMove);
			}

			assets_ToMove.Clear();
		}

		public void ReleaseAll()
		{
			List<IAsset> assets_ToMove = new List<IAsset>();

			foreach (IAsset asset_ActiveAsset in assets_Active)
			{
				assets_ToMove.Add(asset_ActiveAsset);
			}

			foreach (IAsset asset_ToMove in assets_ToMove)
			{
				assets_Active.Remove(asset_ToMove);
				assets_Inactive.Add(asset_ToMove);
			}

			assets_ToMove.Clear();
		}

		void PopulatePool()
		{
			for (int i = 0; i < iDefaultCount; i++)
			{
				IAsset asset_ToAdd = asset_PooledAsset.CloneAsset(this);
				assets_Inactive.Add(asset_ToAdd);
			}
		}
	}
}
