// Stand-in for the reverse geocoding web service (not its code): a small HTTP service on 127.0.0.1
// that answers GET .../geocode/xml?latlng=LAT,LNG in the service's XML form (a status, then the
// result's address components), from the nearest place of places.txt within 100 km. Farther than
// that it answers ZERO_RESULTS; a latlng it cannot read, INVALID_REQUEST.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Xml;

namespace GeocodingStandIn
{
	public sealed class GeocodingService : IDisposable
	{
		private const double MAX_DISTANCE_KM = 100.0;

		private class Place
		{
			public double latitude;
			public double longitude;
			public string city;
			public string stateShort;
			public string stateLong;
			public string countryShort;
			public string countryLong;
		}

		private readonly HttpListener m_listener = new HttpListener();
		private readonly List<Place> m_places = LoadPlaces();

		/// <summary>
		/// The requests answered so far, as path and query.
		/// </summary>
		public readonly List<string> Requests = new List<string>();

		/// <summary>
		/// Where the service listens, e.g. http://127.0.0.1:41234/.
		/// </summary>
		public Uri BaseUri { get; private set; }

		private GeocodingService(int port)
		{
			BaseUri = new Uri("http://127.0.0.1:" + port + "/");
			m_listener.Prefixes.Add(BaseUri.ToString());
		}

		/// <summary>
		/// Starts the service on a free port of 127.0.0.1.
		/// </summary>
		public static GeocodingService Start()
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();

			GeocodingService service = new GeocodingService(port);
			service.m_listener.Start();
			Task.Run(service.Serve);
			return service;
		}

		public void Dispose()
		{
			if (m_listener.IsListening)
			{
				m_listener.Stop();
			}
			m_listener.Close();
		}

		private async Task Serve()
		{
			while (m_listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = await m_listener.GetContextAsync();
				}
				catch (Exception)
				{
					return;
				}

				lock (Requests)
				{
					Requests.Add(context.Request.Url.PathAndQuery);
				}

				int statusCode = 200;
				string body;
				if (!context.Request.Url.AbsolutePath.EndsWith("/geocode/xml", StringComparison.Ordinal))
				{
					statusCode = 404;
					body = string.Empty;
				}
				else
				{
					// Only latlng is read: the key that the real service requires, and its other
					// parameters, are ignored. A request without a key therefore gets OK here,
					// where the real service answers REQUEST_DENIED.
					body = Answer(context.Request.QueryString["latlng"]);
				}

				byte[] bytes = Encoding.UTF8.GetBytes(body);
				context.Response.StatusCode = statusCode;
				context.Response.ContentType = "application/xml; charset=UTF-8";
				context.Response.ContentLength64 = bytes.Length;
				context.Response.OutputStream.Write(bytes, 0, bytes.Length);
				context.Response.Close();
			}
		}

		private string Answer(string latlng)
		{
			double latitude, longitude;
			if (!TryParseLatLng(latlng, out latitude, out longitude))
			{
				return Response("INVALID_REQUEST", null);
			}

			// The real service returns several results of different precision, from street address
			// up to country. This stub gives at most one, of type locality, taken from the nearest
			// listed place.
			Place nearest = null;
			double nearestKm = double.MaxValue;
			foreach (Place place in m_places)
			{
				double km = DistanceKm(latitude, longitude, place.latitude, place.longitude);
				if (km < nearestKm)
				{
					nearest = place;
					nearestKm = km;
				}
			}

			// Beyond 100 km from every listed place this answers ZERO_RESULTS, even where the real
			// service would still name the region or country.
			if (nearest == null || nearestKm > MAX_DISTANCE_KM)
			{
				return Response("ZERO_RESULTS", null);
			}
			return Response("OK", nearest);
		}

		private static bool TryParseLatLng(string latlng, out double latitude, out double longitude)
		{
			latitude = longitude = 0;
			if (string.IsNullOrEmpty(latlng))
			{
				return false;
			}
			string[] parts = latlng.Split(',');
			return parts.Length == 2
				&& double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out latitude)
				&& double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out longitude)
				&& Math.Abs(latitude) <= 90 && Math.Abs(longitude) <= 180;
		}

		/// <summary>
		/// Great-circle distance on a sphere of the earth's mean radius.
		/// </summary>
		private static double DistanceKm(double lat1, double lng1, double lat2, double lng2)
		{
			const double R = 6371.0;
			double dLat = (lat2 - lat1) * Math.PI / 180.0;
			double dLng = (lng2 - lng1) * Math.PI / 180.0;
			double a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2)
				+ Math.Cos(lat1 * Math.PI / 180.0) * Math.Cos(lat2 * Math.PI / 180.0) * Math.Sin(dLng / 2) * Math.Sin(dLng / 2);
			return 2 * R * Math.Asin(Math.Min(1.0, Math.Sqrt(a)));
		}

		private static string Response(string status, Place place)
		{
			MemoryStream text = new MemoryStream();
			XmlWriterSettings settings = new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) };
			using (XmlWriter xml = XmlWriter.Create(text, settings))
			{
				xml.WriteStartElement("GeocodeResponse");
				xml.WriteElementString("status", status);
				if (place != null)
				{
					xml.WriteStartElement("result");
					xml.WriteElementString("type", "locality");
					xml.WriteElementString("formatted_address", string.Join(", ", NonEmpty(place.city, place.stateShort, place.countryLong)));
					AddressComponent(xml, place.city, place.city, "locality");
					if (!string.IsNullOrEmpty(place.stateShort))
					{
						AddressComponent(xml, place.stateLong, place.stateShort, "administrative_area_level_1");
					}
					AddressComponent(xml, place.countryLong, place.countryShort, "country");
					// In the real service the geometry also has a location_type and a viewport,
					// and the result has a place_id; none of these is written here.
					xml.WriteStartElement("geometry");
					xml.WriteStartElement("location");
					xml.WriteElementString("lat", place.latitude.ToString(CultureInfo.InvariantCulture));
					xml.WriteElementString("lng", place.longitude.ToString(CultureInfo.InvariantCulture));
					xml.WriteEndElement();
					xml.WriteEndElement();
					xml.WriteEndElement();
				}
				xml.WriteEndElement();
			}
			return Encoding.UTF8.GetString(text.ToArray());
		}

		private static void AddressComponent(XmlWriter xml, string longName, string shortName, string type)
		{
			xml.WriteStartElement("address_component");
			xml.WriteElementString("long_name", longName);
			xml.WriteElementString("short_name", shortName);
			xml.WriteElementString("type", type);
			xml.WriteElementString("type", "political");
			xml.WriteEndElement();
		}

		private static IEnumerable<string> NonEmpty(params string[] values)
		{
			foreach (string value in values)
			{
				if (!string.IsNullOrEmpty(value))
				{
					yield return value;
				}
			}
		}

		private static List<Place> LoadPlaces()
		{
			List<Place> places = new List<Place>();
			using (Stream stream = typeof(GeocodingService).Assembly.GetManifestResourceStream("GeocodingStandIn.places.txt"))
			using (StreamReader reader = new StreamReader(stream))
			{
				string line;
				while ((line = reader.ReadLine()) != null)
				{
					if (line.Length == 0 || line.StartsWith("#"))
					{
						continue;
					}
					string[] fields = line.Split('\t');
					places.Add(new Place
					{
						latitude = double.Parse(fields[0], CultureInfo.InvariantCulture),
						longitude = double.Parse(fields[1], CultureInfo.InvariantCulture),
						city = fields[2],
						stateShort = fields[3],
						stateLong = fields[4],
						countryShort = fields[5],
						countryLong = fields[6]
					});
				}
			}
			return places;
		}
	}
}
