/*
 * Draws a scrolling store row with immediate-mode GUI, reports clicks, and runs a stored callback
 * when Press is called. HasClicked draws the label as a button or an inert box and places the
 * icon. It then adds art chosen by type and Level: a level bar with upgrade or maxed-out art, a
 * quantity count with buy art, buy, go-to-pack, equip or equipped states, or a price. The shared
 * static textures must be assigned before any row is drawn. HasClicked reads the icon and size
 * that SetIcon stores, so SetIcon is expected first.
 */
using UnityEngine;
[System.Serializable]
public class GUITouchScrollButton
{
	public delegate void ButtonFunction();
	/// <summary>
	/// Selects which extra art HasClicked draws after the label and icon; each value reads Level
	/// differently.
	/// </summary>
	public enum TouchScrollButtonType
	{
		Level,
		Quantity,
		OneOff,
		PermanentAbility
	}
	/// <summary>
	/// Shared by every row. Each drawn size is the texture dimension times its SizeMultiplier times
	/// DrawingSettings.HeightMultiplier.
	/// </summary>
	public static SmartTexture2D UpgradeTextButton;
	public static SmartTexture2D QuantityTexture;
	public static SmartTexture2D StoreEquipTexture;
	public static SmartTexture2D StoreEquippedTexture;
	public static SmartTexture2D StoreGoToPack;
	public static SmartTexture2D BuyTextButton;
	public static SmartTexture2D UpgradeMoneyIcon;
	public static SmartTexture2D FullyUpgradedTexture;
	/// <summary>
	/// Indexed directly by Level on Level rows, so Levels 0 to 5 reach entries 0 to 5. Entry 0 also
	/// supplies the bar height used for vertical placement in every type.
	/// </summary>
	public static Texture2D[] LevelBars;
	private ButtonFunction m_ButtonFunction;
	private Texture2D Icon;
	/// <summary>
	/// Scaled icon size, cached by SetIcon; a later change to HeightMultiplier is only picked up
	/// when SetIcon runs again.
	/// </summary>
	private float m_IconWidth;
	private float m_IconHeight;
	/// <summary>
	/// Icon nudge in unscaled units, multiplied by HeightMultiplier when drawn.
	/// </summary>
	public Vector2 IconOffset;
	public string Text;
	public string[] LevelDescriptions;
	public int MonetaryAmount;
	/// <summary>
	/// Meaning depends on type: the upgrade level for Level rows, the count shown for Quantity, 0,
	/// 1 or 2 for OneOff art, and 0 or 1 for PermanentAbility. At -1 a Level row is unclickable and
	/// shows no bar.
	/// </summary>
	public int Level = -1;
	public TouchScrollButtonType type;
	/// <summary>
	/// Only read for a OneOff row at Level 0, where it swaps the price and buy art for the
	/// go-to-pack art.
	/// </summary>
	public bool InAppLocked;
	public GUITouchScrollButton(ButtonFunction buttonFunction, string text)
	{
		m_ButtonFunction = buttonFunction;
		Text = text;
	}
	/// <summary>
	/// Right-aligns the comma-formatted price so the text ends 25 scaled units inside the row's
	/// right edge. The money icon, at 0.75 scale, sits 5 units to its left, vertically centred on
	/// the 100-unit label area. Example with multiplier 1: a row at x 0, 200 wide, and text 40 wide
	/// puts the label at x 135, ending at 175.
	/// </summary>
	public void DrawMoney(Rect buttonRect)
	{
		// Draw amount text and money icon
		float textWidth = GUI.skin.label.CalcSize(new GUIContent(AVUtility.NumberWithCommas(MonetaryAmount))).x;
		Rect moneyRect = new Rect((buttonRect.x - textWidth) + (buttonRect.width - 25 * DrawingSettings.HeightMultiplier), buttonRect.y, textWidth, 100 * DrawingSettings.HeightMultiplier);
		GUI.Label(moneyRect, AVUtility.NumberWithCommas(MonetaryAmount));
		float imageWidth = (UpgradeMoneyIcon.Texture.width * UpgradeMoneyIcon.SizeMultiplier) * 0.75F * DrawingSettings.HeightMultiplier;
		float imageHeight = (UpgradeMoneyIcon.Texture.height * UpgradeMoneyIcon.SizeMultiplier) * 0.75F * DrawingSettings.HeightMultiplier;	
		
		GUI.DrawTexture(new Rect(moneyRect.x - imageWidth - 5 * DrawingSettings.HeightMultiplier, moneyRect.y + moneyRect.height / 2 - imageHeight / 2, imageWidth, imageHeight), UpgradeMoneyIcon.Texture);

	}
	/// <summary>
	/// Draws the whole row and returns true only when GUI.Button reports a click this call; it does
	/// not run Press itself.
	/// </summary>
	public bool HasClicked(Rect displayRect)
	{
		bool clickable = false;
		// A Level row is clickable only for Levels 0 to 4, so -1 and 5 or above draw a
		// non-interactive box and can never return true. Every other type is clickable.
		if ((Level > -1 && Level < 5) || type != TouchScrollButtonType.Level)
		{
			clickable = true;
		}
		bool clicked = false;
		string s = Text;
		// When descriptions are set, the entry at Level replaces Text as the label, so Level is
		// used as an index; at -1 the row keeps Text.
		if (LevelDescriptions != null && Level > -1 && Level < LevelDescriptions.Length)
		{
			s = LevelDescriptions[Level];
		}
		if (clickable == true)
		{
			clicked = GUI.Button(displayRect, s);
		}
		else
		{
			GUI.Box(displayRect, s);
		}
		// Centres the icon on a point 65 scaled units in from the row's left edge and on the row's
		// vertical midpoint, then shifts it by IconOffset.
		GUI.DrawTexture(new Rect(displayRect.x + 65 * DrawingSettings.HeightMultiplier - m_IconWidth / 2 + IconOffset.x * DrawingSettings.HeightMultiplier, displayRect.y + displayRect.height / 2 - m_IconHeight / 2 + IconOffset.y * DrawingSettings.HeightMultiplier, m_IconWidth, m_IconHeight), Icon);
		
		// Level Bar
		if(type == TouchScrollButtonType.Level && Level > -1)
		{
			// The bar starts 111 scaled units from the left, and its centre sits two thirds down
			// the row plus 12 units. Example with multiplier 1: a row at y 0, 120 tall, with a
			// 20-tall bar gives 80 − 10 + 12 = 82.
			float LevelBarHeight = LevelBars[0].height * DrawingSettings.HeightMultiplier;
			float LevelBarWidth = LevelBars[0].width * DrawingSettings.HeightMultiplier;
			float LevelBarX = displayRect.x + 100 * DrawingSettings.HeightMultiplier + 11 * DrawingSettings.HeightMultiplier;
			float LevelBarY = displayRect.y + displayRect.height / 1.5f - LevelBarHeight / 2 + 12 * DrawingSettings.HeightMultiplier;
			
			// Level picks the bar image directly, so LevelBars needs an entry for every Level that
			// reaches this line.
			GUI.DrawTexture(new Rect(LevelBarX, LevelBarY, LevelBarWidth, LevelBarHeight), LevelBars[Level]);
			
			// Below 5 the row still shows upgrade art and a price; at 5 or above the
			// fully-upgraded art, centred vertically, replaces both.
			if(Level < 5)
			{
				// Upgrade button and cost draw
				float imageWidth = (UpgradeTextButton.Texture.width * UpgradeTextButton.SizeMultiplier) * DrawingSettings.HeightMultiplier;
				float imageHeight = (UpgradeTextButton.Texture.height * UpgradeTextButton.SizeMultiplier) * DrawingSettings.HeightMultiplier;
				// Right-aligned 30 scaled units inside the row, with its top level with the bar.
				float px = displayRect.x + displayRect.width - 30 * DrawingSettings.HeightMultiplier - imageWidth;
				
				GUI.DrawTexture(new Rect(px, LevelBarY, imageWidth, imageHeight), UpgradeTextButton.Texture);
				
				DrawMoney(displayRect);
			}
			else
			{
				// Maxxed out draw
				float imageHeight = (FullyUpgradedTexture.Texture.height * FullyUpgradedTexture.SizeMultiplier) * DrawingSettings.HeightMultiplier;
				float imageWidth = (FullyUpgradedTexture.Texture.width * FullyUpgradedTexture.SizeMultiplier) * DrawingSettings.HeightMultiplier;
				
				
				GUI.DrawTexture(new Rect(displayRect.x + displayRect.width - imageWidth - 30 * DrawingSettings.HeightMultiplier, displayRect.y + displayRect.height / 2 - imageHeight / 2, imageWidth, imageHeight), FullyUpgradedTexture.Texture);
			}
			
			
		}
		
		//Quantity
		if(type == TouchScrollButtonType.Quantity)
		{
			// Borrows the level bar geometry, with an 8-unit offset instead of 12, only to place
			// the quantity art; no bar image is drawn for this type.
			float LevelBarHeight = LevelBars[0].height * DrawingSettings.HeightMultiplier;
			float LevelBarWidth = LevelBars[0].width * DrawingSettings.HeightMultiplier;
			float LevelBarX = displayRect.x + 100 * DrawingSettings.HeightMultiplier + 11 * DrawingSettings.HeightMultiplier;
			float LevelBarY = displayRect.y + displayRect.height / 1.5f - LevelBarHeight / 2 + 8 * DrawingSettings.HeightMultiplier;
			
			float imageWidth = (QuantityTexture.Texture.width * QuantityTexture.SizeMultiplier) * DrawingSettings.HeightMultiplier;
			float imageHeight = (QuantityTexture.Texture.height * QuantityTexture.SizeMultiplier) * DrawingSettings.HeightMultiplier;
			
						
			GUI.DrawTexture(new Rect(LevelBarX, LevelBarY + 5 * DrawingSettings.HeightMultiplier, imageWidth, imageHeight), QuantityTexture.Texture);
			// Level is shown as the count beside the quantity image.
			GUI.Label(new Rect(LevelBarX + imageWidth, displayRect.y + 35 * DrawingSettings.HeightMultiplier, displayRect.width, displayRect.height), Level.ToString());
			
			float bimageWidth = (BuyTextButton.Texture.width * BuyTextButton.SizeMultiplier) * DrawingSettings.HeightMultiplier;
			float bimageHeight = (BuyTextButton.Texture.height * BuyTextButton.SizeMultiplier) * DrawingSettings.HeightMultiplier;
			// The upgrade texture width is added here and subtracted again below, so the buy art's
			// right edge lands 30 scaled units inside the row, the same edge the upgrade art uses.
			float bpx = displayRect.x + displayRect.width - 30 * DrawingSettings.HeightMultiplier - (UpgradeTextButton.Texture.width * DrawingSettings.HeightMultiplier);
			
			GUI.DrawTexture(new Rect(bpx + (UpgradeTextButton.Texture.width * DrawingSettings.HeightMultiplier - bimageWidth), LevelBarY, bimageWidth, bimageHeight), BuyTextButton.Texture);
			
			
			
			DrawMoney(displayRect);
		}
		
		// OneOff
		if(type == TouchScrollButtonType.OneOff)
		{
			float LevelBarHeight = LevelBars[0].height * DrawingSettings.HeightMultiplier;
			float LevelBarWidth = LevelBars[0].width * DrawingSettings.HeightMultiplier;
			float LevelBarX = displayRect.x + 100 * DrawingSettings.HeightMultiplier + 11 * DrawingSettings.HeightMultiplier;
			float LevelBarY = displayRect.y + displayRect.height / 1.5f - LevelBarHeight / 2 + 8 * DrawingSettings.HeightMultiplier;
			// OneOff art by Level: 0 shows buy or go-to-pack art, 1 equip art and 2 equipped art.
			// Any other value adds nothing beyond the label and icon.
			if(Level == 0)
			{
				// Unlocked items show the price and buy art. Locked ones show only the go-to-pack
				// art, centred vertically, with no price.
				if(InAppLocked == false)
				{
					DrawMoney(displayRect);
					float imageWidth = (BuyTextButton.Texture.width * BuyTextButton.SizeMultiplier) * DrawingSettings.HeightMultiplier;
					float imageHeight = (BuyTextButton.Texture.height * BuyTextButton.SizeMultiplier) * DrawingSettings.HeightMultiplier;
					float px = displayRect.x + displayRect.width - 30 * DrawingSettings.HeightMultiplier - (UpgradeTextButton.Texture.width * DrawingSettings.HeightMultiplier);
					
					// Same right-edge alignment as the Quantity buy art: 30 scaled units inside
					// the row.
					GUI.DrawTexture(new Rect(px + (UpgradeTextButton.Texture.width * DrawingSettings.HeightMultiplier - imageWidth), LevelBarY, imageWidth, imageHeight), BuyTextButton.Texture);

				}
				else
				{
					float imageHeight = (StoreGoToPack.Texture.height * StoreGoToPack.SizeMultiplier) * DrawingSettings.HeightMultiplier;
					float imageWidth = (StoreGoToPack.Texture.width * StoreGoToPack.SizeMultiplier) * DrawingSettings.HeightMultiplier;
					float px = displayRect.x + displayRect.width - 30 * DrawingSettings.HeightMultiplier - (UpgradeTextButton.Texture.width * DrawingSettings.HeightMultiplier);
					
					// Unlike the other OneOff art, this one is centred on the row's midpoint
					// instead of aligned to the bar position.
					GUI.DrawTexture(new Rect(px + (UpgradeTextButton.Texture.width * DrawingSettings.HeightMultiplier - imageWidth), displayRect.y + displayRect.height / 2 - imageHeight / 2, imageWidth, imageHeight), StoreGoToPack.Texture);
				}
			}
			
			
			
			if(Level == 1)
			{
				float imageHeight = (StoreEquipTexture.Texture.height * StoreEquipTexture.SizeMultiplier) * DrawingSettings.HeightMultiplier;
				float imageWidth = (StoreEquipTexture.Texture.width * StoreEquipTexture.SizeMultiplier) * DrawingSettings.HeightMultiplier;
				
				float px = displayRect.x + displayRect.width - 30 * DrawingSettings.HeightMultiplier - (UpgradeTextButton.Texture.width * DrawingSettings.HeightMultiplier);
				
				
				GUI.DrawTexture(new Rect( px + (UpgradeTextButton.Texture.width * DrawingSettings.HeightMultiplier - imageWidth), LevelBarY, imageWidth, imageHeight), StoreEquipTexture.Texture);
			}
			
			if(Level == 2)
			{
				float imageHeight = (StoreEquippedTexture.Texture.height * StoreEquippedTexture.SizeMultiplier) * DrawingSettings.HeightMultiplier;
				float imageWidth = (StoreEquippedTexture.Texture.width * StoreEquippedTexture.SizeMultiplier) * DrawingSettings.HeightMultiplier;
				float px = displayRect.x + displayRect.width - 30 * DrawingSettings.HeightMultiplier - (UpgradeTextButton.Texture.width * DrawingSettings.HeightMultiplier);
				
				
				GUI.DrawTexture(new Rect(px + (UpgradeTextButton.Texture.width * DrawingSettings.HeightMultiplier - imageWidth), LevelBarY, imageWidth, imageHeight), StoreEquippedTexture.Texture);
			}		
		}
		
		// Level 0 shows only the price; Level 1 replaces it with the equipped art. Other values
		// add nothing.
		if(type == TouchScrollButtonType.PermanentAbility)
		{
			if(Level == 0)
			{
				DrawMoney(displayRect);
			}
			
			if(Level == 1)
			{
				float LevelBarHeight = LevelBars[0].height * DrawingSettings.HeightMultiplier;
				float LevelBarWidth = LevelBars[0].width * DrawingSettings.HeightMultiplier;
				float LevelBarX = displayRect.x + 100 * DrawingSettings.HeightMultiplier + 11 * DrawingSettings.HeightMultiplier;
				float LevelBarY = displayRect.y + displayRect.height / 1.5f - LevelBarHeight / 2 + 8 * DrawingSettings.HeightMultiplier;
				
				float imageHeight = (StoreEquippedTexture.Texture.height * StoreEquippedTexture.SizeMultiplier) * DrawingSettings.HeightMultiplier;
				float imageWidth = (StoreEquippedTexture.Texture.width * StoreEquippedTexture.SizeMultiplier) * DrawingSettings.HeightMultiplier;
				float px = displayRect.x + displayRect.width - 30 * DrawingSettings.HeightMultiplier - (UpgradeTextButton.Texture.width * DrawingSettings.HeightMultiplier);
				
				
				GUI.DrawTexture(new Rect(px + (UpgradeTextButton.Texture.width * DrawingSettings.HeightMultiplier - imageWidth), LevelBarY, imageWidth, imageHeight), StoreEquippedTexture.Texture);
			}
		}
		
		return clicked;
	}
	/// <summary>
	/// Runs the callback given to the constructor; with a null callback this does nothing.
	/// </summary>
	public void Press()
	{
		if (m_ButtonFunction != null)
		{
			m_ButtonFunction();
		}
	}
	/// <summary>
	/// Caches the icon size at the current HeightMultiplier; icon must not be null because its
	/// width is read immediately.
	/// </summary>
	public void SetIcon(Texture2D icon)
	{
		Icon = icon;
		m_IconWidth = Icon.width * DrawingSettings.HeightMultiplier;
		m_IconHeight = Icon.height * DrawingSettings.HeightMultiplier;
	}
}
