/*
 * Checks what LocationManager.GetUserLocation reports in three cases: a zero position, a position
 * where the geocoder finds nothing, and a device that has no location. The callback's location and
 * city are joined with a bar, so an empty city shows as a trailing bar.
 */
using GeocodingStandIn;
using UnityEngine;
using Xunit;

public class LocationTests
{
	private static string LookUp(float? latitude, float? longitude)
	{
		EngineHost.Reset();
		EngineHost.SetLocation(latitude, longitude);
		string result = null;
		LocationManager.Instance.GetUserLocation((location, city) => result = location + "|" + city);
		// Fails if the callback has not run within RunUntil's limit of 600.
		Assert.True(EngineHost.RunUntil(() => result != null, 600));
		return result;
	}

	[Fact]
	public void PositionWithoutFixIsNotFound()
	{
		Assert.Equal("Location Not Found|", LookUp(0f, 0f));
	}

	[Fact]
	public void PositionFarFromEveryPlaceEndsTheLookUp()
	{
		using (GeocodingService geocoder = GeocodingService.Start())
		{
			// For the length of the using block, requests to the maps host go to the local
			// geocoding service.
			ServiceJobs.RedirectHost("maps.googleapis.com", geocoder.BaseUri);
			EngineHost.Reset();
			EngineHost.SetLocation(10f, -30f);
			string result = null;
			LocationManager.Instance.GetUserLocation((location, city) => result = location + "|" + city);
			// Pumps frames for up to thirty seconds while the geocode reply arrives over HTTP.
			for (System.DateTime limit = System.DateTime.UtcNow.AddSeconds(30); result == null && System.DateTime.UtcNow < limit; )
				EngineHost.RunFrame();
			Assert.Equal("LocationManager Geocode status ZERO_RESULTS|", result);
		}
	}

	[Fact]
	public void DeviceWithoutLocationReportsFailure()
	{
		Assert.Equal("LocationManager Unable to determine device location|", LookUp(null, null));
	}
}
