// A plain stand-in for the engine (UnityEngine), not the engine itself: assets and the components
// that hold them, Resources read from the folder beside the program, and PlayerPrefs kept in a
// file. No sound is made and nothing is drawn.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public class Texture2D : Object
    {
        readonly Color[] m_Pixels;

        public int width { get; private set; }
        public int height { get; private set; }

        public Texture2D(int width, int height)
        {
            name = string.Empty;
            this.width = width;
            this.height = height;
            m_Pixels = new Color[width * height];
        }

        public void SetPixel(int x, int y, Color color) { m_Pixels[y * width + x] = color; }

        public Color GetPixel(int x, int y) { return m_Pixels[y * width + x]; }

        // The pixels are kept in memory only; there is no graphics card to send them to.
        public void Apply() { }
    }

    public class Font : Object { }

    public class Mesh : Object { }

    public class MeshFilter : Component
    {
        public Mesh mesh;
    }

    public class AudioClip : Object { }

    // Records what it plays.
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public readonly List<AudioClip> played = new List<AudioClip>();
        public readonly List<float> playedVolumes = new List<float>();

        public void Play()
        {
            played.Add(clip);
            playedVolumes.Add(1f);
        }

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            played.Add(clip);
            playedVolumes.Add(volumeScale);
        }
    }

    public class AnimationClip : Object { }

    public class AnimationState
    {
        public AnimationClip clip;
        public float speed = 1f;
    }

    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> m_States = new Dictionary<string, AnimationState>();
        string m_Playing;

        public AnimationState this[string name] { get { return m_States[name]; } }

        // The host adds the clips, as the inspector would.
        public void AddClip(AnimationClip clip, string newName)
        {
            AnimationState state = new AnimationState();
            state.clip = clip;
            m_States[newName] = state;
        }

        public AnimationClip GetClip(string name)
        {
            AnimationState state;
            return m_States.TryGetValue(name, out state) ? state.clip : null;
        }

        public bool Play(string animation)
        {
            if (!m_States.ContainsKey(animation))
                return false;
            m_Playing = animation;
            return true;
        }

        public bool IsPlaying(string name) { return m_Playing == name; }
    }

    public class Camera : Behaviour
    {
        // The camera on an active object tagged "MainCamera".
        public static Camera main
        {
            get
            {
                foreach (GameObject gameObject in Host.Objects)
                {
                    if (gameObject.activeSelf && gameObject.tag == "MainCamera" && gameObject.GetComponent<Camera>() != null)
                        return gameObject.GetComponent<Camera>();
                }
                return null;
            }
        }
    }

    public class GUIText : Behaviour
    {
        public Vector2 pixelOffset;
    }

    public class GUITexture : Behaviour { }

    public static class Resources
    {
        // Reads Resources/<path>.* beside the program: a Texture2D takes the PNG's width and
        // height from its header, a Font its name. Null where there is no such file.
        public static Object Load(string path, Type systemTypeInstance)
        {
            string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
            string fileName = Path.GetFileName(path);
            if (!Directory.Exists(folder) || Directory.GetFiles(folder, fileName + ".*").Length == 0)
                return null;

            Object asset = null;
            if (systemTypeInstance == typeof(Texture2D))
            {
                byte[] header = new byte[24];
                using (FileStream file = File.OpenRead(Directory.GetFiles(folder, fileName + ".*")[0]))
                    file.ReadExactly(header, 0, header.Length);
                asset = new Texture2D(BigEndian(header, 16), BigEndian(header, 20));
            }
            else if (systemTypeInstance == typeof(Font))
            {
                asset = new Font();
            }
            if (asset != null)
                asset.name = fileName;
            return asset;
        }

        static int BigEndian(byte[] bytes, int offset)
        {
            return bytes[offset] << 24 | bytes[offset + 1] << 16 | bytes[offset + 2] << 8 | bytes[offset + 3];
        }
    }

    // Values kept in a file: Save writes it, and the first read of a run reads it back.
    public static class PlayerPrefs
    {
        static string s_Path = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
        static Dictionary<string, string> s_Values;

        // Setting the place drops the values held, so the next read comes from that file.
        public static string path
        {
            get { return s_Path; }
            set
            {
                s_Path = value;
                s_Values = null;
            }
        }

        static Dictionary<string, string> Values
        {
            get
            {
                if (s_Values == null)
                {
                    s_Values = new Dictionary<string, string>();
                    if (File.Exists(s_Path))
                    {
                        foreach (string line in File.ReadAllLines(s_Path))
                        {
                            string[] pair = line.Split('\t');
                            s_Values[pair[0]] = pair[1];
                        }
                    }
                }
                return s_Values;
            }
        }

        public static int GetInt(string key) { return GetInt(key, 0); }

        public static int GetInt(string key, int defaultValue)
        {
            string value;
            return Values.TryGetValue(key, out value) ? int.Parse(value, CultureInfo.InvariantCulture) : defaultValue;
        }

        public static float GetFloat(string key, float defaultValue)
        {
            string value;
            return Values.TryGetValue(key, out value) ? float.Parse(value, CultureInfo.InvariantCulture) : defaultValue;
        }

        public static void SetInt(string key, int value) { Values[key] = value.ToString(CultureInfo.InvariantCulture); }

        public static void SetFloat(string key, float value) { Values[key] = value.ToString("R", CultureInfo.InvariantCulture); }

        public static void Save()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> pair in Values)
                lines.Add(pair.Key + "\t" + pair.Value);
            File.WriteAllLines(s_Path, lines);
        }
    }
}
