namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.WickedDragonHD {
    /*! \brief Abstractted sprite creation for repetitive sprites used in WD. */
    class WickedDragonSpriteFactory {
        #region Member Fields
        /*! CoordLoader that provides scheme-specific positions, computed bounding rectangles, etc. */
        private CoordLoader pCoordLoader_WickedDragonHD;
        #endregion

        #region Constructor
        /*!
        \brief Constructor for the Wicked Dragon-HD Sprite Factory.
 
         \param coordloader CoordLoader that provides scheme-specific positions, computed bounding rectangles, etc.
        */
        public WickedDragonSpriteFactory(CoordLoader coordloader) {
            // Every sprite made here except the composition overload takes its position from this
            // loader.
            this.pCoordLoader_WickedDragonHD = coordloader;
        }
        #endregion

        #region Public Access
        /*!
         \brief Creates a PhantomSprite given a PhantomTexture.

         \param texture Texture used to build this sprite.
         \param slotEnum WickedDragon-HD's SlotEnums.cs enum that corresponds to a set of coordinates.
         \param visibility Whether to initally show the sprite or not.
         \return Reference to the PhantomSprite.
        */
        public PhantomSprite CreateSprite(PhantomTexture texture, int slotEnum, bool visibility) {
            // The position is set before the texture is attached, in the same order as the other
            // overloads.
            PhantomSprite newSprite = new PhantomSprite();

            this.pCoordLoader_WickedDragonHD.GetMidPoint(slotEnum);
            newSprite.SetMidPosition(this.pCoordLoader_WickedDragonHD.GetMidPoint(slotEnum));

            newSprite.CreateFromPhantomTexture(texture);
            SetVisibility(visibility, newSprite);

            return newSprite;
        }

        /*!
         \brief Creates a PhantomSprite given a PhantomParticleSystem.

         \param particleSystem ParticleSystem used to build this sprite.
         \param slotEnum WickedDragon-HD's SlotEnums.cs enum that corresponds to a set of coordinates.
         \param visibility Whether to initally show the sprite or not.
         \return Reference to the PhantomSprite.
        */
        public PhantomSprite CreateSprite(NewPhantomParticleSystem particleSystem, int slotEnum, bool visibility) {
            PhantomSprite newSprite = new PhantomSprite();
            newSprite.SetMidPosition(this.pCoordLoader_WickedDragonHD.GetMidPoint(slotEnum));
            newSprite.CreateFromParticleSystem(particleSystem);
            SetVisibility(visibility, newSprite);

            return newSprite;
        }

        /*!
         \brief Creates a PhantomSprite given a animatingTileMap.

         \param AEComp AnimatingAEComp used to build this sprite.
         \param slotEnum WickedDragon-HD's SlotEnums.cs enum that corresponds to a set of coordinates.
         \param visibility Whether to initally show the sprite or not.
         \return Reference to the PhantomSprite.
        */
        public PhantomSprite CreateSprite(AnimatingAEComposition AEComp, int slotEnum, bool visibility) {
            PhantomSprite newSprite = new PhantomSprite();
            // Composition sprites ignore slotEnum and start at the origin, so the caller has to
            // position them.
            newSprite.SetMidPosition(0f, 0f);
            // The composition is cloned so each sprite animates on its own rather than sharing
            // playback with other sprites.
            newSprite.CreateFromAnimatingTileMap(AEComp.Clone());
            SetVisibility(visibility, newSprite);

            return newSprite;
        }

        /*!
         \brief Creates a PhantomSprite given a PhantomFont.

         \param font Font used to build this sprite.
         \param slotEnum WickedDragon-HD's SlotEnums.cs enum that corresponds to a set of coordinates.
         \param visibility Whether to initally show the sprite or not.
         \return Reference to the PhantomSprite.
        */
        public PhantomSprite CreateSprite(PhantomFont font, int slotEnum, bool visibility) {
            PhantomSprite newSprite = new PhantomSprite();
            newSprite.SetMidPosition(this.pCoordLoader_WickedDragonHD.GetMidPoint(slotEnum));
            newSprite.CreateFromText(string.Empty, font);
            // Text is limited to the width of the layout rectangle for slotEnum, so long strings
            // stay inside that area.
            newSprite.SetDrawWithinWidth(this.pCoordLoader_WickedDragonHD.GetRect(slotEnum).w);
            if (visibility) {
                newSprite.SetFadeLevel(1);
            } else {
                newSprite.SetFadeLevel(0);
            }

            return newSprite;
        }

        /*!
         \brief Creates a PhantomSprite given a PhantomTileMap.

         \param tileMap Tilemap used to build this sprite.
         \param slotEnum WickedDragon-HD's SlotEnums.cs enum that corresponds to a set of coordinates.
         \param visibility Whether to initally show the sprite or not.
         \return Reference to the PhantomSprite.
        */
        public PhantomSprite CreateSprite(PhantomTileMap tileMap, int slotEnum, bool visibility) {
            PhantomSprite newSprite = new PhantomSprite();
            newSprite.SetMidPosition(this.pCoordLoader_WickedDragonHD.GetMidPoint(slotEnum));
            newSprite.CreateFromTileMap(tileMap);
            SetVisibility(visibility, newSprite);

            return newSprite;
        }
        #endregion
       
        #region Helpers
        /*!
         \brief Sets the initial visibility level of a sprite.

         \param visibility Whether the sprite is visible.
         \param newSprite The sprite of which to modify.
        */
        private static void SetVisibility(bool visibility, PhantomSprite newSprite) {
            // Visibility is set only through fade level, 1 for shown and 0 for hidden; the sprite
            // itself is still created and positioned.
            if (visibility) {
                newSprite.SetFadeLevel(1);
            } else {
                newSprite.SetFadeLevel(0);
            }
        }
        #endregion
    }
}
