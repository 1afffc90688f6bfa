using UnityEngine;

/// <summary>
/// The menu system in the scene: reachable through MenuSysData.Instance, and draws the message box
/// while one is set.
/// </summary>
public class MenuSys : MenuSysButtonEvents
{
	void Awake()
	{
		Instance = this;
	}
	
	void OnGUI()
	{
		// The box clears MessageBox itself when Yes or No closes it.
		if (MessageBox != null)
		{
			MessageBox.DrawMessageBox();
		}
	}
}
