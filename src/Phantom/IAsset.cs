namespace RENNOTIA.Foundation {
    /// <summary>
    /// An asset that an AssetPool can hand out: it clones itself into a pool, gives itself back
    /// to that pool, and can be updated, drawn and animated wherever it is placed.
    /// </summary>
    public interface IAsset {
        IAsset CloneAsset(AssetPool pPool);
        bool EqualsAsset(IAsset Other);
        void ReleaseAsset();
        void StartAnimating();
        void StopAnimating();
        void UpdateAsset(float x, float y);
        void DrawAsset(float x, float y, RenderTransform pTransform = null);
        float GetAssetDuration();
        void SetLoops(bool bLoops);
    }
}
