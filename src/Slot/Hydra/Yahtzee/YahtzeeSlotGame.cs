/*
 * Builds the Yahtzee-specific sprites on top of the base Hydra reel game's own. Each sprite is
 * made from one entry in pAssetMap_Yahtzee: a texture, a tile map, an animation, or a font with
 * empty text to be filled in later. Most are centred on an entry of pList_YahtzeeCoords, looked up
 * with At(index) and taken at its Center(); a few use literal points instead. Most start at fade
 * level 0. Related sprites (dice rows, pad highlight squares, stacked messages) are kept in arrays
 * whose index picks a coordinate by a fixed offset. The asset map and coordinate list must already
 * be filled when this runs, and every asset array read by index must hold at least as many entries
 * as the loop reads.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Yahtzee
{
    public partial class YahtzeeSlotGame : HydraReelSlotGame
    {
        /// <summary>
        /// Every field assigned here gets a new sprite on each call, so any text, fade or position
        /// set on the previous instances is lost. Nothing here checks whether the sprites already
        /// exist.
        /// </summary>
        public override void InitPhantomSprites()
        {
            // The base version runs before anything Yahtzee-specific is built. The only base-class
            // coordinate list read in this method is pList_HydraBaseCoords, for the bonus reel
            // plate further down.
            base.InitPhantomSprites();
            // Five overlay text sprites share the wild-multiplier tally font and a 0.6 scale. This
            // method sets no position for them, so they stay wherever the constructor leaves them
            // until other code places them.
            pSprites_WildMultiplierSymbolOverlay = new PhantomSprite[5];
            for (int i = 0; i < pSprites_WildMultiplierSymbolOverlay.Length; i++)
            {
                // Text sprites start with an empty string. The font only fixes how later text will
                // be rendered.
                pSprites_WildMultiplierSymbolOverlay[i] = new PhantomSprite(string.Empty, pAssetMap_Yahtzee.pFont_WildMultTally);
                pSprites_WildMultiplierSymbolOverlay[i].SetFadeLevel(0.0f);
                pSprites_WildMultiplierSymbolOverlay[i].SetScale(0.6f);
            }
            // The multiplier font, corner font, equals sign and multiply-and-plus graphic sit at
            // coordinates 136, 137, 134 and 133. The two text sprites are scaled to 0.6, and the
            // two textures keep their own size.
            pSprite_WildMultiplierFont = new PhantomSprite(string.Empty, pAssetMap_Yahtzee.pFont_WildMultTally);
            pSprite_WildMultiplierFont.SetFadeLevel(0.0f);
            pSprite_WildMultiplierFont.SetMidPosition(pList_YahtzeeCoords.At(136).Center());
            pSprite_WildMultiplierFont.SetScale(0.6f);
            pSprite_WildMultiplierCornerFont = new PhantomSprite(string.Empty, pAssetMap_Yahtzee.pFont_WildMultTally);
            pSprite_WildMultiplierCornerFont.SetFadeLevel(0.0f);
            pSprite_WildMultiplierCornerFont.SetMidPosition(pList_YahtzeeCoords.At(137).Center());
            pSprite_WildMultiplierCornerFont.SetScale(0.6f);
            pSprite_WildMultiplierEqualSign = new PhantomSprite(pAssetMap_Yahtzee.pTexture_Equals);
            pSprite_WildMultiplierEqualSign.SetFadeLevel(0.0f);
            pSprite_WildMultiplierEqualSign.SetMidPosition(pList_YahtzeeCoords.At(134).Center());
            // The message-bar text is the only wild-multiplier sprite in pFont_WildMultFont and
            // the only one placed by a literal point rather than a coordinate entry. Its values
            // lie between 0 and 1, like the other literal points in this method.
            pSprite_WildMultiplierMessageBarFont = new PhantomSprite(string.Empty, pAssetMap_Yahtzee.pFont_WildMultFont);
            pSprite_WildMultiplierMessageBarFont.SetFadeLevel(0.0f);
            pSprite_WildMultiplierMessageBarFont.SetMidPosition(new PhantomPoint(0.5f, 0.68333334f));
            pSprite_WildMultiplierAndPlus = new PhantomSprite(pAssetMap_Yahtzee.pTexture_MultiplyAndPlus);
            pSprite_WildMultiplierAndPlus.SetFadeLevel(0.0f);
            pSprite_WildMultiplierAndPlus.SetMidPosition(pList_YahtzeeCoords.At(133).Center());
            // Each of the two dice gets its own Clone of the landing-dice animation rather than
            // the asset object itself. No position is set for them here.
            pSprites_WildMultiplierDice = new PhantomSprite[2];
            for (int j = 0; j < pSprites_WildMultiplierDice.Length; j++)
            {
                pSprites_WildMultiplierDice[j] = new PhantomSprite(pAssetMap_Yahtzee.pAnims_LandingDice.Clone());
                pSprites_WildMultiplierDice[j].SetFadeLevel(0.0f);
            }
            // Meter, burst and active graphics sit at coordinates 128, 127 and 129 and all start
            // at fade 0.
            pSprite_WildMultiplierMeter = new PhantomSprite(pAssetMap_Yahtzee.pTexture_WildMultiplierMeter);
            pSprite_WildMultiplierMeter.SetFadeLevel(0.0f);
            pSprite_WildMultiplierMeter.SetMidPosition(pList_YahtzeeCoords.At(128).Center());
            pSprite_WildMultiplierBurst = new PhantomSprite(pAssetMap_Yahtzee.pTexture_WildMultiplierBurst);
            pSprite_WildMultiplierBurst.SetFadeLevel(0.0f);
            pSprite_WildMultiplierBurst.SetMidPosition(pList_YahtzeeCoords.At(127).Center());
            pSprite_WildMultiplierActive = new PhantomSprite(pAssetMap_Yahtzee.pTexture_WildMultiplierActive);
            pSprite_WildMultiplierActive.SetFadeLevel(0.0f);
            pSprite_WildMultiplierActive.SetMidPosition(pList_YahtzeeCoords.At(129).Center());
            // All five back-to-back highlights stretch one green-square texture with separate X
            // and Y scales. The top one is a large block. The middle and bottom rows pair a
            // narrower left square (2.015625) with a wider right one (3.515625), both 1.15625
            // high. The same scale pairs recur in the pad C squares further down, so changing one
            // set alone makes the two pads differ.
            pSprite_B2B_Highlight_Top = new PhantomSprite(pAssetMap_Yahtzee.pTexture_GreenSquare);
            pSprite_B2B_Highlight_Top.SetMidPosition(pList_YahtzeeCoords.At(86).Center());
            pSprite_B2B_Highlight_Top.SetFadeLevel(0.0f);
            pSprite_B2B_Highlight_Top.SetXScale(5.609375f);
            pSprite_B2B_Highlight_Top.SetYScale(3.28125f);
            // Coordinates are 86 for the top, 87 and 90 for the middle row, and 88 and 89 for the
            // bottom row, so the index does not follow row order.
            pSprite_B2B_Highlight_MidLeft = new PhantomSprite(pAssetMap_Yahtzee.pTexture_GreenSquare);
            pSprite_B2B_Highlight_MidLeft.SetMidPosition(pList_YahtzeeCoords.At(87).Center());
            pSprite_B2B_Highlight_MidLeft.SetFadeLevel(0.0f);
            pSprite_B2B_Highlight_MidLeft.SetYScale(1.15625f);
            pSprite_B2B_Highlight_MidLeft.SetXScale(2.015625f);
            pSprite_B2B_Highlight_MidRight = new PhantomSprite(pAssetMap_Yahtzee.pTexture_GreenSquare);
            pSprite_B2B_Highlight_MidRight.SetMidPosition(pList_YahtzeeCoords.At(90).Center());
            pSprite_B2B_Highlight_MidRight.SetFadeLevel(0.0f);
            pSprite_B2B_Highlight_MidRight.SetYScale(1.15625f);
            pSprite_B2B_Highlight_MidRight.SetXScale(3.515625f);
            pSprite_B2B_Highlight_BotLeft = new PhantomSprite(pAssetMap_Yahtzee.pTexture_GreenSquare);
            pSprite_B2B_Highlight_BotLeft.SetMidPosition(pList_YahtzeeCoords.At(88).Center());
            pSprite_B2B_Highlight_BotLeft.SetFadeLevel(0.0f);
            pSprite_B2B_Highlight_BotLeft.SetYScale(1.15625f);
            pSprite_B2B_Highlight_BotLeft.SetXScale(2.015625f);
            pSprite_B2B_Highlight_BotRight = new PhantomSprite(pAssetMap_Yahtzee.pTexture_GreenSquare);
            pSprite_B2B_Highlight_BotRight.SetMidPosition(pList_YahtzeeCoords.At(89).Center());
            pSprite_B2B_Highlight_BotRight.SetFadeLevel(0.0f);
            pSprite_B2B_Highlight_BotRight.SetYScale(1.15625f);
            pSprite_B2B_Highlight_BotRight.SetXScale(3.515625f);
            pSprite_B2B_PadC = new PhantomSprite(pAssetMap_Yahtzee.pTexture_PadC);
            pSprite_B2B_PadC.SetFadeLevel(0.0f);
            pSprite_B2B_PadC.SetMidPosition(pList_YahtzeeCoords.At(77).Center());
            // The back-to-back title reuses pad-hands texture 0, and the three- and four-of-a-kind
            // labels reuse pad C text textures 2 and 1. Reordering either asset array changes
            // these sprites as well as pSprite_PadHands and pSprite_PadTexts_PadC.
            pSprite_B2B_Text_Back2Back = new PhantomSprite(pAssetMap_Yahtzee.pTextures_PadHands[0]);
            pSprite_B2B_Text_Back2Back.SetFadeLevel(0.0f);
            pSprite_B2B_Text_Back2Back.SetMidPosition(pList_YahtzeeCoords.At(82).Center());
            pSprite_B2B_Text_ThreeOfAKind = new PhantomSprite(pAssetMap_Yahtzee.pTextures_PadTexts_PadC[2]);
            pSprite_B2B_Text_ThreeOfAKind.SetFadeLevel(0.0f);
            pSprite_B2B_Text_ThreeOfAKind.SetMidPosition(pList_YahtzeeCoords.At(81).Center());
            pSprite_B2B_Text_FourOfAKind = new PhantomSprite(pAssetMap_Yahtzee.pTextures_PadTexts_PadC[1]);
            pSprite_B2B_Text_FourOfAKind.SetFadeLevel(0.0f);
            pSprite_B2B_Text_FourOfAKind.SetMidPosition(pList_YahtzeeCoords.At(80).Center());
            // Award amounts for the Yahtzee, four-of-a-kind and three-of-a-kind rows are empty
            // pad-font text at 0.8, placed at 85, 83 and 84.
            pSprite_B2B_Text_Yahtzee_Award = new PhantomSprite(string.Empty, pAssetMap_Yahtzee.pFont_PadFont);
            pSprite_B2B_Text_Yahtzee_Award.SetFadeLevel(0.0f);
            pSprite_B2B_Text_Yahtzee_Award.SetMidPosition(pList_YahtzeeCoords.At(85).Center());
            pSprite_B2B_Text_Yahtzee_Award.SetScale(0.8f);
            pSprite_B2B_Text_4OfK_Award = new PhantomSprite(string.Empty, pAssetMap_Yahtzee.pFont_PadFont);
            pSprite_B2B_Text_4OfK_Award.SetFadeLevel(0.0f);
            pSprite_B2B_Text_4OfK_Award.SetMidPosition(pList_YahtzeeCoords.At(83).Center());
            pSprite_B2B_Text_4OfK_Award.SetScale(0.8f);
            pSprite_B2B_Text_3OfK_Award = new PhantomSprite(string.Empty, pAssetMap_Yahtzee.pFont_PadFont);
            pSprite_B2B_Text_3OfK_Award.SetFadeLevel(0.0f);
            pSprite_B2B_Text_3OfK_Award.SetMidPosition(pList_YahtzeeCoords.At(84).Center());
            pSprite_B2B_Text_3OfK_Award.SetScale(0.8f);
            // Five more landing-dice sprites, each with its own animation clone and no position
            // set in this method.
            pSprite_B2B_LandingDice = new PhantomSprite[5];
            for (int k = 0; k < pSprite_B2B_LandingDice.Length; k++)
            {
                pSprite_B2B_LandingDice[k] = new PhantomSprite(pAssetMap_Yahtzee.pAnims_LandingDice.Clone());
                pSprite_B2B_LandingDice[k].SetFadeLevel(0.0f);
            }
            // The tally-screen text is placed by a literal point. Its backdrop at 47 reuses the
            // same tally texture as pSprite_Tally and pSprite_ChanceTally.
            pSprite_42Yahtzee_TallyScreenText = new PhantomSprite(string.Empty, pAssetMap_Yahtzee.pFont_WhiteTallyFont);
            pSprite_42Yahtzee_TallyScreenText.SetMidPosition(new PhantomPoint(0.65585935f, 0.48472223f));
            pSprite_42Yahtzee_TallyScreenText.SetFadeLevel(0.0f);
            pSprite_42Yahtzee_TallyScreen = new PhantomSprite(pAssetMap_Yahtzee.pTexture_Tally);
            pSprite_42Yahtzee_TallyScreen.SetMidPosition(pList_YahtzeeCoords.At(47).Center());
            pSprite_42Yahtzee_TallyScreen.SetFadeLevel(0.0f);
            // The happy-tally text shares the 0.8357 horizontal squeeze used by
            // pSprite_TallyTextWhite. Only X is scaled, so the glyphs keep their full height.
            pSprite_B2B_HappyTallyText = new PhantomSprite(string.Empty, pAssetMap_Yahtzee.pFont_YellowTallyFont);
            pSprite_B2B_HappyTallyText.SetMidPosition(pList_YahtzeeCoords.At(51).Center());
            pSprite_B2B_HappyTallyText.SetFadeLevel(0.0f);
            pSprite_B2B_HappyTallyText.SetXScale(0.8357f);
            // The big dice are built from a tile map rather than a single texture, at coordinate
            // 36. The free-roll group fills coordinates 31 to 39: panel 31, small dice 32 to 35,
            // big dice 36, overlay 37, free-roll graphic 38 and cup shake 39.
            pSprite_BigDiceBlueGreen = new PhantomSprite(pAssetMap_Yahtzee.pTileMap_BigDiceBlueGreen);
            pSprite_BigDiceBlueGreen.SetMidPosition(pList_YahtzeeCoords.At(36).Center());
            pSprite_BigDiceBlueGreen.SetFadeLevel(0.0f);
            pSprite_42Yahtzee_LandingDice = new PhantomSprite(pAssetMap_Yahtzee.pAnims_LandingDice.Clone());
            pSprite_42Yahtzee_LandingDice.SetFadeLevel(0.0f);
            // Four small dice are built from the free-roll tile map and land on 32 + l, so 32
            // through 35, all at 0.6636. The glow array below uses the identical 32 + m offsets,
            // so glow m shares its centre with die m.
            pSprite_42Yahtzee_SmallDice = new PhantomSprite[4];
            for (int l = 0; l < pSprite_42Yahtzee_SmallDice.Length; l++)
            {
                pSprite_42Yahtzee_SmallDice[l] = new PhantomSprite(pAssetMap_Yahtzee.pTileMap_FreeRollSmallDice);
                pSprite_42Yahtzee_SmallDice[l].SetMidPosition(pList_YahtzeeCoords.At(32 + l).Center());
                pSprite_42Yahtzee_SmallDice[l].SetFadeLevel(0.0f);
                pSprite_42Yahtzee_SmallDice[l].SetScale(0.6636f);
            }
            pSprite_42Yahtzee_GlowSmallDice = new PhantomSprite[4];
            for (int m = 0; m < pSprite_42Yahtzee_GlowSmallDice.Length; m++)
            {
                pSprite_42Yahtzee_GlowSmallDice[m] = new PhantomSprite(pAssetMap_Yahtzee.pTexture_FreeRollSmallDiceGlow);
                pSprite_42Yahtzee_GlowSmallDice[m].SetMidPosition(pList_YahtzeeCoords.At(32 + m).Center());
                pSprite_42Yahtzee_GlowSmallDice[m].SetFadeLevel(0.0f);
            }
            // The big-dice overlay uses the same small-dice tile map as the four dice above, at
            // coordinate 37 and without their 0.6636 scale.
            pSprite_42Yahtzee_BigDiceOverlay = new PhantomSprite(pAssetMap_Yahtzee.pTileMap_FreeRollSmallDice);
            pSprite_42Yahtzee_BigDiceOverlay.SetMidPosition(pList_YahtzeeCoords.At(37).Center());
            pSprite_42Yahtzee_BigDiceOverlay.SetFadeLevel(0.0f);
            // These three are the only sprites built with no asset, and none of them gets a
            // position or fade level here.
            pSprite_Timer = new PhantomSprite();
            pSprite_CupClickTimer = new PhantomSprite();
            pSprite_SoundTimer = new PhantomSprite();
            pSprite_BonusReelPlate = new PhantomSprite(pAssetMap_Yahtzee.pTexture_BonusReelPlate);
            // The bonus reel plate is placed from the base-class list pList_HydraBaseCoords, by
            // plain indexer rather than pList_YahtzeeCoords.At.
            pSprite_BonusReelPlate.SetMidPosition(pList_HydraBaseCoords[0].Center());
            pSprite_BonusReelPlate.SetFadeLevel(0.0f);
            // The reel frame and logo get no SetFadeLevel call here, so they keep whatever fade
            // the constructor gives, unlike the sprites around them.
            pSprite_ReelFrame = new PhantomSprite(pAssetMap_Yahtzee.pTexture_ReelFrame);
            pSprite_ReelFrame.SetMidPosition(pList_YahtzeeCoords.At(3).Center());
            pSprite_Logo = new PhantomSprite(pAssetMap_Yahtzee.pTexture_Logo);
            pSprite_Logo.SetMidPosition(pList_YahtzeeCoords.At(24).Center());
            // Each bonus icon has an active and a non-active sprite at the same coordinate, 19 +
            // n, so 19 through 23. The non-active one starts at fade 1 and the active one at 0.
            // Both texture arrays need at least five entries.
            pSprite_BonusIconsActive = new PhantomSprite[5];
            pSprite_BonusIconsNoneActive = new PhantomSprite[5];
            for (int n = 0; n < pSprite_BonusIconsActive.Length; n++)
            {
                pSprite_BonusIconsActive[n] = new PhantomSprite(pAssetMap_Yahtzee.pTexture_BonusIconsActive[n]);
                pSprite_BonusIconsNoneActive[n] = new PhantomSprite(pAssetMap_Yahtzee.pTexture_BonusIconsNonActive[n]);
                pSprite_BonusIconsActive[n].SetFadeLevel(0.0f);
                pSprite_BonusIconsNoneActive[n].SetFadeLevel(1f);
                pSprite_BonusIconsActive[n].SetMidPosition(pList_YahtzeeCoords.At(19 + n).Center());
                pSprite_BonusIconsNoneActive[n].SetMidPosition(pList_YahtzeeCoords.At(19 + n).Center());
            }
            // All five play-bonus texts are stacked on coordinate 18, each from its own texture,
            // and all start at fade 0.
            pSprite_PlayBonusTexts = new PhantomSprite[5];
            for (int i = 0; i < pSprite_PlayBonusTexts.Length; i++)
            {
                pSprite_PlayBonusTexts[i] = new PhantomSprite(pAssetMap_Yahtzee.pTexture_PlayBonusTexts[i]);
                pSprite_PlayBonusTexts[i].SetMidPosition(pList_YahtzeeCoords.At(18).Center());
                pSprite_PlayBonusTexts[i].SetFadeLevel(0.0f);
            }
            pSprite_PlayBonus = new PhantomSprite(pAssetMap_Yahtzee.pTexture_PlayBonus);
            // Like the non-active bonus icons, the play-bonus sprite at 17 starts at fade 1.
            pSprite_PlayBonus.SetFadeLevel(1f);
            pSprite_PlayBonus.SetMidPosition(pList_YahtzeeCoords.At(17).Center());
            // The bonus symbol animation and glow get no position here. The glow is scaled to 0.5.
            pSprite_BonusAnim = new PhantomSprite(pAssetMap_Yahtzee.pAnims_BonusSymbolAnim);
            pSprite_BonusAnim.SetFadeLevel(0.0f);
            pSprite_BonusGlow = new PhantomSprite(pAssetMap_Yahtzee.pAnims_BonusGlowAnim);
            pSprite_BonusGlow.SetFadeLevel(0.0f);
            pSprite_BonusGlow.SetScale(0.5f);
            pSprite_PartyBonusTransition = new PhantomSprite(pAssetMap_Yahtzee.pTexture_PartyBonusTransition);
            pSprite_PartyBonusTransition.SetMidPosition(pList_YahtzeeCoords.At(251).Center());
            pSprite_PartyBonusTransition.SetFadeLevel(0.0f);
            pSprite_BonusInfoOne = new PhantomSprite(pAssetMap_Yahtzee.pTexture_BonusInfoOne);
            pSprite_BonusInfoOne.SetMidPosition(pList_YahtzeeCoords.At(172).Center());
            pSprite_BonusInfoOne.SetFadeLevel(0.0f);
            // The four bonus messages are stacked on coordinate 160, one texture each.
            pSprite_BonusMessages = new PhantomSprite[4];
            for (int i = 0; i < pSprite_BonusMessages.Length; i++)
            {
                pSprite_BonusMessages[i] = new PhantomSprite(pAssetMap_Yahtzee.pTexture_BonusMessages[i]);
                pSprite_BonusMessages[i].SetMidPosition(pList_YahtzeeCoords.At(160).Center());
                pSprite_BonusMessages[i].SetFadeLevel(0.0f);
            }
            // Pads D, C and B sit at 182, 205 and 218. Their rows, texts and highlights are built
            // further down, grouped by pad.
            pSprite_PadD = new PhantomSprite(pAssetMap_Yahtzee.pTexture_PadD);
            pSprite_PadD.SetMidPosition(pList_YahtzeeCoords.At(182).Center());
            pSprite_PadD.SetFadeLevel(0.0f);
            pSprite_PadC = new PhantomSprite(pAssetMap_Yahtzee.pTexture_PadC);
            pSprite_PadC.SetMidPosition(pList_YahtzeeCoords.At(205).Center());
            pSprite_PadC.SetFadeLevel(0.0f);
            pSprite_PadB = new PhantomSprite(pAssetMap_Yahtzee.pTexture_PadB);
            pSprite_PadB.SetMidPosition(pList_YahtzeeCoords.At(218).Center());
            pSprite_PadB.SetFadeLevel(0.0f);
            // Each of the five dice slots gets a normal and a keep display sprite on the same
            // centre, 150 + i, using textures 0 and 1 of pTextures_BonusDiceDisplay.
            pSprite_BonusDiceDisplay = new PhantomSprite[5];
            pSprite_BonusKeepDiceDisplay = new PhantomSprite[5];
            for (int i = 0; i < pSprite_BonusDiceDisplay.Length; i++)
            {
                pSprite_BonusDiceDisplay[i] = new PhantomSprite(pAssetMap_Yahtzee.pTextures_BonusDiceDisplay[0]);
                pSprite_BonusKeepDiceDisplay[i] = new PhantomSprite(pAssetMap_Yahtzee.pTextures_BonusDiceDisplay[1]);
                pSprite_BonusDiceDisplay[i].SetMidPosition(pList_YahtzeeCoords.At(150 + i).Center());
                pSprite_BonusKeepDiceDisplay[i].SetMidPosition(pList_YahtzeeCoords.At(150 + i).Center());
                pSprite_BonusDiceDisplay[i].SetFadeLevel(0.0f);
                pSprite_BonusKeepDiceDisplay[i].SetFadeLevel(0.0f);
            }
            pSprite_ButtonCase = new PhantomSprite(pAssetMap_Yahtzee.pTexture_ButtonCase);
            pSprite_ButtonCase.SetMidPosition(pList_YahtzeeCoords.At(149).Center());
            pSprite_ButtonCase.SetFadeLevel(0.0f);
            // This cup-shake sprite takes the asset animation directly. The free-roll and
            // wild-multiplier copies, at 39 and 142, each take a Clone.
            pSprite_CupShake = new PhantomSprite(pAssetMap_Yahtzee.pAnims_CupShake);
            pSprite_CupShake.SetMidPosition(pList_YahtzeeCoords.At(171).Center());
            pSprite_CupShake.SetFadeLevel(0.0f);
            pSprite_CupShake_FreeRoll = new PhantomSprite(pAssetMap_Yahtzee.pAnims_CupShake.Clone());
            pSprite_CupShake_FreeRoll.SetMidPosition(pList_YahtzeeCoords.At(39).Center());
            pSprite_CupShake_FreeRoll.SetFadeLevel(0.0f);
            pSprite_CupShake_WildMultiplier = new PhantomSprite(pAssetMap_Yahtzee.pAnims_CupShake.Clone());
            pSprite_CupShake_WildMultiplier.SetMidPosition(pList_YahtzeeCoords.At(142).Center());
            pSprite_CupShake_WildMultiplier.SetFadeLevel(0.0f);
            pSprite_BurstAnim = new PhantomSprite(pAssetMap_Yahtzee.pAnims_BurstAnim);
            pSprite_BurstAnim.SetMidPosition(pList_YahtzeeCoords.At(161).Center());
            pSprite_BurstAnim.SetFadeLevel(0.0f);
            // The roll and wild symbol sprites, five each, are given the asset animation objects
            // as they are rather than clones. No position is set for them here.
            pSprite_RollSymbolAnims = new PhantomSprite[5];
            pSprite_WildSymbolAnims = new PhantomSprite[5];
            for (int i = 0; i < 5; i++)
            {
                pSprite_RollSymbolAnims[i] = new PhantomSprite(pAssetMap_Yahtzee.pAnims_RollSymbolAnim);
                pSprite_WildSymbolAnims[i] = new PhantomSprite(pAssetMap_Yahtzee.pAnims_WildSymbolAnim);
                pSprite_RollSymbolAnims[i].SetFadeLevel(0.0f);
                pSprite_WildSymbolAnims[i].SetFadeLevel(0.0f);
            }
            // The pad D and pad C logos both use the bonus logo texture, at 192 and 206. Only the
            // pad D copy is scaled, to 0.6594.
            pSprite_Logo_PadDBonus = new PhantomSprite(pAssetMap_Yahtzee.pTexture_LogoBonus);
            pSprite_Logo_PadDBonus.SetMidPosition(pList_YahtzeeCoords.At(192).Center());
            pSprite_Logo_PadDBonus.SetFadeLevel(0.0f);
            pSprite_Logo_PadDBonus.SetScale(0.6594f);
            pSprite_Logo_PadCBonus = new PhantomSprite(pAssetMap_Yahtzee.pTexture_LogoBonus);
            pSprite_Logo_PadCBonus.SetMidPosition(pList_YahtzeeCoords.At(206).Center());
            pSprite_Logo_PadCBonus.SetFadeLevel(0.0f);
            pSprite_ChanceyLogo = new PhantomSprite(pAssetMap_Yahtzee.pTexture_ChanceyLogo);
            pSprite_ChanceyLogo.SetMidPosition(pList_YahtzeeCoords.At(194).Center());
            pSprite_ChanceyLogo.SetFadeLevel(0.0f);
            // No position is set for the table frame or the celebration animation in this method.
            pSprite_TableFrame = new PhantomSprite(pAssetMap_Yahtzee.pTexture_TableFrame);
            pSprite_TableFrame.SetFadeLevel(0.0f);
            pSprite_CharacterCelebrationAnim = new PhantomSprite(pAssetMap_Yahtzee.pAnims_CharacterCelebration);
            pSprite_CharacterCelebrationAnim.SetFadeLevel(0.0f);
            pSprite_PadHands = new PhantomSprite[2];
            for (int i = 0; i < pSprite_PadHands.Length; i++)
            {
                pSprite_PadHands[i] = new PhantomSprite(pAssetMap_Yahtzee.pTextures_PadHands[i]);
                pSprite_PadHands[i].SetFadeLevel(0.0f);
            }
            // Pad hand 0 goes to 250 and hand 1 to 193. These are set after the loop because the
            // two coordinates follow no offset rule.
            pSprite_PadHands[0].SetMidPosition(pList_YahtzeeCoords.At(250).Center());
            pSprite_PadHands[1].SetMidPosition(pList_YahtzeeCoords.At(193).Center());
            // The four pad messages are stacked on coordinate 195.
            pSprite_PadMessages = new PhantomSprite[4];
            for (int i = 0; i < pSprite_PadMessages.Length; i++)
            {
                pSprite_PadMessages[i] = new PhantomSprite(pAssetMap_Yahtzee.pTextures_PadMessages[i]);
                pSprite_PadMessages[i].SetMidPosition(pList_YahtzeeCoords.At(195).Center());
                pSprite_PadMessages[i].SetFadeLevel(0.0f);
            }
            // Pad D texts run from 196 to 200, and its four amount fields continue from 201 to
            // 204. Pad C texts use 207 to 209 and its three amount fields 210 to 212, so each
            // label array and its amount array take adjacent coordinate blocks.
            pSprite_PadTexts_PadD = new PhantomSprite[5];
            for (int i = 0; i < pSprite_PadTexts_PadD.Length; i++)
            {
                pSprite_PadTexts_PadD[i] = new PhantomSprite(pAssetMap_Yahtzee.pTextures_PadTexts_PadD[i]);
                pSprite_PadTexts_PadD[i].SetMidPosition(pList_YahtzeeCoords.At(196 + i).Center());
                pSprite_PadTexts_PadD[i].SetFadeLevel(0.0f);
            }
            pSprite_PadTexts_PadC = new PhantomSprite[3];
            for (int i = 0; i < pSprite_PadTexts_PadC.Length; i++)
            {
                pSprite_PadTexts_PadC[i] = new PhantomSprite(pAssetMap_Yahtzee.pTextures_PadTexts_PadC[i]);
                pSprite_PadTexts_PadC[i].SetMidPosition(pList_YahtzeeCoords.At(207 + i).Center());
                pSprite_PadTexts_PadC[i].SetFadeLevel(0.0f);
            }
            // Amount fields are empty pad-font text at 0.52, smaller than the 0.8 used on pad A
            // and for the back-to-back awards.
            pSprite_AmountFont_PadDBonus = new PhantomSprite[4];
            for (int i = 0; i < pSprite_AmountFont_PadDBonus.Length; i++)
            {
                pSprite_AmountFont_PadDBonus[i] = new PhantomSprite(string.Empty, pAssetMap_Yahtzee.pFont_PadFont);
                pSprite_AmountFont_PadDBonus[i].SetMidPosition(pList_YahtzeeCoords.At(201 + i).Center());
                pSprite_AmountFont_PadDBonus[i].SetFadeLevel(0.0f);
                pSprite_AmountFont_PadDBonus[i].SetScale(0.52f);
            }
            pSprite_AmountFont_PadCBonus = new PhantomSprite[3];
            for (int i = 0; i < pSprite_AmountFont_PadCBonus.Length; i++)
            {
                pSprite_AmountFont_PadCBonus[i] = new PhantomSprite(string.Empty, pAssetMap_Yahtzee.pFont_PadFont);
                pSprite_AmountFont_PadCBonus[i].SetMidPosition(pList_YahtzeeCoords.At(210 + i).Center());
                pSprite_AmountFont_PadCBonus[i].SetFadeLevel(0.0f);
                pSprite_AmountFont_PadCBonus[i].SetScale(0.52f);
            }
            // Five landing-dice sprites, each with its own animation clone.
            pSprite_LandingDiceAnims = new PhantomSprite[5];
            for (int i = 0; i < pSprite_LandingDiceAnims.Length; i++)
            {
                pSprite_LandingDiceAnims[i] = new PhantomSprite(pAssetMap_Yahtzee.pAnims_LandingDice.Clone());
                pSprite_LandingDiceAnims[i].SetFadeLevel(0.0f);
            }
            // Both click-to-start sprites share coordinate 173, using textures 0 and 1.
            pSprite_ClickToStart = new PhantomSprite[2];
            for (int i = 0; i < pSprite_ClickToStart.Length; i++)
            {
                pSprite_ClickToStart[i] = new PhantomSprite(pAssetMap_Yahtzee.pTextures_ClickToStartBonus[i]);
                pSprite_ClickToStart[i].SetFadeLevel(0.0f);
                pSprite_ClickToStart[i].SetMidPosition(pList_YahtzeeCoords.At(173).Center());
            }
            // Five number animations sit at 155 + i, so 155 through 159. All five are given the
            // one pAnims_BonusDiceNumber object.
            pSprite_BonusDiceNumberDisplayAnims = new PhantomSprite[5];
            for (int i = 0; i < pSprite_BonusDiceNumberDisplayAnims.Length; i++)
            {
                pSprite_BonusDiceNumberDisplayAnims[i] = new PhantomSprite(pAssetMap_Yahtzee.pAnims_BonusDiceNumber);
                pSprite_BonusDiceNumberDisplayAnims[i].SetFadeLevel(0.0f);
                pSprite_BonusDiceNumberDisplayAnims[i].SetMidPosition(pList_YahtzeeCoords.At(155 + i).Center());
            }
            // A 5 by 6 grid of 30 sprites. The first index is the die slot and sets coordinate 155
            // + i; the second is the face texture j from pTextures_BonusDiceNumber, which needs
            // six entries. All six faces of a slot stack on the centre of that slot's number
            // animation; for example, slot 3, face 4 sits at 158 with texture 4.
            pSprite_BonusDiceNumberDisplayTextures = new PhantomSprite[5, 6];
            for (int i = 0; i < pSprite_BonusDiceNumberDisplayTextures.GetLength(0); i++)
            {
                for (int j = 0; j < pSprite_BonusDiceNumberDisplayTextures.GetLength(1); j++)
                {
                    pSprite_BonusDiceNumberDisplayTextures[i, j] = new PhantomSprite(pAssetMap_Yahtzee.pTextures_BonusDiceNumber[j]);
                    pSprite_BonusDiceNumberDisplayTextures[i, j].SetFadeLevel(0.0f);
                    pSprite_BonusDiceNumberDisplayTextures[i, j].SetMidPosition(pList_YahtzeeCoords.At(155 + i).Center());
                }
            }
            // The loop gives all five right squares the default 3.515625 by 0.8 size. Positions
            // are set one by one afterwards because they run 191, 190, 189 and 188, then jump to
            // 183.
            pSprite_PadDRightGreenSquare = new PhantomSprite[5];
            for (int i = 0; i < pSprite_PadDRightGreenSquare.Length; i++)
            {
                pSprite_PadDRightGreenSquare[i] = new PhantomSprite(pAssetMap_Yahtzee.pTexture_GreenSquare);
                pSprite_PadDRightGreenSquare[i].SetFadeLevel(0.0f);
                pSprite_PadDRightGreenSquare[i].SetYScale(0.8f);
                pSprite_PadDRightGreenSquare[i].SetXScale(3.515625f);
            }
            pSprite_PadDRightGreenSquare[0].SetMidPosition(pList_YahtzeeCoords.At(191).Center());
            pSprite_PadDRightGreenSquare[1].SetMidPosition(pList_YahtzeeCoords.At(190).Center());
            pSprite_PadDRightGreenSquare[2].SetMidPosition(pList_YahtzeeCoords.At(189).Center());
            pSprite_PadDRightGreenSquare[3].SetMidPosition(pList_YahtzeeCoords.At(188).Center());
            pSprite_PadDRightGreenSquare[4].SetMidPosition(pList_YahtzeeCoords.At(183).Center());
            // Slot 4 replaces the loop's scales with a larger block. These calls must follow the
            // loop, which creates the sprites and sets the defaults they replace.
            pSprite_PadDRightGreenSquare[4].SetXScale(5.859375f);
            pSprite_PadDRightGreenSquare[4].SetYScale(1.265625f);
            // Four left squares at 2 by 0.8, placed from 187 down to 184, so index 0 takes the
            // highest coordinate.
            pSprite_PadDLeftGreenSquare = new PhantomSprite[4];
            for (int i = 0; i < pSprite_PadDLeftGreenSquare.Length; i++)
            {
                pSprite_PadDLeftGreenSquare[i] = new PhantomSprite(pAssetMap_Yahtzee.pTexture_GreenSquare);
                pSprite_PadDLeftGreenSquare[i].SetFadeLevel(0.0f);
                pSprite_PadDLeftGreenSquare[i].SetYScale(0.8f);
                pSprite_PadDLeftGreenSquare[i].SetXScale(2f);
            }
            pSprite_PadDLeftGreenSquare[0].SetMidPosition(pList_YahtzeeCoords.At(187).Center());
            pSprite_PadDLeftGreenSquare[1].SetMidPosition(pList_YahtzeeCoords.At(186).Center());
            pSprite_PadDLeftGreenSquare[2].SetMidPosition(pList_YahtzeeCoords.At(185).Center());
            pSprite_PadDLeftGreenSquare[3].SetMidPosition(pList_YahtzeeCoords.At(184).Center());
            // Pad C right squares 0 and 1 sit at 216 and 217 with the middle and bottom row size.
            // Square 2 at 213 is then resized to 5.609375 by 3.28125, the same as
            // pSprite_B2B_Highlight_Top.
            pSprite_PadCRightGreenSquare = new PhantomSprite[3];
            for (int i = 0; i < pSprite_PadCRightGreenSquare.Length; i++)
            {
                pSprite_PadCRightGreenSquare[i] = new PhantomSprite(pAssetMap_Yahtzee.pTexture_GreenSquare);
                pSprite_PadCRightGreenSquare[i].SetFadeLevel(0.0f);
                pSprite_PadCRightGreenSquare[i].SetYScale(1.15625f);
                pSprite_PadCRightGreenSquare[i].SetXScale(3.515625f);
            }
            pSprite_PadCRightGreenSquare[0].SetMidPosition(pList_YahtzeeCoords.At(216).Center());
            pSprite_PadCRightGreenSquare[1].SetMidPosition(pList_YahtzeeCoords.At(217).Center());
            pSprite_PadCRightGreenSquare[2].SetMidPosition(pList_YahtzeeCoords.At(213).Center());
            pSprite_PadCRightGreenSquare[2].SetXScale(5.609375f);
            pSprite_PadCRightGreenSquare[2].SetYScale(3.28125f);
            // The two pad C left squares, at 215 and 214, match the back-to-back mid-left and
            // bottom-left size of 2.015625 by 1.15625.
            pSprite_PadCLeftGreenSquare = new PhantomSprite[2];
            for (int i = 0; i < pSprite_PadCLeftGreenSquare.Length; i++)
            {
                pSprite_PadCLeftGreenSquare[i] = new PhantomSprite(pAssetMap_Yahtzee.pTexture_GreenSquare);
                pSprite_PadCLeftGreenSquare[i].SetFadeLevel(0.0f);
                pSprite_PadCLeftGreenSquare[i].SetYScale(1.15625f);
                pSprite_PadCLeftGreenSquare[i].SetXScale(2.015625f);
            }
            pSprite_PadCLeftGreenSquare[0].SetMidPosition(pList_YahtzeeCoords.At(215).Center());
            pSprite_PadCLeftGreenSquare[1].SetMidPosition(pList_YahtzeeCoords.At(214).Center());
            // The tally backdrop is at 175, with a second sprite of the main logo texture at 176.
            pSprite_Tally = new PhantomSprite(pAssetMap_Yahtzee.pTexture_Tally);
            pSprite_Tally.SetMidPosition(pList_YahtzeeCoords.At(175).Center());
            pSprite_Tally.SetFadeLevel(0.0f);
            pSprite_TallyLogo = new PhantomSprite(pAssetMap_Yahtzee.pTexture_Logo);
            pSprite_TallyLogo.SetMidPosition(pList_YahtzeeCoords.At(176).Center());
            pSprite_TallyLogo.SetFadeLevel(0.0f);
            // The white tally text is placed by a literal point and squeezed to 0.8357 on X. The
            // yellow text sits at 178 and is squeezed harder, to 0.5537.
            pSprite_TallyTextWhite = new PhantomSprite(string.Empty, pAssetMap_Yahtzee.pFont_WhiteTallyFont);
            pSprite_TallyTextWhite.SetMidPosition(new PhantomPoint(0.36796874f, 0.34097221f));
            pSprite_TallyTextWhite.SetFadeLevel(0.0f);
            pSprite_TallyTextWhite.SetXScale(0.8357f);
            pSprite_TallyTextYellow = new PhantomSprite(string.Empty, pAssetMap_Yahtzee.pFont_YellowTallyFont);
            pSprite_TallyTextYellow.SetMidPosition(pList_YahtzeeCoords.At(178).Center());
            pSprite_TallyTextYellow.SetFadeLevel(0.0f);
            pSprite_TallyTextYellow.SetXScale(0.5537f);
            // Six Chancey textures are stacked at 266, all at 0.7, so pTextures_Chancey needs six
            // entries.
            pSprite_Chancey = new PhantomSprite[6];
            for (int i = 0; i < pSprite_Chancey.Length; i++)
            {
                pSprite_Chancey[i] = new PhantomSprite(pAssetMap_Yahtzee.pTextures_Chancey[i]);
                pSprite_Chancey[i].SetFadeLevel(0.0f);
                pSprite_Chancey[i].SetMidPosition(pList_YahtzeeCoords.At(266).Center());
                pSprite_Chancey[i].SetScale(0.7f);
            }
            // The cup-shake chance-feature animation, the Chancey animation and the from-cup
            // animation sit at 261, 265 and 264, all starting at fade 0.
            pSprite_CupShakeChanceFeatureAnim = new PhantomSprite(pAssetMap_Yahtzee.pAnims_CupShakeChanceFeature);
            pSprite_CupShakeChanceFeatureAnim.SetFadeLevel(0.0f);
            pSprite_CupShakeChanceFeatureAnim.SetMidPosition(pList_YahtzeeCoords.At(261).Center());
            pSprite_ChanceyAnim = new PhantomSprite(pAssetMap_Yahtzee.pAnims_Chancey);
            pSprite_ChanceyAnim.SetFadeLevel(0.0f);
            pSprite_ChanceyAnim.SetMidPosition(pList_YahtzeeCoords.At(265).Center());
            pSprite_ChanceyAnimFromCup = new PhantomSprite(pAssetMap_Yahtzee.pAnims_ChanceyFromCup);
            pSprite_ChanceyAnimFromCup.SetFadeLevel(0.0f);
            pSprite_ChanceyAnimFromCup.SetMidPosition(pList_YahtzeeCoords.At(264).Center());
            // The pad B base value is empty pad-font text at 0.4, the same scale as the six
            // multiplier fields below.
            pSprite_PadBBaseValue = new PhantomSprite(string.Empty, pAssetMap_Yahtzee.pFont_PadFont);
            pSprite_PadBBaseValue.SetFadeLevel(0.0f);
            pSprite_PadBBaseValue.SetMidPosition(pList_YahtzeeCoords.At(231).Center());
            pSprite_PadBBaseValue.SetScale(0.4f);
            // Each pad B row gets its die texture from pTextures_FreeRollSmallDice, indexed by
            // row, so that array needs six entries. It is separate from the free-roll tile map
            // used for the four small dice above.
            pSprite_PadBDice = new PhantomSprite[6];
            int iCoordOffset = 0;
            // iCoordOffset starts at 0 and drops by one each pass, so die i sits at coordinate 224 - i.
            // Die 0 is at 224 and die 5 at 219, so array order and list order run opposite ways.
            for (int i = 0; i < pSprite_PadBDice.Length; i++)
            {
                pSprite_PadBDice[i] = new PhantomSprite(pAssetMap_Yahtzee.pTextures_FreeRollSmallDice[i]);
                pSprite_PadBDice[i].SetFadeLevel(0.0f);
                pSprite_PadBDice[i].SetMidPosition(pList_YahtzeeCoords.At(224 + iCoordOffset).Center());
                iCoordOffset--;
            }
            // Die scales rise with the index: die 0 is smallest at 0.4615, then die 1 at 0.5641
            // and die 2 at 0.61538, and dice 3 to 5 are all 0.65384. The left and right green
            // squares below step their heights by index in the same pattern.
            pSprite_PadBDice[5].SetScale(0.65384f);
            pSprite_PadBDice[4].SetScale(0.65384f);
            pSprite_PadBDice[3].SetScale(0.65384f);
            pSprite_PadBDice[2].SetScale(0.61538f);
            pSprite_PadBDice[1].SetScale(0.5641f);
            pSprite_PadBDice[0].SetScale(0.4615f);
            pSprite_PadBDiceMultipliers = new PhantomSprite[6];
            // iCoordOffset has to be reset here, or this loop would carry on from -6 and start at 224
            // instead of 230. Multiplier i lands at 230 - i, so 230 down to 225.
            iCoordOffset = 0;
            for (int i = 0; i < pSprite_PadBDiceMultipliers.Length; i++)
            {
                pSprite_PadBDiceMultipliers[i] = new PhantomSprite(string.Empty, pAssetMap_Yahtzee.pFont_PadFont);
                pSprite_PadBDiceMultipliers[i].SetFadeLevel(0.0f);
                pSprite_PadBDiceMultipliers[i].SetMidPosition(pList_YahtzeeCoords.At(230 + iCoordOffset).Center());
                pSprite_PadBDiceMultipliers[i].SetScale(0.4f);
                iCoordOffset--;
            }
            // Left squares run from 237 down to 232, all 3.515625 wide. With dice at 224 - i,
            // multipliers at 230 - i and right squares at 243 - i, row i of pad B spans four
            // coordinates, so row 2 uses 222, 228, 235 and 241.
            pSprite_PadBLeftGreenSquares = new PhantomSprite[6];
            // Reset again so this countdown starts from 237 rather than carrying on from -6.
            iCoordOffset = 0;
            for (int i = 0; i < pSprite_PadBLeftGreenSquares.Length; i++)
            {
                pSprite_PadBLeftGreenSquares[i] = new PhantomSprite(pAssetMap_Yahtzee.pTexture_GreenSquare);
                pSprite_PadBLeftGreenSquares[i].SetFadeLevel(0.0f);
                pSprite_PadBLeftGreenSquares[i].SetMidPosition(pList_YahtzeeCoords.At(237 + iCoordOffset).Center());
                pSprite_PadBLeftGreenSquares[i].SetXScale(3.515625f);
                iCoordOffset--;
            }
            // Heights match the dice: rows 3 to 5 at 0.796875, row 2 at 0.75, row 1 at 0.6875 and
            // row 0 at 0.5625. Row 0 therefore has both the smallest die and the shortest squares.
            pSprite_PadBLeftGreenSquares[5].SetYScale(0.796875f);
            pSprite_PadBLeftGreenSquares[4].SetYScale(0.796875f);
            pSprite_PadBLeftGreenSquares[3].SetYScale(0.796875f);
            pSprite_PadBLeftGreenSquares[2].SetYScale(0.75f);
            pSprite_PadBLeftGreenSquares[1].SetYScale(0.6875f);
            pSprite_PadBLeftGreenSquares[0].SetYScale(0.5625f);
            // Right squares run from 243 down to 238 at 2.015625 wide, with the same offset reset
            // and the same per-row heights as the left ones.
            pSprite_PadBRightGreenSquares = new PhantomSprite[6];
            iCoordOffset = 0;
            for (int i = 0; i < pSprite_PadBRightGreenSquares.Length; i++)
            {
                pSprite_PadBRightGreenSquares[i] = new PhantomSprite(pAssetMap_Yahtzee.pTexture_GreenSquare);
                pSprite_PadBRightGreenSquares[i].SetFadeLevel(0.0f);
                pSprite_PadBRightGreenSquares[i].SetMidPosition(pList_YahtzeeCoords.At(243 + iCoordOffset).Center());
                pSprite_PadBRightGreenSquares[i].SetXScale(2.015625f);
                iCoordOffset--;
            }
            pSprite_PadBRightGreenSquares[5].SetYScale(0.796875f);
            pSprite_PadBRightGreenSquares[4].SetYScale(0.796875f);
            pSprite_PadBRightGreenSquares[3].SetYScale(0.796875f);
            pSprite_PadBRightGreenSquares[2].SetYScale(0.75f);
            pSprite_PadBRightGreenSquares[1].SetYScale(0.6875f);
            pSprite_PadBRightGreenSquares[0].SetYScale(0.5625f);
            // The base value and chance multiplier of the chance tally use the wild-multiplier
            // font, at 258 and 259.
            pSprite_ChanceTallyBaseValue = new PhantomSprite(string.Empty, pAssetMap_Yahtzee.pFont_WildMultFont);
            pSprite_ChanceTallyBaseValue.SetMidPosition(pList_YahtzeeCoords.At(258).Center());
            pSprite_ChanceTallyBaseValue.SetFadeLevel(0.0f);
            pSprite_ChanceTallyChanceMultiplier = new PhantomSprite(string.Empty, pAssetMap_Yahtzee.pFont_WildMultFont);
            pSprite_ChanceTallyChanceMultiplier.SetMidPosition(pList_YahtzeeCoords.At(259).Center());
            pSprite_ChanceTallyChanceMultiplier.SetFadeLevel(0.0f);
            pSprite_ChanceTally = new PhantomSprite(pAssetMap_Yahtzee.pTexture_Tally);
            // The chance tally stretches the shared tally texture to 1.35 on Y only, so it is
            // taller than pSprite_Tally and the tally-screen backdrop, which leave it unscaled.
            pSprite_ChanceTally.SetYScale(1.35f);
            pSprite_ChanceTally.SetMidPosition(pList_YahtzeeCoords.At(MAX_SYMBOL_COUNT).Center());
            pSprite_ChanceTally.SetFadeLevel(0.0f);
            // The yellow chance-tally text sits at 257 with no squeeze. The white text uses a
            // literal point, like the other white tally texts.
            pSprite_ChanceTallyTextYellow = new PhantomSprite(string.Empty, pAssetMap_Yahtzee.pFont_YellowTallyFont);
            pSprite_ChanceTallyTextYellow.SetMidPosition(pList_YahtzeeCoords.At(257).Center());
            pSprite_ChanceTallyTextYellow.SetFadeLevel(0.0f);
            pSprite_ChanceTallyTextWhite = new PhantomSprite(string.Empty, pAssetMap_Yahtzee.pFont_WhiteTallyFont);
            pSprite_ChanceTallyTextWhite.SetMidPosition(new PhantomPoint(0.3421875f, 0.31944445f));
            pSprite_ChanceTallyTextWhite.SetFadeLevel(0.0f);
            // The rainbow sits at coordinate 0, and the corner tumbler and tumbler swoosh below at
            // 139 and 143.
            pSprite_RainbowAnim = new PhantomSprite(pAssetMap_Yahtzee.pAnims_Rainbow);
            pSprite_RainbowAnim.SetFadeLevel(0.0f);
            pSprite_RainbowAnim.SetMidPosition(pList_YahtzeeCoords.At(0).Center());
            pSprite_CornerTumbler = new PhantomSprite(pAssetMap_Yahtzee.pAnims_CornerTumbler);
            pSprite_CornerTumbler.SetMidPosition(pList_YahtzeeCoords.At(139).Center());
            pSprite_CornerTumbler.SetFadeLevel(0.0f);
            pSprite_TumblerSwoosh = new PhantomSprite(pAssetMap_Yahtzee.pAnims_TumblerSwoosh);
            pSprite_TumblerSwoosh.SetMidPosition(pList_YahtzeeCoords.At(143).Center());
            pSprite_TumblerSwoosh.SetFadeLevel(0.0f);
            // The four-to-a-Yahtzee free-roll graphic shares coordinate 24 with pSprite_Logo but
            // starts at fade 0, while the logo has no fade set here.
            pSprite_4ToAYahtzeeFreeRoll = new PhantomSprite(pAssetMap_Yahtzee.pTexture_4ToAYahtzeeFreeRoll);
            pSprite_4ToAYahtzeeFreeRoll.SetMidPosition(pList_YahtzeeCoords.At(24).Center());
            pSprite_4ToAYahtzeeFreeRoll.SetFadeLevel(0.0f);
            // Pad A is at 117, with its bonus logo at 120 and its four-of-a-kind graphic at 122.
            pSprite_PadA = new PhantomSprite(pAssetMap_Yahtzee.pTexture_PadA);
            pSprite_PadA.SetMidPosition(pList_YahtzeeCoords.At(117).Center());
            pSprite_PadA.SetFadeLevel(0.0f);
            pSprite_PadA_Logo = new PhantomSprite(pAssetMap_Yahtzee.pTexture_LogoBonus);
            pSprite_PadA_Logo.SetMidPosition(pList_YahtzeeCoords.At(120).Center());
            pSprite_PadA_Logo.SetFadeLevel(0.0f);
            pSprite_PadA_FourOfAKind = new PhantomSprite(pAssetMap_Yahtzee.pTexture_FourOfAKind);
            pSprite_PadA_FourOfAKind.SetMidPosition(pList_YahtzeeCoords.At(122).Center());
            pSprite_PadA_FourOfAKind.SetFadeLevel(0.0f);
            // The pad A highlights at 119 and 118 stretch the green square to 5.59 by 3.27 and 5.6
            // by 2.31. These are close to, but not equal to, the 5.609375 by 3.28125 top blocks
            // used on pad C and the back-to-back pad.
            pSprite_42Yahtzee_PadHighLight_Top = new PhantomSprite(pAssetMap_Yahtzee.pTexture_GreenSquare);
            pSprite_42Yahtzee_PadHighLight_Top.SetMidPosition(pList_YahtzeeCoords.At(119).Center());
            pSprite_42Yahtzee_PadHighLight_Top.SetFadeLevel(0.0f);
            pSprite_42Yahtzee_PadHighLight_Top.SetXScale(5.59f);
            pSprite_42Yahtzee_PadHighLight_Top.SetYScale(3.27f);
            pSprite_42Yahtzee_PadHighLight_Bot = new PhantomSprite(pAssetMap_Yahtzee.pTexture_GreenSquare);
            pSprite_42Yahtzee_PadHighLight_Bot.SetMidPosition(pList_YahtzeeCoords.At(118).Center());
            pSprite_42Yahtzee_PadHighLight_Bot.SetFadeLevel(0.0f);
            pSprite_42Yahtzee_PadHighLight_Bot.SetXScale(5.6f);
            pSprite_42Yahtzee_PadHighLight_Bot.SetYScale(2.31f);
            // The pad A text lines at 123 and 124 are empty pad-font text at 0.8, like the
            // back-to-back awards.
            pSprite_Text_PadATop = new PhantomSprite(string.Empty, pAssetMap_Yahtzee.pFont_PadFont);
            pSprite_Text_PadATop.SetMidPosition(pList_YahtzeeCoords.At(123).Center());
            pSprite_Text_PadATop.SetFadeLevel(0.0f);
            pSprite_Text_PadATop.SetScale(0.8f);
            pSprite_Text_PadABot = new PhantomSprite(string.Empty, pAssetMap_Yahtzee.pFont_PadFont);
            pSprite_Text_PadABot.SetMidPosition(pList_YahtzeeCoords.At(124).Center());
            pSprite_Text_PadABot.SetFadeLevel(0.0f);
            pSprite_Text_PadABot.SetScale(0.8f);
            // The free-roll graphic at 38 and its panel at 31 close off the free-roll coordinate
            // block that the small dice, big dice, overlay and cup shake fill between them.
            pSprite_FreeRoll = new PhantomSprite(pAssetMap_Yahtzee.pTexture_FreeRoll);
            pSprite_FreeRoll.SetMidPosition(pList_YahtzeeCoords.At(38).Center());
            pSprite_FreeRoll.SetFadeLevel(0.0f);
            pSprite_FreeRollPanel = new PhantomSprite(pAssetMap_Yahtzee.pTexture_FreeRollPanel);
            pSprite_FreeRollPanel.SetMidPosition(pList_YahtzeeCoords.At(31).Center());
            pSprite_FreeRollPanel.SetFadeLevel(0.0f);
        }
    }
}
