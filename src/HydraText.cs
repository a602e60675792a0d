
/*
 * Adapts a PhantomText to IAsset, so text can be pooled by AssetPool and drawn by a HydraSprite.
 * It has no animation: the animation calls do nothing and its duration is 0.
 */
namespace RENNOTIA.Foundation
{
	public class HydraText : IAsset
	{
		PhantomFont font_OwnedFont;
		PhantomText text_OwnedText;
		AssetPool assetPool_OwningPool;

		float fDrawWithinWidth; //The width to draw this text within.

		public HydraText(PhantomFont font_FontToUse, float drawWithinWidth = 1.0f)
		{
			font_OwnedFont = font_FontToUse;
			text_OwnedText = new PhantomText (font_OwnedFont);

			fDrawWithinWidth = drawWithinWidth;
		}

		/// <summary>
		/// The clone records the pool, which ReleaseAsset needs. An instance not made here, such as
		/// a pool's prototype, has no pool, so releasing it does nothing.
		/// </summary>
		public IAsset CloneAsset(AssetPool pPool)
		{
			HydraText text_Clone = new HydraText(font_OwnedFont, fDrawWithinWidth);
			text_Clone.assetPool_OwningPool = pPool;
			return text_Clone;
		}

		public bool EqualsAsset(IAsset Other)
		{
			return this == Other;
		}

		public void ReleaseAsset()
		{
			if(assetPool_OwningPool != null)
			{
				assetPool_OwningPool.ReleaseAsset(this);
			}
		}

		public void StartAnimating()
		{
		}

		public void StopAnimating()
		{
		}

		public float GetAssetDuration()
		{
			return 0;
		}

		public void UpdateAsset(float x, float y)
		{
			text_OwnedText.Update();
		}

		/// <summary>
		/// The anchor is set from the given point on every draw, because UpdateAsset ignores its
		/// position.
		/// </summary>
		public void DrawAsset(float x, float y, RenderTransform pTransform = null)
		{
			text_OwnedText.SetAnchorPosition(x, y);
			text_OwnedText.DrawWithinWidth(fDrawWithinWidth, pTransform);
		}

		public void SetLoops(bool bLoop)
		{
		}

		public void SetText(string sText)
		{
			text_OwnedText.SetText(sText);
		}
	}
}
