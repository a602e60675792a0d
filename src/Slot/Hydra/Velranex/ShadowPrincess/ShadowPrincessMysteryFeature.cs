namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.ShadowPrincess
{
    /// <summary>
    /// The mystery wilds: the princess marks the positions the math model reveals, one after the
    /// other, each with the princess symbol over it, her adding-wild particles and a shot sound. The game
    /// turns the marked symbols into wilds once the reveal is over (during the spin the overlays
    /// show on the landing reels, where a bonus symbol under one also gets its hit particles).
    /// </summary>
    public class ShadowPrincessMysteryFeature
    {
        /// <summary>Time between two marked positions, and the fade of one overlay.</summary>
        private const float _REVEAL_STEP = 250f;
        private const float _OVERLAY_FADE = 200f;
        /// <summary>Fade of the overlays when the transparent-overlay cheat is on.</summary>
        private const float _TRANSPARENT_FADE = 0.35f;

        private ShadowPrincessAssetMap assetMap_ShadowPrincess;
        private PhantomArrayList<PhantomSprite> pList_Overlays = new PhantomArrayList<PhantomSprite>();
        private PhantomArrayList<PhantomSprite> pList_Particles = new PhantomArrayList<PhantomSprite>();
        private PhantomSprite pSprite_Controller;
        private PhantomSprite pSprite_Timer = new PhantomSprite();

        /// <summary>Shows the overlays see-through, so the symbols under them can be checked.</summary>
        public bool DEBUG_ToggleTransparentOverlays { get; set; }

        public ShadowPrincessMysteryFeature(ShadowPrincessAssetMap assetMap)
        {
            assetMap_ShadowPrincess = assetMap;
        }

        /// <summary>
        /// Queues the reveal of the positions on the reel set from fTime, holding the set's
        /// controller sprite (which the game updates) for its length, and returns how long it
        /// lasts. bDuringSpin: the reels are still spinning, so the
        /// overlays stand on their own until the reels land under them.
        /// </summary>
        public float StartMysteryReveal(float fTime, SlotSymbolPosition[] positions, HydraReelSet pSet, PhantomSprite pController, bool bDuringSpin)
        {
            ClearOverlays();
            pSprite_Controller = pController;
            if (positions == null)
            {
                return 0f;
            }
            float fStart = fTime;
            int iCount = System.Math.Min(positions.Length, assetMap_ShadowPrincess.pSystems_PrincessAddingWild.Length);
            for (int i = 0; i < iCount; i++)
            {
                PhantomPoint pMid = pSet.GetSymbolMidPosition(positions[i].reel, positions[i].row);
                // The overlay is the princess (wild) symbol's own tile.
                PhantomSprite pOverlay = new PhantomSprite();
                pOverlay.CreateFromAnimatingTileMap(assetMap_ShadowPrincess.pAnims_Symbols[ShadowPrincessSlotEnums.SYMBOL_WILD].Clone());
                pOverlay.SetMidPosition(pMid);
                pOverlay.SetFadeLevel(0f);
                pOverlay.QueueFade(fTime, 0f, DEBUG_ToggleTransparentOverlays ? _TRANSPARENT_FADE : 1f, _OVERLAY_FADE);
                pList_Overlays.Add(pOverlay);

                PhantomSprite pParticles = PhantomSpriteFactory.CreateParticleSprite(assetMap_ShadowPrincess.pSystems_PrincessAddingWild[i], pMid, 1f, true, true);
                pParticles.QueueStartAnimation(fTime);
                pList_Particles.Add(pParticles);

                PhantomSample[] pShots = assetMap_ShadowPrincess.pSample_SPF_Expanding_Wild_Shot;
                if (pShots != null && pShots.Length > 0)
                {
                    pSprite_Timer.QueuePlaySound(fTime, pShots[i % pShots.Length]);
                }
                fTime += _REVEAL_STEP;
            }
            fTime += _OVERLAY_FADE;
            if (pSprite_Controller != null)
            {
                pSprite_Controller.QueueDummyAction(fStart, fTime - fStart);
            }
            return fTime - fStart;
        }

        /// <summary>
        /// A bonus symbol that lands under a revealed position gets its hit particles (it turns
        /// into the wild bonus symbol).
        /// </summary>
        public void AddPossibleOverlayBonusSystem(int iReelID, int iRowID, SlotSymbolPosition[] positions, HydraReelSet pSet)
        {
            if (positions == null)
            {
                return;
            }
            for (int i = 0; i < positions.Length; i++)
            {
                if (positions[i].reel == iReelID && positions[i].row == iRowID)
                {
                    NewPhantomParticleSystem[] pHits = assetMap_ShadowPrincess.pSystems_SymbolHit;
                    PhantomSprite pParticles = PhantomSpriteFactory.CreateParticleSprite(pHits[iReelID % pHits.Length], pSet.GetSymbolMidPosition(iReelID, iRowID), 1f, true, true);
                    pParticles.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                    pList_Particles.Add(pParticles);
                    return;
                }
            }
        }

        public int GetNumberOfOverlays()
        {
            return pList_Overlays.Size();
        }

        public void ClearOverlays()
        {
            pList_Overlays.Clear();
            pList_Particles.Clear();
            pSprite_Timer.ClearActionsQueue();
        }

        public void Update()
        {
            pSprite_Timer.Update();
            for (int i = 0; i < pList_Overlays.Size(); i++)
            {
                pList_Overlays.At(i).Update();
            }
            for (int i = 0; i < pList_Particles.Size(); i++)
            {
                pList_Particles.At(i).Update();
            }
        }

        public void Draw()
        {
            for (int i = 0; i < pList_Overlays.Size(); i++)
            {
                pList_Overlays.At(i).Draw();
            }
            for (int i = 0; i < pList_Particles.Size(); i++)
            {
                pList_Particles.At(i).Draw();
            }
        }
    }
}
