/*
 * Holds the controls, text styles and textures of the achievements screen as one
 * inspector-editable group; it has no behaviour of its own, so whatever draws the screen reads
 * these fields directly.
 */
using System;
using UnityEngine;

/// <summary>
/// Serializable lets Unity save these fields with the component that holds an instance, so renaming
/// one loses its assigned value.
/// </summary>
[Serializable]
public class GranRunAchievementScreen
{
	public GUITextureControl[] AchievementIcons;
	public GUIButtonControl GameCenter;
	public GUILabelControl LabelBestScore;
	public GUILabelControl LabelCoins;
	public GUILabelControl LabelFarthestDistance;
	public GUILabelControl LabelMostCoins;
	public GUILabelControl LabelMultiplier;
	public GUILabelControl LabelTotalCoins;
	public GUILabelControl LabelTotalDistance;
	public GUIScrollViewControl RectAchievements;
	public GUIStyle StyleAchievementDescriptionText;
	public GUIStyle StyleAchievementStatText;

	public GUIStyle StyleAchievementTitleText;
	
	public SmartTexture2D TextureAchievementOff;
	public SmartTexture2D TextureAchievementOn;
	public SmartTexture2D TextureBestScore;
	public SmartTexture2D TextureCoins;
	public GUITextureControl TextureControlTitle;
	public SmartTexture2D TextureDivider;
	public SmartTexture2D TextureFarthestDistance;
	public SmartTexture2D TextureMostCoins;
	public SmartTexture2D TextureMultiplier;
	public SmartTexture2D TextureTitle;
	public SmartTexture2D TextureTotalCoins;
	public SmartTexture2D TextureTotalDistance;
}
