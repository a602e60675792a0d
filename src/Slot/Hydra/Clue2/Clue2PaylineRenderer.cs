using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Clue2
{
    public class Clue2PaylineRenderer : HydraPaylineRenderer
    {
        #region Class Members
        // this whole class is just to take care of a tile map animation
        private AnimatingTileMap pAnim_WhiteBox;
        private PhantomArrayList<PhantomSprite> pList_WhiteBoxSprites;
        private PhantomPoint pVector_Scale;
        #endregion
        #region methods
        //----------------------------------------------------------------------
        //
        //  Clue2PaylineRenderer
        //
        //  Constructor for Clue2's payline renderer
        //
        //  Parameters:
        //      whiteBox <--> White box tile map animation
        //      iNumReels <--> Number of white box sprites to create up front
        //      fXScale, fYScale <--> Scale of the white box sprites
        //----------------------------------------------------------------------
        public Clue2PaylineRenderer(AnimatingTileMap whiteBox, int iNumReels, float fXScale, float fYScale)
            : base(null, null)
        {
            pAnim_WhiteBox = whiteBox;
            pList_WhiteBoxSprites = new PhantomArrayList<PhantomSprite>();
            pVector_Scale = new PhantomPoint(fXScale, fYScale);

            for (int i = 0; i < iNumReels; ++i)
            {
                pList_WhiteBoxSprites.Add(CreateWhiteBoxSprite());
            }
        }

        //----------------------------------------------------------------------
        //
        // CreateWhiteBoxSprite
        //
        // Creates a sprite for the white box tile map
        //
        // Returns:
        //      PhantomSprite <--> A sprite from the white box
        //----------------------------------------------------------------------
        private PhantomSprite CreateWhiteBoxSprite()
        {
            PhantomSprite pSprite = new PhantomSprite();
            // Each sprite gets its own copy of the tile map, so the sprites animate independently.
            pSprite.CreateFromAnimatingTileMap(pAnim_WhiteBox.Clone());
            // these aren't set to mid by default
            pSprite.SetMidPosition(0.0f, 0.0f);
            // Sprites start fully transparent and only appear when CreatePayline fades them in.
            pSprite.SetFadeLevel(0.0f);
            pSprite.SetXScale(pVector_Scale.x);
            pSprite.SetYScale(pVector_Scale.y);
            return pSprite;
        }

        //----------------------------------------------------------------------
        //
        //  Update()
        //
        //  Handles necessary updates for the payline.  Typically, we'll want
        //  to update all the sprites
        //----------------------------------------------------------------------
        public override void Update()
        {
            base.Update();

            for (int i = 0; i < pList_WhiteBoxSprites.Size(); ++i)
            {
                pList_WhiteBoxSprites.At(i).Update();
            }
        }

        //----------------------------------------------------------------------
        //
        //  Draw()
        //
        //  Handles necessary draws for the payline.
        //----------------------------------------------------------------------
        public override void Draw()
        {
            base.Draw();
            for (int i = 0; i < pList_WhiteBoxSprites.Size(); ++i)
            {
                pList_WhiteBoxSprites.At(i).Draw();
            }
        }

        //----------------------------------------------------------------------
        // 
        //  CreatePayline()
        //
        //  Handles creating a payline. Sets the position and animation timing 
        //  for the white box sprites
        //
        //  Parameters:
        //      payline <--> The winning line info
        //----------------------------------------------------------------------
        public override void CreatePayline(WinningLineInfo payline)
        {
            base.CreatePayline(payline);

            int i = 0;
            PhantomArrayList<HydraSymbol> pList_Symbols;
            PhantomPoint pPosition;
            PhantomSprite pSprite;
            HydraSymbol pSym;

            float fCurrTime = PhantomUtil.PhantomGetTimeMS();

            pList_Symbols = payline.GetSymbolsInPayline();

            // When creating a payline, there are not enough whitebox sprites
            // we'll create it on the fly when required
            int iSpritesNeeded = pList_Symbols.Size() - pList_WhiteBoxSprites.Size();
            while (iSpritesNeeded-- > 0)
            {
                pList_WhiteBoxSprites.Add(CreateWhiteBoxSprite());
            }

            // Only the first winningSymbolCount boxes are placed. Any others keep whatever state
            // they had before.
            for (i = 0; i < payline.winningSymbolCount; ++i)
            {
                pSprite = pList_WhiteBoxSprites.At(i);
                pSym = pList_Symbols.At(i);
                pPosition = pSym.GetMidPosition();
                pSprite.SetMidPosition(pPosition);
                // The 0 to 1 fade and the animation start are both queued at the current time.
                pSprite.QueueFade(fCurrTime, 0.0f, 1.0f, 0.0f);
                pSprite.QueueStartAnimation(fCurrTime);
            }
        }

        //----------------------------------------------------------------------
        //
        //  Reset()
        //
        //  Handles a reset for the payline
        //----------------------------------------------------------------------
        public override void Reset()
        {
            base.Reset();
            int i = 0;
            PhantomSprite pSprite;
            float fCurrTime = PhantomUtil.PhantomGetTimeMS();

            // Reset whitebox sprites
            for (i = 0; i < pList_WhiteBoxSprites.Size(); ++i)
            {
                pSprite = pList_WhiteBoxSprites.At(i);
                // Each fade starts from the sprite's current level, so a box that is partly faded
                // in does not jump.
                pSprite.QueueFade(fCurrTime, pSprite.GetFadeLevel(), 0.0f, 0.0f);
                pSprite.QueueStopAnimation(fCurrTime);
            }
        }
        #endregion
    } //class Clue2PaylineRenderer

} //namespace RENNOTIA.Foundation.Slot.Hydra.Clue2
