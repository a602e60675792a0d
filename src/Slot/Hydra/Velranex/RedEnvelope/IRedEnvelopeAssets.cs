/*
 * Declares the assets a red envelope bonus draws on: left and right envelope sprites, queued bonus
 * actions, a tally text sprite and its setter, and a sprite manager.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.RedEnvelope
{
    public interface IRedEnvelopeAssets
    {
        PhantomSprite LeftEnvelopeSprite { get; }
        PhantomSprite RightEnvelopeSprite { get; }
        IQueuedAction RedEnvelopeBonusActions { get; }

        PhantomSprite TallyTextSprite { get; }
        TextStringSetter RedTallyTextSetter { get; }

        SpriteManager RedEnvelopeSpriteManager { get; }
    }
}
