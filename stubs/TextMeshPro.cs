// Stand-in for TextMesh Pro's TMPro: only the text component that the header writes to. Nothing is drawn.
using UnityEngine;

namespace TMPro
{
    public class TextMeshProUGUI : MonoBehaviour
    {
        public string text;
    }
}
