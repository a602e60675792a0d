namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The Hydra slot line's button palette: a PhantomButtonPalette whose children are also reached
	/// by their index (in the order they were added), to enable them, read whether they are enabled
	/// or hand them one event handler, as the pick bonuses and the popups do.
	/// </summary>
	public class HydraPhantomButtonPalette : PhantomButtonPalette
	{
		public HydraPhantomButtonPalette()
		{
		}

		public int GetNumberOfChildren()
		{
			return m_children.Count;
		}

		/// <summary>
		/// Whether child iChild is enabled (can be pressed).
		/// </summary>
		public bool GetChildActive(int iChild)
		{
			return m_children[iChild].GetEnabled();
		}

		public void SetAllChildrenActive(bool bActive)
		{
			for (int i = 0; i < m_children.Count; i++)
			{
				m_children[i].SetEnabled(bActive);
			}
		}

		/// <summary>
		/// Child iChild reports its releases to handler, instead of the handler it had.
		/// </summary>
		public void SetChildButtonEventHandler(int iChild, PhantomButton.HandleButtonEvent handler)
		{
			m_children[iChild].buttonEventHandler = handler;
		}
	}
}
