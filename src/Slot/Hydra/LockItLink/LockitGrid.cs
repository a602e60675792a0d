using System;
using System.Collections.Generic;
using RENNOTIA.Foundation.Slot.Hydra.LockItLink;
using UnityEngine;

/// <summary>
/// This class is where all the clumping takes place during a lockit bonus.
/// </summary>
namespace RENNOTIA.Foundation.Slot.Hydra.LockItLink
{
  /// <summary>
  /// Holds the lockit clumps. The first batch of cells is clumped by the initial behaviour into
  /// mainClump. Later batches merge into mainClump when adjacent, or stay as separate containers.
  /// </summary>
  public class LockitGrid
  {
    #region Variables

    public delegate void InitialLockitClumpReport( ClumpingReport report );
    
    //all the CellContainers that represent what we will display on the lockit grid: the cells that are active
    private List<CellContainer> currentCells;
    //the cell containers added at a given moment 
    private List<CellContainer> addedCells;
    //the combination of added cell containers and current cell containers 
    private List<CellContainer> consolidatedCurrentAndAddedCells;
    //what will represent all clumped cells into one clump
    private CellContainer mainClump;
    //the test for associating any cells that are adjacent to each other.
    private ICellAdjacencyTest cellAdjacencyTest;
    //the functionality for creating the initial clump
    private IClumpingBehavior initialClumpingBehavior;
    //the initial clump report
    private ClumpingReport initialClumpReport;
    //the delegate that represents what is going to be called when the initial clump is finished
    public InitialLockitClumpReport initialClumpingReportFunc;

    #endregion
    #region Public Methods

    /// <summary>
    /// Initializes a new instance of the <see cref="Hydra.LockItLink.LockitGrid"/> class.
    /// </summary>
    /// <param name="test">How the cells get assigned to different containers and clumps when they're added.</param>
    /// <param name="initialClump">The clumping behavior for the first cells added.</param> 
    public LockitGrid( ICellAdjacencyTest test, IClumpingBehavior initialClump )
    {
      cellAdjacencyTest = test;
      currentCells = new List<CellContainer>();
      addedCells = new List<CellContainer>();
      mainClump = new CellContainer( cellAdjacencyTest );
      initialClumpingBehavior = initialClump;
    }

    /// <summary>
    /// The current cell containers representing clumps of cells.
    /// </summary>
    /// <value>The current cells.</value>
    public List<CellContainer> CurrentCells
    {
      get
      {
        return currentCells;
      }
    }

    /// <summary>
    /// This is the combined clump of added cells and current cells. For UI, after clumping you will want to animate the 
    /// added cells, but present all the cells in a combined clump at the end.
    /// </summary>
    /// <value>The consolidated current and added cells.</value>
    public List<CellContainer> ConsolidatedCurrentAndAddedCells
    {
      get
      {
        // This is null until the first successful AddNewCells and after Reset. After the first
        // clump, it is the same list object as currentCells.
        return consolidatedCurrentAndAddedCells;
      }
    }

    /// <summary>
    /// The added cells.
    /// </summary>
    /// <value>The added cells.</value>
    public List<CellContainer> AddedCells
    {
      get
      {
        return addedCells;
      }
    }

    /// <summary>
    /// The combined mainclump.
    /// </summary>
    /// <value>The main clump.</value>
    public CellContainer MainClump
    {
      get
      {
        return mainClump;
      }
    }

    public ClumpingReport InitialClumpReport
    {
      get { return initialClumpReport; }
    }

    /// <summary>
    /// Clears the instance of all its cell containers.
    /// </summary>
    public void Reset()
    {
      currentCells.Clear();
      addedCells.Clear();
      mainClump.Clear();
      consolidatedCurrentAndAddedCells = null;
    }

    /// <summary>
    /// Adds the new cells to the grid.
    /// </summary>
    /// <param name="newCells">New cells.</param>
    public void AddNewCells( List<CellContainer> newCells )
    {
      initialClumpReport = null;
      // An empty mainClump means this is the first batch. It is also the case again after Reset,
      // or if the earlier initial clump failed.
      if ( mainClump.IsEmpty() )  // Taking those first cells and turning them into a clump.
      {
        initialClumpReport = initialClumpingBehavior.ClumpCells( newCells );
        
        if ( !initialClumpReport.ClumpFailed )
        {
          //if we've got an initial clump, we can start consolidating the new cells
          mainClump.CombineWith( initialClumpReport.ResultContainer );
          mainClump.Sort();
          // addedCells gets a clone, while currentCells holds mainClump itself. Later merges into
          // mainClump therefore do not change what is reported as added.
          addedCells.Add( mainClump.Clone() );
          currentCells.Add( mainClump );
          consolidatedCurrentAndAddedCells = currentCells;
        }
        else
        {
          Debug.LogError( "Your initial clump was deemed to be empty by your clumping behavior!" );
        }
      }
      else
      {
        //if we've already got a main clump, consolidate the new cells with our existing clump
        addedCells = newCells;
        //check every added cell, see if they are adjacent to the main clump at all
        foreach ( CellContainer container in addedCells )
        {
          if ( mainClump.IsAdjacentToAContainer( container ) )
          {
            mainClump.CombineWith( container );
          }
        }

        // Now rechecks the currentCells to see if the Clump absorbs them.
        foreach ( CellContainer container in currentCells )
        {
          if ( mainClump.IsAdjacentToAContainer( container ) )
          {
            mainClump.Consume( container );
          }
        }

        //now we have all our current cells and our added cells in local containers, time to clean the list and empty
        //cell containers
        CleanEmptyCellContainersFromList( currentCells );
        // The consolidation works on clones, so currentCells and mainClump keep their state. The
        // returned list only shows how everything would combine.
        consolidatedCurrentAndAddedCells = ConsolidatePreliminaryCellContainers();
        CleanEmptyCellContainersFromList( consolidatedCurrentAndAddedCells );
      }
    }

    /// <summary>
    /// Get a new list of CellContainers that's a combination of all current and added cells. In lockit, this is used for
    /// checking if the mainClump has been consumed. Afterwards, the added cells will be treated as their own thing.
    /// </summary>
    /// <returns>The preliminary cell results.</returns>
    private List<CellContainer> ConsolidatePreliminaryCellContainers()
    {
      List<CellContainer> currentCellsClone = new List<CellContainer>();
      List<CellContainer> addedCellsClone = new List<CellContainer>();
      for ( int i = 0; i < currentCells.Count; i++ )
      {
        currentCellsClone.Add( currentCells[ i ].Clone() );
      }
      for ( int i = 0; i < addedCells.Count; i++ )
      {
        addedCellsClone.Add( addedCells[ i ].Clone() );
      }
      return Consolidate( addedCellsClone, currentCellsClone );
    }

    /// <summary>
    /// Cleans the empty cell containers from the current list.
    /// </summary>
    public static void CleanEmptyCellContainersFromList( List<CellContainer> containers )
    {
      //really backwards to account for deletions.
      for ( int i = containers.Count - 1; i > -1; i-- )
      {
        if ( containers[ i ].IsEmpty() )
        {
          containers.RemoveAt( i );
        }
      }
    }

    /// <summary>
    /// Determines if there are new cells.
    /// </summary>
    /// <returns><c>true</c> if there are added cells; otherwise, <c>false</c>.</returns>
    public bool HasNewCells()
    {
      return !( addedCells.Count == 0 );
    }

    #endregion

    #region Private Methods
    /// <summary>
    /// Consolidates the specified cells just added, and cells we already have. This is the current clumping algorithm
    /// for container containers.
    /// </summary>
    /// <returns>The consolidate.</returns>
    /// <param name="cellsJustAdded">Cells just added.</param>
    /// <param name="cellsWeAlreadyHave">Cells we already have.</param>
    private List<CellContainer> Consolidate( List<CellContainer> cellsJustAdded, List<CellContainer> cellsWeAlreadyHave )
    {
      // Empty containers are left out before the pairwise merge.
      foreach ( CellContainer container in cellsJustAdded )
      {
        if ( !container.IsEmpty() )
        {
          cellsWeAlreadyHave.Add( container );
        }
      }

      //Combine any cells that are adjacent.
      for ( int i = 0; i < cellsWeAlreadyHave.Count; i++ )
      {
        for ( int j = 0; j < cellsWeAlreadyHave.Count; j++ )
        {
          if ( i != j )//don't test against youself. of course they are all adjacent.
          {
            if ( cellsWeAlreadyHave[ i ].Equals( cellsWeAlreadyHave[ j ] ) || cellsWeAlreadyHave[ i ].IsAdjacentToAContainer( cellsWeAlreadyHave[ j ] ) )
            {
              //best to consume into the main clump cellContainer if two are adjacent
              if ( cellsWeAlreadyHave[ j ] == mainClump )
              {
                cellsWeAlreadyHave[ j ].Consume( cellsWeAlreadyHave[ i ] );
              }
              else
              {
                cellsWeAlreadyHave[ i ].Consume( cellsWeAlreadyHave[ j ] );
              }
            }
          }
        }
      }
      return cellsWeAlreadyHave;
    }

    //testing only
    public void ConsolidateAndCleanEmptyCellContainers()
    {
      // addedCells is passed directly here, so its non-empty containers join currentCells before
      // addedCells is cleared.
      currentCells = Consolidate( addedCells, currentCells );
      CleanEmptyCellContainersFromList( currentCells );
      addedCells.Clear();
      initialClumpReport = null;
    }

    #endregion
  }
}
