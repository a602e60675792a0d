/*
 * Declares the win stack's tuning and drawing controls. Its properties are write-only tuning
 * values, apart from Enabled, which can also be read. The Add methods register a value under a
 * key, such as a symbol, bonus or payline index, so that key gets its own scale, spacing, fade
 * target, text or sprite. The interface also has per-frame Update and Draw, reset, fades for the
 * whole stack or one region, and teardown.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra
{
    /// <summary>
    /// Interface for client interface access to the HydraWinstack
    /// </summary>
    public interface IWinstack
    {
        // Properties
        float NonPaylineSymbolFadeTarget { set; }
        float MiniSymbolScale { set; }
        float MiniSymbolSpacingFactor { set; }
        bool AnimateSymbolsInWinstack { set; }
        bool ShowDecimalsInWinAmount { set; }
        bool Enabled { get; set; }

        void AddScaleOverrideForSymbolIndex(int iSymbolIndex, float fScaleOverride);
        void AddBonusDisplayTextForBonusID(int iBonusId, string sBonusDisplayText);
        void AddNonWinningSymbolFadeTargetForPaylineIndex(int iPaylineIndex, float fTarget);
        void AddSymbolUsesAECompForMiniSymbol(int iSymbolID, bool bUseAEComp = true);
        void AddSpriteReplacementForMiniSymbol(int iSymbolID, PhantomSprite pSprite);
        void AddSpacingFactorOverrideForSymbolIndex(int iSymbolID, float fSpaceFactor);

        void Update();
        void Draw();
        void Reset(bool bFadeInLogo = true);
        /// <summary>
        /// Each fade method takes a direction flag and a duration that defaults to zero.
        /// </summary>
        void Fade(bool bFadeIn, float fFadeDuration = 0.0f);
        void FadeGridArea(bool bFadeIn, float fFadeDuration = 0.0f);
        void FadeMiniSymbolsArea(bool bFadeIn, float fFadeDuration = 0.0f);
        void FadePayText(bool bFadeIn, float fFadeDuration = 0.0f);
        void FadeLogo(bool bFadeIn, float fFadeDuration = 0.0f);
        void FadePanel(bool bFadeIn, float fFadeDuration = 0.0f);

        void Destroy();
    }
}
