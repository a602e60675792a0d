using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra
{
    /// <summary>
    /// Holds sprites in ordered layers and updates and draws them together; the first layer is
    /// drawn first (beneath the others). Layers are named by an id; a sprite pushed to a layer
    /// that does not exist yet opens it on top.
    /// </summary>
    public class SpriteManager
    {
        private List<int> pList_LayerOrder = new List<int>();
        private Dictionary<int, List<PhantomSprite>> pDict_Layers = new Dictionary<int, List<PhantomSprite>>();

        public SpriteManager(int iFirstLayer)
        {
            PushLayer(iFirstLayer);
        }

        /// <summary>Opens a layer on top of the others; a layer that exists keeps its place.</summary>
        public void PushLayer(int iLayer)
        {
            if (!pDict_Layers.ContainsKey(iLayer))
            {
                pDict_Layers.Add(iLayer, new List<PhantomSprite>());
                pList_LayerOrder.Add(iLayer);
            }
        }

        /// <summary>Places a layer (opened if new, moved if it exists) just beneath iBeforeLayer.</summary>
        public void InsertLayer(int iLayer, int iBeforeLayer)
        {
            if (!pDict_Layers.ContainsKey(iLayer))
            {
                pDict_Layers.Add(iLayer, new List<PhantomSprite>());
            }
            pList_LayerOrder.Remove(iLayer);
            int iIndex = pList_LayerOrder.IndexOf(iBeforeLayer);
            pList_LayerOrder.Insert(iIndex < 0 ? pList_LayerOrder.Count : iIndex, iLayer);
        }

        public void PushNewSpriteToLayer(PhantomSprite pSprite, int iLayer)
        {
            PushLayer(iLayer);
            pDict_Layers[iLayer].Add(pSprite);
        }

        public void UpdateManagedSprites()
        {
            foreach (int iLayer in pList_LayerOrder)
            {
                foreach (PhantomSprite pSprite in pDict_Layers[iLayer])
                {
                    pSprite.Update();
                }
            }
        }

        public void DrawManagedSprites()
        {
            foreach (int iLayer in pList_LayerOrder)
            {
                foreach (PhantomSprite pSprite in pDict_Layers[iLayer])
                {
                    pSprite.Draw();
                }
            }
        }
    }
}
