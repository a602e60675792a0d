using UnityEngine.Purchasing;

namespace Solmevio.Test
{
	/// <summary>
	/// The purchasing module that stands first in the store configuration, ahead of the standard
	/// one. It adds no store of its own: purchases go to the platform's store.
	/// </summary>
	public class TestStoreModule : IPurchasingModule
	{
		private static readonly TestStoreModule instance = new TestStoreModule();

		public static TestStoreModule Instance()
		{
			return instance;
		}
	}
}
