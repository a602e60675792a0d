/*
 * Builds the Clue2 game's visual and interactive setup: six reel sets, pick buttons, textures,
 * sprites, cloned animation compositions, room effects, paycharts and landing animations.
 * InitReelSets creates reel sets 0 to 5 through InitThisReelSet. Each set is hidden when created
 * and appended to pListReelSets, and set 0 is then switched back on and cached as pReelset_Base.
 * InitPhantomSprites, InitPostAssetVariables and InitAllOtherAssets read pListReelSets by index or
 * read pReelset_Base, so they rely on InitReelSets having filled them. Many field sprites are
 * inserted into composition layers, so later text or fade changes on those fields appear inside
 * the running animations. The cheat buttons toggle entries in bIsCheated, and EndCheatReelButton
 * passes that array to the current set's room effect.
 */
using System.Collections.Generic;
using System.Linq;

namespace RENNOTIA.Foundation.Slot.Hydra.Clue2 {
	public partial class Clue2SlotGame : HydraReelSlotGame {
		protected override void InitReelSets() {
            base.InitReelSets();

			//grab the reel probabilities from the math model before forming the reel sets
			HydraPhantomMathModel hydraMathModel = (HydraPhantomMathModel) mathModel;

			//coords: X is "width", Y is "height"
			PhantomRect pRect_ReelPrototype = pAssetMap.pCoords.GetRect(1);
			//1 is a reel rect prototype
			PhantomRect pRect_BigReelRectangle = pAssetMap.pCoords.GetRect(54);
			//54 is the big reel rect
			float fBigReelXScale = pRect_BigReelRectangle.w / pRect_ReelPrototype.w;

			//in the big game, the reels span the full screen vertically
			float fBigReelYScale = pRect_BigReelRectangle.h / 4f / (pRect_ReelPrototype.h / 4f);

			//the duration of the first reel spin
			SetFirstNorvaTixDuration(fC2FirstNorvaTixDuration);

			// Set 0 uses pSymbols[0], unscaled payline rendering and a speed numerator of 3.0.
			// Sets 1 to 5 share pSymbols[1], the big-reel scales and 2.5. The Y scale above
			// divides both heights by 4, which cancels, so it is a plain height ratio: a big rect
			// 800 high over a prototype 400 high gives 2. The set ID passed here must match the
			// pDict_ReelRects key and the GetReelProbsForSet index.
			InitThisReelSet(new HydraReelSet.DelegateHandleReelLandedEvent(HandleBaseReelLandedEvent), 0, this.m_iBetPerLine, pSymbols[0], this.pPaylineConfiguration.GetPaylineShapes(), this.pPaylineConfiguration.GetPaylineColors(),
				hydraMathModel.GetReelProbsForSet(0), 1f, 1f, 3.0f);
			InitThisReelSet(new HydraReelSet.DelegateHandleReelLandedEvent(HandleConservatoryReelLandedEvent), 1, this.m_iBetPerLine, pSymbols[1], this.pPaylineConfiguration.GetPaylineShapes(), this.pPaylineConfiguration.GetPaylineColors(),
				hydraMathModel.GetReelProbsForSet(1), fBigReelXScale, fBigReelYScale, 2.5f);
			InitThisReelSet(new HydraReelSet.DelegateHandleReelLandedEvent(HandleBilliardsReelLandedEvent), 2, this.m_iBetPerLine, pSymbols[1], this.pPaylineConfiguration.GetPaylineShapes(), this.pPaylineConfiguration.GetPaylineColors(),
				hydraMathModel.GetReelProbsForSet(2), fBigReelXScale, fBigReelYScale, 2.5f);
			InitThisReelSet(new HydraReelSet.DelegateHandleReelLandedEvent(HandleLibraryReelLandedEvent), 3, this.m_iBetPerLine, pSymbols[1], this.pPaylineConfiguration.GetPaylineShapes(), this.pPaylineConfiguration.GetPaylineColors(),
				hydraMathModel.GetReelProbsForSet(3), fBigReelXScale, fBigReelYScale, 2.5f);
			InitThisReelSet(new HydraReelSet.DelegateHandleReelLandedEvent(HandleKitchenReelLandedEvent), 4, this.m_iBetPerLine, pSymbols[1], this.pPaylineConfiguration.GetPaylineShapes(), this.pPaylineConfiguration.GetPaylineColors(),
				hydraMathModel.GetReelProbsForSet(4), fBigReelXScale, fBigReelYScale, 2.5f);
			// These calls append in ID order, so pListReelSets.At(n) later returns the set with ID
			// n, as the room effects and cheat setup expect.
			InitThisReelSet(new HydraReelSet.DelegateHandleReelLandedEvent(HandleDiningRoomReelLandedEvent), 5, this.m_iBetPerLine, pSymbols[1], this.pPaylineConfiguration.GetPaylineShapes(), this.pPaylineConfiguration.GetPaylineColors(),
				hydraMathModel.GetReelProbsForSet(5), fBigReelXScale, fBigReelYScale, 2.5f);

			//enable the first reelset
			pListReelSets.At(0).SetIsActive(true);
			// InitThisReelSet switches every new set off, so only set 0 is turned back on here:
			// active, visible and broadcasting line info.
			pListReelSets.At(0).SetIsVisible(true);
			pListReelSets.At(0).SetDoBroadcastLineInfo(true);

			// InitAllOtherAssets sizes its landing arrays from this cached set's reel count.
			pReelset_Base = pListReelSets.At(0);
		}

		//prototype function to get the reel set ready
		private void InitThisReelSet(HydraReelSet.DelegateHandleReelLandedEvent reelLandedEvent, int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs, float fPaylineRendererXScale, float fPaylineRendererYScale, float fNorvaTixSpeedNumerator) {
			// Each reel i takes rect i from this list, so the list for this set ID needs at least
			// one rect per reel.
			List<PhantomRect> pList_Rects = pDict_ReelRects[reelSetID];

			//make new hydra reel set
			HydraReelSet pNewReelSet = new HydraReelSet();
			// The landed handler differs per set, but every set shares GetMultiplierForPayout for
			// payouts.
			pNewReelSet.AttachHandleReelLandedEventDelegate(reelLandedEvent);
			pNewReelSet.AttachGetMultiplierForPayoutDelegate(this.GetMultiplierForPayout);
			pNewReelSet.SetReelSetID(reelSetID);
			pNewReelSet.AttachPaylineShapes(paylines);
			pNewReelSet.AttachPaylineColors(paylineColors);
			pNewReelSet.SetBetPerLine(this.m_iBetPerLine);
			pNewReelSet.SetPaylinesBetCount(this.m_iPaylinesBetCount);

			// Each payline shape has one entry per reel, so a shape of 5 entries gives 5 reels.
			// reelProbs must therefore have that many rows.
			int nNumberOfReels = paylines[0].Length;
			pNewReelSet.SetNumberOfReels(nNumberOfReels);

			// The renderer gets the same reel count and the per-set scales, so big-room paylines
			// are stretched to the big reel rect.
			pNewReelSet.AttachPaylineRenderer(new Clue2PaylineRenderer(this.pAssetMap.pAEComp_WinBoxAnim, paylines[0].Length, fPaylineRendererXScale, fPaylineRendererYScale));

			for (int i = 0; i < paylines[0].Length; i++) {
				// Each reel gets its own column of probabilities reelProbs[i], the shared visible
				// row count and its own screen rect.
				HydraSlotReel pReel = new HydraSlotReel(i, symbols, reelProbs[i], nVisibleRows, pList_Rects[i], true);
				pReel.SetDoesReelWindUpBeforeSpinning(false);
				// The numerator is divided by 1000, so 3.0 gives a speed of 0.003 and 2.5 gives
				// 0.0025.
				pReel.SetStandardNorvaTixSpeed(fNorvaTixSpeedNumerator / 1000f);
				pNewReelSet.Add(pReel);
				pReel.SetReelStopSound(this.pAssetMap.pSample_reelstop);
			}

			// Init is called only after all reels are added, so the set is initialised with its
			// full reel list.
			pNewReelSet.Init();

			//turn this reel set off
			SetReelsetActivity(pNewReelSet, false, false, false);

			// The set is appended only after it has been switched off, so no set other than 0
			// starts visible or active.
			this.pListReelSets.Add(pNewReelSet);
		}

		public override void InitButtons() {
			// Two pick buttons take their hit areas from coord rects 124 and 125. Event IDs 0 and
			// 1 let HandlePickemPicked tell them apart. Both start disabled.
			this.pButtons_FSPickem = new HydraPhantomButton[2];

			int i;
			PhantomRect pRect_DummyButtonRect;
			pRect_DummyButtonRect = new PhantomRect();

			for (i = 0; i < this.pButtons_FSPickem.Length; i++) {
				pRect_DummyButtonRect = pAssetMap.pCoords.GetRect(124 + i);
				this.pButtons_FSPickem[i] = new HydraPhantomButton(pRect_DummyButtonRect, pRect_DummyButtonRect.Center(), null, null, null, null);
				pButtons_FSPickem[i].SetEventID(i);

				pButtons_FSPickem[i].buttonEventHandler = new HydraPhantomButton.HandleButtonEvent(HandlePickemPicked);
				pButtons_FSPickem[i].SetEnabled(false);
			}
		}

		public override void InitPhantomTextures() {
			// The base textures are set up first, then this game's base reel plate and free-spin
			// reel plate are assigned.
			base.InitPhantomTextures();

			reelPlateDrawable = pAssetMap.pTexture_BSBkg;

			SetFSReelplateDrawable(pAssetMap.pTexture_FSFngPrntBkg);
		}

		private void SetFSReelplateDrawable(PhantomTexture texture) {
			// The free-spin plate sprite is centred on the first base coord rect and starts at
			// fade 0, so it stays hidden until faded in.
			freeSpinReelPlateDrawable = texture;

			spriteFreeSpinReelPlate = new PhantomSprite(freeSpinReelPlateDrawable);
			spriteFreeSpinReelPlate.SetMidPosition(pList_HydraBaseCoords[0].Center());
			spriteFreeSpinReelPlate.SetFadeLevel(0f);
		}

		//all of the sprites for C2
		public override void InitPhantomSprites() {
			// Builds every sprite this game draws. Several composition layers are replaced with
			// field sprites so that later code can drive the animation content through those
			// fields.
			base.InitPhantomSprites();

			CoordLoader pCoords = this.pAssetMap.pCoords;
			PhantomSprite pSprite_Temp;
			int i;

			//0 gets used to make darkened overlay
			PhantomRect pBaseReelRect = pCoords.GetRect(0);
			// The colored box texture is stretched to cover coord rect 0: a rect 1000 wide over a
			// texture 10 wide gives an X scale of 100.
			float xScale = pBaseReelRect.w / this.assetMap_HydraBase.pTexture_coloredBox.GetWidth();
			float yScale = pBaseReelRect.h / this.assetMap_HydraBase.pTexture_coloredBox.GetHeight();
			this.pSprite_BaseReelsetDarkenedOverlay = new PhantomSprite();
			this.pSprite_BaseReelsetDarkenedOverlay.CreateFromPhantomTexture(this.assetMap_HydraBase.pTexture_coloredBox);
			this.pSprite_BaseReelsetDarkenedOverlay.SetMidPosition(pCoords.GetMidPoint(0));
			//make it bigger so it covers everything
			this.pSprite_BaseReelsetDarkenedOverlay.SetXScale(xScale);
			this.pSprite_BaseReelsetDarkenedOverlay.SetYScale(yScale);
			this.pSprite_BaseReelsetDarkenedOverlay.SetFadeLevel(0f);

			//room background sprites
			pDict_RoomBackgroundSprites = new Dictionary<int, PhantomSprite>();
			// Texture indices 0 to 4 are stored under keys 1 to 5 (i + 1), so callers look
			// backgrounds up by room number, not array index. All are centred on coord 49 and
			// start hidden.
			for (i = 0; i < 5; i++) {
				pSprite_Temp = new PhantomSprite();
				pSprite_Temp.CreateFromPhantomTexture(pAssetMap.pTextures_RoomBackgrounds[i]);
				pSprite_Temp.SetMidPosition(pCoords.GetMidPoint(49));
				pSprite_Temp.SetFadeLevel(0f);
				pDict_RoomBackgroundSprites.Add(i + 1, pSprite_Temp);
			}

			//progressive textures
			pDict_ProgressiveTextSprites = new Dictionary<int, PhantomSprite>();
			// Keys 1 to 5 match the background keys. Each text is formatted once here from
			// GetProgressiveAwardForRoom for that room and clipped to the width of coord rect 89.
			for (i = 1; i <= 5; i++) {
				pSprite_Temp = new PhantomSprite();
				string strMoney;

				strMoney = HydraUtil.GetMoneyStringFromPennies(GetProgressiveAwardForRoom(i), false, this.m_iBetPerLine >= 100, true, 1);

				pSprite_Temp.CreateFromText(strMoney, pAssetMap.pFont_CommonMeter);
				pSprite_Temp.SetMidPosition(pCoords.GetMidPoint(89));
				pSprite_Temp.SetDrawWithinWidth(pCoords.GetRect(89).w);
				pSprite_Temp.SetFadeLevel(0f);
				pDict_ProgressiveTextSprites.Add(i, pSprite_Temp);
			}

			//Progressive payout glow
			pSprite_ProgressivePayoutGlow = new PhantomSprite();
			// Both glow sprites play compositions centred on coord 0 and start at fade 0.
			pSprite_ProgressivePayoutGlow.CreateFromAnimatingTileMap(pAssetMap.pAEComp_Sap_Hit);
			pSprite_ProgressivePayoutGlow.SetMidPosition(pCoords.GetMidPoint(0));
			pSprite_ProgressivePayoutGlow.SetFadeLevel(0f);


			//meter magnifying glass glow
			pSprite_MeterMagGlassGlow = new PhantomSprite();
			pSprite_MeterMagGlassGlow.CreateFromAnimatingTileMap(pAssetMap.pAEComp_MeterMagGlassGlow);
			pSprite_MeterMagGlassGlow.SetMidPosition(pCoords.GetMidPoint(0));
			pSprite_MeterMagGlassGlow.SetFadeLevel(0f);

			//you have progressive
			pSprite_ProgressiveWonInfotext = new PhantomSprite();
			pSprite_ProgressiveWonInfotext.CreateFromPhantomTexture(pAssetMap.pTexture_ProgressiveWonInfotext);
			pSprite_ProgressiveWonInfotext.SetFadeLevel(0f);
			pSprite_ProgressiveWonInfotext.SetMidPosition(pCoords.GetMidPoint(55));

			//FS Transition in
			pSprite_FreeSpinsTransInMagGlass = new PhantomSprite();

			//you have to clone the animation if you don't want the original
			//to be destroyed.
			AnimatingAEComposition pAECapIn = (AnimatingAEComposition) this.pAssetMap.pAEComp_LastChanceMagGlass.Clone();
			// Layer 1 of the cloned composition shows the free-spins-awarded texture in place of
			// its own content.
			PhantomSprite pSpriteFreeSpinsAwarded = new PhantomSprite();
			pSpriteFreeSpinsAwarded.CreateFromPhantomTexture(pAssetMap.pTexture_FreeSpinsAwardedMag);
			pAECapIn.ReplaceLayerWithPhantomSprite(1, pSpriteFreeSpinsAwarded, false);
			pSprite_FreeSpinsTransInMagGlass.CreateFromAnimatingTileMap(pAECapIn);
			
			pSprite_FreeSpinsTransInMagGlass.SetMidPosition(pCoords.GetMidPoint(0));

			//tally meter trans in
			pSprite_TallyText = new PhantomSprite();
			// The tally text starts empty and is limited to the width of coord rect 118. Because
			// it is placed on layer 3 below, changing its text changes what the tally animation
			// shows.
			pSprite_TallyText.CreateFromText(string.Empty, pAssetMap.pFont_WinMeter);
			pSprite_TallyText.SetDrawWithinWidth(pCoords.GetRect(118).w);
			pSprite_TallyMagGlass = new PhantomSprite();
			// pAECapIn is reused for a second clone. Layers 4 and 5 are replaced by a sprite with
			// nothing created into it, and layer 2 is disabled.
			pAECapIn = (AnimatingAEComposition) this.pAssetMap.pAEComp_MagGlassIntroBonusAwarded.Clone();
			pSprite_TallyReplacement = new PhantomSprite();
			pSpriteFreeSpinsAwarded = new PhantomSprite();
			pAECapIn.ReplaceLayerWithPhantomSprite(3, pSprite_TallyText, false);
			pAECapIn.ReplaceLayerWithPhantomSprite(4, pSpriteFreeSpinsAwarded, false);
			pAECapIn.ReplaceLayerWithPhantomSprite(5, pSpriteFreeSpinsAwarded, false);
			pAECapIn.SetLayerDisabled(2, true);
			pSprite_TallyMagGlass.CreateFromAnimatingTileMap(pAECapIn);
			pSprite_TallyMagGlass.SetMidPosition(pCoords.GetMidPoint(0));

			//the FS pick 'em intro animation
			AnimatingAEComposition pAEFGWildPickemIntro = (AnimatingAEComposition) this.pAssetMap.pAEComp_FreeGamesWildPickEmIntro.Clone();
			// Two folders, each with a card, an unpicked prize and a pair of cash prize texts, one
			// per pick button.
			this.pSprites_Folders = new PhantomSprite[2];
			this.pSprites_Cards = new PhantomSprite[2];
			this.pSprites_UnpickedPrizes = new PhantomSprite[2];

			//set up the animatingtilemaps with trans-in cards on each layer
			for (i = 0; i < 2; i++) {
				// Each card sprite goes on layer 3 of its own cloned opening composition.
				// ResetFolderAEComp puts it back on layer 3 after SetFolderAECompToBeUnpicked
				// swaps it out.
				this.pSprites_Cards[i] = new PhantomSprite();
				this.pSprites_Cards[i].CreateFromTileMap(this.pAssetMap.pTileMap_FSRoomCards);
				this.pSprites_Cards[i].SetFadeLevel(1.0f);

				//create the folder
				AnimatingAEComposition pAEOpenCard = (AnimatingAEComposition) this.pAssetMap.pAEComp_FGWildPickOpeningAnim.Clone();
				pAEOpenCard.ReplaceLayerWithPhantomSprite(3, this.pSprites_Cards[i], false);

				//set the folder to a starting state
				this.pSprites_Folders[i] = new PhantomSprite();
				this.pSprites_Folders[i].CreateFromAnimatingTileMap(pAEOpenCard);
				this.pSprites_Folders[i].SetFadeLevel(1.0f);

				this.pSprites_UnpickedPrizes[i] = new PhantomSprite();
				this.pSprites_UnpickedPrizes[i].CreateFromTileMap(this.pAssetMap.pTileMap_FSUnpickedRoomCards);
				// The unpicked prize sprites start hidden and are only placed into a folder by
				// SetFolderAECompToBeUnpicked.
				this.pSprites_UnpickedPrizes[i].SetFadeLevel(0);
			}

			//overwrite the FS cash prize layers
			this.pSprites_FSPickemCashPrize = new PhantomSprite[4];
			// Steps by 2, so i is 0 then 2. Even slots use the win meter font and odd slots the
			// jackpot font. Folder 0 takes slots 0 and 1 on layers 5 and 4, and folder 1 takes
			// slots 2 and 3.
			for (i = 0; i < this.pSprites_FSPickemCashPrize.Length; i += 2) {
				this.pSprites_FSPickemCashPrize[i] = new PhantomSprite();
				this.pSprites_FSPickemCashPrize[i].CreateFromText(string.Empty, pAssetMap.pFont_WinMeter);
				this.pSprites_FSPickemCashPrize[i].SetFadeLevel(0);
				this.pSprites_FSPickemCashPrize[i].SetScale(1.0f);

				//payout text
				this.pSprites_FSPickemCashPrize[i + 1] = new PhantomSprite();
				this.pSprites_FSPickemCashPrize[i + 1].CreateFromText(string.Empty, pAssetMap.pFont_Jackpot);
				this.pSprites_FSPickemCashPrize[i + 1].SetFadeLevel(0);
				this.pSprites_FSPickemCashPrize[i + 1].SetScale(1.0f);
			}
			((AnimatingAEComposition) this.pSprites_Folders[0].GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(5, this.pSprites_FSPickemCashPrize[0], false);
			((AnimatingAEComposition) this.pSprites_Folders[0].GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(4, this.pSprites_FSPickemCashPrize[1], false);
			((AnimatingAEComposition) this.pSprites_Folders[1].GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(5, this.pSprites_FSPickemCashPrize[2], false);
			((AnimatingAEComposition) this.pSprites_Folders[1].GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(4, this.pSprites_FSPickemCashPrize[3], false);

			//the folders go on layers 1 and 2
			pAEFGWildPickemIntro.ReplaceLayerWithPhantomSprite(1, pSprites_Folders[0], false);
			pAEFGWildPickemIntro.ReplaceLayerWithPhantomSprite(2, pSprites_Folders[1], false);
			

			pSprite_FreeGamesWildPickemIntro = new PhantomSprite();
			pSprite_FreeGamesWildPickemIntro.CreateFromAnimatingTileMap(pAEFGWildPickemIntro);
			pSprite_FreeGamesWildPickemIntro.SetMidPositionXY((float)0.50, (float)0.50);
			pSprite_FreeGamesWildPickemIntro.SetFadeLevel(1.0f);

			InitDetectivePickemGraphics();
			InitDetectivePickemButtons();

			// Cheat sprites and buttons cover 5 reels, each with 4 symbol rows.
			this.pSprites_ReelCheats = new PhantomSprite[5];
			this.pButtons_ReelCheats = new HydraPhantomButton[5];
			this.pSprites_SymbolCheats = new PhantomSprite[5][];
			this.pButtons_SymbolCheats = new HydraPhantomButton[5][];

			// Symbol cheat positions are read from reel set 4, so this needs InitReelSets to have
			// filled the list.
			HydraReelSet pReelset = pListReelSets.At(4);
			// The hitbox keeps the white box texture's own width and height. Only its centre is
			// moved for each symbol.
			PhantomRect pRect_Hitbox = new PhantomRect(
				0.0f,
				0.0f,
				this.assetMap_HydraBase.pTexture_whiteBox.GetWidth(),
				this.assetMap_HydraBase.pTexture_whiteBox.GetHeight());
			for (i = 0; i < this.pSprites_ReelCheats.Length; i++) {
				this.pSprites_ReelCheats[i] = new PhantomSprite();
				this.pSprites_ReelCheats[i].CreateFromPhantomTexture(this.assetMap_HydraBase.pTexture_whiteBox);
				
				int j;

				// The reel cheat sprite is the white box stretched to reel rect i of set 5, and
				// the reel button uses that same rect.
				this.pSprites_ReelCheats[i].SetMidPosition(pDict_ReelRects[5][i].Center());

				this.pSprites_ReelCheats[i].SetXScale(pDict_ReelRects[5][i].w / this.assetMap_HydraBase.pTexture_whiteBox.GetWidth());
				this.pSprites_ReelCheats[i].SetYScale(pDict_ReelRects[5][i].h / this.assetMap_HydraBase.pTexture_whiteBox.GetHeight());
				//invisible

				this.pSprites_ReelCheats[i].SetFadeLevel(0f);
				pButtons_ReelCheats[i] = new HydraPhantomButton(pDict_ReelRects[5][i],
					pDict_ReelRects[5][i].Center(), null, null,
					null, null);
				pButtons_ReelCheats[i].SetEventID(i);
				pButtons_ReelCheats[i].buttonEventHandler = new HydraPhantomButton.HandleButtonEvent(this.CheatedReelButton);

				//reel symbol cheats
				pSprites_SymbolCheats[i] = new PhantomSprite[4];
				pButtons_SymbolCheats[i] = new HydraPhantomButton[4];
				for (j = 0; j < this.pSprites_SymbolCheats[i].Length; j++) {
					pSprites_SymbolCheats[i][j] = new PhantomSprite();
					pSprites_SymbolCheats[i][j].CreateFromPhantomTexture(this.assetMap_HydraBase.pTexture_whiteBox);

					// Row j + 1 is used, so cheat rows 0 to 3 sit over the reel's symbol positions
					// 1 to 4.
					pSprites_SymbolCheats[i][j].SetMidPosition(pReelset.GetSymbolMidPosition(i, j + 1));
					pSprites_SymbolCheats[i][j].SetFadeLevel(0f);

					pRect_Hitbox = pRect_Hitbox.CreateRectFromCenterCoord(
						pReelset.GetSymbolMidPosition(i, j + 1).x,
						pReelset.GetSymbolMidPosition(i, j + 1).y,
						pRect_Hitbox.w,
						pRect_Hitbox.h);
					pButtons_SymbolCheats[i][j] = new HydraPhantomButton(pRect_Hitbox, pReelset.GetSymbolMidPosition(i, j + 1), null, null, null, null);
					// Event IDs encode reel and row as j * 5 + i. Reel 3, row 2 gives 13, which
					// CheatedSymbolButton decodes back.
					pButtons_SymbolCheats[i][j].SetEventID(j * 5 + i);
					pButtons_SymbolCheats[i][j].buttonEventHandler = new HydraPhantomButton.HandleButtonEvent(this.CheatedSymbolButton);
				}
			}

			//end cheating button, placed right of the last reel
			this.pSprite_GoCheat = new PhantomSprite();
			this.pSprite_GoCheat.CreateFromPhantomTexture(this.assetMap_HydraBase.pTexture_whiteBox);
			// After the loop i is 5, so i - 1 picks the last reel's rect. Clone keeps the stored
			// rect unchanged. The copy is shifted right by its own width and cut to a third of its
			// height: x 800, w 150, h 600 becomes x 950, h 200.
			PhantomRect pRect_Cheat = pDict_ReelRects[5][i - 1].Clone();
			pRect_Cheat.x += pRect_Cheat.w;
			pRect_Cheat.h /= 3;
			this.pSprite_GoCheat.SetMidPosition(pRect_Cheat.Center());
			this.pSprite_GoCheat.SetXScale(pRect_Cheat.w / this.assetMap_HydraBase.pTexture_whiteBox.GetWidth());
			this.pSprite_GoCheat.SetYScale(pRect_Cheat.h / this.assetMap_HydraBase.pTexture_whiteBox.GetHeight());
			this.pSprite_GoCheat.SetColor(new PhantomColor(1, 0, 0, 0));
			this.pSprite_GoCheat.SetFadeLevel(0);

			pButton_GoCheat = new HydraPhantomButton(pRect_Cheat, pRect_Cheat.Center(), null, null, null, null);
			// Because i is still 5 here, this button's event ID is 5.
			pButton_GoCheat.SetEventID(i);
			pButton_GoCheat.buttonEventHandler = new HydraPhantomButton.HandleButtonEvent(this.EndCheatReelButton);

			//jackpot text
			this.pSprite_JackpotText = new PhantomSprite();
			this.pSprite_JackpotText.CreateFromText(string.Empty, pAssetMap.pFont_Jackpot);
			//jackpot banner
			this.pSprite_JackpotBanner = new PhantomSprite();
			// Layer 3 of the banner composition is replaced by the jackpot text sprite, so setting
			// that sprite's text fills the banner.
			this.pSprite_JackpotBanner.CreateFromAnimatingTileMap(pAssetMap.pAEComp_JackpotTransIn);
			this.pSprite_JackpotBanner.SetMidPosition(pCoords.GetMidPoint(0));
			//overwrite the box with the text
			((AnimatingAEComposition) this.pSprite_JackpotBanner.GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(3, this.pSprite_JackpotText, false);
		}

		private void CheatedReelButton(ButtonEvent derp) {
			// Flips the flag at index 1 for reel eventID (0 to 4) and tints that reel's cheat
			// sprite with one of two colors. Index 1 is the same flag that CheatedSymbolButton
			// toggles for row 0 of that reel.
			bool currentButtonValue = bIsCheated[derp.eventID][1];
			currentButtonValue = !currentButtonValue;
			bIsCheated[derp.eventID][1] = currentButtonValue;
			PhantomColor pColor_Transparent = new PhantomColor(0, 1, 0, 0.5f);
			PhantomColor pColor_Reg = new PhantomColor(1, 1, 1, 0.5f);
			this.pSprites_ReelCheats[derp.eventID].SetColor(currentButtonValue ? pColor_Transparent : pColor_Reg);
		}

		private void CheatedSymbolButton(ButtonEvent snerp) {
			//eventID loaded into hitboxes is (j x 5 + i)

			//x (reels): 0-4
			//y (rows): 0-3
			//have to reverse it
			int y = snerp.eventID / 5;
			// Example: event ID 13 gives row 13 / 5 = 2 and reel 13 % 5 = 3. The flag index is row
			// + 1, so rows 0 to 3 use flags 1 to 4, while the sprite array uses row 0 to 3
			// directly.
			int x = snerp.eventID % 5;
			bool currentButtonValue = bIsCheated[x][y + 1];
			currentButtonValue = !currentButtonValue;
			bIsCheated[x][y + 1] = currentButtonValue;

			PhantomColor pColor_Transparent = new PhantomColor(0, 1, 0, 0.5f);
			PhantomColor pColor_Reg = new PhantomColor(1, 1, 1, 0.5f);
			this.pSprites_SymbolCheats[x][y].SetColor(currentButtonValue ? pColor_Transparent : pColor_Reg);
		}

		private void EndCheatReelButton(ButtonEvent herp) {
			// Hides every cheat sprite and the end button, then gives the flag array to the room
			// effect for the current reel set.
			foreach (PhantomSprite pSprite in this.pSprites_ReelCheats) {
				pSprite.SetFadeLevel(0);
			}
			foreach (PhantomSprite[] pSpriteArr in this.pSprites_SymbolCheats) {
				foreach (PhantomSprite pSprite in pSpriteArr) {
					pSprite.SetFadeLevel(0);
				}
			}
			this.pSprite_GoCheat.SetFadeLevel(0);

			IRoomEffect pRoomEffect = GetRoomEffectForSet(nCurrentReelSet);
			pRoomEffect.CheatedLocations = this.bIsCheated;

			// Only when the current bonus ID is 134 is CheckPayoutStatus run straight away.
			if (this.GetCurrentBonusID() == 134) {
				this.CheckPayoutStatus();
			}
		}

		private void ResetFolderAEComp() {
			// Does nothing when insta spins are enabled. Otherwise it undoes
			// SetFolderAECompToBeUnpicked: it re-enables layers 0 to 2, puts each card back on
			// layer 3, stops the intro now, restores forward playback, rewinds and shows the
			// folders, hides the prizes and clears the cash texts.
			if (!this.bInstaSpinsEnabled) {
				int i;
				// 3 is the layer used for the card at setup and for the unpicked prize in
				// SetFolderAECompToBeUnpicked.
				int b = 3;
				AnimatingAEComposition pWildPickIntroTileMap = (AnimatingAEComposition) this.pSprite_FreeGamesWildPickemIntro.GetAnimatingTileMap();
				for (i = 0; i < this.pSprites_Folders.Length; i++) {
					AnimatingAEComposition pFolder = (AnimatingAEComposition) this.pSprites_Folders[i].GetAnimatingTileMap();

					pFolder.SetLayerDisabled(0, false);
					pFolder.SetLayerDisabled(1, false);
					pFolder.SetLayerDisabled(2, false);
					pFolder.ReplaceLayerWithPhantomSprite(b, this.pSprites_Cards[i], false);
					
				}

				pSprite_FreeGamesWildPickemIntro.ClearActionsQueue();
				pSprite_FreeGamesWildPickemIntro.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
				//if the animation is playing backwards at the time, flip it
				if (pWildPickIntroTileMap.IsFlippedPlayback()) {
					pSprite_FreeGamesWildPickemIntro.FlipAnimationPlayback();
				}

				foreach (PhantomSprite pFolder in this.pSprites_Folders) {
					pFolder.GetAnimatingTileMap().SetCurrentFrame(0);
					pFolder.GetAnimatingTileMap().SetCurrentFrame(0);
					pFolder.SetFadeLevel(1.0f);
				}
				foreach (PhantomSprite pPrize in this.pSprites_UnpickedPrizes) {
					pPrize.SetFadeLevel(0);
				}
				foreach (PhantomSprite pPrize in this.pSprites_FSPickemCashPrize) {
					pPrize.SetText(string.Empty);
					pPrize.SetFadeLevel(0);
				}
			}
		}

		private void SetFolderAECompToBeUnpicked(int iIndex, int iTile) {
			// Shows what the other folder held: the prize tile iTile replaces layer 3, layers 0 to
			// 2 are disabled, and the composition jumps to its last frame. Skipped when insta
			// spins are enabled, and reversed by ResetFolderAEComp.
			int i = 3;

			if (!this.bInstaSpinsEnabled) {
				this.pSprites_UnpickedPrizes[iIndex].SetCurrentTile(iTile);

				AnimatingAEComposition pFolder = (AnimatingAEComposition) this.pSprites_Folders[iIndex].GetAnimatingTileMap();
				pFolder.ReplaceLayerWithPhantomSprite(i, this.pSprites_UnpickedPrizes[iIndex], false);
				pFolder.SetLayerDisabled(0, true);
				pFolder.SetLayerDisabled(1, true);
				pFolder.SetLayerDisabled(2, true);
				//get me straight to the end of it
				pFolder.SetCurrentFrame(pFolder.GetEndFrame() - 1);
				pSprites_UnpickedPrizes[iIndex].SetFadeLevel(1.0f);
			}
		}

		public override PhantomSample GetIntroMusic () {
			return pAssetMap.pSample_C2_SLOT_INTRO;
		}

        public override void InitAllOtherAssets() {
            base.InitAllOtherAssets();

            // The color table writes indices 0 to 4, so the base set needs at least 5 reels. Each
            // channel is a 0 to 255 value divided by 255, for example 210 / 255 ≈ 0.82.
            pColors_SingleSpinLandingColors = new PhantomColor[pReelset_Base.GetNumberOfReels()];
            pColors_SingleSpinLandingColors[0] = new PhantomColor((float)210 / 255, (float)1 / 255, (float)15 / 255, (float)1);
            pColors_SingleSpinLandingColors[1] = new PhantomColor((float)3 / 255, (float)161 / 255, (float)3 / 255, (float)1);
            pColors_SingleSpinLandingColors[2] = new PhantomColor((float)146 / 255, (float)35 / 255, (float)199 / 255, (float)1);
            pColors_SingleSpinLandingColors[3] = new PhantomColor((float)0 / 255, (float)114 / 255, (float)196 / 255, (float)1);
            pColors_SingleSpinLandingColors[4] = new PhantomColor((float)215 / 255, (float)136 / 255, (float)9 / 255, (float)1);

            pSprites_SingleSpinLandingAnim = new PhantomSprite[pReelset_Base.GetNumberOfReels()];
            pSprites_FreeSpinsLandingAnim = new PhantomSprite[pReelset_Base.GetNumberOfReels()];

            PhantomSprite pTempSprite = null;
            for (int i = 0; i < pSprites_FreeSpinsLandingAnim.Length; i++) {
                pSprites_FreeSpinsLandingAnim[i] = new PhantomSprite();
                // Each reel gets its own clone, so each landing animation plays independently.
                pSprites_FreeSpinsLandingAnim[i].CreateFromAnimatingTileMap(pAssetMap.pAEComp_FreeGamesBonusAnim.Clone());

                pSprites_FreeSpinsLandingAnim[i].SetFadeLevel(0);
            }

            for (int i = 0; i < pSprites_SingleSpinLandingAnim.Length; i++) {
                pSprites_SingleSpinLandingAnim[i] = new PhantomSprite();
                AnimatingAEComposition pAEComp_SingleSpinLanding = (AnimatingAEComposition)pAssetMap.pAEComp_FGLandingAnim.Clone();

                // Two lookups go from reel index to single-spin bonus ID to reel set ID. That ID
                // picks the inverted landing texture for layer 0. Layers 1 and 3 get the glow and
                // question mark tinted with that reel's color.
                int nSingleBonusID = pDict_ReelIdsToSingleSpinBonusIds[i];
                int nRoomID = pDict_SingleSpinBonusIdsToReelSetIds[nSingleBonusID];

                pTempSprite = new PhantomSprite();
                pTempSprite.CreateFromPhantomTexture(pAssetMap.pDict_LandingInverted[nRoomID]);
                pAEComp_SingleSpinLanding.ReplaceLayerWithPhantomSprite(0, pTempSprite, false);

                pTempSprite = new PhantomSprite();
                pTempSprite.SetColor(pColors_SingleSpinLandingColors[i]);
                pTempSprite.CreateFromPhantomTexture(pAssetMap.pTexture_Glow);
                pAEComp_SingleSpinLanding.ReplaceLayerWithPhantomSprite(1, pTempSprite, false);

                pTempSprite = new PhantomSprite();
                pTempSprite.SetColor(pColors_SingleSpinLandingColors[i]);
                pTempSprite.CreateFromPhantomTexture(pAssetMap.pTexture_QuestionMark);
                pAEComp_SingleSpinLanding.ReplaceLayerWithPhantomSprite(3, pTempSprite, false);

                pSprites_SingleSpinLandingAnim[i].CreateFromAnimatingTileMap(pAEComp_SingleSpinLanding);
                pSprites_SingleSpinLandingAnim[i].SetFadeLevel(0);
            }

        }

		private void FadeOutLandingAECompSprites() {
			// Hides both landing animation arrays at once, with no check of which one is showing.
			foreach (PhantomSprite pLandingSprite in pSprites_SingleSpinLandingAnim) {
				pLandingSprite.SetFadeLevel(0);
			}
			foreach (PhantomSprite pLandingSprite in pSprites_FreeSpinsLandingAnim) {
				pLandingSprite.SetFadeLevel(0);
			}
		}

		public override string GetBonusPaidText(long credits) {
			// Only bonus 115 gets "Progressive Paid: " text. It is formatted as credits or as
			// money depending on m_bShowAsCash. Every other bonus uses the base text.
			int currBonusID = GetCurrentBonusID();
			switch (currBonusID) {
				case 115:
					if (!m_bShowAsCash) {
						return "Progressive Paid: " + PhantomSlotUtil.GetCreditsString(credits, SlotMachineDenominations.PENNY, m_bShowAsCash, false, !CONFIG_usingCredits, m_iBetPerLine);
					} else {
						return "Progressive Paid: " + HydraUtil.GetMoneyStringFromPennies(credits, true, this.m_iBetPerLine >= 100, true, 1);
					}
				
				default:
					return base.GetBonusPaidText(credits);
			}
		}

		//call me, only after loading the hydra asset map
		public override void InitPostAssetVariables() {
			base.InitPostAssetVariables();

				HydraPhantomMathModel hydraMathModel = (HydraPhantomMathModel) mathModel;
			// Indexed by reel set ID. Slots 2 to 5 are filled here, each given the matching set
			// from pListReelSets, the math model cast to Clue2MathModel and the symbol pays at
			// index 1.
			this._pRoomEffects = new IRoomEffect[6];
			//these are in order of reel set ID
			//starting with base being reelset 0
			_pRoomEffects[5] = new DiningRoomEffect(pAssetMap, pListReelSets.At(5), (Clue2MathModel) mathModel, 
				hydraMathModel.GetHydraSymbolPays(1), bInstaSpinsEnabled);
			_pRoomEffects[4] = new KitchenRoomEffect(pAssetMap, pListReelSets.At(4), (Clue2MathModel) mathModel,
				hydraMathModel.GetHydraSymbolPays(1), bInstaSpinsEnabled);
			_pRoomEffects[2] = new BilliardsRoomEffect(pListReelSets.At(2), 
				pAssetMap, (Clue2MathModel) mathModel,
				hydraMathModel.GetHydraSymbolPays(1), bInstaSpinsEnabled);
			_pRoomEffects[3] = new LibraryRoomEffect(pAssetMap, pListReelSets.At(3),
				(Clue2MathModel) mathModel, this.winningLineResponderLibrary,
				hydraMathModel.GetHydraSymbolPays(1), bInstaSpinsEnabled);

			// The clip rect is the small symbol texture's size at the origin, applied to both mag
			// hit compositions.
			PhantomRect relativeRect = new PhantomRect(0, 0, pAssetMap.pTexture_SmallSymbol.GetWidth(), 
				pAssetMap.pTexture_SmallSymbol.GetHeight());
			pAssetMap.pAEComp_MagHitAnimFullFirst.CreateRelativeClipRect(relativeRect);
			pAssetMap.pAEComp_MagHitAnimFullLatter.CreateRelativeClipRect(relativeRect);

			this.reelsetMoverList = new ReelsetMoverList(bInstaSpinsEnabled);
		}

		public override void InitPaycharts () {
			// First adds m_iNumberOfPaycharts pages sharing one background, then fills them from
			// 1-based dictionary keys.
			m_pPaychartObject = new HydraPaychart();

			m_pPaychartObject.SetPayglassDrawRect(pAssetMap.pCoords.GetRect(7));

			int i;
			for (i = 0; i < m_iNumberOfPaycharts; i++) {
				m_pPaychartObject.AddPaychartPage(pAssetMap.pTexture_HelpPageBkg);
			}

			for (i = 1; i <= m_iNumberOfPaycharts; i++) {
				int j, k;
				// Page key i fills page index i - 1, so key 1 fills page 0. Textures and coords
				// are paired by position j, so the coords list must be at least as long.
				PhantomArrayList<PhantomTexture> pTextures = pAssetMap.pDict_HelpPageTextures[i];
				PhantomArrayList<PhantomRect> pCoords = pAssetMap.pDict_HelpPageCoords[i];

				for (j = 0; j < pTextures.Size(); j++) {
					k = 1;
					
					m_pPaychartObject.AddElementTexture(pTextures.At(j), pCoords.At(j), i - 1, false, k);
				}
			}
		}

		private void QueueUpTimer(float arg) {
			// Only in the actual free spins with none left does it push the landing information to
			// the front of the current bonus's queue and queue a dummy timer action ending arg
			// later, in PhantomGetTimeMS units.
			if (this.DoingTheActualFreeSpins() && this.m_iNumberOfFreeSpins == 0) {
				float currentTime = PhantomUtil.PhantomGetTimeMS();
				//put the landing information at the front of the current bonus's task queue
				this.m_CurrentBonusStack.First().GetTaskQueue().PushFront(MakeLandingBonusInformation());
				pSprite_LandingTimer.QueueDummyAction(currentTime + arg, 1f);
			} else if (!this.m_bDoingFreeSpins && !this.bAlreadyFadingInStoryboardAfterBigWin) {
				//only start the storyboard music once
				this.bAlreadyFadingInStoryboardAfterBigWin = true;
				// The flag set just above stops a second call from restarting the music. 2000 is
				// passed to StartStoryboardMusic.
				StartStoryboardMusic(2000f);
			}
		}
	}
}
