// Stand-in (not the game's or the engine's code) for the test store module that the game names:
// the module that brings this machine's store, the billing stand-in.
using UnityEngine.Purchasing;

namespace Solmevio.Test
{
	public class TestStoreModule : IPurchasingModule, IStoreModule
	{
		private static readonly TestStoreModule instance = new TestStoreModule();

		public static TestStoreModule Instance()
		{
			return instance;
		}

		BillingStandIn IStoreModule.CreateStore()
		{
			return new BillingStandIn();
		}
	}
}
