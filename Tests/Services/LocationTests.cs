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
		Assert.True(EngineHost.RunUntil(() => result != null, 600));
		return result;
	}

	[Fact]
	public void PositionWithoutFixIsNotFound()
	{
		Assert.Equal("Location Not Found|", LookUp(0f, 0f));
	}

	[Fact]
	public void DeviceWithoutLocationReportsFailure()
	{
		Assert.Equal("LocationManager Unable to determine device location|", LookUp(null, null));
	}
}
