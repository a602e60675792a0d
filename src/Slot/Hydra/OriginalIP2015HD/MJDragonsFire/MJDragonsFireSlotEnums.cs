/*
 * Constant IDs and sizes for this game: bonus and transition state numbers, symbol IDs, reel set
 * IDs, layer and coordinate indexes, and shared float values. Symbol IDs 0 to 14 line up with the
 * 15-entry symbol arrays in the asset map.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.MJDragonsFire
{
public class MJDragonsFireSlotEnums
{
    public const float _FLOAT_ZERO = 0f;

    public const float _FLOAT_ONE = 1f;

    public const float _FLOAT_16 = 16f;

    public const float _SOUND_FADE_DURATION = 150f;

    public const float _FLOAT_500 = 500f;

    public const float _FLOAT_1000 = 1000f;

    public const float _ANTIC_DURATION = 1500f;

    /// <summary>
    /// 2048 by 1152 is a 16:9 ratio.
    /// </summary>
    public const float _SCREEN_WIDTH = 2048f;

    public const float _SCREEN_HEIGHT = 1152f;

    public const int BONUS_TRANS_IN_A = 0;

    public const int BONUS_TRANS_IN_B = 1;

    public const int BONUS_FREE_SPINS = 2;

    public const int BONUS_RETRIGGER = 3;

    public const int BONUS_TRANS_OUT_A = 4;

    public const int BONUS_TRANS_OUT_B = 5;

    public const int BONUS_REPLICATION = 6;

    /// <summary>
    /// Transition, retrigger and replication states each count up from 0 and end with a LIMBO
    /// value.
    /// </summary>
    public const int TRANS_STATE_PLAY_ENTER_ANIM = 0;

    public const int TRANS_STATE_WAIT_FOR_CLICK = 1;

    public const int TRANS_STATE_PLAY_OUTRO_ANIM = 2;

    public const int TRANS_STATE_LEAVE = 3;

    public const int TRANS_STATE_LIMBO = 4;

    public const int RETRIGGER_STATE_PLAY_ANIM = 0;

    public const int RETRIGGER_STATE_LEAVE = 1;

    public const int RETRIGGER_STATE_LIMBO = 2;

    public const int REPLICATION_STATE_PLAY_ANIM = 0;

    public const int REPLICATION_STATE_SYMBOLS_CHANGING = 1;

    public const int REPLICATION_STATE_FINISH_ANIMS = 2;

    public const int REPLICATION_STATE_SET_SYMBOLS_AND_LEAVE = 3;

    public const int REPLICATION_STATE_LIMBO = 4;

    public const int LAYERS_Comp_BaseGame_BKG = 0;

    public const int LAYERS_Comp_FGOutroAwardPop = 1;

    public const int LAYERS_Comp_Attach_AwardScreenFont = 2;

    public const int NUM_OF_REELS = 5;

    public const int NUM_OF_ROWS = 3;

    /// <summary>
    /// These match index 0 and 1 of the math model's reel keys and weight table sets.
    /// </summary>
    public const int REEL_SET_MAIN = 0;

    public const int REEL_SET_FREE = 1;

    public const int REEL_SET_COUNT = 2;

    public const int SYMBOL_SWILD = 0;

    public const int SYMBOL_WILD = 1;

    public const int SYMBOL_A = 2;

    public const int SYMBOL_B = 3;

    public const int SYMBOL_C = 4;

    public const int SYMBOL_D = 5;

    public const int SYMBOL_E = 6;

    public const int SYMBOL_F = 7;

    public const int SYMBOL_G = 8;

    public const int SYMBOL_H = 9;

    public const int SYMBOL_I = 10;

    public const int SYMBOL_J = 11;

    public const int SYMBOL_K = 12;

    public const int SYMBOL_BONUS = 13;

    /// <summary>
    /// The math model treats this ID as the mystery symbol and replaces it with a weighted draw.
    /// </summary>
    public const int SYMBOL_CLUMP = 14;

    /// <summary>
    /// Equals the length of the per-symbol tile map arrays.
    /// </summary>
    public const int SYMBOL_COUNT = 15;

    public const int COORDS_Background = 0;

    public const int COORDS_REFERENCEBKG = 1;

    public const int COORDS_BGReelFrame = 2;

    /// <summary>
    /// Reel coordinates run in reverse: reel r, counted from 1, sits at index 8 - r, so Reel1 is 7
    /// and Reel5 is 3.
    /// </summary>
    public const int COORDS_Reel5 = 3;

    public const int COORDS_Reel4 = 4;

    public const int COORDS_Reel3 = 5;

    public const int COORDS_Reel2 = 6;

    public const int COORDS_Reel1 = 7;

    public const int COORDS_Reel1Pos1 = 8;

    public const int COORDS_BGLogo = 9;

    public const int COORDS_ReplicatingWildPrompt = 10;

    /// <summary>
    /// Payglass coordinates also run in reverse: Payglass n is 16 - n, so pTextures_PayglassBKG[i],
    /// which holds Payglass(i+1)BKG, pairs with index 15 - i.
    /// </summary>
    public const int COORDS_Payglass5BKG = 11;

    public const int COORDS_Payglass4BKG = 12;

    public const int COORDS_Payglass3BKG = 13;

    public const int COORDS_Payglass2BKG = 14;

    public const int COORDS_Payglass1BKG = 15;

    public const int COORDS_FGIntroInfoPop = 16;

    public const int COORDS_FGOutroAwardPop = 17;

    public const int COORDS_AwardScreenFont_Rect = 18;

    public const int COORDS_COUNT = 19;
}
}
