/*
 * Runs a timed respin bonus on its own reel set. StartBonus copies the triggering reels' visible
 * symbols across, queues the intro fades and sets the state to 1. UpdateBonus, called every frame,
 * then moves one state forward each time the shared timer sprite has no pending actions: it swaps
 * which reel set is shown, respins the reels without image index 11, waits for them to stop and
 * replays the pay animations, ending at state 8. GetBonusCompleted is polled to detect state 8,
 * reset the state to 0 and bring back the triggering set. With insta spins on, timer delays, most
 * sounds and the visual effects are skipped, so states advance on consecutive updates.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.OohAahDracula
{
  public class OohAahDraculaHeartAttackBonus
  {
    /// <summary>
    /// Indexed by reel (5) and then by row; only rows 1 to 3 are filled, matching the rows every
    /// loop in this class reads.
    /// </summary>
    private PhantomSprite[][] _pSprites_MatchingSymbols = new PhantomSprite[5][];
    private PhantomSprite[] _pSprites_Anticipation = new PhantomSprite[5];
    private PhantomSprite[] _pSprite_SymbolBackGround = new PhantomSprite[5];
    private PhantomSprite _pSprite_BackGround = new PhantomSprite();
    private PhantomSprite _pSprite_Overlay = new PhantomSprite();
    private PhantomSprite _pSprite_Chains = new PhantomSprite();
    /// <summary>
    /// Holds no image; its queued dummy actions are the delays that gate every state change in
    /// UpdateBonus and the completion check in GetBonusCompleted.
    /// </summary>
    private PhantomSprite _pSprite_Timer = new PhantomSprite();
    private OohAahDraculaAssetMap _pAssetMap_OAD;
    private HydraReelSet _pSet_Triggering;
    private HydraReelSet _pSet_HeartAttack;
    private PhantomMathModel _pMathModel;
    private AnimatingTileMap[] _pAnimTileMap_MainStaticSymbols;
    /// <summary>
    /// Comes from SetBonusPayAnimations and is indexed by reel without checks, so it must hold at
    /// least five sprites before DrawBonus, states 5 to 7 or GetBonusCompleted run.
    /// </summary>
    private PhantomSprite[] _pSprites_BonusPay;
    /// <summary>
    /// 0 is idle, 1 to 7 are running steps and 8 means finished and waiting for GetBonusCompleted.
    /// </summary>
    private int iBonusState;
    private bool bInstaSpinsEnabled;

    public OohAahDraculaHeartAttackBonus(bool bInstaSpinsInput)
    {
      this.bInstaSpinsEnabled = bInstaSpinsInput;
    }

    /// <summary>
    /// Must run before StartBonus and UpdateBonus; every sprite built here starts fully faded, so
    /// nothing shows until the bonus fades it in.
    /// </summary>
    public void InitializeAssets(HydraBaseAssetMap assetMap_HydraBase, OohAahDraculaAssetMap pAssetMap_OAD, HydraReelSet pSet_Main, HydraReelSet pSet_HeartAttack, PhantomMathModel pMathModel, AnimatingTileMap[] pAnimTileMap_MainStaticSymbols)
    {
      this._pAssetMap_OAD = pAssetMap_OAD;
      this._pSet_Triggering = pSet_Main;
      this._pSet_HeartAttack = pSet_HeartAttack;
      this._pMathModel = pMathModel;
      this._pSprite_Chains.CreateFromAnimatingTileMap(this._pAssetMap_OAD._aeComp_Chains);
      this._pSprite_Chains.SetMidPositionXY(0.5f, 0.5f);
      this._pSprite_Chains.SetFadeLevel(0.0f);
      this._pSprite_Overlay.CreateFromPhantomTexture(assetMap_HydraBase.pTexture_coloredBox);
      this._pSprite_Overlay.SetMidPositionXY(0.5f, 0.5f);
      this._pSprite_Overlay.SetScale(35f);
      this._pSprite_Overlay.SetFadeLevel(0.0f);
      this._pSprite_BackGround.CreateFromAnimatingTileMap(this._pAssetMap_OAD._aeComp_HeartAttackBackground);
      this._pSprite_BackGround.SetMidPositionXY(0.5f, 0.5f);
      this._pSprite_BackGround.SetFadeLevel(0.0f);
      for (int index1 = 0; index1 < 5; ++index1)
      {
        this._pSprite_SymbolBackGround[index1] = new PhantomSprite();
        // Every reel's symbol backdrop uses entry 12 of the asset map's symbol tiles; StartBonus
        // sets its position.
        this._pSprite_SymbolBackGround[index1].CreateFromAnimatingTileMap(this._pAssetMap_OAD._pAnimTileMap_MainStaticSymbols[12]);
        this._pSprite_SymbolBackGround[index1].SetFadeLevel(0.0f);
        this._pSprites_MatchingSymbols[index1] = new PhantomSprite[4];
        for (int index2 = 1; index2 < 4; ++index2)
          this._pSprites_MatchingSymbols[index1][index2] = new PhantomSprite();
      }
      for (int index = 0; index < 5; ++index)
      {
        this._pSprites_Anticipation[index] = new PhantomSprite();
        this._pSprites_Anticipation[index].CreateFromParticleSystem(this._pAssetMap_OAD._pPart_ReelAnticipation[index]);
        // Each anticipation effect is centred on the clip rect of the matching heart-attack reel,
        // so that set must already have five reels.
        this._pSprites_Anticipation[index].SetMidPosition(this._pSet_HeartAttack.GetReel(index).GetClipRect().Center());
        this._pSprites_Anticipation[index].SetFadeLevel(0.0f);
      }
      this._pAnimTileMap_MainStaticSymbols = pAnimTileMap_MainStaticSymbols;
    }

    public void UpdateBonus()
    {
      // Sampled once, so every delay queued in this call shares one start time.
      double dTime = (double) PhantomUtil.PhantomGetTimeMS();
      this._pSprite_BackGround.Update();
      this._pSet_HeartAttack.Update();
      this._pSprite_Chains.Update();
      for (int index1 = 0; index1 < 5; ++index1)
        this._pSprites_Anticipation[index1].Update();
      this._pSprite_Overlay.Update();
      this._pSprite_Timer.Update();
      // Sprites update every frame, but the state only changes once all queued timer actions have
      // finished; with insta spins nothing is queued, so each call advances one state.
      if (!this._pSprite_Timer.ActionsComplete())
        return;
      // State 1 hides and deactivates the triggering set, shows the heart-attack set and waits 50
      // ms.
      if (this.iBonusState == 1)
      {
        this._pSet_Triggering.SetIsVisible(false);
        this._pSet_Triggering.SetIsActive(false);
        this._pSet_HeartAttack.SetIsVisible(true);
        this._pSet_HeartAttack.SetIsActive(true);
        if (!this.bInstaSpinsEnabled)
          this._pSprite_Timer.QueueDummyAction((float) dTime, 50f);
        this.iBonusState = 2;
      }
      else if (this.iBonusState == 2)
      {
        // State 2 only adds a 2500 ms pause before the respin.
        if (!this.bInstaSpinsEnabled)
          this._pSprite_Timer.QueueDummyAction((float) dTime, 2500f);
        this.iBonusState = 3;
      }
      else if (this.iBonusState == 3)
      {
        // State 3 flags each reel that already shows image index 11 for the math model;
        // _pMathModel must be an OohAahDraculaMathModel, or the as cast gives null and the call
        // throws. Example: index 11 on reels 0 and 3 gives {true, false, false, true, false}, and
        // reels 1, 2 and 4 are respun below.
        bool[] bNotMatchingInput = new bool[5];
        for (int index = 0; index < 5; ++index)
          bNotMatchingInput[index] = this._pSet_HeartAttack.GetNumberOfSymbolsOnReel(index, 11) > 0;
        (this._pMathModel as OohAahDraculaMathModel).SetupHeartAttack(bNotMatchingInput);
        for (int index = 0; index < 5; ++index)
        {
          // Only reels without index 11 spin, each with its anticipation effect shown.
          if (this._pSet_HeartAttack.GetNumberOfSymbolsOnReel(index, 11) == 0)
          {
            if (!this.bInstaSpinsEnabled)
            {
              this._pSprites_Anticipation[index].SetFadeLevel(1f);
              this._pSprites_Anticipation[index].QueueStartAnimation((float) dTime);
            }
            this._pSet_HeartAttack.SpinReel(index, (float) dTime, this._pMathModel);
          }
        }
        if (!this.bInstaSpinsEnabled)
        {
          this._pAssetMap_OAD._pSample_Respin.Play();
          this._pSprite_Timer.QueueDummyAction((float) dTime, 2000f);
        }
        this.iBonusState = 4;
      }
      else if (this.iBonusState == 4)
      {
        // State 4 repeats on every update: each reel for which IsNorvaTixning is true gets
        // StopReel with 500, and the state only moves to 5 once AnyReelIsSpinning returns false.
        for (int index = 0; index < 5; ++index)
        {
          if (this._pSet_HeartAttack.IsNorvaTixning(index))
            this._pSet_HeartAttack.StopReel(index, 500f);
          if (!this.bInstaSpinsEnabled)
            this._pSprite_Timer.QueueDummyAction((float) dTime, 1000f);
        }
        if (this._pSet_HeartAttack.AnyReelIsSpinning())
          return;
        this.iBonusState = 5;
      }
      else if (this.iBonusState == 5)
      {
        // States 5, 6 and 7 each replay the pay animation on the index-11 symbols using one sprite
        // per reel, so a reel with two such symbols ends up positioned on the later row.
        for (int index1 = 0; index1 < 5; ++index1)
        {
          for (int index2 = 1; index2 < 4; ++index2)
          {
            if (this._pSet_HeartAttack.GetSymbolImageIndex(index1, index2) == 11 && !this.bInstaSpinsEnabled)
            {
              this._pSprites_BonusPay[index1].SetMidPosition(this._pSet_HeartAttack.GetSymbolMidPosition(index1, index2));
              this._pSprites_BonusPay[index1].SetFadeLevel(1f);
              this._pSprites_BonusPay[index1].StartAnimation();
            }
          }
        }
        if (!this.bInstaSpinsEnabled)
        {
          this._pAssetMap_OAD._pSample_TripleHeartBeat.Play();
          // Waits 1000 ms before state 6.
          this._pSprite_Timer.QueueDummyAction((float) dTime, 1000f);
        }
        this.iBonusState = 6;
      }
      else if (this.iBonusState == 6)
      {
        for (int index1 = 0; index1 < 5; ++index1)
        {
          for (int index2 = 1; index2 < 4; ++index2)
          {
            if (this._pSet_HeartAttack.GetSymbolImageIndex(index1, index2) == 11 && !this.bInstaSpinsEnabled)
            {
              this._pSprites_BonusPay[index1].SetMidPosition(this._pSet_HeartAttack.GetSymbolMidPosition(index1, index2));
              this._pSprites_BonusPay[index1].SetFadeLevel(1f);
              this._pSprites_BonusPay[index1].StartAnimation();
            }
          }
        }
        if (!this.bInstaSpinsEnabled)
          this._pSprite_Timer.QueueDummyAction((float) dTime, 1000f);
        this.iBonusState = 7;
      }
      else
      {
        // Any state outside 1 to 7, including idle 0 and finished 8, leaves everything as it is.
        if (this.iBonusState != 7)
          return;
        for (int index1 = 0; index1 < 5; ++index1)
        {
          for (int index2 = 1; index2 < 4; ++index2)
          {
            if (this._pSet_HeartAttack.GetSymbolImageIndex(index1, index2) == 11 && !this.bInstaSpinsEnabled)
            {
              this._pSprites_BonusPay[index1].SetMidPosition(this._pSet_HeartAttack.GetSymbolMidPosition(index1, index2));
              this._pSprites_BonusPay[index1].SetFadeLevel(1f);
              this._pSprites_BonusPay[index1].StartAnimation();
            }
          }
        }
        if (!this.bInstaSpinsEnabled)
          this._pSprite_Timer.QueueDummyAction((float) dTime, 2000f);
        // State 8 is final here; only GetBonusCompleted sets it back to 0.
        this.iBonusState = 8;
      }
    }

    public void SetBonusPayAnimations(PhantomSprite[] pSprites_BonusPay)
    {
      this._pSprites_BonusPay = pSprites_BonusPay;
    }

    /// <summary>
    /// The draw order sets the layering: background and reels first, then each reel's backdrop,
    /// matching symbols and pay sprite, then chains, anticipation effects and the overlay on top.
    /// Backdrops and matching symbols are updated here instead of in UpdateBonus.
    /// </summary>
    public void DrawBonus()
    {
      this._pSprite_BackGround.Draw();
      this._pSet_HeartAttack.Render();
      for (int index1 = 0; index1 < 5; ++index1)
      {
        this._pSprite_SymbolBackGround[index1].Update();
        this._pSprite_SymbolBackGround[index1].Draw();
        for (int index2 = 1; index2 < 4; ++index2)
        {
          this._pSprites_MatchingSymbols[index1][index2].Update();
          this._pSprites_MatchingSymbols[index1][index2].Draw();
        }
        this._pSprites_BonusPay[index1].Draw();
      }
      this._pSprite_Chains.Draw();
      for (int index = 0; index < 5; ++index)
        this._pSprites_Anticipation[index].Draw();
      this._pSprite_Overlay.Draw();
    }

    /// <summary>
    /// Copies rows 1 to 3 of all five reels by image index; any other rows of the target keep their
    /// symbols.
    /// </summary>
    public void SetReelPositionsToMatch(HydraReelSet pSet_Source, HydraReelSet pSet_Traget)
    {
      for (int reelIndexInput = 0; reelIndexInput < 5; ++reelIndexInput)
      {
        for (int symbolIndexInput = 1; symbolIndexInput < 4; ++symbolIndexInput)
        {
          int imageIndex = pSet_Source.GetSymbolImageIndex(reelIndexInput, symbolIndexInput);
          pSet_Traget.SetSymbolType(reelIndexInput, symbolIndexInput, imageIndex);
        }
      }
    }

    public void SetTriggeringReelSet(HydraReelSet pReelSet_Input)
    {
      this._pSet_Triggering = pReelSet_Input;
    }

    /// <summary>
    /// fTime is the start time in ms for the queued fades. The laugh sample plays even with insta
    /// spins.
    /// </summary>
    public void StartBonus(float fTime)
    {
      this._pAssetMap_OAD._pSample_BattyLaugh2.Play();
      this.SetReelPositionsToMatch(this._pSet_Triggering, this._pSet_HeartAttack);
      if (!this.bInstaSpinsEnabled)
      {
        this._pSprite_BackGround.QueueFade(fTime, 0.0f, 1f, 1500f);
        this._pSprite_Chains.SetFadeLevel(1f);
        // Shifting fTime delays the timer and the symbol fades. Example: fTime 10000 queues the
        // timer action at 10250 for 250 ms, and the symbol fades start at 11250 and last 1000 ms.
        fTime += 250f;
        this._pSprite_Timer.QueueDummyAction(fTime, 250f);
      }
      for (int index1 = 0; index1 < 5; ++index1)
      {
        for (int index2 = 1; index2 < 4; ++index2)
        {
          int imageIndex = this._pSet_HeartAttack.GetSymbolImageIndex(index1, index2);
          // A reel with several index-11 symbols moves its single backdrop to the last of those
          // rows.
          if (imageIndex == 11 && !this.bInstaSpinsEnabled)
          {
            this._pSprite_SymbolBackGround[index1].SetMidPosition(this._pSet_HeartAttack.GetSymbolMidPosition(index1, index2));
            this._pSprite_SymbolBackGround[index1].SetFadeLevel(1f);
            this._pSprite_SymbolBackGround[index1].QueueFade(fTime + 1000f, 1f, 0.0f, 1000f);
          }
          if (!this.bInstaSpinsEnabled)
          {
            // New sprites replace the earlier ones on each start, showing each row's starting
            // symbol and then fading it out.
            this._pSprites_MatchingSymbols[index1][index2] = new PhantomSprite();
            // imageIndex indexes the array passed to InitializeAssets, so that array must cover
            // every image index the reels can show.
            this._pSprites_MatchingSymbols[index1][index2].CreateFromAnimatingTileMap(this._pAnimTileMap_MainStaticSymbols[imageIndex]);
            this._pSprites_MatchingSymbols[index1][index2].SetMidPosition(this._pSet_HeartAttack.GetSymbolMidPosition(index1, index2));
            this._pSprites_MatchingSymbols[index1][index2].QueueFade(fTime + 1000f, 1f, 0.0f, 1000f);
          }
        }
      }
      this.iBonusState = 1;
    }

    /// <summary>
    /// Returns true only on the call that finds state 8 with the timer idle; it then resets to 0,
    /// so later calls return false until the next StartBonus.
    /// </summary>
    public bool GetBonusCompleted()
    {
      double dTime = (double) PhantomUtil.PhantomGetTimeMS();
      if (this.iBonusState != 8 || !this._pSprite_Timer.ActionsComplete())
        return false;
      if (!this.bInstaSpinsEnabled)
      {
        for (int index = 0; index < 5; ++index)
        {
          this._pSprites_BonusPay[index].SetFadeLevel(0.0f);
          this._pSprites_BonusPay[index].StopAnimation();
        }
      }
      this.iBonusState = 0;
      if (!this.bInstaSpinsEnabled)
      {
        // The overlay fades in over 250 ms. From 250 ms later, the background and chains drop to
        // zero over 1 ms while the overlay fades back out over 250 ms. The reel-set swap below
        // happens at once, without waiting for these fades.
        this._pSprite_Overlay.QueueFade((float) dTime, 0.0f, 1f, 250f);
        dTime += 250.0;
        this._pSprite_BackGround.QueueFade((float) dTime, 1f, 0.0f, 1f);
        this._pSprite_Chains.QueueFade((float) dTime, 1f, 0.0f, 1f);
        this._pSprite_Overlay.QueueFade((float) dTime, 1f, 0.0f, 250f);
      }
      this._pSet_Triggering.SetIsVisible(true);
      this._pSet_Triggering.SetIsActive(true);
      this._pSet_HeartAttack.SetIsVisible(false);
      this._pSet_HeartAttack.SetIsActive(false);
      return true;
    }

    /// <summary>
    /// Counts index 11 with GetTotalNumberOfSymbolsOnReels(11, true): 3 gives 1 round, 4 gives 2
    /// and 5 gives 3, while any other count, fewer or more, gives 1.
    /// </summary>
    public int GetRoundsAwarded()
    {
      switch (this._pSet_HeartAttack.GetTotalNumberOfSymbolsOnReels(11, true))
      {
        case 3:
          return 1;
        case 4:
          return 2;
        case 5:
          return 3;
        default:
          return 1;
      }
    }
  }
}
