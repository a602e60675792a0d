using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
    /// <summary>
    /// Layout of the reel games by SlotTypes, in fractions of the screen (x of its width, y of its
    /// height, y down). Rows run from 1 (the top visible row); row 0 is the slot above the window.
    /// Every type shares one plain 5x3 layout; the types named 5X4 add a fourth row, and the generic
    /// classic type (TORVOVAN_CLASSIC_GENERIC) takes the values its game sets through the
    /// SetCustomClassic* calls in SetCustomGameSettings.
    /// </summary>
    public static class SlotUtilityFunctions
    {
        public const int NUMBER_OF_SLOT_REELS = 5;
        // Symbols a 5x3 reel holds: one above the window, the three visible rows, one below.
        public const int NUMBER_OF_SYMBOLS_ON_REEL = 5;

        // The rows of a colossal reel (see PaylineConfiguration_75_Lines_OriginalIPColossal).
        private const int COLOSSAL_ROW_COUNT = 12;

        // Win counter tables of the dragon games, from the smallest win to the biggest.
        public const int DRAGON_OF_GOLD_COUNTER_TABLE_DOG = 0;
        public const int DRAGON_OF_GOLD_COUNTER_TABLE_ROOSTER = 1;
        public const int DRAGON_OF_GOLD_COUNTER_TABLE_RAT = 2;
        public const int DRAGON_OF_GOLD_COUNTER_TABLE_GOAT = 3;
        public const int DRAGON_OF_GOLD_COUNTER_TABLE_RABBIT = 4;
        public const int DRAGON_OF_GOLD_COUNTER_TABLE_TIGER = 5;
        public const int DRAGON_OF_GOLD_COUNTER_TABLE_DRUM = 6;
        public const int DRAGON_OF_GOLD_COUNTER_TABLE_LUCKYBELL = 7;
        public const int DRAGON_OF_GOLD_COUNTER_TABLE_COIN = 8;
        public const int DRAGON_OF_GOLD_COUNTER_TABLE_CLOVER = 9;
        public const int DRAGON_OF_GOLD_COUNTER_TABLE_JACKPOT1 = 10;
        public const int DRAGON_OF_GOLD_COUNTER_TABLE_JACKPOT2 = 11;
        public const int DRAGON_OF_GOLD_COUNTER_TABLE_JACKPOT3 = 12;
        public const int DRAGON_OF_GOLD_COUNTER_TABLE_JACKPOT4 = 13;
        public const int DRAGON_OF_GOLD_COUNTER_TABLE_SCATTER8 = 14;
        public const int DRAGON_OF_GOLD_COUNTER_TABLE_SCATTER10 = 15;
        public const int DRAGON_OF_GOLD_COUNTER_TABLE_SCATTER15 = 16;
        public const int DRAGON_OF_GOLD_COUNTER_TABLE_SCATTER20 = 17;
        public const int DRAGON_OF_GOLD_COUNTER_TABLE_BIGWIN = 18;

        // Default layout: five reels 140 px apart on a 1280x720 screen, symbols 124x112 px.
        private const float DEFAULT_DISTANCE_BETWEEN_REELS = 0.109375f;
        private const float DEFAULT_SYMBOL_WIDTH = 0.096875f;
        private const float DEFAULT_SYMBOL_HEIGHT = 0.15555556f;
        private const float DEFAULT_PAYBOX_WIDTH = 0.09921875f;
        private const float DEFAULT_PAYBOX_HEIGHT = 0.15972222f;
        private const float DEFAULT_REEL_PLATE_WIDTH = 0.625f;
        private const float DEFAULT_REEL_PLATE_HEIGHT = 0.8333333f;
        private static readonly PhantomPoint DEFAULT_TOP_LEFT_SYMBOL_MID = new PhantomPoint(0.28125f, 0.225f);

        private const float NORVA_TIX_SPEED = 0.00355f;
        private const float REEL_BOUNCE_SPEED = 0.00015f;

        private static PhantomPoint symbolOffset = new PhantomPoint(0.0f, 0.0f);
        private static int uniqueIdentifierID = -1;

        // Payline tables: the standard 20 lines of a 5x3 machine and the 100 lines of a 5x4 one.
        private static PaylineConfiguration paylines5x3;
        private static PaylineConfiguration paylines5x4;
        private static PaylineShape[][] paylineShapeCache = new PaylineShape[2][];

        // Values of the generic classic type, set by its game.
        private static float customReelPlateWidth = DEFAULT_REEL_PLATE_WIDTH;
        private static float customReelPlateHeight = DEFAULT_REEL_PLATE_HEIGHT;
        private static float customDistanceBetweenReels = DEFAULT_DISTANCE_BETWEEN_REELS;
        private static int customReelCount = NUMBER_OF_SLOT_REELS;
        private static int customRowCount = 3;
        private static float customSymbolWidth = DEFAULT_SYMBOL_WIDTH;
        private static float customSymbolHeight = DEFAULT_SYMBOL_HEIGHT;
        private static float customPayboxWidth = DEFAULT_PAYBOX_WIDTH;
        private static float customPayboxHeight = DEFAULT_PAYBOX_HEIGHT;
        private static PhantomPoint customTopLeftSymbolMid = DEFAULT_TOP_LEFT_SYMBOL_MID;
        private static PhantomRect customClipRect = ReelsAreaRect(DEFAULT_TOP_LEFT_SYMBOL_MID, DEFAULT_DISTANCE_BETWEEN_REELS,
                                                                  NUMBER_OF_SLOT_REELS, 3, DEFAULT_SYMBOL_WIDTH, DEFAULT_SYMBOL_HEIGHT);
        private static PaylineShape[] customPaylineShapes;
        private static PhantomColor[] customPaylineColors;

        private static bool IsCustomClassic(SlotTypes slotType)
        {
            return slotType == SlotTypes.TORVOVAN_CLASSIC_GENERIC;
        }

        #region Rows and reels
        public static int GetSlotRowCount(SlotTypes slotType)
        {
            if (IsCustomClassic(slotType)) { return customRowCount; }
            if (slotType.ToString().Contains("5X4")) { return 4; }
            return 3;
        }

        private static int GetReelCount(SlotTypes slotType)
        {
            if (IsCustomClassic(slotType)) { return customReelCount; }
            if (slotType == SlotTypes.TORVOVAN_MECHANICAL_3X3) { return 3; }
            return NUMBER_OF_SLOT_REELS;
        }

        /// <summary>
        /// Stops a reel moves past its final stop to show it in the window: one for each row.
        /// </summary>
        public static int GetSlotAdjustCount(SlotTypes slotType)
        {
            return GetSlotRowCount(slotType);
        }
        #endregion

        #region Symbols
        public static float GetSymbolWidth(SlotTypes slotType)
        {
            return IsCustomClassic(slotType) ? customSymbolWidth : DEFAULT_SYMBOL_WIDTH;
        }

        public static float GetSymbolHeight(SlotTypes slotType)
        {
            return IsCustomClassic(slotType) ? customSymbolHeight : DEFAULT_SYMBOL_HEIGHT;
        }

        private static float GetDistanceBetweenReels(SlotTypes slotType)
        {
            return IsCustomClassic(slotType) ? customDistanceBetweenReels : DEFAULT_DISTANCE_BETWEEN_REELS;
        }

        private static PhantomPoint GetTopLeftSymbolMid(SlotTypes slotType)
        {
            return IsCustomClassic(slotType) ? customTopLeftSymbolMid : DEFAULT_TOP_LEFT_SYMBOL_MID;
        }

        /// <summary>
        /// Centre of the symbol on a reel and row (row 1 is the top visible row), moved by the
        /// symbol offset.
        /// </summary>
        public static PhantomPoint GetSymbolMidPosition(int reel, int row, SlotTypes slotType)
        {
            PhantomPoint topLeft = GetTopLeftSymbolMid(slotType);
            return new PhantomPoint(topLeft.x + reel * GetDistanceBetweenReels(slotType) + symbolOffset.x,
                                    topLeft.y + (row - 1) * GetSymbolHeight(slotType) + symbolOffset.y);
        }

        /// <summary>
        /// Size of this type's symbols against the default ones.
        /// </summary>
        public static PhantomPoint GetSymbolSizeRatio(SlotTypes slotType)
        {
            return new PhantomPoint(GetSymbolWidth(slotType) / DEFAULT_SYMBOL_WIDTH, GetSymbolHeight(slotType) / DEFAULT_SYMBOL_HEIGHT);
        }

        public static PhantomRect GetSymbolBoundingRect(int reel, int row, SlotTypes slotType)
        {
            PhantomPoint mid = GetSymbolMidPosition(reel, row, slotType);
            float w = GetSymbolWidth(slotType);
            float h = GetSymbolHeight(slotType);
            return new PhantomRect(mid.x - w / 2.0f, mid.y - h / 2.0f, w, h);
        }

        public static void SetSymbolOffset(PhantomPoint p)
        {
            symbolOffset = p;
        }

        public static PhantomPoint GetSymbolOffset()
        {
            return symbolOffset;
        }

        public static float GetPayboxWidth(SlotTypes slotType)
        {
            return IsCustomClassic(slotType) ? customPayboxWidth : DEFAULT_PAYBOX_WIDTH;
        }

        public static float GetPayboxHeight(SlotTypes slotType)
        {
            return IsCustomClassic(slotType) ? customPayboxHeight : DEFAULT_PAYBOX_HEIGHT;
        }
        #endregion

        #region Reel plate
        private static PhantomRect ReelsAreaRect(PhantomPoint topLeftMid, float distance, int reels, int rows, float symbolWidth, float symbolHeight)
        {
            float left = topLeftMid.x - symbolWidth / 2.0f;
            float top = topLeftMid.y - symbolHeight / 2.0f;
            return new PhantomRect(left, top, (reels - 1) * distance + symbolWidth, rows * symbolHeight);
        }

        /// <summary>
        /// The window the visible symbols are drawn in, from the top-left of the first to the
        /// bottom-right of the last.
        /// </summary>
        public static PhantomRect GetSlotReelsClipRect(SlotTypes slotType)
        {
            if (IsCustomClassic(slotType)) { return customClipRect; }
            return ReelsAreaRect(DEFAULT_TOP_LEFT_SYMBOL_MID, DEFAULT_DISTANCE_BETWEEN_REELS, GetReelCount(slotType),
                                 GetSlotRowCount(slotType), DEFAULT_SYMBOL_WIDTH, DEFAULT_SYMBOL_HEIGHT);
        }

        public static PhantomPoint GetReelPlateMidCoord(SlotTypes slotType)
        {
            PhantomRect clip = GetSlotReelsClipRect(slotType);
            return new PhantomPoint(clip.x + clip.w / 2.0f, clip.y + clip.h / 2.0f);
        }

        public static float GetReelPlateDrawWidth(SlotTypes slotType)
        {
            return IsCustomClassic(slotType) ? customReelPlateWidth : DEFAULT_REEL_PLATE_WIDTH;
        }

        public static float GetReelPlateDrawHeight(SlotTypes slotType)
        {
            return IsCustomClassic(slotType) ? customReelPlateHeight : DEFAULT_REEL_PLATE_HEIGHT;
        }

        public static PhantomRect GetReelPlateDrawRect(SlotTypes slotType)
        {
            PhantomPoint mid = GetReelPlateMidCoord(slotType);
            float w = GetReelPlateDrawWidth(slotType);
            float h = GetReelPlateDrawHeight(slotType);
            return new PhantomRect(mid.x - w / 2.0f, mid.y - h / 2.0f, w, h);
        }

        public static PhantomRect GetPayGlassDrawRect(SlotTypes slotType)
        {
            return GetReelPlateDrawRect(slotType);
        }

        /// <summary>
        /// Part of the pay glass texture drawn over the reel plate: all of it.
        /// </summary>
        public static PhantomRect GetPayGlassExtractUVRect(SlotTypes slotType)
        {
            return new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f);
        }
        #endregion

        #region Colossal reels
        // The colossal reels show their twelve rows in the same window as the reels.
        public static int GetColossalSlotRowCount(SlotTypes slotType)
        {
            return COLOSSAL_ROW_COUNT;
        }

        public static float GetColossalSymbolHeight(SlotTypes slotType)
        {
            return GetSlotReelsClipRect(slotType).h / COLOSSAL_ROW_COUNT;
        }

        public static PhantomRect GetColossalSlotReelsClipRect(SlotTypes slotType)
        {
            return GetSlotReelsClipRect(slotType);
        }

        /// <summary>
        /// Added to the 13 stops a colossal reel moves past its final stop; the symbol fed in when
        /// spinning backwards goes to slot 13 + this + 1, the last of its 15.
        /// </summary>
        public static int GetColossalSlotAdjustCount(SlotTypes slotType)
        {
            return 0;
        }

        /// <summary>
        /// Spin speed scaled to the smaller colossal symbols, so as many symbols pass a second.
        /// </summary>
        public static float GetColossalNorvaTixSpeed(SlotTypes slotType)
        {
            return GetNorvaTixSpeed(slotType) * GetColossalSymbolHeight(slotType) / GetSymbolHeight(slotType);
        }
        #endregion

        #region Reel motion
        public static float GetNorvaTixSpeed(SlotTypes slotType)
        {
            return NORVA_TIX_SPEED;
        }

        public static float GetReelBouncePixelsPerSecond(SlotTypes slotType)
        {
            return REEL_BOUNCE_SPEED;
        }

        /// <summary>
        /// Where a landing reel turns on each bounce: a quarter of a symbol past its rest on the
        /// first, then back past it by half as much, and so on, each bounce on the other side.
        /// </summary>
        public static float GetReelBounceHeight(int iBounce, SlotTypes slotType)
        {
            float height = GetSymbolHeight(slotType) / 4.0f / (1 << Mathf.Clamp(iBounce, 0, 16));
            return (iBounce % 2 == 0) ? height : -height;
        }
        #endregion

        #region Paylines
        private static PaylineShape[] GetPaylineShapes(SlotTypes slotType)
        {
            if (IsCustomClassic(slotType) && customPaylineShapes != null) { return customPaylineShapes; }

            int table = GetSlotRowCount(slotType) == 4 ? 1 : 0;
            if (paylineShapeCache[table] == null)
            {
                int[][] shapes = GetPaylineConfiguration(slotType).GetPaylineShapes();
                List<PaylineShape> result = new List<PaylineShape>();
                HashSet<string> listed = new HashSet<string>();
                for (int i = 0; i < shapes.Length; i++)
                {
                    result.Add(new PaylineShape(shapes[i]));
                    listed.Add(string.Join(",", shapes[i]));
                }
                // A 5x3 game may play more lines than the standard 20 (Jungle Wild II plays 60):
                // the further lines are the grid's other shapes, in order, each listed once.
                for (int code = 0; table == 0 && code < 243; code++)
                {
                    int[] rows = new int[5];
                    for (int reel = 0, rest = code; reel < 5; reel++, rest /= 3) { rows[reel] = rest % 3 + 1; }
                    if (listed.Add(string.Join(",", rows))) { result.Add(new PaylineShape(rows)); }
                }
                paylineShapeCache[table] = result.ToArray();
            }
            return paylineShapeCache[table];
        }

        private static PaylineConfiguration GetPaylineConfiguration(SlotTypes slotType)
        {
            if (GetSlotRowCount(slotType) == 4)
            {
                if (paylines5x4 == null) { paylines5x4 = new PaylineConfiguration_100_GPlus5x4(); }
                return paylines5x4;
            }
            if (paylines5x3 == null) { paylines5x3 = new PaylineConfiguration_20_Lines(); }
            return paylines5x3;
        }

        /// <summary>
        /// Rows the payline crosses; paylines are counted from 0.
        /// </summary>
        public static PaylineShape GetPaylineShape(int payline, SlotTypes slotType)
        {
            return GetPaylineShapes(slotType)[payline];
        }

        /// <summary>
        /// Colour of a payline and its payboxes. The colours repeat when the game plays more
        /// lines than the table holds.
        /// </summary>
        public static PhantomColor GetPaylineColor(int payline, SlotTypes slotType, int numberOfLines)
        {
            PhantomColor[] colors;
            if (IsCustomClassic(slotType) && customPaylineColors != null)
            {
                colors = customPaylineColors;
            }
            else
            {
                colors = GetPaylineConfiguration(slotType).GetPaylineColors();
            }
            return colors[payline % colors.Length];
        }

        public static PhantomColor GetBonusPayboxColor(SlotTypes slotType)
        {
            return new PhantomColor(253.0f / 255.0f, 140.0f / 255.0f, 0.0f / 255.0f, 1.0f);
        }

        public static PhantomColor GetScatterPayboxColor(SlotTypes slotType)
        {
            return GetBonusPayboxColor(slotType);
        }
        #endregion

        #region Generic classic settings
        public static void SetCustomClassicReelPlateWidth(float w) { customReelPlateWidth = w; }
        public static void SetCustomClassicReelPlateHeight(float h) { customReelPlateHeight = h; }
        public static void SetCustomClassicDistanceBetweenReels(float d) { customDistanceBetweenReels = d; }
        public static void SetCustomClassicReelCount(int count) { customReelCount = count; }
        public static void SetCustomClassicRowCount(int count) { customRowCount = count; }
        public static void SetCustomClassicSymbolHeight(float h) { customSymbolHeight = h; }
        public static void SetCustomClassicSymbolWidth(float w) { customSymbolWidth = w; }
        public static void SetCustomClassicPayboxHeight(float h) { customPayboxHeight = h; }
        public static void SetCustomClassicPayboxWidth(float w) { customPayboxWidth = w; }
        public static void SetCustomClassicTopLeftSymbolMidposition(PhantomPoint p) { customTopLeftSymbolMid = p; }
        public static void SetCustomClassicPaylineShapes(PaylineShape[] shapes) { customPaylineShapes = shapes; }
        public static void SetCustomClassicPaylineColors(PhantomColor[] colors) { customPaylineColors = colors; }

        /// <summary>
        /// Recomputes the reels window from the custom values set before it.
        /// </summary>
        public static void RecalibrateCustomClassicClipRect()
        {
            customClipRect = ReelsAreaRect(customTopLeftSymbolMid, customDistanceBetweenReels, customReelCount,
                                           customRowCount, customSymbolWidth, customSymbolHeight);
        }
        #endregion

        #region Controls
        // The bet controls sit in one bar along the bottom of the screen, left to right.
        private const float BUTTON_BAR_Y = 0.87f;
        private const float BUTTON_BAR_HEIGHT = 0.1f;
        private const float BUTTON_WIDTH = 0.09f;
        private const float BUTTON_SPACING = 0.13f;
        private const int SLOT_LINES_MINUS = 0;
        private const int SLOT_LINES_PLUS = 1;
        private const int SLOT_CREDITS_MINUS = 2;
        private const int SLOT_CREDITS_PLUS = 3;
        private const int SLOT_COLLECT = 4;
        private const int SLOT_MAX_BET = 5;
        private const int SLOT_REPEAT_BET = 6;
        private const int SLOT_PLAY = 7;
        private static readonly PhantomRect FULL_UV_RECT = new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f);

        private static PhantomRect GetButtonBarRect(int slot)
        {
            return new PhantomRect(0.035f + slot * BUTTON_SPACING, BUTTON_BAR_Y, BUTTON_WIDTH, BUTTON_BAR_HEIGHT);
        }

        private static PhantomPoint GetButtonBarMid(int slot)
        {
            PhantomRect r = GetButtonBarRect(slot);
            return new PhantomPoint(r.x + r.w / 2.0f, r.y + r.h / 2.0f);
        }

        /// <summary>
        /// A button's screen rect and the same rect for touches; every texture rect is the whole
        /// texture.
        /// </summary>
        private static void GetButtonRects(int slot, out PhantomRect drawRect, out PhantomRect secondRect,
                                           out PhantomRect thirdRect, out PhantomRect fourthRect)
        {
            drawRect = GetButtonBarRect(slot);
            secondRect = drawRect;
            thirdRect = FULL_UV_RECT;
            fourthRect = FULL_UV_RECT;
        }

        public static void GetTORVOVANLinesPlayedMinusButtonRects(out PhantomRect a, out PhantomRect b, out PhantomRect c, out PhantomRect d, SlotTypes slotType)
        {
            GetButtonRects(SLOT_LINES_MINUS, out a, out b, out c, out d);
        }

        public static void GetTORVOVANLinesPlayedPlusButtonRects(out PhantomRect a, out PhantomRect b, out PhantomRect c, out PhantomRect d, SlotTypes slotType)
        {
            GetButtonRects(SLOT_LINES_PLUS, out a, out b, out c, out d);
        }

        public static void GetTORVOVANCreditsPerLineMinusButtonRects(out PhantomRect a, out PhantomRect b, out PhantomRect c, out PhantomRect d, SlotTypes slotType)
        {
            GetButtonRects(SLOT_CREDITS_MINUS, out a, out b, out c, out d);
        }

        public static void GetTORVOVANCreditsPerLinePlusButtonRects(out PhantomRect a, out PhantomRect b, out PhantomRect c, out PhantomRect d, SlotTypes slotType)
        {
            GetButtonRects(SLOT_CREDITS_PLUS, out a, out b, out c, out d);
        }

        public static void GetTORVOVANCollectButtonRects(out PhantomRect a, out PhantomRect b, out PhantomRect c, out PhantomRect d, SlotTypes slotType)
        {
            GetButtonRects(SLOT_COLLECT, out a, out b, out c, out d);
        }

        public static void GetTORVOVANMaxBetButtonRects(out PhantomRect a, out PhantomRect b, out PhantomRect c, out PhantomRect d, out PhantomRect e, SlotTypes slotType)
        {
            GetButtonRects(SLOT_MAX_BET, out a, out b, out c, out d);
            e = FULL_UV_RECT;
        }

        public static void GetTORVOVANRepeatBetButtonRects(out PhantomRect a, out PhantomRect b, out PhantomRect c, out PhantomRect d, out PhantomRect e, SlotTypes slotType)
        {
            GetButtonRects(SLOT_REPEAT_BET, out a, out b, out c, out d);
            e = FULL_UV_RECT;
        }

        public static void GetTORVOVANPlayButtonRects(out PhantomRect a, out PhantomRect b, out PhantomRect c, out PhantomRect d, out PhantomRect e, SlotTypes slotType)
        {
            GetButtonRects(SLOT_PLAY, out a, out b, out c, out d);
            e = FULL_UV_RECT;
        }

        /// <summary>
        /// The respin button takes the play button's place.
        /// </summary>
        public static void GetHotHotRespinButtonRects(out PhantomRect a, out PhantomRect b, out PhantomRect c, SlotTypes slotType)
        {
            PhantomRect unused;
            GetButtonRects(SLOT_PLAY, out a, out b, out c, out unused);
        }

        /// <summary>
        /// The win area, between the reels and the button bar, toggles cash and credits.
        /// </summary>
        public static void GetWinAreaCashCreditsToggleRect(out PhantomRect rect, SlotTypes slotType)
        {
            PhantomRect clip = GetSlotReelsClipRect(slotType);
            float top = clip.y + clip.h;
            rect = new PhantomRect(clip.x, top, clip.w, Mathf.Max(0.0f, BUTTON_BAR_Y - top));
        }

        public static PhantomPoint GetLinesBetTextAnchorPoint(SlotTypes slotType)
        {
            return Between(GetButtonBarMid(SLOT_LINES_MINUS), GetButtonBarMid(SLOT_LINES_PLUS));
        }

        public static PhantomPoint GetBetPerLineTextAnchorPoint(SlotTypes slotType)
        {
            return Between(GetButtonBarMid(SLOT_CREDITS_MINUS), GetButtonBarMid(SLOT_CREDITS_PLUS));
        }

        /// <summary>
        /// Centred above the reels window.
        /// </summary>
        public static PhantomPoint GetFreeSpinCounterTextAnchorPoint(SlotTypes slotType)
        {
            PhantomRect clip = GetSlotReelsClipRect(slotType);
            return new PhantomPoint(clip.x + clip.w / 2.0f, clip.y / 2.0f);
        }

        /// <summary>
        /// The player's credits, above the collect button.
        /// </summary>
        public static PhantomPoint GetCreditsTextAnchorPoint(SlotTypes slotType)
        {
            PhantomPoint p = GetButtonBarMid(SLOT_COLLECT);
            return new PhantomPoint(p.x, BUTTON_BAR_Y - 0.03f);
        }

        /// <summary>
        /// The total bet, above the max bet button.
        /// </summary>
        public static PhantomPoint GetTotalBetTextAnchorPoint(SlotTypes slotType)
        {
            PhantomPoint p = GetButtonBarMid(SLOT_MAX_BET);
            return new PhantomPoint(p.x, BUTTON_BAR_Y - 0.03f);
        }

        private static PhantomPoint Between(PhantomPoint a, PhantomPoint b)
        {
            return new PhantomPoint((a.x + b.x) / 2.0f, (a.y + b.y) / 2.0f);
        }

        // Paychart pages: previous, next and close in the bottom-right corner.
        public static PhantomRect GetPreviousPaychartRect(SlotTypes slotType)
        {
            return new PhantomRect(0.64f, BUTTON_BAR_Y, BUTTON_WIDTH, BUTTON_BAR_HEIGHT);
        }

        public static PhantomRect GetNextPaychartRect(SlotTypes slotType)
        {
            return new PhantomRect(0.76f, BUTTON_BAR_Y, BUTTON_WIDTH, BUTTON_BAR_HEIGHT);
        }

        public static PhantomRect GetClosePaychartRect(SlotTypes slotType)
        {
            return new PhantomRect(0.88f, BUTTON_BAR_Y, BUTTON_WIDTH, BUTTON_BAR_HEIGHT);
        }

        /// <summary>
        /// Id of the open game's menus; -1 when none is open.
        /// </summary>
        public static void SetUniqueIdentifierID(int id)
        {
            uniqueIdentifierID = id;
        }
        #endregion
    }
}
