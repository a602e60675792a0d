/*
 * One configurable HTTP request: body bytes, connect and overall timeouts, cache and cookie flags,
 * header and cookie setters, and Send. The response and any exception can be read but not set.
 * Because it is an IEnumerator, it can be stepped or yielded like a coroutine.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Solmevio
{
	public interface IHttpRequest : IEnumerator
	{
		byte[] RawData { get; set; }
		TimeSpan ConnectTimeout { get; set; }
		TimeSpan Timeout { get; set; }
        bool DisableCache { get; set; }
		bool IsCookiesEnabled { get; set; }
		
		IHttpResponse Response { get; }
		Exception Exception { get; }

		void SetHeader(string name, string value);
		void AddCookie(string name, string value);
		void Send();
	}
}
