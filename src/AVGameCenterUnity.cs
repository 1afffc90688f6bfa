/*
 * Static entry points for showing achievements and leaderboards and for sending achievement
 * progress and scores, with two leaderboard identifiers for the leaderboard argument.
 */
using UnityEngine;

public class AVGameCenterUnity
{
    public const string LEADERBOARD_SCORE = "com.torriro.angrygranrun.leaderboard.score";
    public const string LEADERBOARD_DIST = "com.torriro.angrygranrun.leaderboard.distance";

	public static void ShowAchievements()
    {

    }

    public static void ShowLeaderboards()
    {
    }

    public static void SendAchievement(float progress, string achievement)
    {
    }

    public static void SendScore(int score, string leaderboard)
    {
        
    }
}
