namespace RENNOTIA.Foundation
{
	/// <summary>
	/// Game-wide settings of the Phantom engine.
	/// </summary>
	public static class PhantomGame
	{
		/// <summary>
		/// Turns on the QA cheats (forced outcomes, cheat buttons). Off in a player's build.
		/// </summary>
		public static bool CONFIG_IsCheatingEnabled = false;
	}
}
