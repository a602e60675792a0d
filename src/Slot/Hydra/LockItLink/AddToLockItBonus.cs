/*
 * Decides when the add-to-lockit bonus runs and feeds newly found lockit cells into the grid.
 * CheckForAndAddNewLockitCells asks the grid source for containers of cells not yet in the grid.
 * While the grid's main clump is empty, those cells only count if a single row holds enough of
 * them, and then only that row's cells are kept. The bonus info is queued while the grid reports
 * new cells. InitAddToLockitBonus hands the added and consolidated cells to the visuals, and
 * UpdateAddToLockitBonus consolidates the grid and ends the bonus once the visuals report they are
 * done.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.LockItLink
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    public class AddToLockitBonus
    {
        private INotificationSubscriber checkForGridUpdateSubscriber;
        private LockitGrid lockitGrid;
        private ILockitGridSource lockitGridSource;
        private BonusInformation lockitBonusInfo;
        private IBonusController bonusController;
        private ILockitBonusVisuals lockitBonusVisuals;
        /// <summary>
        /// Minimum number of new cells on one row needed to start lockit while the main clump is
        /// still empty.
        /// </summary>
        private int iInitialCellCountNeeded;

        public AddToLockitBonus(ILockitGridSource source, LockitGrid grid, BonusInformation bonusInfo, IBonusController controller, ILockitBonusVisuals visuals, int iMinInitialCellCount)
        {
            this.lockitGridSource = source;
            this.lockitGrid = grid;
            this.lockitBonusInfo = bonusInfo;
            this.bonusController = controller;
            this.lockitBonusVisuals = visuals;
            this.iInitialCellCountNeeded = iMinInitialCellCount;
        }

        /// <summary>
        /// Nothing is queued unless the grid has new cells; otherwise the bonus info is pushed to
        /// the front or appended to the end.
        /// </summary>
        public void AddAddToLockitBonusToQueue(PhantomArrayList<BonusInformation> theQueue, bool bAddToFrontOfQueue = false)
        {
            if (this.ShouldStartAddToLockitBonus())
            {
                if (bAddToFrontOfQueue)
                {
                    theQueue.PushFront(this.lockitBonusInfo);
                }
                else
                {
                    theQueue.Add(this.lockitBonusInfo);
                }
            }
        }

        public void CheckForAndAddNewLockitCells()
        {
            List<CellContainer> newCells = this.lockitGridSource.GetNewCells(this.lockitGrid.CurrentCells);
            // The row gate only applies before any lockit exists; once the main clump holds cells,
            // every new container is passed on unfiltered.
            if (this.lockitGrid.MainClump.IsEmpty())
            {
                int triggeringRow = this.ShouldTriggerLockIt(newCells);
                if (triggeringRow == -1)
                {
                    newCells.Clear();
                }
                else
                {
                    this.RemoveNonTriggeringCells(newCells, triggeringRow);
                }
            }
            if (newCells.Count != 0)
            {
                this.lockitGrid.AddNewCells(newCells);
            }
        }

        /// <summary>
        /// Counts new cells per row (YIndex) across all containers and picks the row with the
        /// highest count. That row is returned if its count reaches the minimum, else -1. Example:
        /// counts {2:3, 3:1} with a minimum of 3 give row 2; with a minimum of 4 they give -1.
        /// </summary>
        private int ShouldTriggerLockIt(List<CellContainer> containers)
        {
            int count = -1;
            if (containers.Count == 0)
            {
                return -1;
            }
            Dictionary<int, int> dictionary = new Dictionary<int, int>();
            foreach (CellContainer container in containers)
            {
                foreach (Cell cell in container.Cells)
                {
                    int yIndex = cell.YIndex;
                    if (dictionary.ContainsKey(yIndex))
                    {
                        dictionary[yIndex] = dictionary[yIndex] + 1;
                    }
                    else
                    {
                        dictionary[yIndex] = 1;
                    }
                }
            }
            int key = -1;
            // Strict greater-than means a tied row never replaces the one already chosen.
            foreach (int row in dictionary.Keys)
            {
                if (key == -1)
                {
                    key = row;
                }
                else if (dictionary[row] > dictionary[key])
                {
                    key = row;
                }
            }
            if (dictionary[key] >= this.iInitialCellCountNeeded)
            {
                count = key;
            }
            return count;
        }

        /// <summary>
        /// Total number of cells across all given containers.
        /// </summary>
        private int InitialCellCount(List<CellContainer> containers)
        {
            int num = 0;
            for (int i = 0; i < containers.Count; i++)
            {
                num += containers[i].CellCount;
            }
            return num;
        }

        public void InitAddToLockitBonus()
        {
            this.lockitBonusVisuals.AddNewLockits(this.lockitGrid.AddedCells, this.lockitGrid.ConsolidatedCurrentAndAddedCells, this.lockitGrid.InitialClumpReport);
        }

        /// <summary>
        /// Compares every cell's row with the first container's first cell; an empty list gives
        /// false.
        /// </summary>
        private bool AreNewCellsOnTheSameRow(List<CellContainer> containers)
        {
            if (containers.Count == 0)
            {
                return false;
            }
            int yIndex = containers[0].Cells[0].YIndex;
            for (int i = 0; i < containers.Count; i++)
            {
                CellContainer container = containers[i];
                for (int j = 0; j < container.CellCount; j++)
                {
                    if (container.Cells[j].YIndex != yIndex)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        public void OnDestroy()
        {
            this.checkForGridUpdateSubscriber.Unsubscribe();
        }

        public void Reset()
        {
            this.lockitGrid.Reset();
            this.lockitBonusVisuals.Reset();
        }

        /// <summary>
        /// Edits the containers and the list in place, since Cells hands back the container's own
        /// list. Cells off the triggering row are dropped, and containers left empty are removed.
        /// </summary>
        private void RemoveNonTriggeringCells(List<CellContainer> containers, int triggeringRow)
        {
            for (int i = 0; i < containers.Count; i++)
            {
                CellContainer item = containers[i];
                for (int j = 0; j < item.CellCount; j++)
                {
                    Cell cell = item.Cells[j];
                    if (cell.YIndex != triggeringRow)
                    {
                        item.Cells.RemoveAt(j);
                        // Steps back so the cell shifted into this slot is checked. For rows
                        // [1,2,1] with trigger 1, index 1 is removed and the former index 2 is
                        // checked next.
                        j--;
                    }
                }
                if (item.Cells.Count == 0)
                {
                    containers.RemoveAt(i);
                    i--;
                }
            }
        }

        public bool ShouldStartAddToLockitBonus()
        {
            return this.lockitGrid.HasNewCells();
        }

        /// <summary>
        /// Polled repeatedly; the grid is consolidated before EndBonus so the bonus ends with its
        /// final cell layout.
        /// </summary>
        public void UpdateAddToLockitBonus()
        {
            if (this.lockitBonusVisuals.IsCompleted())
            {
                this.lockitGrid.ConsolidateAndCleanEmptyCellContainers();
                this.bonusController.EndBonus();
            }
        }

        /// <summary>
        /// Assigning subscribes at once; OnDestroy unsubscribes whichever subscriber was assigned
        /// last.
        /// </summary>
        public INotificationSubscriber Subscriber
        {
            set
            {
                this.checkForGridUpdateSubscriber = value;
                this.checkForGridUpdateSubscriber.Subscribe();
            }
        }
    }
}
