using UnityEngine;

/* GUIScrollViewControl
 * This class was written because unity's scroll view control
 * isn't adequate for the kind of controls I wanted on iphone. This one has
 * inertia, and has the neccesary touch controls mapped to make it very 
 * iphone app view friendly 
*/
public class GUIScrollViewControl : GUIControl{
	
	// Touch variables
    float timeTouchPhaseEnded;
    const float inertiaDuration = .5f;
    float scrollVelocity;
    float ScrollDamping = 3.0f;
    private float m_CurrentScrollVelocity;
    /// <summary>
    /// Velocities within ±1 snap to zero. This value also multiplies the touch delta, currently by
    /// 1.
    /// </summary>
    private const float DeadZone = 1.0f;
    /// <summary>
    /// Caps one move event's scroll step, and so the inertia it starts.
    /// </summary>
    private const float MaxScrollAmount = 45f;
    private const float TouchMultiplier = 1.5f;
    /// <summary>
    /// Deceleration per second. A velocity of 45 decays to zero in about 1.1 s.
    /// </summary>
    private const float ScrollGravity = 40f;
    private bool m_IsTouching;
    int selected = -1;
    
    // Scroll view global variables
    public Rect ViewRect;
	public Vector2 ScrollPosition;
	
	public GUIScrollViewControl(Rect drawRect, Rect viewRect, AVScaleType scaleType)
	{	
		// Assign local vars
		m_ControlRectangle = ScaleRectByScaleType(drawRect, scaleType);
		ViewRect = ScaleRectByScaleType(viewRect, scaleType);
		
		InputManager im = InputManager.Instance;
		im.TouchMoved += OnTouchMoved;	
		im.TouchEnded += OnTouchEnded;
		im.TouchBegin += OnTouchBegin;
	}
	
	/// <summary>
	/// Determines whether this scroll view's position is at the bottom.
	/// </summary>
	/// <returns>
	/// <c>true</c> if this scroll view's position is at the bottom; otherwise, <c>false</c>.
	/// </returns>
	public bool IsScrollAtBottom()
	{
		// Maximum scroll is the content height minus the visible height, taken from the last
		// updated draw rect.
		return ScrollPosition.y >= ViewRect.height-m_DrawRectangle.height;
	}
	
	/// <summary>
	/// Determines whether this scroll view's position is at the top.
	/// </summary>
	/// <returns>
	/// <c>true</c> if this scroll view's position is at the top; otherwise, <c>false</c>.
	/// </returns>
	public bool IsScrollAtTop()
	{
		return ScrollPosition.y <= 0 ;
	}
	
	/// <summary>
	/// BeginScrollView returns the position after its own scrollbar input. Children are drawn in
	/// view coordinates between Begin and End.
	/// </summary>
	public override void OnDraw(Rect drawRect)
	{
		// Draw the scroll view
		ScrollPosition = GUI.BeginScrollView(m_DrawRectangle, ScrollPosition, ViewRect);
		// draw all the scroll view's children
		base.OnDraw(m_DrawRectangle);	
		// indicate that we're finished with the scroll view drawing
		GUI.EndScrollView();
	}
	
	// Handle inputs and movments
    void OnTouchBegin(object sender, Touch t)
    {
        // A new touch stops any inertia at once.
        m_CurrentScrollVelocity = 0;
        m_IsTouching = true;
    }
    
    void OnTouchEnded(object sender, Touch t)
    {
		// Release is only registered in the MenuStatistics state. Otherwise m_IsTouching stays
		// true and inertia does not run.
		if((GameData.GameState == GameState.MenuStatistics))
			m_IsTouching = false;
    }
    
    void OnTouchMoved(object sender, Touch t)
    {
		if((GameData.GameState == GameState.MenuStatistics))
		{
        m_IsTouching = true;
        // Delta times 1.5: a 20 px move scrolls 30, and a 40 px move gives 60, clamped to 45.
        float y = t.deltaPosition.y * DeadZone * TouchMultiplier;
		
		if(y < -MaxScrollAmount)	//Lock this shit on
			y = -MaxScrollAmount;
		if(y >	MaxScrollAmount)
			y = MaxScrollAmount;
		
        ScrollPosition.y += y;
        // The last move step becomes the inertia velocity, applied per frame after release.
        m_CurrentScrollVelocity = y;
		}
    }
	// END TOUCH
	
	// Override the update function to fix up the scrolling position
	public override void OnUpdate(Rect drawRect){
		OnUpdate(drawRect, Anchor);
	}
	
	// update the scroll view based on relational anchors
	public override void OnUpdate(Rect drawRect, Vector2 anchor){
		
		
		// if the control is active...
		if(Active){
			
			// Keyboard Updates
			if(Input.GetKey(KeyCode.DownArrow)){
				// 800 units per second, so the speed is frame-rate independent.
				ScrollPosition.y += 800f*Time.deltaTime;
			}
			
			if(Input.GetKey(KeyCode.UpArrow)){
				ScrollPosition.y -= 800f*Time.deltaTime;
			}
			
			// Screen-edge hold zones. Input.mousePosition has y upward, so it is flipped to match
			// GUI coordinates.
			Rect up = new Rect(Screen.width-80, Screen.height/2-100, 80, 80);
			if(up.Contains(new Vector2(Input.mousePosition.x, Screen.height-Input.mousePosition.y)) && Input.GetMouseButton(0))
			{
				ScrollPosition.y -= 800f*Time.deltaTime;
			}
			Rect down = new Rect(Screen.width-80, Screen.height/2+40, 80, 80);
			if(down.Contains(new Vector2(Input.mousePosition.x, Screen.height-Input.mousePosition.y)) && Input.GetMouseButton(0))
			{
				ScrollPosition.y += 800f*Time.deltaTime;
			}
			
			
			// Update the draw rectangle
			m_DrawRectangle.x = drawRect.x+(drawRect.width-m_ControlRectangle.width)*anchor.x + m_ControlRectangle.x;
			m_DrawRectangle.y = drawRect.y+(drawRect.height-m_ControlRectangle.height)*anchor.y + m_ControlRectangle.y;
			
			// Set the draw rect size to support device rotation etc.
			m_DrawRectangle.width = m_ControlRectangle.width;
			m_DrawRectangle.height = m_ControlRectangle.height;
			
			//   Handle the scrollview's touch updates
			// First fix up positions so that if a scroll is to start off
			// past the end of the scroll rectangle (I.E, fits on one page)
			// that it will be set to the beginning of the scroll position
			UpdateTouchInput();
			
			base.OnUpdate(drawRect, anchor);
		}
	}
	
	// Handle the touch based input, like gravity
	private void UpdateTouchInput()
	{
		// Horizontal scrolling is always reset to zero.
		ScrollPosition.x = 0;
		 // The lower clamp runs after the upper one, so content shorter than the view starts at 0.
		 if (ScrollPosition.y > ViewRect.height-m_DrawRectangle.height)
            ScrollPosition.y = ViewRect.height-m_DrawRectangle.height;
		
		if (ScrollPosition.y < 0)
            ScrollPosition.y = 0;
		
		// Resets to the origin if a NaN reaches the position.
		if (float.IsNaN(ScrollPosition.y))
            ScrollPosition = new Vector2();
		
		// Removes tiny residual velocities before the inertia step.
		if (m_CurrentScrollVelocity >= -DeadZone && m_CurrentScrollVelocity <= DeadZone)
            m_CurrentScrollVelocity = 0f;

        if (!m_IsTouching)
        {
            if (m_CurrentScrollVelocity < -DeadZone)
            {
                m_CurrentScrollVelocity += ScrollGravity * Time.deltaTime;
                if (m_CurrentScrollVelocity > -DeadZone)
                    m_CurrentScrollVelocity = 0;
            }
            if (m_CurrentScrollVelocity > DeadZone)
            {
                m_CurrentScrollVelocity -= ScrollGravity * Time.deltaTime;
                if (m_CurrentScrollVelocity < DeadZone)
                    m_CurrentScrollVelocity = 0;
            }
            
            // Velocity is added per frame, not scaled by deltaTime, so inertia distance depends on
            // frame rate.
            ScrollPosition.y += m_CurrentScrollVelocity;
        }
	}	
}
