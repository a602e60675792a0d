/*
 * Animates the winning symbols of one payline at a time. CreatePayline groups the paying symbols
 * by symbol index, hides those that have an animation, and starts an animation clone plus a pay
 * box for each. Update advances them, and Draw renders them, clipped and without pay boxes for
 * bonus lines. Each symbol index owns five clones, so the nth occurrence of a symbol in a line
 * plays the nth clone. Reset must run between paylines: CreatePayline never empties the groups,
 * and Reset stops the clones, shows the symbols again and clears the groups.
 */
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.MichaelJacksonKingOfPop
{
    internal class MichaelJacksonKingOfPopPaylineRenderer : HydraPaylineRendererHD
    {
        private AnimatingAEComposition[] _aeComp_PayBox;
        private Dictionary<int, List<AnimatingAEComposition>> _aeComps_PaylineAnimations;
        private Dictionary<int, List<HydraSymbol> > _symbolList_SymbolPositions;
        private float fPayBoxDuration;
        private float fCycleDuration;
        private int iWinningSymbolCount;

        private bool bIsBonusLine;

        private const int NUM_PAYLINE_CYCLES = 1;
        private const int MAX_PAYLINE_SIZE = 5;

        private PhantomRect _rect_ReelClipRect;

        public MichaelJacksonKingOfPopPaylineRenderer(
            AnimatingAEComposition[] aeComp_Animations,
            NewPhantomParticleSystem[] particleSystem_Particles,
            AnimatingAEComposition aeComp_PayBox,
            PhantomTexture texture_Payline = null,
            PhantomTexture texture_Paybox = null
            ) : base (texture_Payline, texture_Paybox)
        {
            _symbolList_SymbolPositions = new Dictionary<int, List<HydraSymbol>>();
            _aeComps_PaylineAnimations = new Dictionary<int, List<AnimatingAEComposition>>();

            // Symbol indices 0 to 18 each get an empty group, so a non-null animation array must
            // hold at least 19 entries. Only indices with an animation get the five 30 fps clones,
            // and later code checks for those keys.
            for (int i = 0; i < 19; i++)
            {
                _symbolList_SymbolPositions[i] = new List<HydraSymbol>();
                if (aeComp_Animations != null && aeComp_Animations[i] != null)
                {
                    _aeComps_PaylineAnimations[i] = new List<AnimatingAEComposition>();
                    for (int j = 0; j < MAX_PAYLINE_SIZE; j++)
                    {
                        _aeComps_PaylineAnimations[i].Add(aeComp_Animations[i].Clone() as AnimatingAEComposition);
                        _aeComps_PaylineAnimations[i][j].SetFrameRate(30f);
                    }
                }
            }

            if ( aeComp_PayBox != null )
            {
                // One pay box per possible winning symbol, so a payline may have at most
                // MAX_PAYLINE_SIZE paying symbols. Reset and Update expect this array to exist,
                // which needs a pay box argument.
                _aeComp_PayBox = new AnimatingAEComposition[MAX_PAYLINE_SIZE];

                for (int i = 0; i < MAX_PAYLINE_SIZE; i++)
                {
                    _aeComp_PayBox[i] = aeComp_PayBox.Clone() as AnimatingAEComposition;
                }

                // One cycle lasts one play of the pay box, since NUM_PAYLINE_CYCLES is 1.
                fPayBoxDuration = aeComp_PayBox.GetAnimationDuration() * (float)NUM_PAYLINE_CYCLES;
            }
            bIsBonusLine = false;
        }

        public PhantomRect ClipRect
        {
            get { return _rect_ReelClipRect; }
            set { _rect_ReelClipRect = value; }
        }

        /// <summary>
        /// Length of the current payline's display, as set by CreatePayline.
        /// </summary>
        public float GetPaylineCycleInterval()
        {
            return fCycleDuration;
        }

        public override void Reset()
        {
            base.Reset();

            List<AnimatingAEComposition> aeCompList = null;

            // Symbols with an animation were hidden by CreatePayline and are shown again here;
            // every group is emptied, whether or not its index has an animation.
            foreach(KeyValuePair<int, List<HydraSymbol> > symList in _symbolList_SymbolPositions)
            {
                if (_aeComps_PaylineAnimations.TryGetValue(symList.Key, out aeCompList))
                {
                    for (int i = 0; i < symList.Value.Count; i++)
                    {
                        if (aeCompList[i].IsAnimating())
                        {
                            aeCompList[i].StopAnimating();
                        }

                        symList.Value[i].SetVisibility(true);
                    }
                    
                }

                symList.Value.Clear();
            }

            // All five pay boxes are stopped, not only the ones that were started.
            for ( int j = 0; j < MAX_PAYLINE_SIZE; j++ )
                _aeComp_PayBox[j].StopAnimating();

            bIsBonusLine = false;
        }

        public override void CreatePayline(WinningLineInfo payline)
        {
            base.CreatePayline(payline);
            PhantomArrayList<HydraSymbol> symbolList = payline.GetPayingSymbolsInPayline();
            

            // The cycle starts at the pay box length, grows to the longest symbol animation in the
            // line, and then gets a fixed 500 added. Example: a pay box of 1000 with symbol
            // animations of 800 and 1400 gives 1400 + 500 = 1900.
            fCycleDuration = fPayBoxDuration;

            if ( symbolList.Count != 0 )
            {
                int iSymbolIndex = -1;
                iWinningSymbolCount = symbolList.Count;
                bIsBonusLine = payline.winningLineType == WinningLineTypes.BONUS;
                if (symbolList != null)
                {
                    for (int j = 0; j < iWinningSymbolCount; j++)
                    {
                        iSymbolIndex = symbolList[j].GetIndex();
                        // The symbol's place in its group picks the clone, so the second symbol
                        // with index 4 in a line starts clone 1 of index 4. A group must therefore
                        // stay at five or fewer, which relies on Reset having emptied it.
                        _symbolList_SymbolPositions[iSymbolIndex].Add(symbolList[j]);

                        if (_aeComps_PaylineAnimations.ContainsKey(iSymbolIndex))
                        {
                            symbolList[j].SetVisibility(false);
                            fCycleDuration = System.Math.Max(fCycleDuration, symbolList[j].GetAnimationDuration());
                            _aeComps_PaylineAnimations[iSymbolIndex][_symbolList_SymbolPositions[iSymbolIndex].Count - 1].StartAnimating();
                        }
                               

                        // Pay boxes are started in payline order, one per paying symbol.
                        _aeComp_PayBox[j].StartAnimating();
                    }
                }
            }

            fCycleDuration += 500f;
        }

        public override void Update()
        {
            base.Update();

            List<AnimatingAEComposition> aeCompList = null;

            foreach (KeyValuePair<int, List<HydraSymbol>> symList in _symbolList_SymbolPositions)
            {
                if (_aeComps_PaylineAnimations.TryGetValue(symList.Key, out aeCompList))
                {
                    for (int i = 0; i < symList.Value.Count; i++)
                    {
                        aeCompList[i].Update();
                    }

                }
            }

            // iWinningSymbolCount is kept from the latest non-empty CreatePayline, because Reset
            // does not change it.
            for (int j = 0; j < iWinningSymbolCount; j++)
                _aeComp_PayBox[j].Update();           
            
        }

        public override void Draw()
        {
            // Bonus lines are drawn inside ClipRect, and the clip is removed straight afterwards
            // so it does not affect later drawing.
            if (bIsBonusLine)
            {
                DrawUtils.AddClipRect(ClipRect);
                DrawWinningSymbols();
                DrawUtils.RemoveLastClipRectAdded();
            }
            else
            {
                DrawWinningSymbols();
            }            
        }

        private void DrawWinningSymbols()
        {
            // paybox counts across all groups, so pay boxes are handed out one per drawn symbol in
            // the order the groups are walked. Each pay box is drawn before its symbol's
            // animation, which ends up on top.
            int paybox = 0;
            int i;
            List<AnimatingAEComposition> aeCompList = null;
            RenderTransform renderTransform = RenderTransform.Default;
            bool bCompListContainsKey = false;

            foreach (KeyValuePair<int, List<HydraSymbol>> symList in _symbolList_SymbolPositions)
            {
                bCompListContainsKey = _aeComps_PaylineAnimations.TryGetValue(symList.Key, out aeCompList);

                for (i = 0; i < symList.Value.Count; i++)
                {
                    if (_aeComp_PayBox != null && !bIsBonusLine)
                        _aeComp_PayBox[paybox++].Draw(symList.Value[i].GetMidPosition().x, symList.Value[i].GetMidPosition().y, renderTransform);

                    if (bCompListContainsKey)
                    {
                        aeCompList[i].Draw(symList.Value[i].GetMidPosition().x, symList.Value[i].GetMidPosition().y, renderTransform);
                    }
                }
            }
        }

    }
}
