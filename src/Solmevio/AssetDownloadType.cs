/*
 * Download kinds with fixed values: 0 for asset bundles and 1 for Ogv.
 */
using Solmevio.Json;
using Newtonsoft.Json;

namespace Solmevio
{
	public enum AssetDownloadType
	{
		AssetBundle = 0,
		Ogv = 1
	}
}
