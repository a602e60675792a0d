namespace RENNOTIA.Foundation
{
	/// <summary>
	/// Fade kinds that the money burst games pass, as ints, where PhantomSample's fades take their
	/// play and finish flags. They stand for the flags that FiveReelSlotGame's own free spin music
	/// passes at the same steps: a fade in that loops the music, a fade out that stops it.
	/// </summary>
	public enum FadeTypes
	{
		FadeType_Linear = PhantomSample.PS_AUTO_LOOP,
		FadeType_SinusoidalInOut = PhantomSample.PS_STOP_AFTER_FADE
	}
}
