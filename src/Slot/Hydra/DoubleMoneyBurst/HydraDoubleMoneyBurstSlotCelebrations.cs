using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst
{
/// <summary>
/// Allows the building of the multi-level celebration sequence
/// used in S&S games. 
/// </summary>
public class HydraDoubleMoneyBurstSlotCelebrations : HydraSlotCelebrations
{
    /// <summary>
    /// Textures to be displayed on the main area of the game screen.
    /// </summary>
    protected PhantomSprite pSprite_BigWin;
    protected PhantomSprite pSprite_BigWinTally;      
    protected PhantomSprite pSprite_BigWinTallyFont;

    protected PhantomSample pSample_Bangup;
    protected PhantomSample pSample_Stinger;
    protected PhantomSample pSample_BigWin;

    /// <summary>
    /// HydraDoubleMoneyBurstSlotCelebrationsEnums.POSITION_WIN_METER_RECT
    /// HydraDoubleMoneyBurstSlotCelebrationsEnums.POSITION_BIG_WIN_TALLY_FONT_RECT 
    /// HydraDoubleMoneyBurstSlotCelebrationsEnums.POSITION_BIG_WIN_TALLY_METER_LEFT_RECT 
    /// HydraDoubleMoneyBurstSlotCelebrationsEnums.POSITION_BIG_WIN_TALLY_METER_RIGHT_RECT 
    /// HydraDoubleMoneyBurstSlotCelebrationsEnums.POSITION_BIG_WIN_START_RECT 
    /// HydraDoubleMoneyBurstSlotCelebrationsEnums.POSITION_BIG_WIN_END_RECT 
    /// </summary>
    protected PhantomArrayList<PhantomRect> pList_DoubleMoneyBurstCelebrationCoords;

    protected int iBangupIndex;
    protected bool bDoesBangupSyncWithFreeSpinMusic;

    protected bool bDisplayEncouragementText = false;
    protected string sEncouragementText = "Good Luck!";
    protected bool bDisplayingBigWin = false;
    protected bool bPlayingPayoutSound = false;

    /// <summary>
    /// One countup position per celebration level from 0 to 8, indexed by iCurrentCelebrationLevel.
    /// </summary>
    protected PhantomRect[] pRects_CelebrationCountupRects = new PhantomRect[9];
     
    //------------------------------------------------------------------------------------------------------------
    public HydraDoubleMoneyBurstSlotCelebrations(bool showingCash) : base(showingCash)
    {
    }
    
    /// <summary>
    /// Determines whether the given celebration level uses a counter loop.
    /// </summary>
    protected override bool IsCounterLoop(int celebrationLevel)
    {
        return (true);
    }

    /// <summary>
    /// Initialises array variables.
    /// </summary>
    protected override void InitVariables()
    {
        base.InitVariables();

        for (int i = 0; i < 9; i++)
        {
            // Placeholder rects, so that Center() never runs on null before
            // AddMainAreaCelebrationCountup sets a level.
            pRects_CelebrationCountupRects[i] = new PhantomRect(1f,1f,1f,1f);
        }
    }
    
    /// <summary>
    /// Sets up the text level percentages (so we know what to display)
    /// </summary>
    protected override void InitThresholdLevels()
    {
        // Plus one extra level on bangup for big wins.
        fThresholds[1] = 50f;
        fThresholds[2] = 3e+19f;
        fThresholds[3] = 3e+19f;
        fThresholds[4] = 3e+19f;
    }
    
    /// <summary>
    /// Gets a counter loop for the current level
    /// </summary>
    protected override PhantomSample GetCounterLoop(int iCelebrationLevel)
    {
        if (pSample_Bangup != null)
        {
            return pSample_Bangup;
        }

        return null;
    }

    /// <summary>
    /// Gets a Stinger for the current level.
    /// </summary>
    protected override PhantomSample GetStinger(int iCelebrationLevel)
    {
        if (pSample_Stinger != null)
        {
            return pSample_Stinger;
        }

        return null;
    }

    /// <summary>
    /// Gets the beat time in ms (how fast each counter level increases)
    /// </summary>
    protected override float GetCounterLoopBeatTime(int celebrationLevel)
    {
        // A beat time of zero means the counter does not wait between steps.
        return 0.0f;
    }

    public void SetBangup(PhantomSample pBangUp)
    {
        pSample_Bangup = pBangUp;
    }

    public void SetStinger(PhantomSample pStinger)
    {
        pSample_Stinger = pStinger;
    }

    public void SetBigWinSounds(PhantomSample pBigWin)
    {
        // A null argument keeps the big-win sample that was already set.
        if (pBigWin != null)
        {
            pSample_BigWin = pBigWin;
        }
    }

    public void SetDisplayEncouragementText(bool bDisplayEncouragementTextInput)
    {
        bDisplayEncouragementText = bDisplayEncouragementTextInput;
    }

    public void SetEncouragementText(string sEncouragementTextInput)
    {
        sEncouragementText = sEncouragementTextInput;
    }

    public virtual int GetPayoutLevel(long betAmount, long winAmount)
    {
        return GetPayoutThreshold(betAmount, winAmount);
    }
    
    /// <summary>
    /// Find and show the relevant celebration on the main area of the game
    /// </summary>
    protected override void HandleMainAreaCelebrations()
    {
        // Main-area celebrations are turned off during free spins.
        if (!m_bDoingFreeSpins)
        {
            base.HandleMainAreaCelebrations();
        }        
    } 

    /// <summary>
    ///   <para>Find and show the relevant celebration textures on the main area of the game.</para>
    /// </summary>
    protected override void HandleMainAreaTextures()
    {              
        if (iCurrentCelebrationLevel == 1)
        {
            return;
        }
    }

    /// <summary>
    /// Play the correct sound to suit the winning status
    /// </summary>
    protected override void PlayPayingOutSound(bool m_bDoingFreeSpins)
    {
        // The flag stops the payout loop from being started again while it is already playing. It
        // is cleared only in StopCreditCounterLoop.
        if (!bPlayingPayoutSound)
        {
            base.PlayPayingOutSound(m_bDoingFreeSpins);
            bPlayingPayoutSound = true;
        }
    }

    public override void StopCreditCounterLoop()
    {
        if (bPlayingPayoutSound)
        {
            base.StopCreditCounterLoop();
            bPlayingPayoutSound = false;
        }

    }    
    
    /// <summary>
    /// Starts the Big Win Animation
    /// </summary>
    /// <returns>Miliseconds to play animation</returns>
    public virtual float StartBigWinAnimation()
    {
        float fTimeMilliseconds = PhantomUtil.PhantomGetTimeMS();

        // Returns at once if the animation is already running, so it is not queued twice.
        if (bDisplayingBigWin)
        {
            return fTimeMilliseconds;
        }  

        // The tally meter is parked at the right-rect position and moved to the left rect.
        // Stopping reverses this move.
        PhantomPoint pPointBigWinTallyWinePositionRect = pList_DoubleMoneyBurstCelebrationCoords[HydraDoubleMoneyBurstSlotCelebrationsEnums.POSITION_BIG_WIN_TALLY_METER_LEFT_RECT].Center();        
        PhantomPoint pPointBigWinTallyCenterPositionRect = pList_DoubleMoneyBurstCelebrationCoords[HydraDoubleMoneyBurstSlotCelebrationsEnums.POSITION_BIG_WIN_TALLY_METER_RIGHT_RECT].Center();
        PhantomPoint pPointBigWinStartPositionRect = pList_DoubleMoneyBurstCelebrationCoords[HydraDoubleMoneyBurstSlotCelebrationsEnums.POSITION_BIG_WIN_START_RECT].Center();
        PhantomPoint pPointBigWinEndPositionRect = pList_DoubleMoneyBurstCelebrationCoords[HydraDoubleMoneyBurstSlotCelebrationsEnums.POSITION_BIG_WIN_END_RECT].Center();

        // pSample_BigWin and the sprites must already be set through SetBigWinSounds and
        // AddTallyMeter, or this throws.
        pSample_BigWin.Play();

        // Playing the Big Win Flash
        pSprite_BigWin.SetScale(0); // This will prevent the object from bouncing back to max scale after 
        pSprite_BigWin.SetFadeLevel(1.0f);
        pSprite_BigWin.SetMidPosition(pPointBigWinStartPositionRect);
        // The big-win graphic grows from 0 to full size over 1000 ms, then holds until 2000 ms.
        pSprite_BigWin.QueueScale(fTimeMilliseconds, 0.0f, 1.0f, 1000);
        fTimeMilliseconds += 2000;  // pause for a bit

        // Bring in TallyMeter               
        pSprite_BigWinTally.QueueFade(fTimeMilliseconds, 0.0f, 1.0f, 1.0f);

        // Fly bigwin away
        pSprite_BigWin.QueueMove(fTimeMilliseconds, pPointBigWinStartPositionRect, pPointBigWinEndPositionRect, 1000);
        // While flying to the end rect it shrinks to 0.182 scale.
        pSprite_BigWin.QueueScale(fTimeMilliseconds, 1.0f, 0.182f, 1000);

        pSprite_BigWinTally.QueueStartAnimation(fTimeMilliseconds);

        // Returned to counting credits 
        pSprite_BigWinTally.QueueMove(fTimeMilliseconds, pPointBigWinTallyCenterPositionRect, pPointBigWinTallyWinePositionRect, 1000);

        // Bring in Counting text
        pSprite_BigWinTallyFont.QueueFade(fTimeMilliseconds+500, 0.0f, 1.0f, 1.0f);
        // From +500 ms the tally text fades in and the normal win amount fades out, so only one of
        // them is visible.
        pSprite_WinAmount.QueueFade(fTimeMilliseconds + 500, 1.0f, 0.0f, 1.0f);
                
        fTimeMilliseconds += 1000;

        // Fades out at +3000 ms, once the fly-away move has finished.
        pSprite_BigWin.QueueFade(fTimeMilliseconds, 1.0f, 0.0f, 1.0f);
        

        //  Celebration

        if (pSprite_CelebrationCountup != null)
        {
            pSprite_CelebrationCountup.ClearActionsQueue();
            // iCurrentCelebrationLevel must be from 0 to 8 to index the countup rects.
            pSprite_CelebrationCountup.SetMidPosition(pRects_CelebrationCountupRects[iCurrentCelebrationLevel].Center());
            pSprite_CelebrationCountup.QueueFade(fTimeMilliseconds, 0f, 1f, 250);
        }
        bDisplayingBigWin = true;

        return fTimeMilliseconds;
    }

    /// <summary>
    /// Stops the Big Win Animation
    /// </summary>      
    protected override void StopMainAreaCelebrations()
    {
        if (!bDisplayingBigWin)
        {
            return;
        }

        float fTimeMilliseconds = PhantomUtil.PhantomGetTimeMS();

        PhantomPoint pPointBigWinTallyWinePositionRect = pList_DoubleMoneyBurstCelebrationCoords[HydraDoubleMoneyBurstSlotCelebrationsEnums.POSITION_BIG_WIN_TALLY_METER_LEFT_RECT].Center();
        PhantomPoint pPointBigWinTallyCenterPositionRect = pList_DoubleMoneyBurstCelebrationCoords[HydraDoubleMoneyBurstSlotCelebrationsEnums.POSITION_BIG_WIN_TALLY_METER_RIGHT_RECT].Center();

        //Stop Sounds
        if (pSample_BigWin != null && pSample_BigWin.IsPlaying())
        {
            pSample_BigWin.Stop();
        }

        pSprite_BigWin.SetFadeLevel(0F);
        // Clearing the queues first cancels any part of the start sequence that has not run yet,
        // before the reverse moves are queued.
        pSprite_BigWin.ClearActionsQueue();

        pSprite_BigWinTally.ClearActionsQueue();
        pSprite_BigWinTallyFont.ClearActionsQueue();
        pSprite_WinAmount.ClearActionsQueue();
               
        // Returned to counting credits 
        pSprite_BigWinTally.QueueMove(fTimeMilliseconds, pPointBigWinTallyWinePositionRect, pPointBigWinTallyCenterPositionRect, 500);

        // Bring in Counting text
        pSprite_BigWinTallyFont.QueueFade(fTimeMilliseconds, 1.0f, 0.0f, 1.0f);
        pSprite_WinAmount.QueueFade(fTimeMilliseconds, 0.0f, 1.0f, 1.0f);

        fTimeMilliseconds += 500;
        // The tally animation stops and fades out only once the 500 ms return move has finished.
        pSprite_BigWinTally.QueueStopAnimation(fTimeMilliseconds);

        // Set fade to 0
        pSprite_BigWinTally.QueueFade(fTimeMilliseconds, 1.0f, 0.0f, 1.0f);

        //  Celebration
        if (pSprite_CelebrationCountup != null)
        {
            pSprite_CelebrationCountup.QueueFade(fTimeMilliseconds, 1f, 0f, 250);
        }
        bDisplayingBigWin = false;
    }

    /// <summary>
    /// Returns if the Bangup sound syncs with the Free Spin Music
    /// </summary>
    public bool GetDoesBangupSyncWithFreeSpinMusic()
    {
        return false;
    }

    public float GetBangupFadeInDurationForCelebrationLevel()
    {
        // Fade-in duration in ms: 13000 for levels 1 to 2, 39000 for level 3, and 9000 otherwise.
        if (iCurrentCelebrationLevel == 1 ||
            iCurrentCelebrationLevel == 2)
        {
            return 13000f;
        }
        
        if (iCurrentCelebrationLevel == 3)
        {
            return 39000f;
        }

        return 9000f;
    }

    /// <summary>
    /// Gets Big Win Last Frame
    /// </summary>     
    public int GetBigWinLastFrame()
    {   
        return 0;
    }

    public virtual void InitDoubleMoneyBurstCelebrationCoords(PhantomArrayList<PhantomRect> pList_CoordInput)
    {
        // Must be called before AddTallyMeter and StartBigWinAnimation. The list is indexed by the
        // POSITION_ constants, so it needs at least POSITION_COUNT entries.
        pList_DoubleMoneyBurstCelebrationCoords = pList_CoordInput;
    }
       
    public void AddTallyMeter(PhantomTexture pTexture_BigWin, AnimatingTileMap animTileMap_BigWinTally, PhantomFont pFontTally)
    {
        pSprite_BigWin = new PhantomSprite(pTexture_BigWin);
        pSprite_BigWin.SetMidPosition(pList_DoubleMoneyBurstCelebrationCoords[HydraDoubleMoneyBurstSlotCelebrationsEnums.POSITION_BIG_WIN_START_RECT].Center());
        pSprite_BigWin.SetFadeLevel(0.0f);

        pSprite_BigWinTally = new PhantomSprite(animTileMap_BigWinTally);
        pSprite_BigWinTally.SetMidPosition(pList_DoubleMoneyBurstCelebrationCoords[HydraDoubleMoneyBurstSlotCelebrationsEnums.POSITION_BIG_WIN_TALLY_METER_LEFT_RECT].Center());
        // The animation starts now but stays invisible at fade level 0 until the big-win sequence
        // fades it in.
        pSprite_BigWinTally.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
        pSprite_BigWinTally.SetFadeLevel(0.0f);

        pSprite_BigWinTallyFont = new PhantomSprite(string.Empty, pFontTally);
        pSprite_BigWinTallyFont.SetMidPosition(pList_DoubleMoneyBurstCelebrationCoords[HydraDoubleMoneyBurstSlotCelebrationsEnums.POSITION_BIG_WIN_TALLY_FONT_RECT].Center());
        // Text is drawn within the width of the font rect.
        pSprite_BigWinTallyFont.SetDrawWithinWidth(pList_DoubleMoneyBurstCelebrationCoords[HydraDoubleMoneyBurstSlotCelebrationsEnums.POSITION_BIG_WIN_TALLY_FONT_RECT].w);
        pSprite_BigWinTallyFont.SetFadeLevel(0.0f);
    }

    public void AddMainAreaTileMap(PhantomTileMap pTileMap, int celebrationLevel, PhantomRect pRect)
    {
        pRect_MainAreaTexture[celebrationLevel] = pRect;
        pSprite_MainAreaTexture[celebrationLevel] = new PhantomSprite(pTileMap);
        pSprite_MainAreaTexture[celebrationLevel].SetMidPosition(pRect_MainAreaTexture[celebrationLevel].Center());
        pSprite_MainAreaTexture[celebrationLevel].SetFadeLevel(0f);
    }

    public void AddMainAreaAnimatingTileMap(AnimatingTileMap pAnimTileMap, int celebrationLevel, PhantomRect pRect)
    {
        pRect_MainAreaTexture[celebrationLevel] = pRect;
        pSprite_MainAreaTexture[celebrationLevel] = new PhantomSprite(pAnimTileMap);
        pSprite_MainAreaTexture[celebrationLevel].SetMidPosition(pRect_MainAreaTexture[celebrationLevel].Center());
        pSprite_MainAreaTexture[celebrationLevel].SetFadeLevel(0f);
    }

    public void AddMainAreaCelebrationCountup(int iCelebrationLevel, PhantomRect pRectPosition)
    {
        pRects_CelebrationCountupRects[iCelebrationLevel] = pRectPosition;
    }
        
    /// <summary>
    /// Makes sure all textures are updated and the correct one is displayed.
    /// </summary>
    public override void DrawMainAreaCelebrations()
    {   
        pSprite_BigWin.Draw();
    }

    /// <summary>
    /// Draw any textures to be displayed on the background.
    /// </summary>
    public virtual void DrawBackGroundCelebrations()
    {
        if (bDisplayEncouragementText)
        {
            // When enabled, the encouragement text replaces the win-amount text on every draw.
            pSprite_WinAmount.SetText(sEncouragementText);
        }

        if (pSprite_WinAmount != null)
            pSprite_WinAmount.Draw();

        pSprite_BigWinTally.Draw();
        pSprite_BigWinTallyFont.Draw();
    }

    public override void Update()
    {
        base.Update();
        
        pSprite_BigWinTally.Update();
        pSprite_BigWinTallyFont.Update();
        pSprite_BigWin.Update();
    }

    protected override void UpdateWinAmount()
    {
        base.UpdateWinAmount();

        // Tally text shows the current accumulator value in penny denomination. The flag passed is
        // true when the bet per line is below 100.
        string winAmount = PhantomSlotUtil.GetCreditsString(m_Accumulator_winAmount.GetCurrentValue(), SlotMachineDenominations.PENNY, m_bShowWinAsCash, false, m_iBetPerLine < 100L, m_iBetPerLine);

        if (pSprite_BigWinTallyFont != null)
        {
            pSprite_BigWinTallyFont.SetText(winAmount);
        }
    }
}
}
