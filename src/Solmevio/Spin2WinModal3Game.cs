/*
 * Three-game variant that fills threshold, expiry and award into the description and sends Play
 * Now to the lobby instead of loading one game.
 */
using UnityEngine;

namespace Solmevio
{
    public class Spin2WinModal3Game : Spin2WinModal
    {
        protected override void Configure(ApiSpin2WinData spin2WinData)
        {
            base.Configure(spin2WinData);

            DescriptionText.text = string.Format(DescriptionText.text, spin2WinData.totalSpinsThreshold, GetExpiryString(spin2WinData), spin2WinData.creditsAward);
        }

        public void ClickPlayNowButton()
        {
            ThreeGamePlayNow();
        }
    }
}
