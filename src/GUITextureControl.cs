using UnityEngine;

/* GUITextureControl
 * This class is for drawing texture controls to a GUI Sceen
*/
public class GUITextureControl : GUIControl{
		
	public SmartTexture2D DrawTex;
	public Texture2D DrawTexture;
	/// <summary>
	/// 0 to 1, used as the alpha of GUI.color while drawing.
	/// </summary>
	public float Alpha; // How this texture should be drawn.
	private int m_PassesSinceLastUpdate;
    private Rect m_PreviousDrawRect;

	public GUITextureControl(SmartTexture2D tex, Rect drawRect, AVScaleType scaleType)
	{						
		Alpha = 1; // max alpha
		
		DrawTex = tex;
				
		// acquiring the scale-corrected version of the
		// control's drawRect.
		m_ControlRectangle = ScaleRectByScaleType(drawRect, scaleType);
		m_DrawRectangle = new Rect((Screen.width-m_ControlRectangle.width)*Anchor.x + m_ControlRectangle.x, 
		                           (Screen.height-m_ControlRectangle.height)*Anchor.y + m_ControlRectangle.y, m_ControlRectangle.width, m_ControlRectangle.height);
	}
	
	
	public GUITextureControl(Texture2D tex, Rect drawRect, AVScaleType scaleType)
	{						
		Alpha = 1;// max alpha
		DrawTexture = tex;
				
		// acquiring the scale-corrected version of the
		// control's drawRect.
		m_ControlRectangle = ScaleRectByScaleType(drawRect, scaleType);
		m_DrawRectangle = new Rect((Screen.width-m_ControlRectangle.width)*Anchor.x + m_ControlRectangle.x, 
		                           (Screen.height-m_ControlRectangle.height)*Anchor.y + m_ControlRectangle.y, m_ControlRectangle.width, m_ControlRectangle.height);
	}
	
	public GUITextureControl(SmartTexture2D tex, Rect drawRect, AVScaleType scaleType, Vector2 anchor)
	{					
		Alpha = 1;// max alpha
		DrawTex = tex;
				
		// acquiring the scale-corrected version of the
		// control's drawRect.
		m_ControlRectangle = ScaleRectByScaleType(drawRect, scaleType);
		
		// Anchor must be set before the initial rect is computed, or it would use (0,0).
		Anchor = anchor;
		m_DrawRectangle = new Rect((Screen.width-m_ControlRectangle.width)*Anchor.x + m_ControlRectangle.x,
		                           (Screen.height-m_ControlRectangle.height)*Anchor.y + m_ControlRectangle.y, m_ControlRectangle.width, m_ControlRectangle.height);
	}
	
	public GUITextureControl(Texture2D tex, Rect drawRect, AVScaleType scaleType, Vector2 anchor)
	{					
		Alpha = 1;// max alpha
		DrawTexture = tex;
				
		// acquiring the scale-corrected version of the
		// control's drawRect.
		m_ControlRectangle = ScaleRectByScaleType(drawRect, scaleType);
		
		Anchor = anchor;
		m_DrawRectangle = new Rect((Screen.width-m_ControlRectangle.width)*Anchor.x + m_ControlRectangle.x,
		                           (Screen.height-m_ControlRectangle.height)*Anchor.y + m_ControlRectangle.y, m_ControlRectangle.width, m_ControlRectangle.height);
	}
	
	public override void OnDraw(Rect drawRect){
		
		// if this control exists and is somewhere where it would be viewable
		if(Active){
			// Only horizontal overlap with the parent rect is tested. Vertical position never
			// hides the texture.
			if(DrawTexture != null && m_DrawRectangle.x + m_DrawRectangle.width> drawRect.x  && m_DrawRectangle.x < drawRect.x + drawRect.width )
			{
				// if it isn't fully opaque (ghosting or animation in progress)
				if(Alpha != 1){
					// GUI.color is global, so it is reset to white afterwards to keep later GUI
					// calls unaffected.
					GUI.color = new Color(1,1,1,Alpha); // Ghost this texture to Alpha % opaque
					GUI.DrawTexture(m_DrawRectangle, DrawTexture); 
					GUI.color = Color.white; // Return to regular color
				}else{
					GUI.DrawTexture(m_DrawRectangle, DrawTexture);
				}
			}
		
			// If both textures are set, both are drawn, with DrawTex on top.
			if(DrawTex != null && m_DrawRectangle.x + m_DrawRectangle.width> drawRect.x  && m_DrawRectangle.x < drawRect.x + drawRect.width )
			{
				// if it isn't fully opaque (ghosting or animation in progress)
				if(Alpha != 1){
					GUI.color = new Color(1,1,1,Alpha); // Ghost this texture to Alpha % opaque
					GUI.DrawTexture(m_DrawRectangle, DrawTex.Texture); 
					GUI.color = Color.white; // Return to regular color
				}else{
					GUI.DrawTexture(m_DrawRectangle, DrawTex.Texture);
				}
			}
		}
			
		// draw the texture's children
		base.OnDraw(drawRect);
	}
		
	// Override the update function so that rectangle can be calculated independently of its parent's
	// system
	public override void OnUpdate(Rect drawRect){
		OnUpdate(drawRect, Anchor);
	}
	
	/// <summary>
	/// Unlike the label, this runs without an Active check, so children keep updating while
	/// inactive.
	/// </summary>
	public override void OnUpdate(Rect drawRect, Vector2 anchor){
       
	    // Only recalculate when the parent rectangle has changed
	        if (m_PreviousDrawRect != drawRect)
	        {
	            m_PreviousDrawRect = drawRect;
	                // Update the draw rectangle according the parent and anchor
	                m_DrawRectangle.x = drawRect.x + (drawRect.width - m_ControlRectangle.width) * anchor.x + m_ControlRectangle.x;
	                m_DrawRectangle.y = drawRect.y + (drawRect.height - m_ControlRectangle.height) * anchor.y + m_ControlRectangle.y;
	        }
		// Children are positioned relative to this texture's rect, not the parent's.
		base.OnUpdate(m_DrawRectangle, anchor);
	}
}
