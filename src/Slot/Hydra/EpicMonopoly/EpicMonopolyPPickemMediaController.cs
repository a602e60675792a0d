/*
 * Drives the visuals and sounds of a five-card pick bonus. For each of five card slots, the
 * constructor builds a looping card and a reveal animation, then inserts a color tile, a prize
 * card and a prize text sprite into them as layers. Prizes come from the pair list passed in, read
 * as value at index 0 and type at index 1, and are removed from the front. PlayShowPicked takes
 * one pair for the chosen card; PlayShowUnpicked then takes one for each still-active button, in
 * slot order. Each Play method queues timed actions starting at fTime and returns how far it
 * advanced that time.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.EpicMonopoly
{
	public class EpicMonopolyPPickemMediaController : IPickemBonusMediaController
    {
        private HydraPhantomButtonPalette pPalette_Buttons;

        private EpicMonopolyAssetMap assetMap_Base;
        private EpicMonopolyAroundTheBoardAssetMap assetMap_ATB;

        /// <summary>
        /// Multiplies every credit prize in GetPrizeText. It defaults to 1, but the constructor
        /// overwrites it.
        /// </summary>
        private int iWheelMultiplier = 1;

        /// <summary>
        /// Tile shown on the color sprites for the intro and for the picked card; unpicked cards
        /// switch to tile 8.
        /// </summary>
        private int iPropertyColorType;

        private PhantomSprite pSprite_PPSound = new PhantomSprite();
        private PhantomSprite[] pSprites_PPSpinningPrizes = new PhantomSprite[5];
        private PhantomSprite[] pSprites_PPCardReveal = new PhantomSprite[5];

        private PhantomSprite[] pSprites_PPPrizeCards = new PhantomSprite[5];
        private PhantomSprite[] pSprites_PPPrizeFonts = new PhantomSprite[5];
        private PhantomSprite[] pSprites_PPColors = new PhantomSprite[5];

        /// <summary>
        /// The pair taken by the latest PlayShowPicked. ShouldPickAgain reads it, so it is null
        /// until the first pick.
        /// </summary>
        private int[] iWinningPrizeArray;
        private PhantomArrayList<int[]> pList_Prizes = new PhantomArrayList<int[]>();

        /// <summary>
        /// Bet per line, passed to the money formatter as pennies, by which credit prizes are
        /// scaled.
        /// </summary>
        private long m_iBetPerLine = 1;

        public EpicMonopolyPPickemMediaController(EpicMonopolyAssetMap assetMap_Base, EpicMonopolyAroundTheBoardAssetMap assetMap_ATB, HydraPhantomButtonPalette pPalette, PhantomArrayList<int[]> pList, int iPropertyColorType, int iWheelMultiplier, long m_iBetPerLine)
        {
            this.assetMap_Base = assetMap_Base;
            this.assetMap_ATB = assetMap_ATB;

            pPalette_Buttons = pPalette;

            this.iPropertyColorType = iPropertyColorType;
            this.iWheelMultiplier = iWheelMultiplier;

            pList_Prizes = pList;

            this.m_iBetPerLine = m_iBetPerLine;

            InitPhantomSprites();
        }

        /// <summary>
        /// Slot i sits at coordinate 140 + i for both animations, and every prize text is fitted to
        /// the width of rect 145. The color sprite goes into layer 3 of the loop and layer 2 of the
        /// reveal. The prize card goes into layer 3 and the text into layer 4 of the reveal. Update
        /// and Draw call only the loop and reveal sprites.
        /// </summary>
        private void InitPhantomSprites()
        {
            for (int i = 0; i < 5; i++)
            {
                pSprites_PPCardReveal[i] = new PhantomSprite();
                pSprites_PPCardReveal[i].CreateFromAnimatingTileMap(assetMap_ATB.aeComp_PPReveal.Clone());
                // Both animations start fully faded; PlayIntro fades the loops in, and the reveals
                // fade in when a card is shown.
                pSprites_PPCardReveal[i].SetFadeLevel(0f);
                pSprites_PPCardReveal[i].SetMidPosition(assetMap_Base.coords_EpicMonopoly.GetMidPoint(140 + i));

                pSprites_PPSpinningPrizes[i] = new PhantomSprite();
                pSprites_PPSpinningPrizes[i].CreateFromAnimatingTileMap(assetMap_ATB.aeComp_PPLoop.Clone());
                pSprites_PPSpinningPrizes[i].SetFadeLevel(0f);
                pSprites_PPSpinningPrizes[i].SetMidPosition(assetMap_Base.coords_EpicMonopoly.GetMidPoint(140 + i));

                pSprites_PPPrizeCards[i] = new PhantomSprite();
                pSprites_PPPrizeCards[i].CreateFromTileMap(assetMap_ATB.pTileMap_PPPrize);

                pSprites_PPColors[i] = new PhantomSprite();
                pSprites_PPColors[i].CreateFromTileMap(assetMap_ATB.pTileMap_PPColors);
                pSprites_PPColors[i].SetCurrentTile(i);

                pSprites_PPPrizeFonts[i] = new PhantomSprite();
                pSprites_PPPrizeFonts[i].CreateFromText(string.Empty, assetMap_Base.pFont_PropertyGold);
                pSprites_PPPrizeFonts[i].SetDrawWithinWidth(assetMap_Base.coords_EpicMonopoly.GetRect(145).w);

                pSprites_PPPrizeFonts[i].SetScale(0.9f);

                ((AnimatingAEComposition)pSprites_PPSpinningPrizes[i].GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(3, pSprites_PPColors[i], false);

                ((AnimatingAEComposition)pSprites_PPCardReveal[i].GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(2, pSprites_PPColors[i], false);
                ((AnimatingAEComposition)pSprites_PPCardReveal[i].GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(3, pSprites_PPPrizeCards[i], false);
                ((AnimatingAEComposition)pSprites_PPCardReveal[i].GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(4, pSprites_PPPrizeFonts[i], false);
            }
        }

        private PhantomSample GetPickCardSample()
        {
            return assetMap_ATB.pSample_en_US_ATB_PickACard1;
        }

        /// <summary>
        /// Type -2 uses tile 1 when picked and tile 3 when unpicked; any other type uses tiles 0
        /// and 2.
        /// </summary>
        private int GetTileToDisplay(int iPrizeType, bool bIsWinning)
        {
            if (iPrizeType == -2)
            {
                return bIsWinning ? 1 : 3;
            }

            return bIsWinning ? 0 : 2;
        }

        /// <summary>
        /// Only a type -2 pick plays a sound, one of three clips chosen at random. The return value
        /// is the clip length plus 250, or 500 when nothing plays; PlayShowPicked adds it to its
        /// duration.
        /// </summary>
        private float PlayWinningSound(float fTime, int iPrizeType)
        {
            PhantomSample pSample = null;

            if (iPrizeType == -2)
            {
                switch (Random.Range(0, 3))
                {
                    case 0: pSample = assetMap_Base.pSample_en_US_PickAgain1; break;
                    case 1: pSample = assetMap_Base.pSample_en_US_PickAgain2; break;
                    case 2: pSample = assetMap_Base.pSample_en_US_PickAgain3; break;
                    default:
                        break;
                }

            }

            if (pSample != null)
            {
                pSprite_PPSound.QueuePlaySound(fTime, pSample, false);

                return pSample.GetSampleLength() + 250;
            }

            return 500;
        }

        /// <summary>
        /// Type -2 shows the value as a multiplier, so 3 becomes 3x. Any other type shows credits
        /// of value times iWheelMultiplier times m_iBetPerLine; for example, 10 x 2 x 25 gives 500
        /// pennies.
        /// </summary>
        private string GetPrizeText(int iPrizeType, int iPrizeValue)
        {
            string iPrizeText = string.Empty;

            if (iPrizeType == -2)
            {
                iPrizeText = iPrizeValue.ToString() + "x";
            }
            else
            {
                iPrizeText = HydraUtil.GetMoneyStringFromPennies(iPrizeValue * iWheelMultiplier * m_iBetPerLine, true, m_iBetPerLine >= 100, true, 1);
            }

            return iPrizeText;
        }

        public void Update()
        {
            pSprite_PPSound.Update();

            for (int i = 0; i < 5; i++)
            {
                pSprites_PPSpinningPrizes[i].Update();
                pSprites_PPCardReveal[i].Update();
            }
        }

        public void Draw()
        {
            for (int i = 0; i < 5; i++)
            {
                pSprites_PPSpinningPrizes[i].Draw();
                pSprites_PPCardReveal[i].Draw();
            }
        }

        public void ResetGFX()
        {
        }

        public float PlayIntro(float fTime)
        {
            // Waits 700, then fades each loop in over 50 and starts it, with the five cards
            // staggered 50 apart. The returned duration is 700 + 5 x 50 = 950.
            float fInitialTime = fTime;
            float fRenderTime = 50;

            int i = 0;

            fTime += 700;

            for (i = 0; i < 5; i++)
            {
                pSprites_PPSpinningPrizes[i].QueueFade(fTime, 0, 1, fRenderTime);
                pSprites_PPSpinningPrizes[i].QueueStartAnimation(fTime);

                pSprites_PPColors[i].QueueTileMapAnimation(fTime, iPropertyColorType, iPropertyColorType, 0);

                fTime += fRenderTime;
            }

            return fTime - fInitialTime;
        }

        public float PlayActivateButtons(float fTime)
        {
            // Queues the pick prompt without advancing the time, so this returns 0.
            float fInitialTime = fTime;

            pSprite_PPSound.QueuePlaySound(fTime, GetPickCardSample());

            return fTime - fInitialTime;
        }

        public float PlayShowPicked(float fTime, int iWinningID)
        {
            // Must run before PlayShowUnpicked, because it takes the front pair for the picked
            // card. The loop shrinks to nothing over 500, then the reveal grows in with gold text
            // and the winning tile. The duration also adds the reveal animation length and the
            // PlayWinningSound time.
            float fInitialTime = fTime;
            float fRenderTime = 500;

            iWinningPrizeArray = pList_Prizes.PopFront();

            int iPrizeType = iWinningPrizeArray[1];
            int iPrizeValue = iWinningPrizeArray[0];

            pSprites_PPSpinningPrizes[iWinningID].QueueScale(fTime, pSprites_PPSpinningPrizes[iWinningID].GetScale(), 0, fRenderTime);
            fTime += fRenderTime;

            pSprites_PPCardReveal[iWinningID].QueueScale(fTime, 0, 1, fRenderTime);
            // Play starts this sound at call time, not at the queued fTime.
            assetMap_ATB.pSample_ATBPropertyCardReveal.Play();
            pSprites_PPCardReveal[iWinningID].QueueFade(fTime, 1, 0, 500);

            pSprites_PPPrizeFonts[iWinningID].SetFont(assetMap_Base.pFont_PropertyGold);
            pSprites_PPPrizeFonts[iWinningID].SetText(GetPrizeText(iPrizeType, iPrizeValue));
            pSprites_PPPrizeFonts[iWinningID].QueueFade(fTime, 0, 1, 0);
            pSprites_PPPrizeFonts[iWinningID].SetScale(0.9f);

            pSprites_PPPrizeCards[iWinningID].QueueChangeTilemap(fTime, assetMap_ATB.pTileMap_PPPrize);
            pSprites_PPPrizeCards[iWinningID].QueueTileMapAnimation(fTime, GetTileToDisplay(iPrizeType, true), GetTileToDisplay(iPrizeType, true), 0);

            pSprites_PPCardReveal[iWinningID].QueueFade(fTime, 0, 1, fRenderTime);
            pSprites_PPCardReveal[iWinningID].QueueStartAnimation(fTime);

            pSprites_PPColors[iWinningID].QueueTileMapAnimation(fTime, iPropertyColorType, iPropertyColorType, 0);

            fTime += pSprites_PPCardReveal[iWinningID].GetAnimatingTileMap().GetAnimationDuration();

            fTime += PlayWinningSound(fTime, iPrizeType);

            return fTime - fInitialTime;
        }

        public float PlayShowUnpicked(float fTime)
        {
            // Starts 1000 after fTime and reveals each slot whose button is still active, taking
            // the next pair for each in slot order. The list must therefore hold one pair per
            // remaining button. The total returned is 1000 + the reveal length of the last active
            // slot + 2000.
            float fInitialTime = fTime;
            float renderDelta = 1000;
            float maxAnimDuration = 0;

            fTime += renderDelta;
            for (int i = 0; i < 5; i++)
            {
                if (pPalette_Buttons.GetChildActive(i))
                {
                    int[] clPrize = pList_Prizes.PopFront();

                    int iEntryType = clPrize[1];
                    int iEntryValue = clPrize[0];

                    pSprites_PPPrizeFonts[i].SetFont(assetMap_Base.pFont_PropertyGrey);
                    pSprites_PPPrizeFonts[i].SetText(GetPrizeText(iEntryType, iEntryValue));

                    pSprites_PPPrizeCards[i].QueueChangeTilemap(fTime, assetMap_ATB.pTileMap_PPPrize);
                    pSprites_PPPrizeCards[i].QueueTileMapAnimation(fTime, GetTileToDisplay(iEntryType, false), GetTileToDisplay(iEntryType, false), 0);

                    // Tile 8 replaces the property color on unpicked cards.
                    pSprites_PPColors[i].QueueTileMapAnimation(fTime, 8, 8, 0);

                    pSprites_PPSpinningPrizes[i].QueueScale(fTime, pSprites_PPSpinningPrizes[i].GetScale(), 0, 350);

                    pSprites_PPCardReveal[i].QueueScale(fTime, 0, 0.8f, 500);
                    pSprites_PPCardReveal[i].QueueFade(fTime, 0, 1, 500);
                    pSprites_PPCardReveal[i].QueueStartAnimation(fTime);

                    maxAnimDuration = pSprites_PPCardReveal[i].GetAnimatingTileMap().GetAnimationDuration();
                }
            }

            fTime += maxAnimDuration;
            fTime += renderDelta * 2;

            return fTime - fInitialTime;
        }

        public float PlayOutro(float fTime)
        {
            // Queues a 250 fade-out of every loop from its current fade level, but returns 0, so
            // the next step starts without waiting for the fade.
            float fInitialTime = fTime;
            float fRenderTime = 250;

            int i = 0;

            for (i = 0; i < 5; i++)
            {
                pSprites_PPSpinningPrizes[i].QueueFade(fTime, pSprites_PPSpinningPrizes[i].GetFadeLevel(), 0, fRenderTime);
            }

            return fTime - fInitialTime;
        }

        public float PlayPayAndLeave(float fTime)
        {
            return 0f;
        }

        public void DeInit()
        {
            // Releases the sound sprite and all five sprites built for each slot in
            // InitPhantomSprites.
            pSprite_PPSound.nullPointers();

            for (int i = 0; i < 5; i++)
            {
                pSprites_PPCardReveal[i].nullPointers();

                pSprites_PPColors[i].nullPointers();
                pSprites_PPPrizeCards[i].nullPointers();
                pSprites_PPPrizeFonts[i].nullPointers();

                pSprites_PPSpinningPrizes[i].nullPointers();
            }
        }

        public bool ShouldPickAgain(int iWinningID)
        {
            // Reads the pair stored by the latest PlayShowPicked; iWinningID is not consulted. A
            // type -2 pick, the one shown as a multiplier, allows another pick.
            if (iWinningPrizeArray[1] == -2)
            {
                return true;
            }

            return false;
        }
    }
}
