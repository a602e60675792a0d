namespace RENNOTIA.Foundation {
    /// <summary>
    /// Something placed by its middle point that can be rotated and scaled, such as a sprite
    /// moved along by a position controller.
    /// </summary>
    public interface ITransformable {
        PhantomPoint MidPosition { get; set; }
        float Rotation { get; set; }
        float Scale { get; set; }
        float XScale { get; set; }
        float YScale { get; set; }
    }
}
