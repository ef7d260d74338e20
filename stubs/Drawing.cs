// Stand-in for Unity's drawing: nothing is rendered; GUI.Label records the texts drawn this frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object
    {
        public TextureWrapMode wrapMode;
    }

    public enum TextureWrapMode { Repeat, Clamp }

    public class Material
    {
        public Texture mainTexture = new Texture();
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
    }

    public class Font : Object { }

    public enum FontStyle { Normal }

    public enum TextAnchor { UpperLeft, UpperRight, MiddleCenter, MiddleRight }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        public Font font;
        public int fontSize;
        public FontStyle fontStyle;
        public TextAnchor alignment;
        public GUIStyleState normal = new GUIStyleState();
    }

    public static class GUI
    {
        // the texts drawn in the last frame, for the host to show
        public static List<string> Labels = new List<string>();
        public static Color color;

        public static void Label(Rect position, string text, GUIStyle style) { Labels.Add(text); }
        public static void DrawTexture(Rect position, Texture image) { }
    }
}
