/*
 * Runs the Chance card pickem as a small timed state machine that the caller drives. InitBonus
 * deals the math's Chance prizes onto the cards and starts at the init state. UpdateBonus, called
 * every frame, moves to the next state once each duration passes, and RenderBonus draws only the
 * sprites the current state needs. A card button, or an automatic pick of card 0 under insta
 * spins, calls PickCard, which fixes the multiplier or the respin flag and turns every card to its
 * prize tile. Reaching the end state raises bShouldEndBonus, after which the caller reads
 * GetMultiplierPick or DoingRespin and calls EndBonus.
 */
using UnityEngine;

using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyCoolNights
{
/// <summary>
/// The Chance pickem of the wheel bonus: the Chance prizes of the math (1X or 2X list) are dealt
/// face down, the player picks one card and the others are shown. A prize is a multiplier of the
/// wheel's Monopoly money, or -1: spin the 2X wheel again (DoingRespin).
/// </summary>
public class MonopolyChanceBonus
{
    /// <summary>
    /// Durations are compared with differences of PhantomUtil.PhantomGetTimeMS, so they are in the
    /// same units.
    /// </summary>
    private const float DROP_CARDS_DURATION = 500.0f;
    private const float SHOW_PRIZES_DURATION = 1500.0f;
    private const float SHOW_TALLY_DURATION = 1500.0f;
    /// <summary>
    /// Prize value that means spin the wheel again; PickCard takes any other value as the
    /// multiplier itself.
    /// </summary>
    private const int PRIZE_SPIN_AGAIN = -1;

    /// <summary>
    /// Raised by SetState on entering the end state while a bonus runs, and cleared only by
    /// InitBonus, so the caller polls it each frame.
    /// </summary>
    public bool bShouldEndBonus = false;
    /// <summary>
    /// When set, PickCard swaps the highest dealt prize onto the chosen card before anything is
    /// revealed.
    /// </summary>
    public bool bCheatChancePickem = false;

    protected MonopolyCoolNightsAssetMap assetMap_MCN;
    protected MonopolyCoolNightsMathClass mathModel;
    protected bool bInstaSpinsEnabled;

    protected PhantomSprite pSprite_Background = new PhantomSprite();
    protected PhantomSprite pSprite_PickACard = new PhantomSprite();
    protected PhantomSprite[] pSprites_Cards;
    protected PhantomSprite pSprite_TallyFont = new PhantomSprite();
    protected HydraPhantomButton[] pButtons_Cards;
    protected HydraPhantomButtonPalette pButtonPalette;

    /// <summary>
    /// Starts at the end state, so UpdateBonus does nothing before InitBonus is called.
    /// </summary>
    private int iState = MonopolyWheelBonusEnums.CHANCESTATE_END_PICKEM;
    private bool bDoingChanceBonus = false;
    private bool bDoingRespin = false;
    private bool bVisible = false;
    private int[] iCardPrizes;
    private int iPickedCard = -1;
    /// <summary>
    /// Stays 1 until a multiplier card is picked; a spin-again pick also leaves it at 1.
    /// </summary>
    private int iMultiplierPick = 1;
    private long i64MonopolyMoneyEarned = 0;
    private float fStateTimer = 0.0f;

    public MonopolyChanceBonus(MonopolyCoolNightsAssetMap assetMap, HydraBaseAssetMap assetMap_HydraBase, MonopolyCoolNightsCelebrations pCelebrations, bool bInstaSpins, MonopolyCoolNightsMathClass pMathModel)
    {
        assetMap_MCN = assetMap;
        mathModel = pMathModel;
        bInstaSpinsEnabled = bInstaSpins;

        pSprite_Background.CreateFromPhantomTexture(assetMap.pTexture_ChanceBG);
        pSprite_Background.SetMidPositionXY(0.5f, 0.5f);
        pSprite_PickACard.CreateFromPhantomTexture(assetMap.pTexture_PickAChanceCard);
        pSprite_PickACard.SetMidPosition(assetMap.coordLoader_MCN.GetMidPoint("PickAChance"));
        pSprite_TallyFont.CreateFromText(string.Empty, assetMap.pFont_BonusTallyFont);
        pSprite_TallyFont.SetMidPosition(assetMap.coordLoader_MCN.GetMidPoint("TallyAmount"));

        // One card for each colored prize tile; the gray tiles follow them in the tile map.
        int iCards = assetMap.pTileMap_ChanceCardPrizes.GetNumFrames() / 2;
        pSprites_Cards = new PhantomSprite[iCards];
        pButtons_Cards = new HydraPhantomButton[iCards];
        pButtonPalette = new HydraPhantomButtonPalette();
        for (int i = 0; i < iCards; i++)
        {
            // Card rects are looked up as ChanceCard1, ChanceCard2 and so on, so the coordinate
            // data needs one entry per colored tile.
            PhantomRect pRect = assetMap.coordLoader_MCN.GetRect("ChanceCard" + (i + 1));
            pSprites_Cards[i] = new PhantomSprite();
            pSprites_Cards[i].CreateFromTileMap(assetMap.pTileMap_ChanceCardBG);
            pSprites_Cards[i].SetMidPosition(pRect.Center());
            pButtons_Cards[i] = new HydraPhantomButton(pRect, pRect.Center());
            // The event ID is the card's index, which HandleCardPicked passes to PickCard to index
            // iCardPrizes.
            pButtons_Cards[i].SetEventID(i);
            pButtons_Cards[i].buttonEventHandler = HandleCardPicked;
            pButtonPalette.AddButton(pButtons_Cards[i], false);
        }
        // Buttons stay hidden and disabled until the drop-cards state has run its time.
        SetCardsActive(false);
    }

    public void InitBonus(bool bIs2X, long i64MonopolyMoney, long iCredits, long iMinorJackpot, long iMajorJackpot)
    {
        i64MonopolyMoneyEarned = i64MonopolyMoney;
        PhantomArrayList<int> pPrizes = mathModel.GetCommunityChestOrChancePrizeList(true, bIs2X);
        iCardPrizes = new int[pSprites_Cards.Length];
        for (int i = 0; i < iCardPrizes.Length; i++)
        {
            // Prizes repeat by index modulo the list size, so 3 prizes on 5 cards give list
            // entries 0, 1, 2, 0, 1; an empty list throws DivideByZeroException here.
            iCardPrizes[i] = pPrizes.At(i % pPrizes.Size());
        }
        // The prizes are dealt to the cards in a random order.
        for (int i = iCardPrizes.Length - 1; i > 0; i--)
        {
            // Fisher-Yates shuffle: Unity's integer Random.Range excludes its upper bound, so i +
            // 1 lets j equal i and every order is equally likely.
            int j = Random.Range(0, i + 1);
            int iTemp = iCardPrizes[i];
            iCardPrizes[i] = iCardPrizes[j];
            iCardPrizes[j] = iTemp;
        }
        for (int i = 0; i < pSprites_Cards.Length; i++)
        {
            // Resets each card to its face-down back, because the previous PickCard switched it to
            // the prize tile map.
            pSprites_Cards[i].CreateFromTileMap(assetMap_MCN.pTileMap_ChanceCardBG);
            pSprites_Cards[i].SetFadeLevel(1.0f);
        }
        iPickedCard = -1;
        iMultiplierPick = 1;
        bDoingRespin = false;
        bShouldEndBonus = false;
        bDoingChanceBonus = true;
        bVisible = true;
        pSprite_TallyFont.SetText(string.Empty);
        // INIT lasts a single update, and RenderBonus skips the cards during it.
        SetState(MonopolyWheelBonusEnums.CHANCESTATE_INIT);
    }

    public void UpdateBonus()
    {
        // Measured before the switch, so a state entered during this call starts timing from the
        // next call.
        float fElapsed = PhantomUtil.PhantomGetTimeMS() - fStateTimer;
        // The palette is updated every frame so presses reach HandleCardPicked, which ignores them
        // outside the input state.
        pButtonPalette.Update();
        switch (iState)
        {
            case MonopolyWheelBonusEnums.CHANCESTATE_INIT:
                SetState(MonopolyWheelBonusEnums.CHANCESTATE_DROP_CARDS);
                break;
            case MonopolyWheelBonusEnums.CHANCESTATE_DROP_CARDS:
                if (bInstaSpinsEnabled || fElapsed >= DROP_CARDS_DURATION)
                {
                    SetState(MonopolyWheelBonusEnums.CHANCESTATE_PICKEM_INPUT);
                    // Under insta spins the buttons stay off, and the next update picks card 0 for
                    // the player.
                    SetCardsActive(!bInstaSpinsEnabled);
                }
                break;
            case MonopolyWheelBonusEnums.CHANCESTATE_PICKEM_INPUT:
                if (bInstaSpinsEnabled)
                    PickCard(0);
                break;
            case MonopolyWheelBonusEnums.CHANCESTATE_PICKEM_SHOW_PRIZES:
                if (bInstaSpinsEnabled || fElapsed >= SHOW_PRIZES_DURATION)
                {
                    // Spin again goes straight back to the wheel; a multiplier is shown first.
                    if (bDoingRespin)
                    {
                        SetState(MonopolyWheelBonusEnums.CHANCESTATE_END_PICKEM);
                    }
                    else
                    {
                        // A picked prize of 3 shows the text 3X.
                        pSprite_TallyFont.SetText(iMultiplierPick + "X");
                        SetState(MonopolyWheelBonusEnums.CHANCESTATE_PICKEM_SHOW_TALLY);
                    }
                }
                break;
            case MonopolyWheelBonusEnums.CHANCESTATE_PICKEM_SHOW_TALLY:
                if (bInstaSpinsEnabled || fElapsed >= SHOW_TALLY_DURATION)
                    SetState(MonopolyWheelBonusEnums.CHANCESTATE_END_PICKEM);
                break;
            case MonopolyWheelBonusEnums.CHANCESTATE_END_PICKEM:
                break;
        }
    }

    private void SetState(int iNewState)
    {
        iState = iNewState;
        fStateTimer = PhantomUtil.PhantomGetTimeMS();
        // The end flag is raised only while a bonus is running; EndBonus writes iState directly
        // and so never raises it.
        if (iNewState == MonopolyWheelBonusEnums.CHANCESTATE_END_PICKEM && bDoingChanceBonus)
            bShouldEndBonus = true;
    }

    private void SetCardsActive(bool bActive)
    {
        for (int i = 0; i < pButtons_Cards.Length; i++)
        {
            pButtons_Cards[i].SetEnabled(bActive);
            pButtons_Cards[i].SetVisible(bActive);
        }
    }

    private void HandleCardPicked(ButtonEvent e)
    {
        // Presses before the cards are dealt or after a pick are dropped here.
        if (iState == MonopolyWheelBonusEnums.CHANCESTATE_PICKEM_INPUT)
            PickCard(e.eventID);
    }

    /// <summary>
    /// The picked card shows its prize in color and the others in gray. With the Chance cheat on,
    /// the picked card holds the best multiplier dealt.
    /// </summary>
    private void PickCard(int iCard)
    {
        SetCardsActive(false);
        iPickedCard = iCard;
        if (bCheatChancePickem)
        {
            // The search starts at the picked card and uses a strict greater-than, so a tie keeps
            // the card's own prize. With prizes {2, 5, -1} and card 2 picked, 5 moves to card 2
            // and -1 to card 1.
            int iBest = iCard;
            for (int i = 0; i < iCardPrizes.Length; i++)
            {
                if (iCardPrizes[i] > iCardPrizes[iBest])
                    iBest = i;
            }
            int iTemp = iCardPrizes[iCard];
            iCardPrizes[iCard] = iCardPrizes[iBest];
            iCardPrizes[iBest] = iTemp;
        }
        int iPrize = iCardPrizes[iCard];
        // Spin again holds the multiplier at 1 and makes UpdateBonus go straight to the end state,
        // with no tally.
        bDoingRespin = iPrize == PRIZE_SPIN_AGAIN;
        iMultiplierPick = bDoingRespin ? 1 : iPrize;

        // Tile positions always come from the 1X list, whichever list was dealt in InitBonus.
        PhantomArrayList<int> pPrizes = mathModel.GetCommunityChestOrChancePrizeList(true, false);
        int iColored = pSprites_Cards.Length;
        for (int i = 0; i < pSprites_Cards.Length; i++)
        {
            // Max with 0 keeps a negative index at tile 0, and the modulo keeps the tile in the
            // colored half; with 5 cards, list position 6 maps to tile 1.
            int iPrizeTile = Mathf.Max(0, pPrizes.IndexOf(iCardPrizes[i])) % iColored;
            pSprites_Cards[i].CreateFromTileMap(assetMap_MCN.pTileMap_ChanceCardPrizes);
            // The picked card shows its colored tile and the others the gray copy, offset by the
            // card count, matching the tile map's colored-then-gray layout.
            pSprites_Cards[i].SetCurrentTile(i == iCard ? iPrizeTile : iColored + iPrizeTile);
        }
        SetState(MonopolyWheelBonusEnums.CHANCESTATE_PICKEM_SHOW_PRIZES);
    }

    public bool DoingChanceBonus()
    {
        return bDoingChanceBonus;
    }

    public bool DoingTally()
    {
        // True only while the multiplier text is on screen, so the caller can time its own tally
        // to it.
        return bDoingChanceBonus && iState == MonopolyWheelBonusEnums.CHANCESTATE_PICKEM_SHOW_TALLY;
    }

    public bool DoingRespin()
    {
        return bDoingRespin;
    }

    /// <summary>
    /// InitBonus also clears this flag when the next round starts.
    /// </summary>
    public void SetDoingRespin(bool bRespin)
    {
        bDoingRespin = bRespin;
    }

    public int GetMultiplierPick()
    {
        return iMultiplierPick;
    }

    /// <summary>
    /// Leaves bShouldEndBonus set and the sprites visible; FadeOutPickemAssets is what stops
    /// drawing.
    /// </summary>
    public void EndBonus()
    {
        bDoingChanceBonus = false;
        SetCardsActive(false);
        iState = MonopolyWheelBonusEnums.CHANCESTATE_END_PICKEM;
    }

    public void FadeOutPickemAssets()
    {
        // Only stops RenderBonus; the state and timers are left as they are.
        bVisible = false;
    }

    public void RenderBonus()
    {
        if (!bVisible)
            return;
        pSprite_Background.Update();
        pSprite_Background.Draw();
        if (iState == MonopolyWheelBonusEnums.CHANCESTATE_PICKEM_INPUT)
        {
            pSprite_PickACard.Update();
            pSprite_PickACard.Draw();
        }
        // Cards are hidden during INIT and drawn in every later state, including the end state.
        if (iState != MonopolyWheelBonusEnums.CHANCESTATE_INIT)
        {
            for (int i = 0; i < pSprites_Cards.Length; i++)
            {
                pSprites_Cards[i].Update();
                pSprites_Cards[i].Draw();
            }
        }
        if (iState == MonopolyWheelBonusEnums.CHANCESTATE_PICKEM_SHOW_TALLY)
        {
            pSprite_TallyFont.Update();
            pSprite_TallyFont.Draw();
        }
    }
}
}
