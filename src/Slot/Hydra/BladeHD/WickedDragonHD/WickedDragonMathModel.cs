using System;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.WickedDragonHD {
    /*! The model storing all the math data for Wicked Dragon. */
    public class WickedDragonMathModel : HydraPhantomMathModel {

        #region Constants
        /*! The key to the main reel set. */
        private const string STR_CONST_MAIN = "Main";
        /*! The key to the free reel set. */
        private const string STR_CONST_FREE = "Free";
        /*! The key to the clump choice weight table. */
        private const string STR_CONST_CLUMP_CHOICE = "MysterySymbolReplacement";
        /*! The key the mixed pays array list. */
        private const string STR_CONST_MIXED_PAYS = "MixedPays";
        /*! The key to the uniform free spins awarded array list. */
        private const string STR_CONST_UNIFORM_FREE_SPINS_AWARDED = "UniformFreeSpinsAwarded";
        /*! The key to the mixed free spins awarded array list. */
        private const string STR_CONST_MIXED_FREE_SPINS_AWARDED = "MixedFreeSpinsAwarded";
        #endregion
        #region Member Fields
        /*! Stores the current clump choice that was rolled. */
        private int iNewClumpChoice;
        #endregion
        #region Constructor
        /*!
	      \brief Constructor for the Wicked Dragon Math Model
	    */
        public WickedDragonMathModel() {

            //! Register the two reel set keys.
            sReelProbKeys.Add(STR_CONST_MAIN);
            // Both reel set keys must be registered here before the base model loads its data,
            // since only registered keys are looked up later.
            sReelProbKeys.Add(STR_CONST_FREE);

            //! Register the clump choice weight table key.
            sWeightKeys.Add(STR_CONST_CLUMP_CHOICE);

            //! Register the array list keys.
            sValueKeys.Add(STR_CONST_MIXED_PAYS);
            // The two free spin award lists are kept apart so mixed and uniform wins can award
            // different counts for the same number of bonus symbols.
            sValueKeys.Add(STR_CONST_UNIFORM_FREE_SPINS_AWARDED);
            sValueKeys.Add(STR_CONST_MIXED_FREE_SPINS_AWARDED);
        }
        #endregion
        #region HydraPhantomMathModel Implementation

        /*!
	      \brief Rolls a clump choice before rolling the hhydra clump symbols.
	      
	      \param bDoingFreeSpins Whether or not to roll for the free reel set.
	      \return The reel data in the generated hydra reel strip.
	    */
        protected override int[][][] SetHydraClumpSymbols(bool bDoingFreeSpins) {
            
            //! Update the current clump choice by rolling for it.
            PhantomWeightTable pWeightTable_NewClumpChoice = GetWeightTable(STR_CONST_CLUMP_CHOICE);
            // The roll is stored in a field, so GetRevealSymbolIndex answers from the most recent
            // spin's roll until SetHydraClumpSymbols runs again.
            iNewClumpChoice = pWeightTable_NewClumpChoice.GetRandomID();
            
            //! Call the base clump roll using the new clump choice.
            return base.SetHydraClumpSymbols(bDoingFreeSpins);
        }

        /*!
	      \brief Performs validation on custom symbols before rolling clump symbols.

	      \param iClumpIndex The clump index that was rolled for.
	      \param iReelSetId The reel set to get the symbol from.
	      \param iReel The reel the clump symbol was on.
	      \return The clump symbol index of the custom symbol.
	    */
        protected override int GetHydraClumpSymbol(int iClumpIndex, int iReelSetId, int iReel) {

            //! Store the new clump symbol to return the true symbol index.
            int iNewClumpSymbolIndex = -1;

            // Negative clump indices stand in for tall pieces, because clump generation needs
            // every index to be unique and the tall pieces would otherwise clash with real
            // symbols.
            if (iClumpIndex < 0) {

                //! If the index is a negative one, then it's a tall/mystery symbol, so set it to the right piece.
                iNewClumpSymbolIndex = SetTallSymbolClumpPiece(iClumpIndex);
            }
            else {

                //! If it's not a custom negative index, doesn't need to be transformed.
                iNewClumpSymbolIndex = iClumpIndex;
            }

            // Non-negative indices pass through unchanged, so only the four negative clump pieces
            // are remapped.
            return iNewClumpSymbolIndex;
        }
        #endregion

        #region Public Access
        /*!
         \brief Gets the true symbol index to use based on the clump choice transformation.
         
         \param iSymbolIndex The tall symbol being replaced.
         \return The correct replacement symbol index value.
        */
        public int GetRevealSymbolIndex(int iSymbolIndex) {
            
            //! Store the new symbol index to return.
            int iNewSymbolIndex = -1;

            //! Switch on the ENUM for the current clump choice.
            switch (iNewClumpChoice) {
                
                //! Wilds red clump symbol.
                case 0: {
                    
                    //! Set it to the red symbol.
                    iNewSymbolIndex = SetTallSymbolPieceToReveal(iSymbolIndex, false);
                    // Case 0 reveals red wilds, keeping each piece's position; for example REVEAL2
                    // (19) becomes WILD_RED2 (1).
                    break;
                }

                //! Wilds green clump symbol.
                case 4: {

                    //! Set it to the green symbol.
                    iNewSymbolIndex = SetTallSymbolPieceToReveal(iSymbolIndex, true);
                    // Case 4 reveals green wilds; for example REVEAL2 (19) becomes WILD_GREEN2
                    // (5).
                    break;
                }

                //! Lock symbol clump symbol.
                case 8: {

                    //! It's just a lock symbol now.
                    iNewSymbolIndex = WickedDragonSlotEnums.SYMBOL_A;
                    // Cases 8 and 9 replace whatever symbol was passed with one fixed symbol, so
                    // tall and ordinary symbols are treated the same way.
                    break;
                }

                //! Lock symbol but clump goes away symbol.
                case 9: {

                    //! It's just a lock symbol now.
                    iNewSymbolIndex = WickedDragonSlotEnums.SYMBOL_B;
                    break;
                }

                //! No transformation symbol.
                default: {

                    //! Leave the indices unchanged.
                    iNewSymbolIndex = iSymbolIndex;
                    // Any other roll returns the index unchanged, so reveal pieces stay as they
                    // are.
                    break;
                }
            }

            return iNewSymbolIndex;
        }

        /*!
         \brief Sets a tall symbol back to a non tall symbol with the right color.

         \param iRevealSymbolIndex The tall symbol to revert.
         \param bIsGreen Whether or not to revert it to a green wild symbol or red wild symbol.
         \return The new symbol after it was reverted to the non tall symbol.
        */
        private int SetTallSymbolPieceToReveal(int iRevealSymbolIndex, bool bIsGreen) {
            
            //! Store the new clump symbol to return the true symbol index.
            int iNewTallSymbolIndex = -1;
            
            // Only the four reveal pieces map to wild pieces, and each keeps its position in the
            // tall symbol, 1 through 4.
            switch (iRevealSymbolIndex) {
                
                //! Tall red wild piece 1.
                case WickedDragonSlotEnums.SYMBOL_REVEAL1: {
                
                    //! Set it to green or red depending on which stop it landed on.
                    iNewTallSymbolIndex = bIsGreen ? WickedDragonSlotEnums.SYMBOL_WILD_GREEN1 : WickedDragonSlotEnums.SYMBOL_WILD_RED1;
                    break;
                }

                //! Tall red wild piece 2.
                case WickedDragonSlotEnums.SYMBOL_REVEAL2: {
                
                    //! Set it to green or red depending on which stop it landed on.
                    iNewTallSymbolIndex = bIsGreen ? WickedDragonSlotEnums.SYMBOL_WILD_GREEN2 : WickedDragonSlotEnums.SYMBOL_WILD_RED2;
                    break;
                }

                //! Tall red wild piece 3.
                case WickedDragonSlotEnums.SYMBOL_REVEAL3: {
                
                    //! Set it to green or red depending on which stop it landed on.
                    iNewTallSymbolIndex = bIsGreen ? WickedDragonSlotEnums.SYMBOL_WILD_GREEN3 : WickedDragonSlotEnums.SYMBOL_WILD_RED3;
                    break;
                }

                //! Tall red wild piece 4.
                case WickedDragonSlotEnums.SYMBOL_REVEAL4: {
                
                    //! Set it to green or red depending on which stop it landed on.
                    iNewTallSymbolIndex = bIsGreen ? WickedDragonSlotEnums.SYMBOL_WILD_GREEN4 : WickedDragonSlotEnums.SYMBOL_WILD_RED4;
                    break;
                }

                //! Everything else shouldn't need to be modified.
                default:{
                    
                    //! To just return the current index.
                    iNewTallSymbolIndex = iRevealSymbolIndex;
                    // Symbols that are not reveal pieces come back unchanged, so calling this on
                    // any symbol index is harmless.
                    break;
                }
            }

            return iNewTallSymbolIndex;
        }

        /*!
         \brief Gets the tall clump symbol to put on the reel when definiing hydra clumps.

         \param iTallClumpIndex The index of the tall symbol to put on the reel.
         \return The right symbol index for the tall symbol.
         
         \note Clump set generation required all symbol indices to be unique, hence the negative index checks.
        */
        private int SetTallSymbolClumpPiece(int iTallClumpIndex) {
            
            //! Store the new clump symbol to return the true symbol index.
            int iNewClumpSymbolIndex = -1;
                        
            // There is no default case, so a negative value other than -4 to -1 comes back as -1,
            // which is itself CLUMP4's value and not a valid symbol.
            switch (iTallClumpIndex) {
                
                //! Tall red wild clump piece 1.
                case WickedDragonSlotEnums.SYMBOL_CLUMP1: {
                
                    // Each clump piece maps in order to a reveal piece: -4 to 18, -3 to 19, -2 to
                    // 20 and -1 to 21.
                    iNewClumpSymbolIndex = WickedDragonSlotEnums.SYMBOL_REVEAL1;
                    break;
                }

                //! Tall red wild clump piece 2.
                case WickedDragonSlotEnums.SYMBOL_CLUMP2: {
                
                    iNewClumpSymbolIndex = WickedDragonSlotEnums.SYMBOL_REVEAL2;
                    break;
                }

                //! Tall red wild clump piece 3.
                case WickedDragonSlotEnums.SYMBOL_CLUMP3: {
                
                    iNewClumpSymbolIndex = WickedDragonSlotEnums.SYMBOL_REVEAL3;                
                    break;
                }

                //! Tall red wild clump piece 4.
                case WickedDragonSlotEnums.SYMBOL_CLUMP4: {
                
                    iNewClumpSymbolIndex = WickedDragonSlotEnums.SYMBOL_REVEAL4;
                    break;
                }
            }

            return iNewClumpSymbolIndex;
        }

        /*!
         \brief Gets the mixed pay based on the number of paying symbols.

         \param nPayingSymbols The amount of wilds needed to pay.
         \return The mixed pay value.
        */
        public int GetMixedPay(int nPayingSymbols) {
            // The paying symbol count is used directly as the index into the MixedPays list, so
            // the list must have an entry at every count that can occur.
            return GetArrayListValueAt(STR_CONST_MIXED_PAYS, nPayingSymbols);
        }

        /*!
         \brief Gets the number of free spins awarded with a certain amount of bonuses and a mix between wilds and bonuses.

         \param nBonusSymbols The number of bonus symbols.
         \param bIsMixed Whether the symbols were mixed or uniform.
         \return The number of free spins awarded.
        */
        public int GetNumberOfFreeSpins(int nBonusSymbols, bool bIsMixed) {
            
            //! Store the key needed to pull the correct free spins awarded value.
            string strKey = bIsMixed ? STR_CONST_MIXED_FREE_SPINS_AWARDED : STR_CONST_UNIFORM_FREE_SPINS_AWARDED;
            // The bonus symbol count is used directly as the index into the chosen list, so both
            // lists need an entry at every count that can occur.
            return GetArrayListValueAt(strKey, nBonusSymbols);
        }
        #endregion
    }
}
