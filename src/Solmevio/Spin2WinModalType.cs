/*
 * Spin-to-win modal kinds, tagged with a string enum converter, with start as zero.
 */
using Solmevio.Json;
using Newtonsoft.Json;

namespace Solmevio
{
	[JsonConverter(typeof(StringEnumConverter))]
	public enum Spin2WinModalType
	{
		start,
		expired,
		congrats
	}
}
