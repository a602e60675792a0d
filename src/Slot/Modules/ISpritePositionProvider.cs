/*
 * Supplies a sprite's midpoint position as a point.
 */
namespace RENNOTIA.Foundation.Slot.Modules
{
    public interface ISpritePositionProvider
    {
        PhantomPoint GetSpriteMidPosition();
    }
}
