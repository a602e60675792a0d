/*
 * Factory that creates an HTTP request for a URI and a method.
 */
using System;

namespace Solmevio
{
	public interface IHttpProvider
	{
		IHttpRequest MakeRequest(Uri uri, HttpMethod requestMethod);
	}
}
