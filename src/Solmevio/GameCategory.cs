/*
 * Game categories whose three known kinds carry short EnumMember codes. Unknown is zero, the value
 * of an unset field.
 */
using System.Runtime.Serialization;
using Solmevio.Json;
using Newtonsoft.Json;

namespace Solmevio
{
	[JsonConverter(typeof(StringEnumConverter))]
	public enum GameCategory
	{
		Unknown,
		[EnumMember(Value = "SL")]
		Standard,
		[EnumMember(Value = "CL")]
		Classic,
		[EnumMember(Value = "NS")]
		NotSlot,
	}
}
