/*
 * Loads the ZeusIII reel strips and symbol pays from mathLoader: "Main" strips go into slot 0,
 * "Free" strips into slot 1. Pays are copied into the caller's table.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.ReelBoost.ZeusIII {
    public abstract class ZeusIIIMathClass : HydraReelBoostMathClass {
        protected ZeusIIIMathClass() { }

        protected override void CreateReelProbs() {
            iReelProbs[0] = mathLoader.GetReelProbs("Main");
        }

        protected override void CreateFreeSpinReelProbs() {
            iReelProbs[1] = mathLoader.GetReelProbs("Free");
        }

        public override void InitSymbolPays(int[][] slotGameSymbolPays) {
            int[][] mPays = mathLoader.GetSymbolPayArray(0);

            // Reads exactly 17 pay rows from table 0, so that table needs at least 17.
            for (int i = 0; i < 17; i++) {
                AddSymbolPay(i, mPays[i]);

            }

            for (int i = 0; i < MAX_SYMBOL_COUNT; i++) {
                for (int j = 0; j < m_iNumberOfReels; j++) {
                    slotGameSymbolPays[i][j] = GetSymbolPay(i, j);
                }
            }
        }
    }
}
