namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The Hydra slot line's button: a PhantomButton placed by the mid point of its art (drawn from
	/// up to four state textures) with its own touch rect, and carrying an event ID that every event
	/// it raises reports, so that one handler can serve a row of buttons (pick boxes, reel cheats).
	/// </summary>
	public class HydraPhantomButton : PhantomButton
	{
		protected int iEventID;

		/// <summary>
		/// A button with no touch region and no art yet; it is placed later (SetLocation).
		/// </summary>
		public HydraPhantomButton()
			: this(new PhantomRect(), new PhantomPoint())
		{
		}

		/// <summary>
		/// moRect is the touch region; the art is drawn centred on pDrawMidPoint, its rect sized by
		/// the base texture (an empty rect when there is none, as for invisible touch regions).
		/// </summary>
		public HydraPhantomButton(PhantomRect moRect, PhantomPoint pDrawMidPoint, PhantomTexture pTexture_Base = null, PhantomTexture pTexture_MouseOver = null, PhantomTexture pTexture_Pressed = null, PhantomTexture pTexture_Disabled = null)
			: base(moRect, CreateDrawRect(pDrawMidPoint, pTexture_Base), pTexture_Base, pTexture_MouseOver, pTexture_Pressed, pTexture_Disabled)
		{
			iEventID = 0;
		}

		private static PhantomRect CreateDrawRect(PhantomPoint pDrawMidPoint, PhantomTexture pTexture_Base)
		{
			float fWidth = (pTexture_Base != null) ? pTexture_Base.GetWidth() : 0f;
			float fHeight = (pTexture_Base != null) ? pTexture_Base.GetHeight() : 0f;
			return PhantomUtil.CreateRectFromCenterCoord(pDrawMidPoint, fWidth, fHeight);
		}

		public void SetEventID(int iID)
		{
			iEventID = iID;
		}

		public int GetEventID()
		{
			return iEventID;
		}

		/// <summary>
		/// Moves the touch region only; the art stays where it is drawn.
		/// </summary>
		public void SetMORect(PhantomRect pRect)
		{
			m_moRect = pRect;
		}

		/// <summary>
		/// Binds the key of this key code number (a KeyCode value) to the button.
		/// </summary>
		public void SetKeybind(uint iKeyCode)
		{
			SetKeybind((UnityEngine.KeyCode)iKeyCode);
		}

		public PhantomPoint GetDrawMidPosition()
		{
			return m_buttonDrawRect.Center();
		}

		/// <summary>
		/// Runs the button as PhantomButton does, with this button's event ID put in the press and
		/// release events it raises. A handler that sets another handler while it runs keeps it.
		/// </summary>
		public override void Update()
		{
			HandleButtonEvent pReleaseHandler = buttonEventHandler;
			HandleOnClickEvent pPressHandler = onClickEventHandler;
			HandleButtonEvent pReleaseWithID = null;
			HandleOnClickEvent pPressWithID = null;
			if (pReleaseHandler != null)
			{
				pReleaseWithID = delegate(ButtonEvent e) { e.eventID = iEventID; pReleaseHandler(e); };
				buttonEventHandler = pReleaseWithID;
			}
			if (pPressHandler != null)
			{
				pPressWithID = delegate(ButtonEvent e) { e.eventID = iEventID; pPressHandler(e); };
				onClickEventHandler = pPressWithID;
			}
			base.Update();
			if (pReleaseWithID != null && buttonEventHandler == pReleaseWithID)
			{
				buttonEventHandler = pReleaseHandler;
			}
			if (pPressWithID != null && onClickEventHandler == pPressWithID)
			{
				onClickEventHandler = pPressHandler;
			}
		}
	}
}
