/*
 * Stores sprite frames spread over one or more textures and draws any of them by frame index,
 * either as cells of a regular grid or as separately placed rectangles read from sprite-sheet
 * JSON. Six parallel per-frame lists hold the UV rectangle, offset, two sizes, texture index and
 * rotation flag, and they are always extended together so one slot index addresses all of them.
 * Grid frames come from AddTexture. The JSON loaders append their texture or textures and place
 * each matching frame through ResetTexture, which switches the map into irregular mode. DrawMid
 * and Draw choose their path from that mode, and several constructors and AddToTileMap end by
 * scaling every stored offset and size.
 */
using System;

using UnityEngine;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// A frame index is a slot in the per-frame lists. For JSON frames placed by number through
	/// minFrameIndex, slot 0 belongs to minFrameIndex, so frame number 12 with minFrameIndex 10
	/// lives in slot 2.
	/// </summary>
	public class PhantomTileMap
	{	
		/// <summary>
		/// Textures in the order they were added. frameTextureIndices values index this list, and
		/// in grid mode frame numbers run through the textures in this order, each texture
		/// contributing its own frame count.
		/// </summary>
		protected PhantomArrayList<PhantomTileMapTexture> textures;
		/// <summary>
		/// Per-frame source rectangle in texture-relative units, that is pixels divided by texture
		/// size; for example x 128 in a 512-pixel-wide sheet is stored as 0.25.
		/// </summary>
		protected PhantomArrayList<PhantomRect> uvRectangles = new PhantomArrayList<PhantomRect>();
		
		/// <summary>
		/// Per-frame position of the region's top-left corner inside the full drawWidth by
		/// drawHeight area. JSON loaders store spriteSourceSize x and y divided by the screen size,
		/// and grid frames get (0,0).
		/// </summary>
		protected PhantomArrayList<PhantomPoint> drawOffsets = new PhantomArrayList<PhantomPoint>();
		/// <summary>
		/// Per-frame size as given to ResetTexture, divided by screen size. For rotated frames this
		/// keeps the packed orientation, with x taken from the frame height. Draw sizes its regions
		/// from this list.
		/// </summary>
		protected PhantomArrayList<PhantomPoint> drawSizes = new PhantomArrayList<PhantomPoint>();
		/// <summary>
		/// Per-frame size with rotated frames swapped back to width by height. DrawMid and the
		/// offset steps in both draw methods use this list.
		/// </summary>
		protected PhantomArrayList<PhantomPoint> rotatedDrawSizes = new PhantomArrayList<PhantomPoint>();
		
		/// <summary>
		/// drawWidth and drawHeight are the size of the whole frame area, in the same units as the
		/// offsets. JSON loaders fill each one from a frame's sourceSize only while it is still
		/// zero. tileWidth, tileHeight and borderSize are grid values in texture pixels.
		/// </summary>
		protected float drawWidth, drawHeight, tileWidth, tileHeight;
		protected int tilesPerLine, numLines, borderSize;
		
		/// <summary>
		/// Texture list index for each slot; blank gap slots hold 0.
		/// </summary>
		protected PhantomArrayList<int> frameTextureIndices = new PhantomArrayList<int>();
		/// <summary>
		/// Whether each slot's region is stored rotated in its texture. It decides the axis swaps
		/// in ResetTexture and in the scale loops, and it is passed to the texture draw call.
		/// </summary>
		protected PhantomArrayList<bool> frameRotated = new PhantomArrayList<bool>();
		/// <summary>
		/// False until ResetTexture is first called, and never set back. When true, drawing, frame
		/// counting, texture lookup and rectangle lookup all use the per-frame lists instead of the
		/// textures' grids.
		/// </summary>
		protected bool irregularTileMap;
		/// <summary>
		/// Number of slots in the per-frame lists once the map is irregular, gap slots included.
		/// ResetTexture writes only below this count or appends exactly at it.
		/// </summary>
		protected int frameCount;
		/// <summary>
		/// Frame number held by slot 0, or -1 before any frame has been placed by number. It
		/// persists across load calls, so later files and AddToTileMap share the same numbering.
		/// </summary>
		protected int minFrameIndex = -1;
		
		/// <summary>
		/// Pixel values of one matching JSON frame, kept until the frame's texture has been
		/// appended and its texture index is known.
		/// </summary>
		private class FrameInfo
		{
			/// <summary>
			/// Extraction position and region size as listed under frame, plus the region's offset
			/// from spriteSourceSize.
			/// </summary>
			public int frameIndex, extractX, extractY, offsetX, offsetY, w, h;
			public bool rotated;
			public FrameInfo(){}
		}

		/// <summary>
		/// Grid constructor: wraps tex2D and lays out tilesPerLine by numLines cells, each of which
		/// becomes one frame of drawWidth by drawHeight. The fields are set before AddTexture
		/// because it reads tileWidth, tileHeight, borderSize and the draw size.
		/// </summary>
		public PhantomTileMap(Texture2D tex2D, float drawWidth, float drawHeight, float tileWidth, float tileHeight, int tilesPerLine, int numLines, int borderSize, float textureWidth, float textureHeight)
		{	
			textures = new PhantomArrayList<PhantomTileMapTexture>();
			this.drawWidth = drawWidth;
			this.drawHeight = drawHeight;
			this.tileWidth = tileWidth;
			this.tileHeight = tileHeight;
			this.borderSize = borderSize;
			this.frameCount = 0;
			
			// add tex2D to the tile map
			AddTexture(new PhantomTexture(tex2D), tilesPerLine, numLines, textureWidth, textureHeight);
		}
		
		/// <summary>
		/// Same grid setup, for a texture that is already wrapped.
		/// </summary>
		public PhantomTileMap(PhantomTexture tex, float drawWidth, float drawHeight, float tileWidth, float tileHeight, int tilesPerLine, int numLines, int borderSize, float textureWidth, float textureHeight)
		{	
			textures = new PhantomArrayList<PhantomTileMapTexture>();
			this.drawWidth = drawWidth;
			this.drawHeight = drawHeight;
			this.tileWidth = tileWidth;
			this.tileHeight = tileHeight;
			this.borderSize = borderSize;
			this.frameCount = 0;
			
			// add tex to the tile map
			AddTexture(tex, tilesPerLine, numLines, textureWidth, textureHeight);
		}
		
		/// <summary>
		/// Creates frameCount blank slots, all pointing at texture 0 and not rotated, and adds no
		/// texture. Callers fill the slots with ResetTexture and must add textures separately so
		/// the indices they pass resolve. Until the first ResetTexture call, drawing goes through
		/// the grid path, which draws nothing while the texture list is empty.
		/// </summary>
		public PhantomTileMap(int totalNumberOfFrames, float drawWidth, float drawHeight)
		{
			textures = new PhantomArrayList<PhantomTileMapTexture>();
			this.drawWidth = drawWidth;
			this.drawHeight = drawHeight;
			
			// to be filled in later by resetTexture
			this.frameCount = totalNumberOfFrames;
			for(int i = 0; i < frameCount; ++ i)
			{
				uvRectangles.Add(new PhantomRect());
				drawOffsets.Add(new PhantomPoint());
				drawSizes.Add(new PhantomPoint());
				rotatedDrawSizes.Add(new PhantomPoint());
				frameTextureIndices.Add(0);
				frameRotated.Add(false);
			}
		}
		
		/// <summary>
		/// Builds an irregular map from parsed JSON data, taking frames in the order of frameNames
		/// rather than by frame number. Each name is split into a base and a trailing number that
		/// select dataMap[base][number]. Found frames fill consecutive slots, missing ones are
		/// logged and skipped, and offsets and sizes are then multiplied by xScale and yScale.
		/// </summary>
		public PhantomTileMap(PhantomJSONData jsonData, string[] frameNames, int screenWidth, int screenHeight, float xScale = 1.0f, float yScale = 1.0f)
		{
			// Add textures
			textures = new PhantomArrayList<PhantomTileMapTexture>();
			// Textures are appended in textureList order with no grid frames, so each
			// Data.textureIndex refers to the same position in textures.
			foreach(Texture2D texture in jsonData.textureList)
			{
				AddTexture(texture, 0, 0, 0, 0);
			}
			
			// Add frames
			int count = 0;
			foreach(string frameName in frameNames)
			{
				string frameNameCopy = frameName;
				// Walks back over trailing decimal digits. For "walk012", revIndex stops at 'k'
				// (index 3), giving the number string "012" and the base "walk".
				int revIndex = frameNameCopy.Length - 1;
				while(revIndex >= 0 && (frameNameCopy[revIndex] == '0' || frameNameCopy[revIndex] == '1' || frameNameCopy[revIndex] == '2' || frameNameCopy[revIndex] == '3' || 
						frameNameCopy[revIndex] == '4' || frameNameCopy[revIndex] == '5' || frameNameCopy[revIndex] == '6' || frameNameCopy[revIndex] == '7' || 
						frameNameCopy[revIndex] == '8' || frameNameCopy[revIndex] == '9')) -- revIndex;
				// A name made only of digits leaves no base. The constructor logs and returns at
				// once, so later names are not loaded and the scaling at the end never runs.
				if(revIndex < 0)
				{
					PhantomDebug.Log(PhantomDebug.DebugLevelEnum.CRITICAL, "Invalid frame name \"" + frameName + "\"");
					return;
				}
				string frameNumberString = frameNameCopy.Substring(revIndex + 1);
				// A name with no trailing digits looks up number -1.
				int frameNumber = -1;
				if(frameNumberString.Length > 0)
					frameNumber = Convert.ToInt32(frameNameCopy.Substring(revIndex + 1).Trim());
				frameNameCopy = frameNameCopy.Substring(0, revIndex + 1);
				
				if(jsonData.dataMap.ContainsKey(frameNameCopy))
				{
					System.Collections.Generic.Dictionary<int, PhantomJSONData.Data> mapping = jsonData.dataMap[frameNameCopy];
					if(mapping.ContainsKey(frameNumber))
					{
						PhantomJSONData.Data frameData = mapping[frameNumber];
					
						// Slots here follow list order starting at 0, so minFrameIndex is fixed at
						// 0 rather than tracking frame numbers.
						minFrameIndex = 0;
						// A blank slot is appended to every list first, so that ResetTexture's
						// in-range branch fills it. count equals the new slot's index because only
						// found frames append.
						uvRectangles.Add(new PhantomRect());
						drawOffsets.Add(new PhantomPoint());
						drawSizes.Add(new PhantomPoint());
						rotatedDrawSizes.Add(new PhantomPoint());
						frameTextureIndices.Add(0);
						frameRotated.Add(false);
						
						frameCount = uvRectangles.Count;
						
						// Only the first found frame sets the draw area. For example, a sourceSize
						// of 640 by 360 on a 1280 by 720 screen gives 0.5 by 0.5.
						if(drawWidth == 0)
							drawWidth = (float)frameData.sourceSize[0] / (float)screenWidth;
						if(drawHeight == 0)
							drawHeight = (float)frameData.sourceSize[1] / (float)screenHeight;
						
						// For a rotated frame the code treats the texture region as frame[3] wide
						// and frame[2] tall, so both the rectangle's width and height and the
						// passed size are swapped. ResetTexture swaps the size back for
						// rotatedDrawSizes.
						if(frameData.rotated)
							ResetTexture(count, new PhantomRect(
							        (float)frameData.frame[0] / (float)frameData.textureSize[0],
							        (float)frameData.frame[1] / (float)frameData.textureSize[1],
									(float)frameData.frame[3] / (float)frameData.textureSize[0],
									(float)frameData.frame[2] / (float)frameData.textureSize[1]),
							        new PhantomPoint((float)frameData.spriteSourceSize[0] / (float)screenWidth, (float)frameData.spriteSourceSize[1] / (float)screenHeight),
									new PhantomPoint(frameData.frame[3], frameData.frame[2]), 
									new PhantomPoint(screenWidth, screenHeight), frameData.textureIndex, frameData.rotated);
						else
							ResetTexture(count, new PhantomRect(
							        (float)frameData.frame[0] / (float)frameData.textureSize[0],
							        (float)frameData.frame[1] / (float)frameData.textureSize[1],
									(float)frameData.frame[2] / (float)frameData.textureSize[0],
									(float)frameData.frame[3] / (float)frameData.textureSize[1]),
							        new PhantomPoint((float)frameData.spriteSourceSize[0] / (float)screenWidth, (float)frameData.spriteSourceSize[1] / (float)screenHeight),
									new PhantomPoint(frameData.frame[2], frameData.frame[3]), 
									new PhantomPoint(screenWidth, screenHeight), frameData.textureIndex, frameData.rotated);
						
						// count advances only for found frames, so a missing name leaves no empty
						// slot and later names move up.
						++ count;
					}
					else
						PhantomDebug.Log(PhantomDebug.DebugLevelEnum.CRITICAL, "Unable to find frame \"" + frameName + "\"");
				}
				else
					PhantomDebug.Log(PhantomDebug.DebugLevelEnum.CRITICAL, "Unable to find frame \"" + frameName + "\"");
			}
			
			// Scale
			for(int i = 0; i < drawOffsets.Count; ++ i)
				drawOffsets[i] = new PhantomPoint(drawOffsets[i].x * xScale, drawOffsets[i].y * yScale);
			// Rotated drawSizes keep their axes swapped, so their x takes yScale and their y takes
			// xScale. For example, (0.1, 0.3) with xScale 2 and yScale 0.5 becomes (0.05, 0.6).
			for(int i = 0; i < drawSizes.Count; ++ i)
			{
				if(frameRotated[i])
					drawSizes[i] = new PhantomPoint(drawSizes[i].x * yScale, drawSizes[i].y * xScale);
				else
					drawSizes[i] = new PhantomPoint(drawSizes[i].x * xScale, drawSizes[i].y * yScale);
			}
			// rotatedDrawSizes and the offsets are upright, so they scale directly.
			for(int i = 0; i < rotatedDrawSizes.Count; ++ i)
				rotatedDrawSizes[i] = new PhantomPoint(rotatedDrawSizes[i].x * xScale, rotatedDrawSizes[i].y * yScale);
			// The draw area is scaled too, which keeps offsets and sizes in proportion to it.
			drawWidth *= xScale;
			drawHeight *= yScale;
		}
		
		/// <summary>
		/// Loads every frame stored under the framePattern key, placed by frame number, then
		/// applies the same scaling that ScaleIrregularTextures(xScale, yScale) would.
		/// </summary>
		public PhantomTileMap(PhantomJSONData jsonData, string framePattern, int screenWidth, Int32 screenHeight, float xScale, float yScale)
		{	
			// load up
			LoadFromJSONData(jsonData, framePattern, screenWidth, screenHeight);
			
			// Scale
			for(int i = 0; i < drawOffsets.Count; ++ i)
				drawOffsets[i] = new PhantomPoint(drawOffsets[i].x * xScale, drawOffsets[i].y * yScale);
			for(int i = 0; i < drawSizes.Count; ++ i)
			{
				if(frameRotated[i])
					drawSizes[i] = new PhantomPoint(drawSizes[i].x * yScale, drawSizes[i].y * xScale);
				else
					drawSizes[i] = new PhantomPoint(drawSizes[i].x * xScale, drawSizes[i].y * yScale);
			}
			for(int i = 0; i < rotatedDrawSizes.Count; ++ i)
				rotatedDrawSizes[i] = new PhantomPoint(rotatedDrawSizes[i].x * xScale, rotatedDrawSizes[i].y * yScale);
			drawWidth *= xScale;
			drawHeight *= yScale;
		}
		
		/// <summary>
		/// Without a screen size the 1280 by 720 layout the games are drawn at is used.
		/// </summary>
		public PhantomTileMap(PhantomJSONData jsonData, string framePattern, int screenWidth = 1280, Int32 screenHeight = 720)
		{	
			// load up
			LoadFromJSONData(jsonData, framePattern, screenWidth, screenHeight);
		}
		
		/// <summary>
		/// Loads one JSON file per entry of jsonFileArray, each paired with the textureArray entry
		/// at the same position, so textureArray needs at least as many entries. Frames matching
		/// framePattern in all files share one numbering through minFrameIndex, each frame points
		/// at its own file's texture, and the result is then scaled.
		/// </summary>
		public PhantomTileMap(PhantomAssetBundle assetBundle, string[] jsonFileArray, string jsonDirectory, Texture2D[] textureArray, string framePattern, Int32 screenWidth, Int32 screenHeight, float xScale, float yScale)
		{
			textures = new PhantomArrayList<PhantomTileMapTexture>();
			for(int i = 0; i < jsonFileArray.Length; ++ i)
				LoadFromJSON(assetBundle, jsonFileArray[i], jsonDirectory, textureArray[i], framePattern, screenWidth, screenHeight);
			
			// Scale
			for(int i = 0; i < drawOffsets.Count; ++ i)
				drawOffsets[i] = new PhantomPoint(drawOffsets[i].x * xScale, drawOffsets[i].y * yScale);
			for(int i = 0; i < drawSizes.Count; ++ i)
			{
				if(frameRotated[i])
					drawSizes[i] = new PhantomPoint(drawSizes[i].x * yScale, drawSizes[i].y * xScale);
				else
					drawSizes[i] = new PhantomPoint(drawSizes[i].x * xScale, drawSizes[i].y * yScale);
			}
			for(int i = 0; i < rotatedDrawSizes.Count; ++ i)
				rotatedDrawSizes[i] = new PhantomPoint(rotatedDrawSizes[i].x * xScale, rotatedDrawSizes[i].y * yScale);
			drawWidth *= xScale;
			drawHeight *= yScale;
		}
		
		/// <summary>
		/// Takes one named frame from each JSON file: file i contributes the frame whose filename,
		/// without its extension, equals jsonFileNames[i]. jsonFileNames and textureArray are
		/// indexed alongside jsonFileArray.
		/// </summary>
		public PhantomTileMap(PhantomAssetBundle assetBundle, string[] jsonFileArray, string[] jsonFileNames, string jsonDirectory, Texture2D[] textureArray, Int32 screenWidth, Int32 screenHeight, float xScale, float yScale)
		{
			textures = new PhantomArrayList<PhantomTileMapTexture>();
			// Passing i as curFrame gives file i frame number i. When the first file matches,
			// minFrameIndex becomes 0 and file i lands in slot i.
			for(int i = 0; i < jsonFileArray.Length; ++ i)
				LoadFromJSON(assetBundle, jsonFileArray[i], jsonFileNames[i], jsonDirectory, textureArray[i], i, screenWidth, screenHeight);
			
			// Scale
			for(int i = 0; i < drawOffsets.Count; ++ i)
				drawOffsets[i] = new PhantomPoint(drawOffsets[i].x * xScale, drawOffsets[i].y * yScale);
			for(int i = 0; i < drawSizes.Count; ++ i)
			{
				if(frameRotated[i])
					drawSizes[i] = new PhantomPoint(drawSizes[i].x * yScale, drawSizes[i].y * xScale);
				else
					drawSizes[i] = new PhantomPoint(drawSizes[i].x * xScale, drawSizes[i].y * yScale);
			}
			for(int i = 0; i < rotatedDrawSizes.Count; ++ i)
				rotatedDrawSizes[i] = new PhantomPoint(rotatedDrawSizes[i].x * xScale, rotatedDrawSizes[i].y * yScale);
			drawWidth *= xScale;
			drawHeight *= yScale;
		}

		/// <summary>
		/// Unscaled form of the multi-file pattern constructor.
		/// </summary>
		public PhantomTileMap(PhantomAssetBundle assetBundle, string[] jsonFileArray, string jsonDirectory, Texture2D[] textureArray, string framePattern, Int32 screenWidth, Int32 screenHeight)
		{
			textures = new PhantomArrayList<PhantomTileMapTexture>();

			for(int i = 0; i < jsonFileArray.Length; ++ i)
				LoadFromJSON(assetBundle, jsonFileArray[i], jsonDirectory, textureArray[i], framePattern, screenWidth, screenHeight);
		}

		/// <summary>
		/// Empty map with no textures and no frames. The draw size stays zero until it is set or
		/// filled in by a loader.
		/// </summary>
		public PhantomTileMap()
		{
			textures = new PhantomArrayList<PhantomTileMapTexture>();

		}

		
		// Load
		protected void LoadFromJSONData(PhantomJSONData jsonData, string framePattern, Int32 screenWidth, Int32 screenHeight)
		{
			// Add textures
			textures = new PhantomArrayList<PhantomTileMapTexture>();
			// Reassigning textures discards any earlier list. Textures are appended in textureList
			// order, so Data.textureIndex matches their positions.
			foreach(Texture2D texture in jsonData.textureList)
			{
				AddTexture(texture, 0, 0, 0, 0);
			}
			
			// Only frames stored under the exact framePattern key are loaded. An unknown pattern
			// is logged and leaves the map with textures but no frames.
			if(jsonData.dataMap.ContainsKey(framePattern))
			{
				System.Collections.Generic.Dictionary<int, PhantomJSONData.Data> mapping = jsonData.dataMap[framePattern];
				// Frames are placed by Data.frameIndex, not by dictionary key, and may arrive in
				// any order. The two loops below keep slot 0 at minFrameIndex.
				foreach(System.Collections.Generic.KeyValuePair<int, PhantomJSONData.Data> kvp in mapping)
				{
					// The first frame seen sets the base.
					if(minFrameIndex == -1)
						minFrameIndex = kvp.Value.frameIndex;
					// A frame below the current base pushes blank slots onto the front of every
					// list until the base reaches it, and existing frames move up by the same
					// amount. For example, after frame 5 (base 5), frame 3 pushes two slots, so
					// frame 5 moves to slot 2.
					while (minFrameIndex > kvp.Value.frameIndex)
					{
						uvRectangles.PushFront(new PhantomRect());
						drawOffsets.PushFront(new PhantomPoint());
						drawSizes.PushFront(new PhantomPoint());
						rotatedDrawSizes.PushFront(new PhantomPoint());
						frameTextureIndices.PushFront(0);
						frameRotated.PushFront(false);
						-- minFrameIndex;
					}
					// Grows the back until frameIndex - minFrameIndex is a valid slot. Skipped
					// numbers stay as blank slots with an empty rectangle; with base 3, frame 7
					// grows the lists to 5 slots.
					while(uvRectangles.Count < (kvp.Value.frameIndex - minFrameIndex + 1))
					{
						uvRectangles.Add(new PhantomRect());
						drawOffsets.Add(new PhantomPoint());
						drawSizes.Add(new PhantomPoint());
						rotatedDrawSizes.Add(new PhantomPoint());
						frameTextureIndices.Add(0);
						frameRotated.Add(false);
					}
					
					// frameCount must match the lists before ResetTexture is called, so that
					// ResetTexture takes its in-range branch for the new slot.
					frameCount = uvRectangles.Count;
					
					if(drawWidth == 0)
						drawWidth = (float)kvp.Value.sourceSize[0] / (float)screenWidth;
					if(drawHeight == 0)
						drawHeight = (float)kvp.Value.sourceSize[1] / (float)screenHeight;
					
					// Rotated frames swap width and height in the rectangle and the size, as in
					// the name-list constructor.
					if(kvp.Value.rotated)
						ResetTexture(kvp.Value.frameIndex - minFrameIndex, new PhantomRect(
						        (float)kvp.Value.frame[0] / (float)kvp.Value.textureSize[0],
						        (float)kvp.Value.frame[1] / (float)kvp.Value.textureSize[1],
								(float)kvp.Value.frame[3] / (float)kvp.Value.textureSize[0],
								(float)kvp.Value.frame[2] / (float)kvp.Value.textureSize[1]),
						        new PhantomPoint((float)kvp.Value.spriteSourceSize[0] / (float)screenWidth, (float)kvp.Value.spriteSourceSize[1] / (float)screenHeight),
								new PhantomPoint(kvp.Value.frame[3], kvp.Value.frame[2]), 
								new PhantomPoint(screenWidth, screenHeight), kvp.Value.textureIndex, kvp.Value.rotated);
					else
						ResetTexture(kvp.Value.frameIndex - minFrameIndex, new PhantomRect(
						        (float)kvp.Value.frame[0] / (float)kvp.Value.textureSize[0],
						        (float)kvp.Value.frame[1] / (float)kvp.Value.textureSize[1],
								(float)kvp.Value.frame[2] / (float)kvp.Value.textureSize[0],
								(float)kvp.Value.frame[3] / (float)kvp.Value.textureSize[1]),
						        new PhantomPoint((float)kvp.Value.spriteSourceSize[0] / (float)screenWidth, (float)kvp.Value.spriteSourceSize[1] / (float)screenHeight),
								new PhantomPoint(kvp.Value.frame[2], kvp.Value.frame[3]), 
								new PhantomPoint(screenWidth, screenHeight), kvp.Value.textureIndex, kvp.Value.rotated);
				}
			}
			else
				PhantomDebug.Log(PhantomDebug.DebugLevelEnum.CRITICAL, "Unable to find pattern \"" + framePattern + "\"");
		}
		
		// Add to Tile Map
		public void AddToTileMap(PhantomAssetBundle assetBundle, string[] jsonFileArray, string jsonDirectory, Texture2D[] textureArray, string framePattern, Int32 screenWidth, Int32 screenHeight, float xScale, float yScale, Int32 frameOffset)
		{
			// The frames and draw size already in the map carry their scale, so the scale below is
			// taken off them first: it reaches only what this call loads.
			ScaleIrregularTextures(1f / xScale, 1f / yScale);
			// New textures are appended after the existing ones, so older frames keep pointing
			// at their own textures.
			for(int i = 0; i < jsonFileArray.Length; ++ i)
				LoadFromJSON(assetBundle, jsonFileArray[i], jsonDirectory, textureArray[i], frameOffset, framePattern, screenWidth, screenHeight);
			
			// Scale
			for(int i = 0; i < drawOffsets.Count; ++ i)
				drawOffsets[i] = new PhantomPoint(drawOffsets[i].x * xScale, drawOffsets[i].y * yScale);
			// Both scales must be nonzero: a zero scale makes the reciprocal above infinite, and
			// multiplying back then turns older values into NaN.
			for(int i = 0; i < drawSizes.Count; ++ i)
			{
				if(frameRotated[i])
					drawSizes[i] = new PhantomPoint(drawSizes[i].x * yScale, drawSizes[i].y * xScale);
				else
					drawSizes[i] = new PhantomPoint(drawSizes[i].x * xScale, drawSizes[i].y * yScale);
			}
			for(int i = 0; i < rotatedDrawSizes.Count; ++ i)
				rotatedDrawSizes[i] = new PhantomPoint(rotatedDrawSizes[i].x * xScale, rotatedDrawSizes[i].y * yScale);
			drawWidth *= xScale;
			drawHeight *= yScale;
		}

		// Drawing
		public void DrawMid(int tileIdx, float xMid, float yMid, RenderTransform transform = null)
		{
			// Draws with an empty modifier rectangle.
			DrawMid(tileIdx, xMid, yMid, new PhantomRect(0,0,0,0), transform);
		}
		
		public void DrawMid(int tileIdx, PhantomPoint mid, RenderTransform transform = null)
		{
			DrawMid(tileIdx, mid.x, mid.y, transform);
		}
		
		/// <summary>
		/// Draws frame tileIdx centred on (xMid, yMid), where the centre is that of the full
		/// drawWidth by drawHeight frame area rather than of the stored region. rectModifier and
		/// transform are passed on to the texture draw call.
		/// </summary>
		public void DrawMid(int tileIdx, float xMid, float yMid, PhantomRect rectModifier, RenderTransform transform)
		{
			if(irregularTileMap)
			{
				// Out-of-range indices, negatives included, draw nothing.
				if(tileIdx >= 0 && tileIdx < frameCount)
				{
					// x and y start as the region's top-left offset inside the frame area.
					float x = drawOffsets[tileIdx].x, y = drawOffsets[tileIdx].y;
					// With a transform, the offset is first moved into coordinates centred on the
					// frame area, so flips and rotation pivot about the frame centre.
					if(transform != null){ 
						x -= drawWidth/2;
						y -= drawHeight/2;
						
						// Mirroring the left edge about the centre gives the right edge, so the
						// width is subtracted to land on the new left edge.
						if(transform.horizFlip)
						{
							x *= -1;
							x -= rotatedDrawSizes[tileIdx].x;
						}
						if(transform.vertFlip)
						{
							y *= -1;
							y -= rotatedDrawSizes[tileIdx].y;
						}
						
						// Shifts to the region's centre so that rotation moves the region's
						// centre, not its corner, around the frame centre.
						x += rotatedDrawSizes[tileIdx].x / 2f;
						y += rotatedDrawSizes[tileIdx].y / 2f;
						
						PhantomPoint p = new PhantomPoint(x, y);
						// transform.rotate is in degrees and the factor converts it to radians.
						// The screen aspect ratio is passed along because x and y are fractions of
						// different screen dimensions.
						p = p.RotateAroundPointWithAspectRatio(new PhantomPoint(0, 0), transform.rotate * 0.017453292f, DrawUtils.GetAspectRatio());
						x = p.x;
						y = p.y;
						
						// Back to the region's top-left corner, then back to frame-area
						// coordinates.
						x -= rotatedDrawSizes[tileIdx].x/2;
						y -= rotatedDrawSizes[tileIdx].y/2;
						
						x += drawWidth/2;
						y += drawHeight/2;
					}
					
					// Turns the top-left offset into the distance of the region's centre from the
					// frame centre: offset + w/2 - drawWidth/2. With drawWidth 0.5, offset 0.1 and
					// width 0.2 this gives -0.05. With horizFlip, the steps above first give 0.2
					// and this line gives 0.05, the mirror image.
					x += (rotatedDrawSizes[tileIdx].x - drawWidth) / 2f;
					y += (rotatedDrawSizes[tileIdx].y - drawHeight) / 2f;
					
					if(transform != null){
						// The displacement grows with the transform's global and per-axis scale
						// factors.
						x *= transform.globalScale * transform.xScale;
						y *= transform.globalScale * transform.yScale;
					}
					// The region is drawn at its upright size from rotatedDrawSizes, with the
					// slot's rotated flag passed along.
					textures[frameTextureIndices[tileIdx]].DrawMid(uvRectangles[tileIdx],
					                                               xMid + x, yMid + y,
					                                               rotatedDrawSizes[tileIdx].x, rotatedDrawSizes[tileIdx].y,
					                                            	tileWidth, tileHeight, borderSize, rectModifier, transform,
						frameRotated[tileIdx]);
				}	
			}
			else
			{
				// Grid path: finds the texture that holds tileIdx and converts tileIdx to an index
				// local to it. For example, textures with 8 and 4 frames map tileIdx 10 to texture
				// 1, local frame 2.
				int newTextureIndex = GetTextureIndexFromFrame(tileIdx);
				int newTileIndex = tileIdx;
				for(int i = 0; i < newTextureIndex; ++ i)
					newTileIndex -= textures[i].GetNumFrames();
				
				// With no textures, GetTextureIndexFromFrame returns 0 and nothing is drawn. An
				// index past the last texture is still handed to the last texture, with a local
				// index beyond its own count.
				if(newTextureIndex < textures.Count)
					textures[newTextureIndex].DrawMid(newTileIndex, xMid, yMid, drawWidth, drawHeight, tileWidth, tileHeight, borderSize, rectModifier, transform);
			}
		}

		//Add for "Hard Way"
		public void Draw(int tileIdx, PhantomRect drawRect, RenderTransform transform)
		{
			// Uses the same offset steps as DrawMid, then stretches the frame area onto drawRect
			// instead of drawing it at drawWidth by drawHeight.
			if(irregularTileMap)
			{
				if(tileIdx >= 0 && tileIdx < frameCount)
				{
					float x = drawOffsets[tileIdx].x, y = drawOffsets[tileIdx].y;
					if(transform != null){ 
						x -= drawWidth/2;
						y -= drawHeight/2;
						
						if(transform.horizFlip)
						{
							x *= -1;
							x -= rotatedDrawSizes[tileIdx].x;
						}
						if(transform.vertFlip)
						{
							y *= -1;
							y -= rotatedDrawSizes[tileIdx].y;
						}
						
						x += rotatedDrawSizes[tileIdx].x / 2f;
						y += rotatedDrawSizes[tileIdx].y / 2f;
						
						PhantomPoint p = new PhantomPoint(x, y);
						p = p.RotateAroundPointWithAspectRatio(new PhantomPoint(0, 0), transform.rotate * 0.017453292f, DrawUtils.GetAspectRatio());
						x = p.x;
						y = p.y;
						
						x -= rotatedDrawSizes[tileIdx].x/2;
						y -= rotatedDrawSizes[tileIdx].y/2;
						
						x += drawWidth/2;
						y += drawHeight/2;
					}
					
					x += (rotatedDrawSizes[tileIdx].x - drawWidth) / 2f;
					y += (rotatedDrawSizes[tileIdx].y - drawHeight) / 2f;
					
					if(transform != null){
						x *= transform.globalScale * transform.xScale;
						y *= transform.globalScale * transform.yScale;
					}
					
					// the hard way
					x *= drawRect.w / drawWidth;
					// The displacement is converted from draw-area units to drawRect units; for
					// example, drawWidth 0.5 drawn into a rect 1.0 wide doubles it.
					y *= drawRect.h / drawHeight;
					// The centre is the rect centre plus the displacement. The size comes from
					// drawSizes, scaled by the same ratios, and no modifier rectangle is applied.
					textures[frameTextureIndices[tileIdx]].DrawMid(uvRectangles[tileIdx],
					                                               drawRect.x + drawRect.w/2 + x,
																   drawRect.y + drawRect.h/2 + y,
					                                               drawSizes[tileIdx].x * drawRect.w / drawWidth,
																   drawSizes[tileIdx].y * drawRect.h / drawHeight,
					                                            	tileWidth, tileHeight, borderSize, new PhantomRect(0,0,0,0), transform,
						frameRotated[tileIdx]);
				}	
			}
			else
			{
				// The grid path uses the texture's own Draw with the rect, after the same
				// local-index conversion as DrawMid.
				int newTextureIndex = GetTextureIndexFromFrame(tileIdx);
				int newTileIndex = tileIdx;
				for(int i = 0; i < newTextureIndex; ++ i)
					newTileIndex -= textures[i].GetNumFrames();
				
				if(newTextureIndex < textures.Count)
					textures[newTextureIndex].Draw(newTileIndex, drawRect, tileWidth, tileHeight, borderSize, transform);
			}
		}
		
		public float GetDrawWidth()
		{
			return drawWidth;
		}
		public float GetDrawHeight()
		{
			return drawHeight;
		}
		
		// Textures
		public void AddTexture(Texture2D tex2D, int tilesPerLine, int numLines, float width, float height)
		{	
			// create each texture map's texture coordinates in the uv rectangle array
			for(int i = 0; i < numLines; i++){
				// Frames are appended row by row, left to right, after all existing slots.
				for(int j = 0; j < tilesPerLine; j++){
					
					// Each cell's origin steps by the tile size plus a border on each side,
					// divided by the texture size. With tileWidth 64, borderSize 1 and width 256,
					// column 2 starts at 132/256 and is 64/256 wide.
					uvRectangles.Add(new PhantomRect((j * (tileWidth + borderSize * 2))/width, (i * (tileHeight + borderSize * 2))/height, tileWidth / width, tileHeight / height));
					drawOffsets.Add(new PhantomPoint(0,0));
					drawSizes.Add(new PhantomPoint(drawWidth, drawHeight));
					rotatedDrawSizes.Add(new PhantomPoint(drawWidth, drawHeight));
					// textures.Count is read before the push below, so it is the index the new
					// texture will get.
					frameTextureIndices.Add(textures.Count);
					frameRotated.Add(false);
					this.frameCount ++;
				}
			}
			
			// With tilesPerLine or numLines at 0, as the JSON loaders pass, only the texture is
			// added and no frames.
			textures.PushBack(new PhantomTileMapTexture(new PhantomTexture(tex2D), tilesPerLine, numLines, width, height));
		}
		
		/// <summary>
		/// Same as the Texture2D overload, for a texture that is already wrapped.
		/// </summary>
		public void AddTexture(PhantomTexture tex, int tilesPerLine, int numLines, float width, float height)
		{	
			// create each texture map's texture coordinates in the uv rectangle array
			for(int i = 0; i < numLines; i++){
				for(int j = 0; j < tilesPerLine; j++){
					
					uvRectangles.Add(new PhantomRect((j * (tileWidth + borderSize * 2))/width, (i * (tileHeight + borderSize * 2))/height, tileWidth / width, tileHeight / height));
					drawOffsets.Add(new PhantomPoint(0,0));
					drawSizes.Add(new PhantomPoint(drawWidth, drawHeight));
					rotatedDrawSizes.Add(new PhantomPoint(drawWidth, drawHeight));
					frameTextureIndices.Add(textures.Count);
					frameRotated.Add(false);
					this.frameCount ++;
				}
			}
			
			textures.PushBack(new PhantomTileMapTexture(tex, tilesPerLine, numLines, width, height));
		}
		
		//Add for "Hard Way"
		public int GetTextureIndexFromFrame(int frame){
			// Irregular maps read the slot's stored index, so frame must be a valid slot.
			if(irregularTileMap)
			{
				return frameTextureIndices[frame];
			}
			else
			{
				int index = 0;
				// Grid maps subtract each texture's frame count until frame falls inside one. The
				// index + 1 < Count test stops at the last texture, so frames that are too large
				// map to it and an empty list yields 0.
				while(index + 1 < textures.Count && frame >= textures[index].GetNumFrames())
				{
					frame -= textures[index].GetNumFrames();
					index ++;
				}
				return index;
			}
		}
		
		public int GetNumFrames(){
			// The irregular count includes blank gap slots. The grid count is the sum of the
			// textures' own counts, not frameCount.
			if(irregularTileMap)
				return frameCount;
			int total = 0;
			for(int i = 0; i < textures.Count; ++ i)
				total += textures[i].GetNumFrames();
			return total;
		}
		
		/// Changes the draw width and height of the tile map.
		/// <param name="p">
		/// PhantomPoint that contains the new draw width and height
		/// </param>
		public void SetDrawSize(PhantomPoint p) {
			// Only the frame area changes; stored per-frame offsets and sizes keep their values.
			// In irregular maps, the centring steps and Draw's stretch ratios then use the new
			// area.
			drawWidth = p.x;
			drawHeight = p.y;
		}
		public void SetDrawSize(float x, float y){
			drawWidth = x;
			drawHeight = y;
		}
		
		public PhantomTexture GetTilemapTexture(int textureIndex)
		{
			// textureIndex uses the same numbering as frameTextureIndices.
			return textures[textureIndex].texture;
		}
		
		/// Set additive property on all sub images
		/// <param name="bAdditive">
		/// set to 'True' to enable the additive property of the map.
		/// set to 'False' to disable the additive property of the map.
		/// type: bool
		/// </param>
		public void SetAdditive(bool bAdditive){
			// Textures added after this call are not changed by it.
			for(int i = 0; i < textures.Size(); ++ i)
				textures.At(i).texture.bAdditive = bAdditive;
		}
		
		/// <summary>
		/// Gets the frame extraction rect.
		/// </summary>
		/// <returns>
		/// The frame extraction rect.
		/// </returns>
		/// <param name='tileIdx'>
		/// Frame index
		/// </param>
		public PhantomRect GetFrameExtractionRect(int tileIdx)
		{
			if(irregularTileMap)
			{
				// Returns the stored UV rectangle, including any axis swap for rotated frames and
				// the empty rectangle of a gap slot.
				return uvRectangles[tileIdx];
			}
			else
			{
				// The wrap below uses the first texture's grid size, while the column and row use
				// the texture that GetTextureIndexFromFrame selected.
				PhantomTileMapTexture map = textures[0];
				PhantomTileMapTexture texture = textures[GetTextureIndexFromFrame(tileIdx)];

				// return the extraction rect of the tile with the given index
				float w = texture.w;
				float h = texture.h;
				
				// Width and height are one tile, in texture units.
				PhantomRect extractRect = new PhantomRect(0, 0, tileWidth / w, tileHeight / h);
				
				// skip down for sprite sheets
				while(tileIdx >= map.numLines * map.tilesPerLine)
					tileIdx -= (map.numLines * map.tilesPerLine);
				
				// Column and row come from the wrapped index, and borderSize is added to skip the
				// cell's border. With tileWidth 64, borderSize 1, tilesPerLine 3, width 256 and
				// index 4, column 1 gives x = 67/256.
				extractRect.x = ((tileIdx % texture.tilesPerLine) * (tileWidth + borderSize * 2) + borderSize) / w;
				extractRect.y = ((tileIdx / texture.tilesPerLine) * (tileHeight + borderSize * 2) + borderSize) / h;
				
				return extractRect;
			}
		}
		
		/// <summary>
		/// Stores sizes unchanged by using screen size (1,1), and marks the frame as not rotated.
		/// </summary>
		public void ResetTexture(int tileIdx, PhantomRect uvRect, PhantomPoint offset, PhantomPoint size, int iTextureIdx)
		{
			ResetTexture(tileIdx, uvRect, offset, size, new PhantomPoint(1,1), iTextureIdx, false);
		}
		
		public void ResetTexture(int tileIdx, PhantomRect uvRect, PhantomPoint offset, PhantomPoint size, PhantomPoint screenSize, int iTextureIdx, bool rotated)
		{
			// Set before the range check, so even an index that is neither stored nor appended
			// switches the map to irregular mode.
			irregularTileMap = true;
			// In range: every list is overwritten at tileIdx, and size is divided by screenSize.
			if(tileIdx >= 0 && tileIdx < frameCount){
				uvRectangles[tileIdx] = uvRect;
				drawOffsets[tileIdx] = offset;
				// drawSizes keeps size's order, while for rotated frames rotatedDrawSizes swaps it
				// back. For example, size (40, 100) on a 1000 by 500 screen gives drawSizes (0.04,
				// 0.2) and rotatedDrawSizes (0.1, 0.08).
				PhantomPoint p = new PhantomPoint(size.x / screenSize.x, size.y / screenSize.y);
				drawSizes[tileIdx] = p;
				if(rotated)
					p = new PhantomPoint(size.y / screenSize.x, size.x / screenSize.y);
				else
					p = new PhantomPoint(size.x / screenSize.x, size.y / screenSize.y);
				rotatedDrawSizes[tileIdx] = p;
				frameTextureIndices[tileIdx] = iTextureIdx;
				frameRotated[tileIdx] = rotated;
			}else if(tileIdx == frameCount){
				uvRectangles.Add(uvRect);
				drawOffsets.Add(offset);
				drawSizes.Add(size);
				rotatedDrawSizes.Add(size);
				frameTextureIndices.Add(iTextureIdx);
				frameRotated.Add(rotated);
				frameCount++;
			}
		}
		
		/// <summary>
		/// Multiplies offsets, both size lists and the draw area in place; rotated drawSizes take
		/// the scales crosswise because their axes are swapped. Scaling by (1/x, 1/y) undoes (x,
		/// y), which AddToTileMap relies on.
		/// </summary>
		public void ScaleIrregularTextures(float xScale, float yScale)
		{
			// Scale
			for(int i = 0; i < drawOffsets.Count; ++ i)
				drawOffsets[i] = new PhantomPoint(drawOffsets[i].x * xScale, drawOffsets[i].y * yScale);
			for(int i = 0; i < drawSizes.Count; ++ i)
			{
				if(frameRotated[i])
					drawSizes[i] = new PhantomPoint(drawSizes[i].x * yScale, drawSizes[i].y * xScale);
				else
					drawSizes[i] = new PhantomPoint(drawSizes[i].x * xScale, drawSizes[i].y * yScale);
			}
			for(int i = 0; i < rotatedDrawSizes.Count; ++ i)
				rotatedDrawSizes[i] = new PhantomPoint(rotatedDrawSizes[i].x * xScale, rotatedDrawSizes[i].y * yScale);
			drawWidth *= xScale;
			drawHeight *= yScale;	
		}
		
		/// <summary>
		/// Reads one sprite-sheet JSON text from the asset bundle and keeps the frames whose
		/// filename base equals framePattern. It then appends texture as a new frameless texture
		/// and places the frames by number through the shared minFrameIndex.
		/// </summary>
		private void LoadFromJSON(PhantomAssetBundle assetBundle, string jsonFilePath, string jsonDirectory, Texture2D texture, string framePattern, Int32 screenWidth, Int32 screenHeight)
		{
			TextAsset jsonSrc = assetBundle.Load<TextAsset>(jsonFilePath, jsonDirectory);
			string jsonFile = jsonSrc.text;
			
			// For some reason the JSON serialization adds a space at the front of its arrays, so we have to replace it
			jsonFile = jsonFile.Replace(" [", "[");
			// NGUI's StringBuilder has unaccounted for code that makes this parser crash, so we have to remove these too
			jsonFile = jsonFile.Replace("\n", string.Empty);
			// These replacements act on the whole text, so they also change any string value, such
			// as a filename, that contains these sequences.
			jsonFile = jsonFile.Replace("\r", string.Empty);
			jsonFile = jsonFile.Replace(": ", ":");
			jsonFile = jsonFile.Replace("\t", string.Empty);
			
			// Parse it and extract the frame info
			JSONObject json = new JSONObject(jsonFile);
			
			// Get meta data
			JSONObject meta = json.getObject("meta");
			// meta.size holds the sheet's pixel size, and every UV rectangle is divided by it.
			JSONObject size = meta.getObject("size");
			int imageWidth = size.getInteger("w");
			int imageHeight = size.getInteger("h");
			
			// frames is read as an array whose entries carry filename, rotated, frame,
			// spriteSourceSize and sourceSize.
			JSONObject frames = json.getObject("frames");
			// Load up valid frames
			System.Collections.Generic.List<FrameInfo> validFrames = new System.Collections.Generic.List<FrameInfo>();
			
			for(int i = 0; i < frames.list.Count; ++ i)
			{
				JSONObject frame = frames.getIndex(i);
				string filename = frame.getString("filename");
				// Drops the extension at the last '.'. A filename with no '.' makes LastIndexOf
				// return -1, and Substring then throws.
				filename = filename.Substring(0, filename.LastIndexOf('.'));
				
				// Get frame number at the end of filename
				int revIndex = filename.Length - 1;
				while(revIndex >= 0 && (filename[revIndex] == '0' || filename[revIndex] == '1' || filename[revIndex] == '2' || filename[revIndex] == '3' || 
						filename[revIndex] == '4' || filename[revIndex] == '5' || filename[revIndex] == '6' || filename[revIndex] == '7' || 
						filename[revIndex] == '8' || filename[revIndex] == '9')) -- revIndex;
				// Names made only of digits have no base and are skipped.
				if(revIndex < 0)
					continue;
				
				// Make sure frame matches pattern
				if(filename.Substring(0, revIndex + 1) != framePattern)
					continue;
				
				// User rotated
				validFrames.Add(new FrameInfo());
				validFrames[validFrames.Count - 1].rotated = frame.getBoolean("rotated");
				
				// Get frame index
				string frameNumberString = filename.Substring(revIndex + 1);
				// A name equal to the pattern with no number counts as frame 0; otherwise the
				// digits are parsed, so "idle07" becomes 7.
				if(frameNumberString.Length == 0)
					validFrames[validFrames.Count - 1].frameIndex = 0;
				else
					validFrames[validFrames.Count - 1].frameIndex = Convert.ToInt32(filename.Substring(revIndex + 1));
				
				// Get extraction rectangle
				JSONObject json_frame = frame.getObject("frame");
				validFrames[validFrames.Count - 1].extractX = json_frame.getInteger("x");
				validFrames[validFrames.Count - 1].extractY = json_frame.getInteger("y");
				validFrames[validFrames.Count - 1].w = json_frame.getInteger("w");
				validFrames[validFrames.Count - 1].h = json_frame.getInteger("h");
				
				// Get rendering offset
				JSONObject offset = frame.getObject("spriteSourceSize");
				validFrames[validFrames.Count - 1].offsetX = offset.getInteger("x");
				validFrames[validFrames.Count - 1].offsetY = offset.getInteger("y");
				
				// Get draw size
				JSONObject source = frame.getObject("sourceSize");
				// Only while the area is still zero is it set, from sourceSize divided by the
				// screen size, so the first matching frame normally decides it.
				if(this.drawWidth == 0)
					this.drawWidth = (float)source.getInteger("w") / (float)screenWidth;
				if(this.drawHeight == 0)
					this.drawHeight = (float)source.getInteger("h") / (float)screenHeight;
			}
			
			// Load texture
			AddTexture(texture, 0, 0, 0, 0);
			
			// Add frames
			for(int i = 0; i < validFrames.Count; ++ i)
			{
				// The texture is appended before placement, so textures.Count - 1 is this file's
				// texture index. Placement then follows the same front-push and back-grow steps as
				// LoadFromJSONData, keeping minFrameIndex from earlier calls.
				if(minFrameIndex == -1)
					minFrameIndex = validFrames[i].frameIndex;
				while (minFrameIndex > validFrames[i].frameIndex)
				{
					uvRectangles.PushFront(new PhantomRect());
					drawOffsets.PushFront(new PhantomPoint());
					drawSizes.PushFront(new PhantomPoint());
					rotatedDrawSizes.PushFront(new PhantomPoint());
					frameTextureIndices.PushFront(0);
					frameRotated.PushFront(false);
					-- minFrameIndex;
				}
				while(uvRectangles.Count < (validFrames[i].frameIndex - minFrameIndex + 1))
				{
					uvRectangles.Add(new PhantomRect());
					drawOffsets.Add(new PhantomPoint());
					drawSizes.Add(new PhantomPoint());
					rotatedDrawSizes.Add(new PhantomPoint());
					frameTextureIndices.Add(0);
					frameRotated.Add(false);
				}
				frameCount = uvRectangles.Count;
				// Rotated frames swap w and h in both the rectangle and the size, and ResetTexture
				// restores the upright size.
				if(validFrames[i].rotated)
					ResetTexture(validFrames[i].frameIndex - minFrameIndex,
				             new PhantomRect(
				        (float)validFrames[i].extractX / (float)imageWidth,
				        (float)validFrames[i].extractY / (float)imageHeight,
						(float)validFrames[i].h / (float)imageWidth,
						(float)validFrames[i].w / (float)imageHeight),
				        new PhantomPoint((float)validFrames[i].offsetX / (float)screenWidth, (float)validFrames[i].offsetY / (float)screenHeight),
						new PhantomPoint(validFrames[i].h, validFrames[i].w), 
						new PhantomPoint(screenWidth, screenHeight), textures.Count - 1, validFrames[i].rotated);
				else
					ResetTexture(validFrames[i].frameIndex - minFrameIndex,
				             new PhantomRect(
				        (float)validFrames[i].extractX / (float)imageWidth,
				        (float)validFrames[i].extractY / (float)imageHeight,
						(float)validFrames[i].w / (float)imageWidth,
						(float)validFrames[i].h / (float)imageHeight),
				        new PhantomPoint((float)validFrames[i].offsetX / (float)screenWidth, (float)validFrames[i].offsetY / (float)screenHeight),
						new PhantomPoint(validFrames[i].w, validFrames[i].h), 
						new PhantomPoint(screenWidth, screenHeight), textures.Count - 1, validFrames[i].rotated);
			}

			// Nothing after this point reads jsonSrc, so the TextAsset is released here.
			Resources.UnloadAsset(jsonSrc);
		}
		
		/// <summary>
		/// Same as the pattern loader above, except that frameOffset is added to every parsed frame
		/// number. This lets AddToTileMap place a new animation after the frames already in the
		/// map.
		/// </summary>
		private void LoadFromJSON(PhantomAssetBundle assetBundle, string jsonFilePath, string jsonDirectory, Texture2D texture, int frameOffset, string framePattern, Int32 screenWidth, Int32 screenHeight)
		{
			TextAsset jsonSrc = assetBundle.Load<TextAsset>(jsonFilePath, jsonDirectory);
			string jsonFile = jsonSrc.text;
			
			// For some reason the JSON serialization adds a space at the front of its arrays, so we have to replace it
			jsonFile = jsonFile.Replace(" [", "[");
			// NGUI's StringBuilder has unaccounted for code that makes this parser crash, so we have to remove these too
			jsonFile = jsonFile.Replace("\n", string.Empty);
			jsonFile = jsonFile.Replace("\r", string.Empty);
			jsonFile = jsonFile.Replace(": ", ":");
			jsonFile = jsonFile.Replace("\t", string.Empty);
			
			// Parse it and extract the frame info
			JSONObject json = new JSONObject(jsonFile);
			
			// Get meta data
			JSONObject meta = json.getObject("meta");
			JSONObject size = meta.getObject("size");
			int imageWidth = size.getInteger("w");
			int imageHeight = size.getInteger("h");
			
			JSONObject frames = json.getObject("frames");
			// Load up valid frames
			System.Collections.Generic.List<FrameInfo> validFrames = new System.Collections.Generic.List<FrameInfo>();
			
			for(int i = 0; i < frames.list.Count; ++ i)
			{
				JSONObject frame = frames.getIndex(i);
				string filename = frame.getString("filename");
				filename = filename.Substring(0, filename.LastIndexOf('.'));
				
				// Get frame number at the end of filename
				int revIndex = filename.Length - 1;
				while(revIndex >= 0 && (filename[revIndex] == '0' || filename[revIndex] == '1' || filename[revIndex] == '2' || filename[revIndex] == '3' || 
						filename[revIndex] == '4' || filename[revIndex] == '5' || filename[revIndex] == '6' || filename[revIndex] == '7' || 
						filename[revIndex] == '8' || filename[revIndex] == '9')) -- revIndex;
				if(revIndex < 0)
					continue;
				
				// Make sure frame matches pattern
				if(filename.Substring(0, revIndex + 1) != framePattern)
					continue;
				
				// User rotated
				validFrames.Add(new FrameInfo());
				validFrames[validFrames.Count - 1].rotated = frame.getBoolean("rotated");
				
				// Get frame index
				string frameNumberString = filename.Substring(revIndex + 1);
				// For example, frameOffset 10 turns "run03" into 13 and a bare "run" into 10, and
				// the slot is then 13 - minFrameIndex.
				if(frameNumberString.Length == 0)
					validFrames[validFrames.Count - 1].frameIndex = frameOffset;
				else
					validFrames[validFrames.Count - 1].frameIndex = Convert.ToInt32(filename.Substring(revIndex + 1)) + frameOffset;
				
				// Get extraction rectangle
				JSONObject json_frame = frame.getObject("frame");
				validFrames[validFrames.Count - 1].extractX = json_frame.getInteger("x");
				validFrames[validFrames.Count - 1].extractY = json_frame.getInteger("y");
				validFrames[validFrames.Count - 1].w = json_frame.getInteger("w");
				validFrames[validFrames.Count - 1].h = json_frame.getInteger("h");
				
				// Get rendering offset
				JSONObject offset = frame.getObject("spriteSourceSize");
				validFrames[validFrames.Count - 1].offsetX = offset.getInteger("x");
				validFrames[validFrames.Count - 1].offsetY = offset.getInteger("y");
				
				// Get draw size
				JSONObject source = frame.getObject("sourceSize");
				if(this.drawWidth == 0)
					this.drawWidth = (float)source.getInteger("w") / (float)screenWidth;
				if(this.drawHeight == 0)
					this.drawHeight = (float)source.getInteger("h") / (float)screenHeight;
			}
			
			// Load texture
			AddTexture(texture, 0, 0, 0, 0);
			
			// Add frames
			for(int i = 0; i < validFrames.Count; ++ i)
			{
				if(minFrameIndex == -1)
					minFrameIndex = validFrames[i].frameIndex;
				while (minFrameIndex > validFrames[i].frameIndex)
				{
					uvRectangles.PushFront(new PhantomRect());
					drawOffsets.PushFront(new PhantomPoint());
					drawSizes.PushFront(new PhantomPoint());
					rotatedDrawSizes.PushFront(new PhantomPoint());
					frameTextureIndices.PushFront(0);
					frameRotated.PushFront(false);
					-- minFrameIndex;
				}
				while(uvRectangles.Count < (validFrames[i].frameIndex - minFrameIndex + 1))
				{
					uvRectangles.Add(new PhantomRect());
					drawOffsets.Add(new PhantomPoint());
					drawSizes.Add(new PhantomPoint());
					rotatedDrawSizes.Add(new PhantomPoint());
					frameTextureIndices.Add(0);
					frameRotated.Add(false);
				}
				frameCount = uvRectangles.Count;
				if(validFrames[i].rotated)
					ResetTexture(validFrames[i].frameIndex - minFrameIndex,
				             new PhantomRect(
				        (float)validFrames[i].extractX / (float)imageWidth,
				        (float)validFrames[i].extractY / (float)imageHeight,
						(float)validFrames[i].h / (float)imageWidth,
						(float)validFrames[i].w / (float)imageHeight),
				        new PhantomPoint((float)validFrames[i].offsetX / (float)screenWidth, (float)validFrames[i].offsetY / (float)screenHeight),
						new PhantomPoint(validFrames[i].h, validFrames[i].w), 
						new PhantomPoint(screenWidth, screenHeight), textures.Count - 1, validFrames[i].rotated);
				else
					ResetTexture(validFrames[i].frameIndex - minFrameIndex,
				             new PhantomRect(
				        (float)validFrames[i].extractX / (float)imageWidth,
				        (float)validFrames[i].extractY / (float)imageHeight,
						(float)validFrames[i].w / (float)imageWidth,
						(float)validFrames[i].h / (float)imageHeight),
				        new PhantomPoint((float)validFrames[i].offsetX / (float)screenWidth, (float)validFrames[i].offsetY / (float)screenHeight),
						new PhantomPoint(validFrames[i].w, validFrames[i].h), 
						new PhantomPoint(screenWidth, screenHeight), textures.Count - 1, validFrames[i].rotated);
			}

			Resources.UnloadAsset(jsonSrc);
		}
		
		/// <summary>
		/// Public loader that keeps only frames whose filename, without its extension, equals
		/// filename, and places each at frame number curFrame. Several matches all write that same
		/// slot, and the last one wins.
		/// </summary>
		public void LoadFromJSON(PhantomAssetBundle assetBundle, string jsonFilePath, string filename, string jsonDirectory, Texture2D texture, int curFrame, Int32 screenWidth, Int32 screenHeight)
		{
			TextAsset jsonSrc = assetBundle.Load<TextAsset>(jsonFilePath, jsonDirectory);
			string jsonFile = jsonSrc.text;
			
			// For some reason the JSON serialization adds a space at the front of its arrays, so we have to replace it
			jsonFile = jsonFile.Replace(" [", "[");
			// NGUI's StringBuilder has unaccounted for code that makes this parser crash, so we have to remove these too
			jsonFile = jsonFile.Replace("\n", string.Empty);
			jsonFile = jsonFile.Replace("\r", string.Empty);
			jsonFile = jsonFile.Replace(": ", ":");
			jsonFile = jsonFile.Replace("\t", string.Empty);
			
			// Parse it and extract the frame info
			JSONObject json = new JSONObject(jsonFile);
			
			// Get meta data
			JSONObject meta = json.getObject("meta");
			JSONObject size = meta.getObject("size");
			int imageWidth = size.getInteger("w");
			int imageHeight = size.getInteger("h");
			
			JSONObject frames = json.getObject("frames");
			// Load up valid frames
			System.Collections.Generic.List<FrameInfo> validFrames = new System.Collections.Generic.List<FrameInfo>();
			
			for(int i = 0; i < frames.list.Count; ++ i)
			{
				JSONObject frame = frames.getIndex(i);
				string filenameTemp = frame.getString("filename");
				filenameTemp = filenameTemp.Substring(0, filenameTemp.LastIndexOf('.'));
				
				// An exact name match takes the place of digit parsing, so names are not split
				// here.
				if(filenameTemp != filename)
					continue;
				
				// User rotated
				validFrames.Add(new FrameInfo());
				validFrames[validFrames.Count - 1].rotated = frame.getBoolean("rotated");
				// Every match gets the same frame number, curFrame.
				validFrames[validFrames.Count - 1].frameIndex = curFrame;
				
				// Get extraction rectangle
				JSONObject json_frame = frame.getObject("frame");
				validFrames[validFrames.Count - 1].extractX = json_frame.getInteger("x");
				validFrames[validFrames.Count - 1].extractY = json_frame.getInteger("y");
				validFrames[validFrames.Count - 1].w = json_frame.getInteger("w");
				validFrames[validFrames.Count - 1].h = json_frame.getInteger("h");
				
				// Get rendering offset
				JSONObject offset = frame.getObject("spriteSourceSize");
				validFrames[validFrames.Count - 1].offsetX = offset.getInteger("x");
				validFrames[validFrames.Count - 1].offsetY = offset.getInteger("y");
				
				// Get draw size
				JSONObject source = frame.getObject("sourceSize");
				if(this.drawWidth == 0)
					this.drawWidth = (float)source.getInteger("w") / (float)screenWidth;
				if(this.drawHeight == 0)
					this.drawHeight = (float)source.getInteger("h") / (float)screenHeight;
			}
			
			// Load texture
			AddTexture(texture, 0, 0, 0, 0);
			
			// Add frames
			for(int i = 0; i < validFrames.Count; ++ i)
			{
				// minFrameIndex is shared with the other loaders, so curFrame values are placed
				// relative to the first frame number ever placed.
				if(minFrameIndex == -1)
					minFrameIndex = validFrames[i].frameIndex;
				while (minFrameIndex > validFrames[i].frameIndex)
				{
					uvRectangles.PushFront(new PhantomRect());
					drawOffsets.PushFront(new PhantomPoint());
					drawSizes.PushFront(new PhantomPoint());
					rotatedDrawSizes.PushFront(new PhantomPoint());
					frameTextureIndices.PushFront(0);
					frameRotated.PushFront(false);
					-- minFrameIndex;
				}
				while(uvRectangles.Count < (validFrames[i].frameIndex - minFrameIndex + 1))
				{
					uvRectangles.Add(new PhantomRect());
					drawOffsets.Add(new PhantomPoint());
					drawSizes.Add(new PhantomPoint());
					rotatedDrawSizes.Add(new PhantomPoint());
					frameTextureIndices.Add(0);
					frameRotated.Add(false);
				}
				frameCount = uvRectangles.Count;
				if(validFrames[i].rotated)
					ResetTexture(validFrames[i].frameIndex - minFrameIndex,
				             new PhantomRect(
				        (float)validFrames[i].extractX / (float)imageWidth,
				        (float)validFrames[i].extractY / (float)imageHeight,
						(float)validFrames[i].h / (float)imageWidth,
						(float)validFrames[i].w / (float)imageHeight),
				        new PhantomPoint((float)validFrames[i].offsetX / (float)screenWidth, (float)validFrames[i].offsetY / (float)screenHeight),
						new PhantomPoint(validFrames[i].h, validFrames[i].w), 
						new PhantomPoint(screenWidth, screenHeight), textures.Count - 1, validFrames[i].rotated);
				else
					ResetTexture(validFrames[i].frameIndex - minFrameIndex,
				             new PhantomRect(
				        (float)validFrames[i].extractX / (float)imageWidth,
				        (float)validFrames[i].extractY / (float)imageHeight,
						(float)validFrames[i].w / (float)imageWidth,
						(float)validFrames[i].h / (float)imageHeight),
				        new PhantomPoint((float)validFrames[i].offsetX / (float)screenWidth, (float)validFrames[i].offsetY / (float)screenHeight),
						new PhantomPoint(validFrames[i].w, validFrames[i].h), 
						new PhantomPoint(screenWidth, screenHeight), textures.Count - 1, validFrames[i].rotated);
			}

			Resources.UnloadAsset(jsonSrc);
		}
		
		/// <summary>
		/// Places frames at frameIndex - startIndex without moving minFrameIndex or growing the
		/// lists, so it suits a map whose slots already exist, such as one from the frame-count
		/// constructor. Slots inside frameCount are overwritten, a slot exactly at frameCount is
		/// appended with unscaled sizes, and ResetTexture drops any other slot. sourceSize is not
		/// read, so the draw area is left as it is.
		/// </summary>
		public void LoadFromJSON(PhantomAssetBundle assetBundle, string jsonFilePath, string jsonDirectory, Texture2D texture, string framePattern, int startIndex, Int32 screenWidth, Int32 screenHeight)
		{
			TextAsset jsonSrc = assetBundle.Load<TextAsset>(jsonFilePath, jsonDirectory);
			string jsonFile = jsonSrc.text;
			
			// For some reason the JSON serialization adds a space at the front of its arrays, so we have to replace it
			jsonFile = jsonFile.Replace(" [", "[");
			// NGUI's StringBuilder has unaccounted for code that makes this parser crash, so we have to remove these too
			jsonFile = jsonFile.Replace("\n", string.Empty);
			jsonFile = jsonFile.Replace("\r", string.Empty);
			jsonFile = jsonFile.Replace(": ", ":");
			jsonFile = jsonFile.Replace("\t", string.Empty);
			
			// Parse it and extract the frame info
			JSONObject json = new JSONObject(jsonFile);
			
			// Get meta data
			JSONObject meta = json.getObject("meta");
			JSONObject size = meta.getObject("size");
			int imageWidth = size.getInteger("w");
			int imageHeight = size.getInteger("h");
			
			JSONObject frames = json.getObject("frames");
			// Load up valid frames
			System.Collections.Generic.List<FrameInfo> validFrames = new System.Collections.Generic.List<FrameInfo>();
			
			for(int i = 0; i < frames.list.Count; ++ i)
			{
				JSONObject frame = frames.getIndex(i);
				string filename = frame.getString("filename");
				filename = filename.Substring(0, filename.LastIndexOf('.'));
				
				// Get frame number at the end of filename
				int revIndex = filename.Length - 1;
				while(revIndex >= 0 && (filename[revIndex] == '0' || filename[revIndex] == '1' || filename[revIndex] == '2' || filename[revIndex] == '3' || 
						filename[revIndex] == '4' || filename[revIndex] == '5' || filename[revIndex] == '6' || filename[revIndex] == '7' || 
						filename[revIndex] == '8' || filename[revIndex] == '9')) -- revIndex;
				if(revIndex < 0)
					continue;
				
				// Make sure frame matches pattern
				if(filename.Substring(0, revIndex + 1) != framePattern)
					continue;
				
				// User rotated
				validFrames.Add(new FrameInfo());
				validFrames[validFrames.Count - 1].rotated = frame.getBoolean("rotated");
				
				// Get frame index
				string frameNumberString = filename.Substring(revIndex + 1);
				// For example, startIndex 1 with "fx001" to "fx008" fills slots 0 to 7.
				if(frameNumberString.Length == 0)
					validFrames[validFrames.Count - 1].frameIndex = 0;
				else
					validFrames[validFrames.Count - 1].frameIndex = Convert.ToInt32(frameNumberString);
				
				// Get extraction rectangle
				JSONObject json_frame = frame.getObject("frame");
				validFrames[validFrames.Count - 1].extractX = json_frame.getInteger("x");
				validFrames[validFrames.Count - 1].extractY = json_frame.getInteger("y");
				validFrames[validFrames.Count - 1].w = json_frame.getInteger("w");
				validFrames[validFrames.Count - 1].h = json_frame.getInteger("h");
				
				// Get rendering offset
				JSONObject offset = frame.getObject("spriteSourceSize");
				validFrames[validFrames.Count - 1].offsetX = offset.getInteger("x");
				validFrames[validFrames.Count - 1].offsetY = offset.getInteger("y");
			}
			
			// Load texture
			AddTexture(texture, 0, 0, 0, 0);
			
			// Add frames
			for(int i = 0; i < validFrames.Count; ++ i)
			{
				// Each frame points at the texture appended just above, at index textures.Count -
				// 1.
				if(validFrames[i].rotated)
					ResetTexture(validFrames[i].frameIndex - startIndex,
				             new PhantomRect(
				        (float)validFrames[i].extractX / (float)imageWidth,
				        (float)validFrames[i].extractY / (float)imageHeight,
						(float)validFrames[i].h / (float)imageWidth,
						(float)validFrames[i].w / (float)imageHeight),
				        new PhantomPoint((float)validFrames[i].offsetX / (float)screenWidth, (float)validFrames[i].offsetY / (float)screenHeight),
						new PhantomPoint(validFrames[i].h, validFrames[i].w), 
						new PhantomPoint(screenWidth, screenHeight), textures.Count - 1, validFrames[i].rotated);
				else
					ResetTexture(validFrames[i].frameIndex - startIndex,
				             new PhantomRect(
				        (float)validFrames[i].extractX / (float)imageWidth,
				        (float)validFrames[i].extractY / (float)imageHeight,
						(float)validFrames[i].w / (float)imageWidth,
						(float)validFrames[i].h / (float)imageHeight),
				        new PhantomPoint((float)validFrames[i].offsetX / (float)screenWidth, (float)validFrames[i].offsetY / (float)screenHeight),
						new PhantomPoint(validFrames[i].w, validFrames[i].h), 
						new PhantomPoint(screenWidth, screenHeight), textures.Count - 1, validFrames[i].rotated);
			}

			Resources.UnloadAsset(jsonSrc);
		}
	}
}
