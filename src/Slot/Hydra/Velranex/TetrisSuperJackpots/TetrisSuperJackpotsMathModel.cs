using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.TetrisSuperJackpots
{
    /// <summary>
    /// The reels of the base game ("Main", set 0) and the free spins ("Free", set 1), the falling
    /// blocks and the two jackpots. Each spin "TetrominoCount" (base) or "FSTetrominoCount" (free
    /// spins) draws how many blocks fall, "TetrominoType" the shape of each (the shapes of
    /// TetrisSuperJackpotsFixedTetromino) and each falls at a random anchor where the whole shape
    /// fits the seven-row window; "TetrominoSymbol" draws the symbol the blocks turn into.
    /// "JackpotTrigger_0" and "JackpotTrigger_1" draw whether the minor and the major jackpot hit
    /// (1), "JackpotValues" holds their values per bet per line.
    /// </summary>
    public class TetrisSuperJackpotsMathModel : HydraPhantomMathModel
    {
        private const string TETROMINO_COUNT = "TetrominoCount";
        private const string FS_TETROMINO_COUNT = "FSTetrominoCount";
        private const string TETROMINO_TYPE = "TetrominoType";
        private const string TETROMINO_SYMBOL = "TetrominoSymbol";
        private const string JACKPOT_TRIGGER = "JackpotTrigger_";
        private const string JACKPOT_VALUES = "JackpotValues";
        private const int JACKPOT_COUNT = 2;

        /// <summary>A cheat's block screen for the next spin (-1 none): its shape and lowest anchor.</summary>
        public int iCheatTetrominoScreenID = -1;
        /// <summary>The symbol the last blocks turned into.</summary>
        public int iTetrominoSymbolTracking = -1;

        public TetrisSuperJackpotsMathModel() : base()
        {
            sReelProbKeys.Add("Main");
            sReelProbKeys.Add("Free");
            sWeightKeys.Add(TETROMINO_COUNT);
            sWeightKeys.Add(FS_TETROMINO_COUNT);
            sWeightKeys.Add(TETROMINO_TYPE);
            sWeightKeys.Add(TETROMINO_SYMBOL);
            for (int i = 0; i < JACKPOT_COUNT; i++)
            {
                sWeightKeys.Add(JACKPOT_TRIGGER + i);
            }
            sValueKeys.Add(JACKPOT_VALUES);
        }

        /// <summary>
        /// The blocks that fall this spin, each at an anchor where it fits.
        /// </summary>
        public List<TetrisSuperJackpotsFixedTetromino> GetTetrominoes(bool bDoingFreeSpins)
        {
            List<TetrisSuperJackpotsFixedTetromino> list = new List<TetrisSuperJackpotsFixedTetromino>();
            PhantomWeightTable pTypes = GetWeightTable(TETROMINO_TYPE);
            if (iCheatTetrominoScreenID >= 0)
            {
                TetrisSuperJackpotsFixedTetromino pCheat = PlaceTetromino(iCheatTetrominoScreenID % pTypes.GetNumberOfItems(), 0);
                if (pCheat != null)
                {
                    list.Add(pCheat);
                }
                return list;
            }
            int iCount = GetWeightTable(bDoingFreeSpins ? FS_TETROMINO_COUNT : TETROMINO_COUNT).GetRandomID();
            for (int i = 0; i < iCount; i++)
            {
                TetrisSuperJackpotsFixedTetromino pTetromino = PlaceTetromino(pTypes.GetRandomID(), UnityEngine.Random.Range(0, TetrisSuperJackpotsSlotEnums.NUM_POSSIBLE_SYMBOL_LOCATIONS));
                if (pTetromino != null)
                {
                    list.Add(pTetromino);
                }
            }
            return list;
        }

        /// <summary>
        /// A block of the shape at the first anchor from iStart on (wrapping) where it fits, or null.
        /// </summary>
        private TetrisSuperJackpotsFixedTetromino PlaceTetromino(int iType, int iStart)
        {
            int iCells = TetrisSuperJackpotsSlotEnums.NUM_POSSIBLE_SYMBOL_LOCATIONS;
            TetrisSuperJackpotsFixedTetromino pTetromino = new TetrisSuperJackpotsFixedTetromino(iType, iStart);
            for (int i = 0; i < iCells; i++)
            {
                if (pTetromino.IsValidPosition((iStart + i) % iCells))
                {
                    return pTetromino;
                }
            }
            return null;
        }

        /// <summary>
        /// The symbol the blocks turn into: the cheat's when one is given (above 0), else drawn.
        /// </summary>
        public int GetTetrominoSymbolReplacement(int iCheatSymbol)
        {
            iTetrominoSymbolTracking = iCheatSymbol > 0 ? iCheatSymbol : GetWeightTable(TETROMINO_SYMBOL).GetRandomID();
            return iTetrominoSymbolTracking;
        }

        /// <summary>
        /// Whether the minor (0) and the major (1) jackpot hit this spin; a cheat's flags are taken
        /// as they are.
        /// </summary>
        public bool[] GetJackpotTriggersForSpin(bool[] bCheat)
        {
            bool[] bHits = new bool[JACKPOT_COUNT];
            for (int i = 0; i < JACKPOT_COUNT; i++)
            {
                bHits[i] = bCheat != null ? bCheat[i] : GetWeightTable(JACKPOT_TRIGGER + i).GetRandomID() == 1;
            }
            return bHits;
        }

        /// <summary>The minor and major jackpot, per bet per line.</summary>
        public int[] GetJackpotValues()
        {
            return GetArrayList(JACKPOT_VALUES).ToArray();
        }
    }
}
