/*
 * Counts qualifying events toward a loyalty nag, at most once until UnsetCounted clears
 * HasCounted, and persists the count under the PlayerPrefs key "LoyaltyNagCounter". Players with a
 * BribevanToken move toward EarnNagModal and players without one toward LinkNagModal, both on the
 * same counter.
 */
using UnityEngine;

namespace Solmevio
{
    public class LoyaltyModalManager
    {
        private static bool _hasCounted = false;

        public static bool HasCounted
        {
            set { _hasCounted = value; }
            get { return _hasCounted; }
        }
        
        public static void UnsetCounted()
        {
            HasCounted = false;
        }

        public static void IncrementCounter()
        {
	    if (!LoyaltyLinkInfo.IsLoyaltyEarningsNagEnabled)
	    {
		PerformanceTracking.TrackEvent("LoyaltyModalManager - Nag Disabled");
		return;
	    }
	    
            if (HasCounted)
            {
                PerformanceTracking.TrackEvent("LoyaltyModalManager - Has Counted");
                return;
            }

            PerformanceTracking.TrackEvent("LoyaltyModalManager - IncrementCounter");          

            // With a threshold of 10 the stored count climbs from 0 to 9 over nine calls, and the
            // tenth call shows the nag and resets it to 0; a threshold of 0 or 1 shows it on every
            // counted call.
            int lng = PlayerPrefs.GetInt("LoyaltyNagCounter", 0);
            
            if (!string.IsNullOrEmpty(PlayerInfo.BribevanToken))
            {
                if (lng >= Mathf.Max((LoyaltyLinkInfo.LoyaltyPointsEarningNagThreshold - 1), 0))
                {
                    lng = 0;

                    EarnNagModal.Show();
                    PerformanceTracking.TrackEvent("LoyaltyModalManager - Showing EarnNagModal");
                }
                else
                {
                    lng += 1;
                }
            }
            else
            {
                if (lng >= Mathf.Max((LoyaltyLinkInfo.LoyaltyLinkNagThreshold - 1), 0))
                {
		    lng = 0;

		    LinkNagModal.Show();
		    PerformanceTracking.TrackEvent("LoyaltyModalManager - Showing LinkNagModal");
                }
                else
                {
                    lng += 1;
                }
            }

            // Set even when a nag was shown, so later calls return early until UnsetCounted runs.
            HasCounted = true;
            PlayerPrefs.SetInt("LoyaltyNagCounter", lng);
            PerformanceTracking.TrackEvent("LoyaltyModalManager - Counter set to " + lng);
        }
    }
}
