/// <summary>
/// Holds the game's tuning values as constants, plus one static table of tutorial cell types. They
/// are grouped by area: animation, camera, chasers, coins, death messages, distance thresholds,
/// speed, obstacles, player, power-ups and tilt.
/// </summary>
public class GameConstants
{
    // Animations
    public const float AnimationSpeedAttack = 1.5f;
    public const float AnimationSpeedJump = 1.0f;
    public const float AnimationSpeedRun = 3.5f;
    public const float AnimationSpeedSlide = 0.7f;

    // Camera
    public const float CameraEndDamping = 6.0f;
    public const float CameraChaseDistance = 1.0f;
    public const float CameraDistanceEndDamping = 6.0f;
    public const float CameraDistanceStartDamping = 100.0f;
    public const float CameraNormalDistance = 0.6f;
    public const float CameraStartDamping = 2.0f;

    /// <summary>
    /// CanStumble and RenderChasers are const false, so any code that tests them always takes the
    /// false branch until the value here is changed.
    /// </summary>
    public const bool CanStumble = false;
    /// <summary>
    /// Length of one cell. CarSceneryObjectManager multiplies its 0..1 timer by it and subtracts 3,
    /// which gives a run from -3 to +3 around the cell centre.
    /// </summary>
    public const float CellSpacing = 6.0f;
    public const float ChanceOfHardLeftRightCell = 0.2f;
    // Chavs
    public const int ChaserAmount = 3;
    public const float ChaserTime = 7.5f;
    public const float ChavMaxWidth = 0.4f;
    public const int ChavNumTilesToSpawn = 5;
    public const float ChavTileChance = 0.2f;

    // Coins are risky yo
    public const float CoinHeight = 0.05f;
    public const float CoinHeightCurve = 10f;
    public const float CoinHeightMultiplier = 0.3f;
    public const float CoinHeightOffset = 0f;
    public const float CoinHeightRange = 0.075f;
    public const float CoinNumberPerSpawn = 10f;
    public const float CoinSinMultiplier = 3f;
    public const float CoinWidth = 0.24f;
    public const float CullingDistance = 10.0f;
    // Deaths
    public const string DeathTextCorner = "Good job your face was there to take the brunt of the impact.";
    public const string DeathTextCornerJump = "Wheeeeeeeee!";
    public const string DeathTextDuck = "Ouch!  Migraine.  Duck next time!";
    public const string DeathTextGap = "Swan dive with triple bone-crunch!  (don't forget to jump at the right time...)";
    public const string DeathTextJump = "Don't forget to jump.  Boxes hurt.";
    public const string DeathTextLedge = "Watch your footing!  Use the mouse to slide to the side.";

    /// <summary>
    /// At 25 per tile, the counter threshold of 250 equals 10 tiles.
    /// </summary>
    public const int DistancePerTile = 25;
    public const int DistanceToDisplayCounter = 250;
    /// <summary>
    /// The unlock distances rise in this order: slide 250, corner 500, slide-jump 750, junction and
    /// left-right 1000, dinosaur 1250, hard left-right 1500.
    /// </summary>
    public const int DistanceUntilCornerCells = 500;
    public const int DistanceUntilDinosaurCells = 1250;

    public const int DistanceUntilHardLeftRightCells = 1500;
    public const int DistanceUntilJunctionCells = 1000;
    public const int DistanceUntilLeftRightCells = 1000;
    public const int DistanceUntilSlideCells = 250;
    public const int DistanceUntilSlideJumpCells = 750;
    // Social networking
    public const string FacebookAppID = "facebookapi";

    /// <summary>
    /// 43 entries in five groups: six cells that include four ChavBash cells in a row, fourteen
    /// with jumps and ducks, eight with corners, ten with ledges on each side, and five Normal
    /// cells to finish. Chav.UpdateWalkingPosition moves pedestrians only while the player is in a
    /// ChavBash cell that is not a corner.
    /// </summary>
    public static enCellType[] TutorialCells = 
    {
        // The first X cells will be these
        enCellType.Normal, enCellType.Normal, enCellType.ChavBash, enCellType.ChavBash, enCellType.ChavBash, enCellType.ChavBash,

        enCellType.Normal, enCellType.Normal, enCellType.JumpGap, enCellType.Normal, enCellType.JumpObstacle, enCellType.Normal, enCellType.DuckJump, enCellType.Normal, enCellType.Normal, enCellType.DuckObstacle, enCellType.Normal, enCellType.DuckObstacle, enCellType.Normal, enCellType.DuckJump,

        enCellType.Normal, enCellType.Normal, enCellType.Normal, enCellType.CornerLeft, enCellType.Normal, enCellType.CornerRight, enCellType.Normal, enCellType.CornerLeft,

        enCellType.Normal, enCellType.Normal, enCellType.Normal, enCellType.LedgeLeft, enCellType.LedgeLeft, enCellType.LedgeLeft, enCellType.Normal, enCellType.LedgeRight, enCellType.LedgeRight, enCellType.LedgeRight,

        enCellType.Normal, enCellType.Normal, enCellType.Normal, enCellType.Normal, enCellType.Normal,
    };
    public const int MaxCells = 4;

    // Speed
    public const float MaxSpeed = 200;
    /// <summary>
    /// MinSpeed 0.4 and MaxSpeed 200 bound the speed range, and SpeedStart 0.55 lies inside it.
    /// </summary>
    public const float MinSpeed = 0.4f;
    public const float MobileTiltSpeed = 0.175f;

    // Obstacles
    public const float ObstacleBrokenTileMaxTimer = 0.575f;
    /// <summary>
    /// Each obstacle pair brackets 0.5: the broken-tile window runs from 0.425 to 0.575 (±0.075)
    /// and the jump window from 0.49 to 0.51 (±0.01).
    /// </summary>
    public const float ObstacleBrokenTileMinTimer = 0.425f;
    public const float ObstacleJumpMaxTimer = 0.51f;
    public const float ObstacleJumpMinTimer = 0.49f;

    public const int ParticleSmokeAmount = 20;
    public const float PickupDistance = 0.10f;

    public const float PlayerBaseHeight = 0f;
    public const float PlayerFlyingHeight = 0.25f;
    public const float PlayerJumpForce = 8.0f;
    public const float PlayerJumpGravity = -22.0f;
    public const float PlayerJumpVisualMultiplier = 0.2f;
    // Powerups
    public const float PowerupChance = 0.1f;
    public const float PowerupHeight = 0.3f;
    /// <summary>
    /// PowerupMinSpeed matches MinSpeed at 0.4, while the power-up top speed is 2.0.
    /// </summary>
    public const float PowerupMaxSpeed = 2.0f;
    public const float PowerupMinSpeed = 0.4f;
    public const float PowerupSpeedAdjustRateFast = 0.3f;
    public const float PowerupSpeedAdjustRateSlow = 0.8f;
    public const bool RenderChasers = false;
    // Player Respawns
    public const float ResurrectionTime = 29f;
    public const float ResurrectionTimeout = 4.0f;
    // Scenery
    public const float ScenerySpawnRate = 0.9f;
    // Orientation values
    public const float SensitivityLowest = 0.1f;
    public const float SpeedIncrease = 0.0015f;
    public const float SpeedStart = 0.55f;
    // Player
    public const float SprintSpeed = 4.0f;
    public const float TileBaseHeightBridge = 0.65f;
    public const float TileBaseHeightRuin = -0.1f;
    public const float TiltLerpSpeed = 1.5f;
    public const float TiltRange = 0.27f;
    public const float TiltSpeed = 0.1f;
    public const float TiltSpeedIncrease = 0.1f;
}
