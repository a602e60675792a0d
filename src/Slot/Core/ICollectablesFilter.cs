namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// A whole collectables filter: the tables of reels, symbols and stops that may spawn
	/// collectables, the check against them, and the filter events and their handlers.
	/// </summary>
	public interface ICollectablesFilter : ICollectablesFilterTableController, ICollectablesFilterTableChecker, ICollectablesFilterEventController, ICollectablesFilterEventDispatcher
	{
	}
}
