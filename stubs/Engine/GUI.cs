// Stand-in for the game engine: the immediate-mode GUI. One pass a frame; coordinates from the top-left;
// a click lands on the first control, in call order, whose absolute rect holds it; every control drawn is recorded.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum ScaleMode { ScaleToFit = 2 }

    public class GUIContent
    {
        public string text = "";
        public GUIContent(string text) { this.text = text ?? ""; }
    }

    [Serializable]
    public class GUIStyle
    {
        public string name = "";
        public GUIStyle() { }
        public GUIStyle(string name) { this.name = name; }

        // Plain text metrics at the default size: 8 pixels a character, one line per 20 pixels.
        const float CharWidth = 14 * 0.57f;
        const float LineHeight = 14 * 1.43f;

        public Vector2 CalcSize(GUIContent content)
        {
            string[] lines = content.text.Split('\n');
            return new Vector2(lines.Max(l => l.Length) * CharWidth, lines.Length * LineHeight);
        }

        public float CalcHeight(GUIContent content, float width)
        {
            int perLine = Math.Max(1, (int)(width / CharWidth));
            return content.text.Split('\n').Sum(l => Math.Max(1, (l.Length + perLine - 1) / perLine)) * LineHeight;
        }
    }

    // One control drawn in the last GUI pass.
    public class GUIRecord
    {
        public string kind, text, style;
        public Rect rect;
        public override string ToString() { return kind + " " + rect + " \"" + text + "\"" + (string.IsNullOrEmpty(style) ? "" : " [" + style + "]"); }
    }

    public static class GUI
    {
        public delegate void WindowFunction(int id);

        static readonly Stack<Rect> clips = new Stack<Rect>();
        static readonly Stack<Vector2> offsets = new Stack<Vector2>();
        static List<GUIRecord> drawing = new List<GUIRecord>();
        static Vector2? click, pendingClick;
        static int controlId, keyboardControl = -1;
        static string typed;

        public static List<GUIRecord> LastFrame { get; private set; } = new List<GUIRecord>();

        // The host's input for the next pass: a click at a GUI point, typed text for the focused field.
        public static void Click(Vector2 point) { pendingClick = point; }
        public static void Type(string text) { typed = (typed ?? "") + text; }

        internal static void BeginPass()
        {
            click = pendingClick;
            pendingClick = null;
            drawing = new List<GUIRecord>();
            controlId = 0;
            clips.Clear();
            offsets.Clear();
            clips.Push(new Rect(0, 0, Screen.width, Screen.height));
            offsets.Push(Vector2.zero);
        }

        internal static void EndPass()
        {
            LastFrame = drawing;
            typed = null;
        }

        static Rect Absolute(Rect r) { Vector2 o = offsets.Peek(); return new Rect(r.x + o.x, r.y + o.y, r.width, r.height); }

        static Rect Clip(Rect r)
        {
            Rect c = clips.Peek();
            float x = Math.Max(r.x, c.x), y = Math.Max(r.y, c.y);
            return new Rect(x, y, Math.Max(0, Math.Min(r.xMax, c.xMax) - x), Math.Max(0, Math.Min(r.yMax, c.yMax) - y));
        }

        static Rect Record(string kind, Rect r, string text, GUIStyle style)
        {
            Rect abs = Absolute(r);
            drawing.Add(new GUIRecord { kind = kind, rect = abs, text = text ?? "", style = style == null ? null : style.name });
            return abs;
        }

        // True when this control takes the pass's click.
        static bool Hit(Rect abs)
        {
            if (click == null || !Clip(abs).Contains(click.Value)) return false;
            click = null;
            return true;
        }

        static string Name(Texture t) { return t == null ? "" : t.name; }

        public static void Label(Rect r, string text) { Record("Label", r, text, null); }
        public static void Label(Rect r, string text, GUIStyle style) { Record("Label", r, text, style); }
        public static void Box(Rect r, string text) { Record("Box", r, text, null); }
        public static void Box(Rect r, string text, GUIStyle style) { Record("Box", r, text, style); }
        public static void DrawTexture(Rect r, Texture image) { Record("Texture", r, "<" + Name(image) + ">", null); }
        // ScaleToFit: the picture keeps its aspect (the image's own when 0) and is centred in the rect.
        public static void DrawTexture(Rect r, Texture image, ScaleMode mode, bool alphaBlend, float aspect)
        {
            if (aspect == 0) aspect = (float)image.width / image.height;
            float width = Math.Min(r.width, r.height * aspect), height = width / aspect;
            DrawTexture(new Rect(r.x + (r.width - width) / 2, r.y + (r.height - height) / 2, width, height), image);
        }

        public static bool Button(Rect r, string text, GUIStyle style) { controlId++; return Hit(Record("Button", r, text, style)); }
        public static bool Button(Rect r, string text) { return Button(r, text, null); }
        public static bool Button(Rect r, Texture image) { return Button(r, "<" + Name(image) + ">", null); }
        public static bool Button(Rect r, Texture image, GUIStyle style) { return Button(r, "<" + Name(image) + ">", style); }

        public static string TextField(Rect r, string text, int maxLength, GUIStyle style) { return Editable("TextField", r, text, maxLength, style); }
        public static string TextArea(Rect r, string text, int maxLength) { return Editable("TextArea", r, text, maxLength, null); }

        // A click gives the field the keyboard; typed text goes to the field that has it, a backspace
        // ('\b') deleting the last character.
        static string Editable(string kind, Rect r, string text, int maxLength, GUIStyle style)
        {
            int id = ++controlId;
            text = text ?? "";
            if (Hit(Absolute(r))) keyboardControl = id;
            if (keyboardControl == id && typed != null)
            {
                foreach (char c in typed)
                    if (c == '\b') text = text.Substring(0, Math.Max(0, text.Length - 1));
                    else if (text.Length < maxLength) text += c;
                typed = null;
            }
            Record(kind, r, text, style);
            return text;
        }

        public static void BeginGroup(Rect r)
        {
            Rect abs = Absolute(r);
            clips.Push(Clip(abs));
            offsets.Push(new Vector2(abs.x, abs.y));
        }

        public static void EndGroup()
        {
            if (clips.Count > 1) { clips.Pop(); offsets.Pop(); }
        }

        // Content point p appears at position.xy + p - viewRect.xy - scroll, clipped to position;
        // the scroll stays within the content.
        public static Vector2 BeginScrollView(Rect position, Vector2 scroll, Rect viewRect)
        {
            scroll = new Vector2(Mathf.Clamp(scroll.x, 0, Math.Max(0, viewRect.width - position.width)), Mathf.Clamp(scroll.y, 0, Math.Max(0, viewRect.height - position.height)));
            Rect abs = Absolute(position);
            clips.Push(Clip(abs));
            offsets.Push(new Vector2(abs.x - viewRect.x - scroll.x, abs.y - viewRect.y - scroll.y));
            return scroll;
        }

        public static void EndScrollView() { EndGroup(); }

        public static Rect Window(int id, Rect r, WindowFunction func, string text)
        {
            Record("Window", r, text, null);
            BeginGroup(r);
            try { func(id); }
            finally { EndGroup(); }
            return r;
        }

        public static void DragWindow(Rect r) { }
    }
}
