/*
 * Caches Unity materials under a key built from a texture and a shader, behind a scene singleton.
 * A material is created on first request and reused afterwards. The indexer picks a default shader
 * from the texture format and vertex alpha when none is given, looks the key up by instance IDs,
 * and returns the shared material. Awake and Reset rebuild the cache and find the default shaders
 * by name, and OnDestroy destroys every cached material. Instance finds or creates the hosting
 * GameObject on first use, and Release or application quit tears it down.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation
{	
	
	[ExecuteInEditMode]
	public class PhantomMaterialManager : MonoBehaviour, IEnumerable<Material> 
	{
		/// <summary>
		/// Guards the creation and release of _instance.
		/// </summary>
		private static object _lock = new object();
		
        #region Fields

        /// <summary>
        /// The manager owns these materials: they are destroyed on OnDestroy and Reset, so callers
        /// should not destroy the ones they receive. The field is null after OnDestroy until Reset
        /// runs again.
        /// </summary>
        private Dictionary<MaterialModel, Material> m_materials;

        #endregion

        #region Private Types

        private class MaterialModel : IEquatable<MaterialModel>
        {
            private int m_texture;
            private int m_shader;

            public MaterialModel(Texture texture, Shader shader)
            {
                // A null texture is recorded as int.MinValue so that untextured materials still
                // get a key. The shader must not be null, because its instance ID is read.
                Texture = texture == null ? int.MinValue : texture.GetInstanceID();
                Shader = shader.GetInstanceID();
            }

            private int Texture
            {
                get { return m_texture; }
                set { m_texture = value; }
            }

            private int Shader
            {
                get { return m_shader; }
                set { m_shader = value; }
            }

            #region IEquatable<MaterialModel> Members

            public bool Equals(MaterialModel other)
            {
                return Shader == other.Shader && Texture == Texture;
            }

            #endregion

            #region Overrides

            public override int GetHashCode()
            {
                return Texture.GetHashCode() ^ Shader.GetHashCode();
            }

            public override bool Equals(object obj)
            {
                if (obj.GetType() != typeof(MaterialModel)) return false;

                return Equals((MaterialModel) obj);
            }

            #endregion
        }

        #endregion

        #region Default Shaders

        private Shader m_textureAdditiveVertexColorTransparent;
        private Shader m_textureVertexColorOpaque;
        private Shader m_textureVertexColorTransparent;
        private Shader m_onlyVertexColorOpaque;
        private Shader m_onlyVertexColorTransparent;

        #endregion

        #region Properties

        private Dictionary<MaterialModel, Material> Materials
        {
            get { return m_materials; }
            set { m_materials = value; }
        }
	
        public Shader TextureAdditiveVertexColorTransparent
        {
            get { return m_textureAdditiveVertexColorTransparent; }
            private set { m_textureAdditiveVertexColorTransparent = value; }
        }

        public Shader TextureVertexColorOpaque
        {
            get { return m_textureVertexColorOpaque; }
            private set { m_textureVertexColorOpaque = value; }
        }

        public Shader TextureVertexColorTransparent
        {
            get { return m_textureVertexColorTransparent; }
            private set { m_textureVertexColorTransparent = value; }
        }
		
        public Shader OnlyVertexColorOpaque
        {
            get { return m_onlyVertexColorOpaque; }
            private set { m_onlyVertexColorOpaque = value; }
        }

        public Shader OnlyVertexColorTransparent
        {
            get { return m_onlyVertexColorTransparent; }
            private set { m_onlyVertexColorTransparent = value; }
        }

        #endregion

        #region Methods

        public Material this[Texture2D texture, Color32 vertexColor, Shader shader]
        {
            get
            {
                // A null shader means a default is chosen from the texture and the vertex alpha;
                // vertexColor is used for nothing else.
                if (shader == null)
                {
                    shader = GetDefaultShader(texture, vertexColor);
                }

                MaterialModel model = new MaterialModel(texture, shader);

                Material material;
                // A miss creates and stores a new material. A hit returns the stored one after
                // setting its texture and shader to the requested ones, so the returned object is
                // shared by every caller whose key compares equal.
                if (!Materials.TryGetValue(model, out material))
                {
                    material = new Material(shader);
                    material.mainTexture = texture;


                    Materials.Add(model, material);
                }
                else 
                {
                    material.mainTexture = texture;
					material.shader = shader;
                }

                return material;
            }
        }

        #endregion


        /// <summary>
        /// Shader.Find returns null for a name that isn't found or isn't included in a build. A
        /// null default shader would then reach MaterialModel in the indexer.
        /// </summary>
        private void InitializeDefaultShaders()
        {
            TextureAdditiveVertexColorTransparent = Shader.Find("TextureAdditiveVertexColorTransparent");

            TextureVertexColorTransparent = Shader.Find("TextureVertexColorTransparent");
            TextureVertexColorOpaque = Shader.Find("TextureVertexColorOpaque");

            OnlyVertexColorTransparent = Shader.Find("OnlyVertexColorTransparent");
            OnlyVertexColorOpaque = Shader.Find("OnlyVertexColorOpaque");
        }

        private Shader GetDefaultShader(Texture2D texture, Color32 vertexColor)
        {
            if (texture == null)
            {
                // Without a texture only vertex alpha decides: 255 gives the opaque vertex-color
                // shader, and anything lower gives the transparent one.
                return vertexColor.a == 0xFF ? OnlyVertexColorOpaque : OnlyVertexColorTransparent;
            }

            TextureFormat format = texture.format;

            if (vertexColor.a == 0xFF)
            {
                
                // The opaque shader needs both full vertex alpha and one of these formats, none of
                // which has an alpha channel. An RGBA32 texture with vertex alpha 255 still gets
                // the transparent shader.
                if (format == TextureFormat.RGB24 
                    || format == TextureFormat.RGB565 
					|| format == TextureFormat.ETC2_RGB
					|| format == TextureFormat.ETC_RGB4
					|| format == TextureFormat.PVRTC_RGB2
					|| format == TextureFormat.PVRTC_RGB4)
                {
                    return TextureVertexColorOpaque;
                }
            }
           
            return TextureVertexColorTransparent;
        }

        #region MonoBehaviour

        protected virtual void OnDestroy()
        {
            if (Materials != null)
            {
                foreach(Material material in Materials.Values)
                {
                    Destroy(material);
                }
            }
            Materials = null;
        }

        /// <summary>
        /// Called from Awake, from CreateSingleton on an existing component, and by the editor on a
        /// component reset. It destroys the old materials before replacing the dictionary.
        /// </summary>
        protected virtual void Reset()
        {
            if (Materials != null)
            {
                foreach(Material material in Materials.Values)
                {
                    Destroy(material);
                }
            }
            Materials = new Dictionary<MaterialModel, Material>();

            InitializeDefaultShaders();
        }

        #endregion

        #region IEnumerator<Material> Members

        /// <summary>
        /// Enumerates the live cache values; this throws once OnDestroy has set Materials to null.
        /// </summary>
        public IEnumerator<Material> GetEnumerator()
        {
            return Materials.Values.GetEnumerator();
        }

        #endregion

        #region IEnumerator Members
		
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return Materials.Values.GetEnumerator();
        }

		#endregion

		
		//-- singleton pattern...
        private static PhantomMaterialManager _instance = null;

        public static PhantomMaterialManager Instance
        {
            get
            {
                // Unity's overloaded == also treats a destroyed instance as null, so a destroyed
                // manager is recreated on the next access.
                if (_instance == null)
                {
                    CreateSingleton();
                }
                return _instance;
            }
        }
		
        private static void CreateSingleton()
        {
            lock (_lock)
            {
                // Checked again inside the lock so that two callers cannot both create an
                // instance.
                if (_instance == null)
                {
                    // try to find in scene
                    GameObject go = GameObject.Find(typeof(PhantomMaterialManager).Name);

                    if (go == null)
                    {
                        // not in scene
                        // create an instance on the fly
                        go = new GameObject(typeof(PhantomMaterialManager).Name);
                        go.isStatic = true;
                    }
					
                    // A newly added component runs Awake, which calls Reset. An existing component
                    // is Reset here instead, which destroys its cached materials.
                    _instance = go.GetComponent<PhantomMaterialManager>();
                    if (_instance == null)
                    {
                        _instance = go.AddComponent<PhantomMaterialManager>();
                    }
                    else
                    {
                        _instance.Reset();
                    }
                }
            }
        }

        public static void Release()
        {
            lock (_lock)
            {
                if (_instance != null)
                {
                    // The GameObject itself is destroyed only when GetComponents finds no
                    // MonoBehaviour left on it.
                    GameObject go = _instance.gameObject;
                    UnityEngine.Object.Destroy(_instance);
                    _instance = null;
                    // Need to destroy the gameObject, too
                    if (go.GetComponents<MonoBehaviour>().Length == 0)
                    {
                        UnityEngine.Object.Destroy(go);
                    }
                }
            }
        }
		
        protected virtual void Awake()
        {
            Reset();
        }

        /// <summary>
        /// Quitting clears the singleton through Release.
        /// </summary>
        protected virtual void OnApplicationQuit()
        {
            Release();
        }
    }

}
