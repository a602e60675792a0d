/*
 * This class will take a clump made in LockItLink (for whichever game the clump is in), and pass this background into
 * the rope animation settings in order to find the line of cells that will be the underlying rope's animating settings
 * 
 * This is done by getting a handle on the first cell, then performing a BFS search through the clump to get every
 * available cell in the CellContainer object. This will determine each path to the border for each rope animation piece
 *
 * After every needed rope animation piece is added, they are sorted so that they animate recursively through the grid
 */

using System;
using System.Collections.Generic;
using RENNOTIA.Foundation.Slot.Hydra.LockItLink;
using UnityEngine;


namespace RENNOTIA.Foundation.Slot.Hydra.LockItLink
{
  /// <summary>
  /// Builds the rope outline and padlock sprites for each clump, queues their fade and animation
  /// timing, and owns those sprites until ResetRopeSprites clears them. Cell Y indices are shifted
  /// down by one row, so visible rows run from 1 to iNumVisibleRows.
  /// </summary>
  public class LockItLinkRopeAnimationHandler
  {
    public delegate PhantomSample DelegateGetSample();
    
    private PhantomTexture pTexture_HorizontalPiece;
    private PhantomTexture pTexture_VerticalPiece;
    private PhantomTexture pTexture_CornerPiece;
    
    private AnimatingAEComposition ae_LockAnim;

    private int iNumReels;
    private int iNumVisibleRows;

    private PhantomRect[][] symbolRects;
    
    private DelegateGetSample getBorderSample;
    private DelegateGetSample getLockSample;
    private DelegateGetSample getLockAllSample;
    private LockItLinkRopeCell[][] cellGrid;

    private List<List<PhantomSprite>> list_RopeSprites;
    private List<PhantomSprite> list_PadlockSprites; 
    
    /*
     * Creates a LockItLinkRopeAnimationHandler object
     * Params:
     *  pTexture_HorizontalPiece: This is the horizontal ROPE texture that will animate around a clump
     *  pTexture_VerticalPiece: This is the vertical ROPE texture that will animate around a clump
     *  pTexture_CornerPiece: This is the corner ROPE texture that will animate around a clump
     *  ae_LockAnim: This is the animation of the padlock that will play after the rope animates around the clump
     *  iNumReels: This is the number of reels for the game the clump is being animated
     *  iNumVisibleRows: This is the number of visible rows for the game the clump is being animated
     *  symbolRects: These rects are the screen coordinates for each symbol that context the reels
     */
    public LockItLinkRopeAnimationHandler(PhantomTexture pTexture_HorizontalPiece, PhantomTexture pTexture_VerticalPiece, PhantomTexture pTexture_CornerPiece, AnimatingAEComposition ae_LockAnim, int iNumReels, int iNumVisibleRows, PhantomRect[][] symbolRects)
    {
      this.pTexture_HorizontalPiece = pTexture_HorizontalPiece;
      this.pTexture_VerticalPiece = pTexture_VerticalPiece;
      this.pTexture_CornerPiece = pTexture_CornerPiece;
      
      this.ae_LockAnim = ae_LockAnim;

      this.iNumReels = iNumReels;
      this.iNumVisibleRows = iNumVisibleRows;

      // Each sound delegate starts with a stub that returns null, so StartRopeAnimation can always
      // invoke it without a null check.
      this.getBorderSample += NullSampleDelegate;
      this.getLockSample += NullSampleDelegate;
      this.getLockAllSample += NullSampleDelegate;
      this.list_RopeSprites = new List<List<PhantomSprite>>();
      this.list_PadlockSprites = new List<PhantomSprite>();
      
      //for BFS algorithm, will need an extra buffer row above and below the reel 
      this.cellGrid = new LockItLinkRopeCell[iNumReels][];
      for (int i = 0; i < iNumReels; i++)
      {
        // Two extra rows give the grid a spare row above and below the visible rows. A cell at
        // visible row r is stored at index r + 1.
        cellGrid[i] = new LockItLinkRopeCell[iNumVisibleRows+2];     
      }

      this.symbolRects = new PhantomRect[iNumReels][];
      for ( int i = 0; i < iNumReels; i++ )
      {
        // Extra Row for Lockit Ropes
        this.symbolRects[i] = new PhantomRect[ iNumVisibleRows + 1 ];
        for ( int j = 0; j < this.symbolRects[ i ].Length; j++ )
        {
          if ( j == 0 )
          {
            this.symbolRects[ i ][ j ] = new PhantomRect( );
          }
          else
          {
            this.symbolRects[ i ][ j ] = symbolRects[ i ][ j - 1 ];
          }
        }
      }
    }


    /*
     * This method attaches any sounds to the rope sprites, should they have any
     * 
     * Params:
     *  borderDelegate: This is the sound for when the full ropesprite animation has ended
     *  lockDelegate: This is the sound for when a clump has been locked (regular lock). For gameslike LockItLink14, this
     *    is also for the pattern lock
     *  lockAllDelegate: This is the sound for when a clump has been locked for a fishing game. Is only used for the
     *    fishing games that use this library
     */
    public void AttachRopeSampleDelegates(DelegateGetSample borderDelegate, DelegateGetSample lockDelegate,
      DelegateGetSample lockAllDelegate)
    {
      // A null argument keeps whatever delegate was set before, which is either the null stub or
      // an earlier delegate.
      if(borderDelegate != null)
      {
        this.getBorderSample = borderDelegate;    
      }
      if(lockDelegate != null)
      {
        this.getLockSample = lockDelegate;
      }
      if(lockAllDelegate != null)
      {
        this.getLockAllSample = lockAllDelegate;
      }
    }
    
    /*
     * This is the delegate method in case any of the sound delegates are successfully hooked up but one of the samples
     * is not to return a sample
     */
    private PhantomSample NullSampleDelegate()
    {
      return null;
    }

    /*
     * This method starts the entire rope animating sequence that puts a border around any made clumps and plays any
     * sounds associated with the rope animation
     * 
     * Params:
     *  fStartTime: This is the time into the slot the rope animations should start
     *  allClumps: This is all the CellContainers that will be animated
     *
     * Returns:
     *  A float that represents the duration of the rope animations that are queued up
     */
    public float StartRopeAnimation(float fStartTime, List<CellContainer> allClumps)
    {
      // Once any clump covers at least the whole visible area, every clump in this call plays the
      // lock-all sound instead of the regular lock sound.
      bool bIsFull = false;
      foreach (CellContainer clump in allClumps)
      {
        // The grid is cleared for every clump, so each search sees only the current clump's cells
        // and fresh AlreadyChecked flags.
        ResetCellGrid();

        // Clumps of one or two cells get no rope and no padlock.
        if (clump.CellCount >= 3) //all clumps smaller than 3 will not have a ropey animation
        {
          if (clump.CellCount >= ( iNumReels * iNumVisibleRows))
          {
            bIsFull = true;
          }
          PopulateCellGrid(clump); //a 2D grid of cells used in the BFS search
          LockItLinkRopeCell firstCell = GetFirstCell();  //the cell the BFS search begins at

          List<PhantomSprite> list_RopeSprite = new List<PhantomSprite>(); //this is list that has all the rope sprites for the given clump 
          AddRopePiecesUsingBFS(firstCell, cellGrid, list_RopeSprite); //now add all the required rope pieces using BFS
          List<PhantomSprite> list_SortedRopes = SortRopePiecesClockWise(firstCell, list_RopeSprite); //sort the rope pieces clockwise so that the animation is sequential from
                                                                                  //one side of the clump to the other so that it may be ordered correctly in the list
          list_RopeSprites.Add(list_SortedRopes);  //add the sorted array of rope sprites to the parent list, so that it contains lists of rope pieces for every clump

          PhantomPoint lockCenter = new PhantomPoint();
          // The padlock is placed at the top-left corner of the first cell's rect, not at its
          // centre.
          lockCenter.x = symbolRects[firstCell.XIndex][firstCell.YIndex].x;
          lockCenter.y = symbolRects[firstCell.XIndex][firstCell.YIndex].y;
          PhantomSprite padLockSprite = PhantomSpriteFactory.CreateAnimatingAECompSprite((ae_LockAnim.Clone() as AnimatingAEComposition), lockCenter, 0.0f);
          list_PadlockSprites.Add(padLockSprite);
        }
      }
      float fTime;
      // Rope sprites from earlier calls are still in list_RopeSprites, so they are queued again
      // unless ResetRopeSprites was called first.
      foreach( List<PhantomSprite> list_RopeSprite in list_RopeSprites )
      {
        fTime = fStartTime;
        foreach ( PhantomSprite sprite in list_RopeSprite )
        {
          sprite.QueueFadeFromCurrent( fTime, 1, 0 );
          // Each clump's rope fades in over 500 time units, split evenly between its pieces. For
          // example, 20 pieces step 25 apart, so the last piece fades at fStartTime + 500.
          fTime += ( 500.0f / list_RopeSprite.Count );
        }
        // The animation and the lock sounds hang off the last rope piece, which fires at the end
        // of the 500 span. The border sound is queued on the same piece but at fStartTime.
        list_RopeSprite[ list_RopeSprite.Count - 1 ].QueueStartAnimation( fTime );
        if(getBorderSample.Invoke() != null)
        {
          list_RopeSprite[ list_RopeSprite.Count - 1 ].QueuePlaySound( fStartTime, getBorderSample.Invoke() );
        }
        if ( !bIsFull && getLockSample.Invoke() != null )
        {
          list_RopeSprite[ list_RopeSprite.Count - 1 ].QueuePlaySound( fTime, getLockSample.Invoke() );
        }
        if ( bIsFull && getLockAllSample.Invoke() != null )
        {
          list_RopeSprite[ list_RopeSprite.Count - 1 ].QueuePlaySound( fTime, getLockAllSample.Invoke() );
        }
      }
      foreach ( PhantomSprite sprite in list_PadlockSprites )
      {
        sprite.QueueFadeFromCurrent( fStartTime, 1, 0 );
        sprite.QueueStartAnimation( fStartTime + 500.0f );
      }

      // This reduces to 500 plus the padlock animation length. It is the same for any number of
      // clumps, since every clump's rope spans exactly 500.
      return ( fStartTime + 500.0f + ae_LockAnim.GetAnimationDuration() ) - fStartTime;
    }

    //reset the cellgrid to all null object references
    private void ResetCellGrid()
    {
      for(int xIndex = 0; xIndex < cellGrid.Length; xIndex++)
      {
        for(int yIndex = 0; yIndex < cellGrid[xIndex].Length; yIndex++)
        {
          cellGrid[xIndex][yIndex] = null;
        }
      }
    }

    /*
     * This method used coordinates in the CellContainer clump to populate the 2D cellgrid. This is used to know what
     * cells compose the clump
     *
     * Params:
     *  clump: This is a given CellContainer that will be used to populate the 2D grid
     */
    private void PopulateCellGrid( CellContainer clump )
    {
      // Cell indices are used as given. YIndex must be within 0 to iNumVisibleRows + 1 and XIndex
      // within 0 to iNumReels - 1, or the array access throws.
      List<Cell> list_Cells = clump.Cells;
      //use the clump container to populate the grid
      foreach (Cell cell in list_Cells)
      {
        cellGrid[cell.XIndex][cell.YIndex] = new LockItLinkRopeCell(cell.XIndex, cell.YIndex);
      }
    }

    /*
     * This method finds the first cell in the 2D cellGrid by going reel by reel from the top left to the bottom right
     *
     * Returns
     *  The first LockItLinkRopeCell that is in the 2D cellgrid
     */
    private LockItLinkRopeCell GetFirstCell()
    {
      // The scan goes column by column, top to bottom, so it returns the topmost cell of the
      // leftmost reel. The clockwise sort starts from this cell's top edge.
      for (int xIndex = 0; xIndex < cellGrid.Length; xIndex++)
      {
        for(int yIndex = 0; yIndex < cellGrid[xIndex].Length; yIndex++)
        {
          if(cellGrid[xIndex][yIndex] != null)
          {
            return cellGrid[xIndex][yIndex];
          }
        }
      }

      return null;
    }

    /*
     * This method performs a breath first search on the 2D cellGrid, based off the first cell that the method finds
     * using GetFirstCell, and determines each LockItLinkRopeCell's placement in the container of objects needed to
     * animate the ropes around the clump
     * 
     * Params:
     *  firstCell: This is the LockItLinkRopeCell that the breath first search starts at
     *  grid: This is the 2D LockItLinkRopeCell that is used to determine each path to respectiv border
     *  list_ToBeAdd: This is the list of PhantomSprites that hte method will add to given what the search determines
     *    to be what ropes to animate around the clump
     */
    private void AddRopePiecesUsingBFS( LockItLinkRopeCell firstCell, LockItLinkRopeCell [][] grid, List<PhantomSprite> list_ToBeAdd )
    {
      // The queue can hold the same cell more than once. The AlreadyChecked flag is what stops a
      // cell from being handled twice.
      PhantomArrayList<LockItLinkRopeCell> queue = new PhantomArrayList<LockItLinkRopeCell>();
      queue.Add(firstCell);
      
      //each node in a 2D structure is neighbors with four different nodes. Basically, do a BFS search on a 2D structure
      while (queue.Size() != 0)
      {
        LockItLinkRopeCell currentCell = queue.PopFront();
        if(currentCell.AlreadyChecked)
        {
          continue;
        }

        LockItLinkRopeCell topCell = GetTopSymbol(currentCell, grid);
        LockItLinkRopeCell leftCell = GetLeftSymbol(currentCell, grid);
        LockItLinkRopeCell rightCell = GetRightSymbol(currentCell, grid);
        LockItLinkRopeCell bottomCell = GetBottomSymbol(currentCell, grid);

        int iXIndex = currentCell.XIndex;
        int iYIndex = currentCell.YIndex;

        currentCell.AlreadyChecked = true;

        // Every side without a neighbour gets a straight piece on that cell's own edge.
        if (topCell == null)
        {
          SetHorizontalPiece( iXIndex, iYIndex, list_ToBeAdd, true ); //normal top horizontal piece
        }
        if (rightCell == null)
        {
          SetVerticalPiece( iXIndex, iYIndex, list_ToBeAdd, true ); //normal right vertical piece
        }
        if (bottomCell == null)
        {
          SetHorizontalPiece( iXIndex, iYIndex, list_ToBeAdd, false ); //normal bottom horizontal piece
        }
        if (leftCell == null)
        {
          SetVerticalPiece( iXIndex, iYIndex, list_ToBeAdd, false ); //normal left vertical piece
        }

        //if there exists a cell in every direction, no corners are necessary
        if (topCell != null)
        {
          // This is a concave step: the cell above has no right neighbour either. A vertical piece
          // fills the gap between this cell and the one above, on the right side.
          if (rightCell == null && !CheckIfRightSymbolExists(topCell, grid)) //connecting top to right
          {
            SetConnectingVerticalPiece(iXIndex, iYIndex, iXIndex, iYIndex - 1, list_ToBeAdd, true);
          }
          if (leftCell == null && !CheckIfLeftSymbolExists(topCell, grid)) //connecting top to left
          {
            SetConnectingVerticalPiece(iXIndex, iYIndex, iXIndex, iYIndex - 1, list_ToBeAdd, false);
          }
        }
        else if (bottomCell != null)
        {
          if (rightCell == null && !CheckIfRightSymbolExists(bottomCell, grid)) //connecting bottom to right
          {
            SetConnectingVerticalPiece(iXIndex, iYIndex, iXIndex, iYIndex + 1, list_ToBeAdd, true);
          }
          if (leftCell == null && !CheckIfLeftSymbolExists(bottomCell, grid)) //connecting bottom to left
          {
            SetConnectingVerticalPiece(iXIndex, iYIndex, iXIndex, iYIndex + 1, list_ToBeAdd, false);
          }
        }
        // When there is a right neighbour, any left-side connector is skipped through the else
        // branch. The same holds for the top/bottom pair above.
        if (rightCell != null)
        {
          if (topCell == null && !CheckIfTopSymbolExists(rightCell, grid)) //connecting right to top
          {
            SetConnectingHorizontalPiece(iXIndex, iYIndex, iXIndex + 1, iYIndex, list_ToBeAdd, true);
          }
          if (bottomCell == null && !CheckIfBottomSymbolExists(rightCell, grid)) //connecting right to bottom
          {
            SetConnectingHorizontalPiece(iXIndex, iYIndex, iXIndex + 1, iYIndex, list_ToBeAdd, false);
          }
        }
        else if (leftCell != null)
        {
          if (topCell == null && !CheckIfTopSymbolExists(leftCell, grid)) //connecting left to top
          {
            SetConnectingHorizontalPiece(iXIndex, iYIndex, iXIndex - 1, iYIndex, list_ToBeAdd, true);
          }
          if (bottomCell == null && !CheckIfBottomSymbolExists(leftCell, grid)) //connecting left to bottom
          {
            SetConnectingHorizontalPiece(iXIndex, iYIndex, iXIndex - 1, iYIndex, list_ToBeAdd, false);
          }
        }

        //outer corners
        if (topCell == null && rightCell == null) //top right corner
        {
          SetCornerPiece(iXIndex, iYIndex, list_ToBeAdd, LockItLinkRopeSprite.TOP_RIGHT_CORNER, true);
        }
        else if (topCell != null && rightCell != null && grid[iXIndex + 1][iYIndex - 1] == null)
        {
          SetCornerPiece(iXIndex, iYIndex, list_ToBeAdd, LockItLinkRopeSprite.TOP_RIGHT_CORNER, false);
        }
        if (rightCell == null && bottomCell == null) //bottom right
        {
          SetCornerPiece(iXIndex, iYIndex, list_ToBeAdd, LockItLinkRopeSprite.BOTTOM_RIGHT_CORNER, true);
        }
        else if (rightCell != null && bottomCell != null && grid[iXIndex + 1][iYIndex + 1] == null)
        {
          SetCornerPiece(iXIndex, iYIndex, list_ToBeAdd, LockItLinkRopeSprite.BOTTOM_RIGHT_CORNER, false);
        }
        if (bottomCell == null && leftCell == null) //bottom left corner
        {
          SetCornerPiece(iXIndex, iYIndex, list_ToBeAdd, LockItLinkRopeSprite.BOTTOM_LEFT_CORNER, true);
        }
        else if (bottomCell != null && leftCell != null && grid[iXIndex - 1][iYIndex + 1] == null)
        {
          SetCornerPiece(iXIndex, iYIndex, list_ToBeAdd, LockItLinkRopeSprite.BOTTOM_LEFT_CORNER, false);
        }
        if (leftCell == null && topCell == null) //top left corner
        {
          SetCornerPiece(iXIndex, iYIndex, list_ToBeAdd, LockItLinkRopeSprite.TOP_LEFT_CORNER, true);
        }
        else if (leftCell != null && topCell != null && grid[iXIndex - 1][iYIndex - 1] == null)
        {
          SetCornerPiece(iXIndex, iYIndex, list_ToBeAdd, LockItLinkRopeSprite.TOP_LEFT_CORNER, false);
        }

        //breath first search
        if (topCell != null)
        {
          queue.Add(topCell);
        }
        if (rightCell != null)
        {
          queue.Add(rightCell);
        }
        if (bottomCell != null)
        {
          queue.Add(bottomCell);
        }
        if (leftCell != null)
        {
          queue.Add(leftCell);
        }
      }
    }

    /*
     * This method determines if the LockItLinkRopeCell above the currentCell exists
     * 
     * Params:
     *  currentCell: The LockItLinkRopeCell to check the top index
     *  grid: This is the 2D LockItLinkRopeCell that is going to be sued to test the top level
     */
    private bool CheckIfTopSymbolExists( LockItLinkRopeCell currentCell, LockItLinkRopeCell[][] grid)
    {
      //an extra row was placed on the top and bottom of the container
      return !( currentCell.YIndex <= 1 || grid[currentCell.XIndex][currentCell.YIndex - 1] == null );
    }

    /*
     * This method gets the LockItLinkRopeCell above the given LockItLinkRopeCell, should it exist
     * 
     * Params:
     *  currentCell: The LockItLinkRopeCell to return the top index to
     *  grid: This is the 2D LockItLinkRopeCell that is going to be sued to test the top level
     */
    private LockItLinkRopeCell GetTopSymbol(LockItLinkRopeCell currentCell, LockItLinkRopeCell[][] grid)
    {
      // The top check stops at YIndex 1, so buffer row 0 is never treated as a neighbour.
      return CheckIfTopSymbolExists(currentCell, grid) ? grid[currentCell.XIndex][currentCell.YIndex - 1] : null;
    }

    /*
     * This method determines if the LockItLinkRopeCell below the currentCell exists
     * 
     * Params:
     *  currentCell: The LockItLinkRopeCell to check the bottom index
     *  grid: This is the 2D LockItLinkRopeCell that is going to be sued to test the bottom level
     */
    private bool CheckIfBottomSymbolExists( LockItLinkRopeCell currentCell, LockItLinkRopeCell[][] grid)
    {
      //an extra row was placed on the top and bottom of the container
      return !( currentCell.YIndex >= iNumVisibleRows || grid[currentCell.XIndex][currentCell.YIndex + 1] == null );
    }

    /*
     * This method gets the LockItLinkRopeCell below the given LockItLinkRopeCell, should it exist
     * 
     * Params:
     *  currentCell: The LockItLinkRopeCell to return the bottom index to
     *  grid: This is the 2D LockItLinkRopeCell that is going to be sued to test the bottom level
     */
    private LockItLinkRopeCell GetBottomSymbol(LockItLinkRopeCell currentCell, LockItLinkRopeCell[][] grid)
    {
      return CheckIfBottomSymbolExists(currentCell, grid) ? grid[currentCell.XIndex][currentCell.YIndex + 1] : null;
    }

    /*
     * This method determines if the LockItLinkRopeCell to the right of the currentCell exists
     * 
     * Params:
     *  currentCell: The LockItLinkRopeCell to check the right index
     *  grid: This is the 2D LockItLinkRopeCell that is going to be sued to test the right level
     */
    private bool CheckIfRightSymbolExists( LockItLinkRopeCell currentCell, LockItLinkRopeCell[][] grid)
    {
      // The last reel, at iNumReels - 1, has no right neighbour. Checking it first keeps XIndex +
      // 1 in range.
      return !(currentCell.XIndex >= iNumReels - 1 || grid[currentCell.XIndex + 1][currentCell.YIndex] == null);
    }

    /*
     * This method gets the LockItLinkRopeCell to the right of the given LockItLinkRopeCell, should it exist
     * 
     * Params:
     *  currentCell: The LockItLinkRopeCell to return the right index to
     *  grid: This is the 2D LockItLinkRopeCell that is going to be sued to test the right level
     */
    private LockItLinkRopeCell GetRightSymbol(LockItLinkRopeCell currentCell, LockItLinkRopeCell[][] grid)
    {
      return CheckIfRightSymbolExists(currentCell,grid) ? grid[currentCell.XIndex + 1][currentCell.YIndex] : null;
    }

    /*
     * This method determines if the LockItLinkRopeCell to the left of the currentCell exists
     * 
     * Params:
     *  currentCell: The LockItLinkRopeCell to check the left index
     *  grid: This is the 2D LockItLinkRopeCell that is going to be sued to test the left level
     */
    private bool CheckIfLeftSymbolExists( LockItLinkRopeCell currentCell, LockItLinkRopeCell[][] grid)
    {
      return !(currentCell.XIndex <= 0 || grid[currentCell.XIndex - 1][currentCell.YIndex] == null);
    }

    /*
     * This method gets the LockItLinkRopeCell to the left of the given LockItLinkRopeCell, should it exist
     * 
     * Params:
     *  currentCell: The LockItLinkRopeCell to return the left index to
     *  grid: This is the 2D LockItLinkRopeCell that is going to be sued to test the left level
     */
    private LockItLinkRopeCell GetLeftSymbol(LockItLinkRopeCell currentCell, LockItLinkRopeCell[][] grid)
    {
      return CheckIfLeftSymbolExists(currentCell, grid) ? grid[currentCell.XIndex - 1][currentCell.YIndex] : null;
    }

    /*
     * This method adds a horizontal rope piece in the borders of a given cell as well as its position on the screen
     * 
     * Params:
     *  xIndex: This is the x value of the index, from 0 to reelcount - 1
     *  yIndex: This is the y value of the index, from 0 to iNumVisibleRows + 2
     *  pList_Sprites: This is the list that will have this sprite added to it
     *  bIsTop: A boolean to determine if this piece should be on the top or bottom border of the sprite
     */
    private void SetHorizontalPiece( int xIndex, int yIndex, List<PhantomSprite> pList_Sprites, bool bIsTop )
    {
      LockItLinkRopeSprite sprite = new LockItLinkRopeSprite( );
      sprite.CreateFromPhantomTexture( pTexture_HorizontalPiece );
      PhantomRect symbolRect = symbolRects[ xIndex ][ yIndex ];
      PhantomPoint center;
      if ( bIsTop )
      {
        center = new PhantomPoint( ( symbolRect.x + symbolRect.w / 2 ), symbolRect.y );
      }
      else
      {
        center = new PhantomPoint( ( symbolRect.x + symbolRect.w / 2 ), ( symbolRect.y + symbolRect.h ) );
      }
      sprite.SetMidPosition( center );
      sprite.SetFadeLevel( 0.0f );
      pList_Sprites.Add(sprite);
    }

    /*
     * This method joins two cells together with a horizontal line, there can be an expected imbetween space from the
     * edges of their borders, depending on their y differences (0 difference means no space, greater than 0 means there
     * will be space). This function sets the center point of the linear-sprite so that it is drawn between any two
     * cells
     * 
     * Params:
     *  xFrom: This is the x value of the index for cell to draw FROM, from 0 to reelcount - 1
     *  yFrom: This is the y value of the index for cell to draw FROM, from 0 to iNumVisibleRows + 2
     *  xTo: This is the x value of the index for cell to draw TO, from 0 to reelcount - 1
     *  yTo: This is the y value of the index for cell to draw TO, from 0 to iNumVisibleRows + 2
     *  pList_Sprites: This is the list that will have this sprite added to it
     *  bIsTop: A boolean to determine if this piece should be on the top or bottom border of the sprite 
     */
    private void SetConnectingHorizontalPiece( int xFrom, int yFrom, int xTo, int yTo, List<PhantomSprite> pList_Sprites,
      bool bIsTop )
    {
      LockItLinkRopeSprite sprite = new LockItLinkRopeSprite();
      sprite.CreateFromPhantomTexture(pTexture_HorizontalPiece);
      PhantomRect symbolRect2 = symbolRects[xFrom][yFrom];
      PhantomRect symbolRect3 = symbolRects[xTo][yTo];
      PhantomPoint center;
      if (bIsTop)
      {
        // The centre is the midpoint between the left edge of the "from" rect and the right edge
        // of the "to" rect. For example, rects at x=0 and x=100 with w=100 give a centre of 100,
        // which is the shared border.
        center = new PhantomPoint( ( symbolRect2.x + symbolRect3.x + symbolRect3.w ) / 2, symbolRect2.y );
      }
      else
      {
        center = new PhantomPoint( ( symbolRect2.x + symbolRect3.x + symbolRect3.w ) / 2, ( symbolRect2.y+ symbolRect2.h ) );
      }
      sprite.SetMidPosition(center);
      sprite.SetFadeLevel(0.0f);
      pList_Sprites.Add(sprite);
    }

    /*
     * This method adds a vertical rope piece in the borders of a given cell as well as its position on the screen
     * 
     * Params:
     *  xIndex: This is the x value of the index, from 0 to reelcount - 1
     *  yIndex: This is the y value of the index, from 0 to iNumVisibleRows + 2
     *  pList_Sprites: This is the list that will have this sprite added to it
     *  bIsRight: A boolean to determine if this piece should be on the right border of the sprite 
     */
    private void SetVerticalPiece( int xIndex, int yIndex, List<PhantomSprite> pList_Sprites, bool bIsRight )
    {
      LockItLinkRopeSprite sprite = new LockItLinkRopeSprite( );
      sprite.CreateFromPhantomTexture( pTexture_VerticalPiece );
      PhantomRect symbolRect = symbolRects[ xIndex ][ yIndex ];
      PhantomPoint center;
      if ( bIsRight )
      {
        center = new PhantomPoint( ( symbolRect.x + symbolRect.w ), ( symbolRect.y + symbolRect.h / 2 ) );
      }
      else
      {
        center = new PhantomPoint( ( symbolRect.x ), ( symbolRect.y + symbolRect.h / 2 ) );
      }
      sprite.SetMidPosition( center );
      sprite.SetFadeLevel( 0.0f );
      pList_Sprites.Add(sprite);
    }
    
    /*
     * This method joins two cells together with a vertical line, there can be an expected imbetween space from the
     * edges of their borders, depending on their x differences (0 difference means no space, greater than 0 means there
     * will be space). This function sets the center point of the linear-sprite so that it is drawn between any two
     * cells
     *
     * Params:
     *  xFrom: This is the x value of the index for cell to draw FROM, from 0 to reelcount - 1
     *  yFrom: This is the y value of the index for cell to draw FROM, from 0 to iNumVisibleRows + 2
     *  xTo: This is the x value of the index for cell to draw TO, from 0 to reelcount - 1
     *  yTo: This is the y value of the index for cell to draw TO, from 0 to iNumVisibleRows + 2
     *  pList_Sprites: This is the list that will have this sprite added to it
     *  bIsRight: A boolean to determine if this piece should be on the right border of the sprite  
     */
    private void SetConnectingVerticalPiece( int xFrom, int yFrom, int xTo, int yTo, List<PhantomSprite> pList_Sprites,
      bool bIsRight )
    {
      LockItLinkRopeSprite sprite = new LockItLinkRopeSprite();
      sprite.CreateFromPhantomTexture(pTexture_VerticalPiece);
      PhantomRect symbolRect2 = symbolRects[xFrom][yFrom];
      PhantomRect symbolRect3 = symbolRects[xTo][yTo];
      PhantomPoint center;
      if (bIsRight)
      {
        // The centre is the midpoint between the top of the "from" rect and the bottom of the "to"
        // rect. It is only right when "to" is the cell below; with the cell above, the two rects'
        // spans are mixed.
        center = new PhantomPoint(( symbolRect2.x + symbolRect2.w ), ( symbolRect2.y + symbolRect3.y+ symbolRect3.h ) / 2);
      }
      else
      {
        center = new PhantomPoint(( symbolRect2.x ), ( symbolRect2.y + symbolRect3.y + symbolRect3.h ) / 2);
      }
      sprite.SetMidPosition(center);
      sprite.SetFadeLevel(0.0f);
      pList_Sprites.Add(sprite);
    }
    
    
    /*
     * This method adds corners, or if the corner is an interior corner, a horizontal and vertical ropesprite piece that
     * are placed in their appropriate places using the given cornerIndex
     *
     * Params:
     *  xIndex: This is the x value of the index, from 0 to reelcount - 1
     *  yIndex: This is the y value of the index, from 0 to iNumVisibleRows + 2
     *  pList_Sprites: This is the list that will have this sprite added to it
     *  cornerIndex: This is the int value of a corner that is being added. The constants for this are defined in
     *    LockItLinkRopeSprite
     *  bInner: A boolean that is stored as the sprite's inner corner flag and decides how the corner is flipped
     */
    private void SetCornerPiece(int xIndex, int yIndex, List<PhantomSprite> pList_Sprites, int cornerIndex, bool bInner)
    {
      LockItLinkRopeSprite sprite = new LockItLinkRopeSprite();
      sprite.CreateFromPhantomTexture(pTexture_CornerPiece);

      sprite.IsCorner = true;
      sprite.IsInnerCorner = bInner;

      PhantomRect symbolRect = symbolRects[xIndex][yIndex];
      PhantomPoint cornerCenter;
      cornerCenter = new PhantomPoint();
      //build the cornerRope animation now
      switch (cornerIndex)
      {
        case LockItLinkRopeSprite.TOP_LEFT_CORNER:
          // The position comes from cornerIndex, but the flip and CornerLocation describe which
          // way the rope turns. The direction check relies on these, not on where the corner sits.
          cornerCenter = new PhantomPoint(symbolRect.x, symbolRect.y);
          if(!bInner)
          {
            sprite.SetVerticalFlip(true);
            sprite.SetHorizontalFlip(true);
            sprite.CornerLocation = LockItLinkRopeSprite.BOTTOM_RIGHT_CORNER;
          }
          else
          {
            sprite.CornerLocation = LockItLinkRopeSprite.TOP_LEFT_CORNER;
          }
          break;

        case LockItLinkRopeSprite.TOP_RIGHT_CORNER:
          cornerCenter = new PhantomPoint(symbolRect.x + symbolRect.w, symbolRect.y);
          if(bInner)
          {
            sprite.SetHorizontalFlip(true);
            sprite.CornerLocation = LockItLinkRopeSprite.TOP_RIGHT_CORNER;
          }
          else
          {
            sprite.SetVerticalFlip(true);
            sprite.CornerLocation = LockItLinkRopeSprite.BOTTOM_LEFT_CORNER;
          }
          break;

        case LockItLinkRopeSprite.BOTTOM_RIGHT_CORNER:
          cornerCenter = new PhantomPoint(symbolRect.x + symbolRect.w, symbolRect.y + symbolRect.h);
          if(bInner)
          {
            sprite.SetVerticalFlip(true);
            sprite.SetHorizontalFlip(true);
            sprite.CornerLocation = LockItLinkRopeSprite.BOTTOM_RIGHT_CORNER;
          }
          else
          {
            sprite.CornerLocation = LockItLinkRopeSprite.TOP_LEFT_CORNER;
          }
          break;

        case LockItLinkRopeSprite.BOTTOM_LEFT_CORNER:
          cornerCenter = new PhantomPoint(symbolRect.x, symbolRect.y + symbolRect.h);
          if(bInner)
          {
            sprite.SetVerticalFlip(true);
            sprite.CornerLocation = LockItLinkRopeSprite.BOTTOM_LEFT_CORNER;
          }
          else
          {
            sprite.SetHorizontalFlip(true);
            sprite.CornerLocation = LockItLinkRopeSprite.TOP_RIGHT_CORNER;
          }
          break;
      }
      sprite.SetMidPosition(cornerCenter);
      sprite.SetFadeLevel(0.0f);
      pList_Sprites.Add(sprite);
    }

    /*
     * This method sorts the given list of sprites clock wise around the clump, in order to animate around the clump
     * sequentially. This method sorts it so that the top left is the first sprite animation and the index goes up clock
     * wise around the clump
     * 
     * Params:
     *  firstCell: This is the LockItLinkRopeCell that is used to determine what the first rope animating sprite would be
     *  list_ToSort: These are the rope sprites that are to be sorted
     *  
     * Returns:
     *  A new list of PhantomSprites that represent rope sprites that animate around the clump sequentially
     */
    private List<PhantomSprite> SortRopePiecesClockWise( LockItLinkRopeCell firstCell, List<PhantomSprite> list_ToSort )
    {
      List<PhantomSprite> list_Sorted = new List<PhantomSprite>();
      
      LockItLinkRopeSprite tempRopeSprite = null;
      int i;

      //find the first sprite to place there 
      PhantomRect symbolRect = symbolRects[firstCell.XIndex][firstCell.YIndex];
      // The first piece is the top horizontal piece of the first cell: its x is centred on the
      // cell and its y is the cell's top edge.
      PhantomPoint spritePosition = symbolRect.Center();
      spritePosition.y = spritePosition.y - symbolRect.h / 2;
      for (i = 0; i < list_ToSort.Count; i++)
      {
        tempRopeSprite = list_ToSort[i] as LockItLinkRopeSprite;
        PhantomPoint temp = tempRopeSprite.GetMidPosition();
        // If no piece matches, tempRopeSprite is left holding the last element while nothing is
        // removed, and the walk starts from that piece.
        if (AreTwoPointsEqual(spritePosition, temp))
        {
          list_Sorted.Add(tempRopeSprite); //the very first rope
          list_ToSort.RemoveAt(i);
          tempRopeSprite.Direction = LockItLinkRopeSprite.GOING_TO_RIGHT;
          break;
        }
      }

      //sort everything else clockwise
      PhantomPoint distanceCheckPoint = new PhantomPoint();
      distanceCheckPoint = spritePosition;
      // The search point moves to the first cell's top-right corner, which is where the next
      // clockwise piece should sit.
      distanceCheckPoint.x += symbolRect.w / 2;
      // Only pieces within 3 units of the search point count as candidates, and each accepted
      // candidate lowers the limit. This way the closest match that keeps the clockwise direction
      // wins.
      float fPastDistance = 3.0f; //worst case, this will end up putting the sprites 1-6 pixels away from each other in distance
      int index = 0;
      LockItLinkRopeSprite pSprite = null;
      LockItLinkRopeSprite previousRopeSprite = tempRopeSprite; //the last known rope sprite
      while (list_ToSort.Count != 0)
      {
        for (i = 0; i < list_ToSort.Count; i++)
        {
          tempRopeSprite = list_ToSort[i] as LockItLinkRopeSprite;
          PhantomPoint temp = tempRopeSprite.GetMidPosition();
          float dist = PhantomUtil.GetDistanceBetweenTwoPoints(distanceCheckPoint, temp);
          // When one piece is left, it is taken whatever its distance or direction, so the loop
          // always ends.
          if ((dist <= fPastDistance) && CheckSpriteDirection(previousRopeSprite, tempRopeSprite) 
            || list_ToSort.Count == 1)
          {
            //if the number is less than the last distance recorded, this means it is closer and building up the
            //frontier to the next selldection of the sorted clump. it will pick the closest cell particularly, either
            //up down left right of the currently selected piece(s)
            fPastDistance = dist; 
            pSprite = tempRopeSprite;
            index = i;
          }
        }
        SetSpriteDirection(previousRopeSprite, pSprite);
        fPastDistance = 3.0f;
        previousRopeSprite = pSprite;
        distanceCheckPoint = pSprite.GetMidPosition();
        // If nothing matched, pSprite and index keep their previous values. The index is clamped
        // so the removal stays in range.
        if (index >= list_ToSort.Count)
        {
          index = list_ToSort.Count - 1;
        }
        list_Sorted.Add(list_ToSort[index]);
        list_ToSort.RemoveAt(index);
      }
      
      return list_Sorted;
    }

    /*
     * This method determines the relevant direction of the sprite that would be placed next in the list_Sorted list
     *
     * Params:
     *  currentSprite: This is the current rope sprite that has been sorted into the list
     *  spriteToCheck: This is the sprite we are going to set the direction of that will be sorted into the array
     *
     * Returns:
     *  true if it determines currentSprite should be sorted into the list with the direction being set in it
     */
    private bool CheckSpriteDirection(LockItLinkRopeSprite currentSprite, LockItLinkRopeSprite spriteToCheck)
    {
      // The tolerance is 10% of the first visible symbol's size. For example, a symbol 200 wide
      // gives 20. Row 1 is used because row 0 is the empty padding rect.
      float fixDistX = ( symbolRects[ 0 ][ 1 ].w * 0.1f );
      float fixDistY = ( symbolRects[ 0 ][ 1 ].h * 0.1f );
      PhantomPoint currentSpriteMidPosition = currentSprite.GetMidPosition();
      PhantomPoint checkSpriteMidPosition = spriteToCheck.GetMidPosition();

      // A corner is never followed directly by another corner.
      if(currentSprite.IsCorner && spriteToCheck.IsCorner)
      {
        return false;
      }
      
      if (currentSprite.IsCorner) //its a corner
      {
        if (currentSprite.CornerLocation == LockItLinkRopeSprite.TOP_LEFT_CORNER)
        {
          if (currentSprite.IsInnerCorner)
          {
            if (currentSpriteMidPosition.x + fixDistX <= checkSpriteMidPosition.x)
            {
              return true;
            }
          }
          else
          {
            if (currentSpriteMidPosition.y + fixDistY <= checkSpriteMidPosition.y)
            {
              return true;
            }
          }
        }
        else if (currentSprite.CornerLocation == LockItLinkRopeSprite.TOP_RIGHT_CORNER)
        {
          if (currentSprite.IsInnerCorner)
          {
            if (currentSpriteMidPosition.y + fixDistY <= checkSpriteMidPosition.y)
            {
              return true;
            }
          }
          else
          {
            if (currentSpriteMidPosition.x - fixDistX >= checkSpriteMidPosition.x)
            {
              return true;
            }
          }
        }
        else if (currentSprite.CornerLocation == LockItLinkRopeSprite.BOTTOM_RIGHT_CORNER)
        {
          if (currentSprite.IsInnerCorner)
          {
            if (currentSpriteMidPosition.x - fixDistX >= checkSpriteMidPosition.x)
            {
              return true;
            }
          }
          else
          {
            if (currentSpriteMidPosition.y - fixDistY >= checkSpriteMidPosition.y)
            {
              return true;
            }
          }
        }
        else if (currentSprite.CornerLocation == LockItLinkRopeSprite.BOTTOM_LEFT_CORNER)
        {
          if (currentSprite.IsInnerCorner)
          {
            if (currentSpriteMidPosition.y - fixDistY >= checkSpriteMidPosition.y)
            {
              return true;
            }
          }
          else
          {
            if (currentSpriteMidPosition.x + fixDistX <= checkSpriteMidPosition.x)
            {
              return true;
            }
          }
        }
      }
      else if ( spriteToCheck.IsCorner )
      {
        if (currentSprite.Direction == LockItLinkRopeSprite.GOING_TO_RIGHT && currentSpriteMidPosition.x + fixDistX <= checkSpriteMidPosition.x 
          && ( spriteToCheck.CornerLocation == LockItLinkRopeSprite.BOTTOM_RIGHT_CORNER || 
               spriteToCheck.CornerLocation == LockItLinkRopeSprite.TOP_RIGHT_CORNER ) || 
          currentSprite.Direction == LockItLinkRopeSprite.GOING_TO_BOTTOM && currentSpriteMidPosition.y + fixDistY <= checkSpriteMidPosition.y 
          && ( spriteToCheck.CornerLocation == LockItLinkRopeSprite.BOTTOM_LEFT_CORNER || 
               spriteToCheck.CornerLocation == LockItLinkRopeSprite.BOTTOM_RIGHT_CORNER ) || 
          currentSprite.Direction == LockItLinkRopeSprite.GOING_TO_LEFT && currentSpriteMidPosition.x - fixDistX >= checkSpriteMidPosition.x 
          && ( spriteToCheck.CornerLocation == LockItLinkRopeSprite.BOTTOM_LEFT_CORNER || 
               spriteToCheck.CornerLocation == LockItLinkRopeSprite.TOP_LEFT_CORNER ) ||
          currentSprite.Direction == LockItLinkRopeSprite.GOING_TO_TOP && currentSpriteMidPosition.y - fixDistY >= checkSpriteMidPosition.y 
          && ( spriteToCheck.CornerLocation == LockItLinkRopeSprite.TOP_LEFT_CORNER || 
               spriteToCheck.CornerLocation == LockItLinkRopeSprite.TOP_RIGHT_CORNER ) )
        {
          return true;
        }
      }
      else
      {
        if(currentSprite.Direction == LockItLinkRopeSprite.GOING_TO_RIGHT && currentSpriteMidPosition.x + fixDistX <= checkSpriteMidPosition.x ||
           currentSprite.Direction == LockItLinkRopeSprite.GOING_TO_BOTTOM && currentSpriteMidPosition.y + fixDistY <= checkSpriteMidPosition.y ||
           currentSprite.Direction == LockItLinkRopeSprite.GOING_TO_LEFT && currentSpriteMidPosition.x - fixDistX >= checkSpriteMidPosition.x ||
           currentSprite.Direction == LockItLinkRopeSprite.GOING_TO_TOP && currentSpriteMidPosition.y - fixDistY >= checkSpriteMidPosition.y ||
           AreTwoPointsEqual(currentSpriteMidPosition, checkSpriteMidPosition) )
        {
          return true;
        }
      }

      return false;
    }

    /*
     * This method determines what the direction is for a given rope sprite that is going to be sorted into the list
     *
     * Params:
     *  currentSprite: This is the current rope sprite that has been sorted into the list
     *  foundSprite: This is the sprite we are going to set the direction of that will be sorted into the array
     */
    private void SetSpriteDirection(LockItLinkRopeSprite currentSprite, LockItLinkRopeSprite foundSprite)
    {
      if (!foundSprite.IsCorner )
      {
        PhantomPoint currentMidPosition = currentSprite.GetMidPosition();
        PhantomPoint foundMidPosition = foundSprite.GetMidPosition();
        // The tolerance is relative to x: at x = 500 it is 0.05. This separates horizontal from
        // vertical moves between piece centres.
        float fSmallVariance = currentMidPosition.x * 0.0001f;
        if ( Mathf.Abs( currentMidPosition.x - foundMidPosition.x ) >= fSmallVariance)
        {
          if (currentMidPosition.x < foundMidPosition.x)
          {
            foundSprite.Direction = LockItLinkRopeSprite.GOING_TO_RIGHT;
          }
          else
          {
            foundSprite.Direction = LockItLinkRopeSprite.GOING_TO_LEFT;
          }
        }
        else if ( Mathf.Abs( currentMidPosition.y - foundMidPosition.y ) >= fSmallVariance)
        {
          if (currentMidPosition.y < foundMidPosition.y)
          {
            foundSprite.Direction = LockItLinkRopeSprite.GOING_TO_BOTTOM;
          }
          else
          {
            foundSprite.Direction = LockItLinkRopeSprite.GOING_TO_TOP;
          }
        }
        else
        {
          // Pieces at the same spot keep the previous direction. Corners keep their Direction
          // untouched, which is -1 unless set elsewhere.
          foundSprite.Direction = currentSprite.Direction;
        }
      }
    }

    /*
     * Clears all the lists used in the rope animations
     */
    public void ResetRopeSprites()
    {
      // The inner lists are cleared before the outer one. Any other reference to a returned list
      // will also see it emptied.
      foreach (List<PhantomSprite> list_RopeSprite in list_RopeSprites)
      {
        list_RopeSprite.Clear();
      }
      list_RopeSprites.Clear();
      list_PadlockSprites.Clear();
    }

    /*
     * Draws all rope sprites and animations 
     */
    public void Draw()
    {
      foreach (List<PhantomSprite> list_RopeSprite in list_RopeSprites)
      {
        foreach (PhantomSprite sprite in list_RopeSprite)
        {
          sprite.Draw();
        }
      }
      
      foreach (PhantomSprite padLockSprite in list_PadlockSprites)
      {
        padLockSprite.Draw();
      }
    }

    /*
     * Update all rope sprites and animations 
     */
    public void Update()
    {
      foreach (List<PhantomSprite> list_RopeSprite in list_RopeSprites)
      {
        foreach (PhantomSprite sprite in list_RopeSprite)
        {
          sprite.Update();
        }
      }
      
      foreach (PhantomSprite padLockSprite in list_PadlockSprites)
      {
        padLockSprite.Update();
      }
    }

    // determines if two points are relatively equal to each other
    private bool AreTwoPointsEqual(PhantomPoint point1, PhantomPoint point2)
    {
      float x1 = point1.x;
      float y1 = point1.y;
      float x2 = point2.x;
      float y2 = point2.y;
      return AreTwoFloatsEqual(x1, x2) && AreTwoFloatsEqual(y1, y2);
    }

    //determines if two floats are relatively equal to each other
    private bool AreTwoFloatsEqual(float one, float two)
    {
      // The tolerance is 0.1% of the first value. For example, 400 allows 0.4. When the first
      // value is 0, only an exact match counts.
      float fix = one * 0.001f;
      if (Mathf.Abs(one - two) <= fix)
      {
        return true;
      }

      return false;
    }
  }
}
