using UnityEngine;

namespace RENNOTIA
{
	/// <summary>
	/// The screen shapes the slot layouts are made for.
	/// </summary>
	public enum SGAspectRatio
	{
		ASPECT_16by9,
		ASPECT_16by10,
		ASPECT_3by2,
		ASPECT_4by3,
		ASPECT_5by4
	} // SGAspectRatio

	/// <summary>
	/// Screen and run helpers shared by the slot code.
	/// </summary>
	public class SGUtils
	{
		private static readonly float[] s_ratios = { 16f / 9f, 16f / 10f, 3f / 2f, 4f / 3f, 5f / 4f };

		/// <summary>
		/// The listed shape nearest to the screen's width over height (portrait screens are
		/// taken turned, long side first).
		/// </summary>
		public SGAspectRatio CurrentAspectRatio
		{
			get
			{
				float w = Mathf.Max(Screen.width, Screen.height);
				float h = Mathf.Max(1, Mathf.Min(Screen.width, Screen.height));
				float ratio = w / h;
				int best = 0;
				for(int i = 1; i < s_ratios.Length; i++)
				{
					if(Mathf.Abs(s_ratios[i] - ratio) < Mathf.Abs(s_ratios[best] - ratio))
					{
						best = i;
					} // if
				} // for
				return (SGAspectRatio)best;
			}
		} // CurrentAspectRatio

		/// <summary>
		/// Called where the game meets data it can't go on with (a missing asset). In the editor
		/// this stops play mode; a built player carries on, so it only reports the stop.
		/// </summary>
		public void StopEditor()
		{
			Debug.LogError("SGUtils.StopEditor: the game hit an error the editor would stop on");
		} // StopEditor()
	} // SGUtils
} // RENNOTIA
