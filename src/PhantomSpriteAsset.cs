/*
 * Describes one image region of an atlas texture as a Unity ScriptableObject. CreateInstance is
 * how its privately set fields get filled. Populate then writes a centred quad's four corner
 * positions and UVs into an existing mesh, reading the pixel UV through TextureUV, which
 * normalizes it by the atlas texture size. Equality and hashing use Name alone, and destroying a
 * sprite also destroys the atlas it references.
 */
namespace RENNOTIA.Foundation
{
	using System;
	using UnityEngine;
	
	//========================================
	[ExecuteInEditMode]
	/// <summary>
	/// Phantom sprite asset.
	/// </summary>
	/// <remarks>
	/// This is the Phantom equivalent of Sprites.
	/// </remarks>
	public class PhantomSpriteAsset : ScriptableObject, IEquatable<PhantomSpriteAsset> 
	{
		//========================================
		// CONSTRUCTOR METHODS
		//========================================
		public PhantomSpriteAsset() 
		{
		}
		
		//========================================
		public static PhantomSpriteAsset CreateInstance(PhantomAtlasAsset atlas, string name, Rect uv, Vector2 size, Rect extractRect, bool rotated, bool adjustForRotation = true) {
			Rect _UV = uv;
			// With rotated and adjustForRotation both true, the UV's width and height are swapped,
			// so a 40 by 20 input is stored as 20 by 40.
			if(rotated && adjustForRotation) {
				float _OldWidth = _UV.width;
				_UV.width = _UV.height;
				_UV.height = _OldWidth;
			}
			
			// ScriptableObject instances are made through Unity's CreateInstance rather than new;
			// setting Name also renames the Unity object.
			PhantomSpriteAsset _Sprite = PhantomSpriteAsset.CreateInstance<PhantomSpriteAsset>();
			_Sprite.Name = name;
			_Sprite.Atlas = atlas;
			_Sprite.UV = _UV;
			_Sprite.Size = size;
			_Sprite.ExtractRect = extractRect;
			_Sprite.Rotated = rotated;
			
			return _Sprite;
		}
		
		//========================================
		// PUBLIC METHODS
		//========================================
		public void Reset1to1UV()
		{
			// Sets the UV to cover the whole atlas texture in pixels; Atlas and its Texture must
			// be non-null.
			this.UV = new Rect(0f, 0f, this.Atlas.Texture.width, this.Atlas.Texture.height);
		}
		
		//========================================
		public void Populate(Mesh mesh) 
		{
			// The mesh must already have at least four vertices and four UVs; the arrays are read,
			// edited and assigned back because Unity returns mesh arrays as copies. Corners 0 to 3
			// are bottom-left, top-left, top-right and bottom-right around the origin, so an
			// ExtractRect of 100 by 50 gives x ±50 and y ±25.
			Vector3[] _QuadVertices = mesh.vertices;
			_QuadVertices[0] = new Vector3(-ExtractRect.width / 2f, -ExtractRect.height / 2f, 0);
			_QuadVertices[1] = new Vector3(-ExtractRect.width / 2f, ExtractRect.height / 2f, 0);
			_QuadVertices[2] = new Vector3(ExtractRect.width / 2f, ExtractRect.height / 2f, 0);
			_QuadVertices[3] = new Vector3(ExtractRect.width / 2f, -ExtractRect.height / 2f, 0);
			
			mesh.vertices = _QuadVertices;
			
			// Populate treats UV y as measured from the top, so 1 - y flips it to Unity's
			// bottom-up UV: y 0.25 with height 0.5 gives v from 0.25 to 0.75.
			Rect _Rect = this.TextureUV;
			Vector2[] _QuadUVs = mesh.uv;
			
			// For a rotated sprite each corner's texture coordinate moves to the previous vertex,
			// turning the image a quarter turn on the quad.
			if(Rotated) {
				_QuadUVs[3] = new Vector2(_Rect.x, 1 - _Rect.y - _Rect.height);
				_QuadUVs[0] = new Vector2(_Rect.x, 1 - _Rect.y);
				_QuadUVs[1] = new Vector2(_Rect.x + _Rect.width, 1 - _Rect.y);
				_QuadUVs[2] = new Vector2(_Rect.x + _Rect.width, 1 - _Rect.y - _Rect.height);
			} else {
				_QuadUVs[0] = new Vector2(_Rect.x, 1 - _Rect.y - _Rect.height);
				_QuadUVs[1] = new Vector2(_Rect.x, 1 - _Rect.y);
				_QuadUVs[2] = new Vector2(_Rect.x + _Rect.width, 1 - _Rect.y);
				_QuadUVs[3] = new Vector2(_Rect.x + _Rect.width, 1 - _Rect.y - _Rect.height);
			}
			
			mesh.uv = _QuadUVs;
		}
		
		//========================================
		// PROTECTED METHODS
		//========================================
		protected virtual void OnDestroy() 
		{
			// The sprite treats its atlas as owned: destroying the sprite destroys the atlas
			// object too, with asset destruction allowed.
			if(this.Atlas != null) {
				UnityEngine.Object.DestroyImmediate(this.Atlas, true);
				this.Atlas = null;
			}
		}
		
		//========================================
		public override bool Equals(object o) 
		{
			if(o is PhantomSpriteAsset) return this.Equals(o as PhantomSpriteAsset);
			return false;
		}
		
		//========================================
		public override int GetHashCode()
		{
			// Hashes the name to agree with Equals, which compares names only, so sprites with the
			// same name from different atlases are equal.
			return Name.GetHashCode();
		}
		
		//========================================
		public override string ToString()
		{
			return string.Format("[PhantomSpriteAsset: Name={0}, UV={1}, Size={2}]", this.Name, this.UV, this.Size);
		}
		
		//========================================
		public bool Equals(PhantomSpriteAsset other) 
		{
			return this.Name == other.Name;
		}
		
		//========================================
		// VARIABLES
		//========================================
		[SerializeField]
		private string m_name;
		
		[SerializeField][HideInInspector]
		private PhantomAtlasAsset m_atlas;

		[SerializeField]
		private Rect m_uV;
		
		[SerializeField]
		private Vector2 m_size;
		
		[SerializeField]
		private Rect m_extractRect;

		[SerializeField]
		private bool m_rotated;
		//----------------------------------------
		
		//========================================
		// PROPERTIES
		//========================================
		/// <summary>
		/// Gets the name (use to reference the asset)
		/// </summary>
		public string Name {
			get { return this.m_name; }
			private set {
				this.m_name = value;
				this.name = value;
			}
		}
		
		//========================================
		/// <summary>
		/// Gets the atlas this sprite uses for image data.
		/// </summary>
		public PhantomAtlasAsset Atlas {
			get { return this.m_atlas; }
			private set { this.m_atlas = value; }
		}

		//========================================
		/// <summary>
		/// Gets the UV coordinates.
		/// </summary>
		public Rect UV {
			get { return this.m_uV; }
			private set { this.m_uV = value; }
		}
		
		//========================================
		/// <summary>
		/// Gets the normalized UV, used internally.
		/// </summary>
		public Rect TextureUV {
			get { 
				// A missing texture gives an empty rectangle; Atlas itself must be non-null. UV
				// (128, 64, 32, 32) on a 256 by 256 texture becomes (0.5, 0.25, 0.125, 0.125).
				if(this.Atlas.Texture == null) return new Rect();
				
				Rect _Normal = this.UV;
				_Normal.x /= this.Atlas.Texture.width;
				_Normal.y /= this.Atlas.Texture.height;
				_Normal.width /= this.Atlas.Texture.width;
				_Normal.height /= this.Atlas.Texture.height;
				
				return _Normal;
			}
		}
		
		//========================================
		/// <summary>
		/// Gets the size.
		/// </summary>
		public Vector2 Size {
			get { return this.m_size; }
			private set { this.m_size = value; }
		}
		
		//========================================
		/// <summary>
		/// Gets the extract rect.
		/// </summary>
		public Rect ExtractRect {
			get { return this.m_extractRect; }
			private set { this.m_extractRect = value; }
		}
		
		//========================================
		/// <summary>
		/// Gets whether or not the sprite is rotated in the texture.
		/// </summary>
		public bool Rotated {
			get { return this.m_rotated; }
			// The setter only changes the flag; the UV swap done by CreateInstance is not
			// repeated.
			set { this.m_rotated = value; }
		}
	} // end of class
} // end of namespace
