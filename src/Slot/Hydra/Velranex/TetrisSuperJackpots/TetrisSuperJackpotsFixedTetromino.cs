/*
 * Places a four-cell tetromino on a five-reel grid of 35 cells, then animates and draws it. Init
 * checks the anchor through IsValidPosition, which fills the cell indices via
 * GetTetriminoReelStops and moves the four HydraSymbol entries onto those cells; Init then builds
 * the sprites once and applies textures. StartAnimation drops the blocks in, Update reports
 * whether they still move, and EndAnimation reveals backgrounds, borders and symbols.
 * BuildReelFrameBorders then turns border and corner layers on or off against the active symbols,
 * PreRender, Render and PostRender draw the layers, and Reset fades everything out and clears the
 * type so the piece stops validating.
 */
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.TetrisSuperJackpots {
	/// <summary>
	/// Each instance owns four sprites of every kind, one per cell, indexed the same as
	/// symbols_Tetrimino, so index iSymbol in any array refers to the same grid cell.
	/// </summary>
	public class TetrisSuperJackpotsFixedTetromino {
		/// <summary>
		/// Used only to queue the landing sound; Update ticks it so queued sounds play at their
		/// time.
		/// </summary>
		PhantomSprite        _sprite_SoundHandler;
		PhantomSprite[]      _sprites_TetriminoBlocks;
		PhantomSprite[]      _sprites_Background;
		PhantomSprite[]      _sprites_BackgroundBorder;
		PhantomSprite[]      _sprites_BackgroundCorners;
		/// <summary>
		/// One composition shared by every cell; PostRender draws it at the midpoint of each cell
		/// flagged as a bonus symbol.
		/// </summary>
		AnimatingAEComposition _aeComp_Bonus;
		/// <summary>
		/// Four grid cell indices, valid from 0 to 34 with five per row: row is index / 5 + 1 and
		/// reel is index % 5. The same array is reused and returned by every GetTetriminoReelStops
		/// call.
		/// </summary>
		int[] _iReelStops;
		/// <summary>
		/// Clip area read in InitializeSprites and recentred on each animating block in PostRender.
		/// </summary>
		PhantomRect rect_ClipRect;
		
		//--- TetrisSuperJackpots Public API ---

		public TetrisSuperJackpotsFixedTetromino (int type, int iLowestRightMostPointInReelWindow) {
			iType        = type;
			iAnchorPoint = iLowestRightMostPointInReelWindow;
			bIsVisible   = false;
			bIsLanding   = false;
			bIsInitialized = false;
		}
	
		public int  iType      { get; set; }
		public int  iAnchorPoint { get; set; }
		/// <summary>
		/// Index into textures_Tetriminos, chosen per type by GetTetriminoReelStops and set to -1
		/// by Reset, so it only holds a usable value after a position check.
		/// </summary>
		public int  iColor { get; private set;     }
		/// <summary>
		/// Read when a symbol is first created in IsValidPosition and when Init picks the tile map;
		/// an existing symbol keeps the type it was created with, and Init only swaps its tile map.
		/// </summary>
		public int  iSymbolType { get; set; }
		public HydraSymbol[] symbols_Tetrimino {get; private set;}
		/// <summary>
		/// Set true only by a successful Init, and nothing in this class clears it, so the render
		/// methods keep drawing while Reset's fades run.
		/// </summary>
		public bool       bIsVisible { get; private set; }
		/// <summary>
		/// True from StartAnimation until EndAnimation; while it is set, PreRender and Render skip
		/// backgrounds, borders and symbols, so only the falling blocks drawn in PostRender show.
		/// </summary>
		public bool       bIsLanding { get; private set; }
		public bool       bIsInitialized { get; private set; }
		
		/// <summary>
		/// Returns early, leaving bIsVisible as it was, when the anchor fails the check. The check
		/// must come first because it sets iColor and the symbol positions that InitializeSprites
		/// and both texture calls read. A later call after Reset and a new iType reuses the sprites
		/// and only reapplies textures.
		/// </summary>
		public void Init(TetrisSuperJackpotsAssetMap assetMap_Game, bool bForceVisiblity = false) {
			if(!IsValidPosition(iAnchorPoint, assetMap_Game)) {
				return;
			}
			
			if(!bIsInitialized) {
				InitializeSprites(assetMap_Game);
			}
			// With bForceVisiblity the blocks show at full fade straight away instead of waiting
			// for StartAnimation.
			SetTetriminoTextures(assetMap_Game.textures_Tetriminos[iColor],
				assetMap_Game.animTileMaps_Symbols[iSymbolType],
				bForceVisiblity);
			SetBackgroundTextures(assetMap_Game.textures_Backgrounds, assetMap_Game.textures_Tetriminos[0]);
			bIsVisible = true;
		}

		/// <summary>
		/// Drops sprite references only when Init has built them; the symbols and the shared bonus
		/// composition are left as they are.
		/// </summary>
		public void Dispose() {
			if(bIsInitialized) {
				for(int iSymbol = 0; iSymbol< 4; iSymbol++) {
					_sprites_Background[iSymbol].nullPointers();
					_sprites_TetriminoBlocks[iSymbol].nullPointers();
					_sprites_BackgroundBorder[iSymbol].nullPointers();
					_sprites_BackgroundCorners[iSymbol].nullPointers();
					
				}
				_sprite_SoundHandler.nullPointers();	
				_sprite_SoundHandler = null;	
				_sprites_Background = null;
				_sprites_TetriminoBlocks = null;
				_sprites_BackgroundBorder = null;
				_sprites_BackgroundCorners = null;
			}
		}
		
		/// <summary>
		/// Sets bIsInitialized first, then creates four sprites of each kind. Backgrounds, borders
		/// and corners start visible but fully faded, so nothing shows until EndAnimation raises
		/// their fade levels.
		/// </summary>
		void InitializeSprites(TetrisSuperJackpotsAssetMap _assetMap_Game) {
			bIsInitialized = true;
			_sprite_SoundHandler = new PhantomSprite();
			_sprites_Background = new PhantomSprite[4];
			_sprites_BackgroundBorder = new PhantomSprite[4];
			_sprites_BackgroundCorners = new PhantomSprite[4];
			_sprites_TetriminoBlocks = new PhantomSprite[4];
			rect_ClipRect = _assetMap_Game.Coords.GetRect(52);
			_aeComp_Bonus = _assetMap_Game.aeComps_Symbols[_assetMap_Game.aeComps_Symbols.Length - 1];// It is always that last In the list

			for(int iSymbol = 0; iSymbol< 4; iSymbol++) {
				_sprites_Background[iSymbol] = new PhantomSprite();
				_sprites_Background[iSymbol].SetVisible(true);
				_sprites_Background[iSymbol].SetFadeLevel(0.0f);
				// Each block clones the shared animation composition so the four cells animate
				// independently. Layer 0 gets its own cloned particle system and layer 1 a sprite
				// holding the color texture, whose texture SetTetriminoTextures later swaps
				// through GetReplacementSprite.
				_sprites_TetriminoBlocks[iSymbol] = PhantomSpriteFactory.CreateAnimatingAECompSprite(
					_assetMap_Game.aeCOMP_Tetriminos_Animation.Clone() as AnimatingAEComposition,
					new PhantomPoint());
				_sprites_TetriminoBlocks[iSymbol].GetAEComp().ReplaceLayerWithPhantomSprite(0,
					new PhantomSprite(_assetMap_Game.particleSystem_TetriminoReveal.Clone()), false);
				_sprites_TetriminoBlocks[iSymbol].GetAEComp().ReplaceLayerWithPhantomSprite(1,
					new PhantomSprite(_assetMap_Game.textures_Tetriminos[iColor]), false);

				_sprites_BackgroundBorder[iSymbol] = PhantomSpriteFactory.CreateAnimatingAECompSprite(
					_assetMap_Game.aeCOMP_Tetriminos_Border.Clone() as AnimatingAEComposition,
					new PhantomPoint());
				_sprites_BackgroundBorder[iSymbol].SetVisible(true);
				_sprites_BackgroundBorder[iSymbol].SetFadeLevel(0.0f);

				_sprites_BackgroundCorners[iSymbol] = PhantomSpriteFactory.CreateAnimatingAECompSprite(
					_assetMap_Game.aeCOMP_Tetriminos_Corner.Clone() as AnimatingAEComposition,
					new PhantomPoint());
				_sprites_BackgroundCorners[iSymbol].SetVisible(true);
				_sprites_BackgroundCorners[iSymbol].SetFadeLevel(0.0f);
			}
		}
		
		/// <summary>
		/// Takes each cell's texture from textures_Background by the cell's reel index, 0 to 4, so
		/// that array needs at least five entries.
		/// </summary>
		void SetBackgroundTextures(PhantomTexture[] textures_Background, PhantomTexture texture_BackgroundBorder) {
			for(int iSymbol = 0; iSymbol < 4; iSymbol++) {
				_sprites_Background[iSymbol].SetPhantomTexture(textures_Background[symbols_Tetrimino[iSymbol].SymbolPosition.reel]);
			}
		}
		
		/// <summary>
		/// Called last by BuildReelFrameBorders. It flips backgrounds on reels 3 and 4
		/// horizontally, resets their y scale to 1, and offsets a background in y when the neighbor
		/// test below matches.
		/// </summary>
		void AdjustBackgroundTextures(
			List<HydraSymbol> symbolPositions_Active
		) {
			for(int iSymbol = 0; iSymbol < 4; iSymbol++) {
				int         iParticipatingSymbol;
				bool        bAdjustYOverBasedOnNeighbor = false;
				PhantomPoint midPoint = symbols_Tetrimino[iSymbol].GetMidPosition();
				_sprites_Background[iSymbol].GetRenderTransform().horizFlip = symbols_Tetrimino[iSymbol].SymbolPosition.reel > 2;
				_sprites_Background[iSymbol].GetRenderTransform().yScale = 1.0f;
				// The transform is read, changed and written back, so the flip and scale take
				// effect through SetRenderTransform.
				_sprites_Background[iSymbol].SetRenderTransform(_sprites_Background[iSymbol].GetRenderTransform());
				//---Check for Tetrimino participating symbol neighbors---
				//---Set Overlap in Y if found---
				for(iParticipatingSymbol = 0; iParticipatingSymbol < symbolPositions_Active.Count; iParticipatingSymbol++) {
					// && binds tighter than ||, so this reads as (same reel and active row
					// greater) or cell row equal to 4. A row-4 cell matches on the first active
					// entry, but with an empty active list no cell is offset. Example: a cell at
					// reel 1, row 2 with an active symbol at reel 1, row 3 matches.
					if(symbols_Tetrimino[iSymbol].SymbolPosition.reel == symbolPositions_Active[iParticipatingSymbol].SymbolPosition.reel &&
						symbolPositions_Active[iParticipatingSymbol].SymbolPosition.row > symbols_Tetrimino[iSymbol].SymbolPosition.row ||
						symbols_Tetrimino[iSymbol].SymbolPosition.row == 4) {
						bAdjustYOverBasedOnNeighbor = true;
						break;
					}
				}
				if(bAdjustYOverBasedOnNeighbor) {
					//---Participating symbol found and Bottom row, drop down a bit.
					//---Found in every reel but last reel, which is fully above the reel. Doesn't work with the extra shadow at the bottom
					_sprites_Background[iSymbol].SetMidPositionXY(midPoint.x, midPoint.y + 0.00125f);
				} else {
					_sprites_Background[iSymbol].SetMidPosition(midPoint);
				}
			}	
		}
		
		/// <summary>
		/// Swaps the color texture on each block, puts the blocks at their cell midpoints and hides
		/// the symbols, handing their fade to the reel set; EndAnimation makes them visible again.
		/// </summary>
		void SetTetriminoTextures(PhantomTexture texture_Tetrimino, AnimatingTileMap tileMap_Symbol, bool bForceVisiblity = false) {
			for(int iSymbol = 0; iSymbol < 4; iSymbol++) {
				_sprites_TetriminoBlocks[iSymbol].GetAEComp().GetLayer(1).GetReplacementSprite().SetPhantomTexture(texture_Tetrimino);
				_sprites_TetriminoBlocks[iSymbol].SetFadeLevel(bForceVisiblity ? 1.0f : 0);
				_sprites_TetriminoBlocks[iSymbol].SetMidPosition(symbols_Tetrimino[iSymbol].GetMidPosition());
				symbols_Tetrimino[iSymbol].SetAnimatingTileMap(tileMap_Symbol);
				symbols_Tetrimino[iSymbol].SetReelSetAlsoControlsFadeLevel(true);
				symbols_Tetrimino[iSymbol].SetVisibility(false);	
			}	
			return;
		}
		//-----------------------------------------------------------------------------
		//--- Animation Methods
		//-----------------------------------------------------------------------------
		public float StartAnimation(float fTime, PhantomSample sample_Start) {
			// Starts the drop. Each block restarts its composition at frame 0 with full fade, is
			// placed one unit lower in y than its cell, and is queued to move to the cell midpoint
			// over 500. The returned 500 tells the caller how long the drop takes.
			bIsLanding = true;

			for(int iSymbol = 0; iSymbol < 4; iSymbol++) { // 4 symbols
				PhantomPoint pointMid = symbols_Tetrimino[iSymbol].GetMidPosition();
				PhantomPoint pointZero = pointMid;
				pointZero.y -= 1; //---Moves off the screen---
				_sprites_TetriminoBlocks[iSymbol].SetMidPosition(pointZero);
				// Clearing first keeps actions still queued from an earlier drop or Reset fade
				// from running after this move.
				_sprites_TetriminoBlocks[iSymbol].ClearActionsQueue();
				_sprites_TetriminoBlocks[iSymbol].GetAEComp().SetCurrentFrame(0);
				_sprites_TetriminoBlocks[iSymbol].SetFadeLevel(1.0f);
				_sprites_TetriminoBlocks[iSymbol].QueueMove(fTime, pointZero, pointMid, 500f);
			}//end for
			_sprite_SoundHandler.QueuePlaySound(fTime, sample_Start);
			return 500f;
		}//end StartAnimation

		/// <summary>
		/// Does nothing and returns 0 unless a drop is under way. Otherwise it queues each block's
		/// composition to play at fTime, raises backgrounds, borders, corners and symbols to full
		/// fade, and returns half of block 0's composition duration, for example 400 for an 800
		/// duration, for the caller to delay by.
		/// </summary>
		public float EndAnimation(float fTime) {
			float fSoundHandlerPushForFrameDelay = 0;
			if(bIsLanding) {
				bIsLanding = false;
				//--- Push the EH particles animation to 50% completion duration
				fSoundHandlerPushForFrameDelay = _sprites_TetriminoBlocks[0].GetAEComp().GetAnimationDuration() * 0.5f;
				for(int iSymbol = 0; iSymbol < 4; iSymbol++) { //4
					PhantomPoint pointMid = symbols_Tetrimino[iSymbol].GetMidPosition();
					_sprites_TetriminoBlocks[iSymbol].QueueStartAnimation(fTime);
					_sprites_Background[iSymbol].SetFadeLevel(1.0f);
					//---Positions the borders, using the mid point---
					_sprites_BackgroundBorder[iSymbol].SetMidPosition(pointMid);
					_sprites_BackgroundBorder[iSymbol].SetFadeLevel(1.0f);
					_sprites_BackgroundCorners[iSymbol].SetMidPosition(pointMid);
					_sprites_BackgroundCorners[iSymbol].SetFadeLevel(1.0f);
					symbols_Tetrimino[iSymbol].SetVisibility(true);
					symbols_Tetrimino[iSymbol].pSprite_Controller.SetFadeLevel(1.0f);
				}//end for
			}//end if

			return fSoundHandlerPushForFrameDelay;
		}//end EndAnimation

		//-----------------------------------------------------------------------------
		//--- State changing Methods
		//-----------------------------------------------------------------------------
		public void Reset(float fTime, bool bInstantSpinReels = false) {
			//---For states that don't support fading out (like when all reels spin at once)---
			iColor = -1;
			// Together with iColor above, clearing iType makes IsValidPosition return false until
			// a new type is set.
			iAnchorPoint = -1;
			iType = -1;
			bIsLanding = false;
			if(bIsInitialized) {
				// Fades only when instant spin is requested or the first symbol is still showing;
				// with bInstantSpinReels the fade time is 0, so everything drops out at once.
				if(bInstantSpinReels || symbols_Tetrimino[0].pSprite_Controller.GetFadeLevel() > 0) {
					float fFadeTime = bInstantSpinReels ? 0 : 350f;
					for(int iSymbol = 0; iSymbol < 4; iSymbol++) { //4 symbols
						_sprites_BackgroundBorder[iSymbol].QueueFadeFromCurrent(fTime, 0, fFadeTime);
						_sprites_BackgroundCorners[iSymbol].QueueFadeFromCurrent(fTime, 0, fFadeTime);
						// Borders and corners fade from fTime, and the rest from fTime + 100.
						// Example: fTime 1000 with the 350 fade ends the border fades at 1350 and
						// the background and block fades at 1450.
						_sprites_Background[iSymbol].QueueFadeFromCurrent(fTime+100, 0, fFadeTime);
						_sprites_TetriminoBlocks[iSymbol].QueueFadeFromCurrent(fTime+100, 0, fFadeTime);
						// Clearing the flag stops PostRender from drawing the bonus composition on
						// these cells.
						symbols_Tetrimino[iSymbol].SetIsBonusSymbol(false);
						symbols_Tetrimino[iSymbol].pSprite_Controller.QueueFadeFromCurrent(fTime+100, 0, fFadeTime);
					}//end for
					// The layer reset is queued for when the border and corner fades end, 1350 in
					// the example above.
					fTime += fFadeTime;
					ResetLayers(fTime);
				}//end if
			}
		}//end Reset
		
		/// <summary>
		/// Queues, at fTime, the first four layers listed in LAYERS_Tetrimino_Borders and
		/// LAYERS_Tetrimino_Corners on every border and corner sprite, with a false flag. Both
		/// arrays must hold at least four entries, and the reel frame sprites are not touched.
		/// </summary>
		public void ResetLayers(float fTime) {
			for(int iPosition = 0; iPosition < 4; iPosition++) {//4 symbols
				for(int iLayer = 0; iLayer < 4; iLayer++) {
					_sprites_BackgroundBorder[iPosition].QueueDisableAECompLayer(fTime, TetrisSuperJackpotsSlotEnums.LAYERS_Tetrimino_Borders[iLayer], false);
					_sprites_BackgroundCorners[iPosition].QueueDisableAECompLayer(fTime, TetrisSuperJackpotsSlotEnums.LAYERS_Tetrimino_Corners[iLayer], false);
				}
			}//end for
		}
		
		/// <summary>
		/// Checks the cells for the test anchor, or for the current anchor when -1 is passed, and
		/// keeps side effects even on failure: _iReelStops and iColor are overwritten, and cells
		/// before the first bad one already carry their new row and reel, while iAnchorPoint
		/// changes only on success. Symbols are created on first use, and midpoints are set only
		/// when an asset map is given.
		/// </summary>
		public bool IsValidPosition(int iTestAnchorPoint = -1, TetrisSuperJackpotsAssetMap assetMap_Game = null) {
			// A cleared type, as left by Reset, never validates.
			if(iType == -1) {
				return false;
			}
			
			int iCheckAnchorPoint = iTestAnchorPoint == -1 ? iAnchorPoint : iTestAnchorPoint; 
			GetTetriminoReelStops(iCheckAnchorPoint);
			if(symbols_Tetrimino == null) {
				symbols_Tetrimino = new HydraSymbol[4];
			}
			for(int iSymbol = 0; iSymbol < 4; iSymbol++) { //4 symbols
				if(_iReelStops[iSymbol] < 0 ||
					_iReelStops[iSymbol] >= 35) {
					return false;
				}
				
				if(symbols_Tetrimino[iSymbol] == null) {
					symbols_Tetrimino[iSymbol] = new HydraSymbol(iSymbolType, null, -1, -1);
				}
				if(assetMap_Game != null) {
					symbols_Tetrimino[iSymbol].SetMidPosition(assetMap_Game.Coords.GetMidPoint(TetrisSuperJackpotsSlotEnums.COORDS_MathSymbolRects[_iReelStops[iSymbol]]));
				}
				// Example: stop 17 gives row 17 / 5 + 1 = 4 and reel 17 % 5 = 2, so rows run 1 to
				// 7 and reels 0 to 4.
				symbols_Tetrimino[iSymbol].SymbolPosition.row = (_iReelStops[iSymbol] / 5) + 1;
				symbols_Tetrimino[iSymbol].SymbolPosition.reel = _iReelStops[iSymbol] % 5;
			}
			iAnchorPoint = iCheckAnchorPoint;
			return true;
		}

		/// <summary>
		/// Fills the four cells from the anchor, which always goes at index 3; a step of 1 moves
		/// one reel and a step of 5 one row in the five-wide layout. Type 0 with anchor 17 gives
		/// 11, 12, 16, 17: rows 3 and 4 on reels 1 and 2. A type outside 0 to 18 leaves the array
		/// and iColor unchanged. The parameter hides the property of the same name.
		/// </summary>
		public int[] GetTetriminoReelStops(int iAnchorPoint) {
			if(_iReelStops == null) {
				_iReelStops = new int[4];
			}
			//5x2 means 5 columns long and 2 columns wide (all are either 1 or 2 wide)
			switch (iType) {
				//---These configs are actually rotated 180 degrees for UI reasons, and they're validation is based on the UI.
				case 0: // 5x2 left
					_iReelStops[3] = iAnchorPoint;
					_iReelStops[2] = _iReelStops[3] - 1;
					_iReelStops[1] = _iReelStops[3] - 5;
					_iReelStops[0] = _iReelStops[2] - 5;
					iColor = 0;
					break;
				// Example: anchor 32 gives 17, 22, 27, 32, all on reel 2 across rows 4 to 7.
				case 1: // 5x1
					_iReelStops[3] = iAnchorPoint;
					_iReelStops[2] = _iReelStops[3] - 5;
					_iReelStops[1] = _iReelStops[2] - 5;
					_iReelStops[0] = _iReelStops[1] - 5;
					iColor = 6;
					break;
				case 2: // 4x2 left
					_iReelStops[3] = iAnchorPoint;
					_iReelStops[2] = _iReelStops[3] - 1;
					_iReelStops[1] = _iReelStops[2] - 1;
					_iReelStops[0] = _iReelStops[1] - 1;
					iColor = 6;
					break;
				case 3: // 5x2 right
					_iReelStops[3] = iAnchorPoint;
					_iReelStops[2] = _iReelStops[3] - 1;
					_iReelStops[0] = _iReelStops[3] - 5;
					_iReelStops[1] = _iReelStops[0] + 1;
					iColor = 2;
					break;
				case 4: // 4x2 Right
					_iReelStops[3] = iAnchorPoint;
					_iReelStops[2] = _iReelStops[3] - 5;
					_iReelStops[1] = _iReelStops[2] - 1;
					_iReelStops[0] = _iReelStops[1] - 5;
					iColor = 2;
					break;
				case 5: // 4Z
					_iReelStops[3] = iAnchorPoint;
					_iReelStops[2] = _iReelStops[3] -1;
					_iReelStops[1] = _iReelStops[2] - 5;
					_iReelStops[0] = _iReelStops[1] - 1;
					iColor = 1;
					break;
				case 6: // 4S
					// Example: anchor 17 gives index 0 = 8, 1 = 12, 2 = 13, 3 = 17, stepping
					// between reels 2 and 3 over rows 2 to 4.
					_iReelStops[3] = iAnchorPoint;
					_iReelStops[1] = _iReelStops[3] - 5;
					_iReelStops[2] = _iReelStops[1] + 1;
					_iReelStops[0] = _iReelStops[2] - 5;
					iColor = 1;
					break;
				case 7: // 3x2S
					_iReelStops[3] = iAnchorPoint;
					_iReelStops[1] = _iReelStops[3] - 5;
					_iReelStops[2] = _iReelStops[1] + 1;
					_iReelStops[0] = _iReelStops[1] - 1;
					iColor = 3;
					break;
				case 8: // 3x2Z
					_iReelStops[3] = iAnchorPoint;
					_iReelStops[1] = _iReelStops[3] - 5;
					_iReelStops[2] = _iReelStops[1] + 1;
					_iReelStops[0] = _iReelStops[1] - 5;
					iColor = 3;
					break;
				case 9: // 2x2S
					_iReelStops[3]= iAnchorPoint;
					_iReelStops[2] = _iReelStops[3] - 1;
					_iReelStops[1] = _iReelStops[2] - 1;
					_iReelStops[0] = _iReelStops[2] - 5;
					iColor = 3;
					break;
				case 10: // 2x2Z
					_iReelStops[3] = iAnchorPoint;
					_iReelStops[2] = _iReelStops[3] - 5;
					_iReelStops[1] = _iReelStops[2] - 1;
					_iReelStops[0] = _iReelStops[2] - 5;
					iColor = 3;
					break;
				case 11: // 3x2 Right
					_iReelStops[3] = iAnchorPoint;
					_iReelStops[2] = _iReelStops[3] - 1;
					_iReelStops[1] = _iReelStops[2] - 5;
					_iReelStops[0] = _iReelStops[1] - 5;
					iColor = 4;
					break;
				case 12: // 3x2 Left
					_iReelStops[3] = iAnchorPoint;
					_iReelStops[0] = _iReelStops[3] - 5;
					_iReelStops[1] = _iReelStops[0] + 1;
					_iReelStops[2] = _iReelStops[1] + 1;
					iColor = 4;
					break;
				case 13: // 2x2 Left
					_iReelStops[3] = iAnchorPoint;
					_iReelStops[2] = _iReelStops[3] - 5;
					_iReelStops[1] = _iReelStops[2] - 5;
					_iReelStops[0] = _iReelStops[1] - 1;
					iColor = 4;
					break;
				case 14: // 2x2 Right
					_iReelStops[3] = iAnchorPoint;
					_iReelStops[2] = _iReelStops[3] - 1;
					_iReelStops[1] = _iReelStops[2] - 1;
					_iReelStops[0] = _iReelStops[3] - 5;
					iColor = 4;
					break;
				case 15: // 3x2 Up
					_iReelStops[3] = iAnchorPoint;
					_iReelStops[2] = _iReelStops[3] -1;
					_iReelStops[1] = _iReelStops[3] - 5;
					_iReelStops[0] = _iReelStops[1] - 5;
					iColor = 5;
					break;
				case 16: // 3x2 Buttom
					_iReelStops[3] = iAnchorPoint;
					_iReelStops[2] = _iReelStops[3] -1;
					_iReelStops[1] = _iReelStops[2] - 1;
					_iReelStops[0] = _iReelStops[1] - 5;
					iColor = 5;
					break;
				//-------                y = 180
				//   -   -   -  =>   ----T----
				//       -  -            --T--
				//-------
				case 17: // 2x3 Down 180deg from expected
					_iReelStops[3] = iAnchorPoint;
					_iReelStops[2] = _iReelStops[3] - 5;
					_iReelStops[0] = _iReelStops[2] - 5;
					_iReelStops[1] = _iReelStops[0] + 1;
					iColor = 5;
					break;
				//-------                y = 180
				//   -   -   -  =>   ----T----
				//      -   -          --T--
				//-------
				case 18: // 2x3 Up 180deg from expected
					_iReelStops[3] = iAnchorPoint;
					_iReelStops[2] = _iReelStops[3] - 5;
					_iReelStops[1] = _iReelStops[2] - 1;
					_iReelStops[0] = _iReelStops[1] - 1;
					iColor = 5;
					break;
			}//end switch
			return _iReelStops;
		}//end GetTetriminoReelStops
		
		//--- Dependencies relative to the UI that can't be placed in the user controller because of animations ---
		public void BuildReelFrameBorders(float fTime, PhantomSprite[][] sprite_ReelFrame, List<HydraSymbol> symbolPositions_Active) {
			//---Handle even row odd reel color borders.
			for(int iSymbol = 0; iSymbol < 4; iSymbol++) { //4 symbols
				// Order matters here: DisableCorners reads the border layer states set in this
				// loop, and AdjustBackgroundTextures comes last. Cells below row 5 get
				// neighbor-based pruning, and cells on rows 5 to 7 get a fixed edge set.
				SlotSymbolPosition pSlotSymbolPosition = symbols_Tetrimino[iSymbol].SymbolPosition;
				// Rows 5 to 7 turn off every corner layer and border layer 0; border layer 2 stays
				// on only at row 7, layer 3 only on reel 0, and layer 1 only on reel 4. Example: a
				// cell at row 6, reel 0 keeps just layer 3.
				if(pSlotSymbolPosition.row > 4) {
					//--- Off screen toggle, turn off all borders, manage formation borders
					for(int layer = 0; layer < 4; layer++) {
						_sprites_BackgroundCorners[iSymbol].GetAEComp().SetLayerDisabled(layer, true);
					}
					_sprites_BackgroundBorder[iSymbol].GetAEComp().SetLayerDisabled(
						2, pSlotSymbolPosition.row != 7);
					_sprites_BackgroundBorder[iSymbol].GetAEComp().SetLayerDisabled(
						0, true);
					_sprites_BackgroundBorder[iSymbol].GetAEComp().SetLayerDisabled(
						3, pSlotSymbolPosition.reel != 0);
					_sprites_BackgroundBorder[iSymbol].GetAEComp().SetLayerDisabled(
						1, pSlotSymbolPosition.reel != 4);
				} else {
					// A row-4 cell drops border layer 2 and disables layer 0 on the first frame
					// sprite of its reel, which DisableCorners later reads to pair neighboring
					// reels.
					if(pSlotSymbolPosition.row == 4) {
						_sprites_BackgroundBorder[iSymbol].GetAEComp().SetLayerDisabled(
							2, true);
						sprite_ReelFrame[pSlotSymbolPosition.reel][0].
							GetAEComp().SetLayerDisabled(0, true);
					}
					// Runs once per cell below row 5, and each run scans all four cells; since it
					// only disables layers, repeat runs change nothing further.
					DisableBorders(fTime, symbolPositions_Active);
				}
			}
			DisableCorners(fTime, sprite_ReelFrame, symbolPositions_Active) ;
			AdjustBackgroundTextures(symbolPositions_Active);
		}
		
		/// <summary>
		/// Disables the border edge facing any active symbol directly above, below, left or right
		/// of a cell; diagonal and same-cell entries are ignored, and no layer is enabled here.
		/// Example: a cell at row 3, reel 2 with an active symbol at row 2, reel 2 gives rowDiff -1
		/// and reelDiff 0, which turns off layer 0.
		/// </summary>
		void DisableBorders(float fTime, List<HydraSymbol> symbolPositions_Active) {
			for (int iSymbol = 0; iSymbol < 4; iSymbol++) {
				int rowDiff, reelDiff;
				SlotSymbolPosition _pSymbol = symbols_Tetrimino[iSymbol].SymbolPosition;
				for(int iPosition = 0; iPosition < symbolPositions_Active.Count; iPosition++) {
					rowDiff = symbolPositions_Active[iPosition].SymbolPosition.row - _pSymbol.row;
					reelDiff = symbolPositions_Active[iPosition].SymbolPosition.reel - _pSymbol.reel;
					if (rowDiff != 0) { // Up or Down
						if (rowDiff == -1 && reelDiff == 0) { //---Bottom
							_sprites_BackgroundBorder[iSymbol].GetAEComp().SetLayerDisabled(
								0, true);
						} else if (rowDiff == 1 && reelDiff == 0) { //---Top
							_sprites_BackgroundBorder[iSymbol].GetAEComp().SetLayerDisabled(
								2, true);
						}
					} else if (reelDiff != 0) { // Left or Right
						if (reelDiff == -1 && rowDiff == 0) { //--- Right
							_sprites_BackgroundBorder[iSymbol].GetAEComp().SetLayerDisabled(
								3, true);
						} else if (reelDiff == 1 && rowDiff == 0) { //---Left
							_sprites_BackgroundBorder[iSymbol].GetAEComp().SetLayerDisabled(
								1, true);
						} 
					}//end if Check left and right
				}//end for iPosition 
			}//end for reels Rows
		}//end DisableBorders
		
		/// <summary>
		/// Sets each cell's corner layers first, then hides shared edges between neighboring reel
		/// frame sprites.
		/// </summary>
		void DisableCorners(float fTime, PhantomSprite[][] sprite_ReelFrame, List<HydraSymbol> symbolPositions_Active) {
			//---Handle corners around the entire formation.
			for(int iSymbol = 0; iSymbol < 4; iSymbol++) { //4 symbols
				AnimatingAEComposition aeComp_Corner = _sprites_BackgroundCorners[iSymbol].GetAEComp();
				SlotSymbolPosition pSlotSymbolPosition = symbols_Tetrimino[iSymbol].SymbolPosition;
				if(pSlotSymbolPosition.row > 4) {
					//--- Off screen toggle, turn off all borders, manage formation borders
					for(int layer = 0; layer < 4; layer++) {
						aeComp_Corner.SetLayerDisabled(layer, true);
					}
				} else {
					// Row-4 cells turn off corner layers 0 and 1 up front, but the loop below sets
					// every layer listed in LAYERS_Tetrimino_Corners again, so these stay off only
					// if ShouldDisableCorner agrees or they aren't listed.
					if(pSlotSymbolPosition.row == 4) {
						aeComp_Corner.SetLayerDisabled(0, true);
						aeComp_Corner.SetLayerDisabled(1, true);
					}//end if
					bool bDisableCorner;
					// Each listed layer id is passed as the corner value, and ShouldDisableCorner
					// only handles 0 to 3, so any other id ends up enabled.
					for(int layer = 0; layer < TetrisSuperJackpotsSlotEnums.LAYERS_Tetrimino_Corners.Length; layer++) {
						bDisableCorner = ShouldDisableCorner(iSymbol, 
							TetrisSuperJackpotsSlotEnums.LAYERS_Tetrimino_Corners[layer], symbolPositions_Active);
						aeComp_Corner.SetLayerDisabled(TetrisSuperJackpotsSlotEnums.LAYERS_Tetrimino_Corners[layer], bDisableCorner);
					}//end for
				}//end if
			}//end for symbol
			
			//Check ReelFrame Borders for alternating colored borders. Originally done for every reel, but should only be done to the 1-4 reels
			for(int iIndex = 1; iIndex < 5; iIndex++) {
				// For each adjacent reel pair, 1 and 0 up to 4 and 3, when both reels' first frame
				// sprites have layer 0 disabled, the edge between them is hidden on the second
				// sprites: layer 3 on the higher reel and layer 2 on the lower. sprite_ReelFrame
				// needs five reels with at least two sprites each.
				int iPrevIndex = iIndex - 1;
				if(sprite_ReelFrame[iIndex][0].GetAEComp().IsLayerDisabled(0) && 
					sprite_ReelFrame[iPrevIndex][0].GetAEComp().IsLayerDisabled(0)) {
							sprite_ReelFrame[iIndex][1].GetAEComp().SetLayerDisabled(3, true); // Right reel
							sprite_ReelFrame[iPrevIndex][1].GetAEComp().SetLayerDisabled(2, true); // left reel
								
				}
			}
		}//end DisableCorners
		
		/// <summary>
		/// The first active symbol diagonal to the cell on the corner's side decides: the corner is
		/// disabled only when both border edges meeting there are disabled (corner 3: layers 3 and
		/// 0, corner 0: 3 and 2, corner 2: 1 and 0, corner 1: 1 and 2). Without such a symbol,
		/// bottom corners 2 and 3 are disabled while border layer 0 is on, top corners 0 and 1
		/// while layer 2 is on or the cell is on row 4, and other values return false.
		/// </summary>
		bool ShouldDisableCorner(int iIndex, int iCorner, List<HydraSymbol> symbolPositions_Active) {
			//---Finds the corners of the tetriminos will disables them---
			for(int iPosition = 0; iPosition < symbolPositions_Active.Count; iPosition++) {
				int rowDiff = symbolPositions_Active[iPosition].SymbolPosition.row - symbols_Tetrimino[iIndex].SymbolPosition.row;
				int reelDiff = symbolPositions_Active[iPosition].SymbolPosition.reel - symbols_Tetrimino[iIndex].SymbolPosition.reel;
				if (iCorner == 3 && rowDiff == -1 && reelDiff == -1) {//---Bottom Left
					return
						_sprites_BackgroundBorder[iIndex].GetAEComp().IsLayerDisabled(
							3) &&
						_sprites_BackgroundBorder[iIndex].GetAEComp().IsLayerDisabled(
							0);
					
				} else if (iCorner == 0 && rowDiff == 1 && reelDiff == -1) {//---TopLeft
					return
						_sprites_BackgroundBorder[iIndex].GetAEComp().IsLayerDisabled(
							3) &&
						_sprites_BackgroundBorder[iIndex].GetAEComp().IsLayerDisabled(
							2);
				} else if (iCorner == 2 && rowDiff == -1 && reelDiff == 1) {//---BottomRight
					return
						_sprites_BackgroundBorder[iIndex].GetAEComp().IsLayerDisabled(
							1) &&
						_sprites_BackgroundBorder[iIndex].GetAEComp().IsLayerDisabled(
							0);
				} else if(iCorner == 1 && rowDiff == 1 && reelDiff == 1) {//---TopRight
					return
						_sprites_BackgroundBorder[iIndex].GetAEComp().IsLayerDisabled(
							1) &&
						_sprites_BackgroundBorder[iIndex].GetAEComp().IsLayerDisabled(
							2);
				}
			}//end for iPosition → participating symbols
			//---Handles the bottom corners if no participating symbols are sitting there
			if(iCorner == 3 || iCorner == 2) {
				return !_sprites_BackgroundBorder[iIndex].GetAEComp().IsLayerDisabled(
					0);
			} else if(iCorner == 0 || iCorner == 1) {
				return (!_sprites_BackgroundBorder[iIndex].GetAEComp().IsLayerDisabled(
					2)
					|| symbols_Tetrimino[iIndex].SymbolPosition.row == 4);
			}
			return false;
		}//end ShouldDisableCorner

		/// <summary>
		/// Ticks every sprite and returns true while any block still has queued actions, such as
		/// the 500 drop from StartAnimation; border, corner and background fades don't count.
		/// Returns false before Init.
		/// </summary>
		public bool Update(float fTime) {
			bool bMoving = false;
			//4 symbols for a tetrimino
			if(bIsInitialized) {
				_sprite_SoundHandler.Update();
				for(int iSymbol = 0; iSymbol < 4; iSymbol++) { 
					_sprites_TetriminoBlocks[iSymbol].Update();
					_sprites_BackgroundBorder[iSymbol].Update();
					_sprites_BackgroundCorners[iSymbol].Update();
					_sprites_Background[iSymbol].Update();
					if(!_sprites_TetriminoBlocks[iSymbol].ActionsComplete()) {//Individual AE comps can reset back to a true
						bMoving = true;
					}
				}
			}
			return bMoving;
		}//end Update
		
		/// <summary>
		/// Draws backgrounds only, so when PreRender, Render and PostRender are called in that
		/// order the backgrounds sit beneath everything else; they are skipped while landing.
		/// </summary>
		public void PreRender(RenderTransform rt) {
			if(!bIsVisible) {
				return;
			}
			if(!bIsLanding) {
				for(int iSymbol = 0; iSymbol < 4; iSymbol++) {
					_sprites_Background[iSymbol].Draw();
				}
			}
		}//end PreRender
		
		/// <summary>
		/// Draws borders, corners and symbols, skipped while landing so the drop shows only the
		/// blocks.
		/// </summary>
		public void Render(RenderTransform rt) {
			if(!bIsVisible) {
				return;
			}
			if(!bIsLanding) {
				for(int iSymbol = 0; iSymbol < 4; iSymbol++) {
					_sprites_BackgroundBorder[iSymbol].Draw();
					_sprites_BackgroundCorners[iSymbol].Draw();
					symbols_Tetrimino[iSymbol].Draw(rt);
				}
			}
		}//end Render

		/// <summary>
		/// Draws the bonus composition on bonus cells and the blocks on top of them, even while
		/// landing.
		/// </summary>
		public void PostRender(RenderTransform rt) {
			if(!bIsVisible) {
				return;
			}
			for(int iSymbol = 0; iSymbol < 4; iSymbol++) {
				if(symbols_Tetrimino[iSymbol].IsBonusSymbol()) {
					_aeComp_Bonus.Draw(symbols_Tetrimino[iSymbol].GetMidPosition().x, symbols_Tetrimino[iSymbol].GetMidPosition().y, rt);
				}
				// While a block's composition plays, a clip rect centred on its cell limits the
				// draw, and the matching remove after Draw takes that rect off again.
				if(_sprites_TetriminoBlocks[iSymbol].GetAEComp().IsAnimating()) {
					rect_ClipRect.SetCenter(symbols_Tetrimino[iSymbol].GetMidPosition());
					DrawUtils.AddClipRect(rect_ClipRect);
				}
				_sprites_TetriminoBlocks[iSymbol].Draw();
				if(_sprites_TetriminoBlocks[iSymbol].GetAEComp().IsAnimating()) {
					DrawUtils.RemoveLastClipRectAdded();
				}
			} 
		}//end PostRender
	}
}//end namespace
