/*
 * Extends the Hydra dashboard with a colour for each mode and meter, four layers of extra sprites
 * per mode, and a per-frame fit of meters 6 and 7 inside meter 5's width. InitializeVariables
 * builds the colour table and the sprite lists. ActivateMeter then applies the stored colour and,
 * for meter 5, records the rectangle that Update later reads. Update refits meters 6 and 7 for the
 * current mode and ticks the sprites of every mode. Draw renders only the current mode's layers,
 * interleaved with the base texture, meter and button passes.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015
{
    public class OriginalIPDashboard : HydraDashboard
    {
        /// <summary>
        /// Rectangle of meter 5, set by ActivateMeter; Update uses its width as the space meters 6
        /// and 7 must share.
        /// </summary>
        PhantomRect pRect_CenterMessage;

        /// <summary>
        /// Indexed [mode][meter]. Colours are kept even for meters not yet activated, so
        /// ActivateMeter can apply them later.
        /// </summary>
        protected PhantomColor[][] pColors_MeterColors;

        /// <summary>
        /// Subtracted from the center width before meters 6 and 7 are fitted, leaving a margin;
        /// SetTextBuffer replaces it.
        /// </summary>
        float f_TextBuffer = 0.009375f;

        /// <summary>
        /// First index is the mode (Update walks 0–3), second the layer constant from
        /// OriginalIPDashboardEnums; both are sized by LAYER_COUNT, which is 4.
        /// </summary>
        protected PhantomArrayList<PhantomSprite>[][] pLists_Sprites = new PhantomArrayList<PhantomSprite>[OriginalIPDashboardEnums.LAYER_COUNT][];

        protected override void InitializeVariables()
        {
            base.InitializeVariables();

            InitMeterColorsArray();
            InitSpriteLists();
        }

        protected void InitSpriteLists()
        {
            for (int i = 0; i < OriginalIPDashboardEnums.LAYER_COUNT; i++)
            {
                pLists_Sprites[i] = new PhantomArrayList<PhantomSprite>[OriginalIPDashboardEnums.LAYER_COUNT];
                for (int j = 0; j < OriginalIPDashboardEnums.LAYER_COUNT; j++)
                {
                    pLists_Sprites[i][j] = new PhantomArrayList<PhantomSprite>();
                }
            }
        }

        protected virtual void InitMeterColorsArray()
        {
            pColors_MeterColors = new PhantomColor[4][];
            for (int i = 0; i < 4; i++)
            {
                pColors_MeterColors[i] = new PhantomColor[9];
                for (int j = 0; j < 9; j++)
                {
                    pColors_MeterColors[i][j] = new PhantomColor(1, 1, 1);
                }
            }
        }

        public virtual void SetMeterColor(int iMode, int iMeter, PhantomColor pColor)
        {
            pColors_MeterColors[iMode][iMeter] = pColor;

            // A colour set before the meter is activated is only stored here and is applied later
            // by ActivateMeter.
            if (pMeters[iMode][iMeter] != null)
                pMeters[iMode][iMeter].SetColor(pColor);
        }

        public virtual void SetAllMeterColors(PhantomColor[][] pColors)
        {
            // Keeps the caller's array itself, so it must be at least 4 by 9, and later changes
            // the caller makes to it show up in ActivateMeter's lookups.
            pColors_MeterColors = pColors;

            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 9; j++)
                {
                    if (pMeters[i][j] != null)
                        pMeters[i][j].SetColor(pColors_MeterColors[i][j]);
                }
            }
        }

        public override void ActivateMeter(int iMode, int iMeterType, PhantomFont pFont, PhantomRect prLocation)
        {
            base.ActivateMeter(iMode, iMeterType, pFont, prLocation);

            pMeters[iMode][iMeterType].SetColor(pColors_MeterColors[iMode][iMeterType]);

            // Hard-Coded?  Yeah!  I think it's okay.
            if (iMeterType == 5)
            {
                pRect_CenterMessage = prLocation;
            }

            // Hard-Coded?  Yeah!  I think it's okay.
            if (iMeterType == 6)
            {
                // Meter 6 is anchored at the rectangle's left edge and meter 7 at its right edge,
                // both centred vertically, so Update can cap their widths without moving their
                // outer anchors.
                pMeters[iMode][iMeterType].SetLeftAligned();
                pMeters[iMode][iMeterType].SetMidPosition(new PhantomPoint(prLocation.x, prLocation.Center().y));
            }
            // Hard-Coded?  Yeah!  I think it's okay.
            else if (iMeterType == 7)
            {
                pMeters[iMode][iMeterType].SetRightAligned();
                pMeters[iMode][iMeterType].SetMidPosition(new PhantomPoint(prLocation.x + prLocation.w, prLocation.Center().y));
            }
        }

        public override void Update()
        {
            base.Update();

            //Hacked in dynamic width control.  Since Winnings and Win Count meters could encroach on the Center Message, they need to shrink and fit within the center's width.
            if (pMeters[GetMode()][7] != null && pMeters[GetMode()][6] != null && pMeters[GetMode()][5] != null)
            {
                // reset back to noraml size first
                pMeters[GetMode()][6].SetXScale(1f);
                pMeters[GetMode()][7].SetXScale(1f);

                float fWinTotalTextWidth = pMeters[GetMode()][6].GetCurrentTextWidth();
                float fWinCountTextWidth = pMeters[GetMode()][7].GetCurrentTextWidth();

                // Example: with a center width of 0.5 and the default buffer, both meters together
                // must fit in 0.490625.
                float fMaxPossibleCenterWidth = pRect_CenterMessage.w - f_TextBuffer;

                //Ah shucks, this code only applies to horizontal meters...
                if (fWinTotalTextWidth + fWinCountTextWidth > fMaxPossibleCenterWidth)
                {
                    // Both widths are scaled by the same factor, keeping their ratio: widths 0.4
                    // and 0.2 (sum 0.6) against 0.490625 give a factor of about 0.818, so caps of
                    // about 0.327 and 0.164.
                    pMeters[GetMode()][6].SetDrawWithinWidth(fMaxPossibleCenterWidth / (fWinTotalTextWidth + fWinCountTextWidth) * fWinTotalTextWidth);
                    pMeters[GetMode()][7].SetDrawWithinWidth(fMaxPossibleCenterWidth / (fWinTotalTextWidth + fWinCountTextWidth) * fWinCountTextWidth);
                }
                else
                {
                    // just use what we have
                    pMeters[GetMode()][6].SetDrawWithinWidth(fWinTotalTextWidth);
                    // When they already fit, each cap is simply its own text width.
                    pMeters[GetMode()][7].SetDrawWithinWidth(fWinCountTextWidth);
                }

            }

            //Update all the SpriteArrays.
            for (int i = 0; i < 4; i++)
            {
                // Covers all four modes, not only the current one, so sprites of other modes are
                // updated too.
                for (int j = 0; j < OriginalIPDashboardEnums.LAYER_COUNT; j++)
                {
                    for (int k = 0; k < pLists_Sprites[i][j].Size(); k++)
                    {
                        pLists_Sprites[i][j].At(k).Update();
                    }
                }
            }
        }

        public override void Draw()
        {
            // Base Draw is not called, so these calls are the whole draw; nothing is drawn while
            // bDashboardVisible is false.
            if (bDashboardVisible)
            {
                //These are all the layers that may need to be rendered
                RenderListsOfSprites(OriginalIPDashboardEnums.LAYER_PreTextures);
                // Each layer list is drawn at a fixed point in the order: PreTextures before the
                // textures, PreMeters before the meters, PreButtons before the buttons and
                // PostButtons last.
                RenderTextureSprites();
                RenderListsOfSprites(OriginalIPDashboardEnums.LAYER_PreMeters);
                RenderMeterSprites();
                RenderListsOfSprites(OriginalIPDashboardEnums.LAYER_PreButtons);
                RenderButtons();
                RenderListsOfSprites(OriginalIPDashboardEnums.LAYER_PostButtons);
            }
        }

        protected void RenderListsOfSprites(int iLayer)
        {
            // Only the current mode's list for the given layer is drawn.
            for (int i = 0; i < pLists_Sprites[GetMode()][iLayer].Size(); i++)
            {
                pLists_Sprites[GetMode()][iLayer].At(i).Draw();
            }
        }

        public void SetTextBuffer(float newBuffer)
        {
            f_TextBuffer = newBuffer;
        }

        /// <summary>
        /// The same sprite added twice is updated and drawn twice.
        /// </summary>
        public void ActivateSpriteElements(int iMode, int iLayer, PhantomSprite sprite)
        {
            pLists_Sprites[iMode][iLayer].Add(sprite);
        }
    }
}
