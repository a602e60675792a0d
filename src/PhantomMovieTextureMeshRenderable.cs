/*
 * Shows a video on a single quad that is sized to the movie frame and uses the movie texture's own
 * material. Initialize creates the MobileMovieTexture with a material on the "Color
 * Space/YCbCrtoRGB" shader and a default RenderTransform, marks a rebuild, then runs the base
 * setup. Open records the file and marks a rebuild. Update advances the movie each frame, and Draw
 * only draws once the movie reports it is loaded; until then it hides the component.
 */
using MMT;
using UnityEngine;

namespace RENNOTIA.Foundation
{
	public class PhantomMovieTextureMeshRenderable : PhantomMeshRenderable
	{
		public PhantomMovieTextureMeshRenderable()
		{
		}

		protected override Texture2D Texture
		{
			get
			{
				// No atlas texture is used, because DoRebatch is overridden to take the movie
				// material instead of asking the material manager.
				return null;
			}
		}

		public MobileMovieTexture MobileMovieTexture
		{
			get
			{
				return this.m_texture;
			}
		}

		public PhantomMovieTexture Parent
		{
			get
			{
				return this.m_parent;
			}
			set
			{
				this.m_parent = value;
			}
		}

		public RenderTransform rt
		{
			get
			{
				return this.m_rt;
			}
			set
			{
				this.m_rt = value;
			}
		}

		protected override void Initialize()
		{
			this.m_texture = new MobileMovieTexture();
			Shader shader = Shader.Find("Color Space/YCbCrtoRGB");
			Material material = new Material(shader);
			this.m_texture.MovieMaterial = material;
			this.rt = new RenderTransform();
			// Rebuild must be raised before base.Initialize, since this class's DoRebuild only
			// builds while the flag is set; this class never clears it, so LateUpdate rebuilds the
			// quad every frame.
			this.Rebuild = true;
			base.Initialize();
		}

		protected override void DoRebuild()
		{
			if (this.Rebuild)
			{
				this.Mesh.Clear();
				Vector3[] vertices = new Vector3[4];
				Vector2[] uvs = new Vector2[4];
				Color32[] colors = new Color32[4];
				int[] triangles = new int[6];
				float width = this.MobileMovieTexture.Width;
				float height = this.MobileMovieTexture.Height;
				// The quad is centered on the origin at one unit per movie pixel, so a 640x360
				// movie spans -320..320 by -180..180. Vertices run bottom-left, top-left,
				// top-right, bottom-right, and triangles (0,1,2) and (0,2,3) cover them.
				vertices[0] = new Vector2(-width / 2f, -height / 2f);
				vertices[1] = new Vector2(-width / 2f, height / 2f);
				vertices[2] = new Vector2(width / 2f, height / 2f);
				vertices[3] = new Vector2(width / 2f, -height / 2f);
				uvs[0] = new Vector2(0f, 0f);
				uvs[1] = new Vector2(0f, 1f);
				uvs[2] = new Vector2(1f, 1f);
				uvs[3] = new Vector2(1f, 0f);
				colors[0] = this.Color;
				colors[1] = this.Color;
				colors[2] = this.Color;
				colors[3] = this.Color;
				triangles[0] = 0;
				triangles[1] = 1;
				triangles[2] = 2;
				triangles[3] = 0;
				triangles[4] = 2;
				triangles[5] = 3;
				this.Mesh.vertices = vertices;
				this.Mesh.uv = uvs;
				this.Mesh.colors32 = colors;
				this.Mesh.triangles = triangles;
			}
		}

		protected override void DoRebatch()
		{
			this.Renderer.sharedMaterial = this.MobileMovieTexture.MovieMaterial;
			this.Rebatch = false;
		}

		/// <summary>
		/// Marking Rebuild lets the quad take the dimensions of the newly set movie.
		/// </summary>
		public void Open(string filename, bool absolutePath = true)
		{
			this.Rebuild = true;
			this.MobileMovieTexture.Path = filename;
			this.MobileMovieTexture.AbsolutePath = absolutePath;
		}

		/// <summary>
		/// Stops and tears down the movie, destroys the material made in Initialize, then destroys
		/// the whole GameObject.
		/// </summary>
		public void Unload()
		{
			this.MobileMovieTexture.Stop();
			this.MobileMovieTexture.OnDestroy();
			UnityEngine.Object.Destroy(this.MobileMovieTexture.MovieMaterial);
			UnityEngine.Object.Destroy(base.gameObject);
		}

		public void Draw(Vector2? pos)
		{
			if (this.MobileMovieTexture.IsLoaded)
			{
				base.Draw(pos, this.rt);
			}
			else
			{
				base.Visible = false;
			}
			// Render-transform values are applied even while the movie is not loaded.
			this.DoUpdateRenderTransform(this.rt);
		}

		/// <summary>
		/// Replaces the base Update, so the draw-loop rule that hides the component each frame does
		/// not apply here.
		/// </summary>
		protected override void Update()
		{
			this.MobileMovieTexture.Update();
		}

		public static PhantomMovieTextureMeshRenderable Create(string name)
		{
			GameObject gameObject = new GameObject(name);
			return gameObject.AddComponent<PhantomMovieTextureMeshRenderable>();
		}

		[SerializeField]
		private MobileMovieTexture m_texture;

		[SerializeField]
		protected PhantomMovieTexture m_parent;

		[SerializeField]
		private RenderTransform m_rt;
	}
}
