// Stand-in for the Unity engine: the screen. GUI.Label and UI.Text write their text to the console
// when it changes; sprites and textures are blank placeholders with a name; nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public record struct Rect(float x, float y, float width, float height);

    public record struct Color(float r, float g, float b);

    public class Texture2D : Object
    {
    }

    public class Sprite : Object
    {
    }

    public class GUIStyleState
    {
        public Texture2D background { get; set; }
        public Color textColor { get; set; }
    }

    public class GUIStyle
    {
        public GUIStyleState normal { get; } = new GUIStyleState();
        public int fontSize { get; set; }
    }

    public static class GUI
    {
        private static readonly Dictionary<Rect, string> shown = new Dictionary<Rect, string>();

        public static void Label(Rect position, string text, GUIStyle style)
        {
            // The style argument is ignored here; Unity uses it for the label's font size and
            // colour.
            if (!shown.TryGetValue(position, out string old) || old != text)
            {
                shown[position] = text;
                Console.WriteLine(text);
            }
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour
    {
    }
}

namespace UnityEngine.UI
{
    public class Image : EventSystems.UIBehaviour
    {
        public Sprite sprite { get; set; }
    }

    public class Text : EventSystems.UIBehaviour
    {
        private string shown = "";

        public string text
        {
            get => shown;
            set
            {
                if (value != shown)
                {
                    Console.WriteLine(gameObject.name + ": " + value);
                }
                shown = value;
            }
        }
    }
}
