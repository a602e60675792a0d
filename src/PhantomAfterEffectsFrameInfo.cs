/*
 * Stores one animation frame's position, scale, rotation and opacity as read-only values and
 * writes them onto a RenderTransform. CopyToTransform sets only opacity, rotation and scale,
 * leaving position untouched. CopyToTransformAndDefault first resets pivot, tint, global scale and
 * the flip and additive flags.
 */
namespace RENNOTIA.Foundation
{
public class PhantomAfterEffectsFrameInfo
{
	public PhantomAfterEffectsFrameInfo(float xPos, float yPos, float xScale, float yScale, float rotation, float opacity)
	{
		this.m_xPos = xPos;
		this.m_yPos = yPos;
		this.m_xScale = xScale;
		this.m_yScale = yScale;
		this.m_rotation = rotation;
		this.m_opacity = opacity;
	}
	
	public float xPos { get { return m_xPos; } }
	public float yPos { get { return m_yPos; } }
	public float xScale { get { return m_xScale; } }
	public float yScale { get { return m_yScale; } }
	public float rotation { get { return m_rotation; } }
	public float opacity { get { return m_opacity; } }
	
	public void CopyToTransform(RenderTransform tempTransform)
	{
		tempTransform.color.a = opacity;
		tempTransform.rotate = rotation;
		tempTransform.xScale = xScale;
		tempTransform.yScale = yScale;
	}
	public void CopyToTransformAndDefault(RenderTransform tempTransform)
	{
		tempTransform.pivot.x = 0f;
		tempTransform.pivot.y = 0f;
		tempTransform.color.r = 1f;
		tempTransform.color.g = 1f;
		tempTransform.color.b = 1f;
		tempTransform.globalScale = 1f;
		tempTransform.usePivot = false;
		tempTransform.horizFlip = false;
		tempTransform.vertFlip = false;
		tempTransform.bAdditive = false;
		tempTransform.color.a = opacity;
		tempTransform.rotate = rotation;
		tempTransform.xScale = xScale;
		tempTransform.yScale = yScale;
	}
	public bool ShouldBeAnimating()
	{
		// Frames with zero or negative opacity count as not animating.
		return (m_opacity > 0);
	}
	public bool IsIdentical(PhantomAfterEffectsFrameInfo prevFrame)
	{
		// Uses exact float equality on all six values; a null previous frame never matches.
		return prevFrame != null && m_xPos == prevFrame.m_xPos && m_yPos == prevFrame.m_yPos && m_xScale == prevFrame.m_xScale && m_yScale == prevFrame.m_yScale && m_rotation == prevFrame.m_rotation && m_opacity == prevFrame.m_opacity;
	}
	
	private float m_xPos;
	private float m_yPos;
	private float m_xScale;
	private float m_yScale;
	private float m_rotation;
	private float m_opacity;
}
}
