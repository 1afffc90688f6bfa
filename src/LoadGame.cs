/*
 * Shows a loading screen, then loads the Level_Demo scene asynchronously. Start builds the
 * textures, text style and layout rectangles and starts Wait; after 7 seconds Wait starts Load,
 * which requests the scene and, once a frame, sets the bar and caption from the load progress.
 * Update meanwhile creeps progress forward at a random rate and opens a link on the first mouse
 * press. OnGUI draws background, bar and caption from that shared state.
 */
using System;
using System.Collections;
using UnityEngine;

public class LoadGame : MonoBehaviour
{
	private const float LOADER_BAR_BORDER = 4;
	private const float LOADER_BAR_HEIGHT = 20.0f;
	private const float LOADER_BAR_WIDTH = 160f;

	private Rect backBox;

	private Texture2D blankTexture;

	public GameObject cameraObject;
	private Rect centeredBox;

	private string m_CurrentLoadingText = "Getting dressed...";
	private bool m_Loading = true;
	private bool m_CanContinue = false;

	private SmartTexture2D PreloaderBack = new SmartTexture2D();

	private Texture2D loaderTextureBack;

	private bool openedLink;

	/// <summary>
	/// Bar fill fraction in 0..1, written by both Update and Load and read by OnGUI.
	/// </summary>
	private float progress;
	private GUIStyle m_TextStyle;

	IEnumerator Load()
	{
		m_Loading = true;

		//Yield here to allow player to see studio logo
		yield return new WaitForSeconds(0.25f);
		
		AsyncOperation op = Application.LoadLevelAsync("Level_Demo");
	
		if (op == null)
		{
			m_Loading = false;
			yield break;
		}
		
		// Read once a frame until the load is done, so the text and the bar follow the progress.
		while (op.progress < 1)
		{			
			// Maps load progress into the top half of the bar: op.progress 0.4 gives 0.7.
			progress = 0.5f + op.progress / 2f;
			
			// The checks run in order and each overwrites the last, so the highest threshold
			// passed sets the caption; 0.55 shows the street-selection text.
			if (op.progress > 0.1f)
			{
				m_CurrentLoadingText = "Drinking tea...";
			}
			
			if (op.progress > 0.2f)
			{
				m_CurrentLoadingText = "Reading paper...";
			}
			
			if (op.progress > 0.3f)
			{
				m_CurrentLoadingText = "Selecting walking stick...";
			}
				
			if (op.progress > 0.4f)
			{
				m_CurrentLoadingText = "Leaving house...";
			}
			
			if (op.progress > 0.5f)
			{
				m_CurrentLoadingText = "Selecting street to wreck...";
			}
			
			if (op.progress > 0.6f)
			{
				m_CurrentLoadingText = "Causing down-town havoc...";
			}
			
			if (op.progress > 0.7f)
			{
				m_CurrentLoadingText = "Looting punks...";
			}
			
			if (op.progress > 0.8f)
			{
				m_CurrentLoadingText = "Getting locked up...";
			}
			
			if (op.progress > 0.9f)
			{
				m_CurrentLoadingText = "Plotting escape!!!";
			}
			
			yield return new WaitForEndOfFrame();
		}
	}
	
	IEnumerator Wait()
	{
		yield return new WaitForSeconds(7);
		m_CanContinue = true;
		
		StartCoroutine(Load());
	}

	void OnGUI()
	{
		GUI.DrawTexture(this.backBox, this.PreloaderBack.Texture);
		
		// The frame is 8 px wider and taller than the 160x20 bar and starts 4 px left of and 5 px
		// above the fill (+200 against +205), so it shows 4 px at each side, 5 above and 3 below;
		// 80 is half the bar width.
		GUI.DrawTexture(new Rect(Screen.width / 2 - 80 - LOADER_BAR_BORDER, Screen.height / 2 + 200, LOADER_BAR_WIDTH + 8, LOADER_BAR_HEIGHT + 8), this.loaderTextureBack);

		// Bar width grows with progress, which Update keeps at most 1, so it stays inside the
		// frame.
		GUI.DrawTexture(new Rect(Screen.width / 2 - 80, Screen.height / 2 + 205, LOADER_BAR_WIDTH * this.progress, LOADER_BAR_HEIGHT),
	                this.blankTexture);
		
		GUI.Label(this.centeredBox, this.m_CurrentLoadingText, this.m_TextStyle);
	}

	void Start()
	{
		Application.targetFrameRate = 60;
		
		this.PreloaderBack.m_TexturePath = "Art/flashPreloaderBack";
		
		this.blankTexture = new Texture2D(1, 1);
		this.blankTexture.SetPixel(0, 0, Color.red);
		this.blankTexture.Apply();
		
		this.loaderTextureBack = new Texture2D(1, 1);
		this.loaderTextureBack.SetPixel(0, 0, Color.grey);
		this.loaderTextureBack.Apply();
		
		DrawingSettings.DetectDimensions();
		
		this.m_TextStyle = new GUIStyle();
		this.m_TextStyle.normal.textColor = Color.green;
		this.m_TextStyle.font = AVFontManager.Manager.GetFont(string.Empty, 60);
		this.m_TextStyle.alignment = TextAnchor.LowerCenter;
		this.m_TextStyle.wordWrap = true;
		
		float width = this.PreloaderBack.Texture.width * DrawingSettings.HeightMultiplier;
		float height = this.PreloaderBack.Texture.height * DrawingSettings.HeightMultiplier;
		
		this.centeredBox = new Rect(Screen.width / 2 - width / 2, Screen.height / 2 - height / 2, width, height);

		// The float cast avoids integer division; the background is scaled so its height equals
		// the screen's, e.g. a 512-high texture on a 768 screen gets 1.5, and is then centred, so
		// its sides may run past or fall short of the screen edges.
		float backMultiplier = (float)Screen.height / PreloaderBack.Texture.height;
		
		width = this.PreloaderBack.Texture.width * backMultiplier;
		height = this.PreloaderBack.Texture.height * backMultiplier;
		
		this.backBox = new Rect(Screen.width / 2 - width / 2, Screen.height / 2 - height / 2, width, height);
		
		StartCoroutine(Wait());
	}

	void Update()
	{
		// The random factor averages 1.05, so progress rises about 0.075 per second and is near
		// 0.5 by the time the 7-second wait ends.
		this.progress += 1f/14f  * Time.deltaTime * UnityEngine.Random.Range(0.1f, 2);
		this.progress = Mathf.Clamp(this.progress, 0, 1);
		
		// openedLink limits the link to the first mouse press.
		if (openedLink == false && Input.GetMouseButtonDown(0) == true)
		{
			openedLink = true;
			AVUtility.OpenURL("web adress");
		}
	}
}
