/*
 * Integer constants for a slot game, grouped by prefix: symbol ids, coordinate slots, bonus ids,
 * reel sets, layers and transition states. Most groups start at zero and count up by one. The
 * COUNT constants give the size of their group, so they can size arrays indexed by the matching
 * ids. The class holds no state.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.RainforestDream {
  public class RainforestDreamSlotEnums {
          /// <summary>
          /// The five wild ids come first, 0 through 4, before the regular symbols.
          /// </summary>
          public const int SYMBOL_WILD_SINGLE = 0;
          public const int SYMBOL_WILD_A = 1;
          public const int SYMBOL_WILD_B = 2;
          public const int SYMBOL_WILD_C = 3;
          public const int SYMBOL_WILD_D = 4;
          public const int SYMBOL_PANTHER = 5;
          public const int SYMBOL_MONKEY = 6;
          public const int SYMBOL_SNAKE = 7;
          public const int SYMBOL_TOUCAN = 8;
          public const int SYMBOL_FROG = 9;
          public const int SYMBOL_BUG = 10;
          public const int SYMBOL_PINKFLOWER = 11;
          public const int SYMBOL_REDFLOWER = 12;
          public const int SYMBOL_PURPLEFLOWER = 13;
          public const int SYMBOL_BONUS = 14;

          /// <summary>
          /// Equals SYMBOL_BONUS plus one, so adding a symbol means raising this count.
          /// </summary>
          public const int SYMBOL_COUNT = 15;
          
          public const int COORDS_BackgroundRef = 0;
          /// <summary>
          /// Reels are numbered in reverse here: Reel5 is 1 and Reel1 is 5.
          /// </summary>
          public const int COORDS_Reel5 = 1;
          public const int COORDS_Reel4 = 2;
          public const int COORDS_Reel3 = 3;
          public const int COORDS_Reel2 = 4;
          public const int COORDS_Reel1 = 5;
          public const int COORDS_Reel1_1 = 6;
          public const int COORDS_ATTACH_AwardFont = 7;
          
          public const int COORDS_COUNT = 8;
          
          public const int BONUS_ID_MONSOON = 0;
          public const int BONUS_ID_TRANSIN = 1;
          public const int BONUS_ID_FREESPINS = 2;
          public const int BONUS_ID_RESPIN = 3;
          public const int BONUS_ID_TRANSOUT = 4;
          
          public const int REEL_SET_MAIN = 0;
          public const int REEL_SET_FREE = 1;
          public const int REEL_SET_LW = 2;
          
          public const int REEL_SET_COUNT = 3;
          
          public const int LAYERS_BGSymBonusBkg_BGSymBonus_Mask = 0;
          
          /// <summary>
          /// Only two layer indices are named, 0 and 17, with nothing named between them.
          /// </summary>
          public const int LAYERS_TransInandOut_ATTACH_AwardFont = 17;
        
        
          /// <summary>
          /// The values follow the order initial, animation in, waiting for input, animation out.
          /// </summary>
          public const int TRANS_STATE_INITIAL = 0;
          public const int TRANS_STATE_ANIMATIONIN = 1;
          public const int TRANS_STATE_WAITINGFORINPUT = 2;
          public const int TRANS_STATE_ANIMATIONOUT = 3;
  }
}
