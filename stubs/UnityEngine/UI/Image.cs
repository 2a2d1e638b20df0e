// Stand-in for Unity UI's Image: holds the sprite, draws nothing.
namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public Sprite sprite;
    }
}
