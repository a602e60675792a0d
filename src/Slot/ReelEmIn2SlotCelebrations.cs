/*
 * Extends the base celebrations with a timed change of the free-spins music.
 * QueueFreeSpinMusicChange stores the new sample, start time and fade-in length, starts a fade-out
 * and sets a timer. Each Update then steps through swap and fade-in as the timer's actions
 * complete, so Update must keep being called for the change to finish.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
  public class ReelEmIn2SlotCelebrations : HydraSlotCelebrations
  {
    public ReelEmIn2SlotCelebrations(bool showingCash)
      : base(showingCash)
    {
    }
    
    /// <summary>
    /// Calls Stop on the current sample before dropping the reference, so the field must already
    /// hold a sample.
    /// </summary>
    public override void SetFreeSpinsMusic(PhantomSample pSample_FreeSpinsMusicInput)
    {
      this.pSample_FreeSpinsMusic.Stop();
      this.pSample_FreeSpinsMusic = pSample_FreeSpinsMusicInput;
    }

    private int iFreeSpinMusicState;

    private int STATE_INITIAL = 0;
    private int STATE_FSMUSICCHANGE_FADEOUT = 1;
    private int STATE_FSMUSICCHANGE_SWAPSONGS = 2;
    private int STATE_FSMUSICCHANGE_FADEIN = 3;

    private PhantomSprite pSprite_FSMusicChangeTimer = new PhantomSprite();
    private PhantomSample pSample_ReplacementFSMusic;

    private float fStartTime;
    private float fFSMusicFadeInDuration;

    public void QueueFreeSpinMusicChange(PhantomSample pSample_ReplacementFSMusicInput, float fFadeOutDuation, float fStartTimeInput, float FadeInDurationInput)
    {
      this.pSample_ReplacementFSMusic = pSample_ReplacementFSMusicInput;
      this.fStartTime = fStartTimeInput;
      this.fFSMusicFadeInDuration = FadeInDurationInput;

      this.FadeOutFreeSpinMusic(fFadeOutDuation, 0);
      // The timer runs from now for the fade-out length, so it completes as the fade ends.
      pSprite_FSMusicChangeTimer.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), fFadeOutDuation);

      iFreeSpinMusicState = STATE_FSMUSICCHANGE_FADEOUT;
    }

    public override void Update()
    {
      base.Update();
      float fTime = PhantomUtil.PhantomGetTimeMS();

      pSprite_FSMusicChangeTimer.Update();
      if(pSprite_FSMusicChangeTimer.ActionsComplete())
      {
        if(iFreeSpinMusicState == STATE_FSMUSICCHANGE_FADEOUT)
        {
          this.pSample_FreeSpinsMusic = this.pSample_ReplacementFSMusic;
          iFreeSpinMusicState = STATE_FSMUSICCHANGE_SWAPSONGS;

          // The wait after the swap starts at fStartTime rather than now, so the fade-in begins
          // only once fStartTime plus 1 has passed.
          pSprite_FSMusicChangeTimer.QueueDummyAction(fStartTime, 1f);
        }
        else if(iFreeSpinMusicState == STATE_FSMUSICCHANGE_SWAPSONGS)
        {
          FadeInFreeSpinMusic(fFSMusicFadeInDuration);
          iFreeSpinMusicState = STATE_FSMUSICCHANGE_FADEIN;

          pSprite_FSMusicChangeTimer.QueueDummyAction(fTime, 1f);
        }
        else if(iFreeSpinMusicState == STATE_FSMUSICCHANGE_FADEIN)
        {
          // Back at STATE_INITIAL no branch matches, so later timer completions do nothing until
          // another change is queued.
          iFreeSpinMusicState = STATE_INITIAL;
        }
      }
    }
  }
}
