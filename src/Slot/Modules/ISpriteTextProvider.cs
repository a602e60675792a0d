/*
 * Supplies the text to show on a sprite.
 */
namespace RENNOTIA.Foundation.Slot.Modules
{
    public interface ISpriteTextProvider
    {
        string GetTextForSprite();
    }
}
