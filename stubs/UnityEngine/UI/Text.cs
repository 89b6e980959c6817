// Stand-in for Unity UI's Text component (UnityEngine.UI): only the text it holds.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text { get; set; }
    }
}
