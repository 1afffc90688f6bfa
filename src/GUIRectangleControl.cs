using UnityEngine;

/*  GUIRectangleControl
 * 	Overrides the GUIControl to create a relational rectangle drawer
 *  which is scaled exactly like the rest of the new menu controls.
 *  This is useful for creating separation between different visual
 * 	layers.
*/
public class GUIRectangleControl : GUIControl
{
	protected Texture2D m_DrawTexture;
	
	/// <summary>
	/// Only the scaled rectangle is stored here. m_DrawRectangle is first computed in OnUpdate.
	/// </summary>
	public GUIRectangleControl(Rect drawRect, AVScaleType scaleType)
	{
		// ScaleRect
		m_ControlRectangle = ScaleRectByScaleType(drawRect, scaleType);
	}
	
	public override void OnDraw(Rect drawRect)
	{
		// Calls the base function, which just draws child control (No rectangles to be drawn, just children)
		base.OnDraw(drawRect);
	}
	
	/// <summary>
	/// The parent's width and height are added to this control's own, so the scaled size acts as
	/// growth over the parent. Children are placed in this control's rect.
	/// </summary>
	public override void OnUpdate(Rect drawRect)
	{
		// Create the rectange based on the parent's rectangle holder, and our pre-defined scales
		m_DrawRectangle = new Rect(m_ControlRectangle.x + drawRect.x, m_ControlRectangle.y + drawRect.y, m_ControlRectangle.width+drawRect.width,m_ControlRectangle.height+drawRect.height);
		
		// update all the childrend
		base.OnUpdate(m_DrawRectangle);
	}
}
