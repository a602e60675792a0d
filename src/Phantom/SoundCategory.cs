namespace RENNOTIA.Foundation
{
	/// <summary>
	/// The category a sample is mixed in, as the sample types of PhantomSample.SetSampleType.
	/// </summary>
	public enum SoundCategory
	{
		SoundCategory_Music = PhantomSample.PHANTOM_SAMPLE_TYPE_MUSIC
	}
}
