// Stand-in for TextMeshPro's TMP_Text: the text the scripts set, nothing drawn.
using UnityEngine;

namespace TMPro
{
    public class TMP_Text : MonoBehaviour
    {
        public string text;
    }
}
