#region File Description
//-----------------------------------------------------------------------------
// A module responsible for setting text on a phantom sprite
//-----------------------------------------------------------------------------
#endregion

#region Using Statements
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra;
#endregion

namespace RENNOTIA.Foundation.Slot.Modules
{
    /// <summary>
    /// Queues a text change on a sprite when the module starts, then passes every call on to the
    /// inner module.
    /// </summary>
    public class SpriteTextSetterModule : IModule
    {
        private HydraSprite sprite_OwnedSprite;
        private ISpriteTextProvider spriteTextProvider_TextProvider;
        private IModule module_InnerModule;

        public SpriteTextSetterModule(HydraSprite sprite_SpriteToSetTextOn, ISpriteTextProvider spriteTextProvider_TextProv, IModule module_Origin)
        {
            sprite_OwnedSprite = sprite_SpriteToSetTextOn;
            spriteTextProvider_TextProvider = spriteTextProvider_TextProv;
            module_InnerModule = module_Origin;
        }

        public void Init()
        {
            // The text is fetched each time Init runs, so it reflects the provider's value at the
            // moment this module starts.
            string sText = spriteTextProvider_TextProvider.GetTextForSprite();
            // The text is applied through the sprite's action queue, stamped with HydraTime.Time,
            // rather than being set on the sprite directly.
            sprite_OwnedSprite.ActionQueue.AddAction(new HydraSpriteQueueSetText(HydraTime.Time, sText));
            module_InnerModule.Init();
        }

        public void Update()
        {
            module_InnerModule.Update();
        }

        public bool IsFinished()
        {
            return module_InnerModule.IsFinished();
        }

        public void End()
        {
            module_InnerModule.End();
        }

        public void Reset()
        {
            module_InnerModule.Reset();
        }

        /// <summary>
        /// Interrupting sets no text; the call is only forwarded.
        /// </summary>
        public void Interrupt()
        {
            module_InnerModule.Interrupt();
        }

    }
}
