// Stand-in for TextMesh Pro's text component: it holds the text that the host prints.
namespace TMPro {

    public class TextMeshProUGUI : UnityEngine.MonoBehaviour {
        public string text = "";
    }
}
