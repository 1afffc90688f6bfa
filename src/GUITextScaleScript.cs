using UnityEngine;

// Scales a GUI Text
[RequireComponent(typeof(GUIText))]
public class GUITextScaleScript : MonoBehaviour {
	
	public bool AllowUpsizing;
	public bool AllowDownsizing;
	private GUIText m_Text;	
	// Use this for initialization
	void Start () {
		
		m_Text = GetComponent<GUIText>();
		DrawingSettings.DetectDimensions();
		// Both offset components use the width multiplier, keeping the offset's proportions.
		m_Text.pixelOffset = new Vector2(m_Text.pixelOffset.x*DrawingSettings.WidthMultiplier, m_Text.pixelOffset.y*DrawingSettings.WidthMultiplier);
	}
	
	// Update is called once per frame
	void Update () {
	}
}
