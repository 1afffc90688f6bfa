/*
 * Groups the pause screen's back panel, title and four stat labels for inspector assignment.
 */
using System;

[Serializable]
public class GranRunPauseScreen
{
	public GUITextureControl ControlBackPanel;
	public GUITextureControl ControlScoreTitle;
	public GUILabelControl LabelCoinsText;
	public GUILabelControl LabelDistanceText;
	public GUILabelControl LabelMultiplierText;
	public GUILabelControl LabelScoreText;
}
