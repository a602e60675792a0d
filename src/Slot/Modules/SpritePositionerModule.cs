#region File Description
//-----------------------------------------------------------------------------
// A Phantom Sprite Positioner module
//-----------------------------------------------------------------------------
#endregion

#region Using Statements
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra;
#endregion

namespace RENNOTIA.Foundation.Slot.Modules
{
    /// <summary>
    /// Moves a sprite to the point supplied by a position provider when the module starts, then
    /// passes every call on to the inner module.
    /// </summary>
    public class SpritePositionerModule : IModule
    {
        private PhantomSprite sprite_OwnedSprite;
        private IModule module_InnerModule;
        private ISpritePositionProvider spritePosProvider_PositionProvider;

        public SpritePositionerModule(PhantomSprite sprite_SpriteToGovern, ISpritePositionProvider spritePosProvider_PosProv, IModule module_Origin)
        {
            sprite_OwnedSprite = sprite_SpriteToGovern;
            spritePosProvider_PositionProvider = spritePosProvider_PosProv;
            module_InnerModule = module_Origin;
        }

        public void Init()
        {
            // The position is read once, before the inner Init, so the inner module starts with
            // the sprite already placed; later changes to the provider's answer do not move it.
            sprite_OwnedSprite.SetMidPosition(spritePosProvider_PositionProvider.GetSpriteMidPosition());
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
        /// Interrupting does not move the sprite; it is only forwarded.
        /// </summary>
        public void Interrupt()
        {
            module_InnerModule.Interrupt();
        }

    }
}
