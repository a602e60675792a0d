/*
 * Cycles one sprite through the info text tiles. Each prep step counts an update, and once the
 * count equals the configured limit, the tile index advances, wraps to 0 after the last tile and
 * the counter resets. During free spins it neither counts nor draws, and it resumes once they end.
 * InitAssets must run before InitCoords or Update, because it creates the sprite they use.
 */
using RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst.FireQueen;

namespace RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst.FireQueen
{
    class FireQueenInfotextManager : HydraInfotextManager
    {
        private PhantomSprite pSprite_Infotext;
        private int iNumUpdatesTillInfotextChange = 0;
        private int iUpdateTracker = 0;
        private bool bIsUpdating = false;

        /// <summary>
        /// iNumUpdatesTillChange is the number of counted prep steps between changes, and the
        /// manager starts in the updating state.
        /// </summary>
        public FireQueenInfotextManager(int iNumInfotexts, int iNumUpdatesTillChange)
            : base(iNumInfotexts)
        {
            // there are 5 infotexts
            iNumUpdatesTillInfotextChange = iNumUpdatesTillChange;
            iUpdateTracker = 0;
            bIsUpdating = true;
        }        

        public override void InitAssets(AssetMap assetMap)
        {
            base.InitAssets(assetMap);
            FireQueenAssetMap fireQueenMap = assetMap as FireQueenAssetMap;
            pSprite_Infotext = new PhantomSprite(fireQueenMap.pTileMap_InfoText);
        }

        public void InitCoords(PhantomRect[] coords)
        {
            pSprite_Infotext.SetMidPosition(coords[(int) FireQueenSlotEnums.COORDS_InfoText].Center());
        }

        public override void Update()
        {
            base.Update();
            pSprite_Infotext.Update();
        }

        public override void Draw()
        {
            if (bIsUpdating)
            {
                base.Draw();
                pSprite_Infotext.Draw();
            }
        }

        /// <summary>
        /// The test is equality, so the counter must hit the limit exactly; with a limit of 0 the
        /// manager is ready at once.
        /// </summary>
        protected override bool IsReadyToChangeInfotext()
        {
            return (iUpdateTracker == iNumUpdatesTillInfotextChange);
        }

        /// <summary>
        /// Skipped while free spins run, so the counter freezes and no change comes due.
        /// </summary>
        protected override void DoUpdatePrepWork()
        {
            if (bIsUpdating)
            {
                base.DoUpdatePrepWork();
                iUpdateTracker++;
            }
        }

        protected override void ChangeInfotextAndResetPrepWork()
        {
            base.ChangeInfotextAndResetPrepWork();
            UpdateInfotextTracker();
            TransInNewInfotext();
            iUpdateTracker = 0;
        }

        /// <summary>
        /// With 5 infotexts the index runs 0, 1, 2, 3, 4 and then wraps to 0.
        /// </summary>
        protected override void UpdateInfotextTracker()
        {
            iInfotextTracker++;
            if (iInfotextTracker == iInfotextCount)
            {
                iInfotextTracker = 0;
            }
        }

        /// <summary>
        /// Any other event type leaves the updating state as it is.
        /// </summary>
        protected override void HandleSwitchInfotextSet(SlotEvent pEvent)
        {
            switch (pEvent.eventType)
            {
                case SlotEventTypes.FREE_SPINS_STARTED:
                    bIsUpdating = false;
                    break;
                case SlotEventTypes.FREE_SPINS_ENDED:
                    bIsUpdating = true;
                    break;
            }
        }

        private void TransInNewInfotext()
        {
            pSprite_Infotext.SetCurrentTile(iInfotextTracker);
        }
    }
}
