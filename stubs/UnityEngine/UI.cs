// Stand-in for Unity's UI components (UnityEngine.UI.Text and Image): not the real engine.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text { get; set; }
    }

    public class Image : MonoBehaviour
    {
        public Sprite sprite { get; set; }
    }
}
