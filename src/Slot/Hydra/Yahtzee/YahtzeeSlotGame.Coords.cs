/*
 * Loads this slot game's layout rectangles from its asset coord map into a list indexed by
 * YahtzeeCoords. It then copies selected entries into the base class's coord lists for the base
 * game, paychart and celebration screens. InitCoords fills pList_YahtzeeCoords before it calls
 * base.InitCoords. The other Init*Coords overrides each call their base first and then overwrite
 * specific slots with rects read from that list, so the list must already be loaded when they run.
 * The file also fixes two timing values and adds the bonus reel plate sprite to the reel-plate
 * layer update.
 */
using System;
using RENNOTIA;
using RENNOTIA.Foundation.Slot;

using UnityEngine; 
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.Yahtzee
{
	public partial class YahtzeeSlotGame : HydraReelSlotGame
	{
		#region Methods
		
		/// <summary>
		/// Builds pList_YahtzeeCoords with one PhantomRect per YahtzeeCoords member below COUNT,
		/// reading each rect by name from the coord map of pAssetMap_Yahtzee, and only then runs
		/// the base initialisation. The list is rebuilt from scratch on every call, so a second
		/// call discards the earlier rects instead of merging with them. The overrides further down
		/// read this list by enum index. A new layout entry therefore needs an enum member placed
		/// before COUNT and a ReplaceAt row here; without the row its slot stays a zero rect.
		/// </summary>
		protected override void InitCoords()
		{
			// A new list replaces any earlier one. Every later read in this class goes through
			// this field, so the previous list is no longer consulted once this line has run.
			pList_YahtzeeCoords = new PhantomArrayList<PhantomRect>();
			// Pre-sizes the list so every enum value has a slot. If COUNT has the value N, the
			// loop adds N entries at indices 0 to N-1. That is what lets each ReplaceAt below
			// address a member by its cast value instead of appending in enum order, and it is why
			// the rows can appear in any order.
			for (int i = 0; i < (int)YahtzeeCoords.COUNT; i++) {
				// Zero rects are the placeholder in every slot. Any index that no row below
				// replaces keeps an x, y, width and height of 0.
				pList_YahtzeeCoords.Add (new PhantomRect (0f, 0f, 0f, 0f));
			}
			
			// All lookups go through this single CoordLoader. The string passed to GetRect is a
			// key in the coord data, while the slot it fills is chosen separately by the cast enum
			// index, so the two names only match where they happen to be spelled alike.
			CoordLoader map = pAssetMap_Yahtzee.pCoords;

			// Each row takes the rect the map holds under the given key and stores it in the slot
			// of the enum member, overwriting the zero placeholder. A row that names the wrong
			// member writes into another entry's slot without any complaint here.
			pList_YahtzeeCoords.ReplaceAt( (int)YahtzeeCoords._960x600Guide, map.GetRect ("960x600Guide") );
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.BaseReelPlate, map.GetRect("BaseReelPlate"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.YellowBackgroundBurst, map.GetRect("YellowBackgroundBurst"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.ReelFrame, map.GetRect("ReelFrame"));
            // This key carries a size suffix that the member Reel1 does not have, while Reel2 to
            // Reel5 use keys equal to their member names. If this entry is renamed in the coord
            // data, this string must change with it; the enum can stay as it is.
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.Reel1, map.GetRect("Reel1_142x130"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.Reel2, map.GetRect("Reel2"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.Reel3, map.GetRect("Reel3"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.Reel4, map.GetRect("Reel4"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.Reel5, map.GetRect("Reel5"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.Warning, map.GetRect("Warning"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.YesButton, map.GetRect("YesButton"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.NoButton, map.GetRect("NoButton"));
            // Meters, buttons and font rects for the base screen carry a _Base suffix on both key
            // and member. That suffix keeps them apart from the _Bonus rows further down, which
            // reuse the same stems such as CreditsMeter and CreditsFontRect.
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.TotalBetMeter_Base, map.GetRect("TotalBetMeter_Base"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.HelpButton_Base, map.GetRect("HelpButton_Base"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.WinMeter_Base, map.GetRect("WinMeter_Base"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.CreditsMeter_Base, map.GetRect("CreditsMeter_Base"));
            // PlayBonusButton, PlayBonus and PlayBonusText are three independent slots with
            // matching keys. Nothing in this method links them, so each one must be present in the
            // coord data on its own.
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PlayBonusButton, map.GetRect("PlayBonusButton"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PlayBonus, map.GetRect("PlayBonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PlayBonusText, map.GetRect("PlayBonusText"));
            // BonusIcon1 to BonusIcon5 fill five separate slots from five separate keys.
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.BonusIcon1, map.GetRect("BonusIcon1"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.BonusIcon2, map.GetRect("BonusIcon2"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.BonusIcon3, map.GetRect("BonusIcon3"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.BonusIcon3, map.GetRect("BonusIcon3"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.BonusIcon4, map.GetRect("BonusIcon4"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.BonusIcon5, map.GetRect("BonusIcon5"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.Logo, map.GetRect("Logo"));
            // These font rects are stored in the same list as the sprite rects. Nothing in the
            // PhantomRect type marks one kind from the other; only the member name tells them
            // apart.
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.CreditsFontRect_Base, map.GetRect("CreditsFontRect_Base"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.TotalBetFontRect_Base, map.GetRect("TotalBetFontRect_Base"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.WinFontRect_Base, map.GetRect("WinFontRect_Base"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.MessageBarFontRect, map.GetRect("MessageBarFontRect"));
            // The rows from here down to PadFontA_RollFeatureRect2 fill the members that end in
            // _RollFeature, _FreeRoll or Freeroll. In the Pad groups the keys end in RollFeature
            // while the members end in _FreeRoll or Freeroll, so a key cannot be derived
            // mechanically from its member name.
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.TableFrame_RollFeature, map.GetRect("TableFrame_RollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.CharacterCelebration_RollFeature, map.GetRect("CharacterCelebration_RollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.FreeRollPanel, map.GetRect("FreeRollPanel"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.FreeRollSmallDiceGlow1, map.GetRect("FreeRollSmallDiceGlow1"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.FreeRollSmallDiceGlow2, map.GetRect("FreeRollSmallDiceGlow2"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.FreeRollSmallDiceGlow3, map.GetRect("FreeRollSmallDiceGlow3"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.FreeRollSmallDiceGlow4, map.GetRect("FreeRollSmallDiceGlow4"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.FreeRollBigDiceGreen_Blue, map.GetRect("FreeRollBigDiceGreen_Blue"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.FreeRollSmallDice, map.GetRect("FreeRollSmallDice"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.FreeRoll, map.GetRect("FreeRoll"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.FreeRoll_Cup, map.GetRect("FreeRoll_Cup"));
            // One start position and six end positions are loaded as separate rects.
            // FreeRollLandingDiceEndPos has no number and the numbered ones run from 1 to 5, which
            // gives six end slots in all.
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.FreeRollLandingDiceStartPos, map.GetRect("FreeRollLandingDiceStartPos"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.FreeRollLandingDiceEndPos, map.GetRect("FreeRollLandingDiceEndPos"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.FreeRollLandingDiceEndPos1, map.GetRect("FreeRollLandingDiceEndPos1"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.FreeRollLandingDiceEndPos2, map.GetRect("FreeRollLandingDiceEndPos2"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.FreeRollLandingDiceEndPos3, map.GetRect("FreeRollLandingDiceEndPos3"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.FreeRollLandingDiceEndPos4, map.GetRect("FreeRollLandingDiceEndPos4"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.FreeRollLandingDiceEndPos5, map.GetRect("FreeRollLandingDiceEndPos5"));
            // The tally for this feature has a frame, a logo, one font rect and a small and a
            // large text font rect. The same five-part pattern is repeated later with a _Bonus
            // suffix.
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.Tally_FreeRoll, map.GetRect("Tally_FreeRoll"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.TallyLogo_FreeRoll, map.GetRect("TallyLogo_FreeRoll"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.TallyFontRect_FreeRoll, map.GetRect("TallyFontRect_FreeRoll"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.TallyTextFontRectSmall_FreeRoll, map.GetRect("TallyTextFontRectSmall_FreeRoll"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.TallyTextFontRectLarge_FreeRoll, map.GetRect("TallyTextFontRectLarge_FreeRoll"));
            // PadE_FreeRoll reads the key PadE_RollFeature. Its font rect reads
            // PadEFontRectRollFeature, which has no underscore before RollFeature. These key
            // spellings have to match the coord data character for character.
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadE_FreeRoll, map.GetRect("PadE_RollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadEFontRect_FreeRoll, map.GetRect("PadEFontRectRollFeature"));
            // The PadD group loads the pad, a logo, hands, a second logo, a message rect, five
            // text rects, four amount font rects and nine green squares. The keys drop the
            // underscore between PadD and RollFeature, for example Logo_PadDRollFeature.
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadD_FreeRoll, map.GetRect("PadD_RollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.Logo_PadD_FreeRoll, map.GetRect("Logo_PadDRollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadHands_PadD_FreeRoll, map.GetRect("PadHands_PadDRollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.ChanceyLogo_PadD_FreeRoll, map.GetRect("ChanceyLogo_PadDRollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadMessage_PadD_FreeRoll, map.GetRect("PadMessage_PadDRollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadText1_PadD_FreeRoll, map.GetRect("PadText1_PadDRollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadText2_PadD_FreeRoll, map.GetRect("PadText2_PadDRollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadText3_PadD_FreeRoll, map.GetRect("PadText3_PadDRollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadText4_PadD_FreeRoll, map.GetRect("PadText4_PadDRollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadText5_PadD_FreeRoll, map.GetRect("PadText5_PadDRollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.AmountFontRect1_PadD_FreeRoll, map.GetRect("AmountFontRect1_PadDRollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.AmountFontRect2_PadD_FreeRoll, map.GetRect("AmountFontRect2_PadDRollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.AmountFontRect3_PadD_FreeRoll, map.GetRect("AmountFontRect3_PadDRollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.AmountFontRect4_PadD_FreeRoll, map.GetRect("AmountFontRect4_PadDRollFeature"));
            // Square 1 has no Left or Right variant, while squares 2 to 5 come in left and right
            // pairs. That gives 1 + 4 + 4 = 9 green squares for this pad.
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadD_GreenSquare1Freeroll, map.GetRect("PadD_GreenSquare1RollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadD_GreenSquare2LeftFreeroll, map.GetRect("PadD_GreenSquare2LeftRollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadD_GreenSquare3LeftFreeroll, map.GetRect("PadD_GreenSquare3LeftRollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadD_GreenSquare4LeftFreeroll, map.GetRect("PadD_GreenSquare4LeftRollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadD_GreenSquare5LeftFreeroll, map.GetRect("PadD_GreenSquare5LeftRollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadD_GreenSquare2RightFreeroll, map.GetRect("PadD_GreenSquare2RightRollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadD_GreenSquare3RightFreeroll, map.GetRect("PadD_GreenSquare3RightRollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadD_GreenSquare4RightFreeroll, map.GetRect("PadD_GreenSquare4RightRollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadD_GreenSquare5RightFreeroll, map.GetRect("PadD_GreenSquare5RightRollFeature"));
            // The PadC group loads the pad, a logo, FiveOfAKind, two text rects, a hands rect,
            // three amount font rects, a top square and squares 1 and 2 on each side.
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadC_FreeRoll, map.GetRect("PadC_RollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.Logo_PadC_FreeRoll, map.GetRect("Logo_PadCRollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.FiveOfAKind_PadC_FreeRoll, map.GetRect("FiveOfAKind_PadCRollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadText1_PadC_FreeRoll, map.GetRect("PadText1_PadCRollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadText2_PadC_FreeRoll, map.GetRect("PadText2_PadCRollFeature"));
            // Unlike its neighbours, this row passes a key identical to the member name, including
            // the spelling PandHands and the _FreeRoll suffix, instead of a RollFeature key.
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PandHands_01_PadC_FreeRoll, map.GetRect("PandHands_01_PadC_FreeRoll"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.AmountFontRect1_PadC_FreeRoll, map.GetRect("AmountFontRect1_PadCRollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.AmountFontRect2_PadC_FreeRoll, map.GetRect("AmountFontRect2_PadCRollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.AmountFontRect3_PadC_FreeRoll, map.GetRect("AmountFontRect3_PadCRollFeature"));
            // The right pair is loaded as square 2 before square 1. The order has no effect,
            // because each row targets its own index.
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadC_GreenSquareTopFreeRoll, map.GetRect("PadC_GreenSquareTopRollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadC_GreenSquare1LeftFreeroll, map.GetRect("PadC_GreenSquare1LeftRollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadC_GreenSquare2LeftFreeroll, map.GetRect("PadC_GreenSquare2LeftRollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadC_GreenSquare2RightFreeroll, map.GetRect("PadC_GreenSquare2RightRollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadC_GreenSquare1RightFreeroll, map.GetRect("PadC_GreenSquare1RightRollFeature"));
            // The PadB group loads the pad, six font rects, six multiplier amount font rects, one
            // base value font rect, and six green squares on each side, which makes twelve
            // squares.
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadB_FreeRoll, map.GetRect("PadB_RollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadBFontRect1_FreeRoll, map.GetRect("PadBFontRect1_RollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadBFontRect2_FreeRoll, map.GetRect("PadBFontRect2_RollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadBFontRect3_FreeRoll, map.GetRect("PadBFontRect3_RollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadBFontRect4_FreeRoll, map.GetRect("PadBFontRect4_RollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadBFontRect5_FreeRoll, map.GetRect("PadBFontRect5_RollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadBFontRect6_FreeRoll, map.GetRect("PadBFontRect6_RollFeature"));
            // The numbers 1 to 6 recur across the font, multiplier amount and green square rows of
            // PadB. Each number is its own enum member and its own key, so a seventh entry would
            // need new members and keys in every group that should have one.
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadBMultiplierAmountFontRect1_FreeRoll, map.GetRect("PadBMultiplierAmountFontRect1_RollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadBMultiplierAmountFontRect2_FreeRoll, map.GetRect("PadBMultiplierAmountFontRect2_RollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadBMultiplierAmountFontRect3_FreeRoll, map.GetRect("PadBMultiplierAmountFontRect3_RollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadBMultiplierAmountFontRect4_FreeRoll, map.GetRect("PadBMultiplierAmountFontRect4_RollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadBMultiplierAmountFontRect5_FreeRoll, map.GetRect("PadBMultiplierAmountFontRect5_RollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadBMultiplierAmountFontRect6_FreeRoll, map.GetRect("PadBMultiplierAmountFontRect6_RollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadBBaseValueFontRect_FreeRoll, map.GetRect("PadBBaseValueFontRect_RollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadB_GreenSquare1RightFreeroll, map.GetRect("PadB_GreenSquare1RightRollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadB_GreenSquare2RightFreeroll, map.GetRect("PadB_GreenSquare2RightRollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadB_GreenSquare3RightFreeroll, map.GetRect("PadB_GreenSquare3RightRollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadB_GreenSquare4RightFreeroll, map.GetRect("PadB_GreenSquare4RightRollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadB_GreenSquare5RightFreeroll, map.GetRect("PadB_GreenSquare5RightRollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadB_GreenSquare6RightFreeroll, map.GetRect("PadB_GreenSquare6RightRollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadB_GreenSquare1LeftFreeroll, map.GetRect("PadB_GreenSquare1LeftRollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadB_GreenSquare2LeftFreeroll, map.GetRect("PadB_GreenSquare2LeftRollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadB_GreenSquare3LeftFreeroll, map.GetRect("PadB_GreenSquare3LeftRollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadB_GreenSquare4LeftFreeroll, map.GetRect("PadB_GreenSquare4LeftRollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadB_GreenSquare5LeftFreeroll, map.GetRect("PadB_GreenSquare5LeftRollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadB_GreenSquare6LeftFreeroll, map.GetRect("PadB_GreenSquare6LeftRollFeature"));
            // The PadA group loads the pad, two green squares, a logo, and the FiveOfAKind and
            // FourOfAKind rects.
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadA_FreeRoll, map.GetRect("PadA_RollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadA_GreenSquare2Freeroll, map.GetRect("PadA_GreenSquare2RollFeature"));
            // Here both the member PadA_GreenSquareFreeroll and the key
            // PadA_GreenSquareRollFeature carry no number. The matching bonus member further down
            // is named PadA_GreenSquare1Bonus.
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadA_GreenSquareFreeroll, map.GetRect("PadA_GreenSquareRollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.Logo_PadA_FreeRoll, map.GetRect("Logo_PadARollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.FiveOfAKind_PadA_FreeRoll, map.GetRect("FiveOfAKind_PadARollFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.FourOfAKind_PadA_FreeRoll, map.GetRect("FourOfAKind_PadARollFeature"));
            // These two members share their names with their keys and have no _FreeRoll suffix.
            // They are the last rows of the RollFeature group.
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadFontA_RollFeatureRect1, map.GetRect("PadFontA_RollFeatureRect1"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadFontA_RollFeatureRect2, map.GetRect("PadFontA_RollFeatureRect2"));
            // The WildFeature group starts here with its table frame and character celebration,
            // followed by a burst, a multiplier meter and an active-multiplier rect.
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.TableFrame_WildFeature, map.GetRect("TableFrame_WildFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.CharacterCelebration_WildFeature, map.GetRect("CharacterCelebration_WildFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.WildBurst, map.GetRect("WildBurst"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.WildMultiplierMeter, map.GetRect("WildMultiplierMeter"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.WildMultiplierActive, map.GetRect("WildMultiplierActive"));
            // This feature has two landing dice rects and one start position. The FreeRoll group
            // above has six end positions and the Bonus group below has seven landing dice.
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.LandingDice1_WildFeature, map.GetRect("LandingDice1_WildFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.LandingDice2_WildFeature, map.GetRect("LandingDice2_WildFeature"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.LandingDice_WildFeature_StartPos, map.GetRect("LandingDice_WildFeature_StartPos"));
            // MultiplyAndPlus and Equals are each loaded under a single key, and the three
            // WildMultiplier font rects follow them. Equals is a member of YahtzeeCoords, and the
            // (int) cast here reads that member's value.
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.MultiplyAndPlus, map.GetRect("MultiplyAndPlus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.Equals, map.GetRect("Equals"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.WildMultiplierFontRect, map.GetRect("WildMultiplierFontRect"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.WildMultiplierWinAmountFontRect, map.GetRect("WildMultiplierWinAmountFontRect"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.WildMultiplierCornerAmountFontRect, map.GetRect("WildMultiplierCornerAmountFontRect"));
            // The BigWin rect is stored here. The celebration override further down takes
            // WinMeter_Base for BigWinGFX and does not read this entry.
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.BigWin, map.GetRect("BigWin"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.CornerTumbler, map.GetRect("CornerTumbler"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.BigWinLoop_Right, map.GetRect("BigWinLoop_Right"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.BigWinLoop_Left, map.GetRect("BigWinLoop_Left"));
            // CupShake_Base belongs with the base-screen rows by its suffix. A separate
            // CupShake_Bonus slot is filled further down.
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.CupShake_Base, map.GetRect("CupShake_Base"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.TumblerSwoosh, map.GetRect("TumblerSwoosh"));
            // This is the bonus screen's own reel plate rect. The sprite updated in
            // UpdateReelPlateLayer below is pSprite_BonusReelPlate; this method does not show
            // where that sprite gets its rect.
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.BonusReelPlate, map.GetRect("BonusReelPlate"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.BetMultiplierMeter, map.GetRect("BetMultiplierMeter"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.CreditsMeter_Bonus, map.GetRect("CreditsMeter_Bonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.BetMultiplierFontRect, map.GetRect("BetMultiplierFontRect"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.CreditsFontRect_Bonus, map.GetRect("CreditsFontRect_Bonus"));
            // The button case is followed by five button rects and five number rects. They are
            // numbered 1 to 5 in both the members and the keys.
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.ButtonCase, map.GetRect("ButtonCase"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.BonusButton1, map.GetRect("BonusButton1"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.BonusButton2, map.GetRect("BonusButton2"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.BonusButton3, map.GetRect("BonusButton3"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.BonusButton4, map.GetRect("BonusButton4"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.BonusButton5, map.GetRect("BonusButton5"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.BonusButtonNumber1, map.GetRect("BonusButtonNumber1"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.BonusButtonNumber2, map.GetRect("BonusButtonNumber2"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.BonusButtonNumber3, map.GetRect("BonusButtonNumber3"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.BonusButtonNumber4, map.GetRect("BonusButtonNumber4"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.BonusButtonNumber5, map.GetRect("BonusButtonNumber5"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.BonusMessage, map.GetRect("BonusMessage"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.BurstAnim, map.GetRect("BurstAnim"));
            // The table frame for the bonus is followed by seven landing dice rects,
            // LandingDice1_Bonus to LandingDice7_Bonus.
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.TableFrame_Bonus, map.GetRect("TableFrame_Bonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.LandingDice1_Bonus, map.GetRect("LandingDice1_Bonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.LandingDice2_Bonus, map.GetRect("LandingDice2_Bonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.LandingDice3_Bonus, map.GetRect("LandingDice3_Bonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.LandingDice4_Bonus, map.GetRect("LandingDice4_Bonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.LandingDice5_Bonus, map.GetRect("LandingDice5_Bonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.LandingDice6_Bonus, map.GetRect("LandingDice6_Bonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.LandingDice7_Bonus, map.GetRect("LandingDice7_Bonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.CharacterCelebration_Bonus, map.GetRect("CharacterCelebration_Bonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.CupShake_Bonus, map.GetRect("CupShake_Bonus"));
            // BonusInfoOne, StartBonus and BonusInfoTwo are loaded in that order. The order does
            // not matter, because each row writes to its own index.
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.BonusInfoOne, map.GetRect("BonusInfoOne"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.StartBonus, map.GetRect("StartBonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.BonusInfoTwo, map.GetRect("BonusInfoTwo"));
            // This repeats the five-part tally pattern of the FreeRoll rows with _Bonus members
            // and keys.
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.Tally_Bonus, map.GetRect("Tally_Bonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.TallyLogo_Bonus, map.GetRect("TallyLogo_Bonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.TallyFontRect_Bonus, map.GetRect("TallyFontRect_Bonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.TallyTextFontRectSmall_Bonus, map.GetRect("TallyTextFontRectSmall_Bonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.TallyTextFontRectLarge_Bonus, map.GetRect("TallyTextFontRectLarge_Bonus"));
            // The bonus pad groups mirror the FreeRoll ones. Their keys end in Bonus, with or
            // without an underscore, as each row spells it; for example PadEFontRect_Bonus reads
            // PadEFontRectBonus.
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadE_Bonus, map.GetRect("PadE_Bonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadEFontRect_Bonus, map.GetRect("PadEFontRectBonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadD_Bonus, map.GetRect("PadD_Bonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadD_GreenSquare1Bonus, map.GetRect("PadD_GreenSquare1Bonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadD_GreenSquare2LeftBonus, map.GetRect("PadD_GreenSquare2LeftBonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadD_GreenSquare3LeftBonus, map.GetRect("PadD_GreenSquare3LeftBonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadD_GreenSquare4LeftBonus, map.GetRect("PadD_GreenSquare4LeftBonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadD_GreenSquare5LeftBonus, map.GetRect("PadD_GreenSquare5LeftBonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadD_GreenSquare2RightBonus, map.GetRect("PadD_GreenSquare2RightBonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadD_GreenSquare3RightBonus, map.GetRect("PadD_GreenSquare3RightBonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadD_GreenSquare4RightBonus, map.GetRect("PadD_GreenSquare4RightBonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadD_GreenSquare5RightBonus, map.GetRect("PadD_GreenSquare5RightBonus"));
            // In this PadD group the green squares are loaded before the logo, hands, message and
            // text rows, the reverse of the FreeRoll group. Since every row targets its own slot,
            // the result is the same.
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.Logo_PadD_Bonus, map.GetRect("Logo_PadDBonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadHands_PadD_Bonus, map.GetRect("PadHands_PadDBonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.ChanceyLogo_PadD_Bonus, map.GetRect("ChanceyLogo_PadDBonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadMessage_PadD_Bonus, map.GetRect("PadMessage_PadDBonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadText1_PadD_Bonus, map.GetRect("PadText1_PadDBonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadText2_PadD_Bonus, map.GetRect("PadText2_PadDBonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadText3_PadD_Bonus, map.GetRect("PadText3_PadDBonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadText4_PadD_Bonus, map.GetRect("PadText4_PadDBonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadText5_PadD_Bonus, map.GetRect("PadText5_PadDBonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.AmountFontRect1_PadD_Bonus, map.GetRect("AmountFontRect1_PadDBonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.AmountFontRect2_PadD_Bonus, map.GetRect("AmountFontRect2_PadDBonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.AmountFontRect3_PadD_Bonus, map.GetRect("AmountFontRect3_PadDBonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.AmountFontRect4_PadD_Bonus, map.GetRect("AmountFontRect4_PadDBonus"));
            // Unlike the FreeRoll PadC group, no hands rect is loaded for PadC here.
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadC_Bonus, map.GetRect("PadC_Bonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.Logo_PadC_Bonus, map.GetRect("Logo_PadCBonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.FiveOfAKind_PadC_Bonus, map.GetRect("FiveOfAKind_PadCBonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadText1_PadC_Bonus, map.GetRect("PadText1_PadCBonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadText2_PadC_Bonus, map.GetRect("PadText2_PadCBonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.AmountFontRect1_PadC_Bonus, map.GetRect("AmountFontRect1_PadCBonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.AmountFontRect2_PadC_Bonus, map.GetRect("AmountFontRect2_PadCBonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.AmountFontRect3_PadC_Bonus, map.GetRect("AmountFontRect3_PadCBonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadC_GreenSquareTopBonus, map.GetRect("PadC_GreenSquareTopBonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadC_GreenSquare1LeftBonus, map.GetRect("PadC_GreenSquare1LeftBonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadC_GreenSquare2LeftBonus, map.GetRect("PadC_GreenSquare2LeftBonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadC_GreenSquare2RightBonus, map.GetRect("PadC_GreenSquare2RightBonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadC_GreenSquare1RightBonus, map.GetRect("PadC_GreenSquare1RightBonus"));
            // The PadB bonus rows match the FreeRoll PadB group one for one: six font rects, six
            // multiplier amounts, a base value and six squares per side.
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadB_Bonus, map.GetRect("PadB_Bonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadBFontRect1_Bonus, map.GetRect("PadBFontRect1_Bonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadBFontRect2_Bonus, map.GetRect("PadBFontRect2_Bonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadBFontRect3_Bonus, map.GetRect("PadBFontRect3_Bonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadBFontRect4_Bonus, map.GetRect("PadBFontRect4_Bonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadBFontRect5_Bonus, map.GetRect("PadBFontRect5_Bonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadBFontRect6_Bonus, map.GetRect("PadBFontRect6_Bonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadBMultiplierAmountFontRect1_Bonus, map.GetRect("PadBMultiplierAmountFontRect1_Bonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadBMultiplierAmountFontRect2_Bonus, map.GetRect("PadBMultiplierAmountFontRect2_Bonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadBMultiplierAmountFontRect3_Bonus, map.GetRect("PadBMultiplierAmountFontRect3_Bonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadBMultiplierAmountFontRect4_Bonus, map.GetRect("PadBMultiplierAmountFontRect4_Bonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadBMultiplierAmountFontRect5_Bonus, map.GetRect("PadBMultiplierAmountFontRect5_Bonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadBMultiplierAmountFontRect6_Bonus, map.GetRect("PadBMultiplierAmountFontRect6_Bonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadBBaseValueFontRect_Bonus, map.GetRect("PadBBaseValueFontRect_Bonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadB_GreenSquare1RightBonus, map.GetRect("PadB_GreenSquare1RightBonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadB_GreenSquare2RightBonus, map.GetRect("PadB_GreenSquare2RightBonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadB_GreenSquare3RightBonus, map.GetRect("PadB_GreenSquare3RightBonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadB_GreenSquare4RightBonus, map.GetRect("PadB_GreenSquare4RightBonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadB_GreenSquare5RightBonus, map.GetRect("PadB_GreenSquare5RightBonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadB_GreenSquare6RightBonus, map.GetRect("PadB_GreenSquare6RightBonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadB_GreenSquare1LeftBonus, map.GetRect("PadB_GreenSquare1LeftBonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadB_GreenSquare2LeftBonus, map.GetRect("PadB_GreenSquare2LeftBonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadB_GreenSquare3LeftBonus, map.GetRect("PadB_GreenSquare3LeftBonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadB_GreenSquare4LeftBonus, map.GetRect("PadB_GreenSquare4LeftBonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadB_GreenSquare5LeftBonus, map.GetRect("PadB_GreenSquare5LeftBonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadB_GreenSquare6LeftBonus, map.GetRect("PadB_GreenSquare6LeftBonus"));
            // Here the PadA squares are numbered, with 2 loaded before 1. The FreeRoll counterpart
            // uses an unnumbered member for the second square.
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadA_Bonus, map.GetRect("PadA_Bonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadA_GreenSquare2Bonus, map.GetRect("PadA_GreenSquare2Bonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadA_GreenSquare1Bonus, map.GetRect("PadA_GreenSquare1Bonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.Logo_PadA_Bonus, map.GetRect("Logo_PadABonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.FiveOfAKind_PadA_Bonus, map.GetRect("FiveOfAKind_PadABonus"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.FourOfAKind_PadA_Bonus, map.GetRect("FourOfAKind_PadABonus"));
            // PadHands_01 has no feature suffix on either the member or the key.
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PadHands_01, map.GetRect("PadHands_01"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.PartyBonusTransition, map.GetRect("PartyBonusTransition"));
            // BackButton, NextButton and ReturnButton are read again by InitPaychartCoords. If
            // these rows are removed, the paychart buttons get the zero placeholder.
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.BackButton, map.GetRect("BackButton"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.NextButton, map.GetRect("NextButton"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.ReturnButton, map.GetRect("ReturnButton"));
            // ChanceyBigWin is a separate slot from the BigWin rect loaded above.
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.ChanceyBigWin, map.GetRect("ChanceyBigWin"));
            // These are the stretched tally rects: one tally, three small text font rects and one
            // font rect. The number in Tally_BonusStretched135 is part of the name and the key as
            // they stand.
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.Tally_BonusStretched135, map.GetRect("Tally_BonusStretched135"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.TallyTextFontRectSmall_BonusStretched1, map.GetRect("TallyTextFontRectSmall_BonusStretched1"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.TallyTextFontRectSmall_BonusStretched2, map.GetRect("TallyTextFontRectSmall_BonusStretched2"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.TallyTextFontRectSmall_BonusStretched3, map.GetRect("TallyTextFontRectSmall_BonusStretched3"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.TallyFontRect_BonusStretched, map.GetRect("TallyFontRect_BonusStretched"));
            // The last group is loaded here, ending with ChanceyXX. Each of these is an
            // independent slot, like every row above.
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.ChanceyCupShake, map.GetRect("ChanceyCupShake"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.ChanceyFeatureEndPos, map.GetRect("ChanceyFeatureEndPos"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.ChanceyFeatureStartPos, map.GetRect("ChanceyFeatureStartPos"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.ChanceyLandingAnim, map.GetRect("ChanceyLandingAnim"));
            pList_YahtzeeCoords.ReplaceAt((int)YahtzeeCoords.ChanceyXX, map.GetRect("ChanceyXX"));

			// This runs after the list is filled. Any base step that reaches the Init*Coords
			// overrides of this class therefore finds pList_YahtzeeCoords loaded. Moving this call
			// above the loading would leave those overrides reading an unloaded list.
			base.InitCoords ();
		}

		/// <summary>
		/// Lets the base class build pList_HydraBaseCoords first, then puts this game's
		/// BaseReelPlate rect into slot 0 of that list.
		/// </summary>
		protected override void InitBaseGameCoords ()
		{
			// This call has to come first. Otherwise the base could write its own value into slot
			// 0 after the replacement and undo it.
			base.InitBaseGameCoords ();
			// Slot 0 is addressed by a bare number, not by an enum member. Whatever the base put
			// there is replaced. The rect comes from pList_YahtzeeCoords, so InitCoords must have
			// loaded that list before this runs.
			pList_HydraBaseCoords.ReplaceAt( 0, pList_YahtzeeCoords.At( (int)YahtzeeCoords.BaseReelPlate ) );
		}

		/// <summary>
		/// Replaces three button rects in the paychart coord list with this game's rects, keeping
		/// the base values in every other slot.
		/// </summary>
		protected override void InitPaychartCoords ()
		{
			// The base runs first, so the three replacements below are the values that remain.
			base.InitPaychartCoords ();
            // Each slot is named by a HydraPaychartCoords member and filled from the YahtzeeCoords
            // member of the same name. The two enums are indexed separately, so their numeric
            // values need not agree.
            pList_HydraPaychartCoords.ReplaceAt( (int)HydraPaychartCoords.ReturnButton, pList_YahtzeeCoords.At((int)YahtzeeCoords.ReturnButton));
            pList_HydraPaychartCoords.ReplaceAt( (int)HydraPaychartCoords.BackButton, pList_YahtzeeCoords.At((int)YahtzeeCoords.BackButton));
            pList_HydraPaychartCoords.ReplaceAt( (int)HydraPaychartCoords.NextButton, pList_YahtzeeCoords.At((int)YahtzeeCoords.NextButton));
		}

		/// <summary>
		/// Gives the celebration list this game's rect for BigWinGFX. All other celebration slots
		/// are left as the base set them.
		/// </summary>
		protected override void InitCelebrationCoords ()
		{
			// Base first, for the same reason as in the other overrides: the replacement below
			// must be the final write.
			base.InitCelebrationCoords ();

			// BigWinGFX takes the WinMeter_Base rect, so the big-win graphic is placed at the
			// base-screen win meter's position and size. The BigWin rect loaded above is not used
			// here.
			pList_HydraCelebrationCoords.ReplaceAt( (int)HydraCelebrationCoords.BigWinGFX, pList_YahtzeeCoords.At( (int)YahtzeeCoords.WinMeter_Base ) );
		}
		
		/// <summary>
		/// Returns the same fixed delay on every call. It reads no state, so insta-spin mode does
		/// not shorten it, unlike the transition below.
		/// </summary>
		protected override float GetPostPayDelayTime ()
		{
			return 2000f;
		}
        
        /// <summary>
        /// Picks the free-spin exit duration from bInstaSpinsEnabled. With insta-spins on it
        /// returns 10, and with them off it returns 3000, which is 300 times longer. The flag is
        /// read on each call, so a change takes effect at the next transition.
        /// </summary>
        protected override float GetTransitionOutOfFreeSpinModeDuration()
        {
            return bInstaSpinsEnabled ? 10f : 3000f;
        }

		/// <summary>
		/// Extends the base reel-plate update with the bonus reel plate sprite.
		/// </summary>
		public override void UpdateReelPlateLayer ()
		{
			// The base layer is updated first, and the bonus plate sprite is updated after it on
			// every call.
			base.UpdateReelPlateLayer ();
			
			// The update runs unconditionally, whatever screen is showing, so
			// pSprite_BonusReelPlate has to be non-null whenever this method can be reached.
			pSprite_BonusReelPlate.Update ();
		}
		#endregion
	}
}
