/*
 * Holds the in-game HUD art: styles and Rects for the boost and resurrection buttons, GUITexture
 * panels, plain textures for score and multiplier, and SmartTexture2D backs; data only.
 */
using System;
using UnityEngine;

[Serializable]
public class GranRunHUDTextures
{
	public GUIStyle ButtonBoost;
	public GUIStyle ButtonSuperBoost;
	public GUIStyle ButtonSuperResurrection;

	public GUITexture CoinPanelBack;
	public Texture2D HUDCoinBack;

	public Texture2D HUDMultiplierFill;
	public Texture2D HUDMultiplierGlow;
	public Texture2D HUDMultiplierTexture;
	public Texture2D HUDScoreTexture;

	public Rect RectBoost;
	public Rect RectSuperBoost;
	public Rect RectSuperResurrection;
	public SmartTexture2D s_TexCoinPanelBack;
	public SmartTexture2D s_TexScorePanelBack;
	public GUITexture ScorePanelBack;
	public SmartTexture2D stChavsBashed;
	public SmartTexture2D stChavsBashedBack;
	public SmartTexture2D stDoubleJumpBack;
	public SmartTexture2D stResurrectionBack;
}
