// Stand-in for Unity's AudioSource: playing prints the clip's name.
namespace UnityEngine
{
    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip)
        {
            System.Console.WriteLine("Sound " + clip.name);
        }
    }
}
