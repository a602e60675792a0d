namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Fills a BonusInformation with the settings most bonus rounds share: a plain bonus task under
	/// the game's ID for it, shown and left after the given times (milliseconds).
	/// </summary>
	public static class BonusInformationFactory
	{
		public static void CreateGenericInfo( BonusInformation pInfo, int iUniqueID, float fTimeToShowTriggered, float fTimeToTransitionOutOf )
		{
			pInfo.eTaskType					= BonusRoundTasks.BONUS;
			pInfo.iUniqueID					= iUniqueID;
			pInfo.fTimeToShowTriggered		= fTimeToShowTriggered;
			pInfo.fTimeToTransitionOutOf	= fTimeToTransitionOutOf;
			pInfo.line.winningLineType		= WinningLineTypes.BONUS;
		}
	}
}
