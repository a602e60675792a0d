/*
 * Holds loaded assets by name in separate dictionaries for textures, audio clips, text assets and
 * wrapped objects, plus one JSON data object. Each store is created on first access, so the
 * getters never return null.
 */
using UnityEngine;
using System.Collections.Generic;

namespace RENNOTIA.Foundation
{
    public class ResourceHolder
    {
        private Dictionary<string, Texture2D> _textureHolder;
        public Dictionary<string, Texture2D> textureHolder
        {
            get
            {
                if (_textureHolder == null)
                {
                    _textureHolder = new Dictionary<string, Texture2D>();
                }
                return _textureHolder;
            }
        }

        private Dictionary<string, AudioClip> _audioClipHolder;
        public Dictionary<string, AudioClip> audioClipHolder
        {
            get
            {
                if (_audioClipHolder == null)
                {
                    _audioClipHolder = new Dictionary<string, AudioClip>();
                }
                return _audioClipHolder;
            }
        }

        private Dictionary<string, TextAsset> _textAssetHolder;
        public Dictionary<string, TextAsset> textAssetHolder
        {
            get
            {
                if (_textAssetHolder == null)
                {
                    _textAssetHolder = new Dictionary<string, TextAsset>();
                }
                return _textAssetHolder;
            }
        }

        private PhantomJSONData _jsonData;
        public PhantomJSONData jsonData
        {
            get
            {
                if (_jsonData == null)
                {
                    _jsonData = new PhantomJSONData();
                }
                return _jsonData;
            }
            // Only subclasses can replace the JSON object. Setting it to null just means the next
            // get creates a new instance.
            protected set { _jsonData = value; }
        }

        private Dictionary<string, object> _wrappedAssetHolder;
        public Dictionary<string, object> wrappedAssetHolder
        {
            get
            {
                if (_wrappedAssetHolder == null)
                {
                    _wrappedAssetHolder = new Dictionary<string, object>();
                }
                return _wrappedAssetHolder;
            }
        }

        public void Clear()
        {
            // Going through the properties creates any dictionary not yet made before it is
            // cleared.
            textureHolder.Clear();
            audioClipHolder.Clear();
            textAssetHolder.Clear();
            wrappedAssetHolder.Clear();
            // Clear only drops these references. It does not unload or destroy the assets
            // themselves.
            jsonData = null;
        }
    }
}
