/*
 * Runs the big-reel bonus wheel round: it writes prize values onto the wheel symbols, arranges the
 * symbols at random on the layers of a spin animation so the awarded prize lands in a fixed slot,
 * plays the intro, waits for a click, spins, then credits the win and hides everything. The caller
 * sets the prize with SetBonusAwarded, then calls Init, which refills the symbol pools and runs
 * TransIn; Update and Draw then run each frame. Three HydraTime timers registered at construction
 * drive the stages: one clears the game-layer flag, one opens the click gate after the intro, and
 * one calls TransOut after the spin. Visual and sound steps are queued on sprites at future times,
 * so the order of the queue calls sets what the player sees.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyBigMoneyReel
{
	/// <summary>
	/// Holds per-round state: the prize, the chosen wheel variant, the symbol value tables and the
	/// banks that map symbols to wheel layers.
	/// </summary>
	public class MonopolyBigMoneyReelBonusWheel
	{
		public MonopolyBigMoneyReelSlotGame pSlot_Parent;
		public MonopolyBigMoneyReelAssetMap pAssetMap_Parent;

		/// <summary>
		/// One font sprite per wheel symbol; AddWheelValues writes the value text into it and
		/// mounts it on layer 9 or 13 of the symbol's sprites.
		/// </summary>
		private PhantomSprite[] pSprite_SymbolText = new PhantomSprite[MonopolyBigMoneyReelConstants.NUM_WHEEL_SYMBOLS];
		/// <summary>
		/// Two full-screen dimmers built from the parent's screen-dimmer texture: BlackBkgTwo fades
		/// in fully behind the wheel in TransIn, while BlackBkg is drawn over the wheel at half
		/// fade until the spin starts.
		/// </summary>
		private PhantomSprite pSprite_BlackBkg = new PhantomSprite();
		private PhantomSprite pSprite_BlackBkgTwo = new PhantomSprite();
		/// <summary>
		/// Wheel animation for the current round; SetBonusAwarded swaps it between the large wheel
		/// and one of the two regular wheels, and InitWheelAnimation fills its layers.
		/// </summary>
		public PhantomSprite pSprite_WheelSpin = new PhantomSprite();
		/// <summary>
		/// Not drawn here; every sound in this class is queued on it, and Update keeps it updated.
		/// </summary>
		private PhantomSprite pSprite_Sounds = new PhantomSprite();
		private PhantomSprite pSprite_CommunityChestText = new PhantomSprite();
		private PhantomSample pSample_WheelSpin = new PhantomSample();

		public bool bClickedContinue;
		public bool bTransInFinished;
		public bool bCanClick;
		/// <summary>
		/// Set from outside; when true Update treats each frame as a click, and SpinWheel skips the
		/// animation and goes straight to TransOut.
		/// </summary>
		public bool bInstaSpinsEnabled;
		/// <summary>
		/// True only for prizes 5 and 6; it delays cleanup by 800 and skips the closing transition
		/// replay in SpinWheel.
		/// </summary>
		public bool bBonusToFollow;

		/// <summary>
		/// Awarded prize: 0-4 pay a symbol value, 7 pays the community chest base, and 5 and 6 pay
		/// nothing here but set bBonusToFollow. It stays -1 until SetBonusAwarded runs.
		/// </summary>
		public int Prize_ID = -1;
		/// <summary>
		/// 0 or 1, picked each round; selects the regular wheel sprite and sound, and which
		/// third-reel layer shows the prize.
		/// </summary>
		public int iWheel_id;
		public long[] iMultiplierValues = new long[MonopolyBigMoneyReelConstants.NUM_WHEEL_SYMBOLS];
		/// <summary>
		/// Symbols i and i+5 share the same base value (20, 50, 100, 200, 500) and the same parent
		/// multiplier, iMultipliers[i mod 5]. Because the array size is given with ten
		/// initializers, NUM_WHEEL_SYMBOLS must be 10.
		/// </summary>
		public long[] iMultiplierDefaultValues = new long[MonopolyBigMoneyReelConstants.NUM_WHEEL_SYMBOLS]
		{
			20, 50, 100, 200, 500, 20, 50, 100, 200, 500
		};

		/// <summary>
		/// Offset from a small symbol index 0-4 to its counterpart 5-9, and the first prize id that
		/// is not a symbol value.
		/// </summary>
		private const int NUM_DENOMS = 5;
		/// <summary>
		/// Value shown on large symbol 2, and the multiple of bet per line paid for prize 7, which
		/// is large symbol 2 plus NUM_DENOMS.
		/// </summary>
		private const long iCommunityChestBase = 10000;

		/// <summary>
		/// Draw pools refilled by Init: small holds 0-4 and large holds 5-7. NextRandomSmall and
		/// NextRandomLarge remove what they return.
		/// </summary>
		public System.Collections.Generic.List<int> iSmallSymbolIndex = new System.Collections.Generic.List<int>();
		public System.Collections.Generic.List<int> iLargeSymbolIndex = new System.Collections.Generic.List<int>();
		/// <summary>
		/// Symbol choices per wheel reel, filled by RandomizeSymbols: FirstBank holds three
		/// distinct values 0-4, SecondBank two small values and one +5 value, ThirdBank three +5
		/// values, and LargeSymbolBank indices 0-2 into the large symbol sprites.
		/// </summary>
		public System.Collections.Generic.List<int> pIndex_FirstBank = new System.Collections.Generic.List<int>();
		public System.Collections.Generic.List<int> pIndex_SecondBank = new System.Collections.Generic.List<int>();
		public System.Collections.Generic.List<int> pIndex_ThirdBank = new System.Collections.Generic.List<int>();
		public System.Collections.Generic.List<int> pIndex_LargeSymbolBank = new System.Collections.Generic.List<int>();
		/// <summary>
		/// Set true by Init and false by the timer started in TransIn, once the intro fades begin.
		/// </summary>
		public bool bShouldRenderGameLayers = true;
		public System.Collections.Generic.List<int> tempInt = new System.Collections.Generic.List<int>();

		/// <summary>
		/// Timer handles, -1 until InitializeTimer assigns them in InitSprites.
		/// </summary>
		private int iTimerID_TransOut = -1;
		private int iTimerID_AllowClicking = -1;
		private int iTimerID_ShouldRenderGameLayers = -1;

		/// <summary>
		/// Sprites and timers are created once here; per-round state comes later from
		/// SetBonusAwarded and Init.
		/// </summary>
		public MonopolyBigMoneyReelBonusWheel(MonopolyBigMoneyReelSlotGame pGame, MonopolyBigMoneyReelAssetMap assetMap)
		{
			pSlot_Parent = pGame;
			pAssetMap_Parent = assetMap;

			InitSprites();
		}


		/// <summary>
		/// Both dimmers start fully transparent, and TransIn and SpinWheel fade them. The timers
		/// are only bound to their callbacks here; they start later with a delay. Text sprites are
		/// limited to the width of coordinate rect 83.
		/// </summary>
		public void InitSprites()
		{
			pSprite_BlackBkg = PhantomSpriteFactory.CreateTextureSprite(pSlot_Parent.GetScreenDimmer(), new PhantomPoint(0.5f, 0.5f), 1.0f);
			pSprite_BlackBkg.SetDesiredDimensions(2048.0f, 1152.0f);
			pSprite_BlackBkg.SetFadeLevel(0.0f);
			
			pSprite_BlackBkgTwo = PhantomSpriteFactory.CreateTextureSprite(pSlot_Parent.GetScreenDimmer(), new PhantomPoint(0.5f, 0.5f), 1.0f);
			pSprite_BlackBkgTwo.SetDesiredDimensions(2048.0f, 1152.0f);
			pSprite_BlackBkgTwo.SetFadeLevel(0.0f);

			iTimerID_TransOut = HydraTime.InitializeTimer(iTimerID_TransOut, TransOut);
			iTimerID_AllowClicking = HydraTime.InitializeTimer(iTimerID_AllowClicking, AllowClicking);
			iTimerID_ShouldRenderGameLayers = HydraTime.InitializeTimer(iTimerID_ShouldRenderGameLayers, ShouldRenderGameLayers);
			
			for (int i = 0; i < MonopolyBigMoneyReelConstants.NUM_WHEEL_SYMBOLS; ++i)
			{
				pSprite_SymbolText[i] = PhantomSpriteFactory.CreateFontSprite(pAssetMap_Parent.pFont_MonopolyBlackFont, default(PhantomPoint), 1.0f, string.Empty, 1.0f);
				pSprite_SymbolText[i].SetDrawWithinWidth(pAssetMap_Parent.pCoordLoader_MonopolyBigMoneyReel.GetRect(83).w);
			}

			pSprite_CommunityChestText = PhantomSpriteFactory.CreateFontSprite(pAssetMap_Parent.pFont_MonopolyBlackFont, default(PhantomPoint), 1.0f, string.Empty, 1.0f);
			pSprite_CommunityChestText.SetDrawWithinWidth(pAssetMap_Parent.pCoordLoader_MonopolyBigMoneyReel.GetRect(83).w);
		}

		/// <summary>
		/// Restores the base values so that each AddWheelValues call multiplies from the defaults
		/// instead of compounding on the previous call.
		/// </summary>
		public void ResetMultpliers()
		{
			for(int j = 0; j < MonopolyBigMoneyReelConstants.NUM_WHEEL_SYMBOLS; j++)
			{
				iMultiplierValues[j] = iMultiplierDefaultValues[j];
			}
		}

		/// <summary>
		/// Writes each symbol's value into its text sprite and returns the time at which later
		/// steps may start. With bMultiplied false it only shows base values and returns startTime
		/// unchanged. With it true each value becomes value × (m+1), m being the parent's
		/// multiplier for the index mod 5: 20 with m = 2 gives 20 + 40 = 60, labelled "3x". The
		/// multiplied call reads pIndex_FirstBank, so RandomizeSymbols must have run first.
		/// </summary>
		public float AddWheelValues(float startTime, bool bMultiplied)
		{
			// Up to two symbols get a money-multiplier highlight: FirstBank[2] uses highlight 0
			// and FirstBank[1] uses highlight 1.
			bool b1xMoneyMultiplier = false;
			int i1xMoneyMultiplier = -1;
			bool b2xMoneyMultiplier = false;
			int i2xMoneyMultiplier = -1;
			float localStartTime = startTime;

			ResetMultpliers();

			// Large symbol 2 always shows the community chest base on its layer 11.
			pSprite_CommunityChestText.SetText(iCommunityChestBase.ToString());
			pAssetMap_Parent.pSprites_Wheel_Sym_Large[2].GetAEComp().ReplaceLayerWithPhantomSprite(11, pSprite_CommunityChestText, false);

			for(int i = 0; i < MonopolyBigMoneyReelConstants.NUM_WHEEL_SYMBOLS; i++)
			{
				if(bMultiplied)
				{
					iMultiplierValues[i] += iMultiplierValues[i] * pSlot_Parent.iMultipliers[i > 4 ? i - 5 : i];

					if(pSlot_Parent.iMultipliers[i > 4 ? i - 5 : i] > 0)
					{
						// FirstBank holds only 0-4, so only the first five symbols can match,
						// which keeps iMultipliers[i] in range here. These two symbols sit on
						// wheel layers 10 and 9.
						if(pIndex_FirstBank[2] == i)
						{
							pAssetMap_Parent.pSprites_WheelHitFont[0].SetText((pSlot_Parent.iMultipliers[i] + 1) + "x");
							pAssetMap_Parent.pSprites_BG_Wheel_MoneyMulti[0].QueueFade(localStartTime, 0.0f, 1.0f, 150.0f);
							b1xMoneyMultiplier = true;
							i1xMoneyMultiplier = i;
						}
						
						if(pIndex_FirstBank[1] == i)
						{
							pAssetMap_Parent.pSprites_WheelHitFont[1].SetText((pSlot_Parent.iMultipliers[i] + 1) + "x");
							pAssetMap_Parent.pSprites_BG_Wheel_MoneyMulti[1].QueueFade(localStartTime, 0.0f, 1.0f, 150.0f);
							b2xMoneyMultiplier = true;
							i2xMoneyMultiplier = i;
						}
					}
				}

				// Highlighted symbols keep the text from the earlier unmultiplied call; their new
				// value appears later, when the highlight animation reaches its reveal point.
				if(i != i1xMoneyMultiplier && i != i2xMoneyMultiplier)
				{
					pSprite_SymbolText[i].QueueChangeText( localStartTime, iMultiplierValues[i].ToString() );
				}
				
				// The text goes on both the static and the animated symbol; the animated variants
				// of symbols 0 and 5 use layer 9, and all others use layer 13.
				pAssetMap_Parent.pSprites_Wheel_Sym[i].GetAEComp().ReplaceLayerWithPhantomSprite(9, pSprite_SymbolText[i], false);
				
				if(i == 0 || i == 5)
				{
					pAssetMap_Parent.pSprites_Wheel_Sym_Anim[i].GetAEComp().ReplaceLayerWithPhantomSprite(9, pSprite_SymbolText[i], false);
				}
				else
				{
					pAssetMap_Parent.pSprites_Wheel_Sym_Anim[i].GetAEComp().ReplaceLayerWithPhantomSprite(13, pSprite_SymbolText[i], false);
				}
			}

			if(b1xMoneyMultiplier || b2xMoneyMultiplier)
			{
				// One of six random adding sounds plays 500 after the start, and the timeline then
				// moves past its full length.
				int rand = UnityEngine.Random.Range(0, 6);
				localStartTime = localStartTime + 500.0f;
				pSprite_Sounds.QueuePlaySound(localStartTime, pAssetMap_Parent.pSamples_AddingMultipliers[rand]);
				localStartTime = localStartTime + pAssetMap_Parent.pSamples_AddingMultipliers[rand].GetSampleLength();
			}

			if(b1xMoneyMultiplier)
			{
				// Each highlight starts 250 after the previous step, and its sound and value
				// change land at 32.5% of its animation. Example: one highlight with a sample of
				// length L returns startTime + 500 + L + 250 + 2000.
				localStartTime = localStartTime + 250.0f;
				pAssetMap_Parent.pSprites_BG_Wheel_MoneyMulti[0].QueueStartAnimation(localStartTime);
				pSprite_Sounds.QueuePlaySound(localStartTime + pAssetMap_Parent.pSprites_BG_Wheel_MoneyMulti[0].GetAEComp().GetAnimationDuration() * 0.325f, pAssetMap_Parent.pSample_TopReelMultiplyOut);
				pSprite_SymbolText[i1xMoneyMultiplier].QueueChangeText( localStartTime + pAssetMap_Parent.pSprites_BG_Wheel_MoneyMulti[0].GetAEComp().GetAnimationDuration() * 0.325f, iMultiplierValues[i1xMoneyMultiplier].ToString() );
			}

			if(b2xMoneyMultiplier)
			{
				localStartTime = localStartTime + 250.0f;
				pAssetMap_Parent.pSprites_BG_Wheel_MoneyMulti[1].QueueStartAnimation(localStartTime);
				pSprite_Sounds.QueuePlaySound(localStartTime + pAssetMap_Parent.pSprites_BG_Wheel_MoneyMulti[1].GetAEComp().GetAnimationDuration() * 0.325f, pAssetMap_Parent.pSample_TopReelMultiplyOut);
				pSprite_SymbolText[i2xMoneyMultiplier].QueueChangeText( localStartTime + pAssetMap_Parent.pSprites_BG_Wheel_MoneyMulti[1].GetAEComp().GetAnimationDuration() * 0.325f, iMultiplierValues[i2xMoneyMultiplier].ToString() );
			}

			if(b1xMoneyMultiplier || b2xMoneyMultiplier)
			{
				// Adds 2000 of hold time after the reveals before the returned time.
				localStartTime = localStartTime + 2000.0f;
			}

			return localStartTime;
		}
		

	
		/// <summary>
		/// Must come before Init, because InitWheelAnimation and TransIn use the Prize_ID and
		/// pSprite_WheelSpin set here. Prizes above 4 use the large wheel and the style 3 sound;
		/// others pick a regular wheel by iWheel_id (Range's upper bound is exclusive, so 0 or 1),
		/// with style 2 for wheel 1 and style 1 for wheel 0. The wheel is rewound to frame 0.
		/// </summary>
		public void SetBonusAwarded(int iPrize)
		{
			bBonusToFollow = false;
			iWheel_id = UnityEngine.Random.Range(0, 2);
			Prize_ID = iPrize;

			if(Prize_ID > 4)
			{
				pSprite_WheelSpin = pAssetMap_Parent.pSprite_BG_WheelLarge;
				pSample_WheelSpin = pAssetMap_Parent.pSample_Wheelspin_Style3;
			}
			else
			{
				pSprite_WheelSpin = pAssetMap_Parent.pSprites_BG_Wheel[iWheel_id];
				pSample_WheelSpin = iWheel_id == 1 ? 
										pAssetMap_Parent.pSample_Wheelspin_Style2 : 
											pAssetMap_Parent.pSample_Wheelspin_Style1;
			}

			if(Prize_ID == 5 || Prize_ID == 6)
			{
				bBonusToFollow = true;
			}

			pSprite_WheelSpin.GetAEComp().SetCurrentFrame(0);
		}

		public void InitWinningLine()
		{
			long winAmount = 0;
			
			if(Prize_ID >= 0 && Prize_ID < 5)
			{
				winAmount = iMultiplierValues[Prize_ID] * pSlot_Parent.GetBetPerLine();
				pSlot_Parent.GetReelSet(0).AddWinningLine(pSlot_Parent.pBonusInfo_BG_Wheel.line);
			}
			else if(Prize_ID == 7)
			{
				winAmount = iCommunityChestBase * pSlot_Parent.GetBetPerLine();
				pSlot_Parent.GetReelSet(0).AddWinningLine(pSlot_Parent.pBonusInfo_BG_Wheel.line);
			}

			pSlot_Parent.IncrementBonusWinAmount(winAmount);
		}

		/// <summary>
		/// Initializes this instance.
		/// </summary>
		public void Init()
		{
			// Hides the indicator from a previous round, then clears the banks and refills the
			// pools so RandomizeSymbols can again draw exactly 5 small and 3 large symbols.
			pAssetMap_Parent.pSprite_BG_Wheel_Indicator.SetFadeLevel(0.0f);
			pAssetMap_Parent.pSprite_BG_Wheel_Indicator.StopAnimation();
			iSmallSymbolIndex.Clear();
			iLargeSymbolIndex.Clear();
			pIndex_FirstBank.Clear();
			pIndex_SecondBank.Clear();
			pIndex_ThirdBank.Clear();
			pIndex_LargeSymbolBank.Clear();

			int i = 0;
			for(; i < 5; ++i)
			{
				iSmallSymbolIndex.Add(i);
			}

			i = 0;
			for(; i < 3; ++i)
			{
				iLargeSymbolIndex.Add(i + 5);
			}

			// Game layers keep rendering until the timer started in TransIn clears this.
			bShouldRenderGameLayers = true;

			TransIn();
		}

		/// <summary>
		/// Everything is scheduled from fCurrentTime, 1000 after now. The unmultiplied
		/// AddWheelValues call shows base values; InitWheelAnimation then fills the banks that the
		/// multiplied call needs. The returned time starts the half dim, the press-to-spin prompt
		/// and its voice, and clicking opens 150 after the prompt switches to its idle loop.
		/// </summary>
		public void TransIn()
		{
			float startTime = 1000;
			float fCurrentTime = HydraTime.Time + startTime;
			float fPressToSpinDuration = pAssetMap_Parent.pSprite_BG_Wheel_PressToSpin.GetAEComp().GetAnimationDuration();


			// Drops the prompt actions still queued from a previous round before new ones are
			// queued.
			pAssetMap_Parent.pSprite_BG_Wheel_PressToSpin_Idle.ClearActionsQueue(); 
			pAssetMap_Parent.pSprite_BG_Wheel_PressToSpin.ClearActionsQueue(); 


			AddWheelValues(fCurrentTime, false);
			InitWheelAnimation();

			// The transition plays at once, ahead of the fades scheduled at fCurrentTime.
			pAssetMap_Parent.pSprite_BG_Wheel_Transition.StopAnimation();
			pAssetMap_Parent.pSprite_BG_Wheel_Transition.ClearActionsQueue();
			pAssetMap_Parent.pSprite_BG_Wheel_Transition.SetFadeLevel(1.0f);
			pAssetMap_Parent.pSprite_BG_Wheel_Transition.StartAnimation();

			pAssetMap_Parent.pSprite_BG_Wheel_Bkg.QueueFade(fCurrentTime, 0.0f, 1.0f, 150.0f);
			pSprite_WheelSpin.QueueFade(fCurrentTime, 0.0f, 1.0f, 150.0f);
	

			for(int i = 0; i < 3; i++)
			{
				pAssetMap_Parent.pSprites_Wheel_Sym_Large[i].QueueStartAnimation(fCurrentTime);
			}
	
			for(int j = 0; j < MonopolyBigMoneyReelConstants.NUM_WHEEL_SYMBOLS; j++)
			{
				pAssetMap_Parent.pSprites_Wheel_Sym_Anim[j].QueueStartAnimation(fCurrentTime);
			}

			pAssetMap_Parent.pSprite_BG_Wheel_Overlay.QueueFade(fCurrentTime, 0.0f, 1.0f, 150.0f);
			pAssetMap_Parent.pSprite_BG_WheelCurve_Right.QueueFade(fCurrentTime, 0.0f, 1.0f, 150.0f);
			pAssetMap_Parent.pSprite_BG_WheelCurve_Left.QueueFade(fCurrentTime, 0.0f, 1.0f, 150.0f);
			pSprite_BlackBkgTwo.QueueFade(fCurrentTime, 0.0f, 1.0f, 150.0f);
		
			// Calls ShouldRenderGameLayers after the startTime delay, when the wheel fades begin.
			HydraTime.StartTimer(startTime, false, iTimerID_ShouldRenderGameLayers);

			fCurrentTime = AddWheelValues(fCurrentTime, true);
		
			pSprite_BlackBkg.QueueFade(fCurrentTime, 0.0f, 0.5f, 150.0f);
			pAssetMap_Parent.pSprite_BG_Wheel_PressToSpin.SetAnimationFlipped(false);
			pAssetMap_Parent.pSprite_BG_Wheel_PressToSpin.QueueFade(fCurrentTime, 0.0f, 1.0f, 150.0f);
			pSprite_Sounds.QueuePlaySound(fCurrentTime, pAssetMap_Parent.pSample_en_US_PressSpin);

			fCurrentTime += 150.0f;
			pAssetMap_Parent.pSprite_BG_Wheel_PressToSpin.QueueStartAnimation(fCurrentTime);

			//Switch to idle animation after transition animation is completed
			fCurrentTime += fPressToSpinDuration;
			pAssetMap_Parent.pSprite_BG_Wheel_PressToSpin_Idle.QueueFade(fCurrentTime,0.0f,1.0f,0.0f);
			pAssetMap_Parent.pSprite_BG_Wheel_PressToSpin.QueueFade(fCurrentTime,1.0f,0.0f,0.0f);
			pAssetMap_Parent.pSprite_BG_Wheel_PressToSpin_Idle.QueueStartAnimation(fCurrentTime);

			fCurrentTime += 150.0f;
			// StartTimer takes a delay, so the absolute time is converted by subtracting
			// HydraTime.Time.
			HydraTime.StartTimer(fCurrentTime - HydraTime.Time, false, iTimerID_AllowClicking);
		}

		/// <summary>
		/// Draws without replacement: it picks a random position (Range's upper bound is exclusive)
		/// and removes it. On an empty pool Range(0, 0) returns 0 and indexing throws, so each Init
		/// allows one RandomizeSymbols call.
		/// </summary>
		public int NextRandomSmall() 
		{
			int index = UnityEngine.Random.Range(0, iSmallSymbolIndex.Count);
			int symbol = iSmallSymbolIndex[index];
			iSmallSymbolIndex.RemoveAt(index);

			return symbol;
		}

		/// <summary>
		/// Same as NextRandomSmall, for the large pool 5-7.
		/// </summary>
		public int NextRandomLarge() 
		{
			int index = UnityEngine.Random.Range(0, iLargeSymbolIndex.Count);
			int symbol = iLargeSymbolIndex[index];
			iLargeSymbolIndex.RemoveAt(index);

			return symbol;
		}

		/// <summary>
		/// Places every small symbol once in the first two banks and fills the +5 slots so the
		/// prize's +5 copy appears only at ThirdBank[2]; a slot that would copy Prize_ID takes
		/// FirstBank[1] or SecondBank[1] instead. Example: FirstBank {3,1,4} with Prize_ID 3 gives
		/// SecondBank[2] = 6 instead of 8, and ThirdBank[2] = 8. Large symbols are stored as 0-2,
		/// the pool value minus 5.
		/// </summary>
		void RandomizeSymbols()
		{
			int iStopIndex = NUM_DENOMS;

			//First bank
			for(int i=0; i<3; i++)
			{
				pIndex_FirstBank.Add( NextRandomSmall());
			}

			//Second bank
			for(int j=0; j<2; j++)
			{
				pIndex_SecondBank.Add(NextRandomSmall());
				
			}

			pIndex_SecondBank.Add( pIndex_FirstBank[0] != Prize_ID ? pIndex_FirstBank[0] + iStopIndex : pIndex_FirstBank[1] + iStopIndex);

			//Third Bank
			pIndex_ThirdBank.Add( pIndex_FirstBank[2] != Prize_ID ? pIndex_FirstBank[2] + iStopIndex : pIndex_FirstBank[1] + iStopIndex);

			pIndex_ThirdBank.Add( pIndex_SecondBank[0] != Prize_ID ? pIndex_SecondBank[0] + iStopIndex : pIndex_SecondBank[1] + iStopIndex);

			// For a symbol prize all three large symbols are random.
			if(Prize_ID < iStopIndex)
			{
				pIndex_ThirdBank.Add( Prize_ID + iStopIndex);

				for(int k=0; k<3; k++)
				{
					pIndex_LargeSymbolBank.Add(NextRandomLarge() - iStopIndex);
				}
			}
			else
			{
				// For prizes 5-7 the large prize goes first, into LargeSymbolBank[0] (wheel layer
				// 7), and the other two come from what is left. Prize_ID has to be in the large
				// pool: for any value above 7 IndexOf returns -1 and RemoveAt throws.
				pIndex_ThirdBank.Add(pIndex_FirstBank[1] + iStopIndex);
				//Remove the jackpot symbol from the random pool
				iLargeSymbolIndex.RemoveAt( iLargeSymbolIndex.IndexOf(Prize_ID) );
				pIndex_LargeSymbolBank.Add(Prize_ID - iStopIndex);
				pIndex_LargeSymbolBank.Add(NextRandomLarge() - iStopIndex);
				pIndex_LargeSymbolBank.Add(NextRandomLarge() - iStopIndex);
			}
		}

		/// <summary>
		/// Mounts the bank choices on the layers of pSprite_WheelSpin: first reel on 10, 9, 8;
		/// second on 2, 1, 0; third on 6, 5, 4; large symbols 0, 1, 2 on 7, 3, 11, with their tops
		/// on 13, 12, 14. A symbol uses its animated sprite when the parent's iMultiplierInts for
		/// its index mod 5 is above 3, and the static sprite otherwise.
		/// </summary>
		void InitWheelAnimation()
		{
			RandomizeSymbols();

			int layerIndex;
			int symbolIndex;
			bool bShouldUseSpinner;

			#region First Reel
				symbolIndex = pIndex_FirstBank[2] > 4 ? pIndex_FirstBank[2] - 5 : pIndex_FirstBank[2];
				bShouldUseSpinner = pSlot_Parent.iMultiplierInts[symbolIndex] > 3;

				pSprite_WheelSpin.GetAEComp().ReplaceLayerWithPhantomSprite(10, bShouldUseSpinner ? 
					pAssetMap_Parent.pSprites_Wheel_Sym_Anim[pIndex_FirstBank[2]] : 
						pAssetMap_Parent.pSprites_Wheel_Sym[pIndex_FirstBank[2]], false);

				symbolIndex = pIndex_FirstBank[1] > 4 ? pIndex_FirstBank[1] - 5 : pIndex_FirstBank[1];
				bShouldUseSpinner = pSlot_Parent.iMultiplierInts[symbolIndex] > 3;

				pSprite_WheelSpin.GetAEComp().ReplaceLayerWithPhantomSprite(9, bShouldUseSpinner ? 
					pAssetMap_Parent.pSprites_Wheel_Sym_Anim[pIndex_FirstBank[1]] : 
						pAssetMap_Parent.pSprites_Wheel_Sym[pIndex_FirstBank[1]], false);

				symbolIndex = pIndex_FirstBank[0] > 4 ? pIndex_FirstBank[0] - 5 : pIndex_FirstBank[0];
				bShouldUseSpinner = pSlot_Parent.iMultiplierInts[symbolIndex] > 3;

				pSprite_WheelSpin.GetAEComp().ReplaceLayerWithPhantomSprite(8, bShouldUseSpinner ? 
					pAssetMap_Parent.pSprites_Wheel_Sym_Anim[pIndex_FirstBank[0]] : 
						pAssetMap_Parent.pSprites_Wheel_Sym[pIndex_FirstBank[0]], false);
			#endregion

			#region Second Reel
				symbolIndex = pIndex_SecondBank[2] > 4 ? pIndex_SecondBank[2] - 5 : pIndex_SecondBank[2];
				bShouldUseSpinner = pSlot_Parent.iMultiplierInts[symbolIndex] > 3;

				pSprite_WheelSpin.GetAEComp().ReplaceLayerWithPhantomSprite(2, bShouldUseSpinner ? 
					pAssetMap_Parent.pSprites_Wheel_Sym_Anim[pIndex_SecondBank[2]] : 
						pAssetMap_Parent.pSprites_Wheel_Sym[pIndex_SecondBank[2]], false);

				symbolIndex = pIndex_SecondBank[1] > 4 ? pIndex_SecondBank[1] - 5 : pIndex_SecondBank[1];
				bShouldUseSpinner = pSlot_Parent.iMultiplierInts[symbolIndex] > 3;

				pSprite_WheelSpin.GetAEComp().ReplaceLayerWithPhantomSprite(1, bShouldUseSpinner ? 
					pAssetMap_Parent.pSprites_Wheel_Sym_Anim[pIndex_SecondBank[1]] : 
						pAssetMap_Parent.pSprites_Wheel_Sym[pIndex_SecondBank[1]], false);

				symbolIndex = pIndex_SecondBank[0] > 4 ? pIndex_SecondBank[0] - 5 : pIndex_SecondBank[0];
				bShouldUseSpinner = pSlot_Parent.iMultiplierInts[symbolIndex] > 3;

				pSprite_WheelSpin.GetAEComp().ReplaceLayerWithPhantomSprite(0, bShouldUseSpinner ? 
					pAssetMap_Parent.pSprites_Wheel_Sym_Anim[pIndex_SecondBank[0]] : 
						pAssetMap_Parent.pSprites_Wheel_Sym[pIndex_SecondBank[0]], false);
			#endregion

			#region Third Reel
				// ThirdBank[2] holds the prize's +5 copy; wheel 0 puts it on layer 6 and wheel 1
				// on layer 5, with ThirdBank[1] on the other layer.
				layerIndex = iWheel_id == 0 ? 2 : 1;

				symbolIndex = pIndex_ThirdBank[layerIndex] > 4 ? pIndex_ThirdBank[layerIndex] - 5 : pIndex_ThirdBank[layerIndex];
				bShouldUseSpinner = pSlot_Parent.iMultiplierInts[symbolIndex] > 3;

				pSprite_WheelSpin.GetAEComp().ReplaceLayerWithPhantomSprite(6, bShouldUseSpinner ? 
					pAssetMap_Parent.pSprites_Wheel_Sym_Anim[pIndex_ThirdBank[layerIndex]] :
						pAssetMap_Parent.pSprites_Wheel_Sym[pIndex_ThirdBank[layerIndex]], false);

				layerIndex = iWheel_id == 0 ? 1 : 2;

				symbolIndex = pIndex_ThirdBank[layerIndex] > 4 ? pIndex_ThirdBank[layerIndex] - 5 : pIndex_ThirdBank[layerIndex];
				bShouldUseSpinner = pSlot_Parent.iMultiplierInts[symbolIndex] > 3;

				pSprite_WheelSpin.GetAEComp().ReplaceLayerWithPhantomSprite(5, bShouldUseSpinner ? 
					pAssetMap_Parent.pSprites_Wheel_Sym_Anim[pIndex_ThirdBank[layerIndex]] : 
						pAssetMap_Parent.pSprites_Wheel_Sym[pIndex_ThirdBank[layerIndex]], false);

				symbolIndex = pIndex_ThirdBank[0] > 4 ? pIndex_ThirdBank[0] - 5 : pIndex_ThirdBank[0];
				bShouldUseSpinner = pSlot_Parent.iMultiplierInts[symbolIndex] > 3;

				pSprite_WheelSpin.GetAEComp().ReplaceLayerWithPhantomSprite(4, bShouldUseSpinner ? 
					pAssetMap_Parent.pSprites_Wheel_Sym_Anim[pIndex_ThirdBank[0]] : 
						pAssetMap_Parent.pSprites_Wheel_Sym[pIndex_ThirdBank[0]], false);
			#endregion

			pSprite_WheelSpin.GetAEComp().ReplaceLayerWithPhantomSprite(11, 
				pAssetMap_Parent.pSprites_Wheel_Sym_Large[pIndex_LargeSymbolBank[2]], false);
			
			pSprite_WheelSpin.GetAEComp().ReplaceLayerWithPhantomSprite(7, 
				pAssetMap_Parent.pSprites_Wheel_Sym_Large[pIndex_LargeSymbolBank[0]], false);
			
			pSprite_WheelSpin.GetAEComp().ReplaceLayerWithPhantomSprite(3, 
				pAssetMap_Parent.pSprites_Wheel_Sym_Large[pIndex_LargeSymbolBank[1]], false);

			pSprite_WheelSpin.GetAEComp().ReplaceLayerWithPhantomSprite(14, 
				pAssetMap_Parent.pSprites_Wheel_Sym_Large_Tops[pIndex_LargeSymbolBank[2]], false);
			
			pSprite_WheelSpin.GetAEComp().ReplaceLayerWithPhantomSprite(13, 
				pAssetMap_Parent.pSprites_Wheel_Sym_Large_Tops[pIndex_LargeSymbolBank[0]], false);
			
			pSprite_WheelSpin.GetAEComp().ReplaceLayerWithPhantomSprite(12, 
				pAssetMap_Parent.pSprites_Wheel_Sym_Large_Tops[pIndex_LargeSymbolBank[1]], false);
		}
		
		/// <summary>
		/// Timer callback from TransIn; opens the click gate checked in Update.
		/// </summary>
		void AllowClicking()
		{
			bCanClick = true;
		}

		/// <summary>
		/// Timer callback, run once the intro delay in TransIn has passed.
		/// </summary>
		void ShouldRenderGameLayers()
		{
			bShouldRenderGameLayers = false;
		}

		PhantomRect GetBonusWheelRect()
		{
			return pAssetMap_Parent.pCoordLoader_MonopolyBigMoneyReel.GetRect(38);
		}

		/// <summary>
		/// The wheel counts as settled at 88% of its animation, when the end sounds play. The
		/// prompt plays reversed and fades over its last 100; the spin, music swap and indicator
		/// start at 85% of the prompt's length, so a prompt of 1000 starts the spin at now + 850.
		/// TransOut fires on a fixed 19500 delay from now, whatever the animation lengths.
		/// </summary>
		public void SpinWheel()
		{
			float fCurrentTime = HydraTime.Time;
			float fWheelSpinDuration = pSprite_WheelSpin.GetAEComp().GetAnimationDuration() * 0.88f;

			//Pressed to spin transition animation (flipped)
			float fPressToSpinDuration = pAssetMap_Parent.pSprite_BG_Wheel_PressToSpin.GetAEComp().GetAnimationDuration();

			//If InstaSpins is not enabled
			if(!bInstaSpinsEnabled)
			{
				pSprite_Sounds.QueuePlaySound(fCurrentTime, pAssetMap_Parent.pSample_ReelPushToStartDing);

				//flip transition animation
				pAssetMap_Parent.pSprite_BG_Wheel_PressToSpin_Idle.SetFadeLevel(0.0f);
				pAssetMap_Parent.pSprite_BG_Wheel_PressToSpin_Idle.StopAnimation(); 

				pAssetMap_Parent.pSprite_BG_Wheel_PressToSpin.SetFadeLevel(1.0f);
				pAssetMap_Parent.pSprite_BG_Wheel_PressToSpin.SetAnimationFlipped(true);
				pAssetMap_Parent.pSprite_BG_Wheel_PressToSpin.StartAnimation();
				pAssetMap_Parent.pSprite_BG_Wheel_PressToSpin.QueueFade(fCurrentTime + fPressToSpinDuration - 100.0f,1.0f,0.0f,100.0f);
			
				fCurrentTime = fCurrentTime + fPressToSpinDuration * 0.85f;
				pSprite_BlackBkg.QueueFade(fCurrentTime, 0.5f, 0.0f, 150.0f);
				pAssetMap_Parent.pSprite_Sounds.QueueStopSound(fCurrentTime, pAssetMap_Parent.pSample_MBM_BigReelIntroMusic_Loop);

				pSprite_WheelSpin.QueueStartAnimation(fCurrentTime);
				pSprite_Sounds.QueuePlaySound(fCurrentTime, pSample_WheelSpin);
				pSprite_Sounds.QueuePlaySound(fCurrentTime, pAssetMap_Parent.pSample_MBM_BigReelMusicShorter);

				pAssetMap_Parent.pSprite_BG_Wheel_Indicator.StopAnimation();
				pAssetMap_Parent.pSprite_BG_Wheel_Indicator.QueueStartAnimation(fCurrentTime);
				pAssetMap_Parent.pSprite_BG_Wheel_Indicator.QueueFade(fCurrentTime, 0.0f, 1.0f, 0.0f);

				
				fCurrentTime = fCurrentTime + fWheelSpinDuration;
				pSprite_Sounds.QueueStopSound(fCurrentTime, pAssetMap_Parent.pSample_MBM_BigReelMusicShorter);
				// The reel-end sound, a cheer 400 later and a comment 800 later are picked at
				// random; Range's bounds are exclusive, so indices 0-2, 0-2 and 0-10.
				pSprite_Sounds.QueuePlaySound(fCurrentTime, pAssetMap_Parent.pSamples_ReelEnd[UnityEngine.Random.Range(0, 3)]);
				pSprite_Sounds.QueuePlaySound(fCurrentTime + 800.0f, pAssetMap_Parent.pSamples_WheelWinComment[UnityEngine.Random.Range(0, 11)]);
				pSprite_Sounds.QueuePlaySound(fCurrentTime + 400.0f, pAssetMap_Parent.pSamples_CrowdCheer[UnityEngine.Random.Range(0, 3)]);
				
				HydraTime.StartTimer(19500.0f, false, iTimerID_TransOut);

				// With no bonus to follow, the transition replays 1000 before the TransOut timer
				// fires at 19500.
				if(!bBonusToFollow)
				{
					pAssetMap_Parent.pSprite_BG_Wheel_Transition.StopAnimation();
					pAssetMap_Parent.pSprite_BG_Wheel_Transition.KillParticles();
					pAssetMap_Parent.pSprite_BG_Wheel_Transition.QueueStartAnimation(HydraTime.Time + 18500.0f);
				}

			}
			else
			{
				// Insta spins skip the animation and pay at once.
				TransOut();
			}
		}

		/// <summary>
		/// Credits the win before Exit asks the parent to check payout status, so the check sees
		/// the bonus amount.
		/// </summary>
		public void TransOut()
		{
			InitWinningLine();
			Exit();
		}

		public void Exit()
		{
			// When a bonus follows, the wheel stays visible 800 longer before it is hidden.
			CleanUp(bBonusToFollow ? 800.0f : 0);
			pSlot_Parent.CheckPayoutStatus();
		}

		/// <summary>
		/// Hides the wheel at now + fDelay. fadeDuration 0 makes each fade instant, except on
		/// sprites passed to QueueStopAnimationForCleanUp, which fade over 3000. Each fade starts
		/// from the sprite's current level, and clicking is disabled at once, before the delay.
		/// </summary>
		public void CleanUp(float fDelay)
		{
			float fCurrentTime = HydraTime.Time;
			fCurrentTime = fCurrentTime + fDelay;
			float fadeDuration = 0.0f;

			bCanClick = false;

			//Fade Out Money Multiplier Sprites
			for (int i = 0; i < 2; ++i)
			{
				pAssetMap_Parent.pSprites_BG_Wheel_MoneyMulti[i].QueueStopAnimation(fCurrentTime);
				pAssetMap_Parent.pSprites_BG_Wheel_MoneyMulti[i].QueueFade(fCurrentTime, pAssetMap_Parent.pSprites_BG_Wheel_MoneyMulti[i].GetFadeLevel(),
					0.0f, fadeDuration);
			}

			//Stop Animation of Press To Spin (Flipped)
			QueueStopAnimationForCleanUp(fCurrentTime, pAssetMap_Parent.pSprite_BG_Wheel_PressToSpin_Idle);
			// Undoes the reversed playback set by SpinWheel.
			pAssetMap_Parent.pSprite_BG_Wheel_PressToSpin.SetAnimationFlipped(false);
			QueueStopAnimationForCleanUp(fCurrentTime, pAssetMap_Parent.pSprite_BG_Wheel_PressToSpin);

			pAssetMap_Parent.pSprite_BG_WheelCurve_Left.QueueFade(fCurrentTime, pAssetMap_Parent.pSprite_BG_WheelCurve_Left.GetFadeLevel(),
				0.0f, fadeDuration);

			pAssetMap_Parent.pSprite_BG_WheelCurve_Right.QueueFade(fCurrentTime, pAssetMap_Parent.pSprite_BG_WheelCurve_Right.GetFadeLevel(),
				0.0f, fadeDuration);

			pAssetMap_Parent.pSprite_BG_Wheel_Overlay.QueueFade(fCurrentTime, pAssetMap_Parent.pSprite_BG_Wheel_Overlay.GetFadeLevel(),
				0.0f, fadeDuration);

			QueueStopAnimationForCleanUp(fCurrentTime, pAssetMap_Parent.pSprite_BG_Wheel_Indicator);

			pAssetMap_Parent.pSprite_BG_Wheel.QueueFade(fCurrentTime, pAssetMap_Parent.pSprite_BG_Wheel.GetFadeLevel(),
				0.0f, fadeDuration);

			pSprite_BlackBkg.QueueFade(fCurrentTime, pSprite_BlackBkg.GetFadeLevel(),
				0.0f, fadeDuration);
			
			pSprite_BlackBkgTwo.QueueFade(fCurrentTime, pSprite_BlackBkgTwo.GetFadeLevel(),
				0.0f, fadeDuration);
			
			pAssetMap_Parent.pSprite_BG_Wheel_Bkg.QueueFade(fCurrentTime, pAssetMap_Parent.pSprite_BG_Wheel_Bkg.GetFadeLevel(),
				0.0f, fadeDuration);
			
			pSprite_WheelSpin.QueueFade(fCurrentTime, pSprite_WheelSpin.GetFadeLevel(),
				0.0f, fadeDuration);

			pSlot_Parent.pSprite_ScreenDimmer.QueueFade(fCurrentTime, pSlot_Parent.pSprite_ScreenDimmer.GetFadeLevel(),
				0.0f, fadeDuration);
		}

		/// <summary>
		/// Clears the sprite's pending actions first, so prompt or indicator steps queued by
		/// TransIn or SpinWheel are discarded, then queues a stop and a 3000 fade from the current
		/// level and updates once.
		/// </summary>
		void QueueStopAnimationForCleanUp(float fTime, PhantomSprite sprite)
		{
			sprite.ClearActionsQueue();
			sprite.QueueStopAnimation(fTime);
			sprite.QueueFade(fTime,sprite.GetFadeLevel(), 0.0f, 3000.0f);
			sprite.Update();	
		}

		/// <summary>
		/// Updates this instance.
		/// </summary>
		public void Update()
		{
			// A click counts only after AllowClicking has set bCanClick, and clearing the flag
			// first makes each round spin once. With insta spins the spin starts on the first
			// frame after the gate opens.
			if (PhantomUtil.IsMouseButtonUp () || bInstaSpinsEnabled)
			{ 
				if(bCanClick)
				{
					bCanClick = false;
					pSlot_Parent.RepopulateCashReel();
					SpinWheel();
				}
			}

			// pSprite_Sounds is updated with the other sprites because every sound in this class
			// is queued on it.
			pSprite_BlackBkgTwo.Update();
			pAssetMap_Parent.pSprite_BG_Wheel_Bkg.Update();
			pAssetMap_Parent.pSprite_BG_Wheel_Indicator.Update();
			pSprite_BlackBkg.Update();
			pSprite_Sounds.Update();
			pAssetMap_Parent.pSprite_BG_Wheel_Transition.Update();
			pAssetMap_Parent.pSprite_BG_WheelCurve_Right.Update();
			pAssetMap_Parent.pSprite_BG_WheelCurve_Left.Update();
			pAssetMap_Parent.pSprite_BG_Wheel_Overlay.Update();
			
			for(int i = 0; i < pAssetMap_Parent.pSprites_BG_Wheel_MoneyMulti.Length; ++i)
			{
				pAssetMap_Parent.pSprites_BG_Wheel_MoneyMulti[i].Update();
			}
			pSprite_WheelSpin.Update();

			pAssetMap_Parent.pSprite_BG_Wheel_PressToSpin.Update();
			pAssetMap_Parent.pSprite_BG_Wheel_PressToSpin_Idle.Update();
		}

		/// <summary>
		/// Draws this instance.
		/// </summary>
		public void Draw()
		{
			// Drawn back to front: the half-dim BlackBkg covers the wheel, indicator and
			// multiplier highlights, while the transition and press-to-spin prompts stay above it.
			pSprite_BlackBkgTwo.Draw();
			pSprite_WheelSpin.Draw();
			pAssetMap_Parent.pSprite_BG_Wheel_Overlay.Draw();
			pAssetMap_Parent.pSprite_BG_WheelCurve_Right.Draw();
			pAssetMap_Parent.pSprite_BG_WheelCurve_Left.Draw();
			pAssetMap_Parent.pSprite_BG_Wheel_Bkg.Draw();
			pAssetMap_Parent.pSprite_BG_Wheel_Indicator.Draw();

			for(int i = 0; i < pAssetMap_Parent.pSprites_BG_Wheel_MoneyMulti.Length; ++i)
			{
				pAssetMap_Parent.pSprites_BG_Wheel_MoneyMulti[i].Draw();
			}

			pSprite_BlackBkg.Draw();

			pAssetMap_Parent.pSprite_BG_Wheel_Transition.Draw();
			pAssetMap_Parent.pSprite_BG_Wheel_PressToSpin.Draw();
			pAssetMap_Parent.pSprite_BG_Wheel_PressToSpin_Idle.Draw();
		}
	}
}
