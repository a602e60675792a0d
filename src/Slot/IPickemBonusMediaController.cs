namespace RENNOTIA.Foundation.Slot
{
/**
 * Interface for all Pickem Bonus GFX Movies, Audio Cues and Timings
 */
public interface IPickemBonusMediaController
{
	/// <summary>
	/// Update and Draw are called by the bonus owner each frame.
	/// </summary>
	void Update();
	void Draw();
	
	/**
	 *  Prepare for a new bonus by resetting GFX, etc
	 */
	void ResetGFX();

	/// <summary>
	/// Every Play step takes a start time and returns a float, so the caller can schedule the next
	/// step from the returned value.
	/// </summary>
	float PlayIntro( float fTime );
	float PlayActivateButtons( float fTime );
	/// <summary>
	/// iWinningID is the pick result that is revealed.
	/// </summary>
	float PlayShowPicked( float fTime, int iWinningID );
	float PlayShowUnpicked( float fTime );
	float PlayOutro( float fTime );
	float PlayPayAndLeave( float fTime );
	
	/**
	 *  Fade out at the end of the bonus
	 */
	void DeInit();
	
	/// <summary>
	/// Lets the media side decide from the winning ID whether the bonus goes back to waiting for a
	/// pick.
	/// </summary>
	bool ShouldPickAgain( int iWinningID );
}
}
