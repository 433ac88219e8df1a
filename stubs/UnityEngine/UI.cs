// Stand-in for the Unity engine's UI: the widgets hold their values; the host shows them as text.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
        public Color32 color;
    }

    public class Image : Component
    {
        public Color32 color;
    }

    public class InputField : Component
    {
        public string text = "";
    }

    public class Slider : Component
    {
        public float value;
    }
}
