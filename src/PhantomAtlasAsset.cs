/*
 * A Unity ScriptableObject holding one texture and its sprites, looked up by name or by UV rect
 * through two indexers that keep the name and UV dictionaries in step. Sprites come from
 * TexturePacker data through the import iterators. Unity does not serialize the dictionaries, so
 * OnBeforeSerialize flattens them into m_allSprites and OnAfterDeserialize rebuilds both from that
 * array. OnEnable makes the fallback sprite and any missing dictionaries, and OnDestroy drops the
 * dictionaries.
 */
namespace RENNOTIA.Foundation
{
    using System.Collections.Generic;
    using UnityEngine;

    /// <summary>
    /// Encapsulates the information contained within a TexturePacker JSON file and stores it
    /// in a <code>PhantomAtlasAsset</code> Unity asset, which can be used with a <code>PhantomSprite</code>.
    /// </summary>
    public class PhantomAtlasAsset
        : ScriptableObject, ISerializationCallbackReceiver
    {
        #region .Fields

        [SerializeField]
        private Texture2D m_texture;
        /// <summary>
        /// Fallback returned for unknown names: a sprite with a zero rect, made in OnEnable and not
        /// serialized.
        /// </summary>
        private PhantomSpriteAsset m_default;

        [SerializeField, HideInInspector]
        private PhantomSpriteAsset[] m_allSprites;
        private Dictionary<string, PhantomSpriteAsset> m_sprites;
        private Dictionary<Rect, PhantomSpriteAsset> m_spritesByUV;

        #endregion // .Fields

        #region Properties

        public Texture2D Texture
        {
            get { return this.m_texture; }
            private set { this.m_texture = value; }
        }

        private PhantomSpriteAsset Default
        {
            get { return this.m_default; }
            set { this.m_default = value; }
        }

        private PhantomSpriteAsset[] AllSprites
        {
            get { return this.m_allSprites; }
            set { this.m_allSprites = value; }
        }

        private Dictionary<string, PhantomSpriteAsset> Sprites
        {
            get { return this.m_sprites; }
            set { this.m_sprites = value; }
        }

        private Dictionary<Rect, PhantomSpriteAsset> SpritesByUV
        {
            get { return this.m_spritesByUV; }
            set { this.m_spritesByUV = value; }
        }

        #endregion // Properties

        #region Methods

        #region Sprite Getters/Setters

        /// <summary>
        /// Reading an unknown name gives Default rather than null. Writing null removes the name
        /// and its UV entry. Writing a sprite replaces any sprite under that name, logging the
        /// overwrite, then registers the new one by name and by UV.
        /// </summary>
        public PhantomSpriteAsset this[string name]
        {
            get
            {
                PhantomSpriteAsset ret = null;
                if (!this.Sprites.TryGetValue(name, out ret)) ret = this.Default;
                return ret;
            }
            set
            {
                //  Remove a sprite specified by name
                if (value == null)
                {
                    if (!string.IsNullOrEmpty(name) && this.Sprites != null && this.Sprites.ContainsKey(name))
                    {
                        PhantomSpriteAsset temp = this.Sprites[name];
                        this[temp.UV] = null;
                        this.Sprites.Remove(name);
                    }
                    return;
                }

                if (this.Sprites.ContainsKey(name))
                {
                    PhantomDebug.Log(PhantomDebug.DebugLevelEnum.MINOR, "Phantom Atlas '" + this.name + "' already contains sprite '" + name + "'!\n" + "Overwriting Sprite '" + this[name] + "' with '" + value + "'!");
                    // When a sprite is replaced under the same name, its old UV entry is removed
                    // too.
                    this[this.Sprites[name].UV] = null;
                    this.Sprites.Remove(name);
                }
                this.Sprites.Add(name, value);
                this[value.UV] = value;
            }
        }

        /// <summary>
        /// Reading an unregistered rect creates a sprite named "uv" followed by the rect's text,
        /// sized to the whole rect and not rotated. It is registered through the name indexer, so a
        /// mere lookup can add sprites to the atlas.
        /// </summary>
        public PhantomSpriteAsset this[Rect uv]
        {
            get
            {
                PhantomSpriteAsset ret = null;
                if (!this.SpritesByUV.TryGetValue(uv, out ret))
                {
                    string name = "uv" + uv.ToString();
                    ret = PhantomSpriteAsset.CreateInstance(this, name, uv, uv.size, new Rect(0, 0, uv.width, uv.height), false, true);
                    this[name] = ret;
                }
                return ret;
            }
            private set
            {
                if (value == null)
                {
                    this.SpritesByUV.Remove(uv);
                    return;
                }
                // Dictionary.Add throws if the rect is already registered, so two sprites cannot
                // share one UV rect unless the older one is removed first.
                this.SpritesByUV.Add(uv, value);
            }
        }

        #endregion // Sprite Getters/Setters

        #region Import methods

        /// <summary>
        /// Both import methods are iterators: nothing is created or registered until the result is
        /// enumerated, and stopping early leaves the remaining frames unimported.
        /// </summary>
        public IEnumerable<PhantomSpriteAsset> ImportFromTexturePackerJson(string json, params string[] names)
        {
            foreach (PhantomSpriteAsset sprite in this.ImportFromTexturePackerJson(new TexturePackerJSONModel(json), names))
            {
                yield return sprite;
            }
        }

        public IEnumerable<PhantomSpriteAsset> ImportFromTexturePackerJson(TexturePackerJSONModel model, params string[] names)
        {
            if (names != null && names.Length > 0)
            {
                foreach (string name in names)
                {
                    // Names missing from the model are skipped; a found frame is registered under
                    // the requested name.
                    TexturePackerSpriteFrameJSONModel frame = model[name];
                    if (frame != null)
                    {
                        PhantomSpriteAsset sprite = PhantomSpriteAsset.CreateInstance(this, frame.Name, frame.Frame, frame.SourceSize, frame.SpriteSourceSize, frame.Rotated, true);
                        this[name] = sprite;
                        yield return sprite;
                    }
                }
            }
            else
            {
                // With no names given, every frame is imported under its own name, and a later
                // frame with a repeated name replaces the earlier one.
                foreach (TexturePackerSpriteFrameJSONModel frame in model)
                {
                    PhantomSpriteAsset sprite = PhantomSpriteAsset.CreateInstance(this, frame.Name, frame.Frame, frame.SourceSize, frame.SpriteSourceSize, frame.Rotated, true);
                    this[frame.Name] = sprite;
                    yield return sprite;
                }
            }
        }

        #endregion // Import methods

        #region Unity Methods

        protected virtual void OnEnable()
        {
            // Runs on every enable, so Default is remade each time; the dictionaries are kept if
            // they already exist.
            this.Default = PhantomSpriteAsset.CreateInstance(this, null, new Rect(0, 0, 0, 0), Vector2.zero, new Rect(0, 0, 0, 0), false, true);
            if (this.Sprites == null) this.Sprites = new Dictionary<string,PhantomSpriteAsset>();
            if (this.SpritesByUV == null) this.SpritesByUV = new Dictionary<Rect, PhantomSpriteAsset>();
        }

        protected virtual void OnDestroy()
        {
            this.Sprites = null;
            this.SpritesByUV = null;
        }

        #endregion // Unity Methods

        #region ISerializationCallbackReceiver Members

        public void OnBeforeSerialize()
        {
            if (this.Sprites != null && this.Sprites.Count > 0)
            {
                // Array order follows the dictionary's enumeration order.
                this.AllSprites = new List<PhantomSpriteAsset>(this.Sprites.Values).ToArray();
            }
        }

        public void OnAfterDeserialize()
        {
            this.Sprites = new Dictionary<string, PhantomSpriteAsset>();
            this.SpritesByUV = new Dictionary<Rect, PhantomSpriteAsset>();
            if (this.AllSprites != null)
            {
                foreach (PhantomSpriteAsset sprite in this.AllSprites)
                {
                    // Going through the name indexer refills the UV dictionary as well.
                    this[sprite.name] = sprite;
                }
            }
        }

        #endregion // ISerializationCallbackReceiver Members

        #region Factory

        /// <summary>
        /// Texture has a private setter, so a new atlas gets its texture here.
        /// </summary>
        public static PhantomAtlasAsset CreateInstance(Texture2D tex)
        {
            PhantomAtlasAsset atlas = ScriptableObject.CreateInstance<PhantomAtlasAsset>();
            atlas.Texture = tex;
            return atlas;
        }

        #endregion // Factory

        #endregion // Methods
    }
}
