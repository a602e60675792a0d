/*
 * Dismisses the cell by sliding it left by its own width, then passes itself to the dismiss
 * callback once the tween completes.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Solmevio {
    public class InGameActiveEventDisplay : ActiveEventDisplay {

        protected override void CloseCell() {
            state = CellState.CLOSING;

            RectTransform myTransform = (RectTransform) base.gameObject.transform;

            LeanTween.moveX(myTransform, myTransform.anchoredPosition.x - myTransform.rect.width, CELL_DISMISS_TIME).onComplete = () => {
                onDismissedAction(this);
            };
        }
    }
}
