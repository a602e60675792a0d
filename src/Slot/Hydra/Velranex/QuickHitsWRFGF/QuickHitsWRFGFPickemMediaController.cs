/*
 * Drives the visuals and sounds of a pick-em bonus with 18 buttons, where each pick reveals one of
 * four prize values (0–3) and the first value picked three times decides which free-game variant
 * follows. The constructor builds every sprite and lookup up front. The Play methods then queue
 * timed fades, animations and sounds and return durations in milliseconds, while Update and Draw
 * run every frame. The calls depend on each other in order: PlayIntro resets the picks,
 * PlayShowPicked fills the per-value counts, PlayShowUnpicked reads them to choose the variant,
 * and PlayOutro uses that variant. DeInit zeroes the counts so the next round can start.
 */
using System.Collections.Generic;


namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.QuickHitsWRFGF
{
    /// <summary>
    /// Every sprite and sound this class uses is created in the constructor, so the Play methods
    /// only queue timed changes on objects that already exist.
    /// </summary>
    public class QuickHitsWRFGFPickemMediaController : IPickemBonusMediaController
    {
        /// <summary>
        /// reelPlate, freeReelPlate, frameSprite and sets come from the caller, and PlayOutro fades
        /// or swaps them. rects needs at least 18 entries, one per button. points needs at least
        /// 24: the pick background uses entry 0, the counters use 8–11 and the checkmarks use
        /// 12–23.
        /// </summary>
        public QuickHitsWRFGFPickemMediaController(
            PhantomSprite reelPlate, 
            PhantomSprite freeReelPlate, 
            QuickHitsWRFGFAssetMap map, 
            PhantomPoint[] points, 
            PhantomSprite frameSprite,
            PhantomArrayList<HydraReelSet> sets, 
            PhantomArrayList<PhantomRect> rects)
        {

            // These are placeholders for keys 0–3, and InitPhantomSprites replaces all four before
            // any Update or Draw runs.
            freeSpinTransitionParticleSprites = new Dictionary<int, PhantomSprite>
            {
                { 0, new PhantomSprite() },
                { 1, new PhantomSprite() },
                { 2, new PhantomSprite() },
                { 3, new PhantomSprite() }
            };

            reelFrameAEComp = new Dictionary<int, AnimatingAEComposition>();
            freeSpinReelPlate = new Dictionary<int, AnimatingAEComposition>();
            introFreeGameSound = new Dictionary<int, PhantomSample>();
            dummySoundSprite = new PhantomSprite();

            // Counts the picks of each prize value. PlayShowPicked increments it, PlayShowUnpicked
            // looks for the value that reached exactly 3, and DeInit zeroes it.
            pickedAwardCount = new Dictionary<int, int>
            {
                { 0, 0 },
                { 1, 0 },
                { 2, 0 },
                { 3, 0 },
            };

            // Holds the button indices picked for each prize value, in pick order. The list for
            // the winning value decides where PlayShowUnpicked places the star outlines.
            winningIndex = new Dictionary<int, PhantomArrayList<int>>()
            {
                { 0, new PhantomArrayList<int>() },
                { 1, new PhantomArrayList<int>() },
                { 2, new PhantomArrayList<int>() },
                { 3, new PhantomArrayList<int>() },
            };
            // Eighteen buttons, matching the fixed 18-step loops in InitializeButtons and
            // PlayIntro.
            pickButtons = new QuickHitsWRFGFPickButton[18];


            pickedAeComp = new Dictionary<int, AnimatingAEComposition>();
            pickedAeCompAnimation = new AnimatingAEComposition();
            reelPlateSprite = reelPlate;
            freeSpinReelPlateSprite = freeReelPlate;
            // assetMap and midPoints must be assigned before InitializeButtons and
            // InitPhantomSprites run, because both methods read them.
            assetMap = map;
            midPoints = points;
            reelFrameSprite = frameSprite;
            reelSet = sets;

            pickedIndices = new PhantomArrayList<int>();

            // InitializeButtons reads the rects through its parameter, so it can run before
            // pickButtonRects is stored. PlayIntro and PlayShowUnpicked read the stored field
            // later.
            InitializeButtons(rects);
            pickButtonRects = rects;
            InitPhantomSprites();

            // The three dictionaries filled here use the prize value as key, and PlayOutro indexes
            // each of them by winningFreeSpinRound. Keys 2 and 3 reuse the same background and
            // reel frame compositions.
            introFreeGameSound.Add(0, assetMap.pSample_QHB_TransIn_QuickHitFever);
            introFreeGameSound.Add(1, assetMap.pSample_QHB_TransIn_LockingWild);
            introFreeGameSound.Add(2, assetMap.pSample_QHB_FG_3X_TransIn);
            introFreeGameSound.Add(3, assetMap.pSample_QHB_FG_2X_TransIn);

            freeSpinReelPlate.Add(0, assetMap.pAEComp_Backgrounds_FeverBackground_AECompData);
            freeSpinReelPlate.Add(1, assetMap.pAEComp_Backgrounds_LockingBackground_AECompData);
            freeSpinReelPlate.Add(2, assetMap.pAEComp_Backgrounds_MultiplyBackground_AECompData);
            freeSpinReelPlate.Add(3, assetMap.pAEComp_Backgrounds_MultiplyBackground_AECompData);

            reelFrameAEComp.Add(0, assetMap.pAEComp_QHFeverLayout_BonusFeverReelPlate_AECompData);
            reelFrameAEComp.Add(1, assetMap.pAEComp_QHFeverLayout_LockingWildReelPlate_AECompData);
            reelFrameAEComp.Add(2, assetMap.pAEComp_QHFeverLayout_MultiplyReelPlate_AECompData);
            reelFrameAEComp.Add(3, assetMap.pAEComp_QHFeverLayout_MultiplyReelPlate_AECompData);
        }

        #region Public Interface

        /// <summary>
        /// Write-only. ShouldPickAgain ends the picking once numSelected equals this value.
        /// </summary>
        public int NumberofPicks {set => iTotalNumberofPicks = value; }
        /// <summary>
        /// Each PlayShowPicked takes one prize with GetNext, so the list must hold at least as many
        /// prizes as there are picks.
        /// </summary>
        public PhantomPrizeList<global::PhantomPrize> phantomPrizes {set => phantomPrizesList = value;}

        #endregion
        #region Graphics initialization functions
        private void InitializeButtons(PhantomArrayList<PhantomRect> clickRects)
        {
            // PlayIntro uses this as the source of the random index into pAEComps_PickEmSymbols
            // for each button's hidden symbol.
            rwrPickemSymSelector = new RandomWithoutRepeat(0, 4);

            //Grab each phantom rect, center of the rect is where we want the button to be.
            for (int i = 0; i < 18; i++)
            {
                // Get the Coordinates for this button
                PhantomRect pickButtonRect = clickRects.At(i);
                PhantomPoint midpoint = pickButtonRect.Center();

                //Initialize: Stationary Button
                PhantomSprite stationaryButtonSprite = new PhantomSprite();
                // The composition is cloned per button, as are the burst particles below, so the
                // 18 buttons do not share one instance. The question texture replaces layer 1 of
                // the clone.
                stationaryButtonSprite.CreateFromAnimatingTileMap(assetMap.pAEComp_TransitionandCelebrationScreens_StationaryButton_AECompData.Clone());

                // Initialize and assign question texture to StationaryButton sprite
                PhantomSprite questionSprite = new PhantomSprite();
                questionSprite.CreateFromPhantomTexture(assetMap.pPickemQuestionTexture);
                stationaryButtonSprite.GetAEComp().ReplaceLayerWithPhantomSprite(1, questionSprite, false);


                stationaryButtonSprite.SetMidPosition(midpoint);
                stationaryButtonSprite.SetFadeLevel(0.0f);


                // Initialize Yellow Burst
                PhantomSprite yellowBurstSprite = new PhantomSprite();

                yellowBurstSprite.CreateFromParticleSystem(assetMap.pParticle_YellowBurst.Clone());

                yellowBurstSprite.SetMidPosition(midpoint);

                //Initialize: Blue Burst
                PhantomSprite blueBurstSprite = new PhantomSprite(); 

                blueBurstSprite.CreateFromParticleSystem(assetMap.pParticle_BlueBurst.Clone());

                blueBurstSprite.SetMidPosition(midpoint);


                //Initialize: Blank Button

                PhantomSprite blankButtonSprite = new PhantomSprite();

                blankButtonSprite.CreateFromAnimatingTileMap(assetMap.pAEComp_TransitionandCelebrationScreens_BlankButton_AECompData.Clone());

                blankButtonSprite.SetMidPosition(midpoint);


                //Empty Sprite - to be aassigned winning symbol
                PhantomSprite winningSymbol = new PhantomSprite();


                PhantomSprite winningsOverlayAE = new PhantomSprite();
                winningsOverlayAE.SetMidPosition(midpoint);
                winningsOverlayAE.SetFadeLevel(0.0f);


                PhantomSprite askUntilSprite = new PhantomSprite();
                askUntilSprite.CreateFromPhantomTexture(assetMap.pUnselectedButton);
                askUntilSprite.SetMidPosition(midpoint);
                askUntilSprite.SetFadeLevel(0.0f);

                pickButtons[i] = new QuickHitsWRFGFPickButton(
                        pickButtonRect, 
                        stationaryButtonSprite, 
                        yellowBurstSprite,
                        blueBurstSprite,
                        winningsOverlayAE,
                        winningSymbol,
                        askUntilSprite,
                        assetMap.pSample_QHBG_Select_02,
                        500f
                        );
            }

            // These entries are templates. On each pick, PlayShowPicked hands the button a fresh
            // clone of this blank composition and of the symbol for the prize value.
            pickedAeCompAnimation =  assetMap.pAEComp_TransitionandCelebrationScreens_BlankButton_AECompData.Clone() as AnimatingAEComposition;
            pickedAeComp.Add(0, assetMap.pAEComps_PickEmSymbols[0]);
            pickedAeComp.Add(1, assetMap.pAEComps_PickEmSymbols[1]);
            pickedAeComp.Add(2, assetMap.pAEComps_PickEmSymbols[2]);
            pickedAeComp.Add(3, assetMap.pAEComps_PickEmSymbols[3]);


            // PlayActivateButtons returns this delay until ShouldPickAgain changes it.
            this.fPickedTileDelay = 3000;	// 3 seconds
        }
        private void InitPhantomSprites()
        {

            pickemBackgroundPlate = new PhantomSprite();
            pickemBackgroundPlate.CreateFromAnimatingTileMap(assetMap.pAEComp_Backgrounds_BaseBackground_AECompData);

            // The base background is placed from the asset map's own coordinate table, while the
            // other pick sprites are placed from the midPoints passed to the constructor.
            pickemBackgroundPlate.SetMidPosition(assetMap.pCoords.GetMidPoint(0));

            //Initialize alpha to 0
            pickemBackgroundPlate.SetFadeLevel(0.0f);


            //PickUntilSprite
            pickUntilSprite = new PhantomSprite();
            pickUntilSprite.CreateFromPhantomTexture(assetMap.pPickemUntil);
            pickUntilSprite.SetMidPosition(0.5f, 0.5f);
            pickUntilSprite.SetFadeLevel(0.0f);


            pickBackgroundSprite = new PhantomSprite();
            pickBackgroundSprite.CreateFromAnimatingTileMap(assetMap.pAEComp_QHFeverLayout_PickUmBG_AECompData);
            pickBackgroundSprite.SetMidPosition(midPoints[0]);
            pickBackgroundSprite.SetFadeLevel(0.0f);



            counter2xSprite = new PhantomSprite();
            counter2xSprite.CreateFromPhantomTexture(assetMap.pPickem2XCountTexture);
            counter2xSprite.SetMidPosition(midPoints[11]);
            counter2xSprite.SetFadeLevel(0.0f);

            counter3xSprite = new PhantomSprite();
            counter3xSprite.CreateFromPhantomTexture(assetMap.pPickem3XCountTexture);
            counter3xSprite.SetMidPosition(midPoints[10]);
            counter3xSprite.SetFadeLevel(0.0f);

            counterLockingSprite = new PhantomSprite();
            counterLockingSprite.CreateFromPhantomTexture(assetMap.pPickemLockingCountTexture);
            counterLockingSprite.SetMidPosition(midPoints[9]);
            counterLockingSprite.SetFadeLevel(0.0f);

            counterQHSprite = new PhantomSprite();
            counterQHSprite.CreateFromPhantomTexture(assetMap.pPickemQHFCountTexture);
            counterQHSprite.SetMidPosition(midPoints[8]);
            counterQHSprite.SetFadeLevel(0.0f);

            //Initialize Winning Outline Sprites
            winOutlineSprites = new PhantomSprite[12];
            // Twelve star outlines. No position is set here because PlayShowUnpicked moves each
            // one onto a winning button when it uses it.
            for (int i = 0; i < 12; i++)
            {
                winOutlineSprites[i] = new PhantomSprite();
                winOutlineSprites[i].CreateFromAnimatingTileMap(assetMap.pAEComp_TransitionandCelebrationScreens_PickUmStarCelebration_AECompData.Clone());
                winOutlineSprites[i].SetFadeLevel(0.0f);
            }

            //StartingIndex
            int iIndex = 12;
            checkMarkSprites = new PhantomSprite[12];
            for (int i = 0; i < 12; i++)
            {
                checkMarkSprites[i] = new PhantomSprite();
                checkMarkSprites[i].CreateFromPhantomTexture(assetMap.pPickemCheckMark);
                checkMarkSprites[i].SetMidPosition(midPoints[iIndex]);
                checkMarkSprites[i].SetFadeLevel(0.0f);
                iIndex++;
            }



            //Initialize Pickem Transition Particle
            pickemTransitionParticle = new PhantomSprite();
            pickemTransitionParticle.CreateFromParticleSystem(assetMap.pParticle_PickemTransferScreen);
            pickemTransitionParticle.SetMidPositionXY(0.5f, 0.5f);


            //Initialize Pickem Transition Counters Particle
            pickemTransitionCountersParticle = new PhantomSprite();
            pickemTransitionCountersParticle.CreateFromParticleSystem(assetMap.pParticle_PickumTransferScreenCounters);
            pickemTransitionCountersParticle.SetMidPositionXY(0.5f, 0.5f);


            //Initialize Free Spin Transition Particles.
            //Multiplier
            PhantomSprite multSprite = new PhantomSprite();
            multSprite.CreateFromParticleSystem(assetMap.pParticle_FGMultTransition);
            multSprite.SetMidPositionXY(0.5f, 0.5f);

            //Fever        
            PhantomSprite feverSprite = new PhantomSprite();
            feverSprite.CreateFromParticleSystem(assetMap.pParticle_FGFeverTransition);
            feverSprite.SetMidPositionXY(0.5f, 0.5f);

            PhantomSprite lockingSprite = new PhantomSprite();
            // The locking-wild particle becomes layer 0 of the locking transition composition and
            // is also kept in a field. PlayOutro starts it alongside that composition for variant
            // 1.
            lockingWildParticle = PhantomSpriteFactory.CreateParticleSprite(
                assetMap.pParticle_LockTransferParticle.Clone(),
                new PhantomPoint(0.5f, 0.5f),
                1.0f,
                false,
                false);
            var lockingAEComp = assetMap.pAEComp_TransitionandCelebrationScreens_LockingWildTransition_AECompData.Clone() as AnimatingAEComposition;
            lockingAEComp.ReplaceLayerWithPhantomSprite(0, lockingWildParticle, false);

            lockingSprite.CreateFromAnimatingTileMap(lockingAEComp);
            lockingSprite.SetMidPositionXY(0.5f, 0.5f);

            // Replaces the constructor's placeholders. Keys 2 and 3 point to one sprite, so
            // iterating Values in Update and Draw visits it twice per frame.
            freeSpinTransitionParticleSprites[0] = feverSprite;
            freeSpinTransitionParticleSprites[1] = lockingSprite;
            freeSpinTransitionParticleSprites[3] = multSprite;
            freeSpinTransitionParticleSprites[2] = multSprite;

            // Both transition particles start running now but stay transparent. PlayIntro raises
            // their fade to 1 and queues a restart.
            pickemTransitionParticle.SetFadeLevel(0.0f);
            pickemTransitionParticle.StartAnimation();

            pickemTransitionCountersParticle.SetFadeLevel(0.0f);
            pickemTransitionCountersParticle.StartAnimation();

            // Queues an immediate step to fade level 0.01 at the current time for both
            // backgrounds. PlayIntro later queues their fade from 0 to 1.
            var timeOffset = PhantomUtil.PhantomGetTimeMS();
            pickemBackgroundPlate.QueueFade(timeOffset, 0.0f, 0.01f, 0);
            pickBackgroundSprite.QueueFade(timeOffset, 0.0f, 0.01f, 0);
        }
        #endregion

        #region Base routine and logic implementations
        /// <summary>
        /// Must run every frame, since the fades, animations and sounds queued by the Play methods
        /// advance through these sprite updates.
        /// </summary>
        public void Update()
        {
            pickemBackgroundPlate.Update();
            pickBackgroundSprite.Update();
            counter2xSprite.Update();
            counter3xSprite.Update();
            counterLockingSprite.Update();
            counterQHSprite.Update();
            pickUntilSprite.Update();
            dummySoundSprite.Update();
            pickemTransitionCountersParticle.Update();
            pickemTransitionParticle.Update();

            UpdateSprites(freeSpinTransitionParticleSprites.Values);

            foreach(var button in pickButtons)
            {
                button.Update();
            }

            foreach (var checkSprite in checkMarkSprites)
            {
                checkSprite.Update();
            }

            // The bonus sprites arrive through SetBonusSprites, so this field may still be null
            // here.
            if (feverShakeSprites != null)
            {
                this.UpdateSprites(feverShakeSprites);
            }

            foreach (var winSprite in winOutlineSprites)
            {
                winSprite.Update();
            }
        }

        private void UpdateSprites(IEnumerable<PhantomSprite> sprites)
        {
            foreach (var sprite in sprites)
            { 
                sprite.Update();
            }
        }

        /// <summary>
        /// Draws back to front: backgrounds, counters, buttons, checkmarks, bonus sprites, the
        /// transition particle, revealed symbols, the current pick, star outlines, pickUntilSprite,
        /// and finally the free-game transitions.
        /// </summary>
        public void Draw()
        {
            pickemBackgroundPlate.Draw();
            pickBackgroundSprite.Draw();

            counterQHSprite.Draw();
            counter2xSprite.Draw();
            counter3xSprite.Draw();
            counterLockingSprite.Draw();
            pickemTransitionCountersParticle.Draw();

            foreach (var button in pickButtons)
            {
                button.Draw();
            }

            foreach (var checkSprite in checkMarkSprites)
            {
                checkSprite.Draw();
            }

            if (feverShakeSprites != null)
            {
                DrawSprites(feverShakeSprites);
            }

            pickemTransitionParticle.Draw();

            // While picking, only the reveal of the latest pick (iButtonSelected, 0 before any
            // pick) is drawn. Once PlayShowUnpicked sets bShowUnpicked, every button's reveal is
            // drawn.
            if (bShowUnpicked)
            {
                foreach (var button in pickButtons)
                {
                    button.DrawWinningAnim();
                }
            }
            else
            {
                pickButtons[iButtonSelected].DrawWinningAnim();
            }


            // The current pick is drawn a second time, after the reveals, so it layers above them.
            if (currentlyPickedButton != null)
            {
                currentlyPickedButton.Draw();
            }

            foreach (var winSprite in winOutlineSprites)
            {
                winSprite.Draw();
            }

            pickUntilSprite.Draw();

            DrawSprites(freeSpinTransitionParticleSprites.Values);
        }

        private void DrawSprites(IEnumerable<PhantomSprite> sprites)
        {
            foreach (var sprite in sprites)
            {
                sprite.Draw();
            }
        }

        /// <summary>
        /// Nothing is rebuilt here; the sprites persist for the controller's lifetime.
        /// </summary>
        public void ResetGFX() { }

        /// <summary>
        /// Returns 3500 ms, yet the fades, sounds and pick-until text it queues run up to 6600 ms
        /// after fTime, overlapping whatever the caller queues next. SetBonusSprites and
        /// SetBonusSymbols must be called first, because both arrays are iterated here without null
        /// checks.
        /// </summary>
        public float PlayIntro(float fTime)
        {
            float fStartTime = fTime;
            // Clears the previous round's pick list. pickedAwardCount and winningIndex are cleared
            // by DeInit instead.
            pickedIndices.Clear();
            currentlyPickedButton = null;

            //Befoire fading our GG sprites - replace each button with random symbols


            //Grab each phantom rect, center of the rect is where we want the button to be.
            for (int i = 0; i < 18; i++)
            {
                // Get the Coordinates for this button
                PhantomRect pickButtonRect = pickButtonRects.At(i);
                PhantomPoint midpoint = pickButtonRect.Center();

                PhantomSprite winningSprite = new PhantomSprite();
                // These symbols are assigned before any prize is known. The symbol for an actual
                // pick comes later from PlayShowPicked.
                int newindex = rwrPickemSymSelector.GetNextIndex();
                winningSprite.CreateFromAnimatingTileMap(assetMap.pAEComps_PickEmSymbols[newindex]);

                winningSprite.SetMidPosition(midpoint);
                winningSprite.SetFadeLevel(0.0f);

                pickButtons[i].ChangeWinningItem(winningSprite);
            }

            // Hides the reel's bonus symbols while the pick screen is up; PlayOutro makes them
            // visible again.
            foreach (var symbol in bonusSymbols)
            {
                symbol.SetVisibility(false);
            }

            foreach (var feverSprite in feverShakeSprites)
            {
                feverSprite.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
                feverSprite.QueueStartAnimation(fTime);
            }

            // Timeline from the starting fTime: bonus sprites fade in at 0, the transition sound
            // and particle start at 2500, the counters particle starts and the bonus sprites fade
            // out at 3500, backgrounds at 3600, pick-until text in at 4500, counters at 5000, wait
            // loop sound at 6400, pick-until text out at 6600.
            fTime += 2500;

            dummySoundSprite.QueueFadeInSound(fTime, 0, assetMap.pSample_QHB_TransIn_ToPick, false);

            pickemTransitionParticle.SetFadeLevel(1.0f); 
            pickemTransitionParticle.QueueStartAnimation(fTime);

            fTime += 1000;

            foreach (var feverSprite in feverShakeSprites)
            {
                feverSprite.QueueFade(fTime, 1.0f, 0.0f, 0.0f);
            }

            pickemTransitionCountersParticle.SetFadeLevel(1.0f);
            pickemTransitionCountersParticle.QueueStartAnimation(fTime);

            pickemBackgroundPlate.QueueFade(fTime + 100, 0.0f, 1.0f, 0);
            pickBackgroundSprite.QueueFade(fTime + 100, 0.0f, 1.0f, 0);

            counter2xSprite.QueueFade(fTime + 1500, 0.0f, 1.0f, 0);
            counter3xSprite.QueueFade(fTime + 1500, 0.0f, 1.0f, 0);
            counterLockingSprite.QueueFade(fTime + 1500, 0.0f, 1.0f, 0);
            counterQHSprite.QueueFade(fTime + 1500, 0.0f, 1.0f, 0);


            float soundTime = fTime + 2900;
            // This sample loops until PlayOutro fades it out.
            dummySoundSprite.QueueFadeInSound(soundTime, 10, assetMap.pSample_QHB_FG_WaitLoop, true);


            float queueTime = fTime + 1000;
            pickUntilSprite.QueueFade(queueTime, 0, 1.0f, 500);
            queueTime += 2100;
            pickUntilSprite.QueueFade(queueTime, 1.0f, 0, 500);

            // The pick count checked by ShouldPickAgain restarts with each intro.
            numSelected = 0;

            return fTime - fStartTime;
        }

        /// <summary>
        /// Queues the idle state on every button and returns fPickedTileDelay: 3000 ms before the
        /// first pick or after the last one, and 500 ms while ShouldPickAgain allows more picks.
        /// </summary>
        public float PlayActivateButtons(float fTime)
        {
            foreach (var button in pickButtons)
	        {
                button.PlayIdleButtons(fTime); 
	        }
		    
             return fPickedTileDelay;
            }

        /// <summary>
        /// iWinningID is the pressed button's index (0–17), and its reveal becomes the one Draw
        /// shows. The value of the next prize (0–3) selects the symbol and the checkmark; any other
        /// value throws at the dictionary lookup.
        /// </summary>
        public float PlayShowPicked(float fStartTime, int iWinningID)
        {
            float fTime = fStartTime;

            this.iButtonSelected = iWinningID;
            bShowUnpicked = false;

            //grab the winnings and the text for the winning amount
            global::PhantomPrize phantomPrize = phantomPrizesList.GetNext();
            int value = (int)phantomPrize.iPrizeValue;

            numSelected++;

            // Example: the second pick of value 2 reads a count of 1, so iCheckmark = 1 + 2 * 3 =
            // 7. The count becomes 2, and PlayShowCheckmark queues pSample_QHB_Ant2.
            int iCheckmark = pickedAwardCount[value] + (value * 3);
            pickedAwardCount[value]++;
            winningIndex[value].Add(iWinningID);

            //Play the button animation to reveal the matching symbol.
            fTime += pickButtons[iWinningID].PlayPicked(fTime, pickedAeCompAnimation.Clone(), pickedAeComp[value].Clone());

            // The returned duration covers only the button's PlayPicked. The checkmark is queued
            // after that reveal, and its return value is not used.
            currentlyPickedButton = pickButtons[iWinningID];
            pickedIndices.Add(iWinningID);

            this.PlayShowCheckmark(fTime, iCheckmark, pickedAwardCount[value]);



            return fTime - fStartTime;
        }

        /// <summary>
        /// Queues the checkmark fade-in 900 ms after fTime. iCheckSound is that value's pick count:
        /// counts 1, 2 and 3 each select a different sample, and any other count plays no sound.
        /// </summary>
        public float PlayShowCheckmark(float fTime, int iCheckMark, int iCheckSound)
        {	
            float fStartTime = fTime;

            fTime += 900;
            checkMarkSprites[iCheckMark].QueueFade(fTime, 0.0f, 1.0f, 0.0f);

            if (iCheckSound == 1)
            { 
				dummySoundSprite.QueueFadeInSound(fTime, 0, assetMap.pSample_QHB_Ant1);
			}
            else if (iCheckSound == 2)
            {
				dummySoundSprite.QueueFadeInSound(fTime, 0, assetMap.pSample_QHB_Ant2);
			}
			else if (iCheckSound == 3)
            {
				dummySoundSprite.QueueFadeInSound(fTime, 0, assetMap.pSample_Checkmarks);
			}

            return (fStartTime - fTime);
        }

        /// <summary>
        /// The winning value is the first key whose count is exactly 3, and it becomes
        /// winningFreeSpinRound for PlayOutro. If no value reached 3, winningPicks stays empty, no
        /// stars appear and winningFreeSpinRound keeps its earlier value. Returns 6150 ms (2000 +
        /// 750 + 3400).
        /// </summary>
        public float PlayShowUnpicked(float fTime)
        {
            float fStartTime = fTime;
            bShowUnpicked = true;

            fTime += 2000;
            PhantomArrayList<int> winningPicks = new PhantomArrayList<int>();
            foreach (var kvp in pickedAwardCount)
		    {
                if (kvp.Value == 3)
                {
                    winningFreeSpinRound = kvp.Key;
                    winningPicks = winningIndex[kvp.Key];
                    break;
                }
		    }

            int i = 0;
            //Show the Picked Unwinning.

          
            for (i = 0; i < pickButtons.Length; i++)
            {
                var button = pickButtons[i];
                // Unpicked buttons dim to 0.2. A picked button of a non-winning value meets both
                // conditions, so it gets the 0.2 call and then a 0.6 call at the same time. Picked
                // winning buttons get neither.
                if (!winningPicks.Contains(i) || !pickedIndices.Contains(i))
                {
                    button.ShowUnselected(fTime, 0.2f, 250);
                }

                if (pickedIndices.Contains(i) && !winningPicks.Contains(i))
                {
                    button.ShowUnselected(fTime, 0.6f, 250);
                }

            }

            fTime += 750;

            int spriteieter = 0;

            int starSpriteGrouping = 3;
            int k = 0;

            var fStarTime = fTime;
            // Plays three waves of stars. In each wave every winning button gets its own outline
            // sprite, which fades in, animates and fades out over one animation length, and the
            // next wave starts after that length. With three winning picks this uses outline
            // sprites 0–8 of the 12.
            for (k = 0; k < starSpriteGrouping; k++)
            {
                foreach (var index in winningPicks)
                {

                    //the button that was the winner

                    winOutlineSprites[spriteieter].SetMidPosition(pickButtonRects.At(index).Center());

                    winOutlineSprites[spriteieter].QueueFade(fStarTime, 0.0f, 1.0f, 0.0f);
                    winOutlineSprites[spriteieter].QueueStartAnimation(fStarTime);
                    // The duration is read from sprite 0, which matches the others because all
                    // outlines are clones of the same composition.
                    winOutlineSprites[spriteieter].QueueFade(fStarTime + winOutlineSprites[0].GetAEComp().GetAnimationDuration(), 1.0f, 0, 0.0f);

                    spriteieter++;
                }

                fStarTime += winOutlineSprites[0].GetAEComp().GetAnimationDuration();
	        }

            // The siren starts 2750 ms after the call, together with the first wave of stars.
            dummySoundSprite.QueueFadeInSound(fTime, 0, assetMap.pSample_Siren_11);


            fTime += 3400;

            return fTime - fStartTime;
        }

        /// <summary>
        /// winningFreeSpinRound selects the sound, transition, reel frame and reel plate. Timeline
        /// from fTime: symbols shown at 0, wait loop fades out and the transition starts at 700,
        /// the variant sound at 800, the pick screen fades and the reel plates crossfade at 1300.
        /// Returns 1300 ms.
        /// </summary>
        public float PlayOutro(float fTime)
        {
            float fStartTime = fTime;
            foreach (var symbol in bonusSymbols)
            {
                symbol.SetVisibility(true);
            }
            fTime += 700.0f;

            this.dummySoundSprite.QueueFadeOutSound(fTime, 10, assetMap.pSample_QHB_FG_WaitLoop);

            this.dummySoundSprite.QueueFadeInSound(fTime + 100, 100, introFreeGameSound[winningFreeSpinRound], false, 75);

            // Only variant 0's intro sound gets an explicit fade-out, 3400 ms after the transition
            // starts.
            if (winningFreeSpinRound == 0)
            {
                this.dummySoundSprite.QueueFadeOutSound(fTime + 3400, 100, introFreeGameSound[winningFreeSpinRound]);
            }
            this.freeSpinTransitionParticleSprites[winningFreeSpinRound].QueueStartAnimation(fTime);
            // The locking particle sits inside layer 0 of variant 1's composition and is started
            // on its own here.
            if (winningFreeSpinRound == 1)
            {
                lockingWildParticle.QueueStartAnimation(fTime);
            }

            fTime += 600.0f;

            float fFadeOutTime = 150.0f;

            // The base plate drops to 0 at once, while the other sprites fade over 150 ms.
            pickemBackgroundPlate.QueueFade(fTime, 1.0f, 0.0f, 0);
            pickBackgroundSprite.QueueFade(fTime, 1.0f, 0.0f, fFadeOutTime);

            counter2xSprite.QueueFade(fTime, 1.0f, 0, fFadeOutTime);
            counter3xSprite.QueueFade(fTime, 1.0f, 0, fFadeOutTime);
            counterLockingSprite.QueueFade(fTime, 1.0f, 0, fFadeOutTime);
            counterQHSprite.QueueFade(fTime, 1.0f, 0, fFadeOutTime);

            foreach (var button in pickButtons)
            {
                button.FadePick(fTime, fFadeOutTime);
            }

            // The frame change is queued for fTime, but the free-game plate is rebuilt immediately
            // from the variant's composition. Only its fade is queued, crossfading with the base
            // plate over 500 ms.
            reelFrameSprite.QueueChangeAnimatingTilemap(fTime, reelFrameAEComp[winningFreeSpinRound]);

            freeSpinReelPlateSprite.CreateFromAnimatingTileMap(freeSpinReelPlate[winningFreeSpinRound]);
            reelPlateSprite.QueueFade(fTime, 1, 0, 500);
            freeSpinReelPlateSprite.QueueFade(fTime, 0, 1, 500);


            return fTime - fStartTime;
        }

        /// <summary>
        /// Maps the winning variant to a reel set index: 1 to 3, 0 to 2, and 2 and 3 both to 1. Any
        /// other value changes nothing.
        /// </summary>
        private void SetWinningReelToActive()
        {
            switch (winningFreeSpinRound)
            {
                case 1: // red
                    HydraReelSet redSet = reelSet.At(3);
                    SetReelSetActive(redSet);
                    break;
                case 0: // white
                    HydraReelSet whiteSet = reelSet.At(2);
                    SetReelSetActive(whiteSet);
                    break;
                case 2: // Green    
                case 3: // purple
                    HydraReelSet colorSet = reelSet.At(1);
                    SetReelSetActive(colorSet);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Turns on the reel set's activity, visibility and line broadcasting, then randomizes its
        /// reels.
        /// </summary>
        private void SetReelSetActive(HydraReelSet reelSet)
        {
            reelSet.SetIsActive(true);
            reelSet.SetIsVisible(true);
            reelSet.SetDoBroadcastLineInfo(true);
            reelSet.RandomizeReels();
        }

        /// <summary>
        /// Clears the same three flags that SetReelSetActive sets; the reels are not randomized.
        /// </summary>
        private void SetReelSetInActive(HydraReelSet reelSet)
        {
            reelSet.SetIsActive(false);
            reelSet.SetIsVisible(false);
            reelSet.SetDoBroadcastLineInfo(false);
        }

        /// <summary>
        /// Queues nothing and reports a duration of zero.
        /// </summary>
        public float PlayPayAndLeave(float fTime)
        {
            return 0;
        }

        /// <summary>
        /// Buttons are deinitialized, the per-value counts and winning lists are reset, and every
        /// checkmark fades out at the current time. The loops treat 0..Count-1 as keys, which
        /// matches the keys 0–3 created in the constructor. winningFreeSpinRound and pickedIndices
        /// keep their values; PlayIntro clears pickedIndices.
        /// </summary>
        public void DeInit()
        {
            var queuTime = PhantomUtil.PhantomGetTimeMS();


            foreach (var button in pickButtons)
            {
                button.DeInit();
            }


            for (int i = 0; i < pickedAwardCount.Keys.Count; i++)
		    {
                pickedAwardCount[i] = 0;
		    }

            for (int i = 0; i < winningIndex.Keys.Count; i++)
		    {
                winningIndex[i].Clear();
		    }

            for (int i = 0; i < 12; i++)
		    {
                checkMarkSprites[i].QueueFade(queuTime, 1.0f, 0.0f, 0f);
		    }
        }

        /// <summary>
        /// numSelected counts PlayShowPicked calls since PlayIntro. Example: with NumberofPicks set
        /// to 9, the ninth pick returns false and restores the 3000 ms delay, and earlier picks
        /// return true with 500 ms. The check is equality, so a total of 0 never ends picking here.
        /// </summary>
        public bool ShouldPickAgain(int iWinningID)
        {
            if (numSelected == iTotalNumberofPicks)
            {
                fPickedTileDelay = 3000;
                return false;
            }

            fPickedTileDelay = 500;
            return true;
        }

        /// <summary>
        /// PlayIntro fades this same array in and out, and Draw places it above the checkmarks.
        /// </summary>
        public void SetBonusSprites(PhantomSprite[] bonusSprites)
        {
            feverShakeSprites = bonusSprites;
        }

        /// <summary>
        /// PlayIntro hides these symbols and PlayOutro shows them again.
        /// </summary>
        public void SetBonusSymbols(HydraSymbol[] symbols)
        {
            bonusSymbols = symbols;
        }

        #endregion

        private PhantomPrizeList<global::PhantomPrize> phantomPrizesList;

        private PhantomArrayList<HydraReelSet> reelSet;
        private PhantomSprite pickBackgroundSprite;
        private PhantomSprite pickUntilSprite;

        private PhantomSprite reelFrameSprite;

        private PhantomSprite feverShooter;
        private PhantomSprite reelPlateSprite;
        private PhantomSprite freeSpinReelPlateSprite;
        private PhantomSprite counter2xSprite;
        private PhantomSprite counter3xSprite;
        private PhantomSprite counterLockingSprite;
        private PhantomSprite counterQHSprite;


        private PhantomSprite pickemBackgroundPlate;
        private PhantomSprite pickemTransitionParticle;
        private PhantomSprite pickemTransitionCountersParticle;
        private PhantomSprite lockingWildParticle;

        private PhantomSprite[] checkMarkSprites;
        private PhantomSprite[] winOutlineSprites;

        private Dictionary<int, PhantomSprite> freeSpinTransitionParticleSprites;
        private Dictionary<int, AnimatingAEComposition> reelFrameAEComp;
        private Dictionary<int, AnimatingAEComposition> freeSpinReelPlate;
        private Dictionary<int, PhantomSample> introFreeGameSound;
        /// <summary>
        /// Holds no image; every timed sound is queued on this sprite.
        /// </summary>
        private PhantomSprite dummySoundSprite;

        private  QuickHitsWRFGFAssetMap assetMap;

        private PhantomPoint[] midPoints;

        private RandomWithoutRepeat rwrPickemSymSelector;

        /// <summary>
        /// The prize value (0–3) whose count reached 3. PlayOutro uses it as the key into every
        /// per-variant dictionary.
        /// </summary>
        private int winningFreeSpinRound = 0;

        private int numSelected = 0;
        private int iTotalNumberofPicks = 0;

        private float fPickedTileDelay = 0;
        private PhantomSprite[] feverShakeSprites;
        private HydraSymbol[] bonusSymbols;
        /// <summary>
        /// The button whose reveal Draw shows while bShowUnpicked is false.
        /// </summary>
        private int iButtonSelected = 0;

        private bool bShowUnpicked = false;

        private Dictionary<int, int> pickedAwardCount;
        private Dictionary<int, PhantomArrayList<int>> winningIndex;

        private QuickHitsWRFGFPickButton[] pickButtons;
        /// <summary>
        /// The last button picked; null from PlayIntro until the first pick.
        /// </summary>
        private QuickHitsWRFGFPickButton currentlyPickedButton;

        private Dictionary<int, AnimatingAEComposition> pickedAeComp;
        private AnimatingAEComposition pickedAeCompAnimation;


        private PhantomArrayList<PhantomRect> pickButtonRects;

        /// <summary>
        /// Button indices picked since PlayIntro; PlayShowUnpicked uses it to tell picked buttons
        /// from unpicked ones.
        /// </summary>
        private PhantomArrayList<int> pickedIndices;
    }
}
