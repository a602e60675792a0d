using UnityEngine;

namespace Solmevio
{
    /// <summary>
    /// Keeps the signed-in player's tournament data fresh: every TimeBetweenUpdates seconds (the
    /// casino's refresh frequency) it asks the server again, and a prize the server reports is
    /// offered through the credit award modal.
    /// </summary>
    public class TournamentManager : LazyPersistentSingleton<TournamentManager>
    {
        private long timeBetweenUpdates;
        private float nextUpdateTime;
        private bool requestInFlight;
        private ApiTournamentData tournamentData;
        private string lastAwardId;

        /// <summary>
        /// Seconds between two requests; zero or less stops the updates. Setting it makes the
        /// next frame of a signed-in player ask at once.
        /// </summary>
        public static long TimeBetweenUpdates
        {
            get
            {
                return Instance.timeBetweenUpdates;
            }
            set
            {
                Instance.timeBetweenUpdates = value;
                Instance.nextUpdateTime = 0;
            }
        }

        void Update()
        {
            // Guests have no server account, so they take no part in tournaments.
            if (timeBetweenUpdates <= 0 || requestInFlight || Time.realtimeSinceStartup < nextUpdateTime || !PlayerInfo.IsLoggedIn || PlayerInfo.IsGuest)
            {
                return;
            }

            nextUpdateTime = Time.realtimeSinceStartup + timeBetweenUpdates;
            requestInFlight = true;
            ApiHandler.GetTournamentData(OnTournamentData, error =>
            {
                // A failed request waits for the next period; nothing is shown.
                requestInFlight = false;
            });
        }

        private void OnTournamentData(ApiTournamentDataGoodResponse response)
        {
            requestInFlight = false;
            tournamentData = response.data;

            // The server keeps reporting a prize until it is redeemed, so each award is offered
            // once.
            if (tournamentData != null && tournamentData.awardData != null && tournamentData.awardData.awardId != lastAwardId)
            {
                lastAwardId = tournamentData.awardData.awardId;
                CreditAwardManager.ShowTournamentWinCreditAward(tournamentData.awardData);
            }
        }
    }
}
