/*
 * A code-driven GUI button that pops in with a bounce when activated and runs a callback when
 * clicked. The constructor scales the given rect by the scale type and places it on screen by the
 * anchor. While active, each OnUpdate re-places it inside the parent rect and advances the bounce.
 * OnDraw then draws it at the current scale, centred on its full-size rect. Hovering over it sets
 * the shared GUIControl.IsMouseOverLink flag.
 */
using System;
using System.Linq;
using UnityEngine;

public delegate void GUIButtonFunction();

/// <summary>
/// A button you access via code, which now has simple bouncy features.
/// </summary>
public class GUIButtonControl : GUIControl
{
    private GUIButtonFunction m_ButtonFunction = null;
    private string m_ButtonText = null;
    private GUIStyle m_ButtonStyle = null;

    public bool Animated = true;

    /// <summary>
    /// Bounce state: each update adds the velocity to the scale, which starts from 0 after
    /// activation, and adjusts the velocity by ScaleGravity.
    /// </summary>
    private float m_CurrentScale = 1f;
    private float m_BounceVelocity = 1f;
    private Rect scaledRect;

    public GUIButtonControl(GUIStyle style, string text, Rect drawRect, GUIButtonFunction clickFunc, AVScaleType scaleType)
    {
        m_ButtonStyle = style;
        m_ButtonText = text;
        m_ButtonFunction = clickFunc;

        // The scaled size is fixed here; the anchor then places it inside the screen until the
        // first OnUpdate hands in the parent's rect.
        m_ControlRectangle = ScaleRectByScaleType(drawRect, scaleType);

        // Anchor (0,0) pins to top-left and (1,1) to bottom-right, plus the control's own offset.
        // For example, parent width 200, control width 100 and anchor x 0.5 give x + 50 +
        // offset.
        m_DrawRectangle = new Rect((Screen.width - m_ControlRectangle.width) * Anchor.x + m_ControlRectangle.x,
                                        (Screen.height - m_ControlRectangle.height) * Anchor.y + m_ControlRectangle.y,
                                        m_ControlRectangle.width,
                                        m_ControlRectangle.height);
    }

    public GUIButtonControl(GUIStyle style, string text, Rect drawRect, GUIButtonFunction clickFunc, AVScaleType scaleType, Vector2 anchor)
    {
        m_ButtonStyle = style;
        m_ButtonText = text;
        m_ButtonFunction = clickFunc;

        m_ControlRectangle = ScaleRectByScaleType(drawRect, scaleType);
        Anchor = anchor;

        m_DrawRectangle = new Rect((Screen.width - m_ControlRectangle.width) * Anchor.x + m_ControlRectangle.x,
                                        (Screen.height - m_ControlRectangle.height) * Anchor.y + m_ControlRectangle.y,
                                        m_ControlRectangle.width,
                                        m_ControlRectangle.height);
    }

    protected override void OnActivated()
    {
        if (Animated && Active)
        {
            // Reset to zero so the following updates grow the button back toward full size.
            m_CurrentScale = 0f;
            m_BounceVelocity = 1f;
        }
    }

    public override void OnDraw(Rect drawRect)
    {
        if (Active)
        {
            scaledRect = m_DrawRectangle;
            scaledRect.width *= m_CurrentScale;
            scaledRect.height *= m_CurrentScale;
            // Shift by half the lost size so the shrunken button stays centred; for example, width
            // 100 at scale 0.5 gives 50 wide, moved right by 25.
            scaledRect.x += (m_DrawRectangle.width - scaledRect.width) / 2f;
            scaledRect.y += (m_DrawRectangle.height - scaledRect.height) / 2f;

            // Mouse position has its origin at the bottom-left and GUI rects at the top-left, so y
            // is flipped before the hit test.
            if (scaledRect.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y)))
            {
                GUIControl.IsMouseOverLink = true; 
            }

            if (GUI.Button(scaledRect, m_ButtonText, m_ButtonStyle))
            {
                m_ButtonFunction();
            }
        }

        if (scaledRect.Contains(Input.mousePosition))
        {
        }

        base.OnDraw(drawRect);
    }

    public override void OnUpdate(Rect drawRect)
    {
        OnUpdate(drawRect, Anchor);
    }

    public override void OnUpdate(Rect drawRect, Vector2 anchor)
    {
        if (Active)
        {
            m_BounceVelocity += ScaleGravity;
            m_CurrentScale += m_BounceVelocity * Time.deltaTime;
            // Overshooting full size clamps the scale to 1 and reverses the velocity at half
            // speed, so each bounce is smaller; for example, velocity 4 becomes -2.
            if (m_CurrentScale >= 1f)
            {
                m_CurrentScale = 1f;
                m_BounceVelocity *= -0.5f;
            }

            // Unlike the constructor, this uses the parent's rect and its origin, so the button
            // follows its parent.
            m_DrawRectangle.x = drawRect.x + (drawRect.width - m_ControlRectangle.width) * anchor.x + m_ControlRectangle.x;
            m_DrawRectangle.y = drawRect.y + (drawRect.height - m_ControlRectangle.height) * anchor.y + m_ControlRectangle.y;
            base.OnUpdate(m_DrawRectangle, anchor);
        }
    }
}
