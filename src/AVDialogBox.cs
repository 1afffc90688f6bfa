/*
 * Static confirm-box entry point whose one method returns without acting.
 */
using UnityEngine;

public class AVDialogBox
{
	public static void showConfirmBox(string title, string message)
	{
	}
}
