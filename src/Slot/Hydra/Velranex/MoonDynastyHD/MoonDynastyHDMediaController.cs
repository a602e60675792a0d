/*
 * Drives the visuals and sounds of a three-button pick bonus, and the tally count-up that shows
 * its prize. The controller builds all of its sprites once in the constructor. The host then gives
 * it bet info and, optionally, a cheat multiplier, calls ResetGFX to load the prize list, and
 * calls the Play methods in turn: intro, button activation, pick, unpicked reveal and outro. Each
 * Play method queues fades, animations and sounds at a given time and returns how long they need.
 * The selected index set by PlayShowPicked is shared state read by the later steps, and the
 * incrementer class maps elapsed time linearly onto the number shown in a tally.
 */
using System;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.MoonDynastyHD
{
  #region MoonDynastyHDMediaController

  /// <summary>MoonDynastyHD media controller for the Pickem.</summary>
  public class MoonDynastyHDMediaController : IPickemBonusMediaController
  {
    /// <summary>
    /// Returns a screen rect for a button index from 0 to 2 and an asset index.
    /// PICKEM_ASSET_BUTTON_RECT gives the button art and PICKEM_ASSET_BUTTON_TALLY gives its tally
    /// text. Sprites are placed at the centers of these rects.
    /// </summary>
    public delegate PhantomRect DelegateGetPickemButtonRect(int buttonIndex, int assetIndex);

    /// <summary>
    /// Length of the tally count-up, on the same millisecond clock the incrementer reads.
    /// PlayShowPicked adds it to the duration it returns.
    /// </summary>
    private const float fCountupDuration = 3000.0f;
    /// <summary>
    /// Delay between the starts of consecutive button animations. With three buttons, they start at
    /// fTime, fTime + 300 and fTime + 600.
    /// </summary>
    private const float fButtonSpaceoutDuration = 300.0f;

    #region Member Declerations

    /// <summary>Reference to the asset map.</summary>
    private MoonDynastyHDAssetMap pAssetMap;

    /// <summary>Reference to the math model.</summary>
    private MoonDynastyHDMathModel pMathModel;

    /// <summary>Reference to the delegate function to get the 2D coordinate for Pickem buttons.</summary>
    public DelegateGetPickemButtonRect dGetPickemButtomRectFunc;

    /// <summary>The selected button position.</summary>
    private int iSelectedButtonIdx;

    /// <summary>The Pickem prize list from math.</summary>
    private int[] pArray_PrizeList;

    /// <summary>The bet per line from dashboard.</summary>
    private long lBetPerLine;

    /// <summary>The total bet amount from dashboard.</summary>
    private long lTotalBetAmount;

    /// <summary>Cheat multiplier. 0 if we are not using cheat multiplier.</summary>
    private int iCheatMultiplier;

    /// <summary>Tally count up number incrementer.</summary>
    private MoonDynastyHDNumberIncrementer pIncrementer_Tally;

    #region Sprites

    /// <summary>Background for Pickem.</summary>
    private PhantomSprite pSprite_PickBackground;

    /// <summary>Pickem intro animation.</summary>
    private PhantomSprite pSprite_PickIntro;

    /// <summary>Sparkle animation at Pickem Intro.</summary>
    private PhantomSprite pSprite_PickIntroSparkle;

    /// <summary>Pickem dissapears animation.</summary>
    private PhantomSprite pSprite_PickOutro;

    /// <summary>Sparkle animation at Pickem Outro.</summary>
    private PhantomSprite pSprite_PickOutroSparkle;

    /// <summary>Pickem floating animation array.</summary>
    private PhantomSprite[] pSprite_Buttons;

    /// <summary>Pickem inactive animation array.</summary>
    private PhantomSprite[] pSprite_GreyButtons;

    /// <summary>Pickem tally values for the weapons.</summary>
    private PhantomSprite[] pSprite_Tallys;

    /// <summary>Pickem tally inactive values for the weapons.</summary>
    private PhantomSprite[] pSprite_GreyTallys;

    /// <summary>Pickem selected shine animation.</summary>
    private PhantomSprite pSprite_SelectedButtonShine;

    /// <summary>Pickme selected sparkle animation.</summary>
    private PhantomSprite pSprite_SelectedButtonSparkles;

    /// <summary>Pickem selected animation.</summary>
    private PhantomSprite pSprite_SelectedButton;

    /// <summary>Controller to run the state relative sound (e.g. Start/Stop Sound).</summary>
    private PhantomSprite pSprite_SoundController;

    #endregion Sprites

    #endregion

    /// <summary>
    /// Initial position for every sprite not created at a button center. The selected-button and
    /// tally sprites are moved with SetMidPosition before they are shown.
    /// </summary>
    private PhantomPoint _CENTER = new PhantomPoint(0.5f, 0.5f);

    public MoonDynastyHDMediaController(
      MoonDynastyHDAssetMap   assetMap_Game,
      MoonDynastyHDMathModel  math,
      DelegateGetPickemButtonRect delegateFunc
    )
    {
      this.pAssetMap                = assetMap_Game;
      this.pMathModel               = math;
      this.dGetPickemButtomRectFunc = delegateFunc;

      // Zero means no cheat, and ResetGFX then takes the prizes from the math model.
      this.iCheatMultiplier = 0;
      // All zeros until ResetGFX replaces the list.
      this.pArray_PrizeList = new int[MoonDynastyHDEnums.PICKEM_BUTTON_COUNT];

      #region Initialization of sprite

      pSprite_PickBackground = PhantomSpriteFactory.CreateAnimatingAECompSprite(
        this.pAssetMap.ae_Pick_Loop_Back,
        _CENTER,
        0f
      );

      pSprite_PickIntro = PhantomSpriteFactory.CreateAnimatingAECompSprite(
        this.pAssetMap.ae_Pick_Intro,
        _CENTER,
        0f
      );

      pSprite_PickOutro = PhantomSpriteFactory.CreateAnimatingAECompSprite(
        this.pAssetMap.ae_Pick_Outro,
        _CENTER,
        0f
      );

      pSprite_PickIntroSparkle = PhantomSpriteFactory.CreateParticleSprite(
        this.pAssetMap.pParticle_Pick_Intro_Sparkle,
        _CENTER,
        0f,
        true,
        true
      );

      pSprite_PickOutroSparkle = PhantomSpriteFactory.CreateParticleSprite(
        this.pAssetMap.pParticle_Pick_Outro_Sparkle,
        _CENTER,
        0f,
        true,
        true
      );

      pSprite_Buttons = new PhantomSprite[MoonDynastyHDEnums.PICKEM_BUTTON_COUNT];
      pSprite_GreyButtons = new PhantomSprite[MoonDynastyHDEnums.PICKEM_BUTTON_COUNT];
      pSprite_Tallys = new PhantomSprite[MoonDynastyHDEnums.PICKEM_BUTTON_COUNT];
      pSprite_GreyTallys = new PhantomSprite[MoonDynastyHDEnums.PICKEM_BUTTON_COUNT];
      for (int i = 0; i < MoonDynastyHDEnums.PICKEM_BUTTON_COUNT; i++)
      {
        PhantomRect buttonRect = this.dGetPickemButtomRectFunc(i, MoonDynastyHDEnums.PICKEM_ASSET_BUTTON_RECT);

        pSprite_Buttons[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite(
          this.pAssetMap.ae_Pick_Temple_ShineLoop.Clone() as AnimatingAEComposition,
          buttonRect.Center(),
          0f
        );

        pSprite_GreyButtons[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite(
          this.pAssetMap.ae_Pick_Temple_Grey.Clone() as AnimatingAEComposition,
          buttonRect.Center(),
          0f
        );

        // The tally font sprites are sized to the tally rect width but start at _CENTER with empty
        // text. PlayShowPicked and PlayShowUnpicked move them to the tally rect center when they
        // reveal them.
        PhantomRect tallyRect = this.dGetPickemButtomRectFunc(i, MoonDynastyHDEnums.PICKEM_ASSET_BUTTON_TALLY);

        pSprite_Tallys[i] = PhantomSpriteFactory.CreateFontSprite(
          this.pAssetMap.pFont_PickTallyFont,
          _CENTER,
          0f,
          string.Empty,
          tallyRect.w
        );

        pSprite_GreyTallys[i] = PhantomSpriteFactory.CreateFontSprite(
          this.pAssetMap.pFont_PickTallyGreyFont,
          _CENTER,
          0f,
          string.Empty,
          tallyRect.w
        );
      }

      this.pSprite_SelectedButton = PhantomSpriteFactory.CreateAnimatingAECompSprite(
        this.pAssetMap.ae_Pick_Temple_Select.Clone() as AnimatingAEComposition,
        _CENTER,
        0f
      );

      this.pSprite_SelectedButtonShine = PhantomSpriteFactory.CreateAnimatingAECompSprite(
        this.pAssetMap.ae_Pick_Temple_SelectShine.Clone() as AnimatingAEComposition,
        _CENTER,
        0f
      );

      this.pSprite_SelectedButtonSparkles = PhantomSpriteFactory.CreateParticleSprite(
        this.pAssetMap.pParticle_Pick_Select_Sparkles,
        _CENTER,
        0f,
        true,
        true
      );

      this.pSprite_SoundController = new PhantomSprite();

      #endregion Initialization of sprite

      // Starts bound to tally 0, with TallyDisplay as its formatter. Every StartCountup call in
      // PlayShowPicked rebinds it to the picked button's tally.
      pIncrementer_Tally = new MoonDynastyHDNumberIncrementer(
        this.pSprite_Tallys[0],
        this.pAssetMap.pSample_CreditRack,
        this.pAssetMap.pSample_CreditStop,
        this.TallyDisplay
      );
    }

    /// <summary>
    /// Sets the bet info.
    /// </summary>
    /// <param name="totalAmount">Total amount.</param>
    /// <param name="betPerLine">Bet per line.</param>
    public void SetBetInfo(long totalAmount, long betPerLine)
    {
      // Must be set before PlayShowPicked and PlayShowUnpicked, which multiply the total bet by
      // the prize values; left unset, every tally shows zero. The per-line bet only affects the
      // formatting in TallyDisplay.
      this.lTotalBetAmount = totalAmount;
      this.lBetPerLine = betPerLine;
    }

    /// <summary>
    /// Sets the cheat multiplier.
    /// </summary>
    /// <param name="multiplier">Multiplier.</param>
    public void SetCheatMultiplier(int multiplier)
    {
      // Takes effect at the next ResetGFX, which reads it to choose the prize list.
      this.iCheatMultiplier = multiplier;
    }

    /// <returns>
    /// The value for first choice in Pickem.
    /// </returns>
    public int GetPickemMultiplierPrizeValue()
    {
      // Index 0 holds the prize that PlayShowPicked counts up for the chosen button, whichever
      // button was touched.
      return this.pArray_PrizeList[0];
    }

    #region Sprite Render Method

    /// <summary>
    /// Updates every sprite the Play methods queue actions on, including the sound controller,
    /// which is updated here but never drawn.
    /// </summary>
    public void Update()
    {
      this.pSprite_PickBackground.Update();
      this.pSprite_PickIntro.Update();
      this.pSprite_PickIntroSparkle.Update();
      this.pSprite_PickOutro.Update();
      this.pSprite_PickOutroSparkle.Update();

      for (int i = 0; i < MoonDynastyHDEnums.PICKEM_BUTTON_COUNT; i++)
      {
        this.pSprite_Buttons[i].Update();
        this.pSprite_GreyButtons[i].Update();
      }

      this.pSprite_SelectedButton.Update();
      this.pSprite_SelectedButtonShine.Update();
      this.pSprite_SelectedButtonSparkles.Update();

      // The incrementer updates before the tally sprites, so any text it sets this frame is
      // already in place when those sprites update.
      this.pIncrementer_Tally.Update();
      for (int i = 0; i < MoonDynastyHDEnums.PICKEM_BUTTON_COUNT; i++)
      {
        this.pSprite_Tallys[i].Update();
        this.pSprite_GreyTallys[i].Update();
      }

      this.pSprite_SoundController.Update();
    }

    /// <summary>
    /// Draws the same sprites as Update, except the sound controller. The incrementer does no
    /// drawing of its own; its value appears through the tally sprites.
    /// </summary>
    public void Draw()
    {
      this.pSprite_PickBackground.Draw();
      this.pSprite_PickIntro.Draw();
      this.pSprite_PickIntroSparkle.Draw();
      this.pSprite_PickOutro.Draw();
      this.pSprite_PickOutroSparkle.Draw();

      for (int i = 0; i < MoonDynastyHDEnums.PICKEM_BUTTON_COUNT; i++)
      {
        this.pSprite_Buttons[i].Draw();
        this.pSprite_GreyButtons[i].Draw();
      }

      this.pSprite_SelectedButton.Draw();
      this.pSprite_SelectedButtonShine.Draw();
      this.pSprite_SelectedButtonSparkles.Draw();

      for (int i = 0; i < MoonDynastyHDEnums.PICKEM_BUTTON_COUNT; i++)
      {
        this.pSprite_Tallys[i].Draw();
        this.pSprite_GreyTallys[i].Draw();
      }
    }

    #endregion Sprite Render Method

    public void ResetGFX()
    {
      // -1 matches no button, so until PlayShowPicked runs, PlayOutro and SetupPickOutroLayers
      // treat every button as unpicked.
      this.iSelectedButtonIdx = -1;

      if (this.iCheatMultiplier == 0)
      {
        // Copies the three picks the math model chose when it last set up possible picks for a
        // non-free-spin game.
        this.pArray_PrizeList = this.pMathModel.GetPickemPrizeList();
      }
      else
      {
        // With a cheat of 10, the list becomes {10, 3, 3}. The picked tally counts up to total bet
        // × 10, and both unpicked tallies show total bet × 3, because PICKEM_BUTTON_COUNT (3) is
        // reused as their value.
        this.pArray_PrizeList = new int[MoonDynastyHDEnums.PICKEM_BUTTON_COUNT]
        {
          this.iCheatMultiplier,
          MoonDynastyHDEnums.PICKEM_BUTTON_COUNT,
          MoonDynastyHDEnums.PICKEM_BUTTON_COUNT
        };
      }
    }

    /// <summary>Plays the intro animation at jade idle loading.</summary>
    /// <param name="fTime">Render time tracker.</param>
    /// <returns>The remaining animation time.</returns>
    public float PlayIntro(float fTime)
    {
      // Returns the longer of the composition length and the particle estimate, so the wait covers
      // both the intro and its sparkles.
      float animDuration = this.pSprite_PickIntro.GetAEComp().GetAnimationDuration();
      float sparklesDuration = this.pSprite_PickIntroSparkle.GetParticleSystem().GetEstimatedDuration();

      // The intro, its sparkles and the waiting sound all start at fTime. PlayActivateButtons
      // later fades the intro out, and PlayShowPicked stops the waiting sound.
      this.pSprite_PickIntro.QueueFade(fTime, 0f, 1f, 0f);
      this.pSprite_PickIntro.QueueStartAnimation(fTime);
      this.pSprite_SoundController.QueuePlaySound(fTime, this.pAssetMap.pSample_JadeWait, true);

      this.pSprite_PickIntroSparkle.QueueFade(fTime, 0f, 1f, 0f);
      this.pSprite_PickIntroSparkle.QueueStartAnimation(fTime);

      return Mathf.Max(animDuration, sparklesDuration);
    }

    /// <summary>Make the Buttons loaded.</summary>
    /// <param name="fTime">Render time tracker.</param>
    /// <returns>The amount of time the animation need clock to finish.</returns>
    public float PlayActivateButtons(float fTime)
    {
      #region Plays Pickem Background & Intro Action

      // The background fades in at the same moment that the intro and its sparkles fade out and
      // stop.
      this.pSprite_PickBackground.QueueFade(fTime, 0f, 1f, 0f);

      // Fade out the intro animation and sparkles to invisible
      this.pSprite_PickIntro.QueueFade(fTime, 1f, 0f, 0f);
      this.pSprite_PickIntro.QueueStopAnimation(fTime);
      this.pSprite_PickIntroSparkle.QueueFade(fTime, 1f, 0f, 0f);
      this.pSprite_PickIntroSparkle.QueueStopAnimation(fTime);

      #endregion Plays Pickem Background & Intro Action

      #region Plays Floating Actions

      int i;
      float timeSpace = 0f;
      // Each button becomes visible at fTime but starts animating 300 after the previous one.
      // timeSpace ends at 900 after the third increment, so the returned wait runs one spacing
      // past the last start at 600.
      for (i = 0; i < MoonDynastyHDEnums.PICKEM_BUTTON_COUNT; i++)
      {
        this.pSprite_Buttons[i].QueueFade(fTime, 0f, 1f, 0f);
        this.pSprite_Buttons[i].QueueStartAnimation(fTime + timeSpace);
        timeSpace += MoonDynastyHDMediaController.fButtonSpaceoutDuration;
      }

      #endregion Plays Floating Actions

      return timeSpace;
    }

    /// <summary>Plays the result of which Pickem is chosen. Calculate also the amount of tally.</summary>
    /// <param name="fTime">Render time tracker.</param>
    /// <param name="iWinningID">The chosen Pickem ID.</param>
    /// <returns>The amount of time the animation need clock to finish.</returns>
    public float PlayShowPicked(float fTime, int iWinningID)
    {
      // Stored for PlayShowUnpicked, PlayOutro and SetupPickOutroLayers, which treat this index as
      // the winner. It also indexes the tally arrays, so it must be 0, 1 or 2.
      this.iSelectedButtonIdx = iWinningID;

      // Fade out the unselected weapons
      for (int i = 0; i < MoonDynastyHDEnums.PICKEM_BUTTON_COUNT; i++)
      {
        this.pSprite_Buttons[i].QueueFade(fTime, 1f, 0f, 0f);
        this.pSprite_Buttons[i].QueueStopAnimation(fTime);

        // Unselected buttons switch to their grey sprites with the LAYERS_Pick_Temple_Grey_Pick_25
        // layer turned off. PlayShowUnpicked turns it back on when it reveals their prizes.
        if (i != this.iSelectedButtonIdx)
        {
          this.pSprite_GreyButtons[i].GetAEComp().SetLayerDisabled(
            MoonDynastyHDEnums.LAYERS_Pick_Temple_Grey_Pick_25,
            true
          );

          // Show the faded weapons
          this.pSprite_GreyButtons[i].QueueFade(fTime, 0f, 1f, 0f);
          this.pSprite_GreyButtons[i].QueueStartAnimation(fTime);
        }
      }

      // The shine length sets the timeline. The shine and sparkles play from fTime to fTime +
      // animDuration; at that point the selected button and its tally fade in and the count-up
      // starts.
      float animDuration = this.pSprite_SelectedButtonShine.GetAEComp().GetAnimationDuration();

      // Show the selected weapon shine animation
      this.pSprite_SelectedButtonShine.SetMidPosition(
        this.dGetPickemButtomRectFunc(iWinningID, MoonDynastyHDEnums.PICKEM_ASSET_BUTTON_RECT).Center()
      );
      this.pSprite_SelectedButtonShine.QueueFade(fTime, 0f, 1f, 0f);
      this.pSprite_SelectedButtonShine.QueueStartAnimation(fTime);

      this.pSprite_SelectedButtonShine.QueueFade(fTime + animDuration, 1f, 0f, 0f);
      this.pSprite_SelectedButtonShine.QueueStopAnimation(fTime + animDuration);

      // Show the selected weapon sparkle animation
      this.pSprite_SelectedButtonSparkles.SetMidPosition(
        this.dGetPickemButtomRectFunc(iWinningID, MoonDynastyHDEnums.PICKEM_ASSET_BUTTON_RECT).Center()
      );
      this.pSprite_SelectedButtonSparkles.QueueFade(fTime, 0f, 1f, 0f);
      this.pSprite_SelectedButtonSparkles.QueueStartAnimation(fTime);
      this.pSprite_SelectedButtonSparkles.QueueFade(fTime + animDuration, 1f, 0f, 0f);
      this.pSprite_SelectedButtonSparkles.QueueStopAnimation(fTime + animDuration);

      this.pSprite_SelectedButton.SetMidPosition(
        this.dGetPickemButtomRectFunc(iWinningID, MoonDynastyHDEnums.PICKEM_ASSET_BUTTON_RECT).Center()
      );
      this.pSprite_SelectedButton.QueueFade(fTime + animDuration, 0f, 1f, 0f);
      this.pSprite_SelectedButton.QueueStartAnimation(fTime + animDuration);

      // The picked button's tally moves to its tally rect center and fades in as the shine ends.
      this.pSprite_Tallys[iWinningID].SetMidPosition(
        this.dGetPickemButtomRectFunc(iSelectedButtonIdx, MoonDynastyHDEnums.PICKEM_ASSET_BUTTON_TALLY).Center()
      );
      this.pSprite_Tallys[iWinningID].QueueFade(fTime + animDuration, 0f, 1f, 0f);

      // The chosen button always pays prize index 0, because PICKEM_ASSET_BUTTON_RECT is 0. For
      // example, a total bet of 50 with prizes {5, 2, 3} counts from 0 up to 250 over 3000.
      long totalAmount = this.lTotalBetAmount * this.pArray_PrizeList[
        MoonDynastyHDEnums.PICKEM_ASSET_BUTTON_RECT
      ];
      this.pIncrementer_Tally.StartCountup(
        this.pSprite_Tallys[iWinningID],
        0,
        totalAmount,
        fTime + animDuration,
        MoonDynastyHDMediaController.fCountupDuration
      );

      // Play the Pickem SFX
      this.pSprite_SoundController.QueueStopSound(fTime, this.pAssetMap.pSample_JadeWait);
      // These sounds start at fTime, as soon as the waiting sound from PlayIntro is stopped. The
      // count-up's own trigger sound begins later, once the shine ends.
      this.pSprite_SoundController.QueuePlaySound(fTime, this.pAssetMap.pSample_JadePick);
      this.pSprite_SoundController.QueuePlaySound(fTime, this.pAssetMap.pSample_Select_1);

      // The returned wait covers the shine plus the full count-up; for example, a shine of 1500
      // gives 4500.
      return (animDuration + MoonDynastyHDMediaController.fCountupDuration);
    }

    /// <summary>Plays the loser Pickem animation.</summary>
    /// <param name="fTime">Render time tracker.</param>
    /// <returns>The amount of time the animation need clock to finish.</returns>
    public float PlayShowUnpicked(float fTime)
    {
      int i;
      int tallyID = 0;
      for (i = 0; i < MoonDynastyHDEnums.PICKEM_BUTTON_COUNT; i++)
      {
        if (i != this.iSelectedButtonIdx)
        {
          // Turns back on the grey layer that PlayShowPicked turned off for this button.
          this.pSprite_GreyButtons[i].GetAEComp().SetLayerDisabled(
            MoonDynastyHDEnums.LAYERS_Pick_Temple_Grey_Pick_25,
            false
          );

          // Fade in inactive tally text
          this.pSprite_GreyTallys[i].SetMidPosition(
            this.dGetPickemButtomRectFunc(i, MoonDynastyHDEnums.PICKEM_ASSET_BUTTON_TALLY).Center()
          );
          this.pSprite_GreyTallys[i].QueueFade(fTime, 0f, 1f, 0f);

          // tallyID is incremented before use, so the first unpicked button in index order shows
          // prize 1 and the second shows prize 2. For example, picking button 1 gives button 0
          // prize[1] and button 2 prize[2].
          ++tallyID;
          long totalAmount = this.lTotalBetAmount * pArray_PrizeList[tallyID];

          // Grey tallies get their final text at once; only the picked tally counts up.
          this.pSprite_GreyTallys[i].SetText(this.TallyDisplay(totalAmount));

        }
      }
      this.pSprite_SoundController.QueuePlaySound(
        fTime,
        this.pAssetMap.pSample_Select_1
      );

      // Fixed wait, not derived from any animation length.
      return ( 1000 + 1000);
    }

    /// <summary>Plays the outro animation.</summary>
    /// <param name="fTime">Render time tracker.</param>
    /// <returns>The amount of time the animation need clock to finish.</returns>
    public float PlayOutro(float fTime)
    {
      int i;

      // Hide the weapon section
      for (i = 0; i < MoonDynastyHDEnums.PICKEM_BUTTON_COUNT; i++)
      {
        // Only the two unpicked grey sprites were shown, so only they fade. The picked button's
        // selected sprite fades separately just below.
        if (i != this.iSelectedButtonIdx)
        {
          this.pSprite_GreyButtons[i].QueueFade(fTime, 1f, 0f, 0f);
          this.pSprite_GreyButtons[i].QueueStopAnimation(fTime);
        }
      }

      this.pSprite_SelectedButton.QueueFade(fTime, 1f, 0f, 0f);
      this.pSprite_SelectedButton.QueueStopAnimation(fTime);

      // Fades every tally, including grey tallies that PlayShowUnpicked never revealed.
      for (i = 0; i < MoonDynastyHDEnums.PICKEM_BUTTON_COUNT; i++)
      {
        this.pSprite_Tallys[i].QueueFade(fTime, 1f, 0f, 0f);
        this.pSprite_GreyTallys[i].QueueFade(fTime, 1f, 0f, 0f);
      }

      // Hide the pickem background
      this.pSprite_PickBackground.QueueFade(fTime, 1f, 0f, 0f);

      // Setup Pickem Outro motif
      SetupPickOutroLayers();

      // Show the departure animation
      this.pSprite_PickOutro.QueueFade(fTime, 0f, 1f, 0f);
      // The layers were set just before the outro starts, so the outro composition shows the
      // picked button's own layer set and the grey set for the others.
      this.pSprite_PickOutro.QueueStartAnimation(fTime);

      this.pSprite_PickOutroSparkle.QueueFade(fTime, 0f, 1f, 0f);
      this.pSprite_PickOutroSparkle.QueueStartAnimation(fTime);

      float animDuration = this.pSprite_PickOutro.GetAEComp().GetAnimationDuration();
      float sparklesDuration = this.pSprite_PickOutroSparkle.GetParticleSystem().GetEstimatedDuration();

      // Hide the departure animation
      this.pSprite_PickOutro.QueueFade(fTime + animDuration, 1f, 0f, 0f);
      // The outro hides and stops at fTime + animDuration, and the sparkles stop at that same
      // time. The returned wait is still the longer of the outro length and the particle estimate.
      // The outro sample plays at once rather than being queued at fTime.
      this.pSprite_PickOutro.QueueStopAnimation(fTime + animDuration);
      this.pSprite_PickOutroSparkle.QueueStopAnimation(fTime + animDuration);

      // Play Pickem Outro SFX
      this.pAssetMap.pSample_Outro.Play();

      // Find the max time
      return Mathf.Max(animDuration, sparklesDuration);
    }

    /// <summary>Plays the bonus prize.</summary>
    /// <param name="fTime">Render time tracker.</param>
    /// <returns>The amount of time the animation need clock to finish.</returns>
    public float PlayPayAndLeave(float fTime)
    {
      // Nothing need tobe done.
      return 0f;
    }

    /// <summary>Destroys all created and loaded asset.</summary>
    public void DeInit()
    {
      // One time mode. 
      // Nothing need tobe done.
    }

    /// <returns>
    /// Always return false since MoonDynastyHD use one time mode.
    /// </returns>
    public bool ShouldPickAgain(int iWinningID)
    {
      return false;
    }

    private string TallyDisplay(long credits)
    {
      // Formats the amount through HydraUtil. The third argument is true only when the bet per
      // line is 100 or more, so the same amount can be formatted differently at different bets.
      return HydraUtil.GetMoneyStringFromPennies(credits, true, (this.lBetPerLine >= 100), true, 1);
    }

    /// <summary>Disabled the available layer for Pickem.</summary>
    private void SetupPickOutroLayers()
    {
      // These arrays are indexed by button, so button i uses the _01, _02 or _03 layer of each
      // group. The _01 constants hold the highest value in each group: 10, 13, 16 and 19.
      int[] graphicLayer = new int[MoonDynastyHDEnums.PICKEM_BUTTON_COUNT]
      {
        MoonDynastyHDEnums.LAYERS_Pick_Outro_Pick_07_01,
        MoonDynastyHDEnums.LAYERS_Pick_Outro_Pick_07_02,
        MoonDynastyHDEnums.LAYERS_Pick_Outro_Pick_07_03
      };

      int[] effectLayer = new int[MoonDynastyHDEnums.PICKEM_BUTTON_COUNT]
      {
        MoonDynastyHDEnums.LAYERS_Pick_Outro_Pick_09_01,
        MoonDynastyHDEnums.LAYERS_Pick_Outro_Pick_09_02,
        MoonDynastyHDEnums.LAYERS_Pick_Outro_Pick_09_03
      };

      int[] graphicGreyLayer = new int[MoonDynastyHDEnums.PICKEM_BUTTON_COUNT]
      {
        MoonDynastyHDEnums.LAYERS_Pick_Outro_Pick_08_01,
        MoonDynastyHDEnums.LAYERS_Pick_Outro_Pick_08_02,
        MoonDynastyHDEnums.LAYERS_Pick_Outro_Pick_08_03
      };

      int[] effectGreyLayer = new int[MoonDynastyHDEnums.PICKEM_BUTTON_COUNT]
      {
        MoonDynastyHDEnums.LAYERS_Pick_Outro_Pick_24_01,
        MoonDynastyHDEnums.LAYERS_Pick_Outro_Pick_24_02,
        MoonDynastyHDEnums.LAYERS_Pick_Outro_Pick_24_03
      };

      // For example, with button 1 picked, layers 8 and 14 are enabled and layers 11 and 17 are
      // disabled; buttons 0 and 2 get the reverse. While iSelectedButtonIdx is still -1, every
      // button takes the 08 and 24 layers.
      for (int i = 0; i < MoonDynastyHDEnums.PICKEM_BUTTON_COUNT; i++)
      {
        if (i == iSelectedButtonIdx)
        {
          this.pSprite_PickOutro.GetAEComp().SetLayerDisabled(graphicLayer[i], false);
          this.pSprite_PickOutro.GetAEComp().SetLayerDisabled(effectLayer[i], false);
          this.pSprite_PickOutro.GetAEComp().SetLayerDisabled(graphicGreyLayer[i], true);
          this.pSprite_PickOutro.GetAEComp().SetLayerDisabled(effectGreyLayer[i], true);
        }
        else
        {
          this.pSprite_PickOutro.GetAEComp().SetLayerDisabled(graphicLayer[i], true);
          this.pSprite_PickOutro.GetAEComp().SetLayerDisabled(effectLayer[i], true);
          this.pSprite_PickOutro.GetAEComp().SetLayerDisabled(graphicGreyLayer[i], false);
          this.pSprite_PickOutro.GetAEComp().SetLayerDisabled(effectGreyLayer[i], false);
        }
      }
    }
  }

  #endregion MoonDynastyHDMediaController

  #region MoonDynastyHDNumberIncrementer

  /// <summary>A counter to display each incremented value to player.</summary>
  public class MoonDynastyHDNumberIncrementer
  {
    /// <summary>
    /// Formats each displayed value; when it is null, the incrementer falls back to ToString.
    /// </summary>
    public delegate string ValueToStringDelegate(long lValue);
    /// <summary>
    /// How long before fEndTime, in milliseconds, the stinger sound plays.
    /// </summary>
    private const float fStringerOffsetFromEndTime = 100.0f;

    /// <summary>The tally text display.</summary>
    private PhantomSprite pSprite;


    // Sounds
    private PhantomSample  pTriggerSample;
    private PhantomSample  pStingerSample;


    // Counting
    private long      iStartNum;
    /// <summary>
    /// Holds endNum itself. With the start value of 0 that the media controller passes, the
    /// displayed value runs from 0 up to endNum.
    /// </summary>
    private double    dRange;
    private float     fStartTime;
    private float     fEndTime;
    private ValueToStringDelegate funcValueToString;
    private bool      bIsDone;


    // SFX related
    private bool bTriggerSamplePlayed;
    private bool bStingerSamplePlayed;

    public MoonDynastyHDNumberIncrementer(
      PhantomSprite           pSprite,
      PhantomSample           triggerSample,
      PhantomSample           stingerSample,
      ValueToStringDelegate   funcValueToString = null
    )
    {
      this.pSprite          = pSprite;
      this.pTriggerSample   = triggerSample;
      this.pStingerSample   = stingerSample;
      this.funcValueToString = funcValueToString;
      // Once the clock moves past construction time, IsComplete is true and bIsDone is already
      // set, so Update does nothing until StartCountup is called.
      this.fEndTime         = PhantomUtil.PhantomGetTimeMS();

      this.fStartTime       = PhantomUtil.PhantomGetTimeMS() + MoonDynastyHDNumberIncrementer.fStringerOffsetFromEndTime;
      this.bIsDone          = true;
    }

    /// <summary>Prepare the counting time and number.</summary>
    /// <param name="pSprite">The display text object.</param>
    /// <param name="startNum">Start number.</param>
    /// <param name="endNum">Ending number.</param>
    /// <param name="fStartTime">Start time for the counting to start.</param>
    /// <param name="fDuration">Number need to count in how long.</param>
    public void StartCountup(PhantomSprite pSprite, long startNum, long endNum, float fStartTime, float fDuration)
    {
      this.pSprite = pSprite;

      // Shows the start value at once, even when fStartTime lies in the future.
      string text = funcValueToString != null ? funcValueToString.Invoke(startNum) : startNum.ToString();
      this.pSprite.SetText(text);

      this.iStartNum    = startNum;
      this.dRange       = endNum;
      this.fStartTime   = fStartTime;
      this.fEndTime     = this.fStartTime + fDuration;
      // Resetting these flags lets one incrementer be reused for every count-up. Clearing bIsDone
      // makes Update write the end value once after fEndTime.
      this.bIsDone      = false;

      this.bTriggerSamplePlayed   = false;
      this.bStingerSamplePlayed   = false;
    }

    /// <summary>Increase number.</summary>
    public void Update()
    {
      // Before fStartTime, dOffset stays 0, so the start value keeps showing.
      if (!IsComplete())
      {
        double dOffset = 0.0;
        float fCurTime = PhantomUtil.PhantomGetTimeMS();

        #region Calculate the Increment Number and play the necessary sound

        // SFX logic
        // - Play the Trigger sound at start time.
        // - Play the Stinger sound at the last 0.1 second (100 ms)

        // Processing 00.1 second time before count ending
        if (pStingerSample != null && !bStingerSamplePlayed &&
            (fCurTime + MoonDynastyHDNumberIncrementer.fStringerOffsetFromEndTime) >= this.fEndTime)
        {
          // Fires once, when the clock is within 100 of fEndTime; with an end of 4000, it plays at
          // 3900 or later. If the trigger sound had started, it is stopped first.
          bStingerSamplePlayed = true;
          if (bTriggerSamplePlayed && pTriggerSample != null)
          {
            this.pTriggerSample.Stop();
          }
          this.pStingerSample.Play();
        }

        // Count up ending
        if (fCurTime > this.fEndTime)
        {
          // Reached only if the clock passes fEndTime between the IsComplete check and the read
          // above. Progress is then pinned to 1, so the end value shows.
          dOffset = 1.0;
        }
        // Count up middle stream
        else if (fCurTime > this.fStartTime)
        {
          // Processing once the count up stream is started
          if (!this.bTriggerSamplePlayed)
          {
            // The first frame after fStartTime starts the sound. A zero range plays only the
            // stinger and marks it played; otherwise the trigger sound is queued on the display
            // sprite at the current time.
            this.bTriggerSamplePlayed = true;
            if (dRange == 0)
            {
              this.bStingerSamplePlayed = true;
              if (this.pStingerSample != null)
              {
                this.pStingerSample.Play();
              }
            }
            else if (this.pTriggerSample != null)
            {
              this.pSprite.QueuePlaySound(fCurTime, this.pTriggerSample, true);
            }
          }

          // Progress is linear: with a start of 1000, an end of 4000 and a current time of 2500 it
          // is 0.5, so a count to 300 shows 150.
          dOffset = (fCurTime - this.fStartTime) / (this.fEndTime - this.fStartTime);
        }

        // System.Math.Round on a double rounds halves to even by default, so 0.5 × 5 = 2.5 shows
        // 2.
        long incrementValue = this.iStartNum + (long)System.Math.Round(dOffset * dRange);
        string text = funcValueToString != null ? funcValueToString.Invoke(incrementValue) : incrementValue.ToString();
        this.pSprite.SetText(text);
        #endregion Calculate the Increment Number and play the necessary sound
      }
      else if (!this.bIsDone)
      {
        #region Just make sure the text is set to the end value

        // Runs once after the end. It plays the stinger if the 100 ms window was missed, for
        // instance when no frame fell inside it. It then writes the end number, so that a rounded
        // value from the last counting frame is not left on screen.
        this.bIsDone = true;
        if (!this.bStingerSamplePlayed)
        {
          this.bStingerSamplePlayed = true;
          if (this.bTriggerSamplePlayed && this.pTriggerSample != null)
          {
            this.pTriggerSample.Stop();
          }
          if (this.pStingerSample != null)
          {
            this.pStingerSample.Play();
          }
        }
        string text = funcValueToString != null ? funcValueToString.Invoke((long)this.dRange) : this.dRange.ToString();
        this.pSprite.SetText(text);

        #endregion Just make sure the text is set to the end value
      }
    }

    /// <returns>True if we already complete doing the counting.</returns>
    private bool IsComplete()
    {
      // The test is strictly greater, so at exactly fEndTime the counting branch still runs.
      return (PhantomUtil.PhantomGetTimeMS() > fEndTime);
    }
  }

  #endregion MoonDynastyHDNumberIncrementer
}
