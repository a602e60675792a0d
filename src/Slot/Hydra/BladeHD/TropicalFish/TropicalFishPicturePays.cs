/*
 * Plays the picture-pay feature over a reel set as a small state machine. InitBonus hands each
 * visible symbol to a control sprite, then queues a transition sprite and the picture-pay
 * animation on one timeline, while a separate timer sprite marks when that timeline ends.
 * UpdateBonus polls the timer to step through the states, and IsFinished reports the last one.
 * TriggerSymbolID should be set before InitBonus to choose which picture-pay animation plays.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.TropicalFish
{
    /*****************PicturePay Feature States************************************
	0 - Initial State. Just waiting for a picturepay trigger
    1 - Performing the transition sprite, then showing the picture pay animation.
    2 - This state waits for the animation to finish before leaving the feature.
    3 - This is the end state since animation is over. The symbols on the reel set
		are handed their fade level back.
	***************************************************************************/

    public class TropicalFishPicturePays
    {
        const int _STATE_INITAIL = 0;
        const int _STATE_PERFORM = 1;
        const int _STATE_PERFORM_OUTRO = 2;
        const int _STATE_END = 3;

        private TropicalFishAssetMap _pAssetMap;
        private HydraReelSet _pSet;
        private int _iSymbolID;
        private int _iState;

        private PhantomSprite _pSprite_PicturePay;
        private PhantomSprite _pSprite_PicturePayTrans;
        private PhantomSprite _pSprite_Timer;
        public PhantomSprite _pSprite_Control;
        private bool bInstaSpinsEnabled;

        public TropicalFishPicturePays(TropicalFishAssetMap pAssetMap, HydraBaseAssetMap pBaseAssetMap, HydraReelSet pSet, bool bInstaSpinning)
        {
            _pAssetMap = pAssetMap;
            bInstaSpinsEnabled = bInstaSpinning;
            _pSprite_Timer = new PhantomSprite();
            _pSprite_Control = new PhantomSprite();
            // Preloads the picture-pay sprite for SYMBOL_A and the transition sprite and sets the
            // initial state; setting TriggerSymbolID later swaps the picture-pay sprite.
            CreateBonusRound(TropicalFishSlotEnums.SYMBOL_A);
        }

        public bool IsFinished
        {
            get { return _iState == _STATE_END; }
        }

        public int TriggerSymbolID
        {
            get { return _iSymbolID; }
            set 
            { 
                _iSymbolID = value;
                _pSprite_PicturePay = _pAssetMap.GetPicturePaySpriteForSymbolID(_iSymbolID);
            }
        }

        public HydraReelSet ReelSet
        {
            set { _pSet = value; }
        }

        /// <summary>
        /// Must be set before InitBonus, because SetFadeOfSymbols assigns this sprite to every
        /// visible symbol.
        /// </summary>
        public PhantomSprite ControlSprite
        {
            set { _pSprite_Control = value; }
        }

        public PhantomSprite PicturePaySprite
        {
            get { return _pSprite_PicturePay; }
        }

        private void CreateBonusRound(int iSymbolID)
        {
            _pSprite_PicturePay = _pAssetMap.GetPicturePaySpriteForSymbolID(iSymbolID);
            _pSprite_PicturePayTrans = _pAssetMap.GetTransitionParticleSprite();
            _iState = _STATE_INITAIL;
        }

        public void InitBonus(HydraReelSet pSet)
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();

            _pSet = pSet;

            SetFadeOfSymbols(false);

            // bInstaSpinsEnabled is set from the constructor flag; when it is set the transition
            // and animation are skipped.
            if (bInstaSpinsEnabled)
            {
                _iState = _STATE_PERFORM;
                return;
            }

            _pSprite_PicturePayTrans.QueueFade(fTime, _pSprite_PicturePayTrans.GetFadeLevel(), 1.0f, 0f);
            _pSprite_PicturePayTrans.QueuePlaySound(fTime, _pAssetMap.pSample_EXPANDING_PIX_PAY_inC);
            _pSprite_PicturePayTrans.QueueStartAnimation(fTime);
            // Without insta-spins the transition starts at once; after 1500 ms the control sprite
            // drops to 0 and the picture-pay appears and animates; after another 1500 ms the
            // transition hides. Example: started at 2000, the timer's dummy action sits at 5000.
            fTime += 1500f;
            _pSprite_Control.QueueFade(fTime, _pSprite_Control.GetFadeLevel(), 0.0f, 0f);
            _pSprite_PicturePay.QueueFade(fTime, _pSprite_PicturePay.GetFadeLevel(), 1.0f, 0f);
            _pSprite_PicturePay.QueueStartAnimation(fTime);
            fTime += 1500f;

            _pSprite_PicturePayTrans.QueueFade(fTime, _pSprite_PicturePayTrans.GetFadeLevel(), 0.0f, 0f);
            _iState = _STATE_PERFORM;
            // The timer sprite serves only as a clock: its queue completes once this zero-length
            // action at the end time has run.
            _pSprite_Timer.QueueDummyAction(fTime, 0);
        }

        public void ResetBonus()
        {
            _iState = _STATE_INITAIL;
        }

        public void UpdateBonus()
        {
            _pSprite_Timer.Update();

            // Leaving the perform state kills the transition particles and stops its animation.
            // Because of the else-if, the outro state is checked only on a later call, so it lasts
            // at least one more UpdateBonus.
            if (_iState == _STATE_PERFORM && _pSprite_Timer.ActionsComplete())
            {
                SetReadyToEnd();
                _iState = _STATE_PERFORM_OUTRO;

            }
            else if( _iState == _STATE_PERFORM_OUTRO && _pSprite_Timer.ActionsComplete())
            {
                // Hands fade control back: SetFadeOfSymbols gets true here and false from
                // InitBonus.
                SetFadeOfSymbols(true);
                _iState = _STATE_END;
            }
        }

        public void UpdateBonusGraphics()
        {
            _pSprite_PicturePay.Update();
            _pSprite_PicturePayTrans.Update();
            _pSprite_Control.Update();
        }

        public void DrawBonus()
        {
            _pSprite_PicturePay.Draw();
            _pSprite_PicturePayTrans.Draw();
        }

        private void SetReadyToEnd()
        {
            float fTimeMS = PhantomUtil.PhantomGetTimeMS();
            _pSprite_PicturePayTrans.QueueKillParticles(fTimeMS);
            _pSprite_PicturePayTrans.QueueStopAnimation(fTimeMS);
        }

        // Set the fade of all the symbols on the current reelset.
        private void SetFadeOfSymbols(bool bEnteringBonus)
        {
            // On each of the NUM_REELS reels only rows 1 through the visible row count are
            // touched; row 0 is left alone.
            for (int i = 0; i < TropicalFishSlotEnums.NUM_REELS; i++)
            {
                //Loop through the symboles.
                HydraSlotReel pReel = _pSet.GetReel(i);
                for (int j = 1; j < pReel.GetNumberOfVisibleRows() + 1; j++)
                {
                    HydraSymbol pSym = pReel.GetHydraSymbolOnRow(j);
                    pSym.pSprite_Controller = _pSprite_Control;
                    pSym.SetReelSetAlsoControlsFadeLevel(bEnteringBonus);
                }
            }
        }
    }
}
