/*
 * Groups everything the game-over screen draws: buttons for running again, the store, unlocking
 * costumes and social sharing, labels for the run's stats and death reason, and the textures and
 * styles behind them. It holds data only, assigned in the inspector.
 */
using System;
using UnityEngine;

[Serializable]
public class GranRunGameOverGUI
{
	public GUIButtonControl ButtonStore;

	public GUITextureControl ControlBackPanel;
	public GUIButtonControl ControlFacebookCoins;
	public GUIButtonControl ControlFacebookNormal;
	public GUITextureControl ControlPadlock;
	public GUIButtonControl ControlPad;
	public GUIButtonControl ControlRunAgainButton;

	public GUITextureControl ControlScoreTitle;
	public GUITextureControl ControlStoreCount;
	public GUITextureControl ControlTexLeft;
	public GUITextureControl ControlTexRight;
	public GUIButtonControl ControlTwitterCoins;
	public GUIButtonControl ControlTwitterNormal;
	public GUIButtonControl ControlUnlockCostumeButton;

	public GUILabelControl LabelCoinsText;
	public GUILabelControl LabelDeathReason;
	public GUILabelControl LabelDistanceText;
	public GUILabelControl LabelMultiplierText;
	public GUILabelControl LabelScoreText;
	public GUILabelControl LabelStoreCount;
	
	/// <summary>
	/// The high score star and text are placed with raw Rects rather than controls, paired with
	/// TextureHighScoreStar and TextureHighScoreText below.
	/// </summary>
	public Rect RectHighScoreStar;
	public Rect RectHighScoreText;

	/// <summary>
	/// Array length comes from the inspector; the two character-dot textures are the images
	/// available for these dots.
	/// </summary>
	public GUITextureControl[] SelectionDots;

	public GUIStyle StyleDeathReasonText;
	public GUIStyle StyleScoreText;
	public GUIStyle StyleStatsText;
	public GUIStyle StyleStoreCounterText;
	public Texture2D TextureCharacterDot;
	public Texture2D TextureCharacterDotSelect;
	public Texture2D TextureCoins;
	public Texture2D TextureDistance;
	public Texture2D TextureHighScoreStar;
	public Texture2D TextureHighScoreText;
	public Texture2D TextureLeftArrow;
	public Texture2D TextureMultiplier;
	public Texture2D TexturePadlock;
	public Texture2D TexturePanel;
	public Texture2D TextureRightArrow;
	public Texture2D TextureScore;
	public Texture2D TextureStoreCount;
}
