/*
 * Reel set move action that initializes every reel of a reel set with its symbols, visible row
 * count, clip rectangle and the reel probabilities the math model holds for that set's ID.
 */
using UnityEngine;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra
{

/// <summary>
/// This class initializes the reelset with the proper probabilites and other belongings.  
/// </summary>
    public class InitReelsetAction : IReelsetMoveAction
    {
        private HydraReelSet pSet;
        private HydraPhantomMathModel hpmm;
        private int nVisibleRows;
        private List<PhantomRect> rects;
        private HydraSymbol[] pSymbols;
        
        public InitReelsetAction(HydraReelSet _pSet, HydraPhantomMathModel _mathModel, int _nVisibleRows, List<PhantomRect> _rects, HydraSymbol[] _symbols)
        {
            pSet            = _pSet;
            hpmm            = _mathModel;
            nVisibleRows    = _nVisibleRows;
            rects           = _rects;
            pSymbols        = _symbols;
        }

        public void PerformAction()
        {
            // init with rectangles, to allow movement slots
            for(int i = 0; i < pSet.GetNumberOfReels(); ++i)
            {
                // Reel i gets entry i of the set's probabilities and rects[i], so both need at
                // least as many entries as the set has reels; the probabilities are looked up
                // again on each pass.
                pSet.GetReel(i).Init(i, pSymbols, hpmm.GetReelProbsForSet(pSet.GetReelSetID())[i], nVisibleRows, rects[i]);
            }
        }
    }
}
