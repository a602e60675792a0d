namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.LuckyTreeHD
{
    /// <summary>
    /// Pay table for this game. It keeps only the first page sprite as the visible one and ignores
    /// a return-to-game press that comes during the return transition.
    /// </summary>
    public class LuckyTreeHDHydraPaychart : HydraPaychart
    {
        // ctr. -----------------------------------------------
        public LuckyTreeHDHydraPaychart()
        {
        } // end ctr.

        // Don't Show page indicator logic for this game.
        // AddPaychartPageSprite -----------------------------------------------
        override public void AddPaychartPageSprite(PhantomSprite sprite)
        {
            // Add sprite
            pList_PayglassPageSprites.Add(sprite);

            // Assign it
            pSprite_Payglass = pList_PayglassPageSprites[0];

            // Set flag to let paychart know we're using sprites as pages
            bUsingSpritesAsPages = true;
        } // end AddPaychartPageSprite

        // HandleReturnToGameButton -----------------------------------------------
        protected override void HandleReturnToGameButton(ButtonEvent e)
        {
            // if paychart is in a transition to game state, 
            // we do not allow to return to game from the paychart again.
            if (ePaychartState == HydraPaychartEnums.STATE_PAY_CHARTS_CLOSING)
            {
                // Without this guard a second press would start the return transition again while
                // it is already running.
                return;
            }

            base.HandleReturnToGameButton(e);
        } // end HandleReturnToGameButton

    } // end class LuckyTreeHDHydraPaychart

}// end namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.LuckyTreeHD
