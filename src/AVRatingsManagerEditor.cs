/*
 * Editor rating manager where asking sets the player-data flag and logs instead of opening a
 * store. HasRated reports that flag.
 */
using UnityEngine;

public class AVRatingsManagerEditor : AVRatingsManager
{
    protected override void OnStart()
    {
        base.OnStart();
    }

    public override void AskToRate()
    {
        PlayerData.AskedToRate = 1;
        Debug.Log("Asking to rate");

        base.AskToRate();
    }

    public override bool HasRated()
    {
        return PlayerData.AskedToRate == 1;
    }
}
