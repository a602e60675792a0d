/*
 * Registers, then resolves, the textures, tile maps, animations, fonts, particle effect, sounds,
 * screen coordinates and math data of one slot game. InitAssetConfigs lists the files of the
 * MonopolyCoolNights.unity3d bundle in a single AssetConfig and appends it to the inherited
 * assetConfigs collection. InitializeAssets then fetches items through base-class getters by the
 * same string keys and stores each result in a public field. Frame names are generated by two
 * counting loops and turned into tile maps, which are wrapped in AnimatingTileMap objects.
 * Individual samples are also gathered into fixed-size arrays so one can be reached by index.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyCoolNights
{
    /// <summary>
    /// Exposes the game's loaded assets as public fields. The constructor only forwards the Atlas,
    /// and the work happens in the two protected overrides. Those two methods are tied together by
    /// the key strings they share: InitAssetConfigs registers SND_Alert7 and InitializeAssets asks
    /// for SND_Alert7, and the same holds for BigWin, CurtainTransitionOpen, CurtainTransitionClose
    /// and the two text files. A key renamed in one method must be renamed in the other. Fields
    /// that InitializeAssets does not assign are left by this class at their declared initial
    /// value, which is null for reference fields without an initializer.
    /// </summary>
    public class MonopolyCoolNightsAssetMap : AssetMap
    {
        /// <summary>
        /// Design width in pixels. Together with screenHeight it is passed only to the twelve
        /// paychart navigation button lookups at the top of InitializeAssets: four slots in each of
        /// three arrays. The other texture lookups use the one-argument GetPhantomTextureFromJSON
        /// overload and receive no size. The curtain compositions use viewWidth and viewHeight
        /// instead of these constants. 1280 by 720 is a 16:9 frame.
        /// </summary>
        public const int screenWidth = 1280;

        /// <summary>
        /// Height paired with screenWidth, giving the 1280 x 720 size. Because it is a C# const,
        /// the value is copied into every place that reads it at compile time, so changing it needs
        /// a rebuild of any assembly that uses it, not just this one.
        /// </summary>
        public const int screenHeight = 720;

        /// <summary>
        /// Four states of the paychart back control. The array is sized here, so InitializeAssets
        /// can write indices 0 to 3 without allocating. It fetches BackButton_01 for slots 0 and 1,
        /// BackButton_02 for slot 2 and BackButton_03 for slot 3. An index of 4 or more throws
        /// IndexOutOfRangeException, because the length is fixed at four.
        /// </summary>
        public PhantomTexture[] pTexture_PaychartNavigationButtons_Previous = new PhantomTexture[4];

        /// <summary>
        /// Same four-slot layout as the Previous array. ReturnToGameButton_01 goes into slots 0 and
        /// 1 and ReturnToGameButton_02 into slot 2. Slot 3 is fetched from BackButton_03, the same
        /// entry the Previous array holds at that index. Each slot is fetched at the 1280 x 720
        /// size.
        /// </summary>
        public PhantomTexture[] pTexture_PaychartNavigationButtons_ReturnToGame = new PhantomTexture[4];

        /// <summary>
        /// Four-slot array like its two neighbours. It is filled with NextButton_01 twice, then
        /// NextButton_02, then BackButton_03. All four are looked up with screenWidth and
        /// screenHeight, so the three navigation arrays share one size and one slot-to-entry
        /// pattern.
        /// </summary>
        public PhantomTexture[] pTexture_PaychartNavigationButtons_Next = new PhantomTexture[4];

        /// <summary>
        /// Reel backdrop fetched from the BaseReelPlate entry. The sibling field below comes from
        /// FSReelPlate. Throughout this class the FS suffix goes with the free-symbol set:
        /// freeStaticSymbols, the source of pAnimTileMap_Free, lists FS-suffixed names such as
        /// WildSymbolFS.
        /// </summary>
        public PhantomTexture pTexture_ReelPlateDrawable;

        public PhantomTexture pTexture_ReelPlateFSDrawable;

        /// <summary>
        /// Background for the big-win display, fetched from BigWinBackground. The related particle
        /// system pParticle_BigWin is registered separately as a wrapped BigWin asset. The font
        /// pFont_BigWinFont comes from the sFontsOne file under the prefix BigWinFont_.
        /// </summary>
        public PhantomTexture pTexture_BigWinBackground;

        /// <summary>
        /// Fetched from the BonusTransition entry, not from a name matching the field, so a search
        /// of the asset files for WheelBonusTransition finds nothing. The same applies to
        /// pTexture_WheelBonusBG, which reads WheelBackground. Keep field names and entry names
        /// apart when tracing an image.
        /// </summary>
        public PhantomTexture pTexture_WheelBonusTransition;

        public PhantomTexture pTexture_WheelBonusBG;

        /// <summary>
        /// Fetched from Wheel_01. pTexture_Wheel further down is fetched from the same Wheel_01
        /// entry, and pTexture_WheelTwo from Wheel_02. So two fields go through a separate lookup
        /// for one entry.
        /// </summary>
        public PhantomTexture pTexture_WheelBase;

        public PhantomTexture pTexture_WheelTwo;

        public PhantomTexture pTexture_TouchMrM;

        /// <summary>
        /// Left and right meter art come from the LeftBonusMeter and RightBonusMeter entries. The
        /// animated meter frames are separate: they live in pTileMap_WheelBonusMeter, built from
        /// the fourteen WheelBonusMeter_ names. Text drawn on the meter uses
        /// pFont_WheelBonusMeterFont.
        /// </summary>
        public PhantomTexture pTexture_LeftWheelBonusMeter;

        public PhantomTexture pTexture_RightWheelBonusMeter;

        /// <summary>
        /// Fetched from BonusCredits. Its matching font, pFont_BonusCreditsFont, is read from the
        /// sFontsOne file under the prefix BonusCreditsFont_. The stars texture below is fetched
        /// from BonusMeterStars.
        /// </summary>
        public PhantomTexture pTexture_BonusCredits;

        public PhantomTexture pTexture_BonusMeterStars;

        public PhantomTexture pTexture_WheelBlink;

        public PhantomTexture pTexture_WheelShadow;

        public PhantomTexture pTexture_SpinMeter;

        /// <summary>
        /// Fetched from BonusTallyBill. The tally text fonts pFont_BonusTallyBillFont and
        /// pFont_BonusTallyFont come from the sFontsOne file. The tally screens and multipliers are
        /// tile maps built from BonusTallyScreen_ and BonusTallyMultipliers_ names.
        /// </summary>
        public PhantomTexture pTexture_TallyBill;

        /// <summary>
        /// Fetched from ChestPick_17. That name is one past the sixteen ChestPick_ frames,
        /// ChestPick_01 to ChestPick_16, that feed pTileMap_ChestPick. So this image is not a tile
        /// of that map and is held here as a separate texture.
        /// </summary>
        public PhantomTexture pTexture_GrayCommunityCard;

        /// <summary>
        /// Twelve colored prize cards. The array is allocated and filled in InitializeAssets, not
        /// here, so the field is null until that method runs. Index k pairs with the same index in
        /// pTexture_GrayPrizesNormal. For every index the gray entry is the ChestCard number one
        /// above the colored one: index 0 holds ChestCard_03 here and ChestCard_04 there.
        /// </summary>
        public PhantomTexture[] pTexture_ColoredPrizesNormal;

        /// <summary>
        /// Twelve gray cards matching pTexture_ColoredPrizesNormal index for index. Indices 4 and 5
        /// both hold ChestCard_12, and indices 6 and 7 both hold ChestCard_14, mirroring the
        /// repeated _11 and _13 on the colored side. Index 11 holds ChestCard_02, so the
        /// lowest-numbered pair sits last.
        /// </summary>
        public PhantomTexture[] pTexture_GrayPrizesNormal;

        /// <summary>
        /// Twelve colored cards for the 2X set. Indices 0 to 5 all fetch ChestCard_13. Indices 6 to
        /// 10 step through ChestCard_15, _17, _19, _21 and _23, and index 11 is ChestCard_01 as in
        /// the normal set. Each assignment is its own lookup, so ChestCard_13 is requested six
        /// times for this array.
        /// </summary>
        public PhantomTexture[] pTexture_ColoredPrizes2X;

        /// <summary>
        /// Gray partner of pTexture_ColoredPrizes2X with the same offset of one. It holds
        /// ChestCard_14 in indices 0 to 5, then _16, _18, _20, _22 and _24, and ChestCard_02 at
        /// index 11. Only indices 0 to 11 exist, so a prize index of 12 or more throws
        /// IndexOutOfRangeException.
        /// </summary>
        public PhantomTexture[] pTexture_GrayPrizes2X;

        /// <summary>
        /// Fetched from PickACommunityChest. The chance-side prompt, pTexture_PickAChanceCard,
        /// reads PickAChance.
        /// </summary>
        public PhantomTexture pTexture_PickAChestCard;

        /// <summary>
        /// Fetched from BonusCard_04. That same name sits at index 3 of the bonusCards array behind
        /// pTileMap_BonusCards, so this texture and the last tile of that map come from one entry
        /// through separate lookups.
        /// </summary>
        public PhantomTexture pTexture_CommunityChestBonusCard;

        /// <summary>
        /// Fetched from BonusCardRays, a plural entry name. The animated sparkle that accompanies
        /// bonus cards is separate: pTileMap_BonusCardSparkle, with twelve BonusCardSparkles_
        /// frames.
        /// </summary>
        public PhantomTexture pTexture_BonusCardRay;

        /// <summary>
        /// Fetched from ChanceBackground. Its community counterpart pTexture_CommunityBG reads
        /// CommunityChestBackground. Both are single textures, distinct from the two-frame
        /// background tile maps pTileMap_ChanceCardBG and pTileMap_CommunityCardBackground.
        /// </summary>
        public PhantomTexture pTexture_ChanceBG;

        public PhantomTexture pTexture_CommunityBG;

        public PhantomTexture pTexture_PickAChanceCard;

        /// <summary>
        /// Eight help pages, allocated in InitializeAssets and filled in its k loop with Page1 to
        /// Page8. Those names carry no zero padding, unlike the _0n frame names elsewhere, so index
        /// 0 is Page1 and index 7 is Page8.
        /// </summary>
        public PhantomTexture[] pTextures_HelpPages;

        /// <summary>
        /// Six textures from CashoutBill_01 to CashoutBill_06, filled in the same k loop as the
        /// help pages under a k &lt; 6 guard. The similarly named pTileMap_SpinMeterBills is built
        /// from the SpinMeterBill_01 to SpinMeterBill_06 entries, so the two fields read different
        /// entry names.
        /// </summary>
        public PhantomTexture[] pTextures_SpinMeterBill;

        /// <summary>
        /// Fetched from FSAwarded. The retrigger image pTexture_RetriggerSpinsAwarded reads
        /// FSRetrigger. The number drawn on them would come from pFont_FSAwardedFont, read from
        /// sFontsOne.
        /// </summary>
        public PhantomTexture pTexture_FreeSpinsAwarded;

        /// <summary>
        /// Fetched from TouchToStartFS. The sound with the matching name, pSample_TOUCH_TO_START,
        /// is a separate audio entry keyed SND_TOUCH_TO_START.
        /// </summary>
        public PhantomTexture pTexture_TouchToStart;

        public PhantomTexture pTexture_RetriggerSpinsAwarded;

        /// <summary>
        /// Fetched from TallyBackground, not from a TallyScreen entry. The animated tally screens
        /// are pTileMap_TallyScreens, built from BonusTallyScreen_01 to _03.
        /// </summary>
        public PhantomTexture pTexture_TallyScreen;

        public PhantomTexture pTexture_StarCardSymbol;

        public PhantomTexture pTexture_WheelPointer;

        /// <summary>
        /// The lookup string is AarowInfo, spelled as shown. It must match the entry name exactly,
        /// so correcting the spelling in the lookup alone would break the link to the asset.
        /// </summary>
        public PhantomTexture pTexture_ArrowInfo;

        public PhantomTexture pTexture_Wheel;

        /// <summary>
        /// Fetched from WheelPick_01, the first of the twenty-eight WheelPick_ frames that also
        /// build pTileMap_StartWheelBonus. The disabled variant below reads WheelPick_26, which
        /// sits at index 25 of that frame array.
        /// </summary>
        public PhantomTexture pTexture_WheelButton;

        public PhantomTexture pTexture_WheelButtonDisabled;

        /// <summary>
        /// Fetched from CancelButton. The cashout screen's return button uses a separate pair of
        /// entries, CashoutReturn_01 and CashoutReturn_02.
        /// </summary>
        public PhantomTexture pTexture_Cancel;

        /// <summary>
        /// Each cashout button comes as a pair. The plain field loads the _01 entry and the MO
        /// field loads the _02 entry of the same base name: CashoutReturn_01 and _02 back
        /// pTexture_CashoutCancel and pTexture_CashoutCancelMO, and the same pattern holds for
        /// CashoutSpin and CashoutWin.
        /// </summary>
        public PhantomTexture pTexture_CashoutCancel;

        public PhantomTexture pTexture_CashoutCancelMO;

        public PhantomTexture pTexture_CashoutSpin;

        public PhantomTexture pTexture_CashoutSpinMO;

        public PhantomTexture pTexture_CashoutTakeWin;

        public PhantomTexture pTexture_CashoutTakeWinMO;

        public PhantomTexture pTexture_FSRemainingMeter;

        /// <summary>
        /// Tile map over the fifteen names of mainStaticSymbols. The position of a name in that
        /// array is the index that each pAnimTilemap_Main entry passes as its third argument, so
        /// index 5 is DogSymbol and index 13 is BonusSymbol. Reordering the array changes which
        /// symbol every one of those entries shows.
        /// </summary>
        public PhantomTileMap pTileMap_MainStaticSymbols;

        /// <summary>
        /// Free-symbol counterpart with the same fifteen positions, mostly FS-suffixed names. Index
        /// 1 holds WildMoneySymbol in both arrays, so that tile is fetched by the same name in
        /// either map.
        /// </summary>
        public PhantomTileMap pTileMap_FreeStaticSymbols;

        /// <summary>
        /// Two-tile map: index 0 is ReplicatingWildSymbol and index 1 is ReplicatingWildSymbolFS.
        /// Slot 2 of pAnimTilemap_Main uses tile 0 and slot 2 of pAnimTileMap_Free uses tile 1.
        /// This is how the replicating wild switches art between the two symbol sets without using
        /// index 2 of either static map.
        /// </summary>
        public PhantomTileMap pTileMap_ReplicatingWild;

        /// <summary>
        /// Fifty-two frames, ReplicatingWild_01 to ReplicatingWild_52. The first nine come from the
        /// zero-padded loop and the rest from the j &lt; 52 guard in the second loop. This is the
        /// animation sequence; the still symbols are in pTileMap_ReplicatingWild above.
        /// </summary>
        public PhantomTileMap pTileMap_ReplicatingWildAnimation;

        /// <summary>
        /// Forty-five frames, Bonus_01 to Bonus_45. Main entry 13 pairs this map with the static
        /// BonusSymbol tile and passes 0 and 44, the first and last indices of these frames.
        /// </summary>
        public PhantomTileMap pTileMap_BonusAnimation;

        /// <summary>
        /// Eight BonusHit_ frames here and seven BonusHitFS_ frames in the next field. Their
        /// animations pass 0 to 7 and 0 to 6 respectively, so the two sequences differ by one
        /// frame.
        /// </summary>
        public PhantomTileMap pTileMap_BonusHit;

        public PhantomTileMap pTileMap_BonusHitFS;

        /// <summary>
        /// Seventeen Wild_ frames, with the seventeen WildFS_ frames in the next field. Main entry
        /// 0 and free entry 0 pair their static wild tile with one of these and pass 0 and 16, the
        /// first and last indices.
        /// </summary>
        public PhantomTileMap pTileMap_WildAnimation;

        public PhantomTileMap pTileMap_WildFSAnimation;

        /// <summary>
        /// Eight Jackpot_ frames, Jackpot_01 to Jackpot_08, all from the first loop under its i
        /// &lt; 8 guard. pAnimTilemap_JackpotAnimation wraps it with 0 and 7.
        /// </summary>
        public PhantomTileMap pTileMap_JackpotAnimation;

        public PhantomTileMap pTileMap_JackpotFSAnimation;

        /// <summary>
        /// Eleven frames, WinBox_01 to WinBox_11. The first nine come from the i loop with a zero
        /// pad and the last two from the j loop without one. pAnimTilemap_BaseHighlighter wraps it
        /// with 0 and 10, the first and last indices.
        /// </summary>
        public PhantomTileMap pTileMap_BaseHighlighter;

        /// <summary>
        /// Eleven FullReelWinBox_ frames built the same way as the base win box. Its animation uses
        /// the same 0, 10, 11f, true arguments as the other highlighters.
        /// </summary>
        public PhantomTileMap pTileMap_FullReelHighlighter;

        /// <summary>
        /// Three eleven-frame highlighter maps for the replicating wild. Top reads
        /// TopReplicatingWildWinBox_, Bot reads BottomReplicatingWildWinBox_, and Mid reads the
        /// unprefixed ReplicatingWildWinBox_ names. So the middle map has no Mid in its entry
        /// names.
        /// </summary>
        public PhantomTileMap pTileMap_ReplicatingHighlighterTop;

        public PhantomTileMap pTileMap_ReplicatingHighlighterMid;

        public PhantomTileMap pTileMap_ReplicatingHighlighterBot;

        /// <summary>
        /// Thirty-four ExpandingWild_ frames. Nine come from the first loop, and j = 9 to 33 write
        /// ExpandingWild_10 to ExpandingWild_34 under the j &lt; 34 guard.
        /// </summary>
        public PhantomTileMap pTileMap_ExpandingWild;

        /// <summary>
        /// Ten frames. SymbolSplat_01 to SymbolSplat_09 come from the first loop, then
        /// SymbolSplat_10 from the j &lt; 10 guard, which passes only for j = 9.
        /// </summary>
        public PhantomTileMap pTileMap_SymbolSplat;

        /// <summary>
        /// Fourteen WheelBonusMeter_ frames. The static left and right meter images are separate
        /// textures fetched from LeftBonusMeter and RightBonusMeter.
        /// </summary>
        public PhantomTileMap pTileMap_WheelBonusMeter;

        /// <summary>
        /// Built from moneyTransitionFrames, so its entries are named MoneyTransition_01 to
        /// MoneyTransition_15, not CashTransition. Search the assets under the MoneyTransition name
        /// when tracing this map.
        /// </summary>
        public PhantomTileMap pTileMap_CashTransition;

        /// <summary>
        /// Built from wheelPickFrames, the twenty-eight WheelPick_ names, not from a
        /// StartWheelBonus name. Frames 1 and 26 of the same sequence are also fetched alone as the
        /// wheel button textures.
        /// </summary>
        public PhantomTileMap pTileMap_StartWheelBonus;

        /// <summary>
        /// Eleven BonusWheelArrow_ frames. BonusWheelArrow_10 and BonusWheelArrow_11 come from the
        /// j &lt; 11 guard alongside the win-box frames.
        /// </summary>
        public PhantomTileMap pTileMap_BonusWheelArrow;

        /// <summary>
        /// Both marquee maps are built from arrays holding the identical names Marquee_01 to
        /// Marquee_15. Right and left differ only in being separate tile-map and animation objects,
        /// so each can run its own frame position.
        /// </summary>
        public PhantomTileMap pTileMap_MarqueeRight;

        public PhantomTileMap pTileMap_MarqueeLeft;

        /// <summary>
        /// Minor and major jackpot maps come from the nine SilverStarDrop_ and nine GoldStarDrop_
        /// names respectively. At nine entries these arrays are filled completely by the first
        /// loop, i = 0 to 8, with no guard, and the second loop does not touch them.
        /// </summary>
        public PhantomTileMap pTileMap_MinorJackpot;

        public PhantomTileMap pTileMap_MajorJackpot;

        /// <summary>
        /// Sixty-six frames, MrMonopoly_01 to MrMonopoly_66. This is the longest frame array, and
        /// its length sets the second loop's limit of 66.
        /// </summary>
        public PhantomTileMap pTileMap_MrMonopoly;

        /// <summary>
        /// Six SpinMeterBill_ names written under the i &lt; 6 guard. The first loop is the only
        /// writer, so all six are zero-padded.
        /// </summary>
        public PhantomTileMap pTileMap_SpinMeterBills;

        /// <summary>
        /// Three BonusTallyScreen_ names, BonusTallyScreen_01 to _03, written under the i &lt; 3
        /// guard of the first loop.
        /// </summary>
        public PhantomTileMap pTileMap_TallyScreens;

        /// <summary>
        /// Fifteen BonusTallyMultipliers_ names. Nine are zero-padded and six, _10 to _15, come
        /// from the j &lt; 15 guard.
        /// </summary>
        public PhantomTileMap pTileMap_TallyMultipliers;

        /// <summary>
        /// Forty-one Dog_ frames. The animation wrapping it starts at 14 rather than 0, unlike
        /// every other animation in this class.
        /// </summary>
        public PhantomTileMap pTileMap_Dog;

        /// <summary>
        /// Two background frames. The second is spelled ChanceCardBckground_02 and is fetched
        /// exactly as spelled.
        /// </summary>
        public PhantomTileMap pTileMap_ChanceCardBG;

        /// <summary>
        /// Ten chance cards, odd numbers first. Indices 0 to 4 are ChanceCard_01, _03, _05, _07 and
        /// _09, and indices 5 to 9 are _02, _04, _06, _08 and _10. A tile index of 5 therefore
        /// selects ChanceCard_02, not ChanceCard_06.
        /// </summary>
        public PhantomTileMap pTileMap_ChanceCardPrizes;

        /// <summary>
        /// Eighteen ChancePick_ frames; _10 to _18 come from the j &lt; 18 guard.
        /// </summary>
        public PhantomTileMap pTileMap_ChanceCardPick;

        /// <summary>
        /// Sixteen ChestPick_ frames, ChestPick_01 to _16. ChestPick_17 is fetched separately as
        /// pTexture_GrayCommunityCard.
        /// </summary>
        public PhantomTileMap pTileMap_ChestPick;

        /// <summary>
        /// Two background frames. The second is spelled CommunityCardbackground_02, with a
        /// lower-case b, and its animation cycles the pair.
        /// </summary>
        public PhantomTileMap pTileMap_CommunityCardBackground;

        /// <summary>
        /// Sixteen AwardAll_ frames, the same count and guard as the chest pick frames.
        /// </summary>
        public PhantomTileMap pTileMap_AwardAll;

        /// <summary>
        /// Twelve BonusCardSparkles_ frames. The sparkle animation passes 11, the last index.
        /// </summary>
        public PhantomTileMap pTileMap_BonusCardSparkle;

        /// <summary>
        /// Four BonusCard_ names, BonusCard_01 to _04, from the i &lt; 4 guard. Index 3 is the same
        /// entry as pTexture_CommunityChestBonusCard.
        /// </summary>
        public PhantomTileMap pTileMap_BonusCards;

        /// <summary>
        /// Two cashout screen frames listed by hand, CashoutScreen_01 and _02, animated with 0 and
        /// 1.
        /// </summary>
        public PhantomTileMap pTileMap_CashoutBackground;

        /// <summary>
        /// Seven MajorAwarded_ frames for this map and seven MinorAwarded_ frames for the next,
        /// both written under the i &lt; 7 guard.
        /// </summary>
        public PhantomTileMap pTileMap_MajorProgressive;

        public PhantomTileMap pTileMap_MinorProgressive;

        /// <summary>
        /// Fifteen animating symbols, one per tile index of the static symbol map; InitializeAssets
        /// allocates the array. Entries 0 and 13 pair a static tile with an animation map, the wild
        /// frames and the bonus frames. The others pass null for the second map and use the
        /// six-argument constructor, so they carry only a still tile.
        /// </summary>
        public AnimatingTileMap[] pAnimTilemap_Main;

        /// <summary>
        /// Free counterpart of pAnimTilemap_Main, also fifteen entries. Only entry 0 pairs with an
        /// animation map, the WildFS frames. Entry 13 passes null here, where the main set passes
        /// the bonus animation.
        /// </summary>
        public AnimatingTileMap[] pAnimTileMap_Free;

        /// <summary>
        /// The five highlighter animations each wrap one eleven-frame win-box map. The bottom,
        /// middle and top replicating ones differ only in the frame names they read.
        /// </summary>
        public AnimatingTileMap pAnimTilemap_BaseHighlighter;

        public AnimatingTileMap pAnimTilemap_FullReelHighlighter;

        public AnimatingTileMap pAnimTilemap_ReplicatingHighlighterTop;

        public AnimatingTileMap pAnimTilemap_ReplicatingHighlighterMid;

        public AnimatingTileMap pAnimTilemap_ReplicatingHighlighterBot;

        /// <summary>
        /// Wraps the eight jackpot frames with 0 and 7.
        /// </summary>
        public AnimatingTileMap pAnimTilemap_JackpotAnimation;

        public AnimatingTileMap pAnimTilemap_JackpotFSAnimation;

        /// <summary>
        /// The base bonus-hit animation spans indices 0 to 7 of eight frames, and its FS sibling
        /// spans 0 to 6 of seven.
        /// </summary>
        public AnimatingTileMap pAnimTilemap_BonusHitAnimation;

        public AnimatingTileMap pAnimTilemap_BonusHitFSAnimation;

        /// <summary>
        /// Wraps the fourteen-frame wheel bonus meter map. It is built with the same true flag as
        /// the other looping-style entries such as the highlighters and marquees.
        /// </summary>
        public AnimatingTileMap pAnimTilemap_WheelBonusMeter;

        /// <summary>
        /// Wraps the eleven arrow frames with 0 and 10. It is the only eight-argument entry with a
        /// nonzero float after the bool, 500f, and its trailing integers are 0 and 9 rather than 0
        /// and 0.
        /// </summary>
        public AnimatingTileMap pAnimTilemap_BonusWheelArrow;

        /// <summary>
        /// Right and left marquee animations each span 0 to 14 of their fifteen identical Marquee_
        /// frames, at 11f like the highlighters.
        /// </summary>
        public AnimatingTileMap pAnimTilemap_MarqueeRight;

        public AnimatingTileMap pAnimTilemap_MarqueeLeft;

        public AnimatingTileMap pAnimTilemap_ChanceCardBG;

        /// <summary>
        /// Built by passing pTileMap_ChestPick as both the static and the animation map, with 0, 0
        /// and 15 for the sixteen frames, and false where the highlighters pass true.
        /// </summary>
        public AnimatingTileMap pAnimTileMap_ChestPick;

        /// <summary>
        /// Passes the two-frame community background map twice, with 0, 0 and 1, 4f, true, 0f, then
        /// 1 and 0. It is the only animation whose first trailing integer is 1.
        /// </summary>
        public AnimatingTileMap pAnimTileMap_CommunityCardBackground;

        /// <summary>
        /// Built like the chest pick animation, with the same map passed twice and 15 as the last
        /// of sixteen frames.
        /// </summary>
        public AnimatingTileMap pAnimTileMap_AwardAll;

        /// <summary>
        /// Built like the chest pick animation, but with 11 as the last of twelve sparkle frames.
        /// </summary>
        public AnimatingTileMap pAnimTileMap_BonusCardSparkle;

        /// <summary>
        /// Wraps the forty-one dog frames starting at index 14, Dog_15, and ending at index 40,
        /// Dog_41. Its trailing integers are 14 and 14.
        /// </summary>
        public AnimatingTileMap pAnimTileMap_Dog;

        /// <summary>
        /// After Effects compositions fetched with GetAeComposition under CurtainTransitionOpen and
        /// CurtainTransitionClose. These are the first two fields InitializeAssets assigns, and the
        /// closing curtain is the next field.
        /// </summary>
        public AnimatingAEComposition pComp_CurtainOpen;

        public AnimatingAEComposition pComp_CurtainClose;

        /// <summary>
        /// Wraps the two CashoutScreen_ frames with 0 and 1 at 2f, the same arguments used for the
        /// chance card background.
        /// </summary>
        public AnimatingTileMap pAnimTileMap_CashoutBackground;

        /// <summary>
        /// Nineteen bitmap fonts, each fetched by a file key and a name prefix ending in an
        /// underscore. FSTally, MajorAwarded and MinorAwarded read from the file named by
        /// sFontsTwo, and the other sixteen read from the file named by sFontsOne. A font moved
        /// between files needs its file key changed in InitializeAssets as well as the asset.
        /// </summary>
        public PhantomFont pFont_BaseMeterFont;

        public PhantomFont pFont_BigWinFont;

        public PhantomFont pFont_BonusTallyBillFont;

        public PhantomFont pFont_BonusTallyFont;

        public PhantomFont pFont_BonusCreditsFont;

        public PhantomFont pFont_BonusMajorStarFont;

        public PhantomFont pFont_BonusMinorStarFont;

        public PhantomFont pFont_CenterMessageFont;

        public PhantomFont pFont_FSAwardedFont;

        public PhantomFont pFont_FSMeterFont;

        public PhantomFont pFont_SpinMeterTotalFont;

        public PhantomFont pFont_WheelBonusMeterFont;

        public PhantomFont pFont_FSTallyFont;

        public PhantomFont pFont_MajorAwardedFont;

        public PhantomFont pFont_MinorAwardedFont;

        public PhantomFont pFont_MonopolyMoneyGoldFont;

        public PhantomFont pFont_MonopolyMoneySilverFont;

        public PhantomFont pFont_SpinMeterBillFont;

        public PhantomFont pFont_TopMessageBarFont;

        /// <summary>
        /// Particle effect fetched with GetNewParticleSystem under the BigWin key. InitAssetConfigs
        /// registers that key as a WrappedAssetData of type NewPhantomParticleSystem, the field's
        /// own type.
        /// </summary>
        public NewPhantomParticleSystem pParticle_BigWin;

        /// <summary>
        /// File key holding the string FontsTwo1. InitAssetConfigs registers it as a JSON file and
        /// sixteen GetPhantomFont calls read from it. Both methods read this field rather than a
        /// literal, so a new value here moves the registration and the lookups together.
        /// </summary>
        public string sFontsOne = "FontsTwo1";

        /// <summary>
        /// File key holding the string FontsOne1, registered right after sFontsOne. Three fonts
        /// read from it: pFont_FSTallyFont, pFont_MajorAwardedFont and pFont_MinorAwardedFont.
        /// </summary>
        public string sFontsTwo = "FontsOne1";

        /// <summary>
        /// Eight slots filled in InitializeAssets from NORVATIX1 to NORVATIX8, index k holding
        /// NORVATIX(k+1). The size is fixed here, so adding a ninth sample needs this array
        /// enlarged as well as a new assignment.
        /// </summary>
        public PhantomSample[] pSamples_StoryboardMusic = new PhantomSample[8];

        /// <summary>
        /// Four slots holding only the a takes, REP_WILD_TRIGGERED_1a to _4a, at indices 0 to 3.
        /// The b takes are fetched into their own fields and are not in this array.
        /// </summary>
        public PhantomSample[] pSamples_REP_WILD_TRIGGERED = new PhantomSample[4];

        /// <summary>
        /// Three slots from MM_THROWS_WILDS_1ST_1a, _2a and _3a. The 2b and 3b takes stay outside
        /// the array.
        /// </summary>
        public PhantomSample[] pSamples_REP_WILD_THROWS_1ST_WILD = new PhantomSample[3];

        /// <summary>
        /// Eight slots from MM_THROWS_WILDS_SUBSEQUENT_1a to _8a, index k holding take (k+1)a. For
        /// example, index 6 holds the 7a take, the only subsequent throw with no b partner.
        /// </summary>
        public PhantomSample[] pSamples_REP_WILD_THROWS_2ND_WILD = new PhantomSample[8];

        /// <summary>
        /// Four slots from MM_THROWS_WILDS_DURING_FS_1 to _4, in number order.
        /// </summary>
        public PhantomSample[] pSamples_REP_WILD_THROWS_FS_WILD = new PhantomSample[4];

        /// <summary>
        /// Low, medium and high reaction arrays hold three a takes each from the REP_WILDS_LO, _MED
        /// and _HI reaction samples, index k holding take (k+1)a.
        /// </summary>
        public PhantomSample[] pSamples_REP_WILD_LOW_REACTION = new PhantomSample[3];

        public PhantomSample[] pSamples_REP_WILD_MED_REACTION = new PhantomSample[3];

        public PhantomSample[] pSamples_REP_WILD_HI_REACTION = new PhantomSample[3];

        /// <summary>
        /// Four slots from RW_MM_THROWS_WILDS_1 to _4. The field name is spelled THOWS and must be
        /// referenced as spelled.
        /// </summary>
        public PhantomSample[] pSamples_REP_WILD_THOWS_WILDS = new PhantomSample[4];

        /// <summary>
        /// Four slots from WILD_LANDS1 to WILD_LANDS4, in number order.
        /// </summary>
        public PhantomSample[] pSamples_REP_WILD_LANDS_WILDS = new PhantomSample[4];

        /// <summary>
        /// Five slots from the ACTIVATE_WHEEL takes: 1aEdit at index 0, then 2a to 5a at indices 1
        /// to 4.
        /// </summary>
        public PhantomSample[] pSamples_SPIN_THAT_WHEEL = new PhantomSample[5];

        /// <summary>
        /// Five slots where JACKPOT_SYM_REEL_n is stored at index n − 1, so index 1 holds REEL_2
        /// and index 4 holds REEL_5.
        /// </summary>
        public PhantomSample[] pSamples_JACKPOT_LANDING = new PhantomSample[5];

        /// <summary>
        /// Five slots from BONUS_TRIGGER1 to BONUS_TRIGGER5, index k holding trigger k + 1.
        /// </summary>
        public PhantomSample[] pSamples_BONUS_LANDING = new PhantomSample[5];

        /// <summary>
        /// Three slots from SUBSEQUENT_SMM_1a, _2a and _3a. The v2 and b takes are fetched into
        /// their own fields only.
        /// </summary>
        public PhantomSample[] pSamples_SMM_SUBSEQUENT = new PhantomSample[3];

        /// <summary>
        /// Five slots from FS_TALLY_2 to FS_TALLY_6, so the sample number is the index plus two:
        /// index 0 is FS_TALLY_2 and index 4 is FS_TALLY_6.
        /// </summary>
        public PhantomSample[] pSamples_TallySpeeches = new PhantomSample[5];

        /// <summary>
        /// Three slots from MAJOR_JACKPOT_AWARDED_1a, _2a and _2b. The minor array below has two,
        /// _1a and _2a, so valid indices differ between the two.
        /// </summary>
        public PhantomSample[] pSamples_MajorProgressiveAwarded = new PhantomSample[3];

        public PhantomSample[] pSamples_MinorProgressiveAwarded = new PhantomSample[2];

        /// <summary>
        /// Three slots from CANCEL_SPIN_1a to _3a.
        /// </summary>
        public PhantomSample[] pSamples_CancelSpeeches = new PhantomSample[3];

        /// <summary>
        /// Three slots from MM_SPINS_1a to _3a.
        /// </summary>
        public PhantomSample[] pSamples_MrMonopolySpins = new PhantomSample[3];

        /// <summary>
        /// Three slots filled from TALLY_1a, TALLY_1b and TALLY_2a, in that order.
        /// </summary>
        public PhantomSample[] pSamples_WheelTallySpeech = new PhantomSample[3];

        /// <summary>
        /// Four slots from SPIN_STARTS_1a to _4a.
        /// </summary>
        public PhantomSample[] pSamples_WheelSpinStarts = new PhantomSample[4];

        /// <summary>
        /// Five slots from the CHANCE_200X reactions in the order 1b, 2b, 3a, 3b, 4a. There is no
        /// 1a or 2a take among the fetched samples.
        /// </summary>
        public PhantomSample[] pSamples_Chance200xAnounce = new PhantomSample[5];

        /// <summary>
        /// Four slots from CC_INSTRUCTION 1a, 1b, 2a and 3a, in that order.
        /// </summary>
        public PhantomSample[] pSamples_Chest_Instructions = new PhantomSample[4];

        /// <summary>
        /// Six slots from the CC_LO_REACTION takes 1a, 1b, 2a, 2b, 3a and 3b, indices 0 to 5.
        /// </summary>
        public PhantomSample[] pSamples_ChestAward_Small = new PhantomSample[6];

        /// <summary>
        /// Five slots, filled first from the CC_MED_REACTION takes 1a, 2a, 2b and 3a at indices 0
        /// to 3.
        /// </summary>
        public PhantomSample[] pSamples_ChestAward_Medium = new PhantomSample[5];

        /// <summary>
        /// Five slots from CC_HI_REACTION 1a, 1b, 2a, 3a and 3b.
        /// </summary>
        public PhantomSample[] pSamples_ChestAward_High = new PhantomSample[5];

        /// <summary>
        /// Four slots from CC_HIGHER_REACTION 1a, 1b, 2a and 3a.
        /// </summary>
        public PhantomSample[] pSamples_ChestAward_Higher = new PhantomSample[4];

        /// <summary>
        /// Three slots from CC_AWARD_ALL 1b, 2a and 3b, in that order.
        /// </summary>
        public PhantomSample[] pSamples_ChestAward_AwardAll = new PhantomSample[3];

        /// <summary>
        /// Sample fields start as a fresh PhantomSample so they are non-null from construction.
        /// InitializeAssets replaces those registered in InitAssetConfigs with the object returned
        /// by GetPhantomSample for their SND_ key. Code that copies a field before that call keeps
        /// the initial instance, not the fetched one.
        /// </summary>
        public PhantomSample pSample_Alert7 = new PhantomSample();

        /// <summary>
        /// Five numbered bang-ups, each with a stinger. Both series are later copied into
        /// pSamples_Bangups and pSamples_Stingers at index number minus one.
        /// </summary>
        public PhantomSample pSample_BANGUP1 = new PhantomSample();

        public PhantomSample pSample_BANGUP1_Stinger = new PhantomSample();

        public PhantomSample pSample_BANGUP2 = new PhantomSample();

        public PhantomSample pSample_BANGUP2Stinger = new PhantomSample();

        public PhantomSample pSample_BANGUP3 = new PhantomSample();

        public PhantomSample pSample_BANGUP3_Stinger = new PhantomSample();

        public PhantomSample pSample_BANGUP4 = new PhantomSample();

        public PhantomSample pSample_BANGUP4_Stinger = new PhantomSample();

        public PhantomSample pSample_BANGUP5 = new PhantomSample();

        public PhantomSample pSample_BANGUP5_Stinger = new PhantomSample();

        /// <summary>
        /// Eight numbered beeps plus a wheel loop, all registered and fetched under SND_BEEP_ keys.
        /// None of them is gathered into an array.
        /// </summary>
        public PhantomSample pSample_BEEP_1 = new PhantomSample();

        public PhantomSample pSample_BEEP_2 = new PhantomSample();

        public PhantomSample pSample_BEEP_3 = new PhantomSample();

        public PhantomSample pSample_BEEP_4 = new PhantomSample();

        public PhantomSample pSample_BEEP_5 = new PhantomSample();

        public PhantomSample pSample_BEEP_6 = new PhantomSample();

        public PhantomSample pSample_BEEP_7 = new PhantomSample();

        public PhantomSample pSample_BEEP_8 = new PhantomSample();

        public PhantomSample pSample_BEEP_Wheel_Loop = new PhantomSample();

        public PhantomSample pSample_BONUS_TRIGGER1 = new PhantomSample();

        public PhantomSample pSample_BONUS_TRIGGER2 = new PhantomSample();

        public PhantomSample pSample_BONUS_TRIGGER3 = new PhantomSample();

        public PhantomSample pSample_BONUS_TRIGGER4 = new PhantomSample();

        public PhantomSample pSample_BONUS_TRIGGER5 = new PhantomSample();

        public PhantomSample pSample_BONUS_TRIGGERED = new PhantomSample();

        public PhantomSample pSample_CARD_REVEALS_2 = new PhantomSample();

        public PhantomSample pSample_CHANCE_MUSIC_LOOP_LIVE_EQ = new PhantomSample();

        public PhantomSample pSample_CLAPPING_6_SEC_AND_FADE = new PhantomSample();

        public PhantomSample pSample_COMMUNITY_CHEST_MUSIC_LOOP_LIVE_EQ = new PhantomSample();

        public PhantomSample pSample_CROWD_MEDIUM_1 = new PhantomSample();

        public PhantomSample pSample_CURTAINS_v3 = new PhantomSample();

        public PhantomSample pSample_DOG_BARK_1 = new PhantomSample();

        public PhantomSample pSample_DOG_BARK_2 = new PhantomSample();

        /// <summary>
        /// Voice lines carry the en_US prefix in both field and key. The fetch key is SND_ followed
        /// by the full en_US name, for example SND_en_US_2X_HI_REACTION_1a.
        /// </summary>
        public PhantomSample pSample_en_US_2X_HI_REACTION_1a = new PhantomSample();

        public PhantomSample pSample_en_US_2X_HI_REACTION_2a = new PhantomSample();

        public PhantomSample pSample_en_US_2X_HI_REACTION_3a = new PhantomSample();

        public PhantomSample pSample_en_US_2X_LO_REACTION_1a = new PhantomSample();

        public PhantomSample pSample_en_US_2X_LO_REACTION_2a = new PhantomSample();

        public PhantomSample pSample_en_US_2X_LO_REACTION_3a = new PhantomSample();

        public PhantomSample pSample_en_US_2X_MED_REACTION_1a = new PhantomSample();

        public PhantomSample pSample_en_US_2X_MED_REACTION_2a = new PhantomSample();

        public PhantomSample pSample_en_US_2X_MED_REACTION_3a = new PhantomSample();

        public PhantomSample pSample_en_US_ACTIVATE_WHEEL_1aEdit = new PhantomSample();

        public PhantomSample pSample_en_US_ACTIVATE_WHEEL_2a = new PhantomSample();

        public PhantomSample pSample_en_US_ACTIVATE_WHEEL_3a = new PhantomSample();

        public PhantomSample pSample_en_US_ACTIVATE_WHEEL_4a = new PhantomSample();

        public PhantomSample pSample_en_US_ACTIVATE_WHEEL_5a = new PhantomSample();

        public PhantomSample pSample_en_US_BIG_WIN_1a = new PhantomSample();

        public PhantomSample pSample_en_US_BIG_WIN_1b = new PhantomSample();

        public PhantomSample pSample_en_US_BIG_WIN_2a = new PhantomSample();

        public PhantomSample pSample_en_US_BIG_WIN_2b = new PhantomSample();

        public PhantomSample pSample_en_US_BIG_WIN_3a = new PhantomSample();

        public PhantomSample pSample_en_US_BIG_WIN_3b = new PhantomSample();

        public PhantomSample pSample_en_US_BIG_WIN_4a = new PhantomSample();

        public PhantomSample pSample_en_US_BIG_WIN_4b = new PhantomSample();

        public PhantomSample pSample_en_US_BIG_WIN_5a = new PhantomSample();

        public PhantomSample pSample_en_US_BIG_WIN_5b = new PhantomSample();

        public PhantomSample pSample_en_US_BIG_WIN_6a = new PhantomSample();

        public PhantomSample pSample_en_US_BIG_WIN_6b = new PhantomSample();

        public PhantomSample pSample_en_US_BONUS_TRIGGERED_1a = new PhantomSample();

        public PhantomSample pSample_en_US_BONUS_TRIGGERED_1b = new PhantomSample();

        public PhantomSample pSample_en_US_CANCEL_SPIN_1a = new PhantomSample();

        public PhantomSample pSample_en_US_CANCEL_SPIN_2a = new PhantomSample();

        public PhantomSample pSample_en_US_CANCEL_SPIN_3a = new PhantomSample();

        public PhantomSample pSample_en_US_CC_AWARD_ALL_1b = new PhantomSample();

        public PhantomSample pSample_en_US_CC_AWARD_ALL_2a = new PhantomSample();

        public PhantomSample pSample_en_US_CC_AWARD_ALL_3b = new PhantomSample();

        public PhantomSample pSample_en_US_CC_HI_REACTION_1a = new PhantomSample();

        public PhantomSample pSample_en_US_CC_HI_REACTION_1b = new PhantomSample();

        public PhantomSample pSample_en_US_CC_HI_REACTION_2a = new PhantomSample();

        public PhantomSample pSample_en_US_CC_HI_REACTION_3a = new PhantomSample();

        public PhantomSample pSample_en_US_CC_HI_REACTION_3b = new PhantomSample();

        public PhantomSample pSample_en_US_CC_HIGHER_REACTION_1a = new PhantomSample();

        public PhantomSample pSample_en_US_CC_HIGHER_REACTION_1b = new PhantomSample();

        public PhantomSample pSample_en_US_CC_HIGHER_REACTION_2a = new PhantomSample();

        public PhantomSample pSample_en_US_CC_HIGHER_REACTION_3a = new PhantomSample();

        public PhantomSample pSample_en_US_CC_INSTRUCTION_1a = new PhantomSample();

        public PhantomSample pSample_en_US_CC_INSTRUCTION_1b = new PhantomSample();

        public PhantomSample pSample_en_US_CC_INSTRUCTION_2a = new PhantomSample();

        public PhantomSample pSample_en_US_CC_INSTRUCTION_3a = new PhantomSample();

        public PhantomSample pSample_en_US_CC_LO_REACTION_1a = new PhantomSample();

        public PhantomSample pSample_en_US_CC_LO_REACTION_1b = new PhantomSample();

        public PhantomSample pSample_en_US_CC_LO_REACTION_2a = new PhantomSample();

        public PhantomSample pSample_en_US_CC_LO_REACTION_2b = new PhantomSample();

        public PhantomSample pSample_en_US_CC_LO_REACTION_3a = new PhantomSample();

        public PhantomSample pSample_en_US_CC_LO_REACTION_3b = new PhantomSample();

        public PhantomSample pSample_en_US_CC_MED_REACTION_1a = new PhantomSample();

        public PhantomSample pSample_en_US_CC_MED_REACTION_2a = new PhantomSample();

        public PhantomSample pSample_en_US_CC_MED_REACTION_2b = new PhantomSample();

        public PhantomSample pSample_en_US_CC_MED_REACTION_3a = new PhantomSample();

        public PhantomSample pSample_en_US_CC_MED_REACTION_3b = new PhantomSample();

        public PhantomSample pSample_en_US_CHANCE_200X_REACTION_1b = new PhantomSample();

        public PhantomSample pSample_en_US_CHANCE_200X_REACTION_2b = new PhantomSample();

        public PhantomSample pSample_en_US_CHANCE_200X_REACTION_3a = new PhantomSample();

        public PhantomSample pSample_en_US_CHANCE_200X_REACTION_3b = new PhantomSample();

        public PhantomSample pSample_en_US_CHANCE_200X_REACTION_4a = new PhantomSample();

        public PhantomSample pSample_en_US_CHANCE_2X_SPIN_AGAIN_1a = new PhantomSample();

        public PhantomSample pSample_en_US_CHANCE_2X_SPIN_AGAIN_1b = new PhantomSample();

        public PhantomSample pSample_en_US_CHANCE_2X_SPIN_AGAIN_2b = new PhantomSample();

        public PhantomSample pSample_en_US_CHANCE_HI_REACTION_1a = new PhantomSample();

        public PhantomSample pSample_en_US_CHANCE_HI_REACTION_1b = new PhantomSample();

        public PhantomSample pSample_en_US_CHANCE_HI_REACTION_2a = new PhantomSample();

        public PhantomSample pSample_en_US_CHANCE_HI_REACTION_2b = new PhantomSample();

        public PhantomSample pSample_en_US_CHANCE_HI_REACTION_3a = new PhantomSample();

        public PhantomSample pSample_en_US_CHANCE_HI_REACTION_3b = new PhantomSample();

        public PhantomSample pSample_en_US_CHANCE_INSTRUCTION_1a = new PhantomSample();

        public PhantomSample pSample_en_US_CHANCE_INSTRUCTION_2a = new PhantomSample();

        public PhantomSample pSample_en_US_CHANCE_INSTRUCTION_3a = new PhantomSample();

        public PhantomSample pSample_en_US_CHANCE_INSTRUCTION_PROMPT_1a = new PhantomSample();

        public PhantomSample pSample_en_US_CHANCE_INSTRUCTION_PROMPT_2a = new PhantomSample();

        public PhantomSample pSample_en_US_CHANCE_LO_REACTION_1a = new PhantomSample();

        public PhantomSample pSample_en_US_CHANCE_LO_REACTION_2a = new PhantomSample();

        public PhantomSample pSample_en_US_CHANCE_LO_REACTION_2b = new PhantomSample();

        public PhantomSample pSample_en_US_CHANCE_LO_REACTION_3a = new PhantomSample();

        public PhantomSample pSample_en_US_CHANCE_LO_REACTION_3b = new PhantomSample();

        public PhantomSample pSample_en_US_CHANCE_MED_REACTION_1a = new PhantomSample();

        public PhantomSample pSample_en_US_CHANCE_MED_REACTION_1b = new PhantomSample();

        public PhantomSample pSample_en_US_CHANCE_MED_REACTION_2a = new PhantomSample();

        public PhantomSample pSample_en_US_CHANCE_MED_REACTION_2b = new PhantomSample();

        public PhantomSample pSample_en_US_CHANCE_MED_REACTION_3a = new PhantomSample();

        public PhantomSample pSample_en_US_CHANCE_MED_REACTION_3b = new PhantomSample();

        public PhantomSample pSample_en_US_FIRST_SMM = new PhantomSample();

        public PhantomSample pSample_en_US_FIRST_SMMv2 = new PhantomSample();

        public PhantomSample pSample_en_US_FREE_SPINS_AWARDED_1a = new PhantomSample();

        public PhantomSample pSample_en_US_FREE_SPINS_AWARDED_1b = new PhantomSample();

        public PhantomSample pSample_en_US_FS_TALLY_2 = new PhantomSample();

        public PhantomSample pSample_en_US_FS_TALLY_3 = new PhantomSample();

        public PhantomSample pSample_en_US_FS_TALLY_4 = new PhantomSample();

        public PhantomSample pSample_en_US_FS_TALLY_5 = new PhantomSample();

        public PhantomSample pSample_en_US_FS_TALLY_6 = new PhantomSample();

        public PhantomSample pSample_en_US_INCOMPLETE_SPIN_1a = new PhantomSample();

        public PhantomSample pSample_en_US_INCOMPLETE_SPIN_2a = new PhantomSample();

        public PhantomSample pSample_en_US_INCOMPLETE_SPIN_3a = new PhantomSample();

        public PhantomSample pSample_en_US_INITIAL_CREDITS_1 = new PhantomSample();

        public PhantomSample pSample_en_US_INITIAL_CREDITS_2 = new PhantomSample();

        public PhantomSample pSample_en_US_JACKPOT_1a = new PhantomSample();

        public PhantomSample pSample_en_US_JACKPOT_1b = new PhantomSample();

        public PhantomSample pSample_en_US_JACKPOT_1c = new PhantomSample();

        public PhantomSample pSample_en_US_JACKPOT_1d = new PhantomSample();

        public PhantomSample pSample_en_US_MAJOR_JACKPOT_AWARDED_1a = new PhantomSample();

        public PhantomSample pSample_en_US_MAJOR_JACKPOT_AWARDED_2a = new PhantomSample();

        public PhantomSample pSample_en_US_MAJOR_JACKPOT_AWARDED_2b = new PhantomSample();

        public PhantomSample pSample_en_US_MAX_SMM = new PhantomSample();

        public PhantomSample pSample_en_US_MAX_SMM_1v2 = new PhantomSample();

        public PhantomSample pSample_en_US_MINOR_JACKPOT_AWARDED_1a = new PhantomSample();

        public PhantomSample pSample_en_US_MINOR_JACKPOT_AWARDED_2a = new PhantomSample();

        public PhantomSample pSample_en_US_MM_SPINS_1a = new PhantomSample();

        public PhantomSample pSample_en_US_MM_SPINS_2a = new PhantomSample();

        public PhantomSample pSample_en_US_MM_SPINS_3a = new PhantomSample();

        public PhantomSample pSample_en_US_MM_THROWS_WILDS_1ST_1a = new PhantomSample();

        public PhantomSample pSample_en_US_MM_THROWS_WILDS_1ST_2a = new PhantomSample();

        public PhantomSample pSample_en_US_MM_THROWS_WILDS_1ST_2b = new PhantomSample();

        public PhantomSample pSample_en_US_MM_THROWS_WILDS_1ST_3a = new PhantomSample();

        public PhantomSample pSample_en_US_MM_THROWS_WILDS_1ST_3b = new PhantomSample();

        public PhantomSample pSample_en_US_MM_THROWS_WILDS_SUBSEQUENT_1a = new PhantomSample();

        public PhantomSample pSample_en_US_MM_THROWS_WILDS_SUBSEQUENT_1b = new PhantomSample();

        public PhantomSample pSample_en_US_MM_THROWS_WILDS_SUBSEQUENT_2a = new PhantomSample();

        public PhantomSample pSample_en_US_MM_THROWS_WILDS_SUBSEQUENT_2b = new PhantomSample();

        public PhantomSample pSample_en_US_MM_THROWS_WILDS_SUBSEQUENT_3a = new PhantomSample();

        public PhantomSample pSample_en_US_MM_THROWS_WILDS_SUBSEQUENT_4a = new PhantomSample();

        public PhantomSample pSample_en_US_MM_THROWS_WILDS_SUBSEQUENT_4b = new PhantomSample();

        public PhantomSample pSample_en_US_MM_THROWS_WILDS_SUBSEQUENT_5a = new PhantomSample();

        public PhantomSample pSample_en_US_MM_THROWS_WILDS_SUBSEQUENT_5b = new PhantomSample();

        public PhantomSample pSample_en_US_MM_THROWS_WILDS_SUBSEQUENT_6a = new PhantomSample();

        public PhantomSample pSample_en_US_MM_THROWS_WILDS_SUBSEQUENT_6b = new PhantomSample();

        public PhantomSample pSample_en_US_MM_THROWS_WILDS_SUBSEQUENT_7a = new PhantomSample();

        public PhantomSample pSample_en_US_MM_THROWS_WILDS_SUBSEQUENT_8a = new PhantomSample();

        public PhantomSample pSample_en_US_MM_THROWS_WILDS_SUBSEQUENT_8b = new PhantomSample();

        public PhantomSample pSample_en_US_MORE_FREE_SPINS_1a = new PhantomSample();

        public PhantomSample pSample_en_US_MORE_FREE_SPINS_1b = new PhantomSample();

        public PhantomSample pSample_en_US_REP_WILD_TRIGGERED_1a = new PhantomSample();

        public PhantomSample pSample_en_US_REP_WILD_TRIGGERED_1b = new PhantomSample();

        public PhantomSample pSample_en_US_REP_WILD_TRIGGERED_2a = new PhantomSample();

        public PhantomSample pSample_en_US_REP_WILD_TRIGGERED_2b = new PhantomSample();

        public PhantomSample pSample_en_US_REP_WILD_TRIGGERED_3a = new PhantomSample();

        public PhantomSample pSample_en_US_REP_WILD_TRIGGERED_3b = new PhantomSample();

        public PhantomSample pSample_en_US_REP_WILD_TRIGGERED_4a = new PhantomSample();

        public PhantomSample pSample_en_US_REP_WILD_TRIGGERED_4b = new PhantomSample();

        public PhantomSample pSample_en_US_REP_WILDS_HI_REACTION_1a = new PhantomSample();

        public PhantomSample pSample_en_US_REP_WILDS_HI_REACTION_1b = new PhantomSample();

        public PhantomSample pSample_en_US_REP_WILDS_HI_REACTION_2a = new PhantomSample();

        public PhantomSample pSample_en_US_REP_WILDS_HI_REACTION_2b = new PhantomSample();

        public PhantomSample pSample_en_US_REP_WILDS_HI_REACTION_3a = new PhantomSample();

        public PhantomSample pSample_en_US_REP_WILDS_LO_REACTION_1a = new PhantomSample();

        public PhantomSample pSample_en_US_REP_WILDS_LO_REACTION_1b = new PhantomSample();

        public PhantomSample pSample_en_US_REP_WILDS_LO_REACTION_2a = new PhantomSample();

        public PhantomSample pSample_en_US_REP_WILDS_LO_REACTION_2b = new PhantomSample();

        public PhantomSample pSample_en_US_REP_WILDS_LO_REACTION_3a = new PhantomSample();

        public PhantomSample pSample_en_US_REP_WILDS_LO_REACTION_3b = new PhantomSample();

        public PhantomSample pSample_en_US_REP_WILDS_MED_REACTION_1a = new PhantomSample();

        public PhantomSample pSample_en_US_REP_WILDS_MED_REACTION_1b = new PhantomSample();

        public PhantomSample pSample_en_US_REP_WILDS_MED_REACTION_2a = new PhantomSample();

        public PhantomSample pSample_en_US_REP_WILDS_MED_REACTION_2b = new PhantomSample();

        public PhantomSample pSample_en_US_REP_WILDS_MED_REACTION_3a = new PhantomSample();

        public PhantomSample pSample_en_US_SPIN_STARTS_1a = new PhantomSample();

        public PhantomSample pSample_en_US_SPIN_STARTS_2a = new PhantomSample();

        public PhantomSample pSample_en_US_SPIN_STARTS_3a = new PhantomSample();

        public PhantomSample pSample_en_US_SPIN_STARTS_4a = new PhantomSample();

        public PhantomSample pSample_en_US_SUBSEQUENT_SMM_1a = new PhantomSample();

        public PhantomSample pSample_en_US_SUBSEQUENT_SMM_1av2 = new PhantomSample();

        public PhantomSample pSample_en_US_SUBSEQUENT_SMM_1b = new PhantomSample();

        public PhantomSample pSample_en_US_SUBSEQUENT_SMM_1bv2 = new PhantomSample();

        public PhantomSample pSample_en_US_SUBSEQUENT_SMM_2a = new PhantomSample();

        public PhantomSample pSample_en_US_SUBSEQUENT_SMM_2av2 = new PhantomSample();

        public PhantomSample pSample_en_US_SUBSEQUENT_SMM_2b = new PhantomSample();

        public PhantomSample pSample_en_US_SUBSEQUENT_SMM_2bv2 = new PhantomSample();

        public PhantomSample pSample_en_US_SUBSEQUENT_SMM_3a = new PhantomSample();

        public PhantomSample pSample_en_US_SUBSEQUENT_SMM_3av2 = new PhantomSample();

        public PhantomSample pSample_en_US_TALLY_1a = new PhantomSample();

        public PhantomSample pSample_en_US_TALLY_1b = new PhantomSample();

        public PhantomSample pSample_en_US_TALLY_2a = new PhantomSample();

        public PhantomSample pSample_en_US_WHEEL_2X_SPIN_COMBO_1a = new PhantomSample();

        public PhantomSample pSample_en_US_WHEEL_2X_SPIN_COMBO_2a = new PhantomSample();

        public PhantomSample pSample_en_US_WHEEL_2X_SPIN_COMBO_2b = new PhantomSample();

        public PhantomSample pSample_en_US_WHEEL_CC_REACTION_1a = new PhantomSample();

        public PhantomSample pSample_en_US_WHEEL_CC_REACTION_2a = new PhantomSample();

        public PhantomSample pSample_en_US_WHEEL_CC_REACTION_2b = new PhantomSample();

        public PhantomSample pSample_en_US_WHEEL_CC_REACTION_3a = new PhantomSample();

        public PhantomSample pSample_en_US_WHEEL_CC_REACTION_3b = new PhantomSample();

        public PhantomSample pSample_en_US_WHEEL_CHANCE_REACTION_1a = new PhantomSample();

        public PhantomSample pSample_en_US_WHEEL_CHANCE_REACTION_2a = new PhantomSample();

        public PhantomSample pSample_en_US_WHEEL_CHANCE_REACTION_2b = new PhantomSample();

        public PhantomSample pSample_en_US_WHEEL_CHANCE_REACTION_3a = new PhantomSample();

        public PhantomSample pSample_en_US_WHEEL_HI_REACTION_1a = new PhantomSample();

        public PhantomSample pSample_en_US_WHEEL_HI_REACTION_2a = new PhantomSample();

        public PhantomSample pSample_en_US_WHEEL_HI_REACTION_3a = new PhantomSample();

        public PhantomSample pSample_en_US_WHEEL_HI_REACTION_4a = new PhantomSample();

        public PhantomSample pSample_en_US_WHEEL_HI_REACTION_5a = new PhantomSample();

        public PhantomSample pSample_en_US_WHEEL_INSTRUCTION = new PhantomSample();

        public PhantomSample pSample_en_US_WHEEL_LO_REACTION_1a = new PhantomSample();

        public PhantomSample pSample_en_US_WHEEL_LO_REACTION_2a = new PhantomSample();

        public PhantomSample pSample_en_US_WHEEL_LO_REACTION_3a = new PhantomSample();

        public PhantomSample pSample_en_US_WHEEL_LO_REACTION_4a = new PhantomSample();

        public PhantomSample pSample_en_US_WHEEL_LO_REACTION_5a = new PhantomSample();

        public PhantomSample pSample_en_US_WHEEL_LO_REACTION_6a = new PhantomSample();

        public PhantomSample pSample_en_US_WHEEL_MED_REACTION_1a = new PhantomSample();

        public PhantomSample pSample_en_US_WHEEL_MED_REACTION_2a = new PhantomSample();

        public PhantomSample pSample_en_US_WHEEL_MED_REACTION_3a = new PhantomSample();

        public PhantomSample pSample_en_US_WHEEL_MED_REACTION_4a = new PhantomSample();

        public PhantomSample pSample_en_US_WHEEL_MED_REACTION_5a = new PhantomSample();

        public PhantomSample pSample_GO_2X_RESPIN_LOOP_LIVE = new PhantomSample();

        public PhantomSample pSample_HP_RATCHET_EVEN = new PhantomSample();

        public PhantomSample pSample_HP_ROULETTE_WHEEL_EVEN = new PhantomSample();

        public PhantomSample pSample_JACKPOT_SYM_REEL_2 = new PhantomSample();

        public PhantomSample pSample_JACKPOT_SYM_REEL_3 = new PhantomSample();

        public PhantomSample pSample_JACKPOT_SYM_REEL_4 = new PhantomSample();

        public PhantomSample pSample_JACKPOT_SYM_REEL_5 = new PhantomSample();

        public PhantomSample pSample_LIMO_THROTTLE_2 = new PhantomSample();

        public PhantomSample pSample_LITTLE_WHEEL_BANGUPv2_loop = new PhantomSample();

        public PhantomSample pSample_LITTLE_WHEEL_BANGUPv2_start = new PhantomSample();

        public PhantomSample pSample_LITTLE_WHEEL_BANGUPv2_Stinger = new PhantomSample();

        public PhantomSample pSample_MBMW_ACTIVATED_LIVE_Mix2 = new PhantomSample();

        public PhantomSample pSample_MBMW_LARGER_PROG_AWARDED_LIVE_1b = new PhantomSample();

        public PhantomSample pSample_MBMW_SMALLER_PROG_AWARDED_LIVE_1b = new PhantomSample();

        public PhantomSample pSample_MBMW_SPIN_65_SEC_OR_LESS = new PhantomSample();

        public PhantomSample pSample_MBMW_SPIN_END = new PhantomSample();

        public PhantomSample pSample_MBMW_SPIN_LONGER_THAN_65_SEC = new PhantomSample();

        public PhantomSample pSample_MCN_BONUS_TALLY_LIVE = new PhantomSample();

        public PhantomSample pSample_MCN_FS_BANGUP = new PhantomSample();

        public PhantomSample pSample_MCN_FS_BANGUP_Stinger = new PhantomSample();

        public PhantomSample pSample_MCN_FS_INTRO_TEMP = new PhantomSample();

        public PhantomSample pSample_MCN_FS_MUSIC_LIVE = new PhantomSample();

        public PhantomSample pSample_MM_EXPAND_Av2 = new PhantomSample();

        public PhantomSample pSample_MM_SYMBOL_HIT_LO = new PhantomSample();

        public PhantomSample pSample_MM_THROWS_WILDS_DURING_FS_1 = new PhantomSample();

        public PhantomSample pSample_MM_THROWS_WILDS_DURING_FS_2 = new PhantomSample();

        public PhantomSample pSample_MM_THROWS_WILDS_DURING_FS_3 = new PhantomSample();

        public PhantomSample pSample_MM_THROWS_WILDS_DURING_FS_4 = new PhantomSample();

        public PhantomSample pSample_PICK_REVEAL_AND_TALLY_LIVE_EQ = new PhantomSample();

        public PhantomSample pSample_PICK_SOUND_1 = new PhantomSample();

        public PhantomSample pSample_PICK_SOUND_2 = new PhantomSample();

        public PhantomSample pSample_PICK_SOUND_3 = new PhantomSample();

        public PhantomSample pSample_PICK_SOUND_4 = new PhantomSample();

        /// <summary>
        /// The eight NORVATIX samples are copied into pSamples_StoryboardMusic at indices 0 to 7
        /// after they are fetched.
        /// </summary>
        public PhantomSample pSample_NORVATIX1 = new PhantomSample();

        public PhantomSample pSample_NORVATIX2 = new PhantomSample();

        public PhantomSample pSample_NORVATIX3 = new PhantomSample();

        public PhantomSample pSample_NORVATIX4 = new PhantomSample();

        public PhantomSample pSample_NORVATIX5 = new PhantomSample();

        public PhantomSample pSample_NORVATIX6 = new PhantomSample();

        public PhantomSample pSample_NORVATIX7 = new PhantomSample();

        public PhantomSample pSample_NORVATIX8 = new PhantomSample();

        /// <summary>
        /// Its key, SND_reelstop, is lower case after the prefix, and both methods use that same
        /// casing.
        /// </summary>
        public PhantomSample pSample_reelstop = new PhantomSample();

        public PhantomSample pSample_REPLICATING_WILD_HIT = new PhantomSample();

        public PhantomSample pSample_REPLICATING_WILD_HIT_DURING_FS = new PhantomSample();

        public PhantomSample pSample_REPLICATING_WILD_MUSIC = new PhantomSample();

        public PhantomSample pSample_RW_MM_THROWS_WILDS_1 = new PhantomSample();

        public PhantomSample pSample_RW_MM_THROWS_WILDS_2 = new PhantomSample();

        public PhantomSample pSample_RW_MM_THROWS_WILDS_3 = new PhantomSample();

        public PhantomSample pSample_RW_MM_THROWS_WILDS_4 = new PhantomSample();

        public PhantomSample pSample_SMM_BANGUP = new PhantomSample();

        public PhantomSample pSample_SMM_BANGUP_Stinger = new PhantomSample();

        public PhantomSample pSample_SUNROOF_OPEN = new PhantomSample();

        public PhantomSample pSample_TOUCH_TO_START = new PhantomSample();

        public PhantomSample pSample_WILD_LANDS1 = new PhantomSample();

        public PhantomSample pSample_WILD_LANDS2 = new PhantomSample();

        public PhantomSample pSample_WILD_LANDS3 = new PhantomSample();

        public PhantomSample pSample_WILD_LANDS4 = new PhantomSample();

        /// <summary>
        /// Five bang-up samples, index k holding BANGUP(k+1). pSamples_Stingers uses the same
        /// indices, so Bangups[k] and Stingers[k] come from the same number; index 1 pairs BANGUP2
        /// with BANGUP2Stinger.
        /// </summary>
        public PhantomSample[] pSamples_Bangups = new PhantomSample[5];

        /// <summary>
        /// Filled from the five stinger fields. The second one's field and key are BANGUP2Stinger
        /// with no underscore, while the other four use _Stinger, so a loop building these keys
        /// from a pattern would need a special case.
        /// </summary>
        public PhantomSample[] pSamples_Stingers = new PhantomSample[5];

        public PhantomSample pSample_INTRO = new PhantomSample();

        /// <summary>
        /// Loader for the text asset CoolNightsMonopolyUnity_ScreenCoords, registered as
        /// AssetType.Text in InitAssetConfigs and obtained through GetCoordLoader in the
        /// second-to-last statement of InitializeAssets.
        /// </summary>
        public CoordLoader coordLoader_MCN;

        /// <summary>
        /// Loader for MonopolyCoolNights96MathData, the other text asset. It is obtained with
        /// GetMathLoader and two false arguments in the last statement of InitializeAssets.
        /// </summary>
        public MathLoader mathLoader_MCN;

        /// <summary>
        /// Passes the Atlas to AssetMap and adds nothing else. C# runs this class's field
        /// initializers before the AssetMap constructor, so sFontsOne, sFontsTwo and the fixed-size
        /// arrays already exist even if the base constructor calls one of the overrides.
        /// </summary>
        public MonopolyCoolNightsAssetMap(Atlas atlas) : base(atlas)
        {
        }

        /// <summary>
        /// Builds the load list for one bundle. Additions go in this order: seven AlphaAssets JSON
        /// files, five NonAlphaAssets JSON files, the two font JSON files named by sFontsOne and
        /// sFontsTwo, the wrapped BigWin particle system, 298 audio entries, the two text files for
        /// coordinates and math, and the two curtain compositions. The finished AssetConfig is
        /// appended to assetConfigs only after all entries are added.
        /// </summary>
        protected override void InitAssetConfigs()
        {
            // One counter serves both loops below. Each loop resets it to 0 in its for
            // initializer, so the 7 left by the first loop does not leak into the second.
            int i;
            // Each entry added in this method goes into this one config, named after the bundle
            // file MonopolyCoolNights.unity3d.
            AssetConfig assetConfig = new AssetConfig("MonopolyCoolNights.unity3d");
            // Registers the seven alpha sheets, AlphaAssets1 to AlphaAssets7. The file number is
            // i + 1, so the loop starts at 1, not 0.
            for (i = 0; i < 7; i++)
            {
                assetConfig.AddFileToLoad(new JsonAssetData("AlphaAssets" + (i + 1)));
            }
            // Registers NonAlphaAssets1 to NonAlphaAssets5. i runs 0 to 4 and the suffix is i + 1,
            // so changing the number of these files means changing the 5 here.
            for (i = 0; i < 5; i++)
            {
                assetConfig.AddFileToLoad(new JsonAssetData("NonAlphaAssets" + (i + 1)));
            }
            // Font files are registered through the two fields, not literals, so InitializeAssets'
            // GetPhantomFont calls, which read the same fields, stay in step.
            assetConfig.AddFileToLoad(new JsonAssetData(this.sFontsOne));
            assetConfig.AddFileToLoad(new JsonAssetData(this.sFontsTwo));
            // Registered with the type NewPhantomParticleSystem, the type GetNewParticleSystem
            // later returns for the same BigWin key in InitializeAssets.
            assetConfig.AddFileToLoad(new WrappedAssetData("BigWin", typeof(NewPhantomParticleSystem)));
            // Audio entries take a key with the SND_ prefix, then the bare name, then
            // AssetType.Audio. The key is the string InitializeAssets passes to GetPhantomSample:
            // SND_Alert7 here is fetched as SND_Alert7 there and stored in pSample_Alert7. The 298
            // audio entries appear in the same sequence as the GetPhantomSample calls.
            assetConfig.AddFileToLoad(new AssetData("SND_Alert7", "Alert7", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_BANGUP1", "BANGUP1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_BANGUP1_Stinger", "BANGUP1_Stinger", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_BANGUP2", "BANGUP2", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_BANGUP2Stinger", "BANGUP2Stinger", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_BANGUP3", "BANGUP3", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_BANGUP3_Stinger", "BANGUP3_Stinger", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_BANGUP4", "BANGUP4", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_BANGUP4_Stinger", "BANGUP4_Stinger", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_BANGUP5", "BANGUP5", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_BANGUP5_Stinger", "BANGUP5_Stinger", AssetType.Audio));
            // Beep sounds, BEEP_1 to BEEP_8 plus BEEP_Wheel_Loop.
            assetConfig.AddFileToLoad(new AssetData("SND_BEEP_1", "BEEP_1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_BEEP_2", "BEEP_2", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_BEEP_3", "BEEP_3", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_BEEP_4", "BEEP_4", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_BEEP_5", "BEEP_5", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_BEEP_6", "BEEP_6", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_BEEP_7", "BEEP_7", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_BEEP_8", "BEEP_8", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_BEEP_Wheel_Loop", "BEEP_Wheel_Loop", AssetType.Audio));
            // BONUS_TRIGGER1 to 5 end up in pSamples_BONUS_LANDING; BONUS_TRIGGERED stays a single
            // field.
            assetConfig.AddFileToLoad(new AssetData("SND_BONUS_TRIGGER1", "BONUS_TRIGGER1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_BONUS_TRIGGER2", "BONUS_TRIGGER2", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_BONUS_TRIGGER3", "BONUS_TRIGGER3", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_BONUS_TRIGGER4", "BONUS_TRIGGER4", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_BONUS_TRIGGER5", "BONUS_TRIGGER5", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_BONUS_TRIGGERED", "BONUS_TRIGGERED", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_CARD_REVEALS_2", "CARD_REVEALS_2", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_CHANCE_MUSIC_LOOP_LIVE_EQ", "CHANCE_MUSIC_LOOP_LIVE_EQ", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_CLAPPING_6_SEC_AND_FADE", "CLAPPING_6_SEC_AND_FADE", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_COMMUNITY_CHEST_MUSIC_LOOP_LIVE_EQ", "COMMUNITY_CHEST_MUSIC_LOOP_LIVE_EQ", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_CROWD_MEDIUM_1", "CROWD_MEDIUM_1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_CURTAINS_v3", "CURTAINS_v3", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_DOG_BARK_1", "DOG_BARK_1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_DOG_BARK_2", "DOG_BARK_2", AssetType.Audio));
            // From here through the en_US_WHEEL_MED_REACTION entries, names carry the en_US
            // prefix, and each key still gets SND_ in front of it.
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_2X_HI_REACTION_1a", "en_US_2X_HI_REACTION_1a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_2X_HI_REACTION_2a", "en_US_2X_HI_REACTION_2a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_2X_HI_REACTION_3a", "en_US_2X_HI_REACTION_3a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_2X_LO_REACTION_1a", "en_US_2X_LO_REACTION_1a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_2X_LO_REACTION_2a", "en_US_2X_LO_REACTION_2a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_2X_LO_REACTION_3a", "en_US_2X_LO_REACTION_3a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_2X_MED_REACTION_1a", "en_US_2X_MED_REACTION_1a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_2X_MED_REACTION_2a", "en_US_2X_MED_REACTION_2a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_2X_MED_REACTION_3a", "en_US_2X_MED_REACTION_3a", AssetType.Audio));
            // The first ACTIVATE_WHEEL take is named 1aEdit, not 1a. Its key must keep that suffix
            // in both methods.
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_ACTIVATE_WHEEL_1aEdit", "en_US_ACTIVATE_WHEEL_1aEdit", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_ACTIVATE_WHEEL_2a", "en_US_ACTIVATE_WHEEL_2a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_ACTIVATE_WHEEL_3a", "en_US_ACTIVATE_WHEEL_3a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_ACTIVATE_WHEEL_4a", "en_US_ACTIVATE_WHEEL_4a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_ACTIVATE_WHEEL_5a", "en_US_ACTIVATE_WHEEL_5a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_BIG_WIN_1a", "en_US_BIG_WIN_1a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_BIG_WIN_1b", "en_US_BIG_WIN_1b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_BIG_WIN_2a", "en_US_BIG_WIN_2a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_BIG_WIN_2b", "en_US_BIG_WIN_2b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_BIG_WIN_3a", "en_US_BIG_WIN_3a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_BIG_WIN_3b", "en_US_BIG_WIN_3b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_BIG_WIN_4a", "en_US_BIG_WIN_4a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_BIG_WIN_4b", "en_US_BIG_WIN_4b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_BIG_WIN_5a", "en_US_BIG_WIN_5a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_BIG_WIN_5b", "en_US_BIG_WIN_5b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_BIG_WIN_6a", "en_US_BIG_WIN_6a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_BIG_WIN_6b", "en_US_BIG_WIN_6b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_BONUS_TRIGGERED_1a", "en_US_BONUS_TRIGGERED_1a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_BONUS_TRIGGERED_1b", "en_US_BONUS_TRIGGERED_1b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CANCEL_SPIN_1a", "en_US_CANCEL_SPIN_1a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CANCEL_SPIN_2a", "en_US_CANCEL_SPIN_2a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CANCEL_SPIN_3a", "en_US_CANCEL_SPIN_3a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CC_AWARD_ALL_1b", "en_US_CC_AWARD_ALL_1b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CC_AWARD_ALL_2a", "en_US_CC_AWARD_ALL_2a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CC_AWARD_ALL_3b", "en_US_CC_AWARD_ALL_3b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CC_HI_REACTION_1a", "en_US_CC_HI_REACTION_1a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CC_HI_REACTION_1b", "en_US_CC_HI_REACTION_1b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CC_HI_REACTION_2a", "en_US_CC_HI_REACTION_2a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CC_HI_REACTION_3a", "en_US_CC_HI_REACTION_3a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CC_HI_REACTION_3b", "en_US_CC_HI_REACTION_3b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CC_HIGHER_REACTION_1a", "en_US_CC_HIGHER_REACTION_1a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CC_HIGHER_REACTION_1b", "en_US_CC_HIGHER_REACTION_1b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CC_HIGHER_REACTION_2a", "en_US_CC_HIGHER_REACTION_2a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CC_HIGHER_REACTION_3a", "en_US_CC_HIGHER_REACTION_3a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CC_INSTRUCTION_1a", "en_US_CC_INSTRUCTION_1a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CC_INSTRUCTION_1b", "en_US_CC_INSTRUCTION_1b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CC_INSTRUCTION_2a", "en_US_CC_INSTRUCTION_2a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CC_INSTRUCTION_3a", "en_US_CC_INSTRUCTION_3a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CC_LO_REACTION_1a", "en_US_CC_LO_REACTION_1a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CC_LO_REACTION_1b", "en_US_CC_LO_REACTION_1b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CC_LO_REACTION_2a", "en_US_CC_LO_REACTION_2a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CC_LO_REACTION_2b", "en_US_CC_LO_REACTION_2b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CC_LO_REACTION_3a", "en_US_CC_LO_REACTION_3a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CC_LO_REACTION_3b", "en_US_CC_LO_REACTION_3b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CC_MED_REACTION_1a", "en_US_CC_MED_REACTION_1a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CC_MED_REACTION_2a", "en_US_CC_MED_REACTION_2a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CC_MED_REACTION_2b", "en_US_CC_MED_REACTION_2b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CC_MED_REACTION_3a", "en_US_CC_MED_REACTION_3a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CC_MED_REACTION_3b", "en_US_CC_MED_REACTION_3b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CHANCE_200X_REACTION_1b", "en_US_CHANCE_200X_REACTION_1b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CHANCE_200X_REACTION_2b", "en_US_CHANCE_200X_REACTION_2b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CHANCE_200X_REACTION_3a", "en_US_CHANCE_200X_REACTION_3a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CHANCE_200X_REACTION_3b", "en_US_CHANCE_200X_REACTION_3b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CHANCE_200X_REACTION_4a", "en_US_CHANCE_200X_REACTION_4a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CHANCE_2X_SPIN_AGAIN_1a", "en_US_CHANCE_2X_SPIN_AGAIN_1a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CHANCE_2X_SPIN_AGAIN_1b", "en_US_CHANCE_2X_SPIN_AGAIN_1b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CHANCE_2X_SPIN_AGAIN_2b", "en_US_CHANCE_2X_SPIN_AGAIN_2b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CHANCE_HI_REACTION_1a", "en_US_CHANCE_HI_REACTION_1a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CHANCE_HI_REACTION_1b", "en_US_CHANCE_HI_REACTION_1b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CHANCE_HI_REACTION_2a", "en_US_CHANCE_HI_REACTION_2a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CHANCE_HI_REACTION_2b", "en_US_CHANCE_HI_REACTION_2b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CHANCE_HI_REACTION_3a", "en_US_CHANCE_HI_REACTION_3a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CHANCE_HI_REACTION_3b", "en_US_CHANCE_HI_REACTION_3b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CHANCE_INSTRUCTION_1a", "en_US_CHANCE_INSTRUCTION_1a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CHANCE_INSTRUCTION_2a", "en_US_CHANCE_INSTRUCTION_2a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CHANCE_INSTRUCTION_3a", "en_US_CHANCE_INSTRUCTION_3a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CHANCE_INSTRUCTION_PROMPT_1a", "en_US_CHANCE_INSTRUCTION_PROMPT_1a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CHANCE_INSTRUCTION_PROMPT_2a", "en_US_CHANCE_INSTRUCTION_PROMPT_2a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CHANCE_LO_REACTION_1a", "en_US_CHANCE_LO_REACTION_1a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CHANCE_LO_REACTION_2a", "en_US_CHANCE_LO_REACTION_2a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CHANCE_LO_REACTION_2b", "en_US_CHANCE_LO_REACTION_2b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CHANCE_LO_REACTION_3a", "en_US_CHANCE_LO_REACTION_3a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CHANCE_LO_REACTION_3b", "en_US_CHANCE_LO_REACTION_3b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CHANCE_MED_REACTION_1a", "en_US_CHANCE_MED_REACTION_1a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CHANCE_MED_REACTION_1b", "en_US_CHANCE_MED_REACTION_1b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CHANCE_MED_REACTION_2a", "en_US_CHANCE_MED_REACTION_2a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CHANCE_MED_REACTION_2b", "en_US_CHANCE_MED_REACTION_2b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CHANCE_MED_REACTION_3a", "en_US_CHANCE_MED_REACTION_3a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_CHANCE_MED_REACTION_3b", "en_US_CHANCE_MED_REACTION_3b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_FIRST_SMM", "en_US_FIRST_SMM", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_FIRST_SMMv2", "en_US_FIRST_SMMv2", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_FREE_SPINS_AWARDED_1a", "en_US_FREE_SPINS_AWARDED_1a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_FREE_SPINS_AWARDED_1b", "en_US_FREE_SPINS_AWARDED_1b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_FS_TALLY_2", "en_US_FS_TALLY_2", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_FS_TALLY_3", "en_US_FS_TALLY_3", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_FS_TALLY_4", "en_US_FS_TALLY_4", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_FS_TALLY_5", "en_US_FS_TALLY_5", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_FS_TALLY_6", "en_US_FS_TALLY_6", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_INCOMPLETE_SPIN_1a", "en_US_INCOMPLETE_SPIN_1a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_INCOMPLETE_SPIN_2a", "en_US_INCOMPLETE_SPIN_2a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_INCOMPLETE_SPIN_3a", "en_US_INCOMPLETE_SPIN_3a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_INITIAL_CREDITS_1", "en_US_INITIAL_CREDITS_1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_INITIAL_CREDITS_2", "en_US_INITIAL_CREDITS_2", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_JACKPOT_1a", "en_US_JACKPOT_1a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_JACKPOT_1b", "en_US_JACKPOT_1b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_JACKPOT_1c", "en_US_JACKPOT_1c", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_JACKPOT_1d", "en_US_JACKPOT_1d", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_MAJOR_JACKPOT_AWARDED_1a", "en_US_MAJOR_JACKPOT_AWARDED_1a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_MAJOR_JACKPOT_AWARDED_2a", "en_US_MAJOR_JACKPOT_AWARDED_2a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_MAJOR_JACKPOT_AWARDED_2b", "en_US_MAJOR_JACKPOT_AWARDED_2b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_MAX_SMM", "en_US_MAX_SMM", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_MAX_SMM_1v2", "en_US_MAX_SMM_1v2", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_MINOR_JACKPOT_AWARDED_1a", "en_US_MINOR_JACKPOT_AWARDED_1a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_MINOR_JACKPOT_AWARDED_2a", "en_US_MINOR_JACKPOT_AWARDED_2a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_MM_SPINS_1a", "en_US_MM_SPINS_1a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_MM_SPINS_2a", "en_US_MM_SPINS_2a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_MM_SPINS_3a", "en_US_MM_SPINS_3a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_MM_THROWS_WILDS_1ST_1a", "en_US_MM_THROWS_WILDS_1ST_1a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_MM_THROWS_WILDS_1ST_2a", "en_US_MM_THROWS_WILDS_1ST_2a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_MM_THROWS_WILDS_1ST_2b", "en_US_MM_THROWS_WILDS_1ST_2b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_MM_THROWS_WILDS_1ST_3a", "en_US_MM_THROWS_WILDS_1ST_3a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_MM_THROWS_WILDS_1ST_3b", "en_US_MM_THROWS_WILDS_1ST_3b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_MM_THROWS_WILDS_SUBSEQUENT_1a", "en_US_MM_THROWS_WILDS_SUBSEQUENT_1a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_MM_THROWS_WILDS_SUBSEQUENT_1b", "en_US_MM_THROWS_WILDS_SUBSEQUENT_1b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_MM_THROWS_WILDS_SUBSEQUENT_2a", "en_US_MM_THROWS_WILDS_SUBSEQUENT_2a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_MM_THROWS_WILDS_SUBSEQUENT_2b", "en_US_MM_THROWS_WILDS_SUBSEQUENT_2b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_MM_THROWS_WILDS_SUBSEQUENT_3a", "en_US_MM_THROWS_WILDS_SUBSEQUENT_3a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_MM_THROWS_WILDS_SUBSEQUENT_4a", "en_US_MM_THROWS_WILDS_SUBSEQUENT_4a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_MM_THROWS_WILDS_SUBSEQUENT_4b", "en_US_MM_THROWS_WILDS_SUBSEQUENT_4b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_MM_THROWS_WILDS_SUBSEQUENT_5a", "en_US_MM_THROWS_WILDS_SUBSEQUENT_5a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_MM_THROWS_WILDS_SUBSEQUENT_5b", "en_US_MM_THROWS_WILDS_SUBSEQUENT_5b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_MM_THROWS_WILDS_SUBSEQUENT_6a", "en_US_MM_THROWS_WILDS_SUBSEQUENT_6a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_MM_THROWS_WILDS_SUBSEQUENT_6b", "en_US_MM_THROWS_WILDS_SUBSEQUENT_6b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_MM_THROWS_WILDS_SUBSEQUENT_7a", "en_US_MM_THROWS_WILDS_SUBSEQUENT_7a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_MM_THROWS_WILDS_SUBSEQUENT_8a", "en_US_MM_THROWS_WILDS_SUBSEQUENT_8a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_MM_THROWS_WILDS_SUBSEQUENT_8b", "en_US_MM_THROWS_WILDS_SUBSEQUENT_8b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_MORE_FREE_SPINS_1a", "en_US_MORE_FREE_SPINS_1a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_MORE_FREE_SPINS_1b", "en_US_MORE_FREE_SPINS_1b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_REP_WILD_TRIGGERED_1a", "en_US_REP_WILD_TRIGGERED_1a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_REP_WILD_TRIGGERED_1b", "en_US_REP_WILD_TRIGGERED_1b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_REP_WILD_TRIGGERED_2a", "en_US_REP_WILD_TRIGGERED_2a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_REP_WILD_TRIGGERED_2b", "en_US_REP_WILD_TRIGGERED_2b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_REP_WILD_TRIGGERED_3a", "en_US_REP_WILD_TRIGGERED_3a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_REP_WILD_TRIGGERED_3b", "en_US_REP_WILD_TRIGGERED_3b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_REP_WILD_TRIGGERED_4a", "en_US_REP_WILD_TRIGGERED_4a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_REP_WILD_TRIGGERED_4b", "en_US_REP_WILD_TRIGGERED_4b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_REP_WILDS_HI_REACTION_1a", "en_US_REP_WILDS_HI_REACTION_1a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_REP_WILDS_HI_REACTION_1b", "en_US_REP_WILDS_HI_REACTION_1b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_REP_WILDS_HI_REACTION_2a", "en_US_REP_WILDS_HI_REACTION_2a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_REP_WILDS_HI_REACTION_2b", "en_US_REP_WILDS_HI_REACTION_2b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_REP_WILDS_HI_REACTION_3a", "en_US_REP_WILDS_HI_REACTION_3a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_REP_WILDS_LO_REACTION_1a", "en_US_REP_WILDS_LO_REACTION_1a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_REP_WILDS_LO_REACTION_1b", "en_US_REP_WILDS_LO_REACTION_1b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_REP_WILDS_LO_REACTION_2a", "en_US_REP_WILDS_LO_REACTION_2a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_REP_WILDS_LO_REACTION_2b", "en_US_REP_WILDS_LO_REACTION_2b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_REP_WILDS_LO_REACTION_3a", "en_US_REP_WILDS_LO_REACTION_3a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_REP_WILDS_LO_REACTION_3b", "en_US_REP_WILDS_LO_REACTION_3b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_REP_WILDS_MED_REACTION_1a", "en_US_REP_WILDS_MED_REACTION_1a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_REP_WILDS_MED_REACTION_1b", "en_US_REP_WILDS_MED_REACTION_1b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_REP_WILDS_MED_REACTION_2a", "en_US_REP_WILDS_MED_REACTION_2a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_REP_WILDS_MED_REACTION_2b", "en_US_REP_WILDS_MED_REACTION_2b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_REP_WILDS_MED_REACTION_3a", "en_US_REP_WILDS_MED_REACTION_3a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_SPIN_STARTS_1a", "en_US_SPIN_STARTS_1a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_SPIN_STARTS_2a", "en_US_SPIN_STARTS_2a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_SPIN_STARTS_3a", "en_US_SPIN_STARTS_3a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_SPIN_STARTS_4a", "en_US_SPIN_STARTS_4a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_SUBSEQUENT_SMM_1a", "en_US_SUBSEQUENT_SMM_1a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_SUBSEQUENT_SMM_1av2", "en_US_SUBSEQUENT_SMM_1av2", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_SUBSEQUENT_SMM_1b", "en_US_SUBSEQUENT_SMM_1b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_SUBSEQUENT_SMM_1bv2", "en_US_SUBSEQUENT_SMM_1bv2", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_SUBSEQUENT_SMM_2a", "en_US_SUBSEQUENT_SMM_2a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_SUBSEQUENT_SMM_2av2", "en_US_SUBSEQUENT_SMM_2av2", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_SUBSEQUENT_SMM_2b", "en_US_SUBSEQUENT_SMM_2b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_SUBSEQUENT_SMM_2bv2", "en_US_SUBSEQUENT_SMM_2bv2", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_SUBSEQUENT_SMM_3a", "en_US_SUBSEQUENT_SMM_3a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_SUBSEQUENT_SMM_3av2", "en_US_SUBSEQUENT_SMM_3av2", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_TALLY_1a", "en_US_TALLY_1a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_TALLY_1b", "en_US_TALLY_1b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_TALLY_2a", "en_US_TALLY_2a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_WHEEL_2X_SPIN_COMBO_1a", "en_US_WHEEL_2X_SPIN_COMBO_1a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_WHEEL_2X_SPIN_COMBO_2a", "en_US_WHEEL_2X_SPIN_COMBO_2a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_WHEEL_2X_SPIN_COMBO_2b", "en_US_WHEEL_2X_SPIN_COMBO_2b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_WHEEL_CC_REACTION_1a", "en_US_WHEEL_CC_REACTION_1a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_WHEEL_CC_REACTION_2a", "en_US_WHEEL_CC_REACTION_2a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_WHEEL_CC_REACTION_2b", "en_US_WHEEL_CC_REACTION_2b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_WHEEL_CC_REACTION_3a", "en_US_WHEEL_CC_REACTION_3a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_WHEEL_CC_REACTION_3b", "en_US_WHEEL_CC_REACTION_3b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_WHEEL_CHANCE_REACTION_1a", "en_US_WHEEL_CHANCE_REACTION_1a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_WHEEL_CHANCE_REACTION_2a", "en_US_WHEEL_CHANCE_REACTION_2a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_WHEEL_CHANCE_REACTION_2b", "en_US_WHEEL_CHANCE_REACTION_2b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_WHEEL_CHANCE_REACTION_3a", "en_US_WHEEL_CHANCE_REACTION_3a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_WHEEL_HI_REACTION_1a", "en_US_WHEEL_HI_REACTION_1a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_WHEEL_HI_REACTION_2a", "en_US_WHEEL_HI_REACTION_2a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_WHEEL_HI_REACTION_3a", "en_US_WHEEL_HI_REACTION_3a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_WHEEL_HI_REACTION_4a", "en_US_WHEEL_HI_REACTION_4a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_WHEEL_HI_REACTION_5a", "en_US_WHEEL_HI_REACTION_5a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_WHEEL_INSTRUCTION", "en_US_WHEEL_INSTRUCTION", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_WHEEL_LO_REACTION_1a", "en_US_WHEEL_LO_REACTION_1a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_WHEEL_LO_REACTION_2a", "en_US_WHEEL_LO_REACTION_2a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_WHEEL_LO_REACTION_3a", "en_US_WHEEL_LO_REACTION_3a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_WHEEL_LO_REACTION_4a", "en_US_WHEEL_LO_REACTION_4a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_WHEEL_LO_REACTION_5a", "en_US_WHEEL_LO_REACTION_5a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_WHEEL_LO_REACTION_6a", "en_US_WHEEL_LO_REACTION_6a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_WHEEL_MED_REACTION_1a", "en_US_WHEEL_MED_REACTION_1a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_WHEEL_MED_REACTION_2a", "en_US_WHEEL_MED_REACTION_2a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_WHEEL_MED_REACTION_3a", "en_US_WHEEL_MED_REACTION_3a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_WHEEL_MED_REACTION_4a", "en_US_WHEEL_MED_REACTION_4a", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_en_US_WHEEL_MED_REACTION_5a", "en_US_WHEEL_MED_REACTION_5a", AssetType.Audio));
            // The remaining audio entries are non-voice sounds and music, still keyed with the
            // SND_ prefix.
            assetConfig.AddFileToLoad(new AssetData("SND_GO_2X_RESPIN_LOOP_LIVE", "GO_2X_RESPIN_LOOP_LIVE", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_HP_RATCHET_EVEN", "HP_RATCHET_EVEN", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_HP_ROULETTE_WHEEL_EVEN", "HP_ROULETTE_WHEEL_EVEN", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_JACKPOT_SYM_REEL_2", "JACKPOT_SYM_REEL_2", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_JACKPOT_SYM_REEL_3", "JACKPOT_SYM_REEL_3", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_JACKPOT_SYM_REEL_4", "JACKPOT_SYM_REEL_4", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_JACKPOT_SYM_REEL_5", "JACKPOT_SYM_REEL_5", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_LIMO_THROTTLE_2", "LIMO_THROTTLE_2", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_LITTLE_WHEEL_BANGUPv2_loop", "LITTLE_WHEEL_BANGUPv2_loop", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_LITTLE_WHEEL_BANGUPv2_start", "LITTLE_WHEEL_BANGUPv2_start", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_LITTLE_WHEEL_BANGUPv2_Stinger", "LITTLE_WHEEL_BANGUPv2_Stinger", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_MBMW_ACTIVATED_LIVE_Mix2", "MBMW_ACTIVATED_LIVE_Mix2", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_MBMW_LARGER_PROG_AWARDED_LIVE_1b", "MBMW_LARGER_PROG_AWARDED_LIVE_1b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_MBMW_SMALLER_PROG_AWARDED_LIVE_1b", "MBMW_SMALLER_PROG_AWARDED_LIVE_1b", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_MBMW_SPIN_65_SEC_OR_LESS", "MBMW_SPIN_65_SEC_OR_LESS", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_MBMW_SPIN_END", "MBMW_SPIN_END", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_MBMW_SPIN_LONGER_THAN_65_SEC", "MBMW_SPIN_LONGER_THAN_65_SEC", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_MCN_BONUS_TALLY_LIVE", "MCN_BONUS_TALLY_LIVE", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_MCN_FS_BANGUP", "MCN_FS_BANGUP", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_MCN_FS_BANGUP_Stinger", "MCN_FS_BANGUP_Stinger", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_MCN_FS_INTRO_TEMP", "MCN_FS_INTRO_TEMP", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_MCN_FS_MUSIC_LIVE", "MCN_FS_MUSIC_LIVE", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_MM_EXPAND_Av2", "MM_EXPAND_Av2", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_MM_SYMBOL_HIT_LO", "MM_SYMBOL_HIT_LO", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_MM_THROWS_WILDS_DURING_FS_1", "MM_THROWS_WILDS_DURING_FS_1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_MM_THROWS_WILDS_DURING_FS_2", "MM_THROWS_WILDS_DURING_FS_2", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_MM_THROWS_WILDS_DURING_FS_3", "MM_THROWS_WILDS_DURING_FS_3", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_MM_THROWS_WILDS_DURING_FS_4", "MM_THROWS_WILDS_DURING_FS_4", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_PICK_REVEAL_AND_TALLY_LIVE_EQ", "PICK_REVEAL_AND_TALLY_LIVE_EQ", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_PICK_SOUND_1", "PICK_SOUND_1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_PICK_SOUND_2", "PICK_SOUND_2", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_PICK_SOUND_3", "PICK_SOUND_3", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_PICK_SOUND_4", "PICK_SOUND_4", AssetType.Audio));
            // The eight NORVATIX entries become the storyboard music array after fetching.
            assetConfig.AddFileToLoad(new AssetData("SND_NORVATIX1", "NORVATIX1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_NORVATIX2", "NORVATIX2", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_NORVATIX3", "NORVATIX3", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_NORVATIX4", "NORVATIX4", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_NORVATIX5", "NORVATIX5", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_NORVATIX6", "NORVATIX6", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_NORVATIX7", "NORVATIX7", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_NORVATIX8", "NORVATIX8", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_reelstop", "reelstop", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_REPLICATING_WILD_HIT", "REPLICATING_WILD_HIT", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_REPLICATING_WILD_HIT_DURING_FS", "REPLICATING_WILD_HIT_DURING_FS", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_REPLICATING_WILD_MUSIC", "REPLICATING_WILD_MUSIC", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_RW_MM_THROWS_WILDS_1", "RW_MM_THROWS_WILDS_1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_RW_MM_THROWS_WILDS_2", "RW_MM_THROWS_WILDS_2", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_RW_MM_THROWS_WILDS_3", "RW_MM_THROWS_WILDS_3", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_RW_MM_THROWS_WILDS_4", "RW_MM_THROWS_WILDS_4", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_SMM_BANGUP", "SMM_BANGUP", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_SMM_BANGUP_Stinger", "SMM_BANGUP_Stinger", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_SUNROOF_OPEN", "SUNROOF_OPEN", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_TOUCH_TO_START", "TOUCH_TO_START", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_WILD_LANDS1", "WILD_LANDS1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_WILD_LANDS2", "WILD_LANDS2", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_WILD_LANDS3", "WILD_LANDS3", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_WILD_LANDS4", "WILD_LANDS4", AssetType.Audio));
            // Text entries use the two-argument form with a single name. That one string is also
            // what GetCoordLoader and GetMathLoader receive in InitializeAssets.
            assetConfig.AddFileToLoad(new AssetData("CoolNightsMonopolyUnity_ScreenCoords", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("MonopolyCoolNights96MathData", AssetType.Text));
            // The curtain compositions are the only entries here sized with viewWidth and
            // viewHeight rather than with this class's screenWidth and screenHeight constants.
            assetConfig.AddFileToLoad(new WrappedAssetData("CurtainTransitionOpen", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("CurtainTransitionClose", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            // Appended last, after every file in this method is listed, so the config is complete
            // when it enters the assetConfigs collection.
            assetConfigs.Add(assetConfig);
        }

        /// <summary>
        /// Fetches the registered items by key and fills the public fields in this order: curtains,
        /// paychart buttons, the name arrays and their loops, single textures, prize arrays, pages,
        /// tile maps, animating tile maps, fonts, the particle system, samples, sample arrays and
        /// loaders. Tile maps must be assigned before the AnimatingTileMap constructors read them,
        /// and single samples before the arrays copy them. Reordering those blocks would hand the
        /// constructors and arrays fields that have not been assigned yet.
        /// </summary>
        protected override void InitializeAssets()
        {
            // The two curtain compositions are fetched first, under the keys registered at the end
            // of InitAssetConfigs.
            this.pComp_CurtainOpen = base.GetAeComposition("CurtainTransitionOpen");
            this.pComp_CurtainClose = base.GetAeComposition("CurtainTransitionClose");
            // Fills the three four-slot navigation arrays, passing screenWidth and screenHeight.
            // In each array, slot 0 and slot 1 fetch the same _01 entry and slot 2 fetches the _02
            // entry.
            this.pTexture_PaychartNavigationButtons_Previous[0] = base.GetPhantomTextureFromJSON("BackButton_01", MonopolyCoolNightsAssetMap.screenWidth, MonopolyCoolNightsAssetMap.screenHeight);
            this.pTexture_PaychartNavigationButtons_Previous[1] = base.GetPhantomTextureFromJSON("BackButton_01", MonopolyCoolNightsAssetMap.screenWidth, MonopolyCoolNightsAssetMap.screenHeight);
            this.pTexture_PaychartNavigationButtons_Previous[2] = base.GetPhantomTextureFromJSON("BackButton_02", MonopolyCoolNightsAssetMap.screenWidth, MonopolyCoolNightsAssetMap.screenHeight);
            this.pTexture_PaychartNavigationButtons_Previous[3] = base.GetPhantomTextureFromJSON("BackButton_03", MonopolyCoolNightsAssetMap.screenWidth, MonopolyCoolNightsAssetMap.screenHeight);
            this.pTexture_PaychartNavigationButtons_ReturnToGame[0] = base.GetPhantomTextureFromJSON("ReturnToGameButton_01", MonopolyCoolNightsAssetMap.screenWidth, MonopolyCoolNightsAssetMap.screenHeight);
            this.pTexture_PaychartNavigationButtons_ReturnToGame[1] = base.GetPhantomTextureFromJSON("ReturnToGameButton_01", MonopolyCoolNightsAssetMap.screenWidth, MonopolyCoolNightsAssetMap.screenHeight);
            this.pTexture_PaychartNavigationButtons_ReturnToGame[2] = base.GetPhantomTextureFromJSON("ReturnToGameButton_02", MonopolyCoolNightsAssetMap.screenWidth, MonopolyCoolNightsAssetMap.screenHeight);
            this.pTexture_PaychartNavigationButtons_ReturnToGame[3] = base.GetPhantomTextureFromJSON("BackButton_03", MonopolyCoolNightsAssetMap.screenWidth, MonopolyCoolNightsAssetMap.screenHeight);
            this.pTexture_PaychartNavigationButtons_Next[0] = base.GetPhantomTextureFromJSON("NextButton_01", MonopolyCoolNightsAssetMap.screenWidth, MonopolyCoolNightsAssetMap.screenHeight);
            this.pTexture_PaychartNavigationButtons_Next[1] = base.GetPhantomTextureFromJSON("NextButton_01", MonopolyCoolNightsAssetMap.screenWidth, MonopolyCoolNightsAssetMap.screenHeight);
            this.pTexture_PaychartNavigationButtons_Next[2] = base.GetPhantomTextureFromJSON("NextButton_02", MonopolyCoolNightsAssetMap.screenWidth, MonopolyCoolNightsAssetMap.screenHeight);
            this.pTexture_PaychartNavigationButtons_Next[3] = base.GetPhantomTextureFromJSON("BackButton_03", MonopolyCoolNightsAssetMap.screenWidth, MonopolyCoolNightsAssetMap.screenHeight);
            // Symbol names in tile order. Index 0 is WildSymbolSymbol, spelled so, index 2 is
            // ReplicatingWildSymbol, index 13 is BonusSymbol and index 14 is JackpotSymbol.
            // pAnimTilemap_Main refers to these by index, so the order here is part of its
            // contract with that array.
            string[] mainStaticSymbols = new string[]
            {
                "WildSymbolSymbol",
                "WildMoneySymbol",
                "ReplicatingWildSymbol",
                "UnclePennybagsSymbol",
                "WomanSymbol",
                "DogSymbol",
                "CameraSymbol",
                "ClapboardSymbol",
                "MoneyBagSymbol",
                "CarSymbol",
                "ShipSymbol",
                "ShoeSymbol",
                "HatSymbol",
                "BonusSymbol",
                "JackpotSymbol"
            };
            // Same fifteen positions as the main list with FS names. The exception is index 1,
            // where WildMoneySymbol appears unchanged in both lists.
            string[] freeStaticSymbols = new string[]
            {
                "WildSymbolFS",
                "WildMoneySymbol",
                "ReplicatingWildSymbolFS",
                "UnclePennybagsSymbolFS",
                "WomanSymbolFS",
                "DogSymbolFS",
                "CameraSymbolFS",
                "ClapboardSymbolFS",
                "MoneyBagSymbolFS",
                "CarSymbolFS",
                "ShipSymbolFS",
                "ShoeSymbolFS",
                "HatSymbolFS",
                "BonusSymbolFS",
                "JackpotSymbolFS"
            };
            // Two entries. Main entry 2 selects index 0 and free entry 2 selects index 1.
            string[] replicatingWildSymbols = new string[]
            {
                "ReplicatingWildSymbol",
                "ReplicatingWildSymbolFS"
            };
            // Two background names. The second is spelled ChanceCardBckground_02 and must stay as
            // the entry is named.
            string[] chanceCardBackgrounds = new string[]
            {
                "ChanceCardBackground_01",
                "ChanceCardBckground_02"
            };
            // Kept in odd-then-even order, and passed unchanged to GetPhantomTileMap, so code
            // choosing a chance card by index must use this order.
            string[] chanceCards = new string[]
            {
                "ChanceCard_01",
                "ChanceCard_03",
                "ChanceCard_05",
                "ChanceCard_07",
                "ChanceCard_09",
                "ChanceCard_02",
                "ChanceCard_04",
                "ChanceCard_06",
                "ChanceCard_08",
                "ChanceCard_10"
            };
            // Two cashout screens, wrapped later in a two-frame animation.
            string[] cashoutScreens = new string[]
            {
                "CashoutScreen_01",
                "CashoutScreen_02"
            };
            // Frame-name arrays. Each length is the number of frames in that animation, and every
            // guard in the two loops equals the length of the array it protects, as in j < 52 for
            // the 52 ReplicatingWild_ names. An array longer than 66 would leave slots past index
            // 65 null, because the second loop stops at j = 65.
            string[] replicatingWildFrames = new string[52];
            string[] winBoxFrames = new string[11];
            string[] fullReelWinBoxFrames = new string[11];
            string[] bottomReplicatingWildWinBoxFrames = new string[11];
            string[] replicatingWildWinBoxFrames = new string[11];
            string[] topReplicatingWildWinBoxFrames = new string[11];
            string[] expandingWildFrames = new string[34];
            string[] bonusFrames = new string[45];
            string[] bonusHitFrames = new string[8];
            string[] bonusHitFSFrames = new string[7];
            string[] wildFrames = new string[17];
            string[] wildFSFrames = new string[17];
            string[] jackpotFrames = new string[8];
            string[] jackpotFSFrames = new string[8];
            string[] symbolSplatFrames = new string[10];
            string[] wheelBonusMeterFrames = new string[14];
            string[] moneyTransitionFrames = new string[15];
            string[] wheelPickFrames = new string[28];
            string[] bonusWheelArrowFrames = new string[11];
            string[] marqueeRightFrames = new string[15];
            string[] marqueeLeftFrames = new string[15];
            string[] mrMonopolyFrames = new string[66];
            string[] silverStarDropFrames = new string[9];
            string[] goldStarDropFrames = new string[9];
            string[] spinMeterBills = new string[6];
            string[] bonusTallyScreens = new string[3];
            string[] bonusTallyMultipliers = new string[15];
            string[] dogFrames = new string[41];
            string[] chestPickFrames = new string[16];
            string[] awardAllFrames = new string[16];
            string[] communityCardBackgrounds = new string[2];
            string[] bonusCardSparklesFrames = new string[12];
            string[] bonusCards = new string[4];
            string[] chancePickFrames = new string[18];
            string[] majorAwardedFrames = new string[7];
            string[] minorAwardedFrames = new string[7];
            // Filled by hand. The second name is spelled CommunityCardbackground_02 with a
            // lower-case b.
            communityCardBackgrounds[0] = "CommunityCardBackground_01";
            communityCardBackgrounds[1] = "CommunityCardbackground_02";
            // Produces the zero-padded names _01 to _09. With i from 0 to 8, "_0" + (i + 1) gives
            // _01 for i = 0 and _09 for i = 8. At i = 9 it would give _010, so this loop stops at
            // 9 and the second loop takes over with unpadded numbers.
            for (int i = 0; i < 9; i++)
            {
                // Arrays shorter than nine get a guard equal to their length, so only valid
                // indices are written. bonusTallyScreens, length 3, gets BonusTallyScreen_01 to
                // _03, and the guard stops writes at i = 3 instead of throwing
                // IndexOutOfRangeException.
                if (i < 3)
                {
                    bonusTallyScreens[i] = "BonusTallyScreen_0" + (i + 1);
                }
                // bonusCards has four slots, so i = 0 to 3 write BonusCard_01 to _04.
                if (i < 4)
                {
                    bonusCards[i] = "BonusCard_0" + (i + 1);
                }
                // spinMeterBills has six slots, giving SpinMeterBill_01 to _06.
                if (i < 6)
                {
                    spinMeterBills[i] = "SpinMeterBill_0" + (i + 1);
                }
                // Three seven-frame arrays share one guard: BonusHitFS, MajorAwarded and
                // MinorAwarded each get _01 to _07.
                if (i < 7)
                {
                    bonusHitFSFrames[i] = "BonusHitFS_0" + (i + 1);
                    majorAwardedFrames[i] = "MajorAwarded_0" + (i + 1);
                    minorAwardedFrames[i] = "MinorAwarded_0" + (i + 1);
                }
                // Three eight-frame arrays share one guard: Jackpot, JackpotFS and BonusHit each
                // get _01 to _08.
                if (i < 8)
                {
                    jackpotFrames[i] = "Jackpot_0" + (i + 1);
                    jackpotFSFrames[i] = "JackpotFS_0" + (i + 1);
                    bonusHitFrames[i] = "BonusHit_0" + (i + 1);
                }
                // Arrays from here down are at least nine long, so every i from 0 to 8 is in range
                // and needs no guard. Any frames past the ninth come from the second loop.
                winBoxFrames[i] = "WinBox_0" + (i + 1);
                fullReelWinBoxFrames[i] = "FullReelWinBox_0" + (i + 1);
                bottomReplicatingWildWinBoxFrames[i] = "BottomReplicatingWildWinBox_0" + (i + 1);
                replicatingWildWinBoxFrames[i] = "ReplicatingWildWinBox_0" + (i + 1);
                topReplicatingWildWinBoxFrames[i] = "TopReplicatingWildWinBox_0" + (i + 1);
                expandingWildFrames[i] = "ExpandingWild_0" + (i + 1);
                bonusFrames[i] = "Bonus_0" + (i + 1);
                wildFrames[i] = "Wild_0" + (i + 1);
                wildFSFrames[i] = "WildFS_0" + (i + 1);
                replicatingWildFrames[i] = "ReplicatingWild_0" + (i + 1);
                symbolSplatFrames[i] = "SymbolSplat_0" + (i + 1);
                wheelBonusMeterFrames[i] = "WheelBonusMeter_0" + (i + 1);
                moneyTransitionFrames[i] = "MoneyTransition_0" + (i + 1);
                wheelPickFrames[i] = "WheelPick_0" + (i + 1);
                bonusWheelArrowFrames[i] = "BonusWheelArrow_0" + (i + 1);
                // Right and left marquee arrays receive the same Marquee_ name at each index.
                marqueeRightFrames[i] = "Marquee_0" + (i + 1);
                marqueeLeftFrames[i] = "Marquee_0" + (i + 1);
                // Star-drop arrays are exactly nine long, so this loop fills them completely and
                // the second loop has no branch for them.
                silverStarDropFrames[i] = "SilverStarDrop_0" + (i + 1);
                goldStarDropFrames[i] = "GoldStarDrop_0" + (i + 1);
                dogFrames[i] = "Dog_0" + (i + 1);
                bonusTallyMultipliers[i] = "BonusTallyMultipliers_0" + (i + 1);
                mrMonopolyFrames[i] = "MrMonopoly_0" + (i + 1);
                chestPickFrames[i] = "ChestPick_0" + (i + 1);
                awardAllFrames[i] = "AwardAll_0" + (i + 1);
                chancePickFrames[i] = "ChancePick_0" + (i + 1);
                bonusCardSparklesFrames[i] = "BonusCardSparkles_0" + (i + 1);
            }
            // Produces the unpadded names _10 to _66. j starts at 9 to continue where the first
            // loop stopped, and runs to 65 because mrMonopolyFrames, the longest array, has 66
            // slots. For j = 9, "WinBox_" + (j + 1) gives WinBox_10; for j = 65 the only write is
            // MrMonopoly_66.
            for (int j = 9; j < 66; j++)
            {
                // A guard of j < 10 lets only j = 9 through, writing SymbolSplat_10 into the tenth
                // and last slot.
                if (j < 10)
                {
                    symbolSplatFrames[j] = "SymbolSplat_" + (j + 1);
                }
                // Eleven-frame arrays get j = 9 and j = 10, their _10 and _11 names.
                if (j < 11)
                {
                    winBoxFrames[j] = "WinBox_" + (j + 1);
                    fullReelWinBoxFrames[j] = "FullReelWinBox_" + (j + 1);
                    bottomReplicatingWildWinBoxFrames[j] = "BottomReplicatingWildWinBox_" + (j + 1);
                    replicatingWildWinBoxFrames[j] = "ReplicatingWildWinBox_" + (j + 1);
                    topReplicatingWildWinBoxFrames[j] = "TopReplicatingWildWinBox_" + (j + 1);
                    bonusWheelArrowFrames[j] = "BonusWheelArrow_" + (j + 1);
                }
                // j = 9 to 11 write BonusCardSparkles_10 to _12.
                if (j < 12)
                {
                    bonusCardSparklesFrames[j] = "BonusCardSparkles_" + (j + 1);
                }
                // j = 9 to 13 write WheelBonusMeter_10 to _14.
                if (j < 14)
                {
                    wheelBonusMeterFrames[j] = "WheelBonusMeter_" + (j + 1);
                }
                // Four fifteen-frame arrays get _10 to _15 from j = 9 to 14.
                if (j < 15)
                {
                    moneyTransitionFrames[j] = "MoneyTransition_" + (j + 1);
                    marqueeRightFrames[j] = "Marquee_" + (j + 1);
                    marqueeLeftFrames[j] = "Marquee_" + (j + 1);
                    bonusTallyMultipliers[j] = "BonusTallyMultipliers_" + (j + 1);
                }
                // Chest pick and award-all frames get _10 to _16.
                if (j < 16)
                {
                    chestPickFrames[j] = "ChestPick_" + (j + 1);
                    awardAllFrames[j] = "AwardAll_" + (j + 1);
                }
                // Wild and WildFS frames get _10 to _17.
                if (j < 17)
                {
                    wildFrames[j] = "Wild_" + (j + 1);
                    wildFSFrames[j] = "WildFS_" + (j + 1);
                }
                // Chance pick frames get _10 to _18.
                if (j < 18)
                {
                    chancePickFrames[j] = "ChancePick_" + (j + 1);
                }
                // Wheel pick frames get _10 to _28.
                if (j < 28)
                {
                    wheelPickFrames[j] = "WheelPick_" + (j + 1);
                }
                // Expanding wild frames get _10 to _34.
                if (j < 34)
                {
                    expandingWildFrames[j] = "ExpandingWild_" + (j + 1);
                }
                // Dog frames get _10 to _41.
                if (j < 41)
                {
                    dogFrames[j] = "Dog_" + (j + 1);
                }
                // Bonus frames get _10 to _45.
                if (j < 45)
                {
                    bonusFrames[j] = "Bonus_" + (j + 1);
                }
                // Replicating wild frames get _10 to _52.
                if (j < 52)
                {
                    replicatingWildFrames[j] = "ReplicatingWild_" + (j + 1);
                }
                // No guard is needed because mrMonopolyFrames has 66 slots, the same as the loop limit.
                mrMonopolyFrames[j] = "MrMonopoly_" + (j + 1);
            }
            // Single textures fetched with the one-argument overload, unlike the paychart buttons,
            // so no screen size is passed.
            this.pTexture_ReelPlateDrawable = base.GetPhantomTextureFromJSON("BaseReelPlate");
            this.pTexture_ReelPlateFSDrawable = base.GetPhantomTextureFromJSON("FSReelPlate");
            this.pTexture_BigWinBackground = base.GetPhantomTextureFromJSON("BigWinBackground");
            this.pTexture_WheelBonusTransition = base.GetPhantomTextureFromJSON("BonusTransition");
            this.pTexture_WheelBonusBG = base.GetPhantomTextureFromJSON("WheelBackground");
            this.pTexture_WheelBase = base.GetPhantomTextureFromJSON("Wheel_01");
            this.pTexture_WheelTwo = base.GetPhantomTextureFromJSON("Wheel_02");
            this.pTexture_TouchMrM = base.GetPhantomTextureFromJSON("TouchMrM_01");
            this.pTexture_LeftWheelBonusMeter = base.GetPhantomTextureFromJSON("LeftBonusMeter");
            this.pTexture_RightWheelBonusMeter = base.GetPhantomTextureFromJSON("RightBonusMeter");
            this.pTexture_BonusCredits = base.GetPhantomTextureFromJSON("BonusCredits");
            this.pTexture_BonusMeterStars = base.GetPhantomTextureFromJSON("BonusMeterStars");
            this.pTexture_WheelBlink = base.GetPhantomTextureFromJSON("WheelBlink");
            this.pTexture_SpinMeter = base.GetPhantomTextureFromJSON("SpinMeter");
            this.pTexture_TallyBill = base.GetPhantomTextureFromJSON("BonusTallyBill");
            this.pTexture_GrayCommunityCard = base.GetPhantomTextureFromJSON("ChestPick_17");
            // The four prize arrays are allocated here with twelve slots each, and the assignments
            // that follow fill indices 0 to 11 of each.
            this.pTexture_ColoredPrizesNormal = new PhantomTexture[12];
            this.pTexture_GrayPrizesNormal = new PhantomTexture[12];
            this.pTexture_ColoredPrizes2X = new PhantomTexture[12];
            this.pTexture_GrayPrizes2X = new PhantomTexture[12];
            // Colored normal prizes. Indices 4 and 5 both fetch ChestCard_11, and indices 6 and 7
            // both fetch ChestCard_13.
            this.pTexture_ColoredPrizesNormal[0] = base.GetPhantomTextureFromJSON("ChestCard_03");
            this.pTexture_ColoredPrizesNormal[1] = base.GetPhantomTextureFromJSON("ChestCard_05");
            this.pTexture_ColoredPrizesNormal[2] = base.GetPhantomTextureFromJSON("ChestCard_07");
            this.pTexture_ColoredPrizesNormal[3] = base.GetPhantomTextureFromJSON("ChestCard_09");
            this.pTexture_ColoredPrizesNormal[4] = base.GetPhantomTextureFromJSON("ChestCard_11");
            this.pTexture_ColoredPrizesNormal[5] = base.GetPhantomTextureFromJSON("ChestCard_11");
            this.pTexture_ColoredPrizesNormal[6] = base.GetPhantomTextureFromJSON("ChestCard_13");
            this.pTexture_ColoredPrizesNormal[7] = base.GetPhantomTextureFromJSON("ChestCard_13");
            this.pTexture_ColoredPrizesNormal[8] = base.GetPhantomTextureFromJSON("ChestCard_15");
            this.pTexture_ColoredPrizesNormal[9] = base.GetPhantomTextureFromJSON("ChestCard_17");
            this.pTexture_ColoredPrizesNormal[10] = base.GetPhantomTextureFromJSON("ChestCard_19");
            this.pTexture_ColoredPrizesNormal[11] = base.GetPhantomTextureFromJSON("ChestCard_01");
            this.pTexture_GrayPrizesNormal[0] = base.GetPhantomTextureFromJSON("ChestCard_04");
            this.pTexture_GrayPrizesNormal[1] = base.GetPhantomTextureFromJSON("ChestCard_06");
            this.pTexture_GrayPrizesNormal[2] = base.GetPhantomTextureFromJSON("ChestCard_08");
            this.pTexture_GrayPrizesNormal[3] = base.GetPhantomTextureFromJSON("ChestCard_10");
            this.pTexture_GrayPrizesNormal[4] = base.GetPhantomTextureFromJSON("ChestCard_12");
            this.pTexture_GrayPrizesNormal[5] = base.GetPhantomTextureFromJSON("ChestCard_12");
            this.pTexture_GrayPrizesNormal[6] = base.GetPhantomTextureFromJSON("ChestCard_14");
            this.pTexture_GrayPrizesNormal[7] = base.GetPhantomTextureFromJSON("ChestCard_14");
            this.pTexture_GrayPrizesNormal[8] = base.GetPhantomTextureFromJSON("ChestCard_16");
            this.pTexture_GrayPrizesNormal[9] = base.GetPhantomTextureFromJSON("ChestCard_18");
            this.pTexture_GrayPrizesNormal[10] = base.GetPhantomTextureFromJSON("ChestCard_20");
            this.pTexture_GrayPrizesNormal[11] = base.GetPhantomTextureFromJSON("ChestCard_02");
            this.pTexture_ColoredPrizes2X[0] = base.GetPhantomTextureFromJSON("ChestCard_13");
            this.pTexture_ColoredPrizes2X[1] = base.GetPhantomTextureFromJSON("ChestCard_13");
            this.pTexture_ColoredPrizes2X[2] = base.GetPhantomTextureFromJSON("ChestCard_13");
            this.pTexture_ColoredPrizes2X[3] = base.GetPhantomTextureFromJSON("ChestCard_13");
            this.pTexture_ColoredPrizes2X[4] = base.GetPhantomTextureFromJSON("ChestCard_13");
            this.pTexture_ColoredPrizes2X[5] = base.GetPhantomTextureFromJSON("ChestCard_13");
            this.pTexture_ColoredPrizes2X[6] = base.GetPhantomTextureFromJSON("ChestCard_15");
            this.pTexture_ColoredPrizes2X[7] = base.GetPhantomTextureFromJSON("ChestCard_17");
            this.pTexture_ColoredPrizes2X[8] = base.GetPhantomTextureFromJSON("ChestCard_19");
            this.pTexture_ColoredPrizes2X[9] = base.GetPhantomTextureFromJSON("ChestCard_21");
            this.pTexture_ColoredPrizes2X[10] = base.GetPhantomTextureFromJSON("ChestCard_23");
            this.pTexture_ColoredPrizes2X[11] = base.GetPhantomTextureFromJSON("ChestCard_01");
            this.pTexture_GrayPrizes2X[0] = base.GetPhantomTextureFromJSON("ChestCard_14");
            this.pTexture_GrayPrizes2X[1] = base.GetPhantomTextureFromJSON("ChestCard_14");
            this.pTexture_GrayPrizes2X[2] = base.GetPhantomTextureFromJSON("ChestCard_14");
            this.pTexture_GrayPrizes2X[3] = base.GetPhantomTextureFromJSON("ChestCard_14");
            this.pTexture_GrayPrizes2X[4] = base.GetPhantomTextureFromJSON("ChestCard_14");
            this.pTexture_GrayPrizes2X[5] = base.GetPhantomTextureFromJSON("ChestCard_14");
            this.pTexture_GrayPrizes2X[6] = base.GetPhantomTextureFromJSON("ChestCard_16");
            this.pTexture_GrayPrizes2X[7] = base.GetPhantomTextureFromJSON("ChestCard_18");
            this.pTexture_GrayPrizes2X[8] = base.GetPhantomTextureFromJSON("ChestCard_20");
            this.pTexture_GrayPrizes2X[9] = base.GetPhantomTextureFromJSON("ChestCard_22");
            this.pTexture_GrayPrizes2X[10] = base.GetPhantomTextureFromJSON("ChestCard_24");
            this.pTexture_GrayPrizes2X[11] = base.GetPhantomTextureFromJSON("ChestCard_02");
            // Chance and community backgrounds and pick prompts, each a single texture.
            this.pTexture_ChanceBG = base.GetPhantomTextureFromJSON("ChanceBackground");
            this.pTexture_PickAChanceCard = base.GetPhantomTextureFromJSON("PickAChance");
            this.pTexture_CommunityBG = base.GetPhantomTextureFromJSON("CommunityChestBackground");
            this.pTexture_PickAChestCard = base.GetPhantomTextureFromJSON("PickACommunityChest");
            this.pTexture_CommunityChestBonusCard = base.GetPhantomTextureFromJSON("BonusCard_04");
            this.pTexture_BonusCardRay = base.GetPhantomTextureFromJSON("BonusCardRays");
            // Allocates eight help pages and six bill textures. The k loop below fills both, so
            // their sizes must agree with its limit of 8 and its k < 6 guard.
            this.pTextures_HelpPages = new PhantomTexture[8];
            this.pTextures_SpinMeterBill = new PhantomTexture[6];
            // k runs 0 to 7. For k = 0 it fetches CashoutBill_01 and Page1, and for k = 5 it
            // fetches CashoutBill_06 and Page6. For k = 6 and 7 it fetches only Page7 and Page8,
            // because the guard skips the bill lookup.
            for (int k = 0; k < 8; k++)
            {
                if (k < 6)
                {
                    this.pTextures_SpinMeterBill[k] = base.GetPhantomTextureFromJSON("CashoutBill_0" + (k + 1));
                }
                this.pTextures_HelpPages[k] = base.GetPhantomTextureFromJSON("Page" + (k + 1));
            }
            this.pTexture_FreeSpinsAwarded = base.GetPhantomTextureFromJSON("FSAwarded");
            this.pTexture_RetriggerSpinsAwarded = base.GetPhantomTextureFromJSON("FSRetrigger");
            this.pTexture_TallyScreen = base.GetPhantomTextureFromJSON("TallyBackground");
            this.pTexture_TouchToStart = base.GetPhantomTextureFromJSON("TouchToStartFS");
            this.pTexture_StarCardSymbol = base.GetPhantomTextureFromJSON("StarCardSymbol");
            this.pTexture_ArrowInfo = base.GetPhantomTextureFromJSON("AarowInfo");
            this.pTexture_Wheel = base.GetPhantomTextureFromJSON("Wheel_01");
            this.pTexture_WheelPointer = base.GetPhantomTextureFromJSON("WheelPointer");
            // Wheel button states are frames of the wheel pick sequence: WheelPick_01 and
            // WheelPick_26.
            this.pTexture_WheelButton = base.GetPhantomTextureFromJSON("WheelPick_01");
            this.pTexture_WheelButtonDisabled = base.GetPhantomTextureFromJSON("WheelPick_26");
            this.pTexture_Cancel = base.GetPhantomTextureFromJSON("CancelButton");
            // Cashout buttons are fetched in _01 and _02 pairs.
            this.pTexture_CashoutCancel = base.GetPhantomTextureFromJSON("CashoutReturn_01");
            this.pTexture_CashoutCancelMO = base.GetPhantomTextureFromJSON("CashoutReturn_02");
            this.pTexture_CashoutSpin = base.GetPhantomTextureFromJSON("CashoutSpin_01");
            this.pTexture_CashoutSpinMO = base.GetPhantomTextureFromJSON("CashoutSpin_02");
            this.pTexture_CashoutTakeWin = base.GetPhantomTextureFromJSON("CashoutWin_01");
            this.pTexture_CashoutTakeWinMO = base.GetPhantomTextureFromJSON("CashoutWin_02");
            // Tile maps are built from the name arrays prepared above. Each call receives the
            // whole array in its existing order, so the arrays must be complete before this point,
            // which the two loops ensure.
            this.pTileMap_MainStaticSymbols = base.GetPhantomTileMap(mainStaticSymbols);
            this.pTileMap_FreeStaticSymbols = base.GetPhantomTileMap(freeStaticSymbols);
            // pTileMap_ReplicatingWildAnimation holds the fifty-two animation frames, while
            // pTileMap_ReplicatingWild holds only the two still symbols that the symbol slots use.
            this.pTileMap_ReplicatingWildAnimation = base.GetPhantomTileMap(replicatingWildFrames);
            this.pTileMap_ReplicatingWild = base.GetPhantomTileMap(replicatingWildSymbols);
            this.pTileMap_BonusAnimation = base.GetPhantomTileMap(bonusFrames);
            this.pTileMap_BonusHit = base.GetPhantomTileMap(bonusHitFrames);
            this.pTileMap_BonusHitFS = base.GetPhantomTileMap(bonusHitFSFrames);
            this.pTileMap_WildAnimation = base.GetPhantomTileMap(wildFrames);
            this.pTileMap_WildFSAnimation = base.GetPhantomTileMap(wildFSFrames);
            this.pTileMap_JackpotAnimation = base.GetPhantomTileMap(jackpotFrames);
            this.pTileMap_JackpotFSAnimation = base.GetPhantomTileMap(jackpotFSFrames);
            this.pTileMap_BaseHighlighter = base.GetPhantomTileMap(winBoxFrames);
            this.pTileMap_FullReelHighlighter = base.GetPhantomTileMap(fullReelWinBoxFrames);
            this.pTileMap_ReplicatingHighlighterBot = base.GetPhantomTileMap(bottomReplicatingWildWinBoxFrames);
            this.pTileMap_ReplicatingHighlighterMid = base.GetPhantomTileMap(replicatingWildWinBoxFrames);
            this.pTileMap_ReplicatingHighlighterTop = base.GetPhantomTileMap(topReplicatingWildWinBoxFrames);
            this.pTileMap_ExpandingWild = base.GetPhantomTileMap(expandingWildFrames);
            this.pTileMap_SymbolSplat = base.GetPhantomTileMap(symbolSplatFrames);
            this.pTileMap_WheelBonusMeter = base.GetPhantomTileMap(wheelBonusMeterFrames);
            this.pTileMap_BonusWheelArrow = base.GetPhantomTileMap(bonusWheelArrowFrames);
            this.pTileMap_StartWheelBonus = base.GetPhantomTileMap(wheelPickFrames);
            this.pTileMap_MarqueeRight = base.GetPhantomTileMap(marqueeRightFrames);
            this.pTileMap_MarqueeLeft = base.GetPhantomTileMap(marqueeLeftFrames);
            // The major map uses the gold frames and the minor map the silver frames.
            this.pTileMap_MajorJackpot = base.GetPhantomTileMap(goldStarDropFrames);
            this.pTileMap_MinorJackpot = base.GetPhantomTileMap(silverStarDropFrames);
            this.pTileMap_CashTransition = base.GetPhantomTileMap(moneyTransitionFrames);
            this.pTileMap_MrMonopoly = base.GetPhantomTileMap(mrMonopolyFrames);
            this.pTileMap_SpinMeterBills = base.GetPhantomTileMap(spinMeterBills);
            this.pTileMap_TallyScreens = base.GetPhantomTileMap(bonusTallyScreens);
            this.pTileMap_TallyMultipliers = base.GetPhantomTileMap(bonusTallyMultipliers);
            this.pTileMap_Dog = base.GetPhantomTileMap(dogFrames);
            this.pTileMap_ChestPick = base.GetPhantomTileMap(chestPickFrames);
            this.pTileMap_CommunityCardBackground = base.GetPhantomTileMap(communityCardBackgrounds);
            this.pTileMap_AwardAll = base.GetPhantomTileMap(awardAllFrames);
            this.pTileMap_BonusCardSparkle = base.GetPhantomTileMap(bonusCardSparklesFrames);
            this.pTileMap_BonusCards = base.GetPhantomTileMap(bonusCards);
            this.pTileMap_ChanceCardBG = base.GetPhantomTileMap(chanceCardBackgrounds);
            this.pTileMap_ChanceCardPrizes = base.GetPhantomTileMap(chanceCards);
            this.pTileMap_ChanceCardPick = base.GetPhantomTileMap(chancePickFrames);
            this.pTileMap_CashoutBackground = base.GetPhantomTileMap(cashoutScreens);
            this.pTileMap_MajorProgressive = base.GetPhantomTileMap(majorAwardedFrames);
            this.pTileMap_MinorProgressive = base.GetPhantomTileMap(minorAwardedFrames);
            // Allocates the fifteen main entries. Each call passes the static symbol map, an
            // optional animation map, the tile index, two integers and 16f.
            this.pAnimTilemap_Main = new AnimatingTileMap[15];
            // 0 and 16 match the first and last indices of the seventeen Wild_ frames in
            // pTileMap_WildAnimation.
            this.pAnimTilemap_Main[0] = new AnimatingTileMap(this.pTileMap_MainStaticSymbols, this.pTileMap_WildAnimation, 0, 0, 16, 16f, false, 0f, 0, 0);
            this.pAnimTilemap_Main[1] = new AnimatingTileMap(this.pTileMap_MainStaticSymbols, null, 1, 0, 0, 16f);
            // Uses the two-tile replicating wild map at tile 0, ReplicatingWildSymbol, instead of
            // index 2 of the static map.
            this.pAnimTilemap_Main[2] = new AnimatingTileMap(this.pTileMap_ReplicatingWild, null, 0, 0, 0, 16f);
            this.pAnimTilemap_Main[3] = new AnimatingTileMap(this.pTileMap_MainStaticSymbols, null, 3, 0, 0, 16f);
            this.pAnimTilemap_Main[4] = new AnimatingTileMap(this.pTileMap_MainStaticSymbols, null, 4, 0, 0, 16f);
            this.pAnimTilemap_Main[5] = new AnimatingTileMap(this.pTileMap_MainStaticSymbols, null, 5, 0, 0, 16f);
            this.pAnimTilemap_Main[6] = new AnimatingTileMap(this.pTileMap_MainStaticSymbols, null, 6, 0, 0, 16f);
            this.pAnimTilemap_Main[7] = new AnimatingTileMap(this.pTileMap_MainStaticSymbols, null, 7, 0, 0, 16f);
            this.pAnimTilemap_Main[8] = new AnimatingTileMap(this.pTileMap_MainStaticSymbols, null, 8, 0, 0, 16f);
            this.pAnimTilemap_Main[9] = new AnimatingTileMap(this.pTileMap_MainStaticSymbols, null, 9, 0, 0, 16f);
            this.pAnimTilemap_Main[10] = new AnimatingTileMap(this.pTileMap_MainStaticSymbols, null, 10, 0, 0, 16f);
            this.pAnimTilemap_Main[11] = new AnimatingTileMap(this.pTileMap_MainStaticSymbols, null, 11, 0, 0, 16f);
            this.pAnimTilemap_Main[12] = new AnimatingTileMap(this.pTileMap_MainStaticSymbols, null, 12, 0, 0, 16f);
            // 0 and 44 match the first and last indices of the forty-five Bonus_ frames.
            this.pAnimTilemap_Main[13] = new AnimatingTileMap(this.pTileMap_MainStaticSymbols, this.pTileMap_BonusAnimation, 13, 0, 44, 16f, false, 0f, 0, 0);
            this.pAnimTilemap_Main[14] = new AnimatingTileMap(this.pTileMap_MainStaticSymbols, null, 14, 0, 0, 16f);
            // Allocates the fifteen free entries, parallel to the main set.
            this.pAnimTileMap_Free = new AnimatingTileMap[15];
            // 0 and 16 match the first and last indices of the seventeen WildFS_ frames.
            this.pAnimTileMap_Free[0] = new AnimatingTileMap(this.pTileMap_FreeStaticSymbols, this.pTileMap_WildFSAnimation, 0, 0, 16, 16f, false, 0f, 0, 0);
            this.pAnimTileMap_Free[1] = new AnimatingTileMap(this.pTileMap_FreeStaticSymbols, null, 1, 0, 0, 16f);
            // Tile 1 of the replicating wild map is ReplicatingWildSymbolFS.
            this.pAnimTileMap_Free[2] = new AnimatingTileMap(this.pTileMap_ReplicatingWild, null, 1, 0, 0, 16f);
            this.pAnimTileMap_Free[3] = new AnimatingTileMap(this.pTileMap_FreeStaticSymbols, null, 3, 0, 0, 16f);
            this.pAnimTileMap_Free[4] = new AnimatingTileMap(this.pTileMap_FreeStaticSymbols, null, 4, 0, 0, 16f);
            this.pAnimTileMap_Free[5] = new AnimatingTileMap(this.pTileMap_FreeStaticSymbols, null, 5, 0, 0, 16f);
            this.pAnimTileMap_Free[6] = new AnimatingTileMap(this.pTileMap_FreeStaticSymbols, null, 6, 0, 0, 16f);
            this.pAnimTileMap_Free[7] = new AnimatingTileMap(this.pTileMap_FreeStaticSymbols, null, 7, 0, 0, 16f);
            this.pAnimTileMap_Free[8] = new AnimatingTileMap(this.pTileMap_FreeStaticSymbols, null, 8, 0, 0, 16f);
            this.pAnimTileMap_Free[9] = new AnimatingTileMap(this.pTileMap_FreeStaticSymbols, null, 9, 0, 0, 16f);
            this.pAnimTileMap_Free[10] = new AnimatingTileMap(this.pTileMap_FreeStaticSymbols, null, 10, 0, 0, 16f);
            this.pAnimTileMap_Free[11] = new AnimatingTileMap(this.pTileMap_FreeStaticSymbols, null, 11, 0, 0, 16f);
            this.pAnimTileMap_Free[12] = new AnimatingTileMap(this.pTileMap_FreeStaticSymbols, null, 12, 0, 0, 16f);
            // Unlike main entry 13, this bonus entry passes null for the animation map, so only
            // the static BonusSymbolFS tile is supplied.
            this.pAnimTileMap_Free[13] = new AnimatingTileMap(this.pTileMap_FreeStaticSymbols, null, 13, 0, 0, 16f);
            this.pAnimTileMap_Free[14] = new AnimatingTileMap(this.pTileMap_FreeStaticSymbols, null, 14, 0, 0, 16f);
            // The five highlighter animations take one tile map, then 0 and 10, the first and last
            // indices of their eleven frames, then 11f, true, 0f, 0 and 0.
            this.pAnimTilemap_BaseHighlighter = new AnimatingTileMap(this.pTileMap_BaseHighlighter, 0, 10, 11f, true, 0f, 0, 0);
            this.pAnimTilemap_FullReelHighlighter = new AnimatingTileMap(this.pTileMap_FullReelHighlighter, 0, 10, 11f, true, 0f, 0, 0);
            this.pAnimTilemap_ReplicatingHighlighterBot = new AnimatingTileMap(this.pTileMap_ReplicatingHighlighterBot, 0, 10, 11f, true, 0f, 0, 0);
            this.pAnimTilemap_ReplicatingHighlighterMid = new AnimatingTileMap(this.pTileMap_ReplicatingHighlighterMid, 0, 10, 11f, true, 0f, 0, 0);
            this.pAnimTilemap_ReplicatingHighlighterTop = new AnimatingTileMap(this.pTileMap_ReplicatingHighlighterTop, 0, 10, 11f, true, 0f, 0, 0);
            this.pAnimTilemap_WheelBonusMeter = new AnimatingTileMap(this.pTileMap_WheelBonusMeter, 0, 12, 11f, true, 0f, 0, 0);
            this.pAnimTilemap_BonusWheelArrow = new AnimatingTileMap(this.pTileMap_BonusWheelArrow, 0, 10, 11f, true, 500f, 0, 9);
            // 0 and 14 match the first and last indices of the fifteen marquee frames.
            this.pAnimTilemap_MarqueeRight = new AnimatingTileMap(this.pTileMap_MarqueeRight, 0, 14, 11f, true, 0f, 0, 0);
            this.pAnimTilemap_MarqueeLeft = new AnimatingTileMap(this.pTileMap_MarqueeLeft, 0, 14, 11f, true, 0f, 0, 0);
            this.pAnimTilemap_ChanceCardBG = new AnimatingTileMap(this.pTileMap_ChanceCardBG, 0, 1, 2f, true, 0f, 0, 0);
            // Jackpot and bonus-hit animations take their frame range as 0 to 7, or 0 to 6 for the
            // seven-frame FS variant, at 16f.
            this.pAnimTilemap_JackpotAnimation = new AnimatingTileMap(this.pTileMap_JackpotAnimation, 0, 7, 16f, true, 0f, 0, 0);
            this.pAnimTilemap_BonusHitAnimation = new AnimatingTileMap(this.pTileMap_BonusHit, 0, 7, 16f, true, 0f, 0, 0);
            this.pAnimTilemap_BonusHitFSAnimation = new AnimatingTileMap(this.pTileMap_BonusHitFS, 0, 6, 16f, true, 0f, 0, 0);
            this.pAnimTilemap_ChanceCardBG = new AnimatingTileMap(this.pTileMap_ChanceCardBG, 0, 1, 6f, true, 0f, 0, 0);
            // Chest pick, award-all and sparkle animations pass the same tile map twice, as static
            // and animation map, followed by 0, 0 and the last frame index: 15 for the sixteen
            // ChestPick_ and AwardAll_ frames and 11 for the twelve sparkle frames.
            this.pAnimTileMap_ChestPick = new AnimatingTileMap(this.pTileMap_ChestPick, this.pTileMap_ChestPick, 0, 0, 15, 16f, false, 0f, 0, 0);
            this.pAnimTileMap_CommunityCardBackground = new AnimatingTileMap(this.pTileMap_CommunityCardBackground, this.pTileMap_CommunityCardBackground, 0, 0, 1, 4f, true, 0f, 1, 0);
            this.pAnimTileMap_AwardAll = new AnimatingTileMap(this.pTileMap_AwardAll, this.pTileMap_AwardAll, 0, 0, 15, 16f, false, 0f, 0, 0);
            this.pAnimTileMap_BonusCardSparkle = new AnimatingTileMap(this.pTileMap_BonusCardSparkle, this.pTileMap_BonusCardSparkle, 0, 0, 11, 16f, false, 0f, 0, 0);
            // 0 and 1 cover both cashout screen frames.
            this.pAnimTileMap_CashoutBackground = new AnimatingTileMap(this.pTileMap_CashoutBackground, 0, 1, 2f, true, 0f, 0, 0);
            // 40 is the last index of the forty-one Dog_ frames; 14 selects Dog_15.
            this.pAnimTileMap_Dog = new AnimatingTileMap(this.pTileMap_Dog, 14, 40, 16f, true, 0f, 14, 14);
            // Sixteen fonts from the sFontsOne file, each by name prefix.
            this.pFont_BaseMeterFont = base.GetPhantomFont(this.sFontsOne, "BaseMeterFont_");
            this.pFont_BigWinFont = base.GetPhantomFont(this.sFontsOne, "BigWinFont_");
            this.pFont_BonusCreditsFont = base.GetPhantomFont(this.sFontsOne, "BonusCreditsFont_");
            this.pFont_BonusMajorStarFont = base.GetPhantomFont(this.sFontsOne, "BonusMajorStarFont_");
            this.pFont_BonusMinorStarFont = base.GetPhantomFont(this.sFontsOne, "BonusMinorStarFont_");
            this.pFont_BonusTallyBillFont = base.GetPhantomFont(this.sFontsOne, "BonusTallyBillFont_");
            this.pFont_BonusTallyFont = base.GetPhantomFont(this.sFontsOne, "BonusTallyFont_");
            this.pFont_CenterMessageFont = base.GetPhantomFont(this.sFontsOne, "CenterMessageFont_");
            this.pFont_FSAwardedFont = base.GetPhantomFont(this.sFontsOne, "FSAwardedFont_");
            this.pFont_FSMeterFont = base.GetPhantomFont(this.sFontsOne, "FSMeterFont_");
            this.pFont_MonopolyMoneyGoldFont = base.GetPhantomFont(this.sFontsOne, "MonopolyMoneyGoldFont_");
            this.pFont_MonopolyMoneySilverFont = base.GetPhantomFont(this.sFontsOne, "MonopolyMoneySilverFont_");
            this.pFont_SpinMeterBillFont = base.GetPhantomFont(this.sFontsOne, "SpinMeterBillFont_");
            this.pFont_SpinMeterTotalFont = base.GetPhantomFont(this.sFontsOne, "TopMessageBarFont_");
            this.pFont_TopMessageBarFont = base.GetPhantomFont(this.sFontsOne, "TopMessageBarFont_");
            this.pFont_WheelBonusMeterFont = base.GetPhantomFont(this.sFontsOne, "WheelBonusMeterFont_");
            // Three fonts from the sFontsTwo file.
            this.pFont_FSTallyFont = base.GetPhantomFont(this.sFontsTwo, "FSTallyFont_");
            this.pFont_MajorAwardedFont = base.GetPhantomFont(this.sFontsTwo, "MajorAwardedFont_");
            this.pFont_MinorAwardedFont = base.GetPhantomFont(this.sFontsTwo, "MinorAwardedFont_");
            this.pParticle_BigWin = base.GetNewParticleSystem("BigWin");
            // Fetches each registered sample by its SND_ key with true as the second argument,
            // replacing the instance the field was initialized with. The calls follow the
            // registration sequence of InitAssetConfigs, so a missing or misspelled key shows up
            // when the two lists are compared side by side.
            this.pSample_Alert7 = base.GetPhantomSample("SND_Alert7", true);
            this.pSample_BANGUP1 = base.GetPhantomSample("SND_BANGUP1", true);
            this.pSample_BANGUP1_Stinger = base.GetPhantomSample("SND_BANGUP1_Stinger", true);
            this.pSample_BANGUP2 = base.GetPhantomSample("SND_BANGUP2", true);
            this.pSample_BANGUP2Stinger = base.GetPhantomSample("SND_BANGUP2Stinger", true);
            this.pSample_BANGUP3 = base.GetPhantomSample("SND_BANGUP3", true);
            this.pSample_BANGUP3_Stinger = base.GetPhantomSample("SND_BANGUP3_Stinger", true);
            this.pSample_BANGUP4 = base.GetPhantomSample("SND_BANGUP4", true);
            this.pSample_BANGUP4_Stinger = base.GetPhantomSample("SND_BANGUP4_Stinger", true);
            this.pSample_BANGUP5 = base.GetPhantomSample("SND_BANGUP5", true);
            this.pSample_BANGUP5_Stinger = base.GetPhantomSample("SND_BANGUP5_Stinger", true);
            this.pSample_BEEP_1 = base.GetPhantomSample("SND_BEEP_1", true);
            this.pSample_BEEP_2 = base.GetPhantomSample("SND_BEEP_2", true);
            this.pSample_BEEP_3 = base.GetPhantomSample("SND_BEEP_3", true);
            this.pSample_BEEP_4 = base.GetPhantomSample("SND_BEEP_4", true);
            this.pSample_BEEP_5 = base.GetPhantomSample("SND_BEEP_5", true);
            this.pSample_BEEP_6 = base.GetPhantomSample("SND_BEEP_6", true);
            this.pSample_BEEP_7 = base.GetPhantomSample("SND_BEEP_7", true);
            this.pSample_BEEP_8 = base.GetPhantomSample("SND_BEEP_8", true);
            this.pSample_BEEP_Wheel_Loop = base.GetPhantomSample("SND_BEEP_Wheel_Loop", true);
            this.pSample_BONUS_TRIGGER1 = base.GetPhantomSample("SND_BONUS_TRIGGER1", true);
            this.pSample_BONUS_TRIGGER2 = base.GetPhantomSample("SND_BONUS_TRIGGER2", true);
            this.pSample_BONUS_TRIGGER3 = base.GetPhantomSample("SND_BONUS_TRIGGER3", true);
            this.pSample_BONUS_TRIGGER4 = base.GetPhantomSample("SND_BONUS_TRIGGER4", true);
            this.pSample_BONUS_TRIGGER5 = base.GetPhantomSample("SND_BONUS_TRIGGER5", true);
            this.pSample_BONUS_TRIGGERED = base.GetPhantomSample("SND_BONUS_TRIGGERED", true);
            this.pSample_CARD_REVEALS_2 = base.GetPhantomSample("SND_CARD_REVEALS_2", true);
            this.pSample_CHANCE_MUSIC_LOOP_LIVE_EQ = base.GetPhantomSample("SND_CHANCE_MUSIC_LOOP_LIVE_EQ", true);
            this.pSample_CLAPPING_6_SEC_AND_FADE = base.GetPhantomSample("SND_CLAPPING_6_SEC_AND_FADE", true);
            this.pSample_COMMUNITY_CHEST_MUSIC_LOOP_LIVE_EQ = base.GetPhantomSample("SND_COMMUNITY_CHEST_MUSIC_LOOP_LIVE_EQ", true);
            this.pSample_CROWD_MEDIUM_1 = base.GetPhantomSample("SND_CROWD_MEDIUM_1", true);
            this.pSample_CURTAINS_v3 = base.GetPhantomSample("SND_CURTAINS_v3", true);
            this.pSample_DOG_BARK_1 = base.GetPhantomSample("SND_DOG_BARK_1", true);
            this.pSample_DOG_BARK_2 = base.GetPhantomSample("SND_DOG_BARK_2", true);
            this.pSample_en_US_2X_HI_REACTION_1a = base.GetPhantomSample("SND_en_US_2X_HI_REACTION_1a", true);
            this.pSample_en_US_2X_HI_REACTION_2a = base.GetPhantomSample("SND_en_US_2X_HI_REACTION_2a", true);
            this.pSample_en_US_2X_HI_REACTION_3a = base.GetPhantomSample("SND_en_US_2X_HI_REACTION_3a", true);
            this.pSample_en_US_2X_LO_REACTION_1a = base.GetPhantomSample("SND_en_US_2X_LO_REACTION_1a", true);
            this.pSample_en_US_2X_LO_REACTION_2a = base.GetPhantomSample("SND_en_US_2X_LO_REACTION_2a", true);
            this.pSample_en_US_2X_LO_REACTION_3a = base.GetPhantomSample("SND_en_US_2X_LO_REACTION_3a", true);
            this.pSample_en_US_2X_MED_REACTION_1a = base.GetPhantomSample("SND_en_US_2X_MED_REACTION_1a", true);
            this.pSample_en_US_2X_MED_REACTION_2a = base.GetPhantomSample("SND_en_US_2X_MED_REACTION_2a", true);
            this.pSample_en_US_2X_MED_REACTION_3a = base.GetPhantomSample("SND_en_US_2X_MED_REACTION_3a", true);
            this.pSample_en_US_ACTIVATE_WHEEL_1aEdit = base.GetPhantomSample("SND_en_US_ACTIVATE_WHEEL_1aEdit", true);
            this.pSample_en_US_ACTIVATE_WHEEL_2a = base.GetPhantomSample("SND_en_US_ACTIVATE_WHEEL_2a", true);
            this.pSample_en_US_ACTIVATE_WHEEL_3a = base.GetPhantomSample("SND_en_US_ACTIVATE_WHEEL_3a", true);
            this.pSample_en_US_ACTIVATE_WHEEL_4a = base.GetPhantomSample("SND_en_US_ACTIVATE_WHEEL_4a", true);
            this.pSample_en_US_ACTIVATE_WHEEL_5a = base.GetPhantomSample("SND_en_US_ACTIVATE_WHEEL_5a", true);
            this.pSample_en_US_BIG_WIN_1a = base.GetPhantomSample("SND_en_US_BIG_WIN_1a", true);
            this.pSample_en_US_BIG_WIN_1b = base.GetPhantomSample("SND_en_US_BIG_WIN_1b", true);
            this.pSample_en_US_BIG_WIN_2a = base.GetPhantomSample("SND_en_US_BIG_WIN_2a", true);
            this.pSample_en_US_BIG_WIN_2b = base.GetPhantomSample("SND_en_US_BIG_WIN_2b", true);
            this.pSample_en_US_BIG_WIN_3a = base.GetPhantomSample("SND_en_US_BIG_WIN_3a", true);
            this.pSample_en_US_BIG_WIN_3b = base.GetPhantomSample("SND_en_US_BIG_WIN_3b", true);
            this.pSample_en_US_BIG_WIN_4a = base.GetPhantomSample("SND_en_US_BIG_WIN_4a", true);
            this.pSample_en_US_BIG_WIN_4b = base.GetPhantomSample("SND_en_US_BIG_WIN_4b", true);
            this.pSample_en_US_BIG_WIN_5a = base.GetPhantomSample("SND_en_US_BIG_WIN_5a", true);
            this.pSample_en_US_BIG_WIN_5b = base.GetPhantomSample("SND_en_US_BIG_WIN_5b", true);
            this.pSample_en_US_BIG_WIN_6a = base.GetPhantomSample("SND_en_US_BIG_WIN_6a", true);
            this.pSample_en_US_BIG_WIN_6b = base.GetPhantomSample("SND_en_US_BIG_WIN_6b", true);
            this.pSample_en_US_BONUS_TRIGGERED_1a = base.GetPhantomSample("SND_en_US_BONUS_TRIGGERED_1a", true);
            this.pSample_en_US_BONUS_TRIGGERED_1b = base.GetPhantomSample("SND_en_US_BONUS_TRIGGERED_1b", true);
            this.pSample_en_US_CANCEL_SPIN_1a = base.GetPhantomSample("SND_en_US_CANCEL_SPIN_1a", true);
            this.pSample_en_US_CANCEL_SPIN_2a = base.GetPhantomSample("SND_en_US_CANCEL_SPIN_2a", true);
            this.pSample_en_US_CANCEL_SPIN_3a = base.GetPhantomSample("SND_en_US_CANCEL_SPIN_3a", true);
            this.pSample_en_US_CC_AWARD_ALL_1b = base.GetPhantomSample("SND_en_US_CC_AWARD_ALL_1b", true);
            this.pSample_en_US_CC_AWARD_ALL_2a = base.GetPhantomSample("SND_en_US_CC_AWARD_ALL_2a", true);
            this.pSample_en_US_CC_AWARD_ALL_3b = base.GetPhantomSample("SND_en_US_CC_AWARD_ALL_3b", true);
            this.pSample_en_US_CC_HI_REACTION_1a = base.GetPhantomSample("SND_en_US_CC_HI_REACTION_1a", true);
            this.pSample_en_US_CC_HI_REACTION_1b = base.GetPhantomSample("SND_en_US_CC_HI_REACTION_1b", true);
            this.pSample_en_US_CC_HI_REACTION_2a = base.GetPhantomSample("SND_en_US_CC_HI_REACTION_2a", true);
            this.pSample_en_US_CC_HI_REACTION_3a = base.GetPhantomSample("SND_en_US_CC_HI_REACTION_3a", true);
            this.pSample_en_US_CC_HI_REACTION_3b = base.GetPhantomSample("SND_en_US_CC_HI_REACTION_3b", true);
            this.pSample_en_US_CC_HIGHER_REACTION_1a = base.GetPhantomSample("SND_en_US_CC_HIGHER_REACTION_1a", true);
            this.pSample_en_US_CC_HIGHER_REACTION_1b = base.GetPhantomSample("SND_en_US_CC_HIGHER_REACTION_1b", true);
            this.pSample_en_US_CC_HIGHER_REACTION_2a = base.GetPhantomSample("SND_en_US_CC_HIGHER_REACTION_2a", true);
            this.pSample_en_US_CC_HIGHER_REACTION_3a = base.GetPhantomSample("SND_en_US_CC_HIGHER_REACTION_3a", true);
            this.pSample_en_US_CC_INSTRUCTION_1a = base.GetPhantomSample("SND_en_US_CC_INSTRUCTION_1a", true);
            this.pSample_en_US_CC_INSTRUCTION_1b = base.GetPhantomSample("SND_en_US_CC_INSTRUCTION_1b", true);
            this.pSample_en_US_CC_INSTRUCTION_2a = base.GetPhantomSample("SND_en_US_CC_INSTRUCTION_2a", true);
            this.pSample_en_US_CC_INSTRUCTION_3a = base.GetPhantomSample("SND_en_US_CC_INSTRUCTION_3a", true);
            this.pSample_en_US_CC_LO_REACTION_1a = base.GetPhantomSample("SND_en_US_CC_LO_REACTION_1a", true);
            this.pSample_en_US_CC_LO_REACTION_1b = base.GetPhantomSample("SND_en_US_CC_LO_REACTION_1b", true);
            this.pSample_en_US_CC_LO_REACTION_2a = base.GetPhantomSample("SND_en_US_CC_LO_REACTION_2a", true);
            this.pSample_en_US_CC_LO_REACTION_2b = base.GetPhantomSample("SND_en_US_CC_LO_REACTION_2b", true);
            this.pSample_en_US_CC_LO_REACTION_3a = base.GetPhantomSample("SND_en_US_CC_LO_REACTION_3a", true);
            this.pSample_en_US_CC_LO_REACTION_3b = base.GetPhantomSample("SND_en_US_CC_LO_REACTION_3b", true);
            this.pSample_en_US_CC_MED_REACTION_1a = base.GetPhantomSample("SND_en_US_CC_MED_REACTION_1a", true);
            this.pSample_en_US_CC_MED_REACTION_2a = base.GetPhantomSample("SND_en_US_CC_MED_REACTION_2a", true);
            this.pSample_en_US_CC_MED_REACTION_2b = base.GetPhantomSample("SND_en_US_CC_MED_REACTION_2b", true);
            this.pSample_en_US_CC_MED_REACTION_3a = base.GetPhantomSample("SND_en_US_CC_MED_REACTION_3a", true);
            this.pSample_en_US_CC_MED_REACTION_3b = base.GetPhantomSample("SND_en_US_CC_MED_REACTION_3b", true);
            this.pSample_en_US_CHANCE_200X_REACTION_1b = base.GetPhantomSample("SND_en_US_CHANCE_200X_REACTION_1b", true);
            this.pSample_en_US_CHANCE_200X_REACTION_2b = base.GetPhantomSample("SND_en_US_CHANCE_200X_REACTION_2b", true);
            this.pSample_en_US_CHANCE_200X_REACTION_3a = base.GetPhantomSample("SND_en_US_CHANCE_200X_REACTION_3a", true);
            this.pSample_en_US_CHANCE_200X_REACTION_3b = base.GetPhantomSample("SND_en_US_CHANCE_200X_REACTION_3b", true);
            this.pSample_en_US_CHANCE_200X_REACTION_4a = base.GetPhantomSample("SND_en_US_CHANCE_200X_REACTION_4a", true);
            this.pSample_en_US_CHANCE_2X_SPIN_AGAIN_1a = base.GetPhantomSample("SND_en_US_CHANCE_2X_SPIN_AGAIN_1a", true);
            this.pSample_en_US_CHANCE_2X_SPIN_AGAIN_1b = base.GetPhantomSample("SND_en_US_CHANCE_2X_SPIN_AGAIN_1b", true);
            this.pSample_en_US_CHANCE_2X_SPIN_AGAIN_2b = base.GetPhantomSample("SND_en_US_CHANCE_2X_SPIN_AGAIN_2b", true);
            this.pSample_en_US_CHANCE_HI_REACTION_1a = base.GetPhantomSample("SND_en_US_CHANCE_HI_REACTION_1a", true);
            this.pSample_en_US_CHANCE_HI_REACTION_1b = base.GetPhantomSample("SND_en_US_CHANCE_HI_REACTION_1b", true);
            this.pSample_en_US_CHANCE_HI_REACTION_2a = base.GetPhantomSample("SND_en_US_CHANCE_HI_REACTION_2a", true);
            this.pSample_en_US_CHANCE_HI_REACTION_2b = base.GetPhantomSample("SND_en_US_CHANCE_HI_REACTION_2b", true);
            this.pSample_en_US_CHANCE_HI_REACTION_3a = base.GetPhantomSample("SND_en_US_CHANCE_HI_REACTION_3a", true);
            this.pSample_en_US_CHANCE_HI_REACTION_3b = base.GetPhantomSample("SND_en_US_CHANCE_HI_REACTION_3b", true);
            this.pSample_en_US_CHANCE_INSTRUCTION_1a = base.GetPhantomSample("SND_en_US_CHANCE_INSTRUCTION_1a", true);
            this.pSample_en_US_CHANCE_INSTRUCTION_2a = base.GetPhantomSample("SND_en_US_CHANCE_INSTRUCTION_2a", true);
            this.pSample_en_US_CHANCE_INSTRUCTION_3a = base.GetPhantomSample("SND_en_US_CHANCE_INSTRUCTION_3a", true);
            this.pSample_en_US_CHANCE_INSTRUCTION_PROMPT_1a = base.GetPhantomSample("SND_en_US_CHANCE_INSTRUCTION_PROMPT_1a", true);
            this.pSample_en_US_CHANCE_INSTRUCTION_PROMPT_2a = base.GetPhantomSample("SND_en_US_CHANCE_INSTRUCTION_PROMPT_2a", true);
            this.pSample_en_US_CHANCE_LO_REACTION_1a = base.GetPhantomSample("SND_en_US_CHANCE_LO_REACTION_1a", true);
            this.pSample_en_US_CHANCE_LO_REACTION_2a = base.GetPhantomSample("SND_en_US_CHANCE_LO_REACTION_2a", true);
            this.pSample_en_US_CHANCE_LO_REACTION_2b = base.GetPhantomSample("SND_en_US_CHANCE_LO_REACTION_2b", true);
            this.pSample_en_US_CHANCE_LO_REACTION_3a = base.GetPhantomSample("SND_en_US_CHANCE_LO_REACTION_3a", true);
            this.pSample_en_US_CHANCE_LO_REACTION_3b = base.GetPhantomSample("SND_en_US_CHANCE_LO_REACTION_3b", true);
            this.pSample_en_US_CHANCE_MED_REACTION_1a = base.GetPhantomSample("SND_en_US_CHANCE_MED_REACTION_1a", true);
            this.pSample_en_US_CHANCE_MED_REACTION_1b = base.GetPhantomSample("SND_en_US_CHANCE_MED_REACTION_1b", true);
            this.pSample_en_US_CHANCE_MED_REACTION_2a = base.GetPhantomSample("SND_en_US_CHANCE_MED_REACTION_2a", true);
            this.pSample_en_US_CHANCE_MED_REACTION_2b = base.GetPhantomSample("SND_en_US_CHANCE_MED_REACTION_2b", true);
            this.pSample_en_US_CHANCE_MED_REACTION_3a = base.GetPhantomSample("SND_en_US_CHANCE_MED_REACTION_3a", true);
            this.pSample_en_US_CHANCE_MED_REACTION_3b = base.GetPhantomSample("SND_en_US_CHANCE_MED_REACTION_3b", true);
            this.pSample_en_US_FIRST_SMM = base.GetPhantomSample("SND_en_US_FIRST_SMM", true);
            this.pSample_en_US_FIRST_SMMv2 = base.GetPhantomSample("SND_en_US_FIRST_SMMv2", true);
            this.pSample_en_US_FREE_SPINS_AWARDED_1a = base.GetPhantomSample("SND_en_US_FREE_SPINS_AWARDED_1a", true);
            this.pSample_en_US_FREE_SPINS_AWARDED_1b = base.GetPhantomSample("SND_en_US_FREE_SPINS_AWARDED_1b", true);
            this.pSample_en_US_FS_TALLY_2 = base.GetPhantomSample("SND_en_US_FS_TALLY_2", true);
            this.pSample_en_US_FS_TALLY_3 = base.GetPhantomSample("SND_en_US_FS_TALLY_3", true);
            this.pSample_en_US_FS_TALLY_4 = base.GetPhantomSample("SND_en_US_FS_TALLY_4", true);
            this.pSample_en_US_FS_TALLY_5 = base.GetPhantomSample("SND_en_US_FS_TALLY_5", true);
            this.pSample_en_US_FS_TALLY_6 = base.GetPhantomSample("SND_en_US_FS_TALLY_6", true);
            this.pSample_en_US_INCOMPLETE_SPIN_1a = base.GetPhantomSample("SND_en_US_INCOMPLETE_SPIN_1a", true);
            this.pSample_en_US_INCOMPLETE_SPIN_2a = base.GetPhantomSample("SND_en_US_INCOMPLETE_SPIN_2a", true);
            this.pSample_en_US_INCOMPLETE_SPIN_3a = base.GetPhantomSample("SND_en_US_INCOMPLETE_SPIN_3a", true);
            this.pSample_en_US_INITIAL_CREDITS_1 = base.GetPhantomSample("SND_en_US_INITIAL_CREDITS_1", true);
            this.pSample_en_US_INITIAL_CREDITS_2 = base.GetPhantomSample("SND_en_US_INITIAL_CREDITS_2", true);
            this.pSample_en_US_JACKPOT_1a = base.GetPhantomSample("SND_en_US_JACKPOT_1a", true);
            this.pSample_en_US_JACKPOT_1b = base.GetPhantomSample("SND_en_US_JACKPOT_1b", true);
            this.pSample_en_US_JACKPOT_1c = base.GetPhantomSample("SND_en_US_JACKPOT_1c", true);
            this.pSample_en_US_JACKPOT_1d = base.GetPhantomSample("SND_en_US_JACKPOT_1d", true);
            this.pSample_en_US_MAJOR_JACKPOT_AWARDED_1a = base.GetPhantomSample("SND_en_US_MAJOR_JACKPOT_AWARDED_1a", true);
            this.pSample_en_US_MAJOR_JACKPOT_AWARDED_2a = base.GetPhantomSample("SND_en_US_MAJOR_JACKPOT_AWARDED_2a", true);
            this.pSample_en_US_MAJOR_JACKPOT_AWARDED_2b = base.GetPhantomSample("SND_en_US_MAJOR_JACKPOT_AWARDED_2b", true);
            this.pSample_en_US_MAX_SMM = base.GetPhantomSample("SND_en_US_MAX_SMM", true);
            this.pSample_en_US_MAX_SMM_1v2 = base.GetPhantomSample("SND_en_US_MAX_SMM_1v2", true);
            this.pSample_en_US_MINOR_JACKPOT_AWARDED_1a = base.GetPhantomSample("SND_en_US_MINOR_JACKPOT_AWARDED_1a", true);
            this.pSample_en_US_MINOR_JACKPOT_AWARDED_2a = base.GetPhantomSample("SND_en_US_MINOR_JACKPOT_AWARDED_2a", true);
            this.pSample_en_US_MM_SPINS_1a = base.GetPhantomSample("SND_en_US_MM_SPINS_1a", true);
            this.pSample_en_US_MM_SPINS_2a = base.GetPhantomSample("SND_en_US_MM_SPINS_2a", true);
            this.pSample_en_US_MM_SPINS_3a = base.GetPhantomSample("SND_en_US_MM_SPINS_3a", true);
            this.pSample_en_US_MM_THROWS_WILDS_1ST_1a = base.GetPhantomSample("SND_en_US_MM_THROWS_WILDS_1ST_1a", true);
            this.pSample_en_US_MM_THROWS_WILDS_1ST_2a = base.GetPhantomSample("SND_en_US_MM_THROWS_WILDS_1ST_2a", true);
            this.pSample_en_US_MM_THROWS_WILDS_1ST_2b = base.GetPhantomSample("SND_en_US_MM_THROWS_WILDS_1ST_2b", true);
            this.pSample_en_US_MM_THROWS_WILDS_1ST_3a = base.GetPhantomSample("SND_en_US_MM_THROWS_WILDS_1ST_3a", true);
            this.pSample_en_US_MM_THROWS_WILDS_1ST_3b = base.GetPhantomSample("SND_en_US_MM_THROWS_WILDS_1ST_3b", true);
            this.pSample_en_US_MM_THROWS_WILDS_SUBSEQUENT_1a = base.GetPhantomSample("SND_en_US_MM_THROWS_WILDS_SUBSEQUENT_1a", true);
            this.pSample_en_US_MM_THROWS_WILDS_SUBSEQUENT_1b = base.GetPhantomSample("SND_en_US_MM_THROWS_WILDS_SUBSEQUENT_1b", true);
            this.pSample_en_US_MM_THROWS_WILDS_SUBSEQUENT_2a = base.GetPhantomSample("SND_en_US_MM_THROWS_WILDS_SUBSEQUENT_2a", true);
            this.pSample_en_US_MM_THROWS_WILDS_SUBSEQUENT_2b = base.GetPhantomSample("SND_en_US_MM_THROWS_WILDS_SUBSEQUENT_2b", true);
            this.pSample_en_US_MM_THROWS_WILDS_SUBSEQUENT_3a = base.GetPhantomSample("SND_en_US_MM_THROWS_WILDS_SUBSEQUENT_3a", true);
            this.pSample_en_US_MM_THROWS_WILDS_SUBSEQUENT_4a = base.GetPhantomSample("SND_en_US_MM_THROWS_WILDS_SUBSEQUENT_4a", true);
            this.pSample_en_US_MM_THROWS_WILDS_SUBSEQUENT_4b = base.GetPhantomSample("SND_en_US_MM_THROWS_WILDS_SUBSEQUENT_4b", true);
            this.pSample_en_US_MM_THROWS_WILDS_SUBSEQUENT_5a = base.GetPhantomSample("SND_en_US_MM_THROWS_WILDS_SUBSEQUENT_5a", true);
            this.pSample_en_US_MM_THROWS_WILDS_SUBSEQUENT_5b = base.GetPhantomSample("SND_en_US_MM_THROWS_WILDS_SUBSEQUENT_5b", true);
            this.pSample_en_US_MM_THROWS_WILDS_SUBSEQUENT_6a = base.GetPhantomSample("SND_en_US_MM_THROWS_WILDS_SUBSEQUENT_6a", true);
            this.pSample_en_US_MM_THROWS_WILDS_SUBSEQUENT_6b = base.GetPhantomSample("SND_en_US_MM_THROWS_WILDS_SUBSEQUENT_6b", true);
            this.pSample_en_US_MM_THROWS_WILDS_SUBSEQUENT_7a = base.GetPhantomSample("SND_en_US_MM_THROWS_WILDS_SUBSEQUENT_7a", true);
            this.pSample_en_US_MM_THROWS_WILDS_SUBSEQUENT_8a = base.GetPhantomSample("SND_en_US_MM_THROWS_WILDS_SUBSEQUENT_8a", true);
            this.pSample_en_US_MM_THROWS_WILDS_SUBSEQUENT_8b = base.GetPhantomSample("SND_en_US_MM_THROWS_WILDS_SUBSEQUENT_8b", true);
            this.pSample_en_US_MORE_FREE_SPINS_1a = base.GetPhantomSample("SND_en_US_MORE_FREE_SPINS_1a", true);
            this.pSample_en_US_MORE_FREE_SPINS_1b = base.GetPhantomSample("SND_en_US_MORE_FREE_SPINS_1b", true);
            this.pSample_en_US_REP_WILD_TRIGGERED_1a = base.GetPhantomSample("SND_en_US_REP_WILD_TRIGGERED_1a", true);
            this.pSample_en_US_REP_WILD_TRIGGERED_1b = base.GetPhantomSample("SND_en_US_REP_WILD_TRIGGERED_1b", true);
            this.pSample_en_US_REP_WILD_TRIGGERED_2a = base.GetPhantomSample("SND_en_US_REP_WILD_TRIGGERED_2a", true);
            this.pSample_en_US_REP_WILD_TRIGGERED_2b = base.GetPhantomSample("SND_en_US_REP_WILD_TRIGGERED_2b", true);
            this.pSample_en_US_REP_WILD_TRIGGERED_3a = base.GetPhantomSample("SND_en_US_REP_WILD_TRIGGERED_3a", true);
            this.pSample_en_US_REP_WILD_TRIGGERED_3b = base.GetPhantomSample("SND_en_US_REP_WILD_TRIGGERED_3b", true);
            this.pSample_en_US_REP_WILD_TRIGGERED_4a = base.GetPhantomSample("SND_en_US_REP_WILD_TRIGGERED_4a", true);
            this.pSample_en_US_REP_WILD_TRIGGERED_4b = base.GetPhantomSample("SND_en_US_REP_WILD_TRIGGERED_4b", true);
            this.pSample_en_US_REP_WILDS_HI_REACTION_1a = base.GetPhantomSample("SND_en_US_REP_WILDS_HI_REACTION_1a", true);
            this.pSample_en_US_REP_WILDS_HI_REACTION_1b = base.GetPhantomSample("SND_en_US_REP_WILDS_HI_REACTION_1b", true);
            this.pSample_en_US_REP_WILDS_HI_REACTION_2a = base.GetPhantomSample("SND_en_US_REP_WILDS_HI_REACTION_2a", true);
            this.pSample_en_US_REP_WILDS_HI_REACTION_2b = base.GetPhantomSample("SND_en_US_REP_WILDS_HI_REACTION_2b", true);
            this.pSample_en_US_REP_WILDS_HI_REACTION_3a = base.GetPhantomSample("SND_en_US_REP_WILDS_HI_REACTION_3a", true);
            this.pSample_en_US_REP_WILDS_LO_REACTION_1a = base.GetPhantomSample("SND_en_US_REP_WILDS_LO_REACTION_1a", true);
            this.pSample_en_US_REP_WILDS_LO_REACTION_1b = base.GetPhantomSample("SND_en_US_REP_WILDS_LO_REACTION_1b", true);
            this.pSample_en_US_REP_WILDS_LO_REACTION_2a = base.GetPhantomSample("SND_en_US_REP_WILDS_LO_REACTION_2a", true);
            this.pSample_en_US_REP_WILDS_LO_REACTION_2b = base.GetPhantomSample("SND_en_US_REP_WILDS_LO_REACTION_2b", true);
            this.pSample_en_US_REP_WILDS_LO_REACTION_3a = base.GetPhantomSample("SND_en_US_REP_WILDS_LO_REACTION_3a", true);
            this.pSample_en_US_REP_WILDS_LO_REACTION_3b = base.GetPhantomSample("SND_en_US_REP_WILDS_LO_REACTION_3b", true);
            this.pSample_en_US_REP_WILDS_MED_REACTION_1a = base.GetPhantomSample("SND_en_US_REP_WILDS_MED_REACTION_1a", true);
            this.pSample_en_US_REP_WILDS_MED_REACTION_1b = base.GetPhantomSample("SND_en_US_REP_WILDS_MED_REACTION_1b", true);
            this.pSample_en_US_REP_WILDS_MED_REACTION_2a = base.GetPhantomSample("SND_en_US_REP_WILDS_MED_REACTION_2a", true);
            this.pSample_en_US_REP_WILDS_MED_REACTION_2b = base.GetPhantomSample("SND_en_US_REP_WILDS_MED_REACTION_2b", true);
            this.pSample_en_US_REP_WILDS_MED_REACTION_3a = base.GetPhantomSample("SND_en_US_REP_WILDS_MED_REACTION_3a", true);
            this.pSample_en_US_SPIN_STARTS_1a = base.GetPhantomSample("SND_en_US_SPIN_STARTS_1a", true);
            this.pSample_en_US_SPIN_STARTS_2a = base.GetPhantomSample("SND_en_US_SPIN_STARTS_2a", true);
            this.pSample_en_US_SPIN_STARTS_3a = base.GetPhantomSample("SND_en_US_SPIN_STARTS_3a", true);
            this.pSample_en_US_SPIN_STARTS_4a = base.GetPhantomSample("SND_en_US_SPIN_STARTS_4a", true);
            this.pSample_en_US_SUBSEQUENT_SMM_1a = base.GetPhantomSample("SND_en_US_SUBSEQUENT_SMM_1a", true);
            this.pSample_en_US_SUBSEQUENT_SMM_1av2 = base.GetPhantomSample("SND_en_US_SUBSEQUENT_SMM_1av2", true);
            this.pSample_en_US_SUBSEQUENT_SMM_1b = base.GetPhantomSample("SND_en_US_SUBSEQUENT_SMM_1b", true);
            this.pSample_en_US_SUBSEQUENT_SMM_1bv2 = base.GetPhantomSample("SND_en_US_SUBSEQUENT_SMM_1bv2", true);
            this.pSample_en_US_SUBSEQUENT_SMM_2a = base.GetPhantomSample("SND_en_US_SUBSEQUENT_SMM_2a", true);
            this.pSample_en_US_SUBSEQUENT_SMM_2av2 = base.GetPhantomSample("SND_en_US_SUBSEQUENT_SMM_2av2", true);
            this.pSample_en_US_SUBSEQUENT_SMM_2b = base.GetPhantomSample("SND_en_US_SUBSEQUENT_SMM_2b", true);
            this.pSample_en_US_SUBSEQUENT_SMM_2bv2 = base.GetPhantomSample("SND_en_US_SUBSEQUENT_SMM_2bv2", true);
            this.pSample_en_US_SUBSEQUENT_SMM_3a = base.GetPhantomSample("SND_en_US_SUBSEQUENT_SMM_3a", true);
            this.pSample_en_US_SUBSEQUENT_SMM_3av2 = base.GetPhantomSample("SND_en_US_SUBSEQUENT_SMM_3av2", true);
            this.pSample_en_US_TALLY_1a = base.GetPhantomSample("SND_en_US_TALLY_1a", true);
            this.pSample_en_US_TALLY_1b = base.GetPhantomSample("SND_en_US_TALLY_1b", true);
            this.pSample_en_US_TALLY_2a = base.GetPhantomSample("SND_en_US_TALLY_2a", true);
            this.pSample_en_US_WHEEL_2X_SPIN_COMBO_1a = base.GetPhantomSample("SND_en_US_WHEEL_2X_SPIN_COMBO_1a", true);
            this.pSample_en_US_WHEEL_2X_SPIN_COMBO_2a = base.GetPhantomSample("SND_en_US_WHEEL_2X_SPIN_COMBO_2a", true);
            this.pSample_en_US_WHEEL_2X_SPIN_COMBO_2b = base.GetPhantomSample("SND_en_US_WHEEL_2X_SPIN_COMBO_2b", true);
            this.pSample_en_US_WHEEL_CC_REACTION_1a = base.GetPhantomSample("SND_en_US_WHEEL_CC_REACTION_1a", true);
            this.pSample_en_US_WHEEL_CC_REACTION_2a = base.GetPhantomSample("SND_en_US_WHEEL_CC_REACTION_2a", true);
            this.pSample_en_US_WHEEL_CC_REACTION_2b = base.GetPhantomSample("SND_en_US_WHEEL_CC_REACTION_2b", true);
            this.pSample_en_US_WHEEL_CC_REACTION_3a = base.GetPhantomSample("SND_en_US_WHEEL_CC_REACTION_3a", true);
            this.pSample_en_US_WHEEL_CC_REACTION_3b = base.GetPhantomSample("SND_en_US_WHEEL_CC_REACTION_3b", true);
            this.pSample_en_US_WHEEL_CHANCE_REACTION_1a = base.GetPhantomSample("SND_en_US_WHEEL_CHANCE_REACTION_1a", true);
            this.pSample_en_US_WHEEL_CHANCE_REACTION_2a = base.GetPhantomSample("SND_en_US_WHEEL_CHANCE_REACTION_2a", true);
            this.pSample_en_US_WHEEL_CHANCE_REACTION_2b = base.GetPhantomSample("SND_en_US_WHEEL_CHANCE_REACTION_2b", true);
            this.pSample_en_US_WHEEL_CHANCE_REACTION_3a = base.GetPhantomSample("SND_en_US_WHEEL_CHANCE_REACTION_3a", true);
            this.pSample_en_US_WHEEL_HI_REACTION_1a = base.GetPhantomSample("SND_en_US_WHEEL_HI_REACTION_1a", true);
            this.pSample_en_US_WHEEL_HI_REACTION_2a = base.GetPhantomSample("SND_en_US_WHEEL_HI_REACTION_2a", true);
            this.pSample_en_US_WHEEL_HI_REACTION_3a = base.GetPhantomSample("SND_en_US_WHEEL_HI_REACTION_3a", true);
            this.pSample_en_US_WHEEL_HI_REACTION_4a = base.GetPhantomSample("SND_en_US_WHEEL_HI_REACTION_4a", true);
            this.pSample_en_US_WHEEL_HI_REACTION_5a = base.GetPhantomSample("SND_en_US_WHEEL_HI_REACTION_5a", true);
            this.pSample_en_US_WHEEL_INSTRUCTION = base.GetPhantomSample("SND_en_US_WHEEL_INSTRUCTION", true);
            this.pSample_en_US_WHEEL_LO_REACTION_1a = base.GetPhantomSample("SND_en_US_WHEEL_LO_REACTION_1a", true);
            this.pSample_en_US_WHEEL_LO_REACTION_2a = base.GetPhantomSample("SND_en_US_WHEEL_LO_REACTION_2a", true);
            this.pSample_en_US_WHEEL_LO_REACTION_3a = base.GetPhantomSample("SND_en_US_WHEEL_LO_REACTION_3a", true);
            this.pSample_en_US_WHEEL_LO_REACTION_4a = base.GetPhantomSample("SND_en_US_WHEEL_LO_REACTION_4a", true);
            this.pSample_en_US_WHEEL_LO_REACTION_5a = base.GetPhantomSample("SND_en_US_WHEEL_LO_REACTION_5a", true);
            this.pSample_en_US_WHEEL_LO_REACTION_6a = base.GetPhantomSample("SND_en_US_WHEEL_LO_REACTION_6a", true);
            this.pSample_en_US_WHEEL_MED_REACTION_1a = base.GetPhantomSample("SND_en_US_WHEEL_MED_REACTION_1a", true);
            this.pSample_en_US_WHEEL_MED_REACTION_2a = base.GetPhantomSample("SND_en_US_WHEEL_MED_REACTION_2a", true);
            this.pSample_en_US_WHEEL_MED_REACTION_3a = base.GetPhantomSample("SND_en_US_WHEEL_MED_REACTION_3a", true);
            this.pSample_en_US_WHEEL_MED_REACTION_4a = base.GetPhantomSample("SND_en_US_WHEEL_MED_REACTION_4a", true);
            this.pSample_en_US_WHEEL_MED_REACTION_5a = base.GetPhantomSample("SND_en_US_WHEEL_MED_REACTION_5a", true);
            this.pSample_GO_2X_RESPIN_LOOP_LIVE = base.GetPhantomSample("SND_GO_2X_RESPIN_LOOP_LIVE", true);
            this.pSample_HP_RATCHET_EVEN = base.GetPhantomSample("SND_HP_RATCHET_EVEN", true);
            this.pSample_HP_ROULETTE_WHEEL_EVEN = base.GetPhantomSample("SND_HP_ROULETTE_WHEEL_EVEN", true);
            this.pSample_JACKPOT_SYM_REEL_2 = base.GetPhantomSample("SND_JACKPOT_SYM_REEL_2", true);
            this.pSample_JACKPOT_SYM_REEL_3 = base.GetPhantomSample("SND_JACKPOT_SYM_REEL_3", true);
            this.pSample_JACKPOT_SYM_REEL_4 = base.GetPhantomSample("SND_JACKPOT_SYM_REEL_4", true);
            this.pSample_JACKPOT_SYM_REEL_5 = base.GetPhantomSample("SND_JACKPOT_SYM_REEL_5", true);
            this.pSample_LIMO_THROTTLE_2 = base.GetPhantomSample("SND_LIMO_THROTTLE_2", true);
            this.pSample_LITTLE_WHEEL_BANGUPv2_loop = base.GetPhantomSample("SND_LITTLE_WHEEL_BANGUPv2_loop", true);
            this.pSample_LITTLE_WHEEL_BANGUPv2_start = base.GetPhantomSample("SND_LITTLE_WHEEL_BANGUPv2_start", true);
            this.pSample_LITTLE_WHEEL_BANGUPv2_Stinger = base.GetPhantomSample("SND_LITTLE_WHEEL_BANGUPv2_Stinger", true);
            this.pSample_MBMW_ACTIVATED_LIVE_Mix2 = base.GetPhantomSample("SND_MBMW_ACTIVATED_LIVE_Mix2", true);
            this.pSample_MBMW_LARGER_PROG_AWARDED_LIVE_1b = base.GetPhantomSample("SND_MBMW_LARGER_PROG_AWARDED_LIVE_1b", true);
            this.pSample_MBMW_SMALLER_PROG_AWARDED_LIVE_1b = base.GetPhantomSample("SND_MBMW_SMALLER_PROG_AWARDED_LIVE_1b", true);
            this.pSample_MBMW_SPIN_65_SEC_OR_LESS = base.GetPhantomSample("SND_MBMW_SPIN_65_SEC_OR_LESS", true);
            this.pSample_MBMW_SPIN_END = base.GetPhantomSample("SND_MBMW_SPIN_END", true);
            this.pSample_MBMW_SPIN_LONGER_THAN_65_SEC = base.GetPhantomSample("SND_MBMW_SPIN_LONGER_THAN_65_SEC", true);
            this.pSample_MCN_BONUS_TALLY_LIVE = base.GetPhantomSample("SND_MCN_BONUS_TALLY_LIVE", true);
            this.pSample_MCN_FS_BANGUP = base.GetPhantomSample("SND_MCN_FS_BANGUP", true);
            this.pSample_MCN_FS_BANGUP_Stinger = base.GetPhantomSample("SND_MCN_FS_BANGUP_Stinger", true);
            this.pSample_MCN_FS_INTRO_TEMP = base.GetPhantomSample("SND_MCN_FS_INTRO_TEMP", true);
            this.pSample_MCN_FS_MUSIC_LIVE = base.GetPhantomSample("SND_MCN_FS_MUSIC_LIVE", true);
            this.pSample_MM_EXPAND_Av2 = base.GetPhantomSample("SND_MM_EXPAND_Av2", true);
            this.pSample_MM_SYMBOL_HIT_LO = base.GetPhantomSample("SND_MM_SYMBOL_HIT_LO", true);
            this.pSample_MM_THROWS_WILDS_DURING_FS_1 = base.GetPhantomSample("SND_MM_THROWS_WILDS_DURING_FS_1", true);
            this.pSample_MM_THROWS_WILDS_DURING_FS_2 = base.GetPhantomSample("SND_MM_THROWS_WILDS_DURING_FS_2", true);
            this.pSample_MM_THROWS_WILDS_DURING_FS_3 = base.GetPhantomSample("SND_MM_THROWS_WILDS_DURING_FS_3", true);
            this.pSample_MM_THROWS_WILDS_DURING_FS_4 = base.GetPhantomSample("SND_MM_THROWS_WILDS_DURING_FS_4", true);
            this.pSample_PICK_REVEAL_AND_TALLY_LIVE_EQ = base.GetPhantomSample("SND_PICK_REVEAL_AND_TALLY_LIVE_EQ", true);
            this.pSample_PICK_SOUND_1 = base.GetPhantomSample("SND_PICK_SOUND_1", true);
            this.pSample_PICK_SOUND_2 = base.GetPhantomSample("SND_PICK_SOUND_2", true);
            this.pSample_PICK_SOUND_3 = base.GetPhantomSample("SND_PICK_SOUND_3", true);
            this.pSample_PICK_SOUND_4 = base.GetPhantomSample("SND_PICK_SOUND_4", true);
            this.pSample_NORVATIX1 = base.GetPhantomSample("SND_NORVATIX1", true);
            this.pSample_NORVATIX2 = base.GetPhantomSample("SND_NORVATIX2", true);
            this.pSample_NORVATIX3 = base.GetPhantomSample("SND_NORVATIX3", true);
            this.pSample_NORVATIX4 = base.GetPhantomSample("SND_NORVATIX4", true);
            this.pSample_NORVATIX5 = base.GetPhantomSample("SND_NORVATIX5", true);
            this.pSample_NORVATIX6 = base.GetPhantomSample("SND_NORVATIX6", true);
            this.pSample_NORVATIX7 = base.GetPhantomSample("SND_NORVATIX7", true);
            this.pSample_NORVATIX8 = base.GetPhantomSample("SND_NORVATIX8", true);
            this.pSample_reelstop = base.GetPhantomSample("SND_reelstop", true);
            this.pSample_REPLICATING_WILD_HIT = base.GetPhantomSample("SND_REPLICATING_WILD_HIT", true);
            this.pSample_REPLICATING_WILD_HIT_DURING_FS = base.GetPhantomSample("SND_REPLICATING_WILD_HIT_DURING_FS", true);
            this.pSample_REPLICATING_WILD_MUSIC = base.GetPhantomSample("SND_REPLICATING_WILD_MUSIC", true);
            this.pSample_RW_MM_THROWS_WILDS_1 = base.GetPhantomSample("SND_RW_MM_THROWS_WILDS_1", true);
            this.pSample_RW_MM_THROWS_WILDS_2 = base.GetPhantomSample("SND_RW_MM_THROWS_WILDS_2", true);
            this.pSample_RW_MM_THROWS_WILDS_3 = base.GetPhantomSample("SND_RW_MM_THROWS_WILDS_3", true);
            this.pSample_RW_MM_THROWS_WILDS_4 = base.GetPhantomSample("SND_RW_MM_THROWS_WILDS_4", true);
            this.pSample_SMM_BANGUP = base.GetPhantomSample("SND_SMM_BANGUP", true);
            this.pSample_SMM_BANGUP_Stinger = base.GetPhantomSample("SND_SMM_BANGUP_Stinger", true);
            this.pSample_SUNROOF_OPEN = base.GetPhantomSample("SND_SUNROOF_OPEN", true);
            this.pSample_TOUCH_TO_START = base.GetPhantomSample("SND_TOUCH_TO_START", true);
            this.pSample_WILD_LANDS1 = base.GetPhantomSample("SND_WILD_LANDS1", true);
            this.pSample_WILD_LANDS2 = base.GetPhantomSample("SND_WILD_LANDS2", true);
            this.pSample_WILD_LANDS3 = base.GetPhantomSample("SND_WILD_LANDS3", true);
            this.pSample_WILD_LANDS4 = base.GetPhantomSample("SND_WILD_LANDS4", true);
            // From here on, arrays are filled with references to samples already fetched above, so
            // this block must stay after the GetPhantomSample calls. Placed earlier, it would copy
            // the initial PhantomSample instances instead.
            this.pSamples_ChestAward_AwardAll[0] = this.pSample_en_US_CC_AWARD_ALL_1b;
            this.pSamples_ChestAward_AwardAll[1] = this.pSample_en_US_CC_AWARD_ALL_2a;
            this.pSamples_ChestAward_AwardAll[2] = this.pSample_en_US_CC_AWARD_ALL_3b;
            this.pSamples_ChestAward_Higher[0] = this.pSample_en_US_CC_HIGHER_REACTION_1a;
            this.pSamples_ChestAward_Higher[1] = this.pSample_en_US_CC_HIGHER_REACTION_1b;
            this.pSamples_ChestAward_Higher[2] = this.pSample_en_US_CC_HIGHER_REACTION_2a;
            this.pSamples_ChestAward_Higher[3] = this.pSample_en_US_CC_HIGHER_REACTION_3a;
            this.pSamples_ChestAward_High[0] = this.pSample_en_US_CC_HI_REACTION_1a;
            this.pSamples_ChestAward_High[1] = this.pSample_en_US_CC_HI_REACTION_1b;
            this.pSamples_ChestAward_High[2] = this.pSample_en_US_CC_HI_REACTION_2a;
            this.pSamples_ChestAward_High[3] = this.pSample_en_US_CC_HI_REACTION_3a;
            this.pSamples_ChestAward_High[4] = this.pSample_en_US_CC_HI_REACTION_3b;
            this.pSamples_ChestAward_Medium[0] = this.pSample_en_US_CC_MED_REACTION_1a;
            this.pSamples_ChestAward_Medium[1] = this.pSample_en_US_CC_MED_REACTION_2a;
            this.pSamples_ChestAward_Medium[2] = this.pSample_en_US_CC_MED_REACTION_2b;
            this.pSamples_ChestAward_Medium[3] = this.pSample_en_US_CC_MED_REACTION_3a;
            this.pSamples_ChestAward_Medium[4] = this.pSample_en_US_CC_LO_REACTION_3b;
            this.pSamples_ChestAward_Small[0] = this.pSample_en_US_CC_LO_REACTION_1a;
            this.pSamples_ChestAward_Small[1] = this.pSample_en_US_CC_LO_REACTION_1b;
            this.pSamples_ChestAward_Small[2] = this.pSample_en_US_CC_LO_REACTION_2a;
            this.pSamples_ChestAward_Small[3] = this.pSample_en_US_CC_LO_REACTION_2b;
            this.pSamples_ChestAward_Small[4] = this.pSample_en_US_CC_LO_REACTION_3a;
            this.pSamples_ChestAward_Small[5] = this.pSample_en_US_CC_LO_REACTION_3b;
            this.pSamples_Chest_Instructions[0] = this.pSample_en_US_CC_INSTRUCTION_1a;
            this.pSamples_Chest_Instructions[1] = this.pSample_en_US_CC_INSTRUCTION_1b;
            this.pSamples_Chest_Instructions[2] = this.pSample_en_US_CC_INSTRUCTION_2a;
            this.pSamples_Chest_Instructions[3] = this.pSample_en_US_CC_INSTRUCTION_3a;
            this.pSamples_Chance200xAnounce[0] = this.pSample_en_US_CHANCE_200X_REACTION_1b;
            this.pSamples_Chance200xAnounce[1] = this.pSample_en_US_CHANCE_200X_REACTION_2b;
            this.pSamples_Chance200xAnounce[2] = this.pSample_en_US_CHANCE_200X_REACTION_3a;
            this.pSamples_Chance200xAnounce[3] = this.pSample_en_US_CHANCE_200X_REACTION_3b;
            this.pSamples_Chance200xAnounce[4] = this.pSample_en_US_CHANCE_200X_REACTION_4a;
            this.pSamples_WheelSpinStarts[0] = this.pSample_en_US_SPIN_STARTS_1a;
            this.pSamples_WheelSpinStarts[1] = this.pSample_en_US_SPIN_STARTS_2a;
            this.pSamples_WheelSpinStarts[2] = this.pSample_en_US_SPIN_STARTS_3a;
            this.pSamples_WheelSpinStarts[3] = this.pSample_en_US_SPIN_STARTS_4a;
            this.pSamples_WheelTallySpeech[0] = this.pSample_en_US_TALLY_1a;
            this.pSamples_WheelTallySpeech[1] = this.pSample_en_US_TALLY_1b;
            this.pSamples_WheelTallySpeech[2] = this.pSample_en_US_TALLY_2a;
            this.pSamples_MrMonopolySpins[0] = this.pSample_en_US_MM_SPINS_1a;
            this.pSamples_MrMonopolySpins[1] = this.pSample_en_US_MM_SPINS_2a;
            this.pSamples_MrMonopolySpins[2] = this.pSample_en_US_MM_SPINS_3a;
            this.pSamples_CancelSpeeches[0] = this.pSample_en_US_CANCEL_SPIN_1a;
            this.pSamples_CancelSpeeches[1] = this.pSample_en_US_CANCEL_SPIN_2a;
            this.pSamples_CancelSpeeches[2] = this.pSample_en_US_CANCEL_SPIN_3a;
            // Bang-ups and stingers are filled index for index from the same numbered samples.
            this.pSamples_Bangups[0] = this.pSample_BANGUP1;
            this.pSamples_Bangups[1] = this.pSample_BANGUP2;
            this.pSamples_Bangups[2] = this.pSample_BANGUP3;
            this.pSamples_Bangups[3] = this.pSample_BANGUP4;
            this.pSamples_Bangups[4] = this.pSample_BANGUP5;
            this.pSamples_Stingers[0] = this.pSample_BANGUP1_Stinger;
            this.pSamples_Stingers[1] = this.pSample_BANGUP2Stinger;
            this.pSamples_Stingers[2] = this.pSample_BANGUP3_Stinger;
            this.pSamples_Stingers[3] = this.pSample_BANGUP4_Stinger;
            this.pSamples_Stingers[4] = this.pSample_BANGUP5_Stinger;
            this.pSamples_StoryboardMusic[0] = this.pSample_NORVATIX1;
            this.pSamples_StoryboardMusic[1] = this.pSample_NORVATIX2;
            this.pSamples_StoryboardMusic[2] = this.pSample_NORVATIX3;
            this.pSamples_StoryboardMusic[3] = this.pSample_NORVATIX4;
            this.pSamples_StoryboardMusic[4] = this.pSample_NORVATIX5;
            this.pSamples_StoryboardMusic[5] = this.pSample_NORVATIX6;
            this.pSamples_StoryboardMusic[6] = this.pSample_NORVATIX7;
            this.pSamples_StoryboardMusic[7] = this.pSample_NORVATIX8;
            // Only a takes go into the trigger, throw and reaction arrays. The b takes, such as
            // REP_WILD_TRIGGERED_1b, were fetched above and stay reachable through their own
            // fields.
            this.pSamples_REP_WILD_TRIGGERED[0] = this.pSample_en_US_REP_WILD_TRIGGERED_1a;
            this.pSamples_REP_WILD_TRIGGERED[1] = this.pSample_en_US_REP_WILD_TRIGGERED_2a;
            this.pSamples_REP_WILD_TRIGGERED[2] = this.pSample_en_US_REP_WILD_TRIGGERED_3a;
            this.pSamples_REP_WILD_TRIGGERED[3] = this.pSample_en_US_REP_WILD_TRIGGERED_4a;
            this.pSamples_REP_WILD_THROWS_1ST_WILD[0] = this.pSample_en_US_MM_THROWS_WILDS_1ST_1a;
            this.pSamples_REP_WILD_THROWS_1ST_WILD[1] = this.pSample_en_US_MM_THROWS_WILDS_1ST_2a;
            this.pSamples_REP_WILD_THROWS_1ST_WILD[2] = this.pSample_en_US_MM_THROWS_WILDS_1ST_3a;
            this.pSamples_REP_WILD_THROWS_2ND_WILD[0] = this.pSample_en_US_MM_THROWS_WILDS_SUBSEQUENT_1a;
            this.pSamples_REP_WILD_THROWS_2ND_WILD[1] = this.pSample_en_US_MM_THROWS_WILDS_SUBSEQUENT_2a;
            this.pSamples_REP_WILD_THROWS_2ND_WILD[2] = this.pSample_en_US_MM_THROWS_WILDS_SUBSEQUENT_3a;
            this.pSamples_REP_WILD_THROWS_2ND_WILD[3] = this.pSample_en_US_MM_THROWS_WILDS_SUBSEQUENT_4a;
            this.pSamples_REP_WILD_THROWS_2ND_WILD[4] = this.pSample_en_US_MM_THROWS_WILDS_SUBSEQUENT_5a;
            this.pSamples_REP_WILD_THROWS_2ND_WILD[5] = this.pSample_en_US_MM_THROWS_WILDS_SUBSEQUENT_6a;
            this.pSamples_REP_WILD_THROWS_2ND_WILD[6] = this.pSample_en_US_MM_THROWS_WILDS_SUBSEQUENT_7a;
            this.pSamples_REP_WILD_THROWS_2ND_WILD[7] = this.pSample_en_US_MM_THROWS_WILDS_SUBSEQUENT_8a;
            this.pSamples_REP_WILD_LOW_REACTION[0] = this.pSample_en_US_REP_WILDS_LO_REACTION_1a;
            this.pSamples_REP_WILD_LOW_REACTION[1] = this.pSample_en_US_REP_WILDS_LO_REACTION_2a;
            this.pSamples_REP_WILD_LOW_REACTION[2] = this.pSample_en_US_REP_WILDS_LO_REACTION_3a;
            this.pSamples_REP_WILD_MED_REACTION[0] = this.pSample_en_US_REP_WILDS_MED_REACTION_1a;
            this.pSamples_REP_WILD_MED_REACTION[1] = this.pSample_en_US_REP_WILDS_MED_REACTION_2a;
            this.pSamples_REP_WILD_MED_REACTION[2] = this.pSample_en_US_REP_WILDS_MED_REACTION_3a;
            this.pSamples_REP_WILD_HI_REACTION[0] = this.pSample_en_US_REP_WILDS_HI_REACTION_1a;
            this.pSamples_REP_WILD_HI_REACTION[1] = this.pSample_en_US_REP_WILDS_HI_REACTION_2a;
            this.pSamples_REP_WILD_HI_REACTION[2] = this.pSample_en_US_REP_WILDS_HI_REACTION_3a;
            this.pSamples_REP_WILD_THOWS_WILDS[0] = this.pSample_RW_MM_THROWS_WILDS_1;
            this.pSamples_REP_WILD_THOWS_WILDS[1] = this.pSample_RW_MM_THROWS_WILDS_2;
            this.pSamples_REP_WILD_THOWS_WILDS[2] = this.pSample_RW_MM_THROWS_WILDS_3;
            this.pSamples_REP_WILD_THOWS_WILDS[3] = this.pSample_RW_MM_THROWS_WILDS_4;
            this.pSamples_REP_WILD_THROWS_FS_WILD[0] = this.pSample_MM_THROWS_WILDS_DURING_FS_1;
            this.pSamples_REP_WILD_THROWS_FS_WILD[1] = this.pSample_MM_THROWS_WILDS_DURING_FS_2;
            this.pSamples_REP_WILD_THROWS_FS_WILD[2] = this.pSample_MM_THROWS_WILDS_DURING_FS_3;
            this.pSamples_REP_WILD_THROWS_FS_WILD[3] = this.pSample_MM_THROWS_WILDS_DURING_FS_4;
            this.pSamples_REP_WILD_LANDS_WILDS[0] = this.pSample_WILD_LANDS1;
            this.pSamples_REP_WILD_LANDS_WILDS[1] = this.pSample_WILD_LANDS2;
            this.pSamples_REP_WILD_LANDS_WILDS[2] = this.pSample_WILD_LANDS3;
            this.pSamples_REP_WILD_LANDS_WILDS[3] = this.pSample_WILD_LANDS4;
            this.pSamples_SPIN_THAT_WHEEL[0] = this.pSample_en_US_ACTIVATE_WHEEL_1aEdit;
            this.pSamples_SPIN_THAT_WHEEL[1] = this.pSample_en_US_ACTIVATE_WHEEL_2a;
            this.pSamples_SPIN_THAT_WHEEL[2] = this.pSample_en_US_ACTIVATE_WHEEL_3a;
            this.pSamples_SPIN_THAT_WHEEL[3] = this.pSample_en_US_ACTIVATE_WHEEL_4a;
            this.pSamples_SPIN_THAT_WHEEL[4] = this.pSample_en_US_ACTIVATE_WHEEL_5a;
            this.pSamples_BONUS_LANDING[0] = this.pSample_BONUS_TRIGGER1;
            this.pSamples_BONUS_LANDING[1] = this.pSample_BONUS_TRIGGER2;
            this.pSamples_BONUS_LANDING[2] = this.pSample_BONUS_TRIGGER3;
            this.pSamples_BONUS_LANDING[3] = this.pSample_BONUS_TRIGGER4;
            this.pSamples_BONUS_LANDING[4] = this.pSample_BONUS_TRIGGER5;
            this.pSamples_JACKPOT_LANDING[1] = this.pSample_JACKPOT_SYM_REEL_2;
            this.pSamples_JACKPOT_LANDING[2] = this.pSample_JACKPOT_SYM_REEL_3;
            this.pSamples_JACKPOT_LANDING[3] = this.pSample_JACKPOT_SYM_REEL_4;
            this.pSamples_JACKPOT_LANDING[4] = this.pSample_JACKPOT_SYM_REEL_5;
            this.pSamples_SMM_SUBSEQUENT[0] = this.pSample_en_US_SUBSEQUENT_SMM_1a;
            this.pSamples_SMM_SUBSEQUENT[1] = this.pSample_en_US_SUBSEQUENT_SMM_2a;
            this.pSamples_SMM_SUBSEQUENT[2] = this.pSample_en_US_SUBSEQUENT_SMM_3a;
            // The index is the FS_TALLY number minus two.
            this.pSamples_TallySpeeches[0] = this.pSample_en_US_FS_TALLY_2;
            this.pSamples_TallySpeeches[1] = this.pSample_en_US_FS_TALLY_3;
            this.pSamples_TallySpeeches[2] = this.pSample_en_US_FS_TALLY_4;
            this.pSamples_TallySpeeches[3] = this.pSample_en_US_FS_TALLY_5;
            this.pSamples_TallySpeeches[4] = this.pSample_en_US_FS_TALLY_6;
            this.pSamples_MajorProgressiveAwarded[0] = this.pSample_en_US_MAJOR_JACKPOT_AWARDED_1a;
            this.pSamples_MajorProgressiveAwarded[1] = this.pSample_en_US_MAJOR_JACKPOT_AWARDED_2a;
            this.pSamples_MajorProgressiveAwarded[2] = this.pSample_en_US_MAJOR_JACKPOT_AWARDED_2b;
            this.pSamples_MinorProgressiveAwarded[0] = this.pSample_en_US_MINOR_JACKPOT_AWARDED_1a;
            this.pSamples_MinorProgressiveAwarded[1] = this.pSample_en_US_MINOR_JACKPOT_AWARDED_2a;
            // The two loaders are fetched last, with keys that match the text entries registered
            // as AssetType.Text in InitAssetConfigs.
            this.coordLoader_MCN = base.GetCoordLoader("CoolNightsMonopolyUnity_ScreenCoords");
            this.mathLoader_MCN = base.GetMathLoader("MonopolyCoolNights96MathData", false, false);
        }
    }
}
