/*
 * Stacks active-event cells in a dashboard column, with the newest in the first slot and older
 * ones pushed upward by a fixed step. AddCell picks a prefab by event type, gives RemoveCell to
 * the cell as its dismiss callback and inserts it at the front. Both adding and removing re-tween
 * every cell to its slot. The list is created in Start, so cells can only be added or removed
 * after Start has run.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Solmevio {
    public class DashboardActiveEventList : MonoBehaviour {

        [SerializeField]
        private ActiveEventDisplay cellPrefabHotOffer = null;
        [SerializeField]
        private ActiveEventDisplay cellPrefabSneakPeek = null;
        [SerializeField]
        private ActiveEventDisplay cellPrefabSpin2Win = null;

        [SerializeField]
        private Transform firstElementPosition = null;

        private List<ActiveEventDisplay> cells;


        /// <summary>
        /// Vertical gap between slots: cell i is tweened to the first position's y plus i times
        /// this, so index 2 lands 200 above the first slot.
        /// </summary>
        private static readonly float ELEMENT_Y_OFFSET = 100f;
        private static readonly float TWEEN_TIME = 0.8f;

        // Use this for initialization
        void Start() {
            cells = new List<ActiveEventDisplay>();
        }

        public void AddCell(ActiveEventDisplay.ActiveEventType type, Color tintColor, DashboardColorScheme colorScheme, Action cellSelected) {
            Vector3 newPosition = firstElementPosition.localPosition;
            // The new cell starts one step below the first slot, so the tween slides it up into
            // place.
            newPosition.y -= ELEMENT_Y_OFFSET;

            ActiveEventDisplay cell = null;
            switch (type) {
                case ActiveEventDisplay.ActiveEventType.HOT_OFFER:
                    cell = Instantiate(cellPrefabHotOffer);
                    break;
                case ActiveEventDisplay.ActiveEventType.SNEAK_PEEK:
                    cell = Instantiate(cellPrefabSneakPeek);
                    break;
                case ActiveEventDisplay.ActiveEventType.SPIN_2_WIN:
                    cell = Instantiate(cellPrefabSpin2Win);
                    break;
            }
            // RemoveCell is handed to the cell so the cell can later ask this list to untrack and
            // destroy it.
            cell.SetupCell(type, RemoveCell, tintColor, colorScheme, cellSelected);
            cell.transform.SetParent(transform);
            cell.transform.localScale = Vector3.one;
            cell.transform.localPosition = newPosition;

            // Index 0 is the first slot, so the new cell takes it and every existing cell moves up
            // one slot.
            cells.Insert(0, cell);

            ReadjustCellPositioning();
        }

        public void RemoveCell(ActiveEventDisplay cell) {
            int cellIndex = cells.IndexOf(cell);
            if (cellIndex >= 0) {
                cells.Remove(cell);
                Destroy(cell.gameObject);
                ReadjustCellPositioning();
            } else {
                Assert.Fail("Tried to remove a cell from DashboardActiveEventList that wasn't tracked in the list!");
            }
        }

        /// <summary>
        /// Tweens every cell, not just the ones that changed, over TWEEN_TIME seconds; for example,
        /// after index 0 of three cells is removed, the remaining two slide down to offsets 0 and
        /// 100.
        /// </summary>
        private void ReadjustCellPositioning() {
            for (int i = 0; i < cells.Count; i++) {
                LeanTween.moveLocalY(cells[i].gameObject, (i * ELEMENT_Y_OFFSET) + firstElementPosition.localPosition.y, TWEEN_TIME).setEase(LeanTweenType.easeInOutQuint);
            }
        }
    }
}
