/*
 * Shows a partner image on the required Image component, loaded through PartnerAssetCache by
 * fileName at Start and again whenever SetAssetName changes the name, then wrapped as a sprite.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Solmevio
{
    [RequireComponent(typeof(Image))]
    public class PartnerAsset : MonoBehaviour
    {
        public string fileName;
        public bool setNativeSize;
        public int border;

        // Use this for initialization
        void Start()
        {
            LoadSprite();
        }

        public void SetAssetName(string newAssetName)
        {
            fileName = newAssetName;
            LoadSprite();
        }

        void LoadSprite()
        {
            PartnerAssetCache.GetSprite(fileName, texture =>
            {
                // The load callback can run after the component has been destroyed; Unity's
                // overloaded null check detects that case.
                if (this == null)
                {
                    // this component may have been destroyed before the asset finished loading
                    return;
                }

                SetTexture(texture);
            }, false);
        }

        public void SetTexture(Texture2D texture)
        {
            if (this != null)
            {
                // The sprite covers the whole texture with a centered pivot at 100 pixels per
                // unit; the border is given as left, bottom, right, top, so only the left and
                // right edges use border pixels.
                var sprite = Sprite.Create(texture,
                    new Rect(0, 0, texture.width, texture.height),
                    new Vector2(0.5f, 0.5f),
                    100,
                    0,
                    SpriteMeshType.FullRect,
                    new Vector4(border, 0, border, 0));

                var image = GetComponent<Image>();
                image.sprite = sprite;

                if (setNativeSize)
                {
                    image.SetNativeSize();
                }
            }
        }
    }
}
