namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.WickedDragonHD {
    /*! \brief Handles the rendering of all paylines. */
    public class WickedDragonPaylineRenderer : HydraSymbolScalingPaylineRenderer {
        
        #region Member Fields
        /*! The asset map containing all the animated effects and sprite sheets. */
        private WickedDragonAssetMap assetMap_WD;
        /*! Specialized array list of the WD sprites used to render the payline. */
        private PhantomArrayList<PhantomSprite> pList_PayingParticleSprites = new PhantomArrayList<PhantomSprite>();
        #endregion

        #region Constructors
        /*!
         \brief Constructor for the Wicked Dragon Payline Renderer.

         \param globalScaleFunc The function to determine the apparent scale multiplier.
         \param winstack A reference to the winstack to pu the win value on.
         \param fMaxScale The maximum apparent scale.
         \param fScaleDuration How long the scaling lasts for.
         \param pMinScalePoint The point to scale the line towards.
         \param shadowTexture Shadow sprite/texture to use.
         \param outlineTexture The outline sprite/texture to use.
         \param symbolVoidTexture The void sprite/texture to use.
         \param maxShadowOffset The max offset for the shadow.
         \param assetMap_WD The WD asset map containing all the animated effects and sprite sheets.
        */
        public WickedDragonPaylineRenderer(ReelplateScaleFunc globalScaleFunc,
                                           HydraWinstack winstack, float fMaxScale,
                                           float fScaleDuration, PhantomPoint pMinScalePoint,
                                           PhantomTexture shadowTexture, PhantomTexture outlineTexture, PhantomTexture symbolVoidTexture, PhantomPoint maxShadowOffset, 
                                           WickedDragonAssetMap assetMap_WD) : 
               base(globalScaleFunc, winstack, fMaxScale, fScaleDuration, pMinScalePoint, shadowTexture, outlineTexture, symbolVoidTexture, maxShadowOffset) {
                // The asset map supplies the payline animations for wild symbols, so it must
                // already hold those compositions when CreatePayline runs.
                this.assetMap_WD = assetMap_WD;
        }
        #endregion

        #region Public Access
        /*!
         \brief Resets the payline.
        */
        public override void Reset() {
            //! Call the base Reset() method.
            base.Reset();

            //! Clear the elements of the paying sprite list.
            this.pList_PayingParticleSprites.Clear();
        }

        /*!
         \brief Cretes a payline that can be rendered.
         
         \param payline Payline information.
        */
        public override void CreatePayline(WinningLineInfo payline) {
            //! Calls the base implementation of this function.
            base.CreatePayline(payline);

            //! If the payline cannot be rendered, then exit.
            if (payline.winningLineType == WinningLineTypes.SCATTER || payline.winningLineType == WinningLineTypes.NO_PAYLINE) {
                // Scatter wins and wins with no payline return after the base setup, so no wild
                // animations are assigned to them.
                return;
            }

            HydraSymbol pNextSymbol = null;
            int iSymbolIndex = 0;

            // This walks the clones the base CreatePayline just built, so it must run after the
            // base call.
            for (iSymbolIndex = 0; iSymbolIndex < pSymbols_SymbolClones.Size(); iSymbolIndex++) {
                //! Grab an instance of the symbol sprite.
                pNextSymbol = pSymbols_SymbolClones.At(iSymbolIndex);

                //! Switch on the index of the symbol animation to play.
                switch (pNextSymbol.GetIndex()) {
                    // Green wild pieces 1 to 4 each get their own matching pay animation so a tall
                    // symbol plays as one whole across its pieces.
                    case WickedDragonSlotEnums.SYMBOL_WILD_GREEN1: {
                        pNextSymbol.SetAECompAsSymbolAnimation(assetMap_WD.aeComp_EmperoressPay1);
                        pNextSymbol.StartAnimation(WinningLineTypes.NORMAL_PAYLINE);
                        break;
                    }                    
                    case WickedDragonSlotEnums.SYMBOL_WILD_GREEN2: {
                        pNextSymbol.SetAECompAsSymbolAnimation(assetMap_WD.aeComp_EmperoressPay2);
                        pNextSymbol.StartAnimation(WinningLineTypes.NORMAL_PAYLINE);
                        break;
                    }                    
                    case WickedDragonSlotEnums.SYMBOL_WILD_GREEN3: {
                        pNextSymbol.SetAECompAsSymbolAnimation(assetMap_WD.aeComp_EmperoressPay3);
                        pNextSymbol.StartAnimation(WinningLineTypes.NORMAL_PAYLINE);
                        break;
                    }                    
                    case WickedDragonSlotEnums.SYMBOL_WILD_GREEN4: {
                        pNextSymbol.SetAECompAsSymbolAnimation(assetMap_WD.aeComp_EmperoressPay4);
                        pNextSymbol.StartAnimation(WinningLineTypes.NORMAL_PAYLINE);
                        break;
                    }                    
                    // Red wild pieces get the red set of pay animations in the same piece order;
                    // all other symbols keep the animation the base class set.
                    case WickedDragonSlotEnums.SYMBOL_WILD_RED1: {
                        pNextSymbol.SetAECompAsSymbolAnimation(assetMap_WD.aeComp_EmperorPay1);
                        pNextSymbol.StartAnimation(WinningLineTypes.NORMAL_PAYLINE);
                        break;
                    }                    
                    case WickedDragonSlotEnums.SYMBOL_WILD_RED2: {
                        pNextSymbol.SetAECompAsSymbolAnimation(assetMap_WD.aeComp_EmperorPay2);
                        pNextSymbol.StartAnimation(WinningLineTypes.NORMAL_PAYLINE);
                        break;
                    }                    
                    case WickedDragonSlotEnums.SYMBOL_WILD_RED3: {
                        pNextSymbol.SetAECompAsSymbolAnimation(assetMap_WD.aeComp_EmperorPay3);
                        pNextSymbol.StartAnimation(WinningLineTypes.NORMAL_PAYLINE);
                        break;
                    }                    
                    case WickedDragonSlotEnums.SYMBOL_WILD_RED4: {
                        pNextSymbol.SetAECompAsSymbolAnimation(assetMap_WD.aeComp_EmperorPay4);
                        pNextSymbol.StartAnimation(WinningLineTypes.NORMAL_PAYLINE);
                        break;
                    }
                }
            }
            
        }
        #endregion
    }
}
