// Stand-in for the Unity engine's UnityEngine.UI Text and Image as plain data; nothing is drawn.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        public float fillAmount = 1f;
        public bool raycastTarget = true;
    }
}
