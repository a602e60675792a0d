/*
 * Base modal for spin-to-win. Static Show picks one prefab from the data: the ended or congrats
 * prefab for those modal types, and otherwise a chained, one-, two- or three-game variant, which
 * is then configured. One static instance shared with the subclasses keeps at most one such modal
 * open. Configure uses the prefab's existing bet text as a format template, and subclasses extend
 * it to fill the description. Destroying any variant refreshes player info from the server.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Solmevio
{
    public class Spin2WinModal : Modal
    {
        /// <summary>
        /// Shared by the base class and all subclasses, so any open variant blocks new ones.
        /// </summary>
        protected static Spin2WinModal instance = null;

        //
        // Fields
        //

        [SerializeField]
        protected Text DescriptionText;
        [SerializeField]
        protected Text MinimumBetText;

        //
        // Methods
        //

        public static void Show(ApiSpin2WinData spin2WinData)
        {
            if (instance == null)
            {
                if (spin2WinData.modal != null)
                {
                    // start falls through to selection by game count; ended and congrats return
                    // without Configure, so their prefab text stays as authored.
                    switch (spin2WinData.modal)
                    {
                        case Spin2WinModalType.start:
                            break;
                        case Spin2WinModalType.expired:
                            instance = Utils.LoadAndInstantiatePrefab<Spin2WinModal>("Prefabs/Spin2WinModal-Ended");
                            return;
                        case Spin2WinModalType.congrats:
                            instance = Utils.LoadAndInstantiatePrefab<Spin2WinModal>("Prefabs/Spin2WinModal-Congrats");
                            return;
                    }
                }

                if (spin2WinData.games != null)
                {
                    // The chained variant takes precedence when more than one challenge is in the
                    // chain, whatever the game count.
                    if (spin2WinData.chainedData != null && spin2WinData.chainedData.totalSpin2Wins != null && ((long)spin2WinData.chainedData.totalSpin2Wins) > 1)
                    {
                        instance = Utils.LoadAndInstantiatePrefab<Spin2WinModalChained>("Prefabs/Spin2WinModal-Chained");
                    }
                    else if (spin2WinData.games.Count == 1)
                    {
                        instance = Utils.LoadAndInstantiatePrefab<Spin2WinModal1Game>("Prefabs/Spin2WinModal-1Game");
                    }
                    else if (spin2WinData.games.Count == 2)
                    {
                        instance = Utils.LoadAndInstantiatePrefab<Spin2WinModal2Game>("Prefabs/Spin2WinModal-2Games");
                    }
                    else if (spin2WinData.games.Count >= 3)
                    {
                        instance = Utils.LoadAndInstantiatePrefab<Spin2WinModal3Game>("Prefabs/Spin2WinModal-3Games");
                    }

                    // Instance is still null if games is an empty list, since no branch
                    // above matches a count of zero.
                    if (instance != null)
                    {
                        instance.Configure(spin2WinData);
                    }
                }
            }
        }

        public static void ShowMinBet(ApiSpin2WinData spin2WinData)
        {
            // Shown only when no modal is open and the qualifying bet is above zero.
            if (instance == null && spin2WinData.qualifyingBetAmount != null && ((long)spin2WinData.qualifyingBetAmount) > 0)
            {
                instance = Utils.LoadAndInstantiatePrefab<Spin2WinModal>("Prefabs/Spin2WinModal-MinBet");
                instance.Configure(spin2WinData);

                return;
            }
        }

        public static void DismissModal()
        {
            if (instance != null)
            {
                instance.Close();
            }
        }

        void OnDestroy()
        {
            PlayerInfo.UpdateFromServer();
        }

        protected void ThreeGamePlayNow()
        {
            // The modal is closed first, then the manager routes the player toward the lobby.
            DismissModal();
            Spin2WinManager.Spin2WinThreeGamePlayNow();
        }

        protected virtual void Configure(ApiSpin2WinData spin2WinData)
        {
            if (spin2WinData.qualifyingBetAmount != null)
            {
                // The prefab text serves as the format string, so a template like "Min bet {0}"
                // with 500 becomes "Min bet 500"; configuring twice would find no placeholder
                // left.
                MinimumBetText.text = string.Format(MinimumBetText.text, ((long)spin2WinData.qualifyingBetAmount));
            }
            else
            {
                MinimumBetText.text = String.Empty;
            }
        }

        protected string GetExpiryString(ApiSpin2WinData spin2WinData)
        {
            // A server-supplied end string wins; otherwise the expiry in ms since the Unix epoch
            // is converted to local time and shown as hour:minutes, AM/PM, then day/month.
            if (spin2WinData.endDateString != null)
            {
                return spin2WinData.endDateString;
            }

            // Give hour in local time
            long expiryMillis = spin2WinData.expiresMillis;
            System.DateTime expiry = new System.DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            expiry = expiry.AddMilliseconds(expiryMillis);
            TimeZoneInfo tzi = TimeZoneInfo.Local;
            expiry = TimeZoneInfo.ConvertTimeFromUtc(expiry, tzi);

            return expiry.ToString("h:mm tt dd/MM");
        }
    }
}
