/*
 * Collects the GUIStyles for the game's buttons, including per-platform and coin-pack variants,
 * into one serialized group edited in the Unity inspector; no code runs here.
 */
using System;
using UnityEngine;

[Serializable]
public class GranRunGUIButtonStyles
{
	public GUIStyle Achievements;
	public GUIStyle FBButton;
	public GUIStyle RemoveAdsButton;
	public GUIStyle RestorePurchasesButton;
	public GUIStyle AndroidOne;
	public GUIStyle AndroidTwo;
	public GUIStyle Facebook250Icon;
	public GUIStyle FacebookIcon;
	public GUIStyle FreeCoins;
	public GUIStyle GameCenterIcon;
	public GUIStyle Home;
	public GUIStyle IOSOne;
	public GUIStyle IOSTwo;
	public GUIStyle MoreCoins;
	public GUIStyle MoreCoinsBack;
	public GUIStyle MoreCoinsBronze;
	public GUIStyle MoreCoinsDiamond;
	public GUIStyle MoreCoinsGold;
	public GUIStyle MoreCoinsGoldLarge;
	public GUIStyle MoreCoinsSilver;
	public GUIStyle MoreGames;
	public GUIStyle Play;
	public GUIStyle Restore;
	public GUIStyle RunAgain;
	public GUIStyle Settings;
	public GUIStyle Store;
	
	/// <summary>
	/// The Android styles sit beside the generic Play, Store and UnlockCostume styles; nothing in
	/// this class picks between them.
	/// </summary>
	public GUIStyle StylePlayAgainAndroid;
	public GUIStyle StyleStoreAndroid;
	public GUIStyle StyleUnlockCostumeAndroid;
	public GUIStyle Twitter250Icon;
	public GUIStyle TwitterIcon;
	public GUIStyle UnlockCostume;
}
