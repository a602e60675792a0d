/*
 * Two-game variant: it shows both tiles and fills the description with the threshold, both display
 * names, expiry and award, in that order. A play button index chooses which game to load.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Solmevio
{
    public class Spin2WinModal2Game : Spin2WinModal
    {
        [SerializeField]
        List<Image> SlotImages;

        List<SlotInfo> slotInfoList;
        /// <summary>
        /// Set on the first accepted click, so a double tap cannot start two loads.
        /// </summary>
        bool hasBeenClicked;

        protected override void Configure(ApiSpin2WinData spin2WinData)
        {
            base.Configure(spin2WinData);

            var gameNames = new List<string> { spin2WinData.games[0].name, spin2WinData.games[1].name };
            var slotInfoResult = SlotInfoManager.GetSlotInfoList(gameNames);

            if (slotInfoResult != null)
            {
                slotInfoList = slotInfoResult;
                SlotImages[0].sprite = slotInfoResult[0].StandardTile;
                SlotImages[1].sprite = slotInfoResult[1].StandardTile;
            }

            DescriptionText.text = string.Format(DescriptionText.text, spin2WinData.totalSpinsThreshold, spin2WinData.games[0].display_name, spin2WinData.games[1].display_name, GetExpiryString(spin2WinData), spin2WinData.creditsAward);
        }

        public void PlayButtonClicked(int gameNumber)
        {
            // Index 1 with a two-item list loads the second game; any index at or past the count
            // is ignored.
            if (!hasBeenClicked && slotInfoList != null && gameNumber < slotInfoList.Count)
            {
                hasBeenClicked = true;
                Play4FunLoading.LoadGame(slotInfoList[gameNumber], EnterGameSource.SPIN_2_WIN_MODAL);
            }
        }
    }
}
