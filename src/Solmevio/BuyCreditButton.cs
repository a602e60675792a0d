/*
 * One store package button. It switches its credit label's font size between normal and sale
 * layouts and shows or hides the old-credits and strikethrough texts.
 */
using UnityEngine;
using UnityEngine.UI;
using RENNOTIA.Foundation;

namespace Solmevio {
    public class BuyCreditButton : MonoBehaviour {

        public Button           button;
        public Text             header;
        public Text             creditValue;
        public Text             creditsText;
        public Text             oldCreditsText;
        public Text             dollarValueText;
        public Text             strikethroughText;
        public bool             isTopRow;

        /// <summary>
        /// In sale state the top-row value shrinks from 50 to 35, while the bottom row stays at 40.
        /// </summary>
        public const int CREDIT_FONT_SIZE_TOP_NORMAL    = 50;
        public const int CREDIT_FONT_SIZE_BOT_NORMAL    = 40;
        public const int CREDIT_FONT_SIZE_TOP_SALE      = 35;
        public const int CREDIT_FONT_SIZE_BOT_SALE      = 40;

        public void buttonHasSale(bool has_sale) {
            oldCreditsText.enabled = has_sale;
            strikethroughText.enabled = has_sale;
            if (has_sale) {
                useSaleFont();
            } else {
                useNormalFont();
            }
        }

        public void setStrikethroughLength() {
            var dash = string.Empty;
            // One underscore per character of the old value: "1,000" gives "_____". Call this
            // after oldCreditsText is set.
            for (var i = 0; i < oldCreditsText.text.Length; i++) {
                dash += "_";
            }
            strikethroughText.text = dash;
        }

        private void useNormalFont() {
            if (isTopRow) {
                creditValue.fontSize = CREDIT_FONT_SIZE_TOP_NORMAL;
            } else {
                creditValue.fontSize = CREDIT_FONT_SIZE_BOT_NORMAL;
            }
        }

        private void useSaleFont() {
            if (isTopRow) {
                creditValue.fontSize = CREDIT_FONT_SIZE_TOP_SALE;
            } else {
                creditValue.fontSize = CREDIT_FONT_SIZE_BOT_SALE;
            }
        }
}

}
