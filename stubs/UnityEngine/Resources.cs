// Stand-in for Unity's Resources: finds loaded objects, assets included.
using System.Linq;

namespace UnityEngine
{
    public static class Resources
    {
        public static T[] FindObjectsOfTypeAll<T>() where T : Object
        {
            return Object.loaded.OfType<T>().ToArray();
        }
    }
}
