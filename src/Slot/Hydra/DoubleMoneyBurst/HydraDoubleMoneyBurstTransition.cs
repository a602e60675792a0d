
/*
 * Runs a four-quadrant transition animation built from sprites, each placed using two parallel
 * rectangle arrays: a source layout and a destination layout. InitAssets must run first, because
 * it builds every sprite from the asset map, takes seven destination rectangles as message-line
 * slots and snaps everything to the source layout. Each Start method queues timed moves, fades,
 * sounds and tile-map animations on the sprites from the given start time, and returns how long
 * its sequence spans. The Closing methods move parts from source to destination and the Opening
 * methods move them back. The caller then calls Update and Draw, which forward to every sprite.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst
{
    public class HydraDoubleMoneyBurstTransition
    {
	    /// <summary>
	    /// The rect arrays share one index scheme: index 0 holds the ball background, red ball and
	    /// its opening tile map, 2 the gold ring, 3 SE, 4 NW, 5 NE, 6 SW, 7 the credits panel and 8
	    /// the credits text.
	    /// </summary>
	    private PhantomSprite pSprite_BallBackground;
	    private PhantomSprite pSprite_GoldRing;
	    private PhantomSprite pSprite_RedBall;
	    private PhantomSprite pSprite_RedBallOpens;
	    private PhantomSprite pSprite_CreditsWonPanel;
	    private PhantomSprite pSprite_CreditsWonText;
	    private PhantomSprite pSprite_TransitionNE;
	    private PhantomSprite pSprite_TransitionNW;
	    private PhantomSprite pSprite_TransitionSE;
	    private PhantomSprite pSprite_TransitionSW;

	    /// <summary>
	    /// Both arrays are kept by reference, not copied. The destination array needs at least 16
	    /// entries because InitAssets reads indices 9 to 15, and the source array needs at least 9.
	    /// </summary>
	    private PhantomRect[] pRects_SourceCoords;
	    private PhantomRect[] pRects_DestinationCoords;

	    /// <summary>
	    /// Seven slots taken from destination indices 9 to 15, so slot k is
	    /// pRects_DestinationCoords[9 + k]; for example, slot 2 is index 11. SetTransitionInText
	    /// centres message lines on these slots.
	    /// </summary>
	    private PhantomArrayList<PhantomRect> pList_MessageLineCoordRects;
	    /// <summary>
	    /// Read only when SetTransitionInText creates new sprites, so changing it through
	    /// SetMessageFont affects later messages and not lines already built.
	    /// </summary>
	    private PhantomFont pFont_Message;

	    /// <summary>
	    /// Rebuilt by each SetTransitionInText call; it stays empty until then, and is left empty
	    /// for an unknown bonus type.
	    /// </summary>
	    private PhantomArrayList<PhantomSprite> pList_MessageTextSprites;

	    /// <summary>
	    /// Supplies the fonts, textures, tile map and sound samples used by InitAssets and by the
	    /// Start methods' sound queues.
	    /// </summary>
	    private HydraDoubleMoneyBurstAssetMap assetMap_Transition;

	    /// <summary>
	    /// Leaves every field null, so calling any other method before InitAssets fails on a null
	    /// field.
	    /// </summary>
	    public HydraDoubleMoneyBurstTransition()
	    { }

	    /// <summary>
	    /// Stores the inputs, builds all sprites and finishes with a reset to the source layout, so
	    /// a transition can be queued right after this call.
	    /// </summary>
	    public void InitAssets(HydraDoubleMoneyBurstAssetMap assetMap, PhantomRect[] sourceCoords, PhantomRect[] destinationCoords)
	    {
		    assetMap_Transition = assetMap;

		    pRects_SourceCoords = sourceCoords;
		    pRects_DestinationCoords = destinationCoords;

		    // Created before the ResetToSourcePositions call at the end, because that reset clears
		    // action queues by walking this list.
		    pList_MessageTextSprites = new PhantomArrayList<PhantomSprite>();

		    // add the rects for each of the message lines
		    pList_MessageLineCoordRects = new PhantomArrayList<PhantomRect>();
		    // Copies exactly seven rects, indices 9 through 15 inclusive, in order.
		    for (int i=9; i<16; i++)
		    {
			    pList_MessageLineCoordRects.Add(pRects_DestinationCoords[i]);
		    }

		    // create the text sprite for the tally(won)
		    pSprite_CreditsWonText = new PhantomSprite(string.Empty, assetMap_Transition.pFont_Tally);
		    // Starts with no text, and drawing is limited to the width of source rect 8, the same
		    // rect the text is centred on at reset.
		    pSprite_CreditsWonText.SetDrawWithinWidth(pRects_SourceCoords[8].w);
		    // set up the m_pFont_Message a little early
		    pFont_Message = assetMap_Transition.pFont_TransitionMessage;

		    // setup the sprites
		    pSprite_BallBackground = new PhantomSprite(assetMap_Transition.pTexture_TransitionBackground);
		    pSprite_GoldRing = new PhantomSprite(assetMap_Transition.pTexture_GoldRing);
		    pSprite_RedBall = new PhantomSprite(assetMap_Transition.pTexture_RedBall);
		    pSprite_RedBallOpens = new PhantomSprite(assetMap_Transition.pTileMap_RedBallOpens);
		    pSprite_RedBallOpens.SetXScale(0.75f);
		    pSprite_RedBallOpens.SetYScale(0.75f);
		    pSprite_CreditsWonPanel = new PhantomSprite(assetMap_Transition.pTexture_TransitionCreditsWon);
		    pSprite_CreditsWonPanel.SetScale(1.2f);

		    pSprite_TransitionNE = new PhantomSprite(assetMap_Transition.pTexture_TransitionNE);
		    pSprite_TransitionNW = new PhantomSprite(assetMap_Transition.pTexture_TransitionNW);
		    pSprite_TransitionSE = new PhantomSprite(assetMap_Transition.pTexture_TransitionSE);
		    pSprite_TransitionSW = new PhantomSprite(assetMap_Transition.pTexture_TransitionSW);

		    ResetToSourcePositions();
	    }

	    /// <summary>
	    /// Snaps each sprite to the centre of its source rect, sets the opening tile map's fade
	    /// level to 0 and the red ball's to 1, and then drops all queued actions.
	    /// </summary>
	    public void ResetToSourcePositions()
	    {
		    pSprite_BallBackground.SetMidPosition(pRects_SourceCoords[0].Center());
		    pSprite_TransitionSE.SetMidPosition(pRects_SourceCoords[3].Center());
		    pSprite_RedBallOpens.SetMidPosition(pRects_SourceCoords[0].Center());
		    pSprite_RedBallOpens.SetFadeLevel(0.0f);
		    pSprite_GoldRing.SetMidPosition(pRects_SourceCoords[2].Center());
		    pSprite_RedBall.SetMidPosition(pRects_SourceCoords[0].Center());
		    pSprite_RedBall.SetFadeLevel(1.0f);
		    pSprite_TransitionSW.SetMidPosition(pRects_SourceCoords[6].Center());
		    pSprite_TransitionNW.SetMidPosition(pRects_SourceCoords[4].Center());
		    pSprite_CreditsWonPanel.SetMidPosition(pRects_SourceCoords[7].Center());
		    pSprite_TransitionNE.SetMidPosition(pRects_SourceCoords[5].Center());
		    pSprite_CreditsWonText.SetMidPosition(pRects_SourceCoords[8].Center());
		    // Clearing after positioning stops moves queued by an earlier sequence from pulling
		    // sprites away from these positions; both Closing methods rely on this by calling this
		    // reset first.
		    ClearActionQueuesOnAllComponents();
	    }


	    /// <summary>
	    /// Does the same snap as ResetToSourcePositions but to destination rects; unlike it, this
	    /// leaves the credits text where it is and keeps every queued action.
	    /// </summary>
	    public void ResetToDestinationPositions()
	    {
		    pSprite_BallBackground.SetMidPosition(pRects_DestinationCoords[0].Center());
		    pSprite_TransitionSE.SetMidPosition(pRects_DestinationCoords[3].Center());
		    pSprite_RedBallOpens.SetMidPosition(pRects_DestinationCoords[0].Center());
		    pSprite_RedBallOpens.SetFadeLevel(0.0f);
		    pSprite_GoldRing.SetMidPosition(pRects_DestinationCoords[2].Center());
		    pSprite_RedBall.SetMidPosition(pRects_DestinationCoords[0].Center());
		    pSprite_RedBall.SetFadeLevel(1.0f);
		    pSprite_TransitionSW.SetMidPosition(pRects_DestinationCoords[6].Center());
		    pSprite_TransitionNW.SetMidPosition(pRects_DestinationCoords[4].Center());
		    pSprite_CreditsWonPanel.SetMidPosition(pRects_DestinationCoords[7].Center());
		    pSprite_TransitionNE.SetMidPosition(pRects_DestinationCoords[5].Center());
	    }

	    /// <summary>
	    /// Reaches only the message sprites currently in the list; sprites discarded by an earlier
	    /// SetTransitionInText are not touched.
	    /// </summary>
	    private void ClearActionQueuesOnAllComponents()
	    {
		    pSprite_BallBackground.ClearActionsQueue();
		    pSprite_TransitionSE.ClearActionsQueue();
		    pSprite_RedBallOpens.ClearActionsQueue();
		    pSprite_GoldRing.ClearActionsQueue();
		    pSprite_RedBall.ClearActionsQueue();
		    pSprite_CreditsWonText.ClearActionsQueue();
		    // Iterates by current Size, so an empty message list is simply skipped.
		    for (int i=0; i<pList_MessageTextSprites.Size(); i++)
		    {
			    pList_MessageTextSprites[i].ClearActionsQueue();
		    }
		    pSprite_TransitionSW.ClearActionsQueue();
		    pSprite_TransitionNW.ClearActionsQueue();
		    pSprite_CreditsWonPanel.ClearActionsQueue();
		    pSprite_TransitionNE.ClearActionsQueue();
	    }

	    /// <summary>
	    /// Existing message lines keep their font; only sprites built by the next
	    /// SetTransitionInText use this one.
	    /// </summary>
	    public void SetMessageFont(PhantomFont msgFont)
	    {
		    pFont_Message = msgFont;
	    }

	    /// <summary>
	    /// Forwards Update to all ten fixed sprites and to each current message sprite.
	    /// </summary>
	    public void Update()
	    {
		    pSprite_BallBackground.Update();
		    pSprite_GoldRing.Update();

		    for (int i=0; i<pList_MessageTextSprites.Size(); i++)
		    {
			    pList_MessageTextSprites[i].Update();
		    }

		    pSprite_RedBall.Update();
		    pSprite_RedBallOpens.Update();
		    pSprite_CreditsWonPanel.Update();
		    pSprite_CreditsWonText.Update();
		    pSprite_TransitionNE.Update();
		    pSprite_TransitionNW.Update();
		    pSprite_TransitionSE.Update();
		    pSprite_TransitionSW.Update();
	    }

	    /// <summary>
	    /// Plays the ball's opening tile map backwards, then moves every part from its destination
	    /// centre back to its source centre. Returns the span from fStartTime to the end of the
	    /// last queued move.
	    /// </summary>
	    public float StartTransInOpening(float fStartTime)
	    {
		    // CONSTANTS
		    float MOVEMENT_TIME_TRANSITION_PARTS_TO_CENTER = 450.0f;
		    float MOVEMENT_TIME_TRANSITION_PARTS_TO_CENTER_WITH_DELAY = 450.0f;
		    float MOVEMENT_TIME_RING = 500.0f;
		    float MOVEMENT_TIME_BALL_OPENING = 500.0f;
		    float MOVEMENT_TIME_BALL_CHASING = 500.0f;
		    float MOVEMENT_DELAY = 75.0f;
		    float MOVEMENT_DELAY_NO_DELAY = 0.0f;
		    float MOVEMENT_DELAY_INCREASED_DELAY = 100.0f;
		    float MOVEMENT_DELAY_INCREASE = 100.0f;
		    // fTimeOffset advances through the sequence, and each queued action is stamped with
		    // its value at that point.
		    float fTimeOffset = fStartTime;

		    // START POSITIONS

		    pSprite_RedBall.QueueFade(fTimeOffset, 1.0f, 0.0f, 0.0f);
		    // At fStartTime the red ball and the opening tile map get fades with opposite argument
		    // pairs (1, 0 and 0, 1), and the backwards tile-map play starts at the same moment.
		    pSprite_RedBallOpens.QueueFade(fTimeOffset, 0.0f, 1.0f, 0.0f);
		    pSprite_RedBallOpens.QueuePlaySound(fTimeOffset, assetMap_Transition.pSample_MoneyBurstTransitionOpen);
		    pSprite_RedBallOpens.QueueBackwardsTileMapAnimation(fTimeOffset, 0, 5, 16.0f);
		    // The first 375 units go to the backwards play; every later step is offset from
		    // fStartTime + 375.
		    fTimeOffset += 375;
		    // The opening tile map and any message lines take the 1, 0 fade arguments here, and
		    // the red ball the reverse pair, undoing the pair queued at fStartTime.
		    pSprite_RedBallOpens.QueueFade(fTimeOffset, 1.0f, 0.0f, 0.0f);
		    for (int i=0; i<pList_MessageTextSprites.Size(); i++)
		    {
			    pList_MessageTextSprites[i].QueueFade(fTimeOffset, 1.0f, 0.0f, 0.0f);
		    }
		    pSprite_RedBall.QueueFade(fTimeOffset, 0.0f, 1.0f, 0.0f);

		    // animate the MovingRing out so that it is centered at the ball origin
		    float fTimeAdvancement;
		    // SE
		    fTimeAdvancement = MOVEMENT_TIME_BALL_CHASING;
		    // SE starts first and runs 500; the later parts follow after further delays of +100,
		    // +75 and +100.
		    pSprite_TransitionSE.QueueMove(fTimeOffset,
										    pRects_DestinationCoords[3].Center(), pRects_SourceCoords[3].Center(),
										    fTimeAdvancement);

		    // adjust offset to give next move a delay
		    fTimeOffset = fTimeOffset + MOVEMENT_DELAY_INCREASED_DELAY;

		    // SW
		    fTimeAdvancement = MOVEMENT_TIME_RING;
		    // Only the SW part uses the exponential curve, in all four Start methods.
		    pSprite_TransitionSW.QueueMove(fTimeOffset,
								    pRects_DestinationCoords[6].Center(), pRects_SourceCoords[6].Center(),
								    fTimeAdvancement, PhantomSpriteInterpolationCurveTypes.EXPONENTIAL, 1, 0);

		    // adjust offset to give next move a delay
		    fTimeOffset = fTimeOffset + MOVEMENT_DELAY;
    		
		    // NE
		    fTimeAdvancement = MOVEMENT_TIME_TRANSITION_PARTS_TO_CENTER_WITH_DELAY;
		    pSprite_TransitionNE.QueueMove(fTimeOffset,
									    pRects_DestinationCoords[5].Center(), pRects_SourceCoords[5].Center(),
									    fTimeAdvancement);

		    // adjust offset to give next move a delay
		    fTimeOffset = fTimeOffset + MOVEMENT_DELAY_INCREASE;
    		
		    // NW
		    fTimeAdvancement = MOVEMENT_TIME_TRANSITION_PARTS_TO_CENTER;
		    // The delay added after NW is 0, so the ring and ball group start together with NW.
		    pSprite_TransitionNW.QueueMove(fTimeOffset,
									    pRects_DestinationCoords[4].Center(), pRects_SourceCoords[4].Center(),
									    fTimeAdvancement);

		    // adjust offset to give next move a delay
		    fTimeOffset = fTimeOffset + MOVEMENT_DELAY_NO_DELAY;
    		
		    // gold rings sprite
		    fTimeAdvancement = MOVEMENT_TIME_RING;
		    // The ring, red ball, background and opening tile map move together over the same 500
		    // span.
		    pSprite_GoldRing.QueueMove(fTimeOffset,
									    pRects_DestinationCoords[2].Center(), pRects_SourceCoords[2].Center(),
									    fTimeAdvancement);
		    pSprite_RedBall.QueueMove(fTimeOffset,
									    pRects_DestinationCoords[0].Center(), pRects_SourceCoords[0].Center(),
									    fTimeAdvancement);
		    pSprite_BallBackground.QueueMove(fTimeOffset,
										    pRects_DestinationCoords[0].Center(), pRects_SourceCoords[0].Center(),
										    fTimeAdvancement);

		    pSprite_RedBallOpens.QueueMove(fTimeOffset,
			    pRects_DestinationCoords[0].Center(), pRects_SourceCoords[0].Center(),
			    fTimeAdvancement);

		    // Trace with fStartTime = 0: SE at 375, SW at 475, NE at 550, NW and the ball group at
		    // 650, so the offset ends at 650 + 500 = 1150. That is the latest end of any queued
		    // move, since NW ends at 1100.
		    fTimeOffset = fTimeOffset + fTimeAdvancement;

		    // Returns a duration, not an absolute time; it is always 1150, because every step is a
		    // fixed constant.
		    return fTimeOffset - fStartTime;
	    }

	    /// <summary>
	    /// Resets to the source layout and builds the message lines for the bonus type. It then
	    /// moves the parts in to destination and ends by fading in the messages and playing the
	    /// tile map forward.
	    /// </summary>
	    public float StartTransInClosing(float fStartTime, int iFreeSpinCount, int iBonusType)
	    {
		    // CONSTANTS
		    float MOVEMENT_TIME_TRANSITION_PARTS_TO_CENTER = 450.0f;
		    float MOVEMENT_TIME_TRANSITION_PARTS_TO_CENTER_WITH_DELAY = 450.0f;
		    float MOVEMENT_TIME_RING = 500.0f;
		    float MOVEMENT_TIME_BALL_OPENING = 500.0f;
		    float MOVEMENT_TIME_BALL_CHASING = 500.0f;
		    float MOVEMENT_DELAY = 75.0f;
		    float MOVEMENT_DELAY_NO_DELAY = 0.0f;
		    float MOVEMENT_DELAY_INCREASED_DELAY = 100.0f;
		    float MOVEMENT_DELAY_INCREASE = 100.0f;
		    float fTimeOffset = fStartTime;
		    float fTimeAdvancement;

		    // Drops any actions still queued from an earlier sequence and puts every sprite at the
		    // source centres the moves below start from.
		    ResetToSourcePositions();
    		
		    fTimeOffset = fStartTime;
		    fTimeAdvancement = MOVEMENT_TIME_TRANSITION_PARTS_TO_CENTER;

		    // set the rewards message
		    SetTransitionInText(iFreeSpinCount, iBonusType);

		    // play the closing sound
		    pSprite_RedBallOpens.QueuePlaySound(fTimeOffset, assetMap_Transition.pSample_MoneyBurstTransCloseV4);
    		
		    // animate the transition parts in
		    // NW
		    fTimeAdvancement = MOVEMENT_TIME_TRANSITION_PARTS_TO_CENTER;
		    // NW starts right at fStartTime, alongside the closing sound.
		    pSprite_TransitionNW.QueueMove(fTimeOffset,
			    pRects_SourceCoords[4].Center(), pRects_DestinationCoords[4].Center(),
			    fTimeAdvancement);

		    // adjust offset to give next move a delay
		    fTimeOffset = fTimeOffset + MOVEMENT_DELAY;
    		
		    // NE
		    fTimeAdvancement = MOVEMENT_TIME_TRANSITION_PARTS_TO_CENTER_WITH_DELAY;
		    pSprite_TransitionNE.QueueMove(fTimeOffset,
			    pRects_SourceCoords[5].Center(), pRects_DestinationCoords[5].Center(),
			    fTimeAdvancement);

		    // adjust offset to give next move a delay
		    fTimeOffset = fTimeOffset + MOVEMENT_DELAY_NO_DELAY;
    		
		    // gold rings sprite
		    fTimeAdvancement = MOVEMENT_TIME_RING;
		    // The ring and ball group start with NE at fStartTime + 75 and end at + 575.
		    pSprite_GoldRing.QueueMove(fTimeOffset,
			    pRects_SourceCoords[2].Center(), pRects_DestinationCoords[2].Center(),
			    fTimeAdvancement);
		    pSprite_RedBall.QueueMove(fTimeOffset,
			    pRects_SourceCoords[0].Center(), pRects_DestinationCoords[0].Center(),
			    fTimeAdvancement);
		    pSprite_BallBackground.QueueMove(fTimeOffset,
			    pRects_SourceCoords[0].Center(), pRects_DestinationCoords[0].Center(),
			    fTimeAdvancement);

		    pSprite_RedBallOpens.QueueMove(fTimeOffset,
			    pRects_SourceCoords[0].Center(), pRects_DestinationCoords[0].Center(),
			    fTimeAdvancement);

		    // increase the delay slightly so that the parts dont warp in
		    fTimeOffset = fTimeOffset + MOVEMENT_DELAY_INCREASED_DELAY;
    		
		    // SW
		    fTimeAdvancement = MOVEMENT_TIME_RING;
		    // SW starts 100 after the ring group, at fStartTime + 175.
		    pSprite_TransitionSW.QueueMove(fTimeOffset,
			    pRects_SourceCoords[6].Center(), pRects_DestinationCoords[6].Center(),
			    fTimeAdvancement, PhantomSpriteInterpolationCurveTypes.EXPONENTIAL, 1, 0);

		    // adjust offset to give next move a delay
		    fTimeOffset = fTimeOffset + MOVEMENT_DELAY_INCREASE;
    		
		    // SE
		    fTimeAdvancement = MOVEMENT_TIME_BALL_OPENING;
		    // SE starts last, at fStartTime + 275, and its end at + 775 sets where the final fades
		    // begin.
		    pSprite_TransitionSE.QueueMove(fTimeOffset,
																    pRects_SourceCoords[3].Center(), pRects_DestinationCoords[3].Center(),
																    fTimeAdvancement);

		    // adding the ball opening follows after the way the transition is done
		    fTimeOffset = fTimeOffset + fTimeAdvancement;
    		
		    // Trace with fStartTime = 0: NW 0, NE 75, ring group 75, SW 175, SE 275 ending at 775.
		    // From here the ball fades, the tile map plays and the messages fade in.
		    pSprite_RedBall.QueueFade(fTimeOffset, 1.0f, 0.0f, 0.0f);
		    pSprite_RedBallOpens.QueueFade(fTimeOffset, 0.0f, 1.0f, 0.0f);
		    // Plays the same tile map forward with the same arguments the Opening methods use for
		    // their backwards play.
		    pSprite_RedBallOpens.QueueTileMapAnimation(fTimeOffset, 0, 5, 16.0f);
		    // message
		    for (int i=0; i<pList_MessageTextSprites.Size(); i++)
		    {
			    // Fades in every line SetTransitionInText built; for an unknown bonus type the
			    // list is empty and nothing fades.
			    pList_MessageTextSprites[i].QueueFade(fTimeOffset, 0.0f, 1.0f, 0.0f);
		    }

		    // Returns 775, measured to the start of the final fades and tile-map play, so their
		    // own length is not counted.
		    return fTimeOffset - fStartTime;
	    }

	    /// <summary>
	    /// Follows the same schedule as StartTransInOpening, but moves the credits panel and text
	    /// back to source instead of the ring and ball group. The open sound is queued at the 375
	    /// mark rather than at fStartTime.
	    /// </summary>
	    public float StartTransOutOpening(float fStartTime)
	    {
		    // CONSTANTS
		    float MOVEMENT_TIME_TRANSITION_PARTS_TO_CENTER = 450.0f;
		    float MOVEMENT_TIME_TRANSITION_PARTS_TO_CENTER_WITH_DELAY = 450.0f;
		    float MOVEMENT_TIME_RING = 500.0f;
		    float MOVEMENT_TIME_BALL_OPENING = 500.0f;
		    float MOVEMENT_TIME_BALL_CHASING = 500.0f;
		    float MOVEMENT_DELAY = 75.0f;
		    float MOVEMENT_DELAY_NO_DELAY = 0.0f;
		    float MOVEMENT_DELAY_INCREASED_DELAY = 100.0f;
		    float MOVEMENT_DELAY_INCREASE = 100.0f;
		    float fTimeOffset = fStartTime;

		    // START POSITIONS
		    // area with the ball in the middle
		    pSprite_RedBall.QueueFade(fTimeOffset, 1.0f, 0.0f, 0.0f);
		    pSprite_RedBallOpens.QueueFade(fTimeOffset, 0.0f, 1.0f, 0.0f);
		    pSprite_RedBallOpens.QueueBackwardsTileMapAnimation(fTimeOffset, 0, 5, 16.0f);
		    fTimeOffset += 375;
		    pSprite_RedBallOpens.QueueFade(fTimeOffset, 1.0f, 0.0f, 0.0f);
		    // Unlike StartTransInOpening, the sound starts after the backwards play, at fStartTime
		    // + 375.
		    pSprite_RedBallOpens.QueuePlaySound(fTimeOffset, assetMap_Transition.pSample_MoneyBurstTransitionOpen);
		    // message
		    for (int i=0; i<pList_MessageTextSprites.Size(); i++)
		    {
			    pList_MessageTextSprites[i].QueueFade(fTimeOffset, 1.0f, 0.0f, 0.0f);
		    }
		    pSprite_RedBall.QueueFade(fTimeOffset, 0.0f, 1.0f, 0.0f);

		    // animate the MovingRing out so that it is centered at the ball origin
		    float fTimeAdvancement;
		    // SE
		    fTimeAdvancement = MOVEMENT_TIME_BALL_CHASING;
		    pSprite_TransitionSE.QueueMove(fTimeOffset,
			    pRects_DestinationCoords[3].Center(), pRects_SourceCoords[3].Center(),
			    fTimeAdvancement);

		    // adjust offset to give next move a delay
		    fTimeOffset = fTimeOffset + MOVEMENT_DELAY_INCREASED_DELAY;

		    // SW
		    fTimeAdvancement = MOVEMENT_TIME_RING;
		    // SW starts at fStartTime + 475, 100 after SE.
		    pSprite_TransitionSW.QueueMove(fTimeOffset,
			    pRects_DestinationCoords[6].Center(), pRects_SourceCoords[6].Center(),
			    fTimeAdvancement, PhantomSpriteInterpolationCurveTypes.EXPONENTIAL, 1, 0);

		    // adjust offset to give next move a delay
		    fTimeOffset = fTimeOffset + MOVEMENT_DELAY;
    		
		    // NE
		    fTimeAdvancement = MOVEMENT_TIME_TRANSITION_PARTS_TO_CENTER_WITH_DELAY;
		    // NE starts at fStartTime + 550.
		    pSprite_TransitionNE.QueueMove(fTimeOffset,
			    pRects_DestinationCoords[5].Center(), pRects_SourceCoords[5].Center(),
			    fTimeAdvancement);

		    // adjust offset to give next move a delay
		    fTimeOffset = fTimeOffset + MOVEMENT_DELAY_INCREASE;
    		
		    // NW
		    fTimeAdvancement = MOVEMENT_TIME_TRANSITION_PARTS_TO_CENTER;
		    pSprite_TransitionNW.QueueMove(fTimeOffset,
			    pRects_DestinationCoords[4].Center(), pRects_SourceCoords[4].Center(),
			    fTimeAdvancement);

		    // adjust offset to give next move a delay
		    fTimeOffset = fTimeOffset + MOVEMENT_DELAY_NO_DELAY;
    		
		    // golden credits area
		    fTimeAdvancement = MOVEMENT_TIME_RING;
		    // The panel and text start with NW at fStartTime + 650 and run 500, giving the same
		    // 1150 span as StartTransInOpening.
		    pSprite_CreditsWonPanel.QueueMove(fTimeOffset,
			    pRects_DestinationCoords[7].Center(), pRects_SourceCoords[7].Center(),
			    fTimeAdvancement);

		    pSprite_CreditsWonText.QueueMove(fTimeOffset,
			    pRects_DestinationCoords[8].Center(), pRects_SourceCoords[8].Center(),
			    fTimeAdvancement);

		    // adjust the time advancement so the animation timings piggy back
		    fTimeOffset = fTimeOffset + fTimeAdvancement;

		    return fTimeOffset - fStartTime;
	    }

	    /// <summary>
	    /// Resets, sets the credits text to sAmountWon, then moves the parts, credits panel and
	    /// text in to destination. The ring and ball group get no move, so they stay at their
	    /// source centres from the reset.
	    /// </summary>
	    public float StartTransOutClosing(float fStartTime, string sAmountWon)
	    {
		    // CONSTANTS
		    float MOVEMENT_TIME_TRANSITION_PARTS_TO_CENTER = 450.0f;
		    float MOVEMENT_TIME_TRANSITION_PARTS_TO_CENTER_WITH_DELAY = 450.0f;
		    float MOVEMENT_TIME_RING = 500.0f;
		    float MOVEMENT_TIME_BALL_OPENING = 500.0f;
		    float MOVEMENT_TIME_BALL_CHASING = 500.0f;
		    float MOVEMENT_DELAY = 75.0f;
		    float MOVEMENT_DELAY_NO_DELAY = 0.0f;
		    float MOVEMENT_DELAY_INCREASED_DELAY = 100.0f;
		    float MOVEMENT_DELAY_INCREASE = 100.0f;
		    float fTimeOffset = fStartTime;
		    float fTimeAdvancement;

		    // Clears earlier queues and places sprites at the source centres the moves below start
		    // from.
		    ResetToSourcePositions();
    		
		    fTimeOffset = fStartTime;
		    fTimeAdvancement = MOVEMENT_TIME_TRANSITION_PARTS_TO_CENTER;

		    // set the rewards message
		    SetTransitionOutText(sAmountWon);

		    // play the closing sound
		    pSprite_RedBallOpens.QueuePlaySound(fTimeOffset, assetMap_Transition.pSample_MoneyBurstTransCloseV4);
    		
		    // animate the transition parts in
		    // NW
		    fTimeAdvancement = MOVEMENT_TIME_TRANSITION_PARTS_TO_CENTER;
		    pSprite_TransitionNW.QueueMove(fTimeOffset,
			    pRects_SourceCoords[4].Center(), pRects_DestinationCoords[4].Center(),
			    fTimeAdvancement);

		    // adjust offset to give next move a delay
		    fTimeOffset = fTimeOffset + MOVEMENT_DELAY;
    		
		    // NE
		    fTimeAdvancement = MOVEMENT_TIME_TRANSITION_PARTS_TO_CENTER_WITH_DELAY;
		    pSprite_TransitionNE.QueueMove(fTimeOffset,
			    pRects_SourceCoords[5].Center(), pRects_DestinationCoords[5].Center(),
			    fTimeAdvancement);

		    // adjust offset to give next move a delay
		    fTimeOffset = fTimeOffset + MOVEMENT_DELAY_NO_DELAY;
    		
		    // golden credits area
		    fTimeAdvancement = MOVEMENT_TIME_RING;
		    // The panel and text share start time and length, so the amount stays aligned with its
		    // panel while both travel.
		    pSprite_CreditsWonPanel.QueueMove(fTimeOffset,
											    pRects_SourceCoords[7].Center(), pRects_DestinationCoords[7].Center(),
											    fTimeAdvancement);

		    pSprite_CreditsWonText.QueueMove(fTimeOffset,
											    pRects_SourceCoords[8].Center(), pRects_DestinationCoords[8].Center(),
											    fTimeAdvancement);

		    // Trace with fStartTime = 0: NW 0, NE 75, panel and text 75, SW 175, SE 275 ending at
		    // 775.
		    fTimeOffset = fTimeOffset + MOVEMENT_DELAY_INCREASED_DELAY;
    		
		    // SW
		    fTimeAdvancement = MOVEMENT_TIME_RING;
		    pSprite_TransitionSW.QueueMove(fTimeOffset,
																    pRects_SourceCoords[6].Center(), pRects_DestinationCoords[6].Center(),
																    fTimeAdvancement, PhantomSpriteInterpolationCurveTypes.EXPONENTIAL, 1, 0);

		    // adjust offset to give next move a delay
		    fTimeOffset = fTimeOffset + MOVEMENT_DELAY_INCREASE;
    		
		    // SE
		    fTimeAdvancement = MOVEMENT_TIME_BALL_OPENING;
		    // SE's end at fStartTime + 775 is where the final fades and tile-map play begin.
		    pSprite_TransitionSE.QueueMove(fTimeOffset,
													    pRects_SourceCoords[3].Center(), pRects_DestinationCoords[3].Center(),
													    fTimeAdvancement);

		    fTimeOffset = fTimeOffset + fTimeAdvancement;

		    pSprite_RedBall.QueueFade(fTimeOffset, 1.0f, 0.0f, 0.0f);
		    pSprite_RedBallOpens.QueueFade(fTimeOffset, 0.0f, 1.0f, 0.0f);
		    pSprite_RedBallOpens.QueueTileMapAnimation(fTimeOffset, 0, 5, 16.0f);
		    // messages
		    for (int i=0; i<pList_MessageTextSprites.Size(); i++)
		    {
			    // No message lines are built here; this fades in whatever lines the last
			    // SetTransitionInText left in the list.
			    pList_MessageTextSprites[i].QueueFade(fTimeOffset, 0.0f, 1.0f, 0.0f);
		    }

		    // Adds 500 after the final fades start, so unlike StartTransInClosing the returned
		    // span of 1275 includes that stretch.
		    fTimeOffset = fTimeOffset + 500;

		    return fTimeOffset - fStartTime;
	    }

	    /// <summary>
	    /// Changes only the credits text; it is drawn within the width set in InitAssets.
	    /// </summary>
	    private void SetTransitionOutText(string sAmountWon)
	    {
		    pSprite_CreditsWonText.SetText(sAmountWon);
	    }

	    /// <summary>
	    /// Rebuilds the message lines for iBonusType and discards the previous sprites. For
	    /// example, iFreeSpinCount = 10 with type 1 gives four lines, starting with "10 FREE
	    /// SPINS", centred on slots 2 to 5.
	    /// </summary>
	    private void SetTransitionInText(int iFreeSpinCount, int iBonusType)
	    {
		    // work out which type of transition it is
		    pList_MessageTextSprites.Clear();
		    // for scaling certain long words
		    switch (iBonusType)
		    {
		    // Types 1 and 5 share one layout; it differs from types 2 and 6 only in the third
		    // line.
		    case 1:
		    case 5:
			    // The free-spin count is joined onto the first line here, while types 3, 4 and 7
			    // give the count a line of its own.
			    pList_MessageTextSprites.Add(new PhantomSprite(iFreeSpinCount.ToString() + " FREE SPINS", pFont_Message));
			    pList_MessageTextSprites.Add(new PhantomSprite("AWARDED WITH", pFont_Message));
			    pList_MessageTextSprites.Add(new PhantomSprite("REELS 1-4", pFont_Message));
			    pList_MessageTextSprites.Add(new PhantomSprite("HELD", pFont_Message));

			    // set the positions
			    pList_MessageTextSprites[0].SetMidPosition(pList_MessageLineCoordRects[2].Center());
			    pList_MessageTextSprites[1].SetMidPosition(pList_MessageLineCoordRects[3].Center());
			    pList_MessageTextSprites[2].SetMidPosition(pList_MessageLineCoordRects[4].Center());
			    pList_MessageTextSprites[3].SetMidPosition(pList_MessageLineCoordRects[5].Center());

			    // scale if nessary
			    pList_MessageTextSprites[0].SetXScale(0.7f);
			    pList_MessageTextSprites[0].SetYScale(1.0f);
			    pList_MessageTextSprites[1].SetXScale(0.7f);
			    pList_MessageTextSprites[1].SetYScale(1.0f);
			    pList_MessageTextSprites[2].SetXScale(0.7f);
			    pList_MessageTextSprites[2].SetYScale(1.0f);
			    pList_MessageTextSprites[3].SetXScale(0.7f);
			    pList_MessageTextSprites[3].SetYScale(1.0f);
			    break;
		    // Same lines, slots and scales as types 1 and 5, except for the reel range text.
		    case 2:
		    case 6:
			    pList_MessageTextSprites.Add(new PhantomSprite(iFreeSpinCount.ToString() + " FREE SPINS", pFont_Message));
			    pList_MessageTextSprites.Add(new PhantomSprite("AWARDED WITH", pFont_Message));
			    pList_MessageTextSprites.Add(new PhantomSprite("REELS 5-8", pFont_Message));
			    pList_MessageTextSprites.Add(new PhantomSprite("HELD", pFont_Message));

			    // set the positions
			    pList_MessageTextSprites[0].SetMidPosition(pList_MessageLineCoordRects[2].Center());
			    pList_MessageTextSprites[1].SetMidPosition(pList_MessageLineCoordRects[3].Center());
			    pList_MessageTextSprites[2].SetMidPosition(pList_MessageLineCoordRects[4].Center());
			    pList_MessageTextSprites[3].SetMidPosition(pList_MessageLineCoordRects[5].Center());

			    // scale if nessary
			    pList_MessageTextSprites[0].SetXScale(0.7f);
			    pList_MessageTextSprites[0].SetYScale(1.0f);
			    pList_MessageTextSprites[1].SetXScale(0.7f);
			    pList_MessageTextSprites[1].SetYScale(1.0f);
			    pList_MessageTextSprites[2].SetXScale(0.7f);
			    pList_MessageTextSprites[2].SetYScale(1.0f);
			    pList_MessageTextSprites[3].SetXScale(0.7f);
			    pList_MessageTextSprites[3].SetYScale(1.0f);
			    break;
		    // Seven lines fill every message slot, 0 to 6.
		    case 3:
		    case 7:
			    pList_MessageTextSprites.Add(new PhantomSprite(iFreeSpinCount.ToString(), pFont_Message));
			    pList_MessageTextSprites.Add(new PhantomSprite("FREE SPINS", pFont_Message));
			    pList_MessageTextSprites.Add(new PhantomSprite("AWARDED WITH", pFont_Message));
			    pList_MessageTextSprites.Add(new PhantomSprite("REELS 1-4", pFont_Message));
			    pList_MessageTextSprites.Add(new PhantomSprite("AND", pFont_Message));
			    pList_MessageTextSprites.Add(new PhantomSprite("REELS 5-8", pFont_Message));
			    pList_MessageTextSprites.Add(new PhantomSprite("HELD", pFont_Message));

			    // set the positions
			    pList_MessageTextSprites[0].SetMidPosition(pList_MessageLineCoordRects[0].Center());
			    pList_MessageTextSprites[1].SetMidPosition(pList_MessageLineCoordRects[1].Center());
			    pList_MessageTextSprites[2].SetMidPosition(pList_MessageLineCoordRects[2].Center());
			    pList_MessageTextSprites[3].SetMidPosition(pList_MessageLineCoordRects[3].Center());
			    pList_MessageTextSprites[4].SetMidPosition(pList_MessageLineCoordRects[4].Center());
			    pList_MessageTextSprites[5].SetMidPosition(pList_MessageLineCoordRects[5].Center());
			    pList_MessageTextSprites[6].SetMidPosition(pList_MessageLineCoordRects[6].Center());

			    // scale if nessary
			    pList_MessageTextSprites[0].SetXScale(0.8f);
			    pList_MessageTextSprites[0].SetYScale(1.0f);
			    pList_MessageTextSprites[1].SetXScale(0.8f);
			    pList_MessageTextSprites[1].SetYScale(1.0f);
			    // The "AWARDED WITH" sprite, index 2, is narrowed to 0.7 while the other lines use
			    // 0.8.
			    pList_MessageTextSprites[2].SetXScale(0.7f);
			    pList_MessageTextSprites[2].SetYScale(1.0f);
			    pList_MessageTextSprites[3].SetXScale(0.8f);
			    pList_MessageTextSprites[3].SetYScale(1.0f);
			    pList_MessageTextSprites[4].SetXScale(0.8f);
			    pList_MessageTextSprites[4].SetYScale(1.0f);
			    pList_MessageTextSprites[5].SetXScale(0.8f);
			    pList_MessageTextSprites[5].SetYScale(1.0f);
			    pList_MessageTextSprites[6].SetXScale(0.8f);
			    pList_MessageTextSprites[6].SetYScale(1.0f);
			    break;
		    // Only two lines, on slots 2 and 4, both enlarged; the count gets the largest scale,
		    // 2.0 by 2.5.
		    case 4:
			    pList_MessageTextSprites.Add(new PhantomSprite(iFreeSpinCount.ToString(), pFont_Message));
			    pList_MessageTextSprites.Add(new PhantomSprite("FREE SPINS", pFont_Message));

			    // set the positions
			    pList_MessageTextSprites[0].SetMidPosition(pList_MessageLineCoordRects[2].Center());
			    pList_MessageTextSprites[1].SetMidPosition(pList_MessageLineCoordRects[4].Center());

			    // scale if nessary
			    pList_MessageTextSprites[0].SetXScale(2.0f);
			    pList_MessageTextSprites[0].SetYScale(2.5f);
			    pList_MessageTextSprites[1].SetXScale(1.0f);
			    pList_MessageTextSprites[1].SetYScale(1.5f);
			    break;
		    // An unknown type is only logged; the list stays empty after the Clear above, so no
		    // message is drawn and the fade loop below does nothing.
		    default:
			    PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TESTING, "invalid bonus given to transition.");
			    break;
		    }

		    // set the fade levels to all be 0, done here so we cant forget it when assigning a new set
		    for (int i=0; i<pList_MessageTextSprites.Size(); i++)
		    {
			    // Each new line starts at fade level 0, the level the Closing methods fade it up
			    // from.
			    pList_MessageTextSprites[i].SetFadeLevel(0.0f);
		    }
	    }

	    /// <summary>
	    /// Later draws land on top: the background comes first and message lines just above it,
	    /// then the four parts, the credits panel and text, the red ball, the opening tile map, and
	    /// finally the gold ring.
	    /// </summary>
	    public void Draw()
	    {
		    pSprite_BallBackground.Draw();

		    // free spins win messages are drawn behind everything apart from the sectional background
		    for (int i=0; i<pList_MessageTextSprites.Size(); i++)
		    {
			    pList_MessageTextSprites[i].Draw();
		    }

		    // Transition parts and shrinking ball
		    pSprite_TransitionNW.Draw();
		    pSprite_TransitionSE.Draw();
		    pSprite_TransitionNE.Draw();
		    pSprite_TransitionSW.Draw();
		    pSprite_CreditsWonPanel.Draw();
		    pSprite_CreditsWonText.Draw();
		    pSprite_RedBall.Draw();
		    pSprite_RedBallOpens.Draw();
		    pSprite_GoldRing.Draw();
	    }
    }
}
