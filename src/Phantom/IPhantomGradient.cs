namespace RENNOTIA.Foundation {
    /// <summary>
    /// A gradient a particle reads over its life: a value for a time (0..1), one of the
    /// gradient's rows (picked at random per particle) and a channel.
    /// </summary>
    public interface IPhantomGradient {
        int GetRandomIndex();
        float GetGradientValue(float timeInterp, int referenceIndex, int channel);
    }
}
