// Stand-in for Unity's UI package (UnityEngine.UI): the values that the scripts set, with nothing drawn.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text { get; set; } = "";
    }

    public class Slider : Component
    {
        public float value { get; set; }
    }

    public class Image : Component
    {
        public float fillAmount { get; set; }
    }
}
