// Stand-in for the engine's UI components (UnityEngine.UI): a text label and an image.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class RawImage : Behaviour { }
}
