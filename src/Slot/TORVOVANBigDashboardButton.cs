namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// A large button of the classic cabinet's dashboard (help menu, denomination): a dashboard
	/// button whose label can be moved and resized against the button (SetLabelOffset).
	/// </summary>
	public class TORVOVANBigDashboardButton : TORVOVANSmallDashboardButton
	{
		public TORVOVANBigDashboardButton(PhantomTexture atlas, PhantomPoint mid, PhantomRect touchRect, PhantomRect labelUVRect)
			: base(atlas, mid, touchRect, labelUVRect)
		{
		}

		/// <summary>
		/// x and y move the label from the button's draw rect; w and h are added to its size.
		/// </summary>
		public void SetLabelOffset(PhantomRect offset)
		{
			m_labelOffset = offset;
		}
	}
}
