/*
 * Enums that number each composition's replaceable layers by declaration order, starting at zero.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.SnowMaiden
{
    /// <summary>
    /// The layers of the game's compositions that it colours or replaces with its own sprites,
    /// one enum a composition. The layer numbers are made for this build.
    /// </summary>
    public class SnowMaidenAEComposition
    {
        /// <summary>
        /// Four pick items, A to D, each with the same four layers, so an item's layer is 4 × item
        /// + part; for example, CGlowyGuts is 2 × 4 + 1 = 9.
        /// </summary>
        public enum LayersPickemIdle
        {
            ABorder, AGlowyGuts, AIdleSparkle, APointsTopandBottom,
            BBorder, BGlowyGuts, BIdleSparkle, BPointsTopandBottom,
            CBorder, CGlowyGuts, CIdleSparkle, CPointsTopandBottom,
            DBorder, DGlowyGuts, DIdleSparkle, DPointsTopandBottom
        }

        /// <summary>
        /// Each single-member enum names one layer, with value 0.
        /// </summary>
        public enum LayersRetrigger { RetriggerSparklePs }
        public enum LayersTally { TallySnow, TallySpar }
        public enum LayersWildBigHit { BigWildSparklePs }
        public enum LayersWildBigTrigger { BigWildSparkleParticle }
        /// <summary>
        /// Every enum is its own scope, so the same member name in LayersWildClose and
        /// LayersWildOpen, or in LayersWildMidHit and LayersWildMidTrigger, does not clash.
        /// </summary>
        public enum LayersWildClose { SParticles }
        public enum LayersWildMidHit { WildMidTriggerParticle }
        public enum LayersWildMidTrigger { WildMidTriggerParticle }
        public enum LayersWildOpen { SParticles }
        public enum LayersWildSmallTrigger { BnsBigWildBorderParticle }
        public enum Layers_FiveOfAKind { FiveOfAKindPspSparkle }
        public enum Layers_SymASnowSparkles4c { RoyalWhiteCore4c }
        public enum Layers_SymB4c { TriangleFrostSparkles4c, SymbolBSparkles4c }
        public enum Layers_SymC4c { FrostedSheild4c, HarpWhiteSparkle4c }
        public enum Layers_SymD4c { BlueCyrstalSheild4c, SymbolDSparkles4c }
        public enum Layers_SymE4c { ShieldSparkles4c, BlackHoleInnerSparkle4c }
        /// <summary>
        /// Five layers, valued 0 to 4 in the order listed.
        /// </summary>
        public enum Layers_SymF4c { CrystalBorderGlow, CrystalAtWingsA4c, CrystalBorder4c, RoyalCoreCircleSparkles, RoyalCoreWhiteSparkles }
        public enum Layers_Wild4c { WildSmallBorder4c }
    }
}
