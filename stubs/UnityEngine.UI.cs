// Stand-in for Unity's UI (UnityEngine.UI): the values the scripts read and write. A slider or input
// field calls onValueChanged, the handler its scene binds, when its value changes, as Unity's do.
using System;

namespace UnityEngine.UI
{
    public class Image : Component
    {
        float fill = 1;
        public float fillAmount { get { return fill; } set { fill = Math.Clamp(value, 0f, 1f); } }
    }

    public class Text : Component { public string text; }

    public class Slider : Component
    {
        float current;
        public Action onValueChanged;
        public float value { get { return current; } set { if (current == value) return; current = value; if (onValueChanged != null) onValueChanged(); } }
    }

    public class InputField : Component
    {
        string current = "";
        public Action onValueChanged;
        public string text { get { return current; } set { if (current == value) return; current = value; if (onValueChanged != null) onValueChanged(); } }
    }
}
