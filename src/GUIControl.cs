using UnityEngine;
using System.Collections.Generic;
	
/*  GUIControl "Plugin" 
 * 	Purpose: This plugin acts as a utility for making self-contained in-script 
 * 	GUI objects, especially ones that need to have several layers of controls.
 * 	It also adds many reusable functions, such as scaling rectangles to fit
 * 	separate resolutions.
*/

// This is the class that we'll be basing all other controls off of,
// as they follow a very similar style of making a basic class first
// then adding functionality later
public class GUIControl{
	
	// The drawing rectangle for the control that gets updated in OnUpdate
	protected Rect m_ControlRectangle;
	/// <summary>
	/// The on-screen rectangle after the parent position and anchor are applied. m_ControlRectangle
	/// keeps the scaled offset and size this is built from.
	/// </summary>
	protected Rect m_DrawRectangle;
	/// <summary>
	/// Fraction of the parent's leftover space used as an offset. Example: parent width 400,
	/// control width 100, Anchor.x 0.5 gives 150 plus the control's own x.
	/// </summary>
	public Vector2 Anchor; 
	
	
	// Rate of velocity increase during gravity ticks
	protected const float ScaleGravity = 0.4f;
	// Velocity to set controls at the beginning of an animation
	protected const float ScaleDefaultVelocity = 1.0f;
	// rate of change in scale during animation
	protected const float ScaleSpeed = 5.0f;
	
	// This control's GUIControls
	public List<GUIControl> Children = new List<GUIControl>();
	
	public GUIControl AddChild(GUIControl child)
	{
		Children.Add(child);
		return child;
	}
	
	// Called whenever the control is activated, so extended controls can react
	protected virtual void OnActivated()
	{ 
	}
	
	/// <summary>
	/// Sets this control and every descendant. It also refreshes the cached child count that OnDraw
	/// loops over.
	/// </summary>
	public void SetActiveRecursively(bool flag)
	{
		Active = flag;
		// OnDraw loops over this cached count, not Children.Count, so a newly added child is drawn
		// only after this or OnUpdate runs.
		m_ChildrenCount = Children.Count;
		for(i = 0; i < m_ChildrenCount; i++)
			Children[i].SetActiveRecursively(flag);
	}
	
	private bool _Active = true;
	// If the control is active, (Visible, usable etc.)
	public bool Active 
	{ 
		get
		{
			return _Active;
		}
		
		set
		{
			_Active = value;
			// If the control has just been activated, call the OnActivated
			// function, that way extended controls can set their stuff accordingly
			if(value == true)
			{
				OnActivated();
			}
		}
	}
	
	// Used for caching
	int i;	
	private int m_ChildrenCount;
    public static bool IsMouseOverLink;
	// OnGUI functionality so that all controls can simply use their self-contained draw functions
	public virtual void OnDraw(Rect drawRect)
	{
			
		// Uses the count cached by the last OnUpdate or SetActiveRecursively.
		for(i = 0; i < m_ChildrenCount; i++)
		Children[i].OnDraw(drawRect);
	}
	
	// Separate update function for child-relative updates
	public virtual void OnUpdate(Rect drawRect)
	{
		// A zero anchor pins children to the parent's top-left corner.
		OnUpdate(drawRect, Vector2.zero);
	}
		
	// Separate update function for child-relative updates, with pre-defined anchors
	public virtual void OnUpdate(Rect drawRect, Vector2 anchor)
	{
		// Refreshing the count here is what lets OnDraw see children added since the last update.
		m_ChildrenCount = Children.Count;
		for(i = 0; i < m_ChildrenCount; i++){
			// Children get the one-argument overload, so each applies its own Anchor and not the
			// anchor passed in here.
			Children[i].OnUpdate(drawRect);
            
		}
	}
	
	// helper function for scaling up Rects based on the GUI scale multipliers const
	protected Rect ScaleRectByScaleType(Rect src, AVScaleType scaleType)	
	{  
		// Width and Height scale all four values by one multiplier to keep the aspect ratio. With
		// a multiplier of 2, (10,20,30,40) becomes (20,40,60,80). Both scales each axis on its
		// own.
		switch(scaleType)
		{
			case AVScaleType.Width : 
				return new Rect(src.x * DrawingSettings.WidthMultiplier, src.y * DrawingSettings.WidthMultiplier, src.width* DrawingSettings.WidthMultiplier, src.height* DrawingSettings.WidthMultiplier);
			case AVScaleType.Height : 
				return new Rect(src.x * DrawingSettings.HeightMultiplier, src.y * DrawingSettings.HeightMultiplier, src.width* DrawingSettings.HeightMultiplier, src.height* DrawingSettings.HeightMultiplier); 
			case AVScaleType.Both : 
				return new Rect(src.x * DrawingSettings.WidthMultiplier, src.y * DrawingSettings.HeightMultiplier, src.width* DrawingSettings.WidthMultiplier, src.height* DrawingSettings.HeightMultiplier);
			default : 
				// Any other scale type leaves the rectangle unscaled.
				return src;
		}
	}
}
