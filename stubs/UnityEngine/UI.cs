// Stand-in for Unity's UnityEngine.UI (the engine is not rebuilt here): a label's text, and a button that holds one.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text { get; set; }
    }

    /// <summary>
    /// Unlike Unity's Button, this stub has no onClick.
    /// </summary>
    public class Button : MonoBehaviour
    {
    }
}
