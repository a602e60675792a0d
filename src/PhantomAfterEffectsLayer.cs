/*
 * Holds one animated layer of a timeline: a per-frame array of positions and render settings, plus
 * one visual chosen from a replacement PhantomSprite, a replacement HydraSprite, an animated
 * tilemap or a single texture. Setup fills the frames through CreateNewFrames, AddFrame and
 * CleanFrameInfo, and one of the SetAsTexture or SetAsTilemap methods loads the visual. On each
 * tick, Update may start the tilemap animation, and Draw merges the frame's transform with a
 * parent transform and centre point, optionally pushing a clip rectangle, before drawing. Draw and
 * GetCenterPointAtFrame both write into the shared scratch fields tempTransform and tempPoint,
 * which GetWidth, GetHeight and SetReplacementSprite later read.
 */
using RENNOTIA.Foundation.Slot;
using System;
using UnityEngine;

namespace RENNOTIA.Foundation
{
    public class PhantomAfterEffectsLayer
    {
        /// <summary>
        /// Clip rectangle used by Draw when _bUseAnchorClipRect is set. It defaults to the span 0
        /// to 1 on both axes and lives in the same coordinates as the frame positions, since Draw
        /// measures its centre from centerPoint.
        /// </summary>
        private PhantomRect _pRect_AnchorClip = new PhantomRect(0.0f, 0.0f, 1f, 1f);
        /// <summary>
        /// Compared only in SetupTransformWithBlendingType, where 4420 and 5220 make the draw
        /// additive, so this default value draws non-additive.
        /// </summary>
        private int iBlendingMode = 4412;
        private bool _bUseLayerPosition = true;
        /// <summary>
        /// One entry per timeline frame, indexed by the frame number passed to Draw, Update and
        /// GetFrame. Entries stay null until AddFrame fills them or CleanFrameInfo forward-fills
        /// them.
        /// </summary>
        private PhantomAfterEffectsFrameInfo[] frames;
        private PhantomTexture _drawableTexture;
        private float fDrawWidth;
        private float fDrawHeight;
        private Texture2D texture2DImage;
        private PhantomTileMap tileMap;
        private AnimatingTileMap animatingTilemap;
        /// <summary>
        /// Set by SetAsTilemap or SetAfterEffectsDataManually. Update, FlipPlayback and
        /// ResetHasAnimated act only while it is true, and Draw then uses animatingTilemap.
        /// </summary>
        private bool bIsUsingTilemap;
        /// <summary>
        /// Latches once Update starts the tilemap animation, so the animation starts only once per
        /// run. ResetHasAnimated clears it.
        /// </summary>
        private bool bHasAnimated;
        private bool bIsDisabled;
        private bool bOverrideRenderTransformColor;
        private bool bIgnoreLocalRotation;
        private bool bIgnoreGlobalRotation;
        private PhantomSprite pSprite_Replacement;
        private HydraSprite sprite_HydraSpriteReplacement;
        /// <summary>
        /// Scratch state rewritten by Draw and GetCenterPointAtFrame and read later by GetWidth,
        /// GetHeight and SetReplacementSprite, so their results depend on which of those calls ran
        /// last.
        /// </summary>
        private RenderTransform tempTransform;
        private PhantomPoint tempPoint;
        private PhantomColor _pColor_OverrideColor;
        private bool _bUseAnchorClipRect;
        /// <summary>
        /// Read only by Clone. When set, the copy gets its own Clone of the replacement
        /// PhantomSprite instead of sharing this one.
        /// </summary>
        private bool bCloneInsteadOfPassReference;

        public PhantomRect pRect_AnchorClip
        {
            get
            {
                // Returns a copy, so a caller cannot change the stored rectangle through the
                // result. The setter, by contrast, stores the given object itself.
                return _pRect_AnchorClip.Clone();
            }
            set
            {
                _pRect_AnchorClip = value;
            }
        }

        public bool UseLayerPosition
        {
            get
            {
                return _bUseLayerPosition;
            }
            set
            {
                _bUseLayerPosition = value;
            }
        }

        /// <summary>
        /// Starts empty, with no frames, texture or tilemap, not disabled and not animated. Draw
        /// does nothing visible until frames are supplied.
        /// </summary>
        public PhantomAfterEffectsLayer()
        {
            this.frames = (PhantomAfterEffectsFrameInfo[])null;
            this._drawableTexture = (PhantomTexture)null;
            this.tileMap = (PhantomTileMap)null;
            this.bIsUsingTilemap = false;
            this.bHasAnimated = false;
            this.bIsDisabled = false;
            this.bOverrideRenderTransformColor = false;
            this.tempTransform = new RenderTransform();
            this.tempPoint = new PhantomPoint();
            if (this.pSprite_Replacement != null)
                this.pSprite_Replacement.nullPointers();
            this.pSprite_Replacement = (PhantomSprite)null;
            this.sprite_HydraSpriteReplacement = (HydraSprite)null;
        }

        /// <summary>
        /// Overwrites each listed field with the argument as given, without copying it. Clone uses
        /// this to load a new layer, passing a fresh transform, point and animating tilemap but the
        /// same frames array, textures and tilemap.
        /// </summary>
        public void SetAfterEffectsDataManually(PhantomAfterEffectsFrameInfo[] infoList, float fNewDrawWidth, float fNewDrawHeight, Texture2D texNewImage, PhantomTexture texture, PhantomTileMap tileMapNew, AnimatingTileMap animTileMapNew, bool bNewUsingTileMap, bool bNewHasAnimated, RenderTransform transNew, PhantomPoint newPoint)
        {
            this.frames = infoList;
            this.fDrawHeight = fNewDrawHeight;
            this.fDrawWidth = fNewDrawWidth;
            this.texture2DImage = texNewImage;
            this._drawableTexture = texture;
            this.tileMap = tileMapNew;
            this.animatingTilemap = animTileMapNew;
            this.bIsUsingTilemap = bNewUsingTileMap;
            this.bHasAnimated = bNewHasAnimated;
            this.tempTransform = transNew;
            this.tempPoint = newPoint;
        }

        public PhantomAfterEffectsLayer Clone()
        {
            float fNewDrawHeight = this.fDrawHeight;
            float fNewDrawWidth = this.fDrawWidth;
            Texture2D texNewImage = this.texture2DImage;
            PhantomTileMap tileMapNew = this.tileMap;
            // The animating wrapper is cloned so the two layers don't share one AnimatingTileMap
            // object. The PhantomTileMap underneath and the frames array stay shared with this
            // layer.
            AnimatingTileMap animTileMapNew = this.animatingTilemap == null ? (AnimatingTileMap)null : this.animatingTilemap.Clone();
            bool bIsUsingTilemap = this.bIsUsingTilemap;
            bool bHasAnimated = this.bHasAnimated;
            // The transform and point are copied because Draw overwrites them as scratch state. If
            // they were shared, one layer's draw would move the other.
            RenderTransform transNew = new RenderTransform();
            this.tempTransform.CopyTo(transNew);
            PhantomPoint newPoint = this.tempPoint.Clone();
            PhantomAfterEffectsLayer effectsLayer = new PhantomAfterEffectsLayer();
            effectsLayer.SetAfterEffectsDataManually(this.frames, fNewDrawWidth, fNewDrawHeight, texNewImage, this._drawableTexture, tileMapNew, animTileMapNew, bIsUsingTilemap, bHasAnimated, transNew, newPoint);
            if (this.bCloneInsteadOfPassReference)
                effectsLayer.SetReplacementSprite(this.pSprite_Replacement.Clone());
            else
                effectsLayer.SetReplacementSprite(this.pSprite_Replacement);
            effectsLayer.iBlendingMode = this.iBlendingMode;
            effectsLayer.SetDisabled(this.bIsDisabled);
            // The getter hands over a copy, so the clone's clip rectangle is independent of this
            // one.
            effectsLayer.pRect_AnchorClip = this.pRect_AnchorClip;
            effectsLayer.SetUseAnchorClipRect(this._bUseAnchorClipRect);
            effectsLayer.bCloneInsteadOfPassReference = this.bCloneInsteadOfPassReference;
            effectsLayer.UseLayerPosition = this._bUseLayerPosition;
            effectsLayer.SetIgnoreRotation(this.bIgnoreLocalRotation, this.bIgnoreGlobalRotation);
            // A HydraSprite replacement is rebuilt from a clone of its asset at a new default
            // point rather than shared.
            if (this.sprite_HydraSpriteReplacement != null)
                effectsLayer.SetReplacementHydraSprite(PhantomSpriteFactory.CreateSpriteFromIAsset(this.sprite_HydraSpriteReplacement.Asset.CloneAsset(null), new PhantomPoint(), 1f));
            // An override is carried over only if one was set, because SetColorForLayer also turns
            // the flag on.
            if (this.bOverrideRenderTransformColor)
                effectsLayer.SetColorForLayer(this._pColor_OverrideColor);
            return effectsLayer;
        }

        public bool TextureIsNull()
        {
            // Uses Unity's Object equality, so a destroyed texture also counts as null. Only the
            // width-and-height SetAsTexture overload and SetAfterEffectsDataManually assign this
            // field; the JSON-based overloads leave it as it was.
            return (UnityEngine.Object)this.texture2DImage == (UnityEngine.Object)null;
        }

        /// <summary>
        /// Names starting with ATTACH_ (case-sensitive) are rejected, which makes each SetAsTexture
        /// overload return without changing the layer. A null name throws.
        /// </summary>
        private bool IsValidTextureNameForLayer(string textureName)
        {
            return !textureName.StartsWith("ATTACH_");
        }

        public void SetAsTexture(float width, float height, PhantomAssetBundle bundle, string textureName)
        {
            if (!this.IsValidTextureNameForLayer(textureName))
                return;
            this.SetAsTexture(width, height, bundle, textureName, string.Empty);
        }

        public void SetAsTexture(float width, float height, PhantomAssetBundle bundle, string textureName, string resourcePrefix)
        {
            if (!this.IsValidTextureNameForLayer(textureName))
                return;
            this.fDrawWidth = width;
            this.fDrawHeight = height;
            // The extension is stripped before the folder, so art\hero.png becomes art\hero and
            // then hero, the bare name that is loaded from the bundle.
            if (textureName.LastIndexOf('.') != -1)
                textureName = textureName.Remove(textureName.LastIndexOf('.'));
            if (textureName.LastIndexOf("\\") != -1)
                textureName = textureName.Substring(textureName.LastIndexOf("\\") + 1);
            this.texture2DImage = bundle.Load<Texture2D>(textureName, resourcePrefix);
            // The drawable wraps the loaded texture at the requested draw size. Draw uses it only
            // when no replacement sprite is set and the layer is not a tilemap.
            this._drawableTexture = new PhantomTexture(this.texture2DImage, this.fDrawWidth, this.fDrawHeight);
        }

        public void SetAsTexture(PhantomAssetBundle assetBundle, string jsonFilePath, string jsonDirectory, Texture2D texture, string extractName, int screenWidth, int screenHeight)
        {
            if (!this.IsValidTextureNameForLayer(extractName))
                return;
            if (extractName.LastIndexOf('.') != -1)
                extractName = extractName.Remove(extractName.LastIndexOf('.'));
            if (extractName.LastIndexOf("\\") != -1)
                extractName = extractName.Substring(extractName.LastIndexOf("\\") + 1);
            // This path builds the drawable from JSON data and a given texture. It leaves
            // fDrawWidth, fDrawHeight and texture2DImage unchanged.
            this._drawableTexture = new PhantomTexture(assetBundle, jsonFilePath, jsonDirectory, texture, extractName, screenWidth, screenHeight);
        }

        public void SetAsTexture(PhantomJSONData jsonData, string extractName, int screenWidth, int screenHeight)
        {
            if (!this.IsValidTextureNameForLayer(extractName))
                return;
            if (extractName.LastIndexOf('.') != -1)
                extractName = extractName.Remove(extractName.LastIndexOf('.'));
            if (extractName.LastIndexOf("\\") != -1)
                extractName = extractName.Substring(extractName.LastIndexOf("\\") + 1);
            // Same name clean-up as above, but with JSON data already parsed. The draw size fields
            // are again left unchanged.
            this._drawableTexture = new PhantomTexture(jsonData, extractName, screenWidth, screenHeight);
        }

        public void SetAsTilemap(PhantomAssetBundle bundle, string textureName, float screenWidth, float screenHeight, int tileWidth, int tileHeight, float drawWidth, float drawHeight, float textureWidth, float textureHeight, int imageCount, int columns, int rows, int border, int startFrame, int endFrame, bool loops, float framesPerSecond, bool bHold)
        {
            this.SetAsTilemap(bundle, textureName, screenWidth, screenHeight, tileWidth, tileHeight, drawWidth, drawHeight, textureWidth, textureHeight, imageCount, columns, rows, border, startFrame, endFrame, loops, framesPerSecond, bHold, string.Empty);
        }

        /// <summary>
        /// Loads imageCount sheets named base + "." + three-digit index. For example "spin.png"
        /// with imageCount 3 loads "spin.000", "spin.001", "spin.002". Sheet 0 builds the tilemap
        /// and the rest are appended in order. imageCount must be at least 1, or indexing
        /// phantomTextureList[0] throws.
        /// </summary>
        public void SetAsTilemap(PhantomAssetBundle bundle, string textureName, float screenWidth, float screenHeight, int tileWidth, int tileHeight, float drawWidth, float drawHeight, float textureWidth, float textureHeight, int imageCount, int columns, int rows, int border, int startFrame, int endFrame, bool loops, float framesPerSecond, bool bHold, string resourcePrefix)
        {
            string assetId = textureName;
            PhantomArrayList<PhantomTexture> phantomTextureList = new PhantomArrayList<PhantomTexture>();
            // Switching to the tilemap path and clearing bHasAnimated lets the next Update start
            // the new animation.
            this.bIsUsingTilemap = true;
            this.bHasAnimated = false;
            this.fDrawWidth = drawWidth;
            this.fDrawHeight = drawHeight;
            for (int index = 0; index < imageCount; ++index)
            {
                // textureName is rebuilt from the original on each pass because the clean-up below
                // overwrites it.
                textureName = assetId;
                if (textureName.LastIndexOf('.') != -1)
                    textureName = textureName.Remove(textureName.LastIndexOf('.'));
                if (textureName.LastIndexOf("\\") != -1)
                    textureName = textureName.Substring(textureName.LastIndexOf("\\") + 1);
                // Each sheet is scaled by texture size over screen size, so a texture width of 512
                // on a screen width of 1024 gives 0.5 across.
                phantomTextureList.Add(new PhantomTexture(bundle.Load<Texture2D>(textureName + "." + index.ToString("D3"), resourcePrefix), textureWidth / screenWidth, textureHeight / screenHeight));
            }
            this.tileMap = new PhantomTileMap(phantomTextureList[0], this.fDrawWidth, this.fDrawHeight, (float)tileWidth, (float)tileHeight, columns, rows, border, textureWidth, textureHeight);
            // index1 counts the remaining sheets and index2 walks forward from sheet 1. With
            // imageCount 3, sheets 1 and 2 are appended; with imageCount 1, none are.
            int index1 = imageCount - 1;
            int index2 = 1;
            while (index1 > 0)
            {
                this.tileMap.AddTexture(phantomTextureList[index2], columns, rows, textureWidth, textureHeight);
                --index1;
                ++index2;
            }
            // bHold picks the longer AnimatingTileMap constructor, which also receives 0, endFrame
            // and startFrame.
            if (bHold)
                this.animatingTilemap = new AnimatingTileMap(this.tileMap, startFrame, endFrame, framesPerSecond, loops, 0.0f, endFrame, startFrame);
            else
                this.animatingTilemap = new AnimatingTileMap(this.tileMap, startFrame, endFrame, framesPerSecond, loops);
        }

        public void SetAsTilemap(PhantomAssetBundle assetBundle, string[] jsonFileArray, string jsonDirectory, Texture2D[] textureArray, string framePattern, int screenWidth, int screenHeight, float drawWidth, float drawHeight, bool loops, float framesPerSecond, bool bHold)
        {
            if (framePattern.LastIndexOf('.') != -1)
                framePattern = framePattern.Remove(framePattern.LastIndexOf('.'));
            if (framePattern.LastIndexOf("\\") != -1)
                framePattern = framePattern.Substring(framePattern.LastIndexOf("\\") + 1);
            this.bIsUsingTilemap = true;
            this.bHasAnimated = false;
            // The tilemap reads its frames and native size from the JSON. The next step rescales
            // it so the native size matches the requested draw size: drawWidth 200 over a native
            // width of 100 gives a factor of 2.
            this.tileMap = new PhantomTileMap(assetBundle, jsonFileArray, jsonDirectory, textureArray, framePattern, screenWidth, screenHeight);
            this.tileMap.ScaleIrregularTextures(drawWidth / this.tileMap.GetDrawWidth(), drawHeight / this.tileMap.GetDrawHeight());
            // The animation runs over every frame the tilemap loaded, so 12 frames give the range
            // 0 to 11.
            if (bHold)
                this.animatingTilemap = new AnimatingTileMap(this.tileMap, 0, this.tileMap.GetNumFrames() - 1, framesPerSecond, loops, 0.0f, this.tileMap.GetNumFrames() - 1, 0);
            else
                this.animatingTilemap = new AnimatingTileMap(this.tileMap, 0, this.tileMap.GetNumFrames() - 1, framesPerSecond, loops);
        }

        public void SetAsTilemap(PhantomJSONData jsonData, string framePattern, int screenWidth, int screenHeight, float drawWidth, float drawHeight, bool loops, float framesPerSecond, bool bHold)
        {
            if (framePattern.LastIndexOf('.') != -1)
                framePattern = framePattern.Remove(framePattern.LastIndexOf('.'));
            if (framePattern.LastIndexOf("\\") != -1)
                framePattern = framePattern.Substring(framePattern.LastIndexOf("\\") + 1);
            this.bIsUsingTilemap = true;
            this.bHasAnimated = false;
            // Works like the overload above with already parsed JSON, deriving the scale factors
            // and frame range in the same way.
            this.tileMap = new PhantomTileMap(jsonData, framePattern, screenWidth, screenHeight);
            this.tileMap.ScaleIrregularTextures(drawWidth / this.tileMap.GetDrawWidth(), drawHeight / this.tileMap.GetDrawHeight());
            if (bHold)
                this.animatingTilemap = new AnimatingTileMap(this.tileMap, 0, this.tileMap.GetNumFrames() - 1, framesPerSecond, loops, 0.0f, this.tileMap.GetNumFrames() - 1, 0);
            else
                this.animatingTilemap = new AnimatingTileMap(this.tileMap, 0, this.tileMap.GetNumFrames() - 1, framesPerSecond, loops);
        }

        private void SetupTransformWithBlendingType(RenderTransform transform)
        {
            // Overwrites whatever additive flag the frame copy set, so only the layer's blending
            // mode decides it before Draw combines it with the parent's flag.
            transform.bAdditive = this.iBlendingMode == 4420 || this.iBlendingMode == 5220;
        }

        public void CreateNewFrames(int iNumOfFrames)
        {
            // Replaces any earlier frames with iNumOfFrames null slots, which AddFrame then fills.
            this.frames = new PhantomAfterEffectsFrameInfo[iNumOfFrames];
        }

        public void AddFrame(int iFrameID, PhantomAfterEffectsFrameInfo info)
        {
            // CreateNewFrames must run first, or frames is null and this throws. iFrameID must be
            // below the count given there.
            this.frames[iFrameID] = info;
        }

        public int GetFrameCount()
        {
            // Throws when no frames have been created.
            return this.frames.Length;
        }

        public bool IsATilemap()
        {
            return this.bIsUsingTilemap;
        }

        public void ResetHasAnimated()
        {
            // Lets Update start the tilemap animation again. Layers that are not tilemaps ignore
            // the call.
            if (!this.bIsUsingTilemap)
                return;
            this.bHasAnimated = false;
        }

        public void StartAnimating()
        {
            // Only replacement sprites are started here. The tilemap is started by Update when its
            // frame calls for animation.
            if (this.pSprite_Replacement != null)
                this.pSprite_Replacement.StartAnimation();
            if (this.sprite_HydraSpriteReplacement == null)
                return;
            this.sprite_HydraSpriteReplacement.Start();
        }

        public void StopAnimating()
        {
            if (this.pSprite_Replacement != null)
                this.pSprite_Replacement.StopAnimation();
            if (this.sprite_HydraSpriteReplacement == null)
                return;
            this.sprite_HydraSpriteReplacement.Stop();
        }

        public void FlipPlayback()
        {
            // The guard keeps layers that are not tilemaps, whose animatingTilemap may be null,
            // from calling into it.
            if (!this.bIsUsingTilemap)
                return;
            this.animatingTilemap.FlipPlayback();
        }

        public void Update(int currentFrame)
        {
            // Layers without frames, and layers that are not tilemaps, need no per-tick work.
            // currentFrame must be a valid index into frames.
            if (this.frames == null || !this.bIsUsingTilemap)
                return;
            // The animation starts on the first tick whose frame asks for it while the tilemap is
            // idle. After that, bHasAnimated blocks restarts until ResetHasAnimated is called.
            if (!this.animatingTilemap.IsAnimating() && !this.bHasAnimated && this.frames[currentFrame].ShouldBeAnimating())
            {
                this.bHasAnimated = true;
                this.animatingTilemap.StartAnimating();
            }
            // The tilemap advances on every tick, whether or not it was just started.
            this.animatingTilemap.Update();
        }

        public void Draw(float xOffset, float yOffset, int frame, PhantomPoint centerPoint, RenderTransform transform)
        {
            // A disabled layer skips everything, including the clip push, so there is nothing to
            // pop.
            if (this.bIsDisabled)
                return;
            // The clip rectangle follows the parent the same way the layer does. Its centre is
            // taken relative to centerPoint, scaled, mirrored and rotated by the parent, then
            // moved back and offset. For example, centre x 0.5, centerPoint x 0.4 and scale 2 give
            // 0.6 before rotation and offsets, and the clip width doubles.
            if (this._bUseAnchorClipRect)
            {
                // A missing parent transform is replaced by a default one so the scale reads below
                // have an object to read.
                if (transform == null)
                    transform = new RenderTransform();
                PhantomPoint phantomPoint = this.pRect_AnchorClip.Center();
                float width = this.pRect_AnchorClip.w * transform.xScale * transform.globalScale;
                float height = this.pRect_AnchorClip.h * transform.yScale * transform.globalScale;
                phantomPoint.x -= centerPoint.x;
                phantomPoint.y -= centerPoint.y;
                phantomPoint.x *= transform.xScale * transform.globalScale;
                phantomPoint.y *= transform.yScale * transform.globalScale;
                if (transform.horizFlip)
                    phantomPoint.x *= -1f;
                if (transform.vertFlip)
                    phantomPoint.y *= -1f;
                PhantomPoint pRotatedPoint = phantomPoint.RotateAroundPointWithAspectRatio(new PhantomPoint(), transform.rotate * Mathf.Deg2Rad, DrawUtils.GetAspectRatio());
                pRotatedPoint.x += centerPoint.x + xOffset;
                pRotatedPoint.y += centerPoint.y + yOffset;
                PhantomRect rect = PhantomUtil.CreateRectFromCenterCoord(pRotatedPoint.x, pRotatedPoint.y, width, height);
                DrawUtils.AddClipRect(rect);
            }
            if (this.frames != null)
            {
                // An out-of-range frame draws nothing but still reaches the clip removal at the
                // end.
                if (frame >= 0 && frame < this.frames.Length)
                {
                    // Each draw starts from the frame's own values copied into the scratch
                    // transform. Blending, the colour override and the parent are then layered on
                    // top, in that order.
                    this.frames[frame].CopyToTransformAndDefault(this.tempTransform);
                    this.SetupTransformWithBlendingType(this.tempTransform);
                    // The override replaces only red, green and blue and keeps the frame's alpha.
                    // It is applied before the parent colour is multiplied in, so a parent tint
                    // still affects it.
                    if (this.bOverrideRenderTransformColor)
                    {
                        this.tempTransform.color.r = this._pColor_OverrideColor.r;
                        this.tempTransform.color.g = this._pColor_OverrideColor.g;
                        this.tempTransform.color.b = this._pColor_OverrideColor.b;
                    }
                    this.tempPoint.x = this.frames[frame].xPos;
                    this.tempPoint.y = this.frames[frame].yPos;
                    if (transform != null)
                    {
                        // With the parent's rotation ignored, the layer keeps its own rotation;
                        // its position still turns about the parent centre below.
                        float fParentRotate = this.bIgnoreGlobalRotation ? 0.0f : transform.rotate;
                        this.tempPoint.x -= centerPoint.x;
                        this.tempPoint.y -= centerPoint.y;
                        // Flips combine by XOR, so a flipped layer inside a flipped parent ends up
                        // unflipped.
                        this.tempTransform.horizFlip = this.tempTransform.horizFlip ^ transform.horizFlip;
                        this.tempTransform.vertFlip = this.tempTransform.vertFlip ^ transform.vertFlip;
                        this.tempTransform.bAdditive = this.tempTransform.bAdditive ^ transform.bAdditive;
                        // A single mirror reverses the direction of turning, so the frame's
                        // rotation is negated: horizFlip alone turns 30 degrees into -30. Two
                        // mirrors cancel and leave the rotation unchanged.
                        if (transform.horizFlip != transform.vertFlip)
                            this.tempTransform.rotate *= -1f;
                        // Colours and scales multiply and rotations add. A parent alpha of 0.5
                        // turns a frame alpha of 0.8 into 0.4.
                        this.tempTransform.color.r *= transform.color.r;
                        this.tempTransform.color.g *= transform.color.g;
                        this.tempTransform.color.b *= transform.color.b;
                        this.tempTransform.color.a *= transform.color.a;
                        this.tempTransform.globalScale *= transform.globalScale;
                        this.tempTransform.xScale *= transform.xScale;
                        this.tempTransform.yScale *= transform.yScale;
                        this.tempTransform.rotate += fParentRotate;
                        // The layer's offset from the parent centre is scaled, mirrored and
                        // rotated by the parent alone, with the screen aspect ratio applied,
                        // before being moved back. This makes the layer orbit the parent centre.
                        this.tempPoint.x *= transform.globalScale * transform.xScale;
                        this.tempPoint.y *= transform.globalScale * transform.yScale;
                        if (transform.horizFlip)
                            this.tempPoint.x *= -1f;
                        if (transform.vertFlip)
                            this.tempPoint.y *= -1f;
                        // This zeroes the whole summed rotation, including the parent part added
                        // above, while the position still turns with the parent.
                        if (this.bIgnoreLocalRotation)
                            this.tempTransform.rotate = 0.0f;
                        this.tempPoint = this.tempPoint.RotateAroundPointWithAspectRatio(new PhantomPoint(), transform.rotate * Mathf.Deg2Rad, DrawUtils.GetAspectRatio());
                        this.tempPoint.x += centerPoint.x;
                        this.tempPoint.y += centerPoint.y;
                    }
                    // Offsets are added after all the parent maths, so they are never scaled or
                    // rotated.
                    this.tempPoint.x += xOffset;
                    this.tempPoint.y += yOffset;
                    // Only one visual is drawn, picked in this order: replacement PhantomSprite,
                    // replacement HydraSprite, tilemap, then single texture.
                    if (this.pSprite_Replacement != null)
                    {
                        this.pSprite_Replacement.SetModifierRenderTransform(this.tempTransform);
                        // With UseLayerPosition off, the sprite keeps its current position and
                        // receives only the transform.
                        if (!this._bUseLayerPosition)
                        {
                            this.tempPoint.x = this.pSprite_Replacement.GetMidPosition().x;
                            this.tempPoint.y = this.pSprite_Replacement.GetMidPosition().y;
                        }
                        this.pSprite_Replacement.SetMidPosition(this.tempPoint);
                        this.pSprite_Replacement.Update();
                        this.pSprite_Replacement.Draw();
                    }
                    else if (this.sprite_HydraSpriteReplacement != null)
                    {
                        // The HydraSprite gets colour, scale and rotation field by field. Its red,
                        // green and blue change only under a colour override, and the flip and
                        // additive flags are not passed on.
                        if (this.bOverrideRenderTransformColor)
                        {
                            this.sprite_HydraSpriteReplacement.Transform.color.r = this.tempTransform.color.r;
                            this.sprite_HydraSpriteReplacement.Transform.color.g = this.tempTransform.color.g;
                            this.sprite_HydraSpriteReplacement.Transform.color.b = this.tempTransform.color.b;
                        }
                        this.sprite_HydraSpriteReplacement.Transform.color.a = this.tempTransform.color.a;
                        this.sprite_HydraSpriteReplacement.Transform.globalScale = this.tempTransform.globalScale;
                        this.sprite_HydraSpriteReplacement.Transform.xScale = this.tempTransform.xScale;
                        this.sprite_HydraSpriteReplacement.Transform.yScale = this.tempTransform.yScale;
                        this.sprite_HydraSpriteReplacement.Transform.rotate = this.tempTransform.rotate;
                        this.sprite_HydraSpriteReplacement.MidPosition = this.tempPoint;
                        this.sprite_HydraSpriteReplacement.Update();
                        this.sprite_HydraSpriteReplacement.Draw();
                    }
                    else if (this.bIsUsingTilemap)
                        this.animatingTilemap.DrawMid(this.tempPoint.x, this.tempPoint.y, this.animatingTilemap.GetCurrentFrame(), new PhantomRect(), this.tempTransform);
                    else if (this._drawableTexture != null)
                    {
                        this._drawableTexture.DrawMid(this.tempPoint, this.tempTransform);
                    }
                }
                // Removes the clip pushed at the top of Draw, keeping each push paired with a
                // removal for later draws.
                if (!this._bUseAnchorClipRect)
                    return;
                DrawUtils.RemoveLastClipRectAdded();
            }
        }

        public void SetReplacementSprite(PhantomSprite pSprite)
        {
            // The sprite is placed at tempPoint, the point left by the latest Draw or
            // GetCenterPointAtFrame, or at a default-constructed point on a fresh layer.
            this.pSprite_Replacement = pSprite;
            if (this.pSprite_Replacement == null)
                return;
            this.pSprite_Replacement.SetMidPosition(this.tempPoint);
        }

        public void SetReplacementHydraSprite(HydraSprite pSprite)
        {
            this.sprite_HydraSpriteReplacement = pSprite;
        }

        public void SetBlendingMode(int iBlendingMode)
        {
            this.iBlendingMode = iBlendingMode;
        }

        public void SetDisabled(bool bIsDisabled)
        {
            this.bIsDisabled = bIsDisabled;
        }

        public bool IsDisabled()
        {
            return this.bIsDisabled;
        }

        public PhantomPoint GetCenterPointAtFrame(float xOffset, float yOffset, int nFrame, RenderTransform transform, PhantomPoint center)
        {
            // Fills tempTransform and then tempPoint. A clone is returned because the next call
            // overwrites tempPoint.
            this.GetTrueFrameTransform(nFrame, transform);
            this.GetTrueFrameCenterPoint(xOffset, yOffset, nFrame, center, transform);
            return this.tempPoint.Clone();
        }

        private void GetTrueFrameTransform(int nFrame, RenderTransform inTransform)
        {
            // Combines the frame with the parent by multiplying colour and scales, adding rotation
            // and XOR-ing the flags. nFrame must be a valid index.
            this.frames[nFrame].CopyToTransform(this.tempTransform);
            if (inTransform == null)
                return;
            this.tempTransform.color.r *= inTransform.color.r;
            this.tempTransform.color.g *= inTransform.color.g;
            this.tempTransform.color.b *= inTransform.color.b;
            this.tempTransform.color.a *= inTransform.color.a;
            this.tempTransform.globalScale *= inTransform.globalScale;
            this.tempTransform.xScale *= inTransform.xScale;
            this.tempTransform.yScale *= inTransform.yScale;
            this.tempTransform.rotate += inTransform.rotate;
            this.tempTransform.horizFlip = this.tempTransform.horizFlip ^ inTransform.horizFlip;
            this.tempTransform.vertFlip = this.tempTransform.vertFlip ^ inTransform.vertFlip;
            this.tempTransform.bAdditive = this.tempTransform.bAdditive ^ inTransform.bAdditive;
        }

        private void GetTrueFrameCenterPoint(float xOffset, float yOffset, int nFrame, PhantomPoint inCenter, RenderTransform inTransform)
        {
            this.tempPoint.x = this.frames[nFrame].xPos;
            this.tempPoint.y = this.frames[nFrame].yPos;
            // With a parent, the frame position is scaled, mirrored and rotated about inCenter as
            // in Draw; without one, only the offsets apply. inCenter must be non-null whenever
            // inTransform is.
            if (inTransform != null)
            {
                this.tempPoint.x -= inCenter.x;
                this.tempPoint.y -= inCenter.y;
                this.tempPoint.x *= inTransform.globalScale * inTransform.xScale;
                this.tempPoint.y *= inTransform.globalScale * inTransform.yScale;
                if (inTransform.horizFlip)
                    this.tempPoint.x *= -1f;
                if (inTransform.vertFlip)
                    this.tempPoint.y *= -1f;
                this.tempPoint = this.tempPoint.RotateAroundPointWithAspectRatio(new PhantomPoint(), inTransform.rotate * Mathf.Deg2Rad, DrawUtils.GetAspectRatio());
                this.tempPoint.x += inCenter.x;
                this.tempPoint.y += inCenter.y;
            }
            this.tempPoint.x += xOffset;
            this.tempPoint.y += yOffset;
        }

        public void SetColorForLayer(PhantomColor pColor)
        {
            // Sets the override flag along with the colour. Draw then copies this colour's red,
            // green and blue onto each frame, and Clone passes it on to the copy.
            this.bOverrideRenderTransformColor = true;
            this._pColor_OverrideColor = pColor;
        }

        public PhantomAfterEffectsFrameInfo GetFrame(int iFrameID)
        {
            // Returns null and logs an error for an out-of-range or empty slot. The frames array
            // itself must exist.
            if (iFrameID >= 0 && iFrameID < this.frames.Length && this.frames[iFrameID] != null)
                return this.frames[iFrameID];
            Debug.LogError((object)("=== PhantomAfterEffectsLayer GetFrame Error: " + (object)iFrameID + " is not a valid Frame ID. ==="));
            return (PhantomAfterEffectsFrameInfo)null;
        }

        public void SetDrawWidthAndHeight(float fWidth, float fHeight)
        {
            this.fDrawWidth = fWidth;
            this.fDrawHeight = fHeight;
        }

        public float GetDrawHeight()
        {
            return this.fDrawHeight;
        }

        public float GetDrawWidth()
        {
            return this.fDrawWidth;
        }

        public float GetHeight()
        {
            // Reads the scale of the last computed frame transform, so call it after Draw or
            // GetCenterPointAtFrame. A draw height of 100 with yScale 0.5 and globalScale 2 gives
            // 100.
            return this.fDrawHeight * this.tempTransform.yScale * this.tempTransform.globalScale;
        }

        public float GetWidth()
        {
            return this.fDrawWidth * this.tempTransform.xScale * this.tempTransform.globalScale;
        }

        public PhantomSprite GetReplacementSprite()
        {
            return this.pSprite_Replacement;
        }

        public HydraSprite GetReplacementHydraSprite()
        {
            return this.sprite_HydraSpriteReplacement;
        }

        public void SetAnchorClipRect(PhantomRect pRect_Clip)
        {
            // Storing a rectangle also turns clipping on. SetUseAnchorClipRect toggles clipping
            // without changing the rectangle.
            this._bUseAnchorClipRect = true;
            this.pRect_AnchorClip = pRect_Clip;
        }

        public void SetUseAnchorClipRect(bool bUse)
        {
            this._bUseAnchorClipRect = bUse;
        }

        public void CleanFrameInfo()
        {
            // Forward-fills empty slots from the previous frame, working left to right so whole
            // runs get filled: [A, null, null, B] becomes [A, A, A, B]. Slot 0 is never filled,
            // and filled slots share the same objects.
            for (int index = 1; index < this.frames.Length; ++index)
            {
                if (this.frames[index] == null)
                    this.frames[index] = this.frames[index - 1];
            }
        }

        /// <summary>
        /// Ignoring local rotation zeroes the layer's final rotation in Draw. Neither flag changes
        /// how the position turns around the parent.
        /// </summary>
        public void SetIgnoreRotation(bool bShouldIgnoreLocal, bool bShouldIgnoreGlobal = false)
        {
            this.bIgnoreLocalRotation = bShouldIgnoreLocal;
            this.bIgnoreGlobalRotation = bShouldIgnoreGlobal;
        }

        public void ResetReplacementLayerToFirstFramesPosition()
        {
            // Places the replacement sprite at frame 0's raw position, without the parent
            // transform or offsets. frames must hold frame 0.
            if (this.pSprite_Replacement == null)
                return;
            PhantomPoint pos = new PhantomPoint();
            pos.x = this.frames[0].xPos;
            pos.y = this.frames[0].yPos;
            this.pSprite_Replacement.SetMidPosition(pos);
        }

        public void SetShouldCloneInsteadOfReplaceReplacementLayer(bool bReplace)
        {
            // Only Clone reads this flag.
            this.bCloneInsteadOfPassReference = bReplace;
        }
    }
}
