/*
 * Runs a slot game without a server. SubmitSpinData builds a spin response locally from PlayerInfo
 * and the current spin totals, updates the guest bankroll, and passes the response straight to
 * HandleSubmittedSpinReturnData. StartGuestGame creates the controller and sets slotInfo and
 * slotGame before it calls Init.
 */
using System;
using RENNOTIA.Foundation.Slot;
using Solmevio;
using UnityEngine;
using RENNOTIA.Foundation;

namespace RENNOTIA.Foundation
{
    public class GuestPlayGameController : P4FSGSlotGameController
    {
        public static void StartGuestGame(SlotInfo slotInfo)
        {
            GameObject go = new GameObject(typeof(GuestPlayGameController).Name);
            GuestPlayGameController gsgc = go.AddComponent<GuestPlayGameController>();

            gsgc.slotInfo = slotInfo;
            // Takes whichever SlotGame the scene holds; if there is none, this is null.
            gsgc.slotGame = (SlotGame)FindObjectOfType(typeof(SlotGame));

            gsgc.Init();
        }

        protected override void InitalBar()
        {
            GameObject barPrefab = GameObject.Instantiate(Resources.Load("Prefabs/GuestPlayDashboard", typeof(GameObject))) as GameObject;
            // Instantiate gives the copy a "(Clone)" suffix, so it is renamed to the fixed name
            // InGameDashboard.
            barPrefab.name = "InGameDashboard";
            DebugManager.RegisterCheatEnabled(OnCheatEnabled);
        }

        protected override void GetBetData()
        {
            Play4FunLoading.GameLoaded();
            slotGame.ApplyBetScaling(PlayerInfo.DenominationsPhantomArrayList, PlayerInfo.DefaultDenomination);
        }

        protected override void SubmitSpinData()
        {
            // The waiting flag and timer are set as for a real request, but the response is
            // handled synchronously at the end of this method.
            StaticClient.SetWaitingForServerResponse(true);
            waitingForSpinResponseTimer = PhantomUtil.PhantomGetTimeMS();

            ApiSpinGoodResponse response = new ApiSpinGoodResponse
            {
                userCurrency = new ApiUserCurrencyData(),
                defaultBetAmount = 25,
                tempUnlockExpired = false,
                lastLevelXp = 0,
                levelUpBonus = 0,
                userProgression = new ApiUserProgressionData()
                {
                    experience = PlayerInfo.Experience - totalCreditsBetForSpin,

                    level = PlayerInfo.Level,
                },
                didLevelUp = PlayerInfo.Experience > PlayerInfo.LevelMaxXP,
                betAmounts = PlayerInfo.Denominations,
                previousSpinTimestamp = TimeManager.UnixTimeInMs,
                nextLevelXp = PlayerInfo.LevelMaxXP
            };

            // The bankroll update receives bet plus win: a 50 bet with 20 won passes 70. The
            // response then reports whatever bankroll PlayerInfo holds after the update.
            PlayerInfo.UpdateGuestPlayBankroll(totalCreditsBetForSpin + totalCreditsWonForSpin);

            response.userCurrency.credits = PlayerInfo.GetGuestPlayBankroll();

            HandleSubmittedSpinReturnData(response);
        }

        public override void HandleSubmittedSpinReturnData(ApiSpinGoodResponse data)
        {
            Play4FunLoadingModal.DismissModal();
            PlayerInfo.UpdateGPWithSpinData(data);

            FinishSpin();
            // Bet amounts are reloaded only on a level-up, which here means Experience was above
            // LevelMaxXP when the response was built.
            if (data.didLevelUp)
            {
                slotGame.SetBetPerLineAmounts(PlayerInfo.DenominationsPhantomArrayList, PlayerInfo.DefaultDenomination, false);
            }
            TrackSpinCompleted();
            ResetVarsForNextSpin();

            if (autoSpinActive)
            {
                float deltaTime = Time.time - autoSpinDelayTimer;

                // A winning spin waits at least 2 seconds before the next auto-spin. With
                // deltaTime 0.5, the next spin is invoked 1.5 seconds later. A spin with no
                // payout, or one already past 2 seconds, spins again at once.
                if (!spinHadPayout || deltaTime > 2.0f)
                {
                    DoAutoSpin();
                }
                else
                {
                    float waitTimeForMinimumDelay = 2.0f - deltaTime;
                    Invoke("DoAutoSpin", waitTimeForMinimumDelay);
                }
            }

            PerformanceTracking.TransactionEnd(PerformanceTracking.SpinInGameTransaction);
        }
    }

}
