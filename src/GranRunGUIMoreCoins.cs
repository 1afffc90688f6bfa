/*
 * Groups the controls and art of the coin-purchase screen: four coin icons with four price labels
 * A to D, a purchase button, social and restore buttons, a scroll view and text styles; it holds
 * data only.
 */
using System;
using UnityEngine;

[Serializable]
public class GranRunGUIMoreCoins
{
	public GUIButtonControl ButtonCoinPurchaseA;
	
	public GUIButtonControl ButtonFacebookLike;
	public GUIButtonControl ButtonRestore;
	public GUIButtonControl ButtonTwitterLike;
	
	public Texture2D CoinIconA;
	public Texture2D CoinIconB;
	public Texture2D CoinIconC;
	public Texture2D CoinIconD;
	public Texture2D FacebookIcon;
	public Texture2D FacebookLike;
	
	public GUILabelControl LabelCoinPriceA;
	public GUILabelControl LabelCoinPriceB;
	public GUILabelControl LabelCoinPriceC;
	public GUILabelControl LabelCoinPriceD;

	public GUIScrollViewControl LanteMexScrollView;

	public GUIStyle StyleCoinAmountShadowText;
	public GUIStyle StyleCoinAmountText;
	public GUIStyle StyleCoinPriceText;
	public Texture2D TextureBuyIcon;
}
