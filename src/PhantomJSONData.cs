/*
 * Parses sprite-atlas JSON into per-frame layout records and named placement sets. Each Load
 * overload ends in the string version. That version appends the atlas texture to textureList,
 * strips line breaks and tabs, and reads the meta size and each frame into dataMap, keyed by base
 * name and frame number. It then reads placement data into placementDataMap. Several atlases can
 * be loaded into one instance, and each record refers back to its texture by that texture's
 * position in textureList.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

namespace RENNOTIA.Foundation
{
	public class PhantomJSONData
	{
		/// <summary>
		/// The outer key is the frame filename with its extension and trailing digits removed. The
		/// inner key is the trailing number, or -1 when there is none.
		/// </summary>
		public Dictionary<string, Dictionary<int, Data>> dataMap = new Dictionary<string, Dictionary<int, Data>>();
		public Dictionary<string, PlacementData> placementDataMap = new Dictionary<string, PlacementData>();
		
		public List<Texture2D> textureList = new List<Texture2D>();

		public class Data
		{
			public bool rotated;
			public bool trimmed;
			public int textureIndex;
			public int frameIndex;
			public int[] frame = new int[4];
			public int[] spriteSourceSize = new int[4];
			public int[] sourceSize = new int[2];
			public int[] textureSize = new int[2];
		
		}

		public class PlacementData
		{
			public PhantomArrayList<PhantomPoint> placementPoints;

			public PhantomArrayList<PhantomRect> placementRects;
		}

		public void Load(PhantomAssetBundle assetBundle, string[] jsonFilenameArray, string jsonDirectory, Texture2D[] textureArray)
		{
			// Files and textures are paired by index, so textureArray must be at least as long as
			// jsonFilenameArray.
			for (int i = 0; i < jsonFilenameArray.Length; i++)
			{
				Load(assetBundle, jsonFilenameArray[i], jsonDirectory, textureArray[i]);
			}
		}
		
		public void Load(PhantomAssetBundle assetBundle, string jsonFilename, string jsonDirectory, Texture2D texture)
		{
			TextAsset jsonText = assetBundle.Load<TextAsset>(jsonFilename, jsonDirectory);
			
			string jsonRaw = jsonText.text;
			
			Load(jsonRaw, texture);
		}
		
		public void Load(PhantomArrayList<string> jsonFilePaths, Dictionary<string, Texture2D> jsonTexturesByFilePath)
		{
			foreach (string filePath in jsonFilePaths)
			{
				TextAsset jsonText = (TextAsset) LoadAssetFromFile(filePath, typeof(TextAsset));
				string jsonRaw = jsonText.text;
				
				
				// Every path must also be a key of jsonTexturesByFilePath, or the indexer throws
				// KeyNotFoundException.
				Load(jsonRaw, jsonTexturesByFilePath[filePath]);
			}
		}
		
		public static UnityEngine.Object LoadAssetFromFile(string filePath, Type fileType)
		{
			UnityEngine.Object resource;
			// A null type loads the asset without a type filter.
			if (fileType == null)
			{
				resource = UnityEngine.Resources.Load(filePath);
			}
			else
			{
				resource = UnityEngine.Resources.Load(filePath, fileType);
			}
			
			// On failure the error is logged and StopEditor is called, and null is still returned
			// to the caller.
			if (resource == null)
			{
				PhantomDebug.Log(PhantomDebug.DebugLevelEnum.MAJOR, "Error Loading Resource: " + filePath);
				SGSingleton<SGUtils>.Instance.StopEditor();
			}
			
			return resource;
		}
	
		
		
		public void Load(string jsonText, Texture2D texture)
		{	
			// The texture is added before parsing so that textureList.Count - 1 is this atlas's
			// index. It is added even when the JSON has no meta section.
			textureList.Add(texture);
			
			// Only one space before a bracket or after a colon is removed at each place; other
			// spaces in the text are left as they are.
			jsonText = jsonText.Replace(" [", "[");
			jsonText = jsonText.Replace("\n", string.Empty);
			jsonText = jsonText.Replace("\r", string.Empty);
			jsonText = jsonText.Replace(": ", ":");
			jsonText = jsonText.Replace("\t", string.Empty);
						
			JSONObject parser = new JSONObject(jsonText);
			JSONObject meta = parser.getObject("meta");
			// Without a meta section no frames are read, but placement data still is.
			if(meta != null)
			{
				#region Texture Properties
				JSONObject size = meta.getObject("size");
				int w = size.getInteger("w");
				int h = size.getInteger("h");
				#endregion
				
				JSONObject frames = parser.getObject("frames");
				
				int frameCount = frames.list.Count;
				for (int i = 0; i < frameCount; i++)
				{		
					JSONObject indexFrame = frames.getIndex(i);				
					string filename = indexFrame.getString("filename");
					// The filename must contain a '.'; otherwise LastIndexOf returns -1 and
					// Substring throws.
					filename = filename.Substring(0, filename.LastIndexOf('.'));
					
					// special case where start index might not immediately begin numbering
					
					int j = filename.Length - 1;
					// Walks back over trailing digits. For walk_0012 the scan stops at the
					// underscore, which gives frame 12 and base name walk_.
					for ( ; j >= 0 && 
						(filename[j] == '0' || filename[j] == '1' || filename[j] == '2' || filename[j] == '3' || filename[j] == '4' ||
						filename[j] == '5' || filename[j] == '6' || filename[j] == '7' || filename[j] == '8' || filename[j] == '9'); j--) {}
                                        
					// A name made only of digits leaves j at -1, and that frame is skipped.
					if (j < 0)
					{
						continue;
					}
					
                    string imageSequenceNumber = filename.Substring(j + 1);
					int frameNumber = -1;
					// With no trailing digits, as in idle, the number stays -1 and the whole name
					// becomes the key.
					if (imageSequenceNumber.Length > 0)
					{
						// A digit run too large for an int throws OverflowException.
						frameNumber = Convert.ToInt32(filename.Substring(j + 1).Trim());
					}	
					filename = filename.Substring(0, j + 1);
                    		
					#region Build objects
					if (!dataMap.ContainsKey(filename))
					{
						dataMap[filename] = new Dictionary<int, Data>();
					}
					var fileRef = dataMap[filename];
					
					// A repeated base name and number replaces the earlier record, including one
					// from a previously loaded atlas.
					fileRef[frameNumber] = new Data();
					
					Data currentData = fileRef[frameNumber]; 
						
					currentData.frameIndex = frameNumber;
					currentData.textureIndex = textureList.Count - 1;
	
					// Every frame stores the whole atlas size taken from meta.
					currentData.textureSize[0] = w;
					currentData.textureSize[1] = h;
					
					currentData.rotated = indexFrame.getBoolean("rotated");
					currentData.trimmed = indexFrame.getBoolean("trimmed");	
										
					JSONObject frameObj = indexFrame.getObject("frame");
					currentData.frame[0] = frameObj.getInteger("x");
					currentData.frame[1] = frameObj.getInteger("y");
					currentData.frame[2] = frameObj.getInteger("w");
					currentData.frame[3] = frameObj.getInteger("h");
					
					JSONObject spriteSourceSizeObj = indexFrame.getObject("spriteSourceSize");
					currentData.spriteSourceSize[0] = spriteSourceSizeObj.getInteger("x");
					currentData.spriteSourceSize[1] = spriteSourceSizeObj.getInteger("y");
					currentData.spriteSourceSize[2] = spriteSourceSizeObj.getInteger("w");
					currentData.spriteSourceSize[3] = spriteSourceSizeObj.getInteger("h");			
		
					JSONObject sourceSizeObj = indexFrame.getObject("sourceSize");
					currentData.sourceSize[0] = sourceSizeObj.getInteger("w");
					currentData.sourceSize[1] = sourceSizeObj.getInteger("h");			
					
					#endregion
				}
			}		
			
			LoadPlacementData(parser);
		}
		
		private void LoadPlacementData(JSONObject parser)
		{
			JSONObject placementObject = parser.getObject("placement");
			if(placementObject != null)
			{
				int placementPointSetCount = placementObject.list.Count;
				for(int j = 0; j < placementPointSetCount; j++)
				{
					JSONObject currentPlacementObj = placementObject.getIndex(j);
					
					string name = currentPlacementObj.getString("name");
					
					PlacementData currentPlacementData = new PlacementData();
					
					currentPlacementData.placementPoints = LoadPlacementPoints(currentPlacementObj);
					
					currentPlacementData.placementRects = LoadPlacementRects(currentPlacementObj);
					
					
					// Add throws ArgumentException if a placement name is already present,
					// including one added by an earlier Load call.
					placementDataMap.Add(name, currentPlacementData);
				}	
			}
		}
		
		private PhantomArrayList<PhantomPoint> LoadPlacementPoints(JSONObject currentPlacementObj)
		{
			PhantomArrayList<PhantomPoint> placementPoints = new PhantomArrayList<PhantomPoint>();
			// A missing points or rects section gives an empty list, never null.
			JSONObject points = currentPlacementObj.getObject("points");
			if(points != null)
			{
				int placementPointCount = points.list.Count;
				for(int i = 0; i < placementPointCount; i++)
				{
					JSONObject currentPointObj = points.getIndex(i);
					
					float x = currentPointObj.getFloat("x");
					float y = currentPointObj.getFloat("y");
					PhantomPoint p = new PhantomPoint(x, y);
					placementPoints.Add(p);
				}
				
			}
			return placementPoints;
		}
		
		private PhantomArrayList<PhantomRect> LoadPlacementRects(JSONObject currentPlacementObj)
		{
			PhantomArrayList<PhantomRect> placementRects = new PhantomArrayList<PhantomRect>();
			JSONObject rects = currentPlacementObj.getObject("rects");
			if(rects != null)
			{
				int placementRectCount = rects.list.Count;
				for(int i = 0; i < placementRectCount; i++)
				{
					JSONObject currentRectObj = rects.getIndex(i);
					
					float x = currentRectObj.getFloat("x");
					float y = currentRectObj.getFloat("y");
					float w = currentRectObj.getFloat("w");
					float h = currentRectObj.getFloat("h");
					PhantomRect r = new PhantomRect(x, y, w, h);
					placementRects.Add(r);
				}
				
			}
			return placementRects;
		}

		
	}
}
