/*
 * Wraps a texture region as a drawable sprite. Constructors that succeed end with a mesh stamp
 * made by CreatePhantomSpriteMeshStamp from a sprite asset, and they seed the SpriteStamps cache
 * with that stamp. The sprite asset is either built over an atlas of the texture or taken from a
 * tile map's texture. Draw calls take positions and sizes as fractions of ScreenSize, negate y,
 * and scale the result to screen units before passing it to the stamp's renderable. The class is
 * itself a RenderTransform, so the rect-based Draw overloads copy the caller's transform into this
 * instance and use it as the draw transform, which makes that state shared between calls. When
 * nothing was loaded, Stamp stays null and the draw methods return without drawing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation {
	public class PhantomTexture : RenderTransform, IAsset {
		/// <summary>
		/// Set only by CloneAsset; ReleaseAsset hands this instance back to that pool and does
		/// nothing while it is null.
		/// </summary>
		private AssetPool assetPool_OwningPool					= null;

		/// <summary>
		/// _extractName and _jsonData are set only by LoadFromJSONData; a non-null _jsonData makes
		/// CloneAsset rebuild the texture from them instead of copying fields.
		/// </summary>
		private string _extractName;
		private PhantomJSONData _jsonData;

		// -- SCREEN SIZE --
		private Vector2 m_screenSize = new Vector2();
		/// <summary>
		/// Size that normalized coordinates are multiplied by; GetWidth and GetHeight divide by it
		/// and each new renderable receives it, so it must be set before a stamp is created.
		/// </summary>
		private Vector2 ScreenSize		{ get { return m_screenSize; }						set { m_screenSize = value; } }

		/// <summary>
		/// Texture UV of the most recent stamp made by CreatePhantomSpriteMeshStamp; the copy
		/// variant used for cached extracts leaves it unchanged.
		/// </summary>
		private PhantomRect m_uvRect;

		private PhantomSpriteMeshStamp m_stamp = null;
		/// <summary>
		/// Stamps keyed by exact Rect: the main stamp under its sprite UV, plus one stamp per
		/// extract rect requested by Draw(drawRect, extractRect, rt); this class never removes
		/// entries.
		/// </summary>
		private Dictionary<Rect, PhantomSpriteMeshStamp> m_spriteStamps = null;

		// Constructor
		public PhantomTexture(Texture2D tex) {
			// With a null texture nothing is built and Stamp stays null, so every draw returns
			// early.
			if(tex != null) {
				// Clamp stops sampling at the region edges from wrapping round to the opposite
				// side of the texture.
				tex.wrapMode = TextureWrapMode.Clamp;
				PhantomAtlasAsset atlas = PhantomAtlasAsset.CreateInstance(tex);
				Rect rect = new Rect(0, 0, tex.width, tex.height);
				Vector2 screen_size = DrawUtils.GetGameRenderer().DefaultScreenSize;
				ScreenSize						= DrawUtils.GetGameRenderer().DefaultScreenSize;

				// Maps the whole texture in pixels and passes the default screen size both as the
				// size argument and as the source rect.
				PhantomSpriteAsset sprite = PhantomSpriteAsset.CreateInstance(atlas, null, rect, screen_size, new Rect(0.0f, 0.0f, screen_size.x, screen_size.y), false, true);
				Stamp = CreatePhantomSpriteMeshStamp(sprite);
				SpriteStamps			= new Dictionary<Rect, PhantomSpriteMeshStamp>();
				SpriteStamps.Add(Stamp.Stamp.Sprite.UV, Stamp);
			}
		}
		// Constructor
		public PhantomTexture(Sprite sprite, Vector2 size) {
			PhantomAtlasAsset atlas = PhantomAtlasAsset.CreateInstance(sprite.texture);
			// textureRect is in pixels measured from the bottom; the next line re-measures y from
			// the top edge, e.g. texture height 512, y 100 and height 50 give 512 - 150 = 362.
			Rect rect = sprite.textureRect;

			// y is inverted from texture, probably because of how sprites are imported?
			rect.y = sprite.texture.height - (rect.y + rect.height);
			ScreenSize	= DrawUtils.GetGameRenderer().DefaultScreenSize;

			// Here the caller's size is passed directly, not scaled as a screen fraction.
			PhantomSpriteAsset sprite_asset = PhantomSpriteAsset.CreateInstance(atlas, null, rect, size, new Rect(0.0f, 0.0f, size.x, size.y), false, true);
			Stamp		= CreatePhantomSpriteMeshStamp(sprite_asset);
			SpriteStamps				= new Dictionary<Rect, PhantomSpriteMeshStamp>();
			SpriteStamps.Add(Stamp.Stamp.Sprite.UV, Stamp);
		}

		/// <summary>
		/// w and h are fractions of the default screen size: at 1280 by 720, w 0.25 and h 0.5 give
		/// 320 by 360. With a null texture the source rect stays empty but a stamp is still
		/// created.
		/// </summary>
		public PhantomTexture(Texture2D tex, float w, float h) {
			PhantomAtlasAsset atlas = PhantomAtlasAsset.CreateInstance(tex);
			Rect rect = new Rect(0, 0, 0, 0);
			ScreenSize										= DrawUtils.GetGameRenderer().DefaultScreenSize;
			Vector2 size = new Vector2(w, h);
			size.Scale(ScreenSize);

			if(tex != null) {
				tex.wrapMode = TextureWrapMode.Clamp;
				rect = new Rect(0, 0, tex.width, tex.height);
			}

			PhantomSpriteAsset asset	= PhantomSpriteAsset.CreateInstance(atlas, null, rect, size, new Rect(0.0f, 0.0f, size.x, size.y), false, true);
			Stamp						= CreatePhantomSpriteMeshStamp(asset);
			SpriteStamps				= new Dictionary<Rect, PhantomSpriteMeshStamp>();
			SpriteStamps.Add(Stamp.Stamp.Sprite.UV, Stamp);
		}
		/// <summary>
		/// Like the previous constructor, but uvr selects a sub-rect as fractions of the texture:
		/// uvr (0.5, 0, 0.5, 0.5) on a 256 by 256 texture becomes the pixel rect (128, 0, 128,
		/// 128).
		/// </summary>
		public PhantomTexture(Texture2D tex, float w, float h, PhantomRect uvr) {
			PhantomAtlasAsset atlas = PhantomAtlasAsset.CreateInstance(tex);
			Rect rect = new Rect(0, 0, 0, 0);
			ScreenSize										= DrawUtils.GetGameRenderer().DefaultScreenSize;
			Vector2 size = new Vector2(w, h);
			size.Scale(ScreenSize);

			if(tex != null) {
				tex.wrapMode = TextureWrapMode.Clamp;
				rect = new Rect(uvr.x * tex.width, uvr.y * tex.height, uvr.w * tex.width, uvr.h * tex.height);
			}

			PhantomSpriteAsset asset	= PhantomSpriteAsset.CreateInstance(atlas, null, rect, size, new Rect(0.0f, 0.0f, size.x, size.y), false, true);
			Stamp						= CreatePhantomSpriteMeshStamp(asset);
			SpriteStamps				= new Dictionary<Rect, PhantomSpriteMeshStamp>();
			SpriteStamps.Add(Stamp.Stamp.Sprite.UV, Stamp);
		}
		/// <summary>
		/// Reuses the sprite asset of the tile map's texture for this frame but builds its own
		/// stamp, so the two draw through separate stamps.
		/// </summary>
		public PhantomTexture(PhantomTileMap tilemap, int frame) {
			PhantomTexture texture	= tilemap.GetTilemapTexture(tilemap.GetTextureIndexFromFrame(frame));
			ScreenSize				= texture.ScreenSize;
			rotated					= texture.rotated;
			Stamp					= CreatePhantomSpriteMeshStamp(texture.Stamp.Sprite.Sprite);
			SpriteStamps			= new Dictionary<Rect, PhantomSpriteMeshStamp>();
			SpriteStamps.Add(Stamp.Stamp.Sprite.UV, Stamp);
		}

		/// <summary>
		/// Without a screen size the 1280 by 720 layout the games are drawn at is used.
		/// </summary>
		public PhantomTexture(PhantomJSONData jsonData, string extractName, int screenWidth = 1280, int screenHeight = 720) {
			LoadFromJSONData(jsonData, extractName, screenWidth, screenHeight, 1.0f, 1.0f);
		}
		public PhantomTexture(PhantomJSONData jsonData, string extractName, int screenWidth, int screenHeight, float xScale, float yScale) {
			LoadFromJSONData(jsonData, extractName, screenWidth, screenHeight, xScale, yScale);
		}
		/// <summary>
		/// Parses TexturePacker JSON text; on failure only a warning is logged and the instance has
		/// no stamp.
		/// </summary>
		public PhantomTexture(string jsonText, Texture2D texture, string extractName, int screenWidth, int screenHeight) {
			if(!LoadFromJSON(jsonText, texture, extractName, screenWidth, screenHeight)) {
				Debug.LogWarning("Unable to find \"" + extractName + "\"");
			}
		}
		/// <summary>
		/// Loads the JSON text asset from the bundle, parses it, then unloads the text asset
		/// whether or not the extract name was found.
		/// </summary>
		public PhantomTexture(PhantomAssetBundle assetBundle, string jsonFilePath, string jsonDirectory, Texture2D texture, string extractName, int screenWidth, int screenHeight) {
			TextAsset jsonTextAsset = assetBundle.Load<TextAsset>(jsonFilePath, jsonDirectory);
			string jsonText = jsonTextAsset.text;
			if(!LoadFromJSON(jsonText, texture, extractName, screenWidth, screenHeight)) {
				Debug.LogWarning("Unable to find \"" + extractName + "\" in \"" + jsonDirectory + jsonFilePath + "\"");
			}
			Resources.UnloadAsset(jsonTextAsset);
		}
		

		public Texture2D texture {
			get {
				// Returns null when nothing was loaded; Draw(drawRect, extractRect, rt) relies on
				// this to skip drawing.
				if(Stamp != null && Stamp.Sprite != null) {
					return Stamp.Sprite.Sprite.Atlas.Texture;
				}

				return null;
			}
		}
		
		public PhantomRect uvRect {
			get								{ return m_uvRect; }
			private set						{ m_uvRect = value; }
		}

		/// <summary>
		/// Reads and writes the rotation flag on the main stamp's sprite asset, and setting it
		/// flags the renderable for a rebuild. Stamps already cached for extract rects keep the
		/// value they copied when created.
		/// </summary>
		public bool rotated {
			get {
				if(Stamp != null) {
					return Stamp.Sprite.Sprite.Rotated;
				}
				return false;
			}
			set {
				if(Stamp != null) {
					Stamp.Sprite.Sprite.Rotated = value;
					Stamp.Sprite.Rebuild = true;
				}
			}
		}

		public PhantomSpriteMeshStamp Stamp {
			get								{ return m_stamp; }
			private set						{ m_stamp = value; }
		}

		private Dictionary<Rect, PhantomSpriteMeshStamp> SpriteStamps {
			get								{ return m_spriteStamps; }
			set								{ m_spriteStamps = value; }
		}

		/// <summary>
		/// Calls Reset1to1UV on the main stamp's sprite asset, so it needs a loaded Stamp.
		/// </summary>
		public void		ResetUV()		{ Stamp.Sprite.Sprite.Reset1to1UV();}

		/// <summary>
		/// Sprite width as a fraction of ScreenSize, e.g. 640 on a 1280-wide screen gives 0.5; 0
		/// when nothing is loaded, which PhantomTileMapTexture uses to skip drawing.
		/// </summary>
		public virtual float GetWidth() {
			if(Stamp != null) {
				return Stamp.Sprite.Size.x / ScreenSize.x;
			}
			return 0.0f;
		}
		public virtual float GetHeight() {
			if(Stamp != null) {
				return Stamp.Sprite.Size.y / ScreenSize.y;
			}
			return 0.0f;
		}

		/// <summary>
		/// Draws the sprite centered on (x, y), given as screen fractions, using the renderable's
		/// (0.5, 0.5) pivot. A zero scale or a non-positive alpha skips the draw.
		/// </summary>
		public virtual void DrawMid(float x, float y, RenderTransform rt = null) {
			if (Stamp == null) {
				return;
			}

			// The single | operators bind tighter than &&, so the null check guards all four tests.
			if(rt != null && rt.globalScale == 0.0f | rt.xScale == 0.0f | rt.yScale == 0.0f | rt.color.a <= 0) {
				return;
			}

			// (0.5, 0.25) at 1280 by 720 becomes (640, -180) after the negation and the scaling
			// below.
			Vector2 pos = new Vector2(x, -y);

			// just multiply aspect ratio with everything though, keep it simple until we need it to be different
			pos.Scale(ScreenSize);

			// Each draw goes through the stamp's renderable and is followed by NextStamp, as on
			// every draw path in this class.
			Stamp.Stamp.Draw(pos, rt);

			Stamp.NextStamp();
		}

		public virtual void DrawMid(PhantomPoint mid, RenderTransform rt = null) {
			DrawMid(mid.x, mid.y, rt);
		}
		public virtual void DrawMidXY(float x, float y, RenderTransform rt) {
			DrawMid(x, y, rt);
		}
		/// <summary>
		/// Draws with a (0, 0) pivot instead of the centered one, using a new RenderTransform built
		/// from rt, so the caller's transform is not modified.
		/// </summary>
		public virtual void Draw(float x, float y, RenderTransform rt = null) {

			if (Stamp == null) {
				return;
			}

			if( rt != null ){
				if( rt.globalScale == 0.0f || rt.xScale == 0.0f || rt.yScale == 0.0f ){
					return;
				}
			}

			RenderTransform a = new RenderTransform(rt);
			a.usePivot = true;
			a.pivot =  new PhantomPoint(0.0f, 0.0f);

			Vector2 pos = new Vector2(x, -y);
			
			// just multiply aspect ratio with everything though, keep it simple until we need it to be different
			pos.Scale(ScreenSize);
			Stamp.Stamp.Draw(pos, a);

			Stamp.NextStamp();
		}
		
		/// <summary>
		/// Stretches the main sprite to fill drawRect (screen fractions) by writing scales into
		/// this instance's own transform fields, then drawing centered through DrawMid. When rt is
		/// null, the other transform fields keep whatever an earlier call left in this instance.
		/// </summary>
		public virtual void Draw(PhantomRect drawRect, RenderTransform rt = null) {
			if (Stamp == null) {
				return;
			}

			if( rt != null ){
				if( rt.globalScale == 0.0f || rt.xScale == 0.0f || rt.yScale == 0.0f ){
					return;
				}
			}

			if(rt != null) {
				// The copy comes first because the scale assignments below overwrite xScale and
				// yScale.
				rt.CopyTo(this);
			}

			PhantomSpriteMeshRenderable sprite = Stamp.Stamp;

			// the renderable keeps its base size, so scale it to the draw rect here
			xScale = drawRect.w * ScreenSize.x / sprite.Size.x;
			yScale = drawRect.h * ScreenSize.y / sprite.Size.y;

			// scale rt accordingly if it is not null
			if(rt != null) {
				xScale *= rt.xScale;
				yScale *= rt.yScale;
			}

			// Passing this as the transform makes DrawMid apply the scales just computed.
			DrawMid(drawRect.Center(), this);
		}
		
		/// <summary>
		/// Draws the part of the texture given by extractRect (fractions of the texture) into
		/// drawRect (fractions of the screen), creating and caching one stamp per distinct extract
		/// rect. It sets this instance's transform fields from rt, or from RenderTransform.Default
		/// when rt is null.
		/// </summary>
		public virtual void Draw(PhantomRect drawRect, PhantomRect extractRect, RenderTransform rt = null) {
			if (texture == null) {
				return;
			}

			if( rt != null ){
				if( rt.globalScale == 0.0f || rt.xScale == 0.0f || rt.yScale == 0.0f ){
					return;
				}
			}

			//Align to texture
			Vector2 screen_size = ScreenSize;
			// Converts drawRect to pixels, with y taken from the rect's bottom edge and negated.
			// For example, (0.1, 0.2, 0.5, 0.25) at 1280 by 720 gives x 128, y -324 and size 640
			// by 180. Its center (448, -234) is the same one DrawMid would use.
			Rect screenRect = new Rect(drawRect.x * screen_size.x, (drawRect.y + drawRect.h) * -screen_size.y, drawRect.w * screen_size.x, drawRect.h * screen_size.y);
			
			// extract command
			Vector2 tex_size = new Vector2(texture.width, texture.height);
			// Pixel rect within the texture; it is also the cache key, so only exactly equal float
			// values reuse a stamp.
			Rect rectUV = new Rect(extractRect.x * tex_size.x, extractRect.y * tex_size.y, extractRect.w * tex_size.x, extractRect.h * tex_size.y);
			
			// find cached values if we already have them
			PhantomSpriteMeshStamp stamp = null;
			if(!SpriteStamps.TryGetValue(rectUV, out stamp)) {
				// The copy variant leaves uvRect untouched. Rotation is copied from the main stamp
				// only when the entry is created.
				stamp = CreatePhantomSpriteMeshStampCopy(Stamp.Sprite.Sprite.Atlas[rectUV]);
				stamp.Sprite.Sprite.Rotated = rotated;
				SpriteStamps.Add(rectUV, stamp);
			}
			
			
			if(rt != null) {
				rt.CopyTo(this);
			} else {
				RenderTransform.Default.CopyTo(this);
			}

			// Size is set on every draw because one cached stamp may be drawn into rects of
			// different sizes.
			stamp.Stamp.Size = screenRect.size;
			stamp.Stamp.Draw(screenRect.center, this);

			stamp.NextStamp();
		}

		/// <summary>
		/// Obsolete with the error flag set, so any call to these three overloads fails to compile;
		/// their bodies are empty.
		/// </summary>
		[Obsolete("This function is too processor intensive, DO NOT USE!!!!  Use a GameRenderer.Instance.GetOrCreateQuadArray instead!", true)]
		public void DrawTexturedQuadsFromArray(PhantomColor c, PhantomPoint[] positionsArray, int count) {
		}
		[Obsolete("This function is too processor intensive, DO NOT USE!!!!  Use a GameRenderer.Instance.GetOrCreateQuadArray instead!", true)]
		public void DrawTexturedQuadsFromArray(PhantomColor c, PhantomPoint[] positionsArray, int count, PhantomRect uvRect) {
		}
		[Obsolete("This function is too processor intensive, DO NOT USE!!!!  Use a GameRenderer.Instance.GetOrCreateQuadArray instead!", true)]
		public void DrawTexturedQuadsFromArrayList(PhantomColor c, PhantomArrayList<PhantomArrayList<PhantomPoint>> positionsList, PhantomArrayList<PhantomArrayList<PhantomPoint>> uvRectList) {
		}

		/// <summary>
		/// Reads one frame from PhantomJSONData. The trailing digits of extractName become the
		/// frame index and the rest becomes the map key: "walk12" gives "walk" and 12, and "idle"
		/// gives index -1. An empty name or one made only of digits logs a warning and loads
		/// nothing.
		/// </summary>
		private void LoadFromJSONData(PhantomJSONData jsonData, string extractName, int screenWidth, int screenHeight, float xScale, float yScale) {
			ScreenSize							= new Vector2(screenWidth, screenHeight);
			_extractName						= extractName;
			_jsonData							= jsonData;
			
			// split extractName on index number
			string key_name_prefix = _extractName;
			int i;
			for(i = key_name_prefix.Length - 1; i >= 0; i--) {
				if( key_name_prefix[i] != '0' &&
					key_name_prefix[i] != '1' &&
					key_name_prefix[i] != '2' &&
					key_name_prefix[i] != '3' &&
					key_name_prefix[i] != '4' &&
					key_name_prefix[i] != '5' &&
					key_name_prefix[i] != '6' &&
					key_name_prefix[i] != '7' &&
					key_name_prefix[i] != '8' &&
					key_name_prefix[i] != '9') {
					break;
				}
			}
			
			if(i < 0) {
				Debug.LogWarning("Invalid extract name \"" + extractName + "\"");
				return;
			}
			
			string key_name_suffix = key_name_prefix.Substring(i + 1);
			key_name_prefix = key_name_prefix.Substring(0, i + 1);
			int index = -1;
			if(key_name_suffix.Length > 0) {
				index = Convert.ToInt32(key_name_suffix);
			}
			
			// load data info from json
			if(jsonData.dataMap.ContainsKey(key_name_prefix)) {
				Dictionary<int,PhantomJSONData.Data> map = jsonData.dataMap[key_name_prefix];
				if(map.ContainsKey(index)) {
					PhantomJSONData.Data frame = map[index];
					
					// build a new texture using the info
					Texture2D texture = jsonData.textureList[frame.textureIndex];
					texture.wrapMode = TextureWrapMode.Clamp;
					
					// get json data
					Rect region = new Rect(0,0,0,0);
					// frame holds x, y, width and height of the region; for rotated frames width
					// and height are swapped below.
					region.x						= (float)frame.frame[0];
					region.y						= (float)frame.frame[1];
					region.width					= (float)frame.frame[2];
					region.height					= (float)frame.frame[3];
					
					Vector2 originalSize			= Vector2.zero;
					originalSize.x					= frame.sourceSize[0];
					originalSize.y					= frame.sourceSize[1];
					
					bool rotated					= frame.rotated;

					Rect spriteSourceSize			= new Rect(frame.spriteSourceSize[0], frame.spriteSourceSize[1], frame.spriteSourceSize[2], frame.spriteSourceSize[3]);
					
					if(rotated) {
						float temp					= region.width;
						region.width				= region.height;
						region.height				= temp;
					}
					
					// adjust uvs if texture width/height doesn't match the json info
					Vector2 textureSize				= new Vector2(texture.width, texture.height);
					Vector2 texSize					= new Vector2(frame.textureSize[0], frame.textureSize[1]);
					// Rescales the region when the loaded texture's size differs from the size
					// recorded in the JSON: frame x 100, a JSON width of 2048 and a 1024-wide
					// texture give 50.
					if(texSize != textureSize) {
						region.x					*= textureSize.x / texSize.x;
						region.width				*= textureSize.x / texSize.x;
						region.y					*= textureSize.y / texSize.y;
						region.height				*= textureSize.y / texSize.y;
					}
					
					PhantomAtlasAsset atlas = PhantomAtlasAsset.CreateInstance(texture);
					PhantomSpriteAsset sprite = PhantomSpriteAsset.CreateInstance(atlas, extractName, region, originalSize, spriteSourceSize, rotated, false);
					Stamp						= CreatePhantomSpriteMeshStamp(sprite);
					Stamp.Sprite.Size.Scale(new Vector2(xScale, yScale));
					SpriteStamps				= new Dictionary<Rect, PhantomSpriteMeshStamp>();
					SpriteStamps.Add(Stamp.Stamp.Sprite.UV, Stamp);
				} else {
					Debug.LogWarning("Unable to find \"" + extractName + "\"");
				}
			} else {
				Debug.LogWarning("Unable to find \"" + extractName + "\"");
			}
		}

		private bool LoadFromJSON(string jsonText, Texture2D texture, string extractName, int screenWidth, int screenHeight) {
			TexturePackerJSONModel model = new TexturePackerJSONModel(jsonText);
			return LoadFromJSON(model, texture, extractName, screenWidth, screenHeight);
		}
		/// <summary>
		/// Imports only extractName from the model and succeeds only when exactly one sprite comes
		/// back. ScreenSize and the stamp are set only on success.
		/// </summary>
		private bool LoadFromJSON(TexturePackerJSONModel model, Texture2D texture, string extractName, int screenWidth, int screenHeight) {
			PhantomAtlasAsset atlas			= PhantomAtlasAsset.CreateInstance(texture);
			List<PhantomSpriteAsset> sprites = new List<PhantomSpriteAsset>(atlas.ImportFromTexturePackerJson(model, new string[] {extractName}));
			atlas							= null;
			
			if(sprites == null || sprites.Count != 1) {
				return false;
			}
			
			texture.wrapMode				= TextureWrapMode.Clamp;
			
			ScreenSize						= new Vector2(screenWidth, screenHeight);
			Stamp							= CreatePhantomSpriteMeshStamp(sprites[0]);
			// Resets the renderable's size to a new vector copied from the sprite asset's size.
			Stamp.Sprite.Size				= new Vector2(sprites[0].Size.x, sprites[0].Size.y);
			SpriteStamps					= new Dictionary<Rect, PhantomSpriteMeshStamp>();
			SpriteStamps.Add(Stamp.Stamp.Sprite.UV, Stamp);
			return true;
		}
		
		
		/// <summary>
		/// Builds a stamp object under PhantomSpriteMeshStamp.Root with an identity local
		/// transform. Its renderable is hidden and white, sits on a (0.5, 0.5) pivot, is sized from
		/// the asset, and gets the current ScreenSize, which every caller sets first. It also
		/// updates uvRect from the sprite's texture UV, so uvRect follows the most recently created
		/// main stamp.
		/// </summary>
		private PhantomSpriteMeshStamp		CreatePhantomSpriteMeshStamp(PhantomSpriteAsset	asset) {
			// An asset without a name gets "Sprite Mesh" in both object names.
			string					name = (string.IsNullOrEmpty(asset.Name))? "Sprite Mesh" : asset.Name;

			GameObject				stamp_go		= new GameObject(name + "_stamp", typeof(PhantomSpriteMeshStamp));
			stamp_go.transform.SetParent(PhantomSpriteMeshStamp.Root);
			PhantomSpriteMeshStamp	stamp			= stamp_go.GetComponent<PhantomSpriteMeshStamp>();
			stamp_go.transform.localScale			= Vector3.one;
			stamp_go.transform.localPosition		= Vector3.zero;
			stamp_go.transform.localRotation		= Quaternion.identity;

			GameObject				renderable_go	= new GameObject(name, typeof(PhantomSpriteMeshRenderable));
			PhantomSpriteMeshRenderable renderable	= renderable_go.GetComponent<PhantomSpriteMeshRenderable>();
			renderable.ScreenSize					= ScreenSize;
			renderable.Sprite						= asset;
			renderable.Size							= asset.Size;
			renderable.Pivot						= new Vector2(0.5f, 0.5f);
			renderable.Transform.localScale			= Vector3.one;
			renderable.Color						= new Color(1.0f, 1.0f, 1.0f, 1.0f);
			renderable.Visible						= false;

			stamp.Initialize(renderable);
			Rect					uv				= renderable.Sprite.TextureUV;
			uvRect = new PhantomRect(uv.x, uv.y, uv.width, uv.height);
			return stamp;
		}
		
		/// <summary>
		/// Same construction as CreatePhantomSpriteMeshStamp but leaves uvRect unchanged; used only
		/// for the extract cache.
		/// </summary>
		private PhantomSpriteMeshStamp		CreatePhantomSpriteMeshStampCopy(PhantomSpriteAsset	asset) {
			string name = (string.IsNullOrEmpty(asset.Name)) ? "Sprite Mesh" : asset.Name;

			GameObject						stamp_go		= new GameObject(name + "_stamp", typeof(PhantomSpriteMeshStamp));
			stamp_go.transform.SetParent(PhantomSpriteMeshStamp.Root);
			PhantomSpriteMeshStamp			stamp			= stamp_go.GetComponent<PhantomSpriteMeshStamp>();
			stamp_go.transform.localScale					= Vector3.one;
			stamp_go.transform.localPosition				= Vector3.zero;
			stamp_go.transform.localRotation				= Quaternion.identity;

			GameObject						renderable_go	= new GameObject(name, typeof(PhantomSpriteMeshRenderable));
			PhantomSpriteMeshRenderable		renderable		= renderable_go.GetComponent<PhantomSpriteMeshRenderable>();
			renderable.ScreenSize							= ScreenSize;
			renderable.Sprite								= asset;
			renderable.Size									= asset.Size;
			renderable.Pivot								= new Vector2(0.5f, 0.5f);
			renderable.Transform.localScale					= Vector3.one;
			renderable.Color								= new Color(1.0f, 1.0f, 1.0f, 1.0f);
			renderable.Visible								= false;

			stamp.Initialize(renderable);
			return stamp;
		}

		// This isn't great, but simplest for now.
		public static void		SetGameRenderer(GameRenderer gr)	{ }

		public static void		DrawColoredQuad(PhantomRect drawRect, RenderTransform rt) { 
		}
		
		//############################################################//
		// IAsset interface implementation
		//############################################################//
		
		public IAsset CloneAsset(AssetPool pPool)
		{
			// A texture loaded from PhantomJSONData is rebuilt at the current ScreenSize, so the
			// clone gets its own stamp and cache. Any other texture is copied with
			// MemberwiseClone, a shallow copy that shares Stamp and SpriteStamps with this
			// instance.
			PhantomTexture clone;
			if(_jsonData == null) {
				clone = (PhantomTexture)MemberwiseClone();
			} else {
				clone = new PhantomTexture(_jsonData, _extractName, (int)ScreenSize.x, (int)ScreenSize.y);
			}
			// The pool is recorded on the returned clone, so ReleaseAsset on it returns it there.
			clone.assetPool_OwningPool = pPool;
			return clone;
		}
		
		
		/// <summary>
		/// Equal only when both refer to the same object.
		/// </summary>
		public bool EqualsAsset(IAsset Other)
		{
			return ((object)this == (object)Other);
		}
		
		public void ReleaseAsset()
		{
			// Does nothing unless this instance came from CloneAsset with a pool.
			if (assetPool_OwningPool != null)
			{
				assetPool_OwningPool.ReleaseAsset(this);
			}
		}
		
		/// <summary>
		/// The texture is static, so the animation hooks do nothing and GetAssetDuration returns 0.
		/// </summary>
		public void StartAnimating()
		{
		}
		
		public void StopAnimating()
		{
		}
		
		public void UpdateAsset(float x, float y)
		{
		}

		/// <summary>
		/// Draws centered, through DrawMid.
		/// </summary>
		public void DrawAsset(float x, float y, RenderTransform pTransform = null)
		{
			DrawMid(x, y, pTransform);
		}

		public float GetAssetDuration()
		{
			return 0.0f;
		}
		
		public void SetLoops(bool bLoops)
		{
		}
	}
}
