// The start: does the engine host's part for the game's first scene on the engine stand-in. It
// builds the scene (a font manager with its font list, the splash loader), runs frames at 60 a
// second, prints once a second what the screen shows, and ends when Level_Demo has loaded.
// Options: --tap <second> taps the middle of the screen once at that second;
//          --screen <width>x<height> sets the screen (640x960 unless told otherwise).
using System;
using System.Globalization;
using UnityEngine;

static class Program
{
    const int FramesPerSecond = 60;
    const int MostSeconds = 60;

    static int Main(string[] args)
    {
        int tapFrame = -1;
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            if (args[i] == "--tap")
                tapFrame = (int)(float.Parse(args[i + 1], CultureInfo.InvariantCulture) * FramesPerSecond);
            else if (args[i] == "--screen")
            {
                string[] size = args[i + 1].Split('x');
                Screen.width = int.Parse(size[0]);
                Screen.height = int.Parse(size[1]);
            }
        }

        GameObject fonts = new GameObject();
        fonts.name = "FontManager";
        AVFont font = new AVFont();
        font.Name = "BlankFont";
        font.Size = 32;
        fonts.AddComponent<AVFontManager>().FontList = new AVFont[] { font };
        GameObject loader = new GameObject();
        loader.name = "LoadGame";
        loader.AddComponent<LoadGame>();

        Input.mousePosition = new Vector3(Screen.width / 2, Screen.height / 2, 0);
        for (int frame = 1; Application.loadedLevelName != "Level_Demo"; frame++)
        {
            if (frame > MostSeconds * FramesPerSecond)
            {
                Console.WriteLine("Level_Demo did not load within " + MostSeconds + " s");
                return 1;
            }
            Input.leftButtonHeld = frame == tapFrame;
            if (frame == tapFrame)
                Console.WriteLine("tap at " + Input.mousePosition);
            Host.RunFrame(1f / FramesPerSecond);
            if (frame % FramesPerSecond == 0)
                PrintScreen(frame / FramesPerSecond + " s");
        }
        PrintScreen(Time.time.ToString("0.00", CultureInfo.InvariantCulture) + " s");
        Console.WriteLine("Level_Demo loaded; links opened: " + Application.openedURLs.Count);
        return 0;
    }

    // The splash loader draws the back art, the frame, the bar and the loading text, in that order.
    static void PrintScreen(string when)
    {
        string[] parts = { "back art", "frame", "bar", "text" };
        Console.WriteLine(when + ":");
        for (int i = 0; i < GUI.calls.Count; i++)
        {
            GUICall call = GUI.calls[i];
            string look = call.texture == null ? "\"" + call.text + "\"" : call.texture.name != string.Empty ? call.texture.name : call.texture.GetPixel(0, 0).ToString();
            Console.WriteLine("  " + (i < parts.Length ? parts[i] : call.kind) + " " + look + " at " + call.rect);
        }
    }
}
