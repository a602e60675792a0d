/*
 * Read-only view of a response: the status code, the body as text, and all values for a header
 * name.
 */
using System.Collections.Generic;

namespace Solmevio
{
	public interface IHttpResponse
	{
		int StatusCode { get; }
		string DataAsText { get; }

		List<string> GetHeaderValues(string name);
	}
}
