/*
 * Integer constants for the game: symbol IDs, coordinate indexes for the background and help
 * pages, and layer indexes for the multiplier scale effect. Each group is numbered densely from 0
 * and ends with a count constant equal to its number of entries, so the values can index arrays
 * sized by those counts. LoneWolfReelSet compares payline symbols against SYMBOL_WILD and
 * SYMBOL_BONUS to choose which overlay to play.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.AwesomeReels.LoneWolf
{
    public class LoneWolfSlotEnums
    {
        ///////////////////////////////////////////
        //              SYMBOLS                  //
        ///////////////////////////////////////////
        public const int SYMBOL_WILD      = 0;
        /// <summary>
        /// With SYMBOL_WILD at 0, the symbol IDs continue from 1 to 19 without gaps. A wild on a
        /// shown payline gets a moon overlay in LoneWolfReelSet.
        /// </summary>
        public const int SYMBOL_MAN       = 1;
        public const int SYMBOL_OWL       = 2;
        public const int SYMBOL_WOMAN     = 3;
        public const int SYMBOL_SUNDIAL   = 4;
        public const int SYMBOL_LANTERN   = 5;
        public const int SYMBOL_CANDLES   = 6;
        public const int SYMBOL_BULLETS   = 7;
        public const int SYMBOL_ACE       = 8;
        public const int SYMBOL_KING      = 9;
        public const int SYMBOL_QUEEN     = 10;
        public const int SYMBOL_JACK      = 11;
        /// <summary>
        /// A bonus symbol on a shown payline gets a wolf overlay and, like a wild, a 4000 ms
        /// display time.
        /// </summary>
        public const int SYMBOL_BONUS     = 12;
        public const int SYMBOL_BURST     = 13;
        /// <summary>
        /// The five multiplier symbols hold consecutive IDs 14 to 18, ordered by increasing
        /// multiplier.
        /// </summary>
        public const int SYMBOL_MULT_2X   = 14;
        public const int SYMBOL_MULT_3X   = 15;
        public const int SYMBOL_MULT_5X   = 16;
        public const int SYMBOL_MULT_10X  = 17;
        public const int SYMBOL_MULT_20X  = 18;
        public const int SYMBOL_RESPIN    = 19;

        /// <summary>
        /// Equals the number of symbol IDs above (0 to 19), so it can size per-symbol arrays.
        /// Adding a symbol means raising it.
        /// </summary>
        public const int SYMBOL_COUNT     = 20;

        ///////////////////////////////////////////
        //              COORDINATES              //
        ///////////////////////////////////////////
        public const int COORDS_Background                 = 0;
        /// <summary>
        /// Coordinate indexes come in order: the two backgrounds, two pieces shared by all pages,
        /// then the pieces of six help pages.
        /// </summary>
        public const int COORDS_HelpPageBackground         = 1;
        public const int COORDS_AllPagesPiece01            = 2;
        public const int COORDS_AllPagesPiece02            = 3;
        /// <summary>
        /// Within each page the pieces are numbered from the highest piece down, so Piece01 has the
        /// largest index of its page. Page 1 has 11 pieces, then pages 2 to 6 have 6, 9, 5, 7 and
        /// 4.
        /// </summary>
        public const int COORDS_Page01Piece11              = 4;
        public const int COORDS_Page01Piece10              = 5;
        public const int COORDS_Page01Piece09              = 6;
        public const int COORDS_Page01Piece08              = 7;
        public const int COORDS_Page01Piece07              = 8;
        public const int COORDS_Page01Piece06              = 9;
        public const int COORDS_Page01Piece05              = 10;
        public const int COORDS_Page01Piece04              = 11;
        public const int COORDS_Page01Piece03              = 12;
        public const int COORDS_Page01Piece02              = 13;
        public const int COORDS_Page01Piece01              = 14;
        public const int COORDS_Page02Piece06              = 15;
        public const int COORDS_Page02Piece05              = 16;
        public const int COORDS_Page02Piece04              = 17;
        public const int COORDS_Page02Piece03              = 18;
        public const int COORDS_Page02Piece02              = 19;
        public const int COORDS_Page02Piece01              = 20;
        public const int COORDS_Page03Piece09              = 21;
        public const int COORDS_Page03Piece08              = 22;
        public const int COORDS_Page03Piece07              = 23;
        public const int COORDS_Page03Piece06              = 24;
        public const int COORDS_Page03Piece05              = 25;
        public const int COORDS_Page03Piece04              = 26;
        public const int COORDS_Page03Piece03              = 27;
        public const int COORDS_Page03Piece02              = 28;
        public const int COORDS_Page03Piece01              = 29;
        public const int COORDS_Page04Piece05              = 30;
        public const int COORDS_Page04Piece04              = 31;
        public const int COORDS_Page04Piece03              = 32;
        public const int COORDS_Page04Piece02              = 33;
        public const int COORDS_Page04Piece01              = 34;
        public const int COORDS_Page05Piece07              = 35;
        public const int COORDS_Page05Piece06              = 36;
        public const int COORDS_Page05Piece05              = 37;
        public const int COORDS_Page05Piece04              = 38;
        public const int COORDS_Page05Piece03              = 39;
        public const int COORDS_Page05Piece02              = 40;
        public const int COORDS_Page05Piece01              = 41;
        public const int COORDS_Page06Piece04              = 42;
        public const int COORDS_Page06Piece03              = 43;
        public const int COORDS_Page06Piece02              = 44;
        public const int COORDS_Page06Piece01              = 45;


        /// <summary>
        /// 2 + 2 + 11 + 6 + 9 + 5 + 7 + 4 = 46 indexes, numbered 0 to 45.
        /// </summary>
        public const int COORDS_COUNT                      = 46;

        ///////////////////////////////////////////
        //              LAYERS                   //
        ///////////////////////////////////////////
        public const int LAYERS_MultiplyScaleEffect_MultiplyScale_MultiplyReel = 0;
        /// <summary>
        /// The multiplier scale effect has two layers, the reel at index 0 and the attached number
        /// at index 1, with the count of 2 after them.
        /// </summary>
        public const int LAYERS_MultiplyScaleEffect_MultiplyScale_ATTACH_MultiplyNumber = 1;
        public const int LAYERS_MultiplyScaleEffect_MultiplyScale_COUNT = 2;


        /// <summary>
        /// All members are constants read through the class name, so instances hold no state.
        /// </summary>
        public LoneWolfSlotEnums()
        { }
    }
}
