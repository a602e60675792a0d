using System;
using UnityEngine;

namespace Solmevio
{
	/// <summary>
	/// The event widget of the lobby's bottom bar. It is set up as the in-game widget is; the
	/// lobby names the close callback after the spin-out that ends it, and the selection after
	/// the tap that causes it.
	/// </summary>
	public class LobbyActiveEventDisplay : ActiveEventDisplay
	{
		public override void SetupCell(ActiveEventType type, Action<ActiveEventDisplay> doneSpinningCallback, Color tintColor, DashboardColorScheme backgroundColor, Action tapAction)
		{
			base.SetupCell(type, doneSpinningCallback, tintColor, backgroundColor, tapAction);
		}
	}
}
