/*
 * Request verbs for the HTTP layer. Get is zero, so it is the default value.
 */
namespace Solmevio
{
	public enum HttpMethod { Get, Post };
}
