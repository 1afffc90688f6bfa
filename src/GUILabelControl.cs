using UnityEngine;

/* GUILabelControl
 * This control serves for writing messages or labels to the screen
*/
public class GUILabelControl : GUIControl{
	
	// Text to draw with the control
	public string DrawText;
	// GUISkin to use for drawing
	protected GUIStyle m_DrawStyle;
    private int m_PassesSinceLastUpdate;
    private Rect m_PreviousDrawRect;

	// Constructor
	//  drawRec: primary drawing rectangle
	//	text: text to be drawn with the control
	public GUILabelControl(string text, Rect drawRect,GUIStyle style, AVScaleType scaleType)
	{
		// assigning class vars with default values
		DrawText = text;
		m_DrawStyle = style;	
				
		// acquiring the scale-corrected version of the
		// control's drawRect.
		m_ControlRectangle = ScaleRectByScaleType(drawRect, scaleType);
		// Until the first OnUpdate the screen stands as the parent. Anchor is still (0,0) here, so
		// this puts the control at the screen's origin plus its scaled offset.
		m_DrawRectangle = new Rect((Screen.width-m_ControlRectangle.width)*Anchor.x + m_ControlRectangle.x , 
		                           (Screen.height-m_ControlRectangle.height)*Anchor.y + m_ControlRectangle.y , m_ControlRectangle.width, m_ControlRectangle.height);
	}
		
		// Override for the OnDraw statement, just draws the label's text to its rectangle.
		//  drawRect: Rect
		public override void OnDraw(Rect drawRect){		
			
			// if the control is active
			if(Active){
			// and it is still somewhere visible
            if(m_DrawRectangle.x + m_DrawRectangle.width> drawRect.x  && m_DrawRectangle.x < drawRect.x + drawRect.width ){
				// then draw it :D
				GUI.Label(m_DrawRectangle, DrawText, m_DrawStyle);
			}
			// finally, draw all the label's children
			base.OnDraw(drawRect);
			}		
		}
			
		// override for the regular OnUpdate statement, just parses the updated drawRect to the rect control anchor updater
		public override void OnUpdate(Rect drawRect){
			
			// Parse to the anchored OnUpdate function, which updates the control child-specifically
			OnUpdate(drawRect, Anchor);
			
		}
			
		// handles control anchor updates
		public override void OnUpdate(Rect drawRect, Vector2 anchor){
			
			// If active, update all relative rect sizing and positioning...
			if(Active){
				
				// First make sure that the parent drawRect has been modified before bothering to update
				if(m_PreviousDrawRect != drawRect){
					// Position is recalculated only when the parent rect changes. Changing Anchor
					// alone does not move the control until the parent rect differs.
					m_PreviousDrawRect = drawRect;
				
					// Use the updated drawRect with the anchor to determine the control's new position
					m_DrawRectangle = new Rect(drawRect.x+(drawRect.width-m_ControlRectangle.width)*anchor.x + m_ControlRectangle.x, 
		                           drawRect.y+(drawRect.height-m_ControlRectangle.height)*anchor.y + m_ControlRectangle.y, m_ControlRectangle.width, m_ControlRectangle.height);
				}
				
				// finally call the base (so that any of the control's children can be updated accordingly)
				// and pass through the control's new m_DrawRectangle, which can then be checked against the 
				// child control's initial m_ControlRectangle in order to determine its new position
				base.OnUpdate(m_DrawRectangle, anchor);
			}
		}
}
