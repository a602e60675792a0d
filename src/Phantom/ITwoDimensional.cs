namespace RENNOTIA.Foundation {
    /// <summary>
    /// Something with a logical view size.
    /// </summary>
    public interface ITwoDimensional {
        float viewWidth { get; set; }
        float viewHeight { get; set; }
    }
}
