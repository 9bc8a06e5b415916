// Stand-in for Unity's UI components (UnityEngine.UI): they hold what the scripts show; nothing is
// drawn. fillAmount and value clamp to 0..1 as Unity's do.
using System;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        float _fillAmount = 1;
        public float fillAmount { get => _fillAmount; set => _fillAmount = Math.Clamp(value, 0, 1); }
    }

    public class Scrollbar : Behaviour
    {
        float _value;
        public float value { get => _value; set => _value = Math.Clamp(value, 0, 1); }
    }
}
