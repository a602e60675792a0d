/*
 * Unity helpers that build a sprite covering a whole texture, get a RectTransform from a
 * Transform, and load a prefab from Resources and instantiate a copy of it.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using UnityEngine;
using Random = System.Random;

namespace Solmevio
{
    public static class Utils
    {
        public static Sprite DefaultSprite(this Texture2D texture)
        {
            // The rect spans the full texture, and the pivot Vector2.zero sits at its bottom-left
            // corner.
            return Sprite.Create(texture, new Rect(0.0f, 0.0f, texture.width, texture.height), Vector2.zero);
        }

        /// <summary>
        /// A UI object's transform is its RectTransform.
        /// </summary>
        public static RectTransform GetRectTransform(this Transform transform)
        {
            // The cast is tried first, and the component lookup runs only when the cast gives
            // null.
            return transform as RectTransform ?? transform.GetComponent<RectTransform>();
        }

        public static GameObject LoadAndInstantiatePrefab(string prefabResourcePath)
        {
            return LoadAndInstantiatePrefab<GameObject>(prefabResourcePath);
        }

        public static T LoadAndInstantiatePrefab<T>(string prefabResourcePath) where T : UnityEngine.Object
        {
            T prefab = Resources.Load<T>(prefabResourcePath);
            T instance = UnityEngine.Object.Instantiate(prefab);
            return instance;
        }
    }
}
