using System;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// The error the slot interface reports to its load listeners (OnLoadException), such as a
	/// second slot asked to load while one is loaded.
	/// </summary>
	public class SGException : Exception
	{
		public SGException(string message) : base(message) { }
	}
}
