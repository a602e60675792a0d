/*
 * Runs the graveyard pick bonus: a regular round with five graves or a super round with six, each
 * hiding a prize drawn from the math model. InitializeAssets must run first to build the sprites
 * and buttons. StartBonus then picks the layout and sets the state to 1. UpdateBonus advances a
 * state machine each time the hidden timer sprite finishes its queued actions: 1 reveals the
 * graves, 2 enables the buttons and 3 cycles the highlight. A grave click runs HandleGravesButton,
 * which queues the whole reveal on that timer and sets state 4, and GetBonusCompleted reports the
 * end once the timer drains.
 */
using System;

namespace RENNOTIA.Foundation.Slot.Hydra.OohAahDracula
{
	public class OohAahDraculaGraveyardBonus
	{
		// Properties
		PhantomSprite _pSprite_Timer = new PhantomSprite();
		PhantomSprite _pSprite_Background = new PhantomSprite();
		HydraPhantomButtonPalette _pButtonPalette_Graves = new HydraPhantomButtonPalette();
		/// <summary>
		/// Index 5 is used only in the super round. The regular round skips it everywhere.
		/// </summary>
		HydraPhantomButton[] _pButton_Graves = new HydraPhantomButton[6]; // Max amount of buttons possible
		PhantomSprite[] _pSprites_Grave = new PhantomSprite[6]; // Max amount of buttons possible
		PhantomSprite[] _pSprites_GraveGlows = new PhantomSprite[6]; // Max amount of buttons possible
		PhantomSprite[] _pSprites_GraveGray = new PhantomSprite[6]; // Max amount of buttons possible
		PhantomSprite[] _pSprites_GrayPrizes = new PhantomSprite[6]; // Max amount of buttons possible
		PhantomSprite[] _pSprites_GrayParticle = new PhantomSprite[6]; // Max amount of buttons possible
		PhantomSprite[] _pSprites_PickMe = new PhantomSprite[6]; // Max amount of buttons possible
		PhantomSprite _pSprite_CountupPrize = new PhantomSprite();
		CreditAccumulator _pAccum_GravePrize;
		OohAahDraculaAssetMap _pAssetMap_OAD;
		OohAahDraculaMathModel _pMathModel;
		PhantomSprite _pSprite_PrizeParticle = new PhantomSprite();
		PhantomSprite _pSprite_Tally = new PhantomSprite();
		PhantomSprite _pSprite_TallyFont = new PhantomSprite();
		PhantomSprite _pSprite_Transition = new PhantomSprite();
		PhantomSprite _pSprite_PickAGrave = new PhantomSprite();
		PhantomSprite _pSprite_TransOut = new PhantomSprite();
		public Int64 m_iBetPerLine = 1;
		public Int64 m_iTotalBet = (1 * 10);
		/// <summary>
		/// Divisor that scales the prize count-up length: a prize equal to this value counts up
		/// over 10000 ms.
		/// </summary>
		public float fMaxWin = 1500;
		/// <summary>
		/// 1 = revealing graves, 2 = enabling buttons, 3 = waiting for a pick while the highlight
		/// cycles, 4 = pick resolved. Set by StartBonus, UpdateBonus and HandleGravesButton.
		/// </summary>
		int iBonusState;
		/// <summary>
		/// 1 for the regular five-grave round and 2 for the super six-grave round. Minus one, it
		/// selects the coordinate row in _pRectGraveCoords and _pRectGraveGlowCoords.
		/// </summary>
		int iCurrentBonusType;
		int iHighlightedGrave;
		/// <summary>
		/// Result of the pick, equal to the first drawn prize times m_iBetPerLine. It is set in
		/// HandleGravesButton and is not cleared by this class.
		/// </summary>
		public Int64 lGraveyardWin = 0;
		bool bInstaSpinsEnabled;

		// Constructor
		public OohAahDraculaGraveyardBonus(bool bInstaSpinsInput)
		{
			bInstaSpinsEnabled = bInstaSpinsInput;
		}

		// Public Methods
		public void InitializeAssets(HydraBaseAssetMap assetMap_HydraBase, OohAahDraculaAssetMap pAssetMap_OAD, OohAahDraculaMathModel pMathModel)
		{
			_pAssetMap_OAD = pAssetMap_OAD;
			_pMathModel = pMathModel;

			// Initialize the Graveyard backdrop
			_pSprite_Background.CreateFromAnimatingTileMap(_pAssetMap_OAD._aeComp_GraveyardBackground);
			_pSprite_Background.SetMidPositionXY(0.5f, 0.5f);
			_pSprite_Background.SetFadeLevel(0);

			// Initialize the Tally Font
			_pSprite_TallyFont.CreateFromText("0", _pAssetMap_OAD._pFont_TallyFont);

			// Initialize the Tally Sign asset
			_pSprite_Tally.CreateFromAnimatingTileMap(_pAssetMap_OAD._aeComp_Tally);
			_pSprite_Tally.SetFadeLevel(0);
			_pSprite_Tally.SetMidPositionXY(0.5f, 0.5f);
			// Puts the tally font sprite into the sign's animation, so text set on
			// _pSprite_TallyFont later appears inside the sign.
			_pSprite_Tally.GetAEComp().ReplaceLayerWithPhantomSprite(6, _pSprite_TallyFont, false);

			// Initialize the transition into the Graveyard
			_pSprite_Transition.CreateFromParticleSystem(_pAssetMap_OAD._pPart_GraveyardTransition);
			_pSprite_Transition.SetMidPositionXY(0.5f, 0.5f);
			_pSprite_Transition.SetFadeLevel(0);

			// Initialize the "Pick a Grave' header cut out
			_pSprite_PickAGrave.CreateFromPhantomTexture(_pAssetMap_OAD._pTexture_PickAGrave);
			_pSprite_PickAGrave.SetMidPosition(_pAssetMap_OAD._coordLoader_Game.GetMidPoint(89));
			_pSprite_PickAGrave.SetFadeLevel(0.0f);

			// Initialize the transition asset.
			_pSprite_TransOut.CreateFromPhantomTexture(assetMap_HydraBase.pTexture_coloredBox);
			_pSprite_TransOut.SetMidPositionXY(0.5f, 0.5f);
			// The colored box is centred and scaled up, and HandleGravesButton fades it in and out
			// as the exit transition.
			_pSprite_TransOut.SetScale(35.0f);
			_pSprite_TransOut.SetFadeLevel(0);

			// Initialize the Button Palette
			_pButtonPalette_Graves.SetActive(false);
			// Initialize the Prize countup
			_pSprite_CountupPrize.CreateFromText("0", _pAssetMap_OAD._pFont_Prize);
			_pSprite_CountupPrize.SetFadeLevel(0);
			// The accumulator drives the text of _pSprite_CountupPrize. DrawBonus advances it
			// every frame.
			_pAccum_GravePrize = new CreditAccumulator(_pSprite_CountupPrize);
			_pAccum_GravePrize.bAbbreviateMoneyString = true;

			// Set up the graves and prizes.
			for (int i = 0; i < 6; i++)
			{
				// Initialize the button sprites, palette, and function.
				PhantomRect pCurRect = _pAssetMap_OAD._pRectGraveCoords[0][i];
				// Buttons start at the regular layout (row 0). StartBonus moves them to the layout
				// of the round being played.
				_pButton_Graves[i] = new HydraPhantomButton(pCurRect, pCurRect.Center(), null, null, null, null);
				_pButton_Graves[i].buttonEventHandler = new HydraPhantomButton.HandleButtonEvent(HandleGravesButton);
				_pButton_Graves[i].SetEventID(i);
				_pButtonPalette_Graves.AddButton(_pButton_Graves[i], false);

				_pSprites_GraveGray[i] = new PhantomSprite();
				_pSprites_GraveGray[i].CreateFromPhantomTexture(_pAssetMap_OAD._pTexture_GrayGraves[i]);
				_pSprites_GraveGray[i].SetMidPosition(_pAssetMap_OAD._pRectGraveCoords[0][i].Center());
				_pSprites_GraveGray[i].SetFadeLevel(0);

				// Grave Sprite Material
				_pSprites_Grave[i] = new PhantomSprite();
				_pSprites_Grave[i].CreateFromPhantomTexture(_pAssetMap_OAD._pTexture_Graves[i]);
				_pSprites_Grave[i].SetMidPosition(_pAssetMap_OAD._pRectGraveCoords[0][i].Center());
				_pSprites_Grave[i].SetFadeLevel(0);

				// Grave Glows
				_pSprites_GraveGlows[i] = new PhantomSprite();
				_pSprites_GraveGlows[i].CreateFromPhantomTexture(_pAssetMap_OAD._pTextures_GraveGlows[i]);
				_pSprites_GraveGlows[i].SetMidPosition(_pAssetMap_OAD._pRectGraveGlowCoords[0][i].Center());
				_pSprites_GraveGlows[i].SetFadeLevel(0);
				_pSprites_GraveGlows[i].SetScale(2);

				// Grave Prize Grays
				_pSprites_GrayPrizes[i] = new PhantomSprite();
				// Left empty until a pick. HandleGravesButton fills it with the prize of an
				// unpicked grave.
				_pSprites_GrayPrizes[i].CreateFromText(string.Empty, _pAssetMap_OAD._pFont_PrizeGrays);
				_pSprites_GrayPrizes[i].SetMidPosition(_pAssetMap_OAD._pRectGraveGlowCoords[0][i].Center());
				_pSprites_GrayPrizes[i].SetDrawWithinWidth(_pAssetMap_OAD._pRectGraveGlowCoords[0][i].w);
				_pSprites_GrayPrizes[i].SetFadeLevel(0);

				// Pick Me Texture
				_pSprites_PickMe[i] = new PhantomSprite();
				_pSprites_PickMe[i].CreateFromPhantomTexture(_pAssetMap_OAD._pTexture_PickMe);
				_pSprites_PickMe[i].SetMidPosition(_pAssetMap_OAD._pRectGraveGlowCoords[0][i].Center());
				_pSprites_PickMe[i].SetFadeLevel(0);
			}

			// Initialize the Prize Particles
			for (int i = 0; i < 6; i++)
			{
				_pSprites_GrayParticle[i] = new PhantomSprite();
				_pSprites_GrayParticle[i].CreateFromParticleSystem(_pAssetMap_OAD._pPart_GraveNotSelected[i]);
			}
			// One shared burst for the picked grave, moved onto that grave when the pick is made.
			_pSprite_PrizeParticle.CreateFromParticleSystem(_pAssetMap_OAD._pPart_GraveSelected);
		}

		/// <summary>
		/// Resolves a pick. The event argument is not read, so the clicked grave is found by
		/// polling WasClicked on each button. The picked grave is always shown the first drawn
		/// prize, and unpicked graves show the rest in draw order. With fCountUp as the count-up
		/// time: the win sound plays at +fCountUp+500, the tally sign appears at +fCountUp+4000 and
		/// shrinks 3000 ms later, and the fade overlay starts 750 ms after that. The graveyard
		/// hides 1000 ms later, and the timer runs 1000 ms more.
		/// </summary>
		public void HandleGravesButton(ButtonEvent e)
		{
			// Start with 5 graves
			Int32 numGraves = 5;

			// Process Super Graveyard if needed
			if (iCurrentBonusType == 2)
				numGraves = 6;

			// Get the current time.
			float fTimeMS = PhantomUtil.PhantomGetTimeMS();
			int i;

			// Number of remaining prizes
			int nGrayPrize = 1;

			// Set up each grave and its extra wins.
			Int64[] iPrizeWins = new Int64[6];

			// Draws numGraves prizes in order from the list for the current round type. Element 0
			// becomes the player's win.
			PhantomPrizeList<PhantomPrize> pGraveyardPrizeList = _pMathModel.GetGraveYardPrizeList(iCurrentBonusType);
			for (i = 0; i < numGraves; i++) 
			{
				// Set up the grave's prize.
				iPrizeWins[i] = pGraveyardPrizeList.GetNext().iPrizeValue;
			}

			// calculate Countup Timer
			float fCountUp = 10000.0f * ((float)iPrizeWins[0] / fMaxWin);

			if (!bInstaSpinsEnabled)
			{
				// Stop the grave's loop sound and shrink the header.
				_pAssetMap_OAD._pSample_GraveyardLoop.Stop();
				_pSprite_PickAGrave.QueueScale(fTimeMS, 2.0f, 0.0f, 500.0f);
			}

			for (i = 0; i < numGraves; i++)
			{
				// Disable the button
				_pButton_Graves[i].SetEnabled(false);

				if (!bInstaSpinsEnabled)
				{
					// Set up the in-game graves.
					_pSprites_GrayParticle[i].SetMidPosition(_pAssetMap_OAD._pRectGraveGlowCoords[iCurrentBonusType - 1][i].Center());
					_pSprites_GraveGlows[i].ClearActionsQueue();
					_pSprites_GraveGlows[i].SetFadeLevel(0);
					_pSprites_PickMe[i].ClearActionsQueue();
					_pSprites_PickMe[i].SetFadeLevel(0);
				}

				// With insta-spins on, every grave takes this branch, so lGraveyardWin is written
				// once per grave with the same value.
				if (_pButton_Graves[i].WasClicked() || bInstaSpinsEnabled)
				{
					if (!bInstaSpinsEnabled)
					{
						// Show the bonus
						_pSprite_PrizeParticle.SetMidPosition(_pSprites_GrayParticle[i].GetMidPosition());
						_pSprite_PrizeParticle.QueueStartAnimation(fTimeMS);
						_pSprite_CountupPrize.SetMidPosition(_pSprites_GrayPrizes[i].GetMidPosition());
						_pSprite_CountupPrize.SetDrawWithinWidth(_pAssetMap_OAD._pRectGraveGlowCoords[iCurrentBonusType - 1][i].w);
						_pSprite_CountupPrize.QueueFade(fTimeMS, 0, 1, 500);
						// The accumulator counts up to prize × bet per line over fCountUp ms,
						// starting now.
						_pAccum_GravePrize.Add(iPrizeWins[0] * m_iBetPerLine, fCountUp, fTimeMS);
						_pSprite_CountupPrize.QueuePlaySound(fTimeMS, _pAssetMap_OAD._pSample_OADGraveyardCountUp);
						// Stops the count-up sound at the same moment the count-up ends (fTimeMS +
						// fCountUp).
						_pSprite_CountupPrize.QueueStopSound((fTimeMS + (10000.0f * ((float)iPrizeWins[0] / fMaxWin))), _pAssetMap_OAD._pSample_OADGraveyardCountUp);
					}

					// Store the Bonus Win
					lGraveyardWin = iPrizeWins[0] * m_iBetPerLine;
					UnityEngine.Debug.Log(lGraveyardWin);
				}
				else if (!bInstaSpinsEnabled)
				{
					// Show the prizes not chosen
					_pSprites_GraveGray[i].SetFadeLevel(1);
					// Unpicked graves turn gray at once, but their particles and prize text wait
					// until the count-up has finished.
					_pSprites_GrayParticle[i].QueueStartAnimation(fTimeMS + fCountUp);
					_pSprites_Grave[i].SetFadeLevel(0);
					_pSprites_GrayPrizes[i].SetText(HydraUtil.GetMoneyStringFromPennies((iPrizeWins[nGrayPrize] * m_iBetPerLine), true, (m_iBetPerLine >= 100), false, 1));
					_pSprites_GrayPrizes[i].QueueFade((fTimeMS + fCountUp), 0, 1, 500);
					// Advances through prizes 1, 2, … so each unpicked grave gets a different
					// drawn prize.
					nGrayPrize++;
				}
			}

			if (!bInstaSpinsEnabled)
			{
				// Play the win sound
				_pSprite_Timer.QueuePlaySound(fTimeMS + fCountUp + 500, _pAssetMap_OAD._pSample_GraveyardWin);

				// Handle the "winning prize" animation
				fTimeMS = fTimeMS + fCountUp + 4000;

				// Set up the tally sign
				_pSprite_TallyFont.SetText(HydraUtil.GetMoneyStringFromPennies((iPrizeWins[0] * m_iBetPerLine), true, (m_iBetPerLine >= 100), false, 1));
				_pSprite_Tally.QueueFade(fTimeMS, 0, 1, 1);
				_pSprite_Tally.SetScale(0);
				_pSprite_Tally.QueueScale(fTimeMS, 0, 1, 500);
				// With fCountUp 2000: the tally scales in at +6000, scales out at +9000, fades at
				// +9500 and the overlay starts at +9750.
				fTimeMS = fTimeMS + 3000;
				_pSprite_Tally.QueueScale(fTimeMS, 1, 0, 500);
				_pSprite_Tally.QueueFade(fTimeMS + 500, 1, 0, 1);
				fTimeMS = fTimeMS + 750;
				_pSprite_TransOut.QueueFade(fTimeMS, 0, 1, 1000);
				_pSprite_TransOut.QueueFade((fTimeMS + 1500), 1, 0, 1000);
				fTimeMS += 1000;

				// Fade out the graveyard
				_pSprite_Background.QueueFade(fTimeMS, 1, 0, 1);
				_pSprite_CountupPrize.QueueFade(fTimeMS, 1, 0, 1);
				for (int j = 0; j < 6; j++)
				{
					_pSprites_GraveGray[j].QueueFade(fTimeMS, 1, 0, 1);
					_pSprites_Grave[j].QueueFade(fTimeMS, 1, 0, 1);
					_pSprites_GrayPrizes[j].QueueFade(fTimeMS, 1, 0, 1);
				}
				// The final 1000 ms hold is the last queued timer action, so GetBonusCompleted
				// only becomes true after the fade-out.
				_pSprite_Timer.QueueDummyAction(fTimeMS, 1000);
			}

			// Close out the Event
			iBonusState = 4;
		}

		public void UpdateBonus()
		{
			// Captured once per call and used as the start time of every action this call queues.
			float fTimeMS = PhantomUtil.PhantomGetTimeMS();

			// Update the Timer.
			_pSprite_Timer.Update();

			// Take action if the current action's finished.
			if (_pSprite_Timer.ActionsComplete())
			{
				// Each branch runs only once the timer's previous queue has finished, so the
				// states advance one at a time.
				if (iBonusState == 1)
				{
					if (!bInstaSpinsEnabled)
					{
						// Teleport in the Bonus background and graves.
						_pSprite_Background.QueueFade(fTimeMS, 0, 1, 1);
						for (int i = 0; i < 6; i++)
						{
							// Skips the sixth grave in the regular round.
							if (iCurrentBonusType != 1 || i != 5)
								_pSprites_Grave[i].QueueFade(fTimeMS, 0, 1, 1);
						}

						_pSprite_PickAGrave.SetScale(0);
						_pSprite_PickAGrave.QueueFade(fTimeMS, 0.0f, 1.0f, 1);
						_pSprite_PickAGrave.QueueScale((fTimeMS + 1000), 0, 2, 500);
						// Holds state 2 for 2000 ms, so the buttons are enabled only after the
						// header has scaled in.
						_pSprite_Timer.QueueDummyAction(fTimeMS, 2000);
					}

					// Step to the next state.
					iBonusState = 2;
				} // State 1
				else if (iBonusState == 2)
				{
					// Enable the Grave Buttons.
					_pButtonPalette_Graves.SetActive(true);
					for (int i = 0; i < 6; i++)
					{
						if (iCurrentBonusType != 1 || i != 5)
							_pButton_Graves[i].SetEnabled(true);
					}

					// Play grave sound
					if (!bInstaSpinsEnabled)
					{
						// The loop sound is stopped in HandleGravesButton when a grave is picked.
						_pSprite_Timer.QueuePlaySound(fTimeMS, _pAssetMap_OAD._pSample_GraveyardLoop, true);
					}

					// Step to the next state
					iBonusState = 3;
				} // State 2
				else if (iBonusState == 3)
				{
					if (!bInstaSpinsEnabled)
					{
						// Fade Rotate the "Pick Me" around
						_pSprites_GraveGlows[iHighlightedGrave].SetFadeLevel(0);
						_pSprites_PickMe[iHighlightedGrave].SetFadeLevel(0);
						iHighlightedGrave++;
						// Wraps the highlight over the graves of the round: 0–4 in the regular
						// round, 0–5 in the super round. It steps every 500 ms through the dummy
						// action below.
						if (iCurrentBonusType == 1 && iHighlightedGrave >= 5)
							iHighlightedGrave = 0;
						else if (iCurrentBonusType == 2 && iHighlightedGrave >= 6)
							iHighlightedGrave = 0;
						_pSprites_GraveGlows[iHighlightedGrave].SetFadeLevel(1);
						_pSprites_PickMe[iHighlightedGrave].SetFadeLevel(1);
						_pSprite_Timer.QueueDummyAction(fTimeMS, 500);
					}
					else
					{
						// With insta-spins on, a pick is made here without player input. The event
						// ID is not read by HandleGravesButton.
						ButtonEvent _button = new ButtonEvent();
						_button.eventID = 0;
						HandleGravesButton(_button);
					}
				} // State 3
			} // if _pSprite_Timer.ActionsComplete()
		
		} // UpdateBonus()

		public void DrawBonus()
		{
			_pSprite_Background.Update();
			_pSprite_Background.Draw();
			_pSprite_PickAGrave.Update();
			_pSprite_PickAGrave.Draw();
			_pButtonPalette_Graves.Update();
			// Buttons are drawn before the grave sprites, so the graves render on top of the
			// button areas.
			_pButtonPalette_Graves.Draw(null);
			for (int i = 0; i < 6; i++)
			{
				// Draw the Tiles
				_pSprites_GraveGlows[i].Update();
				_pSprites_GraveGlows[i].Draw();
				_pSprites_Grave[i].Update();
				_pSprites_Grave[i].Draw();
				_pSprites_GraveGray[i].Update();
				_pSprites_GraveGray[i].Draw();
				_pSprites_GrayParticle[i].Update();
				_pSprites_GrayParticle[i].Draw();
				_pSprites_PickMe[i].Update();
				_pSprites_PickMe[i].Draw();
				_pSprites_GrayPrizes[i].Update();
				_pSprites_GrayPrizes[i].Draw();
			}

			// Update the countup sprites
			_pAccum_GravePrize.Update(SlotMachineDenominations.PENNY, true, m_iBetPerLine);

			// Draw the countup sprites.
			_pSprite_PrizeParticle.Update();
			_pSprite_PrizeParticle.Draw();
			_pSprite_CountupPrize.Update();
			_pSprite_CountupPrize.Draw();
			_pSprite_Tally.Update();
			_pSprite_Tally.Draw();
			_pSprite_Transition.Update();
			_pSprite_Transition.Draw();
			_pSprite_TransOut.Update();
			_pSprite_TransOut.Draw();
		}

		public void StartBonus(float fTime, int iBonusRound)
		{
			// Set up related bits and pieces for the start of the bonus.
			iHighlightedGrave = 0;
			// Any round value other than 1 selects the super round.
			iCurrentBonusType = (iBonusRound == 1) ? 1 : 2;

			// Set up the two types of graveyards.
			int nMaxOffsetGrave;

			// Layout row: 0 for regular and 1 for super, always iCurrentBonusType − 1. This
			// matches the index HandleGravesButton uses.
			int iGraveputType;
			if (iCurrentBonusType == 1)
			{
				// Regular bonus
				iGraveputType = 0;
				nMaxOffsetGrave = 5;
				// The transition sprite is rebuilt on every start, choosing the regular or super
				// particle effect.
				_pSprite_Transition.CreateFromParticleSystem(_pAssetMap_OAD._pPart_GraveyardTransition);
			}
			else
			{
				// Super bonus
				iGraveputType = 1;
				nMaxOffsetGrave = 6;
				_pSprite_Transition.CreateFromParticleSystem(_pAssetMap_OAD._pPart_SuperGraveyardTransition);
			}

			// Teleport the graves in.
			if (bInstaSpinsEnabled)
			{
				// Insta-spins skip the transition, the repositioning and the timer delay, and go
				// straight to state 1.
				iBonusState = 1;
			}
			else
			{

                _pSprite_Transition.SetMidPositionXY(0.5f, 0.5f);
                _pSprite_Transition.SetFadeLevel(0);

                _pAssetMap_OAD._pSample_TransitionIn.Play();

                // Only the graves used by the round are moved and hidden. In the regular round,
                // index 5 keeps its earlier state and is also skipped by UpdateBonus.
                for (int i = 0; i < nMaxOffsetGrave; i++)
                {
                    PhantomRect pCurRect = _pAssetMap_OAD._pRectGraveCoords[iGraveputType][i];
                    _pButton_Graves[i].SetMidPosition(pCurRect.Center());
                    _pButton_Graves[i].SetMORect(pCurRect);
                    _pSprites_GraveGray[i].SetMidPosition(_pAssetMap_OAD._pRectGraveCoords[iGraveputType][i].Center());
                    _pSprites_GraveGray[i].SetFadeLevel(0);

                    // Grave Sprite Material
                    _pSprites_Grave[i].SetMidPosition(_pAssetMap_OAD._pRectGraveCoords[iGraveputType][i].Center());
                    _pSprites_Grave[i].SetFadeLevel(0);

                    // Grave Glows
                    _pSprites_GraveGlows[i].SetMidPosition(_pAssetMap_OAD._pRectGraveGlowCoords[iGraveputType][i].Center());
                    _pSprites_GraveGlows[i].SetFadeLevel(0);
                    _pSprites_GraveGlows[i].SetScale(2);

                    // Grave Prize Grays
                    _pSprites_GrayPrizes[i].SetMidPosition(_pAssetMap_OAD._pRectGraveGlowCoords[iGraveputType][i].Center());
                    _pSprites_GrayPrizes[i].SetDrawWithinWidth(_pAssetMap_OAD._pRectGraveGlowCoords[iGraveputType][i].w);
                    _pSprites_GrayPrizes[i].SetFadeLevel(0);

                    // Pick Me Texture
                    _pSprites_PickMe[i].SetMidPosition(_pAssetMap_OAD._pRectGraveGlowCoords[iGraveputType][i].Center());
                    _pSprites_PickMe[i].SetFadeLevel(0);
                }
                _pSprite_Transition.QueueFade(fTime, 0, 1, 1);
                _pSprite_Transition.QueueStartAnimation(fTime);
                fTime += 1000;

                // Move into the next bonus state
                iBonusState = 1;

                // Start the timer.
                _pSprite_Timer.QueueDummyAction(fTime, 1);
            }
            
		}

		public bool GetBonusCompleted()
		{
			// Both conditions are needed: state 4 means the pick is resolved, and the empty timer
			// means its reveal and fade-out have finished.
			if (_pSprite_Timer.ActionsComplete() && iBonusState == 4)
			{
				// Disable the grave buttons.
				_pButtonPalette_Graves.SetVisible(false);

				// Reset the Accumulator
				_pAccum_GravePrize.Reset();
				return true;
			}

			return false;
		}
	}
}
