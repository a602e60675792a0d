using UnityEngine.Purchasing;
using Xunit;

public class ServiceJobTests
{
	[Fact(Skip = PlayerJobRunner.WAITS_FOR_START)]
	public void AnUnpaidPurchaseReachesTheErrorAndPromoCodesAreChecked()
	{
		string output = PlayerJobRunner.Run(ServiceJobs.Store);

		Assert.Contains("-> dialog: \"Error\" - \"There was an error with your purchase, please contact Customer Service.\"", output);
		Assert.DoesNotContain("server: POST /api/v1/google_iap/", output);
		Assert.Contains("-> dialog: \"Promo Code Error\" - \"This promo code is not valid.\"", output);
		Assert.Contains("-> awarded: You have been awarded 25,000 credits!", output);
	}

	[Fact(Skip = PlayerJobRunner.WAITS_FOR_START)]
	public void APaidPurchaseIsGrantedThroughTheServer()
	{
		BillingStandIn.Reset();
		BillingStandIn.PayNextPurchase();
		string output = PlayerJobRunner.Run(ServiceJobs.Store);

		Assert.Contains("server: POST /api/v1/google_iap/ 200", output);
		Assert.DoesNotContain("There was an error with your purchase", output);
		Assert.Equal(0, BillingStandIn.UnconfirmedCount);
	}

	[Fact(Skip = PlayerJobRunner.WAITS_FOR_START)]
	public void ACreditAwardIsRedeemedThroughTheCollectAnimation()
	{
		string output = PlayerJobRunner.Run(ServiceJobs.Awards);

		Assert.Contains("-> collect animation playing", output);
		Assert.Contains("server: POST /api/v1/credit_awards/redeem 200", output);
	}

	[Fact(Skip = PlayerJobRunner.WAITS_FOR_START)]
	public void TheUnpaidPurchaseIsRecordedAsAPayServiceError()
	{
		PlayerJobRunner.Run(ServiceJobs.Store);
		string output = PlayerJobRunner.Run(ServiceJobs.Telemetry);

		Assert.Contains("error_type=payservice_error", output);
	}

	[Fact(Skip = "waits for the server stand-in to give the games' thumbnails and bundles from its CDN")]
	public void DownloadsComeFromTheServerOnceAndThenFromTheDevicesCache()
	{
		string output = PlayerJobRunner.Run(ServiceJobs.Downloads);

		Assert.Contains("-> round 1: CDN requests GET /cdn/thumbnails/", output);
		Assert.Contains("-> round 2: CDN requests \n", output.Replace("\r", string.Empty));
	}

	[Fact(Skip = PlayerJobRunner.WAITS_FOR_START)]
	public void TheGuestBarOpensItsModalsAndLogInGoesBackToTheStart()
	{
		string output = PlayerJobRunner.Run(ServiceJobs.Guest);

		Assert.Contains("-> GuestPlayGetCredits:", output);
		Assert.Contains("-> screen: Guest Play Root Screen", output);
		Assert.Contains("-> GuestPlayOutOfCredits:", output);
	}

	[Fact(Skip = PlayerJobRunner.WAITS_FOR_START)]
	public void TheDebugModalLoadsEachGameAndReturnsToTheLobby()
	{
		string output = PlayerJobRunner.Run(ServiceJobs.DebugModal);

		Assert.Contains("-> console: Starting test:", output);
		Assert.Contains("-> console: All tests completed, clearing test cache", output);
		Assert.Contains("-> scene Lobby", output);
	}

	[Fact]
	public void TheDevicePositionIsLookedUpThroughTheGeocodingStandIn()
	{
		string output = PlayerJobRunner.Run(ServiceJobs.Location);

		Assert.Contains("-> location: \"US_NV\", \"Las Vegas\"", output);
		Assert.Contains("-> geocoder asked: /maps/api/geocode/xml?latlng=36.1147,-115.1728&sensor=true", output);
	}
}
