using UnityEngine;

namespace Solmevio
{
	/// <summary>
	/// Keeps the current tournament's data, fetched again every TimeBetweenUpdates seconds while a
	/// registered player is logged in. A prize the server reports is shown as a credit award.
	/// </summary>
	public class TournamentManager : LazyPersistentSingleton<TournamentManager>
	{
		private long timeBetweenUpdates;
		private float nextUpdateTime;
		private bool requestInFlight;
		private ApiTournamentData data;

		/// <summary>
		/// Seconds between fetches, as the casino info gives it; zero fetches no tournament.
		/// </summary>
		public static long TimeBetweenUpdates
		{
			get { return Instance.timeBetweenUpdates; }
			set { Instance.timeBetweenUpdates = value; }
		}

		public static ApiTournamentData Data
		{
			get { return HasInstance ? Instance.data : null; }
		}

		private void Update()
		{
			if (timeBetweenUpdates <= 0 || requestInFlight || Time.realtimeSinceStartup < nextUpdateTime)
			{
				return;
			}
			if (!PlayerInfo.IsLoggedIn || PlayerInfo.IsGuest)
			{
				return;
			}
			requestInFlight = true;
			ApiHandler.GetTournamentData(response =>
			{
				requestInFlight = false;
				nextUpdateTime = Time.realtimeSinceStartup + timeBetweenUpdates;
				data = response.data;
				if (data != null && data.awardData != null)
				{
					CreditAwardManager.ShowTournamentWinCreditAward(data.awardData);
				}
			},
			error =>
			{
				requestInFlight = false;
				nextUpdateTime = Time.realtimeSinceStartup + timeBetweenUpdates;
			});
		}
	}
}
