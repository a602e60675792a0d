/*
 * Extends HydraWinstack so the win display can show either the normal mini-reel grid or a second,
 * colossal grid, plus full-panel bonus-pays and scatter-pays graphics. The setup calls (InitGrid,
 * InitColossalGrid, SetColossalBackground, SetGridOverlays, the graphic initializers and the
 * winning-scale setters) build sprites that mostly start hidden. SetPaylineToDisplay picks the
 * grid from the payline index and toggles the pays graphics on index -1, then hands off to the
 * base class. The flags bShowColossalGrid, bDisplayBonusPaysGraphic and bDisplayingScatterPay are
 * shared state: the setup, color, draw and reset overrides read them to decide which sprites to
 * touch.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Colossal.Jackpot{
	public class HydraColossalJackpotsWinstack : HydraWinstack{
		
		/// <summary>
		/// These sprites are created by SetColossalBackground and SetGridOverlays and stay null
		/// until those methods run.
		/// </summary>
		protected PhantomSprite pSprite_ColossalBackground;
		protected PhantomSprite pSprite_NormalGridOverlay;
		protected PhantomSprite pSprite_ColossalGridOverlay;
		
		protected PhantomSprite pSprite_BonusPaysGraphics;
		protected PhantomSprite pSprite_ScatterPaysGraphic;
	
		/// <summary>
		/// Indexed [reel][row], with one inner list per colossal reel rect and iNumRows+1 cells in
		/// each list.
		/// </summary>
		protected PhantomArrayList<PhantomArrayList<PhantomSprite>> pSprites_Colossal_GridCells;
		/// <summary>
		/// Filled in the same loop as the cell lists with the same layout, so one [r][c] index
		/// addresses both a cell and its backing.
		/// </summary>
		protected PhantomArrayList<PhantomArrayList<PhantomSprite>> pSprites_Colossal_GridCells_Backings;
	


		/// <summary>
		/// Dark backings for the normal grid, built in InitGrid and indexed [reel][row] like the
		/// colossal lists.
		/// </summary>
		protected PhantomArrayList<PhantomArrayList<PhantomSprite>> pSprite_GridCells_Backings;
		
		protected PhantomArrayList<PhantomRect> pRects_Colossal_GridReelCoords;
		protected PhantomArrayList<PhantomArrayList<PhantomRect>> pRects_ColossalGridCells;
		
		/// <summary>
		/// Symbol ids that IsPaylineFreeSpinsPayout treats as free-spin triggers; while the list is
		/// empty, only the base check applies.
		/// </summary>
		protected PhantomArrayList<int> pList_BonusSymbolIndices;
		
		protected PhantomRect pRect_ColossalBackground;
		protected PhantomRect pRect_MiniReelText_ColossalCoord;
		protected PhantomRect pRect_ColossalLineText_Coord;
		
		/// <summary>
		/// SetPaylineToDisplay swaps these into fWinningSymbolScale; fColossalWinningScale stays 0
		/// until SetColossalWinningSymbolScale is called.
		/// </summary>
		protected float fColossalWinningScale;
		protected float fNormalWinningScale;
		
		/// <summary>
		/// While either pays flag is true, the grid and winning symbols are not drawn and DrawPays
		/// shows the matching graphic instead.
		/// </summary>
		protected bool bDisplayBonusPaysGraphic = false;
		protected bool bDisplayingScatterPay = false;
		protected bool bShowColossalGrid = false;
		
		protected float fColossalReelGridCellGlobalScale;
		
		/// <summary>
		/// The normal cell scale factor goes to the base class; the colossal factor is kept here
		/// and applied in InitColossalGrid.
		/// </summary>
		public HydraColossalJackpotsWinstack(PhantomTexture backgroundTexture, PhantomRect backgroundCoord, float fCellScaleFactor, float fColossalCellScaleFactor) : base(backgroundTexture, backgroundCoord, fCellScaleFactor){
			
			this.pSprites_Colossal_GridCells = new PhantomArrayList<PhantomArrayList<PhantomSprite>>();
			this.pSprites_Colossal_GridCells_Backings = new PhantomArrayList<PhantomArrayList<PhantomSprite>>();
			
			this.pSprite_GridCells_Backings = new PhantomArrayList<PhantomArrayList<PhantomSprite>>();
			
			this.pRects_Colossal_GridReelCoords = new PhantomArrayList<PhantomRect>();
			this.pRects_ColossalGridCells = new PhantomArrayList<PhantomArrayList<PhantomRect>>();
			
			this.pList_BonusSymbolIndices = new PhantomArrayList<int>();
	
			this.fColossalReelGridCellGlobalScale = fColossalCellScaleFactor;
		}
		
		
		public virtual void SetColossalBackground(PhantomTexture pTexture_Background, PhantomRect backgroundCoord){
			this.pSprite_ColossalBackground = new PhantomSprite();
			this.pSprite_ColossalBackground.CreateFromPhantomTexture(pTexture_Background);
			// The sprite is centered on the rect. Its fade level is not set here;
			// SetupGridForPayline and ResetGridGraphics control it later.
			this.pSprite_ColossalBackground.SetMidPosition(backgroundCoord.Center());
			
		}
		
		
		/// <summary>
		/// Each call appends new reels to the colossal lists, so calling it again adds a second set
		/// of sprites rather than replacing the first.
		/// </summary>
		public virtual void InitColossalGrid(PhantomTexture gridCellTexture, PhantomRect symbolDimensionsRect, PhantomArrayList<PhantomRect> gridReelCoordRects, int iNumRows, PhantomRect miniReelTextColossalCoords){	
			//POSITIONING DATA////
			this.pRects_Colossal_GridReelCoords = gridReelCoordRects;
			
			int r,c;
			
			// Gap between neighboring reels: the x distance between the first two reel rects minus
			// the symbol width. For example, reels at x=100 and x=220 with w=100 give 20. This
			// needs at least two reel rects.
			float verticalPadding =  (this.pRects_Colossal_GridReelCoords[1].x - this.pRects_Colossal_GridReelCoords[0].x) - symbolDimensionsRect.w;
			this.pRect_MiniReelText_ColossalCoord = miniReelTextColossalCoords;
			
			//DISPLAY ELEMENT GENERATION
			PhantomSprite cell;
			PhantomSprite cellDark;
			
			// Base scale that fits the cell texture to the symbol rect, then multiplied by the
			// colossal factor; for example, 0.8 × 1.25 = 1.0.
			PhantomPoint gridCellScale = GetScalarForGridCells(gridCellTexture, symbolDimensionsRect);
			
			gridCellScale.x = gridCellScale.x*this.fColossalReelGridCellGlobalScale;
			gridCellScale.y = gridCellScale.y*this.fColossalReelGridCellGlobalScale;
			
			
			// r walks the reels (one per rect) and c walks the rows; each reel gets iNumRows+1
			// cells, starting at row 0.
			for(r = 0; r < this.pRects_Colossal_GridReelCoords.Size(); r++){
				
				this.pSprites_Colossal_GridCells.Add(new PhantomArrayList<PhantomSprite>());
				this.pSprites_Colossal_GridCells_Backings.Add(new PhantomArrayList<PhantomSprite>());
				
				
				this.pRects_ColossalGridCells.Add(new PhantomArrayList<PhantomRect>());
				
				for(c = 0; c < iNumRows+1; c++){
					
					PhantomPoint cPoint = GetGridCellMidPosition(this.pRects_Colossal_GridReelCoords.At(r), symbolDimensionsRect, c, verticalPadding); 
					
					cell = new PhantomSprite();
					cell.CreateFromPhantomTexture(gridCellTexture);
					cell.SetMidPosition(cPoint);
					cell.SetXScale(gridCellScale.x);
					cell.SetYScale(gridCellScale.y);
					this.pSprites_Colossal_GridCells[r].Add(cell);
					
					// The backing is built identically, at the same point and scale; it differs
					// from the cell only because SetGridCellColor tints the front cell and leaves
					// the backing alone.
					cellDark = new PhantomSprite();
					cellDark.CreateFromPhantomTexture(gridCellTexture);
					cellDark.SetMidPosition(cPoint);
					cellDark.SetXScale(gridCellScale.x);
					cellDark.SetYScale(gridCellScale.y);
					this.pSprites_Colossal_GridCells_Backings[r].Add(cellDark);
        		
				}//end for each row
    		}//end for each reel			

		}//end InitColossalGrid
		
		public override void InitGrid(PhantomTexture gridCellTexture, PhantomRect symbolDimensionsRect, PhantomArrayList<PhantomRect> gridReelCoordRects, int iNumRows, PhantomTileMap miniReelTextTilemap, float fMiniTextScale, PhantomRect miniReelTextCoords, int bonusFrame, int lineFrame, int scatterFrame)
		{
			// The base setup runs first; the lines below then read pRects_GridReelCoords and add a
			// backing sprite for each normal cell.
			base.InitGrid(gridCellTexture, symbolDimensionsRect, gridReelCoordRects, iNumRows, miniReelTextTilemap, fMiniTextScale, miniReelTextCoords,bonusFrame, lineFrame, scatterFrame);
			
			int r,c;
			
			// Same reel-gap formula as InitColossalGrid, applied to the normal grid's reel rects;
			// at least two rects are needed.
			float verticalPadding =  (this.pRects_GridReelCoords[1].x - this.pRects_GridReelCoords[0].x) - symbolDimensionsRect.w;
			
			//POSITIONING DATA////
			this.pRect_MiniReelTextCoords = miniReelTextCoords;
			
			//DISPLAY ELEMENT GENERATION
			this.pSprite_MiniReelText = new PhantomSprite(miniReelTextTilemap);
			this.pSprite_MiniReelText.SetXScale(fMiniTextScale);
			this.pSprite_MiniReelText.SetYScale(fMiniTextScale);

			this.pSprite_MiniReelText.SetMidPosition(miniReelTextCoords.Center());
			
			PhantomSprite cellDark;
			
			// Uses the base class's fGridCellGlobalScale rather than the colossal factor.
			PhantomPoint gridCellScale = GetScalarForGridCells(gridCellTexture, symbolDimensionsRect);
			gridCellScale.x = gridCellScale.x*this.fGridCellGlobalScale;
			gridCellScale.y = gridCellScale.y*this.fGridCellGlobalScale;
			
			for(r = 0; r < this.pRects_GridReelCoords.Size(); r++){
				
				this.pSprite_GridCells_Backings.Add(new PhantomArrayList<PhantomSprite>());
				
				for(c = 0; c < iNumRows+1; c++){
					
					PhantomPoint cPoint = GetGridCellMidPosition(this.pRects_GridReelCoords[r], symbolDimensionsRect, c, verticalPadding); 
					
					cellDark = new PhantomSprite();
					cellDark.CreateFromPhantomTexture(gridCellTexture);
					cellDark.SetMidPosition(cPoint);
					cellDark.SetXScale(gridCellScale.x);
					cellDark.SetYScale(gridCellScale.y);
					this.pSprite_GridCells_Backings[r].Add(cellDark);
        		
				}//end for each row
    		}//end for each reel			
			
		}
		
		
		
		/// <summary>
		/// An empty list is ignored and the previously stored indices are kept.
		/// </summary>
		public virtual void SetBonusSymbolIndices(PhantomArrayList<int> pList){
			if(pList.Size() > 0){
				this.pList_BonusSymbolIndices = pList;
			}	
		}
		
		/// <summary>
		/// Either texture may be null to skip that overlay. The normal overlay starts visible (fade
		/// 1) and the colossal overlay starts hidden (fade 0).
		/// </summary>
		public virtual void SetGridOverlays(PhantomTexture pTexture_NormalGrid, PhantomRect pRect_NG_Overlay, PhantomTexture pTexture_ColossalGrid, PhantomRect pRect_CG_Overlay){
			if(pTexture_NormalGrid != null){
				
				this.pSprite_NormalGridOverlay = new PhantomSprite();
				this.pSprite_NormalGridOverlay.CreateFromPhantomTexture(pTexture_NormalGrid);
				this.pSprite_NormalGridOverlay.SetMidPosition(pRect_NG_Overlay.Center());
				this.pSprite_NormalGridOverlay.SetFadeLevel(1.0f);
			}
			
			if(pTexture_ColossalGrid != null){
				
				
				this.pSprite_ColossalGridOverlay = new PhantomSprite();
				this.pSprite_ColossalGridOverlay.CreateFromPhantomTexture(pTexture_ColossalGrid);
				this.pSprite_ColossalGridOverlay.SetMidPosition(pRect_CG_Overlay.Center());
				this.pSprite_ColossalGridOverlay.SetFadeLevel(0.0f);
			}
		}
		
		/// <summary>
		/// SetPaylineToDisplay moves the line index text to the center of this rect for colossal
		/// paylines.
		/// </summary>
		public virtual void InitColossalLineTextLocation(PhantomRect pRect_Location){
			this.pRect_ColossalLineText_Coord = pRect_Location;
			
		}
		
		/// <summary>
		/// Starts hidden at fade 0; DisplayBonusPaysGraphic and FadeOutBonusPaysGraphics switch it
		/// between fully shown and hidden.
		/// </summary>
		public virtual void InitBonusPaysGraphic(PhantomTexture pTexture_Graphic, PhantomRect pRect_Location){
			this.pSprite_BonusPaysGraphics = new PhantomSprite();
			this.pSprite_BonusPaysGraphics.CreateFromPhantomTexture(pTexture_Graphic);
			this.pSprite_BonusPaysGraphics.SetMidPosition(pRect_Location.Center());
			this.pSprite_BonusPaysGraphics.SetFadeLevel(0.0f);
		}
		
		public virtual void DisplayBonusPaysGraphic(){
			this.pSprite_BonusPaysGraphics.SetFadeLevel(1.0f);
		}
		
		public virtual void FadeOutBonusPaysGraphics(){
			this.pSprite_BonusPaysGraphics.SetFadeLevel(0);
		}
		
		
		
		/// <summary>
		/// Same pattern as the bonus graphic: it starts hidden and is toggled by
		/// DisplayScatterPaysGraphic and FadeOutScatterPaysGraphics.
		/// </summary>
		public virtual void InitScatterPaysGraphic(PhantomTexture pTexture_Graphic, PhantomRect pRect_Location){
			this.pSprite_ScatterPaysGraphic = new PhantomSprite();
			this.pSprite_ScatterPaysGraphic.CreateFromPhantomTexture(pTexture_Graphic);
			this.pSprite_ScatterPaysGraphic.SetMidPosition(pRect_Location.Center());
			this.pSprite_ScatterPaysGraphic.SetFadeLevel(0.0f);
		}
		
		public virtual void DisplayScatterPaysGraphic(){
			this.pSprite_ScatterPaysGraphic.SetFadeLevel(1.0f);
		}
		
		
		public virtual void FadeOutScatterPaysGraphics(){
			this.pSprite_ScatterPaysGraphic.SetFadeLevel(0.0f);
		}
		
		/// <summary>
		/// These setters change only the flags, not the sprites' fade levels.
		/// </summary>
		public virtual void SetDisplayBonusPaysGraphic(bool bDisplay){
			this.bDisplayBonusPaysGraphic = bDisplay;
		}
		
		public virtual void SetDisplayScatterPayGraphic(bool bDisplay){
			this.bDisplayingScatterPay = bDisplay;
		}
		
			
		public virtual void SetColossalWinningSymbolScale(float fScale){
			this.fColossalWinningScale = fScale;
		}
		
		/// <summary>
		/// Keeps the normal scale so SetPaylineToDisplay can restore it after a colossal payline
		/// has replaced fWinningSymbolScale.
		/// </summary>
		public override void InitWinningSymbolArea(PhantomArrayList<PhantomRect> winningSymbolCoords, 
													float winningSymbolScale,
													PhantomRect lineCountCoords,
													PhantomRect lineTextCoords){
				
			this.fNormalWinningScale = winningSymbolScale;
			
			base.InitWinningSymbolArea(winningSymbolCoords,winningSymbolScale,lineCountCoords,lineTextCoords);
		}
		
		public override void SetPaylineToDisplay(WinningLineInfo payline){
			
			
			// An index divisible by 4 selects the normal grid and any other index selects the
			// colossal grid; for example, 8 gives normal and 5 gives colossal. In C#, -1 % 4 is
			// -1, so index -1 also selects the colossal grid.
			if((int)(payline.paylineIndex)%4 != 0){
				this.bShowColossalGrid = true;
				this.fWinningSymbolScale = this.fColossalWinningScale;
				this.pSprite_LineIndexText.SetMidPosition(this.pRect_ColossalLineText_Coord.Center());
			}else{
				this.bShowColossalGrid = false;
				this.fWinningSymbolScale = this.fNormalWinningScale;
				this.pSprite_LineIndexText.SetMidPosition(this.pRect_MiniReelLineTextCoord.Center());
			}
			
			// Successive index -1 entries alternate. The first shows the bonus-pays graphic, the
			// next switches to scatter-pays, and a third returns to bonus because the bonus flag
			// was cleared. The bonus-guarantee sprite is shown with the bonus graphic and hidden
			// with the scatter graphic.
			if(!bDisplayBonusPaysGraphic && (int)(payline.paylineIndex) == -1){
				bDisplayingScatterPay = false;
				bDisplayBonusPaysGraphic = true;
				
				DisplayBonusPaysGraphic();
				FadeOutScatterPaysGraphics();
				
				if(bShouldBonusGuaranteeAppear && bDoesGameHaveBonusGuaranteeAsset){
					this.pSprite_BonusGuarantee.SetFadeLevel(1.0f);
				}
				
				
				
			}else if(bDisplayBonusPaysGraphic && (int)(payline.paylineIndex) == -1){
				bDisplayBonusPaysGraphic = false;
				bDisplayingScatterPay = true;
				
				FadeOutBonusPaysGraphics();
				DisplayScatterPaysGraphic();
				
				if(bShouldBonusGuaranteeAppear && bDoesGameHaveBonusGuaranteeAsset){
					this.pSprite_BonusGuarantee.SetFadeLevel(0.0f);
				}
				
				
			}else{
				// Any index other than -1 clears whichever pays graphic is showing, so the grid is
				// drawn again.
				if(bDisplayBonusPaysGraphic){
					bDisplayBonusPaysGraphic = false;
					FadeOutBonusPaysGraphics();
				}
				if(bDisplayingScatterPay){
					bDisplayingScatterPay = false;
					FadeOutScatterPaysGraphics();
				}
				
			}
			
			
			
			
			// The flags and scale are set before the base call, so the base handling of this
			// payline already sees the chosen grid and mode.
			base.SetPaylineToDisplay(payline);
			
			
		}
		
		/// <summary>
		/// Returns true when the base check is true or when any payline symbol matches any
		/// registered bonus id; for example, bonus ids {10,11} and payline {3,11,3} give true.
		/// </summary>
		protected override bool IsPaylineFreeSpinsPayout(PhantomArrayList<int> symbolIndicesInPayline){
				
			bool bSuper = base.IsPaylineFreeSpinsPayout(symbolIndicesInPayline);
			
			bool bFreeSpinPay = bSuper;
			
			if(!bSuper){
				
				
				if(this.pList_BonusSymbolIndices.Size() > 0){
					
					// The loop conditions stop both loops as soon as a match is found.
					for(int p = 0; !bFreeSpinPay && p < this.pList_BonusSymbolIndices.Size(); p++){
						for(int i = 0; !bFreeSpinPay && i < symbolIndicesInPayline.Size(); i++){
							if(this.pList_BonusSymbolIndices[p] == symbolIndicesInPayline[i]){
								bFreeSpinPay = true;
							}
						}//end for each symbol index in payline
					}//end for each bonus symbol	
				}//end if valid bonus symbol
				
				
				
			}//end if not super payline
			
			
			// This override also clears a true result from the base check when the scatter graphic
			// is showing.
			if(bFreeSpinPay && this.bDisplayingScatterPay){
				bFreeSpinPay = false;
			}
			
			return bFreeSpinPay;
		}
		
		/// <summary>
		/// Does nothing while a pays graphic is active. Otherwise it fades in every cell and
		/// backing of the selected grid, then colors payline positions fully and all other
		/// positions at 0.4 alpha.
		/// </summary>
		protected override void SetupGridForPayline(PhantomColor pColor, PhantomArrayList<SlotSymbolPosition> symbolPositions, int iMiniReelTextFrame){
			if(!bDisplayBonusPaysGraphic && !bDisplayingScatterPay){
				
				
				if(bShowColossalGrid){
					
					// With no positions, the colossal grid, background and overlay keep their
					// current fade levels and the mini-reel text is not updated.
					if(symbolPositions != null && symbolPositions.Size() > 0){
						
						for(int r = 0; r < this.pSprites_Colossal_GridCells.Size(); r++){
							
							for(int c = 0; c < this.pSprites_Colossal_GridCells[r].Size(); c++){
								this.pSprites_Colossal_GridCells[r][c].SetFadeLevel(1.0f);
								this.pSprites_Colossal_GridCells_Backings[r][c].SetFadeLevel(1.0f);
								
							}
							
							
						}//end for each reel
						
						this.pSprite_ColossalBackground.SetFadeLevel(1.0f);
						this.pSprite_ColossalGridOverlay.SetFadeLevel(1.0f);
						
						for(int i = 0; i < symbolPositions.Size(); i++){
						
							SlotSymbolPosition pos = symbolPositions[i];
						
							// currentPayline is the payline held by the base class; positions
							// outside it get the dimmed color.
							if(IsSymbolPositionPartOfPayline(pos, currentPayline)){
								SetGridCellColor(pColor, pos.reel, pos.row);
							}else{			
								SetFadedGridCelColor(pColor, pos.reel, pos.row);
							}
						}//end for each symbol position
					
                         SetMiniReelText(iMiniReelTextFrame);
					}//end if we have symbol positions			
					
					
					
					
				}else{
					
					// Unlike the colossal branch, the normal overlay is faded in even when there
					// are no symbol positions.
					this.pSprite_NormalGridOverlay.SetFadeLevel(1.0f);
					if(symbolPositions != null && symbolPositions.Size() > 0){
						
						for(int r = 0; r < this.pSprites_GridCells.Size(); r++){
							
							for(int c = 0; c < this.pSprites_GridCells[r].Size(); c++){
								this.pSprites_GridCells[r][c].SetFadeLevel(1.0f);
								this.pSprite_GridCells_Backings[r][c].SetFadeLevel(1.0f);
								
							}
							
							
						}//end for each reel
						
						this.pSprite_GridBackground.SetFadeLevel(1.0f);
						
						for(int i = 0; i < symbolPositions.Size(); i++){
						
							SlotSymbolPosition pos = symbolPositions[i];
						
							if(IsSymbolPositionPartOfPayline(pos, currentPayline)){
								SetGridCellColor(pColor, pos.reel, pos.row);
							}else{			
								SetFadedGridCelColor(pColor, pos.reel, pos.row);
							}
						}//end for each symbol position
						
						SetMiniReelText(iMiniReelTextFrame);
					}//end if we have symbol positions
				}//end if we are doing mixed grid
			}//end if not displaying any kind of pays
		}
		
		/// <summary>
		/// iReel and iRow index the colossal lists directly, so the row must lie in 0..iNumRows.
		/// Only the front cell is tinted; its backing keeps its color.
		/// </summary>
		protected override void SetGridCellColor(PhantomColor paylineColor, int iReel, int iRow){
			if(!bDisplayBonusPaysGraphic && !bDisplayingScatterPay ){
				if(bShowColossalGrid){
					this.pSprites_Colossal_GridCells[iReel][iRow].SetColor(paylineColor);	
				}else{
					base.SetGridCellColor(paylineColor, iReel, iRow);
				}
			}
		}
		
		/// <summary>
		/// Copies the RGB values and forces alpha to 0.4; for example, (1,0,0,1) becomes
		/// (1,0,0,0.4). The color then goes through SetGridCellColor, so whichever grid is active
		/// gets tinted.
		/// </summary>
		protected virtual void SetFadedGridCelColor(PhantomColor cellColor, int iReelID, int iRowID){
			if(!bDisplayBonusPaysGraphic && !bDisplayingScatterPay ){
				
				PhantomColor newColor = new PhantomColor(cellColor.r,cellColor.g,cellColor.b,0.4f);
				
				SetGridCellColor(newColor, iReelID, iRowID);
			}
		}
		
		/// <summary>
		/// The draw order sets the layering: background, backings, cells, overlay, then text on
		/// top. Both cell loops start at index 1, so row 0 of each reel is not drawn.
		/// </summary>
		protected override void DrawWinstackGrid(){
			if(!bDisplayBonusPaysGraphic && !bDisplayingScatterPay){
            	

				if(bShowColossalGrid){
					
					this.pSprite_ColossalBackground.Update();
					this.pSprite_ColossalBackground.Draw();
					
					for(int r = 0; r < this.pSprites_Colossal_GridCells_Backings.Size(); r++){
						for(int c = 1; c < this.pSprites_Colossal_GridCells_Backings[r].Size(); c++){
							this.pSprites_Colossal_GridCells_Backings[r][c].Update();
							this.pSprites_Colossal_GridCells_Backings[r][c].Draw();
						}//end for each row
					}//end for each reel
					
					for(int r = 0; r < this.pSprites_Colossal_GridCells.Size(); r++){
						for(int c = 1; c < this.pSprites_Colossal_GridCells[r].Size(); c++){
							this.pSprites_Colossal_GridCells[r][c].Update();
							this.pSprites_Colossal_GridCells[r][c].Draw();
							
						}//end for each row
					}//end for each reel
					//END COLOSSAL REEL GRID DRAWING///
					
					this.pSprite_ColossalGridOverlay.Update();
					this.pSprite_ColossalGridOverlay.Draw();
					
					this.pSprite_MiniReelText.Draw();
					this.pSprite_LineIndexText.Draw();
				}else{
					
					// Normal-grid backings are drawn before base.DrawWinstackGrid so they sit
					// under what the base draws; the normal overlay is drawn last, on top.
					for(int r = 0; r < this.pSprite_GridCells_Backings.Size(); r++){
						for(int c = 1; c < this.pSprite_GridCells_Backings[r].Size(); c++){
							this.pSprite_GridCells_Backings[r][c].Update();
							this.pSprite_GridCells_Backings[r][c].Draw();
							
						}//end for each row
					}//end for each reel
					
					base.DrawWinstackGrid();
					
					this.pSprite_NormalGridOverlay.Update();
					this.pSprite_NormalGridOverlay.Draw();
				}

			}//end if we are not displaying anything
		}
		
		/// <summary>
		/// In colossal mode only the colossal background is drawn here; the base background is used
		/// only for the normal grid.
		/// </summary>
		protected override void DrawGridBackground(){
			if(!bDisplayBonusPaysGraphic && !bDisplayingScatterPay){
				if(this.bShowColossalGrid){
					this.pSprite_ColossalBackground.Update();
					this.pSprite_ColossalBackground.Draw();
					
				}else{
					base.DrawGridBackground();
				}
			}
		}
		
	/// <summary>
	/// Resets only the grid selected by bShowColossalGrid, setting its cells and backings to white
	/// at fade 0. The other grid's sprites are left unchanged, so a reset after the flag flips does
	/// not touch the grid shown before.
	/// </summary>
	protected override void ResetGridGraphics(){
			
			PhantomColor white = new PhantomColor(1.0f,1.0f,1.0f,1.0f);
			
			if(this.bShowColossalGrid){
				for(int r = 0; r < this.pSprites_Colossal_GridCells.Size(); r++){
					for(int c = 0; c < this.pSprites_Colossal_GridCells[r].Size(); c++){
						this.pSprites_Colossal_GridCells[r][c].SetColor(white);
						this.pSprites_Colossal_GridCells[r][c].SetFadeLevel(0.0f);
						
						this.pSprites_Colossal_GridCells_Backings[r][c].SetColor(white);
						this.pSprites_Colossal_GridCells_Backings[r][c].SetFadeLevel(0.0f);
						
					}
				}
				
				this.pSprite_ColossalBackground.SetFadeLevel(0.0f);
				this.pSprite_ColossalGridOverlay.SetFadeLevel(0.0f);
				
				// On the colossal branch the mini-reel text and line index text are hidden here,
				// because the base reset is not called on this branch.
				this.pSprite_MiniReelText.SetFadeLevel(0.0f);
				this.pSprite_LineIndexText.SetFadeLevel(0.0f);
				
			}else{
				for(int r = 0; r < this.pSprite_GridCells_Backings.Size(); r++){
					for(int c = 0; c < this.pSprite_GridCells_Backings[r].Size(); c++){
						this.pSprite_GridCells_Backings[r][c].SetColor(white);
						this.pSprite_GridCells_Backings[r][c].SetFadeLevel(0.0f);

					}
				}
				
				base.ResetGridGraphics();
				
				this.pSprite_NormalGridOverlay.SetFadeLevel(0.0f);
			}
			
		}
		
		/// <summary>
		/// Only fade levels change here; bDisplayBonusPaysGraphic and bDisplayingScatterPay keep
		/// their values until SetPaylineToDisplay or the setters change them.
		/// </summary>
		public override void ResetForNewSpin()
		{
			base.ResetForNewSpin();
			
			this.FadeOutScatterPaysGraphics();
			this.FadeOutBonusPaysGraphics();
		}
		
		/// <summary>
		/// For colossal paylines, the frame's scale and offset come from the base lists
		/// pList_MiniReelTextScales and pList_MiniReelTextOffsets, so the frame must be a valid
		/// index in both. The sprite is placed at the colossal text rect's center plus that offset.
		/// </summary>
		protected override void SetMiniReelText(int iMiniReelSpriteFrame){
			if(bShowColossalGrid){
				float scale1;
				PhantomPoint textOffset1;
			
				
				
				scale1 = this.pList_MiniReelTextScales.At(iMiniReelSpriteFrame);
				textOffset1 = this.pList_MiniReelTextOffsets.At(iMiniReelSpriteFrame);
			
				this.pSprite_MiniReelText.SetCurrentTile(iMiniReelSpriteFrame);
				this.pSprite_MiniReelText.SetScale(scale1);
				this.pSprite_MiniReelText.SetMidPosition(this.pRect_MiniReelText_ColossalCoord.Center().Add(textOffset1));	
			
				this.pSprite_MiniReelText.SetFadeLevel(1.0f);
			}else{
				base.SetMiniReelText(iMiniReelSpriteFrame);
			}
	    }
		
		/// <summary>
		/// Winning symbols are hidden while either pays graphic is active.
		/// </summary>
		protected override void DrawWinningSymbols(){
			if(!bDisplayBonusPaysGraphic && !bDisplayingScatterPay){
				base.DrawWinningSymbols();
			}
		}
		
		/// <summary>
		/// The bonus flag is checked first, so if both flags were set, only the bonus graphic would
		/// be drawn. Either graphic also draws the pay text and, when the game has that asset, the
		/// bonus-guarantee sprite, whose visibility comes from the fade level set in
		/// SetPaylineToDisplay.
		/// </summary>
		protected override void DrawPays(){
			if(bDisplayBonusPaysGraphic){
				this.pSprite_BonusPaysGraphics.Update();
				this.pSprite_BonusPaysGraphics.Draw();
				
				this.pSprite_PayText.Update();
				this.pSprite_PayText.Draw();
				 
				
				if(bDoesGameHaveBonusGuaranteeAsset){
					this.pSprite_BonusGuarantee.Update();
					this.pSprite_BonusGuarantee.Draw();
				}
				
			}else if(bDisplayingScatterPay){
				
				this.pSprite_ScatterPaysGraphic.Update();
				this.pSprite_ScatterPaysGraphic.Draw();
				
				this.pSprite_PayText.Update();
				this.pSprite_PayText.Draw();
				
				if(bDoesGameHaveBonusGuaranteeAsset){
					this.pSprite_BonusGuarantee.Update();
					this.pSprite_BonusGuarantee.Draw();
				}
				
			}else{
				base.DrawPays();
			}
		}
		
	}//end class
}//end namespace
