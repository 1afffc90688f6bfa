/*
 * Draws a horizontal slider from a track texture and a thumb texture, and keeps the thumb's
 * position as a fraction of the track. The constructor calls DrawingSettings.DetectDimensions
 * before scaling targetRect into displayArea. UpdateSlider sets the fraction from a touch point,
 * and OnGUI draws both textures shifted down by heightOffset.
 */
using UnityEngine;
using System;

 [Serializable]
 public class GUISlider {
	
	public SmartTexture2D sliderTex;
	public SmartTexture2D thumbTex;	
	
	private float _sliderPos;
	private Rect displayArea;
	public Rect targetRect;
	public float paddingX = 80;
	public float paddingY = 80;
	
	
	public float sliderPos {
		get { return _sliderPos; }
		set { _sliderPos = value; }
	}
	
	public GUISlider (SmartTexture2D slider, SmartTexture2D thumb, Rect targetRect){
		
		sliderTex = slider;
		thumbTex = thumb;
		DrawingSettings.DetectDimensions();
		// x and width scale by the width multiplier, y and height by the height multiplier.
		displayArea = new Rect(targetRect.x * DrawingSettings.WidthMultiplier, targetRect.y * DrawingSettings.HeightMultiplier,targetRect.width * DrawingSettings.WidthMultiplier, targetRect.height*DrawingSettings.HeightMultiplier);
	}
	
	public void OnGUI(float heightOffset){
		GUI.DrawTexture(new Rect(displayArea.x, heightOffset + displayArea.y, displayArea.width,displayArea.height),sliderTex.Texture);
		// The thumb is centered at sliderPos along the track and on the track's middle line. Its
		// size uses the height multiplier on both axes.
		GUI.DrawTexture(new Rect(displayArea.width * sliderPos + displayArea.x - thumbTex.Texture.width*DrawingSettings.HeightMultiplier/2,
			                           heightOffset + displayArea.y + displayArea.height/2 - thumbTex.Texture.height*DrawingSettings.HeightMultiplier/2, 
			                           thumbTex.Texture.width*DrawingSettings.HeightMultiplier, thumbTex.Texture.height*DrawingSettings.HeightMultiplier), thumbTex.Texture);
	}
	
	public void UpdateSlider(Vector2 touchData)
	{
		
		// The hit area grows by half the padding on each side, so with the default 80 a touch up
		// to 40 px outside the track still counts.
		if(new Rect(displayArea.x - paddingX/2, displayArea.y - paddingY/2, displayArea.width + paddingX,displayArea.height + paddingY).Contains(touchData))
		{
			// For a track at x 100 and 400 wide, a touch at 300 gives 0.5 and a touch at 60 gives
			// -0.1, which is clamped to 0.
			sliderPos = (touchData.x - displayArea.x) / displayArea.width;
			sliderPos = Mathf.Clamp(sliderPos, 0,1);
		}
	}
 }
