// Stand-in for the BestHTTP client: HTTPRequest hands the request on to System.Net.Http and can be
// yielded in a coroutine until it finishes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace BestHTTP
{
	public enum HTTPMethods { Get, Head, Post, Put, Delete, Patch }

	public class HTTPRequest : IEnumerator
	{
		private static readonly HttpClient s_client = new HttpClient(new SocketsHttpHandler { UseCookies = false, AllowAutoRedirect = true }) { Timeout = System.Threading.Timeout.InfiniteTimeSpan };

		private readonly Dictionary<string, List<string>> m_headers = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
		private Task m_task;
		private static int s_inFlight;

		/// <summary>
		/// Requests sent and not yet answered. A host whose frames run faster than real time waits in
		/// real time while one is out, so that an answer takes about as many frames as on a device.
		/// </summary>
		public static int InFlight
		{
			get { return Volatile.Read(ref s_inFlight); }
		}

		/// <summary>
		/// A setting of the stand-in: requests to a host named here go to the given address instead
		/// (its scheme, host and port, its path put before the request's; the query is kept). The
		/// Player and tests point outside services (the geocoding host, the streaming asset server) at
		/// their local stand-ins with it; the engine stand-in's WWW takes it too.
		/// </summary>
		public static readonly Dictionary<string, Uri> HostRedirects = new Dictionary<string, Uri>(StringComparer.OrdinalIgnoreCase);

		/// <summary>Where a request for the address goes: its host's redirect, or the address itself.</summary>
		public static Uri Redirected(Uri uri)
		{
			Uri redirect;
			if (!HostRedirects.TryGetValue(uri.Host, out redirect))
			{
				return uri;
			}
			return new UriBuilder(uri) { Scheme = redirect.Scheme, Host = redirect.Host, Port = redirect.Port, Path = redirect.AbsolutePath.TrimEnd('/') + uri.AbsolutePath }.Uri;
		}

		public HTTPRequest(Uri uri, HTTPMethods methodType)
		{
			Uri = uri;
			MethodType = methodType;
			ConnectTimeout = TimeSpan.FromSeconds(20);
			Timeout = TimeSpan.FromSeconds(60);
			IsCookiesEnabled = true;
			Cookies = new List<Cookies.Cookie>();
		}

		public Uri Uri { get; private set; }
		public HTTPMethods MethodType { get; private set; }
		public byte[] RawData { get; set; }
		public TimeSpan ConnectTimeout { get; set; }
		public TimeSpan Timeout { get; set; }
		public bool DisableCache { get; set; }
		public bool IsCookiesEnabled { get; set; }
		public List<Cookies.Cookie> Cookies { get; set; }

		/// <summary>Set once the server answered; stays null on a failure, which Exception then tells.</summary>
		public HTTPResponse Response { get; private set; }
		public Exception Exception { get; private set; }
		public bool IsDone { get { return m_task != null && m_task.IsCompleted; } }

		public void SetHeader(string name, string value)
		{
			m_headers[name] = new List<string> { value };
		}

		public HTTPRequest Send()
		{
			if (m_task == null)
			{
				Interlocked.Increment(ref s_inFlight);
				// Counted out once the request is done, so no host sees none in flight while one is not done yet.
				m_task = Task.Run(SendAsync);
				m_task.ContinueWith(sent => Interlocked.Decrement(ref s_inFlight), TaskContinuationOptions.ExecuteSynchronously);
			}
			return this;
		}

		private async Task SendAsync()
		{
			using (var cts = new CancellationTokenSource(Timeout))
			{
				try
				{
					var message = new HttpRequestMessage(new System.Net.Http.HttpMethod(MethodType.ToString().ToUpperInvariant()), Redirected(Uri));
					string contentType = null;
					foreach (var header in m_headers)
					{
						if (string.Equals(header.Key, "Content-Type", StringComparison.OrdinalIgnoreCase))
						{
							contentType = header.Value[0];
							continue;
						}
						message.Headers.TryAddWithoutValidation(header.Key, header.Value);
					}
					if (DisableCache)
					{
						message.Headers.TryAddWithoutValidation("Cache-Control", "no-cache");
					}
					if (IsCookiesEnabled && Cookies.Count > 0)
					{
						message.Headers.TryAddWithoutValidation("Cookie", string.Join("; ", Cookies.Select(c => c.Name + "=" + c.Value)));
					}
					if (RawData != null)
					{
						message.Content = new ByteArrayContent(RawData);
						if (contentType != null)
						{
							message.Content.Headers.TryAddWithoutValidation("Content-Type", contentType);
						}
					}

					using (HttpResponseMessage answer = await s_client.SendAsync(message, cts.Token).ConfigureAwait(false))
					{
						byte[] data = await answer.Content.ReadAsByteArrayAsync(cts.Token).ConfigureAwait(false);
						var headers = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
						foreach (var h in answer.Headers.Concat(answer.Content.Headers))
						{
							headers[h.Key] = h.Value.ToList();
						}
						Response = new HTTPResponse((int)answer.StatusCode, data, headers);
					}
				}
				catch (OperationCanceledException)
				{
					Exception = new TimeoutException("Request timed out: " + Uri);
				}
				catch (Exception e)
				{
					Exception = e;
				}
			}
		}

		// A coroutine that yields this request waits frame by frame until it is done.
		public object Current { get { return null; } }

		public bool MoveNext()
		{
			return m_task != null && !m_task.IsCompleted;
		}

		public void Reset()
		{
		}
	}

	public class HTTPResponse
	{
		private readonly Dictionary<string, List<string>> m_headers;

		public HTTPResponse(int statusCode, byte[] data, Dictionary<string, List<string>> headers)
		{
			StatusCode = statusCode;
			Data = data;
			m_headers = headers;
		}

		public int StatusCode { get; private set; }
		public byte[] Data { get; private set; }
		public string DataAsText { get { return Data == null ? null : System.Text.Encoding.UTF8.GetString(Data); } }

		public List<string> GetHeaderValues(string name)
		{
			List<string> values;
			return m_headers.TryGetValue(name, out values) ? values : null;
		}
	}
}

namespace BestHTTP.Cookies
{
	public class Cookie
	{
		public Cookie(string name, string value)
		{
			Name = name;
			Value = value;
		}

		public string Name { get; private set; }
		public string Value { get; private set; }
	}
}
