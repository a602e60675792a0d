/*
 * Shows a cashout panel where the player takes five times a bonus amount, gambles it with a spin,
 * or cancels. The constructor builds every sprite and button hidden. InitInterface shows the
 * background, one bill picked at random from six, both amounts and the buttons, then sets the
 * state to waiting. Each button handler hides everything again and stores its choice in one
 * integer state, which the caller reads through GetCashoutState. Update and Draw must run every
 * frame so the sprites and the button palette advance and render.
 */
using UnityEngine;

using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyCoolNights
{
public class MonopolyCashoutInterface
{

//Initialization related
    protected PhantomSprite pSprite_Background = new PhantomSprite();
    protected PhantomSprite[] pSprite_MonopolyMoney;
    protected PhantomSprite pSprite_MonopolyMoneyFont = new PhantomSprite();
    protected PhantomSprite pSprite_5xPayoutFont = new PhantomSprite();
    protected HydraPhantomButton pButton_Spin;
    protected HydraPhantomButton pButton_5xCashout;
    protected HydraPhantomButton pButton_Cancel;
    protected HydraPhantomButtonPalette pButtonPallet;

//Operation related
    private int iActiveMonopolyMoney = -1;
    /// <summary>
    /// Holds an EnumCashoutStates value cast to int, or -1 before the first InitInterface. After
    /// the panel closes it keeps the last choice until InitInterface sets it back to waiting.
    /// </summary>
    private int iCashoutState = -1;

public MonopolyCashoutInterface(MonopolyCoolNightsAssetMap assetMap)
{
    //create the background
    pSprite_Background.CreateFromAnimatingTileMap(assetMap.pAnimTileMap_CashoutBackground);
    pSprite_Background.SetMidPosition(assetMap.coordLoader_MCN.GetMidPoint(MonopolyCoolNightsConstants.EnumCashout.eCashout_Ladder));
    pSprite_Background.SetFadeLevel(0);
    pSprite_Background.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());

    //create the full monopoly bill
    pSprite_MonopolyMoney = new PhantomSprite[6];
    for (int i = 0; i < 6; i++)
    {
        pSprite_MonopolyMoney[i] = new PhantomSprite();
        pSprite_MonopolyMoney[i].CreateFromPhantomTexture(assetMap.pTextures_SpinMeterBill[i]);
        pSprite_MonopolyMoney[i].SetFadeLevel(0);
        pSprite_MonopolyMoney[i].SetMidPosition(assetMap.coordLoader_MCN.GetMidPoint(MonopolyCoolNightsConstants.EnumCashout.eCashoutBill_1));
        
    }

    //create the money fonts
    pSprite_MonopolyMoneyFont.CreateFromText(string.Empty, assetMap.pFont_BonusTallyBillFont);
    pSprite_MonopolyMoneyFont.SetMidPosition(assetMap.coordLoader_MCN.GetMidPoint(MonopolyCoolNightsConstants.EnumCashout.eCashoutText_Monopoly));
    pSprite_MonopolyMoneyFont.SetDrawWithinWidth(assetMap.coordLoader_MCN.GetRect(MonopolyCoolNightsConstants.EnumCashout.eCashoutText_Monopoly).w);
    pSprite_MonopolyMoneyFont.SetFadeLevel(0); 
    
    pSprite_5xPayoutFont.CreateFromText(string.Empty, assetMap.pFont_BaseMeterFont);
    pSprite_5xPayoutFont.SetMidPosition(assetMap.coordLoader_MCN.GetMidPoint(MonopolyCoolNightsConstants.EnumCashout.eCashoutText5XPayout));
    pSprite_5xPayoutFont.SetDrawWithinWidth(assetMap.coordLoader_MCN.GetRect(MonopolyCoolNightsConstants.EnumCashout.eCashoutText5XPayout).w);
    pSprite_5xPayoutFont.SetFadeLevel(0); 


    
    // Each button uses one texture for three of its four states and an MO texture in the third
    // slot. Its handler is one of the private methods below.
    pButtonPallet = new HydraPhantomButtonPalette();
    PhantomRect altRect;

    //5x button
    altRect = assetMap.coordLoader_MCN.GetRect(MonopolyCoolNightsConstants.EnumCashout.eCashoutTake5XWin);
    pButton_5xCashout = new HydraPhantomButton(altRect, altRect.Center(), assetMap.pTexture_CashoutTakeWin, assetMap.pTexture_CashoutTakeWin, assetMap.pTexture_CashoutTakeWinMO, assetMap.pTexture_CashoutTakeWin);
    pButton_5xCashout.buttonEventHandler = TakeCash;
    pButtonPallet.AddButton(pButton_5xCashout, false);
    
    //cancel button
    altRect = assetMap.coordLoader_MCN.GetRect(MonopolyCoolNightsConstants.EnumCashout.eCashoutCancel);
    pButton_Cancel = new HydraPhantomButton(altRect, altRect.Center(),assetMap.pTexture_CashoutCancel, assetMap.pTexture_CashoutCancel, assetMap.pTexture_CashoutCancelMO, assetMap.pTexture_CashoutCancel);
    
    pButton_Cancel.buttonEventHandler = Cancel;
    pButtonPallet.AddButton(pButton_Cancel, false);


    //Spin Button
    altRect = assetMap.coordLoader_MCN.GetRect(MonopolyCoolNightsConstants.EnumCashout.eCashoutGambleButton);
    pButton_Spin = new HydraPhantomButton(altRect, altRect.Center(), assetMap.pTexture_CashoutSpin, assetMap.pTexture_CashoutSpin, assetMap.pTexture_CashoutSpinMO, assetMap.pTexture_CashoutSpin);
    pButton_Spin.buttonEventHandler = Spin;
    pButtonPallet.AddButton(pButton_Spin, false);

    // The palette starts inactive and hidden, so no button responds before InitInterface.
    pButtonPallet.SetActive(false);
    pButtonPallet.SetVisible(false);
}

public void InitInterface(long l64_MonopolyMoney, long betPerLine)
{
    // Unity's integer Random.Range excludes the upper bound, so this gives 0 to 5, one index per
    // bill.
    iActiveMonopolyMoney = Random.Range(0, 6);

    pSprite_Background.SetFadeLevel(1); pSprite_MonopolyMoney[iActiveMonopolyMoney].SetFadeLevel(1); 
    pSprite_MonopolyMoneyFont.SetFadeLevel(1); 
    // The second argument is true once betPerLine is 100 or more.
    pSprite_MonopolyMoneyFont.SetText(PhantomUtil.GetAbbreviatedMoneyStringFromPennies(l64_MonopolyMoney, betPerLine >= 100, true, 1));
    pSprite_5xPayoutFont.SetFadeLevel(1); 
    // The five-times figure is multiplied before formatting, so an amount of 250 is formatted as
    // 1250.
    pSprite_5xPayoutFont.SetText(PhantomUtil.GetAbbreviatedMoneyStringFromPennies(l64_MonopolyMoney * 5, betPerLine >= 100, true, 1));
    
    pButtonPallet.SetActive(true);
    pButtonPallet.SetVisible(true);

    iCashoutState = (int)MonopolyCoolNightsConstants.EnumCashoutStates.eCashoutWaiting;        
}


/// <summary>
/// Undoes the fades and palette settings made by InitInterface but leaves iCashoutState unchanged.
/// Each handler sets the state after calling this.
/// </summary>
private void CloseInterface()
{
    pSprite_Background.SetFadeLevel(0);
    pSprite_MonopolyMoney[iActiveMonopolyMoney].SetFadeLevel(0);
    
    pSprite_MonopolyMoneyFont.SetFadeLevel(0);
    pSprite_5xPayoutFont.SetFadeLevel(0);

    pButtonPallet.SetActive(false);
    pButtonPallet.SetVisible(false);            
}

private void TakeCash(ButtonEvent e)
{
    CloseInterface();
    iCashoutState = (int)MonopolyCoolNightsConstants.EnumCashoutStates.eCashoutTakeWin;
}

private void Cancel(ButtonEvent e)
{
    CloseInterface();
    iCashoutState = (int)MonopolyCoolNightsConstants.EnumCashoutStates.eCashoutCancel;
}


private void Spin(ButtonEvent e)
{
    CloseInterface();
    iCashoutState = (int)MonopolyCoolNightsConstants.EnumCashoutStates.eCashoutGamble;
}

public int GetCashoutState()
{
    return iCashoutState;
}

public void Update()
{
    pSprite_5xPayoutFont.Update();
    pSprite_Background.Update();
    // All six bills are updated, including the five left at fade level 0.
    for(int i = 0; i < 6; i++)
    {   
        pSprite_MonopolyMoney[i].Update();       
    }
    pSprite_MonopolyMoneyFont.Update();

    pButtonPallet.Update();
}

public void Draw()
{
    // Items are drawn in this order, with the button palette last.
    pSprite_Background.Draw();
    pSprite_5xPayoutFont.Draw();
    for(int i = 0; i < 6; i++)
    {
        pSprite_MonopolyMoney[i].Draw();
    }
    pSprite_MonopolyMoneyFont.Draw();
    pButtonPallet.Draw(null);
}

}


}//namespace
