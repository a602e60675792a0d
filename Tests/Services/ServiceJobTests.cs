/*
 * Each test runs a scripted player job through PlayerJobRunner.Run and searches the text it
 * returns. That text holds lines starting with an arrow, written by the job, and server lines, one
 * per request with its path and status. Some tests prepare state first: BillingStandIn is reset
 * and told to pay, or the store job runs before the telemetry job reads what it left behind. The
 * last debug test passes its own action instead of a named job, and starts the debug modal's
 * non-public methods by reflection.
 */
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.Purchasing;
using Xunit;

public class ServiceJobTests
{
	[Fact]
	public void AnUnpaidPurchaseReachesTheErrorAndPromoCodesAreChecked()
	{
		// With no payment made, the purchase never reaches the grant request, so the error dialog
		// shows and no POST is logged.
		string output = PlayerJobRunner.Run(ServiceJobs.Store);

		Assert.Contains("-> dialog: \"Error\" - \"There was an error with your purchase, please contact Customer Service.\"", output);
		Assert.DoesNotContain("server: POST /api/v1/google_iap/", output);
		Assert.Contains("-> dialog: \"Promo Code Error\" - \"This promo code is not valid.\"", output);
		Assert.Contains("-> awarded: You have been awarded 25,000 credits!", output);
	}

	[Fact]
	public void APaidPurchaseIsGrantedThroughTheServer()
	{
		// Reset clears state left by earlier runs before the next purchase is marked as paid.
		BillingStandIn.Reset();
		BillingStandIn.PayNextPurchase();
		string output = PlayerJobRunner.Run(ServiceJobs.Store);

		Assert.Contains("server: POST /api/v1/google_iap/ 200", output);
		Assert.DoesNotContain("There was an error with your purchase", output);
		// No purchase may be left unconfirmed once the server has granted it.
		Assert.Equal(0, BillingStandIn.UnconfirmedCount);
	}

	[Fact]
	public void TheBonusAndACreditAwardAreCollectedThroughTheCollectAnimation()
	{
		// The bonus is fetched by GET and the award redeemed by POST; the credits line shows the
		// balance after both.
		string output = PlayerJobRunner.Run(ServiceJobs.Awards);

		Assert.Contains("server: GET /api/v1/user/bonus/", output);
		Assert.Contains("-> bonus button hidden", output);
		Assert.Contains("server: POST /api/v1/credit_awards/redeem 200", output);
		Assert.Contains("-> credits 115500", output);
	}

	[Fact]
	public void SpinToWinChallengesAreShownCountedAwardedAndRunOut()
	{
		string output = PlayerJobRunner.Run(ServiceJobs.Events);

		Assert.Contains("-> bottom bar widgets: SPIN_2_WIN", output);
		Assert.Contains("-> Spin2WinModal-1Game: \"Spin 3 times on Jungle Wild", output);
		// The count is taken per game: 0 at the spin at 10 and 3 at the spin at 25.
		Assert.Contains("-> spin at 10: counted spins Jungle Wild 0", output);
		Assert.Contains("-> spin at 25: counted spins Jungle Wild 3", output);
		Assert.Contains("-> Spin2WinModal-2Games:", output);
		Assert.Contains("-> Spin2WinModal-3Games:", output);
		Assert.Contains("\"Spin 1 times on Gorilla Chief to win 4000 credits!\" 2/2", output);
		Assert.Contains("-> Spin2WinModal-Ended", output);
		// The client balance and the server balance must agree once the challenges have paid.
		Assert.Contains("-> credits 114890; on the server 114890", output);
		Assert.Contains("in the last tournament!", output);
	}

	[Fact]
	public void OffersNagsAndRateUsReachTheirPaths()
	{
		string output = PlayerJobRunner.Run(ServiceJobs.Offers);

		Assert.Contains("-> hot offer: 60,000 credits, \"BUY FOR $2.99\"", output);
		// The timer text after each widget name changes from run to run, so only digits and colons
		// are required.
		Assert.Matches("-> bottom bar widgets: SNEAK_PEEK [0-9:]+; HOT_OFFER [0-9:]+", output);
		Assert.Contains("There was an error with your Hot Offer purchase", output);
		Assert.Contains("-> sneak peek of Laredo: progress 50%", output);
		Assert.Contains("-> sneak peek of Laredo: unlocked", output);
		Assert.Contains("-> playing laredo", output);
		// The in-game dashboard lists both offers; only a spin-to-win cell has a counter.
		Assert.Matches("-> in-game event list: SNEAK_PEEK [0-9:]+; HOT_OFFER [0-9:]+\r?\n", output);
		Assert.Contains("-> LinkNagModal:", output);
		Assert.Contains("-> credits 100900; on the server 100900", output);
	}

	[Fact]
	public void TheUnpaidPurchaseIsRecordedAsAPayServiceError()
	{
		// The store job must run first; the telemetry job then reports the unpaid purchase that
		// run left behind.
		PlayerJobRunner.Run(ServiceJobs.Store);
		string output = PlayerJobRunner.Run(ServiceJobs.Telemetry);

		Assert.Contains("error_type=payservice_error", output);
	}

	[Fact]
	public void DownloadsComeFromTheServerOnceAndThenFromTheDevicesCache()
	{
		string output = PlayerJobRunner.Run(ServiceJobs.Downloads);

		// Round 1 fetches the thumbnail, the game's bundle and its movie from the CDN, each with
		// status 200.
		Assert.Contains("-> round 1: CDN requests GET /cdn/thumbnails/junglewild.png 200", output);
		Assert.Contains("GET /cdn/assetbundles/android/MichaelJacksonKingOfPop.1.0.unity3d 200", output);
		Assert.Contains("GET /cdn/assetbundles/android/MJKingOfPop_SmoothCriminal_Intro.ogv 200", output);
		// All 13 of the game's movies must open after the download.
		Assert.Contains("-> the game's movies: 13 of 13 open", output);
		// The bundles come from the device's cache the second time; the videos are fetched again.
		Assert.Matches("-> round 2: CDN requests (GET /cdn/assetbundles/android/\\w+\\.ogv 200(, )?)+\r?\n", output);
		// The logo's size is checked to show the image loaded whole.
		Assert.Contains("-> the log-in screen's partner logo: 512x256", output);
		// Each listed game's two thumbnails, and the partner logo.
		Assert.Contains("-> images in the device's cache: " + (Scenes.Games.Count * 2 + 1), output);
	}

	[Fact]
	public void GuestPlayShowsItsBarAndModalsAndLogInGoesBackToTheStart()
	{
		string output = PlayerJobRunner.Run(ServiceJobs.Guest);

		// One line gives the guest balance, the game and the bar shown while playing.
		Assert.Contains("-> guest credits 50000, playing junglewild (Jungle Wild II), bar InGameDashboard", output);
		// The guest game, given no bundles, loads whole from the built-in resources.
		Assert.DoesNotContain("Error Loading Resource", output);
		// Neither message may appear anywhere in the output.
		Assert.DoesNotContain("StopEditor", output);
		Assert.Contains("-> GuestPlayLevelUP: level 1,", output);
		Assert.Contains("-> GuestPlayGetCredits:", output);
		Assert.Contains("-> screen: Guest Play Root Screen", output);
		Assert.Contains("-> GuestPlayOutOfCredits:", output);
	}

	[Fact]
	public void TheDebugModalRunsEveryListedGameOnceAndReturnsToTheLobby()
	{
		string output = PlayerJobRunner.Run(ServiceJobs.DebugModal);

		// Every listed game needs its own finished line in the console output.
		foreach (CasinoServer.Game game in Scenes.Games)
		{
			Assert.Contains("-> console: <color=#00AA00>Test finished:" + game.ShortName + "</color>", output);
		}
		// The strings must match the program's messages letter for letter.
		Assert.DoesNotContain("An exception ocurred", output);
		Assert.DoesNotContain("is not a valid Layer ID", output);
		Assert.Contains("-> console: All tests completed, clearing test cache", output);
		Assert.Contains("-> scene Lobby", output);
	}

	[Fact]
	public void TheDebugModalGoesOnPastAGameThatFailsToLoadAtOnce()
	{
		// Set inside the action and read after Run returns.
		string console = null;
		PlayerJobRunner.Run(() =>
		{
			// Starts from a fresh device before the modal is shown.
			Program.FreshDevice();
			Solmevio.DebugModal.Show();
			Solmevio.DebugModal debug = UnityEngine.Object.FindObjectOfType<Solmevio.DebugModal>();
			// ShowConsole and RunAllGames are not public, so both are reached by reflection.
			BindingFlags hidden = BindingFlags.Instance | BindingFlags.NonPublic;
			typeof(Solmevio.DebugModal).GetMethod("ShowConsole", hidden).Invoke(debug, null);
			// A listed game whose scene is not in this build fails inside the load call.
			Solmevio.SlotInfo game = new Solmevio.SlotInfo(new Solmevio.ClientSlotInfo { name = "nosuchgame" }, new Solmevio.MobileSlotInfo { shortName = "nosuchgame" });
			// RunAllGames returns an IEnumerator, started as a coroutine on the modal with a list
			// holding only the unknown game.
			debug.StartCoroutine((IEnumerator)typeof(Solmevio.DebugModal).GetMethod("RunAllGames", hidden).Invoke(debug, new object[] { new List<Solmevio.SlotInfo> { game }, 1 }));
			// Ten frames are given for the failed load and the completion message to reach the
			// console.
			Program.RunFrames(10);
			console = debug.console.GetComponentInChildren<UnityEngine.UI.Text>().text;
		});

		// The run reports the failure and still goes on to its completion line.
		Assert.Contains("Failed to load game nosuchgame</color>", console);
		Assert.Contains("All tests completed, clearing test cache", console);
	}

	[Fact]
	public void TheDevicePositionIsLookedUpThroughTheGeocodingStandIn()
	{
		string output = PlayerJobRunner.Run(ServiceJobs.Location);

		Assert.Contains("-> location: \"US_NV\", \"Las Vegas\"", output);
		// The request carries the device's latitude and longitude and the sensor flag.
		Assert.Contains("-> geocoder asked: /maps/api/geocode/xml?latlng=36.1147,-115.1728&sensor=true", output);
	}
}
