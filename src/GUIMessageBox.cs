/*
 * Draws a centered box with a title, text, and Yes and No buttons, and is meant to be drawn on
 * every GUI pass through DrawMessageBox. Pressing a button runs its callback if one was given.
 * Close then finds the scene's MenuSys and sets its MessageBox to null.
 */
using UnityEngine;
using System;

public class GUIMessageBox  {
	
	private string m_Title;	
	private string m_Text;
	private UnityEngine.GUISkin m_Skin;
	float height = 400;
	float width = 400;
	float buttonHeight = 60;
	float buttonWidth = 200;

	
	// Constructor
	//  title: heading of the message box
	//  text: message shown below the heading
	public GUIMessageBox(string title, string text, GUITouchScrollButton.ButtonFunction yes, GUITouchScrollButton.ButtonFunction no, GUISkin skin) 
	{
		m_Skin = skin;
		
		OnYesPressed = yes;
		OnNoPressed = no;
		m_Title = title;
		m_Text = text;
	}
	
	private GUITouchScrollButton.ButtonFunction OnYesPressed;
	private GUITouchScrollButton.ButtonFunction OnNoPressed;
	
	private void Close()
	{ 
		MenuSys ms = UnityEngine.Object.FindObjectOfType(typeof(MenuSys)) as MenuSys; 
		if(ms != null)
				ms.MessageBox = null;
		
	}
	
	// Draws the message box with its Yes and No buttons.
	public void DrawMessageBox()
	{		
		GUI.skin = m_Skin;
		// The box is width by height and centered on the screen, with three line breaks between
		// the title and the text.
		GUI.Box(new Rect(Screen.width/2 - width/2, Screen.height/2 - height/2, width,height), m_Title + "\n\n\n" + m_Text);
		// The two buttons sit side by side, raised 1.2 button heights above the box's bottom edge;
		// on an 800 high screen that is 400 + 200 - 72 = 528.
		if(GUI.Button(new Rect(Screen.width/2-width/2, Screen.height/2 + height/2 - buttonHeight*1.2f,buttonWidth, buttonHeight), "Yes")){
			if(OnYesPressed != null)
				OnYesPressed();
			// The callback runs first, so it still sees MenuSys holding this box.
			Close();	
		}	
		if(GUI.Button(new Rect(Screen.width/2- width/2+ buttonWidth, Screen.height/2 + height/2 - buttonHeight*1.2f,buttonWidth, buttonHeight), "No")){
			if(OnNoPressed != null)
				OnNoPressed();
			Close();	
			
		}			
	}
}
