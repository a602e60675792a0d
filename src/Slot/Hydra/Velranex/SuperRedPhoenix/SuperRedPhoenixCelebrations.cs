#define _DEBUG_DISABLED

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.SuperRedPhoenix
{	// Class begin.

/// <summary>
/// Super red phoenix celebrations.  This is an almost 1-1
/// copy of hydra's original celebrations class.  The idea is
/// to alter it as little as possible, but enough to suit our needs
/// for Super Red Phoenix.
/// </summary>
public class SuperRedPhoenixCelebrations : HydraSlotCelebrations
{
    /// <summary>
    /// Loaded coordinates for this game; kept alongside the base celebration state.
    /// </summary>
    protected CoordLoader cl_SRoR;


    /// <summary>
    /// Delay in milliseconds added to particle start times, copied into fParticleDelayCopy only
    /// while HandleMainAreaCelebrations runs.
    /// </summary>
    private float fParticleDelay = 0.0f;
    /// <summary>
    /// Non-zero only during HandleMainAreaCelebrations, so HandleMainAreaParticles called from
    /// elsewhere starts particles with no delay.
    /// </summary>
    private float fParticleDelayCopy = 0.0f;

    /// <summary>
    /// A sprite with no image, used only as a timed queue to start the looping particle sample; it
    /// must be updated each frame for queued sounds to fire.
    /// </summary>
    private PhantomSprite pSprite_LoopingParticleSound;

    /// <summary>
    /// Played in HandleSlotPaidOut for celebration level 1 and up; SetBigWinSound must be called
    /// first or that call fails on null.
    /// </summary>
    PhantomSample pSample_SRP_BigWin_NoWingFlap;

    // we want to be sync'ing up the particle animations for tiles on the main area to ...
    // the wing flap on the off side of the pretty tile
    protected PhantomSprite[] pSprite_MainAreaAnim = new PhantomSprite[10];

/// <summary>
/// Create the Super Red Phoenix celebration class.
/// </summary>
/// <param name='bShowAsCash'>
/// Determines if we show 100+ as the payout or the actual amount.
/// </param>
/// <param name='_fParticleDelay'>
/// How long to delay the particle animations.
/// </param>
public SuperRedPhoenixCelebrations(bool bShowAsCash, float _fParticleDelay)
: base (bShowAsCash)
{
    fParticleDelay = _fParticleDelay;

    pSprite_LoopingParticleSound = new PhantomSprite();
}

public void SetBigWinSound(PhantomSample pSample)
{
    pSample_SRP_BigWin_NoWingFlap = pSample;
}

    // we need to handle the main area anim maps ...
public void AddMainAreaAnimatingTileMap(AnimatingTileMap pAnim, PhantomPoint pPoint_MidPos, int iCelebLevel)
{
    // iCelebLevel indexes a fixed array of 10, so it must be 0..9; adding a level again replaces
    // the earlier sprite.
    pSprite_MainAreaAnim[iCelebLevel] = new PhantomSprite();

    pSprite_MainAreaAnim[iCelebLevel].CreateFromAnimatingTileMap(pAnim);
    pSprite_MainAreaAnim[iCelebLevel].SetMidPosition(pPoint_MidPos);


    // Starts fully faded out so nothing shows until TurnOnMainAreaAnims fades it in.
    pSprite_MainAreaAnim[iCelebLevel].SetFadeLevel(0.0f);
}

protected void HandleMainAreaAnims()
{
    float fTime = PhantomUtil.PhantomGetTimeMS();

    // Levels without a main area animation are left null and skipped.
    if (pSprite_MainAreaAnim[iCurrentCelebrationLevel] != null)
    {
        TurnOnMainAreaAnims(fTime);
    }
}
protected void TurnOnMainAreaAnims(float fTime)
{
    // Fades from the current level rather than from 0, so a sprite caught mid-fade does not jump.
    pSprite_MainAreaAnim[iCurrentCelebrationLevel].QueueFade(fTime, pSprite_MainAreaAnim[iCurrentCelebrationLevel].GetFadeLevel(), 1.0f, 0.0f);
    pSprite_MainAreaAnim[iCurrentCelebrationLevel].QueueStartAnimation(fTime);
}
protected void StopMainAreaAnims()
{
    float fTime = PhantomUtil.PhantomGetTimeMS();

    // Checks only the current level; a sprite left running at another level keeps its queued
    // actions.
    if (pSprite_MainAreaAnim[iCurrentCelebrationLevel] != null)
    {
        // end this right now, and queue the opposite events
        pSprite_MainAreaAnim[iCurrentCelebrationLevel].ClearActionsQueue();

        // Queue is cleared first so a pending fade-in cannot run after this fade-out.
        TurnOffMainAreaAnims(fTime);
    }
}
protected void TurnOffMainAreaAnims(float fTime)
{
    pSprite_MainAreaAnim[iCurrentCelebrationLevel].QueueFade(fTime, pSprite_MainAreaAnim[iCurrentCelebrationLevel].GetFadeLevel(), 0f, 0.0f);
    pSprite_MainAreaAnim[iCurrentCelebrationLevel].QueueStopAnimation(fTime);
}

    protected override void StopMainAreaCelebrations()
    {
        // Drops any queued looping sample that has not yet started.
        pSprite_LoopingParticleSound.ClearActionsQueue();
        base.StopMainAreaCelebrations();
        StopMainAreaAnims();
    }
    protected override void HandleMainAreaCelebrations()
    {
        // The delay is set before the base call because the base class calls
        // HandleMainAreaParticles, which reads fParticleDelayCopy; it is reset to 0 after.
        fParticleDelayCopy = fParticleDelay;
        base.HandleMainAreaCelebrations();
        HandleMainAreaAnims();
        fParticleDelayCopy = 0.0f;
    }

    /// <summary>
    /// Update this instance in base and update the extra element as well
    /// </summary>
    override public void Update()
    {
        base.Update();

        // Update our guy.
        pSprite_LoopingParticleSound.Update();

        int i;

        // update the main area tiled animation
        for (i = 0; i < 10; i++)
        {
            if (pSprite_MainAreaAnim[i] != null)
            {
                pSprite_MainAreaAnim[i].Update();
            }
        }

    }

protected void DrawMainAreaAnims()
{
    int i;

    // draw the main area tiled animation
    for (i = 0; i < 10; i++)
    {
        if (pSprite_MainAreaAnim[i] != null)
        {
            pSprite_MainAreaAnim[i].Draw();
        }
    }
}
    protected override void DrawMainAreaParticleSystems()
    {
        // Drawn before the base particles so the particles appear on top.
        DrawMainAreaAnims();
        base.DrawMainAreaParticleSystems();
    }
    public int GetCurrentCelebrationLevel(long betAmount, long creditsWon)
    {
        return GetPayoutThreshold(betAmount, creditsWon);
    }

    protected override void HandleSlotPaidOut(int gameType,
                                              long credits,
                                              long betAmount,
                                              SlotMachineDenominations denom,
                                              bool bDreamWorld,
                                              bool bDoingFreeSpins,
                                              bool bPaidForSpin)
    {
        base.HandleSlotPaidOut(gameType,
                       credits,
                       betAmount,
                       denom,
                       bDreamWorld,
                       bDoingFreeSpins,
                       bPaidForSpin);
                         // Play a sample if this is 'big' enough.
        if (iCurrentCelebrationLevel >= 1)
        {
            // Runs after the base call because the base sets iCurrentCelebrationLevel for this
            // payout.
            pSample_SRP_BigWin_NoWingFlap.Play();
        }
    }

    protected override void HandleMainAreaParticles()
    {
        // Every action below starts at the same delayed time so award, particles and sound stay in
        // step.
        float fTime = PhantomUtil.PhantomGetTimeMS() + fParticleDelayCopy;

        if (pMainAreaAward_Sprite[iCurrentCelebrationLevel] != null)
        {
            pMainAreaAward_Sprite[iCurrentCelebrationLevel].QueueStartAnimation(fTime);

            if (pSprite_ParticleLoopController[iCurrentCelebrationLevel] != null)
            {
                // The dummy action only holds the loop controller for the level's particle delay
                // duration.
                pSprite_ParticleLoopController[iCurrentCelebrationLevel].QueueDummyAction(fTime,
                                         fParticleSystemDelayDuration[iCurrentCelebrationLevel]);
                // See if there is a sample to be played looping with the particles
                if (pSample_ParticleLoopSamples[iCurrentCelebrationLevel] != null)
                {
                    pSprite_LoopingParticleSound.QueuePlaySound(fTime,
                        pSample_ParticleLoopSamples[iCurrentCelebrationLevel]);
                }
            }

            // Set even when the level has no loop controller.
            bIsParticleSystemAnimating[iCurrentCelebrationLevel] = true;
        }

        if (pWinTypeExclamation_Sprite[iCurrentCelebrationLevel] != null)
        {
            pWinTypeExclamation_Sprite[iCurrentCelebrationLevel].QueueStartAnimation(fTime);
        }
    }


} // End of SuperRedPhoenixCelebrations.

} // End of namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.SuperRedPhoenix
