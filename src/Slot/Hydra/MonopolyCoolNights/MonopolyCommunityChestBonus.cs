/*
 * Runs the Community Chest card pickem as a timed state machine. The constructor lays out gray
 * cards and buttons, the Add methods attach optional art, and InitBonus deals a prize list the
 * caller supplies. UpdateBonus advances the state each frame once its duration passes, and
 * RenderBonus draws what that state calls for. PickCard fixes the prize value and shows the picked
 * card in color. The other cards then turn gray, an Award All pick plays its animation, and after
 * a short wait bReadyToEnd lets the caller read GetPrizeValue and call EndBonus. iCardPrizeTiles
 * moves together with iCardPrizes through the shuffle, so each card's art matches its prize.
 */
using UnityEngine;

using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyCoolNights
{
/// <summary>
/// The Community Chest pickem of the wheel bonus: the Community Chest prizes of the math (1X or
/// 2X list) are dealt face down on the chest cards, the player picks one and the others are shown
/// in gray. A prize is a multiplier of the wheel's Monopoly money; Award All
/// (MonopolyWheelBonusEnums.PRIZE_AWARD_ALL) gives the sum of every other card.
/// </summary>
public class MonopolyCommunityChestBonus
{
    /// <summary>
    /// Durations are compared with differences of PhantomUtil.PhantomGetTimeMS, so they are in the
    /// same units.
    /// </summary>
    private const float INTRO_DURATION = 1000.0f;
    private const float REVEAL_PICKED_DURATION = 1000.0f;
    private const float REVEAL_OTHERS_DURATION = 1500.0f;
    private const float AWARD_ALL_DURATION = 1500.0f;
    private const float AWAIT_END_DURATION = 500.0f;

    protected MonopolyCoolNightsAssetMap assetMap_MCN;
    protected bool bInstaSpinsEnabled;

    protected PhantomSprite pSprite_Background = new PhantomSprite();
    protected PhantomSprite pSprite_CardBackground = new PhantomSprite();
    protected PhantomSprite pSprite_AwardAll = new PhantomSprite();
    protected PhantomSprite pSprite_PickACard = new PhantomSprite();
    protected PhantomSprite pSprite_PanelIntro = new PhantomSprite();
    protected PhantomSprite pSprite_CardSparkle = new PhantomSprite();
    protected PhantomSprite pSprite_CardRays = new PhantomSprite();
    protected PhantomSprite[] pSprites_Cards;
    protected HydraPhantomButton[] pButtons_Cards;
    protected HydraPhantomButtonPalette pButtonPalette;

    protected AnimatingTileMap pAnimTileMap_ChestPick;
    protected PhantomTexture[] pTextures_ColoredPrizesNormal;
    protected PhantomTexture[] pTextures_GrayPrizesNormal;
    /// <summary>
    /// GetPrizeTextures chooses between these and the normal arrays using bUseNormalPrizes.
    /// </summary>
    protected PhantomTexture[] pTextures_ColoredPrizes2X;
    protected PhantomTexture[] pTextures_GrayPrizes2X;
    protected PhantomRect[] pRects_CardOverlays;

    /// <summary>
    /// EndBonus writes this back to 0 directly, without restarting the timer.
    /// </summary>
    private int iState = 0;
    private bool bDoingBonus = false;
    private bool bReadyToEnd = false;
    private bool bVisible = true;
    /// <summary>
    /// Set by InitBonus from its caller; chooses which texture arrays GetPrizeTextures returns.
    /// </summary>
    private bool bUseNormalPrizes = true;
    private int[] iCardPrizes;
    /// <summary>
    /// For each card, its prize's position in the dealt list, used as the index into the prize
    /// texture arrays.
    /// </summary>
    private int[] iCardPrizeTiles;
    private int iPickedCard = -1;
    /// <summary>
    /// For an Award All pick this holds the sum that PickCard computes, not the dealt value.
    /// </summary>
    private int iPrizeValue = 0;
    private float fStateTimer = 0.0f;

    public MonopolyCommunityChestBonus(MonopolyCoolNightsAssetMap assetMap, PhantomTexture pTexture_Background, AnimatingTileMap pAnimTileMap_CardBackground, AnimatingTileMap pAnimTileMap_Pick,
        PhantomTexture[] pTextures_ColoredPrizes, PhantomTexture[] pTextures_GrayPrizes, PhantomTexture pTexture_GrayCard, PhantomRect pRect_Background, PhantomRect pRect_CardBackground,
        PhantomArrayList<PhantomRect> pList_CardRects, PhantomRect[] pRects_Overlays, bool bInstaSpins)
    {
        assetMap_MCN = assetMap;
        bInstaSpinsEnabled = bInstaSpins;
        pAnimTileMap_ChestPick = pAnimTileMap_Pick;
        pTextures_ColoredPrizesNormal = pTextures_ColoredPrizes;
        pTextures_GrayPrizesNormal = pTextures_GrayPrizes;
        // Until Add2XPrizeTextures is called, 2X rounds draw the normal prize art.
        pTextures_ColoredPrizes2X = pTextures_ColoredPrizes;
        pTextures_GrayPrizes2X = pTextures_GrayPrizes;
        pRects_CardOverlays = pRects_Overlays;

        pSprite_Background.CreateFromPhantomTexture(pTexture_Background);
        pSprite_Background.SetMidPosition(pRect_Background.Center());
        pSprite_CardBackground.CreateFromAnimatingTileMap(pAnimTileMap_CardBackground);
        pSprite_CardBackground.SetMidPosition(pRect_CardBackground.Center());

        // The card count comes from the rect list, so pRects_Overlays needs at least as many
        // entries, because InitBonus indexes it for every card.
        pSprites_Cards = new PhantomSprite[pList_CardRects.Size()];
        pButtons_Cards = new HydraPhantomButton[pList_CardRects.Size()];
        pButtonPalette = new HydraPhantomButtonPalette();
        for (int i = 0; i < pSprites_Cards.Length; i++)
        {
            PhantomRect pRect = pList_CardRects.At(i);
            pSprites_Cards[i] = new PhantomSprite();
            // Cards show the plain gray card until InitBonus switches them to the chest pick
            // animation.
            pSprites_Cards[i].CreateFromPhantomTexture(pTexture_GrayCard);
            pSprites_Cards[i].SetMidPosition(pRect.Center());
            pButtons_Cards[i] = new HydraPhantomButton(pRect, pRect.Center());
            // The event ID is the card's index, which HandleCardPicked passes to PickCard.
            pButtons_Cards[i].SetEventID(i);
            pButtons_Cards[i].buttonEventHandler = HandleCardPicked;
            pButtonPalette.AddButton(pButtons_Cards[i], false);
        }
        // Buttons stay hidden and disabled until the intro state ends.
        SetCardsActive(false);
    }

    public void AddAwardAllAnimation(AnimatingTileMap pAnimTileMap_AwardAll, PhantomRect pRect)
    {
        // Sets the animation that RenderBonus draws during the Award All state.
        pSprite_AwardAll.CreateFromAnimatingTileMap(pAnimTileMap_AwardAll);
        pSprite_AwardAll.SetMidPosition(pRect.Center());
    }

    public void Add2XPrizeTextures(PhantomTexture[] pTextures_Colored, PhantomTexture[] pTextures_Gray)
    {
        pTextures_ColoredPrizes2X = pTextures_Colored;
        pTextures_GrayPrizes2X = pTextures_Gray;
    }

    public void AddPickACard(PhantomTexture pTexture, PhantomRect pRect)
    {
        pSprite_PickACard.CreateFromPhantomTexture(pTexture);
        pSprite_PickACard.SetMidPosition(pRect.Center());
    }

    public void AddCommunityChestPanelIntro(PhantomTexture pTexture, PhantomRect pRect)
    {
        pSprite_PanelIntro.CreateFromPhantomTexture(pTexture);
        pSprite_PanelIntro.SetMidPosition(pRect.Center());
    }

    public void AddCardSparkleAndRays(AnimatingTileMap pAnimTileMap_Sparkle, PhantomRect pRect_Sparkle, PhantomTexture pTexture_Rays, PhantomRect pRect_Rays)
    {
        pSprite_CardSparkle.CreateFromAnimatingTileMap(pAnimTileMap_Sparkle);
        pSprite_CardSparkle.SetMidPosition(pRect_Sparkle.Center());
        pSprite_CardRays.CreateFromPhantomTexture(pTexture_Rays);
        pSprite_CardRays.SetMidPosition(pRect_Rays.Center());
    }

    /// <summary>
    /// Deals the prizes to the cards in a random order; a prize's art is its place in the list.
    /// </summary>
    public void InitBonus(PhantomArrayList<int> pPrizes, bool bNormalPrizes, long iCredits, long iMinorJackpot, long iMajorJackpot, long iBetPerLine)
    {
        bUseNormalPrizes = bNormalPrizes;
        iCardPrizes = new int[pSprites_Cards.Length];
        iCardPrizeTiles = new int[pSprites_Cards.Length];
        for (int i = 0; i < iCardPrizes.Length; i++)
        {
            // Tiles are assigned before the shuffle; 4 prizes on 6 cards give tiles 0, 1, 2, 3, 0,
            // 1, and the prizes are read from the same positions.
            iCardPrizeTiles[i] = i % pPrizes.Size();
            iCardPrizes[i] = pPrizes.At(iCardPrizeTiles[i]);
        }
        for (int i = iCardPrizes.Length - 1; i > 0; i--)
        {
            // Both arrays are swapped with the same j, so each prize stays paired with its art.
            int j = Random.Range(0, i + 1);
            int iTemp = iCardPrizes[i]; iCardPrizes[i] = iCardPrizes[j]; iCardPrizes[j] = iTemp;
            iTemp = iCardPrizeTiles[i]; iCardPrizeTiles[i] = iCardPrizeTiles[j]; iCardPrizeTiles[j] = iTemp;
        }
        for (int i = 0; i < pSprites_Cards.Length; i++)
        {
            // Face-down cards switch to the pick animation and move onto the overlay rects, which
            // need not match the button rects.
            pSprites_Cards[i].CreateFromAnimatingTileMap(pAnimTileMap_ChestPick);
            pSprites_Cards[i].SetMidPosition(pRects_CardOverlays[i].Center());
        }
        iPickedCard = -1;
        iPrizeValue = 0;
        bReadyToEnd = false;
        bDoingBonus = true;
        // Unlike EndBonus, this goes through SetState, so the intro duration is timed from this
        // call.
        SetState(MonopolyWheelBonusEnums.COMMUNITY_STATE_INTRO);
    }

    public void UpdateBonus()
    {
        // Measured before the switch, so a state entered during this call starts timing from the
        // next call.
        float fElapsed = PhantomUtil.PhantomGetTimeMS() - fStateTimer;
        pButtonPalette.Update();
        switch (iState)
        {
            case MonopolyWheelBonusEnums.COMMUNITY_STATE_INTRO:
                if (bInstaSpinsEnabled || fElapsed >= INTRO_DURATION)
                {
                    SetState(MonopolyWheelBonusEnums.COMMUNITY_STATE_WAIT_FOR_PICK);
                    // Under insta spins the buttons stay off, and the next update picks card 0.
                    SetCardsActive(!bInstaSpinsEnabled);
                }
                break;
            case MonopolyWheelBonusEnums.COMMUNITY_STATE_WAIT_FOR_PICK:
                if (bInstaSpinsEnabled)
                    PickCard(0);
                break;
            case MonopolyWheelBonusEnums.COMMUNITY_STATE_REVEAL_PICKED_PRIZE:
                if (bInstaSpinsEnabled || fElapsed >= REVEAL_PICKED_DURATION)
                {
                    for (int i = 0; i < pSprites_Cards.Length; i++)
                    {
                        if (i != iPickedCard)
                            pSprites_Cards[i].CreateFromPhantomTexture(GetPrizeTextures(false)[iCardPrizeTiles[i]]);
                    }
                    SetState(MonopolyWheelBonusEnums.COMMUNITY_STATE_REVEAL_OTHER_PRIZES);
                }
                break;
            case MonopolyWheelBonusEnums.COMMUNITY_STATE_REVEAL_OTHER_PRIZES:
                if (bInstaSpinsEnabled || fElapsed >= REVEAL_OTHERS_DURATION)
                {
                    // Tests the card's dealt value rather than iPrizeValue, because PickCard has
                    // already replaced an Award All value with the sum.
                    if (iCardPrizes[iPickedCard] == MonopolyWheelBonusEnums.PRIZE_AWARD_ALL)
                    {
                        // The animation is queued at the current time, so it starts together with
                        // the Award All state.
                        pSprite_AwardAll.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                        SetState(MonopolyWheelBonusEnums.COMMUNITY_STATE_AWARD_ALL_ANIM);
                    }
                    else
                    {
                        SetState(MonopolyWheelBonusEnums.COMMUNITY_STATE_AWAIT_END);
                    }
                }
                break;
            case MonopolyWheelBonusEnums.COMMUNITY_STATE_AWARD_ALL_ANIM:
                if (bInstaSpinsEnabled || fElapsed >= AWARD_ALL_DURATION)
                    SetState(MonopolyWheelBonusEnums.COMMUNITY_STATE_AWAIT_END);
                break;
            case MonopolyWheelBonusEnums.COMMUNITY_STATE_AWAIT_END:
                if (bInstaSpinsEnabled || fElapsed >= AWAIT_END_DURATION)
                    bReadyToEnd = true;
                break;
        }
    }

    private void SetState(int iNewState)
    {
        iState = iNewState;
        fStateTimer = PhantomUtil.PhantomGetTimeMS();
    }

    private void SetCardsActive(bool bActive)
    {
        for (int i = 0; i < pButtons_Cards.Length; i++)
        {
            pButtons_Cards[i].SetEnabled(bActive);
            pButtons_Cards[i].SetVisible(bActive);
        }
    }

    private PhantomTexture[] GetPrizeTextures(bool bColored)
    {
        // A 2X round asking for gray art gets pTextures_GrayPrizes2X.
        if (bUseNormalPrizes)
            return bColored ? pTextures_ColoredPrizesNormal : pTextures_GrayPrizesNormal;
        return bColored ? pTextures_ColoredPrizes2X : pTextures_GrayPrizes2X;
    }

    private void HandleCardPicked(ButtonEvent e)
    {
        // Presses outside the wait-for-pick state are dropped, so only the first pick counts.
        if (iState == MonopolyWheelBonusEnums.COMMUNITY_STATE_WAIT_FOR_PICK)
            PickCard(e.eventID);
    }

    private void PickCard(int iCard)
    {
        SetCardsActive(false);
        iPickedCard = iCard;
        iPrizeValue = iCardPrizes[iCard];
        // Award All pays the sum of every positive dealt prize. Dealt prizes 2, 3 and 5 beside the
        // Award All card pay 10, and the Award All entry itself counts only if its own value is
        // positive.
        if (iPrizeValue == MonopolyWheelBonusEnums.PRIZE_AWARD_ALL)
        {
            iPrizeValue = 0;
            for (int i = 0; i < iCardPrizes.Length; i++)
            {
                if (iCardPrizes[i] > 0)
                    iPrizeValue += iCardPrizes[i];
            }
        }
        // Only the picked card turns colored here; the others stay face down until the
        // reveal-others state.
        pSprites_Cards[iCard].CreateFromPhantomTexture(GetPrizeTextures(true)[iCardPrizeTiles[iCard]]);
        // The sparkle starts as the picked card is revealed, and RenderBonus draws it in every
        // state after the intro.
        pSprite_CardSparkle.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
        SetState(MonopolyWheelBonusEnums.COMMUNITY_STATE_REVEAL_PICKED_PRIZE);
    }

    public bool DoingCommunityChestBonus()
    {
        return bDoingBonus;
    }

    public bool GetReadyToEndBonus()
    {
        return bReadyToEnd;
    }

    /// <summary>
    /// The multiplier won; it stays readable after EndBonus.
    /// </summary>
    public int GetPrizeValue()
    {
        return iPrizeValue;
    }

    public void EndBonus()
    {
        bDoingBonus = false;
        // Clearing the flag here keeps a stale ready signal from ending the next round early.
        bReadyToEnd = false;
        SetCardsActive(false);
        iState = 0;
    }

    public void ToggleVisibility()
    {
        // Only affects RenderBonus; state and timers keep running while hidden.
        bVisible = !bVisible;
    }

    public void RenderBonus()
    {
        if (!bVisible)
            return;
        pSprite_Background.Update();
        pSprite_Background.Draw();
        pSprite_CardBackground.Update();
        pSprite_CardBackground.Draw();
        // The intro draws only the panel and rays over the backgrounds, and the early return keeps
        // the cards hidden.
        if (iState == MonopolyWheelBonusEnums.COMMUNITY_STATE_INTRO)
        {
            pSprite_PanelIntro.Update();
            pSprite_PanelIntro.Draw();
            pSprite_CardRays.Update();
            pSprite_CardRays.Draw();
            return;
        }
        if (iState == MonopolyWheelBonusEnums.COMMUNITY_STATE_WAIT_FOR_PICK)
        {
            pSprite_PickACard.Update();
            pSprite_PickACard.Draw();
        }
        // Cards are drawn in every state after the intro, even after EndBonus has reset the state
        // to 0.
        for (int i = 0; i < pSprites_Cards.Length; i++)
        {
            pSprites_Cards[i].Update();
            pSprites_Cards[i].Draw();
        }
        // Drawn after the cards, so the sparkle sits on top of the picked card.
        pSprite_CardSparkle.Update();
        pSprite_CardSparkle.Draw();
        // The Award All animation is drawn only during its own state, on top of everything else.
        if (iState == MonopolyWheelBonusEnums.COMMUNITY_STATE_AWARD_ALL_ANIM)
        {
            pSprite_AwardAll.Update();
            pSprite_AwardAll.Draw();
        }
    }
}
}
