/*
 * Single-game variant: it shows the game's tile and fills the description placeholders with the
 * threshold, game display name, expiry text and credit award, in that order. Its play button loads
 * that game from the modal.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Solmevio
{
    public class Spin2WinModal1Game : Spin2WinModal
    {
        [SerializeField]
        Image SlotImage;
        SlotInfo slotInfo;

        protected override void Configure(ApiSpin2WinData spin2WinData)
        {
            base.Configure(spin2WinData);

            var gameNames = new List<string> { spin2WinData.games[0].name };
            var slotInfoResult = SlotInfoManager.GetSlotInfoList(gameNames);

            // If the lookup returns null, slotInfo stays null and the play button does nothing.
            if (slotInfoResult != null)
            {
                slotInfo = slotInfoResult[0];
                SlotImage.sprite = slotInfoResult[0].StandardTile;
            }

            DescriptionText.text = string.Format(DescriptionText.text, spin2WinData.totalSpinsThreshold, spin2WinData.games[0].display_name, GetExpiryString(spin2WinData), spin2WinData.creditsAward);
        }

        public void PlayButtonClicked()
        {
            if (slotInfo != null)
            {
                Play4FunLoading.LoadGame(slotInfo, EnterGameSource.SPIN_2_WIN_MODAL);
            }
        }
    }
}
