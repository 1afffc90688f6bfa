// A plain stand-in for the engine (UnityEngine), not the engine itself: the immediate-mode GUI.
// Nothing is rendered; each call is recorded for the frame so that the host can print what the
// screen shows.
using System.Collections.Generic;

namespace UnityEngine
{
    // One recorded GUI call: its kind, its rect in screen coordinates, and its text or texture.
    public class GUICall
    {
        public string kind;
        public Rect rect;
        public string text;
        public Texture2D texture;
        public Color color;
    }

    public static class GUI
    {
        static GUISkin s_Skin = new GUISkin();
        static Vector2 s_ScrollOffset;

        public static readonly List<GUICall> calls = new List<GUICall>();
        public static Color color = Color.white;

        // Setting null gives back the default skin.
        public static GUISkin skin
        {
            get { return s_Skin; }
            set { s_Skin = value ?? new GUISkin(); }
        }

        // True when the left button went down in this frame inside the rect (y down).
        public static bool Button(Rect position, string text)
        {
            Record("Button", position, text, null);
            return Clicked(position);
        }

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            return Button(position, text);
        }

        public static bool Button(Rect position, Texture2D image)
        {
            Record("Button", position, image.name, image);
            return Clicked(position);
        }

        public static void Box(Rect position, string text)
        {
            Record("Box", position, text, null);
        }

        public static void Label(Rect position, string text)
        {
            Record("Label", position, text, null);
        }

        public static void Label(Rect position, string text, GUIStyle style)
        {
            Label(position, text);
        }

        public static void DrawTexture(Rect position, Texture2D image)
        {
            Record("DrawTexture", position, image == null ? null : image.name, image);
        }

        // Content inside is placed relative to the view's corner, moved by the scroll position.
        public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
        {
            Record("ScrollView", position, null, null);
            s_ScrollOffset = new Vector2(position.x - scrollPosition.x, position.y - scrollPosition.y);
            return scrollPosition;
        }

        public static void EndScrollView()
        {
            s_ScrollOffset = Vector2.zero;
        }

        static void Record(string kind, Rect position, string text, Texture2D texture)
        {
            GUICall call = new GUICall();
            call.kind = kind;
            call.rect = new Rect(position.x + s_ScrollOffset.x, position.y + s_ScrollOffset.y, position.width, position.height);
            call.text = text;
            call.texture = texture;
            call.color = color;
            calls.Add(call);
        }

        static bool Clicked(Rect position)
        {
            Vector2 point = new Vector2(Input.mousePosition.x - s_ScrollOffset.x, Screen.height - Input.mousePosition.y - s_ScrollOffset.y);
            return Input.GetMouseButtonDown(0) && position.Contains(point);
        }
    }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        // Width of a character when measuring text; no font is read.
        const float CharacterWidth = 10f;
        const float LineHeight = 20f;

        public GUIStyleState normal = new GUIStyleState();
        public Font font;
        public TextAnchor alignment;
        public bool wordWrap;

        public Vector2 CalcSize(GUIContent content)
        {
            return new Vector2(content.text.Length * CharacterWidth, LineHeight);
        }
    }

    public class GUIContent
    {
        public string text;

        public GUIContent(string text)
        {
            this.text = text;
        }
    }

    public class GUISkin
    {
        public GUIStyle label = new GUIStyle();
    }
}
