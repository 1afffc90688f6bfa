/*
 * A static rating request hook that takes an app name; its body is empty.
 */
using UnityEngine;

public class AVRatingsManagerBinding
{

    public static void AskToRate(string appName)
    {
    }
}
