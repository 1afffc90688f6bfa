/*
 * Holds the game's shared state as static fields that any code can read and write directly,
 * covering upgrade levels, consumable counts, per-run counters, HUD strings, timers and option
 * values. No locking or access control sits in front of the fields, so every writer affects every
 * reader at once. Apart from the initializers, LoadSavedData is the class's only way of setting
 * values: it copies the stored upgrade levels, item quantities and coin balance from PlayerData.
 * Every field it does not assign keeps its current value.
 */
using System.Collections.Generic;
using UnityEngine;
using Parse;

public static class GameData
{
    public static GameState GameState;

    public static bool AllowTilting = false;
    public static int BestScore = 0;
    public static int BoostQuantity = 0;
    public static float CameraZRotation = 0.0f;
    public static bool CanUseResurrection = true;
    public static int ChavsBashedOnRun = 0;
    /// <summary>
    /// This counter starts at 1, not 0 like the other counters, so code that reads it before any
    /// update sees 1.
    /// </summary>
    public static int ChavsHit = 1;
    public static stCell PlayerCurrentCell;
    public static int ChavsSpawned = 0;
    public static int ChavTilesRemaining = 0;
    public static float ChavTimeUntilAvailable = 10.0f;
    public static string CoinHUDString = string.Empty;
    public static int CoinMultiplierLevel = 0;
    public static int CoinsCollectedOnRun = 0;
    public static int CoinsMissed = 0;
    public static int CoinsMostCollectedOnRun = 0;
    public static int CoinsSpawned = 0;
    public static int CoinsToSpend = 0;
    public static int CoinsTotalCollected = 0;
    public static enCellTheme CurrentTheme = enCellTheme.NewYork;
    public static string DeathReason = string.Empty;
    public static bool DebuggingCamera = false;
    public static int DistanceMostRun = 0;
    public static int DistanceThisRun = 0;
    public static int DistanceTotalRun = 0;
    public static string DoubleJumpHUDString = "0";
    public static int DoubleJumpQuantity = 0;
    public static bool HasPostedToFacebook = false;
    public static bool HasPostedToTwitter = false;
    public static bool HitHighscore = false;
    /// <summary>
    /// This field, like MagnetTimeRemaining, SlowTimePickup, SprintDistancePickup,
    /// TimeSlowRemaining and TripleValueDistancePickup, starts at -10000 rather than 0.
    /// </summary>
    public static float InvincibilityDistancePickup = -10000.0f;
    public static int InvincibilityLevel = 0;
    public static bool IsBoosting = false;
    public static bool IsCameraInCutscene = false;
    public static bool IsCutscenePlaying = false;
    public static bool IsInTutorial = false;
    public static bool IsInvincible = false;
    public static bool IsPaused = false;
    public static bool IsResurrectionActive = false;
    public static bool IsSprinting = false;
    public static bool IsSuperBoosting = false;
    public static bool IsSuperResurrectionActive = false;
    public static int MagnetLevel = 0;
    public static float MagnetTimeRemaining = -10000.0f;
    public static bool MovingBackBarDown = false;
    public static float MultiplierGlowTime = 0.0f;
    public static float MultiplierHeight = 0.0f;
    public static float OptionMusicVolume = 0.0f;
    public static float OptionSensitivity = 0.0f;
    public static float OptionSoundVolume = 0.0f;
    public static float PlayerRunSpeed = 32.0f;
    public static float PlayerTimer = 0.0f;
    public static int PowerupsCollected = 0;
    public static float ResurrectionCooldownLeft = 0.0f;
    public static string ResurrectionHUDString = "0";
    public static int ResurrectionQuantity = 0;
    public static int ResurrectionsThisRun = 0;
    public static float ResurrectionTime = 0.0f;
    public static float ResurrectionTimeLeft = 0.0f;
    public static int ScoreCoinMultiplier = 0;
    /// <summary>
    /// This starts at 1, while ScoreCoinMultiplier starts at 0.
    /// </summary>
    public static int ScoreMultiplier = 1;
    public static float ScoreThisRun = 0.0f;
    public static float SlowTimePickup = -10000.0f;
    public static float SprintDistancePickup = -10000.0f;
    public static int SprintLevel = 0;
    public static int SuperBoostQuantity = 0;
    public static int SuperResurrectionQuantity = 0;
    public static float ThemeChangeTimer = 30.0f;
    /// <summary>
    /// A single list instance is created when the class is initialized and is shared by every
    /// caller, so entries added anywhere stay in it until they are removed.
    /// </summary>
    public static List<enCellType> TileForceSpawnList = new List<enCellType>();
    public static int TimeSlowlevel = 0;
    public static float TimeSlowRemaining = -10000.0f;
    public static float TripleValueDistancePickup = -10000.0f;
    public static int TripleValueLevel = 0;
    public static bool UsingDistanceCulling = true;

    /// <summary>
    /// Overwrites the upgrade levels, the item quantities and CoinsToSpend with the values from
    /// PlayerData, and changes none of the other fields. Calling it again simply copies the same
    /// PlayerData values once more.
    /// </summary>
    public static void LoadSavedData()
    {
        TimeSlowlevel = PlayerData.TimeSlow;
        SprintLevel = PlayerData.Sprint;
        InvincibilityLevel = PlayerData.Invincibility;
        // The stored coin multiplier is offset by 2, so a stored value of 0 gives level 2 and a
        // stored value of 1 gives level 3.
        CoinMultiplierLevel = PlayerData.CoinMultiplier + 2;
        MagnetLevel = PlayerData.Magnet;
        TripleValueLevel = PlayerData.TripleValue;
        DoubleJumpQuantity = PlayerData.DoubleJump;
        ResurrectionQuantity = PlayerData.Resurrection;
        SuperResurrectionQuantity = PlayerData.SuperResurrection;
        BoostQuantity = PlayerData.Boost;
        SuperBoostQuantity = PlayerData.SuperBoost;
        CoinsToSpend = PlayerData.Coins;
    }
}
