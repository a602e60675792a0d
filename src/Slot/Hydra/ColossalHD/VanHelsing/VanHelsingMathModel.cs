/*
 * Extends the Hydra math model with this game's data keys and clump symbol placement. The
 * constructor registers the reel-probability, weight, value and free-spin keys and fills four
 * fixed lookup dictionaries. InitMathVars copies the scatter-pay list into an array that
 * GetScatterPayout returns. SetHydraClumpSymbols draws one weighted ID for main clumps and one for
 * colossal clumps into shared fields before calling the base. GetHydraClumpSymbol then uses those
 * fields to turn placeholder indices into the symbol to place.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.ColossalHD.VanHelsing
{
	using System.Collections.Generic;
	
	using UnityEngine;

    public class VanHelsingMathModel : HydraPhantomMathModel
    {
        #region Constants
        private const string STR_CONST_MAIN = "Main";
        private const string STR_CONST_FREE = "Free";

        private const string STR_CONST_BASE_SMALL_CLUMP_CHOICE = "BaseSmallReelSetClumpChoice";
        private const string STR_CONST_BASE_COLOSSAL_CLUMP_CHOICE = "BaseColossalReelSetClumpChoice";
        private const string STR_CONST_FS_SMALL_CLUMP_CHOICE = "FSSmallReelSetClumpChoice";
        private const string STR_CONST_FS_COLOSSAL_CLUMP_CHOICE = "FSColossalReelSetClumpChoice";

        private const string STR_CONST_SCATTER_PAY = "BonusScatterPay";
        private const string STR_CONST_FS_AWARDED = "InitialFreeSpinsAwarded";
        #endregion

        #region Vars
        private int[] iTriggerPay;

        /// <summary>
        /// These start values are what GetHydraClumpSymbol returns for placeholders when no draw
        /// has happened yet: -1 for main, -10 for colossal.
        /// </summary>
        private int iMainClump = -1;
        private int iColossalClump = -10;
        
        /// <summary>
        /// Each dictionary maps the placeholder indices that IsMainClump or IsColossalClump accepts
        /// to a concrete symbol. It is used only when the drawn ID matches that dictionary's
        /// trigger value.
        /// </summary>
        private Dictionary<int, int> 	MainSymbolAClumpMapping = new Dictionary<int, int>();
        private Dictionary<int, int>	MainSymbolBClumpMapping = new Dictionary<int, int>();
        private Dictionary<int, int> 	ColossalSymbolAClumpMapping = new Dictionary<int, int>();
        private Dictionary<int, int>	ColossalSymbolBClumpMapping = new Dictionary<int, int>();
        #endregion

        #region Constructors
        public VanHelsingMathModel()
        {
            sReelProbKeys.Add(STR_CONST_MAIN);
            sReelProbKeys.Add(STR_CONST_FREE);

            sWeightKeys.Add(STR_CONST_BASE_SMALL_CLUMP_CHOICE);
            sWeightKeys.Add(STR_CONST_BASE_COLOSSAL_CLUMP_CHOICE);
            sWeightKeys.Add(STR_CONST_FS_SMALL_CLUMP_CHOICE);
            sWeightKeys.Add(STR_CONST_FS_COLOSSAL_CLUMP_CHOICE);
            
            sValueKeys.Add(STR_CONST_SCATTER_PAY);

            sFSKeys.Add(STR_CONST_FS_AWARDED);
            sFSKeys.Add(STR_CONST_FS_AWARDED);

            InitClumpDictionaries();
        }
        #endregion

        #region Functions
        /// <summary>
        /// Copies BonusScatterPay element by element into iTriggerPay. An empty list gives a
        /// zero-length array.
        /// </summary>
        public override void InitMathVars()
        {
            base.InitMathVars();

            int i = 0;

            PhantomArrayList<int> BonusScatterPays = this.GetArrayList(STR_CONST_SCATTER_PAY);

            iTriggerPay = new int[BonusScatterPays.Size()];

            for (i = 0; i < BonusScatterPays.Size(); i++)
            {
                iTriggerPay[i] = BonusScatterPays.At(i);
            }
        }

        public int[] GetScatterPayout()
        {
            return iTriggerPay;
        }

        /// <summary>
        /// The draw picks the free-spin or base weight tables by bDoingFreeSpins. Both results are
        /// stored before the base call, so any later GetHydraClumpSymbol use applies this spin's
        /// draw.
        /// </summary>
        protected override int[][][] SetHydraClumpSymbols(bool bDoingFreeSpins)
        {
            string ID = bDoingFreeSpins ? STR_CONST_FS_SMALL_CLUMP_CHOICE : STR_CONST_BASE_SMALL_CLUMP_CHOICE;
            string idC = bDoingFreeSpins ? STR_CONST_FS_COLOSSAL_CLUMP_CHOICE : STR_CONST_BASE_COLOSSAL_CLUMP_CHOICE;

            iMainClump = GetWeightTable(ID).GetRandomID();
            iColossalClump = GetWeightTable(idC).GetRandomID();

            return base.SetHydraClumpSymbols(bDoingFreeSpins);


        }

        /// <summary>
        /// Reel set and reel are ignored. Indices that are neither main nor colossal placeholders
        /// return unchanged.
        /// </summary>
        protected override int GetHydraClumpSymbol(int iClumpIndex, int iReelSetId, int iReel)
        {
            int iClumpIndexOnReel = iClumpIndex;

            if (IsMainClump(iClumpIndex))
            {
                iClumpIndexOnReel = iMainClumpIndexToPlace(iClumpIndex);
            }
            else if (IsColossalClump(iClumpIndex))
            {
                iClumpIndexOnReel = iColossalClumpToPlace(iClumpIndex);
            }

            return iClumpIndexOnReel;
        }
        
        bool IsMainClump(int iSymbolIndex)
        {
        	if( iSymbolIndex == 19 || iSymbolIndex == 20 || iSymbolIndex == 21 || iSymbolIndex == 22)
        	{
        		return true;
        	}
        	
        	return false;
        }
        
        bool IsColossalClump(int iSymbolIndex)
        {
        	if( iSymbolIndex == 50 || iSymbolIndex == 51 || iSymbolIndex == 52 || iSymbolIndex == 53 
        	 || iSymbolIndex == 54 || iSymbolIndex == 55 || iSymbolIndex == 56 || iSymbolIndex == 57)
        	{
        		return true;
        	}        	
        	
        	return false;
        }

        /// <summary>
        /// A draw of 4 uses table A and a draw of 8 uses table B; any other draw places the drawn
        /// ID itself. For example, a draw of 8 turns placeholder 21 into 7. The indexer cannot
        /// miss, because callers pass only 19 to 22, which are exactly the keys.
        /// </summary>
        int iMainClumpIndexToPlace(int iClumpIndexOnReel)
        {
        	int iToPlaceOnReel = iClumpIndexOnReel;
        	
        	if( iMainClump == 4 )
        	{
           	    iToPlaceOnReel = MainSymbolAClumpMapping[iClumpIndexOnReel];	
            }
            else if( iMainClump == 8 )
            {
           	    iToPlaceOnReel = MainSymbolBClumpMapping[iClumpIndexOnReel];	
        	}
        	else
        	{
        		iToPlaceOnReel = iMainClump;
        	}
        	
			return iToPlaceOnReel;        	
        }
        
        /// <summary>
        /// A draw of 31 uses table A (50 to 57 become 24 to 31) and a draw of 39 uses table B (50
        /// to 57 become 32 to 39); any other draw places the drawn ID itself. For example, a draw
        /// of 31 turns placeholder 53 into 27.
        /// </summary>
        int iColossalClumpToPlace(int iClumpIndexOnReel)
        {
        	int iToPlaceOnReel = iClumpIndexOnReel;
        	
        	if( iColossalClump == 31 )
        	{
           	    iToPlaceOnReel = ColossalSymbolAClumpMapping[iClumpIndexOnReel];	
            }
            else if( iColossalClump == 39 )
            {
           	    iToPlaceOnReel = ColossalSymbolBClumpMapping[iClumpIndexOnReel];	
        	}
        	else
        	{
        		iToPlaceOnReel = iColossalClump;
        	}	
        
			return iToPlaceOnReel;	
        }
        
        /// <summary>
        /// This runs once, from the constructor. Calling it again would throw, because
        /// Dictionary.Add rejects duplicate keys.
        /// </summary>
        void InitClumpDictionaries()
        {
        	MainSymbolAClumpMapping.Add(19, 1);
        	MainSymbolAClumpMapping.Add(20, 2);
        	MainSymbolAClumpMapping.Add(21, 3);
        	MainSymbolAClumpMapping.Add(22, 4);
        	
        	MainSymbolBClumpMapping.Add(19, 5);
        	MainSymbolBClumpMapping.Add(20, 6);
        	MainSymbolBClumpMapping.Add(21, 7);
        	MainSymbolBClumpMapping.Add(22, 8);
        	
        	ColossalSymbolAClumpMapping.Add(50, 24);
        	ColossalSymbolAClumpMapping.Add(51, 25);
        	ColossalSymbolAClumpMapping.Add(52, 26);
        	ColossalSymbolAClumpMapping.Add(53, 27);
        	ColossalSymbolAClumpMapping.Add(54, 28);
        	ColossalSymbolAClumpMapping.Add(55, 29);
        	ColossalSymbolAClumpMapping.Add(56, 30);
        	ColossalSymbolAClumpMapping.Add(57, 31);
        	        	
        	ColossalSymbolBClumpMapping.Add(50, 32);
        	ColossalSymbolBClumpMapping.Add(51, 33);
        	ColossalSymbolBClumpMapping.Add(52, 34);
        	ColossalSymbolBClumpMapping.Add(53, 35);
        	ColossalSymbolBClumpMapping.Add(54, 36);
        	ColossalSymbolBClumpMapping.Add(55, 37);
        	ColossalSymbolBClumpMapping.Add(56, 38);
        	ColossalSymbolBClumpMapping.Add(57, 39);        	        	
        }
        
        /// <summary>
        /// Returns a constant 5 regardless of state.
        /// </summary>
        public int GetFreeSpinsColossalMultiplier()
        {
			return 5;
		}
		#endregion
    }
}
