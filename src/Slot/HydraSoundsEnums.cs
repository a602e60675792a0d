namespace RENNOTIA.Foundation.Slot
{
    /// <summary>
    /// Names for the int arguments of PhantomSample's play calls: the sample index IsPlaying
    /// takes, the play style of SetFadeIn and what SetFadeOut does once the fade ends.
    /// </summary>
    public class HydraSoundsEnums
    {
        public enum Playback
        {
            SFX = PhantomSample.PHANTOM_SAMPLE_TYPE_SFX,
            LOOP_INFINITE = PhantomSample.PS_AUTO_LOOP,
            STOP = PhantomSample.PS_STOP_AFTER_FADE,
        }
    }
}
