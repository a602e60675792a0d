/*
 * Wraps two badge sprites built from one animating composition. The constructor tints five layers
 * of the given composition, clones it for the second badge and tints the clone the same way, then
 * wraps each composition in a sprite at the origin. The font setters splice a font sprite into
 * each badge's FREE_GAMES_FONT layer. The amount setters then write text into that sprite and
 * switch layers to show the free-games mode, and the secondary badge can instead be switched to a
 * multiplier mode. The caller positions the badges by midpoint and must call Update and Draw each
 * frame, which forward to both sprites, primary first.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.KoozaCyriMex
{
    public class KoozaCyriMexWheelOfDeathWheelBadges
    {
        private PhantomSprite pSprite_PrimaryBadge; // Sprite that owns the anim AEComp
        /// <summary>
        /// Only stored and handed back through its getter; no method in this class reads it.
        /// </summary>
        private int primaryBadgeFontCoord;
        private PhantomSprite pSprite_PrimaryFreeGamesFont; // The sprite to dispay on the primary badge as the free games font
        /// <summary>
        /// The composition passed to the constructor and wrapped by the primary sprite; later layer
        /// changes reach it through the sprite's GetAEComp().
        /// </summary>
        private AnimatingAEComposition primaryAEComp;
        /// <summary>
        /// Last value passed to SetPrimaryBadgeFreeGamesAmount, or zero until that is called.
        /// </summary>
        private int primaryFreeGamesAmount;

        private PhantomSprite pSprite_SecondaryBadge; // Sprite that owns the anim AEComp
        private int secondaryBadgeFontCoord;
        private PhantomSprite pSprite_SecondaryFreeGamesFont; // The sprite to dispay on the secondary badge as the free games font
        /// <summary>
        /// Made by cloning the constructor's composition and then recoloured on its own.
        /// </summary>
        private AnimatingAEComposition secondaryAEComp;
        private int secondaryFreeGamesAmount;

        /// <summary>
        /// color is applied to layers 0 through 4 of each composition, and any layers past 4 keep
        /// their own colour. Both sprites start at a default PhantomPoint with 0.0f, so callers
        /// place them afterwards with the midpoint setters.
        /// </summary>
        public KoozaCyriMexWheelOfDeathWheelBadges( AnimatingAEComposition aEComp, PhantomColor color )
        {
            primaryAEComp = aEComp;

            primaryAEComp.SetColorForLayer( 0, color );
            primaryAEComp.SetColorForLayer( 1, color );
            primaryAEComp.SetColorForLayer( 2, color );
            primaryAEComp.SetColorForLayer( 3, color );
            primaryAEComp.SetColorForLayer( 4, color );

            pSprite_PrimaryBadge = PhantomSpriteFactory.CreateAnimatingAECompSprite( primaryAEComp, new PhantomPoint(), 0.0f );

            // The clone's layers are tinted again here instead of relying on whatever colour the
            // clone carried over from the primary.
            secondaryAEComp = aEComp.Clone() as  AnimatingAEComposition;
            secondaryAEComp.SetColorForLayer( 0, color );
            secondaryAEComp.SetColorForLayer( 1, color );
            secondaryAEComp.SetColorForLayer( 2, color );
            secondaryAEComp.SetColorForLayer( 3, color );
            secondaryAEComp.SetColorForLayer( 4, color );

            pSprite_SecondaryBadge = PhantomSpriteFactory.CreateAnimatingAECompSprite( secondaryAEComp, new PhantomPoint(), 0.0f );
        }

        /// <summary>
        /// Puts the primary badge in free-games mode. SetPrimaryBadgeFreeGamesFont must have run
        /// first, because pSprite_PrimaryFreeGamesFont is assigned only there and SetText is called
        /// on it. The number is shown as its decimal string, so 12 becomes "12".
        /// </summary>
        public void SetPrimaryBadgeFreeGamesAmount( int nNumberOfFreeGames )
        {
            pSprite_PrimaryFreeGamesFont.SetText( nNumberOfFreeGames.ToString() );
            AnimatingAEComposition pAEComp = pSprite_PrimaryBadge.GetAEComp();

            // Passing false clears the disabled flag, so the font, congratulation and
            // FREE_GAMES_FONT_1 layers show while FREE_GAMES_FONT_2 to _5 are hidden. The full set
            // is written on every call, so the result does not depend on the badge's earlier mode.
            pAEComp.SetLayerDisabled( (int)KoozaCyriMexWheelOfDeathWheelLayerIndex.FREE_GAMES_FONT, false );
            pAEComp.SetLayerDisabled( (int)KoozaCyriMexWheelOfDeathWheelLayerIndex.CONGRATULATION_FONT, false );
            pAEComp.SetLayerDisabled( (int)KoozaCyriMexWheelOfDeathWheelLayerIndex.FREE_GAMES_FONT_1, false );
            pAEComp.SetLayerDisabled( (int)KoozaCyriMexWheelOfDeathWheelLayerIndex.FREE_GAMES_FONT_2, true );
            pAEComp.SetLayerDisabled( (int)KoozaCyriMexWheelOfDeathWheelLayerIndex.FREE_GAMES_FONT_3, true );
            pAEComp.SetLayerDisabled( (int)KoozaCyriMexWheelOfDeathWheelLayerIndex.FREE_GAMES_FONT_4, true );
            pAEComp.SetLayerDisabled( (int)KoozaCyriMexWheelOfDeathWheelLayerIndex.FREE_GAMES_FONT_5, true );

            primaryFreeGamesAmount = nNumberOfFreeGames;
        }

        /// <summary>
        /// Puts the secondary badge in multiplier mode: the free-games text, congratulation and
        /// FREE_GAMES_FONT_1 layers are hidden and FREE_GAMES_FONT_5 is shown. The stored
        /// secondaryFreeGamesAmount is left as it was.
        /// </summary>
        public void SetSecondaryBadgeMultiplier( int multiplier )
        {
            AnimatingAEComposition pAEComp = pSprite_SecondaryBadge.GetAEComp();
            pAEComp.SetLayerDisabled( (int)KoozaCyriMexWheelOfDeathWheelLayerIndex.FREE_GAMES_FONT, true );
            pAEComp.SetLayerDisabled( (int)KoozaCyriMexWheelOfDeathWheelLayerIndex.CONGRATULATION_FONT, true );
            pAEComp.SetLayerDisabled( (int)KoozaCyriMexWheelOfDeathWheelLayerIndex.FREE_GAMES_FONT_1, true );
            pAEComp.SetLayerDisabled( (int)KoozaCyriMexWheelOfDeathWheelLayerIndex.FREE_GAMES_FONT_5, false );

            // Multiplier 2, 3 or 4 shows exactly one of FREE_GAMES_FONT_2, _3 or _4; for example,
            // 3 shows _3 and hides _2 and _4. Any other value matches no case and leaves those
            // three layers as they were, with _5 still shown.
            switch( multiplier )
            {
                case 2:
                    pAEComp.SetLayerDisabled( (int)KoozaCyriMexWheelOfDeathWheelLayerIndex.FREE_GAMES_FONT_2, false );
                    pAEComp.SetLayerDisabled( (int)KoozaCyriMexWheelOfDeathWheelLayerIndex.FREE_GAMES_FONT_3, true );
                    pAEComp.SetLayerDisabled( (int)KoozaCyriMexWheelOfDeathWheelLayerIndex.FREE_GAMES_FONT_4, true );
                    break;
                case 3:
                    pAEComp.SetLayerDisabled( (int)KoozaCyriMexWheelOfDeathWheelLayerIndex.FREE_GAMES_FONT_2, true );
                    pAEComp.SetLayerDisabled( (int)KoozaCyriMexWheelOfDeathWheelLayerIndex.FREE_GAMES_FONT_3, false );
                    pAEComp.SetLayerDisabled( (int)KoozaCyriMexWheelOfDeathWheelLayerIndex.FREE_GAMES_FONT_4, true );
                    break;
                case 4:
                    pAEComp.SetLayerDisabled( (int)KoozaCyriMexWheelOfDeathWheelLayerIndex.FREE_GAMES_FONT_2, true );
                    pAEComp.SetLayerDisabled( (int)KoozaCyriMexWheelOfDeathWheelLayerIndex.FREE_GAMES_FONT_3, true );
                    pAEComp.SetLayerDisabled( (int)KoozaCyriMexWheelOfDeathWheelLayerIndex.FREE_GAMES_FONT_4, false );
                    break;
            }
        }

        /// <summary>
        /// Uses the same layer switching as the primary version, applied to the secondary badge,
        /// and needs SetSecondaryBadgeFreeGamesFont called first. Calling it after
        /// SetSecondaryBadgeMultiplier returns the badge to free-games mode, because it rewrites
        /// every layer the multiplier mode changed.
        /// </summary>
        public void SetSecondaryBadgeFreeGamesAmount( int nNumberOfFreeGames )
        {
            pSprite_SecondaryFreeGamesFont.SetText( nNumberOfFreeGames.ToString() );
            AnimatingAEComposition pAEComp = pSprite_SecondaryBadge.GetAEComp();

            pAEComp.SetLayerDisabled( (int)KoozaCyriMexWheelOfDeathWheelLayerIndex.FREE_GAMES_FONT, false );
            pAEComp.SetLayerDisabled( (int)KoozaCyriMexWheelOfDeathWheelLayerIndex.CONGRATULATION_FONT, false );
            pAEComp.SetLayerDisabled( (int)KoozaCyriMexWheelOfDeathWheelLayerIndex.FREE_GAMES_FONT_1, false );
            pAEComp.SetLayerDisabled( (int)KoozaCyriMexWheelOfDeathWheelLayerIndex.FREE_GAMES_FONT_2, true );
            pAEComp.SetLayerDisabled( (int)KoozaCyriMexWheelOfDeathWheelLayerIndex.FREE_GAMES_FONT_3, true );
            pAEComp.SetLayerDisabled( (int)KoozaCyriMexWheelOfDeathWheelLayerIndex.FREE_GAMES_FONT_4, true );
            pAEComp.SetLayerDisabled( (int)KoozaCyriMexWheelOfDeathWheelLayerIndex.FREE_GAMES_FONT_5, true );

            secondaryFreeGamesAmount = nNumberOfFreeGames;
        }

        public PhantomSprite GetPrimaryBadgeSprite()
        {
            return pSprite_PrimaryBadge;
        }

        public void SetPrimaryBadgeMidpoint( PhantomPoint coord )
        {
            pSprite_PrimaryBadge.SetMidPosition( coord );
        }

        public PhantomPoint GetPrimaryBadgeMidpoint()
        {
            return pSprite_PrimaryBadge.GetMidPosition();
        }

        public void SetPrimaryBadgeFontCoord( int coord )
        {
            primaryBadgeFontCoord = coord;
        }

        public int GetPrimaryBadgeFontCoord()
        {
            return primaryBadgeFontCoord;
        }

        /// <summary>
        /// Swaps the badge's FREE_GAMES_FONT layer for the given sprite and keeps a reference to
        /// it, so later amount calls change the text that layer shows.
        /// </summary>
        public void SetPrimaryBadgeFreeGamesFont( PhantomSprite fontSprite )
        {
            pSprite_PrimaryFreeGamesFont = fontSprite;
            pSprite_PrimaryBadge.GetAEComp().ReplaceLayerWithPhantomSprite( (int)KoozaCyriMexWheelOfDeathWheelLayerIndex.FREE_GAMES_FONT, pSprite_PrimaryFreeGamesFont, false );
        }

        public int GetPrimaryFreeGamesAmount()
        {
            return primaryFreeGamesAmount;
        }

        public PhantomSprite GetSecondaryBadgeSprite()
        {
            return pSprite_SecondaryBadge;
        }

        public void SetSecondaryBadgeMidpoint( PhantomPoint coord )
        {
            pSprite_SecondaryBadge.SetMidPosition( coord );
        }

        public PhantomPoint GetSecondaryBadgeMidpoint()
        {
            return pSprite_SecondaryBadge.GetMidPosition();
        }

        public void SetSecondaryBadgeFontCoord( int coord )
        {
            secondaryBadgeFontCoord = coord;
        }

        public int GetSecondaryBadgeFontCoord()
        {
            return secondaryBadgeFontCoord;
        }

        /// <summary>
        /// Secondary counterpart of the primary font setter; call it before
        /// SetSecondaryBadgeFreeGamesAmount.
        /// </summary>
        public void SetSecondaryBadgeFreeGamesFont( PhantomSprite fontSprite )
        {
            pSprite_SecondaryFreeGamesFont = fontSprite;
            pSprite_SecondaryBadge.GetAEComp().ReplaceLayerWithPhantomSprite( (int)KoozaCyriMexWheelOfDeathWheelLayerIndex.FREE_GAMES_FONT, pSprite_SecondaryFreeGamesFont, false ); 
        }

        public int GetSecondaryFreeGamesAmount()
        {
            return secondaryFreeGamesAmount;
        }

        /// <summary>
        /// Must run every frame for both badge animations to advance, with the primary updated
        /// before the secondary.
        /// </summary>
        public void Update()
        {
            pSprite_PrimaryBadge.Update();            

            pSprite_SecondaryBadge.Update();
        }

        public void Draw()
        {
            pSprite_PrimaryBadge.Draw();

            pSprite_SecondaryBadge.Draw();
        }
    }
}
