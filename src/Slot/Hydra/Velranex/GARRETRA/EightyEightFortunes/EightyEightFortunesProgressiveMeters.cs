/*
 * Shows the four jackpot meters, mini, minor, major and grand, one at a time in the same spot,
 * each as a background texture sprite paired with a text sprite. The value strings arrive through
 * the four setters and are copied into the text sprites on every UpdateObject call. UpdateObject
 * also rotates which pair is visible, timed by a hidden sprite that Draw updates: each time that
 * sprite's queued action is complete, a new wait is queued and the display moves on to the next
 * meter. InitAssets has to run before UpdateObject or Draw, since it creates and places every
 * sprite.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.GARRETRA.EightyEightFortunes {
public class EightyEightFortunesProgressiveMeters {
	// -------------------------------------------------------------------------------- //
	
	protected EightyEightFortunesAssetMap assetMap_EEF;
	/// <summary>
	/// Index of the meter on show: 0 mini, 1 minor, 2 major, 3 grand; UpdateObject sets it to -1
	/// after grand so the next step returns to 0.
	/// </summary>
	protected int iInfoTextSpriteTracker;
	/// <summary>
	/// Latest jackpot strings from the setters; they reach the screen through
	/// SetProgressiveTextValues.
	/// </summary>
	protected string pString_Mini;
	protected string pString_Minor;
	protected string pString_Major;
	protected string pString_Grand;

	protected PhantomSprite pSprite_ProgMeter_Mini  = new PhantomSprite();
	protected PhantomSprite pSprite_ProgMeter_Minor = new PhantomSprite();
	protected PhantomSprite pSprite_ProgMeter_Major = new PhantomSprite();
	protected PhantomSprite pSprite_ProgMeter_Grand = new PhantomSprite();
	
	protected PhantomSprite pSprite_ProgText_Mini = new PhantomSprite();
	protected PhantomSprite pSprite_ProgText_Minor = new PhantomSprite();
	protected PhantomSprite pSprite_ProgText_Major = new PhantomSprite();
	protected PhantomSprite pSprite_ProgText_Grand = new PhantomSprite();

	/// <summary>
	/// Never drawn; only its queued actions are used to time the rotation.
	/// </summary>
	protected PhantomSprite pSprite_DummyTimer = new PhantomSprite();
	// -------------------------------------------------------------------------------- //
	
	public EightyEightFortunesProgressiveMeters() {
		
	}

	// -------------------------------------------------------------------------------- //

	public void InitAssets(EightyEightFortunesAssetMap assetMap, bool bUseInGameDash) {
		PhantomRect pRect_Meter;
		PhantomRect pRect_Text;
		float fTime;

		assetMap_EEF = assetMap;

		// Runs before the text sprites are built; CreateFromText below also builds each one from
		// the same strings.
		SetProgressiveTextValues();

		// fTime holds the amount added to the y of both rects when bUseInGameDash is false; with
		// the dash the rects are used unchanged.
		fTime = 0.0236111120f;

		// All four meters share one rect and all four texts share another, so they overlap and
		// only visibility tells them apart.
		pRect_Meter = assetMap_EEF.pCoords.GetRect( 209 );
		pRect_Text = assetMap_EEF.pCoords.GetRect( 210 );

		if( bUseInGameDash == false ) {
			pRect_Meter = new PhantomRect(pRect_Meter.x, (pRect_Meter.y + fTime), pRect_Meter.w,pRect_Meter.h );
			pRect_Text = new PhantomRect(pRect_Text.x, (pRect_Text.y + fTime), pRect_Text.w,pRect_Text.h );
		}

		// Texture indexes 0 to 3 go to mini, minor, major and grand, in the same order as the
		// tracker values in UpdateObject.
		pSprite_ProgMeter_Mini.CreateFromPhantomTexture(assetMap_EEF.pTextures_ProgressiveMeters[0]);
		pSprite_ProgMeter_Mini.SetMidPosition(pRect_Meter.Center());
		pSprite_ProgMeter_Mini.SetFadeLevel(1.0f);
		// Mini is the only meter and text made visible here, matching a tracker of 0.
		pSprite_ProgMeter_Mini.SetVisible(true);

		pSprite_ProgMeter_Minor.CreateFromPhantomTexture(assetMap_EEF.pTextures_ProgressiveMeters[1]);
		pSprite_ProgMeter_Minor.SetMidPosition(pRect_Meter.Center());
		pSprite_ProgMeter_Minor.SetFadeLevel(1.0f);
		pSprite_ProgMeter_Minor.SetVisible(false);

		pSprite_ProgMeter_Major.CreateFromPhantomTexture(assetMap_EEF.pTextures_ProgressiveMeters[2]);
		pSprite_ProgMeter_Major.SetMidPosition(pRect_Meter.Center());
		pSprite_ProgMeter_Major.SetFadeLevel(1.0f);
		pSprite_ProgMeter_Major.SetVisible(false);

		pSprite_ProgMeter_Grand.CreateFromPhantomTexture(assetMap_EEF.pTextures_ProgressiveMeters[3]);
		pSprite_ProgMeter_Grand.SetMidPosition(pRect_Meter.Center());
		pSprite_ProgMeter_Grand.SetFadeLevel(1.0f);
		pSprite_ProgMeter_Grand.SetVisible(false);

		pSprite_ProgText_Mini.CreateFromText(pString_Mini, assetMap_EEF.pFont_ProgressiveMeterFont);
		pSprite_ProgText_Mini.SetMidPosition(pRect_Text.Center());
		pSprite_ProgText_Mini.SetDrawWithinWidth(pRect_Text.w);
		pSprite_ProgText_Mini.SetFadeLevel(1.0f);
		pSprite_ProgText_Mini.SetVisible(true);

		pSprite_ProgText_Minor.CreateFromText(pString_Minor, assetMap_EEF.pFont_ProgressiveMeterFont);
		pSprite_ProgText_Minor.SetMidPosition(pRect_Text.Center());
		pSprite_ProgText_Minor.SetDrawWithinWidth(pRect_Text.w);
		pSprite_ProgText_Minor.SetFadeLevel(1.0f);
		pSprite_ProgText_Minor.SetVisible(false);

		pSprite_ProgText_Major.CreateFromText(pString_Major, assetMap_EEF.pFont_ProgressiveMeterFont);
		pSprite_ProgText_Major.SetMidPosition(pRect_Text.Center());
		pSprite_ProgText_Major.SetDrawWithinWidth(pRect_Text.w);
		pSprite_ProgText_Major.SetFadeLevel(1.0f);
		pSprite_ProgText_Major.SetVisible(false);

		pSprite_ProgText_Grand.CreateFromText(pString_Grand, assetMap_EEF.pFont_ProgressiveMeterFont);
		pSprite_ProgText_Grand.SetMidPosition(pRect_Text.Center());
		pSprite_ProgText_Grand.SetDrawWithinWidth(pRect_Text.w);
		pSprite_ProgText_Grand.SetFadeLevel(1.0f);
		pSprite_ProgText_Grand.SetVisible(false);
	}
	
	// -------------------------------------------------------------------------------- //
	
	private void SetProgressiveTextValues() {
		// Pushes the current strings into all four text sprites, hidden or not, so a meter coming
		// into view already carries its latest value.
		pSprite_ProgText_Mini.SetText( GetMiniJackpotTextString() );
		pSprite_ProgText_Minor.SetText( GetMinorJackpotTextString() );
		pSprite_ProgText_Major.SetText( GetMajorJackpotTextString() );
		pSprite_ProgText_Grand.SetText( GetGrandJackpotTextString() );
	}
	
	// -------------------------------------------------------------------------------- //
	
	private string GetMiniJackpotTextString() {
		return pString_Mini;
	}

	// -------------------------------------------------------------------------------- //
	
	private string GetMinorJackpotTextString() {
		return pString_Minor;
	}
	
	// -------------------------------------------------------------------------------- //
	
	private string GetMajorJackpotTextString() {
		return pString_Major;
	}
	
	// -------------------------------------------------------------------------------- //
	
	private string GetGrandJackpotTextString() {
		return pString_Grand;
	}
	
	// -------------------------------------------------------------------------------- //
	
	public void SetMiniJackpotString(string stringMini){
		// Only stores the string; the sprite gets it on the next UpdateObject call.
		pString_Mini = stringMini;
	}

	// -------------------------------------------------------------------------------- //
	
	public void SetMinorJackpotString(string stringMinor){
		pString_Minor = stringMinor;
	}
	
	// -------------------------------------------------------------------------------- //
	
	public void SetMajorJackpotString(string stringMajor){
		pString_Major = stringMajor;
	}
	
	// -------------------------------------------------------------------------------- //
	
	public void SetGrandJackpotString(string stringGrand){
		pString_Grand = stringGrand;
	}

	// -------------------------------------------------------------------------------- //
	
	public void UpdateObject( ) {
		// Text is refreshed on every call, before the rotation step.
		float currentTime = PhantomUtil.PhantomGetTimeMS();
		SetProgressiveTextValues();
		// When the timer's queued action is complete, another is queued 5000 ms from now and the
		// tracker steps forward once; between completions the tracker stays put, so each meter
		// stays up across many calls.
		if( pSprite_DummyTimer.ActionsComplete() ) {
			pSprite_DummyTimer.QueueDummyAction(currentTime + 5000.0f, 10.0f);
			iInfoTextSpriteTracker++;
		}
		
		// Each branch shows exactly one meter and its text and hides the other six sprites.
		if( iInfoTextSpriteTracker == 0 )
		{
			pSprite_ProgMeter_Mini.SetVisible(true);
			pSprite_ProgMeter_Minor.SetVisible(false);
			pSprite_ProgMeter_Major.SetVisible(false);
			pSprite_ProgMeter_Grand.SetVisible(false);

			pSprite_ProgText_Mini.SetVisible(true);
			pSprite_ProgText_Minor.SetVisible(false);
			pSprite_ProgText_Major.SetVisible(false);
			pSprite_ProgText_Grand.SetVisible(false);
		}
		else if( iInfoTextSpriteTracker == 1 )
		{
			pSprite_ProgMeter_Mini.SetVisible(false);
			pSprite_ProgMeter_Minor.SetVisible(true);
			pSprite_ProgMeter_Major.SetVisible(false);
			pSprite_ProgMeter_Grand.SetVisible(false);

			pSprite_ProgText_Mini.SetVisible(false);
			pSprite_ProgText_Minor.SetVisible(true);
			pSprite_ProgText_Major.SetVisible(false);
			pSprite_ProgText_Grand.SetVisible(false);
		}
		else if( iInfoTextSpriteTracker == 2 )
		{
			pSprite_ProgMeter_Mini.SetVisible(false);
			pSprite_ProgMeter_Minor.SetVisible(false);
			pSprite_ProgMeter_Major.SetVisible(true);
			pSprite_ProgMeter_Grand.SetVisible(false);

			pSprite_ProgText_Mini.SetVisible(false);
			pSprite_ProgText_Minor.SetVisible(false);
			pSprite_ProgText_Major.SetVisible(true);
			pSprite_ProgText_Grand.SetVisible(false);
		}
		else if( iInfoTextSpriteTracker == 3 )
		{
			pSprite_ProgMeter_Mini.SetVisible(false);
			pSprite_ProgMeter_Minor.SetVisible(false);
			pSprite_ProgMeter_Major.SetVisible(false);
			pSprite_ProgMeter_Grand.SetVisible(true);

			pSprite_ProgText_Mini.SetVisible(false);
			pSprite_ProgText_Minor.SetVisible(false);
			pSprite_ProgText_Major.SetVisible(false);
			pSprite_ProgText_Grand.SetVisible(true);
			
			// At -1 no branch matches, so grand stays visible until the next timer completion
			// raises the tracker to 0 and mini returns; the full order is 0, 1, 2, 3, -1, 0.
			iInfoTextSpriteTracker = -1;
		}

	}

	// -------------------------------------------------------------------------------- //
	
	public void Draw( bool bFreeSpins ) {
		// The timer sprite is updated but never drawn; UpdateObject only checks whether its
		// actions are complete.
		pSprite_DummyTimer.Update();

		// All four pairs are updated and drawn on every call; which one is seen depends on the
		// visibility UpdateObject last set.
		pSprite_ProgMeter_Mini.Update();
		pSprite_ProgMeter_Mini.Draw();
		pSprite_ProgText_Mini.Update();
		pSprite_ProgText_Mini.Draw();
		
		pSprite_ProgMeter_Minor.Update();
		pSprite_ProgMeter_Minor.Draw();
		pSprite_ProgText_Minor.Update();
		pSprite_ProgText_Minor.Draw();

		pSprite_ProgMeter_Major.Update();
		pSprite_ProgMeter_Major.Draw();
		pSprite_ProgText_Major.Update();
		pSprite_ProgText_Major.Draw();
		
		pSprite_ProgMeter_Grand.Update();
		pSprite_ProgMeter_Grand.Draw();
		pSprite_ProgText_Grand.Update();
		pSprite_ProgText_Grand.Draw();
	}
	
	// -------------------------------------------------------------------------------- //
}

} // end namespace
