// Stand-in for TextMeshPro's TMPro.TMP_Text: a text shown in the scene or the UI.
using UnityEngine;

namespace TMPro
{
    public class TMP_Text : MonoBehaviour
    {
        public string text = "";
    }
}
