using System.Collections;
using System.Xml;
using UnityEngine;
using RENNOTIA;
using Solmevio;

/// <summary>
/// Finds the device location once and reports it through a callback as a country code, or
/// "US_&lt;state&gt;" plus city for the US, or an error text with an empty second value.
/// </summary>
public class LocationManager : SGMonoBehaviourSingleton<LocationManager>
{	
	private System.Action<string, string> onResultCallback;
	
	public void GetUserLocation(System.Action<string, string> OnResultCallback)
	{
		onResultCallback = OnResultCallback;

		// Keeps this object alive across scene loads so the coroutines below are not cut off
		// mid-lookup.
		DontDestroyOnLoad(gameObject);
		Input.location.Start();
		Instance.StartCoroutine(Instance.GetUserLocationCoroutine());
	}
	
	private IEnumerator GetUserLocationCoroutine()
	{
		StartCoroutine(StartLocationService());
		yield break;
	}

	public IEnumerator StartLocationService()
	{
		Debug.Log("LocationManager: Starting GPS LocationService");
		
		// Starts the location service.
		Input.location.Start(500.0f, 0.01f);
 
		// Waits until the location service initializes
		int maxWait = 120;
		// Polls once a second for up to 120 seconds while the service is still initializing.
		while (Input.location.status == LocationServiceStatus.Initializing && maxWait > 0)
		{
			Debug.Log("LocationManager State: " + Input.location.status + " " +  maxWait.ToString());
			yield return new WaitForSeconds(1);
			maxWait--;
		}
 
		// If the service didn't initialize in 120 seconds this cancels location service use.
		if (maxWait < 1)
		{
			Debug.Log("LocationManager: Timed out");
			onResultCallback("LocationManager Timed out", string.Empty);
			Input.location.Stop();
			yield break;
		}
 
		// If the connection failed this cancels location service use.
		if (Input.location.status == LocationServiceStatus.Failed)
		{
			Debug.Log("LocationManager: Unable to determine device location");
			onResultCallback("LocationManager Unable to determine device location", string.Empty);
			yield break;
		}
 
		// Otherwise, location services are running. Grab latitude and longitude.
		float latitude = Input.location.lastData.latitude;
		float longitude = Input.location.lastData.longitude;
		Debug.Log("LocationManager: Coordinates Recorded. " + latitude + " " + longitude + " " + Input.location.lastData.timestamp);
 
		// After the request has been made and coroutine started, stop the location service.
		Input.location.Stop();
 
		// A zero latitude or longitude is treated as no fix, so points exactly on the equator or
		// prime meridian are reported as not found.
		if (latitude != 0 && longitude != 0)
		{
			StartCoroutine(GetReverseGeocode(latitude, longitude));
		}
		else
		{
			onResultCallback("Location Not Found", string.Empty);
		}
		yield break;
	}

	/// <summary>
	/// This method establishes a connection to the Google Geocode API. Upon success, the
	/// result is saved as XmlDocument reverseGeocodeResult variable.
	/// </summary>
	private IEnumerator GetReverseGeocode(float latitude, float longitude)
	{
		int retry = 0;
		bool success = false;
		XmlDocument reverseGeocodeResult = null;

		// Retries with no upper bound; each failure doubles the wait, 2, 4, 8 seconds and so on.
		while (!success)
		{
			// Make the HTTP GET request and wait for a response.
			IHttpProvider prov = new DefaultHttpProvider();
			IHttpRequest req = prov.MakeRequest(new System.Uri("https://maps.googleapis.com/maps/api/geocode/xml?latlng=" + latitude.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + longitude.ToString(System.Globalization.CultureInfo.InvariantCulture) + "&sensor=true"), HttpMethod.Get);
			Debug.Log("LocationManager: " + "https://maps.googleapis.com/maps/api/geocode/xml?latlng=" + latitude + "," + longitude + "&sensor=true");
			req.Send();

			yield return StartCoroutine(req);

			IHttpResponse resp = req.Response;

			// If the status of the response isn't 200, retry GET request after a short delay.
			if (resp == null || resp.StatusCode != 200)
			{
				retry++;
				yield return new WaitForSeconds(Mathf.Pow(2, retry));
			}
			// Okay, we have an HTTP OK response, try to parse it.
			else
			{
				// Create a new Xml Document, load the text result into it.
				reverseGeocodeResult = new XmlDocument();
				reverseGeocodeResult.LoadXml(resp.DataAsText);
				Debug.Log("LocationManager:" + resp.DataAsText);

				// Then parse out the status
				string status = reverseGeocodeResult.GetElementsByTagName("status").Item(0).ChildNodes.Item(0).Value;

				// If the status was returned as anything but OK, report it and stop.
				if (status != "OK")
				{
					reverseGeocodeResult = null;
					onResultCallback("LocationManager Geocode status " + status, string.Empty);
					yield break;
				}
				// Otherwise an OK result was returned, parse the data
				else
				{
					success = true;
				}
			}
		}

		StartCoroutine(ParseGeocodeXml(reverseGeocodeResult));
	}

	private IEnumerator ParseGeocodeXml(XmlDocument reverseGeocodeResult)
	{
		string country = null;
		string adminArea1 = null;
		string locality = null;

		// Only the first, most specific result is read; its address components give country, state
		// and city.
		foreach (XmlNode node in reverseGeocodeResult.GetElementsByTagName("result").Item(0).ChildNodes)
		{
			if (node.Name == "address_component")
			{
				string tempLongName = null;
				string tempShortName = null;
				bool tempIsCountry = false;
				bool tempIsAdminArea = false;
				bool tempIsLocality = false;

				foreach (XmlNode result in node.ChildNodes)
				{
					if (result.Name == "long_name")
					{
						tempLongName = result.FirstChild.Value;
					}
					if (result.Name == "short_name")
					{
						tempShortName = result.FirstChild.Value;
					}
					if (result.Name == "type" && result.FirstChild.Value == "country")
					{
						tempIsCountry = true;
					}
					if (result.Name == "type" && result.FirstChild.Value == "administrative_area_level_1")
					{
						tempIsAdminArea = true;
					}
					if (result.Name == "type" && result.FirstChild.Value == "locality")
					{
						tempIsLocality = true;
					}
				}

				// Country and state use the short name, e.g. "US" and a two-letter state; the city
				// uses the long name.
				if (tempIsCountry) { country = tempShortName; }
				if (tempIsAdminArea) { adminArea1 = tempShortName; }
				if (tempIsLocality) { locality = tempLongName; }
			}
		}

		if (country != null)
		{
			// A US result without a state falls back to the bare country code.
			if(country == "US" && adminArea1 != null)
			{
				onResultCallback(country + "_" + adminArea1, locality);
			}
			else
			{
				onResultCallback(country, string.Empty);
			}

		}
		else
		{
			// No callback is made on this path, so the caller is never told the lookup ended.
			Debug.Log("LocationManager: Failed to find country attribute");
		}

		yield break;
	}
	

}
