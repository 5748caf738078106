// Stand-in for UnityEngine.UI's Image and Text: the state the scripts set, nothing drawn.
namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public Color color = Color.white;
    }

    public class Text : MonoBehaviour
    {
        public string text;
    }
}
