/*
 * Plays a layered animation described by an XML composition: each layer is either a textured
 * sprite with per-frame position, scale, rotation and opacity, or a tilemap. Loading takes two
 * steps. SetupNumberOfLayersAndFrames first sizes the layers array and each layer's frame store,
 * and a second XML pass then fills in textures, frames, blending, anchor masks and an optional
 * clip rectangle, with sizes normalised to the composition width and height. The base tile map
 * advances the current frame. Update and Draw pass that frame to every layer, and Draw wraps the
 * layers in a clip rectangle when one is set. Replacement pools keyed by layer index provide fresh
 * sprites for those layers on each StartAnimating, and the class is also a poolable IAsset.
 */
using System;
using System.Globalization;
using UnityEngine;
using System.Collections.Generic;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// Adds layers, clipping and per-layer replacement sprites to AnimatingTileMap. Each layer gets
	/// the composition's current frame rather than running its own clock, unless it is started to
	/// animate on its own.
	/// </summary>
	public class AnimatingAEComposition : AnimatingTileMap, IAsset
	{
		/// <summary>
		/// Sized by SetupNumberOfLayersAndFrames. Entries may be null after
		/// SetAllAECompDataManually or Clone, so every loop checks each entry.
		/// </summary>
		private PhantomAfterEffectsLayer[] layers;
		/// <summary>
		/// When set, Draw pushes a clip rectangle before drawing the layers and pops it afterwards.
		/// </summary>
		bool bIsUsingClipRect;
		/// <summary>
		/// Picks the relative clip, which Draw rebuilds around the draw centre, over the fixed
		/// clipRect.
		/// </summary>
		bool bClipRectIsRelative;
		PhantomRect clipRect;
		PhantomRect relativeClipRect;
		/// <summary>
		/// Composition size in the XML's units. Layer, tilemap, clip and mask sizes are divided by
		/// it, so the stored sizes are fractions of the composition.
		/// </summary>
		float fScreenWidth;
		float fScreenHeight;
		/// <summary>
		/// Passed to every layer draw and centre query. (0.5, 0.5) is the middle of the
		/// composition.
		/// </summary>
		PhantomPoint centerPoint;
		/// <summary>
		/// When true, every layer is started and stopped with the composition, not only layers that
		/// hold a replacement sprite.
		/// </summary>
		bool bAnimateAttachedLayersSimultaneously;

		/// <summary>
		/// Counts accumulate here during the first XML pass unless the Composition element gives
		/// the count directly.
		/// </summary>
		private int _numOfLayers = 0;
		/// <summary>
		/// Frame count per layer index. It sizes each layer's frame store before frames are added
		/// by index.
		/// </summary>
		private int[] _numOfFrames = null;

		/// <summary>
		/// Pool that produced this instance through CloneAsset. ReleaseAsset returns the instance
		/// to it, and it stays null otherwise.
		/// </summary>
		private AssetPool assetPool_OwningPool = null;
		/// <summary>
		/// Layer index to pool. InitReplacements draws one asset from each pool and puts its sprite
		/// on that layer.
		/// </summary>
		private Dictionary<int, AssetPool> assetPools_ReplacementPoolsByLayerIndex = null;
		/// <summary>
		/// Sprites built by the last InitReplacements. StopAnimating stops them.
		/// </summary>
		private List<HydraSprite> sprites_ActiveReplacements = null;
		/// <summary>
		/// Assets taken from the pools by the last InitReplacements. They are released at the start
		/// of the next call.
		/// </summary>
		private List<IAsset> assets_ActiveReplacements = new List<IAsset>();
		/// <summary>
		/// Together with a layer having a replacement sprite, this decides whether StartAnimating
		/// starts that layer.
		/// </summary>
		private bool bAnimateAllHydraSpriteAttachments = true;

		public AnimatingAEComposition()
			: base()
		{
			layers = null;
			assetPools_ReplacementPoolsByLayerIndex = new Dictionary<int, AssetPool>();
			sprites_ActiveReplacements = new List<HydraSprite>();
			centerPoint = new PhantomPoint(0.5f, 0.5f);
			centerPoint = new PhantomPoint(0.5f, 0.5f);
		}
		public bool AnimateAllHydraSpriteReplacements { set { bAnimateAllHydraSpriteAttachments = value; } }
		/// <summary>
		/// Sets every composition field at once. The arguments are stored as given, with no
		/// copying, so Clone passes in objects it has already cloned.
		/// </summary>
		public void SetAllAECompDataManually(
			PhantomAfterEffectsLayer[] newLayers,
			bool bNewUsingClip,
			bool bNewRelativeClip,
			PhantomRect pRect_NewClip,
			PhantomRect pRect_NewRelativeClip,
			float fNewScreenWidth,
			float fNewScreenHeight,
			PhantomPoint pPoint_NewCenter)
		{
			layers = newLayers;
			bIsUsingClipRect = bNewUsingClip;
			bClipRectIsRelative = bNewRelativeClip;
			clipRect = pRect_NewClip;
			relativeClipRect = pRect_NewRelativeClip;
			fScreenWidth = fNewScreenWidth;
			fScreenHeight = fNewScreenHeight;
			centerPoint = pPoint_NewCenter;
		}

		public override AnimatingTileMap Clone()
		{
			// A fresh instance gets its own empty pool map and replacement lists, and the pool map
			// is refilled below.
			AnimatingAEComposition retVal = new AnimatingAEComposition();

			bool bUsingClipRect = this.bIsUsingClipRect;
			bool bClipIsRelative = this.bClipRectIsRelative;
			PhantomRect clipPhantomRect = this.clipRect.Clone();
			PhantomRect relativeClipPhantomRect = this.relativeClipRect.Clone();
			float fScreenWidthTemp = fScreenWidth;
			float fScreenHeightTemp = fScreenHeight;
			PhantomPoint pPoint_Center = this.centerPoint.Clone();
			PhantomAfterEffectsLayer[] pLayersTemp = null;

			// Each non-null layer is cloned, so the copy can play and be replaced independently.
			// Null slots stay null.
			if (this.layers != null)
			{
				pLayersTemp = new PhantomAfterEffectsLayer[this.layers.Length];

				for (int i = 0; i < layers.Length; i++)
				{
					pLayersTemp[i] = null;

					if (this.layers[i] != null)
						pLayersTemp[i] = this.layers[i].Clone();
				}
			}
			
			retVal.SetAllAECompDataManually(pLayersTemp,
			                                bUsingClipRect,
			                                bClipIsRelative,
			                                clipPhantomRect,
			                                relativeClipPhantomRect,
			                                fScreenWidthTemp,
			                                fScreenHeightTemp,
			                                pPoint_Center);

			// Playback state, including the current frame and pause timing, is copied so the clone
			// resumes exactly where the source is.
			retVal.staticFrame = this.staticFrame;   
			retVal.startFrame = this.startFrame;
			retVal.endFrame = this.endFrame;
			retVal.holdFrame = this.holdFrame;
			retVal.loopBackToFrame = this.loopBackToFrame;
			retVal.bLoops = this.bLoops;
			retVal.pingPong = this.pingPong;
			retVal.fps = this.fps;
			retVal.staticSymbolTileMap = this.staticSymbolTileMap;
			retVal.animationTileMap = this.animationTileMap;
			retVal.isAnimating = this.isAnimating;
			retVal.lastUpdateTime = this.lastUpdateTime;
			retVal.loopDelay = this.loopDelay;
			retVal.currentFrame = this.currentFrame;
			retVal.bPaused = this.bPaused;
			retVal.pausedStartTime = this.pausedStartTime;
			retVal.bIsAnimatingForward = this.bIsAnimatingForward;
			retVal.bAnimateAttachedLayersSimultaneously = this.bAnimateAttachedLayersSimultaneously;

			// Now need to do clone the Replacement Pools.
			foreach(int nKey in this.assetPools_ReplacementPoolsByLayerIndex.Keys)
			{
				// The clone is registered with the same AssetPool objects, not copies. Both
				// instances therefore draw replacements from shared pools.
				retVal.SetReplacementPool(nKey, this.assetPools_ReplacementPoolsByLayerIndex[nKey]);
			}
			
			return retVal;
		}
		public void SetRelativeClipRect(bool newValue)
		{
			bClipRectIsRelative = newValue;
		}
		/// <summary>
		/// Setting a relative rect also turns clipping on and selects relative mode, so Draw uses
		/// it straight away.
		/// </summary>
		public void CreateRelativeClipRect(PhantomRect rect)
		{
			relativeClipRect = rect;
			bClipRectIsRelative = true;
			bIsUsingClipRect = true;
		}
		public override void StartAnimating()
		{
			// Replace the layers with the replacement sprites (if they are there).
			InitReplacements();

			if (this.layers != null)
			{
				for (int i = 0; i < layers.Length; i++)
				{
					if (layers[i] != null)
					{
						// The has-animated flag is reset on every layer, even on layers that are
						// not started here.
						layers [i].ResetHasAnimated ();

						// Example: with the simultaneous flag off and replacements on, only layers
						// that got a pool sprite are started. All other layers simply follow the
						// composition frame in Update.
						if (bAnimateAttachedLayersSimultaneously ||
						    (layers[i].GetReplacementHydraSprite() != null &&
						     bAnimateAllHydraSpriteAttachments))
						{
							layers[i].StartAnimating();
						}
					}
				}
			}
			
			isAnimating = true;
			// Timestamp for the base class's frame timing. Playing backwards starts from the end
			// frame.
			lastUpdateTime	= PhantomUtil.PhantomGetTimeMS();

			if (bIsAnimatingForward)
				currentFrame	= GetStartFrame();
			else
				currentFrame	= GetEndFrame();
		}
		
		public override void StopAnimating()
		{
			// Mirrors StartAnimating: layers are stopped only in simultaneous mode. Pooled
			// replacement assets are stopped here but are released only by the next
			// InitReplacements.
			int i=0;
			
			if (this.layers != null)
			{
				for (i = 0; i < layers.Length; i++)
				{
					if (layers[i] != null)
					{
						layers [i].ResetHasAnimated ();

						if (bAnimateAttachedLayersSimultaneously)
						{
							layers[i].StopAnimating();
						}
					}
				}
			}

			foreach(HydraSprite pSprite in sprites_ActiveReplacements)
			{
				pSprite.Stop();
			}
			
			base.StopAnimating();
		}

		public override void Update()
		{
			// The base call advances the current frame first, so layers are updated with this
			// tick's frame.
			base.Update();
			if (this.layers != null)
			{
				for(int i = 0; i < layers.Length; i++)
				{
					if (layers[i] != null)
					{
						layers[i].Update(GetCurrentFrame());
					}
				}
			}

		}
		
		/// <summary>
		/// Ignores the frame and rectModifier arguments. The layers always draw the composition's
		/// current frame.
		/// </summary>
		public override void DrawMid(float xMid, float yMid, int frame, PhantomRect rectModifier, RenderTransform transform)
		{
			Draw(xMid, yMid, transform);
		}


		/// <summary>
		/// Draws centred in the middle of the composition's space with no transform.
		/// </summary>
		public void Draw()
		{
			Draw(0.5f, 0.5f, null);
		}
		public void Draw(RenderTransform transform)
		{
			Draw(0.5f, 0.5f, transform);
		}

		public void Draw(float xMid, float yMid, RenderTransform transform)
		{
			if (bIsUsingClipRect)
			{
				if (bClipRectIsRelative)
				{
					// The relative clip is rebuilt around the draw centre and scaled by the
					// transform. Its scale factors are read from the transform, or taken as 1
					// when there is no transform.
					PhantomRect relClipRect = PhantomUtil.CreateRectFromCenterCoord(xMid, yMid, relativeClipRect.w * (transform != null ? transform.globalScale * transform.xScale : 1f), relativeClipRect.h * (transform != null ? transform.globalScale * transform.yScale : 1f));
					DrawUtils.AddClipRect(relClipRect);
				}
				else
				{
					DrawUtils.AddClipRect (clipRect);
				}
			}
			
			// Recenter the animation.
			xMid -= 0.5f;
			// The default centre of 0.5 becomes an offset of 0, so layer positions stay unchanged
			// when drawing at the centre.
			yMid -= 0.5f;
			
			if (this.layers != null)
			{
				for(int i = 0; i < layers.Length; i++)
				{
					if (layers[i] != null)
					{
						layers[i].Draw(xMid, yMid, this.GetCurrentFrame(), centerPoint, transform);
					}
				}
			}

			// Pops only when a clip was pushed above, so the shared clip stack stays balanced.
			if (bIsUsingClipRect)
			{
				DrawUtils.RemoveLastClipRectAdded ();
			}
		}
		
		public override void FlipPlayback()
		{
			// Reverses the composition's direction and every layer's direction together.
			base.FlipPlayback();
			
			if (layers != null)
			{
				for (int i = 0; i < layers.Length; i++)
				{
					if (layers[i] != null)
						layers[i].FlipPlayback();
				}
			}
		}

		////====== Number of Layers and Frames

		private void SetupNumberOfLayersAndFrames(TextAsset xmlString)
		{
			// Makes two passes over the XML. The first finds the layer count and any shared frame
			// count, and the second counts frames per layer when no shared count exists. Only
			// elements that have attributes are considered. Example: with no count attributes, a
			// Layer with three Frame children and a Tilemap with size 10 give two layers with
			// frame counts of 3 and 10.
			int i = 0;
			int nLayer = -1;
			bool bNumOfLayersIsAttribute = false;
			bool bNumOfFramesIsAttribute = false;
			int nNumOfFrames = 0;

			if (xmlString != null)
			{
				System.IO.MemoryStream ms = new System.IO.MemoryStream(xmlString.bytes);
				System.Xml.XmlReader reader = System.Xml.XmlReader.Create(ms);

				while (reader.Read()) 
				{
					
					if (reader.NodeType == System.Xml.XmlNodeType.Element && reader.HasAttributes)
					{

						if (reader.Name == "Composition")
						{
							// On the Composition element, numLayers takes priority over size as
							// the layer count.
							bNumOfLayersIsAttribute = false;

							if (reader.GetAttribute("numLayers") != null)
							{
								_numOfLayers = Convert.ToInt32(reader.GetAttribute("numLayers"));
								bNumOfLayersIsAttribute = true;
							}

							if (reader.GetAttribute("frameCount") != null)
							{
								nNumOfFrames = Convert.ToInt32(reader.GetAttribute("frameCount"));
								bNumOfFramesIsAttribute = true;
							}

							if (!bNumOfLayersIsAttribute && reader.GetAttribute("size") != null)
							{
								_numOfLayers = Convert.ToInt32(reader.GetAttribute("size"));
								bNumOfLayersIsAttribute = true;
							}
						}
						else 
						{
							 // Without a declared count, each Layer or Tilemap element adds one
							 // layer.
							 if (!bNumOfLayersIsAttribute)
							 {
							 	if (reader.Name == "Layer" ||
							 	    reader.Name == "Tilemap")
								{
									_numOfLayers++;
								}
							}
						}
					}
				}
				reader.Close ();
				ms.Close ();
				
				// Every layer starts with the shared frameCount, which is 0 when that attribute is
				// absent.
				_numOfFrames = new int[_numOfLayers];

				for (i = 0; i < _numOfLayers; i++)
				{
					_numOfFrames[i] = nNumOfFrames;
				}
				
				if (!bNumOfFramesIsAttribute)
				{
					// Get the Number of Frames for each layer.
					ms = new System.IO.MemoryStream(xmlString.bytes);
					reader = System.Xml.XmlReader.Create(ms);
					
					while (reader.Read()) 
					{
						
						if (reader.NodeType == System.Xml.XmlNodeType.Element && reader.HasAttributes)
						{
							
							
							if (reader.Name == "Layer" ||
							    reader.Name == "Tilemap")
							{
								nLayer++;
								
								bNumOfFramesIsAttribute = false;
								
								if (reader.GetAttribute("size") != null)
								{
									_numOfFrames[nLayer] = Convert.ToInt32(reader.GetAttribute("size"));
									bNumOfFramesIsAttribute = true;
								}
							}
							else if (!bNumOfFramesIsAttribute)
							{
								if (reader.Name == "Frame")
								{
									// Frames are counted toward the most recent Layer or Tilemap
									// element.
									_numOfFrames[nLayer]++;
								}
							}
						}
					}
					reader.Close ();
					ms.Close ();
				}
				
				// Create the Layers.
				layers = new PhantomAfterEffectsLayer[_numOfLayers];
				
				for (i = 0; i < this.layers.Length; i++)
				{
					layers [i] = new PhantomAfterEffectsLayer ();
					layers [i].CreateNewFrames (_numOfFrames[i]);
				}
			}
		}
        
		// Create AECompObject from xml and it's frames are validated/organized/sorted.
		public void LoadFromFile(PhantomAssetBundle assetBundle, string filePath)
		{
			// Loads with an empty resource prefix.
			LoadFromFile(assetBundle, filePath, string.Empty);
		}
		public void LoadFromFile(PhantomAssetBundle assetBundle, string filePath, string resourcePrefix)
		{
			// Kept across all Frame elements, so an identical following frame can share the same
			// object.
			PhantomAfterEffectsFrameInfo lastFrameInfo = null;
			PhantomAfterEffectsFrameInfo thisFrameInfo;

			int nLayer = -1;
			int nFrame = -1;
			int nConfirmedFrame = -1;
			int nFirstFrameValue = 0;

			TextAsset xmlString;
			xmlString = assetBundle.Load<TextAsset> (filePath, resourcePrefix);

			// Must run first: the parse below indexes into layers, which this call creates.
			SetupNumberOfLayersAndFrames(xmlString);

			if (xmlString != null)
			{
				System.IO.MemoryStream ms = new System.IO.MemoryStream(xmlString.bytes);
				System.Xml.XmlReader reader = System.Xml.XmlReader.Create(ms);

				while (reader.Read()) 
				{
					
					if (reader.NodeType == System.Xml.XmlNodeType.Element && reader.HasAttributes)
					{

						if (reader.Name == "Composition")
						{
							fScreenWidth = (float)Convert.ToDouble(reader.GetAttribute("width"), CultureInfo.InvariantCulture);
							fScreenHeight = (float)Convert.ToDouble(reader.GetAttribute("height"), CultureInfo.InvariantCulture);
							// The Composition element must come before the layers, because later
							// sizes are divided by this width and height.
							fps = (float)Convert.ToDouble(reader.GetAttribute("fps"), CultureInfo.InvariantCulture);
							
							nLayer = -1;
						}
						else if (reader.Name == "Layer")
						{
							string spriteName = reader.GetAttribute("name");

							if (reader.GetAttribute("layer") != null)
							{
								nLayer = Convert.ToInt32(reader.GetAttribute("layer"));
							}
							else
							{
								// A layer's index comes from its "layer" attribute, or else is one
								// more than the previous index. A Composition element resets the
								// count to -1.
								nLayer++;
							}
							// Every layer restarts frame numbering, whether its index is explicit
							// or implicit.
							nFrame = -1;

							float layerWidth = (float)Convert.ToDouble(reader.GetAttribute("width"), CultureInfo.InvariantCulture);
							float layerHeight= (float)Convert.ToDouble(reader.GetAttribute("height"), CultureInfo.InvariantCulture);

							// The texture's draw size is stored as a fraction of the composition
							// size.
							layers[nLayer].SetAsTexture(layerWidth / fScreenWidth, layerHeight / fScreenHeight, assetBundle, spriteName);
							
							if (reader.GetAttribute("blendingMode") != null)
							{
								layers[nLayer].SetBlendingMode(Convert.ToInt32(reader.GetAttribute("blendingMode")));
							}

							if (reader.GetAttribute("maskVertices") != null)
							{
								SetupLayerAnchorMask(layers[nLayer], reader.GetAttribute("maskVertices"));
							}
						}
						else if (reader.Name == "Frame")
						{
							if (reader.GetAttribute("frame") != null)
							{
								nConfirmedFrame = Convert.ToInt32(reader.GetAttribute("frame"));
								// The first numbered frame of a layer sets the base. Example:
								// frames 10, 11 and 12 are stored at 0, 1 and 2.
								if (nFrame == -1)
									nFirstFrameValue = nConfirmedFrame;
								
								nFrame = nConfirmedFrame - nFirstFrameValue;
							}
							else
							{
								nFrame++;
							}
										
							thisFrameInfo = new PhantomAfterEffectsFrameInfo(
								float.Parse(reader.GetAttribute("xPos"), CultureInfo.InvariantCulture),
								float.Parse(reader.GetAttribute("yPos"), CultureInfo.InvariantCulture),
								float.Parse(reader.GetAttribute("xScale"), CultureInfo.InvariantCulture),
								float.Parse(reader.GetAttribute("yScale"), CultureInfo.InvariantCulture),
								float.Parse(reader.GetAttribute("rotation"), CultureInfo.InvariantCulture),
								float.Parse(reader.GetAttribute("opacity"), CultureInfo.InvariantCulture));

							// A frame that matches the previous one reuses that object. Frame 0 of
							// each layer always keeps its own, so layers never share across a
							// boundary.
							if (nFrame != 0 && thisFrameInfo.IsIdentical(lastFrameInfo))
								thisFrameInfo = lastFrameInfo;

							layers[nLayer].AddFrame(nFrame, thisFrameInfo);
							
							lastFrameInfo = thisFrameInfo;
						}
						else if (reader.NodeType == System.Xml.XmlNodeType.Element && reader.Name == "Tilemap")
						{
							if (reader.GetAttribute("layer") != null)
							{
								nLayer = Convert.ToInt32(reader.GetAttribute("layer"));
							}
							else
							{
								nLayer++;
							}
							
							// A tilemap receives its sheet layout, frame range and loop and hold
							// flags. Only its draw size is normalised; tile and texture sizes are
							// passed in the XML's units.
							nFrame = -1;
							string sName = reader.GetAttribute("name");
							int nTileWidth = Convert.ToInt32(reader.GetAttribute("tileWidth"));
							int nTileHeight = Convert.ToInt32(reader.GetAttribute("tileHeight"));
							
							float drawWidth = (float)Convert.ToDouble(reader.GetAttribute("drawWidth"), CultureInfo.InvariantCulture) / fScreenWidth;
							float drawHeight = (float)Convert.ToDouble(reader.GetAttribute("drawHeight"), CultureInfo.InvariantCulture) / fScreenHeight;
							float textureWidth = (float)Convert.ToDouble(reader.GetAttribute("textureWidth"), CultureInfo.InvariantCulture);
						    float textureHeight = (float)Convert.ToDouble(reader.GetAttribute("textureHeight"), CultureInfo.InvariantCulture);
							
							int nImageCount = Convert.ToInt32(reader.GetAttribute("imageCount"));
							int nNumOfCols = Convert.ToInt32(reader.GetAttribute("columns"));
							int nNumOfRows = Convert.ToInt32(reader.GetAttribute("rows"));
							int nBorder = Convert.ToInt32(reader.GetAttribute("border"));
							
							int nStartFrame = Convert.ToInt32(reader.GetAttribute("startFrame"));
							int nEndFrame = Convert.ToInt32(reader.GetAttribute("endFrame"));
							
							bool bLoops = Convert.ToBoolean(reader.GetAttribute("loops"));
							bool bHold = Convert.ToBoolean(reader.GetAttribute("hold"));
							
							layers[nLayer].SetAsTilemap(assetBundle,
						                 	   sName,
						                       fScreenWidth, fScreenHeight,
						                       nTileWidth, nTileHeight,
						                       drawWidth, drawHeight,
						                       textureWidth, textureHeight,
						                       nImageCount, nNumOfCols, nNumOfRows, nBorder,
						                       nStartFrame, nEndFrame,
						                       bLoops, fps, bHold);
						}
						else if (reader.NodeType == System.Xml.XmlNodeType.Element && reader.Name == "ClipRect")
						{
							// The clip width becomes a fraction of the composition width, and xPos
							// is moved left by half of it. Example: width 200 on an 800-wide
							// composition gives 0.25, so xPos 0.5 yields x = 0.375. Both clip
							// rects start out the same.
							bIsUsingClipRect = true;
							float cX = (float)Convert.ToDouble(reader.GetAttribute("width"), CultureInfo.InvariantCulture);
							float cY = (float)Convert.ToDouble(reader.GetAttribute("height"), CultureInfo.InvariantCulture);
							float cw =(float)Convert.ToDouble(reader.GetAttribute("xPos"), CultureInfo.InvariantCulture);
							float ch = (float)Convert.ToDouble(reader.GetAttribute("yPos"), CultureInfo.InvariantCulture);
							cX = cX / fScreenWidth;
							cY = cY / fScreenHeight;
							cw = cw - (cX/2);
							ch = ch - (cY/2);
							this.clipRect = new PhantomRect(cw, ch, cX, cY);
							this.relativeClipRect = new PhantomRect(cw, ch, cX, cY);
						}
					}
				}
				reader.Close();
				ms.Close();

				if (layers.Length > 0)
				{
					// Playback runs from frame 0 to the last frame of layer 0, at the composition
					// fps.
					this.SetPlaybackInfo (0, layers [0].GetFrameCount () - 1, fps,
				                  false, 0f,
				                  0, 0);
				}
			
				// Runs after all frames are added, so each layer's frame data is complete before
				// it is cleaned.
				FinalizeLayers();

			    // --- NOW we can remove the asset.
			    Resources.UnloadAsset(xmlString);

				// Reports the first layer's counted frames as the frame count.
				Debug.Log(string.Format("Done Loading Asset[{0}], LayerCount[{1}], FrameCount[{2}]", filePath, this.layers.Length, this._numOfFrames[0]));
			}
		}

		private void FinalizeLayers()
		{
			for(int i = 0; i < this.layers.Length; i++)
			{
				// Applied to every layer once loading has finished.
				layers[i].CleanFrameInfo();
			}
		}

		private void SetupLayerAnchorMask(PhantomAfterEffectsLayer pLayer, string str_MaskVertices)
		{
			// A null or empty mask leaves the layer without an anchor clip.
			if (str_MaskVertices == null ||
			    str_MaskVertices == string.Empty)
				return;

			List<PhantomPoint> pList_MaskPoints = GetListOfMaskVerticePoints(str_MaskVertices, fScreenWidth, fScreenHeight);

			// Only a four-point mask is used. Its axis-aligned bounding box, in composition
			// fractions, becomes the layer's anchor clip, and masks with any other number of
			// points are ignored.
			if (pList_MaskPoints.Count == 4)
			{
				float fMinX = Mathf.Min (new float[] {pList_MaskPoints [0].x,
					pList_MaskPoints [1].x,
					pList_MaskPoints [2].x,
					pList_MaskPoints [3].x});
				float fMinY = Mathf.Min (new float[] {pList_MaskPoints [0].y,
					pList_MaskPoints [1].y,
					pList_MaskPoints [2].y,
					pList_MaskPoints [3].y});

				float fMaxX = Mathf.Max (new float[] {pList_MaskPoints [0].x,
					pList_MaskPoints [1].x,
					pList_MaskPoints [2].x,
					pList_MaskPoints [3].x});
				float fMaxY = Mathf.Max (new float[] {pList_MaskPoints [0].y,
					pList_MaskPoints [1].y,
					pList_MaskPoints [2].y,
					pList_MaskPoints [3].y});

				PhantomPoint pMin = new PhantomPoint(fMinX, fMinY);
				PhantomPoint pMax = new PhantomPoint(fMaxX, fMaxY);
				float fWidth = pMax.x - pMin.x;
				float fHeight = pMax.y - pMin.y;
				// Example: points (0,0), (0.5,0), (0.5,0.5) and (0,0.5) give a rect at (0,0) that
				// is 0.5 wide and 0.5 tall.
				PhantomRect pRect_AnchorClip = new PhantomRect(pMin.x, pMin.y, fWidth, fHeight);
				pLayer.SetAnchorClipRect(pRect_AnchorClip);
			}
		}

		private List<string[]> GetListOfMaskVertices( string maskVerticesString)
		{
			int i = 0;
			string sPoint = string.Empty;
			// The input is space-separated bracketed pairs. Example: "[0,0], [100,0]" splits into
			// "[0,0]," and "[100,0]", and each then becomes {"0","0"} and {"100","0"}.
			string[] str_Points = maskVerticesString.Split(' ');
			List<string[]> pList_Points = new List<string[]>();
			for (i = 0; i < str_Points.Length; i++)
			{
				sPoint = str_Points [i];
				sPoint = sPoint.Replace ("[", string.Empty);
				sPoint = sPoint.Replace ("]", string.Empty);
				sPoint = sPoint.Replace ("[", string.Empty);
				sPoint = sPoint.Replace ("]", string.Empty);
				// Drops the comma that sits between pairs, so the split below yields exactly the x
				// and y parts.
				if (sPoint [sPoint.Length - 1] == ',')
					sPoint = sPoint.Substring (0, sPoint.Length - 1);
				pList_Points.Add (sPoint.Split (','));
			}
			return pList_Points;
		}

		private List<PhantomPoint> GetListOfMaskVerticePoints(string maskVerticesString, float width, float height)
		{
			// An empty string yields no points, which SetupLayerAnchorMask treats as no mask.
			if (maskVerticesString == string.Empty)
				return new List<PhantomPoint> ();
			
			List<PhantomPoint> pList_Points = new List<PhantomPoint> ();
			List<string[]> str_Points = GetListOfMaskVertices (maskVerticesString);
			foreach (string[] sPoint in str_Points)
			{
				float coordX = (float)Convert.ToDouble(sPoint[ 0 ], CultureInfo.InvariantCulture);
				float coordY = (float)Convert.ToDouble(sPoint[ 1 ], CultureInfo.InvariantCulture);
				// Divides by the composition size, so the points are in the same fractional space
				// as layer sizes. Example: x 100 on a 200-wide composition becomes 0.5.
				pList_Points.Add (new PhantomPoint (coordX / width, coordY / height));
			}
			return pList_Points;
		}

		// Setup AECompObject from JSON data. All frames and layers are verified/organized/sorted.
		public void LoadFromFile(PhantomAssetBundle assetBundle, string filePath, string resourcePrefix, PhantomJSONData jsonData, int screenWidth, int screenHeight)
		{
			// Layout, frames and clip still come from the XML asset. The JSON data and the given
			// screen size supply texture and tilemap sources instead of the asset bundle.
			PhantomAfterEffectsFrameInfo lastFrameInfo = null;
			PhantomAfterEffectsFrameInfo thisFrameInfo;
			
			int nLayer = -1;
			int nFrame = -1;
			int nConfirmedFrame = -1;
			int nFirstFrameValue = 0;

			TextAsset xmlString;
			xmlString = assetBundle.Load<TextAsset> (filePath, resourcePrefix);

			// The layers array must exist before the parse below indexes into it.
			SetupNumberOfLayersAndFrames(xmlString);

			if (xmlString != null)
			{
				System.IO.MemoryStream ms = new System.IO.MemoryStream(xmlString.bytes);
				System.Xml.XmlReader reader = System.Xml.XmlReader.Create(ms);
				
				while (reader.Read()) 
				{
					
					if (reader.NodeType == System.Xml.XmlNodeType.Element && reader.HasAttributes)
					{
						
						if (reader.Name == "Composition")
						{
							fScreenWidth = (float)Convert.ToDouble(reader.GetAttribute("width"), CultureInfo.InvariantCulture);
							fScreenHeight = (float)Convert.ToDouble(reader.GetAttribute("height"), CultureInfo.InvariantCulture);
							fps = (float)Convert.ToDouble(reader.GetAttribute("fps"), CultureInfo.InvariantCulture);
							
							nLayer = -1;
						}
						else if (reader.Name == "Layer")
						{
							string spriteName = reader.GetAttribute("name");
							
							if (reader.GetAttribute("layer") != null)
							{
								nLayer = Convert.ToInt32(reader.GetAttribute("layer"));
							}
							else
							{
								nLayer++;
							}

							nFrame = -1;
							// The texture is set from the JSON data. Draw size is set separately
							// below, as a fraction of the composition.
							layers[nLayer].SetAsTexture(jsonData, spriteName, screenWidth, screenHeight);
							
							if (reader.GetAttribute("blendingMode") != null)
							{
								layers[nLayer].SetBlendingMode(Convert.ToInt32(reader.GetAttribute("blendingMode")));
							}

							if (reader.GetAttribute("maskVertices") != null)
							{
								SetupLayerAnchorMask(layers[nLayer], reader.GetAttribute("maskVertices"));
							}

							float layerWidth = (float)Convert.ToDouble(reader.GetAttribute("width"), CultureInfo.InvariantCulture);
							float layerHeight= (float)Convert.ToDouble(reader.GetAttribute("height"), CultureInfo.InvariantCulture);
							layers[nLayer].SetDrawWidthAndHeight(layerWidth / fScreenWidth, layerHeight / fScreenHeight);
						}
						else if (reader.Name == "Frame")
						{
							if (reader.GetAttribute("frame") != null)
							{
								nConfirmedFrame = Convert.ToInt32(reader.GetAttribute("frame"));
								if (nFrame == -1)
									nFirstFrameValue = nConfirmedFrame;
								
								// Frames are rebased to the layer's first numbered frame, as in
								// the XML-only loader.
								nFrame = nConfirmedFrame - nFirstFrameValue;
							}
							else
							{
								nFrame++;
							}
							
							thisFrameInfo = new PhantomAfterEffectsFrameInfo(
								float.Parse(reader.GetAttribute("xPos"), CultureInfo.InvariantCulture),
								float.Parse(reader.GetAttribute("yPos"), CultureInfo.InvariantCulture),
								float.Parse(reader.GetAttribute("xScale"), CultureInfo.InvariantCulture),
								float.Parse(reader.GetAttribute("yScale"), CultureInfo.InvariantCulture),
								float.Parse(reader.GetAttribute("rotation"), CultureInfo.InvariantCulture),
								float.Parse(reader.GetAttribute("opacity"), CultureInfo.InvariantCulture));
							
							// A frame identical to the previous one shares that object, except at
							// frame 0.
							if (nFrame != 0 && thisFrameInfo.IsIdentical(lastFrameInfo))
								thisFrameInfo = lastFrameInfo;
							
							layers[nLayer].AddFrame(nFrame, thisFrameInfo);
							
							lastFrameInfo = thisFrameInfo;
						}
						else if (reader.NodeType == System.Xml.XmlNodeType.Element && reader.Name == "Tilemap")
						{
							if (reader.GetAttribute("layer") != null)
							{
								nLayer = Convert.ToInt32(reader.GetAttribute("layer"));
							}
							else
							{
								nLayer++;
							}
							
							nFrame = -1;
							string sName = reader.GetAttribute("name");
							float drawWidth = (float)Convert.ToDouble(reader.GetAttribute("drawWidth"), CultureInfo.InvariantCulture) / fScreenWidth;
							float drawHeight = (float)Convert.ToDouble(reader.GetAttribute("drawHeight"), CultureInfo.InvariantCulture) / fScreenHeight;
							
							bool bLoops = Convert.ToBoolean(reader.GetAttribute("loops"));
							bool bHold = Convert.ToBoolean(reader.GetAttribute("hold"));
							
							// Only the draw size and flags come from the XML. The sheet layout
							// comes from the JSON data.
							layers[nLayer].SetAsTilemap(jsonData,
						                 	   sName,
						                       screenWidth, screenHeight,
						                       drawWidth, drawHeight,
						                       bLoops, fps, bHold);
						}
						else if (reader.NodeType == System.Xml.XmlNodeType.Element && reader.Name == "ClipRect")
						{
							// Converted the same way as in the XML-only loader.
							bIsUsingClipRect = true;
							float cX = (float)Convert.ToDouble(reader.GetAttribute("width"), CultureInfo.InvariantCulture);
							float cY = (float)Convert.ToDouble(reader.GetAttribute("height"), CultureInfo.InvariantCulture);
							float cw =(float)Convert.ToDouble(reader.GetAttribute("xPos"), CultureInfo.InvariantCulture);
							float ch = (float)Convert.ToDouble(reader.GetAttribute("yPos"), CultureInfo.InvariantCulture);
							cX = cX / fScreenWidth;
							cY = cY / fScreenHeight;
							cw = cw - (cX/2);
							ch = ch - (cY/2);
							this.clipRect = new PhantomRect(cw, ch, cX, cY);
							this.relativeClipRect = new PhantomRect(cw, ch, cX, cY);
						}
					}
				}
				reader.Close();
				ms.Close();

				if (layers.Length > 0)
				{
					// The frame range comes from layer 0 and covers its whole length.
					this.SetPlaybackInfo (0, layers [0].GetFrameCount () - 1, fps,
				                  false, 0f,
				                  0, 0);
				}
			
				FinalizeLayers();
				
				// --- NOW we can remove the asset.
				Resources.UnloadAsset(xmlString);
			}
		}

		// If the player has a secondary set of assets to be drawn in a layer position, set it on the AECompObject
		public void ReplaceLayerWithPhantomSprite(int iReplacementID, PhantomSprite pSprite_Replacement, bool bCloneInsteadOfReplace = false) 
		{		
			if (IsLayerValid(iReplacementID))
			{
				// Sets the sprite and whether the layer clones it or replaces itself with it.
				// Invalid indices are logged and ignored.
				layers[iReplacementID].SetReplacementSprite(pSprite_Replacement);
				layers[iReplacementID].SetShouldCloneInsteadOfReplaceReplacementLayer(bCloneInsteadOfReplace);
			}
		}
		public void SetReplacementPool(int iReplacementID, AssetPool pPool)
		{
			// One pool per layer. A second registration for the same index throws.
			if(assetPools_ReplacementPoolsByLayerIndex.ContainsKey(iReplacementID))
			    throw new Exception("Already have a replacement pool for that layer.");
			
			// The pool is used from the next InitReplacements, which StartAnimating calls.
			assetPools_ReplacementPoolsByLayerIndex.Add(iReplacementID, pPool);
		}

		public void InitReplacements()
		{
			// Each call returns the assets taken by the previous call, then takes a fresh asset
			// from every pool and adds its sprite to the active list. Every key must be a valid
			// index into layers.
			foreach(IAsset pAsset_Previous in assets_ActiveReplacements)
			{
				// Returns each asset to the pool it came from before new ones are taken.
				pAsset_Previous.ReleaseAsset();
			}
			assets_ActiveReplacements.Clear();
			sprites_ActiveReplacements.Clear();

			foreach(int nKey in assetPools_ReplacementPoolsByLayerIndex.Keys)
			{
				IAsset pAsset_Replacement = assetPools_ReplacementPoolsByLayerIndex[nKey].GetAvailableAsset();
				assets_ActiveReplacements.Add(pAsset_Replacement);
				// Wraps the pooled asset in a sprite with a default point and a factor of 1.0, and
				// hands it to the layer.
				HydraSprite pSprite_Replacement = Slot.PhantomSpriteFactory.CreateSpriteFromIAsset(pAsset_Replacement, default(PhantomPoint), 1.0f);
				sprites_ActiveReplacements.Add(pSprite_Replacement);
				layers[nKey].SetReplacementHydraSprite(pSprite_Replacement);
			}
		}

		// If the player has a secondary set of assets to be drawn in a layer position, set it on the AECompObject
		public void ReplaceLayer(int iReplacementID, HydraSprite pSprite)
		{
			// Checks the range only; out-of-range indices are logged as errors.
			if (iReplacementID > -1 && iReplacementID < layers.Length)
			{
				layers[iReplacementID].SetReplacementHydraSprite(pSprite);
			}
			else
			{
				Debug.LogError("=== AEComp Layer Replacement Error: " + iReplacementID + " is not a valid Replacement ID. ===");
			}
		}

		/// <summary>
		/// The same as the tile map's SetLoopFlag; compositions are also called with the flag
		/// named loop.
		/// </summary>
		public new void SetLoopFlag(bool loop)
		{
			// Forwards to the base loop flag unchanged.
			base.SetLoopFlag(loop);
		}

		// Disable turns visibility off for that layer.
		public void SetLayerDisabled(int iLayerID, bool disable)
		{
			if (IsLayerValid(iLayerID))
			{
				// Ignored, with a log message, when the index is invalid.
				layers[iLayerID].SetDisabled(disable);
			}
		}

		// Returns whether or not the layer is disabled.
		public bool IsLayerDisabled(int iLayerID)
		{
			if (IsLayerValid(iLayerID))
			{
				return layers[iLayerID].IsDisabled();
			}
			// Invalid indices read as not disabled.
			return false;
		}

		private bool IsLayerValid(int iLayerID)
		{
			// Valid means that layers exist, the index is in range and the slot is non-null. Any
			// failure is logged.
			if (this.layers != null && iLayerID > -1 && iLayerID < layers.Length && layers[iLayerID] != null)
			{
				return true;
			}
			else
			{
				Debug.Log("=== AnimatingAEComposition Error: " + iLayerID + " is not a valid Layer ID. ===");
				return false;
			}
		}


		public PhantomPoint GetCenterPointOfGraphicOnLayer(int nLayer, float xPos, float yPos, int nFrame, RenderTransform tForm)
		{
			// Uses the composition's centre point. The caller supplies the frame and the
			// transform.
			return layers[nLayer].GetCenterPointAtFrame(xPos, yPos, nFrame, tForm, centerPoint);
		}


		public void SetColorForLayer(int iLayerIndex, PhantomColor pColor)
		{
			// The same validity check as IsLayerValid, with its own log text.
			if (this.layers != null && iLayerIndex > -1 && iLayerIndex < layers.Length && layers[iLayerIndex] !=null)
			{
				layers[iLayerIndex].SetColorForLayer(pColor);
			}
			else
			{
				Debug.Log("=== AnimatingAEComposition SetColorForLayer Error: " + iLayerIndex + " is not a valid Layer ID. ===");
			}
		}

		public void SetAttachedLayersToAnimateSimultaneously(bool bAnimateAttachedLayersSimultaneously)
		{
			// Read by StartAnimating and StopAnimating, and copied by Clone.
			this.bAnimateAttachedLayersSimultaneously = bAnimateAttachedLayersSimultaneously;
		}

		public PhantomAfterEffectsLayer[] GetLayers()
		{
			// Returns the live array, not a copy.
			return this.layers;
		}

		public PhantomAfterEffectsLayer GetLayer(int iLayerID)
		{
			// Returns null, with a log message, for an invalid index.
			if (this.layers != null && iLayerID > -1 && iLayerID < layers.Length && layers[iLayerID] !=null)
			{
				return layers[iLayerID];
			}
			else
			{
				Debug.Log("=== AnimatingAEComposition GetLayer Error: " + iLayerID + " is not a valid Layer ID. ===");
				return null;
			}
		}

		#region IAssetImpl
		public IAsset CloneAsset(AssetPool pPool)
		{
			// Clone already copies layers and state. Recording the pool is what lets ReleaseAsset
			// return this copy.
			AnimatingAEComposition pClone = this.Clone() as AnimatingAEComposition;
			pClone.assetPool_OwningPool = pPool;
			return pClone;
		}
		public bool EqualsAsset(IAsset Other)
		{
			// Compares references, so only the same instance counts as equal.
			return this == Other;
		}
		public void ReleaseAsset()
		{
			// Does nothing for an instance that was not made by CloneAsset.
			if (assetPool_OwningPool != null)
			{
				assetPool_OwningPool.ReleaseAsset(this);
			}
		}
		public void DrawAsset(float x, float y, RenderTransform pTransform = null)
		{
			// Draws at the given centre. Coordinates of 0.5 give no offset.
			this.Draw(x, y, pTransform);
		}
		public void UpdateAsset(float x, float y)
		{
			// The position arguments are ignored; this advances the composition and its layers.
			this.Update();
		}
		public void SetLoops(bool bLoops)
		{
			// Goes through this class's SetLoopFlag, which forwards to the base.
			SetLoopFlag(bLoops);
		}
		public float GetAssetDuration()
		{
			// The duration comes from the base tile map's playback settings.
			return GetAnimationDuration();
		}
		#endregion
	}
}
