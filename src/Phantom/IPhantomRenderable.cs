using UnityEngine;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// What the game renderer needs of a thing it places: the screen size it was laid out for,
	/// the sub-region root it hangs under, its transform, whether it shows, and the camera that
	/// drew it last.
	/// </summary>
	public interface IPhantomRenderable
	{
		Vector2 ScreenSize { get; set; }
		GameRenderer.ScreenSettings.SubRegion SubRegionSettings { get; set; }
		Transform Transform { get; }
		bool Visible { get; set; }
		Camera lastCamera { get; set; }
	}
}
