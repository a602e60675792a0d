using System;
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.MysticalFairy {

/// <summary>
/// Class to manage one Mystical Fairy Butterfly Bonus round
/// </summary>
public class MysticalFairyButterflyBonus
{
  #region Private Members
  
  // A reference to the Mystical Fairy asset map that we can use to look up the bonus game assets
  private MysticalFairyAssetMap _assetMap_EF_ButterflyBonus;                
  // Phantom sprites to control Sound, Title, Board, Arrows & Tally
  private PhantomSprite _sprite_Sounds;
  private PhantomSprite _sprite_Title;
  private PhantomSprite _sprite_BonusBoard;
  private PhantomSprite _sprite_BonusBoardReverse;
  private PhantomSprite _sprite_BonusTally;
  
  // Phantom Sprites to control the Font renders (These are easier to set individually than to add into the Font class)
  private PhantomSprite _sprite_BonusBetText;
  private PhantomSprite _sprite_BonusAwardedText;
  private PhantomSprite _sprite_BonusWinText;
  
  // Phantom Sprites to control the 3 Caterpillars & 3 Symbol change particles & 6 Butterflies
  private PhantomSprite[] _sprites_SymbolChangeParticles;
  private PhantomSprite[] _sprites_CaterpillarSymbols;
  private PhantomSprite[] _sprites_EmptyCaterpillars;
  private PhantomSprite[] _sprites_ButterfliesIdle;
  private PhantomSprite[] _sprites_ButterfliesFly;
  
  // Store the InfoFromServer Variables for the Bonus Round
  private long _lBetPerLine;
  
  // Store the Multiplier from the Server
  private int _iFinalMultiplier;
  
  // Store the original indicies of the Multiplier in order
  private int[] _iCorrectOrderIndicies = new int[]{0,1,2};
  
  // Positions for the caterpillars to slide from and for the butterflies to spit out of
  private PhantomPoint[] _phantomPoints_OriginPositions = new PhantomPoint[3];
  
  // Points where the caterpillars will eventually be inside their cocoons
  private PhantomPoint[] _phantomPoints_FinishPositions = new PhantomPoint[3];
  
  // Active bool, set when the game should start this thing up
  private bool _bBonusActive;
  
  // HydraTime integers for timers to track
  private int _iButterflyTimer;
  private int _iShowTextTimer;
  private int _iExitTimer;
  
  // Array of Locations for possible Butterfly Points
  private int[] _iPossibleLocations = new int[]{18,19,20,21,22};
  
  // Instant Spin bool and array of BonusEnd sounds.
  private bool _bInstaSpinsEnabled = PhantomUtil.bInstaSpinsEnabled;
  private PhantomSample[] _samples_BonusEndSounds;
  
  #endregion
  
  #region Bonus Update/Render/ActiveCheck Functions
  
  /// <summary>
  /// Constructor for a MysticalFairyButterflyBonus
  /// </summary>
  /// <param name="assetMap_MysticalFairy"> Asset map from the Mystical Fairy slot, to pull in proper graphics </param>
  public MysticalFairyButterflyBonus(MysticalFairyAssetMap assetMap_MysticalFairy)
  {
    // The asset map supplies every texture, composition, sample and coordinate rect this bonus
    // uses, so it must be set before InitPhantomSprites runs below.
    _assetMap_EF_ButterflyBonus = assetMap_MysticalFairy;
    
    // Each timer chains to the next stage: butterfly landing leads to ShowWinInfo, the text
    // display leads to TransitionOutFromBonus, and the reverse board animation leads to EndBonus.
    _iButterflyTimer = HydraTime.InitializeTimer(-1, ShowWinInfo);
    _iShowTextTimer = HydraTime.InitializeTimer(-1, TransitionOutFromBonus);
    _iExitTimer = HydraTime.InitializeTimer(-1, EndBonus);
    _samples_BonusEndSounds = new PhantomSample[]{assetMap_MysticalFairy.sample_MM_BB_2,
                                                  assetMap_MysticalFairy.sample_MM_BB_3,
                                                  assetMap_MysticalFairy.sample_MM_BB_4};
    
    // Sprites are built once here and reused for every round; StartButterflyBonus only repositions
    // and requeues them.
    InitPhantomSprites();
  }
  
  /// <summary>
  /// Starts up the Butterfly Bonus Game based on the Butterflies that are present on the Reels
  /// </summary>
  /// <param name="iFinalResultMultiplier"> Multiplier given by server </param>
  /// <param name="lBetPerLine"> Bet per line from the server </param>
  /// <param name="reelSet_CurrentSet"> ReelSet object from the game passed in for grabbing the symbols and their locations</param>
  public void StartButterflyBonus(int iFinalResultMultiplier, long lBetPerLine, HydraReelSet reelSet_CurrentSet)
  {
    int iOriginPositionsIndex = 0;
    _lBetPerLine = lBetPerLine;
    _iFinalMultiplier = iFinalResultMultiplier;
    // The landing order is reset each round because DetermineMultiplierStartingOrder shuffles this
    // array in place, and AnimateButterflies later reads it to send each butterfly to the cocoon
    // of its digit.
    _iCorrectOrderIndicies = new int[]{0,1,2};
    _bBonusActive = true;
    // Scans three reels and rows one to three. Each symbol with ID 9 adds an origin point in scan
    // order, and the row 3 symbol of each reel becomes that reel's cocoon position.
    for(int iOuterIndex = 0; iOuterIndex <= 2; iOuterIndex++)
    {
      for(int iInnerIndex = 1; iInnerIndex <= 3; iInnerIndex++)
      {
        HydraSymbol symbol_CheckForButterfly = reelSet_CurrentSet.GetHydraSymbolImage(iOuterIndex, iInnerIndex);
        // Only three origin slots exist, so a fourth matching symbol would overflow the array.
        // Fewer than three matches leave stale or default origins from earlier rounds in place.
        if(symbol_CheckForButterfly.pSymbolInfo.iSymbolID == 9)
        {
          _phantomPoints_OriginPositions[iOriginPositionsIndex] = symbol_CheckForButterfly.GetMidPosition();
          iOriginPositionsIndex++;
        }
        if(iInnerIndex == 3)
        {
          _phantomPoints_FinishPositions[iOuterIndex] = symbol_CheckForButterfly.GetMidPosition();
        }
      }
    }
    
    // BeginSequence reads the origins, finish points and multiplier set above, so it must run
    // last.
    BeginSequence();
  }
  
  /// <summary>
  /// Allows the controlling game function to know if the bonus round should be active
  /// </summary>
  public bool IsBonusActive()
  {
    return _bBonusActive;
  }
  
  /// <summary>
  /// Function that wraps all of the Update calls for all of the Phantom Sprites and FrameEffect
  /// </summary>
  public void UpdateButterflyBonusSprites()
  {
    //Update the sound
    _sprite_Sounds.Update();
    // Sound is updated first so that sound actions queued at the same time marker fire in the same
    // frame as the visuals.
    _sprite_Title.Update();
    _sprite_BonusBoard.Update();
    _sprite_BonusBoardReverse.Update();
    _sprite_BonusTally.Update();
    
    // Update the mess of sprites for the symbol change and the caterpillars
    for(int iButterflyIndex = 0; iButterflyIndex < 3; iButterflyIndex++)
    {
      _sprites_CaterpillarSymbols[iButterflyIndex].Update();
      _sprites_EmptyCaterpillars[iButterflyIndex].Update();
      _sprites_SymbolChangeParticles[iButterflyIndex].Update();
      _sprites_ButterfliesIdle[iButterflyIndex].Update();
      _sprites_ButterfliesFly[iButterflyIndex].Update();
    }
    
    // Update the fonts
    _sprite_BonusAwardedText.Update();
    _sprite_BonusBetText.Update();
    _sprite_BonusWinText.Update();
  }
  
  /// <summary>
  /// Function that handles draw calls for all of the Butterfly Phantom sprites, sorted by layer for the animation, so we adjust the order of these draws for that purpose
  /// </summary>
  public void RenderButterflySprites()
  {
    // Draw order sets the layering: board first, then caterpillars, empty cocoons, idle and flying
    // butterflies, particles on top, and text last. _sprite_Sounds is not drawn because it only
    // plays audio.
    _sprite_Title.Draw();
    _sprite_BonusBoard.Draw();
    _sprite_BonusBoardReverse.Draw();
    _sprite_BonusTally.Draw();
    
    for(int iButterflyIndex = 0; iButterflyIndex < 3; iButterflyIndex++)
    {
      _sprites_CaterpillarSymbols[iButterflyIndex].Draw();
    }
    for(int iButterflyIndex = 0; iButterflyIndex < 3; iButterflyIndex++)
    {
      _sprites_EmptyCaterpillars[iButterflyIndex].Draw();
    }
    for(int iButterflyIndex = 0; iButterflyIndex < 3; iButterflyIndex++)
    {
      _sprites_ButterfliesIdle[iButterflyIndex].Draw();
    }
    for(int iButterflyIndex = 0; iButterflyIndex < 3; iButterflyIndex++)
    {
      _sprites_ButterfliesFly[iButterflyIndex].Draw();
    }
    for(int iButterflyIndex = 0; iButterflyIndex < 3; iButterflyIndex++)
    {
      _sprites_SymbolChangeParticles[iButterflyIndex].Draw();
    }
    
    _sprite_BonusAwardedText.Draw();
    _sprite_BonusBetText.Draw();
    _sprite_BonusWinText.Draw();
  }
  
  #endregion
  
  #region Butterfly Sequence-y Functions
  
  /// <summary>
  /// Builds the actions for all of the phantom sprites that will begin the bonus sequence, Fade In Title, Fade board, play sound, make caterpillars
  /// wiggle & move, symbol change animations
  /// </summary>
  private void BeginSequence()
  {
    int iIndex; 
    // Timeline in milliseconds: the title fades over 500, caterpillars start moving at 500 plus
    // the 500 wiggle time, and arrive after another 500. The cocoon effects start at 1000 + 500 +
    // 500 = 2000, then each later cocoon adds 200, giving 2000, 2200 and 2400.
    float fTimeForCaterpillarToWiggle = 500f;
    float fTimeForCaterpillarToMoveInTo = 500f;
    float fTimeMarker, fCurrentTimeExtra = 0f;
    
    //Get the current system time
    fTimeMarker = PhantomUtil.PhantomGetTimeMS();
    
    //Begin fading the title in
    _sprite_Title.QueueFadeFromCurrent(fTimeMarker, 1f, 500f);
    
    //Run An initial loop for caterpillar movements
    for(iIndex = 0; iIndex < _sprites_CaterpillarSymbols.Length; iIndex++)
    {
      //Set the initial positions of the caterpillar based off of the results from the InfoFromServer
      _sprites_CaterpillarSymbols[iIndex].SetMidPosition(_phantomPoints_OriginPositions[iIndex]);
      
      //Fade the caterpillar in
      _sprites_CaterpillarSymbols[iIndex].QueueFade(fTimeMarker, 1f, 0f);
      //Move the caterpillar in after half a second into the scene
      _sprites_CaterpillarSymbols[iIndex].QueueMove(fTimeMarker + 500f + fTimeForCaterpillarToWiggle,
                                                    _phantomPoints_FinishPositions[iIndex],     fTimeForCaterpillarToMoveInTo);
      
    }
    
    //Player the empty caterpillar frame sound
    _sprite_Sounds.QueuePlaySound(fTimeMarker, _assetMap_EF_ButterflyBonus.sample_frame);
    
    //Fade and begin the animation for the butterflyBonus board
    _sprite_BonusBoard.QueueFadeFromCurrent(fTimeMarker, 1f, 0f);
    _sprite_BonusBoard.QueueStartAnimation(fTimeMarker);
    
    // The shuffle here also reorders _iCorrectOrderIndicies, which AnimateButterflies reads later,
    // so this call has to come before that one.
    int[] iMultiplierAsArray = DetermineMultiplierStartingOrder(_iFinalMultiplier);
    
    //Replace the "X" with the proper numbers and shuffle their start location
    for(iIndex = 0; iIndex < 3; iIndex++)
    {
      // Layer 5 of the idle composition and layer 3 of the fly composition hold the digit
      // placeholder. Each index gets the same digit in both so a butterfly keeps its number when
      // it switches between idle and flying.
      _sprites_ButterfliesIdle[iIndex].GetAEComp().ReplaceLayerWithPhantomSprite(5,
                                                                                  CreateSpriteForIntegerValue(iMultiplierAsArray[iIndex]), false);
      _sprites_ButterfliesIdle[iIndex].GetAEComp().SetAttachedLayersToAnimateSimultaneously(true);
      _sprites_ButterfliesFly[iIndex].GetAEComp().ReplaceLayerWithPhantomSprite(3,
                                                                                  CreateSpriteForIntegerValue(iMultiplierAsArray[iIndex]), false);
      _sprites_ButterfliesFly[iIndex].GetAEComp().SetAttachedLayersToAnimateSimultaneously(true);
    }
    
    // Begin animating all of the special effects visible for the symbol change and also move the sprites
    for(iIndex = 0; iIndex < 3; iIndex++)
    {
      _sprites_SymbolChangeParticles[iIndex].QueueStartAnimation(fTimeMarker + 1000f + fTimeForCaterpillarToWiggle + fTimeForCaterpillarToMoveInTo + fCurrentTimeExtra);
      _sprites_SymbolChangeParticles[iIndex].SetMidPosition(_phantomPoints_FinishPositions[iIndex]);
      _sprites_EmptyCaterpillars[iIndex].SetMidPosition(_phantomPoints_FinishPositions[iIndex]);
      _sprites_EmptyCaterpillars[iIndex].QueueFadeFromCurrent(fTimeMarker + 1000f + fTimeForCaterpillarToWiggle + fTimeForCaterpillarToMoveInTo + fCurrentTimeExtra, 1f, 0f);
      //Begin Butterfly Animation and fade
      _sprites_ButterfliesIdle[iIndex].SetMidPosition(_phantomPoints_FinishPositions[iIndex]);
      _sprites_ButterfliesIdle[iIndex].QueueFade(fTimeMarker + 1000f + fTimeForCaterpillarToWiggle + fTimeForCaterpillarToMoveInTo + fCurrentTimeExtra, 0f, 1f, 0f);
      _sprites_ButterfliesIdle[iIndex].QueueStartAnimation(fTimeMarker + 1000f + fTimeForCaterpillarToWiggle + fTimeForCaterpillarToMoveInTo + fCurrentTimeExtra);
      //Queue the SpitOut for the butterfly
      _sprite_Sounds.QueuePlaySound(fTimeMarker + 1000f + fTimeForCaterpillarToWiggle + fTimeForCaterpillarToMoveInTo + fCurrentTimeExtra, _assetMap_EF_ButterflyBonus.sample_spit_out);
      // After the loop this has reached 600. Adding 2000 below gives 2600, which is where
      // AnimateButterflies starts, and the butterflies begin flying 1000 after that.
      fCurrentTimeExtra = fCurrentTimeExtra + 200f;
    }
    
    fCurrentTimeExtra = fCurrentTimeExtra + 2000f;
    
    float fTimeOfLastButterfly = AnimateButterflies(_phantomPoints_FinishPositions, fTimeMarker + fCurrentTimeExtra);
    // AnimateButterflies returns its longest flight plus 1000, and another 1000 is added on top
    // before the music change.
    fCurrentTimeExtra = fCurrentTimeExtra + fTimeOfLastButterfly + 1000f;
    
    _sprite_Sounds.QueueFadeOutSound(fTimeMarker + fCurrentTimeExtra, 250f, _assetMap_EF_ButterflyBonus.sample_BB_music, false);
    _sprite_Sounds.QueuePlaySound(fTimeMarker + fCurrentTimeExtra, _assetMap_EF_ButterflyBonus.sample_BB_music_end);
    fCurrentTimeExtra = fCurrentTimeExtra + 1800f;
    
    // The 1800 after the closing music sting lets it play before ShowWinInfo fires. The timer
    // takes this duration and not an absolute time, because fCurrentTimeExtra is relative to
    // fTimeMarker.
    HydraTime.StartTimer(fCurrentTimeExtra, false, _iButterflyTimer, null);
  }
  
  #endregion
  
  #region Initialize Phantom Sprites
  
  /// <summary>
  /// Function that Creates all phantom sprites necessary. Long and tedious. 
  /// </summary>
  private void InitPhantomSprites()
  {
    _sprite_Sounds = new PhantomSprite();
    
    int iButterflyIndex;
    _sprite_Title = PhantomSpriteFactory.CreateTextureSprite(_assetMap_EF_ButterflyBonus.texture_ButtferflyBonusTitle, _assetMap_EF_ButterflyBonus.Coords.GetRect(16).Center(), 0f);
    // The board composition is cloned separately for each sprite, so flipping the reverse copy's
    // playback does not affect the forward board.
    _sprite_BonusBoard = PhantomSpriteFactory.CreateAnimatingAECompSprite(_assetMap_EF_ButterflyBonus.aeComp_BFBns_Board_AECompData.Clone() as AnimatingAEComposition, 
                                                                                              _assetMap_EF_ButterflyBonus.Coords.GetRect(0).Center(), 0f);
    _sprite_BonusBoardReverse = PhantomSpriteFactory.CreateAnimatingAECompSprite(_assetMap_EF_ButterflyBonus.aeComp_BFBns_Board_AECompData.Clone() as AnimatingAEComposition, 
                                                                                _assetMap_EF_ButterflyBonus.Coords.GetRect(0).Center(), 0f); 
    _sprite_BonusBoardReverse.GetAEComp().FlipPlayback();
    
    // Initialize all the caterpillar animations sprites, empty cocoons, the butterflies , and the butterfly particle effects
    _sprites_CaterpillarSymbols = new PhantomSprite[3];
    _sprites_SymbolChangeParticles = new PhantomSprite[3];
    _sprites_EmptyCaterpillars = new PhantomSprite[3];
    _sprites_ButterfliesIdle = new PhantomSprite[3];
    _sprites_ButterfliesFly = new PhantomSprite[3];
    
    for( iButterflyIndex = 0; iButterflyIndex < 3; iButterflyIndex++)
    {
      // The caterpillar composition is not cloned, so all three caterpillars share one composition
      // object. Particles are cloned for each sprite.
      _sprites_CaterpillarSymbols[iButterflyIndex] = PhantomSpriteFactory.CreateAnimatingAECompSprite(_assetMap_EF_ButterflyBonus.aeComp_Sym_CaterpillarBns_AECompData, new PhantomPoint(), 0f);
      _sprites_SymbolChangeParticles[iButterflyIndex] = PhantomSpriteFactory.CreateParticleSprite(_assetMap_EF_ButterflyBonus.particle_BFBns_SymbolChange.Clone(), new PhantomPoint(), 1f, true, true);
      _sprites_EmptyCaterpillars[iButterflyIndex] = PhantomSpriteFactory.CreateTextureSprite(_assetMap_EF_ButterflyBonus.texture_EmptyCaterpillar, new PhantomPoint(), 0f);
      // Each butterfly index has its own idle and fly composition, so the asset arrays need at
      // least three entries.
      _sprites_ButterfliesIdle[iButterflyIndex] = PhantomSpriteFactory.CreateAnimatingAECompSprite(_assetMap_EF_ButterflyBonus.aeComp_BFBns_Butterfly_Idle_AECompData[iButterflyIndex], new PhantomPoint(), 0f);
      _sprites_ButterfliesIdle[iButterflyIndex].GetAEComp().SetLoops(true);
      _sprites_ButterfliesFly[iButterflyIndex] = PhantomSpriteFactory.CreateAnimatingAECompSprite(_assetMap_EF_ButterflyBonus.aeComp_BFBns_Butterfly_Fly_AECompData[iButterflyIndex], new PhantomPoint(), 0f);
      _sprites_ButterfliesFly[iButterflyIndex].GetAEComp().SetLoops(true);
    }
    
    _sprite_BonusTally = PhantomSpriteFactory.CreateTextureSprite(_assetMap_EF_ButterflyBonus.texture_BFBns_Tally, _assetMap_EF_ButterflyBonus.Coords.GetRect(23).Center(), 0f);
    
    _sprite_BonusWinText = PhantomSpriteFactory.CreateFontSprite(_assetMap_EF_ButterflyBonus.phantomFont_BFBnsFont, _assetMap_EF_ButterflyBonus.Coords.GetRect(24).Center(), 1f, string.Empty,
                                                        _assetMap_EF_ButterflyBonus.Coords.GetRect(24).w);
    _sprite_BonusBetText = PhantomSpriteFactory.CreateFontSprite(_assetMap_EF_ButterflyBonus.phantomFont_BFBnsSmallFont, _assetMap_EF_ButterflyBonus.Coords.GetRect(26).Center(), 1f, string.Empty,
                                                        _assetMap_EF_ButterflyBonus.Coords.GetRect(26).w);
    _sprite_BonusAwardedText = PhantomSpriteFactory.CreateFontSprite(_assetMap_EF_ButterflyBonus.phantomFont_BFBnsSmallFont, _assetMap_EF_ButterflyBonus.Coords.GetRect(25).Center(), 1f, string.Empty,
                                                        _assetMap_EF_ButterflyBonus.Coords.GetRect(25).w);                                            
  }
  
  #endregion
  
  #region Animation Queueing Functions
  
  /// <summary>
  /// Loop for actioning all of the fly phantom sprites, and then all of their animations, needed
  /// to make a specific case, layered Animation method for how this game action phantom sprites.
  /// Needed due to a lack of Phantom Method for supporting movement of a game object in a parabola
  /// that is skewed in any way during movement, ie leading with an x movement instead of parabola arch
  /// </summary>
  /// <param name="points_FinalLocations"> Array of coordinates to store for each of the animations timings, knwoing where they end up,
  /// so that in the case of needing to pause, the game knows where to "Start" the animation at after returning</param>
  /// <param name="fTimeToStart"> The time when the animations should start </param>
  /// <returns> Total float time the sequence of animations are playing for so that total time can be found for timers, sounds, etc down the line </returns>
  private float AnimateButterflies(PhantomPoint[] points_FinalLocations, float fTimeToStart)
  {
    for(int iButterflyIndex = 0; iButterflyIndex < 3; iButterflyIndex++)
    {
      // At 1000 after the start, every butterfly swaps from idle to fly at its cocoon. Flights
      // start from there, since SetMovementsForButterfly reads the position set on the next line
      // at queue time.
      _sprites_ButterfliesIdle[iButterflyIndex].QueueFade(fTimeToStart+1000f, 1f, 0f, 0f); 
      _sprites_ButterfliesIdle[iButterflyIndex].QueueStopAnimation(fTimeToStart+1000f);
            
      _sprites_ButterfliesFly[iButterflyIndex].SetMidPosition(points_FinalLocations[iButterflyIndex]);
      _sprites_ButterfliesFly[iButterflyIndex].QueueFade(fTimeToStart + 1000f, 0f, 1f, 0f);
      _sprites_ButterfliesFly[iButterflyIndex].QueueStartAnimation(fTimeToStart + 1000f);
    }
    
    float fCurrentTimeForAnimation = 0f;
    
    //Determine start
    bool [] arrBools_LastOne = DetermineLastToLandButterflies();
    
    for(int iIndex = 0; iIndex < _sprites_ButterfliesFly.Length; iIndex++)
    {
      // Butterfly iIndex carries the digit that was originally at position
      // _iCorrectOrderIndicies[iIndex], so it lands on that cocoon. This puts the digits back in
      // their true order after the shuffle.
      float fTimeForButterflyAnimation = SetMovementsForButterfly(_sprites_ButterfliesFly[iIndex], fTimeToStart + 1000f,
                                                                      _phantomPoints_FinishPositions[_iCorrectOrderIndicies[iIndex]], arrBools_LastOne[iIndex]);
      
      _sprites_ButterfliesFly[iIndex].QueueFade(fTimeToStart + 1000f + fTimeForButterflyAnimation, 1f, 0f, 0f);
      _sprites_ButterfliesFly[iIndex].QueueStopAnimation(fTimeToStart + 1000f + fTimeForButterflyAnimation);
      // On landing, the idle sprite jumps instantly (duration 0) to the landing cocoon and takes
      // over from the fly sprite.
      _sprites_ButterfliesIdle[iIndex].QueueMove(fTimeToStart + fTimeForButterflyAnimation + 1000f, _phantomPoints_FinishPositions[_iCorrectOrderIndicies[iIndex]], 0f);
      _sprites_ButterfliesIdle[iIndex].QueueFade(fTimeToStart + fTimeForButterflyAnimation + 1000f,0f,1f,0f);
      _sprites_ButterfliesIdle[iIndex].QueueStartAnimation(fTimeToStart + fTimeForButterflyAnimation + 1000f);
      
      if(fTimeForButterflyAnimation > fCurrentTimeForAnimation)
      {
        fCurrentTimeForAnimation = fTimeForButterflyAnimation;
      }
    }
    
    // The result is measured from fTimeToStart without counting the 1000 delay before flight, so
    // this extra 1000 makes up for it. For example, the longest flight of 7000 gives a result of
    // 8000.
    return fCurrentTimeForAnimation + 1000f;
  }
  
  /// <summary>
  /// Sometimes bonus rounds get ended early, so we need to make sure that we don't render
  /// butterflies and pollute the next scene
  /// </summary>
  private void KillAllButterflyGraphics()
  {
    for(int iButterflyIndex = 0; iButterflyIndex < 3; iButterflyIndex++)
    {
      // The action queues are cleared so that fades and moves still pending from an interrupted
      // sequence cannot bring the sprites back.
      _sprites_ButterfliesFly[iButterflyIndex].ClearActionsQueue();
      _sprites_ButterfliesFly[iButterflyIndex].StopAnimation();
      _sprites_ButterfliesFly[iButterflyIndex].SetFadeLevel(0f);
      
      _sprites_ButterfliesIdle[iButterflyIndex].ClearActionsQueue();
      _sprites_ButterfliesIdle[iButterflyIndex].StopAnimation();
      _sprites_ButterfliesIdle[iButterflyIndex].SetFadeLevel(0f);
      
      _sprites_EmptyCaterpillars[iButterflyIndex].SetFadeLevel(0f);
      _sprites_CaterpillarSymbols[iButterflyIndex].SetFadeLevel(0f);
    }
  }
  
  /// <summary>
  /// Selects one to be the last butterfly that starts actioning and the proper movements and durations
  /// for the other butterflies
  /// </summary>
  /// <returns> Returns a bool array that represents the which butterfly should be the last that lands </returns>
  private bool[] DetermineLastToLandButterflies()
  {
    bool [] returnedArray = {true, true, true};
    
    // Exactly one entry is false. That butterfly gets the shorter five-point route, and the other
    // two get seven points.
    returnedArray[UnityEngine.Random.Range(0, returnedArray.Length)] = false;
    
    return returnedArray;
  }
  
  /// <summary>
  /// Generates the arrays of travel for a butterfly to arrive at and travel to, build the phantom sprite's toqueue()
  /// for said movements, and add each seperate movement sequence to a total movement time
  /// </summary>
  /// <param name="sprite_Butterfly"> Specific Butterfly sprite that we are dealing with and building the movements for </param>
  /// <param name="fStartTime"> When the animations should start to movement the butterfly </param>
  /// <param name="point_Final"> Where the butterfly should eventually land </param>
  /// <param name="bLastToLand"> Whether or not this is the last butterfly to land and what sized array to generate for the butterfly to travel to </param>
  /// <returns> Returns the total time a butterfly is moving for </returns>
  private float SetMovementsForButterfly(PhantomSprite sprite_Butterfly, float fStartTime, PhantomPoint point_Final, bool bLastToLand)
  {
    int iCurrentWorldPointIndex;
    float fCurrentTimeExtra = 0f;
    float fCurrentWorldPointSkewedFactor = 0f;
    
    PhantomPoint[] points_WaypointTravelLocations = CreateArrayOfPointsToTravel(point_Final,bLastToLand);
    PhantomPoint point_CurrentWorldPoint = sprite_Butterfly.GetMidPosition();
    
    for(iCurrentWorldPointIndex = 0; iCurrentWorldPointIndex < points_WaypointTravelLocations.Length; iCurrentWorldPointIndex++)
    {
      // Each leg gets a new random skew in the range -0.10 to 0.10 so paths differ between
      // butterflies and rounds.
      fCurrentWorldPointSkewedFactor = UnityEngine.Random.Range(-0.10f,0.10f);  
      if(iCurrentWorldPointIndex > 0)
      {
        sprite_Butterfly.QueueSkewedParabola(fStartTime + fCurrentTimeExtra, points_WaypointTravelLocations[iCurrentWorldPointIndex-1], points_WaypointTravelLocations[iCurrentWorldPointIndex], fCurrentWorldPointSkewedFactor, 1000f);
      }
      else
      {
        sprite_Butterfly.QueueSkewedParabola(fStartTime + fCurrentTimeExtra, point_CurrentWorldPoint, points_WaypointTravelLocations[iCurrentWorldPointIndex], fCurrentWorldPointSkewedFactor, 1000f);
      }
      
      // Every leg lasts 1000, so the total is 1000 times the number of waypoints: 5000 or 7000.
      fCurrentTimeExtra = fCurrentTimeExtra + 1000f;
    }
    
    return fCurrentTimeExtra;
  }
  
  #endregion
  #region Integer Helper Functions
  
  /// <summary>
  /// Flippy Integer function to create a sprite from an int. Only valid for the appropriate number
  /// of values passed in.
  /// </summary>
  /// <param name="iIntValue"> Int to make a texture for </param>
  private PhantomSprite CreateSpriteForIntegerValue(int iIntValue)
  {
    // iIntValue indexes the digit textures directly, so it must be a valid index into
    // textures_ButterflyBonusIntValues; single digits 0 to 9 come from TurnMultiplierIntoArray.
    return PhantomSpriteFactory.CreateTextureSprite(_assetMap_EF_ButterflyBonus.textures_ButterflyBonusIntValues[iIntValue], new PhantomPoint(), 1f);
  }
  
  /// <summary>
  /// Takes the given multiplier from the server, spawns it into an array felt for the renderer for Butterfly Animation, and shuffles it up
  /// </summary>
  /// <param name = "iMultplier"> The Integers multiplier </param>
  /// <returns> Array of ints, shuffled </returns>
  private int[] DetermineMultiplierStartingOrder(int iMultplier)
  {
    int[] array_IntegerOrderings = TurnMultiplierIntoArray(iMultplier);
    for(int iIndex = 0; iIndex < array_IntegerOrderings.Length; iIndex++)
    {
      int iCachedIndex = array_IntegerOrderings[iIndex];
      int iCachedCorrectIndex = _iCorrectOrderIndicies[iIndex];
      // This is a Fisher-Yates shuffle. The same swap is done on _iCorrectOrderIndicies, so
      // position i still records where its digit came from. Example: digits {1,2,5} shuffled to
      // {5,1,2} give indices {2,0,1}.
      int iRandomTempIndex = UnityEngine.Random.Range(iIndex, array_IntegerOrderings.Length);
      array_IntegerOrderings[iIndex] = array_IntegerOrderings[iRandomTempIndex];
      array_IntegerOrderings[iRandomTempIndex] = iCachedIndex;
      
      _iCorrectOrderIndicies[iIndex] = _iCorrectOrderIndicies[iRandomTempIndex];
      _iCorrectOrderIndicies[iRandomTempIndex] = iCachedCorrectIndex;
      
    }
    return array_IntegerOrderings;
  }
  
  /// <summary>
  /// Simple helper function that acts as a converter from an int to a string containing just those digits for array pushing
  /// </summary>
  /// <param name="iMultipler"> int to turn into an int array </param>
  /// <returns> Int array of the input int </returns>
  private int[] TurnMultiplierIntoArray(int iMultipler)
  {
    string strMultiplier = iMultipler.ToString();
    // Multipliers under 100 get leading zeros up to three digits; 45 becomes "045" and 5 becomes
    // "005". Values of 1000 or more give four, while the rest of the bonus handles exactly three.
    if(iMultipler < 100)
    {
      strMultiplier = strMultiplier.PadLeft(3, '0');
    }
    
    int[] arrReturnedArray = new int[strMultiplier.Length];
    
    for(int iIndex = 0; iIndex < arrReturnedArray.Length; iIndex++)
    {
      // char.GetNumericValue returns -1 for the minus sign of a negative value.
      arrReturnedArray[iIndex] =(int) char.GetNumericValue(strMultiplier[iIndex]);
    }
    
    return arrReturnedArray;
  }
  
  /// <summary>
  /// Helper function for the SetMovementsForButterflies function, generates the array to travel to
  /// </summary>
  /// <param name="point_FinishingPoint"> End Point to go to at the end of the travel array </param>
  /// <param name="bIsLastToFinish"> Whether or not this is the last to build the array for </param>
  /// <returns> PhantomPoint Array for an individual butterfly to travel to </returns>
  private PhantomPoint[] CreateArrayOfPointsToTravel(PhantomPoint point_FinishingPoint, bool bIsLastToFinish)
  {
    int iCurrentRandomIndex;
    int iLastIndex = -1;
    int iSizeOfArray;
    
    if(bIsLastToFinish) 
    {
      iSizeOfArray = 7;
    }
    else
    {
      iSizeOfArray = 5;
    }
    
    PhantomPoint [] array_PointsToReturn = new PhantomPoint[iSizeOfArray];
    
    for(int iIndex = 0; iIndex < iSizeOfArray; iIndex++)
    {
      PhantomPoint currentPointToSet;
      
      // The last waypoint is always the landing cocoon; every earlier one is a random rect from 18
      // to 22.
      if(iIndex == iSizeOfArray - 1)
      {
        currentPointToSet = point_FinishingPoint;
      }
      else
      {
        // This re-rolls until the waypoint differs from the one before it, so a butterfly never
        // flies a leg from a point to the same point. The pool of five rects makes this loop end
        // quickly.
        do
        {
          iCurrentRandomIndex = _iPossibleLocations[(UnityEngine.Random.Range(0,_iPossibleLocations.Length))];
        } while(iCurrentRandomIndex == iLastIndex);
        iLastIndex = iCurrentRandomIndex;
        currentPointToSet = _assetMap_EF_ButterflyBonus.Coords.GetRect(iCurrentRandomIndex).Center();
      }
      array_PointsToReturn[iIndex] = currentPointToSet;
    }
    return array_PointsToReturn;
  }
  
  #endregion
  
  #region Display Results Functions
      
  /// <summary>
  /// Called after the butterflies have landed and 'explodes' caterpillars, builds animations to show the butterfly win and tally
  /// </summary>
  private void ShowWinInfo()
  {
    float fCurrentSystemTime = PhantomUtil.PhantomGetTimeMS();
    
    KillAllButterflyGraphics();
    
    // ShowWinInfo runs from _iButterflyTimer. It clears any leftover butterfly actions before
    // showing the tally.
    _sprite_BonusTally.QueueFade(fCurrentSystemTime, 0f, 1f, 0f);
    _sprite_Sounds.QueuePlaySound(fCurrentSystemTime, _samples_BonusEndSounds[UnityEngine.Random.Range(0, _samples_BonusEndSounds.Length)]);
    
    SetAndShowGraphicText();
    
    //Time in miliseconds.
    HydraTime.StartTimer(3750f, false, _iShowTextTimer, null);
  }
  
  /// <summary>
  /// Counterpart and helper to ShowWinInfo, 'Sets' and builds the proper text to display on screen to the phantom fonts
  /// </summary>
  private void SetAndShowGraphicText()
  {
    // The payout is the per-line bet times the multiplier, both in pennies. For example, a 25 bet
    // with multiplier 312 pays 7800.
    long lPayout = _lBetPerLine * _iFinalMultiplier;
    // This flag is read once when the object is built, so a change to the setting later does not
    // affect this instance.
    if(_bInstaSpinsEnabled)
    {
      SlotEventDispatcher.Broadcast(new SlotEventBonusEnded(lPayout, 0, false, false, 103));
    }
    
    _sprite_BonusAwardedText.SetText(_iFinalMultiplier.ToString());
    // The cents-display argument depends on whether the bet is at least 100 pennies, and the win
    // text uses the bet for this too, so both lines are formatted the same way.
    _sprite_BonusBetText.SetText(HydraUtil.GetMoneyStringFromPennies(_lBetPerLine, true, (_lBetPerLine >= 100L), true, 1));
    _sprite_BonusWinText.SetText(HydraUtil.GetMoneyStringFromPennies(lPayout, true,(_lBetPerLine >= 100L), false ,1 ));
  }
  
  /// <summary>
  /// Function to fade Stuff BACK OUT and transition back from the bonus round 
  /// </summary>
  private void TransitionOutFromBonus()
  {
    float fCurrentSystemTime = PhantomUtil.PhantomGetTimeMS();
    float fReverseBoardAnimationTime = _sprite_BonusBoardReverse.GetAEComp().GetAnimationDuration();
    
    _sprite_BonusAwardedText.SetText(string.Empty);
    _sprite_BonusBetText.SetText(string.Empty);
    _sprite_BonusWinText.SetText(string.Empty);
        
    _sprite_BonusTally.QueueFade(fCurrentSystemTime, 1f, 0f, 0f);
    _sprite_BonusBoard.QueueFade(fCurrentSystemTime, 1f, 0f, 0f);
    // The forward board is swapped for the flipped copy, which plays the board animation
    // backwards. The copy fades out when its full duration has passed, and the exit timer uses
    // that same duration.
    _sprite_BonusBoardReverse.QueueFade(fCurrentSystemTime, 0f, 1f, 0f);
    _sprite_BonusBoardReverse.QueueStartAnimation(fCurrentSystemTime);
    _sprite_BonusBoardReverse.QueueFade(fCurrentSystemTime + fReverseBoardAnimationTime, 1f, 0f, 0f);
    
    HydraTime.StartTimer(fReverseBoardAnimationTime, false, _iExitTimer, null);
  }
  
  /// <summary>
  /// Callback timer function to End the butterfly bonus round and return back to the slot with bonus game set to false.
  /// </summary>
  private void EndBonus()
  {
    _sprite_Title.SetFadeLevel(0f);
    // Clearing this flag is how the controlling game learns the round has ended. Nothing else here
    // signals it.
    _bBonusActive = false;
  }
    #endregion

}

}
