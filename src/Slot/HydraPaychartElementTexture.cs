/*
 * Shows a static texture as an element, centred on the zero rect until SetRect places it.
 */
namespace RENNOTIA.Foundation.Slot
{
    public class HydraPaychartElementTexture : HydraPaychartElement
    {
		public HydraPaychartElementTexture(PhantomTexture texture)
		{
			if(texture != null)
			{
				sprite = new PhantomSprite(texture);
                sprite.SetMidPosition(rect.Center());
			}
		}
    }
}
