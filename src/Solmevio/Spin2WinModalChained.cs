/*
 * Configures a Spin2Win modal for one step in a chain of games. It looks up the current, previous
 * and next games, fills in their tiles, formats the description and footer text from the offer
 * data, and shows progress as current/total. Only the current game is kept, so the play button can
 * load it later. A missing previous or next game hides that tile and its marker instead of
 * failing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Solmevio
{
    public class Spin2WinModalChained : Spin2WinModal
    {
        [SerializeField]
        private Image SlotImageCurrent;

        [SerializeField]
        private Image SlotImagePrev;

        [SerializeField]
        private Image SlotImageNext;

        [SerializeField]
        private Text LockImage;

        [SerializeField]
        private Text CheckImage;

        [SerializeField]
        private Text ProgressText;

        [SerializeField]
        private Text BottomTextWithMinBet;

        [SerializeField]
        private Text BottomTextWithoutMinBet;

        /// <summary>
        /// Set only when the lookup for the current game succeeds; PlayButtonClicked does nothing
        /// while it is null.
        /// </summary>
        private SlotInfo slotInfoCurrent;

        protected override void Configure(ApiSpin2WinData spin2WinData)
        {
            // This local shadows the field, so the field is assigned through this below. Only the
            // first entry in games is used.
            var slotInfoCurrent = SlotInfoManager.GetSlotInfoList(new List <String> {spin2WinData.games[0].name});

            if(slotInfoCurrent != null && slotInfoCurrent.Count > 0)
            {
                this.slotInfoCurrent = slotInfoCurrent[0];
                SlotImageCurrent.sprite = slotInfoCurrent[0].StandardTile;
            }

            var slotInfoPrev = SlotInfoManager.GetSlotInfoList(new List <String> {spin2WinData.chainedData.prevGame});

            if (slotInfoPrev != null && slotInfoPrev.Count > 0)
            {
                SlotImagePrev.sprite = slotInfoPrev [0].StandardTile;
            }
            else
            {
                // With no previous game, its tile and check mark are hidden; the next game and its
                // lock are handled the same way below.
                SlotImagePrev.enabled = false;
                CheckImage.enabled = false;
            }

            var slotInfoNext = SlotInfoManager.GetSlotInfoList(new List <String> {spin2WinData.chainedData.nextGame});

            if (slotInfoNext != null && slotInfoNext.Count > 0)
            {
                SlotImageNext.sprite = slotInfoNext [0].StandardTile;
            }
            else
            {
                SlotImageNext.enabled = false;
                LockImage.enabled = false;
            }

            // The label's existing text is used as the format string: {0} is the spin threshold,
            // {1} the game's display name and {2} the credit award. The formatted result replaces
            // the template, so a second Configure call would format text that has no placeholders
            // left.
            DescriptionText.text = string.Format(DescriptionText.text, spin2WinData.totalSpinsThreshold, spin2WinData.games[0].display_name, spin2WinData.creditsAward);

            // Exactly one footer is active. With a qualifying bet, the min-bet footer receives {0}
            // the bet and {1} the expiry; otherwise the other footer receives {0} the expiry.
            if (spin2WinData.qualifyingBetAmount.HasValue)
            {
                BottomTextWithMinBet.gameObject.SetActive (true);
                BottomTextWithoutMinBet.gameObject.SetActive (false);

                BottomTextWithMinBet.text = String.Format(BottomTextWithMinBet.text, 
                    spin2WinData.qualifyingBetAmount.Value,                            
                    GetExpiryString (spin2WinData));
            }
            else
            {
                BottomTextWithMinBet.gameObject.SetActive (false);
                BottomTextWithoutMinBet.gameObject.SetActive (true);

                BottomTextWithoutMinBet.text = String.Format(BottomTextWithoutMinBet.text,
                    GetExpiryString (spin2WinData));
            }

            // For example, currentSpin2WinNumber 2 with totalSpin2Wins 5 displays as 2/5.
            ProgressText.text = spin2WinData.chainedData.currentSpin2WinNumber.ToString() + "/" + spin2WinData.chainedData.totalSpin2Wins.ToString();
        }

        public void PlayButtonClicked ()
        {
            if (slotInfoCurrent != null) {
                Play4FunLoading.SafeLoadGame (slotInfoCurrent, EnterGameSource.SPIN_2_WIN_MODAL, null);
            }
        }
    }
}
