/*
 * Reads sprite-atlas JSON into three model classes through Newtonsoft.Json. TexturePackerJSONModel
 * populates itself from the string, and because each class opts in to serialization, only members
 * tagged JsonProperty are read. Several private PhantomRect properties act as converters that copy
 * parsed values into Unity Rect and Vector2 properties. The frames array passes through a private
 * setter that builds a dictionary keyed by each frame's cleaned name, which backs the string
 * indexer and enumeration.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using UnityEngine;

namespace RENNOTIA.Foundation
{
    /// <summary>
    /// Single Texture Packer JSON model
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class TexturePackerJSONModel : IEnumerable
    {
        [JsonProperty("meta")]
        TexturePackerMetaDataJSONModel m_meta;

        //model data
        Dictionary<string, TexturePackerSpriteFrameJSONModel> m_frames;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="json">json string</param>
        public TexturePackerJSONModel(string json)
        {
            // PopulateObject fills this existing instance, running the private setters below as
            // the JSON is read.
            JsonConvert.PopulateObject(json, this);
        }

        Dictionary<string, TexturePackerSpriteFrameJSONModel> Frames
        {
            get { return m_frames; }
            set { m_frames = value; }
        }

        /// <summary>
        /// "frames" must be a JSON array. Each element is added under its cleaned Name, so two
        /// frames with the same name make Dictionary.Add throw. The getter returns null when there
        /// are no frames.
        /// </summary>
        [JsonProperty("frames")]
        TexturePackerSpriteFrameJSONModel[] AllFrames
        {
            get 
            {
                if (Frames == null || Frames.Count == 0)
                    return null;

                return new List<TexturePackerSpriteFrameJSONModel>(Frames.Values).ToArray();
            }

            set
            {
                Frames = new Dictionary<string, TexturePackerSpriteFrameJSONModel>();
                foreach (TexturePackerSpriteFrameJSONModel f in value)
                {
                    Frames.Add(f.Name, f);
                }
            }
        }

        /// <summary>
        /// Look up by the cleaned name, without .png or .jpg; unknown names give null. Frames stays
        /// null when the JSON has no "frames", and then this throws.
        /// </summary>
        public TexturePackerSpriteFrameJSONModel this[string name]
        {
            get 
            {
                if (Frames.ContainsKey(name))
                {
                    return Frames[name];
                }

                return null;
            }
        }

        public TexturePackerMetaDataJSONModel Meta
        {
            get
            {
                return m_meta;
            }

            private set
            {
                m_meta = value;
            }
        }

        /// <summary>
        /// Needs at least one frame: AllFrames returns null otherwise, and reading Length then
        /// throws.
        /// </summary>
        public int Count
        {
            get { return AllFrames.Length; }
        }

        public IEnumerator GetEnumerator()
        {
            return Frames.Values.GetEnumerator();
        }
    }

    /// <summary>
    /// Single sprite frame JSON model
    /// From Texture packer
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class TexturePackerSpriteFrameJSONModel
    {
        string m_name;
        Rect m_frame;

        [JsonProperty("rotated")]
        bool m_rotated;

        [JsonProperty("trimmed")]
        bool m_trimmed;

        Rect m_spriteSourceSize;
        Vector2 m_sourceSize;

        [JsonConstructor]
        public TexturePackerSpriteFrameJSONModel()
        {
        }

        [JsonProperty("filename")]
        public string Name
        {
            get { return m_name; }
            private set 
            { 
                // Trims whitespace and deletes each .png and .jpg occurrence, so " ui/button.png"
                // becomes "ui/button". A null filename throws here.
                m_name = value.Trim()
                              .Replace(".png", string.Empty)
                              .Replace(".jpg", string.Empty);
            }
        }

        public Rect Frame
        {
            get { return m_frame; }
            private set { m_frame = value; }
        }

        /// <summary>
        /// The JSON "frame" object is read as a PhantomRect and stored as a Unity Rect.
        /// </summary>
        [JsonProperty("frame")]
        PhantomRect RectFrame
        {
            get { return new PhantomRect(Frame.x, Frame.y, Frame.width, Frame.height); }
            set { Frame = new Rect(value.x, value.y, value.w, value.h); }
        }

        public bool Rotated
        {
            get { return m_rotated; }
            private set { m_rotated = value; }
        }

        public bool Trimmed 
        {
            get { return m_trimmed; }
            private set { m_trimmed = value; }
        }

        public Rect SpriteSourceSize
        {
            get { return m_spriteSourceSize; }
            private set { m_spriteSourceSize = value; }
        }

        [JsonProperty("spriteSourceSize")]
        PhantomRect SpriteSourceSizeParser
        {
            get { return new PhantomRect(SpriteSourceSize.x, SpriteSourceSize.y, SpriteSourceSize.width, SpriteSourceSize.height); }
            set { SpriteSourceSize = new Rect(value.x, value.y, value.w, value.h); }
        }

        public Vector2 SourceSize
        {
            get { return m_sourceSize; }
            private set { m_sourceSize = value; }
        }

        /// <summary>
        /// Only w and h are kept; the getter reports x and y as 0.
        /// </summary>
        [JsonProperty("sourceSize")]
        PhantomRect SourceSizeParser
        {
            get { return new PhantomRect(0, 0, SourceSize.x, SourceSize.y); }
            set { SourceSize = new Vector2(value.w, value.h); }
        }
    }

    /// <summary>
    /// Texture Packer JSON meta data model
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class TexturePackerMetaDataJSONModel
    {
        [JsonProperty("app")]
        string m_app;

        [JsonProperty("version")]
        string m_version;

        [JsonProperty("image")]
        string m_image;

        [JsonProperty("format")]
        string m_format;

        PhantomRect m_serializedSize;

        Vector2 m_size;

        [JsonProperty("scale")]
        float m_scale;
    
        [JsonConstructor]
        public TexturePackerMetaDataJSONModel()
        {
        }

        public string App 
        {
            get { return m_app; }
            private set { m_app = value; }
        }

        public string Version 
        {
            get { return m_version; }
            private set { m_version = value; }
        }

        public string Image 
        {
            get { return m_image; }
            private set { m_image = value; }
        }

        public string Format 
        {
            get { return m_format; }
            private set { m_format = value; }
        }

        [JsonProperty("size")]
        PhantomRect SerializeSize
        {
            get { return m_serializedSize; }
            set
            {
                // Keeps the parsed rect and derives Size from its width and height.
                m_serializedSize = value;
                Size = new Vector2((float)value.w, (float)value.h);
            }
        }

        public Vector2 Size
        {
            get { return m_size; }
            private set { m_size = value; }
        }

        public float Scale
        {
            get { return m_scale; }
            private set { m_scale = value; }
        }
    }
}
