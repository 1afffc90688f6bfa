using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in, GameData and PlayerPrefs are static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on a new, empty scene of a 640x960 screen, with PlayerPrefs in an emptied file.
/// </summary>
public abstract class SceneTest
{
    protected const float Frame = 1f / 60f;

    protected SceneTest()
    {
        Host.Clear();
        SetScreen(640, 960);
        string prefs = Path.Combine(System.AppContext.BaseDirectory, "TestPlayerPrefs.txt");
        File.Delete(prefs);
        PlayerPrefs.path = prefs;
        Random.seed = 7;
    }

    protected static void SetScreen(int width, int height)
    {
        Screen.width = width;
        Screen.height = height;
        DrawingSettings.DetectDimensions();
    }

    protected static void RunFrames(int count, float deltaTime = Frame)
    {
        for (int i = 0; i < count; i++)
            Host.RunFrame(deltaTime);
    }

    /// <summary>
    /// Presses the left button at a point in GUI coordinates (y down) for one frame, then lets go.
    /// </summary>
    protected static void Tap(float x, float y)
    {
        Input.mousePosition = new Vector3(x, Screen.height - y, 0);
        Input.leftButtonHeld = true;
        Host.RunFrame(Frame);
        Input.leftButtonHeld = false;
        Host.RunFrame(Frame);
    }

    protected static GameObject NewObject(string name)
    {
        GameObject gameObject = new GameObject();
        gameObject.name = name;
        return gameObject;
    }
}
