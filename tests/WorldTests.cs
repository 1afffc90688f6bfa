/*
 * Checks the running game's world: sound and music, tilt steering, the following camera,
 * pedestrians, the object pool, coins and their values, scenery cars and moving scenery. Most
 * tests build a few named objects, set GameData, run frames of a chosen length and then call a
 * manager's OnUpdate by hand, so movement is measured against that last frame's length. Clip and
 * Cell build inputs, and NewChavManager and NewCoinManager build a manager wired to fresh prefabs.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class WorldTests : SceneTest
{
    static AudioClip Clip(string name)
    {
        AudioClip clip = new AudioClip();
        clip.name = name;
        return clip;
    }

    static stCell Cell(enCellType type, enCellDir direction, Vector3 position)
    {
        stCell cell = new stCell();
        cell.CellType = type;
        cell.CellDirection = direction;
        cell.CellPosition = position;
        return cell;
    }

    [Fact]
    public void SoundsPlayOnceAtTheSoundVolumeAndMusicThroughTheMainCamera()
    {
        GameObject managerObject = NewObject("Audio");
        AudioManager manager = managerObject.AddComponent<AudioManager>();
        manager.MenuForward = Clip("forward");
        manager.GranJump = new[] { Clip("jump1"), Clip("jump2") };
        manager.MainMusic = Clip("music");
        manager.AmbientNoise = Clip("street");
        GameObject camera = NewObject("Camera");
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        AudioSource cameraSource = camera.AddComponent<AudioSource>();
        RunFrames(1);
        GameData.OptionSoundVolume = 0.5f;

        AudioManager.PlayMenuForward();
        AudioManager.PlayJump();
        // No MenuBack clip is set, so this plays nothing: two sounds, not three, both at the sound
        // volume of 0.5.
        AudioManager.PlayMenuBack();
        AudioSource source = managerObject.GetComponent<AudioSource>();
        Assert.Equal(2, source.played.Count);
        Assert.Same(manager.MenuForward, source.played[0]);
        Assert.Contains(source.played[1], manager.GranJump);
        Assert.Equal(new[] { 0.5f, 0.5f }, source.playedVolumes);

        AudioManager.PlayMainMusic();
        // Music goes to the main camera's source, and asking twice starts it once.
        AudioManager.PlayMainMusic();
        Assert.Equal(new[] { manager.MainMusic }, cameraSource.played);
        AudioManager.PlayAmbientStreet();
        Assert.Same(manager.AmbientNoise, cameraSource.clip);

        // With no manager, the static calls play nothing and throw nothing.
        AudioManager.Manager = null;
        AudioManager.PlayMenuForward();
        AudioManager.PlayMaleDeath();
        Assert.Equal(2, source.played.Count);
    }

    [Fact]
    public void TiltMovesSidewaysBySixteenTimesTiltCappedAtOne()
    {
        GameObject runner = NewObject("Runner");
        runner.AddComponent<Acceleration>();

        Input.acceleration = new Vector3(0.5f, 0.3f, 0);
        RunFrames(1, 0.1f);
        // Sixteen times the 0.5 tilt over 0.1 s gives 16 × 0.5 × 0.1 = 0.8; the y tilt of 0.3
        // moves nothing.
        Assert.Equal(0.8f, runner.transform.position.x, 4);
        Input.acceleration = new Vector3(-3f, 0, 0);
        RunFrames(1, 0.1f);
        // A tilt of −3 is capped at −1: 0.8 − 16 × 1 × 0.1 = −0.8.
        Assert.Equal(-0.8f, runner.transform.position.x, 4);
        Assert.Equal(0f, runner.transform.position.y, 4);
    }

    [Fact]
    public void CameraFollowsBehindAtDampedHeightLookingAtTheTargetAndRolled()
    {
        GameObject target = NewObject("Player");
        target.transform.position = new Vector3(0, 0, 10);
        target.transform.eulerAngles = new Vector3(0, 90, 0);
        GameObject camera = NewObject("Camera");
        csSmoothFollow follow = camera.AddComponent<csSmoothFollow>();
        follow.target = target.transform;
        GameData.CameraZRotation = 10f;

        RunFrames(1, 0.1f);

        // The yaw turns 0.3 of the way to 90, the height 0.2 of the way to 5.
        Vector3 position = camera.transform.position;
        // The camera sits 0.6 behind the target along the 27-degree heading.
        Assert.Equal(-0.6f * (float)Math.Sin(27 * Math.PI / 180), position.x, 3);
        Assert.Equal(1f, position.y, 3);
        Assert.Equal(10f - 0.6f * (float)Math.Cos(27 * Math.PI / 180), position.z, 3);
        Vector3 toTarget = target.transform.position - position;
        toTarget.Normalize();
        Vector3 forward = camera.transform.rotation * Vector3.forward;
        Assert.True((forward - toTarget).sqrMagnitude < 1e-6f);
        // The roll equals GameData.CameraZRotation.
        Assert.Equal(10f, camera.transform.eulerAngles.z, 3);
    }

    ChavManager NewChavManager(out GameObject shadowPrefab)
    {
        GameObject chavPrefab = NewObject("Chav");
        // A run clip on the prefab lets the tests see the walk animation start.
        chavPrefab.AddComponent<Animation>().AddClip(new AnimationClip(), "run");
        shadowPrefab = NewObject("Shadow");
        ChavManager manager = NewObject("Chavs").AddComponent<ChavManager>();
        manager.ChavPrefabs = new[] { chavPrefab };
        manager.ShadowPrefab = shadowPrefab;
        return manager;
    }

    [Fact]
    public void PedestriansArePlacedWalkAreSmashedAndReused()
    {
        GameObject shadowPrefab;
        ChavManager manager = NewChavManager(out shadowPrefab);
        stCell cell = Cell(enCellType.ChavBash, enCellDir.East, new Vector3(10, 0, 20));
        GameData.PlayerCurrentCell = cell;

        manager.AddChav(cell, 2);
        Chav chav = manager.Chavs[0];
        // The tests place slot i at −3 + 1.2 × i along the cell's direction: slot 2 gives −0.6, so
        // x = 10 − 0.6 on this east cell, and slots 0 and 1 give −3 and −1.8 on the north cells
        // below.
        Assert.Equal(10f - 0.6f, chav.Position.x, 4);
        Assert.InRange(chav.Position.z, 19.8f, 20.2f);
        Assert.Equal(90f, chav.transform.eulerAngles.y, 3);
        Assert.True(chav.animation.IsPlaying("run"));

        RunFrames(1, 0.5f);
        manager.OnUpdate();
        // Half a second moves the pedestrian 0.5 lower in x, and its shadow follows at height
        // 0.001.
        Assert.Equal(9.4f - 0.5f, chav.Position.x, 4);
        GameObject shadow = Host.Objects.Single(o => o.name == "Shadow(Clone)");
        Assert.Equal(new Vector3(chav.Position.x, 0.001f, chav.Position.z), shadow.transform.position);

        chav.Smashed = true;
        // Two updates take a smashed pedestrian out of action and hide its shadow; a third removes
        // it from the list and deactivates its object.
        manager.OnUpdate();
        manager.OnUpdate();
        Assert.False(chav.ChavActive);
        Assert.False(shadow.activeSelf);
        manager.OnUpdate();
        Assert.Empty(manager.Chavs);
        Assert.False(chav.gameObject.activeSelf);

        // Without a slot, the idle pedestrian is reused: active again, no longer smashed, scale
        // back to 1 and shadow shown.
        manager.AddChav(cell);
        Assert.Same(chav, manager.Chavs[0]);
        Assert.True(chav.gameObject.activeSelf);
        Assert.False(chav.Smashed);
        Assert.Equal(new Vector3(1, 1, 1), chav.transform.localScale);
        Assert.True(shadow.activeSelf);
    }

    [Theory]
    [InlineData(enCellType.ChavBash, -0.5f)]
    [InlineData(enCellType.Normal, 0f)]
    [InlineData(enCellType.CornerLeft, 0f)]
    public void PedestriansWalkOnlyOnAStraightChavBashCell(enCellType playerCell, float moved)
    {
        GameObject shadowPrefab;
        ChavManager manager = NewChavManager(out shadowPrefab);
        stCell cell = Cell(enCellType.ChavBash, enCellDir.North, Vector3.zero);
        manager.AddChav(cell, 0);
        GameData.PlayerCurrentCell = Cell(playerCell, enCellDir.North, Vector3.zero);

        RunFrames(1, 0.5f);
        manager.OnUpdate();

        Assert.Equal(-3f + moved, manager.Chavs[0].Position.z, 4);
    }

    [Fact]
    public void NoPedestrianSkipsAFrameWhenAnotherIsRemoved()
    {
        GameObject shadowPrefab;
        ChavManager manager = NewChavManager(out shadowPrefab);
        stCell cell = Cell(enCellType.ChavBash, enCellDir.North, Vector3.zero);
        GameData.PlayerCurrentCell = cell;
        manager.AddChav(cell, 0);
        manager.AddChav(cell, 1);
        manager.Chavs[0].ChavActive = false;
        Chav second = manager.Chavs[1];

        RunFrames(1, 0.5f);
        // This update removes the inactive first entry and still has to move the second, from −1.8
        // to −2.3.
        manager.OnUpdate();

        Assert.Equal(new[] { second }, manager.Chavs);
        Assert.Equal(-1.8f - 0.5f, second.Position.z, 4);
    }

    [Fact]
    public void PoolHandsOutARecycledCopyAgainAndKeepsItOnce()
    {
        GameObject prefab = NewObject("Car");

        GameObject first = PoolingManager.Create(prefab, new Vector3(1, 2, 3), Quaternion.identity);
        Assert.Equal("Car(Clone)", first.name);
        PoolingManager.Recycle(first);
        // A second Recycle of the same copy must not store it twice: the next Create returns it,
        // and the one after makes a new copy.
        PoolingManager.Recycle(first);
        Assert.False(first.activeSelf);

        Assert.Same(first, PoolingManager.Create(prefab, new Vector3(4, 5, 6), Quaternion.identity));
        Assert.True(first.activeSelf);
        // The reused copy is made active and moved to the new position.
        Assert.Equal(new Vector3(4, 5, 6), first.transform.position);
        Assert.NotSame(first, PoolingManager.Create(prefab));
    }

    GameCoinManager NewCoinManager()
    {
        GameObject coin = NewObject("Coin");
        coin.tag = "Coin";
        GameObject turkey = NewObject("Turkey");
        turkey.tag = "Turkey";
        GameCoinManager manager = NewObject("Coins").AddComponent<GameCoinManager>();
        manager.CoinPrefabs = new[] { coin, turkey };
        return manager;
    }

    [Fact]
    public void CoinsArePooledValuedSpunAndParked()
    {
        GameCoinManager manager = NewCoinManager();
        GameData.TripleValueLevel = 0;

        Coin coin = manager.SpawnCoin(1, 2, 3);
        Assert.True(coin.IsActive);
        Assert.Equal(new Vector3(1, 2, 3), coin.transform.position);
        // At triple-value level 0 a coin is worth 1.
        Assert.Equal(1, coin.MonetaryValue);

        stCell cell = new stCell();
        cell.m_Coins.Add(coin);
        GameData.PlayerCurrentCell = cell;
        RunFrames(1, 0.1f);
        manager.OnUpdate();
        Assert.Equal(0f, coin.transform.eulerAngles.y, 3);
        manager.OnUpdate();
        // The first update leaves the yaw at 0 and the second adds 36, which is 360 degrees a
        // second over the 0.1 s frame.
        Assert.Equal(36f, coin.transform.eulerAngles.y, 3);

        manager.DestroyAllCoins();
        // DestroyAllCoins parks each coin at y −10000 and marks it inactive; the next spawn takes
        // it back.
        Assert.Equal(-10000f, coin.transform.position.y);
        Assert.False(coin.IsActive);
        Assert.Same(coin, manager.SpawnCoin(Vector3.zero));

        // The prefab for each new coin is picked by the coroutine; turkeys are worth one more.
        for (int i = 0; i < 30; i++)
        {
            // Two frames per spawn give the coroutine time to choose, and seed 7 makes the mix
            // repeatable.
            manager.SpawnCoin(Vector3.zero);
            RunFrames(2);
        }
        Assert.Contains(manager.Coins, c => c.tag == "Turkey" && c.MonetaryValue == 2);
        Assert.Contains(manager.Coins, c => c.tag == "Coin" && c.MonetaryValue == 1);
    }

    /// <summary>
    /// Sixty draws list the values the table allows: level 0 gives only 1; level 1 adds 2 above
    /// 2000; level 2 gives 1–2 at 1501; level 3 gives 1–2 at 1600 and 1–3 at 2001; level 4 gives
    /// 1–2 at 1001 and 1–3 at 1501; level 5 gives 1 at 1000 and 1–3 at 1001. A turkey is worth one
    /// more, and level 6 leaves the value untouched.
    /// </summary>
    [Theory]
    [InlineData(0, 5000, "Coin", "1")]
    [InlineData(1, 2000, "Coin", "1")]
    [InlineData(1, 2001, "Coin", "1,2")]
    [InlineData(2, 1501, "Coin", "1,2")]
    [InlineData(3, 1600, "Coin", "1,2")]
    [InlineData(3, 2001, "Coin", "1,2,3")]
    [InlineData(4, 1001, "Coin", "1,2")]
    [InlineData(4, 1501, "Coin", "1,2,3")]
    [InlineData(5, 1000, "Coin", "1")]
    [InlineData(5, 1001, "Coin", "1,2,3")]
    [InlineData(0, 0, "Turkey", "2")]
    [InlineData(5, 1001, "Turkey", "2,3,4")]
    [InlineData(6, 5000, "Coin", "7")]
    public void CoinValueFollowsTheLevelAndDistanceTable(int level, int distance, string tag, string values)
    {
        GameCoinManager manager = NewCoinManager();
        GameObject coinObject = NewObject("Coin");
        coinObject.tag = tag;
        Coin coin = coinObject.AddComponent<Coin>();
        GameData.TripleValueLevel = level;
        GameData.DistanceThisRun = distance;

        string seen = string.Join(",", Enumerable.Range(0, 60).Select(i =>
        {
            // Each draw starts from 7, so a 7 in the result means the value was left as it was.
            coin.MonetaryValue = 7;
            manager.SetCoinValueAndMesh(coin);
            return coin.MonetaryValue;
        }).Distinct().OrderBy(v => v));

        Assert.Equal(values, seen);
    }

    [Fact]
    public void OldCoinManagerSwapsTheMeshWithTheValue()
    {
        GameObject prefab = NewObject("Coin");
        prefab.AddComponent<MeshFilter>();
        GameCoinManagerOld manager = NewObject("Coins").AddComponent<GameCoinManagerOld>();
        manager.CoinPrefab = prefab;
        manager.CoinMesh = new Mesh();
        manager.CoinPilePrefab = new Mesh();
        manager.CoinNotesPrefab = new Mesh();
        // Indexed by value: 1 the single coin, 2 the pile, 3 the notes; slot 0 holds null.
        Mesh[] meshOfValue = { null, manager.CoinMesh, manager.CoinPilePrefab, manager.CoinNotesPrefab };
        GameData.TripleValueLevel = 5;
        GameData.DistanceThisRun = 1001;

        for (int i = 0; i < 20; i++)
        {
            Coin coin = manager.SpawnCoin(Vector3.zero);
            Assert.Same(meshOfValue[coin.MonetaryValue], coin.GetComponent<MeshFilter>().mesh);
        }
        // At level 5 and distance 1001, the 20 spawns are expected to show all three values.
        Assert.Equal(3, manager.Coins.Select(c => c.MonetaryValue).Distinct().Count());

        GameData.TripleValueLevel = 0;
        manager.DestroyCoin(manager.Coins[0]);
        Coin reused = manager.SpawnCoin(Vector3.zero);
        // Back at level 0, a reused coin is valued 1 again and gets the single-coin mesh back.
        Assert.Equal(1, reused.MonetaryValue);
        Assert.Same(manager.CoinMesh, reused.GetComponent<MeshFilter>().mesh);
    }

    [Fact]
    public void CarsLoopAcrossTheCellSpreadEvenlyAndGoBackToThePool()
    {
        GameObject prefab = NewObject("Car");
        CarSceneryObjectManager manager = NewObject("Cars").AddComponent<CarSceneryObjectManager>();
        manager.CarMeshPrefab = prefab;

        manager.OnConstruct(4, Cell(enCellType.Normal, enCellDir.East, new Vector3(10, 0, 20)));
        RunFrames(1, 1f);
        manager.OnUpdate();
        GameObject[] cars = Host.Objects.Where(o => o.name == "Car(Clone)").ToArray();
        float[] offsets = cars.Select(c => c.transform.position.z - 20).OrderBy(z => z).ToArray();
        // Four cars on the cell at x 10, spread 1.5 apart in z from −1.2 to 3.3 after a one-second
        // update.
        Assert.Equal(new[] { -1.2f, 0.3f, 1.8f, 3.3f }, offsets.Select(z => (float)Math.Round(z, 3)));
        Assert.All(cars, c => Assert.Equal(10f, c.transform.position.x));
        manager.OnUpdate();
        // A second update keeps the lowest at −1.2, so the cars loop across the cell instead of
        // running off it.
        Assert.Equal(-1.2f, cars.Min(c => c.transform.position.z) - 20, 3);

        manager.OnDestroy();
        Assert.All(cars, c => Assert.False(c.activeSelf));
        // OnDestroy deactivates every car and returns them to the pool, so the next Create hands
        // one of them out.
        Assert.Contains(PoolingManager.Create(prefab), cars);
    }

    [Theory]
    [InlineData(false, 0f, 21.5f)]
    [InlineData(true, 1.5f, 20f)]
    public void SceneryMovesWithThePlayersTimerInItsCellAndSpins(bool crossroad, float x, float z)
    {
        stCell cell = Cell(enCellType.Normal, enCellDir.North, new Vector3(0, 0, 20));
        GameData.PlayerCurrentCell = new stCell();
        GameSceneryObject scenery = NewObject("Bus").AddComponent<GameSceneryObject>();
        scenery.CurrentCell = cell;
        scenery.IsMoving = true;
        scenery.IsOnCrossroad = crossroad;
        scenery.Rotation = 90f;

        RunFrames(1, 0.1f);
        Vector3 start = crossroad ? new Vector3(3, 0, 20) : new Vector3(0, 0, 23);
        Assert.Equal(start, scenery.transform.position);
        // Away from the player's cell the object starts 3 ahead on the cell, or 3 to the side on a
        // crossroad, and spins 90 × 0.1 = 9 degrees about x.
        Assert.Equal(9f, scenery.transform.eulerAngles.x, 3);

        GameData.PlayerCurrentCell = cell;
        GameData.PlayerTimer = 0.25f;
        RunFrames(1, 0.1f);
        // With the player in its cell and PlayerTimer at 0.25, the offset of 3 falls to 1.5.
        Assert.Equal(new Vector3(x, 0, z), scenery.transform.position);
    }
}
