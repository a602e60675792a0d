/*
 * Wraps an animating composition in an asset pool built with argument 3. Before that, it can
 * attach per-layer replacement pools described by a JSON string. GetAEComp removes formatting
 * whitespace, parses the text, and checks keys Layer0 through Layer99. For each layer key it
 * finds, it wraps the asset named by replacePoolName in a pool built with argument 1. An empty
 * string skips all of this.
 */
using RENNOTIA.Foundation;

namespace RENNOTIA.Foundation
{
	public class AECompLoader
	{
		private AssetMap pAssetMap;
		
		public AECompLoader(AssetMap pMap)
		{
			this.pAssetMap = pMap;
		}
		
		// Returns an AE animation asset pool that has been initialized
		public AssetPool GetAEComp(AnimatingAEComposition pAeComp, string jsonInfo)
		{
			// Parse and store attributes of our Animation
			if (jsonInfo != string.Empty)
			{
				jsonInfo = FormatJSONString(jsonInfo);
				
				JSONObject jSObject = new JSONObject(jsonInfo);
				
				// Only indices 0 to 99 are tried, so a key such as Layer100 is ignored.
				for (int i = 0; i < 100; i++)
				{
					JSONObject layerObject = jSObject.getObject("Layer" + i.ToString());
					if (layerObject != null)
					{
						AssetPool assetPool = new AssetPool(pAssetMap.GetIAsset(layerObject.getString("replacePoolName")), 1);
						pAeComp.SetReplacementPool(i, assetPool);
					}
				}
			}
			
			return new AssetPool(pAeComp, 3);
		}
		
		private string FormatJSONString(string js)
		{
			string s = string.Empty;
			bool stringFlag = false;
			for (int i = 0; i < js.Length; i++)
			{
				char c = js[i];
			
				switch(c)
				{
				// Spaces survive only between quotes, so names with spaces stay intact. Tabs and
				// line breaks are dropped everywhere, even inside quotes.
				case ' ':
					if (stringFlag == true)
						s += c;
					break;
				case '\f':
				case '\n':
				case '\r':
				case '\v':
				case '\t':
					break;
				case '"':
					stringFlag = !stringFlag;
					s += c;
					break;
				default:
					s += c;
					break;
				}
			}
			
			return s;
		}
	}
}
