/*
 * Runs the fishing bonus. ShouldFeatureTrigger checks the reels for lures, ResetFishPond prices
 * and lays out the pond for a bet, and AnimateBonus picks a catch from the math model and queues
 * its timed scene and sounds. Per-frame Update and the polled methods ReadyToCountUp and
 * BonusCompleted then step iCurrentState through 1 (catch playing), 2 (win counting) and 3 (scene
 * returning), then back to 0. pSprite_Timer gates each step: a phase queues a dummy action on it,
 * and the next state change waits until its actions finish. Caught fish are flagged so that their
 * labels on the progressive bar alternate with an awarded image.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.ReelEmIn2CatchTheBigOne
{
  /// <summary>
  /// One instance serves a whole bonus session: ResetFishPond starts a new pond, and AnimateBonus
  /// is called once for each catch.
  /// </summary>
  public class ReelEmIn2FishingFeature
  {
    private ReelEmIn2AssetMap _pAssetMap;

    private HydraReelSet _pReelSet;

    private ReelEmIn2MathModel _pMathModel;

    private HydraSlotCelebrations _pSlotCelebrationManager;

    /// <summary>
    /// Set by ResetFishPond. Every prize shown or paid is a math-model value multiplied by this,
    /// and a value of 100 or more switches the third argument passed to GetMoneyStringFromPennies.
    /// </summary>
    private long lBetPerLine;

    /// <summary>
    /// These arrays of nine are indexed by fish id 0 to 8. Id 0 is the boot, and no method fills
    /// slot 0.
    /// </summary>
    private PhantomSprite[] pSprites_FishSwimming = new PhantomSprite[9];

    private PhantomSprite[] pSprites_FishBite = new PhantomSprite[9];

    private PhantomSprite[] pSprites_FishValues = new PhantomSprite[9];

    private PhantomSprite[] pSprites_FishValueAwarded = new PhantomSprite[9];

    private PhantomSprite pSprite_ProgressiveBar = new PhantomSprite();

    private PhantomSprite pSprite_FSBackground = new PhantomSprite();

    private PhantomSprite pSprite_FSAmbience = new PhantomSprite();

    private PhantomSprite pSprite_Timer = new PhantomSprite();

    private PhantomSprite pSprite_ProgressiveBarTimer = new PhantomSprite();

    private PhantomSprite pSprite_AwardedTimer = new PhantomSprite();

    private PhantomSprite pSprite_Fisherman = new PhantomSprite();

    private PhantomSprite pSprite_FishCaught = new PhantomSprite();

    private PhantomSprite pSprite_FishPrize = new PhantomSprite();

    private PhantomSprite pSprite_FishPaths = new PhantomSprite();

    private PhantomSprite pSprite_Bubbles = new PhantomSprite();

    private PhantomSprite pSprite_ReelFrame = new PhantomSprite();

    private PhantomSprite pSprite_FSInfoText = new PhantomSprite();

    /// <summary>
    /// Chooses how Update ends a catch. True brings the reels and info text back; false, after a
    /// consolation or the rainbow fish, fades the bonus background out instead.
    /// </summary>
    private bool bNeedToFadeInFSInfotext = true;

    /// <summary>
    /// Set when the progressive bar timer has finished in state 1 and cleared in state 0. Draw
    /// shows the fish labels only while it is true.
    /// </summary>
    private bool bProgressiveBarDisplayed;

    /// <summary>
    /// Phase of the two-second blink on caught fish, flipped each time pSprite_AwardedTimer runs
    /// out.
    /// </summary>
    private bool bAwardedBeingDisplayed;

    /// <summary>
    /// Layer in each award composition that receives the prize text; all nine entries are 0.
    /// </summary>
    private int[] iTallyLayer = new int[9];

    /// <summary>
    /// First path layer of each fish, matching the numbers ResetFishPond passes. Update uses it to
    /// clear a caught fish's path, so the two lists must stay in step.
    /// </summary>
    private int[] iSwimLayer = new int[9];

    /// <summary>
    /// Label colours for fish 1 to 7. Fish 8 keeps the colour of its own font, and slot 0 is never
    /// assigned.
    /// </summary>
    private PhantomColor[] pColor_Font = new PhantomColor[9];

    /// <summary>
    /// Prize chosen by the latest AnimateBonus, which GetBonusWinAmount reads, so that method needs
    /// a catch to have been made first.
    /// </summary>
    private ReelEmIn2Prize prizeFish;

    /// <summary>
    /// Set true when a catch's closing sequence finishes; nothing in this class clears it.
    /// </summary>
    public bool bNeedToRespin;

    /// <summary>
    /// Catches since ResetFishPond. With 7 already made, the next non-consolation catch is the
    /// rainbow fish.
    /// </summary>
    public int iFishCaught;

    /// <summary>
    /// Catch id of the current prize: 0 for the boot, 8 for the rainbow fish.
    /// </summary>
    private int iNextFish;

    /// <summary>
    /// 0 idle or finished, 1 catch sequence running, 2 win being counted, 3 scene scrolling back.
    /// </summary>
    private int iCurrentState;

    /// <summary>
    /// Per fish id, whether it was caught since ResetFishPond. ReadyToCountUp sets it, and it
    /// drives the awarded blink.
    /// </summary>
    private bool[] bFishWasCaught = new bool[9];

    /// <summary>
    /// When true, AnimateBonus and Update leave out the timed scene animations and sounds, so the
    /// states advance without waiting on them.
    /// </summary>
    private bool bInstaSpinsEnabled;

    /// <summary>
    /// InitPhantomSprites runs here, so the asset map must already hold its compositions, textures
    /// and fonts.
    /// </summary>
    public ReelEmIn2FishingFeature(ReelEmIn2AssetMap pAssetMap, HydraReelSet pReelSet, ReelEmIn2MathModel pMathModel, HydraSlotCelebrations pSlotCelebrationManager, bool bInstaSpinsEnabledIn)
    {
      this._pAssetMap = pAssetMap;
      this._pReelSet = pReelSet;
      this._pMathModel = pMathModel;
      this._pSlotCelebrationManager = pSlotCelebrationManager;
      this.bInstaSpinsEnabled = bInstaSpinsEnabledIn;
      this.InitPhantomSprites();
      this.pColor_Font[1] = new PhantomColor(0.827451f, 0.4392157f, 0.99607843f, 1f);
      this.pColor_Font[2] = new PhantomColor(0.9882353f, 0.32156864f, 0.9882353f, 1f);
      this.pColor_Font[3] = new PhantomColor(0.41568628f, 0.56078434f, 1f, 1f);
      this.pColor_Font[4] = new PhantomColor(0.42745098f, 0.96862745f, 0.24705882f, 1f);
      this.pColor_Font[5] = new PhantomColor(1f, 0.93333334f, 0.38039216f, 1f);
      this.pColor_Font[6] = new PhantomColor(0.972549f, 0.6627451f, 0.101960786f, 1f);
      this.pColor_Font[7] = new PhantomColor(1f, 0.16862746f, 0.16862746f, 1f);
      this.iTallyLayer[0] = 0;
      this.iTallyLayer[1] = 0;
      this.iTallyLayer[2] = 0;
      this.iTallyLayer[3] = 0;
      this.iTallyLayer[4] = 0;
      this.iTallyLayer[5] = 0;
      this.iTallyLayer[6] = 0;
      this.iTallyLayer[7] = 0;
      this.iTallyLayer[8] = 0;
      // The same start layers that ResetFishPond passes to SetupFishPathForFish.
      this.iSwimLayer[1] = 23;
      this.iSwimLayer[2] = 29;
      this.iSwimLayer[3] = 20;
      this.iSwimLayer[4] = 17;
      this.iSwimLayer[5] = 26;
      this.iSwimLayer[6] = 32;
      this.iSwimLayer[7] = 14;
    }

    /// <summary>
    /// Takes the reel frame and info-text sprites so Update can fade them back in, replacing the
    /// sprites made by the field initialisers.
    /// </summary>
    public void ImportGameSprites(PhantomSprite pSprite_ReelFrameInput, PhantomSprite pSprite_FSInfoTextInput)
    {
      this.pSprite_ReelFrame = pSprite_ReelFrameInput;
      this.pSprite_FSInfoText = pSprite_FSInfoTextInput;
    }

    /// <summary>
    /// Builds every sprite from the asset map and positions it. Scene sprites start fully faded,
    /// and the fisherman and catch start at y -0.5, from where AnimateBonus moves them to 0.5.
    /// </summary>
    public void InitPhantomSprites()
    {
      this.pSprite_FishPaths.CreateFromAnimatingTileMap(this._pAssetMap.pAEComp_BonusFishPaths);
      this.pSprite_FishPaths.SetMidPositionXY(0.5f, 0.5f);
      this.pSprite_ProgressiveBar.CreateFromPhantomTexture(this._pAssetMap.pTexture_ProgressiveBar);
      this.pSprite_ProgressiveBar.SetMidPosition(this._pAssetMap.pCoordLoader.GetRect(24).Center());
      this.pSprite_ProgressiveBar.SetFadeLevel(0f);
      this.pSprite_Fisherman.CreateFromAnimatingTileMap(this._pAssetMap.pAEComp_Fisherman[0]);
      this.pSprite_Fisherman.SetMidPositionXY(0.5f, -0.5f);
      this.pSprite_Fisherman.SetFadeLevel(0f);
      this.pSprite_FishCaught.CreateFromAnimatingTileMap(this._pAssetMap.pAEComp_FishAward[1]);
      this.pSprite_FishCaught.SetMidPositionXY(0.5f, -0.5f);
      this.pSprite_FishCaught.SetFadeLevel(0f);
      // AnimateBonus rebuilds pSprite_FishCaught and this text for each catch.
      this.pSprite_FishPrize.CreateFromText("214", this._pAssetMap.pFont_Tally);
      this.pSprite_FishCaught.GetAEComp().ReplaceLayerWithPhantomSprite(this.iTallyLayer[1], this.pSprite_FishPrize, false);
      this.pSprite_FishCaught.GetAEComp().SetAttachedLayersToAnimateSimultaneously(true);
      this.pSprite_Bubbles.CreateFromParticleSystem(this._pAssetMap.pPart_TransitionBubbles);
      this.pSprite_Bubbles.SetMidPositionXY(0.5f, 0.5f);
      this.pSprite_Bubbles.SetFadeLevel(0f);
      this.pSprite_FSBackground.CreateFromAnimatingTileMap(this._pAssetMap.pAEComp_FishingFeatureFSBackground);
      this.pSprite_FSBackground.SetMidPositionXY(0.5f, 0.5f);
      this.pSprite_FSBackground.SetFadeLevel(0f);
      this.pSprite_FSAmbience.CreateFromParticleSystem(this._pAssetMap.pPart_FSBackground);
      this.pSprite_FSAmbience.SetMidPositionXY(0.5f, 0.5f);
      this.pSprite_FSAmbience.SetFadeLevel(0f);
      // Fish 1 to 8 each get a value label, given its amount later by SetupFishPathForFish or
      // ResetFishPond, and an awarded image that starts hidden.
      int iFish = 1;
      for (; iFish <= 8; iFish++)
      {
        this.pSprites_FishValues[iFish] = new PhantomSprite();
        this.pSprites_FishValues[iFish].CreateFromText(iFish.ToString(), this._pAssetMap.pFont_Fish);
        this.pSprites_FishValueAwarded[iFish] = new PhantomSprite();
        if (iFish != 0)
        {
          this.pSprites_FishValueAwarded[iFish].CreateFromPhantomTexture(this._pAssetMap.pTextures_PrizeAwarded[iFish]);
        }
        this.pSprites_FishValueAwarded[iFish].SetFadeLevel(0f);
      }
      // The loop has left iFish at 9, so the rainbow slot is recreated in its own font with a
      // placeholder that ResetFishPond overwrites.
      this.pSprites_FishValues[8].CreateFromText(iFish.ToString(), this._pAssetMap.pFont_Rainbow);
      // Each fish's label and awarded image share one rect, so the blink in UpdateFishPrizes swaps
      // them in place. The label is also held to the rect's width.
      this.pSprites_FishValues[1].SetMidPosition(this._pAssetMap.pCoordLoader.GetRect(26).Center());
      this.pSprites_FishValues[1].SetDrawWithinWidth(this._pAssetMap.pCoordLoader.GetRect(26).w);
      this.pSprites_FishValues[2].SetMidPosition(this._pAssetMap.pCoordLoader.GetRect(27).Center());
      this.pSprites_FishValues[2].SetDrawWithinWidth(this._pAssetMap.pCoordLoader.GetRect(27).w);
      this.pSprites_FishValues[3].SetMidPosition(this._pAssetMap.pCoordLoader.GetRect(30).Center());
      this.pSprites_FishValues[3].SetDrawWithinWidth(this._pAssetMap.pCoordLoader.GetRect(30).w);
      this.pSprites_FishValues[4].SetMidPosition(this._pAssetMap.pCoordLoader.GetRect(31).Center());
      this.pSprites_FishValues[4].SetDrawWithinWidth(this._pAssetMap.pCoordLoader.GetRect(31).w);
      this.pSprites_FishValues[5].SetMidPosition(this._pAssetMap.pCoordLoader.GetRect(25).Center());
      this.pSprites_FishValues[5].SetDrawWithinWidth(this._pAssetMap.pCoordLoader.GetRect(25).w);
      this.pSprites_FishValues[6].SetMidPosition(this._pAssetMap.pCoordLoader.GetRect(28).Center());
      this.pSprites_FishValues[6].SetDrawWithinWidth(this._pAssetMap.pCoordLoader.GetRect(28).w);
      this.pSprites_FishValues[7].SetMidPosition(this._pAssetMap.pCoordLoader.GetRect(29).Center());
      this.pSprites_FishValues[7].SetDrawWithinWidth(this._pAssetMap.pCoordLoader.GetRect(29).w);
      this.pSprites_FishValues[8].SetMidPosition(this._pAssetMap.pCoordLoader.GetRect(32).Center());
      this.pSprites_FishValues[8].SetDrawWithinWidth(this._pAssetMap.pCoordLoader.GetRect(32).w);
      this.pSprites_FishValueAwarded[1].SetMidPosition(this._pAssetMap.pCoordLoader.GetRect(26).Center());
      this.pSprites_FishValueAwarded[2].SetMidPosition(this._pAssetMap.pCoordLoader.GetRect(27).Center());
      this.pSprites_FishValueAwarded[3].SetMidPosition(this._pAssetMap.pCoordLoader.GetRect(30).Center());
      this.pSprites_FishValueAwarded[4].SetMidPosition(this._pAssetMap.pCoordLoader.GetRect(31).Center());
      this.pSprites_FishValueAwarded[5].SetMidPosition(this._pAssetMap.pCoordLoader.GetRect(25).Center());
      this.pSprites_FishValueAwarded[6].SetMidPosition(this._pAssetMap.pCoordLoader.GetRect(28).Center());
      this.pSprites_FishValueAwarded[7].SetMidPosition(this._pAssetMap.pCoordLoader.GetRect(29).Center());
      this.pSprites_FishValueAwarded[8].SetMidPosition(this._pAssetMap.pCoordLoader.GetRect(32).Center());
    }

    /// <summary>
    /// Makes the swimming and bite animations and a coloured prize label for one fish, then drops
    /// them into three consecutive layers of the fish-path composition starting at
    /// iFishStartingLayer. With bShouldBeVisable false the new sprites are never built from assets,
    /// so the same call clears a caught fish from the path. The bar label always receives the prize
    /// text and is faded out here; ResetFishPond fades it back in.
    /// </summary>
    public void SetupFishPathForFish(int iFishID, int iFishStartingLayer, bool bShouldBeVisable)
    {
      // Id 0 is the boot, which has no path or label.
      if (iFishID == 0)
      {
        return;
      }
      this.pSprites_FishSwimming[iFishID] = new PhantomSprite();
      this.pSprites_FishBite[iFishID] = new PhantomSprite();
      PhantomSprite phantomSprite = new PhantomSprite();
      // Prize in pennies; for example, a fish value of 50 at 20 per line gives 1000.
      long lPrize = (long)this._pMathModel.GetPrizeValueForFish(iFishID) * this.lBetPerLine;
      string sPrize = HydraUtil.GetMoneyStringFromPennies(lPrize, true, this.lBetPerLine >= 100L, false, 1);
      if (bShouldBeVisable)
      {
        this.pSprites_FishSwimming[iFishID].CreateFromAnimatingTileMap(this._pAssetMap.pAEComp_FishSwim[iFishID]);
        this.pSprites_FishBite[iFishID].CreateFromAnimatingTileMap(this._pAssetMap.pAEComp_FishBite[iFishID]);
        phantomSprite.CreateFromText(sPrize, this._pAssetMap.pFont_Fish);
        phantomSprite.SetColor(this.pColor_Font[iFishID]);
      }
      this.pSprites_FishValues[iFishID].SetText(sPrize);
      // The rainbow fish keeps its own font's colour and has no layers in the path composition, so
      // only its label is touched.
      if (iFishID != 8)
      {
        this.pSprites_FishValues[iFishID].SetColor(this.pColor_Font[iFishID]);
      }
      this.pSprites_FishValues[iFishID].SetFadeLevel(0f);
      if (iFishID != 8)
      {
        this.pSprite_FishPaths.GetAEComp().ReplaceLayerWithPhantomSprite(iFishStartingLayer, this.pSprites_FishSwimming[iFishID], false);
        this.pSprite_FishPaths.GetAEComp().ReplaceLayerWithPhantomSprite(iFishStartingLayer + 1, this.pSprites_FishBite[iFishID], false);
        this.pSprite_FishPaths.GetAEComp().ReplaceLayerWithPhantomSprite(iFishStartingLayer + 2, phantomSprite, false);
      }
    }

    /// <summary>
    /// A reel counts when any of rows 2 to 4 shows a lure symbol. All three reels must count, and
    /// the first reel without one ends the check with false.
    /// </summary>
    public bool ShouldFeatureTrigger()
    {
      bool bReelHasLure = false;
      for (int i = 0; i < 3; i++)
      {
        for (int j = 2; j < 5; j++)
        {
          int symbolImageIndex = this._pReelSet.GetSymbolImageIndex(i, j);
          if (this.SymbolHasALure(symbolImageIndex))
          {
            bReelHasLure = true;
          }
        }
        if (!bReelHasLure)
        {
          return false;
        }
        // Reset so that the next reel is judged on its own symbols.
        bReelHasLure = false;
      }
      return true;
    }

    /// <summary>
    /// Prices the pond for a new bet and clears all catches; call it before the first AnimateBonus
    /// of a session. Only fish 1 to 7 get paths, while the rainbow fish gets just its label text.
    /// The math model's pond table is reloaded separately by its own ResetFishPond.
    /// </summary>
    public void ResetFishPond(long lBetPerLineInput)
    {
      this.lBetPerLine = lBetPerLineInput;
      this.SetupFishPathForFish(1, 23, true);
      this.SetupFishPathForFish(2, 29, true);
      this.SetupFishPathForFish(3, 20, true);
      this.SetupFishPathForFish(4, 17, true);
      this.SetupFishPathForFish(5, 26, true);
      this.SetupFishPathForFish(6, 32, true);
      this.SetupFishPathForFish(7, 14, true);
      long lPrize = (long)this._pMathModel.GetPrizeValueForFish(8) * lBetPerLineInput;
      string sPrize = HydraUtil.GetMoneyStringFromPennies(lPrize, true, this.lBetPerLine >= 100L, false, 1);
      this.pSprites_FishValues[8].SetText(sPrize);
      for (int i = 1; i <= 8; i++)
      {
        this.bFishWasCaught[i] = false;
        this.pSprites_FishValues[i].ClearActionsQueue();
        this.pSprites_FishValueAwarded[i].ClearActionsQueue();
        this.pSprites_FishValues[i].SetFadeLevel(1f);
        this.pSprites_FishValueAwarded[i].SetFadeLevel(0f);
      }
      this.iFishCaught = 0;
    }

    /// <summary>
    /// Symbol image indices 6 through 10 count as lures.
    /// </summary>
    private bool SymbolHasALure(int iSymbolID)
    {
      return iSymbolID >= 6 && iSymbolID <= 10;
    }

    /// <summary>
    /// Picks the catch, builds its award sprite with the prize text and, unless insta spins are on,
    /// queues the scene from fTimeInput: the pond fades in, bubbles rise, everything scrolls, the
    /// fisherman fights and the catch is revealed. For fish 1 to 4 the reveal comes at
    /// +8100+250+2500 = +10850 ms; for the rainbow fish it comes at +1000+250+2500+1000 = +4750.
    /// The final dummy action on pSprite_Timer, 5000 ms after the reveal, is what ReadyToCountUp
    /// waits for. Returns the catch id.
    /// </summary>
    public int AnimateBonus(float fTimeInput, bool bConsolationPrize)
    {
      float fTime = fTimeInput;
      if (!this.bInstaSpinsEnabled)
      {
        // The bar timer ends at the same start time, so Update shows the fish labels as soon as
        // state 1 begins.
        this.pSprite_FSBackground.QueueFade(fTime, 0f, 1f, 1f);
        this.pSprite_ProgressiveBar.QueueFade(fTime, 0f, 1f, 1f);
        this.pSprite_ProgressiveBarTimer.QueueDummyAction(fTime, 1f);
      }
      // A consolation takes priority over the seventh-catch rule.
      if (bConsolationPrize)
      {
        this.prizeFish = this._pMathModel.GetConsolation();
        this.iNextFish = this.prizeFish.iCatchId;
      }
      else if (this.iFishCaught == 7)
      {
        this.prizeFish = this._pMathModel.GetRainbowFish();
        this.iNextFish = this.prizeFish.iCatchId;
      }
      else
      {
        this.prizeFish = this._pMathModel.GetNextFish();
        this.iNextFish = this.prizeFish.iCatchId;
      }
      // The award composition depends on the catch id, so the sprite is rebuilt and its tally
      // layer refilled for every catch.
      this.pSprite_FishCaught.CreateFromAnimatingTileMap(this._pAssetMap.pAEComp_FishAward[this.iNextFish]);
      this.pSprite_FishCaught.SetMidPositionXY(0.5f, 0.5f);
      this.pSprite_FishCaught.SetFadeLevel(0f);
      long lPrize = this.prizeFish.iCatchPrize * this.lBetPerLine;
      this.pSprite_FishPrize.CreateFromText(HydraUtil.GetMoneyStringFromPennies(lPrize, true, this.lBetPerLine >= 100L, false, 1), this._pAssetMap.pFont_Tally);
      this.pSprite_FishCaught.GetAEComp().ReplaceLayerWithPhantomSprite(this.iTallyLayer[this.iNextFish], this.pSprite_FishPrize, false);
      // Fisherman animation 0 is used for the boot and fish 1 to 4, 2 for fish 5 and 6, and 1 for
      // ids 7 and up. The reveal delay below (0, 2000 or 1000 ms) matches the length of the
      // wrestling sounds for the same ids.
      int iFishermanVariant = 0;
      if (this.iNextFish == 5 || this.iNextFish == 6)
      {
        iFishermanVariant = 2;
      }
      else if (this.iNextFish >= 7 || this.iNextFish == 8)
      {
        iFishermanVariant = 1;
      }
      if (!this.bInstaSpinsEnabled)
      {
        this.pSprite_Fisherman.CreateFromAnimatingTileMap(this._pAssetMap.pAEComp_Fisherman[iFishermanVariant]);
        this.pSprite_Fisherman.SetMidPositionXY(0.5f, -0.5f);
        this.pSprite_Fisherman.SetFadeLevel(0f);
        this.pSprite_FishPaths.QueueFade(fTime, 0f, 1f, 1f);
        this.pSprite_FishPaths.QueueStartAnimation(fTime);
        for (int i = 1; i <= 7; i++)
        {
          this.pSprites_FishSwimming[i].QueueStartAnimation(fTime);
          this.pSprites_FishBite[i].QueueStartAnimation(fTime);
        }
        // The rainbow fish skips the 8100 ms swim and bubbles and reaches the scroll after 1000
        // ms.
        if (this.iNextFish != 8)
        {
          fTime += 8100f;
          this.pSprite_Bubbles.QueueFade(fTime, 0f, 1f, 1f);
          this.pSprite_Bubbles.QueueStartAnimation(fTime);
          this.pSprite_Bubbles.QueuePlaySound(fTime, this._pAssetMap.pSample_FISH_FIGHT);
        }
        else
        {
          fTime += 1000f;
        }
        fTime += 250f;
        // Pond, bubbles and background move to y 1.5 over 1500 ms, while the fisherman and catch
        // move from -0.5 to 0.5.
        this.pSprite_FishPaths.QueueMove(fTime, new PhantomPoint(0.5f, 1.5f), 1500f);
        this.pSprite_Bubbles.QueueMove(fTime, new PhantomPoint(0.5f, 1.5f), 1500f);
        this.pSprite_FSBackground.QueueMove(fTime, new PhantomPoint(0.5f, 1.5f), 1500f);
        this.pSprite_FSAmbience.QueueMove(fTime, new PhantomPoint(0.5f, 1.5f), 1500f);
        this.pSprite_Fisherman.QueueFade(fTime, 0f, 1f, 1f);
        this.pSprite_Fisherman.QueueMove(fTime, new PhantomPoint(0.5f, 0.5f), 1500f);
        this.pSprite_FishCaught.QueueMove(fTime, new PhantomPoint(0.5f, 0.5f), 1500f);
        fTime += 2500f;
        this.pSprite_Fisherman.QueueStartAnimation(fTime);
        this.PlayFishWrestlingSounds(fTime, this.iNextFish);
        if (iFishermanVariant == 1)
        {
          fTime += 1000f;
        }
        else if (iFishermanVariant == 2)
        {
          fTime += 2000f;
        }
        this.pSprite_FishCaught.QueueFade(fTime, 0f, 1f, 1f);
        this.pSprite_FishCaught.QueueStartAnimation(fTime);
        // For a fish, the music fades 1450 ms after the reveal and the progressive sound plays at
        // 1500 ms. For the boot, the music fades at once and the boot sound plays.
        if (this.iNextFish != 0)
        {
          this._pSlotCelebrationManager.FadeOutFreeSpinMusicWithDelay(fTime + 1450f, 50f, 0, true);
          this.pSprite_FishCaught.QueuePlaySound(fTime + 1500f, this._pAssetMap.pSample_REEL_EM_IN_PROGRESSIVE);
        }
        else
        {
          this._pSlotCelebrationManager.FadeOutFreeSpinMusicWithDelay(fTime, 50f, 0, true);
          this.pSprite_FishCaught.QueuePlaySound(fTime + 1500f, this._pAssetMap.pSample_GETHOOKED_BOOT);
        }
        // ReadyToCountUp cannot succeed until this dummy action completes.
        fTime += 5000f;
        this.pSprite_Timer.QueueDummyAction(fTime, 1f);
      }
      // Counted for consolation catches too, so those also move toward the rainbow fish.
      this.iFishCaught++;
      this.iCurrentState = 1;
      // After a consolation or rainbow catch, Update fades the background rather than restoring
      // the reels.
      if (!bConsolationPrize && this.iNextFish != 8)
      {
        this.bNeedToFadeInFSInfotext = true;
      }
      else
      {
        this.bNeedToFadeInFSInfotext = false;
      }
      return this.iNextFish;
    }

    /// <summary>
    /// Queues one pull sound by id band: 8 at +750 ms, 7 at +1250, 6 at +2250, 5 at +1750, and
    /// lower ids, the boot included, at once. The sample varies by band.
    /// </summary>
    public void PlayPullFishSounds(float fTime, int iFishID)
    {
      if (iFishID >= 8)
      {
        this.pSprite_Fisherman.QueuePlaySound(fTime + 750f, this._pAssetMap.pSample_PULL_FISH1);
      }
      else if (iFishID >= 7)
      {
        this.pSprite_Fisherman.QueuePlaySound(fTime + 1250f, this._pAssetMap.pSample_PULL_FISH3);
      }
      else if (iFishID >= 6)
      {
        this.pSprite_Fisherman.QueuePlaySound(fTime + 2250f, this._pAssetMap.pSample_PULL_FISH2);
      }
      else if (iFishID >= 5)
      {
        this.pSprite_Fisherman.QueuePlaySound(fTime + 1750f, this._pAssetMap.pSample_PULL_FISH1);
      }
      else
      {
        this.pSprite_Fisherman.QueuePlaySound(fTime, this._pAssetMap.pSample_PULL_FISH_LAST);
      }
    }

    /// <summary>
    /// Adds the pull sound, then the wrestling sequence. Fish 5 and 6 get two wrestle sounds 1000
    /// ms apart and the final pull at +2000. Ids 7 and up get one wrestle sound and the final pull
    /// at +1000, and lower ids only the final pull at fTime.
    /// </summary>
    public void PlayFishWrestlingSounds(float fTime, int iFishID)
    {
      this.PlayPullFishSounds(fTime, iFishID);
      if (iFishID >= 5)
      {
        if (iFishID < 7)
        {
          this.pSprite_Fisherman.QueuePlaySound(fTime, this._pAssetMap.pSample_WRESTLE_FISH1);
          fTime += 1000f;
        }
        this.pSprite_Fisherman.QueuePlaySound(fTime, this._pAssetMap.pSample_WRESTLE_FISH2);
        fTime += 1000f;
      }
      this.pSprite_Fisherman.QueuePlaySound(fTime, this._pAssetMap.pSample_WRESTLE_FISH_FINAL_PULL);
    }

    /// <summary>
    /// Fades the background animation and its ambient particles together from fTime over fDuration.
    /// </summary>
    public void FadeInBackground(float fTime, float fDuration)
    {
      this.pSprite_FSBackground.QueueFade(fTime, 0f, 1f, fDuration);
      this.pSprite_FSBackground.QueueStartAnimation(fTime);
      this.pSprite_FSAmbience.QueueFade(fTime, 0f, 1f, fDuration);
      this.pSprite_FSAmbience.QueueStartAnimation(fTime);
    }

    public void FadeOutBackground(float fTime, float fDuration)
    {
      this.pSprite_FSBackground.QueueFade(fTime, 1f, 0f, fDuration);
      this.pSprite_FSBackground.QueueStartAnimation(fTime);
      this.pSprite_FSAmbience.QueueFade(fTime, 1f, 0f, fDuration);
      this.pSprite_FSAmbience.QueueStartAnimation(fTime);
    }

    /// <summary>
    /// Kept apart from Draw, so other content can be drawn between the background and the bonus
    /// scene.
    /// </summary>
    public void DrawBackground()
    {
      this.pSprite_FSBackground.Draw();
      this.pSprite_FSAmbience.Draw();
    }

    /// <summary>
    /// Call order sets stacking: path, fisherman, bubbles, catch and bar, then the fish labels and
    /// awarded images on top, and those only while bProgressiveBarDisplayed is true.
    /// </summary>
    public void Draw()
    {
      this.pSprite_FishPaths.Draw();
      this.pSprite_Fisherman.Draw();
      this.pSprite_Bubbles.Draw();
      this.pSprite_FishCaught.Draw();
      this.pSprite_ProgressiveBar.Draw();
      if (this.bProgressiveBarDisplayed)
      {
        for (int i = 1; i <= 8; i++)
        {
          this.pSprites_FishValues[i].Draw();
          this.pSprites_FishValueAwarded[i].Draw();
        }
      }
    }

    /// <summary>
    /// Advances every sprite, then moves the state machine once pSprite_Timer is idle. State 2
    /// queues the scroll back from 5000 ms after now, re-arms the timer at +7500 and enters 3.
    /// State 3 clears the caught fish's path, restores the reels or fades the background, sets
    /// bNeedToRespin and enters 0.
    /// </summary>
    public void Update()
    {
      float fTime = PhantomUtil.PhantomGetTimeMS();
      this.pSprite_Timer.Update();
      this.pSprite_ProgressiveBarTimer.Update();
      this.pSprite_FSBackground.Update();
      this.pSprite_FSAmbience.Update();
      this.pSprite_FishPaths.Update();
      this.pSprite_Bubbles.Update();
      this.pSprite_Fisherman.Update();
      this.pSprite_FishCaught.Update();
      this.pSprite_ProgressiveBar.Update();
      this.UpdateFishPrizes();
      if (this.pSprite_Timer.ActionsComplete())
      {
        // Waits for the celebration manager to stop adjusting the win amount, so the scene does
        // not leave during the count.
        if (this.iCurrentState == 2 && !this._pSlotCelebrationManager.IsWinAmountAdjusting())
        {
          // The reverse of the AnimateBonus scroll: the pond returns from y 1.5 to 0.5, and the
          // fisherman and catch go back to -0.5.
          fTime += 5000f;
          if (!this.bInstaSpinsEnabled)
          {
            this.pSprite_FishPaths.QueueStopAnimation(fTime);
            this.pSprite_FishPaths.QueueMove(fTime, new PhantomPoint(0.5f, 1.5f), new PhantomPoint(0.5f, 0.5f), 1500f);
            this.pSprite_Bubbles.QueueStartAnimation(fTime);
            this.pSprite_Bubbles.QueuePlaySound(fTime, this._pAssetMap.pSample_AFTER_PROG_BUBBLES_DOWN);
            this.pSprite_Bubbles.QueueMove(fTime, new PhantomPoint(0.5f, 1.5f), new PhantomPoint(0.5f, 0.5f), 1500f);
            this.pSprite_FSBackground.QueueMove(fTime, new PhantomPoint(0.5f, 1.5f), new PhantomPoint(0.5f, 0.5f), 1500f);
            this.pSprite_FSAmbience.QueueMove(fTime, new PhantomPoint(0.5f, 1.5f), new PhantomPoint(0.5f, 0.5f), 1500f);
            this.pSprite_FishCaught.QueueMove(fTime, new PhantomPoint(0.5f, 0.5f), new PhantomPoint(0.5f, -0.5f), 1500f);
            this.pSprite_Fisherman.QueueMove(fTime, new PhantomPoint(0.5f, 0.5f), new PhantomPoint(0.5f, -0.5f), 1500f);
            fTime += 2500f;
            this.pSprite_Fisherman.QueueStopAnimation(fTime);
            this.pSprite_FishCaught.QueueStopAnimation(fTime);
            this.pSprite_Timer.QueueDummyAction(fTime, 1f);
            this.pSprite_ProgressiveBarTimer.QueueDummyAction(fTime, 1f);
            this.pSprite_ProgressiveBar.QueueFade(fTime, 1f, 0f, 1f);
          }
          // With insta spins nothing new is queued on the timer, so state 3 is handled on a later
          // frame without delay.
          this.iCurrentState = 3;
        }
        else if (this.iCurrentState == 3)
        {
          this.iCurrentState = 0;
          // Rebuilding with bShouldBeVisable false removes the caught fish from the pond. For the
          // boot this returns at once, and for the rainbow fish only its label is touched.
          this.SetupFishPathForFish(this.iNextFish, this.iSwimLayer[this.iNextFish], false);
          if (this.bNeedToFadeInFSInfotext)
          {
            this._pReelSet.SetIsVisible(true);
            if (!this.bInstaSpinsEnabled)
            {
              this.pSprite_ReelFrame.QueueFade(fTime, 0f, 1f, 1f);
              this.pSprite_FSInfoText.QueueFade(fTime, 0f, 1f, 1f);
            }
          }
          else
          {
            this.FadeOutBackground(fTime, 1f);
          }
          this.bNeedToRespin = true;
        }
      }
      if (this.pSprite_ProgressiveBarTimer.ActionsComplete())
      {
        if (this.iCurrentState == 1)
        {
          this.bProgressiveBarDisplayed = true;
        }
        if (this.iCurrentState == 0)
        {
          this.bProgressiveBarDisplayed = false;
        }
      }
    }

    /// <summary>
    /// Each time pSprite_AwardedTimer runs out, roughly every 2000 ms, every caught fish swaps
    /// between its value label and its awarded image. Uncaught fish stay as ResetFishPond left
    /// them. The swap reads the old phase, and the flip below then records what is now shown.
    /// </summary>
    private void UpdateFishPrizes()
    {
      float fTime = PhantomUtil.PhantomGetTimeMS();
      this.pSprite_AwardedTimer.Update();
      for (int i = 1; i <= 8; i++)
      {
        this.pSprites_FishValues[i].Update();
        this.pSprites_FishValueAwarded[i].Update();
        if (this.pSprite_AwardedTimer.ActionsComplete() && this.bFishWasCaught[i])
        {
          if (this.bAwardedBeingDisplayed)
          {
            this.pSprites_FishValues[i].SetFadeLevel(1f);
            this.pSprites_FishValueAwarded[i].SetFadeLevel(0f);
          }
          else
          {
            this.pSprites_FishValues[i].SetFadeLevel(0f);
            this.pSprites_FishValueAwarded[i].SetFadeLevel(1f);
          }
        }
      }
      if (this.pSprite_AwardedTimer.ActionsComplete())
      {
        this.pSprite_AwardedTimer.QueueDummyAction(fTime, 2000f);
        this.bAwardedBeingDisplayed = !this.bAwardedBeingDisplayed;
      }
    }

    /// <summary>
    /// Prize value times bet per line, for example 50 × 20 = 1000 pennies: the same product
    /// AnimateBonus formats for the tally.
    /// </summary>
    public long GetBonusWinAmount()
    {
      return this.prizeFish.iCatchPrize * this.lBetPerLine;
    }

    /// <summary>
    /// Polled by the caller and true once per catch, when the catch timer ends in state 1. It
    /// records the catch for the bar blink and hands over to win counting in state 2.
    /// </summary>
    public bool ReadyToCountUp()
    {
      if (this.pSprite_Timer.ActionsComplete() && this.iCurrentState == 1)
      {
        this.bFishWasCaught[this.iNextFish] = true;
        this.iCurrentState = 2;
        return true;
      }
      return false;
    }

    /// <summary>
    /// True once the closing sequence has finished and the feature is back in state 0.
    /// </summary>
    public bool BonusCompleted()
    {
      if (this.pSprite_Timer.ActionsComplete() && this.iCurrentState == 0)
      {
        return true;
      }
      return false;
    }
  }
}
