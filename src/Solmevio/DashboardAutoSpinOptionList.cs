/*
 * Builds a vertical list of auto-spin option buttons from one prefab, placing each by the order it
 * was added; ClearCells destroys them all so the list can be rebuilt.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Solmevio {
    public class DashboardAutoSpinOptionList : MonoBehaviour {

        [SerializeField]
        private DashboardAutoSpinOptionListCell cellPrefab = null;

        [SerializeField]
        private Transform firstElementPosition = null;

        private List<DashboardAutoSpinOptionListCell> cells = new List<DashboardAutoSpinOptionListCell>();


        private static readonly float ELEMENT_Y_OFFSET = 35f;


        public void AddCell(int numberOfSpins, Action<int> buttonPressed) {
            Vector3 newPosition = firstElementPosition.localPosition;
            // Each new cell sits one step above the previous one: the third cell (Count 2) goes 70
            // above the first position.
            newPosition.y += ELEMENT_Y_OFFSET * cells.Count;

            DashboardAutoSpinOptionListCell cell = Instantiate(cellPrefab);
            cell.SetupCell(numberOfSpins, buttonPressed);
            cell.transform.SetParent(transform);
            cell.transform.localScale = Vector3.one;
            cell.transform.localPosition = newPosition;

            cells.Add(cell);
        }

        public void ClearCells() {
            foreach (var cell in cells) {
                Destroy(cell.gameObject);
            }
            // Emptying the list resets Count, so the next AddCell starts at the first position
            // again.
            cells.Clear();
        }
    }
}
