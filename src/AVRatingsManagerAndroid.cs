/*
 * Android rating manager where asking sets the player-data flag, opens the platform rating page
 * and then runs the base step. HasRated reports that flag, so having been asked counts as rated.
 */
using UnityEngine;

public class AVRatingsManagerAndroid : AVRatingsManager
{

    protected override void OnStart()
    {
        base.OnStart();
    }

    public override void AskToRate()
    {
        PlayerData.AskedToRate = 1;

        AVAndroidInterface.RateGame("Angry Gran Run", "com.torriro.angrygranrun");

        base.AskToRate();
    }


    public override bool HasRated()
    {
        return PlayerData.AskedToRate == 1;
    }
}
